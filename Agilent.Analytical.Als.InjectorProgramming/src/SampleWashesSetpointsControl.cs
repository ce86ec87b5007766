using System;
using System.Windows.Forms;

using Agilent.Analytical.UIShared;
using Agilent.Analytical.Als.InjectorProgramming.CommandClasses;

namespace Agilent.Analytical.Als.InjectorProgramming
{
    /// <summary>
    /// This class provides the controls to edit the sample wash turret commands.
    /// </summary>
    public partial class SampleWashesSetpointsControl : UserControl, Agilent.Analytical.Als.InjectorProgramming.ISamplerCommandEditor
    {
        WashCommand m_washCommand;
        AlsSamplePrepConfig m_alsConfig;
        double[] syringeVolume;
        int currentTowerIndex;
        TowerLocation currentTowerLocation = TowerLocation.FR;
        int currentDrawSpeed;
        int currentDispSpeed;
        int currentVolume;
        bool bInit = false;

        /// <summary>
        /// The constructor initializes the UI components and the QuantityProvider.
        /// </summary>
        public SampleWashesSetpointsControl()
        {
            InitializeComponent();
            qtyProvider.StartupBinding();
            qtyProvider.StateChanged += new EventHandler<EventArgs>(qtyProvider_StateChanged);

            // An empty box shows this prompt. It reads back as NaN, which the handlers store as
            // Int32.MaxValue.
            qtyProvider.SetEmptyPrompt(txtSampleWashesVolume, CommandClasses.Resources.Str_Use_method_value);
            qtyProvider.SetEmptyPrompt(txtSampleWashesOffset, CommandClasses.Resources.Str_Use_method_value);
            qtyProvider.SetEmptyPrompt(txtSampleWashesDispSpeed, CommandClasses.Resources.Str_Use_method_value);
            qtyProvider.SetEmptyPrompt(txtSampleWashesDrawSpeed, CommandClasses.Resources.Str_Use_method_value);
            qtyProvider.SetEmptyPrompt(txtSampleWashesDelay, CommandClasses.Resources.Str_Use_method_value);

            // This must come after InitializeComponent, because the designer wires handlers that
            // dereference m_washCommand.
            SamplerCommand = new WashCommand();   // avoids NullReferenceExceptions.
        }

        void qtyProvider_StateChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Overridden method to return an indication if all of the quantities are valid.
        /// </summary>
        /// <returns>true=All quantities valid.</returns>
        public override bool ValidateChildren()
        {
            // Only the quantity boxes are checked. Combo box selections are not part of this
            // result.
            return qtyProvider.AreOK();
        }

        /// <summary>
        /// Get or set the sampler command that this control edits.
        /// </summary>
        [CLSCompliant(false)]
        public ISamplerCommand SamplerCommand
        {
            get { return m_washCommand; }
            set
            {
                // Null and non-WashCommand values are ignored and the previous command stays. The
                // constructor's assignment therefore guarantees m_washCommand is never null.
                WashCommand wc = value as WashCommand;
                if (wc != null) m_washCommand = wc;
            }
        }

        /// <summary>
        /// Get or set the ALS configuration.
        /// </summary>
        [CLSCompliant(false)]
        public AlsSamplePrepConfig AlsConfig
        {
            get { return m_alsConfig; }
            set { m_alsConfig = value; }
        }

