/*
 * Hands event handlers the MenuStrip through the public m_MainMenu field.
 */
using System;
using System.Windows.Forms;

namespace Agilent.MassSpectrometry.MSDChem
{
    public class MenuChangeEventArgs : EventArgs
    {
        public MenuStrip m_MainMenu;

        public MenuChangeEventArgs(MenuStrip menu)
        {
            m_MainMenu = menu;
        }
    }
}
