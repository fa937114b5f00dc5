using Opc.Ua;
using Opc.Ua.Server.Nodes;

namespace Opc.Ua.Gds;

/// <summary>
/// Provides generated node-state factories for imported node sets.
/// </summary>
public sealed partial class OpcUaGdsNodeSetImportFactoryProvider : INodeSetImportFactoryProvider
{
    /// <summary>
    /// A factory for creating RevokeCertificateMethodState instances when a reference is followed.
    /// </summary>
    private sealed partial class ImportFactory0030 : INodeSetImportFactory
    {
        /// <summary>
        /// Every factory here reports Method. This must agree with the state that CreateEmptyState
        /// returns, which is always a method state.
        /// </summary>
        public NodeClass NodeClass => NodeClass.Method;
        /// <summary>
        /// Factories are matched by the node's own NodeId. Each distinct node therefore needs its
        /// own factory, even when several nodes share one state type.
        /// </summary>
        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;
        /// <summary>
        /// The numeric identifier only means something together with this namespace URI. The same
        /// number under the core UA URI names a different node. Each read builds a new
        /// ExpandedNodeId, so any comparison against it must be by value, not by reference.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(15003u, "http://opcfoundation.org/UA/GDS/", 0);

        /// <summary>
        /// The parent is null, so the state is created detached. This factory sets none of its
        /// attributes. Every call returns a new instance, so no two imported nodes share a state
        /// object.
        /// </summary>
        public NodeState CreateEmptyState()
            => new RevokeCertificateMethodState(null);

        /// <summary>
        /// The factory has no fields, so one shared instance serves every import.
        /// </summary>
        public static ImportFactory0030 Instance { get; } = new();
    }

    /// <summary>
    /// A factory for creating AddIdentityMethodState instances when a reference is followed.
    /// </summary>
    private sealed class ImportFactory0031 : INodeSetImportFactory
    {
        /// <summary>
        /// Private, so that Instance is the only way to obtain this factory.
        /// </summary>
        private ImportFactory0031()
        {
        }

        public NodeClass NodeClass => NodeClass.Method;
        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;
        /// <summary>
        /// This id is in the core UA namespace rather than the GDS one, even though the provider
        /// belongs to Opc.Ua.Gds.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(15624u, "http://opcfoundation.org/UA/", 0);

        /// <summary>
        /// Fully qualified because name lookup from Opc.Ua.Gds searches that namespace before
        /// Opc.Ua. A same-named GDS type would otherwise be bound instead.
        /// </summary>
        public NodeState CreateEmptyState()
            => new Opc.Ua.AddIdentityMethodState(null);

        public static ImportFactory0031 Instance { get; } = new();
    }

    /// <summary>
    /// A factory for creating RemoveIdentityMethodState instances when a reference is followed.
    /// </summary>
    private sealed class ImportFactory0032 : INodeSetImportFactory
    {
        private ImportFactory0032()
        {
        }

        public NodeClass NodeClass => NodeClass.Method;
        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;
        /// <summary>
        /// Core UA namespace, like ImportFactory0031. Changing the URI would make this factory
        /// match a different node.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(15626u, "http://opcfoundation.org/UA/", 0);

        public NodeState CreateEmptyState()
            => new Opc.Ua.RemoveIdentityMethodState(null);

        public static ImportFactory0032 Instance { get; } = new();
    }

    /// <summary>
    /// A factory for creating FindApplicationsMethodState instances when a reference is followed.
    /// </summary>
    private sealed class ImportFactory0033 : INodeSetImportFactory
    {
        private ImportFactory0033()
        {
        }

        public NodeClass NodeClass => NodeClass.Method;
        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;
        /// <summary>
        /// Identifier 15 here and identifier 2 in ImportFactory0053 both produce
        /// FindApplicationsMethodState. Both entries are needed because matching is by NodeId, not
        /// by state type.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(15u, "http://opcfoundation.org/UA/GDS/", 0);

        public NodeState CreateEmptyState()
            => new FindApplicationsMethodState(null);

        public static ImportFactory0033 Instance { get; } = new();
    }

