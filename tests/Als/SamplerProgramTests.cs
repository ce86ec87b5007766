/*
 * Drives the sample-prep program editor as a user would and checks the step list it builds. Each
 * test creates an editor through Editor, then works its buttons and list boxes by field name
 * through the AlsTest helpers and reads back two things: the verbs offered, which the
 * configuration decides, and the steps' command strings. The tests cover cut, copy, paste, insert,
 * replace and moving steps, editing a step through its setpoints control, read-only mode, and the
 * library's own .config file, which can widen the verbs offered.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Agilent.Analytical.Als.InjectorProgramming;
using Xunit;

namespace Tests.Als
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel with each other; the last test here
    /// rewrites a file that every editor reads.
    /// </summary>
    [Collection("Als")]
    public class SamplerProgramTests
    {
        /// <summary>
        /// The configuration must be set before InitializeFromConfig, because the offered verbs and
        /// syringe sizes are taken from it there.
        /// </summary>
        private static SamplerProgram Editor(AlsSamplePrepConfig config)
        {
            SamplerProgram editor = new SamplerProgram();
            editor.AlsConfig = config;
            editor.InitializeFromConfig();
            return editor;
        }

        /// <summary>
        /// Reads the names of the Verb items in the editor's lstAvailableCommands list, in list
        /// order, so the order asserted below is the order offered.
        /// </summary>
        private static string[] Verbs(SamplerProgram editor)
        {
            return AlsTest.Field<ListBox>(editor, "lstAvailableCommands").Items.Cast<Verb>().Select(v => v.Name).ToArray();
        }

        /// <summary>
        /// Returns each step's full command string, for example "WAIT 150", where VerbName would
        /// give only "WAIT".
        /// </summary>
        private static string[] Steps(SamplerProgram editor)
        {
            return editor.CommandObjectList.Select(c => c.Command).ToArray();
        }

        /// <summary>
        /// Walks one editing session end to end; each block relies on the step order the block
        /// before it left.
        /// </summary>
        [Fact]
        public void AProgramIsBuiltAndEditedWithTheOfferedVerbs()
        {
            SamplerProgram editor = Editor(AlsTest.Full());
            int changes = 0;
            // Counts PrepProgramChangedEvent notifications across the whole session.
            editor.PrepProgramChangedEvent += (s, e) => changes++;
            // With the full configuration all nine verbs are offered, in alphabetical order.
            Assert.Equal(new[] { "DISP", "HEAT", "LOAD", "MIX", "MOVE", "PUMP", "RA", "WAIT", "WASH" }, Verbs(editor));

            // Add one step of every verb, each with its editor's default command.
            ListBox verbs = AlsTest.Field<ListBox>(editor, "lstAvailableCommands");
            // Adding with no step selected appends, so the program ends up holding the verbs in
            // list order.
            for (int i = 0; i < verbs.Items.Count; i++)
            {
                verbs.SelectedIndex = i;
                AlsTest.Click(editor, "btnAdd");
            }
            Assert.Equal(Verbs(editor), editor.CommandObjectList.Select(c => c.VerbName));
            Assert.True(editor.IsDirty);
            // Nine adds raise PrepProgramChangedEvent once, so the event marks the program
            // becoming dirty rather than each change.
            Assert.Equal(1, changes);

            // Cut the first step, paste it back at the top; copy the WAIT and paste it before the WASH.
            AlsTest.SelectStep(editor, 0);
            AlsTest.Click(editor, "btnCut");
            // Cutting step 0 leaves 8 of the 9 steps.
            Assert.Equal(8, Steps(editor).Length);
            // The cut step, DISP, is pasted back at the top, restoring 9 steps.
            AlsTest.Click(editor, "btnPaste");
            Assert.Equal("DISP", editor.CommandObjectList.First().VerbName);
            // Index 7 of DISP HEAT LOAD MIX MOVE PUMP RA WAIT WASH is the WAIT step.
            AlsTest.SelectStep(editor, 7);
            AlsTest.Click(editor, "btnCopy");
            // Pasting with WASH (index 8) selected puts the copy before it, giving 10 steps that
            // end RA, WAIT, WAIT, WASH.
            AlsTest.SelectStep(editor, 8);
            AlsTest.Click(editor, "btnPaste");
            Assert.Equal(new[] { "RA", "WAIT", "WAIT", "WASH" }, editor.CommandObjectList.Skip(6).Select(c => c.VerbName));

            // Move the MIX step up and back down.
            AlsTest.SelectStep(editor, 3);
            // MIX moves from index 3 to 2, swapping with LOAD; the move-down that follows restores
            // the order, so the step stays selected after the move.
            AlsTest.Click(editor, "buttonMoveUp");
            Assert.Equal(new[] { "DISP", "HEAT", "MIX", "LOAD" }, editor.CommandObjectList.Take(4).Select(c => c.VerbName));
            AlsTest.Click(editor, "buttonMoveDown");
            Assert.Equal(new[] { "DISP", "HEAT", "LOAD", "MIX" }, editor.CommandObjectList.Take(4).Select(c => c.VerbName));

            // Pick the WAIT step: its editor shows it; change the time and replace the step.
            AlsTest.SelectStep(editor, 7);
            // Selecting a step puts the editor for its verb as the first control of
            // panelSetpoints.
            Control waitEditor = AlsTest.Field<Panel>(editor, "panelSetpoints").Controls[0];
            Assert.IsType<WaitSetpointsControl>(waitEditor);
            // The WAIT editor takes minutes while the command stores seconds, so 2.5 becomes "WAIT
            // 150" below.
            AlsTest.Enter(waitEditor, "txtWaitTime", 2.5);
            AlsTest.Type(editor, "textCommandComment", "cool down");
            AlsTest.Click(editor, "btnReplace");
            // Replace rewrites the selected step in place with the setpoints editor's command and
            // the comment typed into textCommandComment.
            Assert.Equal("WAIT 150", Steps(editor)[7]);
            Assert.Equal("cool down", editor.CommandObjectList.ElementAt(7).UserComment);

            // Insert a new WAIT before the selected step.
            verbs.SelectedIndex = Array.IndexOf(Verbs(editor), "WAIT");
            // Step 1 is selected before the verb is chosen, so the inserted step goes before it.
            AlsTest.SelectStep(editor, 1);
            verbs.SelectedIndex = Array.IndexOf(Verbs(editor), "RA");
            // Insert places the chosen verb at the selected index and pushes the old step 1 down.
            AlsTest.Click(editor, "btnInsert");
            Assert.Equal("RA", editor.CommandObjectList.ElementAt(1).VerbName);
            // The 10 steps after the paste, plus the inserted RA, make 11.
            Assert.Equal(11, Steps(editor).Length);
        }

        [Fact]
        public void CutThenPasteAndInsertStillWorkWithNoSelection()
        {
            SamplerProgram editor = Editor(AlsTest.Full());
            // Loads two WAIT steps by serializing them and deserializing them into the editor, as
            // a saved program would be loaded.
            editor.DeserializePretreatSettings(Utilities.SerializePretreatSettings(new ISamplerCommand[] { new WaitCommand("WAIT 1"), new WaitCommand("WAIT 2") }), AlsTest.Full());
            AlsTest.SelectStep(editor, 1);
            AlsTest.Field<ListBox>(editor, "lstAvailableCommands").SelectedIndex = Array.IndexOf(Verbs(editor), "RA");
            // Cutting step 1 removes "WAIT 2" and keeps it for pasting.
            AlsTest.Click(editor, "btnCut");
            // Removing the selected step leaves no selection.
            AlsTest.Field<ListBox>(editor, "listProgramSteps").SelectedIndex = -1;
            // Neither paste nor insert here has a selected step to place before, so only the set
            // of steps is asserted: the pasted WAIT 2 and an inserted RA beside WAIT 1.
            AlsTest.Click(editor, "btnPaste");
            AlsTest.Click(editor, "btnInsert");
            // Sorting makes the check independent of where paste and insert put their steps when
            // nothing is selected.
            Assert.Equal(new[] { "RA", "WAIT 1", "WAIT 2" }, Steps(editor).OrderBy(s => s));
        }

        [Fact]
        public void TheConfigurationDecidesWhichVerbsAreOffered()
        {
            // With only the first two flags set, the editor offers DISP, LOAD, PUMP and WASH.
            Assert.Equal(new[] { "DISP", "LOAD", "PUMP", "WASH" }, Verbs(Editor(AlsTest.Config(true, true, false, false))));
            // Setting the third flag adds MOVE, RA and WAIT; HEAT and MIX need the full
            // configuration.
            Assert.Equal(new[] { "DISP", "LOAD", "MOVE", "PUMP", "RA", "WAIT", "WASH" }, Verbs(Editor(AlsTest.Config(true, true, true, false))));
        }

        [Fact]
        public void AStepNoEditorOffersCannotBeOverwrittenByReplace()
        {
            AlsSamplePrepConfig config = AlsTest.Full();
            SamplerProgram editor = Editor(config);
            // CommandFromCommandString parses each string into a command object for the given
            // configuration; an INIT step has no verb among those offered.
            editor.CommandObjectList = new ISamplerCommand[]
            {
                Utilities.CommandFromCommandString("WAIT 5", config),
                Utilities.CommandFromCommandString("INIT FR,", config),
            };
            AlsTest.SelectStep(editor, 0);
            // A WAIT step has a setpoints editor, so Replace is available for it.
            Assert.True(AlsTest.Field<Button>(editor, "btnReplace").Enabled);
            AlsTest.SelectStep(editor, 1);
            // For the INIT step no offered editor could produce a replacement, so Replace is
            // disabled rather than overwriting it.
            Assert.False(AlsTest.Field<Button>(editor, "btnReplace").Enabled);
        }

        [Fact]
        public void ReadOnlyModeLocksEveryEditingButtonAndLoadingIsClean()
        {
            AlsSamplePrepConfig config = AlsTest.Full();
            SamplerProgram editor = Editor(config);
            // Read-only mode is set before loading, so the load below must neither mark the
            // program dirty nor re-enable buttons.
            editor.SetReadOnlyMode(true);
            editor.DeserializePretreatSettings(Utilities.SerializePretreatSettings(new ISamplerCommand[] { new WaitCommand("WAIT 1") }), config);
            // Deserializing a program counts as loading, not editing, so IsDirty stays false.
            Assert.False(editor.IsDirty);
            Assert.Single(editor.CommandObjectList);
            // The button name is passed as the assertion message so a failure names the button
            // left enabled.
            foreach (string button in new[] { "btnAdd", "btnInsert", "btnReplace", "btnCut", "btnCopy", "btnPaste", "buttonMoveUp", "buttonMoveDown" })
                Assert.False(AlsTest.Field<Button>(editor, button).Enabled, button);
            AlsTest.SelectStep(editor, 0);
            // Selecting a step would otherwise enable Replace for a WAIT step, as the previous
            // test shows.
            Assert.False(AlsTest.Field<Button>(editor, "btnReplace").Enabled);
        }

        [Fact]
        public void OfflineModeEditsForTheFullSamplerFromTheDllConfig()
        {
            // The library reads its settings from the .config file beside its assembly, so the
            // test edits that file directly.
            string configFile = typeof(SamplerProgram).Assembly.Location + ".config";
            string shipped = File.ReadAllText(configFile);
            try
            {
                // Switches on OfflineSamplePrep and sets the front syringe to 25 by plain text
                // replacement of the shipped values.
                File.WriteAllText(configFile, shipped.Replace("\"OfflineSamplePrep\" value=\"false\"", "\"OfflineSamplePrep\" value=\"true\"")
                    .Replace("\"FrontSyringe\" value=\"10\"", "\"FrontSyringe\" value=\"25\""));
                // The minimal configuration alone offers four verbs; in offline mode all nine are
                // offered and the towers come from the file instead.
                SamplerProgram editor = Editor(AlsTest.Config(true, false, false, false));
                Assert.Equal(new[] { "DISP", "HEAT", "LOAD", "MIX", "MOVE", "PUMP", "RA", "WAIT", "WASH" }, Verbs(editor));
                // Tower 0 takes the 25 written for FrontSyringe, and tower 1 is reported present,
                // although the configuration passed in says otherwise.
                Assert.Equal(25.0, editor.AlsConfig.Tower[0].SyringeVolume);
                Assert.True(editor.AlsConfig.Tower[1].Present);
            }
            finally
            {
                // Restoring in finally keeps a failed assertion from leaving offline mode on for
                // later tests.
                File.WriteAllText(configFile, shipped);
            }
            // After the restore the same configuration again offers four verbs, so the file is
            // read anew for each editor.
            Assert.Equal(new[] { "DISP", "LOAD", "PUMP", "WASH" }, Verbs(Editor(AlsTest.Config(true, false, false, false))));
        }
    }
}
