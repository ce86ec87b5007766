/*
 * Defines an ApplicationException whose HResult carries an RCActions code. The catcher can read
 * that code to decide how to treat the error.
 */
namespace Agilent.RapidControl
{
	public class RCControlException : System.ApplicationException 
	{
		/// <summary>
		/// The values match ELogErrorCodes members one to six, with the same bits; there is no
		/// counterpart for eLogAndStopCurrentRun.
		/// </summary>
		public enum RCActions
			{
			LogAndAbortSequence = unchecked((int)0x8A001001),		// SERVER_ERROR,RC_ACTIONS_FACILITY_CODE,1,1,RC_ACTIONS_LOG_AND_ABORT_SEQUENCE
			LogAndAbortCurrentRunOnly = unchecked((int)0x8A001002),		// SERVER_ERROR,RC_ACTIONS_FACILITY_CODE,1,2,RC_ACTIONS_LOG_AND_ABORT_CURRENT_RUN_ONLY
			LogAndAbortSequenceAfterRunCompletes = unchecked((int)0x8A001003),		// SERVER_ERROR,RC_ACTIONS_FACILITY_CODE,1,3,RC_ACTIONS_LOG_AND_ABORT_SEQUENCE_AFTER_RUN_COMPLETES

			LogWarningMessage = unchecked((int)0x8A001004),			// SERVER_ERROR,RC_ACTIONS_FACILITY_CODE,1,4,RC_ACTIONS_LOG_WARNING_MESSAGE
			LogInformationMessage = unchecked((int)0x8A001005),		// SERVER_ERROR,RC_ACTIONS_FACILITY_CODE,1,5,RC_ACTIONS_LOG_INFORMATION_MESSAGE
			LogDataAuditTrailEntry = unchecked((int)0x8A001006),	// SERVER_ERROR,RC_ACTIONS_FACILITY_CODE,1,6,RC_ACTIONS_LOG_DATA_AUDIT_TRAIL_ENTRY

			};

		public RCControlException(RCActions lActionCode, string strErrorMessage )
			:base(strErrorMessage)
		{
			// The enum converts to its underlying int, so HResult gets the negative value of the
			// code.
			HResult = (int)lActionCode;
		}
		/// <summary>
		/// The message joins both texts with a newline. For example, "Pump timeout" and an inner
		/// message "Port closed" give "Pump timeout\nPort closed". A null ex throws
		/// NullReferenceException when its Message is read.
		/// </summary>
		public RCControlException( RCActions lActionCode, string strErrorMessage, System.Exception ex )
			:base(strErrorMessage + "\n" + ex.Message , ex)
		{
			HResult = (int)lActionCode;
		}
		/// <summary>
		/// Reuses the inner exception's message unchanged, so the same null rule applies.
		/// </summary>
		public RCControlException( RCActions lActionCode, System.Exception ex )
			:base(ex.Message, ex)
		{
			HResult = (int)lActionCode;
		}
	}
}
