/*
 * Extends the shared permission-source contract with bulk reads that fill collections supplied by
 * the caller. Element and workset records are sorted into added, updated and deleted sets. Deleted
 * entries come back as full records, while erased ones come back only as ids. A further read
 * returns the user table.
 */
using System.Collections.Generic;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;

namespace Autodesk.Revit.RS.Common.ClientServer.PermissionSource
{
    public interface IPermissionDataSource : IPermissionSource
    {
        /// <summary>
        /// for send changes to client
        /// </summary>
        void readAllElementPermissionRecords(ICollection<ElementPermissionRecord> addedElementPermissionRecords, ICollection<ElementPermissionRecord> updatedElementPermissionRecords,
            ICollection<ElementPermissionRecord> deletedElementPermissionRecords, ICollection<ElementPermissionId> erasedElementPermissionIds);

        /// <summary>
        /// for send changes to client
        /// </summary>
        void readAllWorksetPermissionRecords(ICollection<WorksetPermissionRecord> addedWorksetPermissionRecords, ICollection<WorksetPermissionRecord> updatedWorksetPermissionRecords,
            ICollection<WorksetPermissionRecord> deletedWorksetPermissionRecords, ICollection<WorksetPermissionId> erasedWorksetPermissionIds);

        /// <summary>
        /// The table is handed back through an out parameter instead of filling a container the
        /// caller passes in.
        /// </summary>
        void readAllUsers(out UserTable userTable);
    }
}
