/*
 * Client action for HTTP endpoints on the buffered binding. It chooses https or http from the
 * target host, raises serializer item limits, and adds the authorization behaviors.
 */
using System.ServiceModel;
using System.ServiceModel.Description;
using Autodesk.Revit.RS.Common.ClientServer.Proxy.Bindings;

namespace Autodesk.Revit.RS.Common.ClientServer.Proxy.Actions
{
    public class BasicHttpBufferAction : BaseClientAction
    {
        #region Constructor

        private BasicHttpBufferAction(string targetNode)
        {
            // The target node must be added first, because ShouldUseSecureCommunication reads it
            // through GetNode, which throws on a missing key.
            nodes.Add(NodeType.TargetNode, targetNode);
            ActionName = "BasicHttpBufferAction";
            // Secure is true only for the cloud host patterns the base class treats as secure, and
            // the scheme follows it.
            Secure = ShouldUseSecureCommunication();
            if (Secure)
            {
                Scheme = "https://";
            }
            else
            {
                Scheme = "http://";
            }
            ClientBinding = BasicHttpBufferBinding.Binding;
        }

        public static IClientAction GetAction(string targetNode)
        {
            return new BasicHttpBufferAction(targetNode);
        }
        #endregion

        public override void CustomizeChannelFactory<T>(ChannelFactory<T> channelFactory)
        {
            // Raises the item limit of each operation's data contract serializer to int.MaxValue,
            // so large object graphs are not rejected.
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
            
            // Attaches the Authorization header inspector and the OAuth data parameter behavior to
            // every channel from this factory.
            channelFactory.Endpoint.Behaviors.Add(new AuthHeaderBehavior(new AuthHeaderInserter()));
            channelFactory.Endpoint.Behaviors.Add(new OAuthDataParameterBehavior(new OAuthDataParameterInspector()));
        }
    }
}
