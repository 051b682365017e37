// Stand-in for the CAD host's external-resource API (keynote and assembly-code tables, model
// links): references, load contexts and contents, the key-based tree readers and failure
// messages. It keeps what it is given; the table readers read the lines of the file they are handed.
using System;
using System.Collections.Generic;
using System.IO;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB.ExternalService;

namespace Autodesk.Revit.ApplicationServices
{
    public partial class ControlledApplication
    {
        public void WriteJournalComment(string comment, bool timeStamp) { Application.WriteJournalComment(comment, timeStamp); }
    }
}

namespace Autodesk.Revit.DB.ExternalService
{
    public static partial class ExternalServices
    {
        public static partial class BuiltInExternalServices
        {
            public static readonly ExternalServiceId ExternalResourceService = new ExternalServiceId(new Guid("5f3b1a8e-8c5d-4b6e-9a53-60c2d0a2e001"));
            public static readonly ExternalServiceId ExternalResourceUIService = new ExternalServiceId(new Guid("5f3b1a8e-8c5d-4b6e-9a53-60c2d0a2e002"));
        }
    }
}

namespace Autodesk.Revit.DB
{
    public enum ExternalDBApplicationResult { Failed = -1, Succeeded = 0, Cancelled = 1 }

    public interface IExternalDBApplication
    {
        ExternalDBApplicationResult OnStartup(ControlledApplication application);
        ExternalDBApplicationResult OnShutdown(ControlledApplication application);
    }

    public class ExternalResourceType
    {
        public ExternalResourceType(Guid id) { Id = id; }
        public Guid Id { get; }
        public override bool Equals(object obj) { return obj is ExternalResourceType other && other.Id == Id; }
        public override int GetHashCode() { return Id.GetHashCode(); }
        public static bool operator ==(ExternalResourceType a, ExternalResourceType b) { return Equals(a, b); }
        public static bool operator !=(ExternalResourceType a, ExternalResourceType b) { return !Equals(a, b); }
    }

    public static class ExternalResourceTypes
    {
        public static class BuiltInExternalResourceTypes
        {
            public static readonly ExternalResourceType KeynoteTable = new ExternalResourceType(new Guid("5f3b1a8e-8c5d-4b6e-9a53-60c2d0a2e101"));
            public static readonly ExternalResourceType AssemblyCodeTable = new ExternalResourceType(new Guid("5f3b1a8e-8c5d-4b6e-9a53-60c2d0a2e102"));
            public static readonly ExternalResourceType RevitLink = new ExternalResourceType(new Guid("5f3b1a8e-8c5d-4b6e-9a53-60c2d0a2e103"));
        }
    }

    public class ExternalResourceReference
    {
        readonly Dictionary<string, string> referenceInformation;

        public ExternalResourceReference(Guid serverId, IDictionary<string, string> referenceInformation, string version, string inSessionPath)
        {
            ServerId = serverId;
            this.referenceInformation = new Dictionary<string, string>(referenceInformation);
            Version = version;
            InSessionPath = inSessionPath;
        }

        public Guid ServerId { get; }
        public string Version { get; }
        public string InSessionPath { get; }
        public IDictionary<string, string> GetReferenceInformation() { return new Dictionary<string, string>(referenceInformation); }
    }

    public enum ResourceVersionStatus { Current, NotCurrent, Missing }
    public enum LoadOperationType { Automatic, Explicit }
    public enum ExternalResourceLoadStatus { Uninitialized, Failure, Success, ResourceAlreadyCurrent }
    public enum ExternalResourceUIBrowseResultType { Success, Error, Cancel }

    public class ExternalResourceLoadContext
    {
        public ExternalResourceLoadContext(LoadOperationType loadOperationType) { LoadOperationType = loadOperationType; }
        public LoadOperationType LoadOperationType { get; }
    }

    public class ExternalResourceLoadContent
    {
        public ExternalResourceLoadStatus LoadStatus { get; set; }
        public string Version { get; set; }
    }

    public class LinkLoadContent : ExternalResourceLoadContent
    {
        public ModelPath LinkDataPath { get; private set; }
        public void SetLinkDataPath(ModelPath path) { LinkDataPath = path; }
    }

    public class ModelPath
    {
        public ModelPath(string userVisiblePath) { UserVisiblePath = userVisiblePath; }
        public string UserVisiblePath { get; }
    }

