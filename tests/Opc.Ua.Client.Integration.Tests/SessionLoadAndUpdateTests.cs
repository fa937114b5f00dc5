/*
 * Covers two ways a session can be set up from elsewhere. In the first test, a session's
 * configuration and subscriptions are saved to memory streams, the configuration is loaded back
 * and compared, and the subscriptions are loaded into a second session, which must then receive
 * notifications. In the second test, a session is created over the Web API channel with the
 * endpoint updated before connecting. The HTTPS host and certificate helpers come from
 * WebApiTests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;

namespace Opc.Ua.Client.Integration.Tests
{
    /// <summary>
    /// A saved session and its subscriptions load back into a new session, and
    /// a Web API endpoint is read from the server before the session connects.
    /// </summary>
    public class SessionLoadAndUpdateTests
    {
        [Fact]
        public async Task SavedSubscriptionLoadsIntoANewSessionAndDelivers()
        {
            await using InProcessServer server = await InProcessServer.StartAsync();
            await using Session first = await server.ConnectAsync();
            // One data item on the server state gives the saved subscription something to restore
            // and deliver.
            Subscription subscription = await InProcessServer.SubscribeAsync(
                first, new MonitoredItem { StartNodeId = VariableIds.Server_ServerStatus_State, AttributeId = Attributes.Value });

            using var saved = new MemoryStream();
            // The configuration and the subscriptions are written to separate streams and read
            // back separately.
            SessionConfiguration configuration = first.SaveSessionConfiguration(saved);
            using var subscriptions = new MemoryStream();
            first.SaveSubscriptions(subscriptions);
            // Both streams are rewound after writing; without this the loaders would start at the
            // end and read nothing.
            saved.Position = 0;
            subscriptions.Position = 0;

            SessionConfiguration loaded = Session.LoadSessionConfiguration(saved, TelemetryContext.Null);
            // The loaded configuration must equal the saved one, with the endpoint's Configuration
            // and ReverseConnect coming back null.
            Assert.True(configuration.IsEqual(loaded));
            Assert.Null(loaded.ConfiguredEndpoint!.Configuration);
            Assert.Null(loaded.ConfiguredEndpoint.ReverseConnect);

            await using Session second = await server.ConnectAsync();
            var delivered = new List<Subscription>();
            // The handler is attached before loading, so the restored subscription's first
            // notifications are not missed; the list is locked because notifications arrive on
            // other threads.
            second.Notification += (_, e) => { lock (delivered) { delivered.Add(e.Subscription); } };
            // Exactly one subscription comes back, with the saved Id and its single monitored item
            // on the same node.
            Subscription restored = Assert.Single(await second.LoadSubscriptionsAsync(subscriptions));
            Assert.Equal(subscription.Id, restored.Id);
            Assert.Equal(VariableIds.Server_ServerStatus_State, Assert.Single(restored.MonitoredItems).StartNodeId);
            await InProcessServer.WaitForAsync(() => { lock (delivered) { return delivered.Contains(restored); } });
        }

        [Fact]
        public async Task UpdateBeforeConnectOverTheWebApiChannelReadsTheServerStatus()
        {
            await using InProcessServer server = await InProcessServer.StartAsync();
            using X509Certificate2 certificate = WebApiTests.CreateTlsCertificate();
            await using WebApplication host = await WebApiTests.StartHostAsync(server.Server, certificate);
            // The URL uses the port Kestrel chose, and the TLS certificate is given as the server
            // certificate.
            var endpoint = new ConfiguredEndpoint(null, new EndpointDescription
            {
                EndpointUrl = $"opc.https+webapi://localhost:{new Uri(host.Urls.First()).Port}/",
                SecurityMode = MessageSecurityMode.None,
                SecurityPolicyUri = SecurityPolicies.None,
                ServerCertificate = ByteString.From(certificate.RawData)
            });

            // Same call as in WebApiTests except that the third argument is true; afterwards the
            // endpoint's description is expected to carry the ApplicationUri from the server's
            // published endpoints.
            await using ISession session = await new DefaultSessionFactory(TelemetryContext.Null).CreateAsync(
                new ApplicationConfiguration { ApplicationName = "Web API client", ApplicationUri = "urn:localhost:webapi-client", ApplicationType = ApplicationType.Client, SecurityConfiguration = new SecurityConfiguration() },
                endpoint,
                true,
                false,
                "Web API update",
                60000,
                null,
                default);

            // The description now is the one the server published.
            Assert.Equal("urn:localhost:client-integration-tests:server", endpoint.Description.Server.ApplicationUri);
            // A read over the updated endpoint must decode a ServerStatusDataType whose State is
            // Running.
            DataValue value = await session.ReadValueAsync(VariableIds.Server_ServerStatus);
            Assert.True(value.WrappedValue.TryGetStructure(out ServerStatusDataType status));
            Assert.Equal(ServerState.Running, status.State);
        }
    }
}
