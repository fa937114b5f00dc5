using System;

namespace Opc.Ua.Client.Historian
{
    /// <summary>
    /// Provide configuration for the client to use
    /// for reading historical events.
    /// </summary>
    public sealed record class HistoricalEventConfigurationInfo
    {
        /// <summary>
        /// Whether the server has history configured.
        /// </summary>
        public bool HasConfiguration { get; init; }

        /// <summary>
        /// The event types that are supported.
        /// </summary>
        public ArrayOf<NodeId> EventTypes { get; init; } = [];

        /// <summary>
        /// The time when the server has archived descriptions
        /// of all events, as UTC.
        /// </summary>
        public DateTime? StartOfArchive { get; init; }

        /// <summary>
        /// The time when the server first started archiving event
        /// descriptions. As UTC.
        /// </summary>
        public DateTime? StartOfOnlineArchive { get; init; }

        /// <summary>
        /// The event fields used to sort the events.
        /// </summary>
        public ArrayOf<SimpleAttributeOperand> SortByEventFields { get; init; } = [];
    }
}
