using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;

namespace Tests
{
    // The host's part that several tests share.
    static class Host
    {
        /// <summary>Creates an add-in's start class the way the host does: by name, from its assembly.</summary>
        public static T StartClass<T>(string assemblyName, string typeName)
        {
            return (T)Activator.CreateInstance(Assembly.Load(assemblyName).GetType(typeName, true), true);
        }

        /// <summary>A loopback port that nothing listens on now.</summary>
        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
