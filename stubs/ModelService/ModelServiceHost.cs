// Stand-in for the model storage service: hosts LocalModelService on 127.0.0.1, each service contract it
// implements under the relative address that part 029's ProxyManager builds (for IModelService
// "/ModelService2015/ModelService.svc/" + binding name), one endpoint for each of 029's HTTP client bindings.
// Each request it receives is counted in the service's statistics.
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using Autodesk.Revit.RS.Common.ClientServer.Proxy;
using Autodesk.Revit.RS.Common.ClientServer.Proxy.Bindings;
using Autodesk.Revit.RS.Common.ClientServer.ServiceContract.Model;

namespace LocalModelServer
{
    public sealed class ModelServiceHost : IDisposable
    {
        private readonly ServiceHost host;

        public ModelServiceHost(string storeFolder, int port)
        {
            Service = new LocalModelService(storeFolder);
            Node = "127.0.0.1:" + port;
            host = new ServiceHost(Service);
            var security = new BaseProxySecurityHelper();
            // every service contract that LocalModelService implements, at the address ProxyManager gives it
            foreach (Type contract in typeof(LocalModelService).GetInterfaces().Where(i => i.IsDefined(typeof(ServiceContractAttribute), false)))
            {
                string name = contract.Name.Substring(1);
                foreach (IClientBinding binding in new[] { BasicHttpBufferBinding.Binding, BasicHttpStreamBinding.Binding,
                    BasicHttpFastBinding.Binding, BasicHttpLongRunningBufferBinding.Binding })
                {
                    host.AddServiceEndpoint(contract, binding.GetBinding(security),
                        new Uri("http://" + Node + "/" + name + "2015/" + name + ".svc/" + binding.BindingName));
                }
            }
            host.Description.Behaviors.Add(new CallCounter(Service));
            host.Open();
        }

        /// <summary>The node ("host:port") that clients name to reach this service.</summary>
        public string Node { get; private set; }

        public LocalModelService Service { get; private set; }

        public void Dispose()
        {
            try { host.Close(); } catch (CommunicationException) { host.Abort(); } catch (TimeoutException) { host.Abort(); }
        }

        /// <summary>Hands the action of each request the host receives to the service's statistics.</summary>
        private sealed class CallCounter : IServiceBehavior, IDispatchMessageInspector
        {
            private readonly LocalModelService service;

            public CallCounter(LocalModelService service)
            {
                this.service = service;
            }

            public void ApplyDispatchBehavior(ServiceDescription description, ServiceHostBase serviceHost)
            {
                foreach (ChannelDispatcher channel in serviceHost.ChannelDispatchers)
                {
                    foreach (EndpointDispatcher endpoint in channel.Endpoints)
                    {
                        endpoint.DispatchRuntime.MessageInspectors.Add(this);
                    }
                }
            }

            public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
            {
                service.Served(request.Headers.Action);
                return null;
            }

            public void AddBindingParameters(ServiceDescription description, ServiceHostBase serviceHost, Collection<ServiceEndpoint> endpoints, BindingParameterCollection parameters) { }
            public void Validate(ServiceDescription description, ServiceHostBase serviceHost) { }
            public void BeforeSendReply(ref Message reply, object correlationState) { }
        }
    }
}
