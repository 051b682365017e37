/*
 * Watches the user and machine add-in folders for new .addin manifests, and the app-store bundle
 * folders for new PackageContents.xml files. Each found path is queued, and one shared external
 * event is raised so that FileWatcherEventHandler loads the path on the application's thread.
 * Startup creates that event before any watcher starts, because every callback raises it. Bundle
 * folder locations are fetched by reflection from a parser assembly. When a bundle folder does not
 * exist yet, a watcher on its parent waits for an 'ApplicationPlugins' folder and then starts a
 * bundle watcher inside it. Shutdown disables every watcher and disposes the event.
 */
using Autodesk.Revit.UI;
using System.IO;
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Security.Permissions;

namespace AutoLoader
{
    class AutoLoader : IExternalApplication
    {
        FileSystemWatcher currUserWatcher;
        FileSystemWatcher allUersWatcher;
        /// <summary>
        /// Holds both the bundle watchers and the parent-folder watchers, including those added
        /// later by the folder-created callback, so that shutdown can disable all of them.
        /// </summary>
        List<FileSystemWatcher> bundleWatchers = new List<FileSystemWatcher>();
        /// <summary>
        /// The single event raised by every watcher callback. It must exist before any watcher is
        /// enabled.
        /// </summary>
        ExternalEvent eEvent;

        public Result OnStartup(UIControlledApplication uiControlledApplication)
        {
            // add external event to the filewatcher
            eEvent = ExternalEvent.Create(FileWatcherEventHandler.Instance);

            // init file watcher
            initWatcher(out currUserWatcher, uiControlledApplication.ControlledApplication.CurrentUserAddinsLocation);
            initWatcher(out allUersWatcher, uiControlledApplication.ControlledApplication.AllUsersAddinsLocation);

            // init watchers for the bundle
            initBundleWatcher();

            return Result.Succeeded;
        }

        public Result OnShutdown(UIControlledApplication uiControlledApplication)
        {
            // stop listening for addin file creation
            allUersWatcher.EnableRaisingEvents = false;
            currUserWatcher.EnableRaisingEvents = false;

            // stop listening for package contents file creation
            foreach (FileSystemWatcher watcher in bundleWatchers)
            {
                watcher.EnableRaisingEvents = false;
            }

            // clean up event handler
            if (eEvent != null)
                eEvent.Dispose();

            return Result.Succeeded;
        }

        //-----------------------------------------------------------------------

        // set up the watcher to catch new addins being installed
        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        private void initWatcher(out FileSystemWatcher watcher, string folderPath)
        {
            watcher = new FileSystemWatcher();
            watcher.Path = folderPath;
            // Only file-name events are reported, and only Created is handled. A manifest is
            // therefore queued when it first appears, and later edits to it raise nothing here.
            watcher.NotifyFilter = NotifyFilters.FileName;
            watcher.Filter = "*.addin";

            // add event handlers
            watcher.Created += new FileSystemEventHandler(OnNewAddinFound);

            // start watching
            watcher.EnableRaisingEvents = true;
        }

        private void initBundleWatcher()
        {
            // check if the PackageContentsParser assembly is loaded
            // this means the folder exists and the addin strucutre is there
            checkDedicatedFolder("GetDedicatedAllUserFolder", "GetDedicatedAllUserParentFolder");
            checkDedicatedFolder("GetDedicatedCurrUserFolder", "GetDedicatedCurrUserParentFolder");
        }

