/*
 * TCP client action on the long-running buffered binding. It uses a fixed net.tcp scheme, raises
 * serializer item limits, and adds no authorization header behaviors.
 */
using System.ServiceModel;
using System.ServiceModel.Description;
using Autodesk.Revit.RS.Common.ClientServer.Proxy.Bindings;

namespace Autodesk.Revit.RS.Common.ClientServer.Proxy.Actions
{
    public class BasicLongRunningTcpAction : BaseClientAction
    {
        #region Constructor

        private BasicLongRunningTcpAction(string targetNode)
        {
            nodes.Add(NodeType.TargetNode, targetNode);
            ActionName = "BasicLongRunningAction";
            Scheme = "net.tcp://";
            ClientBinding = TcpLongRunningBufferBinding.Binding;
            // Secure is still computed from the host even though the scheme is fixed; it runs
            // last, after the target node exists.
            Secure = ShouldUseSecureCommunication();
        }

        public static IClientAction GetAction(string targetNode, bool secureFlag = false)
        {
            return new BasicLongRunningTcpAction(targetNode);
        }
        #endregion

        public override void CustomizeChannelFactory<T>(ChannelFactory<T> channelFactory)
        {
            base.CustomizeChannelFactory(channelFactory);
            // Sets the item limit of each operation's data contract serializer to int.MaxValue.
            foreach (OperationDescription op in channelFactory.Endpoint.Contract.Operations)
            {
                DataContractSerializerOperationBehavior dataContractBehavior =
                    op.Behaviors.Find<DataContractSerializerOperationBehavior>()
                    as DataContractSerializerOperationBehavior;

                if (dataContractBehavior != null)
                {
                    dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                }
            }
        }
    }
}
