/*
 * Plugs console commands into a host command processor. CP_OP_CONNECT wraps the processor in a
 * CCpClient, stores a new CommandProcessorEx in its m_dwData, registers operators, functions and
 * extended commands, and subscribes to the processor's abort event. The disconnect, abort and
 * cpshowwin entry points read that per-client instance back out of m_dwData. Each corecp_command_*
 * handler takes the client and its argument array, checks parameters with CP_PARAM, and reports
 * bad input by throwing CommandProcessorException with a resource message. Handlers then create
 * variables, show dialogs, change echo or window state, start a process or sleep; several first
 * hand off to OnWindowThread.
 */
#region

using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Agilent.MassSpectrometry;
using Agilent.MassSpectrometry.MSDChem;
using CommandProcessorEx;
using CommandProcessorEx.Properties;

#endregion

namespace DORMEREX
{
    public partial class CommandProcessorEx: IDisposable
    {
        /// <summary>
        /// Called once per client connection; the returned CCpClient is the handle that every later
        /// entry point and command handler receives.
        /// </summary>
        public static CCpClient CP_OP_CONNECT(CommandProcessor pCP)
        {
            // m_dwData is filled before any registration, so the disconnect, abort and cpshowwin
            // casts of m_dwData find a CommandProcessorEx instance.
            var pCpClient = new CCpClient(pCP) {m_dwData = new CommandProcessorEx()};

            RegisterCPOperators(pCpClient);
            // Add the Command Processor functions. These will handle CP related functionality.
            RegisterFunctions(pCpClient);

            // Add Extended commands.
            RegisterCommands(pCpClient);

            // RespondToAbort is static, so the subscription captures no client instance; the
            // event's sender supplies the processor.
            pCP.CPWasAborted += RespondToAbort;

            return pCpClient;
        }

        /// <summary>
        /// Casts the per-client state back from m_dwData and disposes it; the cast throws if
        /// m_dwData holds anything other than a CommandProcessorEx.
        /// </summary>
        public static void CP_OP_DISCONNECT(CCpClient pCpClient)
        {
            var pCpClientEx = (CommandProcessorEx) pCpClient.m_dwData;
            pCpClientEx.Dispose();
        }

        /// <summary>
        /// Marks an abort as pending on this client's state object instead of stopping work here.
        /// </summary>
        public static void CP_OP_ABORT(CCpClient pCpClient)
        {
            var pCpClientEx = (CommandProcessorEx) pCpClient.m_dwData;
            SetAbortPending(pCpClient, true);
        }

        /// <summary>
        /// Stores the flag on the instance held in m_dwData, so code that reads bAbortPending for
        /// this client sees the new value.
        /// </summary>
        private static void SetAbortPending(CCpClient pCpClient, bool bAbortPending)
        {
            var pCpClientEx = (CommandProcessorEx) pCpClient.m_dwData;

            bool bWasAborted = pCpClientEx.bAbortPending;
            pCpClientEx.bAbortPending = bAbortPending;
        }

        /// <summary>
        /// Resolves the help file path through GetHelpPathName. A context id of 0 opens the help
        /// index; any other id opens that topic, passed as its decimal string. For example, 42
        /// becomes topic "42".
        /// </summary>
        public static void DisplayHelp(CommandProcessor pCP, uint helpContextId)
        {
            string helpFile;

            GetHelpPathName(pCP, out helpFile);

            if ((uint) 0 == helpContextId)
            {
                Help.ShowHelp(pCP.ClientMainWindow, helpFile, HelpNavigator.Index);
            }
            else
            {
                Help.ShowHelp(pCP.ClientMainWindow, helpFile, HelpNavigator.TopicId, helpContextId.ToString());
            }
        }

        internal static void RespondToAbort(object sender, EventArgs e)
        {
            // The event sender is assumed to be the CommandProcessor that raised CPWasAborted; the
            // cast throws otherwise.
            CommandProcessor cp = (CommandProcessor) sender;
            cp.PutMsg(CPMessageType.CP_MT_BRIEF, Resources.IDS_DEFMENUSTR_ABORT);
        }


