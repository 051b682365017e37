// 029: the model-service common library, against the local model service (stubs/ModelService):
// proxies and data traffic, the version cache, the permission stores, the model-file builder, the helpers.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Autodesk.Revit.RS.Common.Client.Helper;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Message;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.ModelAccess;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken;
using Autodesk.Revit.RS.Common.ClientServer.Helper;
using Autodesk.Revit.RS.Common.ClientServer.Helper.Castle;
using Autodesk.Revit.RS.Common.ClientServer.Helper.ModelStorage;
using Autodesk.Revit.RS.Common.ClientServer.Helper.Settings;
using Autodesk.Revit.RS.Common.ClientServer.Helper.Utils;
using Autodesk.Revit.RS.Common.ClientServer.PermissionSource;
using Autodesk.Revit.RS.Common.ClientServer.PermissionSource.FileSource;
using Autodesk.Revit.RS.Common.ClientServer.Proxy;
using Autodesk.Revit.RS.Common.ClientServer.ServiceContract.Model;

namespace Example
{
    static partial class Program
    {
        /// <summary>
        /// Returns 1 for missing arguments, 2 on a CommunicationException from the service, and 0
        /// otherwise; any other exception passes through. The model is created only if ModelExists
        /// reports false.
        /// </summary>
        [Verb("rs-proxy", "<host:port> <model path> <file>: through buffered, streamed and fast proxies: alive, create or identify the model, write the file as a resource, commit, read it back")]
        static int RsProxy(string[] args)
        {
            if (args.Length < 3) { Console.WriteLine("rs-proxy needs a node, a model path and a file"); return 1; }
            string node = args[0], modelPath = args[1];
            // Three proxies to the same node. fast only checks liveness, streamed carries the
            // WriteData and ReadData streams, and buffered makes every other call.
            IModelService buffered = ProxyProvider.Instance.GetBufferedProxy<IModelService>(node).Proxy;
            IModelService streamed = ProxyProvider.Instance.GetStreamedProxy<IModelService>(node).Proxy;
            IModelService fast = ProxyProvider.Instance.GetFastProxy<IModelService>(node).Proxy;
            try
            {
                Console.WriteLine("alive: " + fast.IsServiceAlive());
                // A user token with a new session id, used only to check, identify or create the
                // model.
                var user = new ServiceSessionToken(Environment.UserName, "", "", Environment.MachineName, Guid.NewGuid().ToString());
                ModelIdentity identity = buffered.ModelExists(user, modelPath)
                    ? buffered.IdentifyModel(user, modelPath, true)
                    : buffered.CreateModel(new ServiceModelSessionToken(null, Environment.UserName, "", "", Environment.MachineName, ""), modelPath,
                        ProductReleaseVersion.VersionPre2014, DataFormatVersion.First, PermissionsFormatVersion.Latest);
                Console.WriteLine("model " + modelPath + ": " + identity.IdentityGUID.GUID);
                // The token for all data calls; it carries the model's identity and a new session
                // id.
                var token = new ServiceModelSessionToken(identity, Environment.UserName, "", "", Environment.MachineName, Guid.NewGuid().ToString());

                // the model's version: the newest version among its resources
                ModelDataAccessToken readToken;
                bool conflicts;
                // Reads the whole version range with LatestRevisions only to get the map's keys.
                // The read is ended at once, without reading any resource.
                ModelDataResourceMap map = buffered.BeginReadData(token, new ModelVersion(), ModelVersion.MaxModelVersion, out readToken, out conflicts, ReadDataOption.LatestRevisions);
                buffered.EndReadData(token, readToken, Guid.Empty);
                // An empty map, as for a new model, gives version 0 with no history check info.
                ModelVersion version = map.Keys.LastOrDefault() ?? new ModelVersion(new VersionNumber(0), null);

                // The write session is opened against that version; the write and the commit below
                // both use its token.
                ModelDataAccessToken writeToken = buffered.BeginWriteData(token, version, null);
                using (Stream file = File.OpenRead(args[2]))
                {
                    // The whole file goes up as GlobalData resource 0 with the Update action.
                    // ContentLength is the file length, and the using block closes the file once
                    // WriteData returns.
                    streamed.WriteData(new WriteDataRequestMessage
                    {
                        SessionToken = token, DataAccessToken = writeToken, ContentLength = file.Length, Stream = file,
                        ResourceIdToWrite = new ModelDataResourceId(ModelDataResourceType.GlobalData, 0),
                        ResourceWriteAction = ModelDataResourceWriteAction.Update, ModelDataResourceFileName = Path.GetFileName(args[2]),
                    });
                }
                CommitWriteDataResponseMessage commit = buffered.CommitWriteData(new CommitWriteDataRequestMessage { SessionToken = token, DataAccessToken = writeToken, Comment = "rs-proxy" });
                // Prints each committed resource key with its new revision.
                Console.WriteLine("committed: " + string.Join(", ", commit.ResourcePathInfoList.Select(r => r.Key + " revision " + r.Value.Revision)));

                // Starts at the version found before the write, so the range includes the commit
                // just made.
                map = buffered.BeginReadData(token, version, ModelVersion.MaxModelVersion, out readToken, out conflicts, ReadDataOption.LatestRevisions);
                foreach (var resource in map.convertToModelDataResourceList())
                {
                    using (ReadDataResponseMessage read = streamed.ReadData(new ReadDataRequestMessage { SessionToken = token, DataAccessToken = readToken, ResourceInfoToRead = resource.Key }))
                    using (var content = new MemoryStream())
                    {
                        read.Stream.CopyTo(content);
                        // True only when the resource holds exactly the bytes of the local file.
                        Console.WriteLine("read " + read.ModelDataResourceFileName + ": " + content.Length + " bytes, same as the file: "
                            + content.ToArray().SequenceEqual(File.ReadAllBytes(args[2])));
                    }
                }
                buffered.EndReadData(token, readToken, Guid.Empty);
                return 0;
            }
            catch (System.ServiceModel.CommunicationException e)
            {
                Console.WriteLine(e.GetType().Name + ": " + e.Message);
                return 2;
            }
        }

