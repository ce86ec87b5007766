/*
 * Script commands that resize, move, measure and arrange the client main window, read and write
 * registry values, close the client, print version text, open help, look up a window handle by
 * title and choose a method directory. The window commands first pass their own delegate to
 * OnWindowThread and stop when it reports true. Window size and position go in and out as ratios
 * of the primary screen size. Method selection fills one FS_FILE_SELECT object, either through a
 * dialog or by splitting a given path, and then publishes it through _METHPATH$, _METHFILE$ and
 * _BUTTON. The window-id lookup passes its search title and its result through the instance fields
 * m_WinTitle and m_ulWndHandleVal.
 */
using System;
using System.Text;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Agilent.MassSpectrometry;
using Agilent.MassSpectrometry.MSDChem;
using CommandProcessorEx;
using Resource = CommandProcessorEx.Properties.Resources;

namespace DORMEREX
{
    public partial class CommandProcessorEx : IDisposable
    {
        /// <summary>
        /// Resizes the main window from ratios of the screen size, where args 1 and 2 are the width
        /// and height ratios. Both sizes 0 minimizes the window, and both at screen size maximizes
        /// it. Any other size is clamped to the limits below and applied at the window's current
        /// top-left corner.
        /// </summary>
        public static void corecp_command_winsize(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            // The command's own delegate is handed over, and when OnWindowThread reports true this
            // call does nothing more.
            if (OnWindowThread(pCpClient, args, corecp_command_winsize))
            {
                return;
            }

            CommandProcessor pCP = pCpClient.m_pCP;

            // A null CP_PARAM means the argument was omitted, so the ratio keeps 0.0 and the flag
            // picks the default size below.
            bool bXRatioGiven = null != OBJ_BASECLASS.CP_PARAM(args, 1);
            double xratio = 0.0;
            if (bXRatioGiven)
            {
                xratio = OBJ_SCALAR.CP_SCALARPARAM(args, 1);
            }

            bool bYRatioGiven = null != OBJ_BASECLASS.CP_PARAM(args, 2);
            double yratio = 0.0;
            if (bYRatioGiven)
            {
                yratio = OBJ_SCALAR.CP_SCALARPARAM(args, 2);
            }

            int scrnmaxWidth = Screen.PrimaryScreen.Bounds.Width;     // GetSystemMetrics( SM_CXSCREEN );
            int scrnmaxHeight = Screen.PrimaryScreen.Bounds.Height;   // GetSystemMetrics( SM_CYSCREEN );
            // The smallest allowed window is two icons wide and one icon high, so a 32-pixel icon
            // gives a minimum of 64 by 32.
            int winminWidth = SystemInformation.IconSize.Width << 1;
            int winminHeight = SystemInformation.IconSize.Height;

            int width;
            // The ratio is clamped to [0, 1], scaled by the screen width and truncated. On a
            // 1920-pixel screen, 0.25 gives 480, -0.3 gives 0 and 1.7 gives 1920.
            if (bXRatioGiven)
                width = (int)(ClampHiLo(1, 0, xratio) * scrnmaxWidth);
            else
                width = Screen.PrimaryScreen.Bounds.Width;

            int height;
            if (bYRatioGiven)
                height = (int)(ClampHiLo(1, 0, yratio) * scrnmaxHeight);
            else
                height = Screen.PrimaryScreen.Bounds.Width;

           // Handle special cases first.
            if ((0 == width) && (0 == height))
            {
                // This case is reached only when both sizes truncate to 0, for example ratios of 0
                // or 0.0004 (0.0004 * 1920 = 0.77, which truncates to 0).
                pCP.ClientMainWindow.WindowState = FormWindowState.Minimized;

                pCP.ClientMainWindow.Update();

                return;
            }

            // Because the ratios are clamped to 1, both sizes reach the screen size only when both
            // ratios are at least 1.
            if ((width >= scrnmaxWidth) && (height >= scrnmaxHeight))
            {
                pCP.ClientMainWindow.WindowState = FormWindowState.Maximized;
                pCP.ClientMainWindow.Update();
                return;
            }

            // Force results into proper bounds.
            if (width < winminWidth)
                width = winminWidth;

            // A small nonzero ratio is raised to the minimum here, so 0.01 on a 1920 screen (19
            // pixels) becomes 64 with 32-pixel icons.
            if (height < winminHeight)
                height = winminHeight;

            if (width > scrnmaxWidth)
                width = scrnmaxWidth;

            if (height > scrnmaxHeight)
                height = scrnmaxHeight;
            // Set the window size if needed.
            if ((FormWindowState.Minimized == pCP.ClientMainWindow.WindowState) || (FormWindowState.Maximized == pCP.ClientMainWindow.WindowState))
                pCP.ClientMainWindow.WindowState = FormWindowState.Normal;

            int xClient, yClient;
            Rectangle rWin;

            // Only the size changes. The left and top come from the current bounds, so the window
            // grows or shrinks from its top-left corner.
            MyGetWindowRect(pCP.ClientMainWindow, out rWin);

            xClient = rWin.Left;
            yClient = rWin.Top;

            pCP.ClientMainWindow.Bounds = new Rectangle(xClient, yClient, width, height);
        }


