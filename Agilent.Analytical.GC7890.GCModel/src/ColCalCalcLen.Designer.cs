using System;
using Agilent.Analytical.UIShared;

namespace Agilent.Analytical.GC7890.GCModel
{
    partial class ColCalCalcLen
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

		/// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColCalCalcLen));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblHoldUpTime = new System.Windows.Forms.Label();
            this.lblMeasConditions = new System.Windows.Forms.Label();
            this.lblInstructions = new System.Windows.Forms.Label();
            this.gbMeasConditions = new System.Windows.Forms.GroupBox();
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
            this.qtyProvider = new QuantityProvider(this.components);
            this.gbMeasConditions.SuspendLayout();
            this.gbGCConditions.SuspendLayout();
            this.SuspendLayout();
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
            // lblMeasConditions
            // 
            resources.ApplyResources(this.lblMeasConditions, "lblMeasConditions");
            this.lblMeasConditions.Name = "lblMeasConditions";
            // 
            // lblInstructions
            // 
            resources.ApplyResources(this.lblInstructions, "lblInstructions");
            this.lblInstructions.Name = "lblInstructions";
            // 
            // gbMeasConditions
            // 
            this.gbMeasConditions.Controls.Add(this.lblMeasConditions);
            resources.ApplyResources(this.gbMeasConditions, "gbMeasConditions");
            this.gbMeasConditions.Name = "gbMeasConditions";
            this.gbMeasConditions.TabStop = false;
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
            this.qtyProvider.SetMaximumValue(this.tbPressureOut, 6.894757293168362E+006D);
            this.qtyProvider.SetMinimumValue(this.tbPressureOut, 0D);
            this.tbPressureOut.Name = "tbPressureOut";
            this.qtyProvider.SetUnitsType(this.tbPressureOut, Agilent.Analytical.UIShared.UnitsTypes.Pressure);
            // 
            // tbPressureIn
            // 
            resources.ApplyResources(this.tbPressureIn, "tbPressureIn");
            this.qtyProvider.SetMaximumValue(this.tbPressureIn, 6.894757293168362E+006D);
            this.qtyProvider.SetMinimumValue(this.tbPressureIn, 0D);
            this.tbPressureIn.Name = "tbPressureIn";
            this.qtyProvider.SetUnitsType(this.tbPressureIn, Agilent.Analytical.UIShared.UnitsTypes.Pressure);
            // 
            // tbTemp
            // 
            resources.ApplyResources(this.tbTemp, "tbTemp");
            this.qtyProvider.SetMaximumValue(this.tbTemp, 400D);
            this.qtyProvider.SetMinimumValue(this.tbTemp, 0D);
            this.tbTemp.Name = "tbTemp";
            this.qtyProvider.SetUnitsType(this.tbTemp, Agilent.Analytical.UIShared.UnitsTypes.Temperature);
            // 
            // tbHoldUpTime
            // 
            resources.ApplyResources(this.tbHoldUpTime, "tbHoldUpTime");
            this.qtyProvider.SetMaximumValue(this.tbHoldUpTime, 999.99);
            this.qtyProvider.SetMinimumValue(this.tbHoldUpTime, 0D);
            this.tbHoldUpTime.Name = "tbHoldUpTime";
            this.qtyProvider.SetUnitsType(this.tbHoldUpTime, Agilent.Analytical.UIShared.UnitsTypes.Time);
            // 
            // qtyProvider
            // 
            this.qtyProvider.Errors = null;
            this.qtyProvider.Tools = null;
            // 
            // ColCalCalcLen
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
            this.Name = "ColCalCalcLen";
            this.gbMeasConditions.ResumeLayout(false);
            this.gbGCConditions.ResumeLayout(false);
            this.gbGCConditions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblHoldUpTime;
        private System.Windows.Forms.TextBox tbHoldUpTime;
        private System.Windows.Forms.Label lblMeasConditions;
        private System.Windows.Forms.Label lblInstructions;
        private System.Windows.Forms.GroupBox gbMeasConditions;
        private System.Windows.Forms.GroupBox gbGCConditions;
        private System.Windows.Forms.ComboBox cboGasType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbPressureOut;
        private System.Windows.Forms.Label lblPressureOut;
        private System.Windows.Forms.TextBox tbPressureIn;
        private System.Windows.Forms.Label lblPressureIn;
        private System.Windows.Forms.TextBox tbTemp;
        private System.Windows.Forms.Label lblTemp;
        private Agilent.Analytical.UIShared.QuantityProvider qtyProvider;
        private System.Windows.Forms.CheckBox chkVacuum;
    }
}
