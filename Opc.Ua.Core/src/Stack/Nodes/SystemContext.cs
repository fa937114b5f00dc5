using System;

namespace Opc.Ua
{
    /// <summary>
    /// What node states need while they are created, read, written or called: the tables that
    /// give indexes their meaning, the type tree and the factories of node ids and node states.
    /// </summary>
    public partial interface ISystemContext
    {
        /// <summary>
        /// The namespace table.
        /// </summary>
        NamespaceTable NamespaceUris { get; }

        /// <summary>
        /// The server table.
        /// </summary>
        StringTable ServerUris { get; }

        /// <summary>
        /// The type tree used to check subtypes; may be null.
        /// </summary>
        ITypeTable TypeTable { get; }

        /// <summary>
        /// The factory of structure types.
        /// </summary>
        IEncodeableFactory EncodeableFactory { get; }

        /// <summary>
        /// Assigns node ids to new instances; null keeps the ids the model gives.
        /// </summary>
        INodeIdFactory NodeIdFactory { get; }

        /// <summary>
        /// Creates node states for type definitions; may be null.
        /// </summary>
        INodeStateFactory NodeStateFactory { get; }

        /// <summary>
        /// The telemetry context.
        /// </summary>
        ITelemetryContext Telemetry { get; }
    }

    /// <summary>
    /// A system context that belongs to a session.
    /// </summary>
    public partial interface ISessionSystemContext : ISystemContext
    {
        /// <summary>
        /// The session id, or null outside a session.
        /// </summary>
        NodeId? SessionId { get; }

        /// <summary>
        /// The identity of the session's user.
        /// </summary>
        IUserIdentity UserIdentity { get; }

        /// <summary>
        /// The locales the client prefers.
        /// </summary>
        ArrayOf<string> PreferredLocales { get; }
    }

    /// <summary>
    /// The operation a request runs in.
    /// </summary>
    public partial interface IOperationContext
    {
        /// <summary>
        /// The session id, or the null id outside a session.
        /// </summary>
        NodeId SessionId { get; }

        /// <summary>
        /// The identity of the user.
        /// </summary>
        IUserIdentity UserIdentity { get; }

        /// <summary>
        /// The locales the client prefers.
        /// </summary>
        ArrayOf<string> PreferredLocales { get; }
    }

    /// <summary>
    /// Creates the node ids of new instances.
    /// </summary>
    public partial interface INodeIdFactory
    {
        /// <summary>
        /// Returns a new node id for the node.
        /// </summary>
        NodeId New(ISystemContext context, NodeState node);
    }

    /// <summary>
    /// A system context with settable parts.
    /// </summary>
    public partial class SystemContext : ISystemContext
    {
        /// <summary>
        /// Creates a context with empty tables.
        /// </summary>
        public SystemContext(ITelemetryContext telemetry)
        {
            Telemetry = telemetry ?? Opc.Ua.TelemetryContext.Null;
            NamespaceUris = new NamespaceTable();
            ServerUris = new StringTable();
        }

        /// <summary>
        /// Creates a context that shares the tables of a message context.
        /// </summary>
        public SystemContext(IServiceMessageContext messageContext)
            : this(messageContext.Telemetry)
        {
            NamespaceUris = messageContext.NamespaceUris;
            ServerUris = messageContext.ServerUris;
            EncodeableFactory = messageContext.Factory;
        }

        /// <inheritdoc/>
        public NamespaceTable NamespaceUris { get; set; }

        /// <inheritdoc/>
        public StringTable ServerUris { get; set; }

        /// <inheritdoc/>
        public ITypeTable TypeTable { get; set; }

        /// <inheritdoc/>
        public IEncodeableFactory EncodeableFactory { get; set; }

        /// <inheritdoc/>
        public INodeIdFactory NodeIdFactory { get; set; }

        /// <inheritdoc/>
        public INodeStateFactory NodeStateFactory { get; set; }

        /// <inheritdoc/>
        public ITelemetryContext Telemetry { get; }

        /// <summary>
        /// The operation the context serves, or null.
        /// </summary>
        public IOperationContext OperationContext { get; set; }
    }

    /// <summary>
    /// A system context whose session, user and locales come from its operation context.
    /// </summary>
    public partial class SessionSystemContext : SystemContext, ISessionSystemContext
    {
        /// <summary>
        /// Creates a context with empty tables.
        /// </summary>
        public SessionSystemContext(ITelemetryContext telemetry)
            : base(telemetry)
        {
        }

        /// <inheritdoc/>
        public NodeId? SessionId => OperationContext?.SessionId;

        /// <inheritdoc/>
        public IUserIdentity UserIdentity => OperationContext?.UserIdentity;

        /// <inheritdoc/>
        public ArrayOf<string> PreferredLocales => OperationContext?.PreferredLocales ?? default;
    }

    /// <summary>
    /// Helpers on the system context.
    /// </summary>
    public static partial class SystemContextExtensions
    {
        /// <summary>
        /// A message context over the system context's tables and factory, for decoding values
        /// that node states hold.
        /// </summary>
        public static IServiceMessageContext AsMessageContext(this ISystemContext context)
        {
            if (context is IServiceMessageContext messageContext)
            {
                return messageContext;
            }
            var result = new ServiceMessageContext(context?.Telemetry ?? Opc.Ua.TelemetryContext.Null);
            if (context != null)
            {
                result.NamespaceUris = context.NamespaceUris ?? result.NamespaceUris;
                result.ServerUris = context.ServerUris ?? result.ServerUris;
                result.Factory = context.EncodeableFactory ?? result.Factory;
            }
            return result;
        }
    }
}
