namespace MacroHookup
{
    using Autodesk.Revit.DB.Macros;
    using SDACommon;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Threading;

    public partial class DesignTime : IDisposable
    {
        // Fields
        private bool m_bActiveCommandEventsBeforeDebugStart;
        private bool m_bActiveEventsExceptDebugRelated;
        private bool m_bAttachSucceeded;
        private bool m_bInAttaching;
        private bool m_bLastBuildSucceeded;
        private bool m_bStartDebugging;
        private bool m_bStepInto;
        private bool m_bStepIntoRetVal;
        private bool m_bUserActionRename;
        private string m_currentHostId;
        private bool m_isDebugHostRegistered;
        private bool m_isInProgramBuild;
        private string m_hostDebugUri;
        private string m_macroProjectPath;
        private string m_solutionFilePath;
        private string m_macroNameDebug;
        private Module m_module;
        private string m_sourceFolder;
        private string m_macroTemplatePath;
        private AutoResetEvent m_autoEvent;
        private ISharpDeveopIDE m_sdIDE;
        private DesignTimeEventHandlerWrapper m_sdIDEEventHandlerWrapper;
        private ProjectInfo m_projectInfo;

        private static bool s_isInDebuging = false;
        private static DesignTime s_designTimeInDebuging = null;
        private static List<DesignTime> s_listDesignTime = new List<DesignTime>();

        // Properties
        public bool UserActionRename
        {
           set { this.m_bUserActionRename = value; }
        }

        public ISharpDeveopIDE SharpDevelopIDE
        {
            get { return this.m_sdIDE; }
        }

        public bool IsInDebuging
        {
            get { this.DisposeIDEIfInvalid(true); return ((this.m_sdIDE == null) ? false : ((bool)this.m_sdIDE.IsDebugging)); }
        }

        public bool IsIDEVisible
        {
            get { bool flag = false; if (this.m_sdIDE != null) { flag = (bool)this.m_sdIDE.Visible; } return flag; }
        }

        private void MakeProjectFileWritable()
        {
            if (File.Exists(this.m_macroProjectPath))
            {
                if ((File.GetAttributes(this.m_macroProjectPath) & FileAttributes.ReadOnly) != (FileAttributes) 0)
                {
                    File.SetAttributes(this.m_macroProjectPath, FileAttributes.Normal);
                }
            }
        }

        private void ProcessExtraCmds()
        {
            if (this.m_sdIDE != null)
            {
                this.m_sdIDEEventHandlerWrapper.AddIDEClosedEvent();
                this.m_sdIDEEventHandlerWrapper.AddDebugStartingEvent();
                this.m_sdIDEEventHandlerWrapper.AddDebugStoppedEvent();
                this.SetEventsExceptDebugRelated(true);
                this.SetCommandEventsBeforeDebugStart(true);
            }
        }

        public void OnDebugStarting()
        {
            Exception exception = null;

            try
            {
                m_bInAttaching = false;

                if (s_isInDebuging && (s_designTimeInDebuging != this))
                {
                    return;
                }

                SetCommandEventsBeforeDebugStart(false);
                RegisterAsDebugHost();

                if (m_bStepInto || m_bStartDebugging)
                {
                    m_autoEvent.Set();
                    m_bAttachSucceeded = true;
                }
            }
            catch (Exception exp)
            {
                exception = exp;
                m_macroNameDebug = null;
                m_bStepInto = false;
            }
        }

        public void OnDebugStopping()
        {
            if (!s_isInDebuging || (s_designTimeInDebuging == this))
            {
                if (m_bStepInto)
                {
                    m_bStepInto = false;
                    RemoveBreakpointForStepInto();
                }
                UnregisterAsDebugHost();
                ChangeActiveConfiguration(false);
            }
        }

        public void OnBuildStarted()
        {
            if (this.m_sdIDE != null)
            {
                this.m_sdIDE.SetProperty("OutputPath", "..\\..\\Addin\\");
                this.m_sdIDE.SetProperty("AssemblyName", this.m_module.ModuleName);
            }
            this.DeletePDBFiles();
        }

