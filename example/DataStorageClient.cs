// 001, 006, 016: the model storage service's client against the local model service stand-in on 127.0.0.1
// (started by each verb over a store folder, with the node list that the client reads written beside it).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Locks;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.ModelAccess;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken;
using Autodesk.Revit.RS.Common.ClientServer.Helper.ModelStorage;
using DataStorageClient;
using LocalModelServer;

namespace Example
{
    static partial class Program
    {
        /// <summary>Starts the model service (both its contracts) on 127.0.0.1; the node list file names this node.</summary>
        static IDisposable StartModelService(string store, int port, params string[] moreNodes)
        {
            // The host is what the returned IDisposable disposes, so each verb's using block stops
            // the service when the verb ends.
            var modelHost = new ModelServiceHost(store, port);
            // DefaultFolder is static, so every later client call reads the node list from the
            // folder set here. A trailing '/' is trimmed, so "store/" gives "<full
            // path>/store.nodes" beside the store, not a folder inside it.
            NodeInfoIniFileHandler.DefaultFolder = Path.GetFullPath(store).TrimEnd('/') + ".nodes";
            Directory.CreateDirectory(NodeInfoIniFileHandler.DefaultFolder);
            File.WriteAllLines(Path.Combine(NodeInfoIniFileHandler.DefaultFolder, NodeInfoIniFileHandler.IniFileName), moreNodes.Concat(new[] { modelHost.Node }));
            Console.WriteLine("model service on " + modelHost.Node);
            return modelHost;
        }

        static ServiceModelSessionToken ModelToken(ModelIdentity identity, string user, string node, string path)
        {
            // A fresh GUID on each call makes every token a session of its own, so two tokens for
            // the same user can still be told apart.
            var token = new ServiceModelSessionToken(identity, user, string.Empty, string.Empty, Environment.MachineName, Guid.NewGuid().ToString());
            // The location pairs the node with the model path. Each verb passes the same path it
            // created the model with.
            token.ModelLocation = new ModelLocation(node, path, ModelLocationType.Server);
            return token;
        }

        static ServiceSessionToken UserToken(string user)
        {
            // A user token carries no model, which is why it serves for creating models and for
            // listing the server's folders.
            return new ServiceSessionToken(user, string.Empty, string.Empty, Environment.MachineName, Guid.NewGuid().ToString());
        }

        static ModelIdentity CreateModel(string node, string path)
        {
            // Every model is created as alice, with the same release and the latest data and
            // permissions formats. The returned identity is what the model tokens are built on.
            return DataStorageDataClient.CreateModel(UserToken("alice"), node, path, ProductReleaseVersion.Version2015, DataFormatVersion.Latest, PermissionsFormatVersion.Latest);
        }

