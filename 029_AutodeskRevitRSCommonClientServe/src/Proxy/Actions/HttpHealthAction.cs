/*
 * Health-check client action over plain http with the health binding and no channel factory
 * changes.
 */
using Autodesk.Revit.RS.Common.ClientServer.Proxy.Bindings;

namespace Autodesk.Revit.RS.Common.ClientServer.Proxy.Actions
{

    public class HttpHealthAction : BaseClientAction
    {
        #region Constructor
        private HttpHealthAction(string targetNode)
        {
            nodes.Add(NodeType.TargetNode, targetNode);
            ActionName = "HttpHealthAction";
            Scheme = "http://";
            ClientBinding = HttpHealthBinding.Binding;
            Secure = false;     // ping service always uses no security
        }

        public static IClientAction GetAction(string targetNode)
        {
            return new HttpHealthAction(targetNode);
        }
        #endregion

    }
}
