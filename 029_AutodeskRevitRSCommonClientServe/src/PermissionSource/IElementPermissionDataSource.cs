using System.Collections.Generic;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;

namespace Autodesk.Revit.RS.Common.ClientServer.PermissionSource
{
    public interface IElementPermissionDataSource : IPermissionSource
    {
        int readAllElements(ICollection<ElementPermissionRecord> readPermRecords);

        ElementPermissionRecord readElementRecord(ElementPermissionId toReadId);

        /// <summary>
        /// Read the records for the specified ids.
        /// Any if id not exist are Not Found.
        /// </summary>
        void readElementRecords(ICollection<ElementPermissionId> toReadIds, ICollection<ElementPermissionRecord> readPermRecords);
        void readElementRecords(WorksetPermissionId worksetPermissionId, ICollection<ElementPermissionRecord> readPermRecords);

        void readElementRecordsByOwner(UserId userId, ICollection<ElementPermissionRecord> readPermRecords);

        /// <summary>
        /// Write permission record of toWrites to file, if the permission record of
        /// the specified element exists, then override it; if not exist, then append it,
        /// this inplies that if no records in the file and toWrites contains records than the file 
        /// will contains the same contents as toWrites.
        /// </summary>
        void writeElementRecords(TransactionId transactionId, ICollection<ElementPermissionRecord> toAddeRecords, ICollection<ElementPermissionRecord> toUpdateRecords, ICollection<ElementPermissionId> toDeleteIds);

        void updateElementRecords(TransactionId transactionId, ICollection<ElementPermissionRecord> toUpdateRecords);


    }
}
