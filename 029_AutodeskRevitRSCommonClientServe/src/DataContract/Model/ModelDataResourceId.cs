/*
 * Identifies a model data resource by a resource type and a 32-bit number, for data contracts and
 * for binary serialization. Ordering is by type and then by number. Equality, the == and !=
 * operators and the hash all use both parts. Non-element resources are made with number 0 through
 * the factory method, which rejects the element-stream type.
 */
namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
{
   using System.Runtime.Serialization;
   using System;
   using System.IO;

   [DataContract(Name = "ModelDataResourceId", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model")]
   public class ModelDataResourceId : ISerializableData, IComparable<ModelDataResourceId>
   {
      /// <summary>
      /// Leaves the type at its zero value and the number at 0. This is the starting point for
      /// deserialize.
      /// </summary>
      public ModelDataResourceId()
      {
      }

      public ModelDataResourceId(ModelDataResourceType type, UInt32 number)
      {
         ResourceType = type;
         ResourceNumber = number;
      }

      [DataMember(Name = "ResourceType")]
      public ModelDataResourceType ResourceType { get; private set; }

      [DataMember(Name = "ResourceNumber")]
      public UInt32 ResourceNumber { get; private set; }

      /// <summary>
      /// The type is written as an Int32 and the number as a UInt32, which is the order deserialize
      /// reads them in.
      /// </summary>
      public virtual void serialize(BinaryWriter writer)
      {
         writer.Write((Int32)ResourceType);
         writer.Write(ResourceNumber);
      }

      public virtual void deserialize(BinaryReader reader)
      {
         ResourceType = (ModelDataResourceType)reader.ReadInt32();
         ResourceNumber = reader.ReadUInt32();
      }

      /// <summary>
      /// A null other sorts before this one. Types are compared by their underlying values, and the
      /// number breaks ties.
      /// </summary>
      public virtual int CompareTo(ModelDataResourceId other)
      {
         // check others are not null - and says this is bigger
         if (Object.ReferenceEquals(other, null))
         {
            return 1;
         }

         int result = ResourceType.CompareTo(other.ResourceType);
         if (result == 0)
         {
            result = ResourceNumber.CompareTo(other.ResourceNumber);
         }

         return result;
      }

      public override bool Equals(object obj)
      {
         ModelDataResourceId rs = obj as ModelDataResourceId;
         if (!Object.ReferenceEquals(rs, null))
         {
            return ResourceType.Equals(rs.ResourceType) &&
               ResourceNumber.Equals(rs.ResourceNumber);
         }
         return false;
      }

      /// <summary>
      /// For example, type value 2 with number 5 gives 2 * 99 + 5 = 203. In an unchecked context,
      /// numbers above Int32.MaxValue become negative when cast.
      /// </summary>
      public override int GetHashCode()
      {
         return ((Int32)ResourceType) * 99 + (Int32)ResourceNumber;
      }

      public override string ToString()
      {
         return String.Format("ModelResourceId(type={0}, number={1})", ResourceType.ToString(), ResourceNumber);
      }

      #region Equality operators

      /// <summary>
      /// Two null references are equal, and null never equals a non-null id. Otherwise the result
      /// is the same as Equals.
      /// </summary>
      public static bool operator ==(ModelDataResourceId resId1, ModelDataResourceId resId2)
      {
         if (Object.ReferenceEquals(resId1, resId2))
            return true;

         // Now we know they are not both 'null' (since that would occur in the above check).
         // Hence it is safe to check if one is 'null' to avoid any null references.
         if (Object.ReferenceEquals(resId1, null) || Object.ReferenceEquals(resId2, null))
            return false;

         // Otherwise perform implementation specific equality check.
         return resId1.Equals((ModelDataResourceId)resId2);
      }


      public static bool operator !=(ModelDataResourceId resId1, ModelDataResourceId resId2)
      {
         return !(resId1 == resId2);
      }


      #endregion

      /// <summary>
      /// Non-element resources always use number 0. ElementStream is refused with an
      /// ArgumentException because it is an element resource.
      /// </summary>
      public static ModelDataResourceId CreateNonElementResourceId(ModelDataResourceType type)
      {
         if (ModelDataResourceType.ElementStream == type)
         {
            throw new ArgumentException(String.Format("{0} = {1} is not a non-element resource.", type.GetType().Name, type.ToString()));
         }

         return new ModelDataResourceId(type, 0);
      }

   }
}
