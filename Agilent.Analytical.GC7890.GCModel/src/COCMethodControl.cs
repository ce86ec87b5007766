/*
 * A Windows Forms editor for a cool-on-column inlet's method setpoints: heater temperature (a
 * ramp, or tracking the oven), pressure and septum purge flow. InitializeSubcomponent stores the
 * inlet and then assigns GC, whose setter fills in missing setpoints with defaults and loads them
 * into the controls. Extract does the reverse and writes the control values back into the inlet's
 * method. DistributeStatusInfo copies live readings for the inlet's Id into the actual fields.
 * Edits in the quantity fields or the mode combo box raise OnStateChanged for the parent editor,
 * and most members read m_coc, so InitializeSubcomponent has to run first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Agilent.Analytical.UIShared;
using Agilent.Analytical.GC7890.GCModel;
using Agilent.Analytical.GC7890.WSMetadata;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
  public class COCMethodControl : GCComponentEditor, IGCSubcomponentEditor
  {
    /// <summary>
    /// Index of the track-oven entry in cboCOCMode. It matches the first item the constructor adds;
    /// the ramped entry is at index 1.
    /// </summary>
    private const int TrackOvenSelection = 0;
    private System.ComponentModel.IContainer components;

    #region Dispose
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

    #endregion

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(COCMethodControl));
      this.lblCtlCOC = new System.Windows.Forms.Label();
      this.lblCOCMode = new System.Windows.Forms.Label();
      this.cboCOCMode = new System.Windows.Forms.ComboBox();
      this.rampEditor = new Agilent.Analytical.GC7890.Ramp();
      this.grpOvenTrack = new System.Windows.Forms.GroupBox();
      this.grpMiscellaneous = new System.Windows.Forms.GroupBox();
      this.spactSeptumPurgeFlow = new Agilent.Analytical.UIShared.SetpointAndActual();
      this.spactPressure = new Agilent.Analytical.UIShared.SetpointAndActual();
      this.spactHeaterTemp = new Agilent.Analytical.UIShared.SetpointAndActual();
      this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
      this.grpOvenTrack.SuspendLayout();
      this.grpMiscellaneous.SuspendLayout();
      this.SuspendLayout();
      // 
      // lblCtlCOC
      // 
      resources.ApplyResources(this.lblCtlCOC, "lblCtlCOC");
      this.lblCtlCOC.Name = "lblCtlCOC";
      // 
      // lblCOCMode
      // 
      resources.ApplyResources(this.lblCOCMode, "lblCOCMode");
      this.lblCOCMode.Name = "lblCOCMode";
      // 
      // cboCOCMode
      // 
      this.cboCOCMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboCOCMode.FormattingEnabled = true;
      resources.ApplyResources(this.cboCOCMode, "cboCOCMode");
      this.cboCOCMode.Name = "cboCOCMode";
      this.cboCOCMode.SelectedIndexChanged += new System.EventHandler(this.cboCOCMode_SelectedIndexChanged);
      // 
      // rampEditor
      // 
      this.qtyProvider.SetA0_UnitsType(this.rampEditor, Agilent.Analytical.UIShared.UnitsTypes.Temperature);
      resources.ApplyResources(this.rampEditor, "rampEditor");
      this.qtyProvider.SetMaximumValue(this.rampEditor, 400D);
      this.qtyProvider.SetMinimumValue(this.rampEditor, 0D);
      this.rampEditor.Name = "rampEditor";
      this.rampEditor.PostRunExists = false;
      this.rampEditor.RunTime = 0D;
      // 
      // grpOvenTrack
      // 
      this.grpOvenTrack.Controls.Add(this.cboCOCMode);
      this.grpOvenTrack.Controls.Add(this.lblCOCMode);
      resources.ApplyResources(this.grpOvenTrack, "grpOvenTrack");
      this.grpOvenTrack.Name = "grpOvenTrack";
      this.grpOvenTrack.TabStop = false;
      // 
      // grpMiscellaneous
      // 
      this.grpMiscellaneous.Controls.Add(this.spactSeptumPurgeFlow);
      this.grpMiscellaneous.Controls.Add(this.spactPressure);
      this.grpMiscellaneous.Controls.Add(this.spactHeaterTemp);
      resources.ApplyResources(this.grpMiscellaneous, "grpMiscellaneous");
      this.grpMiscellaneous.Name = "grpMiscellaneous";
      this.grpMiscellaneous.TabStop = false;
      // 
      // spactSeptumPurgeFlow
      // 
      this.qtyProvider.SetA0_UnitsType(this.spactSeptumPurgeFlow, Agilent.Analytical.UIShared.UnitsTypes.Volume);
      this.spactSeptumPurgeFlow.Actual = 0D;
      this.spactSeptumPurgeFlow.ActualBackColor = System.Drawing.SystemColors.Control;
      this.spactSeptumPurgeFlow.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
      resources.ApplyResources(this.spactSeptumPurgeFlow, "spactSeptumPurgeFlow");
      this.spactSeptumPurgeFlow.ActualForeColor = System.Drawing.SystemColors.WindowText;
      this.spactSeptumPurgeFlow.ActualTurnedOn = true;
      this.spactSeptumPurgeFlow.CanTurnOff = true;
      this.qtyProvider.SetMaximumValue(this.spactSeptumPurgeFlow, 1000D);
      this.qtyProvider.SetMinimumValue(this.spactSeptumPurgeFlow, 0D);
      this.spactSeptumPurgeFlow.Name = "spactSeptumPurgeFlow";
      this.spactSeptumPurgeFlow.Setpoint = 0D;
      this.spactSeptumPurgeFlow.SetpointBackColor = System.Drawing.SystemColors.Window;
      this.spactSeptumPurgeFlow.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.spactSeptumPurgeFlow.SetpointForeColor = System.Drawing.SystemColors.WindowText;
      this.spactSeptumPurgeFlow.SetpointTurnedOn = true;
      this.spactSeptumPurgeFlow.ShowActualHeader = true;
      this.spactSeptumPurgeFlow.ShowHeaders = false;
      // 
      // spactPressure
      // 
      this.qtyProvider.SetA0_UnitsType(this.spactPressure, Agilent.Analytical.UIShared.UnitsTypes.Pressure);
      this.spactPressure.Actual = 0D;
      this.spactPressure.ActualBackColor = System.Drawing.SystemColors.Control;
      this.spactPressure.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
      resources.ApplyResources(this.spactPressure, "spactPressure");
      this.spactPressure.ActualForeColor = System.Drawing.SystemColors.WindowText;
      this.spactPressure.ActualTurnedOn = true;
      this.spactPressure.CanTurnOff = true;
      this.qtyProvider.SetMaximumValue(this.spactPressure, 6894757.293168362D);
      this.qtyProvider.SetMinimumValue(this.spactPressure, 0D);
      this.spactPressure.Name = "spactPressure";
      this.spactPressure.Setpoint = 0D;
      this.spactPressure.SetpointBackColor = System.Drawing.SystemColors.Window;
      this.spactPressure.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.spactPressure.SetpointForeColor = System.Drawing.SystemColors.WindowText;
      this.spactPressure.SetpointTurnedOn = true;
      this.spactPressure.ShowActualHeader = true;
      this.spactPressure.ShowHeaders = false;
      // 
      // spactHeaterTemp
      // 
      this.qtyProvider.SetA0_UnitsType(this.spactHeaterTemp, Agilent.Analytical.UIShared.UnitsTypes.Temperature);
      this.spactHeaterTemp.Actual = 0D;
      this.spactHeaterTemp.ActualBackColor = System.Drawing.SystemColors.Control;
      this.spactHeaterTemp.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
      resources.ApplyResources(this.spactHeaterTemp, "spactHeaterTemp");
      this.spactHeaterTemp.ActualForeColor = System.Drawing.SystemColors.WindowText;
      this.spactHeaterTemp.ActualTurnedOn = true;
      this.spactHeaterTemp.CanTurnOff = true;
      this.qtyProvider.SetMaximumValue(this.spactHeaterTemp, 400D);
      this.qtyProvider.SetMinimumValue(this.spactHeaterTemp, 0D);
      this.spactHeaterTemp.Name = "spactHeaterTemp";
      this.spactHeaterTemp.Setpoint = 0D;
      this.spactHeaterTemp.SetpointBackColor = System.Drawing.SystemColors.Window;
      this.spactHeaterTemp.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.spactHeaterTemp.SetpointForeColor = System.Drawing.SystemColors.WindowText;
      this.spactHeaterTemp.SetpointTurnedOn = true;
      this.spactHeaterTemp.ShowActualHeader = true;
      this.spactHeaterTemp.ShowHeaders = true;
      // 
      // qtyProvider
      // 
      this.qtyProvider.Errors = null;
      this.qtyProvider.Tools = null;
      // 
      // $this
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.grpMiscellaneous);
      this.Controls.Add(this.grpOvenTrack);
      this.Controls.Add(this.rampEditor);
      this.Controls.Add(this.lblCtlCOC);
      this.Name = "COCMethodControl";
      this.grpOvenTrack.ResumeLayout(false);
      this.grpOvenTrack.PerformLayout();
      this.grpMiscellaneous.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    private System.Windows.Forms.Label lblCtlCOC;
    private System.Windows.Forms.Label lblCOCMode;
    private System.Windows.Forms.ComboBox cboCOCMode;
    private Agilent.Analytical.GC7890.Ramp rampEditor;
    private System.Windows.Forms.GroupBox grpOvenTrack;
    private System.Windows.Forms.GroupBox grpMiscellaneous;
    private Agilent.Analytical.UIShared.QuantityProvider qtyProvider;
    private Agilent.Analytical.UIShared.SetpointAndActual spactSeptumPurgeFlow;
    private Agilent.Analytical.UIShared.SetpointAndActual spactPressure;
    private Agilent.Analytical.UIShared.SetpointAndActual spactHeaterTemp;
    /// <summary>
    /// The inlet being edited. InitializeSubcomponent sets it, and the GC setter, SetEditor,
    /// Extract, Label and DistributeStatusInfo all read it.
    /// </summary>
    private CoolOnColumnInlet m_coc;

    /// <summary>
    /// Initializes the component.
    /// </summary>
    public COCMethodControl()
    {
      InitializeComponent();
      qtyProvider.StartupBinding();
      // Extract takes the heater temperature only from the ramp editor and takes just its on/off
      // state from spactHeaterTemp, so this link connects the two.
      rampEditor.SetLinkedField(spactHeaterTemp);
      // These ranges come from the COC limits in Supplier.Current, not from the fixed values the
      // designer code set.
      spactSeptumPurgeFlow.SetSetpointRange(Supplier.Current.Inlet.COC.SeptumPurgeFlow.Minimum, Supplier.Current.Inlet.COC.SeptumPurgeFlow.Maximum);
      rampEditor.SetValueRange(Supplier.Current.Inlet.COC.Temperatures.Minimum, Supplier.Current.Inlet.COC.Temperatures.Maximum);
      qtyProvider.SetRange(rampEditor.Rates, Supplier.Current.Inlet.COC.TemperatureRamps.Minimum, Supplier.Current.Inlet.COC.TemperatureRamps.Maximum);

      // The order of these items fixes the indexes that the rest of the class compares against:
      // track oven is 0 and ramped is 1.
      cboCOCMode.Items.Add(i18N.COC_MODE_TrackOven);
      cboCOCMode.Items.Add(i18N.COC_MODE_Ramped);
      cboCOCMode.SelectedItem = TrackOvenSelection;		// we default to track oven here because there are no setpoints in IP, g_coc doesn't exist

      qtyProvider.StateChanged += qtyProvider_StateChanged;    // notify parent method editor of any changes made in this form
    }

    /// <summary>
    /// Gets or sets the method editor.
    /// </summary>
    public override MethodEditor theMethodEditor
    {
      set
      {
        base.theMethodEditor = value;
        // A new editor first styles the actual fields for offline use. DistributeStatusInfo
        // switches them to online when the first status arrives.
        SetupActuals(false);
      }
      get
      {
        return base.theMethodEditor;
      }
    }

    #region statechanged
    /// <summary>
    /// Called when [state changed].
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The e.</param>
    private void qtyProvider_StateChanged(object sender, EventArgs e)
    {
      OnStateChanged(e);
    }
    #endregion
    /// <summary>
    /// Setups the actuals.
    /// </summary>
    /// <param name="isOnline">if set to <c>true</c> [is online].</param>
    private void SetupActuals(bool isOnline)
    {
      theMethodEditor.SetActualsLookAndFeel(isOnline,
                                            new SetpointAndActual[] { spactHeaterTemp, spactPressure, spactSeptumPurgeFlow },
                                            qtyProvider);
    }

    /// <summary>
    /// Overridden because some of our controls are nested in another UserControl, but we still want to check for errors on them.
    /// </summary>
    /// <returns></returns>
    public override bool ValidateChildren()
    {
      // Checks every quantity field bound to qtyProvider, including those inside the ramp editor,
      // instead of using the base validation of child controls.
      return qtyProvider.AreOK();
    }

    #region DistributeStatusInfo
    /// <summary>
    /// Distributes the status info.
    /// </summary>
    /// <param name="statusEx">The status ex.</param>
    public override void DistributeStatusInfo(StatusEx statusEx)
    {
      // On the first status, while the heater field has no actual yet, all three fields switch to
      // the online look once.
      if (!spactHeaterTemp.HasActual)
      {
        SetupActuals(true);
      }

      // The inlet Id indexes the status Inlet array. For example, Id 1 needs at least two entries;
      // with fewer, no actual is updated.
      int index = m_coc.Id;

      if ((statusEx.status.Inlet != null) && (statusEx.status.Inlet.Length > index))
      {
        StatusInlet status = statusEx.status.Inlet[index];

        // Thermal and EPC may each be missing, and then the matching fields keep their last actual
        // values.
        if (status.Thermal != null)
          spactHeaterTemp.Actual = status.Thermal.Actual;

        if (status.EPC != null)
        {
          spactPressure.Actual = status.EPC.PressureActual;
          spactSeptumPurgeFlow.Actual = status.EPC.SP_Actual;
        }
      }
    }
    #endregion
    /// <summary>
    /// Sets the gc object.
    /// </summary>
    /// <value>The GC.</value>
    public override GasChromatograph GC
    {
      set
      {
        // A null GC is ignored, so the previous GC and the control values stay as they are.
        if (value != null)
        {
          m_GC = value;
          rampEditor.ValueMin = m_GC.OvenMinTemperature;
          // The defaulted method only fills the controls. m_coc.Method is not changed here;
          // Extract is what stores a method back.
          Agilent.Analytical.WS7890.Client.InletMethod inlet = m_coc != null ? m_coc.Method : null;
          SetDefaultSetpoints(ref inlet);
          SetEditor(inlet);
        }
      }
    }

    /// <summary>
    /// Sets the default setpoints.
    /// </summary>
    /// <param name="gcinlet">The gcinlet.</param>

    private void SetDefaultSetpoints(ref Agilent.Analytical.WS7890.Client.InletMethod gcinlet)
    {
      // The parameter is passed by ref so the caller gets the method created here when it was
      // null. Only missing parts are filled in. For example, a method with Setpoints but no
      // Temperature gets a start of 50.0 with zero hold, turned on, and keeps its pressure and
      // purge values.
      if (gcinlet == null)
      {
        gcinlet = new Agilent.Analytical.WS7890.Client.InletMethod();
        gcinlet.DeterminesReadiness = true;
      }

      if (gcinlet.Setpoints == null)
      {
        gcinlet.Setpoints = new InletMethodSetpoints();
        gcinlet.Setpoints.COCTrackOven = false;    // default to ramped
        gcinlet.Setpoints.SeptumPurgeFlow = 2.0;
        gcinlet.Setpoints.SeptumPurgeState = Agilent.Analytical.WS7890.Client.OnOffState.On;
        gcinlet.Setpoints.TotalFlow = 0.0;
        gcinlet.Setpoints.TotalFlowState = Agilent.Analytical.WS7890.Client.OnOffState.MAINTAIN;
      }
      if (gcinlet.Setpoints.Pressure == null)
      {
        gcinlet.Setpoints.Pressure = new RampControl();
        gcinlet.Setpoints.Pressure.InitialHoldTime = 0.0;
        gcinlet.Setpoints.Pressure.InitialValue = 0.0;
        gcinlet.Setpoints.Pressure.State = Agilent.Analytical.WS7890.Client.OnOffState.Off;
      }

      if (gcinlet.Setpoints.Temperature == null)
      {
        gcinlet.Setpoints.Temperature = new RampControl();
        gcinlet.Setpoints.Temperature.InitialHoldTime = 0.0;
        gcinlet.Setpoints.Temperature.InitialValue = 50.0;
        gcinlet.Setpoints.Temperature.State = Agilent.Analytical.WS7890.Client.OnOffState.On;
      }
    }

    /// <summary>
    /// Sets the editor.
    /// </summary>
    /// <param name="inlet">The inlet.</param>
    private void SetEditor(Agilent.Analytical.WS7890.Client.InletMethod inlet)
    {
      spactHeaterTemp.SetpointTurnedOn = inlet.Setpoints.Temperature.State == Agilent.Analytical.WS7890.Client.OnOffState.On;
      // The pressure on/off state comes from m_coc.GetState(0), not from
      // inlet.Setpoints.Pressure.State. Extract writes it back through SetState(0, ...).
      spactPressure.SetpointTurnedOn = m_coc.GetState(0) == Agilent.Analytical.WS7890.Client.OnOffState.On;
      spactPressure.Setpoint = inlet.Setpoints.Pressure.InitialValue;
      spactSeptumPurgeFlow.SetpointTurnedOn = inlet.Setpoints.SeptumPurgeState == Agilent.Analytical.WS7890.Client.OnOffState.On;
      spactSeptumPurgeFlow.Setpoint = inlet.Setpoints.SeptumPurgeFlow;
      // The ramp count is capped at MAX_TEMPERATURE_RAMPS, and the run time is taken from the GC.
      rampEditor.SetRamps(inlet.Setpoints.Temperature, CoolOnColumnInlet.MAX_TEMPERATURE_RAMPS, m_GC.RunTime());

      // On a drop-down list, setting Text selects the item with that text. When the index changes,
      // this fires cboCOCMode_SelectedIndexChanged, which sets the visibility and raises a state
      // change.
      cboCOCMode.Text = inlet.Setpoints.COCTrackOven ? i18N.COC_MODE_TrackOven : i18N.COC_MODE_Ramped;
    }

    /// <summary>
    /// Selecting the mode changes the look of the UI.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void cboCOCMode_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // Tracking mode hides the ramp and hides the heater setpoint entry by giving it zero width.
      // Ramped mode gives it the same width as the pressure box.
      bool isTracking = (cboCOCMode.SelectedIndex == TrackOvenSelection);
      rampEditor.Visible = !isTracking;
      spactHeaterTemp.SetpointBoxWidth = isTracking ? 0 : spactPressure.SetpointBoxWidth;
      OnStateChanged(EventArgs.Empty);
    }

    /// <summary>
    /// Extracts the data from the GUI and puts it into m_coc object.
    /// </summary>
    public override void Extract()
    {
      // With no inlet there is nothing to write into.
      if (m_coc == null)
        return;

      Agilent.Analytical.WS7890.Client.InletMethod inlet = m_coc.Method;

      // Makes sure every setpoint object exists before the writes below. Assigning Method stores a
      // method if one was newly created.
      SetDefaultSetpoints(ref inlet);
      m_coc.Method = inlet;

      m_coc.SetState(0, spactPressure.SetpointTurnedOn ? Agilent.Analytical.WS7890.Client.OnOffState.On : Agilent.Analytical.WS7890.Client.OnOffState.Off);
      inlet.Setpoints.Pressure.InitialValue = spactPressure.Setpoint;
      inlet.Setpoints.SeptumPurgeState = spactSeptumPurgeFlow.SetpointTurnedOn ? Agilent.Analytical.WS7890.Client.OnOffState.On : Agilent.Analytical.WS7890.Client.OnOffState.Off;
      inlet.Setpoints.SeptumPurgeFlow = spactSeptumPurgeFlow.Setpoint;

      // GetWSDLRamps replaces the whole Temperature object, so its State has to be set after this
      // call or it would be lost.
      inlet.Setpoints.Temperature = rampEditor.GetWSDLRamps();
      inlet.Setpoints.Temperature.State = spactHeaterTemp.SetpointTurnedOn ? Agilent.Analytical.WS7890.Client.OnOffState.On : Agilent.Analytical.WS7890.Client.OnOffState.Off;

      inlet.Setpoints.COCTrackOven = (cboCOCMode.SelectedIndex == TrackOvenSelection);

      m_coc.UpdateColumnFlow(inlet.Setpoints.Pressure.InitialValue);				// doesn't affect the COL#
    }

    /// <summary>
    /// The Label (shown on the left-side panel)
    /// </summary>
    public override string Label
    {
      get
      {
        // As a side effect of reading this property, lblCtlCOC also takes the inlet's name.
        if (m_coc.HasChannelPartnerLabels)
        {
          lblCtlCOC.Text = m_coc.Name;
          return m_coc.Name;
        }
        else return i18N.LabelCOC;
      }
    }

    /// <summary>
    /// The help topic to be shown when the user clicks the help button.
    /// </summary>
    public override string HelpTopic
    {
      get
      {
        return "Acquisition/inlet/COC/coc_cooloncolumninlet.htm";
      }
    }

    #region Implementation of IGCSubcomponentEditor

    /// <summary>
    /// If component is not a CoolOnColumnInlet, m_coc becomes null. GC is assigned last because its
    /// setter loads the controls from m_coc.
    /// </summary>
    public void InitializeSubcomponent(GasChromatograph gc, GCComponent component)
    {
      m_coc = component as CoolOnColumnInlet;
      GC = gc;
    }

    #endregion
  }
}
