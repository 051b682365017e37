// Stand-in for the model storage service: the permission (worksharing) operations. A model's element and
// workset permissions, editing requests and user table are kept in its folder (permissions/) through part
// 029's PermissionSource.FileSource stores; each change advances the model's permissions transaction.
// An element or workset held by another user is not taken: the checkout answers "not checked out" (placing
// an editing request where asked), the workset checkout reports the contention.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Message;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken;
using Autodesk.Revit.RS.Common.ClientServer.PermissionSource;
using Autodesk.Revit.RS.Common.ClientServer.PermissionSource.FileSource;

namespace LocalModelServer
{
    public partial class LocalModelService
    {
        /// <summary>The permission state of a model, read from its stores and written back after a change.</summary>
        protected class Permissions
        {
            public UserTable Users;
            public Dictionary<ElementPermissionId, PermissionRecord> Elements;
            public Dictionary<WorksetPermissionId, PermissionRecord> Worksets;
            public RequestsPack Requests;
            public UserId Me;
        }

        public CheckoutElementsResponseMessage CheckoutElements(CheckoutElementsRequestMessage requestMessage)
        {
            var snapshots = new List<KingElementSnapshot>();
            var data = new MemoryStream();
            requestMessage.ToCheckoutElementsData.CopyTo(data);
            data.Position = 0;
            var reader = new BinaryReader(data, Encoding.Unicode);
            while (data.Position < data.Length)
            {
                var snapshot = new KingElementSnapshot();
                snapshot.deserialize(reader);
                snapshots.Add(snapshot);
            }
            return ChangePermissions(requestMessage.SessionToken, (model, p) =>
            {
                var wanted = snapshots.Select(s => s.KingElementPermId).ToList();
                var held = wanted.Where(id => p.Elements.ContainsKey(id) && !p.Elements[id].PermInfo.Owner.Equals(p.Me)).ToList();
                PermissionRequestId placed = null;
                if (held.Count == 0 && !requestMessage.PreCheckout)
                {
                    foreach (ElementPermissionId id in wanted)
                    {
                        p.Elements[id] = new PermissionRecord(id, new ElementPermissionInfoExt(new EpisodeId(model.Version), p.Me, p.Me));
                    }
                }
                else if (held.Count > 0 && requestMessage.PlaceRequest)
                {
                    placed = new PermissionRequestId(GUIDValue.NewGUIDValue());
                    p.Requests.Requests.Add(new ElementPermissionRequest(placed, p.Me, new TimeStamp(DateTime.Now), new ElementPermissionIdSet(held)));
                }
                var changed = wanted.Where(p.Elements.ContainsKey).Select(id => p.Elements[id]).ToList();
                var response = new CheckoutElementsResponseMessage { Checkedout = held.Count == 0 };
                response.PermissionsUpdatesData = Serialize(new PermissionsElementCheckoutUpdateData(changed, new List<PermissionRecord>(), p.Users, p.Requests, placed));
                return response;
            });
        }

        public PermissionsUpdatesResponseMessage RelinquishPermissions(RelinquishPermissionsRequestMessage requestMessage)
        {
            RelinquishPermissionsOperationData data = requestMessage.RelinquishPermissionsData ?? new RelinquishPermissionsOperationData();
            return ChangePermissions(requestMessage.SessionToken, (model, p) =>
            {
                var keep = new HashSet<ElementPermissionId>(data.ElementsToKeepPermissions ?? new List<ElementPermissionId>());
                var relinquished = new HashSet<ElementPermissionId>(p.Elements.Values
                    .Where(r => r.PermInfo.Owner.Equals(p.Me)).Select(r => (ElementPermissionId)r.PermElementId)
                    .Where(id => !keep.Contains(id) && (data.ElementsToRelinquish == null || data.ElementsToRelinquish.Contains(id))));
                foreach (ElementPermissionId id in relinquished)
                {
                    p.Elements.Remove(id);
                }
                var worksets = RelinquishWorksets(p, data.WorksetsToRelinquish);
                return new PermissionsUpdatesResponseMessage
                {
                    PermissionsUpdatesData = Serialize(new PermissionsRelinquishUpdateData(relinquished, new List<PermissionRecord>(), worksets, p.Users, p.Requests, TransactionOf(model)))
                };
            });
        }

