using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
using System;
using System.IO;

namespace Autodesk.Revit.RS.Common.ClientServer.PermissionSource.FileSource
{
    public class RequestFileSource : PermissionFileSource, IRequestPermissionSource
    {
        #region Construct and Destruct
        public RequestFileSource() : base()
        {
            // nothing here now
        }
        #endregion
        #region Access
        public override void closePermissionSource()
        {
            mRequestsPack = null;
            base.closePermissionSource();
        }
        /// <summary>
        /// Read the requests from this source.
        /// Throws PermissionSourceException or one of is descendents.
        /// </summary>
        /// <param name="requestsPack">Return the serialized permission data.</param>
        /// <returns>The number of requests read.</returns>
        public int readAll(RequestsPack requestsPack)
        {
            if (null == requestsPack)
            {
                throw new ArgumentNullException(nameof(requestsPack));
            }
            checkAccess(true);
            loadFromFile(false);
            requestsPack.append(mRequestsPack);
            return mRequestsPack.Requests.Count;
        }
        /// <summary>
        /// Record the given requests pack in this source. 
        /// Throws PermissionSourceException or one of is descendents.
        /// </summary>
        /// <param name="toWriteRequestsPack">The permission request to record on the data.</param>
        public void writeAll(RequestsPack toWriteRequestsPack)
        {
            if (null == toWriteRequestsPack)
            {
                throw new ArgumentNullException(nameof(toWriteRequestsPack));
            }
            checkAccess(false);
            if (!RequestPermissionSourceUtility.checkRequestsPack(toWriteRequestsPack))
            {
                throw new System.ArgumentException("requestsPack is not a valid requests pack");
            }
            mRequestsPack = toWriteRequestsPack.Clone() as RequestsPack;
            try
            {
                mFileStream.beginAtomWrite();
                mFileStream.SetLength(0);
                using (BinaryWriter writer = new BinaryWriter(mFileStream, sPermissionFileEncoding, true))
                {
                    int requestCount = mRequestsPack.Requests.Count;
                    // first write down number of requests
                    writer.Write(requestCount);
                    if (hasReadableElementInfo())
                    {
                        int infoCount = mRequestsPack.ReadableElementInfoMap.Keys.Count;
                        writer.Write(infoCount);
                    }
                    foreach (var request in mRequestsPack.Requests)
                    {
                        // Serialize request one by one
                        request.serialize(writer);
                    }
                    if (hasReadableElementInfo())
                    {
                        foreach (var item in mRequestsPack.ReadableElementInfoMap)
                        {
                            item.Key.serialize(writer);
                            item.Value.serialize(writer);
                        }
                    }
                    writer.Close();
                }
                mFileStream.endAtomWrite();
            }
            // on known error, will just rethrow, and do not keep any negative influence
            catch (Exceptions.PermissionSourceException)
            {
                mRequestsPack = null;
                throw;
            }
            // on every possible other exception
            catch (Exception e)
            {
                mRequestsPack = null;
                throw new Exceptions.PermissionSourceWriteFailedException(mFilePath, e);
            }
        }

        /// <summary>
        /// Record the given requests pack in the tail of the destination.
        /// The given requests must be unique to any one existing in the source.
        /// Throws PermissionSourceException or one of is descendents.
        /// </summary>
        /// <param name="toAppendRequestsPack">The permission request to record on the data.</param>
        /// <returns>The outcome of the operation.</returns>
        /// <remarks> One should destruct current object instance and construct new instance before calling this method to reload stored data</remarks>
        public bool appendRequests(RequestsPack toAppendRequestsPack)
        {
            if (null == toAppendRequestsPack)
            {
                throw new ArgumentNullException(nameof(toAppendRequestsPack));
            }
            checkAccess(false);
            loadFromFile(false);

            foreach (var addedRequest in toAppendRequestsPack.Requests)
            {
                if (mRequestsPack.Requests.Contains(addedRequest))
                {
                    return false;
                }
            }

            mRequestsPack.append(toAppendRequestsPack);
            try
            {
                writeAll(mRequestsPack);
            }
            // on known error, will just rethrow, and do not keep any negative influence
            catch (Exceptions.PermissionSourceException)
            {
                mRequestsPack = null;
                throw;
            }
            // on every possible other exception
            catch (Exception e)
            {
                mRequestsPack = null;
                throw new Exceptions.PermissionSourceWriteFailedException(mFilePath, e);
            }
            return true;
        }
        #endregion Access

