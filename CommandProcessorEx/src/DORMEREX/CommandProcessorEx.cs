using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using Agilent.MassSpectrometry;
using Agilent.MassSpectrometry.MSDChem;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Security.Cryptography;
using CommandProcessorEx;

namespace DORMEREX
{
	/// <summary>
    /// This class implements the Command Processor Class and Functions
    /// which are necessary when executing macro instructions
	/// </summary>
    public partial class CommandProcessorEx : IDisposable
	{
		//--------------------------------------------------------------------------------
		//	Command processor constants
		//--------------------------------------------------------------------------------

		// array element selector function
		private const string g_SelectorFunc		= "_[]";

		// array element assignment function
		private const string g_AssignmentFunc	= "_=";

		/// <summary>
		/// Maximum number of elements allowed in an array variable
		/// </summary>
		internal const int DIM_MAX_ELEMENTS		= 98304;

		/// <summary>
		/// Maximum number of elements allowed in a string array variable
		/// </summary>
		internal const int STRDIM_MAX_ELEMENTS	= 500;

        /// <summary>
        /// Magnitude at or above which a value is treated as too large for the print-using format.
        /// </summary>
        private const double LARGE_PRINT_USING = 1e+11;
        /// <summary>
        /// Tolerance below which a double is treated as zero.
        /// </summary>
        private const double MINDBL = 1.0e-10;

		private Dictionary<int, CommandProcessorEx.FindFirstFileCache> m_FindFirstCache;
		public bool bAbortPending;

		private Regex m_ttoi;
		private Dictionary<int, Form> m_CPShowWinTable;
		private uint m_ulWndHandleVal;

		// used by CPOpenFile Suite
		private Dictionary<int, CP_OPENFILE> m_pOpenFileList;

		// used by the CPMenu Suite
		private Tree<MNU_MENU_NODE> m_pTempTree;
		private MNU_MENU_NODE m_LastRootNodeId;
		private MNU_MENU_NODE m_LastNodeId;

		private MenuStrip m_hTempBar;
		private ToolStripMenuItem m_hTempMDI;
		private ToolStripMenuItem m_hLastPopupMenu;

		private OBJ_MENU m_pMenuObjInUse;
		private Tree<MNU_MENU_NODE> m_pMenuTreeInUse;

		// Holds previous ppFrameWindow
		private MenuStrip m_SaveClientActiveMenu;

		private const string MSDCHEM_INI_FILE = "msdchem.ini";
		/// <summary>
		/// Section name passed to the INI API where a section is expected not to exist, so the
		/// lookup falls back to the supplied default value.
		/// </summary>
		private const string g_NoSuchINISection = "XYZ321_NO_SECTION";
		private const int MAX_INI_KEYS = 50;

		/// <summary>
		/// Upper bound on nesting depth.
		/// </summary>
		internal const int DEPTH_LIMIT = 10;
		/// <summary>
		/// Passwords longer than eight characters are not accepted.
		/// </summary>
		internal const int SEC_MAX_PASSWORD_LEN = 8;
        //--------------------------------------------------------------------------------
        // The following is required for dynamic .net function calls
        private delegate bool EnumWindowsProc(int hWnd, int lParam);

        /// <summary>
        /// Holds a window title between EnumWindows callbacks, since the callback can only reach
        /// instance state, not locals of the caller.
        /// </summary>
        string m_WinTitle = string.Empty;
        //--------------------------------------------------------------------------------
        #region Internal Classes Used

        #region internal classes used by CPFindFirstFile, CPFindNextFile, and CPFixPath

        /// <summary>
        /// Hold previous calls to FindFirstFile
        /// </summary>
        private class FindFirstFileCache
        {
            internal string _path;

            /// <summary>
            /// Size is held as a float, so very large file sizes lose precision in the low digits.
            /// </summary>
            internal float _sizeInBytes;
            internal int _day;
            internal int _year;
            internal int _month;
            internal int _hour;
            internal int _min;
            internal int _sec;
            internal int _msec;

            /// <summary>
            /// Files found by FindFirstFile, and the one FindNextFile returned last (0 is the
            /// first, which FindFirstFile already handed out).
            /// </summary>
            internal int m_currentIndex;
            internal List<FileInfo> m_listOfFiles;
        }