        public CheckoutAndRelinquishWorksetsResponseMessage CheckoutAndRelinquishWorksets(CheckoutAndRelinquishWorksetsRequestMessage requestMessage)
        {
            CheckoutAndRelinquishWorksetsData data = requestMessage.WorksetsData;
            return ChangePermissions(requestMessage.SessionToken, (model, p) =>
            {
                var contention = new HashSet<WorksetPermissionId>(data.WorksetsToCheckout
                    .Where(id => p.Worksets.ContainsKey(id) && !p.Worksets[id].PermInfo.Owner.Equals(p.Me)));
                var changed = new List<PermissionRecord>();
                if (contention.Count == 0 || !data.ChangeAllOrNone)
                {
                    foreach (WorksetPermissionId id in data.WorksetsToCheckout.Where(id => !contention.Contains(id)))
                    {
                        p.Worksets[id] = new PermissionRecord(id, new WorksetPermissionInfo(p.Me));
                        changed.Add(p.Worksets[id]);
                    }
                    changed.AddRange(RelinquishWorksets(p, data.WorksetsToRelinquish));
                }
                return new CheckoutAndRelinquishWorksetsResponseMessage
                {
                    PermissionsWorksetsUpdateData = Serialize(new PermissionsWorksetsUpdateData(contention, new HashSet<WorksetPermissionId>(),
                        new List<PermissionRecord>(), changed, p.Users, p.Requests, TransactionOf(model)))
                };
            });
        }

        public GrantDenyRetractEditingRequestsResponseMessage GrantDenyRetractEditingRequests(GrantDenyRetractEditingRequestsRequestMessage requestMessage)
        {
            EditingRequestsData data = requestMessage.RequestsData;
            return ChangePermissions(requestMessage.SessionToken, (model, p) =>
            {
                var excluded = new HashSet<ElementPermissionId>(data.ElementIdsToExcludeFromGrant);
                var obsolete = new List<PermissionRequestId>();
                var changed = new List<PermissionRecord>();
                foreach (ElementPermissionRequest request in p.Requests.Requests.ToList())
                {
                    if (data.RequestIdsToGrant.Contains(request.RequestId))
                    {
                        foreach (ElementPermissionId id in request.ElementIdSet.Where(id => !excluded.Contains(id)
                            && p.Elements.ContainsKey(id) && p.Elements[id].PermInfo.Owner.Equals(p.Me)))
                        {
                            p.Elements[id] = new PermissionRecord(id, new ElementPermissionInfoExt(new EpisodeId(model.Version), request.UserId, p.Me));
                            changed.Add(p.Elements[id]);
                        }
                    }
                    else if (!data.RequestIdsToDeny.Contains(request.RequestId)
                        && !(data.RequestIdsToRetract.Contains(request.RequestId) && request.UserId.Equals(p.Me)))
                    {
                        continue;
                    }
                    p.Requests.Requests.Remove(request);
                    obsolete.Add(request.RequestId);
                }
                return new GrantDenyRetractEditingRequestsResponseMessage
                {
                    PermissionsRequestsUpdateData = Serialize(new PermissionsRequestsUpdateData(obsolete, changed, p.Users, p.Requests, TransactionOf(model)))
                };
            });
        }

        public ReadAllPermissionsUpdatesResponseMessage ReadAllPermissionsUpdates_Stream(ReadAllPermissionsUpdatesRequestMessage requestMessage)
        {
            StoredModel model = GetModel(requestMessage.SessionToken);
            lock (sync)
            {
                Permissions p = ReadPermissions(model, requestMessage.SessionToken);
                return new ReadAllPermissionsUpdatesResponseMessage
                {
                    LatestTransId = TransactionOf(model),
                    PermissionsUpdatesData = Serialize(new PermissionsUpdates(p.Elements.Values.ToList(), new List<PermissionRecord>(),
                        p.Worksets.Values.ToList(), p.Users, p.Requests, TransactionOf(model))),
                };
            }
        }

