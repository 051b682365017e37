/*
 * Declares a data contract type with no data members, so a serialized ServiceFault carries only
 * its contract name and namespace.
 */
using System.Runtime.Serialization;

#pragma warning disable 1591

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.SystemFault
{
    [DataContract(Name = "ServiceFault", Namespace = Autodesk.Revit.RS.Common.ClientServer.DataContract.Model.Customer.NamespaceConst)]
    public class ServiceFault
    {
        public ServiceFault() {}
    }
}

#pragma warning restore 1591