        /// <summary>
        /// Returns the form's bounds, or a 100 by 100 rectangle at the origin when the form is
        /// null.
        /// </summary>
        static void MyGetWindowRect(Form hWnd, out Rectangle lprc)
        {
            if (hWnd != null)
            {
                lprc = hWnd.Bounds;
            }
            else
            {
                lprc = new Rectangle(0, 0, 100, 100);
            }
        }

        /// <summary>
        /// Takes the upper bound first. Values below lo return lo and values above hi return hi.
        /// NaN fails both comparisons and is returned unchanged.
        /// </summary>
        static double ClampHiLo(int hi, int lo, double x)
        {
            if (x < lo)
            {
                return lo;
            }

            if (x > hi)
            {
                return hi;
            }

            return x;
        }

        /// <summary>
        /// Moves the main window's top-left corner from ratios in args 1 and 2 and keeps its
        /// current size. The ratios scale over the screen size minus the minimum window size, so
        /// ratio 1 still leaves that much of the window on screen. For example, 1920 - 64 = 1856,
        /// so ratio 0.5 puts the left edge at 928.
        /// </summary>
        public static void corecp_command_winmove(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            if (OnWindowThread(pCpClient, args, corecp_command_winmove))
            {
                return;
            }

            CommandProcessor pCP = pCpClient.m_pCP;

            bool bXRatioGiven = null != OBJ_BASECLASS.CP_PARAM(args, 1);
            double xRatio = 0.0;
            if (bXRatioGiven)
            {
                xRatio = OBJ_SCALAR.CP_SCALARPARAM(args, 1);
            }

            bool bYRatioGiven = null != OBJ_BASECLASS.CP_PARAM(args, 2);
            double yRatio = 0.0;
            if (bYRatioGiven)
            {
                yRatio = OBJ_SCALAR.CP_SCALARPARAM(args, 2);
            }

            int scrnmaxWidth = Screen.PrimaryScreen.Bounds.Width;     // GetSystemMetrics( SM_CXSCREEN );
            int scrnmaxHeight = Screen.PrimaryScreen.Bounds.Height;   // GetSystemMetrics( SM_CYSCREEN );
            int winminWidth = SystemInformation.IconSize.Width << 1;
            int winminHeight = SystemInformation.IconSize.Height;

            int maxScreenX = scrnmaxWidth - winminWidth;
            int maxScreenY = scrnmaxHeight - winminHeight;

            // A minimized or maximized window is left where it is and the command does nothing.
            if ((FormWindowState.Minimized == pCP.ClientMainWindow.WindowState) ||
                (FormWindowState.Maximized == pCP.ClientMainWindow.WindowState))
                return;

            // Get current size.
            Rectangle r;

            MyGetWindowRect(pCP.ClientMainWindow, out r);
            // Right minus Left equals the current width, so the size written below is unchanged.
            int width = r.Right - r.Left;
            int height = r.Bottom - r.Top;

            int scrnposx;
            // An omitted x ratio puts the window at the left edge of the screen.
            if (bXRatioGiven)
                scrnposx = (int)(ClampHiLo(1, 0, xRatio) * maxScreenX);
            else
                scrnposx = 0;

            int scrnposy;
            // An omitted y ratio puts the top edge one frame border, caption and menu height below
            // the top of the screen.
            if (bYRatioGiven)
                scrnposy = (int)(ClampHiLo(1, 0, yRatio) * maxScreenY);
            else
                scrnposy = SystemInformation.FrameBorderSize.Height +
                    SystemInformation.CaptionHeight + SystemInformation.MenuHeight;

            // Set window top left corner.
            pCP.ClientMainWindow.Bounds = new Rectangle(scrnposx, scrnposy, width, height);
            // Update repaints any invalid parts of the form at once instead of waiting for the
            // message loop.
            pCP.ClientMainWindow.Update();
        }


