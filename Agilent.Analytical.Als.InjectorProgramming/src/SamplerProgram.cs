using System;   //Base class exceptions and types support
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;       // BindingList<T>
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.IO;
using System.Text;

using Agilent.Analytical.Als.InjectorProgramming;
using Agilent.Analytical.UIShared;

namespace Agilent.Analytical.Als.InjectorProgramming
{
    /// <summary>
    /// <b>SamplerProgram</b> provides a high-level way to  manage a sampler prep program. As such it handles all
    /// of the tasks required to manage and edit a sample prep program.
    /// </summary>
    public class SamplerProgram : UserControl, ISamplePrepEditor
    {
        #region Private member variables
        /// <summary>
        /// <b>m_samplerCommands</b> is the list of all of the commands in the sampler prep program
        /// </summary>
        // List of string representations of all ALS commands in a program.
        private BindingList<ISamplerCommand> m_samplerCommands;
        // Used to determine which current editor is being used in the panelSetpoints panel.
        private ISamplerCommandEditor m_currentEditorControl;
        // holds material cut or copied for future pasting
        private ISamplerCommand m_pasteBuffer = null;
        // Cache of valid verbs and UI editing supporting commands
        private List<Verb> m_verbList;
        /// <summary>
        /// Null until AlsConfig is set or offline mode builds one; InitializeFromConfig needs it.
        /// </summary>
        private AlsSamplePrepConfig m_alsConfig;
        private bool m_programIsDirty = false;
        /// <summary>
        /// Decides whether selection and loading turn editing buttons on.
        /// </summary>
        private bool m_readOnlyMode = false;
        #endregion Private member variables

        #region Constructors (1)
        /// <summary>
        /// Constructor of the <b>SamplerProgram</b> class.
        /// </summary>
        public SamplerProgram()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // Blank out commands.
            m_samplerCommands = new BindingList<ISamplerCommand>();
            listProgramSteps.DataSource = m_samplerCommands;

            //Make control read-only until connected to instrument
            // Off state initially since we don't know the instrument type
            btnReplace.Enabled = false;
            // Insert, Cut and Copy need an existing step, and the list starts empty.
            btnInsert.Enabled = false;
            btnCut.Enabled = false;
            btnCopy.Enabled = false;

            //Loading and saving command scripts not yet supported
            buttonImport.Visible = false;
            buttonExport.Visible = false;

            // m_programIsDirty starts false, so this call raises no event.
            SetPrepProgramChanged(false);
        }

        #endregion Constructors

        #region Public interface (ultimately define ISamplePrepEditor)