        public void Dispose()
        {
        }

        /// <summary>
        /// Argument 1 names the variable and argument 2 gives a size. Without argument 3 it creates
        /// a scalar array of that many elements; with it, it creates a matrix. Scalars are cast to
        /// int, which truncates: 3.9 becomes 3.
        /// </summary>
        public static void corecp_command_dim(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            int i;
            int iRows;
            int iCols;
            OBJ_SCALARARRAY arrayVar;
            OBJ_SCALARMATRIX matrixVar;
            CommandProcessor pCP = pCpClient.m_pCP;

            if (null == OBJ_BASECLASS.CP_PARAM(args, 1))
            {
                throw new CommandProcessorException("ERR_CP_EXP_VARNAME",
                    string.Format(Resources.ERR_CP_EXP_VARNAME, 1));
            }

            string strVar = OBJ_STRING.CP_STRINGPARAM(args, 1);
            if (null == OBJ_BASECLASS.CP_PARAM(args, 2))
            {
                throw new CommandProcessorException("ERR_CP_SCALAR_EXPR",
                    string.Format(Resources.ERR_CP_SCALAR_EXPR, 2));
            }

            // The element count must fall in 1 through DIM_MAX_ELEMENTS; zero and negative counts
            // are rejected here.
            i = (int) OBJ_SCALAR.CP_SCALARPARAM(args, 2);
            if (i <= 0 || i > DIM_MAX_ELEMENTS)
            {
                throw new CommandProcessorException("ERR_SCALAR_ARRAY_CREATE_PARAMETERS",
                    string.Format(Resources.ERR_SCALAR_ARRAY_CREATE_PARAMETERS, DIM_MAX_ELEMENTS));
            }

            if (null == OBJ_BASECLASS.CP_PARAM(args, 3)) /* Only one dimension given */
            {
                OBJ_SCALARARRAY.OBJOP_CREATE(i, out arrayVar);
                pCP.SetObject(strVar, arrayVar);
                string msg2 = string.Format(Resources.IDS_ARRAY_CREATED, OBJ_STRING.CP_STRINGPARAM(args, 1), i);
                pCP.PutMsg(CPMessageType.CP_MT_NORMAL, msg2);
            }
            else /* two arguments for row / col */
            {
                // The third argument is truncated like the second and must also be positive.
                iRows = (int) OBJ_SCALAR.CP_SCALARPARAM(args, 3);
                if (iRows <= 0)
                {
                    throw new CommandProcessorException("ERR_MATRIX_CREATE_PARAMETERS",
                        string.Format(Resources.ERR_MATRIX_CREATE_PARAMETERS, DIM_MAX_ELEMENTS));
                }

                // The limit applies to the total element count, not to each dimension alone: dim
                // m, 10, 20 asks for 200 elements, and 200 must not exceed DIM_MAX_ELEMENTS.
                if (iRows > DIM_MAX_ELEMENTS || i * iRows > DIM_MAX_ELEMENTS)
                {
                    throw new CommandProcessorException("ERR_CP_MATRIX_TOO_LARGE",
                        Resources.ERR_CP_MATRIX_TOO_LARGE);
                }

                // The second argument is passed first and the third second, the same order the
                // creation message reports them in.
                OBJ_SCALARMATRIX.OBJOP_CREATE(i, iRows, out matrixVar);
                pCP.SetObject(strVar, matrixVar);
                string msg2 = string.Format(Resources.IDS_MATRIX_CREATED, strVar, i, iRows);
                pCP.PutMsg(CPMessageType.CP_MT_NORMAL, msg2);
            }
        }

