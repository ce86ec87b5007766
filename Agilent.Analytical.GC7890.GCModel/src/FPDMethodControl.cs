/*
 * Edits the method setpoints of a flame photometric detector (FPD, dual FPD or FPD+) and shows
 * live readings for them. InitializeSubcomponent stores the detector and then assigns GC, which
 * calls SetEditor to fill in any missing method defaults and copy the setpoints into the controls.
 * Extract writes the controls back into the same DetectorMethodSetpoints object.
 * DistributeStatusInfo switches the controls to online actuals on the first status it gets, then
 * copies that detector's readings. The flame, gas-flow and heater handlers keep the on/off states
 * of related rows consistent with each other.
 */
using System;
using System.Windows.Forms;

using Agilent.Analytical.WS7890;
using Agilent.Analytical.WS7890.Client;

using static Agilent.Analytical.GC7890.GCLists;
using Agilent.Analytical.GC7890.GCModel;
using Agilent.Analytical.GC7890.WSMetadata;
using Extensions = Agilent.Analytical.GC7890.WSMetadata.Extensions;

namespace Agilent.Analytical.GC7890.GCModel {
    public class FPDMethodControl : GCComponentEditor, IGCSubcomponentEditor {

        public FPDMethodControl() {

            InitializeComponent();

            // For UI cultures whose name contains "ru", the heater row's header column is widened
            // to 250.
            if (System.Globalization.CultureInfo.CurrentUICulture.Name.ToLower().Contains("ru"))
                this.spactHeaterTemp.HeaderColumnWidth = 250;
            // Binding starts here, after InitializeComponent has created the provider and the
            // controls it manages.
            qtyProvider.StartupBinding();

            // Set the FPD Limits
            this.spactHeaterTemp.SetSetpointRange(Supplier.Current.Detector.FPD.Temperatures.Minimum, Supplier.Current.Detector.FPD.Temperatures.Maximum);
            // These are the plain FPD limits; for an FPD+, SetEditor later replaces the heater
            // range with the FPD+ limits.
            this.DetFlows.SetFlowLimits(Supplier.Current.Detector.FPD);

            // so we can turn the flame check box on and off
            DetFlows.spactAirFlow.SetpointOnOff += new Agilent.Analytical.UIShared.SetpointOnOffEvent(FlowCheckChanged);
            // The air and hydrogen rows share one handler: turning either flow off also turns the
            // flame off.
            DetFlows.spactH2Flow.SetpointOnOff += new Agilent.Analytical.UIShared.SetpointOnOffEvent(FlowCheckChanged);
            this.spactHeaterTemp.SetpointOnOff += new Agilent.Analytical.UIShared.SetpointOnOffEvent(HeaterCheckChanged);
            // The flame row drives the flows the other way: chkFPDDual_CheckedChanged turns both
            // flows on or off with the flame.
            this.spactFlame.SetpointOnOff += new Agilent.Analytical.UIShared.SetpointOnOffEvent(chkFPDDualFlame_CheckedChanged);
            // Re-raises the quantity provider's state changes as this editor's own StateChanged
            // event.
            this.qtyProvider.StateChanged += new EventHandler<EventArgs>(qtyProvider_StateChanged);
        }

        public override MethodEditor theMethodEditor {
            get { return base.theMethodEditor; }
            // Assigning the method editor lays out the rows in offline form (no actuals);
            // DistributeStatusInfo switches them to online later.
            set {
                base.theMethodEditor = value;
                this.SetupActuals(false);
            }
        }

        void qtyProvider_StateChanged(object sender, EventArgs e) {
            OnStateChanged(e);
        }

