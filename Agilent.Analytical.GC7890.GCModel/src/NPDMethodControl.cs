/*
 * Edits an NPD detector's method setpoints: heater temperature, gas flows through
 * FueledDetectorFlows, the bead state kept in the Flame setpoint, and a column-comparison curve.
 * InitializeSubcomponent stores the NPDetector and then sets GC, which calls SetEditor to load the
 * controls from the detector's method, creating default setpoints when missing. Extract writes the
 * controls back into those setpoints. The bead and the H2 and air flows are coupled: switching the
 * bead sets both flows to the same state, and switching either flow off turns the bead off. The
 * actual displays switch to their online look on the first status update.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraTab.ViewInfo;

using Agilent.Analytical.GC7890.WSMetadata;
using Agilent.Analytical.UIShared;
using Agilent.Analytical.WS7890.Client;


namespace Agilent.Analytical.GC7890.GCModel
{
  /// <summary>
  /// Summary description for NPDControl.
  /// </summary>
  /// 
  public class NPDMethodControl : GCComponentEditor,
                                  IGCSubcomponentEditor
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label NPD;
    private Agilent.Analytical.UIShared.QuantityProvider qtyProvider;
    private DetCCSelector detCCSelector1;
    private Agilent.Analytical.UIShared.SetpointAndActual spactBead;
    private Agilent.Analytical.UIShared.SetpointAndActual spactHeaterTemp;
    private FlowLayoutPanel layout;
    private FueledDetectorFlows DetFlows;
    /// <summary>
    /// Set only by InitializeSubcomponent, and dereferenced by the GC setter, Label and
    /// DistributeStatusInfo, so it must be set before any of them are used.
    /// </summary>
    private NPDetector m_npd;


    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if ( disposing )
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( NPDMethodControl ) );
      this.NPD = new System.Windows.Forms.Label();
      this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider( this.components );
      this.spactBead = new Agilent.Analytical.UIShared.SetpointAndActual();
      this.spactHeaterTemp = new Agilent.Analytical.UIShared.SetpointAndActual();
      this.DetFlows = new Agilent.Analytical.GC7890.GCModel.FueledDetectorFlows();
      this.detCCSelector1 = new Agilent.Analytical.GC7890.GCModel.DetCCSelector();
      this.layout = new System.Windows.Forms.FlowLayoutPanel();
      this.layout.SuspendLayout();
      this.SuspendLayout();
      // 
      // NPD
      // 
      resources.ApplyResources( this.NPD, "NPD" );
      this.NPD.Name = "NPD";
      // 
      // qtyProvider
      // 
      this.qtyProvider.Errors = null;
      this.qtyProvider.Tools = null;
      // 
      // spactBead
      // 
      this.qtyProvider.SetA0_UnitsType( this.spactBead, Agilent.Analytical.UIShared.UnitsTypes.Percent );
      this.spactBead.Actual = 0D;
      this.spactBead.ActualBackColor = System.Drawing.SystemColors.Control;
      this.spactBead.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
      resources.ApplyResources( this.spactBead, "spactBead" );
      this.spactBead.ActualForeColor = System.Drawing.SystemColors.WindowText;
      this.spactBead.ActualTurnedOn = true;
      this.spactBead.CanTurnOff = true;
      this.qtyProvider.SetMaximumValue( this.spactBead, 1000 );
      this.qtyProvider.SetMinimumValue( this.spactBead, 0 );
      this.spactBead.Name = "spactBead";
      this.spactBead.Setpoint = 0D;
      this.spactBead.SetpointBackColor = System.Drawing.SystemColors.Window;
      this.spactBead.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.spactBead.SetpointForeColor = System.Drawing.SystemColors.WindowText;
      this.spactBead.SetpointTurnedOn = false;
      this.spactBead.ShowActualHeader = true;
      this.spactBead.ShowHeaders = false;
      // 
      // spactHeaterTemp
      // 
      this.qtyProvider.SetA0_UnitsType( this.spactHeaterTemp, Agilent.Analytical.UIShared.UnitsTypes.Temperature );
      this.spactHeaterTemp.Actual = 0D;
      this.spactHeaterTemp.ActualBackColor = System.Drawing.SystemColors.Control;
      this.spactHeaterTemp.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
      resources.ApplyResources( this.spactHeaterTemp, "spactHeaterTemp" );
      this.spactHeaterTemp.ActualForeColor = System.Drawing.SystemColors.WindowText;
      this.spactHeaterTemp.ActualTurnedOn = true;
      this.spactHeaterTemp.CanTurnOff = true;
      this.qtyProvider.SetMaximumValue( this.spactHeaterTemp, 400 );
      this.qtyProvider.SetMinimumValue( this.spactHeaterTemp, 0 );
      this.spactHeaterTemp.Name = "spactHeaterTemp";
      this.spactHeaterTemp.Setpoint = 0D;
      this.spactHeaterTemp.SetpointBackColor = System.Drawing.SystemColors.Window;
      this.spactHeaterTemp.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.spactHeaterTemp.SetpointForeColor = System.Drawing.SystemColors.WindowText;
      this.spactHeaterTemp.SetpointTurnedOn = true;
      this.spactHeaterTemp.ShowActualHeader = true;
      this.spactHeaterTemp.ShowHeaders = true;
      // 
      // DetFlows
      // 
      this.qtyProvider.SetA0_UnitsType( this.DetFlows, Agilent.Analytical.UIShared.UnitsTypes.Flow );
      resources.ApplyResources( this.DetFlows, "DetFlows" );
      this.qtyProvider.SetMaximumValue( this.DetFlows, 1000 );
      this.qtyProvider.SetMinimumValue( this.DetFlows, 0 );
      this.DetFlows.Name = "DetFlows";
      // 
      // detCCSelector1
      // 
      this.detCCSelector1.CCCurve = 0;
      resources.ApplyResources( this.detCCSelector1, "detCCSelector1" );
      this.detCCSelector1.Name = "detCCSelector1";
      this.detCCSelector1.Title = "";
      // 
      // layout
      // 
      resources.ApplyResources( this.layout, "layout" );
      this.layout.Controls.Add( this.NPD );
      this.layout.Controls.Add( this.spactHeaterTemp );
      this.layout.Controls.Add( this.DetFlows );
      this.layout.Controls.Add( this.spactBead );
      this.layout.Controls.Add( this.detCCSelector1 );
      this.layout.Name = "layout";
      // 
      // NPDMethodControl
      // 
      resources.ApplyResources( this, "$this" );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add( this.layout );
      this.Name = "NPDMethodControl";
      this.Tag = "";
      this.layout.ResumeLayout( false );
      this.layout.PerformLayout();
      this.ResumeLayout( false );

    }
    #endregion

    #region Constructor
    public NPDMethodControl()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      // Runs after InitializeComponent has registered units types and limits on qtyProvider for
      // each control.
      qtyProvider.StartupBinding();

      // setup constraints & widgets
      spactHeaterTemp.SetSetpointRange( Supplier.Current.Detector.NPD.Temperatures.Minimum,
                                        Supplier.Current.Detector.NPD.Temperatures.Maximum );

      DetFlows.SetFlowLimits(Supplier.Current.Detector.NPD);
      // The "NPDAirMax" setting gets the maximum just set by SetFlowLimits as its second argument,
      // so this line has to follow SetFlowLimits.
      DetFlows.spactAirFlow.SetpointMaximum = Utility.GetConfigSetting("NPDAirMax", DetFlows.spactAirFlow.SetpointMaximum);
      DetFlows.spactAirFlow.SetpointOnOff +=new SetpointOnOffEvent(FlowCheckChanged);
      DetFlows.spactH2Flow.SetpointOnOff +=new SetpointOnOffEvent(FlowCheckChanged);


      spactBead.SetpointOnOff += new SetpointOnOffEvent(chkBead_CheckChanged);
      qtyProvider.StateChanged += new EventHandler<EventArgs>(qtyProvider_StateChanged);
    }
    #endregion



    public override MethodEditor theMethodEditor
    {
      get { return base.theMethodEditor; }
      set
      {
        // Setting the method editor immediately styles the actuals offline; DistributeStatusInfo
        // switches them online later.
        base.theMethodEditor = value;
        SetupActuals(false);
      }
    }
   

    private void qtyProvider_StateChanged(object sender, EventArgs e)
    {
      OnStateChanged(e);
    }

    private void SetupActuals(bool isOnline)
    {
      theMethodEditor.SetActualsLookAndFeel(isOnline, new SetpointAndActual[] {
                                                        spactHeaterTemp,
                                                        DetFlows.spactAirFlow,
                                                        DetFlows.spactH2Flow,
                                                        DetFlows.spactMakeupFlow,
                                                        DetFlows.spactColumnFlow,
                                                        spactBead },
                                                      qtyProvider);
      // Set after the look-and-feel call so the bead shows its on/off state and actual but no
      // visible setpoint entry.
      spactBead.SetpointBoxWidth = 0;
    }


    public override bool ValidateChildren()
    {
      return qtyProvider.AreOK();
    }

    public override void DistributeStatusInfo( StatusEx statusEx )
    {
      // HasActual being false is treated as not yet online, so the online styling is applied once
      // when status first arrives.
      if ( !spactHeaterTemp.HasActual )
      {
        SetupActuals(true);
      }

      int id = m_npd.Id;

      // Status is indexed by detector Id. Example: Id 1 needs at least two detector entries, and
      // with fewer the update is skipped.
      if ( statusEx.status.Detector != null && statusEx.status.Detector.Length > id )
      {
        StatusDetector detStatus = statusEx.status.Detector[ id ];

        if ( detStatus.Thermal != null)
        {
          spactHeaterTemp.Actual = detStatus.Thermal.Actual;
        }
        if (detStatus.EPC != null)
        {
          DetFlows.DistributeActuals( statusEx);
        }

        // Shown in the detector-type units set on the bead's actual box in SetEditor.
        spactBead.Actual = detStatus.Output;
      }
    }

    public override GasChromatograph GC
    {
      set
      {
        // A null GC is ignored and m_GC is set directly, without the base setter.
        if ( value != null )
        {
          m_GC = value;
          SetEditor( m_npd.Method );
        }
      }
    }
    public override string Label
    {
      get
      {
        if (m_npd.HasChannelPartnerLabels)
        {
          // Also retitles the on-screen NPD label so it matches the tab text.
          NPD.Text = m_npd.Name; // Update the title to match the tab.
          return m_npd.Name;
        }
        return i18N.LabelNPD;
      }
    }

    public override string HelpTopic
    {
      get { return "Acquisition/detector/npd/npd_nitrogenphosphorusdetector.htm"; }
    }
   
    #region Private Methods

    private void SetEditor( DetectorMethod det )
    {
      // If the method is still null, create it.
      if ( det == null )
      {
        // The new method is attached to m_npd so that Extract later finds it and writes into it.
        det = new DetectorMethod();
        det.DeterminesReadiness = true;
        m_npd.Method = det;
      }

      //must have method

      if ( det.Setpoints == null )
      {
        // Defaults have every channel off and every value zero until the user edits them.
        det.Setpoints = new DetectorMethodSetpoints();
        det.Setpoints.Heater = OnOffState.Off;
        det.Setpoints.Temperature = 0; // Will be set later.
        det.Setpoints.Fuel = OnOffState.Off;
        det.Setpoints.FuelFlow = 0; // Will be set later.
        det.Setpoints.Utility = OnOffState.Off;
        det.Setpoints.UtilityFlow = 0; // Will be set later.
        det.Setpoints.Makeup = OnOffState.Off;
        det.Setpoints.MakeupFlow = 0;
        det.Setpoints.ConstantTotalFlow = false;
        det.Setpoints.ConstantTotalFuelSpecified = det.Setpoints.ConstantTotalFuel = false;
        det.Setpoints.Flame = OnOffState.Off;
        det.Setpoints.Electronics = OnOffState.Off;
      }


      spactHeaterTemp.SetpointTurnedOn = det.Setpoints.Heater == OnOffState.On;
      spactHeaterTemp.Setpoint = det.Setpoints.Temperature;



      if (m_npd.HasChannelPartnerLabels)
      {
        // Channel partner labels replace the gas names only when they are non-empty: Gas1 goes
        // into the H2 flow's Tag and Gas2 into the air flow's setpoint text.
        if (!string.IsNullOrEmpty(m_npd.LabelGas1))
        {
          DetFlows.spactH2Flow.Tag = m_npd.LabelGas1;
        }

        if (!string.IsNullOrEmpty(m_npd.LabelGas2))
        {
          DetFlows.spactAirFlow.SetpointText = m_npd.LabelGas2;
        }
      }
      DetFlows.SetGasFlows(m_npd);
 
      // Display units depend on the detector type id.
      qtyProvider.SetDisplayUnits(spactBead.ActualTextBox, Utility.DetectorUnits( m_npd.TypeId ) );

      // The bead's on state is stored in the Flame setpoint.
      spactBead.SetpointTurnedOn = det.Setpoints.Flame == OnOffState.On;
      // Set up controls from the Column Comparison.

      detCCSelector1.SetCCMethod( m_npd.LabelSignal1, m_npd.Method.Setpoints, m_bReadOnlyMethod);
    }
    #endregion

    #region Overrides
    public override void Extract()
    {
      DetectorMethodSetpoints settings = null;
      if ( m_npd != null && m_npd.Method != null )
      {
        settings = m_npd.Method.Setpoints;
      }

      if ( settings == null )
      {
        // Returns without changes when there is no detector or method, or when its setpoints are
        // null.
        return; // Don't have enough information to extract.
      }

      settings.Heater = spactHeaterTemp.SetpointTurnedOn ? OnOffState.On : OnOffState.Off;
      settings.Temperature = spactHeaterTemp.Setpoint;
      DetFlows.GetGasFlows(settings);

      // Mirrors SetEditor, which reads the bead state back from Flame.
      settings.Flame = spactBead.SetpointTurnedOn ? OnOffState.On : OnOffState.Off;

      m_npd.Method.Setpoints.ColComp1 = detCCSelector1.CCCurve;
    }


    #endregion Overrides

    #region Event Handling
    private void txtEditor_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      try
      {
        Extract();
      }
      catch
      {
        // Any exception from Extract cancels validation, so the edited value is not accepted.
        e.Cancel = true;
      }
    }
    #endregion

    #region IGCSubcomponentEditor
    public void InitializeSubcomponent( GasChromatograph gc, GCComponent component )
    {
      // If the component is not an NPDetector, m_npd becomes null.
      m_npd = component as NPDetector;
      GC = gc;
    }
    #endregion

    private void FlowCheckChanged(object sender, EventArgs e)
    {
      SetpointAndActual theControl = sender as SetpointAndActual;
      if( theControl == null)
        return;
      // Only switching a flow off has an effect; switching one on leaves the bead as it is.
      if(theControl.SetpointTurnedOn)
        return;
      spactBead.SetpointTurnedOn = false;
    }


    private void chkBead_CheckChanged(object sender, EventArgs e)
    {
      // Both H2 and air follow the bead's on/off state, on or off together.
      DetFlows.spactH2Flow.SetpointTurnedOn = DetFlows.spactAirFlow.SetpointTurnedOn = spactBead.SetpointTurnedOn;
    }
  }
}
