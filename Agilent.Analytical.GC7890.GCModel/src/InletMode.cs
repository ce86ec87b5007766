using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;

using Agilent.Analytical.UIShared;
using Agilent.Analytical.GC7890.WSMetadata;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>
    /// This control is a sidebar item (group) that provides specific UI for an 
    /// Inlet.
    /// </summary>
    public partial class InletMode : UserControl
    {
        /// <summary>
        /// Inlet Mode Change Event Handler
        /// </summary>
        public event EventHandler<GC7890InletModeChangeEventArgs> InletModeChangeEvent;
        /// <summary>
        /// Inlet Time To Refresh Event Handler
        /// </summary>
        public event EventHandler<GC7890InletTimeToRefreshEventArgs> InletTimeToRefreshEvent;
        /// <summary>
        /// Raised when Solvent Elimination updated GC Method data
        /// </summary>
        public event EventHandler GCMethodDataUpdated;

        #region Injector Flow Constant (Revised 5/22/2013)
        private const double SLOPE_NS_SLOPE_S = 1.03497;
        private const double SLOPE_NS_SLOPE_F = 0.81354;
        private const double SLOPE_NS_INTER_S = 5.42265;
        private const double SLOPE_NS_INTER_F = 5.18578;
        private const double INTER_NS_SLOPE_S = -0.777847;
        private const double INTER_NS_SLOPE_F = -0.7768;
        private const double INTER_NS_INTER_S = -3.778768;
        private const double INTER_NS_INTER_F = -3.7271;
        #endregion

        #region Inlet Component Modes - Definitions and Constants
        private const int INLET_OPMODE_DIRECT = -1;     // not in WSDL
        #endregion

        // PRIVATES
        IContainer components;

        // This is the object-level tracing switch we use.
        private static TraceSource tsME = new TraceSource("ME7890:", SourceLevels.Off);

        Agilent.Analytical.WS7890.Client.InletMethodSetpointsOperationMode prevMode;
        private bool bCapillaryCol = false;			// true if attached column is capillary.
        private int columnIndex = 0;
        /// <summary>
        /// Set only when Load_Panel finds an injector at this inlet's position, and not cleared
        /// when none is found. Read it only when bInjPresent is true.
        /// </summary>
        private ALSInjectorControl InjMethod = null;
        private bool bInjPresent = false;
        /// <summary>
        /// True while RefreshUI pushes method values into the controls.
        /// </summary>
        private bool bRefreshing = false;

        // REFERENCES
        private GasChromatograph m_GC;
        private GCInlet m_Inlet;                    // Reference to/represents the Inlet this child control
        private IGCSubcomponentEditor m_ParentUserControl;
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public InletMode()
        {
            tsME.TraceEvent(TraceEventType.Information, 1, "InletMode Constructor");
            InitializeComponent();
            // The provider binding is started before any range is set on its text boxes.
            this.qtyProvider.StartupBinding();

            // A default split ratio range is used until Load_Panel sets the inlet's own range.
            qtyProvider.SetRange(txtSplitRatio, Supplier.Current.Inlet.SS100.SplitRatio.Minimum, Supplier.Current.Inlet.SS100.SplitRatio.Maximum);

            this.cboMode.Items.AddRange(new object[] {
                new InletEditor.OpMode(InletMethodSetpointsOperationMode.SplitMode),
                new InletEditor.OpMode(InletMethodSetpointsOperationMode.SplitlessMode),
                new InletEditor.OpMode(InletMethodSetpointsOperationMode.PulsedSplitMode),
                new InletEditor.OpMode(InletMethodSetpointsOperationMode.PulsedSplitlessMode),
                new InletEditor.OpMode(InletMethodSetpointsOperationMode.PurgedPackedMode)});



            // 2/9/2011 Need to make sure we change the dependent entry when everything has been entered
            txtPulseTime.Validated += new EventHandler(this.txtTimeFields_Validated);
            // The time fields get this handler here rather than in the designer file, so that any
            // one of them updates the others once editing is done.
            txtPurgeTime.Validated += new EventHandler(this.txtTimeFields_Validated);
            txtSamplingEnd.Validated += new EventHandler(this.txtTimeFields_Validated);
            txtVentPressureTime.Validated += new EventHandler(this.txtTimeFields_Validated);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Reference to/represents the Inlet this child control maps/represents/owns.
        /// </summary>
        public GCInlet Inlet
        {
            get { return m_Inlet; }
            // A null value is ignored, so the reference can never be cleared. A later non-null
            // value replaces it.
            set { if (value != null) m_Inlet = value; }
        }
        /// <summary>
        /// Reference to/represents the Editor Control that owns this sub-control.
        /// If accessed, will be a not null pointer.  
        /// Can be set only once, and setting it to null has no effect.
        /// </summary>
        public IGCSubcomponentEditor ParentUserControl
        {
            get { return m_ParentUserControl; }
            // A null value is ignored. A non-null value replaces any earlier one.
            set { if (value != null) m_ParentUserControl = value; }
        }
        #endregion

        #region Initialization
        /// <summary>
        /// Load the Panel specific to the Inlet indexed
        /// 03-Apr-2007:	This is where whichever modes are relevant should be loaded onto the cbo
        /// 21-Dec-2007:	Removed setting the default mode of a Unified Inlet *based on comment from PM
        ///					suggesting that the default mode of SplitlessMode/PulsedSplitlessMode is CORRECT*.
        /// </summary>
        /// <param name="InletType">The Inlet type ID to help populate Modes</param>
        /// <param name="bCapCol">Capillary Column or not</param>
        /// <param name="GC">The GC</param>
        /// <param name="icolumnIndex">The column ID</param>
        /// <param name="InletId"> Determine front (1) or back (2)</param>
        public void Load_Panel(DeviceTypeID InletType, bool bCapCol, GasChromatograph GC, int icolumnIndex, PneumaticConnectionEnum InletId )
        {
            bCapillaryCol = bCapCol;
            m_GC = GC;
            columnIndex = icolumnIndex;
            // Replaces the list built in the constructor. An inlet type not listed below gets no
            // modes.
            cboMode.Items.Clear();
            bInjPresent = false;
            // Injector presence and the ALS method are read only for the front or back position.
            // bInjPresent gates every later use of InjMethod.
            if ((m_GC.ALS != null) && (m_GC.ALS.AlsConfiguration != null))
            {

                if (InletId == PneumaticConnectionEnum.Front)
                {
                    bInjPresent = m_GC.ALS.AlsConfiguration.FrontInjector.Present;
                    if (bInjPresent)
                        InjMethod = m_GC.ALS.AlsMethod.FrontInjector;
                }
                else if (InletId == PneumaticConnectionEnum.Back)
                {
                    bInjPresent = m_GC.ALS.AlsConfiguration.BackInjector.Present;
                    if (bInjPresent)
                        InjMethod = m_GC.ALS.AlsMethod.BackInjector;
                }
            }
            // 03/16/06 clear the control first so the mode list did not grow to long            
            txtSamplingEnd.Visible = false;
            lblSamplingEnd.Visible = false; 
            switch (InletType)
            {
                case DeviceTypeID.SS:
                    cboMode.Items.AddRange(new object[] {
                        new InletEditor.OpMode(InletMethodSetpointsOperationMode.SplitMode),
                        new InletEditor.OpMode(InletMethodSetpointsOperationMode.SplitlessMode),
                        new InletEditor.OpMode(InletMethodSetpointsOperationMode.PulsedSplitMode),
                        new InletEditor.OpMode(InletMethodSetpointsOperationMode.PulsedSplitlessMode),
                        new InletEditor.OpMode(InletMethodSetpointsOperationMode.PurgedPackedMode)});
                    break;
                case DeviceTypeID.GSV:
                    cboMode.Items.AddRange(new object[] {
                        new InletEditor.OpMode(InletMethodSetpointsOperationMode.SplitMode),
                        new InletEditor.OpMode(InletMethodSetpointsOperationMode.SplitlessMode),
                        new InletEditor.OpMode(InletMethodSetpointsOperationMode.PulsedSplitMode),
                        new InletEditor.OpMode(InletMethodSetpointsOperationMode.PulsedSplitlessMode),
                        new InletEditor.OpMode(InletMethodSetpointsOperationMode.PurgedPackedMode),
                        new InletEditor.OpMode(InletMethodSetpointsOperationMode.PressureProgrammed)});

                    // Sleep mode is offered only when the connected instrument's service interface
                    // supports it.
                    if (Utility.IsWSDLFeatureSupported("INLET_SLEEP", "2013-04-12", m_GC.ContextualMethod.configuration.ConnectionSettings.WsdlVersion))
                    {
                        this.cboMode.Items.Add(new InletEditor.OpMode(InletMethodSetpointsOperationMode.SleepMode));
                    }

                    break;
                case DeviceTypeID.CPBI:
                case DeviceTypeID.BKA:
                    cboMode.Items.AddRange(new object[] {
						// Added back so switching from PackedMode to a Split, etc... is possible
						new InletEditor.OpMode(InletMethodSetpointsOperationMode.SplitMode),
						new InletEditor.OpMode(InletMethodSetpointsOperationMode.SplitlessMode),
						new InletEditor.OpMode(InletMethodSetpointsOperationMode.PulsedSplitMode),
						new InletEditor.OpMode(InletMethodSetpointsOperationMode.PulsedSplitlessMode)});

                    if (Utility.IsWSDLFeatureSupported("INLET_SLEEP", "2013-04-12", m_GC.ContextualMethod.configuration.ConnectionSettings.WsdlVersion))
                    {
                        this.cboMode.Items.Add(new InletEditor.OpMode(InletMethodSetpointsOperationMode.SleepMode));
                    }

                    break;
                // MMI offers pressure programmed on its own when the method is already in that
                // mode, and otherwise only split and splitless. Together with the switch check in
                // cboMode_SelectedIndexChanged, this keeps MMI from entering or leaving that mode.
                // Inlet must be set before this call.
                case DeviceTypeID.MMI:
                    txtSamplingEnd.Visible = true;
                    lblSamplingEnd.Visible = true;
                    /* Keep the UI in the user's mode appropriate settings
                     *  05/17/2006 restored default but kept choice 
                     * */
                    if (m_Inlet.Method.Setpoints.Operation.Mode == InletMethodSetpointsOperationMode.PressureProgrammed)
                    {
                        cboMode.Items.AddRange(new object[] {
                        new InletEditor.OpMode(InletMethodSetpointsOperationMode.PressureProgrammed)});
                    }
                    else
                    {
                        cboMode.Items.AddRange(new object[] {
                        new InletEditor.OpMode(InletMethodSetpointsOperationMode.SplitMode),
                        new InletEditor.OpMode(InletMethodSetpointsOperationMode.SplitlessMode)});
                    }
                    break;
                case DeviceTypeID.VI:
                    cboMode.Items.AddRange(new object[] {
                        new InletEditor.OpMode(InletMethodSetpointsOperationMode.SplitMode),
                        new InletEditor.OpMode(InletMethodSetpointsOperationMode.SplitlessMode),
                        new InletEditor.OpMode(InletMethodSetpointsOperationMode.PulsedSplitMode),
                        new InletEditor.OpMode(InletMethodSetpointsOperationMode.PulsedSplitlessMode)});
                    break;
                case DeviceTypeID.CPIT:
                    cboMode.Items.AddRange(new object[] {
                        new InletEditor.OpMode(InletMethodSetpointsOperationMode.SplitMode),
                        new InletEditor.OpMode(InletMethodSetpointsOperationMode.SplitlessMode),
                        new InletEditor.OpMode(InletMethodSetpointsOperationMode.PulsedSplitMode),
                        new InletEditor.OpMode(InletMethodSetpointsOperationMode.PulsedSplitlessMode),
                        new InletEditor.OpMode(InletMethodSetpointsOperationMode.PurgedPackedMode)});
                    break;
            }
            // Split, purge and vent flows all share the same flow range.
            ValueRange vrSplitFlow = m_Inlet.FlowRange(0);
            qtyProvider.SetRange(txtSplitFlow, vrSplitFlow.Minimum, vrSplitFlow.Maximum);
            qtyProvider.SetRange(txtPurgeFlow, vrSplitFlow.Minimum, vrSplitFlow.Maximum);
            qtyProvider.SetRange(txtVentFlow, vrSplitFlow.Minimum, vrSplitFlow.Maximum);
            InletMetadataType metadata = m_Inlet.Metadata();
            qtyProvider.SetRange(txtPulsePressure, metadata.Pressures.Minimum, metadata.Pressures.Maximum);
            qtyProvider.SetRange(txtVentPressure, metadata.Pressures.Minimum, metadata.Pressures.Maximum);
            // Replaces the default split ratio range set in the constructor with this inlet's own
            // limits.
            qtyProvider.SetRange(txtSplitRatio, metadata.SplitRatio.Minimum, metadata.SplitRatio.Maximum);
        }
        /// <summary>
        /// Show the estimated injection time where it applies and remember the current mode
        /// </summary>
        /// <param name="inlet"> the inlet Method</param>
        public void SetEditor(InletMethod inlet)
        {
            if (inlet.Setpoints.Operation.Mode == InletMethodSetpointsOperationMode.PurgedPackedMode)
            {
                if (bInjPresent)
                {
                    if (IsFastPlunger() || IsSlowPlunger())
                    {
                        // Shows the same estimate as AdjustPanelDisplay with the same 1/60
                        // scaling. Keep both in step.
                        qtyProvider.SetRawValue(txtTotalEstInjTime, ComputeTotalInjectionDelay() / 60);
                        lblTotalEstimatedInjTime.Visible = true;
                        txtTotalEstInjTime.Visible = true;
                    }
                    else
                    {
                        lblTotalEstimatedInjTime.Visible = false;
                        txtTotalEstInjTime.Visible = false;
                    }
                }
                else
                {
                    lblTotalEstimatedInjTime.Visible = false;
                    txtTotalEstInjTime.Visible = false;
                }
            }
            else
            {
                lblTotalEstimatedInjTime.Visible = false;
                txtTotalEstInjTime.Visible = false;
            }
            // This becomes the baseline for the pressure programmed switch check when the user
            // next changes mode.
            prevMode = inlet.Setpoints.Operation.Mode;
        }
        /// <summary>
        /// Refresh the internal UI based on the current settings of the Method object provided.
        /// </summary>
        /// <param name="method">The Inlet method configuration to reflect in the UI</param>
        public void RefreshUI(InletMethod method)
        {
            int index = 0;

            // Older service interfaces have no sleep mode, so a method in that mode is changed to
            // Split in place. The caller's method object is modified, not just the display.
            if (!(Utility.IsWSDLFeatureSupported("INLET_SLEEP", "2013-04-12", m_GC.ContextualMethod.configuration.ConnectionSettings.WsdlVersion)))
            {
                if(method.Setpoints.Operation.Mode == InletMethodSetpointsOperationMode.SleepMode)
                {
                    method.Setpoints.Operation.Mode = InletMethodSetpointsOperationMode.SplitMode;
                }
            }

            // Setting SelectedIndex below raises cboMode_SelectedIndexChanged. This flag makes
            // that handler return at once, so a refresh never extracts, recalculates flows or
            // raises events. It must be cleared at the end.
            bRefreshing = true;
            qtyProvider.SetRawValue(txtPurgeFlow, method.Setpoints.Operation.PurgeFlow);
            qtyProvider.SetRawValue(txtPurgeTime, method.Setpoints.Operation.PurgeTime);

            qtyProvider.SetRawValue(txtVentFlow, method.Setpoints.Operation.VentFlow);
            qtyProvider.SetRawValue(txtVentPressure, method.Setpoints.Operation.VentPressure);
            qtyProvider.SetRawValue(txtVentPressureTime, method.Setpoints.Operation.VentTime);

            qtyProvider.SetRawValue(txtSplitRatio, method.Setpoints.Operation.SplitRatio);
            qtyProvider.SetRawValue(txtPulsePressure, method.Setpoints.Operation.PulsePressure);
            qtyProvider.SetRawValue(txtPulseTime, method.Setpoints.Operation.PulseTime);
            qtyProvider.SetRawValue(txtSamplingEnd, method.Setpoints.Operation.VIInjectTime);

            ValueRange range = m_Inlet.FlowRange(0);
            double maxRatio = m_Inlet.Metadata().SplitRatio.Maximum;
            Pneumatics column = GetColumnFlow();
            // With no valid column flow the split flow text is not recomputed here, and the split
            // ratio keeps the metadata maximum.
            if (column.Valid)
            {
                UpdateSplitFlow(column.Flow, method.Setpoints.Operation.SplitRatio);
                if (column.Flow > 0)
                {
                    // The largest split ratio the flow range still allows once septum purge is
                    // taken off. Example: a maximum flow of 500, septum purge 3 and column flow 2
                    // give 497 / 2 − 1 = 247.5. A zero or negative result keeps the metadata
                    // maximum.
                    double _maxRatio = (range.Maximum - method.Setpoints.SeptumPurgeFlow) / column.Flow - 1;
                    if (_maxRatio > 0)
                    { maxRatio = _maxRatio; }
                }
                // Split flow limits follow the ratio limits scaled by column flow. In the example
                // above the split flow may go up to 247.5 × 2 = 495.
                qtyProvider.SetMinimumValue(txtSplitFlow, column.Flow * qtyProvider.GetMinimumValue(txtSplitRatio) );
                qtyProvider.SetMaximumValue(txtSplitFlow, maxRatio * column.Flow);
            }
            qtyProvider.SetMaximumValue(txtSplitRatio, maxRatio);
            // The mode is matched by its display text. A mode not offered in the list falls back
            // to the first entry. The method keeps its old mode until Extract writes the shown one
            // back.
            index = cboMode.FindStringExact(
                new InletEditor.OpMode(method.Setpoints.Operation.Mode).ToString());
            if (index < 0)
            { index = 0; }
            cboMode.SelectedIndex = index;
            // Split settings and purge flow can be edited only when the column is capillary.
            grpSplit.Enabled = bCapillaryCol;
            txtPurgeFlow.Enabled = bCapillaryCol;
            InletMethodSetpointsOperationMode opMode = ((InletEditor.OpMode)cboMode.SelectedItem).setting;
            this.AdjustPanelDisplay(opMode);
            bRefreshing = false;
        }
        /// <summary>
        /// Retrieves Flow from the column associated with this control.
        /// </summary>
        /// <returns>Columnflow reference</returns>
        private UIShared.Pneumatics GetColumnFlow()
        {
            // A negative column index means there is no column. A default Pneumatics is returned,
            // and callers check its Valid flag.
            if (columnIndex < 0) { return new Pneumatics(); }
            return m_GC.GCColumns.GetPneumatics(columnIndex, 0, 0, ' ');
        }
        /// <summary>
        /// Will perform update of the Split Flow indication based on a given column flow.
        /// </summary>
        /// <param name="dColumnFlow">A value of column flow</param>
        /// <param name="dSplitRatio">A value of split ration</param>
        private void UpdateSplitFlow(double dColumnFlow, double dSplitRatio)
        {
            double splitFlow = dColumnFlow * dSplitRatio;
            qtyProvider.SetRawValue(txtSplitFlow, splitFlow);
        }

        #endregion

        #region INTERNALS

        /// <summary>
        /// Adjust the Inlet Panel Display of the current UI
        /// 08/24/10 Fix for PSP Mode Sequence Editor with Solvent Elimination Wizard
        /// 06/06/07 - Repaired code that adjusts definition of MMI style Operation Mode
        /// 05/31/2006 - added mode structure
        /// </summary>
        /// <param name="mode">The Inlet component mode (off, on, split, etc... see constants defined)</param>
        /// 
        private void AdjustPanelDisplay(InletMethodSetpointsOperationMode mode)
        {
            // The estimated injection time is hidden for every mode. Only the purged packed case
            // shows it again, when an injector with a recognised plunger setup is present.
            txtTotalEstInjTime.Visible = false;
            lblTotalEstimatedInjTime.Visible = false;

            // sampling end stays only for MMI in splitless or pressure programmed mode
            if ((m_Inlet.TypeId != DeviceTypeID.MMI) ||
                ((mode != InletMethodSetpointsOperationMode.SplitlessMode) &&
                 (mode != InletMethodSetpointsOperationMode.PressureProgrammed)))
            {
                txtSamplingEnd.Visible = false;
                lblSamplingEnd.Visible = false;
            }

            btnSolventElimCalc.Visible = false;

            // Layout is suspended while several groups change visibility, so the panel reflows
            // once at ResumeLayout.
            pnlInletMode.SuspendLayout();
            switch (mode)
            {
                // defines off
                case InletMethodSetpointsOperationMode.Off:
                    grpPurge.Visible = false;
                    grpVent.Visible = false;
                    grpSplit.Visible = false;
                    grpPulse.Visible = false;
                    break;
                // defines split mode
                case InletMethodSetpointsOperationMode.SplitMode:
                    grpSplit.Visible = true;
                    grpPulse.Visible = false;
                    grpPurge.Visible = false;
                    grpVent.Visible = false;
                    break;
                // defines purge mode 
                case InletMethodSetpointsOperationMode.SplitlessMode:
                    grpPurge.Visible = true;
                    grpPulse.Visible = false;
                    grpSplit.Visible = false;
                    grpVent.Visible = false;
					// Restore Sampling End for MMI (10/10/2006)
					if (m_Inlet.TypeId == DeviceTypeID.MMI)
					{
						txtSamplingEnd.Visible = true;
						lblSamplingEnd.Visible = true;
					}
                    break;
                // defines pulsed split mode
                case InletMethodSetpointsOperationMode.PulsedSplitMode:
                    grpPulse.Visible = true;
                    grpSplit.Visible = true;
                    grpPurge.Visible = false;
                    grpVent.Visible = false;
                    // BringToFront moves the group to the start of the panel's control collection.
                    // The FlowLayoutPanel lays out controls in collection order, so the pulse
                    // group is placed first.
                    grpPulse.BringToFront();
                    break;
                // defines pulsed splitless mode
                case InletMethodSetpointsOperationMode.PulsedSplitlessMode:
                    grpPulse.Visible = true;
                    grpPurge.Visible = true;
                    grpSplit.Visible = false;
                    grpVent.Visible = false;
                    grpPulse.BringToFront();
                    break;
                // defines purged packed
                case InletMethodSetpointsOperationMode.PurgedPackedMode:
                    grpPurge.Visible = true;
                    grpVent.Visible = true;
                    grpSplit.Visible = false;
                    grpPulse.Visible = false;
                    // Places the vent group first in the flow layout, ahead of the purge group.
                    grpVent.BringToFront();
                    if (m_Inlet.TypeId == DeviceTypeID.GSV)
                    {
                        btnSolventElimCalc.Visible = true;
                        // On GSV the estimate label and box are moved below the wizard button so
                        // they do not overlap it.
                        txtTotalEstInjTime.Top = btnSolventElimCalc.Bottom + 33;
                        lblTotalEstimatedInjTime.Top = btnSolventElimCalc.Bottom + 16;
                    }
                    if (bInjPresent)
                    {
                        if (IsFastPlunger() || IsSlowPlunger())
                        {//Estimate Total Injection time for vial headspace sampler
                            qtyProvider.SetRawValue(txtTotalEstInjTime, ComputeTotalInjectionDelay() / 60);
                            txtTotalEstInjTime.Visible = true;
                            lblTotalEstimatedInjTime.Visible = true;
                        }                      
                    }
                    break;
                // defines Pressure Programmed mode
                case InletMethodSetpointsOperationMode.PressureProgrammed:
                    grpPurge.Visible = false;
                    grpVent.Visible = false;
                    grpSplit.Visible = false;
                    grpPulse.Visible = false;
                    if (m_Inlet.TypeId == DeviceTypeID.MMI)
                    {
                        txtSamplingEnd.Visible = true;
                        lblSamplingEnd.Visible = true;
                    }
                    else
                    {
                        txtSamplingEnd.Visible = false;
                        lblSamplingEnd.Visible = false;
                    }
                    break;
				// defines Sleep (Low Power Mode)
                case InletMethodSetpointsOperationMode.SleepMode:
                    grpPurge.Visible = false;
                    grpVent.Visible = false;
                    grpSplit.Visible = false;
                    grpPulse.Visible = false;
                    break;
            }

            pnlInletMode.ResumeLayout(true);
        }
        bool IsSlowPlunger()
        {
            // This and IsFastPlunger need the same pre-wash and sample-wash speeds (draw 200,
            // dispense 20). They differ only in the injection dispense speed, 200 here and 10
            // there, so at most one of them is true. Both dereference InjMethod, so callers check
            // bInjPresent first.
            if ((InjMethod.PreWashA.DrawSpeed == 200) &&
                (InjMethod.PreWashA.DispenseSpeed == 20) &&
                (InjMethod.SampleWash.DrawSpeed == 200) &&
                (InjMethod.SampleWash.DispenseSpeed == 20) &&
                (InjMethod.Injection.DispenseSpeed == 200))
                return true;

            return false;
        }
        bool IsFastPlunger()
        {
            if ((InjMethod.PreWashA.DrawSpeed == 200) &&
                (InjMethod.PreWashA.DispenseSpeed == 20) &&
                (InjMethod.SampleWash.DrawSpeed == 200) &&
                (InjMethod.SampleWash.DispenseSpeed == 20) &&
                (InjMethod.Injection.DispenseSpeed == 10))
                return true;

            return false;
        }
        /// <summary>
        /// Converts Volume to Stop value.
        /// </summary>
        /// <param name="Volume">Volume in microliters</param>
        /// <returns>Stop value</returns>
        int ConvertVolumeToStop(int Volume)
        {
            int value = 0;
            // Maps a syringe volume to a stop number: 2→1, 10→2, 20→3, 30→4, 40→5, 50→6. Any other
            // volume, 1 included, falls to the default and also gives 1.
            switch (Volume)
            {
                case 2:
                    value = 1;
                    break;
                case 10:
                    value = 2;
                    break;
                case 20:
                    value = 3;
                    break;
                case 30:
                    value = 4;
                    break;
				case 40:
                    value = 5;
                    break;
                case 50:
                    value = 6;
                    break;
                default:    // 1ul
                    value = 1;
                    break;

            }
            return(value);
        }
        /// <summary>
        /// Compute Total Injection Delay for a printed manual injection.
        /// </summary>
        /// <returns></returns>
        double ComputeTotalInjectionDelay()
        {
            #region Declarations for ComputeTotalInjectionDelay method
            double printManualInjecDelay = 0;
            double Delay = 0;
            // Each array pairs an _S constant at index 0 with its _F partner at index 1, and is
            // indexed by the plunger type chosen below.
            double[] Slope = new double[2] { SLOPE_NS_SLOPE_S, SLOPE_NS_SLOPE_F };
            double[] Intercept = new double[2] { SLOPE_NS_INTER_S, SLOPE_NS_INTER_F };
            double[] Slope1 = new double[2] { INTER_NS_SLOPE_S, INTER_NS_SLOPE_F };
            double[] Intercept1 = new double[2] { INTER_NS_INTER_S, INTER_NS_INTER_F };
 
            // With no injector method the estimate is 0, and callers still display it.
            if (InjMethod == null)
                return (0);
            #endregion

            #region Slop Constant Calculation(RangeCheck)
            int type = 0;
            int rapidStop;
            // Only the first sample entry's volume drives the stop number.
            rapidStop = ConvertVolumeToStop(InjMethod.Sample[0].Volume);
            int nInjReps = InjMethod.Injection.LargeVolumeReps;
            // Callers only get here when IsSlowPlunger or IsFastPlunger holds, so type 1 means the
            // fast plunger. Index 0 picks the _S constants of each pair and index 1 the _F ones.
            if (IsSlowPlunger())
                type = 0;
            else
                type = 1;
            #endregion

            #region Print Injection Delay Calculation
            // Delay repeats the dwell part of printManualInjecDelay. The dwell time is counted
            // once here, and again for every rep after the first through the last term below.
            Delay = (.6 * (InjMethod.Injection.PreInjectionDwellTime + InjMethod.Injection.PostInjectionDwellTime));
            printManualInjecDelay = (.6 * (InjMethod.Injection.PreInjectionDwellTime + InjMethod.Injection.PostInjectionDwellTime)) + InjMethod.Sample[0].ViscosityDelay + InjMethod.Injection.LargeVolumeDelay;
            // Estimated delay = dwell term + nInjReps × (rapidStop × Slope + Intercept) +
            // (rapidStop × Slope1 + Intercept1) + (nInjReps − 1) × printManualInjecDelay. Worked
            // example for a slow plunger, a 10 µL sample (stop 2), one rep and zero dwell: 0 + 1 ×
            // (2 × 1.03497 + 5.42265) + (2 × −0.777847 − 3.778768) + 0 = 7.49259 − 5.334462 =
            // 2.158128. The callers show this divided by 60, about 0.036.
            double T = (Delay) + (nInjReps * (rapidStop * Slope[type] + Intercept[type])) + ((rapidStop * Slope1[type] + Intercept1[type])) + ((nInjReps - 1) * (printManualInjecDelay));

            #endregion

            return (T);
        }
        #endregion
        #region EventHandlers

        #region Cascade
        /// <summary>
        /// Fires for any bubbled up events from child objects.
        /// Event Args identify if event contains a cascade due to pertinent overall changes based on local state changes.
        /// </summary>
        protected virtual void OnInletModeChange(GC7890InletModeChangeEventArgs e)
        {
            if (InletModeChangeEvent != null)
                InletModeChangeEvent(this, e);
        }
        /// <summary>
        /// Fires for any bubbled up events from child objects and/or generated from this object.
        /// Event Args identify if event contains a cascade due to pertinent overall changes based on local state changes.
        /// </summary>
        protected virtual void OnInletTimeToRefresh(GC7890InletTimeToRefreshEventArgs e)
        {
            if (InletTimeToRefreshEvent != null)
                InletTimeToRefreshEvent(this, e);
        }

        #endregion
        #region Value Updated
        /// <summary>
        /// When the Inlet Operation Mode combo box is changed,
        /// we need to adjuset the inlet as well as cascade a time to refresh event 
        /// to make other components on the editor update.
        /// </summary>
        /// <param name="sender">The combobox</param>
        /// <param name="e">The event args</param>
        private void cboMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changes made by RefreshUI are display-only and must not reach the method.
            if (bRefreshing) return;
            // Moving into or out of pressure programmed mode is allowed only for GSV inlets. For
            // any other type the previous mode is put back and the handler returns before any
            // extract, flow update or event. prevMode stays unchanged.
            InletMethodSetpointsOperationMode newMode = ((InletEditor.OpMode)cboMode.SelectedItem).setting;
            // only the GSV inlet type may switch into or out of pressure programmed mode
            if ((((newMode == InletMethodSetpointsOperationMode.PressureProgrammed) &&
                                (prevMode != InletMethodSetpointsOperationMode.PressureProgrammed)))
                 || ((newMode != InletMethodSetpointsOperationMode.PressureProgrammed) &&
                                (prevMode == InletMethodSetpointsOperationMode.PressureProgrammed)))
            {                
                    
             // Fix for PSP Mode Sequence Editor with Solvent Elimination Wizard
                if (m_Inlet.TypeId != DeviceTypeID.GSV)
                {
                    newMode = prevMode;
                    cboMode.Text = newMode.ToString();
                    return;
                }
                
            }

                // Order matters here. The panel is laid out for the new mode, listeners are told,
                // the parent extracts the UI into the method, and only then are flows recalculated
                // and the refresh event raised, so both see the extracted values. This requires
                // ParentUserControl to be set.
                AdjustPanelDisplay(newMode);

                OnInletModeChange(new GC7890InletModeChangeEventArgs(newMode));

                // COMMENT: 10/2005
                // These should REFLECT the settings of the UI in reality, and should not be a problem to be called like this
                // the extract method will correctly provide the value no matter what mode selected without touchiung them
                // it does look odd to be extracting before you click OK, but this is legitimate functionality as well
                m_ParentUserControl.Extract();

                // Recalculates all flows using the split flow currently shown.
                m_Inlet.UpdateFlowValues(GCInlet.FlowCalcChange.All, GetColumnFlow(), qtyProvider.GetRawValue(txtSplitFlow));
            OnInletTimeToRefresh(new GC7890InletTimeToRefreshEventArgs(m_Inlet));
            // Updated last so that the pressure programmed check above compares against the mode
            // that was in force before this change.
            prevMode = newMode;
        }
        /// <summary>
        /// When the GC Method data is updated by Solvent Elimination
        /// </summary>
        protected virtual void OnGCMethodDataUpdated()
        {
            if (GCMethodDataUpdated != null)
            {
                EventArgs e = new EventArgs();
                GCMethodDataUpdated(this, e);
            }
        }


        #endregion

        #region Inlet Specific Controls

        #region V. 3.4 UnifiedInlet Standard Extraction (Similar for All)
        /// <summary>
        /// Get the settings from the control as presented and store in the inlet structure.
        /// </summary>
        /// <returns>Value of Time (Used primarily by the compound time table to aggregate say the pulseTime and purgeTime to help determine injection time)</returns>
        /// <param name="inlet">[in,out] This is a version of the underlying inlet's method now converted so that it can be manipulated, which should reflect the current state of the UI </param>
        public double Extract(InletMethod inlet)
        {
            inlet.Setpoints.Operation.Mode = ((InletEditor.OpMode)cboMode.SelectedItem).setting;

            double time = 0;
            double injectTime = 0;
            // Only the fields of the selected mode are written. Settings of other modes stay in
            // the method as they were. The return value is the purge time for the purge modes, the
            // pulse time for pulsed split, the sampling end for pressure programmed, and 0 for Off
            // and any other mode.
            switch (inlet.Setpoints.Operation.Mode)
            {
                case InletMethodSetpointsOperationMode.Off:
                    break;
                case InletMethodSetpointsOperationMode.SplitMode:	// SPLIT
                    inlet.Setpoints.Operation.SplitRatio = qtyProvider.GetRawValue(txtSplitRatio);
                    break;
                case InletMethodSetpointsOperationMode.SplitlessMode:	// PURGE
                    inlet.Setpoints.Operation.PurgeFlow = qtyProvider.GetRawValue(txtPurgeFlow);
                    time =
                        inlet.Setpoints.Operation.PurgeTime =
                            qtyProvider.GetRawValue(txtPurgeTime);
                    inlet.Setpoints.Operation.VIInjectTime = qtyProvider.GetRawValue(txtSamplingEnd);
					// Sampling end is stored for every inlet type in splitless mode, but it limits
					// purge time only for MMI.
					if (m_Inlet.TypeId == DeviceTypeID.MMI)
						injectTime = inlet.Setpoints.Operation.VIInjectTime;
                    break;
                case InletMethodSetpointsOperationMode.PulsedSplitMode:	// METHOD SPLIT
                    inlet.Setpoints.Operation.SplitRatio = qtyProvider.GetRawValue(txtSplitRatio);
                    inlet.Setpoints.Operation.PulsePressure = qtyProvider.GetRawValue(txtPulsePressure);
                    time =
                        inlet.Setpoints.Operation.PulseTime =
                            qtyProvider.GetRawValue(txtPulseTime);
                    break;
                case InletMethodSetpointsOperationMode.PulsedSplitlessMode:	// PULSED PURGE
                    inlet.Setpoints.Operation.PurgeFlow = qtyProvider.GetRawValue(txtPurgeFlow);
                    time =
                        inlet.Setpoints.Operation.PurgeTime =
                            qtyProvider.GetRawValue(txtPurgeTime);
                    inlet.Setpoints.Operation.PulsePressure = qtyProvider.GetRawValue(txtPulsePressure);
                    inlet.Setpoints.Operation.PulseTime = qtyProvider.GetRawValue(txtPulseTime);
                    injectTime = inlet.Setpoints.Operation.PulseTime;
                    break;
                case InletMethodSetpointsOperationMode.PurgedPackedMode:
                    inlet.Setpoints.Operation.PurgeFlow = qtyProvider.GetRawValue(txtPurgeFlow);
                    time =
                        inlet.Setpoints.Operation.PurgeTime =
                            qtyProvider.GetRawValue(txtPurgeTime);
                    inlet.Setpoints.Operation.VentPressure = qtyProvider.GetRawValue(txtVentPressure);
                    inlet.Setpoints.Operation.VentTime = qtyProvider.GetRawValue(txtVentPressureTime);
                    inlet.Setpoints.Operation.VentFlow = qtyProvider.GetRawValue(txtVentFlow);
                    injectTime = inlet.Setpoints.Operation.VentTime;
                    break;
                case InletMethodSetpointsOperationMode.PressureProgrammed:
                    time = inlet.Setpoints.Operation.VIInjectTime = qtyProvider.GetRawValue(txtSamplingEnd);
                    break;
            }
            // Extract also changes a control limit. Purge time may not go below the
            // injection-related time of the current mode: sampling end for MMI in splitless mode,
            // pulse time in pulsed splitless, vent time in purged packed. Every other mode resets
            // the minimum to 0. Example: a pulse time of 0.75 stops purge time from being set
            // below 0.75.
            qtyProvider.SetMinimumValue(txtPurgeTime, injectTime);
            return (time);
        }
        private void txtSplitRatio_Validated(object sender, System.EventArgs e)
        {
            // Extract runs first so the method holds the typed ratio before the split flow is
            // recalculated from it. The flow argument is 0 because the ratio is the input here.
            m_ParentUserControl.Extract();
            m_Inlet.UpdateFlowValues(GCInlet.FlowCalcChange.SplitFlow, GetColumnFlow(), 0);
            OnInletTimeToRefresh(new GC7890InletTimeToRefreshEventArgs(m_Inlet));
        }
        private void txtSplitFlow_Validated(object sender, System.EventArgs e)
        {
            m_ParentUserControl.Extract();
            // Here the entered split flow is the input, and the split ratio is recalculated from
            // it and the column flow.
            m_Inlet.UpdateFlowValues(GCInlet.FlowCalcChange.SplitRatio, GetColumnFlow(), qtyProvider.GetRawValue(txtSplitFlow));
            OnInletTimeToRefresh(new GC7890InletTimeToRefreshEventArgs(m_Inlet));
        }
        private void txtPurgeFlow_Validated(object sender, System.EventArgs e)
        {
            m_ParentUserControl.Extract();
            m_Inlet.UpdateFlowValues(GCInlet.FlowCalcChange.PurgeFlow, GetColumnFlow(), 0);
            OnInletTimeToRefresh(new GC7890InletTimeToRefreshEventArgs(m_Inlet));
        }

        /// <summary>
        /// In cases where only two time fields are associated we need to make sure added up value for the estimated
        /// completion time can not be less than the other value in them
        /// </summary>
        /// <param name="sender">The text box</param>
        /// <param name="e">The event args</param>
        private void txtTimeFields_Validated(object sender, System.EventArgs e)
        {
            // Re-extracting applies the purge time minimum again after any related time changes.
            this.m_ParentUserControl.Extract();
            OnInletTimeToRefresh(new GC7890InletTimeToRefreshEventArgs(m_Inlet));
        }
        #endregion

        #region Solvent Elimination Wizard Support
        /// <summary>
        /// Release 7.B.05- External GC Method Developer Solvent Elimination Mode Wizard
        /// </summary>
        /// <param name="sender">The button click event</param>
        /// <param name="e">The event args</param>
        private void btnSolventElimCalc_Click(object sender, System.EventArgs e) 
        {

            tsME.TraceEvent(TraceEventType.Information, 1, "InletMode btnSolventElimCalc_Click entered");
            try
            {
                WizardData SolventEliminationData = new WizardData();
                Navigator nav = new Navigator();

                tsME.TraceEvent(TraceEventType.Information, 1, "InletMode btnSolventElimCalc_Click: Inlet ID is {0}", m_Inlet.Id);
                // Inlet id 0 is the front injector. Every other id is treated as the back injector
                // here.
                if (m_Inlet.Id == 0)
                {
                    // This is the Front Injector
                    try
                    {
                        // Configured per Secondary Operation Mode?
                        SolventEliminationData.SyringeCapacity = GetSyringeVolume(m_Inlet.Id);
                        SolventEliminationData.InjectorModelNumber = m_GC.ALS.AlsConfiguration.FrontInjector.Model;
                        tsME.TraceEvent(TraceEventType.Information, 1, "InletMode btnSolventElimCalc_Click: Front Syringe Capacity is {0}", SolventEliminationData.SyringeCapacity);
                        tsME.TraceEvent(TraceEventType.Information, 1, "InletMode btnSolventElimCalc_Click: Front Injector Model Number is {0}", SolventEliminationData.InjectorModelNumber);
                    }
                    catch (System.NullReferenceException)
                    {
                        tsME.TraceEvent(TraceEventType.Information, 1, "InletMode btnSolventElimCalc_Click: No Front Injector Configuration");
                    }
                }
                else
                {
                    // This is the back injector
                    try
                    {
                        // Configured per Secondary Operation Mode?
                        SolventEliminationData.SyringeCapacity = GetSyringeVolume(m_Inlet.Id);
                        SolventEliminationData.InjectorModelNumber = m_GC.ALS.AlsConfiguration.BackInjector.Model;
                        tsME.TraceEvent(TraceEventType.Information, 1, "InletMode btnSolventElimCalc_Click: Back Syringe Capacity is {0}", SolventEliminationData.SyringeCapacity);
                        tsME.TraceEvent(TraceEventType.Information, 1, "InletMode btnSolventElimCalc_Click: Back Injector Model Number is {0}", SolventEliminationData.InjectorModelNumber);
                    }
                    catch (System.NullReferenceException)
                    {
                        tsME.TraceEvent(TraceEventType.Information, 1, "InletMode btnSolventElimCalc_Click: No Back Injector Configuration");
                    }
                }
                // The current pressure units go to the wizard and are put back after it closes. If
                // they cannot be read, the wizard data keeps its own default.
                try
                {
                    tsME.TraceEvent(TraceEventType.Information, 1, "InletMode btnSolventElimCalc_Click: CurrentUnits {0}", Units.Notifier.CurrentUnits);
                    SolventEliminationData.GCPressureUnits = Units.Notifier.CurrentUnits;
                }
                catch (System.NullReferenceException)
                {
                    tsME.TraceEvent(TraceEventType.Information, 1, "InletMode btnSolventElimCalc_Click: Null exception getting pressure units from configuration.");
                }
                nav.FormToShow = Navigator.navigatorIndex.Step1;
                tsME.TraceEvent(TraceEventType.Information, 1, "InletMode btnSolventElimCalc_Click: Creating Form");
                Form SolventElimForm = new dlgSolventElimWizard(SolventEliminationData, nav);
                tsME.TraceEvent(TraceEventType.Information, 1, "InletMode btnSolventElimCalc_Click: Showing Form");
                // Show dialog box and check result when dialog closes
                DialogResult result = SolventElimForm.ShowDialog();
                tsME.TraceEvent(TraceEventType.Information, 1, "InletMode btnSolventElimCalc_Click: Checking Form result");
                // Only OK copies wizard values into the method. Cancel, Abort and any other result
                // leave it unchanged.
                switch (result)
                {
                    case DialogResult.OK: // Copy back updated values


                        // Update parameters
                        CopyWizardParametersIncluded(SolventEliminationData);
                        break;
                    case DialogResult.Cancel:        // Just dismiss
                        break;
                    case DialogResult.Abort:         // Something really bad happened
                        break;
                    default:
                        break;
                }
                try
                {
                    tsME.TraceEvent(TraceEventType.Information, 1, "InletMode btnSolventElimCalc_Click: Restoring pressure units.");
                    Units.Notifier.CurrentUnits = SolventEliminationData.GCPressureUnits;
                }
                catch (System.NullReferenceException)
                {
                    tsME.TraceEvent(TraceEventType.Information, 1, "InletMode btnSolventElimCalc_Click: Null exception attempting to restore pressure units.");
                    tsME.TraceEvent(TraceEventType.Information, 1, "InletMode btnSolventElimCalc_Click: Setting them to psi as the default.");
                    // If restoring fails, the units fall back to psi.
                    Units.Notifier.CurrentUnits = Units.EPressureUnits.psi; // This is the default for the control.
                }

		    }
		    catch (System.Exception ex)
		    {
			    // Any failure is only traced, so the button click never raises an exception to the
			    // hosting form.
			    tsME.TraceEvent(TraceEventType.Information, 1, "InletMode btnSolventElimCalc_Click: Exception {0}", ex.Message);
		    }
            finally
            {
                tsME.TraceEvent(TraceEventType.Information, 1, "InletMode btnSolventElimCalc_Click: finally");
            }
            tsME.TraceEvent(TraceEventType.Information, 1, "InletMode btnSolventElimCalc_Click exited");
        }

        /// <summary>
        /// Writes only the values the wizard marks as included. GCMethodDataUpdated is raised at
        /// the end whether or not anything was copied. Injection volume and rate are written only
        /// for inlet ids 0 and 1.
        /// </summary>
        private string CopyWizardParametersIncluded(WizardData gcdat)
        {
            StringBuilder StrBuild = new StringBuilder();
            
            // These are required for SS, PTV, or devices with Oven Tracking
            if (gcdat.InletTemperatureIncluded)
            {
                m_Inlet.Method.Setpoints.Temperature.InitialValue = gcdat.InletTemperature;
            }
            if (gcdat.InitialHoldTimeIncluded)
            {
                m_Inlet.Method.Setpoints.Temperature.InitialHoldTime = gcdat.InitialHoldTime;
            }
            if (gcdat.FirstRampRateIncluded)
            {

				// A method without a ramp gets a single-entry ramp array first, so that entry 0
				// exists before it is written. The same check repeats for each first-ramp field.
				if (m_Inlet.Method.Setpoints.Temperature.Ramp == null)
					m_Inlet.Method.Setpoints.Temperature.Ramp = Utility.NewArray<RampSpec>(1);

				m_Inlet.Method.Setpoints.Temperature.Ramp[0].Rate = gcdat.FirstRampRate;
			
			}
            if (gcdat.FirstTemperatureIncluded)
            {

				if (m_Inlet.Method.Setpoints.Temperature.Ramp == null)
					m_Inlet.Method.Setpoints.Temperature.Ramp = Utility.NewArray<RampSpec>(1);
                
				m_Inlet.Method.Setpoints.Temperature.Ramp[0].Next = gcdat.FirstTemperature;
                
			}
            if (gcdat.FirstHoldTimeIncluded)
            {
				
				if (m_Inlet.Method.Setpoints.Temperature.Ramp == null)
					m_Inlet.Method.Setpoints.Temperature.Ramp = Utility.NewArray<RampSpec>(1);
                
				m_Inlet.Method.Setpoints.Temperature.Ramp[0].HoldTime = gcdat.FirstHoldTime;
			
			}

            
            // GSV specific parameters
            if (gcdat.VentTimeIncluded)
            {
                m_Inlet.Method.Setpoints.Operation.VentTime = gcdat.VentTime;
            }
            if (gcdat.VentPressureIncluded)
            {
                // 04/24/2007 Restored Solvent elimination output to always be in PG Units.
                double value = gcdat.VentPressure;
                // Vent pressure comes back in the wizard's units. It is converted to GC pressure
                // units and clamped to that range before storing.
                QPInfo qi = new QPInfo();
                qi.UnitsType = UnitsTypes.Pressure;
                UIShared.Units.ConvertUnits(ref value, Units.PU(gcdat.GCPressureUnits), qi);
                if (value < qi.ValueRange.Minimum) { value = qi.ValueRange.Minimum; }
                if (value > qi.ValueRange.Maximum) { value = qi.ValueRange.Maximum; }
                m_Inlet.Method.Setpoints.Operation.VentPressure = value;
            }
            if (gcdat.VentFlowRateIncluded)
            {
                m_Inlet.Method.Setpoints.Operation.VentFlow = gcdat.VentFlowRate;
            }
            if (gcdat.PurgeTimeIncluded)
            {
                m_Inlet.Method.Setpoints.Operation.PurgeTime = gcdat.PurgeTime;
            }
            if (gcdat.PurgeFlowRateIncluded)
            {
                m_Inlet.Method.Setpoints.Operation.PurgeFlow = gcdat.PurgeFlowRate;
            }
            if (gcdat.InjectionVolumeIncluded)
            {
                // Write a debugging line
				Console.WriteLine("Desired Injection Volume {0}", gcdat.InjectionVolume);

                if (m_Inlet.Id == 0)
                {                
                    // The sample volume is set from InjectionVolumePercent, not from
                    // InjectionVolume.
                    m_GC.ALS.AlsMethod.FrontInjector.Sample[0].Volume = gcdat.InjectionVolumePercent;
                    Console.WriteLine("MMI Parameter Copy, Front Injection Volume is {0}", m_GC.ALS.AlsMethod.FrontInjector.Sample[0].Volume);
                   
                    // Output to event logger to support field diagnostics
                    tsME.TraceEvent(TraceEventType.Information,1, "InletMode MMI Parameter Copy: Front Wizard Injection Volume Desired is {0}", gcdat.InjectionVolume);
                    tsME.TraceEvent(TraceEventType.Information,1, "InletMode MMI Parameter Copy: Front Wizard Injection Volume Percent is {0}", gcdat.InjectionVolumePercent);
                }
                else if (m_Inlet.Id == 1)
                {
                    
                    m_GC.ALS.AlsMethod.BackInjector.Sample[0].Volume = gcdat.InjectionVolumePercent;
                    Console.WriteLine("MMI Parameter Copy, Back Injection Volume is {0}", m_GC.ALS.AlsMethod.BackInjector.Sample[0].Volume);
                   
                    // Output to event logger to support field diagnostics
                    tsME.TraceEvent(TraceEventType.Information,1, "InletMode MMI Parameter Copy: Back Wizard Injection Volume Desired is {0}", gcdat.InjectionVolume);
                    tsME.TraceEvent(TraceEventType.Information, 1, "InletMode MMI Parameter Copy: Back Wizard Injection Volume Percent is {0}", gcdat.InjectionVolumePercent);
                }
            }
            if (gcdat.InjectionRateIncluded)
            {
      
                if (m_Inlet.Id == 0)
                    Console.WriteLine("Current Injection Rate {0}", m_GC.ALS.AlsMethod.FrontInjector.Injection.DispenseSpeed);
                else if (m_Inlet.Id == 1)
                    Console.WriteLine("Current Injection Rate {0}", m_GC.ALS.AlsMethod.BackInjector.Injection.DispenseSpeed);
               
                Console.WriteLine("Desired Injection Rate {0}", gcdat.InjectionRate);

                if (m_Inlet.Id == 0)
                {
                    double syringe_volume = GetSyringeVolume(m_Inlet.Id);
                    // Dispense speed = 6000 × syringe volume / injection rate, with the fraction
                    // dropped by the int cast. Example: a 10 µL syringe at rate 50 gives 1200.
                    m_GC.ALS.AlsMethod.FrontInjector.Injection.DispenseSpeed = (int)((6000 * syringe_volume) / gcdat.InjectionRate);
                    Console.WriteLine("In MMI Copy, Front DispenseSpeed is {0}", m_GC.ALS.AlsMethod.FrontInjector.Injection.DispenseSpeed);
                    
                    // Output to event logger to support field diagnostics
                    tsME.TraceEvent(TraceEventType.Information, 1, "InletMode MMI Parameter Copy: Front Current Syringe Capacity is {0}", syringe_volume);
                    tsME.TraceEvent(TraceEventType.Information, 1, "InletMode MMI Parameter Copy: Front Wizard Syringe Capacity is {0}", gcdat.SyringeCapacity);
                    tsME.TraceEvent(TraceEventType.Information, 1, "InletMode MMI Parameter Copy: Front Wizard Injection Rate is {0}", gcdat.InjectionRate);
                }
                else if (m_Inlet.Id == 1)
                {
                    double syringe_volume = GetSyringeVolume(m_Inlet.Id);
                    
                    m_GC.ALS.AlsMethod.BackInjector.Injection.DispenseSpeed = (int)((6000 * syringe_volume) / gcdat.InjectionRate);
                    
                    Console.WriteLine("In MMI Copy, Back DispenseSpeed is {0}", m_GC.ALS.AlsMethod.BackInjector.Injection.DispenseSpeed);
                    
                    // Output to event logger to support field diagnostics
                    tsME.TraceEvent(TraceEventType.Information, 1, "InletMode MMI Parameter Copy: Back Current Syringe Capacity is {0}", syringe_volume);
                    tsME.TraceEvent(TraceEventType.Information, 1, "InletMode MMI Parameter Copy: Back Wizard Syringe Capacity is {0}", gcdat.SyringeCapacity);
                    tsME.TraceEvent(TraceEventType.Information, 1, "InletMode MMI Parameter Copy: Back Wizard Injection Rate is {0}", gcdat.InjectionRate);
                }
			}
            if (gcdat.OvenInitialTemperatureIncluded)
            {
                m_GC.Oven.Parameters.Setpoints.Temperature.InitialValue = gcdat.OvenInitialTemperature;
            }
            if (gcdat.OvenInitialHoldTimeIncluded)
            {
                m_GC.Oven.Parameters.Setpoints.Temperature.InitialHoldTime = gcdat.OvenInitialHoldTime;
            }
            // Signal the event for the Editor to publish the Oven page event
            OnGCMethodDataUpdated();
			return (StrBuild.ToString());
        }

        /// <summary>
        /// Prefers the syringe volume from the variable configuration when it is specified, and
        /// otherwise uses the fixed configuration.
        /// </summary>
        private double GetSyringeVolume(int InletID)
        {
            if (m_Inlet.Id == 0)
            {
                try
                {
                    // 2/9/2011 Cleaned up API wrappers.  Because these access the .Method.Devices.cs file the internal null exception is thrown if not present.
                    if (m_GC.ALS.AlsVariableConfiguration.FrontInjector.SyringeVolumeSpecified)
                    {
                        return (m_GC.ALS.AlsVariableConfiguration.FrontInjector.SyringeVolume);
                    }
                    else
                    {
                        return (m_GC.ALS.AlsConfiguration.FrontInjector.SyringeVolume);
                    }
                }
                catch (System.NullReferenceException)
                {
                    tsME.TraceEvent(TraceEventType.Information, 1, "InletMode GetSyringeVolume: No Front Injector Configuration");
                    // With no injector configuration, or an inlet id other than 0 or 1, the
                    // smallest allowed syringe volume is returned instead of failing.
                    return (AlsComponent.SYRINGE_VOLUME_RANGE_MIN);
                }
            }
            else if (m_Inlet.Id == 1)
            {
                try
                {
                    // 2/9/2011 Cleaned up API wrappers.  Because these access the .Method.Devices.cs file the internal null exception is thrown if not present.
                    if (m_GC.ALS.AlsVariableConfiguration.BackInjector.SyringeVolumeSpecified)
                    {
                        return(m_GC.ALS.AlsVariableConfiguration.BackInjector.SyringeVolume);
                    }
                    else
                    {
                        return(m_GC.ALS.AlsConfiguration.BackInjector.SyringeVolume);
                    }
                }
                catch (System.NullReferenceException)
                {
                    tsME.TraceEvent(TraceEventType.Information, 1, "InletMode GetSyringeVolume: No Back Injector Configuration");
                    return (AlsComponent.SYRINGE_VOLUME_RANGE_MIN);
                }
            }
            else
            {
                tsME.TraceEvent(TraceEventType.Information, 1, "InletMode GetSyringeVolume: Unknown inlet ID value {0}", m_Inlet.Id);
                return (AlsComponent.SYRINGE_VOLUME_RANGE_MIN);
            }
        }
        #endregion // End of Wizard Support Functions
        #endregion //End 'Specific' Inlet

        #endregion //End Event Handlers
     }
}
