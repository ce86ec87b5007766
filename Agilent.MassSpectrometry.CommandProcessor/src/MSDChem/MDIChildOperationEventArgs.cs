/*
 * Carries a child Form, its parent window and an operation code to handlers of an MDI child event;
 * the constructor sets these once and properties expose the form and the code.
 */
using System;
using System.Windows.Forms;

namespace Agilent.MassSpectrometry.MSDChem
{
    public class MDIChildOperationEventArgs : EventArgs
    {
        private Form m_MDIChild;
        private IWin32Window m_parentWindow;
        private CPMDIChildOpCodes m_opcode;

        public MDIChildOperationEventArgs(Form formMDIChild, IWin32Window parent, CPMDIChildOpCodes opcode)
        {
            m_MDIChild = formMDIChild;
            m_parentWindow = parent;
            m_opcode = opcode;
        }

        public Form MDIChild
        {
            get { return m_MDIChild; }
        }
        
        public CPMDIChildOpCodes OpCode
        {
            get { return m_opcode; }
        }
    }
}