        /// <summary>
        /// This routine initializes the combo boxes, and UI elements as necessary
        /// from the current WashCommand object.  This needs to be done during construction,
        /// and whenever the the ALS configuration or WashCommand changes.
        /// </summary>
        public void InitializeFromConfig()
        {
            // This flag stops the SelectedIndexChanged handlers from writing to the command while
            // it is being loaded into the combo boxes. It must be cleared at the end.
            bInit = true;
            cboTower.AlsConfig = m_alsConfig;
            cboTower.InitializeFromConfig();
            cboTower.EnableDataSource(true);

            // A new command defaults to BK when tower 0 is absent. Existing commands keep
            // their tower.
            if ((m_washCommand.NewCommand) && (!m_alsConfig.Tower[0].Present))
                m_washCommand.Tower = TowerLocation.BK;

            // Exactly two towers are indexed. AlsConfig must be set and have entries 0 and 1
            // before this runs.
            syringeVolume = new double[2];
            syringeVolume[0] = m_alsConfig.Tower[0].SyringeVolume;
            syringeVolume[1] = m_alsConfig.Tower[1].SyringeVolume;

            currentTowerLocation = m_washCommand.Tower;
            currentDispSpeed = m_washCommand.DispenseSpeed;
            currentDrawSpeed = m_washCommand.DrawSpeed;

            // If Tower is neither FR nor BK, the turret lists are not rebuilt and
            // currentTowerIndex keeps its previous value.
            if (m_washCommand.Tower == TowerLocation.FR)
            {
                cboSampleWashesSolvBottle.SetTurretPositions(m_alsConfig, 0);
                tpcbDispenseTo.SetTurretPositions(m_alsConfig, 0);
                currentTowerIndex = 0;
            }
            else if (m_washCommand.Tower == TowerLocation.BK)
            {
                cboSampleWashesSolvBottle.SetTurretPositions(m_alsConfig, 1);
                tpcbDispenseTo.SetTurretPositions(m_alsConfig, 1);
                currentTowerIndex = 1;
            }

            cboSampleWashesSolvBottle.EnableDataSource(true);
            tpcbDispenseTo.EnableDataSource(true);

            qtyProvider.SetDisplayUnits(txtSampleWashesDelay, GC7890.u18N.second);
            qtyProvider.SetDisplayUnits(txtSampleWashesDispSpeed, CommandClasses.Resources.Str_microliterspermin);
            qtyProvider.SetDisplayUnits(txtSampleWashesDrawSpeed, CommandClasses.Resources.Str_microliterspermin);
            qtyProvider.SetDisplayUnits(txtSampleWashesOffset, GC7890.u18N.millimeter);
            // The command keeps the offset in its own raw units. The multiplier scales it for the
            // millimeter display.
            qtyProvider.SetDisplayMultiplier(txtSampleWashesOffset, 0.1);

            // Volume is limited to 2% to 80% of the current tower's syringe, so a 10 uL syringe
            // gives 0.2 to 8 uL.
            qtyProvider.SetRange(txtSampleWashesVolume, syringeVolume[currentTowerIndex] * 2 / 100,
                syringeVolume[currentTowerIndex] * 80 / 100);

            cboTower.Value = m_washCommand.Tower;
            cboSampleWashesSolvBottle.Value = m_washCommand.From;
            tpcbDispenseTo.Value = m_washCommand.To;

            // This must follow the assignment of currentTowerIndex, because the ranges depend on
            // that tower's syringe volume.
            SetSampleWashesRanges();

            qtyProvider.SetRawValue(txtSampleWashesNumWashes, (int)m_washCommand.Washes);

            // Int32.MaxValue in the command and NaN in the box both mean "use method value". The
            // same mapping is used for delay, speeds, offset and volume.
            if (m_washCommand.ViscosityDelay == Int32.MaxValue)
                qtyProvider.SetRawValue(txtSampleWashesDelay, double.NaN);
            else
                qtyProvider.SetRawValue(txtSampleWashesDelay, (int)m_washCommand.ViscosityDelay);

            if (m_washCommand.DispenseSpeed == Int32.MaxValue)
            {
                // "Use method value", so we need to set the quantity provider accordingly
                qtyProvider.SetRawValue(txtSampleWashesDispSpeed, double.NaN);
            }
            else
            {
                // Stored speeds are inverse to flow: shown uL/min = 6000 * syringe volume / stored
                // speed. With a 10 uL syringe and a stored speed of 600, the box shows 60000 / 600
                // = 100. Both operands are int, so the result is a whole number.
                qtyProvider.SetRawValue(txtSampleWashesDispSpeed, Convert.ToInt32(6000 * syringeVolume[currentTowerIndex]) / m_washCommand.DispenseSpeed);
            }

            if (m_washCommand.DrawSpeed == Int32.MaxValue)
            {
                // "Use method value", so we need to set the quantity provider accordingly
                qtyProvider.SetRawValue(txtSampleWashesDrawSpeed, double.NaN);
            }
            else
            {
                qtyProvider.SetRawValue(txtSampleWashesDrawSpeed, Convert.ToInt32(6000 * syringeVolume[currentTowerIndex]) / m_washCommand.DrawSpeed);
            }

            if (m_washCommand.Offset == Int32.MaxValue)
                qtyProvider.SetRawValue(txtSampleWashesOffset, double.NaN);
            else
                qtyProvider.SetRawValue(txtSampleWashesOffset, (int)m_washCommand.Offset);

            currentVolume = m_washCommand.Volume;

            if (m_washCommand.Volume == Int32.MaxValue)
                qtyProvider.SetRawValue(txtSampleWashesVolume, double.NaN);
            else
                qtyProvider.SetRawValue(txtSampleWashesVolume, m_washCommand.Volume * syringeVolume[currentTowerIndex] / 100);

            // The result is discarded. The call only refreshes the provider's error state after
            // all values are loaded.
            qtyProvider.AreOK();

            bInit = false;
        }

