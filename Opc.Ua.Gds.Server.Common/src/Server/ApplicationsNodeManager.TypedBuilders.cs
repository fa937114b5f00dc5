/*
 * Wraps an inner fluent node-manager builder. Every INodeManagerBuilder member is forwarded to
 * that inner builder unchanged. The class adds typed properties, and each one addresses one fixed
 * node by a numeric identifier in the GDS namespace and wraps the inner builder's typed node
 * builder in a dedicated builder class. The only state is the inner reference, so calls can come
 * in any order once construction has succeeded. Each property looks up the namespace index again
 * on every read, and that lookup can add the namespace URI to the context's table when it is not
 * yet present.
 */
namespace Opc.Ua.Gds.Server
{
    #region ApplicationsNodeManagerTypedBuilder Class

    /// <summary>
    /// A typed builder wrapper for ApplicationsNodeManager.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
    internal sealed class ApplicationsNodeManagerTypedBuilder : IApplicationsNodeManagerBuilder, global::Opc.Ua.Server.Fluent.INodeManagerBuilder
    {
        /// <summary>
        /// The single piece of state. Every forwarded member and every typed property reads through
        /// it. It is set once in the constructor and can never be null afterwards.
        /// </summary>
        private readonly global::Opc.Ua.Server.Fluent.INodeManagerBuilder __inner;

        internal ApplicationsNodeManagerTypedBuilder(global::Opc.Ua.Server.Fluent.INodeManagerBuilder inner)
        {
            // A null inner builder fails here with ArgumentNullException, so no forwarding member
            // below needs its own null check.
            __inner = inner ?? throw new global::System.ArgumentNullException(nameof(inner));
        }

        /// <inheritdoc/>
        public global::Opc.Ua.ISystemContext Context => __inner.Context;

        /// <inheritdoc/>
        public global::Opc.Ua.Server.IAsyncNodeManager NodeManager => __inner.NodeManager;

        /// <inheritdoc/>
        public global::Opc.Ua.Server.Fluent.IFluentDispatcher Dispatcher => __inner.Dispatcher;

        /// <inheritdoc/>
        public ushort DefaultNamespaceIndex => __inner.DefaultNamespaceIndex;

        /// <inheritdoc/>
        public void Import(global::Opc.Ua.Export.UANodeSet nodeSet, global::Opc.Ua.Server.Nodes.INodeSetImportFactoryProvider factoryProvider = null)
        {
            // The arguments go through untouched. A null factoryProvider reaches the inner Import
            // as null, and the inner builder decides what that means.
            __inner.Import(nodeSet, factoryProvider);
        }

        /// <inheritdoc/>
        public global::Opc.Ua.Server.Fluent.INodeBuilder Node(string browsePath)
        {
            // The inner builder's result is returned as is, not wrapped. Chained calls on it
            // therefore continue on the inner builder's own types rather than on this typed
            // wrapper.
            return (__inner.Node(browsePath));
        }

        /// <inheritdoc/>
        public global::Opc.Ua.Server.Fluent.INodeBuilder<TState> Node<TState>(string browsePath) where TState : global::Opc.Ua.NodeState
        {
            // This is the same pass-through as the untyped overload. The NodeState constraint on
            // TState is repeated because the interface requires it, and the inner call enforces
            // the same bound.
            return (__inner.Node<TState>(browsePath));
        }

        /// <inheritdoc/>
        public global::Opc.Ua.Server.Fluent.INodeBuilder Node(global::Opc.Ua.NodeId nodeId)
        {
            // This overload addresses the node by NodeId instead of a browse path. The lookup
            // itself is the inner builder's concern.
            return (__inner.Node(nodeId));
        }

        /// <inheritdoc/>
        public global::Opc.Ua.Server.Fluent.INodeBuilder<TState> Node<TState>(global::Opc.Ua.NodeId nodeId) where TState : global::Opc.Ua.NodeState
        {
            return (__inner.Node<TState>(nodeId));
        }

        /// <inheritdoc/>
        public global::Opc.Ua.Server.Fluent.INodeBuilder NodeFromTypeId(global::Opc.Ua.NodeId typeDefinitionId)
        {
            // The one-argument NodeFromTypeId overloads pass no browse name. The two-argument
            // forms forward the caller's QualifiedName as given.
            return (__inner.NodeFromTypeId(typeDefinitionId));
        }

