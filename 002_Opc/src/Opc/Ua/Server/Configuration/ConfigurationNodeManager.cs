using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Serves the ServerConfiguration object of the server (below the Server object) and binds
    /// its push-configuration methods, certificate groups and trust lists to the certificate
    /// manager of the application.
    /// </summary>
    public sealed class ConfigurationNodeManager :
        AsyncCustomNodeManager,
        IConfigurationNodeManager,
        INamespaceMetadataSnapshot
    {
        /// <summary>The ServerConfiguration object (i=12637).</summary>
        private static readonly NodeId s_serverConfigurationId = new(12637u);

        private readonly ServerConfigurationOptions m_options;
        private readonly IPendingCertificateKeyStore? m_pendingKeyStore;
        private ServerPushConfiguration? m_engine;

        /// <summary>
        /// Creates the node manager of the server configuration.
        /// </summary>
        public ConfigurationNodeManager(
            IServerInternal server,
            ApplicationConfiguration configuration,
            ServerConfigurationOptions? options = null,
            IPendingCertificateKeyStore? pendingKeyStore = null)
            : base(server, configuration, Namespaces.OpcUa)
        {
            m_options = options ?? new ServerConfigurationOptions();
            m_pendingKeyStore = pendingKeyStore;
        }

        /// <summary>The ServerConfiguration node, once the address space exists.</summary>
        public ServerConfigurationState? ServerConfiguration { get; private set; }

        /// <summary>The push-configuration engine of the server, once the address space exists.</summary>
        public IServerPushContext? PushConfiguration => m_engine;

        /// <summary>
        /// Fails when a managed application shares an identity, a certificate manager or a store
        /// with the server.
        /// </summary>
        public void ValidateManagedApplicationIsolation(ApplicationConfiguration application)
        {
            if (Configuration != null)
            {
                ApplicationConfigurationPushBinding.ValidateIsolation(application, Configuration);
            }
        }

        /// <summary>Whether the server keeps its pending keys in the store.</summary>
        public bool UsesPendingKeyStore(IPendingCertificateKeyStore store)
        {
            return m_engine != null && ReferenceEquals(m_engine.PendingKeyStore, store);
        }

        /// <summary>Whether the server reads its configuration file from the provider.</summary>
        public bool UsesConfigurationFileProvider(IApplicationConfigurationFileProvider provider)
        {
            return ReferenceEquals(m_options.ConfigurationFileProvider, provider);
        }

        /// <inheritdoc/>
        public ValueTask<NamespaceMetadataState?> GetNamespaceMetadataStateAsync(
            ushort namespaceIndex,
            CancellationToken cancellationToken = default)
        {
            return new ValueTask<NamespaceMetadataState?>((NamespaceMetadataState?)null);
        }

        /// <inheritdoc/>
        bool INamespaceMetadataSnapshot.TryGetNamespaceMetadataState(ushort namespaceIndex, out NamespaceMetadataNode? state)
        {
            state = null;
            return false;
        }

        /// <inheritdoc/>
        protected override NodeStateCollection LoadPredefinedNodes(ISystemContext context)
        {
            var node = new ServerConfigurationState(null);
            node.Create(context, s_serverConfigurationId, new QualifiedName("ServerConfiguration"), new LocalizedText("ServerConfiguration"), false);
            node.AddGetCertificates(context)
                .AddCreateSelfSignedCertificate(context)
                .AddDeleteCertificate(context)
                .AddCancelChanges(context)
                .AddSupportsTransactions(context)
                .AddTransactionDiagnostics(context)
                .AddApplicationUri(context)
                .AddProductUri(context)
                .AddApplicationType(context)
                .AddApplicationNames(context);
            // The optional members the options make use of are served too.
            if (m_options.ResetProvider != null)
            {
                node.AddResetToServerDefaults(context);
            }
            if (m_options.ConfigurationFileProvider != null)
            {
                node.AddConfigurationFile(context);
            }
            if (m_options.HasSecureElement != null)
            {
                node.AddHasSecureElement(context);
            }
            if (m_options.InApplicationSetup != null)
            {
                node.AddInApplicationSetup(context);
            }
            CertificateGroupFolderState folder = node.CertificateGroups;
            SecurityConfiguration security = Configuration!.SecurityConfiguration;
            if (security.UserIssuerCertificates != null && security.TrustedUserCertificates != null)
            {
                folder.AddDefaultUserTokenGroup(context);
            }
            if (security.HttpsIssuerCertificates != null && security.TrustedHttpsCertificates != null)
            {
                folder.AddDefaultHttpsGroup(context);
            }
            AssignIds(context, node, "ServerConfiguration");
            node.AddReference(ReferenceTypeIds.HasComponent, true, ObjectIds.Server);
            ServerConfiguration = node;
            return [node];
        }

        /// <inheritdoc/>
        public override async ValueTask CreateAddressSpaceAsync(
            IDictionary<NodeId, IList<IReference>> externalReferences,
            CancellationToken cancellationToken = default)
        {
            await base.CreateAddressSpaceAsync(externalReferences, cancellationToken).ConfigureAwait(false);
            ServerConfigurationState node = ServerConfiguration!;
            AddReferences(ObjectIds.Server, ReferenceTypeIds.HasComponent, false, node.NodeId, externalReferences);

            m_engine = new ServerPushConfiguration(
                Server,
                Configuration!,
                Server.Telemetry.CreateLogger<ConfigurationNodeManager>(),
                SystemContext,
                null!,
                null!,
                m_pendingKeyStore!,
                null!,
                null!,
                m_options);
            foreach (ServerCertificateGroup group in m_engine.CertificateGroups)
            {
                group.Node = group.BrowseName switch
                {
                    BrowseNames.DefaultHttpsGroup => node.CertificateGroups.DefaultHttpsGroup,
                    BrowseNames.DefaultUserTokenGroup => node.CertificateGroups.DefaultUserTokenGroup,
                    _ => node.CertificateGroups.DefaultApplicationGroup
                };
                group.NodeId = group.Node.NodeId;
                group.TrustListId = group.Node.TrustList.NodeId;
            }
            m_engine.ConfigureServerConfiguration(SystemContext, node, this);

            // The nodes the configuration added (the optional children) are served too.
            AddPredefinedNodes(SystemContext, [node]);
        }

        /// <inheritdoc/>
        public override async ValueTask DeleteAddressSpaceAsync(CancellationToken cancellationToken = default)
        {
            if (m_engine != null)
            {
                await m_engine.PrepareForShutdownAsync().ConfigureAwait(false);
                m_engine.Dispose();
                m_engine = null;
            }
            await base.DeleteAddressSpaceAsync(cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// A node below the ServerConfiguration object gets an id in namespace 0 made of its
        /// browse path, so it cannot collide with a standard numeric id.
        /// </summary>
        public override NodeId New(ISystemContext context, NodeState node)
        {
            var path = new List<string>();
            for (NodeState? current = node; current != null; current = (current as BaseInstanceState)?.Parent)
            {
                path.Insert(0, current.BrowseName.Name ?? string.Empty);
            }
            return new NodeId(string.Join("_", path), 0);
        }

        /// <summary>
        /// The standard nodes keep their standard ids; the others get ids in namespace 0 made of
        /// their browse path below the ServerConfiguration object.
        /// </summary>
        private static void AssignIds(ISystemContext context, NodeState node, string path)
        {
            var children = new List<BaseInstanceState>();
            node.GetChildren(context, children);
            foreach (BaseInstanceState child in children)
            {
                string childPath = path + "_" + child.BrowseName.Name;
                child.NodeId = childPath switch
                {
                    "ServerConfiguration_CertificateGroups_DefaultApplicationGroup" => ObjectIds.ServerConfiguration_CertificateGroups_DefaultApplicationGroup,
                    "ServerConfiguration_CertificateGroups_DefaultHttpsGroup" => ObjectIds.ServerConfiguration_CertificateGroups_DefaultHttpsGroup,
                    "ServerConfiguration_CertificateGroups_DefaultUserTokenGroup" => ObjectIds.ServerConfiguration_CertificateGroups_DefaultUserTokenGroup,
                    _ => new NodeId(childPath, 0)
                };
                AssignIds(context, child, childPath);
            }
        }
    }
}
