/*
 * Hosts one tab per detector of the chromatograph and forwards editor operations to the control on
 * each tab. Setting GC builds the tabs through MethodEditor.CreateEditorTab. It initializes each
 * sub-editor with the GC and its detector, names the tab from the sub-editor label plus a position
 * name picked by the detector Id, and subscribes comp_StateChanged to sub-editor state changes.
 * Extract, Renew and EnableEditing walk every tab page and act on its first control, while status
 * info and the help topic come from the selected tab only. The selected tab is saved under
 * "DetPage" on Extract and restored after the tabs are built.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using DevExpress.LookAndFeel;

using Agilent.Analytical.UIShared;
using Agilent.Analytical.GC7890.WSMetadata;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
  /// <summary>
  /// Summary description for DetectorControls.
  /// </summary>
  public class DetectorEditor : GCComponentEditor
  {
    /// <summary>
    /// Created with SourceLevels.Off, so the trace events written by EnableEditing are filtered out
    /// unless the source's level is raised.
    /// </summary>
    private static TraceSource tsME = new TraceSource("ME7890:", SourceLevels.Off);

    /// <summary>
    /// Indexed by detector Id; a detector whose Id is 4 or more gets no position suffix on its tab.
    /// </summary>
    public static string[] Positions = new string[4] {
      i18N.FrontPosition,
      i18N.BackPosition, 
      i18N.ThirdPosition, 
      i18N.FourthPosition };

    // Required designer variable.
    private System.ComponentModel.IContainer components;
    private XtraTabControl tabDetectors;


    #region Dispose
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
    #endregion Dispose

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetectorEditor));
      this.tabDetectors = new XtraTabControl();
      ((System.ComponentModel.ISupportInitialize)(this.tabDetectors)).BeginInit();
      this.SuspendLayout();
      // 
      // tabDetectors
      // 
      resources.ApplyResources(this.tabDetectors, "tabDetectors");
      this.tabDetectors.LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
      this.tabDetectors.LookAndFeel.UseDefaultLookAndFeel = false;
      this.tabDetectors.Name = "tabDetectors";
      // 
      // DetectorEditor
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tabDetectors);
      this.Name = "DetectorEditor";
      ((System.ComponentModel.ISupportInitialize)(this.tabDetectors)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion


    /// <summary>
    /// Initializes a new instance of the DetectorEditor.
    /// </summary>
    public DetectorEditor()
    {
      // 
      // Required for Windows Form Designer support
      //
      InitializeComponent();
      Utility.FixControlMessageHandling(tabDetectors);
    }




    #region Methods
    /// <summary>
    /// Only tabs whose first control is an IGCSubcomponentEditor are extracted; empty tabs and
    /// other control types are skipped.
    /// </summary>
    public override void Extract()
    {
      for(int i=0; i<tabDetectors.TabPages.Count; i++)
      {
        if (tabDetectors.TabPages[i].Controls.Count > 0)
        {
          IGCSubcomponentEditor to = tabDetectors.TabPages[i].Controls[0] as IGCSubcomponentEditor;
      
          if( to != null)
          {
            to.Extract();
          }
        }
      }

      // Stores the selected page so the GC setter can restore it the next time the tabs are built.
      MethodEditor.SaveTabSelection(tabDetectors, "DetPage");
    }


    public override GasChromatograph GC
    {
      set
      {
        // The base setter stores the value in m_GC, which the loop below reads, so it has to run
        // first.
        base.GC = value;

        // Only do this if m_GC is set. Do not do it when given a null.
        if ( value != null )
        {
          GCDetector[] detectors = m_GC.Detectors;

          for( int i=0; i<detectors.Length; i++)
          {
            // The tab text below is written to TabPages[i], so page order is taken to match the
            // order of the detectors array.
            IGCSubcomponentEditor det = MethodEditor.CreateEditorTab(detectors[i].EditorAssembly, detectors[i].EditorControl, tabDetectors) as IGCSubcomponentEditor;
            if (det != null)
            {
              // Assigned before InitializeSubcomponent so the sub-editor has its method editor
              // while it loads setpoints.
              det.theMethodEditor = theMethodEditor;
              det.InitializeSubcomponent(m_GC, detectors[i]);
              Utility.ReorderControls(det as Control);

              // Example: a detector with Id 1 and label "NPD" gives "NPD - " followed by
              // Positions[1].
              int index = detectors[i].Id;
              if( index < Positions.Length)
              {
                tabDetectors.TabPages[i].Text = det.Label + " - " + Positions[index];
              }


              GCComponentEditor rc = det as GCComponentEditor;
              if (rc != null)
                rc.StateChanged += new EventHandler<EventArgs>(comp_StateChanged);
            }
          }

          // set up tabs
          MethodEditor.RestoreTabSelection(tabDetectors, "DetPage");

          // With zero or one detector there is nothing to switch between, so the header is hidden.
          if( tabDetectors.TabPages.Count <= 1)
          {
            tabDetectors.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
          }
          ValidateSubcomponents();
        }
      }
    }

    
    /// <summary>
    /// Only the selected tab's editor receives status, so tabs that are not shown are not
    /// refreshed.
    /// </summary>
    public override void DistributeStatusInfo( StatusEx statusEx )
    {
      XtraTabPage page = tabDetectors.SelectedTabPage;

      if ( page != null)
      {
        IGCSubcomponentEditor editor = page.Controls[0] as IGCSubcomponentEditor;
        if( editor != null)
        {
          editor.DistributeStatusInfo( statusEx );
        }
      }
    }


    public override bool ValidateChildren()
    {
      return ValidateXtraTab(tabDetectors);
    }

    /// <summary>
    /// Uses the same tab-wide check as ValidateChildren, and the GC setter runs it after the tabs
    /// are built.
    /// </summary>
    protected override bool ValidateSubcomponents()
    {
      return ValidateXtraTab(tabDetectors);
    }


    /// <summary>
    /// Passes Renew to every tab whose first control is a GCComponentEditor.
    /// </summary>
    public override void Renew()
    {
      for( int i=0; i<tabDetectors.TabPages.Count; i++)
      {
        if (tabDetectors.TabPages[i].Controls.Count > 0)
        {
          GCComponentEditor det = tabDetectors.TabPages[i].Controls[0] as GCComponentEditor;
          if( det != null)
          {
            det.Renew();
          }
        }
      }
    }


    public override string Label
    {
      get
      {
        // With no GC or an empty detector list, the label gets an underscore prefix.
        return m_GC != null && m_GC.Detectors.Length > 0 ? i18N.LabelDetectors : "_" + i18N.LabelDetectors;
      }
    }


    public override string HelpTopic
    {
      get 
      {
        // Falls back to the general acquisition topic when no tab is selected or its control is
        // not an IGCComponentEditor.
        if(tabDetectors.SelectedTabPage != null)
        {
          IGCComponentEditor ce = tabDetectors.SelectedTabPage.Controls[0] as IGCComponentEditor;
          if (ce != null)
          {
            return ce.HelpTopic;
          }
        }
        return "Acquisition/acquisition.htm"; 
      }
    }
    #endregion Methods


    /// <summary>
    /// A page whose first control is missing or is not an IGCComponentEditor throws inside the try.
    /// The catch traces it and moves on, so the remaining pages are still enabled or disabled.
    /// </summary>
    public override void EnableEditing(bool bEnabled)
    {
      IGCComponentEditor igce;

      foreach(XtraTabPage td in tabDetectors.TabPages)
      {
        try
        {
          igce = td.Controls[0] as IGCComponentEditor;

          if(igce != null)
            td.Controls[0].Enabled = bEnabled;
          else
            throw new InvalidCastException("Invalid Detector Control loaded");
        }
        catch(Exception e)
        {
          tsME.TraceEvent(TraceEventType.Information, 1, "Setting Detector Tab Enabled = {{{0}}} failed on tab {{{1}}} with error {{{2}}}",
            bEnabled, td.Text, e.Message);
        }
      }
    }
  }
}
