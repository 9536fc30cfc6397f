/*
 * Client proxy for a SOAP query service that lists published files and counts their downloads.
 * GetVersions fetches the full list and GetVersionsForKeyword a list narrowed by one keyword
 * string; both return StructureQueryFileInfo records that the XML serializer fills from the reply.
 * CountDownload sends a single file name and expects no result. The record carries a description,
 * attribute text, file name, author and mail, publication date, an approval flag and a query
 * count. The proxy does not tie the calls together: each one is a separate blocking request to the
 * endpoint configured at construction.
 */
namespace com.mivenia.telvoBex.queryservice {
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Web.Services.WebServiceBindingAttribute(Name="LorneRaSoap", Namespace="http://tempuri.org/")]
    public partial class LorneRa : global::System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public LorneRa() {
            // The endpoint comes from application settings at construction, so every new proxy
            // picks up a changed setting; the Url property can be reassigned afterwards.
            this.Url = global::com.mivenia.telvoBex.Properties.Settings.Default.telvoBex_queryservice_LorneRa;
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetVersions", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StructureQueryFileInfo[] GetVersions() {
            // An empty argument array still produces a wrapped request element, just without child
            // elements.
            object[] results = this.Invoke("GetVersions", new object[0]);
            // The single return value sits at index zero; the array may hold no entries, so
            // callers should check its length before indexing.
            return ((StructureQueryFileInfo[])(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetVersionsForKeyword", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StructureQueryFileInfo[] GetVersionsForKeyword(string keyword) {
            // The keyword is sent exactly as given; matching rules such as case or partial words
            // are decided by the service, not by this proxy.
            object[] results = this.Invoke("GetVersionsForKeyword", new object[] {
                        keyword});
            // Same result shape as GetVersions, so callers can handle both lists with the same
            // code.
            return ((StructureQueryFileInfo[])(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CountDownload", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CountDownload(string filename) {
            // The reply has no value to read, so the only sign of failure is an exception thrown
            // by Invoke.
            this.Invoke("CountDownload", new object[] {
                        filename});
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class StructureQueryFileInfo {
        
        /// <remarks/>
        public string Description { get; set; }
        
        /// <remarks/>
        public string Attributes { get; set; }
        
        /// <remarks/>
        public string DateiName { get; set; }
        
        /// <remarks/>
        public string Author { get; set; }
        
        /// <remarks/>
        public string AuthorMail { get; set; }
        
        /// <remarks/>
        public System.DateTime DatePublished { get; set; }
        
        /// <remarks/>
        public bool Approved { get; set; }
        
        /// <remarks/>
        public int CountQueries { get; set; }
    }
}