    /// <summary>
    /// A factory for creating AddApplicationMethodState instances when a reference is followed.
    /// </summary>
    private sealed class ImportFactory0034 : INodeSetImportFactory
    {
        private ImportFactory0034()
        {
        }

        public NodeClass NodeClass => NodeClass.Method;
        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;
        /// <summary>
        /// Core UA namespace. The created state is the core AddApplicationMethodState, qualified
        /// for the same reason as in ImportFactory0031.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(16176u, "http://opcfoundation.org/UA/", 0);

        public NodeState CreateEmptyState()
            => new Opc.Ua.AddApplicationMethodState(null);

        public static ImportFactory0034 Instance { get; } = new();
    }

    /// <summary>
    /// A factory for creating RemoveApplicationMethodState instances when a reference is followed.
    /// </summary>
    private sealed class ImportFactory0035 : INodeSetImportFactory
    {
        private ImportFactory0035()
        {
        }

        public NodeClass NodeClass => NodeClass.Method;
        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;
        /// <summary>
        /// Core UA namespace, paired with the qualified core RemoveApplicationMethodState below.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(16178u, "http://opcfoundation.org/UA/", 0);

        public NodeState CreateEmptyState()
            => new Opc.Ua.RemoveApplicationMethodState(null);

        public static ImportFactory0035 Instance { get; } = new();
    }

    /// <summary>
    /// A factory for creating AddEndpointMethodState instances when a reference is followed.
    /// </summary>
    private sealed class ImportFactory0036 : INodeSetImportFactory
    {
        private ImportFactory0036()
        {
        }

        public NodeClass NodeClass => NodeClass.Method;
        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;
        /// <summary>
        /// Core UA namespace, paired with the qualified core AddEndpointMethodState below.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(16180u, "http://opcfoundation.org/UA/", 0);

        public NodeState CreateEmptyState()
            => new Opc.Ua.AddEndpointMethodState(null);

        public static ImportFactory0036 Instance { get; } = new();
    }

    /// <summary>
    /// A factory for creating RemoveEndpointMethodState instances when a reference is followed.
    /// </summary>
    private sealed class ImportFactory0037 : INodeSetImportFactory
    {
        private ImportFactory0037()
        {
        }

        public NodeClass NodeClass => NodeClass.Method;
        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;
        /// <summary>
        /// Core UA namespace, paired with the qualified core RemoveEndpointMethodState below.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(16182u, "http://opcfoundation.org/UA/", 0);

        public NodeState CreateEmptyState()
            => new Opc.Ua.RemoveEndpointMethodState(null);

        public static ImportFactory0037 Instance { get; } = new();
    }

    /// <summary>
    /// A factory for creating KeyCredentialStartRequestMethodState instances when a reference is followed.
    /// </summary>
    private sealed class ImportFactory0038 : INodeSetImportFactory
    {
        private ImportFactory0038()
        {
        }

        public NodeClass NodeClass => NodeClass.Method;
        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;
        public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(168u, "http://opcfoundation.org/UA/GDS/", 0);

        public NodeState CreateEmptyState()
            => new KeyCredentialStartRequestMethodState(null);

        public static ImportFactory0038 Instance { get; } = new();
    }

    /// <summary>
    /// A factory for creating UpdateApplicationMethodState instances when a reference is followed.
    /// </summary>
    private sealed class ImportFactory0039 : INodeSetImportFactory
    {
        private ImportFactory0039()
        {
        }

        public NodeClass NodeClass => NodeClass.Method;
        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;
        /// <summary>
        /// Identifiers 186 here and 188 in ImportFactory0040 both yield
        /// UpdateApplicationMethodState. Removing either entry leaves that node without a factory.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(186u, "http://opcfoundation.org/UA/GDS/", 0);

        public NodeState CreateEmptyState()
            => new UpdateApplicationMethodState(null);

        public static ImportFactory0039 Instance { get; } = new();
    }

    /// <summary>
    /// A factory for creating UpdateApplicationMethodState instances when a reference is followed.
    /// </summary>
    private sealed class ImportFactory0040 : INodeSetImportFactory
    {
        private ImportFactory0040()
        {
        }

        public NodeClass NodeClass => NodeClass.Method;
        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;
        /// <summary>
        /// Second node mapped to UpdateApplicationMethodState. See ImportFactory0039.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(188u, "http://opcfoundation.org/UA/GDS/", 0);

