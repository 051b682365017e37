namespace RunEnergySimulationLib.CEAService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GBS_oListProjectsClient : System.ServiceModel.ClientBase<RunEnergySimulationLib.CEAService.IGBS_oListProjects>, RunEnergySimulationLib.CEAService.IGBS_oListProjects {
        
        public GBS_oListProjectsClient() {
        }
        
        public GBS_oListProjectsClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public GBS_oListProjectsClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GBS_oListProjectsClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GBS_oListProjectsClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string GBS_oListProjects(string accessToken) {
            return base.Channel.GBS_oListProjects(accessToken);
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GBS_oListRunsClient : System.ServiceModel.ClientBase<RunEnergySimulationLib.CEAService.IGBS_oListRuns>, RunEnergySimulationLib.CEAService.IGBS_oListRuns {
        
        public GBS_oListRunsClient() {
        }
        
        public GBS_oListRunsClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public GBS_oListRunsClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GBS_oListRunsClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GBS_oListRunsClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string GBS_oListRuns(string accessToken, int projectId) {
            return base.Channel.GBS_oListRuns(accessToken, projectId);
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GBS_oNewRunClient : System.ServiceModel.ClientBase<RunEnergySimulationLib.CEAService.IGBS_oNewRun>, RunEnergySimulationLib.CEAService.IGBS_oNewRun {
        
        public GBS_oNewRunClient() {
        }
        
        public GBS_oNewRunClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public GBS_oNewRunClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GBS_oNewRunClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GBS_oNewRunClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string GBS_oNewRun(string accessToken, string title, int projectId, string zegbXML, ref int runID) {
            return base.Channel.GBS_oNewRun(accessToken, title, projectId, zegbXML, ref runID);
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GBS_oNewRunWithUtilityDataClient : System.ServiceModel.ClientBase<RunEnergySimulationLib.CEAService.IGBS_oNewRunWithUtilityData>, RunEnergySimulationLib.CEAService.IGBS_oNewRunWithUtilityData {
        
        public GBS_oNewRunWithUtilityDataClient() {
        }
        
        public GBS_oNewRunWithUtilityDataClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public GBS_oNewRunWithUtilityDataClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GBS_oNewRunWithUtilityDataClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GBS_oNewRunWithUtilityDataClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string GBS_oNewRunWithUtilityData(string accessToken, string title, int projectId, string zegbXML, string utilityBillId, ref int runId) {
            return base.Channel.GBS_oNewRunWithUtilityData(accessToken, title, projectId, zegbXML, utilityBillId, ref runId);
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GBS_oCreateProjectClient : System.ServiceModel.ClientBase<RunEnergySimulationLib.CEAService.IGBS_oCreateProject>, RunEnergySimulationLib.CEAService.IGBS_oCreateProject {
        
        public GBS_oCreateProjectClient() {
        }
        
        public GBS_oCreateProjectClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public GBS_oCreateProjectClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GBS_oCreateProjectClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GBS_oCreateProjectClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public int GBS_oCreateProject(string accessToken, string Title, string Demo, string BuildingTypeID, string ScheduleID, string Latitude, string Longitude, string ProjLicense, string WeatherID, string WeatherYear, string ElecCost, string FuelCost, string CultureInfo, ref string errorInfo) {
            return base.Channel.GBS_oCreateProject(accessToken, Title, Demo, BuildingTypeID, ScheduleID, Latitude, Longitude, ProjLicense, WeatherID, WeatherYear, ElecCost, FuelCost, CultureInfo, ref errorInfo);
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GBS_oGetRunStatusClient : System.ServiceModel.ClientBase<RunEnergySimulationLib.CEAService.IGBS_oGetRunStatus>, RunEnergySimulationLib.CEAService.IGBS_oGetRunStatus {
        
        public GBS_oGetRunStatusClient() {
        }
        
        public GBS_oGetRunStatusClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public GBS_oGetRunStatusClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GBS_oGetRunStatusClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GBS_oGetRunStatusClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string GBS_oGetRunStatus(string accessToken, string RunID, string cultureInfoForMsg) {
            return base.Channel.GBS_oGetRunStatus(accessToken, RunID, cultureInfoForMsg);
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GBS_oGetChartsURLClient : System.ServiceModel.ClientBase<RunEnergySimulationLib.CEAService.IGBS_oGetChartsURL>, RunEnergySimulationLib.CEAService.IGBS_oGetChartsURL {
        
        public GBS_oGetChartsURLClient() {
        }
        
        public GBS_oGetChartsURLClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public GBS_oGetChartsURLClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GBS_oGetChartsURLClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GBS_oGetChartsURLClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public bool GBS_oGetChartsURL(string accessToken, string RunID, string cultureInfo, string isSIUnitType, ref string urlReturn, ref string errorInfo) {
            return base.Channel.GBS_oGetChartsURL(accessToken, RunID, cultureInfo, isSIUnitType, ref urlReturn, ref errorInfo);
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GBS_oGetAnalysisInfoByCurrentUserClient : System.ServiceModel.ClientBase<RunEnergySimulationLib.CEAService.IGBS_oGetAnalysisInfoByCurrentUser>, RunEnergySimulationLib.CEAService.IGBS_oGetAnalysisInfoByCurrentUser {
        
        public GBS_oGetAnalysisInfoByCurrentUserClient() {
        }
        
        public GBS_oGetAnalysisInfoByCurrentUserClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public GBS_oGetAnalysisInfoByCurrentUserClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GBS_oGetAnalysisInfoByCurrentUserClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GBS_oGetAnalysisInfoByCurrentUserClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string GBS_oGetAnalysisInfoByCurrentUser(string accessToken, ref string errorInfo) {
            return base.Channel.GBS_oGetAnalysisInfoByCurrentUser(accessToken, ref errorInfo);
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GBS_oGetProjectInvariantsClient : System.ServiceModel.ClientBase<RunEnergySimulationLib.CEAService.IGBS_oGetProjectInvariants>, RunEnergySimulationLib.CEAService.IGBS_oGetProjectInvariants {
        
        public GBS_oGetProjectInvariantsClient() {
        }
        
        public GBS_oGetProjectInvariantsClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public GBS_oGetProjectInvariantsClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GBS_oGetProjectInvariantsClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GBS_oGetProjectInvariantsClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public bool GBS_oGetProjectInvariants(string accessToken, string ProjectID, ref string Title, ref string Demo, ref string BuildingTypeIDg, ref string ScheduleID, ref string Latitude, ref string Longitude, ref string WeatherID, ref string ElecCost, ref string FuelCost, ref string CultureInfo, ref string errorInfo, string cultureInfoForMsg) {
            return base.Channel.GBS_oGetProjectInvariants(accessToken, ProjectID, ref Title, ref Demo, ref BuildingTypeIDg, ref ScheduleID, ref Latitude, ref Longitude, ref WeatherID, ref ElecCost, ref FuelCost, ref CultureInfo, ref errorInfo, cultureInfoForMsg);
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GBS_oUpdateProjectHVACSystemByIDClient : System.ServiceModel.ClientBase<RunEnergySimulationLib.CEAService.IGBS_oUpdateProjectHVACSystemByID>, RunEnergySimulationLib.CEAService.IGBS_oUpdateProjectHVACSystemByID {
        
        public GBS_oUpdateProjectHVACSystemByIDClient() {
        }
        
        public GBS_oUpdateProjectHVACSystemByIDClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public GBS_oUpdateProjectHVACSystemByIDClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GBS_oUpdateProjectHVACSystemByIDClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GBS_oUpdateProjectHVACSystemByIDClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public bool GBS_oUpdateProjectHVACSystemByID(string accessToken, string ProjectID, string HVACID, ref string errorInfo, string cultureInfoForMsg) {
            return base.Channel.GBS_oUpdateProjectHVACSystemByID(accessToken, ProjectID, HVACID, ref errorInfo, cultureInfoForMsg);
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GBS_oGetResultSettingFilesClient : System.ServiceModel.ClientBase<RunEnergySimulationLib.CEAService.IGBS_oGetResultSettingFiles>, RunEnergySimulationLib.CEAService.IGBS_oGetResultSettingFiles {
        
        public GBS_oGetResultSettingFilesClient() {
        }
        
        public GBS_oGetResultSettingFilesClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public GBS_oGetResultSettingFilesClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GBS_oGetResultSettingFilesClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GBS_oGetResultSettingFilesClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public bool GBS_oGetResultSettingFiles(string accessToken, string cultureInfo, ref string zippedSettingFiles, ref string errorInfo) {
            return base.Channel.GBS_oGetResultSettingFiles(accessToken, cultureInfo, ref zippedSettingFiles, ref errorInfo);
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GBS_oRenameProjectClient : System.ServiceModel.ClientBase<RunEnergySimulationLib.CEAService.IGBS_oRenameProject>, RunEnergySimulationLib.CEAService.IGBS_oRenameProject {
        
        public GBS_oRenameProjectClient() {
        }
        
        public GBS_oRenameProjectClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public GBS_oRenameProjectClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GBS_oRenameProjectClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GBS_oRenameProjectClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public bool GBS_oRenameProject(string accessToken, string ProjectID, string NewTitle, ref string errorInfo, string cultureInfoForMsg) {
            return base.Channel.GBS_oRenameProject(accessToken, ProjectID, NewTitle, ref errorInfo, cultureInfoForMsg);
        }
    }
}
