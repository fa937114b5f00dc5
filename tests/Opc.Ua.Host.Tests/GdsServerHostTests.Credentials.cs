/*
 * Host-level checks for three services. The key credential service must issue and revoke
 * credentials for its admin while refusing an anonymous session. The authorization service must
 * describe itself to anyone but sign access tokens only for authenticated users. The client
 * example program must print the record of a registered server. Each test writes the admin
 * certificate into the user trust store and starts the host through StartWithAdminAsync, which
 * turns the requested roles into command-line settings. Each test then opens sessions and stops
 * the host in finally. RegisterAsync, CallAsync and FromBase64Url are shared helpers.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Opc.Ua.Client;
using StandardServer = Opc.Ua.Server.StandardServer;

namespace Opc.Ua.Host.Tests
{
    public sealed partial class GdsServerHostTests
    {
        /// <summary>
        /// The admin gets KeyCredentialAdmin for the credential calls and DiscoveryAdmin for
        /// registering the application the credential is requested for.
        /// </summary>
        [Fact]
        public async Task KeyCredentialServiceIssuesAndRevokesForItsAdminAndRefusesAnAnonymousCaller()
        {
            using X509Certificate2 admin = CreateUserCertificate("CN=Admin");
            using IHost host = await StartWithAdminAsync(admin, Opc.Ua.Gds.Namespaces.OpcUaGds, "KeyCredentialAdmin", "DiscoveryAdmin");
            // The finally block stops the host even when an assertion throws; the using
            // declaration disposes it afterwards.
            try
            {
                // Signed in with the admin's certificate; the second session passes no identity
                // and so is anonymous.
                ISession session = await ConnectAsync(host, MessageSecurityMode.SignAndEncrypt, SecurityPolicies.Basic256Sha256, new UserIdentity(admin));
                ISession anonymous = await ConnectAsync(host, MessageSecurityMode.SignAndEncrypt, SecurityPolicies.Basic256Sha256);
                // Both sessions are disposed when the block ends, whichever assertion fails.
                await using (session)
                await using (anonymous)
                {
                    // The credential request below names this application URI, so the application
                    // is registered first.
                    await RegisterAsync(session, "urn:localhost:keyed");
                    // The service object is found by browse name, Objects then
                    // KeyCredentialManagement then KeyCredentials.
                    NodeId serviceId = await FindChildAsync(session, await FindChildAsync(session, ObjectIds.ObjectsFolder, "KeyCredentialManagement"), "KeyCredentials");
                    var service = new Opc.Ua.Gds.KeyCredentialServiceTypeClient(session, serviceId, TelemetryContext.Null);
                    // The same node through the anonymous session; every call made through it is
                    // expected to fail with BadUserAccessDenied.
                    var refused = new Opc.Ua.Gds.KeyCredentialServiceTypeClient(anonymous, serviceId, TelemetryContext.Null);
                    using RSA key = RSA.Create(2048);
                    using X509Certificate2 publicKey = new CertificateRequest("CN=Keyed", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)
                        .CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(30));

                    // The anonymous caller is refused before any request exists, so the refusal
                    // does not depend on a request ID.
                    Assert.Equal(StatusCodes.BadUserAccessDenied, (await Assert.ThrowsAsync<ServiceResultException>(
                        () => refused.StartRequestAsync("urn:localhost:keyed", publicKey.RawData, SecurityPolicies.Basic256Sha256, []).AsTask())).StatusCode);
                    // The request carries the application URI, the DER of a self-signed
                    // certificate holding the public key, the security policy, and an empty array.
                    NodeId requestId = await service.StartRequestAsync("urn:localhost:keyed", publicKey.RawData, SecurityPolicies.Basic256Sha256, []);
                    Assert.Equal(StatusCodes.BadUserAccessDenied, (await Assert.ThrowsAsync<ServiceResultException>(
                        () => refused.FinishRequestAsync(requestId, false).AsTask())).StatusCode);

                    // The secret is encrypted for the key of the request.
                    var credential = await service.FinishRequestAsync(requestId, false);
                    // The secret decrypts with the request's private key under OAEP with SHA-1 to
                    // 32 bytes.
                    Assert.Equal(32, key.Decrypt(credential.credentialSecret.ToArray(), RSAEncryptionPadding.OaepSHA1).Length);
                    // The returned thumbprint ties the credential to the certificate sent in the
                    // request.
                    Assert.Equal(publicKey.Thumbprint, credential.certificateThumbprint);

                    Assert.Equal(StatusCodes.BadUserAccessDenied, (await Assert.ThrowsAsync<ServiceResultException>(
                        () => refused.RevokeAsync(credential.credentialId).AsTask())).StatusCode);
                    // After one revoke, revoking the same ID again reports BadNotFound, so the
                    // credential no longer exists.
                    await service.RevokeAsync(credential.credentialId);
                    Assert.Equal(StatusCodes.BadNotFound, (await Assert.ThrowsAsync<ServiceResultException>(
                        () => service.RevokeAsync(credential.credentialId).AsTask())).StatusCode);
                }
            }
            finally
            {
                await host.StopAsync();
            }
        }

        /// <summary>
        /// No roles are passed, so the only settings are the two token policies.
        /// </summary>
        [Fact]
        public async Task AuthorizationServiceDescribesItselfToAnyoneAndSignsAccessTokensForAuthenticatedUsersOnly()
        {
            using X509Certificate2 admin = CreateUserCertificate("CN=Admin");
            using IHost host = await StartWithAdminAsync(admin, Opc.Ua.Gds.Namespaces.OpcUaGds);
            try
            {
                ISession session = await ConnectAsync(host, MessageSecurityMode.SignAndEncrypt, SecurityPolicies.Basic256Sha256, new UserIdentity(admin));
                ISession anonymous = await ConnectAsync(host, MessageSecurityMode.SignAndEncrypt, SecurityPolicies.Basic256Sha256);
                await using (session)
                await using (anonymous)
                {
                    // Both methods are children of the service object, found by browse name
                    // through the admin session.
                    NodeId serviceId = await FindChildAsync(session, await FindChildAsync(session, ObjectIds.ObjectsFolder, "AuthorizationServices"), "AccessTokens");
                    NodeId describe = await FindChildAsync(session, serviceId, "GetServiceDescription");
                    NodeId request = await FindChildAsync(session, serviceId, "RequestAccessToken");

                    // An anonymous session may call GetServiceDescription; its second output
                    // argument is the service certificate.
                    CallMethodResult description = await CallAsync(anonymous, serviceId, describe);
                    Assert.Equal(StatusCodes.Good, description.StatusCode);
                    Assert.True(description.OutputArguments[1].TryGetValue(out ByteString serviceCertificate));

                    Variant resource = Variant.From("urn:localhost:resource");
                    // RequestAccessToken takes an identity token and a resource URI. Refusal shows
                    // up as the status of the method result, not as an exception, because
                    // CallAsync returns the per-method result.
                    CallMethodResult refused = await CallAsync(anonymous, serviceId, request, Variant.From(new ExtensionObject(new AnonymousIdentityToken())), resource);
                    Assert.Equal(StatusCodes.BadUserAccessDenied, refused.StatusCode);

                    // The token names the user and is signed with the certificate the service describes.
                    CallMethodResult issued = await CallAsync(session, serviceId, request, Variant.From(new ExtensionObject(new X509IdentityToken { CertificateData = admin.RawData })), resource);
                    // An X509 identity token with the admin's certificate, sent over the admin's
                    // session, is accepted.
                    Assert.Equal(StatusCodes.Good, issued.StatusCode);
                    Assert.True(issued.OutputArguments[0].TryGetValue(out string token));
                    // The token is in compact JWT form: header, payload and signature, each
                    // base64url text, separated by dots.
                    string[] parts = token.Split('.');
                    // The payload's sub claim holds the admin certificate's subject name.
                    Assert.Contains("\"sub\":\"CN=Admin\"", Encoding.UTF8.GetString(FromBase64Url(parts[1])));
                    using X509Certificate2 signer = X509CertificateLoader.LoadCertificate(serviceCertificate.ToArray());
                    using RSA key = signer.GetRSAPublicKey()!;
                    // The signature covers the ASCII text "header.payload" and is verified as RSA
                    // with SHA-256 and PKCS#1 v1.5 padding. The public key comes from the
                    // certificate GetServiceDescription returned.
                    Assert.True(key.VerifyData(Encoding.ASCII.GetBytes(parts[0] + "." + parts[1]), FromBase64Url(parts[2]), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
                }
            }
            finally
            {
                await host.StopAsync();
            }
        }

        [Fact]
        public async Task ClientExamplePrintsTheRecordOfTheRegisteredServer()
        {
            using X509Certificate2 admin = CreateUserCertificate("CN=Admin");
            using IHost host = await StartWithAdminAsync(admin, Opc.Ua.Gds.Namespaces.OpcUaGds, "DiscoveryAdmin");
            // Console.SetOut is process-wide, so the original writer is kept and restored in
            // finally.
            TextWriter console = Console.Out;
            try
            {
                ISession session = await ConnectAsync(host, MessageSecurityMode.SignAndEncrypt, SecurityPolicies.Basic256Sha256, new UserIdentity(admin));
                await using (session)
                {
                    // The server registers its own application URI, which the example is expected
                    // to list.
                    await RegisterAsync(session, "urn:localhost:Opc.Ua.Gds.Server");
                }

                // The example looks up the server it connects to, as the README runs it.
                var output = new StringWriter();
                Console.SetOut(output);
                Uri url = host.Services.GetRequiredService<StandardServer>().TransportListeners[0].EndpointUrl;
                // The example assembly is loaded by name and its entry point invoked. The URL
                // array is wrapped in an object array so it binds as the single string[] parameter
                // rather than being spread.
                MethodInfo example = Assembly.Load("Opc.Ua.Client.Example").EntryPoint!;
                await Task.Run(() => example.Invoke(null, [new[] { url.ToString() }]));
                // The captured text must report one application and print its URI followed by its
                // type.
                Assert.Contains("1 application(s)", output.ToString());
                Assert.Contains("urn:localhost:Opc.Ua.Gds.Server Server", output.ToString());
            }
            finally
            {
                // The console is restored before the host stops, so output from shutdown goes to
                // the original writer.
                Console.SetOut(console);
                await host.StopAsync();
            }
        }

        /// <summary>
        /// Starts the host with certificate users, CN=Admin trusted and granted the roles of the
        /// namespace.
        /// </summary>
        private Task<IHost> StartWithAdminAsync(X509Certificate2 admin, string namespaceUri, params string[] roles)
        {
            // The admin certificate goes into the server's user trust store, so its X509 identity
            // token is accepted.
            WriteCertificate(Path.Combine("server", "user", "trusted"), admin);
            // Policy 0 allows anonymous users and policy 1 certificate users; both sessions in
            // these tests need one of them.
            string[] settings = ["--Gds:UserTokenPolicies:0:TokenType=Anonymous", "--Gds:UserTokenPolicies:1:TokenType=Certificate"];
            // Every role index gets a name, the namespace, and one identity rule matching the
            // subject CN=Admin. For example, two roles produce Roles:0 and Roles:1 with four keys
            // each, ten settings in all with the two policies.
            for (int ii = 0; ii < roles.Length; ii++)
            {
                settings = [.. settings,
                    $"--Gds:Roles:{ii}:Name={roles[ii]}",
                    $"--Gds:Roles:{ii}:NamespaceUri={namespaceUri}",
                    $"--Gds:Roles:{ii}:Identities:0:CriteriaType=X509Subject",
                    $"--Gds:Roles:{ii}:Identities:0:Criteria=CN=Admin"];
            }
            return StartAsync(settings);
        }

        private static async Task RegisterAsync(ISession session, string applicationUri)
        {
            // The Directory node ID is in the GDS namespace, so it is resolved against the
            // session's namespace table.
            var directory = new Opc.Ua.Gds.DirectoryTypeClient(
                session, ExpandedNodeId.ToNodeId(Opc.Ua.Gds.ObjectIds.Directory, session.NamespaceUris), TelemetryContext.Null);
            // A non-null NodeId shows the GDS accepted the record and assigned it an ID.
            Assert.False((await directory.RegisterApplicationAsync(new Opc.Ua.Gds.ApplicationRecordDataType
            {
                ApplicationUri = applicationUri,
                ApplicationType = ApplicationType.Server,
                ApplicationNames = [new LocalizedText("Registered")],
                ProductUri = "urn:localhost:product",
                DiscoveryUrls = ["opc.tcp://localhost:4840"]
            })).IsNull);
        }

        private static async Task<CallMethodResult> CallAsync(ISession session, NodeId objectId, NodeId methodId, params Variant[] arguments)
        {
            // One method per request with no request header and no cancellation; each method's
            // status comes back in its result rather than as an exception.
            CallResponse response = await session.CallAsync(null, [new CallMethodRequest { ObjectId = objectId, MethodId = methodId, InputArguments = arguments }], default);
            return response.Results[0];
        }

        private static byte[] FromBase64Url(string text)
        {
            // Base64url uses '-' and '_' where base64 uses '+' and '/'.
            text = text.Replace('-', '+').Replace('_', '/');
            // Padding brings the length up to a multiple of four: 10 characters gets (4 - 2) % 4 =
            // 2 '=' signs, and 12 gets (4 - 0) % 4 = 0.
            return Convert.FromBase64String(text.PadRight(text.Length + (4 - text.Length % 4) % 4, '='));
        }
    }
}
