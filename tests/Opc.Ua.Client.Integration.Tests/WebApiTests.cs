/*
 * Runs a client session over the opc.https+webapi channel against a local Kestrel host that relays
 * to the in-process server. Each POST body is decoded as a JSON extension object and passed to the
 * server's SessionEndpoint under one fixed unsecured, anonymous channel context; the response is
 * encoded back in the same form. GetEndpoints replies are rewritten to point at the host's address
 * and TLS certificate. StartHostAsync and CreateTlsCertificate are internal so
 * SessionLoadAndUpdateTests can reuse them.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Opc.Ua.Server;

namespace Opc.Ua.Client.Integration.Tests
{
    /// <summary>
    /// A session over the Web API channel. The repository has no Web API server, so a
    /// small HTTPS endpoint stands in for the remote host: it decodes each posted request and
    /// hands it to the in-process server's session endpoint.
    /// </summary>
    public class WebApiTests
    {
        [Fact]
        public async Task SessionOverTheWebApiChannelReadsTheServerStatus()
        {
            await using InProcessServer server = await InProcessServer.StartAsync();
            using X509Certificate2 certificate = CreateTlsCertificate();
            await using WebApplication host = await StartHostAsync(server.Server, certificate);
            // Kestrel was told to listen on port 0, so the port it picked is read back from the
            // bound URL.
            int port = new Uri(host.Urls.First()).Port;

            // The session is not declared with await using here; the await using block below
            // disposes it after it is closed.
            ISession session = await new DefaultSessionFactory(TelemetryContext.Null).CreateAsync(
                new ApplicationConfiguration { ApplicationName = "Web API client", ApplicationUri = "urn:localhost:webapi-client", ApplicationType = ApplicationType.Client, SecurityConfiguration = new SecurityConfiguration() },
                new ConfiguredEndpoint(null, new EndpointDescription
                {
                    EndpointUrl = $"opc.https+webapi://localhost:{port}/",
                    SecurityMode = MessageSecurityMode.None,
                    SecurityPolicyUri = SecurityPolicies.None,
                    ServerCertificate = ByteString.From(certificate.RawData)
                }),
                false,
                false,
                "Web API",
                60000,
                null,
                default);
            await using (session)
            {
                // The opc.https+webapi scheme must pick the Web API transport channel.
                Assert.IsType<Opc.Ua.Client.WebApi.WebApiTransportChannel>(session.TransportChannel);
                DataValue value = await session.ReadValueAsync(VariableIds.Server_ServerStatus);
                Assert.True(value.WrappedValue.TryGetStructure(out ServerStatusDataType status));
                Assert.Equal(ServerState.Running, status.State);
                await session.CloseAsync(5000, true);
            }
        }

        /// <summary>
        /// The stand-in host: each POST carries a request as a JSON extension object; the reply
        /// is the response in the same form.
        /// </summary>
        internal static async Task<WebApplication> StartHostAsync(StandardServer server, X509Certificate2 certificate)
        {
            WebApplicationBuilder builder = WebApplication.CreateSlimBuilder();
            // Takes the first IPv4 address for localhost; First throws if there is none.
            IPAddress address = (await Dns.GetHostAddressesAsync("localhost")).First(a => a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork);
            // Port 0 lets the system pick a free port, and HTTPS is served with the given
            // certificate.
            builder.WebHost.ConfigureKestrel(options => options.Listen(address, 0, listen => listen.UseHttps(certificate)));
            WebApplication host = builder.Build();
            // One SessionEndpoint and one channel context serve every request: security mode None,
            // policy None, and Anonymous as the only user token policy.
            var endpoint = new SessionEndpoint(new Host(server), server);
            var channel = new SecureChannelContext("webapi", new EndpointDescription
            {
                SecurityMode = MessageSecurityMode.None,
                SecurityPolicyUri = SecurityPolicies.None,
                UserIdentityTokens = [new UserTokenPolicy { TokenType = UserTokenType.Anonymous, PolicyId = "Anonymous" }]
            }, ByteString.Null);
            host.MapPost("/", async (HttpContext http) =>
            {
                // The whole body is read as text and must hold an extension object whose body is a
                // service request; anything else fails the cast.
                string text = await new StreamReader(http.Request.Body).ReadToEndAsync();
                using var decoder = new JsonDecoder(text, server.MessageContext);
                var request = (IServiceRequest)decoder.ReadExtensionObject(null).Body!;
                // The HTTP request's abort token is passed through, so a dropped connection
                // cancels the server-side call.
                IServiceResponse response = await endpoint.ProcessRequestAsync(channel, request, new RequestLifetime(http.RequestAborted));
                if (response is GetEndpointsResponse published)
                {
                    // The host publishes the server's endpoints at its own address, under its TLS certificate.
                    published.Endpoints = [.. published.Endpoints.Select(description =>
                    {
                        var copy = (EndpointDescription)description.Clone();
                        // The URL is taken from the incoming Host header, so the client reconnects
                        // to this host and not to the server's own endpoint.
                        copy.EndpointUrl = $"opc.https+webapi://{http.Request.Host}/";
                        copy.ServerCertificate = ByteString.From(certificate.RawData);
                        return copy;
                    })];
                }
                using var encoder = new JsonEncoder(server.MessageContext);
                // The response is written with UaTypeId and UaBody fields, the same shape the
                // handler decodes from requests.
                encoder.WriteExpandedNodeId("UaTypeId", response.TypeId);
                encoder.WriteEncodeable("UaBody", response);
                await http.Response.WriteAsync(encoder.CloseAndReturnText());
            });
            await host.StartAsync();
            return host;
        }

        internal static X509Certificate2 CreateTlsCertificate()
        {
            // Self-signed RSA 2048 certificate with SHA-256, subject and DNS name localhost, valid
            // from one day before now to one day after.
            using var key = RSA.Create(2048);
            var request = new CertificateRequest("CN=localhost", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            var names = new SubjectAlternativeNameBuilder();
            names.AddDnsName("localhost");
            request.CertificateExtensions.Add(names.Build());
            using X509Certificate2 created = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1));
            // The certificate is exported as PFX and loaded back as a new object that carries the
            // private key, since created is disposed on return.
            return X509CertificateLoader.LoadPkcs12(created.Export(X509ContentType.Pfx), null);
        }

        /// <summary>
        /// Minimal host that only exposes the server, as SessionEndpoint requires.
        /// </summary>
        private sealed class Host(StandardServer server) : IServiceHostBase
        {
            public ServerBase Server => server;
        }
    }
}
