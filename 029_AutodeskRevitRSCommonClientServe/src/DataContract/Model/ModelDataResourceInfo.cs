/*
 * Pairs a resource id with a revision number, plus a file name. The binary form, ordering,
 * equality and hash cover only the id and revision, never ResourceFileName.
 */
namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
{
   using System.Runtime.Serialization;
   using System;
   using System.IO;

   [DataContract(Name = "ModelDataResourceInfo", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model")]
   public class ModelDataResourceInfo : ISerializableData, IComparable<ModelDataResourceInfo>
   {
      /// <summary>
      /// Leaves ResourceId null. deserialize reads into the existing ResourceId, so one must be set
      /// before calling it.
      /// </summary>
      public ModelDataResourceInfo()
      {
      }

      public ModelDataResourceInfo(ModelDataResourceId resId, UInt32 revision)
      {
         ResourceId = resId;
         Revision = revision;
      }

      [DataMember(Name = "ResourceId")]
      public ModelDataResourceId ResourceId { get; private set; }

      [DataMember(Name = "Revision")]
      public UInt32 Revision { get; private set; }

      [DataMember(Name = "ResourceFileName")]
      public String ResourceFileName { get; set; }

      /// <summary>
      /// Writes the resource id and then the revision as a UInt32.
      /// </summary>
      public virtual void serialize(BinaryWriter writer)
      {
         ResourceId.serialize(writer);
         writer.Write(Revision);
      }

      public virtual void deserialize(BinaryReader reader)
      {
         ResourceId.deserialize(reader);
         Revision = reader.ReadUInt32();
      }

      /// <summary>
      /// A null other sorts before this one. Order is by resource id, then by revision.
      /// </summary>
      public virtual int CompareTo(ModelDataResourceInfo other)
      {
         // check others are not null - and says this is bigger
         if (Object.ReferenceEquals(other, null))
         {
            return 1;
         }

         int result = ResourceId.CompareTo(other.ResourceId);
         if (result == 0)
         {
            result = Revision.CompareTo(other.Revision);
         }

         return result;
      }

      public override bool Equals(object obj)
      {
         ModelDataResourceInfo rs = obj as ModelDataResourceInfo;
         if (!Object.ReferenceEquals(rs, null))
         {
            return ResourceId.Equals(rs.ResourceId) &&
               Revision.Equals(rs.Revision);
         }
         return false;
      }

      /// <summary>
      /// Hashes the resource id only, so different revisions of one resource share a hash code.
      /// </summary>
      public override int GetHashCode()
      {
         return ResourceId.GetHashCode();
      }

      public override string ToString()
      {
         return String.Format("ModelDataResourceInfo({0}, Revision={1})", ResourceId.ToString(), Revision);
      }
   }
}
