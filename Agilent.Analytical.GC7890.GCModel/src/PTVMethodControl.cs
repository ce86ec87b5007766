/*
 * Edits the method setpoints of one PTV inlet in a Windows Forms user control and writes them back
 * into that inlet's method. InitializeSubcomponent stores the inlet and assigns GC, whose setter
 * fills missing setpoint sections with defaults and calls SetEditor; SetEditor applies metadata
 * ranges, loads the mode panel and calls RefreshUI to copy method values into the controls. Edits
 * flow back through Validated handlers into Extract, which writes control values into the inlet's
 * method; with a capillary column the handlers then recompute flows and redisplay them. The
 * m_noEvents and bRefreshing flags mute graph and septum-purge handlers while the code itself
 * writes to the controls. Status updates fill the actual-value columns, and the temperature ramp
 * is shared with the method editor's graph through the graph client members.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Agilent.Analytical.UIShared;
using Agilent.Analytical.WS7890.Client;
using Agilent.Analytical.GC7890.WSMetadata.Extensions;
using Agilent.Analytical.GC7890.WSMetadata;

namespace Agilent.Analytical.GC7890.GCModel
{
	/// <summary>
	/// Summary description for PTVMethod.
	/// </summary>
	public class PTVMethodControl : GCComponentEditor, IGCSubcomponentEditor, Agilent.Analytical.UIShared.IGraphClient
	{		
		private Label lblPTVGasSaverTime;
		private TextBox txtPTVGasSaverTime;
		private GroupBox grpPTVGasSaver;
		private TextBox txtPTVGasSaverFlow;
		private CheckBox chkPTVGasSaver;
		private GroupBox grpPTVMode;
		private Label PTVInlet;
		private Agilent.Analytical.GC7890.Ramp PTVTemperatureRamp;
		/// <summary>
		/// Holds the units type and min/max range of each numeric control; ValidateChildren reports
		/// only its AreOK result, and SetEditor, SetFlowLimits, RefreshUI and Extract narrow its
		/// ranges at run time.
		/// </summary>
		private QuantityProvider qtyProvider;
		/// <summary>
		/// Mode sub-panel for the inlet; it raises a mode-change event that re-runs
		/// SetModeDependencies and a refresh event that re-runs RefreshUI.
		/// </summary>
		private InletMode inletModepnl;
		private GroupBox grpSSSetpoints;
		private SetpointAndActual spactSeptumPurgeFlow;
		private SetpointAndActual spactTotalFlow;
		private SetpointAndActual spactPressure;
		private SetpointAndActual spactHeaterTemp;
		private ctlCryoParameters cryoParameters;
		private FlowLayoutPanel flpLinerInfo;
        private IContainer components; 
		#region Misc
		/// <summary>
		/// Set by InitializeSubcomponent before GC is assigned; SetEditor, RefreshUI, Extract and
		/// the validation handlers read it without a null check, so they need it set first.
		/// </summary>
		private PTVInlet m_gcInlet = null;
		/// <summary>
		/// Computed in SetEditor; it decides gas saver visibility, whether total flow stays
		/// editable in splitless mode, and whether the validation handlers recompute column flows.
		/// </summary>
		private bool m_HasCapillaryColumn;
		#endregion
		#region Constructor and Destructor(Dispose)
		/// <summary>
		/// The components container also owns qtyProvider, because the provider is constructed with
		/// it in InitializeComponent.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                if (components != null)
                {
                    components.Dispose();
                }
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PTVMethodControl));
            this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
            this.txtPTVGasSaverTime = new System.Windows.Forms.TextBox();
            this.txtPTVGasSaverFlow = new System.Windows.Forms.TextBox();
            this.PTVTemperatureRamp = new Agilent.Analytical.GC7890.Ramp();
            this.spactSeptumPurgeFlow = new Agilent.Analytical.UIShared.SetpointAndActual();
            this.spactTotalFlow = new Agilent.Analytical.UIShared.SetpointAndActual();
            this.spactPressure = new Agilent.Analytical.UIShared.SetpointAndActual();
            this.spactHeaterTemp = new Agilent.Analytical.UIShared.SetpointAndActual();
            this.cryoParameters = new Agilent.Analytical.GC7890.GCModel.ctlCryoParameters();
            this.lblPTVGasSaverTime = new System.Windows.Forms.Label();
            this.grpPTVGasSaver = new System.Windows.Forms.GroupBox();
            this.chkPTVGasSaver = new System.Windows.Forms.CheckBox();
            this.grpPTVMode = new System.Windows.Forms.GroupBox();
            this.inletModepnl = new Agilent.Analytical.GC7890.GCModel.InletMode();
            this.PTVInlet = new System.Windows.Forms.Label();
            this.grpSSSetpoints = new System.Windows.Forms.GroupBox();
            this.flpLinerInfo = new System.Windows.Forms.FlowLayoutPanel();
            this.grpPTVGasSaver.SuspendLayout();
            this.grpPTVMode.SuspendLayout();
            this.grpSSSetpoints.SuspendLayout();
            this.flpLinerInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // qtyProvider
            // 
            this.qtyProvider.Errors = null;
            this.qtyProvider.Tools = null;
            this.qtyProvider.SetA0_UnitsType(this.txtPTVGasSaverTime, Agilent.Analytical.UIShared.UnitsTypes.Time);
            resources.ApplyResources(this.txtPTVGasSaverTime, "txtPTVGasSaverTime");
            this.qtyProvider.SetMaximumValue(this.txtPTVGasSaverTime, 999.99D);
            this.qtyProvider.SetMinimumValue(this.txtPTVGasSaverTime, 0D);
            this.txtPTVGasSaverTime.Name = "txtPTVGasSaverTime";
            // 
            // txtPTVGasSaverFlow
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtPTVGasSaverFlow, Agilent.Analytical.UIShared.UnitsTypes.Flow);
            resources.ApplyResources(this.txtPTVGasSaverFlow, "txtPTVGasSaverFlow");
            this.qtyProvider.SetMaximumValue(this.txtPTVGasSaverFlow, 1000D);
            this.qtyProvider.SetMinimumValue(this.txtPTVGasSaverFlow, -1000D);
            this.txtPTVGasSaverFlow.Name = "txtPTVGasSaverFlow";
            // 
            // PTVTemperatureRamp
            // 
            this.qtyProvider.SetA0_UnitsType(this.PTVTemperatureRamp, Agilent.Analytical.UIShared.UnitsTypes.Temperature);
            resources.ApplyResources(this.PTVTemperatureRamp, "PTVTemperatureRamp");
            this.qtyProvider.SetMaximumValue(this.PTVTemperatureRamp, 400D);
            this.qtyProvider.SetMinimumValue(this.PTVTemperatureRamp, 0D);
            this.PTVTemperatureRamp.Name = "PTVTemperatureRamp";
            this.PTVTemperatureRamp.PostRunExists = false;
            this.PTVTemperatureRamp.ReadOnly = false;
            this.PTVTemperatureRamp.RunTime = 0D;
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
            this.qtyProvider.SetMaximumValue(this.spactSeptumPurgeFlow, 1000D);
            this.qtyProvider.SetMinimumValue(this.spactSeptumPurgeFlow, 0D);
            this.spactSeptumPurgeFlow.Name = "spactSeptumPurgeFlow";
            this.spactSeptumPurgeFlow.Setpoint = 0;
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
            this.qtyProvider.SetMaximumValue(this.spactTotalFlow, 1000D);
            this.qtyProvider.SetMinimumValue(this.spactTotalFlow, 0D);
            this.spactTotalFlow.Name = "spactTotalFlow";
            this.spactTotalFlow.Setpoint = 0;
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
            this.qtyProvider.SetMaximumValue(this.spactPressure, 6894757.293168362D);
            this.qtyProvider.SetMinimumValue(this.spactPressure, 0D);
            this.spactPressure.Name = "spactPressure";
            this.spactPressure.Setpoint = 0;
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
            this.qtyProvider.SetMaximumValue(this.spactHeaterTemp, 400D);
            this.qtyProvider.SetMinimumValue(this.spactHeaterTemp, 0D);
            this.spactHeaterTemp.Name = "spactHeaterTemp";
            this.spactHeaterTemp.Setpoint = 0;
            this.spactHeaterTemp.SetpointBackColor = System.Drawing.SystemColors.Window;
            this.spactHeaterTemp.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spactHeaterTemp.SetpointForeColor = System.Drawing.SystemColors.WindowText;
            this.spactHeaterTemp.SetpointTurnedOn = true;
            this.spactHeaterTemp.ShowActualHeader = true;
            this.spactHeaterTemp.ShowHeaders = true;
            // 
            // cryoParameters
            // 
            resources.ApplyResources(this.cryoParameters, "cryoParameters");
            this.cryoParameters.Name = "cryoParameters";
            // 
            // lblPTVGasSaverTime
            // 
            resources.ApplyResources(this.lblPTVGasSaverTime, "lblPTVGasSaverTime");
            this.lblPTVGasSaverTime.Name = "lblPTVGasSaverTime";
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
            // chkPTVGasSaver
            // 
            resources.ApplyResources(this.chkPTVGasSaver, "chkPTVGasSaver");
            this.chkPTVGasSaver.Name = "chkPTVGasSaver";
            this.chkPTVGasSaver.UseVisualStyleBackColor = true;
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
            this.inletModepnl.InletModeChangeEvent += new System.EventHandler<GC7890InletModeChangeEventArgs>(this.inletModepnl_InletModeChangeEvent);
            this.inletModepnl.InletTimeToRefreshEvent += new System.EventHandler<GC7890InletTimeToRefreshEventArgs>(this.inletModepnl_InletTimeToRefreshEvent);
            // 
            // PTVInlet
            // 
            resources.ApplyResources(this.PTVInlet, "PTVInlet");
            this.PTVInlet.Name = "PTVInlet";
            // 
            // grpSSSetpoints
            // 
            this.grpSSSetpoints.Controls.Add(this.spactSeptumPurgeFlow);
            this.grpSSSetpoints.Controls.Add(this.spactTotalFlow);
            this.grpSSSetpoints.Controls.Add(this.spactPressure);
            this.grpSSSetpoints.Controls.Add(this.spactHeaterTemp);
            resources.ApplyResources(this.grpSSSetpoints, "grpSSSetpoints");
            this.grpSSSetpoints.Name = "grpSSSetpoints";
            this.grpSSSetpoints.TabStop = false;
            // 
            // flpLinerInfo
            // 
            this.flpLinerInfo.Controls.Add(this.PTVInlet);
            resources.ApplyResources(this.flpLinerInfo, "flpLinerInfo");
            this.flpLinerInfo.Name = "flpLinerInfo";
            // 
            // PTVMethodControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flpLinerInfo);
            this.Controls.Add(this.cryoParameters);
            this.Controls.Add(this.grpPTVMode);
            this.Controls.Add(this.grpSSSetpoints);
            this.Controls.Add(this.grpPTVGasSaver);
            this.Controls.Add(this.PTVTemperatureRamp);
            this.Name = "PTVMethodControl";
            this.grpPTVGasSaver.ResumeLayout(false);
            this.grpPTVGasSaver.PerformLayout();
            this.grpPTVMode.ResumeLayout(false);
            this.grpSSSetpoints.ResumeLayout(false);
            this.flpLinerInfo.ResumeLayout(false);
            this.flpLinerInfo.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

        #region Interlock for switching of GCControls

        /// <summary>
        /// Backing delegate for the Selected event; HandleEntering invokes it after registering
        /// with the graph.
        /// </summary>
        private EventHandler<EventArgs> k;
        /// <summary>
        /// Last known splitless state; it is kept when SetModeDependencies receives Unknown, so
        /// toggling pressure reuses the previous mode.
        /// </summary>
        private bool m_isSplitlessMode = false;

        public event EventHandler<EventArgs> Selected
        {
            add { k += value; }
            remove { k -= value; }
        }
        #endregion Interlock for switching of GCControls

        #region Constructor - PTVMethod
        /// <summary>
        /// Handlers are attached after InitializeComponent because the child controls must exist
        /// first; pressure is hooked on its inner setpoint text box, while total flow and septum
        /// purge are hooked on the whole SetpointAndActual control.
        /// </summary>
        public PTVMethodControl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            spactPressure.SetpointTextBox.Validated += new EventHandler(txtPTVPressure_Validated);
            spactTotalFlow.Validated += new EventHandler(txtPTVTotalFlow_Validated);
            spactSeptumPurgeFlow.Validated += new EventHandler(txtPTVSeptumPurge_Validated);
            spactSeptumPurgeFlow.SetpointOnOff += new SetpointOnOffEvent(chkPTVSeptumPurge_CheckedChanged);
            spactPressure.SetpointOnOff += new SetpointOnOffEvent(spactPressure_SetpointOnOff);
            Utility.DisableCheckBoxSiblings(chkPTVGasSaver);
            cryoParameters.SetQuickCool(GCModel.i18N.CryoFastCooldown);
            qtyProvider.StartupBinding();
            PTVTemperatureRamp.SetLinkedField(spactHeaterTemp);
            qtyProvider.StateChanged += new EventHandler<EventArgs>(qtyProvider_StateChanged);
            PTVTemperatureRamp.RampChanged += new EventHandler<RampTable.RampChangeEventArgs>(PTVTemperatureRamp_RampChanged);
            // Entering the ramp table makes this control the graph's client and raises Selected.
            PTVTemperatureRamp.Enter+=new EventHandler(HandleEntering);
		}
        #endregion

        /// <summary>
        /// Setting the editor first stores it in the base, then applies the offline look to the
        /// actual fields, which needs theMethodEditor already set.
        /// </summary>
        public override MethodEditor theMethodEditor
        {
            get
            {
                return base.theMethodEditor;
            }
            set
            {
                base.theMethodEditor = value;
                this.SetupActuals(false);
            }
        }

        /// <summary>
        /// Skipped while m_noEvents is set, so focus moves caused by SetEditor or Extract do not
        /// re-register the graph or raise Selected.
        /// </summary>
        private void HandleEntering(object sender, EventArgs e)
        {
            if (m_noEvents) return;
            theMethodEditor.theGraph.Register(this);
            if (null != k) k(this, EventArgs.Empty);
        }
        
        private void PTVTemperatureRamp_RampChanged(object sender, RampTable.RampChangeEventArgs e)
        {
            if (!m_noEvents)
            {
                // Calls back to DisplayName and RegraphRequest to update graph.
                theMethodEditor.theGraph.Redraw(this);
            }
        }

        /// <summary>
        /// Forwards quantity-provider state changes through OnStateChanged so listeners on this
        /// editor learn when entered values become valid or invalid.
        /// </summary>
        private void qtyProvider_StateChanged(object sender, EventArgs e)
        {
            OnStateChanged(e);
        }

        /// <summary>
        /// Passes all four setpoint/actual pairs and the quantity provider to the method editor,
        /// which applies the online or offline appearance.
        /// </summary>
        private void SetupActuals(bool isOnline)
        {
            theMethodEditor.SetActualsLookAndFeel(isOnline, new SetpointAndActual[] { 
                this.spactHeaterTemp, 
                this.spactPressure, 
                this.spactTotalFlow, 
                this.spactSeptumPurgeFlow }, this.qtyProvider);
        }

        public override bool ValidateChildren()
        {
            return this.qtyProvider.AreOK();
        }

        #region DistributeStatusInfo
        /// <summary>
        /// Switches the actual fields to the online look once: the first status arrives while
        /// spactHeaterTemp has no actual, later calls skip SetupActuals.
        /// </summary>
        public override void DistributeStatusInfo(Agilent.Analytical.WS7890.Client.StatusEx statusEx)
        {
            if (!this.spactHeaterTemp.HasActual)
            {
                this.SetupActuals(true);
            }

            // The inlet Id indexes the status array; for example Id 1 needs at least two entries,
            // otherwise nothing is updated.
            int slot = m_gcInlet.Id;
            if (statusEx.status.Inlet != null && statusEx.status.Inlet.Length > slot)
            {
                StatusInlet statusInlet = statusEx.status.Inlet[slot];
                // A missing Thermal or EPC section leaves the previous actual values on screen.
                if (statusInlet.Thermal != null) 
                {
                    this.spactHeaterTemp.Actual = statusInlet.Thermal.Actual;
                }
                if (statusInlet.EPC != null)
                {
                    this.spactPressure.Actual = statusInlet.EPC.PressureActual;
	              	this.spactTotalFlow.Actual = statusInlet.EPC.FlowActual;
                    this.spactSeptumPurgeFlow.Actual = statusInlet.EPC.SP_Actual;
                }
            }
	    }
#endregion

        #region Set/Get and Data Validation
        /// <summary>
        /// A null GC is ignored and leaves the editor unchanged.
        /// </summary>
        public override GasChromatograph GC
		{
            set
            {
				if (value != null)
				{
					m_GC = value;
					InletMethod inl;
					if (m_gcInlet != null)
						inl = m_gcInlet.Method;
				else
						inl = (InletMethod)null;
                    
                    // Passed by ref because a null method is replaced by a new one; that new
                    // object reaches SetEditor but is stored on the inlet only when Extract runs.
                    this.SetDefaultSetpoints(ref inl);
					SetEditor(inl);
                }
            }
		}

        /// <summary>
        /// Fills only sections that are null and leaves existing ones untouched, each section
        /// independently; for example a method with setpoints but no gas saver gets gas saver Off
        /// with flow 0 and time 0, while its other sections keep their values. New methods start
        /// splitless, purge time 1, septum purge On at 2, and temperature On at 50.
        /// </summary>
        private void SetDefaultSetpoints(ref InletMethod gcinlet)
        {
            if (gcinlet == null)
            {
                gcinlet = new InletMethod();
                gcinlet.DeterminesReadiness = true;
            }
            if (gcinlet.Setpoints == null)
            {
                gcinlet.Setpoints = new InletMethodSetpoints();
                gcinlet.Setpoints.COCTrackOven = false;
                gcinlet.Setpoints.SeptumPurgeFlow = 2;
                gcinlet.Setpoints.SeptumPurgeState = OnOffState.On;
                gcinlet.Setpoints.TotalFlow = 0;
                gcinlet.Setpoints.TotalFlowState = OnOffState.Off;
            }
            if (gcinlet.Setpoints.GasSaver == null)
            {
                gcinlet.Setpoints.GasSaver = new InletGasSaverControl();
                gcinlet.Setpoints.GasSaver.Flow = 0;
                gcinlet.Setpoints.GasSaver.State = OnOffState.Off;
                gcinlet.Setpoints.GasSaver.Time = 0;
            }
            if (gcinlet.Setpoints.Operation == null)
            {
                gcinlet.Setpoints.Operation = new InletMethodSetpointsOperation();
                gcinlet.Setpoints.Operation.Mode = InletMethodSetpointsOperationMode.Splitless;
                gcinlet.Setpoints.Operation.PulsePressure = 0;
                gcinlet.Setpoints.Operation.PulseTime = 0;
                gcinlet.Setpoints.Operation.PurgeFlow = 0;
                gcinlet.Setpoints.Operation.PurgeTime = 1;
                gcinlet.Setpoints.Operation.VentPressure = 0;
                gcinlet.Setpoints.Operation.VentFlow = 0;
                gcinlet.Setpoints.Operation.VentTime = 0;
                gcinlet.Setpoints.Operation.SplitRatio = 0;
            }
            if (gcinlet.Setpoints.Pressure == null)
            {
                gcinlet.Setpoints.Pressure = new RampControl();
                gcinlet.Setpoints.Pressure.InitialHoldTime = 0;
                gcinlet.Setpoints.Pressure.InitialValue = 0;
                gcinlet.Setpoints.Pressure.State = OnOffState.Off;
            }
            if (gcinlet.Setpoints.Temperature == null)
            {
                gcinlet.Setpoints.Temperature = new RampControl();
                gcinlet.Setpoints.Temperature.InitialHoldTime = 0;
                gcinlet.Setpoints.Temperature.InitialValue = 50;
                gcinlet.Setpoints.Temperature.State = OnOffState.On;
            }
            if (gcinlet.Setpoints.Cryo == null)
            {
                gcinlet.Setpoints.Cryo = new CryoControl();
                gcinlet.Setpoints.Cryo.UseCryo = OnOffState.Off;
                gcinlet.Setpoints.Cryo.UseTemp = 0;
                gcinlet.Setpoints.Cryo.TimeoutDetection = OnOffState.Off;
                gcinlet.Setpoints.Cryo.Timeout = 0;
                gcinlet.Setpoints.Cryo.FaultDetection = OnOffState.Off;
                gcinlet.Setpoints.Cryo.QuickCool = OnOffState.Off;
            }
        }

        /// <summary>
        /// Runs with m_noEvents set so control writes do not redraw the graph; ranges and flow
        /// limits are set before RefreshUI so loaded values fall inside them, and the mode panel
        /// gets its inlet and Load_Panel before its own SetEditor.
        /// </summary>
        private void SetEditor(InletMethod inlet)
        {
            m_noEvents = true;
            this.m_HasCapillaryColumn = m_gcInlet.CheckForCapillaryColumn();
            InletMetadataType inletMetadata = m_gcInlet.Metadata();

            this.spactPressure.SetSetpointRange(inletMetadata.Pressures.Minimum, inletMetadata.Pressures.Maximum);
            this.spactSeptumPurgeFlow.SetSetpointRange(inletMetadata.SeptumPurgeFlow.Minimum, inletMetadata.SeptumPurgeFlow.Maximum);

            // RefreshUI later replaces this temperature range with one whose minimum depends on
            // the cryo type.
            PTVTemperatureRamp.SetValueRange(inletMetadata.Temperatures.Minimum, inletMetadata.Temperatures.Maximum);

            qtyProvider.SetRange(this.PTVTemperatureRamp.Rates, inletMetadata.TemperatureRamps.Minimum, inletMetadata.TemperatureRamps.Maximum);

            inletModepnl.Inlet = this.m_gcInlet;
            inletModepnl.Load_Panel(m_gcInlet.TypeId, this.m_HasCapillaryColumn, this.m_GC, m_gcInlet.GetConnectedColumn(m_gcInlet.ConnectionId(0)), m_gcInlet.ConnectionId(0));
            inletModepnl.ParentUserControl = this;
            inletModepnl.SetEditor(inlet);
            
            // The gas saver group is both shown and enabled only when a capillary column is
            // connected.
            grpPTVGasSaver.Visible = grpPTVGasSaver.Enabled = this.m_HasCapillaryColumn;

            // Without a heater both the temperature setpoint and the ramp table are hidden;
            // Extract then leaves the temperature ramp untouched.
            if (!m_gcInlet.HasHeater)
            {
                spactHeaterTemp.Visible = false;
                PTVTemperatureRamp.Visible = false;
            }

            SetFlowLimits();

            this.RefreshUI(inlet);

            this.AddLinerButton(m_gcInlet, flpLinerInfo);

            m_noEvents = false;
        }
        #region Set Flow Limits

        /// <summary>
        /// Gas saver flow may go up to the inlet's flow maximum for channel 0; total flow is
        /// bounded below by the current septum purge setpoint, e.g. purge 3 and maximum 1000 allow
        /// total flow 3 to 1000.
        /// </summary>
        private void SetFlowLimits()
        {
            ValueRange range = this.m_gcInlet.FlowRange(0);

            qtyProvider.SetRange(txtPTVGasSaverFlow, Agilent.Analytical.GC7890.WSMetadata.Extensions.Inlet.GasSaverFlow.Minimum, range.Maximum);

            range.Minimum = spactSeptumPurgeFlow.Setpoint;
            spactTotalFlow.SetSetpointRange(range.Minimum, range.Maximum);
        }

        #endregion

        /// <summary>
        /// bRefreshing is held during the whole update so the septum purge on/off handler does not
        /// call ValidateHandler while values are written in.
        /// </summary>
        private void RefreshUI(Agilent.Analytical.WS7890.Client.InletMethod method)
        {
            bRefreshing = true;
            
            double minTemp = Supplier.Current.Inlet.PTV.Temperatures.Minimum;

            if (m_gcInlet.HasCryo)
            {
                this.cryoParameters.CryoType = m_gcInlet.Configuration.CryoType;

                this.cryoParameters.Enabled = true;
                this.cryoParameters.Setpoints = method.Setpoints.Cryo;
                this.cryoParameters.SetUseTempLimits(
                    Agilent.Analytical.GC7890.WSMetadata.Extensions.Inlet.Cryo.Used.Minimum,
                    Agilent.Analytical.GC7890.WSMetadata.Extensions.Inlet.Cryo.Used.Maximum);
                this.cryoParameters.SetTimeoutLimits(
                    Agilent.Analytical.GC7890.WSMetadata.Extensions.Inlet.Cryo.Timeout.Minimum,
                    Agilent.Analytical.GC7890.WSMetadata.Extensions.Inlet.Cryo.Timeout.Maximum);

                // The lower temperature limit follows the configured cryo: AMS and LN2 take their
                // own PTV minimums, any other cryo type takes the air-cryo constant; without cryo
                // the plain PTV minimum stays.
                switch (m_gcInlet.Configuration.CryoType)
                {
                    case CryoTypeID.AMS:
                        minTemp = Supplier.Current.Inlet.PTV.Temperatures.MinimumCO2Cryo;
                        break;
                    case CryoTypeID.LN2:
                        minTemp = Supplier.Current.Inlet.PTV.Temperatures.MinimumN2Cryo;
                        break;
                    default:
                        minTemp = GCInlet.CRYO_AIR_TEMPERATURE_RANGE_MIN;
                        break;
                }
                
            }
            else
            {
                this.cryoParameters.CryoType = CryoTypeID.None;
            }
            
            PTVTemperatureRamp.SetValueRange(minTemp, Supplier.Current.Inlet.PTV.Temperatures.Maximum);
            //It's important to update the range as the range of the rate. Revus issue ZLOGIC00170343
            qtyProvider.SetDGMaximumValue(this.PTVTemperatureRamp.Rates, Supplier.Current.Inlet.PTV.TemperatureRamps.Maximum);

            this.spactHeaterTemp.SetpointTurnedOn = method.Setpoints.Temperature.State == OnOffState.On;
            // The pressure on/off state is read from the inlet's channel 0 state, not from the
            // method's pressure ramp state.
            this.spactPressure.SetpointTurnedOn = m_gcInlet.GetState(0) == OnOffState.On;

            this.spactPressure.Setpoint = method.Setpoints.Pressure.InitialValue;
            this.spactTotalFlow.Setpoint = method.Setpoints.TotalFlow;
            this.PTVTemperatureRamp.SetRamps(method.Setpoints.Temperature, 3, m_GC.RunTime());
            
            this.spactSeptumPurgeFlow.SetpointTurnedOn = method.Setpoints.SeptumPurgeState == OnOffState.On;
            this.spactSeptumPurgeFlow.Setpoint = method.Setpoints.SeptumPurgeFlow;

            this.chkPTVGasSaver.Checked = method.Setpoints.GasSaver.State == OnOffState.On;
            qtyProvider.SetRawValue(this.txtPTVGasSaverFlow, method.Setpoints.GasSaver.Flow);
            qtyProvider.SetRawValue(this.txtPTVGasSaverTime, method.Setpoints.GasSaver.Time);

            // Runs after the pressure on/off state is set above, since total flow enabling depends
            // on it.
            SetModeDependencies(method.Setpoints.Operation.Mode);
            inletModepnl.RefreshUI(method);

            bRefreshing = false;
		}

        /// <summary>
        /// Total flow is editable only while pressure is on, and in splitless mode also only
        /// without a capillary column; e.g. splitless, pressure on and capillary gives disabled,
        /// split with pressure on gives enabled.
        /// </summary>
        private void SetModeDependencies(InletMethodSetpointsOperationMode mode)
        {
            bool bPressureSetpointIsOn = spactPressure.SetpointTurnedOn;
            if (mode != InletMethodSetpointsOperationMode.Unknown)
            {
                m_isSplitlessMode = GCInlet.IsSplitless(mode);
            }
            if (m_isSplitlessMode)
            {
                spactTotalFlow.SetpointEnabled = bPressureSetpointIsOn && !this.m_HasCapillaryColumn;
            }
            else
            {
                spactTotalFlow.SetpointEnabled = bPressureSetpointIsOn;
            }
        }
        #region Extract
        /// <summary>
        /// Defaults are applied and the method stored back first so every section written below
        /// exists; m_noEvents keeps the graph quiet during the writes.
        /// </summary>
        public override void Extract()
        {
            m_noEvents = true;
            InletMethod inlet = m_gcInlet.Method;
            this.SetDefaultSetpoints(ref inlet);
            this.m_gcInlet.Method = inlet;
            m_gcInlet.SetState(0, this.spactPressure.SetpointTurnedOn ? OnOffState.On : OnOffState.Off);
            inlet.Setpoints.Pressure.InitialValue = this.spactPressure.Setpoint;
			if (m_gcInlet.HasHeater)
			{
				// Temperature is only taken from the ramp table when the inlet has a heater;
				// otherwise the stored ramp is kept.
				inlet.Setpoints.Temperature = PTVTemperatureRamp.GetWSDLRamps();
				inlet.Setpoints.Temperature.State = this.spactHeaterTemp.SetpointTurnedOn ? OnOffState.On : OnOffState.Off;
			}
            inlet.Setpoints.TotalFlow = this.spactTotalFlow.Setpoint;
            inlet.Setpoints.SeptumPurgeState = this.spactSeptumPurgeFlow.SetpointTurnedOn ? OnOffState.On : OnOffState.Off;
            inlet.Setpoints.SeptumPurgeFlow = this.spactSeptumPurgeFlow.Setpoint;
            inlet.Setpoints.GasSaver.State = this.chkPTVGasSaver.Checked ? OnOffState.On : OnOffState.Off;
            inlet.Setpoints.GasSaver.Flow = this.qtyProvider.GetRawValue(txtPTVGasSaverFlow);
            inlet.Setpoints.GasSaver.Time = this.qtyProvider.GetRawValue(txtPTVGasSaverTime);                
            
            // Cryo values are copied into the existing Cryo object, which SetDefaultSetpoints
            // guarantees is not null.
            this.cryoParameters.GetSetpoints(inlet.Setpoints.Cryo);

            // The mode panel writes its own setpoints and returns the value used as the new lower
            // bound of the gas saver time field.
            double minValue = inletModepnl.Extract(inlet);

            //to avoid a validation error. 
            this.qtyProvider.SetMinimumValue(txtPTVGasSaverTime, minValue);
            m_noEvents = false;
		}
        #endregion
        /// <summary>
        /// Any exception from Extract cancels validation, so focus stays on the field that was
        /// being left.
        /// </summary>
        private void txtEditor_Validating(object sender, CancelEventArgs e)
		{
			try
			{
                Extract();
			}
            catch
            {
				e.Cancel = true;
			}
		}
        #endregion
        #region Get countents
        /// <summary>
        /// With channel partner labels the inlet name is also written into the PTVInlet label as a
        /// side effect of reading this property.
        /// </summary>
        public override string Label
		{
			// change method label in InletMethods dialog - It is the line between the "Inlet Method:" and the inlet mode.
			get
			{
 				if (m_gcInlet.HasChannelPartnerLabels)
				{
					PTVInlet.Text = m_gcInlet.Name;
					return m_gcInlet.Name;		
				}
				else
				{
					return i18N.LabelPTV;
				}
			}
		}

		public override string HelpTopic
		{
			get
			{
				return "Acquisition/inlet/PTV/ptv_ptvinlet.htm";
			}
        }
        #endregion
        #region IGCSubcomponent members
        /// <summary>
        /// The as-cast leaves m_gcInlet null for a component that is not a PTVInlet; it is set
        /// before GC because the GC setter reads it.
        /// </summary>
        public void InitializeSubcomponent(GasChromatograph gc, GCComponent component)
        {
            m_gcInlet = component as PTVInlet;
            this.GC = gc;
        }
        #endregion
        #region Events dealing with parent
        private void inletModepnl_InletModeChangeEvent(object sender, GC7890InletModeChangeEventArgs e)
        {
            SetModeDependencies(e.mode);
        }

        private void inletModepnl_InletTimeToRefreshEvent(object sender, GC7890InletTimeToRefreshEventArgs e)
        {
            RefreshUI(e.inlet.Method);
        }
        #endregion Events dealing with parent
        #region Validations
        /// <summary>
        /// Extract writes the edit into the method, SetFlowLimits recomputes the total flow minimum
        /// from the purge setpoint, and with a capillary column the column flow and pneumatics at
        /// the pressure setpoint are recomputed and the derived flows redisplayed through
        /// RefreshUI.
        /// </summary>
        private void ValidateHandler()
        {
            Extract();
            SetFlowLimits();
            if (m_HasCapillaryColumn)
            {
                m_gcInlet.UpdateColumnFlow(m_gcInlet.Method.Setpoints.Pressure.InitialValue);
                int columnID = m_gcInlet.GetConnectedColumn(m_gcInlet.ConnectionId(0));
                Pneumatics calcPneumatics = m_GC.GCColumns.GetPneumatics(columnID, 0, spactPressure.Setpoint, 'P');
                m_gcInlet.UpdateFlowValues(GCInlet.FlowCalcChange.List0, calcPneumatics, 0);
                RefreshUI(m_gcInlet.Method);
            }
        }

        /// <summary>
        /// Same order as ValidateHandler but the flow change is marked Split; with an MSS whose
        /// model equals MINISampleStation.ENHANCED_ONESTAGE_TD its carrier flow is subtracted, e.g.
        /// total 50 and carrier 10 stores 40.
        /// </summary>
        private void ValidateHandlerForTotalFlow()
        {
            this.Extract();
            SetFlowLimits();
            if (m_HasCapillaryColumn)
            {
                this.m_gcInlet.UpdateColumnFlow(this.m_gcInlet.Method.Setpoints.Pressure.InitialValue);
                int columnID = this.m_gcInlet.GetConnectedColumn(this.m_gcInlet.ConnectionId(0));
                Pneumatics calcPneumatics = m_GC.GCColumns.GetPneumatics(columnID, 0, this.spactPressure.Setpoint, 'P');
                m_gcInlet.UpdateFlowValues(GCInlet.FlowCalcChange.Split, calcPneumatics, 0);

                if (this.m_GC.MSS != null && this.m_GC.MSS.FixConfig.Model.Equals(MINISampleStation.ENHANCED_ONESTAGE_TD))
                {
                    m_gcInlet.Method.Setpoints.TotalFlow = m_gcInlet.Method.Setpoints.TotalFlow - m_GC.MSS.Method.Setpoints.CarrierFlow;
                }

                this.RefreshUI(m_gcInlet.Method);
            }
        }

        /// <summary>
        /// Set while this code writes the method or the controls; graph and entering handlers
        /// return early while it is true.
        /// </summary>
        private bool m_noEvents = false;
        /// <summary>
        /// True only inside RefreshUI; it stops the septum purge on/off handler from writing back
        /// values being loaded.
        /// </summary>
        private bool bRefreshing = false;

        private void txtPTVPressure_Validated(object sender, EventArgs e)
        {
            ValidateHandler();
        }
        /// <summary>
        /// Recalculation runs only when the setpoint differs from the stored total flow, so leaving
        /// an unchanged field does nothing.
        /// </summary>
        private void txtPTVTotalFlow_Validated(object sender, EventArgs e)
        {
            if (spactTotalFlow.Setpoint != m_gcInlet.Method.Setpoints.TotalFlow)
            {
                ValidateHandlerForTotalFlow();
            }
        }

        /// <summary>
        /// A septum purge value that is switched off does not trigger recalculation.
        /// </summary>
        private void txtPTVSeptumPurge_Validated(object sender, EventArgs e)
        {
            if (this.spactSeptumPurgeFlow.SetpointTurnedOn)
            {
                ValidateHandler();
            }
        }
        private void chkPTVSeptumPurge_CheckedChanged(object sender, EventArgs e)
        {
            if (!bRefreshing)
                ValidateHandler();
        }

        /// <summary>
        /// Refresh the Total Flow setpoint and Column Flow field when Pressure On or Off was checked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void spactPressure_SetpointOnOff(object sender, EventArgs e)
        {
            //ZLOGIC00170247: Total Flow is enabled in Split, Purged Split mode when user enables the Pressure at the first time.
            SetModeDependencies(InletMethodSetpointsOperationMode.Unknown);
        }
        #endregion Validations

        /// <summary>
        /// Only stored and returned through IsSticky; nothing else here reads it.
        /// </summary>
        private bool m_isSticky = false;

        #region IGCSubcomponent Members

        /// <summary>
        /// The graph asks for this name, and RegraphRequest, after Redraw is called from the
        /// ramp-change handler.
        /// </summary>
        public string DisplayName
        {
            get { return this.m_gcInlet.Name; }
        }

        /// <summary>
        /// Hands the current ramp table to the graph as a temperature program.
        /// </summary>
        public void RegraphRequest()
        {
            RampProgram p = this.PTVTemperatureRamp.ReadRamps();
            this.theMethodEditor.theGraph.SetOtherRamp(p, UnitsTypes.Temperature);
        }

        // Lock down GCControl while the setpoint is clicked
        public bool IsSticky
        {
            get
            {
                return this.m_isSticky;
            }
            set
            {
                this.m_isSticky = value;
            }
        }

        #endregion
    }
}
