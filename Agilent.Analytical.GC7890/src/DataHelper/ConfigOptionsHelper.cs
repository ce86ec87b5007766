namespace Agilent.Analytical.GC7890.DataHelper
{
    /// <summary>
    /// Holds configuration options with no checks: the strings are null and the flags false until
    /// set, except EnablePretreatment.
    /// </summary>
    public class ConfigOptionsHelper :
        Agilent.RapidControl.DataInterfaces.IRCConfigPretreatmentOption,
        Agilent.RapidControl.DataInterfaces.IRCConfigOptions
    {
        /// <summary>
        /// Gets or sets the AS carousel tray label.
        /// </summary>
        /// <value>The AS carousel tray label.</value>
        public string ASTrayLabel { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [enable base line check].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [enable base line check]; otherwise, <c>false</c>.
        /// </value>
        public bool EnableBaselineCheck { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [enable PDA].
        /// </summary>
        /// <value><c>true</c> if [enable PDA]; otherwise, <c>false</c>.</value>
        public bool EnablePDA { get; set; }
        /// <summary>
        /// Defaults to true, unlike the other flags, which start false as auto-properties do.
        /// </summary>
        private bool m_enablePretreatment = true;
        /// <summary>
        /// Gets or sets a value indicating whether [enable pretreatment].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [enable pretreatment]; otherwise, <c>false</c>.
        /// </value>
        public bool EnablePretreatment
        {
            // Reads only the stored value; nothing else in the class ties it to the other options.
            get { return m_enablePretreatment; }
            set { m_enablePretreatment = value; }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [enable SEC].
        /// </summary>
        /// <value><c>true</c> if [enable SEC]; otherwise, <c>false</c>.</value>
        public bool EnableSEC { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [enable system check].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [enable system check]; otherwise, <c>false</c>.
        /// </value>
        public bool EnableSystemCheck { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [enable system suitability].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [enable system suitability]; otherwise, <c>false</c>.
        /// </value>
        public bool EnableSystemSuitability { get; set; }
        /// <summary>
        /// Gets or sets the firmware revision.
        /// </summary>
        /// <value>The firmware revision.</value>
        public string FirmwareRevision { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [hide expected trace graph].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [hide expected trace graph]; otherwise, <c>false</c>.
        /// </value>
        public bool HideExpectedTraceGraph { get; set; }
        /// <summary>
        /// Gets or sets the module ID.
        /// </summary>
        /// <value>The module ID.</value>
        public string ModuleID { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether [sample identification].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [sample identification]; otherwise, <c>false</c>.
        /// </value>
        public bool SampleIdentification { get; set; }
        /// <summary>
        /// Gets or sets the serial number.
        /// </summary>
        /// <value>The serial number.</value>
        public string SerialNumber { get; set; }
        /// <summary>
        /// Gets or sets the tab label.
        /// </summary>
        /// <value>The tab label.</value>
        public string TabLabel { get; set; }
        /// <summary>
        /// Gets or sets the name of the unique storage file.
        /// </summary>
        /// <value>The name of the unique storage file.</value>
        public string UniqueStorageName { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [want download tab support].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [want download tab support]; otherwise, <c>false</c>.
        /// </value>
        public bool WantDownloadTabSupport { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [want fraction collection].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [want fraction collection]; otherwise, <c>false</c>.
        /// </value>
        public bool WantFractionCollection { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [want pre post sequence phases].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [want pre post sequence phases]; otherwise, <c>false</c>.
        /// </value>
        public bool WantPrePostSequencePhases { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [want upload method support].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [want upload method support]; otherwise, <c>false</c>.
        /// </value>
        public bool WantUploadMethodSupport { get; set; }
    }
}
