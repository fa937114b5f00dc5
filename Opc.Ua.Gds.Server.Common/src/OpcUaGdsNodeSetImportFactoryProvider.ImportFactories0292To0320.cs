using Opc.Ua;
using Opc.Ua.Server.Nodes;

namespace Opc.Ua.Gds
{
    /// <summary>
    /// NodeSet import descriptor for the OPC Foundation Global Discovery Server (GDS) Information Model.
    /// Model URI: http://opcfoundation.org/UA/GDS/
    /// </summary>
    public sealed partial class OpcUaGdsNodeSetImportFactoryProvider : INodeSetImportFactoryProvider
    {
        /// <summary>
        /// Property state discriminator ExpandedNodeId: nsu=http://opcfoundation.org/UA/GDS/;i=1000191
        /// </summary>
        private sealed partial class ImportFactory0292 : INodeSetImportFactory
        {
            /// <summary>
            /// Node discriminator instance ID (optional).
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new(1000191u, "http://opcfoundation.org/UA/GDS/", 0u);
            /// <summary>
            /// Create an empty property state for this ImportFactory.
            /// </summary>
            public NodeState CreateEmptyState()
            {
                // The null argument is the parent, so the state comes back unattached to any node.
                // Each call builds a new object, so no two imported nodes share a state even
                // though the factory is a single shared instance.
                return new PropertyState<NodeId>.Implementation<Opc.Ua.VariantBuilder>(null);
            }
            /// <summary>
            /// This instance is created once and reused for every lookup. That works only while the
            /// factory keeps no per-call data and hands out a fresh state from CreateEmptyState on
            /// each call.
            /// </summary>
            public static ImportFactory0292 Instance { get; } = new();
        }
        /// <summary>
        /// Property state discriminator ExpandedNodeId: nsu=http://opcfoundation.org/UA/GDS/;i=1000193
        /// </summary>
        private sealed class ImportFactory0293 : INodeSetImportFactory
        {
            /// <summary>
            /// Only code inside this class can construct it, so Instance is the single object of
            /// this type.
            /// </summary>
            private ImportFactory0293()
            {
            }
            /// <summary>
            /// Node class discriminator (Property/DataVariable).
            /// </summary>
            public NodeClass NodeClass => NodeClass.Variable;
            /// <summary>
            /// Node discriminator type ID (optional).
            /// </summary>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;
            /// <summary>
            /// Node discriminator instance ID (optional).
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new(1000193u, "http://opcfoundation.org/UA/GDS/", 0u);
            /// <summary>
            /// Create an empty variable state for this ImportFactory.
            /// </summary>
            public NodeState CreateEmptyState()
            {
                // ArrayOf<Variant> leaves the element type open, so the elements of this value are
                // not tied to one built-in type. Every other factory in this file uses a single
                // scalar type.
                return new PropertyState<ArrayOf<Variant>>.Implementation<Opc.Ua.VariantBuilder>(null);
            }
            /// <summary>
            /// Singleton instance of this ImportFactory.
            /// </summary>
            public static ImportFactory0293 Instance { get; } = new();
        }
        /// <summary>
        /// Property state discriminator ExpandedNodeId: nsu=http://opcfoundation.org/UA/GDS/;i=1000195
        /// </summary>
        private sealed class ImportFactory0294 : INodeSetImportFactory
        {
            /// <summary>
            /// The private constructor leaves Instance as the only instance, and callers outside
            /// cannot create a second factory with the same DiscriminatorId.
            /// </summary>
            private ImportFactory0294()
            {
            }
            /// <summary>
            /// Node class discriminator (Property/DataVariable).
            /// </summary>
            public NodeClass NodeClass => NodeClass.Variable;
            /// <summary>
            /// Node discriminator type ID (optional).
            /// </summary>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;
            /// <summary>
            /// Node discriminator instance ID (optional).
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new(1000195u, "http://opcfoundation.org/UA/GDS/", 0u);
            /// <summary>
            /// Create an empty variable state for this ImportFactory.
            /// </summary>
            public NodeState CreateEmptyState()
            {
                // This is a plain string value with no locale attached. Compare the LocalizedText
                // factories, whose values carry locale and text together.
                return new PropertyState<string>.Implementation<Opc.Ua.VariantBuilder>(null);
            }
            /// <summary>
            /// Singleton instance of this ImportFactory.
            /// </summary>
            public static ImportFactory0294 Instance { get; } = new();
        }
        /// <summary>
        /// Property state discriminator ExpandedNodeId: nsu=http://opcfoundation.org/UA/GDS/;i=1000215
        /// </summary>
        private sealed class ImportFactory0295 : INodeSetImportFactory
        {
            /// <summary>
            /// The constructor is private so Instance stays the only instance of this type.
            /// </summary>
            private ImportFactory0295()
            {
            }
            /// <summary>
            /// Node class discriminator (Property/DataVariable).
            /// </summary>
            public NodeClass NodeClass => NodeClass.Variable;
            /// <summary>
            /// Node discriminator type ID (optional).
            /// </summary>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;
            /// <summary>
            /// Node discriminator instance ID (optional).
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new(1000215u, "http://opcfoundation.org/UA/GDS/", 0u);
            /// <summary>
            /// Create an empty byte string state for this ImportFactory.
            /// </summary>
            public NodeState CreateEmptyState()
            {
                // ByteString holds raw bytes with no text encoding applied. Text data belongs in a
                // string-valued factory.
                return new PropertyState<ByteString>.Implementation<Opc.Ua.VariantBuilder>(null);
            }
            /// <summary>
            /// Singleton instance of this ImportFactory.
            /// </summary>
            public static ImportFactory0295 Instance { get; } = new();
        }
        /// <summary>
        /// Property state discriminator ExpandedNodeId: nsu=http://opcfoundation.org/UA/GDS/;i=1000216
        /// </summary>
        private sealed class ImportFactory0296 : INodeSetImportFactory
        {
            /// <summary>
            /// This private constructor blocks creation from outside the class, and all lookups go
            /// through Instance.
            /// </summary>
            private ImportFactory0296()
            {
            }
            /// <summary>
            /// Node class discriminator (Property/DataVariable).
            /// </summary>
            public NodeClass NodeClass => NodeClass.Variable;
            /// <summary>
            /// Node discriminator type ID (optional).
            /// </summary>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;
            /// <summary>
            /// Node discriminator instance ID (optional).
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new(1000216u, "http://opcfoundation.org/UA/GDS/", 0u);
            /// <summary>
            /// Create an empty variable state for this ImportFactory.
            /// </summary>
            public NodeState CreateEmptyState()
            {
                // ImportFactory0292, 0297, 0308, 0311 and 0312 return this same NodeId state type.
                // The state type alone cannot tell these factories apart; only their
                // DiscriminatorId values do. Changing one of them must not assume the others
                // change with it.
                return new PropertyState<NodeId>.Implementation<Opc.Ua.VariantBuilder>(null);
            }
            /// <summary>
            /// Singleton instance of this ImportFactory.
            /// </summary>
            public static ImportFactory0296 Instance { get; } = new();
        }
        /// <summary>
        /// Property state discriminator ExpandedNodeId: nsu=http://opcfoundation.org/UA/GDS/;i=1000217
        /// </summary>
        private sealed class ImportFactory0297 : INodeSetImportFactory
        {
            /// <summary>
            /// Keeping the constructor private makes Instance the only instance.
            /// </summary>
            private ImportFactory0297()
            {
            }
            /// <summary>
            /// Node class discriminator (Property/DataVariable).
            /// </summary>
            public NodeClass NodeClass => NodeClass.Variable;
            /// <summary>
            /// Node discriminator type ID (optional).
            /// </summary>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;
            /// <summary>
            /// Node discriminator instance ID (optional).
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new(1000217u, "http://opcfoundation.org/UA/GDS/", 0u);
            /// <summary>
            /// Create an empty variable state for this ImportFactory.
            /// </summary>
            public NodeState CreateEmptyState()
            {
                // This is the same NodeId property type as ImportFactory0296, selected under a
                // different DiscriminatorId. Keep the generic argument in step with the data type
                // of the node this identifier names, or imported values will not fit the state.
                return new PropertyState<NodeId>.Implementation<Opc.Ua.VariantBuilder>(null);
            }
            /// <summary>
            /// Singleton instance of this ImportFactory.
            /// </summary>
            public static ImportFactory0297 Instance { get; } = new();
        }
        /// <summary>
        /// Property state discriminator ExpandedNodeId: nsu=http://opcfoundation.org/UA/GDS/;i=1000218
        /// </summary>
        private sealed class ImportFactory0298 : INodeSetImportFactory
        {
            /// <summary>
            /// The private constructor means the factory is reached only through Instance.
            /// </summary>
            private ImportFactory0298()
            {
            }
            /// <summary>
            /// Node class discriminator (Property/DataVariable).
            /// </summary>
            public NodeClass NodeClass => NodeClass.Variable;
            /// <summary>
            /// Node discriminator type ID (optional).
            /// </summary>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;
            /// <summary>
            /// Node discriminator instance ID (optional).
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new(1000218u, "http://opcfoundation.org/UA/GDS/", 0u);
            /// <summary>
            /// Create an empty variable state for this ImportFactory.
            /// </summary>
            public NodeState CreateEmptyState()
            {
                // This is a string-valued property. Several factories share this type, and the
                // only thing that separates them is DiscriminatorId.
                return new PropertyState<string>.Implementation<Opc.Ua.VariantBuilder>(null);
            }
            /// <summary>
            /// Singleton instance of this ImportFactory.
            /// </summary>
            public static ImportFactory0298 Instance { get; } = new();
        }
        /// <summary>
        /// Property state discriminator ExpandedNodeId: nsu=http://opcfoundation.org/UA/GDS/;i=1000219
        /// </summary>
        private sealed class ImportFactory0299 : INodeSetImportFactory
        {
            /// <summary>
            /// The constructor is private, so there is exactly one instance, held in Instance.
            /// </summary>
            private ImportFactory0299()
            {
            }
            /// <summary>
            /// Node class discriminator (Property/DataVariable).
            /// </summary>
            public NodeClass NodeClass => NodeClass.Variable;
            /// <summary>
            /// Node discriminator type ID (optional).
            /// </summary>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;
            /// <summary>
            /// Node discriminator instance ID (optional).
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new(1000219u, "http://opcfoundation.org/UA/GDS/", 0u);
            /// <summary>
            /// Create an empty date time state for this ImportFactory.
            /// </summary>
            public NodeState CreateEmptyState()
            {
                // DateTimeUtc fixes the value as a UTC timestamp. A local time supplied for this
                // node has to be converted before it matches this state.
                return new PropertyState<DateTimeUtc>.Implementation<Opc.Ua.VariantBuilder>(null);
            }
            /// <summary>
            /// Singleton instance of this ImportFactory.
            /// </summary>
            public static ImportFactory0299 Instance { get; } = new();
        }
        /// <summary>
        /// Property state discriminator ExpandedNodeId: nsu=http://opcfoundation.org/UA/GDS/;i=1000220
        /// </summary>
        private sealed class ImportFactory0300 : INodeSetImportFactory
        {
            /// <summary>
            /// This private constructor keeps Instance as the only object of this type.
            /// </summary>
            private ImportFactory0300()
            {
            }
            /// <summary>
            /// Node class discriminator (Property/DataVariable).
            /// </summary>
            public NodeClass NodeClass => NodeClass.Variable;
            /// <summary>
            /// Node discriminator type ID (optional).
            /// </summary>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;
            /// <summary>
            /// Node discriminator instance ID (optional).
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new(1000220u, "http://opcfoundation.org/UA/GDS/", 0u);
            /// <summary>
            /// Create an empty date time state for this ImportFactory.
            /// </summary>
            public NodeState CreateEmptyState()
            {
                // This is a UTC timestamp property like ImportFactory0299, kept as a separate
                // factory because its DiscriminatorId differs.
                return new PropertyState<DateTimeUtc>.Implementation<Opc.Ua.VariantBuilder>(null);
            }
            /// <summary>
            /// Singleton instance of this ImportFactory.
            /// </summary>
            public static ImportFactory0300 Instance { get; } = new();
        }
        /// <summary>
        /// Property state discriminator ExpandedNodeId: nsu=http://opcfoundation.org/UA/GDS/;i=1000222
        /// </summary>
        private sealed class ImportFactory0301 : INodeSetImportFactory
        {
            /// <summary>
            /// Only code inside this class can call this constructor, and Instance is the one
            /// instance it creates.
            /// </summary>
            private ImportFactory0301()
            {
            }
            /// <summary>
            /// Node class discriminator (Property/DataVariable).
            /// </summary>
            public NodeClass NodeClass => NodeClass.Variable;
            /// <summary>
            /// Node discriminator type ID (optional).
            /// </summary>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;
            /// <summary>
            /// Node discriminator instance ID (optional).
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new(1000222u, "http://opcfoundation.org/UA/GDS/", 0u);
            /// <summary>
            /// Create an empty variable state for this ImportFactory.
            /// </summary>
            public NodeState CreateEmptyState()
            {
                // LocalizedText pairs a locale with text. A plain string value would not fit this
                // state.
                return new PropertyState<LocalizedText>.Implementation<Opc.Ua.VariantBuilder>(null);
            }
            /// <summary>
            /// Singleton instance of this ImportFactory.
            /// </summary>
            public static ImportFactory0301 Instance { get; } = new();
        }
        /// <summary>
        /// Property state discriminator ExpandedNodeId: nsu=http://opcfoundation.org/UA/GDS/;i=1000223
        /// </summary>
        private sealed class ImportFactory0302 : INodeSetImportFactory
        {
            /// <summary>
            /// The private constructor leaves Instance as the only entry point.
            /// </summary>
            private ImportFactory0302()
            {
            }
            /// <summary>
            /// Node class discriminator (Property/DataVariable).
            /// </summary>
            public NodeClass NodeClass => NodeClass.Variable;
            /// <summary>
            /// Node discriminator type ID (optional).
            /// </summary>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;
            /// <summary>
            /// Node discriminator instance ID (optional).
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new(1000223u, "http://opcfoundation.org/UA/GDS/", 0u);
            /// <summary>
            /// Create an empty ushort state for this ImportFactory.
            /// </summary>
            public NodeState CreateEmptyState()
            {
                // ushort limits the value to 0 through 65535. A wider integer from the node set
                // does not fit this state type without conversion.
                return new PropertyState<ushort>.Implementation<Opc.Ua.VariantBuilder>(null);
            }
            /// <summary>
            /// Singleton instance of this ImportFactory.
            /// </summary>
            public static ImportFactory0302 Instance { get; } = new();
        }
        /// <summary>
        /// Property state discriminator ExpandedNodeId: nsu=http://opcfoundation.org/UA/GDS/;i=1000228
        /// </summary>
        private sealed class ImportFactory0303 : INodeSetImportFactory
        {
            /// <summary>
            /// The constructor is private so that Instance remains the only instance.
            /// </summary>
            private ImportFactory0303()
            {
            }
            /// <summary>
            /// Node class discriminator (Property/DataVariable).
            /// </summary>
            public NodeClass NodeClass => NodeClass.Variable;
            /// <summary>
            /// Node discriminator type ID (optional).
            /// </summary>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;
            /// <summary>
            /// Node discriminator instance ID (optional).
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new(1000228u, "http://opcfoundation.org/UA/GDS/", 0u);
            /// <summary>
            /// Create an empty date time state for this ImportFactory.
            /// </summary>
            public NodeState CreateEmptyState()
            {
                // This is another DateTimeUtc property. Several factories here return this type,
                // and each is selected only by its DiscriminatorId.
                return new PropertyState<DateTimeUtc>.Implementation<Opc.Ua.VariantBuilder>(null);
            }
            /// <summary>
            /// Singleton instance of this ImportFactory.
            /// </summary>
            public static ImportFactory0303 Instance { get; } = new();
        }
        /// <summary>
        /// Property state discriminator ExpandedNodeId: nsu=http://opcfoundation.org/UA/GDS/;i=1000229
        /// </summary>
        private sealed class ImportFactory0304 : INodeSetImportFactory
        {
            /// <summary>
            /// This private constructor prevents extra instances beyond Instance.
            /// </summary>
            private ImportFactory0304()
            {
            }
            /// <summary>
            /// Node class discriminator (Property/DataVariable).
            /// </summary>
            public NodeClass NodeClass => NodeClass.Variable;
            /// <summary>
            /// Node discriminator type ID (optional).
            /// </summary>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;
            /// <summary>
            /// Node discriminator instance ID (optional).
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new(1000229u, "http://opcfoundation.org/UA/GDS/", 0u);
            /// <summary>
            /// Create an empty boolean state for this ImportFactory.
            /// </summary>
            public NodeState CreateEmptyState()
            {
                // This is a bool property. It has no third state, so "not set" cannot be told
                // apart from false through this value type.
                return new PropertyState<bool>.Implementation<Opc.Ua.VariantBuilder>(null);
            }
            /// <summary>
            /// Singleton instance of this ImportFactory.
            /// </summary>
            public static ImportFactory0304 Instance { get; } = new();
        }
        /// <summary>
        /// Property state discriminator ExpandedNodeId: nsu=http://opcfoundation.org/UA/GDS/;i=1000230
        /// </summary>
        private sealed class ImportFactory0305 : INodeSetImportFactory
        {
            /// <summary>
            /// The constructor is private, so the factory is used only through Instance.
            /// </summary>
            private ImportFactory0305()
            {
            }
            /// <summary>
            /// Node class discriminator (Property/DataVariable).
            /// </summary>
            public NodeClass NodeClass => NodeClass.Variable;
            /// <summary>
            /// Node discriminator type ID (optional).
            /// </summary>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;
            /// <summary>
            /// Node discriminator instance ID (optional).
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new(1000230u, "http://opcfoundation.org/UA/GDS/", 0u);
            /// <summary>
            /// Create an empty variable state for this ImportFactory.
            /// </summary>
            public NodeState CreateEmptyState()
            {
                // This is a string property. Changing the generic argument here does not affect
                // ImportFactory0306 or 0307, which return the same type independently.
                return new PropertyState<string>.Implementation<Opc.Ua.VariantBuilder>(null);
            }
            /// <summary>
            /// Singleton instance of this ImportFactory.
            /// </summary>
            public static ImportFactory0305 Instance { get; } = new();
        }
        /// <summary>
        /// Property state discriminator ExpandedNodeId: nsu=http://opcfoundation.org/UA/GDS/;i=1000231
        /// </summary>
        private sealed class ImportFactory0306 : INodeSetImportFactory
        {
            /// <summary>
            /// This private constructor keeps Instance as the only instance of the factory.
            /// </summary>
            private ImportFactory0306()
            {
            }
            /// <summary>
            /// Node class discriminator (Property/DataVariable).
            /// </summary>
            public NodeClass NodeClass => NodeClass.Variable;
            /// <summary>
            /// Node discriminator type ID (optional).
            /// </summary>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;
            /// <summary>
            /// Node discriminator instance ID (optional).
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new(1000231u, "http://opcfoundation.org/UA/GDS/", 0u);
            /// <summary>
            /// Create an empty variable state for this ImportFactory.
            /// </summary>
            public NodeState CreateEmptyState()
            {
                // This is a string-valued property, identical in shape to ImportFactory0305 and
                // 0307 apart from its DiscriminatorId.
                return new PropertyState<string>.Implementation<Opc.Ua.VariantBuilder>(null);
            }
            /// <summary>
            /// Singleton instance of this ImportFactory.
            /// </summary>
            public static ImportFactory0306 Instance { get; } = new();
        }
        /// <summary>
        /// Property state discriminator ExpandedNodeId: nsu=http://opcfoundation.org/UA/GDS/;i=1000232
        /// </summary>
        private sealed class ImportFactory0307 : INodeSetImportFactory
        {
            /// <summary>
            /// The constructor is private, and Instance holds the single object.
            /// </summary>
            private ImportFactory0307()
            {
            }
            /// <summary>
            /// Node class discriminator (Property/DataVariable).
            /// </summary>
            public NodeClass NodeClass => NodeClass.Variable;
            /// <summary>
            /// Node discriminator type ID (optional).
            /// </summary>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;
            /// <summary>
            /// Node discriminator instance ID (optional).
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new(1000232u, "http://opcfoundation.org/UA/GDS/", 0u);
            /// <summary>
            /// Create an empty variable state for this ImportFactory.
            /// </summary>
            public NodeState CreateEmptyState()
            {
                // This is a string-valued property. The summary above says "variable state", but
                // the value type is string.
                return new PropertyState<string>.Implementation<Opc.Ua.VariantBuilder>(null);
            }
            /// <summary>
            /// Singleton instance of this ImportFactory.
            /// </summary>
            public static ImportFactory0307 Instance { get; } = new();
        }
        /// <summary>
        /// Property state discriminator ExpandedNodeId: nsu=http://opcfoundation.org/UA/GDS/;i=1000234
        /// </summary>
        private sealed class ImportFactory0308 : INodeSetImportFactory
        {
            /// <summary>
            /// This private constructor means callers always use Instance.
            /// </summary>
            private ImportFactory0308()
            {
            }
            /// <summary>
            /// Node class discriminator (Property/DataVariable).
            /// </summary>
            public NodeClass NodeClass => NodeClass.Variable;
            /// <summary>
            /// Node discriminator type ID (optional).
            /// </summary>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;
            /// <summary>
            /// Node discriminator instance ID (optional).
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new(1000234u, "http://opcfoundation.org/UA/GDS/", 0u);
            /// <summary>
            /// Create an empty variable state for this ImportFactory.
            /// </summary>
            public NodeState CreateEmptyState()
            {
                // The NodeId value type makes this a property that holds a reference to another
                // node, not the node's own identity.
                return new PropertyState<NodeId>.Implementation<Opc.Ua.VariantBuilder>(null);
            }
            /// <summary>
            /// Singleton instance of this ImportFactory.
            /// </summary>
            public static ImportFactory0308 Instance { get; } = new();
        }
        /// <summary>
        /// Property state discriminator ExpandedNodeId: nsu=http://opcfoundation.org/UA/GDS/;i=1000236
        /// </summary>
        private sealed class ImportFactory0309 : INodeSetImportFactory
        {
            /// <summary>
            /// The constructor is private, so Instance is the only instance.
            /// </summary>
            private ImportFactory0309()
            {
            }
            /// <summary>
            /// Node class discriminator (Property/DataVariable).
            /// </summary>
            public NodeClass NodeClass => NodeClass.Variable;
            /// <summary>
            /// Node discriminator type ID (optional).
            /// </summary>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;
            /// <summary>
            /// Node discriminator instance ID (optional).
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new(1000236u, "http://opcfoundation.org/UA/GDS/", 0u);
            /// <summary>
            /// Create an empty variable state for this ImportFactory.
            /// </summary>
            public NodeState CreateEmptyState()
            {
                // This is the same array-of-Variant shape as ImportFactory0293, so elements may
                // differ in type. Only the DiscriminatorId decides which of the two factories
                // handles a node.
                return new PropertyState<ArrayOf<Variant>>.Implementation<Opc.Ua.VariantBuilder>(null);
            }
            /// <summary>
            /// Singleton instance of this ImportFactory.
            /// </summary>
            public static ImportFactory0309 Instance { get; } = new();
        }
        /// <summary>
        /// Property state discriminator ExpandedNodeId: nsu=http://opcfoundation.org/UA/GDS/;i=1000238
        /// </summary>
        private sealed class ImportFactory0310 : INodeSetImportFactory
        {
            /// <summary>
            /// This private constructor restricts creation to the class itself, which happens once
            /// through Instance.
            /// </summary>
            private ImportFactory0310()
            {
            }
            /// <summary>
            /// Node class discriminator (Property/DataVariable).
            /// </summary>
            public NodeClass NodeClass => NodeClass.Variable;
            /// <summary>
            /// Node discriminator type ID (optional).
            /// </summary>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;
            /// <summary>
            /// Node discriminator instance ID (optional).
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new(1000238u, "http://opcfoundation.org/UA/GDS/", 0u);
            /// <summary>
            /// Create an empty byte string state for this ImportFactory.
            /// </summary>
            public NodeState CreateEmptyState()
            {
                // This is a ByteString property like ImportFactory0295, with a different
                // DiscriminatorId.
                return new PropertyState<ByteString>.Implementation<Opc.Ua.VariantBuilder>(null);
            }
            /// <summary>
            /// Singleton instance of this ImportFactory.
            /// </summary>
            public static ImportFactory0310 Instance { get; } = new();
        }
        /// <summary>
        /// Property state discriminator ExpandedNodeId: nsu=http://opcfoundation.org/UA/GDS/;i=1000239
        /// </summary>
        private sealed class ImportFactory0311 : INodeSetImportFactory
        {
            /// <summary>
            /// The constructor is private, leaving Instance as the only way to get this factory.
            /// </summary>
            private ImportFactory0311()
            {
            }
            /// <summary>
            /// Node class discriminator (Property/DataVariable).
            /// </summary>
            public NodeClass NodeClass => NodeClass.Variable;
            /// <summary>
            /// Node discriminator type ID (optional).
            /// </summary>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;
            /// <summary>
            /// Node discriminator instance ID (optional).
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new(1000239u, "http://opcfoundation.org/UA/GDS/", 0u);
            /// <summary>
            /// Create an empty variable state for this ImportFactory.
            /// </summary>
            public NodeState CreateEmptyState()
            {
                // This is a NodeId-valued property like ImportFactory0308. Its DiscriminatorId is
                // the only difference, so no shared logic between them should be keyed on the
                // value type.
                return new PropertyState<NodeId>.Implementation<Opc.Ua.VariantBuilder>(null);
            }
            /// <summary>
            /// Singleton instance of this ImportFactory.
            /// </summary>
            public static ImportFactory0311 Instance { get; } = new();
        }
        /// <summary>
        /// Property state discriminator ExpandedNodeId: nsu=http://opcfoundation.org/UA/GDS/;i=1000240
        /// </summary>
        private sealed class ImportFactory0312 : INodeSetImportFactory
        {
            /// <summary>
            /// This private constructor makes Instance the only instance.
            /// </summary>
            private ImportFactory0312()
            {
            }
            /// <summary>
            /// Node class discriminator (Property/DataVariable).
            /// </summary>
            public NodeClass NodeClass => NodeClass.Variable;
            /// <summary>
            /// Node discriminator type ID (optional).
            /// </summary>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;
            /// <summary>
            /// Node discriminator instance ID (optional).
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new(1000240u, "http://opcfoundation.org/UA/GDS/", 0u);
            /// <summary>
            /// Create an empty variable state for this ImportFactory.
            /// </summary>
            public NodeState CreateEmptyState()
            {
                // This is a NodeId-valued property, one of several in this file. The null parent
                // means the caller decides where the state sits in the address space.
                return new PropertyState<NodeId>.Implementation<Opc.Ua.VariantBuilder>(null);
            }
            /// <summary>
            /// Singleton instance of this ImportFactory.
            /// </summary>
            public static ImportFactory0312 Instance { get; } = new();
        }
        /// <summary>
        /// Property state discriminator ExpandedNodeId: nsu=http://opcfoundation.org/UA/GDS/;i=1000241
        /// </summary>
        private sealed class ImportFactory0313 : INodeSetImportFactory
        {
            /// <summary>
            /// The constructor is private, so the factory is reached only through Instance.
            /// </summary>
            private ImportFactory0313()
            {
            }
            /// <summary>
            /// Node class discriminator (Property/DataVariable).
            /// </summary>
            public NodeClass NodeClass => NodeClass.Variable;
            /// <summary>
            /// Node discriminator type ID (optional).
            /// </summary>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;
            /// <summary>
            /// Node discriminator instance ID (optional).
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new(1000241u, "http://opcfoundation.org/UA/GDS/", 0u);
            /// <summary>
            /// Create an empty variable state for this ImportFactory.
            /// </summary>
            public NodeState CreateEmptyState()
            {
                // This is a string property. A null parent is passed here as everywhere else in
                // this file.
                return new PropertyState<string>.Implementation<Opc.Ua.VariantBuilder>(null);
            }
            /// <summary>
            /// Singleton instance of this ImportFactory.
            /// </summary>
            public static ImportFactory0313 Instance { get; } = new();
        }
        /// <summary>
        /// Property state discriminator ExpandedNodeId: nsu=http://opcfoundation.org/UA/GDS/;i=1000242
        /// </summary>
        private sealed class ImportFactory0314 : INodeSetImportFactory
        {
            /// <summary>
            /// This private constructor keeps Instance as the only object.
            /// </summary>
            private ImportFactory0314()
            {
            }
            /// <summary>
            /// Node class discriminator (Property/DataVariable).
            /// </summary>
            public NodeClass NodeClass => NodeClass.Variable;
            /// <summary>
            /// Node discriminator type ID (optional).
            /// </summary>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;
            /// <summary>
            /// Node discriminator instance ID (optional).
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new(1000242u, "http://opcfoundation.org/UA/GDS/", 0u);
            /// <summary>
            /// Create an empty date time state for this ImportFactory.
            /// </summary>
            public NodeState CreateEmptyState()
            {
                // This is a DateTimeUtc-valued property. Replacing the generic argument changes
                // what values the imported node can hold, not just how it is labelled.
                return new PropertyState<DateTimeUtc>.Implementation<Opc.Ua.VariantBuilder>(null);
            }
            /// <summary>
            /// Singleton instance of this ImportFactory.
            /// </summary>
            public static ImportFactory0314 Instance { get; } = new();
        }
        /// <summary>
        /// Property state discriminator ExpandedNodeId: nsu=http://opcfoundation.org/UA/GDS/;i=1000243
        /// </summary>
        private sealed class ImportFactory0315 : INodeSetImportFactory
        {
            /// <summary>
            /// The constructor is private, and Instance is created once.
            /// </summary>
            private ImportFactory0315()
            {
            }
            /// <summary>
            /// Node class discriminator (Property/DataVariable).
            /// </summary>
            public NodeClass NodeClass => NodeClass.Variable;
            /// <summary>
            /// Node discriminator type ID (optional).
            /// </summary>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;
            /// <summary>
            /// Node discriminator instance ID (optional).
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new(1000243u, "http://opcfoundation.org/UA/GDS/", 0u);
            /// <summary>
            /// Create an empty date time state for this ImportFactory.
            /// </summary>
            public NodeState CreateEmptyState()
            {
                // This is a UTC timestamp property, the same state type as ImportFactory0314 under
                // a different identifier.
                return new PropertyState<DateTimeUtc>.Implementation<Opc.Ua.VariantBuilder>(null);
            }
            /// <summary>
            /// Singleton instance of this ImportFactory.
            /// </summary>
            public static ImportFactory0315 Instance { get; } = new();
        }
        /// <summary>
        /// Property state discriminator ExpandedNodeId: nsu=http://opcfoundation.org/UA/GDS/;i=1000245
        /// </summary>
        private sealed class ImportFactory0316 : INodeSetImportFactory
        {
            /// <summary>
            /// This private constructor leaves Instance as the only instance.
            /// </summary>
            private ImportFactory0316()
            {
            }
            /// <summary>
            /// Node class discriminator (Property/DataVariable).
            /// </summary>
            public NodeClass NodeClass => NodeClass.Variable;
            /// <summary>
            /// Node discriminator type ID (optional).
            /// </summary>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;
            /// <summary>
            /// Node discriminator instance ID (optional).
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new(1000245u, "http://opcfoundation.org/UA/GDS/", 0u);
            /// <summary>
            /// Create an empty variable state for this ImportFactory.
            /// </summary>
            public NodeState CreateEmptyState()
            {
                // This is a LocalizedText property like ImportFactory0301, so the value keeps its
                // locale alongside the text.
                return new PropertyState<LocalizedText>.Implementation<Opc.Ua.VariantBuilder>(null);
            }
            /// <summary>
            /// Singleton instance of this ImportFactory.
            /// </summary>
            public static ImportFactory0316 Instance { get; } = new();
        }
        /// <summary>
        /// Property state discriminator ExpandedNodeId: nsu=http://opcfoundation.org/UA/GDS/;i=1000246
        /// </summary>
        private sealed class ImportFactory0317 : INodeSetImportFactory
        {
            /// <summary>
            /// The constructor is private, so all use goes through Instance.
            /// </summary>
            private ImportFactory0317()
            {
            }
            /// <summary>
            /// Node class discriminator (Property/DataVariable).
            /// </summary>
            public NodeClass NodeClass => NodeClass.Variable;
            /// <summary>
            /// Node discriminator type ID (optional).
            /// </summary>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;
            /// <summary>
            /// Node discriminator instance ID (optional).
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new(1000246u, "http://opcfoundation.org/UA/GDS/", 0u);
            /// <summary>
            /// Create an empty ushort state for this ImportFactory.
            /// </summary>
            public NodeState CreateEmptyState()
            {
                // This is the same ushort property type as ImportFactory0302, so values are
                // limited to 0 through 65535 here too.
                return new PropertyState<ushort>.Implementation<Opc.Ua.VariantBuilder>(null);
            }
            /// <summary>
            /// Singleton instance of this ImportFactory.
            /// </summary>
            public static ImportFactory0317 Instance { get; } = new();
        }
        /// <summary>
        /// State discriminator ExpandedNodeId: nsu=http://opcfoundation.org/UA/GDS/;i=1000251
        /// </summary>
        private sealed class ImportFactory0318 : INodeSetImportFactory
        {
            /// <summary>
            /// This private constructor keeps Instance as the only instance.
            /// </summary>
            private ImportFactory0318()
            {
            }
            /// <summary>
            /// Node class discriminator (Property/DataVariable).
            /// </summary>
            public NodeClass NodeClass => NodeClass.Variable;
            /// <summary>
            /// Node discriminator type ID (optional).
            /// </summary>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;
            /// <summary>
            /// Node discriminator instance ID (optional).
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new(1000251u, "http://opcfoundation.org/UA/GDS/", 0u);
            /// <summary>
            /// Create an empty date time state for this ImportFactory.
            /// </summary>
            public NodeState CreateEmptyState()
            {
                // This is a DateTimeUtc property. The class summary says "State discriminator",
                // but the Discriminator property above still returns Property, so it is handled
                // like its neighbours.
                return new PropertyState<DateTimeUtc>.Implementation<Opc.Ua.VariantBuilder>(null);
            }
            /// <summary>
            /// Singleton instance of this ImportFactory.
            /// </summary>
            public static ImportFactory0318 Instance { get; } = new();
        }
        /// <summary>
        /// State discriminator ExpandedNodeId: nsu=http://opcfoundation.org/UA/GDS/;i=1000252
        /// </summary>
        private sealed class ImportFactory0319 : INodeSetImportFactory
        {
            /// <summary>
            /// The constructor is private, so Instance is the only object of this type.
            /// </summary>
            private ImportFactory0319()
            {
            }
            /// <summary>
            /// Node class discriminator (Property/DataVariable).
            /// </summary>
            public NodeClass NodeClass => NodeClass.Variable;
            /// <summary>
            /// Node discriminator type ID (optional).
            /// </summary>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;
            /// <summary>
            /// Node discriminator instance ID (optional).
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new(1000252u, "http://opcfoundation.org/UA/GDS/", 0u);
            /// <summary>
            /// Create an empty boolean state for this ImportFactory.
            /// </summary>
            public NodeState CreateEmptyState()
            {
                // The value is a plain bool. The class summary says "State discriminator", but
                // Discriminator returns Property like the other factories.
                return new PropertyState<bool>.Implementation<Opc.Ua.VariantBuilder>(null);
            }
            /// <summary>
            /// Singleton instance of this ImportFactory.
            /// </summary>
            public static ImportFactory0319 Instance { get; } = new();
        }
        /// <summary>
        /// Variable state import factory.
        /// </summary>
        private sealed partial class ImportFactory0320 : INodeSetImportFactory
        {
            /// <summary>
            /// The private constructor means only code inside ImportFactory0320 can create an
            /// instance. Because the class is partial, its other declarations are part of this same
            /// type.
            /// </summary>
            private ImportFactory0320()
            {
            }
            /// <summary>
            /// Node class discriminator (Property/DataVariable).
            /// </summary>
            public NodeClass NodeClass => NodeClass.Variable;
            /// <summary>
            /// Node discriminator type ID (optional).
            /// </summary>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;
        }
    }
}
