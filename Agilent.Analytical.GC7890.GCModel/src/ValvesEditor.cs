/*
 * Edits the valve settings of a chromatograph method. There is a grid with one row per valve slot,
 * a heater setpoint/actual control for the valve box, and a group for the GCxGC valve's idle state
 * and its sample, modulation and delay times. Assigning GC takes the valve array, valve box method
 * and GCxGC method from the GC, fills in missing sub-methods, and then SetEditor loads every
 * control from them. Extract writes the edited values back into those same objects, which stay
 * held in the private fields. DistributeStatusInfo pushes live heater temperature and
 * multiposition valve position into the controls, using the grid row that SetEditor recorded.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Agilent.Analytical.GC7890.WSMetadata;
using Extensions = Agilent.Analytical.GC7890.WSMetadata.Extensions;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>
    /// Summary description for ValvesEditor.
    /// </summary>
    public class ValvesEditor : GCComponentEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Row index equals the valve's index in the valves array, so SetEditor, Extract and
        /// DistributeStatusInfo all address a valve by the same row number.
        /// </summary>
        private System.Windows.Forms.DataGridView ValveGrid;
        private System.Windows.Forms.GroupBox grpGCxGCValve;
        private System.Windows.Forms.RadioButton radIdleStateOn;
        private System.Windows.Forms.RadioButton radIdleStateOff;
        private System.Windows.Forms.TextBox txtSampleTime;
        private System.Windows.Forms.Label lblSampleTime;
        private System.Windows.Forms.Label lblIdleState;
        private System.Windows.Forms.TextBox txtDelayTime;
        private System.Windows.Forms.Label lblDelayTime;
        private System.Windows.Forms.TextBox txtModulationPeriod;
        private System.Windows.Forms.Label lblModulationPeriod;
        private System.Windows.Forms.Label lblNoValves;
        /// <summary>
        /// Holds the units, ranges, display multipliers and formats set on the text boxes and grid
        /// columns, and the code reads and writes their values through its raw-value calls rather
        /// than through Text.
        /// </summary>
        private Agilent.Analytical.UIShared.QuantityProvider qtyProvider;
        private System.Windows.Forms.GroupBox grpValveBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn Valve;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.DataGridViewCheckBoxColumn OnOff;
        private System.Windows.Forms.DataGridViewTextBoxColumn Position;
        private System.Windows.Forms.DataGridViewTextBoxColumn LoadTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn InjectTime;
        private System.Windows.Forms.FlowLayoutPanel layoutPanel;
        private Agilent.Analytical.UIShared.SetpointAndActual spactHeaterTemp;
        // construct the tsME TraceSource
        private static TraceSource tsME = new TraceSource("ME7890:", SourceLevels.Off);

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // disposing is true only on an explicit Dispose; from a finalizer it is false and the
            // component container is left alone.
            if( disposing )
            {
                if(components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValvesEditor));
            this.ValveGrid = new System.Windows.Forms.DataGridView();
            this.Valve = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OnOff = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Position = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LoadTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InjectTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpGCxGCValve = new System.Windows.Forms.GroupBox();
            this.txtDelayTime = new System.Windows.Forms.TextBox();
            this.lblDelayTime = new System.Windows.Forms.Label();
            this.txtModulationPeriod = new System.Windows.Forms.TextBox();
            this.lblModulationPeriod = new System.Windows.Forms.Label();
            this.txtSampleTime = new System.Windows.Forms.TextBox();
            this.lblSampleTime = new System.Windows.Forms.Label();
            this.lblIdleState = new System.Windows.Forms.Label();
            this.radIdleStateOff = new System.Windows.Forms.RadioButton();
            this.radIdleStateOn = new System.Windows.Forms.RadioButton();
            this.lblNoValves = new System.Windows.Forms.Label();
            this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
            this.spactHeaterTemp = new Agilent.Analytical.UIShared.SetpointAndActual();
            this.grpValveBox = new System.Windows.Forms.GroupBox();
            this.layoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.ValveGrid)).BeginInit();
            this.grpGCxGCValve.SuspendLayout();
            this.grpValveBox.SuspendLayout();
            this.layoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ValveGrid
            // 
            this.ValveGrid.AllowUserToAddRows = false;
            this.ValveGrid.AllowUserToDeleteRows = false;
            this.ValveGrid.AllowUserToResizeRows = false;
            this.ValveGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ValveGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Valve,
            this.Type,
            this.OnOff,
            this.Position,
            this.LoadTime,
            this.InjectTime});
            resources.ApplyResources(this.ValveGrid, "ValveGrid");
            this.ValveGrid.Name = "ValveGrid";
            this.ValveGrid.RowHeadersVisible = false;
            // 
            // Valve
            // 
            this.Valve.FillWeight = 50F;
            resources.ApplyResources(this.Valve, "Valve");
            this.Valve.Name = "Valve";
            this.Valve.ReadOnly = true;
            this.Valve.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Type
            // 
            this.Type.FillWeight = 150F;
            resources.ApplyResources(this.Type, "Type");
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            this.Type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // OnOff
            // 
            this.OnOff.FillWeight = 50F;
            resources.ApplyResources(this.OnOff, "OnOff");
            this.OnOff.Name = "OnOff";
            this.OnOff.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.OnOff.ThreeState = true;



            resources.ApplyResources(this.Position, "Position");
            this.Position.Name = "Position";
            this.Position.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // LoadTime
            // 
            this.qtyProvider.SetA0_DGUnitsType(this.LoadTime, Agilent.Analytical.UIShared.UnitsTypes.Time);
            this.qtyProvider.SetDGMaximumValue(this.LoadTime, 999.99);
            this.qtyProvider.SetDGMinimumValue(this.LoadTime, 0.01);
            resources.ApplyResources(this.LoadTime, "LoadTime");
            this.LoadTime.Name = "LoadTime";
            this.LoadTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // InjectTime
            // 
            this.qtyProvider.SetA0_DGUnitsType(this.InjectTime, Agilent.Analytical.UIShared.UnitsTypes.Time);
            this.qtyProvider.SetDGMaximumValue(this.InjectTime, 999.99);
            this.qtyProvider.SetDGMinimumValue(this.InjectTime, 0.01);
            resources.ApplyResources(this.InjectTime, "InjectTime");
            this.InjectTime.Name = "InjectTime";
            this.InjectTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // grpGCxGCValve
            // 
            this.grpGCxGCValve.Controls.Add(this.txtDelayTime);
            this.grpGCxGCValve.Controls.Add(this.lblDelayTime);
            this.grpGCxGCValve.Controls.Add(this.txtModulationPeriod);
            this.grpGCxGCValve.Controls.Add(this.lblModulationPeriod);
            this.grpGCxGCValve.Controls.Add(this.txtSampleTime);
            this.grpGCxGCValve.Controls.Add(this.lblSampleTime);
            this.grpGCxGCValve.Controls.Add(this.lblIdleState);
            this.grpGCxGCValve.Controls.Add(this.radIdleStateOff);
            this.grpGCxGCValve.Controls.Add(this.radIdleStateOn);
            resources.ApplyResources(this.grpGCxGCValve, "grpGCxGCValve");
            this.grpGCxGCValve.Name = "grpGCxGCValve";
            this.grpGCxGCValve.TabStop = false;
            // 
            // txtDelayTime
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtDelayTime, Agilent.Analytical.UIShared.UnitsTypes.Time);
            resources.ApplyResources(this.txtDelayTime, "txtDelayTime");
            this.qtyProvider.SetMaximumValue(this.txtDelayTime, 999.99);
            this.qtyProvider.SetMinimumValue(this.txtDelayTime, 0F);
            this.txtDelayTime.Name = "txtDelayTime";
            // 
            // lblDelayTime
            // 

            resources.ApplyResources(this.lblDelayTime, "lblDelayTime");
            this.lblDelayTime.Name = "lblDelayTime";
            // 
            // txtModulationPeriod
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtModulationPeriod, Agilent.Analytical.UIShared.UnitsTypes.Time);
            resources.ApplyResources(this.txtModulationPeriod, "txtModulationPeriod");
            this.qtyProvider.SetMaximumValue(this.txtModulationPeriod, 999.99);
            this.qtyProvider.SetMinimumValue(this.txtModulationPeriod, 0F);
            this.txtModulationPeriod.Name = "txtModulationPeriod";
            this.txtModulationPeriod.Validated += new System.EventHandler(this.OnGCxGCTimeChange);
            // 
            // lblModulationPeriod
            // 

            resources.ApplyResources(this.lblModulationPeriod, "lblModulationPeriod");
            this.lblModulationPeriod.Name = "lblModulationPeriod";
            // 
            // txtSampleTime
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtSampleTime, Agilent.Analytical.UIShared.UnitsTypes.Time);
            resources.ApplyResources(this.txtSampleTime, "txtSampleTime");
            this.qtyProvider.SetMaximumValue(this.txtSampleTime, 999.99);
            this.qtyProvider.SetMinimumValue(this.txtSampleTime, 0F);
            this.txtSampleTime.Name = "txtSampleTime";
            this.txtSampleTime.Validated += new System.EventHandler(this.OnGCxGCTimeChange);
            // 
            // lblSampleTime
            // 
            resources.ApplyResources(this.lblSampleTime, "lblSampleTime");
            this.lblSampleTime.Name = "lblSampleTime";


            // 
            // lblIdleState
            // 
            resources.ApplyResources(this.lblIdleState, "lblIdleState");
            this.lblIdleState.Name = "lblIdleState";
            // 
            // radIdleStateOff
            // 
            resources.ApplyResources(this.radIdleStateOff, "radIdleStateOff");
            this.radIdleStateOff.Name = "radIdleStateOff";
            this.radIdleStateOff.TabStop = true;
            this.radIdleStateOff.UseVisualStyleBackColor = true;
            // 
            // radIdleStateOn
            // 
            resources.ApplyResources(this.radIdleStateOn, "radIdleStateOn");
            this.radIdleStateOn.Name = "radIdleStateOn";
            this.radIdleStateOn.TabStop = true;
            this.radIdleStateOn.UseVisualStyleBackColor = true;
            // 
            // lblNoValves
            // 
            resources.ApplyResources(this.lblNoValves, "lblNoValves");
            this.lblNoValves.BackColor = System.Drawing.Color.LightYellow;
            this.lblNoValves.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNoValves.Name = "lblNoValves";
            // 
            // qtyProvider
            // 
            this.qtyProvider.Errors = null;
            this.qtyProvider.Tools = null;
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


            this.spactHeaterTemp.LabelLocation = Agilent.Analytical.UIShared.SetpointLabelLocation.Left;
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
            this.grpValveBox.Controls.Add(this.spactHeaterTemp);
            resources.ApplyResources(this.grpValveBox, "grpValveBox");
            this.grpValveBox.Name = "grpValveBox";
            this.grpValveBox.TabStop = false;
            // 
            // layoutPanel
            // 
            resources.ApplyResources(this.layoutPanel, "layoutPanel");
            this.layoutPanel.Controls.Add(this.ValveGrid);
            this.layoutPanel.Controls.Add(this.grpValveBox);
            this.layoutPanel.Controls.Add(this.grpGCxGCValve);
            this.layoutPanel.Name = "layoutPanel";
            // 
            // ValvesEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutPanel);
            this.Controls.Add(this.lblNoValves);
            this.Name = "ValvesEditor";
            this.Load += new System.EventHandler(this.ValvesEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ValveGrid)).EndInit();
            this.grpGCxGCValve.ResumeLayout(false);
            this.grpGCxGCValve.PerformLayout();
            this.grpValveBox.ResumeLayout(false);
            this.layoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #region GCValve Members

        /// <summary>
        /// Builds the controls first, because every later step configures controls that
        /// InitializeComponent creates.
        /// </summary>
        public ValvesEditor()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Keeps the grid's width tied to the flow panel whenever the panel is resized.
            this.layoutPanel.Resize += new EventHandler(layoutPanel_Resize);

            // Both time column headers get the same unit suffix appended to their resource text.
            string timeUnit = " (" +  u18N.minute + ")";
            this.LoadTime.HeaderText += timeUnit;             this.InjectTime.HeaderText += timeUnit;

            // Called after InitializeComponent, once every control has been registered with
            // qtyProvider.
            this.qtyProvider.StartupBinding();
            // The heater range comes from metadata here, but the GC setter can later replace the
            // maximum with the GC's own ValveBoxMaxTemp.
            spactHeaterTemp.SetSetpointRange(WSMetadata.Supplier.Current.ThermalAuxZones.ValveBox.Minimum, WSMetadata.Supplier.Current.ThermalAuxZones.ValveBox.Maximum);
            spactHeaterTemp.HeadingRowHeight = 16;
            grpValveBox.Text = u18N.VALVE_BOX;
            // Places the valve box group a fixed 215 pixels below the top of the grid.
            grpValveBox.Top = ValveGrid.Top + 215;
            grpGCxGCValve.Text = u18N.VALVE_GCxGC;
            lblIdleState.Text = u18N.VALVE_IDLE_STATE;
            lblDelayTime.Text = u18N.DELAY_TIME;
            lblModulationPeriod.Text = u18N.MODULATION_TIME;
            this.lblSampleTime.Text = u18N.INJECT_TIME;
            this.qtyProvider.SetRange(this.txtDelayTime, Extensions.GCxGC.DelayTime.Minimum, Extensions.GCxGC.DelayTime.Maximum);
            // With this multiplier and F3 format, a raw delay of 90000 would display as 1.500.
            this.qtyProvider.SetDisplayMultiplier(this.txtDelayTime, 1/60000.0);
            this.qtyProvider.SetNumericFormat(this.txtDelayTime, "F3");
            this.qtyProvider.SetDisplayUnits(this.txtModulationPeriod, Extensions.GCxGC.ModulationPeriod.Units);
            this.qtyProvider.SetRange(this.txtModulationPeriod, Extensions.GCxGC.ModulationPeriod.Minimum, Extensions.GCxGC.ModulationPeriod.Maximum);
            // A raw modulation period of 2500 displays as 2.500; sample time below uses the same
            // scaling.
            this.qtyProvider.SetDisplayMultiplier(this.txtModulationPeriod, 1.0/1000.0);
            this.qtyProvider.SetNumericFormat(this.txtModulationPeriod, "F3");
            this.qtyProvider.SetDisplayUnits(this.txtSampleTime, Extensions.GCxGC.SampleTime.Units);
            this.qtyProvider.SetRange(this.txtSampleTime, Extensions.GCxGC.SampleTime.Minimum, Extensions.GCxGC.SampleTime.Maximum);
            this.qtyProvider.SetDisplayMultiplier(this.txtSampleTime, 1.0 / 1000.0);
            this.qtyProvider.SetNumericFormat(this.txtSampleTime, "F3");
            // Maps the three check box states onto OnOffState, and ValueType makes each cell's
            // Value an OnOffState, which Extract casts directly.
            OnOff.TrueValue = OnOffState.On;
            OnOff.FalseValue = OnOffState.Off;
            OnOff.IndeterminateValue = OnOffState.Disable;
            OnOff.ValueType = typeof(OnOffState);

            // Re-raised as this editor's own state change by qtyProvider_StateChanged.
            qtyProvider.StateChanged += new EventHandler<EventArgs>(qtyProvider_StateChanged);
        }

        #region Handle online data
        /// <summary>
        /// Heater actuals update only when this method has a valve box and the status carries one.
        /// </summary>
        public override void DistributeStatusInfo(StatusEx statusEx)
        {
            if (m_valveBox != null && statusEx.status.ValveBox != null)
            {
                // The first status that arrives switches the heater control to its online look,
                // and HasActual then stops it repeating.
                if (!spactHeaterTemp.HasActual) SetupActuals(true);
                spactHeaterTemp.Actual = statusEx.status.ValveBox.Actual;
            }

            // Skipped when the status gives no position or when SetEditor found no multiposition
            // valve, since m_mpvLocation stays -1.
            if (!statusEx.status.MPVPositionSpecified || m_mpvLocation < 0) return;
            // Writes the live position into the Position cell of the recorded multiposition row.
            qtyProvider.SetDGRawValue(Position, m_mpvLocation, statusEx.status.MPVPosition);
        }
        #endregion
        // papering over unconnected cell bug
        void layoutPanel_Resize(object sender, EventArgs e)
        {
            // Subtracts six times the right padding, so a 600-pixel panel with padding 3 gives a
            // 582-pixel grid.
            ValveGrid.Width = layoutPanel.Width - 6*layoutPanel.Padding.Right;
        }
        void qtyProvider_StateChanged(object sender, EventArgs e)
        {
            OnStateChanged(e);
        }

        public override bool ValidateChildren()
        {
            // Validity rests wholly on qtyProvider's range checks, and no other checks run here.
            return qtyProvider.AreOK();
        }

        public override MethodEditor theMethodEditor
        {
            get
            {
                return base.theMethodEditor;
            }
            set
            {
                base.theMethodEditor = value;
                // Each new method editor puts the heater control back into its offline look;
                // SetupActuals calls into theMethodEditor, so it must not be null.
                SetupActuals(false);
            }
        }
        public override GasChromatograph GC
        {
            set
            {
                // A null GC is ignored and the editor keeps whatever it showed before.
                if (value != null)
                {
                    base.GC = value;
                    // These fields refer to the GC's own objects, so Extract changes the GC's
                    // method in place.
                    valves = m_GC.Valves;
                    m_valveBox = m_GC.ValveBox;
                    grpValveBox.Enabled = (m_valveBox != null);
                    grpValveBox.Visible = (m_valveBox != null);
                    if (m_valveBox != null) spactHeaterTemp.SetpointMaximum = m_GC.ValveBoxMaxTemp;
                    m_GCxGCValve = m_GC.GCxGCValve;
                    PoP_DeviceInfo conf = m_GC.ContextualMethod.configuration.GCConfiguration.Fixed.GCxGCValve;
                    // The GCxGC group appears only when the fixed configuration marks that valve
                    // as configured and the GC also has a GCxGC method.
                    grpGCxGCValve.Visible = conf != null && conf.ConfiguredForGC && m_GCxGCValve != null;
                    grpGCxGCValve.Enabled = conf != null && conf.ConfiguredForGC && m_GCxGCValve != null;
                    // Must run before SetEditor, which reads each valve's Method and
                    // GasSamplingValve; passing the field by ref lets a null array be replaced in
                    // the field itself.
                    SetDefaultSetpoints(ref valves, ref m_GCxGCValve, ref m_valveBox);
                    SetEditor(valves, m_GCxGCValve, m_valveBox);
                }
            }
        }
        public override string Label
        {
            get
            {
                // An underscore prefix marks a tab with nothing defined, as decided by the last
                // SetEditor.
                if (m_valvesDefined) return i18N.Valves;
                return "_" + i18N.Valves;
            }
        }
        public override string HelpTopic
        {
            get
            {
                return "Acquisition/valves/valve_valves.htm";
            }
        }
        public override void EnableEditing(bool bEnabled)
        {
            // Only the direct children (the layout panel and the notice label) are toggled, and
            // nested controls follow their parent.
            foreach (Control ct in this.Controls) 
            {
                try
                {
                    ct.Enabled = bEnabled;
                }
                catch (Exception ex)
                {
                    // A failure is traced and the loop carries on with the rest of the controls.
                    tsME.TraceEvent(TraceEventType.Information, 1, "Setting Valves Tab Enabled = {{{0}}} failed with error {{{1}}}", bEnabled, ex.Message);
                }
            }
        }

        #region Private methods and fields
        #region private fields
        /// <summary>
        /// Indexed by valve slot, and entries may be null for empty slots.
        /// </summary>
        private GCValve[] valves;
        private GCxGCValveMethod m_GCxGCValve;
        private bool    m_valvesDefined = false;
        private ValveBoxMethod m_valveBox;
        /// <summary>
        /// Stays -1 until SetEditor meets a multiposition valve, and then holds that valve's row.
        /// </summary>
        private int     m_mpvLocation = -1;
        #endregion
        // add any missing sections to GCValves
        private void SetDefaultSetpoints(
            ref GCValve[] valves, 
            ref GCxGCValveMethod gcValve, 
            ref ValveBoxMethod valveBox)
        {
            // A null array becomes MaxValves empty slots, so the loop below changes nothing;
            // gcValve and valveBox are not touched.
            if (valves == null) valves = new GCValve[GCValve.MaxValves];
            for (int i = 0; i < valves.Length; ++i)
            {
                // Empty slots stay null; only existing valves get a method.
                if (valves[i] == null) continue;
                if (valves[i].Method == null)
                {
                    valves[i].Method = new ValveMethod();
                }

                // Only gas sampling and multiposition valves need a sub-method; other types keep
                // their Method unchanged.
                switch (valves[i].Type)
                {
                    case ValveType.GasSampling :
                        if (valves[i].Method.GasSamplingValve == null)
                        {
                            valves[i].Method.GasSamplingValve = GCValve.MakeGsvMethod();
                        }
                        break;
                    case ValveType.MultiPosition :
                        if (valves[i].Method.MultipositionValve == null)
                        {
                            valves[i].Method.MultipositionValve = GCValve.MakeMpvMethod();
                        }
                        break;
                }
            }
        }

        private void SetEditor(GCValve[] valves, GCxGCValveMethod gcValve, ValveBoxMethod valveBox)
        {
            // Rows are added as needed so row i is valve i: valves {null, v} give two rows with
            // row 0 left blank.
            ValveGrid.RowCount = 0;

            m_valvesDefined = false;
            for (int i = 0; i < GCValve.MaxValves; ++i)
            {
                if (i >= valves.Length || valves[i] == null) continue;
                while (ValveGrid.RowCount <= i) ValveGrid.Rows.Add();

                if (valves[i].Type == ValveType.None || valves[i].Type == ValveType.InternalStandby || string.IsNullOrEmpty(valves[i].Configuration.Name))
                {
                    // The displayed number is 1-based, so Id 0 shows as "#1", or "#1: name" for a
                    // named, typed valve.
                    ValveGrid[Valve.Index, i].Value = string.Format("#{0}", valves[i].Id + 1);
                }
                else
                {
                    ValveGrid[Valve.Index, i].Value = string.Format("#{0}: {1}", valves[i].Id + 1, valves[i].Configuration.Name);
                }

                // Any valve with a real type marks the tab as defined.
                m_valvesDefined |= (valves[i].Type != ValveType.None && valves[i].Type != ValveType.InternalStandby);

                ValveGrid[Type.Index, i].Value = GCLists.ValveTypeIds.Display(valves[i].Type);

                DataGridViewCheckBoxCell cbCell = ValveGrid[OnOff.Index, i] as DataGridViewCheckBoxCell;
                // These types show a disabled check box; padding as wide as the cell leaves no
                // room for the glyph.
                if (valves[i].Type == ValveType.None ||
                    valves[i].Type == ValveType.InternalStandby ||
                    valves[i].Type == ValveType.GasSampling ||
                    valves[i].Type == ValveType.MultiPosition)
                {
                    cbCell.Style.Padding = new Padding(cbCell.Size.Width);
                    cbCell.ThreeState = true;
                    cbCell.Value = OnOffState.Disable;
                    cbCell.ReadOnly = true;
                }
                else
                {
                    cbCell.ThreeState = false;
                    // Other types get a two-state, editable box loaded from the valve's initial
                    // state.
                    cbCell.Value = valves[i].Method.InitialState;
                    cbCell.ReadOnly = false;
                }

                if (valves[i].Type == ValveType.MultiPosition)
                {
                    // The Position cell stays empty here and is filled only by live status.
                    m_mpvLocation = i;
                    ValveGrid[Position.Index, i].ReadOnly = true;
                }
                else
                {
                    ValveGrid[Position.Index, i].Value = i18N.NotApplicable;
                    ValveGrid[Position.Index, i].ReadOnly = true;
                }

                if (valves[i].Type == ValveType.GasSampling)
                {
                    // Gas sampling times go through qtyProvider so the column's units and limits
                    // apply, and only these cells are editable.
                    qtyProvider.SetDGRawValue(LoadTime, i, valves[i].Method.GasSamplingValve.LoadTime);
                    qtyProvider.SetDGRawValue(InjectTime, i, valves[i].Method.GasSamplingValve.InjectTime);
                    ValveGrid[LoadTime.Index, i].ReadOnly = false;
                    ValveGrid[InjectTime.Index, i].ReadOnly = false;
                }
                else
                {
                    ValveGrid[LoadTime.Index, i].Value = i18N.NotApplicable;
                    ValveGrid[InjectTime.Index, i].Value = i18N.NotApplicable;
                    ValveGrid[LoadTime.Index, i].ReadOnly = true;
                    ValveGrid[InjectTime.Index, i].ReadOnly = true;
                }
            }
            Utility.RollupDGV(ValveGrid);

            // The notice shows only when no rows were added at all; with a grid of 400 and a
            // notice of 100 wide at left 10, the notice lands at left 160.
            lblNoValves.Visible = ValveGrid.RowCount <= 0;
            if (lblNoValves.Visible) lblNoValves.Left = ValveGrid.Left + (ValveGrid.Width - lblNoValves.Width)/2;
            // Rows that exist but are all untyped leave the grid hidden.
            ValveGrid.Visible = m_valvesDefined;
            if (m_valvesDefined) layoutPanel_Resize(this, EventArgs.Empty);

            if (gcValve != null)
            {
                // An enabled GCxGC group counts as defined for Label even with no valves.
                if (grpGCxGCValve.Enabled)
                {
                    m_valvesDefined = true;
                }

                radIdleStateOn.Checked =  gcValve.ValveIdleState == OnOffState.On;
                // Any idle state other than On shows as Off.
                radIdleStateOff.Checked = !radIdleStateOn.Checked;
                qtyProvider.SetRawValue(txtSampleTime, gcValve.SampleTime);
                qtyProvider.SetRawValue(txtModulationPeriod, gcValve.ModulationTime);
                qtyProvider.SetRawValue(txtDelayTime, gcValve.DelayTime);
                // Applies the sample/modulation cross-limits to the values just loaded.
                OnGCxGCTimeChange(txtSampleTime, null);   // hack to get min/max right below
            }
            if (valveBox != null)
            {
                // A valve box alone is enough to mark the tab as defined.
                m_valvesDefined = true;
                spactHeaterTemp.SetpointTurnedOn = valveBox.HeaterState == OnOffState.On;
                spactHeaterTemp.Setpoint = valveBox.Temperature;
            }
        }

        public override void Extract()
        {
            // Nothing is written before a GC has been assigned.
            if (m_GC == null) return;
            GCValve[] valves        = this.valves;     // grungy copy just in case no valves to extract
            GCxGCValveMethod gcValve = this.m_GCxGCValve;
            ValveBoxMethod valveBox = this.m_valveBox;
            if (valves == null) SetDefaultSetpoints(ref valves, ref gcValve, ref valveBox);
            // Only rows the grid holds are written back, and row i matches valve slot i.
            for (int i = 0; i < ValveGrid.RowCount; ++i)
            {
                if (this.valves[i] == null) this.valves[i] = valves[i];
                if (this.valves[i] == null) continue;
                if (this.valves[i].Method == null) this.valves[i].Method = valves[i].Method;
                if (this.valves[i].Method == null) continue;
                // Disabled rows hold OnOffState.Disable, so that is the initial state written back
                // for them.
                this.valves[i].Method.InitialState = (OnOffState)ValveGrid[OnOff.Index, i].Value;
                if (valves[i].Type == ValveType.GasSampling)
                {
                    if (this.valves[i].Method.GasSamplingValve == null) this.valves[i].Method.GasSamplingValve = GCValve.MakeGsvMethod();
                    // These casts expect the cells to hold doubles, as SetEditor stored through
                    // qtyProvider.
                    this.valves[i].Method.GasSamplingValve.LoadTime   = (double)ValveGrid[LoadTime.Index, i].Value;
                    this.valves[i].Method.GasSamplingValve.InjectTime = (double)ValveGrid[InjectTime.Index, i].Value;
                }
            }

            if (this.m_GCxGCValve != null)
            {
                this.m_GCxGCValve.ValveIdleState = (radIdleStateOn.Checked ? OnOffState.On : OnOffState.Off);
                this.m_GCxGCValve.ModulationTime = this.qtyProvider.GetRawValue(txtModulationPeriod);
                // Sample time is capped at the modulation period: a sample of 3000 with modulation
                // 2000 stores 2000.
                this.m_GCxGCValve.SampleTime     = Math.Min(this.qtyProvider.GetRawValue(txtSampleTime), this.m_GCxGCValve.ModulationTime);
                this.m_GCxGCValve.DelayTime      = this.qtyProvider.GetRawValue(txtDelayTime);
            }
            if (this.m_valveBox != null)
            {
                if (spactHeaterTemp.SetpointTurnedOn)
                {
                    this.m_valveBox.HeaterState = OnOffState.On;
                }
                else
                {
                    this.m_valveBox.HeaterState = OnOffState.Off;
                }

                this.m_valveBox.Temperature = spactHeaterTemp.Setpoint;
            }
        }
        /// <summary>
        /// Styling is handed to the method editor, and then the setpoint header is cleared and the
        /// heading height is reset to the constructor's 16.
        /// </summary>
        private void SetupActuals(bool isOnline)
        {
            theMethodEditor.SetActualsLookAndFeel(isOnline, new Agilent.Analytical.UIShared.SetpointAndActual[] { this.spactHeaterTemp }, this.qtyProvider);

            this.spactHeaterTemp.HeaderSetpointText = string.Empty;
            this.spactHeaterTemp.HeadingRowHeight = 16;
        }
        private void txtEditor_Validating(object sender, CancelEventArgs e)
        {
            // Any exception from Extract cancels validation, and the result is reported through
            // OnValidating.
            try { Extract(); }
            catch { e.Cancel = true; }
            this.OnValidating(new EditorValidationEventArgs(e.Cancel, e.Cancel ? "Error!!!!" : "All is well :-)", null));
        }

        private void ValvesEditor_Load(object sender, EventArgs e)
        {
            // Automatic header sizing and fill columns are switched on at Load; fill weights of
            // 50/150/50 give Type three times Valve's width.
            Utility.FixControlMessageHandling(this.ValveGrid);
            this.ValveGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ValveGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        /// <summary>
        /// Runs after either time box is validated, and also from SetEditor, to keep the sample
        /// time below the modulation period.
        /// </summary>
        private void OnGCxGCTimeChange(object sender, EventArgs e)
        {
            double modPeriod = qtyProvider.GetRawValue(txtModulationPeriod);
            double sampTime  = qtyProvider.GetRawValue(txtSampleTime);
            // Works in raw units: a sample of 500 and modulation 2000 give a modulation minimum of
            // 501 and a sample maximum of 1999.
            qtyProvider.SetMinimumValue(txtModulationPeriod, sampTime + 1);
            qtyProvider.SetMaximumValue(txtSampleTime, modPeriod - 1);
        }
        #endregion Private methods and fields
        #endregion
    }

}
