/*
 * Client side of a remote SOAP web service that handles structure files and their descriptive
 * records: it lists versions, filters them by keyword, uploads, replaces, updates, approves,
 * deletes and downloads files, counts downloads, and returns or clears string lists kept by the
 * server. For every operation, MinoVan has a blocking method that calls Invoke and casts element 0
 * of the reply, and two Async overloads that call InvokeAsync and later raise a typed Completed
 * event through a callback created on first use. StructureFileInfo is the record that
 * XmlSerializer carries in both directions. Each *CompletedEventArgs class holds the raw reply
 * array until its Result property is read. The constructor, Url and UseDefaultCredentials share
 * one flag, so the process's default credentials switch on for a localhost endpoint on a high port
 * and switch off when the URL moves elsewhere, unless a caller has set them.
 */
namespace com.mivenia.telvoBex.thesaurusservice {
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Web.Services.WebServiceBindingAttribute(Name="MinoVanSoap", Namespace="http://tempuri.org/")]
    public partial class MinoVan : global::System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// One completion callback per operation. Each stays null until the first Async call for
        /// its operation creates it. Later Async calls reuse the same delegate, so repeated calls
        /// do not allocate new ones.
        /// </summary>
        private System.Threading.SendOrPostCallback ReloadVersionFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback ApproveOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLogOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAskedWordsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStructureDefinitionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClearLogOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback DownloadOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReplaceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVersionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVersionsForKeywordOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadOperationCompleted;
        
        /// <summary>
        /// This callback's handler is the only one that raises a plain AsyncCompletedEventArgs,
        /// because CountDownload returns nothing.
        /// </summary>
        private System.Threading.SendOrPostCallback CountDownloadOperationCompleted;
        
        /// <summary>
        /// False only while the constructor has itself switched default credentials on for a local
        /// endpoint. It becomes true when the constructor sees a non-local endpoint or when anyone
        /// assigns UseDefaultCredentials through this class, and from then on the Url setter leaves
        /// credentials alone.
        /// </summary>
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public MinoVan() {
            // The endpoint comes from application settings. Assigning through the hiding Url
            // property below, rather than base.Url, means that setter's credential rule also
            // covers this first assignment. When the assignment runs, the flag still holds its
            // default of false.
            this.Url = global::com.mivenia.telvoBex.Properties.Settings.Default.telvoBex_com_mivenia_thesaurus_minoVan;
            // IsLocalFileSystemWebService counts a URL as local only when its host is localhost
            // and its port is 1024 or higher. For example, localhost on port 8080 qualifies, while
            // localhost on the default HTTP port 80 does not.
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                // This assignment goes through the hiding property, whose setter marks the flag
                // true. The next line must therefore come after it, to record that the constructor
                // chose these credentials. If the two lines were swapped, the flag would stay true
                // and the Url setter could never switch the credentials off again.
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                // For any non-local endpoint the flag is set true at once. Later Url changes
                // therefore never alter UseDefaultCredentials automatically, and it keeps the base
                // class default unless a caller sets it.
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public new string Url {
            // The new modifier hides base.Url. Code holding this object through a
            // SoapHttpClientProtocol or WebClientProtocol reference reaches base.Url directly and
            // skips the credential rule in the setter.
            get {
                return base.Url;
            }
            set {
                // Default credentials are dropped only when all three conditions hold: the old URL
                // is local, the constructor (not a caller) turned them on, and the new URL is not
                // local. For example, moving from localhost:8080 to a remote host switches them
                // off, while moving to localhost:9000 keeps them. The write goes to
                // base.UseDefaultCredentials so that the flag stays false.
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                // The check above has to run before this assignment, because it reads the old
                // value from base.Url.
                base.Url = value;
            }
        }
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            // This property hides the base property. Any write through it, true or false, sets the
            // flag, which permanently stops the Url setter from switching credentials off
            // automatically.
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event ReloadVersionFileCompletedEventHandler ReloadVersionFileCompleted;
        
        /// <remarks/>
        public event DeleteCompletedEventHandler DeleteCompleted;
        
        /// <remarks/>
        public event ApproveCompletedEventHandler ApproveCompleted;
        
        /// <remarks/>
        public event GetLogCompletedEventHandler GetLogCompleted;
        
        /// <remarks/>
        public event GetAskedWordsCompletedEventHandler GetAskedWordsCompleted;
        
        /// <remarks/>
        public event GetStructureDefinitionsCompletedEventHandler GetStructureDefinitionsCompleted;
        
        /// <remarks/>
        public event ClearLogCompletedEventHandler ClearLogCompleted;
        
        /// <remarks/>
        public event UpdateCompletedEventHandler UpdateCompleted;
        
        /// <remarks/>
        public event DownloadCompletedEventHandler DownloadCompleted;
        
        /// <remarks/>
        public event ReplaceCompletedEventHandler ReplaceCompleted;
        
        /// <remarks/>
        public event GetVersionsCompletedEventHandler GetVersionsCompleted;
        
        /// <remarks/>
        public event GetVersionsForKeywordCompletedEventHandler GetVersionsForKeywordCompleted;
        
        /// <remarks/>
        public event UploadCompletedEventHandler UploadCompleted;
        
        /// <remarks/>
        public event CountDownloadCompletedEventHandler CountDownloadCompleted;
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ReloadVersionFile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ReloadVersionFile(string pass) {
            // Blocking call. Invoke writes the array items as child elements of one wrapped
            // request element, in array order, so the order must match the service operation's
            // parameters. It waits for the reply and places the return value at index 0. A SOAP
            // fault or transport failure is thrown as an exception instead of being returned.
            object[] results = this.Invoke("ReloadVersionFile", new object[] {
                        pass});
            // The reply is deserialized according to the method's declared return type, which is
            // why element 0 can be cast straight to string.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void ReloadVersionFileAsync(string pass) {
            // This overload passes a null userState, so a ReloadVersionFileCompleted handler
            // cannot tell this call apart from others started the same way.
            this.ReloadVersionFileAsync(pass, null);
        }
        
        /// <remarks/>
        public void ReloadVersionFileAsync(string pass, object userState) {
            // The callback is created lazily, once per proxy instance, and the same delegate
            // serves every later ReloadVersionFile call.
            if ((this.ReloadVersionFileOperationCompleted == null)) {
                this.ReloadVersionFileOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnReloadVersionFileOperationCompleted);
            }
            // InvokeAsync returns at once. When the call ends, the callback is posted to the
            // synchronization context captured here, so in a Windows Forms or WPF app the
            // Completed event is raised on the thread that started the call.
            this.InvokeAsync("ReloadVersionFile", new object[] {
                        pass}, this.ReloadVersionFileOperationCompleted, userState);
        }
        
        private void OnReloadVersionFileOperationCompleted(object arg) {
            // With no subscribers, the outcome of the call, including any error, is dropped
            // without notice.
            if ((this.ReloadVersionFileCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The untyped InvokeCompletedEventArgs is re-wrapped so handlers see a string
                // Result. Error, Cancelled and UserState pass through unchanged.
                this.ReloadVersionFileCompleted(this, new ReloadVersionFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Delete", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Delete(string filename, string pass) {
            // The arguments are sent in the order filename, pass. Element 0 of the reply is
            // unboxed to bool.
            object[] results = this.Invoke("Delete", new object[] {
                        filename,
                        pass});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteAsync(string filename, string pass) {
            // CancelAsync finds a pending call by its userState object. A caller that may need to
            // cancel should use the overload that takes a state instead of this one.
            this.DeleteAsync(filename, pass, null);
        }
        
        /// <remarks/>
        public void DeleteAsync(string filename, string pass, object userState) {
            if ((this.DeleteOperationCompleted == null)) {
                // DeleteOperationCompleted is created once here and then shared by every Delete
                // call on this instance.
                this.DeleteOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnDeleteOperationCompleted);
            }
            this.InvokeAsync("Delete", new object[] {
                        filename,
                        pass}, this.DeleteOperationCompleted, userState);
        }
        
        private void OnDeleteOperationCompleted(object arg) {
            if ((this.DeleteCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers get the bool reply from DeleteCompletedEventArgs.Result, which rethrows
                // the call's error when Error is set.
                this.DeleteCompleted(this, new DeleteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Approve", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Approve(string filename, bool approval, string pass) {
            // The array order filename, approval, pass fixes which request element each value
            // fills. The approval bool travels as an XML boolean between the two strings.
            object[] results = this.Invoke("Approve", new object[] {
                        filename,
                        approval,
                        pass});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void ApproveAsync(string filename, bool approval, string pass) {
            // This overload forwards with a null userState.
            this.ApproveAsync(filename, approval, pass, null);
        }
        
        /// <remarks/>
        public void ApproveAsync(string filename, bool approval, string pass, object userState) {
            if ((this.ApproveOperationCompleted == null)) {
                this.ApproveOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnApproveOperationCompleted);
            }
            // The three values go into the request in the same order as in the blocking Approve
            // call above.
            this.InvokeAsync("Approve", new object[] {
                        filename,
                        approval,
                        pass}, this.ApproveOperationCompleted, userState);
        }
        
        private void OnApproveOperationCompleted(object arg) {
            if ((this.ApproveCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // ApproveCompletedEventArgs keeps the raw results array and only unboxes the bool
                // when Result is read.
                this.ApproveCompleted(this, new ApproveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetLog", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetLog(string pass) {
            // The returned array is the deserialized reply. The proxy keeps no reference to it, so
            // the caller owns it.
            object[] results = this.Invoke("GetLog", new object[] {
                        pass});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void GetLogAsync(string pass) {
            this.GetLogAsync(pass, null);
        }
        
        /// <remarks/>
        public void GetLogAsync(string pass, object userState) {
            // The same lazy-creation pattern as the other operations. A proxy that never calls
            // GetLogAsync never creates this callback.
            if ((this.GetLogOperationCompleted == null)) {
                this.GetLogOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetLogOperationCompleted);
            }
            this.InvokeAsync("GetLog", new object[] {
                        pass}, this.GetLogOperationCompleted, userState);
        }
        
        private void OnGetLogOperationCompleted(object arg) {
            if ((this.GetLogCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // GetLogCompletedEventArgs casts element 0 to string[] only when Result is read.
                this.GetLogCompleted(this, new GetLogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAskedWords", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetAskedWords(string pass) {
            // The call shape matches GetLog: a single pass argument in, a string array back.
            object[] results = this.Invoke("GetAskedWords", new object[] {
                        pass});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAskedWordsAsync(string pass) {
            this.GetAskedWordsAsync(pass, null);
        }
        
        /// <remarks/>
        public void GetAskedWordsAsync(string pass, object userState) {
            if ((this.GetAskedWordsOperationCompleted == null)) {
                // The callback is created on first use and reused after that.
                this.GetAskedWordsOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetAskedWordsOperationCompleted);
            }
            this.InvokeAsync("GetAskedWords", new object[] {
                        pass}, this.GetAskedWordsOperationCompleted, userState);
        }
        
        private void OnGetAskedWordsOperationCompleted(object arg) {
            if ((this.GetAskedWordsCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args carry the same Results array that InvokeAsync produced.
                this.GetAskedWordsCompleted(this, new GetAskedWordsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetStructureDefinitions", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetStructureDefinitions(string pass) {
            // A third operation with a single pass argument and a string[] reply. Only the
            // operation name in the request differs from GetLog.
            object[] results = this.Invoke("GetStructureDefinitions", new object[] {
                        pass});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void GetStructureDefinitionsAsync(string pass) {
            this.GetStructureDefinitionsAsync(pass, null);
        }
        
        /// <remarks/>
        public void GetStructureDefinitionsAsync(string pass, object userState) {
            if ((this.GetStructureDefinitionsOperationCompleted == null)) {
                // This callback is bound to OnGetStructureDefinitionsOperationCompleted for the
                // life of the proxy.
                this.GetStructureDefinitionsOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetStructureDefinitionsOperationCompleted);
            }
            this.InvokeAsync("GetStructureDefinitions", new object[] {
                        pass}, this.GetStructureDefinitionsOperationCompleted, userState);
        }
        
        private void OnGetStructureDefinitionsOperationCompleted(object arg) {
            if ((this.GetStructureDefinitionsCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers read the string[] through Result, which throws if the call failed or
                // was cancelled.
                this.GetStructureDefinitionsCompleted(this, new GetStructureDefinitionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ClearLog", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ClearLog(string pass) {
            // The bool reply is taken from element 0 and unboxed.
            object[] results = this.Invoke("ClearLog", new object[] {
                        pass});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void ClearLogAsync(string pass) {
            this.ClearLogAsync(pass, null);
        }
        
        /// <remarks/>
        public void ClearLogAsync(string pass, object userState) {
            if ((this.ClearLogOperationCompleted == null)) {
                // This callback is created once here and shared by all later ClearLog calls.
                this.ClearLogOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnClearLogOperationCompleted);
            }
            this.InvokeAsync("ClearLog", new object[] {
                        pass}, this.ClearLogOperationCompleted, userState);
        }
        
        private void OnClearLogOperationCompleted(object arg) {
            if ((this.ClearLogCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // When Error is set, reading Result throws instead of returning a bool.
                this.ClearLogCompleted(this, new ClearLogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Update", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Update(StructureFileInfo sfi, string pass) {
            // Only the record and pass are sent, with no file bytes, unlike Replace. XmlSerializer
            // writes every value-type property of sfi, so DateTime fields left unset go out as
            // DateTime.MinValue and int fields as 0.
            object[] results = this.Invoke("Update", new object[] {
                        sfi,
                        pass});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateAsync(StructureFileInfo sfi, string pass) {
            // This overload passes a null userState.
            this.UpdateAsync(sfi, pass, null);
        }
        
        /// <remarks/>
        public void UpdateAsync(StructureFileInfo sfi, string pass, object userState) {
            if ((this.UpdateOperationCompleted == null)) {
                this.UpdateOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnUpdateOperationCompleted);
            }
            // The record is serialized when the request is sent. Changing sfi after this call
            // returns may therefore affect what reaches the service.
            this.InvokeAsync("Update", new object[] {
                        sfi,
                        pass}, this.UpdateOperationCompleted, userState);
        }
        
        private void OnUpdateOperationCompleted(object arg) {
            if ((this.UpdateCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // UpdateCompletedEventArgs exposes the bool reply.
                this.UpdateCompleted(this, new UpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Download", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: global::System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Download(string filename, string pass) {
            // The reply element is declared base64Binary. The file arrives as base64 text and is
            // decoded into one byte[], so the whole file is held in memory at once.
            object[] results = this.Invoke("Download", new object[] {
                        filename,
                        pass});
            // Element 0 is the decoded byte array.
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public void DownloadAsync(string filename, string pass) {
            this.DownloadAsync(filename, pass, null);
        }
        
        /// <remarks/>
        public void DownloadAsync(string filename, string pass, object userState) {
            if ((this.DownloadOperationCompleted == null)) {
                this.DownloadOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnDownloadOperationCompleted);
            }
            // The download runs in the background, and the decoded bytes reach the handler through
            // DownloadCompletedEventArgs.Result.
            this.InvokeAsync("Download", new object[] {
                        filename,
                        pass}, this.DownloadOperationCompleted, userState);
        }
        
        private void OnDownloadOperationCompleted(object arg) {
            if ((this.DownloadCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised on the captured synchronization context after the full reply has been
                // decoded.
                this.DownloadCompleted(this, new DownloadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Replace", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Replace([global::System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] theFile, StructureFileInfo sfi, string pass) {
            // theFile is base64-encoded into the request, taking four characters for every three
            // bytes. For example, a 3,000-byte file adds 4,000 characters to the body before sfi
            // and pass are written.
            object[] results = this.Invoke("Replace", new object[] {
                        theFile,
                        sfi,
                        pass});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void ReplaceAsync(byte[] theFile, StructureFileInfo sfi, string pass) {
            // This overload forwards with a null userState.
            this.ReplaceAsync(theFile, sfi, pass, null);
        }
        
        /// <remarks/>
        public void ReplaceAsync(byte[] theFile, StructureFileInfo sfi, string pass, object userState) {
            if ((this.ReplaceOperationCompleted == null)) {
                this.ReplaceOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnReplaceOperationCompleted);
            }
            // The array order theFile, sfi, pass matches the blocking Replace call above.
            this.InvokeAsync("Replace", new object[] {
                        theFile,
                        sfi,
                        pass}, this.ReplaceOperationCompleted, userState);
        }
        
        private void OnReplaceOperationCompleted(object arg) {
            if ((this.ReplaceCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // ReplaceCompletedEventArgs wraps the bool reply.
                this.ReplaceCompleted(this, new ReplaceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetVersions", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StructureFileInfo[] GetVersions() {
            // This is the only operation here that takes no arguments. An empty array produces a
            // request element with no children, and the reply is deserialized into
            // StructureFileInfo records.
            object[] results = this.Invoke("GetVersions", new object[0]);
            return ((StructureFileInfo[])(results[0]));
        }
        
        /// <remarks/>
        public void GetVersionsAsync() {
            // This overload passes a null userState.
            this.GetVersionsAsync(null);
        }
        
        /// <remarks/>
        public void GetVersionsAsync(object userState) {
            if ((this.GetVersionsOperationCompleted == null)) {
                this.GetVersionsOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetVersionsOperationCompleted);
            }
            // The empty argument array is passed on to InvokeAsync in the same way as in the
            // blocking call.
            this.InvokeAsync("GetVersions", new object[0], this.GetVersionsOperationCompleted, userState);
        }
        
        private void OnGetVersionsOperationCompleted(object arg) {
            if ((this.GetVersionsCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers receive the record array through GetVersionsCompletedEventArgs.Result.
                this.GetVersionsCompleted(this, new GetVersionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetVersionsForKeyword", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StructureFileInfo[] GetVersionsForKeyword(string keyword) {
            // Only the keyword is sent, with no pass argument. The reply has the same record array
            // shape as GetVersions.
            object[] results = this.Invoke("GetVersionsForKeyword", new object[] {
                        keyword});
            return ((StructureFileInfo[])(results[0]));
        }
        
        /// <remarks/>
        public void GetVersionsForKeywordAsync(string keyword) {
            // This overload forwards with a null userState.
            this.GetVersionsForKeywordAsync(keyword, null);
        }
        
        /// <remarks/>
        public void GetVersionsForKeywordAsync(string keyword, object userState) {
            if ((this.GetVersionsForKeywordOperationCompleted == null)) {
                // The callback is created once and reused by all later calls.
                this.GetVersionsForKeywordOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetVersionsForKeywordOperationCompleted);
            }
            this.InvokeAsync("GetVersionsForKeyword", new object[] {
                        keyword}, this.GetVersionsForKeywordOperationCompleted, userState);
        }
        
        private void OnGetVersionsForKeywordOperationCompleted(object arg) {
            if ((this.GetVersionsForKeywordCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Result casts element 0 to StructureFileInfo[] when it is read.
                this.GetVersionsForKeywordCompleted(this, new GetVersionsForKeywordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Upload", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Upload([global::System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] theFile, StructureFileInfo info) {
            // Unlike Replace, Upload sends no pass argument, only the base64-encoded file and its
            // record. Element 0 of the reply is unboxed to bool.
            object[] results = this.Invoke("Upload", new object[] {
                        theFile,
                        info});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UploadAsync(byte[] theFile, StructureFileInfo info) {
            // This overload passes a null userState.
            this.UploadAsync(theFile, info, null);
        }
        
        /// <remarks/>
        public void UploadAsync(byte[] theFile, StructureFileInfo info, object userState) {
            if ((this.UploadOperationCompleted == null)) {
                this.UploadOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnUploadOperationCompleted);
            }
            // The file bytes and the record are serialized into one request body, so large files
            // make large requests.
            this.InvokeAsync("Upload", new object[] {
                        theFile,
                        info}, this.UploadOperationCompleted, userState);
        }
        
        private void OnUploadOperationCompleted(object arg) {
            if ((this.UploadCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // UploadCompletedEventArgs exposes the bool reply.
                this.UploadCompleted(this, new UploadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CountDownload", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CountDownload(string filename) {
            // The result array from Invoke is discarded because the operation declares no return
            // value. The call still blocks until the reply arrives and still throws on a fault.
            this.Invoke("CountDownload", new object[] {
                        filename});
        }
        
        /// <remarks/>
        public void CountDownloadAsync(string filename) {
            // This overload passes a null userState.
            this.CountDownloadAsync(filename, null);
        }
        
        /// <remarks/>
        public void CountDownloadAsync(string filename, object userState) {
            if ((this.CountDownloadOperationCompleted == null)) {
                this.CountDownloadOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnCountDownloadOperationCompleted);
            }
            // Sends only filename and returns immediately. Completion is reported through
            // CountDownloadCompleted.
            this.InvokeAsync("CountDownload", new object[] {
                        filename}, this.CountDownloadOperationCompleted, userState);
        }
        
        private void OnCountDownloadOperationCompleted(object arg) {
            if ((this.CountDownloadCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // With no return value to expose, plain AsyncCompletedEventArgs is used and
                // invokeArgs.Results is dropped. Nothing throws here, so handlers must check Error
                // and Cancelled themselves.
                this.CountDownloadCompleted(this, new global::System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            // Forwards unchanged to the base method. A pending call is matched by its userState
            // object. After a cancellation, reading Result on the typed args throws
            // InvalidOperationException.
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            // Null and empty input return false here before the Uri constructor runs, since it
            // would throw on them.
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            // Any other relative or malformed string makes this constructor throw
            // UriFormatException. That exception reaches the constructor or Url setter that called
            // this method.
            System.Uri wsUri = new System.Uri(url);
            // Port gives the scheme's default (80 for http, 443 for https) when none is written,
            // so such URLs never count as local. The host is compared with localhost ignoring
            // case, so LOCALHOST also matches.
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", global::System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class StructureFileInfo {
        
        /// <summary>
        /// Backing fields of the record that XmlSerializer exchanges with the service. Each public
        /// property below maps to an XML element of the same name. A new instance holds the
        /// defaults of null, false, 0 and DateTime.MinValue. Null strings are left out of the XML,
        /// while value-type fields are always written.
        /// </summary>
        private StructureType typeField;
        
        private string descriptionField;
        
        /// <summary>
        /// The name and spelling of DateiName are part of the XML contract and must match the
        /// service's element name exactly.
        /// </summary>
        private string dateiNameField;
        
        private string authorField;
        
        private string authorMailField;
        
        /// <summary>
        /// DateTime values are written as xsd:dateTime. Their Kind decides the form: Utc is written
        /// with a Z suffix, Local with the local offset, and Unspecified with no offset at all.
        /// </summary>
        private System.DateTime datePublishedField;
        
        /// <summary>
        /// Nothing in this class keeps DateLastUpdate at or after DatePublished. Both are set and
        /// sent independently.
        /// </summary>
        private System.DateTime dateLastUpdateField;
        
        /// <summary>
        /// Approved is a plain bool with no link to the Approve operation in this class. Setting it
        /// changes only this object.
        /// </summary>
        private bool approvedField;
        
        /// <summary>
        /// A 32-bit count with no range check. Any value, including negative ones, is stored and
        /// sent.
        /// </summary>
        private int countItemsField;
        
        /// <summary>
        /// Like DateiName, the element name Kategorie has to match the service contract.
        /// </summary>
        private string kategorieField;
        
        private bool informAuthorField;
        
        /// <summary>
        /// Sent like every other int field. Nothing here increments it; CountDownload on the proxy
        /// is a separate call.
        /// </summary>
        private int countDownloadsField;
        
        /// <remarks/>
        public StructureType Type {
            // Every property in this class is a plain get/set pass-through with no validation.
            // XmlSerializer needs a public getter and setter on each one to read and write it.
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public string DateiName {
            get {
                return this.dateiNameField;
            }
            set {
                this.dateiNameField = value;
            }
        }
        
        /// <remarks/>
        public string Author {
            get {
                return this.authorField;
            }
            set {
                this.authorField = value;
            }
        }
        
        /// <remarks/>
        public string AuthorMail {
            get {
                return this.authorMailField;
            }
            set {
                this.authorMailField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DatePublished {
            get {
                return this.datePublishedField;
            }
            set {
                this.datePublishedField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DateLastUpdate {
            get {
                return this.dateLastUpdateField;
            }
            set {
                this.dateLastUpdateField = value;
            }
        }
        
        /// <remarks/>
        public bool Approved {
            get {
                return this.approvedField;
            }
            set {
                this.approvedField = value;
            }
        }
        
        /// <remarks/>
        public int CountItems {
            get {
                return this.countItemsField;
            }
            set {
                this.countItemsField = value;
            }
        }
        
        /// <remarks/>
        public string Kategorie {
            get {
                return this.kategorieField;
            }
            set {
                this.kategorieField = value;
            }
        }
        
        /// <remarks/>
        public bool InformAuthor {
            get {
                return this.informAuthorField;
            }
            set {
                this.informAuthorField = value;
            }
        }
        
        /// <remarks/>
        public int CountDownloads {
            get {
                return this.countDownloadsField;
            }
            set {
                this.countDownloadsField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetLogCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Holds the results array exactly as InvokeAsync produced it. Result reads element 0 only
        /// after checking for an error or cancellation, so a failed call never reaches the cast.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// The internal constructor means only code in this assembly, here the proxy's completion
        /// handler, creates these args.
        /// </summary>
        internal GetLogCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string[] Result {
            get {
                // RaiseExceptionIfNecessary throws TargetInvocationException wrapping Error when
                // the call failed, and InvalidOperationException when it was cancelled. Only
                // otherwise does the cast below run.
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetAskedWordsCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The same shape as GetLogCompletedEventArgs: the raw reply array plus the error, cancel
        /// and state details kept by the base class.
        /// </summary>
        private object[] results;
        
        internal GetAskedWordsCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string[] Result {
            get {
                // Guards the cast below against failed or cancelled calls.
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetStructureDefinitionsCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Stores the reply array for GetStructureDefinitions until Result is read.
        /// </summary>
        private object[] results;
        
        internal GetStructureDefinitionsCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string[] Result {
            get {
                // Throws before element 0 is touched if the call did not succeed.
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ReloadVersionFileCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Holds the reply of ReloadVersionFile, whose element 0 is a single string.
        /// </summary>
        private object[] results;
        
        internal ReloadVersionFileCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                // Each read of Result repeats this check and cast. Nothing is cached.
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DeleteCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Holds the Delete reply. Element 0 is a boxed bool.
        /// </summary>
        private object[] results;
        
        internal DeleteCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The unboxing cast runs only after the error and cancel check has passed.
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ApproveCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Holds the Approve reply until Result is read.
        /// </summary>
        private object[] results;
        
        internal ApproveCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Unboxes the bool that the service returned for Approve.
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ClearLogCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The reply array for ClearLog.
        /// </summary>
        private object[] results;
        
        internal ClearLogCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                // Throws instead of returning false when the call failed, so a caught exception is
                // distinct from a false reply.
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UpdateCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The reply array for Update.
        /// </summary>
        private object[] results;
        
        internal UpdateCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                // Reading Result after a failed Update throws TargetInvocationException carrying
                // the original error as its inner exception.
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DownloadCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Holds the decoded file bytes at element 0.
        /// </summary>
        private object[] results;
        
        internal DownloadCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public byte[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Returns the same byte array on every read, so changes made by one handler are
                // seen by later readers.
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ReplaceCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The reply array for Replace.
        /// </summary>
        private object[] results;
        
        internal ReplaceCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                // The error and cancel check comes before the bool is unboxed.
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetVersionsCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Holds the GetVersions reply, whose element 0 is a StructureFileInfo array.
        /// </summary>
        private object[] results;
        
        internal GetVersionsCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public StructureFileInfo[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Returns the same record array on each read.
                return ((StructureFileInfo[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetVersionsForKeywordCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The reply array for GetVersionsForKeyword, with the same shape as GetVersions.
        /// </summary>
        private object[] results;
        
        internal GetVersionsForKeywordCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public StructureFileInfo[] Result {
            get {
                // Throws when the call failed or was cancelled.
                this.RaiseExceptionIfNecessary();
                return ((StructureFileInfo[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UploadCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The reply array for Upload.
        /// </summary>
        private object[] results;
        
        internal UploadCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Unboxes the bool that the service returned for Upload.
                return ((bool)(this.results[0]));
            }
        }
    }
}