        /// <summary>
        /// Creates a string array named by argument 1, sized by argument 2 truncated to int.
        /// </summary>
        public static void corecp_command_strdim(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            string tempStr, strScratch;
            int i;
            CommandProcessor pCP = pCpClient.m_pCP;

            if (null == OBJ_BASECLASS.CP_PARAM(args, 1))
            {
                throw new CommandProcessorException("ERR_CP_EXP_VARNAME",
                    string.Format(Resources.ERR_CP_EXP_VARNAME, 1));
            }

            strScratch = OBJ_STRING.CP_STRINGPARAM(args, 1);
            if (null == OBJ_BASECLASS.CP_PARAM(args, 2))
            {
                throw new CommandProcessorException("ERR_CP_SCALAR_EXPR",
                    string.Format(Resources.ERR_CP_SCALAR_EXPR, 2));
            }

            i = (int) OBJ_SCALAR.CP_SCALARPARAM(args, 2);
            // Unlike dim, a size of 0 passes this check; only negative sizes or sizes above
            // STRDIM_MAX_ELEMENTS are rejected.
            if (i < 0 || i > STRDIM_MAX_ELEMENTS)
            {
                throw new CommandProcessorException("ERR_CP_ZERO_LENGTH_ARRAY",
                    string.Format(Resources.ERR_CP_ZERO_LENGTH_ARRAY, STRDIM_MAX_ELEMENTS));
            }

            OBJ_STRINGARRAY stringArray;
            OBJ_STRINGARRAY.OBJOP_CREATE(i, out stringArray);
            pCP.SetObject(strScratch, stringArray);
            tempStr = string.Format(Resources.IDS_STRING_ARRAY_CREATED, strScratch, i);
            pCP.PutMsg(CPMessageType.CP_MT_NORMAL, tempStr);
        }

        public static void corecp_command_cptitle(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            // When OnWindowThread returns true the handler returns at once, having passed itself
            // as the delegate; the rest of the body runs only when it returns false.
            if (OnWindowThread(pCpClient, args, corecp_command_cptitle))
            {
                return;
            }

            // With no title argument the command silently does nothing.
            if (null == OBJ_BASECLASS.CP_PARAM(args, 1))
            {
                return;
            }

            string s;

            s = OBJ_STRING.CP_STRINGPARAM(args, 1);
            // If the processor has no main window, the new title is dropped without error.
            if (null != pCpClient.m_pCP.ClientMainWindow)
            {
                pCpClient.m_pCP.ClientMainWindow.Text = s;
            }
        }

        /// <summary>
        /// An optional argument sets the processor's m_iVarLock; with no argument the command only
        /// reports the current state.
        /// </summary>
        public static void corecp_command_varlock(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            string stringOut;
            CommandProcessor pCP = pCpClient.m_pCP;

            if (null != OBJ_BASECLASS.CP_PARAM(args, 1))
            {
                // Math.Round uses banker's rounding by default: 0.6 becomes 1 (on), but 0.5
                // becomes 0 (off).
                pCP.m_iVarLock = (int) Math.Round(OBJ_SCALAR.CP_SCALARPARAM(args, 1));
            }

            // Any positive lock value reports on; zero or a negative value reports off.
            if (0 < pCP.m_iVarLock)
            {
                stringOut = Resources.IDS_MESSAGESTR_ON;
            }
            else
            {
                stringOut = Resources.IDS_MESSAGESTR_OFF;
            }

            string msg2 = string.Format(Resources.IDS_CP_VARLOCK_IS, stringOut);
            pCP.PutMsg(CPMessageType.CP_MT_NORMAL, msg2);
        }

        public static void corecp_command_commands(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            // Create an instance of CommandsDlg
            var dlgCommands = new CommandsDialog(pCpClient.m_pCP);
            // ShowDialog is modal, so the command does not return until the user closes the
            // dialog.
            dlgCommands.ShowDialog();
        }

        public static void corecp_command_symboldump(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            var symbolDlg = new SymbolDumpDialog(pCpClient.m_pCP);
            // Also modal, like the commands dialog.
            symbolDlg.ShowDialog();
        }

