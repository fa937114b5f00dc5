using System;
using System.Collections.Generic;
using System.Linq;
using Opc.Ua.Export;
using Opc.Ua.Server.Nodes;

namespace Opc.Ua.Server.Fluent
{
    /// <summary>
    /// Configures the address space of a node manager: finds its nodes by browse path, id, type
    /// or data type, adds nodes and imports node sets into it. It is also the dispatcher of the
    /// callbacks its node builders install.
    /// </summary>
    public sealed class NodeManagerBuilder : INodeManagerBuilder, IFluentDispatcher
    {
        private readonly AsyncCustomNodeManager m_nodeManager;

        /// <summary>Creates the builder of the node manager.</summary>
        public NodeManagerBuilder(AsyncCustomNodeManager nodeManager)
        {
            m_nodeManager = nodeManager ?? throw new ArgumentNullException(nameof(nodeManager));
        }

        /// <inheritdoc/>
        public ISystemContext Context => m_nodeManager.SystemContext;

        /// <inheritdoc/>
        public IAsyncNodeManager NodeManager => m_nodeManager;

        /// <inheritdoc/>
        public IFluentDispatcher Dispatcher => this;

        /// <inheritdoc/>
        public ushort DefaultNamespaceIndex => m_nodeManager.NamespaceIndex;

        /// <inheritdoc/>
        public void Import(UANodeSet nodeSet, INodeSetImportFactoryProvider? factoryProvider = null)
        {
            ArgumentNullException.ThrowIfNull(nodeSet);
            foreach (NodeState node in new NodeSetImporter(Context, nodeSet, factoryProvider).Import())
            {
                Add(node, NodeId.Null);
            }
        }

        /// <inheritdoc/>
        public INodeBuilder Node(string browsePath) => Node<NodeState>(browsePath);

        /// <inheritdoc/>
        public INodeBuilder<TState> Node<TState>(string browsePath) where TState : NodeState
            => new NodeBuilder<TState>(this, As<TState>(ResolvePath(browsePath), browsePath));

        /// <inheritdoc/>
        public INodeBuilder Node(NodeId nodeId) => Node<NodeState>(nodeId);

        /// <inheritdoc/>
        public INodeBuilder<TState> Node<TState>(NodeId nodeId) where TState : NodeState
            => new NodeBuilder<TState>(this, As<TState>(Require(nodeId), nodeId));

        /// <inheritdoc/>
        public INodeBuilder NodeFromTypeId(NodeId typeDefinitionId) => NodeFromTypeId<NodeState>(typeDefinitionId);

        /// <inheritdoc/>
        public INodeBuilder NodeFromTypeId(NodeId typeDefinitionId, QualifiedName browseName) => NodeFromTypeId<NodeState>(typeDefinitionId, browseName);

        /// <inheritdoc/>
        public INodeBuilder<TState> NodeFromTypeId<TState>(NodeId typeDefinitionId) where TState : NodeState
            => new NodeBuilder<TState>(this, As<TState>(Single(node => node is BaseInstanceState instance && instance.TypeDefinitionId == typeDefinitionId, typeDefinitionId), typeDefinitionId));

        /// <inheritdoc/>
        public INodeBuilder<TState> NodeFromTypeId<TState>(NodeId typeDefinitionId, QualifiedName browseName) where TState : NodeState
            => new NodeBuilder<TState>(this, As<TState>(Single(node => node is BaseInstanceState instance && instance.TypeDefinitionId == typeDefinitionId && node.BrowseName == browseName, typeDefinitionId), typeDefinitionId));

        /// <inheritdoc/>
        public IVariableBuilder<TValue> Variable<TValue>(string browsePath)
            => new VariableBuilder<TValue>(this, As<BaseVariableState>(ResolvePath(browsePath), browsePath));

        /// <inheritdoc/>
        public IVariableBuilder<TValue> Variable<TValue>(NodeId nodeId)
            => new VariableBuilder<TValue>(this, As<BaseVariableState>(Require(nodeId), nodeId));

        /// <inheritdoc/>
        public IVariableBuilder<TValue> VariableFromTypeId<TValue>(NodeId typeDefinitionId)
            => new VariableBuilder<TValue>(this, As<BaseVariableState>(Single(node => node is BaseVariableState variable && variable.TypeDefinitionId == typeDefinitionId, typeDefinitionId), typeDefinitionId));

        /// <inheritdoc/>
        public IVariableBuilder<TValue> VariableFromTypeId<TValue>(NodeId typeDefinitionId, QualifiedName browseName)
            => new VariableBuilder<TValue>(this, As<BaseVariableState>(Single(node => node is BaseVariableState variable && variable.TypeDefinitionId == typeDefinitionId && node.BrowseName == browseName, typeDefinitionId), typeDefinitionId));

