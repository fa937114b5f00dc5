using System;

namespace Opc.Ua.Server
{
    /// <summary>
    /// The system context of a server: the tables of the server and, for a request, its
    /// operation context.
    /// </summary>
    public class ServerSystemContext : SessionSystemContext
    {
        /// <summary>
        /// Creates the default system context of a server.
        /// </summary>
        public ServerSystemContext(IServerInternal server)
            : base(server?.Telemetry)
        {
            Server = server ?? throw new ArgumentNullException(nameof(server));
            NamespaceUris = server.NamespaceUris;
            ServerUris = server.ServerUris;
            TypeTable = server.TypeTree;
            EncodeableFactory = server.Factory;
        }

        /// <summary>The server.</summary>
        public IServerInternal Server { get; }

        /// <summary>The operation the context belongs to, or null.</summary>
        public new OperationContext? OperationContext
        {
            get => base.OperationContext as OperationContext;
            set => base.OperationContext = value;
        }

        /// <summary>
        /// Takes the tables, factories and operation of another context.
        /// </summary>
        public ServerSystemContext Copy(ServerSystemContext source)
        {
            ArgumentNullException.ThrowIfNull(source);
            NamespaceUris = source.NamespaceUris;
            ServerUris = source.ServerUris;
            TypeTable = source.TypeTable;
            EncodeableFactory = source.EncodeableFactory;
            NodeIdFactory = source.NodeIdFactory;
            NodeStateFactory = source.NodeStateFactory;
            OperationContext = source.OperationContext;
            return this;
        }

        /// <summary>
        /// A copy of this context for an operation.
        /// </summary>
        public ServerSystemContext Copy(OperationContext? context)
        {
            ServerSystemContext copy = new ServerSystemContext(Server).Copy(this);
            copy.OperationContext = context;
            return copy;
        }

        /// <summary>
        /// A copy of this context for the operations of a session.
        /// </summary>
        public ServerSystemContext Copy(ISession? session)
        {
            return Copy(session == null ? null : new OperationContext(session, DiagnosticsMasks.None));
        }
    }
}
