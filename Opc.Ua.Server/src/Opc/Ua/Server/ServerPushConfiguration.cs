/*
 * Sets up the OPC UA ServerConfiguration push model for one server. The constructor resolves its
 * collaborators, using default implementations where null is passed, and builds the certificate
 * groups from the security configuration. It then creates the certificate-push, trust-material and
 * apply/cancel helpers, each of which gets this instance as its shared context.
 * ConfigureServerConfiguration runs once the address-space node exists: it binds method handlers,
 * publishes properties, sets up the optional configuration file, grants SecurityAdmin call
 * permissions, attaches a TrustList handle to each group node, and then subscribes trust material
 * and evaluates certificate alarms. One transaction coordinator is shared by the trust lists, the
 * configuration file and the diagnostics, and a closing session is reported to each of them.
 * Shutdown runs StopAsync and then DrainAsync; Dispose releases the handles afterwards and repeats
 * the cancellation in case shutdown was skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Extensions.Options;
using Opc.Ua.Security.Certificates;
using Opc.Ua.Server;

namespace Opc.Ua.Server
{
    /// <summary>
    /// The server configuration push node manager options.
    /// </summary>
    internal sealed class ServerPushConfiguration : IServerPushContext, IDisposable
    {
        /// <summary>
        /// Set by ConfigureServerConfiguration and cleared by Dispose. While it is null,
        /// UpdateTransactionDiagnostics publishes nothing for the server node.
        /// </summary>
        private ServerConfigurationState m_serverConfigurationNode;
        /// <summary>
        /// Null when no file provider is configured or the node has no
        /// ApplicationConfigurationFileState child, so every user of this field checks it for null
        /// first.
        /// </summary>
        private ApplicationConfigurationFile m_configurationFile;
        /// <summary>
        /// Built once in the constructor, with the default application group always at index 0.
        /// Optional user-token and HTTPS groups follow it.
        /// </summary>
        private readonly List<ServerCertificateGroup> m_certificateGroups;
        /// <summary>
        /// Kept as the concrete ServerSystemContext so configuration-file recovery can pass it on.
        /// SystemContext exposes the same object through its interface.
        /// </summary>
        private readonly ServerSystemContext m_systemContext;
        /// <summary>
        /// Runs the work passed to RunBackground. It is disposed in Dispose after the shutdown
        /// token has been cancelled.
        /// </summary>
        private readonly BackgroundTaskScope m_backgroundWork;
        /// <summary>
        /// Makes Dispose idempotent. It is set before any cleanup, so a second call returns at
        /// once.
        /// </summary>
        private bool m_disposed;

        /// <summary>
        /// Gets the lock that serializes access to the pending apply changes
        /// state.
        /// </summary>
        public System.Threading.Lock PendingApplyChangesLock { get; } =
            new System.Threading.Lock();

        /// <summary>
        /// The shutdown cancellation source. Cancelled by
        /// <see cref="ServerPushConfiguration.PrepareForShutdownAsync"/> before the
        /// engine's outstanding background tasks are drained.
        /// </summary>
        private readonly CancellationTokenSource m_shutdownCts = new();

        /// <summary>
        /// Initializes a new instance of the <see cref="ServerPushConfiguration"/> class.
        /// </summary>
        /// <param name="server">The server instance.</param>
        /// <param name="configuration">The application configuration.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="systemContext">The system context.</param>
        /// <param name="timeProvider">The optional monotonic clock; null resolves <see cref="System.TimeProvider.System"/>.</param>
        /// <param name="coordinator">The configuration transaction and rejected-list coordinator.</param>
        /// <param name="pendingKeyStore">The private-key store for certificates pending update confirmation.</param>
        /// <param name="keyGenerator">The key and CSR generator.</param>
        /// <param name="trustListEffectHandler">The platform effect handler for committed trust-list inventory.</param>
        /// <param name="options">The server push configuration options.</param>
        /// <param name="applicationTarget">The optional target supplied through application binding.</param>
        public ServerPushConfiguration(
            IServerInternal server,
            ApplicationConfiguration configuration,
            ILogger logger,
            ServerSystemContext systemContext,
            TimeProvider timeProvider,
            IPushConfigurationTransactionCoordinator coordinator,
            IPendingCertificateKeyStore pendingKeyStore,
            IPushCertificateKeyGenerator keyGenerator,
            IPushConfigurationTrustListEffectHandler trustListEffectHandler,
            ServerConfigurationOptions options,
            IApplicationConfigurationPushTarget? applicationTarget = null)
        {
            // The four core dependencies are required, and a null for any of them throws before
            // any other state is built.
            Server = server ?? throw new ArgumentNullException(nameof(server));
            Configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
            Logger = logger ?? throw new ArgumentNullException(nameof(logger));
            m_systemContext = systemContext ?? throw new ArgumentNullException(nameof(systemContext));
            // Resolution order: the explicit argument, then the server's own clock when the server
            // implements ITimeProviderProvider, then the system clock. This must run before the
            // coordinator and alarm scheduler are built, because both receive this clock.
            TimeProvider = timeProvider ?? (server as ITimeProviderProvider)?.TimeProvider ??
                TimeProvider.System;
            // The default coordinator is built with the clock just resolved, so every deadline it
            // tracks uses the same time source as the rest of this engine.
            Coordinator = coordinator ??
                new PushConfigurationTransactionCoordinator(server.Telemetry, TimeProvider);
            // Null pending-key stores, key generators and options fall back to fresh default
            // instances. As a result these properties are never null after construction.
            PendingKeyStore = pendingKeyStore ?? new DirectoryPendingCertificateKeyStore();
            KeyGenerator = keyGenerator ?? new AdditionalEntropyCertificateKeyGenerator();
            Options = options ?? new ServerConfigurationOptions();
            // Only the path matters here. A configured rejected store whose StorePath is null or
            // empty is treated the same as no store at all.
            CertificateStoreIdentifier rejectedStore =
                configuration.SecurityConfiguration.RejectedCertificateStore;
            // No rejected store configured: RejectedStore is left null.
            if (!string.IsNullOrEmpty(rejectedStore?.StorePath))
            {
                // Group stores are accessed temporarily only and must not contend with the
                // application certificate validator.
                RejectedStore = CreateGroupStoreIdentifier(rejectedStore);
            }
            // The groups must exist before ConfigureServerConfiguration or VerifyGroupId run,
            // since both only iterate this list.
            m_certificateGroups = CreateCertificateGroups(configuration);
            // The lambda reads Configuration.CertificateManager each time it is invoked, so the
            // scheduler sees whatever manager is current at that moment, not the one present at
            // construction.
            AlarmScheduler = new CertificateAlarmScheduler(
                TimeProvider,
                Logger,
                () => Configuration.CertificateManager);
            // The scope name tags the background work started through RunBackground.
            m_backgroundWork = new BackgroundTaskScope(
                "ServerPushConfiguration",
                server.Telemetry);
            // Applications stays null unless an application target is supplied. PushEndpoints,
            // PushSecurityPolicies, trust-list read authorization and the configuration file all
            // branch on that.
            Applications = applicationTarget is null
                ? null
                : new ManagedApplicationPush(this, applicationTarget);
            // The helpers are created in dependency order: TrustMaterial takes Applications, and
            // ApplyChanges takes both TrustMaterial and Applications.
            CertificatePush = new ServerCertificatePush(this);
            // When no trust-list effect handler is supplied, a default handler bound to the server
            // telemetry applies committed trust-list inventory.
            TrustMaterial = new PushConfigurationTrustMaterial(
                this,
                trustListEffectHandler ??
                    new PushConfigurationTrustListEffectHandler(server.Telemetry),
                Applications);
            // ApplyChanges is created last because it needs both the trust-material applicator and
            // the optional managed application.
            ApplyChanges = new PushConfigurationApplyChanges(this, TrustMaterial, Applications);
        }

        /// <summary>Gets the server instance.</summary>
        public IServerInternal Server { get; }

        /// <summary>Gets the logger.</summary>
        public ILogger Logger { get; }

        /// <summary>Gets the monotonic clock used for all server deadlines.</summary>
        public TimeProvider TimeProvider { get; }

        /// <summary>Gets the application configuration.</summary>
        public ApplicationConfiguration Configuration { get; }

        /// <summary>Gets the typed server configuration options.</summary>
        public ServerConfigurationOptions Options { get; }

        /// <summary>
        /// Gets or sets the one engine-wide transaction state.
        /// </summary>
        public IPushConfigurationTransactionCoordinator Coordinator { get; internal set; }

        /// <summary>
        /// Gets or sets the store for private keys of update-pending server
        /// identities during transactional Apply.
        /// </summary>
        public IPendingCertificateKeyStore PendingKeyStore { get; internal set; }

        /// <summary>Gets the private key and CSR generator service.</summary>
        public IPushCertificateKeyGenerator KeyGenerator { get; }

        /// <summary>
        /// Gets the certificate group container.
        /// </summary>
        /// <value>
        /// The certificate group container.
        /// </value>
        public IReadOnlyList<ServerCertificateGroup> CertificateGroups => m_certificateGroups;

        /// <summary>
        /// Gets the store that contains the rejected certificates.
        /// </summary>
        public CertificateStoreIdentifier RejectedStore { get; }

        /// <summary>
        /// Gets the system context to use.
        /// </summary>
        /// <value>
        /// The system context to use.
        /// </value>
        public ISystemContext SystemContext => m_systemContext;

        /// <summary>
        /// Gets the certificate alarm scheduler.
        /// </summary>
        public CertificateAlarmScheduler AlarmScheduler { get; }

        /// <summary>
        /// Gets the managed application target receiving committed operations.
        /// </summary>
        public IApplicationConfigurationPushTarget? ApplicationPushTarget => Applications?.Target;

        /// <summary>
        /// Gets the endpoints of the managed application, or of the server
        /// when no application is bound.
        /// </summary>
        public ArrayOf<EndpointDescription> PushEndpoints
        {
            get
            {
                // With no bound application, the server's own endpoints are used. If the server
                // does not implement IServerEndpointRegistryProvider, the result is the default
                // (empty) array.
                if (Applications is null)
                {
                    return (Server as IServerEndpointRegistryProvider)?.ServerEndpoints ?? default;
                }
                // When an application is bound, its target's endpoints replace the server's
                // entirely.
                return Applications.Target.Endpoints;
            }
        }

        /// <summary>
        /// Gets the security policy registry belonging to the managed application.
        /// </summary>
        public ISecurityPolicyRegistry? PushSecurityPolicies =>
            Applications is null
                ? (Server as ISecurityPolicyRegistryProvider)?.SecurityPolicyRegistry
                : Applications.Target.SecurityPolicies;

        /// <summary>Transactional push-certificate commands.</summary>
        internal ServerCertificatePush CertificatePush { get; }

        /// <summary>Transactional final Apply and Cancel commands.</summary>
        internal PushConfigurationApplyChanges ApplyChanges { get; }

        /// <summary>Commit-time trust-material applicator.</summary>
        internal PushConfigurationTrustMaterial TrustMaterial { get; }

        /// <summary>
        /// Optional managed application; null when no application target is bound.
        /// </summary>
        internal ManagedApplicationPush? Applications { get; }

        /// <summary>
        /// Gets the configuration file object (when configured).
        /// </summary>
        internal ApplicationConfigurationFile ConfigurationFile => m_configurationFile;

        /// <inheritdoc/>
        public TimeSpan ApplyChangesGracePeriod
        {
            // The grace period is stored only on ApplyChanges; this property forwards reads and
            // writes to it.
            get => ApplyChanges.GracePeriod;
            set => ApplyChanges.GracePeriod = value;
        }

        /// <summary>
        /// Configures the ServerConfiguration object.
        /// </summary>
        /// <param name="systemContext">The system context.</param>
        /// <param name="configNode">The configuration node.</param>
        /// <param name="permissionOwner">The custom node manager registering the permissions.</param>
        internal void ConfigureServerConfiguration(
            ServerSystemContext systemContext,
            ServerConfigurationState configNode,
            AsyncCustomNodeManager permissionOwner)
        {
            // The node is stored first because UpdateTransactionDiagnostics, called a few steps
            // later, reads it from this field.
            m_serverConfigurationNode = configNode;

            // Method handlers and mandatory values are bound before the optional surface, because
            // ResetToServerDefaults there also routes to ApplyChanges.
            ConfigurePushMethodNodes(configNode);
            ConfigureOptionalServerConfigurationSurface(configNode);

            // configure the configuration file
            m_configurationFile = ConfigureConfigurationFile(
                systemContext,
                configNode);

            // grant permissions to call the push methods nodes
            GrantSecurityAdminCallPermissions(systemContext, configNode, permissionOwner);

            // Passing true clears the change masks of the whole subtree, so the values written
            // above are published as one state.
            configNode.ClearChangeMasks(systemContext, true);
            // This publishes the initial diagnostics. Before any transaction has run, they appear
            // as BadOutOfService.
            UpdateTransactionDiagnostics(systemContext);

            // Each group's Node is assumed to be set by the time this method runs; the
            // null-forgiving operator passes it on unchecked.
            foreach (ServerCertificateGroup certificateGroup in m_certificateGroups)
            {
                // configure the server's certificate groups
                ConfigurePushTrustList(
                    systemContext,
                    certificateGroup,
                    certificateGroup.Node!);
            }
            // Trust-material subscription follows the loop, so every group already has its
            // TrustList handle when notifications start.
            TrustMaterial.Subscribe();
            // Alarms are evaluated last, against the fully configured node.
            AlarmScheduler.UpdateAndEvaluate(systemContext);
        }

        /// <summary>
        /// Attaches a managed application's configuration node to this engine and returns the
        /// attachment. It throws InvalidOperationException when the engine was built without an
        /// application target.
        /// </summary>
        internal ApplicationPushAttachment BindApplicationConfiguration(
            ServerSystemContext context,
            ApplicationConfigurationState node,
            ApplicationConfigurationPushBinding binding,
            AsyncCustomNodeManager permissionOwner)
        {
            // Attach runs first. If it throws, nothing has been subscribed yet and there is
            // nothing to undo.
            ApplicationPushAttachment attachment = (Applications ??
                throw new InvalidOperationException(
                    "The engine has no managed application target.")).Attach(
                    context, node, binding, permissionOwner);
            // If subscribing fails after a successful attach, the attachment is disposed before
            // the exception propagates, so the caller never receives a half-bound attachment.
            try
            {
                TrustMaterial.Subscribe();
                return attachment;
            }
            catch
            {
                attachment.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Configures the ServerConfiguration object.
        /// </summary>
        /// <param name="configNode">The configuration node.</param>
        internal void ConfigurePushMethodNodes(
            ServerConfigurationState configNode)
        {
            // apply the configuration
            ServerConfiguration applyConfiguration =
                Configuration.ServerConfiguration ??
                new ServerConfiguration();

            // Capabilities and key formats are copied into fresh arrays and marked
            // one-dimensional. A missing ServerConfiguration yields the values of a new default
            // ServerConfiguration.
            configNode.ServerCapabilities.Value = [.. applyConfiguration.ServerCapabilities];
            configNode.ServerCapabilities.ValueRank = ValueRanks.OneDimension;
            configNode.SupportedPrivateKeyFormats.Value = [.. applyConfiguration.SupportedPrivateKeyFormats];
            configNode.SupportedPrivateKeyFormats.ValueRank = ValueRanks.OneDimension;
            // A configured MaxTrustListSize is honored up to the safety ceiling.
            int maxTrustListSize = TrustList.ComputeEffectiveMaxTrustListSize(
                applyConfiguration.MaxTrustListSize,
                Options.MaxTrustListSizeSafetyCeiling);
            // The effective size is limited by the safety ceiling from Options and then cast to
            // uint for the node value.
            configNode.MaxTrustListSize.Value = (uint)maxTrustListSize;
            configNode.MulticastDnsEnabled.Value = applyConfiguration.MultiCastDnsEnabled;

            // bind methods
            configNode.UpdateCertificate.OnCallAsync = CertificatePush.UpdateCertificateAsync;

            // UpdateCertificate and CreateSigningRequest are mandatory on the node and are bound
            // unconditionally. The optional methods below are bound only when the node instance
            // has them.
            configNode.CreateSigningRequest.OnCallAsync = CertificatePush.CreateSigningRequestAsync;

            // CreateSelfSignedCertificate and DeleteCertificate are optional children; when they
            // are absent, no handler is bound.
            if (configNode.CreateSelfSignedCertificate is not null)
            {
                configNode.CreateSelfSignedCertificate.OnCallAsync = CertificatePush.CreateSelfSignedCertificateAsync;
            }

            if (configNode.DeleteCertificate is not null)
            {
                configNode.DeleteCertificate.OnCallAsync = CertificatePush.DeleteCertificateAsync;
            }

            // ApplyChanges and CancelChanges use OnCallMethod2Async, unlike the OnCallAsync
            // handlers for the certificate commands above.
            configNode.ApplyChanges.OnCallMethod2Async = ApplyChanges.ApplyChangesAsync;

            if (configNode.CancelChanges is not null)
            {
                configNode.CancelChanges.OnCallMethod2Async = ApplyChanges.CancelChangesAsync;
            }

            // GetRejectedList and GetCertificates are bound through the synchronous OnCall
            // delegate.
            configNode.GetRejectedList.OnCall = CertificatePush.GetRejectedList;

            configNode.GetCertificates.OnCall = CertificatePush.GetCertificates;

            // SupportsTransactions is set true only when the node has this optional property,
            // which matches the transactional apply bound above.
            if (configNode.SupportsTransactions is not null)
            {
                configNode.SupportsTransactions.Value = true;
            }
        }

        /// <summary>
        /// Configures the TrustList object.
        /// </summary>
        /// <param name="systemContext">The system context.</param>
        /// <param name="certGroup">The target certificate group.</param>
        /// <param name="groupNode">The configuration node for the group.</param>
        internal void ConfigurePushTrustList(
            ServerSystemContext systemContext,
            ServerCertificateGroup certGroup,
            CertificateGroupState groupNode)
        {
            // initialize with the group's certificate types
            groupNode.CertificateTypes.Value = certGroup.CertificateTypes;
            // The optional update methods of the trust list are served too.
            if (groupNode.TrustList.CloseAndUpdate == null)
            {
                // Missing optional update methods are created on the node before the TrustList
                // handle is attached, so clients can call them.
                groupNode.TrustList.CreateOrReplaceCloseAndUpdate(systemContext);
            }
            if (groupNode.TrustList.AddCertificate == null)
            {
                groupNode.TrustList.CreateOrReplaceAddCertificate(systemContext);
            }
            if (groupNode.TrustList.RemoveCertificate == null)
            {
                groupNode.TrustList.CreateOrReplaceRemoveCertificate(systemContext);
            }
            // Ownership pattern: the local is nulled once the node takes the handle. The finally
            // block therefore disposes the trust list only when an exception happened before that
            // handoff.
            TrustList? trustList = null;
            try
            {
                // The raw MaxTrustListSize, or 0 when ServerConfiguration is null, is passed
                // together with the safety ceiling. The certificate manager is passed only if it
                // implements ICertificateStoreResolver; otherwise the argument is null.
                trustList = new TrustList(
                    groupNode.TrustList,
                    certGroup.TrustedStore,
                    certGroup.IssuerStore,
                    TrustList.AuthorizeReadByPolicy,
                    TrustList.AuthorizeWriteByPolicy,
                    Server.Telemetry,
                    Coordinator,
                    Configuration.ServerConfiguration?.MaxTrustListSize ?? 0,
                    Options.MaxTrustListSizeSafetyCeiling,
                    Configuration.CertificateManager as ICertificateStoreResolver);
                // With PushAuthorization configured, writes go through AuthorizePushAsync, which
                // runs the server policy and then the extra hook. Otherwise the policy-based
                // delegates given to the constructor stay in force.
                if (Options.PushAuthorization is not null)
                {
                    trustList.SetWriteAuthorization(async (context, _, cancellationToken) =>
                        await AuthorizePushAsync(
                            context,
                            ServerAuthorizationDecision.TrustListWrite,
                            cancellationToken).ConfigureAwait(false));
                    // Read authorization is replaced only when a managed application is bound. For
                    // the server's own trust lists, reads keep the policy-based default even when
                    // PushAuthorization is set.
                    if (Applications is not null)
                    {
                        trustList.SetReadAuthorization(async (context, _, cancellationToken) =>
                            await AuthorizePushAsync(
                                context,
                                ServerAuthorizationDecision.TrustListRead,
                                cancellationToken).ConfigureAwait(false));
                    }
                }

                // Only the default application group gets certificate validation wired to the
                // application's security configuration; the user-token and HTTPS groups do not.
                if (IsApplicationCertificateGroup(certGroup))
                {
                    trustList.SetCertificateValidation(Configuration.SecurityConfiguration);
                }

                trustList.SetAuditEventServer(Server);
                // From here on the node owns the trust list. Dispose later disposes it through
                // this Handle.
                groupNode.TrustList.Handle = trustList;
                trustList = null;
            }
            finally
            {
                trustList?.Dispose();
            }

            // Clears the change masks of the whole group subtree after CertificateTypes and the
            // method nodes were written.
            groupNode.ClearChangeMasks(systemContext, true);
        }

        /// <summary>
        /// Publishes the optional ServerConfiguration properties that are
        /// present on the node. Optional setup values are left unset when
        /// they are not configured.
        /// </summary>
        /// <param name="configNode">The configuration node.</param>
        internal void ConfigureOptionalServerConfigurationSurface(
            ServerConfigurationState configNode)
        {
            // A null ApplicationUri or ProductUri is published as an empty string instead of a
            // null value.
            if (configNode.ApplicationUri is not null)
            {
                configNode.ApplicationUri.Value = Configuration.ApplicationUri ?? string.Empty;
            }

            if (configNode.ProductUri is not null)
            {
                configNode.ProductUri.Value = Configuration.ProductUri ?? string.Empty;
            }

            if (configNode.ApplicationType is not null)
            {
                // ApplicationType is copied as is whenever the node has the property.
                configNode.ApplicationType.Value = Configuration.ApplicationType;
            }

            if (configNode.ApplicationNames is not null)
            {
                // Example: an ApplicationName of null or empty gives an empty array; a name of "X"
                // gives a one-element array holding LocalizedText "X".
                configNode.ApplicationNames.Value = string.IsNullOrEmpty(Configuration.ApplicationName)
                    ? []
                    : [new LocalizedText(Configuration.ApplicationName)];
                configNode.ApplicationNames.ValueRank = ValueRanks.OneDimension;
            }

            // These options are nullable. A null option leaves the node value untouched even when
            // the node has the property, so unset setup values are not published.
            if (configNode.HasSecureElement is not null &&
                Options.HasSecureElement is bool hasSecureElement)
            {
                configNode.HasSecureElement.Value = hasSecureElement;
            }

            if (configNode.InApplicationSetup is not null &&
                Options.InApplicationSetup is bool inApplicationSetup)
            {
                configNode.InApplicationSetup.Value = inApplicationSetup;
            }

            // ResetToServerDefaults is bound only when both the node has the method and a reset
            // provider is configured; otherwise calls reach no handler from this code.
            if (configNode.ResetToServerDefaults is not null &&
                Options.ResetProvider is not null)
            {
                configNode.ResetToServerDefaults.OnCallMethod2Async =
                    ApplyChanges.ResetToServerDefaultsAsync;
            }
        }

        /// <summary>
        /// Configures the ApplicationConfiguration object.
        /// </summary>
        /// <param name="systemContext">The system context.</param>
        /// <param name="configNode">The server configuration node.</param>
        /// <param name="previousFile">The previous file node whose version and update time are kept.</param>
        internal ApplicationConfigurationFile? ConfigureConfigurationFile(
            ServerSystemContext systemContext,
            ServerConfigurationState configNode,
            ApplicationConfigurationFileState? previousFile = null)
        {
            // Opt-in: no provider means no configuration file is configured.
            IApplicationConfigurationFileProvider? provider = Options.ConfigurationFileProvider;

            // Returns null when there is no provider, or when the node's ConfigurationFile child
            // is null or not an ApplicationConfigurationFileState.
            if (provider is null ||
                configNode.ConfigurationFile is not ApplicationConfigurationFileState file)
            {
                return null;
            }

            // A previous file node carries its version and update time forward. Example: if
            // previousFile shows version 7, the new file starts at 7 and not at
            // provider.CurrentVersion.
            uint currentVersion = previousFile?.CurrentVersion.Value ?? provider.CurrentVersion;
            DateTimeUtc lastUpdateTime = previousFile?.LastUpdateTime.Value ??
                new DateTimeUtc(provider.LastUpdateTime);

            // Write access uses two callbacks: one requires an encrypted channel
            // (CertificatePushEncrypted) and one does not (CertificatePush). The managed
            // application's operations are passed when an application is bound.
            ApplicationConfigurationFile configurationFile = new(
                file,
                provider,
                WriteAccessUserOnly,
                WriteAccessAnonymous,
                Server.Telemetry,
                Coordinator,
                TimeProvider,
                Options.ConfigurationFileActivityTimeout,
                Applications?.Operations);

            // The null-conditional assignments skip any optional property the node instance lacks,
            // without creating it.
            file.ActivityTimeout?.Value = Options.ConfigurationFileActivityTimeout;
            file.CurrentVersion?.Value = currentVersion;
            file.LastUpdateTime?.Value = lastUpdateTime;
            file.SupportedDataType?.Value = DataTypeIds.ApplicationConfigurationDataType;
            file.Writable?.Value = true;
            file.UserWritable?.Value = true;
            // OpenCount starts at 0 because no file handle is open on a freshly configured node.
            file.OpenCount?.Value = 0;
            // Clears the file subtree's change masks so the initial values are published together.
            file.ClearChangeMasks(systemContext, true);

            return configurationFile;
        }

        /// <summary>
        /// Grants the security admin call permissions on the node and its children.
        /// </summary>
        private void GrantSecurityAdminCallPermissions(
            ServerSystemContext context,
            NodeState node,
            AsyncCustomNodeManager owner)
        {
            // Existing registrations are revoked first so repeated calls do not pile up. If
            // validation then throws, the owner is left with permissions revoked and none newly
            // registered.
            owner.RevokeSecurityAdminCallPermissions();
            ValidateSecurityAdminPermissionDefaults(context, node);
            RegisterSecurityAdminCallPermissions(context, node, owner);
        }

        internal async ValueTask GrantSecurityAdminCallPermissionsAsync(
            ServerSystemContext context,
            NodeState node,
            AsyncCustomNodeManager owner,
            CancellationToken cancellationToken)
        {
            // Cancellation is checked before anything is revoked, so a cancelled call leaves the
            // current registrations in place.
            cancellationToken.ThrowIfCancellationRequested();
            owner.RevokeSecurityAdminCallPermissions();
            // Validation is awaited before registration, so a bad namespace default aborts before
            // any new permission is registered.
            await ValidateSecurityAdminPermissionDefaultsAsync(
                context,
                node,
                cancellationToken).ConfigureAwait(false);
            RegisterSecurityAdminCallPermissions(context, node, owner);
        }

        /// <summary>
        /// Walks the node tree depth-first. It throws ServiceResultException when a method or
        /// object node without its own role permissions sits in a namespace whose default
        /// permissions cannot be read.
        /// </summary>
        internal void ValidateSecurityAdminPermissionDefaults(
            ServerSystemContext context,
            NodeState node)
        {
            // Only nodes with an empty RolePermissions depend on the namespace defaults, so only
            // they trigger a read.
            if (node is MethodState or BaseObjectState && node.RolePermissions.IsEmpty)
            {
                NamespaceDefaultPermissions defaults = NamespaceDefaultPermissionReader.Read(
                    Server,
                    context,
                    node.NodeId.NamespaceIndex);
                // In this synchronous path a BadWouldBlock status is not treated as failure. Any
                // other non-good status throws.
                if (defaults.Status != StatusCodes.BadWouldBlock &&
                    !StatusCode.IsGood(defaults.Status))
                {
                    throw new ServiceResultException(defaults.Status);
                }
            }

            // A fresh child list is filled for each node, and the recursion visits every
            // descendant.
            List<BaseInstanceState> children = [];
            node.GetChildren(context, children);
            foreach (BaseInstanceState child in children)
            {
                ValidateSecurityAdminPermissionDefaults(context, child);
            }
        }

        /// <summary>
        /// Asynchronous counterpart of the walk above. It checks cancellation at every node before
        /// reading anything.
        /// </summary>
        private async ValueTask ValidateSecurityAdminPermissionDefaultsAsync(
            ServerSystemContext context,
            NodeState node,
            CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();
            if (node is MethodState or BaseObjectState && node.RolePermissions.IsEmpty)
            {
                NamespaceDefaultPermissions defaults = await NamespaceDefaultPermissionReader.ReadAsync(
                    Server,
                    context,
                    node.NodeId.NamespaceIndex,
                    cancellationToken).ConfigureAwait(false);
                // Here every non-good status throws, BadWouldBlock included.
                if (!StatusCode.IsGood(defaults.Status))
                {
                    throw new ServiceResultException(defaults.Status);
                }
            }

            List<BaseInstanceState> children = [];
            node.GetChildren(context, children);
            foreach (BaseInstanceState child in children)
            {
                await ValidateSecurityAdminPermissionDefaultsAsync(
                    context,
                    child,
                    cancellationToken).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Registers SecurityAdmin call permission on every method and object node in the subtree,
        /// whatever role permissions they already have.
        /// </summary>
        internal static void RegisterSecurityAdminCallPermissions(
            ISystemContext context,
            NodeState node,
            AsyncCustomNodeManager owner)
        {
            if (node is MethodState or BaseObjectState)
            {
                AsyncCustomNodeManager.RegisterSecurityAdminCallPermissions(owner, node);
            }

            List<BaseInstanceState> children = [];
            node.GetChildren(context, children);
            foreach (BaseInstanceState child in children)
            {
                RegisterSecurityAdminCallPermissions(context, child, owner);
            }
        }

        /// <summary>
        /// Hands pending configuration-file update recovery to the file object. It does nothing
        /// when no configuration file is configured.
        /// </summary>
        internal async ValueTask RecoverConfigurationFileUpdateAsync(
            CancellationToken cancellationToken)
        {
            if (m_configurationFile is not null)
            {
                await m_configurationFile.RecoverPendingUpdateAsync(
                    m_systemContext,
                    cancellationToken).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Order matters: the coordinator cancels the session's transaction first, then the
        /// diagnostics are refreshed to show that, and only then are the trust lists and the
        /// configuration file notified.
        /// </summary>
        internal void SessionClosing(NodeId sessionId)
        {
            Coordinator.CancelForSessionClose(sessionId);
            UpdateTransactionDiagnostics(SystemContext);
            foreach (ServerCertificateGroup certificateGroup in m_certificateGroups)
            {
                (certificateGroup.Node?.TrustList?.Handle as TrustList)?
                    .NotifySessionClosing(sessionId);
            }
            m_configurationFile?.NotifySessionClosing(sessionId);
        }

        /// <inheritdoc/>
        public void AuthorizePush(
            ISystemContext context,
            bool requireEncryptedChannel)
        {
            // This synchronous path consults only the server authorization policy, not
            // Options.PushAuthorization. A bad result is thrown as a ServiceResultException.
            ServiceResult result = AuthorizationPolicy.Authorize(
                context,
                GetPushDecision(requireEncryptedChannel));
            if (ServiceResult.IsBad(result))
            {
                throw new ServiceResultException(result);
            }
        }

        /// <inheritdoc/>
        public ValueTask AuthorizePushMutationAsync(
            ISystemContext context,
            bool requireEncryptedChannel,
            CancellationToken cancellationToken)
        {
            // The mutation path turns the channel flag into a decision and then runs the full
            // asynchronous check, including the extra PushAuthorization hook.
            return AuthorizePushAsync(
                context,
                GetPushDecision(requireEncryptedChannel),
                cancellationToken);
        }

        /// <inheritdoc/>
        public async ValueTask AuthorizePushAsync(
            ISystemContext context,
            ServerAuthorizationDecision decision,
            CancellationToken cancellationToken)
        {
            // Cancellation is checked before the policy runs; a denial from the policy throws
            // before the extra hook is consulted.
            cancellationToken.ThrowIfCancellationRequested();
            ServiceResult result = await AuthorizationPolicy.AuthorizeAsync(
                context,
                decision,
                cancellationToken).ConfigureAwait(false);
            if (ServiceResult.IsBad(result))
            {
                throw new ServiceResultException(result);
            }
            // The extra hook runs only after the policy has allowed the call. It does not return a
            // result, so any exception it raises propagates to the caller unchanged.
            if (Options.PushAuthorization is { } authorization)
            {
                await authorization
                    .AuthorizeAsync(context, cancellationToken)
                    .ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Example: requireEncryptedChannel true gives CertificatePushEncrypted; false gives
        /// CertificatePush.
        /// </summary>
        private static ServerAuthorizationDecision GetPushDecision(bool requireEncryptedChannel) =>
            requireEncryptedChannel
                ? ServerAuthorizationDecision.CertificatePushEncrypted
                : ServerAuthorizationDecision.CertificatePush;

        /// <summary>
        /// The policy is resolved from the server on every access, not cached.
        /// </summary>
        private IServerAuthorizationPolicy AuthorizationPolicy =>
            ServerAuthorizationPolicy.ResolveServer(Server);

        internal static NodeId GetSessionId(ISystemContext context)
        {
            // Contexts that are not session contexts, or have no session, yield NodeId.Null.
            return (context as ISessionSystemContext)?.SessionId ?? NodeId.Null;
        }

        /// <summary>
        /// Refreshes the ServerConfiguration transaction diagnostics from the
        /// shared coordinator.
        /// </summary>
        /// <param name="context">The system context.</param>
        public void UpdateTransactionDiagnostics(ISystemContext context)
        {
            // The server node is refreshed first; a bound application then refreshes its own
            // diagnostics node.
            UpdateTransactionDiagnostics(
                context,
                m_serverConfigurationNode?.TransactionDiagnostics);
            Applications?.UpdateDiagnostics(context);
        }

        internal void UpdateTransactionDiagnostics(
            ISystemContext context,
            TransactionDiagnosticsState? diagnosticsNode)
        {
            if (diagnosticsNode is null)
            {
                return;
            }

            // One snapshot feeds every variable, so all published fields describe the same
            // transaction state.
            PushConfigurationTransactionSnapshot snapshot = Coordinator.GetSnapshot();
            // The timestamp comes from the injected clock, so tests with a fake TimeProvider see
            // deterministic timestamps.
            DateTime timestamp = TimeProvider.GetUtcNow().UtcDateTime;
            // No transaction has run yet: publish the diagnostics as out of service.
            if (snapshot.State == PushConfigurationTransactionState.Uninitialized)
            {
                // Values are left as they are; only the status becomes BadOutOfService. The helper
                // skips variables the node lacks.
                SetDiagnosticVariableStatus(
                    diagnosticsNode.StartTime,
                    StatusCodes.BadOutOfService,
                    timestamp);
                SetDiagnosticVariableStatus(
                    diagnosticsNode.EndTime,
                    StatusCodes.BadOutOfService,
                    timestamp);
                SetDiagnosticVariableStatus(
                    diagnosticsNode.Result,
                    StatusCodes.BadOutOfService,
                    timestamp);
                SetDiagnosticVariableStatus(
                    diagnosticsNode.AffectedTrustLists,
                    StatusCodes.BadOutOfService,
                    timestamp);
                SetDiagnosticVariableStatus(
                    diagnosticsNode.AffectedCertificateGroups,
                    StatusCodes.BadOutOfService,
                    timestamp);
                SetDiagnosticVariableStatus(
                    diagnosticsNode.Errors,
                    StatusCodes.BadOutOfService,
                    timestamp);
                diagnosticsNode.ClearChangeMasks(context, true);
                return;
            }

            // Active is derived once and decides both EndTime and how Result is reported below.
            bool active = snapshot.State == PushConfigurationTransactionState.Active;
            if (diagnosticsNode.StartTime is not null)
            {
                diagnosticsNode.StartTime.Value = new DateTimeUtc(snapshot.StartTime);
                diagnosticsNode.StartTime.StatusCode = StatusCodes.Good;
                diagnosticsNode.StartTime.Timestamp = new DateTimeUtc(timestamp);
            }

            if (diagnosticsNode.EndTime is not null)
            {
                // While a transaction is active, EndTime is published as DateTime.MinValue,
                // because the snapshot end time does not apply yet.
                diagnosticsNode.EndTime.Value = new DateTimeUtc(
                    active ? DateTime.MinValue : snapshot.EndTime);
                diagnosticsNode.EndTime.StatusCode = StatusCodes.Good;
                diagnosticsNode.EndTime.Timestamp = new DateTimeUtc(timestamp);
            }

            if (diagnosticsNode.Result is not null)
            {
                // While active, Result reads Good but carries BadInvalidState, marking the value
                // as not final. Once complete, the snapshot result is published with Good status.
                diagnosticsNode.Result.Value = active ? StatusCodes.Good : snapshot.Result;
                diagnosticsNode.Result.StatusCode = active
                    ? StatusCodes.BadInvalidState
                    : StatusCodes.Good;
                diagnosticsNode.Result.Timestamp = new DateTimeUtc(timestamp);
            }

            if (diagnosticsNode.AffectedTrustLists is not null)
            {
                diagnosticsNode.AffectedTrustLists.Value = snapshot.AffectedTrustLists;
                diagnosticsNode.AffectedTrustLists.StatusCode = StatusCodes.Good;
                diagnosticsNode.AffectedTrustLists.Timestamp = new DateTimeUtc(timestamp);
            }

            if (diagnosticsNode.AffectedCertificateGroups is not null)
            {
                diagnosticsNode.AffectedCertificateGroups.Value =
                    snapshot.AffectedCertificateGroups;
                diagnosticsNode.AffectedCertificateGroups.StatusCode = StatusCodes.Good;
                diagnosticsNode.AffectedCertificateGroups.Timestamp =
                    new DateTimeUtc(timestamp);
            }

            if (diagnosticsNode.Errors is not null)
            {
                diagnosticsNode.Errors.Value = snapshot.Errors;
                diagnosticsNode.Errors.StatusCode = StatusCodes.Good;
                diagnosticsNode.Errors.Timestamp = new DateTimeUtc(timestamp);
            }

            // Clears the change masks of the whole diagnostics subtree after all variables have
            // been written.
            diagnosticsNode.ClearChangeMasks(context, true);
        }

        private static void SetDiagnosticVariableStatus(
            BaseVariableState? variable,
            StatusCode statusCode,
            DateTime timestamp)
        {
            // A missing optional variable is silently skipped.
            if (variable is not null)
            {
                variable.StatusCode = statusCode;
                variable.Timestamp = new DateTimeUtc(timestamp);
            }
        }

        /// <inheritdoc/>
        public void RegisterPendingRotation(
            NodeId certificateType,
            Opc.Ua.Security.Certificates.Certificate oldCertificateWithKey)
        {
            // Rotation bookkeeping lives in ApplyChanges; this interface member only forwards to
            // it.
            ApplyChanges.RegisterPendingRotation(certificateType, oldCertificateWithKey);
        }

        /// <summary>
        /// Gets the shutdown cancellation token for this server instance.
        /// Fires exactly once, before the engine's outstanding background
        /// tasks are drained. False when the source has already been
        /// disposed or cancelled.
        /// </summary>
        public bool TryGetShutdownToken(out CancellationToken shutdownToken)
        {
            // Reading Token after the source is disposed throws ObjectDisposedException. That case
            // is reported as false with a default token.
            try
            {
                shutdownToken = m_shutdownCts.Token;
            }
            catch (ObjectDisposedException)
            {
                shutdownToken = default;
                return false;
            }
            // A cancelled token is still handed out through the out parameter, but the method
            // returns false for it.
            return !shutdownToken.IsCancellationRequested;
        }

        /// <summary>
        /// Runs a named background task in the engine's background task scope.
        /// </summary>
        public bool RunBackground(string operation, Func<CancellationToken, ValueTask> work)
            => m_backgroundWork.Run(operation, work);

        /// <summary>
        /// The group is identified by its browse name, not by its NodeId.
        /// </summary>
        internal static bool IsApplicationCertificateGroup(ServerCertificateGroup certificateGroup) =>
            certificateGroup.BrowseName == Opc.Ua.BrowseNames.DefaultApplicationGroup;

        internal static CertificateStoreIdentifier CreateGroupStoreIdentifier(
            CertificateStoreIdentifier source)
        {
            // A null or empty StoreType selects the constructor without a store type. Both
            // branches pass true as the final argument.
            return string.IsNullOrEmpty(source.StoreType)
                ? new CertificateStoreIdentifier(source.StorePath, true)
                : new CertificateStoreIdentifier(source.StorePath, source.StoreType, true);
        }

        /// <summary>
        /// Opens a group certificate store through the configured certificate
        /// manager when it can resolve stores, otherwise directly.
        /// </summary>
        /// <param name="identifier">The configured group store identifier.</param>
        public ICertificateStore OpenGroupStore(CertificateStoreIdentifier identifier)
        {
            // A manager that implements ICertificateStoreResolver opens the store itself;
            // otherwise the identifier opens it directly. A null store from either path becomes a
            // configuration error.
            ICertificateStore? store = Configuration.CertificateManager is ICertificateStoreResolver resolver
                ? resolver.OpenCertificateStore(identifier.StorePath, identifier.StoreType, true)
                : identifier.OpenStore(Server.Telemetry);
            return store ?? throw ServiceResultException.ConfigurationError(
                "Failed to open certificate group store.");
        }


        /// <summary>
        /// Verifies the certificate group id.
        /// </summary>
        /// <param name="certificateGroupId">The certificate group id.</param>
        /// <returns>The certificate group.</returns>
        public ServerCertificateGroup VerifyGroupId(NodeId certificateGroupId)
        {
            // A null group id means the default application group. The constructor always adds
            // that group, so First does not fail here.
            if (certificateGroupId.IsNull)
            {
                certificateGroupId = m_certificateGroups
                    .First(group => group.BrowseName == Opc.Ua.BrowseNames.DefaultApplicationGroup)
                    .NodeId;
            }

            // Matching uses Utils.IsEqual on the group NodeIds. An unknown id is rejected as
            // BadInvalidArgument.
            ServerCertificateGroup? group = m_certificateGroups
                .FirstOrDefault(group => Utils.IsEqual(group.NodeId, certificateGroupId));
            if (group is null)
            {
                throw new ServiceResultException(StatusCodes.BadInvalidArgument, "Certificate group invalid.");
            }
            return group;
        }

        /// <summary>
        /// Verifies the certificate group id and certificate type id.
        /// </summary>
        /// <param name="certificateGroupId">The certificate group id.</param>
        /// <param name="certificateTypeId">The certificate type id.</param>
        /// <returns>The certificate group.</returns>
        public ServerCertificateGroup VerifyGroupAndTypeId(
            NodeId certificateGroupId,
            NodeId certificateTypeId)
        {
            // A null type is rejected before the group lookup, so a missing type is reported even
            // when the group id is also bad.
            if (certificateTypeId.IsNull)
            {
                throw new ServiceResultException(StatusCodes.BadInvalidArgument, "Certificate type not specified.");
            }

            ServerCertificateGroup group = VerifyGroupId(certificateGroupId);
            // The type must be one of the types collected for the group from the configured
            // application certificates.
            if (!group.CertificateTypes.Any(t => Utils.IsEqual(t, certificateTypeId)))
            {
                throw new ServiceResultException(StatusCodes.BadInvalidArgument, "Certificate type not valid for certificate group.");
            }
            return group;
        }

        /// <summary>
        /// Closes the stores being used.
        /// </summary>
        internal async ValueTask StopAsync()
        {
            // Alarms stop first, so no evaluation starts while the remaining work is cancelled and
            // the file is stopped.
            AlarmScheduler.Stop();

            // Cancel outstanding work before the configuration file is stopped.
            CancelPendingWork();

            if (m_configurationFile is not null)
            {
                await m_configurationFile.StopAsync().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Waits for engine-owned final work to finish or fail.
        /// </summary>
        internal async ValueTask DrainAsync()
        {
            // Both tasks are captured before awaiting. Each is awaited in its own try, so a fault
            // in the apply task still lets the trust-material pump be awaited, and both faults are
            // only logged.
            Task applyTask = ApplyChanges.PendingApplyChangesTask;
            Task pumpPending = TrustMaterial.PumpTask;
            try
            {
                await applyTask.ConfigureAwait(false);
            }
            catch (Exception e)
            {
                ConfigurationNodeManagerLog.DeferredApplyChangesFaultedDuringShutdown(
                    Logger,
                    e);
            }
            try
            {
                await pumpPending.ConfigureAwait(false);
            }
            catch (Exception e)
            {
                ConfigurationNodeManagerLog.DeferredApplyChangesFaultedDuringShutdown(
                    Logger,
                    e);
            }
        }

        /// <summary>
        /// Stops, then drains the outstanding work, logging faulted work.
        /// </summary>
        internal async ValueTask PrepareForShutdownAsync()
        {
            // Stopping cancels the shutdown token before the drain waits on deferred work, so that
            // work can observe the cancellation and finish.
            await StopAsync().ConfigureAwait(false);
            await DrainAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Cancels outstanding finalization and shutdown work.
        /// </summary>
        internal void CancelPendingWork()
        {
            // The catch lets CancelPendingWork be called at any time, even after Dispose has
            // disposed the source.
            try
            {
                m_shutdownCts.Cancel();
            }
            catch (ObjectDisposedException)
            {
            }
        }

        /// <summary>
        /// Releases all resources owned by the server certificate stores.
        /// </summary>
        public void Dispose()
        {
            // Second and later calls return immediately because of the m_disposed flag.
            if (m_disposed)
            {
                return;
            }

            // The flag is set before any cleanup, so a reentrant Dispose returns at once.
            m_disposed = true;

            // PrepareForShutdownAsync normally canceled and drained earlier;
            // this repeats the cancellation for immediate disposal.
            CancelPendingWork();

            // Trust material is disposed before the background scope and the TrustList handles it
            // works with.
            TrustMaterial.Dispose();

            m_backgroundWork.Dispose();

            // Each group node owns the TrustList attached in ConfigurePushTrustList, so each
            // handle is disposed here.
            foreach (ServerCertificateGroup certificateGroup in m_certificateGroups)
            {
                (certificateGroup.Node?.TrustList?.Handle as IDisposable)?.Dispose();
            }

            CertificatePush.Dispose();

            // The node reference is dropped, so later diagnostics refreshes have nothing to write
            // to.
            m_serverConfigurationNode = null;
            m_configurationFile?.Dispose();
            m_configurationFile = null;
            // The shared coordinator is reset, which discards transaction state across all its
            // users.
            Coordinator.Reset();
            // After this point TryGetShutdownToken returns false and CancelPendingWork does
            // nothing.
            m_shutdownCts.Dispose();
            AlarmScheduler.Dispose();
            // The notification flag is released last, after everything that could signal it has
            // been disposed.
            TrustMaterial.DisposeNotificationFlag();
        }

        /// <summary>
        /// Creates the certificate groups from the application configuration.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        /// <returns>A list of ServerCertificateGroup's</returns>
        private static List<ServerCertificateGroup> CreateCertificateGroups(ApplicationConfiguration configuration)
        {
            // The list order is fixed: default application group, then user-token group, then
            // HTTPS group when present.
            List<ServerCertificateGroup> certificateGroups = [];

            // The default application group is created unconditionally from the trusted peer and
            // issuer stores, which VerifyGroupId depends on.
            ServerCertificateGroup defaultApplicationGroup = new()
            {
                NodeId = ObjectIds.ServerConfiguration_CertificateGroups_DefaultApplicationGroup,
                BrowseName = Opc.Ua.BrowseNames.DefaultApplicationGroup,
                CertificateTypes = [],
                ApplicationCertificates = [],
                IssuerStore = CreateGroupStoreIdentifier(
                    configuration.SecurityConfiguration.TrustedIssuerCertificates),
                TrustedStore = CreateGroupStoreIdentifier(
                    configuration.SecurityConfiguration.TrustedPeerCertificates)
            };

            // Always added first, so it sits at index 0.
            certificateGroups.Add(defaultApplicationGroup);

            // The user-token and HTTPS groups are created only when both of
            // their trust stores are configured.
            if (configuration.SecurityConfiguration.UserIssuerCertificates is not null &&
                configuration.SecurityConfiguration.TrustedUserCertificates is not null)
            {
                certificateGroups.Add(new ServerCertificateGroup
                {
                    NodeId = ObjectIds.ServerConfiguration_CertificateGroups_DefaultUserTokenGroup,
                    BrowseName = Opc.Ua.BrowseNames.DefaultUserTokenGroup,
                    CertificateTypes = [],
                    ApplicationCertificates = [],
                    IssuerStore = CreateGroupStoreIdentifier(
                        configuration.SecurityConfiguration.UserIssuerCertificates),
                    TrustedStore = CreateGroupStoreIdentifier(
                        configuration.SecurityConfiguration.TrustedUserCertificates)
                });
            }

            // The HTTPS group is kept in a local variable so the routing loop below can target it.
            ServerCertificateGroup? defaultHttpsGroup = null;
            if (configuration.SecurityConfiguration.HttpsIssuerCertificates is not null &&
                configuration.SecurityConfiguration.TrustedHttpsCertificates is not null)
            {
                defaultHttpsGroup = new ServerCertificateGroup
                {
                    NodeId = ObjectIds.ServerConfiguration_CertificateGroups_DefaultHttpsGroup,
                    BrowseName = Opc.Ua.BrowseNames.DefaultHttpsGroup,
                    CertificateTypes = [],
                    ApplicationCertificates = [],
                    IssuerStore = CreateGroupStoreIdentifier(
                        configuration.SecurityConfiguration.HttpsIssuerCertificates),
                    TrustedStore = CreateGroupStoreIdentifier(
                        configuration.SecurityConfiguration.TrustedHttpsCertificates)
                };

                certificateGroups.Add(defaultHttpsGroup);
            }

            // populate the groups with the certificate configuration.
            foreach (CertificateIdentifier certificateIdentifier in configuration.SecurityConfiguration.ApplicationCertificates)
            {
                // Example: an HttpsCertificateType certificate goes to the HTTPS group when that
                // group exists. Any other type, or an HTTPS certificate with no HTTPS group, goes
                // to the default application group. The user-token group never receives
                // application certificates.
                ServerCertificateGroup certificateGroup = certificateIdentifier.CertificateType == ObjectTypeIds.HttpsCertificateType && defaultHttpsGroup is not null
                    ? defaultHttpsGroup
                    : defaultApplicationGroup;

                // Types are deduplicated while keeping first-seen order; two certificates of the
                // same type add that type once.
                if (!certificateGroup.CertificateTypes.Contains(certificateIdentifier.CertificateType))
                {
                    certificateGroup.CertificateTypes = [.. certificateGroup.CertificateTypes, certificateIdentifier.CertificateType];
                }

                // Every identifier is appended, so two certificates of the same type are both kept
                // in the group.
                certificateGroup.ApplicationCertificates = certificateGroup.ApplicationCertificates.AddItem(certificateIdentifier);
            }

            return certificateGroups;
        }


        /// <summary>
        /// Callback for configuration-file writes that require an encrypted channel; a denial is
        /// thrown from AuthorizePush.
        /// </summary>
        private void WriteAccessUserOnly(ISystemContext ctx)
        {
            AuthorizePush(ctx, requireEncryptedChannel: true);
        }

        /// <summary>
        /// Callback for configuration-file writes that do not require an encrypted channel; it
        /// still goes through the server authorization policy.
        /// </summary>
        private void WriteAccessAnonymous(ISystemContext ctx)
        {
            AuthorizePush(ctx, requireEncryptedChannel: false);
        }
    }
}
