using System;
using System.Collections.Generic;
using System.Threading;

namespace Opc.Ua
{
    /// <summary>
    /// A list of node states, as a model's predefined nodes are handed over.
    /// </summary>
    public partial class NodeStateCollection : List<NodeState>
    {
        /// <summary>
        /// Creates an empty collection.
        /// </summary>
        public NodeStateCollection()
        {
        }

        /// <summary>
        /// Creates a collection holding the nodes.
        /// </summary>
        public NodeStateCollection(IEnumerable<NodeState> nodes)
            : base(nodes)
        {
        }
    }

    /// <summary>
    /// Creates the node state class that stands for a type definition.
    /// </summary>
    public abstract partial class NodeStateActivator
    {
        /// <summary>
        /// Creates an instance below a parent.
        /// </summary>
        public NodeState Activate(ISystemContext context, NodeState parent)
        {
            return CreateInstance(context, parent);
        }

        /// <summary>
        /// Creates an instance below a parent.
        /// </summary>
        protected abstract NodeState CreateInstance(ISystemContext context, NodeState parent);
    }

    /// <summary>
    /// Registers the activators of type definitions.
    /// </summary>
    public partial interface INodeStateFactoryBuilder
    {
        /// <summary>
        /// Registers the activator of a type definition.
        /// </summary>
        INodeStateFactoryBuilder RegisterType(ExpandedNodeId typeDefinitionId, NodeStateActivator activator);
    }

    /// <summary>
    /// Creates node states for type definitions.
    /// </summary>
    public partial interface INodeStateFactory
    {
        /// <summary>
        /// Creates the node state registered for the type definition, or null.
        /// </summary>
        NodeState CreateInstance(ISystemContext context, NodeState parent, NodeId typeDefinitionId);
    }

    /// <summary>
    /// A factory of node states that readers use lock free while activators are registered.
    /// </summary>
    public partial class NodeStateFactory : INodeStateFactory, INodeStateFactoryBuilder
    {
        private Dictionary<ExpandedNodeId, NodeStateActivator> m_activators = [];
        private readonly Lock m_lock = new();

        /// <inheritdoc/>
        public INodeStateFactoryBuilder RegisterType(ExpandedNodeId typeDefinitionId, NodeStateActivator activator)
        {
            if (typeDefinitionId.IsNull)
            {
                throw new ArgumentNullException(nameof(typeDefinitionId));
            }
            ArgumentNullException.ThrowIfNull(activator);
            lock (m_lock)
            {
                var activators = new Dictionary<ExpandedNodeId, NodeStateActivator>(m_activators)
                {
                    [Normalize(typeDefinitionId)] = activator
                };
                Volatile.Write(ref m_activators, activators);
            }
            return this;
        }

        /// <inheritdoc/>
        public NodeState CreateInstance(ISystemContext context, NodeState parent, NodeId typeDefinitionId)
        {
            Dictionary<ExpandedNodeId, NodeStateActivator> activators = Volatile.Read(ref m_activators);
            if (!activators.TryGetValue(new ExpandedNodeId(typeDefinitionId), out NodeStateActivator activator) &&
                !activators.TryGetValue(Normalize(typeDefinitionId.ToExpandedNodeId(context?.NamespaceUris)), out activator))
            {
                return null;
            }
            return activator.Activate(context, parent);
        }

        private static ExpandedNodeId Normalize(ExpandedNodeId typeDefinitionId)
        {
            return typeDefinitionId.NamespaceUri == Namespaces.OpcUa
                ? new ExpandedNodeId(typeDefinitionId.InnerNodeId)
                : typeDefinitionId;
        }
    }

    /// <summary>
    /// Assigns the node ids of new instances through the context's node id factory.
    /// </summary>
    public static partial class NodeInstanceExtensions
    {
        /// <summary>
        /// Gives the node a new id from the node id factory and returns it; without a factory
        /// the node keeps its id.
        /// </summary>
        public static NodeId AssignInstanceNodeId(this ISystemContext context, NodeState node)
        {
            if (node == null)
            {
                throw new ArgumentNullException(nameof(node));
            }
            if (context?.NodeIdFactory != null)
            {
                node.NodeId = context.NodeIdFactory.New(context, node);
            }
            return node.NodeId;
        }

        /// <summary>
        /// Gives every descendant of the node a new id from the node id factory; without a
        /// factory the ids are kept. The node's own id (before or after it was assigned) and its
        /// parent are what the caller knows of the instance.
        /// </summary>
        public static void AssignInstanceChildNodeIds(this ISystemContext context, NodeState node, NodeId nodeId = default, NodeState parent = null)
        {
            if (node == null || context?.NodeIdFactory == null)
            {
                return;
            }
            var children = new List<BaseInstanceState>();
            node.GetChildren(context, children);
            foreach (BaseInstanceState child in children)
            {
                child.NodeId = context.NodeIdFactory.New(context, child);
                AssignInstanceChildNodeIds(context, child, child.NodeId, node);
            }
        }
    }

    /// <summary>
    /// The special values of the MinimumSamplingInterval attribute.
    /// </summary>
    public static partial class MinimumSamplingIntervals
    {
        /// <summary>
        /// The server cannot tell how fast the value can be sampled.
        /// </summary>
        public const double Indeterminate = -1;

        /// <summary>
        /// The server sees every change of the value.
        /// </summary>
        public const double Continuous = 0;
    }

    /// <summary>
    /// The severities of events.
    /// </summary>
    public enum EventSeverity
    {
        Max = 1000,
        High = 800,
        MediumHigh = 600,
        Medium = 500,
        MediumLow = 400,
        Low = 200,
        Min = 1
    }
}
