using Autodesk.Bcg.Logging;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
using Autodesk.Revit.RS.Common.ClientServer.Helper.ModelStorage;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Autodesk.Revit.RS.Common.ClientServer.Helper.VersionManager
{
    public class ModelDataVersionManager : IModelDataVersionManager, IDisposable
    {
        private string mModelStoragePath;
        private string mModelDataPath;
        private DataFormatVersion mDataFormatVersion;
        private bool mIsInitialized;
        private ModelDataStreamType mLastModelDataStreamType = ModelDataStreamType.mdstLinkData;

        /// <summary>
        /// Model Data stream type of the latest/high-most supported stream type
        /// </summary>
        public ModelDataStreamType LastModelDataStreamType { get { return this.mLastModelDataStreamType; } }

        /// <summary>
        /// for all I can see, when not hide elements, the global stream shall reflect such updates.
        /// but for testing purpose, need to hide some elements and grow new ones. one natural way is to check all element streams.
        /// </summary>
        private int mLatestElementStreamNum = -1;

        /// <summary>
        /// the directory to store model stream files
        /// </summary>
        public ModelDataVersionManager(string strModelStoragePath)
        {
            mModelStoragePath = strModelStoragePath;
        }

        /// <summary>
        /// construct method for Server version manager, to discover files in a local directory
        /// </summary>
        /// <param name="modelDataPath">the directory path to have model data files</param>
        /// <param name="formatVersion">model data format version used to share data</param>
        public ModelDataVersionManager(string modelDataPath, DataFormatVersion formatVersion)
        {
            mModelDataPath = modelDataPath;
            mDataFormatVersion = formatVersion;
            mIsInitialized = false;
        }

        /// <summary>
        /// discover latest version for each stream from file storage layout.
        /// </summary>
        /// <returns>true with successful search operation. false otherwise.</returns>
        /// <remarks>
        /// this method shall be called before GetLatestStreamFiles.
        /// it is fine to be called multiple times, as new sub streams might be introduced by another users.
        /// </remarks>        
        /// <exception cref="DirectoryNotFoundException">Directory storing model files not exist</exception>
        public bool Initialize(bool checkSanity)
        {
            this.mIsInitialized = false;
            if (string.IsNullOrEmpty(this.mModelDataPath))
            {
                throw new NotSupportedException("mModelDataPath should be empty or null");
            }

            switch (this.mDataFormatVersion)
            {
                case DataFormatVersion.First:
                    this.mLastModelDataStreamType = ModelDataStreamType.mdstBasicFileInfo;
                    break;
                case DataFormatVersion.HaveContentDocumentsStream:
                case DataFormatVersion.HaveTransmissionDataStream:
                    this.mLastModelDataStreamType = ModelDataStreamType.mdstTransmissionData;
                    break;
                case DataFormatVersion.HaveProjectInformationStream:
                    this.mLastModelDataStreamType = ModelDataStreamType.mdstProjectInformation;
                    break;
                case DataFormatVersion.HaveLinkDataStream:
                    this.mLastModelDataStreamType = ModelDataStreamType.mdstLinkData;
                    break;
                default:
                    // the UI may be too old to ImportModel created by new Revit, so we use newest 1 as default
                    this.mLastModelDataStreamType = ModelDataStreamType.mdstLinkData;
                    break;
            }
            
            if (string.IsNullOrEmpty(this.mModelDataPath) || !Directory.Exists(this.mModelDataPath))
            {
                throw new DirectoryNotFoundException("Not found " + this.mModelDataPath);
            }

            this.mNonElementStreamLatestVersionDict = new Dictionary<string, NonElemStreamVersionAndFileNamePair>();
            this.mNonElementStreamFileNamesToDelete = new List<string>();            
            this.mElementStreamLatestVersionDict = new Dictionary<int, ElemStreamElementCountAndFileNamePair>();
            this.mElementStreamFileNamesToDelete = new List<string>();
            this.mLatestElementStreamNum = -1;

            ModelDataStreamType type = ModelDataStreamType.mdstGlobalData;
            for (; type <= this.mLastModelDataStreamType; type++)
            {                
                if (type != ModelDataStreamType.mdstLinkData)
                {
                    ModelDataStreamIdentifier streamId = new ModelDataStreamIdentifier(type);
                    string dataName = streamId.DataName;
                    string pattern = dataName + ".*.dat";
                    string[] fileNames = Directory.GetFiles(this.mModelDataPath, pattern);
                    foreach (string filename in fileNames)
                    {
                        if (Path.GetExtension(filename).ToLowerInvariant() == ".dat")
                        {
                            string strFileName = Path.GetFileName(filename);
                            // NOTE : detect stream file extension "dat" by lowercase
                            DetermineNonElementStream(dataName, strFileName);                           
                        }
                    }
                }
            }

            string patternElem = "*.rws";            
            string[] elementFileNames = Directory.GetFiles(this.mModelDataPath, patternElem);
            foreach (string filename in elementFileNames)
            {
                if (Path.GetExtension(filename).ToLowerInvariant() == ".rws")
                {
                    string strFileName = Path.GetFileName(filename);
                    // NOTE : detect stream file extension "rws" by lowercase
                    DetermineElementStream(strFileName);                   
                }
            }

            bool bInOrder = (!checkSanity) || CheckSanity();
            this.mIsInitialized = bInOrder;
            return bInOrder;
        }

        /// <summary>
        /// get latest stream dictionary
        /// </summary>
        /// <param name="nonElemStreamFiles"> return nonelement stream dictionary, which key is the stream name of non-element and value is absolute file path</param>
        /// <param name="elemStreamFiles"> return element stream dictionary, which key is the stream number of element and value is absolute file path</param>
        /// <returns>true with successful get operation. false otherwise.</returns>
        /// <remarks>
        /// it is verified that all files should be accessed in a sequential fashion.
        /// </remarks>
        /// <exception cref="IOException">wrap every internal exception</exception>
        public bool GetLatestStreamFiles(ref IDictionary<string, string> nonElemStreamFiles, ref IDictionary<int, string> elemStreamFiles)
        {
            return this.GetLatestStreamFiles(ref nonElemStreamFiles, ref elemStreamFiles, true);
        }

        /// <summary>
        /// get latest stream dictionary
        /// </summary>
        /// <param name="nonElemStreamFiles"> return nonelement stream dictionary, which key is the stream name of non-element and value is absolute file path</param>
        /// <param name="elemStreamFiles"> return element stream dictionary, which key is the stream number of element and value is absolute file path</param>
        /// <param name="checkSanity"> whether check sanity of the latest version state</param>
        /// <returns>true with successful get operation. false otherwise.</returns>
        /// <remarks>
        /// it is verified that all files should be accessed in a sequential fashion.
        /// </remarks>
        /// <exception cref="IOException">wrap every internal exception</exception>
        public bool GetLatestStreamFiles(ref IDictionary<string, string> nonElemStreamFiles, ref IDictionary<int, string> elemStreamFiles, bool checkSanity)
        {
            try
            {
                if (!mIsInitialized && !this.Initialize(checkSanity))
                {
                    return false;
                }
            }
            catch (Exception)
            {
                throw;
            }

            foreach (string key in this.mNonElementStreamLatestVersionDict.Keys)
            {                
                string value = Path.Combine(this.mModelDataPath, this.mNonElementStreamLatestVersionDict[key].StreamFileName);
                nonElemStreamFiles.Add(key, value);
            }

            foreach (int key in this.mElementStreamLatestVersionDict.Keys)
            {
                if (this.mElementStreamLatestVersionDict[key].ElementCount > 0 || key == this.mLatestElementStreamNum)
                {
                    var value = Path.Combine(this.mModelDataPath, this.mElementStreamLatestVersionDict[key].StreamFileName);
                    elemStreamFiles.Add(key, value);
                }
            }

            return true;
        }
        #region private methods

        private void DetermineNonElementStream(string nonElementStreamDataName, string nonElementStreamFileName)
        {
            if (string.IsNullOrEmpty(nonElementStreamDataName) || string.IsNullOrEmpty(nonElementStreamFileName))
            {
                return;
            }

            string[] tokens = Path.GetFileNameWithoutExtension(nonElementStreamFileName).Split('.');
            if (tokens.Length <= 1 || tokens.Length >= 4)
            {
                return;
            }                      

            int curVersion = -1;
            try
            {
                curVersion = Convert.ToInt32(tokens[1]);
            }
            catch (Exception)
            {                
                return;
            }
            if (nonElementStreamDataName.CompareTo(tokens[0].ToLower()) != 0
                || curVersion < 0)
            {                
                return;
            }

            VersionNumber curVersionNumber = null;
            if (tokens.Length == 2)
            {
                curVersionNumber = new VersionNumber(curVersion);
            }
            else // tokens.Length == 3
            {                
                int curSubVersion = -1;                
                try
                {
                    curSubVersion = Convert.ToInt32(tokens[2]);
                }
                catch (Exception)
                {                    
                    return;
                }

                if (curSubVersion >= 0)
                {
                    this.mNonElementStreamFileNamesToDelete.Add(nonElementStreamFileName);
                }

                return;
            }

            if (!this.mNonElementStreamLatestVersionDict.ContainsKey(nonElementStreamDataName))
            {
                this.mNonElementStreamLatestVersionDict[nonElementStreamDataName] = new NonElemStreamVersionAndFileNamePair(curVersionNumber, nonElementStreamFileName);
            }
            else
            {
                NonElemStreamVersionAndFileNamePair storedPair = this.mNonElementStreamLatestVersionDict[nonElementStreamDataName];
                
                if (curVersionNumber.Version > storedPair.StreamVersion.Version)
                {
                    this.mNonElementStreamLatestVersionDict[nonElementStreamDataName] = new NonElemStreamVersionAndFileNamePair(curVersionNumber, nonElementStreamFileName);                        
                    this.mNonElementStreamFileNamesToDelete.Add(storedPair.StreamFileName);
                }
                else if (curVersionNumber.Version == storedPair.StreamVersion.Version)
                {                    
                    // duplicated files, just leave it
                }
                else // curVersionNumber.Version < storedPair.StreamVersion.Version
                {                    
                    this.mNonElementStreamFileNamesToDelete.Add(nonElementStreamFileName);
                }
            }
        }

        private void DetermineElementStream(string elementStreamFileName)
        {
            if (string.IsNullOrEmpty(elementStreamFileName))
            {
                return;
            }

            string[] tokens = Path.GetFileNameWithoutExtension(elementStreamFileName).Split('_');
            if (tokens.Length != 2)
            {
                return;
            }

            int elemNum = -1;
            int elemCount = -1;
            try
            {
                elemNum = Convert.ToInt32(tokens[0]);
                elemCount = Convert.ToInt32(tokens[1]);
            }
            catch (Exception)
            {                
                return;
            }
            if (elemNum < 0 || elemCount < 0)
            {
                return;
            }

            if (!this.mElementStreamLatestVersionDict.ContainsKey(elemNum))
            {
                this.mElementStreamLatestVersionDict[elemNum] = new ElemStreamElementCountAndFileNamePair(elemCount, elementStreamFileName);                
                this.mLatestElementStreamNum = Math.Max(this.mLatestElementStreamNum, elemNum);
            }
            else
            {
                ElemStreamElementCountAndFileNamePair storedPair = this.mElementStreamLatestVersionDict[elemNum];
                
                if (elemCount < storedPair.ElementCount)
                {                    
                    this.mElementStreamLatestVersionDict[elemNum] = new ElemStreamElementCountAndFileNamePair(elemCount, elementStreamFileName);
                    this.mElementStreamFileNamesToDelete.Add(storedPair.StreamFileName);
                }
                else if (elemCount == storedPair.ElementCount)
                {
                    // duplicated files, just leave it
                }
                else // elemCount > storedPair.ElementCount
                {                    
                    this.mElementStreamFileNamesToDelete.Add(elementStreamFileName);
                }
            }
        }             

        private bool CheckSanity()
        {
            if (this.mNonElementStreamLatestVersionDict == null || this.mElementStreamLatestVersionDict == null)
            {
                return false;
            }

            ModelDataStreamType type = ModelDataStreamType.mdstGlobalData;
            for (; type <= this.mLastModelDataStreamType; type++)
            {
                if (type != ModelDataStreamType.mdstLinkData)
                {
                    ModelDataStreamIdentifier streamId = new ModelDataStreamIdentifier(type);
                    // NOTE : stream file name used lower case to detect
                    string dataName = streamId.DataName.ToLower();
                    if (!this.mNonElementStreamLatestVersionDict.ContainsKey(dataName))
                    {
                        if (type == ModelDataStreamType.mdstPreview)
                        {
                            // NOTE : preview stream can be created related to RS project, because Revit API can create Preview
                            Log.Info("The model has no preview stream, which might be created by Revit API.");
                        }
                        else
                        {
                            Log.InfoFormat("ModelDataVersionManager Sanity Check: stream [{0:s}] does not exist.", dataName);
                            throw new System.IO.FileNotFoundException("Not found stream file.", dataName);
                        }
                    }
                    else
                    {
                        NonElemStreamVersionAndFileNamePair pair = this.mNonElementStreamLatestVersionDict[dataName];
                        if (!pair.StreamVersion.isValid() || !File.Exists(Path.Combine(this.mModelDataPath, pair.StreamFileName)))
                        {
                            Log.InfoFormat("ModelDataVersionManager Sanity Check: stream [{0:s}] has invliad version ({1:d},{2:d}) or nonexisting stream file {3:s}.",
                               dataName, pair.StreamVersion.Major, pair.StreamVersion.Minor, pair.StreamFileName);
                            throw new System.IO.FileNotFoundException("Not found latest stream file.", dataName);
                        }
                    }
                }
            }

            if (this.mElementStreamLatestVersionDict.Count <= 0)
            {
                Log.Info("ModelDataVersionManager Sanity Check: have no valid element stream.");
                throw new System.IO.FileNotFoundException("Not found any element stream file.");
            }

            foreach (ElemStreamElementCountAndFileNamePair elemPair in this.mElementStreamLatestVersionDict.Values)
            {
                if (!File.Exists(Path.Combine(this.mModelDataPath, elemPair.StreamFileName)))
                {
                    Log.InfoFormat("ModelDataVersionManager Sanity Check: element stream file {0:s} does not exists.", elemPair.StreamFileName);
                    throw new System.IO.FileNotFoundException("Not found stream file.", elemPair.StreamFileName);
                }
            }

            return true;
        }
        #region private structions, fields

        private IDictionary<string, NonElemStreamVersionAndFileNamePair> mNonElementStreamLatestVersionDict;
        private ICollection<string> mNonElementStreamFileNamesToDelete;
        private IDictionary<int, ElemStreamElementCountAndFileNamePair> mElementStreamLatestVersionDict;
        private ICollection<string> mElementStreamFileNamesToDelete;

        private class NonElemStreamVersionAndFileNamePair
        {
            public NonElemStreamVersionAndFileNamePair(VersionNumber version, string filename)
            {
                this.StreamVersion = version;
                this.StreamFileName = filename;
            }

            public VersionNumber StreamVersion { get; set; }

            public string StreamFileName { get; set; }
        }

        private class ElemStreamElementCountAndFileNamePair
        {
            public ElemStreamElementCountAndFileNamePair(int elemCount, string filename)
            {
                this.ElementCount = elemCount;
                this.StreamFileName = filename;
            }

            public int ElementCount { get; set; }

            public string StreamFileName { get; set; }
        }

        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion
        #endregion

        #region Implementation of IDisposable

        /// <summary>
        /// Disposes resources hold by this <see cref="ModelDataVersionManager"/>.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes resources hold by this <see cref="ModelDataVersionManager"/>.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                var container = Autodesk.Social.Core.InversionOfControl.CastleClassFactory.Instance;
                container.Release(this);
            }
        }

        #endregion
    }
}