        /// <inheritdoc/>
        public global::Opc.Ua.Server.Fluent.INodeBuilder NodeFromTypeId(global::Opc.Ua.NodeId typeDefinitionId, global::Opc.Ua.QualifiedName browseName)
        {
            return (__inner.NodeFromTypeId(typeDefinitionId, browseName));
        }

        /// <inheritdoc/>
        public global::Opc.Ua.Server.Fluent.INodeBuilder<TState> NodeFromTypeId<TState>(global::Opc.Ua.NodeId typeDefinitionId) where TState : global::Opc.Ua.NodeState
        {
            return (__inner.NodeFromTypeId<TState>(typeDefinitionId));
        }

        /// <inheritdoc/>
        public global::Opc.Ua.Server.Fluent.INodeBuilder<TState> NodeFromTypeId<TState>(global::Opc.Ua.NodeId typeDefinitionId, global::Opc.Ua.QualifiedName browseName) where TState : global::Opc.Ua.NodeState
        {
            return (__inner.NodeFromTypeId<TState>(typeDefinitionId, browseName));
        }

        /// <inheritdoc/>
        public global::Opc.Ua.Server.Fluent.IVariableBuilder<TValue> Variable<TValue>(string browsePath)
        {
            // Variable builders are forwarded unchanged. TValue is not constrained here, and the
            // inner builder receives exactly the caller's type argument.
            return (__inner.Variable<TValue>(browsePath));
        }

        /// <inheritdoc/>
        public global::Opc.Ua.Server.Fluent.IVariableBuilder<TValue> Variable<TValue>(global::Opc.Ua.NodeId nodeId)
        {
            return (__inner.Variable<TValue>(nodeId));
        }

        /// <inheritdoc/>
        public global::Opc.Ua.Server.Fluent.IVariableBuilder<TValue> VariableFromTypeId<TValue>(global::Opc.Ua.NodeId typeDefinitionId)
        {
            return (__inner.VariableFromTypeId<TValue>(typeDefinitionId));
        }

        /// <inheritdoc/>
        public global::Opc.Ua.Server.Fluent.IVariableBuilder<TValue> VariableFromTypeId<TValue>(global::Opc.Ua.NodeId typeDefinitionId, global::Opc.Ua.QualifiedName browseName)
        {
            return (__inner.VariableFromTypeId<TValue>(typeDefinitionId, browseName));
        }

        /// <inheritdoc/>
        public global::Opc.Ua.Server.Fluent.IVariableBuilder<TValue> VariableFromDataTypeId<TValue>(global::Opc.Ua.NodeId dataTypeId)
        {
            // Building from a data type id forwards the id alone. The browse-name overload below
            // passes the QualifiedName along with it.
            return (__inner.VariableFromDataTypeId<TValue>(dataTypeId));
        }

        /// <inheritdoc/>
        public global::Opc.Ua.Server.Fluent.IVariableBuilder<TValue> VariableFromDataTypeId<TValue>(global::Opc.Ua.NodeId dataTypeId, global::Opc.Ua.QualifiedName browseName)
        {
            return (__inner.VariableFromDataTypeId<TValue>(dataTypeId, browseName));
        }

        /// <inheritdoc/>
        public global::Opc.Ua.Server.Fluent.INodeBuilder<TState> Add<TState>(TState node, global::Opc.Ua.NodeId parentId = default(global::Opc.Ua.NodeId)) where TState : global::Opc.Ua.NodeState
        {
            // When no parent is given, the default NodeId is passed through. How a default parent
            // is resolved is left to the inner builder.
            return (__inner.Add<TState>(node, parentId));
        }

        /// <inheritdoc/>
        public global::Opc.Ua.Server.Fluent.INodeBuilder<TState> Add<TState>(global::System.Func<global::Opc.Ua.NodeState, TState> factory, global::Opc.Ua.NodeId parentId = default(global::Opc.Ua.NodeId)) where TState : global::Opc.Ua.NodeState
        {
            // The factory delegate is handed to the inner builder uncalled. When and with which
            // parent NodeState it runs is decided there.
            return (__inner.Add<TState>(factory, parentId));
        }