        /// <summary>
        /// On one model it runs, in order: file upload, listing, sizes, download and delete, then
        /// data locking and a save, then statistics. It returns 0 unless arguments are missing.
        /// </summary>
        [Verb("modelfiles", "<store folder> <port>: creates a model, uploads, lists, sizes, downloads and deletes files; locks the model data, saves it, gathers the statistics")]
        static int ModelFiles(string[] args)
        {
            if (args.Length < 2) { Console.WriteLine("modelfiles needs a store folder and a port"); return 1; }
            using (StartModelService(args[0], int.Parse(args[1])))
            {
                // Every verb builds the node string from the port argument in this same way, so it
                // names the service started on the line above.
                string node = "127.0.0.1:" + args[1];
                ModelIdentity identity = CreateModel(node, "Projects/Tower.rvt");
                var alice = ModelToken(identity, "alice", node, "Projects/Tower.rvt");
                // This second model is not used again. It only gives the listing of "Projects" at
                // 174 a subfolder as well as a model.
                CreateModel(node, "Projects/Annexes/Annex.rvt");
                string local = Path.Combine(Path.GetTempPath(), "modelfiles-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(local);
                File.WriteAllText(Path.Combine(local, "notes.txt"), "level 1 to level 12");
                // Casting i to byte wraps past 255, so the 300 bytes run from 0 to 255 and then
                // from 0 to 43. The comparison at 179 checks that content byte for byte.
                File.WriteAllBytes(Path.Combine(local, "links.bin"), Enumerable.Range(0, 300).Select(i => (byte)i).ToArray());
                Console.WriteLine("upload notes.txt: " + DataStorageDataClient.UploadFile(alice, Path.Combine(local, "notes.txt"), "notes.txt"));
                Console.WriteLine("upload links/links.bin: " + DataStorageDataClient.UploadFile(alice, Path.Combine(local, "links.bin"), "links/links.bin"));
                ArrayList folders, models;
                // The listing takes a user token because it is about a folder, not a model.
                DataStorageDataClient.ListSubFoldersAndModels(UserToken("alice"), node, "Projects", out folders, out models);
                Console.WriteLine("Projects: folders [" + string.Join(", ", folders.ToArray()) + "], models [" + string.Join(", ", models.ToArray()) + "]");
                Console.WriteLine("size notes.txt: " + DataStorageDataClient.GetSize(alice, "notes.txt") + ", links/links.bin: " + DataStorageDataClient.GetSize(alice, "links/links.bin"));
                Console.WriteLine("latest model version: " + DataStorageDataClient.LatestModelVersion(alice));
                DataStorageDataClient.DownloadFile(alice, "links/links.bin", Path.Combine(local, "back.bin"), null);
                Console.WriteLine("downloaded links.bin equal: " + File.ReadAllBytes(Path.Combine(local, "links.bin")).SequenceEqual(File.ReadAllBytes(Path.Combine(local, "back.bin"))));
                // The same file is deleted twice, so the second result shows what the service
                // answers for a file that is no longer there.
                Console.WriteLine("delete notes.txt: " + DataStorageDataClient.DeleteFile(alice, "notes.txt") + ", again: " + DataStorageDataClient.DeleteFile(alice, "notes.txt"));

                var bob = ModelToken(identity, "bob", node, "Projects/Tower.rvt");
                EpisodeGuid creation;
                // creation is written by every LockData call. The last one, bob's at 187, leaves
                // the value that CommitSave receives at 192.
                Console.WriteLine("alice locks data: " + DataStorageDataClient.LockData(alice, (uint)ModelLockOption.LockWrite, null, out creation));
                bool readOnly;
                // String concatenation runs left to right. IsModelLockedByAdmin therefore sets
                // readOnly before it is printed, and bob's LockData runs after both checks.
                Console.WriteLine("bob sees locked: " + DataStorageDataClient.IsDataLocked(bob) + ", by admin: " + DataStorageDataClient.IsModelLockedByAdmin(bob, out readOnly)
                    + " (read-only " + readOnly + "), bob locks: " + DataStorageDataClient.LockData(bob, (uint)ModelLockOption.LockWrite, null, out creation));
                // The calls are made in written order, so the two checks by bob see the model
                // after alice's unlock has returned.
                Console.WriteLine("alice unlocks: " + DataStorageDataClient.UnlockData(alice) + ", bob sees locked: " + DataStorageDataClient.IsDataLocked(bob)
                    + ", by admin: " + DataStorageDataClient.IsModelLockedByAdmin(bob, out readOnly));
                // BeginSave and CommitSave both receive this version, read before the save. The
                // version read after the commit shows whether it moved on.
                VersionNumber before = DataStorageDataClient.LatestModelVersion(alice);
                Console.WriteLine("alice begins a save of version " + before.Version + ": " + DataStorageDataClient.BeginSave(alice, before, false));
                Console.WriteLine("commits it, same model: " + identity.Equals(DataStorageDataClient.CommitSave(alice, before, "level 12", creation, creation))
                    + ", model version now " + DataStorageDataClient.LatestModelVersion(alice).Version);
                var client = new ModelServiceClient();
                // The two calls differ only in their last argument. The first is labelled as
                // clearing the statistics, and the second prints what was gathered after it.
                Console.WriteLine("statistics, cleared: " + client.GatherServerStatistics(alice, true, true).Statistics);
                Console.WriteLine("statistics since: " + client.GatherServerStatistics(alice, true, false).Statistics);
                // The temporary folder is removed only when every step above succeeded. An
                // exception leaves it on disk.
                Directory.Delete(local, true);
            }
            return 0;
        }

        [Verb("modelpermissions", "<store folder> <port>: locks a model's permissions, writes and reads back element and workset records and the user table, commits")]
        static int ModelPermissions(string[] args)
        {
            if (args.Length < 2) { Console.WriteLine("modelpermissions needs a store folder and a port"); return 1; }
            using (StartModelService(args[0], int.Parse(args[1])))
            {
                string node = "127.0.0.1:" + args[1];
                ModelIdentity identity = CreateModel(node, "Projects/Permissions.rvt");
                var alice = ModelToken(identity, "alice", node, "Projects/Permissions.rvt");
                var bob = ModelToken(identity, "bob", node, "Projects/Permissions.rvt");
                uint tally;
                // The holder count is printed only for alice's lock. Bob's call at 214 writes
                // tally again, but only its result is printed.
                Console.WriteLine("alice locks permissions: " + DataStoragePermissionsClient.lockPermissions(alice, false, null, out tally) + ", holders " + tally);
                Console.WriteLine("bob locks permissions: " + DataStoragePermissionsClient.lockPermissions(bob, false, null, out tally));

                var users = new UserTable();
                // The ids handed out here become owners in the records below. The table written at
                // 223 is what turns those owners back into names at 242.
                UserId aliceId = users.addName(new UserName("alice"));
                UserId bobId = users.addName(new UserName("bob"));
                var worksets = new List<PermissionRecord> { new PermissionRecord(new WorksetPermissionId(new GUIDValue(Guid.NewGuid())), new WorksetPermissionInfo(bobId)) };
                var elements = Enumerable.Range(1, 3).Select(i => new PermissionRecord(
                    new ElementPermissionId(new GUIDValue(Guid.NewGuid()), new OriginalElementId(100 + i)),
                    new ElementPermissionInfoExt(new EpisodeId(1), aliceId, aliceId))).ToList();
                DataStoragePermissionsClient.writeUserTable(alice, users);
                DataStoragePermissionsClient.writeWorksetCheckoutRecords(alice, worksets);
                PermissionsTransactionId transaction;
                // transaction is an out variable reused by the reads at 240, 247 and 249. Only the
                // value from 247 is printed.
                DataStoragePermissionsClient.writeElementPermissionRecords(alice, elements, out transaction);
                // Bob writes the user table while alice holds the permissions lock. If the call
                // throws, its type and message are printed and the verb goes on.
                try
                {
                    DataStoragePermissionsClient.writeUserTable(bob, new UserTable());
                }
                catch (Exception e)
                {
                    Console.WriteLine("bob writes the user table: " + e.GetType().Name + ": " + e.Message);
                }

                UserTable readUsers;
                List<PermissionRecord> readWorksets, readElements;
                RequestsPack requests;
                DataStoragePermissionsClient.readAllNonElementPermissions(bob, out readUsers, out readWorksets, out requests);
                DataStoragePermissionsClient.readAllElementPermissionRecords(bob, out readElements, out transaction);
                UserName ownerName;
                // readWorksets[0] requires at least one workset record. Its owner id is looked up
                // in the user table bob read, which gives the name alice wrote for it.
                readUsers.getName(readWorksets[0].PermInfo.Owner, out ownerName);
                Console.WriteLine("read (buffered): " + readUsers.Size + " users, " + readWorksets.Count + " workset records, workset owner " + ownerName);
                // The element ids are sorted, so the printed list does not depend on the order the
                // records come back in.
                Console.WriteLine("read (streamed): " + readElements.Count + " element records, elements " + string.Join(" ", readElements.Select(r => ((ElementPermissionId)r.PermElementId).OriginalElementId.asInteger()).OrderBy(i => i)));
                DataStoragePermissionsClient.commitPermissions(alice);
                List<PermissionRecord> updated, deleted;
                // A default PermissionsTransactionId is the starting point, so the updates are
                // read from the beginning, after alice's commit at 245.
                DataStoragePermissionsClient.readLatestElementPermissionsUpdates(bob, new PermissionsTransactionId(), out updated, out deleted, out transaction);
                Console.WriteLine("committed, transaction " + transaction.TransactionId.asInteger() + ", element updates " + updated.Count);
                // The server writes the element records to a file in the model's storage. The data
                // client then downloads it by that same name at 251, and the local copy is deleted
                // once its size is printed.
                DataStoragePermissionsClient.readAllElementPermissionRecordsIntoTempFileOnServer(bob, "ElementPermissions.tmp", true, out transaction);
                string local = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".tmp");
                DataStorageDataClient.DownloadFile(bob, "ElementPermissions.tmp", local, null);
                Console.WriteLine("element records in a file on the server, downloaded: " + new FileInfo(local).Length + " bytes (compressed)");
                File.Delete(local);
                // The unlock comes first in the concatenation, so bob's lock attempt runs after
                // alice has released the permissions.
                Console.WriteLine("alice unlocks: " + DataStoragePermissionsClient.unlockPermissions(alice) + ", bob locks: " + DataStoragePermissionsClient.lockPermissions(bob, false, null, out tally));
            }
            return 0;
        }

