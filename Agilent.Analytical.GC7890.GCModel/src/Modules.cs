/*
 * Builds small WinForms panels for choosing the gas that a gas chromatograph module uses.
 * ModuleInfo pairs a description label, a name box and a gas drop-down filled from GasID.
 * InletInfo, QQQInfo and MSSInfo first trim that list, then fill the texts from a device, keeping
 * its configuration object in Tag; their Extract writes the selected gas back to that object.
 * DetNPDInfo places a ModuleInfo for makeup gas under a detector location label, and its Extract
 * copies the selection back in the same way. Gas changes the user commits are raised as
 * StateChanged, and Dispose clears Tag through Shutdown.
 */
using System;
using System.Windows.Forms;

using AgUIShared = Agilent.Analytical.UIShared;

using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
    //----------------------------------------------------------------
    // Base Class instantiated for labeling 
    //----------------------------------------------------------------
    #region ModuleInfo
    public class ModuleInfo : GCComponentEditor
    {
        #region private data
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.TextBox txtUserName;
        protected System.Windows.Forms.ComboBox cboGasSelection;
        protected System.Windows.Forms.Label lblDescription;
        #endregion

        #region constructors
        /// <summary>
        /// Builds the controls, fills the drop-down with every GasID value except None, and hooks
        /// SelectionChangeCommitted; WinForms raises that event only for user changes, so selecting
        /// a gas from code through SelectGas raises no StateChanged.
        /// </summary>
        public ModuleInfo()
        {
            InitializeComponent();
            WrapEnum<GasID>.LoadList(cboGasSelection);
            WrapEnum<GasID>.RemoveItem(cboGasSelection.Items, GasID.None);
            cboGasSelection.SelectionChangeCommitted += new EventHandler(OnGasChanged);
        }

        /// <summary>
        /// Raise the StateChanged event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnGasChanged(object sender, EventArgs e)
        {
            // Re-raises a committed gas change as StateChanged, so a parent editor, such as
            // DetNPDInfo through comp_StateChanged, learns that the selection moved.
            OnStateChanged(e);
        }

        /// <summary>
        /// The description goes to the label and the name to the text box; the gas is selected
        /// against the full list, because subclasses trim choices only after this runs.
        /// </summary>
        public ModuleInfo(string description, string name, GasID gas) : this()
        {
            SelectGas(gas);
            lblDescription.Text = description;
            txtUserName.Text = name;
            // With no description the label is hidden and the control shrinks by the name box's
            // top offset minus 2; with Top at 20, for example, Height drops by 18, which pulls the
            // bottom edge up.
            if (String.IsNullOrEmpty(description))
            {
                lblDescription.Visible = false;
                Height -= txtUserName.Top-2;
            }
        }
        #endregion

        #region Member Functions
        /// <summary>
        /// Drops the configuration object that subclasses keep in Tag; Dispose calls this before it
        /// releases the container.
        /// </summary>
        protected void Shutdown()
        {
            this.Tag = null;
        }

        /// <summary>
        /// Select a gas correctly with default.
        /// </summary>
        /// <param name="gas"></param>
        public void SelectGas(GasID gas)
        {
            // Looks up the wrapper item for gas in the current list; if that leaves nothing
            // selected, for example because DeleteGasChoices removed that gas, the first remaining
            // item is chosen, and an empty list leaves the index at -1.
            cboGasSelection.SelectedItem = WrapEnum<GasID>.GetItem(cboGasSelection.Items, gas);
            if (cboGasSelection.SelectedIndex < 0 && cboGasSelection.Items.Count > 0)
            {
                cboGasSelection.SelectedIndex = 0;
            }
        }
        #endregion

        #region Interface
        public GasID GasSelected
        {
            // Casts the selected item back to its wrapper; this needs a selection, since a null
            // item makes .Value throw, and SelectGas supplies one whenever the list has items.
            get { return ((WrapEnum<GasID>)cboGasSelection.SelectedItem).Value;}
            set { SelectGas(value); }
        }

        /// <summary>
        /// Sets the same read-only, borderless, no-tab state that InitializeComponent already gives
        /// the name box, so calling it is what guarantees that look for each subclass.
        /// </summary>
        public void SetReadonlyName()
        {
            txtUserName.ReadOnly = true;
            txtUserName.TabStop = false;
            txtUserName.BorderStyle = BorderStyle.None;
        }

        public void SetReadonlyName(string name)
        {
            SetReadonlyName();
            UserName = name;
        }

        public string UserName
        {
            get { return txtUserName.Text; }
            set { txtUserName.Text = value; }
        }

        public string Description
        {
            get { return lblDescription.Text; }
            set { lblDescription.Text = value; }
        }

        /// <summary>
        /// Delete the gas choices from the list.
        /// </summary>
        /// <param name="gases">gass to remove</param>
        public void DeleteGasChoices(params GasID[] gases)
        {
            // Removes each listed gas from the current items; call this before SelectGas so the
            // selection is resolved against the trimmed list.
            foreach (GasID gas in gases)
                WrapEnum<GasID>.RemoveItem(cboGasSelection.Items, gas); 
        }
        #endregion

        #region IDisposable
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Shutdown();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModuleInfo));
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.cboGasSelection = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            // 
            // txtUserName
            // 
            resources.ApplyResources(this.txtUserName, "txtUserName");
            this.txtUserName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.ReadOnly = true;
            this.txtUserName.TabStop = false;
            // 
            // cboGasSelection
            // 
            resources.ApplyResources(this.cboGasSelection, "cboGasSelection");
            this.cboGasSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGasSelection.FormattingEnabled = true;
            this.cboGasSelection.Name = "cboGasSelection";
            // 
            // ModuleInfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.cboGasSelection);
            this.Controls.Add(this.lblDescription);
            this.Name = "ModuleInfo";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion


    }
    #endregion

    //----------------------------------------------------------------
    // derived classes for labeling for port locations
    //----------------------------------------------------------------
    #region Inlet
    public class InletInfo : ModuleInfo
    {
        /// <summary>
        /// Inlet panels keep a read-only name and never offer Argon or either MS column-outlet
        /// choice.
        /// </summary>
        public InletInfo() : base()
        {
            SetReadonlyName();
            DeleteGasChoices(new GasID[] { GasID.Argon, GasID.MS_At_Outlet_Of_ColumnA, 
                                                        GasID.MS_At_Outlet_Of_ColumnB
            });
        }

        public InletInfo(GCInlet inl) : this()
        {
            // Keeps the inlet's configuration object, which Extract updates later.
            Tag = inl.Configuration;
            Description = Utility.IsGCModelNumber( Utility.GC78SeriesModelNumber.G4890EA) ?
                u18N.INLET : ModulesConfig.InletPosition(inl.Id);
            UserName = inl.Name;
            // A multimode inlet, or any SSL inlet on the G4890EA model, also loses the Aux_Gas_EPC
            // and Other choices.
            if (inl.TypeId == DeviceTypeID.MultimodeInlet ||
                (GCInlet.IsInletAnySSL(inl) && Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.G4890EA)))
            {
                DeleteGasChoices(new GasID[] { GasID.Aux_Gas_EPC, 
                                                                GasID.Other
                });
            }
            // Reads gas slot 0 only after all deletions, so a gas that was removed falls back to
            // the first remaining choice.
            SelectGas(inl.Gas(0));
            Margin = new Padding(3, 0, 0, 0);
        }

        /// <summary>
        /// Writes the selection back only when Tag holds a GC_InletInfo; any other Tag leaves
        /// everything unchanged.
        /// </summary>
        public override void Extract()
        {
            GC_InletInfo vCfg = Tag as GC_InletInfo;
            if (vCfg == null) return;
            vCfg.Gas = GasSelected;
        }
    }
    #endregion 

    //----------------------------------------------------------------
    #region QQQ
    public class QQQInfo : ModuleInfo
    {
        public QQQInfo()
        {
            SetReadonlyName();
            // The QQQ collision-gas list drops Argon, auxiliary and column-change EPC, FID
            // hydrogen and the column B outlet choice.
            DeleteGasChoices(new GasID[] { GasID.Argon, GasID.Aux_Gas_EPC, GasID.ColChg_EPC, GasID.FID_H2, GasID.MS_At_Outlet_Of_ColumnB});
        }
            
        public QQQInfo(QQQEpc qqq) : this()
        {
            Tag = qqq;
            Description = qqq.Description(0);
            // Formats the localized collision-gas text with an empty argument, so its placeholder
            // is filled with nothing.
            UserName = String.Format(u18N.QQQ_xxxCollisionGas, String.Empty);
            // Gas slot 1 is read here, and Extract writes to the same slot.
            SelectGas(qqq.Gas(1));
            Margin = new Padding(3, 0, 0, 0);
        }

        public override void Extract()
        {
            QQQEpc qqq = Tag as QQQEpc;
            if (qqq == null) return;
            qqq.SetGas(GasSelected, 1);
        }
    }
    #endregion

    //----------------------------------------------------------------
    #region MSS (Mini Sample Station)
    public class MSSInfo : ModuleInfo
    {
        public MSSInfo()
        {
            SetReadonlyName();
            // Each of the two named models removes its own set of choices, and G4890EA also
            // removes Other; any other model keeps the full list minus None.
            if (Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.G3540A))
                DeleteGasChoices(new GasID[] { GasID.MS_At_Outlet_Of_ColumnA, GasID.Argon,
                                                             GasID.Aux_Gas_EPC, GasID.ColChg_EPC, GasID.MS_At_Outlet_Of_ColumnB });
            else if (Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.G4890EA))
                DeleteGasChoices(new GasID[] { GasID.MS_At_Outlet_Of_ColumnA, GasID.Argon,
                                                             GasID.Aux_Gas_EPC, GasID.ColChg_EPC, GasID.MS_At_Outlet_Of_ColumnB, GasID.Other });
        }
            
        public MSSInfo(MINISampleStation mss) : this()
        {
            // Tag holds the station's VariableConfig rather than the station itself, which is the
            // type that Extract casts to.
            Tag = mss.VariableConfig;
            Description = u18N.MiniSampleStation;
            UserName = u18N.MSS_CarrierGas + " " + u18N.TYPE;
            SelectGas(mss.VariableConfig.CarrierGasType);
            Margin = new Padding(3, 0, 0, 0);
        }

        public override void Extract()
        {
            VariableConfigurationMSS mss = Tag as VariableConfigurationMSS;
            if (mss == null) return;
            mss.CarrierGasType = GasSelected;
        }
    }
    #endregion 

    //----------------------------------------------------------------
    #region Det NPD
    public class DetNPDInfo : GCComponentEditor
    {
        #region Designer Controls
        /// <summary>
        /// Owns qtyProvider and toolTip, which InitializeComponent creates with this container, so
        /// Dispose releases both.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtAdjustOffset;
        private System.Windows.Forms.Label lblAdjustOffset;
        private System.Windows.Forms.Label lblBeadVoltage;
        private System.Windows.Forms.TextBox txtBeadVoltage;
        /// <summary>
        /// Binds Voltage units to the adjust-offset, bead-voltage and max-bead-voltage boxes; its
        /// AreOK result is this editor's whole validation.
        /// </summary>
        private AgUIShared.QuantityProvider qtyProvider;
        private System.Windows.Forms.Panel pnlTarget;
        private System.Windows.Forms.RadioButton rdoTargetVoltage;
        private System.Windows.Forms.RadioButton rdoTargetCurrent;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.CheckBox chkBlosBead;
        private System.Windows.Forms.CheckBox chkDryBead;
        private System.Windows.Forms.CheckBox chkAutoAdjust;
        private System.Windows.Forms.TextBox txtMaxBeadVoltage;
        private System.Windows.Forms.Label lblMaxBeadVoltage;
        private System.Windows.Forms.Label lblDetLocation;
        #endregion

        #region IDisposable
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Shutdown();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetNPDInfo));
            this.txtAdjustOffset = new System.Windows.Forms.TextBox();
            this.lblAdjustOffset = new System.Windows.Forms.Label();
            this.lblBeadVoltage = new System.Windows.Forms.Label();
            this.txtBeadVoltage = new System.Windows.Forms.TextBox();
            this.qtyProvider = new AgUIShared.QuantityProvider(this.components);
            this.txtMaxBeadVoltage = new System.Windows.Forms.TextBox();
            this.pnlTarget = new System.Windows.Forms.Panel();
            this.rdoTargetVoltage = new System.Windows.Forms.RadioButton();
            this.rdoTargetCurrent = new System.Windows.Forms.RadioButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.chkBlosBead = new System.Windows.Forms.CheckBox();
            this.chkDryBead = new System.Windows.Forms.CheckBox();
            this.chkAutoAdjust = new System.Windows.Forms.CheckBox();
            this.lblMaxBeadVoltage = new System.Windows.Forms.Label();
            this.lblDetLocation = new System.Windows.Forms.Label();
            this.pnlTarget.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtAdjustOffset
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtAdjustOffset, AgUIShared.UnitsTypes.Voltage);
            resources.ApplyResources(this.txtAdjustOffset, "txtAdjustOffset");
            this.txtAdjustOffset.Name = "txtAdjustOffset";
            // 
            // lblAdjustOffset
            // 
            resources.ApplyResources(this.lblAdjustOffset, "lblAdjustOffset");
            this.lblAdjustOffset.Name = "lblAdjustOffset";
            // 
            // lblBeadVoltage
            // 
            resources.ApplyResources(this.lblBeadVoltage, "lblBeadVoltage");
            this.lblBeadVoltage.Name = "lblBeadVoltage";
            // 
            // txtBeadVoltage
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtBeadVoltage, AgUIShared.UnitsTypes.Voltage);
            resources.ApplyResources(this.txtBeadVoltage, "txtBeadVoltage");
            this.txtBeadVoltage.Name = "txtBeadVoltage";
            // 
            // qtyProvider
            // 
            this.qtyProvider.Errors = null;
            this.qtyProvider.Tools = null;
            // 
            // txtMaxBeadVoltage
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtMaxBeadVoltage, AgUIShared.UnitsTypes.Voltage);
            resources.ApplyResources(this.txtMaxBeadVoltage, "txtMaxBeadVoltage");
            this.txtMaxBeadVoltage.Name = "txtMaxBeadVoltage";
            // 
            // pnlTarget
            // 
            this.pnlTarget.Controls.Add(this.rdoTargetVoltage);
            this.pnlTarget.Controls.Add(this.rdoTargetCurrent);
            resources.ApplyResources(this.pnlTarget, "pnlTarget");
            this.pnlTarget.Name = "pnlTarget";
            // 
            // rdoTargetVoltage
            // 
            resources.ApplyResources(this.rdoTargetVoltage, "rdoTargetVoltage");
            this.rdoTargetVoltage.Name = "rdoTargetVoltage";
            this.rdoTargetVoltage.TabStop = true;
            this.toolTip.SetToolTip(this.rdoTargetVoltage, resources.GetString("rdoTargetVoltage.ToolTip"));
            this.rdoTargetVoltage.UseVisualStyleBackColor = true;
            this.rdoTargetVoltage.CheckedChanged += new System.EventHandler(this.rdoTargetVoltage_CheckedChanged);
            // 
            // rdoTargetCurrent
            // 
            resources.ApplyResources(this.rdoTargetCurrent, "rdoTargetCurrent");
            this.rdoTargetCurrent.Name = "rdoTargetCurrent";
            this.rdoTargetCurrent.TabStop = true;
            this.toolTip.SetToolTip(this.rdoTargetCurrent, resources.GetString("rdoTargetCurrent.ToolTip"));
            this.rdoTargetCurrent.UseVisualStyleBackColor = true;
            this.rdoTargetCurrent.CheckedChanged += new System.EventHandler(this.rdoTargetCurrent_CheckedChanged);
            // 
            // chkBlosBead
            // 
            resources.ApplyResources(this.chkBlosBead, "chkBlosBead");
            this.chkBlosBead.Name = "chkBlosBead";
            this.toolTip.SetToolTip(this.chkBlosBead, resources.GetString("chkBlosBead.ToolTip"));
            this.chkBlosBead.UseVisualStyleBackColor = true;
            // 
            // chkDryBead
            // 
            resources.ApplyResources(this.chkDryBead, "chkDryBead");
            this.chkDryBead.Name = "chkDryBead";
            this.toolTip.SetToolTip(this.chkDryBead, resources.GetString("chkDryBead.ToolTip"));
            this.chkDryBead.UseVisualStyleBackColor = true;
            // 
            // chkAutoAdjust
            // 
            resources.ApplyResources(this.chkAutoAdjust, "chkAutoAdjust");
            this.chkAutoAdjust.Name = "chkAutoAdjust";
            this.toolTip.SetToolTip(this.chkAutoAdjust, resources.GetString("chkAutoAdjust.ToolTip"));
            this.chkAutoAdjust.UseVisualStyleBackColor = true;
            // 
            // lblMaxBeadVoltage
            // 
            resources.ApplyResources(this.lblMaxBeadVoltage, "lblMaxBeadVoltage");
            this.lblMaxBeadVoltage.Name = "lblMaxBeadVoltage";
            // 
            // lblDetLocation
            // 
            resources.ApplyResources(this.lblDetLocation, "lblDetLocation");
            this.lblDetLocation.Name = "lblDetLocation";
            // 
            // DetNPDInfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblDetLocation);
            this.Controls.Add(this.lblMaxBeadVoltage);
            this.Controls.Add(this.txtMaxBeadVoltage);
            this.Controls.Add(this.chkAutoAdjust);
            this.Controls.Add(this.chkDryBead);
            this.Controls.Add(this.chkBlosBead);
            this.Controls.Add(this.pnlTarget);
            this.Controls.Add(this.lblBeadVoltage);
            this.Controls.Add(this.txtBeadVoltage);
            this.Controls.Add(this.lblAdjustOffset);
            this.Controls.Add(this.txtAdjustOffset);
            this.Name = "DetNPDInfo";
            this.pnlTarget.ResumeLayout(false);
            this.pnlTarget.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Controls.Clear takes every designer control off the panel except the location label; the
        /// fields still reference the removed controls, and the public constructor then adds the
        /// makeup panel and heading in code.
        /// </summary>
        private DetNPDInfo()
        {
            InitializeComponent();
            Controls.Clear();
            Controls.Add(lblDetLocation);
        }

        public override bool ValidateChildren()
        {
            return qtyProvider.AreOK();
        }

        /// <summary>
        /// Releases Tag and the qtyProvider bindings; Dispose calls this before it disposes the
        /// container.
        /// </summary>
        protected void Shutdown()
        {
            this.Tag = null;
            qtyProvider.ShutdownBinding();
        }

        /// <summary>
        /// Lays out the panel in code: location label, makeup panel 4 px below it, width set to the
        /// makeup panel's right edge plus 10, then a bold heading under it.
        /// </summary>
        public DetNPDInfo(GCDetector det)
            : this()
        {
            m_Detector = det;
            Tag = det.VariableConfiguration;
            

            lblDetLocation.Text = ModulesConfig.DetectorPosition(det.Id);
            // The makeup panel gets the detector name as its description and the localized makeup
            // text as its name.
            infoMakeup = new ModuleInfo(det.Name, i18N.MAKEUP, det.VariableConfiguration.MakeupGas);
            Controls.Add(infoMakeup);
            infoMakeup.TabIndex = 0;
            infoMakeup.Top = 4 + lblDetLocation.Bottom;
            // Trims the choices and then selects the makeup gas again, so a removed gas falls back
            // to the first remaining item.
            infoMakeup.DeleteGasChoices(new GasID[] { GasID.Argon, GasID.MS_At_Outlet_Of_ColumnA, GasID.Aux_Gas_EPC,
                                                GasID.ColChg_EPC, GasID.MS_At_Outlet_Of_ColumnB});
            infoMakeup.SelectGas(det.VariableConfiguration.MakeupGas);
            // Bubbles makeup gas changes up through this editor's comp_StateChanged.
            infoMakeup.StateChanged +=new EventHandler<EventArgs>(comp_StateChanged);
            Width = infoMakeup.Right + 10;

            Label lblNpdBead = new Label();
            Controls.Add(lblNpdBead);
            lblNpdBead.Top = infoMakeup.Bottom + 4;
            lblNpdBead.Font = new System.Drawing.Font(lblNpdBead.Font, System.Drawing.FontStyle.Bold);
            lblNpdBead.Text = i18N.SET_NPD_BEAD;
            lblNpdBead.AutoSize = true;
            // Right-aligns the heading with a 10 px margin; with Width 300 and a heading 120 px
            // wide, Left becomes 170, and Height then ends 10 px below it.
            lblNpdBead.Left = Width - lblNpdBead.Width - 10;
            Height = lblNpdBead.Bottom + 10;
        }
        #endregion

        #region Public GCComponentEditor Function
        /// <summary>
        /// Translate visual infomation into business object
        /// </summary>
        public override void Extract()
        {
            // Only the makeup gas is written back, and only when Tag holds a
            // VariableConfigurationDetector.
            VariableConfigurationDetector d = Tag as VariableConfigurationDetector;
            if (d == null) return;
            d.MakeupGas = infoMakeup.GasSelected;
        }
        #endregion

        /// <summary>
        /// Targeting current makes the adjust offset editable and locks bead voltage; both radio
        /// buttons share pnlTarget, so this handler and rdoTargetVoltage_CheckedChanged fire on a
        /// switch and set the same state.
        /// </summary>
        private void rdoTargetCurrent_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoTargetCurrent.Checked)
            {
                txtAdjustOffset.Enabled = true;
                txtBeadVoltage.Enabled = false;
            }
            else
            {
                txtAdjustOffset.Enabled = false;
                txtBeadVoltage.Enabled = true;
            }
        }

        private void rdoTargetVoltage_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoTargetVoltage.Checked)
            {
                txtAdjustOffset.Enabled = false;
                txtBeadVoltage.Enabled = true;
            }
            else
            {
                txtAdjustOffset.Enabled = true;
                txtBeadVoltage.Enabled = false;
            }
        }

        /// <summary>
        /// Moves the max-bead-voltage ceiling between the BLOS and ceramic limits and keeps the
        /// bead-voltage ceiling equal to the current max value.
        /// </summary>
        private void chkBlosBead_CheckedChanged(object sender, EventArgs e)
        {
            Console.WriteLine("Initial QP Max Bead V: {0}", qtyProvider.GetRawValue(txtMaxBeadVoltage));
            Console.WriteLine("Initial QP Bead V: {0}", qtyProvider.GetRawValue(txtBeadVoltage));

            if (chkBlosBead.Checked)
            {
                Console.WriteLine("chkBlosBead changed from unchecked to checked.");
                // chkBlosBead checked, set range [0, 1100]
                m_maxScaledBeadVoltage = MAX_VOLTAGE_SCALED_BLOS_BEAD;
                UpdateQPCeiling(txtMaxBeadVoltage, m_maxScaledBeadVoltage);

                // Clamps the max value to the new ceiling; a max of 2000 becomes 1100, the
                // bead-voltage ceiling becomes 1100, and the bead voltage is then set to 0.
                if (qtyProvider.GetRawValue(txtMaxBeadVoltage)
                    > m_maxScaledBeadVoltage)
                {
                    qtyProvider.SetRawValue(txtMaxBeadVoltage, m_maxScaledBeadVoltage);
                }
                
                UpdateQPCeiling(txtBeadVoltage,
                    qtyProvider.GetRawValue(txtMaxBeadVoltage));

                qtyProvider.SetRawValue(txtBeadVoltage, 0.0);
            }
            else
            {
                Console.WriteLine("chkBlosBead changed from checked to unchecked.");
                // chkBlosBead unchecked, return to range [0, 4095]
                m_maxScaledBeadVoltage = MAX_VOLTAGE_SCALED_CERAMIC_BEAD;
                UpdateQPCeiling(txtMaxBeadVoltage, m_maxScaledBeadVoltage);

                // Unchecking raises only the ceiling to 4095; a max value already clamped to 1100
                // stays 1100, and so does the bead-voltage ceiling.
                UpdateQPCeiling(txtBeadVoltage,
                    qtyProvider.GetRawValue(txtMaxBeadVoltage));
            }
        }

        /// <summary>
        /// Keeps the bead-voltage ceiling tied to the max bead voltage once the max box passes
        /// validation.
        /// </summary>
        private void txtMaxBeadVoltage_Validated(object sender, EventArgs e)
        {
            UpdateQPCeiling(txtBeadVoltage, 
                qtyProvider.GetRawValue(txtMaxBeadVoltage));
        }

        /// <summary>
        /// Sets the new maximum and then writes the current raw value back, so that value passes
        /// through the provider again under the new limit.
        /// </summary>
        private void UpdateQPCeiling(Control control, double value)
        {
            Console.WriteLine("UpdateQPCeiling.");
            qtyProvider.SetMaximumValue(control, value);
            qtyProvider.SetRawValue(
                control, 
                qtyProvider.GetRawValue(control));
        }

        #region NPD Properties
        #endregion

        #region Private Constants and Data
        private const double VOLTAGE_FACTOR = 0.001;	// Convert Volts to mV
        /// <summary>
        /// These are the two upper limits for the raw max-bead-voltage value;
        /// chkBlosBead_CheckedChanged picks one of them.
        /// </summary>
        private const double MAX_VOLTAGE_SCALED_CERAMIC_BEAD = 4095.0;
        private const double MAX_VOLTAGE_SCALED_BLOS_BEAD = 1100.0;

        // Floor of the range slider 'nob'. Prevents slider from overlaping
        // the max bead voltage range slider.
        private const double RANGE_FLOOR_MAX_BEAD_VOLTAGE_SCALED = 800.0;

        private const string TAG_USE_BEAD_VOLTAGE = "usebv";
        /// <summary>
        /// The detector given to the public constructor.
        /// </summary>
        private GCDetector m_Detector;
        private double m_maxBeadVoltage;
        /// <summary>
        /// The makeup gas panel that the public constructor creates; Extract reads its GasSelected.
        /// </summary>
        private ModuleInfo infoMakeup;
        /// <summary>
        /// The current ceiling for the max bead voltage, set to one of the two limits above.
        /// </summary>
        private double m_maxScaledBeadVoltage;
        #endregion
    }
    #endregion
}
