using System;
using System.Drawing;
using System.Windows.Forms;
using Agilent.Analytical.GC7890;

namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>
    /// Control to capture and manage the LTM temperature program.
    /// </summary>
    public partial class LTMMethodControl : Agilent.Analytical.GC7890.GCModel.GCComponentEditor,
                                    Agilent.Analytical.GC7890.GCModel.IGCSubcomponentEditor,
                                    Agilent.Analytical.GC7890.GCModel.IGCComponentEditor,
                                    Agilent.Analytical.UIShared.IGraphClient
    {
        bool m_isSticky;
        GCLtm m_gcLtm;
        /// <summary>
        /// Set while values are pushed into or read out of the controls, so that ramp-change and
        /// graph-registration handlers ignore the events this raises.
        /// </summary>
        bool m_noEvents;

        //to set the maximum ramps...
        int m_maxRamps = 7;
        /// <summary>
        /// Transparent means the checkbox's own colour has not been captured yet; the first
        /// CheckStateChanged stores it so that unchecking can restore it.
        /// </summary>
        Color noOverrideColor = Color.Transparent;
        string m_label = i18N.LabelLTM;

        /// <summary>
        /// Construct a new LITE Module editor.
        /// </summary>
        public LTMMethodControl()
        {
            InitializeComponent();

            // Attach handlers which are not settable in the designer.
            lblLowTempWarning.Tag = lblLowTempWarning.Text;
            rampEditor.RampChanged += new EventHandler<Agilent.Analytical.UIShared.RampTable.RampChangeEventArgs>(LTM_RampChanged);
            this.txtPRHold.Validated += new EventHandler(this.txtPRHold_Validated);

            //Use a bit of knowledge to bring all visible ramptable buttons to front
            //(the ramptable buttons are dynamically loaded within the control...)
            Utility.ReorderControls(this);

            //Make sure the text box and its label are NOT hidden by the ramp buttons
            txtPRHold.BringToFront();
            lblPostRun.BringToFront();

            provider.StartupBinding();

            // Bind the ramp table to the setpoint (ramps update the setpoint).
            rampEditor.SetLinkedField(spactHeaterTemp);

            // Watch for events of interest.
            provider.StateChanged += new EventHandler<EventArgs>(provider_StateChanged);

            // Set control limits.
            provider.SetDGMaximumValue(rampEditor.Rates, WSMetadata.Extensions.LTM.HeatingRate.Maximum);
            spactIsoOven.SetpointMaximum = WSMetadata.Extensions.LTM.IsoOven.Maximum;
            spactMSDXferLine.SetpointMaximum = WSMetadata.Extensions.LTM.MSDXferLine.Maximum;
            Utility.DisableCheckBoxSiblings(chkMaxTOverride);

            chkMaxTOverride.CheckStateChanged += new EventHandler(chkMaxTOverride_CheckStateChanged);
            txtMaxTOverride.Validated += new EventHandler(txtMaxTOverride_Validated);
            btnMagic.Click += new EventHandler(btnMagic_Click);
        }

        public override Agilent.Analytical.GC7890.GCModel.MethodEditor theMethodEditor
        {
            get
            {
                return base.theMethodEditor;
            }
            set
            {
                base.theMethodEditor = value;
                // A new method editor starts with actuals in their offline look.
                SetupActuals(false);
            }
        }

        // Overrides the per-column limits between in-range values provided by the driver,
        // and the limits dictated by CD limits
        private void UpdateOverrideLimits()
        {
            // The override can only raise the limit: allowed values run from the column's
            // programmable max up to 400.
            provider.SetRange(txtMaxTOverride, m_gcLtm.ProgMaxTemp, 400);
        }

        private void txtMaxTOverride_Validated(object sender, EventArgs e)
        {
            // Unchecked falls back to the range minimum, that is ProgMaxTemp.
            double maxT = (chkMaxTOverride.Checked ? provider.GetRawValue(txtMaxTOverride) : provider.GetMinimumValue(txtMaxTOverride));
            rampEditor.ValueMax = maxT;
            // Without the override, the setpoint is also capped by the active max. For example,
            // ProgMaxTemp 300 and MaxTemp 280 give 280.
            spactHeaterTemp.SetpointMaximum = chkMaxTOverride.Checked ? maxT : Math.Min(maxT, m_gcLtm.MaxTemp);
        }

        private void chkMaxTOverride_CheckStateChanged(object sender, EventArgs e)
        {
            if (noOverrideColor == Color.Transparent)
            {
                noOverrideColor = chkMaxTOverride.ForeColor;
            }

            // Must run before txtMaxTOverride_Validated, because the unchecked branch there reads
            // the text box's minimum, which this sets to ProgMaxTemp.
            UpdateOverrideLimits();

            chkMaxTOverride.ForeColor = (chkMaxTOverride.Checked ? Color.Maroon : noOverrideColor);
            chkMaxTOverride.Font = new System.Drawing.Font(chkMaxTOverride.Font, (chkMaxTOverride.Checked ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular));

            txtMaxTOverride_Validated(sender, e);
        }

        private void btnMagic_Click(object sender, EventArgs e)
        {
            // Pull the table into the method first, so the run time is computed from what is on
            // screen.
            Extract();

            double target = Utility.TotalRampTime(m_gcLtm.MethodLtm.LTM.Temperature);

            this.m_GC.MethodProgram = Ramp.SetNewRuntime(target, this.m_GC.MethodProgram);
            
            // Expects to sit on an XtraTabPage whose tab control's parent is an
            // IGCComponentEditor. Neither cast is checked.
            DevExpress.XtraTab.XtraTabPage p = this.Parent as DevExpress.XtraTab.XtraTabPage;
            (p.TabControl.Parent as IGCComponentEditor).Renew();
        }

        private void SetupActuals(bool isOnline)
        {
            theMethodEditor.SetActualsLookAndFeel(isOnline, new UIShared.SetpointAndActual[] { spactHeaterTemp, spactIsoOven, spactMSDXferLine }, provider);

            spactHeaterTemp.HeaderSetpointText = string.Empty;
            spactHeaterTemp.HeadingRowHeight = 16;
        }

        /// <summary>
        /// React to this component's actuals changing.
        /// This only updates the Actual fields; the main display's parent is responsible for
        /// updating the Setpoint fields online for all columns at once.
        /// </summary>
        /// <param name="statusEx">Latest Status data from GC.</param>
        public override void DistributeStatusInfo(WS7890.Client.StatusEx statusEx)
        {
            // The first status that arrives while no actual is shown switches the actual fields to
            // their online look.
            if (!spactHeaterTemp.HasActual) SetupActuals(true);

            spactHeaterTemp.Actual = statusEx.status.LTM[m_gcLtm.Id].Temperature;
            // ThermalAux 0 and 1 map to the iso oven and MSD transfer line. The length check skips
            // both when fewer are reported.
            if (Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.Riptide) && statusEx.status.ThermalAux.Length >= 2)
            {
                spactIsoOven.Actual = statusEx.status.ThermalAux[0].Actual;
                spactMSDXferLine.Actual = statusEx.status.ThermalAux[1].Actual;
            }
        }

        /// <summary>
        /// Register this tab with the graph.
        /// </summary>
        void HandleEntering()
        {
            // Ignored while the editor is loading or extracting values.
            if (m_noEvents) return;
            theMethodEditor.theGraph.Register(this);	// Sign up for the graph
        }

        public override bool ValidateChildren()
        {
            // Refresh the range first so the override is checked against the current column max.
            UpdateOverrideLimits();
            return provider.AreOK();
        }

        /// <summary>
        /// Stop this object from causing trouble after it's been closed.
        /// </summary>
        void Shutdown()
        {
            rampEditor.RampChanged -= new EventHandler<Agilent.Analytical.UIShared.RampTable.RampChangeEventArgs>(LTM_RampChanged);
            this.txtPRHold.Validated -= new EventHandler(this.txtPRHold_Validated);

            // With m_GC null, RegraphRequest returns at once.
            m_GC = null;
        }

        /// <summary>
        /// This is our chance to pick up our custom GC subcomponent from the GasChromatograph.
        /// </summary>
        public override GasChromatograph GC
        {
            set
            {
                base.GC = value;
                // With no LTM yet, a null reference lets SetDefaultSetpoints build a fresh method,
                // used only to fill the editor. An existing method has missing parts filled in
                // place.
                WS7890.Client.ColumnMethod gcLtm = (m_gcLtm != null ? m_gcLtm.MethodLtm : null);
                SetDefaultSetpoints(ref gcLtm);
                SetEditor(gcLtm);
                
                // Riptide graphs this tab as the oven and has no run-time button. Other models
                // show it labelled with the current total ramp time.
                if (Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.Riptide))
                {
                    theMethodEditor.theGraph.RegisterOven(this);
                    btnMagic.Visible = false;
                }
                else
                {
                    btnMagic.Visible = true;
                    SetMagicButtonText();
                }
            }
        }

        public override string Label
        {
            get
            {
                return m_label;
            }
        }

        public override string HelpTopic
        {
            get
            {
                return !Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.Riptide) ? "Acquisition/oven/LTM.htm" : "Acquisition/oven/Heater.htm";
            }
        }

        /// <summary>
        /// Update this tab's controls.
        /// </summary>
        public override void Renew()
        {
            // In read-only mode base.Renew is skipped, but limits are still refreshed.
            if (!ReadOnlyMode) base.Renew();        // Don't lose pending changes
            SetTemperatureLimits();

            // Register this tab for graph updates - if an oven
            if (!Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.Riptide)) HandleEntering();
        }

        /// <summary>
        /// Respond to the ramp editor broadcasting a change to its ramp values.
        /// This event is used to modify the graph.
        /// </summary>
        /// <param name="sender">Unreliable.</param>
        /// <param name="e">Unreliable.</param>
        void LTM_RampChanged(object sender, Agilent.Analytical.UIShared.RampTable.RampChangeEventArgs e)
        {
            if (m_noEvents) return;
            
            // Riptide keeps its run time in the post-run hold path. Reuse it with events muted so
            // that nested ramp events are ignored; finally restores the flag even if it throws.
            if (Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.Riptide))
            {
                m_noEvents = true;
                try
                {
                    txtPRHold_Validated(sender, EventArgs.Empty);
                }
                finally
                {
                    m_noEvents = false;
                }
            }
            else  //normal GC instruments
            {             
                // Only this tab's curve changed, and the button label must follow the new total
                // ramp time.
                theMethodEditor.theGraph.Redraw(this);	// Just this tab
                SetMagicButtonText();
            }
        }

        private void SetMagicButtonText()
        {
            WS7890.Client.RampControl rc = this.rampEditor.ReadWSDLRamps();
            double totalRamp = Utility.TotalRampTime(rc);
            btnMagic.Text = string.Format(i18N.FMT_AdjustRunTimeTo, UIShared.Units.RawToFormat(totalRamp, UIShared.UnitsTypes.Time, true));
        }

        private void txtPRHold_Validated(object sender, EventArgs e)
        {
            Extract();
            theMethodEditor.theGraph.RedrawAll();	// All components
        }

        /// <summary>
        /// A value has changed, or the aggregate validity of values has changed.
        /// </summary>
        /// <param name="sender">Unreliable.</param>
        /// <param name="e">Unreliable.</param>
        void provider_StateChanged(object sender, EventArgs e)
        {
            base.OnStateChanged(e);
        }

		/// <summary>
		/// Create a default set of setpoints for LTM.
		/// </summary>
		/// <param name="gcLtm">The column we are working on.</param>
		private void SetDefaultSetpoints(ref WS7890.Client.ColumnMethod gcLtm)
		{
			// Only missing pieces get defaults; existing values are never overwritten. A new
			// program starts with the heater off, 35 initial and post-run, 1 initial hold and 2
			// equilibration.
			if (null == gcLtm)
			{
				// Create a new object
				gcLtm = new WS7890.Client.ColumnMethod();
				gcLtm.DeterminesReadiness = true;
			}

			// Ensure that the structure is legitimate.
			if (null == gcLtm.LTM)
			{
				gcLtm.LTM = new WS7890.Client.ColumnMethodLTM();
				gcLtm.LTM.EquilibrationTime = 2;
			}
			if (null == gcLtm.LTM.Temperature)
			{
				gcLtm.LTM.Temperature = new WS7890.Client.RampControl();
				gcLtm.LTM.Temperature.InitialHoldTime = 1;
				gcLtm.LTM.Temperature.InitialValue = 35;            // Recommended value
				gcLtm.LTM.Temperature.PostRunValue = 35;            // Recommended value
				gcLtm.LTM.Temperature.State = WS7890.Client.OnOffState.Off;
			}
		}

		/// <summary>
		/// Set editor's value limits and ramps to reflect the GC's current state.
		/// </summary>
		/// <param name="ltmColumn">The column we are working on.</param>
		private void SetEditor(WS7890.Client.ColumnMethod ltmColumn)
		{
            try
            {
                // Set inside try so that finally clears it even if loading throws.
                m_noEvents = true;
                SetTemperatureLimits();
                spactHeaterTemp.SetpointTurnedOn = (ltmColumn.LTM.Temperature.State == WS7890.Client.OnOffState.On);
                provider.SetRawValue(this.txtEquibTime, ltmColumn.LTM.EquilibrationTime);

                //set the Riptide specific values ONLY...
                if (Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.Riptide))
                {
                    DisplayRiptideUIExtensions(true);
                    provider.SetRawValue(this.txtPRHold, m_GC.PostRunTime);

                    // Aux heater 0 feeds the iso oven and 1 the MSD transfer line. A missing
                    // heater or temperature leaves that control at its current values.
                    if (m_GC.AuxHeaters.Length > 0 && m_GC.AuxHeaters[0].MethodAuxT != null && m_GC.AuxHeaters[0].MethodAuxT.Temperature != null)
                    {
                        spactIsoOven.SetpointTurnedOn = (m_GC.AuxHeaters[0].MethodAuxT.Temperature.State == WS7890.Client.OnOffState.On);
                        spactIsoOven.Setpoint = m_GC.AuxHeaters[0].MethodAuxT.Temperature.InitialValue;
                    }
                    if (m_GC.AuxHeaters.Length > 1 && m_GC.AuxHeaters[1].MethodAuxT != null && m_GC.AuxHeaters[1].MethodAuxT.Temperature != null)
                    {
                        spactMSDXferLine.SetpointTurnedOn = (m_GC.AuxHeaters[1].MethodAuxT.Temperature.State == WS7890.Client.OnOffState.On);
                        spactMSDXferLine.Setpoint = m_GC.AuxHeaters[1].MethodAuxT.Temperature.InitialValue;
                    }
                }
                else
                {
                    DisplayRiptideUIExtensions(false);
                }

                if (Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.Riptide))
                {
                    rampEditor.SetRamps(ltmColumn.LTM.Temperature, m_maxRamps);
                }
                else
                {
                    // Only non-Riptide models pass the method run time to the ramp table.
                    rampEditor.SetRamps(ltmColumn.LTM.Temperature, m_maxRamps, m_GC.RunTime());
                }
                EvaluateMinimumTemperature(ltmColumn.LTM.Temperature);
                
            }
            finally
            {
                m_noEvents = false;
            }
		}

        /// <summary>
        /// Set the temperature limits of the ramp table and setpoint controls based on the gas chromatograph.
        /// </summary>
        private void SetTemperatureLimits()
        {
            double activeMaxTemp = m_gcLtm.MaxTemp;
            double progMaxTemp = m_gcLtm.ProgMaxTemp;
            // Only an override above the column's programmable max counts. A stored value equal to
            // ProgMaxTemp, which Extract writes when unchecked, reads back as not overridden.
            bool overridden = (m_gcLtm.ConfigLtm.MaxTempOverrideSpecified && m_gcLtm.ConfigLtm.MaxTempOverride > progMaxTemp);

            chkMaxTOverride.Text = string.Format(i18N.FMT_OverrideColumnMax, UIShared.Units.RawToFormat(progMaxTemp, UIShared.UnitsTypes.Temperature, true));
            if (chkMaxTOverride.CheckState == CheckState.Indeterminate)
            {
                chkMaxTOverride.Checked = false;
            }
            provider.SetRawValue(txtMaxTOverride, (m_gcLtm.ConfigLtm.MaxTempOverrideSpecified ? m_gcLtm.ConfigLtm.MaxTempOverride : progMaxTemp));
            rampEditor.SetValueRange(10, progMaxTemp);
            // The setpoint max set here is replaced by chkMaxTOverride_CheckStateChanged below.
            spactHeaterTemp.SetSetpointRange(10, activeMaxTemp);
            provider.SetRange(txtMaxTOverride, progMaxTemp, 400);
            chkMaxTOverride.Checked = overridden;
            // Called directly because setting Checked to the value it already has raises no
            // CheckStateChanged, yet ramp and setpoint maxima must still be reapplied. With
            // ProgMaxTemp 300 and a stored override of 350, the ramp and setpoint max become 350.
            // With no override, the ramp max is 300 and the setpoint max is min(300, MaxTemp).
            chkMaxTOverride_CheckStateChanged(null, null);
        }

        private void DisplayRiptideUIExtensions(bool showUI)
        {
            txtPRHold.Enabled = showUI;
            txtPRHold.Visible = showUI;
            lblPostRun.Enabled = showUI;
            lblPostRun.Visible = showUI;
            pnlRiptide.Enabled = showUI;
            pnlRiptide.Visible = showUI;
            // The run-time button and max override exist only on non-Riptide models, and post-run
            // and aux heaters only on Riptide.
            btnMagic.Visible = !showUI;
            chkMaxTOverride.Visible = !showUI;
            txtMaxTOverride.Visible = !showUI;
        }

        private void EvaluateMinimumTemperature(WS7890.Client.RampControl ramp)
        {
            double rampMinT = Utility.MinRampValue(ramp, true);
            double hardwareMinT = m_gcLtm.MinTemp;

            // Warn about ignored ramp on T values
            if (rampMinT < hardwareMinT)
            {
                lblLowTempWarning.Visible = true;
                lblLowTempWarning.BringToFront();
                // Tag keeps the designer text, so repeated calls do not append the minimum more
                // than once.
                lblLowTempWarning.Text = string.Format("{0} ({1})", lblLowTempWarning.Tag, UIShared.Units.RawToFormat(hardwareMinT, UIShared.UnitsTypes.Temperature, true));
            }
            else
            {
                lblLowTempWarning.Visible = false;
            }
        }

        /// <summary>
        /// Get the values from the user interface so that they may be sent to the GC.
        /// </summary>
        public override void Extract()
        {
            m_noEvents = true;
            WS7890.Client.ColumnMethod gcLtm = m_gcLtm.MethodLtm;
            SetDefaultSetpoints(ref gcLtm);

            gcLtm.LTM.EquilibrationTime = provider.GetRawValue(txtEquibTime);
            // Replaces the whole temperature program with the table's contents, so State has to be
            // set again on the new object.
            gcLtm.LTM.Temperature = rampEditor.ReadWSDLRamps();
            gcLtm.LTM.Temperature.State = (spactHeaterTemp.SetpointTurnedOn ? WS7890.Client.OnOffState.On : WS7890.Client.OnOffState.Off);
            EvaluateMinimumTemperature(gcLtm.LTM.Temperature);

            //checking the riptide module accurately here to set the needed data
            if (Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.Riptide))
            {
                m_GC.PostRunTime = provider.GetRawValue(this.txtPRHold);

                if (m_GC.AuxHeaters.Length > 0 && m_GC.AuxHeaters[0].MethodAuxT != null && m_GC.AuxHeaters[0].MethodAuxT.Temperature != null)
                {
                    m_GC.AuxHeaters[0].MethodAuxT.Temperature.State = (spactIsoOven.SetpointTurnedOn ? WS7890.Client.OnOffState.On : WS7890.Client.OnOffState.Off);
                    m_GC.AuxHeaters[0].MethodAuxT.Temperature.InitialValue = spactIsoOven.Setpoint;
                }
                if (m_GC.AuxHeaters.Length > 1 && m_GC.AuxHeaters[1].MethodAuxT != null && m_GC.AuxHeaters[1].MethodAuxT.Temperature != null)
                {
                    m_GC.AuxHeaters[1].MethodAuxT.Temperature.State = (spactMSDXferLine.SetpointTurnedOn ? WS7890.Client.OnOffState.On : WS7890.Client.OnOffState.Off);
                    m_GC.AuxHeaters[1].MethodAuxT.Temperature.InitialValue = spactMSDXferLine.Setpoint;
                }
            }
            else
            {
                // Non-Riptide methods always carry an explicit override. Unchecked stores
                // ProgMaxTemp, which SetTemperatureLimits treats as no override.
                m_gcLtm.ConfigLtm.MaxTempOverrideSpecified = true;
                m_gcLtm.ConfigLtm.MaxTempOverride = (chkMaxTOverride.Checked ? provider.GetRawValue(txtMaxTOverride) : m_gcLtm.ProgMaxTemp);
            }
            m_noEvents = false;
		}
        /// <summary>
        /// Make sure to talk to the right GCLtm, not the whole GasChromatograph.
        /// </summary>
        /// <param name="gc">The gas chromatograph.</param>
        /// <param name="component">Specific GCLtm being controlled.</param>
        public void InitializeSubcomponent(GasChromatograph gc, GCComponent component) 
        {
            // Null if the component is not a GCLtm.
            m_gcLtm = component as GCLtm;

            if (Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.Riptide))
            {
                m_label = i18N.HEATERS;
            }
            else
            {
                // The label is 1-based: Id 0 gives LabelLTM + " - 1".
                m_label = i18N.LabelLTM + " - " + Convert.ToString(m_gcLtm.Id + 1);
            }
            // Assigned last because the GC setter reads m_gcLtm and m_label's dependents.
            GC = gc;
        }
        /// <summary>
        /// GCLtm
        /// </summary>
        public string DisplayName
        {
            get
            {
                if (Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.Riptide))
                {
                    return i18N.LabelLTM;
                }
                else
                {
                    return Label;
                }                
            }
        }

        /// <summary>
        /// Respond to graph request for ramps - reflects this tab's units only. This is required by IGraphClient.
        /// </summary>
        public void RegraphRequest()
        {
            //See if we're not there yet...
            if (null == m_GC) return;

            UIShared.RampProgram saveRawRamps = rampEditor.ReadRamps();
            // Riptide graphs this ramp as the oven, with the post-run time. Other models add it as
            // a non-oven temperature curve.
            if (Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.Riptide))
            {
                theMethodEditor.theGraph.SetOvenRamp(saveRawRamps, this.m_GC.PostRunTime);
            }
            else
            {
                theMethodEditor.theGraph.SetOtherRamp(saveRawRamps, UIShared.UnitsTypes.Temperature);	// Not an oven tab
            }
        }

        public bool IsSticky
        {
            get { return m_isSticky; }
            set { m_isSticky = value; }
        }
    }
}
