/*
 * Edits the setpoints of one PTV inlet method and shows live readings from the instrument next to
 * them. InitializeSubcomponent stores the inlet and then sets GC. The GC setter fills any missing
 * setpoint sections with defaults and passes the method to SetEditor, which sets ranges, loads the
 * mode panel and calls RefreshUI to copy method values into the widgets. When a field is validated
 * or a switch is toggled, Extract writes the widgets back into the inlet's method and the flow
 * limits are recomputed. With a capillary column, the flows are also recalculated and redisplayed.
 * The flags m_noEvents and bRefreshing mute handlers while the code itself is changing widget
 * values, and SetModeDependencies enables or hides controls for the current operation mode.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Agilent.Analytical.GC7890.WSMetadata;
using Agilent.Analytical.GC7890.WSMetadata.Extensions;
using Agilent.Analytical.GC7890.WSMetadata.Extensions.Inlet;
using Agilent.Analytical.UIShared;

namespace Agilent.Analytical.GC7890.GCModel
{
    public class PTV2MethodControl : GCComponentEditor, IGCSubcomponentEditor, IGraphClient
    {
        private IContainer components;
        private GroupBox grpPTVMode;
        private Label PTV2Inlet;
        private Agilent.Analytical.GC7890.Ramp PTVTemperatureRamp;
        private QuantityProvider qtyProvider;
        private InletMode inletModepnl;
        private GroupBox grpSSSetpoints;
        private SetpointAndActual spactSeptumPurgeFlow;
        private Label lblSeptumPurgeFlowMode;
        private ComboBox cboSeptumPurgeFlowMode;
        private SetpointAndActual spactTotalFlow;
        private SetpointAndActual spactPressure;
        private SetpointAndActual spactHeaterTemp;
        private Label lblPostRunTotalFlow;
        private TextBox txtPRTotalFlow;
        private GroupBox grpPTVGasSaver;
        private Label lblPTVGasSaverTime;
        private TextBox txtPTVGasSaverTime;
        private TextBox txtPTVGasSaverFlow;
        private CheckBox chkPTVGasSaver;
        private ctlCryoParameters cryoParameters;
        private ToolTip m_SeptumPurgeFlowToolTip;
        private FlowLayoutPanel flpLinerInfo;
        /// <summary>
        /// Set only by InitializeSubcomponent and dereferenced by SetEditor, RefreshUI and Extract,
        /// so it must be assigned before GC is set.
        /// </summary>
        private PTV2Inlet m_gcInlet;
        /// <summary>
        /// Recomputed on every SetEditor call. It decides whether the gas saver group is usable and
        /// whether validation recalculates column-dependent flows.
        /// </summary>
        private bool m_HasCapillaryColumn;
        /// <summary>
        /// True only while RefreshUI runs, so that setting the septum purge on/off state from the
        /// method does not trigger ValidateHandler.
        /// </summary>
        private bool bRefreshing;
        /// <summary>
        /// True while SetEditor or Extract runs. While set, ramp changes do not redraw the graph
        /// and entering the ramp does not register with it.
        /// </summary>
        private bool m_noEvents;
        /// <summary>
        /// Updated only when a known mode reaches SetModeDependencies. It keeps its previous value
        /// when the mode is Unknown and no mode has been recorded yet.
        /// </summary>
        private bool m_isSplitlessMode;
        private bool m_isSticky;
        /// <summary>
        /// Starts as Unknown. If pressure is toggled before any mode has been applied,
        /// SetModeDependencies falls back to the default false splitless flag.
        /// </summary>
        private WS7890.Client.InletMethodSetpointsOperationMode m_lastMode = WS7890.Client.InletMethodSetpointsOperationMode.Unknown;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PTV2MethodControl));
            this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
            this.txtPRTotalFlow = new System.Windows.Forms.TextBox();
            this.spactSeptumPurgeFlow = new Agilent.Analytical.UIShared.SetpointAndActual();
            this.spactTotalFlow = new Agilent.Analytical.UIShared.SetpointAndActual();
            this.spactPressure = new Agilent.Analytical.UIShared.SetpointAndActual();
            this.spactHeaterTemp = new Agilent.Analytical.UIShared.SetpointAndActual();
            this.PTVTemperatureRamp = new Agilent.Analytical.GC7890.Ramp();
            this.txtPTVGasSaverTime = new System.Windows.Forms.TextBox();
            this.txtPTVGasSaverFlow = new System.Windows.Forms.TextBox();
            this.cboSeptumPurgeFlowMode = new System.Windows.Forms.ComboBox();
            this.cryoParameters = new Agilent.Analytical.GC7890.GCModel.ctlCryoParameters();
            this.lblPostRunTotalFlow = new System.Windows.Forms.Label();
            this.grpSSSetpoints = new System.Windows.Forms.GroupBox();
            this.lblSeptumPurgeFlowMode = new System.Windows.Forms.Label();
            this.grpPTVMode = new System.Windows.Forms.GroupBox();
            this.inletModepnl = new Agilent.Analytical.GC7890.GCModel.InletMode();
            this.PTV2Inlet = new System.Windows.Forms.Label();
            this.grpPTVGasSaver = new System.Windows.Forms.GroupBox();
            this.lblPTVGasSaverTime = new System.Windows.Forms.Label();
            this.chkPTVGasSaver = new System.Windows.Forms.CheckBox();
            this.m_SeptumPurgeFlowToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.flpLinerInfo = new FlowLayoutPanel();
            this.grpSSSetpoints.SuspendLayout();
            this.grpPTVMode.SuspendLayout();
            this.grpPTVGasSaver.SuspendLayout();
            this.flpLinerInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // qtyProvider
            // 
            this.qtyProvider.Errors = null;
            this.qtyProvider.Tools = null;
            // 
            // txtPRTotalFlow
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtPRTotalFlow, Agilent.Analytical.UIShared.UnitsTypes.Flow);
            resources.ApplyResources(this.txtPRTotalFlow, "txtPRTotalFlow");
            this.qtyProvider.SetMaximumValue(this.txtPRTotalFlow, 1000);
            this.qtyProvider.SetMinimumValue(this.txtPRTotalFlow, 0D);
            this.txtPRTotalFlow.Name = "txtPRTotalFlow";
            // 
            // spactSeptumPurgeFlow
            // 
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
            // 
            // spactTotalFlow
            // 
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
            // 
            // spactPressure
            // 
            this.qtyProvider.SetA0_UnitsType(this.spactPressure, Agilent.Analytical.UIShared.UnitsTypes.Pressure);
            this.spactPressure.Actual = 0D;
            this.spactPressure.ActualBackColor = System.Drawing.SystemColors.Control;
            this.spactPressure.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.spactPressure, "spactPressure");
            this.spactPressure.ActualForeColor = System.Drawing.SystemColors.WindowText;
            this.spactPressure.ActualTurnedOn = true;
            this.spactPressure.CanTurnOff = true;
            this.qtyProvider.SetMaximumValue(this.spactPressure, 6894757.293168362);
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
            // 
            // PTVTemperatureRamp
            // 
            this.qtyProvider.SetA0_UnitsType(this.PTVTemperatureRamp, Agilent.Analytical.UIShared.UnitsTypes.Temperature);
            resources.ApplyResources(this.PTVTemperatureRamp, "PTVTemperatureRamp");
            this.qtyProvider.SetMaximumValue(this.PTVTemperatureRamp, 400);
            this.qtyProvider.SetMinimumValue(this.PTVTemperatureRamp, 0);
            this.PTVTemperatureRamp.Name = "PTVTemperatureRamp";
            this.PTVTemperatureRamp.PostRunExists = true;
            this.PTVTemperatureRamp.ReadOnly = false;
            this.PTVTemperatureRamp.RunTime = 0D;
            // 
            // txtPTVGasSaverTime
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtPTVGasSaverTime, Agilent.Analytical.UIShared.UnitsTypes.Time);
            resources.ApplyResources(this.txtPTVGasSaverTime, "txtPTVGasSaverTime");
            this.qtyProvider.SetMaximumValue(this.txtPTVGasSaverTime, 999.99);
            this.qtyProvider.SetMinimumValue(this.txtPTVGasSaverTime, 0D);
            this.txtPTVGasSaverTime.Name = "txtPTVGasSaverTime";
            // 
            // txtPTVGasSaverFlow
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtPTVGasSaverFlow, Agilent.Analytical.UIShared.UnitsTypes.Flow);
            resources.ApplyResources(this.txtPTVGasSaverFlow, "txtPTVGasSaverFlow");
            this.qtyProvider.SetMaximumValue(this.txtPTVGasSaverFlow, 1000);
            this.qtyProvider.SetMinimumValue(this.txtPTVGasSaverFlow, -1000);
            this.txtPTVGasSaverFlow.Name = "txtPTVGasSaverFlow";
            // 
            // cboSeptumPurgeFlowMode
            // 
            this.cboSeptumPurgeFlowMode.FormattingEnabled = true;
            resources.ApplyResources(this.cboSeptumPurgeFlowMode, "cboSeptumPurgeFlowMode");
            this.cboSeptumPurgeFlowMode.Name = "cboSeptumPurgeFlowMode";
            // 
            // cryoParameters
            // 
            resources.ApplyResources(this.cryoParameters, "cryoParameters");
            this.cryoParameters.Name = "cryoParameters";
            // 
            // lblPostRunTotalFlow
            // 
            resources.ApplyResources(this.lblPostRunTotalFlow, "lblPostRunTotalFlow");
            this.lblPostRunTotalFlow.Name = "lblPostRunTotalFlow";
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
            // 
            // lblSeptumPurgeFlowMode
            // 
            resources.ApplyResources(this.lblSeptumPurgeFlowMode, "lblSeptumPurgeFlowMode");
            this.lblSeptumPurgeFlowMode.Name = "lblSeptumPurgeFlowMode";
            // 
            // grpPTVMode
            // 
            this.grpPTVMode.Controls.Add(this.inletModepnl);
            resources.ApplyResources(this.grpPTVMode, "grpPTVMode");
            this.grpPTVMode.Name = "grpPTVMode";
            this.grpPTVMode.TabStop = false;
            // 
            // inletModepnl
            // 
            this.inletModepnl.Inlet = null;
            resources.ApplyResources(this.inletModepnl, "inletModepnl");
            this.inletModepnl.Name = "inletModepnl";
            this.inletModepnl.ParentUserControl = null;
            this.inletModepnl.InletModeChangeEvent += new System.EventHandler<Agilent.Analytical.GC7890.GCModel.GC7890InletModeChangeEventArgs>(this.inletModepnl_InletModeChangeEvent);
            this.inletModepnl.InletTimeToRefreshEvent += new System.EventHandler<Agilent.Analytical.GC7890.GCModel.GC7890InletTimeToRefreshEventArgs>(this.inletModepnl_InletTimeToRefreshEvent);
            // 
            // PTV2Inlet
            // 
            resources.ApplyResources(this.PTV2Inlet, "PTV2Inlet");
            this.PTV2Inlet.Name = "PTV2Inlet";
            // 
            // grpPTVGasSaver
            // 
            this.grpPTVGasSaver.Controls.Add(this.lblPTVGasSaverTime);
            this.grpPTVGasSaver.Controls.Add(this.txtPTVGasSaverTime);
            this.grpPTVGasSaver.Controls.Add(this.txtPTVGasSaverFlow);
            this.grpPTVGasSaver.Controls.Add(this.chkPTVGasSaver);
            resources.ApplyResources(this.grpPTVGasSaver, "grpPTVGasSaver");
            this.grpPTVGasSaver.Name = "grpPTVGasSaver";
            this.grpPTVGasSaver.TabStop = false;
            // 
            // lblPTVGasSaverTime
            // 
            resources.ApplyResources(this.lblPTVGasSaverTime, "lblPTVGasSaverTime");
            this.lblPTVGasSaverTime.Name = "lblPTVGasSaverTime";
            // 
            // chkPTVGasSaver
            // 
            resources.ApplyResources(this.chkPTVGasSaver, "chkPTVGasSaver");
            this.chkPTVGasSaver.Name = "chkPTVGasSaver";
            this.chkPTVGasSaver.UseVisualStyleBackColor = true;
            // 
            // flpLinerInfo
            // 
            this.flpLinerInfo.Controls.Add(this.PTV2Inlet);
            resources.ApplyResources(this.flpLinerInfo, "flpLinerInfo");
            this.flpLinerInfo.Name = "flpLinerInfo";
            // 
            // PTV2MethodControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.flpLinerInfo);
            this.Controls.Add(this.cryoParameters);
            this.Controls.Add(this.grpPTVGasSaver);
            this.Controls.Add(this.lblPostRunTotalFlow);
            this.Controls.Add(this.txtPRTotalFlow);
            this.Controls.Add(this.grpSSSetpoints);
            this.Controls.Add(this.grpPTVMode);
            this.Controls.Add(this.PTVTemperatureRamp);
            this.Name = "PTV2MethodControl";
            resources.ApplyResources(this, "$this");
            this.grpSSSetpoints.ResumeLayout(false);
            this.grpSSSetpoints.PerformLayout();
            this.grpPTVMode.ResumeLayout(false);
            this.grpPTVGasSaver.ResumeLayout(false);
            this.grpPTVGasSaver.PerformLayout();
            this.flpLinerInfo.ResumeLayout(false);
            this.flpLinerInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Constructor

        /// <summary>
        /// Gets/sets if this is a Sticky UI page
        /// </summary>
        public bool IsSticky
        {
            get
            {
                return m_isSticky;
            }
            set
            {
                this.m_isSticky = value;
            }
        }

        /// <summary>
        /// Builds the designer layout and then wires edits to the write-back and recalculation
        /// handlers. For pressure, only the setpoint text box's Validated event is hooked, while
        /// total flow and septum purge hook the whole control.
        /// </summary>
        public PTV2MethodControl() {
            InitializeComponent();

            // Register Validated events
            spactPressure.SetpointTextBox.Validated += new EventHandler(txtPTVPressure_Validated);
            this.spactTotalFlow.Validated += new EventHandler(txtPTVTotalFlow_Validated);
            this.spactSeptumPurgeFlow.Validated += new EventHandler(txtPTVSeptumPurge_Validated);
            // Septum purge on/off goes through chkPTVSeptumPurge_CheckedChanged, which ignores
            // changes made while RefreshUI is loading values.
            spactSeptumPurgeFlow.SetpointOnOff += new Agilent.Analytical.UIShared.SetpointOnOffEvent(chkPTVSeptumPurge_CheckedChanged);
            spactPressure.SetpointOnOff += new SetpointOnOffEvent(spactPressure_SetpointOnOff);

            Agilent.Analytical.GC7890.Utility.DisableCheckBoxSiblings(chkPTVGasSaver);

            cryoParameters.SetQuickCool(i18N.CryoFastCooldown);
            this.qtyProvider.StartupBinding();

            // Links the ramp table to the heater temperature setpoint field.
            PTVTemperatureRamp.SetLinkedField(this.spactHeaterTemp);

            cboSeptumPurgeFlowMode.Items.Add(i18N.SEPTUM_PURGE_MODE_Standard);
            cboSeptumPurgeFlowMode.Items.Add(i18N.SEPTUM_PURGE_MODE_Switched);
            // Forwards quantity-provider state changes as this editor's own StateChanged, just as
            // mode-panel updates are forwarded below.
            this.qtyProvider.StateChanged += new EventHandler<EventArgs>(qtyProvider_StateChanged);

            PTVTemperatureRamp.RampChanged += new EventHandler<RampTable.RampChangeEventArgs>(PTVTemperatureRamp_RampChanged);
            PTVTemperatureRamp.Enter += HandleEntering;
            this.inletModepnl.GCMethodDataUpdated += new EventHandler(inletModepnl_GCMethodDataUpdated);
        }

        #endregion

        #region Editor interface methods

        /// <summary>
        /// Override in order to get actuals on first entry to this editor
        /// </summary>
        public override MethodEditor theMethodEditor {
            get { return base.theMethodEditor; }
            // Sets the actuals to their offline look as soon as an editor is attached.
            // DistributeStatusInfo switches them to the online look when the first status arrives.
            set {
                base.theMethodEditor = value;
                SetupActuals(false);
            }
        }

        /// <summary>
        /// Gets callback for graphic for the thermal ramp.
        /// </summary>
        public event EventHandler<EventArgs> Selected;

        /// <summary>
        /// Registers this control with the graph when the ramp gains focus and raises Selected.
        /// Does nothing while m_noEvents is set.
        /// </summary>
        private void HandleEntering(object sender, EventArgs e) {
            if (m_noEvents) {
                return;
            }
            this.theMethodEditor.theGraph.Register(this);
            if (Selected != null) {
                Selected(this, EventArgs.Empty);
            }
        }

        private void PTVTemperatureRamp_RampChanged(object sender, RampTable.RampChangeEventArgs e) {
            if (!m_noEvents) {
                theMethodEditor.theGraph.Redraw(this);
            }
        }

        /// <summary>
        /// Renews the method editor before raising StateChanged, so listeners see the refreshed
        /// editor state.
        /// </summary>
        private void inletModepnl_GCMethodDataUpdated(object sender, EventArgs e) {
            theMethodEditor.Renew();
            this.OnStateChanged(e);
        }

        private void qtyProvider_StateChanged(object sender, EventArgs e) {
            this.OnStateChanged(e);
        }

        /// <summary>
        /// Applies one online or offline style to all four setpoint/actual pairs at once.
        /// </summary>
        private void SetupActuals(bool isOnline) {
            this.theMethodEditor.SetActualsLookAndFeel(isOnline, new SetpointAndActual[] { this.spactHeaterTemp, this.spactPressure, this.spactTotalFlow, this.spactSeptumPurgeFlow }, this.qtyProvider);
        }

        /// <summary>
        /// Checks for errors.
        /// </summary>
        /// <returns>True if there are no errors.</returns>
        public override bool ValidateChildren() {
            // Passes only when every field bound to qtyProvider has no error. Other child controls
            // are not checked here.
            return qtyProvider.AreOK();
        }

        /// <summary>
        /// Distributes on-line information through the editor.
        /// </summary>
        /// <param name="statusEx">The current on-line status.</param>
        public override void DistributeStatusInfo(WS7890.Client.StatusEx statusEx) {
            // Uses the heater's HasActual as the sign that actuals are not yet in online mode, so
            // the look is switched only once.
            if (!spactHeaterTemp.HasActual) {
                SetupActuals(true);
            }

            // The inlet Id indexes the status array. If the array is null or too short, the
            // actuals keep their last values. The Thermal and EPC parts are each applied only when
            // present.
            int inletId = m_gcInlet.Id;
            if (statusEx.status.Inlet != null && statusEx.status.Inlet.Length > inletId) {
                WS7890.Client.StatusInlet status = statusEx.status.Inlet[inletId];
                if (status.Thermal != null) {
                    spactHeaterTemp.Actual = status.Thermal.Actual;
                }
                if (status.EPC != null) {
                    spactPressure.Actual = status.EPC.PressureActual;
                    spactTotalFlow.Actual = status.EPC.FlowActual;
                    spactSeptumPurgeFlow.Actual = status.EPC.SP_Actual;
                }
            }
        }

        public override GasChromatograph GC {
            // A null value is ignored. Otherwise the inlet's method is completed with defaults and
            // loaded. If the inlet has no method yet, a new one is built here but is stored on the
            // inlet only by a later Extract.
            set {
                if (value != null) {
                    m_GC = value;
                    WS7890.Client.InletMethod method = m_gcInlet != null ? m_gcInlet.Method : null;
                    SetDefaultSetpoints(ref method);
                    this.SetEditor(method);
                }
            }
        }

        /// <summary>
        /// Fills in only sections that are null, so existing values are never overwritten. The ref
        /// parameter lets a null method be replaced by a new object for the caller. For example, if
        /// Setpoints is null, the new section gets a septum purge of 2.00 switched On and a total
        /// flow of 0 switched Off. The later checks still fill nested sections even when Setpoints
        /// already existed.
        /// </summary>
        private void SetDefaultSetpoints(ref WS7890.Client.InletMethod gcinlet) {
            if (gcinlet == null) {
                gcinlet = new WS7890.Client.InletMethod();
                gcinlet.DeterminesReadiness = true;
            }
            if (gcinlet.Setpoints == null) {
                gcinlet.Setpoints = new WS7890.Client.InletMethodSetpoints();
                gcinlet.Setpoints.COCTrackOven = false;
                gcinlet.Setpoints.SeptumPurgeFlow = 2.00;
                gcinlet.Setpoints.SeptumPurgeState = WS7890.Client.OnOffState.On;
                gcinlet.Setpoints.TotalFlow = 0.0;
                gcinlet.Setpoints.TotalFlowState = WS7890.Client.OnOffState.Off;
            }
            if (gcinlet.Setpoints.GasSaver == null) {
                gcinlet.Setpoints.GasSaver = new WS7890.Client.InletGasSaverControl();
                gcinlet.Setpoints.GasSaver.Flow = 0.0;
                gcinlet.Setpoints.GasSaver.State = WS7890.Client.OnOffState.Off;
                gcinlet.Setpoints.GasSaver.Time = 0.0;
            }
            if (gcinlet.Setpoints.Operation == null) {
                gcinlet.Setpoints.Operation = new WS7890.Client.InletMethodSetpointsOperation();
                gcinlet.Setpoints.Operation.Mode = WS7890.Client.InletMethodSetpointsOperationMode.Pulsed_Splitless;
                gcinlet.Setpoints.Operation.PulsePressure = 0.0;
                gcinlet.Setpoints.Operation.PulseTime = 0.0;
                gcinlet.Setpoints.Operation.PurgeFlow = 0.0;
                gcinlet.Setpoints.Operation.PurgeTime = 1.0;
                gcinlet.Setpoints.Operation.VentPressure = 0.0;
                gcinlet.Setpoints.Operation.VentFlow = 0.0;
                gcinlet.Setpoints.Operation.VentTime = 0.0;
                gcinlet.Setpoints.Operation.SplitRatio = 0.0;
            }
            if (gcinlet.Setpoints.Pressure == null) {
                gcinlet.Setpoints.Pressure = new WS7890.Client.RampControl();
                gcinlet.Setpoints.Pressure.InitialHoldTime = 0.0;
                gcinlet.Setpoints.Pressure.InitialValue = 0.0;
                gcinlet.Setpoints.Pressure.State = WS7890.Client.OnOffState.Off;
            }
            if (gcinlet.Setpoints.Temperature == null) {
                gcinlet.Setpoints.Temperature = new WS7890.Client.RampControl();
                gcinlet.Setpoints.Temperature.InitialHoldTime = 0.0;
                gcinlet.Setpoints.Temperature.InitialValue = 50.0;
                gcinlet.Setpoints.Temperature.State = WS7890.Client.OnOffState.On;
            }
            if (gcinlet.Setpoints.Cryo == null) {
                gcinlet.Setpoints.Cryo = new WS7890.Client.CryoControl();
                gcinlet.Setpoints.Cryo.UseCryo = WS7890.Client.OnOffState.Off;
                gcinlet.Setpoints.Cryo.UseTemp = 0.0;
                gcinlet.Setpoints.Cryo.TimeoutDetection = WS7890.Client.OnOffState.Off;
                gcinlet.Setpoints.Cryo.Timeout = 0.0;
                gcinlet.Setpoints.Cryo.FaultDetection = WS7890.Client.OnOffState.Off;
                gcinlet.Setpoints.Cryo.QuickCool = WS7890.Client.OnOffState.Off;
            }
        }

        /// <summary>
        /// Runs with events muted. It sets the metadata ranges first, then loads the mode panel for
        /// connection 0, then sets visibility and flow limits, and finally loads the values.
        /// </summary>
        private void SetEditor(WS7890.Client.InletMethod inlet) {
            m_noEvents = true;

            m_HasCapillaryColumn = m_gcInlet.CheckForCapillaryColumn();


            WS7890.Client.InletMetadataType metadata = m_gcInlet.Metadata();
            spactSeptumPurgeFlow.SetSetpointRange(metadata.SeptumPurgeFlow.Minimum, metadata.SeptumPurgeFlow.Maximum);
            // RefreshUI later resets this range using the cryo-dependent lower limit.
            PTVTemperatureRamp.SetValueRange(metadata.Temperatures.Minimum, metadata.Temperatures.Maximum);
            this.qtyProvider.SetRange(PTVTemperatureRamp.Rates, metadata.TemperatureRamps.Minimum, metadata.TemperatureRamps.Maximum);

            inletModepnl.Inlet = m_gcInlet;
            inletModepnl.Load_Panel(m_gcInlet.TypeId, m_HasCapillaryColumn, m_GC, m_gcInlet.GetConnectedColumn(m_gcInlet.ConnectionId(0)), m_gcInlet.ConnectionId(0));
            inletModepnl.ParentUserControl = this;
            inletModepnl.SetEditor(inlet);

            // Shows and enables the gas saver only when a capillary column is connected.
            // SetModeDependencies may still disable it for ColdInject.
            grpPTVGasSaver.Visible = grpPTVGasSaver.Enabled = m_HasCapillaryColumn;

            // An inlet without a heater hides the temperature setpoint and ramp. Nothing here
            // shows them again.
            if (!m_gcInlet.HasHeater) {
                spactHeaterTemp.Visible = false;
                PTVTemperatureRamp.Visible = false;
            }

            // Runs before RefreshUI, so the total-flow minimum comes from the septum purge
            // setpoint already shown, not from the method being loaded.
            SetFlowLimits();

            RefreshUI(inlet);
            AddLinerButton(m_gcInlet, this.flpLinerInfo);
            m_noEvents = false;

        }

        /// <summary>
        /// Change limits on various flow textboxes based on choice of column and inlet mode.
        /// </summary>
        private void SetFlowLimits() {
            // Takes the limits of flow channel 0. The gas saver keeps its own minimum and the
            // channel maximum. Total flow and post-run flow may not go below the septum purge
            // setpoint. For example, with a purge of 3 and a maximum of 1000, total flow is
            // limited to 3..1000.
            var flowLimits = m_gcInlet.FlowRange(0);
            this.qtyProvider.SetRange(txtPTVGasSaverFlow, GasSaverFlow.Minimum, flowLimits.Maximum);
            flowLimits.Minimum = spactSeptumPurgeFlow.Setpoint;

            this.spactTotalFlow.SetSetpointRange(flowLimits.Minimum, flowLimits.Maximum);
            this.qtyProvider.SetRange(txtPRTotalFlow, flowLimits.Minimum, flowLimits.Maximum);
        }

        /// <summary>
        /// Copies every section of the method into the widgets with bRefreshing set.
        /// SetDefaultSetpoints must have run first, because GasSaver, Temperature, Pressure and
        /// Operation are dereferenced without null checks.
        /// </summary>
        private void RefreshUI(WS7890.Client.InletMethod method) {
            bRefreshing = true;
            WS7890.Client.InletMetadataType metadata = m_gcInlet.Metadata();

            // Starts from the PTV default minimum temperature. When cryo is fitted, the cryo type
            // replaces this value: CO2 and N2 have their own limits, and any other type uses the
            // air-cryo minimum.
            double limit = Supplier.Current.Inlet.PTV.Temperatures.Minimum;

            if (m_gcInlet.HasCryo) {
                cryoParameters.Visible = true;
                cryoParameters.CryoType = m_gcInlet.Configuration.CryoType;
                cryoParameters.Enabled = true;
                cryoParameters.Setpoints = method.Setpoints.Cryo;
                cryoParameters.SetUseTempLimits(Cryo.Used.Minimum, Cryo.Used.Maximum);
                cryoParameters.SetTimeoutLimits(Cryo.Timeout.Minimum, Cryo.Timeout.Maximum);

                switch (m_gcInlet.Configuration.CryoType)
                {
                    case WS7890.Client.CryoTypeID.CO2: //CO2 cryo
                        limit = PTV2.Temperatures.MinimumCO2Cryo;
                        break;
                    case WS7890.Client.CryoTypeID.N2: //N2 cryo
                        limit = PTV2.Temperatures.MinimumN2Cryo;
                        break;
                    default: //air cryo
                        limit = GCInlet.CRYO_AIR_TEMPERATURE_RANGE_MIN;
                        break;
                }
            }
            else
            {
                cryoParameters.CryoType = WS7890.Client.CryoTypeID.NoCryo;
            }

            PTVTemperatureRamp.SetValueRange(limit, Supplier.Current.Inlet.PTV.Temperatures.Maximum);
            this.qtyProvider.SetDGMaximumValue(PTVTemperatureRamp.Rates, metadata.TemperatureRamps.Maximum);

            spactHeaterTemp.SetpointTurnedOn = (method.Setpoints.Temperature.State == WS7890.Client.OnOffState.On);
            // Pressure on/off is read from the inlet's channel 0 state, not from the method's
            // Pressure.State. Extract keeps the two in step.
            spactPressure.SetpointTurnedOn = (m_gcInlet.GetState(0) == WS7890.Client.OnOffState.On);
            spactPressure.Setpoint = method.Setpoints.Pressure.InitialValue;
            spactTotalFlow.Setpoint = method.Setpoints.TotalFlow;
            PTVTemperatureRamp.SetRamps(method.Setpoints.Temperature, 10, m_GC.RunTime());

            spactSeptumPurgeFlow.SetpointTurnedOn = (method.Setpoints.SeptumPurgeState == WS7890.Client.OnOffState.On);
            spactSeptumPurgeFlow.Setpoint = method.Setpoints.SeptumPurgeFlow;

            // Without a PostRun section, the post-run flow box keeps whatever value it showed
            // before.
            if (method.Setpoints.PostRun != null) {
                qtyProvider.SetRawValue(txtPRTotalFlow, method.Setpoints.PostRun.TotalFlow);
            }

            chkPTVGasSaver.Checked = (method.Setpoints.GasSaver.State == WS7890.Client.OnOffState.On);
            qtyProvider.SetRawValue(txtPTVGasSaverFlow, method.Setpoints.GasSaver.Flow);
            qtyProvider.SetRawValue(txtPTVGasSaverTime, method.Setpoints.GasSaver.Time);

            if (method.Setpoints.SeptumPurgeSwitching) {
                cboSeptumPurgeFlowMode.Text = i18N.SEPTUM_PURGE_MODE_Switched;
            } else {
                cboSeptumPurgeFlowMode.Text = i18N.SEPTUM_PURGE_MODE_Standard;
            }

            // Must follow the pressure on/off assignment above, because SetModeDependencies reads
            // that state to decide whether total flow is enabled.
            SetModeDependencies(method.Setpoints.Operation.Mode);
            this.inletModepnl.RefreshUI(method);

            bRefreshing = false;
        }

        /// <summary>
        /// Hands additional mode dependencies
        /// </summary>
        /// <param name="mode"></param>
        private void SetModeDependencies(WS7890.Client.InletMethodSetpointsOperationMode mode) {
            // Reads the pressure on/off state at call time, so the total-flow enabling follows the
            // last value set on spactPressure.
            bool state = spactPressure.SetpointTurnedOn;
            // Unknown reuses the last known mode. spactPressure_SetpointOnOff relies on
            // this to re-evaluate only the pressure-dependent enabling without knowing the current
            // mode.
            if (mode == WS7890.Client.InletMethodSetpointsOperationMode.Unknown) {
                mode = m_lastMode;
            } else {
                m_lastMode = mode;
            }
            if (mode != WS7890.Client.InletMethodSetpointsOperationMode.Unknown)
            {
                m_isSplitlessMode = GCInlet.IsSplitless(mode);
            }

            // In splitless modes the purge mode choice is available, and total flow can be edited
            // only with pressure on and no capillary column. In other modes the purge mode is
            // locked and a tooltip explains why.
            if (m_isSplitlessMode) {
                cboSeptumPurgeFlowMode.Enabled = true;
                m_SeptumPurgeFlowToolTip.SetToolTip(this.lblSeptumPurgeFlowMode, String.Empty);
                spactTotalFlow.SetpointEnabled = state && !m_HasCapillaryColumn;
            } else {
                cboSeptumPurgeFlowMode.Enabled = false;
                m_SeptumPurgeFlowToolTip.SetToolTip(this.lblSeptumPurgeFlowMode, i18N.SeptumPurgeFlowToolTip);
                spactTotalFlow.SetpointEnabled = state;
            }
            
            // ColdInject overrides the branch above: it locks the purge mode, total flow and the
            // gas saver whatever the splitless result was.
            if (mode == WS7890.Client.InletMethodSetpointsOperationMode.ColdInject) {
                cboSeptumPurgeFlowMode.Enabled = false;
                m_SeptumPurgeFlowToolTip.SetToolTip(this.lblSeptumPurgeFlowMode, i18N.SeptumPurgeFlowToolTip);
                spactTotalFlow.SetpointEnabled = false;
                grpPTVGasSaver.Enabled = false;
            } else {
                this.grpPTVGasSaver.Enabled = m_HasCapillaryColumn;
            }

            // Total flow is hidden only in Constant mode. When an Unknown mode cannot be resolved,
            // this stays visible.
            this.spactTotalFlow.Visible = mode != WS7890.Client.InletMethodSetpointsOperationMode.Constant;
        }

        /// <summary>
        /// Writes the widgets back into the inlet's method, completing and reattaching it first so
        /// that default sections are stored on the inlet. The pressure switch drives three values:
        /// TotalFlowState, Pressure.State and the channel 0 state.
        /// </summary>
        public override void Extract() {
            m_noEvents = true;
            WS7890.Client.InletMethod gcinlet = m_gcInlet.Method;
            SetDefaultSetpoints(ref gcinlet);
            m_gcInlet.Method = gcinlet;

            gcinlet.Setpoints.TotalFlowState = gcinlet.Setpoints.Pressure.State =
              spactPressure.SetpointTurnedOn ? WS7890.Client.OnOffState.On : WS7890.Client.OnOffState.Off;
            m_gcInlet.SetState(0,
              spactPressure.SetpointTurnedOn ? WS7890.Client.OnOffState.On : WS7890.Client.OnOffState.Off);
            gcinlet.Setpoints.Pressure.InitialValue = spactPressure.Setpoint;

            if (m_gcInlet.HasHeater) {
                // Replaces the whole temperature ramp with a new one from the table, then sets its
                // state from the heater switch.
                gcinlet.Setpoints.Temperature = PTVTemperatureRamp.GetWSDLRamps();
                gcinlet.Setpoints.Temperature.State = spactHeaterTemp.SetpointTurnedOn ? WS7890.Client.OnOffState.On : WS7890.Client.OnOffState.Off;
            }

            if (gcinlet.Setpoints.PostRun != null) {
                gcinlet.Setpoints.PostRun.TotalFlow = qtyProvider.GetRawValue(txtPRTotalFlow);
            }
            gcinlet.Setpoints.TotalFlow = spactTotalFlow.Setpoint;

            gcinlet.Setpoints.SeptumPurgeState = spactSeptumPurgeFlow.SetpointTurnedOn ? WS7890.Client.OnOffState.On : WS7890.Client.OnOffState.Off;
            gcinlet.Setpoints.SeptumPurgeFlow = spactSeptumPurgeFlow.Setpoint;
            // Any combo text other than the Standard entry counts as switched.
            gcinlet.Setpoints.SeptumPurgeSwitching = cboSeptumPurgeFlowMode.Text != i18N.SEPTUM_PURGE_MODE_Standard;

            gcinlet.Setpoints.GasSaver.State = chkPTVGasSaver.Checked ? WS7890.Client.OnOffState.On : WS7890.Client.OnOffState.Off;
            gcinlet.Setpoints.GasSaver.Flow = qtyProvider.GetRawValue(txtPTVGasSaverFlow);
            gcinlet.Setpoints.GasSaver.Time = qtyProvider.GetRawValue(txtPTVGasSaverTime);

            cryoParameters.GetSetpoints(gcinlet.Setpoints.Cryo);
            // The mode panel writes its own fields and returns a limit that becomes the minimum
            // allowed gas saver time.
            double limit = inletModepnl.Extract(gcinlet);
            qtyProvider.SetMinimumValue(txtPTVGasSaverTime, limit);
            m_noEvents = false;
        }

        private void txtEditor_Validating(object sender, CancelEventArgs e) {
            try {
                Extract();
            } catch {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Has a side effect: with channel-partner labels, it also writes the inlet's name into the
        /// liner label.
        /// </summary>
        public override string Label {
            get {
                if (m_gcInlet.HasChannelPartnerLabels)
                {
                    PTV2Inlet.Text = m_gcInlet.Name;
                    return m_gcInlet.Name;
                }
                else
                {
                    return i18N.LabelPTV2;
                }
            }
        }

        public override string HelpTopic {
            get { return "Acquisition/inlet/mm/MMI_PtvInlet.htm"; }
        }

        /// <summary>
        /// If the component is not a PTV2Inlet, the cast yields null and the GC setter passes a new
        /// default method on to SetEditor.
        /// </summary>
        public void InitializeSubcomponent(GasChromatograph gc, GCComponent component) {
            m_gcInlet = component as PTV2Inlet;
            this.GC = gc;
        }

        private void inletModepnl_InletModeChangeEvent(object sender, GC7890InletModeChangeEventArgs e) {
            SetModeDependencies(e.mode);
        }

        /// <summary>
        /// Reloads every widget from the inlet's method when the mode panel asks for it.
        /// </summary>
        private void inletModepnl_InletTimeToRefreshEvent(object sender, GC7890InletTimeToRefreshEventArgs e) {
            RefreshUI(e.inlet.Method);
        }


        /// <summary>
        /// Writes the widgets back into the method first, so that the flow limits and the column
        /// calculation use the values just edited. With a capillary column, the column flow and
        /// inlet flows are recomputed from the current pressure setpoint and then redisplayed.
        /// </summary>
        private void ValidateHandler() {
            Extract();

            SetFlowLimits();

            if (m_HasCapillaryColumn) {
                m_gcInlet.UpdateColumnFlow(m_gcInlet.Method.Setpoints.Pressure.InitialValue);
                int connectedColId = m_gcInlet.GetConnectedColumn(m_gcInlet.ConnectionId(0));
                UIShared.Pneumatics conditions = m_GC.GCColumns.GetPneumatics(connectedColId, 0, spactPressure.Setpoint, 'P');
                m_gcInlet.UpdateFlowValues(GCInlet.FlowCalcChange.ColumnPressure, conditions, 0);
                RefreshUI(m_gcInlet.Method);
            }
        }

        /// <summary>
        /// Same as ValidateHandler, but marks total flow as the changed quantity. For the enhanced
        /// one-stage sample station model, its carrier flow is then subtracted: a computed total
        /// flow of 50 with a carrier flow of 5 is stored as 45.
        /// </summary>
        private void ValidateHandlerForTotalFlow() {
            Extract();

            SetFlowLimits();

            if (m_HasCapillaryColumn) {
                m_gcInlet.UpdateColumnFlow(m_gcInlet.Method.Setpoints.Pressure.InitialValue);
                int connectedColId = m_gcInlet.GetConnectedColumn(m_gcInlet.ConnectionId(0));
                UIShared.Pneumatics conditions = m_GC.GCColumns.GetPneumatics(connectedColId, 0, spactPressure.Setpoint, 'P');
                m_gcInlet.UpdateFlowValues(GCInlet.FlowCalcChange.TotalFlow, conditions, 0);

                if (m_GC.MSS != null && m_GC.MSS.FixConfig.Model.Equals(MINISampleStation.ENHANCED_ONESTAGE_TD))
                {
                    m_gcInlet.Method.Setpoints.TotalFlow = m_gcInlet.Method.Setpoints.TotalFlow - m_GC.MSS.Method.Setpoints.CarrierFlow;
                }

                RefreshUI(m_gcInlet.Method);
            }
        }

        private void txtPTVPressure_Validated(object sender, EventArgs e) {
            ValidateHandler();
        }

        private void txtPTVTotalFlow_Validated(object sender, EventArgs e) {
            // Recalculates only when the shown total flow differs from the stored one, so leaving
            // the field without a change does nothing.
            if (spactTotalFlow.Setpoint != m_gcInlet.Method.Setpoints.TotalFlow) {
                ValidateHandlerForTotalFlow();
            }
        }

        private void txtPTVSeptumPurge_Validated(object sender, EventArgs e) {
            // A septum purge flow edit triggers recalculation only while septum purge is switched
            // on.
            if (spactSeptumPurgeFlow.SetpointTurnedOn) {
                ValidateHandler();
            }
        }

        private void chkPTVSeptumPurge_CheckedChanged(object sender, EventArgs e) {
            if (!bRefreshing) {
                ValidateHandler();
            }
        }

        /// <summary>
        /// Passing Unknown reuses the last applied mode, so only the pressure-dependent enabling is
        /// re-evaluated.
        /// </summary>
        private void spactPressure_SetpointOnOff(object sender, EventArgs e) {
            this.SetModeDependencies(WS7890.Client.InletMethodSetpointsOperationMode.Unknown);
        }

        #endregion

        #region Accessors for the thermal ramp graphic

        /// <summary>
        /// Gets display name for Inlet PTV.
        /// </summary>
        public string DisplayName {
            get {
                return m_gcInlet.Name;
            }
        }

        /// <summary>
        /// Reads the current ramp table and hands it to the shared graph as a temperature program.
        /// </summary>
        public void RegraphRequest() {
            RampProgram viewProgram = PTVTemperatureRamp.ReadRamps();
            theMethodEditor.theGraph.SetOtherRamp(viewProgram, UnitsTypes.Temperature);
        }
        #endregion
    }
}
