// Stand-in for the host program that loads RapidControl drivers through the bridge classes of
// Agilent.RapidControl.RCNetCOMInterop (the real host program can't be had). It creates the
// bridge named on the command line, advises its own sink (HostSink), loads the driver with
// CreateRCObject, embeds the driver UI in its window with InitControl, hands a pretreat driver
// its configuration and settings (and listens to its DirtyEvent), and on closing prints its
// settings, unadvises and calls DestroyControl.
//
//   mono RapidControlHost.exe <Bridge> <DriverAssembly> <DriverClass> [options]
//     <Bridge>          ControlIF, UnifiedControlIF, ProcessIF, ConfigIF, AutoConfigIF, AutoConfigUI,
//                       StatusUI, MethodUI, UnifiedStatusUI, PretreatUI, ConfigUI, ASTrayUI
//     <DriverAssembly>  driver dll, absolute or relative to the bridge dll's folder
//     --config TEXT / --config-file PATH      configuration for a pretreat driver (SetConfigSettings)
//     --settings-file PATH                    pretreat settings for it (SetPretreatSettings)
//     --readonly                              put the pretreat editor in read-only mode
//     --save-settings PATH                    write what GetPretreatSettings gives at close to PATH
//     --instrument ID                         value the host answers for "InstrumentID"
//     --auto                                  press the driver's "Raise events" button twice,
//                                             unadvise, press it once more, destroy and exit
using System;
using System.IO;
using System.Windows.Forms;

using Agilent.RapidControl.RCNetCOMInterop;
using Agilent.RapidControl.UI.PretreatInterfaces;

namespace RapidControlHost
{
	public static class Program
	{
		[STAThread]
		public static int Main(string[] args)
		{
			if (args.Length < 3)
			{
				Console.WriteLine("usage: RapidControlHost <Bridge> <DriverAssembly> <DriverClass> [--config TEXT | --config-file PATH] [--settings-file PATH] [--readonly] [--save-settings PATH] [--instrument ID] [--auto]");
				return 2;
			}
			string config = null, settings = null, instrument = null, dump = null;
			bool auto = false, readOnly = false;
			for (int i = 3; i < args.Length; i++)
			{
				switch (args[i])
				{
					case "--config": config = args[++i]; break;
					case "--config-file": config = File.ReadAllText(args[++i]); break;
					case "--settings-file": settings = File.ReadAllText(args[++i]); break;
					case "--instrument": instrument = args[++i]; break;
					case "--readonly": readOnly = true; break;
					case "--save-settings": dump = args[++i]; break;
					case "--auto": auto = true; break;
					default: Console.WriteLine("unknown option " + args[i]); return 2;
				}
			}

			HostSink sink = new HostSink(instrument);
			Func<int> advise;
			Action<int> unadvise;
			COMCreation bridge = CreateBridge(args[0], sink, out advise, out unadvise);
			if (bridge == null)
			{
				Console.WriteLine("unknown bridge " + args[0]);
				return 2;
			}

			Form form = new Form();
			form.Text = "RapidControl host stand-in: " + args[0] + " / " + args[2];
			form.Size = new System.Drawing.Size(960, 600);
			Panel panel = new Panel();
			panel.Name = "driverPanel";
			panel.Dock = DockStyle.Fill;
			form.Controls.Add(panel);
			form.Show();
			Application.DoEvents();

			int cookie = advise();
			Console.WriteLine("[host] " + args[0] + ".Advise -> cookie " + cookie);
			bool created;
			try
			{
				created = bridge.CreateRCObject(args[1], args[2]);
			}
			catch (Exception e)
			{
				Console.WriteLine("[host] CreateRCObject failed: " + e.GetType().Name + ": " + e.Message);
				form.Close();
				return 1;
			}
			Console.WriteLine("[host] CreateRCObject(" + args[1] + ", " + args[2] + ") -> " + created);
			Console.WriteLine("[host] Interface -> " + (bridge.Interface == null ? "null" : bridge.Interface.GetType().FullName));
			if (!created)
			{
				form.Close();
				return 1;
			}

			bool embedded = false;
			bridge.InitControl(panel.Handle, ref embedded);
			bridge.Dock = DockStyle.Fill;
			IntPtr hWnd = IntPtr.Zero;
			bridge.GetControlHWND(ref hWnd);
			Console.WriteLine("[host] InitControl -> " + embedded + ", in host window: " + (bridge.Parent == panel)
				+ ", GetControlHWND -> " + (hWnd == bridge.Handle ? "bridge window" : hWnd.ToString()));

			IRCUIPretreatBase pretreat = bridge.Interface as IRCUIPretreatBase;
			if (pretreat != null)
			{
				IRCUIPretreatModifyStateEvents dirtyEvents = pretreat as IRCUIPretreatModifyStateEvents;
				if (dirtyEvents != null)
				{
					dirtyEvents.DirtyEvent += sink.Dirty;
				}
				if (config != null)
				{
					pretreat.SetConfigSettings(config);
					Console.WriteLine("[host] SetConfigSettings: " + config.Length + " characters handed over");
				}
				if (settings != null)
				{
					pretreat.SetPretreatSettings(settings);
					Console.WriteLine("[host] SetPretreatSettings: " + settings.Length + " characters handed over");
				}
				IRCUIPretreatModifyState modifyState = pretreat as IRCUIPretreatModifyState;
				if (modifyState != null)
				{
					Console.WriteLine("[host] IsDirty -> " + modifyState.IsDirty());
					if (readOnly)
					{
						modifyState.SetReadOnlyMode(true);
						Console.WriteLine("[host] SetReadOnlyMode(true)");
					}
				}
				string current;
				pretreat.GetPretreatSettings(out current);
				Console.WriteLine("[host] GetPretreatSettings -> " + (current == null ? "null" : current.Length + " characters")
					+ (settings == null ? "" : ", round trip: " + ((current ?? "").Trim() == settings.Trim() ? "same" : "different")));
				Console.WriteLine("[host] ValidatePretreatSettings -> " + pretreat.ValidatePretreatSettings());
				// As a real host saves its driver's settings, the edited program is taken at close.
				form.FormClosing += delegate
				{
					string edited;
					pretreat.GetPretreatSettings(out edited);
					Console.WriteLine("[host] at close GetPretreatSettings -> " + edited);
					if (dump != null)
					{
						File.WriteAllText(dump, edited ?? "");
					}
				};
			}
			else if (config != null || settings != null)
			{
				Console.WriteLine("[host] the driver is no pretreat editor; configuration not handed over");
			}
			Application.DoEvents();

			if (!auto)
			{
				form.FormClosing += delegate { Release(bridge, unadvise, cookie); };
				Application.Run(form);
				return 0;
			}

			PressRaiseButtons(bridge);
			PressRaiseButtons(bridge);
			int before = sink.Count;
			unadvise(cookie);
			Console.WriteLine("[host] Unadvise(" + cookie + ")");
			PressRaiseButtons(bridge);
			Console.WriteLine("[host] events after Unadvise: " + (sink.Count - before));
			bridge.DestroyControl();
			Console.WriteLine("[host] DestroyControl -> in host window: " + (bridge.Parent == panel));
			form.Close();
			return 0;
		}