        public ForceRelinquishExceptPermissionsResponseMessage ForceRelinquishExceptPermissions(ForceRelinquishExceptPermissionsRequestMessage requestMessage)
        {
            throw NotServed();
        }

        /// <summary>Runs a change of the model's permissions under the service's lock, then stores them and advances the transaction.</summary>
        protected T ChangePermissions<T>(ServiceModelSessionToken token, Func<StoredModel, Permissions, T> change)
        {
            StoredModel model = GetModel(token);
            lock (sync)
            {
                Permissions p = ReadPermissions(model, token);
                model.PermissionsTransaction++;
                T result = change(model, p);
                WritePermissions(model, p);
                Save(model);
                return result;
            }
        }

        private static List<PermissionRecord> RelinquishWorksets(Permissions p, ICollection<WorksetPermissionId> worksets)
        {
            var relinquished = p.Worksets.Values.Where(r => r.PermInfo.Owner.Equals(p.Me)
                && (worksets == null || worksets.Contains((WorksetPermissionId)r.PermElementId))).ToList();
            foreach (PermissionRecord record in relinquished)
            {
                p.Worksets.Remove((WorksetPermissionId)record.PermElementId);
            }
            return relinquished.Select(r => new PermissionRecord(r.PermElementId, new WorksetPermissionInfo(UserId.NoOne))).ToList();
        }

        private static PermissionsTransactionId TransactionOf(StoredModel model)
        {
            return new PermissionsTransactionId(new PermissionsIdentity(new GUIDValue(model.PermissionsIdentity)), new TransactionId(model.PermissionsTransaction));
        }

        private static Stream Serialize(ISerializableData data)
        {
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream, Encoding.Unicode);
            data.serialize(writer);
            writer.Flush();
            stream.Position = 0;
            return stream;
        }

        private static string PermissionFile(StoredModel model, string name)
        {
            return Path.Combine(model.Folder, "permissions", name);
        }

        private static T Open<T>(T source, StoredModel model, string name, bool readOnly) where T : PermissionFileSource
        {
            // the records go to clients as PermissionsUpdates, which carry the latest format's records
            source.openPermissionSource(PermissionFile(model, name), PermissionsFormatVersion.Latest, SourceOption.OpenOrCreate, readOnly);
            return source;
        }

        protected Permissions ReadPermissions(StoredModel model, ServiceSessionToken token)
        {
            var p = new Permissions { Requests = new RequestsPack() };
            var elements = new List<PermissionRecord>();
            var worksets = new List<PermissionRecord>();
            using (var users = Open(new UserFileSource(), model, "users.dat", true)) users.readUserTable(out p.Users);
            using (var source = Open(new ElementPermissionFileSource(), model, "elements.dat", true)) source.readAll(elements);
            using (var source = Open(new WorksetPermissionFileSource(), model, "worksets.dat", true)) source.readAll(worksets);
            using (var source = Open(new RequestFileSource(), model, "requests.dat", true)) source.readAll(p.Requests);
            p.Elements = elements.ToDictionary(r => (ElementPermissionId)r.PermElementId);
            p.Worksets = worksets.ToDictionary(r => (WorksetPermissionId)r.PermElementId);
            p.Me = p.Users.addName(token.UserName ?? new UserName(string.Empty));
            return p;
        }

        private void WritePermissions(StoredModel model, Permissions p)
        {
            using (var users = Open(new UserFileSource(), model, "users.dat", false)) users.writeUserTable(p.Users);
            using (var source = Open(new ElementPermissionFileSource(), model, "elements.dat", false)) source.writeAllRecords(new TransactionId(model.PermissionsTransaction), p.Elements.Values.ToList());
            using (var source = Open(new WorksetPermissionFileSource(), model, "worksets.dat", false)) source.writeAllRecords(p.Worksets.Values.ToList());
            using (var source = Open(new RequestFileSource(), model, "requests.dat", false)) source.writeAll(p.Requests);
        }
    }
}
