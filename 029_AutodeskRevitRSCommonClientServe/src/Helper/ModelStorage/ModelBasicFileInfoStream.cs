/*
 * Reads and writes the BasicFileInfo stream of a model file. The stream holds the fields of
 * BasicFileInfo in the order ToString reports them, each group written only when the stream
 * version reaches its gate, so a file of an older stream version reads back with defaults for the
 * newer fields. The stream goes through a temporary file, as OleStream imports and exports whole files.
 */
using System;
using System.IO;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
using Autodesk.Revit.RS.Common.ClientServer.Helper.Exceptions;
using Autodesk.Revit.RS.Common.ClientServer.Helper.OleFile;

namespace Autodesk.Revit.RS.Common.ClientServer.Helper.ModelStorage
{
    /// <summary>
    /// The constructor hands mdstBasicFileInfo to the base class. Both file methods take the name
    /// of the stream they open or replace from the inherited m_ModelDataStreamIdentifier.
    /// </summary>
    public class ModelBasicFileInfoStream : ModelNonElementStreamBase
    {
        public ModelBasicFileInfoStream(DataFormatVersion dataFormatVersion)
            : base(dataFormatVersion, ModelDataStreamType.mdstBasicFileInfo)
        {
        }

        /// <summary>
        /// Reads the BasicFileInfo stream of a model file; null when the file has no such stream.
        /// </summary>
        public BasicFileInfo ReadFromRVTFile(string strRvtFilePath)
        {
            // GetTempFileName creates an empty file on disk. The finally block deletes it on every
            // path, including the early null returns and any rethrown exception.
            string tempFile = Path.GetTempFileName();
            try
            {
                using (OleRootStorage rvtFile = new OleRootStorage())
                {
                    // A storage that cannot be opened, for example because ShareExclusive is
                    // refused, yields null just as a missing stream does, so the caller cannot
                    // tell the two cases apart.
                    if (!rvtFile.Open(strRvtFilePath, Convert.ToInt32(StorageMode.Read | StorageMode.ShareExclusive)))
                    {
                        return null;
                    }
                    try
                    {
                        OleStream stream = rvtFile.OpenStream(m_ModelDataStreamIdentifier.StreamName, StorageMode.Read | StorageMode.ShareExclusive);
                        // A null stream or a failed export also yields null. In both cases the
                        // temporary file is left empty and is never read.
                        if (stream == null || !stream.Export(tempFile))
                        {
                            return null;
                        }
                    }
                    catch (OleCOMException ex)
                    {
                        // STG_E_FILENOTFOUND, the file has no BasicFileInfo stream.
                        if (ex.ErrorCode == unchecked((int)0x80030002))
                        {
                            return null;
                        }
                        // Any COM error other than the one tested above reaches the caller.
                        throw;
                    }
                    // The early returns skip this call, but the using block still disposes the
                    // storage.
                    rvtFile.Close(false);
                }
                // The temporary file is read only after the storage is closed. Disposing the
                // BinaryReader also closes the FileStream, which lets File.Delete in the finally
                // block remove the file.
                using (BinaryReader reader = new BinaryReader(File.OpenRead(tempFile)))
                {
                    return Read(reader);
                }
            }
            finally
            {
                File.Delete(tempFile);
            }
        }

        /// <summary>
        /// Replaces the BasicFileInfo stream of a model file with the given information.
        /// </summary>
        public void WriteToRVTFile(string strRvtFilePath, BasicFileInfo info)
        {
            string tempFile = Path.GetTempFileName();
            try
            {
                // The writer's scope ends before ImportStream, so the temporary file is flushed
                // and closed before it is copied in.
                using (BinaryWriter writer = new BinaryWriter(File.Create(tempFile)))
                {
                    Write(writer, info);
                }
                using (OleRootStorage rvtFile = new OleRootStorage())
                {
                    if (!rvtFile.Open(strRvtFilePath, Convert.ToInt32(StorageMode.ReadWrite | StorageMode.ShareExclusive)))
                    {
                        // Unlike the read path, failing to open the model throws instead of
                        // returning a value.
                        throw new IOException("Cannot open " + strRvtFilePath);
                    }
                    rvtFile.ImportStream(m_ModelDataStreamIdentifier.StreamName, tempFile);
                    rvtFile.Close(true);
                }
            }
            finally
            {
                File.Delete(tempFile);
            }
        }

