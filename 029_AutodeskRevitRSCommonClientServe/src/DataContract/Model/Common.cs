/*
 * Defines data-contract types that carry permission state: update payloads, transaction and user
 * identifiers, requests, readable element info and time stamps. Each type can be serialized in two
 * ways. DataContract and DataMember attributes drive attribute-based serialization. Hand-written
 * serialize/deserialize pairs work over BinaryWriter/BinaryReader. The binary methods write fields
 * in a fixed order and prefix each collection with an Int32 count, so deserialize must read back
 * in exactly that order. Derived update types call the base method first, so inherited fields
 * always come before their own. Deserialize clears collections before refilling them, so a reused
 * instance holds only what was read.
 */
namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model {
	using System.Collections;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using System.ServiceModel;
	using Newtonsoft.Json;
	using System.CodeDom.Compiler;
	using System.IO;
	using System.Linq;
	using System;
	using System.Text;

	/// <summary>
	/// Update payload that adds a set of relinquished element ids to the inherited update fields.
	/// Its binary form is the base fields, then an Int32 count, then each id.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Name="PermissionsRelinquishUpdateData", Namespace="http://Autodesk.Revit.RevitServer.DataContract.Model")]

	public class PermissionsRelinquishUpdateData : global::Autodesk.Revit.RS.Common.ClientServer.DataContract.Model.PermissionsUpdates {
	    [System.Runtime.Serialization.DataMemberAttribute(Name="RelinquishedElementIds")]
	    public System.Collections.Generic.ISet<ElementPermissionId> RelinquishedElementIds { get; private set; }
	
	    /// <summary>
	    /// Keeps the caller's set reference as given, so later changes the caller makes to that set
	    /// are seen here.
	    /// </summary>
	    public PermissionsRelinquishUpdateData(System.Collections.Generic.ISet<ElementPermissionId> relinquishedElementIds, System.Collections.Generic.ICollection<PermissionRecord> changedElementPermissionRecords, System.Collections.Generic.ICollection<PermissionRecord> updatedWorksetPermissionRecords, global::Autodesk.Revit.RS.Common.ClientServer.DataContract.Model.UserTable newUserTable, global::Autodesk.Revit.RS.Common.ClientServer.DataContract.Model.RequestsPack requestsPack, global::Autodesk.Revit.RS.Common.ClientServer.DataContract.Model.PermissionsTransactionId latestPermTransactionId) : 
	            base(changedElementPermissionRecords, updatedWorksetPermissionRecords, newUserTable, requestsPack, latestPermTransactionId) {
	        RelinquishedElementIds = relinquishedElementIds;
	    }
	
	    /// <summary>
	    /// Starts with an empty HashSet so deserialize has a collection to Clear and Add into.
	    /// </summary>
	    public PermissionsRelinquishUpdateData() {
	        RelinquishedElementIds = new HashSet<ElementPermissionId>();
	    }
	
	    #region ISerializableData members
	    /// <summary>
	    /// Base fields are written first; deserialize reads them back in the same order, so the two
	    /// methods have to change together.
	    /// </summary>
	    public override void serialize(BinaryWriter writer) {
	        base.serialize(writer);
	        writer.Write(RelinquishedElementIds.Count);
	        foreach (var elementPermissionId in RelinquishedElementIds) {
	            elementPermissionId.serialize(writer);
	        }
	    }
	
	    public override void deserialize(BinaryReader reader) {
	        // Clearing before reading makes a repeated deserialize replace the ids instead of
	        // accumulating them. Because the collection is an ISet, an id that appears twice in
	        // the stream is kept once.
	        RelinquishedElementIds.Clear();
	        base.deserialize(reader);
	
	        int nRecords = reader.ReadInt32();
	        for (int iRecord = 0; iRecord < nRecords; iRecord++) {
	            var elementPermissionId = new ElementPermissionId();
	            elementPermissionId.deserialize(reader);
	            RelinquishedElementIds.Add(elementPermissionId);
	        }
	    }
	    #endregion
	}
	/// <summary>
	/// Update payload carrying request ids that are no longer current. It always hands the base an
	/// empty workset record list, so only element records, user table, requests and transaction id
	/// come from the caller.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Name="PermissionsRequestsUpdateData", Namespace="http://Autodesk.Revit.RevitServer.DataContract.Model")]

	public class PermissionsRequestsUpdateData : global::Autodesk.Revit.RS.Common.ClientServer.DataContract.Model.PermissionsUpdates {
	    public PermissionsRequestsUpdateData(System.Collections.Generic.ICollection<PermissionRequestId> obsoletedRequests, System.Collections.Generic.ICollection<PermissionRecord> changedElementPermissionRecords, global::Autodesk.Revit.RS.Common.ClientServer.DataContract.Model.UserTable newUserTable, global::Autodesk.Revit.RS.Common.ClientServer.DataContract.Model.RequestsPack requestsPack, global::Autodesk.Revit.RS.Common.ClientServer.DataContract.Model.PermissionsTransactionId latestPermTransactionId) : 
	            base(changedElementPermissionRecords, new List<PermissionRecord>(), newUserTable, requestsPack, latestPermTransactionId) {
	        ObsoleteRequestIds = obsoletedRequests;
	    }
	
	    /// <summary>
	    /// Starts with an empty list so deserialize can Clear and Add into it.
	    /// </summary>
	    public PermissionsRequestsUpdateData() {
	        ObsoleteRequestIds = new List<PermissionRequestId>();
	    }
	
	    [System.Runtime.Serialization.DataMemberAttribute(Name="ObsoleteRequestIds")]
	    public System.Collections.Generic.ICollection<PermissionRequestId> ObsoleteRequestIds { get; private set; }
	
	    #region ISerializableData members
	    /// <summary>
	    /// Writes the base fields, then the count of obsolete request ids, then each id.
	    /// </summary>
	    public override void serialize(BinaryWriter writer) {
	        base.serialize(writer);
	        writer.Write(ObsoleteRequestIds.Count);
	        foreach (var requestId in ObsoleteRequestIds) {
	            requestId.serialize(writer);
	        }
	    }
	
	    /// <summary>
	    /// Reads the base fields, then an Int32 count n and n request ids, mirroring serialize.
	    /// </summary>
	    public override void deserialize(BinaryReader reader) {
	        ObsoleteRequestIds.Clear();
	        base.deserialize(reader);
	
	        int nRecords = reader.ReadInt32();
	        for (int iRecord = 0; iRecord < nRecords; iRecord++) {
	            var requestId = new PermissionRequestId();
	            requestId.deserialize(reader);
	            ObsoleteRequestIds.Add(requestId);
	        }
	    }
	    #endregion
	}
	/// <summary>
	/// Pairs a permissions identity with a transaction id. Ordering, equality and the binary form
	/// all take the identity first and the transaction id second.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Name="PermissionsTransactionId", Namespace="http://Autodesk.Revit.RevitServer.DataContract.Model")]

	public class PermissionsTransactionId : IComparable<PermissionsTransactionId>, ISerializableData {
	    /// <summary>
	    /// Defaults to a new identity and the shared TransactionId.Invalid instance.
	    /// </summary>
	    public PermissionsTransactionId()
	        : this(new PermissionsIdentity(), TransactionId.Invalid) {
	    }
	
	    public PermissionsTransactionId(PermissionsIdentity permsIdentity, TransactionId transId) {
	        mPermsIdentity = permsIdentity;
	        mTransId = transId;
	    }
	
	    public PermissionsIdentity PermssionsIdentity {
	        get { return mPermsIdentity; }
	    }
	    public TransactionId TransactionId {
	        get { return mTransId; }
	    }
	
	    #region IComparable members
	    /// <summary>
	    /// A null argument sorts below this instance. Otherwise identities are compared first, and
	    /// transaction ids only when identities are equal. For example, the same identity with
	    /// transactions 4 and 9 gives a negative result.
	    /// </summary>
	    public int CompareTo(PermissionsTransactionId otherPermsTransId) {
	        if (ReferenceEquals(otherPermsTransId, null))
	            return 1;
	
	        int countPermCmp = mPermsIdentity.CompareTo(otherPermsTransId.mPermsIdentity);
	        if (countPermCmp != 0)
	            return countPermCmp;
	
	        return mTransId.CompareTo(otherPermsTransId.mTransId);
	    }
	    #endregion
	
	    #region Object overrides
	    /// <summary>
	    /// True only when both identity and transaction id match; null or another type gives false.
	    /// </summary>
	    public override bool Equals(object obj) {
	        PermissionsTransactionId otherTransactionId = obj as PermissionsTransactionId;
	        return !ReferenceEquals(otherTransactionId, null) && mPermsIdentity.Equals(otherTransactionId.mPermsIdentity) && mTransId.Equals(otherTransactionId.mTransId);
	    }
	
	    /// <summary>
	    /// Hashes only the identity. This stays consistent with Equals because objects that are
	    /// equal always have equal identities.
	    /// </summary>
	    public override int GetHashCode() {
	        return mPermsIdentity.GetHashCode();
	    }
	
	    public override string ToString() {
	        return string.Format("PermissionsTransactionId({0}, {1})", mPermsIdentity.ToString(), mTransId.ToString());
	    }
	    #endregion
	
	    #region ISerializableData members
	    public virtual void serialize(BinaryWriter writer) {
	        mPermsIdentity.serialize(writer);
	        mTransId.serialize(writer);
	    }
	
	    /// <summary>
	    /// The identity is read in place. A new TransactionId is created before reading because the
	    /// default constructor leaves mTransId referring to the static Invalid instance, and
	    /// reading into it in place would change the value every caller of Invalid sees.
	    /// </summary>
	    public virtual void deserialize(BinaryReader reader) {
	        mPermsIdentity.deserialize(reader);
	        mTransId = new TransactionId(0);
	        mTransId.deserialize(reader);
	    }
	    #endregion
	
	    [System.Runtime.Serialization.DataMemberAttribute(Name="PermsIdentity")]
	    private PermissionsIdentity mPermsIdentity;
	
	    [System.Runtime.Serialization.DataMemberAttribute(Name="TransId")]
	    private TransactionId mTransId;
	}
	/// <summary>
	/// Update payload adding two workset id collections, one for contention and one for pollution.
	/// Its binary form is the base fields, then the count and ids of ContentionWorksetIds, then the
	/// count and ids of PollutedWorksetIds.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Name="PermissionsWorksetsUpdateData", Namespace="http://Autodesk.Revit.RevitServer.DataContract.Model")]

	public class PermissionsWorksetsUpdateData : global::Autodesk.Revit.RS.Common.ClientServer.DataContract.Model.PermissionsUpdates {
	    public PermissionsWorksetsUpdateData(System.Collections.Generic.ISet<WorksetPermissionId> contentionWorksetIds, System.Collections.Generic.ISet<WorksetPermissionId> pollutedWorksetIds, System.Collections.Generic.ICollection<PermissionRecord> changedElementPermissionRecords, System.Collections.Generic.ICollection<PermissionRecord> updatedWorksetPermissionRecords, global::Autodesk.Revit.RS.Common.ClientServer.DataContract.Model.UserTable newUserTable, global::Autodesk.Revit.RS.Common.ClientServer.DataContract.Model.RequestsPack requestsPack, global::Autodesk.Revit.RS.Common.ClientServer.DataContract.Model.PermissionsTransactionId latestPermTransactionId) : 
	            base(changedElementPermissionRecords, updatedWorksetPermissionRecords, newUserTable, requestsPack, latestPermTransactionId) {
	        ContentionWorksetIds = contentionWorksetIds;
	        PollutedWorksetIds = pollutedWorksetIds;
	    }
	
	    /// <summary>
	    /// The parameterless constructor uses lists, not the sets the other constructor takes, so
	    /// duplicate ids read by deserialize are all kept here.
	    /// </summary>
	    public PermissionsWorksetsUpdateData() {
	        ContentionWorksetIds = new List<WorksetPermissionId>();
	        PollutedWorksetIds = new List<WorksetPermissionId>();
	    }
	
	    [System.Runtime.Serialization.DataMemberAttribute(Name="ContentionWorksetIds")]
	    public System.Collections.Generic.ICollection<WorksetPermissionId> ContentionWorksetIds { get; private set; }
	
	    [System.Runtime.Serialization.DataMemberAttribute(Name="PollutedWorksetIds")]
	    public System.Collections.Generic.ICollection<WorksetPermissionId> PollutedWorksetIds { get; private set; }
	
	    #region ISerializableData members
	    public override void serialize(BinaryWriter writer) {
	        base.serialize(writer);
	        writer.Write(ContentionWorksetIds.Count);
	        foreach (var cwId in ContentionWorksetIds) {
	            cwId.serialize(writer);
	        }
	        writer.Write(PollutedWorksetIds.Count);
	        foreach (var pwId in PollutedWorksetIds) {
	            pwId.serialize(writer);
	        }
	    }
	
	    /// <summary>
	    /// Both collections are cleared before any reading so a reused instance does not mix old
	    /// and new ids. The two counts must be read in the order serialize wrote them.
	    /// </summary>
	    public override void deserialize(BinaryReader reader) {
	        ContentionWorksetIds.Clear();
	        PollutedWorksetIds.Clear();
	        base.deserialize(reader);
	
	        int nRecords = reader.ReadInt32();
	        for (int iRecord = 0; iRecord < nRecords; iRecord++) {
	            var cwId = new WorksetPermissionId();
	            cwId.deserialize(reader);
	            ContentionWorksetIds.Add(cwId);
	        }
	
	        nRecords = reader.ReadInt32();
	        for (int iRecord = 0; iRecord < nRecords; iRecord++) {
	            var pwId = new WorksetPermissionId();
	            pwId.deserialize(reader);
	            PollutedWorksetIds.Add(pwId);
	        }
	    }
	    #endregion
	}
	/// <summary>
	/// Triple of element id, workset id and owning user. The binary form writes those three in that
	/// order.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Name="ReadableElementInfo", Namespace="http://Autodesk.Revit.RevitServer.DataContract.Model")]

	public class ReadableElementInfo : ISerializableData, IComparable<ReadableElementInfo>, ICloneable {
	    /// <summary>
	    /// Defaults each of the three components to its own parameterless value.
	    /// </summary>
	    public ReadableElementInfo()
	        : this(new ElementId(), new WorksetId(), new UserId()) {
	    }
	
	    public ReadableElementInfo(ElementId elementId, WorksetId worksetId, UserId userId) {
	        mElementId = elementId;
	        mWorksetId = worksetId;
	        mOwnerId = userId;
	    }
	
	    public ElementId ElementId {
	        get { return mElementId; }
	        set { mElementId = value; }
	    }
	    public WorksetId WorksetId {
	        get { return mWorksetId; }
	        set { mWorksetId = value; }
	    }
	    public UserId UserId {
	        get { return mOwnerId; }
	        set { mOwnerId = value; }
	    }
	
	    #region Object Overrides
	    /// <summary>
	    /// Prints the three components in their stored order.
	    /// </summary>
	    public override string ToString() {
	        return string.Format("ReadableElementInfo ({0}, {1}, {2})", ElementId.ToString(), WorksetId.ToString(), UserId.ToString());
	    }
	    #endregion
	
	    #region ISerializableData members
	    public void serialize(BinaryWriter writer) {
	        mElementId.serialize(writer);
	        mWorksetId.serialize(writer);
	        mOwnerId.serialize(writer);
	    }
	
	    public void deserialize(BinaryReader reader) {
	        mElementId.deserialize(reader);
	        mWorksetId.deserialize(reader);
	        mOwnerId.deserialize(reader);
	    }
	    #endregion
	
	    #region ICloneable members
	    /// <summary>
	    /// Builds each component anew through its copy constructor.
	    /// </summary>
	    public object Clone() {
	        return new ReadableElementInfo(new ElementId(this.ElementId), new WorksetId(this.WorksetId), new UserId(this.UserId));
	    }
	    #endregion
	
	    #region IComparable members
	    /// <summary>
	    /// Orders lexicographically: element id first, then workset id, then user id; null sorts
	    /// first.
	    /// </summary>
	    public int CompareTo(ReadableElementInfo other) {
	        if (ReferenceEquals(other, null))
	            return 1;
	
	        int elementIdComp = ElementId.CompareTo(other.ElementId);
	        if (0 != elementIdComp)
	            return elementIdComp;
	
	        int worksetIdComp = WorksetId.CompareTo(other.WorksetId);
	        if (0 != worksetIdComp)
	            return worksetIdComp;
	
	        return UserId.CompareTo(other.UserId);
	    }
	    #endregion
	
	    #region System.Object overrides
	    /// <summary>
	    /// Equal only when all three components match.
	    /// </summary>
	    public override bool Equals(object obj) {
	        ReadableElementInfo other = obj as ReadableElementInfo;
	        return !ReferenceEquals(other, null)
	            && ElementId.Equals(other.ElementId)
	            && WorksetId.Equals(other.WorksetId)
	            && mOwnerId.Equals(other.mOwnerId);
	    }
	
	    /// <summary>
	    /// Hashes only the element id. Objects equal under Equals always share an element id, so
	    /// the hash stays consistent with Equals.
	    /// </summary>
	    public override int GetHashCode() {
	        return ElementId.GetHashCode();
	    }
	    #endregion
	
	    [System.Runtime.Serialization.DataMemberAttribute(Name="ElementId")]
	    private ElementId mElementId;
	
	    [System.Runtime.Serialization.DataMemberAttribute(Name="WorksetId")]
	    private WorksetId mWorksetId;
	
	    [System.Runtime.Serialization.DataMemberAttribute(Name="OwnerId")]
	    private UserId mOwnerId;
	}
	/// <summary>
	/// Dictionary from element permission id to readable info. JsonArray makes Json.NET write it as
	/// an array of pairs, not as an object, and the collection contract names the key and value of
	/// each entry for DataContract serialization.
	/// </summary>
	[Newtonsoft.Json.JsonArrayAttribute()]
	[System.Runtime.Serialization.CollectionDataContractAttribute(Name="ReadableElementInfoMap", ItemName="ReadableElementInfo", KeyName="ElementPermissionId", ValueName="ReadableElementInfo", Namespace="http://Autodesk.Revit.RevitServer.DataContract.Model")]

	public class ReadableElementInfoMap : global::System.Collections.Generic.Dictionary<ElementPermissionId, ReadableElementInfo>, ICloneable {
	    public ReadableElementInfoMap() {
	    }
	
	    /// <summary>
	    /// Copies every key and value through Clone. The source is a dictionary, so its keys are
	    /// unique and Add cannot meet a duplicate.
	    /// </summary>
	    public ReadableElementInfoMap(Dictionary<ElementPermissionId, ReadableElementInfo> map) {
	        foreach (ElementPermissionId elemPermId in map.Keys) {
	            this.Add(elemPermId.Clone() as ElementPermissionId, map[elemPermId].Clone() as ReadableElementInfo);
	        }
	    }
	
	    #region ICloneable members
	    /// <summary>
	    /// Deep copy built the same way as the copying constructor: a cloned key and a cloned value
	    /// per entry.
	    /// </summary>
	    public object Clone() {
	        ReadableElementInfoMap newMap = new ReadableElementInfoMap();
	        foreach (var pair in this) {
	            newMap.Add(pair.Key.Clone() as ElementPermissionId, pair.Value.Clone() as ReadableElementInfo);
	        }
	        return newMap;
	    }
	    #endregion
	}
	/// <summary>
	/// Describes which worksets and elements a relinquish should release. Each target collection
	/// encodes a three-way choice: null means all, empty means none, and non-empty means only those
	/// listed. The count properties carry no DataMember attribute, so DataContract serialization
	/// leaves them out.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Name="RelinquishPermissionsOperationData", Namespace="http://Autodesk.Revit.RevitServer.DataContract.Model")]

	public class RelinquishPermissionsOperationData {
	    /// <summary>
	    /// Starts with empty collections, so both options begin as None and both setters below are
	    /// open.
	    /// </summary>
	    public RelinquishPermissionsOperationData() {
	        this.WorksetsToRelinquish = new List<WorksetPermissionId>();
	        this.ElementsToKeepPermissions = new List<ElementPermissionId>();
	        this.ElementsToRelinquish = new List<ElementPermissionId>();
	        this.WorksetsToRelinquishCount = 0;
	        this.ElementsToRelinquishCount = 0;
	    }
	
	    /// <summary>
	    /// Only accepted while the workset option is None. When the option is already Partial or
	    /// All, or when the argument is null, it returns false and changes nothing. For example,
	    /// after RelinquishAllWorksets(12) the collection is null, so the option is All and this
	    /// call returns false. An empty argument is accepted and leaves the option at None.
	    /// </summary>
	    public bool RelinquishWorksets(ICollection<WorksetPermissionId> worksetsToRelinquish) {
	        if ((RelinquishOperationOption.None != this.RelinquishOptionForWorksets) || (null == worksetsToRelinquish)) {
	            return false;
	        }
	        this.WorksetsToRelinquishCount = worksetsToRelinquish.Count;
	        this.WorksetsToRelinquish = worksetsToRelinquish;
	        return true;
	    }
	
	    /// <summary>
	    /// Setting the collection to null switches the option to All. The count records how many
	    /// worksets that covers, because no list is kept to count.
	    /// </summary>
	    public void RelinquishAllWorksets(int allMyWorksetsCount) {
	        this.WorksetsToRelinquishCount = allMyWorksetsCount;
	        this.WorksetsToRelinquish = null;
	    }
	
	    /// <summary>
	    /// Same rule as RelinquishWorksets, applied to the element collection and its option.
	    /// </summary>
	    public bool RelinquishKingElements(ICollection<ElementPermissionId> elementsToRelinquish) {
	        if ((RelinquishOperationOption.None != this.RelinquishOptionForElements) || (null == elementsToRelinquish)) {
	            return false;
	        }
	        this.ElementsToRelinquishCount = elementsToRelinquish.Count;
	        this.ElementsToRelinquish = elementsToRelinquish;
	        return true;
	    }
	
	    /// <summary>
	    /// Null collection means All for elements, with the caller-supplied count kept.
	    /// </summary>
	    public void RelinquishAllMyKingElements(int allMyKingElementsCount) {
	        this.ElementsToRelinquishCount = allMyKingElementsCount;
	        this.ElementsToRelinquish = null;
	    }
	
	    /// <summary>
	    /// Unlike the relinquish setters, this applies no option check and accepts null.
	    /// </summary>
	    public void ElementsToKeepOwnership(ICollection<ElementPermissionId> elementsToKeepPermissions) {
	        this.ElementsToKeepPermissions = elementsToKeepPermissions;
	    }
	
	    /// <summary>
	    /// Derived on each read: a null collection gives All, zero items give None, and anything
	    /// else gives Partial.
	    /// </summary>
	    public RelinquishOperationOption RelinquishOptionForWorksets {
	        get {
	            if (null == WorksetsToRelinquish)
	                return RelinquishOperationOption.All;
	            else if (0 == WorksetsToRelinquish.Count)
	                return RelinquishOperationOption.None;
	            else
	                return RelinquishOperationOption.Partial;
	        }
	    }
	
	    /// <summary>
	    /// Same derivation as for worksets, applied to ElementsToRelinquish.
	    /// </summary>
	    public RelinquishOperationOption RelinquishOptionForElements {
	        get {
	            if (null == ElementsToRelinquish)
	                return RelinquishOperationOption.All;
	            else if (0 == ElementsToRelinquish.Count)
	                return RelinquishOperationOption.None;
	            else
	                return RelinquishOperationOption.Partial;
	        }
	    }
	
	    [System.Runtime.Serialization.DataMemberAttribute(Name="WorksetsToRelinquish")]
	    public ICollection<WorksetPermissionId> WorksetsToRelinquish { get; private set; }
	
	    [System.Runtime.Serialization.DataMemberAttribute(Name="ElementsToRelinquish")]
	    public ICollection<ElementPermissionId> ElementsToRelinquish { get; private set; }
	
	    [System.Runtime.Serialization.DataMemberAttribute(Name="ElementsToKeepPermissions")]
	    public ICollection<ElementPermissionId> ElementsToKeepPermissions { get; private set; }
	
	    public int WorksetsToRelinquishCount { get; private set; }
	
	    public int ElementsToRelinquishCount { get; private set; }
	}
	/// <summary>
	/// Bundles element permission requests with readable element info keyed by element permission
	/// id. The KnownType entries let DataContract serialization resolve these types. The binary
	/// form is a count and the requests, then a count and the key/value pairs.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Name="RequestsPack", Namespace="http://Autodesk.Revit.RevitServer.DataContract.Model")]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(ReadableElementInfo))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(ElementPermissionRequest))]

	public class RequestsPack : ICloneable, ISerializableData {
	    public RequestsPack() {
	        mRequests = new ElementPermissionRequestList();
	        mReadableElementInfoMap = new ReadableElementInfoMap();
	    }
	
	    public ElementPermissionRequestList Requests {
	        get { return mRequests; }
	        set { mRequests = value; }
	    }
	    public ReadableElementInfoMap ReadableElementInfoMap {
	        get { return mReadableElementInfoMap; }
	        set { mReadableElementInfoMap = value; }
	    }
	
	    /// <summary>
	    /// Merges another pack into this one. Requests already found by Contains, and keys already
	    /// present, are skipped. Anything added is cloned so the two packs share no objects. For an
	    /// existing key, the info already here wins over the other pack's.
	    /// </summary>
	    public void append(RequestsPack requestsPackToAppend) {
	        foreach (var request in requestsPackToAppend.Requests) {
	            if (!this.Requests.Contains(request)) {
	                this.Requests.Add(request.Clone() as ElementPermissionRequest);
	            }
	        }
	        foreach (var elemPermId in requestsPackToAppend.ReadableElementInfoMap.Keys) {
	            if (!this.ReadableElementInfoMap.ContainsKey(elemPermId)) {
	                this.ReadableElementInfoMap.Add(elemPermId.Clone() as ElementPermissionId, requestsPackToAppend.ReadableElementInfoMap[elemPermId].Clone() as ReadableElementInfo);
	            }
	        }
	    }
	
	    public void clear() {
	        this.Requests.Clear();
	        this.ReadableElementInfoMap.Clear();
	    }
	
	    #region ICloneable members
	    /// <summary>
	    /// Replaces the empty collections from the constructor with clones of this pack's
	    /// collections.
	    /// </summary>
	    public object Clone() {
	        return new RequestsPack() {
	            Requests = (this.Requests.Clone() as ElementPermissionRequestList),
	            ReadableElementInfoMap = (this.ReadableElementInfoMap.Clone() as ReadableElementInfoMap)
	        };
	    }
	    #endregion
	
	    #region ISerializableData members
	    /// <summary>
	    /// Each collection is preceded by its Int32 count so deserialize knows how many entries to
	    /// read.
	    /// </summary>
	    public void serialize(BinaryWriter writer) {
	        writer.Write(mRequests.Count);
	        foreach (var request in mRequests) {
	            request.serialize(writer);
	        }
	
	        writer.Write(mReadableElementInfoMap.Count);
	        foreach (KeyValuePair<ElementPermissionId, ReadableElementInfo> pair in mReadableElementInfoMap) {
	            pair.Key.serialize(writer);
	            pair.Value.serialize(writer);
	        }
	    }
	
	    /// <summary>
	    /// Clears both collections first, so the result reflects only the stream. Each key is read
	    /// before its value, as serialize wrote them. A key repeated in the stream would make
	    /// Dictionary.Add throw.
	    /// </summary>
	    public void deserialize(BinaryReader reader) {
	        mRequests.Clear();
	        mReadableElementInfoMap.Clear();
	
	        int nRecords = reader.ReadInt32();
	        for (int iRecord = 0; iRecord < nRecords; iRecord++) {
	            var request = new ElementPermissionRequest();
	            request.deserialize(reader);
	            mRequests.Add(request);
	        }
	
	        nRecords = reader.ReadInt32();
	        for (int iRecord = 0; iRecord < nRecords; iRecord++) {
	            var elemPermId = new ElementPermissionId();
	            var readableElemInfo = new ReadableElementInfo();
	            elemPermId.deserialize(reader);
	            readableElemInfo.deserialize(reader);
	            mReadableElementInfoMap.Add(elemPermId, readableElemInfo);
	        }
	    }
	    #endregion
	
	    [System.Runtime.Serialization.DataMemberAttribute(Name="Requests")]
	    private ElementPermissionRequestList mRequests;
	
	    [System.Runtime.Serialization.DataMemberAttribute(Name="ReadableElementInfoMap")]
	    private ReadableElementInfoMap mReadableElementInfoMap;
	}
	/// <summary>
	/// Whole seconds since the Unix epoch in UTC, held as a ulong; fractions of a second are
	/// dropped.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Name="TimeStamp", Namespace="http://Autodesk.Revit.RevitServer.DataContract.Model")]

	public struct TimeStamp : ISerializableData, IComparable<TimeStamp> {
	    /// <summary>
	    /// Epoch that every second count is measured from and converted back against.
	    /// </summary>
	    private static readonly DateTime sUTCStartDate = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
	
	    // A Tick is 100 nano-seconds, 10000000Ticks = 1second
	    public const ulong DivisorOfTicks2Seconds = 10000000;
	
	    public TimeStamp(ulong seconds) {
	        mNumSeconds = seconds;
	    }
	
	    public TimeStamp(DateTime dt) {
	        mNumSeconds = 0;
	        assign(dt);
	    }
	
	    public TimeStamp(TimeStamp other) {
	        mNumSeconds = other.mNumSeconds;
	    }
	
	    /// <summary>
	    /// SpecifyKind relabels the value as UTC without converting it, so a local time is taken as
	    /// if it were UTC. Times at or before the epoch give 0. Otherwise the ticks are divided by
	    /// 10,000,000 with truncation, so 907,000,000 ticks after the epoch (90.7 s) give 90.
	    /// </summary>
	    public void assign(DateTime dt) {
	        DateTime utcTime = DateTime.SpecifyKind(dt, DateTimeKind.Utc);
	        TimeSpan span = utcTime - sUTCStartDate;
	        long ticks = span.Ticks;
	        if (ticks <= 0) {
	            mNumSeconds = 0;
	            return;
	        }
	        mNumSeconds = (ulong)ticks / DivisorOfTicks2Seconds;
	    }
	
	    #region ISerializableData members
	    /// <summary>
	    /// Writes the high 32 bits first, then the low 32. For example, 4,294,967,301 seconds (2^32
	    /// + 5) is written as 1, then 5.
	    /// </summary>
	    public void serialize(BinaryWriter writer) {
	        uint high = (uint)(mNumSeconds >> 32);
	        uint low = (uint)(mNumSeconds);
	        writer.Write(high);
	        writer.Write(low);
	    }
	
	    /// <summary>
	    /// Rebuilds the value as low OR (high shifted left 32), reversing serialize.
	    /// </summary>
	    public void deserialize(BinaryReader reader) {
	        uint high = reader.ReadUInt32();
	        uint low = reader.ReadUInt32();
	        mNumSeconds = low;
	        mNumSeconds |= ((ulong)high) << 32;
	    }
	    #endregion
	
	    #region IComparable members
	    /// <summary>
	    /// Plain numeric order of the second counts.
	    /// </summary>
	    public int CompareTo(TimeStamp other) {
	        if (ReferenceEquals(other, null))
	            return 1;
	
	        if (this.mNumSeconds < other.mNumSeconds)
	            return -1;
	        if (mNumSeconds == other.mNumSeconds)
	            return 0;
	        return 1;
	    }
	    #endregion
	
	    #region Object overrides
	    public override bool Equals(object obj) {
	        if (!(obj is TimeStamp))
	            return false;
	        TimeStamp ts = (TimeStamp)obj;
	        return !ReferenceEquals(ts, null) && mNumSeconds.Equals(ts.mNumSeconds);
	    }
	
	    public override int GetHashCode() {
	        return (int)mNumSeconds;
	    }
	    #endregion
	
	    /// <summary>
	    /// Multiplies the seconds back into ticks and adds them to the epoch. The result has
	    /// DateTimeKind.Utc and whole seconds only.
	    /// </summary>
	    public DateTime toDateTime() {
	        TimeSpan timeSpan = new TimeSpan((long)(mNumSeconds) * (long)(DivisorOfTicks2Seconds));
	        DateTime utcTime = sUTCStartDate + timeSpan;
	        return utcTime;
	    }
	
	    /// <summary>
	    /// Current UTC time, truncated to the second by assign.
	    /// </summary>
	    public static TimeStamp Now {
	        get { return new TimeStamp(DateTime.UtcNow); }
	    }
	
	    public override string ToString() {
	        return toDateTime().ToString();
	    }
	
	    public ulong asUlong() {
	        return mNumSeconds;
	    }
	
	    [System.Runtime.Serialization.DataMemberAttribute(Name="NumSeconds")]
	    private ulong mNumSeconds;
	}
	/// <summary>
	/// Integer transaction number where negative values are invalid. The value -1 is both the
	/// default and Invalid, and 0 is First.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Name="TransactionId", Namespace="http://Autodesk.Revit.RevitServer.DataContract.Model")]

	public class TransactionId : ISerializableData, IComparable<TransactionId> {
	    private const int firstId = 0;
	
	    // The initial mId for all users and is reserved. The initial transaction ID for users is 0.
	    private static TransactionId sInvalid = new TransactionId(-1);
	
	    private const int invalidId = -1;
	
	    /// <summary>
	    /// The field initializer leaves mId at -1, so a default-constructed id stays invalid until
	    /// it is deserialized.
	    /// </summary>
	    public TransactionId() {
	    }
	
	    public TransactionId(int id) {
	        mId = id;
	    }
	
	    public TransactionId(TransactionId transId)
	        : this(transId.mId) {
	    }
	
	    /// <summary>
	    /// Returns a new instance on each call. Invalid instead returns one shared static instance,
	    /// so nothing should deserialize into the object Invalid returns.
	    /// </summary>
	    public static TransactionId First {
	        get { return new TransactionId(firstId); }
	    }
	
	    public static TransactionId Invalid {
	        get { return sInvalid; }
	    }
	
	    public int asInteger() {
	        return mId;
	    }
	
	    /// <summary>
	    /// First (0) and higher are valid; the default and Invalid (-1) are not.
	    /// </summary>
	    public bool isValid() {
	        return mId >= 0;
	    }
	
	    #region ISerializableData members
	    public void serialize(System.IO.BinaryWriter writer) {
	        writer.Write(mId);
	    }
	
	    public void deserialize(System.IO.BinaryReader reader) {
	        mId = reader.ReadInt32();
	    }
	    #endregion
	
	    #region IComparable members
	    /// <summary>
	    /// Returns the difference of the ids, so only its sign carries meaning. For example, ids 5
	    /// and 3 give 2. Null sorts first.
	    /// </summary>
	    public int CompareTo(TransactionId otherTransId) {
	        if (ReferenceEquals(otherTransId, null))
	            return 1;
	        return mId - otherTransId.mId;
	    }
	    #endregion
	
	    #region Object overrides
	    /// <summary>
	    /// Equal when the other object is a TransactionId with the same number.
	    /// </summary>
	    public override bool Equals(object obj) {
	        TransactionId otherTransId = obj as TransactionId;
	        return !ReferenceEquals(otherTransId, null) && mId.Equals(otherTransId.mId);
	    }
	
	    public override int GetHashCode() {
	        return mId;
	    }
	
	    public override string ToString() {
	        return string.Format("TransactionId({0})", mId);
	    }
	    #endregion
	
	    [System.Runtime.Serialization.DataMemberAttribute(Name="Id")]
	    private int mId = invalidId;
	}
	/// <summary>
	/// 16-bit user number. Values from 0 up are users, -1 means no one and -2 means unassigned.
	/// default(UserId) is user 0.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Name="UserId", Namespace="http://Autodesk.Revit.RevitServer.DataContract.Model")]

	public struct UserId : ISerializableData, IComparable<UserId> {
	    public UserId(short id) {
	        mId = id;
	    }
	
	    public UserId(UserId userId)
	        : this(userId.mId) {
	    }
	
	    public static UserId Unassigned {
	        get { return sUnassigned; }
	    }
	    public static UserId NoOne {
	        get { return sNoOne; }
	    }
	
	    public short asShort() {
	        return mId;
	    }
	
	    public int asInt() {
	        return mId;
	    }
	
	    #region Object overrides
	    /// <summary>
	    /// A non-negative value prints as "User" plus the number, so 7 prints User7. The value -1
	    /// prints NoOne. Any other negative value, not only -2, prints Unassigned.
	    /// </summary>
	    public override string ToString() {
	        if (mId >= 0)
	            return "User" + mId;
	        if (mId == NoOne.asShort())
	            return "NoOne";
	        return "Unassigned";
	    }
	
	    public override bool Equals(object obj) {
	        if (!(obj is UserId))
	            return false;
	        UserId userId = (UserId)obj;
	        return !ReferenceEquals(userId, null) && mId.Equals(userId.mId);
	    }
	
	    public override int GetHashCode() {
	        return mId;
	    }
	    #endregion
	
	    #region IComparable members
	    /// <summary>
	    /// The difference of two shorts is computed as an int, so it cannot overflow. For example,
	    /// 3 against 7 gives -4.
	    /// </summary>
	    public int CompareTo(UserId other) {
	        if (ReferenceEquals(other, null))
	            return 1;
	        return mId - other.mId;
	    }
	    #endregion
	
	    /// <summary>
	    /// Accepts real users and NoOne; Unassigned and every other negative value are invalid.
	    /// </summary>
	    public bool isValid() {
	        return mId >= 0 || mId == -1;
	    }
	
	    public bool isNoOne() {
	        return mId == -1;
	    }
	
	    /// <summary>
	    /// Unassigned is -2; isNoOne above tests -1, the same value as idNoOne.
	    /// </summary>
	    public bool isUnassigned() {
	        return mId == idUnassigned;
	    }
	
	    #region ISerializableData members
	    /// <summary>
	    /// mId is a short, so this writes two bytes, matching the ReadInt16 in deserialize.
	    /// </summary>
	    public void serialize(BinaryWriter writer) {
	        writer.Write(mId);
	    }
	
	    public void deserialize(BinaryReader reader) {
	        mId = reader.ReadInt16();
	    }
	    #endregion
	
	    private const short idNoOne = -1;
	    private const short idUnassigned = -2;
	    public const short firstId = 0;
	
	    private static UserId sUnassigned = new UserId(idUnassigned);
	    private static UserId sNoOne = new UserId(idNoOne);
	
	    [System.Runtime.Serialization.DataMemberAttribute(Name="Id")]
	    private short mId;
	}
	/// <summary>
	/// Case-insensitive user name of at most 255 characters; an empty name stands for no one.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Name="UserName", Namespace="http://Autodesk.Revit.RevitServer.DataContract.Model")]

	public class UserName : ISerializableData, IComparable<UserName>, ICloneable {
	    /// <summary>
	    /// The default is the empty name, which isNoOne and ToString treat as no one.
	    /// </summary>
	    public UserName() {
	        mName = string.Copy(string.Empty);
	    }
	
	    /// <summary>
	    /// The 255 limit keeps the length within the single byte that serialize writes as a prefix.
	    /// </summary>
	    public UserName(string name) {
	        if (ReferenceEquals(name, null)) {
	            throw new ArgumentNullException("name");
	        }
	        if (255 < name.Length) {
	            throw new ArgumentException("name length exceeds 255");
	        }
	        mName = string.Copy(name);
	    }
	
	    public UserName(UserName other)
	        : this(other.mName) {
	    }
	
	    public string asString() {
	        return mName;
	    }
	
	    /// <summary>
	    /// Lets a UserName be passed where a string is expected by returning the stored name.
	    /// </summary>
	    public static implicit operator string(UserName userName) {
	        return userName.asString();
	    }
	
	    #region Object overrides
	    public override string ToString() {
	        return string.IsNullOrEmpty(mName) ? "NoOne" : mName;
	    }
	    #endregion
	
	    /// <summary>
	    /// One byte for the length prefix plus the name's byte count in the given encoding; an
	    /// empty name needs only that one byte.
	    /// </summary>
	    public int serializationByteCount(Encoding encoding) {
	        int result = sizeof(byte);	// size of the string
	        if (!string.IsNullOrEmpty(mName)) {
	            result += encoding.GetByteCount(mName);
	        }
	        return result;
	    }
	
	    public bool isNoOne() {
	        return string.IsNullOrEmpty(mName);
	    }
	
	    #region ISerializableData members
	    /// <summary>
	    /// An empty name is written as a single zero byte. Otherwise the method writes a one-byte
	    /// character count, then the characters.
	    /// </summary>
	    public void serialize(BinaryWriter writer) {
	        if (isNoOne()) {
	            writer.Write((byte)0);
	            return;
	        }
	        writer.Write((byte)(mName.Length));
	        writer.Write(mName.ToCharArray());
	    }
	
	    /// <summary>
	    /// Reads the count, then two bytes per character, decoded as UTF-16 little-endian. If fewer
	    /// characters come back, for example because the stream ended early, it throws
	    /// EndOfStreamException. A zero count yields the empty name.
	    /// </summary>
	    public void deserialize(BinaryReader reader) {
	        byte nameLength = reader.ReadByte();
	        if (0 < nameLength) {
	            var source = reader.ReadBytes(sizeof(char) * nameLength);
	            var result = System.Text.Encoding.Unicode.GetChars(source);
	            if ((null == result) || (result.Length != nameLength)) {
	                throw new System.IO.EndOfStreamException();
	            } else {
	                mName = new string(result);
	            }
	        } else {
	            mName = string.Copy(string.Empty);
	        }
	    }
	    #endregion
	
	    #region IComparable members
	    /// <summary>
	    /// Compares lowercased names, so it ignores case like Equals and GetHashCode do; null sorts
	    /// first.
	    /// </summary>
	    public int CompareTo(UserName other) {
	        if (ReferenceEquals(other, null))
	            return 1;
	        return mName.ToLower().CompareTo(other.mName.ToLower());
	    }
	    #endregion
	
	    #region Equality operators - added to be supported with strings
	    /// <summary>
	    /// Uses current-culture case-insensitive comparison, so "Abc" and "ABC" are equal.
	    /// </summary>
	    public override bool Equals(object obj) {
	        UserName userName = obj as UserName;
	        return !ReferenceEquals(userName, null) && mName.Equals(userName.mName, StringComparison.CurrentCultureIgnoreCase);
	    }
	
	    /// <summary>
	    /// Works with null on either side: two nulls are equal, and a single null is not.
	    /// </summary>
	    public static bool operator ==(UserName lhs, UserName rhs) {
	        if (!ReferenceEquals(lhs, null)) {
	            return lhs.Equals(rhs);    // 'lhs' is not null so this is safe
	        }
	        return ReferenceEquals(rhs, null);
	    }
	
	    public static bool operator !=(UserName lhs, UserName rhs) {
	        if (!ReferenceEquals(lhs, null)) {
	            return !lhs.Equals(rhs);    // 'lhs' is not null so this is safe
	        }
	        return !ReferenceEquals(rhs, null);
	    }
	    #endregion
	
	    #region object overrides
	    /// <summary>
	    /// The lowercased hash puts names that differ only in case into the same bucket, as Equals
	    /// requires.
	    /// </summary>
	    public override int GetHashCode() {
	        return mName.ToLower().GetHashCode();
	    }
	    #endregion
	
	    #region ICloneable members
	    /// <summary>
	    /// Goes through the string constructor, so the null and length checks run again.
	    /// </summary>
	    public object Clone() {
	        return new UserName(this);
	    }
	    #endregion
	
	    [System.Runtime.Serialization.DataMemberAttribute(Name="Name")]
	    private string mName;
	}
}
