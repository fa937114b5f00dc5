using System;

namespace Opc.Ua.Client
{
    /// <summary>
    /// The limits a client keeps when it follows the continuation points of one browse.
    /// </summary>
    internal readonly struct BrowsePagingLimits
    {
        /// <summary>The most pages of one browse.</summary>
        public const int DefaultMaxPages = 10_000;

        /// <summary>The most references of one browse.</summary>
        public const long DefaultMaxReferences = 1_000_000;

        /// <summary>How many pages in a row may come back empty with a continuation point.</summary>
        public const int DefaultMaxEmptyPages = 16;

        /// <summary>How long one browse may take.</summary>
        public static readonly TimeSpan DefaultMaxDuration = TimeSpan.FromMinutes(10);

        private BrowsePagingLimits(TimeProvider timeProvider)
        {
            TimeProvider = timeProvider;
            Started = timeProvider.GetTimestamp();
        }

        /// <summary>The clock the duration is measured with.</summary>
        public TimeProvider TimeProvider { get; }

        /// <summary>When the browse started.</summary>
        public long Started { get; }

        /// <summary>
        /// The default limits, starting now on the clock (the system clock when null).
        /// </summary>
        public static BrowsePagingLimits StartDefault(TimeProvider? timeProvider)
        {
            return new BrowsePagingLimits(timeProvider ?? TimeProvider.System);
        }
    }

    /// <summary>
    /// Counts the pages of one browse against its limits.
    /// </summary>
    internal struct BrowsePageCounter
    {
        private int m_pages;
        private long m_references;
        private int m_emptyPages;

        /// <summary>
        /// Counts a page; returns why another page may not be fetched, or null.
        /// </summary>
        public ServiceResult? Record(in BrowsePagingLimits limits, int referenceCount, bool hasContinuationPoint)
        {
            m_pages++;
            m_references += referenceCount;
            m_emptyPages = referenceCount == 0 && hasContinuationPoint ? m_emptyPages + 1 : 0;
            if (m_pages >= BrowsePagingLimits.DefaultMaxPages)
            {
                return new ServiceResult(StatusCodes.BadEncodingLimitsExceeded, "The browse returned more pages than the client follows.");
            }
            if (m_references > BrowsePagingLimits.DefaultMaxReferences)
            {
                return new ServiceResult(StatusCodes.BadEncodingLimitsExceeded, "The browse returned more references than the client follows.");
            }
            if (m_emptyPages >= BrowsePagingLimits.DefaultMaxEmptyPages)
            {
                return new ServiceResult(StatusCodes.BadNoData, "The server repeatedly returned empty browse pages with a continuation point.");
            }
            if (limits.TimeProvider.GetElapsedTime(limits.Started) > BrowsePagingLimits.DefaultMaxDuration)
            {
                return new ServiceResult(StatusCodes.BadTimeout, "The browse takes longer than the client waits.");
            }
            return null;
        }
    }
}
