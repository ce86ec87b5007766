/*
 * Exposes the remote operations of a SOAP web service as methods on the GCDevice proxy: reboot,
 * license request and release, continuing an injection, setting clock, method and user
 * configuration, prepare, start, stop, and subscribing to data, events and status. Each of the
 * thirteen attributed operations comes in three shapes that lead to the same request. There is a
 * blocking call through Invoke, a Begin/End pair over BeginInvoke and EndInvoke, and an
 * event-based XxxAsync call whose completion goes through a private OnXxxOperationCompleted
 * handler to the public XxxCompleted event. Every attributed call sends the member named
 * RequestHeaderValue as a SOAP header. Each event-based call lazily creates one SendOrPostCallback
 * per operation, stores it in a field and reuses it afterwards.
 */
namespace Agilent.Analytical.WS7890.Client {
    public partial class GCDevice : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Runs when an event-based GetUserConfiguration call finishes. The protocol passes its
        /// InvokeCompletedEventArgs as an untyped object, and this handler rewraps it as
        /// GetUserConfigurationCompletedEventArgs so subscribers receive a typed argument.
        /// </summary>
        private void OnGetUserConfigurationOperationCompleted(object arg) {
            // With no subscriber the outcome is dropped, including any Error it carries, so a
            // failed event-based call with nobody listening leaves no trace.
            if ((this.GetUserConfigurationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Because InvokeAsync routes completion through the SynchronizationContext that
                // was current when the call started, this event fires on that context, for example
                // a UI thread, rather than on a network thread.
                this.GetUserConfigurationCompleted(this, new GetUserConfigurationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// The SoapHeader attribute makes the proxy write the RequestHeaderValue member as a header
        /// on this call. The SOAPAction sent is urn:#Reboot, and Bare parameter style puts the
        /// RebootRequest element straight into the body instead of inside a wrapper element named
        /// after the operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#Reboot", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("RebootResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object Reboot([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] RebootRequest RebootRequest) {
            // Invoke blocks until the response arrives and returns the deserialized values as an
            // array. The first argument must equal this method's own name, because the protocol
            // reads the attributes above from the method with that name. A SOAP fault or transport
            // error is thrown from here.
            object[] results = this.Invoke("Reboot", new object[] {
                        RebootRequest});
            // The response is one bare element, so index 0 holds the whole result; the cast to
            // object changes nothing.
            return ((object)(results[0]));
        }

        /// <summary>
        /// Starts the same request without blocking and returns the IAsyncResult that EndReboot
        /// needs. The callback, which may be null, runs when the response is ready, and asyncState
        /// comes back as AsyncState on the result.
        /// </summary>
        public System.IAsyncResult BeginReboot(RebootRequest RebootRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Reboot", new object[] {
                        RebootRequest}, callback, asyncState);
        }

        /// <summary>
        /// Takes the IAsyncResult from BeginReboot. If the call is still running, EndInvoke waits
        /// for it; if the call failed, EndInvoke rethrows the error here instead of in BeginReboot.
        /// </summary>
        public object EndReboot(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }

        /// <summary>
        /// Passes null as the user state, so a RebootCompleted handler cannot tell this call apart
        /// from other calls started through this overload.
        /// </summary>
        public void RebootAsync(RebootRequest RebootRequest) {
            this.RebootAsync(RebootRequest, null);
        }

        /// <summary>
        /// In the event-based form the outcome never comes back as a return value; it is reported
        /// only through RebootCompleted.
        /// </summary>
        public void RebootAsync(RebootRequest RebootRequest, object userState) {
            // Creates the delegate on first use and keeps it in the field, so later calls reuse
            // the same callback and no new delegate is allocated per request.
            if ((this.RebootOperationCompleted == null)) {
                this.RebootOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRebootOperationCompleted);
            }
            // The userState travels with the call and returns as UserState on the completion args.
            // The protocol tracks outstanding calls by this value, so a non-null state must not be
            // reused while an earlier call with it is still pending.
            this.InvokeAsync("Reboot", new object[] {
                        RebootRequest}, this.RebootOperationCompleted, userState);
        }

