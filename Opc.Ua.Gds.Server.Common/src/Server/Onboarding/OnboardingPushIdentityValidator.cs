/*
 * Confirms that the peer on an already authenticated, confidential device session presents an
 * identity the onboarding identity selector accepts, and wraps that session as Push authority.
 * CaptureAsync captures a confidential request context, asks the device node for its tickets, and
 * runs ValidatePeerAsync on the captured session's transport channel. It then rejects the result
 * if the session was invalidated meanwhile. ValidatePeerAsync requires SignAndEncrypt with a named
 * policy and splits the channel's peer certificate blob into a leaf and intermediates. It accepts
 * the selection only if exactly that leaf was chosen without external authentication and the
 * channel certificate is unchanged afterwards. OnboardingPushSession holds the captured context,
 * refuses Session access after disposal or invalidation, and disposes the context at most once.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;
using Opc.Ua.Client;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua.Gds.Server.Onboarding
{
    /// <summary>
    /// Validates the exact already authenticated device channel identity.
    /// </summary>
    public sealed class OnboardingPushIdentityValidator
    {
        /// <summary>
        /// Validates the exact already authenticated device channel without subscribing
        /// to session lifecycle events.
        /// </summary>
        public async ValueTask<OnboardingIdentitySelection> ValidateAsync(
            ISession session,
            NodeId provisionableDeviceId,
            CancellationToken cancellationToken = default)
        {
            // Runs the full capture and then releases it at once, so the caller receives only the
            // identity and holds no lasting authority.
            OnboardingPushSession captured = await CaptureAsync(
                session,
                provisionableDeviceId,
                cancellationToken).ConfigureAwait(false);
            // The await using disposes the captured session on every path, including the return
            // inside the block.
            await using (captured.ConfigureAwait(false))
            {
                return captured.Identity;
            }
        }

        /// <summary>
        /// Captures the authenticated capability dispatch and validates the peer identity.
        /// The returned instance enforces the captured session and channel generation until
        /// every registry operation that requires Push authority has completed.
        /// </summary>
        public async ValueTask<OnboardingPushSession> CaptureAsync(
            ISession session,
            NodeId provisionableDeviceId,
            CancellationToken cancellationToken = default)
        {
            if (session == null)
            {
                throw new ArgumentNullException(nameof(session));
            }

            // NodeId is tested with IsNull rather than a reference check, so a null id value is
            // reported as an argument error.
            if (provisionableDeviceId.IsNull)
            {
                throw new ArgumentException(
                    "A provisionable device identifier is required.",
                    nameof(provisionableDeviceId));
            }

            // Both the ticket request and the peer check use dispatch.Session, not the caller's
            // session, so they run on the captured context.
            SessionRequestContext dispatch = await SessionRequestContext
                .CaptureConfidentialAsync(
                    session,
                    cancellationToken).ConfigureAwait(false);
            // Ownership of dispatch passes to the returned OnboardingPushSession only on success;
            // any exception disposes it here before rethrowing.
            try
            {
                ArrayOf<string> tickets = await new ProvisionableDeviceTypeClient(
                    dispatch.Session,
                    provisionableDeviceId,
                    m_telemetry).RequestTicketsAsync(cancellationToken).ConfigureAwait(false);
                OnboardingIdentitySelection identity = await ValidatePeerAsync(
                    dispatch.Session.TransportChannel,
                    tickets,
                    cancellationToken).ConfigureAwait(false);
                // The channel object can outlive a session that has already invalidated it.
                // Observe the captured terminal event rather than subscribing for authority
                // inside the selector.
                if (dispatch.Invalidated.IsCompleted)
                {
                    throw new ServiceResultException(
                        StatusCodes.BadSessionIdInvalid);
                }

                // From here the caller owns the dispatch and must dispose the returned session to
                // release it.
                return new(dispatch, identity);
            }
            catch
            {
                await dispatch.DisposeAsync().ConfigureAwait(false);
                throw;
            }
        }

        /// <summary>
        /// Each failed condition throws a ServiceResultException instead of returning false; on
        /// success, the selector's result is returned unchanged.
        /// </summary>
        internal async ValueTask<OnboardingIdentitySelection> ValidatePeerAsync(
            ITransportChannel channel,
            ArrayOf<string> tickets,
            CancellationToken cancellationToken = default)
        {
            if (channel == null)
            {
                throw new ArgumentNullException(nameof(channel));
            }

            cancellationToken.ThrowIfCancellationRequested();
            // SignAndEncrypt alone is not enough: an empty policy URI or the None policy also
            // fails, so only encrypted channels with a named policy pass.
            if (channel.EndpointDescription.SecurityMode != MessageSecurityMode.SignAndEncrypt
                || string.IsNullOrEmpty(channel.EndpointDescription.SecurityPolicyUri)
                || channel.EndpointDescription.SecurityPolicyUri
                    == SecurityPolicies.None)
            {
                throw new ServiceResultException(
                    StatusCodes.BadSecurityModeInsufficient);
            }

            // The peer certificate is treated as a blob that may hold several concatenated
            // certificates.
            byte[] peer = channel.ServerChannelCertificate;
            if (peer == null || peer.Length == 0)
            {
                throw new ServiceResultException(
                    StatusCodes.BadCertificateInvalid,
                    "The authenticated device channel has no peer certificate.");
            }

            // The original blob is kept so it can be compared with the channel's certificate after
            // the awaits below.
            ByteString rawChain = ByteString.From(peer.AsSpan());
            CertificateCollection presentedChain = DefaultCertificateFactory.Instance
                .ParseChainBlob(rawChain.Memory);
            using (presentedChain)
            {
                if (presentedChain.Count == 0)
                {
                    throw new ServiceResultException(
                        StatusCodes.BadCertificateInvalid);
                }

                // Element 0 is the leaf and the rest, in order, are intermediates. Example: a
                // three-certificate blob gives one leaf and a two-element intermediates array; a
                // single certificate gives an empty array.
                ByteString rawLeaf = ByteString.From(
                    presentedChain[0].RawData.AsSpan());
                ByteString[] intermediates = new ByteString[
                    presentedChain.Count - 1];
                for (int i = 1; i < presentedChain.Count; i++)
                {
                    intermediates[i - 1] = ByteString.From(
                        presentedChain[i].RawData.AsSpan());
                }

                // The leaf is passed as the sole candidate, and the check below then requires it
                // to be the selected identity.
                OnboardingIdentitySelection result = await m_identities.SelectAsync(
                    ArrayOf.Create(new ReadOnlySpan<ByteString>(in rawLeaf)),
                    intermediates,
                    tickets.ToArray().ToArrayOf(),
                    cancellationToken).ConfigureAwait(false);

                // Cancellation requested during selection surfaces as cancellation rather than as
                // an accepted result.
                cancellationToken.ThrowIfCancellationRequested();
                // A null result, a different selected identity, or external authentication are all
                // treated as failed security checks.
                if (result == null
                    || result.SelectedIdentity != rawLeaf
                    || result.IsExternalAuthentication)
                {
                    throw new ServiceResultException(
                        StatusCodes.BadSecurityChecksFailed);
                }

                // The channel certificate is reread after the awaits; any difference from the
                // validated blob means the peer changed during validation, so the result is
                // discarded.
                if (!rawChain.Span.SequenceEqual(channel.ServerChannelCertificate))
                {
                    throw new ServiceResultException(
                        StatusCodes.BadSecureChannelIdInvalid,
                        "The device channel changed during identity validation.");
                }

                return result;
            }
        }

        /// <summary>
        /// Initializes validation around the inherited profile's identity selector.
        /// </summary>
        public OnboardingPushIdentityValidator(
            IOnboardingIdentitySelector identities,
            ITelemetryContext telemetry)
        {
            m_identities = identities ?? throw new ArgumentNullException(nameof(identities));
            m_telemetry = telemetry ?? throw new ArgumentNullException(nameof(telemetry));
        }

        private readonly IOnboardingIdentitySelector m_identities;
        private readonly ITelemetryContext m_telemetry;
    }

    /// <summary>
    /// Captured Push authority. The endpoint is owned by the selector registration.
    /// </summary>
    public sealed class OnboardingPushSession : IAsyncDisposable
    {
        /// <summary>
        /// Final identity selected from the authenticated peer chain.
        /// </summary>
        public OnboardingIdentitySelection Identity { get; }

        /// <summary>
        /// Immutable session captured after a confidential channel was established.
        /// </summary>
        public ISession Session
        {
            get
            {
                // Disposal is checked before invalidation, so a disposed instance reports
                // ObjectDisposedException even if its session was also invalidated.
                if (Volatile.Read(ref m_disposed) != 0)
                {
                    throw new ObjectDisposedException(nameof(OnboardingPushSession));
                }

                // Every access rechecks invalidation, so a holder of this object loses the session
                // as soon as the captured context reports it invalid.
                if (Invalidated.IsCompleted)
                {
                    throw new ServiceResultException(
                        StatusCodes.BadSessionIdInvalid);
                }

                return m_dispatch.Session;
            }
        }

        /// <summary>
        /// Completes when this captured session or its exact sole channel is invalidated.
        /// </summary>
        public Task Invalidated => m_dispatch.Invalidated;

        /// <summary>
        /// Releases captured authority and every resource owned by the captured session.
        /// </summary>
        public async ValueTask DisposeAsync()
        {
            // Interlocked.Exchange lets only the first of repeated or concurrent DisposeAsync
            // calls dispose the context; later calls return immediately.
            if (Interlocked.Exchange(ref m_disposed, 1) == 0)
            {
                await m_dispatch.DisposeAsync().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Wraps the already captured dispatch and exact chain result.
        /// </summary>
        internal OnboardingPushSession(
            SessionRequestContext dispatch,
            OnboardingIdentitySelection identity)
        {
            // No null checks here; CaptureAsync is the only shown caller and passes its captured
            // context and validated identity.
            m_dispatch = dispatch;
            Identity = identity;
        }

        private readonly SessionRequestContext m_dispatch;
        /// <summary>
        /// 0 while live and 1 after disposal; read with Volatile.Read and set with
        /// Interlocked.Exchange.
        /// </summary>
        private int m_disposed;
    }
}