        /// <summary>
        /// It reads the node list and queries the nodes. The one model it creates exists so that a
        /// host node can be looked up for it.
        /// </summary>
        [Verb("modelnodes", "<store folder> <port>: reads the node list (one dead node before this one), probes the nodes, finds a model's host node")]
        static int ModelNodes(string[] args)
        {
            if (args.Length < 2) { Console.WriteLine("modelnodes needs a store folder and a port"); return 1; }
            using (StartModelService(args[0], int.Parse(args[1]), "127.0.0.1:1"))
            {
                string node = "127.0.0.1:" + args[1];
                ArrayList nodes;
                // RevitServerNodes is printed from the list StartModelService wrote, so the entry
                // for port 1 comes before this node.
                ServerInfo.RevitServerNodes(out nodes);
                Console.WriteLine("nodes: " + string.Join(", ", nodes.ToArray()));
                // The returned bool is false when a node did not answer, and the output marks that
                // case.
                bool all = ServerInfo.RevitServerHostNodes(out nodes);
                Console.WriteLine("host nodes: " + string.Join(", ", nodes.ToArray()) + (all ? "" : " (a node did not answer)"));
                ModelIdentity identity = CreateModel(node, "Projects/Nodes.rvt");
                Console.WriteLine("host node of the model: " + ServerInfo.RevitServerHostNode(identity, string.Empty));
                Console.WriteLine("accelerator: \"" + ServerInfo.CurrentRevitServerAccelerator() + "\"");
                try
                {
                    Console.WriteLine("other host processes of this user: " + DataStorageDataClient.MultipleRevitApplicationsAreOpen());
                }
                catch (Exception e)
                {
                    // the process owner comes from a WMI query, which only Windows answers
                    Console.WriteLine("counting host processes: " + e.GetType().Name + ": " + e.Message);
                }
            }
            return 0;
        }

