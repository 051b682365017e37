/*
 * Wraps one GUIDValue as a model identity that is compared, ordered and hashed purely by that
 * GUID. There is no setter, so an instance keeps its GUID after construction. Static members give
 * a fixed marker identity, a freshly generated identity and one shared invalid identity. The ==
 * operator, Equals, GetHashCode and CompareTo all delegate to the wrapped GUID, so they agree with
 * each other.
 */
using System;
using System.Runtime.Serialization;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
{
    /// <summary>
    /// A unique identifier of a model which does not change 
    /// if the model is renamed/moved.
    /// </summary>
    [DataContract(Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model", Name = "ModelIdentity")]
    public class ModelIdentity : IComparable<ModelIdentity>
    {
        /// <summary>
        /// Private but marked DataMember, so data-contract serialization round-trips it even though
        /// nothing public can set it.
        /// </summary>
        [DataMember(Name = "IdentityGUID")]
        private GUIDValue mIdentityGUID;

        /// <summary>
        /// Starts invalid, so isValid returns false until a real GUID is supplied through another
        /// constructor.
        /// </summary>
        public ModelIdentity()
        {
            mIdentityGUID = GUIDValue.Invalid;
        }

        public ModelIdentity(GUIDValue identityGUID)
        {
            mIdentityGUID = identityGUID;
        }

        /// <summary>
        /// otherIdentity must be non-null, because its field is read directly.
        /// </summary>
        public ModelIdentity(ModelIdentity otherIdentity)
        {
            mIdentityGUID = otherIdentity.mIdentityGUID;
        }

        public GUIDValue IdentityGUID
        {
            get
            {
                return mIdentityGUID;
            }
        }

        public Boolean isValid()
        {
            return mIdentityGUID.isValid();
        }

        /// <summary>
        /// Each access builds a new instance, but every one holds the same fixed GUID, so any two
        /// compare equal with == and Equals while being different references.
        /// </summary>
        public static ModelIdentity IdentityForModelsPre2013
        {
            get
            {
                return new ModelIdentity(new GUIDValue(new Guid("FACE1111-2012-2012-2012-201220122012")));
            }
        }

        /// <summary>
        /// Every access generates a new random GUID, so two reads give identities that are not
        /// equal.
        /// </summary>
        public static ModelIdentity NewModelIdentity
        {
            get
            {
                return new ModelIdentity(new GUIDValue(Guid.NewGuid()));
            }
        }

        /// <summary>
        /// One instance is handed to every caller; sharing it works because the class offers no way
        /// to change its GUID.
        /// </summary>
        private static ModelIdentity sInvalidModelIdentity = new ModelIdentity(GUIDValue.Invalid);

        public static ModelIdentity InvalidModelIdentity
        {
            get
            {
                return sInvalidModelIdentity;
            }
        }

        public int CompareTo(ModelIdentity otherModelIdentity)
        {
            // A null argument makes this instance sort after it.
            if (Object.ReferenceEquals(otherModelIdentity, null))
            {
                return 1;
            }

            return this.mIdentityGUID.CompareTo(otherModelIdentity.mIdentityGUID);
        }

        /// <summary>
        /// The reference check runs first, so null == null is true; after that, a single null side
        /// gives false.
        /// </summary>
        public static bool operator ==(ModelIdentity modelIdentity1, ModelIdentity modelIdentity2)
        {
            if (Object.ReferenceEquals(modelIdentity1, modelIdentity2))
            {
                return true;
            }

            if (Object.ReferenceEquals(modelIdentity1, null) ||
                Object.ReferenceEquals(modelIdentity2, null))
            {
                return false;
            }

            return modelIdentity1.mIdentityGUID.Equals(modelIdentity2.mIdentityGUID);
        }

        public static bool operator !=(ModelIdentity modelIdentity1, ModelIdentity modelIdentity2)
        {
            return !(modelIdentity1 == modelIdentity2);
        }

        public override bool Equals(object obj)
        {
            ModelIdentity casted = obj as ModelIdentity;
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

        public override String ToString()
        {
            return String.Format("ModelIdentity({0})", mIdentityGUID.ToString());
        }
    }
}
