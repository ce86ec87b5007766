/*
 * Finds, for one inlet, the column it feeds and whether that column ends at an APC or PCM channel;
 * only when it does will the page load or write anything. InitializeSubcomponent resolves this
 * path and then assigns GC, which fills the boxes from the post-run time and from the post-run
 * values of the inlet pressure ramp and the aux channel ramp. Each edit writes the values back
 * through Extract, recomputes the column flow and raises StateChanged. m_loading keeps that from
 * happening while the boxes are being filled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Agilent.Analytical.UIShared;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>
    /// Backflush page of one inlet: the column the inlet feeds ends at an aux (APC or PCM)
    /// channel; during the post run the inlet pressure is lowered and the aux pressure raised so
    /// that the column flow reverses. Shows the post-run time, both post-run pressures and the
    /// resulting column flow (negative = backflush).
    /// </summary>
    public class BackflushDiagram : GCComponentEditor, IGCSubcomponentEditor
    {
        private GCInlet m_inlet;
        /// <summary>
        /// Set only when the column outlet reaches an APC or PCM channel; together with m_aux it
        /// decides IsBackflushable.
        /// </summary>
        private Backflush.FlowPath m_path;
        private GCGasSource m_aux;
        /// <summary>
        /// Channel of m_aux that the column outlet connects to; it has meaning only while m_aux is
        /// set.
        /// </summary>
        private int m_auxChannel;
        private readonly QuantityProvider qtyProvider;
        private readonly Label lblPath = new Label();
        private readonly Label lblPostRun = new Label();
        private readonly TextBox txtPostRun = new TextBox();
        private readonly Label lblInlet = new Label();
        private readonly TextBox txtInlet = new TextBox();
        private readonly Label lblAux = new Label();
        private readonly TextBox txtAux = new TextBox();
        private readonly Label lblFlow = new Label();
        private readonly TextBox txtFlow = new TextBox();
        /// <summary>
        /// True while GC fills the boxes, so the StateChanged handler does not write half-loaded
        /// values back into the GC.
        /// </summary>
        private bool m_loading;

        public BackflushDiagram()
        {
            qtyProvider = new QuantityProvider(new System.ComponentModel.Container());
            Name = "BackflushDiagram";
            Size = new Size(460, 180);
            lblPath.Location = new Point(8, 8);
            lblPath.Size = new Size(440, 20);
            Controls.Add(lblPath);
            AddRow(lblPostRun, txtPostRun, i18N.Backflush + " (min)", 36);
            AddRow(lblInlet, txtInlet, "Inlet", 64);
            AddRow(lblAux, txtAux, "Aux", 92);
            AddRow(lblFlow, txtFlow, "Column flow", 120);
            txtFlow.ReadOnly = true;
            qtyProvider.SetUnitsType(txtPostRun, UnitsTypes.Time);
            qtyProvider.SetUnitsType(txtInlet, UnitsTypes.Pressure);
            qtyProvider.SetUnitsType(txtAux, UnitsTypes.Pressure);
            qtyProvider.SetUnitsType(txtFlow, UnitsTypes.Flow);
            // The flow box must accept negative values, down to -1000, because a backflush flow is
            // shown as negative.
            qtyProvider.SetAllowOverRange(txtFlow, true);
            qtyProvider.SetMinimumValue(txtFlow, -1000.0);
            qtyProvider.StartupBinding();
            qtyProvider.StateChanged += (s, e) =>
            {
                if (m_loading) return;
                // Extract runs before ShowFlow, so the flow is computed from the values just
                // typed.
                Extract();
                ShowFlow();
                OnStateChanged(e);
            };
        }

        private void AddRow(Label label, TextBox box, string text, int top)
        {
            label.Text = text;
            label.Location = new Point(8, top + 3);
            label.Size = new Size(200, 20);
            box.Location = new Point(212, top);
            box.Size = new Size(120, 20);
            Controls.Add(label);
            Controls.Add(box);
        }

        /// <summary>True if the inlet's column ends at an aux channel that can push gas back.</summary>
        public bool IsBackflushable
        {
            get { return m_path != null && m_aux != null; }
        }

        public void InitializeSubcomponent(GasChromatograph gc, GCComponent component)
        {
            m_inlet = component as GCInlet;
            m_GC = gc;
            // Both are reset first, so a page reused for another inlet does not keep the previous
            // path when the new inlet has no backflushable column.
            m_path = null;
            m_aux = null;
            if (m_inlet == null || gc == null)
            {
                return;
            }
            // Only the column on the inlet's first connection is looked at; a negative index means
            // no column is connected.
            int column = m_inlet.GetConnectedColumn(m_inlet.ConnectionId(0));
            if (column < 0)
            {
                return;
            }
            GC_ColumnInfo info = gc.GCColumns.ColumnConfiguration[column];
            GCGasSource sink = gc.Source(info.OutletConnection);
            // Any other kind of sink, a detector for instance, leaves the page not backflushable,
            // and GC then loads nothing.
            if (sink is GCApcInlet || sink is GCPcmInlet)
            {
                m_aux = sink;
                m_auxChannel = sink.GetChannel(info.OutletConnection);
                m_path = new Backflush.FlowPath(column, info, sink.ChannelName(m_auxChannel));
            }
            // Assigning GC here fills the boxes now that m_path and m_aux are known; before that
            // the setter returns early.
            GC = gc;
        }

        public override GasChromatograph GC
        {
            set
            {
                base.GC = value;
                if (value == null || !IsBackflushable)
                {
                    return;
                }
                m_loading = true;
                try
                {
                    // The column is shown counted from one, so column index 0 appears as column 1.
                    lblPath.Text = string.Format("{0} -> {1} {2} -> {3}", m_inlet.Name, u18N.COLUMN, m_path.id + 1, m_path.sinkDescription);
                    lblInlet.Text = m_inlet.Name;
                    lblAux.Text = m_path.sinkDescription;
                    qtyProvider.SetRawValue(txtPostRun, m_GC.PostRunTime);
                    // A missing ramp shows as NaN; Extract skips NaN, so an empty box never
                    // overwrites the GC.
                    double inletPressure = InletRamp == null ? double.NaN : InletRamp.PostRunValue;
                    qtyProvider.SetRawValue(txtInlet, inletPressure);
                    qtyProvider.SetRawValue(txtAux, AuxRamp == null ? double.NaN : AuxRamp.PostRunValue);
                    ShowFlow();
                }
                finally
                {
                    m_loading = false;
                }
            }
        }

        private RampControl InletRamp
        {
            get
            {
                InletMethod m = m_inlet.Method;
                return (m == null || m.Setpoints == null) ? null : m.Setpoints.Pressure;
            }
        }

        private RampControl AuxRamp
        {
            get
            {
                // GetRamp takes the flow mode by reference; this property starts it at constant
                // pressure and uses only the returned ramp.
                ColumnFlowModeEnum mode = ColumnFlowModeEnum.PressureConstant;
                return m_aux.GetRamp(m_auxChannel, ref mode);
            }
        }

        /// <summary>Column flow during the post run, from the two post-run pressures.</summary>
        public double PostRunFlow()
        {
            if (!IsBackflushable || InletRamp == null || AuxRamp == null)
            {
                return double.NaN;
            }
            Pneumatics p = new Pneumatics();
            p.gas = FlowEngine.UIWSGas(m_inlet.Gas(0));
            // The temperature is read at run time plus post-run time, so the flow reflects the
            // column at the end of the post run.
            p.Temperature = m_GC.GCColumns.GetColumnTemperature(m_path.id, m_GC.RunTime() + m_GC.PostRunTime);
            p.time = -1.0;
            double pin = InletRamp.PostRunValue;
            double pout = AuxRamp.PostRunValue;
            // The solver works from the higher pressure end; a higher aux pressure gives a
            // negative (backward) flow.
            p.Pin = Math.Max(pin, pout);
            p.Pout = Math.Min(pin, pout);
            m_GC.GCColumns.GetPneumatics('P', ref p, m_path.info);
            if (!p.Valid)
            {
                return double.NaN;
            }
            // Example: inlet 5 and aux 30 give Pin 30 and Pout 5, and the solved flow is returned
            // negated to mark backflush; inlet 30 and aux 5 return it unchanged.
            return pin >= pout ? p.Flow : -p.Flow;
        }

        private void ShowFlow()
        {
            qtyProvider.SetRawValue(txtFlow, PostRunFlow());
        }

        public override void Extract()
        {
            if (!IsBackflushable || m_GC == null)
            {
                return;
            }
            // Each box is written only when it holds a number, so an empty or invalid entry leaves
            // the GC value as it was.
            double postRun = qtyProvider.GetRawValue(txtPostRun);
            if (!double.IsNaN(postRun))
            {
                m_GC.PostRunTime = postRun;
            }
            double inlet = qtyProvider.GetRawValue(txtInlet);
            if (!double.IsNaN(inlet))
            {
                // The inlet pressure goes through the flow path's UpdateBFSetpoint instead of
                // straight into InletRamp.
                m_path.UpdateBFSetpoint(m_GC, inlet);
            }
            double aux = qtyProvider.GetRawValue(txtAux);
            if (!double.IsNaN(aux) && AuxRamp != null)
            {
                AuxRamp.PostRunValue = aux;
            }
        }

        public override bool ValidateChildren()
        {
            // Validity depends only on the quantity boxes this page owns.
            return qtyProvider.AreOK();
        }

        public override string Label { get { return i18N.Backflush; } }

        public override string HelpTopic { get { return "backflush.htm"; } }
    }
}