        #region Implementation Details

        /// <summary>
        /// Load requests pack from file
        /// </summary>
        /// <param name="bForce">if set to <c>true</c> always try to get data from file. Otherwise in memory data will be just returned.</param>
        /// <exception cref="PermissionSourceReadFailedException"></exception>
        /// <exception cref="PermissionSourceCorruptionException"></exception>
        private void loadFromFile(bool bForce)
        {
            //if have data in memory , no need to read from file again
            if (null != mRequestsPack && !bForce)
            {
                return;
            }

            mRequestsPack = new RequestsPack();
            if (IsEmpty)
            {
                //if file is empty, do not need to try to read it
                return;
            }

            try
            {
                BinaryReader reader = new BinaryReader(mFileStream, sPermissionFileEncoding);

                mFileStream.Seek(0, SeekOrigin.Begin);//Reposition the file stream to the origin

                int requestCount = -1;
                int infoCount = -1;
                if (0 == mFileStream.Length)
                {
                    requestCount = 0;
                    infoCount = 0;
                }
                else if (!hasReadableElementInfo())
                {
                    requestCount = reader.ReadInt32();
                    infoCount = 0;
                }
                else
                {
                    requestCount = reader.ReadInt32();
                    infoCount = reader.ReadInt32();
                }

                if (0 > requestCount)
                {
                    throw new Exceptions.PermissionSourceCorruptionException(mFilePath, "request count is negative or missing");
                }

                if (0 > infoCount)
                {
                    throw new Exceptions.PermissionSourceCorruptionException(mFilePath, "readable count is negative or missing");
                }

                for (int requestIndex = 0;
                    requestIndex < requestCount && mFileStream.Position < mFileStream.Length;
                     ++requestIndex)
                {
                    ElementPermissionRequest request = new ElementPermissionRequest();

                    request.deserialize(reader);
                    mRequestsPack.Requests.Add(request);
                }
                if (mRequestsPack.Requests.Count < requestCount)
                {
                    throw new Exceptions.PermissionSourceCorruptionException(mFilePath, "more or less requests");
                }

                for (int infoIndex = 0;
                    infoIndex < infoCount && mFileStream.Position < mFileStream.Length;
                     ++infoIndex)
                {
                    ElementPermissionId elementPermissionId = new ElementPermissionId();
                    ReadableElementInfo readableElementInfo = new ReadableElementInfo();

                    elementPermissionId.deserialize(reader);
                    readableElementInfo.deserialize(reader);

                    if (!mRequestsPack.ReadableElementInfoMap.ContainsKey(elementPermissionId))
                    {
                        mRequestsPack.ReadableElementInfoMap.Add(elementPermissionId, readableElementInfo);
                    }
                    else
                    {
                        throw new Exceptions.PermissionSourceCorruptionException(mFilePath, "Two same ElementPermissionId for readableElementInfoMap.");
                    }
                }

                if (!RequestPermissionSourceUtility.checkRequestsPack(mRequestsPack))
                {
                    throw new Exceptions.PermissionSourceCorruptionException(mFilePath, "Invalid requests pack");
                }
                else if (mRequestsPack.ReadableElementInfoMap.Count < infoCount)
                {
                    throw new Exceptions.PermissionSourceCorruptionException(mFilePath, "more or less readable element info");
                }
            }
            // on known error, will just rethrow, and do not keep any negative influence
            catch (Exceptions.PermissionSourceException)
            {
                mRequestsPack = null;
                throw;
            }
            // on every possible other exception
            catch (Exception e)
            {
                mRequestsPack = null;
                throw new Exceptions.PermissionSourceReadFailedException(mFilePath, e);
            }
        }

        private bool hasReadableElementInfo()
        {
            return (int)PermissionsFormatVersion.AddReadableElementInfoInRequest <= (int)mFormatVersion;
        }

        #endregion Implementation Details

        #region Member Variables
        // cache of requests read from the source file    
        private RequestsPack mRequestsPack = null;
        #endregion Member Variables
    }
}