		private static void Release(COMCreation bridge, Action<int> unadvise, int cookie)
		{
			unadvise(cookie);
			bridge.DestroyControl();
		}

		/// <summary>Presses every "Raise events" button of the embedded driver UI.</summary>
		private static void PressRaiseButtons(Control parent)
		{
			foreach (Control child in parent.Controls)
			{
				if (child is Button && child.Name == "raiseEventsButton")
				{
					Console.WriteLine("[host] pressing " + child.Text);
					((Button)child).PerformClick();
				}
				PressRaiseButtons(child);
			}
		}

		private static COMCreation CreateBridge(string name, HostSink sink, out Func<int> advise, out Action<int> unadvise)
		{
			advise = null;
			unadvise = null;
			switch (name)
			{
				case "ControlIF": { ControlIF b = new ControlIF(); advise = () => b.Advise(sink); unadvise = b.Unadvise; return b; }
				case "UnifiedControlIF": { UnifiedControlIF b = new UnifiedControlIF(); advise = () => b.Advise(sink); unadvise = b.Unadvise; return b; }
				case "ProcessIF": { ProcessIF b = new ProcessIF(); advise = () => b.Advise(sink); unadvise = b.Unadvise; return b; }
				case "ConfigIF": { ConfigIF b = new ConfigIF(); advise = () => b.Advise(sink); unadvise = b.Unadvise; return b; }
				case "AutoConfigIF": { AutoConfigIF b = new AutoConfigIF(); advise = () => b.Advise(sink); unadvise = b.Unadvise; return b; }
				case "AutoConfigUI": { AutoConfigUI b = new AutoConfigUI(); advise = () => b.Advise(sink); unadvise = b.Unadvise; return b; }
				case "StatusUI": { StatusUI b = new StatusUI(); advise = () => b.Advise(sink); unadvise = b.Unadvise; return b; }
				case "MethodUI": { MethodUI b = new MethodUI(); advise = () => b.Advise(sink); unadvise = b.Unadvise; return b; }
				case "UnifiedStatusUI": { UnifiedStatusUI b = new UnifiedStatusUI(); advise = () => b.Advise(sink); unadvise = b.Unadvise; return b; }
				case "PretreatUI": { PretreatUI b = new PretreatUI(); advise = () => b.Advise(sink); unadvise = b.Unadvise; return b; }
				case "ConfigUI": { ConfigUI b = new ConfigUI(); advise = () => b.Advise(sink); unadvise = b.Unadvise; return b; }
				case "ASTrayUI": { ASTrayUI b = new ASTrayUI(); advise = () => b.Advise(sink); unadvise = b.Unadvise; return b; }
				default: return null;
			}
		}
	}
}
