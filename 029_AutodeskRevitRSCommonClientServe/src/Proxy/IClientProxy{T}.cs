namespace Autodesk.Revit.RS.Common.ClientServer.Proxy
{
    /// <summary>
    /// Defines generic interface for manipulate client proxy.
    /// </summary>
    public interface IClientProxy<T> : IClientProxy
    {
        /// <summary>
        /// The proxy to WCF service.
        /// </summary>
        T Proxy { get; }
    }
}
