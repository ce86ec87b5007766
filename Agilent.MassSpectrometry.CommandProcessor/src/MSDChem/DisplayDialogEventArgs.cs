/*
 * Describes a dialog for an event handler to show: a Form, a CommonDialog, or the parts of a
 * message box. Each constructor fills only its own fields and leaves the rest null or default, so
 * a handler can tell the kind by which property is set. IsModal comes from the caller for a Form,
 * is always true for a CommonDialog and is false for a message box. Parent is the only property
 * that can change after construction.
 */
using System;
using System.Windows.Forms;

namespace Agilent.MassSpectrometry.MSDChem
{
    public class DisplayDialogEventArgs : EventArgs
    {
        private Form m_dialog;
        private CommonDialog m_commonDialog;
        private string m_Message;
        private string m_Title;
        private MessageBoxButtons m_Buttons;
        private MessageBoxIcon m_Icon;
        private IWin32Window m_parentWindow;
        /// <summary>
        /// Defaults to true; only the Form and message-box constructors set a different value.
        /// </summary>
        private bool m_bIsModal = true;

        public DisplayDialogEventArgs(Form formDialog, bool bIsModal)
        {
            m_dialog = formDialog;
            m_bIsModal = bIsModal;
        }

        public DisplayDialogEventArgs(CommonDialog commonDialog)
        {
            m_commonDialog = commonDialog;
            m_bIsModal = true;
        }

        public DisplayDialogEventArgs(string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            m_Message = message;
            m_Title = title;
            m_Buttons = buttons;
            m_Icon = icon;
            m_bIsModal = false;
        }

        public Form Dialog
        {
            get {return m_dialog;}
        }

        public CommonDialog CommonDialog
        {
            get { return m_commonDialog; }
        }

        public string Message
        {
            get { return m_Message; }
        }

        public string Title
        {
            get { return m_Title; }
        }

        public MessageBoxButtons Buttons
        {
            get { return m_Buttons; }
        }

        public MessageBoxIcon Icon
        {
            get { return m_Icon; }
        }

        public bool IsModal
        {
            get { return m_bIsModal; }
        }

        public IWin32Window Parent
        {
            get { return m_parentWindow; }
            set { m_parentWindow = value; }
        }
    }
}
