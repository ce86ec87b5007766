namespace Agilent.Analytical.Registry
{
    /// <summary>The native registry accessor; the managed RegistryAccessor needs no native state.</summary>
    internal struct _RegistryAccessor
    {
    }
}
