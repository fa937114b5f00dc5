/*
 * Exercises the GDS directory methods of ApplicationsNodeManager on a running StandardServer. The
 * methods cover registration, finding applications, unregistration, signing requests and the trust
 * list file. InitializeAsync starts the server, adds the node manager through its factory with a
 * JSON database and a CA store under a per-instance temporary root, and builds a system context
 * carrying administrator roles. Every method call goes through CallAsync with that context and
 * must return Good. DisposeAsync stops the server before deleting the root.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Opc.Ua.Gds.Server.Database.Linq;
using Opc.Ua.Gds.Server.Hosting;
using Opc.Ua.Security.Certificates;
using Opc.Ua.Server;

namespace Opc.Ua.Gds.Server.Tests
{
    /// <summary>
    /// The GDS directory and certificate methods of ApplicationsNodeManager on a running server,
    /// kept in a JSON applications database.
    /// </summary>
    public sealed class ApplicationsNodeManagerTests : IAsyncLifetime
    {
        /// <summary>
        /// Each test gets its own instance of this class and so its own directory; the database and
        /// the CA store never carry over between tests.
        /// </summary>
        private readonly string m_root = Path.Combine(Path.GetTempPath(), "gds-tests-" + Guid.NewGuid().ToString("N"));
        private StandardServer m_server;
        private ApplicationsNodeManager m_manager;
        private ServerSystemContext m_admin;

        public async Task InitializeAsync()
        {
            m_server = new StandardServer(TelemetryContext.Null);
            await m_server.StartAsync(new ApplicationConfiguration
            {
                ApplicationName = "Gds.Tests",
                ApplicationUri = "urn:localhost:Gds.Tests",
                ApplicationType = ApplicationType.Server,
                ServerConfiguration = new ServerConfiguration()
            });
            var factory = new ApplicationsNodeManagerFactory(
                JsonApplicationsDatabase.Load(Path.Combine(m_root, "gds.json")),
                new GdsServerOptions { BaseCertificateGroupStorePath = Path.Combine(m_root, "CA") });
            // The node manager is added to a server that is already running, and the registration
            // exposes the created instance.
            NodeManagerRegistration registration = await m_server.NodeManagerLifecycle.AddAsync(factory);
            m_manager = Assert.IsType<ApplicationsNodeManager>(registration.NodeManager);
            // Discovery and certificate authority administrators may manage every application.
            m_admin = m_manager.SystemContext.Copy(new AdminOperationContext(
                new NodeId(1661u, m_manager.NamespaceIndex), new NodeId(1680u, m_manager.NamespaceIndex)));
        }

        public async Task DisposeAsync()
        {
            // The server is stopped before the directory is deleted, so the database and
            // certificate files under it are no longer in use.
            await m_server.StopAsync();
            Directory.Delete(m_root, true);
        }

        [Fact]
        public async Task RegisteredApplicationIsFoundThenUnregistered()
        {
            NodeId applicationId = await RegisterAsync();

            // Output 0 of FindApplications is an array of application records as extension
            // objects; exactly one is expected for the registered URI.
            var found = (await CallAsync(m_manager.Directory.FindApplications, Variant.From("urn:localhost:Gds.Tests:App")))[0];
            Assert.True(found.TryGetValue(out ArrayOf<ExtensionObject> records));
            Assert.Single(records);
            // The database file holds the record for the next start.
            Assert.Single(JsonApplicationsDatabase.Load(Path.Combine(m_root, "gds.json")).FindApplications("urn:localhost:Gds.Tests:App"));

            // After unregistration, the same search yields an empty array rather than an error.
            await CallAsync(m_manager.Directory.UnregisterApplication, Variant.From(applicationId));
            found = (await CallAsync(m_manager.Directory.FindApplications, Variant.From("urn:localhost:Gds.Tests:App")))[0];
            Assert.True(found.TryGetValue(out records));
            Assert.Empty(records);
        }

        [Fact]
        public async Task SigningRequestIsSignedAndFetchedWithFinishRequest()
        {
            NodeId applicationId = await RegisterAsync();
            using RSA key = RSA.Create(2048);
            var request = new CertificateRequest("CN=App", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);

            // Null NodeIds are passed for the certificate group and certificate type. Output 0 is
            // the request id, and NodeId.Null is used if it is not a NodeId.
            NodeId requestId = (await CallAsync(m_manager.Directory.StartSigningRequest,
                Variant.From(applicationId), Variant.From(NodeId.Null), Variant.From(NodeId.Null),
                Variant.From(new ByteString(request.CreateSigningRequest()))))[0].TryGetValue(out NodeId id) ? id : NodeId.Null;
            // FinishRequest returns the signed certificate at output 0 and the issuer certificates
            // at output 2.
            List<Variant> finished = await CallAsync(m_manager.Directory.FinishRequest, Variant.From(applicationId), Variant.From(requestId));

            Assert.True(finished[0].TryGetValue(out ByteString signed));
            Assert.True(finished[2].TryGetValue(out ArrayOf<ByteString> issuers));
            using Certificate certificate = Certificate.FromRawData(signed.ToArray());
            using Certificate authority = Certificate.FromRawData(issuers[0].ToArray());
            // The certificate must verify against the first issuer, carry the application URI and
            // hold the public key of the request's key.
            Assert.True(X509Utils.VerifySignature(certificate, authority));
            Assert.Contains("urn:localhost:Gds.Tests:App", X509Utils.GetApplicationUrisFromCertificate(certificate));
            Assert.Equal(key.ExportSubjectPublicKeyInfo(), certificate.PublicKey.ExportSubjectPublicKeyInfo());

            // The trust list GetTrustList names is read as a file and holds the issuing authority.
            Assert.True((await CallAsync(m_manager.Directory.GetTrustList, Variant.From(applicationId), Variant.From(NodeId.Null)))[0]
                .TryGetValue(out NodeId trustListId));
            // The trust list id from GetTrustList is looked up among the manager's predefined
            // nodes so its file methods can be called.
            TrustListState trustList = m_manager.FindPredefinedNode<TrustListState>(trustListId);
            // Mode 1 opens the file for reading, and output 0 is the file handle.
            Assert.True((await CallAsync(trustList.Open, trustListId, Variant.From((byte)1)))[0].TryGetValue(out uint handle));
            // One Read of up to 1 << 20 (1,048,576) bytes is expected to return the whole encoded
            // trust list.
            Assert.True((await CallAsync(trustList.Read, trustListId, Variant.From(handle), Variant.From(1 << 20)))[0].TryGetValue(out ByteString content));
            // The bytes are a binary-encoded TrustListDataType, decoded with the message context
            // of the admin context.
            var data = BinaryDecoder.DecodeObject<TrustListDataType>(content.ToArray(), m_admin.AsMessageContext());
            Assert.Contains(data.TrustedCertificates, raw => raw.Span.SequenceEqual(authority.RawData));
        }

        /// <summary>
        /// Registers one server application with a fixed URI and returns the NodeId from output 0;
        /// the tests look the application up by that URI.
        /// </summary>
        private async Task<NodeId> RegisterAsync()
        {
            var application = new ApplicationRecordDataType
            {
                ApplicationUri = "urn:localhost:Gds.Tests:App",
                ApplicationType = ApplicationType.Server,
                ApplicationNames = [new LocalizedText("App")],
                ProductUri = "urn:localhost:Gds.Tests:Product",
                DiscoveryUrls = ["opc.tcp://localhost:4840"]
            };
            List<Variant> outputs = await CallAsync(m_manager.Directory.RegisterApplication, Variant.FromStructure(application));
            Assert.True(outputs[0].TryGetValue(out NodeId applicationId));
            return applicationId;
        }

        /// <summary>
        /// Calls a method on the Directory object, which is where the directory methods of these
        /// tests live.
        /// </summary>
        private Task<List<Variant>> CallAsync(MethodState method, params Variant[] inputs)
        {
            return CallAsync(method, m_manager.Directory.NodeId, inputs);
        }

        private async Task<List<Variant>> CallAsync(MethodState method, NodeId objectId, params Variant[] inputs)
        {
            var outputs = new List<Variant>();
            // Each call runs under the admin context, so role checks on the GDS methods pass.
            ServiceResult result = await method.CallAsync(m_admin, objectId, inputs, new List<ServiceResult>(), outputs);
            // A failed call fails the test and shows the returned ServiceResult as the assertion
            // message.
            Assert.True(ServiceResult.IsGood(result), result?.ToString());
            return outputs;
        }

        /// <summary>
        /// An operation context with no session and no request, whose user is anonymous but holds
        /// the given roles.
        /// </summary>
        private sealed class AdminOperationContext : OperationContext
        {
            public AdminOperationContext(params NodeId[] roles)
                : base(null, null, RequestType.Unknown)
            {
                UserIdentity = new UserIdentity(new AnonymousIdentityToken(), roles);
            }
        }
    }
}
