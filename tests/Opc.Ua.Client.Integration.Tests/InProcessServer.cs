using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Opc.Ua.Server;
using Opc.Ua.Server.Hosting;

namespace Opc.Ua.Client.Integration.Tests
{
    /// <summary>
    /// A server built with the server's own builder and served over opc.tcp on a free port of
    /// this machine, and the client sessions connected to it.
    /// </summary>
    internal sealed class InProcessServer : IAsyncDisposable
    {
        private readonly ServiceProvider m_provider;
        private readonly List<IHostedService> m_hosted;

        private InProcessServer(ServiceProvider provider)
        {
            m_provider = provider;
            m_hosted = [.. provider.GetServices<IHostedService>()];
        }

        /// <summary>The running server.</summary>
        public StandardServer Server => m_provider.GetRequiredService<StandardServer>();

        /// <summary>The opc.tcp URL the server listens on.</summary>
        public string Url => Server.TransportListeners[0].EndpointUrl.ToString();

        /// <summary>
        /// Builds and starts a server with the features the callback adds to its builder.
        /// </summary>
        public static async Task<InProcessServer> StartAsync(Action<IOpcUaServerBuilder>? configure = null)
        {
            var services = new ServiceCollection();
            services.AddSingleton<ITelemetryContext>(TelemetryContext.Null);
            services.AddSingleton(new ApplicationConfiguration
            {
                ApplicationName = "Client integration tests server",
                ApplicationUri = "urn:localhost:client-integration-tests:server",
                ApplicationType = ApplicationType.Server,
                ServerConfiguration = new ServerConfiguration
                {
                    BaseAddresses = ["opc.tcp://localhost:0"],
                    UserTokenPolicies = [new UserTokenPolicy { TokenType = UserTokenType.Anonymous, PolicyId = "Anonymous" }]
                }
            });
            IOpcUaServerBuilder builder = services.AddOpcUaServer().AddOpcTcpTransport();
            configure?.Invoke(builder);
            var server = new InProcessServer(services.BuildServiceProvider());
            foreach (IHostedService hosted in server.m_hosted)
            {
                await hosted.StartAsync(CancellationToken.None);
            }
            return server;
        }

        /// <summary>
        /// Opens an unsecured session over opc.tcp with the client's session factory.
        /// </summary>
        public async Task<Session> ConnectAsync()
        {
            var configuration = new ApplicationConfiguration
            {
                ApplicationName = "Client integration tests",
                ApplicationUri = "urn:localhost:client-integration-tests",
                ApplicationType = ApplicationType.Client,
                SecurityConfiguration = new SecurityConfiguration()
            };
            ISession session = await new DefaultSessionFactory(TelemetryContext.Null).CreateAsync(
                configuration,
                new ConfiguredEndpoint(null, new EndpointDescription
                {
                    EndpointUrl = Url,
                    SecurityMode = MessageSecurityMode.None,
                    SecurityPolicyUri = SecurityPolicies.None
                }),
                false,
                false,
                "Client integration tests",
                60000,
                null,
                default);
            return (Session)session;
        }

        /// <summary>
        /// Creates a subscription of the session that publishes every 100 ms, with the item.
        /// </summary>
        public static async Task<Subscription> SubscribeAsync(Session session, MonitoredItem item)
        {
            var subscription = new Subscription { PublishingInterval = 100, KeepAliveCount = 2 };
            session.AddSubscription(subscription);
            await subscription.CreateAsync();
            subscription.AddItem(item);
            await subscription.ApplyChangesAsync();
            Assert.True(item.Created, item.Error.ToString());
            return subscription;
        }

        /// <summary>
        /// Reports a base event with the message Pumped from the server.
        /// </summary>
        public void ReportEvent()
        {
            IServerInternal internals = Server.CurrentInstance;
            var reported = new BaseEventState(null);
            reported.Initialize(internals.DefaultSystemContext, null, EventSeverity.Medium, new LocalizedText("Pumped"));
            internals.ReportEvent(internals.DefaultSystemContext, reported);
        }

        /// <summary>
        /// Waits up to five seconds for a condition.
        /// </summary>
        public static async Task WaitForAsync(Func<bool> condition)
        {
            for (int ii = 0; ii < 100 && !condition(); ii++)
            {
                await Task.Delay(50);
            }
            Assert.True(condition());
        }

        /// <inheritdoc/>
        public async ValueTask DisposeAsync()
        {
            foreach (IHostedService hosted in m_hosted)
            {
                await hosted.StopAsync(CancellationToken.None);
            }
            await m_provider.DisposeAsync();
        }
    }
}
