/*
 * Edits a purged packed inlet's method through a control-mode combo and three setpoint/actual
 * widgets: a heater temperature, a septum purge flow and one shared pneumatics widget. The
 * pneumatics widget shows pressure or total flow depending on the chosen mode, and the value for
 * the mode not on screen is held in a field until the mode switches back. InitializeSubcomponent
 * stores the inlet and then sets GC, which fills in missing method defaults and loads the widgets.
 * Extract writes the widgets back into the inlet's method. DistributeStatusInfo copies live
 * readings into the actual fields.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Agilent.Analytical.UIShared;
using Agilent.Analytical.WS7890.Client;
using Agilent.Analytical.GC7890;
using WSMetadata = Agilent.Analytical.GC7890.WSMetadata;


namespace Agilent.Analytical.GC7890.GCModel
{
    public partial class PPIMethodControl : GCComponentEditor, IGCSubcomponentEditor, IGCComponentEditor
    {
        /// <summary>
        /// Equal to the maximum the designer gives the septum purge flow widget.
        /// </summary>
        public static readonly double MAX_FLOW = 1000.0;
        
        /// <summary>
        /// Set by InitializeSubcomponent; SetEditor, Extract, DistributeStatusInfo and Label
        /// dereference it without a null check, so it must be set before they run.
        /// </summary>
        private PurgedPackedInlet m_ppi;
        /// <summary>
        /// Keeps the total flow while pressure is on screen; OnPurgeChange also shifts it when the
        /// purge flow changes.
        /// </summary>
        private double m_flowSetpoint;    // (ml/min)
        private double m_pressureSetpoint; // kpa
        /// <summary>
        /// Last effective purge flow (0 while purge is off); OnPurgeChange uses it to work out how
        /// much the purge changed.
        /// </summary>
        private double m_purgeFlow; 
        /// <summary>
        /// Mode currently shown in the pneumatics widget; SetEditor resets it to kOff before
        /// loading.
        /// </summary>
        private PneumaticControlMode m_controlMode = PneumaticControlMode.Pressure;

        public PPIMethodControl()
        {
            // Must run first, because the designer creates every control the rest of the
            // constructor uses.
            InitializeComponent();

            // Since we don't want the user to be able to turn off pneumatics
            // we have to trim the control mode list to just the two on/off choices
            WrapEnum<PneumaticControlMode>.LoadList(cboPPControlMode);
            // The list is loaded from every enum value, then kOff is taken out so the user cannot
            // select it.
            WrapEnum<PneumaticControlMode>.RemoveItem(cboPPControlMode.Items, PneumaticControlMode.kOff);

            this.qtyProvider.StartupBinding();
            // The temperature, pressure and purge ranges come from the current metadata supplier's
            // packed-inlet limits.
            spactHeaterTemp.SetSetpointRange(WSMetadata.Supplier.Current.Inlet.PP.Temperatures.Minimum,
                                             WSMetadata.Supplier.Current.Inlet.PP.Temperatures.Maximum);
            spactPneumatics.SetSetpointRange(WSMetadata.Supplier.Current.Inlet.PP.Pressures.Minimum, 
                                             WSMetadata.Supplier.Current.Inlet.PP.Pressures.Maximum);
            spactSeptumPurgeFlow.SetSetpointRange(WSMetadata.Supplier.Current.Inlet.PP.SeptumPurgeFlow.Minimum,
                                                  WSMetadata.Supplier.Current.Inlet.PP.SeptumPurgeFlow.Maximum);
            // Both events go to OnPurgeChange, so the flow setpoint is adjusted when the purge
            // value is validated and when purge is switched on or off.
            spactSeptumPurgeFlow.Validated += new EventHandler(OnPurgeChange);
            spactSeptumPurgeFlow.SetpointOnOff += new SetpointOnOffEvent(OnPurgeChange);
            cboPPControlMode.SelectionChangeCommitted += new EventHandler(cboPPControlMode_SelectionChangeCommitted);
            // Passes quantity state changes on as this editor's own StateChanged.
            qtyProvider.StateChanged += new EventHandler<EventArgs>(qtyProvider_StateChanged);
        }

        // This is a handy override to consolidate actions of changing editors
        public override MethodEditor theMethodEditor
        {
            get { return base.theMethodEditor; }
            set
            {
                // The base setter runs first because SetupActuals calls theMethodEditor, and the
                // widgets then get the offline look.
                base.theMethodEditor = value;
                SetupActuals(false);
            }

        }

        void qtyProvider_StateChanged(object sender, EventArgs e)
        {
            OnStateChanged(e);
        }

        /// <summary>
        /// Purge flow affects the control range for setpoint flow.
        /// </summary>
        void OnPurgeChange(object sender, EventArgs e)
        {
            double reqPurge = RequiredPurgeFlow();
            // Example: flow setpoint 20 and old purge 3; the purge is raised to 5, so the flow
            // becomes 20 + (5 - 3) = 22. Turning the purge off then gives 22 + (0 - 5) = 17.
            m_flowSetpoint = m_flowSetpoint + (reqPurge - m_purgeFlow); // Maintain "Nett" flow through the PPI

            // presumably, you're about to add flow when you turn off the purge.
            if (m_controlMode == PneumaticControlMode.kTotalFlow)
            {
                // Limits are refreshed before the setpoint is written, so the widget's minimum
                // tracks the new purge. The field changes in every mode but reaches the widget
                // only in total flow mode.
                SetConfigDependentLimits();
                spactPneumatics.Setpoint = m_flowSetpoint;
            }
            // Updated last, because the line above needs the old value.
            m_purgeFlow = reqPurge;
        }

        /// <summary>
        /// Compute the current add-on needed by Purge Flow, bearing in mind it might be turned off.
        /// </summary>
        private double RequiredPurgeFlow()
        {
            return spactSeptumPurgeFlow.SetpointTurnedOn ? spactSeptumPurgeFlow.Setpoint : 0;
        }

        private void SetupActuals(bool isOnline)
        {
            // All three widgets are switched together, using the quantity provider.
            theMethodEditor.SetActualsLookAndFeel(isOnline, new SetpointAndActual[] { spactHeaterTemp, spactPneumatics, spactSeptumPurgeFlow }, qtyProvider);
        }

        public override Boolean ValidateChildren()
        {
            return (qtyProvider.AreOK());
        }

        public override void DistributeStatusInfo(StatusEx statusEx)
        {
            // The first status update switches the widgets to the online look; the heater's
            // HasActual marks whether this has already happened.
            if (!spactHeaterTemp.HasActual)
                SetupActuals(true);

            // this is not entirely safe in case there are online/offline mixups, but should catch most errant cases
            Int32 ppiIdx = this.m_ppi.Id;

            // The inlet's Id indexes the status inlet array; a null or shorter array skips the
            // update.
            if (statusEx.status.Inlet != null && statusEx.status.Inlet.Length > ppiIdx)
            {
                StatusInlet statusPPIInlet = statusEx.status.Inlet[ppiIdx];
                if (statusPPIInlet.Thermal != null)
                    spactHeaterTemp.Actual = statusPPIInlet.Thermal.Actual;

                if (statusPPIInlet.EPC != null)
                {
                    // Shows measured flow or pressure to match the quantity the setpoint currently
                    // shows.
                    spactPneumatics.Actual = this.m_controlMode == PneumaticControlMode.kTotalFlow ? statusPPIInlet.EPC.FlowActual : statusPPIInlet.EPC.PressureActual;
                    spactSeptumPurgeFlow.Actual = statusPPIInlet.EPC.SP_Actual;

                }
           
            }
        }
        public override GasChromatograph GC
        {
            set
            {
                // A null value is ignored and the current state is kept.
                if (value != null)
                {
                    m_GC = value;
                    InletMethod gcinlet = m_ppi != null ? m_ppi.Method : null;
                    // Passed by ref so that a null method can be replaced by a new default one.
                    SetDefaultSetpoints(ref gcinlet);
                    SetEditor(gcinlet);
                }

            }

        }

        /// <summary>
        /// Fills only the parts that are null and keeps any that exist. Defaults: pressure mode,
        /// purge on at 2.0, total flow off at 0, pressure off at 0, temperature on at 50.0.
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
                gcinlet.Setpoints.TotalFlow = 0.0;
                gcinlet.Setpoints.TotalFlowState = OnOffState.Off;
                gcinlet.Setpoints.ControlMode = PneumaticControlMode.Pressure;
                gcinlet.Setpoints.SeptumPurgeFlow = 2.0;
                gcinlet.Setpoints.SeptumPurgeState = OnOffState.On;
            }

            if (gcinlet.Setpoints.Pressure == null)
            {
                gcinlet.Setpoints.Pressure = new RampControl();
                gcinlet.Setpoints.Pressure.InitialHoldTime = 0.0;
                gcinlet.Setpoints.Pressure.InitialValue = 0.0;
                gcinlet.Setpoints.Pressure.State = OnOffState.Off;
            }

            if (gcinlet.Setpoints.Temperature == null)
            {
                gcinlet.Setpoints.Temperature = new RampControl();
                gcinlet.Setpoints.Temperature.InitialHoldTime = 0.0;
                gcinlet.Setpoints.Temperature.InitialValue = 50.0;
                gcinlet.Setpoints.Temperature.State = OnOffState.On;
            }
        }

        private void SetEditor(InletMethod inlet)
        {
            // The pneumatics on/off state comes from the inlet's state slot 0, not from the method
            // setpoints.
            this.spactPneumatics.SetpointTurnedOn = m_ppi.GetState(0) == OnOffState.On;

            // kOff is not in the list, so EnablePressureFlowFields always sees a mode change and
            // reloads units, caption and value. Because the old mode is kOff, it also does not
            // overwrite either stored setpoint with the widget's stale value.
            m_controlMode = PneumaticControlMode.kOff;
            cboPPControlMode.SelectedItem = WrapEnum<PneumaticControlMode>.GetItem(cboPPControlMode.Items, inlet.Setpoints.ControlMode);
            m_pressureSetpoint = inlet.Setpoints.Pressure.InitialValue;
            m_flowSetpoint = inlet.Setpoints.TotalFlow;

            spactHeaterTemp.SetpointTurnedOn = (inlet.Setpoints.Temperature.State == OnOffState.On);
            spactHeaterTemp.Setpoint = inlet.Setpoints.Temperature.InitialValue;

            spactSeptumPurgeFlow.SetpointTurnedOn = (inlet.Setpoints.SeptumPurgeState == OnOffState.On);
            spactSeptumPurgeFlow.Setpoint = inlet.Setpoints.SeptumPurgeFlow;
            // Sets the baseline for OnPurgeChange after the purge widget is loaded, so loading
            // itself causes no flow shift.
            m_purgeFlow = RequiredPurgeFlow();


            // Runs after both stored setpoints are loaded, because it puts one of them into the
            // widget.
            EnablePressureFlowFields();
            AddLinerButton(m_ppi,flpLinerInfo);
        }

        public override void Extract()
        {
            InletMethod m = m_ppi.Method;
            SetDefaultSetpoints(ref m);
            // Written back so that a method built by SetDefaultSetpoints is stored on the inlet.
            m_ppi.Method = m;

            // I'm pretty confident that the EnablePressureFlowFields and this work in tandem to ensure
            // that both of these setpoints are valid parms.
            if (m_controlMode == PneumaticControlMode.kTotalFlow)
                m_flowSetpoint = spactPneumatics.Setpoint;
            else
                m_pressureSetpoint = spactPneumatics.Setpoint;

            m.Setpoints.Temperature.State = spactHeaterTemp.SetpointTurnedOn ? OnOffState.On : OnOffState.Off;
            m.Setpoints.Temperature.InitialValue = spactHeaterTemp.Setpoint;
            m.Setpoints.Temperature.InitialHoldTime = 0.0;
            // The ramp is cleared and the hold time set to 0, so only a constant initial
            // temperature is saved.
            m.Setpoints.Temperature.Ramp = null;

            // Mirrors SetEditor by storing on/off in state slot 0.
            m_ppi.SetState(0, spactPneumatics.SetpointTurnedOn ? OnOffState.On : OnOffState.Off);
            // Pressure and total flow are both written each time; the one not on screen comes from
            // its field.
            m.Setpoints.Pressure.InitialValue = m_pressureSetpoint;
            m.Setpoints.TotalFlow = m_flowSetpoint;

            m.Setpoints.SeptumPurgeState = spactSeptumPurgeFlow.SetpointTurnedOn ? OnOffState.On : OnOffState.Off;
            m.Setpoints.SeptumPurgeFlow = spactSeptumPurgeFlow.Setpoint;
            // Called last, once every setpoint in the method has been written.
            m_ppi.UpdatePPIColumn(m_controlMode);
         
        }

        private void txtEditor_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                Extract();
            }
            catch
            {
                // Any exception from Extract cancels validation, so the control keeps focus.
                e.Cancel = true;
            }
        }

        public override string Label
        {
            get
            {
                // With partner labels the inlet's name is used, and the caption label is updated
                // as a side effect.
                if (m_ppi.HasChannelPartnerLabels)
                {
                    this.lblCtlPPI.Text = m_ppi.Name;
                    return m_ppi.Name;

                }
                else
                    return (i18N.LabelPPI);
            }
        }

        public override string HelpTopic
        {
            get { return "Acquisition/inlet/p_packed/pp_purgedpackedinlet.htm"; }
        }

        #region IGCSubcomponentEditor Members

        public void InitializeSubcomponent(GasChromatograph gc, GCComponent component)
        {
            m_ppi = component as PurgedPackedInlet;
            // Order matters: the GC setter loads the editor from m_ppi, which is null if the
            // component is not a purged packed inlet.
            GC = gc;
        }

        #endregion

        /// <summary>
        /// In order to prevent setting a nett value (with SP Purge flow added) 
        /// that exceeds the PPI's maximum, adjust acceptable range
        /// </summary>
        private void SetConfigDependentLimits()
        {
            if (m_ppi == null)
                return;

            // Example: a range of 0–100 with purge on at 3 becomes 3–100, so the total flow cannot
            // be set below the purge flow.
            ValueRange vr = m_ppi.FlowRange(0);
            if (spactSeptumPurgeFlow.SetpointTurnedOn)
                vr.Minimum = this.spactSeptumPurgeFlow.Setpoint;
            this.spactPneumatics.SetSetpointRange(vr.Minimum, vr.Maximum);
        }

        private void EnablePressureFlowFields()
        {
            PneumaticControlMode cmChoice = ((WrapEnum<PneumaticControlMode>)cboPPControlMode.SelectedItem).Value;

            // Committing the same mode again changes nothing, so the value on screen is kept.
            if (cmChoice != m_controlMode)
            {
                // Captured before the units change, while the widget still shows the old mode's
                // value.
                double before = spactPneumatics.Setpoint;
                qtyProvider.SetUnitsType(spactPneumatics, cmChoice == PneumaticControlMode.kTotalFlow ? UnitsTypes.Flow : UnitsTypes.Pressure);

                if (cmChoice == PneumaticControlMode.kTotalFlow)
                {
                    // Switching from pressure with 150 on screen saves 150 as the pressure, then
                    // shows the stored flow. From kOff the screen value is stale and is not saved.
                    if (m_controlMode != PneumaticControlMode.kOff)
                        m_pressureSetpoint = before;
                    this.spactPneumatics.SetpointText = Agilent.Analytical.GC7890.u18N.FLOW + ":";
                    this.spactPneumatics.Setpoint = m_flowSetpoint;
                    SetConfigDependentLimits();
                }
                else
                {
                    if (m_controlMode != PneumaticControlMode.kOff)
                        m_flowSetpoint = before;
                    this.spactPneumatics.SetpointText = Agilent.Analytical.GC7890.u18N.PRESSURE + ":";
                    this.spactPneumatics.Setpoint = m_pressureSetpoint;  
                    // Restores the metadata pressure range in place of the purge-based flow
                    // limits.
                    this.spactPneumatics.SetSetpointRange(WSMetadata.Supplier.Current.Inlet.PP.Pressures.Minimum, WSMetadata.Supplier.Current.Inlet.PP.Pressures.Maximum);
                }
                // Recorded last, because both branches above compare against the previous mode.
                m_controlMode = cmChoice;
            }
        }

        private void cboPPControlMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires only on a user choice, so the SelectedItem assignment
            // in SetEditor does not trigger this handler.
            EnablePressureFlowFields();
        }
    }
}
