/*
 * Lists the action codes that LogErrorEventHandler passes with an error message. Each nonzero
 * member has its top bit set, so its value is negative when read as an int.
 */
namespace Agilent.RapidControl
{
	public enum ELogErrorCodes 
	{
		eUnknown = 0,
		/// <summary>
		/// unchecked is required because 0x8A001001 is larger than int.MaxValue; the cast keeps the
		/// bits and gives a negative int. This member and the five after it have the same values as
		/// RCActions members.
		/// </summary>
		eLogAndAbortSequence = unchecked((int)0x8A001001),			// SERVER_ERROR,RC_ACTIONS_FACILITY_CODE,1,1,RC_ACTIONS_LOG_AND_ABORT_SEQUENCE
		eLogAndAbortCurrentRunOnly = unchecked((int)0x8A001002),		// SERVER_ERROR,RC_ACTIONS_FACILITY_CODE,1,2,RC_ACTIONS_LOG_AND_ABORT_CURRENT_RUN_ONLY
		eLogAndAbortSequenceAfterRunCompletes = unchecked((int)0x8A001003),	// SERVER_ERROR,RC_ACTIONS_FACILITY_CODE,1,3,RC_ACTIONS_LOG_AND_ABORT_SEQUENCE_AFTER_RUN_COMPLETES
		eLogWarningMessage = unchecked((int)0x8A001004),			// SERVER_ERROR,RC_ACTIONS_FACILITY_CODE,1,4,RC_ACTIONS_LOG_WARNING_MESSAGE
		eLogInformationMessage = unchecked((int)0x8A001005),		// SERVER_ERROR,RC_ACTIONS_FACILITY_CODE,1,5,RC_ACTIONS_LOG_INFORMATION_MESSAGE
		eLogDataAuditTrailEntry = unchecked((int)0x8A001006),		// SERVER_ERROR,RC_ACTIONS_FACILITY_CODE,1,6,RC_ACTIONS_LOG_DATA_AUDIT_TRAIL_ENTRY
		/// <summary>
		/// This is the only code here without a matching RCActions member, so RCControlException
		/// cannot carry it as its HResult.
		/// </summary>
		eLogAndStopCurrentRun = unchecked((int)0x8A001007),		    // SERVER_ERROR,RC_ACTIONS_FACILITY_CODE,1,7,RC_ACTIONS_LOG_AND_STOP_CURRENT_RUN
	}
}
