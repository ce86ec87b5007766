/*
 * Defines an exception with an empty message whose HResult is the E_NOTIMPL value noted beside it.
 */
namespace Agilent.RapidControl
{
	public class RCNotImplementedException : System.ApplicationException 
	{
		public RCNotImplementedException()
			:base("")
		{
			HResult = unchecked((int)0x80000001);		// E_NOTIMPL
		}
	}
}
