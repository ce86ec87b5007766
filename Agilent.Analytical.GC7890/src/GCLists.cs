/*
 * Holds the instrument's display enumerations and a set of shared i18NEnum lookups that turn enum
 * members into localized text for the user interface. Each lookup is a static field built with
 * i18NEnum's default constructor, so all of them read from u18N.ResourceManager and use the member
 * name from ToString as the resource key. Callers turn a value into text with Display and turn a
 * chosen string back into a value with Match, which calls Display for each member in turn. The
 * static fields are created in the order they appear when GCLists is first used, and OffOn depends
 * on OnOffIds being created before it.
 */
namespace Agilent.Analytical.GC7890 {
    using System;
    using Agilent.Analytical.WS7890.Client;
    using Agilent.Analytical.UI;
    using System.Resources;
    using System.Windows.Forms;
    using System.Collections.Specialized;

    /// <summary>
    /// The static fields below are created once, on first use of any GCLists member. If one
    /// i18NEnum constructor throws because its type argument is not an enum, the runtime wraps that
    /// in a TypeInitializationException for GCLists. That exception then comes back on that first
    /// access and on every later one.
    /// </summary>
    public static class GCLists {

        #region Event Log enums - should match enum values in C (GCSSOTypes.h)
        /// <summary>
        /// Each member has an explicit number, so its value does not depend on member order.
        /// Display looks up the member name, not the number, so renaming a member needs a matching
        /// resource entry. Example: GC_EVTLOG_E_POWER_OK (1) looks up the key
        /// "GC_EVTLOG_E_POWER_OK", and shows "&lt;GC_EVTLOG_E_POWER_OK&gt;" when no such entry
        /// exists.
        /// </summary>
        public enum EventLogMessages {
            /// <summary>
            /// Zero is a named member here, and Match returns default(EventLogMessages) when
            /// nothing matches. So Match on EventLogMessageIds returns GC_EVTLOG_NO_EVENT both for
            /// this member's own text and for text that matches nothing, and the result cannot tell
            /// the two apart.
            /// </summary>
            GC_EVTLOG_NO_EVENT = 0,
            GC_EVTLOG_E_POWER_OK = 1,
            GC_EVTLOG_E_SYR_1 = 2,
            GC_EVTLOG_E_SYR_2 = 3,
            GC_EVTLOG_E_F_SEPTUM = 4,
            GC_EVTLOG_E_B_SEPTUM = 5,
            GC_EVTLOG_E_F_LINER = 6,
            GC_EVTLOG_E_B_LINER = 7,
            GC_EVTLOG_E_COL_1 = 8,
            GC_EVTLOG_E_COL_2 = 9,
            GC_EVTLOG_E_COL_3 = 10,
            GC_EVTLOG_E_COL_4 = 11,
            GC_EVTLOG_E_COL_5 = 12,
            GC_EVTLOG_E_COL_6 = 13,
            GC_EVTLOG_E_SYR_1_C = 14,
            GC_EVTLOG_E_SYR_2_C = 15,
            GC_EVTLOG_E_F_SEPTUM_C = 16,
            GC_EVTLOG_E_B_SEPTUM_C = 17,
            GC_EVTLOG_E_F_LINER_C = 18,
            GC_EVTLOG_E_B_LINER_C = 19,
            GC_EVTLOG_E_COL_1_C = 20,
            GC_EVTLOG_E_COL_2_C = 21,
            GC_EVTLOG_E_COL_3_C = 22,
            GC_EVTLOG_E_COL_4_C = 23,
            GC_EVTLOG_E_COL_5_C = 24,
            GC_EVTLOG_E_COL_6_C = 25,
            GC_EVTLOG_E_POWER_EXCEPT = 26,
            GC_EVTLOG_E_POWER_WARN = 27,
            GC_EVTLOG_E_POWER_DEMO = 28,
            GC_EVTLOG_E_FDET_ADJ_FAIL = 29,
            GC_EVTLOG_E_BDET_ADJ_FAIL = 30,
            GC_EVTLOG_E_FDET_FLAMEOUT = 31,
            GC_EVTLOG_E_BDET_FLAMEOUT = 32,
            GC_EVTLOG_E_FDET_AIR_SD = 33,
            GC_EVTLOG_E_BDET_AIR_SD = 34,
            GC_EVTLOG_E_AXDET_AIR_SD = 35,
            GC_EVTLOG_E_FDET_FUEL_SD = 36,
            GC_EVTLOG_E_BDET_FUEL_SD = 37,
            GC_EVTLOG_E_AXDET_FUEL_SD = 38,
            GC_EVTLOG_E_FDET_MKUP_SD = 39,
            GC_EVTLOG_E_BDET_MKUP_SD = 40,
            GC_EVTLOG_E_AXDET_MKUP_SD = 41,
            GC_EVTLOG_E_FINL_PRES_SD = 42,
            GC_EVTLOG_E_FINL_FLOW_SD = 43,
            GC_EVTLOG_E_FINL_SP_SD = 44,
            GC_EVTLOG_E_BINL_PRES_SD = 45,
            GC_EVTLOG_E_BINL_FLOW_SD = 46,
            GC_EVTLOG_E_BINL_SP_SD = 47,
            GC_EVTLOG_E_PCMA_PRES_SD = 48,
            GC_EVTLOG_E_PCMA_FLOW_SD = 49,
            GC_EVTLOG_E_PCMA_AUX_PR_SD = 50,
            GC_EVTLOG_E_PCMB_PRES_SD = 51,
            GC_EVTLOG_E_PCMB_FLOW_SD = 52,
            GC_EVTLOG_E_PCMB_AUX_PR_SD = 53,
            GC_EVTLOG_E_PCMC_PRES_SD = 54,
            GC_EVTLOG_E_PCMC_FLOW_SD = 55,
            GC_EVTLOG_E_PCMC_AUX_PR_SD = 56,
            GC_EVTLOG_E_PNEU_AUX1_SD = 57,
            GC_EVTLOG_E_PNEU_AUX2_SD = 58,
            GC_EVTLOG_E_PNEU_AUX3_SD = 59,
            GC_EVTLOG_E_PNEU_AUX4_SD = 60,
            GC_EVTLOG_E_PNEU_AUX5_SD = 61,
            GC_EVTLOG_E_PNEU_AUX6_SD = 62,
            GC_EVTLOG_E_PNEU_AUX7_SD = 63,
            GC_EVTLOG_E_PNEU_AUX8_SD = 64,
            GC_EVTLOG_E_PNEU_AUX9_SD = 65,
            GC_EVTLOG_E_FINL_CHANGE = 66,
            GC_EVTLOG_E_BINL_CHANGE = 67,
            GC_EVTLOG_E_FDET_CHANGE = 68,
            GC_EVTLOG_E_BDET_CHANGE = 69,
            GC_EVTLOG_E_AX1DET_CHANGE = 70,
            GC_EVTLOG_E_AX2DET_CHANGE = 71,
            GC_EVTLOG_E_MVALVE_STUCK = 72,
            GC_EVTLOG_E_MVALVE_SETPT = 73,
            GC_EVTLOG_E_OVEN_FAN_MOTOR = 74,
            GC_EVTLOG_E_LINE_FREQ_INT = 75,
            GC_EVTLOG_E_ZONE_DRIVE = 76,
            GC_EVTLOG_E_ZONE_OVERCURRENT = 77,
            GC_EVTLOG_E_ADC_THERMAL_SD = 78,
            GC_EVTLOG_E_FI_AUX1_CRYO = 79,
            GC_EVTLOG_E_BI_AUX2_CRYO = 80,
            GC_EVTLOG_E_LINE_SENSE_SD = 81,
            GC_EVTLOG_E_OVEN_SD = 82,
            GC_EVTLOG_E_FDET_SD = 83,
            GC_EVTLOG_E_BDET_SD = 84,
            GC_EVTLOG_E_FINL_SD = 85,
            GC_EVTLOG_E_BINL_SD = 86,
            GC_EVTLOG_E_AUX1_SD = 87,
            GC_EVTLOG_E_AUX2_SD = 88,
            GC_EVTLOG_E_CRYO_SD = 89,
            GC_EVTLOG_E_FINL_CRYO_SD = 90,
            GC_EVTLOG_E_BINL_CRYO_SD = 91,
            GC_EVTLOG_E_AUX1_CRYO_SD = 92,
            GC_EVTLOG_E_AUX2_CRYO_SD = 93,
            GC_EVTLOG_E_THERMAL_FAULT = 94,
            GC_EVTLOG_E_OVEN_TOO_HOT = 95,
            GC_EVTLOG_E_FDET_TOO_HOT = 96,
            GC_EVTLOG_E_BDET_TOO_HOT = 97,
            GC_EVTLOG_E_FINL_TOO_HOT = 98,
            GC_EVTLOG_E_BINL_TOO_HOT = 99,
            GC_EVTLOG_E_AUX1_TOO_HOT = 100,
            GC_EVTLOG_E_AUX2_TOO_HOT = 101,
            GC_EVTLOG_E_OVEN_TOO_COOL = 102,
            GC_EVTLOG_E_FDET_TOO_COOL = 103,
            GC_EVTLOG_E_BDET_TOO_COOL = 104,
            GC_EVTLOG_E_FINL_TOO_COOL = 105,
            GC_EVTLOG_E_BINL_TOO_COOL = 106,
            GC_EVTLOG_E_AUX1_TOO_COOL = 107,
            GC_EVTLOG_E_AUX2_TOO_COOL = 108,
            GC_EVTLOG_E_OVEN_SENS_SHORT = 109,   
            GC_EVTLOG_E_FDET_SENS_SHORT = 110,
            GC_EVTLOG_E_BDET_SENS_SHORT = 111,
            GC_EVTLOG_E_FINL_SENS_SHORT = 112,
            GC_EVTLOG_E_BINL_SENS_SHORT = 113,
            GC_EVTLOG_E_AUX1_SENS_SHORT = 114,
            GC_EVTLOG_E_AUX2_SENS_SHORT = 115,
            GC_EVTLOG_E_OVEN_SENS_OPEN = 116,
            GC_EVTLOG_E_FDET_SENS_OPEN = 117,
            GC_EVTLOG_E_BDET_SENS_OPEN = 118,
            GC_EVTLOG_E_FINL_SENS_OPEN = 119,
            GC_EVTLOG_E_BINL_SENS_OPEN = 120,
            GC_EVTLOG_E_AUX1_SENS_OPEN = 121,
            GC_EVTLOG_E_AUX2_SENS_OPEN = 122,
            GC_EVTLOG_E_NEW_FIRMWARE = 123,
            GC_EVTLOG_E_VALVE5_SD = 124,
            GC_EVTLOG_E_VALVE6_SD = 125,
            GC_EVTLOG_E_OVEN_CRYO_MISSING = 126,
            GC_EVTLOG_E_FRONT_CRYO_MISSING = 127,
            GC_EVTLOG_E_BACK_CRYO_MISSING = 128,
            GC_EVTLOG_E_OVEN_CRYO_TYPE = 129,
            GC_EVTLOG_E_FINL_COMM = 130,
            GC_EVTLOG_E_BINL_COMM = 131,
            GC_EVTLOG_E_FDET_COMM = 132,
            GC_EVTLOG_E_BDET_COMM = 133,
            GC_EVTLOG_E_TDET_COMM = 134,
            GC_EVTLOG_E_AUXA_COMM = 135,
            GC_EVTLOG_E_AUXB_COMM = 136,
            GC_EVTLOG_E_AUXC_COMM = 137,
            GC_EVTLOG_E_PCMA_COMM = 138,
            GC_EVTLOG_E_PCMB_COMM = 139,
            GC_EVTLOG_E_PCMC_COMM = 140,
            GC_EVTLOG_E_FINL_COMM_OK = 141,
            GC_EVTLOG_E_BINL_COMM_OK = 142,
            GC_EVTLOG_E_FDET_COMM_OK = 143,
            GC_EVTLOG_E_BDET_COMM_OK = 144,
            GC_EVTLOG_E_TDET_COMM_OK = 145,
            GC_EVTLOG_E_AUXA_COMM_OK = 146,
            GC_EVTLOG_E_AUXB_COMM_OK = 147,
            GC_EVTLOG_E_AUXC_COMM_OK = 148,
            GC_EVTLOG_E_PCMA_COMM_OK = 149,
            GC_EVTLOG_E_PCMB_COMM_OK = 150,
            GC_EVTLOG_E_PCMC_COMM_OK = 151,
            GC_EVTLOG_E_AUX3_TOO_HOT = 152,
            GC_EVTLOG_E_AUX3_TOO_COOL = 153,
            GC_EVTLOG_E_AUX3_SENS_SHORT = 154,
            GC_EVTLOG_E_AUX3_SENS_OPEN = 155,
            GC_EVTLOG_E_VB_TOO_HOT = 156,
            GC_EVTLOG_E_VB_TOO_COOL = 157,
            GC_EVTLOG_E_VB_SENS_SHORT = 158,
            GC_EVTLOG_E_VB_SENS_OPEN = 159,
            GC_EVTLOG_E_AUX3_SD = 160,
            GC_EVTLOG_E_VLVBX_SD = 161,
            GC_EVTLOG_E_AUX3_CRYO_SD = 162,
            GC_EVTLOG_E_WATCHDOG = 163,
            GC_EVTLOG_E_UNKNOWN_INT = 164,
            GC_EVTLOG_E_QQQ_HE_SD = 165,
            GC_EVTLOG_E_QQQ_N2_SD = 166,
            GC_EVTLOG_E_QQQ_AR_SD = 167,
            GC_EVTLOG_E_QQQ_COMM = 168,
            GC_EVTLOG_E_QQQ_COMM_OK = 169,
            GC_EVTLOG_E_ADET_SD = 170,
            GC_EVTLOG_E_ADET_TOO_HOT = 171,
            GC_EVTLOG_E_ADET_TOO_COOL = 172,
            GC_EVTLOG_E_ADET_SENS_SHORT = 173,
            GC_EVTLOG_E_ADET_SENS_OPEN = 174,
            GC_EVTLOG_E_FDET_FRIT = 175,     
            /// <summary>
            /// The highest defined value is 176. A code outside the members, such as 177 cast to
            /// this enum, formats as "177" in ToString, so Display looks up "177" and shows
            /// "&lt;177&gt;" when that key has no resource.
            /// </summary>
            GC_EVTLOG_E_BDET_FRIT = 176
        };
        #endregion

