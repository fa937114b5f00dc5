/*
 * Supplies fixed import factories that pair a nodeset method element, identified by subtype, with
 * the concrete method state class used to represent it. Each nested factory from 0000 to 0029
 * implements INodeSetImportFactory as a stateless singleton. Each reports the Method node class,
 * the Subtype discriminator and an ExpandedNodeId key built from a numeric identifier, a namespace
 * URI and server index 0. Its CreateEmptyState returns a new, parentless method state of one
 * concrete type. Keys and product types are constants, and nothing here is mutable apart from the
 * static singletons, which are created once.
 */
namespace Opc.Ua.Gds
{
    /// <summary>
    /// Provides reusable element-scope subtype import factories for Opc.Ua.Gds.NodeSet.xml.
    /// </summary>
    public sealed partial class OpcUaGdsNodeSetImportFactoryProvider : global::Opc.Ua.Server.Nodes.INodeSetImportFactoryProvider
    {
        /// <summary>
        /// Gets the singleton provider instance.
        /// </summary>
        public static OpcUaGdsNodeSetImportFactoryProvider Instance { get; } = new();

        /// <summary>
        /// Maps identifier 1000024 under the GDS namespace URI to FindApplicationsMethodState. It
        /// is the pattern for factories 0001 to 0029, which differ from it only in that identifier,
        /// the namespace URI and the state class they create.
        /// </summary>
        private sealed class ImportFactory0000 : global::Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            /// <summary>
            /// Private, so the static Instance below is the only object of this type. The class has
            /// no fields, so that one instance can serve every caller without per-call setup.
            /// </summary>
            private ImportFactory0000()
            {
            }

            /// <summary>
            /// Constant Method, so this factory describes method nodes only; factories 0000 to 0029
            /// all report this same value.
            /// </summary>
            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Method;

            /// <summary>
            /// Subtype is the element-scope subtype role named in the class summary. All factories
            /// from 0000 to 0029 share it, so within this set only DiscriminatorId tells one
            /// factory from another.
            /// </summary>
            public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Subtype;

            /// <summary>
            /// Expression-bodied, so a new ExpandedNodeId is built on every read rather than
            /// cached. It uses a namespace URI instead of a namespace index, so the key does not
            /// depend on where that namespace sits in a server's namespace table. The final 0 is
            /// the server index for the local server.
            /// </summary>
            public global::Opc.Ua.ExpandedNodeId DiscriminatorId => new(1000024u, "http://opcfoundation.org/UA/GDS/", 0u);

            /// <summary>
            /// Creates a new object on each call, so nodes imported from separate elements never
            /// share one state instance.
            /// </summary>
            public global::Opc.Ua.NodeState CreateEmptyState()
            {
                // The null argument is the parent, so the state starts detached from any tree. No
                // NodeId, BrowseName or argument data is set here beyond what the constructor
                // itself does.
                return new global::Opc.Ua.Gds.FindApplicationsMethodState(null);
            }

            /// <summary>
            /// Initialized once with the type's static state; it is the single instance that the
            /// private constructor allows.
            /// </summary>
            public static ImportFactory0000 Instance { get; } = new ImportFactory0000();
        }

        /// <summary>
        /// Same shape as ImportFactory0000, keyed by GDS identifier 1000027 and creating
        /// RegisterApplicationMethodState.
        /// </summary>
        private sealed class ImportFactory0001 : global::Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0001()
            {
            }

            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Method;

            public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Subtype;

            public global::Opc.Ua.ExpandedNodeId DiscriminatorId => new(1000027u, "http://opcfoundation.org/UA/GDS/", 0u);

            public global::Opc.Ua.NodeState CreateEmptyState()
            {
                return new global::Opc.Ua.Gds.RegisterApplicationMethodState(null);
            }

