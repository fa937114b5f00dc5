/*
 * Supplies the nodeset importer with factories that pair one node identifier in the GDS namespace
 * with the method state type to build for that node. Every factory from ImportFactory0091 on
 * reports NodeClass.Method, uses NodeSetImportDiscriminator.NodeId, and gives its numeric
 * identifier through DiscriminatorId. CreateEmptyState then returns a new, parentless state object
 * of a fixed type. Many identifiers lead to the same state type, so the identifier, not the state
 * type, is what tells two factories apart. The factories keep no fields and share no state, and
 * each is reached through its static Instance property.
 */
using System.CodeDom.Compiler;
using Opc.Ua.Server.Nodes;

namespace Opc.Ua.Gds
{
    public sealed partial class OpcUaGdsNodeSetImportFactoryProvider : INodeSetImportFactoryProvider
    {
        private sealed partial class ImportFactory0090 : INodeSetImportFactory
        {
            /// <summary>
            /// The property initializer runs once, when the type is initialized, so every caller
            /// gets this same object; sharing it is harmless because the class shown here has no
            /// fields.
            /// </summary>
            public static ImportFactory0090 Instance { get; } = new ImportFactory0090();

            /// <summary>
            /// Builds a fresh QueryApplicationsMethodState on each call, so two imported nodes
            /// never end up sharing one state object; passing parent: null returns it unattached to
            /// any parent node.
            /// </summary>
            public NodeState CreateEmptyState() => new QueryApplicationsMethodState(parent: null);
        }

        /// <summary>
        /// Matches identifier 1000040 and builds a QueryServersMethodState; ImportFactory0102
        /// builds the same type for identifier 10, so the two factories differ only in
        /// DiscriminatorId.
        /// </summary>
        private sealed class ImportFactory0091 : INodeSetImportFactory
        {
            /// <summary>
            /// Same singleton pattern as the other factories here: created once during type
            /// initialization and handed out unchanged on every read.
            /// </summary>
            public static ImportFactory0091 Instance { get; } = new ImportFactory0091();

            /// <summary>
            /// Being private, this constructor leaves Instance as the only object of the type; code
            /// outside the class cannot write new ImportFactory0091().
            /// </summary>
            private ImportFactory0091()
            {
            }

            /// <summary>
            /// Method matches the kind of node that CreateEmptyState returns, since every state
            /// built in these factories is a method state.
            /// </summary>
            public NodeClass NodeClass => NodeClass.Method;

            /// <summary>
            /// With NodeId as the discriminator, DiscriminatorId below carries one concrete node's
            /// identifier rather than a shared type's.
            /// </summary>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            /// <summary>
            /// Being expression-bodied, this builds a new ExpandedNodeId on every read. It carries
            /// the namespace URI itself instead of a namespace index, so the value does not depend
            /// on where the GDS namespace sits in a namespace table.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000040u, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// Leaving the parent null means the caller receives a detached state; the matching
            /// factory for identifier 10 builds this same type.
            /// </summary>
            public NodeState CreateEmptyState() => new QueryServersMethodState(parent: null);
        }

        private sealed class ImportFactory0092 : INodeSetImportFactory
        {
            public static ImportFactory0092 Instance { get; } = new ImportFactory0092();

            private ImportFactory0092()
            {
            }

            public NodeClass NodeClass => NodeClass.Method;

            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            /// <summary>
            /// Identifiers 1004 here, 1006 in ImportFactory0093 and 238 in ImportFactory0120 all
            /// lead to GetServiceDescriptionMethodState, so changing the state type in one of these
            /// factories leaves the other two as they are.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1004u, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// Each call builds a separate GetServiceDescriptionMethodState, even though three
            /// identifiers in this group use that type.
            /// </summary>
            public NodeState CreateEmptyState() => new GetServiceDescriptionMethodState(parent: null);
        }

        private sealed class ImportFactory0093 : INodeSetImportFactory
        {
            public static ImportFactory0093 Instance { get; } = new ImportFactory0093();

            private ImportFactory0093()
            {
            }

            public NodeClass NodeClass => NodeClass.Method;

            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            /// <summary>
            /// Differs from ImportFactory0092 only in this identifier, 1006 instead of 1004; both
            /// build the same state type.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1006u, "http://opcfoundation.org/UA/GDS/");

            public NodeState CreateEmptyState() => new GetServiceDescriptionMethodState(parent: null);
        }

        private sealed class ImportFactory0094 : INodeSetImportFactory
        {
            public static ImportFactory0094 Instance { get; } = new ImportFactory0094();

            private ImportFactory0094()
            {
            }

