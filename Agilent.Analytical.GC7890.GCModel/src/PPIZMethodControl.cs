/*
 * Method editor for a purged packed inlet. It loads the inlet's method into setpoint/actual
 * controls for heater temperature, pressure or flow, and septum purge. Extract writes those values
 * back, and DistributeStatusInfo shows live actual values from status. InitializeSubcomponent has
 * to run first: it sets m_ppi, which the GC setter, Extract and the limit logic all read. The
 * pressure and flow setpoints are both kept in fields, so switching control mode in
 * spactPneumatics keeps the value of the mode that is not shown.
 */
using System;
using System.Windows.Forms;
using Agilent.Analytical.GC7890.WSMetadata;
using Agilent.Analytical.UIShared;
using Agilent.Analytical.WS7890.Client;
using ER = Agilent.Analytical.GC7890.GCModel.i18N;

namespace Agilent.Analytical.GC7890.GCModel
{
    public partial class PPIZMethodControl : GCComponentEditor, IGCSubcomponentEditor
    {
        /// <summary>
        /// Holds the mode that spactPneumatics currently shows. SetEditor sets it to NotReady so
        /// the next EnablePressureFlowFields call always switches and does not overwrite a saved
        /// setpoint with whatever is left in the control.
        /// </summary>
        private PneumaticControlMode m_controlMode = PneumaticControlMode.Pressure;

        public PPIZMethodControl()
        {
            InitializeComponent();

            // Load the mode combos
            WrapEnum<PneumaticControlMode>.LoadList(cboPPControlMode);
            // NotReady is used only inside the editor, so the user cannot pick it from the list.
            WrapEnum<PneumaticControlMode>.RemoveItem(cboPPControlMode.Items, PneumaticControlMode.NotReady);

            qtyProvider.StartupBinding();

            spactHeaterTemp.SetSetpointRange(WSMetadata.Supplier.Current.Inlet.PP.Temperatures.Minimum, WSMetadata.Supplier.Current.Inlet.PP.Temperatures.Maximum);
            spactPneumatics.SetSetpointRange(WSMetadata.Supplier.Current.Inlet.PP.Pressures.Minimum, WSMetadata.Supplier.Current.Inlet.PP.Pressures.Maximum);
            spactSeptumPurgeFlow.SetSetpointRange(WSMetadata.Supplier.Current.Inlet.PP.SeptumPurgeFlow.Minimum, WSMetadata.Supplier.Current.Inlet.PP.SeptumPurgeFlow.Maximum);
            // In flow mode the septum purge setpoint is the minimum of the flow range, so the
            // limits are worked out again each time it is validated.
            spactSeptumPurgeFlow.Validated += (o, e) =>
            {
                if (m_controlMode == PneumaticControlMode.Flow)
                    SetConfigDependentLimits();
            };
            
            cboPPControlMode.SelectionChangeCommitted += new EventHandler(cboPPControlMode_SelectionChangeCommitted);
            qtyProvider.StateChanged += new EventHandler<EventArgs>(qtyProvider_StateChanged);
        }

        public override MethodEditor theMethodEditor
        {
            get { return base.theMethodEditor; }
            set
            {
                base.theMethodEditor = value;
                // Assigning an editor always resets the actuals to their offline look.
                // DistributeStatusInfo switches them to online later.
                SetupActuals(false);
            }
        }
        
        void qtyProvider_StateChanged(object sender, EventArgs e)
        {
            OnStateChanged(e);
        }

        /// <summary>
        /// updates ranges for actuals depending on online/offline status - leaving units and decimal settings
        /// unchanged
        /// </summary>
        /// <param name="isOnline">true - use device info, false - use default values</param>
        private void SetupActuals(bool isOnline)
        {
            theMethodEditor.SetActualsLookAndFeel(isOnline, new SetpointAndActual[] { spactHeaterTemp, spactPneumatics, spactSeptumPurgeFlow }, qtyProvider);
        }

        /// <summary>
        /// Check whether this editor is in a valid state
        /// </summary>
        /// <returns>true means valid, false means invalid</returns>
        public override bool ValidateChildren()
        {
            // The editor is valid exactly when the quantity provider reports all bound quantities
            // as OK.
            return qtyProvider.AreOK();
        }

        public override void DistributeStatusInfo(StatusEx statusEx)
        {
            // 
            // Now this one just worries about the actuals
            //
            if (!spactHeaterTemp.HasActual)
                SetupActuals(true);

            int deviceId = m_ppi.Id;

            // The inlet id indexes the status array; a missing or shorter array leaves the actuals
            // unchanged.
            if (statusEx.status.Inlet != null && statusEx.status.Inlet.Length > deviceId)
            {
                StatusInlet inlet = statusEx.status.Inlet[deviceId];

                if (inlet.Thermal != null)
                    spactHeaterTemp.Actual = inlet.Thermal.Actual;

                if (inlet.EPC != null)
                {
                    // The actual matches the mode shown in the setpoint, either total flow or
                    // pressure.
                    spactPneumatics.Actual =
                        (m_controlMode == PneumaticControlMode.Flow) ?
                        inlet.EPC.FlowActual : inlet.EPC.PressureActual;
                    spactSeptumPurgeFlow.Actual = inlet.EPC.SP_Actual;
                }
            }
        }


