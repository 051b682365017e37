// Stand-in for the CAD host's rendering assets and family instances as part 014 calls them: an asset
// keeps its type and the RPC blob it is given, a family instance whether its geometry was modified.
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Utility
{
    public enum AssetType { Appearance, Content }

    public partial class Asset
    {
        public Asset(AssetType assetType, byte[] rpcBlob) { AssetType = assetType; RpcBlob = rpcBlob; }
        public AssetType AssetType { get; }
        internal byte[] RpcBlob { get; }
    }

    public static partial class AssetUtils
    {
        /// <summary>Copies the asset's RPC blob into the buffer when it fits; returns the blob's size (0: none).</summary>
        public static int ExtractRPCBlobFromAsset(Asset asset, IntPtr buffer, int bufferSize)
        {
            byte[] blob = asset.RpcBlob ?? new byte[0];
            if (blob.Length <= bufferSize)
                Marshal.Copy(blob, 0, buffer, blob.Length);
            return blob.Length;
        }
    }
}

namespace Autodesk.Revit.DB
{
    public partial class FamilyInstance : Element
    {
        public FamilyInstance(bool modifiedGeometry) { modified = modifiedGeometry; }
        readonly bool modified;
        public bool HasModifiedGeometry() { return modified; }
    }
}

// Namespaces part 014 imports and takes nothing from.
namespace Autodesk.Revit.DB.Architecture { static class SpdImport { } }
namespace Autodesk.Revit.DB.Analysis { static class SpdImport { } }
namespace Autodesk.Revit.DB.Electrical { static class SpdImport { } }
