/*
 * Gives the sampler driver one object for a sample-prep program. Serializing, deserializing,
 * checking and listing go straight to the static Utilities methods, and the other methods each
 * build one command. The initialize and done commands carry the tower they are built for, while
 * the wait and return-all commands take no setting.
 */
using System.Collections.Generic;

namespace Agilent.Analytical.Als.InjectorProgramming
{
    /// <summary>
    /// The driver's entry to the sample-prep commands; SamplePrepUtilitiesFactory.Create loads it
    /// by name from this assembly.
    /// </summary>
    public class SamplePrepDriverUtilities : ISamplePrepDriverUtilities
    {
        public IEnumerable<ISamplerCommand> Deserialize(string serializedProgram, AlsSamplePrepConfig config)
        {
            return Utilities.DeserializePretreatSettings(serializedProgram, config);
        }

        public string Serialize(IEnumerable<ISamplerCommand> commands)
        {
            return Utilities.SerializePretreatSettings(commands);
        }

        /// <summary>
        /// The reasons array comes straight from Utilities; this wrapper adds no checks of its own.
        /// </summary>
        public bool IsConsistentSamplePrepProgram(IEnumerable<ISamplerCommand> commands, AlsSamplePrepConfig config, out string[] reasons)
        {
            return Utilities.IsConsistentSamplePrepProgram(commands, config, out reasons);
        }

        public string FormattedListing(IEnumerable<ISamplerCommand> commands, AlsSamplePrepConfig config)
        {
            return Utilities.FormatPretreatSettings(commands, config);
        }

        /// <summary>
        /// A new command is built on every call, so one caller changing its Tower never affects a
        /// command handed to another caller.
        /// </summary>
        public ISamplerCommand GetInitializeCommand(TowerLocation tower)
        {
            InitializeCommand command = new InitializeCommand();
            command.Tower = tower;
            return command;
        }

        public ISamplerCommand GetWaitCommand()
        {
            return new WaitCommand();
        }

        public ISamplerCommand GetDoneCommand(TowerLocation tower)
        {
            DoneCommand command = new DoneCommand();
            command.Tower = tower;
            return command;
        }

        public ISamplerCommand GetReturnAllCommand()
        {
            return new ReturnAllCommand();
        }
    }
}
