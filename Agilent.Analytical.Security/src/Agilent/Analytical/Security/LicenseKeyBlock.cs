namespace Agilent.Analytical.Security
{
    /// <summary>The native 13-byte licence-key block, reached only through pointers.</summary>
    internal unsafe struct LicenseKeyBlock
    {
        private fixed byte b[13];
    }
}
