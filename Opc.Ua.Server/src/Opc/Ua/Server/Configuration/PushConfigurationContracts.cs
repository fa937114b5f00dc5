using System;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua.Server
{
    /// <summary>
    /// An application whose configuration a server manages through an ApplicationConfiguration
    /// node: it receives the committed certificate and trust-list changes.
    /// </summary>
    public interface IApplicationConfigurationPushTarget
    {
        /// <summary>The configuration of the managed application (with its certificate manager).</summary>
        ApplicationConfiguration Configuration { get; }

        /// <summary>The endpoints of the managed application.</summary>
        ArrayOf<EndpointDescription> Endpoints { get; }

        /// <summary>The security policies of the managed application, or null.</summary>
        ISecurityPolicyRegistry? SecurityPolicies { get; }

        /// <summary>Applies the committed certificates of the groups; the rotations name the replaced ones.</summary>
        ValueTask ApplyCertificateChangesAsync(
            ArrayOf<NodeId> certificateGroups,
            ArrayOf<ApplicationCertificateRotation> rotations,
            CancellationToken cancellationToken);

        /// <summary>Applies the committed trust-list changes.</summary>
        ValueTask ApplyTrustListChangesAsync(
            ArrayOf<TrustListChangeEffect> effects,
            CancellationToken cancellationToken);
    }

    /// <summary>
    /// An extra authorization of push-configuration calls; it throws when the caller is refused.
    /// </summary>
    public interface IPushConfigurationAuthorization
    {
        /// <summary>Throws a <see cref="ServiceResultException"/> when the caller may not push.</summary>
        ValueTask AuthorizeAsync(ISystemContext context, CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// Told when ApplyChanges has committed a push-configuration transaction.
    /// </summary>
    public interface IPushConfigurationCompletion
    {
        /// <summary>Records that the pushed configuration was applied.</summary>
        ValueTask CompleteAsync(ISystemContext context, CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// Runs the operations of a managed application one after another, under the checks of its
    /// owner.
    /// </summary>
    public interface IApplicationConfigurationPushOperations
    {
        /// <summary>Runs an operation with a result.</summary>
        ValueTask<T> ExecuteAsync<T>(Func<ValueTask<T>> operation, CancellationToken cancellationToken = default);

        /// <summary>Runs an operation.</summary>
        ValueTask ExecuteAsync(Func<ValueTask> operation, CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// Resets the security configuration of the server to its defaults
    /// (ResetToServerDefaults).
    /// </summary>
    public interface IServerConfigurationResetProvider
    {
        /// <summary>Resets the security configuration.</summary>
        ValueTask ResetToServerDefaultsAsync(CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// Makes a certificate that is in the application store the one the server uses.
    /// </summary>
    public interface IServerApplicationCertificateActivator
    {
        /// <summary>Activates the certificate with the thumbprint for the certificate type.</summary>
        ValueTask ActivateAsync(NodeId certificateType, string thumbprint, CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// What one pending private key belongs to: the application store, the certificate group and
    /// type, and the password protecting it.
    /// </summary>
    public sealed record PendingCertificateKeyContext(
        CertificateStoreIdentifier Store,
        NodeId CertificateGroupId,
        NodeId CertificateTypeId,
        ICertificatePasswordProvider? PasswordProvider,
        ITelemetryContext Telemetry);

    /// <summary>
    /// Keeps the private key generated for a signing request until the signed certificate is
    /// pushed; one key per group and certificate type.
    /// </summary>
    public interface IPendingCertificateKeyStore
    {
        /// <summary>Keeps the key (a certificate with its private key), replacing an earlier one.</summary>
        ValueTask SaveAsync(PendingCertificateKeyContext context, Certificate key, CancellationToken cancellationToken = default);

        /// <summary>Drops the pending key, if any.</summary>
        ValueTask RemoveAsync(PendingCertificateKeyContext context, CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// A pending-key store that can look for the key of a certificate without taking it.
    /// </summary>
    public interface IPeekablePendingCertificateKeyStore : IPendingCertificateKeyStore
    {
        /// <summary>The pending key whose public key is the certificate's, or null.</summary>
        ValueTask<Certificate?> TryPeekMatchingAsync(PendingCertificateKeyContext context, Certificate certificate, CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// A pending-key store that can claim the key of a certificate and put a claimed key back.
    /// </summary>
    public interface IMatchingPendingCertificateKeyStore : IPendingCertificateKeyStore
    {
        /// <summary>Takes the pending key whose public key is the certificate's, or null.</summary>
        ValueTask<Certificate?> TryTakeMatchingAsync(PendingCertificateKeyContext context, Certificate certificate, CancellationToken cancellationToken = default);

        /// <summary>Puts a claimed key back; false when another key is pending meanwhile.</summary>
        ValueTask<bool> TryRestoreAsync(PendingCertificateKeyContext context, Certificate key, CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// Generates the key pair and the signing request of CreateSigningRequest.
    /// </summary>
    public interface IPushCertificateKeyGenerator
    {
        /// <summary>
        /// A new key pair (as a self-signed holder certificate with its private key) and the
        /// PKCS#10 request for it.
        /// </summary>
        (Certificate Key, byte[] Request) CreateSigningRequest(
            NodeId certificateType,
            string subjectName,
            string applicationUri,
            ArrayOf<string> domainNames,
            ByteString nonce);
    }

    /// <summary>
    /// The content of the configuration file of an application (ApplicationConfigurationFile).
    /// </summary>
    public interface IApplicationConfigurationFileProvider
    {
        /// <summary>The version of the current content.</summary>
        uint CurrentVersion { get; }

        /// <summary>When the content was last updated.</summary>
        DateTime LastUpdateTime { get; }

        /// <summary>The current content (an encoded ApplicationConfigurationDataType).</summary>
        ValueTask<ByteString> ReadAsync(CancellationToken cancellationToken = default);

        /// <summary>Applies new content and returns its version.</summary>
        ValueTask<uint> UpdateAsync(ByteString content, CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// Applies committed trust-list changes to the platform (the validator, caches).
    /// </summary>
    public interface IPushConfigurationTrustListEffectHandler
    {
        /// <summary>Applies one committed change.</summary>
        ValueTask ApplyAsync(TrustListChangeEffect effect, CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// What the push-configuration handlers need from their engine.
    /// </summary>
    public interface IServerPushContext
    {
        /// <summary>How long a deferred ApplyChanges waits before it runs.</summary>
        TimeSpan ApplyChangesGracePeriod { get; set; }

        /// <summary>Throws when the caller may not push.</summary>
        void AuthorizePush(ISystemContext context, bool requireEncryptedChannel);

        /// <summary>Throws when the caller may not change the configuration.</summary>
        ValueTask AuthorizePushMutationAsync(ISystemContext context, bool requireEncryptedChannel, CancellationToken cancellationToken);

        /// <summary>Remembers the certificate an update replaces until the update is applied.</summary>
        void RegisterPendingRotation(NodeId certificateType, Certificate oldCertificateWithKey);
    }

    /// <summary>
    /// A certificate the application used before an update replaced it.
    /// </summary>
    public sealed record ApplicationCertificateRotation(NodeId CertificateType, ByteString OldCertificate);

    /// <summary>
    /// A committed change of a trust list: the lists that changed and the stores behind them.
    /// </summary>
    public sealed record TrustListChangeEffect(
        NodeId TrustListId,
        TrustListMasks Masks,
        CertificateStoreIdentifier TrustedStore,
        CertificateStoreIdentifier IssuerStore);

    /// <summary>
    /// A certificate replaced by an update that is not applied yet; kept so the application can
    /// finish the sessions that use it.
    /// </summary>
    public sealed record PendingCertificateRotation(NodeId CertificateType, Certificate? OldCertificate);

    /// <summary>
    /// The arguments of the push binding of one managed application.
    /// </summary>
    public sealed record ManagedApplicationPushRegistration(
        IApplicationConfigurationPushTarget Target,
        IPushConfigurationAuthorization? Authorization = null,
        IPendingCertificateKeyStore? PendingKeyStore = null,
        IPushCertificateKeyGenerator? KeyGenerator = null,
        IApplicationConfigurationFileProvider? ConfigurationFileProvider = null);

    /// <summary>
    /// A certificate group of the pushed configuration: its certificate types and slots and the
    /// stores of its trust list.
    /// </summary>
    public sealed class ServerCertificateGroup
    {
        /// <summary>The id of the group node.</summary>
        public NodeId NodeId { get; set; }

        /// <summary>The browse name of the group (DefaultApplicationGroup, ...).</summary>
        public string BrowseName { get; set; } = string.Empty;

        /// <summary>The certificate types of the group.</summary>
        public ArrayOf<NodeId> CertificateTypes { get; set; }

        /// <summary>The application certificate slots of the group.</summary>
        public ArrayOf<CertificateIdentifier> ApplicationCertificates { get; set; }

        /// <summary>The store of the issuer certificates.</summary>
        public CertificateStoreIdentifier IssuerStore { get; set; } = new();

        /// <summary>The store of the trusted certificates.</summary>
        public CertificateStoreIdentifier TrustedStore { get; set; } = new();

        /// <summary>The group node, once configured.</summary>
        public CertificateGroupState? Node { get; set; }

        /// <summary>The id of the trust list node of the group.</summary>
        public NodeId TrustListId { get; set; }
    }

    /// <summary>
    /// The options of the server push configuration.
    /// </summary>
    public sealed class ServerConfigurationOptions
    {
        /// <summary>An extra authorization of the push calls.</summary>
        public IPushConfigurationAuthorization? PushAuthorization { get; set; }

        /// <summary>The provider of the configuration file; without one there is none.</summary>
        public IApplicationConfigurationFileProvider? ConfigurationFileProvider { get; set; }

        /// <summary>How long (ms) an open configuration file handle may stay idle.</summary>
        public uint ConfigurationFileActivityTimeout { get; set; } = 60000;

        /// <summary>The largest trust list accepted whatever the configuration says.</summary>
        public int MaxTrustListSizeSafetyCeiling { get; set; } = 16 * 1024 * 1024;

        /// <summary>Whether the application keeps its keys in a secure element; null leaves it unset.</summary>
        public bool? HasSecureElement { get; set; }

        /// <summary>Whether the application is in its setup state; null leaves it unset.</summary>
        public bool? InApplicationSetup { get; set; }

        /// <summary>Resets the configuration for ResetToServerDefaults; without one the method is not bound.</summary>
        public IServerConfigurationResetProvider? ResetProvider { get; set; }
    }
}