        /// <summary>
        /// Arguments: 1 message, 2 style (1 to 5), 3 name of the result variable, 4 a duration, 5
        /// title, 6 placement (0 message box, 1 alert dialog). The chosen button's code is written
        /// to the result variable.
        /// </summary>
        public static void corecp_command_alert(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            string strEmptyString, strTitle;
            string strButton = string.Empty;
            string strString;
            int iStyle, iPlacement = 0;
            CommandProcessor pCP = pCpClient.m_pCP;

            strEmptyString = Resources.IDS_ALERT_EMPTYSTRING;
            strTitle = Resources.IDS_ALERT_TITLESTRING;

            string strMessage = OBJ_STRING.CP_STRINGPARAMDEFAULT(args, 1, strEmptyString);
            // A message that is empty or only whitespace after trimming is replaced by the
            // empty-string resource text.
            strMessage = strMessage.Trim();
            if (0 < strMessage.Length)
            {
                strString = strMessage;
            }
            else
            {
                strString = strEmptyString;
            }

            if (null == OBJ_BASECLASS.CP_PARAM(args, 2))
            {
                iStyle = 1; // default to ok/cancel
            }
            else
            {
                // The style is truncated through short, so 2.7 becomes style 2.
                iStyle = (short) OBJ_SCALAR.CP_SCALARPARAM(args, 2);
            }

            // The range check runs after defaulting, so an omitted style (1) always passes.
            if (iStyle < 1 || iStyle > 5)
            {
                throw new CommandProcessorException("ERR_CP_MUST_GIVE_123", Resources.ERR_CP_MUST_GIVE_123);
            }

            if (null == OBJ_BASECLASS.CP_PARAM(args, 3))
            {
                // With no third argument the result goes to the scalar variable _BUTTON.
                strButton = "_BUTTON";
            }
            else
            {
                strButton = OBJ_STRING.CP_STRINGPARAM(args, 3);
            }

            if (null != OBJ_BASECLASS.CP_PARAM(args, 4))
            {
                uint wDialogDuration;
                wDialogDuration = (uint) Math.Round(OBJ_SCALAR.CP_SCALARPARAM(args, 4));
                if (100 < wDialogDuration)
                {
                    wDialogDuration = 100;
                }
            }

            string strTitle2 = OBJ_STRING.CP_STRINGPARAMDEFAULT(args, 5, strTitle);

            int shPlacement = (int) Math.Round(OBJ_SCALAR.CP_SCALARPARAMDEFAULT(args, 6, 0d));
            // An empty title is replaced by the main window's caption, but only for the dialog
            // placement.
            if (0 == strTitle2.Length && 1 == shPlacement)
            {
                strTitle2 = pCP.ClientMainWindow.Text;
            }

            // Placement values other than 0 or 1 show nothing and leave iPlacement at 0, so the
            // result variable is still set to 0.
            if (0 == shPlacement)
            {
                iPlacement = DoMessageBoxAlert(pCP, strString, iStyle, strTitle2);
            }
            else if (1 == shPlacement)
            {
                iPlacement = DoDialogBoxAlert(pCP, strString, iStyle, strTitle2);
            }

            pCP.SetScalar(strButton, iPlacement);
        }

        /// <summary>
        /// Maps the custom alert dialog's result to a code: OK gives 1, Cancel gives 0, and any
        /// other result gives -1.
        /// </summary>
        private static int DoDialogBoxAlert(CommandProcessor cp, string pAlertMsg, int iTypeNum, string rStrTitle)
        {
            var dlg = new AlertDlg(null, iTypeNum, pAlertMsg, rStrTitle);
            DialogResult res = cp.DisplayCPDialog(dlg, true);
            if (DialogResult.OK == res)
            {
                return 1;
            }

            if (DialogResult.Cancel == res)
            {
                return 0;
            }

            return -1;
        }