        /// <inheritdoc/>
        public IVariableBuilder<TValue> VariableFromDataTypeId<TValue>(NodeId dataTypeId)
            => new VariableBuilder<TValue>(this, As<BaseVariableState>(Single(node => node is BaseVariableState variable && variable.DataType == dataTypeId, dataTypeId), dataTypeId));

        /// <inheritdoc/>
        public IVariableBuilder<TValue> VariableFromDataTypeId<TValue>(NodeId dataTypeId, QualifiedName browseName)
            => new VariableBuilder<TValue>(this, As<BaseVariableState>(Single(node => node is BaseVariableState variable && variable.DataType == dataTypeId && node.BrowseName == browseName, dataTypeId), dataTypeId));

        /// <inheritdoc/>
        public INodeBuilder<TState> Add<TState>(TState node, NodeId parentId = default) where TState : NodeState
        {
            ArgumentNullException.ThrowIfNull(node);
            m_nodeManager.AddNodeAsync(Context, parentId, node).AsTask().GetAwaiter().GetResult();
            return new NodeBuilder<TState>(this, node);
        }

        /// <inheritdoc/>
        public INodeBuilder<TState> Add<TState>(Func<NodeState, TState> factory, NodeId parentId = default) where TState : NodeState
        {
            ArgumentNullException.ThrowIfNull(factory);
            NodeState? parent = parentId.IsNull ? null : Require(parentId);
            return Add(factory(parent!), parentId);
        }

        /// <inheritdoc/>
        public INodeBuilder<TState> AddRoot<TState>(TState node) where TState : NodeState
        {
            ArgumentNullException.ThrowIfNull(node);
            // A root instance without a parent hangs below the Objects folder.
            if (node is BaseInstanceState && !node.ReferenceExists(ReferenceTypeIds.Organizes, true, ObjectIds.ObjectsFolder))
            {
                node.AddReference(ReferenceTypeIds.Organizes, true, ObjectIds.ObjectsFolder);
            }
            return Add(node, NodeId.Null);
        }

        /// <inheritdoc/>
        public bool TryGetNode(NodeId nodeId, out NodeState node)
        {
            node = m_nodeManager.Find(nodeId)!;
            return node != null;
        }

        /// <inheritdoc/>
        public INodeBuilder<FolderState> AddFolder(string browseName, NodeId parentId = default)
            => AddFolder(new QualifiedName(browseName, DefaultNamespaceIndex), parentId);

        /// <inheritdoc/>
        public INodeBuilder<FolderState> AddFolder(QualifiedName browseName, NodeId parentId = default)
            => AddInstance(new FolderState(null) { TypeDefinitionId = ObjectTypeIds.FolderType }, browseName, parentId, ReferenceTypeIds.Organizes);

        /// <inheritdoc/>
        public INodeBuilder<BaseObjectState> AddObject(string browseName, NodeId parentId = default, NodeId typeDefinitionId = default)
            => AddObject(new QualifiedName(browseName, DefaultNamespaceIndex), parentId, typeDefinitionId);

        /// <inheritdoc/>
        public INodeBuilder<BaseObjectState> AddObject(QualifiedName browseName, NodeId parentId = default, NodeId typeDefinitionId = default)
            => AddInstance(
                new BaseObjectState(null) { TypeDefinitionId = typeDefinitionId.IsNull ? ObjectTypeIds.BaseObjectType : typeDefinitionId },
                browseName,
                parentId,
                parentId.IsNull ? ReferenceTypeIds.Organizes : ReferenceTypeIds.HasComponent);

        /// <inheritdoc/>
        public IVariableBuilder<TValue> AddVariable<TValue>(string browseName, NodeId parentId = default)
            => AddVariable<TValue>(new QualifiedName(browseName, DefaultNamespaceIndex), parentId);

        /// <inheritdoc/>
        public IVariableBuilder<TValue> AddVariable<TValue>(QualifiedName browseName, NodeId parentId = default)
        {
            BuiltInType builtInType = TypeInfo.GetBuiltInType(typeof(TValue));
            var variable = new BaseDataVariableState(null)
            {
                TypeDefinitionId = VariableTypeIds.BaseDataVariableType,
                DataType = builtInType == BuiltInType.Null ? DataTypeIds.BaseDataType : new NodeId((uint)builtInType),
                ValueRank = ValueRanks.Scalar,
                AccessLevel = AccessLevels.CurrentReadOrWrite,
                UserAccessLevel = AccessLevels.CurrentReadOrWrite
            };
            AddInstance(variable, browseName, parentId, parentId.IsNull ? ReferenceTypeIds.Organizes : ReferenceTypeIds.HasComponent);
            return new VariableBuilder<TValue>(this, variable);
        }

