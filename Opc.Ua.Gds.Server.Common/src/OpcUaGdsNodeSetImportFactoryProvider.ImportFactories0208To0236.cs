/*
 * Holds a run of nested singleton import factories for the outer NodeSet import factory provider,
 * most of them building an empty, typed property state for a Variable node in the GDS namespace. A
 * factory pairs a DiscriminatorId with a CreateEmptyState method. The DiscriminatorId is a numeric
 * identifier qualified by the GDS namespace URI with server index 0. CreateEmptyState returns a
 * new PropertyState whose generic argument fixes the value type. The Discriminator value NodeId
 * marks that id as a node id to match. The shown factories have no fields, so one shared Instance
 * apiece is enough.
 */
using Opc.Ua.Server.Nodes;

namespace Opc.Ua.Gds
{
    public sealed partial class OpcUaGdsNodeSetImportFactoryProvider
        : INodeSetImportFactoryProvider
    {
        private sealed partial class ImportFactory0208 : INodeSetImportFactory
        {
            /// <summary>
            /// Set once by the static initializer, which the runtime runs a single time per type,
            /// so all callers share this object. That is harmless because the factory keeps no
            /// per-call data.
            /// </summary>
            public static ImportFactory0208 Instance { get; } = new();

            /// <summary>
            /// A new ExpandedNodeId is built on each read, so callers must compare it by value, not
            /// by reference. The identifier is paired with the namespace URI rather than a
            /// namespace index, so the match holds whatever index that URI gets in a server's
            /// namespace table. The trailing 0 is the server index, which in OPC UA denotes the
            /// local server.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000050u, "http://opcfoundation.org/UA/GDS/", 0u);

            public NodeState CreateEmptyState()
            {
                // Each call returns a fresh LocalizedText property, so two imported nodes never
                // end up sharing one state object; the single argument passed is null.
                return new PropertyState<LocalizedText>.Implementation<VariantBuilder>(null);
            }
        }

        private sealed class ImportFactory0209 : INodeSetImportFactory
        {
            /// <summary>
            /// Private, so the Instance property below is the only object of this type that can
            /// exist.
            /// </summary>
            private ImportFactory0209()
            {
            }

            /// <summary>
            /// Same singleton pattern as the factory above: one instance, created on first use of
            /// the type and reused for every import.
            /// </summary>
            public static ImportFactory0209 Instance { get; } = new();

            /// <summary>
            /// Reports Variable as the node class, which agrees with the state that
            /// CreateEmptyState returns, since a PropertyState is a variable state.
            /// </summary>
            public NodeClass NodeClass => NodeClass.Variable;
            /// <summary>
            /// Marks DiscriminatorId as a node id to be matched, rather than some other kind of
            /// key.
            /// </summary>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            /// <summary>
            /// The ids do not follow the class numbers evenly: this one is 1000051 and the next is
            /// 1000056. Each factory's id can only be read from its own property, not computed from
            /// its position.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000051u, "http://opcfoundation.org/UA/GDS/", 0u);

            public NodeState CreateEmptyState()
            {
                // The ushort value type limits the stored value to the range 0 through 65535. A
                // NodeSet value outside that range cannot be held in this state as typed.
                return new PropertyState<ushort>.Implementation<VariantBuilder>(null);
            }
        }

        private sealed class ImportFactory0210 : INodeSetImportFactory
        {
            /// <summary>
            /// Private for the same reason as in every factory here: only the static Instance is
            /// handed out.
            /// </summary>
            private ImportFactory0210()
            {
            }

            public static ImportFactory0210 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            /// <summary>
            /// Qualified by the GDS namespace URI and server index 0, like the other ids in this
            /// run, so only the numeric part tells the factories apart.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000056u, "http://opcfoundation.org/UA/GDS/", 0u);

            public NodeState CreateEmptyState()
            {
                // Typed as DateTimeUtc, the same value type used by factories 0221, 0222 and 0225.
                // Those classes produce identical state objects and differ only in the id they
                // answer for.
                return new PropertyState<DateTimeUtc>.Implementation<VariantBuilder>(null);
            }
        }

        private sealed class ImportFactory0211 : INodeSetImportFactory
        {
            private ImportFactory0211()
            {
            }

            public static ImportFactory0211 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000057u, "http://opcfoundation.org/UA/GDS/", 0u);

            public NodeState CreateEmptyState()
            {
                // The value is typed as bool, so the property holds a single true or false.
                // Factory 0226 builds the same kind of state under another id.
                return new PropertyState<bool>.Implementation<VariantBuilder>(null);
            }
        }