        // Clean up the form
        private void SetupActuals(bool isOnline) {
            
            // The heater, all four flow rows, the flame and the emission block get the same online
            // or offline look through the method editor.
            theMethodEditor.SetActualsLookAndFeel(isOnline, new Agilent.Analytical.UIShared.SetpointAndActual[] 
                { this.spactHeaterTemp, DetFlows.spactAirFlow, DetFlows.spactH2Flow, DetFlows.spactMakeupFlow, DetFlows.spactColumnFlow, this.spactFlame ,this.spactEmissionBlock,}, qtyProvider);
            // The flame row keeps only its on/off check and its actual; its setpoint box gets zero
            // width after the shared look is applied.
            this.spactFlame.SetpointBoxWidth = 0;
        }
        /// <summary>
        /// Validity depends only on whether every value managed by the quantity provider is within
        /// its range.
        /// </summary>
        public override bool ValidateChildren() {
            return qtyProvider.AreOK();
        }

        /// <summary>
        /// The first status update finds the heater row without an actual and switches every row to
        /// online mode, so this happens once per control.
        /// </summary>
        public override void DistributeStatusInfo(StatusEx statusEx) {

            // if not already set up as actuals, do it now.
            if (!this.spactHeaterTemp.HasActual)
                this.SetupActuals(true);

            // Normal case - update our actuals
            int index = this.m_fpd.Id;
            // The detector's Id is used as an index into the status detector array; a missing
            // array or one that is too short leaves the display unchanged.
            if (statusEx.status.Detector != null && statusEx.status.Detector.Length > index) {

                StatusDetector sd = statusEx.status.Detector[index];

                if(sd.Thermal != null) {
                    this.spactHeaterTemp.Actual = sd.Thermal.Actual;
                    // The second thermal reading is the emission block temperature and is copied
                    // only when the status marks it as present.
                    if(sd.Thermal.Actual2Specified)
                        this.spactEmissionBlock.Actual = sd.Thermal.Actual2;
                }

                // The flow rows take the whole status object and pick out their own values.
                if(sd.EPC != null) 
                    DetFlows.DistributeActuals(statusEx);

                // The detector output signal is shown as the flame row's actual.
                this.spactFlame.Actual = sd.Output;
            }
        }

        public override GasChromatograph GC {
            set {
                // A null GC is ignored. m_fpd must already be set, as InitializeSubcomponent does,
                // because its Method is passed straight to SetEditor.
                if(value != null) {
                    this.m_GC = value;
                    this.SetEditor(this.m_fpd.Method);
                }
            }
        }

        /// <summary>
        /// Chooses the label in this order: the channel-partner name, then the FPD+ display name,
        /// then the dual or single FPD text. "FPD" is used only when no detector is set. Reading
        /// the label also writes it into the FPDDual label on the control.
        /// </summary>
        public override string Label {
            get {
                string label = "FPD";
                if (this.m_fpd != null) 
                    if(this.m_fpd.HasChannelPartnerLabels)
                        label = this.m_fpd.Name;
                    else
                        if (this.m_fpd.IsPlus)
                            label = DeviceTypeIds.Display(DeviceTypeID.FPD_PLUS);
                        else
                            label = m_fpd.IsDual ? i18N.LabelDFPD : i18N.LabelFPD;
                this.FPDDual.Text = label;
                return label;
            }
        }

        public override string HelpTopic {
            get { return "Acquisition/detector/fpd/fpd_flamephotometricdetector.htm"; }
        }

