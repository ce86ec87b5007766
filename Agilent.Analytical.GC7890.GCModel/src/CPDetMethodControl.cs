/*
 * Provides the method editor panel for a channel-partner detector: heater temperature, fueled gas
 * flows, an electrometer readout and a column-compensation curve. InitializeSubcomponent stores
 * the detector and then assigns GC, whose setter calls SetEditor to copy the detector's method
 * setpoints into the controls, creating default setpoints when none exist. Extract copies the
 * edited values back into the same setpoints object. DistributeStatusInfo runs on each status poll
 * and pushes actual readings into the controls. Changes reported by the quantity provider, and
 * flows being switched off, are passed on through OnStateChanged.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Agilent.Analytical.GC7890;

using Agilent.Analytical.UIShared;

using Agilent.Analytical.GC7890.WSMetadata;

using Agilent.Analytical.WS7890.Client;

#endregion

namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>
    /// Summary description for CPDetMethodControl.
    /// </summary>
    public class CPDetMethodControl : GCComponentEditor, IGCSubcomponentEditor
    {
        private System.ComponentModel.IContainer components;
        private Agilent.Analytical.UIShared.QuantityProvider qtyProvider;
        private Agilent.Analytical.UIShared.SetpointAndActual spactElectrometer;
        private Agilent.Analytical.UIShared.SetpointAndActual spactHeaterTemp;
        private DetCCSelector detCCSelector1;
        private System.Windows.Forms.Label lblCPDetector;
        private System.Windows.Forms.FlowLayoutPanel layout;
        private FueledDetectorFlows DetFlows;
        private CPDetector m_CPDet;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container owns qtyProvider, so disposing it also releases the
            // provider's bindings.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CPDetMethodControl));
            this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
            this.spactHeaterTemp = new Agilent.Analytical.UIShared.SetpointAndActual();
            this.spactElectrometer = new Agilent.Analytical.UIShared.SetpointAndActual();
            this.DetFlows = new Agilent.Analytical.GC7890.GCModel.FueledDetectorFlows();
            this.layout = new System.Windows.Forms.FlowLayoutPanel();
            this.lblCPDetector = new System.Windows.Forms.Label();
            this.detCCSelector1 = new Agilent.Analytical.GC7890.GCModel.DetCCSelector();
            this.layout.SuspendLayout();
            this.SuspendLayout();
            this.qtyProvider.Errors = null;
            this.qtyProvider.Tools = null;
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
            this.spactHeaterTemp.Setpoint = 0D;
            this.spactHeaterTemp.SetpointBackColor = System.Drawing.SystemColors.Window;
            this.spactHeaterTemp.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spactHeaterTemp.SetpointForeColor = System.Drawing.SystemColors.WindowText;
            this.spactHeaterTemp.SetpointTurnedOn = true;
            this.spactHeaterTemp.ShowActualHeader = true;
            this.spactHeaterTemp.ShowHeaders = true;
            this.qtyProvider.SetA0_UnitsType(this.spactElectrometer, Agilent.Analytical.UIShared.UnitsTypes.Electrometer);
            this.spactElectrometer.Actual = 0D;
            this.spactElectrometer.ActualBackColor = System.Drawing.SystemColors.Control;
            this.spactElectrometer.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.spactElectrometer, "spactElectrometer");
            this.spactElectrometer.ActualForeColor = System.Drawing.SystemColors.WindowText;
            this.spactElectrometer.ActualTurnedOn = true;
            this.spactElectrometer.CanTurnOff = false;
            this.spactElectrometer.Name = "spactElectrometer";
            this.spactElectrometer.Setpoint = 0D;
            this.spactElectrometer.SetpointBackColor = System.Drawing.SystemColors.Window;
            this.spactElectrometer.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spactElectrometer.SetpointForeColor = System.Drawing.SystemColors.WindowText;
            this.spactElectrometer.SetpointTurnedOn = false;
            this.spactElectrometer.ShowActualHeader = true;
            this.spactElectrometer.ShowHeaders = false;
            this.qtyProvider.SetA0_UnitsType(this.DetFlows, Agilent.Analytical.UIShared.UnitsTypes.Flow);
            resources.ApplyResources(this.DetFlows, "DetFlows");
            this.qtyProvider.SetMaximumValue(this.DetFlows, 1000D);
            this.qtyProvider.SetMinimumValue(this.DetFlows, 0D);
            this.DetFlows.Name = "DetFlows";
            resources.ApplyResources(this.layout, "layout");
            this.layout.Controls.Add(this.lblCPDetector);
            this.layout.Controls.Add(this.spactHeaterTemp);
            this.layout.Controls.Add(this.DetFlows);
            this.layout.Controls.Add(this.spactElectrometer);
            this.layout.Controls.Add(this.detCCSelector1);
            this.layout.Name = "layout";
            resources.ApplyResources(this.lblCPDetector, "lblCPDetector");
            this.lblCPDetector.Name = "lblCPDetector";
            this.detCCSelector1.CCCurve = 0;
            resources.ApplyResources(this.detCCSelector1, "detCCSelector1");
            this.detCCSelector1.Name = "detCCSelector1";
            this.detCCSelector1.Title = "CCSelectionTitle";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layout);
            this.Name = "CPDetMethodControl";
            this.layout.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region ctor
        /// <summary>
        /// Initializes a new instance of the <see cref="CPDetMethodControl"/> class.
        /// </summary>
        public CPDetMethodControl()
        {
            // InitializeComponent has to run first because it creates every control that the rest
            // of the constructor uses.
            InitializeComponent();

            // Binding starts only after the designer has set the unit types and the 0–400 and
            // 0–1000 limits on the controls.
            qtyProvider.StartupBinding();

            //
            // initialize setpoint ranges
            //
            this.spactHeaterTemp.SetSetpointRange(
                WSMetadata.Supplier.Current.Detector.FID.Temperatures.Minimum,
                WSMetadata.Supplier.Current.Detector.FID.Temperatures.Maximum);

            //changed for #1640
            this.DetFlows.SetFlowLimits(WSMetadata.Supplier.Current.Detector.FID);

            // Only the air and H2 flows are watched for being switched on or off; the makeup and
            // column flows are not.
            this.DetFlows.spactAirFlow.SetpointOnOff += new SetpointOnOffEvent(FlowCheckChanged);
            this.DetFlows.spactH2Flow.SetpointOnOff += new SetpointOnOffEvent(FlowCheckChanged);
            this.qtyProvider.StateChanged += new EventHandler<System.EventArgs>(qtyProvider_StateChanged);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the method editor.
        /// </summary>
        /// <value></value>
        public override MethodEditor theMethodEditor
        {
            get
            {
                return base.theMethodEditor;
            }
            set
            {
                base.theMethodEditor = value;
                // Each new method editor starts the actuals in offline style; DistributeStatusInfo
                // switches them to online once status arrives.
                this.SetupActuals(false);
            }
        }

        private void qtyProvider_StateChanged(object sender, System.EventArgs e)
        {
            OnStateChanged(e);
        }

        private void SetupActuals(bool isOnline)
        {
            // The same six setpoint/actual controls are always styled together: heater, the four
            // gas flows and the electrometer.
            this.theMethodEditor.SetActualsLookAndFeel(isOnline,
                new SetpointAndActual[]
                { 
                    this.spactHeaterTemp,
                    this.DetFlows.spactAirFlow,
                    this.DetFlows.spactH2Flow,
                    this.DetFlows.spactMakeupFlow,
                    this.DetFlows.spactColumnFlow,
                    this.spactElectrometer
                }, this.qtyProvider);

            // The electrometer shows only an actual value; its setpoint box gets zero width and
            // can be enabled only when online.
            this.spactElectrometer.SetpointBoxWidth = 0;
            this.spactElectrometer.SetpointEnabled = isOnline;
        }

        /// <summary>
        /// Determines whether [is validating children].
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if [is validating children]; otherwise, <c>false</c>.
        /// </returns>
        public override bool ValidateChildren()
        {
            // Validation relies on the quantity provider, which checks every control bound to it
            // against its units and limits.
            return this.qtyProvider.AreOK();
        }

        /// <summary>
        /// Distribute status information by component type.
        /// ****A part of the online process and the status call that can be
        /// called as often as once per second.  Returning generated values
        /// as part of the status call is used by some components, but generation
        /// of the summary uses this mechanism.  It is critical that code used here
        /// is efficient.
        /// </summary>
        /// <param name="statusEx"></param>
        public override void DistributeStatusInfo(StatusEx statusEx)
        {
            // While the heater control reports no actual, the actuals are switched to online style
            // on every status call.
            if ( !this.spactHeaterTemp.HasActual)
            {
                this.SetupActuals(true);
            }

            // The detector Id is used directly as an index into the status detector array, so
            // InitializeSubcomponent must have run first.
            int detNum = m_CPDet.Id;

            // The length check keeps the index in range; for example, Id 1 needs at least two
            // entries, and with fewer entries no actuals are updated.
            if ((statusEx.status.Detector != null) && (statusEx.status.Detector.Length >= detNum + 1))
            {
                StatusDetector sDet = statusEx.status.Detector[detNum];

                if (sDet.Thermal != null)
                {
                    this.spactHeaterTemp.Actual = sDet.Thermal.Actual;
                }

                // Flow actuals are shown only when the status has an EPC block and the detector is
                // configured with EPC.
                if (sDet.EPC != null && m_CPDet.HasEPC)
                {
                    this.DetFlows.DistributeActuals(statusEx);
                }

                this.spactElectrometer.Actual = sDet.Output;
            }
        }
        /// <summary>
        /// Extracts this instance.
        /// </summary>
        public override void Extract()
        {
            DetectorMethodSetpoints mSetpts = null;

            if (m_CPDet != null && m_CPDet.Method != null)
            {
                mSetpts = m_CPDet.Method.Setpoints;
            }

            // With no detector or no method setpoints there is nothing to write back, so the
            // controls are left unread.
            if (mSetpts == null) return;

            //
            // extract heater setpoint, if it exists
            //
            if (m_CPDet.HasHeater)
            {
                // The heater on/off state comes from the setpoint's on/off check, and the
                // temperature is written even when the heater is off.
                mSetpts.Heater = this.spactHeaterTemp.SetpointTurnedOn ?
                    OnOffState.On : OnOffState.Off;
                mSetpts.Temperature = this.spactHeaterTemp.Setpoint;
            }

            //
            // extract EPC setpoints, if they exist
            //
            if (m_CPDet.HasEPC)
            {
                this.DetFlows.GetGasFlows(mSetpts);
            }

            //
            // Get Signal1 CompCorr value
            //
            m_CPDet.Method.Setpoints.ColComp1 = this.detCCSelector1.CCCurve;
        }

        /// <summary>
        /// Sets the GC.
        /// </summary>
        /// <value>The GC.</value>
        public override GasChromatograph GC
        {
            set
            {
                // A null GC is ignored, which keeps the previous instrument and leaves the
                // controls as they were.
                if (value != null)
                {
                    m_GC = value;
                    // SetEditor reads m_CPDet, so the detector must be set before GC is assigned,
                    // as InitializeSubcomponent does.
                    SetEditor(m_CPDet.Method);
                }
            }
        }

        /// <summary>
        /// Gets the help topic.
        /// </summary>
        /// <value>The help topic.</value>
        public override string HelpTopic
        {
            get { return @"Acquisition/detector/fid/fid_flameionizationdetector.htm"; }
        }

        /// <summary>
        /// Gets the label.
        /// </summary>
        /// <value>The label.</value>
        public override string Label
        {
            get
            {
                // Reading Label with partner labels also sets the panel's heading text to the
                // detector name.
                if (m_CPDet.HasChannelPartnerLabels)
                {
                    this.lblCPDetector.Text = m_CPDet.Name;
                    return m_CPDet.Name;
                }
                else
                {
                    return i18N.LabelCPDet;
                }
            }
        }

        #region IGCSubcomponentEditor Members
        public void InitializeSubcomponent(GasChromatograph gc, GCComponent component)
        {
            // The detector has to be stored before GC is set, because the GC setter loads its
            // method into the controls.
            m_CPDet = component as CPDetector;
            this.GC = gc;
        }
        #endregion  //IGCSubcomponentEditor Members
        #endregion

        #region Helper methods
        private void ShowHeaterSetpoints(bool bShow)
        {
            this.spactHeaterTemp.Enabled = bShow;
            this.spactHeaterTemp.Visible = bShow;
        }

        private void ShowEPCSetpoints(bool bShow)
        {
            this.DetFlows.Enabled = bShow;
            this.DetFlows.Visible = bShow;
        }

        private void SetEditor(DetectorMethod det)
        {
            // A detector without a method gets a new one that determines readiness, and it is
            // stored on the detector so that Extract writes into it.
            if (det == null)
            {
                det = new DetectorMethod();
                det.DeterminesReadiness = true;
                
                m_CPDet.Method = det;
            }

            // Missing setpoints start with every gas, the heater, the flame and the electronics
            // off and at zero.
            if (det.Setpoints == null)
            {
                det.Setpoints = new DetectorMethodSetpoints();

                det.Setpoints.Heater = OnOffState.Off;
                det.Setpoints.Temperature = 0.0;
                det.Setpoints.Fuel = OnOffState.Off;
                det.Setpoints.FuelFlow = 0.0;
                det.Setpoints.Utility = OnOffState.Off;
                det.Setpoints.UtilityFlow = 0.0;
                det.Setpoints.Makeup = OnOffState.Off;
                det.Setpoints.MakeupFlow = 0.0;
                det.Setpoints.ConstantTotalFlow = false;
                // The chained assignment clears the constant total fuel value and marks it as
                // specified.
                det.Setpoints.ConstantTotalFuelSpecified = det.Setpoints.ConstantTotalFuel = false;
                det.Setpoints.Flame = OnOffState.Off;
                det.Setpoints.Electronics = OnOffState.Off;
            }

            if (m_CPDet.HasHeater)
            {
                ShowHeaterSetpoints(true);

                this.spactHeaterTemp.SetpointTurnedOn =
                        (det.Setpoints.Heater == OnOffState.On);

                this.spactHeaterTemp.Setpoint = det.Setpoints.Temperature;
            }
            else
            {
                ShowHeaterSetpoints(false);
            }

            if (m_CPDet.HasEPC)
            {
                if (m_CPDet.HasChannelPartnerLabels)
                {
                    // A partner label replaces the H2 flow's tag only when it is non-empty;
                    // otherwise the existing tag is kept.
                    this.DetFlows.spactH2Flow.Tag = string.IsNullOrEmpty(m_CPDet.LabelGas1) ? ((Control)this.DetFlows.spactH2Flow).Tag : m_CPDet.LabelGas1;
                    // In the same way, an empty second gas label leaves the air flow's current
                    // setpoint text unchanged.
                    this.DetFlows.spactAirFlow.SetpointText = string.IsNullOrEmpty(m_CPDet.LabelGas2) ? this.DetFlows.spactAirFlow.SetpointText : m_CPDet.LabelGas2;
                }

                ShowEPCSetpoints(true);
                this.DetFlows.SetGasFlows(m_CPDet);
            }
            else
            {
                ShowEPCSetpoints(false);
            }

            // The electrometer readout uses display units chosen by the detector type.
            var uomDet = Utility.DetectorUnits(m_CPDet.TypeId);
            //Added for 4258-used for CP detectors
            qtyProvider.SetDisplayUnits(this.spactElectrometer.ActualTextBox, uomDet);

            // The selector is loaded from the method's setpoints and follows the read-only state
            // of the method.
            this.detCCSelector1.SetCCMethod(m_CPDet.LabelSignal1, m_CPDet.Method.Setpoints, this.m_bReadOnlyMethod);
        }
        #endregion

        #region Event handlers
        private void FlowCheckChanged(object sender, System.EventArgs e)
        {
            SetpointAndActual spUpdate = sender as SetpointAndActual;
            if (spUpdate == null) return;

            // Turning a flow on raises nothing here; only switching one off is passed on as a
            // state change.
            if (spUpdate.SetpointTurnedOn) return;

            this.qtyProvider_StateChanged(sender, e);
        }

        private void txtEditor_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // Any exception from Extract cancels validation, so the edit stays in place until
                // the values can be written back.
                this.Extract();
            }
            catch
            {
                e.Cancel = true;
            }
        }

        #endregion
    }
}