        /// <summary>
        /// Turns the alert style into buttons and an icon, shows the box through the processor, and
        /// converts the pressed button to a numeric code.
        /// </summary>
        private static int DoMessageBoxAlert(CommandProcessor cp, string pAlertMsg, int iTypeNum, string rStrTitle)
        {
            MessageBoxButtons messageButton;
            MessageBoxIcon messageIcon;
            DialogResult dialogButton;
            short wPlacement;

            switch (iTypeNum)
            {
                case 1:
                    messageButton = MessageBoxButtons.OKCancel;
                    messageIcon = MessageBoxIcon.Question;
                    break;

                case 2:
                    messageButton = MessageBoxButtons.OK;
                    messageIcon = MessageBoxIcon.Asterisk;
                    break;

                case 3:
                    messageButton = MessageBoxButtons.OK;
                    messageIcon = MessageBoxIcon.Exclamation;
                    break;

                case 4:
                    messageButton = MessageBoxButtons.YesNo;
                    messageIcon = MessageBoxIcon.Question;
                    break;

                case 5:
                    messageButton = MessageBoxButtons.YesNoCancel;
                    messageIcon = MessageBoxIcon.Question;
                    break;

                default:
                    messageButton = MessageBoxButtons.OK;
                    messageIcon = MessageBoxIcon.None;
                    break;
            }

            dialogButton = cp.DisplayCPDialog(pAlertMsg, rStrTitle, messageButton, messageIcon);

            // For styles 1 to 4, OK or Yes gives 1 and anything else gives 0. Style 5 shifts the
            // codes up: Yes gives 2, No gives 1 and Cancel gives 0. For example, No on style 4
            // gives 0, but No on style 5 gives 1.
            if (DialogResult.OK == dialogButton || DialogResult.Yes == dialogButton)
            {
                if (iTypeNum == 5)
                {
                    wPlacement = 2;
                }
                else
                {
                    wPlacement = 1;
                }
            }
            else if (iTypeNum == 5 && DialogResult.No == dialogButton)
            {
                wPlacement = 1;
            }
            else
            {
                wPlacement = 0;
            }

            return wPlacement;
        }

        /// <summary>
        /// Sets the running macro's local echo flag; outside a macro the command throws.
        /// </summary>
        public static void corecp_command_echo(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            bool sNullParam;
            short sEchoParam = 0;
            CommandProcessor pCP = pCpClient.m_pCP;

            if (!pCP.IsMacroRunning())
            {
                throw new CommandProcessorException("ERR_CP_MACRO_ONLY", Resources.ERR_CP_MACRO_ONLY);
            }

            sNullParam = true;
            // With no argument, sNullParam stays true and LocalEcho keeps the current flag;
            // otherwise the rounded value decides, and any nonzero value means on.
            if (null != OBJ_BASECLASS.CP_PARAM(args, 1))
            {
                sNullParam = false;
                sEchoParam = (short) Math.Round(OBJ_SCALAR.CP_SCALARPARAM(args, 1));
            }

            LocalEcho(pCP, sEchoParam, sNullParam);
        }

        private static void LocalEcho(CommandProcessor pCP, short sEchoParam, bool sNullParam)
        {
            // Picks the current stack flag when no argument was given, otherwise true for any
            // nonzero parameter.
            bool sEcho = (bool) (sNullParam ? pCP.m_MacStack.GetLocalEchoFlag() : (0 == sEchoParam ? false : true));
            // The macro stack is written only when the flag actually changes.
            if (sEcho != pCP.m_MacStack.GetLocalEchoFlag())
            {
                pCP.m_MacStack.SetLocalEchoFlag(sEcho);
            }

            // Only turning echo on, or confirming it is on, prints a message; switching it off is
            // silent.
            if (sEcho)
            {
                pCP.PutMsg(CPMessageType.CP_MT_NORMAL,
                    string.Format(Resources.IDS_CP_ECHO, Resources.IDS_MESSAGESTR_ON));
            }
        }