        // create default objects where needed
        // the emission block is only shown for the FPD+
        void SetEditor(DetectorMethod det) {

            // With no detector assigned, nothing is shown or created.
            if(this.m_fpd == null)
                return;

            bool isDual = m_fpd.IsDual;

            // A detector without a method gets a new one that determines readiness, attached to
            // the detector so Extract can later write into it.
            if (det == null) {
                det = new DetectorMethod();
                det.DeterminesReadiness = true;
                m_fpd.Method = det;
            }

            // Missing setpoints start with every device off and every value at zero. They are
            // attached to the method itself, so the detector's method always has setpoints after
            // this.
            if (det.Setpoints == null) {
                det.Setpoints = new DetectorMethodSetpoints();
                det.Setpoints.Heater = OnOffState.Off;
                det.Setpoints.Temperature = 0;
                det.Setpoints.Fuel = OnOffState.Off;
                det.Setpoints.FuelFlow = 0;
                det.Setpoints.Utility = OnOffState.Off;
                det.Setpoints.UtilityFlow = 0;
                det.Setpoints.Makeup = OnOffState.Off;
                det.Setpoints.MakeupFlow = 0;
                det.Setpoints.ConstantTotalFlow = false;
                // The chained assignment sets both the value and its Specified flag to false.
                det.Setpoints.ConstantTotalFuelSpecified = det.Setpoints.ConstantTotalFuel = false;
                det.Setpoints.Flame = OnOffState.Off;
                det.Setpoints.Electronics = OnOffState.Off;
                det.Setpoints.State = DetectorMethodSetpointsState.Off;
            }

            this.spactHeaterTemp.SetpointTurnedOn = det.Setpoints.Heater == OnOffState.On;
            this.spactHeaterTemp.Setpoint = det.Setpoints.Temperature;

            //Set the gas names if channel partners are labeled
            if (this.m_fpd.HasChannelPartnerLabels) 
            {
                //assigning the required string
                if (!string.IsNullOrEmpty(this.m_fpd.LabelGas1))
                {
                    // The first gas label goes into the hydrogen row's Tag and the second into the
                    // air row's setpoint text; either one is skipped when it is empty.
                    this.DetFlows.spactH2Flow.Tag = this.m_fpd.LabelGas1; //setting the gas name for the hydrogen flow
                }
                if (!string.IsNullOrEmpty(this.m_fpd.LabelGas2))
                {
                    this.DetFlows.spactAirFlow.SetpointText = this.m_fpd.LabelGas2; //setting gas name for Air Flow
                }
            }
            
            // Set up the gas flows
            this.DetFlows.SetGasFlows(this.m_fpd);
           
            
            // Only an FPD+ shows the emission block. It gets its own setpoint and range, and the
            // heater range is replaced with the FPD+ limits.
            if (m_fpd.IsPlus) {
                this.spactEmissionBlock.SetpointText = u18N.FPD_EMISSION_BLOCK+":";
                this.spactEmissionBlock.Setpoint = det.Setpoints.Temperature2;
                this.spactHeaterTemp.SetSetpointRange(Extensions.FPD_Plus.Temperatures.Minimum,
                                                        Extensions.FPD_Plus.Temperatures.Maximum);
                this.spactEmissionBlock.SetSetpointRange(Extensions.FPD_Plus.EmisionBlockTemps.Minimum,
                                                        Extensions.FPD_Plus.EmisionBlockTemps.Maximum);
            } else
                this.spactEmissionBlock.Visible = false;

                        

            // The flame actual is displayed in the units that belong to this detector's type id.
            qtyProvider.SetDisplayUnits(this.spactFlame.ActualTextBox, Utility.DetectorUnits(this.m_fpd.TypeId));

            this.spactFlame.SetpointTurnedOn = det.Setpoints.Flame == OnOffState.On;

            // The first photomultiplier check follows Electronics. The second follows State, which
            // Extract writes back the same way.
            this.chkFPDDualPhotoMultiplier.Checked = det.Setpoints.Electronics == OnOffState.On;
            this.chkFPDDualPhotoMultiplier2.Checked = det.Setpoints.State == DetectorMethodSetpointsState.On;

            // if single, the SPACT and the CC Selector go side by side
            if (!isDual)
                this.dualLayout.Width = detCCSelector1.Width + 6;
            this.chkFPDDualPhotoMultiplier2.Visible = isDual;
            // m_fpd.Method is the det filled in above, so its Setpoints are not null here.
            this.detCCSelector1.SetCCMethod(this.m_fpd.LabelSignal1, this.m_fpd.Method.Setpoints, m_bReadOnlyMethod);
            this.detCCSelector2.Visible = isDual;


            if (isDual)
                this.detCCSelector2.SetCC2Method(this.m_fpd.LabelSignal2, this.m_fpd.Method.Setpoints, m_bReadOnlyMethod);

        }