        /// <summary>
        /// Set the ranges on the draw speed, the dispense speed,  and volume entry text boxes.
        /// </summary>
        private void SetSampleWashesRanges()
        {
            // The minimum shown speed matches a stored speed of 100000. The maximum matches 100
            // for draw and 10 for dispense. With a 10 uL syringe the draw range is 0.6 to 600
            // uL/min, and the dispense range is 0.6 to 6000.
            double minDrawSpeed = Convert.ToDouble(6000 * syringeVolume[currentTowerIndex] / 100000);
            double maxDrawSpeed = Convert.ToDouble(6000 * syringeVolume[currentTowerIndex] / 100);

            double minDispSpeed = Convert.ToDouble(6000 * syringeVolume[currentTowerIndex] / 100000);
            double maxDispSpeed = Convert.ToDouble(6000 * syringeVolume[currentTowerIndex] / 10);

            // ProLiquid is limited to a minimum speed value of 1 uL/min.  So if this is GC, and
            // the calculated range is less than 1 uL/min, then change it to make it 1 uL/min
            if (minDrawSpeed < 1)
                minDrawSpeed = 1;

            if (minDispSpeed < 1)
                minDispSpeed = 1;

            qtyProvider.SetRange(txtSampleWashesDrawSpeed, minDrawSpeed, maxDrawSpeed);
            qtyProvider.SetRange(txtSampleWashesDispSpeed, minDispSpeed, maxDispSpeed);
        }

        /// <summary>
        /// Validated event handler for the number of washes text box.
        /// </summary>
        /// <param name="sender">Object that caused the event.</param>
        /// <param name="e">Event arguments.</param>
        private void txtSampleWashesNumWashes_Validated(object sender, EventArgs e)
        {
            // This box does not allow empty input, so there is no NaN check. The designer limits
            // it to 0 to 15.
            string sNewValue = Convert.ToString(qtyProvider.GetRawValue(txtSampleWashesNumWashes));
            string sOldValue = Convert.ToString(m_washCommand.Washes);

            if (sNewValue != sOldValue)
            {
                m_washCommand.Washes = (int)qtyProvider.GetRawValue(txtSampleWashesNumWashes);
                // The box is re-shown from the stored int, so a fractional entry is displayed
                // truncated.
                qtyProvider.SetRawValue(txtSampleWashesNumWashes, (int)m_washCommand.Washes);
            }
        }

        /// <summary>
        /// Validated event handler for the volume text box.
        /// </summary>
        /// <param name="sender">Object that caused the event.</param>
        /// <param name="e">Event arguments.</param>
        private void txtSampleWashesVolume_Validated(object sender, EventArgs e)
        {
            if (double.IsNaN(qtyProvider.GetRawValue(txtSampleWashesVolume)))
            {
                // Empty text reads as NaN and is stored as Int32.MaxValue, the "use method value"
                // marker. currentVolume is kept equal to the command value.
                m_washCommand.Volume = currentVolume = Int32.MaxValue;
                return;
            }

            string sNewValue = Convert.ToString(qtyProvider.GetRawValue(txtSampleWashesVolume));
            string sOldValue = Convert.ToString(m_washCommand.Volume * syringeVolume[currentTowerIndex] / 100);

            if (sNewValue != sOldValue)
            {
                // The cast truncates to a whole percentage. On a 10 uL syringe an entry of 3.37 is
                // stored as 33 and re-shown as 3.3.
                m_washCommand.Volume = currentVolume = (int)(qtyProvider.GetRawValue(txtSampleWashesVolume) * 100 / syringeVolume[currentTowerIndex]);
                qtyProvider.SetRawValue(txtSampleWashesVolume, (double)m_washCommand.Volume * syringeVolume[currentTowerIndex] / 100);
            }
        }

        /// <summary>
        /// Validated event handler for the offset text box.
        /// </summary>
        /// <param name="sender">Object that caused the event.</param>
        /// <param name="e">Event arguments.</param>
        private void txtSampleWashesOffset_Validated(object sender, EventArgs e)
        {
            if (double.IsNaN(qtyProvider.GetRawValue(txtSampleWashesOffset)))
            {
                m_washCommand.Offset = Int32.MaxValue;
                return;
            }

            string sNewValue = Convert.ToString(qtyProvider.GetRawValue(txtSampleWashesOffset));
            string sOldValue = Convert.ToString(m_washCommand.Offset);

            if (sNewValue != sOldValue)
            {
                // Convert.ToInt32 rounds to the nearest integer, with halves going to even.
                m_washCommand.Offset = Convert.ToInt32(qtyProvider.GetRawValue(txtSampleWashesOffset));
                qtyProvider.SetRawValue(txtSampleWashesOffset, (int)m_washCommand.Offset);
            }
        }

