/*
 * HTTP client action on the long-running buffered binding. It chooses https or http from the
 * target host, lifts the serializer item limit for every operation, and adds the authorization
 * behaviors.
 */
using System.ServiceModel;
using System.ServiceModel.Description;
using Autodesk.Revit.RS.Common.ClientServer.Proxy.Bindings;

namespace Autodesk.Revit.RS.Common.ClientServer.Proxy.Actions
{
    public class BasicHttpLongRunningBufferAction : BaseClientAction
    {
        private BasicHttpLongRunningBufferAction(string targetNode)
        {
            // Must come before the security check, which looks up the target node.
            nodes.Add(NodeType.TargetNode, targetNode);
            ActionName = "BasicHttpLongRunningBufferAction";
            // Only the secure cloud host patterns known to the base class switch the scheme to
            // https.
            Secure = ShouldUseSecureCommunication();
            if (Secure)
            {
                Scheme = "https://";
            }
            else
            {
                Scheme = "http://";
            }
            ClientBinding = BasicHttpLongRunningBufferBinding.Binding;
        }

        public static IClientAction GetAction(string targetNode, bool secureFlag = false)
        {
            return new BasicHttpLongRunningBufferAction(targetNode);
        }

        public override void CustomizeChannelFactory<T>(ChannelFactory<T> channelFactory)
        {
            base.CustomizeChannelFactory(channelFactory);
            // Operations without a data contract serializer behavior are left as they are; the
            // others get an item limit of int.MaxValue.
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
            // Adds the Authorization header inspector, which sends the shared static header value,
            // plus the OAuth data parameter behavior.
            channelFactory.Endpoint.Behaviors.Add(new AuthHeaderBehavior(new AuthHeaderInserter()));
            channelFactory.Endpoint.Behaviors.Add(new OAuthDataParameterBehavior(new OAuthDataParameterInspector()));
        }
    }
}
