using Agilent.RapidControl.Types;

namespace Agilent.RapidControl.DataInterfaces
{
	public interface IRCDriverData
	{
		string DriverData { get; set; }
	}

	public interface IRCDriverDataOptions
	{
		EDriverDataMode Mode { get; }
		EDriverDataScope Scope { get; }
	}

	/// <summary>
	/// One item of the list a DriverRequest event passes by ref; the typed requests add RequestValue.
	/// </summary>
	public interface IRCDriverRequest
	{
		EDriverRequestReturnValue ReturnValue { get; set; }
		string Identifier { get; set; }
	}

	public interface IRCDriverRequestBoolean : IRCDriverRequest
	{
		bool RequestValue { get; set; }
	}

	public interface IRCDriverRequestDouble : IRCDriverRequest
	{
		double RequestValue { get; set; }
	}

	public interface IRCDriverRequestInt32 : IRCDriverRequest
	{
		int RequestValue { get; set; }
	}

	public interface IRCDriverRequestString : IRCDriverRequest
	{
		string RequestValue { get; set; }
	}

	public interface IRCConnectionInfo
	{
		string Address { get; set; }
		string SubAddress { get; set; }
		string Details { get; set; }
		bool SharedPort { get; set; }
		string Type { get; set; }
	}

	public interface IRCInjectionInfo
	{
		IRCInjectorType[] Injectors { get; set; }
		int Injectors_GetCount();
		void Injectors_Clear();
		void Injectors_GetAt(int index, out IRCInjectorType injector);
		bool Injectors_Add(IRCInjectorType injector);
	}

	public interface IRCInjectorType
	{
		IRCInjectionType Injection { get; set; }
		IRCInjectionType NextInjection { get; set; }
		string InjectorTypeID { get; set; }
	}

	public interface IRCInjectionType
	{
		string OnSampleIDMismatch { get; set; }
		string SampleID { get; set; }
		string InjectionVial { get; set; }
		double InjectionVolume { get; set; }
		bool VolumeSpecified { get; set; }
	}

	public interface IRCVialBlinkingInfo
	{
		bool Blinking { get; set; }
		string VialName { get; set; }
	}

	public interface IRCVialColorInfo
	{
		string VialName { get; set; }
		int RGBColorBlue { get; set; }
		int RGBColorGreen { get; set; }
		int RGBColorRed { get; set; }
	}

	public interface IRCVialStatusInfo
	{
		ERCVialStatus VialStatus { get; set; }
		string VialName { get; set; }
	}

	// Trace descriptions

	public interface IRCTraceInfoEx
	{
		string DeviceShortName { get; set; }
		int SignalIndex { get; set; }
		string DetectorPositionID { get; set; }
		string SignalID { get; set; }
	}

	public interface IRCTraceInfoBase : IRCTraceInfoEx
	{
		string TraceName { get; set; }
		double YAxisMult { get; set; }
		string YAxisTitle { get; set; }
		string DetectorName { get; set; }
	}

	public interface IRCChemStationTraceInfo
	{
	}

	public interface IRCChromTraceInfo : IRCTraceInfoBase
	{
		bool IsIntegrable { get; set; }
		bool WantMultiChannnel { get; set; }
		bool IsEquidistant { get; set; }
		IRCChemStationTraceInfo ChemStationTraceInfo { get; set; }
	}

	public interface IRCUVSpectrumTraceInfo : IRCTraceInfoBase
	{
		int Type { get; set; }
		double XAxisMult { get; set; }
		string XAxisTitle { get; set; }
		IRCChemStationTraceInfo ChemStationTraceInfo { get; set; }
	}

	public interface IRCAuxTraceInfo : IRCTraceInfoBase
	{
		IRCChemStationTraceInfo ChemStationTraceInfo { get; set; }
	}

	public interface IRCExpectedTraceInfo : IRCTraceInfoBase
	{
	}

	public interface IRCMonitorTraceInfo : IRCTraceInfoBase
	{
	}

	// Trace run settings

	public interface IRCTraceRunInfoBase
	{
		double RunTime { get; set; }
		double SampleFreq { get; set; }
		string TraceName { get; set; }
		double YAxisMult { get; set; }
		string YAxisTitle { get; set; }
	}

	public interface IRCTraceRunInfoPostRunACQ
	{
		bool ClearData { get; set; }
		bool EnablePostRunACQ { get; set; }
	}

	public interface IRCChromTraceRunInfoSignalAssociation
	{
		int SignalAssociation { get; set; }
	}

	public interface IRCTraceRunInfoScaling
	{
		double TraceMaxScaleRange { get; set; }
		double TraceMinScaleRange { get; set; }
		int TraceScaleType { get; set; }
	}

	public interface IRCChromTraceRunInfo : IRCTraceRunInfoBase
	{
		bool Acquire { get; set; }
		bool IsIntegrable { get; set; }
		IRCTraceRunInfoPostRunACQ PostRunACQ { get; set; }
		double RunDelayTime { get; set; }
		IRCChromTraceRunInfoSignalAssociation SignalAssociation { get; set; }
		bool IsEquidistant { get; set; }
	}

	public interface IRCUVSpectrumTraceRunInfo : IRCTraceRunInfoBase
	{
		bool Acquire { get; set; }
		bool EnabledBackgroundSpectrum { get; set; }
		double FromWavelength { get; set; }
		double ToWavelength { get; set; }
		double Step { get; set; }
		IRCTraceRunInfoPostRunACQ PostRunACQ { get; set; }
		double RunDelayTime { get; set; }
		IRCChromTraceRunInfoSignalAssociation SignalAssociation { get; set; }
	}

	public interface IRCAuxTraceRunInfo : IRCTraceRunInfoBase
	{
		bool AdjustRunTime { get; set; }
		IRCTraceRunInfoPostRunACQ PostRunACQ { get; set; }
		IRCTraceRunInfoScaling Scaling { get; set; }
	}

	// Trace data chunks

	public interface IRCChromTraceDataInfo
	{
		bool EndOfData { get; set; }
	}

	public interface IRCAuxTraceDataInfo
	{
		bool EndOfData { get; set; }
	}

	public interface IRCUVSpectrumTraceDataInfo
	{
		bool EndOfData { get; set; }
	}

	public interface IRCMonitorTraceDataInfo
	{
		bool ContainsStart { get; set; }
		bool ResetData { get; set; }
		int StartIndex { get; set; }
		string TraceName { get; set; }
		double YAxisMult { get; set; }
		string YAxisTitle { get; set; }
	}

	// Configuration options

	public interface IRCConfigOptions
	{
		string ASTrayLabel { get; set; }
		bool EnableBaselineCheck { get; set; }
		bool EnablePDA { get; set; }
		bool EnableSEC { get; set; }
		bool EnableSystemCheck { get; set; }
		bool EnableSystemSuitability { get; set; }
		string FirmwareRevision { get; set; }
		bool HideExpectedTraceGraph { get; set; }
		string ModuleID { get; set; }
		bool SampleIdentification { get; set; }
		string SerialNumber { get; set; }
		string TabLabel { get; set; }
		string UniqueStorageName { get; set; }
		bool WantDownloadTabSupport { get; set; }
		bool WantFractionCollection { get; set; }
		bool WantPrePostSequencePhases { get; set; }
		bool WantUploadMethodSupport { get; set; }
	}

	public interface IRCConfigPretreatmentOption
	{
		bool EnablePretreatment { get; set; }
	}
}
