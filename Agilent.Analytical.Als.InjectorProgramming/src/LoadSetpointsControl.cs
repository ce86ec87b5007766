/*
 * Edits a LoadCommand through text boxes and combo boxes, converting between the command's stored
 * units and the microliter values shown on screen. The command stores volume and air gap as
 * percent of the current tower's syringe volume, and plunger speed as a draw-speed value whose
 * displayed µL/min is 6000 × syringe volume / DrawSpeed. Callers set SamplerCommand and AlsConfig,
 * then call InitializeFromConfig to fill the controls. After that, Validated and
 * SelectedIndexChanged handlers write edits back into m_loadCommand. Int32.MaxValue in the offset,
 * speed and delay fields means the field is empty, which the control shows as NaN with the "use
 * method value" prompt.
 */
using System;
using System.Windows.Forms;
using Agilent.Analytical.Als.InjectorProgramming.CommandClasses;

namespace Agilent.Analytical.Als.InjectorProgramming
{
	/// <summary>
	/// User Control to collect command setpoints for the LoadCommand type.
	/// </summary>
	public partial class LoadSetpointsControl : UserControl, ISamplerCommandEditor
	{
		/// <summary>
		/// LoadSetpointsControl
		/// </summary>
		public LoadSetpointsControl()
		{
			// InitializeComponent must run first because it creates qtyProvider and the text boxes
			// used below; the default LoadCommand keeps m_loadCommand non-null until a caller
			// supplies one.
			InitializeComponent();
			qtyProvider.StartupBinding();
			qtyProvider.StateChanged += new EventHandler<EventArgs>(qtyProvider_StateChanged);
			qtyProvider.SetEmptyPrompt(txtLoadSyringeOffset, Agilent.Analytical.Als.InjectorProgramming.CommandClasses.Resources.Str_Use_method_value);
			qtyProvider.SetEmptyPrompt(txtLoadPlungerSpeed, Agilent.Analytical.Als.InjectorProgramming.CommandClasses.Resources.Str_Use_method_value);
			qtyProvider.SetEmptyPrompt(txtLoadDelay, Agilent.Analytical.Als.InjectorProgramming.CommandClasses.Resources.Str_Use_method_value);
			SamplerCommand = new Agilent.Analytical.Als.InjectorProgramming.LoadCommand();
		}

		void qtyProvider_StateChanged(object sender, EventArgs e)
		{
		}

		#region public overrides

		/// <summary>
		/// Overrides the base class method to call the quantity proviers AreOK method on all
		/// quantity providers in this control
		/// </summary>
		/// <returns></returns>
		public override bool ValidateChildren()
		{
			// Replaces the base child validation with the quantity provider's own range check over
			// its bound text boxes.
			return qtyProvider.AreOK();
		}

		#endregion

		#region Public Members

        [CLSCompliantAttribute(false)]
		public ISamplerCommand SamplerCommand
		{
			get
			{
				return m_loadCommand;
			}
			set
			{
				// Values that are not a LoadCommand, including null, are ignored, so the previous
				// command is kept.
				if (value as Agilent.Analytical.Als.InjectorProgramming.LoadCommand != null)
					m_loadCommand = (Agilent.Analytical.Als.InjectorProgramming.LoadCommand)value;
			}
		}

        /// <summary>
        /// Must be set before InitializeFromConfig, which reads Tower[0] and Tower[1] from it
        /// without a null check.
        /// </summary>
        [CLSCompliantAttribute(false)]
        public AlsSamplePrepConfig AlsConfig
		{
			get
			{
				return m_alsConfig;
			}
			set
			{
				m_alsConfig = value;
			}
		}

		#endregion