        #region Exception enums
        // these exceptions are displayed to the user - error proned process...enumerate it

        public enum ExceptionSubsystem {
            /// <summary>
            /// Members take implicit numbers from 0 in declaration order: SUBSYSTEM_NO_DVC is 0,
            /// SUBSYSTEM_HOST_DVC is 1, SUBSYSTEM_OVEN_DVC is 4 and SUBSYSTEM_ADVANCED_COUNTER_DVC
            /// is 32. Inserting or moving a member renumbers every member after it, while appending
            /// after the last member keeps existing numbers unchanged.
            /// </summary>
            SUBSYSTEM_NO_DVC = 0,
            SUBSYSTEM_HOST_DVC,
            SUBSYSTEM_EXTERNAL_DVC,
            SUBSYSTEM_INSTRUMENT_DVC,
            SUBSYSTEM_OVEN_DVC,
            SUBSYSTEM_THERMAL_SYSTEM_DVC,
            SUBSYSTEM_FRONT_INLET_DVC,
            SUBSYSTEM_BACK_INLET_DVC,
            SUBSYSTEM_COLUMN_DVC,
            SUBSYSTEM_FRONT_DETECTOR_DVC,
            SUBSYSTEM_BACK_DETECTOR_DVC,
            SUBSYSTEM_THIRD_DETECTOR_DVC,
            SUBSYSTEM_FOURTH_DETECTOR_DVC,
            SUBSYSTEM_BACK_DETECTOR_2ND_SIG_DVC,
            SUBSYSTEM_EPC_AUX_MODULE_A_DVC,
            SUBSYSTEM_EPC_AUX_MODULE_B_DVC,
            SUBSYSTEM_EPC_AUX_MODULE_C_DVC,
            SUBSYSTEM_EPC_AUX_DVC,
            SUBSYSTEM_PCM_A_DVC,
            SUBSYSTEM_PCM_B_DVC,
            SUBSYSTEM_PCM_C_DVC,
            SUBSYSTEM_THERMAL_AUX_DVC,
            SUBSYSTEM_VALVE_DVC,
            SUBSYSTEM_SAMPLING_VALVE_DVC,
            SUBSYSTEM_MULTIPOSITION_VALVE_DVC,
            SUBSYSTEM_VALVE_BOX_DVC,
            SUBSYSTEM_METHOD_DVC,
            SUBSYSTEM_SAMPLER_DVC,
            SUBSYSTEM_TRAY_DVC,
            SUBSYSTEM_FRONT_INJECTOR_DVC,
            SUBSYSTEM_BACK_INJECTOR_DVC,
            SUBSYSTEM_CRYO_VALVE_DVC,
            SUBSYSTEM_ADVANCED_COUNTER_DVC
        }