        /// <summary>
        /// Converts the untyped SendOrPostCallback argument back into the typed RebootCompleted
        /// event; it has the same shape as every other completion handler in this class.
        /// </summary>
        private void OnRebootOperationCompleted(object arg) {
            if ((this.RebootCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands on results, error, cancelled flag and user state unchanged, in the order
                // the args constructor takes them.
                this.RebootCompleted(this, new RebootCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// The request parameter is typed object, so the body element holds whatever XmlSerializer
        /// writes for the runtime value passed in. The response likewise comes back untyped.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#ReleaseLicense", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ReleaseLicenseResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object ReleaseLicense([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object ReleaseLicenseRequest) {
            // Follows the same blocking path as Reboot. The string passed to Invoke matches this
            // method's name, so the ReleaseLicense attributes above decide the action and element
            // names.
            object[] results = this.Invoke("ReleaseLicense", new object[] {
                        ReleaseLicenseRequest});
            return ((object)(results[0]));
        }

        /// <summary>
        /// The Begin/End pair for ReleaseLicense. The request is still typed object here, so no
        /// compile-time check ties it to any schema type.
        /// </summary>
        public System.IAsyncResult BeginReleaseLicense(object ReleaseLicenseRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReleaseLicense", new object[] {
                        ReleaseLicenseRequest}, callback, asyncState);
        }

        /// <summary>
        /// Returns the response element as a plain object. Any failure of the remote call is thrown
        /// here rather than from BeginReleaseLicense.
        /// </summary>
        public object EndReleaseLicense(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }

        public void ReleaseLicenseAsync(object ReleaseLicenseRequest) {
            this.ReleaseLicenseAsync(ReleaseLicenseRequest, null);
        }

        /// <summary>
        /// ReleaseLicenseCompleted reports the outcome. Use a distinct userState for each
        /// concurrent call so the handler can match results to requests.
        /// </summary>
        public void ReleaseLicenseAsync(object ReleaseLicenseRequest, object userState) {
            if ((this.ReleaseLicenseOperationCompleted == null)) {
                this.ReleaseLicenseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReleaseLicenseOperationCompleted);
            }
            this.InvokeAsync("ReleaseLicense", new object[] {
                        ReleaseLicenseRequest}, this.ReleaseLicenseOperationCompleted, userState);
        }