            public NodeClass NodeClass => NodeClass.Method;

            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            /// <summary>
            /// Identifier 101 goes with StartRequestTokenMethodState, while ImportFactory0101 pairs
            /// 104 with FinishRequestTokenMethodState.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(101u, "http://opcfoundation.org/UA/GDS/");

            public NodeState CreateEmptyState() => new StartRequestTokenMethodState(parent: null);
        }

        private sealed class ImportFactory0095 : INodeSetImportFactory
        {
            public static ImportFactory0095 Instance { get; } = new ImportFactory0095();

            private ImportFactory0095()
            {
            }

            public NodeClass NodeClass => NodeClass.Method;

            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            /// <summary>
            /// The key credential factories form three groups of start, finish and revoke states:
            /// 1023, 1026 and 1029; then 1031, 1034 and 1037; then 168 and 196, which have start
            /// and finish states but no revoke factory in this group.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1023u, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// KeyCredentialStartRequestMethodState is also built by ImportFactory0098 and
            /// ImportFactory0107 for identifiers 1031 and 168.
            /// </summary>
            public NodeState CreateEmptyState() => new KeyCredentialStartRequestMethodState(parent: null);
        }

        private sealed class ImportFactory0096 : INodeSetImportFactory
        {
            public static ImportFactory0096 Instance { get; } = new ImportFactory0096();

            private ImportFactory0096()
            {
            }

            public NodeClass NodeClass => NodeClass.Method;

            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1026u, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// KeyCredentialFinishRequestMethodState is shared with ImportFactory0099 and
            /// ImportFactory0112, which use identifiers 1034 and 196.
            /// </summary>
            public NodeState CreateEmptyState() => new KeyCredentialFinishRequestMethodState(parent: null);
        }

        private sealed class ImportFactory0097 : INodeSetImportFactory
        {
            public static ImportFactory0097 Instance { get; } = new ImportFactory0097();

            private ImportFactory0097()
            {
            }

            public NodeClass NodeClass => NodeClass.Method;

            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1029u, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// Revoke states come only from this factory and ImportFactory0100, for identifiers
            /// 1029 and 1037.
            /// </summary>
            public NodeState CreateEmptyState() => new KeyCredentialRevokeMethodState(parent: null);
        }

        private sealed class ImportFactory0098 : INodeSetImportFactory
        {
            public static ImportFactory0098 Instance { get; } = new ImportFactory0098();

            private ImportFactory0098()
            {
            }

            public NodeClass NodeClass => NodeClass.Method;

            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1031u, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// Builds the same start type as ImportFactory0095; only the identifier, 1031, tells
            /// the two factories apart.
            /// </summary>
            public NodeState CreateEmptyState() => new KeyCredentialStartRequestMethodState(parent: null);
        }

        private sealed class ImportFactory0099 : INodeSetImportFactory
        {
            public static ImportFactory0099 Instance { get; } = new ImportFactory0099();

            private ImportFactory0099()
            {
            }

            public NodeClass NodeClass => NodeClass.Method;

            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1034u, "http://opcfoundation.org/UA/GDS/");

            public NodeState CreateEmptyState() => new KeyCredentialFinishRequestMethodState(parent: null);
        }

        private sealed class ImportFactory0100 : INodeSetImportFactory
        {
            public static ImportFactory0100 Instance { get; } = new ImportFactory0100();

            private ImportFactory0100()
            {
            }

            public NodeClass NodeClass => NodeClass.Method;

            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1037u, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// Second of the two revoke factories; it differs from ImportFactory0097 only in
            /// DiscriminatorId.
            /// </summary>
            public NodeState CreateEmptyState() => new KeyCredentialRevokeMethodState(parent: null);
        }

        private sealed class ImportFactory0101 : INodeSetImportFactory
        {
            public static ImportFactory0101 Instance { get; } = new ImportFactory0101();

            private ImportFactory0101()
            {
            }

            public NodeClass NodeClass => NodeClass.Method;

            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(104u, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// Builds the finish state that pairs with the start state built for identifier 101 in
            /// ImportFactory0094.
            /// </summary>
            public NodeState CreateEmptyState() => new FinishRequestTokenMethodState(parent: null);
        }

        private sealed class ImportFactory0102 : INodeSetImportFactory
        {
            public static ImportFactory0102 Instance { get; } = new ImportFactory0102();

            private ImportFactory0102()
            {
            }

            public NodeClass NodeClass => NodeClass.Method;

            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            /// <summary>
            /// The u suffix makes 10 a uint literal, which matches the ExpandedNodeId(uint, string)
            /// constructor. It is a different value from the 1000040 used in ImportFactory0091,
            /// although both begin with the digits 10.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(10u, "http://opcfoundation.org/UA/GDS/");

