/*
 * Onboards a device that announced itself as an OPC UA server. It connects back to the device and
 * works out who the device is from its channel certificate, using a retained enrollment, external
 * authentication or onboarding tickets. It then registers the device, obtains a certificate for a
 * CSR the device generated, and pushes that certificate and a TrustList through the device's
 * ServerConfiguration methods. ProcessCoreAsync uses up to three connections: one identifies the
 * device and writes the TrustList, one under the old certificate installs the new one, and one
 * under the new certificate confirms it and provisions the applications the device manages.
 * Approval and the live channel's peer certificate are rechecked before each state-changing step,
 * and configuration writes are staged and applied only after that recheck. A one-slot semaphore
 * makes ProcessAsync and ReconcileInterruptedAsync run one at a time per instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;
using Opc.Ua.Client;
using Opc.Ua.Gds.Server.Database;
using Opc.Ua.Onboarding;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua.Gds.Server.Onboarding
{
    /// <summary>
    /// Coordinates a device-initiated registrar push and records the result.
    /// </summary>
    public sealed partial class DeviceRegistrarPushProcessor : IDeviceRegistrarPushProcessor,
        IDeviceRegistrarPushRecoveryProcessor, IDisposable
    {
        /// <summary>
        /// Overload that uses TimeProvider.System; the other overload performs the null checks and
        /// stores every dependency.
        /// </summary>
        public DeviceRegistrarPushProcessor(
            IDeviceRegistrarPushConnectionProvider connections,
            IDeviceRegistrarPushEnrollmentProvider enrollments,
            OnboardingPushIdentityValidator identities,
            IDeviceRegistrarOnboardingPolicy policy,
            IApplicationsDatabase applications,
            IDeviceRegistrarIdentityLifecycle candidates,
            IDeviceRegistrarCertificateLifecycle certificates,
            ICertificateRequestIssuanceStore issuances,
            IDeviceRegistrarLifecycle lifecycle,
            IDeviceRegistrarAuthorization authorization,
            ITelemetryContext telemetry,
            IDeviceRegistrarManagedApplicationProvider? managedApplications = null,
            IDeviceRegistrarManagedApplicationChannelVerifier? managedApplicationChannels = null,
            IDeviceRegistrarExternalAuthenticationProvider? externalAuthentication = null)
            : this(connections, enrollments, identities, policy, applications, candidates, certificates,
                issuances, lifecycle, authorization, telemetry, TimeProvider.System,
                managedApplications, managedApplicationChannels,
                externalAuthentication) { }

        /// <summary>
        /// Stores the collaborators. Every argument except the three optional providers throws
        /// ArgumentNullException when null. Without managedApplications and
        /// managedApplicationChannels, managed Server applications are refused with
        /// BadNotSupported. Without externalAuthentication, a device can be identified only through
        /// a retained enrollment or ticket validation.
        /// </summary>
        public DeviceRegistrarPushProcessor(
            IDeviceRegistrarPushConnectionProvider connections,
            IDeviceRegistrarPushEnrollmentProvider enrollments,
            OnboardingPushIdentityValidator identities,
            IDeviceRegistrarOnboardingPolicy policy,
            IApplicationsDatabase applications,
            IDeviceRegistrarIdentityLifecycle candidates,
            IDeviceRegistrarCertificateLifecycle certificates,
            ICertificateRequestIssuanceStore issuances,
            IDeviceRegistrarLifecycle lifecycle,
            IDeviceRegistrarAuthorization authorization,
            ITelemetryContext telemetry,
            TimeProvider timeProvider,
            IDeviceRegistrarManagedApplicationProvider? managedApplications = null,
            IDeviceRegistrarManagedApplicationChannelVerifier? managedApplicationChannels = null,
            IDeviceRegistrarExternalAuthenticationProvider? externalAuthentication = null)
        {
            m_connections = connections ?? throw new ArgumentNullException(nameof(connections));
            m_enrollments = enrollments ?? throw new ArgumentNullException(nameof(enrollments));
            m_identities = identities ?? throw new ArgumentNullException(nameof(identities));
            m_policy = policy ?? throw new ArgumentNullException(nameof(policy));
            m_applications = applications ?? throw new ArgumentNullException(nameof(applications));
            m_candidates = candidates ?? throw new ArgumentNullException(nameof(candidates));
            m_certificates = certificates ?? throw new ArgumentNullException(nameof(certificates));
            m_issuances = issuances ?? throw new ArgumentNullException(nameof(issuances));
            m_lifecycle = lifecycle ?? throw new ArgumentNullException(nameof(lifecycle));
            m_authorization = authorization ?? throw new ArgumentNullException(nameof(authorization));
            m_telemetry = telemetry ?? throw new ArgumentNullException(nameof(telemetry));
            m_timeProvider = timeProvider ?? throw new ArgumentNullException(nameof(timeProvider));
            m_managedApplications = managedApplications;
            m_managedApplicationChannels = managedApplicationChannels;
            m_externalAuthentication = externalAuthentication;
        }

        public async ValueTask ProcessAsync(
            ApplicationDescription application,
            CancellationToken cancellationToken = default)
        {
            // Reads the flag that Dispose sets with Interlocked.Exchange; a disposed instance has
            // also disposed its semaphore.
            if (Volatile.Read(ref m_disposed) != 0)
            {
                throw new ObjectDisposedException(nameof(DeviceRegistrarPushProcessor));
            }
            if (application == null)
            {
                throw new ArgumentNullException(nameof(application));
            }
            cancellationToken.ThrowIfCancellationRequested();
            // All later work uses the object returned by
            // DeviceRegistrarPushApplicationSnapshot.Create, not the caller's instance.
            var snapshot = DeviceRegistrarPushApplicationSnapshot.Create(application);
            // Validation runs before the gate is taken, so malformed input fails at once instead
            // of waiting behind another attempt.
            ValidateApplication(snapshot);
            // A second push or reconcile waits here until the current attempt releases the gate,
            // and the finally block releases it even when the attempt fails.
            await m_attemptGate.WaitAsync(cancellationToken).ConfigureAwait(false);
            try { await ProcessCoreAsync(snapshot, cancellationToken).ConfigureAwait(false); }
            finally { m_attemptGate.Release(); }
        }

        /// <summary>
        /// Re-examines a device after an interrupted attempt and issues no configuration writes to
        /// it. It validates the connection, then looks for a retained enrollment that matches the
        /// certificate the device now presents. When the device already presents the certificate
        /// issued for that enrollment, and the registry lists it as current or pending, it reads
        /// the device's TrustList back.
        /// </summary>
        public async ValueTask ReconcileInterruptedAsync(
            ApplicationDescription application,
            CancellationToken cancellationToken = default)
        {
            if (Volatile.Read(ref m_disposed) != 0)
            {
                throw new ObjectDisposedException(nameof(DeviceRegistrarPushProcessor));
            }
            if (application == null)
            {
                throw new ArgumentNullException(nameof(application));
            }

            cancellationToken.ThrowIfCancellationRequested();
            var snapshot = DeviceRegistrarPushApplicationSnapshot.Create(application);
            // Uses the same application checks as ProcessAsync, so both entry points accept the
            // same input.
            ValidateApplication(snapshot);

            await m_attemptGate.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                // No expected peer certificate is supplied here; the peer is read from the channel
                // inside the callback.
                await WithConnectionAsync(snapshot, default, async (connection, dispatch) =>
                {
                    ValidateConnection(snapshot, connection, dispatch.Session);
                    // The value is not used here, so this read only makes a missing or non-Boolean
                    // IsSingleton property fail the reconcile.
                    await ReadSingletonAsync(
                        dispatch.Session,
                        connection.IsSingletonId,
                        cancellationToken).ConfigureAwait(false);
                    var peer = ReadPeer(dispatch.Session);
                    var retained = await FindRetainedAsync(
                        snapshot.ApplicationUri,
                        peer,
                        cancellationToken).ConfigureAwait(false);
                    // No application, no DCA binding, or a peer that the registry does not list as
                    // current or pending all mean there is nothing to reconcile.
                    if (retained == null)
                    {
                        return;
                    }
                    var issuance = await ReadIssuanceAsync(retained, cancellationToken).ConfigureAwait(false);
                    // The TrustList is checked only when the device already runs the certificate
                    // issued for the retained request.
                    if (issuance.Certificate == peer)
                    {
                        var device = await RequireDeviceAsync(
                            retained.Identity.ProductInstanceUri,
                            retained.ApplicationId,
                            cancellationToken).ConfigureAwait(false);
                        if (device.DcaCertificate == peer || device.PendingDcaCertificate == peer)
                        {
                            // Downloads and decodes the device's TrustList; a failed download or
                            // decode propagates to the caller, while the returned match flag is
                            // not used here.
                            await HoldsTrustListAsync(
                                dispatch.Session,
                                connection.TrustListId,
                                retained.TrustList,
                                cancellationToken).ConfigureAwait(false);
                        }
                    }
                }, cancellationToken).ConfigureAwait(false);
            }
            finally
            {
                m_attemptGate.Release();
            }
        }

        public void Dispose()
        {
            // Only the first call sees 0 and disposes the semaphore, so repeated Dispose calls do
            // nothing.
            if (Interlocked.Exchange(ref m_disposed, 1) == 0)
            {
                m_attemptGate.Dispose();
            }
        }

        /// <summary>
        /// The first phase identifies and registers the device, reads the issued certificate and
        /// brings the TrustList in line. If the device is not yet on the issued certificate, that
        /// phase records it and sets updateRequired. The second phase reconnects under the old
        /// certificate and stages UpdateCertificate. The final phase reconnects expecting the
        /// issued certificate, checks the TrustList and confirms the certificate in the registry.
        /// For non-singleton devices it then provisions the managed applications.
        /// </summary>
        private async ValueTask ProcessCoreAsync(
            ApplicationDescription snapshot,
            CancellationToken cancellationToken)
        {
            // These captured locals carry results between phases, because each phase is a separate
            // lambda on its own connection. The final phase throws BadInvalidState if
            // acceptedIdentity or intendedTrust were never set.
            OnboardingIdentitySelection? acceptedIdentity = null;
            NodeId applicationId = NodeId.Null;
            ByteString installedCertificate = default;
            Opc.Ua.TrustListDataType? intendedTrust = null;
            ByteString configuringPeer = default;
            ArrayOf<ByteString> issuerCertificates = default;
            var updateRequired = false;

            await WithConnectionAsync(snapshot, default, async (connection, dispatch) =>
            {
                // Both the offered endpoint and the live channel must use SignAndEncrypt with a
                // real policy and belong to the pushed ApplicationUri, and every node id the push
                // uses must be present.
                ValidateConnection(snapshot, connection, dispatch.Session);
                var device = new ProvisionableDeviceTypeClient(
                    dispatch.Session,
                    connection.ProvisionableDeviceId,
                    m_telemetry);
                // IsSingleton controls the scope restriction in RetainScopeAsync and the ban on
                // managed applications. It is read again on each connection rather than carried
                // over.
                var singleton = await ReadSingletonAsync(
                    dispatch.Session,
                    connection.IsSingletonId,
                    cancellationToken).ConfigureAwait(false);
                // The peer is the first certificate in the chain the server sent on the secure
                // channel. Each RequirePeer below compares the channel against this value.
                var peer = ReadPeer(dispatch.Session);
                // An enrollment is returned only when the registry already lists this peer as the
                // device's current or pending DCA certificate. That lets a resumed attempt reuse
                // the earlier identity and CSR.
                var retained = await FindRetainedAsync(
                    snapshot.ApplicationUri,
                    peer,
                    cancellationToken).ConfigureAwait(false);
                DeviceRegistrarExternalAuthenticationResult? externalEvidence = null;
                // External authentication is consulted for new devices and for retained
                // enrollments that were themselves externally authenticated; a retained
                // ticket-based enrollment skips it.
                if (m_externalAuthentication != null &&
                    (retained == null || retained.Identity.IsExternalAuthentication))
                {
                    // A retained enrollment is evaluated against its stored SelectedIdentity,
                    // which can differ from the certificate the device presents now; a new device
                    // is evaluated against the live peer.
                    var evidenceTicket = retained?.Identity.SelectedIdentity ?? peer;
                    externalEvidence = await m_externalAuthentication
                        .EvaluateAsync(evidenceTicket, cancellationToken)
                        .ConfigureAwait(false);
                }
                // An externally authenticated enrollment cannot resume unless the provider still
                // vouches for it; a null result, or no provider at all, ends the attempt.
                if ((retained?.Identity.IsExternalAuthentication ?? false) && externalEvidence == null)
                {
                    throw new ServiceResultException(StatusCodes.BadCertificateUntrusted);
                }
                OnboardingIdentitySelection identity;
                if (retained != null)
                {
                    identity = retained.Identity;
                    // The evidence must name the retained identity's product instance, so it
                    // cannot move an enrollment to a different device record.
                    if (externalEvidence != null &&
                        externalEvidence.ProductInstanceUri != identity.ProductInstanceUri)
                    {
                        throw new ServiceResultException(StatusCodes.BadSecurityChecksFailed);
                    }
                }
                else if (externalEvidence != null)
                {
                    // With external evidence, the peer certificate itself becomes the selected
                    // identity, bound to the product instance URI the provider returned.
                    identity = OnboardingIdentitySelection.FromExternalAuthentication(
                        peer,
                        externalEvidence.ProductInstanceUri);
                }
                else
                {
                    // With neither a retained enrollment nor external evidence, the device is
                    // asked for its tickets, and the validator checks them against the transport
                    // channel.
                    var tickets = await device
                        .RequestTicketsAsync(cancellationToken)
                        .ConfigureAwait(false);
                    identity = await m_identities
                        .ValidatePeerAsync(dispatch.Session.TransportChannel, tickets, cancellationToken)
                        .ConfigureAwait(false);
                }
                // A newly established identity must select the certificate the channel presents. A
                // retained identity was tied to this peer by FindRetainedAsync instead, and its
                // SelectedIdentity may be the older certificate.
                if (retained == null && identity.SelectedIdentity != peer)
                {
                    throw new ServiceResultException(StatusCodes.BadSecureChannelIdInvalid);
                }
                // Stored now so that the later connection phases approve and confirm against the
                // same identity.
                acceptedIdentity = identity;

                // External evidence brings its own decision; otherwise the onboarding policy
                // decides. The decision must register the exact ApplicationUri that was pushed.
                // RequiresSoftwareUpdate must be true exactly when a SoftwareUpdateManager is
                // supplied, so RequiresSoftwareUpdate true with no manager fails with
                // BadConfigurationError.
                var decision = externalEvidence?.Decision ??
                    await m_policy.EvaluateAsync(identity, cancellationToken)
                        .ConfigureAwait(false);
                if (decision.Application == null
                    || !string.Equals(
                        decision.Application.ApplicationUri,
                        snapshot.ApplicationUri,
                        StringComparison.Ordinal)
                    || decision.RequiresSoftwareUpdate !=
                    (decision.SoftwareUpdateManager != null))
                {
                    throw new ServiceResultException(StatusCodes.BadConfigurationError);
                }

                // The channel generation and peer certificate are rechecked before the first
                // registry write.
                RequirePeer(dispatch, peer);
                // Reuses the application only if it is already bound as this device's DCA,
                // otherwise registers a new one, and then records the candidate.
                var registrationApplicationId = await RegisterAsync(identity, decision, snapshot, cancellationToken)
                    .ConfigureAwait(false);
                applicationId = registrationApplicationId;

                var productInstanceUri = identity.ProductInstanceUri;
                // Runs before RequireApprovalAsync, whose singleton check rejects a device record
                // that still lists other applications.
                await RetainScopeAsync(
                    productInstanceUri,
                    singleton,
                    cancellationToken).ConfigureAwait(false);
                await RequireApprovalAsync(
                    identity,
                    registrationApplicationId,
                    singleton,
                    cancellationToken).ConfigureAwait(false);

                // Stays empty unless this attempt made the device create a CSR; in that case it is
                // compared with what the enrollment store kept.
                ByteString createdSigningRequest = ByteString.Empty;
                // Only a new enrollment can need a CSR; a retained one already carries its
                // request.
                if (retained == null)
                {
                    var requestConfiguration = new ServerConfigurationTypeClient(
                        dispatch.Session,
                        connection.ServerConfigurationId,
                        m_telemetry);
                    // The flag makes the factory one-shot. A second call, even after a failed
                    // first one, throws BadInvalidState instead of making the device regenerate
                    // its key again.
                    int signingRequestCreated = 0;
                    async ValueTask<ByteString> CreateSigningRequestAsync(CancellationToken ct)
                    {
                        if (Interlocked.Exchange(ref signingRequestCreated, 1) != 0)
                        {
                            throw new ServiceResultException(
                                StatusCodes.BadInvalidState,
                                "CSR creation was already attempted.");
                        }
                        // The enrollment store decides when the factory runs, so peer and approval
                        // are rechecked right before the device is asked for a new key.
                        RequirePeer(dispatch, peer);
                        await RequireApprovalAsync(
                            identity,
                            registrationApplicationId,
                            singleton,
                            ct).ConfigureAwait(false);
                        // The request has no subject name and asks for a regenerated private key,
                        // so the key stays on the device. The 32-byte random nonce is the entropy
                        // argument the method takes for key regeneration.
                        var csr = await requestConfiguration.CreateSigningRequestAsync(
                            connection.CertificateGroupId,
                            connection.CertificateTypeId,
                            subjectName: string.Empty,
                            regeneratePrivateKey: true,
                            nonce: Nonce.CreateRandomNonceData(32).ToByteString(),
                            ct).ConfigureAwait(false);
                        // An empty response would leave no request to correlate with an issuance,
                        // so it is refused.
                        if (csr.IsEmpty)
                        {
                            throw new ServiceResultException(StatusCodes.BadInvalidState);
                        }
                        // Two separate copies are made: one is kept for the comparison after
                        // GetOrCreateAsync and one is handed to the store.
                        createdSigningRequest = [.. csr.Span];
                        return [.. createdSigningRequest.Span];
                    }
                    // The store returns the existing enrollment for this identity and application,
                    // or creates one through the factory, so the factory may not be called at all.
                    retained = await m_enrollments.GetOrCreateAsync(
                        identity,
                        registrationApplicationId,
                        CreateSigningRequestAsync,
                        cancellationToken).ConfigureAwait(false);
                }
                // Applies to retained and newly created enrollments alike: identity, application,
                // request id, group, type, CSR and all four TrustList parts must be present and
                // match.
                ValidateEnrollment(retained, identity, registrationApplicationId);
                // If this attempt made the device generate a key but the store kept a different
                // CSR, the stored request does not describe the key now on the device, so the
                // attempt stops.
                if (!createdSigningRequest.IsEmpty && retained.CertificateRequest != createdSigningRequest)
                {
                    throw new ServiceResultException(
                        StatusCodes.BadSecurityChecksFailed,
                        "The retained CSR differs from the device's response.");
                }

                // Rebuilds the enrollment with its TrustList passed through CoreUtils.Clone and
                // its CSR bytes copied, and uses that record from here on.
                var enrollment = retained with
                {
                    TrustList = CoreUtils.Clone(retained.TrustList),
                    CertificateRequest = [.. retained.CertificateRequest.Span]
                };
                retained = enrollment;
                // The issuance must already exist for the enrollment's request; until the
                // correlated GDS request is completed, this throws BadInvalidState.
                var issuance = await ReadIssuanceAsync(enrollment, cancellationToken).ConfigureAwait(false);
                RequireSigningResult(
                    enrollment,
                    issuance,
                    snapshot.ApplicationUri,
                    connection.CertificateTypeId);
                // The certificate the device should present once the push is done; the final phase
                // connects expecting it.
                installedCertificate = issuance.Certificate;
                await RequireApprovalAsync(
                    identity,
                    registrationApplicationId,
                    singleton,
                    cancellationToken).ConfigureAwait(false);
                // Rechecked after the issuance reads, before the registry is consulted for the
                // current certificates.
                RequirePeer(dispatch, peer);
                var registered = await RequireDeviceAsync(productInstanceUri, registrationApplicationId, cancellationToken)
                    .ConfigureAwait(false);
                // Captured for the final phase, which requires the device to report this same
                // TrustList back.
                var intended = enrollment.TrustList;
                intendedTrust = intended;
                var configuration = new ServerConfigurationTypeClient(
                    dispatch.Session,
                    connection.ServerConfigurationId,
                    m_telemetry);
                // Resume path: the device already presents the issued certificate, and the
                // registry holds it as current or pending. No certificate update is needed and
                // only the TrustList is brought in line. Returning leaves updateRequired false, so
                // the final phase goes straight to confirmation.
                if (peer == installedCertificate &&
                    (registered.PendingDcaCertificate == peer || registered.DcaCertificate == peer))
                {
                    var holdsTrustList = await HoldsTrustListAsync(
                        dispatch.Session,
                        connection.TrustListId,
                        intended,
                        cancellationToken).ConfigureAwait(false);
                    if (!holdsTrustList)
                    {
                        await RequireApprovalAsync(
                            identity,
                            registrationApplicationId,
                            singleton,
                            cancellationToken).ConfigureAwait(false);
                        RequirePeer(dispatch, peer);
                        // The staged result is CloseAndUpdate's applyChangesRequired output. False
                        // means no ApplyChanges call is made; true leads to a commit in which
                        // approval and peer are checked once more.
                        if (await StageChangesAsync(
                            configuration,
                            () => WriteTrustListAsync(
                                dispatch.Session,
                                connection.TrustListId,
                                intended,
                                cancellationToken),
                            null).ConfigureAwait(false))
                        {
                            await CommitStagedChangesAsync(
                                configuration,
                                async () =>
                                {
                                    await RequireApprovalAsync(
                                        identity,
                                        registrationApplicationId,
                                        singleton,
                                        cancellationToken).ConfigureAwait(false);
                                    RequirePeer(dispatch, peer);
                                },
                                null,
                                cancellationToken).ConfigureAwait(false);
                        }
                    }
                    return;
                }
                // A pending certificate other than the issued one blocks recording. An empty
                // pending slot, or one already holding this certificate, passes.
                if (!registered.PendingDcaCertificate.IsEmpty &&
                    registered.PendingDcaCertificate != installedCertificate)
                {
                    throw new ServiceResultException(StatusCodes.BadInvalidState);
                }
                // Recorded in the registry before the device is asked to switch certificates.
                // FindRetainedAsync and ConfirmAsync later look for the issued certificate among
                // the device's current or pending DCA certificates.
                await m_certificates.RecordIssuedDcaCertificateAsync(
                    productInstanceUri,
                    registrationApplicationId,
                    installedCertificate,
                    cancellationToken).ConfigureAwait(false);

                RequirePeer(dispatch, peer);
                // The TrustList is written before the certificate update, on the connection where
                // the device still presents its old certificate.
                if (await StageChangesAsync(
                    configuration,
                    () => WriteTrustListAsync(
                        dispatch.Session,
                        connection.TrustListId,
                        intended,
                        cancellationToken),
                    null).ConfigureAwait(false))
                {
                    await CommitStagedChangesAsync(
                        configuration,
                        async () =>
                        {
                            await RequireApprovalAsync(
                                identity,
                                registrationApplicationId,
                                singleton,
                                cancellationToken).ConfigureAwait(false);
                            RequirePeer(dispatch, peer);
                        },
                        null,
                        cancellationToken).ConfigureAwait(false);
                }
                else
                {
                    // Even when no ApplyChanges is needed, approval and peer are rechecked before
                    // this phase reports success.
                    await RequireApprovalAsync(
                        identity,
                        registrationApplicationId,
                        singleton,
                        cancellationToken).ConfigureAwait(false);
                    RequirePeer(dispatch, peer);
                }

                // Saved for the second phase, which must find the device presenting this same old
                // certificate.
                configuringPeer = peer;
                // The issuer certificates are copied into new ByteStrings for the
                // UpdateCertificate call.
                issuerCertificates = ArrayOf.ToArrayOf(
                    issuance.IssuerCertificates.ToList().Select(
                        issuer => ByteString.From(issuer.Span)));
                updateRequired = true;
            }, cancellationToken).ConfigureAwait(false);

            // Set only when the device was not yet on the issued certificate; the resume path
            // skips this phase.
            if (updateRequired)
            {
                // configuringPeer is passed as the expected certificate, and RequirePeer below
                // checks that the channel presents it.
                await WithConnectionAsync(
                    snapshot,
                    configuringPeer,
                    async (connection, dispatch) =>
                {
                    ValidateConnection(snapshot, connection, dispatch.Session);
                    RequirePeer(dispatch, configuringPeer);
                    var singleton = await ReadSingletonAsync(
                        dispatch.Session,
                        connection.IsSingletonId,
                        cancellationToken).ConfigureAwait(false);
                    // The first phase's identity is reused; reaching here without one is an
                    // internal state error.
                    var identity = acceptedIdentity ??
                        throw new ServiceResultException(StatusCodes.BadInvalidState);
                    await RequireApprovalAsync(
                        identity,
                        applicationId,
                        singleton,
                        cancellationToken).ConfigureAwait(false);
                    RequirePeer(dispatch, configuringPeer);

                    var server = new ServerConfigurationTypeClient(
                        dispatch.Session,
                        connection.ServerConfigurationId,
                        m_telemetry);
                    // The device receives the issued certificate and issuers with an empty private
                    // key format and no private key. The key stays the one it generated for the
                    // CSR, and ReadIssuanceAsync has already refused issuances that carry a key.
                    if (await StageChangesAsync(
                        server,
                        () => server.UpdateCertificateAsync(
                            connection.CertificateGroupId,
                            connection.CertificateTypeId,
                            installedCertificate,
                            issuerCertificates,
                            string.Empty,
                            default,
                            cancellationToken),
                        null).ConfigureAwait(false))
                    {
                        // Approval and the old peer are checked one last time inside the commit,
                        // right before ApplyChanges.
                        await CommitStagedChangesAsync(
                            server,
                            async () =>
                            {
                                await RequireApprovalAsync(
                                    identity,
                                    applicationId,
                                    singleton,
                                    cancellationToken).ConfigureAwait(false);
                                RequirePeer(dispatch, configuringPeer);
                            },
                            null,
                            cancellationToken).ConfigureAwait(false);
                    }
                }, cancellationToken).ConfigureAwait(false);
            }

            // The last connection expects the issued certificate and fails with
            // BadCertificateInvalid if the device presents any other.
            await WithConnectionAsync(snapshot, installedCertificate, async (connection, dispatch) =>
            {
                ValidateConnection(snapshot, connection, dispatch.Session);
                if (ReadPeer(dispatch.Session) != installedCertificate)
                {
                    throw new ServiceResultException(StatusCodes.BadCertificateInvalid);
                }
                var device = new ProvisionableDeviceTypeClient(
                    dispatch.Session,
                    connection.ProvisionableDeviceId,
                    m_telemetry);
                // Ticket-validated devices are asked for their tickets again. The result is not
                // examined here, so only a failing call stops the attempt.
                if (acceptedIdentity?.IsExternalAuthentication != true)
                {
                    await device.RequestTicketsAsync(cancellationToken).ConfigureAwait(false);
                }
                var singleton = await ReadSingletonAsync(
                    dispatch.Session,
                    connection.IsSingletonId,
                    cancellationToken).ConfigureAwait(false);
                var identity = acceptedIdentity ??
                    throw new ServiceResultException(StatusCodes.BadInvalidState);
                // intendedTrust is set in the first phase on both the resume path and the full
                // path, so it is missing only if that phase ended early.
                var expectedTrust = intendedTrust ??
                    throw new ServiceResultException(StatusCodes.BadInvalidState);
                // The pushed TrustList must be reported back as intended before the certificate is
                // confirmed.
                var holdsTrustList = await HoldsTrustListAsync(
                    dispatch.Session,
                    connection.TrustListId,
                    expectedTrust,
                    cancellationToken).ConfigureAwait(false);
                if (!holdsTrustList)
                {
                    throw new ServiceResultException(
                        StatusCodes.BadInvalidState,
                        "The device did not report the pushed TrustList.");
                }
                // The registry moves the certificate from pending to confirmed only while the
                // channel still presents it.
                await ConfirmAsync(
                    dispatch,
                    identity,
                    applicationId,
                    singleton,
                    installedCertificate,
                    cancellationToken).ConfigureAwait(false);

                // RequireApprovalAsync forbids singleton devices from managing other applications,
                // so only non-singleton devices reach the managed push.
                if (!singleton)
                {
                    await PushManagedApplicationsAsync(
                        connection,
                        dispatch,
                        identity,
                        applicationId,
                        snapshot.ApplicationUri,
                        installedCertificate,
                        cancellationToken).ConfigureAwait(false);
                }
            }, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Provisions each managed application found on the device independently; one failure is
        /// collected and the loop moves on. It stops early only if the failure flagged the session
        /// for retirement or the request context was invalidated. Cancellation through ct
        /// propagates at once, and all other failures are thrown together in one AggregateException
        /// after the loop.
        /// </summary>
        private async ValueTask PushManagedApplicationsAsync(
            IDeviceRegistrarPushConnection connection,
            SessionRequestContext dispatch,
            OnboardingIdentitySelection identity,
            NodeId dcaApplicationId,
            string dcaApplicationUri,
            ByteString peer,
            CancellationToken ct)
        {
            var nodes = await FindManagedApplicationsAsync(
                dispatch.Session,
                connection.ProvisionableDeviceId,
                ct).ConfigureAwait(false);
            List<Exception>? failures = null;
            // Shared by every per-application push. The staging helpers set it when staging,
            // applying or cancelling a configuration transaction fails.
            var retireSession = new StrongBox<bool>();
            foreach (var node in nodes)
            {
                try
                {
                    await PushManagedApplicationAsync(
                        connection,
                        dispatch,
                        identity,
                        dcaApplicationId,
                        dcaApplicationUri,
                        peer,
                        node,
                        retireSession,
                        ct).ConfigureAwait(false);
                }
                catch (OperationCanceledException) when (ct.IsCancellationRequested)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    (failures ??= []).Add(ex);
                    // Once the session is flagged or invalidated, the remaining applications are
                    // skipped rather than tried on that session.
                    if (retireSession.Value || dispatch.Invalidated.IsCompleted)
                    {
                        break;
                    }
                }
            }
            if (failures != null)
            {
                throw new AggregateException(
                    "One or more managed applications were not provisioned.",
                    failures);
            }
        }

        /// <summary>
        /// Namespace-zero numeric id of the second parent FindManagedApplicationsAsync browses.
        /// </summary>
        private static readonly NodeId s_managedApplicationsFolderId = new(16706u);

        /// <summary>
        /// Collects the ApplicationConfiguration objects under the device node and then under
        /// s_managedApplicationsFolderId. If the server does not know that folder it reports
        /// BadNodeIdUnknown, which is ignored, so the device node's children are still returned.
        /// </summary>
        private static async ValueTask<List<NodeId>> FindManagedApplicationsAsync(
            ISession session,
            NodeId deviceId,
            CancellationToken ct)
        {
            var found = new List<NodeId>();
            // seen spans both browses, so an application reachable from both parents is pushed
            // once.
            var seen = new HashSet<NodeId>();
            await AddManagedApplicationsAsync(
                session,
                deviceId,
                found,
                seen,
                ct).ConfigureAwait(false);
            try
            {
                await AddManagedApplicationsAsync(
                    session,
                    s_managedApplicationsFolderId,
                    found,
                    seen,
                    ct).ConfigureAwait(false);
            }
            catch (ServiceResultException ex) when (ex.StatusCode == StatusCodes.BadNodeIdUnknown)
            {
            }
            return found;
        }

        /// <summary>
        /// Browses under parent with ClientModelAccess.BrowseAsync and keeps each child whose type
        /// definition is ApplicationConfigurationType or, per the session's node cache, a subtype
        /// of it. Children whose id or type definition does not resolve to a local NodeId are
        /// skipped, as are children already seen.
        /// </summary>
        private static async ValueTask AddManagedApplicationsAsync(
            ISession session,
            NodeId parent,
            List<NodeId> found,
            HashSet<NodeId> seen,
            CancellationToken ct)
        {
            var children = await ClientModelAccess.BrowseAsync(session, parent, 1u, ct).ConfigureAwait(false);
            foreach (var reference in children)
            {
                var child = ExpandedNodeId.ToNodeId(reference.NodeId, session.NamespaceUris, false);
                var typeId = ExpandedNodeId.ToNodeId(reference.TypeDefinition, session.NamespaceUris, false);
                if (child.IsNull || typeId.IsNull || seen.Contains(child))
                {
                    continue;
                }
                if (await session.NodeCache.IsTypeOfAsync(
                        typeId,
                        ObjectTypeIds.ApplicationConfigurationType,
                        ct).ConfigureAwait(false))
                {
                    // Marked seen only when accepted, so a child rejected here is examined again
                    // if it also appears under the other parent.
                    seen.Add(child);
                    found.Add(child);
                }
            }
        }

        /// <summary>
        /// Registers one managed application and pushes a certificate and TrustList to it through
        /// the DCA's session. Server and ClientAndServer applications need an endpoint target and
        /// channel verification, which runs in the callback given to registration and again after
        /// the push with the new certificate. Client applications only need their certificate group
        /// and TrustList located. Every configuration write is preceded by managed approval and a
        /// peer check.
        /// </summary>
        private async ValueTask PushManagedApplicationAsync(
            IDeviceRegistrarPushConnection connection,
            SessionRequestContext dispatch,
            OnboardingIdentitySelection identity,
            NodeId dcaApplicationId,
            string dcaApplicationUri,
            ByteString peer,
            NodeId node,
            StrongBox<bool> retireSession,
            CancellationToken ct)
        {
            var session = dispatch.Session;
            var record = await ReadManagedApplicationAsync(session, node, ct).ConfigureAwait(false);
            // The DCA's own configuration object has the DCA's ApplicationUri and was handled by
            // the device push, so it is skipped.
            if (string.Equals(record.ApplicationUri, dcaApplicationUri, StringComparison.Ordinal))
            {
                return;
            }
            var isManagedServer =
                record.ApplicationType == ApplicationType.Server ||
                record.ApplicationType == ApplicationType.ClientAndServer;
            DeviceRegistrarManagedApplicationTarget? managedTarget = null;
            ApplicationDescription? managedDescription = null;
            ByteString managedInstalledCertificate = ByteString.Empty;
            var managedGroup = NodeId.Null;
            var managedTrustListId = NodeId.Null;
            // Starts as the DCA's certificate type; the metadata callback may replace it with the
            // type the target selects.
            var certificateTypeId = connection.CertificateTypeId;
            ServerConfigurationTypeClient? managedConfiguration = null;
            Func<CancellationToken, ValueTask>? validateMetadata = null;
            Func<CancellationToken, ValueTask>? verifyManagedApplicationChannel = null;
            if (isManagedServer)
            {
                // Both providers are needed for a managed Server. Missing either rejects just this
                // application with BadNotSupported, which the caller collects as one failure.
                var managedApplications = m_managedApplications ??
                    throw new ServiceResultException(
                        StatusCodes.BadNotSupported,
                        "Managed Server provisioning requires an endpoint provider and secure-channel verifier.");
                var managedApplicationChannels = m_managedApplicationChannels ??
                    throw new ServiceResultException(
                        StatusCodes.BadNotSupported,
                        "Managed Server provisioning requires an endpoint provider and secure-channel verifier.");
                var applicationUri = record.ApplicationUri ??
                    throw new ServiceResultException(StatusCodes.BadInvalidArgument);
                // Metadata callback: fetches the endpoint target for this ApplicationUri, keeps a
                // validated snapshot, chooses the certificate type, and copies the target's
                // discovery URLs and capabilities into the record being registered.
                validateMetadata = async metadataToken =>
                {
                    var target = await managedApplications
                        .GetTargetAsync(applicationUri, metadataToken)
                        .ConfigureAwait(false) ??
                        throw new ServiceResultException(StatusCodes.BadConfigurationError, "The managed application target is missing.");
                    managedTarget = SnapshotManagedApplicationTarget(target);
                    certificateTypeId = ResolveManagedCertificateType(
                        managedTarget.CertificateTypeId,
                        connection.CertificateTypeId,
                        session.NamespaceUris);
                    record.DiscoveryUrls = managedTarget.DiscoveryUrls;
                    record.ServerCapabilities = managedTarget.ServerCapabilities;
                };
                // Verification callback: finds the default application group and its TrustList and
                // checks the certificate type is supported there. It reads the certificate
                // installed for that type, and the channel verifier proves it against the target
                // endpoint. It dereferences managedTarget, which the metadata callback assigns.
                verifyManagedApplicationChannel = async verificationToken =>
                {
                    var description = CreateManagedApplicationDescription(record, managedTarget!);
                    managedDescription = description;

                    var groups = await RequireChildAsync(
                        session,
                        node,
                        "CertificateGroups",
                        verificationToken).ConfigureAwait(false);
                    var defaultGroup = await RequireChildAsync(
                        session,
                        groups,
                        "DefaultApplicationGroup",
                        verificationToken).ConfigureAwait(false);
                    managedGroup = defaultGroup;
                    var trust = await RequireChildAsync(
                        session,
                        managedGroup,
                        "TrustList",
                        verificationToken).ConfigureAwait(false);
                    managedTrustListId = trust;
                    await RequireSupportedCertificateTypeAsync(
                        session,
                        managedGroup,
                        certificateTypeId,
                        verificationToken).ConfigureAwait(false);
                    managedConfiguration = new ServerConfigurationTypeClient(
                        session,
                        node,
                        m_telemetry);
                    // Kept so that, after registration, the method can check the application still
                    // holds this same certificate.
                    var installed = await ReadInstalledCertificateAsync(
                        managedConfiguration,
                        managedGroup,
                        certificateTypeId,
                        verificationToken).ConfigureAwait(false);
                    managedInstalledCertificate = installed;
                    // The proof certificate is either the one the target lists or one this
                    // registrar issued earlier for the same application and device; anything else
                    // gives BadCertificateInvalid.
                    installed = await ResolveManagedApplicationProofCertificateAsync(
                        identity,
                        record,
                        managedTarget!,
                        installed,
                        certificateTypeId,
                        verificationToken).ConfigureAwait(false);

                    await managedApplicationChannels
                        .VerifyAsync(
                            description,
                            managedTarget!,
                            installed,
                            verificationToken).ConfigureAwait(false);
                    // The DCA channel is checked again after the verifier, which talks to the
                    // managed application separately.
                    RequirePeer(dispatch, peer);
                };
            }
            else
            {
                // After the Server checks, only Client remains; any other ApplicationType value,
                // including one outside the enum, is refused.
                if (record.ApplicationType != ApplicationType.Client)
                {
                    throw new ServiceResultException(StatusCodes.BadNotSupported);
                }
                // For clients the target provider is optional and only chooses the certificate
                // type.
                if (m_managedApplications != null)
                {
                    validateMetadata = async metadataToken =>
                    {
                        var target = await m_managedApplications!
                            .GetTargetAsync(record.ApplicationUri, metadataToken)
                            .ConfigureAwait(false) ??
                            throw new ServiceResultException(StatusCodes.BadConfigurationError, "The managed application target is missing.");
                        certificateTypeId = ResolveManagedCertificateType(
                            target.CertificateTypeId,
                            connection.CertificateTypeId,
                            session.NamespaceUris);
                    };
                }
                // Clients get no channel verification; only their default group, TrustList and
                // support for the certificate type are checked.
                verifyManagedApplicationChannel = async verificationToken =>
                {
                    var groups = await RequireChildAsync(
                        session,
                        node,
                        "CertificateGroups",
                        verificationToken).ConfigureAwait(false);
                    var defaultGroup = await RequireChildAsync(
                        session,
                        groups,
                        "DefaultApplicationGroup",
                        verificationToken).ConfigureAwait(false);
                    managedGroup = defaultGroup;
                    var trust = await RequireChildAsync(
                        session,
                        managedGroup,
                        "TrustList",
                        verificationToken).ConfigureAwait(false);
                    managedTrustListId = trust;
                    await RequireSupportedCertificateTypeAsync(
                        session,
                        managedGroup,
                        certificateTypeId,
                        verificationToken).ConfigureAwait(false);
                };
            }
            RequirePeer(dispatch, peer);

            // The two callbacks are handed to the registration helper. The group, TrustList id and
            // configuration used below are the values those callbacks assign.
            var applicationId = await DeviceRegistrarRuntime.RegisterDeviceApplicationAsync(
                m_applications,
                m_lifecycle,
                m_authorization,
                identity.ProductInstanceUri,
                record,
                string.Empty,
                ct,
                validateMetadata,
                verifyManagedApplicationChannel).ConfigureAwait(false);
            // Checks the DCA's approval and then push approval for this specific application.
            await RequireManagedApprovalAsync(
                identity,
                dcaApplicationId,
                applicationId,
                ct).ConfigureAwait(false);
            RequirePeer(dispatch, peer);

            var group = NodeId.Null;
            var trustListId = NodeId.Null;
            ServerConfigurationTypeClient configuration;
            if (isManagedServer)
            {
                group = managedGroup;
                trustListId = managedTrustListId;
                configuration = managedConfiguration!;
            }
            else
            {
                group = managedGroup;
                trustListId = managedTrustListId;
                // Clients get a configuration client on their node here, because no verification
                // callback created one for them.
                configuration = new ServerConfigurationTypeClient(
                    session,
                    node,
                    m_telemetry);
            }
            // The certificate proved during verification must still be installed; if the
            // application changed it meanwhile, the proof no longer covers the certificate being
            // replaced.
            if (isManagedServer && !await HoldsCertificateAsync(
                    configuration,
                    group,
                    certificateTypeId,
                    managedInstalledCertificate,
                    ct).ConfigureAwait(false))
            {
                throw new ServiceResultException(
                    StatusCodes.BadCertificateInvalid,
                    "The managed application's certificate changed after proof.");
            }
            // Same one-shot CSR factory as for the DCA, but the request goes to the managed
            // application's configuration object with NodeId.Null as the group.
            ByteString createdSigningRequest = ByteString.Empty;
            var signingRequestCreated = 0;
            async ValueTask<ByteString> CreateSigningRequestAsync(CancellationToken factoryCt)
            {
                if (Interlocked.Exchange(ref signingRequestCreated, 1) != 0)
                {
                    throw new ServiceResultException(
                        StatusCodes.BadInvalidState,
                        "CSR creation was already attempted.");
                }
                RequirePeer(dispatch, peer);
                await RequireManagedApprovalAsync(
                    identity,
                    dcaApplicationId,
                    applicationId,
                    factoryCt).ConfigureAwait(false);
                var csr = await configuration.CreateSigningRequestAsync(
                    NodeId.Null,
                    certificateTypeId,
                    subjectName: string.Empty,
                    regeneratePrivateKey: true,
                    nonce: Nonce.CreateRandomNonceData(32).ToByteString(),
                    factoryCt).ConfigureAwait(false);
                if (csr.IsEmpty)
                {
                    throw new ServiceResultException(StatusCodes.BadInvalidState);
                }
                createdSigningRequest = [.. csr.Span];
                return [.. createdSigningRequest.Span];
            }
            // An enrollment provider that routes certificate types receives the resolved type.
            // Otherwise the plain overload is used, which ResolveManagedCertificateType allows
            // only when the type equals the DCA's.
            var retained = m_enrollments is IDeviceRegistrarPushCertificateEnrollmentProvider
                certificateEnrollments
                ? await certificateEnrollments.GetOrCreateAsync(
                    identity,
                    applicationId,
                    certificateTypeId,
                    CreateSigningRequestAsync,
                    ct).ConfigureAwait(false)
                : await m_enrollments.GetOrCreateAsync(
                    identity,
                    applicationId,
                    CreateSigningRequestAsync,
                    ct).ConfigureAwait(false);
            ValidateEnrollment(retained, identity, applicationId);
            // As for the DCA, a CSR made in this call must be the one the store kept.
            if (!createdSigningRequest.IsEmpty && retained.CertificateRequest != createdSigningRequest)
            {
                throw new ServiceResultException(
                    StatusCodes.BadSecurityChecksFailed,
                    "The retained CSR differs from the application's response.");
            }
            // The issuance must already exist, must come from a device-generated CSR, and must
            // match the enrollment's group and type.
            var issuance = await ReadIssuanceAsync(retained, ct).ConfigureAwait(false);
            RequireSigningResult(
                retained,
                issuance,
                record.ApplicationUri,
                certificateTypeId);
            // Both holdings are checked first, so a rerun on an application that already holds
            // everything returns without writes.
            var holdsCertificate = await HoldsCertificateAsync(
                configuration,
                group,
                certificateTypeId,
                issuance.Certificate,
                ct).ConfigureAwait(false);
            var holdsTrustList = await HoldsTrustListAsync(
                session,
                trustListId,
                retained.TrustList,
                ct).ConfigureAwait(false);
            if (holdsCertificate && holdsTrustList)
            {
                return;
            }

            // The TrustList is written before the certificate, and both writes carry the
            // retireSession box so that a failure can stop the remaining applications.
            if (!holdsTrustList)
            {
                await RequireManagedApprovalAsync(
                    identity,
                    dcaApplicationId,
                    applicationId,
                    ct).ConfigureAwait(false);
                RequirePeer(dispatch, peer);
                if (await StageChangesAsync(
                        configuration,
                        () => WriteTrustListAsync(
                            session,
                            trustListId,
                            retained.TrustList,
                            ct),
                        retireSession).ConfigureAwait(false))
                {
                    await CommitStagedChangesAsync(
                        configuration,
                        async () =>
                        {
                            await RequireManagedApprovalAsync(
                                identity,
                                dcaApplicationId,
                                applicationId,
                                ct).ConfigureAwait(false);
                            RequirePeer(dispatch, peer);
                        },
                        retireSession,
                        ct).ConfigureAwait(false);
                }
            }

            if (!holdsCertificate)
            {
                var issuers = ArrayOf.ToArrayOf(issuance.IssuerCertificates.ToList()
                    .Select(issuer => ByteString.From(issuer.Span)));
                await RequireManagedApprovalAsync(
                    identity,
                    dcaApplicationId,
                    applicationId,
                    ct).ConfigureAwait(false);
                RequirePeer(dispatch, peer);
                if (await StageChangesAsync(
                        configuration,
                        () => configuration.UpdateCertificateAsync(
                            NodeId.Null,
                            certificateTypeId,
                            issuance.Certificate,
                            issuers,
                            string.Empty,
                            default,
                            ct),
                        retireSession).ConfigureAwait(false))
                {
                    await CommitStagedChangesAsync(
                        configuration,
                        async () =>
                        {
                            await RequireManagedApprovalAsync(
                                identity,
                                dcaApplicationId,
                                applicationId,
                                ct).ConfigureAwait(false);
                            RequirePeer(dispatch, peer);
                        },
                        retireSession,
                        ct).ConfigureAwait(false);
                }
                // The new certificate must now be reported for the selected type, whether or not
                // ApplyChanges was needed.
                if (!(await HoldsCertificateAsync(
                    configuration,
                    group,
                    certificateTypeId,
                    issuance.Certificate,
                    ct).ConfigureAwait(false)))
                {
                    throw new ServiceResultException(
                        StatusCodes.BadInvalidState,
                        "The managed application did not report the pushed certificate.");
                }
            }
            // Read back only when this call wrote the TrustList.
            if (!holdsTrustList && !(await HoldsTrustListAsync(
                session,
                trustListId,
                retained.TrustList,
                ct).ConfigureAwait(false)))
            {
                throw new ServiceResultException(
                    StatusCodes.BadInvalidState,
                    "The managed application did not report the pushed TrustList.");
            }
            // A managed Server is verified again, now with the new certificate, against the
            // description and target captured during registration.
            if (isManagedServer)
            {
                var targetDescription = managedDescription ??
                    throw new ServiceResultException(StatusCodes.BadInvalidState, "The managed application was not resolved before certificate issuance.");
                await m_managedApplicationChannels!.VerifyAsync(
                    targetDescription,
                    managedTarget!,
                    issuance.Certificate,
                    ct).ConfigureAwait(false);
                RequirePeer(dispatch, peer);
            }
        }

        /// <summary>
        /// Maps the target's certificate type onto a NodeId using the session's namespace table,
        /// and a null selection gives the DCA's type. The type must be local: a non-zero server
        /// index, an id that does not resolve, or a non-zero namespace index without a namespace
        /// URI is rejected. A type other than the DCA's needs the certificate-type enrollment
        /// overload, since the plain overload takes no type.
        /// </summary>
        private NodeId ResolveManagedCertificateType(
            ExpandedNodeId selected,
            NodeId defaultType,
            NamespaceTable namespaces)
        {
            if (selected.IsNull)
            {
                return defaultType;
            }
            var resolved = ExpandedNodeId.ToNodeId(selected, namespaces, false);
            if (selected.ServerIndex != 0 || resolved.IsNull
                || (selected.NamespaceIndex != 0 && string.IsNullOrEmpty(selected.NamespaceUri)))
            {
                throw new ServiceResultException(
                    StatusCodes.BadConfigurationError,
                    "The managed application's certificate type is not a local node.");
            }
            if (resolved != defaultType && m_enrollments is not IDeviceRegistrarPushCertificateEnrollmentProvider)
            {
                throw new ServiceResultException(
                    StatusCodes.BadNotSupported,
                    "The enrollment provider cannot route the managed application's certificate type.");
            }
            return resolved;
        }

        /// <summary>
        /// Builds the description the channel verifier checks a managed Server against. It first
        /// requires an absolute ApplicationUri, an installed certificate, non-blank capabilities,
        /// absolute discovery and endpoint URLs, an endpoint and a user identity. The first
        /// application name is used, or the URI when the record has none.
        /// </summary>
        private static ApplicationDescription CreateManagedApplicationDescription(
            ApplicationRecordDataType record,
            DeviceRegistrarManagedApplicationTarget target)
        {
            if (!Uri.TryCreate(record.ApplicationUri, UriKind.Absolute, out _)
                || target.InstalledCertificate.IsEmpty || target.ServerCapabilities.IsEmpty
                || target.DiscoveryUrls.IsEmpty || target.Endpoint == null
                || target.UserIdentity == null)
            {
                throw new ServiceResultException(StatusCodes.BadConfigurationError);
            }
            for (var index = 0; index < target.ServerCapabilities.Count; index++)
            {
                if (string.IsNullOrWhiteSpace(target.ServerCapabilities[index]))
                {
                    throw new ServiceResultException(StatusCodes.BadConfigurationError);
                }
            }
            if (!Uri.TryCreate(target.Endpoint.Description.EndpointUrl, UriKind.Absolute, out _))
            {
                throw new ServiceResultException(StatusCodes.BadInvalidArgument);
            }
            for (var index = 0; index < target.DiscoveryUrls.Count; index++)
            {
                if (!Uri.TryCreate(target.DiscoveryUrls[index], UriKind.Absolute, out _))
                {
                    throw new ServiceResultException(StatusCodes.BadInvalidArgument);
                }
            }
            return new ApplicationDescription
            {
                ApplicationUri = record.ApplicationUri,
                ApplicationName = record.ApplicationNames.Count > 0
                    ? record.ApplicationNames[0]
                    : new LocalizedText(record.ApplicationUri),
                ApplicationType = record.ApplicationType,
                ProductUri = record.ProductUri,
                DiscoveryUrls = target.DiscoveryUrls
            };
        }

        /// <summary>
        /// Validates the provider's target and returns a copy with the URL and capability arrays
        /// and certificate bytes rebuilt and the endpoint passed through SnapshotEndpoint.
        /// UserIdentity is kept as the same reference. The certificate type may be null or local,
        /// but not on another server.
        /// </summary>
        private static DeviceRegistrarManagedApplicationTarget SnapshotManagedApplicationTarget(
            DeviceRegistrarManagedApplicationTarget target)
        {
            if (target.DiscoveryUrls.IsNull
                || target.DiscoveryUrls.IsEmpty
                || target.InstalledCertificate.IsEmpty
                || target.Endpoint == null
                || target.UserIdentity == null
                || (!target.CertificateTypeId.IsNull && target.CertificateTypeId.ServerIndex != 0))
            {
                throw new ServiceResultException(StatusCodes.BadConfigurationError);
            }
            var snapshot = target with
            {
                DiscoveryUrls = ArrayOf.ToArrayOf(target.DiscoveryUrls.ToArray()),
                ServerCapabilities = ArrayOf.ToArrayOf(target.ServerCapabilities.Span.ToArray()),
                InstalledCertificate = ByteString.From(target.InstalledCertificate.Span),
                HttpsServerCertificate = ByteString.From(target.HttpsServerCertificate.Span),
                Endpoint = SessionDeviceRegistrarManagedApplicationChannelVerifier.SnapshotEndpoint(
                    target.Endpoint),
                UserIdentity = target.UserIdentity
            };
            return snapshot;
        }

        /// <summary>
        /// Downloads the TrustList file, at most MaxTrustListBytes in 4096-byte reads, and decodes
        /// it with the session's message context. It then compares the four lists. Only lists the
        /// intended TrustList specifies are compared; the others count as held.
        /// </summary>
        private async ValueTask<bool> HoldsTrustListAsync(
            ISession session,
            NodeId trustListId,
            Opc.Ua.TrustListDataType intended,
            CancellationToken ct)
        {
            var client = new FileTypeClient(session, trustListId, m_telemetry);
            using var stream = new MemoryStream();
            await client.DownloadToStreamAsync(stream, MaxTrustListBytes, 4096, ct)
                .ConfigureAwait(false);
            stream.Position = 0;
            Opc.Ua.TrustListDataType actual;
            using (var decoder = new Opc.Ua.BinaryDecoder(stream, session.MessageContext, true))
            {
                actual = decoder.ReadEncodeable<Opc.Ua.TrustListDataType>(null);
            }
            return HoldsList(
                    actual,
                    intended,
                    TrustListMasks.TrustedCertificates,
                    actual.TrustedCertificates,
                    intended.TrustedCertificates)
                && HoldsList(
                    actual,
                    intended,
                    TrustListMasks.TrustedCrls,
                    actual.TrustedCrls,
                    intended.TrustedCrls)
                && HoldsList(
                    actual,
                    intended,
                    TrustListMasks.IssuerCertificates,
                    actual.IssuerCertificates,
                    intended.IssuerCertificates)
                && HoldsList(
                    actual,
                    intended,
                    TrustListMasks.IssuerCrls,
                    actual.IssuerCrls,
                    intended.IssuerCrls);
        }

        /// <summary>
        /// Compares one list as a multiset: order is ignored but duplicates count. If the intended
        /// mask includes the list, the device must specify it with the same number of entries, and
        /// each intended entry must use up a distinct match. Intended [A, A, B] against actual [A,
        /// B, B] has equal counts, but the second A finds only [B, B] left, so the result is false.
        /// </summary>
        private static bool HoldsList(
            Opc.Ua.TrustListDataType actual,
            Opc.Ua.TrustListDataType intended,
            TrustListMasks mask,
            ArrayOf<ByteString> actualEntries,
            ArrayOf<ByteString> intendedEntries)
        {
            if ((intended.SpecifiedLists & (uint)mask) == 0)
            {
                return true;
            }
            if ((actual.SpecifiedLists & (uint)mask) == 0 ||
                actualEntries.Count != intendedEntries.Count)
            {
                return false;
            }

            // remaining is a working copy of the actual entries, so matched ones can be removed.
            var remaining = new List<ByteString>(actualEntries.Count);
            for (var index = 0; index < actualEntries.Count; index++)
            {
                remaining.Add(actualEntries[index]);
            }
            for (var index = 0; index < intendedEntries.Count; index++)
            {
                var expected = intendedEntries[index];
                var matched = -1;
                for (var candidate = 0; candidate < remaining.Count; candidate++)
                {
                    if (remaining[candidate] == expected)
                    {
                        matched = candidate;
                        break;
                    }
                }
                if (matched < 0)
                {
                    return false;
                }
                remaining.RemoveAt(matched);
            }
            return true;
        }

        /// <summary>
        /// The DCA's approval is checked as non-singleton, since only non-singleton devices
        /// provision managed applications, and then push approval is checked for the managed
        /// application itself.
        /// </summary>
        private async ValueTask RequireManagedApprovalAsync(
            OnboardingIdentitySelection identity,
            NodeId dcaApplicationId,
            NodeId applicationId,
            CancellationToken ct)
        {
            await RequireApprovalAsync(identity, dcaApplicationId, false, ct).ConfigureAwait(false);
            await ApplicationsNodeManager.RequirePushApprovalAsync(
                identity,
                applicationId,
                m_candidates,
                m_certificates,
                ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Reads ApplicationUri, ProductUri and ApplicationType from the application's children. A
        /// missing child or a bad status throws. An empty or non-string URI, a non-string product
        /// URI, or a non-integer type gives BadTypeMismatch. ApplicationNames is optional: when it
        /// is absent, empty or starts with an empty name, it becomes one name equal to the URI. The
        /// type integer is cast without a range check.
        /// </summary>
        private static async ValueTask<ApplicationRecordDataType> ReadManagedApplicationAsync(
            ISession session,
            NodeId node,
            CancellationToken ct)
        {
            var uri = await ReadChildAsync(session, node, "ApplicationUri", ct).ConfigureAwait(false);
            var product = await ReadChildAsync(session, node, "ProductUri", ct).ConfigureAwait(false);
            var type = await ReadChildAsync(session, node, "ApplicationType", ct).ConfigureAwait(false);
            if (!uri.TryGetValue(out string? applicationUri) || string.IsNullOrEmpty(applicationUri) ||
                !product.TryGetValue(out string? productUri) || !type.TryGetValue(out int typeValue))
            {
                throw new ServiceResultException(StatusCodes.BadTypeMismatch);
            }
            var names = default(ArrayOf<Opc.Ua.LocalizedText>);
            var namesNode = await ClientModelAccess.ResolveAsync(
                    session,
                    node,
                    Namespaces.OpcUa,
                    "ApplicationNames",
                    ct)
                .ConfigureAwait(false);
            if (!namesNode.IsNull)
            {
                var namesValue = await session.ReadValueAsync(namesNode, ct).ConfigureAwait(false);
                if (StatusCode.IsBad(namesValue.StatusCode))
                {
                    throw new ServiceResultException(namesValue.StatusCode);
                }
                if (!namesValue.WrappedValue.IsNull &&
                    !namesValue.WrappedValue.TryGetValue(out names))
                {
                    throw new ServiceResultException(StatusCodes.BadTypeMismatch);
                }
            }
            if (names.Count == 0 || LocalizedText.IsNullOrEmpty(names[0]))
            {
                LocalizedText fallback = new(applicationUri);
                names = ArrayOf.Create([fallback]);
            }
            return new ApplicationRecordDataType
            {
                ApplicationUri = applicationUri,
                ProductUri = productUri,
                ApplicationType = (ApplicationType)typeValue,
                ApplicationNames = names
            };
        }

        /// <summary>
        /// Resolves a child by browse name and returns its value, turning a bad read status into a
        /// ServiceResultException.
        /// </summary>
        private static async ValueTask<Variant> ReadChildAsync(
            ISession session,
            NodeId parent,
            string browseName,
            CancellationToken ct)
        {
            var child = await RequireChildAsync(session, parent, browseName, ct).ConfigureAwait(false);
            var value = await session.ReadValueAsync(child, ct).ConfigureAwait(false);
            return StatusCode.IsBad(value.StatusCode)
                ? throw new ServiceResultException(value.StatusCode)
                : value.WrappedValue;
        }

        /// <summary>
        /// Resolves a child by browse name in the OPC UA namespace; a null result becomes
        /// BadNodeIdUnknown.
        /// </summary>
        private static async ValueTask<NodeId> RequireChildAsync(
            ISession session,
            NodeId parent,
            string browseName,
            CancellationToken ct)
        {
            var child = await ClientModelAccess.ResolveAsync(
                    session,
                    parent,
                    Namespaces.OpcUa,
                    browseName,
                    ct).ConfigureAwait(false);
            return child.IsNull ? throw new ServiceResultException(StatusCodes.BadNodeIdUnknown) : child;
        }

        /// <summary>
        /// Decides which certificate proves the managed application's identity. An empty
        /// certificate is refused, and the one the target lists is accepted as is.
        /// </summary>
        private async ValueTask<ByteString> ResolveManagedApplicationProofCertificateAsync(
            OnboardingIdentitySelection identity,
            ApplicationRecordDataType record,
            DeviceRegistrarManagedApplicationTarget target,
            ByteString currentCertificate,
            NodeId certificateType,
            CancellationToken ct)
        {
            if (currentCertificate.IsEmpty)
            {
                throw new ServiceResultException(StatusCodes.BadCertificateInvalid);
            }
            if (currentCertificate == target.InstalledCertificate)
            {
                return currentCertificate;
            }
            // Otherwise the certificate must be one this registrar issued. There must be exactly
            // one application with this URI, bound as a non-DCA application of the same product
            // instance, with a retained enrollment whose issued certificate is the installed one.
            var candidates = m_applications.FindApplications(record.ApplicationUri)
                ?? throw new ServiceResultException(StatusCodes.BadCertificateInvalid);
            if (candidates.Length != 1
                || !string.Equals(
                    candidates[0].ApplicationUri,
                    record.ApplicationUri,
                    StringComparison.Ordinal)
                || (!record.ApplicationId.IsNull && record.ApplicationId != candidates[0].ApplicationId))
            {
                throw new ServiceResultException(StatusCodes.BadCertificateInvalid);
            }
            var applicationId = candidates[0].ApplicationId;
            var binding = await m_certificates.FindApplicationAsync(applicationId, ct)
                .ConfigureAwait(false);
            if (binding == null
                || binding.IsDca
                || !string.Equals(
                    binding.ProductInstanceUri,
                    identity.ProductInstanceUri,
                    StringComparison.Ordinal))
            {
                throw new ServiceResultException(StatusCodes.BadCertificateInvalid);
            }
            var retained = await m_enrollments
                .FindAsync(identity.ProductInstanceUri, applicationId, ct).ConfigureAwait(false);
            if (retained == null)
            {
                throw new ServiceResultException(StatusCodes.BadCertificateInvalid);
            }
            ValidateEnrollment(retained, identity, applicationId);
            var issuance = await ReadIssuanceAsync(retained, ct).ConfigureAwait(false);
            RequireSigningResult(retained, issuance, record.ApplicationUri, certificateType);
            if (currentCertificate != issuance.Certificate)
            {
                throw new ServiceResultException(StatusCodes.BadCertificateInvalid);
            }
            return issuance.Certificate;
        }

        /// <summary>
        /// Returns the certificate GetCertificates reports for the given type; entries are paired
        /// by index, so both arrays must be the same length. Repeated identical entries are
        /// tolerated, while two different certificates for the type give BadUnknownResponse and
        /// none gives BadCertificateInvalid.
        /// </summary>
        private static async ValueTask<ByteString> ReadInstalledCertificateAsync(
            ServerConfigurationTypeClient configuration,
            NodeId group,
            NodeId certificateType,
            CancellationToken ct)
        {
            var (typeIds, certificates) = await configuration
                .GetCertificatesAsync(group, ct).ConfigureAwait(false);
            if (typeIds.Count != certificates.Count)
            {
                throw new ServiceResultException(StatusCodes.BadUnknownResponse,
                    "GetCertificates returned CertificateTypeIds and Certificates of different lengths.");
            }
            var selected = ByteString.Empty;
            for (var index = 0; index < certificates.Count; index++)
            {
                if (typeIds[index] != certificateType)
                {
                    continue;
                }
                if (!selected.IsEmpty && selected != certificates[index])
                {
                    throw new ServiceResultException(StatusCodes.BadUnknownResponse,
                        "GetCertificates returned multiple certificates for the selected type.");
                }
                // Copied, so the returned value does not share the response's buffer.
                selected = [.. certificates[index].Span];
            }
            return selected.IsEmpty
                ? throw new ServiceResultException(
                    StatusCodes.BadCertificateInvalid,
                    "The managed application did not report its installed certificate.")
                : selected;
        }

        /// <summary>
        /// True when any index pairs the given certificate with the given type; other certificates
        /// of the same type are not rejected here.
        /// </summary>
        private static async ValueTask<bool> HoldsCertificateAsync(
            ServerConfigurationTypeClient configuration,
            NodeId group,
            NodeId certificateType,
            ByteString certificate,
            CancellationToken ct)
        {
            var (typeIds, certificates) = await configuration.GetCertificatesAsync(group, ct).ConfigureAwait(false);
            if (typeIds.Count != certificates.Count)
            {
                throw new ServiceResultException(StatusCodes.BadUnknownResponse,
                    "GetCertificates returned CertificateTypeIds and Certificates of different lengths.");
            }
            for (var index = 0; index < certificates.Count; index++)
            {
                if (certificates[index] == certificate && typeIds[index] == certificateType)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Runs one staging call and returns its result, which callers treat as whether
        /// ApplyChanges is needed. If staging throws, the box is flagged when present, pending
        /// changes are cancelled, and the original exception is rethrown. If cancelling also fails,
        /// an AggregateException with both errors is thrown instead.
        /// </summary>
        private async ValueTask<bool> StageChangesAsync(
            ServerConfigurationTypeClient configuration,
            Func<ValueTask<bool>> stage,
            StrongBox<bool>? retireSession)
        {
            try { return await stage().ConfigureAwait(false); }
            catch (Exception error)
            {
                if (retireSession != null)
                {
                    retireSession.Value = true;
                }
                await CancelStagedChangesAsync(configuration, error, retireSession)
                    .ConfigureAwait(false);
                throw;
            }
        }

        /// <summary>
        /// Runs the authorization recheck, then ApplyChanges. A failed recheck cancels the staged
        /// changes before rethrowing, so rejected changes are not left pending. An ApplyChanges
        /// failure is flagged and cancelled only when a retireSession box is given; without one it
        /// propagates directly.
        /// </summary>
        private async ValueTask CommitStagedChangesAsync(
            ServerConfigurationTypeClient configuration,
            Func<ValueTask> authorize,
            StrongBox<bool>? retireSession,
            CancellationToken ct)
        {
            try { await authorize().ConfigureAwait(false); }
            catch (Exception error)
            {
                await CancelStagedChangesAsync(configuration, error, retireSession)
                    .ConfigureAwait(false);
                throw;
            }
            try { await configuration.ApplyChangesAsync(ct).ConfigureAwait(false); }
            catch (Exception error) when (retireSession != null)
            {
                retireSession.Value = true;
                await CancelStagedChangesAsync(configuration, error, retireSession).ConfigureAwait(false);
                throw;
            }
        }

        /// <summary>
        /// Calls CancelChanges with a five-second limit from m_timeProvider, not linked to the
        /// caller's token, so cleanup still runs after the caller cancelled. BadNothingToDo means
        /// nothing was pending and counts as success. Any other failure flags the box and throws an
        /// AggregateException with the original error first.
        /// </summary>
        private async ValueTask CancelStagedChangesAsync(
            ServerConfigurationTypeClient configuration,
            Exception error,
            StrongBox<bool>? retireSession)
        {
            try
            {
                using var cleanup = m_timeProvider.CreateCancellationTokenSource(
                    TimeSpan.FromSeconds(5));
                await configuration.CancelChangesAsync(cleanup.Token).ConfigureAwait(false);
            }
            catch (ServiceResultException cleanupError)
                when (cleanupError.StatusCode == StatusCodes.BadNothingToDo)
            {
            }
            catch (Exception cleanupError)
            {
                if (retireSession != null)
                {
                    retireSession.Value = true;
                }
                throw new AggregateException(
                    "Configuration processing failed and transaction cancellation also failed.",
                    error,
                    cleanupError);
            }
        }

        /// <summary>
        /// Reads the group's CertificateTypes and returns if the chosen type is listed. A value
        /// that is not a NodeId array counts as an empty list and gives BadNotSupported.
        /// </summary>
        private static async ValueTask RequireSupportedCertificateTypeAsync(
            ISession session,
            NodeId group,
            NodeId certificateType,
            CancellationToken ct)
        {
            var value = await ReadChildAsync(session, group, "CertificateTypes", ct).ConfigureAwait(false);
            if (value.TryGetValue(out ArrayOf<NodeId> types))
            {
                for (var index = 0; index < types.Count; index++)
                {
                    if (types[index] == certificateType)
                    {
                        return;
                    }
                }
            }
            throw new ServiceResultException(StatusCodes.BadNotSupported,
                "The managed application's certificate group does not support the registrar's certificate type.");
        }

        /// <summary>
        /// Returns the enrollment an earlier attempt left for this device, or null when there is
        /// nothing to resume. That is the case with no application for the URI, no binding, or a
        /// device whose current and pending DCA certificates both differ from the peer. Two
        /// applications with the URI, or a non-DCA binding, stop the push. Once the peer matches,
        /// the enrollment must exist and name the same product instance and application.
        /// </summary>
        private async ValueTask<DeviceRegistrarPushEnrollment?> FindRetainedAsync(
            string applicationUri,
            ByteString peer,
            CancellationToken ct)
        {
            var candidates = m_applications.FindApplications(applicationUri);
            if (candidates == null || candidates.Length == 0)
            {
                return null;
            }
            if (candidates.Length != 1)
            {
                throw new ServiceResultException(StatusCodes.BadInvalidState);
            }
            var binding = await m_certificates.FindApplicationAsync(candidates[0].ApplicationId, ct)
                .ConfigureAwait(false);
            if (binding == null)
            {
                return null;
            }
            if (!binding.IsDca)
            {
                throw new ServiceResultException(StatusCodes.BadRequestNotAllowed);
            }
            var device = await RequireDeviceAsync(binding.ProductInstanceUri, binding.ApplicationId, ct)
                .ConfigureAwait(false);
            if (device.PendingDcaCertificate != peer && device.DcaCertificate != peer)
            {
                return null;
            }
            var retained = await m_enrollments.FindAsync(
                binding.ProductInstanceUri,
                binding.ApplicationId,
                ct).ConfigureAwait(false) ?? throw new ServiceResultException(
                    StatusCodes.BadInvalidState,
                    "Installed DCA recovery requires retained push request evidence.");
            if (retained.Identity == null ||
                retained.Identity.ProductInstanceUri != binding.ProductInstanceUri ||
                retained.ApplicationId != binding.ApplicationId)
            {
                throw new ServiceResultException(StatusCodes.BadSecurityChecksFailed);
            }
            return retained;
        }

        /// <summary>
        /// Creates or reuses the DCA's application record from the decision, then records the
        /// candidate with its selected identity and software-update flag. An existing record is
        /// reused only if it is the sole one for the URI and already bound as this product
        /// instance's DCA; the decision may name that id but no other. A new record must come
        /// without an id, and registration must return a non-null one.
        /// </summary>
        private async ValueTask<NodeId> RegisterAsync(
            OnboardingIdentitySelection identity,
            DeviceRegistrarOnboardingDecision decision,
            ApplicationDescription pushed,
            CancellationToken ct)
        {
            // The overrides below are applied to the value from CoreUtils.Clone, not to
            // decision.Application.
            var record = CoreUtils.Clone(decision.Application);
            // The device is reached as the server it was registered as, so its record names that
            // server's type and discovery URLs, whose hosts the issued certificate names.
            record.ApplicationType = pushed.ApplicationType;
            record.DiscoveryUrls = pushed.DiscoveryUrls;
            ApplicationsDatabaseBase.ValidateApplication(record);
            var existing = m_applications.FindApplications(record.ApplicationUri);
            NodeId applicationId;
            if (existing != null && existing.Length > 0)
            {
                if (existing.Length != 1)
                {
                    throw new ServiceResultException(StatusCodes.BadInvalidState);
                }
                applicationId = existing[0].ApplicationId;
                var binding = await m_certificates.FindApplicationAsync(applicationId, ct)
                    .ConfigureAwait(false);
                if (binding == null
                    || !binding.IsDca
                    || binding.ProductInstanceUri != identity.ProductInstanceUri
                    || (!record.ApplicationId.IsNull && record.ApplicationId != applicationId))
                {
                    throw new ServiceResultException(StatusCodes.BadRequestNotAllowed);
                }
            }
            else
            {
                if (!record.ApplicationId.IsNull)
                {
                    throw new ServiceResultException(StatusCodes.BadInvalidArgument);
                }
                applicationId = m_applications.RegisterApplication(record);
                if (applicationId.IsNull)
                {
                    throw new ServiceResultException(StatusCodes.BadInvalidState);
                }
            }
            await m_candidates.RecordCandidateAsync(
                identity.ProductInstanceUri,
                applicationId,
                identity.SelectedIdentity,
                decision.RequiresSoftwareUpdate,
                ct).ConfigureAwait(false);
            return applicationId;
        }

        /// <summary>
        /// Checks approval against current registry state before each state-changing step, so a
        /// revoked approval stops the attempt at the next step. For external authentication the
        /// provider is asked again each time. Its product instance must still match, its
        /// ApplicationUri must map to exactly this application, and a required software update must
        /// show in SoftwareStatus.
        /// </summary>
        private async ValueTask RequireApprovalAsync(
            OnboardingIdentitySelection identity,
            NodeId applicationId,
            bool singleton,
            CancellationToken ct)
        {
            if (identity.IsExternalAuthentication)
            {
                var external = m_externalAuthentication is null
                    ? throw new ServiceResultException(StatusCodes.BadConfigurationError)
                    : await m_externalAuthentication.EvaluateAsync(
                            identity.SelectedIdentity,
                            ct)
                        .ConfigureAwait(false)
                        ?? throw new ServiceResultException(
                            StatusCodes.BadCertificateUntrusted);
                var bound = m_applications.FindApplications(
                    external.Decision.Application.ApplicationUri);
                if (!string.Equals(
                        external.ProductInstanceUri,
                        identity.ProductInstanceUri,
                        StringComparison.Ordinal)
                    || bound is not { Length: 1 }
                    || bound[0].ApplicationId != applicationId)
                {
                    throw new ServiceResultException(
                        StatusCodes.BadRequestNotAllowed);
                }
                var device = await RequireDeviceAsync(
                        identity.ProductInstanceUri,
                        applicationId,
                        ct)
                    .ConfigureAwait(false);
                if (external.Decision.RequiresSoftwareUpdate
                    && !device.SoftwareStatus)
                {
                    throw new ServiceResultException(
                        StatusCodes.BadRequestNotAllowed);
                }
            }
            // For every identity, the candidate found by the selected certificate must name this
            // device and application and allow issuance.
            var candidate = await m_candidates
                .FindCandidateByCertificateAsync(identity.SelectedIdentity, ct).ConfigureAwait(false);
            if (candidate == null
                || candidate.ProductInstanceUri != identity.ProductInstanceUri
                || candidate.ApplicationId != applicationId
                || !candidate.CertificateIssuanceAllowed)
            {
                throw new ServiceResultException(StatusCodes.BadRequestNotAllowed);
            }
            var currentDevice = await RequireDeviceAsync(
                    identity.ProductInstanceUri,
                    applicationId,
                    ct)
                .ConfigureAwait(false);
            // A singleton device is refused as soon as its record lists any managed application.
            if (singleton && !currentDevice.Applications.IsEmpty)
            {
                throw new ServiceResultException(
                    StatusCodes.BadRequestNotAllowed,
                    "A singleton DCA cannot manage other applications.");
            }
        }

        /// <summary>
        /// Fetches the issuance for the enrollment's application and request. The factory throws,
        /// so a missing issuance cannot be created here and the push waits for the GDS request. An
        /// issuance that carries a private key is refused, and the group and type must equal the
        /// enrollment's.
        /// </summary>
        private async ValueTask<CertificateRequestIssuance> ReadIssuanceAsync(
            DeviceRegistrarPushEnrollment enrollment,
            CancellationToken ct)
        {
            var issuance = await m_issuances.GetOrCreateAsync(
                enrollment.ApplicationId,
                enrollment.RequestId,
                _ => throw new ServiceResultException(StatusCodes.BadInvalidState, "Complete the correlated GDS request before pushing credentials."),
                ct).ConfigureAwait(false);
            if (!issuance.PrivateKey.IsEmpty)
            {
                throw new ServiceResultException(
                    StatusCodes.BadSecurityChecksFailed,
                    "Push enrollment requires a device-generated CSR.");
            }
            if (issuance.CertificateGroupId != enrollment.CertificateGroupId ||
                issuance.CertificateTypeId != enrollment.CertificateTypeId)
            {
                throw new ServiceResultException(StatusCodes.BadSecurityChecksFailed);
            }
            return issuance;
        }

        /// <summary>
        /// Promotes the issued certificate in the registry. Before the write it re-narrows
        /// singleton scope, rechecks approval, requires the certificate as current or pending, and
        /// checks the channel. Afterwards the channel is checked again, and the registry must show
        /// the certificate as current with no pending one left.
        /// </summary>
        private async ValueTask ConfirmAsync(
            SessionRequestContext proof,
            OnboardingIdentitySelection identity,
            NodeId applicationId,
            bool singleton,
            ByteString expected,
            CancellationToken ct)
        {
            if (expected.IsEmpty || ReadPeer(proof.Session) != expected)
            {
                throw new ServiceResultException(StatusCodes.BadCertificateInvalid);
            }
            await RetainScopeAsync(identity.ProductInstanceUri, singleton, ct).ConfigureAwait(false);
            await RequireApprovalAsync(identity, applicationId, singleton, ct).ConfigureAwait(false);
            var device = await RequireDeviceAsync(identity.ProductInstanceUri, applicationId, ct).ConfigureAwait(false);
            if (device.PendingDcaCertificate != expected && device.DcaCertificate != expected)
            {
                throw new ServiceResultException(StatusCodes.BadInvalidState);
            }
            RequirePeer(proof, expected);
            await m_certificates.ConfirmDcaCertificateAsync(expected, ct).ConfigureAwait(false);
            RequirePeer(proof, expected);
            device = await RequireDeviceAsync(identity.ProductInstanceUri, applicationId, ct).ConfigureAwait(false);
            if (device.DcaCertificate != expected || !device.PendingDcaCertificate.IsEmpty)
            {
                throw new ServiceResultException(StatusCodes.BadInvalidState);
            }
        }

        /// <summary>
        /// For singleton devices, requires a certificate lifecycle that supports application scopes
        /// and restricts the product instance to its DCA application; otherwise nothing happens.
        /// </summary>
        private async ValueTask RetainScopeAsync(
            string productInstanceUri,
            bool singleton,
            CancellationToken ct)
        {
            if (singleton)
            {
                if (m_certificates is not IDeviceRegistrarApplicationScopeLifecycle scopes)
                {
                    throw new ServiceResultException(
                        StatusCodes.BadNotSupported,
                        "Singleton onboarding requires persisted application scope.");
                }
                await scopes.RestrictToDcaApplicationAsync(productInstanceUri, ct).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Loads the device and insists its DCA application is the expected one; a missing record
        /// or a different DCA gives BadInvalidState.
        /// </summary>
        private async ValueTask<DeviceRegistrarDevice> RequireDeviceAsync(
            string productInstanceUri,
            NodeId applicationId,
            CancellationToken ct)
        {
            var device = await m_certificates.FindDeviceAsync(productInstanceUri, ct).ConfigureAwait(false);
            return device == null || device.DcaApplicationId != applicationId
                ? throw new ServiceResultException(StatusCodes.BadInvalidState)
                : device;
        }

        /// <summary>
        /// Encodes the TrustList and rejects it above MaxTrustListBytes before opening the file. It
        /// writes 4096-byte pieces and returns CloseAndUpdate's applyChangesRequired result; a
        /// 10,000-byte encoding goes out as 4096, 4096 and 1808 bytes. After any failure once the
        /// file is open, the handle is closed. If closing also fails both errors are thrown,
        /// otherwise the original is rethrown with its stack.
        /// </summary>
        private async ValueTask<bool> WriteTrustListAsync(
            ISession session,
            NodeId trustListId,
            Opc.Ua.TrustListDataType trustList,
            CancellationToken ct)
        {
            var stream = new MemoryStream();
            await using (stream.ConfigureAwait(false))
            {
                using (var encoder = new Opc.Ua.BinaryEncoder(
                           stream,
                           session.MessageContext,
                           true))
                {
                    encoder.WriteEncodeable(null, trustList);
                }
                if (stream.Length > MaxTrustListBytes)
                {
                    throw new ServiceResultException(StatusCodes.BadEncodingLimitsExceeded);
                }
                var client = new TrustListTypeClient(session, trustListId, m_telemetry);
                // Write with EraseExisting replaces the file's contents instead of appending.
                var handle = await client.OpenAsync(
                    (byte)(OpenFileMode.Write | OpenFileMode.EraseExisting),
                    ct).ConfigureAwait(false);
                Exception? writeFailure = null;
                try
                {
                    var bytes = stream.ToArray();
                    for (var offset = 0; offset < bytes.Length; offset += 4096)
                    {
                        await client.WriteAsync(
                            handle,
                            Opc.Ua.ByteString.From(
                                bytes.AsSpan(offset, Math.Min(4096, bytes.Length - offset))),
                            ct).ConfigureAwait(false);
                    }
                    return await client.CloseAndUpdateAsync(handle, ct).ConfigureAwait(false);
                }
                catch (Exception error)
                {
                    writeFailure = error;
                }
                try
                {
                    await CloseTrustListAfterFailureAsync(client, handle).ConfigureAwait(false);
                }
                catch (Exception cleanupFailure)
                {
                    throw new AggregateException(writeFailure, cleanupFailure);
                }
                ExceptionDispatchInfo.Capture(writeFailure).Throw();
                // Never reached: Throw does not return, and this statement ends the path for flow
                // analysis.
                throw null!;
            }
        }

        /// <summary>
        /// Closes the handle under its own five-second limit, independent of the caller's token.
        /// The limit comes from a CancellationTokenSource timer, not from m_timeProvider.
        /// </summary>
        private static async ValueTask CloseTrustListAfterFailureAsync(
            TrustListTypeClient client,
            uint handle)
        {
            using var cleanup = new CancellationTokenSource(TimeSpan.FromSeconds(5));
            await client.CloseAsync(handle, cleanup.Token).ConfigureAwait(false);
        }

        /// <summary>
        /// Opens a connection, captures the session's confidential request context, and runs
        /// process with both. The context and then the connection are disposed whatever happens. A
        /// single failure is rethrown with its original stack, and several are combined into
        /// AggregateExceptions. A null connection gives BadNotConnected.
        /// </summary>
        private async ValueTask WithConnectionAsync(
            ApplicationDescription application,
            ByteString expected,
            Func<IDeviceRegistrarPushConnection, SessionRequestContext, ValueTask> process,
            CancellationToken ct)
        {
            var connection = await m_connections.ConnectAsync(application, expected, ct)
                .ConfigureAwait(false) ?? throw new ServiceResultException(StatusCodes.BadNotConnected);
            SessionRequestContext? dispatch = null;
            Exception? failure = null;
            try
            {
                dispatch = await SessionRequestContext.CaptureConfidentialAsync(
                    connection.Session,
                    ct).ConfigureAwait(false);
                await process(connection, dispatch).ConfigureAwait(false);
            }
            catch (Exception error)
            {
                failure = error;
            }
            if (dispatch != null)
            {
                try { await dispatch.DisposeAsync().ConfigureAwait(false); }
                catch (Exception error) { failure = failure == null ? error : new AggregateException(failure, error); }
            }
            try { await connection.DisposeAsync().ConfigureAwait(false); }
            catch (Exception error) { failure = failure == null ? error : new AggregateException(failure, error); }
            if (failure != null)
            {
                // Rethrows through ExceptionDispatchInfo so that a lone failure keeps its original
                // stack trace.
                ExceptionDispatchInfo.Capture(failure).Throw();
            }
        }

        /// <summary>
        /// Reads IsSingleton; a bad status is thrown as is, and a non-Boolean value gives
        /// BadTypeMismatch.
        /// </summary>
        private static async ValueTask<bool> ReadSingletonAsync(
            ISession session,
            NodeId propertyId,
            CancellationToken ct)
        {
            var value = await session.ReadValueAsync(propertyId, ct).ConfigureAwait(false);
            if (StatusCode.IsBad(value.StatusCode))
            {
                throw new ServiceResultException(value.StatusCode);
            }
            return value.WrappedValue.TryGetValue(out bool singleton)
                ? singleton
                : throw new ServiceResultException(StatusCodes.BadTypeMismatch);
        }

        /// <summary>
        /// Comparing the offered endpoint with the channel's endpoint ensures the session's URL,
        /// security mode and policy are the ones the device offered, for the pushed ApplicationUri.
        /// </summary>
        private static void ValidateConnection(
            ApplicationDescription application,
            IDeviceRegistrarPushConnection connection,
            ISession session)
        {
            var endpoint = connection.OfferedEndpoint;
            var channelEndpoint = session.TransportChannel.EndpointDescription;
            if (endpoint == null ||
                endpoint.SecurityMode != MessageSecurityMode.SignAndEncrypt ||
                string.IsNullOrEmpty(endpoint.SecurityPolicyUri) ||
                endpoint.SecurityPolicyUri == SecurityPolicies.None ||
                !Uri.TryCreate(endpoint.EndpointUrl, UriKind.Absolute, out _) ||
                endpoint.Server?.ApplicationUri != application.ApplicationUri ||
                channelEndpoint.EndpointUrl != endpoint.EndpointUrl ||
                channelEndpoint.SecurityMode != endpoint.SecurityMode ||
                channelEndpoint.SecurityPolicyUri != endpoint.SecurityPolicyUri ||
                channelEndpoint.Server?.ApplicationUri != application.ApplicationUri ||
                connection.ProvisionableDeviceId.IsNull ||
                connection.IsSingletonId.IsNull ||
                connection.ServerConfigurationId.IsNull ||
                connection.CertificateGroupId.IsNull ||
                connection.CertificateTypeId.IsNull ||
                connection.TrustListId.IsNull)
            {
                throw new ServiceResultException(StatusCodes.BadSecurityChecksFailed);
            }
        }

        /// <summary>
        /// Accepts only Server or ClientAndServer announcements with an absolute ApplicationUri and
        /// at least one discovery URL, each of them absolute.
        /// </summary>
        private static void ValidateApplication(ApplicationDescription application)
        {
            if (!Uri.TryCreate(application.ApplicationUri, UriKind.Absolute, out _) ||
                application.DiscoveryUrls.IsEmpty ||
                application.ApplicationType is not
                    (ApplicationType.Server or ApplicationType.ClientAndServer))
            {
                throw new ServiceResultException(StatusCodes.BadInvalidArgument);
            }
            foreach (var url in application.DiscoveryUrls)
            {
                if (!Uri.TryCreate(url, UriKind.Absolute, out _))
                {
                    throw new ServiceResultException(StatusCodes.BadInvalidArgument);
                }
            }
        }

        /// <summary>
        /// Cap of 4 MiB, 4,194,304 bytes, for both downloading and writing a TrustList.
        /// </summary>
        private const int MaxTrustListBytes = 4 * 1024 * 1024;

        /// <summary>
        /// The stored enrollment must match this identity exactly, including selected certificate,
        /// authentication kind and encoded ticket data, and must belong to this application. It
        /// must also carry a request id, group, type and CSR. Its TrustList must specify all four
        /// lists, so one that omits the CRL lists fails here, even though HoldsList would skip
        /// unspecified lists.
        /// </summary>
        private static void ValidateEnrollment(
            DeviceRegistrarPushEnrollment enrollment,
            OnboardingIdentitySelection identity,
            NodeId applicationId)
        {
            if (enrollment == null ||
                enrollment.Identity == null ||
                enrollment.Identity.ProductInstanceUri != identity.ProductInstanceUri ||
                enrollment.Identity.SelectedIdentity != identity.SelectedIdentity ||
                enrollment.Identity.IsExternalAuthentication
                    != identity.IsExternalAuthentication ||
                enrollment.Identity.EncodedTicket != identity.EncodedTicket ||
                enrollment.Identity.EncodedComposite != identity.EncodedComposite ||
                enrollment.ApplicationId != applicationId ||
                enrollment.RequestId.IsNull ||
                string.IsNullOrEmpty(enrollment.CertificateGroupId) ||
                string.IsNullOrEmpty(enrollment.CertificateTypeId) ||
                enrollment.TrustList == null ||
                enrollment.TrustList.SpecifiedLists !=
                    (uint)(Opc.Ua.TrustListMasks.TrustedCertificates |
                        Opc.Ua.TrustListMasks.TrustedCrls |
                        Opc.Ua.TrustListMasks.IssuerCertificates |
                        Opc.Ua.TrustListMasks.IssuerCrls) ||
                enrollment.CertificateRequest.IsEmpty)
            {
                throw new ServiceResultException(StatusCodes.BadSecurityChecksFailed);
            }
        }

        /// <summary>
        /// Returns the first certificate of the chain blob the server sent on the secure channel.
        /// An absent or empty blob, or one that parses to no certificates, gives
        /// BadCertificateInvalid. Only the raw bytes, copied into a ByteString, leave the disposed
        /// chain.
        /// </summary>
        private static ByteString ReadPeer(ISession session)
        {
            var channelCertificate = session.TransportChannel.ServerChannelCertificate;
            if (channelCertificate == null || channelCertificate.Length == 0)
            {
                throw new ServiceResultException(StatusCodes.BadCertificateInvalid);
            }
            using var chain = DefaultCertificateFactory.Instance
                .ParseChainBlob(channelCertificate);
            if (chain.Count == 0)
            {
                throw new ServiceResultException(StatusCodes.BadCertificateInvalid);
            }
            return ByteString.From(chain[0].RawData.AsSpan());
        }

        /// <summary>
        /// Fails with BadSessionIdInvalid once the request context's Invalidated task has
        /// completed.
        /// </summary>
        private static void RequireGeneration(SessionRequestContext dispatch)
        {
            if (dispatch.Invalidated.IsCompleted)
            {
                throw new ServiceResultException(StatusCodes.BadSessionIdInvalid);
            }
        }

        /// <summary>
        /// Checks the context is still valid and that the channel presents expected; a different
        /// certificate gives BadSecureChannelIdInvalid.
        /// </summary>
        private static void RequirePeer(SessionRequestContext dispatch, ByteString expected)
        {
            RequireGeneration(dispatch);
            if (ReadPeer(dispatch.Session) != expected)
            {
                throw new ServiceResultException(StatusCodes.BadSecureChannelIdInvalid);
            }
        }

        private readonly IDeviceRegistrarPushConnectionProvider m_connections;
        private readonly IDeviceRegistrarPushEnrollmentProvider m_enrollments;
        private readonly OnboardingPushIdentityValidator m_identities;
        private readonly IDeviceRegistrarOnboardingPolicy m_policy;
        private readonly IApplicationsDatabase m_applications;
        private readonly IDeviceRegistrarIdentityLifecycle m_candidates;
        /// <summary>
        /// Device and DCA registry; also tested for the application scope interface when a
        /// singleton is onboarded.
        /// </summary>
        private readonly IDeviceRegistrarCertificateLifecycle m_certificates;
        private readonly ICertificateRequestIssuanceStore m_issuances;
        private readonly IDeviceRegistrarLifecycle m_lifecycle;
        private readonly IDeviceRegistrarAuthorization m_authorization;
        private readonly IDeviceRegistrarManagedApplicationProvider? m_managedApplications;
        private readonly IDeviceRegistrarManagedApplicationChannelVerifier? m_managedApplicationChannels;
        private readonly IDeviceRegistrarExternalAuthenticationProvider? m_externalAuthentication;
        private readonly ITelemetryContext m_telemetry;
        private readonly TimeProvider m_timeProvider;
        /// <summary>
        /// 0 until Dispose runs, then 1; written with Interlocked and read with Volatile.
        /// </summary>
        private int m_disposed;
        /// <summary>
        /// One-slot gate shared by ProcessAsync and ReconcileInterruptedAsync.
        /// </summary>
        private readonly SemaphoreSlim m_attemptGate = new(1, 1);
    }
}
