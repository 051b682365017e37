using System;
using System.Collections.Generic;
using Autodesk.Revit.RS.Common.ClientServer.Helper.ModelStorage;

namespace Autodesk.Revit.RS.Common.ClientServer.Helper.VersionManager
{
    /// <summary>
    /// A helper class to manager ModelData Stream version (revit model Stream version)
    /// </summary>
    public interface IModelDataVersionManager : IDisposable
    {
        ModelDataStreamType LastModelDataStreamType { get; }

        /// <summary>
        /// Initialize model data stream types.
        /// </summary>
        bool Initialize(bool checkSanity);

        //must be called after initialize
        bool GetLatestStreamFiles(ref IDictionary<string, string> nonElemStreamFiles, ref IDictionary<int, string> elemStreamFiles);
        bool GetLatestStreamFiles(ref IDictionary<string, string> nonElemStreamFiles, ref IDictionary<int, string> elemStreamFiles, bool checkSanity);
    }
}
