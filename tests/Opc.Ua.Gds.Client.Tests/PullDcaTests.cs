/*
 * Tests the GDS pull certificate-management client. It covers choosing configured registrars from
 * discovered application descriptions, validating a pull request before any connection is made,
 * and a recovery checkpoint for a new key pair kept in a directory secret store. The workflows get
 * a connection factory that throws NotSupportedException, so reaching a connection is detectable
 * and nothing connects. The checkpoint moves through dispatch, start, receipt and completion, and
 * a provider reopened on the same store and name reads back what the first one wrote.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Gds.Client;

namespace Opc.Ua.Gds.Client.Tests
{
    public class PullDcaTests
    {
        /// <summary>
        /// Builds a server description with the given application URI and discovery URLs, which is
        /// the shape the registrar selection searches.
        /// </summary>
        private static ApplicationDescription Registrar(string applicationUri, params string[] discoveryUrls)
        {
            return new ApplicationDescription
            {
                ApplicationUri = applicationUri,
                ApplicationType = ApplicationType.Server,
                DiscoveryUrls = discoveryUrls
            };
        }

        [Fact]
        public async Task ConfiguredRegistrarsAreSelectedAndTriedInConfiguredOrder()
        {
            ArrayOf<ApplicationDescription> candidates =
            [
                Registrar("urn:localhost:registrar-a", "opc.tcp://localhost:4841"),
                Registrar("urn:localhost:registrar-b", "opc.tcp://localhost:4842")
            ];
            // Each selection matches a candidate by application URI and endpoint and keeps the two
            // NodeIds it is given. The two calls differ only in the URI and endpoint.
            PullDcaRegistrar b = PullDcaRegistrarSelection.SelectConfigured(
                candidates, "urn:localhost:registrar-b", new Uri("opc.tcp://localhost:4842"), new NodeId(1u, 2), new NodeId(2u, 2));
            PullDcaRegistrar a = PullDcaRegistrarSelection.SelectConfigured(
                candidates, "urn:localhost:registrar-a", new Uri("opc.tcp://localhost:4841"), new NodeId(1u, 2), new NodeId(2u, 2));
            Assert.Equal(new Uri("opc.tcp://localhost:4842"), b.EndpointUrl);

            // The registrars are configured as b then a, the reverse of the candidate order, so
            // the result shows that the configured order wins.
            var workflow = new PullDcaWorkflow(
                new PullDcaOptions { Registrars = [b, a] },
                (_, _) => throw new NotSupportedException(),
                new Providers(),
                new Providers(),
                TelemetryContext.Null);

            // This returns without touching the throwing connection factory, so it uses the
            // configured list and does no discovery over the network.
            ArrayOf<PullDcaRegistrar> registrars = await workflow.DiscoverRegistrarsAsync();
            Assert.Equal(new[] { b, a }, registrars.ToArray());
        }

        [Fact]
        public void AnEndpointListedTwiceForTheRegistrarIsAmbiguous()
        {
            ArrayOf<ApplicationDescription> candidates =
            [
                Registrar("urn:localhost:registrar", "opc.tcp://localhost:4841"),
                Registrar("urn:localhost:registrar", "opc.tcp://localhost:4841")
            ];
            // Two descriptions carry the same URI and the same endpoint, so no single match exists
            // and the selection fails with BadInvalidArgument.
            var e = Assert.Throws<ServiceResultException>(() => PullDcaRegistrarSelection.RequireConfiguredEndpoint(
                candidates, "urn:localhost:registrar", new Uri("opc.tcp://localhost:4841")));
            Assert.Equal(StatusCodes.BadInvalidArgument, e.StatusCode);
        }

        [Fact]
        public async Task AManagedApplicationWithoutAProtocolUriIsAccepted()
        {
            var registrar = new PullDcaRegistrar(new Uri("opc.tcp://localhost:4841"), new NodeId(1u, 2), new NodeId(2u, 2));
            var profile = new PullDcaCertificateProfile(new NodeId(20u, 2), new NodeId(30u, 2));
            // The managed application's second argument is null, with no protocol URI, while the
            // profile equals the request's profile.
            var request = new PullDcaRequest(
                new PullDcaIdentityOffer([new byte[] { 1, 2, 3 }], default, default),
                profile,
                [new PullDcaManagedApplication(
                    new ApplicationRecordDataType { ApplicationUri = "urn:localhost:device" },
                    null!,
                    profile)]);
            var workflow = new PullDcaWorkflow(
                new PullDcaOptions { Registrars = [registrar] },
                (_, _) => throw new NotSupportedException(),
                new Providers(),
                new Providers(),
                TelemetryContext.Null);

            // The request passes its checks, so the run goes on to connect.
            await Assert.ThrowsAsync<NotSupportedException>(async () => await workflow.RunAsync(registrar, request));
        }

        /// <summary>
        /// Every call builds equal values, so a scope made later compares equal to one stored
        /// earlier; the restart check depends on this.
        /// </summary>
        private static PullDcaNewKeyPairRecoveryScope Scope()
        {
            return new PullDcaNewKeyPairRecoveryScope(
                new PullDcaRegistrar(new Uri("opc.tcp://localhost:4841"), new NodeId(1u, 1), new NodeId(2u, 1)),
                new NodeId(10u, 1),
                new PullDcaCertificateProfile(new NodeId(20u, 1), new NodeId(30u, 1)),
                new byte[] { 1, 2, 3 },
                new byte[] { 4, 5, 6 },
                "urn:localhost:registrar",
                ["http://opcfoundation.org/UA/", "urn:localhost:registrar"]);
        }

        [Fact]
        public async Task KeyPairRecoveryCheckpointIsWrittenAndReadBackAfterARestart()
        {
            string directory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            var store = new DirectorySecretStore(directory);
            PullDcaNewKeyPairRecoveryScope scope = Scope();
            // The first binding has no request id yet. The with-expression below copies it with a
            // request id set and the same attempt id, which is the binding once the request has
            // started.
            var binding = new PullDcaNewKeyPairRecoveryBinding(scope, NodeId.Null, Guid.NewGuid());
            var started = binding with { RequestId = new NodeId(40u, 1) };
            ByteString certificate = new byte[] { 7, 8, 9 };
            try
            {
                // The first provider is disposed before the second one opens, so only what reached
                // the directory store under "line-1" can be read back.
                using (var provider = new SecretStorePullDcaNewKeyPairRecoveryProvider(store, "line-1", TelemetryContext.Null))
                {
                    await provider.RecordDispatchAsync(binding);
                    // After dispatch alone, the pending attempt exists but its state is Unknown.
                    Assert.Equal(PullDcaNewKeyPairRecoveryState.Unknown, (await provider.GetPendingAsync(scope))!.State);
                    await provider.RecordStartedAsync(started);
                    // Receipt records the certificate, the issuer certificates and the private key
                    // as PFX bytes in one step.
                    await provider.RecordReceivedAsync(started, certificate, [new byte[] { 10 }], new byte[] { 11, 12 });
                }

                using var restarted = new SecretStorePullDcaNewKeyPairRecoveryProvider(store, "line-1", TelemetryContext.Null);
                // A fresh Scope() finds the attempt, so the lookup is by scope value and not by
                // object identity.
                PullDcaNewKeyPairRecoveryAttempt received = (await restarted.GetPendingAsync(Scope()))!;
                Assert.Equal(PullDcaNewKeyPairRecoveryState.Received, received.State);
                Assert.Equal(started.AttemptId, received.Binding.AttemptId);
                Assert.Equal(started.RequestId, received.Binding.RequestId);
                Assert.Equal(certificate, received.Certificate);
                Assert.Equal(new byte[] { 11, 12 }, received.PrivateKeyPfx.Span.ToArray());

                // Completing with the received certificate clears the checkpoint, so nothing is
                // pending afterward.
                await restarted.CompleteAsync(started, certificate);
                Assert.Null(await restarted.GetPendingAsync(scope));
            }
            finally
            {
                // The temporary directory is removed even when an assertion fails.
                Directory.Delete(directory, true);
            }
        }

        [Fact]
        public async Task AKeyPairCheckpointMovesOnlyFromItsPriorState()
        {
            string directory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            using var provider = new SecretStorePullDcaNewKeyPairRecoveryProvider(
                new DirectorySecretStore(directory), "line-1", TelemetryContext.Null);
            var started = new PullDcaNewKeyPairRecoveryBinding(Scope(), new NodeId(40u, 1), Guid.NewGuid());

            // No dispatch was recorded, so there is no prior state to start from and
            // RecordStartedAsync fails with BadInvalidState.
            var e = await Assert.ThrowsAsync<ServiceResultException>(
                async () => await provider.RecordStartedAsync(started));
            Assert.Equal(StatusCodes.BadInvalidState, e.StatusCode);
        }

        /// <summary>
        /// Identity and credential providers the tests never reach.
        /// </summary>
        private sealed class Providers : IPullDcaIdentityProvider, IPullDcaCredentialProvider
        {
            /// <summary>
            /// Every member throws, so any call reaching a provider would fail the test with
            /// NotSupportedException.
            /// </summary>
            public ValueTask ActivateAsync(ByteString identity, CancellationToken ct) => throw new NotSupportedException();

            public ValueTask<ByteString> CreateSigningRequestAsync(NodeId applicationId, PullDcaCertificateProfile profile, CancellationToken ct) => throw new NotSupportedException();

            public ValueTask InstallAsync(NodeId applicationId, PullDcaCredentials credentials, CancellationToken ct) => throw new NotSupportedException();
        }
    }
}
