using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;

namespace Autodesk.Revit.RS.Common.Client.Helper
{
    /// <summary>
    /// ICacheModelProvider provides HasVersion method to determines whether the cache model has given model version
    /// </summary>
    public interface ICacheModelProvider
    {
        /// <summary>
        /// Determine if the model version is cached to local machine
        /// </summary>
        /// <param name="version">The model version to check</param>
        /// <returns>cached result</returns>
        bool HasVersion(ModelVersion version);
    }

    /// <summary>
    /// ICacheModelManager provides APIs add/remove model versions to metadata, and remove unassociated resource files
    /// </summary>
    public interface ICacheModelManager
    {
        /// <summary>
        /// The latest version of the manager
        /// </summary>
        ModelVersion LatestVersion { get; }

        /// <summary>
        /// Insert map to metadata
        /// </summary>
        /// <param name="map">The resource map</param>
        void Append(ModelDataResourceMap map);

        /// <summary>
        /// Remove obsolete items from front of the metadata, and delete unassociated files in resource map file
        /// </summary>
        /// <param name="map">The up-to-date resource map</param>
        void RemoveObsolete(ModelDataResourceMap map);

        /// <summary>
        /// Clear all model cache that is associated to model cache metadata
        /// </summary>
        void Clear();
    }

    /// <summary>
    /// A helper class to manage PAC cache
    /// </summary>
    public class PACHelper
    {

        /// <summary>
        /// Get default PAC Cache dir.
        /// </summary>
        /// <param name="projectDir">local parent folder</param>
        /// <param name="modelGuid">model guid</param>
        /// <returns>physical path for PAC cache</returns>
        public static string GetPACCacheDir(string projectDir, Guid modelGuid)
        {
            string PACCacheDir = "";
            int iEndOfOldRoot = projectDir.IndexOf(strEndOfOldRoot);
            if (iEndOfOldRoot > -1)
            {
                string oldRoot = projectDir.Substring(0, iEndOfOldRoot);
                PACCacheDir = Path.Combine(oldRoot, ClientConstants.CentralCacheName, modelGuid.ToString());
            }

            if (PACCacheDir == "" || !Directory.Exists(PACCacheDir))
            {
                PACCacheDir = Path.Combine(projectDir, ClientConstants.CentralCacheName, modelGuid.ToString());
            }

            return PACCacheDir;
        }

        private static string GetMetaFilePath(string metaFileFolder, Guid modelGuid, string extName)
        {
            return Path.Combine(metaFileFolder, string.Format("{0}.{1}", modelGuid.ToString(), extName));
        }

        /// <summary>
        /// Get cache manager to update cache metadata
        /// </summary>
        /// <param name="cacheRootPath">the root folder in local machine</param>
        /// <param name="modelGuid">model guid</param>
        /// <param name="cacheModelLocations">the cache manager will remove unassociated resource file in the locations</param>
        /// <returns>the cache manager</returns>
        public static ICacheModelManager GetCacheModelManager(string cacheRootPath, Guid modelGuid, IEnumerable<string> cacheModelLocations)
        {
            return new CacheModelManager(GetMetaFilePath(cacheRootPath, modelGuid, sVerExtName), GetMetaFilePath(cacheRootPath, modelGuid, sResExtName), cacheModelLocations);
        }

        /// <summary>
        /// Get cache provider to access cache metadata
        /// </summary>
        /// <param name="cacheRootPath">the root folder in local machine</param>
        /// <param name="modelGuid">model guid</param>
        /// <param name="modelVersions">the model versions to check</param>
        /// <returns>the cache provider</returns>
        public static ICacheModelProvider GetCacheModelProvider(string cacheRootPath, Guid modelGuid, IEnumerable<ModelVersion> modelVersions)
        {
            return new CacheModelProvider(GetMetaFilePath(cacheRootPath, modelGuid, sVerExtName), modelVersions == null ? null : modelVersions.Select(version => version.Version.Version));
        }

