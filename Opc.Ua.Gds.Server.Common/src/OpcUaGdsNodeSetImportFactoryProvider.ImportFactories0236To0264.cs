namespace Opc.Ua.Gds
{
    using System.CodeDom.Compiler;
    using Opc.Ua;
    using Opc.Ua.Server.Nodes;

    /// <summary>
    /// Provides instances of node set import factories for [OpcUaGds].
    /// </summary>
    public sealed partial class OpcUaGdsNodeSetImportFactoryProvider : INodeSetImportFactoryProvider
    {
        private sealed partial class ImportFactory0236 : INodeSetImportFactory
        {
            /// <summary>
            /// Gets the discriminator id.
            /// </summary>
            /// <value>
            /// The discriminator id.
            /// </value>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000093, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// Creates the empty state.
            /// </summary>
            /// <returns></returns>
            public NodeState CreateEmptyState() => new PropertyState<DateTimeUtc>.Implementation<VariantBuilder>(null);

            /// <summary>
            /// Gets the singleton instance of the factory.
            /// </summary>
            /// <value>
            /// The factory instance.
            /// </value>
            public static ImportFactory0236 Instance { get; } = new ImportFactory0236();
        }

        private sealed class ImportFactory0237 : INodeSetImportFactory
        {
            private ImportFactory0237()
            {
            }

            /// <summary>
            /// Gets the node class the factory can create.
            /// </summary>
            /// <value>
            /// The node class.
            /// </value>
            public NodeClass NodeClass => NodeClass.Variable;

            /// <summary>
            /// Gets the discriminator the factory can specialize the
            /// import for.
            /// </summary>
            /// <value>
            /// The discriminator.
            /// </value>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;

            /// <summary>
            /// Gets the discriminator id the factory must specialize for.
            /// </summary>
            /// <value>
            /// The discriminator id.
            /// </value>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000094, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// Creates the empty state.
            /// </summary>
            /// <returns></returns>
            public NodeState CreateEmptyState() => new PropertyState<DateTimeUtc>.Implementation<VariantBuilder>(null);

            /// <summary>
            /// Gets the singleton instance of the factory.
            /// </summary>
            /// <value>
            /// The factory instance.
            /// </value>
            public static ImportFactory0237 Instance { get; } = new ImportFactory0237();
        }

        private sealed class ImportFactory0238 : INodeSetImportFactory
        {
            private ImportFactory0238()
            {
            }

            /// <summary>
            /// Gets the node class the factory can create.
            /// </summary>
            /// <value>
            /// The node class.
            /// </value>
            public NodeClass NodeClass => NodeClass.Variable;

            /// <summary>
            /// Gets the discriminator the factory can specialize the
            /// import for.
            /// </summary>
            /// <value>
            /// The discriminator.
            /// </value>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;

            /// <summary>
            /// Gets the discriminator id the factory must specialize for.
            /// </summary>
            /// <value>
            /// The discriminator id.
            /// </value>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000096, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// Creates the empty state.
            /// </summary>
            /// <returns></returns>
            public NodeState CreateEmptyState() => new PropertyState<LocalizedText>.Implementation<VariantBuilder>(null);

            /// <summary>
            /// Gets the singleton instance of the factory.
            /// </summary>
            /// <value>
            /// The factory instance.
            /// </value>
            public static ImportFactory0238 Instance { get; } = new ImportFactory0238();
        }

        private sealed class ImportFactory0239 : INodeSetImportFactory
        {
            private ImportFactory0239()
            {
            }

            /// <summary>
            /// Gets the node class the factory can create.
            /// </summary>
            /// <value>
            /// The node class.
            /// </value>
            public NodeClass NodeClass => NodeClass.Variable;

            /// <summary>
            /// Gets the discriminator the factory can specialize the
            /// import for.
            /// </summary>
            /// <value>
            /// The discriminator.
            /// </value>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;

            /// <summary>
            /// Gets the discriminator id the factory must specialize for.
            /// </summary>
            /// <value>
            /// The discriminator id.
            /// </value>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000097, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// Creates the empty state.
            /// </summary>
            /// <returns></returns>
            public NodeState CreateEmptyState() => new PropertyState<ushort>.Implementation<VariantBuilder>(null);

            /// <summary>
            /// Gets the singleton instance of the factory.
            /// </summary>
            /// <value>
            /// The factory instance.
            /// </value>
            public static ImportFactory0239 Instance { get; } = new ImportFactory0239();
        }

        private sealed class ImportFactory0240 : INodeSetImportFactory
        {
            private ImportFactory0240()
            {
            }

            /// <summary>
            /// Gets the node class the factory can create.
            /// </summary>
            /// <value>
            /// The node class.
            /// </value>
            public NodeClass NodeClass => NodeClass.Variable;

            /// <summary>
            /// Gets the discriminator the factory can specialize the
            /// import for.
            /// </summary>
            /// <value>
            /// The discriminator.
            /// </value>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;

            /// <summary>
            /// Gets the discriminator id the factory must specialize for.
            /// </summary>
            /// <value>
            /// The discriminator id.
            /// </value>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000102, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// Creates the empty state.
            /// </summary>
            /// <returns></returns>
            public NodeState CreateEmptyState() => new PropertyState<DateTimeUtc>.Implementation<VariantBuilder>(null);

            /// <summary>
            /// Gets the singleton instance of the factory.
            /// </summary>
            /// <value>
            /// The factory instance.
            /// </value>
            public static ImportFactory0240 Instance { get; } = new ImportFactory0240();
        }

        private sealed class ImportFactory0241 : INodeSetImportFactory
        {
            private ImportFactory0241()
            {
            }

            /// <summary>
            /// Gets the node class the factory can create.
            /// </summary>
            /// <value>
            /// The node class.
            /// </value>
            public NodeClass NodeClass => NodeClass.Variable;

            /// <summary>
            /// Gets the discriminator the factory can specialize the
            /// import for.
            /// </summary>
            /// <value>
            /// The discriminator.
            /// </value>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;

            /// <summary>
            /// Gets the discriminator id the factory must specialize for.
            /// </summary>
            /// <value>
            /// The discriminator id.
            /// </value>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000103, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// Creates the empty state.
            /// </summary>
            /// <returns></returns>
            public NodeState CreateEmptyState() => new PropertyState<bool>.Implementation<VariantBuilder>(null);

            /// <summary>
            /// Gets the singleton instance of the factory.
            /// </summary>
            /// <value>
            /// The factory instance.
            /// </value>
            public static ImportFactory0241 Instance { get; } = new ImportFactory0241();
        }

        private sealed class ImportFactory0242 : INodeSetImportFactory
        {
            private ImportFactory0242()
            {
            }

            /// <summary>
            /// Gets the node class the factory can create.
            /// </summary>
            /// <value>
            /// The node class.
            /// </value>
            public NodeClass NodeClass => NodeClass.Variable;

            /// <summary>
            /// Gets the discriminator the factory can specialize the
            /// import for.
            /// </summary>
            /// <value>
            /// The discriminator.
            /// </value>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;

            /// <summary>
            /// Gets the discriminator id the factory must specialize for.
            /// </summary>
            /// <value>
            /// The discriminator id.
            /// </value>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000104, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// Creates the empty state.
            /// </summary>
            /// <returns></returns>
            public NodeState CreateEmptyState() => new PropertyState<string>.Implementation<VariantBuilder>(null);

            /// <summary>
            /// Gets the singleton instance of the factory.
            /// </summary>
            /// <value>
            /// The factory instance.
            /// </value>
            public static ImportFactory0242 Instance { get; } = new ImportFactory0242();
        }

        private sealed class ImportFactory0243 : INodeSetImportFactory
        {
            private ImportFactory0243()
            {
            }

            /// <summary>
            /// Gets the node class the factory can create.
            /// </summary>
            /// <value>
            /// The node class.
            /// </value>
            public NodeClass NodeClass => NodeClass.Variable;

            /// <summary>
            /// Gets the discriminator the factory can specialize the
            /// import for.
            /// </summary>
            /// <value>
            /// The discriminator.
            /// </value>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;

            /// <summary>
            /// Gets the discriminator id the factory must specialize for.
            /// </summary>
            /// <value>
            /// The discriminator id.
            /// </value>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000105, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// Creates the empty state.
            /// </summary>
            /// <returns></returns>
            public NodeState CreateEmptyState() => new PropertyState<string>.Implementation<VariantBuilder>(null);

            /// <summary>
            /// Gets the singleton instance of the factory.
            /// </summary>
            /// <value>
            /// The factory instance.
            /// </value>
            public static ImportFactory0243 Instance { get; } = new ImportFactory0243();
        }

        private sealed class ImportFactory0244 : INodeSetImportFactory
        {
            private ImportFactory0244()
            {
            }

            /// <summary>
            /// Gets the node class the factory can create.
            /// </summary>
            /// <value>
            /// The node class.
            /// </value>
            public NodeClass NodeClass => NodeClass.Variable;

            /// <summary>
            /// Gets the discriminator the factory can specialize the
            /// import for.
            /// </summary>
            /// <value>
            /// The discriminator.
            /// </value>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;

            /// <summary>
            /// Gets the discriminator id the factory must specialize for.
            /// </summary>
            /// <value>
            /// The discriminator id.
            /// </value>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000106, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// Creates the empty state.
            /// </summary>
            /// <returns></returns>
            public NodeState CreateEmptyState() => new PropertyState<string>.Implementation<VariantBuilder>(null);

            /// <summary>
            /// Gets the singleton instance of the factory.
            /// </summary>
            /// <value>
            /// The factory instance.
            /// </value>
            public static ImportFactory0244 Instance { get; } = new ImportFactory0244();
        }

        private sealed class ImportFactory0245 : INodeSetImportFactory
        {
            private ImportFactory0245()
            {
            }

            /// <summary>
            /// Gets the node class the factory can create.
            /// </summary>
            /// <value>
            /// The node class.
            /// </value>
            public NodeClass NodeClass => NodeClass.Variable;

            /// <summary>
            /// Gets the discriminator the factory can specialize the
            /// import for.
            /// </summary>
            /// <value>
            /// The discriminator.
            /// </value>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;

            /// <summary>
            /// Gets the discriminator id the factory must specialize for.
            /// </summary>
            /// <value>
            /// The discriminator id.
            /// </value>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000108, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// Creates the empty state.
            /// </summary>
            /// <returns></returns>
            public NodeState CreateEmptyState() => new PropertyState<NodeId>.Implementation<VariantBuilder>(null);

            /// <summary>
            /// Gets the singleton instance of the factory.
            /// </summary>
            /// <value>
            /// The factory instance.
            /// </value>
            public static ImportFactory0245 Instance { get; } = new ImportFactory0245();
        }

        private sealed class ImportFactory0246 : INodeSetImportFactory
        {
            private ImportFactory0246()
            {
            }

            /// <summary>
            /// Gets the node class the factory can create.
            /// </summary>
            /// <value>
            /// The node class.
            /// </value>
            public NodeClass NodeClass => NodeClass.Variable;

            /// <summary>
            /// Gets the discriminator the factory can specialize the
            /// import for.
            /// </summary>
            /// <value>
            /// The discriminator.
            /// </value>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;

            /// <summary>
            /// Gets the discriminator id the factory must specialize for.
            /// </summary>
            /// <value>
            /// The discriminator id.
            /// </value>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000110, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// Creates the empty state.
            /// </summary>
            /// <returns></returns>
            public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Variant>>.Implementation<VariantBuilder>(null);

            /// <summary>
            /// Gets the singleton instance of the factory.
            /// </summary>
            /// <value>
            /// The factory instance.
            /// </value>
            public static ImportFactory0246 Instance { get; } = new ImportFactory0246();
        }

        private sealed class ImportFactory0247 : INodeSetImportFactory
        {
            private ImportFactory0247()
            {
            }

            /// <summary>
            /// Gets the node class the factory can create.
            /// </summary>
            /// <value>
            /// The node class.
            /// </value>
            public NodeClass NodeClass => NodeClass.Variable;

            /// <summary>
            /// Gets the discriminator the factory can specialize the
            /// import for.
            /// </summary>
            /// <value>
            /// The discriminator.
            /// </value>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;

            /// <summary>
            /// Gets the discriminator id the factory must specialize for.
            /// </summary>
            /// <value>
            /// The discriminator id.
            /// </value>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000124, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// Creates the empty state.
            /// </summary>
            /// <returns></returns>
            public NodeState CreateEmptyState() => new PropertyState<ByteString>.Implementation<VariantBuilder>(null);

            /// <summary>
            /// Gets the singleton instance of the factory.
            /// </summary>
            /// <value>
            /// The factory instance.
            /// </value>
            public static ImportFactory0247 Instance { get; } = new ImportFactory0247();
        }

        private sealed class ImportFactory0248 : INodeSetImportFactory
        {
            private ImportFactory0248()
            {
            }

            /// <summary>
            /// Gets the node class the factory can create.
            /// </summary>
            /// <value>
            /// The node class.
            /// </value>
            public NodeClass NodeClass => NodeClass.Variable;

            /// <summary>
            /// Gets the discriminator the factory can specialize the
            /// import for.
            /// </summary>
            /// <value>
            /// The discriminator.
            /// </value>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;

            /// <summary>
            /// Gets the discriminator id the factory must specialize for.
            /// </summary>
            /// <value>
            /// The discriminator id.
            /// </value>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000125, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// Creates the empty state.
            /// </summary>
            /// <returns></returns>
            public NodeState CreateEmptyState() => new PropertyState<NodeId>.Implementation<VariantBuilder>(null);

            /// <summary>
            /// Gets the singleton instance of the factory.
            /// </summary>
            /// <value>
            /// The factory instance.
            /// </value>
            public static ImportFactory0248 Instance { get; } = new ImportFactory0248();
        }

        private sealed class ImportFactory0249 : INodeSetImportFactory
        {
            private ImportFactory0249()
            {
            }

            /// <summary>
            /// Gets the node class the factory can create.
            /// </summary>
            /// <value>
            /// The node class.
            /// </value>
            public NodeClass NodeClass => NodeClass.Variable;

            /// <summary>
            /// Gets the discriminator the factory can specialize the
            /// import for.
            /// </summary>
            /// <value>
            /// The discriminator.
            /// </value>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;

            /// <summary>
            /// Gets the discriminator id the factory must specialize for.
            /// </summary>
            /// <value>
            /// The discriminator id.
            /// </value>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000126, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// Creates the empty state.
            /// </summary>
            /// <returns></returns>
            public NodeState CreateEmptyState() => new PropertyState<NodeId>.Implementation<VariantBuilder>(null);

            /// <summary>
            /// Gets the singleton instance of the factory.
            /// </summary>
            /// <value>
            /// The factory instance.
            /// </value>
            public static ImportFactory0249 Instance { get; } = new ImportFactory0249();
        }

        private sealed class ImportFactory0250 : INodeSetImportFactory
        {
            private ImportFactory0250()
            {
            }

            /// <summary>
            /// Gets the node class the factory can create.
            /// </summary>
            /// <value>
            /// The node class.
            /// </value>
            public NodeClass NodeClass => NodeClass.Variable;

            /// <summary>
            /// Gets the discriminator the factory can specialize the
            /// import for.
            /// </summary>
            /// <value>
            /// The discriminator.
            /// </value>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;

            /// <summary>
            /// Gets the discriminator id the factory must specialize for.
            /// </summary>
            /// <value>
            /// The discriminator id.
            /// </value>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000127, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// Creates the empty state.
            /// </summary>
            /// <returns></returns>
            public NodeState CreateEmptyState() => new PropertyState<string>.Implementation<VariantBuilder>(null);

            /// <summary>
            /// Gets the singleton instance of the factory.
            /// </summary>
            /// <value>
            /// The factory instance.
            /// </value>
            public static ImportFactory0250 Instance { get; } = new ImportFactory0250();
        }

        private sealed class ImportFactory0251 : INodeSetImportFactory
        {
            private ImportFactory0251()
            {
            }

            /// <summary>
            /// Gets the node class the factory can create.
            /// </summary>
            /// <value>
            /// The node class.
            /// </value>
            public NodeClass NodeClass => NodeClass.Variable;

            /// <summary>
            /// Gets the discriminator the factory can specialize the
            /// import for.
            /// </summary>
            /// <value>
            /// The discriminator.
            /// </value>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;

            /// <summary>
            /// Gets the discriminator id the factory must specialize for.
            /// </summary>
            /// <value>
            /// The discriminator id.
            /// </value>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000128, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// Creates the empty state.
            /// </summary>
            /// <returns></returns>
            public NodeState CreateEmptyState() => new PropertyState<DateTimeUtc>.Implementation<VariantBuilder>(null);

            /// <summary>
            /// Gets the singleton instance of the factory.
            /// </summary>
            /// <value>
            /// The factory instance.
            /// </value>
            public static ImportFactory0251 Instance { get; } = new ImportFactory0251();
        }

        private sealed class ImportFactory0252 : INodeSetImportFactory
        {
            private ImportFactory0252()
            {
            }

            /// <summary>
            /// Gets the node class the factory can create.
            /// </summary>
            /// <value>
            /// The node class.
            /// </value>
            public NodeClass NodeClass => NodeClass.Variable;

            /// <summary>
            /// Gets the discriminator the factory can specialize the
            /// import for.
            /// </summary>
            /// <value>
            /// The discriminator.
            /// </value>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;

            /// <summary>
            /// Gets the discriminator id the factory must specialize for.
            /// </summary>
            /// <value>
            /// The discriminator id.
            /// </value>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000129, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// Creates the empty state.
            /// </summary>
            /// <returns></returns>
            public NodeState CreateEmptyState() => new PropertyState<DateTimeUtc>.Implementation<VariantBuilder>(null);

            /// <summary>
            /// Gets the singleton instance of the factory.
            /// </summary>
            /// <value>
            /// The factory instance.
            /// </value>
            public static ImportFactory0252 Instance { get; } = new ImportFactory0252();
        }

        private sealed class ImportFactory0253 : INodeSetImportFactory
        {
            private ImportFactory0253()
            {
            }

            /// <summary>
            /// Gets the node class the factory can create.
            /// </summary>
            /// <value>
            /// The node class.
            /// </value>
            public NodeClass NodeClass => NodeClass.Variable;

            /// <summary>
            /// Gets the discriminator the factory can specialize the
            /// import for.
            /// </summary>
            /// <value>
            /// The discriminator.
            /// </value>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;

            /// <summary>
            /// Gets the discriminator id the factory must specialize for.
            /// </summary>
            /// <value>
            /// The discriminator id.
            /// </value>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000131, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// Creates the empty state.
            /// </summary>
            /// <returns></returns>
            public NodeState CreateEmptyState() => new PropertyState<LocalizedText>.Implementation<VariantBuilder>(null);

            /// <summary>
            /// Gets the singleton instance of the factory.
            /// </summary>
            /// <value>
            /// The factory instance.
            /// </value>
            public static ImportFactory0253 Instance { get; } = new ImportFactory0253();
        }

        private sealed class ImportFactory0254 : INodeSetImportFactory
        {
            private ImportFactory0254()
            {
            }

            /// <summary>
            /// Gets the node class the factory can create.
            /// </summary>
            /// <value>
            /// The node class.
            /// </value>
            public NodeClass NodeClass => NodeClass.Variable;

            /// <summary>
            /// Gets the discriminator the factory can specialize the
            /// import for.
            /// </summary>
            /// <value>
            /// The discriminator.
            /// </value>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;

            /// <summary>
            /// Gets the discriminator id the factory must specialize for.
            /// </summary>
            /// <value>
            /// The discriminator id.
            /// </value>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000132, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// Creates the empty state.
            /// </summary>
            /// <returns></returns>
            public NodeState CreateEmptyState() => new PropertyState<ushort>.Implementation<VariantBuilder>(null);

            /// <summary>
            /// Gets the singleton instance of the factory.
            /// </summary>
            /// <value>
            /// The factory instance.
            /// </value>
            public static ImportFactory0254 Instance { get; } = new ImportFactory0254();
        }

        private sealed class ImportFactory0255 : INodeSetImportFactory
        {
            private ImportFactory0255()
            {
            }

            /// <summary>
            /// Gets the node class the factory can create.
            /// </summary>
            /// <value>
            /// The node class.
            /// </value>
            public NodeClass NodeClass => NodeClass.Variable;

            /// <summary>
            /// Gets the discriminator the factory can specialize the
            /// import for.
            /// </summary>
            /// <value>
            /// The discriminator.
            /// </value>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;

            /// <summary>
            /// Gets the discriminator id the factory must specialize for.
            /// </summary>
            /// <value>
            /// The discriminator id.
            /// </value>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000137, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// Creates the empty state.
            /// </summary>
            /// <returns></returns>
            public NodeState CreateEmptyState() => new PropertyState<DateTimeUtc>.Implementation<VariantBuilder>(null);

            /// <summary>
            /// Gets the singleton instance of the factory.
            /// </summary>
            /// <value>
            /// The factory instance.
            /// </value>
            public static ImportFactory0255 Instance { get; } = new ImportFactory0255();
        }

        private sealed class ImportFactory0256 : INodeSetImportFactory
        {
            private ImportFactory0256()
            {
            }

            /// <summary>
            /// Gets the node class the factory can create.
            /// </summary>
            /// <value>
            /// The node class.
            /// </value>
            public NodeClass NodeClass => NodeClass.Variable;

            /// <summary>
            /// Gets the discriminator the factory can specialize the
            /// import for.
            /// </summary>
            /// <value>
            /// The discriminator.
            /// </value>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;

            /// <summary>
            /// Gets the discriminator id the factory must specialize for.
            /// </summary>
            /// <value>
            /// The discriminator id.
            /// </value>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000138, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// Creates the empty state.
            /// </summary>
            /// <returns></returns>
            public NodeState CreateEmptyState() => new PropertyState<bool>.Implementation<VariantBuilder>(null);

            /// <summary>
            /// Gets the singleton instance of the factory.
            /// </summary>
            /// <value>
            /// The factory instance.
            /// </value>
            public static ImportFactory0256 Instance { get; } = new ImportFactory0256();
        }

        private sealed class ImportFactory0257 : INodeSetImportFactory
        {
            private ImportFactory0257()
            {
            }

            /// <summary>
            /// Gets the node class the factory can create.
            /// </summary>
            /// <value>
            /// The node class.
            /// </value>
            public NodeClass NodeClass => NodeClass.Variable;

            /// <summary>
            /// Gets the discriminator the factory can specialize the
            /// import for.
            /// </summary>
            /// <value>
            /// The discriminator.
            /// </value>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;

            /// <summary>
            /// Gets the discriminator id the factory must specialize for.
            /// </summary>
            /// <value>
            /// The discriminator id.
            /// </value>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000139, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// Creates the empty state.
            /// </summary>
            /// <returns></returns>
            public NodeState CreateEmptyState() => new PropertyState<string>.Implementation<VariantBuilder>(null);

            /// <summary>
            /// Gets the singleton instance of the factory.
            /// </summary>
            /// <value>
            /// The factory instance.
            /// </value>
            public static ImportFactory0257 Instance { get; } = new ImportFactory0257();
        }

        private sealed class ImportFactory0258 : INodeSetImportFactory
        {
            private ImportFactory0258()
            {
            }

            /// <summary>
            /// Gets the node class the factory can create.
            /// </summary>
            /// <value>
            /// The node class.
            /// </value>
            public NodeClass NodeClass => NodeClass.Variable;

            /// <summary>
            /// Gets the discriminator the factory can specialize the
            /// import for.
            /// </summary>
            /// <value>
            /// The discriminator.
            /// </value>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;

            /// <summary>
            /// Gets the discriminator id the factory must specialize for.
            /// </summary>
            /// <value>
            /// The discriminator id.
            /// </value>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000140, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// Creates the empty state.
            /// </summary>
            /// <returns></returns>
            public NodeState CreateEmptyState() => new PropertyState<string>.Implementation<VariantBuilder>(null);

            /// <summary>
            /// Gets the singleton instance of the factory.
            /// </summary>
            /// <value>
            /// The factory instance.
            /// </value>
            public static ImportFactory0258 Instance { get; } = new ImportFactory0258();
        }

        private sealed class ImportFactory0259 : INodeSetImportFactory
        {
            private ImportFactory0259()
            {
            }

            /// <summary>
            /// Gets the node class the factory can create.
            /// </summary>
            /// <value>
            /// The node class.
            /// </value>
            public NodeClass NodeClass => NodeClass.Variable;

            /// <summary>
            /// Gets the discriminator the factory can specialize the
            /// import for.
            /// </summary>
            /// <value>
            /// The discriminator.
            /// </value>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;

            /// <summary>
            /// Gets the discriminator id the factory must specialize for.
            /// </summary>
            /// <value>
            /// The discriminator id.
            /// </value>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000141, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// Creates the empty state.
            /// </summary>
            /// <returns></returns>
            public NodeState CreateEmptyState() => new PropertyState<string>.Implementation<VariantBuilder>(null);

            /// <summary>
            /// Gets the singleton instance of the factory.
            /// </summary>
            /// <value>
            /// The factory instance.
            /// </value>
            public static ImportFactory0259 Instance { get; } = new ImportFactory0259();
        }

        private sealed class ImportFactory0260 : INodeSetImportFactory
        {
            private ImportFactory0260()
            {
            }

            /// <summary>
            /// Gets the node class the factory can create.
            /// </summary>
            /// <value>
            /// The node class.
            /// </value>
            public NodeClass NodeClass => NodeClass.Variable;

            /// <summary>
            /// Gets the discriminator the factory can specialize the
            /// import for.
            /// </summary>
            /// <value>
            /// The discriminator.
            /// </value>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;

            /// <summary>
            /// Gets the discriminator id the factory must specialize for.
            /// </summary>
            /// <value>
            /// The discriminator id.
            /// </value>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000143, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// Creates the empty state.
            /// </summary>
            /// <returns></returns>
            public NodeState CreateEmptyState() => new PropertyState<NodeId>.Implementation<VariantBuilder>(null);

            /// <summary>
            /// Gets the singleton instance of the factory.
            /// </summary>
            /// <value>
            /// The factory instance.
            /// </value>
            public static ImportFactory0260 Instance { get; } = new ImportFactory0260();
        }

        private sealed class ImportFactory0261 : INodeSetImportFactory
        {
            private ImportFactory0261()
            {
            }

            /// <summary>
            /// Gets the node class the factory can create.
            /// </summary>
            /// <value>
            /// The node class.
            /// </value>
            public NodeClass NodeClass => NodeClass.Variable;

            /// <summary>
            /// Gets the discriminator the factory can specialize the
            /// import for.
            /// </summary>
            /// <value>
            /// The discriminator.
            /// </value>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;

            /// <summary>
            /// Gets the discriminator id the factory must specialize for.
            /// </summary>
            /// <value>
            /// The discriminator id.
            /// </value>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000145, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// Creates the empty state.
            /// </summary>
            /// <returns></returns>
            public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Variant>>.Implementation<VariantBuilder>(null);

            /// <summary>
            /// Gets the singleton instance of the factory.
            /// </summary>
            /// <value>
            /// The factory instance.
            /// </value>
            public static ImportFactory0261 Instance { get; } = new ImportFactory0261();
        }

        private sealed class ImportFactory0262 : INodeSetImportFactory
        {
            private ImportFactory0262()
            {
            }

            /// <summary>
            /// Gets the node class the factory can create.
            /// </summary>
            /// <value>
            /// The node class.
            /// </value>
            public NodeClass NodeClass => NodeClass.Variable;

            /// <summary>
            /// Gets the discriminator the factory can specialize the
            /// import for.
            /// </summary>
            /// <value>
            /// The discriminator.
            /// </value>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;

            /// <summary>
            /// Gets the discriminator id the factory must specialize for.
            /// </summary>
            /// <value>
            /// The discriminator id.
            /// </value>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000147, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// Creates the empty state.
            /// </summary>
            /// <returns></returns>
            public NodeState CreateEmptyState() => new PropertyState<string>.Implementation<VariantBuilder>(null);

            /// <summary>
            /// Gets the singleton instance of the factory.
            /// </summary>
            /// <value>
            /// The factory instance.
            /// </value>
            public static ImportFactory0262 Instance { get; } = new ImportFactory0262();
        }

        private sealed class ImportFactory0263 : INodeSetImportFactory
        {
            private ImportFactory0263()
            {
            }

            /// <summary>
            /// Gets the node class the factory can create.
            /// </summary>
            /// <value>
            /// The node class.
            /// </value>
            public NodeClass NodeClass => NodeClass.Variable;

            /// <summary>
            /// Gets the discriminator the factory can specialize the
            /// import for.
            /// </summary>
            /// <value>
            /// The discriminator.
            /// </value>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;

            /// <summary>
            /// Gets the discriminator id the factory must specialize for.
            /// </summary>
            /// <value>
            /// The discriminator id.
            /// </value>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1000148, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// Creates the empty state.
            /// </summary>
            /// <returns></returns>
            public NodeState CreateEmptyState() => new PropertyState<ByteString>.Implementation<VariantBuilder>(null);

            /// <summary>
            /// Gets the singleton instance of the factory.
            /// </summary>
            /// <value>
            /// The factory instance.
            /// </value>
            public static ImportFactory0263 Instance { get; } = new ImportFactory0263();
        }

        private sealed partial class ImportFactory0264 : INodeSetImportFactory
        {
            private ImportFactory0264()
            {
            }

            /// <summary>
            /// Gets the node class the factory can create.
            /// </summary>
            /// <value>
            /// The node class.
            /// </value>
            public NodeClass NodeClass => NodeClass.Variable;

            /// <summary>
            /// Gets the discriminator the factory can specialize the
            /// import for.
            /// </summary>
            /// <value>
            /// The discriminator.
            /// </value>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Property;
        }
    }
}