        private sealed class ImportFactory0212 : INodeSetImportFactory
        {
            private ImportFactory0212()
            {
            }

            public static ImportFactory0212 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            /// <summary>
            /// One of three consecutive ids, 1000058 through 1000060, whose factories all build
            /// string properties.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000058u, "http://opcfoundation.org/UA/GDS/", 0u);

            public NodeState CreateEmptyState()
            {
                // A string-valued property. Because it is a reference type, an empty state can
                // carry a null value until one is assigned.
                return new PropertyState<string>.Implementation<VariantBuilder>(null);
            }
        }

        private sealed class ImportFactory0213 : INodeSetImportFactory
        {
            private ImportFactory0213()
            {
            }

            public static ImportFactory0213 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            /// <summary>
            /// Differs from the previous factory only in this number, 1000059 against 1000058,
            /// since both create string properties.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000059u, "http://opcfoundation.org/UA/GDS/", 0u);

            public NodeState CreateEmptyState()
            {
                // Identical in type to factory 0212. Keeping a separate class lets each id map to
                // its own singleton without any per-instance data.
                return new PropertyState<string>.Implementation<VariantBuilder>(null);
            }
        }

        private sealed class ImportFactory0214 : INodeSetImportFactory
        {
            private ImportFactory0214()
            {
            }

            public static ImportFactory0214 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            /// <summary>
            /// Last of the three string-typed ids in the run 1000058 to 1000060.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000060u, "http://opcfoundation.org/UA/GDS/", 0u);

            public NodeState CreateEmptyState()
            {
                // Also a string property, so factories 0212, 0213 and 0214 return interchangeable
                // kinds of empty state.
                return new PropertyState<string>.Implementation<VariantBuilder>(null);
            }
        }

        private sealed class ImportFactory0215 : INodeSetImportFactory
        {
            private ImportFactory0215()
            {
            }

            public static ImportFactory0215 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000062u, "http://opcfoundation.org/UA/GDS/", 0u);