    public static class ModelPathUtils
    {
        public static ModelPath ConvertUserVisiblePathToModelPath(string path) { return new ModelPath(path); }
    }

    /// <summary>One entry of a keynote or assembly-code table: key, text and parent key.</summary>
    public class KeyBasedTreeEntry
    {
        public string Key { get; set; }
        public string Text { get; set; }
        public string ParentKey { get; set; }
    }

    public class KeyBasedTreeEntriesLoadResults
    {
        internal readonly List<FailureMessage> failureMessages = new List<FailureMessage>();
        internal readonly List<string> fileReadErrors = new List<string>();
        public IList<FailureMessage> GetFailureMessages() { return failureMessages; }
        public IList<string> GetFileReadErrors() { return fileReadErrors; }
    }

    public class KeyBasedTreeEntriesLoadContent : ExternalResourceLoadContent
    {
        readonly List<KeyBasedTreeEntry> entries = new List<KeyBasedTreeEntry>();
        KeyBasedTreeEntriesLoadResults results = new KeyBasedTreeEntriesLoadResults();
        bool built;

        public void Reset() { entries.Clear(); results = new KeyBasedTreeEntriesLoadResults(); built = false; }
        public bool AddEntry(KeyBasedTreeEntry entry) { entries.Add(entry); return true; }
        /// <summary>
        /// Only sets the flag that IsEntriesBuilt reads. Nothing checks the added entries, such as
        /// for repeated keys or parent keys that name no entry, whereas the host builds the tree
        /// from them and records problems in the load results.
        /// </summary>
        public void BuildEntries() { built = true; }
        public static bool IsEntriesBuilt(KeyBasedTreeEntriesLoadContent content) { return content.built; }
        public KeyBasedTreeEntriesLoadResults GetLoadResults() { return results; }
        public IList<KeyBasedTreeEntry> Entries { get { return entries; } }

        // The host's tab-separated table reader: one entry a line (key, text, optional parent key).
        internal bool LoadFromFile(string path)
        {
            string[] lines;
            try
            {
                lines = File.ReadAllLines(path);
            }
            catch (Exception e)
            {
                results.fileReadErrors.Add(e.Message);
                results.failureMessages.Add(new FailureMessage(BuiltInFailures.KeyBasedTreeFileFailures.CannotOpenFileForRead, "Cannot open file for read: " + path));
                return false;
            }
            for (int i = 0; i < lines.Length; i++)
            {
                if (lines[i].Trim().Length == 0) continue;
                string[] fields = lines[i].Split('\t');
                if (fields.Length < 2)
                {
                    results.failureMessages.Add(new FailureMessage(BuiltInFailures.KeyBasedTreeFileFailures.InvalidLine, "Line " + (i + 1) + " has no text: " + lines[i]));
                    continue;
                }
                AddEntry(new KeyBasedTreeEntry { Key = fields[0], Text = fields[1], ParentKey = fields.Length > 2 ? fields[2] : "" });
            }
            return true;
        }
    }

    public static class KeynoteEntries
    {
        public static bool LoadKeynoteEntriesFromFile(string path, KeyBasedTreeEntriesLoadContent content) { return content.LoadFromFile(path); }
    }

    public static class ClassificationEntries
    {
        public static bool LoadClassificationEntriesFromFile(string path, KeyBasedTreeEntriesLoadContent content) { return content.LoadFromFile(path); }
    }

    public class ExternalResourceLoadData
    {
        readonly ExternalResourceLoadContent content;
        readonly ExternalResourceLoadContext context;

        public ExternalResourceLoadData(ExternalResourceType type, ExternalResourceLoadContext context, ExternalResourceLoadContent content)
        {
            ExternalResourceType = type;
            this.context = context;
            this.content = content;
        }

        public ExternalResourceType ExternalResourceType { get; }
        public ExternalResourceLoadStatus LoadStatus { get { return content.LoadStatus; } }
        public ExternalResourceLoadContent GetLoadContent() { return content; }
        public ExternalResourceLoadContext GetLoadContext() { return context; }
    }

    public interface IGetLocalPathForOpenCallback
    {
        string GetLocalPathForOpen(ExternalResourceReference desiredReference);
    }

    public class RevitLinkOperations
    {
        public IGetLocalPathForOpenCallback GetLocalPathForOpenCallback { get; private set; }
        public void SetGetLocalPathForOpenCallback(IGetLocalPathForOpenCallback callback) { GetLocalPathForOpenCallback = callback; }
    }

