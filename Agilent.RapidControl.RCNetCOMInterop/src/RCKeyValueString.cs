/*
 * Holds a string value under a string ID as a COM-visible pair. Both properties just read and
 * write their backing fields with no checks, so either may be null.
 */
using System;

using System.Runtime.InteropServices;
using Agilent.RapidControl.KeyValueInterfaces;   //--for IRCKeyValueString.
namespace Agilent.RapidControl
{
    /// <summary>
    /// With ClassInterfaceType.None, COM clients reach these members only through the interfaces
    /// the class implements.
    /// </summary>
    [ComVisible(true)]
    [Guid("F4A9ABCD-C55A-4488-8EEC-61A1B72AD806")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RCKeyValueString : IRCKeyValueString
    {
        private string m_ID;
        private string m_Value;

        #region IRCKeyValueString Members

        public string Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                m_Value = value;
            }
        }

        #endregion

        #region IRCKeyValue Members

        public string ID
        {
            get
            {
                return m_ID;
            }
            set
            {
                m_ID = value;
            }
        }

        #endregion

    }
}
