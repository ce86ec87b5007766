namespace msconfig.net.Properties {
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("msconfig.net.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string IDS_NONE {
            get {
                return ResourceManager.GetString("IDS_NONE", resourceCulture);
            }
        }

        internal static string IDS_ANGLEBRACKET_NONE {
            get {
                return ResourceManager.GetString("IDS_ANGLEBRACKET_NONE", resourceCulture);
            }
        }

        internal static string IDS_COM1 {
            get {
                return ResourceManager.GetString("IDS_COM1", resourceCulture);
            }
        }

        internal static string IDS_COM2 {
            get {
                return ResourceManager.GetString("IDS_COM2", resourceCulture);
            }
        }

        internal static string IDS_COM3 {
            get {
                return ResourceManager.GetString("IDS_COM3", resourceCulture);
            }
        }

        internal static string IDS_ENH_DISPLAY {
            get {
                return ResourceManager.GetString("IDS_ENH_DISPLAY", resourceCulture);
            }
        }

        internal static string IDS_EQ_DISPLAY {
            get {
                return ResourceManager.GetString("IDS_EQ_DISPLAY", resourceCulture);
            }
        }

        internal static string IDS_RFG_DISPLAY {
            get {
                return ResourceManager.GetString("IDS_RFG_DISPLAY", resourceCulture);
            }
        }

        internal static string IDS_DRUGDA_DISPLAY {
            get {
                return ResourceManager.GetString("IDS_DRUGDA_DISPLAY", resourceCulture);
            }
        }

        internal static string IDS_MS_5975 {
            get {
                return ResourceManager.GetString("IDS_MS_5975", resourceCulture);
            }
        }

        internal static string IDS_MS_5973N {
            get {
                return ResourceManager.GetString("IDS_MS_5973N", resourceCulture);
            }
        }

        internal static string IDS_INLET_7890 {
            get {
                return ResourceManager.GetString("IDS_INLET_7890", resourceCulture);
            }
        }

        internal static string IDS_INLET_6890 {
            get {
                return ResourceManager.GetString("IDS_INLET_6890", resourceCulture);
            }
        }

        internal static string IDS_INLET_6850 {
            get {
                return ResourceManager.GetString("IDS_INLET_6850", resourceCulture);
            }
        }

        internal static string IDS_INLET_OTHER {
            get {
                return ResourceManager.GetString("IDS_INLET_OTHER", resourceCulture);
            }
        }

        internal static string IDS_SELECT_CTC_PORT {
            get {
                return ResourceManager.GetString("IDS_SELECT_CTC_PORT", resourceCulture);
            }
        }

        internal static string ERR_NULL_INSTRUMENT_NAME {
            get {
                return ResourceManager.GetString("ERR_NULL_INSTRUMENT_NAME", resourceCulture);
            }
        }

        internal static string ERR_ILLEGAL_INSTRUMENT_NAME {
            get {
                return ResourceManager.GetString("ERR_ILLEGAL_INSTRUMENT_NAME", resourceCulture);
            }
        }

        internal static string ERR_NAME_IN_USE {
            get {
                return ResourceManager.GetString("ERR_NAME_IN_USE", resourceCulture);
            }
        }

        internal static string ERR_MS_IP_ADDRESS {
            get {
                return ResourceManager.GetString("ERR_MS_IP_ADDRESS", resourceCulture);
            }
        }

        internal static string ERR_GC_IP_ADDRESS {
            get {
                return ResourceManager.GetString("ERR_GC_IP_ADDRESS", resourceCulture);
            }
        }

        internal static string ERR_SAME_IP_ADDRESS {
            get {
                return ResourceManager.GetString("ERR_SAME_IP_ADDRESS", resourceCulture);
            }
        }

        internal static string ERR_SELECT_MS_OR_GC {
            get {
                return ResourceManager.GetString("ERR_SELECT_MS_OR_GC", resourceCulture);
            }
        }

        internal static string ERR_ILLEGAL_SERIAL_NUMBER {
            get {
                return ResourceManager.GetString("ERR_ILLEGAL_SERIAL_NUMBER", resourceCulture);
            }
        }

        internal static string ERR_ILLEGAL_GC_ONLY_DA {
            get {
                return ResourceManager.GetString("ERR_ILLEGAL_GC_ONLY_DA", resourceCulture);
            }
        }
    }
}
