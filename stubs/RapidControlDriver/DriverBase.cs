// Stand-in for a RapidControl driver (the device drivers the bridges host are not part of this
// project). A small UserControl with a "Raise events" button and a log; each press raises the
// driver's events once, asks the host for two values by DriverRequest and reads, stores and
// unlocks its driver data through the host.
using System;
using System.Windows.Forms;

using Agilent.RapidControl;
using Agilent.RapidControl.Types;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.DriverStorageInterfaces;

namespace RapidControlDriver
{
	public abstract class DriverBase : UserControl, IRCIFBase, IRCDriverDataEventsIF
	{
		public event RequestDriverDataEventHandler RequestDriverData;
		public event StoreDriverDataEventHandler StoreDriverData;
		public event UnlockDriverDataEventHandler UnlockDriverData;

		private readonly TextBox logBox;
		private int raised;

		protected DriverBase()
		{
			Name = GetType().Name;
			Size = new System.Drawing.Size(360, 200);
			Button raiseEventsButton = new Button();
			raiseEventsButton.Name = "raiseEventsButton";
			raiseEventsButton.Text = "Raise events";
			raiseEventsButton.Dock = DockStyle.Top;
			raiseEventsButton.Click += delegate { RaiseEvents(); };
			logBox = new TextBox();
			logBox.Name = "logBox";
			logBox.Multiline = true;
			logBox.ReadOnly = true;
			logBox.ScrollBars = ScrollBars.Vertical;
			logBox.Dock = DockStyle.Fill;
			Controls.Add(logBox);
			Controls.Add(raiseEventsButton);
		}

		/// <summary>Lines this driver logged, newest last.</summary>
		public string LogText
		{
			get { return logBox.Text; }
		}

		public void RaiseEvents()
		{
			raised++;
			Log("raising events, round " + raised);
			RaiseOwnEvents();
			ReadAndStoreDriverData();
		}

		protected abstract void RaiseOwnEvents();

		protected void Log(string line)
		{
			logBox.AppendText(line + Environment.NewLine);
			Console.WriteLine("[driver " + Name + "] " + line);
		}

		/// <summary>
		/// Asks the host for the host name and its temp folder and logs what came back.
		/// </summary>
		protected void AskHost(DriverRequestEventHandler request)
		{
			if (request == null)
			{
				return;
			}
			string[] identifiers = { "HostName", "TempPath" };
			IRCDriverRequest[] list = { new RCDriverRequestString(), new RCDriverRequestString() };
			list[0].Identifier = identifiers[0];
			list[1].Identifier = identifiers[1];
			request(identifiers, ref list);
			foreach (IRCDriverRequest item in list ?? new IRCDriverRequest[0])
			{
				IRCDriverRequestString text = item as IRCDriverRequestString;
				Log("host answered " + item.Identifier + ": " + item.ReturnValue
					+ (text != null ? " '" + text.RequestValue + "'" : ""));
			}
		}

		/// <summary>
		/// Reads this driver's data from the host (which locks it), stores the new round count
		/// under the cookie given, and unlocks it.
		/// </summary>
		private void ReadAndStoreDriverData()
		{
			string id = Name + ".Settings";
			IRCDriverDataOptions options = new RCDriverDataOptions(EDriverDataMode.eReadWrite, EDriverDataScope.ePrivate);
			IRCDriverData data = null;
			int cookie = 0;
			if (RequestDriverData != null)
			{
				RequestDriverData(id, options, ref data, ref cookie);
			}
			Log("driver data read: " + (data != null ? "'" + data.DriverData + "'" : "(none)") + ", cookie " + cookie);
			RCDriverData stored = new RCDriverData();
			stored.DriverData = "rounds=" + raised;
			if (StoreDriverData != null)
			{
				StoreDriverData(id, options, stored, cookie);
			}
			if (UnlockDriverData != null)
			{
				UnlockDriverData(id, options, cookie);
			}
		}
	}
}
