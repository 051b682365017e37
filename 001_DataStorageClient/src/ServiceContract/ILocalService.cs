namespace Autodesk.Revit.RS.Common.ClientServer.ServiceContract.Local
{
    using System.ServiceModel;

    /// <summary>The accelerator's service that routed proxies go through to reach the host node.</summary>
    [ServiceContract]
    public interface ILocalService
    {
    }
}
