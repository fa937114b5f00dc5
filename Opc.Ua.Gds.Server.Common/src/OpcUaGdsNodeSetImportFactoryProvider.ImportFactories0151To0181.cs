using System;
using System.Collections.Frozen;
using Opc.Ua;
using Opc.Ua.Server.Nodes;

namespace Opc.Ua.Gds
{
    /// <summary>
    /// Infrastructure-owned typed node-class factory provider for Opc.Ua.Gds.
    /// </summary>
    public sealed partial class OpcUaGdsNodeSetImportFactoryProvider : INodeSetImportFactoryProvider
    {
        private sealed partial class ImportFactory0151 : INodeSetImportFactory
        {
            /// <summary>
            /// Tells the caller to read DiscriminatorId as a type-definition identifier. Every
            /// factory in this file that declares a Discriminator uses this same value, so the
            /// factories differ only in DiscriminatorId, NodeClass and the state they create.
            /// </summary>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.TypeDefinition;
            /// <summary>
            /// Builds a new ExpandedNodeId on each read, with numeric identifier 98 and the
            /// namespace given by URI rather than by index. Comparisons therefore do not depend on
            /// where the GDS namespace sits in a server's namespace table.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(98U, "http://opcfoundation.org/UA/GDS/");
            /// <summary>
            /// Created once by the static property initializer and shared by every caller that asks
            /// for this factory.
            /// </summary>
            public static ImportFactory0151 Instance { get; } = new();
            /// <summary>
            /// Returns a fresh FinishRequestTokenMethodState with a null parent on every call, so
            /// two imported nodes never share one state object. No parent is attached at this
            /// point.
            /// </summary>
            public NodeState CreateEmptyState() => new FinishRequestTokenMethodState(null);
        }

        /// <summary>
        /// The class holds no fields, so the one shared Instance carries no data from one import to
        /// the next.
        /// </summary>
        private sealed class ImportFactory0152 : INodeSetImportFactory
        {
            /// <summary>
            /// A private constructor leaves the static Instance as the only object of this type
            /// that other code can reach.
            /// </summary>
            private ImportFactory0152() { }
            /// <summary>
            /// Method matches the RequestAccessTokenMethodState built below. If this value and the
            /// created state type disagree, a caller would pair a node of one class with a state of
            /// another.
            /// </summary>
            public NodeClass NodeClass => NodeClass.Method;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.TypeDefinition;
            /// <summary>
            /// Identifier 995 in the GDS namespace selects this factory, together with NodeClass
            /// Method.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(995U, "http://opcfoundation.org/UA/GDS/");
            public static ImportFactory0152 Instance { get; } = new();
            /// <summary>
            /// Gives a new method state with no parent each time it is called. The same pattern is
            /// used by every instance-level factory below.
            /// </summary>
            public NodeState CreateEmptyState() => new RequestAccessTokenMethodState(null);
        }

        private sealed class ImportFactory0153 : INodeSetImportFactory
        {
            private ImportFactory0153() { }
            /// <summary>
            /// Object class, paired with FolderState below.
            /// </summary>
            public NodeClass NodeClass => NodeClass.Object;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.TypeDefinition;
            /// <summary>
            /// Identifier 1000023 leads to the same FolderState as identifier 14 in
            /// ImportFactory0154. The type of the returned state alone therefore cannot show which
            /// identifier was matched; only DiscriminatorId tells them apart.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000023U, "http://opcfoundation.org/UA/GDS/");
            public static ImportFactory0153 Instance { get; } = new();
            /// <summary>
            /// An unparented FolderState, identical in type to the one created by
            /// ImportFactory0154.
            /// </summary>
            public NodeState CreateEmptyState() => new FolderState(null);
        }

        private sealed class ImportFactory0154 : INodeSetImportFactory
        {
            private ImportFactory0154() { }
            public NodeClass NodeClass => NodeClass.Object;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.TypeDefinition;
            /// <summary>
            /// Identifier 14 is the second GDS identifier that maps to FolderState in this file.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(14U, "http://opcfoundation.org/UA/GDS/");
            public static ImportFactory0154 Instance { get; } = new();
            public NodeState CreateEmptyState() => new FolderState(null);
        }