        /// <summary>
        /// Unlike echo, this command is accepted both inside and outside a macro.
        /// </summary>
        public static void corecp_command_echomode(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            bool sNullParam;
            short sEcho = 0;
            CommandProcessor pCP = pCpClient.m_pCP;

            sNullParam = true;
            if (null != OBJ_BASECLASS.CP_PARAM(args, 1))
            {
                sNullParam = false;
                sEcho = (short) Math.Round(OBJ_SCALAR.CP_SCALARPARAM(args, 1));
            }

            EchoMode(pCP, sEcho, sNullParam);
        }

        /// <summary>
        /// Updates m_GlobalEcho when a value was given, reports the mode, and inside a macro also
        /// applies the same setting to local echo.
        /// </summary>
        private static void EchoMode(CommandProcessor pCP, short sEcho, bool sNullParam)
        {
            if (!sNullParam)
            {
                pCP.m_GlobalEcho = !(0 == sEcho);
            }

            string sEchoMode = pCP.m_GlobalEcho ? Resources.IDS_MESSAGESTR_ON : Resources.IDS_MESSAGESTR_OFF;

            // can't have the message if we're outside a macro, otherwise there's no way to
            // turn it off after it gets turned on.
            if (pCP.IsMacroRunning())
            {
                // Inside a macro the message appears only for a nonzero argument. An omitted
                // argument leaves sEcho at 0, so a bare echomode in a macro prints nothing.
                if (sEcho != 0)
                {
                    pCP.PutMsg(CPMessageType.CP_MT_NORMAL, string.Format(Resources.IDS_CP_ECHOMODE, sEchoMode));
                }
            }
            else
            {
                pCP.PutMsg(CPMessageType.CP_MT_NORMAL, string.Format(Resources.IDS_CP_ECHOMODE, sEchoMode));
            }

            // For example, echomode 0 inside a macro clears the global flag, prints nothing, and
            // LocalEcho then clears the local flag silently as well.
            if (pCP.IsMacroRunning())
            {
                LocalEcho(pCP, sEcho, sNullParam);
            }
        }

        public static void corecp_command_foreground(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            if (OnWindowThread(pCpClient, args, corecp_command_foreground))
            {
                return;
            }

            // Raises the processor's main window in the z-order after any OnWindowThread hand-off.
            pCpClient.m_pCP.ClientMainWindow.BringToFront();
        }

        /// <summary>
        /// Arguments: 1 name of an existing object, 2 property name, 3 name of the variable that
        /// receives the property value.
        /// </summary>
        public static void corecp_command_getproperty(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            ushort i;
            OBJ_BASECLASS var = null;
            OBJ_BASECLASS retVal = null;
            CommandProcessor pCP = pCpClient.m_pCP;

            // All three arguments are required; the error names the first missing position.
            for (i = 1; i <= 3; i++)
            {
                if (null == OBJ_BASECLASS.CP_PARAM(args, i))
                {
                    throw new CommandProcessorException("ERR_CP_NULL_PARAM", string.Format(Resources.ERR_CP_NULL_PARAM, i));
                }
            }

            if (!pCP.GetObject(OBJ_STRING.CP_STRINGPARAM(args, 1), out var))
            {
                throw new CommandProcessorException("ERR_CP_UNDEFINED_SYMBOL",
                    string.Format(Resources.ERR_CP_UNDEFINED_SYMBOL, OBJ_STRING.CP_STRINGPARAM(args, 1)));
            }

            // A null return means the object has no property of that name, and this is reported as
            // an error.
            retVal = var.OBJOP_GETPROPERTY(OBJ_STRING.CP_STRINGPARAM(args, 2));
            if (null == retVal)
            {
                throw new CommandProcessorException("ERR_CP_NO_PROPERTY",
                    string.Format(Resources.ERR_CP_NO_PROPERTY, OBJ_STRING.CP_STRINGPARAM(args, 1),
                        OBJ_STRING.CP_STRINGPARAM(args, 2)));
            }

            pCP.SetObject(OBJ_STRING.CP_STRINGPARAM(args, 3), retVal);
        }