		/// <summary>
		/// InitializeFromConfig
		/// </summary>
		public void InitializeFromConfig()
		{
			// bInit stops the tower and turret-position SelectedIndexChanged handlers from writing
			// into the command while the controls are being filled.
			bInit = true;

			cboTower.AlsConfig = m_alsConfig;

			m_loadCommand.AlsConfig = m_alsConfig;

			cboTower.InitializeFromConfig();
			cboTower.Value = m_loadCommand.Tower;
			// A new command defaults to the back tower when the front tower is absent;
			// cboTower.Value is assigned again further down so it shows this change.
			if (m_loadCommand.NewCommand && (!m_alsConfig.Tower[0].Present))
				m_loadCommand.Tower = TowerLocation.BK;

			cboLoadFromTurretPos.AllowPositionHome = true;
			cboLoadFromTurretPos.AllowPositionNoMove = true;

			// Syringe volumes in microliters, indexed 0 for the front tower and 1 for the back
			// tower, matching currentTowerIndex.
			syringeVolume = new double [2];
			syringeVolume[0] = m_alsConfig.Tower[0].SyringeVolume;
			syringeVolume[1] = m_alsConfig.Tower[1].SyringeVolume;

			currentTowerLocation = m_loadCommand.Tower;
			currentPlungerSpeed = m_loadCommand.DrawSpeed;
			currentAirGap = m_loadCommand.AirGap;
			// Any tower other than FR or BK leaves currentTowerIndex at its previous value, which
			// starts at 0.
			if (m_loadCommand.Tower == TowerLocation.FR)
			{
				cboLoadFromTurretPos.SetTurretPositions(m_alsConfig, 0);
				currentTowerIndex = 0;
			}
			else if (m_loadCommand.Tower == TowerLocation.BK)
			{
				cboLoadFromTurretPos.SetTurretPositions(m_alsConfig, 1);
				currentTowerIndex = 1;
			}

			cboLoadFromTurretPos.EnableDataSource(true);
			cboTower.EnableDataSource(true);
			cboTower.Value = m_loadCommand.Tower;
			cboLoadFromTurretPos.Value = m_loadCommand.SourcePosition;

			qtyProvider.SetDisplayUnits(txtLoadDelay, GC7890.u18N.second);
			qtyProvider.SetDisplayUnits(txtLoadPlungerSpeed, Agilent.Analytical.Als.InjectorProgramming.CommandClasses.Resources.Str_microliterspermin);
			SetDrawRange();
			// Offset and delay raw values are shown through a display multiplier of 0.1.
			qtyProvider.SetDisplayMultiplier(txtLoadSyringeOffset, 0.1);
			qtyProvider.SetDisplayUnits(txtLoadSyringeOffset, GC7890.u18N.millimeter);
			qtyProvider.SetDisplayMultiplier(txtLoadDelay, 0.1);

			// The item order must match ePlungerMode, because the index is cast to and from the
			// enum: 0 Relative, 1 Absolute.
			cboLoadPlungerMode.Items.Clear();
			cboLoadPlungerMode.Items.Add(Agilent.Analytical.Als.InjectorProgramming.CommandClasses.Resources.Str_Relative);
			cboLoadPlungerMode.Items.Add(Agilent.Analytical.Als.InjectorProgramming.CommandClasses.Resources.Str_Absolute);
			cboLoadPlungerMode.SelectedIndex = (int)m_loadCommand.PlungerMode;

			cboSyringePosition.Items.Clear();
			for (int pos = 1; pos <= 10; pos++)
				cboSyringePosition.Items.Add(Utilities.LocalizedSyringePosition(pos));
			// Syringe positions are stored as -1 to -10, so the index is -position - 1; for
			// example, -3 selects index 2.
			cboSyringePosition.SelectedIndex = m_loadCommand.SyringePosition*(-1) - 1;

			// Volume may be at most 75% of the syringe. Example: a 10 µL syringe with Volume 50
			// shows 5 µL, with a maximum of 7.5.
			qtyProvider.SetRange(txtLoadPlungerVol, 0, syringeVolume[currentTowerIndex] * 75 / 100);
			qtyProvider.SetRawValue(txtLoadPlungerVol, m_loadCommand.Volume * syringeVolume[currentTowerIndex] / 100);

			if (m_loadCommand.Delay == Int32.MaxValue)
				qtyProvider.SetRawValue(txtLoadDelay, double.NaN);
			else
				qtyProvider.SetRawValue(txtLoadDelay, m_loadCommand.Delay);

			// Speed is inversely related to DrawSpeed. Example: a 10 µL syringe with DrawSpeed 100
			// shows 6000 × 10 / 100 = 600 µL/min.
			if (m_loadCommand.DrawSpeed == Int32.MaxValue)
				qtyProvider.SetRawValue(this.txtLoadPlungerSpeed, double.NaN);
			else
				qtyProvider.SetRawValue(this.txtLoadPlungerSpeed, System.Convert.ToInt32(6000 * syringeVolume[currentTowerIndex] / m_loadCommand.DrawSpeed));

			if (m_loadCommand.Offset == Int32.MaxValue)
				qtyProvider.SetRawValue(this.txtLoadSyringeOffset, double.NaN);
			else
				qtyProvider.SetRawValue(this.txtLoadSyringeOffset, m_loadCommand.Offset);

			// Air gap may be at most 10% of the syringe. Example: a 10 µL syringe with AirGap 5
			// shows 0.5 µL.
			qtyProvider.SetRange(this.txtLoadAirGap, 0, syringeVolume[currentTowerIndex] * 10 / 100);
			qtyProvider.SetRawValue(this.txtLoadAirGap, m_loadCommand.AirGap * syringeVolume[currentTowerIndex] / 100);

			this.qtyProvider.AreOK();

			bInit = false;
		}

