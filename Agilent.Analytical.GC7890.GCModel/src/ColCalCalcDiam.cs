/*
 * A modal dialog that calibrates a column's inner diameter from a measured hold-up time. The
 * constructor fills the temperature, pressure and gas fields from the oven and from the gas
 * sources on the column's inlet and outlet connections. The user then types the hold-up time. OK
 * reads every field back as a raw value through qtyProvider, applies the vacuum checkbox to the
 * outlet pressure, and passes everything to FlowEngine.CalibrateColumn in Diameter mode. The
 * caller should read m_diameter only after ShowDialog returns OK.
 */
using System;
using System.Windows.Forms;
using Agilent.Analytical.GC7890;
using Agilent.Analytical.UIShared;
using Agilent.Analytical.GC7890.GCModel;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>
    /// Dialog that reads oven temperature, inlet and outlet pressures and the carrier gas from the
    /// instrument. It takes a measured hold-up time and computes the column diameter, which is left
    /// in m_diameter on OK.
    /// </summary>
    public class ColCalCalcDiam : Form
    {
        /// <summary>
        /// This keeps its starting 0, or its previous value, until a calibration succeeds. Only
        /// btnOk_Click writes it.
        /// </summary>
        public double m_diameter = 0;   // microns
        /// <summary>
        /// This supplies the inlet and outlet connections, the calculated length and diameter, and
        /// the film thickness. This dialog only reads these values and never writes them back.
        /// </summary>
        public GC_ColumnInfo m_colinfo = null;
        /// <summary>
        /// This is stored, but only the constructor reads the instrument.
        /// </summary>
        private GasChromatograph m_GC;


        /// <summary>
        /// qtyProvider was created with the components container, so disposing the container also
        /// disposes the provider.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblMeasConditions;
        private System.Windows.Forms.GroupBox gbMeasConditions;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblHoldUpTime;
        private System.Windows.Forms.TextBox tbHoldUpTime;
        private System.Windows.Forms.Label lblInstructions;
        private System.Windows.Forms.GroupBox gbGCConditions;
        private System.Windows.Forms.Label lblTemp;
        private System.Windows.Forms.TextBox tbPressureOut;
        private System.Windows.Forms.Label lblPressureOut;
        private System.Windows.Forms.TextBox tbPressureIn;
        private System.Windows.Forms.Label lblPressureIn;
        private System.Windows.Forms.TextBox tbTemp;
        private System.Windows.Forms.ComboBox cboGasType;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// This converts between the raw values used in calculations and the displayed units of the
        /// four numeric boxes, within the limits set in InitializeComponent.
        /// </summary>
        private QuantityProvider qtyProvider;
        private System.Windows.Forms.CheckBox chkVacuum;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColCalCalcDiam));
            this.lblMeasConditions = new System.Windows.Forms.Label();
            this.gbMeasConditions = new System.Windows.Forms.GroupBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblHoldUpTime = new System.Windows.Forms.Label();
            this.lblInstructions = new System.Windows.Forms.Label();
            this.gbGCConditions = new System.Windows.Forms.GroupBox();
            this.cboGasType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblPressureOut = new System.Windows.Forms.Label();
            this.lblPressureIn = new System.Windows.Forms.Label();
            this.lblTemp = new System.Windows.Forms.Label();
            this.chkVacuum = new System.Windows.Forms.CheckBox();
            this.tbPressureOut = new System.Windows.Forms.TextBox();
            this.tbPressureIn = new System.Windows.Forms.TextBox();
            this.tbTemp = new System.Windows.Forms.TextBox();
            this.tbHoldUpTime = new System.Windows.Forms.TextBox();
            this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
            this.gbMeasConditions.SuspendLayout();
            this.gbGCConditions.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMeasConditions
            // 
            resources.ApplyResources(this.lblMeasConditions, "lblMeasConditions");
            this.lblMeasConditions.Name = "lblMeasConditions";
            // 
            // gbMeasConditions
            // 
            this.gbMeasConditions.Controls.Add(this.lblMeasConditions);
            resources.ApplyResources(this.gbMeasConditions, "gbMeasConditions");
            this.gbMeasConditions.Name = "gbMeasConditions";
            this.gbMeasConditions.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblHoldUpTime
            // 
            resources.ApplyResources(this.lblHoldUpTime, "lblHoldUpTime");
            this.lblHoldUpTime.Name = "lblHoldUpTime";
            // 
            // lblInstructions
            // 
            resources.ApplyResources(this.lblInstructions, "lblInstructions");
            this.lblInstructions.Name = "lblInstructions";
            // 
            // gbGCConditions
            // 
            this.gbGCConditions.Controls.Add(this.chkVacuum);
            this.gbGCConditions.Controls.Add(this.cboGasType);
            this.gbGCConditions.Controls.Add(this.label1);
            this.gbGCConditions.Controls.Add(this.tbPressureOut);
            this.gbGCConditions.Controls.Add(this.lblPressureOut);
            this.gbGCConditions.Controls.Add(this.tbPressureIn);
            this.gbGCConditions.Controls.Add(this.lblPressureIn);
            this.gbGCConditions.Controls.Add(this.tbTemp);
            this.gbGCConditions.Controls.Add(this.lblTemp);
            resources.ApplyResources(this.gbGCConditions, "gbGCConditions");
            this.gbGCConditions.Name = "gbGCConditions";
            this.gbGCConditions.TabStop = false;
            // 
            // cboGasType
            // 
            this.cboGasType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboGasType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboGasType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGasType.FormattingEnabled = true;
            resources.ApplyResources(this.cboGasType, "cboGasType");
            this.cboGasType.Name = "cboGasType";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblPressureOut
            // 
            resources.ApplyResources(this.lblPressureOut, "lblPressureOut");
            this.lblPressureOut.Name = "lblPressureOut";
            // 
            // lblPressureIn
            // 
            resources.ApplyResources(this.lblPressureIn, "lblPressureIn");
            this.lblPressureIn.Name = "lblPressureIn";
            // 
            // lblTemp
            // 
            resources.ApplyResources(this.lblTemp, "lblTemp");
            this.lblTemp.Name = "lblTemp";
            // 
            // chkVacuum
            // 
            resources.ApplyResources(this.chkVacuum, "chkVacuum");
            this.chkVacuum.Name = "chkVacuum";
            this.chkVacuum.UseVisualStyleBackColor = true;
            // 
            // tbPressureOut
            // 
            resources.ApplyResources(this.tbPressureOut, "tbPressureOut");
            this.qtyProvider.SetMaximumValue(this.tbPressureOut, 6894757.293168362D);
            this.qtyProvider.SetMinimumValue(this.tbPressureOut, 0D);
            this.tbPressureOut.Name = "tbPressureOut";
            this.qtyProvider.SetUnitsType(this.tbPressureOut, UnitsTypes.Pressure);
            // 
            // tbPressureIn
            // 
            resources.ApplyResources(this.tbPressureIn, "tbPressureIn");
            this.qtyProvider.SetMaximumValue(this.tbPressureIn, 6894757.293168362D);
            this.qtyProvider.SetMinimumValue(this.tbPressureIn, 0D);
            this.tbPressureIn.Name = "tbPressureIn";
            this.qtyProvider.SetUnitsType(this.tbPressureIn, UnitsTypes.Pressure);
            // 
            // tbTemp
            // 
            resources.ApplyResources(this.tbTemp, "tbTemp");
            this.qtyProvider.SetMaximumValue(this.tbTemp, 400D);
            this.qtyProvider.SetMinimumValue(this.tbTemp, 0D);
            this.tbTemp.Name = "tbTemp";
            this.qtyProvider.SetUnitsType(this.tbTemp, UnitsTypes.Temperature);
            // 
            // tbHoldUpTime
            // 
            resources.ApplyResources(this.tbHoldUpTime, "tbHoldUpTime");
            this.qtyProvider.SetMaximumValue(this.tbHoldUpTime, 999.99D);
            this.qtyProvider.SetMinimumValue(this.tbHoldUpTime, 0D);
            this.tbHoldUpTime.Name = "tbHoldUpTime";
            this.qtyProvider.SetUnitsType(this.tbHoldUpTime, UnitsTypes.Time);
            // 
            // qtyProvider
            // 
            this.qtyProvider.Errors = null;
            this.qtyProvider.Tools = null;
            // 
            // ColCalCalcDiam
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbGCConditions);
            this.Controls.Add(this.gbMeasConditions);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblHoldUpTime);
            this.Controls.Add(this.tbHoldUpTime);
            this.Controls.Add(this.lblInstructions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ColCalCalcDiam";
            this.gbMeasConditions.ResumeLayout(false);
            this.gbGCConditions.ResumeLayout(false);
            this.gbGCConditions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


        /// <summary>
        /// Only the reference is copied into m_colinfo, and the constructor never reassigns
        /// colinfo.
        /// </summary>
        public ColCalCalcDiam(ref GC_ColumnInfo colinfo, GasChromatograph gc)
        {
            InitializeComponent();
            // This runs after InitializeComponent, so it replaces the checkbox text taken from the
            // resources.
            chkVacuum.Text = u18N.VACUUM;

            qtyProvider.StartupBinding();

            m_GC = gc;
            m_colinfo = colinfo;
            // The hold-up time starts at 0 and must be entered by the user.
            qtyProvider.SetRawValue(tbHoldUpTime, 0.0);

            // Each list item is a WrapEnum<GasID>, and btnOk_Click relies on this when it casts
            // SelectedItem.
            WrapEnum<GasID>.LoadList(cboGasType);
            // None is removed, so index 0 and any selection are real gases.
            WrapEnum<GasID>.RemoveItem(cboGasType.Items, GasID.None);

            // If the instrument can't be read, a message is shown but the dialog still opens with
            // the values set so far, and the user can edit them.
            try
            {
                // The value from TempAt(0) goes straight into the temperature box, whose designer
                // range is 0 to 400.
                qtyProvider.SetRawValue(tbTemp,m_GC.Oven.TempAt(0));

                // The inlet source provides both the inlet pressure and the carrier gas, read on
                // the channel that matches the inlet connection.
                GCGasSource gassource = gc.Source(m_colinfo.InletConnection);
                if (gassource != null)
                {
                    int inlet_chan = gassource.GetChannel(m_colinfo.InletConnection);
                    qtyProvider.SetRawValue(tbPressureIn, gassource.GetPressure(inlet_chan));
                    cboGasType.Text = GCLists.GasIds.Display(gassource.Gas(inlet_chan));
                }
                else
                {
                    // With no source on this connection, the pressure is left for the user to
                    // enter.
                    qtyProvider.SetRawValue(tbPressureIn, 0);
                    cboGasType.SelectedIndex = 0;
                }

                // The variable is reused for the outlet source. Only the pressure is taken from
                // it, and the gas stays as the inlet set it.
                gassource = gc.Source(m_colinfo.OutletConnection);
                if (gassource != null)
                {
                    int outlet_chan = gassource.GetChannel(m_colinfo.OutletConnection);
                    qtyProvider.SetRawValue(tbPressureOut, gassource.GetPressure(outlet_chan));
                }
                else
                {
                    qtyProvider.SetRawValue(tbPressureOut, 0);
                }

                // The checkbox follows the configured outlet; the user may change it before OK.
                chkVacuum.Checked = m_colinfo.OutletConnection == PneumaticConnectionEnum.Vacuum;
            }
            catch
            {
                // Fields filled before the failure keep their values. For example, if the outlet
                // read throws, the temperature, inlet pressure and gas are still shown.
                MessageBox.Show(i18N.CAL_ERR_UnableToAccessGC);
            }
        }


        private void btnOk_Click(object sender, EventArgs e) {
            try {
                // The same variable is passed as both the out flow and the input flow, so the
                // input is always 0. The flow that comes out is not used afterwards.
                double flow = 0;
                // These raw values are in the base units that qtyProvider converts from the
                // display. The hold-up time defaults to 0 if the user changed nothing.
                double hold_up_time = qtyProvider.GetRawValue(tbHoldUpTime);
                double pi = qtyProvider.GetRawValue(tbPressureIn);
                double po = qtyProvider.GetRawValue(tbPressureOut);
                // For a vacuum outlet, FlowEngine.PNTP is subtracted from the outlet pressure;
                // otherwise the value is used as read.
                if (chkVacuum.Checked)
                    po -= FlowEngine.PNTP;
                double t = qtyProvider.GetRawValue(tbTemp);
                // With no selection this throws, and the catch below shows the message and keeps
                // the dialog open.
                GasID Gas = ((WrapEnum<GasID>)cboGasType.SelectedItem).Value;

                // Holding exactly Ctrl+Shift while clicking OK shows the hold-up time the current
                // settings would give, then returns without calibrating or closing.
                if (Control.ModifierKeys == (Keys.Shift | Keys.Control)) {
                    // This computes the hold-up time that the same pressures, temperature, gas and
                    // column data would give, so it can be compared with the measured value.
                    double current_hold_up_time = FlowEngine.ColumnHoldup(pi, po, t, m_colinfo, Gas);
                    MessageBox.Show("Current settings holdup: " + Units.RawToFormat(current_hold_up_time, qtyProvider.GetUnitsType(tbHoldUpTime), true), "Debug");
                    return;
                }

                // The calculation starts from the column's current calculated length, diameter and
                // film thickness. The result is in metres and is scaled to microns below, e.g.
                // 0.00025 becomes 250.
                double diameter;
                // The column's current calculated diameter is passed in alongside the measured
                // hold-up time, and a new diameter comes back in metres.
                if (!FlowEngine.CalibrateColumn(out flow, out diameter, pi, po, t, m_colinfo.CalculatedLength, m_colinfo.CalculatedDiameter, m_colinfo.FilmThickness, Gas, FlowEngine.PNTP, flow, hold_up_time, FlowEngine.CalibrationMode.Diameter)) {
                    // If the calculation fails, the dialog stays open and m_diameter is unchanged.
                    MessageBox.Show(i18N.CAL_ERR_CantCalculate);
                    return;
                }
                // 	   convert to correct units 
                m_diameter = diameter * 1e6;

            }
            catch (Exception ex) {
                // Any exception from reading the fields or from the calculation is shown as its
                // message, and the dialog stays open with m_diameter unchanged.
                MessageBox.Show(ex.Message);
                return;
            }
            // Only reached after a successful calculation.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }


        /// <summary>
        /// The designer also gives this button DialogResult.Cancel. Closing here leaves m_diameter
        /// as it was.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
