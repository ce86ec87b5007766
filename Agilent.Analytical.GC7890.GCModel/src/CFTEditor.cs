/*
 * A Windows Forms editor for one gas channel's pneumatic setpoint: its on/off state, whether
 * pressure or flow is controlled, and the ramp program. When the channel feeds a column, it also
 * handles that column's configuration, calibration and lock. SetCFT loads the ramp and control
 * mode from the GC model into the ramp table, the mode combo and the pressure/flow calculator.
 * Extract writes the table back when this editor is the channel's primary. Edits in the table and
 * in the calculator update each other and pass the inlet pressure to peers sharing the source. As
 * a graph client, the editor supplies the ramp, or pneumatics sampled at program break times, for
 * plotting.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Agilent.Analytical.ColumnDB;
using static Agilent.Analytical.GC7890.GCLists;
using WSAPI = Agilent.Analytical.WS7890.Client;
using Agilent.Analytical.WS7890.Client;
using Agilent.Analytical.UIShared;

namespace Agilent.Analytical.GC7890.GCModel
{
  public class CFTEditor : CFTComponentEditor, IGraphClient, IEquatable<CFTEditor>
  {
    /// <summary>
    /// The control mode applied last. cboRampMode_Change compares the new combo choice against it
    /// to detect ramped/constant and pressure/flow switches. SetRampType, the graphing code and the
    /// calculator handlers use it to choose flow or pressure.
    /// </summary>
    private ColumnFlowModeEnum m_PorF;
    /// <summary>
    /// The heater zone whose temperature at time 0 goes into the calibration conditions. It stays
    /// Oven until SetCFT reads the HeaterID of a capillary column.
    /// </summary>
    private ThermalZoneID m_columnHeatedBy = ThermalZoneID.Oven;
    /// <summary>
    /// Used by ChangeRampType to convert a control value for a column at a time in the run into the
    /// other quantity. A time of -1.0 is passed for the post-run value.
    /// </summary>
    private delegate double PneumaticsConverter(int columnId, double atTime, double independentVariable);

    /// <summary>
    /// The vertical gap between the ramp table's bottom and the config group, captured at
    /// construction. SetLayout restores it after the table is shown or hidden.
    /// </summary>
    private int m_configLoc;
    /// <summary>
    /// The column attached downstream through the destination, or -1 if there is none. When set,
    /// ramp-row conditions use that column's inlet pressure as the outlet pressure.
    /// </summary>
    private int m_outColumn = -1;
    /// <summary>
    /// The number of intervals the run time is divided into for graph sampling. GetPlotPoints aims
    /// for samples runTime / 25 apart.
    /// </summary>
    private int m_graphSteps = 25;

    public string Description 
    { 
      get 
      { 
        // A negative columnId means no column in the path, so the source's channel text is used.
        // Otherwise the text is a 1-based column number plus the gas name, e.g. columnId 0 gives
        // "Column 1" followed by the gas.
        return m_info.columnId < 0 ? 
          m_info.source.Description(m_info.channel) : 
          String.Format("{0} {1} {2}", u18N.COLUMN, m_info.columnId + 1, 
            GasIds.Display(m_info.source.Gas(m_info.channel))); 
      } 
    }

    public CFTEditor()
    {
      InitializeComponent();

      // Measured before any layout change, so the gap reflects the designer layout.
      m_configLoc = grpConfig.Top - rampPneumatics.Bottom;
      lblControlledBy.Text = String.Empty;
      grpConfig.BringToFront();
      grpConfig.Visible = false;
      btnCalibrateColumn.Click += btnCalibrateColumn_Click;
      btnEditColumn.Click += btnEditColumn_Click;
      btnLock.Click += btnLock_Click;
      cboRampMode.SelectionChangeCommitted += cboRampMode_Change;
      // Indeterminate marks "not loaded yet". The first SetCFT then always copies the source's
      // on/off state into the box.
      chkOnOffState.CheckState = CheckState.Indeterminate;
      chkOnOffState.CheckedChanged += chkOnOffState_CheckedChanged;
      qtyProvider.StartupBinding();
      qtyProvider.StateChanged += qtyProvider_StateChanged;
      pfvhCalculator.OnSetupActuals += (s, e) => (s as PFVHCalculator).SetupActuals(theMethodEditor, e.Cancel);
    }

    public override MethodEditor theMethodEditor 
    { 
      set
      {
        // The calculator is handed the new editor straight away so it can set up its actuals.
        base.theMethodEditor = value;
        pfvhCalculator.SetupActuals(value, false);
      }
    }

    public override void DistributeStatusInfo(StatusEx statusEx)
    {
      double pressure, flow;
      m_info.source.GetActuals(m_info.channel, statusEx, out pressure, out flow);
      // For a capillary column, the flow shown comes from the column flow status entry for
      // columnId, not from the source.
      if (m_info.IsCapillary)
        flow = statusEx.status.ColumnFlow[m_info.columnId];
      pfvhCalculator.SetActuals(pressure, flow);
    }

    // column was modified; update configuration info
    private void SetNewColumnInfo(ColumnDescriptionEx columnDescription)
    {
      // XOR is true when the new column's capillary-ness (nonzero nominal length) differs from the
      // stored IsCapillary. For example, stored true and new length 0 gives true ^ false = true.
      // After SetCFT recomputes the flag, the multiple-column warning is shown for a packed column
      // and cleared otherwise, but only for a shared source in flow mode.
      bool informAttachedColumns = m_info.IsCapillary ^ (columnDescription.NominalLength != 0.0);
      m_GC.GCColumns.SetColInfo(columnDescription, m_info.columnId);

      SetCFT(Info);
      if (informAttachedColumns && m_info.SharesSource && m_PorF.IsFlowControl())
        WarnOfFlowSourcedToMultipleColumns(!m_info.IsCapillary);

      OnNewInformation();
    }

    // column was modified; update configuration info
    private void SetNewColumnInfo(ColumnEx column)
    {
      // Same change detection as the ColumnDescriptionEx overload, applied to an edited or
      // calibrated ColumnEx.
      bool informAttachedColumns = m_info.IsCapillary ^ (column.NominalLength != 0.0);
      m_GC.GCColumns.SetColInfo(column, m_info.columnId);

      // setcft modifies the flow console as necessary. Now we're done
      SetCFT(Info);
      if (informAttachedColumns && m_info.SharesSource && m_PorF.IsFlowControl())
        WarnOfFlowSourcedToMultipleColumns(!m_info.IsCapillary);

      OnNewInformation();
    }

    /// <summary>
    /// Only raises OnNewInformation. Called after the lock state changes, when the stored column
    /// configuration itself is unchanged.
    /// </summary>
    private void SetNewColumnInfo(WSAPI.GC_ColumnInfo info)
    {
      OnNewInformation();
    }

    // edit the column attributes
    private void btnEditColumn_Click(object sender, EventArgs e)
    {
      WSAPI.GC_ColumnInfo info = m_GC.GCColumns.ColumnConfiguration[m_info.columnId];
      ColumnEx column = m_GC.GCColumns.MakeColumn(info);
      column.Location = m_info.columnId + 1;
      // Allowed column types: packed on the model checked here, MegaBore when the column is heated
      // by the sub-ambient zone, capillary otherwise.
      ColumnType okTypes = Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.GC6890) ?
        ColumnType.packed : info.HeaterID == WSAPI.ThermalZoneID.SubAmbient ? ColumnType.MegaBore :
        ColumnType.capillary;
      DialogResult dr = ColumnEditor.EditGCColumn(column, m_GC.GetZoneHeaterNames(m_info.columnId), okTypes);
      // Ignore from the editor means "pick from inventory". The chosen column keeps this location,
      // and the edited column's aux segments are carried over.
      if (dr == DialogResult.Ignore)
      {
        Column other = new Column(column);
        other.Location = m_info.columnId + 1;
        dr = ColumnSelection.InstallColumnFromInventory(ref other, okTypes == ColumnType.packed);
        if (dr != DialogResult.OK) return;
        column = new ColumnEx (other, column.AuxSegments);
      }
      if (dr != DialogResult.OK) return;
      if (column.ValidateStrings() == DialogResult.Cancel) return;

      // Extract runs first so pending ramp edits reach the GC model before SetNewColumnInfo
      // reloads from it through SetCFT.
      Extract ();
      SetNewColumnInfo (column);
    }

    private void btnCalibrateColumn_Click(object sender, EventArgs e)
    {
      // convert configuration into column info
      WSAPI.GC_ColumnInfo info = m_GC.GCColumns.ColumnConfiguration[m_info.columnId];
      ColumnEx column = m_GC.GCColumns.MakeColumn(info);

      // get column outlet pressure
      ConnectionTarget ct = m_info.destination;
      double pcolumnOut;
      bool bVent;
      // Without a destination, the outlet pressure comes from the outlet connection type, and a
      // vent outlet counts as 0.0. With a destination, it is that channel's pressure and the
      // outlet is never treated as a vent.
      if (ct == null)
      {
        pcolumnOut = m_GC.GCColumns.ColumnOutletPressure(info.OutletConnection);
        bVent = info.OutletConnection == PneumaticConnectionEnum.Vent;
        if (bVent) pcolumnOut = 0.0;
      }
      else
      {
        pcolumnOut = ct.GetPressure(m_info.destChannel);
        bVent = false;
      }

      // The conditions are the heating zone's temperature at time 0, the source channel's inlet
      // pressure, the outlet pressure, the vent flag and the gas. The column number is passed as a
      // 1-based string. Anything other than OK leaves the column unchanged.
      if (ColumnConfig.GetCalibration(column, Convert.ToString(1 + m_info.columnId), 
        new CalibrationConditions(m_GC.HeaterTemperature(0.0, m_columnHeatedBy), 
            m_info.source.GetPressure(m_info.channel), pcolumnOut, bVent,
            FlowEngine.UIWSGas(m_info.source.Gas(m_info.channel))),
        ColumnConfig.Chippable(info)) != DialogResult.OK)
        return;

      // get calibrated column
      theMethodEditor.CalibrateColumnAtGc(m_info.columnId, column);
      // Stores the calibrated column and reloads the editor, as after an edit.
      SetNewColumnInfo(column);
    }

    private void qtyProvider_StateChanged(object sender, EventArgs e)
    {
      OnStateChanged(e);
    }

    public override bool ValidateChildren()
    {
      // &= does not short-circuit, so the calculator is validated even when the quantity checks
      // have already failed, as long as it is active.
      bool result = qtyProvider.AreOK();
      if (pfvhCalculator.IsActive)
        result &= pfvhCalculator.ValidateChildren();

      return result;
    }

    public override void Extract()
    {
      // A disabled mode group means this editor does not own the ramp (a non-primary sharer, or no
      // ramp), so nothing is written.
      if (!grpMode.Enabled) return;

      ValidateChildren();

      if (m_bReadOnlyMethod) return;

      WSAPI.RampControl wsdlRamps = rampPneumatics.GetWSDLRamps();
      // The on/off state comes from the checkbox, not from the ramp table.
      wsdlRamps.State = chkOnOffState.Checked ? WSAPI.OnOffState.On : WSAPI.OnOffState.Off;

      // Only the primary editor writes the ramp, in the mode currently selected in the combo.
      if (m_info.IsPrimary)
      {
        ColumnFlowModeEnum colFlowMode = CurrentFlowMode;
        m_GC.GCColumns.SetRamp(wsdlRamps, m_info.columnId, m_info.source, m_info.channel, colFlowMode);
      }
    }

    private ColumnFlowModeEnum CurrentFlowMode
    {
      get
      {
        WrapEnum<ColumnFlowModeEnum> selectedItem = (WrapEnum<ColumnFlowModeEnum>)cboRampMode.SelectedItem;
        // With nothing selected, the mode reads as PressureConstant.
        return selectedItem != null ? selectedItem.Value : ColumnFlowModeEnum.PressureConstant;
      }
      set
      {
        cboRampMode.Text = ColumnFlowModes.Display(value);
        // If the mode's text is not in the list, a ramped mode falls back to a constant one. For
        // example, FlowRampLinear becomes FlowConstant when SetCFT loaded no ramped entries.
        // m_PorF receives the possibly downgraded mode.
        if (cboRampMode.SelectedItem == null && value.IsRampedControl())
        {
          value = value.IsFlowControl() ? ColumnFlowModeEnum.FlowConstant : ColumnFlowModeEnum.PressureConstant;
          cboRampMode.Text = ColumnFlowModes.Display(value);
        }
        m_PorF = value;
      }
    }

    public override void Renew()
    {
      SetCFT(m_info);

      // Only a primary, editable editor registers itself as a graph client.
      if (m_info.IsPrimary && grpMode.Enabled)
        theMethodEditor.theGraph.Register(this);
    }

    // warn (or not) that the flow is being sourced by multiple columns
    private void WarnOfFlowSourcedToMultipleColumns(bool showWarning)
    {
      // Passing false clears the warning label instead of setting it.
      if (showWarning)
        WarnOfFlowSourcedToMultipleColumns();
      else
        lblControlledBy.Text = String.Empty;
    }

    private void WarnOfFlowSourcedToMultipleColumns()
    {
      lblControlledBy.Text = i18N.MultipleColumns;
    }

    protected override void SetCFT(CFTInfo info)
    {
      if (m_bReadOnlyMethod) return;

      // Starts from the info's primary-column warning. Later steps may replace it with the
      // multiple-column warning.
      lblControlledBy.Text = info.PrimaryColumnWarning;
      GCGasSource s = info.source;
      int columnId = info.columnId;
      int channel = info.channel;

      // configuration is visible if this is a column
      grpConfig.Visible = columnId >= 0;
      grpConfig.Text = string.Format (i18N.FMT_ColumnConfig, columnId + 1);

      // is this a capillary?
      bool isCapillary = m_GC.GCColumns.IsColumnCapillary(columnId);
      btnCalibrateColumn.Enabled = isCapillary;
      // Writes the capillary flag back into the info, which later steps and other methods read.
      info.IsCapillary = isCapillary;

      // initial condition
      if (chkOnOffState.CheckState == CheckState.Indeterminate || !info.IsPrimary)
        chkOnOffState.CheckState = s.GetState(channel) == OnOffState.On ? CheckState.Checked : CheckState.Unchecked;

      pfvhCalculator.PressureIsOn = chkOnOffState.Checked;

      // determine ramp
      if (info.SharesSource && s.GetControlMode(channel).IsFlowControl() && !info.IsPrimary)
      {
        grpMode.Enabled = false;
        pfvhCalculator.OperatingMode = PFVHCalculator.ShowItems.NoShow;
        SetLayout(ColumnFlowModeEnum.PressureConstant);
        rampPneumatics.PostRunExists = false;
        return;
      }

      // stop any events (actually, this will only strip out this distribution thing)
      rampPneumatics.RampChanged -= rampPneumatics_RampChanged;
      pfvhCalculator.NewValues -= pfvhCalculator_NewValues;

      // get current ramp, control mode, and gray-out controls if necessary
      ColumnFlowModeEnum colFlowMode = info.IsPrimary ? ColumnFlowModeEnum.None : ColumnFlowModeEnum.PressureConstant;
      RampControl ramp = m_GC.GCColumns.GetRamp(columnId, s, channel, ref colFlowMode);

      bool flows = false;
      bool pressures = false;
      // Non-primary editors leave flows and pressures false, so the mode combo stays empty.
      if (!m_bReadOnlyMethod && info.IsPrimary)
      {
        flows = m_GC.GCColumns.DoesFlowControl(columnId, s, channel);
        pressures = s.DoesPressureControl(channel);
        grpMode.Enabled = (ramp != null);
        rampPneumatics.Enabled = (ramp != null);
      }

      // no calibration yet
      pfvhCalculator.IsActive = false;
      // m_outColumn is set again below only for a capillary column that has a destination.
      m_outColumn = -1;

      int okTypes;
      if (columnId < 0) // no column in path
      {
        // Without a column, ramps are allowed only on aux channels. Otherwise only the initial
        // value is editable.
        okTypes = s.IsAuxChannel(channel) ? GCGasSource.MAX_PNEUMATIC_RAMPS: 0;
        rampPneumatics.PostRunExists = false;
        pfvhCalculator.SetParameters (m_GC, columnId, s.Gas (channel), 0.0, info.pressureMax);
      }
      else
      {
        // With a column, only the primary editor gets ramp rows, and the model checked here gets
        // none at all.
        okTypes = info.IsPrimary ? GCGasSource.MAX_PNEUMATIC_RAMPS : 0;
        if (Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.GC6890)) {
          okTypes = 0;
        }
        rampPneumatics.PostRunExists = info.IsPrimary;
        chkOnOffState.Enabled = info.IsPrimary;
        pfvhCalculator.PressureIsOn = info.IsPrimary && chkOnOffState.Checked;
        cboRampMode.Enabled = info.IsPrimary;
        pfvhCalculator.SetFlowRange(info.flowRange);
        if (isCapillary)
        {
          WSAPI.GC_ColumnInfo colInfo = m_GC.GCColumns.ColumnConfiguration[columnId];
          double outprs;
          // The outlet pressure is found as in calibration. With a destination, the downstream
          // column is also recorded for ramp-row conditions.
          if (info.destination == null)
            outprs = m_GC.GCColumns.ColumnOutletPressure(colInfo.OutletConnection);
          else
          {
            m_outColumn = info.destination.GetConnectedColumn(
              info.destination.ConnectionId(info.destChannel));
            outprs = info.destination.GetPressure(info.destChannel);
          }
          m_columnHeatedBy = colInfo.HeaterID;
          pfvhCalculator.SetParameters (m_GC, columnId, s.Gas (channel), outprs,
            info.pressureMax);

          // color pvfh controls to fore
          chkOnOffState.BringToFront();
        }
      }

      // can use flows and/or pressures here...
      cboRampMode.Items.Clear();
      // The combo lists only the modes the hardware controls here. Ramped entries are added only
      // when ramp rows are allowed.
      if (pressures)
      {
        WrapEnum<ColumnFlowModeEnum>.LoadList(cboRampMode, ColumnFlowModeEnum.PressureConstant);
        if (okTypes > 0)
          WrapEnum<ColumnFlowModeEnum>.LoadList(cboRampMode, ColumnFlowModeEnum.PressureRampLinear);
      }
      if (flows)
      {
        WrapEnum<ColumnFlowModeEnum>.LoadList(cboRampMode, ColumnFlowModeEnum.FlowConstant);
        if (okTypes > 0)
          WrapEnum<ColumnFlowModeEnum>.LoadList(cboRampMode, ColumnFlowModeEnum.FlowRampLinear);
      }
      else if (colFlowMode.IsFlowControl())
      {
        colFlowMode = colFlowMode.IsRampedControl() ? 
          ColumnFlowModeEnum.PressureRampLinear : ColumnFlowModeEnum.PressureConstant;
        ramp = m_GC.GCColumns.GetRamp(columnId, s, channel, ref colFlowMode);
      }
      // The setter may downgrade a ramped mode whose entry was not loaded. The mode is re-read
      // below so that colFlowMode matches the combo.
      CurrentFlowMode = colFlowMode;

      // A primary editor for a shared packed column in flow mode keeps the calculator inactive.
      if (colFlowMode.IsFlowControl () && info.IsPrimary && info.SharesSource & !isCapillary)
      {
        pfvhCalculator.IsActive = false;
      }

      // An active calculator shows every quantity. Otherwise it shows only the one being
      // controlled.
      if (pfvhCalculator.IsActive)
        pfvhCalculator.OperatingMode = PFVHCalculator.ShowItems.ShowAll;
      else
        pfvhCalculator.OperatingMode = colFlowMode.IsFlowControl() ?
          PFVHCalculator.ShowItems.ShowF : PFVHCalculator.ShowItems.ShowP;

      pfvhCalculator.NewValues += pfvhCalculator_NewValues;
      rampPneumatics.RampChanged += rampPneumatics_RampChanged;

      colFlowMode = CurrentFlowMode;

      if (ramp != null) // ramp can (theoretically) be null
      {
        // SetRampType reads m_PorF, which the CurrentFlowMode setter just updated, so units and
        // limits follow the chosen mode.
        SetRampType(); // this can terribly upset things between flows and pressures...
        // Constant modes load the table with no ramp rows.
        if (!colFlowMode.IsRampedControl())
          okTypes = 0;
        try
        {
          rampPneumatics.SetRamps(ramp, okTypes, m_GC.RunTime());
        }
        catch (InvalidOperationException)
        {
          // SetRamps failures are rethrown unless the method is read-only.
          if (!m_bReadOnlyMethod)
            throw;
        }
        // The calculator is seeded with the initial ramp value as flow or as pressure. A primary
        // editor for a non-capillary path also pushes flow mode to the source.
        if (colFlowMode.IsFlowControl())
        {
          pfvhCalculator.Q = ramp.InitialValue;
          pfvhCalculator.Recalculate(PFVHCalculator.IndepedentVariable.Flow, ramp.InitialValue);
          if (!info.IsCapillary && info.IsPrimary) s.SetControlMode(channel, m_PorF);
        }
        else
        {
          pfvhCalculator.Pin = ramp.InitialValue;
          pfvhCalculator.Recalculate(PFVHCalculator.IndepedentVariable.Pressure, ramp.InitialValue);
        }
      }

      if (info.IsPrimary && info.SharesSource && 
        s.GetControlMode(channel).IsFlowControl() & m_PorF.IsFlowControl())
          this.WarnOfFlowSourcedToMultipleColumns(); // MUST be after cft set (sets layout)

      // Hides the ramp rows for a constant mode and re-places the config group.
      SetLayout(colFlowMode);
      HandleLockedColumn();
    }

    private void HandleLockedColumn () {
      // Columnless paths have no lock. The lock button is shown only on the model checked here,
      // and hidden otherwise.
      if (m_info.columnId < 0) { return; }
      if (Utility.IsGCModelNumber (Utility.GC78SeriesModelNumber.GC6890SSL)) {
        EvaluateColumnEditing (theMethodEditor.SetColumnLockButton(btnLock, m_info.columnId));
      } else {
        btnLock.Visible = false;
      }
    }

    private void EvaluateColumnEditing (bool isLocked) {
      if (m_info.columnId < 0) { return; }
      // Rebuilds the title and appends the locked marker only when the column is locked.
      grpConfig.Text = string.Format (i18N.FMT_ColumnConfig, (m_info.columnId + 1));
      if (isLocked) {
        grpConfig.Text += string.Format(" ({0}!)", u18N.LOCKED);
      }
    }

    private void btnLock_Click (object sender, EventArgs e) {
      // Yes means the column is now locked and No unlocked. Any other result returns without
      // notifying listeners.
      switch (theMethodEditor.HandleColumnLockClick(btnLock, m_info.columnId)) {
      case DialogResult.Yes:
        EvaluateColumnEditing(true);
        break;
      case DialogResult.No:
        EvaluateColumnEditing(false);
        break;
      default:
        return;
      }
      SetNewColumnInfo(m_GC.GCColumns.ColumnConfiguration[m_info.columnId]);
    }

    private void SetLayout(ColumnFlowModeEnum mode)
    {
      // Hides the table rows for a non-ramped mode, then keeps the config group the constructor's
      // gap below the table.
      rampPneumatics.HideTable(!mode.IsRampedControl());
      grpConfig.Top = rampPneumatics.Bottom + m_configLoc;
    }

    private void SetRampType()
    {
      // In flow mode, the table takes flow units, the min/max from flowRange and the rate limit
      // from flowChange. In pressure mode, only the pressure maximum is set.
      if (m_PorF.IsFlowControl())
      {
        qtyProvider.SetUnitsType(rampPneumatics, UnitsTypes.Flow);
        ValueRange range = m_info.flowRange;
        rampPneumatics.SetValueRange(range.Minimum, range.Maximum);
        qtyProvider.SetDGMaximumValue(rampPneumatics.Rates, m_info.flowChange);
      }
      else
      {
        qtyProvider.SetUnitsType(rampPneumatics, UnitsTypes.Pressure);
        rampPneumatics.ValueMax = m_info.pressureMax;
      }
    }

    private void cboRampMode_Change(object sender, EventArgs e)
    {
      // Two independent switches are handled. Ramped-versus-constant reloads the current table
      // with ramp rows allowed or removed. Pressure-versus-flow converts the program.
      ColumnFlowModeEnum mode = CurrentFlowMode;

      // set layout
      if (mode.IsRampedControl() != m_PorF.IsRampedControl())
      {
        RampProgram rp = rampPneumatics.GetRamps();
        rampPneumatics.SetRamps(rp, mode.IsRampedControl() ? GCGasSource.MAX_PNEUMATIC_RAMPS: 0, 
          m_GC.RunTime ());
        SetLayout(mode);
      }

      // we've switched from pressure mode to flow mode, or vice versa
      if (mode.IsFlowControl() != m_PorF.IsFlowControl()) 
      {
        // m_PorF must hold the new mode before ChangeColumnFlowMode, because that method reads it
        // to decide the direction.
        m_PorF = mode;
        ChangeColumnFlowMode();
      }
      m_PorF = mode;
    }

    private void chkOnOffState_CheckedChanged(object sender, EventArgs e)
    {
      pfvhCalculator.PressureIsOn = chkOnOffState.Checked;
    }

    private void ChangeColumnFlowMode()
    {
      // you always change it for ALL GC gas sources that use the same control.  

      // get current mode and evaluate ramps
      GCGasSource source = m_info.source;
      int columnId = m_info.columnId;
      int channel = m_info.channel;
      // toGC holds the table as edited, in the old units. fromGC is the GC model's ramp fetched in
      // the new mode.
      WSAPI.RampControl toGC = this.rampPneumatics.GetWSDLRamps();
      ColumnFlowModeEnum flowmode = m_PorF;
      WSAPI.RampControl fromGC = m_GC.GCColumns.GetRamp(columnId, source, channel, ref flowmode);
      // Sets units before the converted ramp is loaded into the table.
      SetRampType();

      // now extract current information and convert it if the column is a capillary
      if (m_info.IsCapillary)
      {
        // For a capillary column, the table's ramp is converted through column pneumatics and
        // written into fromGC, which is then loaded into the table. A packed or columnless path
        // has no conversion: only the source's control mode, calculator view and warning change.
        if (m_PorF.IsFlowControl())
          ChangeRampType(columnId, toGC, fromGC, new PneumaticsConverter(ConvertToFlow));
        else
          ChangeRampType(columnId, toGC, fromGC, new PneumaticsConverter(ConvertToPressure));
      }
      else
      {
        source.SetControlMode(channel, m_PorF);
        pfvhCalculator.OperatingMode = m_PorF.IsFlowControl() ?
          PFVHCalculator.ShowItems.ShowF : PFVHCalculator.ShowItems.ShowP;
        if (m_info.IsPrimary)
          lblControlledBy.Text = String.Empty;
        if (m_info.SharesSource && m_PorF.IsFlowControl())
          this.WarnOfFlowSourcedToMultipleColumns();
      }

      // ASSUME the ramps are all set to zero
      rampPneumatics.SetRamps(fromGC, columnId < 0 || !m_PorF.IsRampedControl() ? 0 : 
        GCGasSource.MAX_PNEUMATIC_RAMPS, m_GC.RunTime());
    }

    private double ConvertToFlow(int columnId, double atTime, double pressure)
    {
      // calculate the flow at these conditions
      return m_GC.GCColumns.GetPneumatics (columnId, atTime, pressure, 'P').Flow;
    }

    private double ConvertToPressure(int columnId, double atTime, double flow)
    {
      // calculate the pressure at these conditions
      return m_GC.GCColumns.GetPneumatics (columnId, atTime, flow, 'F').Pin;
    }

    /// <summary>
    /// Rebuilds toRamp so that each segment takes the same time as in fromRamp. A segment's
    /// duration is |Next − previous| / Rate in the old units. Its end point is converted at the
    /// elapsed time, and the new rate is the converted change over that duration. Example: pressure
    /// from 100 to 150 at 10/min takes 5 min; if these convert to flows 2.0 and 3.0, the new rate
    /// is 0.2/min, still 5 min. Hold times are copied unchanged and added to the elapsed time.
    /// </summary>
    private void ChangeRampType(int columnId, WSAPI.RampControl fromRamp, WSAPI.RampControl toRamp, 
      PneumaticsConverter convert)
    {
      // check sanity
      if (columnId < 0 || fromRamp == null || toRamp == null) return;

      // do the simple ones
      double last_time = fromRamp.InitialHoldTime;
      double last_ctrl = fromRamp.InitialValue;
      toRamp.InitialHoldTime = last_time;
      toRamp.InitialValue = convert (columnId, 0.0, last_ctrl);
      toRamp.PostRunValue = convert (columnId, -1.0, fromRamp.PostRunValue);

      // A source with no ramps leaves the target with none.
      toRamp.Ramp = null;
      if (fromRamp.Ramp == null) return; // done

      // do the ramps
      toRamp.Ramp = Utility.NewArray<RampSpec>(fromRamp.Ramp.Length);
      double last_next = toRamp.InitialValue;

      for (int i = 0; i < fromRamp.Ramp.Length; i++)
      {
        double ramptime = Math.Abs(fromRamp.Ramp[i].Next - last_ctrl) / fromRamp.Ramp[i].Rate;
        last_time += ramptime; 
        toRamp.Ramp[i].Next = convert (columnId, last_time, fromRamp.Ramp[i].Next);
        if (ramptime > 0.0)
          toRamp.Ramp[i].Rate = Math.Abs(toRamp.Ramp[i].Next - last_next) / ramptime;
        else
        {
          // A zero-length segment keeps the previous converted value, with a placeholder rate of
          // 1.0.
          toRamp.Ramp[i].Rate = 1.0; toRamp.Ramp[i].Next = last_next;
        }
        toRamp.Ramp[i].HoldTime = fromRamp.Ramp[i].HoldTime;
        last_time += toRamp.Ramp[i].HoldTime;

        last_next = toRamp.Ramp[i].Next;
        last_ctrl = fromRamp.Ramp[i].Next;
      }
    }

    private void rampPneumatics_RampChanged(object sender, RampTable.RampChangeEventArgs e)
    {
      try
      {
        // The graph is redrawn before anything else, so it updates even for rows that cannot be
        // recalculated.
        this.theMethodEditor.theGraph.Redraw(this);
        if (e == null || e.RampNumber < 0 || m_info.columnId < 0) return;

        // Each ramp row is recalculated at that row's time, using the column temperature then and,
        // when a downstream column exists, its inlet pressure as the outlet pressure.
        double temperature = m_GC.GCColumns.GetColumnTemperature(m_info.columnId, e.Time);
        if (m_outColumn >= 0)
        {
          Pneumatics pneu = m_GC.GCColumns.GetPneumatics (m_outColumn, e.Time, 0.0, '*');
          pfvhCalculator.SetRampConditions(e.RampNumber, e.Time, 
            temperature, pneu.Pin);
        }
        else
        {
          pfvhCalculator.SetRampConditions(e.RampNumber, e.Time, temperature);
        }
        pfvhCalculator.Recalculate(m_PorF.IsFlowControl() ? 
          PFVHCalculator.IndepedentVariable.Flow : 
          PFVHCalculator.IndepedentVariable.Pressure, e.Value);
        // Only row 0, the initial value, updates the peers sharing the source.
        if (e.RampNumber == 0) m_info.UpdateSourceSharers(pfvhCalculator.Pin); // update peers
      }
      catch (Exception)
      {
        // ignore this.
      }
    }

    private void pfvhCalculator_NewValues(object sender, EventArgs e)
    {
      // The calculator's result for the controlled quantity goes into the current table row, so
      // calculator edits show up as ramp edits.
      double newValue = m_PorF.IsFlowControl() ? pfvhCalculator.Q : pfvhCalculator.Pin;
      DataGridView dgv = rampPneumatics.Values.DataGridView;
      if (dgv.CurrentRow != null)
        qtyProvider.SetDGRawValue(rampPneumatics.Values, dgv.CurrentRow.Index, newValue);
      theMethodEditor.theGraph.Redraw(this);
      m_info.UpdateSourceSharers(pfvhCalculator.Pin); // update peers
    }

    public string DisplayName
    {
      get { return this.Description; }
    }

    // specific to Graph Client ...
    public void RegraphRequest()
    {
      // Without tools, nothing is plotted.
      if (qtyProvider.Tools == null) return;

      // convert whatever we have into column ramp...
      RampProgram program = rampPneumatics.ReadRamps();
      bool usingFlows = m_PorF.IsFlowControl();

      // An active calculator plots full pneumatics at sampled times. Otherwise the raw program is
      // plotted in pressure or flow units.
      if (pfvhCalculator.IsActive)
        theMethodEditor.theGraph.SetOtherRamp(GetPlotPoints(Ramp.UIWSProgram(program)), usingFlows);
      else
        theMethodEditor.theGraph.SetOtherRamp(program, usingFlows ? 
          UnitsTypes.Flow : UnitsTypes.Pressure);
    }

    // get graph plot points
    private Pneumatics[] GetPlotPoints(WSAPI.RampControl rcColumn)
    {
      // put thing in graph units...
      // 1) combine the pressure and temperature programs into a master ramp program, getting the break-points.
      List<double> colBrks = this.RampToBreakTimes (rcColumn);
      List<double> gcBrks = this.RampToBreakTimes (m_GC.MethodProgram);
      List<double> keyTimes = new List<double>();
      double runTime = m_GC.RunTime();
      double colStep = runTime/m_graphSteps;

      // 2) starting at time zero, construct a "pressure program" using the MasterProgram times; last one is run-time; place time and programmed instrument value into pneumatics structure.
      // we'll do this later -- for now, get the key times
      int mtIndex = 1, gtIndex = 1;
      double now = 0.0;
      keyTimes.Add(0.0);
      do
      {
        double nextBrk;
        if (colBrks[mtIndex] <= gcBrks[gtIndex])
        {
          nextBrk = colBrks[mtIndex++];
          if (nextBrk == gcBrks[gtIndex]) gtIndex++;
        }
        else
        {
          nextBrk = gcBrks[gtIndex++];
        }
        int nsteps = (int) Math.Round((nextBrk - now)/colStep);
        if (nsteps > 1)
        {
          double delta = (nextBrk - now)/nsteps;
          double time = now;
          for (int i = 1; i < nsteps; i++)
          {
            time += delta;
            keyTimes.Add(time);
          }
        }
        keyTimes.Add(nextBrk);
        now = nextBrk;
      } while (mtIndex < colBrks.Count && gtIndex < gcBrks.Count);

      double postrun = m_GC.PostRunTime;
      // Two extra slots are reserved for the post-run step when a post-run time exists.
      Pneumatics[] results = new Pneumatics[keyTimes.Count + (postrun > 0 ? 2 : 0)];
      char mode = m_PorF.IsFlowControl() ? 'F' : 'P';
      for (int i = 0; i < keyTimes.Count; i++)
      {
        double thisVal = Utility.RampValue (rcColumn, keyTimes[i]);
        results[i] = m_GC.GCColumns.GetPneumatics (m_info.columnId, keyTimes[i], thisVal, mode);
      }

      if (postrun > 0.0)
      {
        // One post-run evaluation at runTime + postrun, using the post-run value, fills the last
        // slot. Its time is set to runTime before it is also stored in the second-last slot.
        Pneumatics pneu = m_GC.GCColumns.GetPneumatics (
          m_info.columnId, runTime + postrun, rcColumn.PostRunValue, mode);
        results[results.Length-1] = pneu;
        pneu.time = runTime;
        results[results.Length-2] = pneu;
      }

      // 3) return pneumatics (in GC time units...)
      return results;
    }

    // converts a ramp into a time program.
    private List<double> RampToBreakTimes (RampControl rc)
    {
      // Returns break times: 0, the end of the initial hold, then the end of each rate segment and
      // each hold, all capped at the run time. Example: initial 10 with hold 2, then a ramp to 30
      // at 5/min with hold 1, over a 20-minute run, gives 0, 2, 6, 7, 20. Capping can repeat the
      // run-time entry. Null input returns null.
      if (rc == null) return null;

      List<double> results = new List<double>();
      double runtime = m_GC.RunTime();
      double now = 0.0;
      double last = rc.InitialValue;
      results.Add (0.0);

      // With no ramps the value is flat, so only 0 and the run time are listed.
      if (Utility.IsNullOrEmpty(rc.Ramp))
      {
        now = runtime;
        results.Add(now);
      }
      else if (rc.InitialHoldTime > 0.0)
      {
        now = Math.Min(now + rc.InitialHoldTime, runtime);
        results.Add(now);
      }

      //... ramps
      if (!Utility.IsNullOrEmpty(rc.Ramp))
      {
        foreach (RampSpec rs in rc.Ramp)
        {
          // A non-positive rate ends the walk, and later ramps are ignored.
          if (rs.Rate <= 0.0) break; // avoid div by 0
          double next = rs.Next;
          double delta = Math.Abs((next - last)/rs.Rate);
          if (delta > 0.0)
          {
            now = Math.Min (now + delta, runtime);
            last = next;
            results.Add(now);
          }

          delta = rs.HoldTime;
          if (delta > 0.0)
          {
            now = Math.Min (now + delta, runtime);
            results.Add(now);
          }
        }
      }
      // The run time is appended only if the last break fell short of it.
      if (now < runtime) results.Add(runtime);

      return results;
    }

    public bool IsSticky
    {
      // Only stored here and exposed as a property.
      get { return m_isSticky; }
      set { m_isSticky = value; }
    }
      private bool m_isSticky;

    public override bool Equals(object obj)
    {
      // Editors compare equal when their Info refers to the same configuration entity. Two editors
      // with null Info are equal.
      return Equals(obj as CFTEditor);
    }

    public override int GetHashCode()
    {
      // Hashes by Description, which is built from the same column or channel identity.
      return this.Description.GetHashCode();
    }

    public bool Equals(CFTEditor other)
    {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(this, other)) return true;
      if (this.Info == null) return (other.Info == null);
      return this.Info.IsSameEntity(other.Info);
    }

    public static bool operator ==(CFTEditor ed1, CFTEditor ed2)
    {
      if (ReferenceEquals(ed1, ed2)) return true;
      if (ReferenceEquals(ed1, null)) return false;
      if (ReferenceEquals(ed2, null)) return false;
      // Unlike Equals, this calls IsSameEntity on ed1.Info directly.
      return ed1.Info.IsSameEntity(ed2.Info);
    }

    public static bool operator !=(CFTEditor ed1, CFTEditor ed2)
    {
      return !(ed1 == ed2);
    }

    #region Component Designer generated code

    private System.ComponentModel.IContainer components;
    private Agilent.Analytical.GC7890.Ramp rampPneumatics;
    private Agilent.Analytical.UIShared.QuantityProvider qtyProvider;
    private System.Windows.Forms.GroupBox grpMode;
    private System.Windows.Forms.CheckBox chkOnOffState;
    private System.Windows.Forms.Label lblControlledBy;
    private System.Windows.Forms.GroupBox grpConfig;
    private System.Windows.Forms.Button btnEditColumn;
    private System.Windows.Forms.Button btnCalibrateColumn;
    private PFVHCalculator pfvhCalculator;
    private System.Windows.Forms.ComboBox cboRampMode;
    private System.Windows.Forms.Button btnLock;
    
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // Disposes the designer container, which holds qtyProvider, before the base class cleans up.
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFTEditor));
      this.rampPneumatics = new Agilent.Analytical.GC7890.Ramp();
      this.grpMode = new System.Windows.Forms.GroupBox();
      this.chkOnOffState = new System.Windows.Forms.CheckBox();
      this.cboRampMode = new System.Windows.Forms.ComboBox();
      this.pfvhCalculator = new PFVHCalculator();
      this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
      this.lblControlledBy = new System.Windows.Forms.Label();
      this.grpConfig = new System.Windows.Forms.GroupBox();
      this.btnLock = new System.Windows.Forms.Button();
      this.btnCalibrateColumn = new System.Windows.Forms.Button();
      this.btnEditColumn = new System.Windows.Forms.Button();
      this.grpMode.SuspendLayout();
      this.grpConfig.SuspendLayout();
      this.SuspendLayout();
      // 
      // rampPneumatics
      // 
      this.qtyProvider.SetA0_UnitsType (this.rampPneumatics, Agilent.Analytical.UIShared.UnitsTypes.Pressure);
      resources.ApplyResources(this.rampPneumatics, "rampPneumatics");
      this.qtyProvider.SetMaximumValue (this.rampPneumatics, 6894757.293168362);
      this.qtyProvider.SetMinimumValue (this.rampPneumatics, 0.0);
      this.rampPneumatics.Name = "rampPneumatics";
      this.rampPneumatics.PostRunExists = true;
      this.rampPneumatics.ReadOnly = false;
      this.rampPneumatics.RunTime = 0;
      // 
      // grpMode
      // 
      this.grpMode.Controls.Add(this.chkOnOffState);
      this.grpMode.Controls.Add(this.cboRampMode);
      this.grpMode.Controls.Add(this.pfvhCalculator);
      resources.ApplyResources(this.grpMode, "grpMode");
      this.grpMode.Name = "grpMode";
      this.grpMode.TabStop = false;
      // 
      // chkOnOffState
      // 
      resources.ApplyResources(this.chkOnOffState, "chkOnOffState");
      this.chkOnOffState.Name = "chkOnOffState";
      this.chkOnOffState.UseVisualStyleBackColor = true;
      // 
      // cboRampMode
      // 
      this.cboRampMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboRampMode.FormattingEnabled = true;
      resources.ApplyResources(this.cboRampMode, "cboRampMode");
      this.cboRampMode.Name = "cboRampMode";
      // 
      // pfvhCalculator
      // 
      resources.ApplyResources(this.pfvhCalculator, "pfvhCalculator");
      this.pfvhCalculator.Name = "pfvhCalculator";
      // 
      // qtyProvider
      // 
      this.qtyProvider.Errors = null;
      this.qtyProvider.Tools = null;
      // 
      // lblControlledBy
      // 
      resources.ApplyResources(this.lblControlledBy, "lblControlledBy");
      this.lblControlledBy.ForeColor = System.Drawing.Color.Maroon;
      this.lblControlledBy.Name = "lblControlledBy";
      // 
      // grpConfig
      // 
      this.grpConfig.Controls.Add(this.btnLock);
      this.grpConfig.Controls.Add(this.btnCalibrateColumn);
      this.grpConfig.Controls.Add(this.btnEditColumn);
      resources.ApplyResources(this.grpConfig, "grpConfig");
      this.grpConfig.Name = "grpConfig";
      this.grpConfig.TabStop = false;
      // 
      // btnLock
      // 
      resources.ApplyResources(this.btnLock, "btnLock");
      this.btnLock.Name = "btnLock";
      this.btnLock.UseVisualStyleBackColor = true;
      // 
      // btnCalibrateColumn
      // 
      resources.ApplyResources(this.btnCalibrateColumn, "btnCalibrateColumn");
      this.btnCalibrateColumn.Name = "btnCalibrateColumn";
      this.btnCalibrateColumn.UseVisualStyleBackColor = true;
      // 
      // btnEditColumn
      // 
      resources.ApplyResources(this.btnEditColumn, "btnEditColumn");
      this.btnEditColumn.Name = "btnEditColumn";
      this.btnEditColumn.UseVisualStyleBackColor = true;
      // 
      // CFTEditor
      // 
      this.AutoScaleMode = AutoScaleMode.None;
      this.Controls.Add(this.grpConfig);
      this.Controls.Add(this.lblControlledBy);
      this.Controls.Add(this.rampPneumatics);
      this.Controls.Add(this.grpMode);
      this.MinimumSize = new System.Drawing.Size(527, 361);
      this.Name = "CFTEditor";
      resources.ApplyResources(this, "$this");
      this.grpMode.ResumeLayout(false);
      this.grpMode.PerformLayout();
      this.grpConfig.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
