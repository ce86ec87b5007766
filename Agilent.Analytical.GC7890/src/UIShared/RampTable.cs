/*
 * Edits a setpoint program in a grid with a fixed row layout. Row 0 is the initial value and hold,
 * rows 1 to maxRamps are ramps, and when post run is on a last row holds the post-run value. Fill
 * writes a RampProgram into the rows with change events muted, and ReadRamps rebuilds one from the
 * cells. Each user edit rereads the whole program, works out where the edited row's ramp ends and
 * raises RampChanged. An optional linked setpoint control mirrors the initial value in both
 * directions.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Agilent.Analytical.UIShared
{
    /// <summary>
    /// Grid editor of a setpoint program: the initial row (value, hold), one row per ramp (rate,
    /// value, hold) and, where PostRunExists, a post-run row (value). Cells hold raw values; the
    /// QuantityProvider formats them once SpecializeRamp has named their units.
    /// </summary>
    public class RampTable : UserControl
    {
        /// <summary>
        /// Tells which row changed, and the run time and value where that ramp ends.
        /// </summary>
        public class RampChangeEventArgs : EventArgs
        {
            public RampChangeEventArgs(int rampNumber, double time, double value)
            {
                RampNumber = rampNumber;
                Time = time;
                Value = value;
            }
            public int RampNumber { get; private set; }
            public double Time { get; private set; }
            public double Value { get; private set; }
        }

        public event EventHandler<RampChangeEventArgs> RampChanged;

        private readonly DataGridView m_grid = new DataGridView();
        private readonly DataGridViewTextBoxColumn m_rates = new DataGridViewTextBoxColumn();
        private readonly DataGridViewTextBoxColumn m_values = new DataGridViewTextBoxColumn();
        private readonly DataGridViewTextBoxColumn m_holds = new DataGridViewTextBoxColumn();
        private QuantityProvider m_qp;
        private SetpointAndActual m_linked;
        /// <summary>
        /// Number of ramp rows shown; toggling PostRunExists rebuilds the grid with this same
        /// count.
        /// </summary>
        private int m_maxRamps = 1;
        private bool m_postRun;
        /// <summary>
        /// True while Fill writes cells, so programmatic values do not raise RampChanged or push to
        /// the linked control.
        /// </summary>
        private bool m_filling;

        public RampTable()
        {
            m_rates.HeaderText = "Rate";
            m_values.HeaderText = "Value";
            m_holds.HeaderText = "Hold Time";
            // Cells are typed as double so Cell can convert them.
            m_rates.ValueType = m_values.ValueType = m_holds.ValueType = typeof(double);
            m_rates.SortMode = m_values.SortMode = m_holds.SortMode = DataGridViewColumnSortMode.NotSortable;
            m_grid.Columns.AddRange(new DataGridViewColumn[] { m_rates, m_values, m_holds });
            // Users cannot add or delete rows, because ReadRamps relies on the row layout that
            // Fill builds.
            m_grid.AllowUserToAddRows = false;
            m_grid.AllowUserToDeleteRows = false;
            m_grid.RowHeadersWidth = 80;
            m_grid.Dock = DockStyle.Fill;
            m_grid.CellValueChanged += OnCellValueChanged;
            Controls.Add(m_grid);
            // Starts with the initial row and one empty ramp row.
            Fill(new RampProgram(), m_maxRamps);
        }

        #region columns and limits
        [Browsable(false)] public DataGridViewColumn Rates { get { return m_rates; } }
        [Browsable(false)] public DataGridViewColumn Values { get { return m_values; } }
        [Browsable(false)] public DataGridViewColumn Holds { get { return m_holds; } }

        /// <summary>
        /// Gives the columns their units: values as the ramp, rates per minute, holds in minutes.
        /// </summary>
        public void SpecializeRamp(QuantityProvider qtyProvider, QPInfo info)
        {
            m_qp = qtyProvider;
            UnitsTypes rate;
            // Rates use the rate kind of the value units; any other units type is used unchanged
            // for the rate column.
            switch (info.UnitsType)
            {
                case UnitsTypes.Temperature: rate = UnitsTypes.RateOfTemperature; break;
                case UnitsTypes.Pressure: rate = UnitsTypes.RateOfPressure; break;
                case UnitsTypes.Flow: rate = UnitsTypes.RateOfFlow; break;
                default: rate = info.UnitsType; break;
            }
            qtyProvider.SetDGUnitsType(m_values, info.UnitsType);
            qtyProvider.SetDGUnitsType(m_rates, rate);
            qtyProvider.SetDGUnitsType(m_holds, UnitsTypes.Time);
            // Only the value column gets limits here.
            qtyProvider.SetRange(m_values, info.MinValue, info.MaxValue);
        }

        public void SetValueRange(double minimum, double maximum)
        {
            // Before SpecializeRamp there is no provider, so the range is ignored.
            if (m_qp != null) { m_qp.SetRange(m_values, minimum, maximum); }
        }

        public double ValueMax
        {
            // Returns the double extremes until a provider is set, and the setters do nothing
            // until then.
            get { return (m_qp != null) ? m_qp.GetDGMaximumValue(m_values) : double.MaxValue; }
            set { if (m_qp != null) m_qp.SetDGMaximumValue(m_values, value); }
        }

        public double ValueMin
        {
            get { return (m_qp != null) ? m_qp.GetDGMinimumValue(m_values) : double.MinValue; }
            set { if (m_qp != null) m_qp.SetDGMinimumValue(m_values, value); }
        }

        /// <summary>the run time the table is shown against, min</summary>
        [DefaultValue(0.0)]
        public double RunTime { get; set; }

        [DefaultValue(false)]
        public bool PostRunExists
        {
            get { return m_postRun; }
            // The program is read with the old layout before the flag flips, because ReadRamps
            // uses the flag to find the last row. The grid is then rebuilt with the same ramp
            // count.
            set { if (m_postRun != value) { RampProgram p = ReadRamps(); m_postRun = value; Fill(p, m_maxRamps); } }
        }

        [DefaultValue(false)]
        public bool ReadOnly { get { return m_grid.ReadOnly; } set { m_grid.ReadOnly = value; } }

        public void HideTable(bool hide)
        {
            m_grid.Visible = !hide;
        }

        /// <summary>
        /// Ties the initial value to a setpoint control: a change of either is copied to the other.
        /// </summary>
        public void SetLinkedField(SetpointAndActual field)
        {
            m_linked = field;
            // Each time the setpoint box validates, its value goes into the initial-value cell.
            // The Equals check skips a write of an identical value, which would still raise a cell
            // change and write the setpoint back.
            field.SetpointTextBox.Validated += delegate {
                if (m_grid.Rows.Count > 0 && !field.Setpoint.Equals(m_grid.Rows[0].Cells[m_values.Index].Value))
                    m_grid.Rows[0].Cells[m_values.Index].Value = field.Setpoint;
            };
        }
        #endregion

        #region program
        private static double Cell(DataGridViewRow row, DataGridViewColumn col)
        {
            object v = row.Cells[col.Index].Value;
            // An empty cell reads as NaN. In the rate column that ends the ramp list; as the
            // initial hold it becomes 0.
            return (v == null || v is DBNull) ? double.NaN : Convert.ToDouble(v);
        }

        /// <summary>
        /// Reads the program from the grid; ramps end at the first row without a positive rate.
        /// </summary>
        public RampProgram ReadRamps()
        {
            RampProgram p = new RampProgram();
            if (m_grid.Rows.Count == 0) { return p; }
            p.InitialValue = Cell(m_grid.Rows[0], m_values);
            p.InitialTime = Cell(m_grid.Rows[0], m_holds);
            // When post run is on, last is the index of the post-run row; otherwise it is one past
            // the final row. Example: three ramps with post run give five rows, with ramps at 1..3
            // and post run at 4.
            int last = m_grid.Rows.Count - (m_postRun ? 1 : 0);
            for (int i = 1; i < last; i++)
            {
                DataGridViewRow row = m_grid.Rows[i];
                double rate = Cell(row, m_rates);
                // Rows after the first missing, zero or negative rate are ignored, even if they
                // are filled in.
                if (!(rate > 0)) { break; }
                p.Ramps.Add(new RampProgram.Step { Rate = rate, Value = Cell(row, m_values), Hold = Cell(row, m_holds) });
            }
            if (m_postRun) { p.PostRunValue = Cell(m_grid.Rows[last], m_values); }
            // A missing initial hold counts as no hold. Ramp holds stay NaN, and Points and
            // OnCellValueChanged treat them as 0.
            if (double.IsNaN(p.InitialTime)) { p.InitialTime = 0; }
            return p;
        }

        public RampProgram GetRamps()
        {
            return ReadRamps();
        }

        /// <summary>
        /// Shows a program with room for maxRamps ramps (0: the initial value only).
        /// </summary>
        public void SetRamps(RampProgram program, int maxRamps, double runTime)
        {
            RunTime = runTime;
            SetRamps(program, maxRamps);
        }

        public void SetRamps(RampProgram program, int maxRamps)
        {
            Fill(program, maxRamps);
        }

        private void Fill(RampProgram program, int maxRamps)
        {
            m_filling = true;
            try
            {
                // A negative count becomes 0, which leaves only the initial row and any post-run
                // row.
                m_maxRamps = Math.Max(0, maxRamps);
                m_grid.Rows.Clear();
                int i = m_grid.Rows.Add();
                m_grid.Rows[i].HeaderCell.Value = "Initial";
                // The initial row has no rate.
                m_grid.Rows[i].Cells[m_rates.Index].ReadOnly = true;
                m_grid.Rows[i].Cells[m_values.Index].Value = program.InitialValue;
                m_grid.Rows[i].Cells[m_holds.Index].Value = program.InitialTime;
                for (int n = 0; n < m_maxRamps; n++)
                {
                    i = m_grid.Rows.Add();
                    m_grid.Rows[i].HeaderCell.Value = "Ramp " + (n + 1);
                    // Rows beyond the program's ramps stay empty, and ReadRamps reads them as the
                    // end of the program.
                    if (n < program.Ramps.Count)
                    {
                        m_grid.Rows[i].Cells[m_rates.Index].Value = program.Ramps[n].Rate;
                        m_grid.Rows[i].Cells[m_values.Index].Value = program.Ramps[n].Value;
                        m_grid.Rows[i].Cells[m_holds.Index].Value = program.Ramps[n].Hold;
                    }
                }
                if (m_postRun)
                {
                    i = m_grid.Rows.Add();
                    m_grid.Rows[i].HeaderCell.Value = "Post Run";
                    // The post-run row takes only a value.
                    m_grid.Rows[i].Cells[m_rates.Index].ReadOnly = true;
                    m_grid.Rows[i].Cells[m_holds.Index].ReadOnly = true;
                    m_grid.Rows[i].Cells[m_values.Index].Value = program.PostRunValue;
                }
            }
            finally
            {
                m_filling = false;
            }
            // The linked control gets the initial value after the cells are written. This runs
            // outside the guarded block, so it happens only when filling completes.
            if (m_linked != null) { m_linked.Setpoint = program.InitialValue; }
        }

        private void OnCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Skips changes made by Fill and changes that have no row index.
            if (m_filling || e.RowIndex < 0) { return; }
            RampProgram p = ReadRamps();
            if (e.RowIndex == 0 && m_linked != null) { m_linked.Setpoint = p.InitialValue; }
            // the time and value where the changed ramp ends
            double time = p.InitialTime, value = p.InitialValue;
            // Adds the ramp time and hold of every ramp up to the edited row, capped at the number
            // of ramps read. Example: initial 50 held 2, ramp 1 at rate 10 to 150 held 5. An edit
            // in row 1 reports time 2 + 100/10 + 5 = 17 and value 150; an edit in row 0 reports 2
            // and 50. An edit past the last ramp read, such as the post-run row, reports where the
            // last ramp ends.
            for (int n = 0; n < Math.Min(e.RowIndex, p.Ramps.Count); n++)
            {
                RampProgram.Step s = p.Ramps[n];
                time += Math.Abs(s.Value - value) / s.Rate + (double.IsNaN(s.Hold) ? 0 : s.Hold);
                value = s.Value;
            }
            EventHandler<RampChangeEventArgs> handler = RampChanged;
            if (handler != null) { handler(this, new RampChangeEventArgs(e.RowIndex, time, value)); }
        }
        #endregion
    }
}