        /// <summary>
        /// Writes the main window's geometry into script variables. Each of args 1 to 4 is an
        /// optional variable name for left, top, width and height, and an omitted name skips that
        /// value. The scales match winmove and winsize, so a ratio read here and passed back gives
        /// roughly the same placement.
        /// </summary>
        public static void corecp_command_getwinloc(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            if (OnWindowThread(pCpClient, args, corecp_command_getwinloc))
            {
                return;
            }

            CommandProcessor pCP = pCpClient.m_pCP;

            int scrnmaxWidth = Screen.PrimaryScreen.Bounds.Width;     // GetSystemMetrics( SM_CXSCREEN );
            int scrnmaxHeight = Screen.PrimaryScreen.Bounds.Height;   // GetSystemMetrics( SM_CYSCREEN );
            int winminWidth = SystemInformation.IconSize.Width << 1;
            int winminHeight = SystemInformation.IconSize.Height;

            // These are the same divisors winmove uses. A window left at 928 on a 1920 screen with
            // 64-pixel minimum width reads back as 928 / 1856 = 0.5.
            int maxScreenX = scrnmaxWidth - winminWidth;
            int maxScreenY = scrnmaxHeight - winminHeight;

            // Get current size.
            Rectangle clientWindow = pCP.ClientMainWindow.Bounds;

            double ratio;
            if (null != OBJ_BASECLASS.CP_PARAM(args, 1))
            {
                // The cast to double comes before the division, so the ratio is not truncated to 0
                // by integer division. A window partly off screen to the left gives a negative
                // ratio.
                ratio = (double)clientWindow.Left / maxScreenX;
                pCP.SetScalar(OBJ_STRING.CP_STRINGPARAM(args, 1), ratio);
            }
            if (null != OBJ_BASECLASS.CP_PARAM(args, 2))
            {
                ratio = (double)clientWindow.Top / maxScreenY;
                pCP.SetScalar(OBJ_STRING.CP_STRINGPARAM(args, 2), ratio);
            }

            // Minimized and maximized windows report 0 and 1, the same values winsize treats as
            // its special cases.
            if (null != OBJ_BASECLASS.CP_PARAM(args, 3))
            {
                if (FormWindowState.Minimized == pCP.ClientMainWindow.WindowState)
                    ratio = 0.0;
                else if (FormWindowState.Maximized == pCP.ClientMainWindow.WindowState)
                    ratio = 1.0;
                else
                    ratio = (double)(clientWindow.Right-clientWindow.Left) / scrnmaxWidth;
                pCP.SetScalar(OBJ_STRING.CP_STRINGPARAM(args, 3), ratio);
            }

            if (null != OBJ_BASECLASS.CP_PARAM(args, 4))
            {
                if (FormWindowState.Minimized == pCP.ClientMainWindow.WindowState)
                    ratio = 0.0;
                else if (FormWindowState.Maximized == pCP.ClientMainWindow.WindowState)
                    ratio = 1.0;
                else 
                    ratio = (double)(clientWindow.Bottom-clientWindow.Top) / scrnmaxHeight;
                pCP.SetScalar(OBJ_STRING.CP_STRINGPARAM(args, 4), ratio);
            }

        }

        /// <summary>
        /// Reads a registry value into a script variable. All four arguments are required: arg 1
        /// selects the hive, arg 2 is the key path, arg 3 is the value name and arg 4 is the
        /// variable name. REGVALUEEXIST is set to 1 when a value comes back and to 0 when the
        /// result is null.
        /// </summary>
        public static void corecp_command_getregvalue(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            CommandProcessor pCP = pCpClient.m_pCP;
            // The first omitted argument, in order from 1 to 4, raises ERR_CP_NULL_PARAM with its
            // index, before anything is read.
            for (ushort i = 1; i <= 4; ++i)
            {
                if (null == OBJ_BASECLASS.CP_PARAM(args, i))
                {
                    throw new CommandProcessorException("ERR_CP_NULL_PARAM", String.Format(Resource.ERR_CP_NULL_PARAM, i));
                }
            }

            double lParam = OBJ_SCALAR.CP_SCALARPARAM(args, 1);
            // The hive number is rounded before translation, so 0.6 selects HKEY_CURRENT_USER and
            // 0.4 selects HKEY_LOCAL_MACHINE.
            string str1 = TranslateMainKeyParameter((int)Math.Round(lParam));
            string str2 = OBJ_STRING.CP_STRINGPARAM(args, 2);
            string str3 = OBJ_STRING.CP_STRINGPARAM(args, 3);
            string varname = OBJ_STRING.CP_STRINGPARAM(args, 4);

            // The key path is appended directly after the hive prefix's trailing backslash, so
            // hive 1 with "Software\X" gives "HKEY_CURRENT_USER\Software\X".
            string regString = str1 + str2;
            object value = GetRegistryValue(regString, str3, String.Empty);
            int iexist = 1;
            if (value == null)
            {
                iexist = 0;
            }
            else
            {
                // Types are matched exactly. Only string and int values are copied into the
                // variable, and any other type leaves the variable untouched while REGVALUEEXIST
                // still becomes 1.
                Type valType = value.GetType();
                if (typeof(string) == valType)
                {
                    string str = (string)value;
                    pCP.SetString(varname, str);
                }
                else if (typeof(int) == valType)
                {
                    int i = (int)value;
                    pCP.SetScalar(varname, i);
                }
            }
            pCP.SetScalar("REGVALUEEXIST", iexist);

        }

