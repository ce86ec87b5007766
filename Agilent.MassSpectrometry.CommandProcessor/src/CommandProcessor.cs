/*
 * Implements a command and macro interpreter: each command line is tokenized, matched against
 * macros and registered commands by full name or prefix, and otherwise evaluated as an assignment
 * or expression. PerformCmd runs a line through DoCmdLoop, which keeps taking the next line from
 * the running macro, from typeahead text carried by ERR_CP_USE_TYPEAHEAD exceptions, or from an
 * ON_ERROR handler until nothing is left to run. Macro files are compressed into NUL-separated
 * lines, split at NAME tokens, and given precomputed jump targets for IF, ELSE, WHILE and their
 * closing lines, which the control commands follow at run time. Variables resolve through
 * pass-by-name parameters, then the top macro's locals, then the global table. Assemblies loaded
 * by DLLINSTALL register classes, operators, functions and commands under their client passkey,
 * which DLLREMOVE uses to strip them all again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Reflection;

using Agilent.MassSpectrometry.MSDChem;
using VelriLix.Properties;

namespace Agilent.MassSpectrometry {
    public class CommandProcessor {

        /// <summary>
        /// Size of the shared argument-text and argument-object buffers; SeparateInput never splits
        /// a command line into more than this many parameters.
        /// </summary>
        private static readonly short CP_CMD_PARAM_LIMIT = 32;

        #region Public Constants
        public const int NO_ERROR = 0;
        public const int MISC_ERROR = 1;

        /// <summary>
        /// Slot count of the unary operator table; UNOP_NEGATE and UNOP_NOT are the indexes into
        /// m_unOpTable that the constructor fills with the default scalar handlers.
        /// </summary>
        public const short OBJ_NUMUNOPS = 2;
        public const short UNOP_NEGATE = 0;
        public const short UNOP_NOT = 1;

        /// <summary>
        /// Length of m_ClassIdArray, which the constructor allocates and clears.
        /// </summary>
        public const short OBJ_NUMCLASSES = 253;

        /// <summary>
        /// Capacity of the error stack; PushError drops new entries once this many are held, and
        /// DoCmdLoop resets the stack after each command line.
        /// </summary>
        public const short MAX_ERROR_STACK_DEPTH = 5;
    
        /// <summary>
        /// Number of binary operator slots; the constructor gives every slot but the last a default
        /// scalar handler.
        /// </summary>
        public const short OBJ_NUMBINOPS = 13;

        /// <summary>
        /// Values held in m_state: a new processor starts in CPV_INIT, Initialize moves it to
        /// CPV_IDLE, a run sets CPV_BUSY, an untrapped error sets CPV_ERRORED, and a stop interrupt
        /// passes through CPV_ABORTED before being turned back to busy.
        /// </summary>
        public const ushort CPV_INIT = 1;
        public const ushort CPV_STANDBY = 2;
        public const ushort CPV_IDLE = 3;
        public const ushort CPV_BUSY = 4;
        public const ushort CPV_ERRORED = 5;
        public const ushort CPV_ABORTED = 6;
        public const ushort CPV_QUIT = 7;
        public const ushort CPV_TERMINATED = 8;
        public const ushort CPV_GOING_TO_ACTIVE = 9;
        public const ushort CPV_GOING_TO_STANDBY = 10;

        /// <summary>
        /// Privilege levels; a macro whose NAME line carries a level above m_UserPrivLevel is
        /// refused with ERR_CP_NO_MACRO_PERMISSION.
        /// </summary>
        public const ushort SEC_NO_PRIVILEGE_LEVEL = 0;
        public const ushort SEC_PRIVILEGE_LEVEL1 = 100;
        public const ushort SEC_PRIVILEGE_LEVEL2 = 200;
        public const ushort SEC_PRIVILEGE_LEVEL3 = 300;

        /// <summary>
        /// Keyword text matched at the start of macro lines and of ON_ERROR remainders; its blank
        /// is replaced by an underscore so the line names the GENERATE_ERROR command.
        /// </summary>
        public const string g_GenerateSpaceError = "GENERATE ERROR";
        /// <summary>
        /// Prefix of a macro's optional first body line that declares its formal parameters.
        /// </summary>
        public const string g_ParameterSpace = "PARAMETER ";

        /// <summary>
        /// Characters the macro compressor treats specially: '!' starts a comment, the backtick
        /// opens and the apostrophe closes a nestable quote, and MACSP_NAME_STMT_TOKEN replaces a
        /// leading NAME keyword so ExtractMacroText can find where each macro begins.
        /// </summary>
        private const char MACSP_COMMENT = '!';
        private const char MACSP_CR = '\r';
        private const char MACSP_TAB = '\t';
        private const char MACSP_BLANK = ' ';
        private const char MACSP_NEW_LINE = '\n';
        private const char MACSP_DOUBLE_QUOTE = '"';
        private const char MACSP_OPENING_SINGLE_QUOTE = '`';
        private const char MACSP_CLOSING_SINGLE_QUOTE = '\'';
        private const char MACSP_NAME_STMT_TOKEN = '\u0001';

        /* token types returned by Parse.CurrTokenType() */
        private const int OPENBRACKET = 9;
        private const int ASSIGNMENT = 16;
        private const int COMMA = 18;
        private const int SYMBOL = 20;
        private const int EOL = 23;
        #endregion

        #region Event Defs

        public delegate void AbortDelegate(object sender, EventArgs e);
        /// <summary>
        /// Raised with null event arguments when a StopExecution interrupt is handled.
        /// </summary>
        public event AbortDelegate CPWasAborted;

        public delegate void ClientAbortedTheCPEventHandler(CommandProcessor sender, CPInterruptEventArgs e);
        /// <summary>
        /// The constructor subscribes CPInterruptEventHandler, so Abort and
        /// InterjectVariableAssignment reach the processor's own handler as well as any other
        /// subscriber.
        /// </summary>
        public event ClientAbortedTheCPEventHandler ClientAbortsTheCP;

        public delegate void MessageChangeEventHandler(CommandProcessor sender, MessageChangeEventArgs e);
        /// <summary>
        /// Raised by PutMsg when a message is to be displayed, by error display for untrapped
        /// errors, and with an empty string to clear the message line after a command.
        /// </summary>
        public event MessageChangeEventHandler MessageChanging;

        public delegate void MenuChangeEventHandler(CommandProcessor sender, MenuChangeEventArgs e);
        public event MenuChangeEventHandler MenuChanging;

        public delegate DialogResult DisplayDialog(DisplayDialogEventArgs e);
        private delegate DialogResult DisplayDialogDelegate(DisplayDialogEventArgs e);
        /// <summary>
        /// Called by DisplayCPDialog without a null check, so it has to be assigned before any
        /// dialog is requested.
        /// </summary>
        public DisplayDialog displayDialogDelegate;

        public delegate DialogResult DisplayDialogEventHandler(CommandProcessor sender, DisplayDialogEventArgs e);

        public delegate int MDIChildOperation(MDIChildOperationEventArgs e);
        /// <summary>
        /// Run on the main window's thread by CPMDIChildOperation, which waits for its integer
        /// result.
        /// </summary>
        public MDIChildOperation mdiChildOperationDelegate;

        public delegate int MainWindowOperation(MainWindowOperationEventArgs e);
        /// <summary>
        /// Posted to the main window's thread by CPMainWindowOperation, which does not wait for it.
        /// </summary>
        public MainWindowOperation mainWindowOperationDelegate;

        #endregion

        #region Public Data
        /// <summary>
        /// The single execution-line record reused for every command line: DoSingleCPcmd overwrites
        /// its keyword, match code and matched macro or command each time.
        /// </summary>
        public CPMAIN_EXECLINEINFO GetInfo {
            get {
                return m_ExecLineInfo;
            }
        }
        /// <summary>
        /// Shared argument buffer of CP_CMD_PARAM_LIMIT slots handed to new-style command handlers;
        /// it is refilled for every command, so its contents only describe the command now running.
        /// </summary>
        public OBJ_BASECLASS[] ArgVector() {
            return m_argVector;
        }
        /// <summary>
        /// Shared buffer of raw argument texts, filled by SeparateInput for each command.
        /// </summary>
        public string[] ArgStrings() {
            return m_argStrings;
        }
        /// <summary>
        /// Controls the beep played for untrapped errors; while m_ForceQuit is set no beep is
        /// played whatever this flag says.
        /// </summary>
        public void EnableErrorBeep(bool bOnOff) {
            m_beep = bOnOff;
        }
        
        /// <summary>
        /// Built-in DLLINSTALL function: passes its first string argument to InstallDLL and returns
        /// the library id as a scalar, which is the value DLLREMOVE takes.
        /// </summary>
        static public void cp_function_DLLInstall(CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult)
        {
           uint ulLibId;
           
           CommandProcessor pCP = pCpClient.m_pCP ;

           pCP.InstallDLL(OBJ_STRING.CP_STRINGPARAM(args, 1), out ulLibId) ;

           OBJ_SCALAR pObj;
           OBJ_SCALAR.OBJOP_CREATE((double) ulLibId, out pObj);
           ppResult = pObj;
        }

        /// <summary>
        /// A module already loaded under the same file name returns its existing id without loading
        /// again. A new assembly must expose a type DORMEREX.&lt;assembly name&gt; with a static
        /// CP_OP_CONNECT that returns its client.
        /// </summary>
        private void InstallDLL(string strFileName, out uint ulLibId)
        {
           ulLibId = 0;
           // The lookup key is the file name without folder or extension, so "ext/Foo.dll" is
           // looked up as "Foo".
           string strModuleName = System.IO.Path.GetFileNameWithoutExtension(strFileName);
           CCpDllInfo pInfo;
           m_DLLList.TryGetValue(strModuleName, out pInfo);
           if (pInfo != null)
           {
              // The library id is the assembly's hash code cast to uint; DLLREMOVE and
              // IsPasskeySaved match modules by that same value.
              ulLibId = (uint)(pInfo.m_hLibrary.GetHashCode()) ;
              return ;
           }
           
           // A missing file is reported as SYSERR_OPENFILE_FAILED before Assembly.LoadFrom is
           // tried.
           if(! File.Exists(strFileName))
           {
              throw new CommandProcessorException("SYSERR_OPENFILE_FAILED", 
              String.Format(Resources.SYSERR_OPENFILE_FAILED, strFileName));
           }

           Assembly h = Assembly.LoadFrom(strFileName);
           string   strFullModuleName = h.FullName;
           // The module is re-keyed by the assembly's simple name, the part of FullName before the
           // first comma; that name selects the DORMEREX type and is the key RememberDLL stores.
           strModuleName = strFullModuleName.Substring(0, strFullModuleName.IndexOf(','));

           Type t = h.GetType("DORMEREX." + strModuleName);
           
           MethodInfo argsInvoke = t.GetMethod("CP_OP_CONNECT");
           // CP_OP_CONNECT is static and receives this processor; the client it returns becomes
           // the passkey under which the module's classes, operators, functions and commands are
           // registered and later removed.
           CCpClient pSrvPasskey = (CCpClient) argsInvoke.Invoke(null, new object[]{ this });
           pSrvPasskey.strModuleFileName = strModuleName ;

           ulLibId = (uint) h.GetHashCode() ;
           pInfo = new CCpDllInfo();
           pInfo.m_hLibrary      = h;
           pInfo.m_pSrvPasskey   = pSrvPasskey;
           RememberDLL(strModuleName, pInfo) ;
           return ;
        }

        /// <summary>
        /// Invokes when DLLREMOVE command run.
        /// </summary>
        public static void cp_command_dllremove(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            CommandProcessor pCP = pCpClient.m_pCP;
            uint ulLibId;
            CCpDllInfo pInfo;
            string strModuleName = String.Empty;

            // Without an argument the command does nothing.
            if (OBJ_BASECLASS.CP_PARAM(args, 1) == null)
            {
                return;
            }
            // The id is the scalar DLLINSTALL returned; the loop scans every loaded module and
            // keeps the name of the one whose assembly hash code equals it.
            ulLibId = (uint)OBJ_SCALAR.CP_SCALARPARAM(args, 1);

            foreach (var k in pCP.m_DLLList.Keys)
            {
                pInfo = pCP.m_DLLList[k];
                if (pInfo.m_hLibrary.GetHashCode() == ulLibId)
                {
                    strModuleName = k;
                }
            }

            // An id that matches no loaded module is ignored without an error.
            if (strModuleName.Length == 0)
            {
                return;
            }
            
            pInfo = pCP.GetDLL(strModuleName);
            if (pInfo != null)
            {
                // CP_OP_DISCONNECT receives the module's own client; RemoveDLL then drops the
                // module from the list and deletes every variable and registration tied to that
                // client.
                Type t = pInfo.m_hLibrary.GetType("DORMEREX." + strModuleName);
                MethodInfo argsInvoke = t.GetMethod("CP_OP_DISCONNECT");
                CCpClient pSrvPasskey = (CCpClient)argsInvoke.Invoke(null, new object[]{ pInfo.m_pSrvPasskey });
                pCP.RemoveDLL(strModuleName);
            }
        }

        /// <summary>
        /// Removes every unary operator overload registered by the given client in every slot; a
        /// null client removes nothing.
        /// </summary>
        public void DelUnaryOpsByPasskey(CCpClient pSrvPasskey)
        {
            ushort  usIndex;
            int iCount;

            if (pSrvPasskey == null)
            {
                return;
            }
            
            for (usIndex = 0; usIndex < OBJ_NUMUNOPS; usIndex++)
            {
                if (m_unOpTable[usIndex].pOpList != null)
                {
                    iCount = m_unOpTable[usIndex].pOpList.Count;
                    if (iCount > 0)
                    {
                        // The keys are copied first because entries are removed from the
                        // dictionary that is being scanned.
                        List<Type> keys = new List<Type>(m_unOpTable[usIndex].pOpList.Keys);
                        foreach (var key in keys)
                        {
                            var tmpEntry = m_unOpTable[usIndex].pOpList[key];
                            if (tmpEntry.pSrvPasskey == pSrvPasskey)
                            {
                                m_unOpTable[usIndex].pOpList.Remove(key);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes every binary operator overload registered by the given client from all slots; a
        /// null client removes nothing.
        /// </summary>
        public void DelBinaryOpsByPasskey(CCpClient pSrvPasskey)
        {
            ushort  usIndex;
            ushort  usLoc;
            int     count;
            OBJ_BINOPLISTENTRY  pEntry;
            
            if (pSrvPasskey == null)
            {
                return;
            }
            
            for (usIndex = 0; usIndex < OBJ_NUMBINOPS; usIndex++)
            {
                if (m_binOpTable[usIndex].pOpList != null)
                {
                    count = m_binOpTable[usIndex].pOpList.Count;
                    if (count != 0)
                    {
                        usLoc = 0;
                        // The index advances only when an entry is kept, because removal shifts
                        // the next entry into the current position and the count is lowered
                        // instead. For [A, B, A] with A's passkey: A at 0 is removed, B at 0 is
                        // kept, then A at 1 is removed, leaving [B].
                        while (usLoc < count)
                        {
                            pEntry = m_binOpTable[usIndex].pOpList[usLoc];
                            if (pEntry.pSrvPasskey == pSrvPasskey)
                            {
                                m_binOpTable[usIndex].pOpList.Remove(pEntry);
                                count--;
                            }
                            else
                            {
                                usLoc++;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the client's overloads from every function, and removes a function outright once
        /// it has no overloads left. Names are collected during the scan and removed afterwards so
        /// the dictionary is not changed while it is enumerated.
        /// </summary>
        public void DelFunctionsByPasskey(CCpClient srvPasskey)
        {
            if (srvPasskey == null)
            {
                return;
            }

            int count = m_funcTable.Count;
            if (count == 0)
            {
                return;
            }

            OBJ_FUNCTION pFunc;
            List<string> keysToDelete = new List<string>();
            var foundKeys = m_funcTable.Keys;

            foreach (var key in foundKeys)
            {
                pFunc = m_funcTable[key];
                pFunc.fnobj_RemoveInstanceByPasskey(srvPasskey);
                if (pFunc.GetNumOverloads() == 0)
                {
                    keysToDelete.Add(key);
                }
            }

            int i;
            for (i = 0; i < keysToDelete.Count; i++)
            {
                m_funcTable.Remove(keysToDelete[i]);
            }
        }

        /// <summary>
        /// Unregisters the object classes the client added. Built-in classes are registered with a
        /// null passkey and a null argument returns at once, so they are never removed here.
        /// </summary>
        public void DelObjClassByPasskey(CCpClient pSrvPasskey)
        {
            if (pSrvPasskey == null)
            {
                return;
            }

            List<Type> keysToDelete = new List<Type>();
            CP_CLASSTBLENTRY pTableEntry;
            var foundKeys = m_OpCallTbl.Keys;
            foreach (var key in foundKeys)
            {
                pTableEntry = m_OpCallTbl[key];
                if (pSrvPasskey == pTableEntry.pSrvPasskey)
                {
                    keysToDelete.Add(key); 
                }
            }

            int i;
            for (i = 0; i < keysToDelete.Count; i++)
            {
                m_OpCallTbl.Remove(keysToDelete[i]);
            }
        }

        /// <summary>
        /// Removes everything registered under the client: binary and unary operators, functions,
        /// commands and classes. RemoveCPServer calls this only after DeleteDLLObjects, which still
        /// needs the class entries removed here last.
        /// </summary>
        public void DelDLLReferences(CCpClient srvPasskey)
        {
            DelBinaryOpsByPasskey(srvPasskey);
            DelUnaryOpsByPasskey(srvPasskey);
            DelFunctionsByPasskey(srvPasskey);
            m_CmdList.DelCommandsByPasskey(srvPasskey);
            DelObjClassByPasskey(srvPasskey);
        }

        /// <summary>
        /// Removes every global symbol whose runtime type is exactly delId; objects of derived
        /// types are kept, and macro local tables are not searched.
        /// </summary>
        public void DelNamedObjectsById(Type delId)
        {
            OBJ_BASECLASS pObj;

            var foundKeys = m_SymTable.Keys;
            foreach (var key in foundKeys)
            {
                pObj = m_SymTable[key];
                if (pObj.GetType() == delId)
                {
                    m_SymTable.Remove(key);
                }
            }
        }

        public void DeleteObjByType(Type delId)
        {
            DelNamedObjectsById(delId);
        }

        /// <summary>
        /// Deletes the global variables holding objects of any class the module registered, finding
        /// those classes in m_OpCallTbl by the module's passkey.
        /// </summary>
        public void DeleteDLLObjects(CCpDllInfo pInfo)
        {
            CP_CLASSTBLENTRY pOpCallTableEntry;
            var foundKeys = m_OpCallTbl.Keys;
            foreach (var key in foundKeys)
            {
                pOpCallTableEntry = m_OpCallTbl[key];
                if (pOpCallTableEntry.pSrvPasskey == pInfo.m_pSrvPasskey)
                {
                    DeleteObjByType(key);
                }
            }
        }

        /// <summary>
        /// Returns the library id of an assembly already in the module list, or UInt32.MaxValue
        /// when it is not there.
        /// </summary>
        protected uint IsPasskeySaved(Assembly assembly)
        {
            CCpDllInfo pInfo;

            var foundKeys = m_DLLList.Keys;
            foreach (var key in foundKeys)
            {
                pInfo = m_DLLList[key];
                if (pInfo.m_hLibrary == assembly)
                {
                    return (uint)assembly.GetHashCode();
                }
            }
            return UInt32.MaxValue;
        }

        /// <summary>
        /// Objects are deleted before the references: DeleteDLLObjects finds the module's classes
        /// in m_OpCallTbl, and DelDLLReferences removes those class entries.
        /// </summary>
        protected void RemoveCPServer(CCpDllInfo c)
        {
            DeleteDLLObjects(c);
            DelDLLReferences(c.m_pSrvPasskey);
        }

        /// <summary>
        /// The module leaves the list before its objects and registrations are removed; the
        /// dictionary indexer throws KeyNotFoundException for a name that is not loaded.
        /// </summary>
        protected void RemoveDLL(string name)
        {
            CCpDllInfo c = m_DLLList[name];
            m_DLLList.Remove(name);
            RemoveCPServer(c);
        }

        /// <summary>
        /// Unlike GetDLLCpClient, this throws KeyNotFoundException for an unknown name.
        /// </summary>
        protected CCpDllInfo GetDLL(string name)
        {
            return m_DLLList[name];
        }

        /// <summary>
        /// Adds the entry, or replaces one already stored under the same name.
        /// </summary>
        protected void RememberDLL(string assemblyName, CCpDllInfo c)
        {
            m_DLLList[assemblyName] = c;
        }

        /// <summary>
        /// Leaves cpClient null when no module is loaded under that name.
        /// </summary>
        public void GetDLLCpClient(string strFileNameNoExtension, out CCpClient cpClient)
        {
            cpClient = null;
            CCpDllInfo pInfo;
            m_DLLList.TryGetValue(strFileNameNoExtension, out pInfo);

            if (pInfo != null)
            {
                cpClient = pInfo.m_pSrvPasskey;
            }
        }
        #endregion

        #region protected Data

        /// <summary>
        /// Echo setting copied into each new macro frame and passed on when frames are popped.
        /// </summary>
        public bool m_GlobalEcho = true;
        /// <summary>
        /// Cleared by PutMsg and by the control commands; commandline sets it before a command and
        /// clears the message line afterwards only if it is still set, so output produced during
        /// the command stays visible.
        /// </summary>
        public bool m_EraseMsgLine = true;

        /// <summary>
        /// While this is zero or more, REMOVE refuses to delete variables whose names begin with an
        /// underscore.
        /// </summary>
        public int m_iVarLock = 1;
        public bool m_bMenuHelpEnabled = true;

        protected int m_err;
        protected int m_state = CPV_INIT;
        protected bool m_beep = true;
        /// <summary>
        /// Compared with a macro's privilege level; a macro runs only when its level is no higher
        /// than this.
        /// </summary>
        protected ushort m_UserPrivLevel;

        /// <summary>
        /// When set, untrapped errors do not beep.
        /// </summary>
        protected bool m_ForceQuit = false;

        /// <summary>
        /// Logging switches; only error logging is selected at start, and nothing is written until
        /// LOGGING sets CP_LOG_ON and opens m_hLogFile.
        /// </summary>
        public CPLogFlags m_LogFlags = CPLogFlags.CP_LOG_ERRS;

        protected bool[] m_ClassIdArray;
        /// <summary>
        /// Error stack: entries below m_usErrorStackPointer are valid, the newest at the pointer
        /// minus one, and DoCmdLoop resets the pointer after every command line.
        /// </summary>
        protected string[] m_errorString;
        protected int[] m_errorCode;
        protected ushort m_usErrorStackPointer;
        protected uint m_uDLLCurrentKey = 0;
        /// <summary>
        /// Loaded modules keyed by assembly simple name.
        /// </summary>
        protected Dictionary<string,CCpDllInfo> m_DLLList;

        /// <summary>
        /// Macros keyed by upper-case name; command keywords are upper-cased before lookup.
        /// </summary>
        public CMacroTagCpList m_MacroList;
        /// <summary>
        /// Functions keyed case-insensitively; each entry may hold overloads from several clients.
        /// </summary>
        public Dictionary<string, OBJ_FUNCTION> m_funcTable;
        /// <summary>
        /// Monitored variable names, compared case-insensitively, each with its subscribed
        /// handlers.
        /// </summary>
        private Dictionary<string, VARNAME_RECORD> m_VarMonitorList;
        /// <summary>
        /// Operator tables: each slot has a default scalar handler plus a list of client overloads,
        /// the lists being created on the first registration of that operator kind.
        /// </summary>
        public OBJ_UNOPTABLEENTRY[] m_unOpTable;
        public OBJ_BINOPTABLEENTRY[] m_binOpTable;
        protected readonly Form m_hClientMainWindow;
        /// <summary>
        /// Stack of running macro frames, each with its line offsets, local symbols, pass-by-name
        /// parameters and ON_ERROR offset.
        /// </summary>
        public CMacStack m_MacStack;
        /// <summary>
        /// Global variable table, searched last by GetObject and written by SetObject when no
        /// parameter or local of the name exists.
        /// </summary>
        public CSymbolTable m_SymTable;
        /// <summary>
        /// Registered object classes keyed by type, each with the passkey of the client that
        /// registered it.
        /// </summary>
        public Dictionary<Type, CP_CLASSTBLENTRY> m_OpCallTbl;
        /// <summary>
        /// When set, SetObject writes straight into this table; AddLocalVariable sets it around a
        /// single call to create a local without the usual scope search.
        /// </summary>
        public CSymbolTable m_pForcedSymTable;

        /// <summary>
        /// Passkey for the built-in commands, functions and operators that Initialize registers.
        /// </summary>
        public CCpClient m_CoreClient = null;

        public CCmdList m_CmdList = null;
        private CPMAIN_EXECLINEINFO m_ExecLineInfo;

        private OBJ_BASECLASS[] m_argVector;
        private string[] m_argStrings;
        /// <summary>
        /// Argument counts for the command being run: number of texts, number of formals, steering
        /// parameter number and number of valid handles.
        /// </summary>
        private CP_MAIN_EXECSTATE m_ExecState;
        /// <summary>
        /// Assignment text stored by an AsynchronousVariableAssignment interrupt and run as
        /// typeahead after the current command.
        /// </summary>
        private string m_strAsynchronousAssignment;

        public StreamWriter m_hLogFile = null;
        public string m_pLogFileName;
        /// <summary>
        /// Interrupt noted by CPInterruptEventHandler and consumed by NextCmdSource between command
        /// lines, so an interrupt takes effect only after the running command finishes.
        /// </summary>
        private InterruptAction m_lastInterruptAction;
        #endregion

        #region Constructors

        /// <summary>
        /// Builds the operator tables with their default scalar handlers and the empty tables,
        /// subscribes the processor to its own interrupt event, and calls Initialize last so its
        /// registrations find every table ready.
        /// </summary>
        public CommandProcessor(Form clientMainWindow)
        {
            m_hClientMainWindow = clientMainWindow;
            m_unOpTable  = new OBJ_UNOPTABLEENTRY[OBJ_NUMUNOPS];
            m_binOpTable = new OBJ_BINOPTABLEENTRY[OBJ_NUMBINOPS];
            m_ClassIdArray = new bool[OBJ_NUMCLASSES];
            m_errorString  = new string[MAX_ERROR_STACK_DEPTH];
            m_errorCode    = new int[MAX_ERROR_STACK_DEPTH];

            m_MacroList = new CMacroTagCpList();
            m_MacroList.m_pCP = this;
            
            ushort i;
            for (i = 0; i < OBJ_NUMCLASSES; i++)
            {
                m_ClassIdArray[i] = false;
            }

            for (i = 0; i < MAX_ERROR_STACK_DEPTH; i++)
            {
                m_errorCode[i] = NO_ERROR;
            }


            m_unOpTable[UNOP_NEGATE] = new OBJ_UNOPTABLEENTRY();
            m_unOpTable[UNOP_NEGATE].unOp = new CP_UNOPHANDLER(OBJ_SCALAR.scalr_Negate); 
            m_unOpTable[UNOP_NEGATE].pOpList = null;

            m_unOpTable[UNOP_NOT] = new OBJ_UNOPTABLEENTRY();
            m_unOpTable[UNOP_NOT].unOp = new CP_UNOPHANDLER(OBJ_SCALAR.scalr_Not);
            m_unOpTable[UNOP_NOT].pOpList = null;

            // Every binary slot gets an entry object before handlers are assigned, because
            // AddBinaryOperator later fills pOpList on each of them.
            for (ushort x = 0; x < m_binOpTable.Length; x++)
                m_binOpTable[x] = new OBJ_BINOPTABLEENTRY();

            m_binOpTable[0].binOp = new CP_BINOPHANDLER(OBJ_SCALAR.scalr_Add);
            m_binOpTable[1].binOp = new CP_BINOPHANDLER(OBJ_SCALAR.scalr_Subtract);
            m_binOpTable[2].binOp = new CP_BINOPHANDLER(OBJ_SCALAR.scalr_Multiply);
            m_binOpTable[3].binOp = new CP_BINOPHANDLER(OBJ_SCALAR.scalr_Divide);
            m_binOpTable[4].binOp = new CP_BINOPHANDLER(OBJ_SCALAR.scalr_Less);
            m_binOpTable[5].binOp = new CP_BINOPHANDLER(OBJ_SCALAR.scalr_Greater);
            m_binOpTable[6].binOp = new CP_BINOPHANDLER(OBJ_SCALAR.scalr_LessEq);
            m_binOpTable[7].binOp = new CP_BINOPHANDLER(OBJ_SCALAR.scalr_GreaterEq);
            m_binOpTable[8].binOp = new CP_BINOPHANDLER(OBJ_SCALAR.scalr_NotEqual);
            m_binOpTable[9].binOp = new CP_BINOPHANDLER(OBJ_SCALAR.scalr_Equal);
            m_binOpTable[10].binOp = new CP_BINOPHANDLER(OBJ_SCALAR.scalr_Multiply);
            m_binOpTable[11].binOp = new CP_BINOPHANDLER(OBJ_SCALAR.scalr_Add);
            m_binOpTable[12].binOp = null;

            for (i = 0; i < OBJ_NUMBINOPS; i++)
            {
                m_binOpTable[i].pOpList = null;
            }

            m_pForcedSymTable = null;

            for (i = 0; i < MAX_ERROR_STACK_DEPTH; i++)
            {
                m_errorString[i] = null;
            }

            m_CoreClient = new CCpClient(this);

            m_funcTable = new Dictionary<string, OBJ_FUNCTION>(StringComparer.OrdinalIgnoreCase);

            m_CmdList = new CCmdList();
            m_SymTable = new CSymbolTable(this, true);
            m_MacStack = new CMacStack();
            m_VarMonitorList = new Dictionary<string, VARNAME_RECORD>(StringComparer.OrdinalIgnoreCase);
            
            m_ExecLineInfo = new CPMAIN_EXECLINEINFO();

            m_argVector = new OBJ_BASECLASS[CP_CMD_PARAM_LIMIT];
            m_argStrings = new string[CP_CMD_PARAM_LIMIT];

            m_ExecState = new CP_MAIN_EXECSTATE ();

            m_OpCallTbl = new Dictionary<Type, CP_CLASSTBLENTRY>();

            m_DLLList = new Dictionary<string, CCpDllInfo>();
   
            // The processor handles its own interrupt event, so Abort and
            // InterjectVariableAssignment raised from outside end up in m_lastInterruptAction.
            ClientAbortsTheCP += new ClientAbortedTheCPEventHandler(CPInterruptEventHandler);

            Initialize();
        }

        ~CommandProcessor()
        {
            m_funcTable.Clear();
            m_MacroList.Clear();
            m_SymTable.Clear();
            m_DLLList.Clear();
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Does nothing unless the name, compared case-insensitively, has a monitor; the handlers
        /// receive the object and its string form, or null for a null value.
        /// </summary>
        internal void NotifyVarMonitors(string name, OBJ_BASECLASS value)
        {
            if (!m_VarMonitorList.ContainsKey(name))
            {
                return;
            }
            VARNAME_RECORD monRecord = m_VarMonitorList[name];
            CPVariableChangedEventArgs e = new CPVariableChangedEventArgs(name, value == null ? null : value.ToString());
            monRecord.CPVariableChanged(value, e);
        }


        /// <summary>
        /// Each line is flushed at once, so the log already holds everything written if the program
        /// ends abnormally.
        /// </summary>
        public void LogLine(string s)
        {
            if (m_hLogFile != null)
            {
                m_hLogFile.WriteLine(s);
                m_hLogFile.Flush() ;
            }
        }

        /// <summary>
        /// Assignment order: the forced table if set; a pass-by-name parameter whose target
        /// variable already exists, written in the caller's table under its real name; an existing
        /// local of the top macro; otherwise the global table. A new name assigned inside a macro
        /// therefore becomes global unless it was declared with LOCAL or as a parameter.
        /// </summary>
        public void SetObject(string name, OBJ_BASECLASS pObj)
        {
            if (m_pForcedSymTable != null)
            {
                m_pForcedSymTable.AddEntry(name, pObj);
                return;
            }

            CPbnList pArgs = m_MacStack.GetPassByNameSymTab();
            CSymbolTable pPbnSymTable = null;
            string argName = null;
            OBJ_BASECLASS pObjLookUpValue;

            // The mapping alone is not enough: the target table must already hold the real name,
            // otherwise the assignment falls through to the local and global tables under the
            // formal name.
            bool found = ((pArgs != null) && 
                          pArgs.Lookup(name, out pPbnSymTable, out argName) && 
                          pPbnSymTable.Lookup(argName, out pObjLookUpValue));
            if (found)
            {
                pPbnSymTable.AddEntry(argName, pObj);
                return;
            }

            CSymbolTable pLocalSymTable = m_MacStack.GetLocalSymTab();
            OBJ_BASECLASS pLocalObjLookUpValue;
            found = ((pLocalSymTable != null) &&
                     pLocalSymTable.Lookup(name, out pLocalObjLookUpValue));
            if (found)
            {
                pLocalSymTable.AddEntry(name, pObj);
                return;
            }
            m_SymTable.AddEntry(name, pObj);
        }

        /// <summary>
        /// Throws ERR_CP_UNDEFINED_SYMBOL when no scope defines the name and ERR_CP_NOT_A_NUM_VAR
        /// when it holds something other than a scalar; TryGetScalar gives 0 in both cases instead.
        /// </summary>
        public void GetScalar(string name, out double value)
        {
            OBJ_BASECLASS obj;
            if (! GetObject(name, out obj))
            {
                throw new CommandProcessorException("ERR_CP_UNDEFINED_SYMBOL",
                String.Format(VelriLix.Properties.Resources.ERR_CP_UNDEFINED_SYMBOL, name));
            }

            if (obj.GetType() != typeof(OBJ_SCALAR))
            {
                throw new CommandProcessorException("ERR_CP_NOT_A_NUM_VAR", name);
            }

            OBJ_SCALAR p = (OBJ_SCALAR)obj;
            value = p.Value;
        }

        /// <summary>
        /// Looks the name up in the order SetObject writes: pass-by-name target, then the top
        /// macro's locals, then globals; returns false when no scope has it.
        /// </summary>
        public bool GetObject(string name, out OBJ_BASECLASS ppObj)
        {
            ppObj = null;
            bool found = false;

            CPbnList pArgs = m_MacStack.GetPassByNameSymTab();
            CSymbolTable pPbnSymTable;
            string argName;

            found = ((pArgs != null) &&
                     pArgs.Lookup(name, out pPbnSymTable, out argName) &&
                     pPbnSymTable.Lookup(argName, out ppObj));

            if (!found)
            {
                CSymbolTable pLocalSymTable = m_MacStack.GetLocalSymTab();
                found = (pLocalSymTable != null) && pLocalSymTable.Lookup(name, out ppObj);
            }

            if ( !found && !m_SymTable.Lookup(name, out ppObj))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same lookup as GetScalar but for strings; a value of any other type raises
        /// ERR_CP_STRING_EXPR with the name.
        /// </summary>
        public void GetString(string pName, out string ppValue)
        {
            ppValue = null;
            OBJ_BASECLASS obj;
            if (!GetObject(pName, out obj))
            {
                throw new CommandProcessorException("ERR_CP_UNDEFINED_SYMBOL",
                    String.Format(VelriLix.Properties.Resources.ERR_CP_UNDEFINED_SYMBOL, pName) );
            }

            if (obj.GetType() != typeof(OBJ_STRING))
            {
                throw new CommandProcessorException("ERR_CP_STRING_EXPR", pName);
            }

            OBJ_STRING p = (OBJ_STRING)obj;
            ppValue = p.szStr;
        }

        /// <summary>
        /// Leaves null when the name is undefined or not a string, so callers test for null instead
        /// of catching an exception.
        /// </summary>
        public void TryGetString (string pName, out string ppValue) 
        {
            ppValue = null;
            OBJ_BASECLASS obj;
            if (!GetObject(pName, out obj))
            {
                return;
            }
            if (obj.GetType() != typeof(OBJ_STRING))
            {
                // not a string
                return;
            }
            OBJ_STRING p = (OBJ_STRING) obj;
            ppValue = p.szStr;  
        }

        /// <summary>
        /// Leaves 0 for an undefined or non-scalar name, so a missing value cannot be told apart
        /// from a stored zero.
        /// </summary>
        public void TryGetScalar (string pName, out double pdValue ) 
        {
            pdValue = 0;

            OBJ_BASECLASS obj;
            if (!GetObject(pName, out obj))
            {
               return ;
            }
            if (obj.GetType() != typeof(OBJ_SCALAR))
            {
               return ;
            }
            OBJ_SCALAR p = (OBJ_SCALAR) obj;
            pdValue = p.Value;  
        }

        /// <summary>
        /// Remove a variable from one of the symbol tables.
        /// </summary>
        public bool DelVariable(string name)
        {
            bool found = false;
            // Scopes are tried in lookup order and the search stops at the first that reports a
            // removal, so a global with the same name as a local survives.
            CPbnList pArgs = m_MacStack.GetPassByNameSymTab();
            if (pArgs != null)
            {
                found = pArgs.DelEntry(name);
            }

            if ( !found )
            {
                CSymbolTable pLocalSymTable = m_MacStack.GetLocalSymTab();
                if (pLocalSymTable != null)
                {
                    found = pLocalSymTable.DelEntry(name);
                }
            }

            if ( !found )
            {
                found = m_SymTable.DelEntry(name);
            }
            return found;
        }


        /// <summary>
        /// The value goes through SetObject, so it lands in the same scope an assignment to that
        /// name would.
        /// </summary>
        public void SetString(string name, string value)
        {
            OBJ_STRING pString;
            OBJ_STRING.OBJOP_CREATE(value, out pString);
            SetObject(name, pString);
        }

        public void SetScalar(string name, double value)
        {
            OBJ_SCALAR p;
            OBJ_SCALAR.OBJOP_CREATE(value , out p) ;
            SetObject(name, p) ;
        }

        
        /// <summary>
        /// Evaluates the parser's line as a statement; when the analysis yields a value, its text
        /// is shown as an info message. The result is 0 on every path.
        /// </summary>
        public short CmdLineStatement(string stmt, Parse pParse)
        {
            OBJ_BASECLASS   pValueObj;

            if (stmt == null)
            {
                pParse.SetInputLine(null);
            }

            pParse.InputLineAnalyze(stmt, out pValueObj);
            if (null == pValueObj)
            {
                return(0);
            }

            PutMsg(CPMessageType.MT_INFO, pValueObj.ToString()) ;

            return(0);
        }

        /// <summary>
        /// Logging needs both CP_LOG_ON and CP_LOG_MSGS. MT_FORCEINFO is always displayed, other
        /// types only when the top macro's echo flag is on. Clearing m_EraseMsgLine keeps
        /// commandline from erasing this message afterwards.
        /// </summary>
        public void PutMsg(CPMessageType msgType, string msg)
        {
            m_EraseMsgLine = false;
            bool bLogMsg, bDispMsg;
            switch (msgType)
            {
                case CPMessageType.MT_FORCEINFO:
                    bLogMsg = (0 != (m_LogFlags & CPLogFlags.CP_LOG_ON)) && (0 != (m_LogFlags & CPLogFlags.CP_LOG_MSGS));
                    bDispMsg = true;
                    break;
                default:
                    bLogMsg = (0 != (m_LogFlags & CPLogFlags.CP_LOG_ON)) && (0 != (m_LogFlags & CPLogFlags.CP_LOG_MSGS));
                    bDispMsg = m_MacStack.GetLocalEchoFlag();
                    break;
            }

            if (bLogMsg)
            {
                LogLine(msg);
            }

            if (bDispMsg && MessageChanging != null)
            {
                MessageChanging(this, new MessageChangeEventArgs(msg));
            }
        }

        /// <summary>
        /// Once MAX_ERROR_STACK_DEPTH entries are held, further errors are dropped; the oldest
        /// entries are kept.
        /// </summary>
        protected void PushError(int err, string pMsg)
        {
            if (MAX_ERROR_STACK_DEPTH > m_usErrorStackPointer)
            {
                m_errorCode[m_usErrorStackPointer] = err;
                m_errorString[m_usErrorStackPointer] = pMsg;
                m_usErrorStackPointer++;
            }
        }

        public Form ClientMainWindow
        {
            get { return m_hClientMainWindow; }
        }


        /*
         *   Runs a command line as a primary command processor.
         */
        internal void PrimaryCPcmd(string cmd)
        {
            /********************************
             *******   NOT REENTRANT!!    *****
             ********************************/

             Parse     pParse = new Parse(m_CoreClient);

             GotoBusy();
             // DoCmdLoop keeps looping only while the state stays busy.
             m_state = CPV_BUSY;


             /*
              * this is a primary command processor,
              * so reset the local echo flag.
              */
             m_MacStack.SetLocalEchoFlag(true);

             /*
              * Initialize program where to begin. In other
              * words, run this statement.
              */
             pParse.SetInputLine(cmd);

             try
             {
                 DoCmdLoop(pParse);
             }
             finally
             {
                 // Runs even when an exception escapes, so no half-run macro frames remain for the
                 // next PerformCmd.
                 m_MacStack.Empty(false);
                 GotoIdle();
             }
        }

        /// <summary>
        /// Entry point for a client. Only an idle processor accepts a command, so a call while a
        /// line is running is rejected with ERR_CP_PROTOCOL. The state returns to idle afterwards
        /// whether the run ended normally, after an untrapped error or by an exception.
        /// </summary>
        public void PerformCmd(string cmd)
        {
            if (m_state != CPV_IDLE)
            {
                throw new CommandProcessorException("ERR_CP_PROTOCOL", VelriLix.Properties.Resources.ERR_CP_PROTOCOL);
            }
            try
            {
                PrimaryCPcmd(cmd);
            }
            finally
            {
                NextState();
            }

        }

        /*
         *  Protocol function for messages from the CEP to
         *  and from the CP.
         */
        private void NextState()
        {
            m_state = CPV_IDLE;
        }

        /*
         *  The primary command processor loop. Runs one command line
         *  per iteration until the macro stack is empty and there is
         *  no further command to process.
         */
        private void DoCmdLoop(Parse pParse)
        {
            // bAllowOnError is false only for the line taken from an ON_ERROR handler or
            // MASTERTRAP, so an error raised on that line goes untrapped instead of re-entering
            // the same handler.
            bool bFillNextCmd;
            bool bAllowOnError = true;
            string  pCmd;
            string  errorCode=null;
            string  strMessage = null;

            try
            {
                do
                { /* ONE COMMAND LINE PER ITERATION OF THIS LOOP */

                    // The parser already holds the next line, set by the caller, by typeahead, by
                    // a macro or by an ON_ERROR handler; its text is kept for error reports.
                    pCmd = pParse.GetUnprocessedInputLine();
                    // CommandProcessorException carries the outcome; ERR_CP_USE_TYPEAHEAD is not a
                    // failure but text to run next, thrown by EVALUATE, RETURN and MACRO with its
                    // G option.
                    try
                    {
                        DoSingleCPcmd(pCmd, pParse);
                        errorCode = String.Empty;
                        strMessage = String.Empty;
                    }
                    catch (CommandProcessorException ex)
                    {
                        errorCode = ex.GetCPErrorCode;
                        strMessage = ex.GetCPErrorMessage;
                    }
                    ProcessMessages();

                    // Success leaves both strings empty, which NextCmdSource reads as no error.
                    switch (NextCmdSource(bAllowOnError, errorCode, ref strMessage, pCmd))
                    {
                        // The message of a typeahead exception, or an interjected assignment,
                        // becomes the next command line.
                        case CPNextAction.TYPEAHEAD_BUFFER:
                            bFillNextCmd = true;
                            bAllowOnError = true;
                            pParse.SetInputLine(strMessage);
                            errorCode = null;
                            strMessage = null;
                            break;

                        // Runs the rest of the ON_ERROR line of the nearest macro that set one;
                        // when the top frame has no handler offset nothing is queued from here.
                        case CPNextAction.ONERROR_BUFFER:
                            bFillNextCmd = FillFromOnerrorBuffer(pParse);
                            bAllowOnError = false;
                            break;

                        // The running state follows whether the top macro still had a line;
                        // GetLine returns false once the last line has been read.
                        case CPNextAction.NEXT_MACRO_LINE:
                            m_MacStack.SetRunningState(FillFromNextMacroLine(pParse));
                            bFillNextCmd = false;
                            bAllowOnError = true;
                            break;

                        // A macro named MASTERTRAP, if loaded, is run as a fresh command with the
                        // state set back to busy, so the loop continues despite the untrapped
                        // error.
                        case CPNextAction.UNTRAPPED_ERROR:
                            if (m_MacroList.ContainsKey("MASTERTRAP"))
                            {
                                CP_MACRO m = m_MacroList["MASTERTRAP"];
                                bFillNextCmd = true;
                                pParse.SetInputLine(m.name);
                                bAllowOnError = false;
                                m_state = CPV_BUSY;
                            }
                            else
                            {
                                m_MacStack.SetRunningState(false);
                                bFillNextCmd = false;
                            }

                            break;

                        case CPNextAction.NO_CMD_TO_DO:
                        default:
                            m_MacStack.SetRunningState(false);
                            bFillNextCmd = false;
                            break;
                    }

                    // The error stack belongs to one command line, so it is emptied before the
                    // next.
                    m_usErrorStackPointer = 0;
                    if (pCmd != null)
                    {
                        pCmd = null;
                    }
                    // The loop ends when no macro is running and no line was queued, or when the
                    // state is no longer busy, as after an untrapped error without MASTERTRAP.
                    if (!IsMacroRunning() && !bFillNextCmd)
                    {
                        break;
                    }
                } while (CPV_BUSY == m_state);
            }
            catch (System.ApplicationException) 
            {
                // Any ApplicationException escaping the loop is treated as fatal: it is logged,
                // the log is closed, the user is told, and the exception is rethrown to the
                // caller.
                LogLine("PROGRAM TERMINATED ABNORMALLY!");
                if (m_hLogFile != null)
                {
                    m_hLogFile.Close();
                    m_hLogFile = null;
                }
                System.Windows.Forms.MessageBox.Show(
                    "Sorry, a system error has occurred!  Program will close now.  Examine LOGGING file if LOGGING is on.", 
                    "Unexpected Program Termination");
                throw;
            }
        }

        /// <summary>
        /// Loads the top macro's next line into the parser and returns true, or returns false when
        /// the macro has no more lines.
        /// </summary>
        private bool FillFromNextMacroLine(Parse pParse)
        {
            string ppLine;
            if (!GetLine(m_MacStack.m_TopOfMacroStack, out ppLine))
            {
                return false;
            }
            pParse.SetInputLine(ppLine);
            return true;
        }

        /// <summary>
        /// Loads the handler recorded in the top frame. GetOnErrorMacro has already popped the
        /// frames without one, so the top frame is the handler's macro. 0xFFFF is the value
        /// macroline gives a new frame, meaning no ON_ERROR statement has run in it.
        /// </summary>
        private bool FillFromOnerrorBuffer(Parse pParse)
        {
            MACSP_MACRO_HDR idMacro = m_MacStack.GetTopMacro();
            ushort onErrorOffset = m_MacStack.GetOnErrorOffset();

            if (0xFFFF != onErrorOffset)
            {
                string pLine;
                GetLineAtOffset(idMacro, out pLine, onErrorOffset);
                pParse.SetInputLine(pLine);
                // Taking the first token drops the ON_ERROR keyword; the rest of the line is the
                // command, so "ON_ERROR GENERATE ERROR" leaves "GENERATE ERROR".
                pParse.GetToken();
                pParse.Advance();
                string inputLine = pParse.GetInputLine();
                string trim = inputLine.Trim();
                // ParseMacroText joins GENERATE ERROR only at the start of a line, so here the
                // blank at index 8 becomes an underscore to name the GENERATE_ERROR command.
                if (trim.StartsWith(g_GenerateSpaceError, StringComparison.OrdinalIgnoreCase))
                {
                    trim = trim.Substring(0, 8) + '_' + trim.Substring(9);
                }
                pParse.SetInputLine(trim);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Throws ERR_CP_AT_EOM when the offset lies beyond the macro's last line.
        /// </summary>
        private void GetLineAtOffset(MACSP_MACRO_HDR idMacro,
                                     out string ppLine,
                                     ushort offset)
        {
            MACSP_LINE pLine;
            MACSP_MACRO_HDR m = idMacro;

            pLine = m.GetLine(offset);

            if (offset <= m.LASTLINEOFFSET())
            {
                ppLine = pLine.GetLineOfMacroText();
            }
            else
            {
                throw new CommandProcessorException("ERR_CP_AT_EOM", "Macro line does not exist!");
            }
        }

        /// <summary>
        /// Decides where the next command line comes from. The default is the next macro line while
        /// a macro runs; typeahead overrides it; a pending stop sets the aborted state, and a
        /// pending assignment replaces errorMessage and forces typeahead. An abort with no error of
        /// its own becomes ERR_CP_ABORTED. Any error, unless typeahead is chosen, is trapped by the
        /// nearest ON_ERROR on the first attempt and reported as untrapped otherwise.
        /// </summary>
        private CPNextAction NextCmdSource(bool AllowOnError, string errorCode, ref string errorMessage, string cmdBeginning)
        {
            CPNextAction nextAction;

            if (IsMacroRunning())
            {
                nextAction = CPNextAction.NEXT_MACRO_LINE;
            }
            else
            {
                nextAction = CPNextAction.NO_CMD_TO_DO;
            }

            if (IsTypeAhead(errorCode))
            {
                nextAction = CPNextAction.TYPEAHEAD_BUFFER;
            }

            string macroName;

            switch(m_lastInterruptAction)
            {
                case InterruptAction.StopExecution:
                    m_state = CPV_ABORTED;
                    m_lastInterruptAction = InterruptAction.None;
                    break;
                
                case InterruptAction.AsynchronousVariableAssignment:
                    string strAssignment = m_strAsynchronousAssignment;
                    errorMessage = strAssignment;
                    nextAction = CPNextAction.TYPEAHEAD_BUFFER;
                    m_lastInterruptAction = InterruptAction.None;
                    break;

                case InterruptAction.None:
                default:
                    break;

            }

            // The aborted state is only a signal; it is set back to busy so the error path, not
            // the state, decides how the run goes on.
            if ((CPV_ABORTED == m_state))
            {
                m_state = CPV_BUSY;
                if (String.IsNullOrEmpty(errorCode))
                {
                    errorCode = "ERR_CP_ABORTED";
                    errorMessage = VelriLix.Properties.Resources.ERR_CP_ABORTED;
                }
            }

            if ((CPNextAction.TYPEAHEAD_BUFFER != nextAction) && !String.IsNullOrEmpty(errorCode))
            {
                // The name is taken before GetOnErrorMacro pops frames, so reports and _ERRMACRO$
                // name the macro where the error happened.
                MACSP_MACRO_HDR m = m_MacStack.GetTopMacro();
                GetMacroName(m, out macroName);

                bool isFirstTime = AllowOnError;
                // GetOnErrorMacro pops frames without a handler until one with an ON_ERROR offset
                // is on top, or empties the stack when none has one.
                if (isFirstTime && GetOnErrorMacro())
                {
                    ReportTrappedError(errorCode, errorMessage, macroName, cmdBeginning);
                    nextAction = CPNextAction.ONERROR_BUFFER;
                }
                else
                {
                    ReportUntrappedError(errorCode, errorMessage, macroName, cmdBeginning);
                    nextAction = CPNextAction.UNTRAPPED_ERROR;
                }
            }
            return nextAction;
        }

        /// <summary>
        /// Sets the error variables, displays and logs the message, beeps unless disabled, and
        /// moves a busy processor to CPV_ERRORED, which ends DoCmdLoop unless MASTERTRAP is run.
        /// </summary>
        private void ReportUntrappedError(string errorCode,
                                          string errorMessage,
                                          string macName,
                                          string cmdBeginning)
        {
            SetErrorVariables(errorCode, errorMessage, macName);
            DisplayAndLogErrMsg(true, errorCode, errorMessage,
                                macName, cmdBeginning);

            if (!m_ForceQuit && m_beep)
            {
                System.Media.SystemSounds.Beep.Play();
            }
            if (m_state == CPV_BUSY)
            {
                m_state = CPV_ERRORED;
            }
        }

        /// <summary>
        /// A trapped error sets the same variables and is logged but not displayed, leaving the
        /// handler to report it.
        /// </summary>
        private void ReportTrappedError(string errorCode, string errorMessage,
                                        string macName, string cmdBeginning)
        {
            SetErrorVariables(errorCode, errorMessage, macName);
            DisplayAndLogErrMsg(false, errorCode, errorMessage, macName, cmdBeginning);
        }

        /// <summary>
        /// The newest error-stack entry, when non-empty, replaces the message. Only untrapped
        /// errors are displayed. With info logging WriteInfoMsg writes the entry; with error
        /// logging alone only the message line is logged.
        /// </summary>
        private void DisplayAndLogErrMsg(bool showmsg, string errorCode,
                                         string errorMessage, string macName,
                                         string cmdBeginning)
        {
            bool logmsg        = (0 != ((uint)(m_LogFlags) & 32768u)) &&   // CP_LOG_ON 
                                 (0 != ((uint)(m_LogFlags) & 8u  ));       // CP_LOG_INFOS
            bool logerr        = (0 != ((uint)(m_LogFlags) & 32768u)) &&   // CP_LOG_ON
                                 (0 != ((uint)(m_LogFlags) & 4u  ));       // CP_LOG_ERRS

            int top_err;
            string top_errMsg;

            bool logMsg = GetTopErrorMsg(out top_err, out top_errMsg);
            if (logMsg && top_errMsg.Length > 0)
            {/* Only use the top message of the message stack */
                errorMessage = top_errMsg;
            }

            if (showmsg)
            {
                if (MessageChanging != null)
                {
                    MessageChanging(this, new MessageChangeEventArgs(errorMessage));
                }
            }

            if (logmsg || logerr)
            {
                if (logmsg)
                {
                    WriteInfoMsg(logerr, errorCode, errorMessage, macName, cmdBeginning);
                }
                else if (logerr)
                {
                    LogLine(errorMessage);
                }
            }
        }

        /// <summary>
        /// Writes a timestamp line and a line with macro name and command text; only when blogmsg
        /// is set do the message, the error stack newest first and a blank separator follow.
        /// DisplayAndLogErrMsg passes the error-logging switch as blogmsg.
        /// </summary>
        private void WriteInfoMsg(bool blogmsg,
                                  string errorCode,
                                  string errorMessage,
                                  string macName,
                                  string cmdBeginning)
        {
            DateTime currentDate = DateTime.Now;

            LogLine(String.Format("{0:D}", currentDate));
            LogLine(String.Format("    Macro: {0}, Cmd: {1}", macName, cmdBeginning));
            if (blogmsg)
            {
                LogLine(String.Format("    Msg: {0}", errorMessage));
                // Newest first: with three entries the lines written are m_errorString[2], [1] and
                // [0].
                for (int i = 0; i < m_usErrorStackPointer; i++)
                {
                    LogLine(m_errorString[m_usErrorStackPointer - i - 1]);
                }
                LogLine("\r\n");
            }
        }

        /// <summary>
        /// Publishes the error to macros through _ERROR, _ERRCODE$, _ERRMSG$ and _ERRMACRO$; they
        /// are written with SetScalar and SetString and so follow the usual scope rules.
        /// </summary>
        private void SetErrorVariables(string errorCode,
                                        string errorMessage,
                                        string macName)
        {
            int top_err;
            string top_errMsg;
            bool logMsg = GetTopErrorMsg(out top_err, out top_errMsg);
            if (logMsg && top_errMsg.Length != 0)
            {/* Only use the top message of the message stack */
                errorMessage = top_errMsg;
            }

            // _ERROR is the code GENERATE_ERROR uses when it is called without one.
            SetScalar("_ERROR" ,1.0);
            SetString("_ERRCODE$", errorCode);
            SetString("_ERRMSG$", errorMessage);
            SetString("_ERRMACRO$", macName);
        }

        /*
         *  Some error handling routines.
         */
        private bool GetTopErrorMsg(out int pErrCode, out string pErrMsg)
        {
            pErrMsg = null;
            if (0 == m_usErrorStackPointer)
            {
                pErrCode = NO_ERROR;
                pErrMsg = string.Empty;
                return false;
            }

            pErrCode = m_errorCode[m_usErrorStackPointer - 1];
            pErrMsg =  m_errorString[m_usErrorStackPointer - 1];
            return true;
        }

        /// <summary>
        /// Unwinds the macro stack to the nearest frame whose ON_ERROR offset is set, popping the
        /// frames in between; returns false after emptying the stack when no frame has one.
        /// </summary>
        private bool GetOnErrorMacro()
        {
            while (!m_MacStack.IsEmpty())
            {
                if (0xFFFF != m_MacStack.GetOnErrorOffset())
                {
                    return true;
                }
                m_MacStack.Pop(m_GlobalEcho);
            }
            return false;
        }

        /// <summary>
        /// Finds the macro name by comparing headers by reference; leaves null for a header not in
        /// the macro list.
        /// </summary>
        private void GetMacroName(MACSP_MACRO_HDR idMacro,
                                  out string macName)
        {
            var vals = m_MacroList.Values;
            foreach (var m in vals)
            {
                if (m.idMacro == idMacro)
                {
                    macName = m.name;
                    return;
                }
            }
            macName = null;
        }

        /// <summary>
        /// True only for the pseudo-error code that carries a command line to run next; null and
        /// empty codes give false.
        /// </summary>
        private bool IsTypeAhead(string error)
        {
            return 0 == String.Compare("ERR_CP_USE_TYPEAHEAD", error);
        }

        private void FillFromTypeAheadBuffer(Parse pParse)
        {
            if (0 < m_usErrorStackPointer)
            {
                pParse.SetInputLine(m_errorString[m_usErrorStackPointer - 1]);
                pParse.SetInputLine(null);
            }
        }

        /// <summary>
        /// Reads the running flag kept on the macro stack, which DoCmdLoop updates after each line.
        /// </summary>
        public bool IsMacroRunning()
        {
            return m_MacStack.GetRunningState();
        }

        /// <summary>
        /// Runs one command line. A first token of two or more characters is looked up as a macro
        /// or command unless the next token is an opening bracket or an assignment; anything else,
        /// one-character names included, is evaluated as a statement. So "a = 5" and "LOG[1] = 2"
        /// are statements while "LOGGING 1" is matched by name.
        /// </summary>
        private short DoSingleCPcmd(string pCmd, Parse pParse)
        {
            short result;

            CPMAIN_EXECLINEINFO pInfo = GetInfo;
            m_err = NO_ERROR;

            // With command logging on, the whole unprocessed line is logged before any token is
            // taken.
            if ((0 != (m_LogFlags & CPLogFlags.CP_LOG_ON)) &&
                 (0 != (m_LogFlags & CPLogFlags.CP_LOG_CMDS)))
            {
               string s = pParse.GetUnprocessedInputLine();
               LogLine(s);
            }
            /*--- End LOGGING ---*/

            pParse.GetToken();
            // An empty line does nothing.
            if (pParse.CurrTokenType() == EOL)
            {
               return NO_ERROR ;
            }

            if (pParse.CurrTokenType() == SYMBOL)
            {
                /*
                 * Consider this:
                 * (a = 5) stands on its own and must return.
                 * (A = A) stands on its own and must return.
                 * (A = 4) stands on its own and must return.
                 * (a[1] = 2) is legal syntax
                 */ 
                pInfo.Keywd = pParse.CurrTokStringValue();
                pParse.Advance();

                // a single character cannot be a command keyword
                if (pInfo.Keywd.Length < 2)
                {
                    pInfo.MatchCode = CPMatchCode.CPMAIN_NOTCMDMAC;
                }
                else
                {
                    pParse.GetToken();
                    if (pParse.CurrTokenType() == OPENBRACKET ||       // [ was specified
                        pParse.CurrTokenType() == ASSIGNMENT)          // answers (a = 5)
                    {
                        pInfo.MatchCode = CPMatchCode.CPMAIN_NOTCMDMAC;
                    }
                    else
                    {
                        SearchCmdsAndMacs(pInfo);
                    }
                }
            }
            else
            {
                pInfo.MatchCode = CPMatchCode.CPMAIN_NOTCMDMAC;
            }

            switch(pInfo.MatchCode)
            {
                case CPMatchCode.CPMAIN_MACRO:
                    // A macro whose privilege level exceeds the user's is refused before any frame
                    // is pushed.
                    if (m_UserPrivLevel < pInfo.Mac.PrivLevel)
                    {
                        throw new CommandProcessorException("ERR_CP_NO_MACRO_PERMISSION", VelriLix.Properties.Resources.ERR_CP_NO_MACRO_PERMISSION);
                    }
                    // Pushing the frame only schedules the macro; later iterations of DoCmdLoop
                    // run its lines.
                    macroline(pInfo.Mac.idMacro, pParse);
                    break;
        
                case CPMatchCode.CPMAIN_COMMAND:
                    // Old-style handlers get the full original line; new-style ones read the
                    // parser positioned after the keyword.
                    commandline(pInfo.CmdEntry, pCmd, pParse);
                    break;

                default:
                    if ((result = CmdLineStatement(null, pParse)) != 0)
                    {
                        return result;
                    }
                    else return NO_ERROR;
            } /* End this primary switch */
            return NO_ERROR;
        }

        /// <summary>
        /// Builds a frame with no ON_ERROR handler (0xFFFF), the global echo setting, no locals and
        /// no pass-by-name parameters. Parameters are bound before the frame is pushed, so actual
        /// arguments are evaluated and resolved in the caller's scope.
        /// </summary>
        private void macroline(MACSP_MACRO_HDR idMacro,
                               Parse pParse)
        {
            CP_MAC_STK_ENTRY pActivationRecord = new CP_MAC_STK_ENTRY();
            pActivationRecord.idMacro = idMacro;
            pActivationRecord.OnErrOffset = 0xFFFF;
            pActivationRecord.LocalEcho = m_GlobalEcho;
            pActivationRecord.pLocalSymbols = null;
            pActivationRecord.pPbnParameters = null;
            pActivationRecord.currentLineOffset = 0;
            pActivationRecord.nextLineOffset = 0;
            ParseLocalVars(pActivationRecord, pParse);
            m_MacStack.SaveStateToStack();
            m_MacStack.Push(pActivationRecord);
        }

        /// <summary>
        /// Reads the first body line. A line beginning "PARAMETER " declares the formals and is
        /// consumed; otherwise the next-line offset is wound back so that line runs as the first
        /// statement. A macro with no body line raises ERR_EMPTY_MACRO.
        /// </summary>
        private void ParseLocalVars(CP_MAC_STK_ENTRY pActivationRecord, Parse pParse)
        {
            Agilent.MassSpectrometry.MSDChem.CMacStack.SetNextLineOffset
                (pActivationRecord, 
                 Agilent.MassSpectrometry.MSDChem.CMacStack.GetFirstLineOffset(pActivationRecord) );

            string pMacroLine;
            bool optionalLastLine = !GetLine(pActivationRecord, out pMacroLine);

            if (optionalLastLine)
            {
                throw new CommandProcessorException("ERR_EMPTY_MACRO", "Macro has NAME but no body");
            }

            if ( pMacroLine.StartsWith(g_ParameterSpace, StringComparison.OrdinalIgnoreCase) )
            {
                string paramCode = pMacroLine.Remove(0, g_ParameterSpace.Length);
                CreateLocalParameters(pActivationRecord, paramCode, pParse);
            }
            else
            {
                Agilent.MassSpectrometry.MSDChem.CMacStack.SetNextLineOffset
                    (pActivationRecord, 
                     Agilent.MassSpectrometry.MSDChem.CMacStack.GetCurrentLineOffset(pActivationRecord) );
            }
        }

        /// <summary>
        /// Binds formals to actuals one pair at a time, switching the parser between the formal
        /// list and the caller's argument text and saving each remainder after every step. By-value
        /// formals get the actual, the default, or an empty string or zero; by-name formals map to
        /// a variable of the caller. Actuals beyond the last formal are not read.
        /// </summary>
        private void CreateLocalParameters(CP_MAC_STK_ENTRY pActivationRecord,
                                string formalList, Parse pParse)
        {
            string pMacroLine;
            string pParamName = null;
            string pRealName;
            string pFormalIdent;
            short formIndex;
            bool thereIsDefault, byName, actualParamSupplied, isIdent;
            OBJ_BASECLASS paramValue;
            OBJ_BASECLASS actualParamExprValue = null;
            CSymbolTable srctable;

            string pFormalLine = formalList;

            pParse.SetInputLine(null);
            pParse.GetToken();
            pParse.Advance();
            // pMacroLine keeps the caller's argument text between formals, because the parser is
            // reloaded with the formal list on each pass.
            pMacroLine = pParse.GetInputLine();

            formIndex = 1;

            while (true)
            {
                /*
                 *  next formal argument; declare the local name.  There
                 *  can be an optional default clause.
                 */
                paramValue = null;

                pParse.SetInputLine(pFormalLine);
                pParse.GetToken();              /* SEEDS THE PUMP! */
               
                // Example: for "PARAMETER n DEFAULT 3, f$ BYNAME name$" called as "MYMAC 7", n
                // gets 7 and f$ maps to the global name$ because no actual is given for it.
                if (pParse.CurrTokenType() == EOL)
                {
                    /* the formal list is exhausted */
                    return;
                }

                if (pParse.CurrTokenType() != SYMBOL)
                {
                    throw new CommandProcessorException("ERR_CP_UNEXPECTED_PARAM", pFormalLine);
                }

                /*
                 * get the formal argument name
                 */
                pFormalIdent = pParse.CurrTokStringValue();
                pParse.Advance();
                thereIsDefault = false;
                pParse.GetToken();
                // A symbol after the formal name must be DEFAULT or BYNAME or an abbreviation of
                // one; GetDefaultInfo raises ERR_CP_UNEXPECTED_PARAM otherwise.
                if (pParse.CurrTokenType() == SYMBOL)
                {
                    GetDefaultInfo(out byName, out paramValue, out pParamName, pParse);
                    pParse.GetToken();
                    thereIsDefault = true;
                }
                else
                {
                    byName = false;
                }

                if (pParse.CurrTokenType() == COMMA)
                {
                    pParse.Advance();
                    pParse.GetToken();
                }
                else if (pParse.CurrTokenType() != EOL)
                {
                    throw new CommandProcessorException("ERR_CP_UNEXPECTED_PARAM", pFormalLine);
                }

                pFormalLine = pParse.GetInputLine();

                /*
                 * see what the actual argument is in the passed parameter list
                 */
                pParse.SetInputLine(pMacroLine);
                // paramValue and pParamName are passed by reference: a supplied actual replaces
                // the default value, and an actual that is a bare identifier replaces the by-name
                // default name.
                AnalyzeActualParam(out actualParamSupplied, out isIdent, ref paramValue, ref pParamName, pParse);

                /*
                 * get the pointer back
                 */
                pMacroLine = pParse.GetInputLine();

                // With neither actual nor default, the value depends on the formal's last
                // character: "" for a name ending in $, 0.0 otherwise.
                if (!actualParamSupplied && !thereIsDefault)
                {
                    InitDefaultlessParam(pFormalIdent, out actualParamExprValue);
                }

                if (!byName)
                {
                    /* 
                     * simple copy-by-value work.
                     */
                    if (paramValue != null)
                    {
                        // OBJOP_DUPLICATE supplies the object stored as the local; without a value
                        // from actual or default, the empty string or zero set above is used.
                        paramValue.OBJOP_DUPLICATE(out actualParamExprValue);
                    }

                    AddLocalVariable(ref pActivationRecord.pLocalSymbols, pFormalIdent, actualParamExprValue);
                }
                else
                {
                    // By name the actual must be a bare identifier, as in "MYMAC x" but not "MYMAC
                    // x+1"; a missing actual falls back to the BYNAME default name.
                    if (!isIdent && actualParamSupplied)
                    {
                        throw new CommandProcessorException("ERR_CP_BAD_PASS_BY_NAME", "Bad Pass By Name");
                    }

                    if (null == pActivationRecord.pPbnParameters)
                    {
                        pActivationRecord.pPbnParameters = new CPbnList();
                    }

                    if (isIdent)
                    {
                        // Resolving through the caller's scopes lets a by-name parameter be passed
                        // on again: when the caller's x is itself by name, the new entry points
                        // straight at the original table and name.
                        GetObjectSymTabInfo(pParamName, out srctable, out pRealName);
                    }
                    else
                    {
                        /* 
                         * the actual was not supplied; the by-name default
                         * refers to the global symbol table.
                         */
                        srctable = m_SymTable;
                        pRealName = pParamName;
                    }

                    pActivationRecord.pPbnParameters.AddEntry(pFormalIdent, srctable, pRealName);
                }

                formIndex++;
            }
        }

        /// <summary>
        /// Finds which table holds a name and its real name there, searching pass-by-name
        /// parameters, then the top macro's locals, then globals; a by-name hit returns the
        /// caller's table and name. Throws ERR_CP_UNDEFINED_SYMBOL when no scope has it.
        /// </summary>
        private void GetObjectSymTabInfo(string name, out CSymbolTable ppTbl, out string realname)
        {
            bool found = false;
            OBJ_BASECLASS ppObj;
            CSymbolTable pTable = null;
            string realName = null;

            realname = null;
            ppTbl = null;

            CPbnList pArgs = m_MacStack.GetPassByNameSymTab();
            if (pArgs != null)
            {
                found = pArgs.Lookup(name, out pTable, out realName);
            }

            if ( !found )
            {
                CSymbolTable pLocalTable = m_MacStack.GetLocalSymTab();
                if (pLocalTable != null)
                {
                    found = pLocalTable.Lookup(name, out ppObj);
                    if (found)
                    {
                        pTable = pLocalTable;
                        realName = name;
                    }
                }
            }

            if (!found)
            {
                found = m_SymTable.Lookup(name, out ppObj);
                if (found)
                {
                    pTable = m_SymTable;
                    realName = name;
                }
                else
                {
                    ppTbl = null;
                    realname = name;
                }
            }

            if (found)
            {
                ppTbl = pTable;
                realname = realName;
            }

            if (!found)
            {
                throw new CommandProcessorException("ERR_CP_UNDEFINED_SYMBOL",
                    String.Format(VelriLix.Properties.Resources.ERR_CP_UNDEFINED_SYMBOL, name));
            }
        }

        /// <summary>
        /// Creates the local table on first use and forces the write into it, so SetObject's scope
        /// search cannot send the value to a same-named by-name target or global.
        /// </summary>
        private void AddLocalVariable(ref CSymbolTable ppLocalTable,
                                      string name, OBJ_BASECLASS value)
        {
            if (null == ppLocalTable)
            {
                ppLocalTable = new CSymbolTable(this, false);
            }
            m_pForcedSymTable = ppLocalTable;
            SetObject(name, value);
            m_pForcedSymTable = null;
        }

        /// <summary>
        /// Chooses the type from the name: a trailing $ marks a string variable. The name must not
        /// be empty.
        /// </summary>
        private void InitDefaultlessParam(string name, out OBJ_BASECLASS ppObj)
        {
            OBJ_STRING p;
            if (name[name.Length - 1] == '$')
            {
                OBJ_STRING.OBJOP_CREATE("", out p);
                ppObj = p;
            }
            else
            {
                OBJ_SCALAR p2;
                OBJ_SCALAR.OBJOP_CREATE(0.0, out p2);
                ppObj = p2;
            }
        }

        /// <summary>
        /// Keywords match as prefixes of the full word, so D, DEF and DEFAULT all mean DEFAULT and
        /// B or BYN mean BYNAME, with DEFAULT tried first. DEFAULT is followed by an expression
        /// evaluated now, BYNAME by a variable name that is only recorded.
        /// </summary>
        private void GetDefaultInfo(out bool byName,  out OBJ_BASECLASS ppDefaultValue, out string defaultName, Parse pParse)
        {
            defaultName = null;
            ppDefaultValue = null;

            string kwdvalue;

            kwdvalue = pParse.CurrTokStringValue();

            if (!"DEFAULT".StartsWith(kwdvalue, StringComparison.OrdinalIgnoreCase))
            {
                if (!"BYNAME".StartsWith(kwdvalue, StringComparison.OrdinalIgnoreCase))
                {
                    throw new CommandProcessorException("ERR_CP_UNEXPECTED_PARAM", pParse.CurrTokStringValue());
                }
                byName = true;
            }
            else
            {
                byName = false;
            }

            /* skip over the default/byname keyword */
            pParse.Advance();
            if (!byName)
            {
                pParse.ExprAnalyze(out ppDefaultValue);
                return;
            }

            pParse.GetToken();
            if (pParse.CurrTokenType() != SYMBOL)
            {
                throw new CommandProcessorException("ERR_CP_BAD_PBN_DEFAULT", "Bad pass by name default");
            }

            defaultName = pParse.CurrTokStringValue();
            pParse.Advance();
        }

        /// <summary>
        /// Returns the line at the frame's next offset and advances: that line becomes current and
        /// the one after it next. Past the last line it returns false and changes nothing.
        /// </summary>
        private bool GetLine(CP_MAC_STK_ENTRY pActivationRecord, out string ppLine)
        {
            string literal;

            MACSP_MACRO_HDR pMacro = pActivationRecord.idMacro;
            if (pActivationRecord.nextLineOffset <= pMacro.LASTLINEOFFSET())
            {
                
                MACSP_LINE p = pMacro.GetLine(pActivationRecord.nextLineOffset);
                literal = p.GetLineOfMacroText();
                ppLine = literal;
                pActivationRecord.currentLineOffset = pActivationRecord.nextLineOffset;
                pActivationRecord.nextLineOffset++;
                return true;
            }
            ppLine = null;
            return false;
        }

        /// <summary>
        /// Parameter parsing mode is switched on for the command and always off again; the message
        /// line is cleared afterwards only if echo is on and nothing during the command cleared
        /// m_EraseMsgLine.
        /// </summary>
        private void commandline(CP_CMDENTRY p,
                                 string pCmd,
                                 Parse pParse)
        {
            m_EraseMsgLine = true;

            pParse.SetCmdMacParamParsing(true);
            try
            {
                // Old-style handlers receive the passkey of the single registered instance and the
                // full original command line.
                if (p.commandStyle == CPCommandStyle.CP_OLDSTYLEPARAMS)
                {
                    /*
                     *  old-style command: the handler parses its
                     *  own command line.
                     */
                    p.parseYourOwn( p.hOverLoadCmdData[0].pSrvPasskey, pCmd);
                }
                else
                {
                    ExecOOCPcommand(p, pParse);
                }
            }
            finally
            {
                pParse.SetCmdMacParamParsing(false);
                if (m_MacStack.GetLocalEchoFlag() && m_EraseMsgLine && MessageChanging != null)
                {
                    MessageChanging(this, new MessageChangeEventArgs(String.Empty));
                }
            }
        }


        /// <summary>
        /// Splits the argument text at top-level commas, picks the handler instance, converts each
        /// text to an object of its formal type and calls the handler with the shared argument
        /// buffer. New-style and long-argument commands have one instance; overloadable commands
        /// pick one by the type of the steering parameter.
        /// </summary>
        private void ExecOOCPcommand(CP_CMDENTRY cmdTblEntry, Parse pParse)
        {
            CPCommandStyle  cmdCallType = cmdTblEntry.commandStyle;
            Type[]          formalArgTypes;
            OBJ_BASECLASS   obj;

            CP_CMDENTRY     newEntry;
            CP_OVERL_CMD_INSTANCE           overLoadCmdData;
            CP_COMMANDHANDLER pfn;
            CCpClient       pSrvPasskey;
            string[]        parameters            = ArgStrings();
            OBJ_BASECLASS[] argVector             = ArgVector();

            // The split may produce up to CP_CMD_PARAM_LIMIT texts; SeparateInput lowers the
            // marker to the number it found.
            m_ExecState.nArgTextEndMarker = CP_CMD_PARAM_LIMIT;

            /*
             *  Split the rest of the input line into
             *  the argument strings.
             */
            string inputLine = pParse.GetInputLine();
            SeparateInput(inputLine, ref parameters, ref m_ExecState.nArgTextEndMarker);

            if (cmdCallType == CPCommandStyle.CP_NEWSTYLEPARAMS)
            {
                // Built-in new-style commands pass four-slot PARAMS lists, null slots included; an
                // argument given for a null slot fails the type check in AnalyzeCmdParams.
                m_ExecState.nArgTypeEndMarker = (short)(cmdTblEntry.hOverLoadCmdData[0].argList.Length);
                formalArgTypes = cmdTblEntry.hOverLoadCmdData[0].argList;
                /* no steering parameter */
                m_ExecState.sp_num = 0;
                pfn = cmdTblEntry.hOverLoadCmdData[0].subroutineAddr;
                pSrvPasskey = cmdTblEntry.hOverLoadCmdData[0].pSrvPasskey;
            }
            else if (cmdCallType == CPCommandStyle.CP_LONGARGS_ONLY)
            {
                newEntry = cmdTblEntry;
                overLoadCmdData = newEntry.hOverLoadCmdData[0];
                formalArgTypes = overLoadCmdData.argList;

                CountFormalArgList(formalArgTypes, out m_ExecState.nArgTypeEndMarker);

                m_ExecState.sp_num = 0;
                pfn = overLoadCmdData.subroutineAddr;
                pSrvPasskey = overLoadCmdData.pSrvPasskey;
            }
            else
            {
                /*
                 * CP_OVERLOADABLE: the steering parameter selects the instance.
                 */
                newEntry = cmdTblEntry;
                /* load the steering param index; count starts at 1 */
                m_ExecState.sp_num = (short) newEntry.steeringParamNo;

                /*
                 * If the steering parameter is missing or empty,
                 * use the default steering parameter.
                 */
                bool expectingOverrideCmdParmInstance = (m_ExecState.sp_num > m_ExecState.nArgTextEndMarker);

                // The default steering text is also used when the steering argument is present but
                // empty, as in "CMD ,5" with steering parameter 1.
                bool theFormerExpressionCaseIsFalseSoSetTheParmToDefault = false;

                if (!expectingOverrideCmdParmInstance)
                {

                    pParse.SetInputLine(parameters[m_ExecState.sp_num - 1]);
                    pParse.GetToken();
                    theFormerExpressionCaseIsFalseSoSetTheParmToDefault = (pParse.CurrTokenType() == EOL);
                }

                if (expectingOverrideCmdParmInstance || theFormerExpressionCaseIsFalseSoSetTheParmToDefault)
                {
                    pParse.SetInputLine(newEntry.defSteeringParam);
                }

                // The steering value is evaluated before the other arguments; its exact runtime
                // type picks the instance, and it is stored in its own argument slot.
                pParse.ExprAnalyze(out obj);

                /*
                 * select the overloaded instance matching the type
                 * of the steering parameter
                 */
                OverloadCmdSelect(obj, newEntry, out overLoadCmdData, out argVector[m_ExecState.sp_num - 1], m_ExecState);
                formalArgTypes = overLoadCmdData.argList;
                CountFormalArgList(formalArgTypes, out m_ExecState.nArgTypeEndMarker);
                pfn = overLoadCmdData.subroutineAddr;
                pSrvPasskey = overLoadCmdData.pSrvPasskey;
            }

            AnalyzeCmdParams(parameters, argVector, formalArgTypes, ref m_ExecState, pParse);
            // Slots past the last analyzed argument are nulled, since the shared buffer still
            // holds objects from earlier commands.
            PrepareArgsForCEP(ref argVector, m_ExecState);
            try
            { 
               pfn(pSrvPasskey, argVector);
            }
            finally
            {
               CleanUpParms(argVector, m_ExecState, formalArgTypes);
            }
        }

        /// <summary>
        /// Nulls args from nValidHandles up to the formal count, so handlers see null rather than
        /// stale objects for missing trailing arguments.
        /// </summary>
        private void PrepareArgsForCEP(ref OBJ_BASECLASS[] args, CP_MAIN_EXECSTATE state)
        {
            int i;

            for (i = state.nValidHandles; i < state.nArgTypeEndMarker; i++)
            {
                args[i] = null;
            }
        }

        /// <summary>
        /// Stops at the smaller of the text count and the formal count, so texts beyond the formals
        /// are not examined, and skips the steering slot. Each remaining text must be empty, giving
        /// null, or one value followed by end of line. "DLLREMOVE 3, 4" fails on the second text
        /// because its formal slot is null.
        /// </summary>
        private void AnalyzeCmdParams(string[] parameters, OBJ_BASECLASS[] pObj, Type[] formalArgTypes, ref CP_MAIN_EXECSTATE state, Parse pParse)
        {
            /*
             *  Reconciles the types between the formal and the actual
             *  arguments of a command.  Empty actual arguments are passed
             *  as null; the steering parameter has already been analyzed.
             */
            int     formArg;
            string  pToken;
            OBJ_STRING  pStr;
            OBJ_BASECLASS pValue;

            state.nLastNonNull = 0;

            short end = state.nArgTextEndMarker;
            if (end > state.nArgTypeEndMarker)
            {
                end = state.nArgTypeEndMarker;
            }

           for (formArg = 0; formArg < end; formArg++)
           {
              if (state.sp_num == formArg + 1)
              {
                 state.nLastNonNull = (short) (formArg +1);
                 continue ;
              }
               pParse.SetInputLine(parameters[formArg]);
               pParse.GetToken();
               if (pParse.CurrTokenType() == EOL)
               {
                   /* argument not supplied */
                   pObj[formArg] = null ;
                   continue ;
               }

                // A variable-name formal passes the name itself as a string, not the variable's
                // value, and must be a bare symbol.
                if ((formalArgTypes[formArg] == typeof(OBJ_VARNAMECLASS)))
                {
                    /* varnames can't be expressions or even full assignment statements */
                    if (pParse.CurrTokenType() != SYMBOL)
                    {
                        throw new CommandProcessorException("ERR_CP_EXP_VARNAME", String.Format("Parameter {0} should be a keyword or variable name", formArg + 1));
                    }
                    /* matched a string varname */
                    pToken = pParse.CurrTokStringValue();
                    OBJ_STRING.OBJOP_CREATE(pToken, out pStr);
                    pObj[formArg] = pStr;
                    pParse.Advance();
                }
                else
                {
                    pParse.ExprAnalyze(out pValue);
                    Type actualId = pValue.GetType();
                    // Types must match exactly unless the formal is OBJ_BASECLASS, which accepts
                    // any value.
                    if (actualId == formalArgTypes[formArg] || formalArgTypes[formArg] == typeof(OBJ_BASECLASS))
                    {
                        pObj[formArg] = pValue;
                    }
                    else
                    {
                        throw new CommandProcessorException("ERR_CP_PARAM_MISMATCH", String.Format("Parameter {0} should be of type {1}", formArg + 1, formalArgTypes[formArg]));
                    }
                    
                }
                // nLastNonNull records the highest position filled so far, counting from 1.
                state.nLastNonNull = (short) (formArg +1);
                pParse.GetToken();
                if (pParse.CurrTokenType() != EOL)
                {
                    throw new CommandProcessorException("ERR_CP_EXTRA_CHARS", String.Format("Extra characters appear after parameter {0}", formArg + 1));
                }
            }

            /*
             * fill in null handles up to the steering parameter
             */
            for (formArg = end; formArg < state.sp_num -1; formArg++ )
            {
                // When the steering number lies beyond the texts, the slots between the last text
                // and the steering slot are nulled.
                pObj[formArg] = null;
            }

            // Valid handles cover the analyzed texts and the steering slot: two texts with
            // steering parameter 4 give 4.
            state.nValidHandles = Math.Max(end, state.sp_num);

        }
        #region LONG ARGS IMPLEMENTATION

        /// <summary>
        /// Throws ERR_CP_SPARAM_MISMATCH when no instance takes the steering value's type at that
        /// position.
        /// </summary>
        private void OverloadCmdSelect(OBJ_BASECLASS pSteeringObj,
                                       CP_CMDENTRY pOverLoadCmdData,
                                       out CP_OVERL_CMD_INSTANCE pCmdInstance,
                                       out OBJ_BASECLASS ppExecObj,
                                       CP_MAIN_EXECSTATE state)
        {
            bool found;

            Type actualId = pSteeringObj.GetType();

            found = false;
            MatchCmdInstance(pOverLoadCmdData, out pCmdInstance, state.sp_num, actualId, out found);

            if (found)
            {
                ppExecObj = pSteeringObj;
            }
            else
            {
                throw new CommandProcessorException("ERR_CP_SPARAM_MISMATCH",
                    String.Format("Parameter {0} is of the wrong type", state.sp_num));
            }
        }

        /// <summary>
        /// Takes the first instance in registration order whose formal type at the steering
        /// position equals the actual type exactly; a base-class formal does not match a derived
        /// value here.
        /// </summary>
        private void MatchCmdInstance(CP_CMDENTRY pOverLoadCmdData,
                                      out CP_OVERL_CMD_INSTANCE matchInstance,
                                      short sp_num,
                                      Type actualId,
                                      out bool bFound)
        {            
            matchInstance = null;
            CP_OVERL_CMD_INSTANCE p;


            for (int i = 0; i < pOverLoadCmdData.hOverLoadCmdData.Count; i++)
            {
                p = pOverLoadCmdData.hOverLoadCmdData[i];

                /* For instance entry, if the given arg is the winner, quit */
                if (p.argList[sp_num - 1] == actualId)
                {
                    matchInstance = p;
                    bFound = true;
                    return;
                }
            }
            bFound = false;
        }

        private void CleanUpParms(OBJ_BASECLASS[] argVector, CP_MAIN_EXECSTATE state, Type[] paramInfo)
        {
            for (int i = 0; i < state.nValidHandles; i++)
            {
                OBJ_BASECLASS p = argVector[i];
            }
        }

       #endregion

        /// <summary>
        /// The count is the array length, null slots included.
        /// </summary>
        private void CountFormalArgList(Type[] sourceArgList, out short count)
        {
            count = (short) sourceArgList.Length;
        }

        /// <summary>
        /// Splits inputLine at commas outside double quotes and outside nested round or square
        /// brackets; quotes stay in the texts. For 1,(2,3),"a,b" with bound 32 it yields 1, (2,3)
        /// and "a,b" and sets bound to 3. Empty input yields one empty text. When bound texts are
        /// completed before the end, the loop stops with bound unchanged and the text after the
        /// last comma is not copied.
        /// </summary>
        private static void SeparateInput(string inputLine, ref string[] runstringParam, ref short bound)
        {
      
            char  m;
            short i;
            bool inquotes = false;

            Stack<char> nestingStack = new Stack<char>();

            int start_offset = 0;

            i = 0;
         

            runstringParam[0] = inputLine;
            for (int offset = 0; offset < inputLine.Length; offset++)
            {
                m = inputLine[offset];

                /*
                 * Quotes handler: commas inside quotes do not
                 * separate parameters.
                 */
                if (m == '"')
                {
                    // A double quote toggles the quoted state and stays in the text.
                    inquotes = !inquotes;
                    continue;
                }

                /*
                 *  Nesting handler.  Close expression brackets must be
                 *  accompanied by a top of stack of the same type.
                 */
                if (! inquotes)
                {
                    // A closing bracket pops only when it matches the innermost opening one, so an
                    // unmatched closer is ignored.
                    if (m == '[' || m == '(')
                    {
                        nestingStack.Push(m);
                    }
                    else if (m == ']' && nestingStack.Count > 0 && nestingStack.Peek() == '[')
                    {
                        nestingStack.Pop();
                    }
                    else if (m == ')' && nestingStack.Count > 0 && nestingStack.Peek() == '(')
                    {
                        nestingStack.Pop();
                    }
                    else if (m == ',' && nestingStack.Count == 0)
                    {
                        /* completion of a parameter */
                        runstringParam[i] = inputLine.Substring(start_offset, offset - start_offset);
                        start_offset = offset + 1;
                        i++;
                        /* don't go past the hardstop */
                        if (i == bound)
                        {
                            i--;
                            break;
                        }
                    }
                }
            }
            
            /* the number of parameters read is the separator count plus one */
            short numCommaPlus1 = (short)(i + 1);
            
            if ( numCommaPlus1 < bound )
            {
                bound = numCommaPlus1;
                /* Finally, copy the rest of the string into the last parameter */
                runstringParam[i] = inputLine.Substring(start_offset, (inputLine.Length - start_offset));
            }
        }

        /// <summary>
        /// Exact matches beat abbreviations, and at each level macros beat commands, so a macro
        /// named LOGGING hides the LOGGING command. An abbreviation takes the first name in
        /// enumeration order that starts with it, so LOGG finds LOGGING when no macro name starts
        /// with LOGG.
        /// </summary>
        private void SearchCmdsAndMacs(CPMAIN_EXECLINEINFO info)
        {
            string key = info.Keywd.ToUpper();

            info.Mac = SearchMacroListExact(key);
            if (info.Mac != null)
            {
                info.MatchCode = CPMatchCode.CPMAIN_MACRO;
                return;
            }

            info.CmdEntry = SearchCmdListExact(key);
            if (info.CmdEntry != null)
            {
                info.MatchCode = CPMatchCode.CPMAIN_COMMAND;
                return;
            }

            /*
             * no exact match; try the abbreviations.
             */

            info.Mac = SearchMacroListPartial(key);
            if (info.Mac != null)
            {
                info.MatchCode = CPMatchCode.CPMAIN_MACRO;
                return;
            }

            info.CmdEntry = SearchCmdListPartial(key);
            if (info.CmdEntry != null)
            {
                info.MatchCode = CPMatchCode.CPMAIN_COMMAND;
                return;
            }
            info.MatchCode = CPMatchCode.CPMAIN_NOTCMDMAC;
        }

        private CP_MACRO SearchMacroListExact(string s)
        {
            CP_MACRO res;
            m_MacroList.TryGetValue(s, out res);
            return res;
        }

        private CP_MACRO SearchMacroListPartial(string s)
        {
            var keys = m_MacroList.Keys;
            foreach (var k in keys)
            {
                if (k.StartsWith(s))
                {
                    return m_MacroList[k];
                }
            }
            return null;
        }

        private CP_CMDENTRY SearchCmdListExact(string s)
        {
            CP_CMDENTRY result;
            m_CmdList.TryGetValue(s, out result);
            return result;
        }
        
        private CP_CMDENTRY SearchCmdListPartial(string s)
        {
            var keys = m_CmdList.Keys;
            foreach (var k in keys)
            {
                if (k.StartsWith(s))
                {
                    return m_CmdList[k];
                }
            }
            return null;
        }

        private void ProcessMessages()
        {
        }

        protected void GotoBusy()
        {
        }

        protected void GotoIdle()
        {
        }
       
        /// <summary>
        /// Consumes one actual argument and its comma from the caller's argument text. An empty
        /// position, end of line or a leading comma, leaves both flags false. Otherwise a lone
        /// symbol followed by a comma or end of line is marked as an identifier with its name
        /// stored, and the whole argument is evaluated.
        /// </summary>
        private void AnalyzeActualParam(out bool actualParamSupplied,
                                        out bool actualIsIdent,
                                        ref OBJ_BASECLASS ppResult,
                                        ref string realname,
                                        Parse pParse)
        {
            actualParamSupplied = false;
            actualIsIdent = false;

            pParse.GetToken();
            if (pParse.CurrTokenType() != EOL)
            {
                if (pParse.CurrTokenType() != COMMA)
                {
                    // The text is saved before any token is consumed, so the expression is
                    // evaluated from its start after the identifier check has moved past the
                    // symbol.
                    string fullinput = pParse.GetInputLine();

                    pParse.GetToken();
                    if (pParse.CurrTokenType() == SYMBOL)
                    {
                        realname = pParse.CurrTokStringValue();
                        pParse.Advance();
                        pParse.GetToken();
                        if (pParse.CurrTokenType() == COMMA || pParse.CurrTokenType() == EOL)
                        {
                            actualIsIdent = true;
                        }
                    }
                    pParse.ExprAnalyze(fullinput, out ppResult);
                    actualParamSupplied = true;
                    pParse.GetToken();
                    if (pParse.CurrTokenType() == COMMA)
                    {
                        pParse.Advance();
                    }
                }
                else /* COMMA */
                {
                    pParse.Advance();
                }
            }
        }

        /// <summary>
        /// Records the interrupt for NextCmdSource. A stop also raises CPWasAborted at once and
        /// calls the static CP_OP_ABORT of each loaded module whose DORMEREX type defines one;
        /// modules without it are skipped.
        /// </summary>
        public void CPInterruptEventHandler(Object sender, CPInterruptEventArgs e)
        {
            CPInterruptEventArgs p = e;
            InterruptAction interruptAction = p.GetInterruptAction();
            if (interruptAction == InterruptAction.AsynchronousVariableAssignment)
            {
                m_strAsynchronousAssignment = p.GetVarAssign();
            }
            m_lastInterruptAction = interruptAction;

            switch (interruptAction)
            {
                case InterruptAction.StopExecution:
                    {
                        if (CPWasAborted != null)
                        {
                            CPWasAborted(this, null);
                        }

                        foreach (string m_name in m_DLLList.Keys)
                        {
                            CCpDllInfo pInfo = m_DLLList[m_name];
                            if ((m_name.Length != 0) && (pInfo != null))
                            {
                                Type t = pInfo.m_hLibrary.GetType("DORMEREX." + m_name);
                                MethodInfo argsInvoke = t.GetMethod("CP_OP_ABORT");
                                if (argsInvoke != null)
                                {
                                    CCpClient pSrvPasskey = (CCpClient)argsInvoke.Invoke(null, new object[] { pInfo.m_pSrvPasskey });
                                }
                            }
                        }
                    }
                    break;
                case InterruptAction.None:
                default:
                    break;
            }
        }

        /// <summary>
        /// Appends an overload for an operand type pair to slot opCode; all binary lists are
        /// created on the first registration. Several entries for the same pair can coexist.
        /// </summary>
        public void AddBinaryOperator(CCpClient pSrvPasskey,
                                      Type lOperandType,
                                      Type rOperandType,
                                      short opCode,
                                      CP_BINOPHANDLER pFunc)
        {
            ushort usIndex;

            if (null == m_binOpTable[0].pOpList)
            {
                for (usIndex = 0; usIndex < m_binOpTable.Length; usIndex++)
                {
                    m_binOpTable[usIndex].pOpList = new List<OBJ_BINOPLISTENTRY>();
                }
            }

            OBJ_BINOPLISTENTRY entry = new OBJ_BINOPLISTENTRY();
            entry.lOperandType = lOperandType;
            entry.rOperandType = rOperandType;
            entry.pSrvPasskey = pSrvPasskey;
            entry.binOp = pFunc;
            m_binOpTable[opCode].pOpList.Add(entry);
        }

        /// <summary>
        /// Registers an overload keyed by operand type in slot opCode; a later registration for the
        /// same type replaces the earlier one, whichever client made it.
        /// </summary>
        public void AddUnaryOperator(CCpClient pSrvPasskey,
                                     Type operandType,
                                     short opCode,
                                     CP_UNOPHANDLER pFunc)
        {
            ushort usIndex;

            if (null == m_unOpTable[0].pOpList)
            {
                for (usIndex = 0; usIndex < OBJ_NUMUNOPS; usIndex++)
                {
                    m_unOpTable[usIndex].pOpList = new Dictionary<Type, OBJ_UNOPLISTENTRY>();
                }
            }

            OBJ_UNOPLISTENTRY entry = new OBJ_UNOPLISTENTRY();
            entry.operandType = operandType;
            entry.pSrvPasskey = pSrvPasskey;
            entry.unOp = pFunc;
            m_unOpTable[opCode].pOpList[operandType] = entry;
        }

        #region Initialization
        /// <summary>
        /// Registers the built-in classes, strng_Add in slot 0 next to its scalr_Add default,
        /// DLLINSTALL and the built-in commands, then creates _LOGGING and _LOGGINGFILE$ and makes
        /// the processor idle, the only state PerformCmd accepts.
        /// </summary>
        private bool Initialize()
        {
            AddClass(typeof(OBJ_SCALAR), null);
            AddClass(typeof(OBJ_STRING), null);
            AddClass(typeof(OBJ_FUNCTION), null);

            AddBinaryOperator(m_CoreClient, typeof(OBJ_STRING), typeof(OBJ_STRING), 0, new CP_BINOPHANDLER(OBJ_STRING.strng_Add));

            AddFunction("DLLINSTALL", new CP_FUNCTIONHANDLER(cp_function_DLLInstall), new Type[] { typeof(OBJ_STRING) }, m_CoreClient);

            AddCommand("DLLREMOVE", new CP_COMMANDHANDLER(cp_command_dllremove),
                PARAMS(typeof(OBJ_SCALAR), null, null, null), m_CoreClient, CPCommandStyle.CP_NEWSTYLEPARAMS);

            // Old-style control commands parse their own lines and are found by name like any
            // other command.
            AddOldStyleCommand("ELSE", new CP_OLDCOMMANDHANDLER(cp_command_else), null, m_CoreClient);
            AddOldStyleCommand("ENDIF", new CP_OLDCOMMANDHANDLER(cp_command_endif), null, m_CoreClient);
            AddOldStyleCommand("ENDWHILE", new CP_OLDCOMMANDHANDLER(cp_command_endwhile), null, m_CoreClient);

            AddCommand("EVALUATE", new CP_COMMANDHANDLER(cp_command_evaluate),
                PARAMS(typeof(OBJ_STRING), null, null, null), m_CoreClient, CPCommandStyle.CP_NEWSTYLEPARAMS);

            AddCommand("GENERATE_ERROR", new CP_COMMANDHANDLER(cp_command_generate_error),
                PARAMS(typeof(OBJ_SCALAR), typeof(OBJ_STRING), null, null), m_CoreClient, CPCommandStyle.CP_NEWSTYLEPARAMS);

            AddOldStyleCommand("IF", new CP_OLDCOMMANDHANDLER(cp_command_if), null, m_CoreClient);
            AddOldStyleCommand("LOCAL", new CP_OLDCOMMANDHANDLER(cp_command_local), null, m_CoreClient);

            // Steering parameter 0 makes LOGGING a long-argument command with seven formals:
            // on/off, file name, then command, message, error and info switches, and a truncate
            // flag.
            AddCommandEx("LOGGING", new CP_COMMANDHANDLER(cp_command_logging), 0, 7, new Type[7]
            {
                typeof(OBJ_SCALAR),
                typeof(OBJ_STRING),
                typeof(OBJ_SCALAR),
                typeof(OBJ_SCALAR),
                typeof(OBJ_SCALAR),
                typeof(OBJ_SCALAR),
                typeof(OBJ_SCALAR)
            }, null, m_CoreClient);

            AddCommand("MACRO", new CP_COMMANDHANDLER(cp_command_macro),
                PARAMS(typeof(OBJ_STRING), typeof(OBJ_VARNAMECLASS), null, null), m_CoreClient, CPCommandStyle.CP_NEWSTYLEPARAMS);

            AddOldStyleCommand("ON_ERROR", new CP_OLDCOMMANDHANDLER(cp_command_on_error), null, m_CoreClient);
            AddOldStyleCommand("REMOVE", new CP_OLDCOMMANDHANDLER(cp_command_remove), null, m_CoreClient);
            AddOldStyleCommand("RETURN", new CP_OLDCOMMANDHANDLER(cp_command_return), null, m_CoreClient);
            AddOldStyleCommand("WHILE", new CP_OLDCOMMANDHANDLER(cp_command_while), null, m_CoreClient);

            SetScalar("_LOGGING", 0.0);
            SetString("_LOGGINGFILE$", "");
            m_state = CPV_IDLE;

            return true;
        }
        /// <summary>
        /// Names are case-insensitive; registering an existing name adds an overload instead of
        /// replacing the function.
        /// </summary>
        public void AddFunction(string name, CP_FUNCTIONHANDLER fn, Type[] argList, CCpClient pSrvPasskey)
        {
            OBJ_FUNCTION pFunc, targetFunctionEntry;
        
            bool lu_targetFunctionEntry = m_funcTable.TryGetValue(name, out targetFunctionEntry);
      
            if ( !lu_targetFunctionEntry)
            {
                //Function currently doesn't exist in the table.
                OBJ_FUNCTION.OBJOP_CREATE(out pFunc, fn, argList, pSrvPasskey);
                m_funcTable[name] = pFunc;
                return;
            }

            /* else add it to the overloaded end of this function */
            targetFunctionEntry.AddOverloadedInstance(fn, argList, pSrvPasskey);
        }

        /// <summary>
        /// A class may be registered only once; a second registration throws
        /// ERR_CP_CLASS_IS_REGISTERED.
        /// </summary>
        private void AddClass(Type classType, CCpClient pSrvPasskey)
        {
            CP_CLASSTBLENTRY p = new CP_CLASSTBLENTRY();
            if (ClassExists(classType))
            {
                throw new CommandProcessorException("ERR_CP_CLASS_IS_REGISTERED", "Object Class was previously registered");
            }
            p.pSrvPasskey = pSrvPasskey;
            m_OpCallTbl[classType] = p;
        }

        private bool ClassExists(Type classType)
        {
            return m_OpCallTbl.ContainsKey(classType);
        }

      public void AddCommand(string pCommandName, CP_COMMANDHANDLER pCommandRoutine, Type[] lUpToFourCmdParams,
                             CCpClient pSrvPasskey, CPCommandStyle style)
      {
            _AddCommand(pCommandName, pCommandRoutine, null, lUpToFourCmdParams, pSrvPasskey, style);
      }

      public void AddOldStyleCommand(String pCommandName, CP_OLDCOMMANDHANDLER pParseYourOwn, Type[] lUpToFourCmdParams, CCpClient pSrvPasskey)
      {
          _AddCommand(pCommandName,
                      null,
                      pParseYourOwn,
                      lUpToFourCmdParams,
                      pSrvPasskey,
                      CPCommandStyle.CP_OLDSTYLEPARAMS);
      }

      /// <summary>
      /// Stores a one-instance command under its upper-cased name, replacing any command of that
      /// name together with its overloads; the default steering text is empty.
      /// </summary>
      private void _AddCommand(string pCommandName, 
                               CP_COMMANDHANDLER pCommandRoutine, 
                               CP_OLDCOMMANDHANDLER pParseYourOwn,
                               Type[] lUpToFourCmdParams, 
                               CCpClient pSrvPasskey, 
                               CPCommandStyle style)
      {
        CP_CMDENTRY p = new CP_CMDENTRY();

        p.commandStyle = style;
        p.defSteeringParam = String.Empty;
        p.name = pCommandName.ToUpper();
        p.parseYourOwn = pParseYourOwn;
      
        p.hOverLoadCmdData = new List<CP_OVERL_CMD_INSTANCE>();
        CP_OVERL_CMD_INSTANCE pInstance = new CP_OVERL_CMD_INSTANCE();
        pInstance.argList = lUpToFourCmdParams;
        pInstance.pSrvPasskey = pSrvPasskey;
        pInstance.subroutineAddr = pCommandRoutine;
        p.hOverLoadCmdData.Add(pInstance);
        m_CmdList[p.name] = p;
      }

        /// <summary>
        /// Steering parameter 0 gives a long-argument command, any other number an overloadable one
        /// selected by that 1-based argument; defSteeringParam is the text evaluated when that
        /// argument is missing or empty.
        /// </summary>
        public void AddCommandEx(string name, 
                                 CP_COMMANDHANDLER pCommandRoutine,
                                 ushort steeringParamNo,
                                 ushort nParams,
                                 Type[] argList,
                                 string defSteeringParam,
                                 CCpClient pSrvPasskey)
        {
           
            CP_CMDENTRY p = new CP_CMDENTRY();
            CP_OVERL_CMD_INSTANCE ocmdData = new CP_OVERL_CMD_INSTANCE();
            

            p.name = name.ToUpper();

            p.commandStyle = (0 == steeringParamNo) ? CPCommandStyle.CP_LONGARGS_ONLY : CPCommandStyle.CP_OVERLOADABLE;
            p.defSteeringParam = defSteeringParam;
            p.steeringParamNo = steeringParamNo;
            if (null == p.hOverLoadCmdData)
            {
                p.hOverLoadCmdData = new List<CP_OVERL_CMD_INSTANCE>();
            }
            ocmdData.argList = argList;
            ocmdData.pSrvPasskey = pSrvPasskey;
            ocmdData.subroutineAddr = pCommandRoutine;
            p.hOverLoadCmdData.Add(ocmdData);
            m_CmdList[p.name] = p;
        }

        /// <summary>
        /// Adds an instance only to a command created as overloadable; any other name raises
        /// ERR_ADDING_OVERLOAD_CMD_INSTANCE.
        /// </summary>
        public void AddOverloadedCommandInstance(string name,
                            CP_COMMANDHANDLER pCommandRoutine,
                            ushort nParams,
                            Type[] argList,
                            CCpClient pSrvPasskey)
        {
            CP_CMDENTRY pCmdEntry;
            m_CmdList.TryGetValue(name.ToUpper(), out pCmdEntry);
            if (pCmdEntry == null || CPCommandStyle.CP_OVERLOADABLE != pCmdEntry.commandStyle)
            {
                throw new CommandProcessorException("ERR_ADDING_OVERLOAD_CMD_INSTANCE",
                    String.Format(VelriLix.Properties.Resources.ERR_ADDING_OVERLOAD_CMD_INSTANCE, name));
            }
            CP_OVERL_CMD_INSTANCE instance = new CP_OVERL_CMD_INSTANCE();
            instance.subroutineAddr = pCommandRoutine;
            instance.pSrvPasskey = pSrvPasskey;
            instance.argList = argList;
            pCmdEntry.hOverLoadCmdData.Add(instance);
        }

        /// <summary>
        /// Builds a four-slot formal list; null marks an unused slot.
        /// </summary>
        public static Type[] PARAMS(Type t1, Type t2, Type t3, Type t4)
        {
            Type[] arr = new Type[4];

            arr[0] = t1;
            arr[1] = t2;
            arr[2] = t3;
            arr[3] = t4;
            return arr;
        }

        #endregion
       
        
        #region Variable Monitor Functions
        /// <summary>
        /// Several handlers may watch one variable; the record is created with the first.
        /// </summary>
        public void AddVarMonitor(string VarName, CPVariableChangedEventHandler varMonitor)
        {
            VARNAME_RECORD p;

            bool hasVarName = m_VarMonitorList.TryGetValue(VarName, out p);
            
            if (!hasVarName)
            {
                p = new VARNAME_RECORD();
                p.SetVarName(VarName);
                m_VarMonitorList[VarName] = p;
            }

            p.CPVariableChanged += varMonitor;
        }

        /*
         * Remove a monitor from a variable; the variable leaves
         * the watch list together with its last monitor.
         */
        public void DelVarMonitor(string VarName, CPVariableChangedEventHandler varMonitor)
        {
            VARNAME_RECORD p;

            bool success = m_VarMonitorList.TryGetValue(VarName, out p);
            if (!success)
            {
                /* variable is not monitored */
                return;
            }

            p.CPVariableChanged -= varMonitor;

            if (p.CPVariableChanged == null)
            {
                m_VarMonitorList.Remove(VarName);
            }
        }

        /// <summary>
        /// Removes the handler from every monitored variable; variables left without handlers drop
        /// out of the list.
        /// </summary>
        protected void DelAllMonitors(CPVariableChangedEventHandler handler)
        {
            // copy the keys, since DelVarMonitor may remove entries
            var allKeys = new List<string>(m_VarMonitorList.Keys);
            foreach (var k in allKeys)
            {
                DelVarMonitor(k, handler);
            }
        }

        protected bool IsAbortPending()
        {
            return false;
        }

        #endregion

        public void AdviseMenu(MenuStrip menu)
        {
            if (MenuChanging != null)
            {
                MenuChanging(this, new MenuChangeEventArgs(menu));
            }
        }

        /// <summary>
        /// Only requests a stop: the processor's own handler notes it, and DoCmdLoop acts on it
        /// after the current command finishes.
        /// </summary>
        public void Abort()
        {
            if (ClientAbortsTheCP != null)
            {
                ClientAbortsTheCP(this, new CPInterruptEventArgs(InterruptAction.StopExecution, null));
            }
        }

        /// <summary>
        /// The assignment text runs as typeahead after the current command, before the next macro
        /// line.
        /// </summary>
        public void InterjectVariableAssignment(string strAssignmentStatement)
        {
            if (ClientAbortsTheCP != null)
            {
                ClientAbortsTheCP(this, new CPInterruptEventArgs(InterruptAction.AsynchronousVariableAssignment, strAssignmentStatement));
            }
        }

        /// <summary>
        /// The dialog is shown on the main window's thread, and EndInvoke blocks the caller until
        /// it closes; a call made on that thread shows it directly.
        /// </summary>
        public DialogResult DisplayCPDialog(string strMessage, string strTitle, 
                                            MessageBoxButtons buttons, 
                                            MessageBoxIcon icon)   // MessageBox
        {
            DisplayDialogEventArgs pArgs = new DisplayDialogEventArgs(strMessage, strTitle, buttons, icon);
            pArgs.Parent = ClientMainWindow;
            DialogResult result = DialogResult.None;
            if (!ClientMainWindow.InvokeRequired)
            {
                return displayDialogDelegate(pArgs);
            }

            IAsyncResult asyncResult = ClientMainWindow.BeginInvoke(displayDialogDelegate, pArgs);
            result = (DialogResult) ClientMainWindow.EndInvoke(asyncResult);
            return result ;
        }

        /// <summary>
        /// Shows a form, modal or not, under the same thread rule as the message box overload.
        /// </summary>
        public DialogResult DisplayCPDialog(Form dialog, bool bIsModal)
        {
            DisplayDialogEventArgs pArgs = new DisplayDialogEventArgs(dialog, bIsModal);
            pArgs.Parent = this.ClientMainWindow;
            DialogResult result = DialogResult.None;
            if (!ClientMainWindow.InvokeRequired)
            {
                return displayDialogDelegate(pArgs);
            }

            IAsyncResult asyncResult = ClientMainWindow.BeginInvoke(displayDialogDelegate, pArgs);
            result = (DialogResult)ClientMainWindow.EndInvoke(asyncResult);
            return result;
        }

        public DialogResult DisplayCPDialog(CommonDialog dialog)
        {
            DisplayDialogEventArgs pArgs = new DisplayDialogEventArgs(dialog);
            pArgs.Parent = this.ClientMainWindow;
            DialogResult result = DialogResult.None;
            if (!ClientMainWindow.InvokeRequired)
            {
                return displayDialogDelegate(pArgs);
            }

            IAsyncResult asyncResult = ClientMainWindow.BeginInvoke(displayDialogDelegate, pArgs);
            result = (DialogResult)ClientMainWindow.EndInvoke(asyncResult);
            return result;
        }

        /// <summary>
        /// Always marshals to the main window's thread and waits for the operation's integer
        /// result.
        /// </summary>
        public int CPMDIChildOperation(Form mdiChild,  CPMDIChildOpCodes opcode)
        {
            MDIChildOperationEventArgs pArgs = new MDIChildOperationEventArgs(mdiChild, this.ClientMainWindow, opcode);

            int result = 0;

            IAsyncResult asyncResult = ClientMainWindow.BeginInvoke(mdiChildOperationDelegate, pArgs);
            result = (int)ClientMainWindow.EndInvoke(asyncResult);
            return result;
        }

        /// <summary>
        /// Posts the operation without waiting, so it runs later on the main window's thread.
        /// </summary>
        public void CPMainWindowOperation(CPMainWindowOpCodes opcode)
        {
            MainWindowOperationEventArgs pArgs = new MainWindowOperationEventArgs(this.ClientMainWindow,  opcode);

            ClientMainWindow.BeginInvoke(mainWindowOperationDelegate,  pArgs);
        }

        /// <summary>
        /// Classifies a compressed macro line by its leading text, case-insensitively. IF and WHILE
        /// need a following blank; ELSE, ENDIF and ENDWHILE match as plain prefixes of the line.
        /// </summary>
        private static MacroLogic AnalyzeKeyword(string pText)
        {
            if (0 == String.Compare("IF ", 0, pText, 0, 3, StringComparison.OrdinalIgnoreCase))
            {
                return MacroLogic.IF_STMT;
            }

            if (0 == String.Compare("ELSE", 0, pText, 0, 4, StringComparison.OrdinalIgnoreCase))
            {
                return MacroLogic.ELSE_STMT;
            }
            
            if (0 == String.Compare("ENDIF", 0, pText, 0, 5, StringComparison.OrdinalIgnoreCase))
            {
                return MacroLogic.ENDIF_STMT;
            }
            
            if (0 == String.Compare("WHILE ", 0, pText, 0, 6, StringComparison.OrdinalIgnoreCase))
            {
                return MacroLogic.WHILE_STMT;
            }

            if (0 == String.Compare("ENDWHILE", 0, pText, 0, 8, StringComparison.OrdinalIgnoreCase))
            {
                return MacroLogic.ENDWHILE_STMT;
            }

            if (0 == String.Compare("ON ERROR", 0, pText, 0, 8, StringComparison.OrdinalIgnoreCase))
            {
                return MacroLogic.ON_ERROR_STMT;
            }

            if (0 == String.Compare(g_GenerateSpaceError, 0, pText, 0, 14, StringComparison.OrdinalIgnoreCase))
            {
                return MacroLogic.GENERATE_ERROR_STMT;
            }

            return MacroLogic.NONCONTROL_STMT;
        }

        /// <summary>
        /// ELSE is reached only after the IF branch ran, so it jumps to its ENDIF line and the else
        /// branch is skipped.
        /// </summary>
        public static void cp_command_else(CCpClient pCpClient, string strCommandLine)
        {
            CommandProcessor pCP = pCpClient.m_pCP;

            if (!pCP.IsMacroRunning())
            {
                throw new CommandProcessorException("ERR_CP_MACRO_ONLY",
                    String.Format("Command {0} is only valid inside a macro", "ELSE"));
            }
            pCP.UseGotoOffset();
            pCP.m_EraseMsgLine = false;       
        }

        /// <summary>
        /// Sets the top frame's next line to the jump target ParseMacroText stored on the current
        /// line: for IF the line after ELSE or the ENDIF, for ELSE its ENDIF, for WHILE the line
        /// after ENDWHILE, for ENDWHILE its WHILE.
        /// </summary>
        private void UseGotoOffset()
        {
            CP_MAC_STK_ENTRY p;
            m_MacStack.GetTop(out p);

            ushort gotOffset = 0;
            MACSP_LINE pLine;
            MACSP_MACRO_HDR pMacro = p.idMacro;
            if (pMacro != null)
            {
                pLine = pMacro.GetLine(p.currentLineOffset);
                gotOffset = pLine.GOTOOFFSET();
                p.nextLineOffset = gotOffset;
            }

            m_MacStack.SetTop(p);
        }

        public static void cp_command_endif(CCpClient pCpClient, string strCommandLine)
        {
            CommandProcessor pCP = pCpClient.m_pCP;
            if (!pCP.IsMacroRunning())
            {
                throw new CommandProcessorException("ERR_CP_MACRO_ONLY",
                    String.Format("Command {0} is only valid inside a macro", "ENDIF"));
            }
            /*
             * just a marker to understand where a goto can lead you.
             * No action necessary here.
             */
            pCP.m_EraseMsgLine = false;
        }

        /// <summary>
        /// Jumps back to the WHILE line, whose condition is then tested again.
        /// </summary>
        public static void cp_command_endwhile(CCpClient pCpClient, string strCommandLine)
        {
            CommandProcessor pCP = pCpClient.m_pCP;
            if (!pCP.IsMacroRunning())
            {
                throw new CommandProcessorException("ERR_CP_MACRO_ONLY",
                    String.Format("Command {0} is only valid inside a macro", "ENDWHILE"));
            }
            pCP.UseGotoOffset();
            pCP.m_EraseMsgLine = false;
        }

        /// <summary>
        /// A non-empty string is thrown as typeahead, so DoCmdLoop runs it as the next command
        /// line; an empty or missing string does nothing.
        /// </summary>
        public static void cp_command_evaluate(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            string cmds;
            CommandProcessor pCP = pCpClient.m_pCP;
            if (OBJ_BASECLASS.CP_PARAM(args, 1) != null)
            {
                cmds = OBJ_STRING.CP_STRINGPARAM(args, 1);
                if (cmds.Length > 0)
                {
                    throw new CommandProcessorException("ERR_CP_USE_TYPEAHEAD", cmds);
                }
            }
        }

        /// <summary>
        /// Always throws, with code ERR_USER_GENERATED_ followed by the number: GENERATE_ERROR 7,
        /// "bad" gives ERR_USER_GENERATED_7. Without arguments inside an ON_ERROR handler it reuses
        /// _ERROR, which SetErrorVariables set to 1, and _ERRMSG$, re-raising as
        /// ERR_USER_GENERATED_1.
        /// </summary>
        public static void cp_command_generate_error(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            double errCode;
            string errMessage, cmds;

            CommandProcessor pCP = pCpClient.m_pCP;
            if (OBJ_BASECLASS.CP_PARAM(args, 1) == null)
            {
                /* Manufacture code in this case based on value of _ERROR */
                pCP.GetScalar("_ERROR", out errCode);
            }
            else
            {
                errCode = OBJ_SCALAR.CP_SCALARPARAM(args, 1);
            }

            if (OBJ_BASECLASS.CP_PARAM(args, 2) == null)
            {
                /* Manufacture message in this case based on _ERRMSG$ */
                pCP.GetString("_ERRMSG$", out errMessage);
                cmds = errMessage;
            }
            else
            {
                cmds = OBJ_STRING.CP_STRINGPARAM(args, 2);
            }

            /*
             * Construct the error code by appending
             * the error number to a base string.
             */
            throw new CommandProcessorException("ERR_USER_GENERATED_" + errCode.ToString(), cmds);
        }

        /// <summary>
        /// The condition is a scalar; any value other than 0.0 counts as true. An optional THEN may
        /// follow with nothing after it. A false condition jumps through UseGotoOffset; a true one
        /// falls into the next line.
        /// </summary>
        public static void cp_command_if(CCpClient pCpClient, string strCommandLine)
        {        
            double retValue;
            string pLine;
            bool error = false;

            Parse pParse = new Parse(pCpClient) ;

            CommandProcessor pCP = pCpClient.m_pCP;
            pParse.SetInputLine(strCommandLine);
            pParse.GetToken();     /* Seed the token pump for scanning */
            pParse.Advance();     /* eat the IF token */

            if (!pCP.IsMacroRunning())
            {
                throw new CommandProcessorException("ERR_CP_MACRO_ONLY",
                    String.Format("Command {0} is only valid inside a macro", "IF"));
            }

            pParse.ScalarExprAnalyze(out retValue);

            pParse.GetToken();
            if (pParse.CurrTokenType() == SYMBOL)
            {
                if (0 != String.Compare(pParse.CurrTokStringValue() , "THEN", StringComparison.OrdinalIgnoreCase))
                {
                    error = true;
                }
                if (!error)
                { /* symbol is "THEN", */
                    pParse.Advance(); /* skip over the THEN symbol */
                    pParse.GetToken();
                    if (pParse.CurrTokenType() != EOL)
                    {
                        error = true;
                    }
                }
            }
            else if (pParse.CurrTokenType() != EOL)
            {
                error = true;
            }

            if (error)
            {
                pLine = pParse.GetInputLine();
                throw new CommandProcessorException("ERR_CP_UNEXPECTED_CHARS", String.Format("Unexpected characters: {0}", pLine));
            }

            if (0.0 == retValue)
            {
                /* get location info */
                pCP.UseGotoOffset();
            }
            pCP.m_EraseMsgLine = false;
        }

        /// <summary>
        /// Declares locals in the top frame, creating its table on first use and storing it back in
        /// the frame.
        /// </summary>
        public static void cp_command_local(CCpClient pCpClient, string strCommandLine)
        {
            Parse pLocalParse = new Parse(pCpClient);
            CSymbolTable pLocalSymbols;
            CommandProcessor pCP = pCpClient.m_pCP;

            pLocalParse.SetInputLine(strCommandLine);
            pLocalParse.GetToken();    /* Seed the token pump for scanning */
            pLocalParse.Advance();     /* eat the LOCAL token */

            if ( !pCP.IsMacroRunning())
            {
                throw new CommandProcessorException("ERR_CP_MACRO_ONLY",
                    String.Format("Command {0} is only valid inside a macro", "LOCAL"));
            }

            pLocalSymbols = pCP.m_MacStack.GetLocalSymTab();
            CreateLocalVariables(pCP, pLocalParse, ref pLocalSymbols);
            pCP.m_MacStack.SetLocalSymTab(pLocalSymbols);
        }

        /// <summary>
        /// Reads a comma-separated list of names; each gets "" when it ends in $ and 0.0 otherwise,
        /// overwriting a local of the same name. A bad name or missing comma raises an error after
        /// the earlier names are already declared.
        /// </summary>
        private static void CreateLocalVariables(CommandProcessor pCP, Parse pLocalParse,
                                          ref CSymbolTable pLocalSymbols)
        {
            OBJ_BASECLASS       pDefaultObj;
            string              pName;
            do
            {
                pLocalParse.GetToken();
                if (pLocalParse.CurrTokenType() == EOL)
                {
                    break; /* OUT OF WHILE LOOP, no error */
                }

                if (pLocalParse.CurrTokenType() != SYMBOL)
                {
                    throw new CommandProcessorException("ERR_CP_MUST_GIVE_NAME", "Must specify a legal variable name");
                }
                else
                {
                    pName = pLocalParse.CurrTokStringValue();
                    pLocalParse.Advance();

                    if (pName.EndsWith("$"))
                    {
                        String sTemp = String.Empty;
                        OBJ_STRING pString;
                        OBJ_STRING.OBJOP_CREATE(sTemp, out pString);
                        pDefaultObj = pString;
                    }
                    else
                    {
                        OBJ_SCALAR p;
                        OBJ_SCALAR.OBJOP_CREATE(0.0, out p);
                        pDefaultObj = p;
                    }
                    pCP.AddLocalVariable(ref pLocalSymbols, pName, pDefaultObj);

                    pLocalParse.GetToken();
                    if (pLocalParse.CurrTokenType() == EOL)
                    {
                        break;
                    }

                    if (pLocalParse.CurrTokenType() != COMMA)
                    {
                        throw new CommandProcessorException("ERR_CP_EXPECTED_A_COMMA", String.Format("Expected a comma before: {0}", pName));
                    }
                    pLocalParse.Advance(); /* over the comma to the next name */

                }

            }
            while (true);
        }


        /// <summary>
        /// Each switch starts from the current flags and changes only when its argument is given,
        /// so LOGGING 1, "run.log", 1 opens run.log for appending, turns command logging on, and
        /// leaves message, error and info logging as they were.
        /// </summary>
        public static void cp_command_logging(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            string fileName, prt;

            CommandProcessor pCP = pCpClient.m_pCP;

            bool turnLoggingOn = (0 != (pCP.m_LogFlags & CPLogFlags.CP_LOG_ON));
            bool wantsCommands = (0 != (pCP.m_LogFlags & CPLogFlags.CP_LOG_CMDS));
            bool wantsMessages = (0 != (pCP.m_LogFlags & CPLogFlags.CP_LOG_MSGS));
            bool wantsErrors = (0 != (pCP.m_LogFlags & CPLogFlags.CP_LOG_ERRS));
            bool wantsInfos = (0 != (pCP.m_LogFlags & CPLogFlags.CP_LOG_INFOS));
            bool truncateFile = false;
            FileMode mode;

            if (OBJ_BASECLASS.CP_PARAM(args, 1) != null)
            {
                turnLoggingOn = (0 != OBJ_SCALAR.CP_SCALARPARAM(args, 1));
            }

            if (OBJ_BASECLASS.CP_PARAM(args, 2) != null)
            {
                fileName = OBJ_STRING.CP_STRINGPARAM(args, 2);
            }
            else
            {
                fileName = String.Empty;
            }

            if (OBJ_BASECLASS.CP_PARAM(args, 3) != null)
            {
                wantsCommands = (0 != OBJ_SCALAR.CP_SCALARPARAM(args, 3));
            }

            if (OBJ_BASECLASS.CP_PARAM(args, 4) != null)
            {
                wantsMessages = (0 != OBJ_SCALAR.CP_SCALARPARAM(args, 4));
            }

            if (OBJ_BASECLASS.CP_PARAM(args, 5) != null)
            {
                wantsErrors = (0 != OBJ_SCALAR.CP_SCALARPARAM(args, 5));
            }

            if (OBJ_BASECLASS.CP_PARAM(args, 6) != null)
            {
                wantsInfos = (0 != OBJ_SCALAR.CP_SCALARPARAM(args, 6));
            }

            if (OBJ_BASECLASS.CP_PARAM(args, 7) != null)
            {
                truncateFile = (0 != OBJ_SCALAR.CP_SCALARPARAM(args, 7));
            }

            // Without an explicit file the LOGFILENAME variable is used; when that is undefined or
            // not a string, the executing assembly's simple name plus .log.
            if (OBJ_BASECLASS.CP_PARAM(args, 2) == null)
            {
                /* use LOGFILENAME if it is defined */
                pCP.TryGetString("LOGFILENAME", out fileName);
            }

            if (fileName == null)
            {
                string assyName = Assembly.GetExecutingAssembly().FullName;
                fileName = assyName.Substring(0, assyName.IndexOf(',')) + ".log";
            }

            // Turning on closes any open log first; the file is opened or created and written at
            // its end, emptied first only when the truncate argument is non-zero.
            if (turnLoggingOn)
            {
                mode = FileMode.OpenOrCreate;

                if (pCP.m_hLogFile != null)
                {
                    pCP.m_hLogFile.Close();
                    pCP.m_hLogFile = null;
                }

                FileStream hFile = new FileStream(fileName, mode, FileAccess.ReadWrite);
                if (truncateFile)
                {
                    hFile.SetLength(0);
                }

                hFile.Seek(0, SeekOrigin.End);

                pCP.m_hLogFile = new StreamWriter(hFile);
                pCP.m_LogFlags |= CPLogFlags.CP_LOG_ON;
                prt = Resources.IDS_CP_ON;
                pCP.m_pLogFileName = fileName;
            }
            else
            {
                pCP.m_LogFlags &= (~CPLogFlags.CP_LOG_ON);
                prt = Resources.IDS_CP_OFF;

                if (pCP.m_hLogFile != null)
                {
                    pCP.m_hLogFile.Close();
                    pCP.m_hLogFile = null;
                }

            }

            if (wantsCommands)
            {
                pCP.m_LogFlags |= CPLogFlags.CP_LOG_CMDS;
            }
            else
            {
                pCP.m_LogFlags &= (~CPLogFlags.CP_LOG_CMDS);
            }

            if (wantsMessages)
            {
                pCP.m_LogFlags |= CPLogFlags.CP_LOG_MSGS;
            }
            else
            {
                pCP.m_LogFlags &= (~CPLogFlags.CP_LOG_MSGS);
            }

            if (wantsErrors)
            {
                pCP.m_LogFlags |= CPLogFlags.CP_LOG_ERRS;
            }
            else
            {
                pCP.m_LogFlags &= (~CPLogFlags.CP_LOG_ERRS);
            }

            if (wantsInfos)
            {
                pCP.m_LogFlags |= CPLogFlags.CP_LOG_INFOS;
            }
            else
            {
                pCP.m_LogFlags &= (~CPLogFlags.CP_LOG_INFOS);
            }

            // The message names the last file opened, which after turning logging off is still the
            // previous log.
            if (null != pCP.m_pLogFileName)
            {
                fileName = pCP.m_pLogFileName;
            }

            prt = String.Format(Resources.IDS_CP_LOGGING, fileName, prt);
            pCP.PutMsg(CPMessageType.MT_INFO, prt);
            // _LOGGING and _LOGGINGFILE$ mirror the new state for macros.
            pCP.SetScalar("_LOGGING", ((pCP.m_LogFlags & CPLogFlags.CP_LOG_ON) == CPLogFlags.CP_LOG_ON) ? 1.0 : 0.0);
            pCP.SetString("_LOGGINGFILE$", pCP.m_pLogFileName);
        }

        /// <summary>
        /// MACRO loads every macro in the file into the macro list; with a second argument starting
        /// with G or g, the name of the last macro in the file is pushed back as typeahead so it
        /// runs at once.
        /// </summary>
        public static void cp_command_macro(CCpClient pCpClient, OBJ_BASECLASS[] args)
        {
            string macName, option, fullPath;
            string macBuffer = null;
            bool optGo = false;

            CommandProcessor pCP = pCpClient.m_pCP;
            macName = String.Empty;

            option = OBJ_STRING.CP_STRINGPARAMDEFAULT(args, 2, String.Empty);
            if (option.Length > 0)
            {
                if (option[0] == 'G' || option[0] == 'g')
                {
                    optGo = true;
                }
            }

            macName = OBJ_STRING.CP_STRINGPARAMDEFAULT(args, 1, String.Empty);
            if (macName.Length == 0)
            {
                return;
            }
            // A bare name such as calib is prefixed with _EXEPATH$ and gets .mac when it has no
            // extension.
            PrependExePath(pCP, macName, out fullPath);

            string ext = Path.GetExtension(fullPath);
            if (ext.Length == 0)
            {
                fullPath += ".mac";
            }

            // macBuffer receives the name of the last macro in the file, which the G option runs
            // as typeahead.
            pCP.ReadMac(fullPath, out macBuffer);
            if (optGo)
            {
                throw new CommandProcessorException("ERR_CP_USE_TYPEAHEAD", macBuffer);
            }
        }

        /// <summary>
        /// Reads, compresses and splits a macro file. Macros are taken from the end of the file
        /// backwards and each is added as soon as it is parsed, so an error in one leaves the
        /// macros after it in the file loaded. LastMacroName is the first one extracted, the file's
        /// last. An empty or comment-only file loads nothing and leaves the name empty.
        /// </summary>
        private void ReadMac(string pMacroFileName, out string LastMacroName)
        {
            MACSP_MACRO_HDR idMacro = null;
            int iThisMacroSize;
            string macroText = String.Empty;
            string errtxt;
            ushort prio;
            short codeOfError;
            short errLine;
            string errInfo;
            char[] theMacroFile;

            LastMacroName = String.Empty;

            try
            {
                mac_ReadFile(pMacroFileName, out theMacroFile);
            }
            catch (FileNotFoundException) 
            {
                    throw new CommandProcessorException("SYSERR_OPENFILE_FAILED", 
                        String.Format(VelriLix.Properties.Resources.SYSERR_OPENFILE_FAILED, pMacroFileName));
                       
            }
            /*
             * Compress it by removing white-space (except for
             * quoted strings) and comments
             */
            iThisMacroSize = mac_CompressMacroInPlace(ref theMacroFile, out codeOfError, out errLine,
                                                          out errInfo, 50, true);
            // Size 0 with code 2 means mismatched quotes; size 0 with no error code means nothing
            // was left to load.
            if (iThisMacroSize == 0)
            {
                errtxt = String.Format(VelriLix.Properties.Resources.IDS_CP_MACRO_ERRLINE,
                                       pMacroFileName, errLine, errInfo);
                if (1 == codeOfError)
                {
                    throw new CommandProcessorException("ERR_CP_LINE_TOO_LONG", VelriLix.Properties.Resources.ERR_CP_LINE_TOO_LONG);
                }
                else if (2 == codeOfError)
                {
                    throw new CommandProcessorException("ERR_CP_MISMATCHED_QUOTES", VelriLix.Properties.Resources.ERR_CP_MISMATCHED_QUOTES);
                }
            }

            // ExtractMacroText shrinks iThisMacroSize to the offset of the macro it took, so the
            // loop ends when the first NAME token sits at offset 0.
            while (0 < iThisMacroSize)
            {
                idMacro = null;
                
                /* Add the text to the tag, get its name back */
                ExtractMacroText(theMacroFile, ref iThisMacroSize, out idMacro, out macroText, out prio);

                ParseMacroText(theMacroFile, macroText, idMacro);

                AddMacroToList(macroText, prio, idMacro);

                if (String.Empty == LastMacroName)
                {
                    LastMacroName = macroText;
                }
            }
        }

        private void ParseMacroText(char[] theMacroFile, string pMacroName, MACSP_MACRO_HDR idMacro)
        {
            int lpMacroBody;
            int macroEnd;
            MACSP_MACRO_HDR p;
            ushort lineNumber;
            IF_REC pIfRecord;

            Stack<IF_REC> ifStack = new Stack<IF_REC>();
            Stack<WHILE_REC> whileStack = new Stack<WHILE_REC>();

            p = idMacro;
            lpMacroBody = p.Offset1;
            macroEnd = p.Offset2;
            lineNumber = 0;

            for (; lpMacroBody < macroEnd; lpMacroBody++)
            {
                /* If a blank line (shouldn't be), leave collecting routine */
                if ('\0' == theMacroFile[lpMacroBody])
                {
                    break;
                }

                // At most 14 characters are examined, the length of the longest keyword, clipped
                // at the end of the buffer.
                string inputSlice = new string(theMacroFile, lpMacroBody, Math.Min(g_GenerateSpaceError.Length, theMacroFile.Length - lpMacroBody));
                switch (AnalyzeKeyword(inputSlice))
                {
                    case MacroLogic.IF_STMT:/* IF */

                        AddLineToMacro(theMacroFile, lpMacroBody, lineNumber, p);
                        pIfRecord = new IF_REC();
                        pIfRecord.if_stmt = p.GetLine(lineNumber);
                        pIfRecord.elsefound = false;
                        ifStack.Push(pIfRecord);
                        break;

                    case MacroLogic.ELSE_STMT:
                        // A second ELSE for the same IF is rejected just like an ELSE with no open
                        // IF.
                        pIfRecord = (ifStack.Count > 0) ? ifStack.Pop() : null;
                        if (pIfRecord == null)
                        {
                           throw new CommandProcessorException("ERR_CP_ELSE_WITHOUT_IF",
                                   String.Format(Resources.ERR_CP_ELSE_WITHOUT_IF, pMacroName));
                        }
                        else if (pIfRecord.elsefound)
                        {
                            /* else must have one matching if */
                            throw new CommandProcessorException("ERR_CP_ELSE_WITHOUT_IF",
                                    String.Format(Resources.ERR_CP_ELSE_WITHOUT_IF, pMacroName));
                        }

                        AddLineToMacro(theMacroFile, lpMacroBody, lineNumber, p);
                        pIfRecord.elsefound = true;
                        pIfRecord.else_stmt = p.GetLine(lineNumber);
                        // A false IF condition jumps past the ELSE line into the else branch.
                        pIfRecord.if_stmt.GotoOffset = (ushort)(lineNumber + 1);
                        ifStack.Push(pIfRecord);

                        break;

                    case MacroLogic.ENDIF_STMT:/* ENDIF */
                        pIfRecord = (ifStack.Count > 0) ? ifStack.Pop() : null;

                        if (pIfRecord == null)
                        {
                           throw new CommandProcessorException("ERR_CP_ENDIF_WITHOUT_IF",
                                   String.Format(Resources.ERR_CP_ENDIF_WITHOUT_IF, pMacroName));
                        }

                        AddLineToMacro(theMacroFile, lpMacroBody, lineNumber, p);
                        if (pIfRecord.elsefound)
                        {
                           /* Fix up the ELSE */
                           pIfRecord.else_stmt.GotoOffset = lineNumber;
                        }
                        else
                        {
                           /* only have an IF */
                           pIfRecord.if_stmt.GotoOffset = lineNumber;
                        }
                        break;

                    case MacroLogic.WHILE_STMT:/* WHILE */

                        AddLineToMacro(theMacroFile, lpMacroBody, lineNumber, p);
                        WHILE_REC whileRecord = new WHILE_REC();
                        whileRecord.while_stmt = p.GetLine(lineNumber);
                        whileRecord.uiWhileReturnAddress = lineNumber;
                        whileStack.Push(whileRecord);
                        break;

                    case MacroLogic.ENDWHILE_STMT:  /* ENDWHILE */
                        whileRecord = (whileStack.Count > 0) ? whileStack.Pop() : null;
                        if (whileRecord != null)
                        {
                            AddLineToMacro(theMacroFile, lpMacroBody, lineNumber, p);
                            MACSP_LINE cur_line = p.GetLine(lineNumber);
                            cur_line.GotoOffset = whileRecord.uiWhileReturnAddress;
                            whileRecord.while_stmt.GotoOffset = (ushort)(lineNumber + 1);
                        }
                        else
                        {
                            throw new CommandProcessorException("ERR_CP_ENDWHILE_WITHOUT_WHILE",
                                    String.Format(Resources.ERR_CP_ENDWHILE_WITHOUT_WHILE, pMacroName));
                        }
                        break;

                    case MacroLogic.ON_ERROR_STMT:
                        // Compression has reduced the gap to a single blank, so index 2 turns ON
                        // ERROR into ON_ERROR, the registered command name; GENERATE ERROR becomes
                        // GENERATE_ERROR the same way at index 8.
                        theMacroFile[lpMacroBody + 2] = '_';
                        AddLineToMacro(theMacroFile, lpMacroBody, lineNumber, p);
                        break;

                    case MacroLogic.GENERATE_ERROR_STMT:
                        theMacroFile[lpMacroBody + 8] = '_';
                        AddLineToMacro(theMacroFile, lpMacroBody, lineNumber, p);
                        break;
                    
                    case MacroLogic.NONCONTROL_STMT:    /* NON-CONTROL */

                        AddLineToMacro(theMacroFile, lpMacroBody, lineNumber, p);
                        break;
                }
                lineNumber++;

                /*  Skip a body line's text */
                for (; theMacroFile[lpMacroBody] != 0; ++lpMacroBody)
                {
                }

            }/* End of For loop */


            // error checking

            if (ifStack.Count != 0)
            {
                throw new CommandProcessorException("ERR_CP_IF_WITHOUT_ENDIF",
                   String.Format(Resources.ERR_CP_IF_WITHOUT_ENDIF, pMacroName));
            }

            if (whileStack.Count != 0)
            {
                throw new CommandProcessorException("ERR_CP_WHILE_WITHOUT_ENDWHILE",
                   String.Format(Resources.ERR_CP_WHILE_WITHOUT_ENDWHILE, pMacroName));
            }

            ifStack.Clear();
            whileStack.Clear();
            
        }

       /// <summary>
       /// Appends a line holding the text up to the next NUL and records it as the last line;
       /// ParseMacroText passes consecutive numbers from 0, matching the order lines are added.
       /// </summary>
       private void AddLineToMacro(char[] theMacroFile, 
                                   int iTextOffset,
                                   ushort iLine, 
                                   MACSP_MACRO_HDR pMacro)
        {
            StringBuilder partialLine = new StringBuilder();
            int i = iTextOffset;

            pMacro.AddLine(new MACSP_LINE());
            pMacro.GetLine(iLine).GotoOffset = 0;
            for (; i < theMacroFile.Length; i++)
            {
                if (theMacroFile[i] == '\0')
                {
                    break;
                }
                partialLine.Append(theMacroFile[i]);
            }
       
            pMacro.GetLine(iLine).SetLineOfMacroText(partialLine.ToString());
            pMacro.LastLineOffset = iLine;
        }

        /// <summary>
        /// Takes the last macro in the first pIOsize characters: scans back to the NAME token
        /// counting NULs, reads the name and privilege level, sets Offset1 to the first body line
        /// and Offset2 to the final NUL of the range, and sets pIOsize to the token's offset. Text
        /// before the first NAME line ends up alone in a later call and raises
        /// ERR_CP_MACRO_HAS_NO_NAME.
        /// </summary>
        private void ExtractMacroText(char[] theMacroFile, ref int pIOsize, 
                                      out MACSP_MACRO_HDR pidMacro, 
                                      out string pName, out ushort pPrivLevel)
        {

            int begi, 
                        nulli, 
                        endi;
            MACSP_MACRO_HDR pMacro;

            uint lineCount = 0;
            begi = 0;
            nulli = begi + pIOsize - 1;
            endi = nulli;
            
            for (; nulli > begi && theMacroFile[nulli] != 1; nulli--)
            {
                if (theMacroFile[nulli] == '\0')
                {
                    lineCount++;
                }
            }

            // The count includes the NAME line's own terminator, so one is taken off to leave the
            // number of body lines.
            lineCount--;

            if (theMacroFile[nulli] != 0x01) /* no NAME statement */
            {
                throw new CommandProcessorException("ERR_CP_MACRO_HAS_NO_NAME", VelriLix.Properties.Resources.ERR_CP_MACRO_HAS_NO_NAME);
            }

            pIOsize = nulli - begi;
            nulli++;    /* Next After Name */

            /* parse the rest of the NAME line: name and privilege */
            ParseNameLine(theMacroFile, nulli, out pName, out pPrivLevel);
            for (; theMacroFile[nulli] > 0; nulli++)
            {
                /* skip rest of line */
            }
            nulli++;

            // A NAME line with no body lines after it is rejected.
            if (1 > lineCount)
            {
                throw new CommandProcessorException("ERR_CP_MACRO_HAS_NO_BODY", VelriLix.Properties.Resources.ERR_CP_MACRO_HAS_NO_BODY);
            }
            pidMacro = new MACSP_MACRO_HDR();
            /* Record addr of Begin */
            pMacro = pidMacro;
            pMacro.Offset1 = nulli;

            for (; nulli <= endi; nulli++)
            { /* Skip Lines */
            }
            nulli--;
            /* Record addr of End */
            pMacro.Offset2 = nulli;
        }


        /*
         *  Extracts a macro's name and privilege level from the NAME
         *  statement.  The privilege level follows the name after an
         *  optional comma and defaults to 0.
         */
        private void ParseNameLine(char[] theMacroFile, int lpLine, out string pName, out ushort pLevel)
        {
            // After compression NAME calib, 200 reads as the token then calib, 200, giving CALIB
            // and 200. At most four digits are read, so 12345 gives 1234, and no digits give 0.
            short pc;
            ushort nu;
            char dummyy;
            StringBuilder nameBuf = new StringBuilder();

            /*  Go to name on NAME line */

            for (; ' ' == theMacroFile[lpLine]; lpLine++)
            {}

            for (; theMacroFile[lpLine] != 0 && (' ' != theMacroFile[lpLine] && ',' != theMacroFile[lpLine]); lpLine++)
            {
                nameBuf.Append(Char.ToUpper(theMacroFile[lpLine]));
            }

            pName = nameBuf.ToString();

            /* Parse level after name.  Default to 0 if nothing */
            for (; ' ' == theMacroFile[lpLine]; lpLine++)
            {}

            if (theMacroFile[lpLine] == ',')
            {
                lpLine++;
            }

            for (; ' ' == theMacroFile[lpLine]; lpLine++)
            {}

            nu = 0;
            for (pc = 0; pc < 4 && Char.IsDigit(theMacroFile[lpLine]); lpLine++, pc++)
            {
                dummyy = theMacroFile[lpLine];
                nu = (ushort) ((nu * 10) + (ushort)(dummyy - '0'));
            }
            pLevel = nu;
        }

        /// <summary>
        /// Uses two cursors on one array: offset reads and i writes, never ahead of offset, so the
        /// copy is in place. Leading white space is skipped, lines starting with ! are dropped, a
        /// leading NAME plus white space becomes MACSP_NAME_STMT_TOKEN, blanks and tabs outside
        /// quotes collapse to one blank, a trailing blank is cut, and ! or a line end outside
        /// quotes ends the line. Returns the compressed length, or 0 with code 2 on unbalanced
        /// quotes.
        /// </summary>
        private int mac_CompressMacroInPlace(ref char[] theMacroFile, 
                                     out short pErrorCode, 
                                     out short pLineNumber,
                                     out string pBadInputStr,
                                     int maxlen, 
                                     bool tokenize)
        {
            /*
             * Compresses a macro file in memory: removes comments, blank
             * lines and unwanted white space outside of quotes, leaving
             * exactly one NUL to separate each line of input.  The NAME
             * keyword is replaced by a token character.
             */

            MacroParseStyles parseStyle = MacroParseStyles.NO_STYLE;
            bool inQuotes = false;
            bool badInput = false;
            short quoteDepth = 0;
            short lineno = 0;
            int beginLine = 0;
            pBadInputStr = String.Empty;

            int offset = 0;
            // The last slot, the NUL added by mac_ReadFile, is never read.
            int limit = theMacroFile.Length - 1;
            int beginOffset = offset;
            int i = offset;

            while (offset < limit && !badInput)
            {
                beginLine = i;
                bool commentLine = false;
                bool lineStarted = false;
                bool lineFeedRead = false;

                /* skip leading white space */
                while (offset < limit && !lineStarted && !commentLine && !badInput)
                {
                    theMacroFile[i] = theMacroFile[offset++];

                    switch (theMacroFile[i])
                    {
                        case MACSP_COMMENT:
                            commentLine = true;
                            break;

                        // An apostrophe can only close a backtick quote, so one at the start of a
                        // line is bad input.
                        case MACSP_CLOSING_SINGLE_QUOTE:
                            badInput = true;
                            break;

                        case MACSP_DOUBLE_QUOTE:
                            parseStyle = MacroParseStyles.STYLE_A;
                            inQuotes = true;
                            quoteDepth++;
                            i++;
                            lineStarted = true;
                            break;

                        case MACSP_OPENING_SINGLE_QUOTE:
                            parseStyle = MacroParseStyles.STYLE_B;
                            inQuotes = true;
                            quoteDepth++;
                            i++;
                            lineStarted = true;
                            break;

                        case MACSP_TAB:
                        case MACSP_NEW_LINE:
                        case MACSP_CR:
                        case MACSP_BLANK:
                            break;

                        default:
                            i++;
                            lineStarted = true;
                            break;
                    }
                }

                if (badInput)
                {
                    break;
                }

                if (!commentLine)
                {
                    if (tokenize)
                    {
                        /* replace a leading NAME keyword with a token */
                        int nextCharOffset = offset - 1;
                        // The check needs five characters left, and the fifth must be white space,
                        // so NAMES or NAME, stay ordinary text.
                        if (nextCharOffset + 4 < limit)
                        {
                            char first =  Char.ToUpper(theMacroFile[nextCharOffset    ]) ;
                            char second = Char.ToUpper(theMacroFile[nextCharOffset + 1]) ;
                            char third =  Char.ToUpper(theMacroFile[nextCharOffset + 2]) ;
                            char fourth = Char.ToUpper(theMacroFile[nextCharOffset + 3]) ;

                            char fifth =               theMacroFile[nextCharOffset + 4]  ;

                            if (first == 'N' && second == 'A' 
                               && third == 'M' && fourth =='E'
                               && Char.IsWhiteSpace(fifth) )
                            {
                               nextCharOffset += 1 + 4;
                               offset = nextCharOffset;
                               // The N already copied is overwritten with the token, and reading
                               // resumes after NAME and the white-space character that follows it.
                               theMacroFile[i-1] = MACSP_NAME_STMT_TOKEN;
                            }
                        }
                    }

                    bool endOfLine = false;
                    while (offset < limit && !endOfLine && !badInput)
                    {
                        theMacroFile[i] = theMacroFile[offset++];

                        switch (theMacroFile[i])
                        {
                            case MACSP_DOUBLE_QUOTE:
                                if (parseStyle == MacroParseStyles.NO_STYLE)
                                {
                                    parseStyle = MacroParseStyles.STYLE_A;
                                }
                                // Double quotes toggle only when no backtick quote is open, so
                                // inside a backtick quote a double quote is ordinary text.
                                if (parseStyle == MacroParseStyles.STYLE_A)
                                {
                                    inQuotes = !inQuotes;
                                    if (inQuotes)
                                    {
                                        quoteDepth++;
                                    }
                                    else
                                    {
                                        quoteDepth--; 
                                        parseStyle = MacroParseStyles.NO_STYLE;
                                    }
                                }
                                i++;
                                break;

                            case MACSP_OPENING_SINGLE_QUOTE:
                                if (parseStyle == MacroParseStyles.NO_STYLE)
                                {
                                    parseStyle = MacroParseStyles.STYLE_B;
                                }
                                // Backtick quotes nest: each opening raises the depth and the
                                // quote closes when the depth falls back to zero, so `a `b' c' is
                                // one quoted run.
                                if (parseStyle == MacroParseStyles.STYLE_B)
                                {
                                    quoteDepth++;
                                    inQuotes = true;
                                }
                                i++;
                                break;

                            case MACSP_CLOSING_SINGLE_QUOTE:
                                if (parseStyle == MacroParseStyles.NO_STYLE)
                                {
                                    // An apostrophe outside any quote is bad input; inside double
                                    // quotes it is ordinary text.
                                    badInput = true;
                                    break;
                                }
                                if (parseStyle == MacroParseStyles.STYLE_B)
                                {
                                   quoteDepth--;
                                   if (quoteDepth == 0)
                                   {
                                      inQuotes = false;
                                      parseStyle = MacroParseStyles.NO_STYLE;
                                   }
                                }

                                i++;
                                break;

                            case MACSP_NEW_LINE:
                            case MACSP_CR:
                            case MACSP_COMMENT:
                                // Inside quotes, line-end characters and ! are kept as text.
                                if (inQuotes)
                                {
                                    i++;
                                }
                                else
                                {
                                    // lineFeedRead records that the newline itself was consumed,
                                    // so the skip below does not eat the following line.
                                    lineFeedRead = theMacroFile[i] == MACSP_NEW_LINE;
                                    /* kill a trailing blank */
                                    if (theMacroFile[i-1] == ' ')
                                    {
                                        i--;
                                    }
                                    endOfLine = true;
                                }
                                break;

                            case MACSP_TAB:
                            case MACSP_BLANK:
                                if (inQuotes)
                                {
                                    i++;
                                }
                                else if (theMacroFile[i-1] != ' ') /* crush back-to-back whitespace */
                                {           
                                    theMacroFile[i] = ' ';    /* mapped to blanks */
                                    i++;
                                }
                                break;

                            default:
                                i++;
                                break;
                        }
                    }

                    if (badInput)
                    {
                        break;
                    }

                    lineno++;
                    // Each kept line ends in exactly one NUL, the separator later stages scan for.
                    theMacroFile[i++] = '\0'; 
                    // A quote still open at the end of a line is an error: quoted text cannot span
                    // lines.
                    if (parseStyle != MacroParseStyles.NO_STYLE)
                    {
                        badInput = true;
                        break;
                    }
                }

                /* eat rest of line, unless its line feed was already read */
                if (!lineFeedRead)
                {
                    // Skips the rest of a comment line, or whatever follows a ! in a code line, up
                    // to and past the newline.
                    for (; offset < limit && theMacroFile[offset] != '\n'; offset++)
                    {}

                    offset++;
                }
                // One further line-end character is skipped as well; any blank lines left are
                // dropped by the leading white-space loop.
                if (offset < limit)
                {
                    if (theMacroFile[offset] == '\n' || theMacroFile[offset] == '\r')
                    {
                        offset++;
                    }
                }
                // Only when not tokenizing is each line's NUL turned back into a CR LF pair.
                if ((!tokenize) && (i != beginOffset))
                {
                   if (theMacroFile[i-1] == 0)
                   {
                      /* Replace current \0 with a carriage return */
                      theMacroFile[i-1] = '\r';

                      if (i < limit)
                         theMacroFile[i++] = '\n';
                   }
                }
            }

            // The returned text holds up to maxlen characters from the start of the offending
            // line, for the error message.
            if (badInput)
            {
                pErrorCode = 2;
                pLineNumber = lineno;
                i++;                       /* Go past \0 */
                theMacroFile[i++] = '\0';
                pBadInputStr = new string (theMacroFile, beginLine, Math.Min(maxlen, theMacroFile.Length - beginLine));
                return 0;
            }

            /* return size of macro */
            pErrorCode = NO_ERROR;
            pLineNumber = lineno;
            return (int) (i - beginOffset);
        }

        /*
         *  This routine loads a new macro descriptor into the macro list.
         */
        private void AddMacroToList(string pName, ushort PrivLevel, MACSP_MACRO_HDR  idMacro)
        {
            // The name must start with a letter or an underscore. A macro of the same name is
            // replaced unless it is on the active macro stack, which raises ERR_CP_MACRO_IN_USE.
            CP_MACRO p;
 
            string key = pName.ToUpper();
            if (pName.Length == 0 || (!(Char.IsLetter(pName[0]) || pName[0] == '_')))
            {
                throw new CommandProcessorException("ERR_CP_BAD_MACRO_NAME", VelriLix.Properties.Resources.ERR_CP_BAD_MACRO_NAME);
            }

            bool inHashTable = m_MacroList.TryGetValue(key, out p);

            if (inHashTable)
            {
                if (m_MacStack.IsMacroOnStack(p.idMacro))
                {
                    /* Trying to replace--and its on the active stack... */
                    throw new CommandProcessorException("ERR_CP_MACRO_IN_USE", String.Format(VelriLix.Properties.Resources.ERR_CP_MACRO_IN_USE, p.name));
                }
            }

            p = new CP_MACRO();

            p.name = key;
            p.idMacro = idMacro;
            p.PrivLevel = PrivLevel;
            p.sTagCount = 0;
            m_MacroList[p.name] = p;
        }

   /*
    *  Loads a macro file into memory as a character array.
    */
   private bool mac_ReadFile(string pMacroFileName, out char[] theMacroFile)
   {
         // The array is sized by byte length plus one NUL that ends the text, so a last line
         // without a line end keeps its last character; for multibyte encodings fewer chars are
         // read and the tail stays NUL.
         FileStream hFile = new FileStream(pMacroFileName, FileMode.Open, FileAccess.Read);
        
         StreamReader rd = new StreamReader(hFile) ;
         theMacroFile = new Char[hFile.Length + 1];
         rd.ReadBlock(theMacroFile, 0, (int) hFile.Length);         
         rd.Close(); 
         return true; 
   }

        /// <summary>
        /// Only a name containing no slash or backslash gets the _EXEPATH$ prefix, joined without a
        /// separator, so the variable has to end with one. When _EXEPATH$ is undefined the name is
        /// used unchanged.
        /// </summary>
        private static void PrependExePath(CommandProcessor pCP, string pInput, out string pOutput)
        {
            pOutput = pInput;

            for (int i = 0, I = pInput.Length; i < I; ++i) 
            {
               if(pInput[i] == '\\' || pInput[i] == '/') 
               {
                  return;
               }
            }

            string envVar;
            pCP.TryGetString("_EXEPATH$", out envVar);
            if (envVar == null) 
            {
                return ;
            }

            pOutput = envVar;
            pOutput = pOutput + pInput;
        }

        /// <summary>
        /// Records the current line, the ON_ERROR line itself, in the top frame; nothing after the
        /// keyword runs now, and FillFromOnerrorBuffer runs that remainder when an error occurs.
        /// </summary>
        public static void cp_command_on_error(CCpClient pCpClient, string strCommandLine)
        {

            ushort onErrorLocation;
            CommandProcessor pCP = pCpClient.m_pCP;
            if (!pCP.IsMacroRunning())
            {
                throw new CommandProcessorException("ERR_CP_MACRO_ONLY",
                    String.Format(VelriLix.Properties.Resources.IDS_CP_MACRO_ONLY, "ON_ERROR"));
            }

            onErrorLocation = pCP.m_MacStack.GetCurrentLineOffset();
            pCP.m_MacStack.SetOnErrorOffset(onErrorLocation);
        }

        /// <summary>
        /// Removes the named macros or variables, with or without commas between names. A macro
        /// that is the one now running is popped and removed; one deeper on the stack cannot be
        /// removed. Other names are variables: an underscore name is refused while m_iVarLock is
        /// zero or more, and an unknown variable only produces a message.
        /// </summary>
        public static void cp_command_remove(CCpClient pCpClient, string strCommandLine)
        {
            string removeName;
            string iostate;
            Parse pParse = new Parse(pCpClient);
            CommandProcessor pCP = pCpClient.m_pCP;
            pParse.SetInputLine(strCommandLine);
            pParse.GetToken();  /* Seed token pump for scanning */
            pParse.Advance();  /* get rid of REMOVE */

            while (true)
            {
                pParse.GetToken();
                if (pParse.CurrTokenType() == EOL)
                {
                    break;
                }

                if (pParse.CurrTokenType() != SYMBOL)
                {
                    throw new CommandProcessorException("ERR_CP_MUST_GIVE_NAME",
                        VelriLix.Properties.Resources.ERR_CP_MUST_GIVE_NAME);
                }
                removeName = pParse.CurrTokStringValue();
                pParse.Advance();  /* Set up ptr to next token */
                pParse.GetToken();
                if (pParse.CurrTokenType() == COMMA)
                {
                    pParse.Advance();   /* EAT UNUSED COMMA */
                    pParse.GetToken();
                }

                // Macro names are stored in upper case, so the name is upper-cased before lookup
                // and is passed to DelVariable that way as well.
                removeName = removeName.ToUpper();

                CP_MACRO macroRemovalTarget;  
                bool removingAMacro = pCP.m_MacroList.TryGetValue(removeName, out macroRemovalTarget);

                if (removingAMacro)
                {
                    MACSP_MACRO_HDR idMac = pCP.m_MacStack.GetTopMacro();
                    if (macroRemovalTarget.idMacro == idMac)
                    {
                        /* Remove the macro representation in memory */
                        iostate = String.Format(VelriLix.Properties.Resources.IDS_CP_REMMACRO, removeName);
                        pCP.PutMsg(CPMessageType.MT_INFO, iostate);

                        // Popping first means the removed macro's remaining lines never run.
                        pCP.m_MacStack.Pop(pCP.m_GlobalEcho);

                        pCP.m_MacroList.Remove(removeName);
                    }
                    else
                    {
                        if (pCP.m_MacStack.IsMacroOnStack(macroRemovalTarget.idMacro))
                        {
                            /* And its on the active stack... */
                            throw new CommandProcessorException("ERR_CP_MACRO_IN_USE",
                                        String.Format(VelriLix.Properties.Resources.ERR_CP_MACRO_IN_USE, removeName));
                        }

                        pCP.m_MacroList.Remove(removeName);
                        iostate = String.Format(VelriLix.Properties.Resources.IDS_CP_REMMACRO, removeName);

                            pCP.PutMsg(CPMessageType.MT_INFO, iostate);
                    }

                }
                else // explicitly attempting to remove a variable
                {                
                    if (removeName[0] == '_' && pCP.m_iVarLock >= 0)
                    {
                        throw new CommandProcessorException("ERR_CP_RESERVED_VAR_NAME",
                                   String.Format( VelriLix.Properties.Resources.ERR_CP_RESERVED_VAR_NAME, removeName));
                    }

                    if (! pCP.DelVariable(removeName))
                    {
                        iostate = String.Format(VelriLix.Properties.Resources.ERR_CP_UNDEFINED_SYMBOL, removeName);
                        pCP.PutMsg(CPMessageType.MT_INFO, iostate);
                    }
                    else
                    {
                        iostate = String.Format(VelriLix.Properties.Resources.IDS_CP_REMVARIABLE, removeName);
                        pCP.PutMsg(CPMessageType.MT_INFO, iostate);
                    }
                }
            } 
        }

        /// <summary>
        /// Ends the top macro. Text after RETURN is thrown as typeahead, so RETURN x = 1 runs x = 1
        /// after the pop, in the caller's scope.
        /// </summary>
        public static void cp_command_return(CCpClient pCpClient, string strCommandLine)
        {
            string cmds;
            Parse pParse = new Parse(pCpClient);
            CommandProcessor pCP = pCpClient.m_pCP;
            pParse.SetInputLine(strCommandLine);
            pParse.GetToken();
            pParse.Advance();

            if (!pCpClient.m_pCP.IsMacroRunning())
            {
                throw new CommandProcessorException("ERR_CP_MACRO_ONLY",
                    String.Format(VelriLix.Properties.Resources.IDS_CP_MACRO_ONLY, "RETURN"));
            }
            pCP.m_MacStack.Pop(pCP.m_GlobalEcho);
            pCP.m_EraseMsgLine = false;
            pParse.GetToken(); /* anything after RETURN is run as a command */
            if (pParse.CurrTokenType() != EOL)
            {
                cmds = pParse.GetInputLine();
                throw new CommandProcessorException("ERR_CP_USE_TYPEAHEAD", cmds);
            }
        } /* cp_command_return */


        /// <summary>
        /// Same shape as IF with an optional DO: a zero condition jumps past ENDWHILE, otherwise
        /// the body runs and ENDWHILE jumps back to this line.
        /// </summary>
        public static void cp_command_while(CCpClient pCpClient, string strCommandLine)
        {
            double retValue;
            string pLine;
            bool error = false;

            Parse pParse = new Parse(pCpClient);
            CommandProcessor pCP = pCpClient.m_pCP;

            pParse.SetInputLine(strCommandLine);
            pParse.GetToken();      /* Seed the token pump for scanning */
            pParse.Advance();       /* eat the WHILE token */

            if (!pCpClient.m_pCP.IsMacroRunning())
            {
                throw new CommandProcessorException("ERR_CP_MACRO_ONLY",
                    String.Format(VelriLix.Properties.Resources.IDS_CP_MACRO_ONLY, "WHILE"));
            }

            pParse.ScalarExprAnalyze(out retValue);

            /* an optional "DO" may follow the condition */
            pParse.GetToken();
            if (pParse.CurrTokenType() == SYMBOL)
            {
                if (String.Compare(pParse.CurrTokStringValue(), "DO", StringComparison.OrdinalIgnoreCase) != 0)
                {
                    error = true;
                }

                if (!error)
                {
                    /* symbol is "DO", */
                    pParse.Advance(); /* skip over the DO symbol */
                    pParse.GetToken();
                    if (pParse.CurrTokenType() != EOL)
                    {
                        error = true;
                    }
                }
            }
            else if (pParse.CurrTokenType() != EOL)
            {
                error = true;
            }

            if (error)
            {
                pLine = pParse.GetInputLine();
                throw new CommandProcessorException("ERR_CP_UNEXPECTED_CHARS", 
                                String.Format(VelriLix.Properties.Resources.ERR_CP_UNEXPECTED_CHARS, pLine));
            }

            if (0.0 == retValue)
            {
                /* get location info */
                pCP.UseGotoOffset();
            }
            pCP.m_EraseMsgLine = false;
        }                              

        #endregion
    }
}
