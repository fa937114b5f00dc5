#pragma warning disable CS1591
#pragma warning disable CA1404

#nullable enable

using Opc.Ua;
using Opc.Ua.Server.Nodes;

namespace Opc.Ua.Gds
{
    public sealed partial class OpcUaGdsNodeSetImportFactoryProvider : INodeSetImportFactoryProvider
    {
        private sealed partial class ImportFactory0320 : INodeSetImportFactory
        {
            /// <summary>
            /// Builds a new ExpandedNodeId on every read from the numeric identifier 1000253, the
            /// namespace URI and server index 0. Because no object is cached, two reads give equal
            /// but distinct objects, so any code matching factories by this id has to compare by
            /// value, not by reference.
            /// </summary>
            public ExpandedNodeId DiscriminatorId
            {
                get
                {
                    // The namespace is given by URI rather than by index, so the id stays the same
                    // however a particular server orders its namespace table. The third argument,
                    // 0, is the server index and marks the node as belonging to the local server.
                    return new ExpandedNodeId(1000253u, "http://opcfoundation.org/UA/GDS/", 0u);
                }
            }

            /// <summary>
            /// Takes no input, so what it builds depends only on which factory was picked. Each
            /// call returns a separate new state object, so two nodes created through the same
            /// factory never share one instance.
            /// </summary>
            public NodeState CreateEmptyState()
            {
                // A property whose value is typed string and handled by VariantBuilder. The
                // constructor receives null as its only argument, so nothing about a surrounding
                // node is supplied when the state is created.
                return new PropertyState<string>.Implementation<VariantBuilder>(null);
            }

            /// <summary>
            /// Set once by the static property initializer when the type is first used. The factory
            /// carries no fields, so this single shared object holds no per-node state and can be
            /// handed out to every caller.
            /// </summary>
            public static ImportFactory0320 Instance { get; } = new ImportFactory0320();
        }

        /// <summary>
        /// Pairs a Variable node with the Property discriminator and id 1000254 in the GDS
        /// namespace URI, and creates a string-valued property for it.
        /// </summary>
        private sealed class ImportFactory0321 : INodeSetImportFactory
        {
            /// <summary>
            /// Private, so code outside this class, the enclosing provider included, cannot
            /// construct it; the static Instance below is the only object of this type that exists.
            /// </summary>
            private ImportFactory0321()
            {
            }

            /// <summary>
            /// Returns Variable on each read. Since CreateEmptyState takes no arguments, this
            /// value, Discriminator and DiscriminatorId are all a caller can inspect to tell one
            /// factory from another.
            /// </summary>
            public NodeClass NodeClass
            {
                get
                {
                    return global::Opc.Ua.NodeClass.Variable;
                }
            }

            /// <summary>
            /// Returns the Property kind. Every Discriminator shown in this file returns this same
            /// value, so the kind alone cannot separate these factories; only DiscriminatorId does.
            /// </summary>
            public NodeSetImportDiscriminator Discriminator
            {
                get
                {
                    return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Property;
                }
            }

            /// <summary>
            /// Id 1000254 is one above the 1000253 of ImportFactory0320, but the sequence is not
            /// contiguous: ImportFactory0322 uses 1000255, and ImportFactory0323 skips to 1000257.
            /// </summary>
            public ExpandedNodeId DiscriminatorId
            {
                get
                {
                    return new ExpandedNodeId(1000254u, "http://opcfoundation.org/UA/GDS/", 0u);
                }
            }

            public NodeState CreateEmptyState()
            {
                // Same string property shape as ImportFactory0320 and ImportFactory0322. Among
                // those three, DiscriminatorId is the only member that differs.
                return new PropertyState<string>.Implementation<VariantBuilder>(null);
            }

            /// <summary>
            /// Created by the static initializer on first use of the type. The object has no
            /// fields, so one instance serves every match.
            /// </summary>
            public static ImportFactory0321 Instance { get; } = new ImportFactory0321();
        }