        /// <inheritdoc/>
        public global::Opc.Ua.Server.Fluent.INodeBuilder<TState> AddRoot<TState>(TState node) where TState : global::Opc.Ua.NodeState
        {
            // AddRoot takes no parent argument. It is forwarded directly.
            return (__inner.AddRoot<TState>(node));
        }

        /// <inheritdoc/>
        public bool TryGetNode(global::Opc.Ua.NodeId nodeId, out global::Opc.Ua.NodeState node)
        {
            // The out parameter is assigned by the inner call, and its bool result is returned
            // unchanged.
            return (__inner.TryGetNode(nodeId, out node));
        }

        /// <inheritdoc/>
        public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.FolderState> AddFolder(string browseName, global::Opc.Ua.NodeId parentId = default(global::Opc.Ua.NodeId))
        {
            // The string and QualifiedName overloads of AddFolder, AddObject, AddVariable and
            // AddMethod each forward to the matching inner overload. No conversion between the two
            // name forms happens in this class.
            return (__inner.AddFolder(browseName, parentId));
        }

        /// <inheritdoc/>
        public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.FolderState> AddFolder(global::Opc.Ua.QualifiedName browseName, global::Opc.Ua.NodeId parentId = default(global::Opc.Ua.NodeId))
        {
            return (__inner.AddFolder(browseName, parentId));
        }

        /// <inheritdoc/>
        public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.BaseObjectState> AddObject(string browseName, global::Opc.Ua.NodeId parentId = default(global::Opc.Ua.NodeId), global::Opc.Ua.NodeId typeDefinitionId = default(global::Opc.Ua.NodeId))
        {
            // Both optional NodeIds are forwarded, including when they are left at default. This
            // wrapper supplies no type definition of its own.
            return (__inner.AddObject(browseName, parentId, typeDefinitionId));
        }

        /// <inheritdoc/>
        public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.BaseObjectState> AddObject(global::Opc.Ua.QualifiedName browseName, global::Opc.Ua.NodeId parentId = default(global::Opc.Ua.NodeId), global::Opc.Ua.NodeId typeDefinitionId = default(global::Opc.Ua.NodeId))
        {
            return (__inner.AddObject(browseName, parentId, typeDefinitionId));
        }

        /// <inheritdoc/>
        public global::Opc.Ua.Server.Fluent.IVariableBuilder<TValue> AddVariable<TValue>(string browseName, global::Opc.Ua.NodeId parentId = default(global::Opc.Ua.NodeId))
        {
            return (__inner.AddVariable<TValue>(browseName, parentId));
        }

        /// <inheritdoc/>
        public global::Opc.Ua.Server.Fluent.IVariableBuilder<TValue> AddVariable<TValue>(global::Opc.Ua.QualifiedName browseName, global::Opc.Ua.NodeId parentId = default(global::Opc.Ua.NodeId))
        {
            return (__inner.AddVariable<TValue>(browseName, parentId));
        }

        /// <inheritdoc/>
        public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> AddMethod(string browseName, global::Opc.Ua.NodeId parentId = default(global::Opc.Ua.NodeId))
        {
            return (__inner.AddMethod(browseName, parentId));
        }

        /// <inheritdoc/>
        public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> AddMethod(global::Opc.Ua.QualifiedName browseName, global::Opc.Ua.NodeId parentId = default(global::Opc.Ua.NodeId))
        {
            return (__inner.AddMethod(browseName, parentId));
        }

