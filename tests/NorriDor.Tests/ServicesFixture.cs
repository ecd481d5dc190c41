/*
 * Starts a Server from services.xml in the test output folder on a free loopback port, then sets
 * NORRIDOR_SERVICES to its base URL so the app's calls go there. The "services" collection shares
 * one instance across all test classes in it, and Dispose stops the server.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using NorriDorServices;
using Xunit;

namespace NorriDor.Tests
{
    /// <summary>
    /// Starts the services stand-in on a free port of 127.0.0.1 and points the app at it.
    /// </summary>
    public class ServicesFixture : IDisposable
    {
        public Server Server { get; private set; }

        public ServicesFixture()
        {
            // Port 0 lets the operating system choose a free port. The probe is stopped again so
            // that Server can bind that same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Server = new Server(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "services.xml"));
            Server.Start(port);
            Environment.SetEnvironmentVariable("NORRIDOR_SERVICES", "http://127.0.0.1:" + port + "/");
        }

        public void Dispose()
        {
            Server.Stop();
        }
    }

    [CollectionDefinition("services")]
    public class ServicesCollection : ICollectionFixture<ServicesFixture>
    {
    }
}
