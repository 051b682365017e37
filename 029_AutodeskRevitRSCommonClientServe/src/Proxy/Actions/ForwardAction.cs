using System.ServiceModel;
using System.ServiceModel.Description;
using Autodesk.Revit.RS.Common.ClientServer.Proxy.Bindings;

namespace Autodesk.Revit.RS.Common.ClientServer.Proxy.Actions
{

    public class ForwardAction : BaseClientAction
    {
        #region Constructor

        private ForwardAction(string targetNode, bool secureFlag)
        {
            nodes.Add(NodeType.TargetNode, targetNode);
            ActionName = "ForwardAction";
            Scheme = "net.tcp://";
            ClientBinding = TcpStreamBinding.Binding;
            Secure = secureFlag;
        }

        public static IClientAction GetAction(string targetNode, bool secureFlag = false)
        {
            return new ForwardAction(targetNode, secureFlag);
        }
        #endregion

        // Set the address of the proxy to be the targetNode Address
        public override EndpointAddress GetEndpointAddress(string relativeAddress)
        {
            return new EndpointAddress(GetNode(NodeType.TargetNode));
        }

        /// <summary>
        /// Make any customization to the generate client channel factory
        /// </summary>
        /// <typeparam name="T">The type of the client channel being generated bu the factory</typeparam>
        /// <param name="channelFactory">The channel factory to be tweaked</param>
        public override void CustomizeChannelFactory<T>(ChannelFactory<T> channelFactory)
        {
            base.CustomizeChannelFactory(channelFactory);
            channelFactory.Endpoint.Behaviors.Add(new MustUnderstandBehavior(false));
        }
    }
}
