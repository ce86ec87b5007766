/*
 * Hands event handlers one message string through the public m_strMessage field.
 */
using System;

namespace Agilent.MassSpectrometry.MSDChem
{
    public class MessageChangeEventArgs : EventArgs
    {
        public string m_strMessage;

        public MessageChangeEventArgs(string strMessage)
        {
            m_strMessage = strMessage;
        }
    }
}
