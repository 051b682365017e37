/*
 * Holds the queues of newly found add-in manifest paths and package contents paths, and drains
 * them on the application's own thread. File watcher callbacks on worker threads add to the static
 * lists under a lock on each list and raise an external event. At the next idle moment the
 * application calls Execute, which loads every queued path and then empties that list. Both sides
 * lock the same list object. A path added while loading is running waits for the lock, lands after
 * the clear, and its own raise brings it into a later run.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.UI;

namespace AutoLoader
{
    // statics to avoid wrong initialization based on the assumption
    // that there might be multiple AddIns instances of the same dll type existing in memory
    internal struct NewAddinPaths
    {
        /// <summary>
        /// Static, so every handler and watcher callback shares one list. The callbacks only append
        /// to it, and Execute is the only place that empties it.
        /// </summary>
        public static List<string> s_instance = new List<string>();
    }

    // new path to the package contents file
    internal struct NewPackageContentsPaths
    {
        public static List<string> s_instance = new List<string>();
    }

    internal class FileWatcherEventHandler : IExternalEventHandler
    {
        // singleton
        private static FileWatcherEventHandler instance;
        private FileWatcherEventHandler()
        {
        }

        public static FileWatcherEventHandler Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new FileWatcherEventHandler();
                }

                return instance;
            }
        }

        public void Execute(UIApplication app)
        {
            // load new addins
            lock (NewAddinPaths.s_instance)
            {
                foreach (string addin_path in NewAddinPaths.s_instance)
                {
                    try
                    {
                        // Each failure is written to the journal and the loop moves on, so one bad
                        // manifest does not stop the rest of the queue from loading.
                        app.LoadAddIn(addin_path);
                    }
                    catch (Exception e)
                    {
                        app.Application.WriteJournalComment("Can't load addin: " + addin_path + "\n" + e.Message, true);
                    }
                }

                // clear processed addins
                NewAddinPaths.s_instance.Clear();
            }

            // load new package contents
            lock (NewPackageContentsPaths.s_instance)
            {
                // The same pattern as the add-in queue, with its own lock. A package path can be
                // queued while add-ins are being loaded.
                foreach (string packagecontents_path in NewPackageContentsPaths.s_instance)
                {
                    try
                    {
                        app.LoadPackageContents(packagecontents_path);
                    }
                    catch (Exception e)
                    {
                        app.Application.WriteJournalComment("Can't load package contents: " + packagecontents_path + "\n" + e.Message, true);
                    }
                }

                // clear processed paths
                NewPackageContentsPaths.s_instance.Clear();
            }
        }

        public string GetName()
        {
            // The name the application shows for this external event handler.
            return "AddinAutoloaderEventHandler";
        }
    }
}