            public NodeState CreateEmptyState() => new QueryServersMethodState(parent: null);
        }

        private sealed class ImportFactory0103 : INodeSetImportFactory
        {
            public static ImportFactory0103 Instance { get; } = new ImportFactory0103();

            private ImportFactory0103()
            {
            }

            public NodeClass NodeClass => NodeClass.Method;

            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(126u, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// CheckRevocationStatusMethodState is built only here, for identifier 126, among the
            /// factories in this group.
            /// </summary>
            public NodeState CreateEmptyState() => new CheckRevocationStatusMethodState(parent: null);
        }

        private sealed class ImportFactory0104 : INodeSetImportFactory
        {
            public static ImportFactory0104 Instance { get; } = new ImportFactory0104();

            private ImportFactory0104()
            {
            }

            public NodeClass NodeClass => NodeClass.Method;

            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(15001u, "http://opcfoundation.org/UA/GDS/");

            public NodeState CreateEmptyState() => new RevokeCertificateMethodState(parent: null);
        }

        private sealed class ImportFactory0105 : INodeSetImportFactory
        {
            public static ImportFactory0105 Instance { get; } = new ImportFactory0105();

            private ImportFactory0105()
            {
            }

            public NodeClass NodeClass => NodeClass.Method;

            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            /// <summary>
            /// Identifiers 15001 here and 15003 in ImportFactory0104 both build
            /// RevokeCertificateMethodState.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(15003u, "http://opcfoundation.org/UA/GDS/");

            public NodeState CreateEmptyState() => new RevokeCertificateMethodState(parent: null);
        }

        private sealed class ImportFactory0106 : INodeSetImportFactory
        {
            public static ImportFactory0106 Instance { get; } = new ImportFactory0106();

            private ImportFactory0106()
            {
            }

            public NodeClass NodeClass => NodeClass.Method;

            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            /// <summary>
            /// Identifier 15 is the only one in this group that builds FindApplicationsMethodState.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(15u, "http://opcfoundation.org/UA/GDS/");

            public NodeState CreateEmptyState() => new FindApplicationsMethodState(parent: null);
        }

        private sealed class ImportFactory0107 : INodeSetImportFactory
        {
            public static ImportFactory0107 Instance { get; } = new ImportFactory0107();

            private ImportFactory0107()
            {
            }

            public NodeClass NodeClass => NodeClass.Method;

            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(168u, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// This third start-request factory has a finish counterpart, ImportFactory0112 with
            /// identifier 196, but no revoke factory in this group.
            /// </summary>
            public NodeState CreateEmptyState() => new KeyCredentialStartRequestMethodState(parent: null);
        }

        private sealed class ImportFactory0108 : INodeSetImportFactory
        {
            public static ImportFactory0108 Instance { get; } = new ImportFactory0108();

            private ImportFactory0108()
            {
            }

            public NodeClass NodeClass => NodeClass.Method;

            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(186u, "http://opcfoundation.org/UA/GDS/");

            public NodeState CreateEmptyState() => new UpdateApplicationMethodState(parent: null);
        }

        private sealed class ImportFactory0109 : INodeSetImportFactory
        {
            public static ImportFactory0109 Instance { get; } = new ImportFactory0109();

            private ImportFactory0109()
            {
            }

            public NodeClass NodeClass => NodeClass.Method;

            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            /// <summary>
            /// Identifiers 186 and 188 both build UpdateApplicationMethodState; this factory holds
            /// the second of them.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(188u, "http://opcfoundation.org/UA/GDS/");

            public NodeState CreateEmptyState() => new UpdateApplicationMethodState(parent: null);
        }

        private sealed class ImportFactory0110 : INodeSetImportFactory
        {
            public static ImportFactory0110 Instance { get; } = new ImportFactory0110();

            private ImportFactory0110()
            {
            }

            public NodeClass NodeClass => NodeClass.Method;

            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(18u, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// Identifier 18 builds RegisterApplicationMethodState, and ImportFactory0117 pairs 21
            /// with UnregisterApplicationMethodState.
            /// </summary>
            public NodeState CreateEmptyState() => new RegisterApplicationMethodState(parent: null);
        }

        private sealed class ImportFactory0111 : INodeSetImportFactory
        {
            public static ImportFactory0111 Instance { get; } = new ImportFactory0111();

            private ImportFactory0111()
            {
            }