        /// <summary>
        /// Get or Set the sample prep program in terms of a list of <see cref="ISamplerCommand"/>
        /// </summary>
        /// <remarks>
        /// The underlying object is a BindingList<ISamplerCommand> which ensures that visual representation
        /// stays in sync as command objects are added and removed from the list.
        /// </remarks>
        public IEnumerable<ISamplerCommand> CommandObjectList
        {
            get
            {
                return m_samplerCommands;
            }
            set
            {
                // Use GODF to make a new copy of the list contents
                BindingList<ISamplerCommand> sc = new BindingList<ISamplerCommand>();
                // Copying into a fresh BindingList means edits here never change the caller's
                // collection, but the command objects themselves are shared with it.
                foreach (ISamplerCommand item in value)
                {
                    sc.Add(item);
                }
                // Now set the backing-store to point at the new BindingList
                m_samplerCommands = sc;
                // The list box must be rebound because the backing list is a new object. From then
                // on BindingList keeps the display in step with Add, Insert and RemoveAt.
                listProgramSteps.DataSource = m_samplerCommands; // m_samplerCommands is a BindingList<ALSCommand>.
                listProgramSteps.Sorted = false;
                // Editing buttons are turned on only for a non-empty program when editing is
                // allowed.
                if ((m_samplerCommands.Count > 0) && (m_readOnlyMode == false))
                {
                    btnCut.Enabled = true;
                    btnCopy.Enabled = true;
                    btnInsert.Enabled = true;
                }

                // Set program state to unmodified
                SetPrepProgramChanged(false);

                // Now if there are consistency issues, display them to the user
                string[] warnings;
                // Without a configuration the program is loaded with no consistency check. When
                // the check fails the steps are still kept and the warnings are only shown.
                if (m_alsConfig != null)
                {
                    if (!Utilities.IsConsistentSamplePrepProgram(m_samplerCommands, m_alsConfig, out warnings))
                    {
                        //
                        // Are items consistent?
                        //
                        StringBuilder sb = new StringBuilder();
                        sb.Append(CommandClasses.Resources.Str_Sample_Prep_Problems + Environment.NewLine);
                        sb.Append(Environment.NewLine);
                        foreach (string errmsg in warnings)
                        {
                            sb.Append(errmsg + Environment.NewLine);
                        }
                        MessageBox.Show(sb.ToString(), "Sample Prep Program", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    } // else no inconsistenecies noted
                }
            }
        }

        /// <summary>
        /// Get or Set the sample prep program an a list of strings
        /// </summary>
        /// <remarks>
        /// A List<string> is a convenient form for output and readability.
        /// A program consists of officially supported, whitespace delimited tokens. Where whitespace
        /// is either a tab or a space.  
        /// 
        /// For more details about what is contained in the string,
        /// <see cref="CommandObjectList"/>
        /// </remarks>
        [Obsolete]
        public List<string > SamplerCommands
        {
            get
            {
                List<string> comlist = new List<string>();
                // Each step becomes its command text, followed by the comment separator and the
                // user comment when one is set. Export writes this form and the setter parses it
                // back.
                foreach (ISamplerCommand item in m_samplerCommands)
                {
                    if (string.IsNullOrEmpty(item.UserComment))
                    {
                        comlist.Add(item.Command);
                    }
                    else
                    {
                        comlist.Add(item.Command + Utilities.CommentSeparator + item.UserComment);
                    }
                }
                return comlist;
            }
            set
            {
                try
                {
                    m_samplerCommands = new BindingList<ISamplerCommand >();
                    foreach(string val in value)
                    {
                        ISamplerCommand item = Utilities.CommandFromCommandString(val, m_alsConfig);
                        // Strings from which no command can be built are skipped without a
                        // message, so the program can end up with fewer steps than lines given.
                        if (item != null)
                        {
                            item.UserComment = Utilities.CommentFromCommandString(val);
                            m_samplerCommands.Add(item);
                        }
                    }
                }
                catch (Exception exC)
                {
                    MessageBox.Show(exC.Message, "Exception caught in SamplerCommands.Set");
                    // The message box is shown first, then the original exception propagates with
                    // its stack trace unchanged.
                    throw;
                }
                listProgramSteps.DataSource = m_samplerCommands; // m_samplerCommands is a BindingList<ALSCommand>.
                listProgramSteps.Sorted = false;
                if ((m_samplerCommands.Count > 0) && (m_readOnlyMode == false))
                {
                    btnCut.Enabled = true;
                    btnCopy.Enabled = true;
                }

                SetPrepProgramChanged(false);

                // Now if there are consistency issues, display them to the user
                string[] warnings;
                if (m_alsConfig != null)
                {
                    if (!Utilities.IsConsistentSamplePrepProgram(m_samplerCommands, m_alsConfig, out warnings))
                    { // Are items consistent?
                        StringBuilder sb = new StringBuilder();
                        sb.Append("Problems detected with sample prep program:" + Environment.NewLine);
                        sb.Append(Environment.NewLine);
                        foreach (string errmsg in warnings)
                        {
                            sb.Append(errmsg + Environment.NewLine);
                        }
                        MessageBox.Show(sb.ToString(), "Sample Prep Program", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    } // else no inconsistenecies noted
                }
            }
        }

        /// <summary>
        /// Gets or sets the internal ALS Sample Prep Configuration.
        /// </summary>
        [CLSCompliant(false)]
        public AlsSamplePrepConfig AlsConfig
        {
            get { return m_alsConfig; }
            set { m_alsConfig = value; }
        }

        /// <summary>
        /// For development use only, pattern a new AlsSamplePrepConfig to reflect a maximum possible feature set.
        /// </summary>
        public void SetupCompleteConfig()
        {
            m_alsConfig = new AlsSamplePrepConfig();
            m_alsConfig.Tray = new AlsTrayConfig();
            // This assumes Tower holds at least two elements.
            m_alsConfig.Tower[0] = new AlsTowerConfig();
            m_alsConfig.Tower[1] = new AlsTowerConfig();
            m_alsConfig.Tray.BarcodeReaderPresent = true;
            m_alsConfig.Tray.Present = true;
            m_alsConfig.Tower[0].Present = true;
            m_alsConfig.Tower[0].TurretMaxSamples = 3;
            // The setting is read as text with "10" as default and parsed with the current
            // culture. A non-numeric value throws FormatException.
            m_alsConfig.Tower[0].SyringeVolume = Convert.ToDouble(GC7890.Utility.GetMyConfigSetting("FrontSyringe", "10"));
            m_alsConfig.Tower[1].Present = true;
            m_alsConfig.Tower[1].TurretMaxSamples = 3;
            m_alsConfig.Tower[1].SyringeVolume = Convert.ToDouble(GC7890.Utility.GetMyConfigSetting("BackSyringe", "10"));
        }

        /// <summary>
        /// Runs once on initialization to setup the control based on the m_alsConfig choices
        /// </summary>
        public void InitializeFromConfig()
        {
            // In offline mode the full-feature configuration replaces whatever AlsConfig held.
            if (GC7890.Utility.GetMyConfigSetting("OfflineSamplePrep", false))
            {
                SetupCompleteConfig();
            }
            //
            m_verbList = new List<Verb>();
            m_verbList.Add(new Verb("DISP", Utilities.LocalizedVerb("DISP"), typeof(DispenseSetpointsControl), typeof(DispenseCommand)));
            // m_alsConfig and its Tray must be set before this runs, or these checks throw
            // NullReferenceException. HEAT and MIX are offered only when the tray has a barcode
            // reader; MOVE, RA and WAIT only when the tray is present.
            if (m_alsConfig.Tray.BarcodeReaderPresent)
            {
                m_verbList.Add(new Verb("HEAT", Utilities.LocalizedVerb("HEAT"), typeof(HeatSetpointsControl), typeof(HeatCommand)));
            }
            m_verbList.Add(new Verb("LOAD", Utilities.LocalizedVerb("LOAD"), typeof(LoadSetpointsControl), typeof(LoadCommand)));
            if (m_alsConfig.Tray.BarcodeReaderPresent)
            {
                m_verbList.Add(new Verb("MIX", Utilities.LocalizedVerb("MIX"), typeof(MixSetpointsControl), typeof(MixCommand)));
            }
            if (m_alsConfig.Tray.Present)
            {
                m_verbList.Add(new Verb("MOVE", Utilities.LocalizedVerb("MOVE"), typeof(MoveVialSetpointsControl), typeof(MoveCommand)));
            }
            m_verbList.Add(new Verb("PUMP", Utilities.LocalizedVerb("PUMP"), typeof(SamplePumpsSetpointsControl), typeof(PumpCommand)));
            if (m_alsConfig.Tray.Present)
            {
                m_verbList.Add(new Verb("RA", Utilities.LocalizedVerb("RA"), typeof(ReturnAllSetpointsControl), typeof(ReturnAllCommand)));
            }
            if (m_alsConfig.Tray.Present)
            {
                m_verbList.Add(new Verb("WAIT", Utilities.LocalizedVerb("WAIT"), typeof(WaitSetpointsControl), typeof(WaitCommand)));
            }
            m_verbList.Add(new Verb("WASH", Utilities.LocalizedVerb("WASH"), typeof(SampleWashesSetpointsControl), typeof(WashCommand)));
            // m_verbList is the data source, so an index into lstAvailableCommands is also an
            // index into m_verbList. btnAdd_Click and btnInsert_Click rely on that.
            this.lstAvailableCommands.DataSource = m_verbList;
            this.lstAvailableCommands.DisplayMember = "DisplayString";
            // Selection changes on this list are handled by lstAvailableCommands_Click, which
            // loads the editor for the selected verb.
            lstAvailableCommands.SelectedIndex = 0;
        }

        #region Event Handling (1)
        // A way to force the editor control to notice if a change has happened that has not triggered it's
        // commit mechanism.
        private void ForceEvaluation()
        {
            // Only editors derived from ContainerControl have an ActiveControl to push; other
            // editors are left as they are.
            if (m_currentEditorControl != null)
            {
                ContainerControl cCont = m_currentEditorControl as ContainerControl;
                if (cCont != null)
                {
                    ForceEvaluation(cCont);
                }
            }
        }

        private static void ForceEvaluation(ContainerControl ui)
        {
            if (ui != null)
            {
                Control ac = ui.ActiveControl;
                if (ac != null)
                {
                    // Moving focus to the next control makes the active control raise its
                    // Validating and Validated events, which commits a value typed but not yet
                    // accepted. Focus goes back only if it actually moved.
                    if ((ui.SelectNextControl(ac, true, true, true, true)))
                    {
                        ac.Select();
                    }
                }
            }
        }

        /// <summary>
        /// Updates an instance of the selected command object in the panelSetpoints panel.
        /// </summary>
        /// <param name="sender">The parameter sender is not used.</param>
        /// <param name="e">The parameter e is not used.</param>
        private void lstCommands_SelectedIndexChanged(object sender, EventArgs e)
        {
            //
            // Purpose: Display command help.
            //
            int index = this.lstAvailableCommands.SelectedIndex;
            this.txtCmdHelp.Text = this.lstAvailableCommands.Items[index].ToString() + " command Help placeholder";
        }

        /// <summary>
        /// Updates an instance of the selected command object in the panelSetpoints panel.
        /// </summary>
        /// <param name="sender">The parameter sender is not used.</param>
        /// <param name="e">The parameter e is not used.</param>
        private void lstAvailableCommands_Click(object sender, EventArgs e)
        {
            panelSetpoints.Controls.Clear();
            Verb v = lstAvailableCommands.Items[lstAvailableCommands.SelectedIndex] as Verb;
            if (v != null)
            {
                Control c = Utilities.InstantiateControlOfType(v.EditorControl);
                if (c != null)
                {
                    panelSetpoints.Controls.Add(c);
                    // The control is assumed to implement ISamplerCommandEditor. The configuration
                    // is assigned before InitializeFromConfig is called and is also given to the
                    // editor's command.
                    m_currentEditorControl = c as ISamplerCommandEditor;
                    m_currentEditorControl.AlsConfig = m_alsConfig;
                    m_currentEditorControl.InitializeFromConfig();
                    m_currentEditorControl.SamplerCommand.AlsConfig = m_alsConfig;
                    // A freshly chosen verb is not tied to any step, so Replace stays off. Insert
                    // needs a selected step because it inserts at that index.
                    btnReplace.Enabled = false;
                    if (m_readOnlyMode == false)
                    {
                        btnAdd.Enabled = true;
                        if (listProgramSteps.SelectedIndex < 0)
                        {
                            btnInsert.Enabled = false;
                        }
                        else
                        {
                            btnInsert.Enabled = true;
                        }
                    }
                    textCommandComment.Text = string.Empty;
                }
            }
        }

        private void listProgramSteps_Click(object sender, EventArgs e)
        {
            // With no steps SelectedIndex is -1, and indexing Items with it would throw.
            if (m_samplerCommands.Count == 0)
            {
                return;
            }

            // Synchronize the command displayed in panelSetpoints to reflect the one selected.
            ISamplerCommand command = m_samplerCommands[this.listProgramSteps.SelectedIndex];
            if (command != null)
            {
                Verb v = VerbFromVerbName(command.VerbName);
                {
                    if (v != null)
                    {
                        Control c = Utilities.InstantiateControlOfType(v.EditorControl);
                        ISamplerCommandEditor ctl = c as ISamplerCommandEditor;
                        if (ctl != null)
                        {
                            int lstIndex = VerbIndexFromVerbName(command.VerbName);
                            if (lstIndex >= 0)
                            {
                                // Setting SelectedIndex here raises SelectedIndexChanged, which is
                                // wired to lstAvailableCommands_Click. That handler builds its own
                                // blank editor, clears the panel and the comment box, and enables
                                // Add and Insert. So this selection must come first, and the lines
                                // after it then set m_currentEditorControl, the comment text, the
                                // button states and the panel contents again.
                                this.lstAvailableCommands.SelectedIndex = lstIndex;
                            }
                            // The editor works on a clone, so changes made in the panel leave the
                            // step in the list untouched until Replace stores them.
                            ctl.SamplerCommand = command.Clone();
                            ctl.AlsConfig = m_alsConfig;
                            ctl.InitializeFromConfig();
                            m_currentEditorControl = ctl;
                            textCommandComment.Text = command.UserComment;
                        }
                        if (m_readOnlyMode == false)
                        {
                            btnReplace.Enabled = true;
                            // Moving a step needs at least two steps.
                            if (m_samplerCommands.Count > 1)
                            {
                                buttonMoveDown.Enabled = true;
                                buttonMoveUp.Enabled = true;
                            }
                        }
                        // While a listed step is being edited, Add and Insert are off, so only
                        // Replace applies the edit.
                        btnAdd.Enabled = false;
                        btnInsert.Enabled = false;
                        panelSetpoints.Controls.Clear();
                        panelSetpoints.Controls.Add(c);
                    }
                    else
                    {
                        // No editor offers this verb (INIT, DONE, READ_BCR, or one the
                        // configuration leaves out): Replace would write the previous editor's
                        // command over this step.
                        btnReplace.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Lookup is by the internal verb name, not the localized display text. A verb the current
        /// configuration does not offer gives null.
        /// </summary>
        private Verb VerbFromVerbName(string name)
        {
            for (int i = 0; i < m_verbList.Count; i++)
            {
                if (m_verbList[i].Name == name)
                {
                    return m_verbList[i];
                }
            }
            return null;
        }
        /// <summary>
        /// Locates and returns the index of the Verb with the provided name.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private int VerbIndexFromVerbName(string name)
        {
            // Same lookup as VerbFromVerbName; a verb not offered gives -1.
            for (int i = 0; i < m_verbList.Count; i++)
            {
                if (m_verbList[i].Name == name)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Adds the command currently in panelSetpoints to the end of the current list of commands.
        /// </summary>
        /// <param name="sender">The parameter sender is not used.</param>
        /// <param name="e">The parameter e is not used.</param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Force the editor control to notice if a change has happened that has not triggered it's
            // commit mechanism.
            ForceEvaluation();
            if (m_currentEditorControl != null)
            {
                // Adding a clone keeps the stored step apart from the editor's working object, so
                // later edits in the panel do not change the step just added.
                m_samplerCommands.Add(m_currentEditorControl.SamplerCommand.Clone());
                this.btnCut.Enabled = true;
                this.btnCopy.Enabled = true;
                this.btnInsert.Enabled = true;
                SetPrepProgramChanged(true);
            }
            else
            {
                // We have to specifically instantiate a new object of the selected ALSCommand class
                // This happens if user did not click on an available command in the top block
                // which would normally show the editor control and instantiate the command object
                // In an effort to not lose the edits in the editor control in this case if 
                // we receive m_currentEditorControl = null, we'll just take what is currently displayed 
                // in the edit block without taking the command from the editor control.
                Type ct =  m_verbList[this.lstAvailableCommands.SelectedIndex].CommandType;
                // CreateInstance needs a public parameterless constructor, and the command gets
                // its default setpoints. If the object is not an ISamplerCommand, nothing is
                // added.
                ISamplerCommand newCommand = ct.Assembly.CreateInstance(ct.FullName) as ISamplerCommand;  
                if (newCommand != null)
                {
                    m_samplerCommands.Add(newCommand);
                    this.btnCut.Enabled = true;
                    this.btnCopy.Enabled = true;
                    this.btnInsert.Enabled = true;
                    SetPrepProgramChanged(true);
                }
            }
        }

        /// <summary>
        /// Inserts the command currently in panelSetpoints into the current list of commands 
        /// at the currently selected indix.
        /// </summary>
        /// <param name="sender">The parameter sender is not used.</param>
        /// <param name="e">The parameter e is not used.</param>
        private void btnInsert_Click(object sender, EventArgs e)
        {
            ForceEvaluation();
            // Insert the appended command after the selected index.
            // Get value of current control from ISAmplerCommandEditor property
            if (m_currentEditorControl != null)
            {
                // Insert puts the new step at the selected index, so it lands before the selected
                // step, which moves down by one.
                m_samplerCommands.Insert(Math.Max(0, this.listProgramSteps.SelectedIndex), m_currentEditorControl.SamplerCommand.Clone());
                this.btnCut.Enabled = true;
                this.btnCopy.Enabled = true;
                SetPrepProgramChanged(true);
            }
            else
            {
                // We have to specifically instantiate a new object of the selected ALSCommand class
                // This happens if user did not click on an available command in the top block
                // which would normally show the editor control and instantiate the command object
                // in an effort to not lose the edits in the editor control 
                // and get the right setpoints the command to be inserted to ISamplerCommand expected type
                Type ct = m_verbList[this.lstAvailableCommands.SelectedIndex].CommandType;
                // Same creation path as in btnAdd_Click; a null result inserts nothing.
                ISamplerCommand newCommand = ct.Assembly.CreateInstance(ct.FullName) as ISamplerCommand;
                if (newCommand != null)
                {
                    m_samplerCommands.Insert(Math.Max(0, this.listProgramSteps.SelectedIndex), newCommand);
                    this.btnCut.Enabled = true;
                    this.btnCopy.Enabled = true;
                    SetPrepProgramChanged(true);
                }
            }
        }

        /// <summary>
        /// Replaces the currently selected command with the command currently in panelSetpoints.
        /// </summary>
        /// <param name="sender">The parameter sender is not used.</param>
        /// <param name="e">The parameter e is not used.</param>
        private void btnReplace_Click(object sender, EventArgs e)
        {
            // Force the editor control to notice if a change has happened that has not triggered it's
            // commit mechanism.
            ForceEvaluation();
            // Replace the selected command with the command currently being shown in the setpoints panel
            // Get value of current control from ISAmplerCommandEditor property
            if (m_currentEditorControl != null)
            {
                // Removed and inserted again, as the move buttons do: Mono's list box neither shows
                // nor holds an item set through the indexer.
                int indexSelected = this.listProgramSteps.SelectedIndex;
                m_samplerCommands.RemoveAt(indexSelected);
                m_samplerCommands.Insert(indexSelected, m_currentEditorControl.SamplerCommand.Clone());
                this.listProgramSteps.SelectedIndex = indexSelected;
                SetPrepProgramChanged(true);
            }
        }

        /// <summary>
        /// Cuts the selected command and places it in a paste buffer.
        /// </summary>
        /// <param name="sender">The parameter sender is not used.</param>
        /// <param name="e">The parameter e is not used.</param>
        private void btnCut_Click(object sender, EventArgs e)
        {
            if (this.listProgramSteps.SelectedIndex < 0)
            {
                return;
            }
            // The removed step object itself is kept, so a paste after a cut puts back the very
            // same instance.
            m_pasteBuffer = m_samplerCommands[this.listProgramSteps.SelectedIndex];
            this.btnPaste.Enabled = true;
            m_samplerCommands.RemoveAt(this.listProgramSteps.SelectedIndex);
            // The step the editor was showing is gone, so Replace has no step to write to.
            this.btnReplace.Enabled = false;
            // With no steps left, only actions that need no selected step stay on, which leaves
            // Add and Paste.
            if (m_samplerCommands.Count == 0)
            {
                this.btnCut.Enabled = false;
                this.btnCopy.Enabled = false;
                this.btnInsert.Enabled = false;
            }
            SetPrepProgramChanged(true);
        }

        /// <summary>
        /// Copies the selected command and places it in a paste buffer.
        /// </summary>
        /// <param name="sender">The parameter sender is not used.</param>
        /// <param name="e">The parameter e is not used.</param>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            // The buffer will hold the step object itself, not a clone, so each paste inserts that
            // same instance and one object can sit at several positions.
            if (this.listProgramSteps.SelectedIndex < 0)
            {
                return;
            }
            // Keep the command in the selected index
            m_pasteBuffer = m_samplerCommands[this.listProgramSteps.SelectedIndex];
            this.btnPaste.Enabled = true;
        }

        /// <summary>
        /// Pastes the item currently in the paste buffer to just after the currently selected item.
        /// </summary>
        /// <param name="sender">The parameter sender is not used.</param>
        /// <param name="e">The parameter e is not used.</param>
        private void btnPaste_Click(object sender, EventArgs e)
        {
            if (m_pasteBuffer != null)
            {
                // When steps exist, the buffered step goes in at the selected index, ahead of the
                // selected step. With an empty list SelectedIndex is -1, so Add is used instead.
                if (m_samplerCommands.Count > 0)
                {
                    // Add this item after the currently selected item.
                    m_samplerCommands.Insert(Math.Max(0, this.listProgramSteps.SelectedIndex), m_pasteBuffer);
                }
                else
                {
                    // Add the cut command to the list command list.
                    // Do not use the Insert method, instead use the Add method which handles the case 
                    // when there are no .
                    m_samplerCommands.Add(m_pasteBuffer);
                }
                // Update only repaints areas already invalidated; the BindingList has already
                // pushed the insert to the list box.
                this.listProgramSteps.Update();

                // Enable the cut and copy buttons afte rinserting this command to the list.
                this.btnCut.Enabled = true;
                this.btnCopy.Enabled = true;
                SetPrepProgramChanged(true);
            }
        }

        private void buttonMoveUp_Click(object sender, EventArgs e)
        {
            // Only move up for a selected item that is not the top.
            if (this.listProgramSteps.SelectedIndex > 0)
            {
                int indexSelected = this.listProgramSteps.SelectedIndex;
                // Save off selected command
                ISamplerCommand selected = m_samplerCommands[indexSelected];
                // Remove
                m_samplerCommands.RemoveAt(indexSelected);
                // Example: a step at index 3 is removed and reinserted at 2, and the step that was
                // at 2 shifts to 3. The selection is then set again so it follows the moved step.
                indexSelected -= 1;
                // Insert at one position higher
                m_samplerCommands.Insert(indexSelected, selected);
                // reselect at new location
                this.listProgramSteps.SelectedIndex = indexSelected;
                this.listProgramSteps.Refresh();
                SetPrepProgramChanged(true);
            }
        }

        private void buttonMoveDown_Click(object sender, EventArgs e)
        {
            // Only move down for a selected item that is not the last.
            if (this.listProgramSteps.SelectedIndex >= 0 && this.listProgramSteps.SelectedIndex < m_samplerCommands.Count - 1)
            {
                int indexSelected = this.listProgramSteps.SelectedIndex;
                // Save off selected command
                ISamplerCommand selected = m_samplerCommands[indexSelected];
                // Remove
                m_samplerCommands.RemoveAt(indexSelected);
                // Example: with four steps and index 2 selected, removal leaves three, and
                // inserting at 3 appends the step as the last one. The guard above keeps this
                // index in range.
                indexSelected += 1;
                // Insert at one position lower
                m_samplerCommands.Insert(indexSelected, selected);
                // reselect at new location
                this.listProgramSteps.SelectedIndex = indexSelected;
                this.listProgramSteps.Refresh();
                SetPrepProgramChanged(true);
            }
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.AddExtension = true;
            saveFileDialog1.Filter = "Prep Programs|*.prep|All Files|*.*";
            saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.ValidateNames = true;
            saveFileDialog1.Title = "Export sample prep program...";
            saveFileDialog1.DefaultExt = ".prep";
            saveFileDialog1.CheckPathExists = false;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // One line per step, in the SamplerCommands text form that buttonImport_Click
                // reads back.
                StreamWriter writer = new StreamWriter(saveFileDialog1.FileName);
                foreach (string s in this.SamplerCommands)
                {
                    writer.WriteLine(s);
                }
                writer.Close();
            }
        }

        private void buttonImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.AddExtension = true;
            openFileDialog1.Filter = "Prep Programs|*.prep|All Files|*.*";
            openFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.ValidateNames = true;
            openFileDialog1.Title = "Import sample prep program...";
            openFileDialog1.Multiselect = false;
            openFileDialog1.DefaultExt = ".prep";
            openFileDialog1.CheckPathExists = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                List<string> newProgram = new List<string>();
                StreamReader reader = null;
                // A missing file leaves newProgram empty, so the program is cleared.
                try
                {
                    reader = new StreamReader(openFileDialog1.FileName);
                    string line = null;
                    // Every line, blank ones included, is passed on as one step string.
                    while ((line = reader.ReadLine()) != null)
                    {
                        newProgram.Add(line);
                    }
                }
                catch (FileNotFoundException)
                {
                    // do nothing  -- but fall through to close the stream
                }
                finally
                {
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
                // Going through the SamplerCommands setter parses the lines, rebinds the list,
                // resets the changed flag and shows any consistency warnings.
                this.SamplerCommands = newProgram;
            }
        }

        private void txtCmdHelp_DoubleClick(object sender, EventArgs e)
        {
            // Command help double clicked. Currently empty.
        }

        private void textCommandComment_Validated(object sender, EventArgs e)
        {
            try
            {
                // The comment goes onto the editor's working command, so it reaches the program
                // only when Add, Insert or Replace stores a clone. Before any editor exists, the
                // NullReferenceException is swallowed.
                m_currentEditorControl.SamplerCommand.UserComment = this.textCommandComment.Text;
            }
            catch (NullReferenceException)
            {
                // Ignore exceptions when this happens before a command is selected for editing
            }
        }

        private void SetPrepProgramChanged(bool programChanged)
        {
            // The event fires only when the flag changes. A run of edits raises one true
            // notification, and loading raises false only if the flag was set.
            if (m_programIsDirty != programChanged)
            {
                m_programIsDirty = programChanged;
                RaiseProgramChangedEvent(m_programIsDirty); // Observable way to communicate prep program has changed.
            }
        }

        /// <summary>
        /// A boolean value indicating whether the program has been modified.
        /// </summary>
        public bool IsDirty
        {
            get { return m_programIsDirty; }
        }

        /// <summary>
        /// Sets control to display only (no editing possible)
        /// </summary>
        /// <param name="readOnly">true to disable all user inputs; false otherwise</param>
        public void SetReadOnlyMode(bool readOnly)
        {
            m_readOnlyMode = readOnly;
            // Leaving read-only mode does not turn buttons back on; they come back as steps are
            // selected, added or loaded.
            if (readOnly)
            {
                btnReplace.Enabled = false;
                btnInsert.Enabled = false;
                btnAdd.Enabled = false;
                btnCut.Enabled = false;
                btnCopy.Enabled = false;
                btnPaste.Enabled = false;
                buttonMoveUp.Enabled = false;
                buttonMoveDown.Enabled = false;
            }
        }

        private void RaiseProgramChangedEvent(bool dirty)
        {
            // Handlers run synchronously on the calling thread before this returns.
            if (m_prepProgramChangedHandlers != null)
            {
                PrepProgramChangedEventArgs e = new PrepProgramChangedEventArgs(dirty);
                m_prepProgramChangedHandlers(this, e);
            }
        }
        #region Public interface (partial) required for completeness...
        /// <summary>
        /// Set control from a stored pretreat program.
        /// </summary>
        /// <param name="serializedSettings">Previously saved output of SerializePretreatSettings()</param>
        /// <param name="alsConfiguration">A valid AlsSamplePrepConfig</param>
        public void DeserializePretreatSettings(string serializedSettings, AlsSamplePrepConfig alsConfiguration)
        {
            IEnumerable<ISamplerCommand> newList = Utilities.DeserializePretreatSettings(serializedSettings, alsConfiguration);
            // Passing through CommandObjectList rebinds the display, resets the changed flag and
            // runs the consistency check. That check uses this control's AlsConfig, not
            // alsConfiguration, which only feeds the parser.
            this.CommandObjectList = newList;
        }

        /// <summary>
        /// Get a string that represents the current control settings
        /// </summary>
        /// <returns>a string representation of control state useful for <see cref="DeserializePretreatSettings(string serializedSettings, AlsSamplePrepConfig alsConfiguration)"/></returns>
        public string SerializePretreatSettings()
        {
            // Serializes the list as it stands, unsaved changes included.
            return Utilities.SerializePretreatSettings(this.CommandObjectList);
        }

        ///<summary>Shows command interface help topic.</summary>
        public void ShowOverviewHelp()
        {
            Agilent.Analytical.Als.InjectorProgramming.HelpInfo.ShowPrepHelp("AlsSamplePrep/ALS_Pretreatment.htm");
        }
        #endregion
        #endregion Public interface
        #endregion Event Handling

        #region Clean up (1)

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Clean up

        #region Component Designer generated code (1)

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SamplerProgram));
            this.grpCommandHelp = new System.Windows.Forms.GroupBox();
            this.txtCmdHelp = new System.Windows.Forms.TextBox();
            this.labelComment = new System.Windows.Forms.Label();
            this.textCommandComment = new System.Windows.Forms.TextBox();
            this.grpStepSetpoints = new System.Windows.Forms.GroupBox();
            this.btnInsert = new System.Windows.Forms.Button();
            this.panelSetpoints = new System.Windows.Forms.Panel();
            this.labelCaveats = new System.Windows.Forms.Label();
            this.btnReplace = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnCut = new System.Windows.Forms.Button();
            this.btnPaste = new System.Windows.Forms.Button();
            this.grpCommands = new System.Windows.Forms.GroupBox();
            this.lstAvailableCommands = new System.Windows.Forms.ListBox();
            this.grpInjProg = new System.Windows.Forms.GroupBox();
            this.buttonImport = new System.Windows.Forms.Button();
            this.buttonExport = new System.Windows.Forms.Button();
            this.buttonMoveDown = new System.Windows.Forms.Button();
            this.buttonMoveUp = new System.Windows.Forms.Button();
            this.listProgramSteps = new System.Windows.Forms.ListBox();
            this.btnCopy = new System.Windows.Forms.Button();
            this.grpCommandHelp.SuspendLayout();
            this.grpStepSetpoints.SuspendLayout();
            this.panelSetpoints.SuspendLayout();
            this.grpCommands.SuspendLayout();
            this.grpInjProg.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpCommandHelp
            // 
            this.grpCommandHelp.Controls.Add(this.txtCmdHelp);
            resources.ApplyResources(this.grpCommandHelp, "grpCommandHelp");
            this.grpCommandHelp.Name = "grpCommandHelp";
            this.grpCommandHelp.TabStop = false;
            // 
            // txtCmdHelp
            // 
            this.txtCmdHelp.BackColor = System.Drawing.SystemColors.Control;
            this.txtCmdHelp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCmdHelp.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            resources.ApplyResources(this.txtCmdHelp, "txtCmdHelp");
            this.txtCmdHelp.Name = "txtCmdHelp";
            this.txtCmdHelp.DoubleClick += new System.EventHandler(this.txtCmdHelp_DoubleClick);
            // 
            // labelComment
            // 
            resources.ApplyResources(this.labelComment, "labelComment");
            this.labelComment.Name = "labelComment";
            // 
            // textCommandComment
            // 
            resources.ApplyResources(this.textCommandComment, "textCommandComment");
            this.textCommandComment.Name = "textCommandComment";
            this.textCommandComment.Validated += new System.EventHandler(this.textCommandComment_Validated);
            // 
            // grpStepSetpoints
            // 
            this.grpStepSetpoints.Controls.Add(this.textCommandComment);
            this.grpStepSetpoints.Controls.Add(this.labelComment);
            this.grpStepSetpoints.Controls.Add(this.btnInsert);
            this.grpStepSetpoints.Controls.Add(this.panelSetpoints);
            this.grpStepSetpoints.Controls.Add(this.btnReplace);
            this.grpStepSetpoints.Controls.Add(this.btnAdd);
            resources.ApplyResources(this.grpStepSetpoints, "grpStepSetpoints");
            this.grpStepSetpoints.Name = "grpStepSetpoints";
            this.grpStepSetpoints.TabStop = false;
            // 
            // btnInsert
            // 
            this.btnInsert.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.btnInsert.FlatAppearance.BorderSize = 2;
            resources.ApplyResources(this.btnInsert, "btnInsert");
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // panelSetpoints
            // 
            this.panelSetpoints.Controls.Add(this.labelCaveats);
            resources.ApplyResources(this.panelSetpoints, "panelSetpoints");
            this.panelSetpoints.Name = "panelSetpoints";
            // 
            // labelCaveats
            // 
            resources.ApplyResources(this.labelCaveats, "labelCaveats");
            this.labelCaveats.Name = "labelCaveats";
            // 
            // btnReplace
            // 
            this.btnReplace.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.btnReplace.FlatAppearance.BorderSize = 2;
            resources.ApplyResources(this.btnReplace, "btnReplace");
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.UseVisualStyleBackColor = true;
            this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.btnAdd.FlatAppearance.BorderSize = 2;
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnCut
            // 
            this.btnCut.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.btnCut.FlatAppearance.BorderSize = 2;
            resources.ApplyResources(this.btnCut, "btnCut");
            this.btnCut.Name = "btnCut";
            this.btnCut.UseVisualStyleBackColor = true;
            this.btnCut.Click += new System.EventHandler(this.btnCut_Click);
            // 
            // btnPaste
            // 
            resources.ApplyResources(this.btnPaste, "btnPaste");
            this.btnPaste.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.btnPaste.FlatAppearance.BorderSize = 2;
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.UseVisualStyleBackColor = true;
            this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
            // 
            // grpCommands
            // 
            this.grpCommands.Controls.Add(this.lstAvailableCommands);
            resources.ApplyResources(this.grpCommands, "grpCommands");
            this.grpCommands.Name = "grpCommands";
            this.grpCommands.TabStop = false;
            // 
            // lstAvailableCommands
            // 
            this.lstAvailableCommands.FormattingEnabled = true;
            resources.ApplyResources(this.lstAvailableCommands, "lstAvailableCommands");
            this.lstAvailableCommands.Name = "lstAvailableCommands";
            this.lstAvailableCommands.SelectedIndexChanged += new System.EventHandler(this.lstAvailableCommands_Click);
            this.lstAvailableCommands.Click += new System.EventHandler(this.lstAvailableCommands_Click);
            // 
            // grpInjProg
            // 
            this.grpInjProg.Controls.Add(this.buttonImport);
            this.grpInjProg.Controls.Add(this.buttonExport);
            this.grpInjProg.Controls.Add(this.buttonMoveDown);
            this.grpInjProg.Controls.Add(this.buttonMoveUp);
            this.grpInjProg.Controls.Add(this.listProgramSteps);
            this.grpInjProg.Controls.Add(this.btnCut);
            this.grpInjProg.Controls.Add(this.btnPaste);
            this.grpInjProg.Controls.Add(this.btnCopy);
            resources.ApplyResources(this.grpInjProg, "grpInjProg");
            this.grpInjProg.Name = "grpInjProg";
            this.grpInjProg.TabStop = false;
            // 
            // buttonImport
            // 
            resources.ApplyResources(this.buttonImport, "buttonImport");
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.UseVisualStyleBackColor = true;
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // buttonExport
            // 
            resources.ApplyResources(this.buttonExport, "buttonExport");
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // buttonMoveDown
            // 
            resources.ApplyResources(this.buttonMoveDown, "buttonMoveDown");
            this.buttonMoveDown.Name = "buttonMoveDown";
            this.buttonMoveDown.UseVisualStyleBackColor = true;
            this.buttonMoveDown.Click += new System.EventHandler(this.buttonMoveDown_Click);
            // 
            // buttonMoveUp
            // 
            resources.ApplyResources(this.buttonMoveUp, "buttonMoveUp");
            this.buttonMoveUp.Name = "buttonMoveUp";
            this.buttonMoveUp.UseVisualStyleBackColor = true;
            this.buttonMoveUp.Click += new System.EventHandler(this.buttonMoveUp_Click);
            // 
            // listProgramSteps
            // 
            resources.ApplyResources(this.listProgramSteps, "listProgramSteps");
            this.listProgramSteps.Name = "listProgramSteps";
            this.listProgramSteps.Click += new System.EventHandler(this.listProgramSteps_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.btnCopy.FlatAppearance.BorderSize = 2;
            resources.ApplyResources(this.btnCopy, "btnCopy");
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // SamplerProgram
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpCommandHelp);
            this.Controls.Add(this.grpStepSetpoints);
            this.Controls.Add(this.grpCommands);
            this.Controls.Add(this.grpInjProg);
            this.Name = "SamplerProgram";
            this.grpCommandHelp.ResumeLayout(false);
            this.grpCommandHelp.PerformLayout();
            this.grpStepSetpoints.ResumeLayout(false);
            this.grpStepSetpoints.PerformLayout();
            this.panelSetpoints.ResumeLayout(false);
            this.panelSetpoints.PerformLayout();
            this.grpCommands.ResumeLayout(false);
            this.grpInjProg.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion Component Designer generated code

        #region Data Elements (8)

        /// <summary>
        /// When this control makes a state change to a sample prep program it raises
        /// a <see cref="PrepProgramChangedEventArgs"/> with some information about the
        /// change.
        /// </summary>
        private System.EventHandler<PrepProgramChangedEventArgs> m_prepProgramChangedHandlers;

        /// <summary>
        /// For Let, Set and Get access to the PrepProgramChangedEvent
        /// </summary>
        public event System.EventHandler<PrepProgramChangedEventArgs> PrepProgramChangedEvent
        {
            // Synchronized locks on the control instance while a handler is added or removed.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_prepProgramChangedHandlers += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_prepProgramChangedHandlers -= value;
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox grpCommandHelp;
        private System.Windows.Forms.TextBox txtCmdHelp;
        private System.Windows.Forms.GroupBox grpStepSetpoints;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Panel panelSetpoints;
        private System.Windows.Forms.Button btnReplace;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnCut;
        private System.Windows.Forms.Button btnPaste;
        private System.Windows.Forms.GroupBox grpCommands;
        private System.Windows.Forms.ListBox lstAvailableCommands;
        private System.Windows.Forms.GroupBox grpInjProg;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.ListBox listProgramSteps;
        private System.Windows.Forms.Label labelCaveats;
        private System.Windows.Forms.Button buttonMoveDown;
        private System.Windows.Forms.Button buttonMoveUp;
        private System.Windows.Forms.Button buttonImport;
        private System.Windows.Forms.Button buttonExport;
        private System.Windows.Forms.TextBox textCommandComment;
        private System.Windows.Forms.Label labelComment;
        #endregion Data Elements
    }
}