        /// <summary>
        /// Third factory in a row that creates a string property, keyed by id 1000255.
        /// </summary>
        private sealed class ImportFactory0322 : INodeSetImportFactory
        {
            private ImportFactory0322()
            {
            }

            public NodeClass NodeClass
            {
                get
                {
                    return global::Opc.Ua.NodeClass.Variable;
                }
            }

            public NodeSetImportDiscriminator Discriminator
            {
                get
                {
                    return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Property;
                }
            }

            public ExpandedNodeId DiscriminatorId
            {
                get
                {
                    // 1000255 directly follows the 1000254 of ImportFactory0321. 1000256 is
                    // skipped before ImportFactory0323.
                    return new ExpandedNodeId(1000255u, "http://opcfoundation.org/UA/GDS/", 0u);
                }
            }

            public NodeState CreateEmptyState()
            {
                return new PropertyState<string>.Implementation<VariantBuilder>(null);
            }

            public static ImportFactory0322 Instance { get; } = new ImportFactory0322();
        }

        /// <summary>
        /// Differs from its neighbours in value type: its state holds a NodeId instead of a string,
        /// and it still uses VariantBuilder.
        /// </summary>
        private sealed class ImportFactory0323 : INodeSetImportFactory
        {
            private ImportFactory0323()
            {
            }

            public NodeClass NodeClass
            {
                get
                {
                    return global::Opc.Ua.NodeClass.Variable;
                }
            }

            public NodeSetImportDiscriminator Discriminator
            {
                get
                {
                    return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Property;
                }
            }

            public ExpandedNodeId DiscriminatorId
            {
                get
                {
                    // Id 1000257. The gap after 1000255 shows that an id cannot be derived by
                    // adding one to the previous factory's id.
                    return new ExpandedNodeId(1000257u, "http://opcfoundation.org/UA/GDS/", 0u);
                }
            }

            public NodeState CreateEmptyState()
            {
                // The value is typed NodeId. Like string and Variant here, NodeId is a built-in
                // type and is paired with VariantBuilder, not with a structure builder.
                return new PropertyState<NodeId>.Implementation<VariantBuilder>(null);
            }

            public static ImportFactory0323 Instance { get; } = new ImportFactory0323();
        }

        /// <summary>
        /// Creates a property whose value is an array of Variant, the loosest typing in this file:
        /// the declaration does not restrict each element to a single built-in type.
        /// </summary>
        private sealed class ImportFactory0324 : INodeSetImportFactory
        {
            private ImportFactory0324()
            {
            }

            public NodeClass NodeClass
            {
                get
                {
                    return global::Opc.Ua.NodeClass.Variable;
                }
            }

            public NodeSetImportDiscriminator Discriminator
            {
                get
                {
                    return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Property;
                }
            }

            public ExpandedNodeId DiscriminatorId
            {
                get
                {
                    // Id 1000259 skips 1000258, and it is the last seven-digit id before the
                    // sequence drops to four-digit values.
                    return new ExpandedNodeId(1000259u, "http://opcfoundation.org/UA/GDS/", 0u);
                }
            }

            public NodeState CreateEmptyState()
            {
                return new PropertyState<ArrayOf<Variant>>.Implementation<VariantBuilder>(null);
            }

            public static ImportFactory0324 Instance { get; } = new ImportFactory0324();
        }

        /// <summary>
        /// From here the ids become short numbers: the class suffix keeps rising by one while the
        /// ids run 1003, 1005, 1007, and then 100 in ImportFactory0328.
        /// </summary>
        private sealed class ImportFactory0325 : INodeSetImportFactory
        {
            private ImportFactory0325()
            {
            }

            public NodeClass NodeClass
            {
                get
                {
                    return global::Opc.Ua.NodeClass.Variable;
                }
            }

            public NodeSetImportDiscriminator Discriminator
            {
                get
                {
                    return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Property;
                }
            }

            public ExpandedNodeId DiscriminatorId
            {
                get
                {
                    // Id 1003 in the same namespace URI. Only the numeric part changes between
                    // factories; the URI and server index 0 are identical in every one.
                    return new ExpandedNodeId(1003u, "http://opcfoundation.org/UA/GDS/", 0u);
                }
            }

