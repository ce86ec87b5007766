#pragma warning disable 1591

namespace Agilent.Analytical.WS7890.Client {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class GCDevice : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetNetworkHostName", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetNetworkHostNameResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        public object SetNetworkHostName([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] string SetNetworkHostNameRequest) {
            // Invoke finds this method's serialization metadata by the name string, so the string
            // must stay equal to the C# method name. The single argument becomes the bare SOAP
            // body element in the service's schema namespace, and the call blocks until the reply
            // is parsed. A SOAP fault from the service surfaces here as a SoapException.
            object[] results = this.Invoke("SetNetworkHostName", new object[] {
                        SetNetworkHostNameRequest});
            // The return value sits at index 0 of the results array. Because the declared return
            // type is object, the content of SetNetworkHostNameResponse comes back without a typed
            // shape, and callers must check its runtime type.
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetNetworkHostName(string SetNetworkHostNameRequest, System.AsyncCallback callback, object asyncState) {
            // Sends the same request without blocking. The callback fires when the exchange ends,
            // and asyncState is carried back through IAsyncResult.AsyncState. The returned handle
            // must later be passed to EndSetNetworkHostName.
            return this.BeginInvoke("SetNetworkHostName", new object[] {
                        SetNetworkHostNameRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndSetNetworkHostName(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call is still running and rethrows any failure from the
            // exchange, so errors from the Begin call appear here rather than in
            // BeginSetNetworkHostName.
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void SetNetworkHostNameAsync(string SetNetworkHostNameRequest) {
            // Passing null as userState leaves the completion handler no way to tell this call
            // apart from other calls started the same way.
            this.SetNetworkHostNameAsync(SetNetworkHostNameRequest, null);
        }
        
        /// <remarks/>
        public void SetNetworkHostNameAsync(string SetNetworkHostNameRequest, object userState) {
            // The completion delegate is built only on first use and then kept in the field, so
            // later calls reuse one delegate instead of allocating one per request.
            if ((this.SetNetworkHostNameOperationCompleted == null)) {
                this.SetNetworkHostNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetNetworkHostNameOperationCompleted);
            }
            // InvokeAsync captures the caller's synchronization context, so the completion handler
            // runs there (for example on a UI thread) once the reply or an error arrives.
            this.InvokeAsync("SetNetworkHostName", new object[] {
                        SetNetworkHostNameRequest}, this.SetNetworkHostNameOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the framework's untyped SendOrPostCallback argument into the typed
        /// SetNetworkHostNameCompleted event.
        /// </summary>
        private void OnSetNetworkHostNameOperationCompleted(object arg) {
            // With no subscriber, the outcome, including any error, is discarded silently, so a
            // caller that needs failures must subscribe before starting the call.
            if ((this.SetNetworkHostNameCompleted != null)) {
                // InvokeAsync hands its callback an InvokeCompletedEventArgs, so this cast holds
                // for calls started through SetNetworkHostNameAsync.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied into the operation-specific
                // args. When Error is set or Cancelled is true, the Results array should not be
                // read as a reply.
                this.SetNetworkHostNameCompleted(this, new SetNetworkHostNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetCounterStatus", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetCounterStatusResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        public object SetCounterStatus([System.Xml.Serialization.XmlArrayItemAttribute("Counter", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] CounterEnable[] SetCounterStatusRequest) {
            // The array is written as one wrapper element in the schema namespace, with one
            // unqualified Counter element per entry. With IsNullable=false, a null entry is not
            // written as an xsi:nil element. An empty array gives a wrapper with no children.
            object[] results = this.Invoke("SetCounterStatus", new object[] {
                        SetCounterStatusRequest});
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetCounterStatus(CounterEnable[] SetCounterStatusRequest, System.AsyncCallback callback, object asyncState) {
            // The array follows the same serialization rules as the blocking call. The
            // IAsyncResult returned here belongs to SetCounterStatus and must be ended with
            // EndSetCounterStatus.
            return this.BeginInvoke("SetCounterStatus", new object[] {
                        SetCounterStatusRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndSetCounterStatus(System.IAsyncResult asyncResult) {
            // Like the blocking form, this hands back index 0 of the results as an untyped object.
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void SetCounterStatusAsync(CounterEnable[] SetCounterStatusRequest) {
            // A null userState means SetCounterStatusCompleted handlers see UserState as null for
            // this call.
            this.SetCounterStatusAsync(SetCounterStatusRequest, null);
        }
        
        /// <remarks/>
        public void SetCounterStatusAsync(CounterEnable[] SetCounterStatusRequest, object userState) {
            // Follows the same single-delegate pattern as the other operations. The field is
            // written only here and is then passed to InvokeAsync.
            if ((this.SetCounterStatusOperationCompleted == null)) {
                this.SetCounterStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetCounterStatusOperationCompleted);
            }
            this.InvokeAsync("SetCounterStatus", new object[] {
                        SetCounterStatusRequest}, this.SetCounterStatusOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SetCounterStatusCompleted on the captured context. If nobody has subscribed, the
        /// reply or error is lost.
        /// </summary>
        private void OnSetCounterStatusOperationCompleted(object arg) {
            if ((this.SetCounterStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetCounterStatusCompleted(this, new SetCounterStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetValveStatus", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetValveStatusResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        public object SetValveStatus([System.Xml.Serialization.XmlArrayItemAttribute("Valve", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)] [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] SetValveStatusRequestValve[] SetValveStatusRequest) {
            // Each SetValveStatusRequestValve entry becomes an unqualified Valve element inside a
            // wrapper in the schema namespace. The SOAPAction header takes the urn:#SetValveStatus
            // value from the method attribute.
            object[] results = this.Invoke("SetValveStatus", new object[] {
                        SetValveStatusRequest});
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetValveStatus(SetValveStatusRequestValve[] SetValveStatusRequest, System.AsyncCallback callback, object asyncState) {
            // Starts SetValveStatus in the background. The array is passed to BeginInvoke as the
            // single entry of the argument list, matching the shape the blocking method uses.
            return this.BeginInvoke("SetValveStatus", new object[] {
                        SetValveStatusRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndSetValveStatus(System.IAsyncResult asyncResult) {
            // Any SOAP fault or transport error from the background call is thrown here. On
            // success, index 0 holds the untyped reply.
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void SetValveStatusAsync(SetValveStatusRequestValve[] SetValveStatusRequest) {
            this.SetValveStatusAsync(SetValveStatusRequest, null);
        }
        
        /// <remarks/>
        public void SetValveStatusAsync(SetValveStatusRequestValve[] SetValveStatusRequest, object userState) {
            // The delegate is created once per proxy instance and then shared by every
            // SetValveStatusAsync call on that instance.
            if ((this.SetValveStatusOperationCompleted == null)) {
                this.SetValveStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetValveStatusOperationCompleted);
            }
            this.InvokeAsync("SetValveStatus", new object[] {
                        SetValveStatusRequest}, this.SetValveStatusOperationCompleted, userState);
        }
        
        /// <summary>
        /// The event args keep the caller's userState, so handlers can match concurrent
        /// SetValveStatus calls to their replies.
        /// </summary>
        private void OnSetValveStatusOperationCompleted(object arg) {
            if ((this.SetValveStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetValveStatusCompleted(this, new SetValveStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetLog", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetLogResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        public GetLogResponse GetLog([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] LogRequest GetLogRequest) {
            // XmlSerializer writes the LogRequest from its public fields and read/write
            // properties, so only those members of LogRequest reach the wire.
            object[] results = this.Invoke("GetLog", new object[] {
                        GetLogRequest});
            // The GetLogResponse element is deserialized into the GetLogResponse type named in the
            // return attribute, so this cast matches what the serializer produced.
            return ((GetLogResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetLog(LogRequest GetLogRequest, System.AsyncCallback callback, object asyncState) {
            // The LogRequest is passed through unchanged. The reply is read only when EndGetLog is
            // called with the returned handle.
            return this.BeginInvoke("GetLog", new object[] {
                        GetLogRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetLogResponse EndGetLog(System.IAsyncResult asyncResult) {
            // EndInvoke yields the same array shape as Invoke, with the deserialized
            // GetLogResponse at index 0.
            object[] results = this.EndInvoke(asyncResult);
            return ((GetLogResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetLogAsync(LogRequest GetLogRequest) {
            this.GetLogAsync(GetLogRequest, null);
        }
        
        /// <remarks/>
        public void GetLogAsync(LogRequest GetLogRequest, object userState) {
            // The delegate is created lazily here, as in the other operations.
            if ((this.GetLogOperationCompleted == null)) {
                this.GetLogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLogOperationCompleted);
            }
            this.InvokeAsync("GetLog", new object[] {
                        GetLogRequest}, this.GetLogOperationCompleted, userState);
        }
        
        /// <summary>
        /// GetLogCompletedEventArgs receives the raw results array; the typed reply is taken from
        /// it only when the call neither failed nor was cancelled.
        /// </summary>
        private void OnGetLogOperationCompleted(object arg) {
            if ((this.GetLogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLogCompleted(this, new GetLogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetHostReadiness", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetHostReadinessResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        public object SetHostReadiness([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] Readiness SetHostReadinessRequest) {
            // The Readiness value is serialized as the SetHostReadinessRequest body element, and
            // the RequestHeaderValue header goes with it.
            object[] results = this.Invoke("SetHostReadiness", new object[] {
                        SetHostReadinessRequest});
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetHostReadiness(Readiness SetHostReadinessRequest, System.AsyncCallback callback, object asyncState) {
            // Same request as SetHostReadiness, issued without blocking. The callback and
            // asyncState behave as in the other Begin methods.
            return this.BeginInvoke("SetHostReadiness", new object[] {
                        SetHostReadinessRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndSetHostReadiness(System.IAsyncResult asyncResult) {
            // Returns the untyped reply from index 0, or throws the failure recorded for the
            // background call.
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void SetHostReadinessAsync(Readiness SetHostReadinessRequest) {
            this.SetHostReadinessAsync(SetHostReadinessRequest, null);
        }
        
        /// <remarks/>
        public void SetHostReadinessAsync(Readiness SetHostReadinessRequest, object userState) {
            // The completion delegate is reused across calls once it exists.
            if ((this.SetHostReadinessOperationCompleted == null)) {
                this.SetHostReadinessOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetHostReadinessOperationCompleted);
            }
            this.InvokeAsync("SetHostReadiness", new object[] {
                        SetHostReadinessRequest}, this.SetHostReadinessOperationCompleted, userState);
        }
        
        /// <summary>
        /// If no handler is attached to SetHostReadinessCompleted, the outcome of the call is not
        /// reported anywhere.
        /// </summary>
        private void OnSetHostReadinessOperationCompleted(object arg) {
            if ((this.SetHostReadinessCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetHostReadinessCompleted(this, new SetHostReadinessCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#ReadDisplay", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ReadDisplayResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        public ReadDisplayResponse ReadDisplay([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object ReadDisplayRequest) {
            // The request parameter is typed object, so XmlSerializer writes whatever runtime
            // value is passed. A runtime type the serializer does not know makes writing the
            // request fail instead of sending it.
            object[] results = this.Invoke("ReadDisplay", new object[] {
                        ReadDisplayRequest});
            // Unlike the object-typed replies, the ReadDisplayResponse element has a declared
            // type, so the cast yields a typed result.
            return ((ReadDisplayResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginReadDisplay(object ReadDisplayRequest, System.AsyncCallback callback, object asyncState) {
            // Any object value is accepted here too, with the same serializer limits as the
            // blocking call.
            return this.BeginInvoke("ReadDisplay", new object[] {
                        ReadDisplayRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReadDisplayResponse EndReadDisplay(System.IAsyncResult asyncResult) {
            // Index 0 holds the ReadDisplayResponse deserialized from the reply of the call
            // started by BeginReadDisplay.
            object[] results = this.EndInvoke(asyncResult);
            return ((ReadDisplayResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ReadDisplayAsync(object ReadDisplayRequest) {
            this.ReadDisplayAsync(ReadDisplayRequest, null);
        }
        
        /// <remarks/>
        public void ReadDisplayAsync(object ReadDisplayRequest, object userState) {
            // The delegate is created lazily on first use.
            if ((this.ReadDisplayOperationCompleted == null)) {
                this.ReadDisplayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadDisplayOperationCompleted);
            }
            this.InvokeAsync("ReadDisplay", new object[] {
                        ReadDisplayRequest}, this.ReadDisplayOperationCompleted, userState);
        }
        
        /// <summary>
        /// ReadDisplayCompleted handlers receive the raw results, the error, the cancel flag and
        /// the userState together.
        /// </summary>
        private void OnReadDisplayOperationCompleted(object arg) {
            if ((this.ReadDisplayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReadDisplayCompleted(this, new ReadDisplayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#ReadBarcode", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ReadBarcodeResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        public string ReadBarcode([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] ReadBarcodeRequest ReadBarcodeRequest) {
            // The parameter has the same name as its type ReadBarcodeRequest. Inside this method
            // the name refers to the parameter.
            object[] results = this.Invoke("ReadBarcode", new object[] {
                        ReadBarcodeRequest});
            // The reply element's text content is returned as a string.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginReadBarcode(ReadBarcodeRequest ReadBarcodeRequest, System.AsyncCallback callback, object asyncState) {
            // The background call is started with the same single-argument array as the blocking
            // ReadBarcode.
            return this.BeginInvoke("ReadBarcode", new object[] {
                        ReadBarcodeRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndReadBarcode(System.IAsyncResult asyncResult) {
            // The string reply sits at index 0; failures from the exchange are rethrown instead.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void ReadBarcodeAsync(ReadBarcodeRequest ReadBarcodeRequest) {
            this.ReadBarcodeAsync(ReadBarcodeRequest, null);
        }
        
        /// <remarks/>
        public void ReadBarcodeAsync(ReadBarcodeRequest ReadBarcodeRequest, object userState) {
            // The delegate is built once and reused on every later ReadBarcodeAsync call.
            if ((this.ReadBarcodeOperationCompleted == null)) {
                this.ReadBarcodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadBarcodeOperationCompleted);
            }
            this.InvokeAsync("ReadBarcode", new object[] {
                        ReadBarcodeRequest}, this.ReadBarcodeOperationCompleted, userState);
        }
        
        /// <summary>
        /// ReadBarcodeCompleted fires on the context captured at the call; without subscribers, the
        /// barcode string is discarded.
        /// </summary>
        private void OnReadBarcodeOperationCompleted(object arg) {
            if ((this.ReadBarcodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReadBarcodeCompleted(this, new ReadBarcodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#PrepareSamples", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("PrepareSamplesResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        public object PrepareSamples([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object PrepareSamplesRequest) {
            // Both the request and the reply are typed object, so neither side of this exchange
            // has a typed shape here.
            object[] results = this.Invoke("PrepareSamples", new object[] {
                        PrepareSamplesRequest});
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPrepareSamples(object PrepareSamplesRequest, System.AsyncCallback callback, object asyncState) {
            // Any object value may be passed. It is serialized when the background request is
            // written.
            return this.BeginInvoke("PrepareSamples", new object[] {
                        PrepareSamplesRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndPrepareSamples(System.IAsyncResult asyncResult) {
            // Returns whatever was deserialized at index 0, or throws the recorded failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void PrepareSamplesAsync(object PrepareSamplesRequest) {
            this.PrepareSamplesAsync(PrepareSamplesRequest, null);
        }
        
        /// <remarks/>
        public void PrepareSamplesAsync(object PrepareSamplesRequest, object userState) {
            // The completion delegate is created on first use, as for the other operations.
            if ((this.PrepareSamplesOperationCompleted == null)) {
                this.PrepareSamplesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPrepareSamplesOperationCompleted);
            }
            this.InvokeAsync("PrepareSamples", new object[] {
                        PrepareSamplesRequest}, this.PrepareSamplesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises PrepareSamplesCompleted with the caller's userState so overlapping calls can be
        /// told apart.
        /// </summary>
        private void OnPrepareSamplesOperationCompleted(object arg) {
            if ((this.PrepareSamplesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PrepareSamplesCompleted(this, new PrepareSamplesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#AlsAbort", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("AlsAbortResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        public object AlsAbort([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object AlsAbortRequest) {
            // AlsAbort is an object-in, object-out exchange, like PrepareSamples, with the
            // RequestHeaderValue header attached.
            object[] results = this.Invoke("AlsAbort", new object[] {
                        AlsAbortRequest});
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAlsAbort(object AlsAbortRequest, System.AsyncCallback callback, object asyncState) {
            // Starts AlsAbort without blocking. The handle must be finished with EndAlsAbort for
            // errors to be observed.
            return this.BeginInvoke("AlsAbort", new object[] {
                        AlsAbortRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndAlsAbort(System.IAsyncResult asyncResult) {
            // EndInvoke rethrows any failure of the background AlsAbort call.
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void AlsAbortAsync(object AlsAbortRequest) {
            this.AlsAbortAsync(AlsAbortRequest, null);
        }
        
        /// <remarks/>
        public void AlsAbortAsync(object AlsAbortRequest, object userState) {
            // The delegate field is initialized only once per proxy.
            if ((this.AlsAbortOperationCompleted == null)) {
                this.AlsAbortOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAlsAbortOperationCompleted);
            }
            this.InvokeAsync("AlsAbort", new object[] {
                        AlsAbortRequest}, this.AlsAbortOperationCompleted, userState);
        }
        
        /// <summary>
        /// If no handler is attached to AlsAbortCompleted, the outcome of the call goes unreported.
        /// </summary>
        private void OnAlsAbortOperationCompleted(object arg) {
            if ((this.AlsAbortCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AlsAbortCompleted(this, new AlsAbortCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetLabels", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetLabelResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        public CpfLabel[] GetLabels([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object GetLabelRequest) {
            // The string GetLabels must match the C# method name for Invoke's lookup. The XML
            // element names, GetLabelRequest and GetLabelResponse, come from the attributes
            // instead, so renaming one side alone breaks either the lookup or the wire format.
            object[] results = this.Invoke("GetLabels", new object[] {
                        GetLabelRequest});
            // The reply is an array element named GetLabelResponse whose unqualified children
            // become CpfLabel entries. An empty wrapper yields an empty array.
            return ((CpfLabel[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetLabels(object GetLabelRequest, System.AsyncCallback callback, object asyncState) {
            // The request object is sent under the GetLabelRequest element name, as in the
            // blocking call.
            return this.BeginInvoke("GetLabels", new object[] {
                        GetLabelRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public CpfLabel[] EndGetLabels(System.IAsyncResult asyncResult) {
            // Index 0 holds the deserialized CpfLabel array.
            object[] results = this.EndInvoke(asyncResult);
            return ((CpfLabel[])(results[0]));
        }
        
        /// <remarks/>
        public void GetLabelsAsync(object GetLabelRequest) {
            this.GetLabelsAsync(GetLabelRequest, null);
        }
        
        /// <remarks/>
        public void GetLabelsAsync(object GetLabelRequest, object userState) {
            // The delegate is created lazily and kept for later GetLabelsAsync calls.
            if ((this.GetLabelsOperationCompleted == null)) {
                this.GetLabelsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLabelsOperationCompleted);
            }
            this.InvokeAsync("GetLabels", new object[] {
                        GetLabelRequest}, this.GetLabelsOperationCompleted, userState);
        }
        
        /// <summary>
        /// GetLabelsCompleted receives the raw results, from which handlers read the label array
        /// only when Error is null and Cancelled is false.
        /// </summary>
        private void OnGetLabelsOperationCompleted(object arg) {
            if ((this.GetLabelsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLabelsCompleted(this, new GetLabelsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetCPFLabel", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetCPFLabelResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        public GetCPFLabelResponse GetCPFLabel([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] GetCPFLabelRequest GetCPFLabelRequest) {
            // Here the parameter also shares its type's name, GetCPFLabelRequest. The reply maps
            // to the GetCPFLabelResponse element declared on the method.
            object[] results = this.Invoke("GetCPFLabel", new object[] {
                        GetCPFLabelRequest});
            // The cast matches the type the serializer builds from the GetCPFLabelResponse
            // element.
            return ((GetCPFLabelResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetCPFLabel(GetCPFLabelRequest GetCPFLabelRequest, System.AsyncCallback callback, object asyncState) {
            // Same request as GetCPFLabel without blocking; the callback fires on completion.
            return this.BeginInvoke("GetCPFLabel", new object[] {
                        GetCPFLabelRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetCPFLabelResponse EndGetCPFLabel(System.IAsyncResult asyncResult) {
            // Returns the typed reply of the background call, or rethrows its failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((GetCPFLabelResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetCPFLabelAsync(GetCPFLabelRequest GetCPFLabelRequest) {
            this.GetCPFLabelAsync(GetCPFLabelRequest, null);
        }
        
        /// <remarks/>
        public void GetCPFLabelAsync(GetCPFLabelRequest GetCPFLabelRequest, object userState) {
            // The completion delegate is reused after its first creation.
            if ((this.GetCPFLabelOperationCompleted == null)) {
                this.GetCPFLabelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCPFLabelOperationCompleted);
            }
            this.InvokeAsync("GetCPFLabel", new object[] {
                        GetCPFLabelRequest}, this.GetCPFLabelOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the outcome to GetCPFLabelCompleted subscribers on the captured context.
        /// </summary>
        private void OnGetCPFLabelOperationCompleted(object arg) {
            if ((this.GetCPFLabelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCPFLabelCompleted(this, new GetCPFLabelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetWSDLVersion", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetWSDLVersionResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        public string GetWSDLVersion([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object GetWSDLVersionRequest) {
            // Sends an object-typed request and returns the reply element's text as a string.
            object[] results = this.Invoke("GetWSDLVersion", new object[] {
                        GetWSDLVersionRequest});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetWSDLVersion(object GetWSDLVersionRequest, System.AsyncCallback callback, object asyncState) {
            // Starts GetWSDLVersion without blocking; the handle goes to EndGetWSDLVersion.
            return this.BeginInvoke("GetWSDLVersion", new object[] {
                        GetWSDLVersionRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndGetWSDLVersion(System.IAsyncResult asyncResult) {
            // Index 0 holds the version string; failures of the background call are rethrown here.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetWSDLVersionAsync(object GetWSDLVersionRequest) {
            this.GetWSDLVersionAsync(GetWSDLVersionRequest, null);
        }
        
        /// <remarks/>
        public void GetWSDLVersionAsync(object GetWSDLVersionRequest, object userState) {
            // The delegate is created once on first use.
            if ((this.GetWSDLVersionOperationCompleted == null)) {
                this.GetWSDLVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWSDLVersionOperationCompleted);
            }
            this.InvokeAsync("GetWSDLVersion", new object[] {
                        GetWSDLVersionRequest}, this.GetWSDLVersionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Without a GetWSDLVersionCompleted subscriber, the version string or error is dropped.
        /// </summary>
        private void OnGetWSDLVersionOperationCompleted(object arg) {
            if ((this.GetWSDLVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWSDLVersionCompleted(this, new GetWSDLVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#StoreLocalMethod", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("StoreLocalMethodResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        public object StoreLocalMethod([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] int StoreLocalMethodRequest) {
            // The int is boxed into the argument array and written as the integer text of the
            // StoreLocalMethodRequest element.
            object[] results = this.Invoke("StoreLocalMethod", new object[] {
                        StoreLocalMethodRequest});
            return ((object)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginStoreLocalMethod(int StoreLocalMethodRequest, System.AsyncCallback callback, object asyncState) {
            // The boxed int travels in the same single-entry array used by the blocking
            // StoreLocalMethod.
            return this.BeginInvoke("StoreLocalMethod", new object[] {
                        StoreLocalMethodRequest}, callback, asyncState);
        }

        /// <remarks/>
        public object EndStoreLocalMethod(System.IAsyncResult asyncResult) {
            // Returns the untyped reply at index 0, or rethrows the failure of the background
            // call.
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }

        /// <remarks/>
        public void StoreLocalMethodAsync(int StoreLocalMethodRequest) {
            // Forwards with a null userState to the two-argument overload, in the same way as the
            // other single-argument Async methods.
            this.StoreLocalMethodAsync(StoreLocalMethodRequest, null);
        }
    }
}

#pragma warning restore 1591
