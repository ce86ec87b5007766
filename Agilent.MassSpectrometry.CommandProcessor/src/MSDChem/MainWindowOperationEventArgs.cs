/*
 * Carries the main Form and a requested main-window operation code to event handlers; only the
 * code is exposed as a property.
 */
using System;
using System.Windows.Forms;

namespace Agilent.MassSpectrometry.MSDChem
{
    public class MainWindowOperationEventArgs : EventArgs
    {
        private Form m_MainWindow;
        private CPMainWindowOpCodes m_opcode;

        public MainWindowOperationEventArgs(Form formMainFrame, CPMainWindowOpCodes opcode)
        {
            m_MainWindow = formMainFrame;
            m_opcode = opcode;
        }

        public CPMainWindowOpCodes OpCode
        {
            get { return m_opcode; }
        }
    }
}
