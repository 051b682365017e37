using System.Collections;
using System.Collections.Generic;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
using Autodesk.Revit.RS.Common.ClientServer.Helper.VersionManager;
using Autodesk.Social.Core.InversionOfControl;

namespace Autodesk.Revit.RS.Common.ClientServer.Helper.ModelStorage
{
    public abstract class ModelNonElementStreamBase
    {
        protected ModelDataStreamIdentifier m_ModelDataStreamIdentifier;
        protected DataFormatVersion m_DataFormatVersion;

        protected ModelNonElementStreamBase(DataFormatVersion dataFormatVersion, ModelDataStreamType streamType)
        {
            if (streamType == ModelDataStreamType.mdstElementStream)
                throw new System.ArgumentException("stream type should not be element stream!");

            m_ModelDataStreamIdentifier = new ModelDataStreamIdentifier(streamType);
            m_DataFormatVersion = dataFormatVersion;
        }


        protected virtual string getLastestStreamFileFromModelDataFolder(string modelDataFolderPath)
        {
            IDictionary<string, string> latestDataFiles = new Dictionary<string, string>();
            IDictionary<int, string> eleId2LatestFilePathDict = new Dictionary<int, string>();

            using (IModelDataVersionManager modelDataVersionManager =
                CastleClassFactory.Instance.Resolve<IModelDataVersionManager>(new Dictionary<string, object> {
                    { "modelDataPath", modelDataFolderPath },
                    { "formatVersion", m_DataFormatVersion }
                }))
            {
                // get the latest model data files
                if (!modelDataVersionManager.GetLatestStreamFiles(ref latestDataFiles,
                    ref eleId2LatestFilePathDict))
                {
                    return string.Empty;
                }

                if (!latestDataFiles.ContainsKey(m_ModelDataStreamIdentifier.DataName))
                {
                    return string.Empty;
                }

            }

            return latestDataFiles[m_ModelDataStreamIdentifier.DataName];
        }
    }
}