        /// <summary>
        /// The byte order here must match Read field for field. Each gate compares the same Version
        /// with its own threshold. For a Version at BFISV_IsLT, the IsLT group is written and the
        /// CentralIdentity group is not.
        /// </summary>
        public static void Write(BinaryWriter writer, BasicFileInfo info)
        {
            // Version goes first as an int32 because Read decides every later field from it.
            writer.Write((int)info.Version);
            writer.Write(info.IsWorkshared);
            writer.Write((int)info.WorksharingState);
            // BinaryWriter writes each string with a length prefix and throws on null. Username,
            // CentralPath and BuildVersion must therefore be set.
            writer.Write(info.Username);
            writer.Write(info.CentralPath);
            writer.Write(info.BuildVersion);
            if (info.Version >= BasicFileInfoStreamVersion.BFISV_LastSavePath)
                writer.Write(info.SavedPath);
            if (info.Version >= BasicFileInfoStreamVersion.BFISV_OpenWorksetDefault)
                writer.Write(info.OpenWorksetDefault);
            if (info.Version >= BasicFileInfoStreamVersion.BFISV_IsLT)
                writer.Write(info.IsLT);
            if (info.Version >= BasicFileInfoStreamVersion.BFISV_CentralModelIdentity)
                info.CentralIdentity.IdentityGUID.serialize(writer);
            if (info.Version >= BasicFileInfoStreamVersion.BFISV_LocaleWhenSaved)
                writer.Write(info.LocaleWhenSaved);
            if (info.Version >= BasicFileInfoStreamVersion.BFISV_AllLocalChangesSavedToCentral)
                writer.Write(info.AllLocalChangesSavedToCentral);
            // The version and episode are written as one pair under a single gate, so a reader
            // never sees one without the other.
            if (info.Version >= BasicFileInfoStreamVersion.BFISV_LatestCentralVersionAndEpisode)
            {
                writer.Write(info.LatestCentralVersion);
                info.LatestCentralEpisodeGUID.serialize(writer);
            }
            if (info.Version >= BasicFileInfoStreamVersion.BFISV_UniqueDocumentVersionIdentifier)
            {
                info.UniqueDocumentVersionGUID.serialize(writer);
                writer.Write(info.UniqueDocumentVersionSequence);
            }
            if (info.Version >= BasicFileInfoStreamVersion.BFISV_ModelIdentity)
                info.Identity.IdentityGUID.serialize(writer);
        }

        /// <summary>
        /// Fields whose gate the stored version does not reach keep whatever BasicFileInfo gives a
        /// new instance. A stream shorter than its version promises ends in an EndOfStreamException
        /// from the reader.
        /// </summary>
        public static BasicFileInfo Read(BinaryReader reader)
        {
            BasicFileInfo info = new BasicFileInfo();
            // The cast does not check the value. A stored version above every gate makes Read
            // expect all groups.
            info.Version = (BasicFileInfoStreamVersion)reader.ReadInt32();
            info.IsWorkshared = reader.ReadBoolean();
            info.WorksharingState = (WorksharingState)reader.ReadInt32();
            info.Username = reader.ReadString();
            info.CentralPath = reader.ReadString();
            info.BuildVersion = reader.ReadString();
            if (info.Version >= BasicFileInfoStreamVersion.BFISV_LastSavePath)
                info.SavedPath = reader.ReadString();
            if (info.Version >= BasicFileInfoStreamVersion.BFISV_OpenWorksetDefault)
                info.OpenWorksetDefault = reader.ReadInt32();
            if (info.Version >= BasicFileInfoStreamVersion.BFISV_IsLT)
                info.IsLT = reader.ReadBoolean();
            // Both identity fields are rebuilt as new ModelIdentity objects around the GUID read
            // from the stream.
            if (info.Version >= BasicFileInfoStreamVersion.BFISV_CentralModelIdentity)
                info.CentralIdentity = new ModelIdentity(ReadGuid(reader));
            if (info.Version >= BasicFileInfoStreamVersion.BFISV_LocaleWhenSaved)
                info.LocaleWhenSaved = reader.ReadString();
            if (info.Version >= BasicFileInfoStreamVersion.BFISV_AllLocalChangesSavedToCentral)
                info.AllLocalChangesSavedToCentral = reader.ReadBoolean();
            if (info.Version >= BasicFileInfoStreamVersion.BFISV_LatestCentralVersionAndEpisode)
            {
                info.LatestCentralVersion = reader.ReadInt32();
                info.LatestCentralEpisodeGUID = ReadGuid(reader);
            }
            if (info.Version >= BasicFileInfoStreamVersion.BFISV_UniqueDocumentVersionIdentifier)
            {
                info.UniqueDocumentVersionGUID = ReadGuid(reader);
                info.UniqueDocumentVersionSequence = reader.ReadInt32();
            }
            if (info.Version >= BasicFileInfoStreamVersion.BFISV_ModelIdentity)
                info.Identity = new ModelIdentity(ReadGuid(reader));
            return info;
        }

        /// <summary>
        /// It builds a fresh GUIDValue and lets it consume its own bytes, the counterpart of
        /// serialize in Write.
        /// </summary>
        private static GUIDValue ReadGuid(BinaryReader reader)
        {
            GUIDValue value = new GUIDValue();
            value.deserialize(reader);
            return value;
        }
    }
}
