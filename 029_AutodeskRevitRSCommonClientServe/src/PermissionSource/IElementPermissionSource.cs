using System.Collections.Generic;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;

namespace Autodesk.Revit.RS.Common.ClientServer.PermissionSource
{
    public interface IElementPermissionSource : IPermissionSource
    {
        /// <summary>
        /// Read all the permission records from file.
        /// </summary>
        int readAll(ICollection<PermissionRecord> readPermRecords);

        PermissionRecord readRecord(ElementPermissionId toReadId, out bool bDeleted);

        /// <summary>
        /// Read the records for the specified ids.
        /// Any if id not exist are Not Found.
        /// </summary>
        void readRecords(ICollection<ElementPermissionId> toReadIds, ICollection<PermissionRecord> readPermRecords, ICollection<PermissionRecord> deletedPermRecords);

        void readRecords(WorksetPermissionId worksetPermissionId, ICollection<PermissionRecord> elements);

        void readUpdatedRecords(EpisodeId lastCommonEpisodeId, ICollection<PermissionRecord> checkedOutElements, ICollection<PermissionRecord> updatedElements, ICollection<ElementPermissionId> deletedElements);

        /// <summary>
        ///  Read the pemission records that are updated in the specified transaction.
        /// </summary>
        void readRecords(TransactionId transactionId, ICollection<PermissionRecord> updatedRecords, ICollection<PermissionRecord> deletedRecords);

        /// <summary>
        /// Write permission record of toWrites to file, if the permission record of
        /// the specified element exists, then override it; if not exist, then append it,
        /// this inplies that if no records in the file and toWrites contains records than the file 
        /// will contains the same contents as toWrites.
        /// </summary>
        void writeRecords(TransactionId transactionId, ICollection<PermissionRecord> updatedRecords, ICollection<PermissionRecord> addedRecords, ICollection<PermissionRecord> deletedRecords);
        void writeAllRecords(TransactionId transactionId, ICollection<PermissionRecord> toWritePermRecords);
    }
}
