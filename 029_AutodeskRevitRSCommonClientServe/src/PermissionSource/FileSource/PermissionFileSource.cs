/*
 * Base class for permission sources kept in a single file, where holding an open AtomFileStream is
 * what counts as "opened". Opening records the path, format version, source option and read-only
 * flag. It then creates the file, and its parent folder, when the option requires it, and only
 * after that opens the stream. Read-only opens let other readers share the file, while writable
 * opens lock it exclusively. Subclasses call checkAccess before using mFileStream, and closing or
 * disposing releases the stream and clears the path. Opening with a transaction is rejected.
 */
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
using Autodesk.Revit.RS.Common.ClientServer.Helper.Utils;
using Autodesk.Revit.RS.Common.ClientServer.PermissionSource.Exceptions;
using System;
using System.IO;
using System.Text;
using System.Transactions;

namespace Autodesk.Revit.RS.Common.ClientServer.PermissionSource.FileSource
{
    /// <summary>
    /// file system based permission source
    /// </summary>
    public abstract class PermissionFileSource : IPermissionSource, IDisposable
    {
        #region constructor
        public PermissionFileSource()
        {
        }
        #endregion

        #region IPermissionSource Members

        /// <summary>
        /// Creation must run before opening, because openPermissionFileStream uses FileMode.Open
        /// and fails on a missing file. On any failure the path and stream are reset so IsOpened
        /// stays false and a new open is allowed; the format version, option and read-only flag
        /// keep this call's values, and a file already created stays on disk.
        /// </summary>
        public virtual void openPermissionSource(string sourcePath, PermissionsFormatVersion formatVersion, Common.ClientServer.PermissionSource.SourceOption sourceOption, bool bReadOnly)
        {
            if (this.mFileStream != null)
            {
                throw new PermissionSourceHasOpenedException(this.mFilePath, "the file has been opened");
            }

            mFilePath = sourcePath;
            mFormatVersion = formatVersion;
            mSourceOption = sourceOption;
            mIsReadOnly = bReadOnly;
            try
            {
                this.createPermissionSourceIfNeeded();
                this.openPermissionFileStream();
            }
            catch (Exception)
            {                
                mFilePath = string.Empty;
                mFileStream = null;

                throw;
            }
        }

        /// <summary>
        /// open permission source with specific transaction
        /// </summary>
        /// <exception cref="System.NotSupportedException">
        /// PermissionFileSource don't support transaction
        /// </exception>
        public virtual void openPermissionSource(string sourcePath, PermissionsFormatVersion formatVersion, Common.ClientServer.PermissionSource.SourceOption sourceOption, bool bReadOnly, Transaction transaction)
        {
            // Every call throws, whatever the arguments.
            throw new NotSupportedException("There is no transaction for file source");
        }

        /// <summary>
        /// Can be called when nothing is open; it then only clears the path. Format version, option
        /// and read-only flag are left as they were.
        /// </summary>
        public virtual void closePermissionSource()
        {
            mFilePath = string.Empty;
            if (mFileStream != null)
            {
                mFileStream.Close();
                mFileStream = null;
            }
        }

        public bool IsOpened
        {
            get {
                return (mFileStream != null);
            }
        }

        public bool IsReadOnly
        {
            get { return this.mIsReadOnly; }
        }

        public string SourcePath
        {
            get { return this.mFilePath; }
        }

        public System.Text.Encoding Encoding
        {
            get { return sPermissionFileEncoding; }
        }

        /// <summary>
        /// whether permission source is empty.
        /// 
        /// when don't get matched information, the returned object is empty.
        /// that's not same as return null object.
        /// </summary>        
        /// <exception cref="System.IO.IOException">
        /// unknown internal exception
        /// </exception>
        public virtual bool IsEmpty
        {
            get {
                // A file just made by createEmptyPermissionSource has length 0 and reports true.
                if (mFileStream == null)
                {
                    throw new PermissionSourceNotOpenedException(this.mFilePath, "the file is not opened");
                }
                return mFileStream.Length == 0;
            }
        }