            public static ImportFactory0001 Instance { get; } = new ImportFactory0001();
        }

        /// <summary>
        /// Keyed by GDS identifier 1000030; creates UpdateApplicationMethodState with no parent.
        /// </summary>
        private sealed class ImportFactory0002 : global::Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0002()
            {
            }

            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Method;

            public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Subtype;

            public global::Opc.Ua.ExpandedNodeId DiscriminatorId => new(1000030u, "http://opcfoundation.org/UA/GDS/", 0u);

            public global::Opc.Ua.NodeState CreateEmptyState()
            {
                return new global::Opc.Ua.Gds.UpdateApplicationMethodState(null);
            }

            public static ImportFactory0002 Instance { get; } = new ImportFactory0002();
        }

        /// <summary>
        /// Keyed by GDS identifier 1000032; creates UnregisterApplicationMethodState with no
        /// parent.
        /// </summary>
        private sealed class ImportFactory0003 : global::Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0003()
            {
            }

            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Method;

            public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Subtype;

            public global::Opc.Ua.ExpandedNodeId DiscriminatorId => new(1000032u, "http://opcfoundation.org/UA/GDS/", 0u);

            public global::Opc.Ua.NodeState CreateEmptyState()
            {
                return new global::Opc.Ua.Gds.UnregisterApplicationMethodState(null);
            }

            public static ImportFactory0003 Instance { get; } = new ImportFactory0003();
        }

        /// <summary>
        /// Keyed by GDS identifier 1000034; creates GetApplicationMethodState with no parent.
        /// </summary>
        private sealed class ImportFactory0004 : global::Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0004()
            {
            }

            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Method;

            public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Subtype;

            public global::Opc.Ua.ExpandedNodeId DiscriminatorId => new(1000034u, "http://opcfoundation.org/UA/GDS/", 0u);

            public global::Opc.Ua.NodeState CreateEmptyState()
            {
                return new global::Opc.Ua.Gds.GetApplicationMethodState(null);
            }

            public static ImportFactory0004 Instance { get; } = new ImportFactory0004();
        }

        /// <summary>
        /// Keyed by GDS identifier 1000037; creates QueryApplicationsMethodState with no parent.
        /// </summary>
        private sealed class ImportFactory0005 : global::Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0005()
            {
            }

            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Method;

            public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Subtype;

            public global::Opc.Ua.ExpandedNodeId DiscriminatorId => new(1000037u, "http://opcfoundation.org/UA/GDS/", 0u);

            public global::Opc.Ua.NodeState CreateEmptyState()
            {
                return new global::Opc.Ua.Gds.QueryApplicationsMethodState(null);
            }

            public static ImportFactory0005 Instance { get; } = new ImportFactory0005();
        }

        /// <summary>
        /// Keyed by GDS identifier 1000040 and creates QueryServersMethodState. ImportFactory0017
        /// creates the same class under key 10. The two are separate classes, so changing the
        /// product of one leaves the other unchanged.
        /// </summary>
        private sealed class ImportFactory0006 : global::Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0006()
            {
            }

            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Method;

            public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Subtype;

            public global::Opc.Ua.ExpandedNodeId DiscriminatorId => new(1000040u, "http://opcfoundation.org/UA/GDS/", 0u);

            public global::Opc.Ua.NodeState CreateEmptyState()
            {
                return new global::Opc.Ua.Gds.QueryServersMethodState(null);
            }

            public static ImportFactory0006 Instance { get; } = new ImportFactory0006();
        }

        /// <summary>
        /// Keyed by GDS identifier 1004 and creates GetServiceDescriptionMethodState.
        /// ImportFactory0008 maps key 1006 to the same class, so two distinct subtype keys yield
        /// identically typed states.
        /// </summary>
        private sealed class ImportFactory0007 : global::Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0007()
            {
            }

            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Method;

            public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Subtype;

            public global::Opc.Ua.ExpandedNodeId DiscriminatorId => new(1004u, "http://opcfoundation.org/UA/GDS/", 0u);

            public global::Opc.Ua.NodeState CreateEmptyState()
            {
                // The same constructor call appears in ImportFactory0008. A change to how this
                // type is created should be mirrored there if both keys are meant to stay alike.
                return new global::Opc.Ua.Gds.GetServiceDescriptionMethodState(null);
            }

            public static ImportFactory0007 Instance { get; } = new ImportFactory0007();
        }

        /// <summary>
        /// Keyed by GDS identifier 1006 and creates GetServiceDescriptionMethodState, the same
        /// product as ImportFactory0007 under a different key.
        /// </summary>
        private sealed class ImportFactory0008 : global::Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0008()
            {
            }

            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Method;

            public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Subtype;

            public global::Opc.Ua.ExpandedNodeId DiscriminatorId => new(1006u, "http://opcfoundation.org/UA/GDS/", 0u);

            public global::Opc.Ua.NodeState CreateEmptyState()
            {
                return new global::Opc.Ua.Gds.GetServiceDescriptionMethodState(null);
            }

            public static ImportFactory0008 Instance { get; } = new ImportFactory0008();
        }

        /// <summary>
        /// Keyed by GDS identifier 101; creates StartRequestTokenMethodState with no parent.
        /// </summary>
        private sealed class ImportFactory0009 : global::Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0009()
            {
            }

            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Method;

            public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Subtype;

            public global::Opc.Ua.ExpandedNodeId DiscriminatorId => new(101u, "http://opcfoundation.org/UA/GDS/", 0u);

            public global::Opc.Ua.NodeState CreateEmptyState()
            {
                return new global::Opc.Ua.Gds.StartRequestTokenMethodState(null);
            }

            public static ImportFactory0009 Instance { get; } = new ImportFactory0009();
        }

        /// <summary>
        /// Keyed by GDS identifier 1023 and creates KeyCredentialStartRequestMethodState.
        /// ImportFactory0013 produces the same class for key 1031.
        /// </summary>
        private sealed class ImportFactory0010 : global::Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0010()
            {
            }

            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Method;

            public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Subtype;

            public global::Opc.Ua.ExpandedNodeId DiscriminatorId => new(1023u, "http://opcfoundation.org/UA/GDS/", 0u);

            public global::Opc.Ua.NodeState CreateEmptyState()
            {
                return new global::Opc.Ua.Gds.KeyCredentialStartRequestMethodState(null);
            }

            public static ImportFactory0010 Instance { get; } = new ImportFactory0010();
        }

        /// <summary>
        /// Keyed by GDS identifier 1026 and creates KeyCredentialFinishRequestMethodState.
        /// ImportFactory0014 produces the same class for key 1034.
        /// </summary>
        private sealed class ImportFactory0011 : global::Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0011()
            {
            }

            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Method;

            public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Subtype;

            public global::Opc.Ua.ExpandedNodeId DiscriminatorId => new(1026u, "http://opcfoundation.org/UA/GDS/", 0u);

            public global::Opc.Ua.NodeState CreateEmptyState()
            {
                return new global::Opc.Ua.Gds.KeyCredentialFinishRequestMethodState(null);
            }

            public static ImportFactory0011 Instance { get; } = new ImportFactory0011();
        }

        /// <summary>
        /// Keyed by GDS identifier 1029 and creates KeyCredentialRevokeMethodState.
        /// ImportFactory0015 produces the same class for key 1037.
        /// </summary>
        private sealed class ImportFactory0012 : global::Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0012()
            {
            }

            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Method;

            public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Subtype;

            public global::Opc.Ua.ExpandedNodeId DiscriminatorId => new(1029u, "http://opcfoundation.org/UA/GDS/", 0u);

            public global::Opc.Ua.NodeState CreateEmptyState()
            {
                return new global::Opc.Ua.Gds.KeyCredentialRevokeMethodState(null);
            }

            public static ImportFactory0012 Instance { get; } = new ImportFactory0012();
        }

        /// <summary>
        /// Keyed by GDS identifier 1031, and like ImportFactory0010 it creates
        /// KeyCredentialStartRequestMethodState. The two keys are 8 apart (1023 and 1031).
        /// </summary>
        private sealed class ImportFactory0013 : global::Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0013()
            {
            }

            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Method;

            public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Subtype;

            public global::Opc.Ua.ExpandedNodeId DiscriminatorId => new(1031u, "http://opcfoundation.org/UA/GDS/", 0u);

            public global::Opc.Ua.NodeState CreateEmptyState()
            {
                // This is the same product class as ImportFactory0010 and is created here with its
                // own null parent. The two factories share no instance and no state.
                return new global::Opc.Ua.Gds.KeyCredentialStartRequestMethodState(null);
            }

            public static ImportFactory0013 Instance { get; } = new ImportFactory0013();
        }

        /// <summary>
        /// Keyed by GDS identifier 1034, and like ImportFactory0011 it creates
        /// KeyCredentialFinishRequestMethodState. The two keys are 8 apart (1026 and 1034).
        /// </summary>
        private sealed class ImportFactory0014 : global::Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0014()
            {
            }

            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Method;

            public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Subtype;

            public global::Opc.Ua.ExpandedNodeId DiscriminatorId => new(1034u, "http://opcfoundation.org/UA/GDS/", 0u);

            public global::Opc.Ua.NodeState CreateEmptyState()
            {
                return new global::Opc.Ua.Gds.KeyCredentialFinishRequestMethodState(null);
            }

            public static ImportFactory0014 Instance { get; } = new ImportFactory0014();
        }

        /// <summary>
        /// Keyed by GDS identifier 1037, and like ImportFactory0012 it creates
        /// KeyCredentialRevokeMethodState. The two keys are 8 apart (1029 and 1037).
        /// </summary>
        private sealed class ImportFactory0015 : global::Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0015()
            {
            }

            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Method;

            public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Subtype;

            public global::Opc.Ua.ExpandedNodeId DiscriminatorId => new(1037u, "http://opcfoundation.org/UA/GDS/", 0u);

            public global::Opc.Ua.NodeState CreateEmptyState()
            {
                return new global::Opc.Ua.Gds.KeyCredentialRevokeMethodState(null);
            }

            public static ImportFactory0015 Instance { get; } = new ImportFactory0015();
        }

        /// <summary>
        /// Keyed by GDS identifier 104; creates FinishRequestTokenMethodState. Class suffixes do
        /// not follow the numeric keys: 0016 holds 104, 0017 holds 10 and 0009 holds 101. Search by
        /// identifier, not by suffix, when looking for the factory of a given key.
        /// </summary>
        private sealed class ImportFactory0016 : global::Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0016()
            {
            }

            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Method;

            public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Subtype;

            public global::Opc.Ua.ExpandedNodeId DiscriminatorId => new(104u, "http://opcfoundation.org/UA/GDS/", 0u);

            public global::Opc.Ua.NodeState CreateEmptyState()
            {
                return new global::Opc.Ua.Gds.FinishRequestTokenMethodState(null);
            }

            public static ImportFactory0016 Instance { get; } = new ImportFactory0016();
        }

        /// <summary>
        /// Keyed by GDS identifier 10, the smallest key here, and creates QueryServersMethodState,
        /// the same class as ImportFactory0006 under key 1000040.
        /// </summary>
        private sealed class ImportFactory0017 : global::Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0017()
            {
            }

            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Method;

            public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Subtype;

            public global::Opc.Ua.ExpandedNodeId DiscriminatorId => new(10u, "http://opcfoundation.org/UA/GDS/", 0u);

            public global::Opc.Ua.NodeState CreateEmptyState()
            {
                // Detached instance as in the other factories. Sharing a product class with
                // ImportFactory0006 does not mean sharing objects, since each call constructs
                // anew.
                return new global::Opc.Ua.Gds.QueryServersMethodState(null);
            }

            public static ImportFactory0017 Instance { get; } = new ImportFactory0017();
        }

        /// <summary>
        /// Keyed by identifier 11580 under the core UA namespace URI rather than the GDS one, and
        /// creates OpenMethodState from Opc.Ua instead of Opc.Ua.Gds. Factories 0018 to 0027 all
        /// follow this core-namespace pattern.
        /// </summary>
        private sealed class ImportFactory0018 : global::Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0018()
            {
            }

            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Method;

            public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Subtype;

            /// <summary>
            /// The key is the pair of number and URI. The same number under the GDS URI would be a
            /// different key, so edit the two together.
            /// </summary>
            public global::Opc.Ua.ExpandedNodeId DiscriminatorId => new(11580u, "http://opcfoundation.org/UA/", 0u);

            public global::Opc.Ua.NodeState CreateEmptyState()
            {
                return new global::Opc.Ua.OpenMethodState(null);
            }

            public static ImportFactory0018 Instance { get; } = new ImportFactory0018();
        }

        /// <summary>
        /// Keyed by core identifier 11583; creates CloseMethodState with no parent.
        /// </summary>
        private sealed class ImportFactory0019 : global::Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0019()
            {
            }

            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Method;

            public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Subtype;

            public global::Opc.Ua.ExpandedNodeId DiscriminatorId => new(11583u, "http://opcfoundation.org/UA/", 0u);

            public global::Opc.Ua.NodeState CreateEmptyState()
            {
                return new global::Opc.Ua.CloseMethodState(null);
            }

            public static ImportFactory0019 Instance { get; } = new ImportFactory0019();
        }

        /// <summary>
        /// Keyed by core identifier 11585; creates ReadMethodState with no parent.
        /// </summary>
        private sealed class ImportFactory0020 : global::Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0020()
            {
            }

            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Method;

            public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Subtype;

            public global::Opc.Ua.ExpandedNodeId DiscriminatorId => new(11585u, "http://opcfoundation.org/UA/", 0u);

            public global::Opc.Ua.NodeState CreateEmptyState()
            {
                return new global::Opc.Ua.ReadMethodState(null);
            }

            public static ImportFactory0020 Instance { get; } = new ImportFactory0020();
        }

        /// <summary>
        /// Keyed by core identifier 11588; creates WriteMethodState with no parent.
        /// </summary>
        private sealed class ImportFactory0021 : global::Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0021()
            {
            }

            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Method;

            public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Subtype;

            public global::Opc.Ua.ExpandedNodeId DiscriminatorId => new(11588u, "http://opcfoundation.org/UA/", 0u);

            public global::Opc.Ua.NodeState CreateEmptyState()
            {
                return new global::Opc.Ua.WriteMethodState(null);
            }

            public static ImportFactory0021 Instance { get; } = new ImportFactory0021();
        }

        /// <summary>
        /// Keyed by core identifier 11590; creates GetPositionMethodState with no parent.
        /// </summary>
        private sealed class ImportFactory0022 : global::Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0022()
            {
            }

            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Method;

            public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Subtype;

            public global::Opc.Ua.ExpandedNodeId DiscriminatorId => new(11590u, "http://opcfoundation.org/UA/", 0u);

            public global::Opc.Ua.NodeState CreateEmptyState()
            {
                return new global::Opc.Ua.GetPositionMethodState(null);
            }

            public static ImportFactory0022 Instance { get; } = new ImportFactory0022();
        }

        /// <summary>
        /// Keyed by core identifier 11593; creates SetPositionMethodState with no parent.
        /// </summary>
        private sealed class ImportFactory0023 : global::Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0023()
            {
            }

            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Method;

            public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Subtype;

            public global::Opc.Ua.ExpandedNodeId DiscriminatorId => new(11593u, "http://opcfoundation.org/UA/", 0u);

            public global::Opc.Ua.NodeState CreateEmptyState()
            {
                return new global::Opc.Ua.SetPositionMethodState(null);
            }

            public static ImportFactory0023 Instance { get; } = new ImportFactory0023();
        }

        /// <summary>
        /// Keyed by core identifier 12543; creates OpenWithMasksMethodState with no parent.
        /// </summary>
        private sealed class ImportFactory0024 : global::Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0024()
            {
            }

            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Method;

            public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Subtype;

            public global::Opc.Ua.ExpandedNodeId DiscriminatorId => new(12543u, "http://opcfoundation.org/UA/", 0u);

            public global::Opc.Ua.NodeState CreateEmptyState()
            {
                return new global::Opc.Ua.OpenWithMasksMethodState(null);
            }

            public static ImportFactory0024 Instance { get; } = new ImportFactory0024();
        }

        /// <summary>
        /// Keyed by core identifier 12546; creates CloseAndUpdateMethodState with no parent.
        /// </summary>
        private sealed class ImportFactory0025 : global::Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0025()
            {
            }

            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Method;

            public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Subtype;

            public global::Opc.Ua.ExpandedNodeId DiscriminatorId => new(12546u, "http://opcfoundation.org/UA/", 0u);

            public global::Opc.Ua.NodeState CreateEmptyState()
            {
                return new global::Opc.Ua.CloseAndUpdateMethodState(null);
            }

            public static ImportFactory0025 Instance { get; } = new ImportFactory0025();
        }

        /// <summary>
        /// Keyed by core identifier 12548; creates AddCertificateMethodState with no parent.
        /// </summary>
        private sealed class ImportFactory0026 : global::Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0026()
            {
            }

            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Method;

            public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Subtype;

            public global::Opc.Ua.ExpandedNodeId DiscriminatorId => new(12548u, "http://opcfoundation.org/UA/", 0u);

            public global::Opc.Ua.NodeState CreateEmptyState()
            {
                return new global::Opc.Ua.AddCertificateMethodState(null);
            }

            public static ImportFactory0026 Instance { get; } = new ImportFactory0026();
        }

        /// <summary>
        /// Keyed by core identifier 12550 and creates RemoveCertificateMethodState. It is the last
        /// factory in the run that uses the core namespace URI.
        /// </summary>
        private sealed class ImportFactory0027 : global::Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0027()
            {
            }

            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Method;

            public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Subtype;

            public global::Opc.Ua.ExpandedNodeId DiscriminatorId => new(12550u, "http://opcfoundation.org/UA/", 0u);

            public global::Opc.Ua.NodeState CreateEmptyState()
            {
                return new global::Opc.Ua.RemoveCertificateMethodState(null);
            }

            public static ImportFactory0027 Instance { get; } = new ImportFactory0027();
        }

        /// <summary>
        /// Returns to the GDS namespace URI with identifier 126 and creates
        /// CheckRevocationStatusMethodState from Opc.Ua.Gds.
        /// </summary>
        private sealed class ImportFactory0028 : global::Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0028()
            {
            }

            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Method;

            public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Subtype;

            public global::Opc.Ua.ExpandedNodeId DiscriminatorId => new(126u, "http://opcfoundation.org/UA/GDS/", 0u);

            public global::Opc.Ua.NodeState CreateEmptyState()
            {
                return new global::Opc.Ua.Gds.CheckRevocationStatusMethodState(null);
            }

            public static ImportFactory0028 Instance { get; } = new ImportFactory0028();
        }

        /// <summary>
        /// Keyed by GDS identifier 15001 and creates RevokeCertificateMethodState. It is the last
        /// factory in this declaration whose key, discriminator and product are all given inline.
        /// </summary>
        private sealed class ImportFactory0029 : global::Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0029()
            {
            }

            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Method;

            public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.Subtype;

            public global::Opc.Ua.ExpandedNodeId DiscriminatorId => new(15001u, "http://opcfoundation.org/UA/GDS/", 0u);

            public global::Opc.Ua.NodeState CreateEmptyState()
            {
                return new global::Opc.Ua.Gds.RevokeCertificateMethodState(null);
            }

            public static ImportFactory0029 Instance { get; } = new ImportFactory0029();
        }

        private sealed partial class ImportFactory0030 : global::Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            /// <summary>
            /// Private like the other factory constructors, so objects of this type can only be
            /// created from inside the class. The class is declared partial, and this declaration
            /// contributes only the constructor.
            /// </summary>
            private ImportFactory0030()
            {
            }
        }
    }
}
