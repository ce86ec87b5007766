/*
 * Implements the .cp script commands that build, show, edit and drive menu bars for the command
 * processor window. While a macro runs, the menusep, menustp, menuvar and menumdi commands append
 * nodes to the temporary tree in m_pTempTree, each new node chained from m_LastNodeId. menuend
 * then walks that tree through MenuEndCallback to build a MenuStrip, stores it as a named OBJ_MENU
 * and clears the temporary fields. menushw makes such an object the active menu and owns it, and
 * menuchg edits a node found by a '|'-separated path. At run time the drop-down and click
 * handlers, menuexec and menuupdate read the MNU_MENU_NODE kept in each item's Tag to enable,
 * check or run it.
 */
using System;
using System.Windows.Forms;
using Agilent.MassSpectrometry.MSDChem;
using Agilent.MassSpectrometry;
using System.Windows;
using CommandProcessorEx;

namespace DORMEREX
{
/// <summary>
/// Subclass for CommandProcessor object that overrides main menu function
/// </summary>
/// <remarks>
/// <para>
/// The .cp ( command processor )scripting language implements 
/// commands that can modify the appearance of the main Command Processor 
/// window.</para>
///</remarks>
public partial class CommandProcessorEx : System.IDisposable
{
    /// <summary>
    /// Links a new node into the tree after PrevNodeId and returns it, so callers store the result
    /// in m_LastNodeId for the next call. If the previous node is a popup, the new node becomes its
    /// first (left) child; otherwise it becomes that node's right sibling. For example, popup P
    /// followed by items A and B gives A as P's child and B as A's right sibling. PrevNodeId must
    /// be non-null because its Type is read.
    /// </summary>
    private static MNU_MENU_NODE mnu_AddMenuItem( Tree<MNU_MENU_NODE> pMenuTree, MNU_MENU_NODE PrevNodeId,
        MenuNodeTypes Type, string LabelTxt, string CmdTxt, string HelpTxt, string EvalTxt, string pCPInterruptAction )
    {
        MNU_MENU_NODE PrevNodeidx = PrevNodeId;
        MNU_MENU_NODE NodeId = new MNU_MENU_NODE( Type, LabelTxt, CmdTxt, HelpTxt, EvalTxt, pCPInterruptAction );

        if ( PrevNodeidx.Type == MenuNodeTypes.MNU_POPUP )
        {
            pMenuTree.AddLeftChild( PrevNodeId, NodeId );
        }
        else
        {
            pMenuTree.AddRightSibling( PrevNodeId, NodeId );
        }
        return NodeId;
    }// mnu_AddMenuItem

    /// <summary>
    /// Passes its client and arguments unchanged to corecp_command_menucmd.
    /// </summary>
    public static void corecp_command_menucmdfn( CCpClient pCpClient, OBJ_BASECLASS[] args )
    {
        corecp_command_menucmd( pCpClient, args );
    } // corecp_command_menucmdfn

    /// <summary>
    /// Finishes a menu definition. It is valid only inside a running macro and after a tree has
    /// been started in m_pTempTree; it turns that tree into a MenuStrip, stores it as a named menu
    /// object and resets the temporary build state.
    /// </summary>
    public static void corecp_command_menuend( CCpClient pCpClient, OBJ_BASECLASS[] args )
    {
        // The menu strip is built on the window's thread: its drop-downs belong to the thread
        // that creates them.
        if ( OnWindowThread( pCpClient, args, corecp_command_menuend ) )
        {
            return;
        }

        string name;
        CommandProcessor pCP = pCpClient.m_pCP;
        CommandProcessorEx pClient = ( CommandProcessorEx )( pCpClient.m_dwData );
        bool restore = false;

        if ( !pCP.IsMacroRunning() )
        {
            throw new CommandProcessorException( "ERR_CP_MACRO_ONLY", global::CommandProcessorEx.Properties.Resources.ERR_CP_MACRO_ONLY );
        }

        if ( null == pClient.m_pTempTree )
        {
            throw new CommandProcessorException( "ERR_CP_NO_MENUBEG_CALL", global::CommandProcessorEx.Properties.Resources.ERR_CP_NO_MENUBEG_CALL );
        }

        // A bar left from an earlier build is disposed, so each menuend starts from an empty
        // strip.
        if ( null != pClient.m_hTempBar )
        {
            pClient.m_hTempBar.Dispose();
            pClient.m_hTempBar = null;
        }

        // These are reset because MenuEndCallback fills them as it meets popup and MDI nodes
        // during this build.
        pClient.m_hTempMDI = null;

        pClient.m_hLastPopupMenu = null;

        // allocate a new menu... Note that the menu object
        // is based on the current instance of the menu
        // (pClient.m_hTempBar)...	
        pClient.m_hTempBar = new MenuStrip();

        // Each node is visited once. A popup node adds a top-level item, and each later item node
        // goes into the drop-down of whichever popup was added last, so a popup must be visited
        // before its items. The client is passed so every node can be tied to it for the click
        // handlers.
        pClient.m_pTempTree.Enumerate( MenuEndCallback, pCpClient ); // MNU_ForALLNODE

        // When argument 1 is given it names the new menu object; otherwise the menu is stored as
        // "STDMENU" and installed at the end.
        if ( null != OBJ_BASECLASS.CP_PARAM( args, 1 ) )
        {
            name = OBJ_STRING.CP_STRINGPARAM( args, 1 ); //SCRIPT_STRINGPARAM
            restore = false;
        }
        else
        {
            name = "STDMENU";
            restore = true;
        }

        // The bar, the MDI popup and the tree are handed over before the temporary fields are
        // cleared below.
        CreateNamedMenuObject( pCP, pClient, name, pClient.m_hTempBar, pClient.m_hTempMDI, pClient.m_pTempTree );

        // With the tree cleared, menuend, menustp and menumdi report ERR_CP_NO_MENUBEG_CALL until
        // a new tree is started.
        pClient.m_hTempBar = null;
        pClient.m_hTempMDI = null;
        pClient.m_pTempTree = null; // ownership passed to menu object
        pClient.m_hLastPopupMenu = null;

        // For the default menu the exception carries the text of a menushw command naming STDMENU,
        // the same ERR_CP_USE_TYPEAHEAD form RespondToEvenItem uses to pass back an item's
        // command.
        if ( restore )                         // if using default menu, 
        {
            // Command processor will give us access to it name
            // just send the menu command
            throw new CommandProcessorException( "ERR_CP_USE_TYPEAHEAD", "MENUSHW STDMENU" );
        }
    }// corecp_command_menuend

