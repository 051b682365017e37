/*
 * Defines the serializable exceptions raised by permission sources, all deriving from
 * PermissionSourceException, which pairs the usual message with the path of the permission source
 * involved. The base class keeps that path in a protected field. It writes the path into
 * serialization data under the key "PermissionSourcePath" and reads it back when deserialized, so
 * the path survives serialization along with the message. Each subclass adds no state and only
 * forwards to base constructors. Their single-string path overloads use the class name as the
 * message, and their (message, innerException) overloads leave the path null.
 */
using Autodesk.Revit.RS.Common.ClientServer.Helper.Exceptions;
using System;

namespace Autodesk.Revit.RS.Common.ClientServer.PermissionSource.Exceptions
{
    [Serializable]
    public class PermissionSourceException : DataStorageException
    {
        /// <summary>
        /// Path of the permission source this error refers to; stays null for the parameterless and
        /// message-only overloads, for the subclasses' (message, innerException) overloads, and
        /// after deserializing data with no "PermissionSourcePath" entry.
        /// </summary>
        protected string mPermSrcPath;

        public PermissionSourceException(string permSrcPath, string errMsg)
            : base(errMsg)
        {
            mPermSrcPath = permSrcPath;
        }

        /// <summary>
        /// The message is copied from innerException, so innerException must not be null: reading
        /// its Message while building the base call would raise a NullReferenceException instead of
        /// this exception.
        /// </summary>
        public PermissionSourceException(string permSrcPath, Exception innerException)
            : base(innerException.Message, innerException)
        {
            mPermSrcPath = permSrcPath;
        }

        /// <summary>
        /// Protected, so only subclasses can combine a path, a custom message and an inner
        /// exception; their public (message, innerException) overloads call this with a null path.
        /// </summary>
        protected PermissionSourceException(string permSrcPath, string errMsg, Exception innerException)
            : base(errMsg, innerException)
        {
            mPermSrcPath = permSrcPath;
        }

		public PermissionSourceException() { }

        public PermissionSourceException(string message) : base(message) { }

        /// <summary>
        /// Walks every entry instead of calling info.GetString, because GetString throws
        /// SerializationException when the key is absent; a payload without the path key simply
        /// leaves the path null.
        /// </summary>
        protected PermissionSourceException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            foreach (System.Runtime.Serialization.SerializationEntry entry in info)
            {
                if (entry.Name == "PermissionSourcePath")
                    mPermSrcPath = entry.Value as string;
            }
        }