        /// <summary>
        /// Validated event handler for the draw speed text box.
        /// </summary>
        /// <param name="sender">Object that caused the event.</param>
        /// <param name="e">Event arguments.</param>
        private void txtSampleWashesDrawSpeed_Validated(object sender, EventArgs e)
        {
            if (double.IsNaN(qtyProvider.GetRawValue(txtSampleWashesDrawSpeed)))
            {
                m_washCommand.DrawSpeed = currentDrawSpeed = Int32.MaxValue;
                return;
            }

            // This inverts the display formula. The entry is first rounded to an int, so with a 10
            // uL syringe an entry of 250 uL/min gives 60000 / 250 = 240. Comparing it as a string
            // with the stored value skips the write when nothing changed.
            string sNewValue = Convert.ToString(6000 * syringeVolume[currentTowerIndex] / (Convert.ToInt32(qtyProvider.GetRawValue(txtSampleWashesDrawSpeed))));
            string sOldValue = Convert.ToString(m_washCommand.DrawSpeed);

            if (sNewValue != sOldValue)
            {
                m_washCommand.DrawSpeed = currentDrawSpeed = (int)(6000 * syringeVolume[currentTowerIndex] / (Convert.ToInt32(qtyProvider.GetRawValue(txtSampleWashesDrawSpeed))));
                // The box is re-shown from the stored int, so the user sees the value that will
                // actually be used.
                qtyProvider.SetRawValue(txtSampleWashesDrawSpeed, Convert.ToInt32(6000 * syringeVolume[currentTowerIndex] / m_washCommand.DrawSpeed));
            }
        }

        /// <summary>
        /// Validated event handler for the dispense speed text box.
        /// </summary>
        /// <param name="sender">Object that caused the event.</param>
        /// <param name="e">Event arguments.</param>
        private void txtSampleWashesDispSpeed_Validated(object sender, EventArgs e)
        {
            if (double.IsNaN(qtyProvider.GetRawValue(txtSampleWashesDispSpeed)))
            {
                m_washCommand.DispenseSpeed = currentDispSpeed = Int32.MaxValue;
                return;
            }

            string sNewValue = Convert.ToString(6000 * syringeVolume[currentTowerIndex] / (Convert.ToInt32(qtyProvider.GetRawValue(txtSampleWashesDispSpeed))));
            string sOldValue = Convert.ToString(m_washCommand.DispenseSpeed);

            if (sNewValue != sOldValue)
            {
                m_washCommand.DispenseSpeed = currentDispSpeed = (int)(6000 * syringeVolume[currentTowerIndex] / (Convert.ToInt32(qtyProvider.GetRawValue(txtSampleWashesDispSpeed))));
                qtyProvider.SetRawValue(txtSampleWashesDispSpeed, Convert.ToInt32(6000 * syringeVolume[currentTowerIndex] / m_washCommand.DispenseSpeed));
            }
        }

        /// <summary>
        /// Validated event handler for the dwell time text box.
        /// </summary>
        /// <param name="sender">Object that caused the event.</param>
        /// <param name="e">Event arguments.</param>
        private void txtSampleWashesDelay_Validated(object sender, EventArgs e)
        {
            if (double.IsNaN(qtyProvider.GetRawValue(txtSampleWashesDelay)))
            {
                m_washCommand.ViscosityDelay = Int32.MaxValue;
                return;
            }

            string sNewValue = Convert.ToString(qtyProvider.GetRawValue(txtSampleWashesDelay));
            string sOldValue = Convert.ToString(m_washCommand.ViscosityDelay);

            if (sNewValue != sOldValue)
            {
                // The delay is rounded the same way before it is stored and re-shown.
                m_washCommand.ViscosityDelay = Convert.ToInt32(qtyProvider.GetRawValue(txtSampleWashesDelay));
                qtyProvider.SetRawValue(txtSampleWashesDelay, (int)m_washCommand.ViscosityDelay);
            }
        }

