using System;
using Microsoft.Extensions.Logging;
using Opc.Ua;
using Opc.Ua.Server;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Maps session load (<c>RequestedMaxSessionCount</c> / <c>MaxSessionCount</c>) to the standard <c>ServiceLevel</c>
    /// (255=best … 0=unusable) per OPC 10000-5 7.8.3 — spec-aligned, with gentle degradation (200) as a business band.
    /// </summary>
    internal static class ServerServiceLevelCalculator
    {
        /// <summary>Minimum ServiceLevel when at capacity (still &quot;healthy&quot; band).</summary>
        private const byte HealthyMinimumServiceLevel = 200;
        private const byte MaxServiceLevel = 255;
        /// <summary>Up to this usage fraction, use <see cref="MaxServiceLevel"/>; above, interpolate 255→200 by remaining headroom.</summary>
        private const double FullServiceLevelUsedFraction = 0.2;
        /// <summary>Suppress writes for sub-threshold changes between 200 and 255.</summary>
        private const int UpdateThreshold = 5;

        /// <summary>Desired ServiceLevel from current/max requested sessions.</summary>
        internal static byte CalculateTarget(int currentSessionCount, int maxSessionCount)
        {
            // A non-positive maximum means no configured limit, and no sessions means no load;
            // both report full health and skip the division below.
            if (maxSessionCount <= 0 || currentSessionCount <= 0)
            {
                return MaxServiceLevel;
            }

            if (currentSessionCount >= maxSessionCount)
            {
                return HealthyMinimumServiceLevel;
            }

            double usageFraction = (double)currentSessionCount / maxSessionCount;
            if (usageFraction <= FullServiceLevelUsedFraction)
            {
                return MaxServiceLevel;
            }

            // Headroom rescaled over the band above the 20% cut-off: at 50 of 100 sessions, (1 -
            // 0.5) / 0.8 = 0.625, giving 200 + round(55 * 0.625) = 234.
            double remainingFraction = (1.0 - usageFraction) / (1.0 - FullServiceLevelUsedFraction);
            int serviceLevel = HealthyMinimumServiceLevel + (int)Math.Round(
                (MaxServiceLevel - HealthyMinimumServiceLevel) * remainingFraction);
            // The clamp keeps the cast to byte within 200..255 even if rounding or the input
            // strays outside the band.
            return (byte)Math.Max(HealthyMinimumServiceLevel, Math.Min(MaxServiceLevel, serviceLevel));
        }

        /// <summary>Extreme levels (200 / 255) apply immediately. Other moves use <see cref="UpdateThreshold"/></summary>
        internal static bool ShouldUpdate(byte currentServiceLevel, byte targetServiceLevel)
        {
            // The band ends are always published on any change, so reaching capacity or returning
            // to full health is never held back by the threshold.
            if (targetServiceLevel is HealthyMinimumServiceLevel or MaxServiceLevel)
            {
                return currentServiceLevel != targetServiceLevel;
            }

            // Int arithmetic on the bytes avoids wraparound when the target is lower than the
            // current level.
            return Math.Abs(targetServiceLevel - currentServiceLevel) >= UpdateThreshold;
        }
    }
}