		private void SetDrawRange()
		{
			// These bounds correspond to DrawSpeed values from 100000 down to 10. Example: a 10 µL
			// syringe gives a minimum of 0.6, raised to 1.0, and a maximum of 6000.
			// currentTowerIndex must already be set.
			double minDrawSpeed = 6000 * syringeVolume[currentTowerIndex] / 100000;
			double maxDrawSpeed = 6000 * syringeVolume[currentTowerIndex] / 10;

			if (minDrawSpeed < 1.0)
				minDrawSpeed = 1.0; // use minimum 1.0 microliters/min

            qtyProvider.SetRange(txtLoadPlungerSpeed, minDrawSpeed, maxDrawSpeed);
            qtyProvider.AreOK();
		}

		#region Events/Handlers
		private void txtLoadSyringeOffset_Validated(object sender, EventArgs e)
		{
			// An empty box stores the Int32.MaxValue sentinel. Otherwise the value is written only
			// when its text differs from the stored one, rounded with Convert.ToInt32 and then
			// shown again from the stored value.
			if (double.IsNaN(qtyProvider.GetRawValue(txtLoadSyringeOffset)))
			{
				m_loadCommand.Offset = Int32.MaxValue;
				return;
			}

			string qUIValue = System.Convert.ToString(qtyProvider.GetRawValue(txtLoadSyringeOffset));
			string qInterfaceValue = System.Convert.ToString(m_loadCommand.Offset);

			// if the values do not match
			if (qUIValue != qInterfaceValue)
			{
				m_loadCommand.Offset = System.Convert.ToInt32(qtyProvider.GetRawValue(txtLoadSyringeOffset));
				
				// can not use the value we entered...it may have been coerced
				qtyProvider.SetRawValue(txtLoadSyringeOffset, m_loadCommand.Offset);
			}
		}

