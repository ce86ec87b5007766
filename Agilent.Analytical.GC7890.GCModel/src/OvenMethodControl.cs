using System;
using System.Drawing;
using System.Windows.Forms;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
    using Agilent.Analytical.UIShared;
    using System.Diagnostics;

    /// <summary>Oven method editor</summary>
    public class OvenMethodControl : GCComponentEditor, IGCSubcomponentEditor, IGraphClient
    {
        #region fields
        static TraceSource tsME = new TraceSource("ME7890:", System.Diagnostics.SourceLevels.Off);
        static bool s_validating = false;
        int m_maxRamps = 20;
        Color noOverrideColor = Color.Transparent;
        #endregion

        #region designer
        private System.ComponentModel.IContainer components;
        private Agilent.Analytical.GC7890.Ramp rampEditor;
        private System.Windows.Forms.Label lblPostRun;
        private System.Windows.Forms.TextBox txtPRHold;
        private System.Windows.Forms.Label lblEquibTime;
        private System.Windows.Forms.TextBox txtEquibTime;
        private QuantityProvider qtyProvider;
        private System.Windows.Forms.CheckBox chkOverrideTempLimits;
        private System.Windows.Forms.TextBox txtOvenMax;
        private System.Windows.Forms.Label lblMaxOvenTemp;
        private SetpointAndActual spactHeaterTemp;
        private ctlCryoParameters cryoParameters;
        private System.Windows.Forms.Label lblLowTempWarning;

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            // Shutdown only runs when disposing with a designer container, which
            // InitializeComponent always creates.
            if (disposing && components != null)
            {
                Shutdown();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OvenMethodControl));
            this.lblPostRun = new System.Windows.Forms.Label();
            this.lblEquibTime = new System.Windows.Forms.Label();
            this.txtEquibTime = new System.Windows.Forms.TextBox();
            this.txtPRHold = new System.Windows.Forms.TextBox();
            this.rampEditor = new Agilent.Analytical.GC7890.Ramp();
            this.qtyProvider = new QuantityProvider(this.components);
            this.txtOvenMax = new System.Windows.Forms.TextBox();
            this.spactHeaterTemp = new SetpointAndActual();
            this.chkOverrideTempLimits = new System.Windows.Forms.CheckBox();
            this.lblMaxOvenTemp = new System.Windows.Forms.Label();
            this.cryoParameters = new ctlCryoParameters();
            this.lblLowTempWarning = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblPostRun
            // 
            resources.ApplyResources(this.lblPostRun, "lblPostRun");
            this.lblPostRun.Name = "lblPostRun";
            // 
            // lblEquibTime
            // 
            resources.ApplyResources(this.lblEquibTime, "lblEquibTime");
            this.lblEquibTime.Name = "lblEquibTime";
            // 
            // txtEquibTime
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtEquibTime, UnitsTypes.Time);
            resources.ApplyResources(this.txtEquibTime, "txtEquibTime");
            this.qtyProvider.SetMaximumValue(this.txtEquibTime, 999.99);
            this.qtyProvider.SetMinimumValue(this.txtEquibTime, 0.0);
            this.txtEquibTime.Name = "txtEquibTime";
            // 
            // txtPRHold
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtPRHold, UnitsTypes.Time);
            resources.ApplyResources(this.txtPRHold, "txtPRHold");
            this.qtyProvider.SetMaximumValue(this.txtPRHold, 999.99);
            this.qtyProvider.SetMinimumValue(this.txtPRHold, 0.0);
            this.txtPRHold.Name = "txtPRHold";
            // 
            // rampEditor
            // 
            this.qtyProvider.SetA0_UnitsType(this.rampEditor, UnitsTypes.Temperature);
            resources.ApplyResources(this.rampEditor, "rampEditor");
            this.qtyProvider.SetMaximumValue(this.rampEditor, 400.0);
            this.qtyProvider.SetMinimumValue(this.rampEditor, 0.0);
            this.rampEditor.Name = "rampEditor";
            this.rampEditor.PostRunExists = true;
            this.rampEditor.ReadOnly = false;
            this.rampEditor.RunTime = 0.0;
            // 
            // qtyProvider
            // 
            this.qtyProvider.Errors = null;
            this.qtyProvider.Tools = null;
            // 
            // txtOvenMax
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtOvenMax, UnitsTypes.Temperature);
            resources.ApplyResources(this.txtOvenMax, "txtOvenMax");
            this.qtyProvider.SetMaximumValue(this.txtOvenMax, 400.0);
            this.qtyProvider.SetMinimumValue(this.txtOvenMax, 0.0);
            this.txtOvenMax.Name = "txtOvenMax";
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
            this.spactHeaterTemp.LabelLocation = SetpointLabelLocation.Left;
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
            // chkOverrideTempLimits
            // 
            resources.ApplyResources(this.chkOverrideTempLimits, "chkOverrideTempLimits");
            this.chkOverrideTempLimits.Name = "chkOverrideTempLimits";
            this.chkOverrideTempLimits.UseVisualStyleBackColor = true;
            // 
            // lblMaxOvenTemp
            // 
            resources.ApplyResources(this.lblMaxOvenTemp, "lblMaxOvenTemp");
            this.lblMaxOvenTemp.Name = "lblMaxOvenTemp";
            // 
            // cryoParameters
            // 
            resources.ApplyResources(this.cryoParameters, "cryoParameters");
            this.cryoParameters.Name = "cryoParameters";
            // 
            // lblLowTempWarning
            // 
            resources.ApplyResources(this.lblLowTempWarning, "lblLowTempWarning");
            this.lblLowTempWarning.ForeColor = System.Drawing.Color.DarkRed;
            this.lblLowTempWarning.Name = "lblLowTempWarning";
            // 
            // OvenMethodControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblLowTempWarning);
            this.Controls.Add(this.cryoParameters);
            this.Controls.Add(this.lblEquibTime);
            this.Controls.Add(this.spactHeaterTemp);
            this.Controls.Add(this.txtOvenMax);
            this.Controls.Add(this.lblMaxOvenTemp);
            this.Controls.Add(this.chkOverrideTempLimits);
            this.Controls.Add(this.lblPostRun);
            this.Controls.Add(this.txtPRHold);
            this.Controls.Add(this.txtEquibTime);
            this.Controls.Add(this.rampEditor);
            this.Name = "OvenMethodControl";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region public
        /// <summary>Constructor</summary>
        public OvenMethodControl()
        {
            InitializeComponent();
            // The designer text is kept so EvaluateMinimumTemperature can add the limit to it
            // without losing the base wording.
            lblLowTempWarning.Tag = lblLowTempWarning.Text;

            // Station Editor does not paint spact controls with a fancy header background.
            // It just draws the headers on white.
            // Here we fix the height of the per-channel heading row to make it work out better.
            spactHeaterTemp.HeadingRowHeight = 16f;

            Agilent.Analytical.GC7890.Utility.ReorderControls(this);

            qtyProvider.StartupBinding(); // workaround bug in WPF analog, which will fix itself when moving code to there.

            // Links the ramp editor to the setpoint control so the initial temperature is edited
            // in both places.
            rampEditor.SetLinkedField(spactHeaterTemp);

            // Indeterminate marks the first load; SetEditor replaces it with the saved value.
            // Subscribing comes afterwards so this assignment raises no handler.
            chkOverrideTempLimits.CheckState = CheckState.Indeterminate;
            Subscribe(true);
        }
        
        /// <summary>EditorHost when the editor is hosted</summary>
        public override MethodEditor theMethodEditor
        {
            get { return base.theMethodEditor; }
            set
            {
                base.theMethodEditor = value;
                // The editor was just attached, so the actuals start in offline style until status
                // arrives.
                SetupActuals(false);
            }
        }
        #endregion

        #region private

        #region events, even handlers
        void Subscribe(bool subscribing)
        {
            if (subscribing)
            {
                rampEditor.RampChanged += Oven_RampChanged;
                txtPRHold.Validated += new System.EventHandler(this.txtPRHold_Validated);
                chkOverrideTempLimits.CheckStateChanged += chkOverrideTempLimits_CheckStateChanged;
                qtyProvider.StateChanged += new EventHandler<EventArgs>(qtyProvider_StateChanged);
                txtOvenMax.Validated += txtOvenMax_Validated;
            }
            else
            {
                rampEditor.RampChanged -= Oven_RampChanged;
                txtPRHold.Validated -= new System.EventHandler(this.txtPRHold_Validated);
                chkOverrideTempLimits.CheckStateChanged -= chkOverrideTempLimits_CheckStateChanged;
                qtyProvider.StateChanged -= new EventHandler<EventArgs>(qtyProvider_StateChanged);
                txtOvenMax.Validated -= txtOvenMax_Validated;
            }
        }
        #endregion

        #region actual-setpoint pair
        /// <summary>
        /// Add behavior so when user checks the check box that
        /// OvenMax > ColumnMax we update the actual-setpoint maximums accordingly. 
        /// </summary>
        void txtOvenMax_Validated(object sender, EventArgs e)
        {
            double maxTemp = qtyProvider.GetRawValue(txtOvenMax);
            m_GC.OvenMaxTemperature = maxTemp;
            // The ramp ceiling follows the typed oven max at once, so setpoints up to the new
            // maximum are accepted before Extract runs.
            rampEditor.ValueMax = maxTemp;          // so you won't get an Alert if typing a desired setpoint that you're about to increase the oven max temp to
            // Without the override the setpoint ceiling is the lower of the typed oven max and the
            // lowest column maximum. Example: oven max 400 and columns rated 325 and 350 give 325;
            // with the box checked it becomes 400.
            spactHeaterTemp.SetpointMaximum = chkOverrideTempLimits.Checked ? maxTemp : Math.Min(maxTemp, m_GC.GCColumns.MinimumColumnMaxTemp());
        }

        void UpdateOvenMaxLimits()
        {
            // Checked allows up to the ultimate oven maximum; unchecked allows only up to the
            // maximum the columns permit.
            qtyProvider.SetRange(txtOvenMax,
                WSMetadata.Supplier.Current.Oven.MaximumTemperatureLimit.Minimum,
                chkOverrideTempLimits.Checked ? m_GC.UltimateMaxOvenMaxTemperature() : m_GC.MaximumOvenMaxTemperature());
        }
        #endregion

        #region ramp table
        private void Oven_RampChanged(object sender, Ramp.RampChangeEventArgs e)
        {
            // s_validating is static, so the guard is shared by every open oven editor: while one
            // instance is validating, a RampChanged on any other instance is dropped too. It stops
            // a ramp change raised during Extract from re-entering the same handler.
            if (s_validating)
                return;
            s_validating = true;
            // Any exception from extracting or redrawing is swallowed here, so a half-built model
            // or an absent graph does not abort the ramp edit; the finally always clears the
            // guard, even on failure.
            try { txtPRHold_Validated(sender, EventArgs.Empty); }
            catch (Exception) { }
            finally { s_validating = false; }
        }
        #endregion

        void qtyProvider_StateChanged(object sender, EventArgs e)
        {
            OnStateChanged(e);
        }
        #endregion

        #region traffic cop
        /// <summary>
        /// The inherited base class calls SetupActuals with isOnline = true if the method editor is hosted on the view manager thread.
        /// </summary>
        void SetupActuals(bool isOnline)
        {
            theMethodEditor.SetActualsLookAndFeel(isOnline, new SetpointAndActual[] { spactHeaterTemp }, qtyProvider);
            spactHeaterTemp.HeaderSetpointText = string.Empty;
            spactHeaterTemp.HeadingRowHeight = 16f;
        }

        /// <summary>Display actuals when my page is taking direction from the host</summary>
        public override void DistributeStatusInfo(WS7890.Client.StatusEx statusEx)
        {
            // The first status update switches the actual display to the online look.
            if (!spactHeaterTemp.HasActual)
            {
                SetupActuals(true);
            }

            spactHeaterTemp.Actual = statusEx.status.Oven.Actual;
        }

        /// <summary>Adjust the GUI to the methods restrictions</summary>
        private void txtPRHold_Validated(object sender, EventArgs e)
        {
            Extract();
            theMethodEditor.theGraph.RedrawAll();
        }

        /// <summary>
        /// Add behavior so when user checks the check box that
        /// OvenMax > ColumnMax we update the actual-setpoint maximums accordingly. 
        /// </summary>
        void chkOverrideTempLimits_CheckStateChanged(object sender, EventArgs e)
        {
            // The first call records the normal fore colour so unchecking can restore it.
            // Transparent is the marker for "not yet captured".
            if (noOverrideColor == Color.Transparent)
                noOverrideColor = chkOverrideTempLimits.ForeColor;

            UpdateOvenMaxLimits();
            // We need to update the setpoint value ranges to check if the new one reduces the setpoint (to conform)
            txtOvenMax_Validated(null, null);
            chkOverrideTempLimits.ForeColor = chkOverrideTempLimits.Checked ? Color.Maroon : noOverrideColor;
            // A new Font is made on every state change, and Checked is false when the state is
            // Indeterminate, so that state draws like unchecked.
            chkOverrideTempLimits.Font = new Font(chkOverrideTempLimits.Font, chkOverrideTempLimits.Checked ? FontStyle.Bold : FontStyle.Regular);
        }

        /// <summary>
        /// We need to be able to change txtOvenMax limitations right away when the checkbox is checked and unchecked.
        /// We need this because of the lambda expression based binding
        /// </summary>
        public override bool ValidateChildren()
        {
            // The oven-max range is refreshed before checking so the current override state is
            // used.
            UpdateOvenMaxLimits();
            return qtyProvider.AreOK();
        }

        /// <summary>
        /// Unsubscribes from the events and releases the model references when the control is disposed.
        /// </summary>
        void Shutdown()
        {
            Subscribe(false);
            m_GC = null;
            m_gcOven = null;
        }

        GCOven m_gcOven;
        public override GasChromatograph GC
        {
            set
            {
                if (value != null)
                {
                    // The z-order is adjusted only when the first GC is attached; later GC
                    // assignments leave the layout as it is.
                    if (m_GC == null)
                    {
                        // The Ramp editor has an empty DataGridView.  The htmldocument will go in front.  To make
                        // the width work out right we need to send the ramp editor to the back so it doesn't eat the
                        // available width so the text boxes will be right justified
                        rampEditor.SendToBack();
                        txtPRHold.BringToFront();
                        lblPostRun.BringToFront();
                    }
                    base.GC = value;
                    if (m_GC != null)
                        SetEditor(m_GC.OvenParameters);
                    // Runs every time a GC is assigned, so the oven is registered again with the
                    // graph after switching pages.
                    theMethodEditor.theGraph.RegisterOven(this); // need to clear the oven when shutting down (switching pages) and therefore need to Renew
                }
            }
        }
        public override string Label { get { return i18N.LabelOven; } }
        public override string HelpTopic { get { return "Acquisition/oven/oven.htm"; } }
        public override void Renew()
        {
            // A read-only page does not renew its model.
            if (!ReadOnlyMode)
                base.Renew();
        }
        #endregion

        #region control implementation
        /// <summary>Updated the GC control view from it's data</summary>
        /// <param name="ov">New data to use in synchronizing the view</param>
        void SetDefaultSetpoints(ref OvenMethod ov)
        {
            if (ov == null)
            {
                ov = new OvenMethod();
                ov.DeterminesReadiness = true;
                m_GC.OvenParameters = ov;
            }
            if (ov.Setpoints == null)
            {
                ov.Setpoints = new OvenMethodSetpoints();
                ov.Setpoints.EquilibrationTime = 3.0;
            }
            if (ov.Setpoints.Temperature == null)
            {
                ov.Setpoints.Temperature = new RampControl();
                ov.Setpoints.Temperature.InitialHoldTime = 1.0;
                ov.Setpoints.Temperature.InitialValue = 35.0;
                ov.Setpoints.Temperature.PostRunValue = 35.0;
                ov.Setpoints.Temperature.State = OnOffState.Off;
            }
        }

        /// <summary>Updated the GC control view from it's data</summary>
        /// <param name="ov">New data to use in synchronizing the view</param>
        void SetEditor(OvenMethod ov)
        {
            // m_maxRamps is only ever lowered here and is never set back to 20 within this
            // instance.
            if (Utility.GetModelNumberFull(m_GC.ContextualMethod) == Agilent.Analytical.GC7890.u18N.MODEL_7820A)
            {
                // The 7820A Oven runs slower so it has much fewer RAMPs as a function of the processor
                m_maxRamps = 5;
            }
            // These defaults repeat SetDefaultSetpoints. A null method gets created and stored on
            // m_GC, so viewing a GC with no oven method changes its model.
            if (ov == null)
            {
                ov = new OvenMethod();
                ov.DeterminesReadiness = true;
                m_GC.OvenParameters = ov;
            }
            if (ov.Setpoints == null)
            {
                ov.Setpoints = new OvenMethodSetpoints();
                ov.Setpoints.EquilibrationTime = 3.0;
            }
            if (ov.Setpoints.Temperature == null)
            {
                ov.Setpoints.Temperature = new RampControl();
                ov.Setpoints.Temperature.InitialHoldTime = 1.0;
                ov.Setpoints.Temperature.InitialValue = 35.0;
                ov.Setpoints.Temperature.PostRunValue = 35.0;
                ov.Setpoints.Temperature.State = OnOffState.Off;
            }

            try
            {
                // Any null along this chain is caught below, and the remaining cryo setup is
                // skipped without an error.
                GC_ConfigurationFixed fixedConfig = m_GC.ContextualMethod.configuration.GCConfiguration.Fixed;
                cryoParameters.CryoType = fixedConfig.CryoType;
                cryoParameters.Setpoints = ov.Setpoints;
                cryoParameters.SetUseTempLimits(WSMetadata.Extensions.Oven.Cryo.Used.Minimum, WSMetadata.Extensions.Oven.Cryo.Used.Maximum);
                cryoParameters.SetTimeoutLimits(WSMetadata.Extensions.Oven.Cryo.Timeout.Minimum, WSMetadata.Extensions.Oven.Cryo.Timeout.Maximum);
            }
            catch (System.NullReferenceException) { } // no configuration?

            qtyProvider.SetRawValue(txtOvenMax, m_GC.OvenMaxTemperature);
            qtyProvider.SetRawValue(txtPRHold, m_GC.PostRunTime);

            // In the databinding, we want the user to be able to see what it would be if they turned
            // on the checkbox and maxed it out, but we are not going to save it until they know what
            // they are doing.  Will have to watch out when SaveAs.
            if (chkOverrideTempLimits.CheckState == CheckState.Indeterminate)    // on the first entry, not clicks
            {
                chkOverrideTempLimits.CheckState = CheckState.Unchecked;
                // When the method never recorded the flag, the box stays unchecked; Extract always
                // marks it specified afterwards.
                if (ov.OverideColumnMaxTempSpecified)
                    chkOverrideTempLimits.Checked = ov.OverideColumnMaxTemp;
            }

            rampEditor.SetValueRange(m_GC.OvenMinTemperature, m_GC.OvenMaxTemperature);
            chkOverrideTempLimits.Text = string.Format(i18N.FMT_OverrideColumnMax,
                Units.RawToFormat(m_GC.MaximumOvenMaxTemperature(), UnitsTypes.Temperature, true));
            qtyProvider.SetDGMaximumValue(rampEditor.Rates, Utility.MaxOvenTempRateForOvenVoltage(m_GC.ContextualMethod));

            spactHeaterTemp.SetpointTurnedOn = ov.Setpoints.Temperature.State == OnOffState.On;
            qtyProvider.SetRawValue(txtEquibTime, ov.Setpoints.EquilibrationTime);
            spactHeaterTemp.Setpoint = ov.Setpoints.Temperature.InitialValue;
            rampEditor.SetRamps(ov.Setpoints.Temperature, m_maxRamps);

            // Called directly because the assignments above may leave the state unchanged and
            // raise no event. This applies the ranges, colour and font for the loaded state, and
            // it must follow the SetRawValue of txtOvenMax because it reads that value back.
            chkOverrideTempLimits_CheckStateChanged(null, null);
            EvaluateMinimumTemperature(ov.Setpoints);
        }
        void EvaluateMinimumTemperature(OvenMethodSetpoints setpoints)
        {
            // Only ramps that are turned on count toward the minimum; when the lowest one is below
            // the warmest column minimum, the warning shows that column minimum.
            double ovenMinimum = Utility.MinRampValue(setpoints.Temperature, includePostrun: true);
            double columnMin = m_GC.GCColumns.MaximumColumnMinTemp();
            if (ovenMinimum >= columnMin)
            {
                lblLowTempWarning.Visible = false;
                return;
            }
            lblLowTempWarning.Visible = true;
            lblLowTempWarning.BringToFront();
            // Tag holds the original label text from the constructor, so the suffix is rebuilt
            // from it each time instead of piling up. Example: "Below column minimum (60 °C)".
            lblLowTempWarning.Text = string.Format("{0} ({1})", lblLowTempWarning.Tag, Units.RawToFormat(columnMin, UnitsTypes.Temperature, true));
        }

        /// <summary>
        /// Push any changes made into the GC model
        /// </summary>
        public override void Extract()
        {
            OvenMethodSetpoints setpoints = null;
            if(m_GC != null && m_GC.OvenParameters != null)
                setpoints = m_GC.OvenParameters.Setpoints;
            // With no GC or no oven setpoints nothing is extracted; SetEditor is what creates
            // them.
            if (setpoints == null)
                return;

            setpoints.EquilibrationTime = qtyProvider.GetRawValue(txtEquibTime);
            // The temperature object is replaced by one read from the ramp editor, so the State
            // must be set again after it.
            setpoints.Temperature = rampEditor.ReadWSDLRamps();
            setpoints.Temperature.State = spactHeaterTemp.SetpointTurnedOn ? OnOffState.On : OnOffState.Off;

            m_GC.PostRunTime = qtyProvider.GetRawValue(txtPRHold);
            cryoParameters.GetSetpoints(setpoints);
            // The setter is expected to act only when the value differs, so writing it back on
            // every Extract costs nothing.
            m_GC.OvenMaxTemperature = qtyProvider.GetRawValue(txtOvenMax); // only acts when changed
            // The override flag is always written as specified, so a later load takes it from the
            // method instead of the default.
            m_GC.OvenParameters.OverideColumnMaxTempSpecified = true;
            m_GC.OvenParameters.OverideColumnMaxTemp = chkOverrideTempLimits.Checked;
            EvaluateMinimumTemperature(setpoints);
        }
        #endregion

        #region IGraphClient members
        /// <summary>
        /// Content to initialize without an oven
        /// </summary>
        public void InitializeSubcomponent(GasChromatograph gc, GCComponent component)
        {
            m_gcOven = component as GCOven;
            GC = gc;
        }

        public string DisplayName 
        {
            get { return Label; }
        }
        /// <summary>Force a graph to be redrawn.</summary>
        public void RegraphRequest()
        {
            if (m_GC == null)
                return;
            // Assumes OvenParameters and its Setpoints are non-null, which SetEditor guarantees
            // once a GC has been set.
            UIShared.RampProgram prog = Ramp.UIWSProgram(m_GC.OvenParameters.Setpoints.Temperature);
            theMethodEditor.theGraph.SetOvenRamp(prog, m_GC.PostRunTime);
        }
        /// <summary>Are you owned by a page of the 7890?</summary>
        public bool IsSticky
        {
            get { return true; }
            // The setter is ignored; the editor always reports being owned by a page.
            set { /* you can't change it */}
        }
        #endregion
    }
}