        /// <summary>
        /// Gets the AuthorizationServicesBuilder for direct access to this node.
        /// </summary>
        public AuthorizationServicesBuilder AuthorizationServices
        {
            // Each read repeats the namespace lookup and creates a new
            // AuthorizationServicesBuilder. Two reads therefore return distinct wrapper objects.
            get
            {
                // Resolve namespace index for http://eldedor.org/UA/GDS/
                var nsIdx = __inner.Context.NamespaceUris.GetIndexOrAppend("http://eldedor.org/UA/GDS/");
                // The node id pairs the fixed numeric identifier with the index just resolved. For
                // example, if the URI already sits at index 2, the id is numeric 959 in namespace
                // 2. If the URI is absent, GetIndexOrAppend adds it to the table and its new index
                // is used.
                var nodeId = new global::Opc.Ua.NodeId(959u, nsIdx);
                // The typed Node call asks the inner builder for a builder over
                // AuthorizationServicesFolderState at that id. Any check that a node exists there,
                // or has that type, happens in the inner builder.
                var innerBuilder = __inner.Node<global::Opc.Ua.Gds.AuthorizationServicesFolderState>(nodeId);
                return new AuthorizationServicesBuilder(innerBuilder);
            }
        }

        /// <summary>
        /// Gets the DirectoryBuilder for direct access to this node.
        /// </summary>
        public DirectoryBuilder Directory
        {
            // This getter follows the same lookup-then-wrap steps as AuthorizationServices, but
            // the target is typed as CertificateDirectoryState.
            get
            {
                // Resolve namespace index for http://eldedor.org/UA/GDS/
                var nsIdx = __inner.Context.NamespaceUris.GetIndexOrAppend("http://eldedor.org/UA/GDS/");
                // Unlike the other properties, the identifier comes from the named constant
                // Opc.Ua.Gds.Objects.Directory rather than an inline number. The namespace index
                // still comes from the lookup on the line above.
                var nodeId = new global::Opc.Ua.NodeId(global::Opc.Ua.Gds.Objects.Directory, nsIdx);
                var innerBuilder = __inner.Node<global::Opc.Ua.Gds.CertificateDirectoryState>(nodeId);
                // The DirectoryBuilder constructor receives the typed inner builder, so it works
                // with CertificateDirectoryState through the generic node builder.
                return new DirectoryBuilder(innerBuilder);
            }
        }

        /// <summary>
        /// Gets the KeyCredentialManagementBuilder for direct access to this node.
        /// </summary>
        public KeyCredentialManagementBuilder KeyCredentialManagement
        {
            // This getter repeats the namespace resolution and targets numeric identifier 1008 in
            // the GDS namespace.
            get
            {
                // Resolve namespace index for http://eldedor.org/UA/GDS/
                var nsIdx = __inner.Context.NamespaceUris.GetIndexOrAppend("http://eldedor.org/UA/GDS/");
                var nodeId = new global::Opc.Ua.NodeId(1008u, nsIdx);
                // The state type requested here is KeyCredentialManagementFolderState. It must
                // match the TState expected by the KeyCredentialManagementBuilder constructor on
                // the next line.
                var innerBuilder = __inner.Node<global::Opc.Ua.Gds.KeyCredentialManagementFolderState>(nodeId);
                return new KeyCredentialManagementBuilder(innerBuilder);
            }
        }

        /// <summary>
        /// Gets the OPCUAGDSNamespaceMetadataBuilder for direct access to this node.
        /// </summary>
        public OPCUAGDSNamespaceMetadataBuilder OPCUAGDSNamespaceMetadata
        {
            // This getter uses the same resolution path for numeric identifier 721, requested as a
            // NamespaceMetadataState.
            get
            {
                // Resolve namespace index for http://eldedor.org/UA/GDS/
                var nsIdx = __inner.Context.NamespaceUris.GetIndexOrAppend("http://eldedor.org/UA/GDS/");
                var nodeId = new global::Opc.Ua.NodeId(721u, nsIdx);
                var innerBuilder = __inner.Node<global::Opc.Ua.NamespaceMetadataState>(nodeId);
                // A fresh OPCUAGDSNamespaceMetadataBuilder is created on every read, as with the
                // other properties.
                return new OPCUAGDSNamespaceMetadataBuilder(innerBuilder);
            }
        }

