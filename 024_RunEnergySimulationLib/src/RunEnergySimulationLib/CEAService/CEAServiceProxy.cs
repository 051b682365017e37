namespace RunEnergySimulationLib.CEAService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CEAService.IGBS_oCreateProject")]
    public interface IGBS_oCreateProject {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGBS_oCreateProject/GBS_oCreateProject", ReplyAction="http://tempuri.org/IGBS_oCreateProject/GBS_oCreateProjectResponse")]
        int GBS_oCreateProject(string accessToken, string Title, string Demo, string BuildingTypeID, string ScheduleID, string Latitude, string Longitude, string ProjLicense, string WeatherID, string WeatherYear, string ElecCost, string FuelCost, string CultureInfo, ref string errorInfo);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CEAService.IGBS_oGetAnalysisInfoByCurrentUser")]
    public interface IGBS_oGetAnalysisInfoByCurrentUser {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGBS_oGetAnalysisInfoByCurrentUser/GBS_oGetAnalysisInfoByCurrentUser", ReplyAction="http://tempuri.org/IGBS_oGetAnalysisInfoByCurrentUser/GBS_oGetAnalysisInfoByCurrentUserResponse")]
        string GBS_oGetAnalysisInfoByCurrentUser(string accessToken, ref string errorInfo);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CEAService.IGBS_oGetChartsURL")]
    public interface IGBS_oGetChartsURL {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGBS_oGetChartsURL/GBS_oGetChartsURL", ReplyAction="http://tempuri.org/IGBS_oGetChartsURL/GBS_oGetChartsURLResponse")]
        bool GBS_oGetChartsURL(string accessToken, string RunID, string cultureInfo, string isSIUnitType, ref string urlReturn, ref string errorInfo);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CEAService.IGBS_oGetLatestCeaVersion")]
    public interface IGBS_oGetLatestCeaVersion {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGBS_oGetLatestCeaVersion/GBS_oGetLatestCeaVersion", ReplyAction="http://tempuri.org/IGBS_oGetLatestCeaVersion/GBS_oGetLatestCeaVersionResponse")]
        string GBS_oGetLatestCeaVersion(string accessToken, string appIdentity, string localeIdentifier, ref string errorInfo);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CEAService.IGBS_oGetProjectInvariants")]
    public interface IGBS_oGetProjectInvariants {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGBS_oGetProjectInvariants/GBS_oGetProjectInvariants", ReplyAction="http://tempuri.org/IGBS_oGetProjectInvariants/GBS_oGetProjectInvariantsResponse")]
        bool GBS_oGetProjectInvariants(string accessToken, string ProjectID, ref string Title, ref string Demo, ref string BuildingTypeIDg, ref string ScheduleID, ref string Latitude, ref string Longitude, ref string WeatherID, ref string ElecCost, ref string FuelCost, ref string CultureInfo, ref string errorInfo, string cultureInfoForMsg);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CEAService.IGBS_oGetResultSettingFiles")]
    public interface IGBS_oGetResultSettingFiles {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGBS_oGetResultSettingFiles/GBS_oGetResultSettingFiles", ReplyAction="http://tempuri.org/IGBS_oGetResultSettingFiles/GBS_oGetResultSettingFilesResponse")]
        bool GBS_oGetResultSettingFiles(string accessToken, string cultureInfo, ref string zippedSettingFiles, ref string errorInfo);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CEAService.IGBS_oGetResultSettingVersion")]
    public interface IGBS_oGetResultSettingVersion {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGBS_oGetResultSettingVersion/GBS_oGetResultSettingVersion", ReplyAction="http://tempuri.org/IGBS_oGetResultSettingVersion/GBS_oGetResultSettingVersionResponse")]
        bool GBS_oGetResultSettingVersion(string accessToken, string cultureInfo, ref string version, ref string errorInfo);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CEAService.IGBS_oGetRunEnergySimulationDialog")]
    public interface IGBS_oGetRunEnergySimulationDialog {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGBS_oGetRunEnergySimulationDialog/GBS_oGetRunEnergySimulationDialog", ReplyAction="http://tempuri.org/IGBS_oGetRunEnergySimulationDialog/GBS_oGetRunEnergySimulationDialogResponse")]
        string GBS_oGetRunEnergySimulationDialog(string accessToken, ref string errorInfo, string culture, int maxBytesInResponse);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CEAService.IGBS_oGetRunEnergySimulationDialogExistingProjectsPage")]
    public interface IGBS_oGetRunEnergySimulationDialogExistingProjectsPage {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGBS_oGetRunEnergySimulationDialogExistingProjectsPage/GBS_oGetRun" +
            "EnergySimulationDialogExistingProjectsPage", ReplyAction="http://tempuri.org/IGBS_oGetRunEnergySimulationDialogExistingProjectsPage/GBS_oGetRun" +
            "EnergySimulationDialogExistingProjectsPageResponse")]
        string GBS_oGetRunEnergySimulationDialogExistingProjectsPage(string accessToken, ref string errorInfo, string culture, int nToSkip, int maxBytesInResponse);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CEAService.IGBS_oGetRunEnergySimulationDialogUtilityDataPage")]
    public interface IGBS_oGetRunEnergySimulationDialogUtilityDataPage {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGBS_oGetRunEnergySimulationDialogUtilityDataPage/GBS_oGetRunEner" +
            "gySimulationDialogUtilityDataPage", ReplyAction="http://tempuri.org/IGBS_oGetRunEnergySimulationDialogUtilityDataPage/GBS_oGetRunEner" +
            "gySimulationDialogUtilityDataPageResponse")]
        string GBS_oGetRunEnergySimulationDialogUtilityDataPage(string accessToken, ref string errorInfo, string culture, int nToSkip, int projectId, int maxBytesInResponse);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CEAService.IGBS_oGetRunStatus")]
    public interface IGBS_oGetRunStatus {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGBS_oGetRunStatus/GBS_oGetRunStatus", ReplyAction="http://tempuri.org/IGBS_oGetRunStatus/GBS_oGetRunStatusResponse")]
        string GBS_oGetRunStatus(string accessToken, string RunID, string cultureInfoForMsg);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CEAService.IGBS_oGetVersionFiles")]
    public interface IGBS_oGetVersionFiles {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGBS_oGetVersionFiles/GBS_oGetVersionFiles", ReplyAction="http://tempuri.org/IGBS_oGetVersionFiles/GBS_oGetVersionFilesResponse")]
        string GBS_oGetVersionFiles(string identifier, ref string errorInfo);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CEAService.IGBS_oListProjects")]
    public interface IGBS_oListProjects {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGBS_oListProjects/GBS_oListProjects", ReplyAction="http://tempuri.org/IGBS_oListProjects/GBS_oListProjectsResponse")]
        string GBS_oListProjects(string accessToken);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CEAService.IGBS_oListRuns")]
    public interface IGBS_oListRuns {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGBS_oListRuns/GBS_oListRuns", ReplyAction="http://tempuri.org/IGBS_oListRuns/GBS_oListRunsResponse")]
        string GBS_oListRuns(string accessToken, int projectId);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CEAService.IGBS_oNewRun")]
    public interface IGBS_oNewRun {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGBS_oNewRun/GBS_oNewRun", ReplyAction="http://tempuri.org/IGBS_oNewRun/GBS_oNewRunResponse")]
        string GBS_oNewRun(string accessToken, string title, int projectId, string zegbXML, ref int runID);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CEAService.IGBS_oNewRunWithUtilityData")]
    public interface IGBS_oNewRunWithUtilityData {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGBS_oNewRunWithUtilityData/GBS_oNewRunWithUtilityData", ReplyAction="http://tempuri.org/IGBS_oNewRunWithUtilityData/GBS_oNewRunWithUtilityDataResponse")]
        string GBS_oNewRunWithUtilityData(string accessToken, string title, int projectId, string zegbXML, string utilityBillId, ref int runId);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CEAService.IGBS_oRenameProject")]
    public interface IGBS_oRenameProject {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGBS_oRenameProject/GBS_oRenameProject", ReplyAction="http://tempuri.org/IGBS_oRenameProject/GBS_oRenameProjectResponse")]
        bool GBS_oRenameProject(string accessToken, string ProjectID, string NewTitle, ref string errorInfo, string cultureInfoForMsg);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CEAService.IGBS_oRenameRun")]
    public interface IGBS_oRenameRun {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGBS_oRenameRun/GBS_oRenameRun", ReplyAction="http://tempuri.org/IGBS_oRenameRun/GBS_oRenameRunResponse")]
        bool GBS_oRenameRun(string accessToken, string RunID, string NewTitle, ref string errorInfo, string cultureInfoForMsg);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CEAService.IGBS_oUpdateProjectHVACSystemByID")]
    public interface IGBS_oUpdateProjectHVACSystemByID {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGBS_oUpdateProjectHVACSystemByID/GBS_oUpdateProjectHVACSystemByID", ReplyAction="http://tempuri.org/IGBS_oUpdateProjectHVACSystemByID/GBS_oUpdateProjectHVACSystemByIDResponse")]
        bool GBS_oUpdateProjectHVACSystemByID(string accessToken, string ProjectID, string HVACID, ref string errorInfo, string cultureInfoForMsg);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CEAService.IGBS_oUploadFiles")]
    public interface IGBS_oUploadFiles {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IGBS_oUploadFiles/GBS_oUploadFiles", ReplyAction="http://tempuri.org/IGBS_oUploadFiles/GBS_oUploadFilesResponse")]
        bool GBS_oUploadFiles(string accessToken, int runId, string zipFile, ref string errorInfo, string cultureInfoForMsg);
    }
}
