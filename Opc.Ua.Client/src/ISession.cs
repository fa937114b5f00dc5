using System;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Client
{
    /// <summary>
    /// A session with a server: its identity, tables, cache and the services sent in it.
    /// </summary>
    public interface ISession : ISessionClient, IAsyncDisposable
    {
        /// <summary>
        /// The name the session was created with.
        /// </summary>
        string SessionName { get; }

        /// <summary>
        /// The endpoint the session is connected to.
        /// </summary>
        ConfiguredEndpoint ConfiguredEndpoint { get; }

        /// <summary>
        /// The channel the session sends its requests over.
        /// </summary>
        ITransportChannel TransportChannel { get; }

        /// <summary>
        /// The namespace table of the server.
        /// </summary>
        NamespaceTable NamespaceUris { get; }

        /// <summary>
        /// The server table of the server.
        /// </summary>
        StringTable ServerUris { get; }

        /// <summary>
        /// The cache of the nodes read through the session.
        /// </summary>
        INodeCache NodeCache { get; }

        /// <summary>
        /// The identity the session is activated with.
        /// </summary>
        IUserIdentity? Identity { get; }

        /// <summary>
        /// Whether the session is activated on the server.
        /// </summary>
        bool Connected { get; }

        /// <summary>
        /// Creates and activates the session on the server.
        /// </summary>
        ValueTask OpenAsync(
            string sessionName,
            uint sessionTimeout,
            IUserIdentity? identity,
            ArrayOf<string> preferredLocales,
            bool checkDomain,
            bool closeChannel,
            CancellationToken ct = default);

        /// <summary>
        /// Closes the session on the server, and the channel when asked to.
        /// </summary>
        ValueTask<StatusCode> CloseAsync(int timeout, bool closeChannel, CancellationToken ct = default);

        /// <summary>
        /// Reads the value of a node and throws when the service fails.
        /// </summary>
        ValueTask<DataValue> ReadValueAsync(NodeId nodeId, CancellationToken ct = default);

        /// <summary>
        /// Browses nodes and follows every continuation point, returning one reference list and
        /// one result per node.
        /// </summary>
        ValueTask<(ArrayOf<ArrayOf<ReferenceDescription>> Results, ArrayOf<ServiceResult> Errors)> ManagedBrowseAsync(
            RequestHeader? requestHeader,
            ViewDescription? view,
            ArrayOf<NodeId> nodesToBrowse,
            uint maxResultsToReturn,
            BrowseDirection browseDirection,
            NodeId referenceTypeId,
            bool includeSubtypes,
            uint nodeClassMask,
            CancellationToken ct = default);
    }

    /// <summary>
    /// The Attribute service set a session sends.
    /// </summary>
    public interface IAttributeServiceSetClientMethods
    {
        /// <summary>
        /// Reads attributes of nodes.
        /// </summary>
        ValueTask<ReadResponse> ReadAsync(
            RequestHeader? requestHeader,
            double maxAge,
            TimestampsToReturn timestampsToReturn,
            ArrayOf<ReadValueId> nodesToRead,
            CancellationToken ct = default);
    }

    /// <summary>
    /// The View service set a session sends.
    /// </summary>
    public interface IViewServiceSetClientMethods
    {
        /// <summary>
        /// Browses the references of nodes.
        /// </summary>
        ValueTask<BrowseResponse> BrowseAsync(
            RequestHeader? requestHeader,
            ViewDescription? view,
            uint requestedMaxReferencesPerNode,
            ArrayOf<BrowseDescription> nodesToBrowse,
            CancellationToken ct = default);

        /// <summary>
        /// Continues or releases browses.
        /// </summary>
        ValueTask<BrowseNextResponse> BrowseNextAsync(
            RequestHeader? requestHeader,
            bool releaseContinuationPoints,
            ArrayOf<ByteString> continuationPoints,
            CancellationToken ct = default);
    }

    /// <summary>
    /// The NodeManagement service set a session sends.
    /// </summary>
    public interface INodeManagementServiceSetClientMethods
    {
        /// <summary>
        /// Deletes nodes.
        /// </summary>
        ValueTask<DeleteNodesResponse> DeleteNodesAsync(
            RequestHeader? requestHeader,
            ArrayOf<DeleteNodesItem> nodesToDelete,
            CancellationToken ct = default);
    }
}
