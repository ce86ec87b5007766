using System;
using Agilent.Analytical.UIShared;

namespace Agilent.Analytical.GC7890.GCModel
{
    partial class ColAddCat
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColAddCat));
            this.lblManufacturer = new System.Windows.Forms.Label();
            this.cboManufacturer = new System.Windows.Forms.ComboBox();
            this.lblModelNumber = new System.Windows.Forms.Label();
            this.tbModelNumber = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.rbCapillary = new System.Windows.Forms.RadioButton();
            this.rbPacked = new System.Windows.Forms.RadioButton();
            this.gbColumnType = new System.Windows.Forms.GroupBox();
            this.lblMaxTemperature = new System.Windows.Forms.Label();
            this.tbMaxTemperature = new System.Windows.Forms.TextBox();
            this.lblLength = new System.Windows.Forms.Label();
            this.tbLength = new System.Windows.Forms.TextBox();
            this.lblDiamete = new System.Windows.Forms.Label();
            this.tbDiameter = new System.Windows.Forms.TextBox();
            this.lblFilmThickness = new System.Windows.Forms.Label();
            this.tbFilmThickness = new System.Windows.Forms.TextBox();
            this.gbCapColDimensions = new System.Windows.Forms.GroupBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.qtyProvider = new QuantityProvider(this.components);
            this.gbColumnType.SuspendLayout();
            this.gbCapColDimensions.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblManufacturer
            // 
            resources.ApplyResources(this.lblManufacturer, "lblManufacturer");
            this.lblManufacturer.Name = "lblManufacturer";
            // 
            // cboManufacturer
            // 
            this.cboManufacturer.FormattingEnabled = true;
            this.cboManufacturer.Items.AddRange(new object[] {
            resources.GetString("cboManufacturer.Items"),
            resources.GetString("cboManufacturer.Items1")});
            resources.ApplyResources(this.cboManufacturer, "cboManufacturer");
            this.cboManufacturer.Name = "cboManufacturer";
            // 
            // lblModelNumber
            // 
            resources.ApplyResources(this.lblModelNumber, "lblModelNumber");
            this.lblModelNumber.Name = "lblModelNumber";
            // 
            // tbModelNumber
            // 
            resources.ApplyResources(this.tbModelNumber, "tbModelNumber");
            this.tbModelNumber.Name = "tbModelNumber";
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            // 
            // tbDescription
            // 
            resources.ApplyResources(this.tbDescription, "tbDescription");
            this.tbDescription.Name = "tbDescription";
            // 
            // rbCapillary
            // 
            resources.ApplyResources(this.rbCapillary, "rbCapillary");
            this.rbCapillary.Name = "rbCapillary";
            this.rbCapillary.TabStop = true;
            this.rbCapillary.UseVisualStyleBackColor = true;
            this.rbCapillary.CheckedChanged += new System.EventHandler(this.OnChangedColumnType);
            // 
            // rbPacked
            // 
            resources.ApplyResources(this.rbPacked, "rbPacked");
            this.rbPacked.Name = "rbPacked";
            this.rbPacked.TabStop = true;
            this.rbPacked.UseVisualStyleBackColor = true;
            // 
            // gbColumnType
            // 
            this.gbColumnType.Controls.Add(this.rbPacked);
            this.gbColumnType.Controls.Add(this.rbCapillary);
            resources.ApplyResources(this.gbColumnType, "gbColumnType");
            this.gbColumnType.Name = "gbColumnType";
            this.gbColumnType.TabStop = false;
            // 
            // lblMaxTemperature
            // 
            resources.ApplyResources(this.lblMaxTemperature, "lblMaxTemperature");
            this.lblMaxTemperature.Name = "lblMaxTemperature";
            // 
            // tbMaxTemperature
            // 
            resources.ApplyResources(this.tbMaxTemperature, "tbMaxTemperature");
            this.qtyProvider.SetMaximumValue(this.tbMaxTemperature, 400D);
            this.qtyProvider.SetMinimumValue(this.tbMaxTemperature, 0D);
            this.tbMaxTemperature.Name = "tbMaxTemperature";
            this.qtyProvider.SetUnitsType(this.tbMaxTemperature, Agilent.Analytical.UIShared.UnitsTypes.Temperature);
            // 
            // lblLength
            // 
            resources.ApplyResources(this.lblLength, "lblLength");
            this.lblLength.Name = "lblLength";
            // 
            // tbLength
            // 
            resources.ApplyResources(this.tbLength, "tbLength");
            this.qtyProvider.SetMaximumValue(this.tbLength, 1000D);
            this.qtyProvider.SetMinimumValue(this.tbLength, 0D);
            this.tbLength.Name = "tbLength";
            this.qtyProvider.SetUnitsType(this.tbLength, Agilent.Analytical.UIShared.UnitsTypes.LongLengths);
            // 
            // lblDiamete
            // 
            resources.ApplyResources(this.lblDiamete, "lblDiamete");
            this.lblDiamete.Name = "lblDiamete";
            // 
            // tbDiameter
            // 
            resources.ApplyResources(this.tbDiameter, "tbDiameter");
            this.qtyProvider.SetMaximumValue(this.tbDiameter, 0.01D);
            this.qtyProvider.SetMinimumValue(this.tbDiameter, 0D);
            this.tbDiameter.Name = "tbDiameter";
            this.qtyProvider.SetUnitsType(this.tbDiameter, Agilent.Analytical.UIShared.UnitsTypes.ShortLengths);
            // 
            // lblFilmThickness
            // 
            resources.ApplyResources(this.lblFilmThickness, "lblFilmThickness");
            this.lblFilmThickness.Name = "lblFilmThickness";
            // 
            // tbFilmThickness
            // 
            resources.ApplyResources(this.tbFilmThickness, "tbFilmThickness");
            this.qtyProvider.SetMaximumValue(this.tbFilmThickness, 0.01D);
            this.qtyProvider.SetMinimumValue(this.tbFilmThickness, 0D);
            this.tbFilmThickness.Name = "tbFilmThickness";
            this.qtyProvider.SetUnitsType(this.tbFilmThickness, Agilent.Analytical.UIShared.UnitsTypes.ShortLengths);
            // 
            // gbCapColDimensions
            // 
            this.gbCapColDimensions.Controls.Add(this.tbFilmThickness);
            this.gbCapColDimensions.Controls.Add(this.lblFilmThickness);
            this.gbCapColDimensions.Controls.Add(this.tbDiameter);
            this.gbCapColDimensions.Controls.Add(this.lblDiamete);
            this.gbCapColDimensions.Controls.Add(this.tbLength);
            this.gbCapColDimensions.Controls.Add(this.lblLength);
            resources.ApplyResources(this.gbCapColDimensions, "gbCapColDimensions");
            this.gbCapColDimensions.Name = "gbCapColDimensions";
            this.gbCapColDimensions.TabStop = false;
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnHelp
            // 
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // qtyProvider
            // 
            this.qtyProvider.Errors = null;
            this.qtyProvider.Tools = null;
            // 
            // ColAddCat
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.gbCapColDimensions);
            this.Controls.Add(this.tbMaxTemperature);
            this.Controls.Add(this.lblMaxTemperature);
            this.Controls.Add(this.gbColumnType);
            this.Controls.Add(this.tbDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.tbModelNumber);
            this.Controls.Add(this.lblModelNumber);
            this.Controls.Add(this.cboManufacturer);
            this.Controls.Add(this.lblManufacturer);
            this.Name = "ColAddCat";
            this.gbColumnType.ResumeLayout(false);
            this.gbColumnType.PerformLayout();
            this.gbCapColDimensions.ResumeLayout(false);
            this.gbCapColDimensions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblManufacturer;
        private System.Windows.Forms.ComboBox cboManufacturer;
        private System.Windows.Forms.Label lblModelNumber;
        private System.Windows.Forms.TextBox tbModelNumber;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.RadioButton rbCapillary;
        private System.Windows.Forms.RadioButton rbPacked;
        private System.Windows.Forms.GroupBox gbColumnType;
        private System.Windows.Forms.Label lblMaxTemperature;
        private System.Windows.Forms.TextBox tbMaxTemperature;
        private System.Windows.Forms.Label lblLength;
        private System.Windows.Forms.TextBox tbLength;
        private System.Windows.Forms.Label lblDiamete;
        private System.Windows.Forms.TextBox tbDiameter;
        private System.Windows.Forms.Label lblFilmThickness;
        private System.Windows.Forms.TextBox tbFilmThickness;
        private System.Windows.Forms.GroupBox gbCapColDimensions;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnHelp;
        private Agilent.Analytical.UIShared.QuantityProvider qtyProvider;
    }
}