        /// <summary>
        /// Numbered implicitly from 0, like ExceptionSubsystem: GC_EXCEPT_REASON_RDY is 0, NOT_RDY
        /// is 1 and SETPOINT_CHANGED is 2, so each member's position is its value. Match on
        /// ExceptionReasonIds returns GC_EXCEPT_REASON_RDY for text it does not recognize, because
        /// that member is default(ExceptionReason).
        /// </summary>
        public enum ExceptionReason {
            GC_EXCEPT_REASON_RDY = 0,
            GC_EXCEPT_REASON_NOT_RDY,
            GC_EXCEPT_REASON_SETPOINT_CHANGED,
            GC_EXCEPT_REASON_BAD_24V_SUPPLY,
            GC_EXCEPT_REASON_DIAGNOSTIC_MODE,
            GC_EXCEPT_REASON_MISER_MODE_ON,
            GC_EXCEPT_REASON_POWER_FAIL_RECOVER,
            GC_EXCEPT_REASON_TEMPERATURE_NOT_READY,
            GC_EXCEPT_REASON_FLOW_NOT_READY,
            GC_EXCEPT_REASON_FLOW_CAPPED,
            GC_EXCEPT_REASON_PRESSURE_NOT_READY,
            GC_EXCEPT_REASON_PRESSURE_CAPPED,
            GC_EXCEPT_REASON_AUX_PRESSURE_NOT_READY,
            GC_EXCEPT_REASON_SEPTUM_PURGE_NOT_READY,
            GC_EXCEPT_REASON_PULSE,
            GC_EXCEPT_REASON_PURGING,
            GC_EXCEPT_REASON_SOLV_VENT,
            GC_EXCEPT_REASON_VI_FLOW_NOT_READY,
            GC_EXCEPT_REASON_ADJUSTING,
            GC_EXCEPT_REASON_GAS1_FLOW_NOT_READY,
            GC_EXCEPT_REASON_GAS2_FLOW_NOT_READY,
            GC_EXCEPT_REASON_GAS3_FLOW_NOT_READY,
            GC_EXCEPT_REASON_GAS_FLOW_NOT_READY,
            GC_EXCEPT_REASON_GAS1_FLOW_OFF,
            GC_EXCEPT_REASON_GAS2_FLOW_OFF,
            GC_EXCEPT_REASON_GAS3_FLOW_OFF,
            GC_EXCEPT_REASON_IGNITING,
            GC_EXCEPT_REASON_NPD_SLEWING,
            GC_EXCEPT_REASON_TEMPERATURE_TOO_LOW,
            GC_EXCEPT_REASON_EQUIB,
            GC_EXCEPT_REASON_DOOR_OPEN,
            GC_EXCEPT_REASON_GLP_LOG_OVERFLOW,
            GC_EXCEPT_REASON_MEMRY_RESET,
            GC_EXCEPT_REASON_SEQUENCE_ABORTED,
            GC_EXCEPT_REASON_MISSING,
            GC_EXCEPT_REASON_CRYO_CONFLICT,
            GC_EXCEPT_REASON_INJECTOR_INCOMPATIBLE_WITH_INLET,
            GC_EXCEPT_REASON_PURGE_TIME_CONFLICT_CORRECTED,
            GC_EXCEPT_REASON_SAVER_TIME_CONFLICT_CORRECTED,
            GC_EXCEPT_REASON_INITIAL_TIME_CONFLICT_CORRECTED,
            GC_EXCEPT_REASON_BOTTLE_IN_CLAW_ERROR,
            GC_EXCEPT_REASON_CLAW_EMPTY_ERROR,
            GC_EXCEPT_REASON_NO_BARCODE_READER,
            GC_EXCEPT_REASON_NO_TRAY,
            GC_EXCEPT_REASON_R_HOME_ERROR,
            GC_EXCEPT_REASON_RANGE_ERROR,
            GC_EXCEPT_REASON_STOP_KEY_PRESSED,
            GC_EXCEPT_REASON_THETA_HOME_ERROR,
            GC_EXCEPT_REASON_Z_HOME_ERROR,
            GC_EXCEPT_REASON_ERROR_NUMBER,
            GC_EXCEPT_REASON_ALIGNMENT_ERROR,
            GC_EXCEPT_REASON_COMMUNICATIONS_ERROR,
            GC_EXCEPT_REASON_CPU_ERROR,
            GC_EXCEPT_REASON_FAULT,
            GC_EXCEPT_REASON_FAN_FAULT,
            GC_EXCEPT_REASON_INJECTION_ERROR,
            GC_EXCEPT_REASON_NO_TOWR,
            GC_EXCEPT_REASON_PLUNGER_ERROR,
            GC_EXCEPT_REASON_RESET,
            GC_EXCEPT_REASON_SYRINGE_ERROR,
            GC_EXCEPT_REASON_TURRET_ERROR,
            GC_EXCEPT_REASON_DATA_OVERRUN,
            GC_EXCEPT_REASON_DATA_ERROR,
            GC_EXCEPT_REASON_ABNORMAL_BREAK,
            GC_EXCEPT_REASON_AUTO_CAL_FAILED,
            GC_EXCEPT_REASON_OPEN_SENSOR,
            GC_EXCEPT_REASON_SHUTDWN,
            GC_EXCEPT_REASON_CRYO_SHUTDWN,
            GC_EXCEPT_REASON_THERMAL_SHUTDWN,
            GC_EXCEPT_REASON_FLOW_SHUTDOWN,
            GC_EXCEPT_REASON_FULL_ON_SHUTDOWN,
            GC_EXCEPT_REASON_PRESSURE_SHUTDOWN,
            GC_EXCEPT_REASON_GAS1_PRESSURE_SHUTDOWN,
            GC_EXCEPT_REASON_GAS2_PRESSURE_SHUTDOWN,
            GC_EXCEPT_REASON_GAS3_PRESSURE_SHUTDOWN,
            GC_EXCEPT_REASON_ILLEGAL_POSITION,
            GC_EXCEPT_REASON_NOT_SWITCHING,
            GC_EXCEPT_REASON_NON_FATAL_ERROR,
            GC_EXCEPT_REASON_HYDROGEN_SHUTDWN,
            GC_EXCEPT_REASON_INVALID_LINE_SENSE_READING,
            GC_EXCEPT_REASON_INVALID_MULTIPLEXED_ADC_OFFSET,
            /// <summary>
            /// The trailing underscore is part of the member name, so the resource key Display
            /// looks up for this member also ends in an underscore.
            /// </summary>
            GC_EXCEPT_REASON_NO_DHCP_,
            GC_EXCEPT_REASON_SMALL_ZONE_OVERCURRENT,
            GC_EXCEPT_REASON_THERML_FAULT,
            GC_EXCEPT_REASON_ZONE_TASK_FAILURE,
            GC_EXCEPT_REASON_ZONE_DRIVE_FAILURE,
            GC_EXCEPT_REASON_FAN_MOTOR_FAILURE,
            GC_EXCEPT_REASON_SENSOR_SHORT,
            GC_EXCEPT_REASON_TOO_COOL,
            GC_EXCEPT_REASON_TOO_HOT,
            GC_EXCEPT_REASON_CONFIGURATION_ERROR,
            GC_EXCEPT_REASON_EEPROM_ERROR,
            GC_EXCEPT_REASON_EXTRA,
            GC_EXCEPT_REASON_SEPTUM_PURGE_FAILURE,
            GC_EXCEPT_REASON_ADJUST_FAILURE,
            GC_EXCEPT_REASON_EPC_CONFIGURATION_ERROR,
            GC_EXCEPT_REASON_EPC_EEPROM_ERROR,
            GC_EXCEPT_REASON_EPC_MISSING,
            GC_EXCEPT_REASON_EPC_WRONG_ID,
            GC_EXCEPT_REASON_FLAME_FAILURE,
            GC_EXCEPT_REASON_TYPE_MISMATCH,
            GC_EXCEPT_REASON_WRONG_TYPE,
            GC_EXCEPT_REASON_WRONG_ID, 
            GC_EXCEPT_REASON_SIGNAL_BOARD_EEPROM_ERROR,
            GC_EXCEPT_REASON_SECOND_SIGNAL_BOARD_EEPROM_ERROR,
            GC_EXCEPT_REASON_SIGNAL_BOARD_MISSING,
            GC_EXCEPT_REASON_SECOND_SIGNAL_BOARD_MISSING,
            GC_EXCEPT_REASON_SIGNAL_BOARD_WRONG_ID,
            GC_EXCEPT_REASON_SECOND_SIGNAL_BOARD_WRONG_ID,
            GC_EXCEPT_REASON_HEATER_MISSING,
            GC_EXCEPT_REASON_SENSOR_MISSING,
            GC_EXCEPT_REASON_XTYPE,
            GC_EXCEPT_REASON_TCD_OPEN_FILAMENT,
            GC_EXCEPT_REASON_TCD_SHORTED_FILAMENT,
            GC_EXCEPT_REASON_BROKEN,
            GC_EXCEPT_REASON_PID_MISMATCH,
            GC_EXCEPT_REASON_CRYO_MISMTCH,
            GC_EXCEPT_REASON_MAX_TEMP_MISMATCH,
            GC_EXCEPT_REASON_MAX_PRESSURE_MISMATCH,
            GC_EXCEPT_REASON_GAS_TYPE_MISMATCH,
            GC_EXCEPT_REASON_GAS1_TYPE_MISMATCH,
            GC_EXCEPT_REASON_GAS2_TYPE_MISMATCH,
            GC_EXCEPT_REASON_GAS3_TYPE_MISMATCH,
            GC_EXCEPT_REASON_PRES_EQUIB_TIME_MISMATCH,
            GC_EXCEPT_REASON_FLOW_EQUIB_TIME_MISMATCH,
            GC_EXCEPT_REASON_MUX_TASK_FAULT,
            GC_EXCEPT_REASON_DEVICE_NOT_READY,
            GC_EXCEPT_REASON_EQUILIBRATING,
            GC_EXCEPT_REASON_FLOW_OFF,
            GC_EXCEPT_REASON_SHUT_DOWN,
            GC_EXCEPT_REASON_TEST_IN_PROG,
            GC_EXCEPT_REASON_CRYO_SHUT,
            GC_EXCEPT_REASON_THERMAL_SHUT,
            GC_EXCEPT_REASON_DATA_LOST,
            GC_EXCEPT_REASON_OVERFLOW,
            GC_EXCEPT_REASON_OVER_LIMIT,
        }
        #endregion

