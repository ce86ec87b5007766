namespace Agilent.Analytical.WS7890.Client {
    public partial class GCDevice : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public void StoreLocalMethodAsync(int StoreLocalMethodRequest, object userState) {
            if ((this.StoreLocalMethodOperationCompleted == null)) {
                this.StoreLocalMethodOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStoreLocalMethodOperationCompleted);
            }
            this.InvokeAsync("StoreLocalMethod", new object[] {
                        StoreLocalMethodRequest}, this.StoreLocalMethodOperationCompleted, userState);
        }

        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private void OnStoreLocalMethodOperationCompleted(object arg) {
            if ((this.StoreLocalMethodCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StoreLocalMethodCompleted(this, new StoreLocalMethodCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#LoadLocalMethod", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("LoadLocalMethodResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object LoadLocalMethod([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] int LoadLocalMethodRequest) {
            object[] results = this.Invoke("LoadLocalMethod", new object[] {
                        LoadLocalMethodRequest});
            return ((object)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginLoadLocalMethod(int LoadLocalMethodRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LoadLocalMethod", new object[] {
                        LoadLocalMethodRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndLoadLocalMethod(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void LoadLocalMethodAsync(int LoadLocalMethodRequest) {
            this.LoadLocalMethodAsync(LoadLocalMethodRequest, null);
        }
        
        /// <remarks/>
        public void LoadLocalMethodAsync(int LoadLocalMethodRequest, object userState) {
            if ((this.LoadLocalMethodOperationCompleted == null)) {
                this.LoadLocalMethodOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoadLocalMethodOperationCompleted);
            }
            this.InvokeAsync("LoadLocalMethod", new object[] {
                        LoadLocalMethodRequest}, this.LoadLocalMethodOperationCompleted, userState);
        }
        
        private void OnLoadLocalMethodOperationCompleted(object arg) {
            if ((this.LoadLocalMethodCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoadLocalMethodCompleted(this, new LoadLocalMethodCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#GetColComp", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetColCompResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("SignalChannel", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ColCompEntry[] GetColComp([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object GetColCompRequest) {
            object[] results = this.Invoke("GetColComp", new object[] {
                        GetColCompRequest});
            return ((ColCompEntry[])(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetColComp(object GetColCompRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetColComp", new object[] {
                        GetColCompRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public ColCompEntry[] EndGetColComp(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ColCompEntry[])(results[0]));
        }
        
        /// <remarks/>
        public void GetColCompAsync(object GetColCompRequest) {
            this.GetColCompAsync(GetColCompRequest, null);
        }
        
        /// <remarks/>
        public void GetColCompAsync(object GetColCompRequest, object userState) {
            if ((this.GetColCompOperationCompleted == null)) {
                this.GetColCompOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetColCompOperationCompleted);
            }
            this.InvokeAsync("GetColComp", new object[] {
                        GetColCompRequest}, this.GetColCompOperationCompleted, userState);
        }
        
        private void OnGetColCompOperationCompleted(object arg) {
            if ((this.GetColCompCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetColCompCompleted(this, new GetColCompCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#SetCPFLabel", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetCPFLabelResponse", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
        public object SetCPFLabel([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] SetCPFLabelRequest SetCPFLabelRequest) {
            object[] results = this.Invoke("SetCPFLabel", new object[] {
                        SetCPFLabelRequest});
            return ((object)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginSetCPFLabel(SetCPFLabelRequest SetCPFLabelRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetCPFLabel", new object[] {
                        SetCPFLabelRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public object EndSetCPFLabel(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object)(results[0]));
        }
        
        /// <remarks/>
        public void SetCPFLabelAsync(SetCPFLabelRequest SetCPFLabelRequest) {
            this.SetCPFLabelAsync(SetCPFLabelRequest, null);
        }
        
        /// <remarks/>
        public void SetCPFLabelAsync(SetCPFLabelRequest SetCPFLabelRequest, object userState) {
            if ((this.SetCPFLabelOperationCompleted == null)) {
                this.SetCPFLabelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetCPFLabelOperationCompleted);
            }
            this.InvokeAsync("SetCPFLabel", new object[] {
                        SetCPFLabelRequest}, this.SetCPFLabelOperationCompleted, userState);
        }
        
        private void OnSetCPFLabelOperationCompleted(object arg) {
            if ((this.SetCPFLabelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetCPFLabelCompleted(this, new SetCPFLabelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="GCEvent", Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KeyPressedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LeaseTerms))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReadinessControl))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InletStatus))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeviceInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeviceControl))]
    public class GCEvent : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback OnStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback OnEventOperationCompleted;
        
        private System.Threading.SendOrPostCallback OnDataOperationCompleted;

        /// <remarks/>
        public GCEvent() {
            this.Url = "http://localhost";
        }

        /// <remarks/>
        public event OnStatusCompletedEventHandler OnStatusCompleted;
        
        /// <remarks/>
        public event OnEventCompletedEventHandler OnEventCompleted;
        
        /// <remarks/>
        public event OnDataCompletedEventHandler OnDataCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#OnStatus", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public void OnStatus([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] Status StatusNotification) {
            this.Invoke("OnStatus", new object[] {
                        StatusNotification});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOnStatus(Status StatusNotification, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OnStatus", new object[] {
                        StatusNotification}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndOnStatus(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void OnStatusAsync(Status StatusNotification) {
            this.OnStatusAsync(StatusNotification, null);
        }
        
        /// <remarks/>
        public void OnStatusAsync(Status StatusNotification, object userState) {
            if ((this.OnStatusOperationCompleted == null)) {
                this.OnStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOnStatusOperationCompleted);
            }
            this.InvokeAsync("OnStatus", new object[] {
                        StatusNotification}, this.OnStatusOperationCompleted, userState);
        }
        
        private void OnOnStatusOperationCompleted(object arg) {
            if ((this.OnStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OnStatusCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#OnEvent", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public void OnEvent([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] object EventNotification) {
            this.Invoke("OnEvent", new object[] {
                        EventNotification});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOnEvent(object EventNotification, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OnEvent", new object[] {
                        EventNotification}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndOnEvent(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void OnEventAsync(object EventNotification) {
            this.OnEventAsync(EventNotification, null);
        }
        
        /// <remarks/>
        public void OnEventAsync(object EventNotification, object userState) {
            if ((this.OnEventOperationCompleted == null)) {
                this.OnEventOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOnEventOperationCompleted);
            }
            this.InvokeAsync("OnEvent", new object[] {
                        EventNotification}, this.OnEventOperationCompleted, userState);
        }
        
        private void OnOnEventOperationCompleted(object arg) {
            if ((this.OnEventCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OnEventCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:#OnData", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public void OnData([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/")] DataNotification DataNotification) {
            this.Invoke("OnData", new object[] {
                        DataNotification});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOnData(DataNotification DataNotification, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OnData", new object[] {
                        DataNotification}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndOnData(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void OnDataAsync(DataNotification DataNotification) {
            this.OnDataAsync(DataNotification, null);
        }
        
        /// <remarks/>
        public void OnDataAsync(DataNotification DataNotification, object userState) {
            if ((this.OnDataOperationCompleted == null)) {
                this.OnDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOnDataOperationCompleted);
            }
            this.InvokeAsync("OnData", new object[] {
                        DataNotification}, this.OnDataOperationCompleted, userState);
        }
        
        private void OnOnDataOperationCompleted(object arg) {
            if ((this.OnDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OnDataCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
