/*
 * Tests that the add-in loads manifests and bundle package files that appear in the watched add-in
 * folders after it starts. Each test instance gets two fresh temp folders as the current-user and
 * all-users add-in locations, with ApplicationPlugins folders beneath them, and the add-in is
 * started in the constructor and shut down in Dispose. Loads are only carried out when
 * ExternalEvent.RunPending runs the host's idle step, so WaitForLoads drives that step until
 * app.Loaded has the expected count.
 */
using System;
using System.IO;
using System.Threading;
using Autodesk.ExchangeStore;
using Autodesk.Revit.UI;
using Xunit;

namespace Tests
{
    public class AutoLoaderTests : IDisposable
    {
        /// <summary>
        /// A GUID-named folder for each test instance, so that no test sees another's files.
        /// </summary>
        readonly string userDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        readonly string allDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        readonly UIControlledApplication uiControlled = new UIControlledApplication();
        readonly UIApplication app;
        readonly IExternalApplication addIn;

        public AutoLoaderTests()
        {
            uiControlled.ControlledApplication.CurrentUserAddinsLocation = userDir;
            uiControlled.ControlledApplication.AllUsersAddinsLocation = allDir;
            // Plugin folders are set before OnStartup, under the same temp folders as the add-in
            // locations.
            PackageContentsParser.CurrUserFolder = Path.Combine(userDir, "ApplicationPlugins");
            PackageContentsParser.AllUserFolder = Path.Combine(allDir, "ApplicationPlugins");
            app = new UIApplication(uiControlled.ControlledApplication.Application);
            addIn = Host.StartClass<IExternalApplication>("AutoLoader", "AutoLoader.AutoLoader");
            Assert.Equal(Result.Succeeded, addIn.OnStartup(uiControlled));
        }

        public void Dispose()
        {
            addIn.OnShutdown(uiControlled);
            Directory.Delete(userDir, true);
            Directory.Delete(allDir, true);
        }

        // Runs the host's idle step until the wanted number of loads came, or a few seconds passed.
        void WaitForLoads(int count)
        {
            // At most 100 rounds of 50 ms, about five seconds.
            for (int i = 0; i < 100 && app.Loaded.Count < count; i++)
            {
                ExternalEvent.RunPending(app);
                Thread.Sleep(50);
            }
        }

        [Fact]
        public void NewAddinFileIsLoadedOnceAndOtherFilesAreNot()
        {
            File.WriteAllText(Path.Combine(allDir, "notes.txt"), "x");
            string manifest = Path.Combine(allDir, "My.addin");
            File.WriteAllText(manifest, "<AddIns/>");
            WaitForLoads(1);
            // Waiting again and running the idle step once more would catch a second load of the
            // same manifest; the text file must not be loaded at all.
            Thread.Sleep(300);
            ExternalEvent.RunPending(app);
            Assert.Equal(new[] { "addin: " + manifest }, app.Loaded);
        }

        [Fact]
        public void BundleFolderCreatedAfterStartupIsWatched()
        {
            string plugins = Directory.CreateDirectory(Path.Combine(userDir, "ApplicationPlugins")).FullName;
            // The plugins folder is created after startup, and the bundle inside it only later, so
            // the package can only be found if the new folder is being watched.
            Thread.Sleep(500);
            string bundle = Directory.CreateDirectory(Path.Combine(plugins, "My.bundle")).FullName;
            Thread.Sleep(300);
            string contents = Path.Combine(bundle, "PackageContents.xml");
            File.WriteAllText(contents, "<Package/>");
            WaitForLoads(1);
            Assert.Equal(new[] { "package: " + contents }, app.Loaded);
        }
    }
}
