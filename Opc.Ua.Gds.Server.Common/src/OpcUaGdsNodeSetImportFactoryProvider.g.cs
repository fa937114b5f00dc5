#nullable enable
#pragma warning disable CA1506
#pragma warning disable CA1308
#pragma warning disable CA1861
#pragma warning disable CA2227
#pragma warning disable CS0618
#pragma warning disable DOC100
#pragma warning disable DOC102
#pragma warning disable DOC101
#pragma warning disable DOC105
#pragma warning disable DOC106
#pragma warning disable DOC107
#pragma warning disable DOC103
#pragma warning disable DOC400
#pragma warning disable DOC401
#pragma warning disable DOC402
#pragma warning disable DOC403
#pragma warning disable DOC404
#pragma warning disable DOC405
#pragma warning disable DOC406
#pragma warning disable DOC408
#pragma warning disable DOC409
#pragma warning disable DOC410
#pragma warning disable DOC500
#pragma warning disable DOC501
#pragma warning disable DOC502
#pragma warning disable DOC503
#pragma warning disable DOC504
#pragma warning disable DOC505
#pragma warning disable DOC506
#pragma warning disable DOC507
#pragma warning disable DOC508
#pragma warning disable DOC509
#pragma warning disable DOC510
#pragma warning disable DOC600
#pragma warning disable DOC601
#pragma warning disable DOC602
#pragma warning disable DOC603
#pragma warning disable DOC604
#pragma warning disable DOC605
#pragma warning disable DOC606
#pragma warning disable DOC607
#pragma warning disable DOC608
#pragma warning disable DOC609
#pragma warning disable DOC610

namespace Opc.Ua.Gds
{
    public sealed partial class OpcUaGdsNodeSetImportFactoryProvider : global::Opc.Ua.Server.Nodes.INodeSetImportFactoryProvider
    {
        private sealed partial class ImportFactory0453 : global::Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            public static ImportFactory0453 Instance { get; } = new ImportFactory0453();
        }

        /// <summary>
        /// Factory generated for <c>ns=0;i=1091</c> (<c>KeyCredentialDeliveredAuditEventType</c>, <c>KeyCredentialDeliveredAuditEventTypeInstance</c>, <c>http://opcfoundation.org/UA/GDS/</c>).
        /// </summary>
        private sealed class ImportFactory0454 : global::Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0454()
            {
            }

            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Object;

            public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.TypeDefinition;

            public global::Opc.Ua.ExpandedNodeId DiscriminatorId
                => new global::Opc.Ua.ExpandedNodeId(1057u, "http://opcfoundation.org/UA/GDS/", 0u);

