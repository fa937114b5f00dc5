using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Client
{
    /// <summary>
    /// A cache of what a session learned about the server's nodes.
    /// </summary>
    public interface INodeCache
    {
        /// <summary>
        /// Whether a type is the other type or one of its subtypes.
        /// </summary>
        ValueTask<bool> IsTypeOfAsync(NodeId subType, NodeId superType, CancellationToken ct = default);

        /// <summary>
        /// Forgets everything cached, e.g. after the server's model changed.
        /// </summary>
        void Clear();
    }

    /// <summary>
    /// Caches the supertypes of the types a session asked about.
    /// </summary>
    public sealed class NodeCache : INodeCache
    {
        private readonly ISessionClient m_session;
        private readonly ConcurrentDictionary<NodeId, NodeId> m_superTypes = new();
        private readonly ILogger m_logger;

        /// <summary>
        /// Creates a cache over a session.
        /// </summary>
        public NodeCache(ISessionClient session)
        {
            m_session = session ?? throw new ArgumentNullException(nameof(session));
            m_logger = session.MessageContext.Telemetry.CreateLogger<NodeCache>();
        }

        /// <inheritdoc/>
        public async ValueTask<bool> IsTypeOfAsync(NodeId subType, NodeId superType, CancellationToken ct = default)
        {
            var visited = new HashSet<NodeId>();
            NodeId current = subType;
            while (!current.IsNull)
            {
                if (current == superType)
                {
                    return true;
                }
                if (!visited.Add(current))
                {
                    m_logger.CycleDetectedInTypeHierarchy(subType);
                    return false;
                }
                current = await GetSuperTypeAsync(current, ct).ConfigureAwait(false);
            }
            return false;
        }

        /// <inheritdoc/>
        public void Clear()
        {
            m_superTypes.Clear();
        }

        /// <summary>
        /// The supertype of a type, browsed once and then cached; null for a root type.
        /// </summary>
        private async ValueTask<NodeId> GetSuperTypeAsync(NodeId typeId, CancellationToken ct)
        {
            if (m_superTypes.TryGetValue(typeId, out NodeId superType))
            {
                return superType;
            }
            ArrayOf<BrowseDescription> nodesToBrowse =
            [
                new BrowseDescription
                {
                    NodeId = typeId,
                    BrowseDirection = BrowseDirection.Inverse,
                    ReferenceTypeId = ReferenceTypeIds.HasSubtype,
                    IncludeSubtypes = false,
                    ResultMask = (uint)BrowseResultMask.All
                }
            ];
            BrowseResponse response = await m_session.BrowseAsync(null, null, 0, nodesToBrowse, ct).ConfigureAwait(false);
            ClientBase.ValidateResponse(response.Results, nodesToBrowse);
            BrowseResult result = response.Results[0];
            if (StatusCode.IsBad(result.StatusCode))
            {
                m_logger.ReferencesUnavailableForNode(typeId, result.StatusCode);
                return NodeId.Null;
            }
            if (!result.ContinuationPoint.IsEmpty)
            {
                await m_session.BrowseNextAsync(null, true, [result.ContinuationPoint], CancellationToken.None).ConfigureAwait(false);
            }
            superType = result.References.Count == 0
                ? NodeId.Null
                : ExpandedNodeId.ToNodeId(result.References[0].NodeId, m_session.MessageContext.NamespaceUris);
            m_superTypes[typeId] = superType;
            return superType;
        }
    }
}
