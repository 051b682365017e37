using System;

using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
using Autodesk.Revit.RS.Common.ClientServer.PermissionSource.Exceptions;

namespace Autodesk.Revit.RS.Common.ClientServer.PermissionSource.FileSource
{
    public class UserFileSource : PermissionFileSource, IUserPermissionSource
    {
        #region Construct and Destruct
        static UserFileSource()
        {
            sSentinel = new UserName();
            sSentinelBytes = sSentinel.serializationByteCount(sPermissionFileEncoding);
        }

        public UserFileSource() : base()
        {
            // nothing here now
        }
        #endregion Construct and Destruct

        #region Access
        public override void closePermissionSource()
        {
            mMapTable = null;
            base.closePermissionSource();
        }
        /// <summary>
        /// Read the user names from the source.
        /// Throws PermissionSourceException or one of it's descendents.
        /// </summary>
        /// <param name="userTable">Return the serialized user data.</param>
        public void readUserTable(out UserTable userTable)
        {
            checkAccess(true);
            loadFileIntoMap(false);
            userTable = new UserTable(mMapTable);
        }

        /// <summary>
        /// Record the given user table in this source. 
        /// Throws PermissionSourceException or one of is descendents.
        /// </summary>
        /// <param name="toWriteUserTable">The user table to be recorded. </param>
        public void writeUserTable(UserTable toWriteUserTable)
        {
            if (null == toWriteUserTable) 
            { 
                throw new ArgumentNullException(nameof(toWriteUserTable));
            }
            checkAccess(false);
            mMapTable = new UserTable(toWriteUserTable);
            try
            {
                mFileStream.beginAtomWrite();
                mFileStream.SetLength(0);
                using (System.IO.BinaryWriter writer = new System.IO.BinaryWriter(mFileStream, sPermissionFileEncoding, true))
                {
                    toWriteUserTable.serialize(writer);
                    writer.Close();
                }
                mFileStream.endAtomWrite();
            }
            // on known error, will just rethrow, and do not keep any negative influence
            catch (Exceptions.PermissionSourceException)
            {
                mMapTable = null;
                throw;
            }
            // on every possible other exception
            catch (Exception e)
            {
                mMapTable = null;
                throw new PermissionSourceWriteFailedException(mFilePath, e);
            }
        }

        /// <summary>
        /// Record the given user name in the tail of the destination. 
        /// The given user name must be unique to any one existing in the source.
        /// Throws PermissionSourceException or one of is descendents.
        /// </summary>
        /// <param name="toWriteUserName">The user name to be recorded. </param>
        /// <returns>The outcome of the operation.</returns>
        public bool appendUserName(Autodesk.Revit.RS.Common.ClientServer.DataContract.Model.UserName toWriteUserName)
        {
            if (toWriteUserName == (UserName)null)
            {
                throw new ArgumentNullException(nameof(toWriteUserName));
            }
            if (toWriteUserName.isNoOne())
            {
                throw new ArgumentException("toWriteUserName is null or empty");
            }
            checkAccess(false);
            loadFileIntoMap(false);
            if (mMapTable.has(toWriteUserName))
            {
                return false;
            }
            mMapTable.addName(toWriteUserName);
            try
            {
                mFileStream.beginAtomWrite();
                using (System.IO.BinaryWriter writer = new System.IO.BinaryWriter(mFileStream, sPermissionFileEncoding, true))
                {
                    //step past the last entry; since we joined toWriteUserName, this should be well defined.
                    if ( mFileStream.Length > 0 )
                    {
                        mFileStream.Seek(-sSentinelBytes, System.IO.SeekOrigin.End);
                    }

                    // write down new username
                    toWriteUserName.serialize(writer);
                    sSentinel.serialize(writer);
                    writer.Close();
                }
                mFileStream.endAtomWrite();
            }
            // on known error, will just rethrow, and do not keep any negative influence
            catch (Exceptions.PermissionSourceException)
            {
                mMapTable = null;
                throw;
            }
            // on every possible other exception
            catch (Exception e)
            {
                mMapTable = null;
                throw new PermissionSourceWriteFailedException(mFilePath, e);
            }
            return true;
        }
        #endregion Access

        #region Implementation Details
        private void loadFileIntoMap(bool bForce)
        {
            //if have data in memory , no need to read from file again
            if (null != mMapTable && !bForce)
            {
                return;
            }

            mMapTable = new UserTable();
            if (IsEmpty)
            {
                //if file is empty, do not need to try to read it
                return;
            }

            try
            {
                System.IO.BinaryReader reader = new System.IO.BinaryReader(mFileStream, sPermissionFileEncoding);
                mFileStream.Seek(0, System.IO.SeekOrigin.Begin);//Reposition the file stream to the origin
                mMapTable.deserialize(reader);
                if (mFileStream.Position < mFileStream.Length)
                {
                    throw new Exceptions.PermissionSourceCorruptionException(mFilePath, "sentinel username is not at the end of file");
                }
            }
            // on known error, will just rethrow, and do not keep any negative influence
            catch (Exceptions.PermissionSourceException)
            {
                mMapTable = null;
                throw;
            }
            // on every possible other exception
            catch (Exception e)
            {
                mMapTable = null;
                throw new PermissionSourceReadFailedException(mFilePath, e);
            }

        }
        #endregion Implementation Details

        #region Member Variables
        // Cache of the known user table. 
        private UserTable mMapTable = null;
        // The sentinel name appended to the user file
        private readonly static UserName sSentinel;
        private static int sSentinelBytes;
        #endregion
    }
}
