#pragma warning disable CS0618 // Suppress deprecation warnings
#pragma warning disable CS0612 // Suppress obsolete warnings

using Opc.Ua.Server.Nodes;

namespace Opc.Ua.Gds;

public sealed partial class OpcUaGdsNodeSetImportFactoryProvider : INodeSetImportFactoryProvider
{
    private sealed partial class ImportFactory0060 : INodeSetImportFactory
    {
        /// <summary>
        /// The namespace is given by URI, not by namespace index, so the id does not depend on the
        /// order of a server's namespace table. The last argument, 0, is the server index, which in
        /// OPC UA denotes the local server. Being expression-bodied, a new ExpandedNodeId is built
        /// on every read.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new(522u, "http://opcfoundation.org/UA/GDS/", 0u);

        /// <summary>
        /// Returns a new object on every call, so each caller gets its own state and no two nodes
        /// share fields through this factory.
        /// </summary>
        public NodeState CreateEmptyState()
        {
            // The null argument is the parent, so the state is created with no parent attached.
            // Qualifying with Opc.Ua keeps the compiler from binding to a same-named type in
            // Opc.Ua.Gds.
            return new Opc.Ua.CloseMethodState(null);
        }

        /// <summary>
        /// Singleton instance.
        /// </summary>
        public static ImportFactory0060 Instance { get; } = new();
    }

    /// <summary>
    /// Sealed and stateless, like the factories that follow. Because the constructor is private,
    /// Instance is the only object of this class.
    /// </summary>
    private sealed class ImportFactory0061 : INodeSetImportFactory
    {
        /// <summary>
        /// Private so that no code outside the class can create a second factory. The static
        /// Instance initializer runs once, before Instance is first read.
        /// </summary>
        private ImportFactory0061()
        {
        }
        /// <summary>
        /// Method matches the MethodState subclass that CreateEmptyState returns.
        /// </summary>
        public NodeClass NodeClass => NodeClass.Method;

        /// <summary>
        /// NodeId kind of discriminator, as for every factory up to ImportFactory0083; from
        /// ImportFactory0084 on, the kind is TypeDefinitionId.
        /// </summary>
        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

        /// <summary>
        /// For example, this yields the numeric identifier 524 in the GDS namespace URI on server
        /// index 0.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new(524u, "http://opcfoundation.org/UA/GDS/", 0u);

        public NodeState CreateEmptyState()
        {
            // A parentless ReadMethodState, qualified with Opc.Ua in the same way as in
            // ImportFactory0060.
            return new Opc.Ua.ReadMethodState(null);
        }

        /// <summary>
        /// Singleton instance.
        /// </summary>
        public static ImportFactory0061 Instance { get; } = new();
    }

    private sealed class ImportFactory0062 : INodeSetImportFactory
    {
        /// <summary>
        /// Private for the same reason as the other factories: Instance stays the single object.
        /// </summary>
        private ImportFactory0062()
        {
        }
        public NodeClass NodeClass => NodeClass.Method;

        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

        /// <summary>
        /// Numeric identifier 527 with the GDS namespace URI and server index 0.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new(527u, "http://opcfoundation.org/UA/GDS/", 0u);

        public NodeState CreateEmptyState()
        {
            // New WriteMethodState on each call, created without a parent.
            return new Opc.Ua.WriteMethodState(null);
        }

        /// <summary>
        /// Singleton instance.
        /// </summary>
        public static ImportFactory0062 Instance { get; } = new();
    }

    private sealed class ImportFactory0063 : INodeSetImportFactory
    {
        private ImportFactory0063()
        {
        }
        public NodeClass NodeClass => NodeClass.Method;

        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

        /// <summary>
        /// Numeric identifier 529, matched as a NodeId.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new(529u, "http://opcfoundation.org/UA/GDS/", 0u);

