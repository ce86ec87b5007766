// Stand-in for the host program's event sink (the host program itself can't be had). It prints
// every event a bridge relays, answers DriverRequest from a small table of host values, and keeps
// driver data in memory: RequestDriverData locks an entry and hands out a cookie, StoreDriverData
// and UnlockDriverData are taken only with that cookie.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

using Agilent.RapidControl;
using Agilent.RapidControl.Types;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.RCNetCOMInterop;

namespace RapidControlHost
{
	public class HostSink : IControlEvents, IUnifiedControlEvents, IProcessEvents, IConfigIFEvents,
		IAutoConfigIFEvents, IAutoConfigUIEvents, IStatusEvents, IMethodEvents, IUnifiedStatusEvents,
		IPretreatUIEvents, IConfigurationEvents, IASTrayUIEvents
	{
		private readonly Dictionary<string, string> m_values = new Dictionary<string, string>();
		private readonly Dictionary<string, string> m_data = new Dictionary<string, string>();
		private readonly Dictionary<string, int> m_locks = new Dictionary<string, int>();
		private int m_lastCookie;

		public HostSink(string instrumentId)
		{
			m_values["HostName"] = Environment.MachineName;
			m_values["TempPath"] = Path.GetTempPath();
			m_values["InstrumentID"] = instrumentId;
		}

		/// <summary>Events received so far, one printed line each.</summary>
		public readonly List<string> Received = new List<string>();

		public int Count
		{
			get { return Received.Count; }
		}

		private void Print(string name, params object[] args)
		{
			string[] text = Array.ConvertAll(args, a => a == null ? "null" : Convert.ToString(a, CultureInfo.InvariantCulture));
			Received.Add(name + "(" + string.Join(", ", text) + ")");
			Console.WriteLine("[host] " + Received[Received.Count - 1]);
		}

		public void LogError(int nErrorCode, string strErrorMessage, string strENErrorMessage)
		{
			Print("LogError", (ELogErrorCodes)nErrorCode, strErrorMessage, strENErrorMessage);
		}

		public void LogError(int nDeviceNum, int nErrorCode, string strErrorMessage, string strENErrorMessage)
		{
			Print("LogError", nDeviceNum, (ELogErrorCodes)nErrorCode, strErrorMessage, strENErrorMessage);
		}

		public void SetDeviceReadyState(int eState) { Print("SetDeviceReadyState", (EDeviceReadyStates)eState); }
		public void SetDeviceErrorState(int eState) { Print("SetDeviceErrorState", (EDeviceErrorStates)eState); }
		public void SetDeviceConnectionState(int eState) { Print("SetDeviceConnectionState", (EDeviceConnectionStates)eState); }
		public void SetDeviceRunState(int eState) { Print("SetDeviceRunState", (EDeviceRunStates)eState); }
		public void DeviceNotification(int eNotifyID, string strNotifyXML) { Print("DeviceNotification", (EDeviceNotification)eNotifyID, strNotifyXML); }

		public void SetDeviceReadyState(int nDeviceNum, int eState) { Print("SetDeviceReadyState", nDeviceNum, (EDeviceReadyStates)eState); }
		public void SetDeviceErrorState(int nDeviceNum, int eState) { Print("SetDeviceErrorState", nDeviceNum, (EDeviceErrorStates)eState); }
		public void SetDeviceConnectionState(int nDeviceNum, int eState) { Print("SetDeviceConnectionState", nDeviceNum, (EDeviceConnectionStates)eState); }
		public void SetDeviceRunState(int nDeviceNum, int eState) { Print("SetDeviceRunState", nDeviceNum, (EDeviceRunStates)eState); }
		public void DeviceNotification(int nDeviceNum, int eNotifyID, string strNotifyXML) { Print("DeviceNotification", nDeviceNum, (EDeviceNotification)eNotifyID, strNotifyXML); }

		public void LogEntry(string strLogMessage, string strENErrorMessage) { Print("LogEntry", strLogMessage, strENErrorMessage); }
		public void DirectControl(string strCommandXML) { Print("DirectControl", strCommandXML); }
		public void RequestResponse(string strResponseXML) { Print("RequestResponse", strResponseXML); }
		public void UnifiedDirectControl(int eNotifyID, string strCommandXML) { Print("UnifiedDirectControl", eNotifyID, strCommandXML); }
		public void UnifiedRequestResponse(int eNotifyID, string strResponseXML) { Print("UnifiedRequestResponse", eNotifyID, strResponseXML); }
		public void UpdateExpectedTrace(int nTraceNumber, double[] dArrSecData, double[] dArrPtData) { Print("UpdateExpectedTrace", nTraceNumber, dArrSecData.Length + " points"); }
		public void Dirty() { Print("Dirty"); }
		public void VialAction(string strVial, int Action) { Print("VialAction", strVial, (ERCVialActions)Action); }

		/// <summary>
		/// Fills each request the host knows a value for (the list is built from the identifiers
		/// when the driver sends none); the others stay eNotHandled.
		/// </summary>
		public void DriverRequest(string[] identifiers, ref IRCDriverRequest[] DriverRequestList)
		{
			Print("DriverRequest", string.Join(" ", identifiers ?? new string[0]));
			if (DriverRequestList == null && identifiers != null)
			{
				DriverRequestList = Array.ConvertAll(identifiers, id => (IRCDriverRequest)new RCDriverRequestString { Identifier = id });
			}
			foreach (IRCDriverRequest request in DriverRequestList ?? new IRCDriverRequest[0])
			{
				string value;
				request.ReturnValue = EDriverRequestReturnValue.eNotHandled;
				if (request.Identifier == null || !m_values.TryGetValue(request.Identifier, out value) || value == null)
				{
					continue;
				}
				int number;
				double real;
				bool flag;
				if (request is IRCDriverRequestString)
				{
					((IRCDriverRequestString)request).RequestValue = value;
				}
				else if (request is IRCDriverRequestInt32 && int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
				{
					((IRCDriverRequestInt32)request).RequestValue = number;
				}
				else if (request is IRCDriverRequestDouble && double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out real))
				{
					((IRCDriverRequestDouble)request).RequestValue = real;
				}
				else if (request is IRCDriverRequestBoolean && bool.TryParse(value, out flag))
				{
					((IRCDriverRequestBoolean)request).RequestValue = flag;
				}
				else
				{
					request.ReturnValue = EDriverRequestReturnValue.eFailed;
					continue;
				}
				request.ReturnValue = EDriverRequestReturnValue.eSucceeded;
			}
		}

		public void RequestDriverData(string strID, IRCDriverDataOptions Options, ref IRCDriverData Data, ref int nCookie)
		{
			Print("RequestDriverData", strID, Options == null ? "" : Options.Mode + "/" + Options.Scope);
			if (strID == null || m_locks.ContainsKey(strID))
			{
				Console.WriteLine("[host]   refused: '" + strID + "' is locked");
				nCookie = 0;
				return;
			}
			nCookie = ++m_lastCookie;
			m_locks[strID] = nCookie;
			string stored;
			if (m_data.TryGetValue(strID, out stored))
			{
				Data = new RCDriverData { DriverData = stored };
			}
		}

		public void StoreDriverData(string strID, IRCDriverDataOptions Options, IRCDriverData Data, int nCookie)
		{
			Print("StoreDriverData", strID, Data == null ? null : Data.DriverData, nCookie);
			if (!HoldsLock(strID, nCookie))
			{
				return;
			}
			m_data[strID] = Data == null ? null : Data.DriverData;
		}

		public void UnlockDriverData(string strID, IRCDriverDataOptions Options, int nCookie)
		{
			Print("UnlockDriverData", strID, nCookie);
			if (HoldsLock(strID, nCookie))
			{
				m_locks.Remove(strID);
			}
		}

		private bool HoldsLock(string strID, int nCookie)
		{
			int cookie;
			if (strID != null && m_locks.TryGetValue(strID, out cookie) && cookie == nCookie)
			{
				return true;
			}
			Console.WriteLine("[host]   refused: cookie " + nCookie + " does not hold '" + strID + "'");
			return false;
		}
	}
}