        /// <summary>
        /// Special helpers for AO related upps are here.
        /// </summary>
        /// <returns></returns>
        public static string[] AOSignals() {
            // Builds the list in a fixed order. The front and back detector entries are always
            // added. The third detector and the back detector's second signal are added only when
            // Utility.Is7820() returns false, giving 2 or 4 entries. Each entry is
            // SignalModuleIds.Display text read at call time. A selected entry maps back to its
            // SignalSourceModuleID through SignalModuleIds.Match, even a fallback such as
            // "<SOURCE_FRONT_DET>", because Match compares against the same Display output.
            StringCollection sc = new StringCollection();
            sc.Add(SignalModuleIds.Display(SignalSourceModuleID.SOURCE_FRONT_DET));
            sc.Add(SignalModuleIds.Display(SignalSourceModuleID.SOURCE_BACK_DET));
            if (!Utility.Is7820()) {
                sc.Add(SignalModuleIds.Display(SignalSourceModuleID.SOURCE_THIRD_DET));
                sc.Add(SignalModuleIds.Display(SignalSourceModuleID.SOURCE_BACK_DET_2ND));
            }
            // StringCollection has no ToArray, so the array is sized from Count and filled by
            // CopyTo starting at index 0.
            string[] rs = new string[sc.Count];
            sc.CopyTo(rs, 0);
            return rs;
        }

