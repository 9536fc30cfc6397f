/*
 * Client proxy for a SOAP web service that receives one file together with a metadata record.
 * Upload sends the file bytes, base64-encoded in the XML message, and a DebugInfo object as one
 * wrapped document-literal call, then returns the service's boolean answer. DebugInfo is a plain
 * property bag that the XML serializer turns into the request element: sender name and mail, a
 * description, a module name and two yes/no flags.
 */
namespace com.mivenia.telvoBex.debugservice {
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Web.Services.WebServiceBindingAttribute(Name="MiveniaDebugServiceSoap", Namespace="http://tempuri.org/")]
    public partial class MiveniaDebugService : global::System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public MiveniaDebugService() {
            // The endpoint address is read from application settings each time a proxy is
            // constructed, so changing that setting redirects new instances without a rebuild; the
            // Url property can still be overwritten afterwards.
            this.Url = global::com.mivenia.telvoBex.Properties.Settings.Default.telvoBex_debugservice_MiveniaDebugService;
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Upload", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Upload([global::System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] theFile, DebugInfo info) {
            // Invoke serializes the arguments in this order into the element named by the
            // operation and blocks until the reply arrives; a SOAP fault or transport error
            // surfaces as an exception rather than a false result.
            object[] results = this.Invoke("Upload", new object[] {
                        theFile,
                        info});
            // The wrapped reply carries a single return value, so element zero holds the service's
            // bool.
            return ((bool)(results[0]));
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class DebugInfo {
        
        /// <remarks/>
        public string Author { get; set; }
        
        /// <remarks/>
        public string AuthorMail { get; set; }
        
        /// <remarks/>
        public string Description { get; set; }
        
        /// <remarks/>
        public string ModuleName { get; set; }
        
        /// <remarks/>
        public bool InformAuthorOnProcessing { get; set; }
        
        /// <remarks/>
        public bool ErrorIsReproducable { get; set; }
    }
}
