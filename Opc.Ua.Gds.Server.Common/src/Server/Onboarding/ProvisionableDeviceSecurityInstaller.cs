/*
 * Keeps a device's original application identity and its peer trust list so the device can be
 * onboarded, given new credentials and later reset. PreserveDefaultsAsync copies the active
 * certificate into a separate identity store and saves the peer trust list in a secret store. That
 * saved list is bound to this device's URI, stores and certificate type. Later operations require
 * both the identity and the saved list to exist. CaptureAsync exports the active credentials once
 * they differ from the identity, the install and pull methods accept or check new credentials, and
 * ResetToServerDefaultsAsync restores the identity and the saved list. Every public operation
 * except RequirePullKeyAsync and Dispose runs under one shared semaphore, so these operations
 * never interleave.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Security.Certificates;
using Opc.Ua.Server;

namespace Opc.Ua.Gds.Server.Onboarding;

public sealed partial class ProvisionableDeviceSecurityInstaller :
    IProvisionableDeviceSecurityInstaller,
    IProvisionableDeviceSecurityDefaults,
    IProvisionableDeviceAppliedSecurity,
    IProvisionableDevicePullSecurityInstaller,
    IServerConfigurationResetProvider,
    IDisposable
{
    /// <summary>
    /// Upper bound of 4 MiB on a saved default trust list; it is checked after encoding and again
    /// before decoding, so an oversized secret is rejected before any parsing.
    /// </summary>
    private const int kMaximumTrustListSize = 4194304;

    /// <summary>
    /// Holds the encoded default trust list under m_defaultsIdentifier.
    /// </summary>
    private readonly ISecretStore m_secrets;
    private readonly ICertificateManager m_certificates;
    private readonly ICertificateStoreResolver m_stores;
    /// <summary>
    /// Source of signing keys generated for a certificate request that has not yet been answered,
    /// looked up through m_pendingKeyContext.
    /// </summary>
    private readonly IPendingCertificateKeyStore m_pendingKeys;
    private readonly IServerApplicationCertificateActivator m_activator;
    private readonly IProvisionableDeviceSoftwareUpdatePolicy m_softwareUpdates;
    /// <summary>
    /// Optional; when null, every pull-key check fails with BadNotSupported.
    /// </summary>
    private readonly IProvisionableDevicePullKeyProvider m_pullKeys;
    private readonly string m_applicationStorePath;
    private readonly string m_applicationStoreType;
    private readonly NodeId m_applicationCertificateType;
    private readonly string m_identityStorePath;
    private readonly string m_identityStoreType;
    private readonly NodeId m_certificateGroupId;
    private readonly ICertificatePasswordProvider m_passwordProvider;
    private readonly IServiceMessageContext m_context;
    private readonly string m_applicationUri;
    /// <summary>
    /// Derived from the scope, so every installer built with the same scope reads and writes the
    /// same saved defaults.
    /// </summary>
    private readonly SecretIdentifier m_defaultsIdentifier;
    /// <summary>
    /// Identifies the pending keys for this application store, certificate group and type; used for
    /// peek, take, restore and the removal done on reset.
    /// </summary>
    private readonly PendingCertificateKeyContext m_pendingKeyContext;
    /// <summary>
    /// Single-slot semaphore that serializes the public operations, because each one reads, then
    /// changes, the same stores.
    /// </summary>
    private readonly SemaphoreSlim m_gate = new(1, 1);

    /// <summary>
    /// Convenience overload with no pull-key provider; pull-key checks then fail with
    /// BadNotSupported.
    /// </summary>
    public ProvisionableDeviceSecurityInstaller(
        ISecretStore secrets,
        string scope,
        string applicationUri,
        ICertificateManager certificates,
        ICertificateStoreResolver stores,
        IPendingCertificateKeyStore pendingKeys,
        IServerApplicationCertificateActivator activator,
        ProvisionableDeviceSecurityInstallerOptions options,
        ITelemetryContext telemetry,
        IProvisionableDeviceSoftwareUpdatePolicy softwareUpdates = null)
        : this(
            secrets,
            scope,
            applicationUri,
            certificates,
            stores,
            pendingKeys,
            activator,
            options,
            telemetry,
            softwareUpdates,
            pullKeys: null)
    {
    }

    /// <summary>
    /// Validates every required dependency and option, then fixes the store locations and the
    /// identifiers that later calls depend on.
    /// </summary>
    public ProvisionableDeviceSecurityInstaller(
        ISecretStore secrets,
        string scope,
        string applicationUri,
        ICertificateManager certificates,
        ICertificateStoreResolver stores,
        IPendingCertificateKeyStore pendingKeys,
        IServerApplicationCertificateActivator activator,
        ProvisionableDeviceSecurityInstallerOptions options,
        ITelemetryContext telemetry,
        IProvisionableDeviceSoftwareUpdatePolicy softwareUpdates,
        IProvisionableDevicePullKeyProvider pullKeys)
    {
        m_secrets = secrets ?? throw new ArgumentNullException(nameof(secrets));
        m_certificates = certificates ?? throw new ArgumentNullException(nameof(certificates));
        m_stores = stores ?? throw new ArgumentNullException(nameof(stores));
        m_pendingKeys = pendingKeys ?? throw new ArgumentNullException(nameof(pendingKeys));
        m_activator = activator ?? throw new ArgumentNullException(nameof(activator));
        m_softwareUpdates = softwareUpdates;
        m_pullKeys = pullKeys;
        if (options == null)
        {
            throw new ArgumentNullException(nameof(options));
        }

        if (string.IsNullOrWhiteSpace(scope))
        {
            throw new ArgumentException(
                "An exclusive device security scope is required.",
                nameof(scope));
        }

        // Rejects relative or malformed URIs; the value is matched later against the application
        // URIs inside certificates.
        if (!Uri.TryCreate(applicationUri, UriKind.Absolute, out _))
        {
            throw new ArgumentException(
                "An absolute application URI is required.",
                nameof(applicationUri));
        }

        if (telemetry == null)
        {
            throw new ArgumentNullException(nameof(telemetry));
        }

        var slot = options.ApplicationCertificate ??
            throw new ArgumentException(
                "An application certificate slot is required.",
                nameof(options));
        if (string.IsNullOrWhiteSpace(slot.StorePath) ||
            string.IsNullOrWhiteSpace(slot.StoreType) ||
            slot.CertificateType.IsNull)
        {
            throw new ArgumentException(
                "The application certificate slot must identify a store and certificate type.",
                nameof(options));
        }

        if (string.IsNullOrWhiteSpace(options.DeviceIdentityStorePath) ||
            string.IsNullOrWhiteSpace(options.DeviceIdentityStoreType) ||
            options.CertificateGroupId.IsNull)
        {
            throw new ArgumentException(
                "A separate device identity store and certificate group are required.",
                nameof(options));
        }

        // Compared without regard to case, so "Dir" and "dir" with the same store type count as
        // the same store and are rejected; the identity key must survive rotation of the
        // application store.
        if (string.Equals(slot.StorePath, options.DeviceIdentityStorePath, StringComparison.OrdinalIgnoreCase) &&
            string.Equals(slot.StoreType, options.DeviceIdentityStoreType, StringComparison.OrdinalIgnoreCase))
        {
            throw new ArgumentException(
                "The device identity private key must use a store separate from the rotating application store.",
                nameof(options));
        }

        m_applicationStorePath = slot.StorePath;
        m_applicationStoreType = slot.StoreType;
        m_applicationCertificateType = slot.CertificateType;
        m_identityStorePath = options.DeviceIdentityStorePath;
        m_identityStoreType = options.DeviceIdentityStoreType;
        m_certificateGroupId = options.CertificateGroupId;
        m_passwordProvider = options.CertificatePasswordProvider;
        m_applicationUri = applicationUri;
        m_context = telemetry.Create();
        // SHA-256 of the UTF-8 scope yields 32 bytes, which Base64 turns into 44 characters; the
        // prefix plus that text forms a stable secret name that holds no raw scope text.
        m_defaultsIdentifier = new SecretIdentifier(
            "ProvisionableDeviceDefaults-" +
            Convert.ToBase64String(
                System.Security.Cryptography.SHA256.HashData(
                    System.Text.Encoding.UTF8.GetBytes(scope))),
            secrets.StoreType);
        m_pendingKeyContext = new PendingCertificateKeyContext(
            new CertificateStoreIdentifier(m_applicationStorePath, m_applicationStoreType),
            m_certificateGroupId,
            m_applicationCertificateType,
            m_passwordProvider,
            telemetry);
    }

    /// <summary>
    /// Takes the device identity from the active certificate if none is retained yet, then saves
    /// the trust list. Both helpers do nothing when their data already exists, so repeated calls
    /// are harmless.
    /// </summary>
    public async ValueTask PreserveDefaultsAsync(CancellationToken cancellationToken = default)
    {
        await m_gate.WaitAsync(cancellationToken).ConfigureAwait(false);
        try
        {
            // Disposed before the gate is released; the helpers add their own references to
            // anything they return.
            using var current = m_certificates.AcquireApplicationCertificateByType(
                ApplicationCertificateType);
            using var identity = await EnsureDeviceIdentityAsync(current, cancellationToken)
                .ConfigureAwait(false);
            await CaptureDefaultTrustListAsync(current, identity, cancellationToken)
                .ConfigureAwait(false);
        }
        finally
        {
            m_gate.Release();
        }
    }

    /// <summary>
    /// Checks that the identity and defaults exist and decode correctly. The results are disposed
    /// at once, because only the exceptions matter.
    /// </summary>
    public async ValueTask VerifyDefaultsAsync(CancellationToken cancellationToken = default)
    {
        await m_gate.WaitAsync(cancellationToken).ConfigureAwait(false);
        try
        {
            // Passing null means an empty identity store throws instead of being filled from the
            // active certificate.
            using var identity = await EnsureDeviceIdentityAsync(null, cancellationToken)
                .ConfigureAwait(false);
            using var defaults = await ReadDefaultTrustListAsync(cancellationToken)
                .ConfigureAwait(false);
        }
        finally
        {
            m_gate.Release();
        }
    }

    /// <summary>
    /// Returns the active application certificate, its issuer chain and the full peer trust list.
    /// It returns null while the device still runs on its original identity.
    /// </summary>
    public async ValueTask<ProvisionableDeviceCredentials> CaptureAsync(
        CancellationToken cancellationToken = default)
    {
        await m_gate.WaitAsync(cancellationToken).ConfigureAwait(false);
        try
        {
            using Certificate identity = await EnsureDeviceIdentityAsync(null, cancellationToken)
                .ConfigureAwait(false);
            using TrustListData defaults = await ReadDefaultTrustListAsync(cancellationToken)
                .ConfigureAwait(false);
            using var current = m_certificates.AcquireApplicationCertificateByType(
                ApplicationCertificateType);
            // The DCA slot must hold a usable private key before its credentials are exported.
            if (current == null || !current.Certificate.HasPrivateKey)
            {
                throw new ServiceResultException(
                    StatusCodes.BadSecurityChecksFailed,
                    "The selected DCA slot has no current private key.");
            }

            // Byte-equal to the retained identity means the device has not been given new
            // credentials yet, so there is nothing to capture.
            if (current.Certificate.RawData.AsSpan().SequenceEqual(identity.RawData.AsSpan()))
            {
                return null;
            }

            ValidateCertificate(current.Certificate);
            // When a software-update policy is configured, it must confirm readiness for this
            // application URI before any export.
            if (m_softwareUpdates != null)
            {
                await m_softwareUpdates
                    .RequireReadyAsync(m_applicationUri, cancellationToken)
                    .ConfigureAwait(false);
            }

            using TrustListData trustList = await m_certificates.ReadTrustListAsync(
                    TrustListIdentifier.Peers,
                    TrustListMasks.All,
                    cancellationToken)
                .ConfigureAwait(false);
            // Each certificate and issuer is copied into a new ByteString, so the result does not
            // share buffers with the certificate objects disposed on return.
            ReadOnlySpan<byte> certificate = current.Certificate.RawData.AsSpan();
            return new ProvisionableDeviceCredentials(
                ByteString.From(ref certificate),
                ArrayOf.ToArrayOf(current.IssuerChain.Select(static issuer =>
                {
                    ReadOnlySpan<byte> bytes = issuer.RawData.AsSpan();
                    return ByteString.From(ref bytes);
                })),
                ToDataType(trustList));
        }
        finally
        {
            m_gate.Release();
        }
    }

    /// <summary>
    /// Installs pushed credentials; a null attempt marks them as not coming from a pull flow.
    /// </summary>
    public async ValueTask InstallAsync(
        ProvisionableDeviceCredentials credentials,
        CancellationToken cancellationToken = default)
    {
        await InstallAsync(credentials, attemptId: null, cancellationToken).ConfigureAwait(false);
    }

    public async ValueTask InstallForPullAsync(
        Guid attemptId,
        ProvisionableDeviceCredentials credentials,
        CancellationToken cancellationToken = default)
    {
        // An empty Guid is refused, because the attempt identifies which retained pull signing key
        // applies.
        if (attemptId == Guid.Empty)
        {
            throw new ArgumentException("A pull attempt is required.", nameof(attemptId));
        }

        await InstallAsync(credentials, attemptId, cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Copies every byte buffer before waiting on the gate, so a caller that changes its arrays
    /// during the wait cannot alter what gets installed. The copy is then passed to
    /// InstallCoreAsync under the gate.
    /// </summary>
    private async ValueTask InstallAsync(
        ProvisionableDeviceCredentials credentials,
        Guid? attemptId,
        CancellationToken cancellationToken)
    {
        if (credentials == null)
        {
            throw new ArgumentNullException(nameof(credentials));
        }

        // A missing trust list is rejected early, before any copying or locking.
        if (credentials.TrustList == null)
        {
            throw new ServiceResultException(StatusCodes.BadSecurityChecksFailed);
        }

        var trustList = credentials.TrustList;
        var snapshot = new ProvisionableDeviceCredentials(
            CopyByteString(credentials.Certificate),
            CopyByteStrings(credentials.IssuerCertificates),
            new TrustListDataType
            {
                SpecifiedLists = trustList.SpecifiedLists,
                TrustedCertificates = CopyByteStrings(trustList.TrustedCertificates),
                TrustedCrls = CopyByteStrings(trustList.TrustedCrls),
                IssuerCertificates = CopyByteStrings(trustList.IssuerCertificates),
                IssuerCrls = CopyByteStrings(trustList.IssuerCrls)
            });
        await m_gate.WaitAsync(cancellationToken).ConfigureAwait(false);
        try
        {
            await InstallCoreAsync(snapshot, attemptId, cancellationToken).ConfigureAwait(false);
        }
        finally
        {
            m_gate.Release();
        }
    }

    /// <summary>
    /// Confirms that the pull-key provider still holds the private key for this certificate and
    /// attempt. The combined certificate is built only to prove that and is disposed at once. This
    /// runs without the gate.
    /// </summary>
    public async ValueTask RequirePullKeyAsync(
        Guid attemptId,
        ByteString certificate,
        CancellationToken cancellationToken = default)
    {
        if (attemptId == Guid.Empty)
        {
            throw new ArgumentException("A pull attempt is required.", nameof(attemptId));
        }

        // The input is copied before decoding, so later changes to the caller's buffer cannot
        // affect the check.
        certificate = CopyByteString(certificate);
        using var decoded = Certificate.FromRawData(certificate);
        ValidateCertificate(decoded);
        using Certificate pendingKey = await CreatePullCertificateWithPrivateKeyAsync(
                attemptId,
                decoded,
                cancellationToken)
            .ConfigureAwait(false);
    }

    /// <summary>
    /// Gets the retained signing key for the attempt and joins it with the certificate. It throws
    /// if the provider is missing or if the key is absent, public-only or from a different key
    /// pair.
    /// </summary>
    private async ValueTask<Certificate> CreatePullCertificateWithPrivateKeyAsync(
        Guid attemptId,
        Certificate certificate,
        CancellationToken ct)
    {
        // Without a provider the key cannot be recovered, so the operation is reported as
        // unsupported rather than as a failed check.
        IProvisionableDevicePullKeyProvider provider = m_pullKeys ??
            throw new ServiceResultException(
                StatusCodes.BadNotSupported,
                "The retained pull signing key cannot be recovered.");
        ReadOnlySpan<byte> rawData = certificate.RawData.AsSpan();
        using Certificate pendingKey = await provider.GetSigningKeyAsync(
                attemptId,
                ByteString.From(ref rawData),
                ct)
            .ConfigureAwait(false);
        if (pendingKey == null ||
            !pendingKey.HasPrivateKey ||
            !X509Utils.VerifyKeyPair(certificate, pendingKey))
        {
            throw new ServiceResultException(
                StatusCodes.BadSecurityChecksFailed,
                "The retained pull signing key does not match.");
        }

        return DefaultCertificateFactory.Instance.CreateWithPrivateKey(
            certificate,
            pendingKey);
    }

    /// <summary>
    /// Checks after a pull install that the active certificate is exactly the one in the receipt
    /// and that the application store can reload its matching private key.
    /// </summary>
    public async ValueTask VerifyInstalledPullKeyAsync(
        ByteString certificate,
        CancellationToken cancellationToken = default)
    {
        if (certificate.IsEmpty)
        {
            throw new ArgumentException("The installed certificate is required.", nameof(certificate));
        }

        // Copied before the gate wait, so the compared bytes cannot change while waiting.
        ReadOnlySpan<byte> bytes = certificate.Span;
        certificate = ByteString.From(ref bytes);
        await m_gate.WaitAsync(cancellationToken).ConfigureAwait(false);
        try
        {
            using var expected = Certificate.FromRawData(certificate);
            using var current = m_certificates.AcquireApplicationCertificateByType(
                ApplicationCertificateType);
            // Byte equality, not thumbprint, is required, so any other certificate in the slot
            // fails.
            if (current == null ||
                !current.Certificate.HasPrivateKey ||
                !current.Certificate.RawData.AsSpan().SequenceEqual(certificate.Span))
            {
                throw new ServiceResultException(
                    StatusCodes.BadSecurityChecksFailed,
                    "The active DCA certificate differs from the pull receipt.");
            }

            using var applicationStore = OpenStore(
                ApplicationStorePath,
                ApplicationStoreType,
                false);
            // The password array is zeroed in the finally block, so it does not stay in memory
            // after the check.
            char[] applicationPassword = PasswordFor(
                ApplicationCertificateIdentifier);
            try
            {
                await RequireStoredApplicationKeyAsync(
                    applicationStore,
                    expected,
                    applicationPassword,
                    cancellationToken).ConfigureAwait(false);
            }
            finally
            {
                if (applicationPassword != null)
                {
                    Array.Clear(applicationPassword);
                }
            }
        }
        finally
        {
            m_gate.Release();
        }
    }

    /// <summary>
    /// Returns a fresh copy of the bytes. A null ByteString stays null, so "absent" and "empty"
    /// remain different.
    /// </summary>
    private static ByteString CopyByteString(ByteString value)
    {
        if (value.IsNull)
        {
            return default;
        }

        ReadOnlySpan<byte> bytes = value.Span;
        return ByteString.From(ref bytes);
    }

    /// <summary>
    /// Copies the array and each element. A null array stays null, while an empty one becomes a new
    /// empty array.
    /// </summary>
    private static ArrayOf<ByteString> CopyByteStrings(ArrayOf<ByteString> values)
    {
        if (values.IsNull)
        {
            return default;
        }

        var copy = new ByteString[values.Count];
        for (int i = 0; i < values.Count; i++)
        {
            copy[i] = CopyByteString(values[i]);
        }

        return copy;
    }

    /// <summary>
    /// Puts the device back on its retained identity. The order is: write the saved peer trust
    /// list, make sure the identity with its key is in the application store, point the application
    /// certificate at it, activate it, delete the replaced certificate, and finally drop pending
    /// keys. Activation comes before deletion, so the active certificate is never one that was just
    /// removed.
    /// </summary>
    public async ValueTask ResetToServerDefaultsAsync(
        CancellationToken cancellationToken = default)
    {
        await m_gate.WaitAsync(cancellationToken).ConfigureAwait(false);
        try
        {
            // Taken before the change, so its thumbprint can identify the certificate to delete
            // afterwards.
            using var current = m_certificates.AcquireApplicationCertificateByType(
                ApplicationCertificateType);
            using Certificate identity = await EnsureDeviceIdentityAsync(null, cancellationToken)
                .ConfigureAwait(false);
            using TrustListData defaults =
                await ReadDefaultTrustListAsync(cancellationToken).ConfigureAwait(false);
            await m_certificates.WriteTrustListAsync(
                    TrustListIdentifier.Peers,
                    defaults,
                    TrustListMasks.All,
                    cancellationToken)
                .ConfigureAwait(false);
            using (ICertificateStore applicationStore = OpenStore(
                       ApplicationStorePath,
                       ApplicationStoreType,
                       false))
            using (CertificateCollection issuerChain = defaults.IssuerCertificates.AddRef())
            {
                await EnsureCertificateStoredAsync(
                    applicationStore,
                    identity,
                    PasswordFor(ApplicationCertificateIdentifier),
                    cancellationToken).ConfigureAwait(false);
                await m_certificates.UpdateApplicationCertificateAsync(
                        ApplicationCertificateType,
                        identity,
                        issuerChain,
                        cancellationToken)
                    .ConfigureAwait(false);
                await m_activator.ActivateAsync(
                        ApplicationCertificateType,
                        identity.Thumbprint,
                        cancellationToken)
                    .ConfigureAwait(false);
                // Deletes only when a different certificate was active. If the device already ran
                // on its identity, the thumbprints match and the identity is kept.
                if (current != null &&
                    !string.Equals(
                        current.Certificate.Thumbprint,
                        identity.Thumbprint,
                        StringComparison.OrdinalIgnoreCase))
                {
                    await applicationStore.DeleteAsync(
                            current.Certificate.Thumbprint,
                            cancellationToken)
                        .ConfigureAwait(false);
                }

                // Any half-finished certificate request is dropped, so its signing key cannot be
                // claimed after the reset.
                await m_pendingKeys.RemoveAsync(m_pendingKeyContext, cancellationToken)
                    .ConfigureAwait(false);
            }
        }
        finally
        {
            m_gate.Release();
        }
    }

    public void Dispose()
    {
        m_gate.Dispose();
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Returns the one retained identity with its private key, and creates it from the active
    /// certificate when the identity store is empty. More than one entry is a configuration error,
    /// and a single entry for another URI or certificate type fails the security check.
    /// </summary>
    private async ValueTask<Certificate> EnsureDeviceIdentityAsync(
        CertificateEntry current,
        CancellationToken ct)
    {
        using ICertificateStore identityStore = OpenStore(
            m_identityStorePath,
            m_identityStoreType,
            false);
        using CertificateCollection identities = await identityStore
            .EnumerateAsync(ct)
            .ConfigureAwait(false);
        // For example, if the store holds one certificate for another application URI, matching is
        // empty and Count is 1, so the mismatch exception below is thrown.
        var matching = identities.Where(MatchesApplication).ToArray();
        if (identities.Count > 1 || matching.Length > 1)
        {
            throw new ServiceResultException(
                StatusCodes.BadConfigurationError,
                "The immutable device identity store must contain only one matching certificate.");
        }

        // Exactly one entry that matches: load or reuse its private key.
        if (matching.Length == 1)
        {
            return await LoadDeviceIdentityPrivateKeyAsync(
                identityStore,
                matching[0],
                ct).ConfigureAwait(false);
        }

        if (identities.Count != 0)
        {
            throw new ServiceResultException(
                StatusCodes.BadSecurityChecksFailed,
                "The immutable device identity store contains a certificate that does not match this device.");
        }

        // Only a key-bearing active certificate that matches this application's type and URI may
        // become the identity. With a null current, as passed by Verify, Capture and Reset, an
        // empty store always fails here.
        if (current == null ||
            !current.Certificate.HasPrivateKey ||
            !IsDeviceIdentity(current.Certificate))
        {
            throw new ServiceResultException(
                StatusCodes.BadInvalidState,
                "The original device identity and private key are not available to retain.");
        }

        char[] password = PasswordFor(IdentityCertificateIdentifier);
        await EnsureCertificateStoredAsync(
            identityStore,
            current.Certificate,
            password,
            ct).ConfigureAwait(false);
        // The caller disposes the result, so an extra reference is returned while the
        // CertificateEntry keeps its own.
        return current.Certificate.AddRef();
    }

    /// <summary>
    /// Saves the peer trust list once. An existing secret is only decoded to prove it belongs to
    /// this scope, and is never overwritten.
    /// </summary>
    private async ValueTask CaptureDefaultTrustListAsync(
        CertificateEntry current,
        Certificate identity,
        CancellationToken ct)
    {
        using ISecret existing = await m_secrets.GetAsync(m_defaultsIdentifier, ct)
            .ConfigureAwait(false);
        if (existing != null)
        {
            using TrustListData ignored = DecodeTrustList(existing.Bytes);
            return;
        }

        // A fresh capture is allowed only while the active certificate is still the identity, so
        // defaults taken after new credentials arrived are never recorded as original.
        if (current == null ||
            !current.Certificate.RawData.AsSpan().SequenceEqual(identity.RawData.AsSpan()))
        {
            throw new ServiceResultException(
                StatusCodes.BadInvalidState,
                "Original trust defaults cannot be captured after the device identity has been replaced.");
        }

        using TrustListData trustList = await m_certificates.ReadTrustListAsync(
                TrustListIdentifier.Peers,
                TrustListMasks.All,
                ct)
            .ConfigureAwait(false);
        byte[] encoded = EncodeTrustList(trustList);
        await m_secrets.SetAsync(m_defaultsIdentifier, encoded, ct).ConfigureAwait(false);
    }

    /// <summary>
    /// Throws BadInvalidState when nothing was captured. Otherwise it decodes and checks the saved
    /// list, and the caller owns the returned data.
    /// </summary>
    private async ValueTask<TrustListData> ReadDefaultTrustListAsync(CancellationToken ct)
    {
        using ISecret defaults = await m_secrets.GetAsync(m_defaultsIdentifier, ct)
            .ConfigureAwait(false);
        if (defaults == null)
        {
            throw new ServiceResultException(
                StatusCodes.BadInvalidState,
                "The original device trust list has not been captured.");
        }

        return DecodeTrustList(defaults.Bytes);
    }

    /// <summary>
    /// Builds a certificate with a private key for an incoming certificate. The first choice is a
    /// pending signing key that matches; the fallbacks are the active key and then the identity
    /// key. The second tuple item is the claimed pending key, returned with an extra reference that
    /// the caller owns; it is null when an existing key was used.
    /// </summary>
    private async ValueTask<(Certificate Certificate, Certificate PendingKey)>
        CreateCertificateWithPrivateKeyAsync(
            Certificate certificate,
            CertificateEntry current,
            Certificate identity,
            CancellationToken ct)
    {
        // Peeking first means a certificate without a pending key never removes anything from the
        // store.
        if (m_pendingKeys is not IPeekablePendingCertificateKeyStore peekableStore)
        {
            throw new ServiceResultException(
                StatusCodes.BadNotSupported,
                "Device certificate installation requires non-consuming pending-key matching.");
        }

        using Certificate peekedKey = await peekableStore
            .TryPeekMatchingAsync(m_pendingKeyContext, certificate, ct)
            .ConfigureAwait(false);
        if (peekedKey != null)
        {
            if (m_pendingKeys is not IMatchingPendingCertificateKeyStore matchingStore)
            {
                throw new ServiceResultException(
                    StatusCodes.BadNotSupported,
                    "The pending-key store cannot atomically claim a matching signing key.");
            }

            using Certificate pendingKey = await matchingStore
                .TryTakeMatchingAsync(m_pendingKeyContext, certificate, ct)
                .ConfigureAwait(false);
            // The peek succeeded but the take returned nothing, so the key was claimed or changed
            // in between; this is reported as a state conflict.
            if (pendingKey == null)
            {
                throw new ServiceResultException(
                    StatusCodes.BadInvalidState,
                    "The pending signing key changed before it could be claimed.");
            }

            try
            {
                if (!X509Utils.VerifyKeyPair(certificate, pendingKey))
                {
                    throw new ServiceResultException(
                        StatusCodes.BadSecurityChecksFailed,
                        "The claimed pending signing key does not match the application certificate.");
                }

                return (
                    DefaultCertificateFactory.Instance.CreateWithPrivateKey(
                        certificate,
                        pendingKey),
                    pendingKey.AddRef());
            }
            catch (Exception exception)
            {
                await RestorePendingKeyAsync(pendingKey, exception).ConfigureAwait(false);
                throw;
            }
        }

        // Tries the active slot key first and then the retained identity key; the first one whose
        // key pair matches the certificate is used.
        Certificate existingKey = current?.Certificate.HasPrivateKey == true &&
            X509Utils.VerifyKeyPair(certificate, current.Certificate) ? current.Certificate :
            identity.HasPrivateKey && X509Utils.VerifyKeyPair(certificate, identity)
                ? identity
                : null;
        if (existingKey == null)
        {
            throw new ServiceResultException(
                StatusCodes.BadSecurityChecksFailed,
                "The device certificate matches neither the retained identity nor a pending signing key.");
        }

        return (
            DefaultCertificateFactory.Instance.CreateWithPrivateKey(
                certificate,
                existingKey),
            null);
    }

    /// <summary>
    /// Puts a claimed key back after a failed install. If that succeeds, the caller rethrows the
    /// original error; if it fails, both errors are raised together.
    /// </summary>
    private async ValueTask RestorePendingKeyAsync(
        Certificate pendingKey,
        Exception installationError)
    {
        try
        {
            if (m_pendingKeys is not IMatchingPendingCertificateKeyStore matchingStore)
            {
                throw new InvalidOperationException(
                    "The pending-key store does not support restoration of a claimed signing key.");
            }

            // Uses CancellationToken.None, so cancelling the install cannot also stop the key from
            // being put back.
            if (!await matchingStore
                .TryRestoreAsync(
                    m_pendingKeyContext,
                    pendingKey,
                    CancellationToken.None)
                .ConfigureAwait(false))
            {
                throw new InvalidOperationException(
                    "The pending signing key could not be restored because its scope is no longer empty.");
            }
        }
        catch (Exception restoreError)
        {
            throw new AggregateException(
                "Device certificate installation failed and its pending signing key could not be restored.",
                installationError,
                restoreError);
        }
    }

    /// <summary>
    /// Same checks as MatchesApplication, but each failure is reported with its own status code.
    /// </summary>
    private void ValidateCertificate(Certificate certificate)
    {
        if (!CertificateIdentifier.ValidateCertificateType(
                certificate,
                ApplicationCertificateType))
        {
            throw new ServiceResultException(
                StatusCodes.BadCertificateUseNotAllowed,
                "The application certificate does not match the configured OPC UA certificate type.");
        }

        if (!X509Utils.GetApplicationUrisFromCertificate(certificate)
                .Contains(m_applicationUri))
        {
            throw new ServiceResultException(
                StatusCodes.BadCertificateUriInvalid,
                "The application certificate does not match the configured application URI.");
        }
    }

    private bool IsDeviceIdentity(Certificate certificate)
    {
        return certificate.HasPrivateKey && MatchesApplication(certificate);
    }

    /// <summary>
    /// Reuses the certificate from the listing if it already has a key. Otherwise it loads the key
    /// with the identity store password and checks that the key pair matches and that the result
    /// still matches this application.
    /// </summary>
    private async ValueTask<Certificate> LoadDeviceIdentityPrivateKeyAsync(
        ICertificateStore identityStore,
        Certificate identity,
        CancellationToken ct)
    {
        if (identity.HasPrivateKey)
        {
            return identity.AddRef();
        }

        using Certificate loaded = await identityStore.LoadPrivateKeyAsync(
                identity.Thumbprint,
                subject: null,
                m_applicationUri,
                ApplicationCertificateType,
                PasswordFor(IdentityCertificateIdentifier),
                ct)
            .ConfigureAwait(false);
        if (loaded == null ||
            !loaded.HasPrivateKey ||
            !X509Utils.VerifyKeyPair(identity, loaded) ||
            !IsDeviceIdentity(loaded))
        {
            throw new ServiceResultException(
                StatusCodes.BadSecurityChecksFailed,
                "The immutable device identity private key could not be loaded or verified.");
        }

        return loaded.AddRef();
    }

    /// <summary>
    /// True only when the certificate fits the configured certificate type and one of its
    /// application URIs equals m_applicationUri exactly.
    /// </summary>
    private bool MatchesApplication(Certificate certificate)
    {
        return CertificateIdentifier.ValidateCertificateType(
                certificate,
                ApplicationCertificateType) &&
            X509Utils.GetApplicationUrisFromCertificate(certificate)
                .Contains(m_applicationUri);
    }

    /// <summary>
    /// SpecifiedLists must equal All exactly; a partial mask such as trusted certificates only is
    /// rejected.
    /// </summary>
    private static void ValidateTrustList(TrustListDataType trustList)
    {
        if (trustList == null || trustList.SpecifiedLists != (uint)TrustListMasks.All)
        {
            throw new ServiceResultException(
                StatusCodes.BadSecurityChecksFailed,
                "Device installation requires a complete trust list.");
        }
    }

    /// <summary>
    /// Turns the encoded lists into objects; if decoding fails partway, the partly built result is
    /// disposed before rethrowing.
    /// </summary>
    private static TrustListData CreateTrustList(TrustListDataType trustList)
    {
        var result = new TrustListData();
        try
        {
            result.TrustedCertificates = DecodeCertificates(trustList.TrustedCertificates);
            result.IssuerCertificates = DecodeCertificates(trustList.IssuerCertificates);
            result.TrustedCrls = DecodeCrls(trustList.TrustedCrls);
            result.IssuerCrls = DecodeCrls(trustList.IssuerCrls);
            return result;
        }
        catch
        {
            result.Dispose();
            throw;
        }
    }

    /// <summary>
    /// Decodes each entry in order; if any entry fails, the collection is disposed and the
    /// exception propagates.
    /// </summary>
    private static CertificateCollection DecodeCertificates(
        ArrayOf<ByteString> encoded)
    {
        var result = new CertificateCollection();
        try
        {
            foreach (ByteString raw in encoded)
            {
                var rawValue = raw;
                using var certificate = Certificate.FromRawData(rawValue);
                result.Add(certificate);
            }

            return result;
        }
        catch
        {
            result.Dispose();
            throw;
        }
    }

    private static X509CRLCollection DecodeCrls(ArrayOf<ByteString> encoded)
    {
        var result = new X509CRLCollection();
        foreach (ByteString raw in encoded)
        {
            result.Add(new X509CRL(raw.ToArray()));
        }

        return result;
    }

    /// <summary>
    /// Writes the saved layout: format number 2, then the application URI, store types and paths,
    /// group and certificate type, then the trust list. The decoder checks these fields in exactly
    /// this order.
    /// </summary>
    private byte[] EncodeTrustList(TrustListData trustList)
    {
        using var output = new MemoryStream();
        using (var encoder = new BinaryEncoder(output, m_context, leaveOpen: true))
        {
            // Format number; DecodeTrustList rejects any other value.
            encoder.WriteUInt32(null, 2);
            encoder.WriteString(null, m_applicationUri);
            encoder.WriteString(null, m_applicationStoreType);
            encoder.WriteString(null, m_applicationStorePath);
            encoder.WriteString(null, m_identityStoreType);
            encoder.WriteString(null, m_identityStorePath);
            encoder.WriteNodeId(null, m_certificateGroupId);
            encoder.WriteNodeId(null, m_applicationCertificateType);
            encoder.WriteEncodeable(null, ToDataType(trustList));
        }

        // The limit applies to the full encoding, header included.
        if (output.Length > kMaximumTrustListSize)
        {
            throw new ServiceResultException(StatusCodes.BadEncodingLimitsExceeded);
        }

        return output.ToArray();
    }

    /// <summary>
    /// Rejects oversized input, a different format number, data for another scope and extra bytes
    /// after the trust list, then requires a complete trust list.
    /// </summary>
    private TrustListData DecodeTrustList(ReadOnlySpan<byte> bytes)
    {
        if (bytes.Length > kMaximumTrustListSize)
        {
            throw new ServiceResultException(StatusCodes.BadEncodingLimitsExceeded);
        }

        using var input = new MemoryStream(bytes.ToArray(), writable: false);
        using var decoder = new BinaryDecoder(input, m_context, leaveOpen: false);
        if (decoder.ReadUInt32(null) != 2)
        {
            throw new InvalidDataException("The saved device trust-list version is invalid.");
        }

        // The header fields are read in the order they were written; the first mismatch stops
        // reading, and any store, URI or type difference refuses the saved data.
        if (decoder.ReadString(null) != m_applicationUri ||
            decoder.ReadString(null) != m_applicationStoreType ||
            decoder.ReadString(null) != m_applicationStorePath ||
            decoder.ReadString(null) != m_identityStoreType ||
            decoder.ReadString(null) != m_identityStorePath ||
            decoder.ReadNodeId(null) != m_certificateGroupId ||
            decoder.ReadNodeId(null) != m_applicationCertificateType)
        {
            throw new InvalidDataException("The saved device trust list belongs to another device scope.");
        }

        var trustList = decoder.ReadEncodeable<TrustListDataType>(null);
        // Any bytes left after the trust list mean the data is not a pure encoding, so it is
        // refused.
        if (decoder.Position != input.Length)
        {
            throw new InvalidDataException("The saved device trust list contains trailing data.");
        }

        ValidateTrustList(trustList);
        return CreateTrustList(trustList);
    }

    /// <summary>
    /// Always marks the result as complete, so a list encoded here passes ValidateTrustList when
    /// decoded.
    /// </summary>
    private static TrustListDataType ToDataType(TrustListData trustList)
    {
        return new TrustListDataType
        {
            SpecifiedLists = (uint)TrustListMasks.All,
            TrustedCertificates = ArrayOf.ToArrayOf(trustList.TrustedCertificates
                .Select(static certificate => certificate.RawData.ToByteString())),
            IssuerCertificates = ArrayOf.ToArrayOf(trustList.IssuerCertificates
                .Select(static certificate => certificate.RawData.ToByteString())),
            TrustedCrls = ArrayOf.ToArrayOf(trustList.TrustedCrls
                .Select(static crl => crl.RawData.ToByteString())),
            IssuerCrls = ArrayOf.ToArrayOf(trustList.IssuerCrls
                .Select(static crl => crl.RawData.ToByteString()))
        };
    }

    private ICertificateStore OpenStore(string path, string type, bool noPrivateKeys)
    {
        return m_stores.OpenCertificateStore(path, type, noPrivateKeys);
    }

    /// <summary>
    /// Reloads the key from the store by thumbprint. It fails unless the store can reload keys and
    /// the loaded certificate is byte-identical to the expected one and has the matching private
    /// key.
    /// </summary>
    private async ValueTask RequireStoredApplicationKeyAsync(
        ICertificateStore store,
        Certificate expected,
        char[] password,
        CancellationToken ct)
    {
        if (!store.SupportsLoadPrivateKey)
        {
            throw new ServiceResultException(
                StatusCodes.BadNotSupported,
                "The application store cannot reload private keys.");
        }

        using Certificate loaded = await store.LoadPrivateKeyAsync(
                expected.Thumbprint,
                subject: null,
                m_applicationUri,
                ApplicationCertificateType,
                password,
                ct)
            .ConfigureAwait(false);
        if (loaded == null ||
            !loaded.HasPrivateKey ||
            !loaded.RawData.AsSpan().SequenceEqual(expected.RawData.AsSpan()) ||
            !X509Utils.VerifyKeyPair(expected, loaded))
        {
            throw new ServiceResultException(
                StatusCodes.BadSecurityChecksFailed,
                "The application store did not retain the key.");
        }
    }

    /// <summary>
    /// Does nothing when an entry with this thumbprint already has a private key. Public-only
    /// entries are deleted first, so the add leaves a key-bearing copy.
    /// </summary>
    private static async Task EnsureCertificateStoredAsync(
        ICertificateStore store,
        Certificate certificate,
        char[] password,
        CancellationToken ct)
    {
        using CertificateCollection existing = await store
            .FindByThumbprintAsync(certificate.Thumbprint, ct)
            .ConfigureAwait(false);
        if (existing.Any(static item => item.HasPrivateKey))
        {
            return;
        }

        if (existing.Count > 0)
        {
            await store.DeleteAsync(certificate.Thumbprint, ct).ConfigureAwait(false);
        }

        await store.AddAsync(certificate, password, ct).ConfigureAwait(false);
    }

    /// <summary>
    /// Returns null when no password provider is configured.
    /// </summary>
    private char[] PasswordFor(CertificateIdentifier identifier)
    {
        return m_passwordProvider?.GetPassword(identifier);
    }

    /// <summary>
    /// A new identifier is created on each access, so callers cannot change shared state through
    /// it.
    /// </summary>
    private CertificateIdentifier ApplicationCertificateIdentifier => new()
    {
        StorePath = m_applicationStorePath,
        StoreType = m_applicationStoreType,
        CertificateType = m_applicationCertificateType
    };

    /// <summary>
    /// Uses the identity store, with the same certificate type as the application slot.
    /// </summary>
    private CertificateIdentifier IdentityCertificateIdentifier => new()
    {
        StorePath = m_identityStorePath,
        StoreType = m_identityStoreType,
        CertificateType = m_applicationCertificateType
    };

    private NodeId ApplicationCertificateType => m_applicationCertificateType;
    private string ApplicationStorePath => m_applicationStorePath;
    private string ApplicationStoreType => m_applicationStoreType;
}
