// 018 and 007: the host's part for the keynote servers — start both, ask the DB server about a table
// file, load it, and hand the load results to the UI server.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.UI;

namespace Example
{
    static partial class Program
    {
        /// <summary>
        /// Returns 1 when no table file is given and 0 otherwise; everything else is printed to the
        /// console. The second argument chooses the table type and the third chooses the load type.
        /// Each step below needs the servers that the two OnStartup calls register.
        /// </summary>
        [Verb("keynotes", "<table file> [keynote|assembly] [automatic]: loads a tab-separated table (key, text, parent key) through the keynote servers")]
        static int Keynotes(string[] args)
        {
            if (args.Length < 1) { Console.WriteLine("keynotes needs a table file"); return 1; }
            // Both services are registered before either OnStartup runs, so the servers that the
            // add-ins register have a service to join.
            var dbService = ExternalServiceRegistry.RegisterService(new MultiServerService(ExternalServices.BuiltInExternalServices.ExternalResourceService));
            var uiService = ExternalServiceRegistry.RegisterService(new MultiServerService(ExternalServices.BuiltInExternalServices.ExternalResourceUIService));
            var controlled = new UIControlledApplication();
            Console.WriteLine("018 OnStartup: " + CreateStartClass<IExternalDBApplication>("KeynoteDBServer", "KeynoteDBServer.ServerApp").OnStartup(controlled.ControlledApplication));
            Console.WriteLine("007 OnStartup: " + CreateStartClass<IExternalApplication>("KeynoteUIServer", "KeynoteUIServer.ServerApp").OnStartup(controlled));
            // Single throws unless the DB service holds exactly one server.
            var db = (IExternalResourceServer)dbService.Servers.Single();
            // Pairs the UI server with its DB server by id: Single throws if no UI server, or more
            // than one, reports that DB server's id.
            var ui = uiService.Servers.Cast<IExternalResourceUIServer>().Single(s => s.GetDBServerId() == db.GetServerId());
            Console.WriteLine("DB server: " + db.GetName() + "; UI server: " + ui.GetName());

            // Only the exact word "assembly" chooses the assembly code table; any other second
            // argument, or none, means a keynote table.
            var type = args.Length > 1 && args[1] == "assembly" ? ExternalResourceTypes.BuiltInExternalResourceTypes.AssemblyCodeTable : ExternalResourceTypes.BuiltInExternalResourceTypes.KeynoteTable;
            Console.WriteLine("supports the table type: " + db.SupportsExternalResourceType(type));
            // Both the reference and the loaded reference below use this information, so PathType
            // "Absolute" goes into both.
            var info = new Dictionary<string, string> { { "Path", args[0] }, { "PathType", "Absolute" } };
            // A probe reference that carries only Path, with an empty version and the raw path, to
            // show what IsResourceWellFormed says when PathType is absent.
            var pathOnly = new ExternalResourceReference(db.GetServerId(), new Dictionary<string, string> { { "Path", args[0] } }, "", args[0]);
            Console.WriteLine("well formed without PathType: " + db.IsResourceWellFormed(pathOnly));
            // The in-session path comes from the DB server; the version is empty because nothing
            // has been loaded yet.
            var reference = new ExternalResourceReference(db.GetServerId(), info, "", db.GetInSessionPath(null, args[0]));
            Console.WriteLine("well formed: " + db.IsResourceWellFormed(reference) + "; same as itself: " + db.AreSameResources(info, reference.GetReferenceInformation()));
            Console.WriteLine("version status before loading: " + db.GetResourceVersionStatus(reference));

            // Only the exact word "automatic" in the third argument gives an automatic load;
            // otherwise the load is explicit.
            var context = new ExternalResourceLoadContext(args.Length > 2 && args[2] == "automatic" ? LoadOperationType.Automatic : LoadOperationType.Explicit);
            var content = new KeyBasedTreeEntriesLoadContent();
            // Each run uses a new Guid for the load; the server writes its status, version and
            // entries into content.
            db.LoadResource(Guid.NewGuid(), type, reference, context, content);
            Console.WriteLine("load status: " + content.LoadStatus + "; version: " + content.Version);
            foreach (var entry in content.Entries)
                Console.WriteLine("  entry " + entry.Key + " | " + entry.Text + (entry.ParentKey.Length > 0 ? " | parent " + entry.ParentKey : ""));
            // This reference carries the version that the load reported, so the version status can
            // be compared with the one taken before loading.
            var loaded = new ExternalResourceReference(db.GetServerId(), info, content.Version, args[0]);
            Console.WriteLine("version status after loading: " + db.GetResourceVersionStatus(loaded));

            var document = new Document();
            // The UI server gets one load result; any failures it posts show up in the document's
            // PostedFailures.
            ui.HandleLoadResourceResults(document, new List<ExternalResourceLoadData> { new ExternalResourceLoadData(type, context, content) });
            foreach (var failure in document.PostedFailures)
                Console.WriteLine("posted to the document: " + failure.Description);

            var extensions = new ExternalResourceServerExtensions();
            // The DB server fills in its type-specific operations; the link callback below asks it
            // for a local open path for the loaded reference.
            db.GetTypeSpecificServerOperations(extensions);
            Console.WriteLine("link open path: " + extensions.GetRevitLinkOperations().GetLocalPathForOpenCallback.GetLocalPathForOpen(loaded));
            // Prints the journal lines the application collected during all the calls above.
            foreach (var line in Application.JournalLines)
                Console.WriteLine("journal " + line);
            return 0;
        }
    }
}