        public NodeState CreateEmptyState()
        {
            // Fully qualified, so it resolves to Opc.Ua even if Opc.Ua.Gds has a type of the same
            // name.
            return new Opc.Ua.GetPositionMethodState(null);
        }

        /// <summary>
        /// Singleton instance.
        /// </summary>
        public static ImportFactory0063 Instance { get; } = new();
    }

    private sealed class ImportFactory0064 : INodeSetImportFactory
    {
        private ImportFactory0064()
        {
        }
        public NodeClass NodeClass => NodeClass.Method;

        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

        /// <summary>
        /// Numeric identifier 532, matched as a NodeId.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new(532u, "http://opcfoundation.org/UA/GDS/", 0u);

        public NodeState CreateEmptyState()
        {
            // New SetPositionMethodState per call, so repeated calls never return the same object.
            return new Opc.Ua.SetPositionMethodState(null);
        }

        /// <summary>
        /// Singleton instance.
        /// </summary>
        public static ImportFactory0064 Instance { get; } = new();
    }

    private sealed class ImportFactory0065 : INodeSetImportFactory
    {
        private ImportFactory0065()
        {
        }
        public NodeClass NodeClass => NodeClass.Method;

        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

        /// <summary>
        /// Numeric identifier 535 in the GDS namespace URI.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new(535u, "http://opcfoundation.org/UA/GDS/", 0u);

        public NodeState CreateEmptyState()
        {
            // OpenWithMasksMethodState created with a null parent.
            return new Opc.Ua.OpenWithMasksMethodState(null);
        }

        /// <summary>
        /// Singleton instance.
        /// </summary>
        public static ImportFactory0065 Instance { get; } = new();
    }

    private sealed class ImportFactory0066 : INodeSetImportFactory
    {
        private ImportFactory0066()
        {
        }
        public NodeClass NodeClass => NodeClass.Method;

        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

        /// <summary>
        /// Numeric identifier 538, matched as a NodeId.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new(538u, "http://opcfoundation.org/UA/GDS/", 0u);

        public NodeState CreateEmptyState()
        {
            // New CloseAndUpdateMethodState for each call.
            return new Opc.Ua.CloseAndUpdateMethodState(null);
        }

        /// <summary>
        /// Singleton instance.
        /// </summary>
        public static ImportFactory0066 Instance { get; } = new();
    }

    private sealed class ImportFactory0067 : INodeSetImportFactory
    {
        private ImportFactory0067()
        {
        }
        public NodeClass NodeClass => NodeClass.Method;

        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

        /// <summary>
        /// Numeric identifier 541 with server index 0.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new(541u, "http://opcfoundation.org/UA/GDS/", 0u);

        public NodeState CreateEmptyState()
        {
            // Each call creates a separate parentless AddCertificateMethodState.
            return new Opc.Ua.AddCertificateMethodState(null);
        }

        /// <summary>
        /// Singleton instance.
        /// </summary>
        public static ImportFactory0067 Instance { get; } = new();
    }

    private sealed class ImportFactory0068 : INodeSetImportFactory
    {
        private ImportFactory0068()
        {
        }
        public NodeClass NodeClass => NodeClass.Method;

        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

        /// <summary>
        /// Numeric identifier 543, matched as a NodeId.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new(543u, "http://opcfoundation.org/UA/GDS/", 0u);

        public NodeState CreateEmptyState()
        {
            // RemoveCertificateMethodState; this is the last fully qualified Opc.Ua method state
            // in the file.
            return new Opc.Ua.RemoveCertificateMethodState(null);
        }

        /// <summary>
        /// Singleton instance.
        /// </summary>
        public static ImportFactory0068 Instance { get; } = new();
    }

    private sealed class ImportFactory0069 : INodeSetImportFactory
    {
        private ImportFactory0069()
        {
        }
        public NodeClass NodeClass => NodeClass.Method;

        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

        /// <summary>
        /// Identifier 57 here and 85 in ImportFactory0075 both lead to FinishRequestMethodState, so
        /// two distinct ids create the same state class.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new(57u, "http://opcfoundation.org/UA/GDS/", 0u);

