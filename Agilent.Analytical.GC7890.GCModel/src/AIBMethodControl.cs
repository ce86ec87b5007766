/*
 * Edits the method setpoints of an AIB detector and shows its live readings.
 * InitializeSubcomponent stores the detector and assigns GC, and that setter calls SetEditor to
 * fill the heater, electrometer and column-compensation controls from the detector's method.
 * Extract later copies the control state back into that same method object. DistributeStatusInfo
 * copies heater temperature and detector output from instrument status into the actual fields.
 * Changes raised by the quantity provider are passed on as this editor's StateChanged event.
 */
using System;
using System.Windows.Forms;
using Agilent.Analytical.WS7890.Client;
using Agilent.Analytical.GC7890.WSMetadata.Extensions;
using Agilent.Analytical.UIShared;
using System.ComponentModel;

namespace Agilent.Analytical.GC7890.GCModel
{
    public class AIBMethodControl : GCComponentEditor, IGCSubcomponentEditor
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label AIB;
        private Agilent.Analytical.UIShared.QuantityProvider qtyProvider;
        private DetCCSelector detCCSelector1;
        private Agilent.Analytical.UIShared.SetpointAndActual spactElectrometer;
        private Agilent.Analytical.UIShared.SetpointAndActual spactHeaterTemp;
        private System.Windows.Forms.FlowLayoutPanel layout;