            public NodeState CreateEmptyState()
            {
                return new PropertyState<string>.Implementation<VariantBuilder>(null);
            }

            public static ImportFactory0325 Instance { get; } = new ImportFactory0325();
        }

        /// <summary>
        /// First factory in this file whose state holds an array of Argument structures rather than
        /// a built-in value.
        /// </summary>
        private sealed class ImportFactory0326 : INodeSetImportFactory
        {
            private ImportFactory0326()
            {
            }

            public NodeClass NodeClass
            {
                get
                {
                    return global::Opc.Ua.NodeClass.Variable;
                }
            }

            public NodeSetImportDiscriminator Discriminator
            {
                get
                {
                    return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Property;
                }
            }

            public ExpandedNodeId DiscriminatorId
            {
                get
                {
                    return new ExpandedNodeId(1005u, "http://opcfoundation.org/UA/GDS/", 0u);
                }
            }

            public NodeState CreateEmptyState()
            {
                // Argument is a structured type, so the builder parameter is
                // StructureBuilder<Argument> instead of VariantBuilder. The builder is chosen by
                // element type: string, NodeId, Variant and arrays of string all use
                // VariantBuilder here.
                return new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
            }

            public static ImportFactory0326 Instance { get; } = new ImportFactory0326();
        }

        /// <summary>
        /// Same Argument-array shape as ImportFactory0326, with id 1007 in place of 1005.
        /// </summary>
        private sealed class ImportFactory0327 : INodeSetImportFactory
        {
            private ImportFactory0327()
            {
            }

            public NodeClass NodeClass
            {
                get
                {
                    return global::Opc.Ua.NodeClass.Variable;
                }
            }

            public NodeSetImportDiscriminator Discriminator
            {
                get
                {
                    return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Property;
                }
            }

            public ExpandedNodeId DiscriminatorId
            {
                get
                {
                    return new ExpandedNodeId(1007u, "http://opcfoundation.org/UA/GDS/", 0u);
                }
            }

            public NodeState CreateEmptyState()
            {
                return new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
            }

            public static ImportFactory0327 Instance { get; } = new ImportFactory0327();
        }

        /// <summary>
        /// Keyed by id 100, smaller than the ids of the factories on either side of it, so the
        /// class suffix does not sort the ids numerically.
        /// </summary>
        private sealed class ImportFactory0328 : INodeSetImportFactory
        {
            private ImportFactory0328()
            {
            }

            public NodeClass NodeClass
            {
                get
                {
                    return global::Opc.Ua.NodeClass.Variable;
                }
            }

            public NodeSetImportDiscriminator Discriminator
            {
                get
                {
                    return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Property;
                }
            }

            public ExpandedNodeId DiscriminatorId
            {
                get
                {
                    // Id 100 sits between 1007 (ImportFactory0327) and 1021 (ImportFactory0329) in
                    // class order. Any search over these factories cannot assume the ids are
                    // ascending.
                    return new ExpandedNodeId(100u, "http://opcfoundation.org/UA/GDS/", 0u);
                }
            }

            public NodeState CreateEmptyState()
            {
                return new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
            }

            public static ImportFactory0328 Instance { get; } = new ImportFactory0328();
        }

        /// <summary>
        /// Goes back to a string-valued property after three Argument-array factories, keyed by id
        /// 1021.
        /// </summary>
        private sealed class ImportFactory0329 : INodeSetImportFactory
        {
            private ImportFactory0329()
            {
            }

            public NodeClass NodeClass
            {
                get
                {
                    return global::Opc.Ua.NodeClass.Variable;
                }
            }

            public NodeSetImportDiscriminator Discriminator
            {
                get
                {
                    return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Property;
                }
            }

            public ExpandedNodeId DiscriminatorId
            {
                get
                {
                    return new ExpandedNodeId(1021u, "http://opcfoundation.org/UA/GDS/", 0u);
                }
            }

