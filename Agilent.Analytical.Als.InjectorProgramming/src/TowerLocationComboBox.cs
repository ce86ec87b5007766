/*
 * Shows the sampler tower locations that the current configuration reports as present, in a combo
 * box. TowerLocationItem pairs each TowerLocation with its display text, and the combo box shows
 * that text through ToString. The caller sets AlsConfig and calls InitializeFromConfig to fill a
 * private BindingList. EnableDataSource(true) then binds that list to the control. Value maps the
 * selection to and from a TowerLocation.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Security.Permissions;

namespace Agilent.Analytical.Als.InjectorProgramming
{
    public class TowerLocationComboBox : ComboBox
    {
        public TowerLocationComboBox()
        {
            // The list and a default config are created up front so InitializeFromConfig never
            // meets a null field, even if AlsConfig was never assigned.
            m_towerLocations = new BindingList<TowerLocationItem>();
            m_alsConfig = new AlsSamplePrepConfig();
        }

        BindingList<TowerLocationItem> m_towerLocations;
        AlsSamplePrepConfig m_alsConfig;


        /// <summary>
        /// Binding can be turned off and on again; turning it off also clears DisplayMember so the
        /// control drops back to showing items through ToString.
        /// </summary>
        public void EnableDataSource(bool enable)
        {
            if (enable)
            {
                this.DataSource = m_towerLocations;
            }
            else
            {
                this.DataSource = null;
                this.DisplayMember = null;
            }
        }

        /// <summary>
        /// This is used to decide what tower locations to make available in the drop down list.
        /// You must set this property before calling InitializeFromConfig.
        /// </summary>
           [CLSCompliant(false)]
          public AlsSamplePrepConfig AlsConfig
        {
            get { return m_alsConfig; }
            set { m_alsConfig = value; }
        }
   
        /// <summary>
        /// Items are appended without clearing the list, so a second call adds the same locations
        /// again. Tower[0] maps to TowerLocation.FR and Tower[1] to BK. A location whose localized
        /// text is null or empty is left out.
        /// </summary>
        public void InitializeFromConfig()
        {
            try
            {
                if (m_alsConfig.Tower[0].Present)
                {
                    TowerLocationItem item = new TowerLocationItem(TowerLocation.FR);
                    if (!String.IsNullOrEmpty(item.DisplayString))
                    {
                        m_towerLocations.Add(item);
                    }
                }
                if (m_alsConfig.Tower[1].Present)
                {
                    TowerLocationItem item = new TowerLocationItem(TowerLocation.BK);
                    if (!String.IsNullOrEmpty(item.DisplayString))
                    {
                        m_towerLocations.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
               // The exception text is shown to the user, then rethrown so the caller still
               // receives it.
               MessageBox.Show(ex.ToString(), "Exception caught in TowerLocationComboBox constructor");
               throw;
            }
        }

        [CLSCompliant(false)]
        public TowerLocation Value
        {
            get 
            {
                // Returns Unknown when nothing is selected or the selected object is not a
                // TowerLocationItem.
                TowerLocationItem item = this.SelectedItem as TowerLocationItem;
                if (item != null)
                {
                    return item.TowerLocation;
                }

                return TowerLocation.Unknown;
            }
            set
            {
                int selectedItemIndex = -1;

                // The loop does not stop at a match, so the last matching index wins. With no
                // match the current selection is left as it is.
                for (int i = 0; i < m_towerLocations.Count; i++)
                {
                    if (m_towerLocations[i].TowerLocation == value)
                    {
                        selectedItemIndex = i;
                    }
                }

                if (selectedItemIndex != -1)
                {
                    this.SelectedIndex = selectedItemIndex;
                }
            }
        }
    }

    /// <summary>
    /// Items added to the this control are of this type.  This type
    /// helps manage localizing the tower location strings.
    /// </summary>
    [Serializable]
    public class TowerLocationItem
    {
        [CLSCompliant(false)]
        public TowerLocationItem(TowerLocation towerLocation)
        {
            m_towerLocation = towerLocation;
            // The display text is fixed here; changing TowerLocation later does not refresh it.
            m_displayString = Utilities.LocalizedTowerLocation(towerLocation);
        }

        /// <summary>
        /// Use this constructor if you want to provide a custom display string.
        /// </summary>
        [CLSCompliant(false)]
        public TowerLocationItem(TowerLocation towerLocation, string display)
        {
            m_towerLocation = towerLocation;
            m_displayString = display;
        }

        private TowerLocation m_towerLocation;

        [CLSCompliant(false)]
        public TowerLocation TowerLocation
        {
            get { return m_towerLocation; }
            set { m_towerLocation = value; }
        }

        public string DisplayString
        {
            get { return m_displayString; }
        }
        string m_displayString;

        /// <summary>
        /// The combo box shows this text because no DisplayMember is set.
        /// </summary>
        public override string ToString()
        {
            return this.DisplayString;
        }
    }
}
