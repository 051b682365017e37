// Stand-in for the macro IDE bridge (namespace SDACommon) that the macro manager's back end (part 021)
// drives: the IDE interface, its event wrapper and delegates, the entry-point and script-engine
// interfaces. The stand-in IDE shows nothing; its build step compiles the sources its project file
// lists with the framework's C# or VB code provider into the project's OutputPath.
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Microsoft.CSharp;
using Microsoft.VisualBasic;

namespace SDACommon
{
    public delegate void BuildStartedEventHandler();
    public delegate void BuildFinishedEventHandler(bool success);
    public delegate void DebugStartingEventHandler();
    public delegate void DebugStoppedEventHandler();
    public delegate void IDEClosedEventHandler();

    /// <summary>The class of a module's built add-in implements this; its public parameterless methods are the macros.</summary>
    public interface IEntryPoint
    {
    }

    /// <summary>Lists the macros of a script module (Ruby, Python).</summary>
    public interface IScriptEngine
    {
        IEnumerable<string> GetMacros(string startUpClass, IEntryPoint addin, object scope);
    }

    /// <summary>The project the IDE has open.</summary>
    public class ProjectInfo
    {
        public ProjectInfo(string projectPath) { ProjectPath = projectPath; }
        public string ProjectPath { get; }
    }

    public interface ISharpDeveopIDE
    {
        bool Visible { get; set; }
        bool IsDebugging { get; }
        bool IsDirty { get; }
        string LastBuildOutput { get; }
        void SetProperty(string name, string value);
        void SaveAll();
        bool Build();
        void Debug(Action run);
        void StopDebugging();
        void Close();
        event BuildStartedEventHandler BuildStarted;
        event BuildFinishedEventHandler BuildFinished;
        event DebugStartingEventHandler DebugStarting;
        event DebugStoppedEventHandler DebugStopped;
        event IDEClosedEventHandler IDEClosed;
    }

    /// <summary>Passes the IDE's events on to the macro manager's handlers.</summary>
    public class SharpDevelopIDEEventWrapper : MarshalByRefObject
    {
        public event BuildStartedEventHandler BuildStarted;
        public event BuildFinishedEventHandler BuildFinished;
        public event DebugStartingEventHandler DebugStarting;
        public event DebugStoppedEventHandler DebugStopped;
        public event IDEClosedEventHandler IDEClosed;

        public override object InitializeLifetimeService() { return null; }
        public void StartBuild() { BuildStarted?.Invoke(); }
        public void EndBuild(bool success) { BuildFinished?.Invoke(success); }
        public void StartDebug() { DebugStarting?.Invoke(); }
        public void StopDebug() { DebugStopped?.Invoke(); }
        public void CloseIDE() { IDEClosed?.Invoke(); }
    }

    /// <summary>The IDE over one project file (MSBuild XML: Compile and Reference items, OutputPath, AssemblyName).</summary>
    public class SharpDevelopIDE : ISharpDeveopIDE
    {
        readonly string projectPath;
        readonly Dictionary<string, string> properties = new Dictionary<string, string>();
        bool debugging;

        public SharpDevelopIDE(string projectPath) { this.projectPath = projectPath; }

        public bool Visible { get; set; }
        public bool IsDebugging { get { return debugging; } }
        public bool IsDirty { get; set; }
        public string LastBuildOutput { get; private set; }

        public event BuildStartedEventHandler BuildStarted;
        public event BuildFinishedEventHandler BuildFinished;
        public event DebugStartingEventHandler DebugStarting;
        public event DebugStoppedEventHandler DebugStopped;
        public event IDEClosedEventHandler IDEClosed;

        public void SetProperty(string name, string value) { properties[name] = value; }

        public void SaveAll() { IsDirty = false; }

        public bool Build()
        {
            BuildStarted?.Invoke();
            bool success = Compile();
            BuildFinished?.Invoke(success);
            return success;
        }

        /// <summary>Runs a debug session around an action (the host runs the macro inside it).</summary>
        public void Debug(Action run)
        {
            debugging = true;
            DebugStarting?.Invoke();
            try { run(); }
            finally { StopDebugging(); }
        }

        public void StopDebugging()
        {
            if (!debugging) return;
            debugging = false;
            DebugStopped?.Invoke();
        }

        public void Close()
        {
            StopDebugging();
            Visible = false;
            IDEClosed?.Invoke();
        }

        bool Compile()
        {
            string dir = Path.GetDirectoryName(projectPath);
            XmlDocument project = new XmlDocument();
            project.Load(projectPath);
            List<string> sources = new List<string>();
            List<string> references = new List<string>();
            foreach (XmlElement item in project.GetElementsByTagName("*"))
            {
                string include = item.GetAttribute("Include");
                if (include.Length == 0) continue;
                if (item.LocalName == "Compile") sources.Add(Path.Combine(dir, include.Replace('\\', Path.DirectorySeparatorChar)));
                else if (item.LocalName == "Reference") references.Add(include.EndsWith(".dll", StringComparison.OrdinalIgnoreCase) ? include : include + ".dll");
            }
            string output = Property(project, "OutputPath").Replace('\\', Path.DirectorySeparatorChar);
            string name = Property(project, "AssemblyName");
            string outDir = Path.GetFullPath(Path.Combine(dir, output));
            Directory.CreateDirectory(outDir);

            CompilerParameters parameters = new CompilerParameters(references.ToArray(), Path.Combine(outDir, name + ".dll"), true);
            parameters.GenerateExecutable = false;
            CodeDomProvider provider = projectPath.EndsWith(".vbproj", StringComparison.OrdinalIgnoreCase)
                ? (CodeDomProvider)new VBCodeProvider() : new CSharpCodeProvider();
            try
            {
                CompilerResults results = provider.CompileAssemblyFromFile(parameters, sources.ToArray());
                List<string> lines = new List<string>();
                foreach (CompilerError error in results.Errors) lines.Add(error.ToString());
                LastBuildOutput = string.Join(Environment.NewLine, lines);
                return !results.Errors.HasErrors;
            }
            catch (Exception e)
            {
                LastBuildOutput = e.Message;
                return false;
            }
        }

        string Property(XmlDocument project, string name)
        {
            string value;
            if (properties.TryGetValue(name, out value)) return value;
            XmlNodeList nodes = project.GetElementsByTagName(name);
            return nodes.Count > 0 ? nodes[0].InnerText : "";
        }
    }
}