            public NodeState CreateEmptyState()
            {
                return new PropertyState<string>.Implementation<VariantBuilder>(null);
            }

            public static ImportFactory0329 Instance { get; } = new ImportFactory0329();
        }

        /// <summary>
        /// Holds an array of strings through VariantBuilder. ImportFactory0346, near the end of the
        /// file, creates the same shape under a different id.
        /// </summary>
        private sealed class ImportFactory0330 : INodeSetImportFactory
        {
            private ImportFactory0330()
            {
            }

            public NodeClass NodeClass
            {
                get
                {
                    return global::Opc.Ua.NodeClass.Variable;
                }
            }

            public NodeSetImportDiscriminator Discriminator
            {
                get
                {
                    return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Property;
                }
            }

            public ExpandedNodeId DiscriminatorId
            {
                get
                {
                    return new ExpandedNodeId(1022u, "http://opcfoundation.org/UA/GDS/", 0u);
                }
            }

            public NodeState CreateEmptyState()
            {
                // ArrayOf<string> still uses VariantBuilder. Making the value an array does not
                // switch the builder; only the structured Argument element does.
                return new PropertyState<ArrayOf<string>>.Implementation<VariantBuilder>(null);
            }

            public static ImportFactory0330 Instance { get; } = new ImportFactory0330();
        }

        /// <summary>
        /// Starts an unbroken stretch of Argument-array factories, ImportFactory0331 through
        /// ImportFactory0345, that differ from one another only in DiscriminatorId.
        /// </summary>
        private sealed class ImportFactory0331 : INodeSetImportFactory
        {
            private ImportFactory0331()
            {
            }

            public NodeClass NodeClass
            {
                get
                {
                    return global::Opc.Ua.NodeClass.Variable;
                }
            }

            public NodeSetImportDiscriminator Discriminator
            {
                get
                {
                    return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Property;
                }
            }

            public ExpandedNodeId DiscriminatorId
            {
                get
                {
                    // Id 1024 skips 1023 after the 1022 of ImportFactory0330.
                    return new ExpandedNodeId(1024u, "http://opcfoundation.org/UA/GDS/", 0u);
                }
            }

            public NodeState CreateEmptyState()
            {
                return new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
            }

            public static ImportFactory0331 Instance { get; } = new ImportFactory0331();
        }

        /// <summary>
        /// Argument-array factory keyed by id 1025, directly after the 1024 of ImportFactory0331.
        /// </summary>
        private sealed class ImportFactory0332 : INodeSetImportFactory
        {
            private ImportFactory0332()
            {
            }

            public NodeClass NodeClass
            {
                get
                {
                    return global::Opc.Ua.NodeClass.Variable;
                }
            }

            public NodeSetImportDiscriminator Discriminator
            {
                get
                {
                    return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Property;
                }
            }

            public ExpandedNodeId DiscriminatorId
            {
                get
                {
                    return new ExpandedNodeId(1025u, "http://opcfoundation.org/UA/GDS/", 0u);
                }
            }

            public NodeState CreateEmptyState()
            {
                return new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
            }

            public static ImportFactory0332 Instance { get; } = new ImportFactory0332();
        }

        /// <summary>
        /// Argument-array factory keyed by id 1027. No factory in this file uses 1026.
        /// </summary>
        private sealed class ImportFactory0333 : INodeSetImportFactory
        {
            private ImportFactory0333()
            {
            }

            public NodeClass NodeClass
            {
                get
                {
                    return global::Opc.Ua.NodeClass.Variable;
                }
            }

            public NodeSetImportDiscriminator Discriminator
            {
                get
                {
                    return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Property;
                }
            }

            public ExpandedNodeId DiscriminatorId
            {
                get
                {
                    return new ExpandedNodeId(1027u, "http://opcfoundation.org/UA/GDS/", 0u);
                }
            }

            public NodeState CreateEmptyState()
            {
                return new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
            }

            public static ImportFactory0333 Instance { get; } = new ImportFactory0333();
        }

