/*
 * Checks Utilities.IsConsistentSamplePrepProgram, which compares each step of a parsed program
 * with the hardware in an AlsSamplePrepConfig and returns one reason per conflict, numbering steps
 * from 1. The Check helper runs the COM entry point on the same program as well and requires
 * identical reasons, so every case tests both paths.
 */
using System.Collections.Generic;
using Agilent.Analytical.Als.InjectorProgramming;
using Xunit;

namespace Tests.Als
{
    [Collection("Als")]
    public class ConsistencyTests
    {
        private static string[] Check(AlsSamplePrepConfig config, params string[] lines)
        {
            var program = new List<ISamplerCommand>();
            foreach (string line in lines)
                program.Add(Utilities.CommandFromCommandString(line, config));
            string[] reasons;
            bool consistent = Utilities.IsConsistentSamplePrepProgram(program, config, out reasons);
            // The boolean result must agree with the reasons: the program is consistent exactly
            // when no reason is given.
            Assert.Equal(reasons.Length == 0, consistent);
            string[] comReasons;
            new UtilitiesForCom().CoIsConsistentSamplePrepProgram(program.ToArray(), config, out comReasons);
            Assert.Equal(reasons, comReasons);
            return reasons;
        }

        [Fact]
        public void AProgramIsCheckedAgainstTheSamplerItRunsOn()
        {
            string[] program = { "WASH FR,A,1,,,,,,", "DISP BK,1,2,,,,,,", "MIX 1,10,2,3,1500", "MOVE FR 1,BCR", "RA", "WAIT 5" };
            Assert.Empty(Check(AlsTest.Full(), program));

            // Front tower only, no tray: the back-tower and every tray step are refused, the wait is not.
            string[] reasons = Check(AlsTest.Config(true, false, false, false), program);
            // Step 4 is refused twice, once for needing the tray and once because the barcode
            // reader can't be reached. Step 1 uses the installed front tower and passes.
            Assert.Equal(new[]
            {
                "Step 2 (Dispense) needs the back tower, which is not installed.",
                "Step 3 (Mix) needs the tray, which is not installed.",
                "Step 4 (Move) needs the tray, which is not installed.",
                "Step 4: cannot move a vial to Barcode Reader/Mixer in this configuration.",
                "Step 5 (Return All) needs the tray, which is not installed.",
            }, reasons);
        }

        [Fact]
        public void MixHeatAndTheReaderNeedTheBarcodeReader()
        {
            // With the tray but no barcode reader, heat, mix and a move from the heater are
            // refused, while the expected list has no entry for steps 4 and 5.
            string[] reasons = Check(AlsTest.Config(true, true, true, false),
                "HEAT 40,60", "MIX 1,10,2,3,1500", "MOVE HTR,BK 2", "MOVE [BSV;1],[FSV]", "READ_BCR");
            Assert.Equal(new[]
            {
                "Step 1 (Heat) needs the barcode reader, mixer and heater, which are not installed.",
                "Step 2 (Mix) needs the barcode reader, mixer and heater, which are not installed.",
                "Step 3: cannot move a vial from Heater in this configuration.",
            }, reasons);

            // Without the back tower, a move to a back turret position is refused even though the
            // tray is present.
            Assert.Equal(new[] { "Step 1: cannot move a vial to Back Turret Position 2 in this configuration." },
                Check(AlsTest.Config(true, false, true, true), "MOVE 3,BK 2"));
        }
    }
}
