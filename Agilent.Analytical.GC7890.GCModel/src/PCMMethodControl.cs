/*
 * Edits the method of a pressure control module inlet: its heater temperature ramp, a single
 * pneumatics setpoint shown as either pressure or flow, and the cryo settings.
 * InitializeSubcomponent stores the GCPcmInlet and then assigns GC. Assigning GC fills any missing
 * parts of the module's InletMethod with defaults and loads them into the controls through
 * SetEditor. Extract writes the controls back into the same method object. One setpoint control
 * serves both pneumatic modes, so m_pressureSetpoint and m_flowSetpoint keep the hidden value and
 * are swapped whenever the mode combo changes. Status packets fill in the actual readings, and
 * user edits are reported through OnStateChanged.
 */
using System.ComponentModel;

using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Resources;

using Agilent.Analytical.UIShared;
using Agilent.Analytical.GC7890;
using Agilent.Analytical.GC7890.WSMetadata;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>
    /// Pressure Control Module method control
    /// </summary>
    public class PCMMethodControl : GCComponentEditor, IGCSubcomponentEditor
    {
        /// <summary>
        /// Owns qtyProvider, which is created with this container, so Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label PCMInlet;
        private System.Windows.Forms.GroupBox grpPCMCryo;
        private System.Windows.Forms.Label lblPCMCryoTemp;
        private System.Windows.Forms.Label lblPCMCryoTimeout;
        private System.Windows.Forms.TextBox txtPCMCryoTimeout;
        private System.Windows.Forms.TextBox txtPCMCryoTemp;
        private System.Windows.Forms.CheckBox chkPCMCryoOn;
        private System.Windows.Forms.CheckBox chkPCMCryoFaultOn;
        private System.Windows.Forms.CheckBox chkPCMCryoTimeoutOn;
        private Agilent.Analytical.GC7890.Ramp PCMTemperatureRamp;
        private Agilent.Analytical.UIShared.QuantityProvider qtyProvider;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblPPControlMode;
        private Agilent.Analytical.UIShared.SetpointAndActual spactPneumatics;
        private Agilent.Analytical.UIShared.SetpointAndActual spactHeaterTemp;
        private System.Windows.Forms.ComboBox cboPPControlMode;
        private System.Windows.Forms.Panel pnlTimeoutDetection;
        private System.Windows.Forms.Panel pnlFaultDetection;

        /// <summary>
        /// Pneumatic mode currently shown in spactPneumatics. SetEditor sets it to NA for a moment
        /// as a sentinel, because NA never matches any combo item.
        /// </summary>
        private Agilent.Analytical.WS7890.Client.PneumaticControlMode m_controlMode = Agilent.Analytical.WS7890.Client.PneumaticControlMode.Pressure;
        /// <summary>
        /// Assigned by InitializeSubcomponent. SetEditor, Extract, Label and DistributeStatusInfo
        /// dereference it directly, so it must be set before any of them run.
        /// </summary>
        GCPcmInlet m_PCM;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern: managed components are released only on an explicit
            // Dispose, never from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout comes from the resources. The hard-coded qtyProvider limits set here are replaced
        /// by metadata ranges in the constructor and in SetEditor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PCMMethodControl));
            this.PCMInlet = new System.Windows.Forms.Label();
            this.grpPCMCryo = new System.Windows.Forms.GroupBox();
            this.chkPCMCryoFaultOn = new System.Windows.Forms.CheckBox();
            this.chkPCMCryoTimeoutOn = new System.Windows.Forms.CheckBox();
            this.lblPCMCryoTemp = new System.Windows.Forms.Label();
            this.chkPCMCryoOn = new System.Windows.Forms.CheckBox();
            this.lblPCMCryoTimeout = new System.Windows.Forms.Label();
            this.txtPCMCryoTemp = new System.Windows.Forms.TextBox();
            this.txtPCMCryoTimeout = new System.Windows.Forms.TextBox();
            this.PCMTemperatureRamp = new Agilent.Analytical.GC7890.Ramp();
            this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
            this.spactPneumatics = new Agilent.Analytical.UIShared.SetpointAndActual();
            this.spactHeaterTemp = new Agilent.Analytical.UIShared.SetpointAndActual();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblPPControlMode = new System.Windows.Forms.Label();
            this.cboPPControlMode = new System.Windows.Forms.ComboBox();
            this.pnlFaultDetection = new System.Windows.Forms.Panel();
            this.pnlTimeoutDetection = new System.Windows.Forms.Panel();
            this.grpPCMCryo.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlFaultDetection.SuspendLayout();
            this.pnlTimeoutDetection.SuspendLayout();
            this.SuspendLayout();
            // 
            // PCMInlet
            // 
            resources.ApplyResources(this.PCMInlet, "PCMInlet");
            this.PCMInlet.Name = "PCMInlet";
            // 
            // grpPCMCryo
            // 
            this.grpPCMCryo.Controls.Add(this.pnlTimeoutDetection);
            this.grpPCMCryo.Controls.Add(this.pnlFaultDetection);
            this.grpPCMCryo.Controls.Add(this.chkPCMCryoOn);
            resources.ApplyResources(this.grpPCMCryo, "grpPCMCryo");
            this.grpPCMCryo.Name = "grpPCMCryo";
            this.grpPCMCryo.TabStop = false;
            // 
            // chkPCMCryoFaultOn
            // 
            resources.ApplyResources(this.chkPCMCryoFaultOn, "chkPCMCryoFaultOn");
            this.chkPCMCryoFaultOn.Name = "chkPCMCryoFaultOn";
            this.chkPCMCryoFaultOn.UseVisualStyleBackColor = true;
            // 
            // chkPCMCryoTimeoutOn
            // 
            resources.ApplyResources(this.chkPCMCryoTimeoutOn, "chkPCMCryoTimeoutOn");
            this.chkPCMCryoTimeoutOn.Name = "chkPCMCryoTimeoutOn";
            this.chkPCMCryoTimeoutOn.UseVisualStyleBackColor = true;
            // 
            // lblPCMCryoTemp
            // 
            resources.ApplyResources(this.lblPCMCryoTemp, "lblPCMCryoTemp");
            this.lblPCMCryoTemp.Name = "lblPCMCryoTemp";
            // 
            // chkPCMCryoOn
            // 
            resources.ApplyResources(this.chkPCMCryoOn, "chkPCMCryoOn");
            this.chkPCMCryoOn.Name = "chkPCMCryoOn";
            this.chkPCMCryoOn.UseVisualStyleBackColor = true;
            // 
            // lblPCMCryoTimeout
            // 
            resources.ApplyResources(this.lblPCMCryoTimeout, "lblPCMCryoTimeout");
            this.lblPCMCryoTimeout.Name = "lblPCMCryoTimeout";
            // 
            // txtPCMCryoTemp
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtPCMCryoTemp, Agilent.Analytical.UIShared.UnitsTypes.Temperature);
            resources.ApplyResources(this.txtPCMCryoTemp, "txtPCMCryoTemp");
            this.qtyProvider.SetMaximumValue(this.txtPCMCryoTemp, 400D);
            this.qtyProvider.SetMinimumValue(this.txtPCMCryoTemp, 0D);
            this.txtPCMCryoTemp.Name = "txtPCMCryoTemp";
            // 
            // txtPCMCryoTimeout
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtPCMCryoTimeout, Agilent.Analytical.UIShared.UnitsTypes.Time);
            resources.ApplyResources(this.txtPCMCryoTimeout, "txtPCMCryoTimeout");
            this.qtyProvider.SetMaximumValue(this.txtPCMCryoTimeout, 999.99D);
            this.qtyProvider.SetMinimumValue(this.txtPCMCryoTimeout, 0D);
            this.txtPCMCryoTimeout.Name = "txtPCMCryoTimeout";
            // 
            // PCMTemperatureRamp
            // 
            this.qtyProvider.SetA0_UnitsType(this.PCMTemperatureRamp, Agilent.Analytical.UIShared.UnitsTypes.Temperature);
            resources.ApplyResources(this.PCMTemperatureRamp, "PCMTemperatureRamp");
            this.qtyProvider.SetMaximumValue(this.PCMTemperatureRamp, 400D);
            this.qtyProvider.SetMinimumValue(this.PCMTemperatureRamp, 0D);
            this.PCMTemperatureRamp.Name = "PCMTemperatureRamp";
            this.PCMTemperatureRamp.PostRunExists = false;
            this.PCMTemperatureRamp.ReadOnly = false;
            this.PCMTemperatureRamp.RunTime = 0D;
            // 
            // qtyProvider
            // 
            this.qtyProvider.Errors = null;
            this.qtyProvider.Tools = null;
            // 
            // spactPneumatics
            // 
            this.qtyProvider.SetA0_UnitsType(this.spactPneumatics, Agilent.Analytical.UIShared.UnitsTypes.Pressure);
            this.spactPneumatics.Actual = 0D;
            this.spactPneumatics.ActualBackColor = System.Drawing.SystemColors.Control;
            this.spactPneumatics.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.spactPneumatics, "spactPneumatics");
            this.spactPneumatics.ActualForeColor = System.Drawing.SystemColors.WindowText;
            this.spactPneumatics.ActualTurnedOn = true;
            this.spactPneumatics.CanTurnOff = true;
            this.qtyProvider.SetMaximumValue(this.spactPneumatics, 6894757.293168362D);
            this.qtyProvider.SetMinimumValue(this.spactPneumatics, 0D);
            this.spactPneumatics.Name = "spactPneumatics";
            this.spactPneumatics.Setpoint = 0D;
            this.spactPneumatics.SetpointBackColor = System.Drawing.SystemColors.Window;
            this.spactPneumatics.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spactPneumatics.SetpointForeColor = System.Drawing.SystemColors.WindowText;
            this.spactPneumatics.SetpointTurnedOn = true;
            this.spactPneumatics.ShowActualHeader = true;
            this.spactPneumatics.ShowHeaders = false;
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
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblPPControlMode);
            this.groupBox1.Controls.Add(this.spactPneumatics);
            this.groupBox1.Controls.Add(this.spactHeaterTemp);
            this.groupBox1.Controls.Add(this.cboPPControlMode);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lblPPControlMode
            // 
            resources.ApplyResources(this.lblPPControlMode, "lblPPControlMode");
            this.lblPPControlMode.Name = "lblPPControlMode";
            // 
            // cboPPControlMode
            // 
            this.cboPPControlMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPPControlMode.FormattingEnabled = true;
            resources.ApplyResources(this.cboPPControlMode, "cboPPControlMode");
            this.cboPPControlMode.Name = "cboPPControlMode";
            // 
            // pnlFaultDetection
            // 
            this.pnlFaultDetection.Controls.Add(this.chkPCMCryoFaultOn);
            this.pnlFaultDetection.Controls.Add(this.txtPCMCryoTemp);
            this.pnlFaultDetection.Controls.Add(this.lblPCMCryoTemp);
            resources.ApplyResources(this.pnlFaultDetection, "pnlFaultDetection");
            this.pnlFaultDetection.Name = "pnlFaultDetection";
            // 
            // pnlTimeoutDetection
            // 
            this.pnlTimeoutDetection.Controls.Add(this.chkPCMCryoTimeoutOn);
            this.pnlTimeoutDetection.Controls.Add(this.txtPCMCryoTimeout);
            this.pnlTimeoutDetection.Controls.Add(this.lblPCMCryoTimeout);
            resources.ApplyResources(this.pnlTimeoutDetection, "pnlTimeoutDetection");
            this.pnlTimeoutDetection.Name = "pnlTimeoutDetection";
            // 
            // PCMMethodControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpPCMCryo);
            this.Controls.Add(this.PCMInlet);
            this.Controls.Add(this.PCMTemperatureRamp);
            this.Name = "PCMMethodControl";
            this.grpPCMCryo.ResumeLayout(false);
            this.grpPCMCryo.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlFaultDetection.ResumeLayout(false);
            this.pnlFaultDetection.PerformLayout();
            this.pnlTimeoutDetection.ResumeLayout(false);
            this.pnlTimeoutDetection.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public PCMMethodControl()
        {
            // Must come first, because every following statement uses the controls it creates.
            InitializeComponent();

            Utility.DisableCheckBoxSiblings(chkPCMCryoOn);
            Utility.DisableCheckBoxSiblings(chkPCMCryoFaultOn);
            Utility.DisableCheckBoxSiblings(chkPCMCryoTimeoutOn);

            // The combo lists every PneumaticControlMode except NA, so a user can choose only real
            // modes. NA stays usable internally as the sentinel in m_controlMode.
            WrapEnum<Agilent.Analytical.WS7890.Client.PneumaticControlMode>.LoadList(this.cboPPControlMode);
            WrapEnum<Agilent.Analytical.WS7890.Client.PneumaticControlMode>.RemoveItem(this.cboPPControlMode.Items, Agilent.Analytical.WS7890.Client.PneumaticControlMode.NA);

            qtyProvider.StartupBinding();

            // Setup the setpoint ranges;
            this.PCMTemperatureRamp.SetLinkedField(spactHeaterTemp);
            // Starts with the generic PTV temperature range. SetEditor later lowers the ramp
            // minimum when the module has CO2 or N2 cryo.
            this.spactHeaterTemp.SetSetpointRange(WSMetadata.Supplier.Current.Inlet.PTV.Temperatures.Minimum,
                WSMetadata.Supplier.Current.Inlet.PTV.Temperatures.Maximum);
            this.PCMTemperatureRamp.SetValueRange(WSMetadata.Supplier.Current.Inlet.PTV.Temperatures.Minimum,
                WSMetadata.Supplier.Current.Inlet.PTV.Temperatures.Maximum);
            this.qtyProvider.SetRange(this.PCMTemperatureRamp.Rates,
                WSMetadata.Supplier.Current.Inlet.PTV.TemperatureRamps.Minimum,
                WSMetadata.Supplier.Current.Inlet.PTV.TemperatureRamps.Maximum);

            // The pressure range applies at startup because m_controlMode starts as Pressure.
            this.spactPneumatics.SetSetpointRange(WSMetadata.Supplier.Current.Inlet.PP.Pressures.Minimum,
                                                         WSMetadata.Supplier.Current.Inlet.PP.Pressures.Maximum);

            // The quantity provider and all three cryo check boxes share one handler that raises
            // OnStateChanged. The combo uses SelectionChangeCommitted, which fires only on a
            // user's choice, so setting SelectedItem in SetEditor raises no state change.
            this.qtyProvider.StateChanged += new EventHandler<EventArgs>(qtyProvider_StateChanged);
            this.chkPCMCryoOn.CheckedChanged += new EventHandler(qtyProvider_StateChanged);
            this.chkPCMCryoFaultOn.CheckedChanged += new EventHandler(qtyProvider_StateChanged);
            this.chkPCMCryoTimeoutOn.CheckedChanged += new EventHandler(qtyProvider_StateChanged);
            this.cboPPControlMode.SelectionChangeCommitted += new EventHandler(cboPPControlMode_SelectionChangeCommitted);
        }

        /// <summary>
        /// Method Editor - essentially the parent editor
        /// </summary>
        public override MethodEditor theMethodEditor
        {
            get
            {
                return base.theMethodEditor;
            }
            set
            {
                // Once the parent editor is known, the actuals get their offline look.
                // DistributeStatusInfo switches them to online when status arrives.
                base.theMethodEditor = value;
                this.SetupActuals(false);
            }
        }
        
        void qtyProvider_StateChanged(object sender, EventArgs e)
        {
            OnStateChanged(e);
        }

        private void SetupActuals(bool isOnline)
        {
            // Only the heater and pneumatics controls show actual readings.
            this.theMethodEditor.SetActualsLookAndFeel(isOnline, new SetpointAndActual[] {this.spactHeaterTemp, this.spactPneumatics}, qtyProvider);
        }


        /// <summary>
        /// Validate children
        /// </summary>
        /// <returns>true if all OK</returns>
        public override bool ValidateChildren()
        {
            // Validation depends only on the quantity provider's own range checks, not on the
            // check boxes or the combo.
            return qtyProvider.AreOK();
        }

        /// <summary>
        /// Distribute methodstatus changes across the actuals
        /// </summary>
        /// <param name="statusEx">status packet</param>
        public override void DistributeStatusInfo(StatusEx statusEx)
        {
            // The first status packet that arrives while the heater control has no actual switches
            // both actuals to the online look.
            if (!this.spactHeaterTemp.HasActual)
            {
                SetupActuals(true);
            }

            // The module Id indexes the status inlet array. For example, Id 2 needs Length of at
            // least 3; otherwise no actual is updated for this packet.
            int ii = m_PCM.Id;
            if (statusEx.status.Inlet != null && statusEx.status.Inlet.Length > ii) 
            {
                StatusInlet statusInlet = statusEx.status.Inlet[ii];

                if (statusInlet.Thermal != null)
                {
                    spactHeaterTemp.Actual = statusInlet.Thermal.Actual;
                }

                if (statusInlet.EPC != null) 
                {
                    // The actual follows the mode currently displayed: FlowActual in Flow mode,
                    // PressureActual in every other mode.
                    spactPneumatics.Actual = (m_controlMode == PneumaticControlMode.Flow ?
                        statusInlet.EPC.FlowActual : statusInlet.EPC.PressureActual);
                }
            }
        }

        /// <summary>
        /// Hook up to a GC object -- required of IGCComponentEditor
        /// </summary>
        public override GasChromatograph GC
        {
            set
            {
                // A null GC is ignored, and the previous m_GC and the editor contents stay as they
                // are.
                if (null != value)
                {
                   	m_GC = value;

                    InletMethod gcinlet = (m_PCM != null ? m_PCM.Method : null);
                    // Passed by ref because SetDefaultSetpoints creates a new InletMethod when the
                    // module has none; SetEditor then receives that new object.
                    this.SetDefaultSetpoints(ref gcinlet);
                    this.SetEditor(gcinlet);
                }
            }
        }

        /// <summary>
        /// Instantiate any classes with null default objects
        /// </summary>
        private void SetDefaultSetpoints(ref InletMethod gcinlet)
        {
            // Fills in only the missing sub-objects, so existing ramp, pressure and cryo values
            // survive. An absent temperature ramp defaults to 50 and On, while everything else
            // defaults to Off or 0.
            if (null == gcinlet)
            {
                gcinlet = new InletMethod();
                gcinlet.DeterminesReadiness = true;
            }
            if (gcinlet.Setpoints == null)
            {
                gcinlet.Setpoints = new InletMethodSetpoints();
                gcinlet.Setpoints.COCTrackOven = false;
                gcinlet.Setpoints.TotalFlow = 0d;
                gcinlet.Setpoints.TotalFlowState = OnOffState.Off;
                gcinlet.Setpoints.ControlMode = PneumaticControlMode.Pressure;
            }
            if (gcinlet.Setpoints.Pressure == null)
            {
                gcinlet.Setpoints.Pressure = new RampControl();
                gcinlet.Setpoints.Pressure.InitialHoldTime = 0d;
                gcinlet.Setpoints.Pressure.InitialValue = 0d;
                gcinlet.Setpoints.Pressure.State = OnOffState.Off;
            }
            if (gcinlet.Setpoints.Temperature == null)
            {
                gcinlet.Setpoints.Temperature = new RampControl();
                gcinlet.Setpoints.Temperature.InitialHoldTime = 0d;
                gcinlet.Setpoints.Temperature.InitialValue = 50;
                gcinlet.Setpoints.Temperature.State = OnOffState.On;
            }
            if (gcinlet.Setpoints.Cryo == null)
            {
                gcinlet.Setpoints.Cryo = new CryoControl();
                gcinlet.Setpoints.Cryo.UseCryo = OnOffState.Off;
                gcinlet.Setpoints.Cryo.UseTemp = 0d;
                gcinlet.Setpoints.Cryo.TimeoutDetection = OnOffState.Off;
                gcinlet.Setpoints.Cryo.Timeout = 0d;
                gcinlet.Setpoints.Cryo.FaultDetection = OnOffState.Off;
                gcinlet.Setpoints.Cryo.QuickCool = OnOffState.Off;
            }

            // Unlike the blocks above, the septum purge fields are reset on every call. Both GC
            // assignment and Extract therefore always leave them at Off/0.
            gcinlet.Setpoints.SeptumPurgeFlow = 0d;
            gcinlet.Setpoints.SeptumPurgeState = OnOffState.Off;
            gcinlet.Setpoints.SeptumPurgeSwitching = false;
            gcinlet.Setpoints.SeptumPurgeSwitchTime = 0d;
        }

        /// <summary>
        /// Both setpoints are kept because spactPneumatics shows only one of them at a time.
        /// EnablePressureFlowFields swaps them.
        /// </summary>
        double m_flowSetpoint;
        double m_pressureSetpoint;
        

        /// <summary>
        /// Set the editor values from a gcinlet.
        /// </summary>
        /// <param name="inlet"></param>
        private void SetEditor(InletMethod inlet)
        {
            // Generic minimum for the ramp; when cryo is present, the CO2 or N2 cryo minimum
            // replaces it.
            double tempMin = WSMetadata.Supplier.Current.Inlet.PTV.Temperatures.Minimum;

            // Cryo check boxes and text boxes are loaded, and given metadata ranges, only when the
            // module reports cryo hardware.
            if (m_PCM.FixedConfiguration.CryoPresent)
            {
                this.grpPCMCryo.Enabled = true;
                this.chkPCMCryoOn.Checked = (inlet.Setpoints.Cryo.UseCryo == OnOffState.On);

                if (m_PCM.Configuration.CryoType == CryoTypeID.CO2)
                {
                    tempMin = WSMetadata.Supplier.Current.Inlet.PTV.Temperatures.MinimumCO2Cryo;
                }
                else
                {
                    tempMin = WSMetadata.Supplier.Current.Inlet.PTV.Temperatures.MinimumN2Cryo;
                }
                qtyProvider.SetRange(this.txtPCMCryoTemp,
                    WSMetadata.Extensions.Inlet.Cryo.Used.Minimum, WSMetadata.Extensions.Inlet.Cryo.Used.Maximum);
                qtyProvider.SetRange(this.txtPCMCryoTimeout,
                    WSMetadata.Extensions.Inlet.Cryo.Timeout.Minimum, WSMetadata.Extensions.Inlet.Cryo.Timeout.Maximum);
                qtyProvider.SetRawValue(this.txtPCMCryoTemp, inlet.Setpoints.Cryo.UseTemp);
                this.chkPCMCryoTimeoutOn.Checked = (inlet.Setpoints.Cryo.TimeoutDetection == OnOffState.On);
                qtyProvider.SetRawValue(this.txtPCMCryoTimeout, inlet.Setpoints.Cryo.Timeout);
                this.chkPCMCryoFaultOn.Checked = (inlet.Setpoints.Cryo.FaultDetection == OnOffState.On);
            }

            PCMTemperatureRamp.SetValueRange(tempMin,
                            WSMetadata.Supplier.Current.Inlet.PTV.Temperatures.Maximum);
            qtyProvider.SetDGMaximumValue(PCMTemperatureRamp.Rates, WSMetadata.Supplier.Current.Inlet.PTV.TemperatureRamps.Maximum);

            this.spactHeaterTemp.SetpointTurnedOn = (inlet.Setpoints.Temperature.State == OnOffState.On);
            // The ramp is laid out against the GC's current run time.
            this.PCMTemperatureRamp.SetRamps(inlet.Setpoints.Temperature, RampEventType.RampUsingNone, m_GC.RunTime());

            // The pneumatics on/off state comes from the module's SeptumPurge signal state, not
            // from the method setpoints; Extract writes it back the same way.
            this.spactPneumatics.SetpointTurnedOn = (OnOffState.On == this.m_PCM.GetState(SignalID.SeptumPurge));
            // With NA, EnablePressureFlowFields cannot return early, and its NA checks stop the
            // stale on-screen value from overwriting the stored setpoints assigned just below.
            m_controlMode = PneumaticControlMode.NA; // force the enabling of the database values
            this.cboPPControlMode.SelectedItem = WrapEnum<PneumaticControlMode>.GetItem(this.cboPPControlMode.Items, inlet.Setpoints.ControlMode);
            m_pressureSetpoint = inlet.Setpoints.Pressure.InitialValue;
            m_flowSetpoint = inlet.Setpoints.TotalFlow;
            // Must run after both stored setpoints are assigned, because it copies one of them
            // into spactPneumatics.
            this.EnablePressureFlowFields();
        }

        /// <summary>
        /// Extract a gcinlet from the editor controls.
        /// </summary>
        public override void Extract()
        {
            // Writes into the module's own method object. Defaults fill any missing parts, and the
            // result is assigned back in case a new one was created.
            InletMethod gcinlet = m_PCM.Method;
            this.SetDefaultSetpoints(ref gcinlet);
            this.m_PCM.Method = gcinlet;

            // Only the displayed mode is read from the control; the other setpoint keeps the value
            // last stored for it.
            if (m_controlMode == PneumaticControlMode.Flow)
            {
                this.m_flowSetpoint = spactPneumatics.Setpoint;
            }
            else
            {
                this.m_pressureSetpoint = spactPneumatics.Setpoint;
            }
            
            // GetWSDLRamps replaces the Temperature object, so its State must be set after this
            // assignment.
            gcinlet.Setpoints.Temperature = this.PCMTemperatureRamp.GetWSDLRamps();
            gcinlet.Setpoints.Temperature.State = this.spactHeaterTemp.SetpointTurnedOn ? OnOffState.On : OnOffState.Off;
            this.m_PCM.SetState(SignalID.SeptumPurge, this.spactPneumatics.SetpointTurnedOn ? OnOffState.On : OnOffState.Off);
			gcinlet.Setpoints.Pressure.InitialValue = m_pressureSetpoint;
            gcinlet.Setpoints.TotalFlow = m_flowSetpoint;
            // Cryo values are written from the controls whether or not the module reports cryo
            // present.
            gcinlet.Setpoints.Cryo.UseCryo = (this.chkPCMCryoOn.Checked ? OnOffState.On : OnOffState.Off);
            gcinlet.Setpoints.Cryo.UseTemp = qtyProvider.GetRawValue(this.txtPCMCryoTemp);
            gcinlet.Setpoints.Cryo.TimeoutDetection = (this.chkPCMCryoTimeoutOn.Checked ? OnOffState.On : OnOffState.Off);
            gcinlet.Setpoints.Cryo.Timeout = qtyProvider.GetRawValue(this.txtPCMCryoTimeout);
            gcinlet.Setpoints.Cryo.FaultDetection = (this.chkPCMCryoFaultOn.Checked ? OnOffState.On : OnOffState.Off);
            gcinlet.Setpoints.Cryo.QuickCool = OnOffState.Off; //Not settable on the GC UI
            
            // take care of the aux partner
            m_PCM.UpdatePCMColumn(this.m_controlMode);
        }

        /// <summary>
        /// Run-time attempted validation
        /// </summary>
        /// <param name="sender">object doing the validation</param>
        /// <param name="e">validation event info</param>
        private void txtEditor_Validating(object sender, CancelEventArgs e)
        {
            // If Extract throws for any reason, validation is cancelled, which keeps focus on the
            // control being validated.
            try
            {
                this.Extract();

            }
            catch
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// PCM label
        /// </summary>
        public override string Label
        {
            get
            {
                // With channel partner labels, the module name is used, and reading this property
                // also updates the heading label.
                if (this.m_PCM.HasChannelPartnerLabels)
                {
                    this.PCMInlet.Text = this.m_PCM.Name;
                    return this.m_PCM.Name;
                }
                else
                    return i18N.LabelPCM;
            }
        }
        /// <summary>
        /// PCM help topic
        /// </summary>
        public override string HelpTopic
        {
            get
            {
                return "Acquisition/inlet/PCM/pcm_pressurecontrolmodule.htm";
            }
        }

        /// <summary>
        /// Implement IGCSubcomponentEditor.InitializeSubcomponent
        /// </summary>
        /// <param name="gc"></param>
        /// <param name="component"></param>
        public void InitializeSubcomponent(GasChromatograph gc, GCComponent component)
        {
            // Must come before the GC assignment, whose setter reads m_PCM. If component is not a
            // GCPcmInlet, `as` yields null.
            this.m_PCM = component as GCPcmInlet;
            this.GC = gc;
        }

        //******************  configuration specific control arrangement *****************************
        /// <summary>
        /// Set the setpoint ranges
        /// </summary>
        private void SetConfigDependentLimits()
        {
            if (m_PCM == null) { return; }

            // In Flow mode the limits come from the module's SeptumPurge flow range instead of the
            // metadata pressure range.
            ValueRange r = m_PCM.FlowRange(SignalID.SeptumPurge);
            spactPneumatics.SetSetpointRange(r.Minimum, r.Maximum);
        }

        private void EnablePressureFlowFields()
        {
            // Requires a selected item; SetEditor always selects the method's mode before calling
            // this.
            Agilent.Analytical.WS7890.Client.PneumaticControlMode newControlMode = ((WrapEnum<PneumaticControlMode>)this.cboPPControlMode.SelectedItem).Value;
            // Reselecting the same mode leaves the setpoint, units and ranges unchanged.
            if (newControlMode == m_controlMode) { return; }

            // Read before the units change, so the value saved belongs to the mode being left.
            double oldSetpoint = spactPneumatics.Setpoint;

            qtyProvider.SetUnitsType(this.spactPneumatics,
                newControlMode == PneumaticControlMode.Flow ?
                    UnitsTypes.Flow : UnitsTypes.Pressure);

            if (newControlMode == PneumaticControlMode.Flow)
            {
                // Example: switching Pressure to Flow with 25 on screen stores 25 in
                // m_pressureSetpoint, then shows m_flowSetpoint under the flow limits. When the
                // old mode is NA, the fresh values loaded by SetEditor are kept.
                if (m_controlMode != PneumaticControlMode.NA)
                {
                    m_pressureSetpoint = oldSetpoint;
                }
                spactPneumatics.SetpointText = u18N.FLOW + ":";
                spactPneumatics.Setpoint = m_flowSetpoint;
                SetConfigDependentLimits();        
            }
            else
            {
                if (m_controlMode != PneumaticControlMode.NA)
                {
                    m_flowSetpoint = oldSetpoint;
                }
                spactPneumatics.SetpointText = u18N.PRESSURE + ":";
                spactPneumatics.Setpoint = m_pressureSetpoint;
                spactPneumatics.SetSetpointRange(WSMetadata.Supplier.Current.Inlet.PP.Pressures.Minimum,
                                                        WSMetadata.Supplier.Current.Inlet.PP.Pressures.Maximum);

            }

            // Updated last, so the NA checks above still see the previous mode.
            m_controlMode = newControlMode;
        }

        /// <summary>
        /// Refreshes the pneumatics fields first, then reports the change so the parent sees the
        /// new mode.
        /// </summary>
        private void cboPPControlMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            EnablePressureFlowFields();

            this.OnStateChanged(e);
        }

    }
}