        public void OnIDEClosed()
        {
            this.m_sdIDE = null;
        }

        public void ShowIde(bool visible)
        {
            if (this.m_sdIDE != null)
            {
                this.m_sdIDE.Visible = visible;
            }
        }

        public void UnregisterAsDebugHost()
        {
            this.m_isDebugHostRegistered = false;
            s_designTimeInDebuging = null;
            s_isInDebuging = false;
            this.SetCommandEventsBeforeDebugStart(true);
        }

        public void DeletePDBFiles()
        {
            string directoryName = Path.GetDirectoryName(this.m_module.AddInPath);
            if (Directory.Exists(directoryName))
            {
                string[] files = Directory.GetFiles(directoryName, "*.pdb", SearchOption.AllDirectories);
                int index = 0;
                if (0 < files.Length)
                {
                    do
                    {
                        Module1.DeleteFileWithRetry(files[index], 10);
                        index++;
                    }
                    while (index < files.Length);
                }
            }
        }

        public void SaveCurrentMacroProject(bool changeModuleStauts, bool updateDialog)
        {
            if (this.m_sdIDE != null)
            {
                if (changeModuleStauts && this.m_sdIDE.IsDirty)
                {
                    this.m_module.ModuleStatus = ModuleStatus.Enum.MODIFIED;
                    if (updateDialog)
                    {
                        HookupMgr.GetInstance().UpdateDialog();
                    }
                }
                this.m_sdIDE.SaveAll();
            }
        }

        public void BeforeMacroExecute()
        {
            if (this.m_isDebugHostRegistered)
            {
                this.SetEventsExceptDebugRelated(false);
            }
        }

        public void AfterMacroExecute()
        {
            this.SetEventsExceptDebugRelated(true);
        }

        private void SetCommandEventsBeforeDebugStart(bool bEnable)
        {
            if (bEnable)
            {
                if (!this.m_bActiveCommandEventsBeforeDebugStart)
                {
                    this.m_bActiveCommandEventsBeforeDebugStart = true;
                }
            }
            else
            {
                this.m_bActiveCommandEventsBeforeDebugStart = false;
            }
        }

        private void SetEventsExceptDebugRelated(bool bEnable)
        {
            if (this.m_sdIDE != null)
            {
                if (bEnable)
                {
                    if (!this.m_bActiveEventsExceptDebugRelated)
                    {
                        this.m_sdIDEEventHandlerWrapper.AddBuildStartedEvent();
                        this.m_sdIDEEventHandlerWrapper.AddBuildFinishedEvent();
                        this.m_bActiveEventsExceptDebugRelated = true;
                    }
                }
                else
                {
                    this.m_sdIDEEventHandlerWrapper.RemoveBuildStartedEvent();
                    this.m_sdIDEEventHandlerWrapper.RemoveBuildFinishedEvent();
                    this.m_bActiveEventsExceptDebugRelated = false;
                }
            }
        }

        private static void CorrectDebugingMarkError()
        {
            if (s_isInDebuging)
            {
                if ((s_designTimeInDebuging == null) || !s_designTimeInDebuging.IsInDebuging)
                {
                    if (s_designTimeInDebuging != null)
                    {
                        s_designTimeInDebuging.UnregisterAsDebugHost();
                    }
                    else
                    {
                        s_isInDebuging = false;
                    }
                }
            }
        }

        private bool IsProjectDirty()
        {
            bool flag = this.m_sdIDE.IsDirty;
            return flag;
        }

        #region IDisposable Members

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.DisposeImp();
            }
            else
            {
                this.DisposeImp();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        #endregion

        private void DisposeImp()
        {
            s_listDesignTime.Remove(this);
            this.DisposeIDE();
            this.m_sdIDEEventHandlerWrapper = null;
            this.m_projectInfo = null;
        }
    }
}
