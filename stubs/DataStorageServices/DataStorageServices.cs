// Stand-in for the CAD host's internal data-storage services that part 001 calls: the host's DB service
// (server access switches and the server path of a model), its journal, auto-name and options services, the patient
// model access service with its surrogate and central-locked callback, and the session helper 001 imports.
// Plain: the switches hold what a run sets, the options profile is what a run puts in it, and patient
// access runs the surrogate until it is done.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;

namespace DataStorageServices
{
    public static class RevitDBService
    {
        public static bool ServerSecured;
        public static bool OperationsAllowed = true;
        public static bool UIDisabled;
        public static bool BackgroundReadPermissionUpdatesDisabled;

        public static bool accessServerSecured() { return ServerSecured; }
        public static bool serverBasedOperationIsAllowed() { return OperationsAllowed; }
        public static bool revitServerUIDisabled() { return UIDisabled; }
        public static bool disableBackgroundReadPermissionUpdates() { return BackgroundReadPermissionUpdatesDisabled; }

        /// <summary>The server path of a model that a project location names: its relative path.</summary>
        public static string getRevitServerPathForCloudModel(ModelLocation modelLocation) { return modelLocation.RelativePath; }
    }

    public static class JournalService
    {
        public static bool Playing;
        public static bool isJournalPlaying() { return Playing; }
    }

    public static class AutoNameService
    {
        public static string InstalledDirectory = AppDomain.CurrentDomain.BaseDirectory;
        public static string getInstalledDirectory() { return InstalledDirectory; }
    }

    /// <summary>The host's options profile: sections of key/value pairs.</summary>
    public static class OptionsService
    {
        public static readonly Dictionary<string, Dictionary<string, string>> Profile = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        public static string getProfileString(string section, string key)
        {
            Dictionary<string, string> values;
            string value;
            return Profile.TryGetValue(section, out values) && values.TryGetValue(key, out value) ? value : string.Empty;
        }
    }

    /// <summary>An access that is repeated until it is done.</summary>
    public interface IAccessSurrogate
    {
        void doAccess();
        bool IsDone { get; }
        bool Succeeded { get; }
        void cancel();
    }

    /// <summary>The host's callback for a central model that stays locked while an access waits.</summary>
    public class CentralLockedCallBackWrapper
    {
        public Func<string, string, bool> KeepWaiting;
    }

    public static class PatientModelAccessService
    {
        public static TimeSpan WaitBetweenAccesses = TimeSpan.FromMilliseconds(200);

        /// <summary>Runs the access until it is done; a callback that stops waiting cancels it.</summary>
        public static void invokePatientModelAccess(IAccessSurrogate surrogate, string centralServer, string relativePath,
            string accessDescription, CentralLockedCallBackWrapper callBack)
        {
            surrogate.doAccess();
            while (!surrogate.IsDone)
            {
                if (callBack != null && callBack.KeepWaiting != null && !callBack.KeepWaiting(centralServer, relativePath))
                {
                    surrogate.cancel();
                    return;
                }
                Thread.Sleep(WaitBetweenAccesses);
                surrogate.doAccess();
            }
        }
    }
}

namespace BasicRevitModel
{
    public static class RevitSessionCommon
    {
    }
}