        /// <summary>
        /// Maps 1 to the HKEY_CURRENT_USER prefix and every other number, including 0 and negative
        /// numbers, to HKEY_LOCAL_MACHINE. Callers round first with Math.Round, which rounds halves
        /// to even: 1.5 becomes 2 and so selects HKEY_LOCAL_MACHINE.
        /// </summary>
        static string TranslateMainKeyParameter(int lParam)
        {
            // Translate incoming parameter to a registry key string.
            switch (lParam)
            {
                case 0:
                    {
                        return "HKEY_LOCAL_MACHINE\\";
                    }
                case 1:
                    {
                        return "HKEY_CURRENT_USER\\";
                    }
            }
            return "HKEY_LOCAL_MACHINE\\";
        }

        /// <summary>
        /// Writes a number as a DWORD under HKEY_LOCAL_MACHINE. Arg 2 (the value name) and arg 3
        /// (the number) are required. Arg 1 is an optional key tail and arg 4 an optional instance
        /// number, and both feed GetSubkey to build the key path.
        /// </summary>
        public static void corecp_command_setregvalue_scalar(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            if (null == OBJ_BASECLASS.CP_PARAM(args, 2))
            {
                throw new CommandProcessorException("ERR_CP_NULL_PARAM", String.Format(Resource.ERR_CP_NULL_PARAM, 2));
            }
            string valueName = OBJ_STRING.CP_STRINGPARAM(args, 2);

            if (null == OBJ_BASECLASS.CP_PARAM(args, 3))
            {
                throw new CommandProcessorException("ERR_CP_NULL_PARAM", String.Format(Resource.ERR_CP_NULL_PARAM, 3));
            }
            double valueData = OBJ_SCALAR.CP_SCALARPARAM(args, 3);
            // The number is rounded to an unsigned 32-bit value and then reinterpreted as int,
            // because Registry.SetValue stores an int as REG_DWORD. For example, 4294967295.0
            // becomes uint.MaxValue, then -1, and is stored as 0xFFFFFFFF.
            uint dataDWord = (uint)Math.Round(valueData);

            string subkey;
            string mainbranch = String.Empty;

            if (null == OBJ_BASECLASS.CP_PARAM(args, 1))
            {
                subkey = "";
            }
            else
            {
                subkey = OBJ_STRING.CP_STRINGPARAM(args, 1);
            }

            int instNum;
            if (null == OBJ_BASECLASS.CP_PARAM(args, 4))
            {
                instNum = 0;
            }
            else
            {
                // The instance number is rounded, so 2.4 selects instance 2.
                instNum = (int)Math.Round(OBJ_SCALAR.CP_SCALARPARAM(args, 4));
            }
            GetSubkey(subkey, out mainbranch, instNum);

            // Written as a DWORD under HKEY_LOCAL_MACHINE.
            Registry.SetValue(TranslateMainKeyParameter(0) + mainbranch, valueName, unchecked((int)dataDWord));
        }

        /// <summary>
        /// Builds the key path below the hive. It starts with the fixed base path, appends the
        /// plain product key for instance 0 or the product key plus " Instrument n" for any other
        /// n, then appends a backslash and the tail when the tail is not empty. Instance 3 with
        /// tail "A" ends in "Instrument 3\A", and a negative n such as -1 gives "Instrument -1".
        /// </summary>
        static void GetSubkey(string pSubkeyTail, out string rValue, int instNum)
        {
            string str;
            rValue = "Software\\Agilent\\";

            StringBuilder strbldr = new StringBuilder(rValue);
            if (instNum == 0)
            {
                strbldr.Append("MSD ChemStation");
            }
            else
            {
                str = String.Format("MSD ChemStation Instrument {0}", instNum);
                strbldr.Append(str);
            }
            if (pSubkeyTail.Length > 0)
            {
                strbldr.Append("\\");
                strbldr.Append(pSubkeyTail);
            }

            rValue = strbldr.ToString();
        }


        /// <summary>
        /// Works like setregvalue_scalar, with the same arguments and the same HKEY_LOCAL_MACHINE
        /// key path, but stores arg 3 as a string value.
        /// </summary>
        public static void corecp_command_setregvalue_string(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            if (null == OBJ_BASECLASS.CP_PARAM(args, 2))
            {
                throw new CommandProcessorException("ERR_CP_NULL_PARAM", String.Format(Resource.ERR_CP_NULL_PARAM, 2));
            }
            string valueName = OBJ_STRING.CP_STRINGPARAM(args, 2);

            if (null == OBJ_BASECLASS.CP_PARAM(args, 3))
            {
                throw new CommandProcessorException("ERR_CP_NULL_PARAM", String.Format(Resource.ERR_CP_NULL_PARAM, 3));
            }
            string data = OBJ_STRING.CP_STRINGPARAM(args, 3);

            string subkey;
            string mainbranch = String.Empty;

            if (null == OBJ_BASECLASS.CP_PARAM(args, 1))
            {
                subkey = "";
            }
            else
            {
                subkey = OBJ_STRING.CP_STRINGPARAM(args, 1);
            }


            int instNum;
            if (null == OBJ_BASECLASS.CP_PARAM(args, 4))
            {
                instNum = 0;
            }
            else
            {
                instNum = (int)Math.Round(OBJ_SCALAR.CP_SCALARPARAM(args, 4));
            }
            GetSubkey(subkey, out mainbranch, instNum);

            // Passing a string makes Registry.SetValue store a REG_SZ value.
            Registry.SetValue(TranslateMainKeyParameter(0) + mainbranch, valueName, data);
        }

