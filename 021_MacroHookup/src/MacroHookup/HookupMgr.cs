/*
 * Keeps the process-wide set of hookups: one application hookup and one document hookup per native
 * document pointer, all created and torn down through a lazily built singleton. A static
 * constructor computes the macros, app and DocHookups folders before any instance exists. The
 * instance constructor creates those folders, tries to take the MacroOpenMe file exclusively, and
 * makes the hookups read-only when another session holds it. GetHookup maps a UIApplication or
 * UIDocument host to its hookup and initializes that hookup's modules before returning it. The
 * manager also stores callbacks for the macro dialog and for reloading modules.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.IO;
using System.Diagnostics;

namespace MacroHookup
{    
    public partial class HookupMgr : IDisposable
    {
        /// <summary>
        /// NORMAL and STARTED_ALREADY are set by the constructor and ChangeMacroStatusIfNeeded;
        /// IsDisabledByException reports DISABLED.
        /// </summary>
        internal enum MacroStatus
        {
            NORMAL,
            STARTED_ALREADY,
            NO_PRIVILEGE,
            DISABLED
        };
        public unsafe delegate void UpdateDialogDelegate(void* instance);
        static private HookupMgr s_singleton = null;
        static private string s_MacrosFolder = null;
        static private string s_appHookupFolder = null;
        static private string s_docHookupParentFolder = null;
        static private string s_DocHookups = "DocHookups";

        /// <summary>
        /// Keyed by the native document pointer, so each document has at most one DocHookup.
        /// </summary>
        private Dictionary<IntPtr, DocHookup> m_dicDocHookups = null;
        private AppHookup m_appHookup = null;
        //pointer to Macro Manager
        unsafe private void* m_pMacroManagerInstance = null;
        //callback function
        private UpdateDialogDelegate m_updateDialogEvent = null;
        //pointer to crash handler
        unsafe private MacroCrashHook* m_pCrashHook = null;
        //Current processid
        private int m_currentProcessId = 0;
        //main thread
        private Thread m_mainThread;
        /// <summary>
        /// Held open with FileShare.None while this session owns the macros folder;
        /// ReleaseMacroOpenMe closes it.
        /// </summary>
        static private FileStream m_fsMacroOpenMe = null;
        static private MacroStatus s_macroStatus = MacroStatus.NORMAL;

        #region Members
        unsafe public MacroCrashHook* CrashHook
        {
            get { return m_pCrashHook; }
        }

        public int CurrentProcessId
        {
            get { return m_currentProcessId; }
        }

        public Thread MainThread
        {
            get { return m_mainThread;}
        }

        /// <summary>
        /// Switch between temporarily read-only and write mode
        /// </summary>
        public void ChangeMacroStatusIfNeeded()
        {
            // Rechecks only when Module1 reports a change or this session is already read-only,
            // and clears the flag first so that one change leads to one recheck.
            if (Module1.MacroStatusChanged || MacroStatus.STARTED_ALREADY == s_macroStatus)
            {
                Module1.MacroStatusChanged = false; 
                // Check the latest macro status
                if (AccessToMacroOpenMe())
                {
                    s_macroStatus = MacroStatus.NORMAL;
                    if (null != m_appHookup)
                    {
                        m_appHookup.IsEditEnabled = true;  // Go back to normal (write able mode)
                    }
                }
                else
                {
                    s_macroStatus = MacroStatus.STARTED_ALREADY;
                    if (null != m_appHookup)
                    {
                        // Only the app hookup's edit flag is switched here; document hookups take
                        // theirs from s_macroStatus when AddDocHookup creates them.
                        m_appHookup.IsEditEnabled = false;  // reject write request
                    }
                }
            }
        }

        unsafe public void GetModuleDatas(object hostObject, ModuleDataBuffer* moduleDatas)
        {
            Hookup hookup = GetHookup(hostObject);
            if (null != hookup)
            {
                hookup.GetModuleDatas(moduleDatas);
            }
        }
        public UpdateDialogDelegate UpdateMacroList
        {
            set { m_updateDialogEvent = value;}
            get { return m_updateDialogEvent; }
        }
        unsafe public void UnregisterDialogUpdateCallback()
        {
            m_updateDialogEvent = null;
            m_pMacroManagerInstance = null;
        }
        /// <summary>
        /// Passes the stored manager instance back to the callback; nothing happens when no
        /// callback is registered.
        /// </summary>
        unsafe public void UpdateDialog()
        {
            // Update the Dialog macro list
            if (null != m_updateDialogEvent)
            {
                m_updateDialogEvent(m_pMacroManagerInstance);
            }
        }
        unsafe public void UnregisterReloadModuleCallback()
        {
            m_reloadModuleCallbackFunc = null;
        }
        /// <summary>
        /// Hands the stored callback and a null argument to Module1.postQueuedFunction instead of
        /// calling it on this thread.
        /// </summary>
        unsafe public void InformToReloadModules()
        {
            // Wait for the main thread to reload modules(Macros)
            Module1.postQueuedFunction(m_reloadModuleCallbackFunc, null);
        }
        //Get document-level hookup associated with current active document
        public DocHookup GetHookupOfActiveDocument()
        {
            // Returns null when the app hookup's host is not a UIApplication or when no active
            // document maps to a DocHookup; the lookup also initializes that hookup's modules.
            Autodesk.Revit.UI.UIApplication uiApplication = m_appHookup.HostObject as Autodesk.Revit.UI.UIApplication;
            if (null == uiApplication)
            {
                return null;
            }            
            Autodesk.Revit.UI.UIDocument uidoc = uiApplication.ActiveUIDocument;
            return GetHookup(uidoc) as DocHookup;
        }        
        static public bool IsDisabledByException()
        {
            return MacroStatus.DISABLED == s_macroStatus;
        }
        #region UESR_IDE_COMMON
        static public void ReleaseMacroOpenMe()
        {            
            // The field is not reset after Close, but a closed FileStream reports CanRead as
            // false, so AccessToMacroOpenMe opens the file again afterwards.
            if (null != m_fsMacroOpenMe)
            {
                m_fsMacroOpenMe.Close();
            }
        }
        #endregion
        #endregion
        #region Methods
        /// <summary>
        /// Returns null for a null host, for a UIDocument whose native pointer is null or
        /// unregistered, and for any host that is neither a UIDocument nor a UIApplication.
        /// </summary>
        internal Hookup GetHookup(object hostObject)
        {
            if (null == hostObject)
            {
                return null;
            }
            Hookup pHookup = null;
            Autodesk.Revit.UI.UIDocument doc = hostObject as Autodesk.Revit.UI.UIDocument;                
            if (null != doc)
            {
                //Get unique ADocument for different document tabs  
                IntPtr pADoc = Module1.versionWrap_RevitApplication_GetADocumentPointer(doc);
                unsafe
                {
                    if (null != pADoc.ToPointer())
                    {
                        DocHookup docHookup = null;
                        if(m_dicDocHookups.TryGetValue(pADoc, out docHookup))
                        {
                            pHookup = docHookup;
                        }               
                    }
                }
            }
            else if (hostObject is Autodesk.Revit.UI.UIApplication)
            {
                pHookup = m_appHookup;
            }
            // the hookup is handed out with its modules
            if (null != pHookup && !pHookup.AreModulesInitialized)
            {
                // Folder scanning happens at most once per hookup because InitializeModules sets
                // the flag checked here.
                pHookup.InitializeModules();
            }
            return pHookup;
        }            
        /// <summary>
        /// Both paths run the same FinalizeInstance.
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
        static internal MacroStatus GetMacroStatus()
        {
            return s_macroStatus;
        }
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

        #region Initialization
        static HookupMgr()
        {
            // Make sure FolderNames are correct calculated before anything starts
            InitializeStaticMembers();
        }
        /// <summary>
        /// Creates the instance on the first call; FinalizeInstance resets s_singleton, so a call
        /// after disposal builds a new manager.
        /// </summary>
        public static HookupMgr GetInstance()
        {
            if (null == s_singleton)
            {
                s_singleton = new HookupMgr();
            }
            return s_singleton;
        }
        #endregion

        #region Hookups
        //callback function the main thread runs to reload modules
        unsafe private delegate*<void*, void> m_reloadModuleCallbackFunc = null;

        private HookupMgr()
        {
            m_currentProcessId = Process.GetCurrentProcess().Id;
            // MainThread is therefore whichever thread first calls GetInstance.
            m_mainThread = Thread.CurrentThread;
            m_dicDocHookups = new Dictionary<IntPtr, DocHookup>();
            // The folders are created before the MacroOpenMe check because that file lives in the
            // macros folder.
            EnsureMacroFolder();
            // Another session holding the macros folder makes this one read-only
            s_macroStatus = AccessToMacroOpenMe() ? MacroStatus.NORMAL : MacroStatus.STARTED_ALREADY;
            m_appHookup = new AppHookup(Module1.GetUIApplication(), s_appHookupFolder);
            // Edits are allowed only when this session holds the file.
            m_appHookup.IsEditEnabled = MacroStatus.NORMAL == s_macroStatus;
        }

        static private void InitializeStaticMembers()
        {
            s_MacrosFolder = Module1.GetMacrosFolder();
            s_appHookupFolder = Path.Combine(s_MacrosFolder, "AppHookup");
            s_docHookupParentFolder = Path.Combine(s_MacrosFolder, s_DocHookups);
        }

        static public void EnsureMacroFolder()
        {
            // CreateDirectory also creates the macros folder above these and does nothing for
            // folders that already exist.
            Directory.CreateDirectory(s_appHookupFolder);
            Directory.CreateDirectory(s_docHookupParentFolder);
        }

        /// <summary>
        /// Hold the "MacroOpenMe" file of the macros folder; false when another session holds it
        /// </summary>
        static private bool AccessToMacroOpenMe()
        {
            // An open stream means this session already holds the file, so it is not opened again.
            if (null != m_fsMacroOpenMe && m_fsMacroOpenMe.CanRead)
            {
                return true;
            }
            try
            {
                // FileShare.None makes a second session's open fail with IOException while this
                // stream is open; other exceptions, such as UnauthorizedAccessException, are not
                // caught here.
                m_fsMacroOpenMe = new FileStream(Path.Combine(s_MacrosFolder, "MacroOpenMe"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
                return true;
            }
            catch (IOException)
            {
                m_fsMacroOpenMe = null;
            }
            return false;
        }

        /// <summary>
        /// Appends the app hookup's data first and then each document hookup's, refreshing every
        /// block through GetHookupData.
        /// </summary>
        unsafe public void GetHookupDatas(bl* hookupDatas)
        {
            List<IntPtr> datas = bl.Of(hookupDatas);
            datas.Add((IntPtr)m_appHookup.GetHookupData());
            foreach (DocHookup docHookup in m_dicDocHookups.Values)
            {
                datas.Add((IntPtr)docHookup.GetHookupData());
            }
        }

        unsafe internal DocHookup GetDocHookup(ADocument* pADoc)
        {
            DocHookup docHookup = null;
            m_dicDocHookups.TryGetValue((IntPtr)pADoc, out docHookup);
            return docHookup;
        }

        /// <summary>
        /// Does nothing if the pointer is already registered; otherwise the new hookup gets a fresh
        /// folder named by a GUID in 32-digit 'N' form, so each document gets its own folder.
        /// </summary>
        unsafe internal void AddDocHookup(ADocument* pADoc)
        {
            if (null == GetDocHookup(pADoc))
            {
                string folder = Path.Combine(s_docHookupParentFolder, Guid.NewGuid().ToString("N"));
                DocHookup docHookup = new DocHookup(pADoc, Module1.GetUIDocument(pADoc), folder);
                docHookup.IsEditEnabled = MacroStatus.NORMAL == s_macroStatus;
                m_dicDocHookups.Add((IntPtr)pADoc, docHookup);
            }
        }

        /// <summary>
        /// Unregisters the hookup before disposing it; disposal deletes the document's hookup
        /// folder.
        /// </summary>
        unsafe internal void RemoveDocHookup(ADocument* pADoc)
        {
            DocHookup docHookup = GetDocHookup(pADoc);
            if (null != docHookup)
            {
                m_dicDocHookups.Remove((IntPtr)pADoc);
                docHookup.Dispose();
            }
        }

        /// <summary>
        /// Disposes the document hookups before the app hookup and releases MacroOpenMe after them,
        /// then clears the singleton so that GetInstance starts over.
        /// </summary>
        private void FinalizeInstance()
        {
            foreach (DocHookup docHookup in m_dicDocHookups.Values)
            {
                docHookup.Dispose();
            }
            m_dicDocHookups.Clear();
            if (null != m_appHookup)
            {
                m_appHookup.Dispose();
                m_appHookup = null;
            }
            ReleaseMacroOpenMe();
            s_singleton = null;
        }
        #endregion
    }
}
