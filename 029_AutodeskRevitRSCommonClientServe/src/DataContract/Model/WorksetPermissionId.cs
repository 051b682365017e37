using System;
using System.ServiceModel;
using System.Runtime.Serialization;

#pragma warning disable 1591

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
{
  [DataContract(Name="WorksetPermissionId", Namespace=Autodesk.Revit.RS.Common.ClientServer.DataContract.Model.Customer.NamespaceConst)]
  public class WorksetPermissionId : PermissionId, IComparable<WorksetPermissionId>
  {
     static WorksetPermissionId sInvalid = new WorksetPermissionId( GUIDValue.Invalid );

     public static WorksetPermissionId Invalid { get { return sInvalid; } }

     public static bool isValid( WorksetPermissionId worksetPermissionId )
     {
        return worksetPermissionId.GUIDValue.isValid();
     }

     public WorksetPermissionId( GUIDValue guid )
        : base( guid )
     {}

     public WorksetPermissionId( WorksetPermissionId elemId )
        : base( elemId.mGuid )
     {}

     public WorksetPermissionId()
     {}

     public void assign( WorksetPermissionId other )
     {
        GUIDValue = other.GUIDValue;
     }

    #region Implementation of IComparable<WorksetPermissionId>

     /// <summary>
    /// Compares the current object with another object of the same type.
    /// </summary>
    /// <returns>
    /// A value that indicates the relative order of the objects being compared. The return value has the following meanings: Value Meaning Less than zero This object is less than the other parameter.Zero This object is equal to other. Greater than zero This object is greater than other.
    /// </returns>
    /// <param name="other">An object to compare with this object.</param>
    public int CompareTo( WorksetPermissionId other )
    {
        if ( ReferenceEquals( other, null ) )
        {
            return 1;
        }
        return base.CompareTo( other );
    }
    #endregion // Implementation of IComparable<WorksetPermissionId>
    #region Overrides

    public override int CompareTo(PermissionId other)
    {
        if (ReferenceEquals(other, null))
        {
            return 1;
        }
        WorksetPermissionId atherAsWorksetPermissionId = other as WorksetPermissionId;
        if ( !ReferenceEquals( atherAsWorksetPermissionId, null ) )
        {
            return CompareTo( atherAsWorksetPermissionId );
        }
        return base.CompareTo(other);
    }

    public override bool Equals(object obj) 
    {
        var objAsWorksetPermissionId = obj as WorksetPermissionId;
        return !object.ReferenceEquals(objAsWorksetPermissionId, null)
            && base.Equals(objAsWorksetPermissionId)
            ;
    }
    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    public override string ToString()
    {
      return string.Format( "WorksetPermissionId({0})", base.ToString() );
    }

    public override Object Clone()
    {
        return new WorksetPermissionId( this );
    }
    #endregion // Overrides
  }
} // end of namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
#pragma warning restore 1591
