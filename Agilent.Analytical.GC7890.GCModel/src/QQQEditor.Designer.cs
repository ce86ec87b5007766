namespace Agilent.Analytical.GC7890.GCModel
{
    partial class QQQEditor
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Agilent.Analytical.UIShared.QuantityProvider qtyProvider;
        private System.Windows.Forms.GroupBox grpParameters;
        private System.Windows.Forms.Button btnDefault;
        private Agilent.Analytical.UIShared.SetpointAndActual spactN2Collision;
        private Agilent.Analytical.UIShared.SetpointAndActual spactHeQuench;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose (bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose ( );
            }
            base.Dispose (disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent ( )
        {
            this.components = new System.ComponentModel.Container();
            this.grpParameters = new System.Windows.Forms.GroupBox();
            this.btnDefault = new System.Windows.Forms.Button();
            this.spactN2Collision = new Agilent.Analytical.UIShared.SetpointAndActual();
            this.spactHeQuench = new Agilent.Analytical.UIShared.SetpointAndActual();
            this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
            this.grpParameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpParameters
            // 
            this.grpParameters.Controls.Add(this.btnDefault);
            this.grpParameters.Controls.Add(this.spactN2Collision);
            this.grpParameters.Controls.Add(this.spactHeQuench);
            this.grpParameters.Location = new System.Drawing.Point(3, 3);
            this.grpParameters.Name = "grpParameters";
            this.grpParameters.Size = new System.Drawing.Size(401, 167);
            this.grpParameters.TabIndex = 0;
            this.grpParameters.TabStop = false;
            this.grpParameters.Text = "grpParameters";
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(280, 117);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(114, 44);
            this.btnDefault.TabIndex = 2;
            this.btnDefault.Text = "btnDefault";
            this.btnDefault.UseVisualStyleBackColor = true;
            // 
            // spactN2Collision
            // 
            this.qtyProvider.SetA0_UnitsType(this.spactN2Collision, Agilent.Analytical.UIShared.UnitsTypes.Pressure);
            this.spactN2Collision.Actual = 0D;
            this.spactN2Collision.ActualBackColor = System.Drawing.SystemColors.Control;
            this.spactN2Collision.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.spactN2Collision.ActualBoxWidth = 90;
            this.spactN2Collision.ActualColumnWidth = 100F;
            this.spactN2Collision.ActualForeColor = System.Drawing.SystemColors.WindowText;
            this.spactN2Collision.ActualMaximum = double.MaxValue;
            this.spactN2Collision.ActualMinimum = double.MinValue;
            this.spactN2Collision.ActualNumericFormat = "0.#";
            this.spactN2Collision.ActualOffMessage = "OFF";
            this.spactN2Collision.ActualTurnedOn = true;
            this.spactN2Collision.CanTurnOff = true;
            this.spactN2Collision.HasActual = true;
            this.spactN2Collision.HeaderActualText = "Actual";
            this.spactN2Collision.HeaderColumnWidth = 160F;
            this.spactN2Collision.HeaderRowHeight = 0F;
            this.spactN2Collision.HeaderSetpointText = "Setpoint";
            this.spactN2Collision.HeadingRowHeight = 0F;
            this.spactN2Collision.LabelLocation = Agilent.Analytical.UIShared.SetpointLabelLocation.Top;
            this.spactN2Collision.Location = new System.Drawing.Point(14, 73);
            this.qtyProvider.SetMaximumValue(this.spactN2Collision, 1000D);
            this.qtyProvider.SetMinimumValue(this.spactN2Collision, 0D);
            this.spactN2Collision.Name = "spactN2Collision";
            this.spactN2Collision.ReadOnly = false;
            this.spactN2Collision.Setpoint = 0D;
            this.spactN2Collision.SetpointBackColor = System.Drawing.SystemColors.Window;
            this.spactN2Collision.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spactN2Collision.SetpointBoxWidth = 90;
            this.spactN2Collision.SetpointColumnWidth = 120F;
            this.spactN2Collision.SetpointEnabled = true;
            this.spactN2Collision.SetpointForeColor = System.Drawing.SystemColors.WindowText;
            this.spactN2Collision.SetpointMaximum = double.MaxValue;
            this.spactN2Collision.SetpointMinimum = double.MinValue;
            this.spactN2Collision.SetpointNumericFormat = "G5";
            this.spactN2Collision.SetpointOffMessage = "OFF";
            this.spactN2Collision.SetpointRowHeight = 22F;
            this.spactN2Collision.SetpointText = "lblN2Collision";
            this.spactN2Collision.SetpointTurnedOn = true;
            this.spactN2Collision.ShowActualHeader = true;
            this.spactN2Collision.ShowHeaders = false;
            this.spactN2Collision.Size = new System.Drawing.Size(380, 26);
            this.spactN2Collision.TabIndex = 1;
            this.spactN2Collision.ToolTipText = "";
            // 
            // spactHeQuench
            // 
            this.qtyProvider.SetA0_UnitsType(this.spactHeQuench, Agilent.Analytical.UIShared.UnitsTypes.Pressure);
            this.spactHeQuench.Actual = 0D;
            this.spactHeQuench.ActualBackColor = System.Drawing.SystemColors.Control;
            this.spactHeQuench.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.spactHeQuench.ActualBoxWidth = 90;
            this.spactHeQuench.ActualColumnWidth = 100F;
            this.spactHeQuench.ActualForeColor = System.Drawing.SystemColors.WindowText;
            this.spactHeQuench.ActualMaximum = double.MaxValue;
            this.spactHeQuench.ActualMinimum = double.MinValue;
            this.spactHeQuench.ActualNumericFormat = "0.#";
            this.spactHeQuench.ActualOffMessage = "OFF";
            this.spactHeQuench.ActualTurnedOn = true;
            this.spactHeQuench.CanTurnOff = true;
            this.spactHeQuench.HasActual = true;
            this.spactHeQuench.HeaderActualText = "Actual";
            this.spactHeQuench.HeaderColumnWidth = 160F;
            this.spactHeQuench.HeaderRowHeight = 0F;
            this.spactHeQuench.HeaderSetpointText = "Setpoint";
            this.spactHeQuench.HeadingRowHeight = 22F;
            this.spactHeQuench.LabelLocation = Agilent.Analytical.UIShared.SetpointLabelLocation.Top;
            this.spactHeQuench.Location = new System.Drawing.Point(14, 22);
            this.qtyProvider.SetMaximumValue(this.spactHeQuench, 1000D);
            this.qtyProvider.SetMinimumValue(this.spactHeQuench, 0D);
            this.spactHeQuench.Name = "spactHeQuench";
            this.spactHeQuench.ReadOnly = false;
            this.spactHeQuench.Setpoint = 0D;
            this.spactHeQuench.SetpointBackColor = System.Drawing.SystemColors.Window;
            this.spactHeQuench.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spactHeQuench.SetpointBoxWidth = 90;
            this.spactHeQuench.SetpointColumnWidth = 120F;
            this.spactHeQuench.SetpointEnabled = true;
            this.spactHeQuench.SetpointForeColor = System.Drawing.SystemColors.WindowText;
            this.spactHeQuench.SetpointMaximum = double.MaxValue;
            this.spactHeQuench.SetpointMinimum = double.MinValue;
            this.spactHeQuench.SetpointNumericFormat = "G5";
            this.spactHeQuench.SetpointOffMessage = "OFF";
            this.spactHeQuench.SetpointRowHeight = 22F;
            this.spactHeQuench.SetpointText = "lblHeQuench";
            this.spactHeQuench.SetpointTurnedOn = true;
            this.spactHeQuench.ShowActualHeader = true;
            this.spactHeQuench.ShowHeaders = true;
            this.spactHeQuench.Size = new System.Drawing.Size(380, 48);
            this.spactHeQuench.TabIndex = 0;
            this.spactHeQuench.ToolTipText = "";
            this.qtyProvider.Errors = null;
            this.qtyProvider.Tools = null;
            // 
            // QQQEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpParameters);
            this.Name = "QQQEditor";
            this.Size = new System.Drawing.Size(410, 170);
            this.grpParameters.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