        public PermissionsFormatVersion FormatVersion
        {
            get { return this.mFormatVersion; }
        }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes resources hold by this <see cref="PermissionFileSource"/>.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.closePermissionSource();
            }
        }
        #endregion

        #region private methods

        /// <summary>
        /// Decides whether a file must be created: Open requires it to exist, OpenOrCreate creates
        /// it only when missing, and CreateNew always creates, which empties an existing file (see
        /// createEmptyPermissionSource).
        /// </summary>
        protected void createPermissionSourceIfNeeded()
        {
            if (mFilePath == null)
            {
                throw new ArgumentNullException("mFilePath is null", innerException: null);
            }

            bool bShallCreate = false;
            switch (this.mSourceOption)
            {
                case SourceOption.Open:
                    if (!File.Exists(mFilePath))
                    {
                        throw new PermissionSourceNotFoundException(mFilePath, "the file does not exist");
                    }
                    break;
                case SourceOption.CreateNew:
                    bShallCreate = true;
                    break;
                case SourceOption.OpenOrCreate:
                    if (!File.Exists(mFilePath))
                    {
                        bShallCreate = true;
                    }
                    break;
                default:
                    throw new ArgumentException("Unknown SourceOption");
            }

            if (bShallCreate)
            {
                try
                {
                    // GetDirectoryName gives an empty string for a bare file name such as
                    // "perm.dat", so no folder is created in that case.
                    string parentPath = Path.GetDirectoryName(mFilePath);
                    if (!string.IsNullOrEmpty(parentPath) && !Directory.Exists(parentPath))
                    {
                        Directory.CreateDirectory(parentPath);
                    }
                }
                catch (Exception)
                {
                    // The original exception is replaced; only the path and a fixed message reach
                    // the caller.
                    throw new PermissionSourceCreateFailedException(this.mFilePath, "failed to create parent's folder");
                }
                
                this.createEmptyPermissionSource();
            }
        }

        protected virtual void openPermissionFileStream()
        {
            FileAccess access;
            FileShare share;
            // Read-only allows other readers but no writers; writable uses FileShare.None so no
            // other handle can open the file while this stream lives.
            if (mIsReadOnly)
            {
                access = FileAccess.Read;
                share = FileShare.Read;
            }
            else
            {
                access = FileAccess.ReadWrite;
                share = FileShare.None;
            }

            try
            {
                mFileStream = new AtomFileStream(mFilePath, FileMode.Open, access, share);
            }
            catch (Exception ex)
            {
                mFileStream = null;
                // Only the message of the underlying failure is kept; mFileStream is cleared so
                // IsOpened reports false.
                throw new PermissionSourceOpenFailedException(mFilePath, ex.Message);
            }
        }

        /// <summary>
        /// Pass true when the caller only reads and false when it must write. A write request on a
        /// read-only open fails even though the stream exists.
        /// </summary>
        protected void checkAccess(bool bToReadOnly)
        {
            if (mFileStream == null)
            {
                throw new PermissionSourceNotOpenedException(this.mFilePath, "the permission file is not opened");
            }

            if (!bToReadOnly && this.mIsReadOnly)
            {
                throw new PermissionSourceOutOfLockException(this.mFilePath, "the permission file is opened ONLY with readOnly");
            }
        }

        protected virtual void createEmptyPermissionSource()
        {
            try
            {
                using (FileStream fileStream = new FileStream(this.mFilePath, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                {
                    // FileMode.Create truncates an existing file to zero length, so the result is
                    // always an empty file that IsEmpty reports as true.
                    fileStream.Close();
                }
            }
            catch (Exception ex)
            {
                throw new PermissionSourceCreateFailedException(this.mFilePath, ex.Message);
            }            
        }
        #endregion 

        /// <summary>
        /// UTF-16 little-endian, exposed through the Encoding property; static, so one value is
        /// shared by every instance.
        /// </summary>
        protected static Encoding sPermissionFileEncoding = Encoding.Unicode;
        
        protected PermissionsFormatVersion mFormatVersion;
        protected SourceOption mSourceOption;
        protected bool mIsReadOnly;
        /// <summary>
        /// Non-null exactly while the source is open; IsOpened, IsEmpty and checkAccess all test
        /// this field.
        /// </summary>
        protected AtomFileStream mFileStream;

        protected string mFilePath = string.Empty;
    }
}