        /// <summary>
        /// Writes a number as a DWORD under a fixed HKEY_CURRENT_USER base key, with the optional
        /// tail from arg 1 appended after a backslash. Args 2 and 3 are required, and the number
        /// goes through the same round-to-uint-then-int step as setregvalue_scalar.
        /// </summary>
        public static void corecp_command_setmsdregvalue_scalar(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            CommandProcessor pCP = pCpClient.m_pCP;
            string subkey = string.Empty;
            if (null == OBJ_BASECLASS.CP_PARAM(args, 2))
            {
                throw new CommandProcessorException("ERR_CP_NULL_PARAM", String.Format(Resource.ERR_CP_NULL_PARAM, 2));
            }
            string valueName = OBJ_STRING.CP_STRINGPARAM(args, 2);

            if (null == OBJ_BASECLASS.CP_PARAM(args, 3))
            {
                throw new CommandProcessorException("ERR_CP_NULL_PARAM", String.Format(Resource.ERR_CP_NULL_PARAM, 3));
            }
            double valueData = OBJ_SCALAR.CP_SCALARPARAM(args, 3);
            uint dataDWord = (uint)Math.Round(valueData);

            string UserConfigKeyTail;
            

            if (null == OBJ_BASECLASS.CP_PARAM(args, 1))
            {
                UserConfigKeyTail = "";
            }
            else
            {
                UserConfigKeyTail = OBJ_STRING.CP_STRINGPARAM(args, 1);
            }

            int instNum;
            if (null == OBJ_BASECLASS.CP_PARAM(args, 4))
            {
                instNum = 0;
            }
            else
            {
                instNum = (int)Math.Round(OBJ_SCALAR.CP_SCALARPARAM(args, 4));
            }

            // This path is built inline rather than through GetSubkey, so the instance number from
            // arg 4 does not appear in it.
            subkey = "Software\\Agilent Technologies\\MS ChemStation";
            if (UserConfigKeyTail.Length > 0)
            {
                subkey += "\\";
                subkey += UserConfigKeyTail;
            }

            Registry.SetValue(TranslateMainKeyParameter(1) + subkey, valueName, unchecked((int)dataDWord));
        }

        /// <summary>
        /// The string counterpart of setmsdregvalue_scalar. The key path is built the same way
        /// under HKEY_CURRENT_USER, and arg 3 is stored as REG_SZ.
        /// </summary>
        public static void corecp_command_setmsdregvalue_string(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            CommandProcessor pCP = pCpClient.m_pCP;

            if (null == OBJ_BASECLASS.CP_PARAM(args, 2))
            {
                throw new CommandProcessorException("ERR_CP_NULL_PARAM", String.Format(Resource.ERR_CP_NULL_PARAM, 2));
            }
            string valueName = OBJ_STRING.CP_STRINGPARAM(args, 2);

            if (null == OBJ_BASECLASS.CP_PARAM(args, 3))
            {
                throw new CommandProcessorException("ERR_CP_NULL_PARAM", String.Format(Resource.ERR_CP_NULL_PARAM, 3));
            }
            string data = OBJ_STRING.CP_STRINGPARAM(args, 3);

            string UserConfigKeyTail;

            if (null == OBJ_BASECLASS.CP_PARAM(args, 1))
            {
                UserConfigKeyTail = "";
            }
            else
            {
                UserConfigKeyTail = OBJ_STRING.CP_STRINGPARAM(args, 1);
            }

            int instNum;
            if (null == OBJ_BASECLASS.CP_PARAM(args, 4))
            {
                instNum = 0;
            }
            else
            {
                instNum = (int)Math.Round(OBJ_SCALAR.CP_SCALARPARAM(args, 4));
            }

            string subkey;
            subkey = "Software\\Agilent Technologies\\MS ChemStation";
            if (UserConfigKeyTail.Length > 0)
            {
                subkey += "\\";
                subkey += UserConfigKeyTail;
            }

            Registry.SetValue(TranslateMainKeyParameter(1) + subkey, valueName, data);
        }

