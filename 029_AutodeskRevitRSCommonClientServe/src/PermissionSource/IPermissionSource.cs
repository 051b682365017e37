/*
 * Sets out the lifecycle every permission source shares. A source is opened on a path with a
 * format version, an open mode and a read-only flag, and its state is exposed through read-only
 * properties.
 */
using System.Text;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;

namespace Autodesk.Revit.RS.Common.ClientServer.PermissionSource
{
    public enum SourceOption
    {
        OpenOrCreate,
        Open,
        CreateNew
    };

    public interface IPermissionSource
    {
        void openPermissionSource(string sourcePath, PermissionsFormatVersion formatVersion, SourceOption sourceOption, bool bReadOnly);

        /// <summary>
        /// Same as the overload above, but it also receives a System.Transactions.Transaction.
        /// </summary>
        void openPermissionSource(string sourcePath, PermissionsFormatVersion formatVersion, SourceOption sourceOption, bool bReadOnly, System.Transactions.Transaction transaction);

        void closePermissionSource();

        bool IsOpened { get; }

        bool IsReadOnly { get; }

        string SourcePath { get; }

        Encoding Encoding { get; }

        bool IsEmpty { get; }

        PermissionsFormatVersion FormatVersion { get; }
    }
}
