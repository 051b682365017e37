/*
 * Records a king element's permission id together with an element id, for data-contract use and
 * for binary serialization. Both constructors that take ids clone them, and the parameterless one
 * fills both fields with fresh defaults so deserialize has objects to read into. Ordering is by
 * permission id and then by element id, and hashing uses the permission id only.
 */
namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
{
   using System.Runtime.Serialization;
   using System;
   using System.IO;

   [DataContract(Name = "KingElementSnapshot", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model")]
   public class KingElementSnapshot : IComparable<KingElementSnapshot>, ISerializableData
   {
      /// <summary>
      /// Both ids are cloned, so the caller's objects are not shared with this snapshot.
      /// </summary>
      public KingElementSnapshot(ElementPermissionId kingElementPermId, ElementId elementId)
      {
         mElementPermId = kingElementPermId.Clone() as ElementPermissionId;
         mElementId = elementId.Clone() as ElementId;
      }

      /// <summary>
      /// For when only the king element's permission id is known. The element id is a fresh
      /// default.
      /// </summary>
      public KingElementSnapshot(ElementPermissionId kingElementPermId)
      {
         mElementPermId = kingElementPermId.Clone() as ElementPermissionId;
         mElementId = new ElementId();
      }


      public KingElementSnapshot()
      {
         mElementPermId = new ElementPermissionId();
         mElementId = new ElementId();
      }

      public ElementPermissionId KingElementPermId
      {
         get { return mElementPermId; }
      }

      public ElementId ElementId
      {
         get { return mElementId; }
      }

      [DataMember(Name = "KingElementPermId")]
      private ElementPermissionId mElementPermId;
      [DataMember(Name = "ElementId")]
      private ElementId mElementId;

      public override string ToString()
      {
         return String.Format("KingElementSnapshot({0},{1})", mElementPermId.ToString(), mElementId.ToString());
      }

      /// <summary>
      /// A null other sorts before this one. If the permission ids tie, the element ids decide.
      /// </summary>
      public int CompareTo(KingElementSnapshot other)
      {
         if (Object.ReferenceEquals(other, null))
         {
            return 1;
         }
         int result = mElementPermId.CompareTo(other.mElementPermId);
         if (result == 0)
         {
            result = mElementId.CompareTo(other.mElementId);
         }

         return result;
      }

      public override bool Equals(object obj)
      {
         KingElementSnapshot p = obj as KingElementSnapshot;
         if (!Object.ReferenceEquals(p, null))
         {
            return mElementPermId.Equals(p.mElementPermId) && mElementId.Equals(p.mElementId);
         }

         return false;
      }

      /// <summary>
      /// Hashes the permission id only. Snapshots that are equal have equal permission ids, so they
      /// still hash the same.
      /// </summary>
      public override int GetHashCode()
      {
         return mElementPermId.GetHashCode();
      }

      /// <summary>
      /// Writes the permission id and then the element id. deserialize reads them back in the same
      /// order into the existing objects.
      /// </summary>
      public void serialize(BinaryWriter writer)
      {
         mElementPermId.serialize(writer);
         mElementId.serialize(writer);  
      }

      public void deserialize(BinaryReader reader)
      {
         mElementPermId.deserialize(reader);
         mElementId.deserialize(reader);
      }
   }
}