    /// <summary>
    /// Wraps the bar and the tree in a new OBJ_MENU and registers it with the command processor
    /// under name.
    /// </summary>
    private static void CreateNamedMenuObject( CommandProcessor pCP, CommandProcessorEx pClient, string name, MenuStrip hMenu,
        ToolStripMenuItem hSubMenu, Tree<MNU_MENU_NODE> pTree )
    {
        OBJ_MENU newobj;
        OBJ_MENU.OBJOP_CREATE( pTree, hMenu, out newobj );
        pCP.SetObject( name, newobj );
    }// CreateNamedMenuObject

    /// <summary>
    /// Click handler that AppendMacroItem attaches to every labelled item. The node in Tag supplies
    /// the action and, through the CPClient set in MenuEndCallback, the command processor. Command
    /// items run their command text, abort items abort, and variable items pass their CPInterrupt
    /// text (argument 2 of menuvar) to InterjectVariableAssignment. Any other node type runs
    /// "symboldump".
    /// </summary>
    private static void MenuSelectHandler( Object sender, EventArgs e )
    {
        ToolStripMenuItem menuItem = ( ToolStripMenuItem )sender;
        MNU_MENU_NODE pMNUNode = ( MNU_MENU_NODE )menuItem.Tag;
        CommandProcessor pCP = pMNUNode.CPClient.m_pCP;

        switch ( pMNUNode.NodeType )
        {
            case MenuNodeTypes.MNU_CMDITEM:
                pCP.PerformCmd( pMNUNode.CmdStrId );
                break;
            case MenuNodeTypes.MNU_ABORT:
                pCP.Abort();
                break;
            case MenuNodeTypes.MNU_VARASSIGN:
                pCP.InterjectVariableAssignment( pMNUNode.CPInterrupt );
                break;
            default:
                pCP.PerformCmd( "symboldump" );
                break;
        } // switch
    }// MenuSelectHandler

    /// <summary>
    /// Runs as a top-level popup is about to open and refreshes each of its drop-down items from
    /// its node. Items without a Tag, such as separators created from "-", are skipped.
    /// </summary>
    private static void MenuPopupHandler( Object sender, EventArgs e )
    {
        ToolStripMenuItem pPopup = ( ToolStripMenuItem )sender;

        foreach ( ToolStripItem menuItem in pPopup.DropDownItems )
        {
            MNU_MENU_NODE pMNUNode = ( MNU_MENU_NODE )menuItem.Tag;
            if ( null == pMNUNode )
            {
                continue;
            }

            switch ( pMNUNode.NodeType )
            {
                case MenuNodeTypes.MNU_CMDITEM:
                    // With no evaluation text the format stays 0, so the item is enabled and its
                    // checked state is left as it was.
                    short theFormat = 0;
                    bool enab = true;
                    if ( null != pMNUNode.EvalStrId && menuItem is ToolStripMenuItem )
                    {
                        ToolStripMenuItem tbtn = ( ToolStripMenuItem )menuItem;
                        theFormat = EvaluateMenuFormatExpression( pMNUNode.CPClient, pMNUNode.EvalStrId );
                        // Format codes: 1 means checked, 2 disabled, 3 checked and disabled,
                        // anything else enabled and unchecked. For example, 3 with no macro
                        // running gives Checked true and Enabled false.
                        switch ( theFormat )
                        {
                            case 1:
                            case 3: // FMT_DISABLEDCHECKED
                                tbtn.Checked = true;
                                break;
                            default:
                                tbtn.Checked = false;
                                break;
                        } // switch(theFormat)
                        enab = ( theFormat == 2 || theFormat == 3 ) ? false : true; //FMT_GRAYED FMT_DISABLEDCHECKED
                    }
                    // A running macro disables the command item whatever its evaluated format.
                    if ( pMNUNode.CPClient.m_pCP.IsMacroRunning() )
                    {
                        enab = false;
                    }
                    menuItem.Enabled = enab;
                    break;
                // Abort and variable items are the reverse of command items: enabled only while a
                // macro runs.
                case MenuNodeTypes.MNU_VARASSIGN:
                case MenuNodeTypes.MNU_ABORT:
                    menuItem.Enabled = pMNUNode.CPClient.m_pCP.IsMacroRunning();
                    break;
            } // switch(pMNUNode.NodeType)
        }// foreach
    }// MenuPopupHandler

