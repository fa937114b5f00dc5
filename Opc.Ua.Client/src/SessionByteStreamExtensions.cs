using System.IO;
using System.Threading;
using System.Threading.Tasks;

#nullable enable

namespace Opc.Ua.Client
{
    /// <summary>
    /// Extension methods that transfer OPC UA byte-string values in bounded
    /// chunks instead of materialising them as one managed byte array.
    /// </summary>
    public static class SessionByteStreamExtensions
    {
        /// <summary>
        /// Reads an unbounded ByteString file or attribute into a writable
        /// stream using non-overlapping Byte-index read ranges.
        /// </summary>
        /// <remarks>
        /// Each request uses <see cref="Attributes.Value"/> and an IndexRange of
        /// "offset:offset+chunkSize-1". This keeps each applied response bounded
        /// and avoids a pathological ByteString holding an unbounded range open.
        /// </remarks>
        /// <exception cref="System.ArgumentNullException">
        /// <paramref name="session"/> or <paramref name="destination"/> is null.
        /// </exception>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// <paramref name="maxBytes"/>, <paramref name="chunkSize"/> or the next
        /// Byte offset is outside its supported range.
        /// </exception>
        /// <exception cref="ServiceResultException">
        /// The server returns a status that cannot be treated as end of data.
        /// </exception>
        public static async ValueTask<long> ReadBytesToAsync(
            this ISessionClient session,
            NodeId nodeId,
            Stream destination,
            long maxBytes,
            int chunkSize = 4096,
            CancellationToken ct = default)
        {
            if (session is null)
            {
                throw new System.ArgumentNullException(nameof(session));
            }
            if (destination is null)
            {
                throw new System.ArgumentNullException(nameof(destination));
            }
            if (!destination.CanWrite)
            {
                throw new System.ArgumentException(
                    "The destination must be writable.",
                    nameof(destination));
            }
            // Offsets are int, so the total transfer cannot exceed int.MaxValue bytes.
            if (maxBytes <= 0 || maxBytes > int.MaxValue)
            {
                throw new System.ArgumentOutOfRangeException(nameof(maxBytes));
            }
            if (chunkSize <= 0 || chunkSize > 1024 * 1024)
            {
                throw new System.ArgumentOutOfRangeException(nameof(chunkSize));
            }

            // Never request more bytes than the session accepts in one ByteString; a non-positive
            // limit leaves chunkSize unchanged.
            if (session.MessageContext.MaxByteStringLength > 0)
            {
                chunkSize = System.Math.Min(
                    chunkSize,
                    session.MessageContext.MaxByteStringLength);
            }

            int offset = 0;
            while (true)
            {
                // Computed in long so the inclusive range end never passes int.MaxValue: at offset
                // int.MaxValue - 9 only 10 bytes are requested.
                int requestLength = (int)System.Math.Min(
                    chunkSize,
                    (long)int.MaxValue - offset + 1);
                // NumericRange bounds are inclusive, so offset 4096 with chunkSize 4096 gives
                // "4096:8191".
                var readValue = new ReadValueId
                {
                    NodeId = nodeId,
                    AttributeId = Attributes.Value,
                    IndexRange = new NumericRange(
                        offset,
                        offset + requestLength - 1).ToString()
                };
                var request = ArrayOf.Create(readValue);

                ReadResponse response = await session.ReadAsync(
                    requestHeader: null,
                    maxAge: 0,
                    timestampsToReturn: TimestampsToReturn.Neither,
                    nodesToRead: request,
                    ct: ct).ConfigureAwait(false);

                // Validated before Results[0] is indexed below.
                ClientBase.ValidateResponse(response.Results, request);
                ClientBase.ValidateDiagnosticInfos(
                    response.DiagnosticInfos,
                    request);

                DataValue dataValue = response.Results[0];
                // A start index past the end of the value is reported with this status; it marks
                // end of data, and offset then equals the bytes written.
                if (dataValue.StatusCode == StatusCodes.BadIndexRangeNoData)
                {
                    return offset;
                }

                if (StatusCode.IsBad(dataValue.StatusCode))
                {
                    throw new ServiceResultException(dataValue.StatusCode);
                }

                Variant value = dataValue.WrappedValue;
                if (!value.TryGetValue(out ByteString chunk))
                {
                    throw new ServiceResultException(
                        StatusCodes.BadTypeMismatch,
                        "The value is not a ByteString.");
                }

                // An empty ByteString is also taken as end of data.
                if (chunk.IsEmpty)
                {
                    return offset;
                }

                // Rejected before writing, so the destination never receives more than maxBytes.
                // With maxBytes 10000 and offset 8192, a 4096-byte chunk exceeds the 1808
                // remaining and throws; earlier chunks stay written.
                if (chunk.Length > requestLength ||
                    chunk.Length > maxBytes - offset)
                {
                    throw new System.IO.IOException(
                        "The ByteString exceeds the requested range or transfer limit.");
                }

                await destination.WriteAsync(chunk.Memory, ct).ConfigureAwait(false);
                // The check above keeps offset at or below maxBytes.
                offset = checked(offset + chunk.Length);
            }
        }
    }
}