        /// <summary>
        /// Argument-array factory keyed by id 1028. Each factory is its own class with its own
        /// literals, so changing an id or a value type here affects only this class.
        /// </summary>
        private sealed class ImportFactory0334 : INodeSetImportFactory
        {
            private ImportFactory0334()
            {
            }

            public NodeClass NodeClass
            {
                get
                {
                    return global::Opc.Ua.NodeClass.Variable;
                }
            }

            public NodeSetImportDiscriminator Discriminator
            {
                get
                {
                    return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Property;
                }
            }

            public ExpandedNodeId DiscriminatorId
            {
                get
                {
                    return new ExpandedNodeId(1028u, "http://opcfoundation.org/UA/GDS/", 0u);
                }
            }

            public NodeState CreateEmptyState()
            {
                return new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
            }

            public static ImportFactory0334 Instance { get; } = new ImportFactory0334();
        }

        /// <summary>
        /// Keyed by id 102, which falls between 1028 and 1030 in class order. As with
        /// ImportFactory0328, a three-digit id interrupts the four-digit sequence.
        /// </summary>
        private sealed class ImportFactory0335 : INodeSetImportFactory
        {
            private ImportFactory0335()
            {
            }

            public NodeClass NodeClass
            {
                get
                {
                    return global::Opc.Ua.NodeClass.Variable;
                }
            }

            public NodeSetImportDiscriminator Discriminator
            {
                get
                {
                    return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Property;
                }
            }

            public ExpandedNodeId DiscriminatorId
            {
                get
                {
                    return new ExpandedNodeId(102u, "http://opcfoundation.org/UA/GDS/", 0u);
                }
            }

            public NodeState CreateEmptyState()
            {
                return new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
            }

            public static ImportFactory0335 Instance { get; } = new ImportFactory0335();
        }

        /// <summary>
        /// Argument-array factory keyed by id 1030. It resumes the four-digit sequence after the
        /// 102 of ImportFactory0335.
        /// </summary>
        private sealed class ImportFactory0336 : INodeSetImportFactory
        {
            private ImportFactory0336()
            {
            }

            public NodeClass NodeClass
            {
                get
                {
                    return global::Opc.Ua.NodeClass.Variable;
                }
            }

            public NodeSetImportDiscriminator Discriminator
            {
                get
                {
                    return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Property;
                }
            }

            public ExpandedNodeId DiscriminatorId
            {
                get
                {
                    return new ExpandedNodeId(1030u, "http://opcfoundation.org/UA/GDS/", 0u);
                }
            }

            public NodeState CreateEmptyState()
            {
                return new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
            }

            public static ImportFactory0336 Instance { get; } = new ImportFactory0336();
        }

        /// <summary>
        /// Argument-array factory keyed by id 1032. 1031 is skipped.
        /// </summary>
        private sealed class ImportFactory0337 : INodeSetImportFactory
        {
            private ImportFactory0337()
            {
            }

            public NodeClass NodeClass
            {
                get
                {
                    return global::Opc.Ua.NodeClass.Variable;
                }
            }

            public NodeSetImportDiscriminator Discriminator
            {
                get
                {
                    return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Property;
                }
            }

            public ExpandedNodeId DiscriminatorId
            {
                get
                {
                    return new ExpandedNodeId(1032u, "http://opcfoundation.org/UA/GDS/", 0u);
                }
            }

            public NodeState CreateEmptyState()
            {
                return new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
            }

            public static ImportFactory0337 Instance { get; } = new ImportFactory0337();
        }

        /// <summary>
        /// Argument-array factory keyed by id 1033.
        /// </summary>
        private sealed class ImportFactory0338 : INodeSetImportFactory
        {
            private ImportFactory0338()
            {
            }

            public NodeClass NodeClass
            {
                get
                {
                    return global::Opc.Ua.NodeClass.Variable;
                }
            }

            public NodeSetImportDiscriminator Discriminator
            {
                get
                {
                    return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Property;
                }
            }