    /// <summary>
    /// Enumeration callback used by menuend; it returns 0 in every case. It reads the bar under
    /// construction and the last popup from the CommandProcessorEx held in the client's m_dwData.
    /// </summary>
    internal static int MenuEndCallback( MNU_MENU_NODE nodeBody, object oParam )
    {
        MNU_MENU_NODE pNode = nodeBody;
        CCpClient pClient = ( CCpClient )( oParam );
        CommandProcessorEx pClientCpx = ( CommandProcessorEx )( pClient.m_dwData );

        string label = string.Empty;

        if ( null == nodeBody )
        {
            return 0;
        }

        // Storing the client on the node lets MenuSelectHandler and MenuPopupHandler reach the
        // command processor from the item Tag alone.
        nodeBody.CPClient = pClient;

        // A null label stays the empty string, which AppendMacroItem turns into a separator.
        if ( null != pNode.LabelStrId )
        {
            label = pNode.LabelStrId;
        }

        switch ( pNode.Type )
        {
            // A popup adds a new top-level bar item, hooks the refresh handler to its opening, and
            // becomes the target for the items that follow. Its Name equals its label so
            // FindMenuItem can find it by key.
            case MenuNodeTypes.MNU_POPUP:
                pClientCpx.m_hLastPopupMenu = new ToolStripMenuItem();
                pClientCpx.m_hLastPopupMenu.DropDownOpening += new EventHandler( MenuPopupHandler );
                pClientCpx.m_hLastPopupMenu.Text = pNode.LabelStrId;
                pClientCpx.m_hLastPopupMenu.Name = pNode.LabelStrId;
                pClientCpx.m_hTempBar.Items.Add( pClientCpx.m_hLastPopupMenu );
                break;
            case MenuNodeTypes.MNU_VARASSIGN:
            case MenuNodeTypes.MNU_ABORT:
                AppendMacroItem( pClientCpx.m_hTempBar, label, pNode, pClientCpx.m_pTempTree, pNode.CPInterrupt );
                return 0;
            // Separator nodes carry no label and so come out as separators; a command item whose
            // label is null does too.
            case MenuNodeTypes.MNU_SEPARATOR:
            case MenuNodeTypes.MNU_CMDITEM:
                AppendMacroItem( pClientCpx.m_hTempBar, label, pNode, pClientCpx.m_pTempTree, null );
                return 0;
            // An MDI node has no item of its own; it marks the popup added most recently, or
            // leaves m_hTempMDI null if no popup precedes it.
            case MenuNodeTypes.MNU_MDI:
                pClientCpx.m_hTempMDI = pClientCpx.m_hLastPopupMenu;
                break;
        }// switch(pNode.Type)

        return 0;
    }// MenuEndCallback

    /// <summary>
    /// Adds one item to the drop-down of the bar's last item, which MenuEndCallback always adds as
    /// the most recent popup.
    /// </summary>
    private static void AppendMacroItem( MenuStrip hMenuBar, string label, MNU_MENU_NODE nodeid, Tree<MNU_MENU_NODE> pTempTree, string pCPInterruptItemAction )
    {
        int idx;
        ToolStripMenuItem menuSection;
        ToolStripMenuItem menuItem;

        // make sure there is a popup mene to attach this item to
        if ( null == pTempTree )
        {
            throw new CommandProcessorException( "ERR_CP_NO_MENUBEG_CALL", global::CommandProcessorEx.Properties.Resources.ERR_CP_NO_MENUBEG_CALL );
        }

        // An item that arrives before any popup finds the bar empty and is reported as a missing
        // menu-begin call.
        if ( ( idx = hMenuBar.Items.Count ) < 1 )
        {
            throw new CommandProcessorException( "ERR_CP_NO_MENUBEG_CALL", global::CommandProcessorEx.Properties.Resources.ERR_CP_NO_MENUBEG_CALL );
        }

        if ( idx > 0 )
        {
            idx -= 1;
        }

        // Every bar item is created as a ToolStripMenuItem by MenuEndCallback, so the cast holds
        // for bars built here.
        menuSection = ( ToolStripMenuItem )hMenuBar.Items[idx];
        // for now (subclassing the command processor) we only handle menu items
        if ( label.Length == 0 )
        {
            menuItem = new ToolStripMenuItem();
            menuSection.DropDownItems.Add( "-" );
        }
        else
        {
            // Labelled items get the click handler and a Name equal to the label, the key
            // ChangeLabel later searches with.
            menuItem = new ToolStripMenuItem( label, null, new EventHandler( MenuSelectHandler ) );
            menuItem.Name = label;
            menuSection.DropDownItems.Add( menuItem );
        }
        menuItem.Tag = nodeid;
    }// AppendMacroItem

