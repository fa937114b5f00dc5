/*
 * Defines a run of small singleton factories, nested privately inside
 * OpcUaGdsNodeSetImportFactoryProvider, each of which ties a numeric identifier in the GDS
 * namespace URI to an empty variable state of a fixed value type. ImportFactory0265 through
 * ImportFactory0291 each report NodeClass.Variable and the DataType discriminator. Each exposes
 * its identifier through DiscriminatorId and builds a fresh
 * PropertyState<T>.Implementation<VariantBuilder> from CreateEmptyState. T varies by factory among
 * NodeId, string?, DateTimeUtc, LocalizedText, ushort, bool, ByteString and ArrayOf<Variant>. None
 * of the factories has a field, so the shared Instance objects carry nothing from one call to the
 * next.
 */
#nullable enable

using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using Opc.Ua;
using Opc.Ua.Server;
using Opc.Ua.Gds;
using Opc.Ua.Server.Nodes;

namespace Opc.Ua.Gds
{
    public sealed partial class OpcUaGdsNodeSetImportFactoryProvider : INodeSetImportFactoryProvider
    {
        private sealed partial class ImportFactory0264 : INodeSetImportFactory
        {
            /// <summary>
            /// Initialized once during type initialization and exposed through a get-only property,
            /// so every caller gets the same object; since the class has no fields, sharing it
            /// across imports leaves nothing to reset.
            /// </summary>
            public static ImportFactory0264 Instance { get; } = new();

            /// <summary>
            /// Expression-bodied, so every read constructs a new ExpandedNodeId from the number and
            /// the GDS namespace URI instead of returning a stored one; two reads hold the same
            /// number and URI.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new(1000149u, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// A new state is built on every call, so two imports never receive the same state and
            /// writing a value into one leaves the other empty; the type argument NodeId fixes the
            /// CLR type of the property's value.
            /// </summary>
            public NodeState CreateEmptyState() => new PropertyState<NodeId>.Implementation<VariantBuilder>(null);
        }

        /// <summary>
        /// Same shape as every class from here through ImportFactory0291: NodeClass and
        /// Discriminator are constants, and only the identifier number and the value type of the
        /// created state differ from class to class.
        /// </summary>
        private sealed class ImportFactory0265 : INodeSetImportFactory
        {
            /// <summary>
            /// The constructor is private, so not even the enclosing provider can call new on this
            /// nested class, and the object in Instance is the only one that exists.
            /// </summary>
            private ImportFactory0265() { }
            public static ImportFactory0265 Instance { get; } = new();

            /// <summary>
            /// Fixed to Variable, matching the PropertyState that CreateEmptyState returns; if one
            /// of the two changes, the other has to change with it.
            /// </summary>
            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.DataType;
            /// <summary>
            /// The identifier is written out per class, not computed from the class number, so the
            /// number in the class name only gives the order of the run: 1000150 here, 1000151 in
            /// the next class.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new(1000150u, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// Same value type, NodeId, as ImportFactory0264; the two factories differ only in
            /// their identifiers, 1000149 and 1000150.
            /// </summary>
            public NodeState CreateEmptyState() => new PropertyState<NodeId>.Implementation<VariantBuilder>(null);
        }

        private sealed class ImportFactory0266 : INodeSetImportFactory
        {
            private ImportFactory0266() { }
            public static ImportFactory0266 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.DataType;
            public ExpandedNodeId DiscriminatorId => new(1000151u, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// Written as string? because the nullable context is enabled at the top of the file;
            /// the state's value may hold null without a compiler warning.
            /// </summary>
            public NodeState CreateEmptyState() => new PropertyState<string?>.Implementation<VariantBuilder>(null);
        }

        private sealed class ImportFactory0267 : INodeSetImportFactory
        {
            private ImportFactory0267() { }
            public static ImportFactory0267 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.DataType;
            public ExpandedNodeId DiscriminatorId => new(1000152u, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// DateTimeUtc is the value type here and in ImportFactory0268, 0271, 0283, 0284 and
            /// 0287; those six classes can be told apart only by DiscriminatorId.
            /// </summary>
            public NodeState CreateEmptyState() => new PropertyState<DateTimeUtc>.Implementation<VariantBuilder>(null);
        }

