/*
 * Holds compile-time string constants for the Revit Server client, including the cache folder name
 * and the two extensions that PACHelper joins with a model GUID to name the cache metadata files.
 */
using System.Resources;
using System.ServiceModel;

namespace Autodesk.Revit.RS.Common.Client.Helper
{
    public class ClientConstants
    {
        /// <summary>
        /// Const values are copied into referencing assemblies when they compile, so those
        /// assemblies must be rebuilt after any change here.
        /// </summary>
        public const string REVITSERVER_VERSION = "2015";

        #region Revit Server Cache

        public const string CompanyName = "Autodesk";

        public const string RevitProcessName = "Revit";

        public const string LocalCacheName = "CollaborationCache";

        /// <summary>
        /// GetPACCacheDir joins this name and the model GUID under a project folder, giving
        /// projectDir\PacCache\&lt;guid&gt;.
        /// </summary>
        public const string CentralCacheName = "PacCache";

        // Please DO NOT make sub folder
        public const string PacCacheVersionFileExtension = "ver";

        // Please DO NOT make sub folder
        public const string PacCacheResourceFileExtension = "res";

        #endregion Revit Server Cache

        #region Revit Server Server

        public const string ModelServiceHostKey = "ModelServiceHost";

        public const string ModelServiceHost = @"service.host.example";

        #endregion Revit Server Server

        public const string UnknownUserName = "Unknown";

        public const string RevitServerAcceleratorEnvironmentVariable = "RSACCELERATOR2015";

        public const string NodeInfoManagerName = "NodeInfoManager";
    }
}
