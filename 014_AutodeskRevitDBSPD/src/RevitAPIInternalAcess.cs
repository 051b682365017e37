/*
 * Copies the RPC blob of a content asset into unmanaged memory and reports whether a family
 * instance has modified geometry, treating null as false. The blob copy starts with a fixed
 * buffer, grows it once if extraction reports a larger size, and frees it on failure. A non-zero
 * returned pointer comes from Marshal.AllocHGlobal or ReAllocHGlobal, so the caller owns it and
 * must release it with Marshal.FreeHGlobal.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.Utility;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB.Analysis;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace Autodesk.Revit.DB.SPD
{
    public static class RevitAPIInternalAcess
    {
        public static IntPtr GetPropertyBlobBuffer(Asset pAsset, out int blobBufferSize)
        {
            // Non-Content assets return zero size and IntPtr.Zero without allocating anything.
            if ((pAsset.AssetType != AssetType.Content))
            {
                blobBufferSize = 0;
                return IntPtr.Zero;
            }

            //This is the initial size for the BLOB buffer
            // 256K
            int tmpLen = 262144;  
            IntPtr rpcBlobBuffer = Marshal.AllocHGlobal(tmpLen);

            int resultBlobSize = AssetUtils.ExtractRPCBlobFromAsset(pAsset, rpcBlobBuffer, tmpLen);

            // A 300000-byte result exceeds 262144, so the buffer grows to 300000 bytes and
            // extraction runs once more.
            if (resultBlobSize > tmpLen)
            {
                //If the initial buffer size is smaller than required size, we need
                //to request for the API again with the correct buffer size
                tmpLen = resultBlobSize;
                rpcBlobBuffer = Marshal.ReAllocHGlobal(rpcBlobBuffer, (IntPtr)tmpLen);
                resultBlobSize = AssetUtils.ExtractRPCBlobFromAsset(pAsset, rpcBlobBuffer, tmpLen);
            }

            // A zero result, or one still above the buffer length after the single retry, counts
            // as failure.
            if ((resultBlobSize != 0) && (resultBlobSize <= tmpLen))
            {
                //Succeeded
                blobBufferSize = resultBlobSize;

                return rpcBlobBuffer;                
            }
            else
            {
                //Failed

                Marshal.FreeHGlobal(rpcBlobBuffer);
                blobBufferSize = 0;                
                return IntPtr.Zero;
            }
        }

        public static bool HasModifiedGeometry(FamilyInstance famInst)
        {
            if (null == famInst)
            {
                return false;
            }

            return famInst.HasModifiedGeometry();
        }
    }
}