        /// <summary>
        /// Argument 1 is a key into this client's m_CPShowWinTable of forms; argument 2 chooses how
        /// to place that form relative to the main window.
        /// </summary>
        public static void corecp_command_cpshowwin(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            if (OnWindowThread(pCpClient, args, corecp_command_cpshowwin))
            {
                return;
            }

            bool bArgOneNull, bArgTwoNull;
            Form openWindow;
            short openStyle;
            int openIndex;
            CommandProcessor pCP = pCpClient.m_pCP;
            var pCPEx = (CommandProcessorEx) pCpClient.m_dwData;

            bArgOneNull = null == OBJ_BASECLASS.CP_PARAM(args, 1);
            bArgTwoNull = null == OBJ_BASECLASS.CP_PARAM(args, 2);

            if (bArgOneNull)
            {
                throw new CommandProcessorException("ERR_CP_MUST_GIVE_SCALAR", Resources.ERR_CP_MUST_GIVE_SCALAR);
            }

            openIndex = (int) Math.Round(OBJ_SCALAR.CP_SCALARPARAM(args, 1));

            // A key that is not in the table leaves openWindow null, which is reported with the
            // same error as a missing argument.
            pCPEx.m_CPShowWinTable.TryGetValue(openIndex, out openWindow);
            if (null == openWindow)
            {
                throw new CommandProcessorException("ERR_CP_MUST_GIVE_SCALAR", Resources.ERR_CP_MUST_GIVE_SCALAR);
            }

            // With no style argument the form keeps its last position and size.
            if (bArgTwoNull)
            {
                openStyle = 0;
            }
            else
            {
                openStyle = (short) Math.Round(OBJ_SCALAR.CP_SCALARPARAM(args, 2));
            }

            int pLeft = pCP.ClientMainWindow.Left;
            int pRight = pCP.ClientMainWindow.Right;
            int pTop = pCP.ClientMainWindow.Top;
            int pBottom = pCP.ClientMainWindow.Bottom;
            int width = pCP.ClientMainWindow.Width;
            int height = pCP.ClientMainWindow.Height;

            // For example, style 1 moves the form to the main window's top-left corner, and style
            // 2 also copies the main window's width and height.
            switch (openStyle)
            {
                case 1: // position window at the CPWin window's top-left corner
                    openWindow.Left = pLeft;
                    openWindow.Top = pTop;
                    break;

                case 2: // make window same size and position as CPWin window.
                    openWindow.Left = pLeft;
                    openWindow.Top = pTop;
                    openWindow.Width = width;
                    openWindow.Height = height;
                    break;

                case 0: // just display wind where it was last time.
                default:
                    // Do nothing
                    break;
            }

            // A minimized or maximized main window is restored to normal before the form is shown.
            if (FormWindowState.Minimized == pCP.ClientMainWindow.WindowState ||
                FormWindowState.Maximized == pCP.ClientMainWindow.WindowState)
            {
                pCP.ClientMainWindow.WindowState = FormWindowState.Normal;
            }

            // Display the window
            openWindow.BringToFront();
            // Update forces an immediate repaint of the form after it is shown.
            openWindow.Show();
            openWindow.Update();
        }

        /// <summary>
        /// Arguments: 1 name of an existing object, 2 property name, 3 name of a variable whose
        /// value is stored into that property.
        /// </summary>
        public static void corecp_command_putproperty(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            OBJ_BASECLASS var = null;
            OBJ_BASECLASS value = null;
            CommandProcessor pCP = pCpClient.m_pCP;

            for (ushort i = 1; i <= 3; i++)
            {
                if (null == OBJ_BASECLASS.CP_PARAM(args, i))
                {
                    throw new CommandProcessorException("ERR_CP_NULL_PARAM", string.Format(Resources.ERR_CP_NULL_PARAM, i));
                }
            }

            if (!pCP.GetObject(OBJ_STRING.CP_STRINGPARAM(args, 1), out var))
            {
                throw new CommandProcessorException("ERR_CP_UNDEFINED_SYMBOL",
                    String.Format(Resources.ERR_CP_UNDEFINED_SYMBOL, OBJ_STRING.CP_STRINGPARAM(args, 1)));
            }

            // Unlike the object name, an undefined value variable raises no error; the property is
            // simply left unchanged.
            if (pCP.GetObject(OBJ_STRING.CP_STRINGPARAM(args, 3), out value))
            {
                var.OBJOP_PUTPROPERTY(OBJ_STRING.CP_STRINGPARAM(args, 2), value);
            }
        }