        // Move the UI into the data structure
        public override void Extract() {
            // don't do anything if we are not connected.
            DetectorMethodSetpoints s = null;
            // Without a detector, method or setpoints there is nothing to write into, and the
            // controls are ignored.
            if (this.m_fpd != null && this.m_fpd.Method != null)
                s = this.m_fpd.Method.Setpoints;

            // not connected so don't do anything
            if (s == null)
                return;

            s.Heater = this.spactHeaterTemp.SetpointTurnedOn ? OnOffState.On : OnOffState.Off;
            s.Temperature = this.spactHeaterTemp.Setpoint;
            // The emission block setpoint is written only for an FPD+, so other detectors keep
            // their existing Temperature2.
            if(m_fpd.IsPlus)
                s.Temperature2 = this.spactEmissionBlock.Setpoint;

            // The flow rows write their own on/off states and flows into the same setpoints
            // object.
            DetFlows.GetGasFlows(s);

            s.Flame = this.spactFlame.SetpointTurnedOn ? OnOffState.On : OnOffState.Off;
            s.Electronics = this.chkFPDDualPhotoMultiplier.Checked ? OnOffState.On : OnOffState.Off;
            s.State = this.chkFPDDualPhotoMultiplier2.Checked ? DetectorMethodSetpointsState.On : DetectorMethodSetpointsState.Off;
            this.m_fpd.Method.Setpoints.ColComp1 = this.detCCSelector1.CCCurve;
            // The second selector's curve is saved only for a dual detector, which matches when
            // SetEditor shows it.
            if (m_fpd.IsDual)
                this.m_fpd.Method.Setpoints.ColComp2 = this.detCCSelector2.CCCurve;

        }

        /// <summary>
        /// If Extract throws for any reason, the validating control keeps focus.
        /// </summary>
        private void txtEditor_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            try {
                Extract();
            } catch {
                e.Cancel = true;
            }
        }

        #region ---------------------------------- IGCSubcomponentEditor implementation

        /// <summary>
        /// The detector is stored before GC is assigned, because the GC setter reads m_fpd. A
        /// component that is not an FPDetector leaves m_fpd null.
        /// </summary>
        public void InitializeSubcomponent(GasChromatograph gc,
            GCComponent component) {
            this.m_fpd = (component as FPDetector);
            this.GC = gc;
        }
        #endregion

        // turn off the emission block box when heater is off (for the FPD+)
        private void HeaterCheckChanged(object sender, EventArgs e) {
            // The emission block setpoint box can only be edited while the heater is on.
            this.spactEmissionBlock.SetpointTextBox.Enabled = this.spactHeaterTemp.SetpointTurnedOn;
        }

        // Make sure the flame check box is turned on and off when the flows check boxes are
        // turned on and off
        private void FlowCheckChanged(object sender, EventArgs e) {
            // Only a turn-off has an effect: with hydrogen or air off, the flame is forced off.
            // Turning a flow on leaves the flame as it is.
            Agilent.Analytical.UIShared.SetpointAndActual spact = sender as Agilent.Analytical.UIShared.SetpointAndActual;
            if (spact == null)
                return;
            if (spact.SetpointTurnedOn)
                return;
            spactFlame.SetpointTurnedOn = false;
        }

        private void chkFPDDualFlame_CheckedChanged(object sender, EventArgs e) {
            // Hydrogen and air both take the flame's state. Turning the flame on also checks the
            // photomultiplier, and the second one too if it is visible (dual only). Turning the
            // flame off leaves both checks unchanged.
            DetFlows.spactH2Flow.SetpointTurnedOn =DetFlows.spactAirFlow.SetpointTurnedOn = spactFlame.SetpointTurnedOn;
            if(spactFlame.SetpointTurnedOn) {
                this.chkFPDDualPhotoMultiplier.Checked = true;
                if (chkFPDDualPhotoMultiplier2.Visible) 
                    this.chkFPDDualPhotoMultiplier2.Checked = true;
            }
        }