        /// <summary>The model's streams as the model-file builder reads them: file name and resource they are written as.</summary>
        static readonly KeyValuePair<string, ModelDataResourceType>[] ModelStreams = new[] { "global", "history", "elemtable", "partitiontable", "incrementtable",
            "formats", "contents", "basicfileinfo", "contentdocuments", "transmissiondata", "projectinformation" }
            .Zip(new[] { ModelDataResourceType.GlobalData, ModelDataResourceType.HistoryTable, ModelDataResourceType.ElementTable, ModelDataResourceType.WorksetTable,
                ModelDataResourceType.IncrementTable, ModelDataResourceType.Formats, ModelDataResourceType.Contents, ModelDataResourceType.BasicFileInfo,
                ModelDataResourceType.ContentDocuments, ModelDataResourceType.TransmissionData, ModelDataResourceType.ProjectInformation },
                (name, type) => new KeyValuePair<string, ModelDataResourceType>(name + ".1.dat", type))
            .Concat(new[] { new KeyValuePair<string, ModelDataResourceType>("0_1.rws", ModelDataResourceType.ElementStream) }).ToArray();

        /// <summary>
        /// Needs three arguments. The model path is used both to create the model and inside the
        /// BasicFileInfo stream.
        /// </summary>
        [Verb("modeldata", "<store folder> <port> <model path>: creates a central model and writes its streams with ModelServiceClient; a second writer waits, then aborts")]
        static int ModelData(string[] args)
        {
            if (args.Length < 3) { Console.WriteLine("modeldata needs a store folder, a port and a model path"); return 1; }
            using (StartModelService(args[0], int.Parse(args[1])))
            {
                string node = "127.0.0.1:" + args[1];
                ModelIdentity identity = CreateModel(node, args[2]);
                var alice = ModelToken(identity, "alice", node, args[2]);
                var client = new ModelServiceClient();
                string local = Path.Combine(Path.GetTempPath(), "modeldata-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(local);
                // Version 0, with invalid episode and GUID values, is the version the write starts
                // from. The same object goes to CommitWriteData at 324.
                var start = new ModelVersion(new VersionNumber(0), new ModelHistoryCheckInfo(EpisodeGuid.Invalid, GUIDValue.Invalid));
                ModelDataAccessToken write = client.BeginWriteData(alice, start);
                // Each of the 12 entries in ModelStreams becomes a local file named after its key
                // and is written under that key. That is the name the read at 334 lists and 335
                // looks up.
                foreach (var stream in ModelStreams)
                {
                    string file = Path.Combine(local, stream.Key);
                    using (var writer = new BinaryWriter(File.Create(file)))
                    {
                        // Only BasicFileInfo gets a structured record. Every other stream holds
                        // one string, which BinaryWriter writes as a length prefix followed by its
                        // UTF-8 bytes.
                        if (stream.Value == ModelDataResourceType.BasicFileInfo)
                            ModelBasicFileInfoStream.Write(writer, new BasicFileInfo { Username = "alice", CentralPath = args[2], Identity = identity, CentralIdentity = identity });
                        else
                            writer.Write("stream " + stream.Key);
                    }
                    // Each resource is added at index 0 of its own type, and every entry has a
                    // different type, so no two share a resource id.
                    client.WriteData(alice, write, new ModelDataResourceId(stream.Value, 0), ModelDataResourceWriteAction.Add, file, stream.Key);
                }
                // bob's write waits while alice's is open (the model is busy), and gets its turn once she commits
                var bob = ModelToken(identity, "bob", node, args[2]);
                // The thread waits one second and then commits on the shared client. Meanwhile the
                // main thread waits in bob's BeginWriteData at 326, which uses a client of its
                // own.
                var commit = new System.Threading.Thread(() => { System.Threading.Thread.Sleep(1000); client.CommitWriteData(alice, write, start, "streams"); Console.WriteLine("alice committed"); });
                commit.Start();
                ModelDataAccessToken bobWrite = new ModelServiceClient().BeginWriteData(bob, null);
                // Join makes sure alice's commit line is printed before bob's line.
                commit.Join();
                Console.WriteLine("bob writes after waiting; aborts");
                // Bob's write is aborted, not committed, so the read below sees only alice's
                // streams.
                client.AbortWriteData(bob, bobWrite);

                ModelDataAccessToken read;
                bool conflicts;
                var resources = client.BeginReadData(alice, null, out read, out conflicts);
                Console.WriteLine("model " + args[2] + " holds " + resources.Count + " resources: " + string.Join(" ", resources.Select(r => r.Key.ResourceFileName)));
                // First throws if the service lists no "contents.1.dat".
                client.ReadData(alice, read, resources.First(r => r.Key.ResourceFileName == "contents.1.dat").Key, Path.Combine(local, "read.dat"));
                // EndReadData closes the read token after its single ReadData.
                client.EndReadData(alice, read);
                Console.WriteLine("contents read back equal: " + File.ReadAllBytes(Path.Combine(local, "read.dat")).SequenceEqual(File.ReadAllBytes(Path.Combine(local, "contents.1.dat"))));
                // As in modelfiles, the folder is removed only when nothing above threw.
                Directory.Delete(local, true);
            }
            return 0;
        }

        /// <summary>
        /// Everything after the store folder and port goes to the tool as its own command line.
        /// </summary>
        [Verb("servertool", "<store folder> <port> createLocalRvt <central model path> -s 127.0.0.1:<port> -d <destination> [-u <user>] [-l] [-o]: runs the command-line tool against the model service")]
        static int ServerTool(string[] args)
        {
            if (args.Length < 2) { Console.WriteLine("servertool needs a store folder and a port"); return 1; }
            using (StartModelService(args[0], int.Parse(args[1])))
            {
                // The tool's exit code is returned from inside the using block, so the service
                // stays up until the tool has finished.
                return Autodesk.RevitServer.Enterprise.ToolCommand.Program.Main(args.Skip(2).ToArray());
            }
        }

        [Verb("worksharing", "<store folder> <port>: two users on one model check out elements and worksets, request, grant, relinquish, and read each other's permissions")]
        static int Worksharing(string[] args)
        {
            if (args.Length < 2) { Console.WriteLine("worksharing needs a store folder and a port"); return 1; }
            using (StartModelService(args[0], int.Parse(args[1])))
            {
                string node = "127.0.0.1:" + args[1];
                ModelIdentity identity = CreateModel(node, "Projects/Shared.rvt");
                var alice = ModelToken(identity, "alice", node, "Projects/Shared.rvt");
                var bob = ModelToken(identity, "bob", node, "Projects/Shared.rvt");
                var client = new ModelServiceClient();
                // latest reads all permission updates from the start and keeps the newest
                // transaction id. It is called just before each operation, so each one is sent the
                // id that is current at that moment.
                Func<ServiceModelSessionToken, PermissionsTransactionId> latest = token => client.readAllPermissionsUpdates(token, new PermissionsTransactionId(), null).LatestTransId;
                // Two elements, 101 and 102, each with a fresh GUID of its own.
                var walls = new[] { 101, 102 }.Select(i => new ElementPermissionId(new GUIDValue(Guid.NewGuid()), new OriginalElementId(i))).ToList();

                PermissionsElementCheckoutUpdateData update;
                // Both checkouts write update. The value left by bob's call at 369 carries the
                // request id that alice grants at 374.
                Console.WriteLine("alice checks out 101 102: " + client.checkoutElements(alice, latest(alice), walls.Select(w => new KingElementSnapshot(w)).ToList(), false, false, null, out update));
                // Bob's call differs from alice's only in its fifth argument, true, which the
                // label describes as placing a request for 101.
                Console.WriteLine("bob checks out 101 (placing a request): " + client.checkoutElements(bob, latest(bob), new List<KingElementSnapshot> { new KingElementSnapshot(walls[0]) }, false, true, null, out update));
                var seen = client.readAllPermissionsUpdates(bob, new PermissionsTransactionId(), null).PermissionsUpdates;
                Console.WriteLine("bob reads: " + seen.UpdatedElementPermissionRecords.Count + " elements checked out, " + seen.RequestsPack.Requests.Count + " editing request");

                var grant = new EditingRequestsData();
                grant.RequestIdsToGrant.Add(update.RequestPlaced);
                // One element is granted, matching the single element in bob's request.
                grant.ElemCountToGrant = 1;
                client.GrantDenyRetractEditingRequests(alice, null, latest(alice), grant);
                seen = client.readAllPermissionsUpdates(bob, new PermissionsTransactionId(), null).PermissionsUpdates;
                UserName owner;
                // First finds the record for 101 and throws if the updates hold none. Its owner id
                // is named through the user table read in the same update.
                seen.UserTable.getName(seen.UpdatedElementPermissionRecords.First(r => ((ElementPermissionId)r.PermElementId).OriginalElementId.asInteger() == 101).PermInfo.Owner, out owner);
                Console.WriteLine("alice grants; 101 belongs to " + owner + ", requests left " + seen.RequestsPack.Requests.Count);

                var level = new WorksetPermissionId(new GUIDValue(Guid.NewGuid()));
                var worksets = new CheckoutAndRelinquishWorksetsData();
                // The same worksets object is sent for alice at 385 and twice for bob, so all
                // three calls ask for the one workset.
                worksets.WorksetsToCheckout.Add(level);
                Console.WriteLine("alice checks out a workset, in contention: " + client.CheckoutAndRelinquishWorksets(alice, null, latest(alice), worksets).ContentionWorksetIds.Count);
                Console.WriteLine("bob checks out the workset, in contention: " + client.CheckoutAndRelinquishWorksets(bob, null, latest(bob), worksets).ContentionWorksetIds.Count);

                var relinquish = new RelinquishPermissionsOperationData();
                relinquish.RelinquishAllMyKingElements(1);
                relinquish.RelinquishAllWorksets(1);
                // Alice gives up all her elements and all her worksets in one call.
                client.RelinquishPermissions(alice, null, latest(alice), relinquish);
                seen = client.readAllPermissionsUpdates(bob, new PermissionsTransactionId(), null).PermissionsUpdates;
                // The concatenation runs bob's workset checkout after the read at 392, so the
                // printed element count is from before that checkout.
                Console.WriteLine("alice relinquishes; elements checked out: " + seen.UpdatedElementPermissionRecords.Count + ", bob checks out the workset, in contention: "
                    + client.CheckoutAndRelinquishWorksets(bob, null, latest(bob), worksets).ContentionWorksetIds.Count);
            }
            return 0;
        }
    }
}
