using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;


namespace Agilent.Analytical.Als.InjectorProgramming
{
    /// <summary>
    ///  
    /// C# attributes are attached to various .NET utility methods.
    /// Method names must begin with the Co* prefix and return only return VB/COM
    /// friendly types.  
    /// </summary>
    [Guid("2993DD13-772D-4d4f-824D-2B81DBFCEDA4")]
    [ComVisible(true)]
    public class UtilitiesForCom : IAlsCommandUtilitiesCom
    {
        #region Implementation    IAlsCommandUtilitiesCom interface 

        [ComVisible(true)]
        public bool CoIsConsistentSamplePrepProgram(ISamplerCommand[] commands, AlsSamplePrepConfig config, out string[] reasons)
        {
            // These Co* wrappers pass through to Utilities unchanged; they exist so COM callers
            // get array and string types in the signatures.
            return Utilities.IsConsistentSamplePrepProgram(commands, config, out reasons);
        }

        [ComVisible(true)]
        public string CoFormatPretreatSettings(ISamplerCommand[] commandList, AlsSamplePrepConfig config)
        {
            return Utilities.FormatPretreatSettings(commandList, config);
        }

        [ComVisible(true)]
        public string CoSerializePretreatSettings(ISamplerCommand[] commandList)
        {
            return Utilities.SerializePretreatSettings(commandList);
        }

        [ComVisible(true)]
        public ISamplerCommand[] CoDeserializePretreatSettings(string xmlPretreatSettings, AlsSamplePrepConfig AlsConfig)
        {
            // Call the internal method.
            IEnumerable<ISamplerCommand> stuff = Utilities.DeserializePretreatSettings(xmlPretreatSettings, AlsConfig);

            // Unbuffered collections cause com to blow up.  Try to index the array to
            // establish COM compatibility.
            int cntr = 0;
            // The first pass only counts items, so the array below can be allocated at its exact
            // final length.
            foreach (ISamplerCommand cmd in stuff)
            {
                cntr++;
            }

            // COM callers receive a fixed-length array, never a lazy sequence; the array has
            // exactly as many slots as the first pass counted.
            ISamplerCommand[] tmpCmds = new ISamplerCommand[cntr];
            cntr = 0;
            // The second pass enumerates the sequence again from the start, filling the slots in
            // the same order.
            foreach (ISamplerCommand cmd in stuff)
            {
                tmpCmds[cntr++] = cmd;
            }

            return tmpCmds;
        
        }


        #endregion
    }
}