        private sealed class ImportFactory0155 : INodeSetImportFactory
        {
            private ImportFactory0155() { }
            public NodeClass NodeClass => NodeClass.Object;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.TypeDefinition;
            /// <summary>
            /// Identifier 234 with NodeClass Object selects AuthorizationServiceState.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(234U, "http://opcfoundation.org/UA/GDS/");
            public static ImportFactory0155 Instance { get; } = new();
            /// <summary>
            /// A more specific state type than FolderState, built here so that imported values land
            /// on a typed object.
            /// </summary>
            public NodeState CreateEmptyState() => new AuthorizationServiceState(null);
        }

        private sealed class ImportFactory0156 : INodeSetImportFactory
        {
            private ImportFactory0156() { }
            public NodeClass NodeClass => NodeClass.Object;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.TypeDefinition;
            /// <summary>
            /// Identifiers 511, 512 and 513 sit next to each other but map to three different state
            /// types: the certificate group folder, the certificate group and the trust list.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(511U, "http://opcfoundation.org/UA/GDS/");
            public static ImportFactory0156 Instance { get; } = new();
            /// <summary>
            /// A new CertificateGroupFolderState with no parent.
            /// </summary>
            public NodeState CreateEmptyState() => new CertificateGroupFolderState(null);
        }

        private sealed class ImportFactory0157 : INodeSetImportFactory
        {
            private ImportFactory0157() { }
            public NodeClass NodeClass => NodeClass.Object;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.TypeDefinition;
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(512U, "http://opcfoundation.org/UA/GDS/");
            public static ImportFactory0157 Instance { get; } = new();
            /// <summary>
            /// A new CertificateGroupState with no parent.
            /// </summary>
            public NodeState CreateEmptyState() => new CertificateGroupState(null);
        }

        private sealed class ImportFactory0158 : INodeSetImportFactory
        {
            private ImportFactory0158() { }
            public NodeClass NodeClass => NodeClass.Object;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.TypeDefinition;
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(513U, "http://opcfoundation.org/UA/GDS/");
            public static ImportFactory0158 Instance { get; } = new();
            /// <summary>
            /// A new TrustListState with no parent. Factories 0155 through 0159 are all Object
            /// class, but each one builds a distinct state type.
            /// </summary>
            public NodeState CreateEmptyState() => new TrustListState(null);
        }

        private sealed class ImportFactory0159 : INodeSetImportFactory
        {
            private ImportFactory0159() { }
            public NodeClass NodeClass => NodeClass.Object;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.TypeDefinition;
            /// <summary>
            /// Identifier 61 with NodeClass Object selects KeyCredentialServiceState.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(61U, "http://opcfoundation.org/UA/GDS/");
            public static ImportFactory0159 Instance { get; } = new();
            /// <summary>
            /// A new KeyCredentialServiceState with a null parent.
            /// </summary>
            public NodeState CreateEmptyState() => new KeyCredentialServiceState(null);
        }

        /// <summary>
        /// Starts a run of fifteen ObjectType factories, ImportFactory0160 through
        /// ImportFactory0174. They differ only in DiscriminatorId.
        /// </summary>
        private sealed class ImportFactory0160 : INodeSetImportFactory
        {
            private ImportFactory0160() { }
            /// <summary>
            /// ObjectType, unlike the Object factories above. A type node is created here, not an
            /// instance of a type.
            /// </summary>
            public NodeClass NodeClass => NodeClass.ObjectType;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.TypeDefinition;
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1020U, "http://opcfoundation.org/UA/GDS/");
            public static ImportFactory0160 Instance { get; } = new();
            /// <summary>
            /// Uses the parameterless BaseObjectTypeState constructor, while the instance factories
            /// pass a null parent. Every factory in the ObjectType run builds this same general
            /// type, so no GDS-specific type class is created for these identifiers.
            /// </summary>
            public NodeState CreateEmptyState() => new BaseObjectTypeState();
        }

