using System;
using System.Runtime.InteropServices;

namespace Agilent.Analytical.Als.InjectorProgramming
{
    /// <summary>
    /// Dual, so COM clients can call it through IDispatch or directly through the vtable.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("3A3FFE7D-C735-4146-A712-71333DCB161E")]
    [ComVisible(true)]
    public interface ISamplerCommand
    {
        string Command { get; set; }
        string UserComment { get; set; }
        /// <summary>
        /// Each command carries its own configuration, while GetDetailedDisplayString takes one as
        /// an argument.
        /// </summary>
        AlsSamplePrepConfig AlsConfig { get; set; }
        string DisplayString { get; }
        string GetDetailedDisplayString(AlsSamplePrepConfig config);
        string VerbName { get; }
        string LocalizedVerb { get; }
        CommandChannel CommandChannel { get; }

        ISamplerCommand Clone();

        // This is the way it can be done without propagating COM invisibility.
        [ComVisible(false)]
        void ReplaceSampleVials(Int32? frontSampleVial, Int32? backSampleVial);

        // ...And then when you need to interop to COM, use an extra method to wrap the ReplaceSampleVials method.
        [ComVisible(true)]
        void CoReplaceSampleVials(string frontSampleVial, string backSampleVial);
    }
}
