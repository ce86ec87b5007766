/*
 * Checks the setpoint editors that sit behind each sampler verb. Each editor shows a command's
 * stored percentages and codes in user units for the syringe of the chosen tower, and writes
 * edited values back into the command string. Edit sets the command and the full configuration and
 * then initializes, so every editor starts from its command's values; AlsTest.Raw reads a box and
 * AlsTest.Enter types into one. Volumes are stored as percent of the syringe volume, and speeds as
 * a code with speed = 6000 × syringe µL / code µL/min. NaN stands for an empty box, which writes
 * an empty field or int.MaxValue.
 */
using System;
using Agilent.Analytical.Als.InjectorProgramming;
using Xunit;

namespace Tests.Als
{
    /// <summary>
    /// Shares the Als collection so these tests never run alongside the sampler program tests.
    /// </summary>
    [Collection("Als")]
    public class SetpointsControlTests
    {
        /// <summary>Front syringe 10 µL, back syringe 100 µL.</summary>
        private static T Edit<T>(ISamplerCommand command) where T : ISamplerCommandEditor, new()
        {
            // The command must be set before InitializeFromConfig, which fills the boxes from it
            // using the syringe sizes of the configuration.
            T editor = new T();
            editor.SamplerCommand = command;
            editor.AlsConfig = AlsTest.Full();
            editor.InitializeFromConfig();
            return editor;
        }

        [Fact]
        public void TheDispenseEditorShowsAndWritesBackInUserUnits()
        {
            // Fields after the tower and the next two values: volume 50 %, offset 25, draw code
            // 100, dispense code 10, delay 3 and air gap 5 %.
            DispenseCommand command = new DispenseCommand("DISP FR,1,2,50,25,100,10,3,5");
            DispenseSetpointsControl editor = Edit<DispenseSetpointsControl>(command);

            // % of the 10 µL syringe -> µL, speed code -> 6000 * V / code µL/min, offset in 0.1 mm.
            Assert.Equal(5.0, AlsTest.Raw(editor, "txtDispenseVolume"));
            Assert.Equal(25.0, AlsTest.Raw(editor, "txtDispenseOffset"));
            // Draw code 100 on the 10 µL syringe: 6000 × 10 / 100 = 600 µL/min.
            Assert.Equal(600.0, AlsTest.Raw(editor, "txtDispenseDrawSpeed"));
            // Dispense code 10: 6000 × 10 / 10 = 6000 µL/min.
            Assert.Equal(6000.0, AlsTest.Raw(editor, "txtDispenseDispSpeed"));
            Assert.Equal(3.0, AlsTest.Raw(editor, "txtDispenseDelay"));
            // An air gap of 5 % of 10 µL is 0.5 µL.
            Assert.Equal(0.5, AlsTest.Raw(editor, "txtDispenseAirGap"));
            // Every value shown lies within its range, so validation passes before any edit.
            Assert.True(editor.ValidateChildren());

            AlsTest.Enter(editor, "txtDispenseVolume", 7.5);
            AlsTest.Enter(editor, "txtDispenseDrawSpeed", 300);
            AlsTest.Enter(editor, "txtDispenseDispSpeed", double.NaN);
            AlsTest.Enter(editor, "txtDispenseOffset", double.NaN);
            // 7.5 µL is 75 %; 300 µL/min is code 6000 × 10 / 300 = 200; the cleared boxes leave
            // empty fields; delay and air gap keep 3 and 5.
            Assert.Equal("DISP FR,1,2,75,,200,,3,5", editor.SamplerCommand.Command);

            // The same percentages and codes, shown for the 100 µL back syringe.
            editor.AlsConfig.Tower[0].Present = false;
            // The same 75 % and code 200, read for the back tower and its 100 µL syringe.
            DispenseSetpointsControl fresh = Edit<DispenseSetpointsControl>(new DispenseCommand("DISP BK,1,2,75,,200,,,"));
            Assert.Equal(75.0, AlsTest.Raw(fresh, "txtDispenseVolume"));
            // Code 200 on 100 µL: 6000 × 100 / 200 = 3000 µL/min.
            Assert.Equal(3000.0, AlsTest.Raw(fresh, "txtDispenseDrawSpeed"));
            // An empty field in the command shows as NaN, an empty box.
            Assert.True(double.IsNaN(AlsTest.Raw(fresh, "txtDispenseDispSpeed")));
        }

        [Fact]
        public void AValueOutsideTheSyringeRangeIsAnError()
        {
            // Fields after the volume are empty, so only the volume is checked at first.
            DispenseSetpointsControl editor = Edit<DispenseSetpointsControl>(new DispenseCommand("DISP FR,1,2,50,,,,,"));
            Assert.True(editor.ValidateChildren());
            // The air gap may be at most 10 % of the 10 µL syringe.
            AlsTest.Enter(editor, "txtDispenseAirGap", 2);
            // 2 µL is 20 % of the 10 µL syringe, over the limit, so ValidateChildren reports an
            // error.
            Assert.False(editor.ValidateChildren());
            AlsTest.Enter(editor, "txtDispenseAirGap", 1);
            // 1 µL is exactly 10 %, so the upper limit itself is allowed.
            Assert.True(editor.ValidateChildren());
        }

