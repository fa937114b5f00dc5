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

        /// <summary>The children of a trust list in the order the standard numbers them.</summary>
        private static readonly string[] s_trustListChildren =
        [
            "Size", "Writable", "UserWritable", "OpenCount", "MimeType",
            "Open", "Open_InputArguments", "Open_OutputArguments", "Close", "Close_InputArguments",
            "Read", "Read_InputArguments", "Read_OutputArguments", "Write", "Write_InputArguments",
            "GetPosition", "GetPosition_InputArguments", "GetPosition_OutputArguments",
            "SetPosition", "SetPosition_InputArguments", "LastUpdateTime",
            "OpenWithMasks", "OpenWithMasks_InputArguments", "OpenWithMasks_OutputArguments",
            "CloseAndUpdate", "CloseAndUpdate_InputArguments", "CloseAndUpdate_OutputArguments",
            "AddCertificate", "AddCertificate_InputArguments", "RemoveCertificate", "RemoveCertificate_InputArguments"
        ];

        private static readonly Dictionary<string, uint> s_standardIds = CreateStandardIds();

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
            ManagedApplicationPush.AddOptionalPushMembers(context, node);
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
            AssignIds(context, node);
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
        /// A node below the ServerConfiguration object gets its standard id; one the standard
        /// does not number here gets an id in namespace 0 made of its browse path, so it cannot
        /// collide with a standard numeric id.
        /// </summary>
        public override NodeId New(ISystemContext context, NodeState node)
        {
            string name = GetBrowsePath(node);
            return s_standardIds.TryGetValue(name, out uint id) ? new NodeId(id) : new NodeId(name, 0);
        }

        /// <summary>
        /// Gives the children of a node the ids <see cref="New"/> makes.
        /// </summary>
        private void AssignIds(ISystemContext context, NodeState node)
        {
            var children = new List<BaseInstanceState>();
            node.GetChildren(context, children);
            foreach (BaseInstanceState child in children)
            {
                child.NodeId = New(context, child);
                AssignIds(context, child);
            }
        }

        /// <summary>
        /// The standard ids of the ServerConfiguration object's children by their browse path.
        /// The trust lists of the HTTPS and user token groups number their children in the order
        /// of <see cref="s_trustListChildren"/>; the application group's trust list keeps the
        /// older ids, with new ones for the children added or renamed since.
        /// </summary>
        private static Dictionary<string, uint> CreateStandardIds()
        {
            var ids = new Dictionary<string, uint>
            {
                ["ServerConfiguration_ServerCapabilities"] = 12710,
                ["ServerConfiguration_SupportedPrivateKeyFormats"] = 12639,
                ["ServerConfiguration_MaxTrustListSize"] = 12640,
                ["ServerConfiguration_MulticastDnsEnabled"] = 12641,
                ["ServerConfiguration_CertificateGroups"] = 14053,
                ["ServerConfiguration_UpdateCertificate"] = 13737,
                ["ServerConfiguration_UpdateCertificate_InputArguments"] = 13738,
                ["ServerConfiguration_UpdateCertificate_OutputArguments"] = 13739,
                ["ServerConfiguration_CreateSigningRequest"] = 12737,
                ["ServerConfiguration_CreateSigningRequest_InputArguments"] = 12738,
                ["ServerConfiguration_CreateSigningRequest_OutputArguments"] = 12739,
                ["ServerConfiguration_ApplyChanges"] = 12740,
                ["ServerConfiguration_GetRejectedList"] = 12777,
                ["ServerConfiguration_GetRejectedList_OutputArguments"] = 12778,
                ["ServerConfiguration_CertificateGroups_DefaultApplicationGroup"] = Objects.ServerConfiguration_CertificateGroups_DefaultApplicationGroup,
                ["ServerConfiguration_CertificateGroups_DefaultApplicationGroup_TrustList"] = 12642,
                ["ServerConfiguration_CertificateGroups_DefaultApplicationGroup_CertificateTypes"] = 14161
            };
            foreach ((string group, uint first) in new[]
            {
                ("DefaultHttpsGroup", Objects.ServerConfiguration_CertificateGroups_DefaultHttpsGroup),
                ("DefaultUserTokenGroup", Objects.ServerConfiguration_CertificateGroups_DefaultUserTokenGroup)
            })
            {
                string prefix = "ServerConfiguration_CertificateGroups_" + group;
                ids[prefix] = first;
                ids[prefix + "_TrustList"] = first + 1;
                for (int ii = 0; ii < s_trustListChildren.Length; ii++)
                {
                    ids[prefix + "_TrustList_" + s_trustListChildren[ii]] = first + 2 + (uint)ii;
                }
                ids[prefix + "_CertificateTypes"] = first + 2 + (uint)s_trustListChildren.Length;
            }
            uint next = 12643;
            foreach (string child in s_trustListChildren)
            {
                ids["ServerConfiguration_CertificateGroups_DefaultApplicationGroup_TrustList_" + child] = child switch
                {
                    "Writable" => 14157,
                    "UserWritable" => 14158,
                    "MimeType" => 14159,
                    "CloseAndUpdate_InputArguments" => 14160,
                    _ => next
                };
                if (child is not ("MimeType" or "CloseAndUpdate_InputArguments"))
                {
                    next++;
                }
            }
            return ids;
        }
    }
}
