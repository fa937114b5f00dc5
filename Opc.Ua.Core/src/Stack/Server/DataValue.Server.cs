namespace Opc.Ua
{
    public partial class DataValue
    {
        /// <summary>A copy with another status code.</summary>
        public DataValue WithStatus(StatusCode statusCode)
        {
            return new DataValue(this) { StatusCode = statusCode };
        }

        /// <summary>A copy with another server timestamp.</summary>
        public DataValue WithServerTimestamp(DateTimeUtc serverTimestamp)
        {
            return new DataValue(this) { ServerTimestamp = serverTimestamp };
        }

        /// <summary>A copy with another source timestamp.</summary>
        public DataValue WithSourceTimestamp(DateTimeUtc sourceTimestamp)
        {
            return new DataValue(this) { SourceTimestamp = sourceTimestamp };
        }

        /// <summary>A copy with another value.</summary>
        public DataValue WithWrappedValue(Variant value)
        {
            return new DataValue(this) { WrappedValue = value };
        }
    }

    /// <summary>
    /// Members of data values that also hold for a missing value.
    /// </summary>
    public static class DataValueServerExtensions
    {
        extension(DataValue? value)
        {
            /// <summary>Whether there is no data value.</summary>
            public bool IsNull => value is null;
        }
    }
}
