using System;
using System.Globalization;

namespace Opc.Ua
{
    /// <summary>
    /// A UTC timestamp with the range of the OPC UA binary encoding: ticks since 1601-01-01,
    /// where every time before that is MinValue.
    /// </summary>
    public readonly partial struct DateTimeUtc : IEquatable<DateTimeUtc>, IComparable<DateTimeUtc>, IFormattable
    {
        private static readonly long s_epochTicks = new DateTime(1601, 1, 1, 0, 0, 0, DateTimeKind.Utc).Ticks;
        private readonly long m_ticks;

        /// <summary>
        /// Creates a timestamp from a date time; local times are converted to UTC.
        /// </summary>
        public DateTimeUtc(DateTime value)
        {
            if (value.Kind == DateTimeKind.Local)
            {
                value = value.ToUniversalTime();
            }
            m_ticks = value.Ticks <= s_epochTicks ? 0 : value.Ticks - s_epochTicks;
        }

        /// <summary>
        /// Creates a timestamp from a date time offset.
        /// </summary>
        public DateTimeUtc(DateTimeOffset value)
            : this(value.UtcDateTime)
        {
        }

        private DateTimeUtc(long ticksSince1601)
        {
            m_ticks = ticksSince1601 < 0 ? 0 : ticksSince1601;
        }

        /// <summary>
        /// The smallest value, 1601-01-01, which the encoding uses for "no time".
        /// </summary>
        public static readonly DateTimeUtc MinValue;

        /// <summary>
        /// The largest value.
        /// </summary>
        public static readonly DateTimeUtc MaxValue = new(DateTime.MaxValue);

        /// <summary>
        /// The current time.
        /// </summary>
        public static DateTimeUtc Now => new(DateTime.UtcNow);

        /// <summary>
        /// Creates a timestamp from a date time.
        /// </summary>
        public static DateTimeUtc From(DateTime value) => new(value);

        /// <summary>
        /// Creates a timestamp from a date time offset.
        /// </summary>
        public static DateTimeUtc From(DateTimeOffset value) => new(value);

        /// <summary>
        /// Creates a timestamp from the 100 ns intervals since 1601-01-01 (the file time).
        /// </summary>
        public static DateTimeUtc FromFileTime(long fileTime) => new(fileTime);

        /// <summary>
        /// The 100 ns intervals since 1601-01-01.
        /// </summary>
        public long ToFileTime() => m_ticks;

        /// <summary>
        /// The ticks of the date time.
        /// </summary>
        public long Ticks => m_ticks + s_epochTicks;

        /// <summary>
        /// True for MinValue.
        /// </summary>
        public bool IsNull => m_ticks == 0;

        /// <summary>
        /// The value as a UTC date time.
        /// </summary>
        public DateTime ToDateTime() => new(m_ticks + s_epochTicks, DateTimeKind.Utc);

        /// <summary>
        /// The value as a UTC date time.
        /// </summary>
        public DateTime Value => ToDateTime();

        /// <summary>
        /// Adds a time span.
        /// </summary>
        public DateTimeUtc Add(TimeSpan span) => new(ToDateTime().Add(span));

        /// <summary>
        /// Adds milliseconds.
        /// </summary>
        public DateTimeUtc AddMilliseconds(double milliseconds) => new(ToDateTime().AddMilliseconds(milliseconds));

        /// <summary>
        /// Adds seconds.
        /// </summary>
        public DateTimeUtc AddSeconds(double seconds) => new(ToDateTime().AddSeconds(seconds));

        /// <inheritdoc/>
        public bool Equals(DateTimeUtc other) => m_ticks == other.m_ticks;

        /// <inheritdoc/>
        public override bool Equals(object? obj)
        {
            return obj switch
            {
                DateTimeUtc other => Equals(other),
                DateTime other => Equals(new DateTimeUtc(other)),
                _ => false
            };
        }

        /// <inheritdoc/>
        public override int GetHashCode() => m_ticks.GetHashCode();

        /// <inheritdoc/>
        public int CompareTo(DateTimeUtc other) => m_ticks.CompareTo(other.m_ticks);

        /// <inheritdoc/>
        public override string ToString() => ToString(null, CultureInfo.InvariantCulture);

        /// <inheritdoc/>
        public string ToString(string? format, IFormatProvider? formatProvider)
        {
            return ToDateTime().ToString(format ?? "yyyy-MM-ddTHH:mm:ss.fffffffZ", formatProvider ?? CultureInfo.InvariantCulture);
        }

        public static bool operator ==(DateTimeUtc left, DateTimeUtc right) => left.m_ticks == right.m_ticks;
        public static bool operator !=(DateTimeUtc left, DateTimeUtc right) => left.m_ticks != right.m_ticks;
        public static bool operator <(DateTimeUtc left, DateTimeUtc right) => left.m_ticks < right.m_ticks;
        public static bool operator >(DateTimeUtc left, DateTimeUtc right) => left.m_ticks > right.m_ticks;
        public static bool operator <=(DateTimeUtc left, DateTimeUtc right) => left.m_ticks <= right.m_ticks;
        public static bool operator >=(DateTimeUtc left, DateTimeUtc right) => left.m_ticks >= right.m_ticks;
        public static TimeSpan operator -(DateTimeUtc left, DateTimeUtc right) => TimeSpan.FromTicks(left.m_ticks - right.m_ticks);
        public static DateTimeUtc operator +(DateTimeUtc left, TimeSpan right) => left.Add(right);
        public static DateTimeUtc operator -(DateTimeUtc left, TimeSpan right) => left.Add(-right);
        public static implicit operator DateTimeUtc(DateTime value) => new(value);
        public static implicit operator DateTime(DateTimeUtc value) => value.ToDateTime();
    }
}