        /// <inheritdoc/>
        public INodeBuilder<MethodState> AddMethod(string browseName, NodeId parentId = default)
            => AddMethod(new QualifiedName(browseName, DefaultNamespaceIndex), parentId);

        /// <inheritdoc/>
        public INodeBuilder<MethodState> AddMethod(QualifiedName browseName, NodeId parentId = default)
            => AddInstance(new MethodState(null) { Executable = true, UserExecutable = true }, browseName, parentId, ReferenceTypeIds.HasComponent);

        private INodeBuilder<TState> AddInstance<TState>(TState node, QualifiedName browseName, NodeId parentId, NodeId referenceTypeId)
            where TState : BaseInstanceState
        {
            node.BrowseName = browseName;
            node.DisplayName = new LocalizedText(browseName.Name);
            node.ReferenceTypeId = referenceTypeId;
            return parentId.IsNull ? AddRoot(node) : Add(node, parentId);
        }

        /// <summary>
        /// Follows a path of browse names ("Name" in the default namespace or "index:Name") from
        /// the nodes of the manager that have no parent in it.
        /// </summary>
        private NodeState ResolvePath(string browsePath)
        {
            ArgumentException.ThrowIfNullOrEmpty(browsePath);
            NodeState[] nodes = m_nodeManager.GetPredefinedNodes();
            IEnumerable<NodeState> candidates = nodes.Where(node => !HasParentIn(node));
            NodeState? current = null;
            foreach (string segment in browsePath.Split('/', StringSplitOptions.RemoveEmptyEntries))
            {
                QualifiedName name = ParseSegment(segment);
                current = candidates.FirstOrDefault(node => node.BrowseName == name) ??
                    throw ServiceResultException.Create(StatusCodes.BadNoMatch, "No node '{0}' on the path '{1}'.", segment, browsePath);
                candidates = Children(current);
            }
            return current ?? throw new ArgumentException("The browse path is empty.", nameof(browsePath));
        }

        private IEnumerable<NodeState> Children(NodeState node)
        {
            var children = new List<BaseInstanceState>();
            node.GetChildren(Context, children);
            var references = new List<IReference>();
            node.GetReferences(Context, references);
            return children.Concat(references
                .Where(reference => !reference.IsInverse && !reference.TargetId.IsAbsolute &&
                    reference.ReferenceTypeId != ReferenceTypeIds.HasTypeDefinition &&
                    reference.ReferenceTypeId != ReferenceTypeIds.HasModellingRule)
                .Select(reference => m_nodeManager.Find((NodeId)reference.TargetId))
                .Where(target => target != null)
                .Cast<NodeState>());
        }

        private bool HasParentIn(NodeState node)
        {
            if (node is BaseInstanceState { Parent: not null })
            {
                return true;
            }
            var references = new List<IReference>();
            node.GetReferences(Context, references);
            return references.Any(reference => reference.IsInverse && !reference.TargetId.IsAbsolute &&
                (reference.ReferenceTypeId == ReferenceTypeIds.HasComponent ||
                 reference.ReferenceTypeId == ReferenceTypeIds.HasProperty ||
                 reference.ReferenceTypeId == ReferenceTypeIds.Organizes) &&
                m_nodeManager.Find((NodeId)reference.TargetId) != null);
        }

        private QualifiedName ParseSegment(string segment)
        {
            int colon = segment.IndexOf(':', StringComparison.Ordinal);
            return colon > 0 && ushort.TryParse(segment.AsSpan(0, colon), out ushort index)
                ? new QualifiedName(segment[(colon + 1)..], index)
                : new QualifiedName(segment, DefaultNamespaceIndex);
        }

        private NodeState Single(Func<NodeState, bool> predicate, NodeId id)
        {
            NodeState[] matches = [.. m_nodeManager.GetPredefinedNodes().Where(predicate)];
            return matches.Length switch
            {
                1 => matches[0],
                0 => throw ServiceResultException.Create(StatusCodes.BadNodeIdUnknown, "No node of {0}.", id),
                _ => throw ServiceResultException.Create(StatusCodes.BadNoMatch, "More than one node of {0}; give the browse name.", id)
            };
        }

        private NodeState Require(NodeId nodeId)
        {
            return m_nodeManager.Find(nodeId) ??
                throw ServiceResultException.Create(StatusCodes.BadNodeIdUnknown, "The node {0} is not in the node manager.", nodeId);
        }

        private static TState As<TState>(NodeState node, object where) where TState : NodeState
        {
            return node as TState ??
                throw ServiceResultException.Create(StatusCodes.BadTypeMismatch, "The node at {0} is a {1}, not a {2}.", where, node.GetType().Name, typeof(TState).Name);
        }
    }
}
