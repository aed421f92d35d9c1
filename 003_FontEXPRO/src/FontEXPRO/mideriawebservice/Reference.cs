namespace FontEXPRO.mideriawebservice {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="activationSoap", Namespace="http://tempuri.org/")]
    public partial class activation : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetSerialsOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddSerialOperationCompleted;
        
        private System.Threading.SendOrPostCallback ActivateProductOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public activation() {
            this.Url = global::FontEXPRO.Properties.Settings.Default.FontEXPRO_mideriawebservice_activation;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event GetSerialsCompletedEventHandler GetSerialsCompleted;
        
        /// <remarks/>
        public event AddSerialCompletedEventHandler AddSerialCompleted;
        
        /// <remarks/>
        public event ActivateProductCompletedEventHandler ActivateProductCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSerials", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SerialData[] GetSerials() {
            object[] results = this.Invoke("GetSerials", new object[0]);
            return ((SerialData[])(results[0]));
        }
        
        /// <remarks/>
        public void GetSerialsAsync() {
            this.GetSerialsAsync(null);
        }
        
        /// <remarks/>
        public void GetSerialsAsync(object userState) {
            if ((this.GetSerialsOperationCompleted == null)) {
                this.GetSerialsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSerialsOperationCompleted);
            }
            this.InvokeAsync("GetSerials", new object[0], this.GetSerialsOperationCompleted, userState);
        }
        
        private void OnGetSerialsOperationCompleted(object arg) {
            if ((this.GetSerialsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSerialsCompleted(this, new GetSerialsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddSerial", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddSerial(string serialNumber, string product) {
            object[] results = this.Invoke("AddSerial", new object[] {
                        serialNumber,
                        product});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void AddSerialAsync(string serialNumber, string product) {
            this.AddSerialAsync(serialNumber, product, null);
        }
        
        /// <remarks/>
        public void AddSerialAsync(string serialNumber, string product, object userState) {
            if ((this.AddSerialOperationCompleted == null)) {
                this.AddSerialOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddSerialOperationCompleted);
            }
            this.InvokeAsync("AddSerial", new object[] {
                        serialNumber,
                        product}, this.AddSerialOperationCompleted, userState);
        }
        
        private void OnAddSerialOperationCompleted(object arg) {
            if ((this.AddSerialCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddSerialCompleted(this, new AddSerialCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ActivateProduct", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ActivateProduct(string serialNumber) {
            object[] results = this.Invoke("ActivateProduct", new object[] {
                        serialNumber});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void ActivateProductAsync(string serialNumber) {
            this.ActivateProductAsync(serialNumber, null);
        }
        
        /// <remarks/>
        public void ActivateProductAsync(string serialNumber, object userState) {
            if ((this.ActivateProductOperationCompleted == null)) {
                this.ActivateProductOperationCompleted = new System.Threading.SendOrPostCallback(this.OnActivateProductOperationCompleted);
            }
            this.InvokeAsync("ActivateProduct", new object[] {
                        serialNumber}, this.ActivateProductOperationCompleted, userState);
        }
        
        private void OnActivateProductOperationCompleted(object arg) {
            if ((this.ActivateProductCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ActivateProductCompleted(this, new ActivateProductCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class SerialData {
        
        private string serialNumberField;
        
        private string userField;
        
        private int numActivationsField;
        
        private int maxActivationsField;
        
        private bool allocatedField;
        
        /// <remarks/>
        public string SerialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
            }
        }
        
        /// <remarks/>
        public string User {
            get {
                return this.userField;
            }
            set {
                this.userField = value;
            }
        }
        
        /// <remarks/>
        public int NumActivations {
            get {
                return this.numActivationsField;
            }
            set {
                this.numActivationsField = value;
            }
        }
        
        /// <remarks/>
        public int MaxActivations {
            get {
                return this.maxActivationsField;
            }
            set {
                this.maxActivationsField = value;
            }
        }
        
        /// <remarks/>
        public bool Allocated {
            get {
                return this.allocatedField;
            }
            set {
                this.allocatedField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetSerialsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetSerialsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public SerialData[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SerialData[])(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AddSerialCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AddSerialCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ActivateProductCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ActivateProductCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
}
