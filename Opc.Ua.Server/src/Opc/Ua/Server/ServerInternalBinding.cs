namespace Opc.Ua.Server
{
    /// <summary>
    /// Helpers that let runtime consumers reach the <see cref="ServerInternalData"/>
    /// bound to a server, even through the <see cref="ChangePreparer.StagingServer"/>
    /// wrapper that change-impact analysis hands to node managers.
    /// </summary>
    internal static class ServerInternalBinding
    {
        /// <summary>
        /// Unwrap any <see cref="ChangePreparer.StagingServer"/> instances and return
        /// the underlying committing server.
        /// </summary>
        private static IServerInternal Serving(IServerInternal server)
        {
            // Staging wrappers may be nested, so unwrap repeatedly until the instance is no longer
            // a staging server. A null server fails the type test and is returned unchanged.
            while (server is ChangePreparer.StagingServer staging)
            {
                // Each pass moves one level inward, to the server the wrapper stands in for.
                server = staging.ServingServer;
            }
            return server;
        }

        /// <summary>
        /// Get the runtime session manager bound to <paramref name="server"/>.
        /// </summary>
        /// <param name="server">The server whose session manager to return.</param>
        /// <returns>The session manager; the bound value when bound, otherwise
        /// <see cref="IServerInternal.SessionManager"/>.</returns>
        public static ISessionManager TryGetSessionManager(this IServerInternal server)
        {
            // Unwrap before the type test. A staging wrapper is not ServerInternalData, so without
            // this step it would fall through to its own manager property instead of the
            // committing server's bound one.
            IServerInternal serving = Serving(server);
            // The type test alone chooses the source. For ServerInternalData the bound property is
            // returned whatever its value, with no fallback to the interface property.
            return serving is ServerInternalData data
                ? data.BoundSessionManager
                : serving.SessionManager;
        }

        /// <summary>
        /// Get the runtime resource manager bound to <paramref name="server"/>.
        /// </summary>
        /// <param name="server">The server whose resource manager to return.</param>
        /// <returns>The resource manager; the bound value when bound, otherwise
        /// <see cref="IServerInternal.ResourceManager"/>.</returns>
        public static ResourceManager TryGetResourceManager(this IServerInternal server)
        {
            // Same unwrap-then-prefer-bound rule as TryGetSessionManager.
            IServerInternal serving = Serving(server);
            return serving is ServerInternalData data
                ? data.BoundResourceManager
                : serving.ResourceManager;
        }

        /// <summary>
        /// Get the runtime request manager bound to <paramref name="server"/>.
        /// </summary>
        /// <param name="server">The server whose request manager to return.</param>
        /// <returns>The request manager; the bound value when bound, otherwise
        /// <see cref="IServerInternal.RequestManager"/>.</returns>
        public static RequestManager TryGetRequestManager(this IServerInternal server)
        {
            // Same unwrap-then-prefer-bound rule as TryGetSessionManager.
            IServerInternal serving = Serving(server);
            return serving is ServerInternalData data
                ? data.BoundRequestManager
                : serving.RequestManager;
        }

        /// <summary>
        /// Get the runtime subscription manager bound to <paramref name="server"/>.
        /// </summary>
        /// <param name="server">The server whose subscription manager to
        /// return.</param>
        /// <returns>The subscription manager; the bound value when bound,
        /// otherwise
        /// <see
        ///     cref="IServerInternal.SubscriptionManager" />
        /// .</returns>
        public static ISubscriptionManager TryGetSubscriptionManager(
            this IServerInternal server)
        {
            // Same unwrap-then-prefer-bound rule as TryGetSessionManager.
            IServerInternal serving = Serving(server);
            return serving is ServerInternalData data
                ? data.BoundSubscriptionManager
                : serving.SubscriptionManager;
        }

        /// <summary>
        /// Get the runtime subscription store bound to <paramref name="server"/>.
        /// </summary>
        /// <param name="server">The server whose subscription store to return.</param>
        /// <returns>The subscription store; the bound value when bound, otherwise
        /// <see cref="IServerInternal.SubscriptionStore"/>.</returns>
        public static ISubscriptionStore TryGetSubscriptionStore(
            this IServerInternal server)
        {
            // Same unwrap-then-prefer-bound rule as TryGetSessionManager.
            IServerInternal serving = Serving(server);
            return serving is ServerInternalData data
                ? data.BoundSubscriptionStore
                : serving.SubscriptionStore;
        }

        /// <summary>
        /// Get the runtime master node manager bound to <paramref name="server"/>.
        /// </summary>
        /// <param name="server">The server whose node manager to return.</param>
        /// <returns>The master node manager; the bound value when bound, otherwise
        /// <see cref="IServerInternal.NodeManager"/>.</returns>
        public static IMasterNodeManager TryGetNodeManager(this IServerInternal server)
        {
            // Same unwrap-then-prefer-bound rule as TryGetSessionManager.
            IServerInternal serving = Serving(server);
            return serving is ServerInternalData data
                ? data.BoundNodeManager
                : serving.NodeManager;
        }

        /// <summary>
        /// Get the runtime diagnostics node manager bound to
        /// <paramref name="server"/>.
        /// </summary>
        /// <param name="server">The server whose diagnostics node manager to
        /// return.</param>
        /// <returns>The diagnostics node manager; the bound value when bound,
        /// otherwise
        /// <see
        ///     cref="IServerInternal.DiagnosticsNodeManager" />
        /// .</returns>
        public static IDiagnosticsNodeManager TryGetDiagnosticsNodeManager(
            this IServerInternal server)
        {
            // Same unwrap-then-prefer-bound rule as TryGetSessionManager.
            IServerInternal serving = Serving(server);
            return serving is ServerInternalData data
                ? data.BoundDiagnosticsNodeManager
                : serving.DiagnosticsNodeManager;
        }

        /// <summary>
        /// Get the runtime core node manager bound to <paramref name="server"/>.
        /// </summary>
        /// <param name="server">The server whose core node manager to
        /// return.</param>
        /// <returns>The core node manager; the bound value when bound, otherwise
        /// <see
        ///     cref="IServerInternal.CoreNodeManager" />
        /// .</returns>
        public static ICoreNodeManager TryGetCoreNodeManager(
            this IServerInternal server)
        {
            // Same unwrap-then-prefer-bound rule as TryGetSessionManager.
            IServerInternal serving = Serving(server);
            return serving is ServerInternalData data
                ? data.BoundCoreNodeManager
                : serving.CoreNodeManager;
        }

        /// <summary>
        /// Get the runtime configuration node manager bound to
        /// <paramref name="server"/>.
        /// </summary>
        /// <param name="server">The server whose configuration node manager to
        /// return.</param>
        /// <returns>The configuration node manager; the bound value when bound,
        /// otherwise
        /// <see
        ///     cref="IServerInternal.ConfigurationNodeManager" />
        /// .</returns>
        public static IConfigurationNodeManager TryGetConfigurationNodeManager(
            this IServerInternal server)
        {
            // Same unwrap-then-prefer-bound rule as TryGetSessionManager.
            IServerInternal serving = Serving(server);
            return serving is ServerInternalData data
                ? data.BoundConfigurationNodeManager
                : serving.ConfigurationNodeManager;
        }

        /// <summary>
        /// Get the runtime aggregate manager bound to <paramref name="server"/>.
        /// </summary>
        /// <param name="server">The server whose aggregate manager to
        /// return.</param>
        /// <returns>The aggregate manager; the bound value when bound, otherwise
        /// <see
        ///     cref="IServerInternal.AggregateManager" />
        /// .</returns>
        public static AggregateManager TryGetAggregateManager(
            this IServerInternal server)
        {
            // Same unwrap-then-prefer-bound rule as TryGetSessionManager.
            IServerInternal serving = Serving(server);
            return serving is ServerInternalData data
                ? data.BoundAggregateManager
                : serving.AggregateManager;
        }

        /// <summary>
        /// Get the runtime event manager bound to <paramref name="server"/>.
        /// </summary>
        /// <param name="server">The server whose event manager to return.</param>
        /// <returns>The event manager; the bound value when bound, otherwise
        /// <see
        ///     cref="IServerInternal.EventManager" />
        /// .</returns>
        public static EventManager TryGetEventManager(
            this IServerInternal server)
        {
            // Same unwrap-then-prefer-bound rule as TryGetSessionManager.
            IServerInternal serving = Serving(server);
            return serving is ServerInternalData data
                ? data.BoundEventManager
                : serving.EventManager;
        }

        /// <summary>
        /// Get the runtime server object state bound to a server context.
        /// </summary>
        public static ServerObjectState TryGetServerObject(this IServerContext server)
        {
            // Serving only accepts IServerInternal, so unwrapping happens only for contexts that
            // also implement it. Any other context is used as given.
            IServerContext serving = server is IServerInternal internalServer
                ? Serving(internalServer)
                : server;
            // When the context resolves to ServerInternalData, the bound server object is returned
            // in place of the ServerObject property. Otherwise the context's own ServerObject is
            // used.
            return serving is ServerInternalData data
                ? data.BoundServerObject
                : serving.ServerObject;
        }
    }
}
