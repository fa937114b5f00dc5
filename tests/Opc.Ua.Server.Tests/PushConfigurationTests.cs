/*
 * Tests server configuration push over directory certificate stores under a temporary root. The
 * first test starts a server on its own pki, shows that a session without the SecurityAdmin role
 * is denied, then opens, writes and closes the default group's trust list through its methods and
 * checks that the trusted store changes only after ApplyChanges. The second binds an
 * ApplicationConfiguration node to a managed target, pushes a new certificate with
 * UpdateCertificate, applies it and checks what the target recorded. CreateConfigurationAsync
 * builds each configuration with its own certificate, and CountAsync counts a store's
 * certificates.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua.Server.Tests
{
    /// <summary>
    /// Server configuration push: a trust list of the server written through its TrustList
    /// methods and applied, and a certificate pushed to a managed application and applied.
    /// </summary>
    public class PushConfigurationTests : IDisposable
    {
        private static readonly NodeId s_rsaType = ObjectTypeIds.RsaSha256ApplicationCertificateType;
        /// <summary>
        /// A new GUID per test instance keeps the server and managed stores of different tests
        /// apart; Dispose deletes the tree recursively.
        /// </summary>
        private readonly string m_root = Path.Combine(Path.GetTempPath(), "push-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            Directory.Delete(m_root, true);
        }

        [Fact]
        public async Task TrustListWrittenThroughTheServerConfigurationIsAppliedByApplyChanges()
        {
            ApplicationConfiguration configuration = await CreateConfigurationAsync("urn:localhost:Opc.Ua.Server.Tests", "server");
            // Only the server part comes from the shared test configuration; the security part
            // stays on the directory stores under this test's root, so CountAsync sees the trust
            // list changes.
            configuration.ServerConfiguration = NodeManagerLifecycleTests.CreateConfiguration().ServerConfiguration;
            var server = new StandardServer(TelemetryContext.Null);
            await server.StartAsync(configuration);
            try
            {
                var manager = (ConfigurationNodeManager)server.CurrentInstance.ConfigurationNodeManager;
                ServerConfigurationState node = manager.ServerConfiguration!;
                TrustListState trustList = node.CertificateGroups.DefaultApplicationGroup.TrustList;

                // A session without the SecurityAdmin role may not open the trust list for writing.
                RequestHeader header = await NodeManagerLifecycleTests.OpenSessionAsync(server);
                CallResponse denied = await server.CallAsync(null, header,
                    [new CallMethodRequest { ObjectId = trustList.NodeId, MethodId = trustList.Open.NodeId, InputArguments = [new Variant((byte)6)] }]);
                Assert.Equal(StatusCodes.BadUserAccessDenied, (uint)denied.Results[0].StatusCode);

                using Certificate peer = DefaultCertificateFactory.Instance.CreateApplicationCertificate("urn:peer", "Peer", null, ["localhost"]);
                // The list specifies the trusted certificates only and holds the one peer
                // certificate, encoded with the server's message context as the file content.
                byte[] content = BinaryEncoder.EncodeObject(
                    new TrustListDataType { SpecifiedLists = (uint)TrustListMasks.TrustedCertificates, TrustedCertificates = [peer.RawData] },
                    server.MessageContext);
                ISystemContext context = manager.SystemContext;
                // The handle is the first output of Open; if it is not a uint, 0 is used and the
                // following calls go with that.
                uint handle = (await ServerFeatureTests.CallAsync(context, trustList.Open, trustList.NodeId, new Variant((byte)6)))[0].TryGetValue(out uint value) ? value : 0;
                await ServerFeatureTests.CallAsync(context, trustList.Write, trustList.NodeId, new Variant(handle), new Variant((ByteString)content));
                List<Variant> updated = await ServerFeatureTests.CallAsync(context, trustList.CloseAndUpdate, trustList.NodeId, new Variant(handle));
                Assert.True(updated[0].TryGetValue(out bool applyChangesRequired) && applyChangesRequired);
                // CloseAndUpdate reports that ApplyChanges is needed and the trusted store is
                // still empty, so the written list is held pending until it is applied.
                Assert.Equal(0, await CountAsync("server/trusted"));

                await ServerFeatureTests.CallAsync(context, node.ApplyChanges, node.NodeId);
                // After ApplyChanges the trusted store holds the one peer certificate.
                Assert.Equal(1, await CountAsync("server/trusted"));
            }
            finally
            {
                await server.StopAsync();
            }
        }

        [Fact]
        public async Task CertificatePushedToAManagedApplicationIsInstalledAndReported()
        {
            var server = new StandardServer(TelemetryContext.Null);
            await server.StartAsync(NodeManagerLifecycleTests.CreateConfiguration());
            // Kept null until it is constructed, so the finally block disposes a binding only if
            // one was made.
            ApplicationConfigurationPushBinding? binding = null;
            try
            {
                const string uri = "urn:localhost:managed";
                var target = new Target(await CreateConfigurationAsync(uri, "managed"));
                // The owner node manager is not added to the server; it gives a system context and
                // a namespace index for the App node.
                var owner = new AsyncCustomNodeManager(server.CurrentInstance, null, "urn:opcua:server:tests:apps");
                ServerSystemContext context = owner.SystemContext;
                var node = new ApplicationConfigurationState(null);
                node.Create(context, new NodeId("App", owner.NamespaceIndex), new QualifiedName("App", owner.NamespaceIndex), new LocalizedText("App"), true);
                node.AddApplicationUri(context);
                node.ApplicationUri.Value = uri;
                // The binding connects the node's methods to the target, with an authorization
                // that lets every call through.
                binding = new ApplicationConfigurationPushBinding(
                    server.CurrentInstance,
                    NodeManagerLifecycleTests.CreateConfiguration(),
                    context,
                    node,
                    target,
                    new AllowAll());

                using Certificate pushed = DefaultCertificateFactory.Instance.CreateApplicationCertificate(uri, "Managed", null, ["localhost"]);
                NodeId groupId = node.CertificateGroups.DefaultApplicationGroup.NodeId;
                // The arguments are the default group, the RSA SHA-256 type, the certificate, no
                // issuers, the private key format "PFX", and the certificate exported as PKCS#12
                // with no password.
                List<Variant> updated = await ServerFeatureTests.CallAsync(context, node.UpdateCertificate, node.NodeId,
                    new Variant(groupId), new Variant(s_rsaType), new Variant((ByteString)pushed.RawData),
                    Variant.From(ArrayOf<ByteString>.Empty), new Variant("PFX"), new Variant((ByteString)pushed.ExportPkcs12(null)));
                Assert.True(updated[0].TryGetValue(out bool applyChangesRequired) && applyChangesRequired);

                await ServerFeatureTests.CallAsync(context, node.ApplyChanges, node.NodeId);
                // ApplyChanges leaves the work pending on the binding; draining it first makes the
                // target's records complete before they are asserted.
                await binding.DrainPendingApplyChangesAsync();

                using CertificateEntry? installed = target.Configuration.CertificateManager!.AcquireApplicationCertificateByType(s_rsaType);
                Assert.Equal(pushed.Thumbprint, installed!.Certificate.Thumbprint);
                // The target is told about exactly one group, the default application group the
                // certificate was pushed to.
                Assert.Equal([groupId], target.Groups);
                Assert.Single(target.Rotations);
                // One rotation, whose old certificate is not the pushed one, which shows the
                // certificate made by CreateConfigurationAsync was the one replaced.
                Assert.NotEqual((ByteString)pushed.RawData, target.Rotations[0].OldCertificate);
            }
            finally
            {
                if (binding != null)
                {
                    await binding.DisposeAsync();
                }
                await server.StopAsync();
            }
        }

        /// <summary>
        /// Creates directory stores own, trusted and issuers under the root for the given name,
        /// leaves the user and HTTPS lists null, adds a new application certificate for the URI to
        /// the own store and only then loads the security configuration into a CertificateManager.
        /// </summary>
        private async Task<ApplicationConfiguration> CreateConfigurationAsync(string uri, string name)
        {
            string root = Path.Combine(m_root, name);
            var security = new SecurityConfiguration
            {
                ApplicationCertificates =
                [
                    new CertificateIdentifier { StoreType = CertificateStoreType.Directory, StorePath = Path.Combine(root, "own"), CertificateType = s_rsaType }
                ],
                TrustedPeerCertificates = new CertificateTrustList { StoreType = CertificateStoreType.Directory, StorePath = Path.Combine(root, "trusted") },
                TrustedIssuerCertificates = new CertificateTrustList { StoreType = CertificateStoreType.Directory, StorePath = Path.Combine(root, "issuers") },
                UserIssuerCertificates = null!,
                TrustedUserCertificates = null!,
                HttpsIssuerCertificates = null!,
                TrustedHttpsCertificates = null!
            };
            // The certificate must already be in the own store before UpdateAsync, so the manager
            // finds it as the application certificate of the RSA type.
            using (Certificate own = DefaultCertificateFactory.Instance.CreateApplicationCertificate(uri, name, null, ["localhost"]))
            using (ICertificateStore store = security.ApplicationCertificates[0].OpenStore(TelemetryContext.Null)!)
            {
                await store.AddAsync(own);
            }
            var certificates = new CertificateManager(TelemetryContext.Null, null, 10, TimeSpan.FromDays(1));
            await certificates.UpdateAsync(security, uri);
            return new ApplicationConfiguration
            {
                ApplicationName = name,
                ApplicationUri = uri,
                ApplicationType = ApplicationType.Server,
                SecurityConfiguration = security,
                CertificateManager = certificates
            };
        }

        /// <summary>
        /// Opens a directory store at the given path under the root, for example "server/trusted",
        /// and returns how many certificates it holds, 0 for an empty store.
        /// </summary>
        private async Task<int> CountAsync(string store)
        {
            using ICertificateStore opened = new CertificateStoreIdentifier(Path.Combine(m_root, store), CertificateStoreType.Directory).OpenStore(TelemetryContext.Null)!;
            using CertificateCollection certificates = await opened.EnumerateAsync();
            return certificates.Count;
        }

        private sealed class AllowAll : IPushConfigurationAuthorization
        {
            /// <summary>
            /// Completes at once, so every push call is authorized.
            /// </summary>
            public ValueTask AuthorizeAsync(ISystemContext context, CancellationToken cancellationToken = default) => default;
        }

        /// <summary>
        /// A managed application that records what it is told to apply.
        /// </summary>
        private sealed class Target(ApplicationConfiguration configuration) : IApplicationConfigurationPushTarget
        {
            public ApplicationConfiguration Configuration { get; } = configuration;
            public ArrayOf<EndpointDescription> Endpoints => [];
            public ISecurityPolicyRegistry? SecurityPolicies => null;
            public List<NodeId> Groups { get; } = [];
            public List<ApplicationCertificateRotation> Rotations { get; } = [];

            /// <summary>
            /// Adds the groups and rotations of each call to its lists; trust list changes and
            /// endpoints are not recorded.
            /// </summary>
            public ValueTask ApplyCertificateChangesAsync(ArrayOf<NodeId> certificateGroups, ArrayOf<ApplicationCertificateRotation> rotations, CancellationToken cancellationToken)
            {
                Groups.AddRange(certificateGroups);
                Rotations.AddRange(rotations);
                return default;
            }

            public ValueTask ApplyTrustListChangesAsync(ArrayOf<TrustListChangeEffect> effects, CancellationToken cancellationToken) => default;
        }
    }
}
