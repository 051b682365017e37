// Stand-in for the model storage service: hosts LocalModelService on 127.0.0.1, each service contract it
// implements under the relative address that part 029's ProxyManager builds (for IModelService
// "/ModelService2015/ModelService.svc/" + binding name), one endpoint for each of 029's HTTP client bindings.
using System;
using System.Linq;
using System.ServiceModel;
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
            host.Open();
        }

        /// <summary>The node ("host:port") that clients name to reach this service.</summary>
        public string Node { get; private set; }

        public LocalModelService Service { get; private set; }

        public void Dispose()
        {
            try { host.Close(); } catch (CommunicationException) { host.Abort(); } catch (TimeoutException) { host.Abort(); }
        }
    }
}