        /// <summary>
        /// Fires ReleaseLicenseCompleted only if someone has subscribed; otherwise the result and
        /// any error are discarded.
        /// </summary>
        private void OnReleaseLicenseOperationCompleted(object arg) {
            if ((this.ReleaseLicenseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReleaseLicenseCompleted(this, new ReleaseLicenseCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Unlike most operations here, this one deserializes its response into the typed
        /// RequestLicenseResponse, taking a LicenseRequest element as the body.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#RequestLicense", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("RequestLicenseResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public RequestLicenseResponse RequestLicense([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] LicenseRequest LicenseRequest) {
            // The typed return declared above tells the serializer to read the
            // RequestLicenseResponse element into a RequestLicenseResponse object, so element 0
            // already has that type.
            object[] results = this.Invoke("RequestLicense", new object[] {
                        LicenseRequest});
            // The cast throws InvalidCastException only if element 0 is of another type; a null
            // element passes through as null.
            return ((RequestLicenseResponse)(results[0]));
        }

        public System.IAsyncResult BeginRequestLicense(LicenseRequest LicenseRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RequestLicense", new object[] {
                        LicenseRequest}, callback, asyncState);
        }

        /// <summary>
        /// Applies the same cast as RequestLicense after EndInvoke, so both the blocking and the
        /// Begin/End paths give the caller a RequestLicenseResponse.
        /// </summary>
        public RequestLicenseResponse EndRequestLicense(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RequestLicenseResponse)(results[0]));
        }

        public void RequestLicenseAsync(LicenseRequest LicenseRequest) {
            this.RequestLicenseAsync(LicenseRequest, null);
        }

        /// <summary>
        /// The typed result reaches subscribers only through RequestLicenseCompletedEventArgs. The
        /// raw results array is handed to that class and not cast here.
        /// </summary>
        public void RequestLicenseAsync(LicenseRequest LicenseRequest, object userState) {
            if ((this.RequestLicenseOperationCompleted == null)) {
                this.RequestLicenseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRequestLicenseOperationCompleted);
            }
            this.InvokeAsync("RequestLicense", new object[] {
                        LicenseRequest}, this.RequestLicenseOperationCompleted, userState);
        }

        /// <summary>
        /// Wraps the protocol's completion args for RequestLicenseCompleted. This is the point
        /// where the event-based path meets the typed response.
        /// </summary>
        private void OnRequestLicenseOperationCompleted(object arg) {
            if ((this.RequestLicenseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RequestLicenseCompleted(this, new RequestLicenseCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// The SOAPAction sent is urn:#ResumeInjection, which differs from the method name. Invoke
        /// below must still use the C# name ContinueInjection to find these attributes, so renaming
        /// the method without changing that string breaks the lookup.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#ResumeInjection", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ContinueInjectionResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object ContinueInjection([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] ContinueInjectionRequest ContinueInjectionRequest) {
            // The string here is the method name, not the SOAPAction, and must stay in step with
            // the method declaration above.
            object[] results = this.Invoke("ContinueInjection", new object[] {
                        ContinueInjectionRequest});
            return ((object)(results[0]));
        }

        /// <summary>
        /// BeginInvoke looks up the same ContinueInjection metadata, so this asynchronous call
        /// sends the same ResumeInjection action as the blocking call.
        /// </summary>
        public System.IAsyncResult BeginContinueInjection(ContinueInjectionRequest ContinueInjectionRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ContinueInjection", new object[] {
                        ContinueInjectionRequest}, callback, asyncState);
        }

        public object EndContinueInjection(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }

        public void ContinueInjectionAsync(ContinueInjectionRequest ContinueInjectionRequest) {
            this.ContinueInjectionAsync(ContinueInjectionRequest, null);
        }

        /// <summary>
        /// The stored callback is specific to ContinueInjection. Sharing a field between operations
        /// would route completions to the wrong event.
        /// </summary>
        public void ContinueInjectionAsync(ContinueInjectionRequest ContinueInjectionRequest, object userState) {
            if ((this.ContinueInjectionOperationCompleted == null)) {
                this.ContinueInjectionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnContinueInjectionOperationCompleted);
            }
            this.InvokeAsync("ContinueInjection", new object[] {
                        ContinueInjectionRequest}, this.ContinueInjectionOperationCompleted, userState);
        }

        /// <summary>
        /// Raises ContinueInjectionCompleted with the outcome of the ResumeInjection request.
        /// </summary>
        private void OnContinueInjectionOperationCompleted(object arg) {
            if ((this.ContinueInjectionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ContinueInjectionCompleted(this, new ContinueInjectionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// The request is a DateTime value rather than a wrapper class. It is serialized directly
        /// as the body element named by this parameter.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetClock", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetClockResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object SetClock([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] System.DateTime SetClockRequest) {
            // Placing the DateTime in the object array boxes a copy, so the value sent is fixed
            // when this line runs.
            object[] results = this.Invoke("SetClock", new object[] {
                        SetClockRequest});
            return ((object)(results[0]));
        }

        /// <summary>
        /// The DateTime is boxed into the argument array when the call starts, so the value sent is
        /// the one passed in at that moment.
        /// </summary>
        public System.IAsyncResult BeginSetClock(System.DateTime SetClockRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetClock", new object[] {
                        SetClockRequest}, callback, asyncState);
        }

        public object EndSetClock(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }

        public void SetClockAsync(System.DateTime SetClockRequest) {
            this.SetClockAsync(SetClockRequest, null);
        }

        /// <summary>
        /// Only the DateTime and the user state are captured. The response that comes back later is
        /// untyped, like the blocking form.
        /// </summary>
        public void SetClockAsync(System.DateTime SetClockRequest, object userState) {
            if ((this.SetClockOperationCompleted == null)) {
                this.SetClockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetClockOperationCompleted);
            }
            this.InvokeAsync("SetClock", new object[] {
                        SetClockRequest}, this.SetClockOperationCompleted, userState);
        }

        /// <summary>
        /// Raises SetClockCompleted after the clock request finishes or fails; Error on the args
        /// tells the two apart.
        /// </summary>
        private void OnSetClockOperationCompleted(object arg) {
            if ((this.SetClockCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetClockCompleted(this, new SetClockCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Sends a Method object as the body. As with the other operations that declare an object
        /// return, the caller receives the response element untyped.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetMethod", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetMethodResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object SetMethod([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] Method SetMethodRequest) {
            // Blocks until the SetMethod response arrives; a fault from the service is thrown as
            // an exception.
            object[] results = this.Invoke("SetMethod", new object[] {
                        SetMethodRequest});
            return ((object)(results[0]));
        }

        public System.IAsyncResult BeginSetMethod(Method SetMethodRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetMethod", new object[] {
                        SetMethodRequest}, callback, asyncState);
        }

        public object EndSetMethod(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }

        public void SetMethodAsync(Method SetMethodRequest) {
            this.SetMethodAsync(SetMethodRequest, null);
        }

        /// <summary>
        /// Starts SetMethod in the background; the outcome arrives only through SetMethodCompleted.
        /// </summary>
        public void SetMethodAsync(Method SetMethodRequest, object userState) {
            if ((this.SetMethodOperationCompleted == null)) {
                this.SetMethodOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetMethodOperationCompleted);
            }
            this.InvokeAsync("SetMethod", new object[] {
                        SetMethodRequest}, this.SetMethodOperationCompleted, userState);
        }

        /// <summary>
        /// Raises SetMethodCompleted when a subscriber is attached.
        /// </summary>
        private void OnSetMethodOperationCompleted(object arg) {
            if ((this.SetMethodCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetMethodCompleted(this, new SetMethodCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Sends a VariableConfiguration as the body of SetUserConfiguration. Only this operation's
        /// completion path shares a naming pattern with the GetUserConfiguration handler at the top
        /// of the class, and each has its own event.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetUserConfiguration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetUserConfigurationResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object SetUserConfiguration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] VariableConfiguration SetUserConfigurationRequest) {
            // Blocks for the response; the array returned by Invoke has the response element at
            // index 0.
            object[] results = this.Invoke("SetUserConfiguration", new object[] {
                        SetUserConfigurationRequest});
            return ((object)(results[0]));
        }

        public System.IAsyncResult BeginSetUserConfiguration(VariableConfiguration SetUserConfigurationRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetUserConfiguration", new object[] {
                        SetUserConfigurationRequest}, callback, asyncState);
        }

        public object EndSetUserConfiguration(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }

        public void SetUserConfigurationAsync(VariableConfiguration SetUserConfigurationRequest) {
            this.SetUserConfigurationAsync(SetUserConfigurationRequest, null);
        }

        /// <summary>
        /// Lazily creates the callback for SetUserConfiguration, then queues the request with the
        /// caller's user state.
        /// </summary>
        public void SetUserConfigurationAsync(VariableConfiguration SetUserConfigurationRequest, object userState) {
            if ((this.SetUserConfigurationOperationCompleted == null)) {
                this.SetUserConfigurationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetUserConfigurationOperationCompleted);
            }
            this.InvokeAsync("SetUserConfiguration", new object[] {
                        SetUserConfigurationRequest}, this.SetUserConfigurationOperationCompleted, userState);
        }

        /// <summary>
        /// Forwards completion of SetUserConfiguration to its typed event.
        /// </summary>
        private void OnSetUserConfigurationOperationCompleted(object arg) {
            if ((this.SetUserConfigurationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetUserConfigurationCompleted(this, new SetUserConfigurationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Prepare takes an untyped request and returns an untyped response, so the compiler checks
        /// neither direction.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#Prepare", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("PrepareResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object Prepare([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object PrepareRequest) {
            // Blocks until Prepare completes on the service side or a fault is thrown.
            object[] results = this.Invoke("Prepare", new object[] {
                        PrepareRequest});
            return ((object)(results[0]));
        }

        public System.IAsyncResult BeginPrepare(object PrepareRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Prepare", new object[] {
                        PrepareRequest}, callback, asyncState);
        }

        public object EndPrepare(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }

        public void PrepareAsync(object PrepareRequest) {
            this.PrepareAsync(PrepareRequest, null);
        }

        /// <summary>
        /// Starts Prepare in the background; PrepareCompleted reports the outcome.
        /// </summary>
        public void PrepareAsync(object PrepareRequest, object userState) {
            if ((this.PrepareOperationCompleted == null)) {
                this.PrepareOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPrepareOperationCompleted);
            }
            this.InvokeAsync("Prepare", new object[] {
                        PrepareRequest}, this.PrepareOperationCompleted, userState);
        }

        private void OnPrepareOperationCompleted(object arg) {
            if ((this.PrepareCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PrepareCompleted(this, new PrepareCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Start is the only operation here whose body is a StartRequest element; it shares the
        /// same header and Bare literal binding as the rest.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#Start", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("StartResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object Start([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] StartRequest StartRequest) {
            // Blocks until the service answers; the returned object is the deserialized
            // StartResponse element.
            object[] results = this.Invoke("Start", new object[] {
                        StartRequest});
            return ((object)(results[0]));
        }

        public System.IAsyncResult BeginStart(StartRequest StartRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Start", new object[] {
                        StartRequest}, callback, asyncState);
        }

        /// <summary>
        /// Rethrows any failure of a Start begun with BeginStart. Calling it with an IAsyncResult
        /// from a different operation's Begin method is not supported.
        /// </summary>
        public object EndStart(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }

        public void StartAsync(StartRequest StartRequest) {
            this.StartAsync(StartRequest, null);
        }

        /// <summary>
        /// Queues Start with the caller's state; StartCompleted carries that state back.
        /// </summary>
        public void StartAsync(StartRequest StartRequest, object userState) {
            if ((this.StartOperationCompleted == null)) {
                this.StartOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStartOperationCompleted);
            }
            this.InvokeAsync("Start", new object[] {
                        StartRequest}, this.StartOperationCompleted, userState);
        }

        private void OnStartOperationCompleted(object arg) {
            if ((this.StartCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StartCompleted(this, new StartCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Stop mirrors Prepare: both request and response are untyped objects.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#Stop", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("StopResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object Stop([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object StopRequest) {
            // Blocks until the Stop response arrives or an exception is thrown.
            object[] results = this.Invoke("Stop", new object[] {
                        StopRequest});
            return ((object)(results[0]));
        }

        public System.IAsyncResult BeginStop(object StopRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Stop", new object[] {
                        StopRequest}, callback, asyncState);
        }

        public object EndStop(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }

        public void StopAsync(object StopRequest) {
            this.StopAsync(StopRequest, null);
        }

        /// <summary>
        /// Starts Stop in the background; a caller that needs to know it finished must subscribe to
        /// StopCompleted first.
        /// </summary>
        public void StopAsync(object StopRequest, object userState) {
            if ((this.StopOperationCompleted == null)) {
                this.StopOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStopOperationCompleted);
            }
            this.InvokeAsync("Stop", new object[] {
                        StopRequest}, this.StopOperationCompleted, userState);
        }

        /// <summary>
        /// Raises StopCompleted when a subscriber is attached.
        /// </summary>
        private void OnStopOperationCompleted(object arg) {
            if ((this.StopCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StopCompleted(this, new StopCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Sends a SubscribeToDataRequest element. The response is returned untyped, and nothing in
        /// this class keeps track of active subscriptions.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SubscribeToData", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SubscribeToDataResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object SubscribeToData([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] SubscribeToDataRequest SubscribeToDataRequest) {
            // Blocks until the subscription request is answered.
            object[] results = this.Invoke("SubscribeToData", new object[] {
                        SubscribeToDataRequest});
            return ((object)(results[0]));
        }

        public System.IAsyncResult BeginSubscribeToData(SubscribeToDataRequest SubscribeToDataRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SubscribeToData", new object[] {
                        SubscribeToDataRequest}, callback, asyncState);
        }

        public object EndSubscribeToData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }

        public void SubscribeToDataAsync(SubscribeToDataRequest SubscribeToDataRequest) {
            this.SubscribeToDataAsync(SubscribeToDataRequest, null);
        }

        /// <summary>
        /// Starts SubscribeToData in the background with its own lazily created callback.
        /// </summary>
        public void SubscribeToDataAsync(SubscribeToDataRequest SubscribeToDataRequest, object userState) {
            if ((this.SubscribeToDataOperationCompleted == null)) {
                this.SubscribeToDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubscribeToDataOperationCompleted);
            }
            this.InvokeAsync("SubscribeToData", new object[] {
                        SubscribeToDataRequest}, this.SubscribeToDataOperationCompleted, userState);
        }

        private void OnSubscribeToDataOperationCompleted(object arg) {
            if ((this.SubscribeToDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SubscribeToDataCompleted(this, new SubscribeToDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// SubscribeToEvents takes an untyped request and returns an untyped response, like Prepare
        /// and Stop.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SubscribeToEvents", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SubscribeToEventsResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object SubscribeToEvents([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object SubscribeToEventsRequest) {
            // Blocks until the SubscribeToEvents request is answered.
            object[] results = this.Invoke("SubscribeToEvents", new object[] {
                        SubscribeToEventsRequest});
            return ((object)(results[0]));
        }

        public System.IAsyncResult BeginSubscribeToEvents(object SubscribeToEventsRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SubscribeToEvents", new object[] {
                        SubscribeToEventsRequest}, callback, asyncState);
        }

        public object EndSubscribeToEvents(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }

        public void SubscribeToEventsAsync(object SubscribeToEventsRequest) {
            this.SubscribeToEventsAsync(SubscribeToEventsRequest, null);
        }

        /// <summary>
        /// Queues SubscribeToEvents; SubscribeToEventsCompleted reports the outcome.
        /// </summary>
        public void SubscribeToEventsAsync(object SubscribeToEventsRequest, object userState) {
            if ((this.SubscribeToEventsOperationCompleted == null)) {
                this.SubscribeToEventsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubscribeToEventsOperationCompleted);
            }
            this.InvokeAsync("SubscribeToEvents", new object[] {
                        SubscribeToEventsRequest}, this.SubscribeToEventsOperationCompleted, userState);
        }

        private void OnSubscribeToEventsOperationCompleted(object arg) {
            if ((this.SubscribeToEventsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SubscribeToEventsCompleted(this, new SubscribeToEventsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// SubscribeToStatus is the second operation with a typed return: the response element is
        /// read into a Status object, while the request stays untyped.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SubscribeToStatus", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SubscribeToStatusResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public Status SubscribeToStatus([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object SubscribeToStatusRequest) {
            // The declared Status return type tells the serializer to produce a Status for element
            // 0.
            object[] results = this.Invoke("SubscribeToStatus", new object[] {
                        SubscribeToStatusRequest});
            // The cast throws InvalidCastException only if element 0 is of another type; a null
            // element passes through as null.
            return ((Status)(results[0]));
        }

        public System.IAsyncResult BeginSubscribeToStatus(object SubscribeToStatusRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SubscribeToStatus", new object[] {
                        SubscribeToStatusRequest}, callback, asyncState);
        }

        /// <summary>
        /// Casts the EndInvoke result to Status, so the Begin/End path gives the same typed value
        /// as the blocking call.
        /// </summary>
        public Status EndSubscribeToStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Status)(results[0]));
        }

        public void SubscribeToStatusAsync(object SubscribeToStatusRequest) {
            this.SubscribeToStatusAsync(SubscribeToStatusRequest, null);
        }

        /// <summary>
        /// The typed Status reaches event subscribers through SubscribeToStatusCompletedEventArgs,
        /// which is given the raw results array.
        /// </summary>
        public void SubscribeToStatusAsync(object SubscribeToStatusRequest, object userState) {
            if ((this.SubscribeToStatusOperationCompleted == null)) {
                this.SubscribeToStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubscribeToStatusOperationCompleted);
            }
            this.InvokeAsync("SubscribeToStatus", new object[] {
                        SubscribeToStatusRequest}, this.SubscribeToStatusOperationCompleted, userState);
        }

        /// <summary>
        /// This is the last completion handler. Like the others, it fires only when
        /// SubscribeToStatusCompleted has subscribers and passes the outcome on unchanged.
        /// </summary>
        private void OnSubscribeToStatusOperationCompleted(object arg) {
            if ((this.SubscribeToStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SubscribeToStatusCompleted(this, new SubscribeToStatusCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
    }
}