        private sealed class ImportFactory0268 : INodeSetImportFactory
        {
            private ImportFactory0268() { }
            public static ImportFactory0268 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.DataType;
            public ExpandedNodeId DiscriminatorId => new(1000153u, "http://opcfoundation.org/UA/GDS/");

            public NodeState CreateEmptyState() => new PropertyState<DateTimeUtc>.Implementation<VariantBuilder>(null);
        }

        private sealed class ImportFactory0269 : INodeSetImportFactory
        {
            private ImportFactory0269() { }
            public static ImportFactory0269 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.DataType;
            /// <summary>
            /// From ImportFactory0265 (1000150) to here, the class number rises by 4 but the
            /// identifier rises by 5, because 1000154 has no factory in this run; the identifier
            /// must be read from each class, never derived from its number.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new(1000155u, "http://opcfoundation.org/UA/GDS/");

            public NodeState CreateEmptyState() => new PropertyState<LocalizedText>.Implementation<VariantBuilder>(null);
        }

        private sealed class ImportFactory0270 : INodeSetImportFactory
        {
            private ImportFactory0270() { }
            public static ImportFactory0270 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.DataType;
            public ExpandedNodeId DiscriminatorId => new(1000156u, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// ushort is a value type, so unlike the string? factories the value's type has no
            /// null; ImportFactory0286 builds the same state type under 1000180.
            /// </summary>
            public NodeState CreateEmptyState() => new PropertyState<ushort>.Implementation<VariantBuilder>(null);
        }

        private sealed class ImportFactory0271 : INodeSetImportFactory
        {
            private ImportFactory0271() { }
            public static ImportFactory0271 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.DataType;
            /// <summary>
            /// The identifiers jump from 1000156 to 1000161 here, so 1000157 to 1000160 have no
            /// factory in this run.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new(1000161u, "http://opcfoundation.org/UA/GDS/");

            public NodeState CreateEmptyState() => new PropertyState<DateTimeUtc>.Implementation<VariantBuilder>(null);
        }

        private sealed class ImportFactory0272 : INodeSetImportFactory
        {
            private ImportFactory0272() { }
            public static ImportFactory0272 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.DataType;
            public ExpandedNodeId DiscriminatorId => new(1000162u, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// bool value type; ImportFactory0288 builds an identical state type under 1000186, so
            /// a swap of the two identifiers would still compile and yield the same kind of state.
            /// </summary>
            public NodeState CreateEmptyState() => new PropertyState<bool>.Implementation<VariantBuilder>(null);
        }

        private sealed class ImportFactory0273 : INodeSetImportFactory
        {
            private ImportFactory0273() { }
            public static ImportFactory0273 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.DataType;
            public ExpandedNodeId DiscriminatorId => new(1000163u, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// First of three consecutive string? factories (1000163, 1000164, 1000165); their
            /// bodies match except for the number in DiscriminatorId.
            /// </summary>
            public NodeState CreateEmptyState() => new PropertyState<string?>.Implementation<VariantBuilder>(null);
        }

        private sealed class ImportFactory0274 : INodeSetImportFactory
        {
            private ImportFactory0274() { }
            public static ImportFactory0274 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.DataType;
            public ExpandedNodeId DiscriminatorId => new(1000164u, "http://opcfoundation.org/UA/GDS/");

            public NodeState CreateEmptyState() => new PropertyState<string?>.Implementation<VariantBuilder>(null);
        }

        private sealed class ImportFactory0275 : INodeSetImportFactory
        {
            private ImportFactory0275() { }
            public static ImportFactory0275 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.DataType;
            public ExpandedNodeId DiscriminatorId => new(1000165u, "http://opcfoundation.org/UA/GDS/");

            public NodeState CreateEmptyState() => new PropertyState<string?>.Implementation<VariantBuilder>(null);
        }

