/*
 * Permission records for an element. The abstract base holds only the owner and handles its
 * serialization, ordering, equality and hashing. ElementPermissionInfo adds a grant episode, and
 * ElementPermissionInfoExt adds a grant episode and a modifier. Each subclass serializes its grant
 * episode first, then calls the base method, so reader and writer must keep the same field order.
 * The untyped CompareTo overrides use the full typed comparison only when both objects have the
 * same class; otherwise they compare owners alone.
 */
using System;
using System.Runtime.Serialization;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
{
   /// <summary>
   /// Represents the permission information for a element, workset or model.
   /// </summary>
   [DataContract( Name = "PermissionInfo", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model" )]
   public abstract class PermissionInfo : ISerializableData, IComparable<PermissionInfo>, ICloneable
   {
      /// <summary>
      /// The owner is the only state this level compares, hashes and serializes; it is protected so
      /// subclasses can read it directly in ToString.
      /// </summary>
      [DataMember( Name = "UserId" )]
      protected UserId mUserId;

      /// <summary>
      /// Each subclass keeps its own grant episode field behind this property.
      /// </summary>
      public abstract EpisodeId GrantDate { get; set; }

      public abstract object Clone();

      protected PermissionInfo( UserId owner )
      {
         this.mUserId = owner;
      }

      protected PermissionInfo( PermissionInfo permInfo ) : this( permInfo.mUserId ) { }

      /// <summary>
      /// Parameterless subclass constructors reach this through the implicit base() call, so their
      /// owner starts as UserId.Unassigned.
      /// </summary>
      protected PermissionInfo() : this( UserId.Unassigned ) { }

      /// <summary>
      /// The permission owner.
      /// </summary>
      public UserId Owner
      {
         get { return mUserId; }
         set { mUserId = value; }
      }

      /// <summary>
      /// Subclasses AND this with their own grant-episode check.
      /// </summary>
      public virtual bool isValid()
      {
         return mUserId.isValid();
      }

      /// <summary>
      /// This writes only the owner; each subclass chooses where that value sits in the stream.
      /// </summary>
      public virtual void serialize( System.IO.BinaryWriter writer )
      {
         this.mUserId.serialize( writer );
      }

      public virtual void deserialize( System.IO.BinaryReader reader )
      {
         this.mUserId.deserialize( reader );
      }

      /// <summary>
      /// A null argument returns 1, so a non-null record sorts after null.
      /// </summary>
      public virtual int CompareTo( PermissionInfo other )
      {
         if ( System.Object.ReferenceEquals( other, null ) )
         {
            return 1;
         }
         return this.mUserId.CompareTo( other.mUserId );
      }

      public override bool Equals( object obj )
      {
         PermissionInfo other = obj as PermissionInfo;
         return !object.ReferenceEquals( other, null ) && this.mUserId.Equals( other.mUserId );
      }

      /// <summary>
      /// Hashing uses only the owner, and every Equals in this file requires equal owners, so equal
      /// records always hash alike.
      /// </summary>
      public override int GetHashCode()
      {
         return this.mUserId.GetHashCode();
      }
   }

   /// <summary>
   /// Represents the permission information for a element.
   /// </summary>
   [DataContract( Name = "ElementPermissionInfo", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model" )]
   public class ElementPermissionInfo : PermissionInfo, IComparable<ElementPermissionInfo>
   {
      [DataMember( Name = "GrantDate" )]
      private EpisodeId mGrantDate;

      public ElementPermissionInfo( UserId userId, EpisodeId grantDate ) : base( userId )
      {
         this.mGrantDate = grantDate;
      }

      public ElementPermissionInfo( ElementPermissionInfo permInfo ) : base( permInfo )
      {
         this.mGrantDate = permInfo.mGrantDate;
      }

      /// <summary>
      /// The owner is Unassigned from the base constructor and the grant episode is Invalid until
      /// values are set.
      /// </summary>
      public ElementPermissionInfo()
      {
         this.mGrantDate = EpisodeId.Invalid;
      }

      public override bool isValid()
      {
         return base.isValid() && this.mGrantDate.isValid();
      }

      /// <summary>
      /// Returns a text representation of this instance.
      /// </summary>
      /// <returns>Text representation of this instance</returns>

      public override String ToString()
      {
         return String.Format( "ElementPermissionsInfo({0},{1})", this.mUserId.ToString(), this.mGrantDate.ToString() );
      }

      public override EpisodeId GrantDate
      {
         get { return this.mGrantDate; }
         set { mGrantDate = value; }
      }

      /// <summary>
      /// Stream layout is grant episode, then owner; deserialize below reads in that same order,
      /// and swapping either side misreads both fields.
      /// </summary>
      public override void serialize( System.IO.BinaryWriter writer )
      {
         this.mGrantDate.serialize( writer );
         base.serialize( writer );
      }

      public override void deserialize( System.IO.BinaryReader reader )
      {
         this.mGrantDate.deserialize( reader );
         base.deserialize( reader );
      }

      public int CompareTo( ElementPermissionInfo other )
      {
         if ( System.Object.ReferenceEquals( other, null ) )
         {
            return 1;
         }

         // Records are ordered by owner first; the grant episode only breaks ties, e.g. two
         // records for the same owner sort by episode.
         int val = base.CompareTo( other );
         if ( val != 0 )
         {
            return val;
         }
         return this.mGrantDate.CompareTo( other.GrantDate );
      }

      /// <summary>
      /// If other is an ElementPermissionInfoExt with the same owner, this returns 0 even though
      /// Equals is false.
      /// </summary>
      public override int CompareTo( PermissionInfo other )
      {
         if ( System.Object.ReferenceEquals( other, null ) )
         {
            return 1;
         }
         ElementPermissionInfo otherEpInfo = other as ElementPermissionInfo;
         if ( !object.ReferenceEquals( otherEpInfo, null ) )
            return this.CompareTo( otherEpInfo );
         else
            return base.CompareTo( other );
      }

      public override bool Equals( object obj )
      {
         ElementPermissionInfo other = obj as ElementPermissionInfo;
         // The as-cast means an ElementPermissionInfoExt with the same owner and grant episode is
         // not equal to this.
         return !object.ReferenceEquals( other, null ) && base.Equals( other ) && this.mGrantDate.Equals( other.mGrantDate );
      }

      public override int GetHashCode()
      {
         // The grant episode is left out of the hash; equal records still hash equal because
         // equality needs equal owners.
         return base.GetHashCode();
      }

      public override object Clone()
      {
         return new ElementPermissionInfo( this );
      }
   }

   /// <summary>
   /// Represents the permission information with additional details for a element.
   /// </summary>
   [DataContract( Name = "ElementPermissionInfoExt", Namespace = "http://Autodesk.Revit.RevitServer.DataContract.Model" )]
   public class ElementPermissionInfoExt : PermissionInfo, IComparable<ElementPermissionInfoExt>
   {
      [DataMember( Name = "GrantDate" )]
      private EpisodeId mGrantDate;

      /// <summary>
      /// The modifier takes part in equality, ordering and serialization but not in isValid.
      /// </summary>
      [DataMember( Name = "Modifier" )]
      private UserId mModifier;

      public ElementPermissionInfoExt( EpisodeId grantDate, UserId owner, UserId modifier ) : base( owner )
      {
         this.mGrantDate = grantDate;
         this.mModifier = modifier;
      }

      public ElementPermissionInfoExt( ElementPermissionInfoExt elemPermInfo ) : base( elemPermInfo )
      {
         this.mGrantDate = elemPermInfo.mGrantDate;
         this.mModifier = elemPermInfo.mModifier;
      }

      /// <summary>
      /// The owner comes from base() as Unassigned; the modifier is Unassigned too.
      /// </summary>
      public ElementPermissionInfoExt()
      {
         this.mGrantDate = EpisodeId.Invalid;
         this.mModifier = UserId.Unassigned;
      }

      public override EpisodeId GrantDate
      {
         get { return mGrantDate; }
         set { mGrantDate = value; }
      }

      public UserId Modifier
      {
         get { return mModifier; }
         set { mModifier = value; }
      }

      public override bool isValid()
      {
         // Validity depends on the grant episode and owner only; an Unassigned modifier does not
         // make the record invalid.
         return this.mGrantDate.isValid() && base.isValid();
      }

      /// <summary>
      /// Stream layout is grant episode, owner, modifier, so the owner sits in the middle and
      /// deserialize must follow exactly.
      /// </summary>
      public override void serialize( System.IO.BinaryWriter writer )
      {
         this.mGrantDate.serialize( writer );
         base.serialize( writer );
         this.mModifier.serialize( writer );
      }

      public override void deserialize( System.IO.BinaryReader reader )
      {
         this.mGrantDate.deserialize( reader );
         base.deserialize( reader );
         this.mModifier.deserialize( reader );
      }

      public override int CompareTo( PermissionInfo other )
      {
         if ( System.Object.ReferenceEquals( other, null ) )
         {
            return 1;
         }
         ElementPermissionInfoExt otherEpInfoExt = other as ElementPermissionInfoExt;
         if ( !object.ReferenceEquals( otherEpInfoExt, null ) )
            return this.CompareTo( otherEpInfoExt );
         else
            return base.CompareTo( other );
      }

      /// <summary>
      /// Records are ordered by three keys: owner, then grant episode, then modifier, with each key
      /// consulted only when the previous one is equal.
      /// </summary>
      public int CompareTo( ElementPermissionInfoExt otherElemPermInfo )
      {
         if ( System.Object.ReferenceEquals( otherElemPermInfo, null ) )
         {
            return 1;
         }
         int val = base.CompareTo( otherElemPermInfo );
         if ( val == 0 )
         {
            val = this.mGrantDate.CompareTo( otherElemPermInfo.mGrantDate );
            if ( val == 0 )
            {
               val = this.mModifier.CompareTo( otherElemPermInfo.mModifier );
            }
         }

         return val;
      }

      public override bool Equals( object obj )
      {
         ElementPermissionInfoExt other = obj as ElementPermissionInfoExt;
         // Equality needs the same class and all three fields equal.
         return !object.ReferenceEquals( other, null ) && base.Equals( other ) && this.mGrantDate.Equals( other.mGrantDate ) && this.mModifier.Equals( other.mModifier );
      }

      public override int GetHashCode()
      {
         return base.GetHashCode();
      }

      public override object Clone()
      {
         return new ElementPermissionInfoExt( this );
      }

      /// <summary>
      /// Returns a text representation of this instance.
      /// </summary>
      /// <returns>Text representation of this instance</returns>
      public override String ToString()
      {
         // Fields are printed in the same order they are serialized: grant episode, owner,
         // modifier.
         return String.Format( "ElementPermissionsInfoExt({0}, {1}, {2})",
            this.mGrantDate.ToString(), this.Owner.ToString(), this.mModifier.ToString() );
      }
   }
}
