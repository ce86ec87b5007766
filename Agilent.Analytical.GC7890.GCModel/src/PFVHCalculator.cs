/*
 * A WinForms control that links a GC column's inlet pressure, flow, linear velocity and holdup
 * time: the value the user edits becomes the independent variable, and the other three are solved
 * through the chromatograph's column pneumatics. SetParameters binds the control to a
 * GasChromatograph and a column index. ColumnIndex then loads ColumnInfo, which supplies the
 * column geometry and heater. The setters for temperature, outlet pressure, gas and geometry each
 * re-run SetRanges, so the setpoint limits follow the current conditions. Each Validated handler
 * recalculates only when the shown value differs from the value last written by code, and then
 * raises NewValues.
 */
namespace Agilent.Analytical.GC7890.GCModel
{
    using System;
    using System.ComponentModel;
    using UIShared;
    using WS7890.Client;

    public class PFVHCalculator : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private QuantityProvider qtyProvider;
        private System.Windows.Forms.TextBox txtVelocity;
        private System.Windows.Forms.TextBox txtHoldup;
        private System.Windows.Forms.TextBox txtParams;
        private System.Windows.Forms.Label lblVelocity;
        private System.Windows.Forms.Label lblHoldup;
        private SetpointAndActual spactFlow;
        private SetpointAndActual spactPressure;

        /// <summary>
        /// When false, the velocity and holdup rows are hidden and SetRanges does nothing.
        /// </summary>
        private bool m_isActive;
        private ShowItems m_operatingMode;
        /// <summary>
        /// m_Pin, m_Q, m_v and m_Holdup keep the last value written by a property setter. The
        /// Validated handlers compare them with the displayed value to detect a user edit.
        /// </summary>
        private double m_Pin;
        private double m_Q;
        private double m_v;
        private double m_Holdup;
        private double m_Pout;
        /// <summary>
        /// m_rampNumber and m_time are only shown in the info box and passed to the pneumatics
        /// solve. They never affect the ranges.
        /// </summary>
        private int m_rampNumber;
        private double m_time;
        private double m_T;
        /// <summary>
        /// Column length, diameter and film thickness, filled from ColumnInfo. A length of 0 or
        /// less makes the info box show the dimensions as unknown.
        /// </summary>
        private double m_L;
        private double m_D;
        private double m_t;
        private GC_ColumnInfo m_columnInfo;
        private int m_columnId;
        private WS7890.Client.GasID m_gas = WS7890.Client.GasID.Helium;
        /// <summary>
        /// Defaults to the oven. It is replaced by the heater of any non-null column info and
        /// appears in the info box next to the temperature.
        /// </summary>
        private ThermalZoneID m_heaterId = ThermalZoneID.Oven;

        /// <summary>
        /// Starts as an empty handler so SetupActuals can call it with no null check. Its
        /// CancelEventArgs.Cancel carries the online flag and is not a cancel request.
        /// </summary>
        private EventHandler<CancelEventArgs> WhenSetupActuals = (sender, e) => { };

        /// <summary>
        /// Raised only by the one-argument Recalculate, so it fires after each user edit that goes
        /// through a Validated handler.
        /// </summary>
        public event EventHandler NewValues = null;
        public event EventHandler<CancelEventArgs> OnSetupActuals
        {
            add
            {
                this.WhenSetupActuals = (EventHandler<CancelEventArgs>)Delegate.Combine(this.WhenSetupActuals, value);
            }
            remove
            {
                this.WhenSetupActuals = (EventHandler<CancelEventArgs>)Delegate.Remove(this.WhenSetupActuals, value);
            }
        }

