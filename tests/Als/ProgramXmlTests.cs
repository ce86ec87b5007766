/*
 * Checks the XML form of a sample-prep program and its text listing. Utilities, the COM wrapper
 * UtilitiesForCom and SamplePrepDriverUtilities must all give identical output. Only the first
 * step of the shared three-step program carries a user comment, so the tests also see how empty
 * comments are written and read back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Agilent.Analytical.Als.InjectorProgramming;
using Xunit;

namespace Tests.Als
{
    [Collection("Als")]
    public class ProgramXmlTests
    {
        private static List<ISamplerCommand> Program(AlsSamplePrepConfig config)
        {
            var program = new List<ISamplerCommand>
            {
                Utilities.CommandFromCommandString("LOAD FR,1,-2,,50,1,100,,20", config),
                Utilities.CommandFromCommandString("MOVE 12,HTR", config),
                Utilities.CommandFromCommandString("WAIT 90", config),
            };
            // The other two steps keep the default comment, which reads back as an empty string.
            program[0].UserComment = "half a syringe";
            return program;
        }

        [Fact]
        public void AProgramSurvivesTheXmlThroughEveryEntry()
        {
            AlsSamplePrepConfig config = AlsTest.Full();
            List<ISamplerCommand> program = Program(config);

            string xml = Utilities.SerializePretreatSettings(program);
            Assert.Contains("<SamplePrepProgramSteps SamplePrepVersion=\"1.0\" WrittenByAssemblyVersion=\"1.00 [000]\">", xml);
            // An empty comment is written as an empty UserComment element right after the step's
            // command text.
            Assert.Contains("<SamplePrepProgramStep><SamplerCommand>MOVE 12,HTR</SamplerCommand><UserComment /></SamplePrepProgramStep>", xml);

            UtilitiesForCom com = new UtilitiesForCom();
            ISamplePrepDriverUtilities driver = new SamplePrepDriverUtilities();
            Assert.Equal(xml, com.CoSerializePretreatSettings(program.ToArray()));
            Assert.Equal(xml, driver.Serialize(program));

            foreach (IEnumerable<ISamplerCommand> back in new[] {
                Utilities.DeserializePretreatSettings(xml, config),
                com.CoDeserializePretreatSettings(xml, config),
                driver.Deserialize(xml, config) })
            {
                Assert.Equal(program.Select(c => c.Command), back.Select(c => c.Command));
                Assert.Equal(new[] { "half a syringe", "", "" }, back.Select(c => c.UserComment));
                // Each deserialized command must be bound to the same config instance that was
                // passed in.
                Assert.All(back, c => Assert.Same(config, c.AlsConfig));
            }
        }

        [Fact]
        public void AnEmptySettingsTextIsAnEmptyProgram()
        {
            Assert.Empty(Utilities.DeserializePretreatSettings("", AlsTest.Full()));
            // A null text through SamplePrepDriverUtilities gives an empty program, just as an
            // empty string does through Utilities.
            Assert.Empty(new SamplePrepDriverUtilities().Deserialize(null, AlsTest.Full()));
        }

        [Fact]
        public void TheListingNumbersStepsInUserUnitsWithTheirComments()
        {
            AlsSamplePrepConfig config = AlsTest.Full();
            List<ISamplerCommand> program = Program(config);
            string listing = Utilities.FormatPretreatSettings(program, config);
            // The listing is split on Environment.NewLine. A step's comment appears on its own
            // line, indented four spaces behind a > marker.
            string[] lines = listing.Split(new[] { Environment.NewLine }, StringSplitOptions.None);

            // LOAD: 50 % and 20 % of the 10 µL front syringe, speed code 100 = 600 µL/min.
            Assert.StartsWith("1. Load 5 µL on the Front Tower from Sample 1", lines[0]);
            Assert.Contains("600 µL/min", listing);
            Assert.Contains("air gap: 2 ", listing);
            Assert.Contains("    > half a syringe", lines);
            Assert.Contains("2. Move vial from Tray Position 12 to Heater", lines);
            // WAIT 90 is shown in minutes: 90 s is 1.5 min.
            Assert.Contains("3. Wait 1.5 min", lines);
            // The driver and COM entry points must give exactly the same listing text as
            // Utilities.
            Assert.Equal(listing, new SamplePrepDriverUtilities().FormattedListing(program, config));
            Assert.Equal(listing, new UtilitiesForCom().CoFormatPretreatSettings(program.ToArray(), config));
        }
    }
}
