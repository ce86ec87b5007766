/*
 * Builds the miscellaneous configuration editor for a gas chromatograph: a valve table, an
 * auxiliary heater table, an oven slow-fan option and a pressure-units choice. Setting GC pulls
 * the fixed and variable configuration from the contextual method, and SetEditor fills the
 * controls only when all of them are present. Valve type and name edits are written straight into
 * the VariableConfigurationValve held in each row's Tag. Extract copies the slow-fan flag, aux
 * heater names and types, and pressure units back when the host asks for them. Valve-type limits
 * are kept by recounting types and pruning each row's combo items after a type change is flagged.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Agilent.Analytical.UIShared;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
   public partial class MiscConfig : GCComponentEditor
   {
      #region Overrides
      /// <summary>
      /// Releases the designer container only on an explicit dispose; the base call runs in every
      /// case so the control itself is also released.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if( disposing && (components != null) )
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
      #endregion Overrides



      #region Component Designer generated code
      /// <summary>
      /// Both grids forbid adding, deleting or resizing rows, so their row counts are set only in
      /// code, and both send DataError to the empty dgv_DataError handler, so bad cell values are
      /// ignored.
      /// </summary>
      private void InitializeComponent( )
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources =
                  new System.ComponentModel.ComponentResourceManager(typeof(MiscConfig));
         this.dgvValves = new System.Windows.Forms.DataGridView();
         this.colValveType = new System.Windows.Forms.DataGridViewComboBoxColumn();
         this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.colValveParms = new Agilent.Analytical.GC7890.GCModel.ValveEditorColumn();
         this.chkSlowFan = new System.Windows.Forms.CheckBox();
         this.cboPressureUnits = new System.Windows.Forms.ComboBox();
         this.lboPressureUnits = new System.Windows.Forms.Label();
         this.grpOven = new System.Windows.Forms.GroupBox();
         this.dgvAuxHeaters = new System.Windows.Forms.DataGridView();
         this.colAuxHtrName = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.colAuxHeaterType = new System.Windows.Forms.DataGridViewComboBoxColumn();
         this.lblValveTable = new System.Windows.Forms.Label();
         this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
         this.chkLockKeyboard = new System.Windows.Forms.CheckBox();
         this.chkManualDoesPrep = new System.Windows.Forms.CheckBox();
         ((System.ComponentModel.ISupportInitialize)(this.dgvValves)).BeginInit();
         this.grpOven.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.dgvAuxHeaters)).BeginInit();
         this.SuspendLayout();
         //
         // dgvValves
         //
         resources.ApplyResources(this.dgvValves, "dgvValves");
         this.dgvValves.AllowUserToAddRows = false;
         this.dgvValves.AllowUserToDeleteRows = false;
         this.dgvValves.AllowUserToResizeRows = false;
         this.dgvValves.BackgroundColor = System.Drawing.SystemColors.Control;
         this.dgvValves.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
         this.dgvValves.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colValveType,
            this.colName,
            this.colValveParms});
         this.dgvValves.MultiSelect = false;
         this.dgvValves.Name = "dgvValves";
         this.dgvValves.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
         this.dgvValves.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvValves_CellEndEdit);
         this.dgvValves.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvValves_EditingControlShowing);
         this.dgvValves.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_DataError);
         //
         // colValveType
         //
         resources.ApplyResources(this.colValveType, "colValveType");
         this.colValveType.Name = "colValveType";
         this.colValveType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
         //
         // colName
         //
         resources.ApplyResources(this.colName, "colName");
         this.colName.Name = "colName";
         this.colName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
         this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
         this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
         //
         // colValveParms
         //
         resources.ApplyResources(this.colValveParms, "colValveParms");
         this.colValveParms.FillWeight = 150F;
         this.colValveParms.Name = "colValveParms";
         this.colValveParms.Resizable = System.Windows.Forms.DataGridViewTriState.True;
         this.colValveParms.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
         //
         // chkSlowFan
         //
         resources.ApplyResources(this.chkSlowFan, "chkSlowFan");
         this.chkSlowFan.Name = "chkSlowFan";
         this.chkSlowFan.UseVisualStyleBackColor = true;
         //
         // cboPressureUnits
         //
         resources.ApplyResources(this.cboPressureUnits, "cboPressureUnits");
         this.cboPressureUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cboPressureUnits.FormattingEnabled = true;
         this.cboPressureUnits.Name = "cboPressureUnits";
         //
         // lboPressureUnits
         //
         resources.ApplyResources(this.lboPressureUnits, "lboPressureUnits");
         this.lboPressureUnits.Name = "lboPressureUnits";
         //
         // grpOven
         //
         resources.ApplyResources(this.grpOven, "grpOven");
         this.grpOven.Controls.Add(this.chkSlowFan);
         this.grpOven.Name = "grpOven";
         this.grpOven.TabStop = false;
         //
         // dgvAuxHeaters
         //
         resources.ApplyResources(this.dgvAuxHeaters, "dgvAuxHeaters");
         this.dgvAuxHeaters.AllowUserToAddRows = false;
         this.dgvAuxHeaters.AllowUserToDeleteRows = false;
         this.dgvAuxHeaters.AllowUserToResizeColumns = false;
         this.dgvAuxHeaters.AllowUserToResizeRows = false;
         this.dgvAuxHeaters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
         this.dgvAuxHeaters.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAuxHtrName,
            this.colAuxHeaterType});
         this.dgvAuxHeaters.Name = "dgvAuxHeaters";
         this.dgvAuxHeaters.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
         this.dgvAuxHeaters.ShowEditingIcon = false;
         this.dgvAuxHeaters.ShowRowErrors = false;
         this.dgvAuxHeaters.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAuxHeaters_CellEndEdit);
         this.dgvAuxHeaters.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_DataError);
         //
         // colAuxHtrName
         //
         resources.ApplyResources(this.colAuxHtrName, "colAuxHtrName");
         this.colAuxHtrName.Name = "colAuxHtrName";
         this.colAuxHtrName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
         this.colAuxHtrName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
         //
         // colAuxHeaterType
         //
         this.colAuxHeaterType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
         this.colAuxHeaterType.Name = "colAuxHeaterType";
         this.colAuxHeaterType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
         //
         // lblValveTable
         //
         resources.ApplyResources(this.lblValveTable, "lblValveTable");
         this.lblValveTable.Name = "lblValveTable";
         //
         // qtyProvider
         //
         this.qtyProvider.Errors = null; // Set null to use internal error data provider.
         this.qtyProvider.Tools = null; // Set null to use internal tool tip provider.
         //
         // chkLockKeyboard
         //
         resources.ApplyResources(this.chkLockKeyboard, "chkLockKeyboard");
         this.chkLockKeyboard.Name = "chkLockKeyboard";
         this.chkLockKeyboard.UseVisualStyleBackColor = true;
         //
         // chkManualDoesPrep
         //
         resources.ApplyResources(this.chkManualDoesPrep, "chkManualDoesPrep");
         this.chkManualDoesPrep.Name = "chkManualDoesPrep";
         this.chkManualDoesPrep.UseVisualStyleBackColor = true;
         //
         // MiscConfig
         //
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.chkManualDoesPrep);
         this.Controls.Add(this.chkLockKeyboard);
         this.Controls.Add(this.lblValveTable);
         this.Controls.Add(this.dgvAuxHeaters);
         this.Controls.Add(this.grpOven);
         this.Controls.Add(this.lboPressureUnits);
         this.Controls.Add(this.cboPressureUnits);
         this.Controls.Add(this.dgvValves);
         this.Name = "MiscConfig";
         this.Load += new System.EventHandler(this.MiscConfig_Load);
         this.grpOven.ResumeLayout(false);
         this.grpOven.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.dgvValves)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.dgvAuxHeaters)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();
      }
      #endregion Component Designer generated code



      #region Public Methods
      /// <summary>
      /// Order matters: InitializeComponent creates the grids before AddValveRows sizes dgvValves,
      /// and the quantity provider is bound before its StateChanged is hooked. The pressure combo
      /// commit and the slow-fan checkbox reuse the same handler, so a change in any of them raises
      /// this editor's StateChanged.
      /// </summary>
      public MiscConfig( )
      {
         InitializeComponent();
         qtyProvider.StartupBinding();
         qtyProvider.StateChanged += new EventHandler<EventArgs>(qtyProvider_StateChanged);
         AddValveRows();

         // Workaround for MSDataGrid bug to add more space between items in combobox column.
         Utility.FixDGComboItemSpacing(dgvValves);

         // Populate the pressure units.
         WrapEnum<PressureUnitsEnum>.LoadList(cboPressureUnits);
         // Micrometers and PA are part of the enum but are never offered as pressure units (the
         // editors show psi, bar and kPa only).
         WrapEnum<PressureUnitsEnum>.RemoveItem(cboPressureUnits.Items, PressureUnitsEnum.Micrometers);
         WrapEnum<PressureUnitsEnum>.RemoveItem(cboPressureUnits.Items, PressureUnitsEnum.PA);
         cboPressureUnits.SelectionChangeCommitted += new EventHandler(qtyProvider_StateChanged);
         chkSlowFan.CheckedChanged += new EventHandler(qtyProvider_StateChanged);
      }

      /// <summary>
      /// Forwards a change from the quantity provider, pressure units combo or slow-fan box as this
      /// editor's own StateChanged, passing the original event args.
      /// </summary>
      void qtyProvider_StateChanged(object sender, EventArgs e)
      {
         OnStateChanged(e);
      }

      /// <summary>
      /// Only the quantity provider's fields decide validity; grid cells and combos are not checked
      /// here.
      /// </summary>
      public override bool ValidateChildren()
      {
         // The Add Valves method no longer correctly validates the children on their own.
         return qtyProvider.AreOK();
      }
      #endregion Public Methods



      #region Helper Methods
      /// <summary>
      /// Does its setup once: after the first call the grid has rows and later calls return at
      /// once. The row count comes from the fixed configuration's AuxHeater array, so three entries
      /// give three rows, and the static MaxThermalAux is overwritten with that length for the loop
      /// in SetEditor.
      /// </summary>
      private void AddAuxTypes( )
      {
         if( 0 < dgvAuxHeaters.RowCount )
         {
            return;
         }

         MaxThermalAux = m_fixedConfig.AuxHeater.Length;
         dgvAuxHeaters.RowCount = MaxThermalAux;

         colAuxHeaterType.Items.Clear();
         colAuxHeaterType.ReadOnly = true;
         colAuxHeaterType.HeaderText = u18N.ThermalAuxType;
         // These are the same fourteen positions that SetEditor's switch keeps; any other stored
         // type is shown as DUMMY_HEATER, so both lists must change together.
         WrapEnum<PositionID>.LoadList(colAuxHeaterType, PositionID.DUMMY_HEATER);
         WrapEnum<PositionID>.LoadList(colAuxHeaterType, PositionID.PTV_FRONT);
         WrapEnum<PositionID>.LoadList(colAuxHeaterType, PositionID.PTV_REAR);
         WrapEnum<PositionID>.LoadList(colAuxHeaterType, PositionID.PTV_SS_FRONT);
         WrapEnum<PositionID>.LoadList(colAuxHeaterType, PositionID.PTV_CI);
         WrapEnum<PositionID>.LoadList(colAuxHeaterType, PositionID.CI);
         WrapEnum<PositionID>.LoadList(colAuxHeaterType, PositionID.XBIG7890);
         WrapEnum<PositionID>.LoadList(colAuxHeaterType, PositionID.HT_SS);
         WrapEnum<PositionID>.LoadList(colAuxHeaterType, PositionID.HEAT_EXCHANGER);
         WrapEnum<PositionID>.LoadList(colAuxHeaterType, PositionID.CI7820);
         WrapEnum<PositionID>.LoadList(colAuxHeaterType, PositionID.COLD_TRAP);
         WrapEnum<PositionID>.LoadList(colAuxHeaterType, PositionID.SS_INLET_FRONT);
         WrapEnum<PositionID>.LoadList(colAuxHeaterType, PositionID.SS_INLET_REAR);
         WrapEnum<PositionID>.LoadList(colAuxHeaterType, PositionID.MSINLET_FRONT);
      }

      /// <summary>
      /// Runs once from the constructor, before any GC is set: it gives the grid GCValve.MaxValves
      /// rows with a placeholder name and a 1-based header in each, so row index 0 gets header "1".
      /// SetValveRow later replaces the names from configuration.
      /// </summary>
      private void AddValveRows( )
      {
         // Fill in which types of valves are allowed.
         WrapEnum<ValveType>.LoadList(colValveType);

         // Except we will not allow MFC user to select Null or OFF types.
         WrapEnum<ValveType>.RemoveItem(colValveType.Items, ValveType.Null);

         // Figure out and set the row count.
         dgvValves.RowCount = GCValve.MaxValves;

         // Label the row and row headers.
         for( int i = 0; i < GCValve.MaxValves; i++ )
         {
            dgvValves.Rows[i].Cells[colName.Index].Value = string.Format(i18N.fmtValveName, (i + 1));
            dgvValves.Rows[i].HeaderCell.Value = (i + 1).ToString();
         }
      }

      /// <summary>
      /// Binds a grid row to its configuration object through Tag; the valve handlers cast Tag back
      /// and edit that object directly, so the row and the configuration share one instance. An
      /// empty name is shown as a label built from the 1-based position, so row index 2 shows #3,
      /// but that label is not written back to cfg.
      /// </summary>
      private void SetValveRow(DataGridViewRow row, VariableConfigurationValve cfg)
      {
         row.Tag = cfg;

         string name = cfg.Name;
         if( string.IsNullOrEmpty(name) )
         {
            name = string.Format("({0} #{1})", u18N.VALVE, row.Index + 1);
         }

         row.Cells[colValveType.Index].Value = WrapEnum<ValveType>.GetItem(colValveType.Items, cfg.Type);

         // Show the description (e.g., "Valve #1") in cell if the config object fails to have one.
         row.Cells[colName.Index].Value = name;

         // Runs last because it may change cfg defaults before the parameter cell stores cfg.
         SetValveParms(row, cfg);
      }

      /// <summary>
      /// Multiposition and gas sampling valves get an editable parameter cell and a method section
      /// of their own kind, with the other kind's section cleared; any other type gets a read-only
      /// cell and both sections cleared. The method comes from the GC valve at the row's index; if
      /// that lookup throws NullReferenceException, a new ValveMethod is used so the switch still
      /// sets cfg's defaults.
      /// </summary>
      private void SetValveParms(DataGridViewRow row, VariableConfigurationValve cfg)
      {
         ValveMethod valveMth;
         try
         {
            valveMth = m_GC.Valves[row.Index].Method;
         }
         catch( NullReferenceException )
         {
             valveMth = new ValveMethod();
         }

          switch (cfg.Type)
          {
              case ValveType.MultiPosition:
                  // A zero StepTime gets a step time of 1 and inverted BCD before the valve is
                  // edited.
                  if (cfg.StepTime == 0)  // This is a new config.
                  {
                      // Set the initial values to something reasonable.
                      cfg.StepTime = 1;
                      cfg.BCDInverted = true;

                      if (valveMth.MultipositionValve == null)
                      {
                          valveMth.MultipositionValve = GCValve.MakeMpvMethod();
                      }
                  }

                  row.Cells[colValveParms.Index].ReadOnly = false;                  // enable edit cell
                  if (valveMth.MultipositionValve == null)
                  {
                      valveMth.MultipositionValve = GCValve.MakeMpvMethod();    // enables feedback
                  }
                  valveMth.GasSamplingValve = null;

                  break;

              case ValveType.GasSampling:
                  // A zero or negative loop volume becomes 1.0, so a gas sampling valve reaches
                  // the editor with a positive volume.
                  if (cfg.LoopVolume <= 0)
                  {
                      // set this as needed by instrument
                      cfg.LoopVolume = 1.0;
                  }
                  row.Cells[colValveParms.Index].ReadOnly = false;                    // enable edit cell
                  if (valveMth.GasSamplingValve == null)
                  {
                      valveMth.GasSamplingValve = GCValve.MakeGsvMethod();      // enables feedback
                  }
                  valveMth.MultipositionValve = null;


                  break;

              default:
                  // disable edit cell
                  row.Cells[colValveParms.Index].ReadOnly = true;
                  row.Cells[colValveParms.Index].Value = string.Empty;
                  valveMth.GasSamplingValve = null;
                  valveMth.MultipositionValve = null;

                  break;
          }

          // Runs for every type, including the read-only case, so the parameter cell's value ends
          // up as the cfg object itself.
          row.Cells[colValveParms.Index].Value = cfg;      // store this value (or would it have been copied by properties?)
      }

      /// <summary>
      /// Reasserts the row count at MaxValves before SetEditor walks every row by index.
      /// </summary>
      private void RefreshValveCount( )
      {
         dgvValves.RowCount = GCValve.MaxValves;
      }

      /// <summary>
      /// Recounts gas sampling, multiposition and remote valves from zero across the first
      /// MaxValves configuration entries; other types are not counted. m_varConfig must be set and
      /// hold at least MaxValves valves. SetValveChoices compares these totals with the limits, so
      /// they must be refreshed before each call to it.
      /// </summary>
      private void CountValveTypes( )
      {
         m_gsvCount = 0;
         m_mpvCount = 0;
         m_remoteCount = 0;
         for( int i = 0; i < GCValve.MaxValves; i++ )
         {
            switch( m_varConfig.Valve[i].Type )
            {
               case ValveType.GasSampling:
                  m_gsvCount++;
                  break;
               case ValveType.MultiPosition:
                  m_mpvCount++;
                  break;
               case ValveType.Remote:
                  m_remoteCount++;
                  break;
               default:
                  break;
            }
         }
      }

      /// <summary>
      /// Rebuilds the column's master list, then trims each row's own combo items so no row can
      /// pick a type whose limit is reached, while a row already holding that type keeps it. With
      /// MaxGSVs of 2 and two gas sampling rows, every other row loses the gas sampling choice but
      /// those two still list it. Clears m_redoValveChoices at the end.
      /// </summary>
      private void SetValveChoices( )
      {
         colValveType.Items.Clear();
         WrapEnum<ValveType>.LoadList(colValveType);
         WrapEnum<ValveType>.RemoveItem(colValveType.Items, ValveType.Null);
         // One item per valve type: an alias (another enum name with its type's text) is dropped,
         // so the limits below count every valve of a type.
         for( int i = colValveType.Items.Count - 1; i > 0; i-- )
         {
            // Walks backwards so RemoveAt does not shift items not yet visited; index 0 is never
            // tested, so the first item always stays.
            if( WrapEnum<ValveType>.GetItem(colValveType.Items, colValveType.Items[i].ToString()) != colValveType.Items[i] )
               colValveType.Items.RemoveAt(i);
         }

         // MPVs not allowed on 7820A.
         string modelNumber = Utility.GetModelNumberFull(m_GC.ContextualMethod);
         // Matches the full model string against a resource text, while SetEditor decides layout
         // from the model number enum.
         if( modelNumber == u18N.MODEL_7820A )
         {
            WrapEnum<ValveType>.RemoveItem(colValveType.Items, ValveType.MultiPosition);
         }

         // we have more local count than previously computed due to this instance being edited
         for( int i = 0; i < GCValve.MaxValves; i++ )
         {
            // each new instance reexamines - we could actually predict it - but the program is still small


            ValveType type = m_varConfig.Valve[i].Type;

            // The removals below change only this row's cell, not the column's master list.
            DataGridViewComboBoxCell cell = ((DataGridViewComboBoxCell)dgvValves.Rows[i].Cells[colValveType.Index]);

            if( m_gsvCount >= MaxGSVs && type != ValveType.GasSampling )
            {
               cell.Items.Remove(WrapEnum<ValveType>.GetItem(colValveType.Items, ValveType.GasSampling));
            }
            if( m_mpvCount >= MaxMPVs && type != ValveType.MultiPosition )
            {
               cell.Items.Remove(WrapEnum<ValveType>.GetItem(colValveType.Items, ValveType.MultiPosition));
            }
            // Remote is offered only from row index positionFirstRemote (6, the seventh row) on
            // and while fewer than MaxRemotes exist; row index 3 never gets Remote unless it
            // already is one.
            if( m_remoteCount >= MaxRemotes || i < positionFirstRemote )
            {
               if( type != ValveType.Remote )
               {
                  cell.Items.Remove(WrapEnum<ValveType>.GetItem(colValveType.Items, ValveType.Remote));
               }
            }

            // Reselects the row's current type from the master list so the cell value is an item
            // after pruning.
            cell.Value = WrapEnum<ValveType>.GetItem(colValveType.Items, type);
         }

         m_redoValveChoices = false;
      }

      /// <summary>
      /// Visibility and enabled state change together, and the table's label follows the grid.
      /// </summary>
      private void DisplayValveTable(bool Show)
      {
         dgvValves.Visible = Show;
         dgvValves.Enabled = Show;
         lblValveTable.Visible = Show;
      }

      private void DisplayOvenGroupbox(bool Show)
      {
         grpOven.Visible = Show;
         grpOven.Enabled = Show;
      }

      /// <summary>
      /// Fills every control from m_varConfig, m_fixedConfig and m_GC, so it needs the GC setter's
      /// null checks to have passed. On a 7820 the aux heater grid moves up into the hidden oven
      /// group's place, on a 7680B both are hidden, and other models show the slow-fan flag. Valve
      /// choices are recounted and pruned before each row is bound, then aux heater rows are
      /// filled.
      /// </summary>
      private void SetEditor()
      {
         // Hide or show UI.
          Utility.GC78SeriesModelNumber modelNumber = Utility.GCModelNumberEnum();
          switch (modelNumber)
          {
              case Utility.GC78SeriesModelNumber.GC7820:
                  dgvAuxHeaters.Top = grpOven.Top;
                  DisplayOvenGroupbox(false);

                  break;

              case Utility.GC78SeriesModelNumber.GC7680B:
                  DisplayOvenGroupbox(false);
                  dgvAuxHeaters.Visible = false;
                  break;

              default:
                  chkSlowFan.Checked = m_varConfig.Oven.SlowFan;
                  break;
          }

         // Set up pressure unit combo box.
         cboPressureUnits.SelectedItem = WrapEnum<PressureUnitsEnum>.GetItem(cboPressureUnits.Items,
                                          Utility.wsPU(Agilent.Analytical.UIShared.Units.Notifier.CurrentUnits));

         // Show the valve table only if there are any valve positions to be configured.
         DisplayValveTable(!Utility.IsNullOrEmpty(m_GC.Valves) && 0 != m_GC.Valves[0].InstallableLimit);

         RefreshValveCount();
         CountValveTypes();
         SetValveChoices();

         for( int i = 0; i < GCValve.MaxValves; i++ )
         {
            DataGridViewRow row = dgvValves.Rows[i];
            SetValveRow(row, m_varConfig.Valve[i]);
         }
         dgvValves.AutoResizeColumn(colValveType.Index);

         // Must run before the loop: it sets MaxThermalAux, which bounds the loop, and creates the
         // rows indexed here.
         AddAuxTypes();
         for( int i = 0; i < MaxThermalAux; i++ )
         {
            DataGridViewRow row = dgvAuxHeaters.Rows[i];

            // Set row properties.
            string position = (i + 1).ToString();
            row.HeaderCell.Value = position;
            DataGridViewCell cell = row.Cells[colAuxHeaterType.Index];

            // A configured heater gets an editable row named from the GC's aux at the same 1-based
            // position, so index 0 looks up "1" and falls back to "Aux #1" when there is none or
            // it has no name.
            if( m_fixedConfig.AuxHeater[i].ConfiguredForGC )
            {
               row.ReadOnly = false;

               // Name must be set before type; otherwise, grid thinks name is not in a complete state and causes crash
               // when it is finally set correctly.

               AuxHeater aux = m_GC.AuxAt(position);
               string name = (aux != null) ? aux.Name : null;
               if( string.IsNullOrEmpty(name) )
               {
                   name = "Aux #" + position;
               }
               row.Cells[colAuxHtrName.Index].Value = name;

               PositionID pos = m_varConfig.AuxHeater[i].Type;
               switch( pos )
               {
                  case PositionID.DUMMY_HEATER:
                  case PositionID.SS_INLET_FRONT:
                  case PositionID.SS_INLET_REAR:
                  case PositionID.MSINLET_FRONT:
                  case PositionID.PTV_FRONT:
                  case PositionID.PTV_REAR:
                  case PositionID.PTV_SS_FRONT:
                  case PositionID.PTV_CI:
                  case PositionID.CI:
                  case PositionID.XBIG7890:
                  case PositionID.HT_SS:
                  case PositionID.HEAT_EXCHANGER:
                  case PositionID.CI7820:
                  case PositionID.COLD_TRAP:
                     break;
                  default:
                     pos = PositionID.DUMMY_HEATER;
                     break;
               }
               row.Cells[colAuxHeaterType.Index].Value = WrapEnum<PositionID>.GetItem(colAuxHeaterType.Items, pos);
               cell.ToolTipText = name;
               row.HeaderCell.ToolTipText = name;
            }
            else
            {
               // The heater is not configured on the instrument.
               row.ReadOnly = true;

               row.Cells[colAuxHtrName.Index].Value = u18N.NOT_INSTALLED;
               cell = row.Cells[colAuxHeaterType.Index];
               cell.Value = u18N.NOT_INSTALLED;
            }
         }
      }

      /// <summary>
      /// Writes the slow-fan flag only for models that showed it, the oven maximum into the shared
      /// metadata, each editable aux heater's name and type, and the pressure units to both the GC
      /// and the global units notifier. Valve edits need no step here because the handlers already
      /// changed the objects in the row tags.
      /// </summary>
      public override void Extract()
      {
          Utility.GC78SeriesModelNumber modelNumber = Utility.GCModelNumberEnum();
          switch (modelNumber)
          {
              case Utility.GC78SeriesModelNumber.GC7820:       // Hide or show UI.
              case Utility.GC78SeriesModelNumber.GC7680B:
                  break;
              default:
                  m_varConfig.Oven.SlowFan = chkSlowFan.Checked;
                  break;
          }

         // This was being saved per instrument.  We'll save it for all instruments.
         WSMetadata.Supplier.Current.Oven.Temperatures.Maximum = m_varConfig.Oven.MaximumTemperature;

         // No apparent need to extract valve parms from the grid.

          string name;
          foreach (DataGridViewRow row in dgvAuxHeaters.Rows)
          {
              if (!row.ReadOnly)
              {
                  // Convert.ToString turns a null cell into an empty string, so an empty name
                  // reaches the length check as "".
                  name = Convert.ToString(row.Cells[colAuxHtrName.Index].Value);
                  // Names longer than 30 characters keep only their first 30; a 35-character name
                  // keeps characters 0 to 29.
                  if (30 < name.Length)
                  {
                      name = name.Substring(0, 30);
                  }
                  m_varConfig.AuxHeater[row.Index].Name = name;
                  // The cast expects a WrapEnum item, which is why dgvAuxHeaters_CellEndEdit turns
                  // string values in this column back into items.
                  m_varConfig.AuxHeater[row.Index].Type =
                      ((WrapEnum<PositionID>)row.Cells[colAuxHeaterType.Index].Value).Value;
              }
          }

         // Re-establish pressure units & let units notifier know about the change.
         m_GC.PressureUnits = ((WrapEnum<PressureUnitsEnum>)cboPressureUnits.SelectedItem).Value;
         // The notifier gets the same units as the GC, so the next SetEditor selects this item
         // again from the notifier's value.
         Agilent.Analytical.UIShared.Units.Notifier.CurrentUnits = Utility.wsPU(m_GC.PressureUnits);
      }

      /// <summary>
      /// A null GC is ignored and the previous one stays. Otherwise the base stores it, and the
      /// editor is filled only when the contextual method, its configuration and both fixed and
      /// variable parts exist; on an early return the fields assigned before the failing check keep
      /// their new values.
      /// </summary>
      public override GasChromatograph GC
      {
         set
         {
            if( value == null )
               return;

            base.GC = value;

            GCContextualMethod cm = m_GC.ContextualMethod;
            if( null == cm || null == cm.configuration || null == cm.configuration.GCConfiguration )
            {
               return;
            }

            m_fixedConfig = cm.configuration.GCConfiguration.Fixed;
            if( null == m_fixedConfig )
            {
               return;
            }

            m_varConfig = cm.configuration.GCConfiguration.Variable;
            if( null == m_varConfig )
            {
               return;
            }

            SetEditor();
         }
      }

      public override string Label
      {
         // Tab caption comes from the localized resource.
         get { return i18N.LabelMisc; }
      }

      public override string HelpTopic
      {
          // Help page path relative to the help root for this editor.
          get { return "Configuration/ConfigMiscellaneous.htm"; }
      }

      #endregion Helper Methods



      #region Event Handlers
      // Quell the exceptions that appear in the debugger when this occurs; the user won't be affected.
      private void dgv_DataError(object sender, DataGridViewDataErrorEventArgs e)
      {
      }

      /// <summary>
      /// A combo edit can leave the cell holding the displayed text instead of an item; in the type
      /// column that text is swapped for the matching WrapEnum item so Extract's cast works. Null
      /// and non-string values are left as they are.
      /// </summary>
      private void dgvAuxHeaters_CellEndEdit(object sender, DataGridViewCellEventArgs e)
      {
         if( null == dgvAuxHeaters.CurrentCell )
         {
            return;
         }

         object val = dgvAuxHeaters.CurrentCell.Value;
         if( null == val || val.GetType() != typeof(string) )
         {
            return;
         }

         // Only valid strings get processed.
         if( e.ColumnIndex == colAuxHeaterType.Index )
         {
            dgvAuxHeaters.CurrentCell.Value = WrapEnum<PositionID>.GetItem(colAuxHeaterType.Items, val as string);
         }
      }

      /// <summary>
      /// First applies a pending type change flagged by OnChangingValveType, recounting and pruning
      /// choices once the edit has ended. A string name edit is then stored in the row's
      /// configuration object, and any string value raises StateChanged.
      /// </summary>
      private void dgvValves_CellEndEdit(object sender, DataGridViewCellEventArgs e)
      {
         if( m_redoValveChoices )
         {
            CountValveTypes();
            SetValveChoices();
         }

         if( null == dgvValves.CurrentCell )
         {
            return;
         }

         object val = dgvValves.CurrentCell.Value;
         if( null == val || val.GetType() != typeof(string) )
         {
            return;
         }

         // Only valid strings get processed.
         DataGridViewRow row = dgvValves.CurrentRow;

         VariableConfigurationValve cfg = (VariableConfigurationValve)row.Tag;
         if( e.ColumnIndex == colName.Index )
         {
            cfg.Name = (string)val;
         }
         OnStateChanged(EventArgs.Empty);
      }

      /// <summary>
      /// Hooks the type column's editing ComboBox so a selection takes effect at once, before the
      /// cell edit is committed.
      /// </summary>
      private void dgvValves_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
      {
         if( dgvValves.CurrentCell.ColumnIndex == colValveType.Index )
         {
            // If the editing columns is the column we want to handle specially...
            // Get and hoick the editing control to our handler.

            ((ComboBox)e.Control).SelectedIndexChanged += new EventHandler(OnChangingValveType);
            ((ComboBox)e.Control).DropDown += new EventHandler(OnDropDown);
         }
      }

      /// <summary>
      /// Applies a type selection while the combo is open: the flag makes the next CellEndEdit redo
      /// the limits, and cfg.Type is updated from the edited text at once. Moving into
      /// MultiPosition from another type sets inverted BCD; SetValveParms then sets defaults and
      /// the valve method for the new type.
      /// </summary>
      private void OnChangingValveType(object sender, EventArgs e)
      {
         // Set the immediate change flag.
         m_redoValveChoices = true;

         // Which is the current row?
         DataGridViewRow row = dgvValves.CurrentRow;

         // Get the edited value.
         object val = dgvValves.CurrentCell.GetEditedFormattedValue(row.Index, DataGridViewDataErrorContexts.ClipboardContent);
         if( null == val || val.GetType() != typeof(string) )
         {
            return;
         }

         VariableConfigurationValve cfg = (VariableConfigurationValve)row.Tag;

         ValveType oldType = cfg.Type;
         cfg.Type = WrapEnum<ValveType>.GetItem(colValveType.Items, val as string).Value;

         if( cfg.Type == ValveType.MultiPosition && oldType != ValveType.MultiPosition )
         {
            cfg.BCDInverted = true;
         }
         SetValveParms(row, cfg);

         // Refresh the display of the valve table to make the UI feedback immediate.
         dgvValves.Refresh();
      }

      private void OnDropDown(object sender, EventArgs e)
      {
         // Gives the open editing control the current cell's style background color.
         dgvValves.EditingControl.BackColor = dgvValves.CurrentCell.Style.BackColor;
      }

      /// <summary>
      /// This event occurs in response to the Load event. The Load event occurs before a form is displayed.
      /// </summary>
      private void MiscConfig_Load(object sender, EventArgs e)
      {
         // Align UI widgets with the correct tab order.
         Utility.ReorderControls(this);
         Utility.FixControlMessageHandling(dgvAuxHeaters);

         Utility.FixControlMessageHandling(dgvValves);
         // The valve grid is sized for at least five rows by the local RollupDGV; the aux heater
         // grid uses the shared utility version.
         RollupDGV(dgvValves, 5);

         Agilent.Analytical.GC7890.Utility.RollupDGV(dgvAuxHeaters);
      }

      /// <summary>
      /// Concatenate the height of the column headers and rows to reveal the entire contents of the component.
      /// DataGridViews can end up in an inconsistent state sometimes; this ensures a proper redraw of the control.
      /// </summary>
      private void RollupDGV(DataGridView dgv, int minRows)
      {
         // An empty grid keeps its size.
         if( 0 >= dgv.RowCount )
         {
            return;
         }

         // Get the area allocated/occupied by first row.
         System.Drawing.Rectangle rec = dgv.GetRowDisplayRectangle(0, false);

         // For sizing purposes, allow for the minimum number of rows in the valve table.
         minRows = Math.Max(minRows, dgv.RowCount);
         if( dgv.ColumnHeadersVisible )
         {
            minRows++;
         }
         dgv.ClientSize = new System.Drawing.Size(rec.Width, minRows * rec.Height + 1);
      }
      #endregion Event Handlers



      #region Member Variables
      private System.ComponentModel.IContainer components = null;
      private DataGridView dgvValves;
      private CheckBox chkSlowFan;
      private ComboBox cboPressureUnits;
      private Label lboPressureUnits;
      private GroupBox grpOven;
      /// <summary>
      /// Static, so every instance shares it and it holds the length from whichever editor last ran
      /// AddAuxTypes; the start value of 3 is used only before that.
      /// </summary>
      private static int MaxThermalAux = 3;
      private Agilent.Analytical.WS7890.Client.GC_ConfigurationFixed m_fixedConfig = null;
      private Agilent.Analytical.WS7890.Client.VariableConfiguration m_varConfig = null;
      private DataGridView dgvAuxHeaters;
      private Label lblValveTable;
      private QuantityProvider qtyProvider;
      private static readonly WrapEnum<PositionID> s_zoneTypes = new WrapEnum<PositionID>();
      private DataGridViewTextBoxColumn colName;
      private DataGridViewComboBoxColumn colValveType;
      private ValveEditorColumn colValveParms;
      private CheckBox chkLockKeyboard;
      private DataGridViewTextBoxColumn colAuxHtrName;
      private DataGridViewComboBoxColumn colAuxHeaterType;
      private CheckBox chkManualDoesPrep;

      /// <summary>
      /// Set when a type is picked in the open combo; cleared by SetValveChoices.
      /// </summary>
      private bool m_redoValveChoices = false;

      /// <summary>
      /// Type totals from CountValveTypes, compared with the limits below.
      /// </summary>
      private int m_mpvCount = 0;
      private int m_gsvCount = 0;
      private int m_remoteCount = 0;

      /// <summary>
      /// At most one multiposition, two gas sampling and one remote valve, with remote offered from
      /// row index 6 on.
      /// </summary>
      private static int MaxMPVs = 1;
      private static int MaxGSVs = 2;
      private static int MaxRemotes = 1;
      private static int positionFirstRemote = 6;
      #endregion Member Variables
   }
}
