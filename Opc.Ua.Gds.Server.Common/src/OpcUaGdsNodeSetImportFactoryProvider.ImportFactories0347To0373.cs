/*
 * Declares a batch of nested factory classes, each tying one variable node in the GDS namespace to
 * the kind of in-memory state object used to hold it during a node set import. Every factory
 * reports the Node discriminator and an ExpandedNodeId built from a numeric identifier, the GDS
 * namespace URI and server index 0, which a caller can match against an incoming node before
 * asking that factory for a blank state. CreateEmptyState returns a new PropertyState whose value
 * is an array of Argument structures built through StructureBuilder<Argument>, except in one
 * factory, where the value is an array of strings built through VariantBuilder. The factories are
 * reached through static Instance singletons, and the members shown keep no per-instance data, so
 * one object can serve every import.
 */
using System;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Opc.Ua;
using Opc.Ua.Gds;
using Opc.Ua.Server.Nodes;
using System.CodeDom.Compiler;


namespace Opc.Ua.Gds
{
    /// <summary>
    /// Provides typed import factories for UA nodes (strong-typing).
    /// </summary>
    public sealed partial class OpcUaGdsNodeSetImportFactoryProvider : INodeSetImportFactoryProvider
    {
            private sealed partial class ImportFactory0347 : INodeSetImportFactory
            {
                /// <summary>
                /// Node marks this factory as keyed on a single node's identifier, the same
                /// discriminator every factory in this file reports; DiscriminatorId below supplies
                /// that key.
                /// </summary>
                public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Node;
                /// <summary>
                /// Because the property is expression-bodied, every read builds a new
                /// ExpandedNodeId, so two reads give distinct objects and any match against an
                /// imported node has to rely on value equality, not reference identity. The third
                /// argument is server index 0, the local server.
                /// </summary>
                public ExpandedNodeId DiscriminatorId
                    => new ExpandedNodeId(11u, "http://opcfoundation.org/UA/GDS/", 0u);
                /// <summary>
                /// Each call returns a fresh state, so two imported nodes never share one object.
                /// The generic arguments fix the value type to an array of Argument structures
                /// built through StructureBuilder&lt;Argument&gt;, and null is passed to the
                /// constructor.
                /// </summary>
                public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);

                /// <summary>
                /// The static auto-property initializer runs once, during type initialization,
                /// which the runtime guards against concurrent first access, so all callers see the
                /// same factory object.
                /// </summary>
                public static ImportFactory0347 Instance { get; } = new ImportFactory0347();
            }

            /// <summary>
            /// Same shape as the factory above; only the numeric identifier in DiscriminatorId
            /// differs, so the two serve different nodes in the GDS namespace.
            /// </summary>
            private sealed class ImportFactory0348 : INodeSetImportFactory
            {
                /// <summary>
                /// The private constructor means only code inside this class can create it, which
                /// leaves Instance as the single way to obtain the factory.
                /// </summary>
                private ImportFactory0348()
                {
                }
                /// <summary>
                /// Variable matches the node class of the PropertyState that CreateEmptyState
                /// builds, so this value and the state type should be kept in step when either
                /// changes.
                /// </summary>
                public Opc.Ua.NodeClass NodeClass => Opc.Ua.NodeClass.Variable;
                public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Node;
                /// <summary>
                /// Example: identifier 12 with the GDS namespace URI and server index 0 forms one
                /// key; an imported node with identifier 12 in another namespace, or on another
                /// server index, does not match it.
                /// </summary>
                public ExpandedNodeId DiscriminatorId
                    => new ExpandedNodeId(12u, "http://opcfoundation.org/UA/GDS/", 0u);
                public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);