    /// <summary>
    /// Appends a separator node after the last node added; allowed only while a macro runs.
    /// </summary>
    public static void corecp_command_menusep( CCpClient pCpClient, OBJ_BASECLASS[] args )
    {
        CommandProcessor pCP = pCpClient.m_pCP;
        CommandProcessorEx pClient = ( CommandProcessorEx )( pCpClient.m_dwData );

        if ( !pCP.IsMacroRunning() )
        {
            throw new CommandProcessorException( "ERR_CP_MACRO_ONLY", global::CommandProcessorEx.Properties.Resources.ERR_CP_MACRO_ONLY );
        }

        pClient.m_LastNodeId = mnu_AddMenuItem( pClient.m_pTempTree,
                                            pClient.m_LastNodeId,
                                            MenuNodeTypes.MNU_SEPARATOR,
                                            null, null, null, null, null );
    }// corecp_command_menusep

    /// <summary>
    /// Appends an abort node, labelled by argument 1 or by the IDS_DEFMENUSTR_ABORT resource when
    /// that argument is omitted, with "ABORT" as its interrupt text. It needs a running macro and a
    /// started tree.
    /// </summary>
    public static void corecp_command_menustp( CCpClient pCpClient, OBJ_BASECLASS[] args )
    {
        string LabelTxt, txt;

        CommandProcessor pCP = pCpClient.m_pCP;
        CommandProcessorEx pClient = ( CommandProcessorEx )( pCpClient.m_dwData );

        if ( !pCP.IsMacroRunning() )
        {
            throw new CommandProcessorException( "ERR_CP_MACRO_ONLY", global::CommandProcessorEx.Properties.Resources.ERR_CP_MACRO_ONLY );
        }

        if ( null == pClient.m_pTempTree )
        {
            throw new CommandProcessorException( "ERR_CP_NO_MENUBEG_CALL", global::CommandProcessorEx.Properties.Resources.ERR_CP_NO_MENUBEG_CALL );
        }

        txt = global::CommandProcessorEx.Properties.Resources.IDS_DEFMENUSTR_ABORT;
        LabelTxt = OBJ_STRING.CP_STRINGPARAMDEFAULT( args, 1, txt );

        pClient.m_LastNodeId = mnu_AddMenuItem( pClient.m_pTempTree,
                                            pClient.m_LastNodeId,
                                            MenuNodeTypes.MNU_ABORT,
                                            LabelTxt, null, null, null, "ABORT" );
    }// corecp_command_menustp

    /// <summary>
    /// Appends a variable-assignment node. Argument 1 is the label, argument 2 is both the command
    /// text and the interrupt text that MenuSelectHandler passes to InterjectVariableAssignment,
    /// and optional argument 3 is the help text. A missing argument 1 or 2 raises ERR_CP_NULL_PARAM
    /// naming its position.
    /// </summary>
    public static void corecp_command_menuvar( CCpClient pCpClient, OBJ_BASECLASS[] args )
    {
        CommandProcessor pCP = pCpClient.m_pCP;
        string HelpTxt;
        CommandProcessorEx pClient = ( CommandProcessorEx )( pCpClient.m_dwData );

        if ( null == OBJ_BASECLASS.CP_PARAM( args, 1 ) )
        {
            throw new CommandProcessorException( "ERR_CP_NULL_PARAM",
                                                    string.Format( global::CommandProcessorEx.Properties.Resources.ERR_CP_NULL_PARAM, 1 ) );
        }

        if ( null == OBJ_BASECLASS.CP_PARAM( args, 2 ) )
        {
            throw new CommandProcessorException( "ERR_CP_NULL_PARAM",
                                                    string.Format( global::CommandProcessorEx.Properties.Resources.ERR_CP_NULL_PARAM, 2 ) );
        }

        HelpTxt = ( null == OBJ_BASECLASS.CP_PARAM( args, 3 ) ) ? null : OBJ_STRING.CP_STRINGPARAM( args, 3 );

        pClient.m_LastNodeId = mnu_AddMenuItem( pClient.m_pTempTree,
                                            pClient.m_LastNodeId,
                                            MenuNodeTypes.MNU_VARASSIGN,
                                            OBJ_STRING.CP_STRINGPARAM( args, 1 ),
                                            OBJ_STRING.CP_STRINGPARAM( args, 2 ),
                                            HelpTxt, null,
                                            OBJ_STRING.CP_STRINGPARAM( args, 2 ) );
    }// corecp_command_menuvar