        private sealed class ImportFactory0276 : INodeSetImportFactory
        {
            private ImportFactory0276() { }
            public static ImportFactory0276 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.DataType;
            /// <summary>
            /// The identifier skips 1000166, and the next class skips 1000168; each class still
            /// carries its identifier explicitly.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new(1000167u, "http://opcfoundation.org/UA/GDS/");

            public NodeState CreateEmptyState() => new PropertyState<NodeId>.Implementation<VariantBuilder>(null);
        }

        private sealed class ImportFactory0277 : INodeSetImportFactory
        {
            private ImportFactory0277() { }
            public static ImportFactory0277 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.DataType;
            public ExpandedNodeId DiscriminatorId => new(1000169u, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// ArrayOf&lt;Variant&gt; makes the value a collection of variants rather than a single
            /// scalar; it is the only non-scalar value type among these factories.
            /// </summary>
            public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Variant>>.Implementation<VariantBuilder>(null);
        }

        private sealed class ImportFactory0278 : INodeSetImportFactory
        {
            private ImportFactory0278() { }
            public static ImportFactory0278 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.DataType;
            /// <summary>
            /// Skips 1000170; from this class on, the run is contiguous up to 1000177.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new(1000171u, "http://opcfoundation.org/UA/GDS/");

            public NodeState CreateEmptyState() => new PropertyState<string?>.Implementation<VariantBuilder>(null);
        }

        private sealed class ImportFactory0279 : INodeSetImportFactory
        {
            private ImportFactory0279() { }
            public static ImportFactory0279 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.DataType;
            public ExpandedNodeId DiscriminatorId => new(1000172u, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// ByteString holds raw bytes as the state's value; no other factory in this run uses
            /// that type.
            /// </summary>
            public NodeState CreateEmptyState() => new PropertyState<ByteString>.Implementation<VariantBuilder>(null);
        }

        private sealed class ImportFactory0280 : INodeSetImportFactory
        {
            private ImportFactory0280() { }
            public static ImportFactory0280 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.DataType;
            public ExpandedNodeId DiscriminatorId => new(1000173u, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// This class and ImportFactory0281 both produce NodeId states, under the consecutive
            /// identifiers 1000173 and 1000174.
            /// </summary>
            public NodeState CreateEmptyState() => new PropertyState<NodeId>.Implementation<VariantBuilder>(null);
        }

        private sealed class ImportFactory0281 : INodeSetImportFactory
        {
            private ImportFactory0281() { }
            public static ImportFactory0281 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.DataType;
            public ExpandedNodeId DiscriminatorId => new(1000174u, "http://opcfoundation.org/UA/GDS/");

            public NodeState CreateEmptyState() => new PropertyState<NodeId>.Implementation<VariantBuilder>(null);
        }

        private sealed class ImportFactory0282 : INodeSetImportFactory
        {
            private ImportFactory0282() { }
            public static ImportFactory0282 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.DataType;
            public ExpandedNodeId DiscriminatorId => new(1000175u, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// string? value type, shared with ImportFactory0266, 0273, 0274, 0275, 0278, 0289,
            /// 0290 and 0291.
            /// </summary>
            public NodeState CreateEmptyState() => new PropertyState<string?>.Implementation<VariantBuilder>(null);
        }

        private sealed class ImportFactory0283 : INodeSetImportFactory
        {
            private ImportFactory0283() { }
            public static ImportFactory0283 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.DataType;
            public ExpandedNodeId DiscriminatorId => new(1000176u, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// This class and ImportFactory0284 both return DateTimeUtc states for the consecutive
            /// identifiers 1000176 and 1000177.
            /// </summary>
            public NodeState CreateEmptyState() => new PropertyState<DateTimeUtc>.Implementation<VariantBuilder>(null);
        }

        private sealed class ImportFactory0284 : INodeSetImportFactory
        {
            private ImportFactory0284() { }
            public static ImportFactory0284 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.DataType;
            public ExpandedNodeId DiscriminatorId => new(1000177u, "http://opcfoundation.org/UA/GDS/");

            public NodeState CreateEmptyState() => new PropertyState<DateTimeUtc>.Implementation<VariantBuilder>(null);
        }