        /// <summary>
        /// Delete a file with retry
        /// </summary>
        /// <param name="path">the full path of the file to delete</param>
        /// <remarks>
        /// Because usually PAC service runs as a windows service that tend to be on demand stop
        /// </remarks>
        internal static void DeleteFileWithRetry(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("path");
            }
            for (int i = 0; i < sRetryLimit; ++i)
            {
                try
                {
                    if (File.Exists(path))
                    {
                        File.Delete(path);
                    }
                }
                catch (Exception)
                {
                    Thread.Sleep(sRetryInterval);
                }
            }
        }

        /// <summary>
        /// Open a file for read with retry
        /// </summary>
        /// <param name="path">the full path of the file to open for read</param>
        /// <returns>the stream, null for failure in open</returns>
        /// <remarks>
        /// Because usually PAC service runs as a windows service that tend to be on demand stop
        /// </remarks>
        internal static FileStream OpenFileForReadWithRetry(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("path");
            }
            for (int i = 0; i < sRetryLimit; ++i)
            {
                try
                {
                    return File.Open(path, FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read);
                }
                catch (Exception)
                {
                    Thread.Sleep(sRetryInterval);
                }
            }
            return null;
        }

        /// <summary>
        /// Open a file for write with retry
        /// </summary>
        /// <param name="path">the full path of the file to open for read</param>
        /// <returns>the stream, null for failure in open</returns>
        /// <remarks>
        /// Because usually PAC service runs as a windows service that tend to be on demand stop
        /// </remarks>
        internal static FileStream OpenFileForWriteWithRetry(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("path");
            }
            for (int i = 0; i < sRetryLimit; ++i)
            {
                try
                {
                    return File.Open(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
                }
                catch (Exception)
                {
                    Thread.Sleep(sRetryInterval);
                }
            }
            return null;
        }

        private static string sVerExtName = ClientConstants.PacCacheVersionFileExtension;
        private static string sResExtName = ClientConstants.PacCacheResourceFileExtension;

        private static int sRetryLimit = 10;
        private static int sRetryInterval = 100; // 100 milliseconds

        private static string strEndOfOldRoot = @"\Autodesk Revit ";
    }

    struct CacheModelVersion
    {
        public int Number;
        public Guid Guid;
        public List<string> ResourceNames;

        public ModelVersion ToModelVersion()
        {
            return new ModelVersion(new VersionNumber(Number), new ModelHistoryCheckInfo(new EpisodeGuid(new GUIDValue(Guid)), GUIDValue.Invalid));
        }
    }

    class CacheModelVersionResourceMap : Dictionary<int, CacheModelVersion>
    {
        public static CacheModelVersionResourceMap CreateFrom(ModelDataResourceMap map)
        {
            CacheModelVersionResourceMap cacheMap = null;
            if (map == null)
            {
                return cacheMap;
            }
            cacheMap = new CacheModelVersionResourceMap();
            foreach (ModelVersion version in map.Keys)
            {
                cacheMap[version.Version.Version] = new CacheModelVersion()
                {
                    Number = version.Version.Version,
                    Guid = version.HistoryCheckInfo.LatestEpisodeGuid.GUIDValue.GUID,
                    ResourceNames = map[version].Select(entry => entry.Key.ResourceFileName).ToList()
                };
            }
            return cacheMap;
        }
    }

    class CacheModelManager : ICacheModelManager
    {
        private readonly string mVerFilePath;
        private readonly string mResFilePath;
        private readonly List<string> mCacheModelLocations;

        /// <summary>
        /// Construct the CacheModelManager object
        /// </summary>
        /// <param name="verFilePath">the full path of the meta file associated to versions</param>
        /// <param name="resFilePath">the full path of the meta file associated to resources</param>
        /// <param name="cacheModelLocations">the cache manager will remove unassociated resource file in the locations</param>
        public CacheModelManager(string verFilePath, string resFilePath, IEnumerable<string> cacheModelLocations)
        {
            if (string.IsNullOrEmpty(verFilePath))
            {
                throw new ArgumentNullException("verFilePath");
            }
            if (string.IsNullOrEmpty(resFilePath))
            {
                throw new ArgumentNullException("resFilePath");
            }
            if (cacheModelLocations == null || cacheModelLocations.Count() == 0)
            {
                throw new ArgumentNullException("cacheModelLocations");
            }

            mVerFilePath = verFilePath;
            mResFilePath = resFilePath;
            mCacheModelLocations = new List<string>(cacheModelLocations);

            LatestVersion = ReadLatestVersion();
        }

        /// <summary>
        /// The latest version of the cache model manager
        /// </summary>
        public ModelVersion LatestVersion { get; private set; }

        /// <summary>
        /// Insert map to metadata
        /// </summary>
        /// <param name="map">The resource map</param>
        /// <remarks>
        /// This method will clear if any exception thrown
        /// </remarks>
        public void Append(ModelDataResourceMap map)
        {
            CacheModelVersionResourceMap cacheMap = CacheModelVersionResourceMap.CreateFrom(map);
            if (cacheMap == null || cacheMap.Count == 0)
            {
                return;
            }

            try
            {
                using (Stream streamVer = PACHelper.OpenFileForWriteWithRetry(mVerFilePath))
                {
                    if (streamVer == null)
                    {
                        throw new IOException(string.Format("Cannot open file {0} for write", mVerFilePath));
                    }
                    using (Stream streamRes = PACHelper.OpenFileForWriteWithRetry(mResFilePath))
                    {
                        if (streamRes == null)
                        {
                            throw new IOException(string.Format("Cannot open file {0} for write", mResFilePath));
                        }

                        using (BinaryReader readerVer = new BinaryReader(streamVer))
                        {
                            using (BinaryWriter writerVer = new BinaryWriter(streamVer))
                            {
                                int firstVersion = 0; // the first stored version
                                int minVerNumberAppended = cacheMap.Keys.Min(); // the minimum version number in input

                                // Metadata file header, store the first stored version
                                int infoByteCount = Guid.Empty.ToByteArray().Length + 8; // a guid plus a 64 bit offset

                                if (streamVer.Position < streamVer.Length)
                                {
                                    firstVersion = readerVer.ReadInt32(); // always 4 byte
                                }
                                else
                                {
                                    firstVersion = minVerNumberAppended;
                                    writerVer.Write(firstVersion);
                                }

                                // Move to the position of the BeginVersion to append
                                long offset = infoByteCount * (minVerNumberAppended - firstVersion);
                                if (offset > streamVer.Length)
                                {
                                    throw new IndexOutOfRangeException(string.Format("Failed to seek {0} in file of {1} size {2}", offset, mVerFilePath, streamVer.Length));
                                }
                                streamVer.Seek(offset, SeekOrigin.Current);

                                // Retrieve the position to append resource files: after the resources of the version before
                                long resFileOffset = 0L;
                                bool previousHasResources = false;
                                if (offset > 0)
                                {
                                    streamVer.Seek(-infoByteCount, SeekOrigin.Current);
                                    previousHasResources = new Guid(readerVer.ReadBytes(infoByteCount - 8)) != Guid.Empty;
                                    resFileOffset = readerVer.ReadInt64(); // always 8 byte
                                }
                                if (resFileOffset > streamRes.Length)
                                {
                                    throw new IndexOutOfRangeException(string.Format("Failed to seek {0} in file {1} of size {2}", resFileOffset, mResFilePath, streamRes.Length));
                                }
                                streamRes.Seek(resFileOffset, SeekOrigin.Begin);
                                if (previousHasResources)
                                {
                                    SkipResourceNames(streamRes);
                                }

                                // Append all cache models
                                int maxVerNumberAppended = cacheMap.Keys.Max();
                                for (; minVerNumberAppended <= maxVerNumberAppended; ++minVerNumberAppended)
                                {
                                    if (!cacheMap.ContainsKey(minVerNumberAppended))
                                    {
                                        writerVer.Write(Guid.Empty.ToByteArray());
                                        writerVer.Write(streamRes.Position);
                                    }
                                    else
                                    {
                                        writerVer.Write(cacheMap[minVerNumberAppended].Guid.ToByteArray());
                                        writerVer.Write(streamRes.Position);
                                        WriteResourceNames(streamRes, cacheMap[minVerNumberAppended].ResourceNames);
                                    }
                                }

                                // Flush stream length
                                streamRes.SetLength(streamRes.Position);
                                streamVer.SetLength(streamVer.Position);

                                // Close metadata file
                                writerVer.Close();
                                readerVer.Close();

                                // Close resource file
                                streamRes.Close();

                                // Close version file
                                streamVer.Close();

                                //
                                // Update latest version
                                //
                                LatestVersion = new ModelVersion(new VersionNumber(cacheMap[maxVerNumberAppended].Number), new ModelHistoryCheckInfo(new EpisodeGuid(new GUIDValue(cacheMap[maxVerNumberAppended].Guid)), GUIDValue.Invalid));
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                Clear();
            }
        }

        /// <summary>
        /// Remove obsolete items from front of the metadata, and delete unassociated files in resource map file
        /// </summary>
        /// <param name="map">The up-to-date resource map</param>
        /// <remarks>
        /// This method will clear if any exception thrown
        /// </remarks>
        public void RemoveObsolete(ModelDataResourceMap map)
        {
            if (!File.Exists(mVerFilePath))
            {
                return;
            }

            CacheModelVersionResourceMap cacheMap = CacheModelVersionResourceMap.CreateFrom(map);
            if (cacheMap == null || cacheMap.Count == 0)
            {
                return;
            }

            try
            {
                List<string> unassociatedResouces = null;
                using (Stream streamVer = PACHelper.OpenFileForWriteWithRetry(mVerFilePath))
                {
                    if (streamVer == null)
                    {
                        throw new IOException(string.Format("Cannot open file {0} for write", mVerFilePath));
                    }
                    using (Stream streamRes = PACHelper.OpenFileForWriteWithRetry(mResFilePath))
                    {
                        if (streamRes == null)
                        {
                            throw new IOException(string.Format("Cannot open file {0} for write", mResFilePath));
                        }

                        using (BinaryReader readerVer = new BinaryReader(streamVer))
                        {
                            using (BinaryWriter writerVer = new BinaryWriter(streamVer))
                            {
                                int firstVersion = 0; // the first stored version
                                int minVerNumberInput = cacheMap.Keys.Min(); // the minimum version number in input
                                int guidByteCount = Guid.Empty.ToByteArray().Length;
                                int infoByteCount = guidByteCount + 8; // a guid plus a 64 bit offset

                                // Metadata file header, store the first stored version
                                if (streamVer.Position < streamVer.Length)
                                {
                                    firstVersion = readerVer.ReadInt32(); // always 4 byte
                                }
                                else
                                {
                                    firstVersion = minVerNumberInput;
                                    writerVer.Write(firstVersion);
                                }

                                // Versions older than the first stored one are not in the metadata
                                if (minVerNumberInput < firstVersion)
                                {
                                    minVerNumberInput = firstVersion;
                                }

                                // Move to the position of the BeginVersion to append
                                long offset = infoByteCount * (minVerNumberInput - firstVersion);
                                if (offset > streamVer.Length)
                                {
                                    return;
                                }
                                streamVer.Seek(offset, SeekOrigin.Current);

                                // Look for where to remove
                                int maxVerNumberInput = cacheMap.Keys.Max();
                                for (; minVerNumberInput <= maxVerNumberInput && streamVer.Position < streamVer.Length; ++minVerNumberInput)
                                {
                                    if (!cacheMap.ContainsKey(minVerNumberInput))
                                    {
                                        streamVer.Seek(infoByteCount, SeekOrigin.Current);
                                        continue;
                                    }
                                    Guid guid = new Guid(readerVer.ReadBytes(guidByteCount));
                                    streamVer.Seek(8, SeekOrigin.Current);
                                    if (guid != cacheMap[minVerNumberInput].Guid)
                                    {
                                        // Stop removing when first version mismatch
                                        streamVer.Seek(-infoByteCount, SeekOrigin.Current);
                                        break;
                                    }
                                }

                                if (streamVer.Position < streamVer.Length)
                                {
                                    streamVer.Seek(guidByteCount, SeekOrigin.Current);
                                    long resFileOffset = readerVer.ReadInt64();
                                    streamVer.Seek(-guidByteCount, SeekOrigin.Current);

                                    if (resFileOffset > streamRes.Length)
                                    {
                                        throw new IndexOutOfRangeException(string.Format("Failed to seek {0} in file {1} of size {2}", resFileOffset, mResFilePath, streamRes.Length));
                                    }
                                    streamRes.Seek(resFileOffset, SeekOrigin.Begin);
                                    unassociatedResouces = ReadAllResourcePath(streamRes);
                                    streamRes.SetLength(resFileOffset);
                                    streamVer.SetLength(streamVer.Position);
                                }

                                // Close metadata file
                                writerVer.Close();
                                readerVer.Close();

                                // Close resource file
                                streamRes.Close();

                                // Close version file
                                streamVer.Close();
                            }
                        }
                    }
                }

                // Update latest version
                LatestVersion = ReadLatestVersion();

                // Clean up
                if (unassociatedResouces != null)
                {
                    Parallel.ForEach(unassociatedResouces, path =>
                    {
                        try
                        {
                            PACHelper.DeleteFileWithRetry(path);
                        }
                        catch (Exception)
                        {
                            // Ignored
                        }
                    });
                }
            }
            catch (Exception)
            {
                Clear();
            }
        }

        /// <summary>
        /// Clear model cache metadata and all associated files
        /// </summary>
        /// <remarks>
        /// The cache model files will be also be removed in multiple thread
        /// </remarks>
        public void Clear()
        {
            // Always disable the models in cache metadata
            LatestVersion = null;

            // Remove the cache metadata file
            try
            {
                PACHelper.DeleteFileWithRetry(mVerFilePath);
            }
            catch (Exception)
            {
                // Ignored
            }

            // Remove cached models and the associated resource metadata file
            try
            {
                List<string> unassociatedResouces = null;
                if (File.Exists(mResFilePath))
                {
                    using (Stream streamRes = new FileStream(mResFilePath, FileMode.Open, FileAccess.Read, FileShare.None))
                    {
                        unassociatedResouces = ReadAllResourcePath(streamRes);
                        streamRes.Close();
                    }
                }
                if (unassociatedResouces == null)
                {
                    unassociatedResouces = new List<string>();
                }

                unassociatedResouces.Add(mResFilePath);
                Parallel.ForEach(unassociatedResouces, path =>
                {
                    try
                    {
                        PACHelper.DeleteFileWithRetry(path);
                    }
                    catch (Exception)
                    {
                        // Ignored
                    }
                });
            }
            catch (Exception)
            {
                // Ignored
            }
        }

        private static void WriteResourceNames(Stream streamRes, List<string> resources)
        {
            using (BinaryWriter writerRes = new BinaryWriter(streamRes, Encoding.UTF8, true))
            {
                writerRes.Write(resources == null ? 0 : resources.Count);
                if (resources != null)
                {
                    foreach (string resource in resources)
                    {
                        writerRes.Write(resource ?? string.Empty);
                    }
                }
                writerRes.Flush();
            }
        }

        private static void SkipResourceNames(Stream streamRes)
        {
            using (BinaryReader readerRes = new BinaryReader(streamRes, Encoding.UTF8, true))
            {
                for (int count = readerRes.ReadInt32(); count > 0; --count)
                {
                    readerRes.ReadString();
                }
            }
        }

        private List<string> ReadAllResourcePath(Stream streamRes)
        {
            List<string> unassociatedResouces = new List<string>();
            using (BinaryReader readerRes = new BinaryReader(streamRes, Encoding.UTF8, true))
            {
                while (streamRes.Position < streamRes.Length)
                {
                    int count = readerRes.ReadInt32();
                    if (count < 0)
                    {
                        throw new InvalidDataException(string.Format("Invalid resource count {0}", count));
                    }
                    for (int i = 0; i < count; ++i)
                    {
                        string resource = readerRes.ReadString();
                        if (string.IsNullOrEmpty(resource))
                        {
                            continue;
                        }
                        foreach (string location in mCacheModelLocations)
                        {
                            unassociatedResouces.Add(Path.Combine(location, resource));
                        }
                    }
                }
            }
            return unassociatedResouces;
        }

        private ModelVersion ReadLatestVersion()
        {
            if (!File.Exists(mVerFilePath))
            {
                return null;
            }

            try
            {
                using (Stream streamVer = PACHelper.OpenFileForReadWithRetry(mVerFilePath))
                {
                    using (BinaryReader readerVer = new BinaryReader(streamVer))
                    {
                        int guidByteCount = Guid.Empty.ToByteArray().Length;
                        int infoByteCount = guidByteCount + 8; // a guid plus a 64 bit offset

                        int firstVersion = readerVer.ReadInt32();
                        long count = (streamVer.Length - streamVer.Position) / infoByteCount;
                        int maxVerNumberInput = (int)(firstVersion + count - 1);
                        streamVer.Seek(4 + (count - 1) * infoByteCount, SeekOrigin.Begin);
                        Guid guid = new Guid(readerVer.ReadBytes(guidByteCount));

                        readerVer.Close();
                        streamVer.Close();
                        return new ModelVersion(new VersionNumber(maxVerNumberInput), new ModelHistoryCheckInfo(new EpisodeGuid(new GUIDValue(guid)), GUIDValue.Invalid));
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

    class CacheModelProvider : ICacheModelProvider
    {
        private readonly CacheModelVersionResourceMap mMap;

        public CacheModelProvider(string verFilePath, IEnumerable<int> versionNumbers)
        {
            if (string.IsNullOrEmpty(verFilePath))
            {
                throw new ArgumentNullException("verFilePath");
            }
            if (versionNumbers == null || versionNumbers.Count() == 0)
            {
                throw new ArgumentNullException("versionNumbers");
            }

            try
            {
                mMap = Read(verFilePath, versionNumbers);
            }
            catch (Exception)
            {
                mMap = null;
            }
        }

        /// <summary>
        /// Determine if the model version is cached to local machine
        /// </summary>
        /// <param name="version">The model version to check</param>
        /// <returns>cached result</returns>
        public bool HasVersion(ModelVersion version)
        {
            if (mMap == null)
            {
                return false;
            }

            return mMap.ContainsKey(version.Version.Version) && mMap[version.Version.Version].Guid == version.HistoryCheckInfo.LatestEpisodeGuid.GUIDValue.GUID;
        }

        private CacheModelVersionResourceMap Read(string verFilePath, IEnumerable<int> versionNumbers)
        {
            CacheModelVersionResourceMap map = null;

            if (!File.Exists(verFilePath))
            {
                return map;
            }

            int guidByteCount = Guid.Empty.ToByteArray().Length;
            int infoByteCount = guidByteCount + 8; // a guid plus a 64 bit offset

            using (Stream streamVer = PACHelper.OpenFileForReadWithRetry(verFilePath))
            {
                if (streamVer == null)
                {
                    throw new IOException(string.Format("Cannot open file {0} for read", verFilePath));
                }

                map = new CacheModelVersionResourceMap();

                using (BinaryReader readerVer = new BinaryReader(streamVer))
                {
                    int firstVersion = readerVer.ReadInt32();
                    List<int> versionNumberList = new List<int>(versionNumbers);
                    versionNumberList.Sort();

                    foreach (int verNumber in versionNumberList)
                    {
                        if (verNumber < firstVersion)
                        {
                            continue;
                        }

                        long offset = (verNumber - firstVersion) * infoByteCount + 4;
                        if (offset + guidByteCount >= streamVer.Length)
                        {
                            break;
                        }

                        streamVer.Seek(offset, SeekOrigin.Begin);
                        Guid guid = new Guid(readerVer.ReadBytes(guidByteCount));

                        map[verNumber] = new CacheModelVersion()
                        {
                            Number = verNumber,
                            Guid = guid,
                            ResourceNames = null,
                        };
                    }

                    readerVer.Close();
                    streamVer.Close();
                }
            }
            return map;
        }
    }
}