        public NodeState CreateEmptyState()
        {
            // Unqualified, so C# looks the name up first in the enclosing namespace Opc.Ua.Gds and
            // then in Opc.Ua.
            return new FinishRequestMethodState(null);
        }

        /// <summary>
        /// Singleton instance.
        /// </summary>
        public static ImportFactory0069 Instance { get; } = new();
    }

    private sealed class ImportFactory0070 : INodeSetImportFactory
    {
        private ImportFactory0070()
        {
        }
        public NodeClass NodeClass => NodeClass.Method;

        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

        /// <summary>
        /// Identifier 5 is matched as a NodeId. ImportFactory0086 builds the same
        /// RegisterApplicationMethodState for type definition id 1000027.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new(5u, "http://opcfoundation.org/UA/GDS/", 0u);

        public NodeState CreateEmptyState()
        {
            // New RegisterApplicationMethodState per call, created without a parent.
            return new RegisterApplicationMethodState(null);
        }

        /// <summary>
        /// Singleton instance.
        /// </summary>
        public static ImportFactory0070 Instance { get; } = new();
    }

    private sealed class ImportFactory0071 : INodeSetImportFactory
    {
        private ImportFactory0071()
        {
        }
        public NodeClass NodeClass => NodeClass.Method;

        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

        /// <summary>
        /// Identifier 64 here and 70 in ImportFactory0072 both create RefreshTokenMethodState.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new(64u, "http://opcfoundation.org/UA/GDS/", 0u);

        public NodeState CreateEmptyState()
        {
            // RefreshTokenMethodState is resolved by the same unqualified lookup described for
            // ImportFactory0069.
            return new RefreshTokenMethodState(null);
        }

        /// <summary>
        /// Singleton instance.
        /// </summary>
        public static ImportFactory0071 Instance { get; } = new();
    }

    private sealed class ImportFactory0072 : INodeSetImportFactory
    {
        private ImportFactory0072()
        {
        }
        public NodeClass NodeClass => NodeClass.Method;

        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

        /// <summary>
        /// Identifier 70 gives the same state class as identifier 64, but each call still yields
        /// its own object.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new(70u, "http://opcfoundation.org/UA/GDS/", 0u);

        public NodeState CreateEmptyState()
        {
            return new RefreshTokenMethodState(null);
        }

        /// <summary>
        /// Singleton instance.
        /// </summary>
        public static ImportFactory0072 Instance { get; } = new();
    }

    private sealed class ImportFactory0073 : INodeSetImportFactory
    {
        private ImportFactory0073()
        {
        }
        public NodeClass NodeClass => NodeClass.Method;

        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

        /// <summary>
        /// Numeric identifier 76, matched as a NodeId.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new(76u, "http://opcfoundation.org/UA/GDS/", 0u);

        public NodeState CreateEmptyState()
        {
            // New StartNewKeyPairRequestMethodState for each call, with a null parent.
            return new StartNewKeyPairRequestMethodState(null);
        }

        /// <summary>
        /// Singleton instance.
        /// </summary>
        public static ImportFactory0073 Instance { get; } = new();
    }

    private sealed class ImportFactory0074 : INodeSetImportFactory
    {
        private ImportFactory0074()
        {
        }
        public NodeClass NodeClass => NodeClass.Method;

        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

        /// <summary>
        /// Numeric identifier 79 in the GDS namespace URI.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new(79u, "http://opcfoundation.org/UA/GDS/", 0u);

        public NodeState CreateEmptyState()
        {
            // StartSigningRequestMethodState, created without a parent.
            return new StartSigningRequestMethodState(null);
        }

        /// <summary>
        /// Singleton instance.
        /// </summary>
        public static ImportFactory0074 Instance { get; } = new();
    }

