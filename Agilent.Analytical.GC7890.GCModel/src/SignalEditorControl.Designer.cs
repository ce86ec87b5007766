namespace Agilent.Analytical.GC7890.GCModel
{
	partial class SignalEditorControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.ToolStrip HeadingStrip;
		private System.Windows.Forms.ToolStripLabel HeadingSignalSource;
		private System.Windows.Forms.ToolStripLabel HeadingFrequency;
		private System.Windows.Forms.ToolStripLabel HeadingSaveData;
		private System.Windows.Forms.TrackBar trackDual;
		private System.Windows.Forms.TextBox txtDual;
		private SignalMenu signalMenu0;
		private SignalMenu signalMenu1;
		private SignalMenu signalMenu2;
		private SignalMenu signalMenu3;
		private System.Windows.Forms.ToolStripLabel HeadingDual;
		private System.Windows.Forms.Button btnDual;

		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				Shutdown();
				if ( components != null ) components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SignalEditorControl));
			this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
			this.txtDual = new System.Windows.Forms.TextBox();
			this.seTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tmrDelayedDelete = new System.Windows.Forms.Timer(this.components);
			this.btnDelete = new System.Windows.Forms.Button();
			this.lblSignalEventTable = new System.Windows.Forms.Label();
			this.dgSignalEvents = new System.Windows.Forms.DataGridView();
			this.seSig = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.seEvent = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.btnDual = new System.Windows.Forms.Button();
			this.trackDual = new System.Windows.Forms.TrackBar();
			this.HeadingStrip = new System.Windows.Forms.ToolStrip();
			this.HeadingDual = new System.Windows.Forms.ToolStripLabel();
			this.HeadingSignalSource = new System.Windows.Forms.ToolStripLabel();
			this.HeadingFrequency = new System.Windows.Forms.ToolStripLabel();
			this.HeadingZero = new System.Windows.Forms.ToolStripLabel();
			this.HeadingSaveData = new System.Windows.Forms.ToolStripLabel();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.signalMenu3 = new Agilent.Analytical.GC7890.GCModel.SignalMenu();
			this.signalMenu2 = new Agilent.Analytical.GC7890.GCModel.SignalMenu();
			this.signalMenu1 = new Agilent.Analytical.GC7890.GCModel.SignalMenu();
			this.signalMenu0 = new Agilent.Analytical.GC7890.GCModel.SignalMenu();
			((System.ComponentModel.ISupportInitialize)(this.dgSignalEvents)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackDual)).BeginInit();
			this.HeadingStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// qtyProvider
			// 
			this.qtyProvider.Errors = null;
			this.qtyProvider.Tools = null;
			// 
			// txtDual
			// 
			this.txtDual.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.txtDual, "txtDual");
			this.txtDual.Name = "txtDual";
			this.txtDual.ReadOnly = true;
			this.txtDual.TabStop = false;
			// 
			// seTime
			// 
			this.qtyProvider.SetA0_DGUnitsType(this.seTime, Agilent.Analytical.UIShared.UnitsTypes.Time);
			this.seTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.qtyProvider.SetDGMaximumValue(this.seTime, 999.99D);
			this.qtyProvider.SetDGMinimumValue(this.seTime, 0.0D);
			this.seTime.FillWeight = 55F;
			resources.ApplyResources(this.seTime, "seTime");
			this.seTime.Name = "seTime";
			// 
			// tmrDelayedDelete
			// 
			this.tmrDelayedDelete.Interval = 10;
			// 
			// btnDelete
			// 
			resources.ApplyResources(this.btnDelete, "btnDelete");
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.UseVisualStyleBackColor = true;
			// 
			// lblSignalEventTable
			// 
			resources.ApplyResources(this.lblSignalEventTable, "lblSignalEventTable");
			this.lblSignalEventTable.Name = "lblSignalEventTable";
			// 
			// dgSignalEvents
			// 
			this.dgSignalEvents.AllowUserToResizeColumns = false;
			this.dgSignalEvents.AllowUserToResizeRows = false;
			resources.ApplyResources(this.dgSignalEvents, "dgSignalEvents");
			this.dgSignalEvents.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgSignalEvents.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgSignalEvents.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.seSig,
            this.seTime,
            this.seEvent});
			this.dgSignalEvents.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dgSignalEvents.Name = "dgSignalEvents";
			this.dgSignalEvents.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			// 
			// seSig
			// 
			this.seSig.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.seSig.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
			resources.ApplyResources(this.seSig, "seSig");
			this.seSig.Name = "seSig";
			this.seSig.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// seEvent
			// 
			this.seEvent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.seEvent.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
			this.seEvent.FillWeight = 180F;
			resources.ApplyResources(this.seEvent, "seEvent");
			this.seEvent.Name = "seEvent";
			// 
			// btnDual
			// 
			resources.ApplyResources(this.btnDual, "btnDual");
			this.btnDual.Name = "btnDual";
			this.btnDual.UseVisualStyleBackColor = true;
			// 
			// trackDual
			// 
			resources.ApplyResources(this.trackDual, "trackDual");
			this.trackDual.LargeChange = 1;
			this.trackDual.Maximum = 0;
			this.trackDual.Minimum = -4;
			this.trackDual.Name = "trackDual";
			this.trackDual.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackDual.ValueChanged += new System.EventHandler(OnDualChanged);
			this.trackDual.MouseEnter += new System.EventHandler(trackDual_MouseEnter);
			this.trackDual.MouseLeave += new System.EventHandler(trackDual_MouseLeave);
			// 
			// HeadingStrip
			// 
			this.HeadingStrip.BackColor = System.Drawing.SystemColors.Control;
			this.HeadingStrip.CanOverflow = false;
			resources.ApplyResources(this.HeadingStrip, "HeadingStrip");
			this.HeadingStrip.GripMargin = new System.Windows.Forms.Padding(0);
			this.HeadingStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.HeadingStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HeadingDual,
            this.HeadingSignalSource,
            this.HeadingFrequency,
            this.HeadingZero,
            this.HeadingSaveData});
			this.HeadingStrip.Name = "HeadingStrip";
			this.HeadingStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			// 
			// HeadingDual
			// 
			resources.ApplyResources(this.HeadingDual, "HeadingDual");
			this.HeadingDual.BackColor = System.Drawing.SystemColors.Control;
			this.HeadingDual.Name = "HeadingDual";
			// 
			// HeadingSignalSource
			// 
			resources.ApplyResources(this.HeadingSignalSource, "HeadingSignalSource");
			this.HeadingSignalSource.BackColor = System.Drawing.SystemColors.Control;
			this.HeadingSignalSource.Name = "HeadingSignalSource";
			// 
			// HeadingFrequency
			// 
			resources.ApplyResources(this.HeadingFrequency, "HeadingFrequency");
			this.HeadingFrequency.BackColor = System.Drawing.SystemColors.Control;
			this.HeadingFrequency.Name = "HeadingFrequency";
			// 
			// HeadingZero
			// 
			resources.ApplyResources(this.HeadingZero, "HeadingZero");
			this.HeadingZero.BackColor = System.Drawing.SystemColors.Control;
			this.HeadingZero.Name = "HeadingZero";
			// 
			// HeadingSaveData
			// 
			resources.ApplyResources(this.HeadingSaveData, "HeadingSaveData");
			this.HeadingSaveData.BackColor = System.Drawing.SystemColors.Control;
			this.HeadingSaveData.Margin = new System.Windows.Forms.Padding(1, 0, 7, 0);
			this.HeadingSaveData.Name = "HeadingSaveData";
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dataGridViewTextBoxColumn1.FillWeight = 55F;
			resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			// 
			// signalMenu3
			// 
			this.signalMenu3.BackSample = false;
			this.signalMenu3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.signalMenu3, "signalMenu3");
			this.signalMenu3.Name = "signalMenu3";
			// 
			// signalMenu2
			// 
			this.signalMenu2.BackSample = false;
			this.signalMenu2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.signalMenu2, "signalMenu2");
			this.signalMenu2.Name = "signalMenu2";
			// 
			// signalMenu1
			// 
			this.signalMenu1.BackSample = false;
			this.signalMenu1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.signalMenu1, "signalMenu1");
			this.signalMenu1.Name = "signalMenu1";
			// 
			// signalMenu0
			// 
			this.signalMenu0.BackSample = false;
			this.signalMenu0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.signalMenu0, "signalMenu0");
			this.signalMenu0.Name = "signalMenu0";
			// 
			// SignalEditorControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.lblSignalEventTable);
			this.Controls.Add(this.dgSignalEvents);
			this.Controls.Add(this.btnDual);
			this.Controls.Add(this.signalMenu3);
			this.Controls.Add(this.signalMenu2);
			this.Controls.Add(this.signalMenu1);
			this.Controls.Add(this.signalMenu0);
			this.Controls.Add(this.trackDual);
			this.Controls.Add(this.HeadingStrip);
			this.Controls.Add(this.txtDual);
			this.Name = "SignalEditorControl";
			((System.ComponentModel.ISupportInitialize)(this.dgSignalEvents)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackDual)).EndInit();
			this.HeadingStrip.ResumeLayout(false);
			this.HeadingStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private Agilent.Analytical.UIShared.QuantityProvider qtyProvider;
        private System.Windows.Forms.DataGridView dgSignalEvents;
		private System.Windows.Forms.Label lblSignalEventTable;
		private System.Windows.Forms.ToolStripLabel HeadingZero;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.Timer tmrDelayedDelete;
        private System.Windows.Forms.DataGridViewComboBoxColumn seSig;
        private System.Windows.Forms.DataGridViewTextBoxColumn seTime;
        private System.Windows.Forms.DataGridViewComboBoxColumn seEvent;
	}
}