        /// <summary>
        /// Gets the WellKnownRole_AuthorizationServiceAdminBuilder for direct access to this node.
        /// </summary>
        public WellKnownRole_AuthorizationServiceAdminBuilder WellKnownRole_AuthorizationServiceAdmin
        {
            // The remaining properties request RoleState builders and differ only in their numeric
            // identifier and wrapper class.
            get
            {
                // Resolve namespace index for http://eldedor.org/UA/GDS/
                var nsIdx = __inner.Context.NamespaceUris.GetIndexOrAppend("http://eldedor.org/UA/GDS/");
                // Identifier 1737 in the resolved namespace selects the node wrapped by
                // WellKnownRole_AuthorizationServiceAdminBuilder.
                var nodeId = new global::Opc.Ua.NodeId(1737u, nsIdx);
                var innerBuilder = __inner.Node<global::Opc.Ua.RoleState>(nodeId);
                return new WellKnownRole_AuthorizationServiceAdminBuilder(innerBuilder);
            }
        }

        /// <summary>
        /// Gets the WellKnownRole_CertificateAuthorityAdminBuilder for direct access to this node.
        /// </summary>
        public WellKnownRole_CertificateAuthorityAdminBuilder WellKnownRole_CertificateAuthorityAdmin
        {
            get
            {
                // Resolve namespace index for http://eldedor.org/UA/GDS/
                var nsIdx = __inner.Context.NamespaceUris.GetIndexOrAppend("http://eldedor.org/UA/GDS/");
                // Identifier 1680 is combined with the freshly resolved index. The getter repeats
                // the lookup rather than caching it, so it always uses the context's current
                // namespace table.
                var nodeId = new global::Opc.Ua.NodeId(1680u, nsIdx);
                var innerBuilder = __inner.Node<global::Opc.Ua.RoleState>(nodeId);
                return new WellKnownRole_CertificateAuthorityAdminBuilder(innerBuilder);
            }
        }

        /// <summary>
        /// Gets the WellKnownRole_DiscoveryAdminBuilder for direct access to this node.
        /// </summary>
        public WellKnownRole_DiscoveryAdminBuilder WellKnownRole_DiscoveryAdmin
        {
            get
            {
                // Resolve namespace index for http://eldedor.org/UA/GDS/
                var nsIdx = __inner.Context.NamespaceUris.GetIndexOrAppend("http://eldedor.org/UA/GDS/");
                // Identifier 1661 follows the same pattern, and the typed RoleState builder is
                // wrapped in WellKnownRole_DiscoveryAdminBuilder.
                var nodeId = new global::Opc.Ua.NodeId(1661u, nsIdx);
                var innerBuilder = __inner.Node<global::Opc.Ua.RoleState>(nodeId);
                return new WellKnownRole_DiscoveryAdminBuilder(innerBuilder);
            }
        }

        /// <summary>
        /// Gets the WellKnownRole_KeyCredentialAdminBuilder for direct access to this node.
        /// </summary>
        public WellKnownRole_KeyCredentialAdminBuilder WellKnownRole_KeyCredentialAdmin
        {
            get
            {
                // Resolve namespace index for http://eldedor.org/UA/GDS/
                var nsIdx = __inner.Context.NamespaceUris.GetIndexOrAppend("http://eldedor.org/UA/GDS/");
                // Identifier 1718 selects the node for WellKnownRole_KeyCredentialAdminBuilder,
                // again typed as RoleState.
                var nodeId = new global::Opc.Ua.NodeId(1718u, nsIdx);
                var innerBuilder = __inner.Node<global::Opc.Ua.RoleState>(nodeId);
                return new WellKnownRole_KeyCredentialAdminBuilder(innerBuilder);
            }
        }

        /// <summary>
        /// Gets the WellKnownRole_RegistrationAuthorityAdminBuilder for direct access to this node.
        /// </summary>
        public WellKnownRole_RegistrationAuthorityAdminBuilder WellKnownRole_RegistrationAuthorityAdmin
        {
            get
            {
                // Resolve namespace index for http://eldedor.org/UA/GDS/
                var nsIdx = __inner.Context.NamespaceUris.GetIndexOrAppend("http://eldedor.org/UA/GDS/");
                // Identifier 1699 selects the last role node. As with the others, the result
                // depends only on this constant and the index resolved just above.
                var nodeId = new global::Opc.Ua.NodeId(1699u, nsIdx);
                var innerBuilder = __inner.Node<global::Opc.Ua.RoleState>(nodeId);
                return new WellKnownRole_RegistrationAuthorityAdminBuilder(innerBuilder);
            }
        }
    }

    #endregion
}