            public NodeState CreateEmptyState()
            {
                // Typed as NodeId, so the property's value refers to another node by its
                // identifier rather than holding data directly. Factories 0218, 0219, 0230, 0233
                // and 0234 use the same type.
                return new PropertyState<NodeId>.Implementation<VariantBuilder>(null);
            }
        }

        private sealed class ImportFactory0216 : INodeSetImportFactory
        {
            private ImportFactory0216()
            {
            }

            public static ImportFactory0216 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            /// <summary>
            /// The number skips 1000063, going from 1000062 to 1000064, so no factory in this file
            /// answers for that id.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000064u, "http://opcfoundation.org/UA/GDS/", 0u);

            public NodeState CreateEmptyState()
            {
                // The value is an array of Variant. Each element can carry a value of any built-in
                // type, and elements need not share one type.
                return new PropertyState<ArrayOf<Variant>>.Implementation<VariantBuilder>(null);
            }
        }

        private sealed class ImportFactory0217 : INodeSetImportFactory
        {
            private ImportFactory0217()
            {
            }

            public static ImportFactory0217 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000066u, "http://opcfoundation.org/UA/GDS/", 0u);

            public NodeState CreateEmptyState()
            {
                // Typed as ByteString, an opaque run of bytes whose length comes from the data
                // itself. Factory 0232 has the same type.
                return new PropertyState<ByteString>.Implementation<VariantBuilder>(null);
            }
        }

        private sealed class ImportFactory0218 : INodeSetImportFactory
        {
            private ImportFactory0218()
            {
            }

            public static ImportFactory0218 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000067u, "http://opcfoundation.org/UA/GDS/", 0u);

            public NodeState CreateEmptyState()
            {
                // Same NodeId property type as factory 0215, built under a different id.
                return new PropertyState<NodeId>.Implementation<VariantBuilder>(null);
            }
        }

        private sealed class ImportFactory0219 : INodeSetImportFactory
        {
            private ImportFactory0219()
            {
            }

            public static ImportFactory0219 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000068u, "http://opcfoundation.org/UA/GDS/", 0u);

            public NodeState CreateEmptyState()
            {
                // Another NodeId property. Factories 0218 and 0219 sit on consecutive ids, 1000067
                // and 1000068, and return the same kind of state.
                return new PropertyState<NodeId>.Implementation<VariantBuilder>(null);
            }
        }

        private sealed class ImportFactory0220 : INodeSetImportFactory
        {
            private ImportFactory0220()
            {
            }

            public static ImportFactory0220 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000069u, "http://opcfoundation.org/UA/GDS/", 0u);

            public NodeState CreateEmptyState()
            {
                // A string property again; the state's type does not record which id produced it,
                // so the caller must keep that link itself.
                return new PropertyState<string>.Implementation<VariantBuilder>(null);
            }
        }

        private sealed class ImportFactory0221 : INodeSetImportFactory
        {
            private ImportFactory0221()
            {
            }

            public static ImportFactory0221 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000070u, "http://opcfoundation.org/UA/GDS/", 0u);

            public NodeState CreateEmptyState()
            {
                // The first of two consecutive DateTimeUtc factories, on ids 1000070 and 1000071.
                return new PropertyState<DateTimeUtc>.Implementation<VariantBuilder>(null);
            }
        }

        private sealed class ImportFactory0222 : INodeSetImportFactory
        {
            private ImportFactory0222()
            {
            }

            public static ImportFactory0222 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000071u, "http://opcfoundation.org/UA/GDS/", 0u);

            public NodeState CreateEmptyState()
            {
                // Identical in type to factory 0221, its neighbour on the next id.
                return new PropertyState<DateTimeUtc>.Implementation<VariantBuilder>(null);
            }
        }

        private sealed class ImportFactory0223 : INodeSetImportFactory
        {
            private ImportFactory0223()
            {
            }

            public static ImportFactory0223 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000073u, "http://opcfoundation.org/UA/GDS/", 0u);

            public NodeState CreateEmptyState()
            {
                // LocalizedText again, as in factory 0208. The value can pair text with a locale,
                // unlike the plain string properties here.
                return new PropertyState<LocalizedText>.Implementation<VariantBuilder>(null);
            }
        }

        private sealed class ImportFactory0224 : INodeSetImportFactory
        {
            private ImportFactory0224()
            {
            }

            public static ImportFactory0224 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000074u, "http://opcfoundation.org/UA/GDS/", 0u);

            public NodeState CreateEmptyState()
            {
                // The ushort type again, as in factory 0209, with the same 0 to 65535 range.
                return new PropertyState<ushort>.Implementation<VariantBuilder>(null);
            }
        }

        private sealed class ImportFactory0225 : INodeSetImportFactory
        {
            private ImportFactory0225()
            {
            }

            public static ImportFactory0225 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            /// <summary>
            /// This number, 1000079, follows 1000074 in factory 0224. The ids between them have no
            /// factory in this file.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000079u, "http://opcfoundation.org/UA/GDS/", 0u);

            public NodeState CreateEmptyState()
            {
                // A DateTimeUtc property, the fourth factory in this run with that value type.
                return new PropertyState<DateTimeUtc>.Implementation<VariantBuilder>(null);
            }
        }

        private sealed class ImportFactory0226 : INodeSetImportFactory
        {
            private ImportFactory0226()
            {
            }

            public static ImportFactory0226 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000080u, "http://opcfoundation.org/UA/GDS/", 0u);

            public NodeState CreateEmptyState()
            {
                // A bool property under id 1000080; the same state type as factory 0211.
                return new PropertyState<bool>.Implementation<VariantBuilder>(null);
            }
        }

        private sealed class ImportFactory0227 : INodeSetImportFactory
        {
            private ImportFactory0227()
            {
            }

            public static ImportFactory0227 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000081u, "http://opcfoundation.org/UA/GDS/", 0u);

            public NodeState CreateEmptyState()
            {
                // First of three string factories on ids 1000081 through 1000083, repeating the
                // pattern seen at 1000058 through 1000060.
                return new PropertyState<string>.Implementation<VariantBuilder>(null);
            }
        }

        private sealed class ImportFactory0228 : INodeSetImportFactory
        {
            private ImportFactory0228()
            {
            }

            public static ImportFactory0228 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000082u, "http://opcfoundation.org/UA/GDS/", 0u);

            public NodeState CreateEmptyState()
            {
                // The same string property as the factories on either side; only DiscriminatorId
                // distinguishes them.
                return new PropertyState<string>.Implementation<VariantBuilder>(null);
            }
        }

        private sealed class ImportFactory0229 : INodeSetImportFactory
        {
            private ImportFactory0229()
            {
            }

            public static ImportFactory0229 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000083u, "http://opcfoundation.org/UA/GDS/", 0u);

            public NodeState CreateEmptyState()
            {
                // Closes the group of string factories that starts at id 1000081.
                return new PropertyState<string>.Implementation<VariantBuilder>(null);
            }
        }

        private sealed class ImportFactory0230 : INodeSetImportFactory
        {
            private ImportFactory0230()
            {
            }

            public static ImportFactory0230 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000085u, "http://opcfoundation.org/UA/GDS/", 0u);

            public NodeState CreateEmptyState()
            {
                // A NodeId property under id 1000085; 1000084 is skipped.
                return new PropertyState<NodeId>.Implementation<VariantBuilder>(null);
            }
        }

        private sealed class ImportFactory0231 : INodeSetImportFactory
        {
            private ImportFactory0231()
            {
            }

            public static ImportFactory0231 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000087u, "http://opcfoundation.org/UA/GDS/", 0u);

            public NodeState CreateEmptyState()
            {
                // An array of Variant, as in factory 0216, so an empty array and arrays of mixed
                // element types both fit.
                return new PropertyState<ArrayOf<Variant>>.Implementation<VariantBuilder>(null);
            }
        }

        private sealed class ImportFactory0232 : INodeSetImportFactory
        {
            private ImportFactory0232()
            {
            }

            public static ImportFactory0232 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000089u, "http://opcfoundation.org/UA/GDS/", 0u);

            public NodeState CreateEmptyState()
            {
                // ByteString again, matching factory 0217.
                return new PropertyState<ByteString>.Implementation<VariantBuilder>(null);
            }
        }

        private sealed class ImportFactory0233 : INodeSetImportFactory
        {
            private ImportFactory0233()
            {
            }

            public static ImportFactory0233 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000090u, "http://opcfoundation.org/UA/GDS/", 0u);

            public NodeState CreateEmptyState()
            {
                // The first of two NodeId factories on consecutive ids, 1000090 and 1000091.
                return new PropertyState<NodeId>.Implementation<VariantBuilder>(null);
            }
        }

        private sealed class ImportFactory0234 : INodeSetImportFactory
        {
            private ImportFactory0234()
            {
            }

            public static ImportFactory0234 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000091u, "http://opcfoundation.org/UA/GDS/", 0u);

            public NodeState CreateEmptyState()
            {
                // Same NodeId property as factory 0233, one id higher.
                return new PropertyState<NodeId>.Implementation<VariantBuilder>(null);
            }
        }

        private sealed class ImportFactory0235 : INodeSetImportFactory
        {
            private ImportFactory0235()
            {
            }

            public static ImportFactory0235 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000092u, "http://opcfoundation.org/UA/GDS/", 0u);

            public NodeState CreateEmptyState()
            {
                // A string property under id 1000092, the last id defined in this run.
                return new PropertyState<string>.Implementation<VariantBuilder>(null);
            }
        }

        private sealed partial class ImportFactory0236 : INodeSetImportFactory
        {
            /// <summary>
            /// Private like the other constructors here, so objects of this type can only be made
            /// inside its own declaration.
            /// </summary>
            private ImportFactory0236()
            {
            }

            /// <summary>
            /// Declares Variable as the node class, in line with the rest of this run.
            /// </summary>
            public NodeClass NodeClass => NodeClass.Variable;
            /// <summary>
            /// NodeId discrimination again, so this factory is keyed on a node id like the others.
            /// </summary>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;
        }
    }
}