        /// <summary>
        /// Closes the client main window. Error beeps are turned off first, and they stay off even
        /// when there is no window to close.
        /// </summary>
        public static void corecp_command_bye(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            if (OnWindowThread(pCpClient, args, corecp_command_bye))
            {
                return;
            }

            CommandProcessor pCP = pCpClient.m_pCP;
            Form pFrm = pCP.ClientMainWindow;

            pCP.EnableErrorBeep(false);

            if (pFrm != null)
                pFrm.Close();
        }


        /// <summary>
        /// Arranges the MDI child windows of the main window in a cascade.
        /// </summary>
        public static void corecp_command_mdicascade(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            if (OnWindowThread(pCpClient, args, corecp_command_mdicascade))
            {
                return;
            }

            CommandProcessor pCP = pCpClient.m_pCP;
            pCP.ClientMainWindow.LayoutMdi(MdiLayout.Cascade);
        }

        /// <summary>
        /// Lines up the icons of minimized MDI child windows; restored children are not moved.
        /// </summary>
        public static void corecp_command_mdiarrange(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            if (OnWindowThread(pCpClient, args, corecp_command_mdiarrange))
            {
                return;
            }

            CommandProcessor pCP = pCpClient.m_pCP;
            pCP.ClientMainWindow.LayoutMdi(MdiLayout.ArrangeIcons);
        }

        /// <summary>
        /// Tiles the MDI child windows using the mode in arg 1.
        /// </summary>
        public static void corecp_command_mditile(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            if (OnWindowThread(pCpClient, args, corecp_command_mditile))
            {
                return;
            }

            // Proper selection of tile mode:
            // 0 == Horizontal
            // 1 == Vertical
            short mode = (short) Math.Round((null != OBJ_BASECLASS.CP_PARAM(args, 1)) ? OBJ_SCALAR.CP_SCALARPARAM(args, 1) : 0.0);

            CommandProcessor pCP = pCpClient.m_pCP;

            if (mode == 0)
            {
                // Tile horizontal
                pCP.ClientMainWindow.LayoutMdi(MdiLayout.TileHorizontal);
            }
            else if (mode == 1)
            {
                // Tile vertical
                pCP.ClientMainWindow.LayoutMdi(MdiLayout.TileVertical);
            }
        }



        /// <summary>
        /// Posts the product version line to the message area as an information message.
        /// </summary>
        public static void corecp_command_version(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            string output;
            BuildVersionString(out output);

            // Emit to the message area.
            pCpClient.m_pCP.PutMsg(CPMessageType.CPMSG_INFO, output);
        }
        static void BuildVersionString(out string rstrVersion)
        {
            string strDate;
            string strVersion;
            string strCopyright;
            string strTitle;

            strDate = Resource.IDS_PRODUCT_BUILD_DATE;
            strCopyright = Resource.IDS_PRODUCT_COPYRIGHT;
            strTitle = Resource.IDS_PRODUCT_TITLE;
            strVersion = Resource.IDS_PRODUCT_VERSION;

            //----------------------------------------------------------
            // Note that this is very sensitive to length limitations!
            //----------------------------------------------------------

            rstrVersion = String.Format("{0} {1}{2} {3}", strTitle, strVersion, strDate, strCopyright);
        }

        public static void corecp_command_help(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            CommandProcessor pCP = pCpClient.m_pCP;

            uint helpID; 

            if (null != OBJ_BASECLASS.CP_PARAM(args, 1))
            {
                helpID = (uint)Math.Round(OBJ_SCALAR.CP_SCALARPARAM(args, 1));
            }
            else
            {
                helpID = 0;
            }

            DisplayHelp(pCP, helpID);
        }

        
        /// <summary>
        /// This is the EnumWindows callback. Returning false stops enumeration at the first title
        /// that matches case-insensitively. With no match, m_ulWndHandleVal is not written.
        /// </summary>
        bool GetIdEnumFunc(int hWnd, int lParam)
        {
            // GetWindowText copies at most nChars - 1 characters, so a title longer than 255
            // characters is cut short and cannot match a longer search title.
            const int nChars = 256;
            StringBuilder Buff = new StringBuilder(nChars);

            GetWindowText(hWnd, Buff, nChars);

            string szstr = Buff.ToString();

            // The comparison ignores case using the current culture, so "Main" matches a window
            // titled "MAIN".
            if (String.Compare(szstr, m_WinTitle, true/*ignore case*/) == 0)
            {
                // The handle is kept in the instance field, so DoGetWindowId's caller can read it
                // after EnumWindows returns.
                m_ulWndHandleVal = (uint)hWnd;
                return false;
            }
            return true;
        }

        internal void DoGetWindowId(string str1)
        {
            EnumWindowsProc enumWinCallback;

            // The title must be stored before enumeration starts, because GetIdEnumFunc reads it
            // on every callback.
            m_WinTitle = str1;
            // A title that matches no window gives 0.
            m_ulWndHandleVal = 0;
            enumWinCallback = new EnumWindowsProc(GetIdEnumFunc);
            // The delegate lives in a local variable for the whole EnumWindows call, which runs
            // its callbacks before returning.
            EnumWindows(enumWinCallback, 0);
        }

