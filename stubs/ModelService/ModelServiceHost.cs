// Stand-in for the model storage service: hosts LocalModelService on 127.0.0.1 under the relative
// address that part 029's ProxyManager builds ("/ModelService2015/ModelService.svc/" + binding name),
// one endpoint for each of 029's HTTP client bindings.
using System;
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
            host = new ServiceHost(Service, new Uri("http://" + Node + "/ModelService2015/ModelService.svc/"));
            var security = new BaseProxySecurityHelper();
            foreach (IClientBinding binding in new[] { BasicHttpBufferBinding.Binding, BasicHttpStreamBinding.Binding,
                BasicHttpFastBinding.Binding, BasicHttpLongRunningBufferBinding.Binding })
            {
                host.AddServiceEndpoint(typeof(IModelService), binding.GetBinding(security), binding.BindingName);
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
