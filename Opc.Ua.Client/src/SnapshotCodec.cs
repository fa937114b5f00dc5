/*
 * Saves client subscription state and session configuration as OPC UA binary snapshots, and reads
 * them back from either this header-bearing layout or a headerless one. Each save writes a header
 * (a -2 marker, the version, the payload kind, then the context's namespace and server URI tables)
 * before the payload. Each load reads four bytes and replays them through PrefixReplayStream so
 * the decoder still sees them. The marker then selects either the current types or the V0 types,
 * which convert via ToCurrent. Loading rebuilds the URI tables, checks each monitored item's
 * namespace indexes against them, and rejects any byte left after the payload.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using Opc.Ua;
using Opc.Ua.Client;

namespace Opc.Ua.Client
{
    internal static class SnapshotCodec
    {
        /// <summary>
        /// This value goes in the first Int32. ReadHeader treats values of -1 or more as a
        /// string-array length, so a headerless stream, which opens with the namespace table
        /// length, can be told apart from one carrying this marker.
        /// </summary>
        private const int kDiscriminator = -2;
        private const int kVersion = 1;
        /// <summary>
        /// The payload kind is written after the version. A load fails when the stored kind differs
        /// from the one its entry point expects, so a configuration snapshot cannot be read as a
        /// subscription list.
        /// </summary>
        private const int kSubscriptions = 1;
        private const int kConfiguration = 2;

        /// <summary>
        /// Writes the header, then the subscription count as an Int32, then each subscription in
        /// order. This is the exact sequence LoadSubscriptions reads back.
        /// </summary>
        internal static void SaveSubscriptions(
            Stream stream,
            IServiceMessageContext context,
            ArrayOf<SubscriptionState> subscriptions)
        {
            using var encoder = new BinaryEncoder(stream, context, true);
            WriteHeader(encoder, context, kSubscriptions);
            encoder.WriteInt32(null, subscriptions.Count);
            foreach (SubscriptionState subscription in subscriptions)
            {
                subscription.Encode(encoder);
            }
        }

        /// <summary>
        /// restoredContext is a copy of context. It takes the snapshot's namespace and server
        /// tables only when context holds at most one namespace URI. Otherwise it keeps the
        /// caller's tables, and each subscription is remapped into them before being returned.
        /// </summary>
        internal static ArrayOf<SubscriptionState> LoadSubscriptions(
            Stream stream,
            IServiceMessageContext context,
            out ServiceMessageContext restoredContext)
        {
            byte[] prefix = ReadPrefix(stream);
            using var replay = new PrefixReplayStream(stream, prefix);

            // Decoding always uses the snapshot's own tables, assigned below, so indexes in the
            // payload resolve as they were written, whatever tables the caller holds.
            var decodingContext = new ServiceMessageContext(context, context.Telemetry);
            using var decoder = new BinaryDecoder(replay, decodingContext, true);
            bool isClassic = ReadHeader(decoder, prefix, kSubscriptions);
            (NamespaceTable namespaces, StringTable serverUris) = ReadTables(decoder);
            restoredContext = new ServiceMessageContext(context, context.Telemetry);
            if (restoredContext.NamespaceUris.Count <= 1)
            {
                restoredContext.NamespaceUris = namespaces;
                restoredContext.ServerUris = serverUris;
            }
            decodingContext.NamespaceUris = namespaces;
            decodingContext.ServerUris = serverUris;
            int count = decoder.ReadInt32(null);
            // The count is bounded before the loop. Negative values are rejected, and
            // MaxArrayLength applies only when it is positive, so a context with 0 imposes no
            // upper limit.
            if (count < 0) throw InvalidData("A subscription count cannot be negative.");
            if (context.MaxArrayLength > 0 && count > context.MaxArrayLength)
            {
                throw new ServiceResultException(
                    StatusCodes.BadEncodingLimitsExceeded,
                    "The subscription count exceeds MaxArrayLength.");
            }

            var result = new List<SubscriptionState>();
            for (int i = 0; i < count; i++)
            {
                SubscriptionState state;
                // Headerless input holds the V0 layout, which is decoded and converted with
                // ToCurrent. Input with the -2 header uses the current layout.
                if (isClassic)
                {
                    var v = new SubscriptionStateV0();
                    v.Decode(decoder);
                    state = v.ToCurrent();
                }
                else
                {
                    state = new SubscriptionState();
                    state.Decode(decoder);
                }
                // Indexes are checked against the snapshot table first, so an out-of-range index
                // fails here instead of reaching the remapping step.
                ValidateSubscription(state, decodingContext.NamespaceUris);
                // Reference inequality means restoredContext kept the caller's tables. The
                // subscription is then re-encoded into them and checked again, because its indexes
                // now refer to a different table.
                if (!ReferenceEquals(restoredContext.NamespaceUris, namespaces))
                {
                    state = RemapSubscription(state, decodingContext, restoredContext);
                    ValidateSubscription(state, restoredContext.NamespaceUris);
                }
                result.Add(state);
            }
            // The whole stream must be consumed; one more readable byte after the last
            // subscription fails the load.
            EnsureEnd(replay);
            return [.. result];
        }

        /// <summary>
        /// Translates indexes by a round trip: the state is encoded with the source tables, then
        /// decoded with the destination context while SetMappingTables names the tables the encoded
        /// indexes came from. For example, with a source table of [OpcUa, urn:a] and a destination
        /// table of [OpcUa, urn:b, urn:a], a node in namespace 1 comes back in namespace 2.
        /// </summary>
        private static SubscriptionState RemapSubscription(
            SubscriptionState state,
            ServiceMessageContext source,
            IServiceMessageContext destination)
        {
            using var memory = new MemoryStream();
            using var encoder = new BinaryEncoder(memory, source, true);
            state.Encode(encoder);
            memory.Position = 0;
            using var decoder = new BinaryDecoder(memory, destination, true);
            decoder.SetMappingTables(source.NamespaceUris, source.ServerUris);
            var result = new SubscriptionState();
            result.Decode(decoder);
            return result;
        }

        /// <summary>
        /// Writes the header and then the configuration, whose own encoding carries everything
        /// else, including its subscriptions.
        /// </summary>
        internal static void SaveConfiguration(
            Stream stream,
            IServiceMessageContext context,
            SessionConfiguration configuration)
        {
            using var encoder = new BinaryEncoder(stream, context, true);
            WriteHeader(encoder, context, kConfiguration);
            configuration.Encode(encoder);
        }

        /// <summary>
        /// Builds a fresh context from telemetry with the client data types registered, then
        /// decodes directly against the snapshot's tables with no remapping. Each contained
        /// subscription is validated against those tables before the end-of-stream check.
        /// </summary>
        internal static SessionConfiguration LoadConfiguration(
            Stream stream,
            ITelemetryContext telemetry)
        {
            var context = telemetry.Create();
            context.Factory.Builder.AddOpcUaClientDataTypes();
            byte[] prefix = ReadPrefix(stream);
            using var replay = new PrefixReplayStream(stream, prefix);
            using var decoder = new BinaryDecoder(replay, context, true);
            bool isClassic = ReadHeader(decoder, prefix, kConfiguration);
            (NamespaceTable namespaces, StringTable serverUris) = ReadTables(decoder);
            context.NamespaceUris = namespaces;
            context.ServerUris = serverUris;
            SessionConfiguration configuration;
            if (isClassic)
            {
                var v = new SessionConfigurationV0();
                v.Decode(decoder);
                configuration = v.ToCurrent();
            }
            else
            {
                configuration = new SessionConfiguration();
                configuration.Decode(decoder);
            }
            foreach (SubscriptionState state in configuration.Subscriptions)
            {
                ValidateSubscription(state, namespaces);
            }
            EnsureEnd(replay);
            return configuration;
        }

        /// <summary>
        /// Three Int32 values (marker, version, kind) followed by two string arrays. ReadHeader
        /// consumes the Int32 values and ReadTables consumes the arrays.
        /// </summary>
        private static void WriteHeader(
            BinaryEncoder encoder,
            IServiceMessageContext context,
            int kind)
        {
            encoder.WriteInt32(null, kDiscriminator);
            encoder.WriteInt32(null, kVersion);
            encoder.WriteInt32(null, kind);
            encoder.WriteStringArray(null, context.NamespaceUris.ToArrayOf());
            encoder.WriteStringArray(null, context.ServerUris.ToArrayOf());
        }

        /// <summary>
        /// Returns true for headerless input. The marker comes from the buffered prefix; in
        /// headerless input it is the namespace table length (-1 or a count), so nothing is
        /// consumed and ReadTables starts at those same bytes. Only -2 is accepted as a header
        /// marker, and -3 or lower fails. For a header, the marker is re-read through the decoder
        /// and discarded before the version and kind are checked.
        /// </summary>
        private static bool ReadHeader(BinaryDecoder decoder, byte[] prefix, int expectedKind)
        {
            int marker = BinaryPrimitives.ReadInt32LittleEndian(prefix);
            if (marker >= -1) return true;
            if (marker != kDiscriminator) throw InvalidData("Unknown classic snapshot discriminator.");
            decoder.ReadInt32(null);
            if (decoder.ReadInt32(null) != kVersion) throw InvalidData("Unsupported classic snapshot version.");
            if (decoder.ReadInt32(null) != expectedKind)
            {
                throw InvalidData("The classic snapshot payload kind does not match the loading entry point.");
            }
            return false;
        }

        /// <summary>
        /// A non-null namespace table must be nonempty, start with the OPC UA namespace, and hold
        /// at most 65536 entries, the number a 16-bit namespace index can address. Namespace
        /// entries may not be null or empty; server URIs may not be null but may be empty. A null
        /// array becomes an empty table.
        /// </summary>
        private static (NamespaceTable, StringTable) ReadTables(BinaryDecoder decoder)
        {
            ArrayOf<string> namespaces = ReadTable(decoder);
            ArrayOf<string> serverUris = ReadTable(decoder);
            if (
                (!namespaces.IsNull &&
                    (namespaces.Count == 0 || namespaces[0] != Namespaces.OpcUa)) ||
                namespaces.Count > 65536)
            {
                throw InvalidData("Invalid classic snapshot namespace table.");
            }
            foreach (string? value in namespaces)
            {
                if (string.IsNullOrEmpty(value)) throw InvalidData("A namespace table entry cannot be null or empty.");
            }
            foreach (string? value in serverUris)
            {
                if (value == null) throw InvalidData("A server URI table entry cannot be null.");
            }
            return (
                namespaces.IsNull ? new NamespaceTable() : new NamespaceTable(namespaces.Memory.ToArray()),
                serverUris.IsNull ? new StringTable() : new StringTable(serverUris.Memory.ToArray()));
        }

        /// <summary>
        /// Peeks at the Int32 length so anything below -1 is rejected before decoding. The prefix
        /// is then replayed through a nested decoder sharing the outer context, so ReadStringArray
        /// sees the length again.
        /// </summary>
        private static ArrayOf<string> ReadTable(BinaryDecoder decoder)
        {
            byte[] prefix = ReadPrefix(decoder.BaseStream);
            int length = BinaryPrimitives.ReadInt32LittleEndian(prefix);
            if (length < -1) throw InvalidData("An invalid negative URI table length was encountered.");
            using var replay = new PrefixReplayStream(decoder.BaseStream, prefix);
            using var nested = new BinaryDecoder(replay, decoder.Context, true);
            return nested.ReadStringArray(null);
        }

        /// <summary>
        /// Each monitored item's start node, resolved node and encoding must use an index below the
        /// table count; null ids and encodings are skipped. With a two-entry table, index 1 passes
        /// and index 2 fails.
        /// </summary>
        private static void ValidateSubscription(SubscriptionState state, NamespaceTable namespaces)
        {
            foreach (MonitoredItemState item in state.MonitoredItems)
            {
                ValidateNodeId(item.StartNodeId, namespaces);
                ValidateNodeId(item.ResolvedNodeId, namespaces);
                if (!item.Encoding.IsNull &&
                    item.Encoding.NamespaceIndex >= namespaces.Count)
                {
                    throw InvalidData(
                        "An encoding namespace index is not present in the snapshot namespace table.");
                }
            }
        }

        private static void ValidateNodeId(NodeId nodeId, NamespaceTable namespaces)
        {
            if (!nodeId.IsNull && nodeId.NamespaceIndex >= namespaces.Count)
            {
                throw InvalidData(
                    "A node namespace index is not present in the snapshot namespace table.");
            }
        }

        /// <summary>
        /// ReadByte returns -1 only at end of stream, so any remaining byte is treated as corrupt
        /// input.
        /// </summary>
        private static void EnsureEnd(Stream stream)
        {
            if (stream.ReadByte() != -1) throw InvalidData("Unexpected trailing bytes in a classic snapshot.");
        }

        /// <summary>
        /// Loops because Stream.Read may return fewer bytes than requested. A zero-byte read before
        /// four bytes arrive means the stream ended inside the header.
        /// </summary>
        private static byte[] ReadPrefix(Stream stream)
        {
            if (stream == null) throw new ArgumentNullException(nameof(stream));
            var prefix = new byte[4];
            int offset = 0;
            while (offset < prefix.Length)
            {
                int read = stream.Read(prefix, offset, prefix.Length - offset);
                if (read == 0) throw InvalidData("Truncated classic snapshot header.");
                offset += read;
            }
            return prefix;
        }

        private static ServiceResultException InvalidData(string message)
            => new(StatusCodes.BadDecodingError, message);

        /// <summary>
        /// A read-only view that yields the already consumed prefix bytes and then the rest of
        /// source, so position 0 is where the prefix began. The logical position is tracked in
        /// m_position, and source is read only once the prefix is exhausted.
        /// </summary>
        private sealed class PrefixReplayStream(Stream source, byte[] prefix) : Stream
        {
            private readonly Stream m_source = source;
            private readonly byte[] m_prefix = prefix;
            /// <summary>
            /// When source is seekable, the prefix was just read from it, so its current position
            /// minus the prefix length is where logical offset 0 lies; Length is measured from
            /// there.
            /// </summary>
            private readonly long m_origin = source.CanSeek
                ? source.Position - prefix.Length : 0;
            private long m_position;

            public override bool CanRead => m_source.CanRead;
            public override bool CanSeek => m_source.CanSeek;
            public override bool CanWrite => false;
            public override long Length => CanSeek
                ? m_source.Length - m_origin : throw new NotSupportedException();
            public override long Position
            {
                get => m_position;
                set => Seek(value, SeekOrigin.Begin);
            }

            /// <summary>
            /// The bounds check is written as offset &gt; buffer.Length - count so that offset +
            /// count cannot overflow. Bytes still inside the prefix are copied first, and the rest
            /// of the request comes from a single source read, which may return fewer bytes. For a
            /// read of 10 at position 1, three prefix bytes are copied and up to seven come from
            /// source.
            /// </summary>
            public override int Read(byte[] buffer, int offset, int count)
            {
                if (buffer == null) throw new ArgumentNullException(nameof(buffer));
                if (offset < 0 || count < 0 || offset > buffer.Length - count)
                    throw new ArgumentOutOfRangeException(nameof(offset));

                int total = 0;
                if (m_position < m_prefix.Length)
                {
                    total = Math.Min(count, m_prefix.Length - (int)m_position);
                    Array.Copy(m_prefix, (int)m_position, buffer, offset, total);
                    m_position += total;
                }
                if (total < count)
                {
                    int read = m_source.Read(buffer, offset + total, count - total);
                    m_position += read;
                    total += read;
                }
                return total;
            }

            /// <summary>
            /// Source never moves back into the prefix region. A target inside the prefix puts
            /// source just after the prefix and leaves m_position at the target, so the next Read
            /// replays the prefix from there. For target 2, source moves to origin + 4, and a read
            /// returns prefix bytes 2 and 3 before any source data. Checked arithmetic turns
            /// overflow into an exception.
            /// </summary>
            public override long Seek(long offset, SeekOrigin origin)
            {
                if (!CanSeek) throw new NotSupportedException();
                long target = origin switch
                {
                    SeekOrigin.Begin => offset,
                    SeekOrigin.Current => checked(m_position + offset),
                    SeekOrigin.End => checked(Length + offset),
                    _ => throw new ArgumentOutOfRangeException(nameof(origin))
                };
                if (target < 0) throw new IOException("Cannot seek before the start of a classic snapshot.");
                m_source.Position = checked(m_origin + Math.Max(m_prefix.Length, target));
                m_position = target;
                return target;
            }

            /// <summary>
            /// Flush, SetLength and Write all throw NotSupportedException, matching CanWrite
            /// returning false.
            /// </summary>
            public override void Flush() => throw new NotSupportedException();
            public override void SetLength(long value) => throw new NotSupportedException();
            public override void Write(byte[] buffer, int offset, int count)
                => throw new NotSupportedException();
        }
    }
}
