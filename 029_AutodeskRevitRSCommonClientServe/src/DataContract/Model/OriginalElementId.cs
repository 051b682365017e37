/*
 * A value-type wrapper around an integer element id. It can be read back as an int, and it reports
 * itself valid when the id is zero or more. It serializes in binary as a single Int32. Equality,
 * hashing and ordering all use that integer directly.
 */
using System;
using System.Runtime.Serialization;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
{
    /// <summary>
    /// A Revit element id in a King Model.
    /// </summary>
    [DataContract(Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model", Name = "OriginalElementId")]
    public struct OriginalElementId : ISerializableData, IComparable<OriginalElementId>
    {
        [DataMember(Name = "Id")]
        private Int32 mId;

        /// <summary>
        /// Any id below firstId is invalid, so -5 fails isValid just as -1 does.
        /// </summary>
        public const int invalidId = -1;   // Internal invalid id value.
        public const int firstId = 0;      // Internal first allowed id value.

        public OriginalElementId(int id)
        {
            this.mId = id;
        }

        /// <summary>
        /// default(OriginalElementId) holds 0, which isValid reports as valid, so the invalid state
        /// has to come from Invalid and not from default.
        /// </summary>
        private static OriginalElementId sInvalid = new OriginalElementId(invalidId);

        public static OriginalElementId Invalid
        {
            get
            {
                return sInvalid;
            }
        }

        public int asInteger()
        {
            return this.mId;
        }

        public Boolean isValid()
        {
            return this.mId >= firstId;
        }

        public override String ToString()
        {
            // Yields text such as "OriginalElementId42", with no separator before the number.
            return String.Format("OriginalElementId" + this.mId.ToString());
        }

        #region serializable implementation
        public void serialize(System.IO.BinaryWriter writer)
        {
            writer.Write(this.mId);
        }

        /// <summary>
        /// As this is a struct, deserialize changes only the variable it is called on; calling it
        /// on a copy, such as a value read from a collection, leaves the stored value unchanged.
        /// </summary>
        public void deserialize(System.IO.BinaryReader reader)
        {
            this.mId = reader.ReadInt32();
        }
        #endregion

        #region Equals, GetHashCode methods
        public override bool Equals(Object obj)
        {
            if (obj is OriginalElementId)
            {
                OriginalElementId casted = (OriginalElementId)obj;
                if (Object.ReferenceEquals(casted, null))
                {
                    return false;
                }
                return mId.Equals(casted.mId);
            }
            return false;
        }

        public override Int32 GetHashCode()
        {
            // The hash is the id value itself, so equal ids always hash alike.
            return mId;
        }
        #endregion
        #region IComparable<OriginalElementId> members
        public Int32 CompareTo(OriginalElementId other)
        {
            if (Object.ReferenceEquals(other, null))
            {
                return 1;
            }
            // The difference gives the order; for example, 7 against 3 returns 4 and 3 against 7
            // returns -4.
            return this.mId - other.mId;
        }
        #endregion
    }
}