        /// <summary>
        /// Each version number gets a new episode guid and an invalid second guid. Its resource
        /// info uses the number as the revision and as part of the name, so "7" gives global.7.dat
        /// at revision 7.
        /// </summary>
        [Verb("rs-pac", "<cache folder> <model guid> <version> [version...]: remembers the versions in the local version cache and reads the latest back")]
        static int RsPac(string[] args)
        {
            if (args.Length < 3) { Console.WriteLine("rs-pac needs a folder, a model guid and versions"); return 1; }
            Guid model = new Guid(args[1]);
            var map = new ModelDataResourceMap();
            foreach (string number in args.Skip(2))
            {
                var version = new ModelVersion(new VersionNumber(int.Parse(number)), new ModelHistoryCheckInfo(new EpisodeGuid(GUIDValue.NewGUIDValue()), GUIDValue.Invalid));
                var info = new ModelDataResourceInfo(new ModelDataResourceId(ModelDataResourceType.GlobalData, 0), (uint)version.Version.Version) { ResourceFileName = "global." + number + ".dat" };
                map.Add(version, new List<KeyValuePair<ModelDataResourceInfo, ModelDataResourceMetadata>> { new KeyValuePair<ModelDataResourceInfo, ModelDataResourceMetadata>(info, new ModelDataResourceMetadata(0)) });
            }
            // The cache folder must exist before a cache manager is opened on it.
            Directory.CreateDirectory(args[0]);
            PACHelper.GetCacheModelManager(args[0], model, new[] { args[0] }).Append(map);
            // A second manager for the same folder and model reads LatestVersion back. A null
            // result prints "none".
            ModelVersion latest = PACHelper.GetCacheModelManager(args[0], model, new[] { args[0] }).LatestVersion;
            Console.WriteLine("latest cached version: " + (latest == null ? "none" : latest.Version.Version + " episode " + latest.HistoryCheckInfo.LatestEpisodeGuid.GUIDValue.GUID));
            // The provider is built over the same version keys that were appended, then asked
            // about each of them.
            ICacheModelProvider provider = PACHelper.GetCacheModelProvider(args[0], model, map.Keys);
            foreach (ModelVersion version in map.Keys)
            {
                Console.WriteLine("has version " + version.Version.Version + ": " + provider.HasVersion(version));
            }
            return 0;
        }

