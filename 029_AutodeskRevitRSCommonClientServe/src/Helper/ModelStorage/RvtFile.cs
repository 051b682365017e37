/*
 * Writes a model file from a folder of versioned data files, either creating it from nothing or
 * merging into an existing file. Both public entry points ask ModelDataVersionManager for the
 * latest non-element files (keyed by data name) and element files (keyed by stream number). They
 * then call constructRvtFile, which imports each non-element stream into its sub-storage and each
 * numbered element stream into the element sub-storage, removes deleted element streams on update,
 * and closes the storage. Only after that do they reopen the file by path through
 * ModelBasicFileInfoStream to rewrite identities and worksharing state. Any failure while building
 * closes and deletes the target file, then rethrows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Autodesk.Bcg.Logging;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
using Autodesk.Revit.RS.Common.ClientServer.Helper.Exceptions;
using Autodesk.Revit.RS.Common.ClientServer.Helper.OleFile;
using Autodesk.Revit.RS.Common.ClientServer.Helper.VersionManager;

namespace Autodesk.Revit.RS.Common.ClientServer.Helper.ModelStorage
{
    public class RvtFile
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2202", MessageId = "rvtFile", Justification = "Keep the order")]
        public static void GenerateRvtFileFromModelDataFolder(string strModelDataPath, DataFormatVersion dataFormatVersion, string strRvtFilePath,
                                                              ModelIdentity thisModelId, ModelIdentity centralModelId, bool resetOpenWorksetDefault = false)
        {
            // An empty or null path fails before anything on disk is touched.
            if (string.IsNullOrEmpty(strRvtFilePath))
            {
                throw new ArgumentException("strRvtFilePath");
            }
            // The target is always rebuilt from nothing. An existing file is deleted even when the
            // folder later yields no stream files, which leaves no file at the path.
            if (File.Exists(strRvtFilePath))
            {
                File.Delete(strRvtFilePath);
            }

            using (IModelDataVersionManager lastDataVersion = new ModelDataVersionManager(strModelDataPath, dataFormatVersion))
            {
                IDictionary<string, string> nonElemDataFiles = new Dictionary<string, string>();
                IDictionary<int, string> elemDataFiles = new Dictionary<int, string>();

                // When no latest stream files are found, no file is created and BasicFileInfo is
                // not touched.
                if (lastDataVersion.GetLatestStreamFiles(ref nonElemDataFiles, ref elemDataFiles))
                {
                    using (OleRootStorage rvtFile = new OleRootStorage())
                    {
                        if (!rvtFile.Create(strRvtFilePath))
                        {
                            throw new IOException("Cannot create " + strRvtFilePath);
                        }

                        // The data format decides the last stream type to import; types ordered
                        // after it are never looked for in the folder.
                        ModelDataStreamType lastModelDataType = getLastModelDataStreamType(dataFormatVersion);
                        // With no deleted-stream list and merge off, every sub-storage is created
                        // rather than opened.
                        constructRvtFile(rvtFile, lastModelDataType, nonElemDataFiles, elemDataFiles, null, false);
                    }

                    //
                    // Some work we must do to make sure Revit will recognize the file as loadable.
                    //
                    updateBasicFileInfo(strRvtFilePath, dataFormatVersion, thisModelId, centralModelId, resetOpenWorksetDefault);
                }
            }
        }

        /// <summary>
        /// Reads the BasicFileInfo stream back from the finished file, stamps it with the stream
        /// version and the given identities, and writes it back. It opens the file by path, so it
        /// must run after the compound storage has been closed. If the read returns null, the file
        /// is left unchanged and no error is raised.
        /// </summary>
        private static void updateBasicFileInfo(string strRvtFilePath, DataFormatVersion dataFormatVersion,
                                                ModelIdentity thisModelId, ModelIdentity centralModelId, bool resetOpenWorksetDefault)
        {
            try
            {
                // We're going to need to update the incoming rvt file BasicFileInformation stream to 
                // make it a fully valid RVT file.
                ModelBasicFileInfoStream basicFileInfoStream = new ModelBasicFileInfoStream(dataFormatVersion);
                BasicFileInfo info = basicFileInfoStream.ReadFromRVTFile(strRvtFilePath);
                if (info != null)
                {
                    // Version is raised to BFISV_ModelIdentity so that the identity fields set
                    // below fall within the version the info reports.
                    info.Version = BasicFileInfoStreamVersion.BFISV_ModelIdentity;
                    info.Identity = thisModelId;
                    info.CentralIdentity = centralModelId;
                    // Equal identities mark this file as the central model, otherwise as a local
                    // copy; IsWorkshared keeps whatever value was read.
                    info.WorksharingState = thisModelId == centralModelId ? WorksharingState.WS_Central : WorksharingState.WS_Local;

                    // OpenWorksetDefault is overwritten with the custom value only when the caller
                    // asks; otherwise the stored value is kept.
                    if (resetOpenWorksetDefault)
                    {
                        info.OpenWorksetDefault = BasicFileInfo.sWorksetConfigType_Custom;
                    }
                    basicFileInfoStream.WriteToRVTFile(strRvtFilePath, info);
                }
            }
            catch (Exception e)
            {
                // Failures are logged and rethrown unchanged, so callers still receive the
                // original exception.
                Log.Error("Failed to update BasicFileInfo", e);
                throw;
            }
        }

        /// <summary>
        /// Used by the update path to capture the file's existing identities before its
        /// BasicFileInfo stream can be replaced from the data folder.
        /// </summary>
        private static BasicFileInfo readBasicFileInfo(string strRvtFilePath, DataFormatVersion dataFormatVersion)
        {
            try
            {
                ModelBasicFileInfoStream basicFileInfoStream = new ModelBasicFileInfoStream(dataFormatVersion);
                return basicFileInfoStream.ReadFromRVTFile(strRvtFilePath);
            }
            catch (Exception e)
            {
                Log.Error("Failed to update BasicFileInfo", e);
                throw;
            }
        }

        private static ModelDataStreamType getLastModelDataStreamType(DataFormatVersion dataFormatVersion)
        {
            // Maps a data format version to the last stream type the builder imports.
            // HaveContentDocumentsStream and HaveTransmissionDataStream both give
            // mdstTransmissionData, and any format not listed falls back to mdstLinkData, the same
            // as HaveLinkDataStream.
            ModelDataStreamType lastDataStreamType = ModelDataStreamType.mdstLinkData;
            switch (dataFormatVersion)
            {
                case DataFormatVersion.First:
                    {
                        lastDataStreamType = ModelDataStreamType.mdstBasicFileInfo;
                        break;
                    }
                case DataFormatVersion.HaveContentDocumentsStream:
                    {
                        lastDataStreamType = ModelDataStreamType.mdstTransmissionData;
                        break;
                    }
                case DataFormatVersion.HaveTransmissionDataStream:
                    {
                        lastDataStreamType = ModelDataStreamType.mdstTransmissionData;
                        break;
                    }
                case DataFormatVersion.HaveProjectInformationStream:
                    {
                        lastDataStreamType = ModelDataStreamType.mdstProjectInformation;
                        break;
                    }
                case DataFormatVersion.HaveLinkDataStream:
                    {
                        return ModelDataStreamType.mdstLinkData;
                    }
                default:
                    {
                        lastDataStreamType = ModelDataStreamType.mdstLinkData;
                        break;
                    }

            }

            return lastDataStreamType;
        }

        /// <summary>
        /// Merges the latest folder data into an existing model file. It opens the storage instead
        /// of creating it, imports the latest streams, removes the named element streams, then
        /// writes back the identities the file had before.
        /// </summary>
        public static void UpdateRvtFileWithModelDataFolder(string strModelDataPath, DataFormatVersion dataFormatVersion, string strRvtFilePath,
                                                            IEnumerable<string> deletedElemStreamNames)
        {
            if (string.IsNullOrEmpty(strRvtFilePath))
            {
                throw new ArgumentException("strRvtFilePath");
            }
            // Unlike generation, the target file must already exist.
            if (File.Exists(strRvtFilePath) == false)
            {
                throw new FileNotFoundException("UpdateRvtFileWithModelDataFolder expected file existence.", strRvtFilePath);
            }

            // We need to preserve some information from BasicFileInfo
            BasicFileInfo basicFileInfo = readBasicFileInfo(strRvtFilePath, dataFormatVersion);

            // The identities were read before this point because importing the folder's
            // BasicFileInfo stream may replace the one in the file. Identity and CentralIdentity
            // are restored afterwards, and the workset default is left as imported.
            using (IModelDataVersionManager lastDataVersion = new ModelDataVersionManager(strModelDataPath, dataFormatVersion))
            {
                IDictionary<string, string> nonElemDataFiles = new Dictionary<string, string>();
                IDictionary<int, string> elemDataFiles = new Dictionary<int, string>();

                if (lastDataVersion.GetLatestStreamFiles(ref nonElemDataFiles, ref elemDataFiles))
                {
                    using (OleRootStorage rvtFile = new OleRootStorage())
                    {
                        // Opened read-write with exclusive sharing, so no other opener can access
                        // the file while streams are merged.
                        StorageMode mode = StorageMode.ReadWrite | StorageMode.ShareExclusive;
                        if (!rvtFile.Open(strRvtFilePath, Convert.ToInt32(mode)))
                        {
                            throw new IOException("Cannot open " + strRvtFilePath);
                        }

                        ModelDataStreamType lastModelDataType = getLastModelDataStreamType(dataFormatVersion);
                        // Merge mode reuses existing sub-storages where present and applies
                        // deletedElemStreamNames.
                        constructRvtFile(rvtFile, lastModelDataType, nonElemDataFiles, elemDataFiles, deletedElemStreamNames, true);
                    }

                    //
                    // Some work we must do to make sure Revit will recognize the file as loadable.
                    //
                    if (basicFileInfo != null)
                    {
                        updateBasicFileInfo(strRvtFilePath, dataFormatVersion, basicFileInfo.Identity, basicFileInfo.CentralIdentity, false);
                    }
                }
            }
        }

        /// <summary>
        /// Imports every stream into rvtFile and then closes it. On any exception it closes the
        /// storage, deletes the file at its path and rethrows, so a half-written file does not
        /// remain. In update mode that deletion removes the existing model file as well.
        /// </summary>
        private static void constructRvtFile(OleRootStorage rvtFile, ModelDataStreamType lastDataStreamType,
                                            IDictionary<string, string> nonElemDataFiles, IDictionary<int, string> elemDataFiles,
                                            IEnumerable<string> deletedElemStreamNames, bool useMerge)
        {
            try
            {
                // subStorages
                IDictionary<string, OleStorage> subStorages = new Dictionary<string, OleStorage>();

                // Walks the stream types in enum order, from mdstGlobalData up to and including
                // lastDataStreamType. The first type that needs a sub-storage opens or creates it
                // and caches it in subStorages, and later types reuse it; for example, all the
                // table types share one Global entry.
                for (ModelDataStreamType dsType = ModelDataStreamType.mdstGlobalData; dsType <= lastDataStreamType; dsType++)
                {
                    // Skip the link data stream since it only exists on the client side.
                    if (dsType == ModelDataStreamType.mdstLinkData)
                        continue;

                    ModelDataStreamIdentifier sid = new ModelDataStreamIdentifier(dsType);
                    string subStorageName = sid.SubStorage;

                    // initial storage layout
                    OleStorage importStorage = null;
                    // A null or empty sub-storage name means the stream goes straight into the
                    // root storage.
                    if (string.IsNullOrEmpty(subStorageName))
                    {
                        importStorage = rvtFile;
                    }
                    else if (subStorages.ContainsKey(subStorageName))
                    {
                        importStorage = subStorages[subStorageName];
                    }
                    else
                    {                        
                        // In merge mode an existing sub-storage is reused, and a new one is
                        // created only when OpenSubStorage returns null.
                        if (useMerge)
                        {
                            StorageMode mode = StorageMode.ReadWrite | StorageMode.ShareExclusive;
                            importStorage = rvtFile.OpenSubStorage(subStorageName, mode);
                            if (importStorage == null)
                            {
                                importStorage = rvtFile.CreateSubStorage(subStorageName);
                            }                            
                        }
                        else
                        {
                            // For compatibility, if create new file, just create it.
                            importStorage = rvtFile.CreateSubStorage(subStorageName);
                        }

                        if (importStorage != null)
                        {
                            subStorages.Add(subStorageName, importStorage);
                        }
                        else
                        {
                            // throw an exception
                            throw new Exception(string.Format("Failed to create or open storage '{0}", subStorageName));
                        }
                    }

                    // import stream
                    string dataName = sid.DataName;
                    // A stream is imported only when the folder listing has its data name and that
                    // file exists on disk. A missing preview is tolerated; any other missing
                    // stream aborts the build through the catch below.
                    if (!(nonElemDataFiles.ContainsKey(dataName) && File.Exists(nonElemDataFiles[dataName])))
                    {
                        if (dsType == ModelDataStreamType.mdstPreview)
                        {
                            // A project file may have no Preview, it might be created by revit API.
                            Log.InfoFormat("The model has no preview stream, which might be created by Revit API.");
                            continue;
                        }
                        else
                        {
                            throw new FileNotFoundException("Not found data file.", dataName);
                        }
                    }
                    // The data file is stored under StreamName in the chosen storage; for example,
                    // the history data becomes the History stream inside Global.
                    importStorage.ImportStream(sid.StreamName, nonElemDataFiles[dataName]);
                }

                // Element Data
                ModelElementStreamIdentifier elemSID = new ModelElementStreamIdentifier(0);

                // The element identifier numbered 0 is used only to get the element sub-storage
                // name, Partitions; its number plays no part here.
                OleStorage elemImportStorage = null;
                if (useMerge)
                {
                    StorageMode mode = StorageMode.ReadWrite | StorageMode.ShareExclusive;
                    elemImportStorage = rvtFile.OpenSubStorage(elemSID.SubStorage, mode);
                    if (elemImportStorage == null)
                    {
                        elemImportStorage = rvtFile.CreateSubStorage(elemSID.SubStorage);
                    }
                }
                else
                {
                    // For compatibility, if create new file, just create it.
                    elemImportStorage = rvtFile.CreateSubStorage(elemSID.SubStorage);
                }

                if (elemImportStorage == null)
                {
                    // throw an exception
                    throw new Exception(string.Format("Failed to create or open elemStorage '{0}", elemSID.SubStorage));
                }
                // Each element file becomes a stream named by its number; for example, key 42
                // becomes stream "42" in Partitions. In merge mode, element streams without a new
                // file are not touched here.
                foreach (int num in elemDataFiles.Keys)
                {
                    elemImportStorage.ImportStream(num.ToString(), elemDataFiles[num]);
                }

                // Remove deleted element stream
                if (useMerge && deletedElemStreamNames != null)
                {
                    foreach (string dataName in deletedElemStreamNames)
                    {
                        try
                        {
                            elemImportStorage.RemoveStream(dataName);
                        }
                        catch (OleCOMException ex)
                        {
                            // STG_E_FILENOTFOUND, the stream does not exist.
                            if (ex.ErrorCode != unchecked((int)0x80030002))
                            {
                                // Only the stream-not-found code is ignored, so naming a stream
                                // that is already absent does no harm; any other storage error
                                // aborts the build.
                                throw;
                            }
                        }
                    }
                }

                // release handles
                rvtFile.Close(true);
            }
            catch (Exception)
            {
                // The storage path is read before Close(false) so the file can then be deleted. A
                // failed delete is swallowed so that the original exception is the one rethrown.
                string path = rvtFile.StoragePath;
                rvtFile.Close(false);

                // delete the destination, if the target file is being exist
                try
                {
                    File.Delete(path);
                }
                catch (Exception)
                {
                    // ignore to keep the original exception
                }

                throw;
            }
        }
    }
}
