/*
 * Maps node-set import entries to empty node states. Each nested factory pairs an import
 * discriminator, which is DataType for every factory here, with a numeric id in the GDS namespace.
 * Most factories also report a Variable node class. CreateEmptyState builds a fresh PropertyState
 * whose value type and builder suit that entry. Where a static Instance is declared, it hands out
 * one shared factory object, while each CreateEmptyState call still makes a new state. Several
 * factories build the same state type and differ only in their id, so the id alone tells them
 * apart.
 */
namespace Opc.Ua.Gds
{
    public sealed partial class OpcUaGdsNodeSetImportFactoryProvider : Opc.Ua.Server.Nodes.INodeSetImportFactoryProvider
    {
        private sealed partial class ImportFactory0181 : Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            /// <summary>
            /// The auto-property initializer runs once, when the type is initialized, so every read
            /// of Instance returns the same object rather than a new factory.
            /// </summary>
            public static ImportFactory0181 Instance { get; } = new();
            /// <summary>
            /// Every factory in this file reports DataType here, so the discriminator alone cannot
            /// separate them; DiscriminatorId is what makes each one distinct.
            /// </summary>
            public Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.DataType;
            /// <summary>
            /// The numeric identifier 1000007 is qualified by the GDS namespace URI rather than a
            /// namespace index, so the id does not depend on which index that URI gets on a given
            /// server. The getter is expression-bodied and builds a new ExpandedNodeId on every
            /// read, so compare ids by value, not by reference.
            /// </summary>
            public Opc.Ua.ExpandedNodeId DiscriminatorId => new(1000007U, "http://opcfoundation.org/UA/GDS/");
            /// <summary>
            /// Returns a new, empty state on each call and caches nothing, so callers can fill in
            /// and keep each result without affecting later imports.
            /// </summary>
            public global::Opc.Ua.NodeState CreateEmptyState() => new PropertyState<LocalizedText>.Implementation<VariantBuilder>(null);
        }
        /// <summary>
        /// This factory, like each one through ImportFactory0207, is a non-partial sealed class
        /// with no fields, so the shared Instance carries no per-import state.
        /// </summary>
        private sealed class ImportFactory0182 : Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            /// <summary>
            /// With a private constructor, only the class itself can create objects, so the
            /// Instance initializer is the only place an instance comes from.
            /// </summary>
            private ImportFactory0182() { }
            public static ImportFactory0182 Instance { get; } = new();
            /// <summary>
            /// Variable is the node class for a property node, which matches the PropertyState that
            /// CreateEmptyState builds.
            /// </summary>
            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Variable;
            public Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.DataType;
            /// <summary>
            /// This id is 1000008 and the next factory's is 1000013, so the ids are not
            /// consecutive. When moving or editing factories, keep each id with its own class,
            /// because the state type a caller gets depends on that pairing.
            /// </summary>
            public Opc.Ua.ExpandedNodeId DiscriminatorId => new(1000008U, "http://opcfoundation.org/UA/GDS/");
            /// <summary>
            /// A ushort value goes through VariantBuilder, the builder used for every value type in
            /// this file except the Argument arrays, which use StructureBuilder&lt;Argument&gt;.
            /// </summary>
            public global::Opc.Ua.NodeState CreateEmptyState() => new PropertyState<ushort>.Implementation<VariantBuilder>(null);
        }
        private sealed class ImportFactory0183 : Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0183() { }
            public static ImportFactory0183 Instance { get; } = new();
            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Variable;
            public Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.DataType;
            public Opc.Ua.ExpandedNodeId DiscriminatorId => new(1000013U, "http://opcfoundation.org/UA/GDS/");
            /// <summary>
            /// The same DateTimeUtc state is also built by ImportFactory0206 and ImportFactory0207,
            /// under ids 1000047 and 1000048.
            /// </summary>
            public global::Opc.Ua.NodeState CreateEmptyState() => new PropertyState<DateTimeUtc>.Implementation<VariantBuilder>(null);
        }
        private sealed class ImportFactory0184 : Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0184() { }
            public static ImportFactory0184 Instance { get; } = new();
            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Variable;
            public Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.DataType;
            public Opc.Ua.ExpandedNodeId DiscriminatorId => new(1000014U, "http://opcfoundation.org/UA/GDS/");
            /// <summary>
            /// The only bool-valued state in this file; it is paired with id 1000014.
            /// </summary>
            public global::Opc.Ua.NodeState CreateEmptyState() => new PropertyState<bool>.Implementation<VariantBuilder>(null);
        }
        private sealed class ImportFactory0185 : Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0185() { }
            public static ImportFactory0185 Instance { get; } = new();
            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Variable;
            public Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.DataType;
            public Opc.Ua.ExpandedNodeId DiscriminatorId => new(1000015U, "http://opcfoundation.org/UA/GDS/");
            /// <summary>
            /// ImportFactory0185, 0186 and 0187 build string-valued states with identical code and
            /// differ only in ids 1000015, 1000016 and 1000017. Editing one of them does not carry
            /// over to the others.
            /// </summary>
            public global::Opc.Ua.NodeState CreateEmptyState() => new PropertyState<string>.Implementation<VariantBuilder>(null);
        }
        private sealed class ImportFactory0186 : Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0186() { }
            public static ImportFactory0186 Instance { get; } = new();
            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Variable;
            public Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.DataType;
            public Opc.Ua.ExpandedNodeId DiscriminatorId => new(1000016U, "http://opcfoundation.org/UA/GDS/");
            /// <summary>
            /// Same state type as the factories on either side; only the id 1000016 distinguishes
            /// this one.
            /// </summary>
            public global::Opc.Ua.NodeState CreateEmptyState() => new PropertyState<string>.Implementation<VariantBuilder>(null);
        }
        private sealed class ImportFactory0187 : Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0187() { }
            public static ImportFactory0187 Instance { get; } = new();
            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Variable;
            public Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.DataType;
            public Opc.Ua.ExpandedNodeId DiscriminatorId => new(1000017U, "http://opcfoundation.org/UA/GDS/");
            public global::Opc.Ua.NodeState CreateEmptyState() => new PropertyState<string>.Implementation<VariantBuilder>(null);
        }
        private sealed class ImportFactory0188 : Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0188() { }
            public static ImportFactory0188 Instance { get; } = new();
            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Variable;
            public Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.DataType;
            public Opc.Ua.ExpandedNodeId DiscriminatorId => new(1000019U, "http://opcfoundation.org/UA/GDS/");
            /// <summary>
            /// NodeId-valued states are also built by ImportFactory0203 and 0204, under ids 1000044
            /// and 1000045; this one uses 1000019.
            /// </summary>
            public global::Opc.Ua.NodeState CreateEmptyState() => new PropertyState<NodeId>.Implementation<VariantBuilder>(null);
        }
        private sealed class ImportFactory0189 : Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0189() { }
            public static ImportFactory0189 Instance { get; } = new();
            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Variable;
            public Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.DataType;
            public Opc.Ua.ExpandedNodeId DiscriminatorId => new(1000021U, "http://opcfoundation.org/UA/GDS/");
            /// <summary>
            /// The value is an array of Variant, so each element can carry its own type. Because
            /// the element type is Variant, the array still goes through VariantBuilder rather than
            /// a structure builder.
            /// </summary>
            public global::Opc.Ua.NodeState CreateEmptyState() => new PropertyState<ArrayOf<Opc.Ua.Variant>>.Implementation<VariantBuilder>(null);
        }
        private sealed class ImportFactory0190 : Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0190() { }
            public static ImportFactory0190 Instance { get; } = new();
            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Variable;
            public Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.DataType;
            public Opc.Ua.ExpandedNodeId DiscriminatorId => new(1000025U, "http://opcfoundation.org/UA/GDS/");
            /// <summary>
            /// Twelve factories, ImportFactory0190 through ImportFactory0201, build
            /// ArrayOf&lt;Argument&gt; states. Argument is a structure type, so the builder is
            /// StructureBuilder&lt;Argument&gt;, with the element type appearing both in the value
            /// type and as the builder's type argument.
            /// </summary>
            public global::Opc.Ua.NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
        }
        private sealed class ImportFactory0191 : Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0191() { }
            public static ImportFactory0191 Instance { get; } = new();
            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Variable;
            public Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.DataType;
            public Opc.Ua.ExpandedNodeId DiscriminatorId => new(1000026U, "http://opcfoundation.org/UA/GDS/");
            /// <summary>
            /// Ids in this run skip values (1000025, 1000026, 1000028, 1000029, 1000031, ...), so
            /// an id cannot be worked out from the factory's position; read it from the class
            /// itself.
            /// </summary>
            public global::Opc.Ua.NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
        }
        private sealed class ImportFactory0192 : Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0192() { }
            public static ImportFactory0192 Instance { get; } = new();
            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Variable;
            public Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.DataType;
            public Opc.Ua.ExpandedNodeId DiscriminatorId => new(1000028U, "http://opcfoundation.org/UA/GDS/");
            public global::Opc.Ua.NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
        }
        private sealed class ImportFactory0193 : Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0193() { }
            public static ImportFactory0193 Instance { get; } = new();
            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Variable;
            public Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.DataType;
            public Opc.Ua.ExpandedNodeId DiscriminatorId => new(1000029U, "http://opcfoundation.org/UA/GDS/");
            public global::Opc.Ua.NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
        }
        private sealed class ImportFactory0194 : Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0194() { }
            public static ImportFactory0194 Instance { get; } = new();
            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Variable;
            public Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.DataType;
            public Opc.Ua.ExpandedNodeId DiscriminatorId => new(1000031U, "http://opcfoundation.org/UA/GDS/");
            /// <summary>
            /// The state is built exactly as in the neighbouring Argument-array factories; only the
            /// id 1000031 marks which import entry this factory answers for.
            /// </summary>
            public global::Opc.Ua.NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
        }
        private sealed class ImportFactory0195 : Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0195() { }
            public static ImportFactory0195 Instance { get; } = new();
            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Variable;
            public Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.DataType;
            public Opc.Ua.ExpandedNodeId DiscriminatorId => new(1000033U, "http://opcfoundation.org/UA/GDS/");
            public global::Opc.Ua.NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
        }
        private sealed class ImportFactory0196 : Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0196() { }
            public static ImportFactory0196 Instance { get; } = new();
            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Variable;
            public Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.DataType;
            public Opc.Ua.ExpandedNodeId DiscriminatorId => new(1000035U, "http://opcfoundation.org/UA/GDS/");
            /// <summary>
            /// This factory (1000035) and the next (1000036) are consecutive, while the one after
            /// jumps to 1000038. The gaps are part of the id table, not an ordering rule to
            /// preserve.
            /// </summary>
            public global::Opc.Ua.NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
        }
        private sealed class ImportFactory0197 : Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0197() { }
            public static ImportFactory0197 Instance { get; } = new();
            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Variable;
            public Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.DataType;
            public Opc.Ua.ExpandedNodeId DiscriminatorId => new(1000036U, "http://opcfoundation.org/UA/GDS/");
            public global::Opc.Ua.NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
        }
        private sealed class ImportFactory0198 : Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0198() { }
            public static ImportFactory0198 Instance { get; } = new();
            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Variable;
            public Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.DataType;
            public Opc.Ua.ExpandedNodeId DiscriminatorId => new(1000038U, "http://opcfoundation.org/UA/GDS/");
            public global::Opc.Ua.NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
        }
        private sealed class ImportFactory0199 : Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0199() { }
            public static ImportFactory0199 Instance { get; } = new();
            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Variable;
            public Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.DataType;
            public Opc.Ua.ExpandedNodeId DiscriminatorId => new(1000039U, "http://opcfoundation.org/UA/GDS/");
            public global::Opc.Ua.NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
        }
        private sealed class ImportFactory0200 : Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0200() { }
            public static ImportFactory0200 Instance { get; } = new();
            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Variable;
            public Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.DataType;
            public Opc.Ua.ExpandedNodeId DiscriminatorId => new(1000041U, "http://opcfoundation.org/UA/GDS/");
            /// <summary>
            /// Still an Argument-array factory. Changing its builder to VariantBuilder would make
            /// it differ from its eleven siblings that build the same value type.
            /// </summary>
            public global::Opc.Ua.NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
        }
        private sealed class ImportFactory0201 : Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0201() { }
            public static ImportFactory0201 Instance { get; } = new();
            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Variable;
            public Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.DataType;
            public Opc.Ua.ExpandedNodeId DiscriminatorId => new(1000042U, "http://opcfoundation.org/UA/GDS/");
            /// <summary>
            /// This is the last of the Argument-array factories; the next one goes back to
            /// VariantBuilder for a scalar value.
            /// </summary>
            public global::Opc.Ua.NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
        }
        private sealed class ImportFactory0202 : Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0202() { }
            public static ImportFactory0202 Instance { get; } = new();
            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Variable;
            public Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.DataType;
            public Opc.Ua.ExpandedNodeId DiscriminatorId => new(1000043U, "http://opcfoundation.org/UA/GDS/");
            /// <summary>
            /// ByteString is handled as a plain built-in value through VariantBuilder, not as an
            /// array of bytes with its own builder.
            /// </summary>
            public global::Opc.Ua.NodeState CreateEmptyState() => new PropertyState<ByteString>.Implementation<VariantBuilder>(null);
        }
        private sealed class ImportFactory0203 : Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0203() { }
            public static ImportFactory0203 Instance { get; } = new();
            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Variable;
            public Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.DataType;
            public Opc.Ua.ExpandedNodeId DiscriminatorId => new(1000044U, "http://opcfoundation.org/UA/GDS/");
            /// <summary>
            /// Builds the same NodeId state as ImportFactory0188 and 0204. The ids 1000019, 1000044
            /// and 1000045 are the only difference among the three.
            /// </summary>
            public global::Opc.Ua.NodeState CreateEmptyState() => new PropertyState<NodeId>.Implementation<VariantBuilder>(null);
        }
        private sealed class ImportFactory0204 : Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0204() { }
            public static ImportFactory0204 Instance { get; } = new();
            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Variable;
            public Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.DataType;
            public Opc.Ua.ExpandedNodeId DiscriminatorId => new(1000045U, "http://opcfoundation.org/UA/GDS/");
            /// <summary>
            /// Identical to the previous factory apart from id 1000045, so a caller gets the same
            /// state type whichever of the two ids it matches.
            /// </summary>
            public global::Opc.Ua.NodeState CreateEmptyState() => new PropertyState<NodeId>.Implementation<VariantBuilder>(null);
        }
        private sealed class ImportFactory0205 : Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0205() { }
            public static ImportFactory0205 Instance { get; } = new();
            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Variable;
            public Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.DataType;
            public Opc.Ua.ExpandedNodeId DiscriminatorId => new(1000046U, "http://opcfoundation.org/UA/GDS/");
            /// <summary>
            /// The fourth string-valued factory in this file, after 0185 to 0187, now under id
            /// 1000046.
            /// </summary>
            public global::Opc.Ua.NodeState CreateEmptyState() => new PropertyState<string>.Implementation<VariantBuilder>(null);
        }
        private sealed class ImportFactory0206 : Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0206() { }
            public static ImportFactory0206 Instance { get; } = new();
            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Variable;
            public Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.DataType;
            public Opc.Ua.ExpandedNodeId DiscriminatorId => new(1000047U, "http://opcfoundation.org/UA/GDS/");
            /// <summary>
            /// Shares its DateTimeUtc state type with ImportFactory0183; the ids 1000013 and
            /// 1000047 keep them apart.
            /// </summary>
            public global::Opc.Ua.NodeState CreateEmptyState() => new PropertyState<DateTimeUtc>.Implementation<VariantBuilder>(null);
        }
        private sealed class ImportFactory0207 : Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0207() { }
            public static ImportFactory0207 Instance { get; } = new();
            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Variable;
            public Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.DataType;
            public Opc.Ua.ExpandedNodeId DiscriminatorId => new(1000048U, "http://opcfoundation.org/UA/GDS/");
            /// <summary>
            /// The last factory in this file with a complete set of members shown here; it uses id
            /// 1000048, the highest in this file.
            /// </summary>
            public global::Opc.Ua.NodeState CreateEmptyState() => new PropertyState<DateTimeUtc>.Implementation<VariantBuilder>(null);
        }
        private sealed partial class ImportFactory0208 : Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            /// <summary>
            /// The private constructor limits object creation to ImportFactory0208 itself. Like
            /// ImportFactory0181, this class is partial, and the members declared in this block fix
            /// it as a Variable factory discriminated by DataType.
            /// </summary>
            private ImportFactory0208() { }
            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Variable;
            public Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.DataType;
        }
    }
}
