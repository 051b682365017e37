/*
 * Drives one module's macro project in an IDE object (SharpDevelopIDE): it opens and closes the
 * IDE, builds the add-in, saves the project and runs a macro under the debugger. IDE events reach
 * the On* methods through a DesignTimeEventHandlerWrapper. OpenIDE subscribes those handlers once
 * for each new IDE instance, and the build handlers are taken off while a registered debug host
 * runs a macro. Two statics shared by every instance record which instance, if any, is the current
 * debug host, so StepIntoMacro refuses to start a second session. A step-into needs a successful
 * build before the debugger starts; OnDebugStarting then signals the auto-reset event that lets
 * the debug callback run the macro.
 */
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
        /// <summary>
        /// True while the build-started and build-finished handlers are subscribed on the current
        /// IDE. It guards against subscribing them twice, which would run OnBuildStarted and
        /// OnBuildFinished twice for each build.
        /// </summary>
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
        /// <summary>
        /// Only OnDebugStarting sets this, when a step-into is pending. The debug callback in
        /// StepIntoMacro consumes it without blocking; because the event resets itself, each signal
        /// lets the macro run at most once.
        /// </summary>
        private AutoResetEvent m_autoEvent;
        private ISharpDeveopIDE m_sdIDE;
        private DesignTimeEventHandlerWrapper m_sdIDEEventHandlerWrapper;
        private ProjectInfo m_projectInfo;

        /// <summary>
        /// Shared by all instances. Together with s_designTimeInDebuging it names the one instance
        /// acting as debug host. RegisterAsDebugHost sets both, UnregisterAsDebugHost clears both,
        /// and CorrectDebugingMarkError repairs them when the host's IDE is no longer debugging.
        /// </summary>
        private static bool s_isInDebuging = false;
        private static DesignTime s_designTimeInDebuging = null;
        /// <summary>
        /// Every constructed instance is added here and removed again by DisposeImp.
        /// </summary>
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
            // Closes the IDE first if its project file has been deleted, but keeps an IDE that is
            // debugging. With no IDE the answer is false.
            get { this.DisposeIDEIfInvalid(true); return ((this.m_sdIDE == null) ? false : ((bool)this.m_sdIDE.IsDebugging)); }
        }

        public bool IsIDEVisible
        {
            get { bool flag = false; if (this.m_sdIDE != null) { flag = (bool)this.m_sdIDE.Visible; } return flag; }
        }

        /// <summary>
        /// OpenIDE calls this before creating the IDE on the project. It acts only when the project
        /// file exists and is read-only; setting FileAttributes.Normal replaces every attribute,
        /// not just the read-only one.
        /// </summary>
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

        /// <summary>
        /// OpenIDE calls this only right after creating a new IDE. It subscribes the IDE-closed and
        /// debug start/stop handlers and turns on the build handlers. The debug and close
        /// subscriptions have no guard flag, so a second call on the same IDE would add them again.
        /// </summary>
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
                // Debugging has started, so the attach phase begun in StepIntoMacro is over.
                m_bInAttaching = false;

                // Another instance already owns the debug-host slot, so its session is left alone
                // and this event is ignored.
                if (s_isInDebuging && (s_designTimeInDebuging != this))
                {
                    return;
                }

                SetCommandEventsBeforeDebugStart(false);
                RegisterAsDebugHost();

                // Only a pending step-into or start-debugging request signals the event. The debug
                // callback in StepIntoMacro checks m_bAttachSucceeded and the signal before it
                // runs the macro.
                if (m_bStepInto || m_bStartDebugging)
                {
                    m_autoEvent.Set();
                    m_bAttachSucceeded = true;
                }
            }
            catch (Exception exp)
            {
                // On failure the pending macro name and step-into flag are cleared, and the
                // exception is not rethrown.
                exception = exp;
                m_macroNameDebug = null;
                m_bStepInto = false;
            }
        }

        public void OnDebugStopping()
        {
            // Acts when no session is marked or when this instance is the marked host, so a stop
            // reported by another instance's IDE does not clear the current host.
            if (!s_isInDebuging || (s_designTimeInDebuging == this))
            {
                if (m_bStepInto)
                {
                    m_bStepInto = false;
                    RemoveBreakpointForStepInto();
                }
                UnregisterAsDebugHost();
                // Switches the project back to Release, undoing the Debug configuration that
                // StepIntoMacro set.
                ChangeActiveConfiguration(false);
            }
        }

        public void OnBuildStarted()
        {
            if (this.m_sdIDE != null)
            {
                // The relative output path resolves from the project folder Source\<name>\ to the
                // module's Addin folder. For module Mod1 in folder F, the build writes
                // F\Addin\Mod1.dll, which is the path Module.AddInPath names.
                this.m_sdIDE.SetProperty("OutputPath", "..\\..\\Addin\\");
                this.m_sdIDE.SetProperty("AssemblyName", this.m_module.ModuleName);
            }
            // Old symbol files are removed before every build; this needs the module's AddInPath
            // to be set.
            this.DeletePDBFiles();
        }

        public void OnIDEClosed()
        {
            // Only drops the reference, because the IDE has reported that it closed. The next
            // OpenIDE creates a new IDE.
            this.m_sdIDE = null;
        }

        public void ShowIde(bool visible)
        {
            if (this.m_sdIDE != null)
            {
                this.m_sdIDE.Visible = visible;
            }
        }

        /// <summary>
        /// Clears both shared debug markers, whichever instance holds them.
        /// </summary>
        public void UnregisterAsDebugHost()
        {
            this.m_isDebugHostRegistered = false;
            s_designTimeInDebuging = null;
            s_isInDebuging = false;
            this.SetCommandEventsBeforeDebugStart(true);
        }

        public void DeletePDBFiles()
        {
            // For Mod1 in folder F this is F\Addin. Every .pdb file below it, subfolders included,
            // is deleted through Module1.DeleteFileWithRetry; a missing folder leaves nothing to
            // do.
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
                // IsDirty is read before SaveAll, so the module is marked MODIFIED only when the
                // IDE held unsaved edits. The dialog is refreshed only in that case, and only if
                // the caller asked.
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
            // Build handlers are taken off only when this instance is the registered debug host. A
            // build that finishes while the macro runs therefore does not reach OnBuildFinished
            // and does not reload the add-in during the call. AfterMacroExecute subscribes them
            // again.
            if (this.m_isDebugHostRegistered)
            {
                this.SetEventsExceptDebugRelated(false);
            }
        }

        public void AfterMacroExecute()
        {
            // Subscribes again without any condition; the guard flag in
            // SetEventsExceptDebugRelated makes this do nothing when the handlers were never
            // removed.
            this.SetEventsExceptDebugRelated(true);
        }

        /// <summary>
        /// Only tracks a flag; no event subscription is touched here.
        /// </summary>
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
            // Without an IDE there is nothing to subscribe to, and the flag is left as it is.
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

        /// <summary>
        /// Repairs a stale mark. When debugging is flagged but no host is recorded, or the host's
        /// IDE is no longer debugging (for example it was closed and its field nulled), the flag
        /// and host are cleared so a new session can start.
        /// </summary>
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

        /// <summary>
        /// Removes the instance from the shared list and closes its IDE.
        /// Module.UnloadAndDisposeDesignTime calls this and then drops its reference.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        #endregion

        /// <summary>
        /// Reusing the instance after this is not supported, because OpenIDE's event subscription
        /// goes through the wrapper that is nulled here.
        /// </summary>
        private void DisposeImp()
        {
            s_listDesignTime.Remove(this);
            this.DisposeIDE();
            this.m_sdIDEEventHandlerWrapper = null;
            this.m_projectInfo = null;
        }

        // Constructor, IDE and debugging

        public DesignTime(Module module)
        {
            // Paths come from the module. For Mod1 in folder F the project is
            // F\Source\Mod1\Mod1.csproj and m_sourceFolder is F\Source\Mod1. The IDE itself is
            // created later, by OpenIDE.
            this.m_module = module;
            this.m_macroProjectPath = module.ProjectFileName;
            this.m_sourceFolder = Path.GetDirectoryName(this.m_macroProjectPath);
            // Starts unsignalled; only OnDebugStarting sets it.
            this.m_autoEvent = new AutoResetEvent(false);
            this.m_sdIDEEventHandlerWrapper = new DesignTimeEventHandlerWrapper(this);
            s_listDesignTime.Add(this);
        }

        /// <summary>
        /// Open the module's project in the IDE (hidden when the macro manager only builds it)
        /// </summary>
        public void OpenIDE(bool visible)
        {
            // An IDE whose project file has disappeared is closed here even while it is debugging,
            // and a new one is then opened on the same path.
            this.DisposeIDEIfInvalid(false);
            if (this.m_sdIDE == null)
            {
                this.MakeProjectFileWritable();
                this.m_sdIDE = new SharpDevelopIDE(this.m_macroProjectPath);
                this.m_projectInfo = new ProjectInfo(this.m_macroProjectPath);
                // A new IDE has no build handlers yet, so the guard flag is reset before
                // ProcessExtraCmds subscribes them.
                this.m_bActiveEventsExceptDebugRelated = false;
                this.ProcessExtraCmds();
            }
            if (visible)
            {
                this.ShowIde(true);
            }
        }

        /// <summary>
        /// Opens the IDE hidden if needed, then builds. The returned value is
        /// m_bLastBuildSucceeded, which OnBuildFinished writes when the IDE reports the end of a
        /// build, so it is the result of the last finished build at the moment Build returns.
        /// </summary>
        public bool Build()
        {
            this.OpenIDE(false);
            this.m_isInProgramBuild = true;
            this.m_sdIDE.Build();
            return this.m_bLastBuildSucceeded;
        }

        public void OnBuildFinished(bool success)
        {
            // Runs from the IDE's build-finished event, both for builds started by Build and for
            // builds started inside the IDE.
            this.m_bLastBuildSucceeded = success;
            this.m_isInProgramBuild = false;
            if (success)
            {
                // On success the module is marked NORMAL and its add-in is reloaded from the new
                // dll. IsNeedReload has to be set first, because ReloadAddIn does nothing without
                // it.
                this.m_module.ModuleStatus = ModuleStatus.Enum.NORMAL;
                this.m_module.IsNeedReload = true;
                this.m_module.ReloadAddIn(false);
            }
            else
            {
                // On failure the add-in already loaded, if any, stays as it was.
                this.m_module.ModuleStatus = ModuleStatus.Enum.BUILD_FAILED;
            }
            HookupMgr.GetInstance().UpdateDialog();
        }

        public bool StepIntoMacro(string macroName)
        {
            // Stale debug marks are cleared first, so an IDE closed in the middle of a session
            // does not block a new step-into.
            CorrectDebugingMarkError();
            // Only one debug session is allowed across all instances; a second request returns
            // false without opening anything.
            if (s_isInDebuging)
            {
                return false;
            }
            this.OpenIDE(true);
            // Flags and the macro name are reset before the build, so values left by an earlier
            // attempt cannot carry into this one.
            this.m_bStepInto = true;
            this.m_bStepIntoRetVal = false;
            this.m_bAttachSucceeded = false;
            this.m_macroNameDebug = macroName;
            // The Debug configuration is set before building. Both the failure branch and
            // OnDebugStopping switch back to Release.
            this.ChangeActiveConfiguration(true);
            if (!this.Build())
            {
                this.m_bStepInto = false;
                this.ChangeActiveConfiguration(false);
                return false;
            }
            this.m_bInAttaching = true;
            // The callback runs the macro only if OnDebugStarting marked the attach as succeeded
            // and its signal is still pending. WaitOne(0) consumes that signal without blocking,
            // so one debug start runs the macro at most once.
            this.m_sdIDE.Debug(delegate
            {
                if (this.m_bAttachSucceeded && this.m_autoEvent.WaitOne(0))
                {
                    this.m_bStepIntoRetVal = this.m_module.ExecuteMacro(macroName);
                }
            });
            // This is whatever the callback stored; it stays false when the callback skipped the
            // macro or the macro failed.
            return this.m_bStepIntoRetVal;
        }

        /// <summary>
        /// Clears stale marks first, then stops the session of the registered host. Nothing happens
        /// when no host has an open IDE.
        /// </summary>
        public static void StopDebugging()
        {
            CorrectDebugingMarkError();
            if (s_isInDebuging && (s_designTimeInDebuging != null) && (s_designTimeInDebuging.m_sdIDE != null))
            {
                s_designTimeInDebuging.m_sdIDE.StopDebugging();
            }
        }

        public void RegisterAsDebugHost()
        {
            this.m_isDebugHostRegistered = true;
            s_designTimeInDebuging = this;
            s_isInDebuging = true;
        }

        private void RemoveBreakpointForStepInto()
        {
            this.m_macroNameDebug = null;
        }

        /// <summary>
        /// Sets the project's Configuration property; without an open IDE nothing changes.
        /// </summary>
        private void ChangeActiveConfiguration(bool debug)
        {
            if (this.m_sdIDE != null)
            {
                this.m_sdIDE.SetProperty("Configuration", debug ? "Debug" : "Release");
            }
        }

        private void DisposeIDEIfInvalid(bool keepWhileDebugging)
        {
            // the module's project is gone (module deleted): the IDE has nothing to show
            if ((this.m_sdIDE != null) && !File.Exists(this.m_macroProjectPath) && !(keepWhileDebugging && this.m_sdIDE.IsDebugging))
            {
                this.DisposeIDE();
            }
        }

        /// <summary>
        /// The field is cleared before Close, so members that test m_sdIDE see no IDE while it
        /// closes and afterward. A second call finds null and does nothing.
        /// </summary>
        public void DisposeIDE()
        {
            if (this.m_sdIDE != null)
            {
                ISharpDeveopIDE ide = this.m_sdIDE;
                this.m_sdIDE = null;
                ide.Close();
            }
        }
    }
}
