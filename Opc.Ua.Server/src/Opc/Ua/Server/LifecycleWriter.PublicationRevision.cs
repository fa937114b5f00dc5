/*
 * Captures a comparable stamp of a writer's address space. The stamp holds the server, its
 * node-manager host, the host's routing snapshot, a type-tree snapshot with its revision and an
 * encodeable-factory snapshot with its revision. Everything except the owning writer is held
 * through weak references, so a stamp does not keep those objects alive. A collected target makes
 * the stamp stale, or makes Server and OwnerHost throw ObjectDisposedException. IsCurrent compares
 * each part against the live state, which is how publication sessions detect that the address
 * space has moved on.
 */
namespace Opc.Ua.Server;

internal sealed partial class LifecycleWriter
{
    internal PublicationRevision CaptureRevision(
        IServerInternal server,
        IDynamicNodeManagerHost host)
    {
        // Refuses to capture once the writer is disposed, has failed or is shutting down.
        EnsureRunning();
        // The factory must be an EncodeableFactory because its CaptureSnapshot is used; any other
        // factory type cannot be stamped.
        if (server.Factory is not EncodeableFactory factory)
        {
            throw new NotSupportedException(
                "The server cannot capture publication revisions.");
        }

        return CaptureRevisionCore(server, host, factory);
    }

    private PublicationRevision CaptureRevisionCore(
        IServerInternal server,
        IDynamicNodeManagerHost host,
        EncodeableFactory factory)
    {
        server.TypeTree.CaptureSnapshot(out TypeTable types, out long typeRevision);
        factory.CaptureSnapshot(out EncodeableFactory factorySnapshot, out long factoryRevision);

        // The routing snapshot is read from the host at capture time; comparing it later by
        // reference detects any change of routing.
        return new PublicationRevision(
            owner: this,
            server,
            host,
            host.RoutingRevision,
            types,
            typeRevision,
            factorySnapshot,
            factoryRevision);
    }

    internal sealed class PublicationRevision
    {
        private readonly WeakReference<IServerInternal> m_server;
        private readonly WeakReference<IDynamicNodeManagerHost> m_host;
        private readonly WeakReference<NodeManagerRoutingTable.RoutingSnapshot> m_routingRevision;
        private readonly WeakReference<TypeTable> m_types;
        private readonly WeakReference<EncodeableFactory> m_factory;
        private readonly long m_typeRevision;
        private readonly long m_factoryRevision;

        internal PublicationRevision(
            LifecycleWriter owner,
            IServerInternal server,
            IDynamicNodeManagerHost host,
            NodeManagerRoutingTable.RoutingSnapshot routingRevision,
            TypeTable types,
            long typeRevision,
            EncodeableFactory factory,
            long factoryRevision)
        {
            Owner = owner;
            m_server = new WeakReference<IServerInternal>(server);
            m_host = new WeakReference<IDynamicNodeManagerHost>(host);
            m_routingRevision = new WeakReference<NodeManagerRoutingTable.RoutingSnapshot>(
                routingRevision);
            m_types = new WeakReference<TypeTable>(types);
            m_factory = new WeakReference<EncodeableFactory>(factory);
            m_typeRevision = typeRevision;
            m_factoryRevision = factoryRevision;
        }

        internal LifecycleWriter Owner { get; }

        internal IServerInternal Server
        {
            get
            {
                if (!m_server.TryGetTarget(out IServerInternal? server))
                {
                    throw new ObjectDisposedException(nameof(INodeManagerLifecycle));
                }

                return server;
            }
        }

        internal IDynamicNodeManagerHost OwnerHost
        {
            get
            {
                if (!m_host.TryGetTarget(out IDynamicNodeManagerHost? host))
                {
                    throw new ObjectDisposedException(nameof(INodeManagerLifecycle));
                }

                return host;
            }
        }

        internal bool MatchesServer(IServerInternal server)
        {
            // Also requires that the server still uses the captured host as its NodeManager, so a
            // server whose node manager was swapped no longer matches.
            return
                m_server.TryGetTarget(out IServerInternal? expected) &&
                ReferenceEquals(expected, server) &&
                m_host.TryGetTarget(out IDynamicNodeManagerHost? host) &&
                ReferenceEquals(server.NodeManager, host);
        }

        internal bool IsCurrent()
        {
            // A failed publication on the owning writer, any collected weak target, or a live
            // factory that is not an EncodeableFactory each make the stamp stale.
            if (Owner.m_publicationFailed ||
                !m_server.TryGetTarget(out IServerInternal? server) ||
                !m_host.TryGetTarget(out IDynamicNodeManagerHost? host) ||
                !m_routingRevision.TryGetTarget(out NodeManagerRoutingTable.RoutingSnapshot? routingRevision) ||
                !m_types.TryGetTarget(out TypeTable? types) ||
                !m_factory.TryGetTarget(out EncodeableFactory? factory) ||
                server.Factory is not EncodeableFactory liveFactory)
            {
                return false;
            }

            liveFactory.CaptureSnapshot(
                out EncodeableFactory liveFactorySnapshot,
                out long liveFactoryRevision);
            // Routing and factory snapshots are compared by reference and the factory revision by
            // value; the type tree decides whether its own snapshot and revision are still
            // current.
            return
                ReferenceEquals(host.RoutingRevision, routingRevision) &&
                server.TypeTree.IsCurrentSnapshot(types, m_typeRevision) &&
                ReferenceEquals(liveFactorySnapshot, factory) &&
                liveFactoryRevision == m_factoryRevision;
        }
    }
}
