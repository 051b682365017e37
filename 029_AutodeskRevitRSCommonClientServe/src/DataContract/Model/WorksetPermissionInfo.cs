using System;
using System.Runtime.Serialization;
using System.ServiceModel;

#pragma warning disable 1591

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
{
  [DataContract(Name="WorksetPermissionInfo", Namespace=Autodesk.Revit.RS.Common.ClientServer.DataContract.Model.Customer.NamespaceConst)]
  public class WorksetPermissionInfo : PermissionInfo, IComparable<WorksetPermissionInfo>
  {
     public WorksetPermissionInfo( UserId owner )
        : base( owner )
     { }

     public WorksetPermissionInfo( WorksetPermissionInfo permInfo )
        : base( permInfo )
     { }

     public WorksetPermissionInfo()
     {}

     // A workset permission carries no grant date: it is never deleted from central.
     public override EpisodeId GrantDate
     {
        get { return EpisodeId.Invalid; }
        set { }
     }

    public override string ToString()
    {
       return "WorksetPermissionInfo" + mUserId.ToString();
    }

    #region Implementation of IComparable<WorksetPermissionInfo>

    /// <summary>
    /// Compares the current object with another object of the same type.
    /// </summary>
    /// <returns>
    /// A value that indicates the relative order of the objects being compared. The return value has the following meanings: Value Meaning Less than zero This object is less than the other parameter.Zero This object is equal to other. Greater than zero This object is greater than other.
    /// </returns>
    /// <param name="other">An object to compare with this object.</param>
    public int CompareTo(WorksetPermissionInfo other)
    {
        if ( ReferenceEquals( other, null ) )
        {
            return 1;
        }
        return base.CompareTo( other );
    }

    #endregion // Implementation of IComparable<WorksetPermissionInfo>

    #region Overrides

        public override int CompareTo(PermissionInfo other)
        {
            if ( ReferenceEquals( other, null ) )
            {
                return 1;
            }
            WorksetPermissionInfo atherAsWorksetPermissionInfo = other as WorksetPermissionInfo;
            if ( !ReferenceEquals( atherAsWorksetPermissionInfo, null ) )
            {
                return CompareTo( atherAsWorksetPermissionInfo );
            }
            return base.CompareTo(other);
        }

        public override bool Equals(object obj) 
        {
            var objAsWorksetPermissionInfo = obj as WorksetPermissionInfo;
            return !object.ReferenceEquals(objAsWorksetPermissionInfo, null)
                && base.Equals(objAsWorksetPermissionInfo)
                ;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override Object Clone()
        {
            return new WorksetPermissionInfo(this);        }
        #endregion // Overrides
  }
} // end of namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Model
#pragma warning restore 1591
