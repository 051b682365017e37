using RunEnergySimulationLib.CEAService;


namespace RunEnergySimulationLib.CEAService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GBS_oRenameRunClient : System.ServiceModel.ClientBase<IGBS_oRenameRun>, IGBS_oRenameRun
    {
        
        public GBS_oRenameRunClient()
        {
        }
        
        public GBS_oRenameRunClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public GBS_oRenameRunClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public GBS_oRenameRunClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public GBS_oRenameRunClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public bool GBS_oRenameRun(string accessToken, string RunID, string NewTitle, ref string errorInfo, string cultureInfoForMsg)
        {
            return base.Channel.GBS_oRenameRun(accessToken, RunID, NewTitle, ref errorInfo, cultureInfoForMsg);
        }
    }
        
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class GBS_oGetResultSettingVersionClient : System.ServiceModel.ClientBase<IGBS_oGetResultSettingVersion>, IGBS_oGetResultSettingVersion
    {
        
        public GBS_oGetResultSettingVersionClient()
        {
        }
        
        public GBS_oGetResultSettingVersionClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public GBS_oGetResultSettingVersionClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public GBS_oGetResultSettingVersionClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public GBS_oGetResultSettingVersionClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public bool GBS_oGetResultSettingVersion(string accessToken, string cultureInfo, ref string version, ref string errorInfo)
        {
            return base.Channel.GBS_oGetResultSettingVersion(accessToken, cultureInfo, ref version, ref errorInfo);
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class GBS_oUploadFilesClient : System.ServiceModel.ClientBase<IGBS_oUploadFiles>, IGBS_oUploadFiles
    {
        
        public GBS_oUploadFilesClient()
        {
        }
        
        public GBS_oUploadFilesClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public GBS_oUploadFilesClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public GBS_oUploadFilesClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public GBS_oUploadFilesClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public bool GBS_oUploadFiles(string accessToken, int runId, string zipFile, ref string errorInfo, string cultureInfoForMsg)
        {
            return base.Channel.GBS_oUploadFiles(accessToken, runId, zipFile, ref errorInfo, cultureInfoForMsg);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GBS_oGetLatestCeaVersionClient : System.ServiceModel.ClientBase<IGBS_oGetLatestCeaVersion>, IGBS_oGetLatestCeaVersion
    {
        
        public GBS_oGetLatestCeaVersionClient()
        {
        }
        
        public GBS_oGetLatestCeaVersionClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public GBS_oGetLatestCeaVersionClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public GBS_oGetLatestCeaVersionClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public GBS_oGetLatestCeaVersionClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public string GBS_oGetLatestCeaVersion(string accessToken, string appIdentity, string localeIdentifier, ref string errorInfo)
        {
            return base.Channel.GBS_oGetLatestCeaVersion(accessToken, appIdentity, localeIdentifier, ref errorInfo);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GBS_oGetVersionFilesClient : System.ServiceModel.ClientBase<IGBS_oGetVersionFiles>, IGBS_oGetVersionFiles
    {
        
        public GBS_oGetVersionFilesClient()
        {
        }
        
        public GBS_oGetVersionFilesClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public GBS_oGetVersionFilesClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public GBS_oGetVersionFilesClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public GBS_oGetVersionFilesClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public string GBS_oGetVersionFiles(string identifier, ref string errorInfo)
        {
            return base.Channel.GBS_oGetVersionFiles(identifier, ref errorInfo);
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class GBS_oGetRunEnergySimulationDialogClient : System.ServiceModel.ClientBase<IGBS_oGetRunEnergySimulationDialog>, IGBS_oGetRunEnergySimulationDialog
    {
        
        public GBS_oGetRunEnergySimulationDialogClient()
        {
        }
        
        public GBS_oGetRunEnergySimulationDialogClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public GBS_oGetRunEnergySimulationDialogClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public GBS_oGetRunEnergySimulationDialogClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public GBS_oGetRunEnergySimulationDialogClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public string GBS_oGetRunEnergySimulationDialog(string accessToken, ref string errorInfo, string culture, int maxBytesInResponse)
        {
            return base.Channel.GBS_oGetRunEnergySimulationDialog(accessToken, ref errorInfo, culture, maxBytesInResponse);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GBS_oGetRunEnergySimulationDialogExistingProjectsPageClient : System.ServiceModel.ClientBase<IGBS_oGetRunEnergySimulationDialogExistingProjectsPage>, IGBS_oGetRunEnergySimulationDialogExistingProjectsPage
    {
        
        public GBS_oGetRunEnergySimulationDialogExistingProjectsPageClient()
        {
        }
        
        public GBS_oGetRunEnergySimulationDialogExistingProjectsPageClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public GBS_oGetRunEnergySimulationDialogExistingProjectsPageClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public GBS_oGetRunEnergySimulationDialogExistingProjectsPageClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public GBS_oGetRunEnergySimulationDialogExistingProjectsPageClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public string GBS_oGetRunEnergySimulationDialogExistingProjectsPage(string accessToken, ref string errorInfo, string culture, int nToSkip, int maxBytesInResponse)
        {
            return base.Channel.GBS_oGetRunEnergySimulationDialogExistingProjectsPage(accessToken, ref errorInfo, culture, nToSkip, maxBytesInResponse);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GBS_oGetRunEnergySimulationDialogUtilityDataPageClient : System.ServiceModel.ClientBase<IGBS_oGetRunEnergySimulationDialogUtilityDataPage>, IGBS_oGetRunEnergySimulationDialogUtilityDataPage
    {
        
        public GBS_oGetRunEnergySimulationDialogUtilityDataPageClient()
        {
        }
        
        public GBS_oGetRunEnergySimulationDialogUtilityDataPageClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public GBS_oGetRunEnergySimulationDialogUtilityDataPageClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public GBS_oGetRunEnergySimulationDialogUtilityDataPageClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public GBS_oGetRunEnergySimulationDialogUtilityDataPageClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public string GBS_oGetRunEnergySimulationDialogUtilityDataPage(string accessToken, ref string errorInfo, string culture, int nToSkip, int projectId, int maxBytesInResponse)
        {
            return base.Channel.GBS_oGetRunEnergySimulationDialogUtilityDataPage(accessToken, ref errorInfo, culture, nToSkip, projectId, maxBytesInResponse);
        }
    }
}