        public NodeState CreateEmptyState()
            => new UpdateApplicationMethodState(null);

        public static ImportFactory0040 Instance { get; } = new();
    }

    /// <summary>
    /// A factory for creating RegisterApplicationMethodState instances when a reference is followed.
    /// </summary>
    private sealed class ImportFactory0041 : INodeSetImportFactory
    {
        private ImportFactory0041()
        {
        }

        public NodeClass NodeClass => NodeClass.Method;
        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;
        /// <summary>
        /// GDS identifier 18 differs from core or GDS ids with other numbers. Only the exact pair
        /// of number and URI selects this factory.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(18u, "http://opcfoundation.org/UA/GDS/", 0);

        public NodeState CreateEmptyState()
            => new RegisterApplicationMethodState(null);

        public static ImportFactory0041 Instance { get; } = new();
    }

    /// <summary>
    /// A factory for creating GetTrustListMethodState instances when a reference is followed.
    /// </summary>
    private sealed class ImportFactory0042 : INodeSetImportFactory
    {
        private ImportFactory0042()
        {
        }

        public NodeClass NodeClass => NodeClass.Method;
        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;
        /// <summary>
        /// Identifiers 190 here and 197 in ImportFactory0044 both yield GetTrustListMethodState.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(190u, "http://opcfoundation.org/UA/GDS/", 0);

        public NodeState CreateEmptyState()
            => new GetTrustListMethodState(null);

        public static ImportFactory0042 Instance { get; } = new();
    }

    /// <summary>
    /// A factory for creating KeyCredentialFinishRequestMethodState instances when a reference is followed.
    /// </summary>
    private sealed class ImportFactory0043 : INodeSetImportFactory
    {
        private ImportFactory0043()
        {
        }

        public NodeClass NodeClass => NodeClass.Method;
        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;
        public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(196u, "http://opcfoundation.org/UA/GDS/", 0);

        public NodeState CreateEmptyState()
            => new KeyCredentialFinishRequestMethodState(null);

        public static ImportFactory0043 Instance { get; } = new();
    }

    /// <summary>
    /// A factory for creating GetTrustListMethodState instances when a reference is followed.
    /// </summary>
    private sealed class ImportFactory0044 : INodeSetImportFactory
    {
        private ImportFactory0044()
        {
        }

        public NodeClass NodeClass => NodeClass.Method;
        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;
        /// <summary>
        /// Second node mapped to GetTrustListMethodState. See ImportFactory0042.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(197u, "http://opcfoundation.org/UA/GDS/", 0);

        public NodeState CreateEmptyState()
            => new GetTrustListMethodState(null);

        public static ImportFactory0044 Instance { get; } = new();
    }

    /// <summary>
    /// A factory for creating GetApplicationMethodState instances when a reference is followed.
    /// </summary>
    private sealed class ImportFactory0045 : INodeSetImportFactory
    {
        private ImportFactory0045()
        {
        }

        public NodeClass NodeClass => NodeClass.Method;
        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;
        /// <summary>
        /// Identifiers 207 here and 210 in ImportFactory0046 both yield GetApplicationMethodState.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(207u, "http://opcfoundation.org/UA/GDS/", 0);

        public NodeState CreateEmptyState()
            => new GetApplicationMethodState(null);

        public static ImportFactory0045 Instance { get; } = new();
    }

    /// <summary>
    /// A factory for creating GetApplicationMethodState instances when a reference is followed.
    /// </summary>
    private sealed class ImportFactory0046 : INodeSetImportFactory
    {
        private ImportFactory0046()
        {
        }

        public NodeClass NodeClass => NodeClass.Method;
        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;
        /// <summary>
        /// Second node mapped to GetApplicationMethodState. See ImportFactory0045.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(210u, "http://opcfoundation.org/UA/GDS/", 0);

        public NodeState CreateEmptyState()
            => new GetApplicationMethodState(null);

        public static ImportFactory0046 Instance { get; } = new();
    }

    /// <summary>
    /// A factory for creating GetCertificateStatusMethodState instances when a reference is followed.
    /// </summary>
    private sealed class ImportFactory0047 : INodeSetImportFactory
    {
        private ImportFactory0047()
        {
        }