    public class ExternalResourceServerExtensions
    {
        readonly RevitLinkOperations linkOperations = new RevitLinkOperations();
        public RevitLinkOperations GetRevitLinkOperations() { return linkOperations; }
    }

    public class ExternalResourceBrowserData
    {
    }

    public interface IExternalResourceServer : IExternalServer
    {
        bool SupportsExternalResourceType(ExternalResourceType resourceType);
        bool IsResourceWellFormed(ExternalResourceReference extRef);
        ResourceVersionStatus GetResourceVersionStatus(ExternalResourceReference extRef);
        bool AreSameResources(IDictionary<string, string> referenceInformation1, IDictionary<string, string> referenceInformation2);
        string GetInSessionPath(ExternalResourceReference extRef, string savedPath);
        void LoadResource(Guid loadRequestId, ExternalResourceType resourceType, ExternalResourceReference resourceReference, ExternalResourceLoadContext loadContext, ExternalResourceLoadContent content);
        void GetTypeSpecificServerOperations(ExternalResourceServerExtensions extensions);
        void SetupBrowserData(ExternalResourceBrowserData browserData);
        string GetIconPath();
        string GetShortName();
        string GetInformationLink();
    }

    public class FailureDefinitionId
    {
        public FailureDefinitionId(Guid guid) { Guid = guid; }
        public Guid Guid { get; }
        public override bool Equals(object obj) { return obj is FailureDefinitionId other && other.Guid == Guid; }
        public override int GetHashCode() { return Guid.GetHashCode(); }
        public static bool operator ==(FailureDefinitionId a, FailureDefinitionId b) { return Equals(a, b); }
        public static bool operator !=(FailureDefinitionId a, FailureDefinitionId b) { return !Equals(a, b); }
    }

    public static partial class BuiltInFailures
    {
        public static class KeyBasedTreeFileFailures
        {
            public static readonly FailureDefinitionId CannotOpenFileForRead = new FailureDefinitionId(new Guid("5f3b1a8e-8c5d-4b6e-9a53-60c2d0a2e201"));
            public static readonly FailureDefinitionId InvalidLine = new FailureDefinitionId(new Guid("5f3b1a8e-8c5d-4b6e-9a53-60c2d0a2e202"));
        }
    }

    public class FailureMessage
    {
        readonly FailureDefinitionId id;
        /// <summary>
        /// The host's FailureMessage is made from the failure definition id alone and takes its
        /// text from the registered definition. This one carries whatever description it is handed,
        /// which is how LoadFromFile attaches the path or the bad line.
        /// </summary>
        public FailureMessage(FailureDefinitionId id, string description) { this.id = id; Description = description; }
        public string Description { get; }
        public FailureDefinitionId GetFailureDefinitionId() { return id; }
    }

    public partial class Document
    {
        /// <summary>The failures posted to this document, in order.</summary>
        public List<FailureMessage> PostedFailures { get; } = new List<FailureMessage>();
        /// <summary>
        /// Only appends the message to PostedFailures. It returns nothing and needs no open
        /// transaction, whereas the host's PostFailure returns a key for the posted failure and
        /// requires the document to be modifiable.
        /// </summary>
        public void PostFailure(FailureMessage message) { PostedFailures.Add(message); }
    }
}

namespace Autodesk.Revit.UI
{
    using Autodesk.Revit.DB;

    [Flags]
    public enum TaskDialogCommonButtons { None = 0, Ok = 1, Yes = 2, No = 4, Cancel = 8, Retry = 16, Close = 32 }
    public enum TaskDialogIcon { TaskDialogIconNone, TaskDialogIconWarning, TaskDialogIconError, TaskDialogIconInformation, TaskDialogIconShield }

    public partial class TaskDialog
    {
        public TaskDialogCommonButtons CommonButtons { get; set; }
        public TaskDialogIcon MainIcon { get; set; }
        public bool TitleAutoPrefix { get; set; } = true;
    }

    public interface IExternalResourceUIServer : IExternalServer
    {
        Guid GetDBServerId();
        void HandleLoadResourceResults(Document doc, IList<ExternalResourceLoadData> loadDataList);
        void HandleBrowseResult(ExternalResourceUIBrowseResultType resultType, string browsingItemPath);
    }
}