        #region New i18n method declarations
        // new simpler method
        public static i18NEnum<PneumaticConnectionEnum> ConnectionIds = new i18NEnum<PneumaticConnectionEnum>();
        /// <summary>
        /// These lookups all use the default i18NEnum constructor, so they share
        /// u18N.ResourceManager and hold no other state. Each Display call reads the resource in
        /// the UI culture that is current at that moment.
        /// </summary>
        public static i18NEnum<DeviceTypeID> DeviceTypeIds = new i18NEnum<DeviceTypeID>();
        /// <summary>
        /// Match compares with ordinal, case-insensitive equality and walks members in ascending
        /// value order. If two members translate to the same text, the lower-valued one is always
        /// returned. A null argument throws NullReferenceException, because Match calls Equals on
        /// it.
        /// </summary>
        public static i18NEnum<PressureUnitsEnum> PressureUnits = new i18NEnum<PressureUnitsEnum>();
        public static i18NEnum<GasID> GasIds = new i18NEnum<GasID>();

        public static i18NEnum<SignalSourceModuleID> SignalModuleIds = new i18NEnum<SignalSourceModuleID>();
        public static i18NEnum<SignalSourceSubSystemID> SignalSubSystemIds = new i18NEnum<SignalSourceSubSystemID>();
        public static i18NEnum<SignalSourceSignalID> SignalIds = new i18NEnum<SignalSourceSignalID>();

