/*
 * Computes a column's length from a measured holdup time. The constructor fills in temperature,
 * inlet and outlet pressure, carrier gas and the vacuum flag by reading the live GC for the
 * column's inlet and outlet connections. btnOk_Click reads these back through the quantity
 * provider, asks FlowEngine.CalibrateColumn for the length and stores it in m_length. Holding
 * Shift+Ctrl while clicking OK shows the holdup FlowEngine predicts for the current settings
 * instead, and leaves the dialog open.
 */
using System;
using System.Windows.Forms;
using Agilent.Analytical.GC7890;
using Agilent.Analytical.UIShared;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
    public partial class ColCalCalcLen : Form
    {

        /// <summary>
        /// Set only on a successful calibration; it stays 0 if the dialog is cancelled or
        /// calibration fails.
        /// </summary>
        public double m_length = 0;
        public GC_ColumnInfo m_colinfo;

        #region Private Attributes
        private GasChromatograph m_GC;
        #endregion Private Attributes

        public ColCalCalcLen(ref GC_ColumnInfo colinfo, GasChromatograph gc)
        {
            InitializeComponent();
            chkVacuum.Text = u18N.VACUUM;
            qtyProvider.StartupBinding();

            m_GC = gc;
            m_colinfo = colinfo;

            qtyProvider.SetRawValue(tbHoldUpTime, 0.0);

            // The gas list comes from the GasID enum with None removed, so index 0 is the first
            // real gas.
            WrapEnum<GasID>.LoadList(cboGasType);
            //remove the first item, because it is the None option
            WrapEnum<GasID>.RemoveItem(cboGasType.Items, GasID.None);

            // If reading the GC fails, a message is shown, but the form is still built with
            // whatever values were set before the failure.
            try
            {
                // it is assumed that the above operations suceeded because the parent
                // form is calling the other form and expects no exceptions to be thrown
                // Temp
                qtyProvider.SetRawValue(tbTemp, m_GC.Oven.TempAt(0.0));
                // GasSourceInlet
                GCGasSource gassource = gc.Source(m_colinfo.InletConnection);
                // When the inlet connection has no source, pressure falls back to 0 and the gas to
                // the first list item.
                if (gassource != null)
                {
                    int channel = gassource.GetChannel(m_colinfo.InletConnection);
                    qtyProvider.SetRawValue(tbPressureIn, gassource.GetPressure(channel));
                    cboGasType.Text = GCLists.GasIds.Display(gassource.Gas(channel));
                }
                else
                {
                    qtyProvider.SetRawValue(tbPressureIn, 0.0);
                    cboGasType.SelectedIndex = 0;
                }
                // GasSourceOutlet
                GCGasSource gassourceout = gc.Source(m_colinfo.OutletConnection);
                if (gassourceout != null)
                {
                    int channel = gassourceout.GetChannel(m_colinfo.OutletConnection);
                    qtyProvider.SetRawValue(tbPressureOut, gassourceout.GetPressure(channel));
                }
                else
                {
                    qtyProvider.SetRawValue(tbPressureOut, 0.0);
                }
                // The check box mirrors the outlet connection; btnOk_Click uses it to shift the
                // outlet pressure.
                chkVacuum.Checked = (m_colinfo.OutletConnection == PneumaticConnectionEnum.Vacuum);
            }
            catch
            {
                MessageBox.Show(i18N.CAL_ERR_UnableToAccessGC);
            }
        }

        #region Private Methods

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Calculate column Length using the form's values
                //-------------------------------------------------
                double lin = 0.0;
                double holdup = qtyProvider.GetRawValue(tbHoldUpTime);
                double inletPressure = qtyProvider.GetRawValue(tbPressureIn);
                double outletPressure = qtyProvider.GetRawValue(tbPressureOut);
                // With vacuum checked, FlowEngine.PNTP is subtracted from the entered outlet
                // pressure before either calculation.
                if (chkVacuum.Checked)
                    outletPressure -= FlowEngine.PNTP;

                double temp = qtyProvider.GetRawValue(tbTemp);
                GasID gas = (cboGasType.SelectedItem as WrapEnum<GasID>).Value;

                // Only exactly Shift+Ctrl selects the diagnostic path; adding Alt falls through to
                // calibration.
                if (Form.ModifierKeys == (Keys.Shift | Keys.Control))
                {
                    double holdupCalc = FlowEngine.ColumnHoldup(inletPressure,
                        outletPressure, temp, m_colinfo, gas);
                    System.Windows.Forms.MessageBox.Show("Current settings holdup: " + Units.RawToFormat(holdupCalc, qtyProvider.GetUnitsType(this.tbHoldUpTime), true), "Debug");
                    return;
                }
                else
                {
                    double measuredSuperLin;

                    // lin starts at 0.0 and is passed both as an input and as an out result. The
                    // column's calculated length, calculated diameter and film thickness seed the
                    // calculation in Speed mode, and a false return keeps the dialog open.
                    if (!FlowEngine.CalibrateColumn(out measuredSuperLin, out lin, inletPressure, outletPressure,
                            temp, m_colinfo.CalculatedLength, m_colinfo.CalculatedDiameter,
                            m_colinfo.FilmThickness, gas, FlowEngine.PNTP, lin, holdup, FlowEngine.CalibrationMode.Speed))
                    {
                        System.Windows.Forms.MessageBox.Show(i18N.CAL_ERR_CantCalculate);
                        return;
                    }
                    // Scaled by 100, so a returned 30.0 becomes m_length 3000.
                    m_length = measuredSuperLin*100.0;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one thrown while reading a quantity, shows its message
                // and keeps the dialog open.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// The designer also gives this button DialogResult.Cancel; the handler sets it explicitly
        /// and closes the form.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion Private Methods
    }
}
