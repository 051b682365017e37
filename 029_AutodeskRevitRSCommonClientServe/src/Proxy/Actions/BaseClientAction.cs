using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Autodesk.Revit.RS.Common.ClientServer.Helper.Utils;
using Autodesk.Revit.RS.Common.ClientServer.Proxy.Bindings;
using System.Configuration;

namespace Autodesk.Revit.RS.Common.ClientServer.Proxy.Actions
{
    /// <summary>
    /// This class provides a skeleton implementation of IClientAction interface,
    /// to minimize the effort to implement the different client actions.
    /// </summary>
    public class BaseClientAction : IClientAction
    {
        #region Enums

        /// <summary>
        /// The different nodes that could be used in a client action
        /// </summary>
        public enum NodeType
        {
            TargetNode,			// The target server
            ViaNode             // Another server that is not the target. Ex Auth Server
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether secure communication should be used.
        /// </summary>
        protected bool Secure { get; set; }

        private string actionName = string.Empty;
        public string ActionName
        {
            get { return actionName; }
            protected set { actionName = value; }
        }

        private string scheme = string.Empty;
        /// <summary>
        /// Get the scheme for the boundery uri (tcp, http, etc.).
        /// Set in the constructors of the derived classes.
        /// </summary>
        public string Scheme
        {
            get { return scheme; }
            protected set { scheme = value; }
        }

        private IClientBinding clientBinding;
        /// <summary>
        /// Contains a client binding object for the boundary uri.
        /// Set in the constructors of the derived classes.
        /// </summary>
        public IClientBinding ClientBinding
        {
            get { return clientBinding; }
            protected set { clientBinding = value; }
        }
        #endregion

        #region Members

        /// <summary>
        /// Contains the different nodes of the client action
        /// </summary>
        protected Dictionary<NodeType, string> nodes = new Dictionary<NodeType, string>();

        /// <summary>
        /// Get a node for the client action
        /// </summary>
        /// <param name="nodeType">the type of the node requested</param>
        /// <returns>The address of the nodeType with the scheme</returns>
        public string GetNode(NodeType nodeType)
        {
            return nodes[nodeType];
        }

        /// <summary>
        /// Check whether the action has a Via node
        /// </summary>
        public bool HasViaNode()
        {
            return nodes.ContainsKey(NodeType.ViaNode);
        }

        /// <summary>
        /// Check whether the target node is a cloud host
        /// </summary>
        /// <returns>True if the target node is a known cloud host, False otherwise.</returns>
        public bool IsHostInCloud()
        {
            string targetNode = GetNode(NodeType.TargetNode);

            return (HostIsAmazonAws(targetNode)
                || HostIsSkyscraper(targetNode)
                || HostIsSkyscraperDev(targetNode)
                || HostIsSkyscraperProdStaging(targetNode)
                || HostIsSkyscraperNightly(targetNode)
                || HostIsSkyscraperOndemand(targetNode)
                || HostIsSkyscraperOpenHouse(targetNode));
        }

        /// <summary>
        /// Check if the client must use secure communication (SSL).
        /// </summary>
        /// <returns>True if the host is one of the secure cloud hosts, False otherwise.</returns>
        public bool ShouldUseSecureCommunication()
        {
            string targetNode = GetNode(NodeType.TargetNode);

            return (HostIsSkyscraper(targetNode)
                || HostIsSkyscraperProdStaging(targetNode)
                || HostIsSkyscraperDev(targetNode)
                || HostIsSkyscraperNightly(targetNode)
                || HostIsSkyscraperOpenHouse(targetNode));
        }

        /// <summary>
        /// Return the end point address for the binding and the scheme of the connection
        /// </summary>
        /// <returns>The end point address to use when creating the channel</returns>
        public virtual EndpointAddress GetEndpointAddress(string relativeAddress)
        {
            string targetNode = GetNode(NodeType.TargetNode);

            if (Scheme == "net.tcp://" && IsHostInCloud())
            {
                string port = GetModelServicePort(targetNode);
                targetNode += ":" + port;
            }
            Uri endpointUri = new Uri(SharedUtils.isPrimaryIPv6Address(targetNode) ? Scheme + "[" + targetNode + "]" + relativeAddress + ClientBinding.BindingName : Scheme + targetNode + relativeAddress + ClientBinding.BindingName);
            return new EndpointAddress(endpointUri);
        }

        /// <summary>
        /// Make any customization to the generate client channel factory
        /// </summary>
        /// <typeparam name="T">The type of the client channel being generated bu the factory</typeparam>
        /// <param name="channelFactory">The channel factory to be tweaked</param>
        public virtual void CustomizeChannelFactory<T>(ChannelFactory<T> channelFactory)
        {
            // No customizations to make, just lets the Factory use what it has
        }

        /// <summary>
        /// Creates the required security helper for this action.
        /// </summary>
        /// <returns>A security helper object.</returns>
        public IProxySecurityHelper CreateSecurityHelper()
        {
            if (!ShouldUseSecureCommunication())
            {
                IProxySecurityHelper securityHelper = new BaseProxySecurityHelper();
                return securityHelper;
            }

            return new SecureProxySecurityHelper();
        }

        #endregion

        #region Utils
        private bool HostIsAmazonAws(string host)
        {
            return (-1 != host.IndexOf("amazonaws", StringComparison.CurrentCultureIgnoreCase));
        }

        private bool HostIsSkyscraper(string host)
        {
            return host.ToLower()
                .Contains("prod.cloudhost.example");
        }

        private bool HostIsSkyscraperDev(string host)
        {
            return host.ToLower()
                .Contains("dev.cloudhost.example");
        }

        private bool HostIsSkyscraperNightly(string host)
        {
            return host.ToLower()
                .Contains("nightly.cloudhost.example");
        }

        private bool HostIsSkyscraperOndemand(string host)
        {
            return host.ToLower()
                .Contains("ondemand.cloudhost.example");
        }

        private bool HostIsSkyscraperOpenHouse(string host)
        {
            return host.ToLower()
                .Contains("openhouse.cloudhost.example");
        }

        private bool HostIsSkyscraperProdStaging(string host)
        {
            return host.ToLower()
                .Contains("staging.cloudhost.example");
        }

        private string GetModelServicePort(string host)
        {
            string port = "443";     // default HTTPS port

            if (HostIsSkyscraperDev(host)
                || HostIsSkyscraper(host)
                || HostIsSkyscraperNightly(host)
                || HostIsSkyscraperProdStaging(host)
                || HostIsSkyscraperOpenHouse(host))
            {
                return port;
            }

            try
            {
                string configPort = ConfigurationManager
                    .AppSettings["ModelServicePort"];
                if (null != configPort)
                {
                    port = configPort;
                }
            }
            catch (ConfigurationErrorsException)
            {
                // configuration not found or invalid; swallow and return default
            }

            return port;
        }
        #endregion

        public override string ToString()
        {
            return "Client Action = " + ActionName +
                ", Target Node = " + GetNode(NodeType.TargetNode) +
                (HasViaNode() ? ", Via Node = " + GetNode(NodeType.ViaNode) : String.Empty) +
                ", Binding Name = " + ClientBinding.BindingName;
        }

    }
}
