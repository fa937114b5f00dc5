/*
 * Declares source-generated ILogger extension methods for node cache diagnostics: the
 * LoggerMessage generator supplies each partial method's body from its fixed event id, level and
 * message template. Template placeholders are filled from the parameters of the same name.
 * Free-text error strings carry the SensitiveText attribute from Opc.Ua.Redaction, while node ids
 * and status codes are passed unmarked.
 */
using Microsoft.Extensions.Logging;
using Opc.Ua.Redaction;

namespace Opc.Ua.Client
{
    /// <summary>
    /// Compile-time logging for <see cref="NodeCache"/> diagnostics.
    /// </summary>
    internal static partial class NodeCacheLog
    {
        /// <summary>
        /// Event ids 220 to 225 are unique within this class, so log filters can select each case
        /// by id.
        /// </summary>
        [LoggerMessage(
            EventId = 220,
            Level = LogLevel.Error,
            Message = "Could not find node {NodeId}: {Error}")]
        public static partial void CouldNotFindNodeNodeIdError(
            this ILogger logger,
            ExpandedNodeId nodeId,
            [SensitiveText] string error);

        /// <summary>
        /// Unlike 220 and 222, this takes a local NodeId rather than an ExpandedNodeId.
        /// </summary>
        [LoggerMessage(
            EventId = 221,
            Level = LogLevel.Error,
            Message = "Could not fetch references for node {NodeId}: {Error}")]
        public static partial void CouldNotFetchReferencesNodeNodeId(
            this ILogger logger,
            NodeId nodeId,
            [SensitiveText] string error);

        [LoggerMessage(
            EventId = 222,
            Level = LogLevel.Error,
            Message = "Could not fetch node {NodeId}: {Error}")]
        public static partial void CouldNotFetchNodeNodeIdError(
            this ILogger logger,
            ExpandedNodeId nodeId,
            [SensitiveText] string error);

        /// <summary>
        /// Only the node id is passed; the fixed message itself describes the loop.
        /// </summary>
        [LoggerMessage(
            EventId = 223,
            Level = LogLevel.Warning,
            Message = "Cycle detected while walking the type hierarchy of " +
                      "{NodeId}; the server reported a subtype relation that loops back on itself.")]
        public static partial void CycleDetectedInTypeHierarchy(this ILogger logger, NodeId nodeId);

        /// <summary>
        /// This only logs: the placeholder the message mentions is not created here.
        /// </summary>
        [LoggerMessage(
            EventId = 224,
            Level = LogLevel.Warning,
            Message = "Reading node {NodeId} failed with {StatusCode}; " +
                      "a placeholder node with NodeClass Unspecified is returned for it.")]
        public static partial void NodeReadFailedPlaceholderReturned(
            this ILogger logger,
            NodeId nodeId,
            StatusCode statusCode);

        /// <summary>
        /// Logged at Warning rather than Error, as 224 is.
        /// </summary>
        [LoggerMessage(
            EventId = 225,
            Level = LogLevel.Warning,
            Message = "Browsing node {NodeId} failed with {StatusCode}; " +
                      "it is treated as having no references for this operation and is not cached.")]
        public static partial void ReferencesUnavailableForNode(
            this ILogger logger,
            NodeId nodeId,
            StatusCode statusCode);
    }
}
