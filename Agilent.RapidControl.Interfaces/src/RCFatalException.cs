/*
 * Defines an ApplicationException for fatal errors. Each of its three constructors sets the same
 * fixed HResult and builds its message in the same way as RCControlException.
 */
using System;

namespace Agilent.RapidControl
{
	public class RCFatalException : ApplicationException 
	{
		public RCFatalException( string strErrorMessage )
			:base(strErrorMessage)
		{
			HResult = unchecked((int)0x8A002001);// SERVER_ERROR, RC_GENERAL_FACILITY_CODE,  RC_GENERAL_FATAL_ERROR 
		}
		/// <summary>
		/// The message is strErrorMessage, then a newline, then ex.Message. A null ex throws
		/// NullReferenceException before the base constructor runs.
		/// </summary>
		public RCFatalException( string strErrorMessage, Exception ex )
			:base(strErrorMessage + "\n" + ex.Message , ex)
		{
			HResult = unchecked((int)0x8A002001);// SERVER_ERROR, RC_GENERAL_FACILITY_CODE,  RC_GENERAL_FATAL_ERROR 
		}
		public RCFatalException( Exception ex )
			:base(ex.Message, ex)
		{
			HResult = unchecked((int)0x8A002001);// SERVER_ERROR, RC_GENERAL_FACILITY_CODE,  RC_GENERAL_FATAL_ERROR 
		}
	}
}
