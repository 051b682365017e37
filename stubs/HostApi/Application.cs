// Stand-in for the CAD host's application objects: it holds what a run gives it (add-in folders,
// the journal file) and hands it back. It loads nothing itself; it reports what it would load.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Autodesk.Revit.ApplicationServices
{
    public partial class ControlledApplication
    {
        public string CurrentUserAddinsLocation { get; set; }
        public string AllUsersAddinsLocation { get; set; }
        public Application Application { get; } = new Application();
    }

    public partial class Application
    {
        /// <summary>The host's journal: a text file that a run names (null: lines are only kept in memory).</summary>
        public static string JournalPath { get; set; }
        public static List<string> JournalLines { get; } = new List<string>();

        public void WriteJournalComment(string comment, bool timeStamp)
        {
            WriteJournalLine("' " + (timeStamp ? DateTime.Now.ToString("s") + " " : "") + comment);
        }

        public static void WriteJournalLine(string line)
        {
            lock (JournalLines)
            {
                JournalLines.Add(line);
                if (JournalPath != null)
                    File.AppendAllText(JournalPath, line + Environment.NewLine);
            }
        }
    }
}

namespace Autodesk.Revit.UI
{
    using Autodesk.Revit.ApplicationServices;

    public enum Result { Failed = -1, Succeeded = 0, Cancelled = 1 }

    public interface IExternalApplication
    {
        Result OnStartup(UIControlledApplication application);
        Result OnShutdown(UIControlledApplication application);
    }

    public partial class UIControlledApplication
    {
        public ControlledApplication ControlledApplication { get; } = new ControlledApplication();
    }

    public partial class UIApplication
    {
        public UIApplication(Application application) { Application = application; }
        public Application Application { get; }

        /// <summary>What the host was asked to load, in order ("addin: path" / "package: path").</summary>
        public List<string> Loaded { get; } = new List<string>();
        public event Action<string> LoadRequested;

        public void LoadAddIn(string path)
        {
            ReadManifest(path);
            Report("addin: " + path);
        }

        public void LoadPackageContents(string path)
        {
            ReadManifest(path);
            Report("package: " + path);
        }

        // The host reads the manifest it is handed; one it can't read is refused.
        static void ReadManifest(string path)
        {
            new XmlDocument().Load(path);
        }

        void Report(string what)
        {
            Loaded.Add(what);
            LoadRequested?.Invoke(what);
        }
    }
}
