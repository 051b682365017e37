/*
 * Describes one model data resource, carried both by data-contract serialization (the DataMember
 * names) and by a hand-written binary format in serialize and deserialize. The copy constructor,
 * the full constructor and Clone build a new Id from the source's type and number instead of
 * sharing the source's Id object. Ordering and hashing look at Id alone, while Equals compares
 * every field, with Name and ResourceObject compared case-insensitively under the current culture.
 * Two records can therefore share a hash and a sort position yet still be unequal.
 */
using System;
using System.Runtime.Serialization;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
{    
    [DataContract(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Model", Name = "ModelDataResource")]
    public class ModelDataResource : ISerializableData, IComparable<ModelDataResource>, ICloneable
    {
        #region Serialized members
        [DataMember(Name = "Id")]
        public ModelDataResourceId Id { get; set; }

        [DataMember(Name = "Revision")]
        public Int32 Revision { get; set; }

        [DataMember(Name = "Name")]
        public String Name { get; set; }

        [DataMember(Name = "Version")]
        public Int32 Version { get; set; }

        [DataMember(Name = "Operation")]
        public ModelDataResourceWriteAction Operation { get; set; }

        [DataMember(Name = "ResourceObject")]
        public String ResourceObject { get; set; }

        [DataMember(Name = "Size")]
        public Int64 Size { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Uses empty strings rather than nulls, so serialize, Equals and the copy constructor can
        /// dereference Name and ResourceObject without null checks.
        /// </summary>
        public ModelDataResource()
        {
            Id = new ModelDataResourceId();
            Revision = 0;
            Name = "";
            Version = 0;
            Operation = ModelDataResourceWriteAction.Add;
            ResourceObject = "";
            Size = 0;
        }

        /// <summary>
        /// id, name and resourceObject must be non-null, because their members or Clone are called
        /// directly; a null throws NullReferenceException.
        /// </summary>
        public ModelDataResource(ModelDataResourceId id, Int32 revision, String name, 
            Int32 version, ModelDataResourceWriteAction operation, String resourceObject, Int64 size)
        {
            Id = new ModelDataResourceId(id.ResourceType, id.ResourceNumber);
            Revision = revision;
            Name = (name.Clone() as String);
            Version = version;
            Operation = operation;
            ResourceObject = (resourceObject.Clone() as String);
            Size = size;
        }

        /// <summary>
        /// Copy constructor for ModelDataResource.
        /// </summary>
        /// <param name="rhs"></param>
        public ModelDataResource(ModelDataResource rhs)
        {
            Id = new ModelDataResourceId(rhs.Id.ResourceType, rhs.Id.ResourceNumber);
            Revision = rhs.Revision;
            Name = (rhs.Name.Clone() as String);
            Version = rhs.Version;
            Operation = rhs.Operation;
            ResourceObject = (rhs.ResourceObject.Clone() as String);
            Size = rhs.Size;
        }
        #endregion

        #region Serialization

        /// <summary>
        /// Writes the fields in a fixed order that deserialize reads back field for field, so both
        /// methods must change together. Strings use BinaryWriter's length-prefixed encoding and
        /// throw on null. Operation is written as a 32-bit int.
        /// </summary>
        public virtual void serialize(System.IO.BinaryWriter writer)
        {
            Id.serialize(writer);
            writer.Write(Revision);
            writer.Write(Name);
            writer.Write(Version);
            writer.Write((int)Operation);
            writer.Write(ResourceObject);
            writer.Write(Size);
        }

        /// <summary>
        /// Reads into the existing Id object instead of creating one, so Id must be non-null
        /// beforehand; the constructors guarantee this. The Operation cast accepts any integer
        /// read, including values with no named enum member.
        /// </summary>
        public virtual void deserialize(System.IO.BinaryReader reader)
        {
            Id.deserialize(reader);
            Revision = reader.ReadInt32();
            Name = reader.ReadString();
            Version = reader.ReadInt32();
            Operation = (ModelDataResourceWriteAction)reader.ReadInt32();
            ResourceObject = reader.ReadString();
            Size = reader.ReadInt64();
        }
        #endregion

        #region IComparable<ModelDataResource> Members
        /// <summary>
        /// A null argument, or one whose Id is null, makes this instance sort after it (returns 1);
        /// otherwise the order is Id.CompareTo alone.
        /// </summary>
        public virtual int CompareTo(ModelDataResource rhs)
        {
            if (rhs == null || rhs.Id == null)
            {
                return 1;
            }
            return Id.CompareTo(rhs.Id);
        }
        #endregion

        #region Equals and GetHashCode
        public override Boolean Equals(Object obj)
        {
            ModelDataResource rhs = obj as ModelDataResource;
            return (rhs != null) &&
                    Id.Equals(rhs.Id) &&
                    Revision == rhs.Revision &&
                    Name.Equals(rhs.Name, StringComparison.CurrentCultureIgnoreCase) &&
                    Version == rhs.Version &&
                    Operation == rhs.Operation &&
                    ResourceObject.Equals(rhs.ResourceObject, StringComparison.CurrentCultureIgnoreCase) &&
                    Size == rhs.Size;
        }

        /// <summary>
        /// Uses Id only, which stays consistent with Equals because any two equal records also have
        /// Ids that are equal.
        /// </summary>
        public override Int32 GetHashCode()
        {
            return Id.GetHashCode();
        }
        #endregion

        #region ICloneable Members
        public virtual object Clone()
        {
            return new ModelDataResource(this);
        }
        #endregion
    }
}
