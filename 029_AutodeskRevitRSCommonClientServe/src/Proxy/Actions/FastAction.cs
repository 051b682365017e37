using Autodesk.Revit.RS.Common.ClientServer.Proxy.Bindings;

namespace Autodesk.Revit.RS.Common.ClientServer.Proxy.Actions
{

    public class FastAction : BaseClientAction
    {
        #region Constructor

        private FastAction(string targetNode)
        {
            nodes.Add(NodeType.TargetNode, targetNode);
            ActionName = "FastAction";
            Scheme = "net.tcp://";
            ClientBinding = TcpFastBinding.Binding;
            // Note: this binding does not use TCP security so 
            // the "Secure" flag is left false.
        }

        public static IClientAction GetAction(string targetNode, bool secureFlag = false)
        {
            return new FastAction(targetNode);
        }
        #endregion

    }
}