        private void checkDedicatedFolder(string bundleFolder, string bundleParentFolder)
        {
            try
            {
                // Looked up by name at run time. If the assembly, type or method is missing, the
                // exception, including a null reference from a missing type or method, lands in
                // the catch. No watcher is then created for this folder.
                Assembly pkgAssembly = Assembly.Load("PackageContentsParser");
                Type parserType = pkgAssembly.GetType("Autodesk.ExchangeStore.PackageContentsParser");
                MethodInfo parserMethod = parserType.GetMethod(bundleFolder);
                // A static method with no parameters, hence the null target and null arguments. A
                // result that is not a string becomes null, and Directory.Exists returns false for
                // null, which sends control into the parent-folder branch.
                object parserRes = parserMethod.Invoke(null, null);
                string bundleFolderPath = parserRes as string;
                if (Directory.Exists(bundleFolderPath))
                {
                    // watch for package contents files
                    initBundleWatcher(bundleFolderPath);
                }
                else
                {
                    // if folder does not exits, check if parent folder exists, maybe we need to wait for it
                    MethodInfo parserParentMethod = parserType.GetMethod(bundleParentFolder);
                    object parserParentRes = parserParentMethod.Invoke(null, null);
                    string bundleParentFolderPath = parserParentRes as string;
                    // initialize watcher that will watch for Autodesk path and only for the 'ApplicationPlugins' folder creation
                    initBundleParentFolderWatcher(bundleParentFolderPath);
                }
            }
            catch (Exception)
            {
                // can't check addin structure
            }
        }

        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        private void initBundleWatcher(string path)
        {
            FileSystemWatcher watcher = new FileSystemWatcher();
            watcher.Path = path;
            watcher.NotifyFilter = NotifyFilters.FileName;
            // An exact file name, matched at any depth below the bundle folder because
            // subdirectories are included, such as a PackageContents.xml created inside a new
            // bundle subfolder.
            watcher.Filter = "PackageContents.xml";

            // add event handlers
            watcher.Created += new FileSystemEventHandler(OnNewPackageContentsFound);

            // start watching
            watcher.IncludeSubdirectories = true;
            watcher.EnableRaisingEvents = true;

            // Kept so that shutdown can disable it. Nothing else holds a reference to the watcher.
            bundleWatchers.Add(watcher);
        }

        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        private void initBundleParentFolderWatcher(string path)
        {
            FileSystemWatcher watcher = new FileSystemWatcher();
            watcher.Path = path;
            // Watches directory names, and only directly under the parent. The callback therefore
            // fires when the 'ApplicationPlugins' folder itself is created, not for deeper
            // folders.
            watcher.NotifyFilter = NotifyFilters.DirectoryName;
            watcher.Filter = "ApplicationPlugins";

            // add event handlers
            watcher.Created += new FileSystemEventHandler(OnNewApplicationPluginsFolderFound);

            // start watching
            watcher.IncludeSubdirectories = false;
            watcher.EnableRaisingEvents = true;

            // This watcher stays enabled after the folder appears. It is listed with the bundle
            // watchers so that shutdown disables it too.
            bundleWatchers.Add(watcher);
        }

        //----------------------------------------------------------------------

        // the way this works is that the file watcher reports changes on a worker thread
        // if it sees a change, it will add the path to a list of paths to be loaded
        // it will also raise an external event user. this event is a planned event, 
        // will execute at any first idle moment
        private void OnNewAddinFound(object source, FileSystemEventArgs e)
        {
            // add the path to the list
            lock (NewAddinPaths.s_instance)
            {
                // FullPath is the watched folder joined with the new file's name. It is passed
                // unchanged to LoadAddIn later on.
                NewAddinPaths.s_instance.Add(e.FullPath);

                // raising an event will take care of defered processing on the right thread
                eEvent.Raise();
            }
        }

        private void OnNewPackageContentsFound(object srouce, FileSystemEventArgs e)
        {
            // add the path to the list
            lock (NewPackageContentsPaths.s_instance)
            {
                // Same queue-and-raise step as for add-ins, but on the package contents list. A
                // raise from either callback serves both queues.
                NewPackageContentsPaths.s_instance.Add(e.FullPath);

                // raising an event will take care of defered processing on the right thread
                eEvent.Raise();
            }
        }

        private void OnNewApplicationPluginsFolderFound(object source, FileSystemEventArgs e)
        {
            // 'ApplicationPlugins' folder has been created. Start watching this folder.
            initBundleWatcher(e.FullPath);
        }
    }
}
