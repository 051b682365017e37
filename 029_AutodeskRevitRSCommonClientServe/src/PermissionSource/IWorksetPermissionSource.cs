using System.Collections.Generic;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;

namespace Autodesk.Revit.RS.Common.ClientServer.PermissionSource
{
    public interface IWorksetPermissionSource : IPermissionSource
    {
        int readAll(ICollection<PermissionRecord> readPermRecords);

        PermissionRecord readRecord(WorksetPermissionId toReadId);

        /// <summary>
        /// Read the records for the specified ids.
        /// Any if id not exist are Not Found.
        /// </summary>
        /// <returns>Return number of read records.</returns>
        int readRecords(ICollection<WorksetPermissionId> toReadIds, ICollection<PermissionRecord> readPermRecords, ICollection<WorksetPermissionId> unReadIds);

        /// <summary>
        /// Write permission record of toWrites to file, if the permission record of
        /// the specified element exists, then override it; if not exist, then append it,
        /// this inplies that if no records in the file and toWrites contains records than the file 
        /// will contains the same contents as toWrites.
        /// </summary>
        void writeRecords(ICollection<PermissionRecord> toWritePermRecords);

        void writeAllRecords(ICollection<PermissionRecord> toWritePermRecords);

        void deleteRecords(ICollection<WorksetPermissionId> toDeleteIds);
    }
}
