#pragma warning disable 1591

namespace OBVARIX.Web.br.com.airframes.raldaria {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="MeuCTMWSPortBinding", Namespace="http://ws.meuctm.com.br/")]
    public partial class MeuCTMWSService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback loadACRsOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;

        public MeuCTMWSService() {
            this.Url = global::OBVARIX.Web.Properties.Settings.Default.OBVARIX_Web_br_com_airframes_raldaria_MeuCTMWSService;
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
        public event loadACRsCompletedEventHandler loadACRsCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("loadACRs", RequestNamespace="http://ws.meuctm.com.br/", ResponseNamespace="http://ws.meuctm.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public acrDto[] loadACRs([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg0) {
            object[] results = this.Invoke("loadACRs", new object[] {
                        arg0});
            return ((acrDto[])(results[0]));
        }
        
        /// <remarks/>
        public void loadACRsAsync(string arg0) {
            this.loadACRsAsync(arg0, null);
        }
        
        /// <remarks/>
        public void loadACRsAsync(string arg0, object userState) {
            if ((this.loadACRsOperationCompleted == null)) {
                this.loadACRsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnloadACRsOperationCompleted);
            }
            this.InvokeAsync("loadACRs", new object[] {
                        arg0}, this.loadACRsOperationCompleted, userState);
        }
        
        private void OnloadACRsOperationCompleted(object arg) {
            if ((this.loadACRsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.loadACRsCompleted(this, new loadACRsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.meuctm.com.br/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    public partial class acrDto {
        
        private string ataField;
        
        private string categoriaField;
        
        private System.DateTime dataLancamentoField;
        
        private bool dataLancamentoFieldSpecified;
        
        private System.DateTime dataLimiteField;

        private bool dataLimiteFieldSpecified;
        
        private string descricaoField;
        
        private string melField;
        
        private string restricoesOperacionaisField;
        
        private string tlbField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ata {
            get {
                return this.ataField;
            }
            set {
                this.ataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string categoria {
            get {
                return this.categoriaField;
            }
            set {
                this.categoriaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dataLancamento {
            get {
                return this.dataLancamentoField;
            }
            set {
                this.dataLancamentoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataLancamentoSpecified {
            get {
                return this.dataLancamentoFieldSpecified;
            }
            set {
                this.dataLancamentoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dataLimite {
            get {
                return this.dataLimiteField;
            }
            set {
                this.dataLimiteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataLimiteSpecified {
            get {
                return this.dataLimiteFieldSpecified;
            }
            set {
                this.dataLimiteFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string descricao {
            get {
                return this.descricaoField;
            }
            set {
                this.descricaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string mel {
            get {
                return this.melField;
            }
            set {
                this.melField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string restricoesOperacionais {
            get {
                return this.restricoesOperacionaisField;
            }
            set {
                this.restricoesOperacionaisField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tlb {
            get {
                return this.tlbField;
            }
            set {
                this.tlbField = value;
            }
        }
    }
    
    public delegate void loadACRsCompletedEventHandler(object sender, loadACRsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class loadACRsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal loadACRsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public acrDto[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((acrDto[])(this.results[0]));
            }
        }
    }
}

#pragma warning restore 1591