        /// <summary>
        /// returns TRUE if the input _filename path exists; FALSE otherwise
        /// </summary>
        private class CDirExist
        {
            internal string _fpath;
            internal string _lpath;
            internal bool _val;
        }

        #endregion

        #endregion
		//--------------------------------------------------------------------------------

        #region INI File API functions

        //--------------------------------------------------------------------------------

        #region Value/string conversion for the .NET methods

        [DllImport("CPRES32.DLL", CharSet = CharSet.Ansi)]
        private static extern int cpres32_GetString(int idString, StringBuilder pBuffer, int iBufferLength);

        #endregion

        #endregion

		//--------------------------------------------------------------------------------
		//	DISK FUNCTIONS


		//--------------------------------------------------------------------------------

        public CommandProcessorEx()
        {
            // Each table is keyed by an int handle that macro code passes back on later calls; the
            // tables start empty, so any handle is unknown until an open or find call adds it.
            m_FindFirstCache = new Dictionary<int, CommandProcessorEx.FindFirstFileCache>();
            m_pOpenFileList = new Dictionary<int, CP_OPENFILE>();
            m_CPShowWinTable = new Dictionary<int, Form>();
            // Matches each run of one or more decimal digits; built once here so later integer
            // parsing reuses the compiled pattern rather than rebuilding it per call.
            string pattern = "\\d+";
            m_ttoi = new Regex(pattern);
        }

		//--------------------------------------------------------------------------------
		#region CP Operator Registration
        private static void RegisterCPOperators(CCpClient cpClient)
        {
            // Operators go into the processor owned by this client; the expression evaluator picks
            // a handler by the operand types together with the operator code.
            CommandProcessor cp = cpClient.m_pCP;

            // range constructors
            cp.AddBinaryOperator(cpClient, typeof(OBJ_SCALAR), typeof(OBJ_SCALAR),
                    (Int16)SCOPTYPE.IDOP_RANGE, new CP_BINOPHANDLER(OBJ_RANGE.ScalarRangeConstruct));

            // range equal/not equal
            cp.AddBinaryOperator(cpClient, typeof(OBJ_RANGE), typeof(OBJ_RANGE),
                (Int16)SCOPTYPE.IDOP_EQ, new CP_BINOPHANDLER(OBJ_RANGE.RangeEqual));
            // Equal and not-equal are registered as two separate handlers, so a new comparison for
            // ranges needs its own entry rather than being derived from the other.
            cp.AddBinaryOperator(cpClient, typeof(OBJ_RANGE), typeof(OBJ_RANGE),
                (Int16)SCOPTYPE.IDOP_NE, new CP_BINOPHANDLER(OBJ_RANGE.RangeNotEqual));

            // range add
            cp.AddBinaryOperator(cpClient, typeof(OBJ_RANGE), typeof(OBJ_RANGE),
                (Int16)SCOPTYPE.IDOP_PLUS, new CP_BINOPHANDLER(OBJ_RANGE.RangeAdd));

            // range negate
            cp.AddUnaryOperator(cpClient, typeof(OBJ_RANGE),
                (Int16)SCOPTYPE.IDOP_UMINUS, new CP_UNOPHANDLER(OBJ_RANGE.RangeNegate));

            // scalar array operators

            // sarray + sarray = sarray
            cp.AddBinaryOperator(cpClient, typeof(OBJ_SCALARARRAY), typeof(OBJ_SCALARARRAY),
                (Int16)SCOPTYPE.IDOP_PLUS, new CP_BINOPHANDLER(OBJ_SCALARARRAY.ScalarArrayAdd));

            // sa != sa = int
            cp.AddBinaryOperator(cpClient, typeof(OBJ_SCALARARRAY), typeof(OBJ_SCALARARRAY),
                (Int16)SCOPTYPE.IDOP_NE, new CP_BINOPHANDLER(OBJ_SCALARARRAY.ScalarArrayNotEqual));

            // sa == sa = int
            cp.AddBinaryOperator(cpClient, typeof(OBJ_SCALARARRAY), typeof(OBJ_SCALARARRAY),
                (Int16)SCOPTYPE.IDOP_EQ, new CP_BINOPHANDLER(OBJ_SCALARARRAY.ScalarArrayEqual));
		}
		#endregion
		//--------------------------------------------------------------------------------
	}
}
