/*
 * Wraps a GUIDValue that identifies an episode, with a text form, binary serialization, ordering
 * and equality all based on that value. The text form is the label "EpisodeGuid" followed by
 * GUIDValue's own text, which carries the label "GUID", and the string constructor strips both
 * labels in turn. Invalid is one static instance holding the empty GUID.
 */
namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
{
    using System.Runtime.Serialization;
    using System;
    using System.IO;

    /// <summary>
    /// Remark: EpisodeGuid is an identity representing a model episode. Thus, after its creation, its GUIDValue should not be changed.
    /// Therefore, its GUIDValue property has a private setter.
    /// </summary>
    [DataContract(Name = "EpisodeGuid", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model")]
    public class EpisodeGuid : ISerializableData, IComparable<EpisodeGuid>
    {
        #region ctor

        /// <summary>
        /// GUIDValue is a struct, so this leaves it holding Guid.Empty, equal to Invalid.
        /// </summary>
        public EpisodeGuid()
        {
        }

        public EpisodeGuid(GUIDValue guid)
        {
            GUIDValue = guid;
        }

        /// <summary>
        /// Expects the text that ToString produces. The first 11 characters ("EpisodeGuid") are
        /// removed here, and GUIDValue then removes "GUID" before parsing. Null or blank text
        /// throws ArgumentNullException, and text shorter than the label makes Remove throw.
        /// </summary>
        public EpisodeGuid(string episodeGuidString)
        {
            if (string.IsNullOrWhiteSpace(episodeGuidString))
                throw new ArgumentNullException("episodeGuid");
            GUIDValue = new GUIDValue(episodeGuidString.Remove(0, Label.Length));
        }

        public static EpisodeGuid Invalid
        {
            get
            {
                return sInvalid;
            }
        }

        /// <summary>
        /// Every caller of Invalid gets this one shared instance.
        /// </summary>
        private static EpisodeGuid sInvalid = new EpisodeGuid(new GUIDValue(Guid.Empty));

        #endregion

        public override string ToString()
        {
            return Label + GUIDValue.ToString();
        }

        [DataMember(Name = "GUIDValue")]
        public GUIDValue GUIDValue { get; private set; }

        #region ISerializableData members

        private const string mLabel = "EpisodeGuid";

        private static string Label
        {
            get
            {
                return mLabel;
            }
        }

        public virtual void serialize(BinaryWriter writer)
        {
            GUIDValue.serialize(writer);
        }

        /// <summary>
        /// GUIDValue is a struct property, so it is copied to a local, filled from the reader and
        /// written back. Calling deserialize on the property directly would only change a temporary
        /// copy.
        /// </summary>
        public virtual void deserialize(BinaryReader reader)
        {
            GUIDValue guid = GUIDValue;
            guid.deserialize(reader);
            GUIDValue = guid;
        }
        #endregion

        #region IComparable<EpisodeGuid> Members

        /// <summary>
        /// Delegates to GUIDValue's byte-wise ordering.
        /// </summary>
        public virtual int CompareTo(EpisodeGuid other)
        {
            // check others are not null - and says this is bigger
            if (Object.ReferenceEquals(other, null))
            {
                return 1;
            }

            return GUIDValue.CompareTo(other.GUIDValue);
        }

        #endregion

        #region Object Members

        /// <summary>
        /// Equal when the wrapped GUID values are equal. This matches GetHashCode, which hashes the
        /// same value.
        /// </summary>
        public override bool Equals(object obj)
        {
            EpisodeGuid epGuid = obj as EpisodeGuid;
            if (!Object.ReferenceEquals(epGuid, null))
            {
                return GUIDValue.Equals(epGuid.GUIDValue);
            }
            return false;
        }
        #endregion
        #region Object Members

        public override int GetHashCode()
        {
            return GUIDValue.GetHashCode();
        }
        #endregion
    }
}