            public global::Opc.Ua.NodeState CreateEmptyState()
                => new global::Opc.Ua.Gds.KeyCredentialDeliveredAuditEventState(null);
            public static ImportFactory0454 Instance { get; } = new ImportFactory0454();
        }

        /// <summary>
        /// Factory generated for <c>ns=0;i=1103</c> (<c>KeyCredentialRevokedAuditEventType</c>, <c>KeyCredentialRevokedAuditEventTypeInstance</c>, <c>http://opcfoundation.org/UA/GDS/</c>).
        /// </summary>
        private sealed class ImportFactory0455 : global::Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0455()
            {
            }

            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Object;

            public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.TypeDefinition;

            public global::Opc.Ua.ExpandedNodeId DiscriminatorId
                => new global::Opc.Ua.ExpandedNodeId(1075u, "http://opcfoundation.org/UA/GDS/", 0u);

            public global::Opc.Ua.NodeState CreateEmptyState()
                => new global::Opc.Ua.Gds.KeyCredentialRevokedAuditEventState(null);
            public static ImportFactory0455 Instance { get; } = new ImportFactory0455();
        }

        /// <summary>
        /// Factory generated for <c>DirectoryType</c> instances (<c>http://opcfoundation.org/UA/GDS/</c>).
        /// </summary>
        private sealed class ImportFactory0456 : global::Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0456()
            {
            }

            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Object;

            public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.TypeDefinition;

            public global::Opc.Ua.ExpandedNodeId DiscriminatorId
                => new global::Opc.Ua.ExpandedNodeId(13u, "http://opcfoundation.org/UA/GDS/", 0u);

            public global::Opc.Ua.NodeState CreateEmptyState()
                => new global::Opc.Ua.Gds.DirectoryState(null);
            public static ImportFactory0456 Instance { get; } = new ImportFactory0456();
        }

        /// <summary>
        /// Factory generated for <c>ns=0;i=231</c> (<c>AuthorizationServices</c>, <c>AuthorizationServicesFolderType</c>, <c>http://opcfoundation.org/UA/GDS/</c>).
        /// </summary>
        private sealed class ImportFactory0457 : global::Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0457()
            {
            }

            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Object;

            public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.TypeDefinition;

            public global::Opc.Ua.ExpandedNodeId DiscriminatorId
                => new global::Opc.Ua.ExpandedNodeId(233u, "http://opcfoundation.org/UA/GDS/", 0u);

            public global::Opc.Ua.NodeState CreateEmptyState()
                => new global::Opc.Ua.Gds.AuthorizationServicesFolderState(null);
            public static ImportFactory0457 Instance { get; } = new ImportFactory0457();
        }

        /// <summary>
        /// Factory generated for <c>ns=0;i=53</c> (<c>KeyCredentialManagement</c>, <c>KeyCredentialManagementFolderType</c>, <c>http://opcfoundation.org/UA/GDS/</c>).
        /// </summary>
        private sealed class ImportFactory0458 : global::Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0458()
            {
            }

            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Object;

            public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.TypeDefinition;

            public global::Opc.Ua.ExpandedNodeId DiscriminatorId
                => new global::Opc.Ua.ExpandedNodeId(55u, "http://opcfoundation.org/UA/GDS/", 0u);

            public global::Opc.Ua.NodeState CreateEmptyState()
                => new global::Opc.Ua.Gds.KeyCredentialManagementFolderState(null);
            public static ImportFactory0458 Instance { get; } = new ImportFactory0458();
        }

        /// <summary>
        /// Factory generated for <c>ns=0;i=61</c> (<c>CertificateDirectories</c>, <c>CertificateDirectoryType</c>, <c>http://opcfoundation.org/UA/GDS/</c>).
        /// </summary>
        private sealed class ImportFactory0459 : global::Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0459()
            {
            }

            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Object;

            public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.TypeDefinition;

            public global::Opc.Ua.ExpandedNodeId DiscriminatorId
                => new global::Opc.Ua.ExpandedNodeId(63u, "http://opcfoundation.org/UA/GDS/", 0u);

            public global::Opc.Ua.NodeState CreateEmptyState()
                => new global::Opc.Ua.Gds.CertificateDirectoryState(null);
            public static ImportFactory0459 Instance { get; } = new ImportFactory0459();
        }

        /// <summary>
        /// Factory generated for <c>ns=0;i=964</c> (<c>AuthorizationService</c>, <c>AuthorizationServiceType</c>, <c>http://opcfoundation.org/UA/GDS/</c>).
        /// </summary>
        private sealed class ImportFactory0460 : global::Opc.Ua.Server.Nodes.INodeSetImportFactory
        {
            private ImportFactory0460()
            {
            }

            public global::Opc.Ua.NodeClass NodeClass => global::Opc.Ua.NodeClass.Object;

            public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator => global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.TypeDefinition;

            public global::Opc.Ua.ExpandedNodeId DiscriminatorId
                => new global::Opc.Ua.ExpandedNodeId(966u, "http://opcfoundation.org/UA/GDS/", 0u);

            public global::Opc.Ua.NodeState CreateEmptyState()
                => new global::Opc.Ua.Gds.AuthorizationServiceState(null);
            public static ImportFactory0460 Instance { get; } = new ImportFactory0460();
        }
    }
}
#pragma warning restore DOC610
#pragma warning restore DOC609
#pragma warning restore DOC608
#pragma warning restore DOC607
#pragma warning restore DOC606
#pragma warning restore DOC605
#pragma warning restore DOC604
#pragma warning restore DOC603
#pragma warning restore DOC602
#pragma warning restore DOC601
#pragma warning restore DOC600
#pragma warning restore DOC510
#pragma warning restore DOC509
#pragma warning restore DOC508
#pragma warning restore DOC507
#pragma warning restore DOC506
#pragma warning restore DOC505
#pragma warning restore DOC504
#pragma warning restore DOC503
#pragma warning restore DOC502
#pragma warning restore DOC501
#pragma warning restore DOC500
#pragma warning restore DOC410
#pragma warning restore DOC409
#pragma warning restore DOC408
#pragma warning restore DOC406
#pragma warning restore DOC405
#pragma warning restore DOC404
#pragma warning restore DOC403
#pragma warning restore DOC402
#pragma warning restore DOC401
#pragma warning restore DOC400
#pragma warning restore DOC103
#pragma warning restore DOC107
#pragma warning restore DOC106
#pragma warning restore DOC105
#pragma warning restore DOC101
#pragma warning restore DOC102
#pragma warning restore DOC100
#pragma warning restore CS0618
#pragma warning restore CA2227
#pragma warning restore CA1861
#pragma warning restore CA1308
#pragma warning restore CA1506