        private sealed class ImportFactory0161 : INodeSetImportFactory
        {
            private ImportFactory0161() { }
            public NodeClass NodeClass => NodeClass.ObjectType;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.TypeDefinition;
            /// <summary>
            /// Identifier 1039 maps to the same BaseObjectTypeState as the other ObjectType
            /// identifiers in this run.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1039U, "http://opcfoundation.org/UA/GDS/");
            public static ImportFactory0161 Instance { get; } = new();
            public NodeState CreateEmptyState() => new BaseObjectTypeState();
        }

        private sealed class ImportFactory0162 : INodeSetImportFactory
        {
            private ImportFactory0162() { }
            public NodeClass NodeClass => NodeClass.ObjectType;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.TypeDefinition;
            /// <summary>
            /// Identifier 1057. It has the same NodeClass and created state as its neighbours in
            /// the run.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1057U, "http://opcfoundation.org/UA/GDS/");
            public static ImportFactory0162 Instance { get; } = new();
            public NodeState CreateEmptyState() => new BaseObjectTypeState();
        }

        private sealed class ImportFactory0163 : INodeSetImportFactory
        {
            private ImportFactory0163() { }
            public NodeClass NodeClass => NodeClass.ObjectType;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.TypeDefinition;
            /// <summary>
            /// Identifier 1075. The numbers in this run are not in numeric order; the factory
            /// number gives their sequence, not the identifier value.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1075U, "http://opcfoundation.org/UA/GDS/");
            public static ImportFactory0163 Instance { get; } = new();
            public NodeState CreateEmptyState() => new BaseObjectTypeState();
        }

        private sealed class ImportFactory0164 : INodeSetImportFactory
        {
            private ImportFactory0164() { }
            public NodeClass NodeClass => NodeClass.ObjectType;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.TypeDefinition;
            /// <summary>
            /// Identifier 109, paired with ObjectType.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(109U, "http://opcfoundation.org/UA/GDS/");
            public static ImportFactory0164 Instance { get; } = new();
            public NodeState CreateEmptyState() => new BaseObjectTypeState();
        }

        private sealed class ImportFactory0165 : INodeSetImportFactory
        {
            private ImportFactory0165() { }
            public NodeClass NodeClass => NodeClass.ObjectType;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.TypeDefinition;
            /// <summary>
            /// Identifier 111, paired with ObjectType.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(111U, "http://opcfoundation.org/UA/GDS/");
            public static ImportFactory0165 Instance { get; } = new();
            public NodeState CreateEmptyState() => new BaseObjectTypeState();
        }

        private sealed class ImportFactory0166 : INodeSetImportFactory
        {
            private ImportFactory0166() { }
            public NodeClass NodeClass => NodeClass.ObjectType;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.TypeDefinition;
            /// <summary>
            /// Identifier 13, paired with ObjectType. Identifier 14 in ImportFactory0154 is an
            /// Object and maps to FolderState, so adjacent numbers can belong to different node
            /// classes.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(13U, "http://opcfoundation.org/UA/GDS/");
            public static ImportFactory0166 Instance { get; } = new();
            public NodeState CreateEmptyState() => new BaseObjectTypeState();
        }

        private sealed class ImportFactory0167 : INodeSetImportFactory
        {
            private ImportFactory0167() { }
            public NodeClass NodeClass => NodeClass.ObjectType;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.TypeDefinition;
            /// <summary>
            /// Identifier 233, paired with ObjectType. The next number, 234, is the Object
            /// identifier handled by ImportFactory0155.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(233U, "http://opcfoundation.org/UA/GDS/");
            public static ImportFactory0167 Instance { get; } = new();
            public NodeState CreateEmptyState() => new BaseObjectTypeState();
        }

