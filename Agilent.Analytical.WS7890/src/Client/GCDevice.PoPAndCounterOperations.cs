/*
 * Sends each instrument operation in this part of GCDevice to a SOAP endpoint through the
 * SoapHttpClientProtocol base class, and offers every operation in four forms that share one
 * message shape. The blocking method calls Invoke and waits for the reply. The Begin/End pair
 * splits the same exchange across an IAsyncResult. The Async overloads start the call through
 * InvokeAsync and report back through a per-operation Completed event. Each two-argument Async
 * overload creates its SendOrPostCallback on first use, stores it in a field and reuses it; that
 * callback turns the base class's completion data into the operation's own event args. Every
 * operation sends the RequestHeaderValue header and uses document/literal bare messages in the
 * instrument schema namespace.
 */
namespace Agilent.Analytical.WS7890.Client {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Xml.Schema;
    
    
    public partial class GCDevice : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetPoPControl", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetPoPControlResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object SetPoPControl([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] PoPControl SetPoPControlRequest) {
            // Invoke finds the SOAP metadata by the string name, so the string must stay equal to
            // this method's name. The value in RequestHeaderValue when the call starts goes out as
            // a SOAP header. With Bare style the argument itself is the body element, named after
            // the parameter (SetPoPControlRequest), so renaming the parameter changes the message
            // on the wire. A SOAP fault comes back as an exception thrown here, not as a returned
            // value.
            object[] results = this.Invoke("SetPoPControl", new object[] {
                        SetPoPControlRequest});
            // Invoke puts the return value at index 0, followed by any out values; there are none
            // here. The deserialized SetPoPControlResponse content is handed back as plain object,
            // so callers that need it must inspect or cast it themselves.
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetPoPControl(PoPControl SetPoPControlRequest, System.AsyncCallback callback, object asyncState) {
            // Starts the same exchange as SetPoPControl without blocking. The callback runs when
            // the reply or an error arrives. asyncState comes back through the returned
            // IAsyncResult, which must later be passed to EndSetPoPControl.
            return this.BeginInvoke("SetPoPControl", new object[] {
                        SetPoPControlRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndSetPoPControl(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the exchange is still running and rethrows any failure from it,
            // so errors from BeginSetPoPControl surface here rather than inside the callback.
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void SetPoPControlAsync(PoPControl SetPoPControlRequest) {
            // Passing null as the user state means SetPoPControlCompleted handlers see UserState
            // as null. Callers with overlapping calls should use the two-argument overload so they
            // can tell the replies apart.
            this.SetPoPControlAsync(SetPoPControlRequest, null);
        }
        
        /// <remarks/>
        public void SetPoPControlAsync(PoPControl SetPoPControlRequest, object userState) {
            // The completion delegate is built on first use and kept in
            // SetPoPControlOperationCompleted, so later async calls reuse the same instance
            // instead of allocating a new one.
            if ((this.SetPoPControlOperationCompleted == null)) {
                this.SetPoPControlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetPoPControlOperationCompleted);
            }
            // InvokeAsync returns at once. When the exchange ends, the base class posts
            // SetPoPControlOperationCompleted through the synchronization context captured by this
            // call, so a call started on a UI thread completes on that thread.
            this.InvokeAsync("SetPoPControl", new object[] {
                        SetPoPControlRequest}, this.SetPoPControlOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the InvokeCompletedEventArgs built by the base class for this call, and
        /// repackages its Results, Error, Cancelled flag and UserState as
        /// SetPoPControlCompletedEventArgs for subscribers.
        /// </summary>
        private void OnSetPoPControlOperationCompleted(object arg) {
            // With no subscriber attached, the outcome is discarded without notice, including any
            // Error, so failures of calls nobody listens for go unseen.
            if ((this.SetPoPControlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The handler runs on the thread the base class posted to, so a slow subscriber
                // holds that thread for its whole duration.
                this.SetPoPControlCompleted(this, new SetPoPControlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#PoPUnmountDevice", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("UnmountDeviceResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object PoPUnmountDevice([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] UnmountDeviceRequest UnmountDeviceRequest) {
            // The SOAP action and the method share the name PoPUnmountDevice. The body element,
            // though, is UnmountDeviceRequest (taken from the parameter name), and the reply is
            // read from an UnmountDeviceResponse element. These three names are matched against
            // the service separately, so each must be kept as it is.
            object[] results = this.Invoke("PoPUnmountDevice", new object[] {
                        UnmountDeviceRequest});
            // The reply comes back untyped. A caller that only needs to know the unmount succeeded
            // can ignore the returned object and rely on the absence of an exception.
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPoPUnmountDevice(UnmountDeviceRequest UnmountDeviceRequest, System.AsyncCallback callback, object asyncState) {
            // Uses the same method name string and single-element argument array as the blocking
            // call, so Begin and End stay bound to the PoPUnmountDevice metadata.
            return this.BeginInvoke("PoPUnmountDevice", new object[] {
                        UnmountDeviceRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndPoPUnmountDevice(System.IAsyncResult asyncResult) {
            // Must receive the IAsyncResult returned by BeginPoPUnmountDevice; any fault or
            // transport error from that exchange is thrown here.
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void PoPUnmountDeviceAsync(UnmountDeviceRequest UnmountDeviceRequest) {
            // Calls made through this overload arrive at PoPUnmountDeviceCompleted with a null
            // UserState.
            this.PoPUnmountDeviceAsync(UnmountDeviceRequest, null);
        }
        
        /// <remarks/>
        public void PoPUnmountDeviceAsync(UnmountDeviceRequest UnmountDeviceRequest, object userState) {
            if ((this.PoPUnmountDeviceOperationCompleted == null)) {
                // The callback field is only ever assigned here, on the first async call that
                // finds it empty.
                this.PoPUnmountDeviceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPoPUnmountDeviceOperationCompleted);
            }
            this.InvokeAsync("PoPUnmountDevice", new object[] {
                        UnmountDeviceRequest}, this.PoPUnmountDeviceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the base class's completion data into PoPUnmountDeviceCompletedEventArgs, but
        /// only when someone has subscribed to PoPUnmountDeviceCompleted.
        /// </summary>
        private void OnPoPUnmountDeviceOperationCompleted(object arg) {
            if ((this.PoPUnmountDeviceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PoPUnmountDeviceCompleted(this, new PoPUnmountDeviceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#PoPUpdateFirmware", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("UpdateFirmwareResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object PoPUpdateFirmware([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] UpdateFirmwareRequest UpdateFirmwareRequest) {
            // Blocks the calling thread until the reply arrives. The Timeout inherited from the
            // base class limits that wait; when it runs out, this call throws instead of
            // returning.
            object[] results = this.Invoke("PoPUpdateFirmware", new object[] {
                        UpdateFirmwareRequest});
            // As with the other untyped replies, the UpdateFirmwareResponse content is returned as
            // object from slot 0 of the results array.
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPoPUpdateFirmware(UpdateFirmwareRequest UpdateFirmwareRequest, System.AsyncCallback callback, object asyncState) {
            // Lets a caller start the request without tying up its thread for the whole wait; the
            // matching EndPoPUpdateFirmware collects the outcome.
            return this.BeginInvoke("PoPUpdateFirmware", new object[] {
                        UpdateFirmwareRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndPoPUpdateFirmware(System.IAsyncResult asyncResult) {
            // If the exchange is still running, this waits for it, so calling End straight after
            // Begin behaves like the blocking PoPUpdateFirmware.
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void PoPUpdateFirmwareAsync(UpdateFirmwareRequest UpdateFirmwareRequest) {
            this.PoPUpdateFirmwareAsync(UpdateFirmwareRequest, null);
        }
        
        /// <remarks/>
        public void PoPUpdateFirmwareAsync(UpdateFirmwareRequest UpdateFirmwareRequest, object userState) {
            // Creates the completion callback on first use, as for the other operations; each
            // operation keeps its own field, so their completions never share a delegate.
            if ((this.PoPUpdateFirmwareOperationCompleted == null)) {
                this.PoPUpdateFirmwareOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPoPUpdateFirmwareOperationCompleted);
            }
            this.InvokeAsync("PoPUpdateFirmware", new object[] {
                        UpdateFirmwareRequest}, this.PoPUpdateFirmwareOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises PoPUpdateFirmwareCompleted with the Error and Cancelled state intact, so
        /// subscribers must check Error before trusting the results.
        /// </summary>
        private void OnPoPUpdateFirmwareOperationCompleted(object arg) {
            if ((this.PoPUpdateFirmwareCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PoPUpdateFirmwareCompleted(this, new PoPUpdateFirmwareCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#PoPSetID", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetIDResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object PoPSetID([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] InstrumentID SetIDRequest) {
            // The request type is InstrumentID, but the body element is SetIDRequest, taken from
            // the parameter name. The SOAP action keeps the PoP prefix (urn:#PoPSetID), and the
            // reply element is SetIDResponse.
            object[] results = this.Invoke("PoPSetID", new object[] {
                        SetIDRequest});
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPoPSetID(InstrumentID SetIDRequest, System.AsyncCallback callback, object asyncState) {
            // Same body element and SOAP action as PoPSetID; asyncState is only carried through
            // the IAsyncResult and is never sent.
            return this.BeginInvoke("PoPSetID", new object[] {
                        SetIDRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndPoPSetID(System.IAsyncResult asyncResult) {
            // Rethrows any failure from the exchange started by BeginPoPSetID and otherwise
            // returns the untyped SetIDResponse content.
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void PoPSetIDAsync(InstrumentID SetIDRequest) {
            this.PoPSetIDAsync(SetIDRequest, null);
        }
        
        /// <remarks/>
        public void PoPSetIDAsync(InstrumentID SetIDRequest, object userState) {
            // Caches the delegate that routes completion back to OnPoPSetIDOperationCompleted.
            if ((this.PoPSetIDOperationCompleted == null)) {
                this.PoPSetIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPoPSetIDOperationCompleted);
            }
            this.InvokeAsync("PoPSetID", new object[] {
                        SetIDRequest}, this.PoPSetIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the outcome of an asynchronous PoPSetID in PoPSetIDCompletedEventArgs for
        /// PoPSetIDCompleted subscribers.
        /// </summary>
        private void OnPoPSetIDOperationCompleted(object arg) {
            if ((this.PoPSetIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PoPSetIDCompleted(this, new PoPSetIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#WriteDisplay", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("WriteDisplayResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object WriteDisplay([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] WriteDisplayRequest WriteDisplayRequest) {
            // Here the method, the SOAP action and the request element all share the WriteDisplay
            // stem, and the reply is read from WriteDisplayResponse. Whatever WriteDisplayRequest
            // holds is serialized as the body element.
            object[] results = this.Invoke("WriteDisplay", new object[] {
                        WriteDisplayRequest});
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginWriteDisplay(WriteDisplayRequest WriteDisplayRequest, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form of WriteDisplay. The callback fires when the exchange ends,
            // whether it succeeded or failed.
            return this.BeginInvoke("WriteDisplay", new object[] {
                        WriteDisplayRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndWriteDisplay(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void WriteDisplayAsync(WriteDisplayRequest WriteDisplayRequest) {
            // Delegates to the two-argument overload with a null user state.
            this.WriteDisplayAsync(WriteDisplayRequest, null);
        }
        
        /// <remarks/>
        public void WriteDisplayAsync(WriteDisplayRequest WriteDisplayRequest, object userState) {
            // The first asynchronous WriteDisplay call fills WriteDisplayOperationCompleted; every
            // later one skips this branch.
            if ((this.WriteDisplayOperationCompleted == null)) {
                this.WriteDisplayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWriteDisplayOperationCompleted);
            }
            this.InvokeAsync("WriteDisplay", new object[] {
                        WriteDisplayRequest}, this.WriteDisplayOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completion of an asynchronous WriteDisplay to WriteDisplayCompleted.
        /// </summary>
        private void OnWriteDisplayOperationCompleted(object arg) {
            if ((this.WriteDisplayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WriteDisplayCompleted(this, new WriteDisplayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#PoPZeroInletPressure", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ZeroInletPressureResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object PoPZeroInletPressure([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] ZeroInletPressureRequest ZeroInletPressureRequest) {
            // Sends a ZeroInletPressureRequest under the action urn:#PoPZeroInletPressure. Like
            // the other PoP operations, the method name keeps the prefix while the body and reply
            // element names drop it.
            object[] results = this.Invoke("PoPZeroInletPressure", new object[] {
                        ZeroInletPressureRequest});
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPoPZeroInletPressure(ZeroInletPressureRequest ZeroInletPressureRequest, System.AsyncCallback callback, object asyncState) {
            // Begins the zeroing request. Its outcome, including a SOAP fault, is only observed
            // when EndPoPZeroInletPressure is called.
            return this.BeginInvoke("PoPZeroInletPressure", new object[] {
                        ZeroInletPressureRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndPoPZeroInletPressure(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void PoPZeroInletPressureAsync(ZeroInletPressureRequest ZeroInletPressureRequest) {
            this.PoPZeroInletPressureAsync(ZeroInletPressureRequest, null);
        }
        
        /// <remarks/>
        public void PoPZeroInletPressureAsync(ZeroInletPressureRequest ZeroInletPressureRequest, object userState) {
            // Lazily creates the callback for asynchronous zeroing requests.
            if ((this.PoPZeroInletPressureOperationCompleted == null)) {
                this.PoPZeroInletPressureOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPoPZeroInletPressureOperationCompleted);
            }
            this.InvokeAsync("PoPZeroInletPressure", new object[] {
                        ZeroInletPressureRequest}, this.PoPZeroInletPressureOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands the completed zeroing result to PoPZeroInletPressureCompleted subscribers.
        /// </summary>
        private void OnPoPZeroInletPressureOperationCompleted(object arg) {
            if ((this.PoPZeroInletPressureCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PoPZeroInletPressureCompleted(this, new PoPZeroInletPressureCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetCounterConfiguration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetCounterConfigurationResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object SetCounterConfiguration([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] [System.Xml.Serialization.XmlArrayItemAttribute("Counter", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] CounterInfo[] SetCounterConfigurationRequest) {
            // The array is written as one SetCounterConfigurationRequest wrapper element in the
            // schema namespace, with each entry as an unqualified Counter child. For example,
            // three CounterInfo entries become a wrapper holding three Counter elements. Because
            // IsNullable is false, null entries are written as nothing rather than as a nil
            // element.
            object[] results = this.Invoke("SetCounterConfiguration", new object[] {
                        SetCounterConfigurationRequest});
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetCounterConfiguration(CounterInfo[] SetCounterConfigurationRequest, System.AsyncCallback callback, object asyncState) {
            // The array reference is packed into the argument list exactly as in the blocking
            // call, so the same wrapper and Counter item rules apply.
            return this.BeginInvoke("SetCounterConfiguration", new object[] {
                        SetCounterConfigurationRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndSetCounterConfiguration(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void SetCounterConfigurationAsync(CounterInfo[] SetCounterConfigurationRequest) {
            this.SetCounterConfigurationAsync(SetCounterConfigurationRequest, null);
        }
        
        /// <remarks/>
        public void SetCounterConfigurationAsync(CounterInfo[] SetCounterConfigurationRequest, object userState) {
            // Creates the completion callback for asynchronous counter configuration writes once,
            // then reuses it.
            if ((this.SetCounterConfigurationOperationCompleted == null)) {
                this.SetCounterConfigurationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetCounterConfigurationOperationCompleted);
            }
            this.InvokeAsync("SetCounterConfiguration", new object[] {
                        SetCounterConfigurationRequest}, this.SetCounterConfigurationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Reports the outcome of SetCounterConfigurationAsync through
        /// SetCounterConfigurationCompleted.
        /// </summary>
        private void OnSetCounterConfigurationOperationCompleted(object arg) {
            if ((this.SetCounterConfigurationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetCounterConfigurationCompleted(this, new SetCounterConfigurationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetCounterConfiguration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetCounterConfigurationResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("Counter", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public CounterInfo[] GetCounterConfiguration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object GetCounterConfigurationRequest) {
            // The request parameter is typed object, so its value is serialized as a
            // GetCounterConfigurationRequest element in the schema namespace. The reply's return
            // attributes read a GetCounterConfigurationResponse wrapper whose unqualified Counter
            // children each become one CounterInfo.
            object[] results = this.Invoke("GetCounterConfiguration", new object[] {
                        GetCounterConfigurationRequest});
            // The cast holds because the XmlArray return attributes make the serializer produce a
            // CounterInfo[]. Changing those attributes or the return type independently would make
            // this cast fail at runtime.
            return ((CounterInfo[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetCounterConfiguration(object GetCounterConfigurationRequest, System.AsyncCallback callback, object asyncState) {
            // Starts the configuration read; the counters are only available once
            // EndGetCounterConfiguration is called.
            return this.BeginInvoke("GetCounterConfiguration", new object[] {
                        GetCounterConfigurationRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public CounterInfo[] EndGetCounterConfiguration(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Applies the same CounterInfo[] cast as the blocking method, to the results produced
            // by EndInvoke.
            return ((CounterInfo[])(results[0]));
        }
        
        /// <remarks/>
        public void GetCounterConfigurationAsync(object GetCounterConfigurationRequest) {
            this.GetCounterConfigurationAsync(GetCounterConfigurationRequest, null);
        }
        
        /// <remarks/>
        public void GetCounterConfigurationAsync(object GetCounterConfigurationRequest, object userState) {
            // Builds and caches the delegate for asynchronous configuration reads.
            if ((this.GetCounterConfigurationOperationCompleted == null)) {
                this.GetCounterConfigurationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCounterConfigurationOperationCompleted);
            }
            this.InvokeAsync("GetCounterConfiguration", new object[] {
                        GetCounterConfigurationRequest}, this.GetCounterConfigurationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the raw results array on to GetCounterConfigurationCompletedEventArgs; the typed
        /// counters are taken from it there, not here.
        /// </summary>
        private void OnGetCounterConfigurationOperationCompleted(object arg) {
            if ((this.GetCounterConfigurationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCounterConfigurationCompleted(this, new GetCounterConfigurationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetCounterStatus", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetCounterStatusResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("Counter", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public CounterStatus[] GetCounterStatus([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object GetCounterStatusRequest) {
            // Mirrors GetCounterConfiguration, but the reply wrapper is GetCounterStatusResponse
            // and each Counter child deserializes into a CounterStatus.
            object[] results = this.Invoke("GetCounterStatus", new object[] {
                        GetCounterStatusRequest});
            // Slot 0 holds the CounterStatus array built from the response's Counter children.
            return ((CounterStatus[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetCounterStatus(object GetCounterStatusRequest, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start of the status read, paired with EndGetCounterStatus.
            return this.BeginInvoke("GetCounterStatus", new object[] {
                        GetCounterStatusRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public CounterStatus[] EndGetCounterStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Casts the EndInvoke result to CounterStatus[], matching the return attributes on
            // GetCounterStatus.
            return ((CounterStatus[])(results[0]));
        }
        
        /// <remarks/>
        public void GetCounterStatusAsync(object GetCounterStatusRequest) {
            this.GetCounterStatusAsync(GetCounterStatusRequest, null);
        }
        
        /// <remarks/>
        public void GetCounterStatusAsync(object GetCounterStatusRequest, object userState) {
            // Caches the callback that delivers status replies to
            // OnGetCounterStatusOperationCompleted.
            if ((this.GetCounterStatusOperationCompleted == null)) {
                this.GetCounterStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCounterStatusOperationCompleted);
            }
            this.InvokeAsync("GetCounterStatus", new object[] {
                        GetCounterStatusRequest}, this.GetCounterStatusOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetCounterStatusCompleted with the outcome; nothing happens when no handler is
        /// attached.
        /// </summary>
        private void OnGetCounterStatusOperationCompleted(object arg) {
            if ((this.GetCounterStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCounterStatusCompleted(this, new GetCounterStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#ResetCounter", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ResetCounterResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object ResetCounter([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] [System.Xml.Serialization.XmlArrayItemAttribute("Counter", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] ResetCounterRequestCounter[] ResetCounterRequest) {
            // Each ResetCounterRequestCounter becomes an unqualified Counter element inside a
            // ResetCounterRequest wrapper, so one call can name several counters. Null entries are
            // left out because IsNullable is false.
            object[] results = this.Invoke("ResetCounter", new object[] {
                        ResetCounterRequest});
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginResetCounter(ResetCounterRequestCounter[] ResetCounterRequest, System.AsyncCallback callback, object asyncState) {
            // Begins the reset with the same array layout as ResetCounter.
            return this.BeginInvoke("ResetCounter", new object[] {
                        ResetCounterRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndResetCounter(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void ResetCounterAsync(ResetCounterRequestCounter[] ResetCounterRequest) {
            this.ResetCounterAsync(ResetCounterRequest, null);
        }
        
        /// <remarks/>
        public void ResetCounterAsync(ResetCounterRequestCounter[] ResetCounterRequest, object userState) {
            // Lazily creates the callback for asynchronous counter resets.
            if ((this.ResetCounterOperationCompleted == null)) {
                this.ResetCounterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResetCounterOperationCompleted);
            }
            this.InvokeAsync("ResetCounter", new object[] {
                        ResetCounterRequest}, this.ResetCounterOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the reset outcome to ResetCounterCompleted subscribers.
        /// </summary>
        private void OnResetCounterOperationCompleted(object arg) {
            if ((this.ResetCounterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ResetCounterCompleted(this, new ResetCounterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetKeyboardLock", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetKeyboardLockResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object SetKeyboardLock([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] KeyboardLockModeEnum SetKeyboardLockRequest) {
            // XmlSerializer writes the enum member's XML name as the text of the
            // SetKeyboardLockRequest element. A numeric value that is not defined in
            // KeyboardLockModeEnum cannot be serialized, and the call throws during serialization.
            object[] results = this.Invoke("SetKeyboardLock", new object[] {
                        SetKeyboardLockRequest});
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetKeyboardLock(KeyboardLockModeEnum SetKeyboardLockRequest, System.AsyncCallback callback, object asyncState) {
            // The enum argument is boxed into the argument array; the same serialization rule
            // applies when the request is written.
            return this.BeginInvoke("SetKeyboardLock", new object[] {
                        SetKeyboardLockRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndSetKeyboardLock(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void SetKeyboardLockAsync(KeyboardLockModeEnum SetKeyboardLockRequest) {
            this.SetKeyboardLockAsync(SetKeyboardLockRequest, null);
        }
        
        /// <remarks/>
        public void SetKeyboardLockAsync(KeyboardLockModeEnum SetKeyboardLockRequest, object userState) {
            // Creates the keyboard lock completion callback on first use.
            if ((this.SetKeyboardLockOperationCompleted == null)) {
                this.SetKeyboardLockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetKeyboardLockOperationCompleted);
            }
            this.InvokeAsync("SetKeyboardLock", new object[] {
                        SetKeyboardLockRequest}, this.SetKeyboardLockOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the result of SetKeyboardLockAsync through SetKeyboardLockCompleted.
        /// </summary>
        private void OnSetKeyboardLockOperationCompleted(object arg) {
            if ((this.SetKeyboardLockCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetKeyboardLockCompleted(this, new SetKeyboardLockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#AdjustNPDBead", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("AdjustNPDBeadResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object AdjustNPDBead([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] NPDBeadAdjustment AdjustNPDBeadRequest) {
            // Serializes an NPDBeadAdjustment as the AdjustNPDBeadRequest body element under the
            // action urn:#AdjustNPDBead, and returns the AdjustNPDBeadResponse content untyped.
            object[] results = this.Invoke("AdjustNPDBead", new object[] {
                        AdjustNPDBeadRequest});
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAdjustNPDBead(NPDBeadAdjustment AdjustNPDBeadRequest, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of the bead adjustment; EndAdjustNPDBead rethrows any failure.
            return this.BeginInvoke("AdjustNPDBead", new object[] {
                        AdjustNPDBeadRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndAdjustNPDBead(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void AdjustNPDBeadAsync(NPDBeadAdjustment AdjustNPDBeadRequest) {
            this.AdjustNPDBeadAsync(AdjustNPDBeadRequest, null);
        }
        
        /// <remarks/>
        public void AdjustNPDBeadAsync(NPDBeadAdjustment AdjustNPDBeadRequest, object userState) {
            // Stores the bead adjustment callback for reuse by later asynchronous calls.
            if ((this.AdjustNPDBeadOperationCompleted == null)) {
                this.AdjustNPDBeadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAdjustNPDBeadOperationCompleted);
            }
            this.InvokeAsync("AdjustNPDBead", new object[] {
                        AdjustNPDBeadRequest}, this.AdjustNPDBeadOperationCompleted, userState);
        }
        
        /// <summary>
        /// Last completion bridge in this part of the class. Like the others, it converts
        /// InvokeCompletedEventArgs into AdjustNPDBeadCompletedEventArgs only when
        /// AdjustNPDBeadCompleted has subscribers.
        /// </summary>
        private void OnAdjustNPDBeadOperationCompleted(object arg) {
            if ((this.AdjustNPDBeadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AdjustNPDBeadCompleted(this, new AdjustNPDBeadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
