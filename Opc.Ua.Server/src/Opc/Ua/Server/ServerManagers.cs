using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Server
{
    /// <summary>
    /// The node manager of the standard nodes of namespace 0.
    /// </summary>
    public interface ICoreNodeManager : IAsyncNodeManager
    {
    }

    /// <summary>
    /// The node manager of the diagnostics nodes of the server.
    /// </summary>
    public interface IDiagnosticsNodeManager : IAsyncNodeManager
    {
    }

    /// <summary>
    /// The node manager of the configuration nodes of the server.
    /// </summary>
    public interface IConfigurationNodeManager : IAsyncNodeManager
    {
        /// <summary>Returns the namespace metadata node of the namespace, or null.</summary>
        ValueTask<NamespaceMetadataState?> GetNamespaceMetadataStateAsync(
            ushort namespaceIndex,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// A configuration node manager that returns the metadata nodes of namespaces as views.
    /// </summary>
    internal interface INamespaceMetadataSource
    {
        /// <summary>Returns the metadata node of the namespace, or null.</summary>
        ValueTask<NamespaceMetadataNode?> GetNamespaceMetadataNodeAsync(
            ushort namespaceIndex,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// A configuration node manager that can answer metadata lookups synchronously.
    /// </summary>
    internal interface INamespaceMetadataSnapshot
    {
        /// <summary>Finds the metadata node of the namespace in the current snapshot.</summary>
        bool TryGetNamespaceMetadataState(ushort namespaceIndex, out NamespaceMetadataNode? state);
    }

    /// <summary>
    /// A configuration node manager that caches decoded namespace default permissions.
    /// </summary>
    internal interface INamespaceDefaultPermissionCacheProvider
    {
        /// <summary>The cache of decoded namespace default permissions.</summary>
        NamespaceDefaultPermissionCache DefaultPermissionCache { get; }
    }

    /// <summary>
    /// Creates the master node manager of a server.
    /// </summary>
    public interface IMainNodeManagerFactory
    {
        /// <summary>Creates the master node manager with the startup node managers.</summary>
        MasterNodeManager CreateMasterNodeManager(
            IServerInternal server,
            ApplicationConfiguration configuration,
            IAsyncNodeManager[] nodeManagers);
    }

    /// <summary>
    /// The default factory of master node managers.
    /// </summary>
    internal sealed class MainNodeManagerFactory : IMainNodeManagerFactory
    {
        public MasterNodeManager CreateMasterNodeManager(
            IServerInternal server,
            ApplicationConfiguration configuration,
            IAsyncNodeManager[] nodeManagers)
        {
            return new MasterNodeManager(server, configuration, nodeManagers);
        }
    }

    /// <summary>
    /// Keeps the requests in progress so a client can cancel them.
    /// </summary>
    public class RequestManager : IDisposable
    {
        private readonly ConcurrentDictionary<uint, CancellationTokenSource> m_requests = new();
        private readonly ILogger m_logger;

        /// <summary>
        /// Creates the request manager of a server.
        /// </summary>
        public RequestManager(IServerInternal server)
        {
            m_logger = (server?.Telemetry).CreateLogger<RequestManager>();
        }

        /// <summary>
        /// Registers a request; the returned source is canceled when the client cancels it.
        /// Dispose the source when the request completes.
        /// </summary>
        public CancellationTokenSource RequestReceived(uint requestHandle, CancellationToken requestToken)
        {
            var source = CancellationTokenSource.CreateLinkedTokenSource(requestToken);
            m_requests[requestHandle] = source;
            return source;
        }

        /// <summary>
        /// Forgets a completed request.
        /// </summary>
        public void RequestCompleted(uint requestHandle, CancellationTokenSource source)
        {
            m_requests.TryRemove(new System.Collections.Generic.KeyValuePair<uint, CancellationTokenSource>(requestHandle, source));
        }

        /// <summary>
        /// Cancels the requests with the handle; returns how many were canceled.
        /// </summary>
        public uint CancelRequests(uint requestHandle)
        {
            if (!m_requests.TryRemove(requestHandle, out CancellationTokenSource? source))
            {
                return 0;
            }

            try
            {
                source.Cancel();
            }
            catch (Exception e) when (e is not OutOfMemoryException)
            {
                m_logger.UnexpectedErrorCancellingRequest(e, requestHandle);
            }

            return 1;
        }

        /// <summary>
        /// Cancels every request.
        /// </summary>
        public void Dispose()
        {
            foreach (uint handle in m_requests.Keys)
            {
                CancelRequests(handle);
            }
        }
    }

    /// <summary>
    /// The aggregate functions the server offers for processed history reads.
    /// </summary>
    public class AggregateManager
    {
        /// <summary>
        /// Creates the aggregate manager of a server.
        /// </summary>
        public AggregateManager(IServerInternal server)
        {
            Server = server;
        }

        /// <summary>The server.</summary>
        public IServerInternal Server { get; }
    }
}
