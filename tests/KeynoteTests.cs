/*
 * Tests for the keynote table servers. The constructor registers the external resource service and
 * its UI service, starts the DB and UI server apps, and keeps the single server that each service
 * then holds. Load reads a file through the DB server into fresh content. The tests then check the
 * content's status and version, or pass the loads to the UI server. The UI server's reaction shows
 * up as console text or as failures posted to a Document.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.UI;
using Xunit;

namespace Tests
{
    public class KeynoteTests
    {
        /// <summary>
        /// The DB server, which loads tables and judges references and versions.
        /// </summary>
        readonly IExternalResourceServer db;
        /// <summary>
        /// The UI server, which reports load results to the document and the console.
        /// </summary>
        readonly IExternalResourceUIServer ui;

        public KeynoteTests()
        {
            var dbService = ExternalServiceRegistry.RegisterService(new MultiServerService(ExternalServices.BuiltInExternalServices.ExternalResourceService));
            var uiService = ExternalServiceRegistry.RegisterService(new MultiServerService(ExternalServices.BuiltInExternalServices.ExternalResourceUIService));
            var controlled = new UIControlledApplication();
            // The DB server's app starts with the ControlledApplication behind the UI one.
            new KeynoteDBServer.ServerApp().OnStartup(controlled.ControlledApplication);
            new KeynoteUIServer.ServerApp().OnStartup(controlled);
            // Single requires each service to end up with exactly one server after both startups.
            db = (IExternalResourceServer)dbService.Servers.Single();
            ui = (IExternalResourceUIServer)uiService.Servers.Single();
        }

        ExternalResourceReference Reference(string path, string version)
        {
            // Builds a reference with an absolute Path. The version passed in is what
            // GetResourceVersionStatus compares against the file.
            return new ExternalResourceReference(db.GetServerId(), new Dictionary<string, string> { { "Path", path }, { "PathType", "Absolute" } }, version, path);
        }

        KeyBasedTreeEntriesLoadContent Load(string path, LoadOperationType operation)
        {
            var content = new KeyBasedTreeEntriesLoadContent();
            // Each load gets a new Guid and writes into its own content object.
            db.LoadResource(Guid.NewGuid(), ExternalResourceTypes.BuiltInExternalResourceTypes.KeynoteTable, Reference(path, ""), new ExternalResourceLoadContext(operation), content);
            return content;
        }

        [Fact]
        public void KeynoteTableLoadsFromFileAndGoesOutOfDateWhenTouched()
        {
            string path = Path.GetTempFileName();
            // Tab-separated lines. The first field of each line is the key the entries come back
            // with.
            File.WriteAllText(path, "A\tGeneral\nA.1\tSlab\tA\n");
            // A reference with only a Path and no PathType is not well formed.
            Assert.False(db.IsResourceWellFormed(new ExternalResourceReference(db.GetServerId(), new Dictionary<string, string> { { "Path", path } }, "", path)));

            var content = Load(path, LoadOperationType.Explicit);
            Assert.Equal(ExternalResourceLoadStatus.Success, content.LoadStatus);
            Assert.Equal(new[] { "A", "A.1" }, content.Entries.Select(e => e.Key));
            // Checked straight after loading, the version the load reported is current.
            Assert.Equal(ResourceVersionStatus.Current, db.GetResourceVersionStatus(Reference(path, content.Version)));
            // Moving the file's last write time forward five minutes makes that same version not
            // current.
            File.SetLastWriteTimeUtc(path, DateTime.UtcNow.AddMinutes(5));
            Assert.Equal(ResourceVersionStatus.NotCurrent, db.GetResourceVersionStatus(Reference(path, content.Version)));
            // The UI server names the DB server as its own, which is what ties the two together.
            Assert.Equal(ui.GetDBServerId(), db.GetServerId());
        }

        [Fact]
        public void UIServerReportsExplicitReloadsAndPostsFailuresButNotMissingFilesOnAutomaticLoads()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "A\tGeneral\n");
            // Console output is captured because the UI server reports explicit reloads there.
            var output = new StringWriter();
            var previous = Console.Out;
            Console.SetOut(output);
            try
            {
                var doc = new Document();
                // Each pass loads one existing file and one missing one, first as an explicit load
                // and then as an automatic one.
                foreach (var operation in new[] { LoadOperationType.Explicit, LoadOperationType.Automatic })
                {
                    var context = new ExternalResourceLoadContext(operation);
                    ui.HandleLoadResourceResults(doc, new List<ExternalResourceLoadData> {
                        new ExternalResourceLoadData(ExternalResourceTypes.BuiltInExternalResourceTypes.KeynoteTable, context, Load(path, operation)),
                        new ExternalResourceLoadData(ExternalResourceTypes.BuiltInExternalResourceTypes.KeynoteTable, context, Load(path + ".missing", operation)) });
                }
                Assert.Contains("Reload Successful", output.ToString());
                // Only one failure is posted, for the explicitly loaded missing file. The missing
                // file on the automatic load posts nothing.
                Assert.Single(doc.PostedFailures);
                Assert.Equal(BuiltInFailures.KeyBasedTreeFileFailures.CannotOpenFileForRead, doc.PostedFailures[0].GetFailureDefinitionId());
            }
            finally
            {
                // Restored in finally, so a failed assertion does not leave the console redirected
                // for later tests.
                Console.SetOut(previous);
            }
        }

        [Fact]
        public void AnExplicitReloadOfACurrentTableDoesNotHideTheFailuresOfTheNextTable()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "A\tGeneral\n");
            var doc = new Document();
            var context = new ExternalResourceLoadContext(LoadOperationType.Explicit);
            var current = Load(path, LoadOperationType.Explicit);
            // Marks the first load as already current, which is the result an explicit reload of
            // an unchanged table reports.
            current.LoadStatus = ExternalResourceLoadStatus.ResourceAlreadyCurrent;
            ui.HandleLoadResourceResults(doc, new List<ExternalResourceLoadData> {
                new ExternalResourceLoadData(ExternalResourceTypes.BuiltInExternalResourceTypes.KeynoteTable, context, current),
                new ExternalResourceLoadData(ExternalResourceTypes.BuiltInExternalResourceTypes.KeynoteTable, context, Load(path + ".missing", LoadOperationType.Explicit)) });
            // The missing second table still posts its failure even though the first result was
            // already current.
            Assert.Single(doc.PostedFailures);
            Assert.Equal(BuiltInFailures.KeyBasedTreeFileFailures.CannotOpenFileForRead, doc.PostedFailures[0].GetFailureDefinitionId());
        }
    }
}
