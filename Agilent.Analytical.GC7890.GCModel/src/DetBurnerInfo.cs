using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Agilent.Analytical.UIShared;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>
	/// This class allows configuration of parameters for a detector
    /// </summary>
    public class DetBurnerInfo : GCComponentEditor
    {
		#region Variables
		private GCDetector m_Detector = null;
        private IContainer components;
        private ModuleInfo infoMakeup;
		private TextBox txtLitOffset;
        private Label lblLitOffset;
        private QuantityProvider qtyProvider;
		private ToolTip toolTip;
        private Label lblDetLocation;
		#endregion variables

		#region Adjust Resources

		/// <summary>
		/// Handles Events, sends events to the QuantityProvider class for initiialization
		/// </summary>
		private DetBurnerInfo()
		{
			InitializeComponent();

			// association with QuantityProvider needs to be setup 
			// before exiting constructor...
			qtyProvider.StartupBinding();
			// Quantity state changes are forwarded through the same handler as the makeup gas
			// changes.
			qtyProvider.StateChanged += new EventHandler<EventArgs>(comp_StateChanged);
		}

        /// <summary>
        /// Called by MethodEditor form, in order to check for input problems
        /// </summary>
        /// <returns></returns>
        public override bool ValidateChildren()
        {
            // Only the quantity provider is asked; the makeup gas choice is not checked here.
            return qtyProvider.AreOK();
        }

		protected void Shutdown()
		{
			// Clearing Tag makes any later Extract return without writing.
			Tag = null;
			qtyProvider.ShutdownBinding();
		}
		#endregion Adjust Resources

		#region Constructors, Initializers
		public DetBurnerInfo(GCDetector det)
			: this()
		{
			m_Detector = det;
			// Tag holds the detector's VariableConfiguration, not the detector; Extract casts it
			// back to that type.
			this.Tag = det.VariableConfiguration;
            lblDetLocation.Text = ModulesConfig.DetectorPosition(det.Id);
            // Created in code rather than by the designer, so it is not in components. It is
            // disposed as a child control.
            infoMakeup = new ModuleInfo( det.Name, i18N.MAKEUP, det.VariableConfiguration.MakeupGas );
            this.Controls.Add(infoMakeup); 
			// TabIndex 0 puts the makeup gas first in tab order.
			infoMakeup.TabIndex = 0;
            // total control relayout...
            infoMakeup.Top = 4 + lblDetLocation.Bottom;
            infoMakeup.DeleteGasChoices(new GasID[] { GasID.nh3 });
            infoMakeup.SelectGas(det.VariableConfiguration.MakeupGas);

            // if detector is an FPD or NPD, hide the controls
            if (det.TypeId == DeviceTypeID.FPD || det.TypeId == DeviceTypeID.NPD)
            {
                // Both branches hide the text box; the detector type only decides whether the
                // label shows.
                txtLitOffset.Visible = false;
                lblLitOffset.Visible = false;
            }
            else
            {
                txtLitOffset.Visible = false;
                lblLitOffset.AutoSize = true;
                lblLitOffset.Text = i18N.SET_LIT_OFFSET;
                lblLitOffset.Font = new Font(lblLitOffset.Font, FontStyle.Bold);
                // Computed after AutoSize, Text and Font are set, so Width is final. Example:
                // Width 400 and label width 120 give Left 270, a 10 px right margin.
                lblLitOffset.Left = this.Width - lblLitOffset.Width - 10;
            }

			infoMakeup.StateChanged += new EventHandler<EventArgs>(comp_StateChanged);
		}
        #endregion Constructors, Initializers

        #region INotifyChildFormIsBeingSaved
        /// <summary>
        /// Take values from this component editor, and tell the underlying model object
        /// to save them -- make model object reflect what is in this component editor
        /// </summary>
        public override void Extract()
        {
            VariableConfigurationDetector theVariableConfiguration = Tag as VariableConfigurationDetector;

            if (theVariableConfiguration == null)
                return;

            // Only the makeup gas is written back.
            theVariableConfiguration.MakeupGas = infoMakeup.GasSelected;
        }
        #endregion INotifyChildFormIsBeingSaved

        #region Component Designer generated code

        /// <summary>
        /// Release any unmanaged resources used by this control
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // remove event handlers, unhook controls from quantity providers
                Shutdown();

                // free native resources
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// This initializes components for this control
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetBurnerInfo));
            this.txtLitOffset = new System.Windows.Forms.TextBox();
            this.lblLitOffset = new System.Windows.Forms.Label();
            this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.lblDetLocation = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtLitOffset
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtLitOffset, Agilent.Analytical.UIShared.UnitsTypes.Dimensionless);
            resources.ApplyResources(this.txtLitOffset, "txtLitOffset");
            this.txtLitOffset.Name = "txtLitOffset";
            // 
            // lblLitOffset
            // 
            resources.ApplyResources(this.lblLitOffset, "lblLitOffset");
            this.lblLitOffset.Name = "lblLitOffset";
            // 
            // qtyProvider
            // 
            this.qtyProvider.Errors = null;
            this.qtyProvider.Tools = null;
            // 
            // lblDetLocation
            // 
            resources.ApplyResources(this.lblDetLocation, "lblDetLocation");
            this.lblDetLocation.Name = "lblDetLocation";
            // 
            // DetBurnerInfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblDetLocation);
            this.Controls.Add(this.lblLitOffset);
            this.Controls.Add(this.txtLitOffset);
            this.Name = "DetBurnerInfo";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Component Designer generated code
    }
}
