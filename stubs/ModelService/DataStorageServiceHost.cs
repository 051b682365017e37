// Stand-in for the model storage service: hosts the older contract IDataStorageService of part 001 beside
// ModelServiceHost, on the same node and over the same LocalModelService, under the relative address that
// 029's ProxyManager builds for it ("/DataStorageService2015/DataStorageService.svc/" + binding name).
using System;
using System.ServiceModel;
using Autodesk.Revit.RS.Common.ClientServer.Proxy;
using Autodesk.Revit.RS.Common.ClientServer.Proxy.Bindings;
using DataStorageClient;

namespace LocalModelServer
{
    public sealed class DataStorageServiceHost : IDisposable
    {
        private readonly ServiceHost host;

        public DataStorageServiceHost(ModelServiceHost modelServiceHost)
        {
            host = new ServiceHost(modelServiceHost.Service, new Uri("http://" + modelServiceHost.Node + "/DataStorageService2015/DataStorageService.svc/"));
            var security = new BaseProxySecurityHelper();
            foreach (IClientBinding binding in new[] { BasicHttpBufferBinding.Binding, BasicHttpStreamBinding.Binding,
                BasicHttpFastBinding.Binding, BasicHttpLongRunningBufferBinding.Binding })
            {
                host.AddServiceEndpoint(typeof(IDataStorageService), binding.GetBinding(security), binding.BindingName);
            }
            host.Open();
        }

        public void Dispose()
        {
            try { host.Close(); } catch (CommunicationException) { host.Abort(); } catch (TimeoutException) { host.Abort(); }
        }
    }
}
