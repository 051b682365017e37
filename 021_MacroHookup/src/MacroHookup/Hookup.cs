/*
 * Base class for the application and document hookups. It owns a dictionary of Module objects
 * keyed by module name, a native HookupData block, and the hookup folder whose subfolders the
 * subclasses turn into modules. Public operations look a module up by name and delegate to it,
 * returning false instead of throwing on failed lookups and caught exceptions. Modules are built
 * lazily: HasModules and HookupMgr.GetHookup call InitializeModules while AreModulesInitialized is
 * false. GetHookupData refreshes the native block from managed state before returning it, and
 * disposal frees that block.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MacroHookup
{
    public abstract partial class Hookup : IDisposable
    {
        /// <summary>
        /// Host supplied by the caller; UpdateHookupData treats a UIDocument as a document host and
        /// anything else as the application.
        /// </summary>
        protected object m_hostObject = null;
        /// <summary>
        /// m_dicModules: stored current modules in current addin,
        /// key: Module name
        /// value: Modules assocaited with the hookup
        /// </summary>
        protected Dictionary<string, Module> m_dicModules = null;
        protected IServiceProvider m_serviceProvider = null;
        /// <summary>
        /// Folder store current hookup modules
        /// </summary>
        protected string m_hookupFolder = null;
        /// <summary>
        /// For disable all modules of this Hookup
        /// </summary>
        protected bool m_isEnabled = true;
        /// <summary>
        /// For disable all edit functions of this Hookup
        /// </summary>
        protected bool m_isEditEnabled = true;
        /// <summary>
        /// Set by the subclasses' InitializeModules; while it is false, HasModules and
        /// HookupMgr.GetHookup build the modules.
        /// </summary>
        protected bool m_areModulesInitialized = false;
        /// <summary>
        /// Native block from HookupData.Create in the constructor; FinalizeInstance frees it and
        /// sets the field to null.
        /// </summary>
        unsafe protected HookupData* m_pHookupData = null;
        #region Properties
        public abstract bool IsApp { get; }
        public object HostObject
        {
            get { return m_hostObject; }
        }
        public IServiceProvider ServiceProvider
        {
            get { return m_serviceProvider; }
        }
        public string HookupFolder
        {
            get { return m_hookupFolder; }
        }
        public bool IsEnabled
        {
            get { return m_isEnabled; }
        }
        public bool IsEditEnabled
        {
            get{return m_isEditEnabled;}
            set{m_isEditEnabled = value;}
        }
        /// <summary>
        /// True for the application hookup; a document hookup is compared with the manager's
        /// active-document hookup, and that lookup can initialize the active hookup's modules as a
        /// side effect.
        /// </summary>
        public bool IsApplicationOrAcitveDoc 
        {
            get{return (IsApp|| (this == MacroHookup.HookupMgr.GetInstance().GetHookupOfActiveDocument()));}
        }
        public bool AreModulesInitialized
        {
            get { return m_areModulesInitialized; }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Returns null for an unknown name; a null name makes TryGetValue throw
        /// ArgumentNullException.
        /// </summary>
        internal Module GetModule(string moduleName)
        {
            Module module = null; 
            m_dicModules.TryGetValue(moduleName, out module);
            return module;
        }
        /// <summary>
        /// Set all managed hookup information for native code
        /// </summary>
        protected virtual unsafe void UpdateHookupData()
        {
            // Every field is overwritten on each call, so the native side sees the current
            // enabled, edit and active-document state; the name is the document title for a
            // UIDocument host and "Application" otherwise.
            HookupData.Fields data = HookupData.Of(m_pHookupData);
            Autodesk.Revit.UI.UIDocument uidoc = m_hostObject as Autodesk.Revit.UI.UIDocument;
            data.Name = (null != uidoc) ? uidoc.Document.Title : "Application";
            data.HostObject = m_hostObject;
            data.IsApp = IsApp;
            data.IsEnabled = m_isEnabled;
            data.IsEditEnabled = m_isEditEnabled;
            data.IsApplicationOrActiveDoc = IsApplicationOrAcitveDoc;
        }
        /// <summary>
        /// Returns false without calling the module when it is null or the macro name is null or
        /// empty; bExecute chooses between running the macro and stepping into it.
        /// </summary>
        protected virtual bool ExecuteOrStepIntoMacro(bool bExecute, Module module, string macroName)
        {
            if (module != null && (!string.IsNullOrEmpty(macroName)))
            {
                if (bExecute)
                {
                    return module.ExecuteMacro(macroName);
                }
                return module.StepintoMacro(macroName);
            }
            return false;
        }
        /// <summary>
        /// Initialize hookup modules
        /// </summary>
        internal abstract void InitializeModules();
        internal abstract unsafe ADocument* getADocument();
        public virtual void updateModulesWithIDEOpened()
        {
        }
        /// <summary>
        /// Skipped entirely until modules exist and the hookup is enabled; otherwise each module
        /// gets ReloadAddIn(false).
        /// </summary>
        public virtual void ReloadModulesIfNeeded()
        {
            if (m_areModulesInitialized && m_isEnabled)
            {
                foreach (Module module in m_dicModules.Values)
                {
                    module.ReloadAddIn(false);
                }
            }
        }
        /// <summary>
        /// The entry is removed before the module is touched. For an unknown name Remove does
        /// nothing, reading ModuleFolder from the null module throws, and the catch turns that into
        /// false. A failure after Dispose also returns false, although the entry is already gone.
        /// </summary>
        public virtual bool DeleteModule(string moduleName)
        {
            try
            {
                Module module = GetModule(moduleName);
                m_dicModules.Remove(moduleName);
                //save folder info for further operation
                string removedModuleFolder = module.ModuleFolder;
                //user deletes module(folder), release resources
                module.Dispose();
                //retry deleting the hookup module folder since IDE may still hold some files
                Module1.DeleteDirectoryWithRetry(removedModuleFolder, 10);
                return true;
            }
            catch (System.Exception)
            {
            }
            return false;
        }
        /// <summary>
        /// A name already present makes Add throw, which is caught and reported as false after the
        /// Module constructor has already run.
        /// </summary>
        public virtual bool NewModule(string moduleName, ModuleType moduleType, bool isDBModule, string moduleDesc)
        {
            try
            {
                Module module = new Module(this, moduleName, moduleType, isDBModule, moduleDesc);
                m_dicModules.Add(moduleName, module);
                return true;
            }
            catch (System.Exception)
            {
            }
            return false;
        }
        public virtual bool EditModule(string moduleName)
        {
            try
            {
                Module module = GetModule(moduleName);
                if (module == null)
                {
                    return false;
                }
                return module.EditModule();
            }
            catch (System.Exception)
            {
            }
            return false;
        }
        public virtual bool SetModuleProperties(string oldModuleName, string newModuleDesc)
        {
            try
            {
                Module module = GetModule(oldModuleName);
                if (module == null)
                {
                    return false;
                }
                return module.SetModuleProperties(newModuleDesc);
            }
            catch (System.Exception)
            {
            }
            return false;
        }
        public virtual bool EditMacro(string moduleName, string macroName)
        {
            try
            {
                Module module = GetModule(moduleName);
                if (module == null)
                {
                    return false;
                }
                return module.EditMacro(macroName);
            }
            catch (System.Exception)
            {
            }
            return false;
        }
        public virtual bool NewMacro(string moduleName, string macroName, string macroDesc)
        {
            try
            {
                Module module = GetModule(moduleName);
                if (module == null)
                {
                    return false;
                }
                return module.NewMacro(macroName, macroDesc);                
            }
            catch (System.Exception)
            {
            }
            return false;
        }
        public virtual bool DeleteMacro(string moduleName, string macroName)
        {
            try
            {
                Module module = GetModule(moduleName);
                if (module == null)
                {
                    return false;
                }
                return module.DeleteMacro(macroName);
            }
            catch (System.Exception)
            {
            }
            return false;
        }
        public virtual bool SetMacroProperties(string moduleName, string oldMacroName, string newMacroDesc)
        {
            try
            {
                Module module = GetModule(moduleName);
                if (module == null)
                {
                    return false;
                }
                return module.SetMacroProperties(oldMacroName, newMacroDesc);
            }
            catch (System.Exception)
            {
            }
            return false;
        }
        /// <summary>
        /// Refreshes the native block first so callers get current values; the pointer stays owned
        /// by this hookup.
        /// </summary>
        unsafe public HookupData* GetHookupData()
        {
            UpdateHookupData();            
            return m_pHookupData;
        }
        /// <summary>
        /// Always returns true and reports the outcome through userInputStatus; the checks run in
        /// the order length, identifier validity, then a case-insensitive duplicate test, and the
        /// first failure decides the status.
        /// </summary>
        unsafe public bool CheckUserInputForModuleName(string inputModuleName, bool isCSharp, UserInputStatus* userInputStatus)
        {
            int moduleNameLength = inputModuleName.Length;
            // Worked example: with a 100-character hookup folder, a 17-character name gives 100 +
            // 68 + 91 = 259 and passes, while an 18-character name gives 263 and is reported as
            // too long.
            if (m_hookupFolder.Length + moduleNameLength * 4 + 91 > 260)
            {               
                *userInputStatus = UserInputStatus.MODULE_FILE_PATH_TOOLONG;
                return true;
            }

            if (!Module1.IsValidIdentifier2(inputModuleName, isCSharp))
            {
                *userInputStatus = UserInputStatus.NAME_INVALID;
                return true;
            }
            // OrdinalIgnoreCase rejects a name that differs from an existing one only by letter
            // case, such as 'Tools' against 'tools'.
            foreach (string moduleName in m_dicModules.Keys)
            {
                if (0 == string.Compare(moduleName,
                    inputModuleName, StringComparison.OrdinalIgnoreCase))
                {
                    *userInputStatus = UserInputStatus.NAME_EXISTED;
                    return true;
                }
            }
            *userInputStatus = UserInputStatus.NORMAL;
            return true;
        }
        /// <summary>
        /// Returns false and leaves userInputStatus untouched when the module is not found;
        /// otherwise it returns true with the status set.
        /// </summary>
        unsafe public bool CheckUserInputForMacroName(string moduleName, string inputMacroName, UserInputStatus* userInputStatus)
        {
            Module module = null;
            m_dicModules.TryGetValue(moduleName, out module);
            if (module != null)
            {
                bool isCSharp = false;
                // Only a ModuleType.CS module is checked against C# identifier rules; every other
                // type uses the non-C# rules.
                if (module.ModuleType == ModuleType.CS)
                {
                    isCSharp = true;
                }
                if (!Module1.IsValidIdentifier2(inputMacroName, isCSharp))
                {
                    *userInputStatus = UserInputStatus.NAME_INVALID;
                    return true;
                }

                if (module.IsMacroNameExisted(inputMacroName))
                {
                    *userInputStatus = UserInputStatus.NAME_EXISTED;
                    return true;
                }
                *userInputStatus = UserInputStatus.NORMAL;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Empty in this class, so calls made through a hookup that does not override it have no
        /// effect.
        /// </summary>
        public virtual void SetModifiedFlag()
        {
        }
        #endregion
        #region Initialization
        #endregion
        #region IDisposable Members
        /// <summary>
        /// Both paths end in this class's private FinalizeInstance; the subclasses' overrides call
        /// this after releasing their own modules.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            if (disposing)
            {
                DestroyInstance();
                return;
            }
            FinalizeInstance();
        }
        /// <summary>
        /// Calls the virtual Dispose(true), so a subclass override runs first and reaches this
        /// class through base.Dispose.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void DestroyInstance()
        {
            this.FinalizeInstance();
        }        
        #endregion
        #region Hookup data
        protected unsafe Hookup(object hostObject, string hookupFolder)
        {
            m_hostObject = hostObject;
            m_hookupFolder = hookupFolder;
            m_dicModules = new Dictionary<string, Module>();
            m_pHookupData = HookupData.Create();
        }
        /// <summary>
        /// Refreshes each module's data and appends its pointer to the list behind moduleDatas in
        /// dictionary enumeration order; entries already in the list are kept.
        /// </summary>
        unsafe public void GetModuleDatas(ModuleDataBuffer* moduleDatas)
        {
            List<IntPtr> datas = ModuleDataBuffer.Of(moduleDatas);
            foreach (Module module in m_dicModules.Values)
            {
                module.UpdateModuleData();
                datas.Add((IntPtr)module.GetModuleData());
            }
        }
        /// <summary>
        /// Reading this property may build the modules, which scans the hookup folder.
        /// </summary>
        internal bool HasModules
        {
            get
            {
                if (!m_areModulesInitialized)
                {
                    InitializeModules();
                }
                return m_dicModules.Count > 0;
            }
        }
        /// <summary>
        /// Run a macro of a module (the dialog's Run) or step into it in the IDE (the dialog's Step Into)
        /// </summary>
        public bool ExecuteMacro(string moduleName, string macroName)
        {
            // When the hookup is disabled, the && stops before GetModule, so nothing is looked up
            // or run.
            return m_isEnabled && ExecuteOrStepIntoMacro(true, GetModule(moduleName), macroName);
        }
        public bool StepIntoMacro(string moduleName, string macroName)
        {
            return m_isEnabled && ExecuteOrStepIntoMacro(false, GetModule(moduleName), macroName);
        }
        private unsafe void FinalizeInstance()
        {
            NativeBlock.Free(m_pHookupData);
            m_pHookupData = null;
        }
        #endregion
    }
}
