/*
 * A WinForms editor for a pump command that shows its draw and dispense speeds, pump count,
 * viscosity delay, offset, volume, tower and turret position, and writes edits back into the
 * command. The caller sets AlsConfig, optionally sets SamplerCommand, and then calls
 * InitializeFromConfig. That method reads both towers' syringe volumes and loads every field, and
 * each field's Validated handler later converts the entry back into the command. Speeds and volume
 * are stored relative to the selected tower's syringe volume, so a tower change recomputes their
 * ranges and displayed values. An empty optional field is stored as int.MaxValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Agilent.Analytical.UIShared;
using Resources = Agilent.Analytical.Als.InjectorProgramming.CommandClasses.Resources;

namespace Agilent.Analytical.Als.InjectorProgramming {
    /// <summary>
    /// Edits the PumpCommand held in m_pumpCommand. The control also keeps the selected tower and
    /// the last stored speeds so it can redisplay them when the syringe volume changes.
    /// </summary>
    public class SamplePumpsSetpointsControl : UserControl, ISamplerCommandEditor {
        /// <summary>
        /// Tower whose syringe volume the displayed speeds and volume are based on. It is compared
        /// with the tower combo's value to tell a real tower change from a repeated selection.
        /// </summary>
        TowerLocation currentTowerLocation = TowerLocation.FR;

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtSamplePumpsDrawSpeed;
        private System.Windows.Forms.Label lblSamplePumpsDrawSpeed;
        private System.Windows.Forms.TextBox txtSamplePumpsNumPumps;
        private System.Windows.Forms.Label lblSamplePumpsNumPumps;
        private System.Windows.Forms.TextBox txtSamplePumpsDelay;
        private System.Windows.Forms.Label lblSamplePumpsDelay;
        private System.Windows.Forms.TextBox txtSamplePumpsVolume;
        private System.Windows.Forms.Label lblSamplePumpsVolume;
        private TurretPositionComboBox cboSamplePumpsTurretPos;
        private System.Windows.Forms.Label lblSamplePumpsVial;
        private TowerLocationComboBox cboTower;
        private System.Windows.Forms.Label lblSamplePumpsInj;
        private System.Windows.Forms.Label lblSamplePumpsDispSpeed;
        private System.Windows.Forms.TextBox txtSamplePumpsDispSpeed;
        private System.Windows.Forms.TextBox txtSamplePumpsOffset;
        private System.Windows.Forms.Label lblSamplePumpsOffset;
        /// <summary>
        /// Holds each field's raw value, units, range and empty handling. In a field that allows
        /// empty, a raw value of double.NaN stands for an empty entry.
        /// </summary>
        private QuantityProvider qtyProvider;
        [NonSerialized]
        private TraceSource ts;

        /// <summary>
        /// The ranges set here are starting values: speeds 1 to 60000, pumps 0 to 15, delay 0 to 7,
        /// offset -20 to 300 and volume 0 to 100. InitializeFromConfig replaces the speed and
        /// volume ranges with syringe-based ones. Unlike the other text boxes, the volume box is
        /// not marked as allowing empty.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SamplePumpsSetpointsControl));
            this.txtSamplePumpsDrawSpeed = new System.Windows.Forms.TextBox();
            this.lblSamplePumpsDrawSpeed = new System.Windows.Forms.Label();
            this.txtSamplePumpsNumPumps = new System.Windows.Forms.TextBox();
            this.lblSamplePumpsNumPumps = new System.Windows.Forms.Label();
            this.txtSamplePumpsDelay = new System.Windows.Forms.TextBox();
            this.lblSamplePumpsDelay = new System.Windows.Forms.Label();
            this.txtSamplePumpsVolume = new System.Windows.Forms.TextBox();
            this.lblSamplePumpsVolume = new System.Windows.Forms.Label();
            this.lblSamplePumpsVial = new System.Windows.Forms.Label();
            this.lblSamplePumpsInj = new System.Windows.Forms.Label();
            this.lblSamplePumpsDispSpeed = new System.Windows.Forms.Label();
            this.txtSamplePumpsDispSpeed = new System.Windows.Forms.TextBox();
            this.txtSamplePumpsOffset = new System.Windows.Forms.TextBox();
            this.lblSamplePumpsOffset = new System.Windows.Forms.Label();
            this.qtyProvider = new QuantityProvider(this.components);
            this.cboSamplePumpsTurretPos = new TurretPositionComboBox();
            this.cboTower = new TowerLocationComboBox();
            this.SuspendLayout();
            // 
            // txtSamplePumpsDrawSpeed
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtSamplePumpsDrawSpeed, UnitsTypes.Dimensionless);
            this.qtyProvider.SetAllowEmpty(this.txtSamplePumpsDrawSpeed, true);
            this.txtSamplePumpsDrawSpeed.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtSamplePumpsDrawSpeed, "txtSamplePumpsDrawSpeed");
            this.qtyProvider.SetMaximumValue(this.txtSamplePumpsDrawSpeed, 60000D);
            this.qtyProvider.SetMinimumValue(this.txtSamplePumpsDrawSpeed, 1D);
            this.txtSamplePumpsDrawSpeed.Name = "txtSamplePumpsDrawSpeed";
            this.qtyProvider.SetRawValue(this.txtSamplePumpsDrawSpeed, double.NaN);
            this.txtSamplePumpsDrawSpeed.Validated += new System.EventHandler(this.txtSamplePumpsDrawSpeed_Validated);
            // 
            // lblSamplePumpsDrawSpeed
            // 
            resources.ApplyResources(this.lblSamplePumpsDrawSpeed, "lblSamplePumpsDrawSpeed");
            this.lblSamplePumpsDrawSpeed.Name = "lblSamplePumpsDrawSpeed";
            // 
            // txtSamplePumpsNumPumps
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtSamplePumpsNumPumps, UnitsTypes.Dimensionless);
            this.qtyProvider.SetAllowEmpty(this.txtSamplePumpsNumPumps, true);
            this.txtSamplePumpsNumPumps.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtSamplePumpsNumPumps, "txtSamplePumpsNumPumps");
            this.qtyProvider.SetMaximumValue(this.txtSamplePumpsNumPumps, 15D);
            this.qtyProvider.SetMinimumValue(this.txtSamplePumpsNumPumps, 0D);
            this.txtSamplePumpsNumPumps.Name = "txtSamplePumpsNumPumps";
            this.qtyProvider.SetRawValue(this.txtSamplePumpsNumPumps, double.NaN);
            this.txtSamplePumpsNumPumps.TextChanged += new System.EventHandler(this.txtSamplePumpsNumPumps_TextChanged);
            this.txtSamplePumpsNumPumps.Validated += new System.EventHandler(this.txtSamplePumpsNumPumps_Validated);
            // 
            // lblSamplePumpsNumPumps
            // 
            resources.ApplyResources(this.lblSamplePumpsNumPumps, "lblSamplePumpsNumPumps");
            this.lblSamplePumpsNumPumps.Name = "lblSamplePumpsNumPumps";
            // 
            // txtSamplePumpsDelay
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtSamplePumpsDelay, UnitsTypes.Dimensionless);
            this.qtyProvider.SetAllowEmpty(this.txtSamplePumpsDelay, true);
            this.txtSamplePumpsDelay.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtSamplePumpsDelay, "txtSamplePumpsDelay");
            this.qtyProvider.SetMaximumValue(this.txtSamplePumpsDelay, 7D);
            this.qtyProvider.SetMinimumValue(this.txtSamplePumpsDelay, 0D);
            this.txtSamplePumpsDelay.Name = "txtSamplePumpsDelay";
            this.qtyProvider.SetRawValue(this.txtSamplePumpsDelay, double.NaN);
            this.txtSamplePumpsDelay.Validated += new System.EventHandler(this.txtSamplePumpsDelay_Validated);
            // 
            // lblSamplePumpsDelay
            // 
            resources.ApplyResources(this.lblSamplePumpsDelay, "lblSamplePumpsDelay");
            this.lblSamplePumpsDelay.Name = "lblSamplePumpsDelay";
            // 
            // txtSamplePumpsVolume
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtSamplePumpsVolume, UnitsTypes.Volume);
            resources.ApplyResources(this.txtSamplePumpsVolume, "txtSamplePumpsVolume");
            this.qtyProvider.SetMaximumValue(this.txtSamplePumpsVolume, 100D);
            this.qtyProvider.SetMinimumValue(this.txtSamplePumpsVolume, 0D);
            this.txtSamplePumpsVolume.Name = "txtSamplePumpsVolume";
            this.txtSamplePumpsVolume.Validated += new System.EventHandler(this.txtSamplePumpsVolume_Validated);
            // 
            // lblSamplePumpsVolume
            // 
            resources.ApplyResources(this.lblSamplePumpsVolume, "lblSamplePumpsVolume");
            this.lblSamplePumpsVolume.Name = "lblSamplePumpsVolume";
            // 
            // lblSamplePumpsVial
            // 
            resources.ApplyResources(this.lblSamplePumpsVial, "lblSamplePumpsVial");
            this.lblSamplePumpsVial.Name = "lblSamplePumpsVial";
            // 
            // lblSamplePumpsInj
            // 
            resources.ApplyResources(this.lblSamplePumpsInj, "lblSamplePumpsInj");
            this.lblSamplePumpsInj.Name = "lblSamplePumpsInj";
            // 
            // lblSamplePumpsDispSpeed
            // 
            resources.ApplyResources(this.lblSamplePumpsDispSpeed, "lblSamplePumpsDispSpeed");
            this.lblSamplePumpsDispSpeed.Name = "lblSamplePumpsDispSpeed";
            // 
            // txtSamplePumpsDispSpeed
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtSamplePumpsDispSpeed, UnitsTypes.Dimensionless);
            this.qtyProvider.SetAllowEmpty(this.txtSamplePumpsDispSpeed, true);
            this.txtSamplePumpsDispSpeed.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtSamplePumpsDispSpeed, "txtSamplePumpsDispSpeed");
            this.qtyProvider.SetMaximumValue(this.txtSamplePumpsDispSpeed, 60000D);
            this.qtyProvider.SetMinimumValue(this.txtSamplePumpsDispSpeed, 1D);
            this.txtSamplePumpsDispSpeed.Name = "txtSamplePumpsDispSpeed";
            this.qtyProvider.SetRawValue(this.txtSamplePumpsDispSpeed, double.NaN);
            this.txtSamplePumpsDispSpeed.Validated += new System.EventHandler(this.txtSamplePumpsDispSpeed_Validated);
            // 
            // txtSamplePumpsOffset
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtSamplePumpsOffset, UnitsTypes.Dimensionless);
            this.qtyProvider.SetAllowEmpty(this.txtSamplePumpsOffset, true);
            this.txtSamplePumpsOffset.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtSamplePumpsOffset, "txtSamplePumpsOffset");
            this.qtyProvider.SetMaximumValue(this.txtSamplePumpsOffset, 300D);
            this.qtyProvider.SetMinimumValue(this.txtSamplePumpsOffset, -20D);
            this.txtSamplePumpsOffset.Name = "txtSamplePumpsOffset";
            this.qtyProvider.SetRawValue(this.txtSamplePumpsOffset, double.NaN);
            this.txtSamplePumpsOffset.Validated += new System.EventHandler(this.txtSamplePumpsOffset_Validated);
            // 
            // lblSamplePumpsOffset
            // 
            resources.ApplyResources(this.lblSamplePumpsOffset, "lblSamplePumpsOffset");
            this.lblSamplePumpsOffset.Name = "lblSamplePumpsOffset";
            // 
            // qtyProvider
            // 
            this.qtyProvider.Errors = null;
            this.qtyProvider.Tools = null;
            // 
            // cboSamplePumpsTurretPos
            // 
            this.cboSamplePumpsTurretPos.AllowPositionAB = false;
            this.cboSamplePumpsTurretPos.AllowPositionCurrentVial = false;
            this.cboSamplePumpsTurretPos.AllowPositionHome = false;
            this.cboSamplePumpsTurretPos.AllowPositionNoMove = false;
            this.cboSamplePumpsTurretPos.AlsConfig = ((AlsSamplePrepConfig)(resources.GetObject("cboSamplePumpsTurretPos.AlsConfig")));
            this.cboSamplePumpsTurretPos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSamplePumpsTurretPos.FormattingEnabled = true;
            resources.ApplyResources(this.cboSamplePumpsTurretPos, "cboSamplePumpsTurretPos");
            this.cboSamplePumpsTurretPos.Name = "cboSamplePumpsTurretPos";
            this.cboSamplePumpsTurretPos.Value = TurretPosition.T_Inject;
            this.cboSamplePumpsTurretPos.SelectedIndexChanged += new System.EventHandler(this.cboSamplePumpsTurretPos_SelectedIndexChanged);
            this.cboSamplePumpsTurretPos.Validated += new System.EventHandler(this.cboSamplePumpsTurretPos_Validated);
            // 
            // cboTower
            // 
            this.cboTower.AlsConfig = ((AlsSamplePrepConfig)(resources.GetObject("cboTower.AlsConfig")));
            this.cboTower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTower.FormattingEnabled = true;
            this.cboTower.Items.AddRange(new object[] {
            resources.GetString("cboTower.Items"),
            resources.GetString("cboTower.Items1")});
            resources.ApplyResources(this.cboTower, "cboTower");
            this.cboTower.Name = "cboTower";
            this.cboTower.Value = TowerLocation.Unknown;
            this.cboTower.SelectedIndexChanged += new System.EventHandler(this.cboTower_SelectedIndexChanged);
            this.cboTower.Validated += new System.EventHandler(this.cboSamplePumpsInj_Validated);
            // 
            // SamplePumpsSetpointsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtSamplePumpsOffset);
            this.Controls.Add(this.lblSamplePumpsOffset);
            this.Controls.Add(this.txtSamplePumpsDrawSpeed);
            this.Controls.Add(this.lblSamplePumpsDrawSpeed);
            this.Controls.Add(this.txtSamplePumpsNumPumps);
            this.Controls.Add(this.lblSamplePumpsNumPumps);
            this.Controls.Add(this.txtSamplePumpsDelay);
            this.Controls.Add(this.lblSamplePumpsDelay);
            this.Controls.Add(this.txtSamplePumpsDispSpeed);
            this.Controls.Add(this.lblSamplePumpsDispSpeed);
            this.Controls.Add(this.txtSamplePumpsVolume);
            this.Controls.Add(this.lblSamplePumpsVolume);
            this.Controls.Add(this.cboSamplePumpsTurretPos);
            this.Controls.Add(this.lblSamplePumpsVial);
            this.Controls.Add(this.cboTower);
            this.Controls.Add(this.lblSamplePumpsInj);
            this.Name = "SamplePumpsSetpointsControl";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Sets the method-value empty prompt on the five fields that allow empty.
        /// </summary>
        public SamplePumpsSetpointsControl() {
            this.InitializeComponent();
            this.ts = new TraceSource("GC78UI-Als-Pumps", SourceLevels.All);
            this.qtyProvider.StartupBinding();
            this.qtyProvider.StateChanged += qtyProvider_StateChanged;

            this.qtyProvider.SetEmptyPrompt(this.txtSamplePumpsNumPumps, Resources.Str_Use_method_value);
            this.qtyProvider.SetEmptyPrompt(this.txtSamplePumpsOffset, Resources.Str_Use_method_value);
            this.qtyProvider.SetEmptyPrompt(this.txtSamplePumpsDispSpeed, Resources.Str_Use_method_value);
            this.qtyProvider.SetEmptyPrompt(this.txtSamplePumpsDrawSpeed, Resources.Str_Use_method_value);
            this.qtyProvider.SetEmptyPrompt(this.txtSamplePumpsDelay, Resources.Str_Use_method_value);
            // The setter accepts only a PumpCommand, so this default keeps m_pumpCommand non-null
            // until a caller supplies another one.
            this.SamplerCommand = new PumpCommand();
        }

        void qtyProvider_StateChanged(object sender, EventArgs e) {
        }

        /// <summary> Clean up any resources being used. </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The control is valid when the quantity provider reports all its fields OK; the base
        /// class's child validation is not used.
        /// </summary>
        public override bool ValidateChildren() {
            return this.qtyProvider.AreOK();
        }

        #region ISamplerCommandEditor Members

        [System.CLSCompliant(false)]
        public ISamplerCommand SamplerCommand {
            get { return this.m_pumpCommand; } 
            // Any value that is not a PumpCommand, including null, is ignored and the current
            // command stays in place.
            set { 
                PumpCommand command = value as PumpCommand;
                if (command != null) {
                    this.m_pumpCommand = command;
                }
            }
        }

        [System.CLSCompliant(false)]
        public AlsSamplePrepConfig AlsConfig {
            get { return this.m_alsConfig; }
            set { this.m_alsConfig = value; }
        }
        #endregion

        private PumpCommand m_pumpCommand;
        private AlsSamplePrepConfig m_alsConfig;
        /// <summary>
        /// Syringe volume of the front tower (index 0) and the back tower (index 1), filled by
        /// InitializeFromConfig.
        /// </summary>
        private double[] syringeVolume;
        /// <summary>
        /// Index into syringeVolume for the selected tower: 0 for FR, 1 for any other tower.
        /// </summary>
        private int currentTowerIndex;
        /// <summary>
        /// Last draw speed in the command's stored units, not the displayed units, so a tower
        /// change can convert it again. int.MaxValue means empty; currentDispSpeed works the same
        /// way.
        /// </summary>
        private int currentDrawSpeed;
        private int currentDispSpeed;
        private int currentVolume;
        /// <summary>
        /// True while InitializeFromConfig runs, so the combo SelectedIndexChanged handlers ignore
        /// the values it sets in code.
        /// </summary>
        private Boolean bInit = false;

        /// <summary>
        /// Loads the command into the controls. The tower index must be settled before the
        /// conversions, and the ranges are set before the raw values so that the values are checked
        /// against the syringe-based limits.
        /// </summary>
        public void InitializeFromConfig() 
        {
            bInit = true;
            // Accommodate this one not having access to a config instance at first InitializeComponent time.
            this.cboTower.AlsConfig = this.m_alsConfig;
            this.cboTower.InitializeFromConfig();
            this.cboTower.EnableDataSource(true);

            // get syringe range
            this.syringeVolume = new double[2];
            // Entries 0 and 1 of the config's Tower list are read whether or not each tower is
            // present.
            this.syringeVolume[0] = m_alsConfig.Tower[0].SyringeVolume;
            this.syringeVolume[1] = m_alsConfig.Tower[1].SyringeVolume; 

            currentTowerLocation = this.m_pumpCommand.Tower;
            currentDispSpeed = this.m_pumpCommand.DispenseSpeed;
            currentDrawSpeed = this.m_pumpCommand.DrawSpeed;

            // For a new command on an instrument with no front tower, the back tower becomes the
            // default in both the command and currentTowerLocation.
            if (this.m_pumpCommand.NewCommand && !this.m_alsConfig.Tower[0].Present)
            {
                this.m_pumpCommand.Tower = currentTowerLocation = TowerLocation.BK;
            }

            // If the tower is neither FR nor BK, no turret positions are loaded and
            // currentTowerIndex keeps its previous value, which is 0 on the first call.
            if (this.m_pumpCommand.Tower == TowerLocation.FR)
            {
                cboSamplePumpsTurretPos.SetTurretPositions(this.m_alsConfig, 0);
                currentTowerIndex = 0;
                ts.TraceInformation("AlsTower - front");
            }
            else if (this.m_pumpCommand.Tower == TowerLocation.BK)
            {
                cboSamplePumpsTurretPos.SetTurretPositions(this.m_alsConfig, 1);
                currentTowerIndex = 1;
                ts.TraceInformation("AlsTower - back");
            }

            cboSamplePumpsTurretPos.EnableDataSource(true);

            this.cboTower.Value = this.m_pumpCommand.Tower;
            this.cboSamplePumpsTurretPos.Value = this.m_pumpCommand.From;

            this.qtyProvider.SetDisplayUnits(this.txtSamplePumpsDelay, GC7890.u18N.second);
            this.qtyProvider.SetDisplayUnits(this.txtSamplePumpsDispSpeed, Resources.Str_microliterspermin);
            this.qtyProvider.SetDisplayUnits(this.txtSamplePumpsDrawSpeed, Resources.Str_microliterspermin);
            this.SetSamplePumpsRanges();

            // The raw value is the command's integer Offset; the provider is given a 0.1 display
            // multiplier and millimetre display units.
            this.qtyProvider.SetDisplayMultiplier(this.txtSamplePumpsOffset, 0.1);
            this.qtyProvider.SetDisplayUnits(this.txtSamplePumpsOffset, GC7890.u18N.millimeter);

            // The volume range is 2% to 80% of the syringe volume; for a syringe volume of 10 it
            // is 0.2 to 8.
            this.qtyProvider.SetRange(this.txtSamplePumpsVolume, this.syringeVolume[this.currentTowerIndex] * 2 / 100, this.syringeVolume[this.currentTowerIndex] * 80 / 100);

            // Each optional value uses int.MaxValue in the command for not set. It is loaded as
            // NaN so the field shows empty with its prompt.
            if (this.m_pumpCommand.ViscosityDelay == int.MaxValue)
            {
                this.qtyProvider.SetRawValue(this.txtSamplePumpsDelay, double.NaN);
            }
            else
            {
                this.qtyProvider.SetRawValue(this.txtSamplePumpsDelay, (double)this.m_pumpCommand.ViscosityDelay);
            }

            if (this.m_pumpCommand.DispenseSpeed == int.MaxValue)
            {
                this.qtyProvider.SetRawValue(this.txtSamplePumpsDispSpeed, double.NaN);
            }
            else
            {
                // The stored speed works as a divisor: displayed value = 6000 × syringe volume ÷
                // stored value, rounded. With a syringe volume of 10 and a stored value of 100,
                // the field shows 600.
                this.qtyProvider.SetRawValue(this.txtSamplePumpsDispSpeed, Convert.ToInt32(6000 * this.syringeVolume[this.currentTowerIndex] / this.m_pumpCommand.DispenseSpeed));
            }

            if (this.m_pumpCommand.DrawSpeed == int.MaxValue)
            {
                this.qtyProvider.SetRawValue(this.txtSamplePumpsDrawSpeed, double.NaN);
            }
            else
            {
                this.qtyProvider.SetRawValue(this.txtSamplePumpsDrawSpeed, Convert.ToInt32(6000 * this.syringeVolume[this.currentTowerIndex] / this.m_pumpCommand.DrawSpeed));
            }

            if (this.m_pumpCommand.Pumps == int.MaxValue)
            {
                this.qtyProvider.SetRawValue(this.txtSamplePumpsNumPumps, double.NaN);
            }
            else
            {
                this.qtyProvider.SetRawValue(this.txtSamplePumpsNumPumps, (double)this.m_pumpCommand.Pumps);
            }

            if (this.m_pumpCommand.Offset == int.MaxValue)
            {
                this.qtyProvider.SetRawValue(this.txtSamplePumpsOffset, double.NaN);
            }
            else
            {
                this.qtyProvider.SetRawValue(this.txtSamplePumpsOffset, (double)this.m_pumpCommand.Offset);
            }

            // Volume is stored as a percentage of the syringe volume: with a syringe volume of 10
            // and a stored value of 50, the field shows 5. Unlike the other values, it has no
            // int.MaxValue branch here.
            this.qtyProvider.SetRawValue(this.txtSamplePumpsVolume, this.m_pumpCommand.Volume * this.syringeVolume[this.currentTowerIndex] / 100);

            this.qtyProvider.AreOK();
            bInit = false;
        }

        /// <summary>
        /// Speed limits scale with the syringe volume V: draw runs from V×0.06 to V×60 and dispense
        /// from V×0.06 to V×600, and each low limit is raised to at least 1. For V = 10, draw runs
        /// 1 to 600 (0.6 is raised to 1) and dispense runs 1 to 6000.
        /// </summary>
        private void SetSamplePumpsRanges() {
            double drawLowLimit = 6000 * this.syringeVolume[currentTowerIndex] / 100000; 
            double drawHighLimit = 6000 * this.syringeVolume[currentTowerIndex] / 100; 

            double dispLowLimit = 6000 * this.syringeVolume[currentTowerIndex] / 100000; 
            double dispHighLimit = 6000 * this.syringeVolume[currentTowerIndex] / 10; 
            if (drawLowLimit < 1) {
                drawLowLimit = 1;
            }

            if (dispLowLimit < 1) {
                dispLowLimit = 1;
            }
            this.qtyProvider.SetRange(this.txtSamplePumpsDrawSpeed, drawLowLimit, drawHighLimit); 
            this.qtyProvider.SetRange(this.txtSamplePumpsDispSpeed, dispLowLimit, dispHighLimit); 
        }

        /// <summary>
        /// An empty field stores int.MaxValue. Otherwise the entry is compared as text with the
        /// stored count. When they differ, the entry is written to the command and then back to the
        /// field, so the field shows exactly what was stored.
        /// </summary>
        private void txtSamplePumpsNumPumps_Validated(object sender, EventArgs e) {
            if (double.IsNaN(this.qtyProvider.GetRawValue(this.txtSamplePumpsNumPumps)))
            {
                this.m_pumpCommand.Pumps = int.MaxValue;
            }
            else
            {
                string actualValue = Convert.ToString(this.qtyProvider.GetRawValue(this.txtSamplePumpsNumPumps));
                string currentValue = Convert.ToString(this.m_pumpCommand.Pumps);

                if (actualValue != currentValue)
                {
                    // The cast truncates, so an entry of 3.7 is stored as 3.
                    this.m_pumpCommand.Pumps = (int)this.qtyProvider.GetRawValue(this.txtSamplePumpsNumPumps);
                    this.qtyProvider.SetRawValue(this.txtSamplePumpsNumPumps, (double)this.m_pumpCommand.Pumps);
                }
            }
        }

        /// <summary>
        /// Turns the entered volume back into a truncated percentage of the syringe volume. With a
        /// syringe volume of 10, entering 3.33 gives 33.3, which is stored as 33, and the field is
        /// reset to 3.3.
        /// </summary>
        private void txtSamplePumpsVolume_Validated(object sender, EventArgs e) {
            string actualValue = Convert.ToString(this.qtyProvider.GetRawValue(this.txtSamplePumpsVolume));
            string currentValue = Convert.ToString(this.m_pumpCommand.Volume * this.syringeVolume[this.currentTowerIndex] / 100);

            if (actualValue != currentValue)
            {
                this.m_pumpCommand.Volume = this.currentVolume = (int) (this.qtyProvider.GetRawValue(this.txtSamplePumpsVolume) * 100 / this.syringeVolume[this.currentTowerIndex]);
                this.qtyProvider.SetRawValue(this.txtSamplePumpsVolume, this.m_pumpCommand.Volume * this.syringeVolume[this.currentTowerIndex] / 100);
            }
        }

        /// <summary>
        /// The offset goes through Convert.ToInt32, which rounds to the nearest integer (ties to
        /// even) instead of truncating as the pump count does.
        /// </summary>
        private void txtSamplePumpsOffset_Validated(object sender, EventArgs e) {

            if (double.IsNaN(this.qtyProvider.GetRawValue(this.txtSamplePumpsOffset)))
            {
                this.m_pumpCommand.Offset = int.MaxValue;
            }
            else
            {
                string actualValue = Convert.ToString(this.qtyProvider.GetRawValue(this.txtSamplePumpsOffset));
                string currentValue = Convert.ToString(this.m_pumpCommand.Offset);

                if (actualValue != currentValue)
                {
                    this.m_pumpCommand.Offset = Convert.ToInt32(this.qtyProvider.GetRawValue(this.txtSamplePumpsOffset));
                    this.qtyProvider.SetRawValue(this.txtSamplePumpsOffset, (double)this.m_pumpCommand.Offset);
                }
            }
        }

        /// <summary>
        /// Turns the displayed speed back into the stored divisor: stored value = truncated (6000 ×
        /// V ÷ rounded entry). With V = 10 and an entry of 700, 60000/700 = 85.71 is stored as 85,
        /// and the field is reset to round(60000/85) = 706. The unrounded quotient is compared as
        /// text with the stored integer, so a fractional quotient always counts as a change.
        /// currentDrawSpeed is kept equal to the stored value.
        /// </summary>
        private void txtSamplePumpsDrawSpeed_Validated(object sender, EventArgs e) {
            if (double.IsNaN(this.qtyProvider.GetRawValue(this.txtSamplePumpsDrawSpeed)))
            {
                this.m_pumpCommand.DrawSpeed = this.currentDrawSpeed = int.MaxValue;
            }
            else
            {
                string actualValue = Convert.ToString(6000 * this.syringeVolume[this.currentTowerIndex] / Convert.ToInt32(this.qtyProvider.GetRawValue(this.txtSamplePumpsDrawSpeed)));
                string currentValue = Convert.ToString(this.m_pumpCommand.DrawSpeed);

                if (actualValue != currentValue)
                {
                    this.m_pumpCommand.DrawSpeed = this.currentDrawSpeed = (int) (6000 * this.syringeVolume[this.currentTowerIndex] / Convert.ToInt32(this.qtyProvider.GetRawValue(this.txtSamplePumpsDrawSpeed)));
                    this.qtyProvider.SetRawValue(this.txtSamplePumpsDrawSpeed, Convert.ToInt32(6000 * this.syringeVolume[this.currentTowerIndex] / this.m_pumpCommand.DrawSpeed));
                }
            }
        }

        /// <summary>
        /// Uses the same conversion and comparison as the draw speed, and keeps currentDispSpeed
        /// equal to the stored dispense speed.
        /// </summary>
        private void txtSamplePumpsDispSpeed_Validated(object sender, EventArgs e) {
            if (double.IsNaN(this.qtyProvider.GetRawValue(this.txtSamplePumpsDispSpeed)))
            {
                this.m_pumpCommand.DispenseSpeed = this.currentDispSpeed = int.MaxValue;
            }
            else
            {
                string actualValue = Convert.ToString(6000 * this.syringeVolume[this.currentTowerIndex] / Convert.ToInt32(this.qtyProvider.GetRawValue(this.txtSamplePumpsDispSpeed)));
                string currentValue = Convert.ToString(this.m_pumpCommand.DispenseSpeed);

                if (actualValue != currentValue)
                {
                    this.m_pumpCommand.DispenseSpeed = this.currentDispSpeed = (int) (6000 * this.syringeVolume[this.currentTowerIndex] / Convert.ToInt32(this.qtyProvider.GetRawValue(this.txtSamplePumpsDispSpeed)));
                    this.qtyProvider.SetRawValue(this.txtSamplePumpsDispSpeed, Convert.ToInt32(6000 * this.syringeVolume[this.currentTowerIndex] / this.m_pumpCommand.DispenseSpeed));
                }
            }
        }

        /// <summary>
        /// Uses the same empty and text-comparison handling as the offset, with Convert.ToInt32
        /// rounding the entered delay.
        /// </summary>
        private void txtSamplePumpsDelay_Validated(object sender, EventArgs e) {

            if (double.IsNaN(this.qtyProvider.GetRawValue(this.txtSamplePumpsDelay)))
            {
                this.m_pumpCommand.ViscosityDelay = int.MaxValue;
            }
            else
            {
                string actualValue = Convert.ToString(this.qtyProvider.GetRawValue(this.txtSamplePumpsDelay));
                string currentValue = Convert.ToString(m_pumpCommand.ViscosityDelay);

                if (actualValue != currentValue)
                {
                    this.m_pumpCommand.ViscosityDelay = Convert.ToInt32(this.qtyProvider.GetRawValue(this.txtSamplePumpsDelay));
                    this.qtyProvider.SetRawValue(this.txtSamplePumpsDelay, (double)this.m_pumpCommand.ViscosityDelay);

                }
            }
        }

        /// <summary>
        /// Handles the tower combo's Validated event. It always stores the tower, but only a tower
        /// that differs from currentTowerLocation updates the index and the speed ranges; the
        /// displayed values are not converted again. If cboTower_SelectedIndexChanged has already
        /// handled the change, currentTowerLocation already matches and only the Tower assignment
        /// has any effect.
        /// </summary>
        private void cboSamplePumpsInj_Validated(object sender, EventArgs e)
        {
            this.m_pumpCommand.Tower = this.cboTower.Value;

            if (this.cboTower.Value != currentTowerLocation) 
            {
                currentTowerLocation = this.cboTower.Value;

                if (currentTowerLocation == TowerLocation.FR) {
                    currentTowerIndex = 0;
                }
                else {
                    currentTowerIndex = 1;
                }

                this.SetSamplePumpsRanges();
            }
        }

        /// <summary>
        /// Copies the turret position into the command. SelectedIndexChanged does the same outside
        /// initialization.
        /// </summary>
        private void cboSamplePumpsTurretPos_Validated(object sender, EventArgs e) {
            this.m_pumpCommand.From = cboSamplePumpsTurretPos.Value;
        }


        /// <summary>
        /// Handles a full tower switch. It reloads the turret positions for the new tower, resets
        /// the speed ranges, and converts the stored speeds and volume into display values using
        /// the new syringe volume. For a stored speed of 100, a front syringe volume of 10 and a
        /// back syringe volume of 25, the field changes from 600 to 1500.
        /// </summary>
        private void cboTower_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns early while InitializeFromConfig runs, because that method sets the tower
            // and the turret positions itself.
            if (bInit) return;
            this.m_pumpCommand.Tower = this.cboTower.Value;

            if (this.cboTower.Value != currentTowerLocation)
            {
                currentTowerLocation = this.cboTower.Value;

                if (currentTowerLocation == TowerLocation.FR)
                {
                    currentTowerIndex = 0;
                }
                else
                {
                    currentTowerIndex = 1;
                }

                // The turret position list is rebuilt with the combo's data source turned off and
                // turned on again afterwards, the same ending as in InitializeFromConfig.
                cboSamplePumpsTurretPos.EnableDataSource(false);
                cboSamplePumpsTurretPos.SetTurretPositions(this.m_alsConfig, currentTowerIndex);
                cboSamplePumpsTurretPos.EnableDataSource(true);

                this.SetSamplePumpsRanges();

                if (currentDispSpeed == int.MaxValue)
                {
                    this.qtyProvider.SetRawValue(this.txtSamplePumpsDispSpeed, double.NaN);
                }
                else
                {
                    this.qtyProvider.SetRawValue(this.txtSamplePumpsDispSpeed, Convert.ToInt32(6000 * this.syringeVolume[this.currentTowerIndex] / currentDispSpeed));
                }

                if (currentDrawSpeed == int.MaxValue)
                {
                    this.qtyProvider.SetRawValue(this.txtSamplePumpsDrawSpeed, double.NaN);
                }
                else
                {
                    this.qtyProvider.SetRawValue(this.txtSamplePumpsDrawSpeed, Convert.ToInt32(6000 * this.syringeVolume[this.currentTowerIndex] / currentDrawSpeed));
                }

                // The volume range and display follow the new syringe volume, while the stored
                // percentage stays the same.
                this.qtyProvider.SetRange(this.txtSamplePumpsVolume, this.syringeVolume[this.currentTowerIndex] * 2 / 100, this.syringeVolume[this.currentTowerIndex] * 80 / 100);

                if (this.m_pumpCommand.Volume == int.MaxValue)
                {
                    this.qtyProvider.SetRawValue(this.txtSamplePumpsVolume, double.NaN);
                }
                else
                {
                    this.qtyProvider.SetRawValue(this.txtSamplePumpsVolume, this.m_pumpCommand.Volume * this.syringeVolume[this.currentTowerIndex] / 100);
                }
            }
        }

        private void cboSamplePumpsTurretPos_SelectedIndexChanged(object sender, EventArgs e) {
            if (!bInit)
            {
                this.m_pumpCommand.From = this.cboSamplePumpsTurretPos.Value;
            }
        }

        private void txtSamplePumpsNumPumps_TextChanged(object sender, EventArgs e) {

        }
    }
}
