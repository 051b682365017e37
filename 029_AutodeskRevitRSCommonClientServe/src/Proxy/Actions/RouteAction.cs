using System.ServiceModel;
using System.ServiceModel.Description;
using Autodesk.Revit.RS.Common.ClientServer.Proxy.Bindings;

namespace Autodesk.Revit.RS.Common.ClientServer.Proxy.Actions
{
    /// <summary>
    /// Viaroutes the action by the node being passed in 
    /// </summary>
    public class RouteAction : BaseClientAction
    {
        /// <summary>
        /// Creates an action based on a target machine and an app pool or service
        /// </summary>
        /// <param name="routerNode">The router node being used as the relay machine.</param>
        /// <param name="targetNode">The specific machine being used in the endpoint.</param>
        protected RouteAction(string routerNode, string targetNode)
        {
            this.nodes.Add(BaseClientAction.NodeType.ViaNode, routerNode);
            this.nodes.Add(BaseClientAction.NodeType.TargetNode, targetNode);

            ActionName = "RouteAction";
            Scheme = "net.tcp://";
            ClientBinding = TcpStreamBinding.Binding;

            Secure = ShouldUseSecureCommunication();
        }

        /// <summary>
        /// Return an instance of IClientAction base ont he target machine, app pool or service and the
        /// current session type.
        /// </summary>
        /// <param name="targetNode">The machine name where the service will be located.</param>
        /// <param name="routerNode">The machine or server that will route messages to the target machine.</param>
        public static RouteAction GetAction(string routerNode, string targetNode)
        {
            return new RouteAction(routerNode, targetNode);
        }
    }
}