            public NodeClass NodeClass => NodeClass.Method;

            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(190u, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// GetTrustListMethodState is built both here for identifier 190 and in
            /// ImportFactory0113 for identifier 197.
            /// </summary>
            public NodeState CreateEmptyState() => new GetTrustListMethodState(parent: null);
        }

        private sealed class ImportFactory0112 : INodeSetImportFactory
        {
            public static ImportFactory0112 Instance { get; } = new ImportFactory0112();

            private ImportFactory0112()
            {
            }

            public NodeClass NodeClass => NodeClass.Method;

            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(196u, "http://opcfoundation.org/UA/GDS/");

            public NodeState CreateEmptyState() => new KeyCredentialFinishRequestMethodState(parent: null);
        }

        private sealed class ImportFactory0113 : INodeSetImportFactory
        {
            public static ImportFactory0113 Instance { get; } = new ImportFactory0113();

            private ImportFactory0113()
            {
            }

            public NodeClass NodeClass => NodeClass.Method;

            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(197u, "http://opcfoundation.org/UA/GDS/");

            public NodeState CreateEmptyState() => new GetTrustListMethodState(parent: null);
        }

        private sealed class ImportFactory0114 : INodeSetImportFactory
        {
            public static ImportFactory0114 Instance { get; } = new ImportFactory0114();

            private ImportFactory0114()
            {
            }

            public NodeClass NodeClass => NodeClass.Method;

            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(207u, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// Identifiers 207 here and 210 in ImportFactory0115 both lead to
            /// GetApplicationMethodState.
            /// </summary>
            public NodeState CreateEmptyState() => new GetApplicationMethodState(parent: null);
        }

        private sealed class ImportFactory0115 : INodeSetImportFactory
        {
            public static ImportFactory0115 Instance { get; } = new ImportFactory0115();

            private ImportFactory0115()
            {
            }

            public NodeClass NodeClass => NodeClass.Method;

            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(210u, "http://opcfoundation.org/UA/GDS/");

            public NodeState CreateEmptyState() => new GetApplicationMethodState(parent: null);
        }

        private sealed class ImportFactory0116 : INodeSetImportFactory
        {
            public static ImportFactory0116 Instance { get; } = new ImportFactory0116();

            private ImportFactory0116()
            {
            }

            public NodeClass NodeClass => NodeClass.Method;

            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(219u, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// GetCertificateStatusMethodState comes from identifiers 219 here and 222 in
            /// ImportFactory0118.
            /// </summary>
            public NodeState CreateEmptyState() => new GetCertificateStatusMethodState(parent: null);
        }

        private sealed class ImportFactory0117 : INodeSetImportFactory
        {
            public static ImportFactory0117 Instance { get; } = new ImportFactory0117();

            private ImportFactory0117()
            {
            }

            public NodeClass NodeClass => NodeClass.Method;

            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(21u, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// The other half of the register and unregister pair started by ImportFactory0110.
            /// </summary>
            public NodeState CreateEmptyState() => new UnregisterApplicationMethodState(parent: null);
        }

        private sealed class ImportFactory0118 : INodeSetImportFactory
        {
            public static ImportFactory0118 Instance { get; } = new ImportFactory0118();

            private ImportFactory0118()
            {
            }

            public NodeClass NodeClass => NodeClass.Method;

            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(222u, "http://opcfoundation.org/UA/GDS/");

            public NodeState CreateEmptyState() => new GetCertificateStatusMethodState(parent: null);
        }

        private sealed class ImportFactory0119 : INodeSetImportFactory
        {
            public static ImportFactory0119 Instance { get; } = new ImportFactory0119();

            private ImportFactory0119()
            {
            }

            public NodeClass NodeClass => NodeClass.Method;

            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(230u, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// Identifier 230 is the only one in this group that builds
            /// GetCertificateGroupsMethodState.
            /// </summary>
            public NodeState CreateEmptyState() => new GetCertificateGroupsMethodState(parent: null);
        }

        private sealed class ImportFactory0120 : INodeSetImportFactory
        {
            public static ImportFactory0120 Instance { get; } = new ImportFactory0120();

            private ImportFactory0120()
            {
            }

            public NodeClass NodeClass => NodeClass.Method;

            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            /// <summary>
            /// Identifier 238 makes this the third factory that builds
            /// GetServiceDescriptionMethodState, after the ones for 1004 and 1006.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(238u, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// Like every CreateEmptyState here, it returns a new object with a null parent, so
            /// several nodes that share this type each get their own instance.
            /// </summary>
            public NodeState CreateEmptyState() => new GetServiceDescriptionMethodState(parent: null);
        }
    }
}
