// Enumerations of the GC web service's XML data model. XmlSerializer writes a member by its name,
// or by the GC's own name where an XmlEnum gives one, so each member has one spelling.
namespace Agilent.Analytical.WS7890.Client {

    /// <summary>
    /// Wire strings are the member names verbatim, and XmlSerializer matches them case-sensitively,
    /// so MAINTAIN must arrive in capitals. A string that matches no member makes deserialization
    /// throw InvalidOperationException. So does serializing a cast number that names no member,
    /// such as (OnOffState)9.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public enum OnOffState {
        /// <summary>
        /// Off is 0, so any OnOffState field or property holds Off until it is set;
        /// SetLEDRequest.State is one such property.
        /// </summary>
        Off,
        On,
        Disable,
        MAINTAIN,
        NotLoaded,
        Unknown,
    }

    /// <summary>
    /// The members count up from Unspecified at 0 to MS_At_Outlet_Of_ColumnB at 16. These numbers
    /// exist only in process, because the XML carries the names. Reordering the members therefore
    /// changes casts and any stored integers, but not the wire.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public enum GasID {
        /// <summary>
        /// Unspecified, None and Unknown are three separate values with three wire spellings, so a
        /// test against one of them never matches the others.
        /// </summary>
        Unspecified,
        None,
        Unknown,
        Helium,
        Hydrogen,
        Nitrogen,
        Argon,
        Methane,
        CO2,
        Air,
        Other,
        /// <summary>
        /// nh3 travels in lower case exactly as spelled here; NH3 would match no member.
        /// </summary>
        nh3,
        FID_H2,
        Aux_Gas_EPC,
        ColChg_EPC,
        MS_At_Outlet_Of_ColumnA,
        MS_At_Outlet_Of_ColumnB,
    }

    /// <summary>
    /// None is 0, so an unset ThermalZoneID reads None.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public enum ThermalZoneID {
        None,
        Oven,
        ValveOven,
        Detector,
        COLUMN1,
        AUX_HEATER_1,
        AUX_HEATER_2,
        AUX_HEATER_3,
        /// <summary>
        /// SubAmbient has a capital A while SubambientEnabled and SubambientProgram do not. Because
        /// matching is case-sensitive, each spelling maps only to its own member.
        /// </summary>
        SubAmbient,
        SubambientEnabled,
        SubambientProgram,
    }

    // 0 is the unmapped connection. apc1ch1Sr and Aux_APM1_G1_Unf are each followed by the other
    // eight channels of the three modules (module * 3 + channel), pcm1cha by the other five PCM
    // channels (module * 2 + channel).
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public enum PneumaticConnectionEnum {
        /// <summary>
        /// Counting from None at 0, Front is 2, Back 3, Source 4, Vent 5, Atmosphere 6 and Vacuum
        /// 7.
        /// </summary>
        None,
        Unknown,
        Front,
        Back,
        Source,
        Vent,
        Atmosphere,
        Vacuum,
        /// <summary>
        /// The five CONNECTION_*_AUX members take 8 to 12, the MSD member takes 13 and the
        /// transfer-line heater takes 14.
        /// </summary>
        CONNECTION_INLET_AUX_1,
        CONNECTION_INLET_AUX_2,
        CONNECTION_DETECTOR_PNEUMATIC_AUX_3,
        CONNECTION_DETECTOR_PNEUMATIC_AUX_4,
        CONNECTION_DETECTOR_PNEUMATIC_AUX_5,
        CONNECTION_DETECTOR_INLET_MSD,
        CONNECTION_DETECTOR_INLET_TRANSFERLINE_HEATER,
        /// <summary>
        /// apc1ch1Sr is 15, so a module and channel counted from 0 give 15 + module * 3 + channel.
        /// For example, module 1 and channel 2 give 20, which is apc2ch3Sr; the block ends at 23
        /// with apc3ch3Sr.
        /// </summary>
        apc1ch1Sr,
        apc1ch2Sr,
        apc1ch3Sr,
        apc2ch1Sr,
        apc2ch2Sr,
        apc2ch3Sr,
        apc3ch1Sr,
        apc3ch2Sr,
        apc3ch3Sr,
        /// <summary>
        /// pcm1cha is 24. For example, module 1 and channel 1 give 24 + 1 * 2 + 1 = 27, which is
        /// pcm2chb; the block ends at 29.
        /// </summary>
        pcm1cha,
        pcm1chb,
        pcm2cha,
        pcm2chb,
        pcm3cha,
        pcm3chb,
        /// <summary>
        /// Aux_APM1_G1_Unf is 30. For example, module 2 and channel 1 give 30 + 2 * 3 + 1 = 37,
        /// which is Aux_APM3_G2_Unf; the last member is 38. Inserting any member above shifts all
        /// of these bases, and the XML names would not show the shift.
        /// </summary>
        Aux_APM1_G1_Unf,
        Aux_APM1_G2_Unf,
        Aux_APM1_G3_Unf,
        Aux_APM2_G1_Unf,
        Aux_APM2_G2_Unf,
        Aux_APM2_G3_Unf,
        Aux_APM3_G1_Unf,
        Aux_APM3_G2_Unf,
        Aux_APM3_G3_Unf,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public enum ValveType {
        /// <summary>
        /// None is written and read as NONE, not None. Renaming this C# member leaves the wire
        /// unchanged, whereas renaming a member without an XmlEnum changes its string.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("NONE")]
        None,
        /// <summary>
        /// Null, UNKNOWN and NO_Valve are values separate from None (wire NONE); each string
        /// selects only its own member.
        /// </summary>
        Null,
        UNKNOWN,
        NO_Valve,
        /// <summary>
        /// GasSampling travels as GAS_SAMPLING. Gsv and GSV_Valve below are different members, each
        /// with its own spelling.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("GAS_SAMPLING")]
        GasSampling,
        Gsv,
        GSV_Valve,
        /// <summary>
        /// MultiPosition travels as MULTIPOSITION; MPV_Valve is a separate member.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("MULTIPOSITION")]
        MultiPosition,
        MPV_Valve,
        Dsmp,
        /// <summary>
        /// Remote travels as REMOTE_START, so the plain string Remote matches no member and makes
        /// deserialization throw.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("REMOTE_START")]
        Remote,
        InternalStandby,
        SAMPLE,
        DIRECT,
        SWITCH,
        OTHER,
    }

    /// <summary>
    /// Unknown is 0, so a DeviceInfo whose Type is never set reads Unknown. One detector kind can
    /// appear in several spellings; FID, STD_FID, FID_TYPEID and DTID_FID are four distinct values
    /// and four wire strings. A comparison against one of them matches only that spelling.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public enum DeviceTypeID {
        Unknown,
        NO_DEVICE,
        Inlet,
        Detector,
        SS,
        MMI,
        CPBI,
        CPIT,
        BKA,
        GSV,
        VI,
        PTV2,
        MultimodeInlet,
        FID,
        STD_FID,
        TCD,
        uECD,
        ECD,
        NPD,
        FPD,
        FPD_PLUS,
        DebugFPD,
        FSD,
        OnOff,
        QQQ,
        AuxPressureCtrl,
        AuxFlowCtrl,
        AuxPressureController,
        AuxFlowController,
        CapillaryFlowTechnology,
        FID_TYPEID,
        MSD_TYPEID,
        PDD_TYPEID,
        TSD_TYPEID,
        MicroCell_TCD_TYPEID,
        TCD_TYPEID,
        TCD_I_TYPEID,
        NPD_TYPEID,
        ECD_TYPEID,
        DTID_FID,
        DTID_TCD,
        DTID_ECD,
        DTID_NPD,
        DTID_FPD,
        DTID_AID,
        DTID_Purge,
        DTID_COC,
        DTID_SplitSplitless,
        DTID_PTV,
        DTID_VolatilesInlet,
        DTID_PNEUMATICS_AUXILIARY_BOARD,
    }

    /// <summary>
    /// Fixed is 0 and there is no None member, so an unset PositionID reads Fixed rather than an
    /// empty state.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public enum PositionID {
        Fixed,
        SS_INLET_FRONT,
        SS_INLET_REAR,
        PTV_FRONT,
        PTV_REAR,
        PTV_SS_FRONT,
        PTV_CI,
        CI,
        CI7820,
        HT_SS,
        MSINLET_FRONT,
        COLD_TRAP,
        CRYO_TRAP,
        HEAT_EXCHANGER,
        DUMMY_HEATER,
        Injector1Aux,
        Injector1Aux2,
        XBIG7890,
        VALVE_BOX,
        MSD_TRANSFER_LINE,
        NICKEL_CATALYST,
        FPD_AUX,
    }

    /// <summary>
    /// NO_EVENT is 0 and therefore the default. DetElecOn and DetElecOff, like DetHeaterOn and
    /// DetHeaterOff, are separate members, not one member paired with a state.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public enum EventType {
        NO_EVENT,
        PrimeKeyNone,
        MESSAGE,
        Note,
        Injectors,
        AUXT,
        CRYO_MODE,
        VALVE_MODE,
        MULTIPOSITION_VALVE,
        SSVSet,
        POLARITY,
        FRONT_BSD_MODE,
        DETECTOR_MAKEUP_RATE,
        DETECTOR_UTILITY_RATE,
        FID_FLAMES_RATE,
        NPD_FUELON_OFF,
        DetElecOn,
        DetElecOff,
        DetHeaterOn,
        DetHeaterOff,
        AOSignal,
        AOZero,
        OVEN_READY_AO_SIGNAL,
        RUN_READY_AO_SIGNAL,
        TRIGGER_AO_SIGNAL,
    }

    /// <summary>
    /// psi is 0, so an unset unit reads psi. Matching is case-sensitive: PA in capitals and kPa
    /// with a lower-case k each match only themselves.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public enum PressureUnitsEnum {
        psi,
        bar,
        kPa,
        PA,
        Micrometers,
    }

    /// <summary>
    /// None is 0. redSignal starts in lower case and GreenSignal in upper case, and each must
    /// arrive exactly so.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public enum SignalSourceModuleID {
        None,
        NotLoaded,
        FrontDetectorSignal,
        BackDetectorSignal,
        FID1,
        TCD1,
        TCD2,
        uECD,
        NPD,
        FPD1,
        FPD2,
        TOFAcq,
        BaroPressure,
        QQQ,
        QQQEPC,
        APM1,
        APM2,
        APM3,
        PCM1,
        PCM2,
        PCM3,
        SOURCE_FRONT_DET,
        SOURCE_BACK_DET,
        SOURCE_THIRD_DET,
        SOURCE_BACK_DET_2ND,
        TEST_PLOT,
        redSignal,
        GreenSignal,
    }

    /// <summary>
    /// DATA_CHANNEL is 0 and there is no None member, so an unset value reads DATA_CHANNEL.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public enum SignalSourceSubSystemID {
        DATA_CHANNEL,
        Aux2Activity,
        Aux3Activity,
        AuxPressureActivity,
        AuxFlowActivity,
    }

    /// <summary>
    /// UNKNOWN is 0, SIGNAL1 is 1 and SIGNAL2 is 2, so the member numbers match the digits in the
    /// names.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public enum SignalSourceSignalID {
        UNKNOWN,
        SIGNAL1,
        SIGNAL2,
    }

    /// <summary>
    /// Off is 0 and On is 1, as in OnOffState, but the two are separate types. Moving a value
    /// between them needs a cast, which goes by number: casting Ignore (2) gives
    /// OnOffState.Disable, not a member with a matching name.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public enum DetectorMethodSetpointsState {
        Off,
        On,
        Ignore,
        Reverse,
        DETECTOR_DUAL_SLAVE,
    }

    /// <summary>
    /// None is 0 and the members run up to ModeCalcLength at 13.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public enum CalibrationModeID {
        None,
        Length,
        Diameter,
        Both,
        NoDB,
        Established,
        NotCalibrated,
        NotApplicable,
        TemperatureProgrammed,
        ModeUncalibrated,
        ModeSetLength,
        ModeTrimLength,
        ModeCalcDiameter,
        ModeCalcLength,
    }

    /// <summary>
    /// constant, flow and pressure are lower-case members distinct from FlowConstant, ConstantFlow
    /// and the others. No member is spelled Constant, so that string fails to deserialize instead
    /// of reading as constant.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public enum ColumnFlowModeEnum {
        None,
        PressureConstant,
        PressureRampLinear,
        FlowConstant,
        FlowRampLinear,
        ConstantFlow,
        ConstantFlowWithLowPressureLimit,
        constant,
        flow,
        pressure,
    }

    /// <summary>
    /// LV is 0 and therefore the default; HV is 1.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public enum ACVoltageID {
        LV,
        HV,
    }

    /// <summary>
    /// Real is 0, so a CounterStatus whose Type is never set reads Real.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public enum CounterTypeID {
        Real,
        Status,
    }

    /// <summary>
    /// None is 0, Warn is 1 and Stop is 2.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public enum CounterActionID {
        None,
        Warn,
        Stop,
    }

    /// <summary>
    /// None, Unknown, CRYO_TYPE_ID_UNKNOWN and NoCryo are four separate values. CO2 and CO2_CRYO,
    /// and N2 and N2_CRYO, are likewise pairs of members, each with its own string.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public enum CryoTypeID {
        None,
        Unknown,
        CRYO_TYPE_ID_UNKNOWN,
        NoCryo,
        CO2,
        N2,
        LN2,
        AMS,
        CO2_CRYO,
        N2_CRYO,
        COMPRESSED_AIR,
    }

    /// <summary>
    /// DeviceTypeID_Unknown is a member of this enum at 0. It shares only its name's wording and
    /// its number with DeviceTypeID.Unknown.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public enum OvenType {
        DeviceTypeID_Unknown,
        OVEN_REG,
        OVEN_FAST,
    }

    /// <summary>
    /// UNKNOWN is 0 and OWNED is 1.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public enum ConnectionState {
        UNKNOWN,
        OWNED,
    }

    /// <summary>
    /// With a single member, UNKNOWN is the only string this type reads or writes; any other value
    /// in the XML makes deserialization throw.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public enum ConnectionType {
        UNKNOWN,
    }

    /// <summary>
    /// NA is 0. kOff and kTotalFlow keep their k prefix on the wire, while Pressure and Flow have
    /// none.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public enum PneumaticControlMode {
        NA,
        NotReady,
        kOff,
        Pressure,
        Flow,
        kTotalFlow,
    }

    /// <summary>
    /// Unknown is 0. Split, SplitMode, Splitless, SplitlessMode and SplitlessSS are separate
    /// members, and each string selects only its own.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public enum InletMethodSetpointsOperationMode {
        Unknown,
        Off,
        Split,
        Splitless,
        SplitMode,
        SplitlessMode,
        PulsedSplitMode,
        PulsedSplitlessMode,
        Pulsed_Purged_Split,
        Pulsed_Splitless,
        SplitlessSS,
        PurgedPackedMode,
        PressureProgrammed,
        SleepMode,
        Direct,
        ColdInject,
        Constant,
    }

    /// <summary>
    /// Pressure is the only member and therefore also the default; any other string in the XML
    /// fails to deserialize.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public enum PressureControlModeID {
        Pressure,
    }

    /// <summary>
    /// Unlocked is 0, so an unset mode reads Unlocked.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public enum KeyboardLockModeEnum {
        Unlocked,
        Locked,
    }

    /// <summary>
    /// Each member number is one less than its name: One is 0, Two is 1 and Three is 2. Casting to
    /// int therefore gives the count minus one.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public enum NumberOfStops {
        One,
        Two,
        Three,
    }

    /// <summary>
    /// Low is 0, Medium 1 and High 2, so the numbers rise with intensity and can be compared with
    /// &lt; and &gt;.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public enum MixingIntensity {
        Low,
        Medium,
        High,
    }

    /// <summary>
    /// Clockwise is 0 and therefore the default.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public enum DirectionOfRotation {
        Clockwise,
        CounterClockwise,
    }

    /// <summary>
    /// Off is 0, so SetValveStatusRequestValve.State reads Off while it is unset.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public enum ValveState {
        Off,
        On,
    }

    /// <summary>
    /// NotReady is 0, so a Readiness that has not been set reads NotReady.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public enum Readiness {
        NotReady,
        Ready,
    }

    /// <summary>
    /// OK is the only member, so DeviceStatus can hold nothing else and any other string fails to
    /// deserialize.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public enum PoPDeviceStatus {
        OK,
    }

    /// <summary>
    /// Idle is 0, Prepared 1 and Running 2.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public enum RunStateEnum {
        Idle,
        Prepared,
        Running,
    }

    /// <summary>
    /// Idle is 0 and Busy is 1. This type is separate from RunStateEnum, although both start with
    /// Idle at 0.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public enum ALSStatusRunState {
        Idle,
        Busy,
    }

    /// <summary>
    /// Front is 0 and Back is 1. PneumaticConnectionEnum also has Front and Back, but at 2 and 3,
    /// so a cast between the two by number does not keep the name.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    public enum DetectorPositionID {
        Front,
        Back,
    }

}