            public ExpandedNodeId DiscriminatorId
            {
                get
                {
                    return new ExpandedNodeId(1033u, "http://opcfoundation.org/UA/GDS/", 0u);
                }
            }

            public NodeState CreateEmptyState()
            {
                return new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
            }

            public static ImportFactory0338 Instance { get; } = new ImportFactory0338();
        }

        /// <summary>
        /// Argument-array factory keyed by id 1035. 1034 is skipped.
        /// </summary>
        private sealed class ImportFactory0339 : INodeSetImportFactory
        {
            private ImportFactory0339()
            {
            }

            public NodeClass NodeClass
            {
                get
                {
                    return global::Opc.Ua.NodeClass.Variable;
                }
            }

            public NodeSetImportDiscriminator Discriminator
            {
                get
                {
                    return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Property;
                }
            }

            public ExpandedNodeId DiscriminatorId
            {
                get
                {
                    return new ExpandedNodeId(1035u, "http://opcfoundation.org/UA/GDS/", 0u);
                }
            }

            public NodeState CreateEmptyState()
            {
                return new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
            }

            public static ImportFactory0339 Instance { get; } = new ImportFactory0339();
        }

        /// <summary>
        /// Argument-array factory keyed by id 1036.
        /// </summary>
        private sealed class ImportFactory0340 : INodeSetImportFactory
        {
            private ImportFactory0340()
            {
            }

            public NodeClass NodeClass
            {
                get
                {
                    return global::Opc.Ua.NodeClass.Variable;
                }
            }

            public NodeSetImportDiscriminator Discriminator
            {
                get
                {
                    return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Property;
                }
            }

            public ExpandedNodeId DiscriminatorId
            {
                get
                {
                    return new ExpandedNodeId(1036u, "http://opcfoundation.org/UA/GDS/", 0u);
                }
            }

            public NodeState CreateEmptyState()
            {
                return new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
            }

            public static ImportFactory0340 Instance { get; } = new ImportFactory0340();
        }

        /// <summary>
        /// Argument-array factory keyed by id 1038. It is the last four-digit id before the ids
        /// fall back to three digits.
        /// </summary>
        private sealed class ImportFactory0341 : INodeSetImportFactory
        {
            private ImportFactory0341()
            {
            }

            public NodeClass NodeClass
            {
                get
                {
                    return global::Opc.Ua.NodeClass.Variable;
                }
            }

            public NodeSetImportDiscriminator Discriminator
            {
                get
                {
                    return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Property;
                }
            }

            public ExpandedNodeId DiscriminatorId
            {
                get
                {
                    return new ExpandedNodeId(1038u, "http://opcfoundation.org/UA/GDS/", 0u);
                }
            }

            public NodeState CreateEmptyState()
            {
                return new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
            }

            public static ImportFactory0341 Instance { get; } = new ImportFactory0341();
        }

        /// <summary>
        /// Keyed by id 103, then 105, 106, 108 and 110 in the classes that follow, so the short ids
        /// rise again from here to the end of the file.
        /// </summary>
        private sealed class ImportFactory0342 : INodeSetImportFactory
        {
            private ImportFactory0342()
            {
            }

            public NodeClass NodeClass
            {
                get
                {
                    return global::Opc.Ua.NodeClass.Variable;
                }
            }

            public NodeSetImportDiscriminator Discriminator
            {
                get
                {
                    return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Property;
                }
            }

            public ExpandedNodeId DiscriminatorId
            {
                get
                {
                    // Id 103 follows 100 and 102, which appear earlier in class order interleaved
                    // with four-digit ids, in ImportFactory0328 and ImportFactory0335.
                    return new ExpandedNodeId(103u, "http://opcfoundation.org/UA/GDS/", 0u);
                }
            }

            public NodeState CreateEmptyState()
            {
                return new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
            }

            public static ImportFactory0342 Instance { get; } = new ImportFactory0342();
        }