        /// <summary>
        /// The base call must come first so the standard exception state is written; the key here
        /// must match the one the deserialization constructor looks for.
        /// </summary>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("PermissionSourcePath", mPermSrcPath);
        }

        public string PermissionSourcePath
        {
            get { return this.mPermSrcPath; }
        }

        /// <summary>
        /// Replaces the default ToString, so the output has no type name or stack trace. For
        /// example, path "perm.dat" with message "the file does not exist" gives "FilePath:
        /// perm.dat, ErrMsg: the file does not exist"; a null path prints as empty.
        /// </summary>
        public override string ToString()
        {
            return string.Format("FilePath: {0}, ErrMsg: {1}", mPermSrcPath, this.Message);
        }
    }

    /// <summary>
    /// Signals a permission source whose content is unusable; the single-string constructor takes
    /// the path, not a message.
    /// </summary>
    [Serializable]
    public class PermissionSourceCorruptionException : PermissionSourceException
    {
        public PermissionSourceCorruptionException(string permSrcPath)
            : base(permSrcPath, "PermissionSourceCorruptionException")
        {
        }

        public PermissionSourceCorruptionException(string permSrcPath, string errMsg)
            : base(permSrcPath, errMsg)
        {
        }

		public PermissionSourceCorruptionException() { }

        public PermissionSourceCorruptionException(string message, Exception innerException)
            : base(null, message, innerException) { }

        protected PermissionSourceCorruptionException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }

     /// <summary>
     /// PermissionFileSource throws this when the parent folder or the empty file cannot be
     /// created.
     /// </summary>
     [Serializable]
    public class PermissionSourceCreateFailedException : PermissionSourceException
    {
        public PermissionSourceCreateFailedException(string permSrcPath)
            : base(permSrcPath, "PermissionSourceCreateFailedException")
        {
        }

        public PermissionSourceCreateFailedException(string permSrcPath, string errMsg)
            : base(permSrcPath, errMsg)
        {
        }

		public PermissionSourceCreateFailedException() { }

        public PermissionSourceCreateFailedException(string message, Exception innerException)
            : base(null, message, innerException) { }

        protected PermissionSourceCreateFailedException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }

    /// <summary>
    /// PermissionFileSource throws this when an open is attempted while a stream is already held,
    /// carrying the path of the file already open.
    /// </summary>
    [Serializable]
    public class PermissionSourceHasOpenedException : PermissionSourceException
    {
        public PermissionSourceHasOpenedException(string permSrcPath)
            : base(permSrcPath, "PermissionSourceHasOpenedException")
        {
        }

        public PermissionSourceHasOpenedException(string permSrcPath, string errMsg)
            : base(permSrcPath, errMsg)
        {
        }

		public PermissionSourceHasOpenedException() { }

        public PermissionSourceHasOpenedException(string message, Exception innerException)
            : base(null, message, innerException) { }

        protected PermissionSourceHasOpenedException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }

    /// <summary>
    /// PermissionFileSource throws this under SourceOption.Open when the file does not exist.
    /// </summary>
    [Serializable]
    public class PermissionSourceNotFoundException : PermissionSourceException
    {
        public PermissionSourceNotFoundException(string permSrcPath)
            : base(permSrcPath, "PermissionSourceNotFoundException")
        {
        }

        public PermissionSourceNotFoundException(string permSrcPath, string errMsg)
            : base(permSrcPath, errMsg)
        {
        }

        public PermissionSourceNotFoundException() { }

        public PermissionSourceNotFoundException(string message, Exception innerException)
            : base(null, message, innerException) { }

        protected PermissionSourceNotFoundException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }

    /// <summary>
    /// PermissionFileSource throws this from IsEmpty and checkAccess when no stream is held.
    /// </summary>
    [Serializable]
    public class PermissionSourceNotOpenedException : PermissionSourceException
    {
        public PermissionSourceNotOpenedException(string permSrcPath)
            : base(permSrcPath, "PermissionSourceNotOpenedException")
        {
        }

        public PermissionSourceNotOpenedException(string permSrcPath, string errMsg)
            : base(permSrcPath, errMsg)
        {
        }

		public PermissionSourceNotOpenedException() { }

        public PermissionSourceNotOpenedException(string message, Exception innerException)
            : base(null, message, innerException) { }

        protected PermissionSourceNotOpenedException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }

    /// <summary>
    /// PermissionFileSource wraps a failed stream open in this, keeping only the original message
    /// and not the original exception.
    /// </summary>
    [Serializable]
    public class PermissionSourceOpenFailedException : PermissionSourceException
    {
        public PermissionSourceOpenFailedException(string permSrcPath)
            : base(permSrcPath, "PermissionSourceOpenFailedException")
        {
        }

        public PermissionSourceOpenFailedException(string permSrcPath, string errMsg)
            : base(permSrcPath, errMsg)
        {
        }

		public PermissionSourceOpenFailedException() { }

        public PermissionSourceOpenFailedException(string message, Exception innerException)
            : base(null, message, innerException) { }

        protected PermissionSourceOpenFailedException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }

    /// <summary>
    /// PermissionFileSource's checkAccess throws this when write access is requested on a source
    /// opened read-only.
    /// </summary>
    [Serializable]
    public class PermissionSourceOutOfLockException : PermissionSourceException
    {
        public PermissionSourceOutOfLockException(string permSrcPath)
            : base(permSrcPath, "PermissionSourceOutOfLockException")
        {
        }

        public PermissionSourceOutOfLockException(string permSrcPath, string errMsg)
            : base(permSrcPath, errMsg)
        {
        }

		public PermissionSourceOutOfLockException() { }

        public PermissionSourceOutOfLockException(string message, Exception innerException)
            : base(null, message, innerException) { }

        protected PermissionSourceOutOfLockException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }

    /// <summary>
    /// Internal, so code outside the assembly can catch it only as PermissionSourceException; the
    /// path overload takes its message from the inner exception, which therefore must not be null.
    /// </summary>
    [Serializable]
    internal class PermissionSourceReadFailedException : PermissionSourceException
    {
        public PermissionSourceReadFailedException(string permSrcPath, Exception innerException)
            : base(permSrcPath, innerException) { }

        public PermissionSourceReadFailedException() { }

        public PermissionSourceReadFailedException(string message) : base(message) { }

        protected PermissionSourceReadFailedException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }

    /// <summary>
    /// Internal like the read variant; the path overload likewise copies the inner exception's
    /// message and needs a non-null inner exception.
    /// </summary>
    [Serializable]
    internal class PermissionSourceWriteFailedException : PermissionSourceException
    {
        public PermissionSourceWriteFailedException(string permSrcPath, Exception innerException)
            : base(permSrcPath, innerException) { }

        public PermissionSourceWriteFailedException() { }

        public PermissionSourceWriteFailedException(string message) : base(message) { }

        protected PermissionSourceWriteFailedException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