        /// <summary>
        /// Wrapper around the GC component - sets the values for the controls.
        /// No need to translate the invalid values here, since that is handled by
        /// the NullableDouble control.
        /// </summary>
        public override GasChromatograph GC
        {
            set
            {
                // A null GC is ignored and the previous one is kept.
                if (value == null)
                    return;
                    
                m_GC = value;

                InletMethod gcinlet = (m_ppi != null) ? m_ppi.Method : null;
                // Passed by ref so that a newly created method replaces a null one before
                // SetEditor reads it.
                SetDefaultSetpoints(ref gcinlet);
                SetEditor(gcinlet);
            }
        }

        /// <summary>
        /// Check to make sure that all of the members of the InletMethod are set to something useful.
        /// If not, make a clean one in our GC.
        /// </summary>
        /// <param name="gcinlet"></param>
        private void SetDefaultSetpoints(ref InletMethod gcinlet)
        {
            // Set some default values
            if (gcinlet == null)
            {
                gcinlet = new InletMethod();
                gcinlet.DeterminesReadiness = true;
            }
            // Each missing part is filled in only when it is null, so existing parts keep their
            // values. The defaults are: total flow 0 and off, pressure mode, septum purge 2.0 and
            // on, pressure ramp 0 and off, temperature 50 and on.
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

        private double m_flowSetpoint;
        private double m_pressureSetpoint;
        /// <summary>
        /// Private method to manage the switching between pressure and flow.
        /// We always maintain the current values, so switching is a bit easier.
        /// </summary>
        /// <param name="inlet"></param>
        private void SetEditor(InletMethod inlet)
        {
            PneumaticControlMode controlMode = (PneumaticControlMode)inlet.Setpoints.ControlMode;

            // A capillary column forces pressure mode and locks the combo. The lines below then
            // set flow mode regardless.
            if (m_ppi.CheckForCapillaryColumn())
            {
                controlMode = PneumaticControlMode.Pressure;
                cboPPControlMode.Enabled = false;
            }
            else
            {
                cboPPControlMode.Enabled = true;
            }

            spactPneumatics.SetpointTurnedOn = m_ppi.GetState(0) == OnOffState.On;

            // With the NotReady sentinel, EnablePressureFlowFields at the end always takes the
            // switch path and does not save the control's leftover value.
            m_controlMode = PneumaticControlMode.NotReady;
            cboPPControlMode.SelectedItem = WrapEnum<PneumaticControlMode>.GetItem(cboPPControlMode.Items, inlet.Setpoints.ControlMode);
            // Both stored setpoints are loaded so either mode can be shown without losing the
            // other one.
            m_pressureSetpoint = inlet.Setpoints.Pressure.InitialValue;
            m_flowSetpoint = inlet.Setpoints.TotalFlow;

            // The editor then fixes flow mode: the mode label and combo are disabled, and the
            // pneumatics and septum purge controls are disabled and hidden.
            controlMode = PneumaticControlMode.Flow;
            lblPPControlMode.Enabled = false;
            cboPPControlMode.Enabled = false;
            spactPneumatics.Enabled = false;
            spactPneumatics.Visible = false;
            spactSeptumPurgeFlow.Enabled = false;
            spactSeptumPurgeFlow.Visible = false;
            cboPPControlMode.SelectedItem = WrapEnum<PneumaticControlMode>.GetItem(cboPPControlMode.Items, controlMode);
            spactHeaterTemp.SetpointTurnedOn = (inlet.Setpoints.Temperature.State == OnOffState.On);
            spactHeaterTemp.Setpoint = inlet.Setpoints.Temperature.InitialValue;
            spactSeptumPurgeFlow.SetpointTurnedOn = inlet.Setpoints.SeptumPurgeState == OnOffState.On;
            spactSeptumPurgeFlow.Setpoint = inlet.Setpoints.SeptumPurgeFlow;
            // With the combo set to Flow and m_controlMode NotReady, this sets flow units, loads
            // m_flowSetpoint and applies the septum-purge-based flow limits.
            EnablePressureFlowFields();
            AddLinerButton(m_ppi, flpLinerInfo);
        }

        /// <summary>
        /// set the appropriate sections of the Method using the current editor values
        /// </summary>
        public override void Extract()
        {
            InletMethod gcinlet = m_ppi.Method;
            // Any missing method parts are created, and the method is assigned back in case a new
            // one was made.
            SetDefaultSetpoints(ref gcinlet);
            m_ppi.Method = gcinlet;

            // The visible control value goes into whichever setpoint field matches the shown mode;
            // the other field keeps its stored value, so both are written below.
            if (m_controlMode == PneumaticControlMode.Flow)
                m_flowSetpoint = spactPneumatics.Setpoint;
            else
                m_pressureSetpoint = spactPneumatics.Setpoint;

            gcinlet.Setpoints.Temperature.State = spactHeaterTemp.SetpointTurnedOn ? OnOffState.On : OnOffState.Off;
            gcinlet.Setpoints.Temperature.InitialValue = spactHeaterTemp.Setpoint;
            gcinlet.Setpoints.Temperature.InitialHoldTime = 0.0;
            // The temperature is written as a single value with no hold and no ramp.
            gcinlet.Setpoints.Temperature.Ramp = null;

            // The on/off state of the pneumatics is stored through the inlet's channel 0 state,
            // not in the method.
            m_ppi.SetState(0, (spactPneumatics.SetpointTurnedOn) ? OnOffState.On : OnOffState.Off);
            gcinlet.Setpoints.Pressure.InitialValue = m_pressureSetpoint;
            gcinlet.Setpoints.TotalFlow = m_flowSetpoint;

            gcinlet.Setpoints.SeptumPurgeState = spactSeptumPurgeFlow.SetpointTurnedOn ? OnOffState.On : OnOffState.Off;
            gcinlet.Setpoints.SeptumPurgeFlow = spactSeptumPurgeFlow.Setpoint;

            // The selected mode from the combo is passed to the inlet's column update after the
            // method values are set.
            m_ppi.UpdatePPIColumn(((WrapEnum<PneumaticControlMode>)cboPPControlMode.SelectedItem).Value);
        }

        private void txtEditor_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                Extract();
            }
            catch
            {
                // Any exception from Extract cancels validation, so the bad value is not accepted.
                e.Cancel = true;
            }
        }

