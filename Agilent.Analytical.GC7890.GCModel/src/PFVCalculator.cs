namespace Agilent.Analytical.GC7890.GCModel
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using Agilent.Analytical.GC7890;
	using static Agilent.Analytical.GC7890.GCLists;
	using Agilent.Analytical.UIShared;
	using UnitsRaw = Agilent.Analytical.UIShared.Units;
	using FlowEngine = Agilent.Analytical.GC7890.FlowEngine;
	using Agilent.Analytical.WS7890.Client;

	/// <summary>
	/// Summary description for PFVCalculator.
	/// </summary>
	public class PFVCalculator : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private Agilent.Analytical.UIShared.QuantityProvider qtyProvider;
		private System.Windows.Forms.TextBox txtVelocity;
		private System.Windows.Forms.TextBox txtFlow;
		private System.Windows.Forms.TextBox txtPin;
		private System.Windows.Forms.TextBox txtHoldup;
		private System.Windows.Forms.TextBox txtParams;
		private System.Windows.Forms.Label lblVelocity;
		private System.Windows.Forms.Label lblHoldup;

		private Agilent.Analytical.WS7890.Client.GasID m_gas = GasID.Helium;
		private Agilent.Analytical.WS7890.Client.ThermalZoneID m_heaterId = ThermalZoneID.None;

		/// <summary>
		/// If recalculating, this tells us what IV to consider fixed.
		/// </summary>
		public enum IndepedentVariable : int {Pressure, Flow, Velocity, Holdup};

		/// <summary>
		/// Initializes a new instance of the <see cref="PFVCalculator"/> class.
		/// </summary>
		public PFVCalculator()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Set label text:
			lblHoldup.Text	= u18N.HOLDUPTIME;
			lblVelocity.Text = u18N.VELOCITY;
			
			// Velocity can never be negative
			qtyProvider.SetMinimumValue(txtVelocity    , 0);
			qtyProvider.StartupBinding();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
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
			this.txtParams = new System.Windows.Forms.TextBox();
			this.txtHoldup = new System.Windows.Forms.TextBox();
			this.txtVelocity = new System.Windows.Forms.TextBox();
			this.txtFlow = new System.Windows.Forms.TextBox();
			this.txtPin = new System.Windows.Forms.TextBox();
			this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
			this.lblVelocity = new System.Windows.Forms.Label();
			this.lblHoldup = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// txtParams
			// 
			this.txtParams.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtParams.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtParams.Location = new System.Drawing.Point(265, 0);
			this.txtParams.Multiline = true;
			this.txtParams.Name = "txtParams";
			this.txtParams.ReadOnly = true;
			this.txtParams.Size = new System.Drawing.Size(196, 80);
			this.txtParams.TabIndex = 4;
			this.txtParams.TabStop = false;
			// 
			// txtHoldup
			// 
			this.qtyProvider.SetA0_UnitsType(this.txtHoldup, Agilent.Analytical.UIShared.UnitsTypes.Time);
			this.txtHoldup.Location = new System.Drawing.Point(159, 60);
			// 
			// _propProvider
			// 
			this.qtyProvider.SetMaximumValue(this.txtHoldup, 999.99);
			this.qtyProvider.SetMinimumValue(this.txtHoldup, 0);
			// 
			this.txtHoldup.Name = "txtHoldup";
			this.txtHoldup.Size = new System.Drawing.Size(100, 20);
			this.txtHoldup.TabIndex = 3;
			this.txtHoldup.Validated += new System.EventHandler(this.txtHoldup_Validated);
			// 
			// txtVelocity
			// 
			this.qtyProvider.SetA0_UnitsType(this.txtVelocity, Agilent.Analytical.UIShared.UnitsTypes.LinearVelocity);
			this.txtVelocity.Location = new System.Drawing.Point(159, 40);
			// 
			// _propProvider
			// 
			this.qtyProvider.SetMinimumValue(this.txtVelocity, 0);
			// 
			this.txtVelocity.Name = "txtVelocity";
			this.txtVelocity.Size = new System.Drawing.Size(100, 20);
			this.txtVelocity.TabIndex = 2;
			this.txtVelocity.Validated += new System.EventHandler(this.txtVelocity_Validated);
			// 
			// txtFlow
			// 
			this.qtyProvider.SetA0_UnitsType(this.txtFlow, Agilent.Analytical.UIShared.UnitsTypes.Flow);
			this.txtFlow.Location = new System.Drawing.Point(159, 0);
			// 
			// _propProvider
			// 
			this.qtyProvider.SetMaximumValue(this.txtFlow, 1000);
			this.qtyProvider.SetMinimumValue(this.txtFlow, 0);
			// 
			this.txtFlow.Name = "txtFlow";
			this.txtFlow.Size = new System.Drawing.Size(100, 20);
			this.txtFlow.TabIndex = 0;
			this.txtFlow.Validated += new System.EventHandler(this.txtFlow_Validated);
			// 
			// txtPin
			// 
			this.qtyProvider.SetA0_UnitsType(this.txtPin, Agilent.Analytical.UIShared.UnitsTypes.Pressure);
			this.txtPin.Location = new System.Drawing.Point(159, 20);
			// 
			// _propProvider
			// 
			this.qtyProvider.SetMaximumValue(this.txtPin, 6894757.293168362);
			this.qtyProvider.SetMinimumValue(this.txtPin, 0);
			// 
			this.txtPin.Name = "txtPin";
			this.txtPin.Size = new System.Drawing.Size(100, 20);
			this.txtPin.TabIndex = 1;
			this.txtPin.Validated += new System.EventHandler(this.txtPin_Validated);
			// 
			// _propProvider
			// 
			this.qtyProvider.Errors = null;
			// 
			this.qtyProvider.Tools = null;
			// 
			// lblVelocity
			// 
			this.lblVelocity.AutoSize = true;
			this.lblVelocity.Location = new System.Drawing.Point(0, 43);
			this.lblVelocity.Name = "lblVelocity";
			this.lblVelocity.Size = new System.Drawing.Size(88, 13);
			this.lblVelocity.TabIndex = 5;
			this.lblVelocity.Text = "u18N.VELOCITY";
			// 
			// lblHoldup
			// 
			this.lblHoldup.AutoSize = true;
			this.lblHoldup.Location = new System.Drawing.Point(0, 64);
			this.lblHoldup.Name = "lblHoldup";
			this.lblHoldup.Size = new System.Drawing.Size(107, 13);
			this.lblHoldup.TabIndex = 6;
			this.lblHoldup.Text = "u18N.HOLDUPTIME";
			// 
			// PFVCalculator
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblHoldup);
			this.Controls.Add(this.lblVelocity);
			this.Controls.Add(this.txtParams);
			this.Controls.Add(this.txtHoldup);
			this.Controls.Add(this.txtVelocity);
			this.Controls.Add(this.txtFlow);
			this.Controls.Add(this.txtPin);
			this.Name = "PFVCalculator";
			this.Size = new System.Drawing.Size(464, 80);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Properties

		#region Public Events and  Overrides


		/// <summary>
		/// Fires when new values are calculated via subroutine.
		/// </summary>
		public event System.EventHandler NewValues;

		/// <summary>
		/// Validates the child controls of this usercontrol.
		/// </summary>
		/// <returns>True if childcontrols validate.</returns>
		public override bool ValidateChildren()
		{
			// Overriding normal provider to return only known errors.
			return this.qtyProvider.AreOK();
		}
		#endregion

		#region Private events and methods

		/// <summary>
		/// Raises the event.
		/// </summary>
		/// <param name="e">Event.</param>
		private void OnNewValues(System.EventArgs e)
		{
			if (NewValues != null)
			{
				NewValues(this, e);
			}
		}

		#endregion

		#region Private / PRotected properties

		bool m_isActive;

		/// <summary>
		/// Determines whether the calculator is being used to calcualte a flow or not.
		/// </summary>
		[ DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[ Browsable (false)]
		public bool IsActive
		{
			get
			{
				return m_isActive;
			}
			set
			{
				m_isActive = value;
				// An inactive calculator is both hidden and disabled.
				HidePFV(!m_isActive);
			}
		}


		/// <summary>
		/// Gets or sets the gas.
		/// </summary>
		/// <value>The gas.</value>
		[ Browsable (false)]
		[ DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		public GasID Gas
		{
			get
			{
				return m_gas;
			}
			set
			{
				m_gas = value;
				SetRanges();
			}
		}

		double m_Pin;

		/// <summary>
		/// Pressure of Gas (pin)
		/// </summary>
		[ DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[ Browsable (false)]
		public double Pin
		{
			get
			{
				return qtyProvider.GetRawValue(txtPin);
			}
			set
			{
				m_Pin = value;
				qtyProvider.SetRawValue(this.txtPin, value);
			}
		}

		double m_Pout;

		/// <summary>
		/// Gets or sets the outlet pressure to use in the calculation.
		/// </summary>
		[ DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[ Browsable (false)]
		public double Pout
		{
			get
			{
				return m_Pout;
			}
			set
			{
				// An unchanged outlet pressure skips the range recalculation.
				if (m_Pout == value)
					return;
				m_Pout = value;
				SetRanges();
			}
		}

		/// <summary>
		/// Sets the ramp information.
		/// </summary>
		/// <param name="rampNumber">The ramp number.</param>
		/// <param name="time">The time.</param>
		/// <param name="pOut">The outlet pressure.</param>
		/// <param name="temp">The temp.</param>
		public void SetRampConditions(int rampNumber, double time, double temp, double pOut)
		{
			SetRampConditions(rampNumber, time, temp);
			// Pout is applied after T, so the final SetRanges sees both new values.
			Pout = pOut;
		}
		/// <summary>
		/// Sets the ramp information.
		/// </summary>
		/// <param name="rampNumber">The ramp number.</param>
		/// <param name="time">The time.</param>
		/// <param name="temp">The temp.</param>
		public void SetRampConditions(int rampNumber, double time, double temp)
		{
			T = temp;
			m_time = time;
			m_rampNumber = rampNumber;

			// color-code the backgrounds to make ramp parameters easier to spot
			txtParams.BackColor = (rampNumber % 2 == 0) ? System.Drawing.Color.LightCyan : System.Drawing.Color.OldLace;
		}

		private int m_rampNumber;
		private double m_time;
		private double m_T;

		/// <summary>
		/// Gets or sets the temperature (for compressibilty corrections).
		/// </summary>
		/// <value>The temperature.</value>
		[ DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[ Browsable (false)]
		public double T
		{
			get
			{
				return m_T;
			}
			set
			{
				m_T = value;
				SetRanges();
			}
		}


		private double m_L;
		/// <summary>
		/// The length of the available column.
		/// </summary>
		[ DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[ Browsable (false)]
		private double L
		{
			get
			{
				return m_L;
			}
			set
			{
				m_L = value;
				SetRanges();
			}
		}


		private double m_D;
		/// <summary>
		/// The diameter of the available column.
		/// </summary>
		[ DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[ Browsable (false)]
		private double D
		{
			get
			{
				return m_D;
			}
			set
			{
				m_D = value;
				SetRanges();
			}
		}



		private double  m_t;

		/// <summary>
		/// The filmThickness of the available column.
		/// </summary>
		[ DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[ Browsable (false)]
		private double t
		{
			get
			{
				return m_t;
			}
			set
			{
				m_t = value;
				SetRanges();
			}
		}


	
		Agilent.Analytical.WS7890.Client.GC_ColumnInfo m_columnInfo;

		/// <summary>
		/// The <see cref="Agilent.Analytical.WS7890.Client.GC_ColumnInfo"/>.
		/// </summary>
		[ DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[ Browsable (false)]
		public Agilent.Analytical.WS7890.Client.GC_ColumnInfo ColumnInfo
		{
			get
			{
				return m_columnInfo;
			}
			set
			{
				m_columnInfo = value;
			
				if (value == null)
					return;

				// The fields are assigned directly so that ranges are recalculated once below
				// rather than three times. A null column returns above and keeps the previous L, D
				// and t.
				m_L = FlowEngine.ColumnLength(m_columnInfo);
                m_D = FlowEngine.ColumnDiameter(m_columnInfo);
                m_t = m_columnInfo.FilmThickness;

				SetRanges();
			}
		}

		double m_Q;
		/// <summary>
		/// The flow if used as the calculator.
		/// </summary>
		[ DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[ Browsable (false)]
		public double Q
		{
			get
			{
				return qtyProvider.GetRawValue(txtFlow);
			}
			set
			{
				m_Q = value;
				qtyProvider.SetRawValue(this.txtFlow, value);
			}
		}

		double m_v;
		/// <summary>
		/// The required velocity of an analyte.
		/// </summary>
		[ DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[ Browsable (false)]
		public double v
		{
			get
			{
				return qtyProvider.GetRawValue(txtVelocity);
			}
			set
			{
				m_v = value;
				qtyProvider.SetRawValue(this.txtVelocity, value);
			}
		}

		double m_Holdup;
		/// <summary>
		/// The minimum holdup time for an analyte eluting from column.
		/// </summary>
		[ DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[ Browsable (false)]
		public double Holdup
		{
			get
			{
				return qtyProvider.GetRawValue(txtHoldup);
			}
			set
			{
				m_Holdup = value;
				qtyProvider.SetRawValue(this.txtHoldup, value);
			}
		}


		

	 	private double HoldupTime (double velocity)

	 		// Description:		Calculates holdup time from linear velocity.

	 	{
	 		double holdup = 0;							// Return a zero-holdup time if velocity is zero

	 		if (!(velocity <= 0))						// Otherwise, do a sensible calculation
	 		{
				// The test is written as !(velocity <= 0) so zero or negative velocity gives a
				// holdup of 0 instead of dividing by zero, while NaN still passes through and
				// yields NaN. For example, L = 30 and velocity = 50 give 30 / (0.6 × 50) = 1.
				holdup = L /(0.6 * velocity);
	 		}

	 		return holdup;
	 	}


		#endregion

		#endregion

		#region Startup calculation routines

		/// <summary>
		/// Performs the startup configuration of the usercontrol.
		/// </summary>
		/// <param name="temperature">The temperature, in degrees C.</param>
		/// <param name="gas">The <see cref="Agilent.Analytical.WS7890.Client.GasID"/>gas.</param>
		/// <param name="colInfo">The <see cref="Agilent.Analytical.WS7890.Client.GC_ColumnInfo"/>COLID_x_INFO.</param>
		/// <param name="pOut">The outlet pressure, in psi.</param>
		/// <param name="pMax">The maximum pressure possible for the configured system, in Pa.</param>
		/// <param name="heaterId"></param>
		public void SetParameters(double temperature, GasID gas, ThermalZoneID heaterId, GC_ColumnInfo colInfo, double pOut, double pMax)
		{
			m_heaterId = heaterId;
			SetRampConditions(0, 0, temperature);
			// The fields are set directly so that SetRanges runs once, from the ColumnInfo setter,
			// instead of once per value.
			this.m_gas = gas;
			this.m_Pout = pOut;
			// This must come before ColumnInfo, because that setter recalculates the ranges from
			// the txtPin maximum.
			this.qtyProvider.SetMaximumValue(txtPin, pMax);
			this.ColumnInfo = colInfo;
			IsActive = true;
		}

		// Callback routines local to this module

		/// <summary>
		/// Re(calculates) the other text boxes, given a change to one independent variable.
		/// </summary>
		/// <param name="calcBasis">The pressure flow velocity or holdup object on page.</param>
		public void Recalculate(IndepedentVariable calcBasis)
		{
			// Description:		Call 2-argument Recalc method to recalc the other text boxes
			//					when the user changes one,
			Recalculate(calcBasis, double.NaN);
			// NewValues is raised after every call, including ones that returned early. The
			// two-argument overload never raises it.
			OnNewValues(System.EventArgs.Empty);
		}
		/// <summary>
		/// This must be called every time an independent variable changes. Is CALLED when L, D, t changed.
		/// </summary>
		public void SetRanges()
		{
			// Description:		Calculates the min and max range for each text box.

			double Pinmax = qtyProvider.GetMaximumValue(txtPin);
			
            // Flow and velocity reach their maximum at the maximum inlet pressure, so both upper
            // limits are derived from the txtPin maximum. This is only correct if Pout, T, L, D, t
            // and Gas are current, which is why each of their setters calls this.
            double Qmax = FlowEngine.ColumnFlow(Pinmax, Pout, T, L, D, t, Gas);
			qtyProvider.SetMaximumValue(txtFlow, Qmax);

            double Vmax = FlowEngine.ColumnVelocity(Pinmax, Pout, T, L, D, t, Gas);
			qtyProvider.SetMaximumValue(txtVelocity, Vmax);

			// Changed to use internal calculator instead of STO
			double Hmin = HoldupTime(Vmax);
			// The shortest holdup comes from the fastest velocity. For example, L = 30 and Vmax =
			// 100 give a minimum of 0.5.
			qtyProvider.SetMinimumValue(txtHoldup, Hmin);
		}

		/// <summary>
		/// Fades the calculator in or out
		/// </summary>
		/// <param name="doit">boolean</param>
		private void HidePFV(bool doit)
		{
			// Description:		Fades the calculator in or out
			// Calls:			(None)

			Enabled = !doit;				// Set visible and enabled to opposite of doit
			Visible = !doit;
		}

		/// <summary>
		/// Refreshes the textbox that tells the ramp conditions
		/// </summary>
		private void RefreshInfoBox()
		{
			// Description:		Refreshes the textbox that tells the ramp conditions
			// Called by:		Recalculate ONLY

			string poutText;
            // Pout is held relative to atmosphere: exactly 0 is shown as atmospheric and exactly
            // minus PNTP as vacuum. Any other value is formatted as a pressure.
            if (Pout == 0)
			{
				poutText = u18N.ATMOSPHERIC_PRESSURE;
			}
            else if (Pout == -UIShared.FlowEngine.PNTP)
            {
                poutText = u18N.VACUUM;
            }
			else
			{
 				poutText = UnitsRaw.RawToFormat (Pout, UnitsTypes.Pressure, true);
			}

			// The box has four lines: ramp label and time; gas, temperature and heater; outlet
			// pressure; column length × diameter × film thickness.
			txtParams.Text = 
				string.Format (
				"{1}: {3}{0}{2} @ {4} {5}{0}{10}: {9}{0}{6} x {7} x {8}", 
				Environment.NewLine,
				(m_rampNumber > 0 ? string.Format(u18N.FMT_RAMPNUMBER,  m_rampNumber.ToString()) : u18N.INITIAL),
				GCLists.GasIds.Display (m_gas),
				UnitsRaw.RawToFormat (m_time, UnitsTypes.Time, true),
				UnitsRaw.RawToFormat (T, UnitsTypes.Temperature, true),
				GCLists.TAuxName.Display(m_heaterId),
				UnitsRaw.RawToFormat (L, UnitsTypes.LongLengths, true),
				UnitsRaw.RawToFormat (D, UnitsTypes.ShortLengths, true),
				UnitsRaw.RawToFormat (t, UnitsTypes.ShortLengths, true),
				poutText,
				u18N.OUT);

			// The calibrated tag is shown only for modes other than None and Established.
			if (m_columnInfo != null && m_columnInfo.CalibrationMode != CalibrationModeID.None &&
                                        m_columnInfo.CalibrationMode != CalibrationModeID.Established)
			{
				txtParams.AppendText (string.Format(" ({0})", u18N.CALIBRATED));
			}

		}

		/// <summary>
		/// Given an independent variable and a new value, maintain the constant relationships.
		/// </summary>
		/// <param name="calcBasis">The independent variable.</param>
		/// <param name="value">The value of the independent variable.</param>
		public void Recalculate(IndepedentVariable calcBasis, double value)
		{
			// Description:		Given an independent variable and a new value, maintain the constant relationships

			if (this.m_isActive)
				this.HidePFV(false);

			// The info box and the colours are reset before the switch, so they update even on the
			// early returns below.
			RefreshInfoBox();

			//Reset Forecolor
			txtFlow.ForeColor		= SystemColors.WindowText;
			txtHoldup.ForeColor		= SystemColors.WindowText;
			txtPin.ForeColor		= SystemColors.WindowText;
			txtVelocity.ForeColor	= SystemColors.WindowText;


			//Perform Calculation
			switch (calcBasis)
			{
				case IndepedentVariable.Flow:
					// NaN means the value currently in the text box is used. The one-argument
					// overload always passes NaN.
					if (double.IsNaN(value))
					{
						value = Q;
					}

					// A negative flow hides the calculator and leaves the other boxes unchanged.
					// The next Recalculate shows it again if it is active.
					if (value < 0)
					{
						HidePFV(true);
						return;
					}

                    // Pin is set first because the velocity line below reads Pin back from its
                    // text box.
                    this.Pin = FlowEngine.ColumnPressure(value, Pout, T, L, D, t, Gas);

                    this.v = FlowEngine.ColumnVelocity(Pin, Pout, T, L, D, t, Gas);
					this.Holdup = HoldupTime(v);
					
					// The basis is written back last through its setter so its shadow field
					// matches the text box. The Validated handler then sees no change and does not
					// recalculate again.
					Q = value;

					// Blue marks the box the other values were derived from. The colours were all
					// reset to WindowText above.
					this.txtFlow.ForeColor = Color.Blue;
					break;

				case IndepedentVariable.Holdup:
					if (double.IsNaN(value))
					{
						value = this.Holdup;
					}

					if (value == 0)
					{
						return;
					}

					// This must stay the exact inverse of HoldupTime. For example, L = 30 and
					// holdup = 1 give v = 30 / 0.6 = 50. A holdup of zero returns above so the
					// division never sees it.
					this.v = L / (value * 0.6);

                    this.Pin = FlowEngine.PressureFromVelocity(v, Pout, T, L, D, t, Gas);

                    Q = FlowEngine.ColumnFlow(Pin, Pout, T, L, D, t, Gas);
					
					// OK to leave as is.
					Holdup = value;

					this.txtHoldup.ForeColor = Color.Blue;

					break;

				case IndepedentVariable.Pressure:
					if (double.IsNaN(value))
					{
						value = this.Pin;
					}

                    Q = FlowEngine.ColumnFlow(value, Pout, T, L, D, t, Gas);
					
                    this.v = FlowEngine.ColumnVelocity(value, Pout, T, L, D, t, Gas);     
					
					this.Holdup = HoldupTime(v);
	
					// Pin is written back after the dependent values, which were computed from
					// value rather than from the text box.
					Pin = value;

					this.txtPin.ForeColor = Color.Blue;
					break;

				case IndepedentVariable.Velocity:
					if (double.IsNaN(value))
					{
						value = v;
					}

                    Pin = FlowEngine.PressureFromVelocity(value, Pout, T, L, D, t, Gas);

                    Q = FlowEngine.ColumnFlow(Pin, Pout, T, L, D, t, Gas);
					
					// Holdup is derived from the requested velocity directly, not from the
					// recalculated pressure.
					this.Holdup = HoldupTime(value);

					v = value;

					this.txtVelocity.ForeColor = Color.Blue;

					break;

				default:
					return;
			}
		}

		#endregion


		#region Callbacks

		private void txtPin_Validated(object sender, System.EventArgs e)
		{
			// The m_ fields hold the value last set from code, while the property reads the text
			// box. Equal values mean the user made no edit, so leaving the box does not trigger a
			// recalculation.
			if (this.m_Pin == this.Pin)
				return;

			Recalculate(IndepedentVariable.Pressure);
		}

		private void txtFlow_Validated(object sender, System.EventArgs e)
		{
			if (this.m_Q == this.Q)
				return;
			
			Recalculate(IndepedentVariable.Flow);
		}

		private void txtVelocity_Validated(object sender, System.EventArgs e)
		{
			if (this.m_v == this.v)
				return;

			Recalculate(IndepedentVariable.Velocity);
		}

		private void txtHoldup_Validated(object sender, System.EventArgs e)
		{
			if (this.m_Holdup == this.Holdup)
				return;

			Recalculate(IndepedentVariable.Holdup);
		}


		#endregion

	}



}
