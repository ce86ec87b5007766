using System;


namespace Agilent.MassSpectrometry.MSDChem
{
   /// <summary>
   /// This code snippet replicates the bit-field declarations in <code>CPSTRUCT.H</code>.
   /// </summary>
   [Flags]
   public enum CPLogFlags : ushort
   {
      /// <summary>
      /// The high bit is the master on/off switch. The low bits choose the categories, so 0x8003
      /// logs commands and messages.
      /// </summary>
      CP_LOG_ON = 0x8000,
      CP_LOG_CMDS = 0x0001,
      CP_LOG_MSGS = 0x0002,
      CP_LOG_ERRS = 0x0004,
      CP_LOG_INFO = 0x0008,
      CP_LOG_INFOS = CP_LOG_INFO
   }

   /// <summary>
   /// Return value from <c>CPHandleMacroCommandLine</c>.
   /// An enumeration for dispatching a new command line, either as a macro call
   /// or a new command.
   /// The routine returns the matched code.  
   /// </summary>
   public enum CPMatchCode : ushort
   {
      CPMAIN_NOTCMDMAC = 0,
      CPMAIN_COMMAND = 1,
      CPMAIN_MACRO = 2
   }

   public enum CPMessageType : ushort
   { 
      MT_INFO = 0,
      /// <summary>
      /// MT_FORCEINFO is always shown; the other codes only when echo is on.
      /// </summary>
      MT_FORCEINFO = 9,

      /// <summary>
      /// The plug-ins' names for a plain message, shown like MT_INFO (only when echo is on).
      /// </summary>
      CP_MT_NORMAL = 1,
      MESSAGE = 2,
      CPMSG_INFO = 3,
      CPMSG_NORMAL = 4,
      CP_PUTMSG_NORMAL = 5,
      CPMessageTypeMessage = 6,
      cpmsgINFORMATION = 7,
      CP_MT_BRIEF = 8,

      /// <summary>
      /// Immediate output (PRINT), always shown like MT_FORCEINFO.
      /// </summary>
      CPMT_IMMED = MT_FORCEINFO
   }

   /// <summary>
   /// Command Style enumeration, to be used in <see cref="CP_COMMANDDEF"/> and
   /// <see cref="CP_ALTERNATECOMMAND"/>
   /// </summary>
   public enum CPCommandStyle : ushort
   {
      CP_OLDSTYLEPARAMS = 0,
      CP_NEWSTYLEPARAMS,
      CP_OVERLOADABLE,
      CP_LONGARGS_ONLY,

      /// <summary>
      /// The plug-ins' names for the styles above.
      /// </summary>
      OLD_STYLE = CP_OLDSTYLEPARAMS,
      NEW_STYLE = CP_NEWSTYLEPARAMS,
      OVERLOADED_STYLE = CP_OVERLOADABLE,
      CHARTED_STYLE = CP_LONGARGS_ONLY,
      CP_STYLE_EXTERNALLY_MARKED = CP_NEWSTYLEPARAMS,
      CP_STYLE_INTERNALLY_MARKED = CP_OVERLOADABLE
   }

   public delegate void CP_UNOPHANDLER( CCpClient pCpClient, OBJ_BASECLASS operand1, out OBJ_BASECLASS ppResult );
   public delegate void CP_BINOPHANDLER( CCpClient pCpClient, OBJ_BASECLASS operand1, OBJ_BASECLASS operand2, out OBJ_BASECLASS ppResult );
   public delegate void CP_FUNCTIONHANDLER( CCpClient pCpClient, OBJ_BASECLASS[] args, out OBJ_BASECLASS ppResult );
   public delegate void CP_COMMANDHANDLER( CCpClient pCpClient, OBJ_BASECLASS[] args );
   public delegate void CP_OLDCOMMANDHANDLER( CCpClient pCpClient, string strCommandLine );

   /// <summary>
   /// Expected Actions after executing a command. Used in the <see cref="CommandProcessor"/> class.
   /// </summary>
   public enum CPNextAction : ushort
   {
      NO_CMD_TO_DO = 0,
      /// <summary>
      /// The numeric values are fixed, so existing ones should not be renumbered.
      /// </summary>
      NEXT_MACRO_LINE = 1, // a macro is running
      TYPEAHEAD_BUFFER = 2, // between commands, characters in the type-ahead buffer
      ONERROR_BUFFER = 3, // between commands, characters in the onerror buffer
      UNTRAPPED_ERROR = 4 // an error in a macro with an untrapped error
   }

   /// <summary>
   /// Codes for interrupting command processor.
   /// </summary>
   public enum InterruptAction : ushort
   {
      /// <summary>
      /// No interrupt execution.
      /// </summary>
      None,

      /// <summary>
      /// Stop execution of the command, in the CP_LoopMain loop.
      /// </summary>
      StopExecution,

      /// <summary>
      /// Perform variable assignment from another thread, in the CP_LoopMain loop.
      /// </summary>
      AsynchronousVariableAssignment
   }

   /// <summary>
   /// Codes for MDI Windows Operations
   /// </summary>
   public enum CPMDIChildOpCodes : int
   {
      Create = 0,
      Minimize = 1,
      Restore = 2
   }

   public enum CPMainWindowOpCodes : int
   {
      Close = 0,
      Minimize = 1,
      Maximize = 2,
      Restore = 3
   }

   /// <summary>
   /// Raised with the new variable value as the first argument.
   /// </summary>
   public delegate void CPVariableChangedEventHandler( object value, CPVariableChangedEventArgs e );

   /// <summary>
   /// An entry of the macro call stack.
   /// </summary>
   public class CP_MAC_STK_ENTRY
   {
      public MACSP_MACRO_HDR idMacro;
      public bool LocalEcho;
      public CSymbolTable pLocalSymbols;
      public CPbnList pPbnParameters;

      /// <summary>
      /// Offsets are ushort, so a line offset must fit within 0 to 65535.
      /// </summary>
      public ushort currentLineOffset;
      public ushort nextLineOffset;

      /// <summary>
      /// 65535, the ushort maximum, is the starting value, which leaves it outside the offsets a
      /// line normally uses.
      /// </summary>
      public ushort OnErrOffset = 65535;
   }

   /// <summary>
   /// A class to identify CP Clients.
   /// </summary>
   public class CCpClient
   {
	   /// <summary>
	   /// The command processor does not interpret this value. It is stored for the launcher's own
	   /// use.
	   /// </summary>
	   public object m_dwData; // Arbitrary data that the Command Processor launcher may use
	   public CommandProcessor m_pCP;
      /// <summary>
      /// Starts as an empty string, not null, so GetModuleFileName never returns null unless it is
      /// set to null internally.
      /// </summary>
      internal string strModuleFileName = string.Empty;

      public CCpClient( CommandProcessor pCP )
      {
         m_pCP = pCP;
      }

      public string GetModuleFileName()
      {
         return strModuleFileName;
      }
   }
}