        public override string Label
        {
            get
            {
                // When partner labels are used, reading this property also copies the inlet name
                // into lblCtlPPI.
                if (m_ppi.HasChannelPartnerLabels)
                {
                    this.lblCtlPPI.Text = m_ppi.Name;
                    return m_ppi.Name;
                }
                return ER.LabelPPI;
            }
        }

        public override string HelpTopic
        {
            get { return @"Acquisition/inlet/p_packed/pp_purgedpackedinlet.htm"; }
        }

        #region IGCSubComponentEditor Members

        private PurgedPackedZenInlet m_ppi;
        public void InitializeSubcomponent(GasChromatograph gc, GCComponent component)
        {
            // A component of any other type leaves m_ppi null, and the limit update returns early.
            m_ppi = component as PurgedPackedZenInlet;
            SetConfigDependentLimits();
            GC = gc;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Determine what max pressure this range can set based on
        /// current flow, which is effects by primary/secondary configuration.
        /// </summary>
        private void SetConfigDependentLimits()
        {
            if (m_ppi == null) return;

            // The inlet's channel 0 flow range is used with its minimum raised to the septum purge
            // setpoint. For example, a range of 0–100 with a septum purge of 3 becomes 3–100.
            ValueRange flowRange = m_ppi.FlowRange(0);
            flowRange.Minimum = spactSeptumPurgeFlow.Setpoint;
            spactPneumatics.SetSetpointRange(flowRange.Minimum, flowRange.Maximum);
        }
        /// <summary>
        /// private method to manage the switching between pressure and flow.  We
        /// always maintain the current values, so switching is a bit easier.
        /// </summary>
        private void EnablePressureFlowFields()
        {
            PneumaticControlMode cm = ((WrapEnum<PneumaticControlMode>)cboPPControlMode.SelectedItem).Value;
            // Nothing changes when the mode is unchanged. This is why SetEditor uses NotReady to
            // force this step.
            if (cm == m_controlMode) return; // nothing to do

            // Get the value from our current pressure/flow range
            double currentValue = spactPneumatics.Setpoint;

            // The units are switched before the stored setpoint is loaded, so the value is taken
            // in the new units.
            this.qtyProvider.SetUnitsType(this.spactPneumatics,
                (cm == PneumaticControlMode.Flow) ? UnitsTypes.Flow : UnitsTypes.Pressure);

            // Save our current setting
            if (cm == PneumaticControlMode.Flow)
            {
                // When coming from NotReady, the control holds no real pressure, so the stored
                // value is kept.
                if (m_controlMode != PneumaticControlMode.NotReady)
                    m_pressureSetpoint = currentValue;

                this.spactPneumatics.SetpointText = u18N.FLOW + ":";
                this.spactPneumatics.Setpoint = m_flowSetpoint;
                SetConfigDependentLimits();
            }
            else
            {
                if (m_controlMode != PneumaticControlMode.NotReady)
                    m_flowSetpoint = currentValue;

                this.spactPneumatics.SetpointText = u18N.PRESSURE + ":";
                this.spactPneumatics.Setpoint = m_pressureSetpoint;					// restore any prior setting
                // Pressure mode uses the fixed purged packed pressure limits from metadata rather
                // than inlet-dependent ones.
                this.spactPneumatics.SetSetpointRange(WSMetadata.Supplier.Current.Inlet.PP.Pressures.Minimum, WSMetadata.Supplier.Current.Inlet.PP.Pressures.Maximum);
            }

            m_controlMode = cm;
        }

        private void cboPPControlMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires only on a user's choice, not when SelectedItem is set
            // in code, so SetEditor does not trigger this handler.
            EnablePressureFlowFields();
        }

        #endregion

    }
}
