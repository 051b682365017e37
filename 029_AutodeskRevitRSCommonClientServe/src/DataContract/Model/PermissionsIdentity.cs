/*
 * Identifies a permission base version by a single GUIDValue that nothing outside the constructors
 * can change. Static members give a fixed marker identity and a freshly generated identity.
 * Equality, hashing and ordering all go through the GUID, and the binary form is only the GUID's
 * serialized bytes. The class does not overload ==, so == on two instances compares references,
 * not GUIDs.
 */
using System;
using System.Runtime.Serialization;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
{
    /// <summary>
    /// A unique identifier of a permission base version.
    /// </summary>
    [DataContract(Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model", Name = "PermissionsIdentity")]
    public class PermissionsIdentity : IComparable<PermissionsIdentity>, ISerializableData
    {
        [DataMember(Name = "IdentityGuid")]
        private GUIDValue mIdentityGUID;

        /// <summary>
        /// Starts with the invalid GUID.
        /// </summary>
        public PermissionsIdentity()
        {
            mIdentityGUID = GUIDValue.Invalid;
        }

        public PermissionsIdentity(GUIDValue identityGUID)
        {
            mIdentityGUID = identityGUID;
        }

        /// <summary>
        /// This is a special id that's used to mark King models 
        /// that were uploaded from 2011 clients and don't have 
        /// a valid PermissionsIdentity.
        /// </summary>
        public static PermissionsIdentity PermissionsIdentityFor2011
        {
            get
            {
                // Each access builds a new instance with the same fixed GUID, so two reads are
                // equal under Equals but never == to each other.
                return new PermissionsIdentity(new GUIDValue(new Guid("20112011-2011-2011-2011-201120112011")));
            }
        }

        public static PermissionsIdentity NewPermissionsIdentity
        {
            get
            {
                // Every access generates a new random GUID.
                return new PermissionsIdentity(new GUIDValue(Guid.NewGuid()));
            }
        }

        public GUIDValue IdentityGUID
        {
            get
            {
                return mIdentityGUID;
            }
        }

        #region IComparable<PermissionsIdentity> Members

        public int CompareTo(PermissionsIdentity otherPermsId)
        {
            // A null argument makes this instance sort after it.
            if (Object.ReferenceEquals(otherPermsId, null))
            {
                return 1;
            }

            return this.mIdentityGUID.CompareTo(otherPermsId.mIdentityGUID);
        }

        #endregion

        #region Equals and GetHashCode
        public override bool Equals(object obj)
        {
            PermissionsIdentity casted = obj as PermissionsIdentity;
            if (Object.ReferenceEquals(casted, null))
            {
                return false;
            }
            return mIdentityGUID.Equals(casted.mIdentityGUID);
        }

        public override int GetHashCode()
        {
            return mIdentityGUID.GetHashCode();
        }
        #endregion

        public override string ToString()
        {
            return String.Format("PermissionsIdentity({0})", mIdentityGUID.ToString());
        }

        #region serializable interface
        /// <summary>
        /// Virtual, so a subclass can write more after the GUID; its deserialize must then read the
        /// same extra data.
        /// </summary>
        public virtual void serialize(System.IO.BinaryWriter writer)
        {
            mIdentityGUID.serialize(writer);
        }

        public virtual void deserialize(System.IO.BinaryReader reader)
        {
            mIdentityGUID.deserialize(reader);
        }
        #endregion
    }
}