        private sealed class ImportFactory0168 : INodeSetImportFactory
        {
            private ImportFactory0168() { }
            public NodeClass NodeClass => NodeClass.ObjectType;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.TypeDefinition;
            /// <summary>
            /// Identifier 26, paired with ObjectType.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(26U, "http://opcfoundation.org/UA/GDS/");
            public static ImportFactory0168 Instance { get; } = new();
            public NodeState CreateEmptyState() => new BaseObjectTypeState();
        }

        private sealed class ImportFactory0169 : INodeSetImportFactory
        {
            private ImportFactory0169() { }
            public NodeClass NodeClass => NodeClass.ObjectType;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.TypeDefinition;
            /// <summary>
            /// Identifier 27, paired with ObjectType.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(27U, "http://opcfoundation.org/UA/GDS/");
            public static ImportFactory0169 Instance { get; } = new();
            public NodeState CreateEmptyState() => new BaseObjectTypeState();
        }

        private sealed class ImportFactory0170 : INodeSetImportFactory
        {
            private ImportFactory0170() { }
            public NodeClass NodeClass => NodeClass.ObjectType;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.TypeDefinition;
            /// <summary>
            /// Identifier 55, paired with ObjectType.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(55U, "http://opcfoundation.org/UA/GDS/");
            public static ImportFactory0170 Instance { get; } = new();
            public NodeState CreateEmptyState() => new BaseObjectTypeState();
        }

        private sealed class ImportFactory0171 : INodeSetImportFactory
        {
            private ImportFactory0171() { }
            public NodeClass NodeClass => NodeClass.ObjectType;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.TypeDefinition;
            /// <summary>
            /// Identifier 63, paired with ObjectType.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(63U, "http://opcfoundation.org/UA/GDS/");
            public static ImportFactory0171 Instance { get; } = new();
            public NodeState CreateEmptyState() => new BaseObjectTypeState();
        }

        private sealed class ImportFactory0172 : INodeSetImportFactory
        {
            private ImportFactory0172() { }
            public NodeClass NodeClass => NodeClass.ObjectType;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.TypeDefinition;
            /// <summary>
            /// Identifier 91, paired with ObjectType.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(91U, "http://opcfoundation.org/UA/GDS/");
            public static ImportFactory0172 Instance { get; } = new();
            public NodeState CreateEmptyState() => new BaseObjectTypeState();
        }

        private sealed class ImportFactory0173 : INodeSetImportFactory
        {
            private ImportFactory0173() { }
            public NodeClass NodeClass => NodeClass.ObjectType;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.TypeDefinition;
            /// <summary>
            /// Identifier 966, paired with ObjectType.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(966U, "http://opcfoundation.org/UA/GDS/");
            public static ImportFactory0173 Instance { get; } = new();
            public NodeState CreateEmptyState() => new BaseObjectTypeState();
        }

        private sealed class ImportFactory0174 : INodeSetImportFactory
        {
            private ImportFactory0174() { }
            public NodeClass NodeClass => NodeClass.ObjectType;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.TypeDefinition;
            /// <summary>
            /// Identifier 975. This factory ends the ObjectType run, and all fifteen factories in
            /// it return BaseObjectTypeState.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(975U, "http://opcfoundation.org/UA/GDS/");
            public static ImportFactory0174 Instance { get; } = new();
            public NodeState CreateEmptyState() => new BaseObjectTypeState();
        }

        /// <summary>
        /// Starts the Variable factories, which cover consecutive identifiers from 1000000 upward.
        /// Each one fixes the property's value type through the generic argument.
        /// </summary>
        private sealed class ImportFactory0175 : INodeSetImportFactory
        {
            private ImportFactory0175() { }
            /// <summary>
            /// Variable class, paired with a PropertyState built below.
            /// </summary>
            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.TypeDefinition;
            /// <summary>
            /// Identifier 1000000 selects a property whose value type is ByteString.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000000U, "http://opcfoundation.org/UA/GDS/");
            public static ImportFactory0175 Instance { get; } = new();
            /// <summary>
            /// Builds PropertyState&lt;ByteString&gt;.Implementation&lt;VariantBuilder&gt; with a
            /// null parent. The value type is set when the state is created, so the imported value
            /// must fit ByteString.
            /// </summary>
            public NodeState CreateEmptyState() => new PropertyState<ByteString>.Implementation<VariantBuilder>(null);
        }

