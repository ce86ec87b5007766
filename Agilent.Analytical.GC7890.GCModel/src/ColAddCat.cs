/*
 * Collects a new column catalog entry in a dialog. The constructor narrows the input ranges and
 * preloads capillary defaults. The OK handler checks that the three text fields are filled, reads
 * the numeric boxes through the quantity provider, scales them and stores them in the public
 * fields. Those fields hold a valid entry only when the dialog closes with OK. Choosing the packed
 * type hides the dimension group and sets its three values to zero.
 */
using System;
using System.Windows.Forms;

namespace Agilent.Analytical.GC7890.GCModel
{
    public partial class ColAddCat : Form
    {
        #region Public Attributes
        /// <summary>
        /// Filled by btnOk_Click; when DialogResult is OK, the three text fields are never empty.
        /// </summary>
        public string m_manufacturer;
        public string m_modelnum;
        public string m_description;
        /// <summary>
        /// For capillary columns these hold scaled values: length ×100, diameter ×1e6, film ×1e8 of
        /// the raw quantities. Packed columns store 0.0 in all three.
        /// </summary>
        public double m_nomlength;
        public double m_nomdiameter;
        public double m_filmthickness;
        public double m_maxtemp;
        #endregion Public Attributes

        #region Public Methods
        /// <summary>
        /// Constructor
        /// </summary>
        public ColAddCat()
        {
            InitializeComponent();

            // Called after InitializeComponent, which creates the text boxes that the SetRange and
            // SetRawValue calls below refer to.
            qtyProvider.StartupBinding();

            // range of maximum temierature 
            qtyProvider.SetRange(
                this.tbMaxTemperature,
                WSMetadata.Supplier.Current.Oven.MaximumTemperatureLimit.Minimum,
                WSMetadata.Supplier.Current.Oven.MaximumTemperatureLimit.Maximum);

            // range of column length

            qtyProvider.SetMinimumValue(tbLength, 0.17);
           
            // range of diameter
            qtyProvider.SetMinimumValue(tbDiameter, 25.0 / 1000000.0);

            // Checking capillary raises CheckedChanged, so OnChangedColumnType shows the dimension
            // group. With the defaults accepted unchanged, length 25 becomes m_nomlength 2500 and
            // diameter 320e-6 becomes m_nomdiameter 320.
            rbCapillary.Checked = true;
            qtyProvider.SetRawValue(this.tbLength, 25);
            qtyProvider.SetRawValue(this.tbDiameter, 320.0 / 1000000);
            qtyProvider.SetRawValue(this.tbFilmThickness, 0);
            qtyProvider.SetRawValue(this.tbMaxTemperature, WSMetadata.Supplier.Current.Oven.MaximumTemperatureLimit.Maximum);
        }
        #endregion Public Methods

        #region Private Methods
        private void btnOk_Click(object sender, EventArgs e)
        {
            //validate data
            string notBlank = " " + i18N.CAL_ERR_CantBeBlank;
            // Any exception while reading a quantity lands in the catch, which names the field
            // through notBlank.
            try
            {
                this.m_manufacturer = this.cboManufacturer.Text;
                if (this.m_manufacturer == "")
                {
                    MessageBox.Show(this.lblManufacturer.Text + notBlank);
                    return;
                }

                this.m_modelnum = this.tbModelNumber.Text;
                if (this.m_modelnum == "")
                {
                    MessageBox.Show(this.lblModelNumber.Text + notBlank);
                    return;
                }

                this.m_description = this.tbDescription.Text;
                if (this.m_description == "")
                {
                    MessageBox.Show(this.lblDescription.Text + notBlank);
                    return;
                }
                // From here on, notBlank holds the label of the field being read, so a failing
                // GetRawValue reports that field's name.
                notBlank = this.lblMaxTemperature.Text;
                this.m_maxtemp = qtyProvider.GetRawValue(this.tbMaxTemperature);

                if (this.rbPacked.Checked)
                {
                    // optional fields if not capillary
                    this.m_nomlength = 0.0;
                    this.m_nomdiameter = 0.0;
                    this.m_filmthickness = 0.0;
                }
                else
                {
                    notBlank = this.lblLength.Text;
                    // Rounding to 10 decimals removes floating-point noise from the scaling, so
                    // 320e-6 × 1e6 is stored as 320 and not as a value a few ulps away.
                    this.m_nomlength = Math.Round(100.0 * qtyProvider.GetRawValue(this.tbLength), 10);
                    notBlank = this.lblDiamete.Text;
                    this.m_nomdiameter = Math.Round(1e6 * qtyProvider.GetRawValue(this.tbDiameter), 10);
                    notBlank = this.lblFilmThickness.Text;
                    this.m_filmthickness = Math.Round(1e8 * qtyProvider.GetRawValue(this.tbFilmThickness), 10);
                }              
            }
            catch
            {
                MessageBox.Show(i18N.CAL_ERR_enter_value + " " + notBlank);
                return;
            }
            //OK complete
            this.DialogResult = DialogResult.OK;
            // Each validation failure returns earlier and keeps the dialog open; only this path
            // sets OK.
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            HelpInfo.ShowDriverHelp("tasks/column/taskAddNewColumnModel.htm");
        }

        private void OnChangedColumnType(object sender, EventArgs e)
        {	//only two radio butts, no need to test
            // The two radio buttons share a group and are exclusive, so rbCapillary's state alone
            // decides visibility. This handler is wired only to rbCapillary's CheckedChanged.
            this.gbCapColDimensions.Visible = this.rbCapillary.Checked;	//radio
        }
        #endregion Private Methods
    }
}
