using System;

namespace Opc.Ua.Client.Historian
{
    /// <summary>
    /// Options for the strongly-typed historical access client.
    /// </summary>
    public sealed record class HistoryClientOptions
    {
        /// <summary>
        /// The default number of values to request per node when a read omits
        /// <c>maxValuesPerNode</c>.
        /// </summary>
        public uint DefaultMaxValuesPerNode { get; init; }

        /// <summary>
        /// The maximum number of decoded typed items retained from a single server
        /// page. This guard prevents one oversized continuation page from bypassing
        /// advisory server batch limits.
        /// </summary>
        public int MaxDecodedPageItems { get; init; }

        /// <summary>
        /// Whether typed helpers should pass the current session generation to
        /// <see cref="Session.ReadHistoryAsync"/> so Session can detect reconnects.
        /// </summary>
        public bool BindSessionGeneration { get; init; }

        /// <summary>
        /// The timestamps-to-return value used by typed helpers that do not expose a
        /// per-call timestamp option.
        /// </summary>
        public TimestampsToReturn DefaultTimestampsToReturn { get; init; }

        /// <summary>
        /// The upper bound for a single logical <c>ReadRawAsync</c>
        /// or <c>ReadProcessedAsync</c> call across paged continuations.
        /// </summary>
        public uint MaxPagesPerRead { get; init; } = 100000u;

        /// <summary>
        /// The maximum amount of time a single logical <c>ReadRawAsync</c> or
        /// <c>ReadProcessedAsync</c> call may span across paged continuations.
        /// </summary>
        /// <remarks>
        /// Default <see cref="TimeSpan.Zero"/> disables the time guard.
        /// </remarks>
        public TimeSpan MaxReadDuration { get; init; }
    }
}
