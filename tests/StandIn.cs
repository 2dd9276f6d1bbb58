/*
 * Picks a free loopback port and starts StandInServices on it, returning the running services and
 * the base URL for the caller to stop and use.
 */
using RestClients.Services;
using System.Net;
using System.Net.Sockets;

namespace RestClients.Tests
{
    /// <summary>
    /// Starts the stand-in services on a free loopback port.
    /// </summary>
    internal static class StandIn
    {
        public const string Username = "user";
        public const string Password = "secret";

        public static StandInServices Start(out string baseUrl)
        {
            // Binding to port 0 lets the OS choose an unused port, which is read back and released
            // before the services bind it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            baseUrl = "http://127.0.0.1:" + port;
            var services = new StandInServices(baseUrl + "/", Username, Password);
            services.Start();
            return services;
        }
    }
}
