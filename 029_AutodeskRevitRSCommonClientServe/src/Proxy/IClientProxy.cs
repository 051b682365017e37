using System;
using System.ServiceModel.Channels;

namespace Autodesk.Revit.RS.Common.ClientServer.Proxy
{
    public interface IClientProxy : IDisposable
    {
        /// <summary>
        /// To manage different tcp client connection to the service by channel key. You may involve one channel key to keep your client keep its private connection.
        /// </summary>
        string ChannelKey { get; set; }

        /// <summary>
        /// Return Channel object.
        /// </summary>
        IChannel Channel { get; }

        /// <summary>
        /// The event to indicate the client proxy is faulted.
        /// </summary>
        event EventHandler FaultedClientProxy;
    }
}
