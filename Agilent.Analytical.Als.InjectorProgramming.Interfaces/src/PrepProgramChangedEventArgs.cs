/*
 * Event data carrying one flag that says whether the prep program changed. RCPretreatmentShellBase
 * raises its dirty event only when the flag is true.
 */
using System;

namespace Agilent.Analytical.Als.InjectorProgramming
{
    public class PrepProgramChangedEventArgs : EventArgs
    {
        private bool m_prepProgramChanged;

        public PrepProgramChangedEventArgs(bool programChanged)
        {
            m_prepProgramChanged = programChanged;
        }

        public bool PrepProgramChanged
        {
            get { return m_prepProgramChanged; }
            set { m_prepProgramChanged = value; }
        }
    }
}