    /// <summary>
    /// Sets the menu-help flag when argument 1 is given, then reports the current state.
    /// </summary>
    public static void corecp_command_menuhlp( CCpClient pCpClient, OBJ_BASECLASS[] args )
    {
        CommandProcessor pCP = pCpClient.m_pCP;

        if ( null != OBJ_BASECLASS.CP_PARAM( args, 1 ) )
        {
            // The value is rounded and any nonzero result turns help on: 0.4 gives 0 (off), 0.6
            // gives 1 (on). Math.Round rounds halves to even, so 0.5 gives 0 (off) and 1.5 gives 2
            // (on).
            pCP.m_bMenuHelpEnabled = ( Math.Round( OBJ_SCALAR.CP_SCALARPARAM( args, 1 ) ) == 0 ) ? false : true;
        }

        // The message is produced whether or not the flag changed.
        string statusText = pCP.m_bMenuHelpEnabled ? global::CommandProcessorEx.Properties.Resources.IDS_MESSAGESTR_ON : global::CommandProcessorEx.Properties.Resources.IDS_MESSAGESTR_OFF;

        pCP.PutMsg( CPMessageType.CP_PUTMSG_NORMAL,
                                    string.Format( global::CommandProcessorEx.Properties.Resources.IDS_CP_MENUHELP_IS, statusText ) );
    }// corecp_command_menuhlp

    /// <summary>
    /// Installs the menu object given as argument 1; the cast throws InvalidCastException if that
    /// argument is not an OBJ_MENU.
    /// </summary>
    public static void corecp_command_menushw( CCpClient pCpClient, OBJ_BASECLASS[] args )
    {
        CommandProcessorEx pClient = ( CommandProcessorEx )( pCpClient.m_dwData );

        if ( null == OBJ_BASECLASS.CP_PARAM( args, 1 ) )
        {
            throw new CommandProcessorException( "ERR_CP_NULL_PARAM",
                                                    string.Format( global::CommandProcessorEx.Properties.Resources.ERR_CP_NULL_PARAM, 1 ) );
        }

        SetShellObject( pCpClient.m_pCP, pClient, ( OBJ_MENU )OBJ_BASECLASS.CP_PARAM( args, 1 ) );
    }// corecp_command_menushw

    private static void SetShellObject( CommandProcessor pCP, CommandProcessorEx pClient, OBJ_MENU pNewObj )
    {
        SetShellMenu( pCP, pClient, pNewObj );
    } // SetShellObject

    /// <summary>
    /// Makes pMenuObj the active menu: saves its strip, passes it to AdviseMenu, and records its
    /// tree so menuexec and menuupdate act on clicks. The previously active object is disposed
    /// before this one is kept.
    /// </summary>
    private static void SetShellMenu( CommandProcessor pCP, CommandProcessorEx pClient, OBJ_MENU pMenuObj )
    {
        pClient.m_SaveClientActiveMenu = pMenuObj.pMenu;
        pCP.AdviseMenu( pMenuObj.pMenu );

        // set this so that we know where to come when handling menu callbacks
        pClient.m_pMenuTreeInUse = pMenuObj.GetMenuTree();
        // If we already have a menu object open, we need to get rid of it.
        if ( null != pClient.m_pMenuObjInUse )
        {
            pClient.m_pMenuObjInUse.Dispose();
            pClient.m_pMenuObjInUse = null;
        }

        pClient.m_pMenuObjInUse = pMenuObj; // take ownership
    } // SetShellMenu
    #region mnu_chg

    /// <summary>
    /// Changes a command, abort or variable node of an existing menu object. Argument 1 is the menu
    /// object, argument 2 a path such as "File|Open", and arguments 3 to 6 the optional new label,
    /// command, help and evaluation text.
    /// </summary>
    public static void corecp_command_menuchg( CCpClient pCpClient, OBJ_BASECLASS[] args )
    {
        CommandProcessor pCP = pCpClient.m_pCP;
        OBJ_MENU obj_menu;
        MNU_MENU_NODE NodeId;
        MNU_MENU_NODE pNode;
        CommandProcessorEx pClient = ( CommandProcessorEx )( pCpClient.m_dwData );

        if ( null == OBJ_BASECLASS.CP_PARAM( args, 1 ) )
        {
            throw new CommandProcessorException( "ERR_CP_NULL_PARAM",
                                                    string.Format( global::CommandProcessorEx.Properties.Resources.ERR_CP_NULL_PARAM, 1 ) );
        }

        if ( null == OBJ_BASECLASS.CP_PARAM( args, 2 ) )
        {
            throw new CommandProcessorException( "ERR_CP_NULL_PARAM",
                                                    string.Format( global::CommandProcessorEx.Properties.Resources.ERR_CP_NULL_PARAM, 2 ) );
        }

        obj_menu = ( OBJ_MENU )OBJ_BASECLASS.CP_PARAM( args, 1 );
        NodeId = mnu_FindMenuNode( obj_menu.GetMenuTree(), OBJ_STRING.CP_STRINGPARAM( args, 2 ) );
        // A node that is missing or of another type (popup, separator, MDI) raises an error naming
        // the path; a failed change raises one naming the new label.
        if ( IsNodeOk( obj_menu.GetMenuTree(), NodeId, out pNode ) )
        {
            if ( !ChangeNode( pClient, obj_menu, NodeId, out pNode, args ) )
            {
                throw new CommandProcessorException( "ERR_CP_MENUITEM_NOT_CHANGED",
                                                        string.Format( global::CommandProcessorEx.Properties.Resources.ERR_CP_MENUITEM_NOT_CHANGED, OBJ_STRING.CP_STRINGPARAM( args, 3 ) ) );
            }
        }
        else
        {
            throw new CommandProcessorException( "ERR_CP_MENUITEM_NOT_CHANGED",
                                                    string.Format( global::CommandProcessorEx.Properties.Resources.ERR_CP_MENUITEM_NOT_CHANGED, OBJ_STRING.CP_STRINGPARAM( args, 2 ) ) );
        }
    }// corecp_command_menuchg