        [Verb("rs-permissions", "<folder> <user> [user...]: writes element and workset permissions, an editing request and the user table through the permission file stores, and reads them back")]
        static int RsPermissions(string[] args)
        {
            if (args.Length < 2) { Console.WriteLine("rs-permissions needs a folder and users"); return 1; }
            var users = new UserTable();
            // The first user becomes the owner of the element, the workset and the editing
            // request; any further users are only added to the table.
            UserId owner = users.addName(new UserName(args[1]));
            foreach (string user in args.Skip(2))
            {
                users.addName(new UserName(user));
            }
            // Grants the owner an element permission on original element 1 in episode 1.
            var element = new PermissionRecord(new ElementPermissionId(GUIDValue.NewGUIDValue(), new OriginalElementId(1)),
                new ElementPermissionInfoExt(new EpisodeId(1), owner, owner));
            var workset = new PermissionRecord(new WorksetPermissionId(GUIDValue.NewGUIDValue()), new WorksetPermissionInfo(owner));
            var requests = new RequestsPack();
            // One editing request from the owner for that element, stamped with the current time.
            requests.Requests.Add(new ElementPermissionRequest(new PermissionRequestId(GUIDValue.NewGUIDValue()), owner, new TimeStamp(DateTime.Now),
                new ElementPermissionIdSet(new[] { (ElementPermissionId)element.PermElementId })));

            string folder = args[0];
            // Each store has its own file and is opened writable with OpenOrCreate. The using
            // blocks dispose each store before the reads below reopen it.
            using (var source = Open(new UserFileSource(), Path.Combine(folder, "users.dat"), false)) source.writeUserTable(users);
            using (var source = Open(new ElementPermissionFileSource(), Path.Combine(folder, "elements.dat"), false)) source.writeAllRecords(TransactionId.First, new List<PermissionRecord> { element });
            using (var source = Open(new WorksetPermissionFileSource(), Path.Combine(folder, "worksets.dat"), false)) source.writeAllRecords(new List<PermissionRecord> { workset });
            using (var source = Open(new RequestFileSource(), Path.Combine(folder, "requests.dat"), false)) source.writeAll(requests);

            UserTable readUsers;
            // Read-only opens use SourceOption.Open, so each file must exist; the writes above
            // created them.
            using (var source = Open(new UserFileSource(), Path.Combine(folder, "users.dat"), true)) source.readUserTable(out readUsers);
            Console.WriteLine("users: " + string.Join(", ", readUsers.getAllNames().Select(n => n.ToString())));
            var records = new List<PermissionRecord>();
            // Element and workset records are read into the same list and printed together.
            using (var source = Open(new ElementPermissionFileSource(), Path.Combine(folder, "elements.dat"), true)) source.readAll(records);
            using (var source = Open(new WorksetPermissionFileSource(), Path.Combine(folder, "worksets.dat"), true)) source.readAll(records);
            foreach (PermissionRecord record in records)
            {
                Console.WriteLine("record: " + record);
            }
            var readRequests = new RequestsPack();
            using (var source = Open(new RequestFileSource(), Path.Combine(folder, "requests.dat"), true)) source.readAll(readRequests);
            Console.WriteLine("editing requests: " + readRequests.Requests.Count);
            return 0;
        }

        /// <summary>
        /// readOnly chooses both the open option (Open or OpenOrCreate) and the read-only flag. The
        /// same source is returned, so the caller can open it and dispose it in one using
        /// statement.
        /// </summary>
        static T Open<T>(T source, string path, bool readOnly) where T : PermissionFileSource
        {
            source.openPermissionSource(path, PermissionsFormatVersion.Latest, readOnly ? SourceOption.Open : SourceOption.OpenOrCreate, readOnly);
            return source;
        }

        /// <summary>
        /// An existing data folder is used as it is; a sample is written only when the folder is
        /// missing. Always returns 0.
        /// </summary>
        [Verb("rs-modelfile", "<data folder> <model file>: builds a model file from a data folder (<name>.<version>.dat, <stream>_<count>.rws; a sample one where the folder is missing) and prints its basic file info")]
        static int RsModelFile(string[] args)
        {
            if (args.Length < 2) { Console.WriteLine("rs-modelfile needs a data folder and a model file"); return 1; }
            if (!Directory.Exists(args[0]))
            {
                // a sample data folder: each stream holds its own name, two element streams
                Directory.CreateDirectory(args[0]);
                // Seven version-1 streams, each holding its own name as text.
                foreach (string name in new[] { "global", "history", "elemtable", "partitiontable", "incrementtable", "formats", "contents" })
                {
                    File.WriteAllText(Path.Combine(args[0], name + ".1.dat"), name);
                }
                using (var writer = new BinaryWriter(File.Create(Path.Combine(args[0], "basicfileinfo.1.dat"))))
                {
                    // The basic file info stream is written in its binary form, with the current
                    // user name and the build version "sample".
                    ModelBasicFileInfoStream.Write(writer, new BasicFileInfo { Username = Environment.UserName, BuildVersion = "sample" });
                }
                // Named <stream>_<count>: "0_2" is stream 0 with count 2, and "1_1" is stream 1
                // with count 1.
                File.WriteAllText(Path.Combine(args[0], "0_2.rws"), "element stream 0");
                File.WriteAllText(Path.Combine(args[0], "1_1.rws"), "element stream 1");
                Console.WriteLine("wrote a sample data folder " + args[0]);
            }
            var identity = new ModelIdentity(GUIDValue.NewGUIDValue());
            // The same identity is passed for both identity parameters.
            RvtFile.GenerateRvtFileFromModelDataFolder(args[0], DataFormatVersion.First, args[1], identity, identity);
            Console.WriteLine(File.Exists(args[1]) ? "built " + args[1] + " (" + new FileInfo(args[1]).Length + " bytes)" : "no stream files: nothing built");
            // The basic file info is read back only when a model file was actually built.
            BasicFileInfo info = File.Exists(args[1]) ? new ModelBasicFileInfoStream(DataFormatVersion.First).ReadFromRVTFile(args[1]) : null;
            if (info != null)
            {
                Console.Write(info);
            }
            return 0;
        }

