/*
 * Exercises the interop bridge controls that host a driver from RapidControlDriver.dll, which sits
 * beside the test binaries. A bridge loads a driver class by file and full type name with
 * CreateRCObject. Where the driver UI must sit in a window, the handle of a shown Form goes to
 * InitControl. HostSink objects advised on a bridge collect each relayed call as a text line, and
 * the tests trigger those calls by clicking the driver UI's "Raise events" button, so sinks are
 * advised before the click.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Agilent.RapidControl.RCNetCOMInterop;
using RapidControlHost;
using Xunit;

namespace Tests.RapidControl
{
	public class BridgeTests
	{
		/// <summary>Absolute, since the test runner may shadow-copy the bridge dll away from its folder.</summary>
		private static readonly string DriverFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RapidControlDriver.dll");

		/// <summary>Presses the "Raise events" button of the embedded driver UI, as a user would.</summary>
		private static void PressRaiseEvents(Control bridge)
		{
			// Find searches all nested children, including the driver's embedded UI; Single fails
			// the test if that button is missing or appears twice.
			Button button = bridge.Controls.Find("raiseEventsButton", true).OfType<Button>().Single();
			button.PerformClick();
		}

		[Fact]
		public void CreateRCObjectLoadsTheDriverByFileAndClass()
		{
			using (var bridge = new StatusUI())
			{
				Assert.True(bridge.CreateRCObject(DriverFile, "RapidControlDriver.StatusDriver"));
				Assert.Equal("RapidControlDriver.StatusDriver", bridge.Interface.GetType().FullName);
				// The driver object itself is the bridge's first child control.
				Assert.Same(bridge.Interface, bridge.Controls[0]);
			}
			using (var bridge = new StatusUI())
			{
				// An unknown class in an existing file returns false and leaves Interface null,
				// while a missing file throws FileNotFoundException instead.
				Assert.False(bridge.CreateRCObject(DriverFile, "RapidControlDriver.NoSuchDriver"));
				Assert.Null(bridge.Interface);
				Assert.Throws<FileNotFoundException>(() => bridge.CreateRCObject("NoSuchDriver.dll", "X"));
			}
		}

		[Fact]
		public void InitControlEmbedsTheDriverUiInTheHostWindowAndDestroyControlReleasesIt()
		{
			using (var form = new Form())
			using (var bridge = new PretreatUI())
			{
				// The form is shown first because a control's Visible reads false while its parent
				// form is hidden.
				form.Show();
				Assert.True(bridge.CreateRCObject(DriverFile, "RapidControlDriver.StatusDriver"));
				bool ok = false;
				bridge.InitControl(form.Handle, ref ok);
				IntPtr hWnd = IntPtr.Zero;
				bridge.GetControlHWND(ref hWnd);
				Application.DoEvents();
				bridge.Refresh();

				Assert.True(ok);
				Assert.Same(form, bridge.Parent);
				Assert.Equal(bridge.Handle, hWnd);
				Assert.True(bridge.Visible);

				bridge.DestroyControl();
				Assert.Null(bridge.Parent);
				Assert.False(bridge.Visible);
			}
		}

		/// <summary>
		/// Every driver raises these three after its own events, and each Relays row is extended by
		/// them before comparing.
		/// </summary>
		private static readonly string[] DriverData = { "RequestDriverData", "StoreDriverData", "UnlockDriverData" };

		/// <summary>
		/// Each row gives the bridge class name in the interop namespace, the driver class name,
		/// and that driver's own events in the order they first arrive; an empty list means only
		/// the DriverData events are expected, as for both AutoConfig bridges, which share one
		/// driver.
		/// </summary>
		public static TheoryData<string, string, string[]> Relays = new TheoryData<string, string, string[]>
		{
			{ "ControlIF", "ControlDriver", new[] { "SetDeviceConnectionState", "SetDeviceReadyState", "SetDeviceErrorState", "SetDeviceRunState", "DeviceNotification", "LogError" } },
			{ "UnifiedControlIF", "UnifiedControlDriver", new[] { "SetDeviceConnectionState", "SetDeviceReadyState", "SetDeviceErrorState", "SetDeviceRunState", "DeviceNotification", "LogError" } },
			{ "ProcessIF", "ProcessDriver", new[] { "LogEntry", "DriverRequest", "DirectControl", "RequestResponse" } },
			{ "ConfigIF", "ConfigDriver", new[] { "LogEntry", "DriverRequest" } },
			{ "AutoConfigIF", "AutoConfigDriver", new string[0] },
			{ "AutoConfigUI", "AutoConfigDriver", new string[0] },
			{ "StatusUI", "StatusDriver", new[] { "LogEntry", "DriverRequest", "DirectControl", "RequestResponse" } },
			{ "MethodUI", "MethodDriver", new[] { "LogEntry", "DriverRequest", "UpdateExpectedTrace", "DirectControl", "RequestResponse", "Dirty" } },
			{ "UnifiedStatusUI", "UnifiedStatusDriver", new[] { "LogEntry", "DriverRequest", "UnifiedDirectControl", "UnifiedRequestResponse" } },
			{ "ConfigUI", "ConfigUIDriver", new[] { "LogEntry", "DriverRequest", "DirectControl", "RequestResponse", "Dirty" } },
			{ "ASTrayUI", "TrayDriver", new[] { "LogEntry", "DriverRequest", "VialAction" } },
			{ "PretreatUI", "PretreatDriver", new[] { "LogEntry", "DriverRequest", "DirectControl", "RequestResponse" } },
		};

		/// <summary>
		/// Each bridge hands the driver's events to every advised sink, in the driver's order, and
		/// none to a sink that unadvised. Cookies start at 1 and are not reused.
		/// </summary>
		[Theory]
		[MemberData(nameof(Relays))]
		public void BridgeRelaysDriverEventsToAdvisedSinksOnly(string bridgeName, string driverClass, string[] events)
		{
			var gone = new HostSink("GC1");
			var kept = new HostSink("GC1");
			// The bridge type is found by name in the assembly of COMCreation; Advise and Unadvise
			// are called through dynamic so each bridge type's own methods bind at run time.
			var bridge = (COMCreation)Activator.CreateInstance(typeof(COMCreation).Assembly.GetType("Agilent.RapidControl.RCNetCOMInterop." + bridgeName));
			dynamic hookup = bridge;
			using (var form = new Form())
			using (bridge)
			{
				// Cookie trace: gone gets 1 and kept gets 2; after 1 is unadvised, gone gets 3
				// rather than a reused 1, and unadvising 3 leaves kept as the only sink.
				Assert.Equal(1, (int)hookup.Advise(gone));
				Assert.Equal(2, (int)hookup.Advise(kept));
				hookup.Unadvise(1);
				Assert.Equal(3, (int)hookup.Advise(gone));
				hookup.Unadvise(3);

				form.Show();
				Assert.True(bridge.CreateRCObject(DriverFile, "RapidControlDriver." + driverClass));
				bool ok = false;
				bridge.InitControl(form.Handle, ref ok);
				PressRaiseEvents(bridge);

				// Each line starts with the event name and an opening parenthesis; Distinct keeps
				// first-seen order, so repeats collapse and the order of first arrival is what
				// gets compared.
				string[] names = kept.Received.Select(line => line.Substring(0, line.IndexOf('('))).Distinct().ToArray();
				Assert.Equal(events.Concat(DriverData).ToArray(), names);
				Assert.Empty(gone.Received);
			}
		}

		[Fact]
		public void DriverDataRoundTripsThroughTheHostWithItsCookie()
		{
			var sink = new HostSink("GC1");
			using (var form = new Form())
			using (var bridge = new ProcessIF())
			{
				bridge.Advise(sink);
				form.Show();
				Assert.True(bridge.CreateRCObject(DriverFile, "RapidControlDriver.ProcessDriver"));
				// Two presses: each stores rounds=n with n as the trailing number, and the second
				// reads back 'rounds=1' under cookie 2, the value the first press stored through
				// the host.
				PressRaiseEvents(bridge);
				PressRaiseEvents(bridge);

				Assert.Contains("StoreDriverData(ProcessDriver.Settings, rounds=1, 1)", sink.Received);
				Assert.Contains("StoreDriverData(ProcessDriver.Settings, rounds=2, 2)", sink.Received);
				// The driver's logBox records what it read back and the host's answer to its
				// HostName request, which here is the machine name.
				string log = bridge.Controls.Find("logBox", true).Single().Text;
				Assert.Contains("driver data read: 'rounds=1', cookie 2", log);
				Assert.Contains("host answered HostName: eSucceeded '" + Environment.MachineName + "'", log);
			}
		}
	}
}
