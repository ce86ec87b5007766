namespace Agilent.Analytical.GC7890.GCModel
{
    partial class RTEMethodControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RTEMethodControl));
            System.Windows.Forms.DataGridViewCellStyle columnHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle timeColumnStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle eventTypeColumnStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle positionColumnStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle valueColumnStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvRTEvents = new System.Windows.Forms.DataGridView();
            this.RTETimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RTEEventTypeColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.RTEPositionColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.RTEValueColumn = new RTEParameterColumn();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuAddToGraph = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopyEvent = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeleteEvent = new System.Windows.Forms.ToolStripMenuItem();
            this.PCMInlet = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRTEvents)).BeginInit();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvRTEvents
            // 
            this.dgvRTEvents.AllowUserToOrderColumns = true;
            this.dgvRTEvents.AllowUserToResizeColumns = false;
            this.dgvRTEvents.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgvRTEvents, "dgvRTEvents");
            this.dgvRTEvents.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgvRTEvents.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            columnHeadersStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            columnHeadersStyle.BackColor = System.Drawing.SystemColors.Control;
            columnHeadersStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            columnHeadersStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            columnHeadersStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            columnHeadersStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            columnHeadersStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRTEvents.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.dgvRTEvents.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvRTEvents.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RTETimeColumn,
            this.RTEEventTypeColumn,
            this.RTEPositionColumn,
            this.RTEValueColumn});
            this.dgvRTEvents.ContextMenuStrip = this.contextMenu;
            this.dgvRTEvents.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvRTEvents.Name = "dgvRTEvents";
            this.dgvRTEvents.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            rowHeadersStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            rowHeadersStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeadersStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rowHeadersStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeadersStyle.Format = "N2";
            rowHeadersStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeadersStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeadersStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRTEvents.RowHeadersDefaultCellStyle = rowHeadersStyle;
            this.dgvRTEvents.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvRTEvents.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvRTEvents_CellBeginEdit);
            this.dgvRTEvents.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRTEvents_CellEndEdit);
            this.dgvRTEvents.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvRTEvents_DataError);
            this.dgvRTEvents.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvRTEvents_RowsRemoved);
            this.dgvRTEvents.Sorted += new System.EventHandler(this.dgvRTEvents_Sorted);
            // 
            // RTETimeColumn
            // 
            timeColumnStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.RTETimeColumn.DefaultCellStyle = timeColumnStyle;
            this.RTETimeColumn.FillWeight = 81.21828F;
            resources.ApplyResources(this.RTETimeColumn, "RTETimeColumn");
            this.RTETimeColumn.Name = "RTETimeColumn";
            // 
            // RTEEventTypeColumn
            // 
            eventTypeColumnStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.RTEEventTypeColumn.DefaultCellStyle = eventTypeColumnStyle;
            this.RTEEventTypeColumn.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.RTEEventTypeColumn.FillWeight = 106.2606F;
            resources.ApplyResources(this.RTEEventTypeColumn, "RTEEventTypeColumn");
            this.RTEEventTypeColumn.Name = "RTEEventTypeColumn";
            this.RTEEventTypeColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.RTEEventTypeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // RTEPositionColumn
            // 
            positionColumnStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.RTEPositionColumn.DefaultCellStyle = positionColumnStyle;
            this.RTEPositionColumn.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.RTEPositionColumn.FillWeight = 106.2606F;
            resources.ApplyResources(this.RTEPositionColumn, "RTEPositionColumn");
            this.RTEPositionColumn.Name = "RTEPositionColumn";
            this.RTEPositionColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.RTEPositionColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // RTEValueColumn
            // 
            valueColumnStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.RTEValueColumn.DefaultCellStyle = valueColumnStyle;
            this.RTEValueColumn.FillWeight = 106.2606F;
            resources.ApplyResources(this.RTEValueColumn, "RTEValueColumn");
            this.RTEValueColumn.Name = "RTEValueColumn";
            this.RTEValueColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAddToGraph,
            this.mnuCopyEvent,
            this.mnuDeleteEvent});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.ShowImageMargin = false;
            resources.ApplyResources(this.contextMenu, "contextMenu");
            // 
            // mnuAddToGraph
            // 
            this.mnuAddToGraph.Name = "mnuAddToGraph";
            resources.ApplyResources(this.mnuAddToGraph, "mnuAddToGraph");
            // 
            // mnuCopyEvent
            // 
            this.mnuCopyEvent.Name = "mnuCopyEvent";
            resources.ApplyResources(this.mnuCopyEvent, "mnuCopyEvent");
            // 
            // mnuDeleteEvent
            // 
            this.mnuDeleteEvent.Name = "mnuDeleteEvent";
            resources.ApplyResources(this.mnuDeleteEvent, "mnuDeleteEvent");
            // 
            // PCMInlet
            // 
            resources.ApplyResources(this.PCMInlet, "PCMInlet");
            this.PCMInlet.Name = "PCMInlet";
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.OnDeleteClick);
            // 
            // btnCopy
            // 
            resources.ApplyResources(this.btnCopy, "btnCopy");
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.OnCopyClick);
            // 
            // RTEMethodControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.PCMInlet);
            this.Controls.Add(this.dgvRTEvents);
            this.Name = "RTEMethodControl";
            this.Load += new System.EventHandler(this.RTEMethodControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRTEvents)).EndInit();
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dgvRTEvents;
        private System.Windows.Forms.Label PCMInlet;
        private System.Windows.Forms.DataGridViewTextBoxColumn RTETimeColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn RTEEventTypeColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn RTEPositionColumn;
        private RTEParameterColumn RTEValueColumn;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem mnuAddToGraph;
        private System.Windows.Forms.ToolStripMenuItem mnuDeleteEvent;
        private System.Windows.Forms.ToolStripMenuItem mnuCopyEvent;
    }
}