        [Fact]
        public void EveryOfferedVerbHasAnEditorForItsCommand()
        {
            // One editor for each verb other than DISP, each given a command that uses that verb's
            // fields, empty ones included.
            var editors = new ISamplerCommandEditor[]
            {
                Edit<LoadSetpointsControl>(new LoadCommand("LOAD BK,1,-2,,50,1,100,,20")),
                Edit<SampleWashesSetpointsControl>(new WashCommand("WASH BK,A,2,,50,,,,")),
                Edit<SamplePumpsSetpointsControl>(new PumpCommand("PUMP FR,3,4,50,85,750,,")),
                Edit<MixSetpointsControl>(new MixCommand("MIX 1,10,2,3,1500")),
                Edit<HeatSetpointsControl>(new HeatCommand("HEAT 40,120")),
                Edit<MoveVialSetpointsControl>(new MoveCommand("MOVE [FSV;3],HTR")),
                Edit<WaitSetpointsControl>(new WaitCommand("WAIT 90")),
                Edit<ReturnAllSetpointsControl>(new ReturnAllCommand("RA")),
            };
            string[] expected = { "LOAD BK,1,-2,,50,1,100,,20", "WASH BK,A,2,,50,,,,", "PUMP FR,3,4,50,85,750,,",
                "MIX 1,10,2,3,1500", "HEAT 40,120", "MOVE [FSV;3],HTR", "WAIT 90", "RA" };
            // Initializing an editor must not change its command: each string comes back as given,
            // with its empty fields kept.
            for (int i = 0; i < editors.Length; i++)
                Assert.Equal(expected[i], editors[i].SamplerCommand.Command);

            // LOAD on the 100 µL back syringe: 50 % shows 50 µL, the 20 % air gap 20 µL.
            Assert.Equal(50.0, AlsTest.Raw(editors[0], "txtLoadPlungerVol"));
            // An air gap of 20 % of the 100 µL back syringe is 20 µL.
            Assert.Equal(20.0, AlsTest.Raw(editors[0], "txtLoadAirGap"));
            // 30 µL of 100 µL is stored as a volume of 30 %.
            AlsTest.Enter(editors[0], "txtLoadPlungerVol", 30);
            Assert.Equal(30, ((LoadCommand)editors[0].SamplerCommand).Volume);
            // The WAIT editor shows the command's 90 s as 1.5 min.
            Assert.Equal(1.5, AlsTest.Raw(editors[6], "txtWaitTime"));
        }

        // A draw speed the user entered or cleared must survive a tower switch, not be replaced by the old speed.
        [Fact]
        public void ASpeedEditedBeforeATowerSwitchIsKept()
        {
            // LOAD on the 10 µL front syringe: 300 µL/min, the user enters 600 (code 100 = 6000 µL/min at 100 µL).
            LoadSetpointsControl load = Edit<LoadSetpointsControl>(new LoadCommand("LOAD FR,1,-2,,50,1,200,,0"));
            // 600 µL/min on the 10 µL front syringe is code 6000 × 10 / 600 = 100.
            AlsTest.Enter(load, "txtLoadPlungerSpeed", 600);
            AlsTest.Field<TowerLocationComboBox>(load, "cboTower").Value = TowerLocation.BK;
            // After the switch the box shows the same code 100 for the 100 µL syringe: 6000 × 100
            // / 100 = 6000.
            Assert.Equal(6000.0, AlsTest.Raw(load, "txtLoadPlungerSpeed"));
            // Leaving the box as shown keeps the user's speed.
            AlsTest.Enter(load, "txtLoadPlungerSpeed", AlsTest.Raw(load, "txtLoadPlungerSpeed"));
            // Re-entering the shown value keeps code 100 and does not bring back the original 200.
            Assert.Equal(100, ((LoadCommand)load.SamplerCommand).DrawSpeed);

            // WASH: both speeds cleared (use the method's value), then the tower switched.
            SampleWashesSetpointsControl wash = Edit<SampleWashesSetpointsControl>(new WashCommand("WASH FR,A,2,,50,,200,200,"));
            // Both speeds are cleared before the switch, so the boxes show NaN.
            AlsTest.Enter(wash, "txtSampleWashesDrawSpeed", double.NaN);
            AlsTest.Enter(wash, "txtSampleWashesDispSpeed", double.NaN);
            AlsTest.Field<TowerLocationComboBox>(wash, "cboTower").Value = TowerLocation.BK;
            Assert.True(double.IsNaN(AlsTest.Raw(wash, "txtSampleWashesDrawSpeed")));
            Assert.True(double.IsNaN(AlsTest.Raw(wash, "txtSampleWashesDispSpeed")));
            AlsTest.Enter(wash, "txtSampleWashesDrawSpeed", AlsTest.Raw(wash, "txtSampleWashesDrawSpeed"));
            AlsTest.Enter(wash, "txtSampleWashesDispSpeed", AlsTest.Raw(wash, "txtSampleWashesDispSpeed"));
            // An empty speed is stored in the command object as int.MaxValue, not as a number.
            Assert.Equal(int.MaxValue, ((WashCommand)wash.SamplerCommand).DrawSpeed);
            Assert.Equal(int.MaxValue, ((WashCommand)wash.SamplerCommand).DispenseSpeed);
        }
    }
}
