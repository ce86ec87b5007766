/*
 * Checks the injector list kept by RCInjectionInfo through its IRCInjectionInfo interface, and how
 * RCDriverDataOptions gives either its own mode and scope or those of an options object placed in
 * m_Options.
 */
using Agilent.RapidControl;
using Agilent.RapidControl.Types;
using Agilent.RapidControl.DataInterfaces;
using Xunit;

namespace Tests.RapidControl
{
	public class DataClassTests
	{
		[Fact]
		public void InjectionListAddsCopiesAndClears()
		{
			IRCInjectionInfo info = new RCInjectionInfo();
			var first = new RCInjectorType { InjectorTypeID = "Front", Injection = new RCInjectionType { InjectionVial = "1", InjectionVolume = 1.0 } };
			var second = new RCInjectorType { InjectorTypeID = "Back" };
			Assert.True(info.Injectors_Add(first));
			// Injectors hands back a snapshot: this one still holds one entry after the second
			// add.
			IRCInjectorType[] before = info.Injectors;
			Assert.True(info.Injectors_Add(second));
			// Null is refused with false and is not counted, so the count stays 2.
			Assert.False(info.Injectors_Add(null));

			Assert.Equal(2, info.Injectors_GetCount());
			Assert.Single(before);
			IRCInjectorType got;
			// GetAt is zero-based; an index past the end or below zero yields null instead of
			// throwing.
			info.Injectors_GetAt(1, out got);
			Assert.Same(second, got);
			info.Injectors_GetAt(2, out got);
			Assert.Null(got);
			info.Injectors_GetAt(-1, out got);
			Assert.Null(got);

			info.Injectors_Clear();
			Assert.Equal(0, info.Injectors_GetCount());
			info.Injectors_GetAt(0, out got);
			Assert.Null(got);
			Assert.True(info.Injectors_Add(first));
			Assert.Equal(1, info.Injectors_GetCount());
		}

		private class ForwardedOptions : RCDriverDataOptions
		{
			/// <summary>
			/// Setting the protected m_Options makes Mode and Scope come from the wrapped object.
			/// </summary>
			public ForwardedOptions(IRCDriverDataOptions inner) { m_Options = inner; }
		}

		[Fact]
		public void DriverDataOptionsGiveTheirOwnOrForwardedModeAndScope()
		{
			var own = new RCDriverDataOptions(EDriverDataMode.eReadWrite, EDriverDataScope.ePublic);
			Assert.Equal(EDriverDataMode.eReadWrite, own.Mode);
			Assert.Equal(EDriverDataScope.ePublic, own.Scope);
			Assert.Equal(EDriverDataScope.ePrivate, new RCDriverDataOptions().Scope);

			var forwarded = new ForwardedOptions(new RCDriverDataOptions(EDriverDataMode.eRead, EDriverDataScope.ePublic));
			Assert.Equal(EDriverDataMode.eRead, forwarded.Mode);
			Assert.Equal(EDriverDataScope.ePublic, forwarded.Scope);
		}
	}
}
