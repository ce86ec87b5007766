/*
 * Edits a thermal conductivity detector's method setpoints and shows its live actual values.
 * InitializeSubcomponent stores the detector and then sets GC, whose setter calls SetEditor to
 * load the method into the controls, creating default setpoints first if there are none. Extract
 * writes the control values back into that same setpoints object. DistributeStatusInfo copies
 * instrument status into the actual displays. Changes in the quantity provider's state are passed
 * on as this control's StateChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Agilent.Analytical.GC7890;
using Agilent.Analytical.UIShared;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
	public class TCDMethodControl : GCComponentEditor, IGCSubcomponentEditor
	{
        /// <summary>
        /// Detector whose method is edited; it is set only by InitializeSubcomponent. SetEditor,
        /// Label and DistributeStatusInfo use it without a null check, so it must be assigned
        /// before any of them runs.
        /// </summary>
        private TCDetector m_tcd;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label TCD;
        private System.Windows.Forms.CheckBox chkNegPolarity;
        private Agilent.Analytical.UIShared.QuantityProvider qtyProvider;
        private DetCCSelector detCCSelector1;
        private Agilent.Analytical.UIShared.SetpointAndActual spactFilament;
        private Agilent.Analytical.UIShared.SetpointAndActual spactRefFlow;
        private Agilent.Analytical.UIShared.SetpointAndActual spactHeaterTemp;
        private System.Windows.Forms.FlowLayoutPanel layout;
        private UnFueledDetectorFlows DetMakeup;

        #region Constructors
		public TCDMethodControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            // Runs after InitializeComponent, so the units and limits registered there for each
            // control already exist when binding starts.
            qtyProvider.StartupBinding();

			// Setpoint ranges come from the current TCD metadata and are applied after the
			// designer's fixed 0–400 and 0–1000 provider limits.
			spactHeaterTemp.SetSetpointRange(WSMetadata.Supplier.Current.Detector.TCD.Temperatures.Minimum, WSMetadata.Supplier.Current.Detector.TCD.Temperatures.Maximum);
			spactRefFlow.SetSetpointRange(WSMetadata.Supplier.Current.Detector.TCD.UtilityFlow.Minimum, WSMetadata.Supplier.Current.Detector.TCD.UtilityFlow.Maximum);

			DetMakeup.SetFlowLimits(WSMetadata.Supplier.Current.Detector.TCD);
            qtyProvider.StateChanged += new System.EventHandler<System.EventArgs>(qtyProvider_StateChanged);
		}
        #endregion Constructors

        #region Properties
        public override MethodEditor theMethodEditor
        {
            get
            {
                return base.theMethodEditor;
            }
            set
            {
                base.theMethodEditor = value;
                // A newly attached editor restyles the actual displays for offline use;
                // DistributeStatusInfo can switch them to online later.
                SetupActuals(false);
            }
        }
        #endregion Properties
        /// <summary>
        /// Pass on the state changed event
        /// </summary>
        private void qtyProvider_StateChanged(object sender, EventArgs e)
        {
            OnStateChanged(e);
        }

        /// <summary>
        /// Styles all five setpoint/actual pairs together, including the two owned by DetMakeup.
        /// The filament width is set after the shared styling call, so it is the last width
        /// applied.
        /// </summary>
        private void SetupActuals(bool isOnline)
        {
            theMethodEditor.SetActualsLookAndFeel(isOnline,
                new SetpointAndActual[] {spactRefFlow, spactHeaterTemp, spactFilament,
                    DetMakeup.spactColumnFlow, DetMakeup.spactMakeupFlow}, qtyProvider);
            spactFilament.SetpointBoxWidth = 0;   //force filament to be just an actual
        }
        /// <summary>
        /// Validation is delegated to the quantity provider
        /// </summary>
        public override bool ValidateChildren()
        {
            return qtyProvider.AreOK();
        }

        public override void DistributeStatusInfo(StatusEx statusEx)
        {
            // While the heater display has no actual value, the controls are restyled for online
            // use before any status values are written.
            if (!spactHeaterTemp.HasActual)
                SetupActuals(true);

            int detectorID = m_tcd.Id;

            // The status array is indexed by detector Id, so Id 1 needs a Length of at least 2.
            // Otherwise no actual is updated. Makeup and column actuals change only when EPC data
            // is present, but the filament output is written whenever the detector entry exists.
            if (statusEx.status.Detector != null && statusEx.status.Detector.Length > detectorID)
            {
                StatusDetector det = statusEx.status.Detector[detectorID];
                if (det.Thermal != null)
                {
                    spactHeaterTemp.Actual = det.Thermal.Actual;
                }
                if (det.EPC != null)
                {
                    spactRefFlow.Actual = det.EPC.Utility_Actual;
                    DetMakeup.DistributeActuals(statusEx);
                }
                spactFilament.Actual = det.Output;

            }
        }



		#region properties

		public override GasChromatograph GC
		{
			set 
			{
				// A null GC is ignored and the previous one is kept. SetEditor relies on m_tcd,
				// which InitializeSubcomponent assigns first.
				if (value != null)
				{
					m_GC = value;
					SetEditor(m_tcd.Method);
				}
			}
		}

		public override string Label 
		{
			get 
			{
                // The getter also copies the detector name onto the visible TCD label. Without
                // partner labels, that label keeps its resource text.
                if (m_tcd.HasChannelPartnerLabels)
                {
                    TCD.Text = m_tcd.Name;
                    return m_tcd.Name;
                }
                else
                {
                    return i18N.LabelTCD;
                }
            }
		}

        [Browsable(false)]
        public override string HelpTopic
        {
            get { return @"Acquisition/detector/TCD/tcd_thermalconductivitydetector.htm"; }
        }
        #endregion
		#region Private methods

        /// <summary>
        /// Set up the conrols on the form with the data pointed to by det
        /// </summary>
        /// <param name="det"></param>
        private void SetEditor(DetectorMethod det)
        {
            // A missing method is created, marked as determining readiness, and attached to the
            // detector, so Extract later finds it there.
            if (det == null)
            {
                det = new DetectorMethod();
                det.DeterminesReadiness = true;
                m_tcd.Method = det;
            }
            if (det.Setpoints == null)
            {
                det.Setpoints = new DetectorMethodSetpoints();
                det.Setpoints.Heater = OnOffState.Off;
                det.Setpoints.Temperature = 0;
                det.Setpoints.Utility = OnOffState.Off;
                det.Setpoints.UtilityFlow = 0;
                det.Setpoints.Makeup = OnOffState.Off;
                det.Setpoints.MakeupFlow = 0;
                det.Setpoints.ConstantTotalFlow = false;
                det.Setpoints.ConstantTotalFuelSpecified = det.Setpoints.ConstantTotalFuel = false; //is not valid for TCD
                det.Setpoints.State = DetectorMethodSetpointsState.Off;
                det.Setpoints.Electronics = OnOffState.Off;
            }
            spactHeaterTemp.SetpointTurnedOn = det.Setpoints.Heater == OnOffState.On;
            spactRefFlow.SetpointTurnedOn = det.Setpoints.Utility == OnOffState.On;
            spactHeaterTemp.Setpoint = det.Setpoints.Temperature;
            spactRefFlow.Setpoint = det.Setpoints.UtilityFlow;
            // Display units for the filament actual depend on the detector type.
            qtyProvider.SetDisplayUnits(spactFilament.ActualTextBox, Agilent.Analytical.GC7890.Utility.DetectorUnits(m_tcd.TypeId));
            spactFilament.SetpointTurnedOn = det.Setpoints.Electronics == OnOffState.On;
            chkNegPolarity.Checked = det.Setpoints.State == DetectorMethodSetpointsState.Reverse;
            // m_tcd.Method is det at this point, because GC passes m_tcd.Method and a newly
            // created method was just assigned to it.
            detCCSelector1.SetCCMethod(m_tcd.LabelSignal1, m_tcd.Method.Setpoints, m_bReadOnlyMethod);

            DetMakeup.spactMakeupFlow.SetpointMaximum = m_tcd.MaxMakeupFlow;

            //label the reference flow with the partner channel's gas
            if (m_tcd.HasChannelPartnerLabels && !string.IsNullOrEmpty(m_tcd.LabelGas2))
            {
                spactRefFlow.Tag = m_tcd.LabelGas2;
            }

            DetMakeup.SetGasFlows(m_tcd);
        }

        /// <summary>
        /// Save the data on the controls into the method.
        /// </summary>
        public override void Extract()
        {
            // If there is no detector, method or setpoints, nothing is saved. Temperature and flow
            // values are copied even when their setpoints are turned off.
            DetectorMethodSetpoints setpoints = null;
            if (m_tcd != null && m_tcd.Method != null) setpoints = m_tcd.Method.Setpoints;
            if (setpoints == null) return;
            setpoints.Heater = spactHeaterTemp.SetpointTurnedOn ? OnOffState.On : OnOffState.Off;
            setpoints.Temperature = spactHeaterTemp.Setpoint;
            setpoints.Utility = spactRefFlow.SetpointTurnedOn ? OnOffState.On : OnOffState.Off;
            setpoints.UtilityFlow = spactRefFlow.Setpoint;
            setpoints.Electronics = spactFilament.SetpointTurnedOn ? OnOffState.On : OnOffState.Off;
            // An unchecked box writes Off rather than a separate normal-polarity value.
            setpoints.State = chkNegPolarity.Checked ? DetectorMethodSetpointsState.Reverse : DetectorMethodSetpointsState.Off;

            DetMakeup.GetGasFlows(setpoints);

            // The setpoints object already reached through m_tcd.Method above receives the
            // selected column compensation curve.
            m_tcd.Method.Setpoints.ColComp1 = detCCSelector1.CCCurve;
        }

        private void txtEditor_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Default is to accept the new value
            try
            {
                // Any exception while saving cancels validation, so the edit is rejected.
                Extract();
            }
            catch
            {
                // if any of the above failed, reject the new input
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Called when the form needs to know the TCD
        /// </summary>
        /// <param name="gc"></param>
        /// <param name="component"></param>
        public void InitializeSubcomponent(GasChromatograph gc, GCComponent component)
        {
            // A component that is not a TCDetector leaves m_tcd null. The detector is stored
            // before GC is set, because the GC setter loads the editor from it.
            m_tcd = component as TCDetector;
            GC = gc;
        }

        #endregion Private methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls are laid out by the flow panel in the order they are added: label, heater,
        /// reference flow, makeup flows, filament, polarity and compensation selector.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TCDMethodControl));
            this.TCD = new System.Windows.Forms.Label();
            this.chkNegPolarity = new System.Windows.Forms.CheckBox();
            this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
            this.spactFilament = new Agilent.Analytical.UIShared.SetpointAndActual();
            this.spactRefFlow = new Agilent.Analytical.UIShared.SetpointAndActual();
            this.spactHeaterTemp = new Agilent.Analytical.UIShared.SetpointAndActual();
            this.DetMakeup = new UnFueledDetectorFlows();
            this.detCCSelector1 = new DetCCSelector();
            this.layout = new System.Windows.Forms.FlowLayoutPanel();
            this.layout.SuspendLayout();
            this.SuspendLayout();
            // 
            // TCD
            // 
            resources.ApplyResources(this.TCD, "TCD");
            this.TCD.Name = "TCD";
            // 
            // chkNegPolarity
            // 
            resources.ApplyResources(this.chkNegPolarity, "chkNegPolarity");
            this.chkNegPolarity.Name = "chkNegPolarity";
            this.chkNegPolarity.UseVisualStyleBackColor = true;
            // 
            // qtyProvider
            // 
            this.qtyProvider.Errors = null;
            this.qtyProvider.Tools = null;
            // 
            // spactFilament
            // 
            this.qtyProvider.SetA0_UnitsType(this.spactFilament, Agilent.Analytical.UIShared.UnitsTypes.Signal);
            this.spactFilament.Actual = 0;
            this.spactFilament.ActualBackColor = System.Drawing.SystemColors.Control;
            this.spactFilament.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.spactFilament, "spactFilament");
            this.spactFilament.ActualForeColor = System.Drawing.SystemColors.WindowText;
            this.spactFilament.ActualTurnedOn = true;
            this.spactFilament.CanTurnOff = true;
            this.qtyProvider.SetMaximumValue(this.spactFilament, 1000);
            this.qtyProvider.SetMinimumValue(this.spactFilament, 0);
            this.spactFilament.Name = "spactFilament";
            this.spactFilament.Setpoint = 0;
            this.spactFilament.SetpointBackColor = System.Drawing.SystemColors.Window;
            this.spactFilament.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spactFilament.SetpointForeColor = System.Drawing.SystemColors.WindowText;
            this.spactFilament.SetpointTurnedOn = false;
            this.spactFilament.ShowActualHeader = true;
            this.spactFilament.ShowHeaders = false;
            // 
            // spactRefFlow
            // 
            this.qtyProvider.SetA0_UnitsType(this.spactRefFlow, Agilent.Analytical.UIShared.UnitsTypes.Flow);
            this.spactRefFlow.Actual = 0;
            this.spactRefFlow.ActualBackColor = System.Drawing.SystemColors.Control;
            this.spactRefFlow.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.spactRefFlow, "spactRefFlow");
            this.spactRefFlow.ActualForeColor = System.Drawing.SystemColors.WindowText;
            this.spactRefFlow.ActualTurnedOn = true;
            this.spactRefFlow.CanTurnOff = true;
            this.qtyProvider.SetMaximumValue(this.spactRefFlow, 1000);
            this.qtyProvider.SetMinimumValue(this.spactRefFlow, 0);
            this.spactRefFlow.Name = "spactRefFlow";
            this.spactRefFlow.Setpoint = 0;
            this.spactRefFlow.SetpointBackColor = System.Drawing.SystemColors.Window;
            this.spactRefFlow.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spactRefFlow.SetpointForeColor = System.Drawing.SystemColors.WindowText;
            this.spactRefFlow.SetpointTurnedOn = true;
            this.spactRefFlow.ShowActualHeader = true;
            this.spactRefFlow.ShowHeaders = false;
            // 
            // spactHeaterTemp
            // 
            this.qtyProvider.SetA0_UnitsType(this.spactHeaterTemp, Agilent.Analytical.UIShared.UnitsTypes.Temperature);
            this.spactHeaterTemp.Actual = 0;
            this.spactHeaterTemp.ActualBackColor = System.Drawing.SystemColors.Control;
            this.spactHeaterTemp.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.spactHeaterTemp, "spactHeaterTemp");
            this.spactHeaterTemp.ActualForeColor = System.Drawing.SystemColors.WindowText;
            this.spactHeaterTemp.ActualTurnedOn = true;
            this.spactHeaterTemp.CanTurnOff = true;
            this.qtyProvider.SetMaximumValue(this.spactHeaterTemp, 400);
            this.qtyProvider.SetMinimumValue(this.spactHeaterTemp, 0);
            this.spactHeaterTemp.Name = "spactHeaterTemp";
            this.spactHeaterTemp.Setpoint = 0;
            this.spactHeaterTemp.SetpointBackColor = System.Drawing.SystemColors.Window;
            this.spactHeaterTemp.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spactHeaterTemp.SetpointForeColor = System.Drawing.SystemColors.WindowText;
            this.spactHeaterTemp.SetpointTurnedOn = true;
            this.spactHeaterTemp.ShowActualHeader = true;
            this.spactHeaterTemp.ShowHeaders = true;
            // 
            // DetMakeup
            // 
            this.qtyProvider.SetA0_UnitsType(this.DetMakeup, Agilent.Analytical.UIShared.UnitsTypes.Flow);
            resources.ApplyResources(this.DetMakeup, "DetMakeup");
            this.qtyProvider.SetMaximumValue(this.DetMakeup, 1000);
            this.qtyProvider.SetMinimumValue(this.DetMakeup, 0);
            this.DetMakeup.Name = "DetMakeup";
            // 
            // detCCSelector1
            // 
            this.detCCSelector1.CCCurve = 0;
            resources.ApplyResources(this.detCCSelector1, "detCCSelector1");
            this.detCCSelector1.Name = "detCCSelector1";
            this.detCCSelector1.Title = "";
            // 
            // layout
            // 
            resources.ApplyResources(this.layout, "layout");
            this.layout.Controls.Add(this.TCD);
            this.layout.Controls.Add(this.spactHeaterTemp);
            this.layout.Controls.Add(this.spactRefFlow);
            this.layout.Controls.Add(this.DetMakeup);
            this.layout.Controls.Add(this.spactFilament);
            this.layout.Controls.Add(this.chkNegPolarity);
            this.layout.Controls.Add(this.detCCSelector1);
            this.layout.Name = "layout";
            // 
            // TCDMethodControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layout);
            this.Name = "TCDMethodControl";
            this.layout.ResumeLayout(false);
            this.layout.PerformLayout();
            this.ResumeLayout(false);
        }
	}      //end class
}
