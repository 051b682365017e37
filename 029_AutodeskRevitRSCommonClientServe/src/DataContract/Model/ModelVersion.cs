/*
 * Pairs a VersionNumber with history-check information. Equality and hashing consider only
 * Version, so two instances with different HistoryCheckInfo still count as equal. CompareTo orders
 * by Major first and by Minor only when the Majors match. MaxModelVersion is one shared instance
 * built from Int32.MaxValue and invalid history info.
 */
using System;
using System.Runtime.Serialization;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
{
    /// <summary>
    /// A Model's version number. The model's version number is 
    /// incremented with each new model refresh.
    /// </summary>
    [DataContract(Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model", Name = "ModelVersion")]
    public class ModelVersion : IComparable<ModelVersion>
    {
        [DataMember(Name = "Version")]
        public VersionNumber Version { get; set; }

        [DataMember(Name = "HistoryCheckInfo")]
        public ModelHistoryCheckInfo HistoryCheckInfo { get; set; }

        /// <summary>
        /// Both properties have public setters, so assigning through MaxModelVersion changes the
        /// single instance every caller receives.
        /// </summary>
        private static ModelVersion sMaxModelVersion = new ModelVersion( new VersionNumber(Int32.MaxValue), new ModelHistoryCheckInfo(EpisodeGuid.Invalid, GUIDValue.Invalid));

        public static ModelVersion MaxModelVersion
        {
            get
            {
                return sMaxModelVersion;
            }
        }
        /// <summary>
        /// Fills both properties with objects rather than nulls, so ToString, Equals and CompareTo
        /// can dereference them.
        /// </summary>
        public ModelVersion()
        {
            Version = new VersionNumber() ;
            HistoryCheckInfo = new ModelHistoryCheckInfo(EpisodeGuid.Invalid, GUIDValue.Invalid);
        }

        public ModelVersion(VersionNumber version, ModelHistoryCheckInfo info)
        {
            Version = version;
            HistoryCheckInfo = info;
        }

        public override String ToString()
        {
            return String.Format("ModelVersion(Version > {0} : HistoryCheckInfo > {1})", Version, HistoryCheckInfo);
        }

        public override Int32 GetHashCode()
        {
            return Version.GetHashCode();
        }

        public override Boolean Equals(Object obj)
        {
            ModelVersion modelVersion = obj as ModelVersion;
            if (Object.ReferenceEquals(modelVersion, null))
            {
                return false;
            }
            // HistoryCheckInfo plays no part in equality.
            return Version.Equals(modelVersion.Version);
        }

        /// <summary>
        /// Compares this ModelVersion to another ModelVersion. It is used when sorting collections of ModelVersions. 
        /// </summary>
        public int CompareTo(ModelVersion other)
        {
            // A null argument makes this instance sort after it.
            if (Object.ReferenceEquals(other, null))
            {
                return 1;
            }
            // Example: Major 2 Minor 5 against Major 2 Minor 3 returns 2, while Major 1 against
            // Major 3 returns -2 whatever the Minors are.
            if (Version.Major == other.Version.Major)
            {
                return Version.Minor - other.Version.Minor;
            }
            return Version.Major - other.Version.Major;
        }
    }
}