		private void txtLoadPlungerSpeed_Validated(object sender, EventArgs e)
		{
			if (double.IsNaN(qtyProvider.GetRawValue(txtLoadPlungerSpeed)))
			{
				m_loadCommand.DrawSpeed = Int32.MaxValue;
				return;
			}

			// The entered µL/min is rounded to an integer before it is converted back to
			// DrawSpeed, so the comparison uses the same conversion as the write.
			string qUIValue = System.Convert.ToString(6000 * syringeVolume[currentTowerIndex] / System.Convert.ToInt32(qtyProvider.GetRawValue(txtLoadPlungerSpeed)));
			string qInterfaceValue = System.Convert.ToString(m_loadCommand.DrawSpeed);

			// if the values do not match
			if (qUIValue != qInterfaceValue)
			{
				// The cast truncates. Example: a 10 µL syringe with 700 entered gives 85.71,
				// stored as 85 and redisplayed as 6000 × 10 / 85 ≈ 706.
				m_loadCommand.DrawSpeed = (int)(6000 * syringeVolume[currentTowerIndex] / System.Convert.ToInt32(qtyProvider.GetRawValue(txtLoadPlungerSpeed)));

				// can not use the value we entered...it may have been coerced
				qtyProvider.SetRawValue(txtLoadPlungerSpeed, System.Convert.ToInt32(6000 * syringeVolume[currentTowerIndex] / m_loadCommand.DrawSpeed));
			}
		}

		private void txtLoadDelay_Validated(object sender, EventArgs e)
		{
			if (double.IsNaN(qtyProvider.GetRawValue(txtLoadDelay)))
			{
				m_loadCommand.Delay = Int32.MaxValue;
				return;
			}

			// Same empty, compare and redisplay pattern as the offset.
			string qUIValue = System.Convert.ToString(qtyProvider.GetRawValue(txtLoadDelay));
			string qInterfaceValue = System.Convert.ToString(m_loadCommand.Delay);

			// if the values do not match
			if (qUIValue != qInterfaceValue)
			{
				m_loadCommand.Delay = System.Convert.ToInt32(qtyProvider.GetRawValue(txtLoadDelay));

				// can not use the value we entered...it may have been coerced
				qtyProvider.SetRawValue(txtLoadDelay, m_loadCommand.Delay);
			}
		}

		private void txtLoadAirGap_Validated(object sender, EventArgs e)
		{
			// The entered microliters are compared against the stored percent converted back.
			// Example: a 10 µL syringe with 0.37 entered gives 3.7%, rounded to 4 and redisplayed
			// as 0.4 µL. An empty entry has no sentinel branch here.
			string qUIValue = System.Convert.ToString(qtyProvider.GetRawValue(this.txtLoadAirGap));
			string qInterfaceValue = System.Convert.ToString(m_loadCommand.AirGap * syringeVolume[currentTowerIndex] / 100);

			// if the values do not match
			if (qUIValue != qInterfaceValue)
			{
				m_loadCommand.AirGap = System.Convert.ToInt32(qtyProvider.GetRawValue(this.txtLoadAirGap) / syringeVolume[currentTowerIndex] * 100);
				qtyProvider.SetRawValue(this.txtLoadAirGap, m_loadCommand.AirGap * syringeVolume[currentTowerIndex] / 100);
			}
		}

		private void cboLoadPlungerMode_Validated(object sender, System.EventArgs e)
		{
			m_loadCommand.PlungerMode = (ePlungerMode)cboLoadPlungerMode.SelectedIndex;
		}

		private void txtLoadPlungerVol_Validated(object sender, EventArgs e)
		{
			// Converts microliters to percent with truncation. Example: a 10 µL syringe with 3.37
			// entered gives 33.7, stored as 33 and shown as 3.3 µL.
			string qUIValue = System.Convert.ToString(qtyProvider.GetRawValue(this.txtLoadPlungerVol));
			string qInterfaceValue = System.Convert.ToString(m_loadCommand.Volume * syringeVolume[currentTowerIndex] / 100);

			// if the values do not match
			if (qUIValue != qInterfaceValue)
			{
				m_loadCommand.Volume = (int)(qtyProvider.GetRawValue(this.txtLoadPlungerVol) * 100 / syringeVolume[currentTowerIndex]);
				qtyProvider.SetRawValue(this.txtLoadPlungerVol, m_loadCommand.Volume * syringeVolume[currentTowerIndex] / 100);
			}
		}

