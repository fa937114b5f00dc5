/*
 * Covers three parts of configuration and security. An application configuration must survive the
 * binary encoder and decoder. The certificate validator must refuse an untrusted peer, and record
 * it in the rejected store, until the peer is added to the trusted store. The freshness-protected
 * store must refuse a compare-and-swap based on a stale value. MemoryStore backs that store with a
 * locked dictionary.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Redundancy;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua.Core.Tests
{
    public class ConfigurationTests
    {
        [Fact]
        public void ApplicationConfigurationRoundTripsThroughTheBinaryEncoding()
        {
            // Fills the nested server, client, discovery and trace sections, so IsEqual compares
            // them too and not only the top-level fields.
            var configuration = new ApplicationConfiguration
            {
                ApplicationName = "Test Server",
                ApplicationUri = "urn:localhost:test",
                ApplicationType = ApplicationType.ClientAndServer,
                TransportConfigurations = new[] { new TransportConfiguration("opc.tcp", typeof(object)) },
                ServerConfiguration = new ServerConfiguration
                {
                    BaseAddresses = new[] { "opc.tcp://localhost:4840" },
                    SecurityPolicies = new[] { new ServerSecurityPolicy { SecurityPolicyUri = "http://opcfoundation.org/UA/SecurityPolicy#None", SecurityMode = MessageSecurityMode.None } },
                    ReverseConnect = new ReverseConnectServerConfiguration(),
                    OperationLimits = new OperationLimits { MaxNodesPerRead = 1000 },
                    RegistrationEndpoint = new EndpointDescription()
                },
                ClientConfiguration = new ClientConfiguration { ReverseConnect = new ReverseConnectClientConfiguration(), OperationLimits = new OperationLimits() },
                DiscoveryServerConfiguration = new DiscoveryServerConfiguration(),
                TraceConfiguration = new TraceConfiguration { OutputFilePath = "trace.log" }
            };
            // SecurityConfiguration is not set in the initializer, so these lines rely on a new
            // instance already having one.
            configuration.SecurityConfiguration.ApplicationCertificate = new CertificateIdentifier { StorePath = "pki/own", SubjectName = "CN=Test Server" };
            configuration.SecurityConfiguration.RejectedCertificateStore = new CertificateStoreIdentifier("pki/rejected");
            var context = new ServiceMessageContext(TelemetryContext.Null);

            byte[] buffer = BinaryEncoder.EncodeObject(configuration, context);
            ApplicationConfiguration decoded = BinaryDecoder.DecodeObject<ApplicationConfiguration>(buffer, context);

            Assert.True(configuration.IsEqual(decoded));
            Assert.Equal("pki/own", decoded.SecurityConfiguration.ApplicationCertificate!.StorePath);
        }

        [Fact]
        public async Task ValidatorRefusesAnUntrustedCertificateUntilItIsTrusted()
        {
            // A unique root keeps the trust, issuer and rejected directories empty at the start of
            // each run.
            string root = Path.Combine(Path.GetTempPath(), "opcua-validator-" + Guid.NewGuid().ToString("N"));
            try
            {
                var security = new SecurityConfiguration
                {
                    TrustedPeerCertificates = new CertificateTrustList(Path.Combine(root, "trusted")),
                    TrustedIssuerCertificates = new CertificateTrustList(Path.Combine(root, "issuers")),
                    RejectedCertificateStore = new CertificateStoreIdentifier(Path.Combine(root, "rejected"))
                };
                var validator = new CertificateValidator(TelemetryContext.Null);
                validator.Update(security);
                using Certificate peer = DefaultCertificateFactory.Instance.CreateApplicationCertificate(
                    "urn:localhost:peer", "Peer", null, ["localhost"]);

                // No store holds the peer yet, so validation throws BadCertificateUntrusted and
                // writes one file under rejected/certs.
                ServiceResultException refused = await Assert.ThrowsAsync<ServiceResultException>(() => validator.ValidateAsync(peer));
                Assert.Equal(StatusCodes.BadCertificateUntrusted, refused.StatusCode.Code);
                Assert.Single(Directory.GetFiles(Path.Combine(root, "rejected", "certs")));

                // Only the public part goes into the trusted store, rebuilt from the raw bytes.
                // The store is disposed before validating again.
                using (ICertificateStore trusted = security.TrustedPeerCertificates.OpenStore(TelemetryContext.Null)!)
                {
                    using Certificate publicOnly = Certificate.FromRawData(peer.RawData);
                    await trusted.AddAsync(publicOnly);
                }
                // No exception now, because the trusted peer store holds a certificate with the
                // same raw data.
                await validator.ValidateAsync(peer);
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public async Task FreshnessProtectedStoreRejectsAWriteBasedOnAStaleValue()
        {
            var store = new FreshnessProtectedKeyValueStore(
                new MemoryStore(),
                new MemoryStore(),
                new AesGcmRecordProtector(new byte[32]),
                Guid.NewGuid(),
                Guid.NewGuid());
            // Enrolls before any value is written to the store.
            await store.EnrollAsync();
            ByteString first = new byte[] { 1 };
            ByteString second = new byte[] { 2 };
            await store.SetAsync("state", first);
            // The stored value equals first, so the swap to second succeeds.
            Assert.True(await store.CompareAndSwapAsync("state", first, second));

            // first is now stale, so the swap is refused and the stored value stays second.
            Assert.False(await store.CompareAndSwapAsync("state", first, new byte[] { 3 }));
            Assert.Equal(second, (await store.TryGetAsync("state")).Value);
        }

        /// <summary>
        /// A linearizable store in memory for the test.
        /// </summary>
        internal class MemoryStore : ISharedKeyValueStore, ISharedKeyValueStoreConsistency
        {
            /// <summary>
            /// Every member that touches values locks this dictionary, so each call is atomic with
            /// respect to the others.
            /// </summary>
            private readonly Dictionary<string, ByteString> m_values = [];

            /// <summary>
            /// Reports every key as linearizable and none as process-local.
            /// </summary>
            public bool IsLinearizable(string key) => true;

            public bool IsProcessLocal(string key) => false;

            public ValueTask<(bool Found, ByteString Value)> TryGetAsync(string key, CancellationToken ct = default)
            {
                lock (m_values)
                {
                    return ValueTask.FromResult(m_values.TryGetValue(key, out ByteString value) ? (true, value) : (false, default(ByteString)));
                }
            }

            public ValueTask SetAsync(string key, ByteString value, CancellationToken ct = default)
            {
                lock (m_values)
                {
                    m_values[key] = value;
                }
                return ValueTask.CompletedTask;
            }

            public ValueTask<bool> CompareAndSwapAsync(string key, ByteString expected, ByteString value, CancellationToken ct = default)
            {
                lock (m_values)
                {
                    // A missing key leaves current at its default, so swapping a missing key
                    // succeeds only when expected is also the default.
                    m_values.TryGetValue(key, out ByteString current);
                    if (current != expected)
                    {
                        return ValueTask.FromResult(false);
                    }
                    m_values[key] = value;
                    return ValueTask.FromResult(true);
                }
            }

            public ValueTask<bool> DeleteAsync(string key, CancellationToken ct = default)
            {
                lock (m_values)
                {
                    return ValueTask.FromResult(m_values.Remove(key));
                }
            }

            /// <summary>
            /// Scan and watch each yield to the scheduler once and end without items.
            /// </summary>
            public async IAsyncEnumerable<KeyValuePair<string, ByteString>> ScanAsync(string keyPrefix, [EnumeratorCancellation] CancellationToken ct = default)
            {
                await Task.Yield();
                yield break;
            }

            public async IAsyncEnumerable<KeyValueChange> WatchAsync(string keyPrefix, [EnumeratorCancellation] CancellationToken ct = default)
            {
                await Task.Yield();
                yield break;
            }
        }
    }
}
