using System;
using Opc.Ua.Server.Fluent;

namespace Opc.Ua.Server.Fluent
{
    /// <summary>
    /// Gives the component builders of a node type access to the node builder of an instance.
    /// </summary>
    public interface IComponentAccessor<TState> where TState : NodeState
    {
        /// <summary>
        /// The builder of the instance.
        /// </summary>
        INodeBuilder<TState> Builder { get; }
    }
}

namespace Opc.Ua.Gds.Server
{
    /// <summary>
    /// The child, variable and method members of an untyped node builder, which the generated
    /// GDS builders call.
    /// </summary>
    internal static class NodeBuilderExtensions
    {
        /// <summary>
        /// The builder of a child of the node.
        /// </summary>
        public static INodeBuilder<TChild> Child<TChild>(this INodeBuilder builder, QualifiedName browseName)
            where TChild : NodeState
        {
            ArgumentNullException.ThrowIfNull(builder);
            if (builder.Node.FindChild(builder.Builder.Context, browseName) is not TChild child)
            {
                throw ServiceResultException.Create(StatusCodes.BadNodeIdUnknown,
                    "'{0}' has no child '{1}' of type {2}.", builder.Node.BrowseName, browseName, typeof(TChild).Name);
            }
            return new NodeBuilder<TChild>(builder.Builder, child);
        }

        /// <summary>
        /// The builder of a variable child of the node.
        /// </summary>
        public static IVariableBuilder<TValue> Variable<TValue>(this INodeBuilder builder, QualifiedName browseName)
        {
            ArgumentNullException.ThrowIfNull(builder);
            if (builder.Node.FindChild(builder.Builder.Context, browseName) is not BaseVariableState variable)
            {
                throw ServiceResultException.Create(StatusCodes.BadNodeIdUnknown,
                    "'{0}' has no variable '{1}'.", builder.Node.BrowseName, browseName);
            }
            return new VariableBuilder<TValue>(builder.Builder, variable);
        }

        /// <summary>
        /// Handles calls of the method node.
        /// </summary>
        public static INodeBuilder OnCall(this INodeBuilder builder, GenericMethodCalledEventHandler2 handler)
        {
            ArgumentNullException.ThrowIfNull(handler);
            RequireMethod(builder).OnCallMethod2 = handler;
            return builder;
        }

        /// <summary>
        /// Handles calls of the method node asynchronously.
        /// </summary>
        public static INodeBuilder OnCall(this INodeBuilder builder, GenericMethodCalledEventHandler2Async handler)
        {
            ArgumentNullException.ThrowIfNull(handler);
            RequireMethod(builder).OnCallMethod2Async = handler;
            return builder;
        }

        private static MethodState RequireMethod(INodeBuilder builder)
        {
            ArgumentNullException.ThrowIfNull(builder);
            return builder.Node as MethodState ??
                throw new InvalidOperationException($"'{builder.Node.BrowseName}' is not a method.");
        }
    }
}
