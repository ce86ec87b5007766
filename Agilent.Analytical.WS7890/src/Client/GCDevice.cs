namespace Agilent.Analytical.WS7890.Client {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="GCDevice", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeviceControl))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeviceInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReadinessControl))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InletStatus))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LeaseTerms))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KeyPressedEvent))]
    public partial class GCDevice : System.Web.Services.Protocols.SoapHttpClientProtocol {
        private RequestHeader requestHeaderValueField;

        private System.Threading.SendOrPostCallback ChallengeLicenseOperationCompleted;

        private System.Threading.SendOrPostCallback ConfirmLicenseOperationCompleted;

        private System.Threading.SendOrPostCallback EchoOperationCompleted;

        private System.Threading.SendOrPostCallback GetClockOperationCompleted;

        private System.Threading.SendOrPostCallback GetConnectionContextOperationCompleted;

        private System.Threading.SendOrPostCallback GetEffectiveConfigurationOperationCompleted;

        private System.Threading.SendOrPostCallback GetIDOperationCompleted;

        private System.Threading.SendOrPostCallback GetMetadataOperationCompleted;

        private System.Threading.SendOrPostCallback GetMethodOperationCompleted;

        private System.Threading.SendOrPostCallback GetServiceStateOperationCompleted;

        private System.Threading.SendOrPostCallback GetUserConfigurationOperationCompleted;

        private System.Threading.SendOrPostCallback RebootOperationCompleted;

        private System.Threading.SendOrPostCallback ReleaseLicenseOperationCompleted;

        private System.Threading.SendOrPostCallback RequestLicenseOperationCompleted;

        private System.Threading.SendOrPostCallback ContinueInjectionOperationCompleted;

        private System.Threading.SendOrPostCallback SetClockOperationCompleted;

        private System.Threading.SendOrPostCallback SetMethodOperationCompleted;

        private System.Threading.SendOrPostCallback SetUserConfigurationOperationCompleted;

        private System.Threading.SendOrPostCallback PrepareOperationCompleted;

        private System.Threading.SendOrPostCallback StartOperationCompleted;

        private System.Threading.SendOrPostCallback StopOperationCompleted;

        private System.Threading.SendOrPostCallback SubscribeToDataOperationCompleted;

        private System.Threading.SendOrPostCallback SubscribeToEventsOperationCompleted;

        private System.Threading.SendOrPostCallback SubscribeToStatusOperationCompleted;

        private System.Threading.SendOrPostCallback GetStatusOperationCompleted;

        private System.Threading.SendOrPostCallback PoPConfigureInstrumentOperationCompleted;

        private System.Threading.SendOrPostCallback PoPConnectDeviceOperationCompleted;

        private System.Threading.SendOrPostCallback PoPGetDeviceEEPROMOperationCompleted;

        private System.Threading.SendOrPostCallback GetPoPConfigurationOperationCompleted;

        private System.Threading.SendOrPostCallback GetPoPControlOperationCompleted;

        private System.Threading.SendOrPostCallback GetPoPStatusOperationCompleted;

        private System.Threading.SendOrPostCallback PoPMountDeviceOperationCompleted;

        private System.Threading.SendOrPostCallback PoPReleaseDeviceChannelOperationCompleted;

        private System.Threading.SendOrPostCallback PoPSetDeviceEEPROMOperationCompleted;

        private System.Threading.SendOrPostCallback PoPSetLEDOperationCompleted;

        private System.Threading.SendOrPostCallback SetPoPConfigurationOperationCompleted;

        private System.Threading.SendOrPostCallback SetPoPControlOperationCompleted;

        private System.Threading.SendOrPostCallback PoPUnmountDeviceOperationCompleted;

        private System.Threading.SendOrPostCallback PoPUpdateFirmwareOperationCompleted;

        private System.Threading.SendOrPostCallback PoPSetIDOperationCompleted;

        private System.Threading.SendOrPostCallback WriteDisplayOperationCompleted;

        private System.Threading.SendOrPostCallback PoPZeroInletPressureOperationCompleted;

        private System.Threading.SendOrPostCallback SetCounterConfigurationOperationCompleted;

        private System.Threading.SendOrPostCallback GetCounterConfigurationOperationCompleted;

        private System.Threading.SendOrPostCallback GetCounterStatusOperationCompleted;

        private System.Threading.SendOrPostCallback ResetCounterOperationCompleted;

        private System.Threading.SendOrPostCallback SetKeyboardLockOperationCompleted;

        private System.Threading.SendOrPostCallback AdjustNPDBeadOperationCompleted;

        private System.Threading.SendOrPostCallback SetNetworkHostNameOperationCompleted;

        private System.Threading.SendOrPostCallback SetCounterStatusOperationCompleted;

        private System.Threading.SendOrPostCallback SetValveStatusOperationCompleted;

        private System.Threading.SendOrPostCallback GetLogOperationCompleted;

        private System.Threading.SendOrPostCallback SetHostReadinessOperationCompleted;

        private System.Threading.SendOrPostCallback ReadDisplayOperationCompleted;

        private System.Threading.SendOrPostCallback ReadBarcodeOperationCompleted;

        private System.Threading.SendOrPostCallback PrepareSamplesOperationCompleted;

        private System.Threading.SendOrPostCallback AlsAbortOperationCompleted;

        private System.Threading.SendOrPostCallback GetLabelsOperationCompleted;

        private System.Threading.SendOrPostCallback GetCPFLabelOperationCompleted;

        private System.Threading.SendOrPostCallback GetWSDLVersionOperationCompleted;

        private System.Threading.SendOrPostCallback StoreLocalMethodOperationCompleted;

        private System.Threading.SendOrPostCallback LoadLocalMethodOperationCompleted;

        private System.Threading.SendOrPostCallback GetColCompOperationCompleted;

        private System.Threading.SendOrPostCallback SetCPFLabelOperationCompleted;
        public GCDevice() {
            this.Url = "http://localhost:9110";
        }

        public RequestHeader RequestHeaderValue {
            get {
                return this.requestHeaderValueField;
            }
            set {
                this.requestHeaderValueField = value;
            }
        }


        public event ChallengeLicenseCompletedEventHandler ChallengeLicenseCompleted;

        public event ConfirmLicenseCompletedEventHandler ConfirmLicenseCompleted;

        public event EchoCompletedEventHandler EchoCompleted;

        public event GetClockCompletedEventHandler GetClockCompleted;

        public event GetConnectionContextCompletedEventHandler GetConnectionContextCompleted;

        public event GetEffectiveConfigurationCompletedEventHandler GetEffectiveConfigurationCompleted;

        public event GetIDCompletedEventHandler GetIDCompleted;

        public event GetMetadataCompletedEventHandler GetMetadataCompleted;

        public event GetMethodCompletedEventHandler GetMethodCompleted;

        public event GetServiceStateCompletedEventHandler GetServiceStateCompleted;

        public event GetUserConfigurationCompletedEventHandler GetUserConfigurationCompleted;

        public event RebootCompletedEventHandler RebootCompleted;

        public event ReleaseLicenseCompletedEventHandler ReleaseLicenseCompleted;

        public event RequestLicenseCompletedEventHandler RequestLicenseCompleted;

        public event ContinueInjectionCompletedEventHandler ContinueInjectionCompleted;

        public event SetClockCompletedEventHandler SetClockCompleted;

        public event SetMethodCompletedEventHandler SetMethodCompleted;

        public event SetUserConfigurationCompletedEventHandler SetUserConfigurationCompleted;

        public event PrepareCompletedEventHandler PrepareCompleted;

        public event StartCompletedEventHandler StartCompleted;

        public event StopCompletedEventHandler StopCompleted;

        public event SubscribeToDataCompletedEventHandler SubscribeToDataCompleted;

        public event SubscribeToEventsCompletedEventHandler SubscribeToEventsCompleted;

        public event SubscribeToStatusCompletedEventHandler SubscribeToStatusCompleted;

        public event GetStatusCompletedEventHandler GetStatusCompleted;

        public event PoPConfigureInstrumentCompletedEventHandler PoPConfigureInstrumentCompleted;

        public event PoPConnectDeviceCompletedEventHandler PoPConnectDeviceCompleted;

        public event PoPGetDeviceEEPROMCompletedEventHandler PoPGetDeviceEEPROMCompleted;

        public event GetPoPConfigurationCompletedEventHandler GetPoPConfigurationCompleted;

        public event GetPoPControlCompletedEventHandler GetPoPControlCompleted;

        public event GetPoPStatusCompletedEventHandler GetPoPStatusCompleted;

        public event PoPMountDeviceCompletedEventHandler PoPMountDeviceCompleted;

        public event PoPReleaseDeviceChannelCompletedEventHandler PoPReleaseDeviceChannelCompleted;

        public event PoPSetDeviceEEPROMCompletedEventHandler PoPSetDeviceEEPROMCompleted;

        public event PoPSetLEDCompletedEventHandler PoPSetLEDCompleted;

        public event SetPoPConfigurationCompletedEventHandler SetPoPConfigurationCompleted;

        public event SetPoPControlCompletedEventHandler SetPoPControlCompleted;

        public event PoPUnmountDeviceCompletedEventHandler PoPUnmountDeviceCompleted;

        public event PoPUpdateFirmwareCompletedEventHandler PoPUpdateFirmwareCompleted;

        public event PoPSetIDCompletedEventHandler PoPSetIDCompleted;

        public event WriteDisplayCompletedEventHandler WriteDisplayCompleted;

        public event PoPZeroInletPressureCompletedEventHandler PoPZeroInletPressureCompleted;

        public event SetCounterConfigurationCompletedEventHandler SetCounterConfigurationCompleted;

        public event GetCounterConfigurationCompletedEventHandler GetCounterConfigurationCompleted;

        public event GetCounterStatusCompletedEventHandler GetCounterStatusCompleted;

        public event ResetCounterCompletedEventHandler ResetCounterCompleted;

        public event SetKeyboardLockCompletedEventHandler SetKeyboardLockCompleted;

        public event AdjustNPDBeadCompletedEventHandler AdjustNPDBeadCompleted;

        public event SetNetworkHostNameCompletedEventHandler SetNetworkHostNameCompleted;

        public event SetCounterStatusCompletedEventHandler SetCounterStatusCompleted;

        public event SetValveStatusCompletedEventHandler SetValveStatusCompleted;

        public event GetLogCompletedEventHandler GetLogCompleted;
    }
}
