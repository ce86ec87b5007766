/*
 * Holds a CFTInfo and, when m_GC is non-null, passes each assigned value to the overridable
 * SetCFT, which does nothing here; subclasses signal new data through OnNewInformation.
 */
using System;
using System.Windows.Forms;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
    public class CFTComponentEditor : GCComponentEditor
    {
        /// <summary>
        /// The empty default delegate lets OnNewInformation invoke it without a null check.
        /// </summary>
        private EventHandler NewInfo = delegate { };
        public event EventHandler NewInformation
        {
            add { NewInfo += value; }
            remove { NewInfo -= value; }
        }
        protected CFTInfo m_info;
        public virtual CFTInfo Info 
        {
            get { return m_info; }
            set
            {
                m_info = value;
                if (m_GC == null) return;
                SetCFT(m_info);
            }
        }
        protected virtual void SetCFT(CFTInfo info) { }
        protected void OnNewInformation() { NewInfo(this, EventArgs.Empty); }
    }
}
