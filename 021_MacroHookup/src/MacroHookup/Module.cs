namespace MacroHookup
{
    using Autodesk.Revit.DB.Macros;
    using Microsoft.CSharp;
    using SDACommon;
    using System;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using System.IO;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;

    public partial class Module : IDisposable
    {
        // Fields
        private IEntryPoint m_addin;
        private string m_addInPath;
        private bool m_bBackupFiles;
        private bool m_bNeedReload;
        private bool m_createdSinceSTC;
        private string m_designerSourceFile;
        private DesignTime m_designTime;
        private Dictionary<string, string> m_dicMacroNameToDesc;
        private bool m_isApp;
        private bool m_isDBModule;
        private List<MacrosEventInfo> m_listMacrosEventInfo;
        private Hookup m_hookup;
        private string m_moduleDataPath;
        private string m_moduleFolder;
        private string m_moduleName;
        private string m_moduleNameSpace;
        private string m_moduleDesc;
        private ModuleType m_moduleType;
        private IScriptEngine m_scriptEngine;
        private string m_sourceFile;
        private string m_startUpClass;
        private string m_projectFileName;
        private unsafe ModuleData* m_pModuleData;
        private unsafe AddInItem* m_pAddInItem;
        private unsafe ControlledDocAccess* m_pCDA;
        private unsafe ElementId* m_pId;

        // Methods

        public unsafe Module(Hookup hookup, string moduleName)
        {
            this.m_projectFileName = null;
            this.m_hookup = hookup;
            this.m_moduleName = moduleName;
            this.m_moduleNameSpace = moduleName;
            this.m_bNeedReload = false;
            this.m_createdSinceSTC = true;
            this.m_listMacrosEventInfo = new List<MacrosEventInfo>();
            this.m_bBackupFiles = false;
            this.m_pCDA = null;
            this.m_pId = null;
            HookupMgr.GetInstance();
            HookupMgr.EnsureMacroFolder();
            this.InitializeOldModule();
        }

        public unsafe Module(Hookup hookup, string moduleName, ModuleType moduleType, bool isDBModule, string moduleDesc)
        {
            this.m_projectFileName = null;
            this.m_hookup = hookup;
            this.m_moduleType = moduleType;
            this.m_isDBModule = isDBModule;
            this.m_moduleName = moduleName;
            this.m_moduleDesc = moduleDesc;
            this.m_moduleNameSpace = moduleName;
            this.m_bNeedReload = false;
            this.m_createdSinceSTC = true;
            this.m_listMacrosEventInfo = new List<MacrosEventInfo>();
            this.m_bBackupFiles = false;
            this.m_pCDA = null;
            this.m_pId = null;
            HookupMgr.GetInstance();
            HookupMgr.EnsureMacroFolder();
            this.InitializeNewModule();
        }

        public string BackSourceFiles(bool bForce)
        {
            if (bForce)
            {
                this.m_bBackupFiles = false;
                return this.backupSourceFiles();
            }

            return this.backupSourceFiles();
        }

        public List<string> GetMacroMethodList()
        {
            try
            {
                if (this.m_addin == null)
                {
                    return null;
                }
                List<string> list = new List<string>();
                switch (this.m_moduleType)
                {
                    case ModuleType.CS:
                    case ModuleType.VB:
                        {
                            Type type = this.m_addin.GetType();
                            if (null == type)
                            {
                                return null;
                            }
                            MethodInfo[] methods = type.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Instance);
                            for (int i = 0; i < methods.Length; i++)
                            {
                                MethodInfo info = methods[i];
                                ParameterInfo[] parameters = info.GetParameters();
                                Type returnType = info.ReturnType;
                                string str = "System.Void";
                                if ((parameters == null) || (parameters.Length == 0))
                                {
                                    if (0 == string.Compare(returnType.FullName, str))
                                    {
                                        list.Add(info.Name);
                                    }
                                }
                            }
                            break;
                        }
                    case ModuleType.Ruby:
                    case ModuleType.Python:
                        foreach (string str2 in this.m_scriptEngine.GetMacros(this.m_startUpClass, this.m_addin, null))
                        {
                            list.Add(str2);
                        }
                        break;
                }
                return list;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public unsafe ModuleData* GetModuleData()
        {
            return this.m_pModuleData;
        }

        public void ReloadAddIn(bool force)
        {
            if (this.m_bNeedReload)
            {
                this.m_bNeedReload = false;
                this.m_designTime.BeforeMacroExecute();
                this.UnloadAddIn(force);
                this.LoadAddIn();
                this.m_designTime.AfterMacroExecute();
            }
        }

        public void UnloadAndDisposeDesignTime()
        {
            if (this.m_addin != null)
            {
                this.UnloadAddIn(false);
            }
            if (this.m_designTime != null)
            {
                this.m_designTime.Dispose();
                this.m_designTime = null;
            }
        }

        public void DisposeIDE()
        {
            if (this.m_designTime != null)
            {
                this.m_designTime.DisposeIDE();
            }
        }

        public unsafe bool ToBeDeleted()
        {
            if (null != this.m_pCDA)
            {
                ElementId* pId = this.m_pId;
                if (null != pId)
                {
                    bool flag = Module1.ElementExists((ControlledConstDocAccess*)this.m_pCDA, *pId);
                    return (((byte)((!flag ? 1 : 0) & (!this.m_createdSinceSTC ? 1 : 0))) != 0);
                }
            }
            return false;
        }

        public void SaveCurrentMacroProject(bool updateDialog)
        {
            if (this.m_designTime != null)
            {
                this.m_designTime.SaveCurrentMacroProject(true, updateDialog);
            }
        }

        internal string getSourcePathName()
        {
            return Path.Combine(m_moduleFolder, "Source");
        }

        private unsafe ControlledDocAccess* getCDA()
        {
            return this.m_pCDA;
        }

        private void doPreCheckProjectFile()
        {
            string path;
            string str;

            // Check CS
            str = m_moduleName;
            path = Path.Combine(m_moduleFolder, "Source", String.Concat(str + "\\", str, ".csproj"));
            if (File.Exists(path))
            {
                m_projectFileName = path;
                m_moduleType = ModuleType.CS;
            }
            else
            {
                // Check VB
                str = m_moduleName;
                path = Path.Combine(m_moduleFolder, "Source", String.Concat(str + "\\", str, ".vbproj"));
                if (File.Exists(path))
                {
                    m_projectFileName = path;
                    m_moduleType = ModuleType.VB;
                }
                else
                {
                    // Check Ruby
                    str = m_moduleName;
                    path = Path.Combine(m_moduleFolder, "Source", String.Concat(str + "\\", str, ".rbproj"));
                    if (File.Exists(path))
                    {
                        m_projectFileName = path;
                        m_moduleType = ModuleType.Ruby;
                    }
                    else
                    {
                        // Check Python
                        str = m_moduleName;
                        path = Path.Combine(m_moduleFolder, "Source", String.Concat(str + "\\", str, ".pyproj"));
                        if (File.Exists(path))
                        {
                            m_projectFileName = path;
                            m_moduleType = ModuleType.Python;
                        }
                        //Unknown
                        else
                        {
                            m_moduleType = ModuleType.Unknown;
                        }
                    }
                }
            }

            // Setup designer source filename
            string itemName;

            if (m_isApp)
            {
                itemName = "ThisApplication";
            }
            else
            {
                itemName = "ThisDocument";
            }

            String extName;
            if (m_moduleType == ModuleType.CS)
                extName = ".cs";
            else
                extName = ".vb";

            m_designerSourceFile = Path.Combine(m_moduleFolder,
                "Source", m_moduleName + "\\" + itemName + ".Designer" + extName);

            m_sourceFile = Path.Combine(m_moduleFolder,
                    "Source", m_moduleName + "\\" + itemName + extName);
            
            setupAddInPath();
        }

        private void setupAddInPath()
        {
            String itemName;
            if (m_isApp)
                itemName = "ThisApplication";
            else
                itemName = "ThisDocument";

            switch (m_moduleType)
            {
                case ModuleType.CS:
                case ModuleType.VB:
                case ModuleType.Unknown:
                    m_addInPath = Path.Combine(m_moduleFolder,
                        "Addin\\" + m_moduleName + ".dll");
                    m_moduleDataPath = Path.Combine(m_moduleFolder,
                        "Addin\\" + m_moduleName + ".dat");
                    break;

                case ModuleType.Ruby:
                    m_addInPath = Path.Combine(m_moduleFolder,
                        "Source\\" + m_moduleName + "\\" + itemName + ".rb");

                    String moduleName = m_moduleName;
                    m_moduleDataPath = Path.Combine(m_moduleFolder,
                        "Source\\" + moduleName + "\\" + moduleName + ".dat");
                    break;
                    
                case ModuleType.Python:
                    m_addInPath = Path.Combine(m_moduleFolder,
                        "Source\\" + m_moduleName + "\\" + itemName + ".py");

                    String name = m_moduleName;
                    m_moduleDataPath = Path.Combine(m_moduleFolder,
                        "Source\\" + name + "\\" + name + ".dat");
                    break;                    
            }
        }

        private bool upgrade2009to2010App()
        {
            doPreCheckProjectFile();

            if (File.Exists(this.m_projectFileName))
            {
                return true;
            }

            String clang = Path.Combine(m_moduleFolder, m_moduleName + ".csproj");
            if (File.Exists(clang))
            {
                return upgrade2009to2010();
            }

            String vblang = Path.Combine(m_moduleFolder, m_moduleName + ".vbproj");
            if (File.Exists(vblang))
            {
                return upgrade2009to2010();
            }

            return false;
        }

        #region IDsiposable Members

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
            GC.SuppressFinalize(this);
        }

        #endregion

        // Properties

        public string ModuleName
        {
            get { return this.m_moduleName; }
            set { this.m_moduleName = value; }
        }

        public string ModuleNameSpace
        {
            get { return this.m_moduleNameSpace; }
        }

        public Hookup HostHookup
        {
            get { return this.m_hookup; }
        }

        public string ProjectFileName
        {            
            get { return this.m_projectFileName; }            
        }

        public ModuleType ModuleType
        {
            get { return this.m_moduleType; }
            set { this.m_moduleType = value; }
        }

        public bool IsApp
        {
            get { return this.m_isApp; }
        }

        public bool IsDB
        {
            get { return this.m_isDBModule; } 
        }

        public string ModuleFolder
        {
            get { return this.m_moduleFolder; }
        }

        public string AddInPath
        {
            get { return this.m_addInPath; }
         }

        public DesignTime BoundDesignTime
        {
            get { return this.m_designTime; }
        }

        public string StartUpClass
        {
            get { return this.m_startUpClass; }
        }

        public bool IsIDEVisible
        {
            get { bool flag = false; if (null != this.m_designTime) { flag = this.m_designTime.IsIDEVisible; } return flag; }
        }

        public bool CreatedSinceSTC
        {
            get { return this.m_createdSinceSTC; }
            set { this.m_createdSinceSTC = value; }
        }

        public bool IsNeedReload
        {
            get { return this.m_bNeedReload; }
            set { this.m_bNeedReload = value; }
        }
    }
}
