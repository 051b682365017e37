/*
 * Turns user tables, request packs, permission-record collections and permission updates into
 * gzip-compressed byte arrays, and back again. Every public method passes a lambda to compress or
 * decompress. These wrap a Unicode BinaryWriter or BinaryReader around a GZipStream, and the
 * lambda calls the object's own serialize or deserialize. Record collections put an Int32 count
 * before the records. The bool-returning readers and decompressPermissionsUpdates report a null or
 * unreadable buffer as false or null.
 */
namespace DataStorageClient.Utils
{
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.Message;
    using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.IO.Compression;
    using System.Text;

    /// <summary>
    /// Packs permission data for the network: the data's own binary serialization (Unicode), gzip-compressed.
    /// A record collection is its count followed by the records.
    /// </summary>
    public static class CompressionUtil
    {
        public static byte[] compressUserTable(UserTable userTable)
        {
            return compress(writer => userTable.serialize(writer));
        }

        public static UserTable decompressUserTable(byte[] data)
        {
            UserTable userTable = new UserTable();
            // The new table is returned even when decompress fails, so a null or corrupt buffer
            // still yields a table.
            decompress(data, reader => userTable.deserialize(reader));
            return userTable;
        }

        public static byte[] compressRequestsPack(RequestsPack requestsPack)
        {
            return compress(writer => requestsPack.serialize(writer));
        }

        /// <summary>
        /// The caller supplies the pack to fill. False means the data was null or unreadable, and
        /// the pack may then be partly filled.
        /// </summary>
        public static bool decompressRequestsPack(byte[] data, RequestsPack requestsPack)
        {
            return decompress(data, reader => requestsPack.deserialize(reader));
        }

        public static byte[] compressWorksetPermissionRecordCollection(ICollection<PermissionRecord> records)
        {
            return compressRecords(records);
        }

        public static bool decompressWorksetPermissionRecordCollection(byte[] data, ICollection<PermissionRecord> records)
        {
            // The factory makes a fresh empty workset record for each stored entry, and
            // deserialize then fills that record.
            return decompressRecords(data, records, () => new PermissionRecord(new WorksetPermissionId(), new WorksetPermissionInfo()));
        }

        public static byte[] compressElementPermissionRecordCollection(ICollection<PermissionRecord> records)
        {
            return compressRecords(records);
        }

        public static bool decompressElementPermissionRecordCollection(byte[] data, ICollection<PermissionRecord> records, PermissionsFormatVersion formatVersion)
        {
            return decompressRecords(data, records, () => new PermissionRecord(new ElementPermissionId(), new ElementPermissionInfoExt()));
        }

        public static CompressedPermissionsUpdatesExt compressPermissionsUpdates(PermissionsUpdates permissionsUpdates)
        {
            return new CompressedPermissionsUpdatesExt { Data = compress(writer => permissionsUpdates.serialize(writer)) };
        }

        public static PermissionsUpdates decompressPermissionsUpdates(CompressedPermissionsUpdatesExt compressed, PermissionsFormatVersion formatVersion)
        {
            PermissionsUpdates permissionsUpdates = new PermissionsUpdates();
            // A null wrapper, null Data or a read failure all give null, not a partly read object.
            if (compressed == null || !decompress(compressed.Data, reader => permissionsUpdates.deserialize(reader)))
            {
                return null;
            }
            return permissionsUpdates;
        }

        private static byte[] compressRecords(ICollection<PermissionRecord> records)
        {
            return compress(writer =>
            {
                // A null collection is written as count 0, so it reads back as empty. Three
                // records give the Int32 3 followed by the three serialized records.
                writer.Write(records == null ? 0 : records.Count);
                if (records != null)
                {
                    foreach (PermissionRecord record in records)
                    {
                        record.serialize(writer);
                    }
                }
            });
        }

        private static bool decompressRecords(byte[] data, ICollection<PermissionRecord> records, Func<PermissionRecord> newRecord)
        {
            return decompress(data, reader =>
            {
                // A count of zero or less reads nothing more. Each record is added as soon as it
                // is read, so a failure midway leaves the earlier records in the caller's
                // collection.
                for (int count = reader.ReadInt32(); count > 0; count--)
                {
                    PermissionRecord record = newRecord();
                    record.deserialize(reader);
                    records.Add(record);
                }
            });
        }

        private static byte[] compress(Action<BinaryWriter> write)
        {
            using (MemoryStream buffer = new MemoryStream())
            {
                // With leaveOpen set to true, the buffer stays usable after the gzip stream is
                // disposed. Disposing before ToArray flushes the compressed tail, which the array
                // would otherwise lack.
                using (GZipStream zip = new GZipStream(buffer, CompressionMode.Compress, true))
                using (BinaryWriter writer = new BinaryWriter(zip, Encoding.Unicode))
                {
                    write(writer);
                }
                return buffer.ToArray();
            }
        }

        private static bool decompress(byte[] data, Action<BinaryReader> read)
        {
            if (data == null)
            {
                return false;
            }
            try
            {
                using (BinaryReader reader = new BinaryReader(new GZipStream(new MemoryStream(data), CompressionMode.Decompress), Encoding.Unicode))
                {
                    read(reader);
                }
                return true;
            }
            catch (Exception e)
            {
                // Any exception from gzip or deserialize is logged and becomes false.
                DataStorageClientUtils.LogMessage(e);
                return false;
            }
        }
    }
}
