/*
 * Adds per-document behaviour to the hookup, and each edit of a module or macro goes through the
 * same steps. It first passes tryEditModule, which under worksharing requests a checkout through
 * Module1.CheckoutPRF, then calls SetModifiedFlag and delegates to the Module. Whether macros run
 * is read from the document macro option at construction. The document pointer in m_pADoc comes
 * from HookupMgr.AddDocHookup and serves getADocument and the worksharing calls. Disposal releases
 * each module and then deletes the whole hookup folder.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace MacroHookup
{
    public partial class DocHookup : Hookup
    {
        #region Members
        protected List<Module> m_deletedModules = new List<Module>();
        /// <summary>
        /// Native document this hookup serves; it is set once by the constructor and passed to the
        /// worksharing query and checkout calls.
        /// </summary>
        unsafe protected ADocument* m_pADoc = null;
        #endregion
        #region Methods
        /// <summary>
        /// Unlike the base version, nothing here catches exceptions, so one thrown by the lookup
        /// (for example for a null name), the checkout request or the folder deletion reaches the
        /// caller.
        /// </summary>
        public override bool DeleteModule(string moduleName)
        {
            Module module = GetModule(moduleName);
            if (module == null)
            {
                return false;
            }
            if (!tryEditModule(module))
            {
                return false;
            }
            SetModifiedFlag();
            return DeleteModule(module, true);
        }
        /// <summary>
        /// No checkout is requested because the module does not exist yet; a name already in the
        /// dictionary makes Add throw, which returns false without setting the modified flag.
        /// </summary>
        public override bool NewModule(string moduleName, ModuleType moduleType, bool isDBModule, string moduleDesc)
        {
            try
            {
                Module module = new Module(this, moduleName, moduleType, isDBModule, moduleDesc);
                m_dicModules.Add(moduleName, module);
                SetModifiedFlag();
                return true;
            }
            catch (System.Exception)
            {
            }
            return false;
        }
        public override bool EditModule(string moduleName)
        {
            try
            {
                Module module = GetModule(moduleName);
                if (module == null)
                {
                    return false;
                }
                if (!tryEditModule(module))
                {
                    return false;
                }
                // The modified flag is set before the module call, so it stays set even when that
                // call returns false.
                SetModifiedFlag();
                return module.EditModule();
            }
            catch (System.Exception)
            {
            }
            return false;
        }
        public override bool SetModuleProperties(string oldModuleName, string newModuleDesc)
        {
            try
            {
                Module module = GetModule(oldModuleName);
                if (module == null)
                {
                    return false;
                }
                if (!tryEditModule(module))
                {
                    return false;
                }
                SetModifiedFlag();                
                return module.SetModuleProperties(newModuleDesc);
            }
            catch (System.Exception)
            {
            }
            return false;
        }
        public override bool EditMacro(string moduleName, string macroName)
        {
            try
            {
                Module module = GetModule(moduleName);
                if (module == null)
                {
                    return false;
                }
                if (!tryEditModule(module))
                {
                    return false;
                }
                SetModifiedFlag();
                return module.EditMacro(macroName);
            }
            catch (System.Exception)
            {
            }
            return false;
        }
        public override bool NewMacro(string moduleName, string macroName, string macroDesc)
        {
            try
            {                
                Module module = GetModule(moduleName);
                if (module == null)
                {
                    return false;
                }
                if (!tryEditModule(module))
                {
                    return false;
                }
                SetModifiedFlag(); 
                return module.NewMacro(macroName, macroDesc);
            }
            catch (System.Exception)
            {
            }
            return false;
        }
        public override bool DeleteMacro(string moduleName, string macroName)
        {
            try
            {
                Module module = GetModule(moduleName);
                if (module == null)
                {
                    return false;
                }
                if (!tryEditModule(module))
                {
                    return false;
                }
                SetModifiedFlag(); 
                return module.DeleteMacro(macroName);
            }
            catch (System.Exception)
            {
            }
            return false;
        }
        public override bool SetMacroProperties(string moduleName, string oldMacroName, string newMacroDesc)
        {
            try
            {
                Module module = GetModule(moduleName);
                if (module == null)
                {
                    return false;
                }
                if (!tryEditModule(module))
                {
                    return false;
                }
                SetModifiedFlag();  
                return module.SetMacroProperties(oldMacroName, newMacroDesc);
            }
            catch (System.Exception)
            {
            }
            return false;
        }
        /// <summary>
        /// To check modules modified that IDE has opened. 
        /// </summary>
        public override void updateModulesWithIDEOpened()
        {
            foreach (Module module in m_dicModules.Values)
            {
                //if this module is opened by Macro IDE, we should update it's history date exactly
                if (module.IsIDEVisible)
                {
                    //reset history of current module folder to avoid reloading 
                    module.UpdateModuleHistDate();
                    // This runs once per IDE-visible module, so the flag may be set several times
                    // in one pass, and not at all when no module is visible.
                    SetModifiedFlag();
                }
            }
        }
        #endregion
        #region Properties
        public override bool IsApp
        {
            get { return false; }
        }
        #endregion
        #region Helpers
        /// <summary>
        /// Returns false for a null module or a refused checkout; it returns true without any
        /// request when worksharing is off or the module has no macro element.
        /// </summary>
        internal bool tryEditModule(Module module)
        {
            if (module == null)
            {
                return false;
            }
            //checkout write request when worksharing is enabled
            if (isWorksharingEnabled())
            {
                unsafe
                {
                    MacroElement* pMacroElement = module.getMacroElement();
                    if (pMacroElement != null)
                    {
                        //the following set WS check out request for PRFs
                        if (!Module1.CheckoutPRF(m_pADoc, pMacroElement))
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }
        #endregion
        #region Initialization
        /// <summary>
        /// HookupMgr.AddDocHookup builds each instance with a new GUID-named folder under the
        /// DocHookups folder.
        /// </summary>
        internal unsafe DocHookup(ADocument* pADoc, object hostObject, string hookupFolder)
            : base(hostObject, hookupFolder)
        {
            m_pADoc = pADoc;
            // Macros stay enabled for every document macro option except DisableDocumentMacros;
            // the option is read once, so later changes are not seen by this instance.
            m_isEnabled = UIDocumentMacroOptions.Enum.DisableDocumentMacros != Module1.GetDocumentMacroOption(Module1.getOptions());
        }
        /// <summary>
        /// The document's modules, extracted into the hookup folder
        /// </summary>
        internal override void InitializeModules()
        {
            // Set first so that a missing folder still counts as initialized and is not scanned
            // again.
            m_areModulesInitialized = true;
            if (!System.IO.Directory.Exists(m_hookupFolder))
            {
                return;
            }
            foreach (System.IO.DirectoryInfo di in new System.IO.DirectoryInfo(m_hookupFolder).GetDirectories())
            {
                // Each subfolder name becomes a Module; a duplicate ModuleName makes Add throw out
                // of this method.
                Module module = new Module(this, di.Name);
                m_dicModules.Add(module.ModuleName, module);
            }
        }
        internal unsafe bool isWorksharingEnabled()
        {
            return Module1.IsWorksharingEnabled(m_pADoc);
        }
        /// <summary>
        /// Removes the entry before disposing, reading the folder path from the module first; with
        /// deleteFolder false the files stay on disk, and the result is always true.
        /// </summary>
        internal bool DeleteModule(Module module, bool deleteFolder)
        {
            m_dicModules.Remove(module.ModuleName);
            string removedModuleFolder = module.ModuleFolder;
            module.Dispose();
            if (deleteFolder)
            {
                Module1.DeleteDirectoryWithRetry(removedModuleFolder, 10);
            }
            return true;
        }
        #endregion
        internal override unsafe ADocument* getADocument()
        {
            return m_pADoc;
        }

        private void DestroyInstance()
        {
            this.FinalizeInstance();
        }

        /// <summary>
        /// On explicit disposal DestroyInstance runs and the finally block still lets
        /// Hookup.Dispose free the native hookup data if it throws; the other path does the same
        /// through FinalizeInstance.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DestroyInstance();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            try
            {
                FinalizeInstance();
            }
            finally
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Modules are disposed before the deletion, which then removes the whole hookup folder,
        /// including any module folders still in it.
        /// </summary>
        private void FinalizeInstance()
        {
            foreach (Module i in m_dicModules.Values)
            {
                if (i != null)
                {
                    i.Dispose();
                }
            }
            Module1.DeleteDirectoryWithRetry(m_hookupFolder, 10);
        }
    }
}