		private void cboTower_validated(object sender, EventArgs e)
		{
			m_loadCommand.Tower = cboTower.Value;
		}

		private void cboLoadFromTurretPos_validated(object sender, EventArgs e)
		{
			m_loadCommand.SourcePosition = cboLoadFromTurretPos.Value;
		}

		#endregion

		/// <summary>
		/// On a real tower change, every tower-dependent range and value is recomputed for the new
		/// syringe volume. The stored percent and speed values stay the same while their displayed
		/// microliter values change. Any tower other than FR selects index 1.
		/// </summary>
		private void cboTower_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (bInit)
				return;
			m_loadCommand.Tower = cboTower.Value;

			if (cboTower.Value != currentTowerLocation)
			{
				currentTowerLocation = cboTower.Value;
				if (currentTowerLocation == TowerLocation.FR)
					currentTowerIndex = 0;
				else
					currentTowerIndex = 1;
				// The turret list is rebuilt with its data source disabled, then re-enabled.
				cboLoadFromTurretPos.EnableDataSource(false);
				cboLoadFromTurretPos.SetTurretPositions(m_alsConfig, currentTowerIndex);
				cboLoadFromTurretPos.EnableDataSource(true);

				SetDrawRange();
				currentPlungerSpeed = m_loadCommand.DrawSpeed;
				if (currentPlungerSpeed == Int32.MaxValue)
					qtyProvider.SetRawValue(this.txtLoadPlungerSpeed, double.NaN);
				else
					qtyProvider.SetRawValue(this.txtLoadPlungerSpeed, System.Convert.ToInt32(6000 * syringeVolume[currentTowerIndex] / currentPlungerSpeed));

				qtyProvider.SetRange(txtLoadPlungerVol, 0, syringeVolume[currentTowerIndex] * 75 / 100);
				if (m_loadCommand.Volume == Int32.MaxValue)
					qtyProvider.SetRawValue(txtLoadPlungerVol, double.NaN);
				else
					qtyProvider.SetRawValue(txtLoadPlungerVol, m_loadCommand.Volume * syringeVolume[currentTowerIndex] / 100);

				qtyProvider.SetRange(this.txtLoadAirGap, 0, syringeVolume[currentTowerIndex] * 10 / 100);
				qtyProvider.SetRawValue(this.txtLoadAirGap, m_loadCommand.AirGap * syringeVolume[currentTowerIndex] / 100);
			}
		}

		/// <summary>
		/// Inverse of the mapping in InitializeFromConfig: index 2 stores -3. This handler has no
		/// bInit guard, but during initialization it writes back the same value.
		/// </summary>
		private void cboSyringePosition_SelectedIndexChanged(object sender, EventArgs e)
		{
			m_loadCommand.SyringePosition = (cboSyringePosition.SelectedIndex + 1) * -1;
		}

		private void cboLoadFromTurretPos_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Skipped during initialization so filling the list does not overwrite the command's
			// source position.
			if (!bInit)
				m_loadCommand.SourcePosition = this.cboLoadFromTurretPos.Value;
		}

		#region Private storage

		/// <summary>
		/// The command being edited; every handler writes straight into this object.
		/// </summary>
		private LoadCommand m_loadCommand;
		private AlsSamplePrepConfig m_alsConfig;
		private double[] syringeVolume;				// in microliters
		private TowerLocation currentTowerLocation = TowerLocation.FR;
		/// <summary>
		/// Selects the syringeVolume entry used by every percent and speed conversion.
		/// </summary>
		private int currentTowerIndex;
		private int currentPlungerSpeed;			// in speed units
		private int currentVolume;					// in percent full
		private int currentAirGap;					// in percent full
		/// <summary>
		/// True only while InitializeFromConfig runs.
		/// </summary>
		private bool bInit;

		#endregion
	}
}
#pragma warning restore 1591
