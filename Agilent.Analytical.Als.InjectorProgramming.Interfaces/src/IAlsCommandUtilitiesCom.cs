/*
 * Exposes sample-prep program operations to COM, using arrays instead of sequences: a consistency
 * check that returns reasons, a formatted listing, and conversion of command lists to and from a
 * serialized string.
 */
using System;
using System.Runtime.InteropServices;

namespace Agilent.Analytical.Als.InjectorProgramming
{
    [ComVisible(true)]
    [Guid("BA7FBC02-6B4D-4cb4-BA6B-3ECC8762820E")]
    public interface IAlsCommandUtilitiesCom
    {
        [ComVisible(true)]
        bool CoIsConsistentSamplePrepProgram(ISamplerCommand[] commands, AlsSamplePrepConfig config, out string[] reasons);
        string CoFormatPretreatSettings(ISamplerCommand[] commandList, AlsSamplePrepConfig config);
        string CoSerializePretreatSettings(ISamplerCommand[] commandList);
        ISamplerCommand[] CoDeserializePretreatSettings(string xmlPretreatSettings, AlsSamplePrepConfig AlsConfig);
    }
}
