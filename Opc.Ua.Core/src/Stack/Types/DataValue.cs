using System;
using System.Text;

namespace Opc.Ua
{
    /// <summary>
    /// A value with its status and the times the source and the server stamped it.
    /// </summary>
    public partial class DataValue : IEquatable<DataValue>, ICloneable
    {
        /// <summary>
        /// Creates a null good value.
        /// </summary>
        public DataValue()
        {
        }

        /// <summary>
        /// Creates a good value.
        /// </summary>
        public DataValue(Variant value)
        {
            WrappedValue = value;
        }

        /// <summary>
        /// Creates a value with a status.
        /// </summary>
        public DataValue(Variant value, StatusCode statusCode)
        {
            WrappedValue = value;
            StatusCode = statusCode;
        }

        /// <summary>
        /// Creates a value with a status and the source time.
        /// </summary>
        public DataValue(Variant value, StatusCode statusCode, DateTimeUtc sourceTimestamp)
        {
            WrappedValue = value;
            StatusCode = statusCode;
            SourceTimestamp = sourceTimestamp;
        }

        /// <summary>
        /// Creates a value with a status and both times.
        /// </summary>
        public DataValue(Variant value, StatusCode statusCode, DateTimeUtc sourceTimestamp, DateTimeUtc serverTimestamp)
        {
            WrappedValue = value;
            StatusCode = statusCode;
            SourceTimestamp = sourceTimestamp;
            ServerTimestamp = serverTimestamp;
        }

        /// <summary>
        /// Creates a null value with a status.
        /// </summary>
        public DataValue(StatusCode statusCode)
        {
            StatusCode = statusCode;
        }

        /// <summary>
        /// A copy of another value.
        /// </summary>
        public DataValue(DataValue value)
        {
            WrappedValue = value.WrappedValue;
            StatusCode = value.StatusCode;
            SourceTimestamp = value.SourceTimestamp;
            SourcePicoseconds = value.SourcePicoseconds;
            ServerTimestamp = value.ServerTimestamp;
            ServerPicoseconds = value.ServerPicoseconds;
        }

        /// <summary>
        /// Creates a null value with a status.
        /// </summary>
        public static DataValue FromStatusCode(StatusCode statusCode) => new(statusCode);

        /// <summary>
        /// Creates a null value with a status and the server time.
        /// </summary>
        public static DataValue FromStatusCode(StatusCode statusCode, DateTimeUtc serverTimestamp)
        {
            return new DataValue(statusCode) { ServerTimestamp = serverTimestamp };
        }

        /// <summary>
        /// The value.
        /// </summary>
        public Variant WrappedValue { get; set; }

        /// <summary>
        /// The value as an object.
        /// </summary>
        public object? Value
        {
            get => WrappedValue.Value;
            set => WrappedValue = new Variant(value);
        }

        /// <summary>
        /// The status of the value.
        /// </summary>
        public StatusCode StatusCode { get; set; }

        /// <summary>
        /// When the source stamped the value.
        /// </summary>
        public DateTimeUtc SourceTimestamp { get; set; }

        /// <summary>
        /// Picoseconds added to the source time.
        /// </summary>
        public ushort SourcePicoseconds { get; set; }

        /// <summary>
        /// When the server stamped the value.
        /// </summary>
        public DateTimeUtc ServerTimestamp { get; set; }

        /// <summary>
        /// Picoseconds added to the server time.
        /// </summary>
        public ushort ServerPicoseconds { get; set; }

        /// <summary>
        /// True when the status is good.
        /// </summary>
        public static bool IsGood(DataValue? value) => value != null && StatusCode.IsGood(value.StatusCode);

        /// <summary>
        /// True when the status is bad.
        /// </summary>
        public static bool IsBad(DataValue? value) => value == null || StatusCode.IsBad(value.StatusCode);

        /// <summary>
        /// True when the status is not bad.
        /// </summary>
        public static bool IsNotBad(DataValue? value) => value != null && !StatusCode.IsBad(value.StatusCode);

        /// <summary>
        /// Returns the value when it is of the type.
        /// </summary>
        public bool TryGetValue<T>(out T value) => WrappedValue.TryGetValue(out value);

        /// <inheritdoc/>
        public object Clone() => new DataValue(this);

        /// <inheritdoc/>
        public bool Equals(DataValue? other)
        {
            if (other is null)
            {
                return false;
            }
            return ReferenceEquals(this, other) || (WrappedValue.Equals(other.WrappedValue)
                && StatusCode == other.StatusCode
                && SourceTimestamp == other.SourceTimestamp
                && SourcePicoseconds == other.SourcePicoseconds
                && ServerTimestamp == other.ServerTimestamp
                && ServerPicoseconds == other.ServerPicoseconds);
        }

        /// <inheritdoc/>
        public override bool Equals(object? obj) => obj is DataValue other && Equals(other);

        /// <inheritdoc/>
        public override int GetHashCode() => HashCode.Combine(WrappedValue, StatusCode, SourceTimestamp, ServerTimestamp);

        /// <inheritdoc/>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append(WrappedValue.ToString());
            if (StatusCode != StatusCodes.Good)
            {
                builder.Append(" [").Append(StatusCode.ToString()).Append(']');
            }
            return builder.ToString();
        }
    }
}