    /// <summary>
    /// Splits pNavTxt at each '|' into dir and asks the tree for the node at that path. Tracing
    /// "File|Open": at Loc 4 the segment "File" is stored and startidx becomes 5; at Loc 9, the
    /// length, the rest "Open" is stored, so dircnt is 2. An empty string gives one empty segment,
    /// and a trailing '|' gives an empty last segment.
    /// </summary>
    private static MNU_MENU_NODE mnu_FindMenuNode( Tree<MNU_MENU_NODE> pMenuTree, string pNavTxt )
    {
        string[] dir = new string[DEPTH_LIMIT];
        ushort Loc = 0;
        ushort dircnt = 0;
        MNU_MENU_NODE NodeId;
        int startidx = 0;
        int lenpNavTxt = pNavTxt.Length;
        string pNavTxtChange = pNavTxt;

        while ( true )
        {
            if ( Loc >= lenpNavTxt ) // reached terminator
            {
                dir[dircnt] = pNavTxtChange.Substring( startidx );
                dircnt++;
                break;
            }
            else if ( '|' == pNavTxtChange[Loc] )
            {
                // No '|' lies between startidx and Loc, so this search finds the bar at Loc.
                int indextoken = pNavTxtChange.IndexOf( '|', startidx );
                dir[dircnt] = pNavTxtChange.Substring( startidx, indextoken - startidx );
                dircnt++;
                // Once DEPTH_LIMIT-1 segments have been taken at a bar, the loop stops and the
                // text after that bar is dropped. This keeps every write, including the final one
                // at the end of the text, inside dir.
                if ( dircnt == DEPTH_LIMIT - 1 )
                {
                    break;
                }
                startidx = Loc + 1; // skip over "|"
            }
            Loc++;
        }// while(true)
        pMenuTree.GetNodeIdByPath( dir, dircnt, out NodeId );
        if ( null == NodeId )
        {
            NodeId = null;
        }
        return NodeId;
    }// mnu_FindMenuNode

    /// <summary>
    /// Applies arguments 3 to 6 to the node. The label goes first; if it cannot be applied the
    /// method returns false before any other field is touched. The other fields are set when
    /// present. The result is true even when no optional argument was given, and ReplaceNode runs
    /// only when something changed. pNode and NodeId are the same object, so the node is edited in
    /// place before ReplaceNode.
    /// </summary>
    private static bool ChangeNode( CommandProcessorEx pClient, OBJ_MENU p, MNU_MENU_NODE NodeId, out MNU_MENU_NODE pNode, OBJ_BASECLASS[] argv )
    {
        pNode = NodeId;
        bool bChanged = false;

        if ( null != OBJ_BASECLASS.CP_PARAM( argv, 3 ) )
        {
            if ( ChangeLabel( pClient, p, NodeId, pNode, argv ) )
            {
                bChanged = true;
            }
            else
            {
                return false;
            }
        }// null != OBJ_BASECLASS.CP_PARAM(argv,3))

        if ( null != OBJ_BASECLASS.CP_PARAM( argv, 4 ) )
        {
            pNode.CmdStrId = OBJ_STRING.CP_STRINGPARAM( argv, 4 );
            bChanged = true;
        }

        if ( null != OBJ_BASECLASS.CP_PARAM( argv, 5 ) )
        {
            pNode.HelpStrId = OBJ_STRING.CP_STRINGPARAM( argv, 5 );
            bChanged = true;
        }
        if ( null != OBJ_BASECLASS.CP_PARAM( argv, 6 ) )
        {
            pNode.EvalStrId = OBJ_STRING.CP_STRINGPARAM( argv, 6 );
            bChanged = true;
        }

        if ( bChanged ) // if anything above changed, need to ReplaceNode
        {
            p.GetMenuTree().ReplaceNode( NodeId, pNode );
        }
        return true;
    }// ChangeNode

