/*
 * Tests for the model storage clients against a local model service that each test starts on a
 * free port, with its store in a fresh temp folder. The node list file names that service's node
 * and is where discovery looks, so WriteNodes can change what the clients find while a test runs.
 * CreateModel creates a model on the node for a session, and Token builds a per-user model session
 * token located on that node. The tests cover files, the data and permissions locks, save
 * versions, node discovery, element checkout, waiting for writes and the createLocalRvt tool.
 * Dispose stops the service and deletes the folder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Locks;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.ModelAccess;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken;
using Autodesk.Revit.RS.Common.ClientServer.Helper.ModelStorage;
using DataStorageClient;
using DataStorageClient.Exceptions;
using LocalModelServer;
using Xunit;

namespace Tests
{
    // 001/006: the model storage client against the local model service, found through the node list file.
    public class DataStorageClientTests : IDisposable
    {
        /// <summary>
        /// One folder per test instance holds the store, the node list and the files the tests
        /// upload or write.
        /// </summary>
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        readonly ModelServiceHost host;
        readonly string node;

        public DataStorageClientTests()
        {
            // A free port lets each test start its own service without clashing with another.
            host = new ModelServiceHost(Path.Combine(dir, "store"), Host.FreePort());
            node = host.Node;
            WriteNodes(node);
        }

        public void Dispose()
        {
            host.Dispose();
            Directory.Delete(dir, true);
        }

        void WriteNodes(params string[] nodes)
        {
            // The clients read the node list from DefaultFolder, so pointing it at the temp folder
            // makes this file the list discovery uses.
            NodeInfoIniFileHandler.DefaultFolder = dir;
            File.WriteAllLines(Path.Combine(dir, NodeInfoIniFileHandler.IniFileName), nodes);
        }

        ModelIdentity CreateModel(string path)
        {
            return DataStorageDataClient.CreateModel(new ServiceSessionToken("alice", "", "", "pc", "op"), node, path,
                ProductReleaseVersion.Version2015, DataFormatVersion.Latest, PermissionsFormatVersion.Latest);
        }

        ServiceModelSessionToken Token(ModelIdentity identity, string user, string path = "")
        {
            // Each token gets a new GUID, so two tokens for the same user are still separate
            // sessions; the location is the test's node, as a server model.
            var token = new ServiceModelSessionToken(identity, user, "", "", "pc", Guid.NewGuid().ToString());
            token.ModelLocation = new ModelLocation(node, path, ModelLocationType.Server);
            return token;
        }

        [Fact]
        public void FilesRoundTripAndTheDataLockIsSeenByASecondClient()
        {
            ModelIdentity identity = CreateModel("A/Tower.rvt");
            var alice = Token(identity, "alice");
            string file = Path.Combine(dir, "links.bin");
            // 256 bytes holding 0 to 255 make the size exact and the round trip check every byte
            // value.
            File.WriteAllBytes(file, Enumerable.Range(0, 256).Select(i => (byte)i).ToArray());
            Assert.True(DataStorageDataClient.UploadFile(alice, file, "links/links.bin"));
            Assert.Equal(256ul, DataStorageDataClient.GetSize(alice, "links/links.bin"));
            DataStorageDataClient.DownloadFile(alice, "links/links.bin", Path.Combine(dir, "back.bin"), null);
            Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(Path.Combine(dir, "back.bin")));
            Assert.True(DataStorageDataClient.DeleteFile(alice, "links/links.bin"));
            // After the delete, asking for the size fails on the server's side.
            Assert.Throws<ServerDataException>(() => DataStorageDataClient.GetSize(alice, "links/links.bin"));
            ArrayList folders, models;
            // Listing the root as another session shows the folder A made by creating
            // "A/Tower.rvt".
            DataStorageDataClient.ListSubFoldersAndModels(new ServiceSessionToken("bob", "", "", "pc", "op"), node, "", out folders, out models);
            Assert.Equal(new object[] { "A" }, folders.ToArray());

            var bob = Token(identity, "bob");
            EpisodeGuid creation;
            // The data lock is held per session: a second user gets Busy when locking or unlocking
            // and sees the lock, until the holder unlocks it.
            Assert.Equal(LockStatus.Locked, DataStorageDataClient.LockData(alice, 0, null, out creation));
            Assert.Equal(LockStatus.Busy, DataStorageDataClient.LockData(bob, 0, null, out creation));
            Assert.Equal(LockStatus.Busy, DataStorageDataClient.UnlockData(bob));
            Assert.True(DataStorageDataClient.IsDataLocked(bob));
            Assert.Equal(LockStatus.Unlocked, DataStorageDataClient.UnlockData(alice));
            Assert.False(DataStorageDataClient.IsDataLocked(bob));
        }

        [Fact]
        public void PermissionWritesNeedThePermissionsLock()
        {
            ModelIdentity identity = CreateModel("Perm.rvt");
            var alice = Token(identity, "alice");
            var bob = Token(identity, "bob");
            var users = new UserTable();
            users.addName(new UserName("alice"));
            var elements = new List<PermissionRecord> { new PermissionRecord(new ElementPermissionId(new GUIDValue(Guid.NewGuid()), new OriginalElementId(7)),
                new ElementPermissionInfoExt(new EpisodeId(1), new UserId(0), new UserId(0))) };
            PermissionsTransactionId transaction;
            uint tally;
            // Writing permissions without the permissions lock throws, and so does writing while
            // another session holds it.
            Assert.Throws<ServerPermissionException>(() => DataStoragePermissionsClient.writeUserTable(alice, users));
            Assert.Equal(LockStatus.Locked, DataStoragePermissionsClient.lockPermissions(alice, false, null, out tally));
            Assert.Equal(LockStatus.Busy, DataStoragePermissionsClient.lockPermissions(bob, true, null, out tally));
            DataStoragePermissionsClient.writeUserTable(alice, users);
            DataStoragePermissionsClient.writeElementPermissionRecords(alice, elements, out transaction);
            Assert.Throws<ServerPermissionException>(() => DataStoragePermissionsClient.writeElementPermissionRecords(bob, elements, out transaction));
            // After the commit the other user can read one user name and the element record for id
            // 7.
            DataStoragePermissionsClient.commitPermissions(alice);

            UserTable readUsers;
            List<PermissionRecord> worksets, readElements;
            RequestsPack requests;
            Assert.True(DataStoragePermissionsClient.readAllNonElementPermissions(bob, out readUsers, out worksets, out requests));
            Assert.True(DataStoragePermissionsClient.readAllElementPermissionRecords(bob, out readElements, out transaction));
            Assert.Equal(1, readUsers.Size);
            Assert.Equal(7, ((ElementPermissionId)readElements.Single().PermElementId).OriginalElementId.asInteger());
            // The first permissions write moves the transaction id one step past
            // TransactionId.First.
            Assert.Equal(1, transaction.TransactionId.asInteger() - TransactionId.First.asInteger());
            Assert.Equal(LockStatus.Unlocked, DataStoragePermissionsClient.unlockPermissions(alice));
            // Once the lock is released, the second user can take it.
            Assert.Equal(LockStatus.Locked, DataStoragePermissionsClient.lockPermissions(bob, false, null, out tally));
        }

        [Fact]
        public void ASaveCommittedForTheModelsVersionAdvancesIt()
        {
            ModelIdentity identity = CreateModel("Saved.rvt");
            var alice = Token(identity, "alice");
            EpisodeGuid episode;
            // The data lock is taken first, and its episode GUID is passed to CommitSave for both
            // episode arguments.
            DataStorageDataClient.LockData(alice, 0, null, out episode);
            VersionNumber before = DataStorageDataClient.LatestModelVersion(alice);
            Assert.True(DataStorageDataClient.BeginSave(alice, before, false));
            Assert.Equal(identity, DataStorageDataClient.CommitSave(alice, before, "saved", episode, episode));
            // A committed save raises the model version by one, so a new BeginSave for the old
            // version is refused with a service error.
            Assert.Equal(before.Version + 1, DataStorageDataClient.LatestModelVersion(alice).Version);
            Assert.Throws<ServerServiceInsideException>(() => DataStorageDataClient.BeginSave(alice, before, false));
        }

        [Fact]
        public void DiscoverySkipsANodeThatDoesNotAnswer()
        {
            // Port 1 on the loopback address is listed first, where no service answers; discovery
            // then returns false but still lists the node that did answer.
            WriteNodes("127.0.0.1:1", node);
            ArrayList hosts;
            Assert.False(ServerInfo.RevitServerHostNodes(out hosts));
            Assert.Equal(new object[] { node }, hosts.ToArray());
            Assert.Equal(node, ServerInfo.RevitServerHostNode(CreateModel("Found.rvt"), string.Empty));
            // a model no node has: missing when every node answered, a communication failure when one did not
            var nowhere = new ModelIdentity(new GUIDValue(Guid.NewGuid()));
            Assert.Throws<ServerCommunicationException>(() => ServerInfo.RevitServerHostNode(nowhere, string.Empty));
            WriteNodes(node);
            Assert.Throws<ServerModelMissingException>(() => ServerInfo.RevitServerHostNode(nowhere, string.Empty));
        }

        [Fact]
        public void CheckoutOfAHeldElementIsRefusedAndABusyModelIsWaitedFor()
        {
            ModelIdentity identity = CreateModel("Shared.rvt");
            var alice = Token(identity, "alice");
            var bob = Token(identity, "bob");
            // A second user's checkout of the element the first user holds is refused, and a
            // request is placed for it.
            var client = new ModelServiceClient();
            var wall = new List<KingElementSnapshot> { new KingElementSnapshot(new ElementPermissionId(new GUIDValue(Guid.NewGuid()), new OriginalElementId(5))) };
            PermissionsElementCheckoutUpdateData update;
            Assert.True(client.checkoutElements(alice, client.readAllPermissionsUpdates(alice, new PermissionsTransactionId(), null).LatestTransId, wall, false, false, null, out update));
            Assert.False(client.checkoutElements(bob, client.readAllPermissionsUpdates(bob, new PermissionsTransactionId(), null).LatestTransId, wall, false, true, null, out update));
            Assert.NotNull(update.RequestPlaced);

            ModelDataAccessToken aliceWrite = client.BeginWriteData(alice, null);
            // The first user holds the write for 500 ms before committing on another thread, while
            // the second user's BeginWriteData is expected to return a token once that commit is
            // done; the abort then ends the second user's write.
            var commit = new Thread(() => { Thread.Sleep(500); client.CommitWriteData(alice, aliceWrite, null, "first"); });
            commit.Start();
            ModelDataAccessToken bobWrite = new ModelServiceClient().BeginWriteData(bob, null);
            commit.Join();
            Assert.NotNull(bobWrite);
            client.AbortWriteData(bob, bobWrite);
        }

        [Fact]
        public void TheToolCreatesALocalModelFile()
        {
            ModelIdentity identity = CreateModel("P/Tower.rvt");
            var alice = Token(identity, "alice", "P/Tower.rvt");
            var client = new ModelServiceClient();
            ModelDataAccessToken write = client.BeginWriteData(alice, null);
            // Resource types and file names are parallel arrays: index 11, the element stream, is
            // written as "0_1.rws", and the others as "<name>.1.dat".
            var types = new[] { ModelDataResourceType.GlobalData, ModelDataResourceType.HistoryTable, ModelDataResourceType.ElementTable, ModelDataResourceType.WorksetTable,
                ModelDataResourceType.IncrementTable, ModelDataResourceType.Formats, ModelDataResourceType.Contents, ModelDataResourceType.BasicFileInfo,
                ModelDataResourceType.ContentDocuments, ModelDataResourceType.TransmissionData, ModelDataResourceType.ProjectInformation, ModelDataResourceType.ElementStream };
            string[] names = { "global", "history", "elemtable", "partitiontable", "incrementtable", "formats", "contents", "basicfileinfo", "contentdocuments",
                "transmissiondata", "projectinformation", "0_1" };
            for (int i = 0; i < types.Length; i++)
            {
                string file = Path.Combine(dir, names[i] + (i == 11 ? ".rws" : ".1.dat"));
                using (var writer = new BinaryWriter(File.Create(file)))
                {
                    // Basic file info gets the model's identity as both its identity and central
                    // identity, so the tool's output can be checked by its central identity; each
                    // other file holds just its own name.
                    if (types[i] == ModelDataResourceType.BasicFileInfo)
                        ModelBasicFileInfoStream.Write(writer, new BasicFileInfo { Identity = identity, CentralIdentity = identity });
                    else
                        writer.Write(names[i]);
                }
                // Each file is added as resource 0 of its type within the same write, which is
                // committed once after the loop.
                client.WriteData(alice, write, new ModelDataResourceId(types[i], 0), ModelDataResourceWriteAction.Add, file, Path.GetFileName(file));
            }
            client.CommitWriteData(alice, write, null, "streams");

            string destination = Path.Combine(dir, "Local.rvt");
            // The tool's Main is called directly, and its return code is checked: 0 on success, 2
            // when the destination exists or the model is missing, and 1 without a server option.
            Func<string[], int> tool = Autodesk.RevitServer.Enterprise.ToolCommand.Program.Main;
            Assert.Equal(0, tool(new[] { "createLocalRvt", "P/Tower.rvt", "-s", node, "-d", destination, "-l" }));
            Assert.Equal(identity, new ModelBasicFileInfoStream(DataFormatVersion.Latest).ReadFromRVTFile(destination).CentralIdentity);
            var output = new StringWriter();
            // Standard output is captured to check the tool's messages, then restored with an
            // auto-flushing writer over the process's standard output.
            Console.SetOut(output);
            Assert.Equal(2, tool(new[] { "createLocalRvt", "P/Tower.rvt", "-s", node, "-d", destination }));
            Assert.Equal(2, tool(new[] { "createLocalRvt", "P/None.rvt", "-s", node, "-d", Path.Combine(dir, "None.rvt") }));
            Assert.Equal(1, tool(new[] { "createLocalRvt", "P/Tower.rvt", "-d", destination }));
            Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
            Assert.Contains("already exists", output.ToString());
            Assert.Contains("No model at P/None.rvt", output.ToString());
            Assert.Contains("Usage: createLocalRvt", output.ToString());
        }
    }
}
