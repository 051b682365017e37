/*
 * Workset-level counterpart of the element data source. Reads fill collections supplied by the
 * caller, selecting all records, one id, a list of ids, or an owner. Writes take separate add,
 * update and delete sets, with deletions given only as ids.
 */
using System.Collections.Generic;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;

namespace Autodesk.Revit.RS.Common.ClientServer.PermissionSource
{
    public interface IWorksetPermissionDataSource : IPermissionSource
    {
        int readAllWorksets(ICollection<WorksetPermissionRecord> readPermRecords);

        WorksetPermissionRecord readWorksetRecord(WorksetPermissionId toReadId);

        void readWorksetRecordsByOwner(UserId userId, ICollection<WorksetPermissionRecord> readPermRecords);

        void readWorksetRecords(ICollection<WorksetPermissionId> toReadIds, ICollection<WorksetPermissionRecord> readPermRecords);

        void updateWorksetRecords(ICollection<WorksetPermissionRecord> toUpdateRecords);

        /// <summary>
        /// Unlike writeElementRecords, this takes no TransactionId.
        /// </summary>
        void writeWorksetRecords(ICollection<WorksetPermissionRecord> toAddRecords, ICollection<WorksetPermissionRecord> toUpdateRecords, ICollection<WorksetPermissionId> toDeleteRecordIds);

    }
}
