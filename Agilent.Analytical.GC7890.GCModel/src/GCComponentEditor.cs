using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Agilent.Analytical.WS7890.Client;
using DevExpress.XtraTab;

namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>
    /// Base of every method and configuration page: holds the GC being edited, the read-only
    /// state and the owning MethodEditor, and passes state changes up to whoever listens.
    /// </summary>
    public class GCComponentEditor : UserControl, IGCComponentEditor
    {
        protected GasChromatograph m_GC;
        protected bool m_bReadOnlyMethod;
        private MethodEditor m_methodEditor;

        public event EventHandler<EventArgs> StateChanged;

        /// <summary>
        /// Writes the page's controls into m_GC.
        /// </summary>
        public virtual void Extract() { }

        /// <summary>
        /// Reloads the page from m_GC (the GC may have changed underneath).
        /// </summary>
        public virtual void Renew()
        {
            GC = m_GC;
        }

        [Browsable(false), DefaultValue(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ReadOnlyMode
        {
            get { return m_bReadOnlyMethod; }
            set
            {
                m_bReadOnlyMethod = value;
                EnableEditing(!value);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), DefaultValue((string)null)]
        public virtual GasChromatograph GC
        {
            get { return m_GC; }
            set { m_GC = value; }
        }

        public virtual string Label { get { return Name; } }

        public virtual string HelpTopic { get { return string.Empty; } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DefaultValue((string)null)]
        public virtual MethodEditor theMethodEditor
        {
            get { return m_methodEditor; }
            set { m_methodEditor = value; }
        }

        public virtual void EnableEditing(bool bEnabled)
        {
            m_bReadOnlyMethod = !bEnabled;
            Utility.DoEnableEditing(this, bEnabled);
        }

        public virtual void DistributeStatusInfo(StatusEx statusEx) { }

        /// <summary>
        /// Called when liners, syringes or columns changed on the instrument.
        /// </summary>
        public virtual void ConsumablesChanged() { }

        /// <summary>
        /// Validates the sub-pages of a page that hosts other editors.
        /// </summary>
        protected virtual bool ValidateSubcomponents()
        {
            return ValidateChildren();
        }

        public virtual void OnStateChanged(EventArgs e)
        {
            EventHandler<EventArgs> handler = StateChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Handler for the StateChanged event of a child editor or quantity provider.
        /// </summary>
        protected virtual void comp_StateChanged(object sender, EventArgs e)
        {
            OnStateChanged(e);
        }

        /// <summary>
        /// Shows the liner installed in the inlet as a button in the panel.
        /// </summary>
        protected void AddLinerButton(GCInlet inlet, FlowLayoutPanel panel)
        {
            if (inlet == null || panel == null)
            {
                return;
            }
            const string name = "btnLiner";
            Control[] old = panel.Controls.Find(name, false);
            foreach (Control c in old)
            {
                panel.Controls.Remove(c);
                c.Dispose();
            }
            AgGCDB.Liner liner = inlet.Liner;
            if (liner == null || string.IsNullOrEmpty(liner.Description))
            {
                return;
            }
            Button button = new Button();
            button.Name = name;
            button.AutoSize = true;
            button.FlatStyle = FlatStyle.Flat;
            button.Text = liner.Description;
            new ToolTip().SetToolTip(button, string.Format("{0} {1}", liner.PartNumber, liner.Manufacturer).Trim());
            panel.Controls.Add(button);
        }

        /// <summary>
        /// Validates every page of a tab control and marks each page's header; true if all are
        /// valid.
        /// </summary>
        public static bool ValidateXtraTab(XtraTabControl tabber)
        {
            bool retval = true;
            if (tabber == null)
            {
                return retval;
            }
            foreach (XtraTabPage page in tabber.TabPages)
            {
                foreach (Control control in page.Controls)
                {
                    UserControl ctl = control as UserControl;
                    if (ctl is IGCComponentEditor)
                    {
                        bool isValid = ctl.ValidateChildren();
                        MarkTabValidity(page, isValid);
                        retval &= isValid;
                        break;
                    }
                }
            }
            return retval;
        }

        public static void MarkTabValidity(XtraTabPage page, bool isValid)
        {
            if (page == null)
            {
                return;
            }
            page.Appearance.Header.BackColor = isValid ? Color.Empty : MethodEditor.AlarmColorTab;
            if (page.Parent != null)
            {
                page.Parent.Invalidate();
            }
        }
    }
}
