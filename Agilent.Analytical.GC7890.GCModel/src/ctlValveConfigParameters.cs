/*
 * Cell editor for a DataGridView that edits a variable valve configuration. It shows a loop-volume
 * box for gas-sampling valves, or a step-time box and a BCD check for multi-position valves. The
 * ValveConfiguration setter loads a valve into the matching group box and moves that box into
 * view. The getter copies the edited values back into the same object. Text and check changes
 * raise a dirty flag that is passed to the grid only when it changes, and the grid reads the cell
 * text through ValveFormatter.
 */
using System;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Agilent.Analytical.WS7890.Client;
using Agilent.Analytical.GC7890.GCModel;
using Agilent.Analytical.GC7890.WSMetadata;

namespace Agilent.Analytical.GC7890.GCModel
{
    // To create this control, inherit from the UserControl and implement IDataGridViewEditingControl
    public class ctlValveConfigParameters : UserControl, IDataGridViewEditingControl {

        // We need to stash things that come in through interface methods until
        // the EditControl gets added to the grid.
        DataGridView m_dataGridView;
        /// <summary>
        /// Backing value for EditingControlValueChanged. The ValveConfiguration setter also sets it
        /// directly to silence notifications while it loads values.
        /// </summary>
        bool m_isDirty = false;
        int m_rowIndex = 0;
        /// <summary>
        /// Null until a valve is assigned; the getter then creates a valve of type None.
        /// </summary>
        VariableConfigurationValve m_cfg = null;

        public ctlValveConfigParameters() {
            InitializeComponent();
            qtyProvider.StartupBinding();
            qtyProvider.SetDisplayUnits(txtLoopVolume, u18N.milliLiters);
            qtyProvider.SetRange(txtLoopVolume, Supplier.Current.Valves.LoopVolume.Minimum, Supplier.Current.Valves.LoopVolume.Maximum);
            qtyProvider.SetDisplayUnits(txtStepTime, u18N.second);
            // Step time is stored raw as seconds times StepTimeMultiplier and shown divided by it.
            // The allowed range is therefore 1 to 100 seconds: a displayed 2 s is a raw 2 ×
            // StepTimeMultiplier.
            qtyProvider.SetDisplayMultiplier(txtStepTime, 1.0 / ValveFormatter.StepTimeMultiplier);
            qtyProvider.SetRange(txtStepTime, 1 * ValveFormatter.StepTimeMultiplier, 100 * ValveFormatter.StepTimeMultiplier);
        }
        
        // All of these need to get set whenever an inner control value changes
        void ValueChangedHandler(object sender, EventArgs e) {
            // Wired to every inner text and check change. It goes through the property, so the
            // grid is told only when the flag actually changes.
            this.EditingControlValueChanged = true;
        }

        #region Public interface
        // public property used to manipulate value
        public VariableConfigurationValve ValveConfiguration {
            // Before reading, ValidateChildren runs; then only the fields for the valve's current
            // type are read back. A valve of any other type is returned as it is.
            get {
                if (m_cfg == null) {
                    m_cfg = new VariableConfigurationValve();
                    m_cfg.Type = ValveType.None;
                }
                else if (m_cfg.Type == ValveType.GasSampling) {
                    ValidateChildren();
                    m_cfg.LoopVolume = qtyProvider.GetRawValue(txtLoopVolume);
                }
                else if (m_cfg.Type == ValveType.MultiPosition) {
                    ValidateChildren();
                    m_cfg.StepTime = qtyProvider.GetRawValue(txtStepTime);
                    m_cfg.BCDInverted = chkInvertBCD.Checked;
                }

                return m_cfg;
            }
            // While the flag is held true, the change events fired by loading values find it
            // already set and do not notify the grid; it is then cleared directly. A type other
            // than gas sampling or multi-position leaves the group boxes where they were.
            set {
                this.m_cfg = value;
                m_isDirty = true;

                switch (m_cfg.Type) {
                    case ValveType.GasSampling:
                        qtyProvider.SetRawValue(txtLoopVolume, m_cfg.LoopVolume);
                        SwapControls(this.grpGSVValve, this.grpMPValve);
                        break;
                    case ValveType.MultiPosition:
                        qtyProvider.SetRawValue(txtStepTime, m_cfg.StepTime);
                        chkInvertBCD.Checked = m_cfg.BCDInverted;
                        SwapControls(this.grpMPValve, this.grpGSVValve);
                        break;
                    default: break;
                }
                m_isDirty = false;
            }
        }

