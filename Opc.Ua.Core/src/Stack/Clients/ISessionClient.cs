using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua
{
    /// <summary>
    /// A client of a server: the context its messages are encoded in.
    /// </summary>
    public partial interface IClientBase
    {
        /// <summary>
        /// The context of the client: its namespace and server tables, factory and limits.
        /// </summary>
        IServiceMessageContext MessageContext { get; }
    }

    /// <summary>
    /// The services of an open session that the typed object-type clients and the client
    /// helpers call: the Read, Write, Call, Browse, BrowseNext and TranslateBrowsePathsToNodeIds
    /// services.
    /// </summary>
    public partial interface ISessionClient : IClientBase
    {
        /// <summary>
        /// The id the server gave the session.
        /// </summary>
        NodeId SessionId { get; }

        /// <summary>
        /// Reads attributes of nodes.
        /// </summary>
        ValueTask<ReadResponse> ReadAsync(
            RequestHeader? requestHeader,
            double maxAge,
            TimestampsToReturn timestampsToReturn,
            ArrayOf<ReadValueId> nodesToRead,
            CancellationToken ct = default);

        /// <summary>
        /// Writes attributes of nodes.
        /// </summary>
        ValueTask<WriteResponse> WriteAsync(
            RequestHeader? requestHeader,
            ArrayOf<WriteValue> nodesToWrite,
            CancellationToken ct = default);

        /// <summary>
        /// Calls methods of objects.
        /// </summary>
        ValueTask<CallResponse> CallAsync(
            RequestHeader? requestHeader,
            ArrayOf<CallMethodRequest> methodsToCall,
            CancellationToken ct = default);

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

        /// <summary>
        /// Follows browse paths to the nodes at their ends.
        /// </summary>
        ValueTask<TranslateBrowsePathsToNodeIdsResponse> TranslateBrowsePathsToNodeIdsAsync(
            RequestHeader? requestHeader,
            ArrayOf<BrowsePath> browsePaths,
            CancellationToken ct = default);
    }
}
