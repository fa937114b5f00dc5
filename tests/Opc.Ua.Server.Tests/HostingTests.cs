using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Opc.Ua.Server.Hosting;

namespace Opc.Ua.Server.Tests
{
    /// <summary>
    /// The builder root a host calls registers the server and the hosted service that starts it.
    /// </summary>
    public class HostingTests
    {
        [Fact]
        public void AddOpcUaServerRegistersTheServerAndItsHostedService()
        {
            var services = new ServiceCollection();
            IOpcUaServerBuilder builder = services.AddOpcUaServer(options => options.ApplicationName = "Test");
            Assert.Same(services, builder.Services);
            Assert.Contains(services, d => d.ServiceType == typeof(StandardServer));
            Assert.Contains(services, d => d.ServiceType == typeof(IHostedService) && d.ImplementationType!.Name == "OpcUaServerHostedService");

            // A second call registers neither twice.
            services.AddOpcUaServer();
            Assert.Single(services, d => d.ServiceType == typeof(StandardServer));
            Assert.Single(services, d => d.ServiceType == typeof(IHostedService));
        }
    }
}
