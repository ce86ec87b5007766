namespace AgEMG2070.Properties {
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("AgEMG2070.Properties.Resources", typeof(Resources).Assembly);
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
        
        /// <summary>
        /// The 6890 to 7890 setpoint table: /commands/&lt;6890 command&gt;/setpoint rows.
        /// </summary>
        internal static string Setpoint6890to7890 {
            get {
                return ResourceManager.GetString("Setpoint6890to7890", resourceCulture);
            }
        }
    }
}