        /// <summary>
        /// Validated event handler for the injector combo box.
        /// </summary>
        /// <param name="sender">Object that caused the event.</param>
        /// <param name="e">Event arguments.</param>
        private void cboSampleWashesInj_Validated(object sender, EventArgs e)
        {
            // Only Tower is written here. Turret lists and ranges follow the tower in
            // cboTower_SelectedIndexChanged.
            m_washCommand.Tower = cboTower.Value;
        }

        /// <summary>
        /// Validated event handler for the vial position combo box.
        /// </summary>
        /// <param name="sender">Object that caused the event.</param>
        /// <param name="e">Event arguments.</param>
        private void cboSampleWashesSolvBottle_Validated(object sender, EventArgs e)
        {
            m_washCommand.From = cboSampleWashesSolvBottle.Value;
        }

        /// <summary>
        /// Validated event handler for the sample turret position combo box.
        /// </summary>
        /// <param name="sender">Object that caused the event.</param>
        /// <param name="e">Event arguments.</param>
        private void tpcbDispenseTo_Validated(object sender, EventArgs e)
        {
            m_washCommand.To = tpcbDispenseTo.Value;
        }

        /// <summary>
        /// Event handler for when the tower location combo box's selected index changes.
        /// </summary>
        /// <param name="sender">Object that caused the event.</param>
        /// <param name="e">Event arguments.</param>
        private void cboTower_SelectedIndexChanged(object sender, EventArgs e)
        {
            // InitializeFromConfig sets cboTower.Value itself. Without this guard, that load would
            // be treated as a user change.
            if (bInit)
                return;
            m_washCommand.Tower = cboTower.Value;

            // Stored speeds and volume percentage stay unchanged on a tower switch. Only their
            // displayed values are recomputed from the new tower's syringe volume, after its
            // ranges are set.
            if (cboTower.Value != currentTowerLocation)
            {
                currentTowerLocation = cboTower.Value;

                // Any location other than FR maps to index 1 here.
                if (currentTowerLocation == TowerLocation.FR)
                {
                    currentTowerIndex = 0;
                }
                else
                {
                    currentTowerIndex = 1;
                }

                // Set the turret position combo boxes to match the right tower
                cboSampleWashesSolvBottle.EnableDataSource(false);
                cboSampleWashesSolvBottle.SetTurretPositions(m_alsConfig, currentTowerIndex);
                cboSampleWashesSolvBottle.EnableDataSource(true);

                tpcbDispenseTo.EnableDataSource(false);
                tpcbDispenseTo.SetTurretPositions(m_alsConfig, currentTowerIndex);
                tpcbDispenseTo.EnableDataSource(true);

                SetSampleWashesRanges();

                if (currentDispSpeed == Int32.MaxValue)
                {
                    qtyProvider.SetRawValue(txtSampleWashesDispSpeed, double.NaN);
                }
                else
                {
                    qtyProvider.SetRawValue(txtSampleWashesDispSpeed, Convert.ToInt32(6000 * syringeVolume[currentTowerIndex] / currentDispSpeed));
                }

                if (currentDrawSpeed == Int32.MaxValue)
                {
                    qtyProvider.SetRawValue(txtSampleWashesDrawSpeed, double.NaN);
                }
                else
                {
                    qtyProvider.SetRawValue(txtSampleWashesDrawSpeed, Convert.ToInt32(6000 * syringeVolume[currentTowerIndex] / currentDrawSpeed));
                }

                qtyProvider.SetRange(txtSampleWashesVolume, syringeVolume[currentTowerIndex] * 2 / 100,
                    syringeVolume[currentTowerIndex] * 80 / 100);

                if (m_washCommand.Volume == Int32.MaxValue)
                    qtyProvider.SetRawValue(txtSampleWashesVolume, double.NaN);
                else
                    qtyProvider.SetRawValue(txtSampleWashesVolume, m_washCommand.Volume * syringeVolume[currentTowerIndex] / 100);
            }
        }

        /// <summary>
        /// Handler for when the selected index changed on the sampl wash from turret position combo box.
        /// </summary>
        /// <param name="sender">Object that caused the event.</param>
        /// <param name="e">The event arguments.</param>
        private void cboSampleWashesSolvBottle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This is skipped during initialization so that loading the list does not overwrite
            // the command's From position.
            if (!bInit)
                m_washCommand.From = cboSampleWashesSolvBottle.Value;
        }

        /// <summary>
        /// Handler for when the selected index changed on the sample wash to turreet position combo box.
        /// </summary>
        /// <param name="sender">Object that caused the event.</param>
        /// <param name="e">The event arguments.</param>
        private void tpcbDispenseTo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bInit)
                m_washCommand.To = tpcbDispenseTo.Value;
        }

    }
}