    private static bool ChangeLabel( CommandProcessorEx pClient, OBJ_MENU p, MNU_MENU_NODE NodeId, MNU_MENU_NODE pNode, OBJ_BASECLASS[] argv )
    {
        // The bar item, at any depth, is looked up by key using the node's current label text. If
        // no item is found, the label change fails.
        ToolStripMenuItem pMenuItem = FindMenuItem( p.pMenu.Items, NodeId.LabelStrId );
        if ( null != pMenuItem )
        {
            // Text, Name and the node's label all take the new text, so the next lookup by label
            // finds the item under it.
            pMenuItem.Text = OBJ_STRING.CP_STRINGPARAM( argv, 3 );
            pMenuItem.Name = pMenuItem.Text;
            NodeId.LabelStrId = OBJ_STRING.CP_STRINGPARAM( argv, 3 );// slam it
            return true;
        }
        return false;
    }// ChangeLabel

    /// <summary>
    /// The first item named key, searching the drop-down items too.
    /// </summary>
    private static ToolStripMenuItem FindMenuItem( ToolStripItemCollection items, string key )
    {
        // The search is depth-first: each item is checked before its own drop-down items and
        // before later siblings. With duplicate names, a popup named X wins over an item named X
        // inside it. Items that are not menu items, such as separators, are skipped.
        foreach ( ToolStripItem item in items )
        {
            ToolStripMenuItem menuItem = item as ToolStripMenuItem;
            if ( null == menuItem )
            {
                continue;
            }

            if ( menuItem.Name == key )
            {
                return menuItem;
            }

            ToolStripMenuItem found = FindMenuItem( menuItem.DropDownItems, key );
            if ( null != found )
            {
                return found;
            }
        }

        return null;
    }

    /// <summary>
    /// Accepts only command, variable and abort nodes. It returns false for null, and pNode comes
    /// back as either the same node or null.
    /// </summary>
    private static bool IsNodeOk( Tree<MNU_MENU_NODE> pMenuTree, MNU_MENU_NODE NodeId, out MNU_MENU_NODE pNode )
    {
        pNode = null;
        if ( null == NodeId )
        {
            return false;
        }
        pNode = NodeId;
        switch ( pNode.Type )
        {
            case MenuNodeTypes.MNU_CMDITEM:
            case MenuNodeTypes.MNU_VARASSIGN:
            case MenuNodeTypes.MNU_ABORT:
                return true;
            default:
                return false;
        }
    }// IsNodeOk
    #endregion

    /// <summary>
    /// Handles an event on a menu item: with isHelpText it sets the help variable, otherwise it
    /// runs the item's command. The item's Tag must hold its node.
    /// </summary>
    public static void corecp_command_menuexec( CCpClient pCpClient, ToolStripMenuItem menuItem, bool isHelpText )
    {
        CommandProcessor pCP = pCpClient.m_pCP;
        MNU_MENU_NODE pNode = ( MNU_MENU_NODE )menuItem.Tag;
        CommandProcessorEx pClient = ( CommandProcessorEx )( pCpClient.m_dwData );

        // If the help string for this menu is desired
        if ( true == isHelpText )
        {
            SetMenuHelpVariable( pCP, pClient, pNode );
        }
        else
        {
            ExecuteCmdFromMenuItem( pClient, pNode );
        }
    }//menuexec

    /// <summary>
    /// Does nothing until SetShellMenu has recorded a tree in use. For command items only, it
    /// copies the node's help text into the script string _HELPTEXT.
    /// </summary>
    private static void SetMenuHelpVariable( CommandProcessor pCP, CommandProcessorEx pClient, MNU_MENU_NODE node )
    {
        if ( null == pClient.m_pMenuTreeInUse ) // make sure that this OBJ_MENU owns the menubar that was clicked on
        {
            return;
        }

        if ( MenuNodeTypes.MNU_CMDITEM == node.Type ) // don't set for separators or submenus
        {
            pCP.SetString( "_HELPTEXT", node.HelpStrId );
        }
    }

    /// <summary>
    /// Acts only on command items, and only while a menu tree is in use.
    /// </summary>
    private static void ExecuteCmdFromMenuItem( CommandProcessorEx pClient, MNU_MENU_NODE node )
    {
        // if the OBJ_MENU that was executing has not been released
        if ( null == pClient.m_pMenuTreeInUse )
        {
            return;
        }

        switch ( node.Type )
        {
            case MenuNodeTypes.MNU_CMDITEM:
                RespondToEvenItem( node.CmdStrId );
                break;
            default:
                break;
        }
    }//ExecuteCmdFromMenuItem

    /// <summary>
    /// Never returns normally: it always throws ERR_CP_USE_TYPEAHEAD carrying the command text as
    /// its message.
    /// </summary>
    private static object RespondToEvenItem( string CmdStrId )
    {
        throw new CommandProcessorException( "ERR_CP_USE_TYPEAHEAD", CmdStrId );
    }

