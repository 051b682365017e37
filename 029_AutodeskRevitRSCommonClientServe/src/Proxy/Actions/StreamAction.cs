using System.ServiceModel;
using System.ServiceModel.Description;
using Autodesk.Revit.RS.Common.ClientServer.Proxy.Bindings;

namespace Autodesk.Revit.RS.Common.ClientServer.Proxy.Actions
{
    /// <summary>
    /// Client/Server Directed communication
    /// </summary>
    public class StreamAction : BaseClientAction
    {
        /// <summary>
        /// Creates an action based on a target machine and an app pool or service
        /// </summary>
        /// <param name="targetNode">The machine name where the service will be located.</param>
        private StreamAction(string targetNode)
        {
            this.nodes.Add(BaseClientAction.NodeType.TargetNode, targetNode);

            ActionName = "StreamAction";
            Scheme = "net.tcp://";
            ClientBinding = TcpStreamBinding.Binding;

            Secure = ShouldUseSecureCommunication();
        }

        /// <summary>
        /// Return an instance of IClientAction based on the target machine, app pool or service and the
        /// current session type.
        /// </summary>
        /// <param name="targetNode">The machine name where the service will be located.</param>
        public static IClientAction GetAction(string targetNode, bool secureFlag = false)
        {
            return new StreamAction(targetNode);
        }

        /// <summary>
        /// This method will modify the behavior of the serialization to support streaming.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="channelFactory"></param>
        public override void CustomizeChannelFactory<T>(ChannelFactory<T> channelFactory)
        {
            base.CustomizeChannelFactory<T>(channelFactory);

            foreach (OperationDescription op in channelFactory.Endpoint.Contract.Operations)
            {
                DataContractSerializerOperationBehavior dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
                if (dataContractBehavior != null)
                {
                    dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                }
            }
        }
    }
}
