using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Server.Fluent
{
    /// <summary>
    /// Dispatches the callbacks fluent builders install (method calls, reads, writes) for a node
    /// manager.
    /// </summary>
    public interface IFluentDispatcher
    {
    }

    /// <summary>
    /// Configures the address space of a node manager: finds nodes by path, id or type, adds
    /// nodes and installs their behaviour.
    /// </summary>
    public interface INodeManagerBuilder
    {
        /// <summary>The system context of the node manager.</summary>
        ISystemContext Context { get; }

        /// <summary>The node manager being configured.</summary>
        IAsyncNodeManager NodeManager { get; }

        /// <summary>The dispatcher of the installed callbacks.</summary>
        IFluentDispatcher Dispatcher { get; }

        /// <summary>The index of the default namespace of the node manager.</summary>
        ushort DefaultNamespaceIndex { get; }

        /// <summary>Adds the nodes of a NodeSet2 node set; the factories choose their state classes.</summary>
        void Import(Opc.Ua.Export.UANodeSet nodeSet, Opc.Ua.Server.Nodes.INodeSetImportFactoryProvider? factoryProvider = null);

        /// <summary>The node at a browse path (browse names separated by '/').</summary>
        INodeBuilder Node(string browsePath);

        /// <summary>The node at a browse path, typed.</summary>
        INodeBuilder<TState> Node<TState>(string browsePath) where TState : NodeState;

        /// <summary>The node with the id.</summary>
        INodeBuilder Node(NodeId nodeId);

        /// <summary>The node with the id, typed.</summary>
        INodeBuilder<TState> Node<TState>(NodeId nodeId) where TState : NodeState;

        /// <summary>The one instance of the type definition.</summary>
        INodeBuilder NodeFromTypeId(NodeId typeDefinitionId);

        /// <summary>The instance of the type definition with the browse name.</summary>
        INodeBuilder NodeFromTypeId(NodeId typeDefinitionId, QualifiedName browseName);

        /// <summary>The one instance of the type definition, typed.</summary>
        INodeBuilder<TState> NodeFromTypeId<TState>(NodeId typeDefinitionId) where TState : NodeState;

        /// <summary>The instance of the type definition with the browse name, typed.</summary>
        INodeBuilder<TState> NodeFromTypeId<TState>(NodeId typeDefinitionId, QualifiedName browseName) where TState : NodeState;

        /// <summary>The variable at a browse path.</summary>
        IVariableBuilder<TValue> Variable<TValue>(string browsePath);

        /// <summary>The variable with the id.</summary>
        IVariableBuilder<TValue> Variable<TValue>(NodeId nodeId);

        /// <summary>The one variable of the type definition.</summary>
        IVariableBuilder<TValue> VariableFromTypeId<TValue>(NodeId typeDefinitionId);

        /// <summary>The variable of the type definition with the browse name.</summary>
        IVariableBuilder<TValue> VariableFromTypeId<TValue>(NodeId typeDefinitionId, QualifiedName browseName);

        /// <summary>The one variable of the data type.</summary>
        IVariableBuilder<TValue> VariableFromDataTypeId<TValue>(NodeId dataTypeId);

        /// <summary>The variable of the data type with the browse name.</summary>
        IVariableBuilder<TValue> VariableFromDataTypeId<TValue>(NodeId dataTypeId, QualifiedName browseName);

        /// <summary>Adds a node below a parent (the root of the manager when none).</summary>
        INodeBuilder<TState> Add<TState>(TState node, NodeId parentId = default) where TState : NodeState;

        /// <summary>Adds a node the factory creates below a parent.</summary>
        INodeBuilder<TState> Add<TState>(Func<NodeState, TState> factory, NodeId parentId = default) where TState : NodeState;

        /// <summary>Adds a root node of the manager.</summary>
        INodeBuilder<TState> AddRoot<TState>(TState node) where TState : NodeState;

        /// <summary>Finds a node of the manager.</summary>
        bool TryGetNode(NodeId nodeId, out NodeState node);

        /// <summary>Adds a folder.</summary>
        INodeBuilder<FolderState> AddFolder(string browseName, NodeId parentId = default);

        /// <summary>Adds a folder.</summary>
        INodeBuilder<FolderState> AddFolder(QualifiedName browseName, NodeId parentId = default);

        /// <summary>Adds an object.</summary>
        INodeBuilder<BaseObjectState> AddObject(string browseName, NodeId parentId = default, NodeId typeDefinitionId = default);

        /// <summary>Adds an object.</summary>
        INodeBuilder<BaseObjectState> AddObject(QualifiedName browseName, NodeId parentId = default, NodeId typeDefinitionId = default);

        /// <summary>Adds a variable.</summary>
        IVariableBuilder<TValue> AddVariable<TValue>(string browseName, NodeId parentId = default);

        /// <summary>Adds a variable.</summary>
        IVariableBuilder<TValue> AddVariable<TValue>(QualifiedName browseName, NodeId parentId = default);

        /// <summary>Adds a method.</summary>
        INodeBuilder<MethodState> AddMethod(string browseName, NodeId parentId = default);

        /// <summary>Adds a method.</summary>
        INodeBuilder<MethodState> AddMethod(QualifiedName browseName, NodeId parentId = default);
    }

    /// <summary>
    /// Configures one node.
    /// </summary>
    public interface INodeBuilder
    {
        /// <summary>The builder of the node manager.</summary>
        INodeManagerBuilder Builder { get; }

        /// <summary>The node.</summary>
        NodeState Node { get; }
    }

    /// <summary>
    /// Configures one node of a known state class.
    /// </summary>
    public interface INodeBuilder<TState> : INodeBuilder where TState : NodeState
    {
        /// <summary>The node.</summary>
        new TState Node { get; }

        /// <summary>The child with the browse name.</summary>
        INodeBuilder<TChild> Child<TChild>(QualifiedName browseName) where TChild : NodeState;

        /// <summary>The child variable with the browse name.</summary>
        IVariableBuilder<TValue> Variable<TValue>(QualifiedName browseName);

        /// <summary>Handles calls of the method.</summary>
        INodeBuilder<TState> OnCall(GenericMethodCalledEventHandler2 handler);

        /// <summary>Handles calls of the method asynchronously.</summary>
        INodeBuilder<TState> OnCall(GenericMethodCalledEventHandler2Async handler);
    }

    /// <summary>
    /// Configures one variable whose value is a <typeparamref name="TValue"/>.
    /// </summary>
    public interface IVariableBuilder<TValue>
    {
        /// <summary>The builder of the node manager.</summary>
        INodeManagerBuilder Builder { get; }

        /// <summary>The variable.</summary>
        BaseVariableState Node { get; }
    }

    /// <summary>
    /// The builder of one node over a node state.
    /// </summary>
    public sealed class NodeBuilder<TState> : INodeBuilder<TState> where TState : NodeState
    {
        /// <summary>Wraps the node.</summary>
        public NodeBuilder(INodeManagerBuilder builder, TState node)
        {
            Builder = builder ?? throw new ArgumentNullException(nameof(builder));
            Node = node ?? throw new ArgumentNullException(nameof(node));
        }

        /// <inheritdoc/>
        public INodeManagerBuilder Builder { get; }

        /// <inheritdoc/>
        public TState Node { get; }

        NodeState INodeBuilder.Node => Node;

        /// <inheritdoc/>
        public INodeBuilder<TChild> Child<TChild>(QualifiedName browseName) where TChild : NodeState
        {
            if (Node.FindChild(Builder.Context, browseName) is not TChild child)
            {
                throw ServiceResultException.Create(StatusCodes.BadNodeIdUnknown, "'{0}' has no child '{1}' of type {2}.", Node.BrowseName, browseName, typeof(TChild).Name);
            }
            return new NodeBuilder<TChild>(Builder, child);
        }

        /// <inheritdoc/>
        public IVariableBuilder<TValue> Variable<TValue>(QualifiedName browseName)
        {
            if (Node.FindChild(Builder.Context, browseName) is not BaseVariableState variable)
            {
                throw ServiceResultException.Create(StatusCodes.BadNodeIdUnknown, "'{0}' has no variable '{1}'.", Node.BrowseName, browseName);
            }
            return new VariableBuilder<TValue>(Builder, variable);
        }

        /// <inheritdoc/>
        public INodeBuilder<TState> OnCall(GenericMethodCalledEventHandler2 handler)
        {
            ArgumentNullException.ThrowIfNull(handler);
            RequireMethod().OnCallMethod2 = handler;
            return this;
        }

        /// <inheritdoc/>
        public INodeBuilder<TState> OnCall(GenericMethodCalledEventHandler2Async handler)
        {
            ArgumentNullException.ThrowIfNull(handler);
            RequireMethod().OnCallMethod2Async = handler;
            return this;
        }

        private MethodState RequireMethod()
        {
            return Node as MethodState ??
                throw new InvalidOperationException($"'{Node.BrowseName}' is not a method.");
        }
    }

    /// <summary>
    /// The builder of one variable over a variable state.
    /// </summary>
    public sealed class VariableBuilder<TValue> : IVariableBuilder<TValue>
    {
        /// <summary>Wraps the variable.</summary>
        public VariableBuilder(INodeManagerBuilder builder, BaseVariableState node)
        {
            Builder = builder ?? throw new ArgumentNullException(nameof(builder));
            Node = node ?? throw new ArgumentNullException(nameof(node));
        }

        /// <inheritdoc/>
        public INodeManagerBuilder Builder { get; }

        /// <inheritdoc/>
        public BaseVariableState Node { get; }
    }
}
