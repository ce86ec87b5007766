using System;
using System.Collections.Generic;
using Agilent.Analytical.WS7890.Client;
using Agilent.Analytical.UIShared;

namespace Agilent.Analytical.GC7890
{
    /// <summary>
    /// The ramp table editor for the instrument's RampControl setpoint programs.
    /// </summary>
    public class Ramp : RampTable
    {
        private RampControl m_wsRamp = new RampControl();

        /// <summary>the instrument program as a UIShared program</summary>
        public static RampProgram UIWSProgram(RampControl rc)
        {
            RampProgram p = new RampProgram();
            if (rc == null) { return p; }
            p.InitialValue = rc.InitialValue;
            p.InitialTime = rc.InitialHoldTime;
            p.PostRunValue = rc.PostRunValue;
            if (rc.Ramp != null)
            {
                foreach (RampSpec rs in rc.Ramp)
                    p.Ramps.Add(new RampProgram.Step { Rate = rs.Rate, Value = rs.Next, Hold = rs.HoldTime });
            }
            return p;
        }

        /// <summary>a UIShared program as an instrument program</summary>
        public static RampControl UIWSProgram(RampProgram p)
        {
            RampControl rc = new RampControl();
            CopyInto(p, rc);
            return rc;
        }

        private static void CopyInto(RampProgram p, RampControl rc)
        {
            rc.InitialValue = p.InitialValue;
            rc.InitialHoldTime = p.InitialTime;
            rc.PostRunValue = p.PostRunValue;
            List<RampSpec> specs = new List<RampSpec>();
            foreach (RampProgram.Step s in p.Ramps)
                specs.Add(new RampSpec { Rate = s.Rate, Next = s.Value, HoldTime = double.IsNaN(s.Hold) ? 0 : s.Hold });
            rc.Ramp = specs.ToArray();
        }

        /// <summary>
        /// Stretches or shortens the final hold (the initial hold when there are no ramps) so that
        /// the program lasts the target run time; a hold never becomes negative.
        /// </summary>
        public static RampControl SetNewRuntime(double target, RampControl rc)
        {
            if (rc == null) { return rc; }
            double change = target - Utility.TotalRampTime(rc);
            int last = -1;
            if (rc.Ramp != null)
            {
                while (last + 1 < rc.Ramp.Length && rc.Ramp[last + 1].Rate > 0) { last++; }
            }
            if (last >= 0)
                rc.Ramp[last].HoldTime = Math.Max(0, rc.Ramp[last].HoldTime + change);
            else
                rc.InitialHoldTime = Math.Max(0, rc.InitialHoldTime + change);
            return rc;
        }

        public void SetRamps(RampControl rc, int maxRamps, double runTime)
        {
            m_wsRamp = rc ?? new RampControl();
            SetRamps(UIWSProgram(m_wsRamp), maxRamps, runTime);
        }

        public void SetRamps(RampControl rc, int maxRamps)
        {
            m_wsRamp = rc ?? new RampControl();
            SetRamps(UIWSProgram(m_wsRamp), maxRamps);
        }

        /// <summary>the program last set, with the values now in the table</summary>
        public RampControl ReadWSDLRamps()
        {
            CopyInto(ReadRamps(), m_wsRamp);
            return m_wsRamp;
        }

        public RampControl GetWSDLRamps()
        {
            return ReadWSDLRamps();
        }
    }
}