        /// <summary>
        /// Builds the controls, swaps the placeholder texts for localized ones, and tightens
        /// quantity limits before StartupBinding. Any exception is shown in a message box instead
        /// of being thrown, so a partly set-up control can still be created.
        /// </summary>
        public PFVHCalculator()
        {
            try
            {
                this.InitializeComponent();
                txtParams.BorderStyle = System.Windows.Forms.BorderStyle.None;
                lblHoldup.Text = u18N.HOLDUPTIME;
                lblVelocity.Text = u18N.VELOCITY;
                spactFlow.SetpointText = u18N.FLOW;
                spactPressure.SetpointText = u18N.PRESSURE;

                qtyProvider.SetMinimumValue(this.txtVelocity, 0);
                // This replaces the 999.99 holdup maximum set in InitializeComponent. Empty input
                // is allowed because the Holdup setter clears the text when the time would be
                // infinite.
                qtyProvider.SetMaximumValue(this.txtHoldup, double.MaxValue);
                qtyProvider.SetAllowEmpty(this.txtHoldup, true);
                
                qtyProvider.StartupBinding();
                // Enables all four inputs and both labels.
                this.PressureIsOn = true;

                SetupActuals(false);

                // The text boxes get their Validated handlers in InitializeComponent. The two
                // setpoint controls are connected here instead.
                this.spactFlow.Validated += new EventHandler(this.txtFlow_Validated);
                this.spactPressure.Validated += new EventHandler(this.txtPin_Validated);
            }
            catch (Exception exception)
            {
                System.Windows.Forms.MessageBox.Show(exception.ToString(), "PFVHCalculator CTOR Error!");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and positions the child controls and assigns unit types and first limits through
        /// qtyProvider. The constructor later overrides several of these limits and texts.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtParams = new System.Windows.Forms.TextBox();
            this.txtHoldup = new System.Windows.Forms.TextBox();
            this.txtVelocity = new System.Windows.Forms.TextBox();
            this.qtyProvider = new QuantityProvider(this.components);
            this.spactFlow = new SetpointAndActual();
            this.spactPressure = new SetpointAndActual();
            this.lblVelocity = new System.Windows.Forms.Label();
            this.lblHoldup = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtParams
            // 
            this.txtParams.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtParams.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtParams.Location = new System.Drawing.Point(265, 74);
            this.txtParams.Multiline = true;
            this.txtParams.Name = "txtParams";
            this.txtParams.ReadOnly = true;
            this.txtParams.Size = new System.Drawing.Size(196, 80);
            this.txtParams.TabIndex = 6;
            this.txtParams.TabStop = false;
            // 
            // txtHoldup
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtHoldup, UnitsTypes.Time);
            this.txtHoldup.Location = new System.Drawing.Point(159, 97);
            this.qtyProvider.SetMaximumValue(this.txtHoldup, 999.99);
            this.qtyProvider.SetMinimumValue(this.txtHoldup, 0);
            this.txtHoldup.Name = "txtHoldup";
            this.txtHoldup.Size = new System.Drawing.Size(90, 20);
            this.txtHoldup.TabIndex = 5;
            this.txtHoldup.Validated += new EventHandler(this.txtHoldup_Validated);
            // 
            // txtVelocity
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtVelocity, UnitsTypes.LinearVelocity);
            this.txtVelocity.Location = new System.Drawing.Point(159, 73);
            this.qtyProvider.SetMinimumValue(this.txtVelocity, 0);
            this.txtVelocity.Name = "txtVelocity";
            this.txtVelocity.Size = new System.Drawing.Size(90, 20);
            this.txtVelocity.TabIndex = 3;
            this.txtVelocity.Validated += new EventHandler(this.txtVelocity_Validated);
            // 
            // qtyProvider
            // 
            this.qtyProvider.Errors = null;
            this.qtyProvider.Tools = null;
            // 
            // spactFlow
            // 
            this.qtyProvider.SetA0_UnitsType(this.spactFlow, UnitsTypes.Flow);
            this.spactFlow.Actual = 0;
            this.spactFlow.ActualBackColor = System.Drawing.SystemColors.Control;
            this.spactFlow.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.spactFlow.ActualBoxWidth = 90;
            this.spactFlow.ActualColumnWidth = 100F;
            this.spactFlow.ActualForeColor = System.Drawing.SystemColors.WindowText;
            this.spactFlow.ActualOffMessage = "OFF";
            this.spactFlow.ActualTurnedOn = true;
            this.spactFlow.CanTurnOff = false;
            this.spactFlow.HeaderActualText = "Actual";
            this.spactFlow.HeaderColumnWidth = 152F;
            this.spactFlow.HeaderRowHeight = 0F;
            this.spactFlow.HeaderSetpointText = "Setpoint";
            this.spactFlow.HeadingRowHeight = 22F;
            this.spactFlow.Location = new System.Drawing.Point(0, 0);
            this.qtyProvider.SetMaximumValue(this.spactFlow, 1000);
            this.qtyProvider.SetMinimumValue(this.spactFlow, 0);
            this.spactFlow.Name = "spactFlow";
            this.spactFlow.Setpoint = 0;
            this.spactFlow.SetpointBackColor = System.Drawing.SystemColors.Window;
            this.spactFlow.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spactFlow.SetpointBoxWidth = 90;
            this.spactFlow.SetpointColumnWidth = 120F;
            this.spactFlow.SetpointForeColor = System.Drawing.SystemColors.WindowText;
            this.spactFlow.SetpointOffMessage = "OFF";
            this.spactFlow.SetpointRowHeight = 22F;
            this.spactFlow.SetpointText = "u18N.Flow";
            this.spactFlow.SetpointTurnedOn = true;
            this.spactFlow.ShowActualHeader = true;
            this.spactFlow.ShowHeaders = true;
            this.spactFlow.Size = new System.Drawing.Size(380, 48);
            this.spactFlow.TabIndex = 0;
            // 
            // spactPressure
            // 
            this.qtyProvider.SetA0_UnitsType(this.spactPressure, UnitsTypes.Pressure);
            this.spactPressure.Actual = 0;
            this.spactPressure.ActualBackColor = System.Drawing.SystemColors.Control;
            this.spactPressure.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.spactPressure.ActualBoxWidth = 90;
            this.spactPressure.ActualColumnWidth = 100F;
            this.spactPressure.ActualForeColor = System.Drawing.SystemColors.WindowText;
            this.spactPressure.ActualOffMessage = "OFF";
            this.spactPressure.ActualTurnedOn = true;
            this.spactPressure.CanTurnOff = false;
            this.spactPressure.HeaderActualText = "Actual";
            this.spactPressure.HeaderColumnWidth = 152F;
            this.spactPressure.HeaderRowHeight = 0F;
            this.spactPressure.HeaderSetpointText = "Setpoint";
            this.spactPressure.HeadingRowHeight = 0F;
            this.spactPressure.Location = new System.Drawing.Point(0, 46);
            this.qtyProvider.SetMaximumValue(this.spactPressure, 6894757.293168362);
            this.qtyProvider.SetMinimumValue(this.spactPressure, 0);
            this.spactPressure.Name = "spactPressure";
            this.spactPressure.Setpoint = 0;
            this.spactPressure.SetpointBackColor = System.Drawing.SystemColors.Window;
            this.spactPressure.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spactPressure.SetpointBoxWidth = 90;
            this.spactPressure.SetpointColumnWidth = 120F;
            this.spactPressure.SetpointForeColor = System.Drawing.SystemColors.WindowText;
            this.spactPressure.SetpointOffMessage = "OFF";
            this.spactPressure.SetpointRowHeight = 22F;
            this.spactPressure.SetpointText = "u18N.Pressure";
            this.spactPressure.SetpointTurnedOn = true;
            this.spactPressure.ShowActualHeader = true;
            this.spactPressure.ShowHeaders = false;
            this.spactPressure.Size = new System.Drawing.Size(380, 27);
            this.spactPressure.TabIndex = 1;
            // 
            // lblVelocity
            // 
            this.lblVelocity.AutoSize = true;
            this.lblVelocity.Location = new System.Drawing.Point(3, 76);
            this.lblVelocity.Name = "lblVelocity";
            this.lblVelocity.Size = new System.Drawing.Size(88, 13);
            this.lblVelocity.TabIndex = 2;
            this.lblVelocity.Text = "u18N.VELOCITY";
            // 
            // lblHoldup
            // 
            this.lblHoldup.AutoSize = true;
            this.lblHoldup.Location = new System.Drawing.Point(3, 101);
            this.lblHoldup.Name = "lblHoldup";
            this.lblHoldup.Size = new System.Drawing.Size(107, 13);
            this.lblHoldup.TabIndex = 4;
            this.lblHoldup.Text = "u18N.HOLDUPTIME";
            // 
            // PFVHCalculator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.spactPressure);
            this.Controls.Add(this.spactFlow);
            this.Controls.Add(this.lblHoldup);
            this.Controls.Add(this.lblVelocity);
            this.Controls.Add(this.txtParams);
            this.Controls.Add(this.txtHoldup);
            this.Controls.Add(this.txtVelocity);
            this.Name = "PFVHCalculator";
            this.Size = new System.Drawing.Size(464, 154);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void OnNewValues(EventArgs e)
        {
            // The delegate is copied to a local first, so an unsubscribe between the null check
            // and the call cannot make the call fail.
            EventHandler handler = this.NewValues;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void SetupActuals(bool isOnline)
        {
            this.WhenSetupActuals((object)this, new CancelEventArgs { Cancel = isOnline });
        }

        /// <summary>
        /// Passes both setpoint controls and the quantity provider to the editor, which applies the
        /// online or offline look to their actual fields.
        /// </summary>
        internal void SetupActuals(MethodEditor theMethodEditor, bool isOnline)
        {
            theMethodEditor.SetActualsLookAndFeel(isOnline, new SetpointAndActual[] { this.spactFlow, this.spactPressure }, this.qtyProvider);
        }

        /// <summary>
        /// Stays null until SetParameters runs. While it is null, ColumnIndex ignores assignments
        /// and Recalculate skips the pneumatics solve.
        /// </summary>
        private GasChromatograph gc { get; set; }

        public void SetParameters(GasChromatograph gc, int columnIndex, WS7890.Client.GasID gas, double pOut, double pMax)
        {
            /* The 'columnIndex' is the column number, i.e. a physical address, used to look up
             * the column parameters from the 'GCColumns' instance. That instance may hold empty
             * columns with default values only. */
            this.gc = gc;
            // gc must be assigned first, because the ColumnIndex setter returns without doing
            // anything while gc is null.
            this.ColumnIndex = columnIndex;
            this.m_gas = gas;
            // This writes the field directly. The later Pout assignment inside SetRampConditions
            // therefore sees the same value and skips its own SetRanges, leaving range setup to
            // the T setter.
            this.m_Pout = pOut;
            this.spactPressure.SetpointMaximum = pMax;
            // A negative index marks no column. The velocity and holdup rows are then hidden and
            // no ramp conditions are set.
            this.IsActive = (columnIndex >= 0);
            if (this.IsActive)
            {
                this.SetRampConditions(0, 0, gc.GCColumns.GetColumnTemperature(columnIndex, 0), pOut);
            }
            this.SetupActuals(false);
        }

        /// <summary>
        /// NaN makes the two-argument overload read the current value of the chosen variable from
        /// its control. Afterwards subscribers are told through NewValues.
        /// </summary>
        public void Recalculate(IndepedentVariable calcBasis)
        {
            this.Recalculate(calcBasis, double.NaN);
            this.OnNewValues(EventArgs.Empty);
        }

        public void SetRampConditions(int rampNumber, double time, double temp, double pOut)
        {
            // Temperature is set first and re-runs SetRanges. Pout runs it again only if the
            // outlet pressure actually changes.
            SetRampConditions(rampNumber, time, temp);
            this.Pout = pOut;
        }

        public void SetRampConditions(int rampNumber, double time, double temp)
        {
            this.T = temp;
            this.m_time = time;
            this.m_rampNumber = rampNumber;
            // Alternates the info box colour by ramp: ramps 0 and 2 are light cyan, 1 and 3 are
            // old lace. The text is not refreshed until the next Recalculate.
            this.txtParams.BackColor = (rampNumber % 2 == 0) ? System.Drawing.Color.LightCyan : System.Drawing.Color.OldLace;
        }

        /// <summary>
        /// Takes the maximum inlet pressure as the limiting case. The flow and velocity FlowEngine
        /// compute at that pressure become the maximum flow and velocity, and the holdup time at
        /// that velocity becomes the minimum holdup.
        /// </summary>
        public void SetRanges()
        {
            if (!this.IsActive)
            {
                return;
            }
            double pin = this.spactPressure.SetpointMaximum;
            double maximumValue = GC7890.FlowEngine.ColumnFlow(pin, this.Pout, this.T, this.L, this.D, this.t, this.m_gas);
            this.spactFlow.SetpointMaximum = maximumValue;
            double velocity = GC7890.FlowEngine.ColumnVelocity(pin, this.Pout, this.T, this.L, this.D, this.t, this.m_gas);
            this.qtyProvider.SetMaximumValue(this.txtVelocity, velocity);
            // A negative flow minimum means reverse flow is allowed, so both the flow and velocity
            // ranges are mirrored around zero.
            if (this.spactFlow.SetpointMinimum < 0)
            {
                this.spactFlow.SetpointMinimum = -maximumValue;
                this.qtyProvider.SetMinimumValue(this.txtVelocity, -velocity);
            }
            double holdup = HoldupTime(velocity);
            this.qtyProvider.SetMinimumValue(this.txtHoldup, holdup);
        }

        public void SetFlowRange(ValueRange range)
        {
            this.spactFlow.SetSetpointRange(range.Minimum, range.Maximum);
        }

        /// <summary>
        /// Reports only the quantity provider's limit check; the base child validation is not run.
        /// </summary>
        public override bool ValidateChildren()
        {
            return this.qtyProvider.AreOK();
        }

        private void HidePFV(bool doit)
        {
            // Only the velocity and holdup rows are affected. The flow and pressure setpoints
            // always stay visible.
            this.lblHoldup.Visible = !doit;
            this.lblVelocity.Visible = !doit;
            this.txtHoldup.Visible = !doit;
            this.txtVelocity.Visible = !doit;
        }

        private void RefreshInfoBox()
        {
            // 0 is shown as atmospheric and exactly -FlowEngine.PNTP as vacuum. Any other value is
            // formatted as a pressure.
            string stringPressure = (this.Pout == 0) ? u18N.ATMOSPHERIC_PRESSURE :
                (this.Pout == -UIShared.FlowEngine.PNTP) ? u18N.VACUUM : Units.RawToFormat(this.Pout, UnitsTypes.Pressure, true);
            string rangeString;
            if (this.L > 0)
            {
                rangeString = string.Format("{0} x {1} x {2} {3}", Units.RawToFormat(this.L, UnitsTypes.LongLengths, true),
                    Units.RawToFormat(this.D, UnitsTypes.ShortLengths, true), Units.RawToFormat(this.t, UnitsTypes.ShortLengths, true),
                    GCColumn.IsCompoundColumn(m_columnInfo) ? "(Composite)" : string.Empty);
            }
            else
            {
                rangeString = i18N.UNKNOWN;
            }
            // Builds four lines: ramp label and time; gas @ temperature and heater; outlet label
            // and pressure; column dimensions. A calibrated note, when added, goes after the
            // dimensions.
            this.txtParams.Text = string.Format("{1}: {3}{0}{2} @ {4} {5}{0}{8}: {7}{0}{6}", Environment.NewLine,
                (this.m_rampNumber > 0) ? string.Format(u18N.FMT_RAMPNUMBER, this.m_rampNumber.ToString()) : u18N.INITIAL,
                GCLists.GasIds.Display(this.m_gas),
                Units.RawToFormat(this.m_time, UnitsTypes.Time, true), Units.RawToFormat(this.T, UnitsTypes.Temperature, true), GCLists.TAuxName.Display(m_heaterId),
                rangeString,
                stringPressure, u18N.OUT);
            if ((m_columnInfo != null) &&
                (m_columnInfo.CalibrationMode != CalibrationModeID.NotCalibrated) && (m_columnInfo.CalibrationMode != CalibrationModeID.NotApplicable))
            {
                this.txtParams.AppendText(string.Format(" ({0})", u18N.CALIBRATED));
            }
            // The constructor removes the border, so the box shows a border only after its first
            // refresh.
            this.txtParams.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        /// <summary>
        /// Uses the single given quantity as the input and lets GCColumns.GetPneumatics solve the
        /// rest. All four results are then written back through their setters, which also updates
        /// the m_ fields so the next Validated call sees no change.
        /// </summary>
        public void Recalculate(IndepedentVariable calcBasis, double value)
        {
            if (this.m_isActive)
            {
                // The rows are shown when active but never hidden here; hiding happens only
                // through IsActive.
                this.HidePFV(false);
            }
            RefreshInfoBox();
            // All four inputs go back to normal colour, and the chosen input is then coloured blue
            // to mark it as the given value.
            this.txtHoldup.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtVelocity.ForeColor = System.Drawing.SystemColors.WindowText;
            this.spactFlow.SetpointTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.spactPressure.SetpointTextBox.ForeColor = System.Drawing.SystemColors.WindowText;

            Pneumatics pneumatics = new Pneumatics();
            pneumatics.Pout = this.Pout;
            pneumatics.time = this.m_time;
            pneumatics.Temperature = T;
            pneumatics.gas = GC7890.FlowEngine.UIWSGas(this.Gas);
            char mode = '\0';
            switch (calcBasis)
            {
                case IndepedentVariable.Flow:
                    if (double.IsNaN(value))
                    {
                        value = this.Q;
                    }
                    pneumatics.Flow = value;
                    mode = 'F';
                    spactFlow.SetpointTextBox.ForeColor = System.Drawing.Color.Blue;
                    break;

                case IndepedentVariable.Holdup:
                    if (double.IsNaN(value))
                    {
                        value = this.Holdup;
                    }
                    // A holdup of 0 sets no value, leaving mode as '\0' and nothing highlighted
                    // before the solve.
                    if (value != 0)
                    {
                        pneumatics.Holdup = value;
                        mode = 'H';
                        this.txtHoldup.ForeColor = System.Drawing.Color.Blue;
                    }
                    break;

                case IndepedentVariable.Pressure:
                    if (double.IsNaN(value))
                    {
                        value = this.Pin;
                    }
                    pneumatics.Pin = value;
                    mode = 'P';
                    this.spactPressure.SetpointTextBox.ForeColor = System.Drawing.Color.Blue;
                    break;

                case IndepedentVariable.Velocity:
                    if (double.IsNaN(value))
                    {
                        value = this.v;
                    }
                    pneumatics.Velocity = value;
                    mode = 'V';
                    this.txtVelocity.ForeColor = System.Drawing.Color.Blue;
                    break;
            }
            // Without a chromatograph, no solve takes place and the properties are written back
            // from the pneumatics object as filled above.
            if (gc != null)
            {
                gc.GCColumns.GetPneumatics(mode, ref pneumatics, m_columnInfo);
            }
            Pin = pneumatics.Pin;
            // Velocity is written before Holdup because the Holdup setter tests v to decide
            // whether the time is infinite.
            v = pneumatics.Velocity;
            Holdup = pneumatics.Holdup;
            Q = pneumatics.Flow;
        }

        private void txtFlow_Validated(object sender, EventArgs e)
        {
            // Q reads the setpoint the user may have just typed, while m_Q holds the last value
            // written by code. Equal values mean no edit, so nothing is recalculated.
            if (m_Q == Q)
            {
                return;
            }
            this.Recalculate(IndepedentVariable.Flow);
        }

        private void txtHoldup_Validated(object sender, EventArgs e)
        {
            if (m_Holdup == Holdup)
            {
                return;
            }
            this.Recalculate(IndepedentVariable.Holdup);
        }

        private void txtPin_Validated(object sender, EventArgs e)
        {
            if (m_Pin == Pin)
            {
                return;
            }
            this.Recalculate(IndepedentVariable.Pressure);
        }

        private void txtVelocity_Validated(object sender, EventArgs e)
        {
            if (m_v == v)
            {
                return;
            }
            this.Recalculate(IndepedentVariable.Velocity);
        }

        #region Properties

        /// <summary>
        /// Setting it hides or shows the velocity and holdup rows to match.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsActive
        {
            get
            {
                return this.m_isActive;
            }
            set
            {
                this.m_isActive = value;
                this.HidePFV(!this.m_isActive);
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ShowItems OperatingMode
        {
            get
            {
                return this.m_operatingMode;
            }
            // ShowAll makes the control active. ShowF keeps only the flow setpoint and ShowP keeps
            // only the pressure setpoint. A hidden setpoint gets box width 0 and empty text; for
            // example, NoShow collapses both.
            set
            {
                this.m_operatingMode = value;
                this.IsActive = (value == ShowItems.ShowAll);
                bool show = this.IsActive || (value == ShowItems.ShowF);
                this.spactFlow.SetpointBoxWidth = show ? 90 : 0;
                this.spactFlow.SetpointText = show ? Agilent.Analytical.GC7890.u18N.FLOW : string.Empty;
                show = this.IsActive || (value == ShowItems.ShowP);
                this.spactPressure.SetpointBoxWidth = show ? 90 : 0;
                this.spactPressure.SetpointText = show ? Agilent.Analytical.GC7890.u18N.PRESSURE : string.Empty;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WS7890.Client.GasID Gas
        {
            get
            {
                return m_gas;
            }

            // SetParameters writes m_gas directly, so only later gas changes re-run SetRanges
            // here.
            set
            {
                this.m_gas = value;
                this.SetRanges();
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double Pin
        {
            // Returns the control's current setpoint, which can differ from m_Pin once the user
            // has typed a value.
            get
            {
                return this.spactPressure.Setpoint;
            }
            set
            {
                m_Pin = value;
                this.spactPressure.Setpoint = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double Pout
        {
            get
            {
                return this.m_Pout;
            }
            set
            {
                // An unchanged outlet pressure returns early and skips the SetRanges
                // recalculation.
                if (m_Pout == value)
                {
                    return;
                }
                this.m_Pout = value;
                this.SetRanges();
            }
        }

        public void SetActuals(double p, double f)
        {
            // The first actuals to arrive switch the actual fields to the online look. Flow is set
            // before pressure.
            if (!this.spactPressure.HasActual)
            {
                this.SetupActuals(true);
            }
            this.ActualFlow = f;
            this.ActualPin = p;
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private double ActualPin
        {
            get
            {
                return this.spactPressure.Actual;
            }
            set
            {
                // NaN clears the actual text instead of storing the value. ActualFlow does the
                // same.
                if (double.IsNaN(value))
                {
                    this.spactPressure.ActualTextBox.Text = string.Empty;
                    return;
                }
                this.spactPressure.Actual = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private double ActualFlow
        {
            get
            {
                return this.spactFlow.Actual;
            }
            set
            {
                if (double.IsNaN(value))
                {
                    this.spactFlow.ActualTextBox.Text = string.Empty;
                    return;
                }
                this.spactFlow.Actual = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool PressureIsOn
        {
            // Reports only the pressure setpoint's state, while the setter enables or disables all
            // four inputs and both labels together.
            get
            {
                return this.spactPressure.SetpointEnabled;
            }
            set
            {
                this.spactFlow.SetpointEnabled = value;
                this.spactPressure.SetpointEnabled = value;
                this.txtHoldup.Enabled = value;
                this.txtVelocity.Enabled = value;
                this.lblHoldup.Enabled = value;
                this.lblVelocity.Enabled = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double T
        {
            get
            {
                return this.m_T;
            }
            set
            {
                this.m_T = value;
                this.SetRanges();
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private double L
        {
            get
            {
                return this.m_L;
            }
            // Each geometry setter re-runs SetRanges. ColumnInfo writes the fields directly so
            // that SetRanges runs only once per column.
            set
            {
                this.m_L = value;
                this.SetRanges();
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private double D
        {
            get
            {
                return this.m_D;
            }
            set
            {
                this.m_D = value;
                this.SetRanges();
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private double t
        {
            get
            {
                return this.m_t;
            }
            set
            {
                this.m_t = value;
                this.SetRanges();
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private GC_ColumnInfo ColumnInfo
        {
            get
            {
                return this.m_columnInfo;
            }
            set
            {
                this.m_columnInfo = value;
                // A null column leaves the previous length, diameter, film thickness and heater
                // unchanged.
                if (m_columnInfo==null) 
                    return;
                
                this.m_L = GC7890.FlowEngine.ColumnLength(m_columnInfo);
                this.m_D = GC7890.FlowEngine.ColumnDiameter(m_columnInfo);
                this.m_t = m_columnInfo.FilmThickness;
                this.m_heaterId = this.m_columnInfo.HeaterID;
                this.SetRanges();
            }
        }

        private int ColumnIndex
        {
            get
            {
                return this.m_columnId;
            }
            set
            {
                if (gc == null)
                    return;
                this.m_columnId = value;
                // A negative index clears the column info. Otherwise the entry at that index in
                // the chromatograph's column configuration is used.
                this.ColumnInfo = (m_columnId < 0) ? null : gc.GCColumns.ColumnConfiguration[m_columnId];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double Q
        {
            get
            {
                return this.spactFlow.Setpoint;
            }
            set
            {
                this.m_Q = value;
                this.spactFlow.Setpoint = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double v
        {
            // Reads the raw value from the velocity box through the quantity provider, not from
            // m_v.
            get
            {
                return this.qtyProvider.GetRawValue(this.txtVelocity);
            }
            set
            {
                this.m_v = value;
                this.qtyProvider.SetRawValue(this.txtVelocity, value);
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double Holdup
        {
            get
            {
                return this.qtyProvider.GetRawValue(this.txtHoldup);
            }
            set
            {
                // An infinite time, or a velocity of 0, stores the holdup minimum but then blanks
                // the text box. For example, v = 0 with minimum 100 keeps raw value 100 while the
                // box shows nothing.
                bool infinite = double.IsInfinity(value) || v == 0;
                if (infinite)
                {
                    value = this.qtyProvider.GetMinimumValue(this.txtHoldup);
                }

                this.m_Holdup = value;
                this.qtyProvider.SetRawValue(this.txtHoldup, value);
                if (infinite)
                {
                    this.txtHoldup.Text = string.Empty;
                }
            }
        }
        /// <summary>
        /// Divides length by 0.6 times the absolute velocity, so negative velocities give positive
        /// times. For example, L = 30 and velocity 0.5 give 30 / 0.3 = 100. A velocity of 0 gives
        /// infinity when L &gt; 0.
        /// </summary>
        private double HoldupTime(double velocity)
        {
            return L / Math.Abs(0.6 * velocity);
        }

        #endregion

        /// <summary>
        /// Selects which quantity Recalculate treats as given; the other three are solved from it.
        /// </summary>
        public enum IndepedentVariable
        {
            Pressure,
            Flow,
            Velocity,
            Holdup
        }

        /// <summary>
        /// Selects which setpoints OperatingMode keeps visible. Only ShowAll also makes the
        /// velocity and holdup rows active.
        /// </summary>
        public enum ShowItems
        {
            NoShow,
            ShowP,
            ShowF,
            ShowAll
        }
    }
}
