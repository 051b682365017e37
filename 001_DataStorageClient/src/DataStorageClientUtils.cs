namespace DataStorageClient
{
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken;
    using System;
    using System.Diagnostics;
    using System.IO;

    /// <summary>Logging and file helpers of the data storage clients; the log is the trace output.</summary>
    public static class DataStorageClientUtils
    {
        private const string sDataStorageServerSection = "DataStorageServer";

        public static void LogMessage(string message)
        {
            Trace.WriteLine("DataStorageClient: " + message);
        }

        public static void LogMessage(Exception e)
        {
            LogMessage(e.GetType() + ": " + e.Message);
        }

        public static void LogServiceSessionToken(string operation, ServiceSessionToken token)
        {
            LogMessage(string.Format("{0}: user \"{1}\", machine \"{2}\", operation {3}", operation, token.UserName, token.ClientMachineName, token.OperationGUID));
        }

        public static void LogServiceModelSessionToken(string operation, ServiceModelSessionToken token)
        {
            LogServiceSessionToken(operation + " on model " + token.ModelIdentity, token);
        }

        /// <summary>Permissions go compressed unless the options profile turns it off ("CompressAllPermissionsOverNetwork" = 0).</summary>
        public static bool IsCompressAllPermissionsOverNetworkEnabled()
        {
            return DataStorageServices.OptionsService.getProfileString(sDataStorageServerSection, "CompressAllPermissionsOverNetwork") != "0";
        }

        /// <summary>Deletes the folder with what it holds; with bKeepFolder the folder itself stays, empty.</summary>
        public static void dumpFolder(string folder, bool bKeepFolder)
        {
            if (!Directory.Exists(folder))
            {
                return;
            }
            try
            {
                Directory.Delete(folder, true);
                if (bKeepFolder)
                {
                    Directory.CreateDirectory(folder);
                }
            }
            catch (IOException e)
            {
                LogMessage(e);
            }
            catch (UnauthorizedAccessException e)
            {
                LogMessage(e);
            }
        }
    }

    /// <summary>When the data clients compress what they write: above the record counts the options profile sets.</summary>
    public static class DataStorageClientOptions
    {
        private static int Threshold(string key, int defaultValue)
        {
            int value;
            return int.TryParse(DataStorageServices.OptionsService.getProfileString("DataStorageServer", key), out value) ? value : defaultValue;
        }

        public static bool NeedCompressElementPermissionRecordsForReadOrWriteAllElementPermissions()
        {
            return Threshold("CompressAllElementPermissions", 0) != 0;
        }

        public static bool NeedCompressElementPermissionRecordsToWrite(int count)
        {
            return count > Threshold("CompressElementPermissionRecordsAbove", 1000);
        }

        public static bool NeedCompressWorksetPermissionRecordsToWrite(int count)
        {
            return count > Threshold("CompressWorksetPermissionRecordsAbove", 1000);
        }

        public static bool NeedCompressUserTableToWrite(int size)
        {
            return size > Threshold("CompressUserTableAbove", 1000);
        }

        public static bool NeedCompressRequestsToWrite(int count)
        {
            return count > Threshold("CompressRequestsAbove", 1000);
        }
    }

    /// <summary>
    /// The node list: one server node ("host" or "host:port") a line, blank lines and lines starting with ';' skipped.
    /// The file is RSN.ini in the given folder, or in DefaultFolder (the program's folder) when none is given.
    /// </summary>
    public class NodeInfoIniFileHandler : IDisposable
    {
        public const string IniFileName = "RSN.ini";

        public static string DefaultFolder = AppDomain.CurrentDomain.BaseDirectory;

        private readonly string mIniFilePath;

        public NodeInfoIniFileHandler(string folder)
        {
            mIniFilePath = Path.Combine(string.IsNullOrEmpty(folder) ? DefaultFolder : folder, IniFileName);
        }

        public System.Collections.ArrayList Nodes()
        {
            System.Collections.ArrayList nodes = new System.Collections.ArrayList();
            foreach (string line in File.ReadAllLines(mIniFilePath))
            {
                string node = line.Trim();
                if (node.Length > 0 && !node.StartsWith(";") && !nodes.Contains(node))
                {
                    nodes.Add(node);
                }
            }
            return nodes;
        }

        public void Dispose()
        {
        }
    }
}