        // Detector Flows for configuration in besides gui
        public enum DetectorFlows {
            /// <summary>
            /// Numbering starts at 1: FUEL is 1, UTILITY is 2 and MAKEUP is 3.
            /// DetectorFlowIds.Match returns default(DetectorFlows) for unrecognized text, which is
            /// 0 and names no member, so a result of 0 marks a failed match.
            /// </summary>
            FUEL = 1, UTILITY, MAKEUP
        };
        /// <summary>
        /// Display first looks up the member name. If the resource value is "_", it redirects to a
        /// type-prefixed key. For FUEL that key is "DetectorFlows_FUEL"; if that is empty it tries
        /// "_FUEL", and returns "&lt;_FUEL&gt;" when that also fails. A missing "FUEL" key gives
        /// "&lt;FUEL&gt;" directly. The same member name in different enums can therefore resolve
        /// to different text.
        /// </summary>
        public static i18NEnum<DetectorFlows> DetectorFlowIds = new i18NEnum<DetectorFlows>();

        public static i18NEnum<ValveType> ValveTypeIds = new i18NEnum<ValveType>();
        /// <summary>
        /// OffOn, declared below, calls Display on this field inside its initializer. Static
        /// initializers run in text order, so this field must stay declared above OffOn; otherwise
        /// OffOn would call Display on null and the type initializer would fail. OffOn is filled
        /// once, in the UI culture current when GCLists is first used. Index 0 holds the Off text
        /// and index 1 the On text.
        /// </summary>
        public static i18NEnum<OnOffState> OnOffIds = new i18NEnum<OnOffState>();
        public static i18NEnum<EventType> EventName = new i18NEnum<EventType>();
        public static i18NEnum<ThermalZoneID> TAuxName = new i18NEnum<ThermalZoneID>();

