/*
 * Edits the method setpoints of one ECD detector and shows its live readings.
 * InitializeSubcomponent stores the detector, then assigns GC, whose setter calls SetEditor to
 * load the controls from the detector's method, creating default setpoints when none exist.
 * Extract writes the edited heater, flow and compensation values back into that same setpoints
 * object. DistributeStatusInfo copies status actuals into the controls. Because m_ecd is read
 * without a null check by the GC setter, Label and status handling, InitializeSubcomponent must
 * run before any of them.
 */
using System;
using System.Windows.Forms;



using Agilent.Analytical.GC7890.WSMetadata;

using SPInfo = Agilent.Analytical.WS7890.Client.DetectorMethodSetpoints;

namespace Agilent.Analytical.GC7890.GCModel
{
	// Summary description for ECDMethodControl.
	public class ECDMethodControl : GCComponentEditor, IGCSubcomponentEditor
	{
		private System.ComponentModel.IContainer components;
	
		private System.Windows.Forms.Label ECD;
		private Agilent.Analytical.UIShared.QuantityProvider qtyProvider;

        private DetCCSelector detCCSelector1;
      	private Agilent.Analytical.UIShared.SetpointAndActual spactElectrometer;
        private Agilent.Analytical.UIShared.SetpointAndActual spactHeaterTemp;
        
        private System.Windows.Forms.FlowLayoutPanel layout;
        private UnFueledDetectorFlows           DetMakeup;

