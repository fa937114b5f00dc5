/*
 * A shared fixture and the basic host tests. Each test instance gets its own temporary root
 * folder, and both the server's stores (through StartAsync's settings) and the client's stores
 * (through ConnectAsync) live under it. Dispose deletes that folder recursively. StartAsync builds
 * the program's host from command-line style settings, adds any extra settings after its defaults,
 * and starts it. ConnectAsync reads the endpoint URL back from the server's first transport
 * listener and opens a session there. FindChildAsync locates nodes by browse name for the other
 * tests.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Opc.Ua.Client;
using Opc.Ua.Configuration;
using Opc.Ua.Gds.Server.Host;
using StandardServer = Opc.Ua.Server.StandardServer;

namespace Opc.Ua.Host.Tests
{
    /// <summary>
    /// The server program's host, started in-process, serves a session over opc.tcp with the GDS.
    /// </summary>
    public sealed partial class GdsServerHostTests : IDisposable
    {
        /// <summary>
        /// The folder name is a new Guid in "N" form, so each test instance, and so each test,
        /// works in its own folder.
        /// </summary>
        private readonly string m_root = Path.Combine(Path.GetTempPath(), "host-tests-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// The delete is recursive and removes the PKI stores, databases and client certificates
        /// the test created.
        /// </summary>
        public void Dispose()
        {
            Directory.Delete(m_root, true);
        }

        [Fact]
        public async Task SecuredSessionReadsTheServerStatusAndCallsTheDirectoryOfTheHostedServer()
        {
            await WithSessionAsync(async (_, session) =>
            {
                DataValue value = await session.ReadValueAsync(VariableIds.Server_ServerStatus);
                // The status value must decode as a ServerStatusDataType structure before its
                // state can be checked.
                Assert.True(value.WrappedValue.TryGetStructure(out ServerStatusDataType status));
                Assert.Equal(ServerState.Running, status.State);

                // The GDS Directory answers the call addressed through its type's method.
                var directory = new Opc.Ua.Gds.DirectoryTypeClient(
                    session, ExpandedNodeId.ToNodeId(Opc.Ua.Gds.ObjectIds.Directory, session.NamespaceUris), TelemetryContext.Null);
                // No application was registered, so the lookup by this URI returns an empty
                // result.
                Assert.Empty(await directory.FindApplicationsAsync("urn:localhost:nothing-registered"));
            });
        }

        [Fact]
        public async Task DeviceRegistrarOfTheHostedServerRefusesIdentitiesOverAnUnsecuredChannel()
        {
            using IHost host = await StartAsync();
            try
            {
                // The endpoint uses None/None, so the channel is neither signed nor encrypted.
                ISession session = await ConnectAsync(host, MessageSecurityMode.None, SecurityPolicies.None);
                await using (session)
                {
                    NodeId registrar = await FindChildAsync(session, ObjectIds.ObjectsFolder, "DeviceRegistrar");
                    // The method must exist; FindChildAsync returns NodeId.Null when no child has
                    // that name.
                    Assert.False((await FindChildAsync(session, registrar, "ProvideIdentities")).IsNull);

                    // A device is identified by the certificate of its channel, so an unsigned
                    // channel is refused before any identity is looked at.
                    var client = new Opc.Ua.Onboarding.DeviceRegistrarTypeClient(session, registrar, TelemetryContext.Null);
                    // The three bytes are arbitrary content, since the expected status comes from
                    // the channel's security mode.
                    ServiceResultException error = await Assert.ThrowsAsync<ServiceResultException>(
                        () => client.ProvideIdentitiesAsync([ByteString.From([1, 2, 3])], [], []).AsTask());
                    Assert.Equal(StatusCodes.BadSecurityModeInsufficient, error.StatusCode);
                    await session.CloseAsync(5000, true);
                }
            }
            finally
            {
                await host.StopAsync();
            }
        }

        [Fact]
        public async Task HostedServerWithoutANoneEndpointServesOnlyDiscoveryOverAnUnsecuredChannel()
        {
            using IHost host = await StartAsync("--Gds:IncludeUnsecurePolicyNone=false");
            try
            {
                // The session asks for the endpoints unsecured first, then connects encrypted.
                ISession session = await ConnectAsync(host, MessageSecurityMode.SignAndEncrypt, SecurityPolicies.Basic256Sha256);
                await using (session)
                {
                    // A non-empty server certificate shows that the session used the secured
                    // endpoint description fetched from the server.
                    Assert.False(session.ConfiguredEndpoint.Description.ServerCertificate.IsEmpty);
                    await session.CloseAsync(5000, true);
                }

                // The listener's URL holds the port actually bound, whereas the setting named port
                // 0.
                Uri url = host.Services.GetRequiredService<StandardServer>().TransportListeners[0].EndpointUrl;
                using ITransportChannel channel = await new DefaultSessionFactory(TelemetryContext.Null).CreateChannelAsync(
                    new ApplicationConfiguration { ApplicationType = ApplicationType.Client, SecurityConfiguration = new SecurityConfiguration() },
                    null,
                    new ConfiguredEndpoint(null, new EndpointDescription { EndpointUrl = url.ToString(), SecurityMode = MessageSecurityMode.None, SecurityPolicyUri = SecurityPolicies.None }),
                    false,
                    false);
                // GetEndpoints is still answered over the unsecured channel, but none of the
                // endpoints it lists uses security mode None.
                var endpoints = (GetEndpointsResponse)await channel.SendRequestAsync(new GetEndpointsRequest { RequestHeader = new RequestHeader(), EndpointUrl = url.ToString() });
                Assert.DoesNotContain(endpoints.Endpoints, e => e.SecurityMode == MessageSecurityMode.None);
                // CreateSession over the same unsecured channel is rejected with
                // BadSecurityPolicyRejected.
                ServiceResultException error = await Assert.ThrowsAsync<ServiceResultException>(
                    () => channel.SendRequestAsync(new CreateSessionRequest { RequestHeader = new RequestHeader(), EndpointUrl = url.ToString(), RequestedSessionTimeout = 60000 }).AsTask());
                Assert.Equal(StatusCodes.BadSecurityPolicyRejected, error.StatusCode);
                await channel.CloseAsync(CancellationToken.None);
            }
            finally
            {
                await host.StopAsync();
            }
        }

        private async Task<IHost> StartAsync(params string[] settings)
        {
            // Every store and database path points under the test root. The caller's settings come
            // last, so a repeated key takes the caller's value.
            IHost host = GdsServerHost.CreateBuilder(
            [
                "--Gds:EndpointUrls:0=opc.tcp://localhost:0",
                "--Gds:PkiRoot=" + Path.Combine(m_root, "server"),
                "--Gds:BaseCertificateGroupStorePath=" + Path.Combine(m_root, "CA"),
                "--Gds:AuthoritiesStorePath=" + Path.Combine(m_root, "server", "issuer"),
                "--Gds:ApplicationCertificatesStorePath=" + Path.Combine(m_root, "applications"),
                "--ApplicationsDatabase=" + Path.Combine(m_root, "gds.json"),
                "--Onboarding:TicketTrustedStore=" + Path.Combine(m_root, "tickets", "trusted"),
                "--Onboarding:TicketIssuerStore=" + Path.Combine(m_root, "tickets", "issuer"),
                "--Onboarding:TicketStore=" + Path.Combine(m_root, "registrar", "tickets.json"),
                "--Onboarding:IdentityTrustedStore=" + Path.Combine(m_root, "identities", "trusted"),
                "--Onboarding:IdentityIssuerStore=" + Path.Combine(m_root, "identities", "issuer"),
                "--Onboarding:SecretStore=" + Path.Combine(m_root, "registrar", "secrets"),
                "--Onboarding:RegistrarLifecycle=" + Path.Combine(m_root, "registrar", "devices.json"),
                "--Onboarding:PushWork=" + Path.Combine(m_root, "registrar", "push.json"),
                .. settings
            ]).Build();
            // The host is started before it is returned, so its listeners exist when ConnectAsync
            // reads their URLs.
            await host.StartAsync();
            return host;
        }

        /// <summary>
        /// Builds a new client configuration on each call, always under the same "client" folder of
        /// the test root; a null identity gives the anonymous session the tests rely on.
        /// </summary>
        private async Task<ISession> ConnectAsync(IHost host, MessageSecurityMode mode, string securityPolicyUri, IUserIdentity? identity = null)
        {
            // The URL is read from the first transport listener, because the configured endpoint
            // URL names port 0.
            Uri url = host.Services.GetRequiredService<StandardServer>().TransportListeners[0].EndpointUrl;
            var client = new ApplicationInstance(TelemetryContext.Null) { ApplicationName = "Host tests", ApplicationType = ApplicationType.Client };
            ApplicationConfiguration configuration = client.CreateApplicationConfiguration("urn:localhost:host-tests", Path.Combine(m_root, "client"));
            // Automatic acceptance lets the client accept the server's certificate without
            // trusting it beforehand.
            configuration.SecurityConfiguration.AutoAcceptUntrustedCertificates = true;
            Assert.True(await client.CheckApplicationInstanceCertificatesAsync(true));

            // The true argument makes the factory fetch the endpoint description from the server
            // before connecting. The session timeout is 60000 ms.
            return await new DefaultSessionFactory(TelemetryContext.Null).CreateAsync(
                configuration,
                new ConfiguredEndpoint(null, new EndpointDescription
                {
                    EndpointUrl = url.ToString(),
                    SecurityMode = mode,
                    SecurityPolicyUri = securityPolicyUri
                }),
                true,
                false,
                "Host tests",
                60000,
                identity,
                default);
        }

        /// <summary>
        /// Returns the first hierarchical child whose browse name matches by Name only, in any
        /// namespace. When no child matches it returns NodeId.Null, which callers check with
        /// IsNull.
        /// </summary>
        private static async Task<NodeId> FindChildAsync(ISession session, NodeId parent, string name)
        {
            await foreach (ReferenceDescription reference in session.EnumerateReferencesAsync(parent, ReferenceTypeIds.HierarchicalReferences))
            {
                if (reference.BrowseName.Name == name)
                {
                    return ExpandedNodeId.ToNodeId(reference.NodeId, session.NamespaceUris);
                }
            }
            return NodeId.Null;
        }
    }
}