        /// <summary>
        /// Looks up a top-level window by exact title, ignoring case, and stores its handle in
        /// _WINDOWID. The CommandProcessorEx instance is taken from the client's m_dwData, and arg
        /// 1 (the title) is required.
        /// </summary>
        public static void corecp_command_getwindowid(CCpClient pCpClient , OBJ_BASECLASS[] args)
        {
            CommandProcessor pCP = pCpClient.m_pCP;
            CommandProcessorEx pCpEx = (CommandProcessorEx) pCpClient.m_dwData;

            if (null == OBJ_BASECLASS.CP_PARAM(args, 1))
            {
                throw new CommandProcessorException("ERR_CP_MUST_GIVE_STRING", Resource.ERR_CP_MUST_GIVE_STRING);
            }
            string arg = OBJ_STRING.CP_STRINGPARAM(args, 1);

            pCpEx.DoGetWindowId(arg);

            pCP.SetScalar("_WINDOWID", pCpEx.m_ulWndHandleVal);
        }

        public static void corecp_command_loadmethpanel(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            // Purpose:  This is a user interface command processor routine, and allows the user to
            //           select a method.  The name of the selected method is returned in the
            //           following variables, along with a few other information variables.
            //
            //      _BUTTON = 0 (failure)    or = 1 (ok)
            //      _METHPATH$ = "path of the selected method"
            //      _METHFILE$ = "name of the selected method"

            FS_FILE_SELECT fs = new FS_FILE_SELECT();
            // This flag reaches the dialog parameters only through FileSelectDlg on the dialog
            // path.
            fs.bEnforceExistenceCheck = true;

            bool bClearCommentIfEmpty;
            if (null == OBJ_BASECLASS.CP_PARAM(args, 2))
            {
                bClearCommentIfEmpty = false;
            }
            else
            {
                // The comment is cleared only when arg 2 is given and rounds to 0: 0.4 clears it
                // and 1 keeps it.
                bClearCommentIfEmpty = 0.0 == Math.Round(OBJ_SCALAR.CP_SCALARPARAM(args, 2));
            }

            string methodPathVarName = String.Empty;
            // An omitted arg 1 gives an empty string, which selects the dialog branch below.
            string nameOfInitPathParam = OBJ_STRING.CP_STRINGPARAMDEFAULT(args, 1, methodPathVarName);

            CommandProcessor pCP = pCpClient.m_pCP;

            fs.strPath = nameOfInitPathParam;
            if (fs.strPath.Length == 0)    // not specifed, use current method path
            {
                fs.strTitle = Resource.IDS_CP_LOAD_METHOD;
                fs.fShowNavigation = true;
                fs.dwHelp = 5903;
                // Opens the dialog at the current _METHPATH$ and _METHFILE$. Cancelling leaves
                // bCancel set, so _BUTTON becomes 0.
                SelectMethod(pCP, fs);
            }
            else                                        // parameter might be a method name itself
            {
                // A given path is split without a dialog and always counts as success.
                VerifyMethod(pCP, fs);
            }
            if (!fs.bCancel)            // succeeded or failed ?
            {
                // _METHPATH$ always gets a trailing separator, so scripts can append the file name
                // directly.
                fs.strPath = String.Format("{0}{1}", fs.strPath, Path.DirectorySeparatorChar);

                pCP.SetString("_METHPATH$", fs.strPath);
                pCP.SetString("_METHFILE$", fs.strName);
                pCP.SetScalar("_BUTTON", 1.0);

                // The joined path names the method itself, which is chosen as a directory. For
                // example, "D:\Meth\" plus "A.M" gives "D:\Meth\A.M", which becomes the working
                // directory. The variables above are already set if this call throws.
                fs.strPath = fs.strPath + fs.strName;
                
                Directory.SetCurrentDirectory(fs.strPath);

                if (bClearCommentIfEmpty)
                {
                    string commentVarName = "METHCOMMENT";
                    // Called only after a successful selection, so a cancelled dialog keeps
                    // METHCOMMENT.
                    EraseCPVariables(pCP, 0, commentVarName);
                }

                pCP.PutMsg(CPMessageType.CPMSG_NORMAL, String.Format(Resource.IDS_CP_CURR_METH_IS, fs.strName));
            }
            else
                pCP.SetScalar("_BUTTON", 0.0);  // failed
        }

