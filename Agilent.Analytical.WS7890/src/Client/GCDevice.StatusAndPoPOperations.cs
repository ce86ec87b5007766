/*
 * Client-side SOAP proxy calls for the instrument's web service: reading instrument status, plus
 * the PoP operations that configure the instrument, connect, mount and release devices, read and
 * write device EEPROM, set an LED, and get or set the PoP configuration, control and status. Each
 * operation comes in three calling styles, all of which go through the base
 * SoapHttpClientProtocol: a blocking call through Invoke, a Begin/End pair over BeginInvoke and
 * EndInvoke, and event-based Async overloads over InvokeAsync. For the Async style, a
 * per-operation SendOrPostCallback is created once and kept in an instance field; it wraps the
 * framework's InvokeCompletedEventArgs into typed event args and raises the matching Completed
 * event. Every operation carries the RequestHeaderValue member as a SOAP header, so whatever that
 * member holds when a call starts goes out with that request.
 */
namespace Agilent.Analytical.WS7890.Client {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.CodeDom.Compiler;
    
    
    public partial class GCDevice : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Sends a document/literal, bare request whose whole SOAP body is the serialized
        /// GetStatusRequest element, with RequestHeaderValue as a header, and blocks until the
        /// GetStatusResponse element returns. The base class reads these attributes by reflection
        /// when Invoke runs, so the action URI, element names and namespace must match the service
        /// contract exactly. A SOAP fault or transport error surfaces as an exception from Invoke.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetStatus", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetStatusResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public Status GetStatus([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object GetStatusRequest) {
            // Invoke looks up this method's SOAP metadata by name, so the string must equal the C#
            // method name. Renaming GetStatus without changing this string breaks the lookup.
            string b1 = "GetStatus";
            // With the bare parameter style there is exactly one argument, and it becomes the
            // entire request body.
            object [] o = Invoke(b1, new object [] {
                        GetStatusRequest});
            // Index 0 holds the deserialized return value. The cast assumes the serializer built a
            // Status from the response element.
            return ((Status)(o[0]));
        }

        /// <summary>
        /// Starts the same GetStatus exchange without blocking and returns the IAsyncResult at
        /// once. The callback runs when the response arrives, and asyncState is carried on the
        /// result. The Status, or any fault, is only obtained by passing this IAsyncResult to
        /// EndGetStatus.
        /// </summary>
        public System.IAsyncResult BeginGetStatus(object GetStatusRequest, System.AsyncCallback callback, object asyncState) {
            // This must name the synchronous GetStatus method, not this Begin method, because
            // BeginInvoke takes its SOAP metadata from that method's attributes.
            string b2 = "GetStatus";
            return BeginInvoke(b2, new object[] {
                        GetStatusRequest}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the call started by BeginGetStatus if it is still running, rethrows any
        /// exception it raised, and casts the first result to Status.
        /// </summary>
        public Status EndGetStatus(System.IAsyncResult asyncResult) {
            object[] results = EndInvoke(asyncResult);
            return ((Status)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState, so completion handlers see null as UserState.
        /// </summary>
        public void GetStatusAsync(object GetStatusRequest) {
            this.GetStatusAsync(GetStatusRequest, null);
        }

        /// <summary>
        /// Returns immediately. The outcome arrives through the GetStatusCompleted event instead of
        /// as a return value or a thrown exception.
        /// </summary>
        public void GetStatusAsync(object GetStatusRequest, object userState) {
            // The callback delegate is built on first use and then reused by every later
            // GetStatusAsync call on this instance.
            if ((this.GetStatusOperationCompleted == null)) {
                this.GetStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStatusOperationCompleted);
            }
            string b3 = "GetStatus";
            // InvokeAsync captures the caller's synchronization context, so
            // OnGetStatusOperationCompleted is posted back to it, for example the UI thread in a
            // forms application. userState travels with the call and is the token that CancelAsync
            // uses to cancel it.
            InvokeAsync(b3, new object[] {
                        GetStatusRequest}, this.GetStatusOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured context, with arg being the framework's InvokeCompletedEventArgs.
        /// If nothing is subscribed to GetStatusCompleted, the outcome, including any Error, is
        /// never observed.
        /// </summary>
        private void OnGetStatusOperationCompleted(object arg) {
            if ((this.GetStatusCompleted != null)) {
                // Results, Error, Cancelled and UserState are passed through unchanged. Turning
                // the raw Results array into a typed value is left to GetStatusCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStatusCompleted(this, new GetStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a PoPConfigurationManifest as the bare request body and returns the
        /// PoPDiscoveredDevices deserialized from the PoPConfigureInstrumentResponse element.
        /// Because the XmlElementAttribute on the parameter sets no ElementName, the request
        /// element is named after the parameter, PoPConfigureInstrumentRequest.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#PoPConfigureInstrument", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("PoPConfigureInstrumentResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public PoPDiscoveredDevices PoPConfigureInstrument([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] PoPConfigurationManifest PoPConfigureInstrumentRequest) {
            // The base class resolves this operation's action URI and element names from this
            // name, so it must match the method name.
            string b4 = "PoPConfigureInstrument";
            object[] o = Invoke(b4, new object[] {
                        PoPConfigureInstrumentRequest});
            // The bare response has a single element, so its deserialized value is the only entry
            // in the results array.
            return ((PoPDiscoveredDevices)(o[0]));
        }

        /// <summary>
        /// Non-blocking start of the configure call. It pairs with EndPoPConfigureInstrument, which
        /// must be called to get the discovered devices or the failure.
        /// </summary>
        public System.IAsyncResult BeginPoPConfigureInstrument(PoPConfigurationManifest PoPConfigureInstrumentRequest, System.AsyncCallback callback, object asyncState) {
            string b5 = "PoPConfigureInstrument";
            return BeginInvoke(b5, new object[] {
                        PoPConfigureInstrumentRequest}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the call started by BeginPoPConfigureInstrument completes, then returns the
        /// discovered devices. Errors that happened while the request ran are thrown here rather
        /// than from the Begin call.
        /// </summary>
        public PoPDiscoveredDevices EndPoPConfigureInstrument(System.IAsyncResult asyncResult) {
            object[] results = EndInvoke(asyncResult);
            return ((PoPDiscoveredDevices)(results[0]));
        }
        
        /// <summary>
        /// Delegates with a null userState to the two-argument overload.
        /// </summary>
        public void PoPConfigureInstrumentAsync(PoPConfigurationManifest PoPConfigureInstrumentRequest) {
            this.PoPConfigureInstrumentAsync(PoPConfigureInstrumentRequest, null);
        }

        /// <summary>
        /// Queues the configure request and returns. Completion is reported through
        /// PoPConfigureInstrumentCompleted on the caller's captured context.
        /// </summary>
        public void PoPConfigureInstrumentAsync(PoPConfigurationManifest PoPConfigureInstrumentRequest, object userState) {
            // Built lazily and held per instance, like the callback fields of the other operations
            // here.
            if ((this.PoPConfigureInstrumentOperationCompleted == null)) {
                this.PoPConfigureInstrumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPoPConfigureInstrumentOperationCompleted);
            }
            string b6 = "PoPConfigureInstrument";
            // The name must again be the synchronous method's, because InvokeAsync reads the same
            // SOAP attributes as Invoke.
            InvokeAsync(b6, new object[] {
                        PoPConfigureInstrumentRequest}, this.PoPConfigureInstrumentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Builds PoPConfigureInstrumentCompletedEventArgs only when a handler is attached.
        /// Otherwise the discovered devices and any error are discarded.
        /// </summary>
        private void OnPoPConfigureInstrumentOperationCompleted(object arg) {
            if ((this.PoPConfigureInstrumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PoPConfigureInstrumentCompleted(this, new PoPConfigureInstrumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a ConnectDeviceRequest and returns the response untyped. The return element is
        /// named ConnectDeviceResponse, not PoPConnectDeviceResponse, so the name in the return
        /// attribute, not the method name, must match what the service sends back. A fault comes
        /// back as an exception from Invoke.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#PoPConnectDevice", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ConnectDeviceResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object PoPConnectDevice([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] ConnectDeviceRequest ConnectDeviceRequest) {
            // This names the C# method, which is why it keeps the PoP prefix even though the XML
            // elements use the ConnectDevice names.
            string b7 = "PoPConnectDevice";
            object[] o = Invoke(b7, new object[] {
                        ConnectDeviceRequest});
            // The cast to object performs no conversion. Whatever the serializer produced for the
            // response element is returned unchanged.
            return ((object)(o[0]));
        }

        /// <summary>
        /// Starts the connect call in the background. callback and asyncState behave as in the
        /// other Begin methods.
        /// </summary>
        public System.IAsyncResult BeginPoPConnectDevice(ConnectDeviceRequest ConnectDeviceRequest, System.AsyncCallback callback, object asyncState) {
            string b8 = "PoPConnectDevice";
            return BeginInvoke(b8, new object[] {
                        ConnectDeviceRequest}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the untyped response of the connect call started earlier, or rethrows its
        /// failure.
        /// </summary>
        public object EndPoPConnectDevice(System.IAsyncResult asyncResult) {
            object[] results = EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        public void PoPConnectDeviceAsync(ConnectDeviceRequest ConnectDeviceRequest) {
            this.PoPConnectDeviceAsync(ConnectDeviceRequest, null);
        }

        /// <summary>
        /// Starts the connect call and returns at once. Success or failure is reported only through
        /// PoPConnectDeviceCompleted.
        /// </summary>
        public void PoPConnectDeviceAsync(ConnectDeviceRequest ConnectDeviceRequest, object userState) {
            if ((this.PoPConnectDeviceOperationCompleted == null)) {
                this.PoPConnectDeviceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPoPConnectDeviceOperationCompleted);
            }
            string b9 = "PoPConnectDevice";
            InvokeAsync(b9, new object[] {
                        ConnectDeviceRequest}, this.PoPConnectDeviceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Without a subscriber to PoPConnectDeviceCompleted, a failed connect is never reported,
        /// because the error exists only inside the event args.
        /// </summary>
        private void OnPoPConnectDeviceOperationCompleted(object arg) {
            if ((this.PoPConnectDeviceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PoPConnectDeviceCompleted(this, new PoPConnectDeviceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// DeviceEEPROMType is both the request and the response type. The caller sends one under
        /// GetDeviceEEPROMRequest and gets a separate, newly deserialized one from
        /// GetDeviceEEPROMResponse; the argument object is not filled in. The returned value has
        /// the type PoPSetDeviceEEPROM accepts.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#PoPGetDeviceEEPROM", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetDeviceEEPROMResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public DeviceEEPROMType PoPGetDeviceEEPROM([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] DeviceEEPROMType GetDeviceEEPROMRequest) {
            string b10 = "PoPGetDeviceEEPROM";
            object[] o = Invoke(b10, new object[] {
                        GetDeviceEEPROMRequest});
            // The object returned here is distinct from the GetDeviceEEPROMRequest argument.
            return ((DeviceEEPROMType)(o[0]));
        }

        /// <summary>
        /// Begin form of the EEPROM read. Only EndPoPGetDeviceEEPROM yields the data.
        /// </summary>
        public System.IAsyncResult BeginPoPGetDeviceEEPROM(DeviceEEPROMType GetDeviceEEPROMRequest, System.AsyncCallback callback, object asyncState) {
            string b11 = "PoPGetDeviceEEPROM";
            return BeginInvoke(b11, new object[] {
                        GetDeviceEEPROMRequest}, callback, asyncState);
        }
        
        /// <summary>
        /// Casts to DeviceEEPROMType after EndInvoke has waited for the call and rethrown any
        /// failure.
        /// </summary>
        public DeviceEEPROMType EndPoPGetDeviceEEPROM(System.IAsyncResult asyncResult) {
            object[] results = EndInvoke(asyncResult);
            return ((DeviceEEPROMType)(results[0]));
        }
        
        public void PoPGetDeviceEEPROMAsync(DeviceEEPROMType GetDeviceEEPROMRequest) {
            this.PoPGetDeviceEEPROMAsync(GetDeviceEEPROMRequest, null);
        }

        public void PoPGetDeviceEEPROMAsync(DeviceEEPROMType GetDeviceEEPROMRequest, object userState) {
            // Each operation has its own callback field, so EEPROM completions raise only
            // PoPGetDeviceEEPROMCompleted.
            if ((this.PoPGetDeviceEEPROMOperationCompleted == null)) {
                this.PoPGetDeviceEEPROMOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPoPGetDeviceEEPROMOperationCompleted);
            }
            string b12 = "PoPGetDeviceEEPROM";
            InvokeAsync(b12, new object[] {
                        GetDeviceEEPROMRequest}, this.PoPGetDeviceEEPROMOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands the raw results, error, cancelled flag and userState to
        /// PoPGetDeviceEEPROMCompletedEventArgs, but only when a handler is attached.
        /// </summary>
        private void OnPoPGetDeviceEEPROMOperationCompleted(object arg) {
            if ((this.PoPGetDeviceEEPROMCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PoPGetDeviceEEPROMCompleted(this, new PoPGetDeviceEEPROMCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Reads the configuration as a PoP_Configuration. The request is typed object, so the
        /// XmlSerializer decides how the passed value is written into the
        /// GetPoPConfigurationRequest element. The returned value has the type SetPoPConfiguration
        /// takes, so a read, modify, write sequence needs no conversion.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetPoPConfiguration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("GetPoPConfigurationResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public PoP_Configuration GetPoPConfiguration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object GetPoPConfigurationRequest) {
            // This name, not the attribute order above, is what ties the call to its SOAP
            // metadata.
            string b13 = "GetPoPConfiguration";
            object[] o = Invoke(b13, new object[] {
                        GetPoPConfigurationRequest});
            // The return attribute maps the GetPoPConfigurationResponse element onto
            // PoP_Configuration.
            return ((PoP_Configuration)(o[0]));
        }

        /// <summary>
        /// Background start of the configuration read.
        /// </summary>
        public System.IAsyncResult BeginGetPoPConfiguration(object GetPoPConfigurationRequest, System.AsyncCallback callback, object asyncState) {
            string b14 = "GetPoPConfiguration";
            return BeginInvoke(b14, new object[] {
                        GetPoPConfigurationRequest}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the configuration from the call started by BeginGetPoPConfiguration, or rethrows
        /// its error.
        /// </summary>
        public PoP_Configuration EndGetPoPConfiguration(System.IAsyncResult asyncResult) {
            object[] results = EndInvoke(asyncResult);
            return ((PoP_Configuration)(results[0]));
        }
        
        public void GetPoPConfigurationAsync(object GetPoPConfigurationRequest) {
            this.GetPoPConfigurationAsync(GetPoPConfigurationRequest, null);
        }

        /// <summary>
        /// Result and errors arrive only through GetPoPConfigurationCompleted.
        /// </summary>
        public void GetPoPConfigurationAsync(object GetPoPConfigurationRequest, object userState) {
            if ((this.GetPoPConfigurationOperationCompleted == null)) {
                this.GetPoPConfigurationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPoPConfigurationOperationCompleted);
            }
            string b15 = "GetPoPConfiguration";
            InvokeAsync(b15, new object[] {
                        GetPoPConfigurationRequest}, this.GetPoPConfigurationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the framework args into GetPoPConfigurationCompletedEventArgs when there is a
        /// subscriber.
        /// </summary>
        private void OnGetPoPConfigurationOperationCompleted(object arg) {
            if ((this.GetPoPConfigurationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPoPConfigurationCompleted(this, new GetPoPConfigurationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns the PoPControl deserialized from GetPoPControlResponse. Like the other getters
        /// here, it takes an untyped request object and sends RequestHeaderValue as a header.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetPoPControl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetPoPControlResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public PoPControl GetPoPControl([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object GetPoPControlRequest) {
            // Must equal the method name for the metadata lookup inside Invoke.
            string b16 = "GetPoPControl";
            object[] o = Invoke(b16, new object[] {
                        GetPoPControlRequest});
            // The cast relies on the return attribute having mapped the response to PoPControl.
            return ((PoPControl)(o[0]));
        }

        /// <summary>
        /// Begin form of the control read. It is completed by EndGetPoPControl.
        /// </summary>
        public System.IAsyncResult BeginGetPoPControl(object GetPoPControlRequest, System.AsyncCallback callback, object asyncState) {
            string b17 = "GetPoPControl";
            return BeginInvoke(b17, new object[] {
                        GetPoPControlRequest}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits if needed, rethrows failures, and returns the PoPControl.
        /// </summary>
        public PoPControl EndGetPoPControl(System.IAsyncResult asyncResult) {
            object[] results = EndInvoke(asyncResult);
            return ((PoPControl)(results[0]));
        }
        
        public void GetPoPControlAsync(object GetPoPControlRequest) {
            this.GetPoPControlAsync(GetPoPControlRequest, null);
        }

        /// <summary>
        /// The shared callback field is created on the first Async call and then reused.
        /// </summary>
        public void GetPoPControlAsync(object GetPoPControlRequest, object userState) {
            if ((this.GetPoPControlOperationCompleted == null)) {
                this.GetPoPControlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPoPControlOperationCompleted);
            }
            string b18 = "GetPoPControl";
            InvokeAsync(b18, new object[] {
                        GetPoPControlRequest}, this.GetPoPControlOperationCompleted, userState);
        }
        
        /// <summary>
        /// If no handler is attached, the control data and any error are dropped.
        /// </summary>
        private void OnGetPoPControlOperationCompleted(object arg) {
            if ((this.GetPoPControlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPoPControlCompleted(this, new GetPoPControlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a PoPStatus. This is separate from GetStatus above, which uses a different
        /// action URI, a different response element and the Status type, so the two calls are not
        /// interchangeable.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetPoPStatus", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetPoPStatusResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public PoPStatus GetPoPStatus([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object GetPoPStatusRequest) {
            // Names the method whose attributes define this call.
            string b19 = "GetPoPStatus";
            object[] o = Invoke(b19, new object[] {
                        GetPoPStatusRequest});
            // Index 0 is the deserialized PoPStatus.
            return ((PoPStatus)(o[0]));
        }

        /// <summary>
        /// Starts the PoP status read in the background.
        /// </summary>
        public System.IAsyncResult BeginGetPoPStatus(object GetPoPStatusRequest, System.AsyncCallback callback, object asyncState) {
            string b20 = "GetPoPStatus";
            return BeginInvoke(b20, new object[] {
                        GetPoPStatusRequest}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the PoPStatus from the started call, or throws its error.
        /// </summary>
        public PoPStatus EndGetPoPStatus(System.IAsyncResult asyncResult) {
            object[] results = EndInvoke(asyncResult);
            return ((PoPStatus)(results[0]));
        }
        
        public void GetPoPStatusAsync(object GetPoPStatusRequest) {
            this.GetPoPStatusAsync(GetPoPStatusRequest, null);
        }

        /// <summary>
        /// Reports the result through GetPoPStatusCompleted on the captured context.
        /// </summary>
        public void GetPoPStatusAsync(object GetPoPStatusRequest, object userState) {
            if ((this.GetPoPStatusOperationCompleted == null)) {
                this.GetPoPStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPoPStatusOperationCompleted);
            }
            string b21 = "GetPoPStatus";
            InvokeAsync(b21, new object[] {
                        GetPoPStatusRequest}, this.GetPoPStatusOperationCompleted, userState);
        }
        
        /// <summary>
        /// Builds GetPoPStatusCompletedEventArgs only when a handler is attached.
        /// </summary>
        private void OnGetPoPStatusOperationCompleted(object arg) {
            if ((this.GetPoPStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPoPStatusCompleted(this, new GetPoPStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a MountDeviceRequest and returns the MountDeviceResponse content untyped. The
        /// element names drop the PoP prefix while the action URI keeps it, so both strings must
        /// stay as written for the service to match them.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#PoPMountDevice", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("MountDeviceResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object PoPMountDevice([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] MountDeviceRequest MountDeviceRequest) {
            // The method name, not the element name, is what Invoke needs here.
            string b22 = "PoPMountDevice";
            object[] o = Invoke(b22, new object[] {
                        MountDeviceRequest});
            // No typed result is defined, so the value is returned without conversion.
            return ((object)(o[0]));
        }

        /// <summary>
        /// Background start of the mount call.
        /// </summary>
        public System.IAsyncResult BeginPoPMountDevice(MountDeviceRequest MountDeviceRequest, System.AsyncCallback callback, object asyncState) {
            string b23 = "PoPMountDevice";
            return BeginInvoke(b23, new object[] {
                        MountDeviceRequest}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any mount failure. Otherwise it returns the untyped response.
        /// </summary>
        public object EndPoPMountDevice(System.IAsyncResult asyncResult) {
            object[] results = EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        public void PoPMountDeviceAsync(MountDeviceRequest MountDeviceRequest) {
            this.PoPMountDeviceAsync(MountDeviceRequest, null);
        }

        /// <summary>
        /// Outcome is reported only through PoPMountDeviceCompleted.
        /// </summary>
        public void PoPMountDeviceAsync(MountDeviceRequest MountDeviceRequest, object userState) {
            if ((this.PoPMountDeviceOperationCompleted == null)) {
                this.PoPMountDeviceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPoPMountDeviceOperationCompleted);
            }
            string b24 = "PoPMountDevice";
            InvokeAsync(b24, new object[] {
                        MountDeviceRequest}, this.PoPMountDeviceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Without a subscriber, a mount error is never observed.
        /// </summary>
        private void OnPoPMountDeviceOperationCompleted(object arg) {
            if ((this.PoPMountDeviceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PoPMountDeviceCompleted(this, new PoPMountDeviceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a ReleaseDeviceChannelRequest and returns the ReleaseDeviceChannelResponse content
        /// untyped. As with mount and connect, the XML names omit the PoP prefix that the action
        /// URI and method name carry.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#PoPReleaseDeviceChannel", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ReleaseDeviceChannelResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object PoPReleaseDeviceChannel([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] ReleaseDeviceChannelRequest ReleaseDeviceChannelRequest) {
            // Must equal the C# method name for the metadata lookup.
            string b25 = "PoPReleaseDeviceChannel";
            object[] o = Invoke(b25, new object[] {
                        ReleaseDeviceChannelRequest});
            // The response is passed back as deserialized, with no conversion.
            return ((object)(o[0]));
        }

        /// <summary>
        /// Begin form of the channel release. It is completed by EndPoPReleaseDeviceChannel.
        /// </summary>
        public System.IAsyncResult BeginPoPReleaseDeviceChannel(ReleaseDeviceChannelRequest ReleaseDeviceChannelRequest, System.AsyncCallback callback, object asyncState) {
            string b26 = "PoPReleaseDeviceChannel";
            return BeginInvoke(b26, new object[] {
                        ReleaseDeviceChannelRequest}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the release call and rethrows its failure, if any.
        /// </summary>
        public object EndPoPReleaseDeviceChannel(System.IAsyncResult asyncResult) {
            object[] results = EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        public void PoPReleaseDeviceChannelAsync(ReleaseDeviceChannelRequest ReleaseDeviceChannelRequest) {
            this.PoPReleaseDeviceChannelAsync(ReleaseDeviceChannelRequest, null);
        }

        /// <summary>
        /// Reports through PoPReleaseDeviceChannelCompleted. userState identifies this call to
        /// handlers and to CancelAsync.
        /// </summary>
        public void PoPReleaseDeviceChannelAsync(ReleaseDeviceChannelRequest ReleaseDeviceChannelRequest, object userState) {
            if ((this.PoPReleaseDeviceChannelOperationCompleted == null)) {
                this.PoPReleaseDeviceChannelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPoPReleaseDeviceChannelOperationCompleted);
            }
            string b27 = "PoPReleaseDeviceChannel";
            InvokeAsync(b27, new object[] {
                        ReleaseDeviceChannelRequest}, this.PoPReleaseDeviceChannelOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the framework args into PoPReleaseDeviceChannelCompletedEventArgs when a
        /// handler exists.
        /// </summary>
        private void OnPoPReleaseDeviceChannelOperationCompleted(object arg) {
            if ((this.PoPReleaseDeviceChannelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PoPReleaseDeviceChannelCompleted(this, new PoPReleaseDeviceChannelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Writes a DeviceEEPROMType, sent under the SetDeviceEEPROMRequest element, and returns
        /// the SetDeviceEEPROMResponse content untyped. It takes the same type that
        /// PoPGetDeviceEEPROM returns. A failed write comes back as an exception from Invoke.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#PoPSetDeviceEEPROM", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetDeviceEEPROMResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object PoPSetDeviceEEPROM([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] DeviceEEPROMType SetDeviceEEPROMRequest) {
            // Names this method so that the SetDeviceEEPROM attributes, not the Get ones, are
            // used.
            string b28 = "PoPSetDeviceEEPROM";
            object[] o = Invoke(b28, new object[] {
                        SetDeviceEEPROMRequest});
            // The untyped response is returned unchanged.
            return ((object)(o[0]));
        }

        /// <summary>
        /// Background start of the EEPROM write.
        /// </summary>
        public System.IAsyncResult BeginPoPSetDeviceEEPROM(DeviceEEPROMType SetDeviceEEPROMRequest, System.AsyncCallback callback, object asyncState) {
            string b29 = "PoPSetDeviceEEPROM";
            return BeginInvoke(b29, new object[] {
                        SetDeviceEEPROMRequest}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any write failure. Otherwise it returns the untyped response.
        /// </summary>
        public object EndPoPSetDeviceEEPROM(System.IAsyncResult asyncResult) {
            object[] results = EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        public void PoPSetDeviceEEPROMAsync(DeviceEEPROMType SetDeviceEEPROMRequest) {
            this.PoPSetDeviceEEPROMAsync(SetDeviceEEPROMRequest, null);
        }

        /// <summary>
        /// Outcome is delivered through PoPSetDeviceEEPROMCompleted only.
        /// </summary>
        public void PoPSetDeviceEEPROMAsync(DeviceEEPROMType SetDeviceEEPROMRequest, object userState) {
            if ((this.PoPSetDeviceEEPROMOperationCompleted == null)) {
                this.PoPSetDeviceEEPROMOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPoPSetDeviceEEPROMOperationCompleted);
            }
            string b30 = "PoPSetDeviceEEPROM";
            InvokeAsync(b30, new object[] {
                        SetDeviceEEPROMRequest}, this.PoPSetDeviceEEPROMOperationCompleted, userState);
        }
        
        /// <summary>
        /// Without a handler, a failed EEPROM write is never reported.
        /// </summary>
        private void OnPoPSetDeviceEEPROMOperationCompleted(object arg) {
            if ((this.PoPSetDeviceEEPROMCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PoPSetDeviceEEPROMCompleted(this, new PoPSetDeviceEEPROMCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a SetLEDRequest and returns the SetLEDResponse content untyped. The header is
        /// attached here just as it is for the other operations, regardless of attribute order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#PoPSetLED", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute("SetLEDResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object PoPSetLED([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] SetLEDRequest SetLEDRequest) {
            // Must match the method name for Invoke's metadata lookup.
            string b31 = "PoPSetLED";
            object[] o = Invoke(b31, new object[] {
                        SetLEDRequest});
            // Returned as the serializer produced it.
            return ((object)(o[0]));
        }

        /// <summary>
        /// Begin form of the LED call. It is completed by EndPoPSetLED.
        /// </summary>
        public System.IAsyncResult BeginPoPSetLED(SetLEDRequest SetLEDRequest, System.AsyncCallback callback, object asyncState) {
            string b32 = "PoPSetLED";
            return BeginInvoke(b32, new object[] {
                        SetLEDRequest}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits, rethrows any fault, and returns the untyped response.
        /// </summary>
        public object EndPoPSetLED(System.IAsyncResult asyncResult) {
            object[] results = EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        public void PoPSetLEDAsync(SetLEDRequest SetLEDRequest) {
            this.PoPSetLEDAsync(SetLEDRequest, null);
        }

        /// <summary>
        /// Result and errors arrive through PoPSetLEDCompleted.
        /// </summary>
        public void PoPSetLEDAsync(SetLEDRequest SetLEDRequest, object userState) {
            if ((this.PoPSetLEDOperationCompleted == null)) {
                this.PoPSetLEDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPoPSetLEDOperationCompleted);
            }
            string b33 = "PoPSetLED";
            InvokeAsync(b33, new object[] {
                        SetLEDRequest}, this.PoPSetLEDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Builds PoPSetLEDCompletedEventArgs only for a subscribed handler.
        /// </summary>
        private void OnPoPSetLEDOperationCompleted(object arg) {
            if ((this.PoPSetLEDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PoPSetLEDCompleted(this, new PoPSetLEDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a PoP_Configuration, the same type GetPoPConfiguration returns, under
        /// SetPoPConfigurationRequest, and returns the SetPoPConfigurationResponse content untyped.
        /// A rejected configuration surfaces as an exception from Invoke.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetPoPConfiguration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetPoPConfigurationResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object SetPoPConfiguration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] PoP_Configuration SetPoPConfigurationRequest) {
            // Names this method so the SetPoPConfiguration SOAP metadata is used.
            string b34 = "SetPoPConfiguration";
            object[] o = Invoke(b34, new object[] {
                        SetPoPConfigurationRequest});
            // No typed result exists for this call, so the response passes through as is.
            return ((object)(o[0]));
        }

        /// <summary>
        /// Background start of the configuration write.
        /// </summary>
        public System.IAsyncResult BeginSetPoPConfiguration(PoP_Configuration SetPoPConfigurationRequest, System.AsyncCallback callback, object asyncState) {
            string b35 = "SetPoPConfiguration";
            return BeginInvoke(b35, new object[] {
                        SetPoPConfigurationRequest}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the write to finish and rethrows any fault.
        /// </summary>
        public object EndSetPoPConfiguration(System.IAsyncResult asyncResult) {
            object[] results = EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        public void SetPoPConfigurationAsync(PoP_Configuration SetPoPConfigurationRequest) {
            this.SetPoPConfigurationAsync(SetPoPConfigurationRequest, null);
        }

        /// <summary>
        /// Reports the outcome only through SetPoPConfigurationCompleted, posted to the caller's
        /// captured context.
        /// </summary>
        public void SetPoPConfigurationAsync(PoP_Configuration SetPoPConfigurationRequest, object userState) {
            if ((this.SetPoPConfigurationOperationCompleted == null)) {
                this.SetPoPConfigurationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetPoPConfigurationOperationCompleted);
            }
            string b36 = "SetPoPConfiguration";
            InvokeAsync(b36, new object[] {
                        SetPoPConfigurationRequest}, this.SetPoPConfigurationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the results, error, cancelled flag and userState into
        /// SetPoPConfigurationCompletedEventArgs when a handler is attached. Otherwise they are
        /// discarded.
        /// </summary>
        private void OnSetPoPConfigurationOperationCompleted(object arg) {
            if ((this.SetPoPConfigurationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetPoPConfigurationCompleted(this, new SetPoPConfigurationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
   }
}
