/*
 * Edits the method setpoints of one split/splitless inlet in a WinForms panel.
 * InitializeSubcomponent stores the inlet and then assigns GC, whose setter fills missing setpoint
 * sections with defaults and calls SetEditor to load ranges, the mode panel and the values.
 * RefreshUI copies the inlet's method into the controls while bRefreshing is set, and Extract
 * copies the controls back into m_gcInlet.Method. Validated handlers on pressure, total flow and
 * septum purge run Extract, recompute flow limits and, with a capillary column, recompute
 * pneumatics and refresh the display. DistributeStatusInfo fills the actual readings from
 * instrument status, switching the actuals to their online look on first use.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using static Agilent.Analytical.GC7890.Utility;
using Agilent.Analytical.UIShared;
using Agilent.Analytical.WS7890.Client;
using Agilent.Analytical.GC7890.WSMetadata.Extensions;


namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>
    /// User control for 7890A split/splitless inlet.
    /// </summary>
    public partial class SSIZMethodControl : GCComponentEditor, IGCSubcomponentEditor
    {
        /// <summary>
        /// Inlet being edited, set only by InitializeSubcomponent through an "as" cast; nearly
        /// every other member reads it, so it must be set before GC is assigned.
        /// </summary>
        private SplitSplitlessZenInlet m_gcInlet = null;
        private bool m_HasCapillaryColumn;
        /// <summary>
        /// True only while RefreshUI writes controls, so chkSSSeptumPurge_CheckedChanged ignores
        /// on/off changes made by code rather than by the user.
        /// </summary>
        private bool bRefreshing;

        /// <summary>
        /// Constructor.
        /// </summary>
        public SSIZMethodControl()
        {
            InitializeComponent();

            // Pressure listens on its inner setpoint text box, while total flow and septum purge
            // listen on the whole SetpointAndActual control.
            spactPressure.SetpointTextBox.Validated += new EventHandler(txtSSPressure_Validated);
            spactTotalFlow.Validated += new EventHandler(txtSSTotalFlow_Validated);
            spactSeptumPurgeFlow.Validated += new EventHandler(txtSSSeptumPurge_Validated);
            spactSeptumPurgeFlow.SetpointOnOff += new SetpointOnOffEvent(chkSSSeptumPurge_CheckedChanged);
            Utility.DisableCheckBoxSiblings(chkSSGasSaver);
            qtyProvider.StartupBinding();

            qtyProvider.StateChanged += new EventHandler<EventArgs>(qtyProvider_StateChanged);

            // Extract treats any combo text other than the Standard item as switched, so these two
            // items are the only meaningful choices.
            cboSeptumPurgeFlowMode.Items.Add(i18N.SEPTUM_PURGE_MODE_Standard);
            cboSeptumPurgeFlowMode.Items.Add(i18N.SEPTUM_PURGE_MODE_Switched);
            inletModepnl.GCMethodDataUpdated += new EventHandler(inletModepnl_GCMethodDataUpdated);
        }

        public override MethodEditor theMethodEditor
        {
            get => base.theMethodEditor;
            // Assigning an editor immediately applies the offline look to the four actual
            // displays.
            set
            {
                base.theMethodEditor = value;
                SetupActuals(false);
            }
        }

        void qtyProvider_StateChanged(object sender, EventArgs e)
        {
            OnStateChanged(e);
        }

        /// <summary>
        /// Applies one look-and-feel to all four setpoint/actual pairs; isOnline is false when the
        /// editor is assigned and true once status arrives.
        /// </summary>
        private void SetupActuals(bool isOnline)
        {
            theMethodEditor.SetActualsLookAndFeel(isOnline, new SetpointAndActual[] { spactHeaterTemp, spactPressure, spactTotalFlow, spactSeptumPurgeFlow }, qtyProvider);
        }

        /// <summary>
        /// Validity here is decided only by the quantity provider's bound fields; the base
        /// implementation is not called.
        /// </summary>
        public override bool ValidateChildren()
        {
            return qtyProvider.AreOK();
        }

        /// <summary>
        /// The first status call with no actual yet on the heater switches the actuals to online
        /// mode. Status is indexed by the inlet Id: with Id 1 and an inlet array of length 1
        /// nothing is updated. Thermal and EPC parts are checked separately, so one can update
        /// without the other.
        /// </summary>
        public override void DistributeStatusInfo(StatusEx statusEx)
        {
            if (!spactHeaterTemp.HasActual)
                SetupActuals(true);

            int inletNumber = m_gcInlet.Id;
            if (statusEx.status.Inlet != null && statusEx.status.Inlet.Length > inletNumber)
            {
                StatusInlet StDv = statusEx.status.Inlet[inletNumber];

                if (StDv.Thermal != null)
                    spactHeaterTemp.Actual = StDv.Thermal.Actual;
                if (StDv.EPC != null)
                {
                    spactPressure.Actual = StDv.EPC.PressureActual;
                    spactTotalFlow.Actual = StDv.EPC.FlowActual;
                    spactSeptumPurgeFlow.Actual = StDv.EPC.SP_Actual;
                }
            }
        }


        /// <summary>
        /// A null GC is ignored. The method passed on may be a fresh default one that is not stored
        /// back into the inlet; Extract later stores a filled method into m_gcInlet.
        /// </summary>
        public override GasChromatograph GC
        {
            set
            {
                if (value != null)
                {
                    m_GC = value;
                    InletMethod ssInlet = (m_gcInlet != null) ? m_gcInlet.Method : null;
                    SetDefaultSetpoints(ref ssInlet);
                    SetEditor(ssInlet);
                }
            }
        }

        /// <summary>
        /// Fills only the sections that are null, keeping any values already present; passed by ref
        /// so a null method is replaced by a new one the caller receives. For example, a method
        /// lacking only GasSaver gets gas saver off with flow and time 0 and nothing else changes.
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
                // Defaults: septum purge on at 2, total flow off at 0, no switching; later
                // sections default to splitless mode with purge time 1, pressure off at 0, and
                // temperature on at 50.
                gcinlet.Setpoints = new InletMethodSetpoints();
                gcinlet.Setpoints.COCTrackOven = false;
                gcinlet.Setpoints.SeptumPurgeFlow = 2;
                gcinlet.Setpoints.SeptumPurgeState = OnOffState.On;
                gcinlet.Setpoints.SeptumPurgeSwitching = false;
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
                gcinlet.Setpoints.Operation.Mode = InletMethodSetpointsOperationMode.SplitlessSS;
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
        }

        /// <summary>
        /// Order matters: ranges come from metadata first, the mode panel is loaded with the column
        /// on connection 0, then flow limits, the liner button and finally the values through
        /// RefreshUI.
        /// </summary>
        private void SetEditor(InletMethod inlet)
        {
            m_HasCapillaryColumn = m_gcInlet.CheckForCapillaryColumn();
            InletMetadataType metadata = m_gcInlet.Metadata();
            spactPressure.SetSetpointRange(metadata.Pressures.Minimum, metadata.Pressures.Maximum);
            spactSeptumPurgeFlow.SetSetpointRange(metadata.SeptumPurgeFlow.Minimum, metadata.SeptumPurgeFlow.Maximum);
            spactHeaterTemp.SetSetpointRange(metadata.Temperatures.Minimum, metadata.Temperatures.Maximum);
            inletModepnl.Inlet = m_gcInlet;
            inletModepnl.Load_Panel(m_gcInlet.TypeId, m_HasCapillaryColumn, m_GC, m_gcInlet.GetConnectedColumn(m_gcInlet.ConnectionId(0)), m_gcInlet.ConnectionId(0));
            inletModepnl.ParentUserControl = this;
            inletModepnl.SetEditor(inlet);
            // The gas saver group is both shown and enabled only when a capillary column is
            // connected.
            grpSSGasSaver.Visible = grpSSGasSaver.Enabled = m_HasCapillaryColumn;
            SetFlowLimits();
            AddLinerButton(m_gcInlet, flpLinerInfo);
            RefreshUI(inlet);
        }

        /// <summary>
        /// Gas saver flow is capped by the maximum of the inlet's flow range on connection 0. Total
        /// flow's lower bound is the septum purge setpoint held by the control at call time: with a
        /// range of 0 to 1000 and a purge setpoint of 3, total flow becomes 3 to 1000.
        /// </summary>
        private void SetFlowLimits()
        {
            //
            // gas saver maximum flow is total_flow
            //
            ValueRange flows = m_gcInlet.FlowRange(0);
            qtyProvider.SetRange(txtSSGasSaverFlow,
                WSMetadata.Extensions.Inlet.GasSaverFlow.Minimum,
                flows.Maximum);
            //
            // total flow max is on both editor and interface... let Interface limit
            //
            // total flow min is septum purge flow min
            //
            flows.Minimum = spactSeptumPurgeFlow.Setpoint;
            spactTotalFlow.SetSetpointRange(flows.Minimum, flows.Maximum);
        }

        /// <summary>
        /// Pressure on/off comes from the inlet's state for connection 0, not from the method. The
        /// flag is cleared only at the end, so an exception inside leaves it set.
        /// </summary>
        private void RefreshUI(InletMethod method)
        {
            bRefreshing = true;
            spactHeaterTemp.SetpointTurnedOn = (method.Setpoints.Temperature.State == OnOffState.On);
            spactHeaterTemp.Setpoint = method.Setpoints.Temperature.InitialValue;
            spactPressure.SetpointTurnedOn = (m_gcInlet.GetState(0) == OnOffState.On);
            spactPressure.Setpoint = method.Setpoints.Pressure.InitialValue;
            spactTotalFlow.Setpoint = method.Setpoints.TotalFlow;
            spactSeptumPurgeFlow.SetpointTurnedOn = (method.Setpoints.SeptumPurgeState == OnOffState.On);
            spactSeptumPurgeFlow.Setpoint = method.Setpoints.SeptumPurgeFlow;
            chkSSGasSaver.Checked = (method.Setpoints.GasSaver.State == OnOffState.On);
            qtyProvider.SetRawValue(txtSSGasSaverFlow, method.Setpoints.GasSaver.Flow);
            qtyProvider.SetRawValue(txtSSGasSaverTime, method.Setpoints.GasSaver.Time);

            // These controls are hidden and disabled on every refresh, yet they still receive the
            // method values above, which Extract writes back unchanged.
            spactSeptumPurgeFlow.Enabled = false;
            spactSeptumPurgeFlow.Visible = false;
            lblSeptumPurgeFlowMode.Enabled = false;
            lblSeptumPurgeFlowMode.Visible = false;
            cboSeptumPurgeFlowMode.Enabled = false;
            cboSeptumPurgeFlowMode.Visible = false;
            spactTotalFlow.Enabled = false;
            spactTotalFlow.Visible = false;

            if (method.Setpoints.SeptumPurgeSwitching)
                cboSeptumPurgeFlowMode.Text = i18N.SEPTUM_PURGE_MODE_Switched;
            else
                cboSeptumPurgeFlowMode.Text = i18N.SEPTUM_PURGE_MODE_Standard;

            SetModeDependencies(method.Setpoints.Operation.Mode);
            inletModepnl.RefreshUI(method);

            bRefreshing = false;
        }

        private void SetModeDependencies(InletMethodSetpointsOperationMode mode)
        {
        }

        /// <summary>
        /// If valid methods, extract editor data into "Setpoint" objects
        /// </summary>
        public override void Extract()
        {
            // The defaulted method is stored back first, so m_gcInlet.Method is non-null for the
            // rest of this method and for the validate handlers.
            InletMethod inlet = m_gcInlet.Method;
            SetDefaultSetpoints(ref inlet);
            m_gcInlet.Method = inlet;
            inlet.Setpoints.Temperature.State = spactHeaterTemp.SetpointTurnedOn ? OnOffState.On : OnOffState.Off;
            inlet.Setpoints.Temperature.InitialValue = spactHeaterTemp.Setpoint;
            inlet.Setpoints.Temperature.InitialHoldTime = 0;
            // Only a single initial temperature is kept: hold time is zeroed and any ramp is
            // dropped.
            inlet.Setpoints.Temperature.Ramp = null;
            // Pressure on/off is stored through the inlet's connection 0 state rather than in the
            // method.
            m_gcInlet.SetState(0, spactPressure.SetpointTurnedOn ? OnOffState.On : OnOffState.Off);
            inlet.Setpoints.Pressure.InitialValue = spactPressure.Setpoint;
            inlet.Setpoints.TotalFlow = spactTotalFlow.Setpoint;
            inlet.Setpoints.SeptumPurgeState = spactSeptumPurgeFlow.SetpointTurnedOn ? OnOffState.On : OnOffState.Off;
            inlet.Setpoints.SeptumPurgeFlow = spactSeptumPurgeFlow.Setpoint;
            inlet.Setpoints.SeptumPurgeSwitching = (cboSeptumPurgeFlowMode.Text != i18N.SEPTUM_PURGE_MODE_Standard);

            inlet.Setpoints.GasSaver.State = chkSSGasSaver.Checked ? OnOffState.On : OnOffState.Off;
            inlet.Setpoints.GasSaver.Flow = qtyProvider.GetRawValue(txtSSGasSaverFlow);
            inlet.Setpoints.GasSaver.Time = qtyProvider.GetRawValue(txtSSGasSaverTime);
            // The mode panel writes its own settings and returns the smallest allowed gas saver
            // time, which becomes the time box's new lower bound for later validation.
            double minimumSavertime = inletModepnl.Extract(inlet);
            qtyProvider.SetMinimumValue(txtSSGasSaverTime, minimumSavertime);
        }

        private void txtEditor_Validating(object sender, System.ComponentModel.CancelEventArgs e)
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

        /// <summary>
        /// Reading Label with channel partner labels also sets the heading text to the inlet name;
        /// otherwise the heading is left unchanged.
        /// </summary>
        public override string Label
        {
            get
            {
                if (m_gcInlet.HasChannelPartnerLabels)
                {
                    SplitSplitlessInlet.Text = m_gcInlet.Name; 
                    return m_gcInlet.Name;
                }
                return i18N.LabelSSI;
            }
        }

        /// <summary>
        /// HelpTopic property to return the help topic for this editor.
        /// </summary>
        public override string HelpTopic
        {
            get { return "Acquisition/inlet/sp_spl/ss_splitsplitlessinlet.htm"; }
        }

        /// <summary>
        /// A component that is not a SplitSplitlessZenInlet leaves m_gcInlet null; assigning GC
        /// then runs the full editor load.
        /// </summary>
        public void InitializeSubcomponent(GasChromatograph gc, GCComponent component)
        {
            m_gcInlet = component as SplitSplitlessZenInlet;
            GC = gc;
        }


        private void inletModepnl_InletModeChangeEvent(object sender, GC7890InletModeChangeEventArgs e)
        {
            SetModeDependencies(e.mode);
        }

        /// <summary>
        /// Reloads every control from the method of the inlet carried by the event.
        /// </summary>
        private void inletModepnl_InletTimeToRefreshEvent(object sender, GC7890InletTimeToRefreshEventArgs e)
        {
            RefreshUI(e.inlet.Method);
        }

        /// <summary>
        /// After the mode panel changes method data, the method editor is renewed before listeners
        /// are told the state changed.
        /// </summary>
        private void inletModepnl_GCMethodDataUpdated(object sender, EventArgs e)
        {
            theMethodEditor.Renew();
            OnStateChanged(e);
        }

        /// <summary>
        /// Extract runs first so SetFlowLimits sees the new purge setpoint. With a capillary
        /// column, column flow is updated from the pressure, pneumatics for the connected column
        /// are computed at the pressure setpoint and applied as a pneumatics change. With the
        /// enhanced one-stage TD sample station, its carrier flow is subtracted from total flow: 50
        /// minus 10 gives 40. Without a capillary column, the display is not refreshed here.
        /// </summary>
        private void ValidateHandler()
        {
            Extract();
            SetFlowLimits();
            if (m_HasCapillaryColumn)
            {
                m_gcInlet.UpdateColumnFlow(m_gcInlet.Method.Setpoints.Pressure.InitialValue);
                int columnNumber = m_gcInlet.GetConnectedColumn(m_gcInlet.ConnectionId(0));
                Pneumatics newGcColumnPneumatics = m_GC.GCColumns.GetPneumatics(columnNumber, 0, spactPressure.Setpoint, 'P');
                m_gcInlet.UpdateFlowValues(GCInlet.FlowCalcChange.PNEUMATICS, newGcColumnPneumatics, 0);

                if (m_GC.MSS != null && m_GC.MSS.FixConfig.Model.Equals(MINISampleStation.ENHANCED_ONESTAGE_TD))
                {
                    double minPulseFlow = m_GC.MSS.Method.Setpoints.CarrierFlow;
                    m_gcInlet.Method.Setpoints.TotalFlow = m_gcInlet.Method.Setpoints.TotalFlow - minPulseFlow;
                }

                RefreshUI(m_gcInlet.Method);
            }
        }

        /// <summary>
        /// Same steps as ValidateHandler, but the recomputation is reported as an inlet flow change
        /// instead of a pneumatics change.
        /// </summary>
        private void ValidateHandlerForTotalFlow()
        {
            Extract();
            SetFlowLimits();
            if (m_HasCapillaryColumn)
            {
                m_gcInlet.UpdateColumnFlow(m_gcInlet.Method.Setpoints.Pressure.InitialValue);
                int columnNumber = m_gcInlet.GetConnectedColumn(m_gcInlet.ConnectionId(0));
                Pneumatics newGcColumnPneumatics = m_GC.GCColumns.GetPneumatics(columnNumber, 0, spactPressure.Setpoint, 'P');
                m_gcInlet.UpdateFlowValues(GCInlet.FlowCalcChange.INLET_FLOW, newGcColumnPneumatics, 0);

                if (m_GC.MSS != null && m_GC.MSS.FixConfig.Model.Equals(MINISampleStation.ENHANCED_ONESTAGE_TD))
                {
                    double minPulseFlow = m_GC.MSS.Method.Setpoints.CarrierFlow;
                    m_gcInlet.Method.Setpoints.TotalFlow = m_gcInlet.Method.Setpoints.TotalFlow - minPulseFlow;
                }

                RefreshUI(m_gcInlet.Method);
            }
        }

        private void txtSSPressure_Validated(object sender, EventArgs e)
        {
            ValidateHandler();
        }

        private void txtSSTotalFlow_Validated(object sender, EventArgs e)
        {
            //Do the handler only when the value changed.
            //Because when the instrument goes online, total flow setpoint will be set 
            //to the instrument value in the method editor, some script will use that 
            //setpoint, then it will cause the method checksum error.
            if (spactTotalFlow.Setpoint != m_gcInlet.Method.Setpoints.TotalFlow)
            {
                ValidateHandlerForTotalFlow();
            }
        }

        /// <summary>
        /// A septum purge value edit recomputes only while the purge is on; toggling it on or off
        /// recomputes unless RefreshUI is writing the controls.
        /// </summary>
        private void txtSSSeptumPurge_Validated(object sender, EventArgs e) { if (spactSeptumPurgeFlow.SetpointTurnedOn) ValidateHandler(); }
        private void chkSSSeptumPurge_CheckedChanged(object sender, EventArgs e) { if (!bRefreshing) ValidateHandler(); }

    }
}