        private sealed class ImportFactory0285 : INodeSetImportFactory
        {
            private ImportFactory0285() { }
            public static ImportFactory0285 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.DataType;
            /// <summary>
            /// LocalizedText value type, as in ImportFactory0269; the two classes differ only in
            /// their identifiers, 1000155 and 1000179.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new(1000179u, "http://opcfoundation.org/UA/GDS/");

            public NodeState CreateEmptyState() => new PropertyState<LocalizedText>.Implementation<VariantBuilder>(null);
        }

        private sealed class ImportFactory0286 : INodeSetImportFactory
        {
            private ImportFactory0286() { }
            public static ImportFactory0286 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.DataType;
            public ExpandedNodeId DiscriminatorId => new(1000180u, "http://opcfoundation.org/UA/GDS/");

            public NodeState CreateEmptyState() => new PropertyState<ushort>.Implementation<VariantBuilder>(null);
        }

        private sealed class ImportFactory0287 : INodeSetImportFactory
        {
            private ImportFactory0287() { }
            public static ImportFactory0287 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.DataType;
            /// <summary>
            /// The identifiers jump from 1000180 to 1000185, leaving four numbers without a
            /// factory, the same size of gap as between ImportFactory0270 and ImportFactory0271.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new(1000185u, "http://opcfoundation.org/UA/GDS/");

            public NodeState CreateEmptyState() => new PropertyState<DateTimeUtc>.Implementation<VariantBuilder>(null);
        }

        private sealed class ImportFactory0288 : INodeSetImportFactory
        {
            private ImportFactory0288() { }
            public static ImportFactory0288 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.DataType;
            public ExpandedNodeId DiscriminatorId => new(1000186u, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// Same bool state as ImportFactory0272; the two classes are interchangeable apart from
            /// the identifier.
            /// </summary>
            public NodeState CreateEmptyState() => new PropertyState<bool>.Implementation<VariantBuilder>(null);
        }

        private sealed class ImportFactory0289 : INodeSetImportFactory
        {
            private ImportFactory0289() { }
            public static ImportFactory0289 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.DataType;
            public ExpandedNodeId DiscriminatorId => new(1000187u, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// Start of three consecutive string? factories (1000187, 1000188, 1000189) that close
            /// this run.
            /// </summary>
            public NodeState CreateEmptyState() => new PropertyState<string?>.Implementation<VariantBuilder>(null);
        }

        private sealed class ImportFactory0290 : INodeSetImportFactory
        {
            private ImportFactory0290() { }
            public static ImportFactory0290 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.DataType;
            public ExpandedNodeId DiscriminatorId => new(1000188u, "http://opcfoundation.org/UA/GDS/");

            public NodeState CreateEmptyState() => new PropertyState<string?>.Implementation<VariantBuilder>(null);
        }

        private sealed class ImportFactory0291 : INodeSetImportFactory
        {
            private ImportFactory0291() { }
            public static ImportFactory0291 Instance { get; } = new();

            public NodeClass NodeClass => NodeClass.Variable;
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.DataType;
            /// <summary>
            /// 1000189 is the largest identifier in this run.
            /// </summary>
            public ExpandedNodeId DiscriminatorId => new(1000189u, "http://opcfoundation.org/UA/GDS/");

            /// <summary>
            /// The last CreateEmptyState in this run; like the others, it passes null straight to
            /// the Implementation constructor and returns the new state as a NodeState.
            /// </summary>
            public NodeState CreateEmptyState() => new PropertyState<string?>.Implementation<VariantBuilder>(null);
        }

        private sealed partial class ImportFactory0292 : INodeSetImportFactory
        {
            /// <summary>
            /// The constructor is private, as in the classes above, so no code outside this class
            /// can create a second instance.
            /// </summary>
            private ImportFactory0292() { }

            /// <summary>
            /// Same Variable node class as ImportFactory0265 through 0291.
            /// </summary>
            public NodeClass NodeClass => NodeClass.Variable;
            /// <summary>
            /// Same DataType discriminator as ImportFactory0265 through 0291.
            /// </summary>
            public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.DataType;
        }
    }
}
#nullable restore
