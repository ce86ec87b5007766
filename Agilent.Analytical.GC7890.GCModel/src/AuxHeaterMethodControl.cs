/*
 * Provides a Windows Forms editor for an auxiliary heater's temperature ramp within a GC method,
 * plus cryo parameters when the heater has them. InitializeSubcomponent stores the heater and then
 * assigns GC. The GC setter fills the controls from the heater's stored method through
 * SetDefaultSetpoints and SetEditor. Extract later builds a fresh method from the controls and
 * writes it back to the heater. While SetEditor or Extract runs, m_noEvents suppresses graph
 * redraws and the Selected event. DistributeStatusInfo pushes live actual temperatures into the
 * setpoint field and switches it to the online look the first time.
 */
using System;
using System.Windows.Forms;
using Agilent.Analytical.UIShared;
using Agilent.Analytical.GC7890;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
    public class AuxHeaterMethodControl : GCComponentEditor, IGCSubcomponentEditor, IGraphClient
    {
        /// <summary>
        /// Set by InitializeSubcomponent; when it is null the GC setter hides the control and
        /// Extract returns without doing anything.
        /// </summary>
        private AuxHeater m_aux;
        /// <summary>
        /// True while controls are filled or read in code, so those changes do not redraw the graph
        /// or raise Selected.
        /// </summary>
        private bool m_noEvents = false;

        public event EventHandler<EventArgs> Selected;
        /// <summary>
        /// Only stored and returned through IsSticky; nothing else in this class reads it.
        /// </summary>
        private bool m_isSticky = false;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpAuxSetpoints;
        private Agilent.Analytical.GC7890.Ramp rampEditor;
        private System.Windows.Forms.Label lblName;
        private Agilent.Analytical.UIShared.QuantityProvider qtyProvider;
        private Agilent.Analytical.UIShared.SetpointAndActual spactHeaterTemp;
        private ctlCryoParameters cryoParameters;

        public AuxHeaterMethodControl()
        {
            try
            {
                InitializeComponent();
                spactHeaterTemp.HeadingRowHeight = 16;
                qtyProvider.StartupBinding();

                this.rampEditor.SetLinkedField(this.spactHeaterTemp);
                this.qtyProvider.StateChanged += delegate(object sender, EventArgs e) { this.OnStateChanged(e); };
                this.rampEditor.RampChanged += delegate { if (!this.m_noEvents) { this.theMethodEditor.theGraph.Redraw(this); } };
                this.rampEditor.Enter += new EventHandler(HandleEntering);
            }
            catch (Exception ex)
            {
                // Shows the full exception text, then rethrows so construction still fails.
                MessageBox.Show(ex.ToString(), "AuxHeaterMethod CTOR failure!");
                throw;
            }
        }
        /// <summary>
        /// Height and header are reset after SetActualsLookAndFeel, so the field keeps the 16-pixel
        /// heading row from the constructor and an empty setpoint header.
        /// </summary>
        private void SetupActuals(bool isOnline)
        {
            theMethodEditor.SetActualsLookAndFeel(isOnline, new Agilent.Analytical.UIShared.SetpointAndActual[1] { spactHeaterTemp }, qtyProvider);
            this.spactHeaterTemp.HeaderSetpointText = string.Empty;
            this.spactHeaterTemp.HeadingRowHeight = 16;
        }
        public override void DistributeStatusInfo(Agilent.Analytical.WS7890.Client.StatusEx statusEx)
        {
            // The first status update switches the field to the online look; later updates only
            // copy the value.
            if (!this.spactHeaterTemp.HasActual)
            {
                this.SetupActuals(true);
            }
            // Indexes the status by the heater's Id, so m_aux must already be set.
            spactHeaterTemp.Actual = statusEx.status.ThermalAux[m_aux.Id].Actual;
        }

        private void HandleEntering(object sender, EventArgs e)
        {
            if (this.m_noEvents)
            {
                return;
            }
            // Runs when the ramp editor gains focus; it registers this control with the graph and
            // then notifies Selected subscribers.
            this.theMethodEditor.theGraph.Register(this);
            if (null != this.Selected)
            {
                this.Selected(this, EventArgs.Empty);
            }
        }

        public override bool ValidateChildren()
        {
            return this.qtyProvider.AreOK();
        }

        public override MethodEditor theMethodEditor
        {
            set
            {
                base.theMethodEditor = value;
                // Each time a method editor is assigned, the field gets the offline look until
                // status arrives.
                SetupActuals(false);
            }
        }

        public override GasChromatograph GC
        {
            set
            {
                // A null GC is ignored. Without a heater the control is hidden and m_GC is not
                // stored.
                if (null != value)
                {
                    if (null == this.m_aux)
                    {
                        this.Visible = false;
                        return;
                    }
                    this.Visible = true;
                    m_GC = value;

                    // Passing meth by ref lets defaults replace a null method. The replacement is
                    // only displayed and is not stored back into m_aux here.
                    AuxThermalZoneMethod meth = this.m_aux.MethodAuxT;
                    SetDefaultSetpoints(ref meth);
                    SetEditor(meth);    // This does the actual work (it's cleaner that way)
                }
            }
        }

        /// <summary>
        /// Make a default aux method (if there isn't one already).
        /// The CTOR for the AuxMethod object doesn't supply defaults
        /// because we don't want every object to be persisted - we only
        /// want those instances that get changed (to reduce bandwidth usage).
        /// </summary>
        /// <param name="aux">An <see cref="AuxThermalZoneMethod"/> object.</param>
        private void SetDefaultSetpoints(ref AuxThermalZoneMethod aux)
        {
            if (null == aux)
            {
                aux = new AuxThermalZoneMethod();
                aux.DeterminesReadiness = true;
            }
            if (null == aux.Temperature)
            {
                aux.Temperature = new RampControl();
                aux.Temperature.InitialHoldTime = 0.0;
                aux.Temperature.InitialValue = 0.0;
                aux.Temperature.State = OnOffState.Off;     // default: method doesn't use the aux
            }
        }

        /// <summary>
        /// Fill the editor's input fields with values from the Method File.
        /// </summary>
        /// <param name="aux">An <see cref="AuxThermalZoneMethod"/> object.</param>
        private void SetEditor(AuxThermalZoneMethod aux)
        {
            m_noEvents = true;

            this.rampEditor.SetValueRange(m_aux.MinimumTemperature, m_aux.MaximumTemperature);
            qtyProvider.SetRange(this.rampEditor.Rates, 0.0, this.m_aux.MaximumRampRate);

            this.lblName.Text = this.m_aux.NameAndType;
            this.spactHeaterTemp.SetpointTurnedOn = (aux.Temperature.State == OnOffState.On);
            int rampsToUse;
            // A Fixed heater gets no ramps, otherwise three. A specified MaxRate of zero or less
            // also forces zero; for example, a variable heater with MaxRate 0 gets zero ramps and
            // its ramp editor is hidden below.
            if (m_aux.VariableAuxT.Type == PositionID.Fixed)
            {
                rampsToUse = 0;
            }
            else
            {
                rampsToUse = 3;
            }

            if (m_aux.VariableAuxT.MaxRateSpecified && (m_aux.VariableAuxT.MaxRate <= 0))
            {
                rampsToUse = 0;
            }
            rampEditor.SetRamps(aux.Temperature, rampsToUse, m_GC.RunTime());
            if (m_aux.HasCryo)
            {
                this.cryoParameters.CryoType = m_aux.VariableAuxT.CryoType;
                this.cryoParameters.EnableAuxThermalFields(m_aux.HeaterType);
                this.cryoParameters.Setpoints = aux.CryoSetpoints;
                // Cryo use temperatures are limited to 0–200, and the cold trap runs from the
                // heater's minimum up to 200.
                this.cryoParameters.SetUseTempLimits(0.0, 200.0);
                this.cryoParameters.SetTimeoutLimits(Agilent.Analytical.GC7890.WSMetadata.Extensions.Oven.Cryo.Timeout.Minimum, Agilent.Analytical.GC7890.WSMetadata.Extensions.Oven.Cryo.Timeout.Maximum);
                this.cryoParameters.SetColdTrapLimits(m_aux.MinimumTemperature, 200.0);
                // The height fits the lowest visible section plus a 20-pixel margin; the width is
                // changed only when there is no cryo section.
                this.Height = this.cryoParameters.Bottom + 20;
            }
            else
            {
                this.cryoParameters.Visible = false;
                this.Height = this.rampEditor.Bottom + 20;
                this.Width = this.rampEditor.Right + 20;
            }
            if (rampsToUse <= 0)
            {
                this.rampEditor.Visible = false;
            }
            m_noEvents = false;
        }

        public override void Extract()
        {
            if (null == this.m_aux)
            {
                return;
            }
            this.m_noEvents = true;

            // The old method supplies only its CryoSetpoints object. The control writes the cryo
            // values into that object, which is then moved onto the new method.
            AuxThermalZoneMethod oldVariableMethod = m_aux.MethodAuxT;
            if (null == oldVariableMethod)
            {
                SetDefaultSetpoints(ref oldVariableMethod);
            }
            AuxThermalZoneMethod newMethod = null;
            // Starting from null makes SetDefaultSetpoints build a fresh method with
            // DeterminesReadiness true, and the next line replaces its Temperature ramp.
            SetDefaultSetpoints(ref newMethod);

            newMethod.Temperature = this.rampEditor.GetWSDLRamps();
            newMethod.Temperature.State = (this.spactHeaterTemp.SetpointTurnedOn ? OnOffState.On : OnOffState.Off);

            cryoParameters.GetSetpoints(oldVariableMethod.CryoSetpoints);
            newMethod.CryoSetpoints = oldVariableMethod.CryoSetpoints;
            // Replaces the heater's whole method rather than editing the old one in place.
            m_aux.MethodAuxT = newMethod;

            this.m_noEvents = false;
        }

        public void InitializeSubcomponent(GasChromatograph gc, GCComponent component)
        {
            // A component that is not an AuxHeater yields null, so the GC setter hides the
            // control. m_aux must be set before GC because the setter reads it.
            this.m_aux = component as AuxHeater;
            this.GC = gc;
        }

        public override string HelpTopic
        {
            get
            {
                return "Acquisition/auxiliary/aux_temperatureparameters.htm";
            }
        }

        public string DisplayName
        {
            // Throws if no heater has been set.
            get { return this.m_aux.Name; }
        }

        /// <summary>
        /// When the user changes a ramp value, this method updates the ramp-only graph.
        /// </summary>
        public void RegraphRequest()
        {
            RampProgram ramps = this.rampEditor.ReadRamps();
            // Copying InitialValue into PostRunValue makes the graphed ramp end flat at its
            // starting value.
            ramps.PostRunValue = ramps.InitialValue;        // The graph likes to see all ramps going flat
            this.theMethodEditor.theGraph.SetOtherRamp(ramps, UnitsTypes.Temperature);
        }

        public bool IsSticky
        {
            get { return this.m_isSticky; }
            set { this.m_isSticky = value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The quantity provider gives both the setpoint field and the ramp editor
        /// temperature units and a 0–400 range; SetEditor later narrows the ramp editor's range to
        /// the heater's limits.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuxHeaterMethodControl));
            this.grpAuxSetpoints = new System.Windows.Forms.GroupBox();
            this.spactHeaterTemp = new Agilent.Analytical.UIShared.SetpointAndActual();
            this.lblName = new System.Windows.Forms.Label();
            this.rampEditor = new Agilent.Analytical.GC7890.Ramp();
            this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
            this.cryoParameters = new ctlCryoParameters();
            this.grpAuxSetpoints.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpAuxSetpoints
            // 
            this.grpAuxSetpoints.Controls.Add(this.cryoParameters);
            this.grpAuxSetpoints.Controls.Add(this.spactHeaterTemp);
            this.grpAuxSetpoints.Controls.Add(this.lblName);
            this.grpAuxSetpoints.Controls.Add(this.rampEditor);
            resources.ApplyResources(this.grpAuxSetpoints, "grpAuxSetpoints");
            this.grpAuxSetpoints.MinimumSize = new System.Drawing.Size(900, 0);
            this.grpAuxSetpoints.Name = "grpAuxSetpoints";
            this.grpAuxSetpoints.TabStop = false;
            // 
            // spactHeaterTemp
            // 
            this.qtyProvider.SetA0_UnitsType(this.spactHeaterTemp, UnitsTypes.Temperature);
            this.spactHeaterTemp.Actual = 0.0;
            this.spactHeaterTemp.ActualBackColor = System.Drawing.SystemColors.Control;
            this.spactHeaterTemp.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.spactHeaterTemp, "spactHeaterTemp");
            this.spactHeaterTemp.ActualForeColor = System.Drawing.SystemColors.WindowText;
            this.spactHeaterTemp.ActualTurnedOn = true;
            this.spactHeaterTemp.CanTurnOff = true;
            this.spactHeaterTemp.LabelLocation = SetpointLabelLocation.Top;
            this.qtyProvider.SetMaximumValue(this.spactHeaterTemp, 400.0);
            this.qtyProvider.SetMinimumValue(this.spactHeaterTemp, 0.0);
            this.spactHeaterTemp.Name = "spactHeaterTemp";
            this.spactHeaterTemp.Setpoint = 0.0;
            this.spactHeaterTemp.SetpointBackColor = System.Drawing.SystemColors.Window;
            this.spactHeaterTemp.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spactHeaterTemp.SetpointForeColor = System.Drawing.SystemColors.WindowText;
            this.spactHeaterTemp.SetpointTurnedOn = true;
            this.spactHeaterTemp.ShowActualHeader = true;
            this.spactHeaterTemp.ShowHeaders = true;
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // rampEditor
            // 
            this.qtyProvider.SetA0_UnitsType(this.rampEditor, UnitsTypes.Temperature);
            resources.ApplyResources(this.rampEditor, "rampEditor");
            this.qtyProvider.SetMaximumValue(this.rampEditor, 400.0);
            this.qtyProvider.SetMinimumValue(this.rampEditor, 0.0);
            this.rampEditor.Name = "rampEditor";
            this.rampEditor.PostRunExists = false;
            this.rampEditor.RunTime = 0.0;
            // 
            // qtyProvider
            // 
            this.qtyProvider.Errors = null;
            this.qtyProvider.Tools = null;
            // 
            // cryoParameters
            // 
            resources.ApplyResources(this.cryoParameters, "cryoParameters");
            this.cryoParameters.Name = "cryoParameters";
            // 
            // AuxHeaterMethodControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpAuxSetpoints);
            this.Name = "AuxHeaterMethodControl";
            resources.ApplyResources(this, "$this");
            this.grpAuxSetpoints.ResumeLayout(false);
            this.grpAuxSetpoints.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
