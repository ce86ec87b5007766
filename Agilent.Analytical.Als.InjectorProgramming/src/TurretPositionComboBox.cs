/*
 * Shows, in a combo box, the turret positions available for one tower of the sampler, built from
 * an AlsSamplePrepConfig and four Allow flags. TurretPositionItem pairs each TurretPosition with
 * its display text. The caller sets the Allow flags, calls SetTurretPositions to build a new list,
 * binds it with EnableDataSource(true), and then reads or assigns Value. Most members write an
 * information trace through a shared TraceSource.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Security.Permissions;
using System.Diagnostics;
using Agilent.Analytical.Als.InjectorProgramming.CommandClasses;

namespace Agilent.Analytical.Als.InjectorProgramming
{
    public class TurretPositionComboBox : ComboBox
    {
        [NonSerialized]
        TraceSource ts;

        public TurretPositionComboBox()
        {
           // All source levels are enabled, so every accessor call below emits a trace.
           ts = new TraceSource("GC78UI-Als", SourceLevels.All);
        }

        /// <summary>
        /// Stays null until SetTurretPositions runs; binding before then sets a null data source.
        /// </summary>
        BindingList<TurretPositionItem> m_turretPositions;
        bool m_allowPositionNoMove = false;//We will not allow T_NO_MOVE as a value
        /// <summary>
        /// These flags are read only while SetTurretPositions builds the list, so changing one
        /// afterwards needs another call to take effect.
        /// </summary>
        bool m_allowPositionHome = false;
        bool m_allowAB = false;
        bool m_allowCurrentVial = false;
        AlsSamplePrepConfig m_alsConfig;

        [CLSCompliant(false)]
        public AlsSamplePrepConfig AlsConfig
        {
            get 
            {
                ts.TraceInformation("AlsConfig - get");
                return m_alsConfig; 
            }
            set
            {
                ts.TraceInformation("AlsConfig - set");
                m_alsConfig = value;
            }
        }

        [CLSCompliant(false)]
        public void SetTurretPositions(AlsSamplePrepConfig alsConfig, int towerIndex)
        {
            ts.TraceInformation("SetTurretPositions");
            // towerIndex must be 0 or 1; anything else throws before the list is touched.
            if (alsConfig == null)
            {
                throw new ArgumentNullException("alsConfig");
            }
            if (towerIndex > 1 || towerIndex < 0)
            {
                throw new ArgumentOutOfRangeException("towerIndex");
            }

            // A new list replaces the old one on every call; a control already bound keeps showing
            // the old list until EnableDataSource(true) is called again.
            m_turretPositions = new BindingList<TurretPositionItem>();

            // T_Inject is always first, even when the tower is absent, so a list of one entry
            // holds only this default.
            m_turretPositions.Add(new TurretPositionItem(TurretPosition.T_Inject));

            if (alsConfig.Tower[towerIndex].Present)
            {
                // Only turret sizes 16 and 3 add entries; any other size, or an absent tower,
                // leaves just T_Inject plus the optional NoMove and Home entries.
                if (alsConfig.Tower[towerIndex].TurretMaxSamples == 16)
                {
                    // In the 16-sample case the current-vial entry comes before the A/B wash
                    // entries; the 3-sample case puts it after them.
                    if (m_allowCurrentVial)
                    {
                        m_turretPositions.Add(new TurretPositionItem(TurretPosition.CURR_WASTE_VIAL, Resources.CURR_WASTE_VIAL));
                    }
                    if (m_allowAB)
                    {
                        // These labels are literal text, while the 3-sample case takes its labels
                        // from resources.
                        m_turretPositions.Add(new TurretPositionItem(TurretPosition.T_A_Washes, "Wash A vials"));
                        m_turretPositions.Add(new TurretPositionItem(TurretPosition.T_B_Washes, "Wash B vials"));
                    }
                    // Adds each enum value from T_Sample1 up to the one whose integer value is 16,
                    // each with localized text.
                    for (TurretPosition positions = TurretPosition.T_Sample1;
                            (int)positions <= 16; positions++)
                    {
                        m_turretPositions.Add(new TurretPositionItem(positions));
                    }
                    m_turretPositions.Add(new TurretPositionItem(TurretPosition.T_WASH_A1, "Wash A"));
                    m_turretPositions.Add(new TurretPositionItem(TurretPosition.T_WASH_B1, "Wash B"));
                    m_turretPositions.Add(new TurretPositionItem(TurretPosition.T_WASTE_A1, "Waste"));
                }
                if (alsConfig.Tower[towerIndex].TurretMaxSamples == 3)
                {
                    if (m_allowAB)
                    {
                        m_turretPositions.Add(new TurretPositionItem(TurretPosition.T_A_Washes, Resources.T_WASH_A_VIALS));
                        m_turretPositions.Add(new TurretPositionItem(TurretPosition.T_B_Washes, Resources.T_WASH_B_VIALS));
                    }
                    if (m_allowCurrentVial)
                    {
                        m_turretPositions.Add(new TurretPositionItem(TurretPosition.CURR_WASTE_VIAL, Resources.CURR_WASTE_VIAL));
                    }
                    for (TurretPosition positions = TurretPosition.T_Sample1;
                            (int)positions <= 3; positions++)
                    {
                        m_turretPositions.Add(new TurretPositionItem(positions));
                    }
                    // Steps downward from T_WASH_A1 one integer value at a time to -17 inclusive,
                    // adding every value in that range with localized text.
                    for (TurretPosition positions = TurretPosition.T_WASH_A1;
                            (int)positions >= -17; positions--)
                    {
                        m_turretPositions.Add(new TurretPositionItem(positions));
                    }
                }
            }
            
            // NoMove and Home are always appended last, whatever the tower state.
            if (m_allowPositionNoMove)
            {
                m_turretPositions.Add(new TurretPositionItem(TurretPosition.T_NO_MOVE));
            }
            if (m_allowPositionHome)
            {
                m_turretPositions.Add(new TurretPositionItem(TurretPosition.T_HOME));
            }
        }

        public bool AllowPositionNoMove
        {
            get
            {
                ts.TraceInformation("AllowPositionNoMove - get");
                return m_allowPositionNoMove;
            }
            set
            {
                ts.TraceInformation("AllowPositionNoMove - set");
                m_allowPositionNoMove = value;
            }
        }

        public bool AllowPositionHome
        {
            get
            {
                ts.TraceInformation("AllowPositionHome - get");
                return m_allowPositionHome;
            }
            set
            {
                ts.TraceInformation("AllowPositionHome - set");
                m_allowPositionHome = value;
            }
        }

        public bool AllowPositionAB
        {
            get
            {
                ts.TraceInformation("AllowPositionAB - get");
                return m_allowAB;
            }
            set
            {
                ts.TraceInformation("AllowPositionAB - set");
                m_allowAB = value;
            }
        }

        public bool AllowPositionCurrentVial
        {
            get
            {
                ts.TraceInformation("AllowCurrentVial - get");
                return m_allowCurrentVial;
            }
            set
            {
                ts.TraceInformation("AllowCurrentVial - set");
                m_allowCurrentVial = value;
            }
        }

        /// <summary>
        /// Disabling also clears DisplayMember so the items fall back to ToString.
        /// </summary>
        public void EnableDataSource(bool enable)
        {
            ts.TraceInformation("EnableDataSource, value = " + enable.ToString());
            if (enable)
            {
                this.DataSource = m_turretPositions;
            }
            else
            {
                this.DataSource = null;
                this.DisplayMember = null;
            }
        }

        [CLSCompliant(false)]
        public TurretPosition Value
        {
            get
            {
                ts.TraceInformation("Value - get");
                // With nothing selected the getter returns T_Inject, the same value as the list's
                // first entry.
                TurretPositionItem item = this.SelectedItem as TurretPositionItem;
                if (item != null)
                {
                    return item.TurretPosistion;
                }

               // Some positions can't happen - return the default INJECT position
               return TurretPosition.T_Inject;
            }
            set
            {
                ts.TraceInformation("Value - set");
                // Assignment is ignored when no list has been built or the list holds only
                // T_Inject.
                if (m_turretPositions == null || m_turretPositions.Count == 1)
                {
                    return;
                }

                int selectedItemIndex = -1;

                // No break, so the last matching index is the one selected.
                for (int i = 0; i < m_turretPositions.Count; i++ )
                {
                    if (m_turretPositions[i].TurretPosistion == value)
                    {
                        selectedItemIndex = i;
                    }
                }

                // An unmatched value throws, unlike the tower combo box, which ignores it.
                if (selectedItemIndex == -1)
                {
                    throw new ArgumentOutOfRangeException("value", value.ToString() + " is not a valid turret position");
                }
                else
                {
                    // SelectedIndex rejects an index beyond the control's own items, which can
                    // happen when the list is not bound. The error is only shown, and the
                    // selection stays unchanged.
                    try
                    {
                        this.SelectedIndex = selectedItemIndex;
                    }
                    catch (ArgumentOutOfRangeException ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Items added to the TurretPosistionComboBox are of this type.  This type
    /// helps manage localizing the turret position strings.
    /// </summary>
    [Serializable]
    public class TurretPositionItem
    {
        [CLSCompliant(false)]
        public TurretPositionItem(TurretPosition turretPosition)
        {
            m_turretPosition = turretPosition;
            // The display text is fixed here; assigning TurretPosistion later does not refresh it.
            m_displayString = Utilities.LocalizedTurretPosition(turretPosition);
        }

        /// <summary>
        /// Use this constructor if you want to provide a custom display string.
        /// </summary>
        [CLSCompliant(false)]
        public TurretPositionItem(TurretPosition turretPosition, string display)
        {
            m_turretPosition = turretPosition;
            m_displayString = display;
        } 

        [CLSCompliant(false)]
        public TurretPosition TurretPosistion
        {
            get { return m_turretPosition; }
            set { m_turretPosition = value; }
        }

        private TurretPosition m_turretPosition;

        public string DisplayString
        {
            get { return m_displayString; }
        }
        string m_displayString;

        public override string ToString()
        {
            // A position with no text still shows a visible placeholder; the tower combo box
            // leaves such items out instead.
            if (String.IsNullOrEmpty(this.DisplayString))
            {
                return "STRING MISSING";
            }
            return this.DisplayString;
        }
    }
}
