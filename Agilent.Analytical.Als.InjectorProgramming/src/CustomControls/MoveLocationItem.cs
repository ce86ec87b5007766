/*
 * Pairs a MoveLocation with the text to show for it, so one object carries both; the constructor
 * sets both fields, and either can be replaced later through its property.
 */
using Agilent.Analytical.Als.InjectorProgramming;

namespace Agilent.Analytical.Als.InjectorProgramming.CustomControls
{
    public class MoveLocationItem 
    {
        private MoveLocation m_moveLocation;
        private string m_displayString;

        public MoveLocationItem(MoveLocation moveLocation, string displayString)
        {
            m_moveLocation = moveLocation;
            m_displayString = displayString;
        }

        public MoveLocation MoveLocation 
        {
            get { return m_moveLocation; }
            set { m_moveLocation = value; }
        }

        public string DisplayString 
        {
            get { return m_displayString; }
            set { m_displayString = value; }
        }
    }
}