        public NodeClass NodeClass => NodeClass.Method;
        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;
        /// <summary>
        /// Identifiers 219 here and 222 in ImportFactory0049 both yield
        /// GetCertificateStatusMethodState.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(219u, "http://opcfoundation.org/UA/GDS/", 0);

        public NodeState CreateEmptyState()
            => new GetCertificateStatusMethodState(null);

        public static ImportFactory0047 Instance { get; } = new();
    }

    /// <summary>
    /// A factory for creating UnregisterApplicationMethodState instances when a reference is followed.
    /// </summary>
    private sealed class ImportFactory0048 : INodeSetImportFactory
    {
        private ImportFactory0048()
        {
        }

        public NodeClass NodeClass => NodeClass.Method;
        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;
        public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(21u, "http://opcfoundation.org/UA/GDS/", 0);

        public NodeState CreateEmptyState()
            => new UnregisterApplicationMethodState(null);

        public static ImportFactory0048 Instance { get; } = new();
    }

    /// <summary>
    /// A factory for creating GetCertificateStatusMethodState instances when a reference is followed.
    /// </summary>
    private sealed class ImportFactory0049 : INodeSetImportFactory
    {
        private ImportFactory0049()
        {
        }

        public NodeClass NodeClass => NodeClass.Method;
        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;
        /// <summary>
        /// Second node mapped to GetCertificateStatusMethodState. See ImportFactory0047.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(222u, "http://opcfoundation.org/UA/GDS/", 0);

        public NodeState CreateEmptyState()
            => new GetCertificateStatusMethodState(null);

        public static ImportFactory0049 Instance { get; } = new();
    }

    /// <summary>
    /// A factory for creating GetCertificateGroupsMethodState instances when a reference is followed.
    /// </summary>
    private sealed class ImportFactory0050 : INodeSetImportFactory
    {
        private ImportFactory0050()
        {
        }

        public NodeClass NodeClass => NodeClass.Method;
        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;
        /// <summary>
        /// Identifiers 230 here and 369 in ImportFactory0054 both yield
        /// GetCertificateGroupsMethodState.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(230u, "http://opcfoundation.org/UA/GDS/", 0);

        public NodeState CreateEmptyState()
            => new GetCertificateGroupsMethodState(null);

        public static ImportFactory0050 Instance { get; } = new();
    }

    /// <summary>
    /// A factory for creating GetServiceDescriptionMethodState instances when a reference is followed.
    /// </summary>
    private sealed class ImportFactory0051 : INodeSetImportFactory
    {
        private ImportFactory0051()
        {
        }

        public NodeClass NodeClass => NodeClass.Method;
        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;
        public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(238u, "http://opcfoundation.org/UA/GDS/", 0);

        public NodeState CreateEmptyState()
            => new GetServiceDescriptionMethodState(null);

        public static ImportFactory0051 Instance { get; } = new();
    }

    /// <summary>
    /// A factory for creating QueryServersMethodState instances when a reference is followed.
    /// </summary>
    private sealed class ImportFactory0052 : INodeSetImportFactory
    {
        private ImportFactory0052()
        {
        }

        public NodeClass NodeClass => NodeClass.Method;
        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;
        public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(23u, "http://opcfoundation.org/UA/GDS/", 0);

        public NodeState CreateEmptyState()
            => new QueryServersMethodState(null);

        public static ImportFactory0052 Instance { get; } = new();
    }

    /// <summary>
    /// A factory for creating FindApplicationsMethodState instances when a reference is followed.
    /// </summary>
    private sealed class ImportFactory0053 : INodeSetImportFactory
    {
        private ImportFactory0053()
        {
        }

        public NodeClass NodeClass => NodeClass.Method;
        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;
        /// <summary>
        /// Second node mapped to FindApplicationsMethodState. See ImportFactory0033.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(2u, "http://opcfoundation.org/UA/GDS/", 0);

        public NodeState CreateEmptyState()
            => new FindApplicationsMethodState(null);

        public static ImportFactory0053 Instance { get; } = new();
    }

