/*
 * Helpers that generated model proxies use to find nodes beneath an object through a live session.
 * Every lookup goes through BrowseAsync, which browses one node's forward hierarchical references,
 * including subtypes, and turns a bad status into a ServiceResultException. ResolveAsync picks one
 * child by qualified browse name and rejects ambiguous matches. EnumerateAsync streams object
 * children whose type definition passes the node cache's IsTypeOfAsync check against the expected
 * type, and wraps each one in a proxy. The proxy overloads get their ISession through
 * RequireSession, so a proxy whose session holder is not an ISession fails before any browse.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
namespace Opc.Ua.Client
{
    /// <summary>
    /// Access methods for generated model proxies.
    /// </summary>
    public static class ClientModelAccess
    {
        /// <summary>
        /// Resolves a direct child by namespace URI and browse name.
        /// </summary>
        public static ValueTask<NodeId> ResolveAsync(
            ObjectTypeClient proxy,
            string namespaceUri,
            string browseName,
            CancellationToken cancellationToken)
            => ResolveAsync(RequireSession(proxy), proxy.ObjectId, namespaceUri, browseName, cancellationToken);

        /// <summary>
        /// Resolves a direct child by namespace URI and browse name.
        /// </summary>
        public static async ValueTask<NodeId> ResolveAsync(
            ISession session,
            NodeId parent,
            string namespaceUri,
            string browseName,
            CancellationToken cancellationToken)
        {
            if (session == null) throw new ArgumentNullException(nameof(session));
            if (namespaceUri == null) throw new ArgumentNullException(nameof(namespaceUri));
            if (browseName == null) throw new ArgumentNullException(nameof(browseName));
            // GetIndex gives a negative index for an unregistered URI. No child can carry that
            // namespace, so Null is returned without browsing.
            int index = session.NamespaceUris.GetIndex(namespaceUri);
            if (index < 0) return NodeId.Null;
            var expected = new QualifiedName(browseName, (ushort)index);
            NodeId result = NodeId.Null;
            ExpandedNodeId firstMatch = default;
            bool found = false;
            var firstReferenceTypes = new HashSet<NodeId>();
            // Class mask 0 browses children of every node class, so variables, methods and objects
            // can all be resolved.
            foreach (ReferenceDescription reference in await BrowseAsync(
                session,
                parent,
                0,
                cancellationToken).ConfigureAwait(false))
            {
                if (reference.BrowseName != expected) continue;
                if (reference.NodeId.IsNull) continue;
                // ToNodeId yields Null for ids that cannot map to this session's namespace table.
                // Such a match is still kept in firstMatch so that a later, different target is
                // detected.
                NodeId current = ExpandedNodeId.ToNodeId(reference.NodeId, session.NamespaceUris);
                // If either side lacks a local id, identity falls back to comparing expanded ids
                // with the previous match. Otherwise the local ids are compared. On the first
                // match this value is ignored because found is false.
                bool sameNode = result.IsNull || current.IsNull
                    ? firstMatch == reference.NodeId
                    : result == current;
                if (found && !sameNode)
                {
                    throw ServiceResultException.Create(
                        StatusCodes.BadBrowseNameDuplicated,
                        "The server exposes an ambiguous standard child.");
                }
                // Only locally resolvable matches record their reference type. The same node
                // reported twice through one reference type is rejected, but the same node under
                // different reference types is accepted.
                if (!current.IsNull && !firstReferenceTypes.Add(reference.ReferenceTypeId))
                {
                    throw ServiceResultException.Create(
                        StatusCodes.BadBrowseNameDuplicated,
                        "The server exposes an ambiguous standard child.");
                }
                result = current;
                firstMatch = reference.NodeId;
                found = true;
            }
            // Null both when nothing matched and when the match had no local id.
            return result;
        }

        /// <summary>
        /// Enumerates direct children whose type is the supplied expanded type.
        /// </summary>
        public static IAsyncEnumerable<TProxy> EnumerateAsync<TProxy>(
            ObjectTypeClient parent,
            ExpandedNodeId expectedType,
            Func<ISession, NodeId, ITelemetryContext, TProxy> create,
            CancellationToken cancellationToken = default)
            where TProxy : ObjectTypeClient
        {
            // These checks run outside the local iterator, so bad arguments throw at the call
            // rather than at the first MoveNext.
            if (create == null) throw new ArgumentNullException(nameof(create));
            ISession session = RequireSession(parent);
            return EnumerateCoreAsync(cancellationToken);

            async IAsyncEnumerable<TProxy> EnumerateCoreAsync(
                [EnumeratorCancellation] CancellationToken ct)
            {
                // An expected type whose namespace is not in the session's table becomes Null, and
                // the sequence ends empty without a browse.
                NodeId resolvedType = ExpandedNodeId.ToNodeId(expectedType, session.NamespaceUris);
                if (resolvedType.IsNull) yield break;
                var seen = new HashSet<NodeId>();
                // Class mask 1 limits the browse to Object nodes.
                foreach (ReferenceDescription child in
                    await BrowseAsync(session, parent.ObjectId, 1, ct).ConfigureAwait(false))
                {
                    NodeId childType = ExpandedNodeId.ToNodeId(child.TypeDefinition, session.NamespaceUris);
                    NodeId childId = ExpandedNodeId.ToNodeId(child.NodeId, session.NamespaceUris);
                    // A child reached through several hierarchical references appears more than
                    // once. seen keeps only its first occurrence, so each node yields at most one
                    // proxy. Children without a local id or type definition are skipped.
                    if (childId.IsNull || childType.IsNull || !seen.Add(childId)) continue;
                    if (await session.NodeCache.IsTypeOfAsync(
                        childType,
                        resolvedType,
                        ct).ConfigureAwait(false))
                    {
                        // Each proxy shares the parent's session and telemetry context.
                        yield return create(session, childId, parent.Telemetry);
                    }
                }
            }
        }

        /// <summary>
        /// Browses one hierarchical level.
        /// </summary>
        public static async ValueTask<ArrayOf<ReferenceDescription>> BrowseAsync(
            ISession session,
            NodeId node,
            uint classes,
            CancellationToken cancellationToken)
        {
            if (session == null) throw new ArgumentNullException(nameof(session));
            (ArrayOf<ArrayOf<ReferenceDescription>> results, ArrayOf<ServiceResult> errors) =
                await session.ManagedBrowseAsync(
                    default,
                    default,
                    [node],
                    default,
                    BrowseDirection.Forward,
                    ReferenceTypeIds.HierarchicalReferences,
                    true,
                    classes,
                    cancellationToken).ConfigureAwait(false);
            // Only the first status is inspected because exactly one node was browsed. A missing
            // or good status falls through to the count check.
            if (errors.Count != 0 && ServiceResult.IsBad(errors[0])) throw new ServiceResultException(errors[0]);
            // Any count other than one result list for the single browsed node is treated as an
            // invalid reply.
            if (results.Count != 1) throw ServiceResultException.Create(StatusCodes.BadUnexpectedError, "Browse returned an invalid result.");
            return results[0];
        }

        /// <summary>
        /// Returns the ISession contained in a generated proxy session holder.
        /// </summary>
        public static ISession RequireSession(ObjectTypeClient proxy)
        {
            if (proxy == null) throw new ArgumentNullException(nameof(proxy));
            // The as-cast yields null for a session holder of any other type, and that becomes an
            // ArgumentException naming proxy.
            return proxy.Session as ISession ?? throw new ArgumentException(
                "Model client accessors require an ISession or ManagedSession.", nameof(proxy));
        }
    }

    /// <summary>
    /// A read result that preserves the original DataValue.
    /// </summary>
    /// <typeparam name="T">The typed value.</typeparam>
    public readonly record struct ClientRead<T>(T Value, bool HasValue, DataValue DataValue);
}
