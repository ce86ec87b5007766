/*
 * Edits a flame ionization detector's method setpoints: heater temperature, gas flows through a
 * FueledDetectorFlows child, flame on/off, electrometer and column compensation curve.
 * InitializeSubcomponent stores the detector and assigns GC, whose setter calls SetEditor to load
 * the controls from the detector's method, creating defaults where none exist. Extract writes the
 * control values back into that same setpoints object. DistributeStatusInfo copies live status
 * readings into the actual fields. Event handlers keep the flame switch and the H2 and air flow
 * switches consistent with each other.
 */
namespace Agilent.Analytical.GC7890.GCModel
{
	using System;
	using System.Windows.Forms;
	using Agilent.Analytical.UIShared;
	using WS = Agilent.Analytical.WS7890.Client;

	/// <summary>
	/// Summary description for FIDMethodControl.
	/// </summary>
	public class FIDMethodControl : GCComponentEditor, IGCSubcomponentEditor
	{
		/// <summary>
		/// Owns designer components such as qtyProvider, which is created with this container, so
		/// Dispose releases them together.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.FlowLayoutPanel layout;
		private System.Windows.Forms.Label FID;
		private Agilent.Analytical.UIShared.SetpointAndActual spactHeaterTemp;
		private Agilent.Analytical.UIShared.QuantityProvider qtyProvider;
		private Agilent.Analytical.UIShared.SetpointAndActual spactFlame;
		private System.Windows.Forms.CheckBox chkFIDElectrometer;
		private DetCCSelector detCCSelector1;
		private FueledDetectorFlows DetFlows;
		/// <summary>
		/// Detector being edited, cast to GCComponent or GCDetector where used; Label, SetEditor
		/// and DistributeStatusInfo dereference it without a null check, so InitializeSubcomponent
		/// must run first.
		/// </summary>
		private FIDetector m_fid;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FIDMethodControl));
			this.layout = new System.Windows.Forms.FlowLayoutPanel();
			this.FID = new System.Windows.Forms.Label();
			this.spactHeaterTemp = new Agilent.Analytical.UIShared.SetpointAndActual();
			this.DetFlows = new FueledDetectorFlows();
			this.spactFlame = new Agilent.Analytical.UIShared.SetpointAndActual();
			this.chkFIDElectrometer = new System.Windows.Forms.CheckBox();
			this.detCCSelector1 = new Agilent.Analytical.GC7890.GCModel.DetCCSelector();
			this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
			this.layout.SuspendLayout();
			this.SuspendLayout();
			// 
			// layout
			// 
            resources.ApplyResources(this.layout, "layout");
			this.layout.Controls.Add(this.FID);
			this.layout.Controls.Add(this.spactHeaterTemp);
			this.layout.Controls.Add(this.DetFlows);
			this.layout.Controls.Add(this.spactFlame);
			this.layout.Controls.Add(this.chkFIDElectrometer);
			this.layout.Controls.Add(this.detCCSelector1);
			this.layout.Name = "layout";
			// 
			// FID
			// 
            resources.ApplyResources(this.FID, "FID");
			this.FID.Name = "FID";
			// 
			// spactHeaterTemp
			// 
			this.qtyProvider.SetA0_UnitsType(this.spactHeaterTemp, UnitsTypes.Temperature);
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
			this.spactHeaterTemp.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.spactHeaterTemp.SetpointForeColor = System.Drawing.SystemColors.WindowText;
			this.spactHeaterTemp.SetpointTurnedOn = true;
			this.spactHeaterTemp.ShowActualHeader = true;
			this.spactHeaterTemp.ShowHeaders = true;
			// 
			// DetFlows
			// 
			this.qtyProvider.SetA0_UnitsType(this.DetFlows, UnitsTypes.Flow);
            resources.ApplyResources(this.DetFlows, "DetFlows");
			this.qtyProvider.SetMaximumValue(this.DetFlows, 1000);
			this.qtyProvider.SetMinimumValue(this.DetFlows, 0);
			this.DetFlows.Name = "DetFlows";
			// 
			// spactFlame
			// 
			this.qtyProvider.SetA0_UnitsType(this.spactFlame, UnitsTypes.Pressure);
			this.spactFlame.Actual = 0;
			this.spactFlame.ActualBackColor = System.Drawing.SystemColors.Control;
			this.spactFlame.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.spactFlame, "spactFlame");
			this.spactFlame.ActualForeColor = System.Drawing.SystemColors.WindowText;
			this.spactFlame.ActualTurnedOn = true;
			this.spactFlame.CanTurnOff = true;
			this.qtyProvider.SetMaximumValue(this.spactFlame, 1000);
			this.qtyProvider.SetMinimumValue(this.spactFlame, 0);
			this.spactFlame.Name = "spactFlame";
			this.spactFlame.Setpoint = 0;
			this.spactFlame.SetpointBackColor = System.Drawing.SystemColors.Window;
			this.spactFlame.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.spactFlame.SetpointForeColor = System.Drawing.SystemColors.WindowText;
			this.spactFlame.SetpointTurnedOn = false;
			this.spactFlame.ShowActualHeader = true;
			this.spactFlame.ShowHeaders = false;
			// 
			// chkFIDElectrometer
			// 
            resources.ApplyResources(this.chkFIDElectrometer, "chkFIDElectrometer");
			this.chkFIDElectrometer.Name = "chkFIDElectrometer";
			this.chkFIDElectrometer.UseVisualStyleBackColor = true;
			// 
			// detCCSelector1
			// 
			this.detCCSelector1.CCCurve = 0;
            resources.ApplyResources(this.detCCSelector1, "detCCSelector1");
			this.detCCSelector1.Name = "detCCSelector1";
			this.detCCSelector1.Title = "CCSelectionTitle";
			// 
			// qtyProvider
			// 
			this.qtyProvider.Errors = null;
			this.qtyProvider.Tools = null;
			// 
			// FIDMethodControl
			// 
            resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layout);
			this.Name = "FIDMethodControl";
			this.layout.ResumeLayout(false);
			this.layout.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// ------------------------------------------------------------------

		public FIDMethodControl()
		{
			InitializeComponent();

			// Runs after InitializeComponent has created the provider and registered each
			// control's units and limits.
			qtyProvider.StartupBinding();

			// GC78TCD models get a fixed 425 maximum, others the metadata maximum; the minimum
			// always comes from metadata, replacing the designer's 0–400 range.
			double fidTMax = Agilent.Analytical.GC7890.Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.GC78TCD) ? 425.0d :
				WSMetadata.Supplier.Current.Detector.FID.Temperatures.Maximum;

			spactHeaterTemp.SetSetpointRange(
				WSMetadata.Supplier.Current.Detector.FID.Temperatures.Minimum,
				fidTMax
				);

			DetFlows.SetFlowLimits(
				WSMetadata.Supplier.Current.Detector.FID);

			// FID flame setpoint controls checked state of other two flow setpoints
			DetFlows.spactAirFlow.SetpointOnOff += new SetpointOnOffEvent( this.FlowCheckChanged );
			DetFlows.spactH2Flow.SetpointOnOff += new SetpointOnOffEvent( this.FlowCheckChanged );

			// Flame switch changes are pushed to both flow switches and the electrometer by
			// chkFIDFlame_CheckedChanged.
			spactFlame.SetpointOnOff += new SetpointOnOffEvent(chkFIDFlame_CheckedChanged);

			qtyProvider.StateChanged += new EventHandler<EventArgs>(qtyProvider_StateChanged);

		}

		/// -------------------------------------------------------------------

		public override MethodEditor theMethodEditor
		{
			get
			{
				return base.theMethodEditor;
			}
			set
			{
				base.theMethodEditor = value;
				// Each new editor assignment reapplies the offline look; DistributeStatusInfo
				// switches to the online look later.
				SetupActuals(false);
			}
		}

		/// -------------------------------------------------------------------

        private void qtyProvider_StateChanged(object sender, EventArgs e)
        {
            // Re-raises provider validation changes through the base class so its listeners see
            // them.
            OnStateChanged(e);
        }

		/// -------------------------------------------------------------------

		private void SetupActuals(bool isOnline)
		{
			// The same six setpoint/actual controls are styled together, with the online flag
			// choosing the look.
			theMethodEditor.SetActualsLookAndFeel(
				isOnline,
				new SetpointAndActual[] {
											spactHeaterTemp,
											DetFlows.spactAirFlow,
											DetFlows.spactH2Flow, 
											DetFlows.spactMakeupFlow, 
											DetFlows.spactColumnFlow, 
											spactFlame }, 
				qtyProvider);
			// Collapses the flame's numeric setpoint box, leaving its on/off state and actual
			// value.
			spactFlame.SetpointBoxWidth = 0;
		}

		/// -------------------------------------------------------------------

		public override bool ValidateChildren()
		{
			// Does not call the base implementation; only the quantity provider's verdict counts.
			return qtyProvider.AreOK();
		}

		/// -------------------------------------------------------------------
        // get statusEx and update actual temps and flows
		public override void DistributeStatusInfo(WS.StatusEx statusEx)
		{
			// A missing actual means the offline look is still applied, so the first status update
			// switches to the online look once.
			if (spactHeaterTemp.HasActual == false)
				SetupActuals(true);

            // The detector Id indexes the status Detector array; for example Id 2 needs at least
            // three entries, or the whole update is skipped.
            int id = (int)((GCComponent)m_fid).Id;
            if (statusEx.status.Detector != null && statusEx.status.Detector.Length > id)
            {
                WS.StatusDetector detectorStatus = statusEx.status.Detector[id];

                if (detectorStatus.Thermal != null)
                    spactHeaterTemp.Actual = detectorStatus.Thermal.Actual;

                if (detectorStatus.EPC != null)
                {
                    // The flows control receives the full status rather than this entry and picks
                    // its own values.
                    DetFlows.DistributeActuals(statusEx);            
                }

                // Detector output is shown as the flame's actual, in units set by SetEditor from
                // the detector type.
                spactFlame.Actual = detectorStatus.Output;
            }
		}

        // set GC
        public override GasChromatograph GC
        {
            set
            {
                // A null GC is ignored, keeping the previous one and the controls unchanged; a
                // non-null GC reloads every control from the method.
                if (value != null)
                {
                    m_GC = value;
                    SetEditor(((GCDetector)m_fid).Method);
                }
            }
        }

		// -------------------------------------------------------------------

		public override string Label
		{
			get
			{
				// Also updates the visible title when partner labels exist; otherwise the
				// localized label is returned and the title is left as is.
				if ( ((GCComponent)m_fid).HasChannelPartnerLabels )
				{
					this.FID.Text = ((GCComponent)m_fid).Name;
					return ((GCComponent)m_fid).Name;
				}
				else
					return i18N.LabelFID;
			}
		}

		/// -------------------------------------------------------------------

		public override string HelpTopic
		{
			get
			{
				return "Acquisition/detector/fid/fid_flameionizationdetector.htm";
			}
		}

		/// -------------------------------------------------------------------

		private void SetEditor(WS.DetectorMethod det)
		{
			// A new method marked DeterminesReadiness is attached to the detector, so Extract and
			// the CC selector later find it.
			if(det == null)
			{
				det = new WS.DetectorMethod();
				det.DeterminesReadiness = true;
                ((GCDetector)m_fid).Method = det;
			}

			// Defaults everything to off and zero; the chained assignment clears both
			// ConstantTotalFuelSpecified and ConstantTotalFuel.
			if(det.Setpoints == null)
			{
				det.Setpoints = new WS.DetectorMethodSetpoints();
				det.Setpoints.Heater = WS.OnOffState.Off;
				det.Setpoints.Temperature = 0.0;
				det.Setpoints.Fuel = WS.OnOffState.Off;
				det.Setpoints.FuelFlow = 0.0;
				det.Setpoints.Utility = WS.OnOffState.Off;
				det.Setpoints.UtilityFlow = 0.0;
				det.Setpoints.Makeup = WS.OnOffState.Off;
				det.Setpoints.MakeupFlow = 0.0;
				det.Setpoints.ConstantTotalFlow = false;
				det.Setpoints.ConstantTotalFuelSpecified = 
					det.Setpoints.ConstantTotalFuel = false;
				det.Setpoints.Flame = WS.OnOffState.Off;
				det.Setpoints.Electronics = WS.OnOffState.Off;
			}

			spactHeaterTemp.SetpointTurnedOn = det.Setpoints.Heater == WS.OnOffState.On;
			spactHeaterTemp.Setpoint = det.Setpoints.Temperature;

            // set up channel partner labels
			
			if (((GCComponent)m_fid).HasChannelPartnerLabels)
			{
				// Gas1 label goes into the H2 control's Tag and Gas2 into the air control's
				// setpoint text; empty labels keep the defaults.
				if (!String.IsNullOrEmpty(((GCDetector)m_fid).LabelGas1))
					DetFlows.spactH2Flow.Tag = ((GCDetector)m_fid).LabelGas1;
				if (!String.IsNullOrEmpty(((GCDetector)m_fid).LabelGas2))
                    DetFlows.spactAirFlow.SetpointText = ((GCDetector)m_fid).LabelGas2;
            }

            DetFlows.SetGasFlows(m_fid);

			// Units for the flame's actual box come from the detector type id.
			qtyProvider.SetDisplayUnits(spactFlame.ActualTextBox, Utility.DetectorUnits(((GCComponent)m_fid).TypeId));
			spactFlame.SetpointTurnedOn = det.Setpoints.Flame == WS.OnOffState.On;

            chkFIDElectrometer.Checked = (det.Setpoints.Electronics == WS.OnOffState.On);
			// The box stays hidden and disabled, yet its state is still loaded here, written back
			// by Extract and checked when the flame turns on.
			chkFIDElectrometer.Visible = false;
			chkFIDElectrometer.Enabled = false;

            // Receives the method's live setpoints, the same object loaded above, plus the
            // read-only flag.
            detCCSelector1.SetCCMethod(((GCDetector)m_fid).LabelSignal1, ((GCDetector)m_fid).Method.Setpoints, m_bReadOnlyMethod);
		}

		// -------------------------------------------------------------------

		public override void Extract()
		{
			WS.DetectorMethodSetpoints s = null;

            // With no detector, method or setpoints Extract changes nothing.
            if (m_fid != null && ((GCDetector)m_fid).Method != null)
                s = ((GCDetector)m_fid).Method.Setpoints;

            if (s == null)
                return;

			s.Heater = spactHeaterTemp.SetpointTurnedOn ? WS.OnOffState.On : WS.OnOffState.Off;
			s.Temperature = spactHeaterTemp.Setpoint;

			// The flows control writes its fuel, utility and makeup values into the same setpoints
			// object.
			DetFlows.GetGasFlows(s);
			
			s.Flame = spactFlame.SetpointTurnedOn ? WS.OnOffState.On : WS.OnOffState.Off;
			s.Electronics = chkFIDElectrometer.Checked ? WS.OnOffState.On : WS.OnOffState.Off;

            ((GCDetector)m_fid).Method.Setpoints.ColComp1 = detCCSelector1.CCCurve;
        }

		/// -------------------------------------------------------------------

		private void txtEditor_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Any exception while writing values back cancels validation, so focus stays on the
			// edited control.
			try
			{
				Extract();
			}
			catch
			{
				e.Cancel = true;
			}
		}
		/// -------------------------------------------------------------------

		public void InitializeSubcomponent(GasChromatograph gc, GCComponent component)
		{
            // Must be set before GC, because the GC setter reads it.
            m_fid = component as Agilent.Analytical.GC7890.GCModel.FIDetector;
			GC = gc;
		}

		#region Event Handlers

		/// <summary>
		/// called when an SetpointAndActual control is turned on or off.
		/// the FID control has requirements here that demand special handling.
		/// </summary>
		/// <param name="sender">Must be one of the SetpointAndActual controls in the FID control</param>
		/// <param name="e">Ignored.</param>
		private void FlowCheckChanged(object sender, EventArgs e)
		{
			// Reacts only to a switch being turned off; turning a flow back on does not relight
			// the flame.
			SetpointAndActual ctrl = sender as SetpointAndActual;

			// if the flows are off, the flame must be turned off too
			if (ctrl == null ||  ctrl.SetpointTurnedOn == true)
				return;

			spactFlame.SetpointTurnedOn = false;
		}

		private void chkFIDFlame_CheckedChanged(object sender, EventArgs e)
		{
			// Both flows follow the flame switch; lighting the flame also checks the electrometer,
			// but extinguishing it leaves the electrometer as it was.
			DetFlows.spactH2Flow.SetpointTurnedOn = DetFlows.spactAirFlow.SetpointTurnedOn = spactFlame.SetpointTurnedOn;
			if (spactFlame.SetpointTurnedOn)
				this.chkFIDElectrometer.Checked = true;
		}

		#endregion
	}
}