        #region ---------------------------------- Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label FPDDual;
        private System.Windows.Forms.CheckBox chkFPDDualPhotoMultiplier;
        private System.Windows.Forms.CheckBox chkFPDDualPhotoMultiplier2;
        private Agilent.Analytical.UIShared.QuantityProvider qtyProvider;
        private DetCCSelector detCCSelector1;
        private DetCCSelector detCCSelector2;
        private Agilent.Analytical.UIShared.SetpointAndActual spactHeaterTemp;
        private Agilent.Analytical.UIShared.SetpointAndActual spactFlame;
        private System.Windows.Forms.FlowLayoutPanel layout;
        private System.Windows.Forms.FlowLayoutPanel dualLayout;
        private Agilent.Analytical.UIShared.SetpointAndActual spactEmissionBlock;
        private FueledDetectorFlows DetFlows;
        /// <summary>
        /// Null until InitializeSubcomponent receives an FPDetector; most methods check for null
        /// before using it.
        /// </summary>
        private FPDetector m_fpd;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The outer flow panel stacks the title label, heater, emission block, gas flows, flame
        /// row and the inner panel. The inner panel holds the two photomultiplier checks and the
        /// two DetCCSelector controls, whose visibility SetEditor sets by detector type.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FPDMethodControl));
            this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
            this.spactHeaterTemp = new Agilent.Analytical.UIShared.SetpointAndActual();
            this.spactEmissionBlock = new Agilent.Analytical.UIShared.SetpointAndActual();
            this.DetFlows = new FueledDetectorFlows();
            this.spactFlame = new Agilent.Analytical.UIShared.SetpointAndActual();
            this.layout = new System.Windows.Forms.FlowLayoutPanel();
            this.FPDDual = new System.Windows.Forms.Label();
            this.dualLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.chkFPDDualPhotoMultiplier = new System.Windows.Forms.CheckBox();
            this.chkFPDDualPhotoMultiplier2 = new System.Windows.Forms.CheckBox();
            this.detCCSelector1 = new DetCCSelector();
            this.detCCSelector2 = new DetCCSelector();
            this.layout.SuspendLayout();
            this.dualLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // qtyProvider
            // 
            this.qtyProvider.Errors = null;
            this.qtyProvider.Tools = null;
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
            // spactEmissionBlock
            // 
            this.qtyProvider.SetA0_UnitsType(this.spactEmissionBlock, Agilent.Analytical.UIShared.UnitsTypes.Temperature);
            this.spactEmissionBlock.Actual = 0;
            this.spactEmissionBlock.ActualBackColor = System.Drawing.SystemColors.Control;
            this.spactEmissionBlock.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.spactEmissionBlock, "spactEmissionBlock");
            this.spactEmissionBlock.ActualForeColor = System.Drawing.SystemColors.WindowText;
            this.spactEmissionBlock.ActualTurnedOn = true;
            this.spactEmissionBlock.CanTurnOff = false;
            this.qtyProvider.SetMaximumValue(this.spactEmissionBlock, 400);
            this.qtyProvider.SetMinimumValue(this.spactEmissionBlock, 0);
            this.spactEmissionBlock.Name = "spactEmissionBlock";
            this.spactEmissionBlock.Setpoint = 0;
            this.spactEmissionBlock.SetpointBackColor = System.Drawing.SystemColors.Window;
            this.spactEmissionBlock.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spactEmissionBlock.SetpointForeColor = System.Drawing.SystemColors.WindowText;
            this.spactEmissionBlock.SetpointMaximum = 0;
            this.spactEmissionBlock.SetpointMinimum = 450;
            this.spactEmissionBlock.SetpointTurnedOn = true;
            this.spactEmissionBlock.ShowActualHeader = true;
            this.spactEmissionBlock.ShowHeaders = false;
            // 
            // DetFlows
            // 
            this.qtyProvider.SetA0_UnitsType(this.DetFlows, Agilent.Analytical.UIShared.UnitsTypes.Flow);
            resources.ApplyResources(this.DetFlows, "DetFlows");
            this.qtyProvider.SetMaximumValue(this.DetFlows, 1000);
            this.qtyProvider.SetMinimumValue(this.DetFlows, 0);
            this.DetFlows.Name = "DetFlows";
            // 
            // spactFlame
            // 
            this.qtyProvider.SetA0_UnitsType(this.spactFlame, Agilent.Analytical.UIShared.UnitsTypes.Dimensionless);
            this.spactFlame.Actual = 0;
            this.spactFlame.ActualBackColor = System.Drawing.SystemColors.Control;
            this.spactFlame.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.spactFlame, "spactFlame");
            this.spactFlame.ActualForeColor = System.Drawing.SystemColors.WindowText;
            this.spactFlame.ActualTurnedOn = true;
            this.spactFlame.CanTurnOff = true;
            this.qtyProvider.SetMaximumValue(this.spactFlame, 1000);
            this.qtyProvider.SetMinimumValue(this.spactFlame, 0);
            this.spactFlame.Name = "spactFlame";
            this.spactFlame.Setpoint = 0;
            this.spactFlame.SetpointBackColor = System.Drawing.SystemColors.Window;
            this.spactFlame.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spactFlame.SetpointForeColor = System.Drawing.SystemColors.WindowText;
            this.spactFlame.SetpointTurnedOn = false;
            this.spactFlame.ShowActualHeader = true;
            this.spactFlame.ShowHeaders = false;
            // 
            // layout
            // 
            resources.ApplyResources(this.layout, "layout");
            this.layout.Controls.Add(this.FPDDual);
            this.layout.Controls.Add(this.spactHeaterTemp);
            this.layout.Controls.Add(this.spactEmissionBlock);
            this.layout.Controls.Add(this.DetFlows);
            this.layout.Controls.Add(this.spactFlame);
            this.layout.Controls.Add(this.dualLayout);
            this.layout.Name = "layout";
            // 
            // FPDDual
            // 
            resources.ApplyResources(this.FPDDual, "FPDDual");
            this.FPDDual.Name = "FPDDual";
            // 
            // dualLayout
            // 
            this.dualLayout.Controls.Add(this.chkFPDDualPhotoMultiplier);
            this.dualLayout.Controls.Add(this.chkFPDDualPhotoMultiplier2);
            this.dualLayout.Controls.Add(this.detCCSelector1);
            this.dualLayout.Controls.Add(this.detCCSelector2);
            resources.ApplyResources(this.dualLayout, "dualLayout");
            this.dualLayout.Name = "dualLayout";
            // 
            // chkFPDDualPhotoMultiplier
            // 
            resources.ApplyResources(this.chkFPDDualPhotoMultiplier, "chkFPDDualPhotoMultiplier");
            this.chkFPDDualPhotoMultiplier.Name = "chkFPDDualPhotoMultiplier";
            this.chkFPDDualPhotoMultiplier.UseVisualStyleBackColor = true;
            // 
            // chkFPDDualPhotoMultiplier2
            // 
            resources.ApplyResources(this.chkFPDDualPhotoMultiplier2, "chkFPDDualPhotoMultiplier2");
            this.chkFPDDualPhotoMultiplier2.Name = "chkFPDDualPhotoMultiplier2";
            this.chkFPDDualPhotoMultiplier2.UseVisualStyleBackColor = true;
            // 
            // detCCSelector1
            // 
            this.detCCSelector1.CCCurve = 0;
            resources.ApplyResources(this.detCCSelector1, "detCCSelector1");
            this.detCCSelector1.Name = "detCCSelector1";
            this.detCCSelector1.Title = "";
            // 
            // detCCSelector2
            // 
            this.detCCSelector2.CCCurve = 0;
            resources.ApplyResources(this.detCCSelector2, "detCCSelector2");
            this.detCCSelector2.Name = "detCCSelector2";
            this.detCCSelector2.Title = "";
            // 
            // FPDMethodControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layout);
            this.Name = "FPDMethodControl";
            this.layout.ResumeLayout(false);
            this.layout.PerformLayout();
            this.dualLayout.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
