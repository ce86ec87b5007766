/*
 * Three plain holders carry trace-data metadata through the RapidControl data interfaces they
 * implement. Each constructor copies its arguments into private fields, and each property reads or
 * overwrites its field directly, with no checks or side effects. The monitor holder also stores a
 * signal ID through its base type.
 */
using Agilent.RapidControl.DataInterfaces;


namespace Agilent.Analytical.GC7890.DataHelper
{
	public class MonitorTraceDataInfoHelper : TraceInfoExHelper, IRCMonitorTraceDataInfo
	{
		private bool m_ContainsStart;
		private bool m_ResetData;
		private int m_StartIndex;
		private string m_TraceName;
		private double m_YAxisMult;
		private string m_YAxisTitle;

		/// <summary>
		/// Arguments are stored as given: null strings, a negative start index or a zero multiplier
		/// are kept unchanged.
		/// </summary>
		public MonitorTraceDataInfoHelper(string signalId, bool containsStart, bool resetData, int startIndex, string traceName, string yAxisTitle, double yAxisMult)
		{
			this.m_ContainsStart = containsStart;
			this.m_ResetData = resetData;
			this.m_StartIndex = startIndex;
			this.m_TraceName = traceName;
			this.m_YAxisTitle = yAxisTitle;
			this.m_YAxisMult = yAxisMult;
			// SignalID has no field here; it is assigned through the TraceInfoExHelper base type.
			this.SignalID = signalId;
		}


		#region IRCMonitorTraceDataInfo Members

		public bool ContainsStart
		{
			get
			{
				return this.m_ContainsStart;
			}
			set
			{
				this.m_ContainsStart = value;
			}
		}

		public bool ResetData
		{
			get
			{
				return this.m_ResetData;
			}
			set
			{
				this.m_ResetData = value;
			}
		}

		public int StartIndex
		{
			get
			{
				return this.m_StartIndex;
			}
			set
			{
				this.m_StartIndex = value;
			}
		}

		public string TraceName
		{
			get
			{
				return this.m_TraceName;
			}
			set
			{
				this.m_TraceName = value;
			}
		}

		/// <summary>
		/// The setter does not validate the value, so callers that use it must handle zero or NaN
		/// themselves.
		/// </summary>
		public double YAxisMult
		{
			get
			{
				return this.m_YAxisMult;
			}
			set
			{
				this.m_YAxisMult = value;
			}
		}

		public string YAxisTitle
		{
			get
			{
				return this.m_YAxisTitle;
			}
			set
			{
				this.m_YAxisTitle = value;
			}
		}
		#endregion
	}

	/// <summary>
	/// This holder carries a single end-of-data flag, set in the constructor and changeable through
	/// its property.
	/// </summary>
	public class AuxTraceDataInfoHelper : IRCAuxTraceDataInfo
	{
		private bool m_EndOfData;

		public AuxTraceDataInfoHelper(bool endOfData)
		{
			this.m_EndOfData = endOfData;
		}

		#region IRCAuxTraceDataInfo Members

		public bool EndOfData
		{
			get
			{
				return this.m_EndOfData;
			}
			set
			{
				this.m_EndOfData = value;
			}
		}
		#endregion
	}

	public class UVSpectrumTraceDataInfoHelper : IRCUVSpectrumTraceDataInfo
	{
		private bool m_EndOfData;

		public UVSpectrumTraceDataInfoHelper(bool endOfData)
		{
			this.m_EndOfData = endOfData;
		}

		#region IRCUVSpectrumTraceDataInfo Members

		public bool EndOfData
		{
			get
			{
				return this.m_EndOfData;
			}
			set
			{
				this.m_EndOfData = value;
			}
		}
		#endregion
	}
}
