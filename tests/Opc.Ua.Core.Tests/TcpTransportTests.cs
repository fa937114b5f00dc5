/*
 * Runs a GetEndpoints request over a real UA TCP channel on loopback, once without security and
 * once with Basic256Sha256 SignAndEncrypt, and checks that a client certificate the server does
 * not trust is refused when the channel opens. StartServer starts the listener on the given server
 * with a certificate validator that accepts only one thumbprint, then builds a client channel for
 * the same endpoint and message context. EndpointsServer answers GetEndpoints with the endpoint
 * description of the channel the request arrived on. Each test disposes the channel and the server
 * it created.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Opc.Ua.Bindings;

namespace Opc.Ua.Core.Tests
{
    public class TcpTransportTests
    {
        [Theory]
        [InlineData(SecurityPolicies.None, MessageSecurityMode.None)]
        [InlineData(SecurityPolicies.Basic256Sha256, MessageSecurityMode.SignAndEncrypt)]
        public async Task RequestOverLoopbackGetsItsResponse(string policy, MessageSecurityMode mode)
        {
            using X509Certificate2 clientCertificate = CreateCertificate("Client");
            // The server is disposed at the end of the test, after the channel's using block has
            // closed and disposed the channel.
            using var server = new EndpointsServer();
            (UaSCBinaryClientChannel channel, EndpointDescription endpoint) = StartServer(server, clientCertificate, clientCertificate, policy, mode);
            using (channel)
            {
                await channel.OpenAsync();
                // The response echoes the endpoint of the secure channel, so matching URL and
                // security mode show the request went through that endpoint.
                var response = (GetEndpointsResponse)await channel.SendRequestAsync(new GetEndpointsRequest { RequestHeader = new RequestHeader() });
                Assert.Equal(endpoint.EndpointUrl, response.Endpoints[0].EndpointUrl);
                Assert.Equal(mode, response.Endpoints[0].SecurityMode);
                await channel.CloseAsync();
            }
        }

        [Fact]
        public async Task UntrustedClientCertificateIsRefused()
        {
            using X509Certificate2 trusted = CreateCertificate("Trusted");
            using X509Certificate2 untrusted = CreateCertificate("Untrusted");
            using var server = new EndpointsServer();
            (UaSCBinaryClientChannel channel, _) = StartServer(server, trusted, untrusted, SecurityPolicies.Basic256Sha256, MessageSecurityMode.SignAndEncrypt);
            using (channel)
            {
                // The failure surfaces from OpenAsync as a ServiceResultException carrying the
                // validator's status code.
                var e = await Assert.ThrowsAsync<ServiceResultException>(() => channel.OpenAsync().AsTask());
                Assert.Equal(StatusCodes.BadCertificateUntrusted, e.StatusCode.Code);
            }
        }

        /// <summary>
        /// Starts the server on a free loopback port with one endpoint, trusting one client
        /// certificate, and creates a client channel for that endpoint.
        /// </summary>
        private static (UaSCBinaryClientChannel, EndpointDescription) StartServer(
            ServerBase server,
            X509Certificate2 trustedClient,
            X509Certificate2 clientCertificate,
            string policy,
            MessageSecurityMode mode)
        {
            var context = new ServiceMessageContext(TelemetryContext.Null);
            X509Certificate2 serverCertificate = CreateCertificate("Server");
            var endpoint = new EndpointDescription
            {
                EndpointUrl = "opc.tcp://localhost:0",
                SecurityPolicyUri = policy,
                SecurityMode = mode,
                ServerCertificate = serverCertificate.RawData
            };
            // The validator compares thumbprints only. It completes for the trusted certificate
            // and otherwise throws BadCertificateUntrusted, which is the code the refusal test
            // expects.
            server.StartListeners(new TransportListenerSettings
            {
                Descriptions = [endpoint],
                ServerCertificate = serverCertificate,
                MessageContext = context,
                CertificateValidator = (certificate, ct) => certificate.Thumbprint == trustedClient.Thumbprint
                    ? ValueTask.CompletedTask
                    : throw new ServiceResultException(StatusCodes.BadCertificateUntrusted)
            });
            // The channel shares the endpoint description and message context given to the
            // listener, so both sides agree on the policy, the mode and the encoding.
            var channel = new UaSCBinaryClientChannel(TelemetryContext.Null, new TransportChannelSettings
            {
                Description = endpoint,
                ClientCertificate = clientCertificate,
                MessageContext = context
            });
            return (channel, endpoint);
        }

        private static X509Certificate2 CreateCertificate(string name)
        {
            using var key = RSA.Create(2048);
            // The self-signed certificate is valid from one day before now to one day after, so
            // the current time falls inside its validity window even if the clocks differ
            // slightly.
            var request = new CertificateRequest("CN=" + name, key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            return request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1));
        }

        /// <summary>
        /// A discovery server that implements only GetEndpoints, enough for a request to go out and
        /// a response to come back.
        /// </summary>
        private sealed class EndpointsServer : DiscoveryServerBase
        {
            public EndpointsServer()
                : base(TelemetryContext.Null)
            {
            }

            public override ValueTask<GetEndpointsResponse> GetEndpointsAsync(
                SecureChannelContext secureChannelContext,
                RequestHeader requestHeader,
                string endpointUrl,
                ArrayOf<string> localeIds,
                ArrayOf<string> profileUris,
                RequestLifetime requestLifetime)
            {
                // The request header is checked first. The response copies its RequestHandle so
                // the client can pair the response with its request.
                ValidateRequest(requestHeader);
                return ValueTask.FromResult(new GetEndpointsResponse
                {
                    ResponseHeader = new ResponseHeader { RequestHandle = requestHeader.RequestHandle },
                    Endpoints = [secureChannelContext.EndpointDescription]
                });
            }
        }
    }
}
