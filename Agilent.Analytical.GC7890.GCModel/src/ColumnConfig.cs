/*
 * Edits the chromatograph's column configuration in a grid, one row per column slot, with buttons
 * to install, remove, calibrate, lock and reorder columns. Setting GC loads the method's column
 * array into the rows through SetEditor. SetEditor first fills the inlet, outlet and zone lists so
 * SetColumn can match each row's values against them. Each row's Tag holds its GC_ColumnInfo, and
 * GetColumnInfo folds the combo choices back into it. InternalExtract reads the rows in grid order
 * into a new array, stores it on the model and throws on a path loop; Extract and the edit
 * handlers show that as maroon error text and as the tab's validity.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using Agilent.Analytical.UIShared;
using Agilent.Analytical.AgGCDB;
using Agilent.Analytical.ColumnDB;
using Agilent.Analytical.WS7890.Client;
using Agilent.Analytical.GC7890.WSMetadata;
using Agilent.Analytical.GC7890.WSMetadata.Extensions;
using DevExpress.XtraEditors;

namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>
    /// Follows the GCComponentEditor cycle: ConsumablesChanged and the GC setter reload the grid,
    /// Extract writes it back, and ValidateChildren reports the last result.
    /// </summary>
    public class ColumnConfig : GCComponentEditor
    {
        public static string ColumnDBPath = string.Empty;

        /// <summary>
        /// Owns the tooltip and quantity provider created in InitializeComponent; Dispose releases
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView gridColumnInfo;
        private System.Windows.Forms.Button btnInstall;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnCalibrate;
        private System.Windows.Forms.ToolTip Tipster;
        private System.Windows.Forms.Label lblOutletPressure;
        private System.Windows.Forms.TextBox txtOutletPressure;
        private Agilent.Analytical.UIShared.QuantityProvider qtyProvider;
        /// <summary>
        /// Read-only box for the path error text; FlagValidity shows it only while the
        /// configuration is invalid.
        /// </summary>
        private System.Windows.Forms.TextBox txtPathErrors;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewButtonColumn InstallColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn SummaryColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn CalInfoColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn InletColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn OutletColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn ZoneColumn;
        private System.Windows.Forms.Button btnLock;
        private DevExpress.XtraEditors.SimpleButton btnUp;
        private DevExpress.XtraEditors.SimpleButton btnDown;

        /// <summary>
        /// Disposes the components container only on an explicit dispose, then lets the base
        /// release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and applies localized layout and text from the resources. The grid's
        /// six columns are, in order, the install button, summary, calibration, inlet, outlet and
        /// zone. Users can't add, delete or resize rows, and they select one full row at a time.
        /// The up, down and lock buttons get their click handlers in the constructor instead.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColumnConfig));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Tipster = new System.Windows.Forms.ToolTip(this.components);
            this.btnCalibrate = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnInstall = new System.Windows.Forms.Button();
            this.btnLock = new System.Windows.Forms.Button();
            this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
            this.txtOutletPressure = new System.Windows.Forms.TextBox();
            this.txtPathErrors = new System.Windows.Forms.TextBox();
            this.lblOutletPressure = new System.Windows.Forms.Label();
            this.gridColumnInfo = new System.Windows.Forms.DataGridView();
            this.InstallColumn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.SummaryColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CalInfoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InletColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.OutletColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ZoneColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnUp = new DevExpress.XtraEditors.SimpleButton();
            this.btnDown = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridColumnInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCalibrate
            // 
            resources.ApplyResources(this.btnCalibrate, "btnCalibrate");
            this.btnCalibrate.BackColor = System.Drawing.SystemColors.Control;
            this.btnCalibrate.Name = "btnCalibrate";
            this.Tipster.SetToolTip(this.btnCalibrate, resources.GetString("btnCalibrate.ToolTip"));
            this.btnCalibrate.UseVisualStyleBackColor = true;
            this.btnCalibrate.Click += new System.EventHandler(this.btnCalibrate_Click);
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.Tipster.SetToolTip(this.btnRemove, resources.GetString("btnRemove.ToolTip"));
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnInstall
            // 
            resources.ApplyResources(this.btnInstall, "btnInstall");
            this.btnInstall.Name = "btnInstall";
            this.Tipster.SetToolTip(this.btnInstall, resources.GetString("btnInstall.ToolTip"));
            this.btnInstall.UseVisualStyleBackColor = true;
            this.btnInstall.Click += new System.EventHandler(this.btnInstall_Click);
            // 
            // btnLock
            // 
            resources.ApplyResources(this.btnLock, "btnLock");
            this.btnLock.Name = "btnLock";
            this.Tipster.SetToolTip(this.btnLock, resources.GetString("btnLock.ToolTip"));
            this.btnLock.UseVisualStyleBackColor = true;
            // 
            // qtyProvider
            // 
            this.qtyProvider.Errors = null;
            this.qtyProvider.Tools = null;
            // 
            // txtOutletPressure
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtOutletPressure, Agilent.Analytical.UIShared.UnitsTypes.Pressure);
            resources.ApplyResources(this.txtOutletPressure, "txtOutletPressure");
            this.qtyProvider.SetMaximumValue(this.txtOutletPressure, 6894757.293168362);
            this.qtyProvider.SetMinimumValue(this.txtOutletPressure, 0D);
            this.txtOutletPressure.Name = "txtOutletPressure";
            // 
            // txtPathErrors
            // 
            resources.ApplyResources(this.txtPathErrors, "txtPathErrors");
            this.txtPathErrors.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPathErrors.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPathErrors.Name = "txtPathErrors";
            this.txtPathErrors.ReadOnly = true;
            // 
            // lblOutletPressure
            // 
            resources.ApplyResources(this.lblOutletPressure, "lblOutletPressure");
            this.lblOutletPressure.Name = "lblOutletPressure";
            // 
            // gridColumnInfo
            // 
            this.gridColumnInfo.AllowUserToAddRows = false;
            this.gridColumnInfo.AllowUserToDeleteRows = false;
            this.gridColumnInfo.AllowUserToResizeRows = false;
            resources.ApplyResources(this.gridColumnInfo, "gridColumnInfo");
            this.gridColumnInfo.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.gridColumnInfo.BackgroundColor = System.Drawing.SystemColors.Control;
            this.gridColumnInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridColumnInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridColumnInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.InstallColumn,
            this.SummaryColumn,
            this.CalInfoColumn,
            this.InletColumn,
            this.OutletColumn,
            this.ZoneColumn});
            this.gridColumnInfo.MultiSelect = false;
            this.gridColumnInfo.Name = "gridColumnInfo";
            this.gridColumnInfo.RowHeadersVisible = false;
            this.gridColumnInfo.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridColumnInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridColumnInfo.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridColumnInfo_CellClick);
            this.gridColumnInfo.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridColumnInfo_CellEndEdit);
            this.gridColumnInfo.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridColumnInfo_DataError);
            // 
            // InstallColumn
            // 
            this.InstallColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.InstallColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.InstallColumn.FillWeight = 30F;
            resources.ApplyResources(this.InstallColumn, "InstallColumn");
            this.InstallColumn.Name = "InstallColumn";
            this.InstallColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // SummaryColumn
            // 
            this.SummaryColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.SummaryColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.SummaryColumn.FillWeight = 250F;
            resources.ApplyResources(this.SummaryColumn, "SummaryColumn");
            this.SummaryColumn.Name = "SummaryColumn";
            this.SummaryColumn.ReadOnly = true;
            this.SummaryColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CalInfoColumn
            // 
            this.CalInfoColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.CalInfoColumn.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.CalInfoColumn, "CalInfoColumn");
            this.CalInfoColumn.Name = "CalInfoColumn";
            this.CalInfoColumn.ReadOnly = true;
            this.CalInfoColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // InletColumn
            // 
            this.InletColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.InletColumn.FillWeight = 84.30101F;
            resources.ApplyResources(this.InletColumn, "InletColumn");
            this.InletColumn.Name = "InletColumn";
            // 
            // OutletColumn
            // 
            this.OutletColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.OutletColumn.FillWeight = 84.30101F;
            resources.ApplyResources(this.OutletColumn, "OutletColumn");
            this.OutletColumn.Name = "OutletColumn";
            // 
            // ZoneColumn
            // 
            this.ZoneColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ZoneColumn.FillWeight = 84.30101F;
            resources.ApplyResources(this.ZoneColumn, "ZoneColumn");
            this.ZoneColumn.Name = "ZoneColumn";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn1.FillWeight = 150F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnUp
            // 
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.Image = i18N.Up;
            this.btnUp.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnUp.LookAndFeel.SkinName = "Seven Classic";
            this.btnUp.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnUp.LookAndFeel.UseWindowsXPTheme = true;
            this.btnUp.Name = "btnUp";
            // 
            // btnDown
            // 
            resources.ApplyResources(this.btnDown, "btnDown");
            this.btnDown.Image = i18N.Down;
            this.btnDown.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnDown.LookAndFeel.SkinName = "Seven Classic";
            this.btnDown.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnDown.LookAndFeel.UseWindowsXPTheme = true;
            this.btnDown.Name = "btnDown";
            // 
            // ColumnConfig
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnLock);
            this.Controls.Add(this.lblOutletPressure);
            this.Controls.Add(this.txtOutletPressure);
            this.Controls.Add(this.txtPathErrors);
            this.Controls.Add(this.btnCalibrate);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnInstall);
            this.Controls.Add(this.gridColumnInfo);
            this.Name = "ColumnConfig";
            this.Load += new System.EventHandler(this.ColumnConfig_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridColumnInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Builds the editor with empty rows; column data arrives later through the GC setter.
        /// </summary>
        public ColumnConfig()
        {
            InitializeComponent();
            btnUp.Click += new EventHandler(btnUp_Click);
            btnDown.Click += new EventHandler(btnDown_Click);
            // The range from ColumnOutlet.Pressure is applied after the limits set in
            // InitializeComponent, and the pressure box's state changes are forwarded through
            // OnStateChanged.
            qtyProvider.StartupBinding();
            qtyProvider.SetRange(txtOutletPressure, ColumnOutlet.Pressure.Minimum, ColumnOutlet.Pressure.Maximum);
            qtyProvider.SetNumericFormat(txtOutletPressure, "G4");
            qtyProvider.StateChanged += new EventHandler<EventArgs>(qtyProvider_StateChanged);
            txtPathErrors.Font = new System.Drawing.Font(txtPathErrors.Font, System.Drawing.FontStyle.Bold);
            txtPathErrors.BackColor = txtPathErrors.BackColor;
            txtPathErrors.ForeColor = System.Drawing.Color.Maroon;
            txtPathErrors.Visible = false;

            // Model checks decide how many slots the grid shows. Value8200 gets one row and loses
            // reordering and the connection columns. Value7890 gets four rows. Any other model
            // keeps the field's MAX_GCCOLUMNS default, because field initializers run before this
            // body.
            if (Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.Value8200))
            {
                m_maxGCColumns = 1;
                btnDown.Visible = false;
                btnUp.Visible = false;
                InletColumn.Visible = false;
                OutletColumn.Visible = false;
                ZoneColumn.Visible = false;
            }
            else if (Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.Value7890))
            {
                m_maxGCColumns = 4;
            }

            // The lock button is wired only for Value7697 and is hidden otherwise, though
            // HandleInstallColumn can still call its handler directly for a locked slot.
            if (Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.Value7697))
            {
                btnLock.Click += new EventHandler(btnLock_Click);
            }
            else
            {
                btnLock.Visible = false;
            }

            var headerFont = new System.Drawing.Font(gridColumnInfo.ColumnHeadersDefaultCellStyle.Font, System.Drawing.FontStyle.Bold);
            foreach (DataGridViewColumn c in gridColumnInfo.Columns)
            {
                c.HeaderCell.Style.Font = headerFont;
            }
            gridColumnInfo.Columns[InstallColumn.Index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // The row count must be set before NumberColumns, which labels the rows' install
            // buttons 1, 2, and so on in grid order.
            gridColumnInfo.RowCount = m_maxGCColumns;
            NumberColumns();
            // Entering any cell runs gridColumnInfo_CellEnter, which refreshes the buttons when
            // the selected row changes.
            gridColumnInfo.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(gridColumnInfo_CellEnter);
            Utility.FixDGComboItemSpacing(gridColumnInfo);
        }

        /// <summary>
        /// Number of grid rows that map to column slots; SetEditor and InternalExtract only touch
        /// indexes below it.
        /// </summary>
        private int m_maxGCColumns = GCColumn.MAX_GCCOLUMNS;

        /// <summary>
        /// Forwards pressure box changes so the hosting editor sees them as a change to this
        /// editor.
        /// </summary>
        void qtyProvider_StateChanged(object sender, EventArgs e)
        {
            OnStateChanged(e);
        }

        /// <summary>
        /// Result of the last FlagValidity call.
        /// </summary>
        private bool m_validConfiguration = true;

        /// <summary>
        /// When nothing is selected yet, the first cell is made current so that CurrentRow is
        /// non-null below. EnterRow runs only when the row differs from the last one recorded. It
        /// rereads CurrentRow itself, so its argument matters only in a read-only method, where
        /// m_currentRow stays unchanged.
        /// </summary>
        private void gridColumnInfo_CellEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (m_currentRow < 0 && gridColumnInfo.CurrentRow == null)
            {
                gridColumnInfo.CurrentCell = gridColumnInfo[0, 0];
            }
            if (m_currentRow == gridColumnInfo.CurrentRow.Index)
            {
                return;
            }
            EnterRow(m_currentRow);
        }

        //
        // Should the editor fields be enabled now, or should it be disabled
        //  because the selected column is locked?
        //
        int m_currentRow = -1;
        /// <summary>
        /// In a read-only method, m_currentRow takes the argument and no button changes. Otherwise
        /// the index comes from CurrentRow, which must exist. An empty slot disables Calibrate,
        /// Lock and Remove, and allows Install unless the slot is locked or a read-only LTM. A
        /// defined column allows Install and Remove unless it is a read-only LTM. Lock stays
        /// enabled only for defined columns that are not read-only LTMs.
        /// </summary>
        private void EnterRow( int currentRow = -1)
        {
            m_currentRow = currentRow;
            if (m_bReadOnlyMethod)
                return;
            m_currentRow = gridColumnInfo.CurrentRow.Index;
            var info = gridColumnInfo.Rows[m_currentRow].Tag as WS7890.Client.GC_ColumnInfo;
            // Locked means LockedSpecified and Locked are both true; a read-only LTM counts the
            // same when the lock button text is chosen.
            bool ltmReadOnly = info != null && ((info.LockedSpecified && info.Locked) || GCLtm.IsReadOnlyLtm(info));
            bool undefColumn = (info == null || !GCColumn.IsColumnDefined(info));
            btnCalibrate.Enabled =
            btnLock.Enabled = !undefColumn;
            if (undefColumn)
            {
                btnRemove.Enabled = false;
                btnInstall.Enabled = !ltmReadOnly;
                return;
            }
            btnRemove.Enabled = !GCLtm.IsReadOnlyLtm(info);
            btnInstall.Enabled = !GCLtm.IsReadOnlyLtm(info);
            btnLock.Text = ltmReadOnly ? i18N.UnlockColumn : i18N.LockColumn;   // It's going to toggle
            if( btnLock.Enabled)
                btnLock.Enabled = !GCLtm.IsReadOnlyLtm(info);
        }

        /// <summary>
        /// Returns the cached flag without re-checking, so it is only as fresh as the last extract,
        /// edit or remove.
        /// </summary>
        public override bool ValidateChildren()
        {
            return m_validConfiguration;
        }

        /// <summary>
        /// Writes 1-based slot numbers into the install button column, so after a move the labels
        /// follow grid position rather than the row's column info.
        /// </summary>
        private void NumberColumns()
        {
            for (int i = 0; i < gridColumnInfo.RowCount; i++)
            {
                DataGridViewRow row = gridColumnInfo.Rows[i];
                row.Cells[InstallColumn.Index].Value = System.Convert.ToString(i + 1);
            }
        }

        /// <summary>
        /// Any consumables change reloads the whole grid from the model.
        /// </summary>
        public override void ConsumablesChanged()
        {
            SetEditor();
        }

        /// <summary>
        /// Does nothing in read-only mode. The model's column array must have exactly MAX_GCCOLUMNS
        /// entries. Otherwise m_configs is cleared, only the outlet pressure is refreshed, and the
        /// rows keep whatever they already showed.
        /// </summary>
        private void SetEditor()
        {
            if (ReadOnlyMode)
                return;

            qtyProvider.SetRawValue(txtOutletPressure, m_GC.OutletPressure);

            var columns = m_GC.GCColumns;
            if (columns == null)
                return;
            m_configs = columns.ColumnConfiguration;
            if (m_configs.Length != GCColumn.MAX_GCCOLUMNS)
            {
                m_configs = null;	// It's configuration isn't what we wanted
                return;
            }

            // The three lists must be rebuilt before the rows are filled, because SetColumn looks
            // up each row's inlet, outlet and zone in them and replaces values it can't find.
            SetupZoneHeaters();
            SetupInletConnections();
            SetupOutletConnections();

            for (int i = 0; i < m_maxGCColumns; ++i)
            {
                SetColumn(i, m_configs[i]);
            }
            EnterRow(-1);
            AllowUpDown();
        }

        /// <summary>
        /// Reordering is allowed only when every row is unlocked and no row is heated by the
        /// Detector or ValveOven zone; the scan stops at the first row that breaks this. A row with
        /// no zone value counts as None.
        /// </summary>
        private void AllowUpDown()
        {
            bool ud = true;

            foreach (DataGridViewRow row in gridColumnInfo.Rows)
            {
                var colInfo = row.Tag as GC_ColumnInfo;
                ud = colInfo == null || !(colInfo.LockedSpecified && colInfo.Locked);
                if (!ud) break;
                object zone = row.Cells[ZoneColumn.Index].Value;
                var zoneId = zone == null ? ThermalZoneID.None : ((WrapEnum<WS7890.Client.ThermalZoneID>)zone).Value;
                ud = (zoneId != ThermalZoneID.Detector && zoneId != ThermalZoneID.ValveOven);
                if (!ud) break;
            }
            btnUp.Enabled = btnDown.Enabled = ud;
        }

        /// <summary>
        /// When Tag holds a GC_ColumnInfo, that same object is updated in place, so afterwards the
        /// Tag reflects the cells. A missing Tag yields a fresh object that is not stored on the
        /// row. A None calibration mode becomes TemperatureProgrammed. An outlet shown as None
        /// turns back into Vent, completing SetColumn's round trip: a Vent outlet is shown as None
        /// and read back as Vent.
        /// </summary>
        private GC_ColumnInfo GetColumnInfo(DataGridViewRow row)
        {
            GC_ColumnInfo info = null;
            if (row.Tag != null)
            {
                info = row.Tag as GC_ColumnInfo;
            }
            if (info == null)
            {
                info = new GC_ColumnInfo();
            }
            if (info.CalibrationMode == WS7890.Client.CalibrationModeID.None)
            {
                info.CalibrationMode = WS7890.Client.CalibrationModeID.TemperatureProgrammed;
            }
            info.InletConnection = ((WrapEnum<PneumaticConnectionEnum>)row.Cells[InletColumn.Index].Value).Value;
            info.OutletConnection = ((WrapEnum<PneumaticConnectionEnum>)row.Cells[OutletColumn.Index].Value).Value;
            var heaterId = row.Cells[ZoneColumn.Index].Value;
            info.HeaterID = heaterId == null ? ThermalZoneID.None : ((WrapEnum<ThermalZoneID>)heaterId).Value;
            if (info.OutletConnection == PneumaticConnectionEnum.None)
            {
                info.OutletConnection = PneumaticConnectionEnum.Vent;
            }
            return info;
        }

        /// <summary>
        /// Calls the model's MaximumOvenMaxTemperature, then copies the variable configuration's
        /// oven maximum into the current supplier's oven range. m_varConfig must already have been
        /// set by the GC setter.
        /// </summary>
        private void UpdateOvenMax()
        {
            m_GC.MaximumOvenMaxTemperature();
            Supplier.Current.Oven.Temperatures.Maximum = m_varConfig.Oven.MaximumTemperature;
        }

        /// <summary>
        /// Normalises info in place and draws it into row number. An inlet that is None or missing
        /// from the inlet list becomes Vent in both the cell and info. An outlet that is Vent or
        /// missing from the list only displays as None; info keeps its value. A zone missing from
        /// the list becomes Oven in info. Null name, serial and type become empty strings.
        /// </summary>
        private void SetColumn(int number, GC_ColumnInfo info)
        {
            DataGridViewRow row = gridColumnInfo.Rows[number];

            if (info == null)
            {
                info = new GC_ColumnInfo();
            }

            var inletConn = info.InletConnection;
            var outletConn = info.OutletConnection;
            if (inletConn == PneumaticConnectionEnum.None || WrapEnum<PneumaticConnectionEnum>.GetItem(InletColumn.Items, inletConn) == null)
            {
                inletConn = PneumaticConnectionEnum.Vent;
                info.InletConnection = inletConn;
            }

            if (outletConn == PneumaticConnectionEnum.Vent || WrapEnum<PneumaticConnectionEnum>.GetItem(OutletColumn.Items, info.OutletConnection) == null)
            {
                outletConn = PneumaticConnectionEnum.None;
            }

            if (WrapEnum<ThermalZoneID>.GetItem(ZoneColumn.Items, info.HeaterID) == null)
            {
                info.HeaterID = ThermalZoneID.Oven;
            }
            if (info.Name == null)
            {
                info.Name = string.Empty;
            }
            if (info.SerialNumber == null)
            {
                info.SerialNumber = string.Empty;
            }
            if (info.Type == null)
            {
                info.Type = string.Empty;
            }
            row.Cells[SummaryColumn.Index].Value = SummarizeColumn(info);
            row.Cells[CalInfoColumn.Index].Value = SummarizeCalibration(info);
            row.Cells[InletColumn.Index].Value = WrapEnum<PneumaticConnectionEnum>.GetItem(InletColumn.Items, inletConn);
            row.Cells[OutletColumn.Index].Value = WrapEnum<PneumaticConnectionEnum>.GetItem(OutletColumn.Items, outletConn);
            row.Cells[ZoneColumn.Index].Value = WrapEnum<ThermalZoneID>.GetItem(ZoneColumn.Items, info.HeaterID);
            // Read-only LTM rows can't change their heating zone.
            row.Cells[ZoneColumn.Index].ReadOnly = GCLtm.IsReadOnlyLtm(info);
            row.Tag = info;

            // Rows that are neither defined nor read-only LTMs are drawn greyed out as empty
            // slots.
            bool emptyColumn = (GCColumn.IsColumnDefined(info) || GCLtm.IsReadOnlyLtm(info)) ? false : true;
            row.DefaultCellStyle.BackColor = emptyColumn ? SystemColors.ControlLightLight : SystemColors.Window;
            row.DefaultCellStyle.ForeColor = emptyColumn ? SystemColors.InactiveCaptionText : SystemColors.ControlText;
            row.DefaultCellStyle.SelectionForeColor = emptyColumn ? SystemColors.InactiveCaptionText : SystemColors.HighlightText;
        }

        /// <summary>
        /// LTM columns are formatted even when not defined; any other undefined column reads as the
        /// no-column text.
        /// </summary>
        private string SummarizeColumn(GC_ColumnInfo info)
        {
            if (GCColumn.IsColumnDefined(info) || GCLtm.IsLTMColumn(info))	//The column is already installed
            {
                string column = m_GC.GCColumns.FormatColumn(info);
                return column;
            }
            return i18N.NoColumn;
        }

        /// <summary>
        /// Falls back to the no-calibration text when the model returns null or an empty string.
        /// </summary>
        public string SummarizeCalibration(GC_ColumnInfo info)
        {
            string summary = m_GC.GCColumns.SummarizeCalibration(info);
            if (!string.IsNullOrEmpty(summary))
                return summary;
            return i18N.NoCalibration;
        }

        /// <summary>
        /// The row object itself moves and carries its Tag, so the column info follows the row; the
        /// slot labels are rewritten and the moved row stays selected. The model's array changes
        /// only at the next extract, which reads the rows in grid order. The row at index 0 can't
        /// move up.
        /// </summary>
        private void btnUp_Click(object sender, System.EventArgs e)
        {
            DataGridViewRow row = gridColumnInfo.CurrentRow;
            int first = row.Index;
            if (first <= 0)	//The row is already first
                return;

            gridColumnInfo.Rows.RemoveAt(first);
            gridColumnInfo.Rows.Insert(first - 1, row);
            NumberColumns();
            gridColumnInfo.CurrentCell = row.Cells[SummaryColumn.Index];
        }

        /// <summary>
        /// Mirror of btnUp_Click; the last row can't move down, so with four rows the row at index
        /// 3 stays where it is.
        /// </summary>
        private void btnDown_Click(object sender, System.EventArgs e)
        {
            DataGridViewRow row = gridColumnInfo.CurrentRow;
            int first = row.Index;
            if (first >= gridColumnInfo.RowCount - 1)	//The current row is last
                return;

            gridColumnInfo.Rows.RemoveAt(first);
            gridColumnInfo.Rows.Insert(first + 1, row);
            NumberColumns();
            gridColumnInfo.CurrentCell = row.Cells[SummaryColumn.Index];
        }

        /// <summary>
        /// Writes the row's current info into the model slot before the method editor handles the
        /// lock. Only a Yes or No answer redraws the row, signals a change and refreshes the
        /// buttons; any other answer leaves the grid as it is. HandleInstallColumn also calls this
        /// handler, with a null sender.
        /// </summary>
        private void btnLock_Click(object sender, System.EventArgs e)
        {
            if (m_currentRow < 0)
                return;

            var colInfo = GetColumnInfo(gridColumnInfo.CurrentRow); // The current column information
            m_GC.GCColumns.ColumnConfiguration[m_currentRow] = colInfo; // Try to bash the method data model outside the management of this class
            var answer = theMethodEditor.HandleColumnLockClick(btnLock, m_currentRow);
            switch (answer)
            {
                case DialogResult.No:
                case DialogResult.Yes:
                    SetColumn(m_currentRow, colInfo);
                    OnStateChanged(e);
                    EnterRow(-1);
                    AllowUpDown();
                    break;
            }
        }

        /// <summary>
        /// The button passes useInventory true, which skips the edit dialog and goes straight to
        /// inventory selection. A click on the number cell opens the edit dialog first.
        /// </summary>
        private void btnInstall_Click(object sender, EventArgs e)
        {
            HandleInstallColumn(gridColumnInfo.CurrentRow, true);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            HandleRemoveColumn(gridColumnInfo.CurrentRow);
        }

        private void btnCalibrate_Click(object sender, EventArgs e)
        {
            HandleCalibrateColumn(gridColumnInfo.CurrentRow);
        }

        /// <summary>
        /// Clicks on headers and clicks in a read-only method are ignored; only the number column
        /// starts an install.
        /// </summary>
        private void gridColumnInfo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            if (m_bReadOnlyMethod)
                return;
            if (e.ColumnIndex == InstallColumn.Index)
            {
                HandleInstallColumn(gridColumnInfo.CurrentRow, false);
            }
        }

        /// <summary>
        /// Re-reads the row's cells through GetColumnInfo and redraws the row, which also applies
        /// SetColumn's inlet fallback, then updates the oven limit and the buttons.
        /// </summary>
        private void HandleInletConnection(DataGridViewRow row)
        {
            SetColumn(row.Index, GetColumnInfo(row));
            UpdateOvenMax();
            EnterRow(-1);
        }

        /// <summary>
        /// Attaching a handler, even an empty one, keeps the grid from showing its default data
        /// error dialog.
        /// </summary>
        private void gridColumnInfo_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Only string values are converted; a cell that already holds a list item or null is left
        /// alone. A path error from the inlet or outlet extract is shown at once, and
        /// m_errorReported stops the next Extract from showing it a second time.
        /// </summary>
        private void gridColumnInfo_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Convert the enumerated view back to an enum value.
            if (gridColumnInfo.CurrentCell == null)
            {
                return;
            }
            object value = gridColumnInfo.CurrentCell.Value;
            if (value == null || value.GetType() != typeof(string))
            {
                return;
            }

            // A changed inlet rebuilds the whole row and the oven limit, since SetColumn may
            // replace an inlet the list lacks. Text that names no item (a list left without a
            // pick) keeps what the row's column info holds, shown as SetColumn shows it.
            GC_ColumnInfo held = (GC_ColumnInfo)gridColumnInfo.CurrentRow.Tag;
            if (e.ColumnIndex == InletColumn.Index)
            {
                gridColumnInfo.CurrentCell.Value = WrapEnum<PneumaticConnectionEnum>.GetItem(InletColumn.Items, value as string) ?? WrapEnum<PneumaticConnectionEnum>.GetItem(InletColumn.Items, held.InletConnection);
                HandleInletConnection(gridColumnInfo.CurrentRow);
            }
            else if (e.ColumnIndex == OutletColumn.Index)
            {
                gridColumnInfo.CurrentCell.Value = WrapEnum<PneumaticConnectionEnum>.GetItem(OutletColumn.Items, value as string) ?? WrapEnum<PneumaticConnectionEnum>.GetItem(OutletColumn.Items, held.OutletConnection) ?? WrapEnum<PneumaticConnectionEnum>.GetItem(OutletColumn.Items, PneumaticConnectionEnum.None);
            }
            else if (e.ColumnIndex == ZoneColumn.Index)
            {
                gridColumnInfo.CurrentCell.Value = WrapEnum<ThermalZoneID>.GetItem(ZoneColumn.Items, value as string) ?? WrapEnum<ThermalZoneID>.GetItem(ZoneColumn.Items, held.HeaterID);
                AllowUpDown();
            }
            // Signals a change for every converted edit, including zone edits, which run no
            // extract.
            OnStateChanged(e);
            try
            {
                if (e.ColumnIndex == InletColumn.Index || e.ColumnIndex == OutletColumn.Index)
                {
                    InternalExtract();
                }
            }
            catch (System.InvalidOperationException il)
            {
                ReportConnectionError(il.Message);
                m_errorReported = true;
            }
            catch (System.Data.InvalidExpressionException ie)
            {
                ReportConnectionError(ie.Message);
                m_errorReported = true;
            }
        }

        /// <summary>
        /// Only defined capillary columns are calibrated. A calibration accepted with OK is sent to
        /// the GC through the method editor, written back into the row's info and shown in the
        /// calibration cell; any other result changes nothing. The slot label passed on is the
        /// 1-based row number.
        /// </summary>
        private void HandleCalibrateColumn(DataGridViewRow row)
        {
            if (row.Tag != null)
            {
                var info = row.Tag as GC_ColumnInfo;
                if (info != null)
                {
                    if (GCColumn.IsDefinedColumnCapillary(info))
                    {
                        var column = m_GC.GCColumns.MakeColumn(info);
                        if (GetCalibration(column, Convert.ToString(row.Index + 1), ColumnConfig.MakeCalibrationConditions(m_GC, info), Chippable(info)) == DialogResult.OK)
                        {
                            theMethodEditor.CalibrateColumnAtGc(row.Index, column);
                            m_GC.GCColumns.SetColInfo(column, info);
                            row.Cells[CalInfoColumn.Index].Value = SummarizeCalibration(info);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A column heated by the Detector or ValveOven zone counts as having a chip, which narrows
        /// the calibration limits in GetCalibration.
        /// </summary>
        public static bool Chippable(GC_ColumnInfo info)
        {
            switch (info.HeaterID)
            {
                case ThermalZoneID.Detector:
                    return true;
                case ThermalZoneID.ValveOven:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Callers in this class treat only an OK result as an accepted calibration.
        /// </summary>
        public static DialogResult GetCalibration(ColumnEx column, string id, CalibrationConditions conditions, bool hasChip)
        {
            // The limits go into static fields and stay for later calibrations until set again.
            // ColCalMain works in centimetres. With a chip, NominalDiameter 0.0001 and NominalLength
            // 30 give 0.1 and 300 (3 m); without, 0.2 and a fixed 500 (5 m).
            if (hasChip)
            {
                ColCalMain.s_maxDiamChange = 0.0000100 / column.NominalDiameter;    // One Micron Diameter
                ColCalMain.s_maxLengthAdjust = 0.1 * column.NominalLength * 100;
            }
            else
            {
                ColCalMain.s_maxDiamChange = 0.0000200 / column.NominalDiameter;    // Two Microns Diameter
                ColCalMain.s_maxLengthAdjust = 500;                                 // Five Meter Length
            }
            return ColumnCalibration.calibratecol(column, id, conditions);
        }

        /// <summary>
        /// Rows with no GC_ColumnInfo in Tag, as before the first SetEditor, are ignored. Location
        /// is the 1-based slot, so row index 2 installs at location 3. The column type is Ring for
        /// Value8200, Chip for a ValveOven heater and Hole otherwise. Ring also changes the
        /// inventory lookup.
        /// </summary>
        private void HandleInstallColumn(DataGridViewRow row, bool useInventory)
        {
            if (row.Tag == null)
                return;
            var info = row.Tag as WS7890.Client.GC_ColumnInfo;
            if (info == null)
                return;
            info = GetColumnInfo(row);
            var column = m_GC.GCColumns.MakeColumn(info);
            column.Location = row.Index + 1;
            var colType = // Default is ColumnTypeEnum.Hole
                (Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.Value8200)) ?
                    ColumnType.Ring :
                    (info.HeaterID == ThermalZoneID.ValveOven) ?
                        ColumnType.Chip :
                        ColumnType.Hole;
            DialogResult action = useInventory ? DialogResult.None : ColumnEditor.EditGCColumn(column, m_GC.GetZoneHeaterNames(row.Index), colType);
            // Cancel from the edit dialog ends the install with nothing changed.
            if (action == DialogResult.Cancel)
            {
                return;
            }
            if (action != DialogResult.OK)
            {
                //  The way this should work is that if the user selects the "CANCEL" key on the "EDIT" dialog box 
                // then the selection dialog is presented, and if he selects the "CANCEL" key there then we should 
                // drop out of the library presentation and not change anything.  Otherwise, if he had input some 
                // other data then, we should take that data and place it in the column.
                column.Location = row.Index + 1;
                var result = ColumnSelection.InstallColumnFromInventory(ref column, colType == ColumnType.Ring);
                if(result != DialogResult.OK)
                {
                    return;
                }
            }
            // A Cancel from string validation also ends the install without saving anything.
            if (column.ValidateStrings() == DialogResult.Cancel)
            {
                return;
            }
            // A locked slot needs confirming. No ends the install; Yes runs the lock toggle and
            // rereads the row. The prompt repeats while the slot stays locked.
            while (info.LockedSpecified && info.Locked)
            {
                if (DialogResult.Yes != MessageBox.Show(u18N.LockedColumnAlert, u18N.LockedColumnAlertTitle, MessageBoxButtons.YesNo))
                {
                    return;
                }
                btnLock_Click(null, EventArgs.Empty);
                info = GetColumnInfo(row);
            }
            // A column picked while locked is recorded as installed in the column database with
            // its serial numbers and location. Its lock flag is then cleared before it is stored
            // in the row's info.
            if (column.Locked)
            {
                ColumnDB.DBAccess.InstallColumn(column.SerialNumber, column.GCSerialNumber, column.Location);
            }
            column.Locked = false;
            m_GC.GCColumns.SetColInfo(column, info);
            // A vented inlet is replaced by the first real connection, at index 1, because
            // SetupInletConnections puts Vent at index 0.
            if (info.InletConnection == PneumaticConnectionEnum.Vent && InletColumn.Items.Count > 1)
            {
                info.InletConnection = ((WrapEnum<PneumaticConnectionEnum>)InletColumn.Items[1]).Value;
            }
            SetColumn(row.Index, info);
            OnStateChanged(EventArgs.Empty);
            UpdateOvenMax();
            EnterRow();
            // Where the inlet column is visible, editing opens on the inlet cell so a connection
            // can be chosen right away.
            if (InletColumn.Visible)
            {
                gridColumnInfo.CurrentCell = gridColumnInfo.CurrentRow.Cells[InletColumn.Index];
                gridColumnInfo.BeginEdit(true);
            }
        }

        /// <summary>
        /// Removing only vents the row's inlet; the column details in info stay. m_errorReported is
        /// cleared so that the following Extract reports any path error itself. The exceptions it
        /// rethrows are expected and dropped here.
        /// </summary>
        private void HandleRemoveColumn(DataGridViewRow row)
        {
            if (row.Tag == null)
            {
                return;
            }
            WS7890.Client.GC_ColumnInfo info = row.Tag as WS7890.Client.GC_ColumnInfo;
            if (info == null)
            {
                return;
            }
            info.InletConnection = PneumaticConnectionEnum.Vent;
            row.Cells[InletColumn.Index].Value = WrapEnum<PneumaticConnectionEnum>.GetItem(InletColumn.Items, PneumaticConnectionEnum.Vent);
            HandleInletConnection(row);
            m_errorReported = false;
            EnterRow();
            // Now, run the validity test.
            //
            try
            {
                Extract();
            }
            catch (System.InvalidOperationException)
            {
                // This is OK.  We expect it.
            }
            catch (System.Data.InvalidExpressionException)
            {
                // This is OK.  We expect it.
            }
        }

        /// <summary>
        /// The column's Items are cleared and reloaded from the model's zone heaters, in order.
        /// Rows from MAX_LTMCOLUMNS up to the row count then drop the last item of their own cell
        /// list, so those slots offer one zone fewer than the earlier rows.
        /// </summary>
        private void SetupZoneHeaters()
        {
            // Fill the columns with existing data.
            ZoneColumn.Items.Clear();

            foreach (ThermalZoneID item in m_GC.ZoneHeaters)
            {
                WrapEnum<ThermalZoneID>.LoadList(ZoneColumn, item);
            }
            for (int i = GCColumn.MAX_LTMCOLUMNS; i < m_maxGCColumns; ++i)
            {
                var items = (gridColumnInfo[ZoneColumn.Index, i] as DataGridViewComboBoxCell).Items;
                items.RemoveAt(items.Count - 1);
            }
        }

        /// <summary>
        /// Vent is always loaded first, at index 0, which HandleInstallColumn relies on. Inlets add
        /// their first connection unless it is Vent. APC modules add channels 0 to 2 and PCM
        /// modules channels 0 and 1, each only when that channel has a gas set.
        /// </summary>
        private void SetupInletConnections()
        {
            // Fill the columns with existing data.
            InletColumn.Items.Clear();
            WrapEnum<PneumaticConnectionEnum>.LoadList(InletColumn, PneumaticConnectionEnum.Vent);

            foreach (GCInlet item in m_GC.Inlets)
            {
                if (item.ConnectionId(0) != PneumaticConnectionEnum.Vent)
                    WrapEnum<PneumaticConnectionEnum>.LoadList(InletColumn, item.ConnectionId(0));
            }
            foreach (GCApcInlet item in m_GC.Apcs)
            {
                if (item.Gas(0) != GasID.Unspecified)
                    WrapEnum<PneumaticConnectionEnum>.LoadList(InletColumn, item.ConnectionId(0));
                if (item.Gas(1) != GasID.Unspecified)
                    WrapEnum<PneumaticConnectionEnum>.LoadList(InletColumn, item.ConnectionId(1));
                if (item.Gas(2) != GasID.Unspecified)
                    WrapEnum<PneumaticConnectionEnum>.LoadList(InletColumn, item.ConnectionId(2));
            }
            foreach (GCPcmInlet item in m_GC.Pcms)
            {
                if (item.Gas(0) != GasID.Unspecified)
                    WrapEnum<PneumaticConnectionEnum>.LoadList(InletColumn, item.ConnectionId(0));
                if (item.Gas(1) != GasID.Unspecified)
                    WrapEnum<PneumaticConnectionEnum>.LoadList(InletColumn, item.ConnectionId(1));
            }
        }

        /// <summary>
        /// None is loaded first and Atmosphere last. Inlets and detectors add their first
        /// connection unless it is Vent. Every APC and PCM channel is added whether or not it has a
        /// gas set.
        /// </summary>
        private void SetupOutletConnections()
        {
            // Fill the columns with existing data.
            OutletColumn.Items.Clear();
            WrapEnum<PneumaticConnectionEnum>.LoadList(OutletColumn, PneumaticConnectionEnum.None);

            foreach (GCInlet item in m_GC.Inlets)
            {
                if (item.ConnectionId(0) != PneumaticConnectionEnum.Vent)
                    WrapEnum<PneumaticConnectionEnum>.LoadList(OutletColumn, item.ConnectionId(0));
            }
            foreach (GCDetector item in m_GC.Detectors)
            {
                if (item.ConnectionId(0) != PneumaticConnectionEnum.Vent)
                    WrapEnum<PneumaticConnectionEnum>.LoadList(OutletColumn, item.ConnectionId(0));
            }
            foreach (GCApcInlet item in m_GC.Apcs)
            {
                WrapEnum<PneumaticConnectionEnum>.LoadList(OutletColumn, item.ConnectionId(0));
                WrapEnum<PneumaticConnectionEnum>.LoadList(OutletColumn, item.ConnectionId(1));
                WrapEnum<PneumaticConnectionEnum>.LoadList(OutletColumn, item.ConnectionId(2));
            }
            foreach (GCPcmInlet item in m_GC.Pcms)
            {
                WrapEnum<PneumaticConnectionEnum>.LoadList(OutletColumn, item.ConnectionId(0));
                WrapEnum<PneumaticConnectionEnum>.LoadList(OutletColumn, item.ConnectionId(1));
            }
            WrapEnum<PneumaticConnectionEnum>.LoadList(OutletColumn, PneumaticConnectionEnum.Atmosphere);
        }

        /// <summary>
        /// Writes the grid back into the model. A path error is shown unless an edit has already
        /// reported it, and is rethrown to the caller either way. m_errorReported is cleared in
        /// every case, so at most one later Extract skips the report.
        /// </summary>
        public override void Extract()
        {
            try
            {
                InternalExtract();
            }
            catch (System.InvalidOperationException iop)
            {
                if (!m_errorReported)
                {
                    ReportConnectionError(iop.Message);
                }
                throw;
            }
            catch (System.Data.InvalidExpressionException iex)
            {
                if (!m_errorReported)
                {
                    ReportConnectionError(iex.Message);
                }
                throw;
            }
            finally
            {
                m_errorReported = false;
            }
        }

        /// <summary>
        /// FlagValidity clears the error box, so the message must be set after that call.
        /// </summary>
        private void ReportConnectionError(string msg)
        {
            FlagValidity(false);
            txtPathErrors.Text = msg;
        }

        /// <summary>
        /// Reads the outlet pressure, then builds a MAX_GCCOLUMNS array whose first m_maxGCColumns
        /// entries come from the rows in grid order. The array is stored in m_configs and in the
        /// model before the loop check's result is acted on, so an invalid path is still saved.
        /// Error text that starts with a carriage return becomes InvalidExpressionException, with
        /// that character dropped. Any other non-empty text becomes InvalidOperationException. Only
        /// an empty result marks the page valid.
        /// </summary>
        private void InternalExtract()
        {
            m_GC.OutletPressure = qtyProvider.GetRawValue(txtOutletPressure);
            var columns = m_GC.GCColumns;
            if (columns == null)
                return;

            GC_ColumnInfo[] infos = Utility.NewArray<GC_ColumnInfo>(GCColumn.MAX_GCCOLUMNS);
            for (int i = 0; i < m_maxGCColumns; ++i)
            {
                DataGridViewRow row = gridColumnInfo.Rows[i];
                infos[i] = GetColumnInfo(row);
            }

            var error = m_GC.GCColumns.EvaluateCircularity(infos);	//Check for loops in the path
            m_configs = infos;
            columns.ColumnConfiguration = infos;
            UpdateOvenMax();

            if (!string.IsNullOrEmpty(error))
            {
                if (error.StartsWith("\r"))
                {
                    throw new System.Data.InvalidExpressionException(error.Substring(1));
                }
                throw new System.InvalidOperationException(error);
            }

            FlagValidity(true);
        }

        /// <summary>
        /// Stores the flag, clears the message, shows the box only when invalid and marks the tab
        /// page. The method editor's CheckValidity runs only on a change from invalid to valid.
        /// </summary>
        void FlagValidity(bool isValid)
        {
            var oldValidity = m_validConfiguration;
            m_validConfiguration = isValid;
            txtPathErrors.Clear();
            txtPathErrors.Visible = !isValid;
            MarkTabValidity(Parent as DevExpress.XtraTab.XtraTabPage, isValid);
            if (isValid && isValid != oldValidity)
            {
                theMethodEditor.CheckValidity();
            }
        }

        /// <summary>
        /// Fixed and variable parts of the contextual method's configuration; the GC setter sets
        /// both.
        /// </summary>
        private WS7890.Client.GC_ConfigurationFixed m_fixedConfig = null;
        private WS7890.Client.VariableConfiguration m_varConfig = null;
        /// <summary>
        /// Last column array loaded or extracted; null when the model's array had the wrong length.
        /// </summary>
        private WS7890.Client.GC_ColumnInfo[] m_configs = null;
        /// <summary>
        /// Set when an edit has already shown a path error, so that Extract doesn't show it again.
        /// </summary>
        private bool m_errorReported = false;

        /// <summary>
        /// A null value is ignored. After the base setter runs, the editor loads only when the
        /// contextual method has a configuration with both fixed and variable parts. Each missing
        /// link returns quietly and leaves the grid as it was.
        /// </summary>
        public override GasChromatograph GC
        {
            set
            {
                if (value == null) { return; }
                base.GC = value;
                var ctxtMethod = m_GC.ContextualMethod;
                if (ctxtMethod == null || ctxtMethod.configuration == null || ctxtMethod.configuration.GCConfiguration == null) { return; }
                m_fixedConfig = ctxtMethod.configuration.GCConfiguration.Fixed;
                if (m_fixedConfig == null) { return; }
                m_varConfig = ctxtMethod.configuration.GCConfiguration.Variable;
                if (m_varConfig == null) { return; }
                SetEditor();
            }

        }

        public override string Label
        {
            get { return i18N.LabelColumns; }
        }

        public override string HelpTopic
        {
            get { return "Configuration/Columns/ConfigColumns.htm"; }
        }

        /// <summary>
        /// Uses the oven temperature at program index 0. Inlet pressure and gas come from the
        /// source behind the inlet connection; with no source, the pressure is 0 and the gas is
        /// Helium. Outlet pressure comes from its source the same way, or is 0. The outlet counts
        /// as atmospheric only when its connection is Atmosphere.
        /// </summary>
        public static CalibrationConditions MakeCalibrationConditions(GasChromatograph gc, GC_ColumnInfo info)
        {
            var ovenTemp = gc.Oven.TempAt(0);
            var inletPath = gc.Source(info.InletConnection);
            bool absolute = false;
            double pctInlet;
            GasID gasId;
            if (inletPath != null)
            {
                var channel = inletPath.GetChannel(info.InletConnection);
                pctInlet = inletPath.GetPressure(channel);
                gasId = inletPath.Gas(channel);
            }
            else
            {
                pctInlet = 0;
                gasId = GasID.Helium;
            }
            var outletPath = gc.Source(info.OutletConnection);
            double pctOutlet;
            if (outletPath != null)
            {
                var channel = outletPath.GetChannel(info.OutletConnection);
                pctOutlet = outletPath.GetPressure(channel);
            }
            else
            {
                pctOutlet = 0;
            }
            absolute = (info.OutletConnection == WS7890.Client.PneumaticConnectionEnum.Atmosphere);
            //	InletPressurePSI and FlowSupplyPressurePSI now in PSI
            //
            CalibrationConditions conditions = new CalibrationConditions
            (
                ovenTemp,		// OvenTemperatureC
                pctInlet,		// InletPressurePSI
                pctOutlet,		// FlowSupplyPressurePSI
                absolute,		// OutletAtmosphericPressure
                FlowEngine.UIWSGas(gasId) // CarrierGasForFlowMeasurements
            );
            return conditions;
        }

        /// <summary>
        /// Fill sizing is applied on load, after the constructor has set the row count and header
        /// fonts.
        /// </summary>
        private void ColumnConfig_Load(object sender, EventArgs e)
        {
            Utility.FixControlMessageHandling(gridColumnInfo);
            gridColumnInfo.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }
    }
}
