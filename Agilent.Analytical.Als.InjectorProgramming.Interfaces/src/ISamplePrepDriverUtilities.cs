/*
 * Driver-side operations on sample-prep programs. They convert between a serialized string and a
 * command sequence, check a program against a configuration and report reasons, produce a listing,
 * and supply the standard initialize, wait, done and return-all commands.
 */
using System.Collections.Generic;

namespace Agilent.Analytical.Als.InjectorProgramming
{
    public interface ISamplePrepDriverUtilities
    {
        IEnumerable<ISamplerCommand> Deserialize(string serializedProgram, AlsSamplePrepConfig config);
        string Serialize(IEnumerable<ISamplerCommand> commands);
        bool IsConsistentSamplePrepProgram(IEnumerable<ISamplerCommand> commands, AlsSamplePrepConfig config, out string[] reasons);
        string FormattedListing(IEnumerable<ISamplerCommand> commands, AlsSamplePrepConfig config);
        ISamplerCommand GetInitializeCommand(TowerLocation tower);
        ISamplerCommand GetWaitCommand();
        ISamplerCommand GetDoneCommand(TowerLocation tower);
        ISamplerCommand GetReturnAllCommand();
    }
}
