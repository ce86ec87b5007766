/*
 * Client-side proxy for a SOAP web service that controls a gas chromatograph instrument. Each
 * remote operation is offered in three forms, all built on the SoapHttpClientProtocol base class.
 * A blocking call goes through Invoke. A Begin/End pair wraps BeginInvoke and EndInvoke. An
 * event-based Async method goes through InvokeAsync, and its lazily created SendOrPostCallback
 * raises a matching Completed event. The forms share the base class's Url and connection settings,
 * the cached callback fields, and, for operations tagged with SoapHeaderAttribute, the member
 * named RequestHeaderValue that supplies the outgoing SOAP header. An End method has to be given
 * the IAsyncResult returned by its own Begin method.
 */
namespace Agilent.Analytical.WS7890.Client {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class GCDevice : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event SetHostReadinessCompletedEventHandler SetHostReadinessCompleted;
        
        /// <remarks/>
        public event ReadDisplayCompletedEventHandler ReadDisplayCompleted;
        
        /// <remarks/>
        public event ReadBarcodeCompletedEventHandler ReadBarcodeCompleted;
        
        /// <remarks/>
        public event PrepareSamplesCompletedEventHandler PrepareSamplesCompleted;
        
        /// <remarks/>
        public event AlsAbortCompletedEventHandler AlsAbortCompleted;
        
        /// <remarks/>
        public event GetLabelsCompletedEventHandler GetLabelsCompleted;
        
        /// <remarks/>
        public event GetCPFLabelCompletedEventHandler GetCPFLabelCompleted;
        
        /// <remarks/>
        public event GetWSDLVersionCompletedEventHandler GetWSDLVersionCompleted;
        
        /// <remarks/>
        public event StoreLocalMethodCompletedEventHandler StoreLocalMethodCompleted;
        
        /// <remarks/>
        public event LoadLocalMethodCompletedEventHandler LoadLocalMethodCompleted;
        
        /// <remarks/>
        public event GetColCompCompletedEventHandler GetColCompCompleted;
        
