/*
 * Runs a device's push certificate enrollment as a sequence of checkpoints kept in a secret store,
 * so an interrupted enrollment is resumed or explicitly recovered rather than started again. Each
 * public operation hashes the scope, product instance URI and application id into a secret
 * identifier, holds one shared semaphore, and reads or rewrites the checkpoint under it.
 * GetOrCreateAsync moves a checkpoint through CreatingCsr, CsrRetained, StartingRequest,
 * RequestRetained and Completed, saving before each step with outside effects and rechecking
 * approval before each manager call. A checkpoint found in CreatingCsr or StartingRequest blocks
 * GetOrCreateAsync until RecoverAsync supplies the CSR or request id. An ApplicationsNodeManager
 * must be bound, by the public constructor or Bind, before any operation runs.
 */
using System;
using System.Buffers;
using System.IO;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;
using Opc.Ua.Onboarding;
namespace Opc.Ua.Gds.Server.Onboarding;
public sealed partial class SecretStoreDeviceRegistrarPushEnrollmentProvider :
    IDeviceRegistrarPushCertificateEnrollmentProvider, IDeviceRegistrarPushEnrollmentProvider, IDisposable
{
    private const int kMaximumCheckpointSize = 16777216;
    private readonly ISecretStore m_secrets;
    /// <summary>
    /// Mixed into every identifier hash, so providers with different scopes never read or overwrite
    /// each other's checkpoints.
    /// </summary>
    private readonly string m_scope;
    private readonly ExpandedNodeId m_groupId;
    /// <summary>
    /// Default certificate type for the GetOrCreateAsync overload that takes no type; other
    /// overloads may pass their own.
    /// </summary>
    private readonly NodeId m_typeId;
    private readonly IDeviceRegistrarIdentityLifecycle m_candidates;
    private readonly IDeviceRegistrarCertificateLifecycle m_devices;
    private readonly IDeviceRegistrarExternalAuthenticationProvider? m_externalAuthentication;
    private readonly IServiceMessageContext m_context;
    /// <summary>
    /// Null until Bind runs; set at most once and read through Volatile.Read by RequireManager.
    /// </summary>
    private ApplicationsNodeManager? m_manager;
    /// <summary>
    /// Holds 0 or 1; Interlocked.Exchange in Dispose makes its body run once.
    /// </summary>
    private int m_disposed;
    public SecretStoreDeviceRegistrarPushEnrollmentProvider(
        ApplicationsNodeManager manager, ISecretStore secrets, string scope,
        ExpandedNodeId certificateGroupId, NodeId certificateTypeId,
        IDeviceRegistrarIdentityLifecycle candidates,
        IDeviceRegistrarCertificateLifecycle devices, ITelemetryContext telemetry,
        IDeviceRegistrarExternalAuthenticationProvider? externalAuthentication = null)
        : this(secrets, scope, certificateGroupId, certificateTypeId, candidates, devices, telemetry, externalAuthentication)
    {
        // Only this constructor binds immediately; the internal one leaves Bind to be called
        // later.
        Bind(manager);
    }
    internal SecretStoreDeviceRegistrarPushEnrollmentProvider(
        ISecretStore secrets, string scope, ExpandedNodeId certificateGroupId, NodeId certificateTypeId,
        IDeviceRegistrarIdentityLifecycle candidates,
        IDeviceRegistrarCertificateLifecycle devices, ITelemetryContext telemetry,
        IDeviceRegistrarExternalAuthenticationProvider? externalAuthentication = null)
    {
        m_secrets = secrets ?? throw new ArgumentNullException(nameof(secrets));
        m_candidates = candidates ?? throw new ArgumentNullException(nameof(candidates));
        m_devices = devices ?? throw new ArgumentNullException(nameof(devices));
        m_externalAuthentication = externalAuthentication;
        if (string.IsNullOrWhiteSpace(scope)) {
            throw new ArgumentException("An exclusive durable enrollment scope is required.", nameof(scope));
        }
        // The group must carry a namespace URI on the local server (server index 0), and the
        // certificate type must be a namespace-0 node.
        if (certificateGroupId.IsNull || certificateGroupId.ServerIndex != 0 ||
            string.IsNullOrEmpty(certificateGroupId.NamespaceUri) ||
            certificateTypeId.IsNull || certificateTypeId.NamespaceIndex != 0)
        {
            throw new ArgumentException("A namespace-URI group and standard concrete certificate type are required.");
        }
        m_scope = scope;
        m_groupId = certificateGroupId;
        m_typeId = certificateTypeId;
        // The telemetry null check runs last, after the other fields are already assigned.
        m_context = TelemetryContextExtensions.Create(telemetry ?? throw new ArgumentNullException(nameof(telemetry)));
    }
        /// <summary>
        /// One permit for the whole provider, so checkpoint read-modify-write sequences are
        /// serialized across all devices, not per identifier.
        /// </summary>
        private readonly SemaphoreSlim m_gate = new(1, 1);
        public async ValueTask<DeviceRegistrarPushEnrollment?> FindAsync(
            string productInstanceUri, NodeId applicationId, CancellationToken cancellationToken = default)
        {
            ThrowIfDisposed();
            // Computed before waiting on the gate, so a relative URI or an unbound manager fails
            // without taking the semaphore.
            var identifier = GetIdentifier(productInstanceUri, applicationId);
            await m_gate.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                using var secret = await m_secrets.GetAsync(identifier, cancellationToken).ConfigureAwait(false);
                // Enrollment stays null until the Completed stage, so this also returns null for
                // an enrollment still in progress.
                return secret is null ? null : Decode(secret.Bytes, productInstanceUri, applicationId).Enrollment;
            }
            finally
            {
                m_gate.Release();
            }
        }
        public async ValueTask<NodeId> FindRequestAsync(
            string productInstanceUri, NodeId applicationId, CancellationToken cancellationToken = default)
        {
            ThrowIfDisposed();
            var identifier = GetIdentifier(productInstanceUri, applicationId);
            await m_gate.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                using ISecret? secret = await m_secrets.GetAsync(identifier, cancellationToken).ConfigureAwait(false);
                // RequestId is NodeId.Null until a request id has been retained, so callers see
                // Null both when nothing is stored and before a request starts.
                return secret is null ? NodeId.Null : Decode(secret.Bytes, productInstanceUri, applicationId).RequestId;
            }
            finally
            {
                m_gate.Release();
            }
        }
        public async ValueTask RecoverAsync(
            OnboardingIdentitySelection identity, NodeId applicationId, ByteString certificateRequest,
            NodeId requestId = default, CancellationToken cancellationToken = default)
        {
            ThrowIfDisposed();
            if (identity is null) throw new ArgumentNullException(nameof(identity));
            if (certificateRequest.IsEmpty) throw new ArgumentException("The original device CSR is required.", nameof(certificateRequest));
            var csr = ByteString.From(certificateRequest.Span);
            var identifier = GetIdentifier(identity.ProductInstanceUri, applicationId);
            await m_gate.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                // Approval is checked here and again after the manager's validation await, so a
                // revocation during validation still stops the save.
                await RequireApprovalAsync(identity, applicationId, cancellationToken).ConfigureAwait(false);
                using var secret = await m_secrets.GetAsync(identifier, cancellationToken).ConfigureAwait(false);
                if (secret is null) throw new ServiceResultException(StatusCodes.BadNotFound);
                var checkpoint = Decode(secret.Bytes, identity.ProductInstanceUri, applicationId);
                RequireIdentity(checkpoint, identity);
                // Two cases pass: stage CreatingCsr with a null requestId, or stage
                // StartingRequest with a non-null requestId and a CSR equal to the retained one.
                // For example a CsrRetained checkpoint makes the outer test true and the inner
                // test true, so it throws.
                if (checkpoint.Stage != Stage.CreatingCsr || !requestId.IsNull)
                {
                    if (checkpoint.Stage is not Stage.StartingRequest ||
                        requestId.IsNull || checkpoint.Csr != csr)
                    {
                        throw new ServiceResultException(StatusCodes.BadInvalidState, "Recovery must retain the original uncertain transition.");
                    }
                }
                // Validation uses the retained certificate type, not m_typeId, so a type chosen at
                // creation stays in force.
                await RequireManager().ValidatePushSigningRecoveryAsync(
                    applicationId, m_groupId, checkpoint.CertificateTypeId, csr, requestId, cancellationToken).ConfigureAwait(false);
                await RequireApprovalAsync(identity, applicationId, cancellationToken).ConfigureAwait(false);
                // A null requestId records the CSR and leaves the next GetOrCreateAsync to start
                // the request; a non-null one lets it go straight to completion.
                checkpoint = checkpoint with { Stage = requestId.IsNull ? Stage.CsrRetained : Stage.RequestRetained,
                    Csr = csr, RequestId = requestId };
                await SaveAsync(identifier, checkpoint, applicationId, cancellationToken).ConfigureAwait(false);
            }
            finally { m_gate.Release(); }
        }
        public ValueTask<DeviceRegistrarPushEnrollment> GetOrCreateAsync(
            OnboardingIdentitySelection identity, NodeId applicationId,
            Func<CancellationToken, ValueTask<ByteString>> createSigningRequest,
            CancellationToken cancellationToken = default)
        {
            // Uses the constructor's default certificate type.
            return GetOrCreateAsync(identity, applicationId, m_typeId, createSigningRequest, cancellationToken);
        }
        public async ValueTask<DeviceRegistrarPushEnrollment> GetOrCreateAsync(
            OnboardingIdentitySelection identity, NodeId applicationId,
            NodeId certificateTypeId,
            Func<CancellationToken, ValueTask<ByteString>> createSigningRequest,
            CancellationToken cancellationToken = default)
        {
            ThrowIfDisposed();
            if (certificateTypeId.IsNull || certificateTypeId.NamespaceIndex != 0)
                throw new ArgumentException("A standard concrete certificate type is required.", nameof(certificateTypeId));
            if (identity is null) throw new ArgumentNullException(nameof(identity));
            if (createSigningRequest is null) throw new ArgumentNullException(nameof(createSigningRequest));
            // Without external authentication, a non-empty encoded ticket and a device or
            // composite ticket are required before any store access.
            if (!identity.IsExternalAuthentication &&
                (string.IsNullOrEmpty(identity.EncodedTicket) ||
                identity.MatchingTicket is not (DeviceIdentityTicketType or CompositeIdentityTicketType)))
            {
                throw new ServiceResultException(StatusCodes.BadSecurityChecksFailed, "Push enrollment requires the validated signed identity ticket.");
            }
            var identifier = GetIdentifier(identity.ProductInstanceUri, applicationId);
            await m_gate.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                var manager = RequireManager();
                await RequireApprovalAsync(identity, applicationId, cancellationToken).ConfigureAwait(false);
                using var secret = await m_secrets.GetAsync(identifier, cancellationToken).ConfigureAwait(false);
                Checkpoint checkpoint;
                // With no checkpoint, the selection is validated and CreatingCsr is saved before
                // the callback runs. A crash or an empty CSR then leaves CreatingCsr, which later
                // calls reject until RecoverAsync is used, instead of calling createSigningRequest
                // a second time.
                if (secret is null)
                {
                    manager.ValidatePushCertificateSelection(applicationId, m_groupId, certificateTypeId);
                    checkpoint = new(Stage.CreatingCsr, identity, default, NodeId.Null, null, certificateTypeId);
                    await SaveAsync(identifier, checkpoint, applicationId, cancellationToken).ConfigureAwait(false);
                    ByteString csr = await createSigningRequest(cancellationToken).ConfigureAwait(false);
                    if (csr.IsEmpty) throw new ServiceResultException(StatusCodes.BadSecurityChecksFailed);
                    checkpoint = checkpoint with { Stage = Stage.CsrRetained, Csr = ByteString.From(csr.Span) };
                    await SaveAsync(identifier, checkpoint, applicationId, cancellationToken).ConfigureAwait(false);
                }
                else
                {
                    // A resumed enrollment must keep its original identity and certificate type;
                    // the product instance URI is already fixed by the identifier hash.
                    checkpoint = Decode(secret.Bytes, identity.ProductInstanceUri, applicationId);
                    RequireIdentity(checkpoint, identity);
                    if (checkpoint.CertificateTypeId != certificateTypeId) throw new ServiceResultException(StatusCodes.BadSecurityChecksFailed, "The retained push certificate type cannot be replaced.");
                }
                // Covers checkpoints reloaded in these stages, and a new checkpoint whose CSR save
                // failed.
                if (checkpoint.Stage is Stage.CreatingCsr or Stage.StartingRequest)
                    throw new ServiceResultException(StatusCodes.BadInvalidState, "A push CSR or request creation outcome is uncertain; recover its original evidence.");
                // StartingRequest is saved before the manager starts the request, so a crash
                // before the request id is saved leaves a state that requires recovery rather than
                // a second request.
                if (checkpoint.Stage == Stage.CsrRetained)
                {
                    checkpoint = checkpoint with { Stage = Stage.StartingRequest };
                    await SaveAsync(identifier, checkpoint, applicationId, cancellationToken).ConfigureAwait(false);
                    await RequireApprovalAsync(identity, applicationId, cancellationToken).ConfigureAwait(false);
                    NodeId requestId = await manager.StartPushSigningRequestAsync(
                        applicationId, m_groupId, checkpoint.CertificateTypeId, checkpoint.Csr, cancellationToken).ConfigureAwait(false);
                    checkpoint = checkpoint with { Stage = Stage.RequestRetained, RequestId = requestId };
                    await SaveAsync(identifier, checkpoint, applicationId, cancellationToken).ConfigureAwait(false);
                }
                // Also reached in the same call straight after the block above has retained a
                // request id.
                if (checkpoint.Stage == Stage.RequestRetained)
                {
                    await RequireApprovalAsync(identity, applicationId, cancellationToken).ConfigureAwait(false);
                    DeviceRegistrarPushEnrollment enrollment = await manager.CompletePushSigningRequestAsync(
                        checkpoint.Identity, applicationId, checkpoint.RequestId, m_groupId,
                        checkpoint.CertificateTypeId, checkpoint.Csr,
                        m_candidates, m_devices, cancellationToken).ConfigureAwait(false);
                    checkpoint = checkpoint with { Stage = Stage.Completed, Enrollment = enrollment };
                    // If this last approval check or the save fails, the checkpoint stays
                    // RequestRetained and the next call completes the same request id again.
                    await RequireApprovalAsync(identity, applicationId, cancellationToken).ConfigureAwait(false);
                    await SaveAsync(identifier, checkpoint, applicationId, cancellationToken).ConfigureAwait(false);
                }
                // For a checkpoint reloaded as Completed, this returns the retained enrollment
                // with no further manager calls.
                return checkpoint.Enrollment ?? throw new InvalidDataException("The push enrollment is incomplete.");
            }
            finally
            {
                m_gate.Release();
            }
        }
        public void Dispose()
        {
            // Only the first call disposes the gate; later public calls fail in ThrowIfDisposed.
            if (Interlocked.Exchange(ref m_disposed, 1) == 0) m_gate.Dispose();
        }
        internal void Bind(ApplicationsNodeManager manager)
        {
            if (manager is null) throw new ArgumentNullException(nameof(manager));
            // The first manager wins; binding the same instance again does nothing, while a
            // different one throws.
            ApplicationsNodeManager? current = Interlocked.CompareExchange(ref m_manager, manager, null);
            if (current is not null && !ReferenceEquals(current, manager))
                throw new InvalidOperationException("Push enrollment is already bound to another GDS.");
        }
        private async ValueTask RequireApprovalAsync(OnboardingIdentitySelection identity, NodeId applicationId, CancellationToken ct)
        {
            // External authentication must be re-evaluated each time and must name the same
            // product instance URI, a registered device and a matching DCA application. A required
            // software update also needs the device's SoftwareStatus to be true.
            if (identity.IsExternalAuthentication) {
                if (m_externalAuthentication is null) throw new ServiceResultException(StatusCodes.BadConfigurationError);
                DeviceRegistrarExternalAuthenticationResult? evaluated = await m_externalAuthentication.EvaluateAsync(identity.SelectedIdentity, ct).ConfigureAwait(false);
                DeviceRegistrarExternalAuthenticationResult external = evaluated ?? throw new ServiceResultException(StatusCodes.BadCertificateUntrusted);
                if (external.ProductInstanceUri != identity.ProductInstanceUri) throw new ServiceResultException(StatusCodes.BadSecurityChecksFailed);
                DeviceRegistrarDevice device = await m_devices.FindDeviceAsync(identity.ProductInstanceUri, ct).ConfigureAwait(false) ?? throw new ServiceResultException(StatusCodes.BadUserAccessDenied);
                RequireManager().ValidateExternalDcaApplication(device.DcaApplicationId, external.Decision.Application);
                if (external.Decision.RequiresSoftwareUpdate && !device.SoftwareStatus) throw new ServiceResultException(StatusCodes.BadRequestNotAllowed);
            }
            // Runs for both ticket and external identities, after the external checks.
            await ApplicationsNodeManager.RequirePushApprovalAsync(identity, applicationId, m_candidates, m_devices, ct).ConfigureAwait(false);
        }
        private static void RequireIdentity(Checkpoint checkpoint, OnboardingIdentitySelection identity)
        {
            // Compares selected identity, authentication kind, encoded ticket and encoded
            // composite; any difference rejects the call instead of replacing the retained
            // identity.
            if (checkpoint.Identity.SelectedIdentity != identity.SelectedIdentity ||
                checkpoint.Identity.IsExternalAuthentication != identity.IsExternalAuthentication ||
                checkpoint.Identity.EncodedTicket != identity.EncodedTicket ||
                checkpoint.Identity.EncodedComposite != identity.EncodedComposite)
            {
                throw new ServiceResultException(StatusCodes.BadSecurityChecksFailed, "The retained push identity cannot be replaced.");
            }
        }
        private async ValueTask SaveAsync(
            SecretIdentifier identifier, Checkpoint checkpoint, NodeId applicationId, CancellationToken ct)
        {
            // The checkpoint is encoded with the application id, and SetAsync writes the whole
            // encoding each time.
            byte[] encoded = Encode(checkpoint, applicationId);
            await m_secrets.SetAsync(identifier, encoded, ct).ConfigureAwait(false);
        }

        private SecretIdentifier GetIdentifier(string productInstanceUri, NodeId applicationId)
        {
            // Relative or malformed URIs are rejected before hashing, so they never produce an
            // identifier.
            if (!Uri.TryCreate(productInstanceUri, UriKind.Absolute, out _))
                throw new ArgumentException("An absolute product instance URI is required.", nameof(productInstanceUri));
            string id = EncodeId(applicationId);
            using var material = new MemoryStream();
            // BinaryWriter length-prefixes each string, so scope "a" with URI "bc" hashes
            // differently from scope "ab" with URI "c".
            using (var writer = new BinaryWriter(material, System.Text.Encoding.UTF8, leaveOpen: true))
            {
                writer.Write(m_scope);
                writer.Write(productInstanceUri);
                writer.Write(id);
            }
            // A SHA-256 digest is 32 bytes, giving a 44-character Base64 name after the prefix.
            string first = Convert.ToBase64String(SHA256.HashData(material.ToArray()));
            return new SecretIdentifier("PushEnrollment-" + first, m_secrets.StoreType, null);
        }

        private string EncodeId(NodeId id)
        {
            // The node's namespace index must resolve to a non-empty URI in the manager's table;
            // the URI form keeps the identifier stable if index numbering differs.
            NamespaceTable namespaces = RequireManager().PushNamespaceUris;
            if (id.IsNull || string.IsNullOrEmpty(namespaces.GetString(id.NamespaceIndex)))
                throw new ArgumentException("A local registered identifier is required.", nameof(id));
            return NodeId.ToExpandedNodeId(id, namespaces).ToString();
        }

        /// <summary>
        /// Reached by every operation through GetIdentifier, so an unbound provider reports
        /// BadServerHalted.
        /// </summary>
        private ApplicationsNodeManager RequireManager() =>
            Volatile.Read(ref m_manager) ?? throw new ServiceResultException(
                StatusCodes.BadServerHalted, "The push enrollment provider has not been attached to its GDS.");

        private void ThrowIfDisposed()
        {
            if (Volatile.Read(ref m_disposed) != 0)
                throw new ObjectDisposedException(nameof(SecretStoreDeviceRegistrarPushEnrollmentProvider));
        }

    /// <summary>
    /// Declared in progress order. CreatingCsr and StartingRequest mark steps whose outcome may be
    /// unknown after a crash.
    /// </summary>
    private enum Stage : byte { CreatingCsr, CsrRetained, StartingRequest, RequestRetained, Completed }
    /// <summary>
    /// One durable snapshot per identifier. Csr is empty until CsrRetained, RequestId is Null until
    /// RequestRetained, Enrollment is null until Completed, and CertificateTypeId is fixed at
    /// creation.
    /// </summary>
    private sealed record Checkpoint(
        Stage Stage,
        OnboardingIdentitySelection Identity,
        ByteString Csr,
        NodeId RequestId,
        DeviceRegistrarPushEnrollment? Enrollment,
        NodeId CertificateTypeId);
}
