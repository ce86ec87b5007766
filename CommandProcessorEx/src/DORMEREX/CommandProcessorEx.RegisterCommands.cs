/*
 * Binds command names of a command processor to static handlers in this class, so that invoking a
 * name reaches its handler together with the client passed at registration. RegisterCommands reads
 * the processor from the client it is given and adds every command to it in one pass. Four calls
 * do the work: AddCommand takes a four-slot PARAMS list and the externally marked style,
 * AddCommandEx takes two integers and an explicit type array, and AddOldStyleCommand takes a
 * different delegate type and no declared parameter types. AddOverloadedCommandInstance then hangs
 * a second handler on two names already added with AddCommandEx.
 */
namespace DORMEREX
{
    using System;
    using Agilent.MassSpectrometry;
    using Agilent.MassSpectrometry.MSDChem;

    public partial class CommandProcessorEx : IDisposable
    {
        /// <summary>
        /// Every registration is made on the processor held by cpClient, and cpClient itself is
        /// passed as the context argument of every call, so the handlers added here are tied to
        /// this client. The method adds entries and removes nothing.
        /// </summary>
        private static void RegisterCommands(CCpClient cpClient)
        {
            // All later calls go through this one reference, so if cpClient.m_pCP is null the
            // first AddCommandEx call throws a NullReferenceException and no command is
            // registered.
            CommandProcessor m_pCP = cpClient.m_pCP;
            // In every AddCommandEx call in this method, the second integer equals the length of
            // the type array. Here it is 6, matching the six types: string, scalar,
            // OBJ_VARNAMECLASS, scalar, string, scalar. The first integer is 0 here, as for
            // INPUT6, MENUCHG and SELECTFILE, and 3 for the two registry entries that later
            // receive overloads.
            m_pCP.AddCommandEx("ALERT", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_alert), 0, 6, new Type[] { typeof(OBJ_STRING), typeof(OBJ_SCALAR), typeof(OBJ_VARNAMECLASS), typeof(OBJ_SCALAR), typeof(OBJ_STRING), typeof(OBJ_SCALAR) }, null, cpClient);
            // PARAMS is always given four slots in this method. A null slot declares no type, so
            // four nulls register BYE with no typed parameters. BYE and CPBYE below share
            // corecp_command_bye, so a change to that handler affects both names.
            m_pCP.AddCommand("BYE", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_bye), CommandProcessor.PARAMS(null, null, null, null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            // Old-style entries take a CP_OLDCOMMANDHANDLER, not a CP_COMMANDHANDLER, and declare
            // no parameter types when they are registered. The third argument is null in each of
            // them. INPUT, OPEN, PRINT and SPRINT use the same form.
            m_pCP.AddOldStyleCommand("CLOSE", new CP_OLDCOMMANDHANDLER(CommandProcessorEx.corecp_command_close), null, cpClient);
            m_pCP.AddCommand("COMMANDS", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_commands), CommandProcessor.PARAMS(null, null, null, null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            // Unused slots are filled with null from the end. COPY declares two strings and then
            // an OBJ_VARNAMECLASS, and leaves the fourth slot empty.
            m_pCP.AddCommand("COPY", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_copy), CommandProcessor.PARAMS(typeof(OBJ_STRING), typeof(OBJ_STRING), typeof(OBJ_VARNAMECLASS), null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            // CPBYE is a second name for the BYE handler, with the same empty PARAMS list and the
            // same style. Removing either registration leaves the other name in place.
            m_pCP.AddCommand("CPBYE", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_bye), CommandProcessor.PARAMS(null, null, null, null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            m_pCP.AddCommand("CPSHOWWIN", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_cpshowwin), CommandProcessor.PARAMS(typeof(OBJ_SCALAR), typeof(OBJ_SCALAR), null, null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            m_pCP.AddCommand("CPTITLE", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_cptitle), CommandProcessor.PARAMS(typeof(OBJ_STRING), null, null, null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            m_pCP.AddCommand("DELETE", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_delete), CommandProcessor.PARAMS(typeof(OBJ_STRING), typeof(OBJ_VARNAMECLASS), null, null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            // DIM takes an OBJ_VARNAMECLASS followed by two scalars. SDIM and STRDIM below use a
            // different handler and only one scalar.
            m_pCP.AddCommand("DIM", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_dim), CommandProcessor.PARAMS(typeof(OBJ_VARNAMECLASS), typeof(OBJ_SCALAR), typeof(OBJ_SCALAR), null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            m_pCP.AddCommand("DOSRUN", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_dosrun), CommandProcessor.PARAMS(typeof(OBJ_STRING), null, null, null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            m_pCP.AddCommand("ECHO", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_echo), CommandProcessor.PARAMS(typeof(OBJ_SCALAR), null, null, null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            m_pCP.AddCommand("ECHOMODE", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_echomode), CommandProcessor.PARAMS(typeof(OBJ_SCALAR), null, null, null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            m_pCP.AddCommand("FILESIZE", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_filesize), CommandProcessor.PARAMS(typeof(OBJ_STRING), null, null, null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            m_pCP.AddCommand("GETPROPERTY", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_getproperty), CommandProcessor.PARAMS(typeof(OBJ_STRING), typeof(OBJ_STRING), typeof(OBJ_VARNAMECLASS), null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            // This is one of the AddCommand entries that fills all four PARAMS slots: a scalar,
            // two strings and an OBJ_VARNAMECLASS. The commands that declare six to eight types
            // (ALERT, INPUT6, MENUCHG and SELECTFILE) are added with AddCommandEx and a type array
            // instead.
            m_pCP.AddCommand("GETREGVALUE", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_getregvalue), CommandProcessor.PARAMS(typeof(OBJ_SCALAR), typeof(OBJ_STRING), typeof(OBJ_STRING), typeof(OBJ_VARNAMECLASS)), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            m_pCP.AddCommand("GETWINDOWID", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_getwindowid), CommandProcessor.PARAMS(typeof(OBJ_STRING), null, null, null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            // All four slots here are typed OBJ_VARNAMECLASS, and GETWINLOC takes no other
            // argument.
            m_pCP.AddCommand("GETWINLOC", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_getwinloc), CommandProcessor.PARAMS(typeof(OBJ_VARNAMECLASS), typeof(OBJ_VARNAMECLASS), typeof(OBJ_VARNAMECLASS), typeof(OBJ_VARNAMECLASS)), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            m_pCP.AddCommand("HELP", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_help), CommandProcessor.PARAMS(typeof(OBJ_SCALAR), null, null, null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            // INPUT and INPUT6 are separate commands with separate handlers. INPUT is old style
            // with no declared types, while INPUT6 below declares eight.
            m_pCP.AddOldStyleCommand("INPUT", new CP_OLDCOMMANDHANDLER(CommandProcessorEx.corecp_command_input), null, cpClient);
            // The global:: prefix is needed inside this class. An unqualified CommandProcessorEx
            // would bind to the enclosing class DORMEREX.CommandProcessorEx, not to the
            // CommandProcessorEx namespace at global scope, so OBJ_STRINGARRAY would be looked up
            // as a nested type. The array has 8 entries, matching the second integer, and holds
            // two OBJ_STRINGARRAY types in the fourth and fifth positions.
            m_pCP.AddCommandEx("INPUT6", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_input6), 0, 8, new Type[] { typeof(OBJ_SCALAR), typeof(OBJ_SCALAR), typeof(OBJ_STRING), typeof(global::CommandProcessorEx.OBJ_STRINGARRAY), typeof(global::CommandProcessorEx.OBJ_STRINGARRAY), typeof(OBJ_VARNAMECLASS), typeof(OBJ_SCALAR), typeof(OBJ_STRING) }, null, cpClient);
            m_pCP.AddCommand("FOREGROUND", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_foreground), CommandProcessor.PARAMS(null, null, null, null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            m_pCP.AddCommand("LOADMETHPANEL", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_loadmethpanel), CommandProcessor.PARAMS(typeof(OBJ_STRING), typeof(OBJ_SCALAR), null, null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            m_pCP.AddCommand("MDIARRANGE", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_mdiarrange), CommandProcessor.PARAMS(null, null, null, null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            m_pCP.AddCommand("MDICASCADE", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_mdicascade), CommandProcessor.PARAMS(null, null, null, null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            m_pCP.AddCommand("MDITILE", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_mditile), CommandProcessor.PARAMS(typeof(OBJ_SCALAR), null, null, null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            m_pCP.AddCommand("MENUBEG", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_menubeg), CommandProcessor.PARAMS(null, null, null, null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            // MENUCHG declares six types, and its first is OBJ_MENU from the global
            // CommandProcessorEx namespace, qualified for the same reason as in INPUT6. The other
            // five are strings.
            m_pCP.AddCommandEx("MENUCHG", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_menuchg), 0, 6, new Type[] { typeof(global::CommandProcessorEx.OBJ_MENU), typeof(OBJ_STRING), typeof(OBJ_STRING), typeof(OBJ_STRING), typeof(OBJ_STRING), typeof(OBJ_STRING) }, null, cpClient);
            // MENUCMD and MENUCMDFN both take three strings first. They differ only in the fourth
            // slot: an OBJ_VARNAMECLASS here, and a fourth string on the next line.
            m_pCP.AddCommand("MENUCMD", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_menucmd), CommandProcessor.PARAMS(typeof(OBJ_STRING), typeof(OBJ_STRING), typeof(OBJ_STRING), typeof(OBJ_VARNAMECLASS)), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            m_pCP.AddCommand("MENUCMDFN", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_menucmdfn), CommandProcessor.PARAMS(typeof(OBJ_STRING), typeof(OBJ_STRING), typeof(OBJ_STRING), typeof(OBJ_STRING)), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            m_pCP.AddCommand("MENUEND", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_menuend), CommandProcessor.PARAMS(typeof(OBJ_VARNAMECLASS), null, null, null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            m_pCP.AddCommand("MENUHLP", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_menuhlp), CommandProcessor.PARAMS(typeof(OBJ_SCALAR), null, null, null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            m_pCP.AddCommand("MENUMDI", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_menumdi), CommandProcessor.PARAMS(null, null, null, null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            m_pCP.AddCommand("MENUNEW", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_menunew), CommandProcessor.PARAMS(typeof(OBJ_STRING), null, null, null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            m_pCP.AddCommand("MENUSEP", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_menusep), CommandProcessor.PARAMS(null, null, null, null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            // MENUSHW is the only AddCommand entry whose PARAMS list names OBJ_MENU, and it needs
            // the same global:: qualification.
            m_pCP.AddCommand("MENUSHW", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_menushw), CommandProcessor.PARAMS(typeof(global::CommandProcessorEx.OBJ_MENU), null, null, null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            m_pCP.AddCommand("MENUSTP", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_menustp), CommandProcessor.PARAMS(typeof(OBJ_STRING), typeof(OBJ_STRING), null, null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            m_pCP.AddCommand("MENUVAR", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_menuvar), CommandProcessor.PARAMS(typeof(OBJ_STRING), typeof(OBJ_STRING), typeof(OBJ_STRING), null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            m_pCP.AddCommand("MKDIR", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_mkdir), CommandProcessor.PARAMS(typeof(OBJ_STRING), null, null, null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            // OPEN and PRINT are added in the old style like CLOSE, so their handlers have the
            // CP_OLDCOMMANDHANDLER signature.
            m_pCP.AddOldStyleCommand("OPEN", new CP_OLDCOMMANDHANDLER(CommandProcessorEx.corecp_command_open), null, cpClient);
            m_pCP.AddOldStyleCommand("PRINT", new CP_OLDCOMMANDHANDLER(CommandProcessorEx.corecp_command_print), null, cpClient);
            m_pCP.AddCommand("PROTECTMACRO", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_protectmacro), CommandProcessor.PARAMS(typeof(OBJ_STRING), typeof(OBJ_STRING), null, null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            m_pCP.AddCommand("PUTPROPERTY", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_putproperty), CommandProcessor.PARAMS(typeof(OBJ_STRING), typeof(OBJ_STRING), typeof(OBJ_VARNAMECLASS), null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            m_pCP.AddCommand("RENAME", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_rename), CommandProcessor.PARAMS(typeof(OBJ_STRING), typeof(OBJ_STRING), typeof(OBJ_VARNAMECLASS), null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            m_pCP.AddCommand("RMDIR", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_rmdir), CommandProcessor.PARAMS(typeof(OBJ_STRING), null, null, null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            m_pCP.AddCommand("SAVEMETHPANEL", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_savemethpanel), CommandProcessor.PARAMS(typeof(OBJ_STRING), null, null, null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            // SDIM points to corecp_command_strdim with the same PARAMS list and style as STRDIM
            // further down. The two names are registered identically apart from the name itself.
            m_pCP.AddCommand("SDIM", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_strdim), CommandProcessor.PARAMS(typeof(OBJ_VARNAMECLASS), typeof(OBJ_SCALAR), null, null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            // SELECTFILE declares seven types, matching the second integer: a scalar, two strings,
            // three OBJ_VARNAMECLASS entries in a row, and a closing scalar.
            m_pCP.AddCommandEx("SELECTFILE", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_selectfile), 0, 7, new Type[] { typeof(OBJ_SCALAR), typeof(OBJ_STRING), typeof(OBJ_STRING), typeof(OBJ_VARNAMECLASS), typeof(OBJ_VARNAMECLASS), typeof(OBJ_VARNAMECLASS), typeof(OBJ_SCALAR) }, null, cpClient);
            // This entry and SETREGVALUE are the only overloadable registrations here: the type
            // of parameter 3 picks the handler. The overload added on the next line carries no
            // style argument of its own.
            m_pCP.AddCommandEx("SETMSDREGVALUE", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_setmsdregvalue_scalar), 3, 4, CommandProcessor.PARAMS(typeof(OBJ_STRING), typeof(OBJ_STRING), typeof(OBJ_SCALAR), typeof(OBJ_SCALAR)), null, cpClient);
            // A second instance of SETMSDREGVALUE is added under the same name, and the argument
            // types choose the handler. When the third argument is a scalar, the scalar handler
            // from the previous line runs. When it is a string, this handler runs. The first entry
            // must be registered with AddCommandEx before this overload is attached to it.
            m_pCP.AddOverloadedCommandInstance("SETMSDREGVALUE", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_setmsdregvalue_string), 4, new Type[] { typeof(OBJ_STRING), typeof(OBJ_STRING), typeof(OBJ_STRING), typeof(OBJ_SCALAR) }, cpClient);
            m_pCP.AddCommandEx("SETREGVALUE", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_setregvalue_scalar), 3, 4, CommandProcessor.PARAMS(typeof(OBJ_STRING), typeof(OBJ_STRING), typeof(OBJ_SCALAR), typeof(OBJ_SCALAR)), null, cpClient);
            // SETREGVALUE works the same way as SETMSDREGVALUE. The scalar form is registered
            // first, and this instance, whose third argument is a string, is added under the same
            // name. Both of these first entries are overloadable, not the externally marked style
            // used by the other commands.
            m_pCP.AddOverloadedCommandInstance("SETREGVALUE", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_setregvalue_string), 4, new Type[] { typeof(OBJ_STRING), typeof(OBJ_STRING), typeof(OBJ_STRING), typeof(OBJ_SCALAR) }, cpClient);
            // SLEEP takes a single scalar slot, and the other three slots are left null.
            m_pCP.AddCommand("SLEEP", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_sleep), CommandProcessor.PARAMS(typeof(OBJ_SCALAR), null, null, null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            // SPRINT is the last old-style registration. Like PRINT, it passes null as its third
            // argument and declares no types.
            m_pCP.AddOldStyleCommand("SPRINT", new CP_OLDCOMMANDHANDLER(CommandProcessorEx.corecp_command_sprint), null, cpClient);
            // STRDIM is the second name for corecp_command_strdim and matches SDIM exactly. DIM
            // differs: it has its own handler and takes two scalars after the variable name
            // instead of one.
            m_pCP.AddCommand("STRDIM", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_strdim), CommandProcessor.PARAMS(typeof(OBJ_VARNAMECLASS), typeof(OBJ_SCALAR), null, null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            // SYMBOLDUMP and VERSION, two lines below, take no typed parameters, like BYE.
            m_pCP.AddCommand("SYMBOLDUMP", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_symboldump), CommandProcessor.PARAMS(null, null, null, null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            m_pCP.AddCommand("UNPROTECTMACRO", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_unprotectmacro), CommandProcessor.PARAMS(typeof(OBJ_STRING), typeof(OBJ_STRING), null, null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            // VARLOCK declares one scalar slot and nothing else.
            m_pCP.AddCommand("VARLOCK", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_varlock), CommandProcessor.PARAMS(typeof(OBJ_SCALAR), null, null, null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            m_pCP.AddCommand("VERSION", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_version), CommandProcessor.PARAMS(null, null, null, null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            m_pCP.AddCommand("WINMOVE", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_winmove), CommandProcessor.PARAMS(typeof(OBJ_SCALAR), typeof(OBJ_SCALAR), null, null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
            // WINMOVE and WINSIZE declare the same two scalar slots but are bound to different
            // handlers. Matching the parameter list alone does not make two entries share
            // behaviour.
            m_pCP.AddCommand("WINSIZE", new CP_COMMANDHANDLER(CommandProcessorEx.corecp_command_winsize), CommandProcessor.PARAMS(typeof(OBJ_SCALAR), typeof(OBJ_SCALAR), null, null), cpClient, CPCommandStyle.CP_STYLE_EXTERNALLY_MARKED);
        }
    }
}