        /// <summary>
        /// Assigned only in InitializeSubcomponent; stays null until then.
        /// </summary>
        private ECDetector	m_ecd = null;
		
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ECDMethodControl));
            this.ECD = new System.Windows.Forms.Label();
            this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
            this.spactElectrometer = new Agilent.Analytical.UIShared.SetpointAndActual();
            this.spactHeaterTemp = new Agilent.Analytical.UIShared.SetpointAndActual();
            this.DetMakeup = new Agilent.Analytical.GC7890.GCModel.UnFueledDetectorFlows();
            this.detCCSelector1 = new Agilent.Analytical.GC7890.GCModel.DetCCSelector();
            this.layout = new System.Windows.Forms.FlowLayoutPanel();
            this.layout.SuspendLayout();
            this.SuspendLayout();
            // 
            // ECD
            // 
            resources.ApplyResources(this.ECD, "ECD");
            this.ECD.Name = "ECD";
            // 
            // qtyProvider
            // 
            this.qtyProvider.Errors = null;
            this.qtyProvider.Tools = null;
            // 
            // spactElectrometer
            // 
            this.qtyProvider.SetA0_UnitsType(this.spactElectrometer, Agilent.Analytical.UIShared.UnitsTypes.Electrometer);
            this.spactElectrometer.Actual = 0;
            this.spactElectrometer.ActualBackColor = System.Drawing.SystemColors.Control;
            this.spactElectrometer.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.spactElectrometer, "spactElectrometer");
            this.spactElectrometer.ActualForeColor = System.Drawing.SystemColors.WindowText;
            this.spactElectrometer.ActualTurnedOn = true;
            this.spactElectrometer.CanTurnOff = false;
            this.spactElectrometer.Name = "spactElectrometer";
            this.spactElectrometer.Setpoint = 0;
            this.spactElectrometer.SetpointBackColor = System.Drawing.SystemColors.Window;
            this.spactElectrometer.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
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
            this.qtyProvider.SetMaximumValue(this.spactHeaterTemp, 400D);
            this.qtyProvider.SetMinimumValue(this.spactHeaterTemp, 0D);
            this.spactHeaterTemp.Name = "spactHeaterTemp";
            this.spactHeaterTemp.Setpoint = 0;
            this.spactHeaterTemp.SetpointBackColor = System.Drawing.SystemColors.Window;
            this.spactHeaterTemp.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spactHeaterTemp.SetpointForeColor = System.Drawing.SystemColors.WindowText;
            this.spactHeaterTemp.SetpointTurnedOn = true;
            this.spactHeaterTemp.ShowActualHeader = true;
            this.spactHeaterTemp.ShowHeaders = true;
            // 
            // DetMakeup
            // 
            this.qtyProvider.SetA0_UnitsType(this.DetMakeup, Agilent.Analytical.UIShared.UnitsTypes.Flow);
            resources.ApplyResources(this.DetMakeup, "DetMakeup");
            this.qtyProvider.SetMaximumValue(this.DetMakeup, 1000D);
            this.qtyProvider.SetMinimumValue(this.DetMakeup, 0D);
            this.DetMakeup.Name = "DetMakeup";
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
            this.layout.Controls.Add(this.ECD);
            this.layout.Controls.Add(this.spactHeaterTemp);
            this.layout.Controls.Add(this.DetMakeup);
            this.layout.Controls.Add(this.spactElectrometer);
            this.layout.Controls.Add(this.detCCSelector1);
            this.layout.Name = "layout";
            // 
            // ECDMethodControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layout);
            this.Name = "ECDMethodControl";
            this.layout.ResumeLayout(false);
            this.layout.PerformLayout();
            this.ResumeLayout(false);
		}

		#endregion

        /// <summary>
        /// Class constructor
        /// </summary>
        public ECDMethodControl() 
		{
            // This call is required by the Windows Form Designer.
			InitializeComponent();
			
			// Set the text
			ECD.Text = i18N.LabelECD;
			
			qtyProvider.StartupBinding();
			
            // The heater setpoint range comes from the ECD temperature limits of Supplier.Current.
            spactHeaterTemp.SetSetpointRange(Supplier.Current.Detector.ECD.Temperatures.Minimum, Supplier.Current.Detector.ECD.Temperatures.Maximum);

            // The makeup flow limits also come from the ECD entry of Supplier.Current.
            DetMakeup.SetFlowLimits(Supplier.Current.Detector.ECD);			
	
			// Subscribed last, after binding and limits are set; state changes are passed on
			// through OnStateChanged.
			qtyProvider.StateChanged += new System.EventHandler<System.EventArgs>(qtyProvider_StateChanged);
		}

        /// <summary>
        /// Gets/sets the method editor for this FeatureControl.
        /// </summary>
        public override MethodEditor theMethodEditor
        {
            get
            {
                return base.theMethodEditor;
            }
            set
            {
                base.theMethodEditor = value;
                // Each new editor resets the actuals display to the offline look;
                // DistributeStatusInfo switches it to online later.
                SetupActuals( false );
            }
        }

        private void qtyProvider_StateChanged(object sender, System.EventArgs e)
        {
            OnStateChanged(e);
        }
       
        #region Methods
        private void SetupActuals( bool isOnline )
        {
            // Setup the display of the Actuals
            theMethodEditor.SetActualsLookAndFeel( isOnline,
                new Agilent.Analytical.UIShared.SetpointAndActual[] 
                    {spactHeaterTemp, 
                    spactElectrometer,
                    DetMakeup.spactColumnFlow,
                    DetMakeup.spactMakeupFlow,
                    }, qtyProvider );
            // The electrometer setpoint box gets zero width, and it is enabled only in the online
            // look.
            spactElectrometer.SetpointBoxWidth = 0;
            spactElectrometer.SetpointEnabled = isOnline;
        }

        /// <summary>
        /// Method overridden in order to check for text problems in the text boxes.
        /// Cannot use "ValidateChildren" since the user may not want to validate
        /// boxes that are disabled.
        /// </summary>
        /// <returns>Bool</returns>
        public override bool ValidateChildren()
        {
            // Validity is decided by qtyProvider's check of its bound boxes, not by the base class
            // walk over child controls.
            return qtyProvider.AreOK();
        }

        /// <summary>
        /// Will extract the status info from the StatusEx message.
        /// </summary>
        /// <param name="statusEx">StatusEx message extracted from Client</param>
        public override void DistributeStatusInfo( WS7890.Client.StatusEx statusEx )
        {
            // When the heater box reports no actual, the online look is applied before any actual
            // is written.
            if (!this.spactHeaterTemp.HasActual)
                SetupActuals(true);
            int detId = m_ecd.Id;
            // The detector entry is picked by m_ecd.Id, so Id 1 needs at least two entries; with a
            // shorter or null array the message is ignored.
            if (statusEx.status.Detector != null && statusEx.status.Detector.Length > detId)
            {
                WS7890.Client.StatusDetector det = statusEx.status.Detector[detId];
                if (det.Thermal != null)
                    this.spactHeaterTemp.Actual = det.Thermal.Actual;
                // DetMakeup reads its flow actuals from the whole status message, but only when
                // this detector reports EPC data.
                if (det.EPC != null)
                {
                    DetMakeup.DistributeActuals(statusEx);
                }
                // The detector output is written whenever the detector entry exists, even without
                // thermal or EPC data.
                this.spactElectrometer.Actual = det.Output;
            }
        }
        #endregion

        #region Component editor members
        public override GasChromatograph GC
		{
			set
			{
				// A null GC is ignored and the previous m_GC and editor contents are kept.
				if(value != null)
				{
					m_GC = value;
					SetEditor(m_ecd.Method);
                }
            }
		}

        /// <summary>
        /// Label for tab display.
        /// </summary>
        public override string Label
        {
            get
            {
                // Reading Label with channel partner labels also renames the heading label to the
                // detector name.
                if (m_ecd.HasChannelPartnerLabels)
                {
                    ECD.Text = m_ecd.Name;
                    return m_ecd.Name;
                }
                return i18N.LabelECD;
            }
        }

        /// <summary>
        /// Help topic for this editor.
        /// </summary>
        public override string HelpTopic
        {
            get
            {
                return @"Acquisition/detector/UECD/microelectroncapturedetector.htm";
            }
        }

        /// <summary>
        /// Sets the DetectorMethod.
        /// </summary>
        /// <param name="det"></param>
        private void SetEditor(WS7890.Client.DetectorMethod det)
		{
            // A missing method is replaced and attached to m_ecd, so Extract later finds it.
            if (det == null)
			{
                det = new WS7890.Client.DetectorMethod();
                det.DeterminesReadiness = true;
                m_ecd.Method = det;
            }
            // New setpoints start with heater, fuel, makeup and electronics off and all values
            // zero.
            if ( det.Setpoints == null )
            {
                det.Setpoints = new WS7890.Client.DetectorMethodSetpoints();
				
				det.Setpoints.Heater = WS7890.Client.OnOffState.Off;
				det.Setpoints.Temperature = 0;

                det.Setpoints.Fuel = WS7890.Client.OnOffState.Off;
                det.Setpoints.FuelFlow = 0;

                det.Setpoints.Makeup = WS7890.Client.OnOffState.Off;
                det.Setpoints.MakeupFlow = 0;

                det.Setpoints.ConstantTotalFlow = false;
                // The chained assignment clears both the flag and its Specified companion.
                det.Setpoints.ConstantTotalFuelSpecified = det.Setpoints.ConstantTotalFuel = false;

                det.Setpoints.Electronics = WS7890.Client.OnOffState.Off;
            }
			spactHeaterTemp.SetpointTurnedOn = det.Setpoints.Heater == WS7890.Client.OnOffState.On;
			spactHeaterTemp.Setpoint = det.Setpoints.Temperature;
            qtyProvider.SetDisplayUnits(spactElectrometer.ActualTextBox, Utility.DetectorUnits(m_ecd.TypeId));
            spactElectrometer.SetpointTurnedOn = true;

            // m_ecd.Method.Setpoints is the same object as det.Setpoints here, because SetEditor
            // is only called with m_ecd.Method.
            detCCSelector1.SetCCMethod(m_ecd.LabelSignal1, m_ecd.Method.Setpoints, m_bReadOnlyMethod);
            DetMakeup.SetGasFlows(m_ecd);
		}

		public override void Extract()
		{
            SPInfo SPInfo = null;
            if (m_ecd != null && m_ecd.Method != null)
                SPInfo = m_ecd.Method.Setpoints;

            // Without a detector, method or setpoints nothing is written.
            if (SPInfo == null) return;

            SPInfo.Heater = spactHeaterTemp.SetpointTurnedOn ? 
				WS7890.Client.OnOffState.On : WS7890.Client.OnOffState.Off;
            SPInfo.Temperature = spactHeaterTemp.Setpoint;

            // DetMakeup writes its flow values into the same setpoints object.
            DetMakeup.GetGasFlows(SPInfo);

            m_ecd.Method.Setpoints.ColComp1 = detCCSelector1.CCCurve;
		}

		private void txtEditor_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// Any exception from Extract cancels validation, so the edited value is not
				// accepted.
				Extract();
			}
			catch
			{
				e.Cancel = true;
			}
		}
        #endregion

        #region IGCSubcomponentEditor Members
        public void InitializeSubcomponent(GasChromatograph gc, GCComponent component)
        {
            // The component is stored before GC is assigned, because the GC setter reads
            // m_ecd.Method.
            m_ecd = component as ECDetector;
            this.GC = gc;
        }
        #endregion

    }
}