        /// <summary>
        /// Argument-array factory keyed by id 105. 104 is not used by any factory here.
        /// </summary>
        private sealed class ImportFactory0343 : INodeSetImportFactory
        {
            private ImportFactory0343()
            {
            }

            public NodeClass NodeClass
            {
                get
                {
                    return global::Opc.Ua.NodeClass.Variable;
                }
            }

            public NodeSetImportDiscriminator Discriminator
            {
                get
                {
                    return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Property;
                }
            }

            public ExpandedNodeId DiscriminatorId
            {
                get
                {
                    return new ExpandedNodeId(105u, "http://opcfoundation.org/UA/GDS/", 0u);
                }
            }

            public NodeState CreateEmptyState()
            {
                return new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
            }

            public static ImportFactory0343 Instance { get; } = new ImportFactory0343();
        }

        /// <summary>
        /// Argument-array factory keyed by id 106.
        /// </summary>
        private sealed class ImportFactory0344 : INodeSetImportFactory
        {
            private ImportFactory0344()
            {
            }

            public NodeClass NodeClass
            {
                get
                {
                    return global::Opc.Ua.NodeClass.Variable;
                }
            }

            public NodeSetImportDiscriminator Discriminator
            {
                get
                {
                    return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Property;
                }
            }

            public ExpandedNodeId DiscriminatorId
            {
                get
                {
                    return new ExpandedNodeId(106u, "http://opcfoundation.org/UA/GDS/", 0u);
                }
            }

            public NodeState CreateEmptyState()
            {
                return new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
            }

            public static ImportFactory0344 Instance { get; } = new ImportFactory0344();
        }

        /// <summary>
        /// Last Argument-array factory in the stretch that began at ImportFactory0331, keyed by id
        /// 108.
        /// </summary>
        private sealed class ImportFactory0345 : INodeSetImportFactory
        {
            private ImportFactory0345()
            {
            }

            public NodeClass NodeClass
            {
                get
                {
                    return global::Opc.Ua.NodeClass.Variable;
                }
            }

            public NodeSetImportDiscriminator Discriminator
            {
                get
                {
                    return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Property;
                }
            }

            public ExpandedNodeId DiscriminatorId
            {
                get
                {
                    return new ExpandedNodeId(108u, "http://opcfoundation.org/UA/GDS/", 0u);
                }
            }

            public NodeState CreateEmptyState()
            {
                return new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);
            }

            public static ImportFactory0345 Instance { get; } = new ImportFactory0345();
        }

        /// <summary>
        /// Keyed by id 110, and unlike the Argument-array factories before it, it creates an
        /// array-of-string property.
        /// </summary>
        private sealed class ImportFactory0346 : INodeSetImportFactory
        {
            private ImportFactory0346()
            {
            }

            public NodeClass NodeClass
            {
                get
                {
                    return global::Opc.Ua.NodeClass.Variable;
                }
            }

            public NodeSetImportDiscriminator Discriminator
            {
                get
                {
                    return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Property;
                }
            }

            public ExpandedNodeId DiscriminatorId
            {
                get
                {
                    return new ExpandedNodeId(110u, "http://opcfoundation.org/UA/GDS/", 0u);
                }
            }

            public NodeState CreateEmptyState()
            {
                // Same ArrayOf<string> with VariantBuilder pairing as ImportFactory0330, so these
                // two factories are told apart only by ids 1022 and 110.
                return new PropertyState<ArrayOf<string>>.Implementation<VariantBuilder>(null);
            }

            public static ImportFactory0346 Instance { get; } = new ImportFactory0346();
        }

        private sealed partial class ImportFactory0347 : INodeSetImportFactory
        {
            /// <summary>
            /// Private, so code outside this class, the enclosing provider included, cannot create
            /// an instance of this type directly.
            /// </summary>
            private ImportFactory0347()
            {
            }

            /// <summary>
            /// Returns Variable, the same value as every other NodeClass in this file.
            /// </summary>
            public NodeClass NodeClass
            {
                get
                {
                    return global::Opc.Ua.NodeClass.Variable;
                }
            }
        }
    }
}
