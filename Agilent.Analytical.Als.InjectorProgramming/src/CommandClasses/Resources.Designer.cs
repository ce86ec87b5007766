namespace Agilent.Analytical.Als.InjectorProgramming.CommandClasses {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    ///   Besides these members, the commands look up "Name_" + verb, each TurretPosition name and
    ///   "SyringePosition" + n through ResourceManager.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Agilent.Analytical.Als.InjectorProgramming.CommandClasses.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Current Waste Vial.
        /// </summary>
        internal static string CURR_WASTE_VIAL {
            get {
                return ResourceManager.GetString("CURR_WASTE_VIAL", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Wait {0} min.
        /// </summary>
        internal static string Display_WAIT {
            get {
                return ResourceManager.GetString("Display_WAIT", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Heat at {0} °C for {1} s.
        /// </summary>
        internal static string Display_HEAT {
            get {
                return ResourceManager.GetString("Display_HEAT", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0}: pump {1}, {2} times.
        /// </summary>
        internal static string Display_PUMP {
            get {
                return ResourceManager.GetString("Display_PUMP", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Pump {0} on the {1} from {2}, {3} times{4}    Offset: {5}, draw speed: {6}{7}    Dispense speed: {8}, viscosity delay: {9}.
        /// </summary>
        internal static string Display_PUMP_Detailed {
            get {
                return ResourceManager.GetString("Display_PUMP_Detailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Mix at {0} rpm, {1} cycles of {2} s.
        /// </summary>
        internal static string Display_MIX {
            get {
                return ResourceManager.GetString("Display_MIX", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Mix at {0} rpm, {1} cycles of {2} s{3}    Mode: {4}, dwell time: {5} s.
        /// </summary>
        internal static string Display_MIX_Detailed {
            get {
                return ResourceManager.GetString("Display_MIX_Detailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Move vial from {0} to {1}.
        /// </summary>
        internal static string Display_MOVE {
            get {
                return ResourceManager.GetString("Display_MOVE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Load {0} µL from {1}, air gap {2} µL.
        /// </summary>
        internal static string Display_LOAD {
            get {
                return ResourceManager.GetString("Display_LOAD", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Load {0} µL on the {1} from {2}{3}    Syringe position: {4}, offset: {5}{6}    Plunger mode: {7}, draw speed: {8}{9}    Viscosity delay: {10}, air gap: {11}.
        /// </summary>
        internal static string Display_LOAD_Detailed {
            get {
                return ResourceManager.GetString("Display_LOAD_Detailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0}: wash from {1} to {2}, {3} times.
        /// </summary>
        internal static string Display_WASH {
            get {
                return ResourceManager.GetString("Display_WASH", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Wash on the {0}, volume {1}{2}    From {3} to {4}, {5} times{6}    Offset: {7}, draw speed: {8}{9}    Dispense speed: {10}, viscosity delay: {11}.
        /// </summary>
        internal static string Display_WASH_Detailed {
            get {
                return ResourceManager.GetString("Display_WASH_Detailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Dispense {0} µL from {1} to {2}.
        /// </summary>
        internal static string Display_DISP {
            get {
                return ResourceManager.GetString("Display_DISP", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Dispense {1} on the {0}{2}    From {3} to {4}{5}    Offset: {6}, air gap: {7}{8}    Draw speed: {9}, dispense speed: {10}, viscosity delay: {11}.
        /// </summary>
        internal static string Display_DISP_Detailed {
            get {
                return ResourceManager.GetString("Display_DISP_Detailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Return all vials.
        /// </summary>
        internal static string Display_RA {
            get {
                return ResourceManager.GetString("Display_RA", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Step {0} ({1}) needs the front tower, which is not installed..
        /// </summary>
        internal static string ERR_NoFrontTower {
            get {
                return ResourceManager.GetString("ERR_NoFrontTower", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Step {0} ({1}) needs the back tower, which is not installed..
        /// </summary>
        internal static string ERR_NoBackTower {
            get {
                return ResourceManager.GetString("ERR_NoBackTower", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Step {0} ({1}) needs the tray, which is not installed..
        /// </summary>
        internal static string ERR_NoTray {
            get {
                return ResourceManager.GetString("ERR_NoTray", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Step {0} ({1}) needs the barcode reader, mixer and heater, which are not installed..
        /// </summary>
        internal static string ERR_NoMixerHeater {
            get {
                return ResourceManager.GetString("ERR_NoMixerHeater", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Step {0}: cannot move a vial from {1} in this configuration..
        /// </summary>
        internal static string ERR_InvalidMoveFrom {
            get {
                return ResourceManager.GetString("ERR_InvalidMoveFrom", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Step {0}: cannot move a vial to {1} in this configuration..
        /// </summary>
        internal static string ERR_InvalidMoveTo {
            get {
                return ResourceManager.GetString("ERR_InvalidMoveTo", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Offset.
        /// </summary>
        internal static string Label_Offset {
            get {
                return ResourceManager.GetString("Label_Offset", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Position.
        /// </summary>
        internal static string Label_Position {
            get {
                return ResourceManager.GetString("Label_Position", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Vial Number.
        /// </summary>
        internal static string Label_Vial_Number {
            get {
                return ResourceManager.GetString("Label_Vial_Number", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Barcode Reader/Mixer.
        /// </summary>
        internal static string MoveLocationBCR {
            get {
                return ResourceManager.GetString("MoveLocationBCR", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Heater.
        /// </summary>
        internal static string MoveLocationHTR {
            get {
                return ResourceManager.GetString("MoveLocationHTR", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Front Sample Vial.
        /// </summary>
        internal static string MoveLocationFSV {
            get {
                return ResourceManager.GetString("MoveLocationFSV", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Back Sample Vial.
        /// </summary>
        internal static string MoveLocationBSV {
            get {
                return ResourceManager.GetString("MoveLocationBSV", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Front Sample Vial + {0}.
        /// </summary>
        internal static string MoveLocationFSVOffset {
            get {
                return ResourceManager.GetString("MoveLocationFSVOffset", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Back Sample Vial + {0}.
        /// </summary>
        internal static string MoveLocationBSVOffset {
            get {
                return ResourceManager.GetString("MoveLocationBSVOffset", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Front Turret Position {0}.
        /// </summary>
        internal static string MoveLocationFrontTurret {
            get {
                return ResourceManager.GetString("MoveLocationFrontTurret", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Back Turret Position {0}.
        /// </summary>
        internal static string MoveLocationBackTurret {
            get {
                return ResourceManager.GetString("MoveLocationBackTurret", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tray Position {0}.
        /// </summary>
        internal static string MoveLocationTrayPosition {
            get {
                return ResourceManager.GetString("MoveLocationTrayPosition", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Front Sequence Vial.
        /// </summary>
        internal static string MoveLocationFrontSequenceVial {
            get {
                return ResourceManager.GetString("MoveLocationFrontSequenceVial", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Back Sequence Vial.
        /// </summary>
        internal static string MoveLocationBackSequenceVial {
            get {
                return ResourceManager.GetString("MoveLocationBackSequenceVial", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Front Turret.
        /// </summary>
        internal static string MoveLocationFrontTurretStr {
            get {
                return ResourceManager.GetString("MoveLocationFrontTurretStr", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Back Turret.
        /// </summary>
        internal static string MoveLocationBackTurretStr {
            get {
                return ResourceManager.GetString("MoveLocationBackTurretStr", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Heater.
        /// </summary>
        internal static string MoveLocationHeater {
            get {
                return ResourceManager.GetString("MoveLocationHeater", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Barcode Reader/Mixer.
        /// </summary>
        internal static string MoveLocationMixer {
            get {
                return ResourceManager.GetString("MoveLocationMixer", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tray Vial.
        /// </summary>
        internal static string MoveLocationTrayVial {
            get {
                return ResourceManager.GetString("MoveLocationTrayVial", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Absolute.
        /// </summary>
        internal static string Str_Absolute {
            get {
                return ResourceManager.GetString("Str_Absolute", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Relative.
        /// </summary>
        internal static string Str_Relative {
            get {
                return ResourceManager.GetString("Str_Relative", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bidirectional.
        /// </summary>
        internal static string Str_Bidirectional {
            get {
                return ResourceManager.GetString("Str_Bidirectional", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unidirectional.
        /// </summary>
        internal static string Str_Unidirectional {
            get {
                return ResourceManager.GetString("Str_Unidirectional", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Method Value.
        /// </summary>
        internal static string Str_Method_Value {
            get {
                return ResourceManager.GetString("Str_Method_Value", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Use method value.
        /// </summary>
        internal static string Str_Use_method_value {
            get {
                return ResourceManager.GetString("Str_Use_method_value", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to µL/min.
        /// </summary>
        internal static string Str_microliterspermin {
            get {
                return ResourceManager.GetString("Str_microliterspermin", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to rpm.
        /// </summary>
        internal static string Str_rpm {
            get {
                return ResourceManager.GetString("Str_rpm", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Problems detected with sample prep program:.
        /// </summary>
        internal static string Str_Sample_Prep_Problems {
            get {
                return ResourceManager.GetString("Str_Sample_Prep_Problems", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Wash A Vials.
        /// </summary>
        internal static string T_WASH_A_VIALS {
            get {
                return ResourceManager.GetString("T_WASH_A_VIALS", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Wash B Vials.
        /// </summary>
        internal static string T_WASH_B_VIALS {
            get {
                return ResourceManager.GetString("T_WASH_B_VIALS", resourceCulture);
            }
        }
    }
}
