/*
 * Edits the method setpoints of one volatiles-interface inlet (heater temperature, pressure, total
 * flow, septum purge and gas saver) and hosts a nested mode panel for the mode-specific settings.
 * InitializeSubcomponent stores the inlet and then sets GC. The GC setter fills any missing parts
 * of the method with defaults and calls SetEditor, which applies the metadata ranges, loads the
 * mode panel, sets the flow limits and calls RefreshUI to copy the method into the controls. Going
 * the other way, validation handlers call Extract to write the controls back into the inlet's
 * method; with a capillary column they then recompute the column and dependent flows and refresh
 * the controls. DistributeStatusInfo pushes live status readings into the actual fields, and the
 * bRefreshing flag keeps the septum purge on/off handler quiet while the controls are being
 * loaded.
 */
namespace Agilent.Analytical.GC7890.GCModel
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using static Agilent.Analytical.GC7890.Utility;
	using Agilent.Analytical.UIShared;
	using Agilent.Analytical.WS7890.Client;
	using Agilent.Analytical.GC7890.WSMetadata.Extensions.Inlet;

	/// <summary>
	/// Summary description for VOLMethodControl.
	/// </summary>
	public class VOLMethodControl : GCComponentEditor, IGCSubcomponentEditor
	{
		private System.Windows.Forms.Label VolatilesInlet;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox grpVOLMode;
		/// <summary>
		/// Carries the units type and the minimum and maximum for the gas saver boxes and the four
		/// setpoint controls, and converts values to and from raw units in RefreshUI and Extract.
		/// </summary>
		private Agilent.Analytical.UIShared.QuantityProvider qtyProvider;
		private System.Windows.Forms.GroupBox grpVOLGasSaver;
		private System.Windows.Forms.TextBox txtVOLGasSaverFlow;
		private System.Windows.Forms.Label lblVOLGasSaverTime;
		private System.Windows.Forms.CheckBox chkVOLGasSaver;
		private System.Windows.Forms.TextBox txtVOLGasSaverTime;
		private InletMode inletModepnl;
        private System.Windows.Forms.GroupBox grpSSSetpoints;
        private Agilent.Analytical.UIShared.SetpointAndActual spactSeptumPurgeFlow;
        private Agilent.Analytical.UIShared.SetpointAndActual spactTotalFlow;
        private Agilent.Analytical.UIShared.SetpointAndActual spactPressure;
        private Agilent.Analytical.UIShared.SetpointAndActual spactHeaterTemp;
		/// <summary>
		/// Set only by InitializeSubcomponent. The GC setter, SetEditor, status handling, Extract
		/// and Label all dereference it, so it must be assigned before any of them run.
		/// </summary>
		private VolatilesInlet m_gcInlet;
		/// <summary>
		/// Cached by SetEditor from the inlet. It decides whether the gas saver group is shown,
		/// whether total flow is locked in splitless modes, and whether validation recalculates the
		/// flows.
		/// </summary>
		private bool m_HasCapillaryColumn;
		private bool bRefreshing;

		/// <summary>
		/// The component container is the one passed to the quantity provider's constructor in
		/// InitializeComponent, and it is disposed before the base control.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VOLMethodControl));
            this.VolatilesInlet = new System.Windows.Forms.Label();
            this.grpVOLMode = new System.Windows.Forms.GroupBox();
            this.inletModepnl = new Agilent.Analytical.GC7890.GCModel.InletMode();
            this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
            this.grpVOLGasSaver = new System.Windows.Forms.GroupBox();
            this.txtVOLGasSaverFlow = new System.Windows.Forms.TextBox();
            this.lblVOLGasSaverTime = new System.Windows.Forms.Label();
            this.chkVOLGasSaver = new System.Windows.Forms.CheckBox();
            this.txtVOLGasSaverTime = new System.Windows.Forms.TextBox();
            this.grpSSSetpoints = new System.Windows.Forms.GroupBox();
            this.spactSeptumPurgeFlow = new Agilent.Analytical.UIShared.SetpointAndActual();
            this.spactTotalFlow = new Agilent.Analytical.UIShared.SetpointAndActual();
            this.spactPressure = new Agilent.Analytical.UIShared.SetpointAndActual();
            this.spactHeaterTemp = new Agilent.Analytical.UIShared.SetpointAndActual();
            this.grpVOLMode.SuspendLayout();
            this.grpVOLGasSaver.SuspendLayout();
            this.grpSSSetpoints.SuspendLayout();
            this.SuspendLayout();
            // 
            // VolatilesInlet
            // 
            resources.ApplyResources(this.VolatilesInlet, "VolatilesInlet");
            this.VolatilesInlet.Name = "VolatilesInlet";
            // 
            // grpVOLMode
            // 
            this.grpVOLMode.Controls.Add(this.inletModepnl);
            resources.ApplyResources(this.grpVOLMode, "grpVOLMode");
            this.grpVOLMode.Name = "grpVOLMode";
            this.grpVOLMode.TabStop = false;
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
            // qtyProvider
            // 
            this.qtyProvider.Errors = null;
            this.qtyProvider.Tools = null;
            // 
            // grpVOLGasSaver
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtVOLGasSaverFlow, Agilent.Analytical.UIShared.UnitsTypes.Flow);
            this.grpVOLGasSaver.Controls.Add(this.txtVOLGasSaverFlow);
            this.grpVOLGasSaver.Controls.Add(this.lblVOLGasSaverTime);
            this.grpVOLGasSaver.Controls.Add(this.chkVOLGasSaver);
            this.grpVOLGasSaver.Controls.Add(this.txtVOLGasSaverTime);
            resources.ApplyResources(this.grpVOLGasSaver, "grpVOLGasSaver");
            this.grpVOLGasSaver.Name = "grpVOLGasSaver";
            this.grpVOLGasSaver.TabStop = false;
            // 
            // txtVOLGasSaverFlow
            // 
            resources.ApplyResources(this.txtVOLGasSaverFlow, "txtVOLGasSaverFlow");
            this.txtVOLGasSaverFlow.Name = "txtVOLGasSaverFlow";
            this.qtyProvider.SetMaximumValue(this.txtVOLGasSaverFlow, 1000);
            this.qtyProvider.SetMinimumValue(this.txtVOLGasSaverFlow, 0);
            // 
            // lblVOLGasSaverTime
            // 
            resources.ApplyResources(this.lblVOLGasSaverTime, "lblVOLGasSaverTime");
            this.lblVOLGasSaverTime.Name = "lblVOLGasSaverTime";
            // 
            // chkVOLGasSaver
            // 
            resources.ApplyResources(this.chkVOLGasSaver, "chkVOLGasSaver");
            this.chkVOLGasSaver.Name = "chkVOLGasSaver";
            this.chkVOLGasSaver.UseVisualStyleBackColor = true;
            // 
            // txtVOLGasSaverTime
            // 
            resources.ApplyResources(this.txtVOLGasSaverTime, "txtVOLGasSaverTime");
            this.qtyProvider.SetA0_UnitsType(this.txtVOLGasSaverTime, Agilent.Analytical.UIShared.UnitsTypes.Time);
            this.txtVOLGasSaverTime.Name = "txtVOLGasSaverTime";
            this.qtyProvider.SetMaximumValue(this.txtVOLGasSaverTime, 999.99);
            this.qtyProvider.SetMinimumValue(this.txtVOLGasSaverTime, 0);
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
            // spactSeptumPurgeFlow
            // 
            this.qtyProvider.SetA0_UnitsType(this.spactSeptumPurgeFlow, Agilent.Analytical.UIShared.UnitsTypes.Flow);
            this.spactSeptumPurgeFlow.Actual = 0;
            this.spactSeptumPurgeFlow.ActualBackColor = System.Drawing.SystemColors.Control;
            this.spactSeptumPurgeFlow.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.spactSeptumPurgeFlow, "spactSeptumPurgeFlow");
            this.spactSeptumPurgeFlow.ActualForeColor = System.Drawing.SystemColors.WindowText;
            this.spactSeptumPurgeFlow.ActualMaximum = double.MaxValue;
            this.spactSeptumPurgeFlow.ActualMinimum = double.MinValue;
            this.spactSeptumPurgeFlow.ActualNumericFormat = "0.#";
            this.spactSeptumPurgeFlow.ActualTurnedOn = true;
            this.spactSeptumPurgeFlow.CanTurnOff = true;
            this.spactSeptumPurgeFlow.HasActual = true;
            this.spactSeptumPurgeFlow.LabelLocation = Agilent.Analytical.UIShared.SetpointLabelLocation.Left;
            this.qtyProvider.SetMaximumValue(this.spactSeptumPurgeFlow, 1000);
            this.qtyProvider.SetMinimumValue(this.spactSeptumPurgeFlow, 0);
            this.spactSeptumPurgeFlow.Name = "spactSeptumPurgeFlow";
            this.spactSeptumPurgeFlow.ReadOnly = false;
            this.spactSeptumPurgeFlow.Setpoint = 0;
            this.spactSeptumPurgeFlow.SetpointBackColor = System.Drawing.SystemColors.Window;
            this.spactSeptumPurgeFlow.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spactSeptumPurgeFlow.SetpointEnabled = true;
            this.spactSeptumPurgeFlow.SetpointForeColor = System.Drawing.SystemColors.WindowText;
            this.spactSeptumPurgeFlow.SetpointMaximum = double.MaxValue;
            this.spactSeptumPurgeFlow.SetpointMinimum = double.MinValue;
            this.spactSeptumPurgeFlow.SetpointNumericFormat = "G5";
            this.spactSeptumPurgeFlow.SetpointTurnedOn = true;
            this.spactSeptumPurgeFlow.ShowActualHeader = true;
            this.spactSeptumPurgeFlow.ShowHeaders = false;
            // 
            // spactTotalFlow
            // 
            this.qtyProvider.SetA0_UnitsType(this.spactTotalFlow, Agilent.Analytical.UIShared.UnitsTypes.Flow);
            this.spactTotalFlow.Actual = 0;
            this.spactTotalFlow.ActualBackColor = System.Drawing.SystemColors.Control;
            this.spactTotalFlow.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.spactTotalFlow, "spactTotalFlow");
            this.spactTotalFlow.ActualForeColor = System.Drawing.SystemColors.WindowText;
            this.spactTotalFlow.ActualMaximum = double.MaxValue;
            this.spactTotalFlow.ActualMinimum = double.MinValue;
            this.spactTotalFlow.ActualNumericFormat = "0.#";
            this.spactTotalFlow.ActualTurnedOn = true;
            this.spactTotalFlow.CanTurnOff = false;
            this.spactTotalFlow.HasActual = true;
            this.spactTotalFlow.LabelLocation = Agilent.Analytical.UIShared.SetpointLabelLocation.Left;
            this.qtyProvider.SetMaximumValue(this.spactTotalFlow, 1000);
            this.qtyProvider.SetMinimumValue(this.spactTotalFlow, 0);
            this.spactTotalFlow.Name = "spactTotalFlow";
            this.spactTotalFlow.ReadOnly = false;
            this.spactTotalFlow.Setpoint = 0;
            this.spactTotalFlow.SetpointBackColor = System.Drawing.SystemColors.Window;
            this.spactTotalFlow.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spactTotalFlow.SetpointEnabled = true;
            this.spactTotalFlow.SetpointForeColor = System.Drawing.SystemColors.WindowText;
            this.spactTotalFlow.SetpointMaximum = double.MaxValue;
            this.spactTotalFlow.SetpointMinimum = double.MinValue;
            this.spactTotalFlow.SetpointNumericFormat = "G5";
            this.spactTotalFlow.SetpointTurnedOn = true;
            this.spactTotalFlow.ShowActualHeader = true;
            this.spactTotalFlow.ShowHeaders = false;
            // 
            // spactPressure
            // 
            this.qtyProvider.SetA0_UnitsType(this.spactPressure, Agilent.Analytical.UIShared.UnitsTypes.Pressure);
            this.spactPressure.Actual = 0;
            this.spactPressure.ActualBackColor = System.Drawing.SystemColors.Control;
            this.spactPressure.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.spactPressure, "spactPressure");
            this.spactPressure.ActualForeColor = System.Drawing.SystemColors.WindowText;
            this.spactPressure.ActualMaximum = double.MaxValue;
            this.spactPressure.ActualMinimum = double.MinValue;
            this.spactPressure.ActualNumericFormat = "0.#";
            this.spactPressure.ActualTurnedOn = true;
            this.spactPressure.CanTurnOff = true;
            this.spactPressure.HasActual = true;
            this.spactPressure.LabelLocation = Agilent.Analytical.UIShared.SetpointLabelLocation.Left;
            this.qtyProvider.SetMaximumValue(this.spactPressure, 6894757.293168362);
            this.qtyProvider.SetMinimumValue(this.spactPressure, 0);
            this.spactPressure.Name = "spactPressure";
            this.spactPressure.ReadOnly = false;
            this.spactPressure.Setpoint = 0;
            this.spactPressure.SetpointBackColor = System.Drawing.SystemColors.Window;
            this.spactPressure.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spactPressure.SetpointEnabled = true;
            this.spactPressure.SetpointForeColor = System.Drawing.SystemColors.WindowText;
            this.spactPressure.SetpointMaximum = double.MaxValue;
            this.spactPressure.SetpointMinimum = double.MinValue;
            this.spactPressure.SetpointNumericFormat = "G5";
            this.spactPressure.SetpointTurnedOn = true;
            this.spactPressure.ShowActualHeader = true;
            this.spactPressure.ShowHeaders = false;
            // 
            // spactHeaterTemp
            // 
            this.qtyProvider.SetA0_UnitsType(this.spactHeaterTemp, Agilent.Analytical.UIShared.UnitsTypes.Temperature);
            this.spactHeaterTemp.Actual = 0;
            this.spactHeaterTemp.ActualBackColor = System.Drawing.SystemColors.Control;
            this.spactHeaterTemp.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.spactHeaterTemp, "spactHeaterTemp");
            this.spactHeaterTemp.ActualForeColor = System.Drawing.SystemColors.WindowText;
            this.spactHeaterTemp.ActualMaximum = double.MaxValue;
            this.spactHeaterTemp.ActualMinimum = double.MinValue;
            this.spactHeaterTemp.ActualNumericFormat = "0.#";
            this.spactHeaterTemp.ActualTurnedOn = true;
            this.spactHeaterTemp.CanTurnOff = true;
            this.spactHeaterTemp.HasActual = true;
            this.spactHeaterTemp.LabelLocation = Agilent.Analytical.UIShared.SetpointLabelLocation.Left;
            this.qtyProvider.SetMaximumValue(this.spactHeaterTemp, 400);
            this.qtyProvider.SetMinimumValue(this.spactHeaterTemp, 0);
            this.spactHeaterTemp.Name = "spactHeaterTemp";
            this.spactHeaterTemp.ReadOnly = false;
            this.spactHeaterTemp.Setpoint = 0;
            this.spactHeaterTemp.SetpointBackColor = System.Drawing.SystemColors.Window;
            this.spactHeaterTemp.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spactHeaterTemp.SetpointEnabled = true;
            this.spactHeaterTemp.SetpointForeColor = System.Drawing.SystemColors.WindowText;
            this.spactHeaterTemp.SetpointMaximum = double.MaxValue;
            this.spactHeaterTemp.SetpointMinimum = double.MinValue;
            this.spactHeaterTemp.SetpointNumericFormat = "G5";
            this.spactHeaterTemp.SetpointTurnedOn = true;
            this.spactHeaterTemp.ShowActualHeader = true;
            this.spactHeaterTemp.ShowHeaders = true;
            // 
            // VOLMethodControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.VolatilesInlet);
            this.Controls.Add(this.grpSSSetpoints);
            this.Controls.Add(this.grpVOLGasSaver);
            this.Controls.Add(this.grpVOLMode);
            this.Name = "VOLMethodControl";
            this.grpVOLMode.ResumeLayout(false);
            this.grpVOLGasSaver.ResumeLayout(false);
            this.grpVOLGasSaver.PerformLayout();
            this.grpSSSetpoints.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// InitializeComponent must run first, because every handler attached below hooks a control
		/// it creates.
		/// </summary>
		public VOLMethodControl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Pressure hooks the inner setpoint text box, while the other two fields hook the
			// whole control.
			spactPressure.SetpointTextBox.Validated += new EventHandler(this.txtVOLPressure_Validated);

			spactTotalFlow.Validated += new EventHandler(this.txtVOLTotalFlow_Validated);
			spactSeptumPurgeFlow.Validated += new EventHandler(this.txtVOLSeptumPurge_Validated);

			// Turning septum purge on or off goes through the same recalculation path as a
			// pressure edit, gated by bRefreshing.
			spactSeptumPurgeFlow.SetpointOnOff += new SetpointOnOffEvent(this.chkVOLSeptumPurge_CheckedChanged);

			Utility.DisableCheckBoxSiblings(chkVOLGasSaver);

            // Starts the provider after InitializeComponent has registered all its units and
            // limits. Its state changes are then passed on through this editor.
            qtyProvider.StartupBinding();
            qtyProvider.StateChanged += new EventHandler<System.EventArgs>(qtyProvider_StateChanged);
		}

        /// <summary>
        /// Override the base component editor so that the
        /// actuals are set up when the method editor is assigned.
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
                // Actuals start in their offline look until status arrives.
                SetupActuals(false);
            }
        }

        /// <summary>
        /// Re-raises the provider's state change through the base editor's OnStateChanged, so
        /// listeners of this editor see input-state changes.
        /// </summary>
        void qtyProvider_StateChanged(object sender, System.EventArgs e)
        {
            OnStateChanged(e);
        }

        /// <summary>
        /// Set look and feel of the actuals.
        /// </summary>
        private void SetupActuals(bool isOnline)
        {
            // Hands all four setpoint-and-actual controls to the method editor in one call, so
            // they always switch between the offline and online look together.
            theMethodEditor.SetActualsLookAndFeel(isOnline, new SetpointAndActual[] { spactHeaterTemp, spactPressure, spactTotalFlow, spactSeptumPurgeFlow }, qtyProvider);
        }

		public override bool ValidateChildren()
		{
			// Reports only the quantity provider's state; the child controls are not validated
			// here.
			return qtyProvider.AreOK();
		}

        public override void DistributeStatusInfo(StatusEx statusEx)
        {
            // The first status update switches the actuals to their online look.
            if (!spactHeaterTemp.HasActual)
                SetupActuals(true);
            // The inlet Id is used directly as an index into the status inlet array. For example,
            // Id 1 needs an array of length 2 or more.
            int inletIndex = m_gcInlet.Id;

            // Status without an entry for this inlet's Id is ignored. A null Thermal or EPC leaves
            // those actuals unchanged.
            if (statusEx.status.Inlet != null && statusEx.status.Inlet.Length > inletIndex)
            {
                StatusInlet si = statusEx.status.Inlet[inletIndex];
                if (si.Thermal != null)
                    spactHeaterTemp.Actual = si.Thermal.Actual;
                if (si.EPC != null)
                {
                    spactPressure.Actual = si.EPC.PressureActual;
                    spactTotalFlow.Actual = si.EPC.FlowActual;
                    spactSeptumPurgeFlow.Actual = si.EPC.SP_Actual;
                }
            }
        }


		public override GasChromatograph GC
		{
			set
			{
				// A null GC is ignored, and the previously stored GC and the displayed values stay
				// as they were.
				if(null == value)
					return;

                this.m_GC = value;

                Agilent.Analytical.WS7890.Client.InletMethod gcinlet = (this.m_gcInlet == null) ? (null) : (this.m_gcInlet.Method);
				// Passed by ref so that a missing method is replaced by a defaulted one before
				// SetEditor uses it.
				SetDefaultSetpoints(ref gcinlet);
				// The defaulted method is only shown here. It becomes the inlet's method when
				// Extract assigns it back.
				SetEditor(gcinlet);
			}
		}


		/// <summary>
		/// Fills only the parts that are null and never overwrites existing values. Defaults are
		/// septum purge 2.0 on, total flow 0 off, Split mode with purge time 1, pressure 0 off, and
		/// heater 50 on.
		/// </summary>
		private void SetDefaultSetpoints(ref Agilent.Analytical.WS7890.Client.InletMethod gcinlet)
		{
			if(null == gcinlet)
			{
				gcinlet = new Agilent.Analytical.WS7890.Client.InletMethod();
				gcinlet.DeterminesReadiness = true;
			}
			if(null == gcinlet.Setpoints)
			{
				gcinlet.Setpoints = new Agilent.Analytical.WS7890.Client.InletMethodSetpoints();
				gcinlet.Setpoints.COCTrackOven = false;
				gcinlet.Setpoints.SeptumPurgeFlow = 2.0;
				gcinlet.Setpoints.SeptumPurgeState = OnOffState.On;
				gcinlet.Setpoints.TotalFlow = 0;
				gcinlet.Setpoints.TotalFlowState = OnOffState.Off;

			}
			if(null == gcinlet.Setpoints.GasSaver)
			{
				gcinlet.Setpoints.GasSaver = new Agilent.Analytical.WS7890.Client.InletGasSaverControl();
				gcinlet.Setpoints.GasSaver.Flow = 0;
				gcinlet.Setpoints.GasSaver.State = OnOffState.Off;
				gcinlet.Setpoints.GasSaver.Time = 0;
			}
			if(null == gcinlet.Setpoints.Operation)
			{
				gcinlet.Setpoints.Operation = new InletMethodSetpointsOperation();
				gcinlet.Setpoints.Operation.Mode = InletMethodSetpointsOperationMode.Split;
				gcinlet.Setpoints.Operation.PulsePressure = 0;
				gcinlet.Setpoints.Operation.PulseTime = 0;
				gcinlet.Setpoints.Operation.PurgeFlow = 0;
				gcinlet.Setpoints.Operation.PurgeTime = 1;
				gcinlet.Setpoints.Operation.VentPressure = 0;
				gcinlet.Setpoints.Operation.VentFlow = 0;

				gcinlet.Setpoints.Operation.VentTime = 0;
				gcinlet.Setpoints.Operation.SplitRatio = 0;
				gcinlet.Setpoints.Operation.VIInjectTime = (double)0;
			}

			if(null == gcinlet.Setpoints.Pressure)
			{
				gcinlet.Setpoints.Pressure = new Agilent.Analytical.WS7890.Client.RampControl();
				gcinlet.Setpoints.Pressure.InitialHoldTime = 0;
				gcinlet.Setpoints.Pressure.InitialValue = 0;
				gcinlet.Setpoints.Pressure.State = OnOffState.Off;
			}
			if(null == gcinlet.Setpoints.Temperature)
			{
				gcinlet.Setpoints.Temperature = new Agilent.Analytical.WS7890.Client.RampControl();
				gcinlet.Setpoints.Temperature.InitialHoldTime = 0;
				gcinlet.Setpoints.Temperature.InitialValue = 50; //C
				gcinlet.Setpoints.Temperature.State = OnOffState.On;
			}

		}


		private void SetEditor(Agilent.Analytical.WS7890.Client.InletMethod inlet)
		{
			// Must be computed before Load_Panel and the gas saver visibility line, both of which
			// read it.
			m_HasCapillaryColumn = m_gcInlet.CheckForCapillaryColumn();

			InletMetadataType inletMetadata = m_gcInlet.Metadata();

			// Ranges from the inlet metadata replace the limits set at design time.
			spactPressure.SetSetpointRange(inletMetadata.Pressures.Minimum, inletMetadata.Pressures.Maximum);
			spactSeptumPurgeFlow.SetSetpointRange(inletMetadata.SeptumPurgeFlow.Minimum, inletMetadata.SeptumPurgeFlow.Maximum);
			spactHeaterTemp.SetSetpointRange(inletMetadata.Temperatures.Minimum, inletMetadata.Temperatures.Maximum);

			// The panel's Inlet is assigned before Load_Panel, and SetEditor runs only after
			// ParentUserControl is set, so the panel is fully wired before it loads method values.
			inletModepnl.Inlet = this.m_gcInlet;
			// The panel is loaded as a VI device, with the capillary flag, the GC, the column
			// connected at connection 0 and that connection's id.
			inletModepnl.Load_Panel(DeviceTypeID.VI, m_HasCapillaryColumn, this.m_GC, m_gcInlet.GetConnectedColumn(m_gcInlet.ConnectionId(0)), m_gcInlet.ConnectionId(0));
			inletModepnl.ParentUserControl = this;
      inletModepnl.SetEditor(inlet);

			// Without a capillary column the gas saver group stays hidden, even if
			// SetModeDependencies later enables it.
			grpVOLGasSaver.Visible = grpVOLGasSaver.Enabled = m_HasCapillaryColumn;

			SetFlowLimits(); // Can't do it in Load_Panel because it isn't set up, yet.
			// Runs last so that values are loaded into controls whose ranges have already been
			// set.
			RefreshUI(inlet);
		}


		private void SetFlowLimits()
		{
			// Both flow limits come from the flow range of index 0. The gas saver flow runs from
			// the fixed GasSaverFlow minimum up to that range's maximum.
			ValueRange gasSourceRange = m_gcInlet.FlowRange(0);
            qtyProvider.SetRange(txtVOLGasSaverFlow, Agilent.Analytical.GC7890.WSMetadata.Extensions.Inlet.GasSaverFlow.Minimum, gasSourceRange.Maximum);
            // The total flow lower bound is the septum purge setpoint shown at the time of the
            // call. For example, with septum purge 3 and a source maximum of 100, total flow
            // accepts 3 to 100.
            spactTotalFlow.SetSetpointRange(spactSeptumPurgeFlow.Setpoint, gasSourceRange.Maximum);
		}


		private void RefreshUI(Agilent.Analytical.WS7890.Client.InletMethod method)
		{
			// Set while control values are being loaded from a method, so that the septum purge
			// on/off handler does not treat the load as a user edit and rerun the recalculation.
			// It is cleared again at the end of this method.
			bRefreshing = true;
			spactHeaterTemp.SetpointTurnedOn = (method.Setpoints.Temperature.State == OnOffState.On) ? true : false;
			spactHeaterTemp.Setpoint = method.Setpoints.Temperature.InitialValue;
			// The pressure on/off state comes from the inlet's state for index 0, not from the
			// method's Pressure.State. Extract writes it back the same way.
			spactPressure.SetpointTurnedOn = (m_gcInlet.GetState(0) == OnOffState.On) ? true : false;
            spactPressure.Setpoint = method.Setpoints.Pressure.InitialValue;
            // Only the total flow value is loaded here; its on/off state is not touched.
            spactTotalFlow.Setpoint = method.Setpoints.TotalFlow;
            spactSeptumPurgeFlow.SetpointTurnedOn = method.Setpoints.SeptumPurgeState == OnOffState.On ? true : false;
            spactSeptumPurgeFlow.Setpoint = method.Setpoints.SeptumPurgeFlow;

            chkVOLGasSaver.Checked = (method.Setpoints.GasSaver.State == OnOffState.On) ? true : false;
			// Gas saver values are raw method units, and the quantity provider handles their
			// display units.
			qtyProvider.SetRawValue(txtVOLGasSaverFlow, method.Setpoints.GasSaver.Flow);
			qtyProvider.SetRawValue(txtVOLGasSaverTime, method.Setpoints.GasSaver.Time);

			// Enablement follows the method's mode before the mode panel refreshes its own fields.
			SetModeDependencies(method.Setpoints.Operation.Mode);

			inletModepnl.RefreshUI(method);
			bRefreshing = false;
		}


		/// <summary>
		/// For example, Splitless with a capillary column disables the total flow setpoint, while
		/// Split enables it whatever the column.
		/// </summary>
		private void SetModeDependencies(InletMethodSetpointsOperationMode mode)
		{
			// With a capillary column, splitless modes lock the total flow setpoint. Otherwise it
			// stays editable.
			if(GCInlet.IsSplitless(mode))
				spactTotalFlow.SetpointEnabled = !m_HasCapillaryColumn;
			else
				spactTotalFlow.SetpointEnabled = true;
			// Only Pulsed_Purged_Split disables the gas saver group; any other mode re-enables it.
			if (mode == InletMethodSetpointsOperationMode.Pulsed_Purged_Split)
				grpVOLGasSaver.Enabled = false;
												 else
													 grpVOLGasSaver.Enabled = true;
		}


		public override void Extract()
		{
			Agilent.Analytical.WS7890.Client.InletMethod method = m_gcInlet.Method;

			// Makes sure every sub-object exists before the writes below. Non-null parts of the
			// existing method are kept.
			SetDefaultSetpoints(ref method);
			// Assigning the method back means that parts created by the defaulting step become
			// part of the inlet's method.
			m_gcInlet.Method = method;

			// Set Temperature
            method.Setpoints.Temperature.State = spactHeaterTemp.SetpointTurnedOn ? OnOffState.On : OnOffState.Off;
            method.Setpoints.Temperature.InitialValue = spactHeaterTemp.Setpoint;
			// The heater is a single setpoint, so any hold time and ramp are cleared.
			method.Setpoints.Temperature.InitialHoldTime = 0;
			method.Setpoints.Temperature.Ramp = null;

			// Set Pressure:
            m_gcInlet.SetState(0, spactPressure.SetpointTurnedOn ? OnOffState.On : OnOffState.Off);
            method.Setpoints.Pressure.InitialValue = (double)spactPressure.Setpoint;

			// Set Total Flow (splitless and purged split only).
            method.Setpoints.TotalFlow = (double)spactTotalFlow.Setpoint;

			// Set Septum Purge:
            method.Setpoints.SeptumPurgeState = spactSeptumPurgeFlow.SetpointTurnedOn ? OnOffState.On : OnOffState.Off;
            method.Setpoints.SeptumPurgeFlow = spactSeptumPurgeFlow.Setpoint;

			// Set Gas Saver:
			method.Setpoints.GasSaver.State = chkVOLGasSaver.Checked ? OnOffState.On : OnOffState.Off;
			// Raw values are read back through the provider, so they are in method units whatever
			// the displayed units are.
			method.Setpoints.GasSaver.Flow = (double)qtyProvider.GetRawValue(txtVOLGasSaverFlow);
			method.Setpoints.GasSaver.Time = (double)qtyProvider.GetRawValue(txtVOLGasSaverTime);

			// The mode panel writes its own settings into the method. The time it returns becomes
			// the lowest gas saver time the field will accept.
			double minTime = inletModepnl.Extract(method);
			qtyProvider.SetMinimumValue(txtVOLGasSaverTime, minTime);
		}

		private void txtEditor_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				Extract();
			}
			catch
			{
				// Any exception from Extract cancels validation.
				e.Cancel = true;
			}
		}


		public override string Label
		{
			get
			{
				// Also sets the caption to the inlet name as a side effect.
				if (m_gcInlet.HasChannelPartnerLabels)
				{
					this.VolatilesInlet.Text = m_gcInlet.Name;
					return m_gcInlet.Name;
				}
				else
					return i18N.LabelVOL;
			}
		}

		public override string HelpTopic
		{
			get
			{
				return "Acquisition/inlet/VI/vi_volatilesinterface.htm";
			}
		}

		public void InitializeSubcomponent(GasChromatograph gc, GCComponent component)
		{
			// This must be assigned before GC is set, because the GC setter calls SetEditor, which
			// reads m_gcInlet. If the component is not a VolatilesInlet, "as" yields null.
			m_gcInlet = component as VolatilesInlet;
			this.GC = gc;
		}

		private void inletModepnl_InletModeChangeEvent(object sender, GC7890InletModeChangeEventArgs e)
		{
			// Keeps total flow and gas saver enablement in step with the mode chosen in the panel.
			SetModeDependencies(e.mode);
		}

		private void inletModepnl_InletTimeToRefreshEvent(object sender, GC7890InletTimeToRefreshEventArgs e)
		{
			// Reloads every control from the method carried by the event. Because this goes
			// through RefreshUI, the septum purge handler stays quiet during the reload.
			RefreshUI(e.inlet.Method);
		}

		private void SetTimeConstraints()
		{
		}


		/// <summary>
		/// Handler for validating the total flow.
		/// </summary>
		private void ValidateHandlerForTotalFlow()
		{
			Extract();
			SetFlowLimits(); // Can't do it in Load_Panel because it isn't set up, yet.
            // Without a capillary column, only the method write and the flow limit reset happen.
            if (m_HasCapillaryColumn)
            {
                m_gcInlet.UpdateColumnFlow(m_gcInlet.Method.Setpoints.Pressure.InitialValue);

                int columnId = this.m_gcInlet.GetConnectedColumn(m_gcInlet.ConnectionId(0));
                // Pneumatics for the connected column are taken from the pressure setpoint on
                // screen, which Extract has just written into the method.
                Pneumatics px = m_GC.GCColumns.GetPneumatics(columnId, 0, this.spactPressure.Setpoint, 'P');
                m_gcInlet.UpdateFlowValues(GCInlet.FlowCalcChange.TemperatureChange, px, 0);

                // The refresh shows the flows recomputed by the inlet and, because it goes through
                // RefreshUI, does not retrigger the septum purge handler.
                RefreshUI(m_gcInlet.Method);
            }
		}


		/// <summary>
		/// Tag onto the GCInlet base control processing code.
		///
		/// </summary>
		private void ValidateHandler()
		{
			// Extract first so the method holds the edited values. With a capillary column, the
			// column flow and dependent flows are then recomputed from the new pressure, and the
			// UI is refreshed to show them.
			Extract();
			// Flow limits are reset after Extract, so the total flow lower bound follows the
			// septum purge value just entered.
			SetFlowLimits(); // Can't do it in Load_Panel because it isn't set up, yet.
            if (m_HasCapillaryColumn)
            {
                m_gcInlet.UpdateColumnFlow(m_gcInlet.Method.Setpoints.Pressure.InitialValue);

                int columnId = this.m_gcInlet.GetConnectedColumn(m_gcInlet.ConnectionId(0));
                Pneumatics px = m_GC.GCColumns.GetPneumatics(columnId, 0, this.spactPressure.Setpoint, 'P');
                m_gcInlet.UpdateFlowValues(GCInlet.FlowCalcChange.PressureChange, px, 0);

                RefreshUI(m_gcInlet.Method);
            }
		}

		#region Event handlers for the setpoints in this tab

		private void txtVOLPressure_Validated(object sender, System.EventArgs e)
		{
			// Each validated pressure edit runs a full extract and recalculation, with no check
			// for an unchanged value.
			ValidateHandler();
		}


		private void txtVOLTotalFlow_Validated(object sender, System.EventArgs e)
		{
			//the TotalFlow rarely changes so this should not be at the top of the stack
			if ((double)spactTotalFlow.Setpoint != m_gcInlet.Method.Setpoints.TotalFlow)
				ValidateHandlerForTotalFlow();
		}


		private void txtVOLSeptumPurge_Validated(object sender, System.EventArgs e)
		{
			// Septum purge edits trigger a recalculation only while the total flow setpoint is
			// turned on.
			if(spactTotalFlow.SetpointTurnedOn)
				ValidateHandler();
		}


		private void chkVOLSeptumPurge_CheckedChanged(object sender, System.EventArgs e)
		{
			// Skip while RefreshUI is writing the setpoints, since they came from the method and
			// not from the user.
			if(!bRefreshing)
				ValidateHandler();
		}

		#endregion

	}
}
