/*
 * Reads state machine nodes into snapshot records in two server round trips. The first translates
 * browse paths beneath the state machine node into node ids, and the second reads the Value
 * attribute of each resolved node. Results stay in the order of the paths given, which is how the
 * callers pick fields by index. A path that does not resolve, or a value with a bad status,
 * becomes a default such as LocalizedText.Null or NodeId.Null instead of an exception.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Client.StateMachines
{
    /// <summary>
    /// Reads the current state of state machines into snapshots.
    /// </summary>
    public static class StateMachineSnapshots
    {
        /// <summary>
        /// Reads the CurrentState of a state machine.
        /// </summary>
        public static async ValueTask<StateMachineSnapshot> ReadStateMachineAsync(
            this ISessionClient session,
            NodeId stateMachineId,
            CancellationToken ct = default)
        {
            // One path gives one value, so values[0] is the CurrentState value.
            ArrayOf<DataValue> values = await ReadPathsAsync(session, stateMachineId, [[BrowseNames.CurrentState]], ct)
                .ConfigureAwait(false);
            // The timestamp comes from the server timestamp, because the read asks for both
            // timestamps.
            return new StateMachineSnapshot(
                stateMachineId,
                values[0].GetValue(LocalizedText.Null),
                values[0].ServerTimestamp.ToDateTime(),
                values[0].StatusCode);
        }

        /// <summary>
        /// Reads the CurrentState and LastTransition of a finite state machine with their ids.
        /// </summary>
        public static async ValueTask<FiniteStateSnapshot> ReadFiniteStateMachineAsync(
            this ISessionClient session,
            NodeId stateMachineId,
            CancellationToken ct = default)
        {
            // The order of the paths fixes the indexes below: 0 is CurrentState, 1 is its Id, 2 is
            // LastTransition and 3 is its Id.
            ArrayOf<DataValue> values = await ReadPathsAsync(
                session,
                stateMachineId,
                [
                    [BrowseNames.CurrentState],
                    [BrowseNames.CurrentState, BrowseNames.Id],
                    ["LastTransition"],
                    ["LastTransition", BrowseNames.Id]
                ],
                ct).ConfigureAwait(false);
            // The timestamp and status describe CurrentState only; a missing LastTransition still
            // yields a snapshot, with null defaults for its fields.
            return new FiniteStateSnapshot(
                stateMachineId,
                values[0].GetValue(LocalizedText.Null),
                values[1].GetValue(NodeId.Null),
                values[2].GetValue(LocalizedText.Null),
                values[3].GetValue(NodeId.Null),
                values[0].ServerTimestamp.ToDateTime(),
                values[0].StatusCode);
        }

        /// <summary>
        /// Reads the values at browse paths beneath a node; a path that does not resolve gives
        /// a BadNotFound value.
        /// </summary>
        private static async ValueTask<ArrayOf<DataValue>> ReadPathsAsync(
            ISessionClient session,
            NodeId startingNode,
            string[][] paths,
            CancellationToken ct)
        {
            // Each path becomes a BrowsePath from the same starting node, with one element per
            // name. Each element follows hierarchical references including subtypes, so
            // [CurrentState, Id] is two steps.
            ArrayOf<BrowsePath> browsePaths = ArrayOf.Wrapped(Array.ConvertAll(paths, names => new BrowsePath
            {
                StartingNode = startingNode,
                RelativePath = new RelativePath
                {
                    Elements = ArrayOf.Wrapped(Array.ConvertAll(names, name => new RelativePathElement
                    {
                        ReferenceTypeId = ReferenceTypeIds.HierarchicalReferences,
                        IncludeSubtypes = true,
                        TargetName = new QualifiedName(name)
                    }))
                }
            }));
            TranslateBrowsePathsToNodeIdsResponse translated = await session
                .TranslateBrowsePathsToNodeIdsAsync(null, browsePaths, ct).ConfigureAwait(false);
            // The results are validated against the request before they are indexed by position.
            ClientBase.ValidateResponse(translated.Results, browsePaths);
            var nodes = new ReadValueId[paths.Length];
            for (int ii = 0; ii < nodes.Length; ii++)
            {
                // Results are indexed by position, so result ii belongs to path ii.
                BrowsePathResult result = translated.Results[ii];
                // A bad status or an empty target list gives NodeId.Null; otherwise only the first
                // target is used, converted with the session's namespace table.
                nodes[ii] = new ReadValueId
                {
                    NodeId = StatusCode.IsBad(result.StatusCode) || result.Targets.Count == 0
                        ? NodeId.Null
                        : ExpandedNodeId.ToNodeId(result.Targets[0].TargetId, session.MessageContext.NamespaceUris),
                    AttributeId = Attributes.Value
                };
            }
            ArrayOf<ReadValueId> nodesToRead = ArrayOf.Wrapped(nodes);
            // A maxAge of 0 asks the server for current values rather than cached ones.
            ReadResponse response = await session.ReadAsync(null, 0, TimestampsToReturn.Both, nodesToRead, ct)
                .ConfigureAwait(false);
            ClientBase.ValidateResponse(response.Results, nodesToRead);
            var values = new DataValue[nodes.Length];
            for (int ii = 0; ii < values.Length; ii++)
            {
                // Entries with a null node id are replaced with BadNotFound, whatever the server
                // returned for that slot.
                values[ii] = nodes[ii].NodeId.IsNull
                    ? DataValue.FromStatusCode(StatusCodes.BadNotFound)
                    : response.Results[ii];
            }
            return ArrayOf.Wrapped(values);
        }

        /// <summary>
        /// A bad status returns the default without looking at the value; otherwise the variant's
        /// own GetValue is called with the same default.
        /// </summary>
        private static T GetValue<T>(this DataValue value, T defaultValue)
        {
            return StatusCode.IsBad(value.StatusCode) ? defaultValue : value.WrappedValue.GetValue(defaultValue);
        }
    }
}
