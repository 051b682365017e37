/*
 * Exercises the shared model-service library against a locally hosted server and against files on
 * disk. It covers proxy round trips and binding security, the on-disk version cache and the
 * permission file stores, and building a model file from a data folder. It also covers the
 * configuration and container checks, the rolling trace listener, the atomic file stream and GUID
 * serialization. Each test instance gets its own temporary folder, created by a field initializer
 * and deleted recursively in Dispose, which xUnit calls after each test on that test's own
 * instance. Tests that need settings from another config file run them in a separate application
 * domain.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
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
using Autodesk.Revit.RS.Common.ClientServer.PermissionSource.Exceptions;
using Autodesk.Revit.RS.Common.ClientServer.PermissionSource.FileSource;
using Autodesk.Revit.RS.Common.ClientServer.Proxy;
using Autodesk.Revit.RS.Common.ClientServer.Proxy.Bindings;
using Autodesk.Revit.RS.Common.ClientServer.ServiceContract.Model;
using LocalModelServer;
using Xunit;

namespace Tests
{
    public class ModelServiceCommonTests : IDisposable
    {
        /// <summary>
        /// The folder has a new GUID name for each test instance, so tests never see each other's
        /// files.
        /// </summary>
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ProxiesWriteAModelResourceTwiceUnderItsNameAndReadBackTheSecond()
        {
            // The server keeps models under the store subfolder and listens on a free port; the
            // host is disposed at the end of the block.
            using (var host = new ModelServiceHost(Path.Combine(dir, "store"), Host.FreePort()))
            {
                // The buffered proxy carries control calls, the streamed proxy carries resource
                // content, and the fast proxy is used here only for the liveness check.
                IModelService buffered = ProxyProvider.Instance.GetBufferedProxy<IModelService>(host.Node).Proxy;
                IModelService streamed = ProxyProvider.Instance.GetStreamedProxy<IModelService>(host.Node).Proxy;
                Assert.True(ProxyProvider.Instance.GetFastProxy<IModelService>(host.Node).Proxy.IsServiceAlive());

                // Creating a model and then identifying it by the same path must yield the same
                // identity GUID.
                ModelIdentity created = buffered.CreateModel(new ServiceModelSessionToken(), "P/A.rvt", ProductReleaseVersion.VersionPre2014, DataFormatVersion.First, PermissionsFormatVersion.Latest);
                ModelIdentity identified = buffered.IdentifyModel(new ServiceSessionToken("u", "", "", "m", "op"), "P/A.rvt", true);
                Assert.Equal(created.IdentityGUID, identified.IdentityGUID);

                // Later calls carry a session token bound to the identified model.
                var token = new ServiceModelSessionToken(identified, "u", "", "", "m", "op");
                byte[] content = null;
                // Two write sessions, on base versions 0 and then 1, each add the element-table
                // resource under the same file name; content keeps the bytes of the last write so
                // the read can be compared with them.
                for (int version = 0; version < 2; version++)
                {
                    // Each write is opened here, streamed through the streamed proxy, and
                    // committed with the access token this call returns.
                    ModelDataAccessToken write = buffered.BeginWriteData(token, new ModelVersion(new VersionNumber(version), null), null);
                    content = Encoding.UTF8.GetBytes("element data " + version);
                    streamed.WriteData(new WriteDataRequestMessage { SessionToken = token, DataAccessToken = write, Stream = new MemoryStream(content), ModelDataResourceFileName = "elemtable.dat",
                        ResourceIdToWrite = new ModelDataResourceId(ModelDataResourceType.ElementTable, 0), ResourceWriteAction = ModelDataResourceWriteAction.Add });
                    buffered.CommitWriteData(new CommitWriteDataRequestMessage { SessionToken = token, DataAccessToken = write });
                }

                ModelDataAccessToken read;
                bool conflicts;
                // Reading from the first version up to the highest possible one with
                // LatestRevisions yields a single resource key, at version 2 after the commits on
                // versions 0 and 1.
                var resources = buffered.BeginReadData(token, new ModelVersion(), ModelVersion.MaxModelVersion, out read, out conflicts, ReadDataOption.LatestRevisions);
                Assert.Equal(2, resources.Keys.Single().Version.Version);
                // The single resource in the map is read through the streamed proxy, and its bytes
                // must match the second write.
                using (var response = streamed.ReadData(new ReadDataRequestMessage { SessionToken = token, DataAccessToken = read, ResourceInfoToRead = resources.convertToModelDataResourceList().Single().Key }))
                using (var back = new MemoryStream())
                {
                    response.Stream.CopyTo(back);
                    Assert.Equal(content, back.ToArray());
                }
                // Closes the read session that BeginReadData opened, using its access token.
                buffered.EndReadData(token, read, Guid.Empty);
            }
        }

        [Fact]
        public void BindingsWithoutASecurityHelperAreUnsecured()
        {
            // Each TCP binding built without a security helper has no SSL stream element, and the
            // HTTP binding's security mode is None.
            foreach (IClientBinding clientBinding in new[] { TcpBufferBinding.Binding, TcpFastBinding.Binding, TcpLongRunningBufferBinding.Binding, TcpStreamBinding.Binding })
            {
                var binding = (CustomBinding)clientBinding.GetBinding(null);
                Assert.Null(binding.Elements.Find<SslStreamSecurityBindingElement>());
            }
            Assert.Equal(BasicHttpSecurityMode.None, ((BasicHttpBinding)BasicHttpBufferBinding.Binding.GetBinding(null)).Security.Mode);
        }

        [Fact]
        public void TheSecureHelperEncryptsTcpTraffic()
        {
            // The secure helper's TCP settings use transport security with both encryption and
            // signing.
            NetTcpSecurity security = new SecureProxySecurityHelper().GetSecurityModeForNetTcpBinding();
            Assert.Equal(SecurityMode.Transport, security.Mode);
            Assert.Equal(System.Net.Security.ProtectionLevel.EncryptAndSign, security.Transport.ProtectionLevel);
        }

        [Fact]
        public void ANodeThatDoesNotAnswerEndsInACommunicationFault()
        {
            // Nothing listens on a newly found free loopback port, so the liveness call fails with
            // an endpoint-not-found error, matched by type name; the stopwatch requires that
            // failure within 30 seconds.
            var watch = Stopwatch.StartNew();
            Exception e = Record.Exception(() => ProxyProvider.Instance.GetBufferedProxy<IModelService>("127.0.0.1:" + Host.FreePort()).Proxy.IsServiceAlive());
            Assert.Equal("EndpointNotFoundException", e.GetType().Name);
            Assert.True(watch.Elapsed < TimeSpan.FromSeconds(30));
        }

        /// <summary>
        /// Builds a map with one version per number, each holding one global-data resource whose
        /// version and file name come from that number (global.1.dat for 1) and a new episode GUID,
        /// so two calls with the same number yield keys with different history info.
        /// </summary>
        static ModelDataResourceMap Versions(params int[] numbers)
        {
            var map = new ModelDataResourceMap();
            foreach (int number in numbers)
            {
                var info = new ModelDataResourceInfo(new ModelDataResourceId(ModelDataResourceType.GlobalData, 0), (uint)number) { ResourceFileName = "global." + number + ".dat" };
                map.Add(new ModelVersion(new VersionNumber(number), new ModelHistoryCheckInfo(new EpisodeGuid(GUIDValue.NewGUIDValue()), GUIDValue.Invalid)),
                    new List<KeyValuePair<ModelDataResourceInfo, ModelDataResourceMetadata>> { new KeyValuePair<ModelDataResourceInfo, ModelDataResourceMetadata>(info, new ModelDataResourceMetadata(0)) });
            }
            return map;
        }

        [Fact]
        public void VersionCacheRemembersTheLatestVersionOfAModel()
        {
            Guid model = Guid.NewGuid();
            ModelDataResourceMap map = Versions(1, 2);
            // Versions 1 and 2 are appended through one manager, and later managers on the same
            // folder and model read them back, so the cache persists in the folder.
            PACHelper.GetCacheModelManager(dir, model, new[] { dir }).Append(map);

            ModelVersion latest = PACHelper.GetCacheModelManager(dir, model, new[] { dir }).LatestVersion;
            // The latest version is 2, carrying the episode of the last appended key.
            Assert.Equal(2, latest.Version.Version);
            Assert.Equal(map.Keys.Last().HistoryCheckInfo.LatestEpisodeGuid, latest.HistoryCheckInfo.LatestEpisodeGuid);
            // A provider built from a list of keys finds exactly those keys: a new version 1 with
            // a fresh episode is not found, while a list with an extra key still finds a known
            // one.
            ICacheModelProvider provider = PACHelper.GetCacheModelProvider(dir, model, map.Keys);
            Assert.True(provider.HasVersion(map.Keys.First()));
            Assert.False(provider.HasVersion(Versions(1).Keys.Single()));
            Assert.True(PACHelper.GetCacheModelProvider(dir, model, Versions(0).Keys.Concat(map.Keys)).HasVersion(map.Keys.First()));

            // The up-to-date map holds version 0 plus both cached versions; removing obsolete
            // entries against it still leaves version 2 as the latest.
            ModelDataResourceMap upToDate = Versions(0);
            foreach (var entry in map) upToDate.Add(entry.Key, entry.Value);
            ICacheModelManager manager = PACHelper.GetCacheModelManager(dir, model, new[] { dir });
            manager.RemoveObsolete(upToDate);
            Assert.Equal(2, manager.LatestVersion.Version.Version);
            // A model GUID that was never appended has no latest version.
            Assert.Null(PACHelper.GetCacheModelManager(dir, Guid.NewGuid(), new[] { dir }).LatestVersion);
        }

        [Fact]
        public void VersionCacheClearDeletesTheFilesOfEveryAppendedVersion()
        {
            Guid model = Guid.NewGuid();
            // These are the file names that Versions(1) and Versions(2) give their resources, so
            // Clear has real files to delete.
            File.WriteAllText(Path.Combine(dir, "global.1.dat"), "1");
            File.WriteAllText(Path.Combine(dir, "global.2.dat"), "2");
            ICacheModelManager manager = PACHelper.GetCacheModelManager(dir, model, new[] { dir });
            manager.Append(Versions(1));
            manager.Append(Versions(2));
            Assert.Equal(2, manager.LatestVersion.Version.Version);

            // Clear forgets every version and deletes those files; the empty folder also shows the
            // cache leaves no file of its own here afterwards.
            manager.Clear();
            Assert.Null(manager.LatestVersion);
            Assert.Empty(Directory.GetFiles(dir));
        }

        /// <summary>
        /// Opens the source at the path in the latest format with the given create-or-open option
        /// and read-only flag, then returns it for use in a using block.
        /// </summary>
        static T Open<T>(T source, string path, SourceOption option, bool readOnly) where T : PermissionFileSource
        {
            source.openPermissionSource(path, PermissionsFormatVersion.Latest, option, readOnly);
            return source;
        }

        [Fact]
        public void PermissionStoresWriteAndReadBackTheirRecords()
        {
            // Two user names; one element record and one workset record owned by the first user;
            // and one request by that user for the element.
            var users = new UserTable();
            UserId alice = users.addName(new UserName("alice"));
            users.addName(new UserName("bob"));
            var element = new PermissionRecord(new ElementPermissionId(GUIDValue.NewGUIDValue(), new OriginalElementId(7)), new ElementPermissionInfoExt(new EpisodeId(3), alice, alice));
            var workset = new PermissionRecord(new WorksetPermissionId(GUIDValue.NewGUIDValue()), new WorksetPermissionInfo(alice));
            var requests = new RequestsPack();
            requests.Requests.Add(new ElementPermissionRequest(new PermissionRequestId(GUIDValue.NewGUIDValue()), alice, new TimeStamp(DateTime.Now),
                new ElementPermissionIdSet(new[] { (ElementPermissionId)element.PermElementId })));

            // Each store is created under its own file and written once; each using block disposes
            // the source before anything is read back.
            using (var s = Open(new UserFileSource(), Path.Combine(dir, "u"), SourceOption.CreateNew, false)) s.writeUserTable(users);
            using (var s = Open(new ElementPermissionFileSource(), Path.Combine(dir, "e"), SourceOption.CreateNew, false)) s.writeAllRecords(TransactionId.First, new List<PermissionRecord> { element });
            using (var s = Open(new WorksetPermissionFileSource(), Path.Combine(dir, "w"), SourceOption.CreateNew, false)) s.writeAllRecords(new List<PermissionRecord> { workset });
            using (var s = Open(new RequestFileSource(), Path.Combine(dir, "r"), SourceOption.CreateNew, false)) s.writeAll(requests);

            UserTable readUsers;
            // Reopened read-only, the stores return what was written: names in the order they were
            // added, and element then workset records appended to one list.
            using (var s = Open(new UserFileSource(), Path.Combine(dir, "u"), SourceOption.Open, true)) s.readUserTable(out readUsers);
            Assert.Equal(new[] { "alice", "bob" }, readUsers.getAllNames().Select(n => n.ToString()));
            var records = new List<PermissionRecord>();
            using (var s = Open(new ElementPermissionFileSource(), Path.Combine(dir, "e"), SourceOption.Open, true)) s.readAll(records);
            using (var s = Open(new WorksetPermissionFileSource(), Path.Combine(dir, "w"), SourceOption.Open, true)) s.readAll(records);
            Assert.Equal(new[] { element, workset }, records);
            var readRequests = new RequestsPack();
            using (var s = Open(new RequestFileSource(), Path.Combine(dir, "r"), SourceOption.Open, true)) s.readAll(readRequests);
            Assert.Equal(alice, readRequests.Requests.Single().UserId);

            // Writing an empty list through a writable open replaces the earlier element record
            // rather than adding to it.
            using (var s = Open(new ElementPermissionFileSource(), Path.Combine(dir, "e"), SourceOption.Open, false)) s.writeAllRecords(TransactionId.First, new List<PermissionRecord>());
            records.Clear();
            using (var s = Open(new ElementPermissionFileSource(), Path.Combine(dir, "e"), SourceOption.Open, true)) s.readAll(records);
            Assert.Empty(records);
        }

        [Fact]
        public void PermissionStoresRefuseAMissingACorruptOrAReadOnlyFile()
        {
            // Opening a missing file throws not-found at once, before any read.
            Assert.Throws<PermissionSourceNotFoundException>(() => Open(new ElementPermissionFileSource(), Path.Combine(dir, "none"), SourceOption.Open, true));

            // A file of 100 bytes counting up from 0 is not a valid store; opening it succeeds,
            // but reading from it throws a permission-source exception.
            File.WriteAllBytes(Path.Combine(dir, "bad"), Enumerable.Range(0, 100).Select(i => (byte)i).ToArray());
            using (var s = Open(new ElementPermissionFileSource(), Path.Combine(dir, "bad"), SourceOption.Open, true))
            {
                Assert.ThrowsAny<PermissionSourceException>(() => s.readAll(new List<PermissionRecord>()));
            }
            using (var s = Open(new UserFileSource(), Path.Combine(dir, "bad"), SourceOption.Open, true))
            {
                UserTable users;
                Assert.ThrowsAny<PermissionSourceException>(() => s.readUserTable(out users));
                // Writing through a source opened read-only throws the out-of-lock exception.
                Assert.Throws<PermissionSourceOutOfLockException>(() => s.writeUserTable(new UserTable()));
            }
        }

        /// <summary>
        /// Lays out a model data folder: version-1 files for seven streams, with history left out
        /// when withHistory is false, a second global version, a basic file info record holding one
        /// user name, and a partition file named 3_1.rws.
        /// </summary>
        void WriteDataFolder(string folder, bool withHistory)
        {
            Directory.CreateDirectory(folder);
            foreach (string name in new[] { "global", "history", "elemtable", "partitiontable", "incrementtable", "formats", "contents" })
            {
                if (withHistory || name != "history")
                    File.WriteAllText(Path.Combine(folder, name + ".1.dat"), name);
            }
            File.WriteAllText(Path.Combine(folder, "global.2.dat"), "global 2");
            using (var writer = new BinaryWriter(File.Create(Path.Combine(folder, "basicfileinfo.1.dat"))))
            {
                ModelBasicFileInfoStream.Write(writer, new BasicFileInfo { Username = "alice" });
            }
            File.WriteAllText(Path.Combine(folder, "3_1.rws"), "elements of stream 3");
        }

        [Fact]
        public void ModelFileIsBuiltFromADataFolder()
        {
            WriteDataFolder(Path.Combine(dir, "data"), true);
            var local = new ModelIdentity(GUIDValue.NewGUIDValue());
            var central = new ModelIdentity(GUIDValue.NewGUIDValue());
            string file = Path.Combine(dir, "model.rvt");
            // The local and central identities differ so that each can be checked separately.
            RvtFile.GenerateRvtFileFromModelDataFolder(Path.Combine(dir, "data"), DataFormatVersion.First, file, local, central);

            // The file info read back keeps the user name, marks the file as a local worksharing
            // copy, and holds both identities.
            BasicFileInfo info = new ModelBasicFileInfoStream(DataFormatVersion.First).ReadFromRVTFile(file);
            Assert.Equal("alice", info.Username);
            Assert.Equal(WorksharingState.WS_Local, info.WorksharingState);
            Assert.Equal(local.IdentityGUID, info.Identity.IdentityGUID);
            Assert.Equal(central.IdentityGUID, info.CentralIdentity.IdentityGUID);
            // In the compound file, the Global storage holds the highest global version as Latest,
            // and partition stream 3 takes its content from 3_1.rws.
            using (var root = OpenMcdf.RootStorage.OpenRead(file))
            {
                Assert.Equal("global 2", new StreamReader(root.OpenStorage("Global").OpenStream("Latest")).ReadToEnd());
                Assert.Equal("elements of stream 3", new StreamReader(root.OpenStorage("Partitions").OpenStream("3")).ReadToEnd());
            }
        }

        [Fact]
        public void ModelFileMissingAStreamIsNotLeftBehind()
        {
            WriteDataFolder(Path.Combine(dir, "data"), false);
            string file = Path.Combine(dir, "model.rvt");
            var identity = new ModelIdentity(GUIDValue.NewGUIDValue());
            // Without the history file, generation throws file-not-found and leaves no partial
            // model file behind.
            Assert.Throws<FileNotFoundException>(() => RvtFile.GenerateRvtFileFromModelDataFolder(Path.Combine(dir, "data"), DataFormatVersion.First, file, identity, identity));
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void SettingsSectionIsReadAndItsAbsenceReported()
        {
            // The test's own configuration lacks the section, so reading any setting throws a
            // configuration-errors exception, matched by type name.
            Assert.Equal("ConfigurationErrorsException", Record.Exception(() => new DataStorageServiceSettings().GetReadSessionExpireTime()).GetType().Name);

            string config = Path.Combine(dir, "app.config");
            // Declares the section with a storage path, a five-minute write expiry and a retry
            // interval of 9, but no read expiry.
            File.WriteAllText(config, "<configuration><configSections><section name=\"DataStorageServiceConfiguration\" type=\"Autodesk.Revit.RS.Common.ClientServer.Helper.Configuration.DataStorageServiceConfiguration, Autodesk.Skyscraper.Model.Common\"/></configSections>"
                + "<DataStorageServiceConfiguration DefaultStoragePath=\"" + dir + "\" WriteSessionExpireTime=\"00:05:00\" MaxRetryIntervalOnContention=\"9\"/></configuration>");
            // A separate application domain reads this config file; its ApplicationBase is the
            // test binaries folder so the library loads inside it.
            AppDomain domain = AppDomain.CreateDomain("settings", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            try
            {
                // The callback runs inside the new domain and passes its text back as domain data,
                // because the result must cross the domain boundary.
                domain.DoCallBack(() =>
                {
                    var settings = new DataStorageServiceSettings();
                    AppDomain.CurrentDomain.SetData("read", settings.GetWriteSessionExpireTime() + " " + settings.GetMaxRetryIntervalOnContention() + " " + settings.GetReadSessionExpireTime());
                });
                // Both set values come back as written, and the read expiry that was not set comes
                // back as 09:00:00.
                Assert.Equal("00:05:00 9 09:00:00", domain.GetData("read"));
            }
            finally
            {
                // Unloading in finally releases the domain even when the assertion fails.
                AppDomain.Unload(domain);
            }
        }

        [Fact]
        public void ContainerConfigurationNamingAMissingTypeIsReported()
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            // The container configuration shipped beside the test binaries passes the check
            // without throwing.
            new CastleConfigVerifier(baseDir, "castle.config");

            // The library is copied next to the bad config so its assembly resolves and only the
            // type name is missing.
            File.Copy(Path.Combine(baseDir, "Autodesk.Skyscraper.Model.Common.dll"), Path.Combine(dir, "Autodesk.Skyscraper.Model.Common.dll"));
            File.WriteAllText(Path.Combine(dir, "bad.config"), "<configuration><components><component id=\"x\" type=\"Autodesk.Revit.RS.Common.ClientServer.Helper.Missing, Autodesk.Skyscraper.Model.Common\"/></components></configuration>");
            var error = Assert.Throws<InvalidOperationException>(() => new CastleConfigVerifier(dir, "bad.config"));
            Assert.Contains("Type not found: Autodesk.Revit.RS.Common.ClientServer.Helper.Missing", error.Message);
        }

        [Fact]
        public void TraceListenerRollsItsFilesAndKeepsTheNewest()
        {
            // A limit of 1 KB per file and at most two files means twenty events force several
            // rollovers.
            var listener = new DataStorageMultipleXmlWritersTraceListener(Path.Combine(dir, "trace.svclog"));
            listener.Attributes["maxFileSizeInKB"] = "1";
            listener.Attributes["maxFileCount"] = "2";
            for (int i = 0; i < 20; i++)
            {
                listener.TraceEvent(new TraceEventCache(), "test", TraceEventType.Information, i, "line " + i);
                listener.Flush();
            }
            listener.Close();
            // Rolled files carry a number in their name; sorting by length and then by name puts
            // the numbers in numeric order, so files[1] is the higher-numbered file, which holds
            // the last event.
            string[] files = Directory.GetFiles(dir, "trace.*.svclog").Select(Path.GetFileName).OrderBy(n => n.Length).ThenBy(n => n).ToArray();
            Assert.Equal(2, files.Length);
            Assert.Contains("line 19", File.ReadAllText(Path.Combine(dir, files[1])));
        }

        [Fact]
        public void AtomFileStreamWritesABlockOfChangesAsOne()
        {
            string path = Path.Combine(dir, "atom");
            File.WriteAllBytes(path, new byte[] { 9, 9 });
            // FileShare.None keeps any other handle off the file while the block runs.
            using (var stream = new AtomFileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                // Truncating and writing between begin and end count as one change; after
                // endAtomWrite the status is Success and the file holds only the new bytes.
                stream.beginAtomWrite();
                stream.SetLength(0);
                stream.Write(new byte[] { 1, 2, 3 }, 0, 3);
                stream.endAtomWrite();
                Assert.Equal(AtomFileStatus.Success, stream.AtomStatus);
            }
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(path));
        }

        [Fact]
        public void AtomFileStreamRestoredFromABlockBegunAtTheStartIsBackAtTheStart()
        {
            string path = Path.Combine(dir, "atom");
            File.WriteAllBytes(path, new byte[] { 9, 9 });
            using (var stream = new AtomFileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                // A flush that fails inside an open block throws an IO error; the stream then
                // restores the file to its state at beginAtomWrite, reports RestoreSuccess, and
                // moves the position back to 0, where the block began.
                stream.beginAtomWrite();
                stream.Write(new byte[] { 1, 2, 3 }, 0, 3);
                Assert.Throws<IOException>(() => stream.FlushForTest());
                Assert.Equal(AtomFileStatus.RestoreSuccess, stream.AtomStatus);
                Assert.Equal(0, stream.Position);
            }
            // The original two bytes survive the failed block.
            Assert.Equal(new byte[] { 9, 9 }, File.ReadAllBytes(path));
        }

        [Fact]
        public void GuidsReadBackWhatWasWritten()
        {
            // An episode GUID and an access token are written back to back into one buffer and
            // read in the same order after rewinding; if either deserialize consumed the wrong
            // number of bytes, the token would be read from the wrong offset.
            var episode = new EpisodeGuid(GUIDValue.NewGUIDValue());
            var token = new ModelDataAccessToken(GUIDValue.NewGUIDValue(), episode);
            var buffer = new MemoryStream();
            episode.serialize(new BinaryWriter(buffer));
            token.serialize(new BinaryWriter(buffer));
            buffer.Position = 0;
            var reader = new BinaryReader(buffer);
            var readEpisode = new EpisodeGuid();
            readEpisode.deserialize(reader);
            var readToken = new ModelDataAccessToken();
            readToken.deserialize(reader);
            Assert.Equal(episode, readEpisode);
            Assert.Equal(token, readToken);
        }
    }
}