    /// <summary>
    /// A factory for creating GetCertificateGroupsMethodState instances when a reference is followed.
    /// </summary>
    private sealed class ImportFactory0054 : INodeSetImportFactory
    {
        private ImportFactory0054()
        {
        }

        public NodeClass NodeClass => NodeClass.Method;
        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;
        /// <summary>
        /// Second node mapped to GetCertificateGroupsMethodState. See ImportFactory0050.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(369u, "http://opcfoundation.org/UA/GDS/", 0);

        public NodeState CreateEmptyState()
            => new GetCertificateGroupsMethodState(null);

        public static ImportFactory0054 Instance { get; } = new();
    }

    /// <summary>
    /// A factory for creating GetCertificatesMethodState instances when a reference is followed.
    /// </summary>
    private sealed class ImportFactory0055 : INodeSetImportFactory
    {
        private ImportFactory0055()
        {
        }

        public NodeClass NodeClass => NodeClass.Method;
        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;
        public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(43u, "http://opcfoundation.org/UA/GDS/", 0);

        public NodeState CreateEmptyState()
            => new GetCertificatesMethodState(null);

        public static ImportFactory0055 Instance { get; } = new();
    }

    /// <summary>
    /// A factory for creating CheckRevocationStatusMethodState instances when a reference is followed.
    /// </summary>
    private sealed class ImportFactory0056 : INodeSetImportFactory
    {
        private ImportFactory0056()
        {
        }

        public NodeClass NodeClass => NodeClass.Method;
        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;
        public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(46u, "http://opcfoundation.org/UA/GDS/", 0);

        public NodeState CreateEmptyState()
            => new CheckRevocationStatusMethodState(null);

        public static ImportFactory0056 Instance { get; } = new();
    }

    /// <summary>
    /// A factory for creating StartNewKeyPairRequestMethodState instances when a reference is followed.
    /// </summary>
    private sealed class ImportFactory0057 : INodeSetImportFactory
    {
        private ImportFactory0057()
        {
        }

        public NodeClass NodeClass => NodeClass.Method;
        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;
        public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(48u, "http://opcfoundation.org/UA/GDS/", 0);

        public NodeState CreateEmptyState()
            => new StartNewKeyPairRequestMethodState(null);

        public static ImportFactory0057 Instance { get; } = new();
    }

    /// <summary>
    /// A factory for creating OpenMethodState instances when a reference is followed.
    /// </summary>
    private sealed class ImportFactory0058 : INodeSetImportFactory
    {
        private ImportFactory0058()
        {
        }

        public NodeClass NodeClass => NodeClass.Method;
        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;
        /// <summary>
        /// The id is in the GDS namespace, yet the state below is the core OpenMethodState. The
        /// namespace of the id and the namespace of the state type are chosen independently of each
        /// other.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(519u, "http://opcfoundation.org/UA/GDS/", 0);

        /// <summary>
        /// Qualified so that lookup from Opc.Ua.Gds binds to the core type.
        /// </summary>
        public NodeState CreateEmptyState()
            => new Opc.Ua.OpenMethodState(null);

        public static ImportFactory0058 Instance { get; } = new();
    }

    /// <summary>
    /// A factory for creating StartSigningRequestMethodState instances when a reference is followed.
    /// </summary>
    private sealed class ImportFactory0059 : INodeSetImportFactory
    {
        private ImportFactory0059()
        {
        }

        public NodeClass NodeClass => NodeClass.Method;
        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;
        public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(51u, "http://opcfoundation.org/UA/GDS/", 0);

        public NodeState CreateEmptyState()
            => new StartSigningRequestMethodState(null);

        public static ImportFactory0059 Instance { get; } = new();
    }

    /// <summary>
    /// A factory for creating method node states when a reference is followed.
    /// </summary>
    private sealed partial class ImportFactory0060 : INodeSetImportFactory
    {
        /// <summary>
        /// Private, so that the only instances are those the provider creates.
        /// </summary>
        private ImportFactory0060()
        {
        }

        /// <summary>
        /// Method, like every other factory in this provider.
        /// </summary>
        public NodeClass NodeClass => NodeClass.Method;
        /// <summary>
        /// Matched by NodeId like the others, so it applies to exactly one node id.
        /// </summary>
        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;
    }
}
