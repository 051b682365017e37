using System;
using System.Runtime.Serialization;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
{
   /// <summary>
   /// Identifier for a permission, consisting of a GUID.
   /// </summary>
   [DataContract( Name = "PermissionId", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model" )]
   public abstract class PermissionId : ISerializableData, IComparable<PermissionId>, ICloneable, IValidationCheck
   {
      [DataMember( Name = "Guid" )]
      protected GUIDValue mGuid;

      public abstract object Clone();

      protected PermissionId( GUIDValue guid )
      {
         this.mGuid = guid;
      }

      // The default constructor is intended to construct an invalid id, where a member's value is assigned afterwards by a separate function call.
      protected PermissionId() : this( GUIDValue.Invalid ) { }

      public GUIDValue GUIDValue
      {
         get { return mGuid; }
         set { mGuid = value; }
      }

      /// <summary>
      /// Returns a text representation of this instance.
      /// </summary>
      /// <returns>Text representation of this instance</returns>
      public override String ToString()
      {
         return "PermissionId" + mGuid.ToString();
      }

      public virtual bool isValid()
      {
         return mGuid.isValid();
      }

      public virtual void serialize( System.IO.BinaryWriter writer )
      {
         this.mGuid.serialize( writer );
      }

      public virtual void deserialize( System.IO.BinaryReader reader )
      {
         this.mGuid.deserialize( reader );
      }

      public virtual int CompareTo( PermissionId other )
      {
         if ( System.Object.ReferenceEquals( other, null ) )
         {
            return 1;
         }
         return this.mGuid.CompareTo( other.GUIDValue );
      }

      public override bool Equals( object obj )
      {
         PermissionId other = obj as PermissionId;
         return !object.ReferenceEquals( other, null ) && this.mGuid.Equals( other.mGuid );
      }

      public override int GetHashCode()
      {
         return this.mGuid.GetHashCode();
      }
   }
}
