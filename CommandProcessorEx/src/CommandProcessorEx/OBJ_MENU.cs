using System;
using System.Windows.Forms;
using Agilent.MassSpectrometry.MSDChem;

namespace CommandProcessorEx
{
    /// <summary>
    /// A menu built by MENUBEG ... MENUEND: the menu bar and the tree of its nodes. MENUSHW hands
    /// the bar to the main window.
    /// </summary>
    internal class OBJ_MENU : OBJ_BASECLASS, IDisposable
    {
        internal MenuStrip pMenu;
        private Tree<MNU_MENU_NODE> m_pTree;

        public static void OBJOP_CREATE(Tree<MNU_MENU_NODE> pTree, MenuStrip hMenu, out OBJ_MENU p2)
        {
            p2 = new OBJ_MENU();
            p2.m_pTree = pTree;
            p2.pMenu = hMenu;
        }

        public Tree<MNU_MENU_NODE> GetMenuTree()
        {
            return m_pTree;
        }

        /// <summary>
        /// The copy shares the menu bar and the tree.
        /// </summary>
        public override void OBJOP_DUPLICATE(out OBJ_BASECLASS pDuplicate)
        {
            OBJ_MENU dup;
            OBJOP_CREATE(m_pTree, pMenu, out dup);
            pDuplicate = dup;
        }

        public override void OBJOP_GETARRAYDATA(out double[] dArray)
        {
            dArray = new double[] { pMenu.Items.Count };
        }

        /// <summary>
        /// Called when another menu replaces this one as the shell menu. The bar and the tree stay
        /// usable: the variable holding the menu may show it again.
        /// </summary>
        public void Dispose()
        {
        }

        public override String ToString()
        {
            return String.Format("MENU with {0} entries", pMenu.Items.Count);
        }

        public static String OBJOP_GETCLASS()
        {
            return "Menu";
        }
    }
}