    private sealed class ImportFactory0075 : INodeSetImportFactory
    {
        private ImportFactory0075()
        {
        }
        public NodeClass NodeClass => NodeClass.Method;

        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

        /// <summary>
        /// Identifier 85 shares its state class with identifier 57 in ImportFactory0069.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new(85u, "http://opcfoundation.org/UA/GDS/", 0u);

        public NodeState CreateEmptyState()
        {
            // A fresh FinishRequestMethodState, separate from any object that ImportFactory0069
            // returned.
            return new FinishRequestMethodState(null);
        }

        /// <summary>
        /// Singleton instance.
        /// </summary>
        public static ImportFactory0075 Instance { get; } = new();
    }

    private sealed class ImportFactory0076 : INodeSetImportFactory
    {
        private ImportFactory0076()
        {
        }
        public NodeClass NodeClass => NodeClass.Method;

        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

        /// <summary>
        /// Identifier 865 here and 868 in ImportFactory0077 both produce
        /// QueryApplicationsMethodState.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new(865u, "http://opcfoundation.org/UA/GDS/", 0u);

        public NodeState CreateEmptyState()
        {
            // New QueryApplicationsMethodState on every call.
            return new QueryApplicationsMethodState(null);
        }

        /// <summary>
        /// Singleton instance.
        /// </summary>
        public static ImportFactory0076 Instance { get; } = new();
    }

    private sealed class ImportFactory0077 : INodeSetImportFactory
    {
        private ImportFactory0077()
        {
        }
        public NodeClass NodeClass => NodeClass.Method;

        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

        /// <summary>
        /// Identifier 868 is a second NodeId mapped to QueryApplicationsMethodState.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new(868u, "http://opcfoundation.org/UA/GDS/", 0u);

        public NodeState CreateEmptyState()
        {
            return new QueryApplicationsMethodState(null);
        }

        /// <summary>
        /// Singleton instance.
        /// </summary>
        public static ImportFactory0077 Instance { get; } = new();
    }

    private sealed class ImportFactory0078 : INodeSetImportFactory
    {
        private ImportFactory0078()
        {
        }
        public NodeClass NodeClass => NodeClass.Method;

        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

        /// <summary>
        /// Numeric identifier 89, matched as a NodeId.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new(89u, "http://opcfoundation.org/UA/GDS/", 0u);

        public NodeState CreateEmptyState()
        {
            // GetCertificatesMethodState, created with no parent.
            return new GetCertificatesMethodState(null);
        }

        /// <summary>
        /// Singleton instance.
        /// </summary>
        public static ImportFactory0078 Instance { get; } = new();
    }

    private sealed class ImportFactory0079 : INodeSetImportFactory
    {
        private ImportFactory0079()
        {
        }
        public NodeClass NodeClass => NodeClass.Method;

        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

        /// <summary>
        /// Identifier 8 is matched as a NodeId. ImportFactory0088 reaches the same
        /// UnregisterApplicationMethodState through type definition id 1000032.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new(8u, "http://opcfoundation.org/UA/GDS/", 0u);

        public NodeState CreateEmptyState()
        {
            // New UnregisterApplicationMethodState for each call.
            return new UnregisterApplicationMethodState(null);
        }

        /// <summary>
        /// Singleton instance.
        /// </summary>
        public static ImportFactory0079 Instance { get; } = new();
    }

    private sealed class ImportFactory0080 : INodeSetImportFactory
    {
        private ImportFactory0080()
        {
        }
        public NodeClass NodeClass => NodeClass.Method;

        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

        /// <summary>
        /// Numeric identifier 95 in the GDS namespace URI.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new(95u, "http://opcfoundation.org/UA/GDS/", 0u);

        public NodeState CreateEmptyState()
        {
            // StartRequestTokenMethodState, created without a parent.
            return new StartRequestTokenMethodState(null);
        }

        /// <summary>
        /// Singleton instance.
        /// </summary>
        public static ImportFactory0080 Instance { get; } = new();
    }