        /// <remarks/>
        public event SetCPFLabelCompletedEventHandler SetCPFLabelCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#ChallengeLicense", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ChallengeLicenseResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public RequestLicenseResponse ChallengeLicense([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] ChallengeLicenseRequest ChallengeLicenseRequest) {
            // Invoke finds this method's SoapDocumentMethodAttribute by name, so the string must
            // match the method name exactly. With Bare parameter style, ChallengeLicenseRequest is
            // serialized directly as the SOAP body element instead of inside a wrapper. Because of
            // the SoapHeaderAttribute above, the value held in RequestHeaderValue is written into
            // the envelope header. A SOAP fault reply comes back to the caller as a thrown
            // SoapException, and transport failures throw WebException, so nothing reaches the
            // cast below.
            object[] results = this.Invoke("ChallengeLicense", new object[] {
                        ChallengeLicenseRequest});
            // The response body holds exactly one element, which the base class puts at index 0 of
            // the results array. A null entry casts to null without throwing, so callers should
            // check the returned object before using its members.
            return ((RequestLicenseResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginChallengeLicense(ChallengeLicenseRequest ChallengeLicenseRequest, System.AsyncCallback callback, object asyncState) {
            // Returns at once without waiting for the reply. The callback runs on whatever thread
            // completes the request, not on the caller's synchronization context. The asyncState
            // value comes back unchanged as the AsyncState of the returned IAsyncResult.
            return this.BeginInvoke("ChallengeLicense", new object[] {
                        ChallengeLicenseRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public RequestLicenseResponse EndChallengeLicense(System.IAsyncResult asyncResult) {
            // Blocks until the request finishes if it is still running. Any exception raised
            // during the call, such as a SOAP fault, is rethrown here rather than in
            // BeginChallengeLicense. The IAsyncResult must be the one returned by
            // BeginChallengeLicense: a result from another operation's Begin call would not cast
            // to RequestLicenseResponse.
            object[] results = this.EndInvoke(asyncResult);
            return ((RequestLicenseResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ChallengeLicenseAsync(ChallengeLicenseRequest ChallengeLicenseRequest) {
            // Passes a null user state. The caller then has no token to tell this call's Completed
            // event apart from other ChallengeLicense calls, or to hand to CancelAsync.
            this.ChallengeLicenseAsync(ChallengeLicenseRequest, null);
        }
        
        /// <remarks/>
        public void ChallengeLicenseAsync(ChallengeLicenseRequest ChallengeLicenseRequest, object userState) {
            // The callback delegate is built on first use and kept in a field, so later calls
            // reuse one SendOrPostCallback instead of allocating a new one each time.
            if ((this.ChallengeLicenseOperationCompleted == null)) {
                this.ChallengeLicenseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChallengeLicenseOperationCompleted);
            }
            // InvokeAsync captures the current SynchronizationContext. When the reply arrives,
            // OnChallengeLicenseOperationCompleted is posted back to that context, for example the
            // UI thread of a forms application. userState travels with the request and can be
            // passed to the base class's CancelAsync to cancel this call.
            this.InvokeAsync("ChallengeLicense", new object[] {
                        ChallengeLicenseRequest}, this.ChallengeLicenseOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the context captured by InvokeAsync once the call succeeds, fails or is
        /// cancelled.
        /// </summary>
        private void OnChallengeLicenseOperationCompleted(object arg) {
            // When no handler is attached, the result is dropped, and so is any error or
            // cancellation. Subscribe before starting the call, or the outcome is lost.
            if ((this.ChallengeLicenseCompleted != null)) {
                // The base class always passes InvokeCompletedEventArgs as the callback argument,
                // so this cast matches the object that InvokeAsync produces.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied from the base-class arguments
                // into the operation-specific event arguments, so handlers read this operation's
                // outcome from one object.
                this.ChallengeLicenseCompleted(this, new ChallengeLicenseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#ConfirmLicense", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ConfirmLicenseResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public Owner ConfirmLicense([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object ConfirmLicenseRequest) {
            // The request parameter is typed as object, so the compiler accepts any value. At run
            // time the XmlSerializer must know the object's actual type, or the call fails while
            // the request is being serialized. The RequestHeaderValue header is sent, as with
            // ChallengeLicense.
            object[] results = this.Invoke("ConfirmLicense", new object[] {
                        ConfirmLicenseRequest});
            // Casts the single response element to Owner. If the service returns an element the
            // serializer maps to another type, the cast throws InvalidCastException here rather
            // than inside the base class.
            return ((Owner)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginConfirmLicense(object ConfirmLicenseRequest, System.AsyncCallback callback, object asyncState) {
            // Same argument layout as ConfirmLicense: a one-element object array whose order must
            // match the parameter list declared on the synchronous method.
            return this.BeginInvoke("ConfirmLicense", new object[] {
                        ConfirmLicenseRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public Owner EndConfirmLicense(System.IAsyncResult asyncResult) {
            // Completes only a BeginConfirmLicense call. Calling it twice with the same
            // IAsyncResult, or with a result from another proxy instance, is outside what the base
            // class supports.
            object[] results = this.EndInvoke(asyncResult);
            return ((Owner)(results[0]));
        }
        
        /// <remarks/>
        public void ConfirmLicenseAsync(object ConfirmLicenseRequest) {
            // Forwards to the overload below with a null user state, so the Completed event
            // receives null in UserState.
            this.ConfirmLicenseAsync(ConfirmLicenseRequest, null);
        }
        
        /// <remarks/>
        public void ConfirmLicenseAsync(object ConfirmLicenseRequest, object userState) {
            // Uses a callback field separate from every other operation's, so a ConfirmLicense
            // completion can only raise ConfirmLicenseCompleted.
            if ((this.ConfirmLicenseOperationCompleted == null)) {
                this.ConfirmLicenseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConfirmLicenseOperationCompleted);
            }
            // The same operation name is used for the synchronous, Begin and Async forms, so all
            // three send an identical SOAP request.
            this.InvokeAsync("ConfirmLicense", new object[] {
                        ConfirmLicenseRequest}, this.ConfirmLicenseOperationCompleted, userState);
        }
        
        /// <summary>
        /// Posted to the captured context when the ConfirmLicense request ends.
        /// </summary>
        private void OnConfirmLicenseOperationCompleted(object arg) {
            // A snapshot of the event is not taken, so detaching the last handler on another
            // thread between this check and the call below is not guarded against.
            if ((this.ConfirmLicenseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers get this proxy as sender, so one handler can serve several GCDevice
                // instances and tell them apart.
                this.ConfirmLicenseCompleted(this, new ConfirmLicenseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#Echo", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("EchoResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public string Echo([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] string EchoRequest) {
            // Sends the string as the bare EchoRequest body element and returns the string found
            // in EchoResponse. The proxy does not compare the two values, so any check that the
            // reply matches the request is left to the caller.
            object[] results = this.Invoke("Echo", new object[] {
                        EchoRequest});
            // A missing or nil response element gives a null string here, not an empty one.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEcho(string EchoRequest, System.AsyncCallback callback, object asyncState) {
            // The request string is boxed into the argument array unchanged. Serializing happens
            // inside BeginInvoke before the network send starts.
            return this.BeginInvoke("Echo", new object[] {
                        EchoRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndEcho(System.IAsyncResult asyncResult) {
            // Casting to string succeeds for any text the service returns, including an empty
            // string.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void EchoAsync(string EchoRequest) {
            // Convenience overload that leaves the completion without a user state.
            this.EchoAsync(EchoRequest, null);
        }
        
        /// <remarks/>
        public void EchoAsync(string EchoRequest, object userState) {
            // The test-then-assign is not locked. Concurrent first calls from two threads may each
            // create a delegate, and the last assignment wins. Both delegates point at the same
            // handler, so either one works.
            if ((this.EchoOperationCompleted == null)) {
                this.EchoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEchoOperationCompleted);
            }
            // The request is queued and the method returns before any network activity is seen by
            // the caller.
            this.InvokeAsync("Echo", new object[] {
                        EchoRequest}, this.EchoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for Echo, run through the callback stored in EchoOperationCompleted.
        /// </summary>
        private void OnEchoOperationCompleted(object arg) {
            if ((this.EchoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // EchoCompletedEventArgs receives the raw results array, so the echoed string is
                // still at index 0 inside it.
                this.EchoCompleted(this, new EchoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetClock", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetClockResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public GetClockResponse GetClock([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object GetClockRequest) {
            // The request is an untyped object and the reply is a GetClockResponse. The
            // RequestHeaderValue header goes with the request.
            object[] results = this.Invoke("GetClock", new object[] {
                        GetClockRequest});
            // The typed result is only as current as the moment the service answered. Network
            // delay between reply and use is not accounted for here.
            return ((GetClockResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetClock(object GetClockRequest, System.AsyncCallback callback, object asyncState) {
            // Starts the GetClock request without blocking. Pair it with EndGetClock using the
            // returned IAsyncResult.
            return this.BeginInvoke("GetClock", new object[] {
                        GetClockRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetClockResponse EndGetClock(System.IAsyncResult asyncResult) {
            // Waits for and returns the GetClock reply. Errors from the request surface here.
            object[] results = this.EndInvoke(asyncResult);
            return ((GetClockResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetClockAsync(object GetClockRequest) {
            // Starts GetClock in event-based form without a user state.
            this.GetClockAsync(GetClockRequest, null);
        }
        
        /// <remarks/>
        public void GetClockAsync(object GetClockRequest, object userState) {
            // Lazily creates and caches the completion callback for GetClock.
            if ((this.GetClockOperationCompleted == null)) {
                this.GetClockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetClockOperationCompleted);
            }
            // The completion goes to OnGetClockOperationCompleted through the cached callback.
            this.InvokeAsync("GetClock", new object[] {
                        GetClockRequest}, this.GetClockOperationCompleted, userState);
        }
        
        /// <summary>
        /// Translates the base-class completion into GetClockCompleted.
        /// </summary>
        private void OnGetClockOperationCompleted(object arg) {
            if ((this.GetClockCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised only when at least one handler is attached, as checked above.
                this.GetClockCompleted(this, new GetClockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetConnectionContext", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetConnectionContextResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public string GetConnectionContext([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] GetConnectionContextRequest GetConnectionContextRequest) {
            // Unlike the other operations shown, this method has no SoapHeaderAttribute. The
            // RequestHeaderValue header is not sent, so this call works even while that member is
            // still unset. The reply is a plain string taken from GetConnectionContextResponse.
            object[] results = this.Invoke("GetConnectionContext", new object[] {
                        GetConnectionContextRequest});
            // Returns the context string as the service sent it. It is not stored on the proxy, so
            // a caller that needs it for later requests must keep it and apply it itself.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetConnectionContext(GetConnectionContextRequest GetConnectionContextRequest, System.AsyncCallback callback, object asyncState) {
            // The Begin form also sends no SOAP header, because it uses the same operation name
            // and attribute set as the synchronous method.
            return this.BeginInvoke("GetConnectionContext", new object[] {
                        GetConnectionContextRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndGetConnectionContext(System.IAsyncResult asyncResult) {
            // Returns the string reply, or rethrows the failure of the request started by
            // BeginGetConnectionContext.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetConnectionContextAsync(GetConnectionContextRequest GetConnectionContextRequest) {
            // Starts GetConnectionContext without a user state.
            this.GetConnectionContextAsync(GetConnectionContextRequest, null);
        }
        
        /// <remarks/>
        public void GetConnectionContextAsync(GetConnectionContextRequest GetConnectionContextRequest, object userState) {
            // Caches the completion callback for this operation on first use.
            if ((this.GetConnectionContextOperationCompleted == null)) {
                this.GetConnectionContextOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetConnectionContextOperationCompleted);
            }
            // Queues the header-less GetConnectionContext request.
            this.InvokeAsync("GetConnectionContext", new object[] {
                        GetConnectionContextRequest}, this.GetConnectionContextOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handles completion of GetConnectionContext.
        /// </summary>
        private void OnGetConnectionContextOperationCompleted(object arg) {
            if ((this.GetConnectionContextCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the outcome in GetConnectionContextCompletedEventArgs for subscribers.
                this.GetConnectionContextCompleted(this, new GetConnectionContextCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetEffectiveConfiguration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetEffectiveConfigurationResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public GC_Configuration GetEffectiveConfiguration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object GetEffectiveConfigurationRequest) {
            // Asks for the configuration in effect and deserializes it as GC_Configuration. The
            // request body is an untyped object sent as the bare GetEffectiveConfigurationRequest
            // element, with the RequestHeaderValue header.
            object[] results = this.Invoke("GetEffectiveConfiguration", new object[] {
                        GetEffectiveConfigurationRequest});
            // The whole configuration arrives in one response element. It is deserialized in full
            // before this cast runs, so a large configuration costs its full parse time inside
            // Invoke.
            return ((GC_Configuration)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetEffectiveConfiguration(object GetEffectiveConfigurationRequest, System.AsyncCallback callback, object asyncState) {
            // Begins the effective-configuration request. Deserialization of the reply happens
            // later, inside EndInvoke.
            return this.BeginInvoke("GetEffectiveConfiguration", new object[] {
                        GetEffectiveConfigurationRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public GC_Configuration EndGetEffectiveConfiguration(System.IAsyncResult asyncResult) {
            // Returns the GC_Configuration parsed from the response, after waiting if needed.
            object[] results = this.EndInvoke(asyncResult);
            return ((GC_Configuration)(results[0]));
        }
        
        /// <remarks/>
        public void GetEffectiveConfigurationAsync(object GetEffectiveConfigurationRequest) {
            // Event-based form with no user state.
            this.GetEffectiveConfigurationAsync(GetEffectiveConfigurationRequest, null);
        }
        
        /// <remarks/>
        public void GetEffectiveConfigurationAsync(object GetEffectiveConfigurationRequest, object userState) {
            // One callback instance per proxy serves every GetEffectiveConfigurationAsync call.
            if ((this.GetEffectiveConfigurationOperationCompleted == null)) {
                this.GetEffectiveConfigurationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEffectiveConfigurationOperationCompleted);
            }
            // Sends GetEffectiveConfiguration through InvokeAsync with the cached callback.
            this.InvokeAsync("GetEffectiveConfiguration", new object[] {
                        GetEffectiveConfigurationRequest}, this.GetEffectiveConfigurationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the result of GetEffectiveConfiguration on the captured context.
        /// </summary>
        private void OnGetEffectiveConfigurationOperationCompleted(object arg) {
            if ((this.GetEffectiveConfigurationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers read the configuration, or the error, from
                // GetEffectiveConfigurationCompletedEventArgs.
                this.GetEffectiveConfigurationCompleted(this, new GetEffectiveConfigurationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetID", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetIDResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public InstrumentID GetID([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object GetIDRequest) {
            // Reads the instrument identity as an InstrumentID, using the same bare,
            // header-carrying request form as the operations above.
            object[] results = this.Invoke("GetID", new object[] {
                        GetIDRequest});
            // Index 0 holds the deserialized InstrumentID, or null if the response element was
            // empty.
            return ((InstrumentID)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetID(object GetIDRequest, System.AsyncCallback callback, object asyncState) {
            // Begins GetID. The request object is put into the argument array as is.
            return this.BeginInvoke("GetID", new object[] {
                        GetIDRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public InstrumentID EndGetID(System.IAsyncResult asyncResult) {
            // Finishes GetID and returns the InstrumentID from the reply.
            object[] results = this.EndInvoke(asyncResult);
            return ((InstrumentID)(results[0]));
        }
        
        /// <remarks/>
        public void GetIDAsync(object GetIDRequest) {
            // Starts GetID asynchronously without a user state.
            this.GetIDAsync(GetIDRequest, null);
        }
        
        /// <remarks/>
        public void GetIDAsync(object GetIDRequest, object userState) {
            // Creates the GetID completion callback only once per proxy instance.
            if ((this.GetIDOperationCompleted == null)) {
                this.GetIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIDOperationCompleted);
            }
            // GetID completion is routed to OnGetIDOperationCompleted.
            this.InvokeAsync("GetID", new object[] {
                        GetIDRequest}, this.GetIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Callback for the finished GetID request.
        /// </summary>
        private void OnGetIDOperationCompleted(object arg) {
            if ((this.GetIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises GetIDCompleted with the results, error, cancellation flag and user state.
                this.GetIDCompleted(this, new GetIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetMetadata", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetMetadataResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public Metadata GetMetadata([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object GetMetadataRequest) {
            // Fetches service metadata as a Metadata object through a bare SOAP request carrying
            // the RequestHeaderValue header.
            object[] results = this.Invoke("GetMetadata", new object[] {
                        GetMetadataRequest});
            // Casts the single response element to Metadata.
            return ((Metadata)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetMetadata(object GetMetadataRequest, System.AsyncCallback callback, object asyncState) {
            // Begins GetMetadata. The callback, if given, fires once when the request ends.
            return this.BeginInvoke("GetMetadata", new object[] {
                        GetMetadataRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public Metadata EndGetMetadata(System.IAsyncResult asyncResult) {
            // Returns the Metadata reply, or throws the error recorded for the request.
            object[] results = this.EndInvoke(asyncResult);
            return ((Metadata)(results[0]));
        }
        
        /// <remarks/>
        public void GetMetadataAsync(object GetMetadataRequest) {
            // GetMetadata without a user state.
            this.GetMetadataAsync(GetMetadataRequest, null);
        }
        
        /// <remarks/>
        public void GetMetadataAsync(object GetMetadataRequest, object userState) {
            // Lazily builds the GetMetadata completion callback.
            if ((this.GetMetadataOperationCompleted == null)) {
                this.GetMetadataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMetadataOperationCompleted);
            }
            // Queues GetMetadata on the captured synchronization context.
            this.InvokeAsync("GetMetadata", new object[] {
                        GetMetadataRequest}, this.GetMetadataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetMetadata.
        /// </summary>
        private void OnGetMetadataOperationCompleted(object arg) {
            if ((this.GetMetadataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands the GetMetadata outcome to subscribers.
                this.GetMetadataCompleted(this, new GetMetadataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetMethod", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetMethodResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public Method GetMethod([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object GetMethodRequest) {
            // Fetches the current method as a Method object. The request is again an untyped
            // object.
            object[] results = this.Invoke("GetMethod", new object[] {
                        GetMethodRequest});
            // The cast to Method relies on the serializer having mapped GetMethodResponse to that
            // type.
            return ((Method)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetMethod(object GetMethodRequest, System.AsyncCallback callback, object asyncState) {
            // Begins GetMethod without blocking the caller.
            return this.BeginInvoke("GetMethod", new object[] {
                        GetMethodRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public Method EndGetMethod(System.IAsyncResult asyncResult) {
            // Ends GetMethod and returns the Method.
            object[] results = this.EndInvoke(asyncResult);
            return ((Method)(results[0]));
        }
        
        /// <remarks/>
        public void GetMethodAsync(object GetMethodRequest) {
            // Forwards to the two-argument overload with a null user state.
            this.GetMethodAsync(GetMethodRequest, null);
        }
        
        /// <remarks/>
        public void GetMethodAsync(object GetMethodRequest, object userState) {
            // Creates the GetMethod callback once and reuses it.
            if ((this.GetMethodOperationCompleted == null)) {
                this.GetMethodOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMethodOperationCompleted);
            }
            // Sends GetMethod through the event-based pipeline.
            this.InvokeAsync("GetMethod", new object[] {
                        GetMethodRequest}, this.GetMethodOperationCompleted, userState);
        }
        
        /// <summary>
        /// Callback for the completed GetMethod call.
        /// </summary>
        private void OnGetMethodOperationCompleted(object arg) {
            if ((this.GetMethodCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises GetMethodCompleted with the wrapped outcome.
                this.GetMethodCompleted(this, new GetMethodCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetServiceState", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetServiceStateResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public DataSample[] GetServiceState([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object GetServiceStateRequest) {
            // The response is an XML array: GetServiceStateResponse is the wrapping element, and
            // each DataSample item inside it is unqualified and may not be nil. Invoke builds the
            // DataSample array from those items, so its length equals the number of item elements
            // received.
            object[] results = this.Invoke("GetServiceState", new object[] {
                        GetServiceStateRequest});
            // A null entry becomes a null array reference, so check the array before indexing or
            // taking its length.
            return ((DataSample[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetServiceState(object GetServiceStateRequest, System.AsyncCallback callback, object asyncState) {
            // Starts GetServiceState. The array is deserialized only when EndGetServiceState runs.
            return this.BeginInvoke("GetServiceState", new object[] {
                        GetServiceStateRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public DataSample[] EndGetServiceState(System.IAsyncResult asyncResult) {
            // Returns the DataSample array for the matching BeginGetServiceState call.
            object[] results = this.EndInvoke(asyncResult);
            return ((DataSample[])(results[0]));
        }
        
        /// <remarks/>
        public void GetServiceStateAsync(object GetServiceStateRequest) {
            // Starts GetServiceState without a user state.
            this.GetServiceStateAsync(GetServiceStateRequest, null);
        }
        
        /// <remarks/>
        public void GetServiceStateAsync(object GetServiceStateRequest, object userState) {
            // Caches the GetServiceState completion callback.
            if ((this.GetServiceStateOperationCompleted == null)) {
                this.GetServiceStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetServiceStateOperationCompleted);
            }
            // GetServiceState completion goes to OnGetServiceStateOperationCompleted.
            this.InvokeAsync("GetServiceState", new object[] {
                        GetServiceStateRequest}, this.GetServiceStateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when GetServiceState finishes.
        /// </summary>
        private void OnGetServiceStateOperationCompleted(object arg) {
            if ((this.GetServiceStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The DataSample array stays at index 0 of the results passed to the event
                // arguments.
                this.GetServiceStateCompleted(this, new GetServiceStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetUserConfiguration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetUserConfigurationResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public VariableConfiguration GetUserConfiguration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object GetUserConfigurationRequest) {
            // Reads the user-set configuration as a VariableConfiguration. This is a different
            // type from the GC_Configuration returned by GetEffectiveConfiguration.
            object[] results = this.Invoke("GetUserConfiguration", new object[] {
                        GetUserConfigurationRequest});
            // Casts the response element to VariableConfiguration.
            return ((VariableConfiguration)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetUserConfiguration(object GetUserConfigurationRequest, System.AsyncCallback callback, object asyncState) {
            // Begins GetUserConfiguration. Match it with EndGetUserConfiguration.
            return this.BeginInvoke("GetUserConfiguration", new object[] {
                        GetUserConfigurationRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public VariableConfiguration EndGetUserConfiguration(System.IAsyncResult asyncResult) {
            // Returns the VariableConfiguration, or rethrows the request's failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((VariableConfiguration)(results[0]));
        }
        
        /// <remarks/>
        public void GetUserConfigurationAsync(object GetUserConfigurationRequest) {
            // Starts GetUserConfiguration without a user state.
            this.GetUserConfigurationAsync(GetUserConfigurationRequest, null);
        }
        
        /// <remarks/>
        public void GetUserConfigurationAsync(object GetUserConfigurationRequest, object userState) {
            // Creates the GetUserConfiguration callback on first use.
            if ((this.GetUserConfigurationOperationCompleted == null)) {
                this.GetUserConfigurationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserConfigurationOperationCompleted);
            }
            // The reply is delivered through the GetUserConfigurationOperationCompleted callback
            // on the captured context.
            this.InvokeAsync("GetUserConfiguration", new object[] {
                        GetUserConfigurationRequest}, this.GetUserConfigurationOperationCompleted, userState);
        }
    }
}
