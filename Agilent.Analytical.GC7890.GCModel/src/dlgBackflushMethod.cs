/*
 * Runs a modal dialog that works out backflush settings for a gas chromatograph. It starts from a
 * list of flow paths, where entry 0 is the main column and every later entry is a downstream path,
 * and from one auxiliary purge source. The constructor seeds member fields from the GC model and
 * fills one grid row per downstream path. The Load handler then runs Recalculate, which uses
 * pneumatics calls to derive allowable pressures, flows, backflow, void time and the link between
 * backflush time and void volumes. Edits mark the form dirty, and each Validated handler stores
 * one field and recalculates. OK shows a review text and, only after the user confirms, writes the
 * values back to the GC model and the flow paths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Agilent.Analytical.UIShared;
using Agilent.Analytical.GC7890;
using static Agilent.Analytical.GC7890.GCLists;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
  public class dlgBackflushMethod : Form
  {
    #region Constants and static values

    /// <summary>
    /// Starting cap for m_maxRecommendedPressure; Recalculate lowers it to the smallest allowable
    /// pressure among the downstream paths.
    /// </summary>
    private const Double MaxSupplyPressure = 6.89475729316836E6; // 1000 psi = 6894757.29316836 Pa
    /// <summary>
    /// Used as the starting inlet pressure in both constructor branches, whether or not a post-run
    /// time already exists.
    /// </summary>
    private const Double InletPressureInitialMinimum = 68947.5729316836;  // 10 psi = 68947.5729316836 Pa
    /// <summary>
    /// Default void-volume multiplier, used when the GC has no post-run time and whenever
    /// Recalculate finds m_VoidVolumes at zero or below.
    /// </summary>
    private const Double InitialVoidVolumes = 5.0;
    /// <summary>
    /// The constructor sets this as txtVoidVolumes' minimum, replacing the designer's 0, and
    /// Recalculate multiplies it by the void time to get the minimum backflush time.
    /// </summary>
    private const Double MinVoidVolumes = 0.1;

    #endregion

    #region Member data

    /// <summary>
    /// GC model that supplies the starting setpoints and heater data, runs the pneumatics calls,
    /// and receives the results on OK.
    /// </summary>
    private GasChromatograph m_GC;
    /// <summary>
    /// Purge source whose Pressure field is shared state: NaN means unset, Recalculate fills it,
    /// and the backflush-pressure handler overwrites it.
    /// </summary>
    private Backflush.PurgeSource m_auxGas;
    /// <summary>
    /// Entry 0 is the main column and entries 1 onward are downstream paths shown in grid row
    /// index-1; Recalculate writes actualFlow and allowablePressure into these entries.
    /// </summary>
    private List<Backflush.FlowPath> m_columns;
    /// <summary>
    /// Set by any TextChanged on an editable box and cleared at the end of Recalculate, so
    /// Validated handlers recalculate only after a real edit.
    /// </summary>
    private Boolean m_isDirty;
    /// <summary>
    /// Lowest allowable aux pressure across the downstream paths, capped at MaxSupplyPressure; a
    /// backflush pressure above it turns the pressure box yellow.
    /// </summary>
    private Double m_maxRecommendedPressure;
    private Double m_OvenTemperature;
    private Double m_XferLineTemperature;
    /// <summary>
    /// Stays COLUMN1 unless some downstream path uses aux heater 1, 2 or 3; when several do, the
    /// last such path wins.
    /// </summary>
    private ThermalZoneID m_auxHeater;
    private Double m_InletPressure;
    /// <summary>
    /// Backflush time and void volumes are tied by time = volumes × void time; Recalculate rebuilds
    /// whichever of the two is zero or below from the other.
    /// </summary>
    private Double m_VoidVolumes;
    private Double m_BackflushTime;

    #endregion

    #region Construction and Destruction

    //---------------------------------------------------------------------------
    ///<summary>
    ///Clean up any resources being used.
    ///</summary>
    //---------------------------------------------------------------------------
    protected override void Dispose(bool disposing)
    {
      // qtyProvider is built with this container, so it is disposed here along with the container.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion

    #region Windows Form Designer generated code

    private System.Windows.Forms.DataGridView dgvDetectorSummary;
    private System.Windows.Forms.Label lblOvenTemperature;
    private System.Windows.Forms.TextBox txtOvenTemperature;
    private System.Windows.Forms.TextBox txtXferLineTemperature;
    private System.Windows.Forms.Label lblXferLineTemperature;
    private System.Windows.Forms.Label lblBackflushPressure;
    private System.Windows.Forms.TextBox txtBackflushPressure;
    private System.Windows.Forms.TextBox txtInletPressure;
    private System.Windows.Forms.Label lblInletPressure;
    private System.Windows.Forms.TextBox txtBackflow;
    private System.Windows.Forms.Label lblBackflow;
    private System.Windows.Forms.TextBox txtVoidTime;
    private System.Windows.Forms.Label lblVoidTime;
    private System.Windows.Forms.TextBox txtVoidVolumes;
    private System.Windows.Forms.Label lblVoidVolumes;
    private System.Windows.Forms.TextBox txtBackflushTime;
    private System.Windows.Forms.Label lblBackflushTime;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnHelp;
    private QuantityProvider qtyProvider;

    private System.Windows.Forms.DataGridViewTextBoxColumn dgvColDetector;
    private System.Windows.Forms.DataGridViewTextBoxColumn dgvColMaxFlow;
    private System.Windows.Forms.DataGridViewTextBoxColumn dgvColAllowedPressure;
    private System.Windows.Forms.DataGridViewTextBoxColumn dgvColActualFlow;
    private System.Windows.Forms.TextBox txtRunTime;
    private System.Windows.Forms.Label lblRunTime;
    private System.Windows.Forms.Label lblPostRunConditions;
    // REQUIRED VARIABLE DECLARATION
    private System.ComponentModel.Container components = null;

    //--------------------------------------------------------------
    // DESIGNER SUPPORT FUNCTION
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent ( )
    {
      this.components = new System.ComponentModel.Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(dlgBackflushMethod));
      this.dgvDetectorSummary = new System.Windows.Forms.DataGridView();
      this.dgvColDetector = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dgvColMaxFlow = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dgvColAllowedPressure = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dgvColActualFlow = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.lblOvenTemperature = new System.Windows.Forms.Label();
      this.txtOvenTemperature = new System.Windows.Forms.TextBox();
      this.txtXferLineTemperature = new System.Windows.Forms.TextBox();
      this.lblXferLineTemperature = new System.Windows.Forms.Label();
      this.lblBackflushPressure = new System.Windows.Forms.Label();
      this.txtBackflushPressure = new System.Windows.Forms.TextBox();
      this.txtInletPressure = new System.Windows.Forms.TextBox();
      this.lblInletPressure = new System.Windows.Forms.Label();
      this.txtBackflow = new System.Windows.Forms.TextBox();
      this.lblBackflow = new System.Windows.Forms.Label();
      this.txtVoidTime = new System.Windows.Forms.TextBox();
      this.lblVoidTime = new System.Windows.Forms.Label();
      this.txtVoidVolumes = new System.Windows.Forms.TextBox();
      this.lblVoidVolumes = new System.Windows.Forms.Label();
      this.txtBackflushTime = new System.Windows.Forms.TextBox();
      this.lblBackflushTime = new System.Windows.Forms.Label();
      this.btnOK = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnHelp = new System.Windows.Forms.Button();
      // Built with the components container so its lifetime follows the form; it applies unit
      // types and min/max limits to the boxes and grid columns.
      this.qtyProvider = new QuantityProvider(this.components);
      this.txtRunTime = new System.Windows.Forms.TextBox();
      this.lblRunTime = new System.Windows.Forms.Label();
      this.lblPostRunConditions = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.dgvDetectorSummary)).BeginInit();
      this.SuspendLayout();
      // 
      // dgvDetectorSummary
      // 
      this.dgvDetectorSummary.AllowUserToAddRows = false;
      this.dgvDetectorSummary.AllowUserToDeleteRows = false;
      this.dgvDetectorSummary.AllowUserToResizeRows = false;
      this.dgvDetectorSummary.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.dgvDetectorSummary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvDetectorSummary.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvColDetector,
            this.dgvColMaxFlow,
            this.dgvColAllowedPressure,
            this.dgvColActualFlow});
      resources.ApplyResources(this.dgvDetectorSummary, "dgvDetectorSummary");
      this.dgvDetectorSummary.MultiSelect = false;
      this.dgvDetectorSummary.Name = "dgvDetectorSummary";
      this.dgvDetectorSummary.ReadOnly = true;
      this.dgvDetectorSummary.RowHeadersVisible = false;
      this.dgvDetectorSummary.TabStop = false;
      // 
      // dgvColDetector
      // 
      resources.ApplyResources(this.dgvColDetector, "dgvColDetector");
      this.dgvColDetector.Name = "dgvColDetector";
      this.dgvColDetector.ReadOnly = true;
      this.dgvColDetector.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // dgvColMaxFlow
      // 
      this.qtyProvider.SetA0_DGUnitsType(this.dgvColMaxFlow, UnitsTypes.Flow);
      // The flow columns are limited to 0–1000 and the pressure column to 0–6894757.29 Pa, the
      // same 1000 psi value as MaxSupplyPressure.
      this.qtyProvider.SetDGMaximumValue(this.dgvColMaxFlow, 1000);
      this.qtyProvider.SetDGMinimumValue(this.dgvColMaxFlow, 0);
      resources.ApplyResources(this.dgvColMaxFlow, "dgvColMaxFlow");
      this.dgvColMaxFlow.Name = "dgvColMaxFlow";
      this.dgvColMaxFlow.ReadOnly = true;
      this.dgvColMaxFlow.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // dgvColAllowedPressure
      // 
      this.qtyProvider.SetA0_DGUnitsType(this.dgvColAllowedPressure, UnitsTypes.Pressure);
      this.qtyProvider.SetDGMaximumValue(this.dgvColAllowedPressure, 6894757.293168362);
      this.qtyProvider.SetDGMinimumValue(this.dgvColAllowedPressure, 0);
      resources.ApplyResources(this.dgvColAllowedPressure, "dgvColAllowedPressure");
      this.dgvColAllowedPressure.Name = "dgvColAllowedPressure";
      this.dgvColAllowedPressure.ReadOnly = true;
      this.dgvColAllowedPressure.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // dgvColActualFlow
      // 
      this.qtyProvider.SetA0_DGUnitsType(this.dgvColActualFlow, UnitsTypes.Flow);
      this.qtyProvider.SetDGMaximumValue(this.dgvColActualFlow, 1000);
      this.qtyProvider.SetDGMinimumValue(this.dgvColActualFlow, 0);
      resources.ApplyResources(this.dgvColActualFlow, "dgvColActualFlow");
      this.dgvColActualFlow.Name = "dgvColActualFlow";
      this.dgvColActualFlow.ReadOnly = true;
      this.dgvColActualFlow.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // lblOvenTemperature
      // 
      resources.ApplyResources(this.lblOvenTemperature, "lblOvenTemperature");
      this.lblOvenTemperature.Name = "lblOvenTemperature";
      // 
      // txtOvenTemperature
      // 
      this.qtyProvider.SetA0_UnitsType(this.txtOvenTemperature, UnitsTypes.Temperature);
      resources.ApplyResources(this.txtOvenTemperature, "txtOvenTemperature");
      // The constructor replaces this designer range with the GC's oven minimum and maximum.
      this.qtyProvider.SetMaximumValue(this.txtOvenTemperature, 400);
      this.qtyProvider.SetMinimumValue(this.txtOvenTemperature, 0);
      this.txtOvenTemperature.Name = "txtOvenTemperature";
      // TextChanged only marks the form dirty; recalculation waits until Validated, so typing does
      // not recompute on every keystroke.
      this.txtOvenTemperature.TextChanged += new System.EventHandler(this.ChangeHandler);
      this.txtOvenTemperature.Validated += new System.EventHandler(this.txtOvenTemperature_Validated);
      // 
      // txtXferLineTemperature
      // 
      this.qtyProvider.SetA0_UnitsType(this.txtXferLineTemperature, UnitsTypes.Temperature);
      resources.ApplyResources(this.txtXferLineTemperature, "txtXferLineTemperature");
      this.qtyProvider.SetMaximumValue(this.txtXferLineTemperature, 400);
      this.qtyProvider.SetMinimumValue(this.txtXferLineTemperature, 0);
      this.txtXferLineTemperature.Name = "txtXferLineTemperature";
      this.txtXferLineTemperature.TextChanged += new System.EventHandler(this.ChangeHandler);
      this.txtXferLineTemperature.Validated += new System.EventHandler(this.txtXferLineTemperature_Validated);
      // 
      // lblXferLineTemperature
      // 
      resources.ApplyResources(this.lblXferLineTemperature, "lblXferLineTemperature");
      this.lblXferLineTemperature.Name = "lblXferLineTemperature";
      // 
      // lblBackflushPressure
      // 
      resources.ApplyResources(this.lblBackflushPressure, "lblBackflushPressure");
      this.lblBackflushPressure.Name = "lblBackflushPressure";
      // 
      // txtBackflushPressure
      // 
      this.qtyProvider.SetA0_UnitsType(this.txtBackflushPressure, UnitsTypes.Pressure);
      resources.ApplyResources(this.txtBackflushPressure, "txtBackflushPressure");
      this.qtyProvider.SetMaximumValue(this.txtBackflushPressure, 6894757.293168362);
      this.qtyProvider.SetMinimumValue(this.txtBackflushPressure, 0);
      this.txtBackflushPressure.Name = "txtBackflushPressure";
      this.txtBackflushPressure.TextChanged += new System.EventHandler(this.ChangeHandler);
      this.txtBackflushPressure.Validated += new System.EventHandler(this.txtBackflushPressure_Validated);
      // 
      // txtInletPressure
      // 
      this.qtyProvider.SetA0_UnitsType(this.txtInletPressure, UnitsTypes.Pressure);
      resources.ApplyResources(this.txtInletPressure, "txtInletPressure");
      this.qtyProvider.SetMaximumValue(this.txtInletPressure, 6894757.293168362);
      this.qtyProvider.SetMinimumValue(this.txtInletPressure, 0);
      this.txtInletPressure.Name = "txtInletPressure";
      this.txtInletPressure.TextChanged += new System.EventHandler(this.ChangeHandler);
      this.txtInletPressure.Validated += new System.EventHandler(this.txtInletPressure_Validated);
      // 
      // lblInletPressure
      // 
      resources.ApplyResources(this.lblInletPressure, "lblInletPressure");
      this.lblInletPressure.Name = "lblInletPressure";
      // 
      // txtBackflow
      // 
      this.qtyProvider.SetA0_UnitsType(this.txtBackflow, UnitsTypes.Flow);
      // Read-only output: Recalculate fills it with the main column's computed flow, and OK stores
      // it negated as the inlet backflow.
      resources.ApplyResources(this.txtBackflow, "txtBackflow");
      this.txtBackflow.Name = "txtBackflow";
      this.txtBackflow.ReadOnly = true;
      this.txtBackflow.TabStop = false;
      // 
      // lblBackflow
      // 
      resources.ApplyResources(this.lblBackflow, "lblBackflow");
      this.lblBackflow.Name = "lblBackflow";
      // 
      // txtVoidTime
      // 
      this.qtyProvider.SetA0_UnitsType(this.txtVoidTime, UnitsTypes.Time);
      // Read-only output showing the holdup time that Recalculate computes for the main column.
      resources.ApplyResources(this.txtVoidTime, "txtVoidTime");
      this.txtVoidTime.Name = "txtVoidTime";
      this.txtVoidTime.ReadOnly = true;
      this.txtVoidTime.TabStop = false;
      // 
      // lblVoidTime
      // 
      resources.ApplyResources(this.lblVoidTime, "lblVoidTime");
      this.lblVoidTime.Name = "lblVoidTime";
      // 
      // txtVoidVolumes
      // 
      this.qtyProvider.SetA0_UnitsType(this.txtVoidVolumes, UnitsTypes.Dimensionless);
      resources.ApplyResources(this.txtVoidVolumes, "txtVoidVolumes");
      this.qtyProvider.SetMaximumValue(this.txtVoidVolumes, 100);
      // The constructor raises this minimum of 0 to MinVoidVolumes.
      this.qtyProvider.SetMinimumValue(this.txtVoidVolumes, 0);
      this.txtVoidVolumes.Name = "txtVoidVolumes";
      this.txtVoidVolumes.TextChanged += new System.EventHandler(this.ChangeHandler);
      this.txtVoidVolumes.Validated += new System.EventHandler(this.txtVoidVolumes_Validated);
      // 
      // lblVoidVolumes
      // 
      resources.ApplyResources(this.lblVoidVolumes, "lblVoidVolumes");
      this.lblVoidVolumes.Name = "lblVoidVolumes";
      // 
      // txtBackflushTime
      // 
      this.qtyProvider.SetA0_UnitsType(this.txtBackflushTime, UnitsTypes.Time);
      resources.ApplyResources(this.txtBackflushTime, "txtBackflushTime");
      // Recalculate raises this designer minimum of 0 to MinVoidVolumes × void time.
      this.qtyProvider.SetMaximumValue(this.txtBackflushTime, 999.99);
      this.qtyProvider.SetMinimumValue(this.txtBackflushTime, 0);
      this.txtBackflushTime.Name = "txtBackflushTime";
      this.txtBackflushTime.TextChanged += new System.EventHandler(this.ChangeHandler);
      this.txtBackflushTime.Validated += new System.EventHandler(this.txtBackflushTime_Validated);
      // 
      // lblBackflushTime
      // 
      resources.ApplyResources(this.lblBackflushTime, "lblBackflushTime");
      this.lblBackflushTime.Name = "lblBackflushTime";
      // 
      // btnOK
      // 
      resources.ApplyResources(this.btnOK, "btnOK");
      this.btnOK.Name = "btnOK";
      this.btnOK.UseVisualStyleBackColor = true;
      // btnOK has no DialogResult of its own, so the form closes only when btnOK_Click sets it
      // after the user confirms the review.
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.CausesValidation = false;
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      resources.ApplyResources(this.btnCancel, "btnCancel");
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.UseVisualStyleBackColor = true;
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
      // txtRunTime
      // 
      this.qtyProvider.SetA0_UnitsType(this.txtRunTime, UnitsTypes.Time);
      resources.ApplyResources(this.txtRunTime, "txtRunTime");
      this.qtyProvider.SetMaximumValue(this.txtRunTime, 999.99);
      this.qtyProvider.SetMinimumValue(this.txtRunTime, 0);
      this.txtRunTime.Name = "txtRunTime";
      // 
      // lblRunTime
      // 
      resources.ApplyResources(this.lblRunTime, "lblRunTime");
      this.lblRunTime.Name = "lblRunTime";
      // 
      // lblPostRunConditions
      // 
      resources.ApplyResources(this.lblPostRunConditions, "lblPostRunConditions");
      this.lblPostRunConditions.Name = "lblPostRunConditions";
      // 
      // dlgBackflushMethod
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      // With no control box, the buttons are the way out of the dialog.
      this.ControlBox = false;
      this.Controls.Add(this.lblPostRunConditions);
      this.Controls.Add(this.txtRunTime);
      this.Controls.Add(this.lblRunTime);
      this.Controls.Add(this.btnHelp);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.txtBackflushTime);
      this.Controls.Add(this.lblBackflushTime);
      this.Controls.Add(this.txtVoidVolumes);
      this.Controls.Add(this.lblVoidVolumes);
      this.Controls.Add(this.txtVoidTime);
      this.Controls.Add(this.lblVoidTime);
      this.Controls.Add(this.txtBackflow);
      this.Controls.Add(this.lblBackflow);
      this.Controls.Add(this.txtInletPressure);
      this.Controls.Add(this.lblInletPressure);
      this.Controls.Add(this.txtBackflushPressure);
      this.Controls.Add(this.lblBackflushPressure);
      this.Controls.Add(this.txtXferLineTemperature);
      this.Controls.Add(this.lblXferLineTemperature);
      this.Controls.Add(this.txtOvenTemperature);
      this.Controls.Add(this.lblOvenTemperature);
      this.Controls.Add(this.dgvDetectorSummary);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "dlgBackflushMethod";
      // Load triggers the first Recalculate, after the constructor has seeded the fields and the
      // grid rows.
      this.Load += new System.EventHandler(this.dlgBackFlushMethod_Load);
      ((System.ComponentModel.ISupportInitialize)(this.dgvDetectorSummary)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    #region Startup

    /// <summary>
    /// Entry point: builds the dialog for the given GC, paths and purge source, shows it modally,
    /// and returns OK only when the user confirmed the review and the setpoints were written.
    /// </summary>
    public static DialogResult DoBackflushCalculations(GasChromatograph gc, List<Backflush.FlowPath> columns, Backflush.PurgeSource auxGas)
    {
      dlgBackflushMethod form = new dlgBackflushMethod(gc, columns, auxGas);
      DialogResult result = form.ShowDialog();
      // ShowDialog does not dispose the form when it closes, so it is disposed here explicitly.
      form.Dispose();
      return result;
    }

    /// <summary>
    /// Used both to highlight out-of-range cells and boxes and as a flag: btnOK_Click compares the
    /// pressure box's BackColor with it to decide whether to add the warning.
    /// </summary>
    readonly Color m_warningColor = Color.Yellow;
    /// <summary>
    /// Used only through the public constructor's this() call, so designer setup and binding run
    /// before any GC data is applied.
    /// </summary>
    dlgBackflushMethod()
    {
      InitializeComponent();
      Utility.FixControlMessageHandling(dgvDetectorSummary);
      // replace base to accept remote calls to help from external message interface
      this.HelpRequested += new HelpEventHandler(this.btnHelp_Click);

      // Must do this after InitializeComponent.
      qtyProvider.StartupBinding();
    }

    /// <summary>
    /// Expects columns to hold at least the main column; the grid gets one row for each later
    /// entry.
    /// </summary>
    public dlgBackflushMethod(GasChromatograph gc, List<Backflush.FlowPath> columns, Backflush.PurgeSource auxGas)
      : this()
    {
      m_GC = gc;
      m_columns = columns;
      m_auxGas = auxGas;
      qtyProvider.SetRange(txtOvenTemperature, m_GC.OvenMinTemperature, m_GC.OvenMaxTemperature);
      qtyProvider.SetMinimumValue(txtVoidVolumes, MinVoidVolumes);
      // With an existing post-run time, void volumes are zeroed so Recalculate derives volumes
      // from that time. Otherwise the time is zeroed and volumes start at 5, so a void time of 0.4
      // gives a backflush time of 2.0.
      m_BackflushTime = m_GC.PostRunTime;
      if (m_BackflushTime > 0)
      {
        m_InletPressure = InletPressureInitialMinimum;
        m_VoidVolumes = 0;
      }
      else
      {
        m_InletPressure = InletPressureInitialMinimum;
        m_VoidVolumes = InitialVoidVolumes;
        m_BackflushTime = 0;
      }

      // Shows the GC's current run time; on OK this box is compared with RunTime() to decide which
      // review line to add.
      qtyProvider.SetRawValue(txtRunTime, gc.RunTime());
      // ColumnTemperature returns a heater's initial temperature when Heater gives one for the
      // zone, otherwise the oven value.
      m_OvenTemperature = ColumnTemperature(ThermalZoneID.COLUMN1);
      // Hidden by default and shown only if the loop below finds a downstream path heated by aux
      // heater 1–3.
      lblXferLineTemperature.Visible = false;
      txtXferLineTemperature.Visible = false;

      // First column is the main column  Skip for display grid
      dgvDetectorSummary.RowCount = m_columns.Count - 1;
      m_auxHeater = ThermalZoneID.COLUMN1;
      for (Int32 ndx = 1; ndx < m_columns.Count; ndx++)
      {
        // Each path with aux heater 1–3 overwrites m_auxHeater and the transfer-line temperature,
        // so the last such path decides what is shown and what OK writes.
        switch (m_columns[ndx].info.HeaterID)
        {
          case ThermalZoneID.AUX_HEATER_1:
          case ThermalZoneID.AUX_HEATER_2:
          case ThermalZoneID.AUX_HEATER_3:
            m_auxHeater = m_columns[ndx].info.HeaterID;
            m_XferLineTemperature = ColumnTemperature(m_columns[ndx].info.HeaterID);
            lblXferLineTemperature.Visible = true;
            // The Tag holds the heater's display name, which btnOK_Click puts into the
            // transfer-line review label.
            lblXferLineTemperature.Tag = (new i18NEnum<ThermalZoneID>()).Display(m_columns[ndx].info.HeaterID);
            txtXferLineTemperature.Visible = true;
            break;
          default:
            break;
        }
        dgvDetectorSummary.Rows[ndx - 1].Cells[dgvColDetector.Index].Value = m_columns[ndx].sinkDescription;
        dgvDetectorSummary.Rows[ndx - 1].Cells[dgvColMaxFlow.Index].Value = m_columns[ndx].maxFlow;
        // ComputeMaxAuxPressure also stores the result in the path's allowablePressure field.
        dgvDetectorSummary.Rows[ndx - 1].Cells[dgvColAllowedPressure.Index].Value = ComputeMaxAuxPressure(auxGas, m_columns[ndx]);
      }
    }

    /// <summary>
    /// Reads the GC model's method values, not the dialog's edited temperature fields. A heater's
    /// initial temperature is used when Heater returns one for the id; otherwise it uses the oven's
    /// final ramp value, with isRunning true only when a post-run time is set.
    /// </summary>
    private Double ColumnTemperature(ThermalZoneID id)
    {
      // Aux or subambient requested temperature
      AuxHeater cvse = m_GC.Heater(id);
      if (cvse != null)
      {
        return cvse.MethodAuxT.Temperature.InitialValue;
      }

      // Oven
      Boolean isRunning = m_GC.PostRunTime > 0;
      return Backflush.FinalRampValue(isRunning, m_GC.Oven.Parameters.Setpoints.Temperature);
    }

    /// <summary>
    /// Subambient paths take the final ramp value of their column's LTM temperature program with
    /// isRunning true; every other path falls back to lookup by heater id.
    /// </summary>
    private Double ColumnTemperature(Backflush.FlowPath column)
    {
      if ((column.info.HeaterID == ThermalZoneID.SubambientEnabled) || (column.info.HeaterID == ThermalZoneID.SubambientProgram))
      {
        return Backflush.FinalRampValue(true, m_GC.GCColumns.ColumnMethod[column.id].LTM.Temperature);
      }

      return ColumnTemperature(column.info.HeaterID);
    }

    /// <summary>
    /// Runs the pneumatics call in mode 'F': given the path's maximum flow as the target, it
    /// returns the inlet pressure that yields it. Called from the constructor and from every
    /// Recalculate.
    /// </summary>
    private Double ComputeMaxAuxPressure(Backflush.PurgeSource aux, Backflush.FlowPath column)
    {
      Pneumatics pneum = new Pneumatics();
      pneum.gas = FlowEngine.UIWSGas(aux.Gas);
      // The outlet pressure is -PNTP when the path's outlet connection is Source, and 0.0
      // otherwise.
      pneum.Pout = column.info.OutletConnection == PneumaticConnectionEnum.Source ? -Agilent.Analytical.UIShared.FlowEngine.PNTP : 0.0;
      pneum.Temperature = ColumnTemperature(column);
      pneum.time = -1.0;
      pneum.Flow = column.maxFlow;
      m_GC.GCColumns.GetPneumatics('F', ref pneum, column.info);
      // Side effect: the computed pressure is kept on the path as well as returned.
      column.allowablePressure = pneum.Pin;
      return pneum.Pin;
    }

    /// <summary>
    /// Runs the pneumatics call in mode 'P': with the aux pressure as Pin and the given outlet
    /// pressure, it returns the resulting flow. Downstream paths pass 0.0; the main column passes
    /// the inlet pressure.
    /// </summary>
    private Double ComputeBFFlow(Backflush.PurgeSource aux, Backflush.FlowPath column, double pOut)
    {
      Pneumatics pneum = new Pneumatics();
      pneum.gas = FlowEngine.UIWSGas(aux.Gas);
      pneum.Pout = column.info.OutletConnection == PneumaticConnectionEnum.Source ? -Agilent.Analytical.UIShared.FlowEngine.PNTP : pOut;
      pneum.Temperature = ColumnTemperature(column);
      pneum.time = -1.0;
      pneum.Pin = aux.Pressure;
      m_GC.GCColumns.GetPneumatics('P', ref pneum, column.info);
      return pneum.Flow;
    }

    /// <summary>
    /// Rebuilds every derived value from the member fields in a fixed order. Allowable pressures
    /// come first because the recommended limit fills an unset aux pressure. Flows and void time
    /// follow because both use that pressure. The backflush time/void volume link comes last
    /// because it needs the void time.
    /// </summary>
    private void Recalculate()
    {
      // View updates that don't require calculations
      qtyProvider.SetRawValue(txtOvenTemperature, m_OvenTemperature);
      if (txtXferLineTemperature.Visible)
      {
        qtyProvider.SetRawValue(txtXferLineTemperature, m_XferLineTemperature);
      }

      // Reset before taking the minimum; with paths allowing 200000 Pa and 150000 Pa, the result
      // is 150000 Pa.
      m_maxRecommendedPressure = MaxSupplyPressure;
      // Update pressure limit grid
      for (Int32 ndx = 1; ndx < m_columns.Count; ndx++)
      {
        Double p = ComputeMaxAuxPressure(m_auxGas, m_columns[ndx]);
        dgvDetectorSummary.Rows[ndx - 1].Cells[dgvColAllowedPressure.Index].Value = p;
        m_maxRecommendedPressure = Math.Min(m_maxRecommendedPressure, p);
      }

      // If pressure is not yet set, then use the max
      if (Double.IsNaN(m_auxGas.Pressure))
      {
        m_auxGas.Pressure = m_maxRecommendedPressure;
      }

      qtyProvider.SetRawValue(txtBackflushPressure, m_auxGas.Pressure);
      // Yellow when the backflush pressure exceeds the recommended limit; otherwise it borrows
      // txtInletPressure's background as the normal color.
      txtBackflushPressure.BackColor = m_maxRecommendedPressure.CompareTo(m_auxGas.Pressure) < 0 ? m_warningColor : txtInletPressure.BackColor;

      // Update the secondary results grid
      Double flow, maxFlow;
      // The column template's background serves as the normal color, so a cell that was yellow
      // returns to normal once its flow is back within limit.
      Color normalBkgClr = dgvColActualFlow.CellTemplate.Style.BackColor;
      for (Int32 ndx = 1; ndx < m_columns.Count; ndx++)
      {
        flow = ComputeBFFlow(m_auxGas, m_columns[ndx], 0.0);
        m_columns[ndx].actualFlow = flow;
        // Reads back the maximum flow that the constructor wrote into this row.
        maxFlow = (Double)dgvDetectorSummary.Rows[ndx - 1].Cells[dgvColMaxFlow.Index].Value;
        dgvDetectorSummary.Rows[ndx - 1].Cells[dgvColActualFlow.Index].Value = flow;
        // Highlights the row when the computed backflush flow exceeds that path's maximum flow.
        dgvDetectorSummary.Rows[ndx - 1].Cells[dgvColActualFlow.Index].Style.BackColor = flow.CompareTo(maxFlow) > 0 ? m_warningColor : normalBkgClr;
      }

      qtyProvider.SetRawValue(txtInletPressure, m_InletPressure);
      // The main column uses the inlet pressure as its outlet pressure; the resulting flow is
      // shown as backflow and stored on entry 0.
      flow = ComputeBFFlow(m_auxGas, m_columns[0], m_InletPressure);
      m_columns[0].actualFlow = flow;
      qtyProvider.SetRawValue(txtBackflow, flow);

      // Update void time
      Pneumatics pneum = new Pneumatics();
      pneum.gas = FlowEngine.UIWSGas(m_auxGas.Gas);
      pneum.Pin = m_auxGas.Pressure;
      pneum.Pout = m_InletPressure;
      pneum.Temperature = ColumnTemperature(m_columns[0]);
      pneum.time = -1.0;
      m_GC.GCColumns.GetPneumatics('P', ref pneum, m_columns[0].info);
      double voidTime = pneum.Holdup;
      qtyProvider.SetRawValue(txtVoidTime, voidTime);
      // When the void time is not positive, both linked boxes are blanked and m_BackflushTime and
      // m_VoidVolumes are left as they were.
      if (voidTime <= 0.0)
      {
        txtBackflushTime.Text = string.Empty;
        txtVoidVolumes.Text = string.Empty;
      }
      else
      {
        // A positive backflush time wins: a time of 3.0 with a void time of 0.5 gives 6 void
        // volumes. A time of zero or below is rebuilt from volumes, with volumes of zero or below
        // reset to 5 first.
        if (m_BackflushTime <= 0.0)
        {
          // Initialize Backflush time
          if (m_VoidVolumes <= 0)
          {
            m_VoidVolumes = InitialVoidVolumes;
          }
          m_BackflushTime = m_VoidVolumes * voidTime;  // Set default values
        }
        else
        {
          m_VoidVolumes = m_BackflushTime / voidTime;
        }
        // Keeps the backflush time floor equal to the void-volume floor; with a minimum of 0.1
        // volumes and a void time of 0.5, the floor is 0.05.
        qtyProvider.SetMinimumValue(txtBackflushTime, qtyProvider.GetMinimumValue(txtVoidVolumes) * voidTime);
        qtyProvider.SetRawValue(txtBackflushTime, m_BackflushTime);
        qtyProvider.SetRawValue(txtVoidVolumes, m_VoidVolumes);
      }

      // Cleared last, so text changes made while writing the boxes above do not count as user
      // edits.
      m_isDirty = false;
    }
    #endregion // Startup

    #region View/Control Event Handlers

    //---------------------------------------------------------------------------
    ///<summary>
    /// Populate lists and preset controls on form load.
    ///</summary>
    //---------------------------------------------------------------------------
    private void dlgBackFlushMethod_Load(object sender, EventArgs e)
    {
      // The grid is prepared before Recalculate fills its actual-flow column.
      Utility.RollupDGV(dgvDetectorSummary);
      Recalculate();
    }

    //---------------------------------------------------------------------------
    ///<summary>
    /// Whenever the user changes anything mark document dirty
    ///</summary>
    //---------------------------------------------------------------------------
    private void ChangeHandler(object sender, EventArgs e)
    {
      // Shared by every editable box; the flag stays set until the next Recalculate clears it.
      m_isDirty = true;
    }

    //---------------------------------------------------------------------------
    ///<summary>
    /// Calls appropriate help topic
    ///</summary>
    //---------------------------------------------------------------------------
    private void btnHelp_Click(object sender, EventArgs e)
    {
      // Also reached through HelpRequested, which the constructor wires to this handler.
      HelpInfo.ShowDriverHelp("BackflushSummaryCalcs.htm");
    }

    private void txtBackflushPressure_Validated(object sender, EventArgs e)
    {
      // Leaving a box without editing anything skips the recalculation.
      if (!m_isDirty)
      {
        return;
      }
      // The entered pressure replaces the shared purge-source pressure, and because it is no
      // longer NaN, Recalculate keeps it.
      m_auxGas.Pressure = qtyProvider.GetRawValue(txtBackflushPressure);
      Recalculate();
    }

    private void txtBackflushTime_Validated(object sender, EventArgs e)
    {
      if (!m_isDirty)
      {
        return;
      }
      m_BackflushTime = qtyProvider.GetRawValue(txtBackflushTime);
      // Zeroing volumes makes Recalculate derive them from the entered time. If the entered time
      // is 0, both reset: volumes become 5 and the time becomes 5 × void time.
      m_VoidVolumes = 0;
      Recalculate();
    }

    private void txtInletPressure_Validated(object sender, EventArgs e)
    {
      if (!m_isDirty)
      {
        return;
      }
      m_InletPressure = qtyProvider.GetRawValue(txtInletPressure);
      Recalculate();
    }

    private void txtOvenTemperature_Validated(object sender, EventArgs e)
    {
      if (!m_isDirty)
      {
        return;
      }

      m_OvenTemperature = qtyProvider.GetRawValue(txtOvenTemperature);
      Recalculate();
    }

    /// <summary>
    /// Zeroing the backflush time makes Recalculate derive a new time as entered volumes × void
    /// time; entering 0 volumes falls back to 5.
    /// </summary>
    private void txtVoidVolumes_Validated(object sender, EventArgs e)
    {
      if (!m_isDirty)
      {
        return;
      }

      m_VoidVolumes = qtyProvider.GetRawValue(txtVoidVolumes);
      m_BackflushTime = 0;
      Recalculate();
    }

    private void txtXferLineTemperature_Validated(object sender, EventArgs e)
    {
      if (!m_isDirty)
      {
        return;
      }

      m_XferLineTemperature = qtyProvider.GetRawValue(txtXferLineTemperature);
      Recalculate();
    }

    #endregion

    #region OK Event Handler Logic

    private void btnOK_Click(object sender, EventArgs e)
    {
      // Each value line is indented and ends with a newline, so the calls below need no
      // AppendLine.
      string valueFormatString = "  {0}: {1}" + Environment.NewLine;
      StringBuilder finalReview = new StringBuilder();
      finalReview.AppendLine(i18N.BFReviewLine1A);
      finalReview.AppendLine();

      // runtime review - depends on user choice during setup
      double curRunTime = m_GC.RunTime();
      double newRunTime = qtyProvider.GetRawValue(txtRunTime);
      // Nearly equal run times count as unchanged, so a value that only shifted in display
      // rounding yields the keep-run-time line.
      if (QPInfo.ApproximatelyEqual(curRunTime, newRunTime))
      {
        finalReview.AppendFormat(i18N.BFReviewKeepRunTime, txtRunTime.Text);
      }
      else
      {
        finalReview.AppendFormat(i18N.BFReviewNewRunTime, Units.RawToDisplay(curRunTime, UnitsTypes.Time), txtRunTime.Text).AppendLine();
      }

      // Main portion of review
      finalReview.AppendLine().AppendLine(i18N.BFReviewLine1B);
      finalReview.AppendLine().AppendFormat(valueFormatString, i18N.BFReviewPostRunTime, txtBackflushTime.Text);
      finalReview.AppendFormat(valueFormatString, i18N.BFReviewOvenTemp, txtOvenTemperature.Text);
      if (txtXferLineTemperature.Visible)
      {
        string label = string.Format(i18N.BFReviewXferLineTemp, lblXferLineTemperature.Tag);
        finalReview.AppendFormat(valueFormatString, label, txtXferLineTemperature.Text);
      }
      string auxLabel = string.Format(i18N.BFReviewPressure, ConnectionIds.Display(m_auxGas.PurgeID));
      finalReview.AppendFormat(valueFormatString, auxLabel, txtBackflushPressure.Text);
      // Labels the inlet pressure with the main column's inlet side, front or back, followed by
      // its sink description.
      string frontDescription = (m_columns[0].info.InletConnection == PneumaticConnectionEnum.Front ? i18N.FrontPosition : i18N.BackPosition) + " - " + m_columns[0].sinkDescription;
      string inletLabel = string.Format(i18N.BFReviewPressure, frontDescription);
      finalReview.AppendFormat(valueFormatString, inletLabel, txtInletPressure.Text);
      // The SVE valve line appears only when the main column has a positive valve number.
      if (m_columns[0].sveValve > 0)
      {
        finalReview.AppendFormat(i18N.BFReviewSVEValve, m_columns[0].sveValve);
        finalReview.AppendLine();
      }

      finalReview.AppendLine();

      // Warning about aux pressure
      if ((txtBackflushPressure.BackColor == m_warningColor))
      {
        finalReview.AppendLine(i18N.BFReviewWarning);
        finalReview.AppendLine();
      }

      finalReview.AppendLine(i18N.BFReviewOKCancel);

      DialogResult result = MessageBox.Show(finalReview.ToString(), i18N.BFReviewTitle, MessageBoxButtons.OKCancel);
      // If the user cancels the review, nothing is written and the dialog stays open for more
      // edits.
      if (result == DialogResult.OK)
      {
        // Backflush time
        m_GC.PostRunTime = qtyProvider.GetRawValue(txtBackflushTime);

        // Runtime
        m_GC.MethodProgram = Ramp.SetNewRuntime(qtyProvider.GetRawValue(txtRunTime), m_GC.MethodProgram);

        // Oven setpoint temperature during backflush
        m_GC.Oven.Parameters.Setpoints.Temperature.PostRunValue = qtyProvider.GetRawValue(txtOvenTemperature);

        // Transfer line temperature
        AuxHeater cvse = m_GC.Heater(m_auxHeater);
        // The transfer-line temperature is written only when m_auxHeater maps to a heater; the
        // value comes from the box even if the box is hidden.
        if (cvse != null)
        {
          cvse.MethodAuxT.Temperature.InitialValue = qtyProvider.GetRawValue(txtXferLineTemperature);
        }

        // Store auxiliary setpoints
        double bfp = qtyProvider.GetRawValue(txtBackflushPressure);
        // Every downstream path receives the same backflush pressure.
        for (Int32 ndx = 1; ndx < m_columns.Count; ndx++)
        {
          m_columns[ndx].UpdateBFSetpoint(m_GC, bfp);
        }
        // Column inlet: store inlet pressure and backflow
        m_columns[0].UpdateBFSetpoint(m_GC, qtyProvider.GetRawValue(txtInletPressure), -qtyProvider.GetRawValue(txtBackflow));

        // Setting DialogResult closes the modal form, and DoBackflushCalculations returns OK.
        DialogResult = DialogResult.OK;
      }
    }
    #endregion // Accept Logic
  }
}