    private sealed class ImportFactory0081 : INodeSetImportFactory
    {
        private ImportFactory0081()
        {
        }
        public NodeClass NodeClass => NodeClass.Method;

        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

        /// <summary>
        /// Identifier 969 here and 995 in ImportFactory0083 both create
        /// RequestAccessTokenMethodState.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new(969u, "http://opcfoundation.org/UA/GDS/", 0u);

        public NodeState CreateEmptyState()
        {
            // Each call returns its own RequestAccessTokenMethodState.
            return new RequestAccessTokenMethodState(null);
        }

        /// <summary>
        /// Singleton instance.
        /// </summary>
        public static ImportFactory0081 Instance { get; } = new();
    }

    private sealed class ImportFactory0082 : INodeSetImportFactory
    {
        private ImportFactory0082()
        {
        }
        public NodeClass NodeClass => NodeClass.Method;

        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

        /// <summary>
        /// Numeric identifier 98, matched as a NodeId.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new(98u, "http://opcfoundation.org/UA/GDS/", 0u);

        public NodeState CreateEmptyState()
        {
            // FinishRequestTokenMethodState, a different class from the FinishRequestMethodState
            // of ImportFactory0069 and ImportFactory0075.
            return new FinishRequestTokenMethodState(null);
        }

        /// <summary>
        /// Singleton instance.
        /// </summary>
        public static ImportFactory0082 Instance { get; } = new();
    }

    private sealed class ImportFactory0083 : INodeSetImportFactory
    {
        private ImportFactory0083()
        {
        }
        public NodeClass NodeClass => NodeClass.Method;

        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.NodeId;

        /// <summary>
        /// Identifier 995 is the second NodeId mapped to RequestAccessTokenMethodState.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new(995u, "http://opcfoundation.org/UA/GDS/", 0u);

        public NodeState CreateEmptyState()
        {
            return new RequestAccessTokenMethodState(null);
        }

        /// <summary>
        /// Singleton instance.
        /// </summary>
        public static ImportFactory0083 Instance { get; } = new();
    }

    private sealed class ImportFactory0084 : INodeSetImportFactory
    {
        private ImportFactory0084()
        {
        }
        /// <summary>
        /// DataType rather than Method; ImportFactory0084 is the only such factory in this file.
        /// </summary>
        public NodeClass NodeClass => NodeClass.DataType;

        /// <summary>
        /// From this factory through ImportFactory0090, DiscriminatorId is matched as a
        /// TypeDefinitionId instead of a NodeId.
        /// </summary>
        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.TypeDefinitionId;

        /// <summary>
        /// Numeric identifier 1 with the GDS namespace URI and server index 0.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new(1u, "http://opcfoundation.org/UA/GDS/", 0u);

        public NodeState CreateEmptyState()
        {
            // DataTypeState is built with its parameterless constructor, so unlike the method
            // states there is no parent argument to pass.
            return new Opc.Ua.DataTypeState();
        }

        /// <summary>
        /// Singleton instance.
        /// </summary>
        public static ImportFactory0084 Instance { get; } = new();
    }

    private sealed class ImportFactory0085 : INodeSetImportFactory
    {
        private ImportFactory0085()
        {
        }
        /// <summary>
        /// Method class, while the discriminator kind is TypeDefinitionId.
        /// </summary>
        public NodeClass NodeClass => NodeClass.Method;

        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.TypeDefinitionId;

        /// <summary>
        /// Identifier 1000024, matched as a TypeDefinitionId. It fits well within the 32-bit
        /// unsigned range of a numeric identifier.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new(1000024u, "http://opcfoundation.org/UA/GDS/", 0u);

        public NodeState CreateEmptyState()
        {
            // New FindApplicationsMethodState per call, created with a null parent.
            return new FindApplicationsMethodState(null);
        }

        /// <summary>
        /// Singleton instance.
        /// </summary>
        public static ImportFactory0085 Instance { get; } = new();
    }

