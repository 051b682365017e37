/*
 * Holds a model's location as a server name, a path relative to that server and a location type,
 * with value equality over those three fields. Only the three-argument constructor normalizes the
 * relative path. The copy constructor and data-contract deserialization store the path exactly as
 * given. Equals compares server and path case-insensitively under the current culture and the type
 * exactly, and GetHashCode uses only the path, so equal locations always hash alike.
 */
using System;
using System.IO;
using System.Runtime.Serialization;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
{
    /// <summary>
    /// A location of a model.
    /// </summary>
    [DataContract(Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model", Name = "ModelLocation")]
    public class ModelLocation
    {
        [DataMember(Name = "CentralServer")]
        private String mCentralServer;
        [DataMember(Name = "RelativePath")]
        private String mRelativePath;
        [DataMember(Name = "ModelLocationType")]
        private ModelLocationType mModelLocationType;

        /// <summary>
        /// Leaves both strings null and the type at its default value.
        /// </summary>
        public ModelLocation()
        {
        }

        public ModelLocation(String centralServer, String relativePath,
                             ModelLocationType type)
        {
            mCentralServer = centralServer;
            // Stored already normalized, so Equals and GetHashCode compare the cleaned form.
            mRelativePath = reconcileRelativePath(relativePath);
            mModelLocationType = type;
        }

        public ModelLocation(ModelLocation otherModelPath)
        {
            mCentralServer = otherModelPath.mCentralServer;
            mRelativePath = otherModelPath.mRelativePath;
            mModelLocationType = otherModelPath.mModelLocationType;
        }

        public String CentralServer
        {
            get
            {
                return mCentralServer;
            }
        }

        public String RelativePath
        {
            get
            {
                return mRelativePath;
            }
        }

        public ModelLocationType Type
        {
            get
            {
                return mModelLocationType;
            }
        }

        public override bool Equals(object obj)
        {
            ModelLocation casted = obj as ModelLocation;
            if (Object.ReferenceEquals(casted, null))
            {
                return false;
            }

            // String.Compare treats two nulls as equal, so two locations built by the
            // parameterless constructor compare equal.
            return (String.Compare(this.mCentralServer, casted.mCentralServer,
                        StringComparison.CurrentCultureIgnoreCase) == 0) &&
                (String.Compare(this.mRelativePath, casted.mRelativePath,
                        StringComparison.CurrentCultureIgnoreCase) == 0) &&
                (this.mModelLocationType == casted.mModelLocationType);
        }

        public override int GetHashCode()
        {
            // Hashing only the path with the same comparison rules as Equals keeps equal locations
            // in the same bucket.
            return StringComparer.CurrentCultureIgnoreCase.GetHashCode(mRelativePath);
        }

        public override String ToString()
        {
            return String.Format("ModelLocation({0}:{1})", mCentralServer, mRelativePath);
        }

        /// <summary>
        /// Replaces every alternate separator with the platform separator, then strips all leading
        /// separators. For example, on Windows "/Proj/A/model" becomes "Proj\A\model". Null or
        /// empty input becomes String.Empty.
        /// </summary>
        private String reconcileRelativePath(String relativePath)
        {
            if (String.IsNullOrEmpty(relativePath))
            {
                return String.Empty;
            }

            return relativePath.Replace(Path.AltDirectorySeparatorChar,
                                        Path.DirectorySeparatorChar).
                                TrimStart(Path.DirectorySeparatorChar);
        }
    }
}