        [Verb("rs-helpers", "<folder> [castle config]: the settings section, the container-configuration check, the rolling trace listener and AtomFileStream")]
        static int RsHelpers(string[] args)
        {
            if (args.Length < 1) { Console.WriteLine("rs-helpers needs a folder"); return 1; }
            string folder = Path.GetFullPath(args[0]);
            Directory.CreateDirectory(folder);

            // the settings section, read in a domain whose configuration file names it
            string config = Path.Combine(folder, "settings.config");
            // Registers the settings section by type name and sets a storage path, a 30-minute
            // read-session expiry and 5 retries on contention.
            File.WriteAllText(config, "<configuration><configSections><section name=\"DataStorageServiceConfiguration\" type=\"Autodesk.Revit.RS.Common.ClientServer.Helper.Configuration.DataStorageServiceConfiguration, Autodesk.Skyscraper.Model.Common\"/></configSections>"
                + "<DataStorageServiceConfiguration DefaultStoragePath=\"" + folder + "\" ReadSessionExpireTime=\"00:30:00\" RetryCountOnContention=\"5\"/></configuration>");
            // A new domain with this file as its configuration file, because the settings class
            // reads the section from its domain's configuration. ApplicationBase stays the current
            // base directory so the same assemblies load.
            AppDomain domain = AppDomain.CreateDomain("settings", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            // The settings are created and read inside the new domain, and the domain is unloaded
            // afterwards.
            domain.DoCallBack(() =>
            {
                var settings = new DataStorageServiceSettings();
                Console.WriteLine("settings: read sessions expire after " + settings.GetReadSessionExpireTime() + ", retries on contention " + settings.GetRetryCountOnContention());
            });
            AppDomain.Unload(domain);

            // the container configuration
            try
            {
                // Checks the named file in the base directory, castle.config when no name is
                // given. An InvalidOperationException prints its message; other exceptions pass
                // through.
                new CastleConfigVerifier(AppDomain.CurrentDomain.BaseDirectory, args.Length > 1 ? args[1] : "castle.config");
                Console.WriteLine("container configuration: valid");
            }
            catch (InvalidOperationException e)
            {
                Console.WriteLine(e.Message);
            }

            // the trace listener rolls its files at maxFileSizeInKB and keeps maxFileCount of them
            var listener = new DataStorageMultipleXmlWritersTraceListener(Path.Combine(folder, "trace.svclog"));
            // A 1 KB limit with two files kept, so twenty flushed events are enough to make the
            // listener roll over.
            listener.Attributes["maxFileSizeInKB"] = "1";
            listener.Attributes["maxFileCount"] = "2";
            for (int i = 0; i < 20; i++)
            {
                listener.TraceEvent(new TraceEventCache(), "rs-helpers", TraceEventType.Information, i, "trace line " + i);
                listener.Flush();
            }
            listener.Close();
            // Lists the rolled trace files matching trace.*.svclog, sorted by name.
            Console.WriteLine("trace files: " + string.Join(", ", Directory.GetFiles(folder, "trace.*.svclog").Select(Path.GetFileName).OrderBy(n => n)));

            // AtomFileStream writes a block of changes as one
            string atom = Path.Combine(folder, "atom.dat");
            using (var stream = new AtomFileStream(atom, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
            {
                // The three bytes are written between beginAtomWrite and endAtomWrite, and the
                // status is printed before the stream is disposed.
                stream.beginAtomWrite();
                stream.Write(new byte[] { 1, 2, 3 }, 0, 3);
                stream.endAtomWrite();
                Console.WriteLine("atom write: " + stream.AtomStatus);
            }
            // The length is read after the using block has disposed the stream.
            Console.WriteLine("atom file: " + new FileInfo(atom).Length + " bytes");
            return 0;
        }
    }
}
