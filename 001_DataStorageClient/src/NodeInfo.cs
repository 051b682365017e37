/*
 * Declares the connection states and the node-information lookup contract; ServerInfo answers
 * accelerator queries with the host node while the state is Failover.
 */
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;

namespace DataStorageClient
{
   public enum ConnectionState
   {
      None,
      Failover,
      Failback
   }

   // Inteface
   public interface INodeInfoManager
   {
      NodeInfo GetNodeInfo(ModelIdentity modelIdentity, string possibleHostNode, bool bRefresh);
      void AddNodeInfo(ModelIdentity modelIdentity, string hostNode);
      void DeleteNodeInfo(ModelIdentity modelIdentity);

      void UpdateCurrentAccelerator(string currentAccelerator);
   };

}