        // Takes the current group box and hides it, makes the new one visible
        // and grows or shrinks our parent to fit it.
        void SwapControls(Control incoming, Control outgoing) {
            // The control's size becomes the incoming box's minimum size plus a 10-pixel margin.
            // For the multi-position box, 169×95 gives 179×105.
            Size newSize =  incoming.MinimumSize;
            newSize.Width += 10;
            newSize.Height += 10;
            MinimumSize = newSize;

            // The outgoing box is moved off-screen to negative coordinates and disabled, not
            // hidden; the incoming box sits at (5, 5).
            outgoing.Location = new Point(-outgoing.Size.Width, -outgoing.Size.Height);
            incoming.Location = new Point(5, 5);
            outgoing.Enabled = false;
            incoming.Enabled = true;
            incoming.Focus();
            Size = newSize;
        }

        /// <summary>
        /// Grid cell styles are not applied; the control keeps its own colours.
        /// </summary>
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle) {
        }
        public DataGridView EditingControlDataGridView {
            get {
                return m_dataGridView; 
            }
            set { 
                m_dataGridView = value; 
            }
        }
        // return the string value of the field
        public object EditingControlFormattedValue {
            get {
                // Reading the formatted value first runs the ValveConfiguration getter, so the
                // string reflects the current edits.
                return ValveFormatter.ValveFormat(this.ValveConfiguration);
            }
            set {
                // Only a valve is taken: under Mono the grid hands back the control's own text.
                if (value is VariableConfigurationValve)
                    this.ValveConfiguration = (VariableConfigurationValve)value;
            }
        }
        public int EditingControlRowIndex {
            get {
                return m_rowIndex;
            }
            set {
                m_rowIndex = value;
            }
        }
        public bool EditingControlValueChanged {
            get {
                return m_isDirty;
            }
            // Notifying the grid requires EditingControlDataGridView to be assigned already.
            set {
                if (value != m_isDirty) {
                    m_isDirty = value;
                    this.EditingControlDataGridView.NotifyCurrentCellDirty(value);
                }
            }
        }
        /// <summary>
        /// Return and Escape are left to the grid (false); every other key is kept by this control.
        /// </summary>
        public bool EditingControlWantsInputKey(Keys key, 
            bool dataGridViewWantsInputKey) {
            switch(key & Keys.KeyCode) {
                case Keys.Return: 
                    {
                        // allow return and don't end editing
                        return false;
                    }
                case Keys.Escape: 
                    {
                        // allow escape key, but revert changes
                        this.EditingControlValueChanged = false;
                        return false;
                    }
            }
            // let grid handle keys for all other cases
            return true;
        }
        public Cursor EditingPanelCursor {
            get {
                return base.Cursor;
            }
        }
        public object GetEditingControlFormattedValue(
            DataGridViewDataErrorContexts context) {
            return this.EditingControlFormattedValue;
        }
        /// <summary>
        /// Nothing is prepared; selectAll is ignored.
        /// </summary>
        public void PrepareEditingControlForEdit(bool selectAll) {
        }
        public bool RepositionEditingControlOnValueChange {
            get {
                return false;
            }
        }
        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpMPValve;
        private System.Windows.Forms.CheckBox chkInvertBCD;
        private System.Windows.Forms.TextBox txtStepTime;
        private System.Windows.Forms.Label lblStepTime;
        private System.Windows.Forms.GroupBox grpGSVValve;
        private System.Windows.Forms.TextBox txtLoopVolume;
        private Agilent.Analytical.UIShared.QuantityProvider qtyProvider;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both group boxes are added to the control; SwapControls later chooses which one is
        /// shown. Their MinimumSize values set the control's size, and every text and check change
        /// is wired to ValueChangedHandler.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlValveConfigParameters));
            this.grpMPValve = new System.Windows.Forms.GroupBox();
            this.chkInvertBCD = new System.Windows.Forms.CheckBox();
            this.txtStepTime = new System.Windows.Forms.TextBox();
            this.lblStepTime = new System.Windows.Forms.Label();
            this.grpGSVValve = new System.Windows.Forms.GroupBox();
            this.txtLoopVolume = new System.Windows.Forms.TextBox();
            this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
            this.grpMPValve.SuspendLayout();
            this.grpGSVValve.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpMPValve
            // 
            this.grpMPValve.BackColor = System.Drawing.Color.LemonChiffon;
            this.grpMPValve.Controls.Add(this.chkInvertBCD);
            this.grpMPValve.Controls.Add(this.txtStepTime);
            this.grpMPValve.Controls.Add(this.lblStepTime);
            resources.ApplyResources(this.grpMPValve, "grpMPValve");
            this.grpMPValve.MinimumSize = new System.Drawing.Size(169, 95);
            this.grpMPValve.Name = "grpMPValve";
            this.grpMPValve.TabStop = false;
            // 
            // chkInvertBCD
            // 
            resources.ApplyResources(this.chkInvertBCD, "chkInvertBCD");
            this.chkInvertBCD.Name = "chkInvertBCD";
            this.chkInvertBCD.UseVisualStyleBackColor = true;
            this.chkInvertBCD.CheckedChanged += new System.EventHandler(this.ValueChangedHandler);
            // 
            // txtStepTime
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtStepTime, Agilent.Analytical.UIShared.UnitsTypes.Dimensionless);
            resources.ApplyResources(this.txtStepTime, "txtStepTime");
            this.txtStepTime.Name = "txtStepTime";
            this.txtStepTime.TextChanged += new System.EventHandler(this.ValueChangedHandler);
            // 
            // lblStepTime
            // 
            resources.ApplyResources(this.lblStepTime, "lblStepTime");
            this.lblStepTime.Name = "lblStepTime";
            // 
            // grpGSVValve
            // 
            this.grpGSVValve.BackColor = System.Drawing.Color.LemonChiffon;
            this.grpGSVValve.Controls.Add(this.txtLoopVolume);
            resources.ApplyResources(this.grpGSVValve, "grpGSVValve");
            this.grpGSVValve.MinimumSize = new System.Drawing.Size(169, 70);
            this.grpGSVValve.Name = "grpGSVValve";
            this.grpGSVValve.TabStop = false;
            // 
            // txtLoopVolume
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtLoopVolume, Agilent.Analytical.UIShared.UnitsTypes.Dimensionless);
            resources.ApplyResources(this.txtLoopVolume, "txtLoopVolume");
            this.txtLoopVolume.MinimumSize = new System.Drawing.Size(100, 20);
            this.txtLoopVolume.Name = "txtLoopVolume";
            this.txtLoopVolume.TextChanged += new System.EventHandler(this.ValueChangedHandler);
            // 
            // qtyProvider
            // 
            this.qtyProvider.Errors = null;
            this.qtyProvider.Tools = null;
            // 
            // ctlValveConfigParameters
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.grpGSVValve);
            this.Controls.Add(this.grpMPValve);
            this.Name = "ctlValveConfigParameters";
            this.grpMPValve.ResumeLayout(false);
            this.grpMPValve.PerformLayout();
            this.grpGSVValve.ResumeLayout(false);
            this.grpGSVValve.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
