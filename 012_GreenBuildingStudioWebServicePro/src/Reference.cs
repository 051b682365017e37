namespace GreenBuildingStudioWebServiceProxy {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GBS_oInitializeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GBS_oInitializeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GBS_oListProjectsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GBS_oListProjectsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_IGBS_oRenameProject", Namespace="http://tempuri.org/")]
    public class BasicHttpBinding_IGBS_oRenameProject : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GBS_oRenameProjectOperationCompleted;
        
        /// <remarks/>
        public BasicHttpBinding_IGBS_oRenameProject() {
            this.Url = "http://analysis-service.example/gbs/cea_api_soap/Service.svc";
        }
        
        /// <remarks/>
        public event GBS_oRenameProjectCompletedEventHandler GBS_oRenameProjectCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IGBS_oRenameProject/GBS_oRenameProject", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void GBS_oRenameProject([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string accessToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string ProjectID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string NewTitle, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string errorInfo, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string cultureInfoForMsg, ref bool GBS_oRenameProjectResult, [System.Xml.Serialization.XmlIgnoreAttribute()] ref bool GBS_oRenameProjectResultSpecified) {
            object[] results = this.Invoke("GBS_oRenameProject", new object[] {
                        accessToken,
                        ProjectID,
                        NewTitle,
                        errorInfo,
                        cultureInfoForMsg});
            errorInfo = ((string)(results[0]));
            GBS_oRenameProjectResult = ((bool)(results[1]));
            GBS_oRenameProjectResultSpecified = ((bool)(results[2]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGBS_oRenameProject(string accessToken, string ProjectID, string NewTitle, string errorInfo, string cultureInfoForMsg, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GBS_oRenameProject", new object[] {
                        accessToken,
                        ProjectID,
                        NewTitle,
                        errorInfo,
                        cultureInfoForMsg}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndGBS_oRenameProject(System.IAsyncResult asyncResult, ref string errorInfo, ref bool GBS_oRenameProjectResult, ref bool GBS_oRenameProjectResultSpecified) {
            object[] results = this.EndInvoke(asyncResult);
            errorInfo = ((string)(results[0]));
            GBS_oRenameProjectResult = ((bool)(results[1]));
            GBS_oRenameProjectResultSpecified = ((bool)(results[2]));
        }
        
        /// <remarks/>
        public void GBS_oRenameProjectAsync(string accessToken, string ProjectID, string NewTitle, string errorInfo, string cultureInfoForMsg, object userState) {
            if ((this.GBS_oRenameProjectOperationCompleted == null)) {
                this.GBS_oRenameProjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGBS_oRenameProjectOperationCompleted);
            }
            this.InvokeAsync("GBS_oRenameProject", new object[] {
                        accessToken,
                        ProjectID,
                        NewTitle,
                        errorInfo,
                        cultureInfoForMsg}, this.GBS_oRenameProjectOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void GBS_oRenameProjectAsync(string accessToken, string ProjectID, string NewTitle, string errorInfo, string cultureInfoForMsg) {
            this.GBS_oRenameProjectAsync(accessToken, ProjectID, NewTitle, errorInfo, cultureInfoForMsg, null);
        }
        
        private void OnGBS_oRenameProjectOperationCompleted(object arg) {
            if ((this.GBS_oRenameProjectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GBS_oRenameProjectCompleted(this, new GBS_oRenameProjectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_IGBS_oRenameRun", Namespace="http://tempuri.org/")]
    public class BasicHttpBinding_IGBS_oRenameRun : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GBS_oRenameRunOperationCompleted;
        
        /// <remarks/>
        public BasicHttpBinding_IGBS_oRenameRun() {
            this.Url = "http://analysis-service.example/gbs/cea_api_soap/Service.svc";
        }
        
        /// <remarks/>
        public event GBS_oRenameRunCompletedEventHandler GBS_oRenameRunCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IGBS_oRenameRun/GBS_oRenameRun", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void GBS_oRenameRun([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string accessToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string RunID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string NewTitle, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string errorInfo, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string cultureInfoForMsg, ref bool GBS_oRenameRunResult, [System.Xml.Serialization.XmlIgnoreAttribute()] ref bool GBS_oRenameRunResultSpecified) {
            object[] results = this.Invoke("GBS_oRenameRun", new object[] {
                        accessToken,
                        RunID,
                        NewTitle,
                        errorInfo,
                        cultureInfoForMsg});
            errorInfo = ((string)(results[0]));
            GBS_oRenameRunResult = ((bool)(results[1]));
            GBS_oRenameRunResultSpecified = ((bool)(results[2]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGBS_oRenameRun(string accessToken, string RunID, string NewTitle, string errorInfo, string cultureInfoForMsg, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GBS_oRenameRun", new object[] {
                        accessToken,
                        RunID,
                        NewTitle,
                        errorInfo,
                        cultureInfoForMsg}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndGBS_oRenameRun(System.IAsyncResult asyncResult, ref string errorInfo, ref bool GBS_oRenameRunResult, ref bool GBS_oRenameRunResultSpecified) {
            object[] results = this.EndInvoke(asyncResult);
            errorInfo = ((string)(results[0]));
            GBS_oRenameRunResult = ((bool)(results[1]));
            GBS_oRenameRunResultSpecified = ((bool)(results[2]));
        }
        
        /// <remarks/>
        public void GBS_oRenameRunAsync(string accessToken, string RunID, string NewTitle, string errorInfo, string cultureInfoForMsg, object userState) {
            if ((this.GBS_oRenameRunOperationCompleted == null)) {
                this.GBS_oRenameRunOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGBS_oRenameRunOperationCompleted);
            }
            this.InvokeAsync("GBS_oRenameRun", new object[] {
                        accessToken,
                        RunID,
                        NewTitle,
                        errorInfo,
                        cultureInfoForMsg}, this.GBS_oRenameRunOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void GBS_oRenameRunAsync(string accessToken, string RunID, string NewTitle, string errorInfo, string cultureInfoForMsg) {
            this.GBS_oRenameRunAsync(accessToken, RunID, NewTitle, errorInfo, cultureInfoForMsg, null);
        }
        
        private void OnGBS_oRenameRunOperationCompleted(object arg) {
            if ((this.GBS_oRenameRunCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GBS_oRenameRunCompleted(this, new GBS_oRenameRunCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_IGBS_oUpdateProjectHVACSystemByID", Namespace="http://tempuri.org/")]
    public class BasicHttpBinding_IGBS_oUpdateProjectHVACSystemByID : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GBS_oUpdateProjectHVACSystemByIDOperationCompleted;
        
        /// <remarks/>
        public BasicHttpBinding_IGBS_oUpdateProjectHVACSystemByID() {
            this.Url = "http://analysis-service.example/gbs/cea_api_soap/Service.svc";
        }
        
        /// <remarks/>
        public event GBS_oUpdateProjectHVACSystemByIDCompletedEventHandler GBS_oUpdateProjectHVACSystemByIDCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IGBS_oUpdateProjectHVACSystemByID/GBS_oUpdateProjectHVACSystemByID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void GBS_oUpdateProjectHVACSystemByID([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string accessToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string ProjectID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string HVACID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string errorInfo, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string cultureInfoForMsg, ref bool GBS_oUpdateProjectHVACSystemByIDResult, [System.Xml.Serialization.XmlIgnoreAttribute()] ref bool GBS_oUpdateProjectHVACSystemByIDResultSpecified) {
            object[] results = this.Invoke("GBS_oUpdateProjectHVACSystemByID", new object[] {
                        accessToken,
                        ProjectID,
                        HVACID,
                        errorInfo,
                        cultureInfoForMsg});
            errorInfo = ((string)(results[0]));
            GBS_oUpdateProjectHVACSystemByIDResult = ((bool)(results[1]));
            GBS_oUpdateProjectHVACSystemByIDResultSpecified = ((bool)(results[2]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGBS_oUpdateProjectHVACSystemByID(string accessToken, string ProjectID, string HVACID, string errorInfo, string cultureInfoForMsg, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GBS_oUpdateProjectHVACSystemByID", new object[] {
                        accessToken,
                        ProjectID,
                        HVACID,
                        errorInfo,
                        cultureInfoForMsg}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndGBS_oUpdateProjectHVACSystemByID(System.IAsyncResult asyncResult, ref string errorInfo, ref bool GBS_oUpdateProjectHVACSystemByIDResult, ref bool GBS_oUpdateProjectHVACSystemByIDResultSpecified) {
            object[] results = this.EndInvoke(asyncResult);
            errorInfo = ((string)(results[0]));
            GBS_oUpdateProjectHVACSystemByIDResult = ((bool)(results[1]));
            GBS_oUpdateProjectHVACSystemByIDResultSpecified = ((bool)(results[2]));
        }
        
        /// <remarks/>
        public void GBS_oUpdateProjectHVACSystemByIDAsync(string accessToken, string ProjectID, string HVACID, string errorInfo, string cultureInfoForMsg, object userState) {
            if ((this.GBS_oUpdateProjectHVACSystemByIDOperationCompleted == null)) {
                this.GBS_oUpdateProjectHVACSystemByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGBS_oUpdateProjectHVACSystemByIDOperationCompleted);
            }
            this.InvokeAsync("GBS_oUpdateProjectHVACSystemByID", new object[] {
                        accessToken,
                        ProjectID,
                        HVACID,
                        errorInfo,
                        cultureInfoForMsg}, this.GBS_oUpdateProjectHVACSystemByIDOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void GBS_oUpdateProjectHVACSystemByIDAsync(string accessToken, string ProjectID, string HVACID, string errorInfo, string cultureInfoForMsg) {
            this.GBS_oUpdateProjectHVACSystemByIDAsync(accessToken, ProjectID, HVACID, errorInfo, cultureInfoForMsg, null);
        }
        
        private void OnGBS_oUpdateProjectHVACSystemByIDOperationCompleted(object arg) {
            if ((this.GBS_oUpdateProjectHVACSystemByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GBS_oUpdateProjectHVACSystemByIDCompleted(this, new GBS_oUpdateProjectHVACSystemByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_IGBS_oGetResultSettingVersion", Namespace="http://tempuri.org/")]
    public class BasicHttpBinding_IGBS_oGetResultSettingVersion : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GBS_oGetResultSettingVersionOperationCompleted;
        
        /// <remarks/>
        public BasicHttpBinding_IGBS_oGetResultSettingVersion() {
            this.Url = "http://analysis-service.example/gbs/cea_api_soap/Service.svc";
        }
        
        /// <remarks/>
        public event GBS_oGetResultSettingVersionCompletedEventHandler GBS_oGetResultSettingVersionCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IGBS_oGetResultSettingVersion/GBS_oGetResultSettingVersion", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void GBS_oGetResultSettingVersion([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string accessToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string cultureInfo, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string version, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string errorInfo, ref bool GBS_oGetResultSettingVersionResult, [System.Xml.Serialization.XmlIgnoreAttribute()] ref bool GBS_oGetResultSettingVersionResultSpecified) {
            object[] results = this.Invoke("GBS_oGetResultSettingVersion", new object[] {
                        accessToken,
                        cultureInfo,
                        version,
                        errorInfo});
            version = ((string)(results[0]));
            errorInfo = ((string)(results[1]));
            GBS_oGetResultSettingVersionResult = ((bool)(results[2]));
            GBS_oGetResultSettingVersionResultSpecified = ((bool)(results[3]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGBS_oGetResultSettingVersion(string accessToken, string cultureInfo, string version, string errorInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GBS_oGetResultSettingVersion", new object[] {
                        accessToken,
                        cultureInfo,
                        version,
                        errorInfo}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndGBS_oGetResultSettingVersion(System.IAsyncResult asyncResult, ref string version, ref string errorInfo, ref bool GBS_oGetResultSettingVersionResult, ref bool GBS_oGetResultSettingVersionResultSpecified) {
            object[] results = this.EndInvoke(asyncResult);
            version = ((string)(results[0]));
            errorInfo = ((string)(results[1]));
            GBS_oGetResultSettingVersionResult = ((bool)(results[2]));
            GBS_oGetResultSettingVersionResultSpecified = ((bool)(results[3]));
        }
        
        /// <remarks/>
        public void GBS_oGetResultSettingVersionAsync(string accessToken, string cultureInfo, string version, string errorInfo, object userState) {
            if ((this.GBS_oGetResultSettingVersionOperationCompleted == null)) {
                this.GBS_oGetResultSettingVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGBS_oGetResultSettingVersionOperationCompleted);
            }
            this.InvokeAsync("GBS_oGetResultSettingVersion", new object[] {
                        accessToken,
                        cultureInfo,
                        version,
                        errorInfo}, this.GBS_oGetResultSettingVersionOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void GBS_oGetResultSettingVersionAsync(string accessToken, string cultureInfo, string version, string errorInfo) {
            this.GBS_oGetResultSettingVersionAsync(accessToken, cultureInfo, version, errorInfo, null);
        }
        
        private void OnGBS_oGetResultSettingVersionOperationCompleted(object arg) {
            if ((this.GBS_oGetResultSettingVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GBS_oGetResultSettingVersionCompleted(this, new GBS_oGetResultSettingVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_IGBS_oGetResultSettingFiles", Namespace="http://tempuri.org/")]
    public class BasicHttpBinding_IGBS_oGetResultSettingFiles : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GBS_oGetResultSettingFilesOperationCompleted;
        
        /// <remarks/>
        public BasicHttpBinding_IGBS_oGetResultSettingFiles() {
            this.Url = "http://analysis-service.example/gbs/cea_api_soap/Service.svc";
        }
        
        /// <remarks/>
        public event GBS_oGetResultSettingFilesCompletedEventHandler GBS_oGetResultSettingFilesCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IGBS_oGetResultSettingFiles/GBS_oGetResultSettingFiles", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void GBS_oGetResultSettingFiles([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string accessToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string cultureInfo, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string zippedSettingFiles, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string errorInfo, ref bool GBS_oGetResultSettingFilesResult, [System.Xml.Serialization.XmlIgnoreAttribute()] ref bool GBS_oGetResultSettingFilesResultSpecified) {
            object[] results = this.Invoke("GBS_oGetResultSettingFiles", new object[] {
                        accessToken,
                        cultureInfo,
                        zippedSettingFiles,
                        errorInfo});
            zippedSettingFiles = ((string)(results[0]));
            errorInfo = ((string)(results[1]));
            GBS_oGetResultSettingFilesResult = ((bool)(results[2]));
            GBS_oGetResultSettingFilesResultSpecified = ((bool)(results[3]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGBS_oGetResultSettingFiles(string accessToken, string cultureInfo, string zippedSettingFiles, string errorInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GBS_oGetResultSettingFiles", new object[] {
                        accessToken,
                        cultureInfo,
                        zippedSettingFiles,
                        errorInfo}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndGBS_oGetResultSettingFiles(System.IAsyncResult asyncResult, ref string zippedSettingFiles, ref string errorInfo, ref bool GBS_oGetResultSettingFilesResult, ref bool GBS_oGetResultSettingFilesResultSpecified) {
            object[] results = this.EndInvoke(asyncResult);
            zippedSettingFiles = ((string)(results[0]));
            errorInfo = ((string)(results[1]));
            GBS_oGetResultSettingFilesResult = ((bool)(results[2]));
            GBS_oGetResultSettingFilesResultSpecified = ((bool)(results[3]));
        }
        
        /// <remarks/>
        public void GBS_oGetResultSettingFilesAsync(string accessToken, string cultureInfo, string zippedSettingFiles, string errorInfo, object userState) {
            if ((this.GBS_oGetResultSettingFilesOperationCompleted == null)) {
                this.GBS_oGetResultSettingFilesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGBS_oGetResultSettingFilesOperationCompleted);
            }
            this.InvokeAsync("GBS_oGetResultSettingFiles", new object[] {
                        accessToken,
                        cultureInfo,
                        zippedSettingFiles,
                        errorInfo}, this.GBS_oGetResultSettingFilesOperationCompleted, userState);
        }
        
        /// <remarks/>
        public void GBS_oGetResultSettingFilesAsync(string accessToken, string cultureInfo, string zippedSettingFiles, string errorInfo) {
            this.GBS_oGetResultSettingFilesAsync(accessToken, cultureInfo, zippedSettingFiles, errorInfo, null);
        }
        
        private void OnGBS_oGetResultSettingFilesOperationCompleted(object arg) {
            if ((this.GBS_oGetResultSettingFilesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GBS_oGetResultSettingFilesCompleted(this, new GBS_oGetResultSettingFilesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    public delegate void GBS_oCreateProjectCompletedEventHandler(object sender, GBS_oCreateProjectCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GBS_oCreateProjectCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GBS_oCreateProjectCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string errorInfo {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public int GBS_oCreateProjectResult {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[1]));
            }
        }
        
        /// <remarks/>
        public bool GBS_oCreateProjectResultSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[2]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    public delegate void GBS_oGetRunStatusCompletedEventHandler(object sender, GBS_oGetRunStatusCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GBS_oGetRunStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GBS_oGetRunStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    public delegate void GBS_oGetChartsURLCompletedEventHandler(object sender, GBS_oGetChartsURLCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GBS_oGetChartsURLCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GBS_oGetChartsURLCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string urlReturn {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public string errorInfo {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        /// <remarks/>
        public bool GBS_oGetChartsURLResult {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[2]));
            }
        }
        
        /// <remarks/>
        public bool GBS_oGetChartsURLResultSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[3]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    public delegate void GBS_oGetProjectInvariantsCompletedEventHandler(object sender, GBS_oGetProjectInvariantsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GBS_oGetProjectInvariantsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GBS_oGetProjectInvariantsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Title {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public string Demo {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        /// <remarks/>
        public string BuildingTypeIDg {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
        
        /// <remarks/>
        public string ScheduleID {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }
        
        /// <remarks/>
        public string Latitude {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[4]));
            }
        }
        
        /// <remarks/>
        public string Longitude {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[5]));
            }
        }
        
        /// <remarks/>
        public string WeatherID {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[6]));
            }
        }
        
        /// <remarks/>
        public string ElecCost {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[7]));
            }
        }
        
        /// <remarks/>
        public string FuelCost {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[8]));
            }
        }
        
        /// <remarks/>
        public string CultureInfo {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[9]));
            }
        }
        
        /// <remarks/>
        public string errorInfo {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[10]));
            }
        }
        
        /// <remarks/>
        public bool GBS_oGetProjectInvariantsResult {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[11]));
            }
        }
        
        /// <remarks/>
        public bool GBS_oGetProjectInvariantsResultSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[12]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    public delegate void GBS_oRenameProjectCompletedEventHandler(object sender, GBS_oRenameProjectCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GBS_oRenameProjectCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GBS_oRenameProjectCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string errorInfo {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public bool GBS_oRenameProjectResult {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }
        
        /// <remarks/>
        public bool GBS_oRenameProjectResultSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[2]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    public delegate void GBS_oRenameRunCompletedEventHandler(object sender, GBS_oRenameRunCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GBS_oRenameRunCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GBS_oRenameRunCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string errorInfo {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public bool GBS_oRenameRunResult {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }
        
        /// <remarks/>
        public bool GBS_oRenameRunResultSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[2]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    public delegate void GBS_oUpdateProjectHVACSystemByIDCompletedEventHandler(object sender, GBS_oUpdateProjectHVACSystemByIDCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GBS_oUpdateProjectHVACSystemByIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GBS_oUpdateProjectHVACSystemByIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string errorInfo {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public bool GBS_oUpdateProjectHVACSystemByIDResult {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }
        
        /// <remarks/>
        public bool GBS_oUpdateProjectHVACSystemByIDResultSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[2]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    public delegate void GBS_oGetResultSettingVersionCompletedEventHandler(object sender, GBS_oGetResultSettingVersionCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GBS_oGetResultSettingVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GBS_oGetResultSettingVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string version {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public string errorInfo {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        /// <remarks/>
        public bool GBS_oGetResultSettingVersionResult {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[2]));
            }
        }
        
        /// <remarks/>
        public bool GBS_oGetResultSettingVersionResultSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[3]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    public delegate void GBS_oGetResultSettingFilesCompletedEventHandler(object sender, GBS_oGetResultSettingFilesCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GBS_oGetResultSettingFilesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GBS_oGetResultSettingFilesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string zippedSettingFiles {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public string errorInfo {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        /// <remarks/>
        public bool GBS_oGetResultSettingFilesResult {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[2]));
            }
        }
        
        /// <remarks/>
        public bool GBS_oGetResultSettingFilesResultSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[3]));
            }
        }
    }
}