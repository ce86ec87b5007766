/*
 * Drives RCPretreatmentShell from EvbeRia.dll the way a RapidControl host does. The shell is
 * loaded by class name through the PretreatUI bridge and given an XML-serialized
 * AlsSamplePrepConfig through SetConfigSettings. It is then given a serialized program through
 * SetPretreatSettings and read back through GetPretreatSettings. The tests reach the
 * SamplerProgram editor inside the shell and act on its designer fields through AlsTest, which
 * raises the events a user's clicks and edits would. They check dirty notifications, read-only
 * mode, and how edit, replace and cut change the program.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Agilent.Analytical.Als.InjectorProgramming;
using Agilent.RapidControl.RCNetCOMInterop;
using Agilent.RapidControl.UI.PretreatInterfaces;
using Xunit;

namespace Tests.Als
{
    [Collection("Als")]
    public class PretreatmentShellTests
    {
        /// <summary>
        /// Serializes the config with XmlSerializer, giving the text form that SetConfigSettings is
        /// handed.
        /// </summary>
        private static string ConfigText(AlsSamplePrepConfig config)
        {
            StringWriter text = new StringWriter();
            new XmlSerializer(typeof(AlsSamplePrepConfig)).Serialize(text, config);
            return text.ToString();
        }

        /// <summary>The shell as a RapidControl host gets it: loaded by name through PretreatUI (the file
        /// absolute, since the runner may shadow-copy the bridge dll away from its folder).</summary>
        private static IRCUIPretreatControl Load(PretreatUI bridge)
        {
            Assert.True(bridge.CreateRCObject(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EvbeRia.dll"), "Agilent.Analytical.Als.InjectorProgramming.RCPretreatmentShell"));
            return (IRCUIPretreatControl)bridge.Interface;
        }

        /// <summary>
        /// The shell is a Control holding exactly one SamplerProgram, and Single throws if there
        /// are none or more than one.
        /// </summary>
        private static SamplerProgram Editor(IRCUIPretreatControl shell)
        {
            return ((Control)shell).Controls.OfType<SamplerProgram>().Single();
        }

        [Fact]
        public void TheHostEditsAProgramThroughThePretreatmentTab()
        {
            PretreatUI bridge = new PretreatUI();
            IRCUIPretreatControl shell = Load(bridge);
            int dirty = 0;
            ((IRCUIPretreatModifyStateEvents)shell).DirtyEvent += () => dirty++;
            IRCUIPretreatModifyState state = (IRCUIPretreatModifyState)shell;

            shell.SetConfigSettings(ConfigText(AlsTest.Config(true, true, true, false)));
            SamplerProgram editor = Editor(shell);
            Assert.Equal(10.0, editor.AlsConfig.Tower[0].SyringeVolume);
            // Without a barcode reader, the available verbs leave out MIX, HEAT and READ_BCR.
            // Index 4 of this list is RA, which the later add relies on.
            Assert.Equal(new[] { "DISP", "LOAD", "MOVE", "PUMP", "RA", "WAIT", "WASH" },
                AlsTest.Field<ListBox>(editor, "lstAvailableCommands").Items.Cast<Verb>().Select(v => v.Name));

            string settings = Utilities.SerializePretreatSettings(new ISamplerCommand[] { new WaitCommand("WAIT 60"), new MoveCommand("MOVE 3,BK 1") });
            shell.SetPretreatSettings(settings);
            string back;
            shell.GetPretreatSettings(out back);
            Assert.Equal(settings, back);
            // Loading a program through SetPretreatSettings must not mark the editor dirty; only
            // the user's edit below does.
            Assert.False(state.IsDirty());
            Assert.True(shell.ValidatePretreatSettings());
            Assert.True(shell.SetDeviceStatus("<Status/>"));

            // The user adds a RA step: the host hears Dirty once and gets the longer program.
            AlsTest.Field<ListBox>(editor, "lstAvailableCommands").SelectedIndex = 4;
            AlsTest.Click(editor, "btnAdd");
            Assert.Equal(1, dirty);
            Assert.True(state.IsDirty());
            shell.GetPretreatSettings(out back);
            // Deserializing with the editor's config shows RA appended after the two loaded steps.
            Assert.Equal(new[] { "WAIT 60", "MOVE 3,BK 1", "RA" }, Utilities.DeserializePretreatSettings(back, editor.AlsConfig).Select(c => c.Command));

            // Read-only mode disables the editing buttons, so an AlsTest.Click on them would
            // throw.
            state.SetReadOnlyMode(true);
            Assert.False(AlsTest.Field<Button>(editor, "btnAdd").Enabled);
            Assert.False(AlsTest.Field<Button>(editor, "btnCut").Enabled);
        }

        /// <summary>The shell embedded in a shown host window, configured and given a program.</summary>
        private static SamplerProgram Hosted(Form form, params string[] steps)
        {
            PretreatUI bridge = new PretreatUI();
            IRCUIPretreatControl shell = Load(bridge);
            // The form is shown before InitControl embeds the shell in its window, and DoEvents
            // below lets pending window messages run before the editor is read.
            form.Show();
            bool ok = false;
            bridge.InitControl(form.Handle, ref ok);
            shell.SetConfigSettings(ConfigText(AlsTest.Full()));
            shell.SetPretreatSettings(Utilities.SerializePretreatSettings(steps.Select(s => Utilities.CommandFromCommandString(s, AlsTest.Full()))));
            Application.DoEvents();
            return Editor(shell);
        }

        [Fact]
        public void AVolumeAboveItsLimitIsRefusedOnceWhileTheAirGapIsOutOfRange()
        {
            using (Form form = new Form())
            {
                // The 20 % air gap (2 µL) is above the 1 µL limit of the 10 µL front syringe.
                SamplerProgram editor = Hosted(form, "LOAD FR,1,-2,,50,1,100,,20");
                AlsTest.SelectStep(editor, 0);
                // After SelectStep, the editor for the selected step is the first control in
                // panelSetpoints.
                Control load = AlsTest.Field<Panel>(editor, "panelSetpoints").Controls[0];
                TextBox volume = AlsTest.Field<TextBox>(load, "txtLoadPlungerVol");
                volume.Focus();
                volume.Text = "8";
                ((ContainerControl)load).SelectNextControl(volume, true, true, true, true);
                Application.DoEvents();
                // The 8 is not taken: the raw value stays at 5, which is 50 % of the 10 µL front
                // syringe, and the command text is unchanged.
                Assert.Equal(5.0, AlsTest.Raw(load, "txtLoadPlungerVol"));
                Assert.Equal("LOAD FR,1,-2,,50,1,100,,20", ((ISamplerCommandEditor)load).SamplerCommand.Command);
            }
        }

        [Fact]
        public void ASecondReplaceKeepsTheFirst()
        {
            using (Form form = new Form())
            {
                SamplerProgram editor = Hosted(form, "WAIT 90");
                AlsTest.SelectStep(editor, 0);
                // The wait edit is in minutes, so 2 becomes WAIT 120 in seconds, just as WAIT 90
                // is listed as 1.5 min.
                AlsTest.Enter(AlsTest.Field<Panel>(editor, "panelSetpoints").Controls[0], "txtWaitTime", 2);
                AlsTest.Click(editor, "btnReplace");
                AlsTest.SelectStep(editor, 0);
                AlsTest.Type(editor, "textCommandComment", "cool down");
                // The second Replace changes only the comment and keeps WAIT 120 from the first.
                // The list item stays the same object as the program entry.
                AlsTest.Click(editor, "btnReplace");
                Assert.Equal("WAIT 120", editor.CommandObjectList.Single().Command);
                Assert.Equal("cool down", editor.CommandObjectList.Single().UserComment);
                Assert.Same(editor.CommandObjectList.Single(), AlsTest.Field<ListBox>(editor, "listProgramSteps").Items[0]);
            }
        }

        [Fact]
        public void ACutLeavesNoStepToReplace()
        {
            using (Form form = new Form())
            {
                SamplerProgram editor = Hosted(form, "WAIT 60", "WAIT 90");
                AlsTest.SelectStep(editor, 1);
                // After the cut, btnReplace is disabled, which AlsTest.Click reports as
                // InvalidOperationException, and only WAIT 60 is left.
                AlsTest.Click(editor, "btnCut");
                Assert.Throws<InvalidOperationException>(() => AlsTest.Click(editor, "btnReplace"));
                Assert.Equal("WAIT 60", editor.CommandObjectList.Single().Command);
            }
        }

        [Fact]
        public void OfflineTheListShowsTheVolumesOfTheOfflineSyringes()
        {
            // OfflineSamplePrep is switched on by rewriting the .config file next to the editor's
            // assembly. The finally block writes the shipped text back even when an assertion
            // fails.
            string configFile = typeof(SamplerProgram).Assembly.Location + ".config";
            string shipped = File.ReadAllText(configFile);
            try
            {
                File.WriteAllText(configFile, shipped.Replace("\"OfflineSamplePrep\" value=\"false\"", "\"OfflineSamplePrep\" value=\"true\""));
                using (Form form = new Form())
                {
                    // 30 % of the 10 µL offline back syringe, not of the host's 100 µL one.
                    ListBox steps = AlsTest.Field<ListBox>(Hosted(form, "DISP BK,1,2,30,,,,,"), "listProgramSteps");
                    Assert.Equal("Dispense 3 µL from Sample 1 to Sample 2", steps.GetItemText(steps.Items[0]));
                }
            }
            finally
            {
                File.WriteAllText(configFile, shipped);
            }
        }

        [Fact]
        public void ANewMethodStartsEmptyAndABrokenConfigurationIsRefused()
        {
            IRCUIPretreatControl shell = Load(new PretreatUI());
            shell.SetConfigSettings(ConfigText(AlsTest.Full()));
            // An empty settings text is taken as a new method with no steps.
            shell.SetPretreatSettings("");
            string back;
            shell.GetPretreatSettings(out back);
            Assert.Empty(Utilities.DeserializePretreatSettings(back, AlsTest.Full()));
            // Malformed configuration XML makes SetConfigSettings throw InvalidOperationException
            // rather than keep a partial config.
            Assert.Throws<InvalidOperationException>(() => shell.SetConfigSettings("<Sampler>"));
        }
    }
}
