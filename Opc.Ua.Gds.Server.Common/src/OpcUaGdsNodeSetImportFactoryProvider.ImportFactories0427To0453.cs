/*
 * Defines a run of stateless import factories. Each one ties a NodeClass, a discriminator kind and
 * a numeric identifier in the OpcUaGds namespace to a constructor that returns a blank NodeState
 * of one concrete type. The three identifying properties say which imported node a factory applies
 * to, and CreateEmptyState supplies the empty object that is then populated. ImportFactory0427
 * through ImportFactory0451 produce property variables whose value type is fixed per factory.
 * ImportFactory0452 and ImportFactory0453 produce KeyCredentialServiceState and
 * KeyCredentialRequestedAuditEventState objects. None of the classes holds fields, so an instance
 * carries no state from one call to the next.
 */
using System;
using Opc.Ua;
using Opc.Ua.Server.Nodes;

namespace Opc.Ua.Gds
{
    /// <summary>
    /// Contains node set import factory for the OpcUaGds namespace.
    /// </summary>
    public sealed partial class OpcUaGdsNodeSetImportFactoryProvider
        : INodeSetImportFactoryProvider
    {
        /// <summary>
        /// Builds a property variable whose value is a single NodeId. The later factories follow
        /// the same layout: a private constructor, three constant-valued identifying properties, a
        /// factory method and a shared Instance. They differ only in DiscriminatorId and in the
        /// PropertyState type they create, so a change to the pattern must be repeated in every
        /// class.
        /// </summary>
        private sealed class ImportFactory0427 : INodeSetImportFactory
        {
            /// <summary>
            /// The constructor is private, so Instance is the only way to reach this factory.
            /// Because the class has no fields, that single object can serve any number of lookups.
            /// </summary>
            private ImportFactory0427() { }
            /// <summary>
            /// Fixes the node class this factory produces. For ImportFactory0427 through
            /// ImportFactory0451 it is Variable, while the discriminator kind stays Object.
            /// </summary>
            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Object;
            /// <summary>
            /// The identifier is qualified by Namespaces.OpcUaGds rather than a bare numeric index.
            /// The final argument is 0u, as it is in every factory here. The expression body builds
            /// a new ExpandedNodeId on every read, so callers never share one instance.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(720u, Namespaces.OpcUaGds, 0u);
            /// <summary>
            /// Returns a new state on every call, so two imported nodes never end up sharing one
            /// object. The first type argument is the value type (NodeId). The nested
            /// Implementation type argument picks the builder, and a scalar built-in value like
            /// this one uses VariantBuilder. The constructor receives null as its only argument.
            /// </summary>
            public NodeState CreateEmptyState() => new PropertyState<NodeId>.Implementation<VariantBuilder>(null);
            /// <summary>
            /// Created once by the static initializer when the class is first used, then returned
            /// on every read.
            /// </summary>
            public static ImportFactory0427 Instance { get; } = new ImportFactory0427();
        }
        /// <summary>
        /// Same shape as ImportFactory0427, but this factory carries a different identifier and an
        /// array-valued property.
        /// </summary>
        private sealed class ImportFactory0428 : INodeSetImportFactory
        {
            private ImportFactory0428() { }
            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Object;
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(72u, Namespaces.OpcUaGds, 0u);
            /// <summary>
            /// An array of a structured type uses StructureBuilder of the element type (Argument)
            /// in place of VariantBuilder. Here ArrayOf&lt;Argument&gt; is the value and
            /// StructureBuilder&lt;Argument&gt; the builder. Most factories in this run use this
            /// same combination.
            /// </summary>
            public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
            public static ImportFactory0428 Instance { get; } = new ImportFactory0428();
        }
        /// <summary>
        /// Another Argument-array property factory, distinguished from its neighbours only by
        /// DiscriminatorId.
        /// </summary>
        private sealed class ImportFactory0429 : INodeSetImportFactory
        {
            private ImportFactory0429() { }
            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Object;
            /// <summary>
            /// The pairing of identifier and state type is what distinguishes this class, so
            /// editing either value changes which node gets which state shape.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(77u, Namespaces.OpcUaGds, 0u);
            public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
            public static ImportFactory0429 Instance { get; } = new ImportFactory0429();
        }
        /// <summary>
        /// Argument-array property factory with its own identifier in the OpcUaGds namespace.
        /// </summary>
        private sealed class ImportFactory0430 : INodeSetImportFactory
        {
            private ImportFactory0430() { }
            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Object;
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(78u, Namespaces.OpcUaGds, 0u);
            public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
            public static ImportFactory0430 Instance { get; } = new ImportFactory0430();
        }
        /// <summary>
        /// Argument-array property factory. It keeps the Variable node class and Object
        /// discriminator kind used throughout this run.
        /// </summary>
        private sealed class ImportFactory0431 : INodeSetImportFactory
        {
            private ImportFactory0431() { }
            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Object;
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(7u, Namespaces.OpcUaGds, 0u);
            public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
            public static ImportFactory0431 Instance { get; } = new ImportFactory0431();
        }
        /// <summary>
        /// Argument-array property factory with its own identifier.
        /// </summary>
        private sealed class ImportFactory0432 : INodeSetImportFactory
        {
            private ImportFactory0432() { }
            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Object;
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(80u, Namespaces.OpcUaGds, 0u);
            public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
            public static ImportFactory0432 Instance { get; } = new ImportFactory0432();
        }
        /// <summary>
        /// Argument-array property factory with its own identifier.
        /// </summary>
        private sealed class ImportFactory0433 : INodeSetImportFactory
        {
            private ImportFactory0433() { }
            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Object;
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(81u, Namespaces.OpcUaGds, 0u);
            public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
            public static ImportFactory0433 Instance { get; } = new ImportFactory0433();
        }
        /// <summary>
        /// Builds a scalar property whose value is a String. This breaks the run of Argument
        /// arrays.
        /// </summary>
        private sealed class ImportFactory0434 : INodeSetImportFactory
        {
            private ImportFactory0434() { }
            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Object;
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(83u, Namespaces.OpcUaGds, 0u);
            /// <summary>
            /// String is a built-in scalar, so the builder is VariantBuilder, as for the NodeId
            /// factory, rather than a StructureBuilder.
            /// </summary>
            public NodeState CreateEmptyState() => new PropertyState<String>.Implementation<VariantBuilder>(null);
            public static ImportFactory0434 Instance { get; } = new ImportFactory0434();
        }
        /// <summary>
        /// Returns to the Argument-array shape used by most factories here.
        /// </summary>
        private sealed class ImportFactory0435 : INodeSetImportFactory
        {
            private ImportFactory0435() { }
            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Object;
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(866u, Namespaces.OpcUaGds, 0u);
            public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
            public static ImportFactory0435 Instance { get; } = new ImportFactory0435();
        }
        /// <summary>
        /// Argument-array property factory with its own identifier.
        /// </summary>
        private sealed class ImportFactory0436 : INodeSetImportFactory
        {
            private ImportFactory0436() { }
            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Object;
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(867u, Namespaces.OpcUaGds, 0u);
            public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
            public static ImportFactory0436 Instance { get; } = new ImportFactory0436();
        }
        /// <summary>
        /// Argument-array property factory with its own identifier.
        /// </summary>
        private sealed class ImportFactory0437 : INodeSetImportFactory
        {
            private ImportFactory0437() { }
            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Object;
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(869u, Namespaces.OpcUaGds, 0u);
            public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
            public static ImportFactory0437 Instance { get; } = new ImportFactory0437();
        }
        /// <summary>
        /// Argument-array property factory with its own identifier.
        /// </summary>
        private sealed class ImportFactory0438 : INodeSetImportFactory
        {
            private ImportFactory0438() { }
            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Object;
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(86u, Namespaces.OpcUaGds, 0u);
            public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
            public static ImportFactory0438 Instance { get; } = new ImportFactory0438();
        }
        /// <summary>
        /// Argument-array property factory with its own identifier.
        /// </summary>
        private sealed class ImportFactory0439 : INodeSetImportFactory
        {
            private ImportFactory0439() { }
            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Object;
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(870u, Namespaces.OpcUaGds, 0u);
            public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
            public static ImportFactory0439 Instance { get; } = new ImportFactory0439();
        }
        /// <summary>
        /// Argument-array property factory with its own identifier.
        /// </summary>
        private sealed class ImportFactory0440 : INodeSetImportFactory
        {
            private ImportFactory0440() { }
            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Object;
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(87u, Namespaces.OpcUaGds, 0u);
            public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
            public static ImportFactory0440 Instance { get; } = new ImportFactory0440();
        }
        /// <summary>
        /// Argument-array property factory with its own identifier.
        /// </summary>
        private sealed class ImportFactory0441 : INodeSetImportFactory
        {
            private ImportFactory0441() { }
            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Object;
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(90u, Namespaces.OpcUaGds, 0u);
            public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
            public static ImportFactory0441 Instance { get; } = new ImportFactory0441();
        }
        /// <summary>
        /// Builds a property holding an array of UserTokenPolicy structures instead of Argument
        /// structures.
        /// </summary>
        private sealed class ImportFactory0442 : INodeSetImportFactory
        {
            private ImportFactory0442() { }
            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Object;
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(967u, Namespaces.OpcUaGds, 0u);
            /// <summary>
            /// The builder's element type must match the array's element type. Here both are
            /// UserTokenPolicy, just as the Argument factories pair ArrayOf&lt;Argument&gt; with
            /// StructureBuilder&lt;Argument&gt;.
            /// </summary>
            public NodeState CreateEmptyState() => new PropertyState<ArrayOf<UserTokenPolicy>>.Implementation<StructureBuilder<UserTokenPolicy>>(null);
            public static ImportFactory0442 Instance { get; } = new ImportFactory0442();
        }
        /// <summary>
        /// Builds a scalar property holding a ByteString.
        /// </summary>
        private sealed class ImportFactory0443 : INodeSetImportFactory
        {
            private ImportFactory0443() { }
            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Object;
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(968u, Namespaces.OpcUaGds, 0u);
            /// <summary>
            /// ByteString is a built-in scalar, so it goes through VariantBuilder like the NodeId
            /// and String properties.
            /// </summary>
            public NodeState CreateEmptyState() => new PropertyState<ByteString>.Implementation<VariantBuilder>(null);
            public static ImportFactory0443 Instance { get; } = new ImportFactory0443();
        }
        /// <summary>
        /// Argument-array property factory, resuming the common shape.
        /// </summary>
        private sealed class ImportFactory0444 : INodeSetImportFactory
        {
            private ImportFactory0444() { }
            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Object;
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(96u, Namespaces.OpcUaGds, 0u);
            public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
            public static ImportFactory0444 Instance { get; } = new ImportFactory0444();
        }
        /// <summary>
        /// Argument-array property factory with its own identifier.
        /// </summary>
        private sealed class ImportFactory0445 : INodeSetImportFactory
        {
            private ImportFactory0445() { }
            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Object;
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(970u, Namespaces.OpcUaGds, 0u);
            public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
            public static ImportFactory0445 Instance { get; } = new ImportFactory0445();
        }
        /// <summary>
        /// Argument-array property factory with its own identifier.
        /// </summary>
        private sealed class ImportFactory0446 : INodeSetImportFactory
        {
            private ImportFactory0446() { }
            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Object;
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(971u, Namespaces.OpcUaGds, 0u);
            public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
            public static ImportFactory0446 Instance { get; } = new ImportFactory0446();
        }
        /// <summary>
        /// Argument-array property factory with its own identifier.
        /// </summary>
        private sealed class ImportFactory0447 : INodeSetImportFactory
        {
            private ImportFactory0447() { }
            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Object;
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(97u, Namespaces.OpcUaGds, 0u);
            public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
            public static ImportFactory0447 Instance { get; } = new ImportFactory0447();
        }
        /// <summary>
        /// Argument-array property factory with its own identifier.
        /// </summary>
        private sealed class ImportFactory0448 : INodeSetImportFactory
        {
            private ImportFactory0448() { }
            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Object;
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(996u, Namespaces.OpcUaGds, 0u);
            public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
            public static ImportFactory0448 Instance { get; } = new ImportFactory0448();
        }
        /// <summary>
        /// Argument-array property factory with its own identifier.
        /// </summary>
        private sealed class ImportFactory0449 : INodeSetImportFactory
        {
            private ImportFactory0449() { }
            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Object;
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(997u, Namespaces.OpcUaGds, 0u);
            public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
            public static ImportFactory0449 Instance { get; } = new ImportFactory0449();
        }
        /// <summary>
        /// Argument-array property factory with its own identifier.
        /// </summary>
        private sealed class ImportFactory0450 : INodeSetImportFactory
        {
            private ImportFactory0450() { }
            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Object;
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(99u, Namespaces.OpcUaGds, 0u);
            public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
            public static ImportFactory0450 Instance { get; } = new ImportFactory0450();
        }
        /// <summary>
        /// The last property-variable factory in this run, again with an Argument-array value.
        /// </summary>
        private sealed class ImportFactory0451 : INodeSetImportFactory
        {
            private ImportFactory0451() { }
            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Object;
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(9u, Namespaces.OpcUaGds, 0u);
            public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
            public static ImportFactory0451 Instance { get; } = new ImportFactory0451();
        }
        /// <summary>
        /// Produces an object node rather than a variable. Both the node class and the
        /// discriminator kind change from those used by the property factories.
        /// </summary>
        private sealed class ImportFactory0452 : INodeSetImportFactory
        {
            private ImportFactory0452() { }
            /// <summary>
            /// Object node class, paired on the next line with the DataType discriminator kind
            /// instead of Object.
            /// </summary>
            public NodeClass NodeClass => NodeClass.Object;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.DataType;
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1020u, Namespaces.OpcUaGds, 0u);
            /// <summary>
            /// A dedicated KeyCredentialServiceState replaces the generic PropertyState. It is
            /// still created fresh on each call and still receives null as its only constructor
            /// argument.
            /// </summary>
            public NodeState CreateEmptyState() => new KeyCredentialServiceState(null);
            public static ImportFactory0452 Instance { get; } = new ImportFactory0452();
        }
        private sealed partial class ImportFactory0453 : INodeSetImportFactory
        {
            /// <summary>
            /// The constructor is private, so no other class can create instances of this factory.
            /// </summary>
            private ImportFactory0453() { }
            public NodeClass NodeClass => NodeClass.Object;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.DataType;
            /// <summary>
            /// Uses the same Object node class and DataType discriminator kind as
            /// ImportFactory0452, but carries its own identifier.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new ExpandedNodeId(1039u, Namespaces.OpcUaGds, 0u);
            /// <summary>
            /// Returns a new KeyCredentialRequestedAuditEventState on every call, with null passed
            /// as its only constructor argument, in the same way as the other factories.
            /// </summary>
            public NodeState CreateEmptyState() => new KeyCredentialRequestedAuditEventState(null);
        }
    }
}
