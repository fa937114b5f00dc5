namespace Opc.Ua.Gds;

[System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
public sealed partial class OpcUaGdsNodeSetImportFactoryProvider
    : Opc.Ua.Server.Nodes.INodeSetImportFactoryProvider
{
    private sealed class ImportFactory0121
        : Opc.Ua.Server.Nodes.INodeSetImportFactory
    {
        private ImportFactory0121()
        {
        }

        public static OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0121 Instance { get; } = new OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0121();

        public global::Opc.Ua.NodeClass NodeClass { get {
             return global::Opc.Ua.NodeClass.Method;} }
        public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator { get {
             return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.NodeId;} }
        public global::Opc.Ua.ExpandedNodeId DiscriminatorId { get {
             return new global::Opc.Ua.ExpandedNodeId(23u, "http://opcfoundation.org/UA/GDS/", 0u);} }
        public global::Opc.Ua.NodeState CreateEmptyState()
        {
            return new global::Opc.Ua.Gds.QueryServersMethodState(null);
        }
    }

    private sealed class ImportFactory0122
        : Opc.Ua.Server.Nodes.INodeSetImportFactory
    {
        private ImportFactory0122()
        {
        }

        public static OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0122 Instance { get; } = new OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0122();

        public global::Opc.Ua.NodeClass NodeClass { get {
             return global::Opc.Ua.NodeClass.Method;} }
        public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator { get {
             return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.NodeId;} }
        public global::Opc.Ua.ExpandedNodeId DiscriminatorId { get {
             return new global::Opc.Ua.ExpandedNodeId(2u, "http://opcfoundation.org/UA/GDS/", 0u);} }
        public global::Opc.Ua.NodeState CreateEmptyState()
        {
            return new global::Opc.Ua.Gds.FindApplicationsMethodState(null);
        }
    }

    private sealed class ImportFactory0123
        : Opc.Ua.Server.Nodes.INodeSetImportFactory
    {
        private ImportFactory0123()
        {
        }

        public static OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0123 Instance { get; } = new OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0123();

        public global::Opc.Ua.NodeClass NodeClass { get {
             return global::Opc.Ua.NodeClass.Method;} }
        public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator { get {
             return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.NodeId;} }
        public global::Opc.Ua.ExpandedNodeId DiscriminatorId { get {
             return new global::Opc.Ua.ExpandedNodeId(369u, "http://opcfoundation.org/UA/GDS/", 0u);} }
        public global::Opc.Ua.NodeState CreateEmptyState()
        {
            return new global::Opc.Ua.Gds.GetCertificateGroupsMethodState(null);
        }
    }

    private sealed class ImportFactory0124
        : Opc.Ua.Server.Nodes.INodeSetImportFactory
    {
        private ImportFactory0124()
        {
        }

        public static OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0124 Instance { get; } = new OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0124();

        public global::Opc.Ua.NodeClass NodeClass { get {
             return global::Opc.Ua.NodeClass.Method;} }
        public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator { get {
             return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.NodeId;} }
        public global::Opc.Ua.ExpandedNodeId DiscriminatorId { get {
             return new global::Opc.Ua.ExpandedNodeId(43u, "http://opcfoundation.org/UA/GDS/", 0u);} }
        public global::Opc.Ua.NodeState CreateEmptyState()
        {
            return new global::Opc.Ua.Gds.GetCertificatesMethodState(null);
        }
    }

    private sealed class ImportFactory0125
        : Opc.Ua.Server.Nodes.INodeSetImportFactory
    {
        private ImportFactory0125()
        {
        }

        public static OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0125 Instance { get; } = new OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0125();

        public global::Opc.Ua.NodeClass NodeClass { get {
             return global::Opc.Ua.NodeClass.Method;} }
        public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator { get {
             return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.NodeId;} }
        public global::Opc.Ua.ExpandedNodeId DiscriminatorId { get {
             return new global::Opc.Ua.ExpandedNodeId(46u, "http://opcfoundation.org/UA/GDS/", 0u);} }
        public global::Opc.Ua.NodeState CreateEmptyState()
        {
            return new global::Opc.Ua.Gds.CheckRevocationStatusMethodState(null);
        }
    }

    private sealed class ImportFactory0126
        : Opc.Ua.Server.Nodes.INodeSetImportFactory
    {
        private ImportFactory0126()
        {
        }

        public static OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0126 Instance { get; } = new OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0126();

        public global::Opc.Ua.NodeClass NodeClass { get {
             return global::Opc.Ua.NodeClass.Method;} }
        public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator { get {
             return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.NodeId;} }
        public global::Opc.Ua.ExpandedNodeId DiscriminatorId { get {
             return new global::Opc.Ua.ExpandedNodeId(48u, "http://opcfoundation.org/UA/GDS/", 0u);} }
        public global::Opc.Ua.NodeState CreateEmptyState()
        {
            return new global::Opc.Ua.Gds.StartNewKeyPairRequestMethodState(null);
        }
    }

    private sealed class ImportFactory0127
        : Opc.Ua.Server.Nodes.INodeSetImportFactory
    {
        private ImportFactory0127()
        {
        }

        public static OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0127 Instance { get; } = new OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0127();

        public global::Opc.Ua.NodeClass NodeClass { get {
             return global::Opc.Ua.NodeClass.Method;} }
        public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator { get {
             return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.NodeId;} }
        public global::Opc.Ua.ExpandedNodeId DiscriminatorId { get {
             return new global::Opc.Ua.ExpandedNodeId(519u, "http://opcfoundation.org/UA/GDS/", 0u);} }
        public global::Opc.Ua.NodeState CreateEmptyState()
        {
            return new global::Opc.Ua.OpenMethodState(null);
        }
    }

    private sealed class ImportFactory0128
        : Opc.Ua.Server.Nodes.INodeSetImportFactory
    {
        private ImportFactory0128()
        {
        }

        public static OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0128 Instance { get; } = new OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0128();

        public global::Opc.Ua.NodeClass NodeClass { get {
             return global::Opc.Ua.NodeClass.Method;} }
        public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator { get {
             return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.NodeId;} }
        public global::Opc.Ua.ExpandedNodeId DiscriminatorId { get {
             return new global::Opc.Ua.ExpandedNodeId(51u, "http://opcfoundation.org/UA/GDS/", 0u);} }
        public global::Opc.Ua.NodeState CreateEmptyState()
        {
            return new global::Opc.Ua.Gds.StartSigningRequestMethodState(null);
        }
    }

    private sealed class ImportFactory0129
        : Opc.Ua.Server.Nodes.INodeSetImportFactory
    {
        private ImportFactory0129()
        {
        }

        public static OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0129 Instance { get; } = new OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0129();

        public global::Opc.Ua.NodeClass NodeClass { get {
             return global::Opc.Ua.NodeClass.Method;} }
        public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator { get {
             return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.NodeId;} }
        public global::Opc.Ua.ExpandedNodeId DiscriminatorId { get {
             return new global::Opc.Ua.ExpandedNodeId(522u, "http://opcfoundation.org/UA/GDS/", 0u);} }
        public global::Opc.Ua.NodeState CreateEmptyState()
        {
            return new global::Opc.Ua.CloseMethodState(null);
        }
    }

    private sealed class ImportFactory0130
        : Opc.Ua.Server.Nodes.INodeSetImportFactory
    {
        private ImportFactory0130()
        {
        }

        public static OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0130 Instance { get; } = new OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0130();

        public global::Opc.Ua.NodeClass NodeClass { get {
             return global::Opc.Ua.NodeClass.Method;} }
        public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator { get {
             return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.NodeId;} }
        public global::Opc.Ua.ExpandedNodeId DiscriminatorId { get {
             return new global::Opc.Ua.ExpandedNodeId(524u, "http://opcfoundation.org/UA/GDS/", 0u);} }
        public global::Opc.Ua.NodeState CreateEmptyState()
        {
            return new global::Opc.Ua.ReadMethodState(null);
        }
    }

    private sealed class ImportFactory0131
        : Opc.Ua.Server.Nodes.INodeSetImportFactory
    {
        private ImportFactory0131()
        {
        }

        public static OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0131 Instance { get; } = new OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0131();

        public global::Opc.Ua.NodeClass NodeClass { get {
             return global::Opc.Ua.NodeClass.Method;} }
        public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator { get {
             return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.NodeId;} }
        public global::Opc.Ua.ExpandedNodeId DiscriminatorId { get {
             return new global::Opc.Ua.ExpandedNodeId(527u, "http://opcfoundation.org/UA/GDS/", 0u);} }
        public global::Opc.Ua.NodeState CreateEmptyState()
        {
            return new global::Opc.Ua.WriteMethodState(null);
        }
    }

    private sealed class ImportFactory0132
        : Opc.Ua.Server.Nodes.INodeSetImportFactory
    {
        private ImportFactory0132()
        {
        }

        public static OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0132 Instance { get; } = new OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0132();

        public global::Opc.Ua.NodeClass NodeClass { get {
             return global::Opc.Ua.NodeClass.Method;} }
        public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator { get {
             return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.NodeId;} }
        public global::Opc.Ua.ExpandedNodeId DiscriminatorId { get {
             return new global::Opc.Ua.ExpandedNodeId(529u, "http://opcfoundation.org/UA/GDS/", 0u);} }
        public global::Opc.Ua.NodeState CreateEmptyState()
        {
            return new global::Opc.Ua.GetPositionMethodState(null);
        }
    }

    private sealed class ImportFactory0133
        : Opc.Ua.Server.Nodes.INodeSetImportFactory
    {
        private ImportFactory0133()
        {
        }

        public static OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0133 Instance { get; } = new OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0133();

        public global::Opc.Ua.NodeClass NodeClass { get {
             return global::Opc.Ua.NodeClass.Method;} }
        public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator { get {
             return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.NodeId;} }
        public global::Opc.Ua.ExpandedNodeId DiscriminatorId { get {
             return new global::Opc.Ua.ExpandedNodeId(532u, "http://opcfoundation.org/UA/GDS/", 0u);} }
        public global::Opc.Ua.NodeState CreateEmptyState()
        {
            return new global::Opc.Ua.SetPositionMethodState(null);
        }
    }

    private sealed class ImportFactory0134
        : Opc.Ua.Server.Nodes.INodeSetImportFactory
    {
        private ImportFactory0134()
        {
        }

        public static OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0134 Instance { get; } = new OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0134();

        public global::Opc.Ua.NodeClass NodeClass { get {
             return global::Opc.Ua.NodeClass.Method;} }
        public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator { get {
             return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.NodeId;} }
        public global::Opc.Ua.ExpandedNodeId DiscriminatorId { get {
             return new global::Opc.Ua.ExpandedNodeId(535u, "http://opcfoundation.org/UA/GDS/", 0u);} }
        public global::Opc.Ua.NodeState CreateEmptyState()
        {
            return new global::Opc.Ua.OpenWithMasksMethodState(null);
        }
    }

    private sealed class ImportFactory0135
        : Opc.Ua.Server.Nodes.INodeSetImportFactory
    {
        private ImportFactory0135()
        {
        }

        public static OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0135 Instance { get; } = new OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0135();

        public global::Opc.Ua.NodeClass NodeClass { get {
             return global::Opc.Ua.NodeClass.Method;} }
        public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator { get {
             return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.NodeId;} }
        public global::Opc.Ua.ExpandedNodeId DiscriminatorId { get {
             return new global::Opc.Ua.ExpandedNodeId(538u, "http://opcfoundation.org/UA/GDS/", 0u);} }
        public global::Opc.Ua.NodeState CreateEmptyState()
        {
            return new global::Opc.Ua.CloseAndUpdateMethodState(null);
        }
    }

    private sealed class ImportFactory0136
        : Opc.Ua.Server.Nodes.INodeSetImportFactory
    {
        private ImportFactory0136()
        {
        }

        public static OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0136 Instance { get; } = new OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0136();

        public global::Opc.Ua.NodeClass NodeClass { get {
             return global::Opc.Ua.NodeClass.Method;} }
        public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator { get {
             return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.NodeId;} }
        public global::Opc.Ua.ExpandedNodeId DiscriminatorId { get {
             return new global::Opc.Ua.ExpandedNodeId(541u, "http://opcfoundation.org/UA/GDS/", 0u);} }
        public global::Opc.Ua.NodeState CreateEmptyState()
        {
            return new global::Opc.Ua.AddCertificateMethodState(null);
        }
    }

    private sealed class ImportFactory0137
        : Opc.Ua.Server.Nodes.INodeSetImportFactory
    {
        private ImportFactory0137()
        {
        }

        public static OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0137 Instance { get; } = new OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0137();

        public global::Opc.Ua.NodeClass NodeClass { get {
             return global::Opc.Ua.NodeClass.Method;} }
        public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator { get {
             return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.NodeId;} }
        public global::Opc.Ua.ExpandedNodeId DiscriminatorId { get {
             return new global::Opc.Ua.ExpandedNodeId(543u, "http://opcfoundation.org/UA/GDS/", 0u);} }
        public global::Opc.Ua.NodeState CreateEmptyState()
        {
            return new global::Opc.Ua.RemoveCertificateMethodState(null);
        }
    }

    private sealed class ImportFactory0138
        : Opc.Ua.Server.Nodes.INodeSetImportFactory
    {
        private ImportFactory0138()
        {
        }

        public static OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0138 Instance { get; } = new OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0138();

        public global::Opc.Ua.NodeClass NodeClass { get {
             return global::Opc.Ua.NodeClass.Method;} }
        public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator { get {
             return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.NodeId;} }
        public global::Opc.Ua.ExpandedNodeId DiscriminatorId { get {
             return new global::Opc.Ua.ExpandedNodeId(57u, "http://opcfoundation.org/UA/GDS/", 0u);} }
        public global::Opc.Ua.NodeState CreateEmptyState()
        {
            return new global::Opc.Ua.Gds.FinishRequestMethodState(null);
        }
    }

    private sealed class ImportFactory0139
        : Opc.Ua.Server.Nodes.INodeSetImportFactory
    {
        private ImportFactory0139()
        {
        }

        public static OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0139 Instance { get; } = new OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0139();

        public global::Opc.Ua.NodeClass NodeClass { get {
             return global::Opc.Ua.NodeClass.Method;} }
        public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator { get {
             return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.NodeId;} }
        public global::Opc.Ua.ExpandedNodeId DiscriminatorId { get {
             return new global::Opc.Ua.ExpandedNodeId(5u, "http://opcfoundation.org/UA/GDS/", 0u);} }
        public global::Opc.Ua.NodeState CreateEmptyState()
        {
            return new global::Opc.Ua.Gds.RegisterApplicationMethodState(null);
        }
    }

    private sealed class ImportFactory0140
        : Opc.Ua.Server.Nodes.INodeSetImportFactory
    {
        private ImportFactory0140()
        {
        }

        public static OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0140 Instance { get; } = new OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0140();

        public global::Opc.Ua.NodeClass NodeClass { get {
             return global::Opc.Ua.NodeClass.Method;} }
        public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator { get {
             return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.NodeId;} }
        public global::Opc.Ua.ExpandedNodeId DiscriminatorId { get {
             return new global::Opc.Ua.ExpandedNodeId(64u, "http://opcfoundation.org/UA/GDS/", 0u);} }
        public global::Opc.Ua.NodeState CreateEmptyState()
        {
            return new global::Opc.Ua.Gds.RefreshTokenMethodState(null);
        }
    }

    private sealed class ImportFactory0141
        : Opc.Ua.Server.Nodes.INodeSetImportFactory
    {
        private ImportFactory0141()
        {
        }

        public static OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0141 Instance { get; } = new OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0141();

        public global::Opc.Ua.NodeClass NodeClass { get {
             return global::Opc.Ua.NodeClass.Method;} }
        public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator { get {
             return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.NodeId;} }
        public global::Opc.Ua.ExpandedNodeId DiscriminatorId { get {
             return new global::Opc.Ua.ExpandedNodeId(70u, "http://opcfoundation.org/UA/GDS/", 0u);} }
        public global::Opc.Ua.NodeState CreateEmptyState()
        {
            return new global::Opc.Ua.Gds.RefreshTokenMethodState(null);
        }
    }

    private sealed class ImportFactory0142
        : Opc.Ua.Server.Nodes.INodeSetImportFactory
    {
        private ImportFactory0142()
        {
        }

        public static OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0142 Instance { get; } = new OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0142();

        public global::Opc.Ua.NodeClass NodeClass { get {
             return global::Opc.Ua.NodeClass.Method;} }
        public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator { get {
             return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.NodeId;} }
        public global::Opc.Ua.ExpandedNodeId DiscriminatorId { get {
             return new global::Opc.Ua.ExpandedNodeId(76u, "http://opcfoundation.org/UA/GDS/", 0u);} }
        public global::Opc.Ua.NodeState CreateEmptyState()
        {
            return new global::Opc.Ua.Gds.StartNewKeyPairRequestMethodState(null);
        }
    }

    private sealed class ImportFactory0143
        : Opc.Ua.Server.Nodes.INodeSetImportFactory
    {
        private ImportFactory0143()
        {
        }

        public static OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0143 Instance { get; } = new OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0143();

        public global::Opc.Ua.NodeClass NodeClass { get {
             return global::Opc.Ua.NodeClass.Method;} }
        public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator { get {
             return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.NodeId;} }
        public global::Opc.Ua.ExpandedNodeId DiscriminatorId { get {
             return new global::Opc.Ua.ExpandedNodeId(79u, "http://opcfoundation.org/UA/GDS/", 0u);} }
        public global::Opc.Ua.NodeState CreateEmptyState()
        {
            return new global::Opc.Ua.Gds.StartSigningRequestMethodState(null);
        }
    }

    private sealed class ImportFactory0144
        : Opc.Ua.Server.Nodes.INodeSetImportFactory
    {
        private ImportFactory0144()
        {
        }

        public static OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0144 Instance { get; } = new OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0144();

        public global::Opc.Ua.NodeClass NodeClass { get {
             return global::Opc.Ua.NodeClass.Method;} }
        public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator { get {
             return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.NodeId;} }
        public global::Opc.Ua.ExpandedNodeId DiscriminatorId { get {
             return new global::Opc.Ua.ExpandedNodeId(85u, "http://opcfoundation.org/UA/GDS/", 0u);} }
        public global::Opc.Ua.NodeState CreateEmptyState()
        {
            return new global::Opc.Ua.Gds.FinishRequestMethodState(null);
        }
    }

    private sealed class ImportFactory0145
        : Opc.Ua.Server.Nodes.INodeSetImportFactory
    {
        private ImportFactory0145()
        {
        }

        public static OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0145 Instance { get; } = new OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0145();

        public global::Opc.Ua.NodeClass NodeClass { get {
             return global::Opc.Ua.NodeClass.Method;} }
        public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator { get {
             return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.NodeId;} }
        public global::Opc.Ua.ExpandedNodeId DiscriminatorId { get {
             return new global::Opc.Ua.ExpandedNodeId(865u, "http://opcfoundation.org/UA/GDS/", 0u);} }
        public global::Opc.Ua.NodeState CreateEmptyState()
        {
            return new global::Opc.Ua.Gds.QueryApplicationsMethodState(null);
        }
    }

    private sealed class ImportFactory0146
        : Opc.Ua.Server.Nodes.INodeSetImportFactory
    {
        private ImportFactory0146()
        {
        }

        public static OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0146 Instance { get; } = new OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0146();

        public global::Opc.Ua.NodeClass NodeClass { get {
             return global::Opc.Ua.NodeClass.Method;} }
        public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator { get {
             return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.NodeId;} }
        public global::Opc.Ua.ExpandedNodeId DiscriminatorId { get {
             return new global::Opc.Ua.ExpandedNodeId(868u, "http://opcfoundation.org/UA/GDS/", 0u);} }
        public global::Opc.Ua.NodeState CreateEmptyState()
        {
            return new global::Opc.Ua.Gds.QueryApplicationsMethodState(null);
        }
    }

    private sealed class ImportFactory0147
        : Opc.Ua.Server.Nodes.INodeSetImportFactory
    {
        private ImportFactory0147()
        {
        }

        public static OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0147 Instance { get; } = new OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0147();

        public global::Opc.Ua.NodeClass NodeClass { get {
             return global::Opc.Ua.NodeClass.Method;} }
        public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator { get {
             return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.NodeId;} }
        public global::Opc.Ua.ExpandedNodeId DiscriminatorId { get {
             return new global::Opc.Ua.ExpandedNodeId(89u, "http://opcfoundation.org/UA/GDS/", 0u);} }
        public global::Opc.Ua.NodeState CreateEmptyState()
        {
            return new global::Opc.Ua.Gds.GetCertificatesMethodState(null);
        }
    }

    private sealed class ImportFactory0148
        : Opc.Ua.Server.Nodes.INodeSetImportFactory
    {
        private ImportFactory0148()
        {
        }

        public static OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0148 Instance { get; } = new OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0148();

        public global::Opc.Ua.NodeClass NodeClass { get {
             return global::Opc.Ua.NodeClass.Method;} }
        public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator { get {
             return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.NodeId;} }
        public global::Opc.Ua.ExpandedNodeId DiscriminatorId { get {
             return new global::Opc.Ua.ExpandedNodeId(8u, "http://opcfoundation.org/UA/GDS/", 0u);} }
        public global::Opc.Ua.NodeState CreateEmptyState()
        {
            return new global::Opc.Ua.Gds.UnregisterApplicationMethodState(null);
        }
    }

    private sealed class ImportFactory0149
        : Opc.Ua.Server.Nodes.INodeSetImportFactory
    {
        private ImportFactory0149()
        {
        }

        public static OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0149 Instance { get; } = new OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0149();

        public global::Opc.Ua.NodeClass NodeClass { get {
             return global::Opc.Ua.NodeClass.Method;} }
        public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator { get {
             return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.NodeId;} }
        public global::Opc.Ua.ExpandedNodeId DiscriminatorId { get {
             return new global::Opc.Ua.ExpandedNodeId(95u, "http://opcfoundation.org/UA/GDS/", 0u);} }
        public global::Opc.Ua.NodeState CreateEmptyState()
        {
            return new global::Opc.Ua.Gds.StartRequestTokenMethodState(null);
        }
    }

    private sealed class ImportFactory0150
        : Opc.Ua.Server.Nodes.INodeSetImportFactory
    {
        private ImportFactory0150()
        {
        }

        public static OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0150 Instance { get; } = new OpcUaGdsNodeSetImportFactoryProvider.ImportFactory0150();

        public global::Opc.Ua.NodeClass NodeClass { get {
             return global::Opc.Ua.NodeClass.Method;} }
        public global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator Discriminator { get {
             return global::Opc.Ua.Server.Nodes.NodeSetImportDiscriminator.NodeId;} }
        public global::Opc.Ua.ExpandedNodeId DiscriminatorId { get {
             return new global::Opc.Ua.ExpandedNodeId(969u, "http://opcfoundation.org/UA/GDS/", 0u);} }
        public global::Opc.Ua.NodeState CreateEmptyState()
        {
            return new global::Opc.Ua.Gds.RequestAccessTokenMethodState(null);
        }
    }

    private sealed partial class ImportFactory0151
        : Opc.Ua.Server.Nodes.INodeSetImportFactory
    {
        private ImportFactory0151()
        {
        }

        public global::Opc.Ua.NodeClass NodeClass { get {
             return global::Opc.Ua.NodeClass.Method;} }
    }
}
