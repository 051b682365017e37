/*
 * Represents one macro module on disk and in memory. It finds or creates the module's project
 * under <module folder>\Source\<name>\, keeps macro descriptions in a data file, loads the built
 * add-in assembly and runs its macros by reflection. Construction either reads an existing module,
 * first moving an old flat layout into Source, or writes a new project and builds it. Editing,
 * building and debugging go through a DesignTime created when first needed, whose build-finished
 * handler sets the status and reloads the add-in. The state shown in the dialog lives in a native
 * ModuleData block that UpdateModuleData fills and Dispose frees.
 */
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
        /// <summary>
        /// For C#, VB and unknown modules this is the built dll; for script modules it is the
        /// script file. setupAddInPath sets it.
        /// </summary>
        private string m_addInPath;
        /// <summary>
        /// True once backupSourceFiles has copied the sources; later calls skip the copy unless
        /// BackSourceFiles is forced.
        /// </summary>
        private bool m_bBackupFiles;
        private bool m_bNeedReload;
        /// <summary>
        /// False only for modules loaded from disk by the first constructor. ToBeDeleted can return
        /// true only while this is false.
        /// </summary>
        private bool m_createdSinceSTC;
        private string m_designerSourceFile;
        private DesignTime m_designTime;
        /// <summary>
        /// Maps each macro name to its description, read from and written to the module data file.
        /// It is also the fallback macro list when reflection yields none.
        /// </summary>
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
        /// <summary>
        /// Native blocks. The module data is created during initialization and freed by Dispose,
        /// and the add-in item follows the loaded add-in. Both constructors set m_pCDA and m_pId to
        /// null, which makes ToBeDeleted false and getMacroElement null until they are set.
        /// </summary>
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

        /// <summary>
        /// Creates a new module of the given type on disk and builds it; the first constructor
        /// instead loads an existing module by name.
        /// </summary>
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

        /// <summary>
        /// Forcing clears the done flag so the copy runs again; otherwise only the first call for a
        /// module copies. Either way the backup folder path is returned.
        /// </summary>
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
                // Returns null when no add-in is loaded or anything throws; callers then fall back
                // to the names in the data file.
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
                            // Only public instance methods declared on the add-in class itself,
                            // not inherited ones, are candidates. A macro is one with no
                            // parameters and a void return, so public void Hello() counts while
                            // public int Count() and public void Run(string s) do not.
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
                    // Script modules list their macros through the script engine, which is given
                    // the start-up class and the add-in object.
                    case ModuleType.Ruby:
                    case ModuleType.Python:
                        foreach (string str2 in this.m_scriptEngine.GetMacros(this.m_startUpClass, this.m_addin, null))
                        {
                            list.Add(str2);
                        }
                        break;
                }
                // An Unknown module type yields an empty list, not null.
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

        /// <summary>
        /// Acts only once for each pending reload, because the flag is cleared first. Build
        /// handlers are suspended around the unload and load when this module is being debugged.
        /// m_designTime is dereferenced, and it exists when DesignTime.OnBuildFinished is what set
        /// the flag.
        /// </summary>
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
            // The add-in is released before the DesignTime is disposed; EnsureDesignTime creates a
            // new DesignTime on demand afterward.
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

        /// <summary>
        /// True only when a document access and an element id are present, the element no longer
        /// exists in the document, and the module was not created since STC. A loaded module whose
        /// element was removed returns true; a module just created returns false.
        /// </summary>
        public unsafe bool ToBeDeleted()
        {
            if (null != this.m_pCDA)
            {
                ElementId* pId = this.m_pId;
                if (null != pId)
                {
                    bool flag = Module1.ElementExists((ControlledConstDocAccess*)this.m_pCDA, *pId);
                    // The byte arithmetic is a logical AND of "element missing" and "not created
                    // since STC".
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

        /// <summary>
        /// For module folder F this is F\Source.
        /// </summary>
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
            // The concatenation yields Mod1\Mod1.csproj, so module Mod1 in F is looked for at
            // F\Source\Mod1\Mod1.csproj. The checks run in the order C#, VB, Ruby, Python, and the
            // first file found wins.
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
                            // With no project found the type becomes Unknown and m_projectFileName
                            // keeps its earlier value, which is null for a fresh module.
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
            // Only C# gets .cs; VB, Ruby, Python and Unknown all get .vb for these two paths.
            if (m_moduleType == ModuleType.CS)
                extName = ".cs";
            else
                extName = ".vb";

            // For a C# application module Mod1 under F, the paths are
            // F\Source\Mod1\ThisApplication.Designer.cs and F\Source\Mod1\ThisApplication.cs.
            // NewMacro and DeleteMacro edit the second.
            m_designerSourceFile = Path.Combine(m_moduleFolder,
                "Source", m_moduleName + "\\" + itemName + ".Designer" + extName);

            m_sourceFile = Path.Combine(m_moduleFolder,
                    "Source", m_moduleName + "\\" + itemName + extName);
            
            // The add-in and data file paths depend on the type just found, so they are set last.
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
                    // Compiled modules, Unknown included: Mod1 in F gives F\Addin\Mod1.dll and
                    // F\Addin\Mod1.dat, matching the output path that DesignTime.OnBuildStarted
                    // sets.
                    m_addInPath = Path.Combine(m_moduleFolder,
                        "Addin\\" + m_moduleName + ".dll");
                    m_moduleDataPath = Path.Combine(m_moduleFolder,
                        "Addin\\" + m_moduleName + ".dat");
                    break;

                case ModuleType.Ruby:
                    // Script modules use their source file directly. An application module Mod1
                    // gives F\Source\Mod1\ThisApplication.rb and F\Source\Mod1\Mod1.dat.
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

        /// <summary>
        /// Returns true when the project is already in Source\&lt;name&gt;\. Otherwise, if a
        /// .csproj or .vbproj named after the module sits directly in the module folder, it moves
        /// the old layout and reports whether the project is then found. It returns false when
        /// neither exists, and File.Exists returns false for a null path.
        /// </summary>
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

        /// <summary>
        /// Unloads the add-in, disposes the DesignTime and frees the native module data;
        /// ModuleStatus cannot be used afterward.
        /// </summary>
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

        // Module folder, macros and add-in

        private DateTime m_histDate;

        private string ItemName
        {
            // Name of the generated class and of its source files: ThisApplication for application
            // modules, ThisDocument otherwise.
            get { return this.m_isApp ? "ThisApplication" : "ThisDocument"; }
        }

        /// <summary>
        /// The order matters. The upgrade and precheck set m_moduleDataPath before the data file is
        /// read, m_pModuleData is created before anything writes a status, and the add-in is loaded
        /// before UpdateModuleData so the macro list comes from the assembly when possible.
        /// </summary>
        private unsafe void InitializeOldModule()
        {
            this.m_isApp = this.m_hookup.IsApp;
            this.m_moduleFolder = Path.Combine(this.m_hookup.HookupFolder, this.m_moduleName);
            this.upgrade2009to2010App();
            // The start-up class is <namespace>.<item>, for example Mod1.ThisApplication, which is
            // the type LoadAddIn looks up in the assembly.
            this.m_startUpClass = this.m_moduleNameSpace + "." + this.ItemName;
            this.readModuleDataFile();
            this.m_pModuleData = ModuleData.Create();
            // A module loaded from disk is not created since STC, which lets ToBeDeleted report
            // it.
            this.m_createdSinceSTC = false;
            this.LoadAddIn();
            this.UpdateModuleData();
        }

        private unsafe void InitializeNewModule()
        {
            this.m_isApp = this.m_hookup.IsApp;
            this.m_moduleFolder = Path.Combine(this.m_hookup.HookupFolder, this.m_moduleName);
            // Any type other than VB gets a C# project; doPreCheckProjectFile later sets
            // m_moduleType from the project file written here.
            bool isVB = this.m_moduleType == ModuleType.VB;
            string ext = isVB ? ".vb" : ".cs";
            string projectFolder = Path.Combine(this.getSourcePathName(), this.m_moduleName);
            Directory.CreateDirectory(projectFolder);
            Directory.CreateDirectory(Path.Combine(this.m_moduleFolder, "Addin"));

            // The project the IDE opens: the module's two source files, built into ..\..\Addin\<name>.dll
            string project = string.Format(
                "<Project xmlns=\"http://schemas.microsoft.com/developer/msbuild/2003\">\r\n" +
                "  <PropertyGroup>\r\n    <AssemblyName>{0}</AssemblyName>\r\n    <RootNamespace>{0}</RootNamespace>\r\n" +
                "    <OutputPath>..\\..\\Addin\\</OutputPath>\r\n  </PropertyGroup>\r\n" +
                "  <ItemGroup>\r\n    <Reference Include=\"System\" />\r\n    <Reference Include=\"{1}\" />\r\n  </ItemGroup>\r\n" +
                "  <ItemGroup>\r\n    <Compile Include=\"{2}{3}\" />\r\n    <Compile Include=\"{2}.Designer{3}\" />\r\n  </ItemGroup>\r\n</Project>\r\n",
                this.m_moduleName, typeof(IEntryPoint).Assembly.Location, this.ItemName, ext);
            // For a C# application module Mod1 under F, this writes F\Source\Mod1\Mod1.csproj. The
            // branch below then writes ThisApplication.Designer.cs, which declares the partial
            // class as SDACommon.IEntryPoint, and an empty ThisApplication.cs for macros.
            File.WriteAllText(Path.Combine(projectFolder, this.m_moduleName + (isVB ? ".vbproj" : ".csproj")), project);
            if (isVB)
            {
                File.WriteAllText(Path.Combine(projectFolder, this.ItemName + ".Designer.vb"), string.Format(
                    "Namespace {0}\r\n    Partial Public Class {1}\r\n        Implements SDACommon.IEntryPoint\r\n    End Class\r\nEnd Namespace\r\n", this.m_moduleNameSpace, this.ItemName));
                File.WriteAllText(Path.Combine(projectFolder, this.ItemName + ".vb"), string.Format(
                    "Imports System\r\n\r\nNamespace {0}\r\n    Partial Public Class {1}\r\n    End Class\r\nEnd Namespace\r\n", this.m_moduleNameSpace, this.ItemName));
            }
            else
            {
                File.WriteAllText(Path.Combine(projectFolder, this.ItemName + ".Designer.cs"), string.Format(
                    "namespace {0}\r\n{{\r\n    public partial class {1} : SDACommon.IEntryPoint\r\n    {{\r\n    }}\r\n}}\r\n", this.m_moduleNameSpace, this.ItemName));
                File.WriteAllText(Path.Combine(projectFolder, this.ItemName + ".cs"), string.Format(
                    "using System;\r\n\r\nnamespace {0}\r\n{{\r\n    public partial class {1}\r\n    {{\r\n    }}\r\n}}\r\n", this.m_moduleNameSpace, this.ItemName));
            }
            // Derives the type and all paths again from the files just written, including the data
            // file path used next.
            this.doPreCheckProjectFile();
            this.m_startUpClass = this.m_moduleNameSpace + "." + this.ItemName;
            this.m_dicMacroNameToDesc = new Dictionary<string, string>();
            this.writeModuleDataFile();
            // ModuleData has to exist before the build, because OnBuildFinished writes
            // ModuleStatus into it.
            this.m_pModuleData = ModuleData.Create();
            // A successful build reloads the add-in through OnBuildFinished; m_createdSinceSTC
            // stays true.
            this.BuildAddIn();
        }

        // The module data file: the module's description, whether it is a DB module, then a line per macro: name TAB description
        private void readModuleDataFile()
        {
            // The dictionary is reset even when no file exists, which leaves an empty macro map
            // and the description as it was.
            this.m_dicMacroNameToDesc = new Dictionary<string, string>();
            if (!File.Exists(this.m_moduleDataPath))
            {
                return;
            }
            string[] lines = File.ReadAllLines(this.m_moduleDataPath);
            // Example: the lines Tools, False, Hello<TAB>Says hi and Bye give description Tools,
            // not a DB module, Hello with "Says hi" and Bye with an empty description. A repeated
            // name keeps its last description. bool.Parse accepts only True or False, in any case,
            // and throws on anything else.
            this.m_moduleDesc = lines.Length > 0 ? lines[0] : "";
            this.m_isDBModule = lines.Length > 1 && bool.Parse(lines[1]);
            for (int i = 2; i < lines.Length; i++)
            {
                string[] parts = lines[i].Split('\t');
                this.m_dicMacroNameToDesc[parts[0]] = parts.Length > 1 ? parts[1] : "";
            }
        }

        private void writeModuleDataFile()
        {
            List<string> lines = new List<string>();
            // A null description is written as an empty line. bool.ToString writes True or False,
            // which readModuleDataFile parses back.
            lines.Add(this.m_moduleDesc ?? "");
            lines.Add(this.m_isDBModule.ToString());
            foreach (KeyValuePair<string, string> macro in this.m_dicMacroNameToDesc)
            {
                lines.Add(macro.Key + "\t" + macro.Value);
            }
            // The folder is created first, so a new module's data file can be written before any
            // build output exists.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(this.m_moduleDataPath)));
            File.WriteAllLines(this.m_moduleDataPath, lines.ToArray());
        }

        /// <summary>
        /// Set all managed module information for the dialog
        /// </summary>
        public unsafe void UpdateModuleData()
        {
            // ModuleData.Of gives the managed fields of the native block, which must already have
            // been created.
            ModuleData.Fields data = ModuleData.Of(this.m_pModuleData);
            data.Name = this.m_moduleName;
            data.Description = this.m_moduleDesc;
            data.Type = this.m_moduleType;
            data.IsApp = this.m_isApp;
            data.Macros.Clear();
            List<string> macros = this.GetMacroMethodList();
            // The assembly's macro list is preferred. Only when it is null, because there is no
            // add-in or reflection failed, do the names from the data file stand in; names without
            // a stored description get an empty one.
            foreach (string macro in (IEnumerable<string>)macros ?? this.m_dicMacroNameToDesc.Keys)
            {
                string desc;
                this.m_dicMacroNameToDesc.TryGetValue(macro, out desc);
                data.Macros.Add(new KeyValuePair<string, string>(macro, desc ?? ""));
            }
        }

        /// <summary>
        /// Stored in the native ModuleData block, so it is valid only between initialization and
        /// Dispose.
        /// </summary>
        public unsafe ModuleStatus.Enum ModuleStatus
        {
            get { return ModuleData.Of(this.m_pModuleData).Status; }
            set { ModuleData.Of(this.m_pModuleData).Status = value; }
        }

        private unsafe void LoadAddIn()
        {
            // Only C# and VB modules with a built dll are loaded; otherwise m_addin keeps its
            // previous value.
            if (!File.Exists(this.m_addInPath) || (this.m_moduleType != ModuleType.CS && this.m_moduleType != ModuleType.VB))
            {
                return;
            }
            // Loaded from its bytes: the IDE can build the add-in again while it is loaded
            Assembly assembly = Assembly.Load(File.ReadAllBytes(this.m_addInPath));
            // If the start-up class is missing, nothing changes. If it does not implement
            // IEntryPoint, m_addin becomes null but the add-in item is still created.
            Type type = assembly.GetType(this.m_startUpClass);
            if (null == type)
            {
                return;
            }
            this.m_addin = Activator.CreateInstance(type) as IEntryPoint;
            this.m_pAddInItem = Module1.CreateAddInItem(this.m_addInPath);
        }

        private unsafe void UnloadAddIn(bool force)
        {
            // Drops the add-in object and frees its native add-in item.
            this.m_addin = null;
            NativeBlock.Free(this.m_pAddInItem);
            this.m_pAddInItem = null;
        }

        public unsafe bool ExecuteMacro(string macroName)
        {
            // A reload left pending by a build runs first, so the newest dll is used.
            this.ReloadAddIn(false);
            if (this.m_addin == null)
            {
                Autodesk.Revit.UI.TaskDialog.Show("Macros", "The module " + this.m_moduleName + " has no built add-in; build it first.");
                return false;
            }
            // The lookup is exact and case-sensitive: a public instance method declared on the
            // add-in class, taking no parameters.
            MethodInfo method = this.m_addin.GetType().GetMethod(macroName, BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null);
            if (method == null)
            {
                return false;
            }
            SetCurrentAddinScope scope;
            if (this.m_designTime != null)
            {
                // Build handlers are suspended while a debug-hosting module runs a macro, and they
                // are restored in the finally block.
                this.m_designTime.BeforeMacroExecute();
            }
            // The add-in scope is entered around the call and always exited in finally, even when
            // the macro throws.
            Module1.EnterCurrentAddinScope(&scope, this.m_pAddInItem);
            try
            {
                // Exceptions thrown by the macro arrive wrapped in TargetInvocationException; any
                // other exception passes on after the finally block.
                method.Invoke(this.m_addin, null);
                return true;
            }
            catch (TargetInvocationException e)
            {
                // A failing macro is reported; the host goes on
                Autodesk.Revit.UI.TaskDialog.Show("Macros", this.m_moduleName + "." + macroName + " failed: " + e.InnerException.Message);
                return false;
            }
            finally
            {
                Module1.ExitCurrentAddinScope(&scope);
                if (this.m_designTime != null)
                {
                    this.m_designTime.AfterMacroExecute();
                }
            }
        }

        public bool StepintoMacro(string macroName)
        {
            // Creates the DesignTime on first use. Returns false while another module is being
            // debugged or when the build fails.
            return this.EnsureDesignTime().StepIntoMacro(macroName);
        }

        private DesignTime EnsureDesignTime()
        {
            // Each module holds one DesignTime, created here when first needed;
            // UnloadAndDisposeDesignTime sets it back to null.
            if (this.m_designTime == null)
            {
                this.m_designTime = new DesignTime(this);
            }
            return this.m_designTime;
        }

        /// <summary>
        /// Build the module's add-in in the IDE; the IDE's build-finished event reloads it
        /// </summary>
        public bool BuildAddIn()
        {
            // The result is DesignTime.Build's, the outcome of the last finished build.
            return this.EnsureDesignTime().Build();
        }

        public bool EditModule()
        {
            // Always reports true. The IDE is opened visible, reusing one that is already open.
            this.EnsureDesignTime().OpenIDE(true);
            return true;
        }

        public bool EditMacro(string macroName)
        {
            // The name match is case-insensitive, and the whole module opens in the IDE rather
            // than one macro.
            if (!this.IsMacroNameExisted(macroName))
            {
                return false;
            }
            return this.EditModule();
        }

        public bool SetModuleProperties(string newModuleDesc)
        {
            // Persists the description and then refreshes the dialog data; this always returns
            // true.
            this.m_moduleDesc = newModuleDesc;
            this.writeModuleDataFile();
            this.UpdateModuleData();
            return true;
        }

        public bool NewMacro(string macroName, string macroDesc)
        {
            string source = File.ReadAllText(this.m_sourceFile);
            string classEnd = (this.m_moduleType == ModuleType.VB) ? "    End Class" : "    }";
            string method = (this.m_moduleType == ModuleType.VB)
                ? "        Public Sub " + macroName + "()\r\n        End Sub\r\n"
                : "        public void " + macroName + "()\r\n        {\r\n        }\r\n";
            // The method is inserted before the last occurrence of the class-closing text. In the
            // generated C# file that is the class's closing brace indented by four spaces, since
            // the namespace brace starts at column zero; for VB it is the End Class line. If the
            // text is absent, LastIndexOf returns -1 and Insert throws.
            int index = source.LastIndexOf(classEnd);
            File.WriteAllText(this.m_sourceFile, source.Insert(index, method));
            // The name is recorded and the module rebuilt; the add-in offers the macro only after
            // that build succeeds.
            this.m_dicMacroNameToDesc[macroName] = macroDesc ?? "";
            this.writeModuleDataFile();
            this.BuildAddIn();
            return true;
        }

        public bool DeleteMacro(string macroName)
        {
            List<string> lines = new List<string>(File.ReadAllLines(this.m_sourceFile));
            bool isVB = this.m_moduleType == ModuleType.VB;
            // A C# macro is found by a trimmed line starting with "public void Name(" with case
            // respected, and a VB macro by "Public Sub Name(" in any case. The first matching line
            // is where removal starts.
            string header = isVB ? "Public Sub " + macroName + "(" : "public void " + macroName + "(";
            int start = lines.FindIndex(l => l.Trim().StartsWith(header, isVB ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal));
            if (start < 0)
            {
                return false;
            }
            // the method runs to its End Sub, or to the brace closing its body
            int end = start;
            int depth = 0;
            bool opened = false;
            // Worked C# example: the header at line s has no braces, "{" at s+1 gives depth 1, and
            // "}" at s+2 gives depth 0 with opened set, so end is s+2. A VB method ends at its End
            // Sub line. If no end is found, end reaches the line count.
            for (; end < lines.Count; end++)
            {
                if (isVB)
                {
                    if (lines[end].Trim().StartsWith("End Sub", StringComparison.OrdinalIgnoreCase)) break;
                    continue;
                }
                foreach (char ch in lines[end])
                {
                    if (ch == '{') { depth++; opened = true; }
                    else if (ch == '}') depth--;
                }
                if (opened && depth == 0) break;
            }
            // Math.Min keeps the range inside the list when the scan ran off the end. The lines
            // from the header through the end line are removed, three lines in the C# example.
            lines.RemoveRange(start, Math.Min(end, lines.Count - 1) - start + 1);
            File.WriteAllLines(this.m_sourceFile, lines.ToArray());
            // The description is dropped and the module rebuilt, so the add-in no longer lists the
            // macro.
            this.m_dicMacroNameToDesc.Remove(macroName);
            this.writeModuleDataFile();
            this.BuildAddIn();
            return true;
        }

        public bool SetMacroProperties(string oldMacroName, string newMacroDesc)
        {
            // The existence check ignores case, but the new description is stored under the name
            // exactly as passed.
            if (!this.IsMacroNameExisted(oldMacroName))
            {
                return false;
            }
            this.m_dicMacroNameToDesc[oldMacroName] = newMacroDesc ?? "";
            this.writeModuleDataFile();
            this.UpdateModuleData();
            return true;
        }

        public bool IsMacroNameExisted(string macroName)
        {
            // Uses the same source as UpdateModuleData: the assembly's macros when available,
            // otherwise the names from the data file.
            IEnumerable<string> macros = (IEnumerable<string>)this.GetMacroMethodList() ?? this.m_dicMacroNameToDesc.Keys;
            foreach (string macro in macros)
            {
                if (0 == string.Compare(macro, macroName, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        public void UpdateModuleHistDate()
        {
            // Records the UTC last-write time of the Source folder itself.
            this.m_histDate = Directory.GetLastWriteTimeUtc(this.getSourcePathName());
        }

        internal unsafe MacroElement* getMacroElement()
        {
            // Null until an element id is set; otherwise the native macro element for that id in
            // the module's document.
            return (null == this.m_pId) ? null : Module1.GetMacroElement(this.getCDA(), *this.m_pId);
        }

        private string backupSourceFiles()
        {
            string backupFolder = Path.Combine(this.m_moduleFolder, "Backup");
            // Copies only once unless BackSourceFiles forced it. Each file keeps its path relative
            // to Source, so F\Source\Mod1\ThisApplication.cs goes to
            // F\Backup\Mod1\ThisApplication.cs, overwriting an older copy.
            if (!this.m_bBackupFiles)
            {
                string source = this.getSourcePathName();
                foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
                {
                    string target = Path.Combine(backupFolder, file.Substring(source.Length + 1));
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    File.Copy(file, target, true);
                }
                this.m_bBackupFiles = true;
            }
            return backupFolder;
        }

        // A module of the old layout keeps its project and sources in the module folder: move them to Source\<name>\
        private bool upgrade2009to2010()
        {
            // Only files directly in the module folder move; subfolders stay where they are. The
            // project is then looked up again, and the result says whether it was found.
            string projectFolder = Path.Combine(this.getSourcePathName(), this.m_moduleName);
            Directory.CreateDirectory(projectFolder);
            foreach (string file in Directory.GetFiles(this.m_moduleFolder))
            {
                File.Move(file, Path.Combine(projectFolder, Path.GetFileName(file)));
            }
            this.doPreCheckProjectFile();
            return File.Exists(this.m_projectFileName);
        }

        private unsafe void DisposeImp()
        {
            // The DesignTime and the add-in are released first; ModuleData is freed last and its
            // pointer nulled.
            this.UnloadAndDisposeDesignTime();
            NativeBlock.Free(this.m_pModuleData);
            this.m_pModuleData = null;
        }
    }
}