    private sealed class ImportFactory0086 : INodeSetImportFactory
    {
        private ImportFactory0086()
        {
        }
        public NodeClass NodeClass => NodeClass.Method;

        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.TypeDefinitionId;

        /// <summary>
        /// Identifier 1000027 as a type definition leads to the same RegisterApplicationMethodState
        /// that ImportFactory0070 creates for NodeId 5.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new(1000027u, "http://opcfoundation.org/UA/GDS/", 0u);

        public NodeState CreateEmptyState()
        {
            // A fresh object is made each time, so it is never shared with anything
            // ImportFactory0070 returns.
            return new RegisterApplicationMethodState(null);
        }

        /// <summary>
        /// Singleton instance.
        /// </summary>
        public static ImportFactory0086 Instance { get; } = new();
    }

    private sealed class ImportFactory0087 : INodeSetImportFactory
    {
        private ImportFactory0087()
        {
        }
        public NodeClass NodeClass => NodeClass.Method;

        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.TypeDefinitionId;

        /// <summary>
        /// Identifier 1000030, matched as a TypeDefinitionId.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new(1000030u, "http://opcfoundation.org/UA/GDS/", 0u);

        public NodeState CreateEmptyState()
        {
            // UpdateApplicationMethodState, created without a parent.
            return new UpdateApplicationMethodState(null);
        }

        /// <summary>
        /// Singleton instance.
        /// </summary>
        public static ImportFactory0087 Instance { get; } = new();
    }

    private sealed class ImportFactory0088 : INodeSetImportFactory
    {
        private ImportFactory0088()
        {
        }
        public NodeClass NodeClass => NodeClass.Method;

        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.TypeDefinitionId;

        /// <summary>
        /// Identifier 1000032 as a type definition pairs with NodeId 8 in ImportFactory0079 for
        /// UnregisterApplicationMethodState.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new(1000032u, "http://opcfoundation.org/UA/GDS/", 0u);

        public NodeState CreateEmptyState()
        {
            // New UnregisterApplicationMethodState for each call.
            return new UnregisterApplicationMethodState(null);

        }

        /// <summary>
        /// Same singleton rule as the other factories: the private constructor makes this the only
        /// instance, created once when the type is initialized.
        /// </summary>
        public static ImportFactory0088 Instance { get; } = new();
    }

    private sealed class ImportFactory0089 : INodeSetImportFactory
    {
        private ImportFactory0089()
        {
        }
        public NodeClass NodeClass => NodeClass.Method;

        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.TypeDefinitionId;

        /// <summary>
        /// Identifier 1000034, matched as a TypeDefinitionId.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new(1000034u, "http://opcfoundation.org/UA/GDS/", 0u);

        public NodeState CreateEmptyState()
        {
            // GetApplicationMethodState, created with a null parent.
            return new GetApplicationMethodState(null);

        }

        /// <summary>
        /// Single shared factory object, like Instance on the other factories.
        /// </summary>
        public static ImportFactory0089 Instance { get; } = new();
    }

    private sealed partial class ImportFactory0090 : INodeSetImportFactory
    {
        /// <summary>
        /// Private, so this class cannot be created from outside.
        /// </summary>
        private ImportFactory0090()
        {
        }
        /// <summary>
        /// Method class, as with the other TypeDefinitionId factories except ImportFactory0084.
        /// </summary>
        public NodeClass NodeClass => NodeClass.Method;

        /// <summary>
        /// TypeDefinitionId kind, as for every factory from ImportFactory0084 on.
        /// </summary>
        public NodeSetImportDiscriminator Discriminator => NodeSetImportDiscriminator.TypeDefinitionId;

        /// <summary>
        /// Identifier 1000037 in the GDS namespace URI on server index 0, rebuilt on each read.
        /// </summary>
        public ExpandedNodeId DiscriminatorId => new(1000037u, "http://opcfoundation.org/UA/GDS/", 0u);

    }
}
