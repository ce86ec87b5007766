/*
 * Edits the wait time of a WaitCommand through one text box, showing the stored value divided by
 * 60 as minutes and storing the edited minutes times 60 back. The SamplerCommand setter fills the
 * text directly, and InitializeFromConfig passes the same value and its units to qtyProvider. The
 * text box's Validated event writes the provider's value into the shared command.
 */
using System;
using System.Windows.Forms;
using Agilent.Analytical.UIShared;

namespace Agilent.Analytical.Als.InjectorProgramming
{
    public partial class WaitSetpointsControl : UserControl, ISamplerCommandEditor
    {
        #region Fields...

        #region Data Members...

        #endregion

        #endregion Fields...

        #region Methods...

        #region Constructors...

        public WaitSetpointsControl()
        {
            InitializeComponent();

            qtyProvider.StartupBinding();
            this.qtyProvider.StateChanged += new EventHandler<EventArgs>(qtyProvider_StateChanged);

            // Gives m_waitCommand a default, so InitializeFromConfig and the Validated handler
            // never dereference null.
            this.SamplerCommand = new WaitCommand();
        }

        #endregion Constructors...

        #region Accessors...

        [CLSCompliant(false)]
        public ISamplerCommand SamplerCommand
        {
            get { return m_waitCommand; }
            set
            {
                WaitCommand newWaitCommand = value as WaitCommand;

                // A null value or any other command type is ignored, which keeps the current
                // command and text.
                if (newWaitCommand != null)
                {
                    m_waitCommand = newWaitCommand;
                    // For example, a WaitTime of 90 shows as 1.5.
                    txtWaitTime.Text = (m_waitCommand.WaitTime/60.0).ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
            }
        }

        [CLSCompliant(false)]
        public AlsSamplePrepConfig AlsConfig
        {
            get { return m_alsConfig; }
            set { m_alsConfig = value; }
        }

        #endregion Accessors...

        #region Event handlers...

        void qtyProvider_StateChanged(object sender, EventArgs e)
        {
        }

        #endregion Event handlers...

        #region Functionality...

        #region Public

        public override bool ValidateChildren()
        {
            // The result comes only from the provider's check, not from the base child-control
            // validation.
            return qtyProvider.AreOK();
        }

        public void InitializeFromConfig()
        {
            qtyProvider.SetDisplayUnits(this.txtWaitTime, GC7890.u18N.minute);
            qtyProvider.SetRawValue(this.txtWaitTime, (m_waitCommand.WaitTime / 60.0));
        }

        #endregion Public

        #region Protected

        #endregion Protected

        #region Private
        void txtWaitTime_Validated(object sender, EventArgs e)
        {
            // The int cast truncates, so 1.505 minutes gives 90.3 and is stored as 90.
            m_waitCommand.WaitTime = (int)(qtyProvider.GetRawValue(txtWaitTime) * 60);
        }

        #endregion Private

        #endregion Functionality...

        #endregion Methods...
    }
}