        /// <summary>
        /// The detector being edited, set only by InitializeSubcomponent; it must be set before GC,
        /// Label or DistributeStatusInfo are used, since they read it directly.
        /// </summary>
        private AIBDetector m_aib;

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
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AIBMethodControl));
            this.AIB = new System.Windows.Forms.Label();
            this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
            this.spactElectrometer = new Agilent.Analytical.UIShared.SetpointAndActual();
            this.spactHeaterTemp = new Agilent.Analytical.UIShared.SetpointAndActual();
            this.detCCSelector1 = new Agilent.Analytical.GC7890.GCModel.DetCCSelector();
            this.layout = new System.Windows.Forms.FlowLayoutPanel();
            this.layout.SuspendLayout();
            this.SuspendLayout();
            // 
            // AIB
            // 
            resources.ApplyResources(this.AIB, "AIB");
            this.AIB.Name = "AIB";
            // 
            // qtyProvider
            // 
            this.qtyProvider.Errors = null;
            this.qtyProvider.Tools = null;
            // 
            // spactElectrometer
            // 
            this.qtyProvider.SetA0_UnitsType(this.spactElectrometer, Agilent.Analytical.UIShared.UnitsTypes.Dimensionless);
            this.spactElectrometer.Actual = 0;
            this.spactElectrometer.ActualBackColor = System.Drawing.SystemColors.Control;
            this.spactElectrometer.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.spactElectrometer, "spactElectrometer");
            this.spactElectrometer.ActualForeColor = System.Drawing.SystemColors.WindowText;
            this.spactElectrometer.ActualTurnedOn = true;
            this.spactElectrometer.CanTurnOff = true;
            this.spactElectrometer.Name = "spactElectrometer";
            this.spactElectrometer.Setpoint = 0;
            this.spactElectrometer.SetpointBackColor = System.Drawing.SystemColors.Window;
            this.spactElectrometer.SetpointBorderStyle = BorderStyle.Fixed3D;
            this.spactElectrometer.SetpointForeColor = System.Drawing.SystemColors.WindowText;
            this.spactElectrometer.SetpointTurnedOn = false;
            this.spactElectrometer.ShowActualHeader = true;
            this.spactElectrometer.ShowHeaders = false;
            // 
            // spactHeaterTemp
            // 
            this.qtyProvider.SetA0_UnitsType(this.spactHeaterTemp, Agilent.Analytical.UIShared.UnitsTypes.Temperature);
            this.spactHeaterTemp.Actual = 0;
            this.spactHeaterTemp.ActualBackColor = System.Drawing.SystemColors.Control;
            this.spactHeaterTemp.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.spactHeaterTemp, "spactHeaterTemp");
            this.spactHeaterTemp.ActualForeColor = System.Drawing.SystemColors.WindowText;
            this.spactHeaterTemp.ActualTurnedOn = true;
            this.spactHeaterTemp.CanTurnOff = true;
            this.qtyProvider.SetMaximumValue(this.spactHeaterTemp, 400);
            this.qtyProvider.SetMinimumValue(this.spactHeaterTemp, 0);
            this.spactHeaterTemp.Name = "spactHeaterTemp";
            this.spactHeaterTemp.Setpoint = 0;
            this.spactHeaterTemp.SetpointBackColor = System.Drawing.SystemColors.Window;
            this.spactHeaterTemp.SetpointBorderStyle = BorderStyle.Fixed3D;
            this.spactHeaterTemp.SetpointForeColor = System.Drawing.SystemColors.WindowText;
            this.spactHeaterTemp.SetpointTurnedOn = true;
            this.spactHeaterTemp.ShowActualHeader = true;
            this.spactHeaterTemp.ShowHeaders = true;
            // 
            // detCCSelector1
            // 
            this.detCCSelector1.CCCurve = 0;
            resources.ApplyResources(this.detCCSelector1, "detCCSelector1");
            this.detCCSelector1.Name = "detCCSelector1";
            this.detCCSelector1.Title = "CCSelectionTitle";
            // 
            // layout
            // 
            resources.ApplyResources(this.layout, "layout");
            this.layout.Controls.Add(this.AIB);
            this.layout.Controls.Add(this.spactHeaterTemp);
            this.layout.Controls.Add(this.spactElectrometer);
            this.layout.Controls.Add(this.detCCSelector1);
            this.layout.Name = "layout";
            // 
            // AIBMethodControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layout);
            this.Name = "AIBMethodControl";
            this.layout.ResumeLayout(false);
            this.layout.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        public AIBMethodControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // Binding starts only after InitializeComponent has created and configured the
            // provider's controls.
            qtyProvider.StartupBinding();

            // These values are tied to the WS GC AIB module.
            spactHeaterTemp.SetSetpointRange(Agilent.Analytical.GC7890.WSMetadata.Extensions.AIB.Temperatures.Minimum, Agilent.Analytical.GC7890.WSMetadata.Extensions.AIB.Temperatures.Maximum);

            // Forwarding the provider's event lets the hosting editor react to unit or validation
            // state changes in either setpoint box.
            qtyProvider.StateChanged += new EventHandler<EventArgs>(qtyProvider_StateChanged);
        }

        void qtyProvider_StateChanged(object sender, EventArgs e)
        {
            OnStateChanged(e);
        }

        private void SetupActuals(bool isOnline)
        {
            // Both setpoint boxes get the editor's online or offline styling through one call,
            // together with the provider that formats them.
            theMethodEditor.SetActualsLookAndFeel(isOnline, new SetpointAndActual[] {
                spactHeaterTemp,
                spactElectrometer,
            }, qtyProvider);
            spactElectrometer.SetpointBoxWidth = 0;    // There is no setpoint box for the detector electrometer, so collapse it!
        }

        /// <summary>
        /// Send the Status information to the editor
        /// </summary>
        public override void DistributeStatusInfo(StatusEx statusEx)
        {
            // Setup the controls for online GC interaction
            if (!spactHeaterTemp.HasActual)
            {
                // HasActual stays false until the online styling has been applied, so this setup
                // runs on the first status update rather than on every one.
                SetupActuals(true);
            }
            int id = m_aib.Id;
            // The status array is indexed by the detector's Id, so Id 2 needs at least three
            // entries; a shorter or missing array leaves both actual values unchanged.
            if (statusEx.status.Detector != null 
                && statusEx.status.Detector.Length > id)
            {
                StatusDetector detStatus = statusEx.status.Detector[id];
                // A detector without thermal status still gets its output shown; only the heater
                // actual keeps its previous value.
                if (detStatus.Thermal != null)
                {
                    spactHeaterTemp.Actual = detStatus.Thermal.Actual;
                }
                spactElectrometer.Actual = detStatus.Output;
            }
        }

        public override MethodEditor theMethodEditor
        {
            get
            {
                return base.theMethodEditor;
            }
            set
            {
                base.theMethodEditor = value;
                // Styling depends on the method editor, so it is reapplied in offline mode each
                // time a new editor is assigned.
                SetupActuals(false);    // make sure the setpoint lookandfeel is applied
            }
        }

        public override GasChromatograph GC
        {
            set
            {
                // A null GC is ignored and keeps the previous one, so the controls are not
                // refilled.
                if (value != null)
                {
                    m_GC = value;
                    SetEditor(m_aib.Method, m_aib.HasHeater);
                }
            }
        }

        public override string Label
        {
            get
            {
                // Reading the label also sets the heading text to the detector's own name when it
                // has channel partner labels; otherwise the heading is left as it is.
                if (m_aib.HasChannelPartnerLabels)
                {
                    AIB.Text = m_aib.Name;
                    return m_aib.Name;
                }
                return i18N.LabelAIB;
            }
        }

        public override string HelpTopic
        {
            get
            {
                return "Acquisition/detector/aib/aib_singlechannelanaloginputboard.htm";
            }
        }

        /// <summary>
        /// Fills the controls from the method, creating defaults first: a missing method becomes a
        /// new one that determines readiness and is stored on the detector, and missing setpoints
        /// become heater off, 0 degrees and electronics off. Without a heater the temperature
        /// control is hidden and disabled and its setpoint is not loaded. The selector is given
        /// m_aib.Method.Setpoints, which is the same object as det.Setpoints in both cases.
        /// </summary>
        private void SetEditor(DetectorMethod det, bool bHasHeater)
        {
            if (det == null)
            {
                det = new DetectorMethod();
                det.DeterminesReadiness = true;
                m_aib.Method = det;
            }
            if (det.Setpoints == null)
            {
                det.Setpoints = new DetectorMethodSetpoints();
                det.Setpoints.Heater = OnOffState.Off;
                det.Setpoints.Temperature = 0;
                det.Setpoints.Electronics = OnOffState.Off;
            }
            spactHeaterTemp.Visible = bHasHeater;
            spactHeaterTemp.Enabled = bHasHeater;
            if (bHasHeater)
            {
                spactHeaterTemp.SetpointTurnedOn = (det.Setpoints.Heater == OnOffState.On);
                spactHeaterTemp.Setpoint = det.Setpoints.Temperature;
            }
            qtyProvider.SetDisplayUnits(spactElectrometer.ActualTextBox, Utility.DetectorUnits(m_aib.TypeId));
            spactElectrometer.SetpointTurnedOn = (det.Setpoints.Electronics == OnOffState.On);
            detCCSelector1.SetCCMethod(m_aib.LabelSignal1, m_aib.Method.Setpoints, m_bReadOnlyMethod);
        } //SetEditor()

        /// <summary>
        /// Writes the control state back into the detector's method. Nothing is written when there
        /// is no detector or no setpoints, and the heater fields are written only for a detector
        /// with a heater, so the hidden control cannot overwrite them.
        /// </summary>
        public override void Extract()
        {
            if (m_aib == null)
                return;
            DetectorMethod det = m_aib.Method;
            if (det.Setpoints == null)
                return;
            if (m_aib.HasHeater)
            {
                det.Setpoints.Heater = spactHeaterTemp.SetpointTurnedOn ? OnOffState.On : OnOffState.Off;
                det.Setpoints.Temperature = spactHeaterTemp.Setpoint;
            }
            det.Setpoints.Electronics = spactElectrometer.SetpointTurnedOn ? OnOffState.On : OnOffState.Off;
            m_aib.Method.Setpoints.ColComp1 = detCCSelector1.CCCurve;
        } //Extract()

        /// <summary>
        /// Any failure while extracting cancels validation, so the focused control keeps focus
        /// until its value can be stored.
        /// </summary>
        private void txtEditor_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                Extract();
            }
            catch
            {
                e.Cancel = true;
            }
        }

        #region IGCSubcomponentEditor Members

        public void InitializeSubcomponent(GasChromatograph gc, GCComponent component)
        {
            // The as-cast leaves m_aib null when the component is not an AIBDetector.
            m_aib = component as AIBDetector;
            GC = gc;
        }

        #endregion
    }
}