        /// <summary>
        /// Turns a path given by the script into a directory and a name without showing a dialog.
        /// It trims the path, resolves it with Path.GetFullPath against the current working
        /// directory, and splits it: "X\Y\ABC.M" gives the name "ABC.M" and the path "X\Y". It then
        /// clears bCancel.
        /// </summary>
        static void VerifyMethod(CommandProcessor pCP, FS_FILE_SELECT p /* out */)
        {
            string methodPath = null;

            // The current method path is the fallback if the resolved path comes out empty.
            pCP.GetString("_METHPATH$", out methodPath);

            p.strPattern = "*.M";
            p.bEnforceExtensionMatch = true;
            p.bSelectDir = true;

            p.strPath = p.strPath.Trim();

            p.strPath = Path.GetFullPath(p.strPath);
            if (String.Empty == p.strPath)
                p.strPath = methodPath;

            if (String.Empty == p.strPath)
                throw new CommandProcessorException("ERR_CP_BAD_PATH",
                            String.Format(Resource.ERR_CP_BAD_PATH, 
                                          p.strPath));

            p.strName = Path.GetFileName(p.strPath);
            p.strPath = Path.GetDirectoryName(p.strPath);
            p.bCancel = false;
        }


        /// <summary>
        /// Seeds the dialog with the current method path and file, so it opens at the last method,
        /// and requests directory selection of *.M entries before showing it.
        /// </summary>
        static void SelectMethod(CommandProcessor pCP, FS_FILE_SELECT p /* out */)
        {
            p.strPattern = "*.M";
            pCP.GetString("_METHPATH$", out p.strPath);
            pCP.GetString("_METHFILE$", out p.strName);
            p.bSelectDir = true;
            p.bEnforceExtensionMatch = true;
            p.hwndParent = pCP.ClientMainWindow;
            GetHelpPathName(pCP, out p.strHelpFilePath);

            FileSelectDlg(pCP, p);

        }

        /// <summary>
        /// Copies the FS_FILE_SELECT fields into a CORECP_SELECTFILE_PARAMS structure, runs the
        /// selection and copies the chosen path and name back. bCancel is set from the OK result,
        /// and the path and name change only on OK.
        /// </summary>
        internal static void FileSelectDlg(CommandProcessor pCP, FS_FILE_SELECT pFS)
        {
            CORECP_SELECTFILE_PARAMS sfParms = new CORECP_SELECTFILE_PARAMS();

            // Fill out the select file parameters structure before the user's path and name.
            sfParms.pCP = pCP;
            sfParms.fShowNavigation = pFS.fShowNavigation;
            sfParms.fSelectDir = pFS.bSelectDir;
            sfParms.strTitle = pFS.strTitle;
            sfParms.strExtension = pFS.strPattern;          // This is the mask string.
            sfParms.bEnforceExistenceCheck = pFS.bEnforceExistenceCheck;
            sfParms.bEnforceExtensionMatch = pFS.bEnforceExtensionMatch;

            // Dropping the first character turns "*.M" into ".M". An empty pattern is left as it
            // is.
            if (sfParms.strExtension.Length != 0)
                sfParms.strExtension = sfParms.strExtension.Substring(1);    // remove the "*"
            sfParms.strExtension.ToUpper();

            sfParms.strInitPathVarValue = pFS.strPath;
            sfParms.strInitFileVarValue = pFS.strName;

            sfParms.hwndParent = pFS.hwndParent;
            sfParms.lHelpIndex = pFS.dwHelp;
            sfParms.pHelpPathName = pFS.strHelpFilePath;

            // Backup and restore the current directory.
            string initialWorkingDir;
            // The working directory is saved here and restored right after DoSelectFile, so after
            // a normal return it is the same as before the dialog.
            initialWorkingDir = Directory.GetCurrentDirectory();

            // The flag is set before the call. When it is still set afterwards, the full selected
            // path is split into the final path and file below.
            sfParms.bNeedPostProcessing = true;
            DoSelectFile(pCP, sfParms);

            Directory.SetCurrentDirectory(initialWorkingDir);

            pFS.bCancel = !sfParms.usOK;

            if (sfParms.usOK)
            {
                // We expect only simple file names in this function.
                if (sfParms.bNeedPostProcessing)
                {
                    GetOutputPathAndName(sfParms.strPathSelected, out sfParms.strFinalPath, out sfParms.strFinalFile);
                }
                pFS.strPath = sfParms.strFinalPath;
                pFS.strName = sfParms.strFinalFile;
            }

        }

        /// <summary>
        /// Chooses the dialog style. Without navigation the list-free selector is used; with
        /// navigation, directory selection opens a folder chooser and anything else opens a plain
        /// file-open selector. The dialog branch of loadmethpanel sets both navigation and
        /// directory selection, so it always gets the folder chooser.
        /// </summary>
        static void DoSelectFile(CommandProcessor pCP, CORECP_SELECTFILE_PARAMS pSfParms /* out */)
        {
            if (pSfParms.fShowNavigation == false)
            {
                SelectFileWithoutList(pCP, pSfParms);
                return;
            }

            if (pSfParms.fSelectDir == true)
            {
                SelectFolderForOpen(pCP, pSfParms);
                return;
            }

            SelectSimpleFileForOpen(pSfParms);
        }

    }
}
