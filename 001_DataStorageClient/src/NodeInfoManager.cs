/*
 * Caches, for each model identity, the server node that hosts the model together with the
 * accelerator node, and also holds a shared connection state. A single process-wide instance
 * guards both the cache and the state with one reader-writer lock. GetNodeInfo returns a cached
 * entry unless a refresh is requested. On a miss it fetches the server node list, probes a
 * suggested host first and then the other nodes until one reports the model, and caches that host
 * paired with the current accelerator. When no host is found, the number of nodes actually reached
 * decides whether a missing-model or a communication exception is thrown.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Threading;

using BRM = BasicRevitModel;
using RevitCommon = BasicRevitModel.RevitSessionCommon;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Exceptions;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.ModelAccess;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken;
using Autodesk.Revit.RS.Common.ClientServer.Helper;
using Autodesk.Revit.RS.Common.ClientServer.Proxy;
using Autodesk.Revit.RS.Common.ClientServer.ServiceContract.Model;

namespace DataStorageClient
{
    public class NodeInfoManager : INodeInfoManager, IDisposable
    {
        #region Constructor
        /// <summary>
        /// Used only to serialize creation of the singleton; cache and state access use
        /// nodeInfoStateLock instead.
        /// </summary>
        private static object lockObj = new Object();

        private NodeInfoManager()
        { }

        /// <summary>
        /// Volatile so the unlocked first read in Instance does not act on a stale or partly
        /// published reference.
        /// </summary>
        private static volatile NodeInfoManager nodeInfoManager;

        public static NodeInfoManager Instance
        {
            get
            {
                if (nodeInfoManager == null)
                {
                    lock (lockObj)
                    {
                        // Dual-check lock for performance to avoid every call locking
                        if (nodeInfoManager == null)
                        {
                            nodeInfoManager = new NodeInfoManager();
                        }
                    }
                }
                return nodeInfoManager;
            }
        }

        #endregion

        /// <summary>
        /// Writes only when the state differs, so the setter's write lock and log message happen
        /// only on a real change.
        /// </summary>
        public void setConnectionToFailback()
        {
            if (ConnectionState != ConnectionState.Failback)
            {
                ConnectionState = ConnectionState.Failback;
            }
        }

        #region Private Members
        
        /// <summary>
        /// One lock guards both nodeInfoCache and connectionState, so even reading ConnectionState
        /// waits behind cache writers.
        /// </summary>
        private ReaderWriterLockSlim nodeInfoStateLock = new ReaderWriterLockSlim();

        private Dictionary<ModelIdentity, NodeInfo> nodeInfoCache = new Dictionary<ModelIdentity, NodeInfo>();

        private ConnectionState connectionState;

        #endregion

        #region Public Members
        public ConnectionState ConnectionState
        {
            get
            {
                try
                {
                    nodeInfoStateLock.EnterReadLock();
                    return connectionState;
                }
                finally
                {
                    // Checking IsReadLockHeld keeps the finally block from throwing when
                    // EnterReadLock itself failed.
                    if (nodeInfoStateLock.IsReadLockHeld)
                        nodeInfoStateLock.ExitReadLock();
                }
            }

            set
            {
                try
                {
                    nodeInfoStateLock.EnterWriteLock();

                    connectionState = value;

                    DataStorageClientUtils.LogMessage("Setting NodeInfo context to connection state: [" + Enum.GetName(typeof(ConnectionState), value) + "]");
                }
                finally
                {
                    if (nodeInfoStateLock.IsWriteLockHeld)
                        nodeInfoStateLock.ExitWriteLock();
                }
            }
        }
        #endregion

        #region IDisposable Implementation

        /// <summary>
        /// The lock is disposed and nulled, so any member that takes it must not be called after
        /// Dispose.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (nodeInfoStateLock != null)
                {
                    nodeInfoStateLock.Dispose();
                    nodeInfoStateLock = null;
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        #endregion

        #region INodeInfoManager

        /// <summary>
        /// A null identity yields null. With bRefresh the cached entry is removed before the
        /// lookup, so a fresh probe always runs. If that probe throws, the old entry is already
        /// gone and nothing new is cached.
        /// </summary>
        public NodeInfo GetNodeInfo(ModelIdentity modelIdentity, string possibleHostNode, bool bRefresh)
        {
            if (modelIdentity == null)
                return null;

            NodeInfo nodeInfo;

            if (bRefresh)
            {
                DeleteNodeInfo(modelIdentity);
            }
            else
            {
                nodeInfo = LookupCachedNodeInfo(modelIdentity);

                if (nodeInfo != null)
                {
                    return nodeInfo;
                }
            }

            // Throws when no host is found; otherwise the result replaces any existing cache
            // entry.
            nodeInfo = FindNodeInfo(modelIdentity, possibleHostNode);

            AddNodeInfo(modelIdentity, nodeInfo);

            return nodeInfo;
        }

        /// <summary>
        /// Records a host named by the caller, paired with the current accelerator, without probing
        /// any node.
        /// </summary>
        public void AddNodeInfo(ModelIdentity modelIdentity, string hostNode)
        {
            AddNodeInfo(modelIdentity, new NodeInfo(RevitServerAcceleratorNode(), hostNode));
        }

        #endregion

        #region Private Methods

        private NodeInfo LookupCachedNodeInfo(ModelIdentity modelIdentity)
        {
            NodeInfo nodeInfo = null;

            try
            {
                nodeInfoStateLock.EnterReadLock();

                if (! nodeInfoCache.TryGetValue(modelIdentity, out nodeInfo))
                {
                    nodeInfo = null;
                }
            }
            finally
            {
                if (nodeInfoStateLock.IsReadLockHeld)
                    nodeInfoStateLock.ExitReadLock();
            }

            return nodeInfo;
        }

        private void AddNodeInfo(ModelIdentity modelIdentity, NodeInfo nodeInfo)
        {
            try
            {
                nodeInfoStateLock.EnterWriteLock();

                if (nodeInfoCache.ContainsKey(modelIdentity))
                {
                    nodeInfoCache[modelIdentity] = nodeInfo;
                }
                else
                {
                    nodeInfoCache.Add(modelIdentity, nodeInfo);
                }
            }
            finally
            {
                if (nodeInfoStateLock.IsWriteLockHeld)
                    nodeInfoStateLock.ExitWriteLock();
            }
        }

        public void DeleteNodeInfo(ModelIdentity modelIdentity)
        {
            try
            {
                nodeInfoStateLock.EnterWriteLock();

                nodeInfoCache.Remove(modelIdentity);
            }
            finally
            {
                if (nodeInfoStateLock.IsWriteLockHeld)
                    nodeInfoStateLock.ExitWriteLock();
            }
        }

        /// <summary>
        /// The NodeInfo objects are changed in place, so references already returned by GetNodeInfo
        /// also see the new accelerator. Only values change and the dictionary itself is not
        /// altered, so enumerating it here is valid.
        /// </summary>
        public void UpdateCurrentAccelerator(string currentAccelerator)
        {
            try
            {
                // Update node info so when revit libary find nodeinfo by guid it can also use the currentAccelerator

                nodeInfoStateLock.EnterWriteLock();

                foreach (var item in nodeInfoCache)
                {
                    item.Value.AcceleratorNode = currentAccelerator;
                }
            }
            finally
            {
                if (nodeInfoStateLock.IsWriteLockHeld)
                    nodeInfoStateLock.ExitWriteLock();
            }

        }

        private NodeInfo FindNodeInfo(ModelIdentity modelIdentity, string possibleHostNode)
        {
            NodeInfo nodeInfo = null;

            string acceleratorNode = RevitServerAcceleratorNode();
            string hostNode;

            // Find the revit server node that has accelerator
            bool foundAllNodes = RevitServerHostNode(modelIdentity, possibleHostNode, out hostNode);
            // Example: three nodes are listed and all three answer without the model, so the count
            // is 3 of 3 and the model is reported missing. If one node fails with a
            // ServerCommunicationException, the count is 2 of 3 and a communication error is
            // thrown instead.
            if (string.IsNullOrEmpty(hostNode))
            {
                // It is possible we did not get a node because we failed to communicate with all nodes
                // therefore if we found accelerator in all nodes, then we know it's a missing model
                if (foundAllNodes)
                {
                    throw new Exceptions.ServerModelMissingException();
                }
                else
                {
                    throw new Exceptions.ServerCommunicationException("Could not get NodeInfo for GUID: " + modelIdentity.IdentityGUID.GUID.ToString());
                }
            }

            nodeInfo = new NodeInfo(acceleratorNode, hostNode);

            return nodeInfo;
        }


        /// <summary>
        /// Returns whether every listed node was counted as contacted. It returns false, with
        /// hostNode empty, when the node list cannot be fetched.
        /// </summary>
        private bool RevitServerHostNode(ModelIdentity modelIdentity, string possibleHostNode, out string hostNode)
        {
            hostNode = string.Empty;
            ArrayList nodeList = null;

            bool success = ServerInfo.RevitServerNodes(out nodeList);
            if (!success)
            {
                return false;
            }

            int contactedNodeCount = 0;
            // The total is taken before possibleHostNode is removed, so probes of the suggested
            // node and the loop are compared against the full count. Once a host is found, the
            // remaining nodes are not probed and the result is usually false, but FindNodeInfo
            // ignores it because hostNode is set. A null list gives 0 == 0, which is true, and
            // FindNodeInfo then reports a missing model.
            int totalNodeCount = nodeList == null ? 0 : nodeList.Count;

            if(null != nodeList) 
            {
                if (! string.IsNullOrEmpty(possibleHostNode) && nodeList.Contains(possibleHostNode))
                {
                    if (ModelExistsOnNode(modelIdentity, possibleHostNode, ref contactedNodeCount))
                    {
                        hostNode = possibleHostNode;
                    }
                    
                    // Removed whether or not it held the model, so the fallback loop never probes
                    // it a second time.
                    nodeList.Remove(possibleHostNode);
                }

                if (string.IsNullOrEmpty(hostNode))
                {
                    foreach (String node in nodeList)
                    {
                        if (ModelExistsOnNode(modelIdentity, node, ref contactedNodeCount))
                        {
                            hostNode = node;
                            break;
                        }
                    }
                }
            }

            return (contactedNodeCount == totalNodeCount);
        }

        private string RevitServerAcceleratorNode()
        {
            return ServerInfo.CurrentRevitServerAccelerator();
        }

        /// <summary>
        /// A node counts as contacted when the probe returns or fails with any exception other than
        /// ServerCommunicationException. Non-host nodes count as contacted and report false. Only
        /// communication failures leave the count short.
        /// </summary>
        private bool ModelExistsOnNode(ModelIdentity modelIdentity, string node, ref int contactedNodeCount)
        {
            bool exists = false;

            try
            {
                if(DataStorageDataClient.IsHostNode(node))
                {
                    // Don't check whether the model exists if it is not a host, since we dont' want the access to
                    // be counted by the host
                    string operationGUID = "NodeInfoManager";
                    string accessDescription = "NodeInfoManager";
                    // Each probe gets its own new GUID in the last argument; the operation and
                    // description strings are fixed.
                    ServiceModelSessionToken sessionToken = new ServiceModelSessionToken(modelIdentity, operationGUID, accessDescription, string.Empty, Environment.MachineName, Guid.NewGuid().ToString());

                    exists = DataStorageDataClient.ModelExists(sessionToken, node);
                }
                
                ++contactedNodeCount;
            }
            catch (DataStorageClient.Exceptions.ServerCommunicationException)
            {
                exists = false;
            }
            catch (Exception)
            {
                exists = false;
                ++contactedNodeCount;
            }

            return exists;
        }

        #endregion
    }

    /// <summary>
    /// A mutable reference type. Cached instances are shared with callers, and
    /// UpdateCurrentAccelerator rewrites AcceleratorNode in place.
    /// </summary>
    public class NodeInfo
    {
        public string AcceleratorNode { get; set; }

        public string HostNode { get; set; }

        public NodeInfo(string acceleratorNode, string hostNode)
        {
            AcceleratorNode = acceleratorNode;
            HostNode = hostNode;
        }
    }
}