    /// <summary>
    /// Refreshes one item from its node. Command items are enabled only while no macro runs, and
    /// abort and variable items the reverse.
    /// </summary>
    public static void corecp_command_menuupdate( CCpClient pCpClient, ToolStripMenuItem menuItem )
    {
        CommandProcessor pCP = pCpClient.m_pCP;
        bool isMacroRunning;
        CommandProcessorEx pClient = ( CommandProcessorEx )( pCpClient.m_dwData );
        isMacroRunning = pCP.IsMacroRunning();

        MenuStrip hMainMenu = pCP.ClientMainWindow.MainMenuStrip;

        MNU_MENU_NODE node = ( MNU_MENU_NODE )menuItem.Tag;

        if ( null == pClient.m_pMenuTreeInUse )
        {
            return;
        }

        switch ( node.Type )
        {
            default:
                break;
            case MenuNodeTypes.MNU_CMDITEM:
                menuItem.Enabled = !isMacroRunning;
                // A non-empty evaluation expression then sets Checked and Enabled from its format,
                // after the macro rule, so format 0 enables a command item even while a macro
                // runs. EvalStrId must be non-null for command items here because its Length is
                // read.
                if ( node.EvalStrId.Length > 0 )
                {
                    ChangeMenuItem( pCpClient, node.EvalStrId, menuItem );
                }
                break;
            case MenuNodeTypes.MNU_VARASSIGN:
            case MenuNodeTypes.MNU_ABORT:
                menuItem.Enabled = isMacroRunning;
                break;
        }
    }//menuupdate

    /// <summary>
    /// Maps the format to flags: 0 gives enabled and unchecked, 1 enabled and checked, 2 disabled
    /// and unchecked, 3 disabled and checked, and any other value enabled and unchecked.
    /// </summary>
    private static void ChangeMenuItem( CCpClient pCpClient, string EvalStrId, ToolStripMenuItem menuItem )
    {
        short theFormat;
        bool enab, check;
        string stmt = EvalStrId;
        CommandProcessorEx pClient = ( CommandProcessorEx )( pCpClient.m_dwData );

        // Create stmt to evaluate parameter
        theFormat = GetItemFormat( pCpClient, stmt );

        enab = ( theFormat == 2 || theFormat == 3 ) ? false : true; //FMT_GRAYED FMT_DISABLEDCHECKED

        check = ( theFormat == 1 || theFormat == 3 ) ? true : false;

        menuItem.Checked = check;
        menuItem.Enabled = enab;
    }

    /// <summary>
    /// A null or empty statement gives format 0 without running the parser.
    /// </summary>
    private static short GetItemFormat( CCpClient pCpClient, string stmt )
    {
        short theFormat;

        if ( stmt == null )
        {
            return 0;
        }

        if ( stmt.Length == 0 )
        {
            return 0;
        }

        theFormat = EvaluateMenuFormatExpression( pCpClient, stmt );

        return theFormat;
    }// GetItemFormat

    /// <summary>
    /// Evaluates inputText with a parser bound to the client. A CommandProcessorException, a null
    /// result or a non-scalar result all give 0; other exceptions propagate. A scalar is rounded
    /// with halves to even: 2.6 gives 3 (checked and disabled), 2.5 gives 2 (disabled).
    /// </summary>
    private static short EvaluateMenuFormatExpression( CCpClient pCpClient, string inputText )
    {
        short eflags = 0;
        Type type;
        Parse hParser = new Parse( pCpClient );
        OBJ_BASECLASS theResult = null;

        if ( hParser != null )
        {
            try
            {
                hParser.ExprAnalyze( inputText, out theResult );
            }
            catch ( CommandProcessorException )
            {
                return eflags;
            }

            if ( theResult != null )
            {
                type = theResult.GetType();
                // If menu format is a scalar, use it
                if ( type == typeof( OBJ_SCALAR ) )
                {
                    double dValue = ( ( OBJ_SCALAR )theResult ).Value;
                    eflags = ( short )Math.Round( dValue );
                }
            }
        }
        return eflags;
    }// EvaluateMenuFormatExpression

    /// <summary>
    /// Appends an MDI node that marks the preceding popup when menuend builds the bar; it needs a
    /// running macro and a started tree.
    /// </summary>
    public static void corecp_command_menumdi( CCpClient pCpClient, OBJ_BASECLASS[] args )
    {
        CommandProcessorEx pClient = ( CommandProcessorEx )( pCpClient.m_dwData );

        if ( !pCpClient.m_pCP.IsMacroRunning() )
        {
            throw new CommandProcessorException( "ERR_CP_MACRO_ONLY", global::CommandProcessorEx.Properties.Resources.ERR_CP_MACRO_ONLY );
        }

        if ( null == pClient.m_pTempTree )
        {
            throw new CommandProcessorException( "ERR_CP_NO_MENUBEG_CALL", global::CommandProcessorEx.Properties.Resources.ERR_CP_NO_MENUBEG_CALL );
        }
        pClient.m_LastNodeId = mnu_AddMenuItem( pClient.m_pTempTree,
                                            pClient.m_LastNodeId,
                                            MenuNodeTypes.MNU_MDI,
                                            null, null, null, null, null );
    }// corecp_command_menumdi

} // CommandProcessorEx

}
