/*
 * Pins the HResult of each RapidControl exception type. RCControlException takes one HResult per
 * RCActions value, whichever constructor is used; RCFatalException keeps one value across its
 * three constructors, and RCNotImplementedException has its own.
 */
using System;
using Agilent.RapidControl;
using Xunit;

namespace Tests.RapidControl
{
	public class ExceptionTests
	{
		/// <summary>
		/// Each row binds one action to its code, so any change to that mapping breaks its row.
		/// </summary>
		[Theory]
		[InlineData(RCControlException.RCActions.LogAndAbortSequence, unchecked((int)0x8A001001))]
		[InlineData(RCControlException.RCActions.LogAndAbortCurrentRunOnly, unchecked((int)0x8A001002))]
		[InlineData(RCControlException.RCActions.LogAndAbortSequenceAfterRunCompletes, unchecked((int)0x8A001003))]
		[InlineData(RCControlException.RCActions.LogWarningMessage, unchecked((int)0x8A001004))]
		[InlineData(RCControlException.RCActions.LogInformationMessage, unchecked((int)0x8A001005))]
		[InlineData(RCControlException.RCActions.LogDataAuditTrailEntry, unchecked((int)0x8A001006))]
		public void ControlExceptionCarriesItsActionAsHResult(RCControlException.RCActions action, int hresult)
		{
			var inner = new InvalidOperationException("inner");
			Assert.Equal(hresult, new RCControlException(action, "msg").HResult);
			var wrapped = new RCControlException(action, "msg", inner);
			Assert.Equal(hresult, wrapped.HResult);
			// The message is the given text, a newline, then the inner exception's message.
			Assert.Equal("msg\ninner", wrapped.Message);
			// The action-and-inner constructor, which takes no message, still keeps the inner
			// exception.
			Assert.Same(inner, new RCControlException(action, inner).InnerException);
		}

		[Fact]
		public void FatalAndNotImplementedHaveTheirHResults()
		{
			Assert.Equal(unchecked((int)0x8A002001), new RCFatalException("x").HResult);
			Assert.Equal(unchecked((int)0x8A002001), new RCFatalException("x", new Exception("y")).HResult);
			Assert.Equal(unchecked((int)0x8A002001), new RCFatalException(new Exception("y")).HResult);
			Assert.Equal(unchecked((int)0x80000001), new RCNotImplementedException().HResult);
		}
	}
}