        private sealed class ImportFactory0176 : INodeSetImportFactory
        {
            private ImportFactory0176() { }
            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.TypeDefinition;
            /// <summary>
            /// Identifier 1000001 selects a NodeId-valued property.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000001U, "http://opcfoundation.org/UA/GDS/");
            public static ImportFactory0176 Instance { get; } = new();
            /// <summary>
            /// The same state type is built by ImportFactory0177, so identifiers 1000001 and
            /// 1000002 are told apart only by DiscriminatorId.
            /// </summary>
            public NodeState CreateEmptyState() => new PropertyState<NodeId>.Implementation<VariantBuilder>(null);
        }

        private sealed class ImportFactory0177 : INodeSetImportFactory
        {
            private ImportFactory0177() { }
            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.TypeDefinition;
            /// <summary>
            /// Identifier 1000002 selects a NodeId-valued property.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000002U, "http://opcfoundation.org/UA/GDS/");
            public static ImportFactory0177 Instance { get; } = new();
            /// <summary>
            /// A new NodeId-valued property state with no parent.
            /// </summary>
            public NodeState CreateEmptyState() => new PropertyState<NodeId>.Implementation<VariantBuilder>(null);
        }

        private sealed class ImportFactory0178 : INodeSetImportFactory
        {
            private ImportFactory0178() { }
            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.TypeDefinition;
            /// <summary>
            /// Example: a Variable node whose type definition is 1000003 in the GDS namespace
            /// matches this factory, and CreateEmptyState gives it a string-valued property state.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000003U, "http://opcfoundation.org/UA/GDS/");
            public static ImportFactory0178 Instance { get; } = new();
            /// <summary>
            /// A new string-valued property state with no parent.
            /// </summary>
            public NodeState CreateEmptyState() => new PropertyState<string>.Implementation<VariantBuilder>(null);
        }

        private sealed class ImportFactory0179 : INodeSetImportFactory
        {
            private ImportFactory0179() { }
            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.TypeDefinition;
            /// <summary>
            /// Identifiers 1000004 and 1000005 both map to DateTimeUtc-valued properties.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000004U, "http://opcfoundation.org/UA/GDS/");
            public static ImportFactory0179 Instance { get; } = new();
            /// <summary>
            /// A new DateTimeUtc-valued property state with a null parent.
            /// </summary>
            public NodeState CreateEmptyState() => new PropertyState<DateTimeUtc>.Implementation<VariantBuilder>(null);
        }

        private sealed class ImportFactory0180 : INodeSetImportFactory
        {
            private ImportFactory0180() { }
            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.TypeDefinition;
            /// <summary>
            /// Identifier 1000005, the second identifier that leads to a DateTimeUtc property.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000005U, "http://opcfoundation.org/UA/GDS/");
            public static ImportFactory0180 Instance { get; } = new();
            /// <summary>
            /// The same state type as in ImportFactory0179, so one state object cannot show which
            /// of the two identifiers chose it.
            /// </summary>
            public NodeState CreateEmptyState() => new PropertyState<DateTimeUtc>.Implementation<VariantBuilder>(null);
        }

        private sealed partial class ImportFactory0181 : INodeSetImportFactory
        {
            /// <summary>
            /// The private constructor follows the same single-instance pattern as the other
            /// factories.
            /// </summary>
            private ImportFactory0181() { }
            /// <summary>
            /// Variable class, the same as the factories from ImportFactory0175 onward.
            /// </summary>
            public NodeClass NodeClass => NodeClass.Variable;
        }
    }
}
