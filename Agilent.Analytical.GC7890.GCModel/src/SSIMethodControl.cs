/*
 * Edits the heater temperature, pressure, total flow, septum purge, gas saver and operating-mode
 * setpoints of one inlet's method, and shows live readings next to them. InitializeSubcomponent
 * stores the inlet and then sets GC. That setter fills in default setpoints and calls SetEditor,
 * which sets ranges from metadata, loads the mode panel and copies the method into the controls
 * through RefreshUI. When a pressure, flow or purge edit is validated, ValidateHandler runs
 * Extract to copy the controls back into the method, resets the flow limits and, with a capillary
 * column, recalculates the flows and refreshes the controls. The bRefreshing flag keeps the on/off
 * handlers from starting another round while RefreshUI writes controls.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using Agilent.Analytical.UIShared;
using Agilent.Analytical.WS7890;
using Agilent.Analytical.WS7890.Client;
using Agilent.Analytical.GC7890.WSMetadata.Extensions;
using Agilent.Analytical.GC7890.GCModel;

namespace Agilent.Analytical.GC7890.GCModel
{
    public partial class SSIMethodControl : GCComponentEditor, IGCSubcomponentEditor
    {

        /// <summary>
        /// Handlers are attached after InitializeComponent because the controls exist only after it
        /// runs.
        /// </summary>
        public SSIMethodControl()
        {
            InitializeComponent();
            // Pressure listens on its inner setpoint text box, while total flow and septum purge
            // listen on the whole control's Validated event.
            spactPressure.SetpointTextBox.Validated += new System.EventHandler(this.txtSSPressure_Validated);
            spactTotalFlow.Validated += new System.EventHandler(this.txtSSTotalFlow_Validated);
            spactSeptumPurgeFlow.Validated += new System.EventHandler(this.txtSSSeptumPurge_Validated);
            // The purge and pressure on/off toggles both end in ValidateHandler unless RefreshUI
            // is running.
            spactSeptumPurgeFlow.SetpointOnOff += new SetpointOnOffEvent(this.chkSSSeptumPurge_CheckedChanged);
            spactPressure.SetpointOnOff += new SetpointOnOffEvent(this.spactPressure_SetpointOnOff);

            Utility.DisableCheckBoxSiblings(chkSSGasSaver);
            qtyProvider.StartupBinding();
            // State changes from the quantity provider are passed on as this editor's own
            // StateChanged through qtyProvider_StateChanged.
            qtyProvider.StateChanged +=new EventHandler<System.EventArgs>(qtyProvider_StateChanged);

            // Extract compares the combo text with these strings, so they must match the ones used
            // in RefreshUI.
            cboSeptumPurgeFlowMode.Items.Add(i18N.SEPTUM_PURGE_MODE_Standard);
            cboSeptumPurgeFlowMode.Items.Add(i18N.SEPTUM_PURGE_MODE_Switched);
        }
      
        /// <summary>
        /// The components container holds the quantity provider and tooltip, which
        /// InitializeComponent creates with it, so disposing it disposes them with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpSSGasSaver;
        private System.Windows.Forms.CheckBox chkSSGasSaver;
        private System.Windows.Forms.TextBox txtSSGasSaverFlow;
        private System.Windows.Forms.Label lblSSGasSaverTime;
        private System.Windows.Forms.TextBox txtSSGasSaverTime;
        private System.Windows.Forms.GroupBox grpSSMode;
        private System.Windows.Forms.GroupBox grpSSSetpoints;
        private System.Windows.Forms.Label SplitSplitlessInlet;
        /// <summary>
        /// Holds a units type and a min/max for each bound control. ValidateChildren uses it for
        /// range checks, and the gas saver boxes are read and written through its raw-value calls.
        /// </summary>
        private QuantityProvider qtyProvider;
        /// <summary>
        /// Child panel for the operating mode. Its mode-change and refresh events are handled near
        /// the end of this class.
        /// </summary>
        private InletMode inletModepnl;

        private SetpointAndActual spactSeptumPurgeFlow;
        private System.Windows.Forms.Label lblSeptumPurgeFlowMode;
        private System.Windows.Forms.ComboBox cboSeptumPurgeFlowMode;
        private SetpointAndActual spactTotalFlow;
        private SetpointAndActual spactPressure;
        private SetpointAndActual spactHeaterTemp;

        private ToolTip m_SeptumPurgeFlowToolTip;
        private FlowLayoutPanel flpLinerInfo;

        /// <summary>
        /// Designer layout. The min/max values set here are only starting ranges: SetEditor and
        /// SetFlowLimits later replace the pressure, purge, temperature, total-flow and
        /// gas-saver-flow ranges. Total flow is the only setpoint created with CanTurnOff false.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SSIMethodControl));
            this.grpSSGasSaver = new System.Windows.Forms.GroupBox();
            this.txtSSGasSaverFlow = new System.Windows.Forms.TextBox();
            this.lblSSGasSaverTime = new System.Windows.Forms.Label();
            this.chkSSGasSaver = new System.Windows.Forms.CheckBox();
            this.txtSSGasSaverTime = new System.Windows.Forms.TextBox();
            this.grpSSMode = new System.Windows.Forms.GroupBox();
            
            this.inletModepnl = new InletMode();
            
            this.grpSSSetpoints = new System.Windows.Forms.GroupBox();
            
            this.spactSeptumPurgeFlow = new SetpointAndActual();
            this.lblSeptumPurgeFlowMode = new System.Windows.Forms.Label();
            this.cboSeptumPurgeFlowMode = new System.Windows.Forms.ComboBox();

            this.spactTotalFlow = new SetpointAndActual();
            this.spactPressure = new SetpointAndActual();
            this.spactHeaterTemp = new SetpointAndActual();

            this.SplitSplitlessInlet = new System.Windows.Forms.Label();
            this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
            this.m_SeptumPurgeFlowToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.flpLinerInfo = new System.Windows.Forms.FlowLayoutPanel();
            this.grpSSGasSaver.SuspendLayout();
            this.grpSSMode.SuspendLayout();
            this.grpSSSetpoints.SuspendLayout();
            this.flpLinerInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSSGasSaver
            // 
            this.grpSSGasSaver.Controls.Add(this.txtSSGasSaverFlow);
            this.grpSSGasSaver.Controls.Add(this.lblSSGasSaverTime);
            this.grpSSGasSaver.Controls.Add(this.chkSSGasSaver);
            this.grpSSGasSaver.Controls.Add(this.txtSSGasSaverTime);
            resources.ApplyResources(this.grpSSGasSaver, "grpSSGasSaver");
            this.grpSSGasSaver.Name = "grpSSGasSaver";
            this.grpSSGasSaver.TabStop = false;
            // 
            // txtSSGasSaverFlow
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtSSGasSaverFlow, Agilent.Analytical.UIShared.UnitsTypes.Flow);
            resources.ApplyResources(this.txtSSGasSaverFlow, "txtSSGasSaverFlow");
            this.qtyProvider.SetMaximumValue(this.txtSSGasSaverFlow, 1000D);
            this.qtyProvider.SetMinimumValue(this.txtSSGasSaverFlow, 0D);
            this.txtSSGasSaverFlow.Name = "txtSSGasSaverFlow";
            // 
            // lblSSGasSaverTime
            // 
            resources.ApplyResources(this.lblSSGasSaverTime, "lblSSGasSaverTime");
            this.lblSSGasSaverTime.Name = "lblSSGasSaverTime";
            // 
            // chkSSGasSaver
            // 
            resources.ApplyResources(this.chkSSGasSaver, "chkSSGasSaver");
            this.chkSSGasSaver.Name = "chkSSGasSaver";
            this.chkSSGasSaver.UseVisualStyleBackColor = true;
            // 
            // txtSSGasSaverTime
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtSSGasSaverTime, Agilent.Analytical.UIShared.UnitsTypes.Time);
            resources.ApplyResources(this.txtSSGasSaverTime, "txtSSGasSaverTime");
            this.qtyProvider.SetMaximumValue(this.txtSSGasSaverTime, 999.99D);
            this.qtyProvider.SetMinimumValue(this.txtSSGasSaverTime, 0D);
            this.txtSSGasSaverTime.Name = "txtSSGasSaverTime";
            // 
            // grpSSMode
            // 
            this.grpSSMode.Controls.Add(this.inletModepnl);
            resources.ApplyResources(this.grpSSMode, "grpSSMode");
            this.grpSSMode.Name = "grpSSMode";
            this.grpSSMode.TabStop = false;

            // inletModepnl
            this.inletModepnl.Inlet = null;
            resources.ApplyResources(this.inletModepnl, "inletModepnl");
            this.inletModepnl.Name = "inletModepnl";
            this.inletModepnl.ParentUserControl = null;
            this.inletModepnl.InletModeChangeEvent += new System.EventHandler<GC7890InletModeChangeEventArgs>(this.inletModepnl_InletModeChangeEvent);
            this.inletModepnl.InletTimeToRefreshEvent += new System.EventHandler<GC7890InletTimeToRefreshEventArgs>(this.inletModepnl_InletTimeToRefreshEvent);
            // 
            // grpSSSetpoints
            // 
            this.grpSSSetpoints.Controls.Add(this.spactSeptumPurgeFlow);
            this.grpSSSetpoints.Controls.Add(this.lblSeptumPurgeFlowMode);
            this.grpSSSetpoints.Controls.Add(this.cboSeptumPurgeFlowMode);
            this.grpSSSetpoints.Controls.Add(this.spactTotalFlow);
            this.grpSSSetpoints.Controls.Add(this.spactPressure);
            this.grpSSSetpoints.Controls.Add(this.spactHeaterTemp);
            resources.ApplyResources(this.grpSSSetpoints, "grpSSSetpoints");
            this.grpSSSetpoints.Name = "grpSSSetpoints";
            this.grpSSSetpoints.TabStop = false;

            // spactSeptumPurgeFlow
            this.qtyProvider.SetA0_UnitsType(this.spactSeptumPurgeFlow, Agilent.Analytical.UIShared.UnitsTypes.Flow);
            this.spactSeptumPurgeFlow.Actual = 0D;
            this.spactSeptumPurgeFlow.ActualBackColor = System.Drawing.SystemColors.Control;
            this.spactSeptumPurgeFlow.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.spactSeptumPurgeFlow, "spactSeptumPurgeFlow");
            this.spactSeptumPurgeFlow.ActualForeColor = System.Drawing.SystemColors.WindowText;
            this.spactSeptumPurgeFlow.ActualTurnedOn = true;
            this.spactSeptumPurgeFlow.CanTurnOff = true;
            this.qtyProvider.SetMaximumValue(this.spactSeptumPurgeFlow, 1000);
            this.qtyProvider.SetMinimumValue(this.spactSeptumPurgeFlow, 0);
            this.spactSeptumPurgeFlow.Name = "spactSeptumPurgeFlow";
            this.spactSeptumPurgeFlow.Setpoint = 0D;
            this.spactSeptumPurgeFlow.SetpointBackColor = System.Drawing.SystemColors.Window;
            this.spactSeptumPurgeFlow.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spactSeptumPurgeFlow.SetpointForeColor = System.Drawing.SystemColors.WindowText;
            this.spactSeptumPurgeFlow.SetpointTurnedOn = true;

            this.spactSeptumPurgeFlow.ShowActualHeader = true;
            this.spactSeptumPurgeFlow.ShowHeaders = false;

            // lblSeptumPurgeFlowMode
            resources.ApplyResources(this.lblSeptumPurgeFlowMode, "lblSeptumPurgeFlowMode");
            this.lblSeptumPurgeFlowMode.Name = "lblSeptumPurgeFlowMode";
            // cboSeptumPurgeFlowMode
            this.cboSeptumPurgeFlowMode.FormattingEnabled = true;
            resources.ApplyResources(this.cboSeptumPurgeFlowMode, "cboSeptumPurgeFlowMode");
            this.cboSeptumPurgeFlowMode.Name = "cboSeptumPurgeFlowMode";

            // spactTotalFlow
            this.qtyProvider.SetA0_UnitsType(this.spactTotalFlow, Agilent.Analytical.UIShared.UnitsTypes.Flow);
            this.spactTotalFlow.Actual = 0D;
            this.spactTotalFlow.ActualBackColor = System.Drawing.SystemColors.Control;
            this.spactTotalFlow.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.spactTotalFlow, "spactTotalFlow");
            this.spactTotalFlow.ActualForeColor = System.Drawing.SystemColors.WindowText;
            this.spactTotalFlow.ActualTurnedOn = true;
            this.spactTotalFlow.CanTurnOff = false;
            this.qtyProvider.SetMaximumValue(this.spactTotalFlow, 1000);
            this.qtyProvider.SetMinimumValue(this.spactTotalFlow, 0);
            this.spactTotalFlow.Name = "spactTotalFlow";
            this.spactTotalFlow.Setpoint = 0D;
            this.spactTotalFlow.SetpointBackColor = System.Drawing.SystemColors.Window;
            this.spactTotalFlow.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spactTotalFlow.SetpointForeColor = System.Drawing.SystemColors.WindowText;
            this.spactTotalFlow.SetpointTurnedOn = true;
            this.spactTotalFlow.ShowActualHeader = true;
            this.spactTotalFlow.ShowHeaders = false;

            // spactPressure
            this.qtyProvider.SetA0_UnitsType(this.spactPressure, Agilent.Analytical.UIShared.UnitsTypes.Pressure);
            this.spactPressure.Actual = 0D;
            this.spactPressure.ActualBackColor = System.Drawing.SystemColors.Control;
            this.spactPressure.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.spactPressure, "spactPressure");
            this.spactPressure.ActualForeColor = System.Drawing.SystemColors.WindowText;
            this.spactPressure.ActualTurnedOn = true;
            this.spactPressure.CanTurnOff = true;
            this.qtyProvider.SetMaximumValue(this.spactPressure, 6.894757293168362E+06);
            this.qtyProvider.SetMinimumValue(this.spactPressure, 0);
            this.spactPressure.Name = "spactPressure";
            this.spactPressure.Setpoint = 0D;
            this.spactPressure.SetpointBackColor = System.Drawing.SystemColors.Window;
            this.spactPressure.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spactPressure.SetpointForeColor = System.Drawing.SystemColors.WindowText;
            this.spactPressure.SetpointTurnedOn = true;
            this.spactPressure.ShowActualHeader = true;
            this.spactPressure.ShowHeaders = false;
            // 
            // spactHeaterTemp
            // 
            this.qtyProvider.SetA0_UnitsType(this.spactHeaterTemp, Agilent.Analytical.UIShared.UnitsTypes.Temperature);
            this.spactHeaterTemp.Actual = 0D;
            this.spactHeaterTemp.ActualBackColor = System.Drawing.SystemColors.Control;
            this.spactHeaterTemp.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.spactHeaterTemp, "spactHeaterTemp");
            this.spactHeaterTemp.ActualForeColor = System.Drawing.SystemColors.WindowText;
            this.spactHeaterTemp.ActualTurnedOn = true;
            this.spactHeaterTemp.CanTurnOff = true;
            this.qtyProvider.SetMaximumValue(this.spactHeaterTemp, 400);
            this.qtyProvider.SetMinimumValue(this.spactHeaterTemp, 0);
            this.spactHeaterTemp.Name = "spactHeaterTemp";
            this.spactHeaterTemp.Setpoint = 0D;
            this.spactHeaterTemp.SetpointBackColor = System.Drawing.SystemColors.Window;
            this.spactHeaterTemp.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spactHeaterTemp.SetpointForeColor = System.Drawing.SystemColors.WindowText;
            this.spactHeaterTemp.SetpointTurnedOn = true;
            this.spactHeaterTemp.ShowActualHeader = true;
            this.spactHeaterTemp.ShowHeaders = true;


            resources.ApplyResources(this.SplitSplitlessInlet, "SplitSplitlessInlet");
            this.SplitSplitlessInlet.Name = "SplitSplitlessInlet";
            // 
            // qtyProvider
            // 
            this.qtyProvider.Errors = null;
            this.qtyProvider.Tools = null;

            this.flpLinerInfo.Controls.Add(this.SplitSplitlessInlet);

            resources.ApplyResources(this.flpLinerInfo, "flpLinerInfo");
            this.flpLinerInfo.Name = "flpLinerInfo";

            // 
            // SSIMethodControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flpLinerInfo);
            this.Controls.Add(this.grpSSGasSaver);
            this.Controls.Add(this.grpSSMode);
            this.Controls.Add(this.grpSSSetpoints);
            this.Name = "SSIMethodControl";
            this.grpSSGasSaver.ResumeLayout(false);
            this.grpSSGasSaver.PerformLayout();
            this.grpSSMode.ResumeLayout(false);
            this.grpSSSetpoints.ResumeLayout(false);
            this.grpSSSetpoints.PerformLayout();
            this.flpLinerInfo.ResumeLayout(false);
            this.flpLinerInfo.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// the method handling the state changed event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void qtyProvider_StateChanged(object sender, EventArgs e)
        {
            this.OnStateChanged(e);
        }

        /// <summary>
        /// Passes all four setpoint/actual pairs to the method editor with an online flag. The
        /// editor setter calls it with false, and the first status update calls it with true.
        /// </summary>
        private void SetupActuals(bool isOnline)
        {
            theMethodEditor.SetActualsLookAndFeel(isOnline, new SetpointAndActual[] { this.spactHeaterTemp, this.spactPressure, this.spactTotalFlow, this.spactSeptumPurgeFlow}, qtyProvider);
        }

        public override MethodEditor theMethodEditor
        {
            get
            {
                return base.theMethodEditor;
            }
            set
            {
                base.theMethodEditor = value;
                // Assigning a method editor always sets the actuals back to their offline look.
                SetupActuals(false);
            }
        }

        public override bool ValidateChildren()
        {
            // Validity here is judged only by the quantity provider's range checks.
            return this.qtyProvider.AreOK();
        }

        /// <summary>
        /// Set in SetEditor. It decides whether the gas saver group is shown, whether total flow is
        /// locked in splitless mode, and whether the validate handlers recalculate flows.
        /// </summary>
        private bool m_HasCapillaryColumn;


        #region IGCSubcomponentEditor Members

        /// <summary>
        /// Copies the heater, pressure, total flow and purge readings for this inlet from the
        /// status message into the actual displays.
        /// </summary>
        public override void DistributeStatusInfo(Agilent.Analytical.WS7890.Client.StatusEx statusEx)
        {
            // Live-reading styling is switched on by the first status update. The editor setter
            // always starts it offline.
            if (!spactHeaterTemp.HasActual)
            {
                SetupActuals(true);
            }

            // m_gcInlet is read here, so InitializeSubcomponent must have run before the first
            // status update.
            int id = this.m_gcInlet.Id;

            // Status arrays shorter than this inlet's id are skipped, so the readings keep their
            // last values.
            if ((statusEx.status.Inlet != null) && (statusEx.status.Inlet.Length > id))
            {
                // For an inlet id of 1, the array must hold at least two entries to get here.
                StatusInlet inlet = statusEx.status.Inlet[id];
                // Thermal and EPC are checked separately, so an inlet that has only one of them
                // still updates that part.
                if (inlet.Thermal != null)
                {
                    spactHeaterTemp.Actual = inlet.Thermal.Actual;
                }
                if (inlet.EPC != null)
                {
                    spactPressure.Actual = inlet.EPC.PressureActual;
                    spactTotalFlow.Actual = inlet.EPC.FlowActual;
                    spactSeptumPurgeFlow.Actual = inlet.EPC.SP_Actual;
                }
            }

        }

        /// <summary>
        /// True only while RefreshUI is copying the method into the controls.
        /// </summary>
        private bool bRefreshing = false;

        public override GasChromatograph GC
        {
            set
            {
                // A null GC is ignored and the earlier one kept.
                if (value != null)
                {
                    m_GC = value;
                    // The defaulted method is not stored on the inlet here. Extract stores it the
                    // first time it runs.
                    InletMethod gcinlet = (null == this.m_gcInlet) ? null : this.m_gcInlet.Method;
                    // The method is passed by ref so a null method is replaced by a defaulted one
                    // before the editor is filled.
                    SetDefaultSetpoints(ref gcinlet);
                    SetEditor(gcinlet);
                }
            }
        }

        /// <summary>
        /// This fills only the parts that are null and leaves existing values alone. A null method
        /// becomes a new one that determines readiness.
        /// </summary>
        private void SetDefaultSetpoints(ref InletMethod gcinlet)
        {
            // Each setpoint group is checked on its own. A method that has setpoints but no gas
            // saver group gets only the gas saver defaults.
            if (null == gcinlet)
            {
                gcinlet = new InletMethod();
                gcinlet.DeterminesReadiness = true;
            }

            if (null == gcinlet.Setpoints)
            {
                gcinlet.Setpoints = new InletMethodSetpoints();
                gcinlet.Setpoints.COCTrackOven = false;
                // A new setpoint group starts with the septum purge on at 2.0, total flow off at
                // 0.0 and switching off.
                gcinlet.Setpoints.SeptumPurgeFlow = 2.0;
                gcinlet.Setpoints.SeptumPurgeState = OnOffState.On;
                gcinlet.Setpoints.SeptumPurgeSwitching = false;
                gcinlet.Setpoints.TotalFlow = 0.0;
                gcinlet.Setpoints.TotalFlowState = OnOffState.Off;
            }

            if (null == gcinlet.Setpoints.GasSaver)
            {
                gcinlet.Setpoints.GasSaver = new InletGasSaverControl();
                gcinlet.Setpoints.GasSaver.Flow = 0.0;
                gcinlet.Setpoints.GasSaver.State = OnOffState.Off;
                gcinlet.Setpoints.GasSaver.Time = 0;
            }

            if (null == gcinlet.Setpoints.Operation)
            {
                gcinlet.Setpoints.Operation = new InletMethodSetpointsOperation();
                // Defaults to split mode with a purge time of 1.0 and all other operation values
                // at zero.
                gcinlet.Setpoints.Operation.Mode = InletMethodSetpointsOperationMode.Split;
                gcinlet.Setpoints.Operation.PulsePressure = 0.0;
                gcinlet.Setpoints.Operation.PulseTime = 0.0;
                gcinlet.Setpoints.Operation.PurgeFlow = 0.0;
                gcinlet.Setpoints.Operation.PurgeTime = 1.0;
                gcinlet.Setpoints.Operation.VentPressure = 0.0;
                gcinlet.Setpoints.Operation.VentFlow = 0.0;
                gcinlet.Setpoints.Operation.VentTime = 0.0;
                gcinlet.Setpoints.Operation.SplitRatio = 0.0;
            }

            if (null == gcinlet.Setpoints.Pressure)
            {
                // A new pressure ramp starts off at 0.0.
                gcinlet.Setpoints.Pressure = new RampControl();
                gcinlet.Setpoints.Pressure.InitialHoldTime = 0.0;
                gcinlet.Setpoints.Pressure.InitialValue = 0.0;
                gcinlet.Setpoints.Pressure.State = OnOffState.Off;
            }

            if (null == gcinlet.Setpoints.Temperature)
            {
                gcinlet.Setpoints.Temperature = new RampControl();
                gcinlet.Setpoints.Temperature.InitialHoldTime = 0.0;
                // A new temperature ramp starts on at 50.0 with no hold time.
                gcinlet.Setpoints.Temperature.InitialValue = 50.0;
                gcinlet.Setpoints.Temperature.State = OnOffState.On;
            }


        }

        /// <summary>
        /// Last known splitless state. SetModeDependencies keeps it when the mode is Unknown.
        /// </summary>
        private bool m_isSplitlessMode = false;

        /// <summary>
        /// Configures the controls for the current inlet and then shows the given method. The
        /// ranges and the mode panel are set up before RefreshUI writes values into them.
        /// </summary>
        private void SetEditor(InletMethod inlet)
        {
            // Recomputed each time the editor is set, so a change of column is picked up when GC
            // is reassigned.
            m_HasCapillaryColumn = this.m_gcInlet.CheckForCapillaryColumn();
            InletMetadataType metadata = this.m_gcInlet.Metadata();
            // These metadata ranges replace the designer's starting min/max for pressure, purge
            // and temperature.
            this.spactPressure.SetSetpointRange(metadata.Pressures.Minimum, metadata.Pressures.Maximum);
            this.spactSeptumPurgeFlow.SetSetpointRange(metadata.SeptumPurgeFlow.Minimum, metadata.SeptumPurgeFlow.Maximum);
            this.spactHeaterTemp.SetSetpointRange(metadata.Temperatures.Minimum, metadata.Temperatures.Maximum);

            inletModepnl.Inlet = m_gcInlet;
            // The panel is loaded with the column connected on connection 0 and with that
            // connection's id.
            this.inletModepnl.Load_Panel(m_gcInlet.TypeId, m_HasCapillaryColumn, m_GC, m_gcInlet.GetConnectedColumn(m_gcInlet.ConnectionId(0)), m_gcInlet.ConnectionId(0));
            this.inletModepnl.ParentUserControl = this;
            this.inletModepnl.SetEditor(inlet);

            // Gas saver settings are shown only when a capillary column is attached.
            this.grpSSGasSaver.Visible = this.grpSSGasSaver.Enabled = m_HasCapillaryColumn;

            // This runs before RefreshUI, so the total-flow minimum uses the purge setpoint the
            // control holds at this moment, which is 0 from the designer on first load. Later
            // validations reset it from the extracted purge.
            SetFlowLimits();

            // The liner button goes into the same flow panel as the inlet header label.
            AddLinerButton(this.m_gcInlet, this.flpLinerInfo);

            RefreshUI(inlet);


        }

        /// <summary>
        /// Sets the gas saver flow and total flow ranges from the flow range of connection 0. The
        /// gas saver minimum is a fixed metadata value, and both maximums share the connection's
        /// maximum.
        /// </summary>
        private void SetFlowLimits()
        {
            ValueRange flowRange = this.m_gcInlet.FlowRange(0);
            // For example, a connection flow maximum of 1000 caps both the gas saver flow and the
            // total flow at 1000.
            this.qtyProvider.SetRange(this.txtSSGasSaverFlow, Agilent.Analytical.GC7890.WSMetadata.Extensions.Inlet.GasSaverFlow.Minimum, flowRange.Maximum);

            // The total-flow minimum follows the septum purge setpoint, so the purge must be
            // extracted before this runs. With a purge of 3, any total flow below 3 is rejected.
            spactTotalFlow.SetSetpointRange(spactSeptumPurgeFlow.Setpoint, flowRange.Maximum);

        }

        /// <summary>
        /// Writes every setpoint group of the method into the controls and then refreshes the mode
        /// panel. The method must already have all groups filled, as SetDefaultSetpoints or Extract
        /// ensure.
        /// </summary>
        private void RefreshUI(InletMethod method)
        {
            // This flag stays set while controls are written from the method. The purge and
            // pressure on/off handlers check it, so setting a checkbox here does not start
            // ValidateHandler and a second Extract and recalculation.
            bRefreshing = true;

            this.spactHeaterTemp.SetpointTurnedOn = (method.Setpoints.Temperature.State == OnOffState.On);
            this.spactHeaterTemp.Setpoint = method.Setpoints.Temperature.InitialValue;

            // Pressure on/off comes from the inlet's state for connection 0, not from the method's
            // Pressure.State. Extract writes it back the same way through SetState(0).
            this.spactPressure.SetpointTurnedOn = (this.m_gcInlet.GetState(0) == OnOffState.On);
            this.spactPressure.Setpoint = method.Setpoints.Pressure.InitialValue;

            // Total flow has no on/off state in the method, so only its value is shown.
            this.spactTotalFlow.Setpoint = method.Setpoints.TotalFlow;

            this.spactSeptumPurgeFlow.SetpointTurnedOn = (method.Setpoints.SeptumPurgeState == OnOffState.On);
            this.spactSeptumPurgeFlow.Setpoint = method.Setpoints.SeptumPurgeFlow;

            // Gas saver flow and time go through the quantity provider so the raw values are shown
            // in the box's units.
            this.chkSSGasSaver.Checked = (method.Setpoints.GasSaver.State == OnOffState.On);
            this.qtyProvider.SetRawValue(this.txtSSGasSaverFlow, method.Setpoints.GasSaver.Flow);
            this.qtyProvider.SetRawValue(this.txtSSGasSaverTime, method.Setpoints.GasSaver.Time);

            // The combo is set by text, which works only because these strings are the items added
            // in the constructor.
            if (method.Setpoints.SeptumPurgeSwitching)
            {
                this.cboSeptumPurgeFlowMode.Text = i18N.SEPTUM_PURGE_MODE_Switched;
            }
            else
            {
                this.cboSeptumPurgeFlowMode.Text = i18N.SEPTUM_PURGE_MODE_Standard;
            }

            // This must come after the pressure on/off line above, because SetModeDependencies
            // reads that control to decide whether total flow can be edited.
            SetModeDependencies(method.Setpoints.Operation.Mode);
            // The mode panel is refreshed after this control's own fields, while the refresh flag
            // is still set.
            inletModepnl.RefreshUI(method);

            this.bRefreshing = false;

        }

        /// <summary>
        /// Enables or disables the purge-mode combo and total flow for the operating mode. For
        /// example, splitless with pressure on and a capillary column disables total flow, and
        /// split with pressure off also disables it.
        /// </summary>
        private void SetModeDependencies(InletMethodSetpointsOperationMode mode)
        {
            // Read before any change, so it reflects the pressure on/off value just written by
            // RefreshUI or changed by the user.
            bool pressureIsOn = spactPressure.SetpointTurnedOn;
            // An Unknown mode leaves the earlier splitless flag as it was rather than clearing it.
            if (mode != InletMethodSetpointsOperationMode.Unknown)
            {
                this.m_isSplitlessMode = GCInlet.IsSplitless(mode);
            }
            if (this.m_isSplitlessMode)
            {
                this.cboSeptumPurgeFlowMode.Enabled = true;
                // In splitless mode the combo is usable and the label's tooltip is cleared. In
                // other modes the combo is disabled and the tooltip explains why.
                this.m_SeptumPurgeFlowToolTip.SetToolTip(this.lblSeptumPurgeFlowMode, string.Empty);
                // In splitless mode with a capillary column, total flow is locked and filled in by
                // the flow recalculation.
                this.spactTotalFlow.SetpointEnabled = (pressureIsOn && (!this.m_HasCapillaryColumn));
            }
            else
            {
                this.cboSeptumPurgeFlowMode.Enabled = false;
                this.m_SeptumPurgeFlowToolTip.SetToolTip(this.lblSeptumPurgeFlowMode, i18N.SeptumPurgeFlowToolTip);
                this.spactTotalFlow.SetpointEnabled = pressureIsOn;
            }
            // Direct mode hides total flow. Whether it is enabled is still decided above.
            this.spactTotalFlow.Visible = !(mode == InletMethodSetpointsOperationMode.Direct);
        }

        /// <summary>
        /// Copies every control back into the inlet's method. ValidateHandler and the total-flow
        /// handler rely on it running before the flow recalculation.
        /// </summary>
        public override void Extract()
        {
            InletMethod inlet = this.m_gcInlet.Method;
            // This fills any missing setpoint groups, so the writes below never meet a null
            // sub-object.
            SetDefaultSetpoints(ref inlet);
            // When the inlet had no method, the defaulted one built above becomes its method, so
            // later reads of m_gcInlet.Method are not null.
            if (this.m_gcInlet.Method == null)
            {
                this.m_gcInlet.Method = inlet;
            }

            inlet.Setpoints.Temperature.State = (this.spactHeaterTemp.SetpointTurnedOn) ? OnOffState.On : OnOffState.Off;
            inlet.Setpoints.Temperature.InitialValue = this.spactHeaterTemp.Setpoint;
            inlet.Setpoints.Temperature.InitialHoldTime = 0.0;
            // Only a single temperature value is edited here, so any ramp or hold time already in
            // the method is discarded.
            inlet.Setpoints.Temperature.Ramp = null;

            this.m_gcInlet.SetState(0, (this.spactPressure.SetpointTurnedOn) ? OnOffState.On : OnOffState.Off);
            // Only the initial pressure value is written. The on/off state was set on the inlet
            // above.
            inlet.Setpoints.Pressure.InitialValue = this.spactPressure.Setpoint;

            // Total flow is always written from the control, even while it is disabled or hidden
            // by the mode.
            inlet.Setpoints.TotalFlow = this.spactTotalFlow.Setpoint;

            inlet.Setpoints.SeptumPurgeState = (this.spactSeptumPurgeFlow.SetpointTurnedOn) ? OnOffState.On : OnOffState.Off;
            inlet.Setpoints.SeptumPurgeFlow = this.spactSeptumPurgeFlow.Setpoint;
            // Any text other than the Standard entry, including empty text, is stored as switched.
            inlet.Setpoints.SeptumPurgeSwitching = (this.cboSeptumPurgeFlowMode.Text == i18N.SEPTUM_PURGE_MODE_Standard) ? false : true;

            // Gas saver values are read back as raw values, so they are stored regardless of the
            // units shown.
            inlet.Setpoints.GasSaver.State = (this.chkSSGasSaver.Checked == true) ? OnOffState.On : OnOffState.Off;
            inlet.Setpoints.GasSaver.Flow = this.qtyProvider.GetRawValue(this.txtSSGasSaverFlow);
            inlet.Setpoints.GasSaver.Time = this.qtyProvider.GetRawValue(this.txtSSGasSaverTime);

            // The mode panel stores its own fields and returns the shortest allowed gas saver
            // time. That minimum applies to later validation of the time box, not to the value
            // just stored.
            double gasSaverMinTime = this.inletModepnl.Extract(inlet);

            // The new minimum is checked only on later edits of the time box, through
            // ValidateChildren.
            this.qtyProvider.SetMinimumValue(this.txtSSGasSaverTime, gasSaverMinTime);

        }

        private void txtEditor_Validating(object sender, CancelEventArgs e)
        {
            // recache all user-input data.
            // this causes (possibly) unneeded overhead, but ensures that ALL data
            // are cached, regardless of whether or not they've been modified.
            try
            {
                // Any exception from Extract cancels the validation, so focus stays on the edited
                // control.
                Extract();
            }
            catch
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Uses the inlet name when partner labels exist. Otherwise it uses the fixed inlet label
        /// text and leaves the header as it is.
        /// </summary>
        public override string Label
        {
            get
            {
                if (this.m_gcInlet.HasChannelPartnerLabels)
                {
                    // When the inlet has partner labels, reading the label also sets the header
                    // text to the inlet name.
                    SplitSplitlessInlet.Text = this.m_gcInlet.Name;
                    return this.m_gcInlet.Name;
                }
                return i18N.LabelSSI;
            }
        }

        /// <summary>
        /// A fixed help page path for this inlet type.
        /// </summary>
        public override string HelpTopic
        {
            get { return "Acquisition/inlet/sp_spl/ss_splitsplitlessinlet.htm"; }
        }

        /// <summary>
        /// The inlet being edited. It is set only by InitializeSubcomponent, and nearly every
        /// method here reads it.
        /// </summary>
        private SplitSplitlessInlet m_gcInlet = null;

        /// <summary>
        /// The component is cast with as, so a component of another type leaves m_gcInlet null.
        /// </summary>
        public void InitializeSubcomponent(GasChromatograph gc, GCComponent component)
        {
            this.m_gcInlet = (component as SplitSplitlessInlet);
            // m_gcInlet must be set before GC, because the GC setter reads the inlet's method and
            // metadata.
            GC = gc;

        }

        #endregion

        /// <summary>
        /// A mode change only updates the dependent controls. It does not extract or recalculate
        /// the flows.
        /// </summary>
        private void inletModepnl_InletModeChangeEvent(object sender, GC7890InletModeChangeEventArgs e)
        {
            SetModeDependencies(e.mode);
        }

        /// <summary>
        /// Redraws from the method carried in the event's inlet, which may differ from the method
        /// object this editor last displayed.
        /// </summary>
        private void inletModepnl_InletTimeToRefreshEvent(object sender, GC7890InletTimeToRefreshEventArgs e)
        {
            RefreshUI(e.inlet.Method);
        }

        #region Pressure/Flow Handlers

        /// <summary>
        /// This matches ValidateHandler except that the flow calculation is told total flow
        /// changed, not inlet pressure.
        /// </summary>
        private void ValidateHandlerForTotalFlow()
        {
            // Extract first so the method holds the typed values, then reset limits from the new
            // purge setpoint, then recalculate flows from the method's pressure.
            Extract();

            // Runs after Extract so the total-flow minimum follows the purge value just stored.
            SetFlowLimits();

            // Without a capillary column, only the extract and the limit update happen, and the
            // controls keep the values the user typed.
            if (this.m_HasCapillaryColumn)
            {
                // The column flow is updated from the method's initial pressure that Extract just
                // stored.
                m_gcInlet.UpdateColumnFlow(m_gcInlet.Method.Setpoints.Pressure.InitialValue);

                int nextDevice = m_gcInlet.GetConnectedColumn(m_gcInlet.ConnectionId(0));
                // Pneumatics are computed for the column on connection 0 at the pressure control's
                // setpoint.
                Pneumatics pneumatics = m_GC.GCColumns.GetPneumatics(nextDevice, 0.0, this.spactPressure.Setpoint, 'P');
                this.m_gcInlet.UpdateFlowValues(GCInlet.FlowCalcChange.TotalFlow, pneumatics, 0.0);

                if ((m_GC.MSS != null) && (m_GC.MSS.FixConfig.Model.Equals(MINISampleStation.ENHANCED_ONESTAGE_TD)))
                {
                    // With an enhanced one-stage thermal desorption station fitted, its carrier
                    // flow is subtracted from the recalculated total. A total of 50 with a carrier
                    // flow of 10 is stored as 40.
                    m_gcInlet.Method.Setpoints.TotalFlow -= m_GC.MSS.Method.Setpoints.CarrierFlow;
                }

                // This writes the recalculated flows back to the controls. The refresh flag keeps
                // the on/off handlers from running again during it.
                RefreshUI(m_gcInlet.Method);

            }
        }

        /// <summary>
        /// Pressure-change path. It extracts, resets the limits and, with a capillary column,
        /// recalculates the flows marked as an inlet pressure change, then writes them back.
        /// </summary>
        private void ValidateHandler()
        {
            Extract();

            SetFlowLimits();

            if (this.m_HasCapillaryColumn)
            {
                m_gcInlet.UpdateColumnFlow(m_gcInlet.Method.Setpoints.Pressure.InitialValue);

                int nextDevice = m_gcInlet.GetConnectedColumn(m_gcInlet.ConnectionId(0));
                Pneumatics pneumatics = m_GC.GCColumns.GetPneumatics(nextDevice, 0.0, this.spactPressure.Setpoint, 'P');
                this.m_gcInlet.UpdateFlowValues(GCInlet.FlowCalcChange.InletPressure, pneumatics, 0.0);

                if ((m_GC.MSS != null) && (m_GC.MSS.FixConfig.Model.Equals(MINISampleStation.ENHANCED_ONESTAGE_TD)))
                {
                    // The same thermal desorption station correction as in the total-flow path: a
                    // total of 50 with a carrier flow of 10 becomes 40.
                    m_gcInlet.Method.Setpoints.TotalFlow -= m_GC.MSS.Method.Setpoints.CarrierFlow;
                }

                RefreshUI(m_gcInlet.Method);

            }
        }

        /// <summary>
        /// Leaving the pressure box always starts the full recalculation, even when the value is
        /// unchanged.
        /// </summary>
        private void txtSSPressure_Validated(object sender, System.EventArgs e)
        {
            ValidateHandler();
        }

        private void txtSSTotalFlow_Validated(object sender, System.EventArgs e)
        {
            // The recalculation runs only when the typed value differs from the stored one, so
            // leaving the box unchanged keeps the calculated flows as they are.
            if (this.spactTotalFlow.Setpoint != this.m_gcInlet.Method.Setpoints.TotalFlow)
            {
                ValidateHandlerForTotalFlow();
            }
        }

        /// <summary>
        /// With the purge off, the purge flow value is stored only at the next Extract.
        /// </summary>
        private void txtSSSeptumPurge_Validated(object sender, System.EventArgs e)
        {
            // A purge flow edit changes the flows only while the purge is on.
            if (this.spactSeptumPurgeFlow.SetpointTurnedOn)
            {
                ValidateHandler();
            }
        }

        /// <summary>
        /// Turning the septum purge on or off recalculates the flows, except while RefreshUI is
        /// setting it.
        /// </summary>
        private void chkSSSeptumPurge_CheckedChanged(object sender, System.EventArgs e)
        {
            if (bRefreshing == false)
            {
                ValidateHandler();
            }
        }


        /// <summary>
        /// Turning pressure on or off also changes whether total flow is editable, which
        /// SetModeDependencies applies through the RefreshUI that follows in the handler.
        /// </summary>
        private void spactPressure_SetpointOnOff(object sender, System.EventArgs e)
        {
            if (bRefreshing == false)
            {
                ValidateHandler();
            }
        }

        #endregion

    }
}