        // new
        public static i18NEnum<ExceptionSubsystem> ExceptionSystemIds = new i18NEnum<ExceptionSubsystem>();
        /// <summary>
        /// ExceptionReason has 136 members, so one string that matches nothing costs 136 Display
        /// calls, each doing at least one resource lookup.
        /// </summary>
        public static i18NEnum<ExceptionReason> ExceptionReasonIds = new i18NEnum<ExceptionReason>();
        /// <summary>
        /// Turns event log codes into text; for example, Display on (EventLogMessages)42 shows the
        /// resource for GC_EVTLOG_E_FINL_PRES_SD. Match here can walk all 177 members for one
        /// unmatched string.
        /// </summary>
        public static i18NEnum<EventLogMessages> EventLogMessageIds = new i18NEnum<EventLogMessages>();
        public static i18NEnum<ConnectionState> ConnectionStateIds = new i18NEnum<ConnectionState>();
        public static i18NEnum<Readiness> ReadinessIds = new i18NEnum<Readiness>();
        public static i18NEnum<RunStateEnum> GCRunStateIds = new i18NEnum<RunStateEnum>();
        public static i18NEnum<ALSStatusRunState> ALSRunStateIds = new i18NEnum<ALSStatusRunState>();
        public static i18NEnum<PositionID> PositionIds = new i18NEnum<PositionID>();
        public static i18NEnum<ACVoltageID> ACVoltageIds = new i18NEnum<ACVoltageID>();
        public static i18NEnum<CryoTypeID> CryoTypeIds = new i18NEnum<CryoTypeID>();
        public static i18NEnum<OvenType> OvenTypeIds = new i18NEnum<OvenType>();
        public static i18NEnum<PressureControlModeID> PressureControlModeIds = new i18NEnum<PressureControlModeID>();
        public static i18NEnum<NumberOfStops> NumberOfStopsIds = new i18NEnum<NumberOfStops>();
        public static i18NEnum<ColumnFlowModeEnum> ColumnFlowModes = new i18NEnum<ColumnFlowModeEnum>();

        // to localize our outputs
        public static string[] OffOn = new string[] { 
            OnOffIds.Display(OnOffState.Off),
            OnOffIds.Display(OnOffState.On)
        };
        #endregion
    }
}
