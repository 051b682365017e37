using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace GreenBuildingStudioWebServiceProxy
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name = "BasicHttpBinding_IGBS_oCreateProject", Namespace = "http://tempuri.org/")]
    public class BasicHttpBinding_IGBS_oCreateProject : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        private System.Threading.SendOrPostCallback GBS_oCreateProjectOperationCompleted;

        public event GBS_oCreateProjectCompletedEventHandler GBS_oCreateProjectCompleted;

        public BasicHttpBinding_IGBS_oCreateProject()
        {
            this.Url = "http://gbs-service.example/gbs/cea_api_soap/Service.svc";
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IGBS_oCreateProject/GBS_oCreateProject", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void GBS_oCreateProject([System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] string accessToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] string Title, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] string Demo, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] string BuildingTypeID, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] string ScheduleID, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] string Latitude, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] string Longitude, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] string ProjLicense, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] string WeatherID, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] string WeatherYear, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] string ElecCost, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] string FuelCost, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] string CultureInfo, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] ref string errorInfo, ref int GBS_oCreateProjectResult, [System.Xml.Serialization.XmlIgnoreAttribute()] ref bool GBS_oCreateProjectResultSpecified)
        {
            object[] results = this.Invoke("GBS_oCreateProject", new object[] {
                    accessToken,
                    Title,
                    Demo,
                    BuildingTypeID,
                    ScheduleID,
                    Latitude,
                    Longitude,
                    ProjLicense,
                    WeatherID,
                    WeatherYear,
                    ElecCost,
                    FuelCost,
                    CultureInfo,
                    errorInfo});
            errorInfo = ((string)(results[0]));
            GBS_oCreateProjectResult = ((int)(results[1]));
            GBS_oCreateProjectResultSpecified = ((bool)(results[2]));
        }

        public System.IAsyncResult BeginGBS_oCreateProject(string accessToken, string Title, string Demo, string BuildingTypeID, string ScheduleID, string Latitude, string Longitude, string ProjLicense, string WeatherID, string WeatherYear, string ElecCost, string FuelCost, string CultureInfo, string errorInfo, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GBS_oCreateProject", new object[] {
                    accessToken,
                    Title,
                    Demo,
                    BuildingTypeID,
                    ScheduleID,
                    Latitude,
                    Longitude,
                    ProjLicense,
                    WeatherID,
                    WeatherYear,
                    ElecCost,
                    FuelCost,
                    CultureInfo,
                    errorInfo}, callback, asyncState);
        }

        public void EndGBS_oCreateProject(System.IAsyncResult asyncResult, ref string errorInfo, ref int GBS_oCreateProjectResult, ref bool GBS_oCreateProjectResultSpecified)
        {
            object[] results = this.EndInvoke(asyncResult);
            errorInfo = ((string)(results[0]));
            GBS_oCreateProjectResult = ((int)(results[1]));
            GBS_oCreateProjectResultSpecified = ((bool)(results[2]));
        }

        public void GBS_oCreateProjectAsync(string accessToken, string Title, string Demo, string BuildingTypeID, string ScheduleID, string Latitude, string Longitude, string ProjLicense, string WeatherID, string WeatherYear, string ElecCost, string FuelCost, string CultureInfo, string errorInfo, object userState)
        {
            if ((this.GBS_oCreateProjectOperationCompleted == null))
            {
                this.GBS_oCreateProjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGBS_oCreateProjectOperationCompleted);
            }
            this.InvokeAsync("GBS_oCreateProject", new object[] {
                    accessToken,
                    Title,
                    Demo,
                    BuildingTypeID,
                    ScheduleID,
                    Latitude,
                    Longitude,
                    ProjLicense,
                    WeatherID,
                    WeatherYear,
                    ElecCost,
                    FuelCost,
                    CultureInfo,
                    errorInfo}, this.GBS_oCreateProjectOperationCompleted, userState);
        }

        public void GBS_oCreateProjectAsync(string accessToken, string Title, string Demo, string BuildingTypeID, string ScheduleID, string Latitude, string Longitude, string ProjLicense, string WeatherID, string WeatherYear, string ElecCost, string FuelCost, string CultureInfo, string errorInfo)
        {
            this.GBS_oCreateProjectAsync(accessToken, Title, Demo, BuildingTypeID, ScheduleID, Latitude, Longitude, ProjLicense, WeatherID, WeatherYear, ElecCost, FuelCost, CultureInfo, errorInfo, null);
        }

        private void OnGBS_oCreateProjectOperationCompleted(object arg)
        {
            if ((this.GBS_oCreateProjectCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GBS_oCreateProjectCompleted(this, new GBS_oCreateProjectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name = "BasicHttpBinding_IGBS_oGetRunStatus", Namespace = "http://tempuri.org/")]
    public class BasicHttpBinding_IGBS_oGetRunStatus : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        private System.Threading.SendOrPostCallback GBS_oGetRunStatusOperationCompleted;

        public event GBS_oGetRunStatusCompletedEventHandler GBS_oGetRunStatusCompleted;

        public BasicHttpBinding_IGBS_oGetRunStatus()
        {
            this.Url = "http://gbs-service.example/gbs/cea_api_soap/Service.svc";
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IGBS_oGetRunStatus/GBS_oGetRunStatus", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string GBS_oGetRunStatus([System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] string accessToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] string RunID, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] string cultureInfoForMsg)
        {
            object[] results = this.Invoke("GBS_oGetRunStatus", new object[] {
                    accessToken,
                    RunID,
                    cultureInfoForMsg});
            return ((string)(results[0]));
        }

        public System.IAsyncResult BeginGBS_oGetRunStatus(string accessToken, string RunID, string cultureInfoForMsg, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GBS_oGetRunStatus", new object[] {
                    accessToken,
                    RunID,
                    cultureInfoForMsg}, callback, asyncState);
        }

        public string EndGBS_oGetRunStatus(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        public void GBS_oGetRunStatusAsync(string accessToken, string RunID, string cultureInfoForMsg, object userState)
        {
            if ((this.GBS_oGetRunStatusOperationCompleted == null))
            {
                this.GBS_oGetRunStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGBS_oGetRunStatusOperationCompleted);
            }
            this.InvokeAsync("GBS_oGetRunStatus", new object[] {
                    accessToken,
                    RunID,
                    cultureInfoForMsg}, this.GBS_oGetRunStatusOperationCompleted, userState);
        }

        public void GBS_oGetRunStatusAsync(string accessToken, string RunID, string cultureInfoForMsg)
        {
            this.GBS_oGetRunStatusAsync(accessToken, RunID, cultureInfoForMsg, null);
        }

        private void OnGBS_oGetRunStatusOperationCompleted(object arg)
        {
            if ((this.GBS_oGetRunStatusCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GBS_oGetRunStatusCompleted(this, new GBS_oGetRunStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name = "BasicHttpBinding_IGBS_oGetChartsURL", Namespace = "http://tempuri.org/")]
    public class BasicHttpBinding_IGBS_oGetChartsURL : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        private System.Threading.SendOrPostCallback GBS_oGetChartsURLOperationCompleted;

        public event GBS_oGetChartsURLCompletedEventHandler GBS_oGetChartsURLCompleted;

        public BasicHttpBinding_IGBS_oGetChartsURL()
        {
            this.Url = "http://gbs-service.example/gbs/cea_api_soap/Service.svc";
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IGBS_oGetChartsURL/GBS_oGetChartsURL", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void GBS_oGetChartsURL([System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] string accessToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] string RunID, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] string cultureInfo, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] string isSIUnitType, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] ref string urlReturn, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] ref string errorInfo, ref bool GBS_oGetChartsURLResult, [System.Xml.Serialization.XmlIgnoreAttribute()] ref bool GBS_oGetChartsURLResultSpecified)
        {
            object[] results = this.Invoke("GBS_oGetChartsURL", new object[] {
                    accessToken,
                    RunID,
                    cultureInfo,
                    isSIUnitType,
                    urlReturn,
                    errorInfo});
            urlReturn = ((string)(results[0]));
            errorInfo = ((string)(results[1]));
            GBS_oGetChartsURLResult = ((bool)(results[2]));
            GBS_oGetChartsURLResultSpecified = ((bool)(results[3]));
        }

        public System.IAsyncResult BeginGBS_oGetChartsURL(string accessToken, string RunID, string cultureInfo, string isSIUnitType, string urlReturn, string errorInfo, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GBS_oGetChartsURL", new object[] {
                    accessToken,
                    RunID,
                    cultureInfo,
                    isSIUnitType,
                    urlReturn,
                    errorInfo}, callback, asyncState);
        }

        public void EndGBS_oGetChartsURL(System.IAsyncResult asyncResult, ref string urlReturn, ref string errorInfo, ref bool GBS_oGetChartsURLResult, ref bool GBS_oGetChartsURLResultSpecified)
        {
            object[] results = this.EndInvoke(asyncResult);
            urlReturn = ((string)(results[0]));
            errorInfo = ((string)(results[1]));
            GBS_oGetChartsURLResult = ((bool)(results[2]));
            GBS_oGetChartsURLResultSpecified = ((bool)(results[3]));
        }

        public void GBS_oGetChartsURLAsync(string accessToken, string RunID, string cultureInfo, string isSIUnitType, string urlReturn, string errorInfo, object userState)
        {
            if ((this.GBS_oGetChartsURLOperationCompleted == null))
            {
                this.GBS_oGetChartsURLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGBS_oGetChartsURLOperationCompleted);
            }
            this.InvokeAsync("GBS_oGetChartsURL", new object[] {
                    accessToken,
                    RunID,
                    cultureInfo,
                    isSIUnitType,
                    urlReturn,
                    errorInfo}, this.GBS_oGetChartsURLOperationCompleted, userState);
        }

        public void GBS_oGetChartsURLAsync(string accessToken, string RunID, string cultureInfo, string isSIUnitType, string urlReturn, string errorInfo)
        {
            this.GBS_oGetChartsURLAsync(accessToken, RunID, cultureInfo, isSIUnitType, urlReturn, errorInfo, null);
        }

        private void OnGBS_oGetChartsURLOperationCompleted(object arg)
        {
            if ((this.GBS_oGetChartsURLCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GBS_oGetChartsURLCompleted(this, new GBS_oGetChartsURLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name = "BasicHttpBinding_IGBS_oGetProjectInvariants", Namespace = "http://tempuri.org/")]
    public class BasicHttpBinding_IGBS_oGetProjectInvariants : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        private System.Threading.SendOrPostCallback GBS_oGetProjectInvariantsOperationCompleted;

        public event GBS_oGetProjectInvariantsCompletedEventHandler GBS_oGetProjectInvariantsCompleted;

        public BasicHttpBinding_IGBS_oGetProjectInvariants()
        {
            this.Url = "http://gbs-service.example/gbs/cea_api_soap/Service.svc";
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IGBS_oGetProjectInvariants/GBS_oGetProjectInvariants", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void GBS_oGetProjectInvariants([System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] string accessToken, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] string ProjectID, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] ref string Title, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] ref string Demo, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] ref string BuildingTypeIDg, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] ref string ScheduleID, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] ref string Latitude, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] ref string Longitude, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] ref string WeatherID, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] ref string ElecCost, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] ref string FuelCost, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] ref string CultureInfo, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] ref string errorInfo, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] string cultureInfoForMsg, ref bool GBS_oGetProjectInvariantsResult, [System.Xml.Serialization.XmlIgnoreAttribute()] ref bool GBS_oGetProjectInvariantsResultSpecified)
        {
            object[] results = this.Invoke("GBS_oGetProjectInvariants", new object[] {
                    accessToken,
                    ProjectID,
                    Title,
                    Demo,
                    BuildingTypeIDg,
                    ScheduleID,
                    Latitude,
                    Longitude,
                    WeatherID,
                    ElecCost,
                    FuelCost,
                    CultureInfo,
                    errorInfo,
                    cultureInfoForMsg});
            Title = ((string)(results[0]));
            Demo = ((string)(results[1]));
            BuildingTypeIDg = ((string)(results[2]));
            ScheduleID = ((string)(results[3]));
            Latitude = ((string)(results[4]));
            Longitude = ((string)(results[5]));
            WeatherID = ((string)(results[6]));
            ElecCost = ((string)(results[7]));
            FuelCost = ((string)(results[8]));
            CultureInfo = ((string)(results[9]));
            errorInfo = ((string)(results[10]));
            GBS_oGetProjectInvariantsResult = ((bool)(results[11]));
            GBS_oGetProjectInvariantsResultSpecified = ((bool)(results[12]));
        }

        public System.IAsyncResult BeginGBS_oGetProjectInvariants(string accessToken, string ProjectID, string Title, string Demo, string BuildingTypeIDg, string ScheduleID, string Latitude, string Longitude, string WeatherID, string ElecCost, string FuelCost, string CultureInfo, string errorInfo, string cultureInfoForMsg, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GBS_oGetProjectInvariants", new object[] {
                    accessToken,
                    ProjectID,
                    Title,
                    Demo,
                    BuildingTypeIDg,
                    ScheduleID,
                    Latitude,
                    Longitude,
                    WeatherID,
                    ElecCost,
                    FuelCost,
                    CultureInfo,
                    errorInfo,
                    cultureInfoForMsg}, callback, asyncState);
        }

        public void EndGBS_oGetProjectInvariants(System.IAsyncResult asyncResult, ref string Title, ref string Demo, ref string BuildingTypeIDg, ref string ScheduleID, ref string Latitude, ref string Longitude, ref string WeatherID, ref string ElecCost, ref string FuelCost, ref string CultureInfo, ref string errorInfo, ref bool GBS_oGetProjectInvariantsResult, ref bool GBS_oGetProjectInvariantsResultSpecified)
        {
            object[] results = this.EndInvoke(asyncResult);
            Title = ((string)(results[0]));
            Demo = ((string)(results[1]));
            BuildingTypeIDg = ((string)(results[2]));
            ScheduleID = ((string)(results[3]));
            Latitude = ((string)(results[4]));
            Longitude = ((string)(results[5]));
            WeatherID = ((string)(results[6]));
            ElecCost = ((string)(results[7]));
            FuelCost = ((string)(results[8]));
            CultureInfo = ((string)(results[9]));
            errorInfo = ((string)(results[10]));
            GBS_oGetProjectInvariantsResult = ((bool)(results[11]));
            GBS_oGetProjectInvariantsResultSpecified = ((bool)(results[12]));
        }

        public void GBS_oGetProjectInvariantsAsync(string accessToken, string ProjectID, string Title, string Demo, string BuildingTypeIDg, string ScheduleID, string Latitude, string Longitude, string WeatherID, string ElecCost, string FuelCost, string CultureInfo, string errorInfo, string cultureInfoForMsg, object userState)
        {
            if ((this.GBS_oGetProjectInvariantsOperationCompleted == null))
            {
                this.GBS_oGetProjectInvariantsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGBS_oGetProjectInvariantsOperationCompleted);
            }
            this.InvokeAsync("GBS_oGetProjectInvariants", new object[] {
                    accessToken,
                    ProjectID,
                    Title,
                    Demo,
                    BuildingTypeIDg,
                    ScheduleID,
                    Latitude,
                    Longitude,
                    WeatherID,
                    ElecCost,
                    FuelCost,
                    CultureInfo,
                    errorInfo,
                    cultureInfoForMsg}, this.GBS_oGetProjectInvariantsOperationCompleted, userState);
        }

        public void GBS_oGetProjectInvariantsAsync(string accessToken, string ProjectID, string Title, string Demo, string BuildingTypeIDg, string ScheduleID, string Latitude, string Longitude, string WeatherID, string ElecCost, string FuelCost, string CultureInfo, string errorInfo, string cultureInfoForMsg)
        {
            this.GBS_oGetProjectInvariantsAsync(accessToken, ProjectID, Title, Demo, BuildingTypeIDg, ScheduleID, Latitude, Longitude, WeatherID, ElecCost, FuelCost, CultureInfo, errorInfo, cultureInfoForMsg, null);
        }

        private void OnGBS_oGetProjectInvariantsOperationCompleted(object arg)
        {
            if ((this.GBS_oGetProjectInvariantsCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GBS_oGetProjectInvariantsCompleted(this, new GBS_oGetProjectInvariantsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }
    }
}
