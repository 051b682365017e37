/*
 * Holds one element's permission record together with its workset permission id and a creation
 * episode, and writes and reads these three parts with a binary writer and reader. The copy
 * constructor and Clone build a new permission record and clone the workset id, and the
 * parameterless constructor gives placeholder values for deserialize to fill. Identity is split:
 * ordering and hashing look only at the permission record, while Equals also compares the workset
 * id and creation episode. A record counts as deleted when its grant episode is the special
 * deleted-from-central episode.
 */
namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
{
   using System;
   using System.IO;
   public class ElementPermissionRecord : ISerializableData, ICloneable, IValidationCheck
   {
      /// <summary>
      /// The id and info go into a new PermissionRecord and the workset id is cloned. EpisodeId is
      /// a struct, so the creation episode is stored as a value copy.
      /// </summary>
      public ElementPermissionRecord(
         PermissionId permElemId,  // Caller maintains ownership.
         PermissionInfo permInfo,  // Caller maintains ownership.
         WorksetPermissionId worksetPermissionId, // Caller maintains ownership.
         EpisodeId creationDate // Caller maintains ownership.
         )
      {
         mPermRecord = new PermissionRecord(permElemId, permInfo);
         mWorksetPermissionId = worksetPermissionId.Clone() as WorksetPermissionId;
         mCreationDate = creationDate;
      }


      /// <summary>
      /// Builds a new PermissionRecord from the source's record and clones its workset id, so later
      /// changes to those fields on the source do not reach this copy.
      /// </summary>
      public ElementPermissionRecord(
         ElementPermissionRecord permRd)
      {
         mPermRecord = new PermissionRecord(permRd.mPermRecord);
         mWorksetPermissionId = permRd.WorksetPermissionId.Clone() as WorksetPermissionId;
         mCreationDate = permRd.mCreationDate;
      }


      /// <summary>
      /// Gives placeholder parts with an invalid creation episode (-1), for use before deserialize.
      /// </summary>
      public ElementPermissionRecord()
      {
         mPermRecord = new PermissionRecord(new ElementPermissionId(), new ElementPermissionInfoExt());
         mWorksetPermissionId = new WorksetPermissionId();
         mCreationDate = EpisodeId.Invalid;
      }

      public ElementPermissionId ElementPermissionId
      {
         get { return mPermRecord.PermElementId as ElementPermissionId; }
      }

      public WorksetPermissionId WorksetPermissionId
      {
         get { return mWorksetPermissionId; }
      }

      public PermissionRecord PermissionRecord
      {
         get { return mPermRecord; }
      }

      public EpisodeId CreationDate
      {
         get { return mCreationDate; }
      }

      /// <summary>
      /// Requires both the workset id and the permission record to be valid. The creation episode
      /// is not checked.
      /// </summary>
      public bool isValid()
      {
         return mWorksetPermissionId.isValid() && mPermRecord.isValid();
      }

      public override string ToString()
      {
         return String.Format("ElementPermissionRecord({0},{1},{2})", mPermRecord.ToString(), mWorksetPermissionId.ToString(),
             mCreationDate.asInteger());
      }

      /// <summary>
      /// Writes the record, then the workset id, then the creation episode. deserialize must read
      /// them back in this same order.
      /// </summary>
      public virtual void serialize(BinaryWriter writer)
      {
         mPermRecord.serialize(writer);
         mWorksetPermissionId.serialize(writer);
         mCreationDate.serialize(writer);
      }

      public virtual void deserialize(BinaryReader reader)
      {
         mPermRecord.deserialize(reader);
         mWorksetPermissionId.deserialize(reader);
         mCreationDate.deserialize(reader);
      }

      /// <summary>
      /// Orders only by the permission record and puts a null other after this one. Two records
      /// that differ only in workset or creation episode compare as 0.
      /// </summary>
      public int CompareTo(ElementPermissionRecord other)
      {
         if (Object.ReferenceEquals(other, null))
         {
            return 1;
         }

         return mPermRecord.CompareTo(other.mPermRecord);
      }

      public override bool Equals(object obj)
      {
         ElementPermissionRecord permRecord = obj as ElementPermissionRecord;
         if (!Object.ReferenceEquals(permRecord, null))
         {
            return mPermRecord.Equals(permRecord.mPermRecord) &&
               mWorksetPermissionId.Equals(permRecord.mWorksetPermissionId) &&
               mCreationDate.Equals(permRecord.mCreationDate);
         }
         return false;
      }

      /// <summary>
      /// Uses only the permission record, so records that Equals tells apart by workset or episode
      /// can still share a hash code.
      /// </summary>
      public override int GetHashCode()
      {
         return mPermRecord.GetHashCode();
      }

      public object Clone()
       {
           return new ElementPermissionRecord(this);
       }

      /// <summary>
      /// Compares the grant episode with the deleted marker, EpisodeId -8531.
      /// </summary>
      public bool isDeleted()
      {
         return PermissionRecord.PermInfo.GrantDate.Equals(EpisodeId.DeletedFromCentralEpisodeId);
      }

      private PermissionRecord mPermRecord;
      private WorksetPermissionId mWorksetPermissionId;
      private EpisodeId mCreationDate;
   }
}
