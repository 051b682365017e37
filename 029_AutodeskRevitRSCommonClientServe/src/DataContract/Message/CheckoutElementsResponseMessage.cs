using System.ServiceModel;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Message
{
    /// <summary>
    /// CheckoutElementsResponseMessage.
    /// </summary>
    [MessageContract(WrapperName = "CheckoutElementsResponseMessage", WrapperNamespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message", IsWrapped = true)]
    public class CheckoutElementsResponseMessage : PermissionsUpdatesResponseMessage
    {
        /// <summary>
        /// The status of the checkout elements request.
        /// true if the request was able to checkout some or all the elements; 
        /// false if all elements were already checked out.
        /// </summary>
        [MessageHeader(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message")]
        public bool Checkedout { get; set; }

    }
}
