using System;
using System.Globalization;

namespace Opc.Ua
{
    /// <summary>
    /// The timestamp form the GDS model code writes its fixed dates with.
    /// </summary>
    public readonly partial struct DateTimeUtc
    {
        /// <summary>
        /// Parses a date and time written in the invariant culture; a time without an offset is
        /// taken as UTC.
        /// </summary>
        public static DateTimeUtc From(string value)
        {
            return new DateTimeUtc(DateTime.Parse(value, CultureInfo.InvariantCulture,
                DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal));
        }
    }
}
