namespace RaldeDex.Properties {
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        public Resources() {
        }

        public static global::System.Resources.ResourceManager ResourceMgr {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RaldeDex.RaldeDex", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string NoValidAssembly {
            get {
                return ResourceMgr.GetString("NoValidAssembly", resourceCulture);
            }
        }


        public static string NoLicenseAttribute {
            get {
                return ResourceMgr.GetString("NoLicenseAttribute", resourceCulture);
             }
        }

        public static string InvalidLicenseKey {
            get {
                return ResourceMgr.GetString("InvalidLicenseKey", resourceCulture);
            }
        }

        public static string InvalidLicenseKey_s {
            get {
                return ResourceMgr.GetString("InvalidLicenseKey_s", resourceCulture);
            }
        }

        public static string UndefinedContext {
            get {
                return ResourceMgr.GetString("UndefinedContext", resourceCulture);
            }
        }

        public static string UndefinedExpiration {
            get {
                return ResourceMgr.GetString("UndefinedExpiration", resourceCulture);
            }
        }

        public static string UndefinedLevel {
            get {
                return ResourceMgr.GetString("UndefinedLevel", resourceCulture);
             }
        }

        public static string ExpirationOutOfRange {
            get {
                return ResourceMgr.GetString("ExpirationOutOfRange", resourceCulture);
            }
        }

        public static string InvalidCryptoStreamMode {
            get {
                return ResourceMgr.GetString("InvalidCryptoStreamMode", resourceCulture);
            }
        }

    }
}