                public static ImportFactory0348 Instance { get; } = new ImportFactory0348();
            }

            /// <summary>
            /// Another Argument-array property factory; keep its identifier distinct from every
            /// sibling, since a duplicate would give two factories the same key.
            /// </summary>
            private sealed class ImportFactory0349 : INodeSetImportFactory
            {
                private ImportFactory0349()
                {
                }
                public Opc.Ua.NodeClass NodeClass => Opc.Ua.NodeClass.Variable;
                public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Node;
                /// <summary>
                /// Identifier 15002 is a literal, not computed from the class number or its
                /// position in the file, so renumbering the class does not change which node it
                /// serves.
                /// </summary>
                public ExpandedNodeId DiscriminatorId
                    => new ExpandedNodeId(15002u, "http://opcfoundation.org/UA/GDS/", 0u);
                public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);

                public static ImportFactory0349 Instance { get; } = new ImportFactory0349();
            }

            /// <summary>
            /// The class declares no fields apart from the static Instance, so the one shared
            /// factory object can be used by several imports at once without interference.
            /// </summary>
            private sealed class ImportFactory0350 : INodeSetImportFactory
            {
                private ImportFactory0350()
                {
                }
                public Opc.Ua.NodeClass NodeClass => Opc.Ua.NodeClass.Variable;
                public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Node;
                /// <summary>
                /// Example: this key is the triple (15004, GDS namespace URI, server 0); a node id
                /// that differs in any one of those three parts is a different key.
                /// </summary>
                public ExpandedNodeId DiscriminatorId
                    => new ExpandedNodeId(15004u, "http://opcfoundation.org/UA/GDS/", 0u);
                public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);

                public static ImportFactory0350 Instance { get; } = new ImportFactory0350();
            }

            private sealed class ImportFactory0351 : INodeSetImportFactory
            {
                private ImportFactory0351()
                {
                }
                public Opc.Ua.NodeClass NodeClass => Opc.Ua.NodeClass.Variable;
                public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Node;
                public ExpandedNodeId DiscriminatorId
                    => new ExpandedNodeId(160u, "http://opcfoundation.org/UA/GDS/", 0u);
                public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);

                /// <summary>
                /// Reading Instance returns the stored object without allocating, whereas
                /// DiscriminatorId and CreateEmptyState build new objects on each call.
                /// </summary>
                public static ImportFactory0351 Instance { get; } = new ImportFactory0351();
            }

            private sealed class ImportFactory0352 : INodeSetImportFactory
            {
                private ImportFactory0352()
                {
                }
                public Opc.Ua.NodeClass NodeClass => Opc.Ua.NodeClass.Variable;
                public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Node;
                /// <summary>
                /// The namespace is given as a URI rather than a namespace index, so the key does
                /// not depend on how a server numbers its namespace table.
                /// </summary>
                public ExpandedNodeId DiscriminatorId
                    => new ExpandedNodeId(161u, "http://opcfoundation.org/UA/GDS/", 0u);
                public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);

                public static ImportFactory0352 Instance { get; } = new ImportFactory0352();
            }

            /// <summary>
            /// Unlike the Argument-array factories around it, this one produces a property whose
            /// value is an array of strings.
            /// </summary>
            private sealed class ImportFactory0353 : INodeSetImportFactory
            {
                private ImportFactory0353()
                {
                }
                public Opc.Ua.NodeClass NodeClass => Opc.Ua.NodeClass.Variable;
                public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Node;
                public ExpandedNodeId DiscriminatorId
                    => new ExpandedNodeId(162u, "http://opcfoundation.org/UA/GDS/", 0u);
                /// <summary>
                /// The value type here is ArrayOf&lt;String&gt; and the builder argument is
                /// VariantBuilder, in place of ArrayOf&lt;Argument&gt; and
                /// StructureBuilder&lt;Argument&gt;; code that reads this node's value must expect
                /// strings, not Argument structures.
                /// </summary>
                public NodeState CreateEmptyState() => new PropertyState<ArrayOf<String>>.Implementation<VariantBuilder>(null);

                /// <summary>
                /// Same singleton pattern as the Argument factories, so the only difference a
                /// caller sees is the value type of the state it gets back.
                /// </summary>
                public static ImportFactory0353 Instance { get; } = new ImportFactory0353();
            }

            /// <summary>
            /// Back to the Argument-array state shape after the string-array factory above.
            /// </summary>
            private sealed class ImportFactory0354 : INodeSetImportFactory
            {
                private ImportFactory0354()
                {
                }
                public Opc.Ua.NodeClass NodeClass => Opc.Ua.NodeClass.Variable;
                public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Node;
                public ExpandedNodeId DiscriminatorId
                    => new ExpandedNodeId(16u, "http://opcfoundation.org/UA/GDS/", 0u);
                public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);

                public static ImportFactory0354 Instance { get; } = new ImportFactory0354();
            }

            private sealed class ImportFactory0355 : INodeSetImportFactory
            {
                private ImportFactory0355()
                {
                }
                public Opc.Ua.NodeClass NodeClass => Opc.Ua.NodeClass.Variable;
                public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Node;
                public ExpandedNodeId DiscriminatorId
                    => new ExpandedNodeId(171u, "http://opcfoundation.org/UA/GDS/", 0u);
                public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);

                public static ImportFactory0355 Instance { get; } = new ImportFactory0355();
            }

            /// <summary>
            /// Identifiers in this file are not in ascending numeric order (16 follows 162, and 17
            /// follows 171), so code that walks the factories must not assume a sorted sequence.
            /// </summary>
            private sealed class ImportFactory0356 : INodeSetImportFactory
            {
                private ImportFactory0356()
                {
                }
                public Opc.Ua.NodeClass NodeClass => Opc.Ua.NodeClass.Variable;
                public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Node;
                public ExpandedNodeId DiscriminatorId
                    => new ExpandedNodeId(17u, "http://opcfoundation.org/UA/GDS/", 0u);
                public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);

                public static ImportFactory0356 Instance { get; } = new ImportFactory0356();
            }

            private sealed class ImportFactory0357 : INodeSetImportFactory
            {
                private ImportFactory0357()
                {
                }
                public Opc.Ua.NodeClass NodeClass => Opc.Ua.NodeClass.Variable;
                public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Node;
                public ExpandedNodeId DiscriminatorId
                    => new ExpandedNodeId(187u, "http://opcfoundation.org/UA/GDS/", 0u);
                /// <summary>
                /// The declared return type is NodeState, so the importer can handle every
                /// factory's result the same way, while the concrete Implementation type keeps the
                /// value strongly typed.
                /// </summary>
                public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);

                public static ImportFactory0357 Instance { get; } = new ImportFactory0357();
            }

            private sealed class ImportFactory0358 : INodeSetImportFactory
            {
                private ImportFactory0358()
                {
                }
                public Opc.Ua.NodeClass NodeClass => Opc.Ua.NodeClass.Variable;
                public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Node;
                public ExpandedNodeId DiscriminatorId
                    => new ExpandedNodeId(189u, "http://opcfoundation.org/UA/GDS/", 0u);
                public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);

                public static ImportFactory0358 Instance { get; } = new ImportFactory0358();
            }

            private sealed class ImportFactory0359 : INodeSetImportFactory
            {
                private ImportFactory0359()
                {
                }
                public Opc.Ua.NodeClass NodeClass => Opc.Ua.NodeClass.Variable;
                /// <summary>
                /// Node is the only discriminator value reported in this file; a factory keyed some
                /// other way would report a different value here.
                /// </summary>
                public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Node;
                public ExpandedNodeId DiscriminatorId
                    => new ExpandedNodeId(191u, "http://opcfoundation.org/UA/GDS/", 0u);
                public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);

                public static ImportFactory0359 Instance { get; } = new ImportFactory0359();
            }

            private sealed class ImportFactory0360 : INodeSetImportFactory
            {
                private ImportFactory0360()
                {
                }
                public Opc.Ua.NodeClass NodeClass => Opc.Ua.NodeClass.Variable;
                public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Node;
                public ExpandedNodeId DiscriminatorId
                    => new ExpandedNodeId(192u, "http://opcfoundation.org/UA/GDS/", 0u);
                public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);

                public static ImportFactory0360 Instance { get; } = new ImportFactory0360();
            }

            private sealed class ImportFactory0361 : INodeSetImportFactory
            {
                private ImportFactory0361()
                {
                }
                public Opc.Ua.NodeClass NodeClass => Opc.Ua.NodeClass.Variable;
                public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Node;
                public ExpandedNodeId DiscriminatorId
                    => new ExpandedNodeId(195u, "http://opcfoundation.org/UA/GDS/", 0u);
                public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);

                public static ImportFactory0361 Instance { get; } = new ImportFactory0361();
            }

            private sealed class ImportFactory0362 : INodeSetImportFactory
            {
                private ImportFactory0362()
                {
                }
                public Opc.Ua.NodeClass NodeClass => Opc.Ua.NodeClass.Variable;
                public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Node;
                public ExpandedNodeId DiscriminatorId
                    => new ExpandedNodeId(198u, "http://opcfoundation.org/UA/GDS/", 0u);
                public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);

                public static ImportFactory0362 Instance { get; } = new ImportFactory0362();
            }

            private sealed class ImportFactory0363 : INodeSetImportFactory
            {
                private ImportFactory0363()
                {
                }
                public Opc.Ua.NodeClass NodeClass => Opc.Ua.NodeClass.Variable;
                public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Node;
                public ExpandedNodeId DiscriminatorId
                    => new ExpandedNodeId(199u, "http://opcfoundation.org/UA/GDS/", 0u);
                public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);

                public static ImportFactory0363 Instance { get; } = new ImportFactory0363();
            }

            private sealed class ImportFactory0364 : INodeSetImportFactory
            {
                private ImportFactory0364()
                {
                }
                public Opc.Ua.NodeClass NodeClass => Opc.Ua.NodeClass.Variable;
                public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Node;
                /// <summary>
                /// Identifier 19 comes between 199 and 202, another case of the non-numeric order
                /// of the factories.
                /// </summary>
                public ExpandedNodeId DiscriminatorId
                    => new ExpandedNodeId(19u, "http://opcfoundation.org/UA/GDS/", 0u);
                public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);

                public static ImportFactory0364 Instance { get; } = new ImportFactory0364();
            }

            private sealed class ImportFactory0365 : INodeSetImportFactory
            {
                private ImportFactory0365()
                {
                }
                public Opc.Ua.NodeClass NodeClass => Opc.Ua.NodeClass.Variable;
                public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Node;
                public ExpandedNodeId DiscriminatorId
                    => new ExpandedNodeId(202u, "http://opcfoundation.org/UA/GDS/", 0u);
                public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);

                public static ImportFactory0365 Instance { get; } = new ImportFactory0365();
            }

            private sealed class ImportFactory0366 : INodeSetImportFactory
            {
                private ImportFactory0366()
                {
                }
                public Opc.Ua.NodeClass NodeClass => Opc.Ua.NodeClass.Variable;
                public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Node;
                public ExpandedNodeId DiscriminatorId
                    => new ExpandedNodeId(203u, "http://opcfoundation.org/UA/GDS/", 0u);
                public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);

                public static ImportFactory0366 Instance { get; } = new ImportFactory0366();
            }

            private sealed class ImportFactory0367 : INodeSetImportFactory
            {
                private ImportFactory0367()
                {
                }
                public Opc.Ua.NodeClass NodeClass => Opc.Ua.NodeClass.Variable;
                public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Node;
                public ExpandedNodeId DiscriminatorId
                    => new ExpandedNodeId(208u, "http://opcfoundation.org/UA/GDS/", 0u);
                /// <summary>
                /// Each returned state is a separate object, so changing one imported node's value
                /// never affects another state built by this factory.
                /// </summary>
                public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);

                public static ImportFactory0367 Instance { get; } = new ImportFactory0367();
            }

            private sealed class ImportFactory0368 : INodeSetImportFactory
            {
                private ImportFactory0368()
                {
                }
                public Opc.Ua.NodeClass NodeClass => Opc.Ua.NodeClass.Variable;
                public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Node;
                public ExpandedNodeId DiscriminatorId
                    => new ExpandedNodeId(209u, "http://opcfoundation.org/UA/GDS/", 0u);
                public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);

                public static ImportFactory0368 Instance { get; } = new ImportFactory0368();
            }

            private sealed class ImportFactory0369 : INodeSetImportFactory
            {
                private ImportFactory0369()
                {
                }
                public Opc.Ua.NodeClass NodeClass => Opc.Ua.NodeClass.Variable;
                public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Node;
                public ExpandedNodeId DiscriminatorId
                    => new ExpandedNodeId(20u, "http://opcfoundation.org/UA/GDS/", 0u);
                public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);

                public static ImportFactory0369 Instance { get; } = new ImportFactory0369();
            }

            private sealed class ImportFactory0370 : INodeSetImportFactory
            {
                private ImportFactory0370()
                {
                }
                public Opc.Ua.NodeClass NodeClass => Opc.Ua.NodeClass.Variable;
                public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Node;
                public ExpandedNodeId DiscriminatorId
                    => new ExpandedNodeId(211u, "http://opcfoundation.org/UA/GDS/", 0u);
                public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);

                public static ImportFactory0370 Instance { get; } = new ImportFactory0370();
            }

            private sealed class ImportFactory0371 : INodeSetImportFactory
            {
                private ImportFactory0371()
                {
                }
                public Opc.Ua.NodeClass NodeClass => Opc.Ua.NodeClass.Variable;
                public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Node;
                public ExpandedNodeId DiscriminatorId
                    => new ExpandedNodeId(212u, "http://opcfoundation.org/UA/GDS/", 0u);
                public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);

                public static ImportFactory0371 Instance { get; } = new ImportFactory0371();
            }

            private sealed class ImportFactory0372 : INodeSetImportFactory
            {
                private ImportFactory0372()
                {
                }
                public Opc.Ua.NodeClass NodeClass => Opc.Ua.NodeClass.Variable;
                public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Node;
                public ExpandedNodeId DiscriminatorId
                    => new ExpandedNodeId(220u, "http://opcfoundation.org/UA/GDS/", 0u);
                public NodeState CreateEmptyState() => new PropertyState<ArrayOf<Argument>>.Implementation<StructureBuilder<Argument>>(null);

                /// <summary>
                /// Like each Instance shown, this property has only a getter and no setter, so a
                /// different factory cannot be swapped in through it.
                /// </summary>
                public static ImportFactory0372 Instance { get; } = new ImportFactory0372();
            }

            private sealed partial class ImportFactory0373 : INodeSetImportFactory
            {
                /// <summary>
                /// Private, so no code outside this class can construct the factory.
                /// </summary>
                private ImportFactory0373()
                {
                }
                public Opc.Ua.NodeClass NodeClass => Opc.Ua.NodeClass.Variable;
                public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.Node;
                /// <summary>
                /// A duplicate of another factory's identifier would give two factories the same
                /// key, so 221 must stay distinct from the values used above.
                /// </summary>
                public ExpandedNodeId DiscriminatorId
                    => new ExpandedNodeId(221u, "http://opcfoundation.org/UA/GDS/", 0u);
            }
    }
}
