// Stand-in for the CAD host's external-service registry: the host (the example, the tests) registers
// the services; add-ins add their servers and pick the active one; the host asks them back.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.ExternalService
{
    public class ExternalServiceId
    {
        public ExternalServiceId(Guid guid) { Guid = guid; }
        public Guid Guid { get; }
        public override bool Equals(object obj) { return obj is ExternalServiceId other && other.Guid == Guid; }
        public override int GetHashCode() { return Guid.GetHashCode(); }
        public override string ToString() { return Guid.ToString(); }
    }

    public interface IExternalServer
    {
        Guid GetServerId();
        ExternalServiceId GetServiceId();
        string GetName();
        string GetVendorId();
        string GetDescription();
    }

    public partial class ExternalService
    {
        readonly List<IExternalServer> servers = new List<IExternalServer>();

        public ExternalService(ExternalServiceId id) { ServiceId = id; }
        public ExternalServiceId ServiceId { get; }

        public virtual void AddServer(IExternalServer server)
        {
            if (servers.Any(s => s.GetServerId() == server.GetServerId()))
                throw new ArgumentException("A server with this id is already registered.");
            servers.Add(server);
        }

        public IExternalServer GetServer(Guid serverId) { return servers.FirstOrDefault(s => s.GetServerId() == serverId); }
        public IList<Guid> GetRegisteredServerIds() { return servers.Select(s => s.GetServerId()).ToList(); }
        public IList<IExternalServer> Servers { get { return servers; } }
    }

    public partial class SingleServerService : ExternalService
    {
        Guid active;
        public SingleServerService(ExternalServiceId id) : base(id) { }

        public void SetActiveServer(Guid serverId)
        {
            // An unregistered id throws System.ArgumentException in this stub, while the host's
            // API throws its own Autodesk.Revit.Exceptions.ArgumentException, so a catch written
            // for the host's type won't catch it here.
            if (GetServer(serverId) == null)
                throw new ArgumentException("The server is not registered with this service.");
            active = serverId;
        }

        public Guid GetActiveServerId() { return active; }
        public IExternalServer GetActiveServer() { return GetServer(active); }
    }

    public partial class MultiServerService : ExternalService
    {
        public MultiServerService(ExternalServiceId id) : base(id) { }
    }

    public static class ExternalServiceRegistry
    {
        static readonly Dictionary<ExternalServiceId, ExternalService> services = new Dictionary<ExternalServiceId, ExternalService>();

        /// <summary>The host's part: makes a service known (an existing one with the same id is replaced).</summary>
        public static T RegisterService<T>(T service) where T : ExternalService
        {
            services[service.ServiceId] = service;
            return service;
        }

        public static ExternalService GetService(ExternalServiceId serviceId)
        {
            ExternalService service;
            return services.TryGetValue(serviceId, out service) ? service : null;
        }
    }

    /// <summary>The host's built-in service ids; each part's file adds the ids it names.</summary>
    public static partial class ExternalServices
    {
        public static partial class BuiltInExternalServices
        {
        }
    }
}
