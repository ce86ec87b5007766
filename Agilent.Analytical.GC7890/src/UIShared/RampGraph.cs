/*
 * Plots up to two piecewise-linear curves and vertical event markers on one shared time axis. The
 * oven page and the page currently being edited register as graph clients, and Redraw or RedrawAll
 * asks them to regraph. SetOvenRamp and SetOtherRamp turn a program or computed pneumatics into
 * point lists. AddEvent and UpdateEvent keep the marker list. OnPaint scales every list into one
 * plot rectangle, and the latest point of either curve sets the length of the time axis.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.Analytical.UIShared
{
    /// <summary>
    /// Draws the oven program, the ramp of the page being edited and the run-time events against
    /// run time. Pages register as IGraphClient and are asked to regraph when a redraw is due.
    /// </summary>
    public class RampGraph : UserControl
    {
        private readonly List<IGraphClient> m_clients = new List<IGraphClient>();
        /// <summary>
        /// m_current is the non-oven page last passed to Redraw; Redraw never stores m_oven in it.
        /// </summary>
        private IGraphClient m_oven;
        private IGraphClient m_current;
        /// <summary>
        /// Corner points as (time, raw value), with the time scale matching the run-time event
        /// times.
        /// </summary>
        private List<PointF> m_ovenPoints = new List<PointF>();
        private List<PointF> m_otherPoints = new List<PointF>();
        private string m_otherUnits = string.Empty;
        /// <summary>
        /// Markers keep only the description and the time; the name passed to AddEvent is not
        /// stored.
        /// </summary>
        private readonly List<KeyValuePair<string, double>> m_events = new List<KeyValuePair<string, double>>();

        /// <summary>raised when the user asks for help on the graph (F1)</summary>
        public event EventHandler<EventArgs> ShowHelp;

        /// <summary>run-time events are drawn only when wanted</summary>
        public bool WantRTEs { get; set; }

        public RampGraph()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            EventHandler<EventArgs> handler = ShowHelp;
            // Handled is set only when someone listens to ShowHelp.
            if (handler != null) { handler(this, EventArgs.Empty); hevent.Handled = true; }
            base.OnHelpRequested(hevent);
        }

        #region clients
        public void Register(IGraphClient client)
        {
            if (client != null && !m_clients.Contains(client)) { m_clients.Add(client); }
        }

        /// <summary>names the page that supplies the oven program (null: none)</summary>
        public void RegisterOven(IGraphClient client)
        {
            m_oven = client;
            // With no oven page the red curve is erased at once; otherwise the new page is asked
            // to regraph.
            if (client == null) { m_ovenPoints.Clear(); Invalidate(); }
            else { client.RegraphRequest(); }
        }

        /// <summary>regraphs the oven and the given page</summary>
        public void Redraw(IGraphClient client)
        {
            // While the current page is sticky, a request from any other non-oven page is dropped,
            // with no regraph and no repaint. The oven page and null always pass.
            if (client != null && client != m_current && m_current != null && m_current.IsSticky && client != m_oven)
                return;
            // A non-oven client becomes current. Null also becomes current while an oven page is
            // set, which leaves only the oven curve refreshed.
            if (client != m_oven) { m_current = client; }
            // The oven curve is regraphed along with any other page, so both curves are rebuilt
            // for the same repaint.
            if (m_oven != null && client != m_oven) { m_oven.RegraphRequest(); }
            if (client != null) { client.RegraphRequest(); }
            Invalidate();
        }

        public void RedrawAll()
        {
            if (m_oven != null) { m_oven.RegraphRequest(); }
            // Stops the same page from being asked twice if the current page was later registered
            // as the oven.
            if (m_current != null && m_current != m_oven) { m_current.RegraphRequest(); }
            Invalidate();
        }
        #endregion

        #region data
        /// <summary>
        /// Turns a program into corner points: the start at InitialValue, the end of the initial
        /// hold, then for each ramp the point where it reaches its value and the point where its
        /// hold ends. Example: initial 50 held 2, then a ramp at rate 10 to 150 held 5, gives
        /// (0,50), (2,50), (12,150), (17,150).
        /// </summary>
        private static List<PointF> Points(RampProgram program, double postRunTime)
        {
            List<PointF> pts = new List<PointF>();
            if (program == null) { return pts; }
            double t = 0, v = program.InitialValue;
            pts.Add(new PointF((float)t, (float)v));
            t += program.InitialTime;
            pts.Add(new PointF((float)t, (float)v));
            foreach (RampProgram.Step s in program.Ramps)
            {
                // A rate that is not positive, including NaN, ends the program, as in
                // RampTable.ReadRamps.
                if (!(s.Rate > 0)) { break; }
                // Abs lets a ramp run downward at the same rate as upward.
                t += Math.Abs(s.Value - v) / s.Rate;
                v = s.Value;
                pts.Add(new PointF((float)t, (float)v));
                t += double.IsNaN(s.Hold) ? 0 : s.Hold;
                pts.Add(new PointF((float)t, (float)v));
            }
            // Post run is drawn as a vertical jump to PostRunValue at the end of the run, followed
            // by a flat line lasting postRunTime.
            if (postRunTime > 0)
            {
                pts.Add(new PointF((float)t, (float)program.PostRunValue));
                pts.Add(new PointF((float)(t + postRunTime), (float)program.PostRunValue));
            }
            return pts;
        }

        public void SetOvenRamp(RampProgram program, double postRunTime)
        {
            m_ovenPoints = Points(program, postRunTime);
            Invalidate();
        }

        public void SetOtherRamp(RampProgram program, UnitsTypes units)
        {
            // A postRunTime of 0 means the blue curve never gets a post-run segment.
            m_otherPoints = Points(program, 0);
            // Formats zero in the given units, drops the first character, trims the rest, and
            // keeps that text as the label drawn beside the blue curve.
            m_otherUnits = Units.RawToFormat(0, units, true).Substring(1).Trim();
            Invalidate();
        }

        /// <summary>draws computed column conditions: flows or inlet pressures against time</summary>
        public void SetOtherRamp(Pneumatics[] points, bool usingFlows)
        {
            m_otherPoints = new List<PointF>();
            if (points != null)
            {
                foreach (Pneumatics p in points)
                {
                    // Null or invalid samples are skipped, so the line joins the valid samples on
                    // either side directly.
                    if (p == null || !p.Valid) { continue; }
                    m_otherPoints.Add(new PointF((float)p.time, (float)(usingFlows ? p.Flow : p.Pin)));
                }
            }
            m_otherUnits = Units.RawToFormat(0, usingFlows ? UnitsTypes.Flow : UnitsTypes.Pressure, true).Substring(1).Trim();
            Invalidate();
        }

        /// <summary>
        /// Adds a run-time event marker; AddEvent(null, null, 0) clears them all. Only events
        /// within the run are accepted.
        /// </summary>
        public bool AddEvent(string name, string description, double time)
        {
            // Both null clears all markers, whatever the time.
            if (name == null && description == null)
            {
                m_events.Clear();
                Invalidate();
                return true;
            }
            // Only negative times are refused; there is no upper bound here.
            if (time < 0) { return false; }
            m_events.Add(new KeyValuePair<string, double>(description, time));
            Invalidate();
            return true;
        }

        /// <summary>replaces the marker of an event by its new description and time</summary>
        public bool UpdateEvent(string oldDescription, double oldTime, string name, string newDescription, double newTime)
        {
            // Matches on exact description and time. If nothing matches, the new marker is still
            // added.
            int i = m_events.FindIndex(e => e.Key == oldDescription && e.Value == oldTime);
            if (i >= 0) { m_events.RemoveAt(i); }
            // The name is never null here, so an update cannot turn into clear-all even when
            // newDescription is null.
            return AddEvent(name ?? string.Empty, newDescription, newTime);
        }
        #endregion

        #region drawing
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Margins are 40 left, 10 top, 40 right for the unit label and 20 bottom. Max keeps
            // the size positive on a very small control.
            Rectangle area = new Rectangle(40, 10, Math.Max(1, Width - 80), Math.Max(1, Height - 30));
            e.Graphics.DrawRectangle(Pens.Gray, area);
            // Starting at 1 keeps the time divisor above zero when the lists are empty or end at
            // time 0.
            float tMax = 1;
            foreach (PointF p in m_ovenPoints) tMax = Math.Max(tMax, p.X);
            foreach (PointF p in m_otherPoints) tMax = Math.Max(tMax, p.X);
            Plot(e.Graphics, area, m_ovenPoints, tMax, Pens.Red);
            Plot(e.Graphics, area, m_otherPoints, tMax, Pens.Blue);
            if (WantRTEs)
            {
                foreach (KeyValuePair<string, double> ev in m_events)
                {
                    // Uses the same time scale as the curves, so a marker at tMax lands on the
                    // right edge.
                    float x = area.Left + (float)(ev.Value / tMax) * area.Width;
                    e.Graphics.DrawLine(Pens.Green, x, area.Top, x, area.Bottom);
                }
            }
            // The unit label is drawn only when a blue curve exists.
            if (m_otherPoints.Count > 0)
                e.Graphics.DrawString(m_otherUnits, Font, Brushes.Blue, area.Right + 2, area.Top);
        }

        /// <summary>
        /// Each curve is scaled to its own value range, so red and blue do not share a value scale.
        /// Example: values 50..150 in a 100-pixel-high area put 100 at 50 pixels above the bottom.
        /// </summary>
        private static void Plot(Graphics g, Rectangle area, List<PointF> pts, float tMax, Pen pen)
        {
            if (pts.Count < 2) { return; }
            float vMin = float.MaxValue, vMax = float.MinValue;
            foreach (PointF p in pts) { vMin = Math.Min(vMin, p.Y); vMax = Math.Max(vMax, p.Y); }
            // A flat curve would divide by zero; widening the range by one draws it along the
            // bottom edge.
            if (vMax <= vMin) { vMax = vMin + 1; }
            PointF[] scaled = new PointF[pts.Count];
            for (int i = 0; i < pts.Count; i++)
            {
                scaled[i] = new PointF(area.Left + pts[i].X / tMax * area.Width,
                    area.Bottom - (pts[i].Y - vMin) / (vMax - vMin) * area.Height);
            }
            g.DrawLines(pen, scaled);
        }
        #endregion
    }
}
