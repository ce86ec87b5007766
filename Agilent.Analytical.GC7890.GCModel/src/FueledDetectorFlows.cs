/*
 * A WinForms control that shows and edits a detector's air, fuel and makeup gas setpoints, and a
 * read-only column flow with a choice of whether column gas counts toward fuel, toward makeup or
 * toward neither. SetGasFlows loads setpoints from a GCDetector and selects the usage option.
 * Through CheckedChanged, that selection runs OptionChanged, which sets the fuel and makeup
 * minimums and rebuilds their labels. GetGasFlows writes the edited values and the usage back into
 * a DetectorMethodSetpoints. DistributeActuals copies live readings from a status snapshot.
 * SetGasFlows must run before DistributeActuals and before any option click, since both read the
 * detector it stores.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using static Agilent.Analytical.GC7890.GCLists;
using Agilent.Analytical.GC7890.GCModel;
using Agilent.Analytical.UIShared;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
    public class FueledDetectorFlows : UserControl, IQuantityProvidee
    {
        /// <summary>
        /// Set only by SetGasFlows and never cleared; OptionChanged, ColumnFlowSetpt and
        /// DistributeActuals all dereference it.
        /// </summary>
        private GCDetector          m_gcDetector;
        /// <summary>
        /// The array position of each button is its DetectorColumnGasUsage value, and both Usage
        /// and OptionChanged rely on that mapping.
        /// </summary>
        private RadioButton[]       m_options;
        /// <summary>
        /// Written only through the Usage setter, so it always matches the checked button.
        /// </summary>
        private DetectorColumnGasUsage   m_usage;

        /// <summary>
        /// Stays null until Specialize runs.
        /// </summary>
        private QuantityProvider    m_qtyProvider; // Provides units specialization

        /// <summary>
        /// Handlers are attached only after InitializeComponent, so the designer's
        /// optExclude.Checked = true raises no OptionChanged before a detector exists.
        /// </summary>
        public FueledDetectorFlows()
        {
            InitializeComponent();

            // Keep the base labels before OptionChanged or SetGasFlows rewrite SetpointText with
            // gas names and hints.
            spactMakeupFlow.Tag = spactMakeupFlow.SetpointText;
            spactH2Flow.Tag     = spactH2Flow.SetpointText;
            spactColumnFlow.Tag = spactColumnFlow.SetpointText;

            m_options = new RadioButton[] { optExclude, optToFuel, optToMakeup };

            optExclude.CheckedChanged  += new EventHandler(OptionChanged);
            optToFuel.CheckedChanged   += new EventHandler(OptionChanged);
            optToMakeup.CheckedChanged += new EventHandler(OptionChanged);
        }

        internal int SetRequiredHeight()
        {
            const int rowHeight          = 30;

            // Adds one fixed row to the option stack height plus one option pitch and one gap;
            // e.g. fuel Bottom 40, makeup Top 45 and Bottom 65 give 30 + 65 + 25 + 5 = 125.
            int tableHeight = rowHeight +
                              optToMakeup.Bottom + optToMakeup.Bottom - optToFuel.Bottom +
                              optToMakeup.Top    - optToFuel.Bottom;

            // The group box starts at its own Top, and 10 pixels of margin go below it; e.g. Top
            // 100 with a table of 125 gives a control height of 235.
            int totalHeight = grpColumnOptions.Top + tableHeight + 10;

            this.Height = totalHeight;
            grpColumnOptions.Height = tableHeight;

            return totalHeight;
        }

        /// <summary>
        /// Recomputed from the detector on every read rather than cached, so each minimum and
        /// display uses the detector's current column flow.
        /// </summary>
        private double ColumnFlowSetpt
        {
            get { return m_gcDetector.CalculateColumnFlow(); }
        }
        
        /// <summary>
        /// Checking a button that was not already checked raises CheckedChanged and runs
        /// OptionChanged. Assigning the already checked option fires nothing. A value outside 0..2
        /// throws IndexOutOfRangeException.
        /// </summary>
        internal DetectorColumnGasUsage Usage 
        {
            get { return m_usage; }
            set
            {
                m_usage = value;
                // Usage values index m_options, so the enum order must match {optExclude,
                // optToFuel, optToMakeup}: 0 UnUsed, 1 AsFuel, 2 AsMakeup.
                m_options[(int)value].Checked = true;
            }
        }

        /// <summary>
        /// Handles CheckedChanged for all three options. It records the new usage, then derives the
        /// fuel and makeup minimums and label hints from it.
        /// </summary>
        private void OptionChanged(object sender, EventArgs e)
        {
            RadioButton option = sender as RadioButton;

            // Unchecking the previous button also raises CheckedChanged; only the newly checked
            // button is acted on.
            if (!option.Checked)
                return;

            // First determine which option is in effect
            for (int ixOption = 0; ixOption < m_options.Length; ixOption++)
            {
                if (m_options[ixOption] == option)
                {
                    // Setting Usage re-checks the same button, which is already checked, so no
                    // further CheckedChanged fires.
                    Usage = (DetectorColumnGasUsage)ixOption;
                    break;
                }
            }

            // Both hints stay empty for UnUsed, so both labels return to their base text plus the
            // makeup gas name.
            string makeupHint = string.Empty;
            string h2Hint     = string.Empty;

            switch (Usage)
            {
                case DetectorColumnGasUsage.UnUsed:
                    spactH2Flow.SetpointMinimum     = 0;
                    spactMakeupFlow.SetpointMinimum = 0;
                    break;

                case DetectorColumnGasUsage.AsFuel:
                    // When column flow counts toward fuel, the fuel setpoint cannot be below the
                    // column flow it already includes.
                    spactH2Flow.SetpointMinimum     = ColumnFlowSetpt;
                    spactMakeupFlow.SetpointMinimum = 0;
                    h2Hint = String.Format(" ({0})", i18N.COMBINED);
                    break;

                case DetectorColumnGasUsage.AsMakeup:
                    spactH2Flow.SetpointMinimum     = 0;
                    // With a column flow of 1.5, for example, the makeup setpoint cannot be set
                    // below 1.5 because the column gas already forms part of it.
                    spactMakeupFlow.SetpointMinimum = ColumnFlowSetpt;
                    makeupHint = String.Format(" ({0})", i18N.COMBINED);
                    break;
            }
            // Tag holds the designer label captured in the constructor, so repeated calls rebuild
            // the text instead of appending to it.
            spactMakeupFlow.SetpointText = String.Format("{0} ({1}){2}", spactMakeupFlow.Tag, GasIds.Display(m_gcDetector.VariableConfiguration.MakeupGas), makeupHint);
            // Unlike the makeup label, the fuel label carries no gas name, only the optional
            // combined hint.
            spactH2Flow.SetpointText = String.Format("{0}{1}", spactH2Flow.Tag, h2Hint);
        }

        /// <summary>
        /// Applies detector metadata ranges to the three editable gases; the column flow control
        /// gets no range here.
        /// </summary>
        internal void SetFlowLimits(DetectorMetadataType detLimits)
        {
            spactAirFlow.SetSetpointRange  (detLimits.UtilityFlow.Minimum, detLimits.UtilityFlow.Maximum);
            spactH2Flow.SetSetpointRange   (detLimits.FuelFlow.Minimum,    detLimits.FuelFlow.Maximum);
            spactMakeupFlow.SetSetpointRange(detLimits.MakeupFlow.Minimum, detLimits.MakeupFlow.Maximum);
        }

        /// <summary>
        /// Loads one detector's method into the controls, picks the column option, and resizes the
        /// control to fit.
        /// </summary>
        internal void SetGasFlows(GCDetector gcDetector)
        {
            // Clearing all three first makes the following Usage assignment a real Checked change,
            // so OptionChanged runs even if the same option was checked before.
            optExclude.Checked = optToFuel.Checked = optToMakeup.Checked = false;

            // m_gcDetector must be set before Usage is assigned, because OptionChanged reads the
            // column flow and makeup gas from it.
            m_gcDetector = gcDetector;
            DetectorMethodSetpoints setpoints = m_gcDetector.Method.Setpoints;

            // Each gas counts as turned on only for OnOffState.On; any other state shows as off.
            spactAirFlow.SetpointTurnedOn = (setpoints.Utility == OnOffState.On);
            spactAirFlow.Setpoint         = setpoints.UtilityFlow;

            spactH2Flow.SetpointTurnedOn  = (setpoints.Fuel    == OnOffState.On);
            spactH2Flow.Setpoint          = setpoints.FuelFlow;

            spactMakeupFlow.SetpointTurnedOn = (setpoints.Makeup == OnOffState.On);
            spactMakeupFlow.Setpoint         = setpoints.MakeupFlow;

            // The usage options are enabled and the column flow is shown only when the detector
            // has a capillary column.
            if (m_gcDetector.CheckForCapillaryColumn())
            {
                grpColumnOptions.Enabled = true;
                spactColumnFlow.Visible = true;

                // ConstantTotalFlow wins over fuel: it maps to 2 (AsMakeup); otherwise a specified
                // and set ConstantTotalFuel maps to 1 (AsFuel), else 0 (UnUsed).
                int opt = (!setpoints.ConstantTotalFlow) ? ((setpoints.ConstantTotalFuelSpecified && setpoints.ConstantTotalFuel) ? 1 : 0) : 2;
                Usage = (DetectorColumnGasUsage)opt;

                // The column label is rebuilt from its stored base text, so reloading does not
                // stack gas names.
                spactColumnFlow.SetpointText = String.Format("{0} ({1})", spactColumnFlow.Tag, GasIds.Display(m_gcDetector.GetColumnGas()));
                spactColumnFlow.Setpoint = ColumnFlowSetpt;
            }
            else
            {
                // Because the buttons were cleared above, this still runs OptionChanged, resetting
                // both minimums to 0 before the group is disabled.
                Usage = DetectorColumnGasUsage.UnUsed;
                grpColumnOptions.Enabled = false;
                spactColumnFlow.Visible  = false;
            }

            // Runs after the visibility changes so the height reflects the final option layout.
            SetRequiredHeight();
        }

        /// <summary>
        /// Writes into the caller's object in place. The column flow is display-only and is not
        /// written back.
        /// </summary>
        internal void GetGasFlows(DetectorMethodSetpoints setpoints)
        {
            setpoints.Fuel        = spactH2Flow.SetpointTurnedOn   ? OnOffState.On : OnOffState.Off;
            setpoints.FuelFlow    = spactH2Flow.Setpoint;

            setpoints.Utility     = spactAirFlow.SetpointTurnedOn  ? OnOffState.On : OnOffState.Off;
            setpoints.UtilityFlow = spactAirFlow.Setpoint;

            setpoints.Makeup      = spactMakeupFlow.SetpointTurnedOn ? OnOffState.On : OnOffState.Off;
            setpoints.MakeupFlow  = spactMakeupFlow.Setpoint;

            // At most one of the two flags is true; UnUsed leaves both false, which SetGasFlows
            // reads back as UnUsed.
            setpoints.ConstantTotalFlow          = (Usage == DetectorColumnGasUsage.AsMakeup);
            setpoints.ConstantTotalFuel          = (Usage == DetectorColumnGasUsage.AsFuel);
            // Always marked specified so the stored fuel flag is read back by SetGasFlows.
            setpoints.ConstantTotalFuelSpecified = true;
        }
        
        /// <summary>
        /// The detector Id indexes the status detector array, and the connected column index
        /// selects a column flow reading.
        /// </summary>
        internal void DistributeActuals(StatusEx statusEx)
        {
            EPCDetectorStatus detectorStatus = statusEx.status.Detector[m_gcDetector.Id].EPC;
            
            spactAirFlow.Actual      = detectorStatus.Utility_Actual;
            spactH2Flow.Actual       = detectorStatus.Fuel_Actual;
            spactMakeupFlow.Actual   = detectorStatus.Makeup_Actual;
            
            int ixColumn = m_gcDetector.GetConnectedColumn();

            // A negative index means no connected column, and the column actual is left unchanged.
            if (0 <= ixColumn)
                spactColumnFlow.Actual = statusEx.status.ColumnFlow[ixColumn];
        }

        #region IQuantityProvidee Members
        /// <summary>
        /// Set-only, with no getter; it applies one format to all four flow controls.
        /// </summary>
        public string NumericFormat
        {
            set
            {
                // Until Specialize has supplied a provider, a numeric format is ignored.
                if (m_qtyProvider == null)
                    return;

                m_qtyProvider.SetNumericFormat(spactH2Flow, value);
                m_qtyProvider.SetNumericFormat(spactAirFlow, value);
                m_qtyProvider.SetNumericFormat(spactMakeupFlow, value);
                m_qtyProvider.SetNumericFormat(spactColumnFlow, value);
            }
        }

        /// <summary>
        /// The provider is stored so that later NumericFormat assignments can reach the same four
        /// controls.
        /// </summary>
        public void Specialize(QuantityProvider qtyProvider, QPInfo info)         // IQuantityProvidee interface
        {
            m_qtyProvider = qtyProvider;

            // All four flow controls receive the same units type from info.
            qtyProvider.SetUnitsType(spactH2Flow,    info.UnitsType);
            qtyProvider.SetUnitsType(spactAirFlow,   info.UnitsType);
            qtyProvider.SetUnitsType(spactMakeupFlow, info.UnitsType);
            qtyProvider.SetUnitsType(spactColumnFlow, info.UnitsType);
        }
        #endregion

        #region "Designer generated code"

        /// <summary>
        /// Releases the designer's component container, if one was created, before the base
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        internal Agilent.Analytical.UIShared.SetpointAndActual spactAirFlow;
        internal System.Windows.Forms.FlowLayoutPanel flpLayout;
        internal Agilent.Analytical.UIShared.SetpointAndActual spactH2Flow;
        internal Agilent.Analytical.UIShared.SetpointAndActual spactMakeupFlow;
        internal System.Windows.Forms.GroupBox grpColumnOptions;
        internal System.Windows.Forms.FlowLayoutPanel layoutOptions;
        internal Agilent.Analytical.UIShared.SetpointAndActual spactColumnFlow;
        internal System.Windows.Forms.RadioButton optToFuel;
        internal System.Windows.Forms.RadioButton optToMakeup;
        internal System.Windows.Forms.RadioButton optExclude;

        /// <summary>
        /// Most layout and text values come from the resource file. optExclude starts checked,
        /// which matches the default UnUsed value of m_usage.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FueledDetectorFlows));
            this.flpLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.spactAirFlow = new Agilent.Analytical.UIShared.SetpointAndActual();
            this.spactH2Flow = new Agilent.Analytical.UIShared.SetpointAndActual();
            this.spactMakeupFlow = new Agilent.Analytical.UIShared.SetpointAndActual();
            this.grpColumnOptions = new System.Windows.Forms.GroupBox();
            this.layoutOptions = new System.Windows.Forms.FlowLayoutPanel();
            this.spactColumnFlow = new Agilent.Analytical.UIShared.SetpointAndActual();
            this.optToFuel = new System.Windows.Forms.RadioButton();
            this.optToMakeup = new System.Windows.Forms.RadioButton();
            this.optExclude = new System.Windows.Forms.RadioButton();
            this.flpLayout.SuspendLayout();
            this.grpColumnOptions.SuspendLayout();
            this.layoutOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpLayout
            // 
            this.flpLayout.Controls.Add(this.spactAirFlow);
            this.flpLayout.Controls.Add(this.spactH2Flow);
            this.flpLayout.Controls.Add(this.spactMakeupFlow);
            this.flpLayout.Controls.Add(this.grpColumnOptions);
            resources.ApplyResources(this.flpLayout, "Layout");
            this.flpLayout.Name = "Layout";
            // 
            // spactAirFlow
            // 
            this.spactAirFlow.Actual = 0D;
            this.spactAirFlow.ActualBackColor = System.Drawing.SystemColors.Control;
            this.spactAirFlow.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.spactAirFlow, "spactAirFlow");
            this.spactAirFlow.ActualForeColor = System.Drawing.SystemColors.WindowText;
            this.spactAirFlow.ActualTurnedOn = true;
            this.spactAirFlow.CanTurnOff = true;
            this.spactAirFlow.Name = "spactAirFlow";
            this.spactAirFlow.Setpoint = 0D;
            this.spactAirFlow.SetpointBackColor = System.Drawing.SystemColors.Window;
            this.spactAirFlow.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spactAirFlow.SetpointForeColor = System.Drawing.SystemColors.WindowText;
            this.spactAirFlow.SetpointTurnedOn = true;
            this.spactAirFlow.ShowActualHeader = true;
            this.spactAirFlow.ShowHeaders = false;
            // 
            // spactH2Flow
            // 
            this.spactH2Flow.Actual = 0D;
            this.spactH2Flow.ActualBackColor = System.Drawing.SystemColors.Control;
            this.spactH2Flow.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.spactH2Flow, "spactH2Flow");
            this.spactH2Flow.ActualForeColor = System.Drawing.SystemColors.WindowText;
            this.spactH2Flow.ActualTurnedOn = true;
            this.spactH2Flow.CanTurnOff = true;
            this.spactH2Flow.Name = "spactH2Flow";
            this.spactH2Flow.Setpoint = 0D;
            this.spactH2Flow.SetpointBackColor = System.Drawing.SystemColors.Window;
            this.spactH2Flow.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spactH2Flow.SetpointForeColor = System.Drawing.SystemColors.WindowText;
            this.spactH2Flow.SetpointTurnedOn = true;
            this.spactH2Flow.ShowActualHeader = true;
            this.spactH2Flow.ShowHeaders = false;
            // 
            // spactMakeupFlow
            // 
            this.spactMakeupFlow.Actual = 0D;
            this.spactMakeupFlow.ActualBackColor = System.Drawing.SystemColors.Control;
            this.spactMakeupFlow.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.spactMakeupFlow, "spactMakeupFlow");
            this.spactMakeupFlow.ActualForeColor = System.Drawing.SystemColors.WindowText;
            this.spactMakeupFlow.ActualTurnedOn = true;
            this.spactMakeupFlow.CanTurnOff = true;
            this.spactMakeupFlow.Name = "spactMakeupFlow";
            this.spactMakeupFlow.Setpoint = 0D;
            this.spactMakeupFlow.SetpointBackColor = System.Drawing.SystemColors.Window;
            this.spactMakeupFlow.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spactMakeupFlow.SetpointForeColor = System.Drawing.SystemColors.WindowText;
            this.spactMakeupFlow.SetpointTurnedOn = true;
            this.spactMakeupFlow.ShowActualHeader = true;
            this.spactMakeupFlow.ShowHeaders = false;
            // 
            // grpColumnOptions
            // 
            this.grpColumnOptions.Controls.Add(this.layoutOptions);
            resources.ApplyResources(this.grpColumnOptions, "grpColumnOptions");
            this.grpColumnOptions.Name = "grpColumnOptions";
            this.grpColumnOptions.TabStop = false;
            // 
            // layoutOptions
            // 
            this.layoutOptions.Controls.Add(this.spactColumnFlow);
            this.layoutOptions.Controls.Add(this.optToFuel);
            this.layoutOptions.Controls.Add(this.optToMakeup);
            this.layoutOptions.Controls.Add(this.optExclude);
            resources.ApplyResources(this.layoutOptions, "layoutOptions");
            this.layoutOptions.Name = "layoutOptions";
            // 
            // spactColumnFlow
            // 
            this.spactColumnFlow.Actual = 0D;
            this.spactColumnFlow.ActualBackColor = System.Drawing.SystemColors.Control;
            this.spactColumnFlow.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.spactColumnFlow, "spactColumnFlow");
            this.spactColumnFlow.ActualForeColor = System.Drawing.SystemColors.WindowText;
            this.spactColumnFlow.ActualTurnedOn = true;
            this.spactColumnFlow.CanTurnOff = false;
            this.spactColumnFlow.Name = "spactColumnFlow";
            this.spactColumnFlow.ReadOnly = true;
            this.spactColumnFlow.Setpoint = 0D;
            this.spactColumnFlow.SetpointBackColor = System.Drawing.SystemColors.Control;
            this.spactColumnFlow.SetpointBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.spactColumnFlow.SetpointForeColor = System.Drawing.SystemColors.WindowText;
            this.spactColumnFlow.SetpointTurnedOn = true;
            this.spactColumnFlow.ShowActualHeader = true;
            this.spactColumnFlow.ShowHeaders = false;
            // 
            // optToFuel
            // 
            resources.ApplyResources(this.optToFuel, "optToFuel");
            this.optToFuel.Name = "optToFuel";
            this.optToFuel.TabStop = true;
            this.optToFuel.UseVisualStyleBackColor = true;
            // 
            // optToMakeup
            // 
            resources.ApplyResources(this.optToMakeup, "optToMakeup");
            this.optToMakeup.Name = "optToMakeup";
            this.optToMakeup.TabStop = true;
            this.optToMakeup.UseVisualStyleBackColor = true;
            // 
            // optExclude
            // 
            resources.ApplyResources(this.optExclude, "optExclude");
            this.optExclude.Checked = true;
            this.optExclude.Name = "optExclude";
            this.optExclude.TabStop = true;
            this.optExclude.UseVisualStyleBackColor = true;
            // 
            // FueledDetectorFlows
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flpLayout);
            this.Name = "FueledDetectorFlows";
            this.flpLayout.ResumeLayout(false);
            this.grpColumnOptions.ResumeLayout(false);
            this.layoutOptions.ResumeLayout(false);
            this.layoutOptions.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
