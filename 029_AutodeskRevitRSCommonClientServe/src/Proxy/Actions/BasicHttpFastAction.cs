/*
 * HTTP client action on the fast binding. Like the buffered action, it picks https or http from
 * the target host, but it leaves serializer limits at their defaults and only adds the
 * authorization behaviors.
 */
using System.ServiceModel;
using System.ServiceModel.Description;
using Autodesk.Revit.RS.Common.ClientServer.Proxy.Bindings;

namespace Autodesk.Revit.RS.Common.ClientServer.Proxy.Actions
{
    public class BasicHttpFastAction : BaseClientAction
    {
        #region Constructor

        private BasicHttpFastAction(string targetNode)
        {
            nodes.Add(NodeType.TargetNode, targetNode);
            ActionName = "BasicHttpFastAction";
            // Secure and the scheme follow the host check in the base class, which reads the
            // target node added just above.
            Secure = ShouldUseSecureCommunication();
            if (Secure)
            {
                Scheme = "https://";
            }
            else
            {
                Scheme = "http://";
            }
            ClientBinding = BasicHttpFastBinding.Binding;
        }

        public static IClientAction GetAction(string targetNode, bool secureFlag = false)
        {
            return new BasicHttpFastAction(targetNode);
        }
        #endregion

        public override void CustomizeChannelFactory<T>(ChannelFactory<T> channelFactory)
        {
            // The base customization changes nothing, so the two added behaviors are its only
            // effect.
            base.CustomizeChannelFactory(channelFactory);
            channelFactory.Endpoint.Behaviors.Add(new AuthHeaderBehavior(new AuthHeaderInserter()));
            channelFactory.Endpoint.Behaviors.Add(new OAuthDataParameterBehavior(new OAuthDataParameterInspector()));
        }
    }
}
