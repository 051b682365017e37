/*
 * TCP client action on the buffered binding, with the same fixed scheme and serializer limit
 * changes as the long-running TCP action but a different binding and action name.
 */
using System.ServiceModel;
using System.ServiceModel.Description;
using Autodesk.Revit.RS.Common.ClientServer.Proxy.Bindings;

namespace Autodesk.Revit.RS.Common.ClientServer.Proxy.Actions
{
    public class BasicTcpAction : BaseClientAction
    {
        #region Constructor

        private BasicTcpAction(string targetNode)
        {
            nodes.Add(NodeType.TargetNode, targetNode);
            ActionName = "BasicAction";
            // With a net.tcp scheme, cloud targets get a port appended by the base
            // GetEndpointAddress, while other hosts are used as given.
            Scheme = "net.tcp://";
            ClientBinding = TcpBufferBinding.Binding;
            // Derived from the host after the target node is added; the scheme does not depend on
            // it.
            Secure = ShouldUseSecureCommunication();
        }

        public static IClientAction GetAction(string targetNode)
        {
            return new BasicTcpAction(targetNode);
        }
        #endregion

        public override void CustomizeChannelFactory<T>(ChannelFactory<T> channelFactory)
        {
            base.CustomizeChannelFactory(channelFactory);
            // Operations lacking the serializer behavior are skipped; the rest accept object
            // graphs of any item count up to int.MaxValue.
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