        /// <summary>
        /// Starts an external program from a command string; allowed only while a macro runs.
        /// </summary>
        public static void corecp_command_dosrun(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            int i;
            string strExecuteme;
            string strTemp;
            int len;
            string strCurrentDir = null;
            CommandProcessor pCP = pCpClient.m_pCP;

            if (!pCP.IsMacroRunning())
            {
                throw new CommandProcessorException("ERR_CP_MACRO_ONLY", Resources.ERR_CP_MACRO_ONLY);
            }

            if (null == OBJ_BASECLASS.CP_PARAM(args, 1))
            {
                throw new CommandProcessorException("ERR_CP_BAD_EXEC_STR", Resources.ERR_CP_BAD_EXEC_STR);
            }

            len = OBJ_STRING.CP_STRINGPARAM(args, 1).Length;
            strExecuteme = OBJ_STRING.CP_STRINGPARAM(args, 1);

            Process proc = new Process();
            bool inQuotes = false;
            // Finds where the program name ends: at the first whitespace outside quotes, or just
            // after a closing quote. For "notepad.exe file.txt" the scan stops at index 11, the
            // space.
            for (i = 0; i < strExecuteme.Length; i++)
            {
                if (strExecuteme[i] == '"')
                {
                    if (inQuotes)
                    {
                        // skip '"'
                        ++i;
                        // The index has already moved past the closing quote, so both quote
                        // characters stay in the program name.
                        break;
                    }

                    inQuotes = true;
                }

                if (!inQuotes && Char.IsWhiteSpace(strExecuteme[i]))
                {
                    break;
                }
            }

            // The argument text keeps its leading separator: the example above gives arguments "
            // file.txt" and file name "notepad.exe". A string with no whitespace leaves the
            // arguments empty.
            proc.StartInfo.Arguments = strExecuteme.Substring(i, strExecuteme.Length - i);
            proc.StartInfo.FileName = strExecuteme.Substring(0, i);
            proc.StartInfo.WorkingDirectory = Path.GetDirectoryName(proc.StartInfo.FileName);
            // A bare program name has no directory part, so the directory read from _EXEPATH$ is
            // used instead. A path such as C:\Tools\app.exe gives C:\Tools.
            if (string.Empty == proc.StartInfo.WorkingDirectory)
            {
                pCP.GetString("_EXEPATH$", out strCurrentDir);
                proc.StartInfo.WorkingDirectory = strCurrentDir;
            }

            proc.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
            // Process.Start returns without waiting for the program to exit, so the macro
            // continues at once.
            proc.Start();
        }

        /// <summary>
        /// Takes seconds and converts them to milliseconds with rounding: 2.5 becomes 2500. With no
        /// argument it waits one second.
        /// </summary>
        public static void corecp_command_sleep(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            int dwSleepTime;
            if (null == OBJ_BASECLASS.CP_PARAM(args, 1))
            {
                dwSleepTime = 1000;
            }
            else
            {
                dwSleepTime = (int) Math.Round(OBJ_SCALAR.CP_SCALARPARAM(args, 1) * 1000);
            }

            if (dwSleepTime < 0)
            {
                throw new CommandProcessorException("ERR_CP_MUST_BE_POSITIVE", Resources.ERR_CP_MUST_BE_POSITIVE);
            }

            // Thread.Sleep blocks the calling thread for the whole interval.
            System.Threading.Thread.Sleep(dwSleepTime);
        }
    }
}
