/*
 * Serializes values into the OPC UA binary encoding on a stream. Fixed-size numbers go out little
 * endian through a shared 16-byte scratch buffer, and strings, byte strings and arrays carry an
 * Int32 length prefix with -1 for null. Composite types (node ids, localized text, variants, data
 * values, extension objects, diagnostic infos) start with a mask or encoding byte that says which
 * parts follow, then call the scalar writers for those parts. The context supplies the namespace
 * table and the size and nesting limits, where a limit of 0 or less turns its check off. Field
 * names are never written and the namespace push and pop calls do nothing; a depth counter shared
 * by variants, extension objects, diagnostic infos and encodeables is raised by EnterNesting and
 * lowered in each caller's finally block.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace Opc.Ua
{
    /// <summary>
    /// Writes values in the OPC UA binary encoding (little endian, length prefixed strings and
    /// arrays, masked node ids, variants and data values).
    /// </summary>
    public partial class BinaryEncoder : IEncoder
    {
        /// <summary>
        /// Every write goes to this stream; Dispose disposes it only when m_leaveOpen is false.
        /// </summary>
        private readonly Stream m_stream;
        private readonly bool m_leaveOpen;
        /// <summary>
        /// Scratch space reused by every fixed-size write; 16 bytes fits the largest such value, a
        /// Guid, and because it is shared, one encoder must not be written from two threads at
        /// once.
        /// </summary>
        private readonly byte[] m_buffer = new byte[16];
        /// <summary>
        /// Current depth of nested variants, extension objects, diagnostic infos and encodeables,
        /// compared against Context.MaxEncodingNestingLevels.
        /// </summary>
        private int m_nestingLevel;

        /// <summary>
        /// Creates an encoder that writes to a new memory stream.
        /// </summary>
        public BinaryEncoder(IServiceMessageContext context)
            : this(new MemoryStream(), context, false)
        {
        }

        /// <summary>
        /// Creates an encoder that writes to a stream.
        /// </summary>
        public BinaryEncoder(Stream stream, IServiceMessageContext context, bool leaveOpen)
        {
            // Both arguments are required; a null stream or context throws ArgumentNullException
            // from the constructor.
            m_stream = stream ?? throw new ArgumentNullException(nameof(stream));
            Context = context ?? throw new ArgumentNullException(nameof(context));
            m_leaveOpen = leaveOpen;
        }

        /// <summary>
        /// Creates an encoder that writes to a buffer.
        /// </summary>
        public BinaryEncoder(byte[] buffer, int start, int count, IServiceMessageContext context)
            : this(new MemoryStream(buffer, start, count, true), context, false)
        {
        }

        /// <inheritdoc/>
        public EncodingType EncodingType => EncodingType.Binary;

        /// <inheritdoc/>
        public IServiceMessageContext Context { get; }

        /// <summary>
        /// The stream written to.
        /// </summary>
        public Stream BaseStream => m_stream;

        /// <summary>
        /// The position in the stream.
        /// </summary>
        public int Position
        {
            // The stream's long position is cast to int, and setting it moves where the next write
            // lands.
            get => (int)m_stream.Position;
            set => m_stream.Position = value;
        }

        /// <summary>
        /// Encodes a structure into a new byte array.
        /// </summary>
        public static byte[] EncodeObject(IEncodeable value, IServiceMessageContext context)
        {
            // The encoder is built with leaveOpen true, so disposing it at the end of the inner
            // using flushes the memory stream but leaves it open for ToArray.
            using var stream = new MemoryStream();
            using (var encoder = new BinaryEncoder(stream, context, true))
            {
                value.Encode(encoder);
            }
            return stream.ToArray();
        }

        /// <summary>
        /// Encodes a message: the node id of its binary encoding followed by its fields.
        /// </summary>
        public static byte[] EncodeMessage(IEncodeable message, IServiceMessageContext context)
        {
            using var stream = new MemoryStream();
            using (var encoder = new BinaryEncoder(stream, context, true))
            {
                encoder.EncodeMessage(message);
            }
            return stream.ToArray();
        }

        /// <summary>
        /// Writes a message: the node id of its binary encoding followed by its fields.
        /// </summary>
        public void EncodeMessage(IEncodeable message)
        {
            // The binary encoding id is turned into a plain NodeId through the context's namespace
            // table and written before the fields, so a reader can pick the type from the leading
            // id.
            WriteNodeId(null, ExpandedNodeId.ToNodeId(message.BinaryEncodingId, Context.NamespaceUris));
            message.Encode(this);
        }

        /// <summary>
        /// Returns what a memory stream holds.
        /// </summary>
        public byte[] CloseAndReturnBuffer()
        {
            // Only a MemoryStream yields its bytes; any other stream yields an empty array. The
            // encoder is disposed either way, which also disposes the stream unless it was opened
            // with leaveOpen.
            byte[] result = m_stream is MemoryStream memory ? memory.ToArray() : [];
            Dispose();
            return result;
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            // Flush runs first so buffered bytes reach the stream even when the stream is left
            // open for the caller.
            m_stream.Flush();
            if (!m_leaveOpen)
            {
                m_stream.Dispose();
            }
            GC.SuppressFinalize(this);
        }

        /// <inheritdoc/>
        public void PushNamespace(string namespaceUri)
        {
        }

        /// <inheritdoc/>
        public void PopNamespace()
        {
        }

        /// <inheritdoc/>
        public void WriteBoolean(string? fieldName, bool value) => m_stream.WriteByte(value ? (byte)1 : (byte)0);

        /// <inheritdoc/>
        public void WriteSByte(string? fieldName, sbyte value) => m_stream.WriteByte((byte)value);

        /// <inheritdoc/>
        public void WriteByte(string? fieldName, byte value) => m_stream.WriteByte(value);

        /// <inheritdoc/>
        public void WriteInt16(string? fieldName, short value)
        {
            // Each fixed-size writer fills the front of the scratch buffer with BinaryPrimitives
            // and writes only that many bytes; for example 0x1234 becomes 34 12.
            BinaryPrimitives.WriteInt16LittleEndian(m_buffer, value);
            m_stream.Write(m_buffer, 0, 2);
        }

        /// <inheritdoc/>
        public void WriteUInt16(string? fieldName, ushort value)
        {
            BinaryPrimitives.WriteUInt16LittleEndian(m_buffer, value);
            m_stream.Write(m_buffer, 0, 2);
        }

        /// <inheritdoc/>
        public void WriteInt32(string? fieldName, int value)
        {
            BinaryPrimitives.WriteInt32LittleEndian(m_buffer, value);
            m_stream.Write(m_buffer, 0, 4);
        }

        /// <inheritdoc/>
        public void WriteUInt32(string? fieldName, uint value)
        {
            BinaryPrimitives.WriteUInt32LittleEndian(m_buffer, value);
            m_stream.Write(m_buffer, 0, 4);
        }

        /// <inheritdoc/>
        public void WriteInt64(string? fieldName, long value)
        {
            BinaryPrimitives.WriteInt64LittleEndian(m_buffer, value);
            m_stream.Write(m_buffer, 0, 8);
        }

        /// <inheritdoc/>
        public void WriteUInt64(string? fieldName, ulong value)
        {
            BinaryPrimitives.WriteUInt64LittleEndian(m_buffer, value);
            m_stream.Write(m_buffer, 0, 8);
        }

        /// <inheritdoc/>
        public void WriteFloat(string? fieldName, float value)
        {
            // Float and double keep their IEEE 754 bit patterns, written little endian in four and
            // eight bytes.
            BinaryPrimitives.WriteSingleLittleEndian(m_buffer, value);
            m_stream.Write(m_buffer, 0, 4);
        }

        /// <inheritdoc/>
        public void WriteDouble(string? fieldName, double value)
        {
            BinaryPrimitives.WriteDoubleLittleEndian(m_buffer, value);
            m_stream.Write(m_buffer, 0, 8);
        }

        /// <inheritdoc/>
        public void WriteString(string? fieldName, string? value)
        {
            // Null and empty differ on the wire: null is the length -1 with no bytes, while empty
            // is the length 0.
            if (value == null)
            {
                WriteInt32(null, -1);
                return;
            }
            // The prefix counts UTF-8 bytes, not characters: "é" is two bytes, so it is written as
            // 02 00 00 00 C3 A9.
            byte[] bytes = Encoding.UTF8.GetBytes(value);
            // The limit is checked before anything is written, so a rejected string leaves no
            // partial output from this call.
            if (Context.MaxStringLength > 0 && bytes.Length > Context.MaxStringLength)
            {
                throw ServiceResultException.Create(StatusCodes.BadEncodingLimitsExceeded,
                    "MaxStringLength {0} < {1}.", Context.MaxStringLength, bytes.Length);
            }
            WriteInt32(null, bytes.Length);
            m_stream.Write(bytes, 0, bytes.Length);
        }

        /// <inheritdoc/>
        public void WriteDateTime(string? fieldName, DateTimeUtc value)
        {
            // DateTimeUtc.MaxValue is mapped to long.MaxValue instead of being converted; every
            // other value goes through ToFileTime and is written as eight little-endian bytes.
            WriteInt64(null, value == DateTimeUtc.MaxValue ? long.MaxValue : value.ToFileTime());
        }

        /// <inheritdoc/>
        public void WriteGuid(string? fieldName, Uuid value)
        {
            // Guid.TryWriteBytes puts the Guid in its standard byte layout, whose first three
            // fields are little endian, into all 16 scratch bytes; the buffer is exactly 16 bytes
            // long, so the write fits.
            value.Guid.TryWriteBytes(m_buffer);
            m_stream.Write(m_buffer, 0, 16);
        }

        /// <inheritdoc/>
        public void WriteByteString(string? fieldName, ByteString value)
        {
            // A null ByteString becomes -1, while an empty non-null one becomes length 0 with no
            // bytes after it.
            if (value.IsNull)
            {
                WriteInt32(null, -1);
                return;
            }
            if (Context.MaxByteStringLength > 0 && value.Length > Context.MaxByteStringLength)
            {
                throw ServiceResultException.Create(StatusCodes.BadEncodingLimitsExceeded,
                    "MaxByteStringLength {0} < {1}.", Context.MaxByteStringLength, value.Length);
            }
            WriteInt32(null, value.Length);
            m_stream.Write(value.Span);
        }

        /// <summary>
        /// Writes a byte string from a span.
        /// </summary>
        public void WriteByteString(string? fieldName, ReadOnlySpan<byte> value)
        {
            // A span has no null form, so the prefix here is always its length, 0 or more.
            WriteInt32(null, value.Length);
            m_stream.Write(value);
        }

        /// <inheritdoc/>
        public void WriteXmlElement(string? fieldName, XmlElement? value)
        {
            if (value == null)
            {
                WriteInt32(null, -1);
                return;
            }
            // The element's OuterXml goes out as a UTF-8 byte string, so its size is bounded by
            // MaxByteStringLength rather than MaxStringLength.
            WriteByteString(null, new ByteString(Encoding.UTF8.GetBytes(value.OuterXml)));
        }

        /// <inheritdoc/>
        public void WriteNodeId(string? fieldName, NodeId value)
        {
            // A plain node id passes no flag bits; WriteExpandedNodeId reuses the same body writer
            // with its own flags in the upper bits.
            WriteNodeIdBody(value, 0);
        }

        /// <summary>
        /// Chooses the smallest form that fits the id and ORs the caller's flags into the encoding
        /// byte; the low bits name the form and the high bits are left to the caller.
        /// </summary>
        private void WriteNodeIdBody(NodeId value, byte flags)
        {
            ushort ns = value.NamespaceIndex;
            switch (value.IdType)
            {
                case IdType.Numeric:
                    uint id = value.NumericIdentifier;
                    // Two-byte form for namespace 0 and an id up to 255: namespace 0, id 85 gives
                    // 00 55.
                    if (ns == 0 && id <= byte.MaxValue)
                    {
                        m_stream.WriteByte(flags);
                        m_stream.WriteByte((byte)id);
                    }
                    else if (ns <= byte.MaxValue && id <= ushort.MaxValue)
                    {
                        // Four-byte form for a namespace up to 255 and an id up to 65535:
                        // namespace 2, id 1000 gives 01 02 E8 03.
                        m_stream.WriteByte((byte)(0x01 | flags));
                        m_stream.WriteByte((byte)ns);
                        WriteUInt16(null, (ushort)id);
                    }
                    else
                    {
                        // Any larger namespace or id uses the full numeric form: the encoding
                        // byte, a UInt16 namespace and a UInt32 id, seven bytes in all.
                        m_stream.WriteByte((byte)(0x02 | flags));
                        WriteUInt16(null, ns);
                        WriteUInt32(null, id);
                    }
                    break;
                case IdType.String:
                    // String, Guid and opaque ids always carry the full UInt16 namespace after
                    // their encoding byte.
                    m_stream.WriteByte((byte)(0x03 | flags));
                    WriteUInt16(null, ns);
                    WriteString(null, (string)value.Identifier);
                    break;
                case IdType.Guid:
                    m_stream.WriteByte((byte)(0x04 | flags));
                    WriteUInt16(null, ns);
                    WriteGuid(null, new Uuid((Guid)value.Identifier));
                    break;
                default:
                    // Every IdType other than numeric, string and Guid is written as an opaque
                    // byte string, so the identifier is cast to ByteString here.
                    m_stream.WriteByte((byte)(0x05 | flags));
                    WriteUInt16(null, ns);
                    WriteByteString(null, (ByteString)value.Identifier);
                    break;
            }
        }

        /// <inheritdoc/>
        public void WriteExpandedNodeId(string? fieldName, ExpandedNodeId value)
        {
            byte flags = 0;
            string? uri = value.NamespaceUri;
            NodeId nodeId = value.InnerNodeId;
            // An ExpandedNodeId without a URI keeps its inner namespace index as it is.
            if (uri != null)
            {
                // Prefer the index when the context knows the namespace.
                int index = Context.NamespaceUris.GetIndex(uri);
                if (index >= 0)
                {
                    // The URI is cleared once it becomes an index, so it is not written after the
                    // body; a URI found at index 3 is written just like a NodeId in namespace 3.
                    nodeId = nodeId.WithNamespaceIndex((ushort)index);
                    uri = null;
                }
                else
                {
                    // 0x80 tells the reader that a namespace URI string follows the node id body.
                    flags |= 0x80;
                }
            }
            if (value.ServerIndex != 0)
            {
                // 0x40 tells the reader that a UInt32 server index follows the body and any URI.
                flags |= 0x40;
            }
            // The write order, body then URI then server index, matches the flag meanings; server
            // index 2 with an unknown URI gives an encoding byte with 0xC0 set, then the body, the
            // URI string and 02 00 00 00.
            WriteNodeIdBody(nodeId, flags);
            if (uri != null)
            {
                WriteString(null, uri);
            }
            if (value.ServerIndex != 0)
            {
                WriteUInt32(null, value.ServerIndex);
            }
        }

        /// <inheritdoc/>
        public void WriteStatusCode(string? fieldName, StatusCode value) => WriteUInt32(null, value.Code);

        /// <inheritdoc/>
        public void WriteQualifiedName(string? fieldName, QualifiedName value)
        {
            // The namespace index comes first, then the name, written as the null length -1 when
            // the qualified name is null.
            WriteUInt16(null, value.NamespaceIndex);
            WriteString(null, value.IsNull ? null : value.Name);
        }

        /// <inheritdoc/>
        public void WriteLocalizedText(string? fieldName, LocalizedText value)
        {
            // Bit 0x01 marks a locale and 0x02 a text; an empty string still sets its bit, and
            // only null clears it.
            byte mask = 0;
            if (value.Locale != null)
            {
                mask |= 0x01;
            }
            if (value.Text != null)
            {
                mask |= 0x02;
            }
            // The mask goes first so the reader knows which of the two strings follow, always the
            // locale before the text.
            m_stream.WriteByte(mask);
            if (value.Locale != null)
            {
                WriteString(null, value.Locale);
            }
            if (value.Text != null)
            {
                WriteString(null, value.Text);
            }
        }

        /// <inheritdoc/>
        public void WriteVariant(string? fieldName, Variant value)
        {
            // EnterNesting is called before the try: if it throws it has already undone its own
            // increment, so no finally block runs a second decrement.
            EnterNesting();
            try
            {
                if (value.IsNull)
                {
                    // A null variant is the single byte 0 and nothing else.
                    m_stream.WriteByte(0);
                    return;
                }
                TypeInfo typeInfo = value.TypeInfo;
                // The encoding byte holds the BuiltInType value in its low bits, with the scalar
                // body following.
                byte encoding = (byte)typeInfo.BuiltInType;
                if (typeInfo.IsArray)
                {
                    // 0x80 marks an array: the Int32 count and the elements follow without their
                    // own type bytes, except that Variant elements each carry one.
                    m_stream.WriteByte((byte)(encoding | 0x80));
                    WriteVariantArray(typeInfo.BuiltInType, value.Value!);
                    return;
                }
                m_stream.WriteByte(encoding);
                WriteScalar(typeInfo.BuiltInType, value.Value!);
            }
            finally
            {
                m_nestingLevel--;
            }
        }

        /// <summary>
        /// Unboxes the value to the CLR type for its BuiltInType and hands it to the matching
        /// writer; a value of another CLR type fails at the cast with InvalidCastException, and any
        /// BuiltInType not listed throws BadEncodingError.
        /// </summary>
        private void WriteScalar(BuiltInType type, object value)
        {
            switch (type)
            {
                case BuiltInType.Boolean: WriteBoolean(null, (bool)value); break;
                case BuiltInType.SByte: WriteSByte(null, (sbyte)value); break;
                case BuiltInType.Byte: WriteByte(null, (byte)value); break;
                case BuiltInType.Int16: WriteInt16(null, (short)value); break;
                case BuiltInType.UInt16: WriteUInt16(null, (ushort)value); break;
                case BuiltInType.Int32: WriteInt32(null, (int)value); break;
                case BuiltInType.UInt32: WriteUInt32(null, (uint)value); break;
                case BuiltInType.Int64: WriteInt64(null, (long)value); break;
                case BuiltInType.UInt64: WriteUInt64(null, (ulong)value); break;
                case BuiltInType.Float: WriteFloat(null, (float)value); break;
                case BuiltInType.Double: WriteDouble(null, (double)value); break;
                case BuiltInType.String: WriteString(null, (string)value); break;
                case BuiltInType.DateTime: WriteDateTime(null, (DateTimeUtc)value); break;
                case BuiltInType.Guid: WriteGuid(null, (Uuid)value); break;
                case BuiltInType.ByteString: WriteByteString(null, (ByteString)value); break;
                case BuiltInType.XmlElement: WriteXmlElement(null, (XmlElement)value); break;
                case BuiltInType.NodeId: WriteNodeId(null, (NodeId)value); break;
                case BuiltInType.ExpandedNodeId: WriteExpandedNodeId(null, (ExpandedNodeId)value); break;
                case BuiltInType.StatusCode: WriteStatusCode(null, (StatusCode)value); break;
                case BuiltInType.QualifiedName: WriteQualifiedName(null, (QualifiedName)value); break;
                case BuiltInType.LocalizedText: WriteLocalizedText(null, (LocalizedText)value); break;
                case BuiltInType.ExtensionObject: WriteExtensionObject(null, (ExtensionObject)value); break;
                case BuiltInType.DataValue: WriteDataValue(null, (DataValue)value); break;
                case BuiltInType.Variant: WriteVariant(null, (Variant)value); break;
                case BuiltInType.DiagnosticInfo: WriteDiagnosticInfo(null, (DiagnosticInfo)value); break;
                default:
                    throw ServiceResultException.Create(StatusCodes.BadEncodingError, "Cannot encode a variant of type {0}.", type);
            }
        }

        private void WriteVariantArray(BuiltInType type, object array)
        {
            // The array arrives boxed with an element type not known at compile time, so its
            // ToList method is found by name through reflection and the result is used as a
            // non-generic IList.
            var items = (System.Collections.IList)array.GetType().GetMethod(nameof(ArrayOf<int>.ToList))!.Invoke(array, null)!;
            // The same MaxArrayLength rule as WriteArrayLength, checked before the count is
            // written.
            if (Context.MaxArrayLength > 0 && items.Count > Context.MaxArrayLength)
            {
                throw ServiceResultException.Create(StatusCodes.BadEncodingLimitsExceeded,
                    "MaxArrayLength {0} < {1}.", Context.MaxArrayLength, items.Count);
            }
            WriteInt32(null, items.Count);
            foreach (object? item in items)
            {
                // Variant elements go back through WriteVariant, so each gets its own type byte
                // and nesting level.
                if (type == BuiltInType.Variant)
                {
                    WriteVariant(null, (Variant)item!);
                }
                else if (item == null)
                {
                    // A null element of another type needs a null form of its own; WriteNullScalar
                    // supplies it or throws.
                    WriteNullScalar(type);
                }
                else
                {
                    WriteScalar(type, item);
                }
            }
        }

        /// <summary>
        /// Only String and XmlElement (length -1) and DataValue and DiagnosticInfo (mask byte 0)
        /// have a null form here; a null of any other type throws BadEncodingError.
        /// </summary>
        private void WriteNullScalar(BuiltInType type)
        {
            switch (type)
            {
                case BuiltInType.String:
                case BuiltInType.XmlElement:
                    WriteInt32(null, -1);
                    break;
                case BuiltInType.DataValue:
                    WriteDataValue(null, null);
                    break;
                case BuiltInType.DiagnosticInfo:
                    WriteDiagnosticInfo(null, null);
                    break;
                default:
                    throw ServiceResultException.Create(StatusCodes.BadEncodingError, "A null {0} cannot be encoded.", type);
            }
        }

        /// <inheritdoc/>
        public void WriteDataValue(string? fieldName, DataValue? value)
        {
            if (value == null)
            {
                // A null data value is just a zero mask byte.
                m_stream.WriteByte(0);
                return;
            }
            // Each bit marks a field that differs from its default: 0x01 value, 0x02 non-Good
            // status, 0x04 source time, 0x08 server time, 0x10 and 0x20 their picoseconds. Fields
            // left at their defaults are not written.
            byte mask = 0;
            if (!value.WrappedValue.IsNull)
            {
                mask |= 0x01;
            }
            if (value.StatusCode != StatusCodes.Good)
            {
                mask |= 0x02;
            }
            if (value.SourceTimestamp != DateTimeUtc.MinValue)
            {
                mask |= 0x04;
            }
            if (value.ServerTimestamp != DateTimeUtc.MinValue)
            {
                mask |= 0x08;
            }
            if (value.SourcePicoseconds != 0)
            {
                mask |= 0x10;
            }
            if (value.ServerPicoseconds != 0)
            {
                mask |= 0x20;
            }
            m_stream.WriteByte(mask);
            // Fields are written in wire order, not bit order: each picoseconds value comes right
            // after its timestamp, so 0x10 is written before 0x08. A value with only a source
            // timestamp gives mask 05, the variant, then eight timestamp bytes.
            if ((mask & 0x01) != 0)
            {
                WriteVariant(null, value.WrappedValue);
            }
            if ((mask & 0x02) != 0)
            {
                WriteStatusCode(null, value.StatusCode);
            }
            if ((mask & 0x04) != 0)
            {
                WriteDateTime(null, value.SourceTimestamp);
            }
            if ((mask & 0x10) != 0)
            {
                WriteUInt16(null, value.SourcePicoseconds);
            }
            if ((mask & 0x08) != 0)
            {
                WriteDateTime(null, value.ServerTimestamp);
            }
            if ((mask & 0x20) != 0)
            {
                WriteUInt16(null, value.ServerPicoseconds);
            }
        }

        /// <inheritdoc/>
        public void WriteExtensionObject(string? fieldName, ExtensionObject value)
        {
            // Raised before the try, as in WriteVariant, so a failed EnterNesting is not
            // decremented twice.
            EnterNesting();
            try
            {
                // The byte after the type id says what follows: 0 no body, 1 a length-prefixed
                // binary body, 2 an XML body.
                switch (value.Body)
                {
                    case null:
                        // With no body, only the type id and the byte 0 are written.
                        WriteNodeId(null, ExpandedNodeId.ToNodeId(value.TypeId, Context.NamespaceUris));
                        m_stream.WriteByte(0);
                        return;
                    case ByteString bytes:
                        WriteNodeId(null, ExpandedNodeId.ToNodeId(value.TypeId, Context.NamespaceUris));
                        m_stream.WriteByte(1);
                        WriteByteString(null, bytes);
                        return;
                    case XmlElement xml:
                        WriteNodeId(null, ExpandedNodeId.ToNodeId(value.TypeId, Context.NamespaceUris));
                        m_stream.WriteByte(2);
                        WriteXmlElement(null, xml);
                        return;
                    case IEncodeable encodeable:
                        // The binary encoding id is used when set; when it is null the type id is
                        // written instead.
                        ExpandedNodeId encodingId = encodeable.BinaryEncodingId.IsNull ? encodeable.TypeId : encodeable.BinaryEncodingId;
                        WriteNodeId(null, ExpandedNodeId.ToNodeId(encodingId, Context.NamespaceUris));
                        m_stream.WriteByte(1);
                        // The body is encoded into its own byte array by a separate encoder, so
                        // its length is known and can be written as the byte string prefix before
                        // the bytes.
                        byte[] body = EncodeObject(encodeable, Context);
                        WriteByteString(null, new ByteString(body));
                        return;
                    default:
                        // Any other body type throws after the nesting level was raised; the
                        // finally block lowers it again.
                        throw ServiceResultException.Create(StatusCodes.BadEncodingError,
                            "An extension object with a {0} body cannot be binary encoded.", value.Body.GetType().Name);
                }
            }
            finally
            {
                m_nestingLevel--;
            }
        }

        /// <inheritdoc/>
        public void WriteDiagnosticInfo(string? fieldName, DiagnosticInfo? value)
        {
            // A null diagnostic info is a zero mask byte, and because it returns before
            // EnterNesting it does not count toward the nesting limit.
            if (value == null)
            {
                m_stream.WriteByte(0);
                return;
            }
            EnterNesting();
            try
            {
                byte mask = 0;
                // Index fields count as present when zero or more, so negative values are left
                // out; AdditionalInfo and the inner info are present when not null, and the inner
                // status when not Good.
                if (value.SymbolicId >= 0)
                {
                    mask |= 0x01;
                }
                if (value.NamespaceUri >= 0)
                {
                    mask |= 0x02;
                }
                if (value.LocalizedText >= 0)
                {
                    mask |= 0x04;
                }
                if (value.Locale >= 0)
                {
                    mask |= 0x08;
                }
                if (value.AdditionalInfo != null)
                {
                    mask |= 0x10;
                }
                if (value.InnerStatusCode != StatusCodes.Good)
                {
                    mask |= 0x20;
                }
                if (value.InnerDiagnosticInfo != null)
                {
                    mask |= 0x40;
                }
                m_stream.WriteByte(mask);
                if ((mask & 0x01) != 0)
                {
                    WriteInt32(null, value.SymbolicId);
                }
                if ((mask & 0x02) != 0)
                {
                    WriteInt32(null, value.NamespaceUri);
                }
                // Locale (0x08) is written before LocalizedText (0x04), so the write order here
                // does not follow bit order.
                if ((mask & 0x08) != 0)
                {
                    WriteInt32(null, value.Locale);
                }
                if ((mask & 0x04) != 0)
                {
                    WriteInt32(null, value.LocalizedText);
                }
                if ((mask & 0x10) != 0)
                {
                    WriteString(null, value.AdditionalInfo);
                }
                if ((mask & 0x20) != 0)
                {
                    WriteStatusCode(null, value.InnerStatusCode);
                }
                if ((mask & 0x40) != 0)
                {
                    // The inner info is written recursively and raises the nesting level again, so
                    // a long chain of inner infos reaches MaxEncodingNestingLevels.
                    WriteDiagnosticInfo(null, value.InnerDiagnosticInfo);
                }
            }
            finally
            {
                m_nestingLevel--;
            }
        }

        /// <inheritdoc/>
        public void WriteEncodeable<T>(string? fieldName, T? value) where T : IEncodeable
        {
            EnterNesting();
            try
            {
                if (value == null)
                {
                    // A null structure is written as a default instance where one can be made.
                    if (Activator.CreateInstance(typeof(T)) is IEncodeable empty)
                    {
                        empty.Encode(this);
                    }
                    // When no IEncodeable instance results, nothing is written for this field.
                    return;
                }
                value.Encode(this);
            }
            finally
            {
                m_nestingLevel--;
            }
        }

        /// <inheritdoc/>
        public void WriteEncodeableArray<T>(string? fieldName, ArrayOf<T> values) where T : IEncodeable
        {
            // Elements go through WriteEncodeable, so each raises and lowers the nesting level,
            // and a null element is written as a default instance.
            if (WriteArrayLength(values.IsNull, values.Count))
            {
                foreach (T value in values)
                {
                    WriteEncodeable(null, value);
                }
            }
        }

        /// <inheritdoc/>
        public void WriteEnumerated<T>(string? fieldName, T value) where T : struct, Enum
        {
            // The enum is written as an Int32 through Convert.ToInt32, which throws
            // OverflowException for an underlying value outside the Int32 range, such as a uint
            // enum above int.MaxValue.
            WriteInt32(null, Convert.ToInt32(value, System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <inheritdoc/>
        public void WriteEnumeratedArray<T>(string? fieldName, ArrayOf<T> values) where T : struct, Enum
        {
            // Same length prefix rule as the other arrays, with four bytes per element.
            if (WriteArrayLength(values.IsNull, values.Count))
            {
                foreach (T value in values)
                {
                    WriteEnumerated(null, value);
                }
            }
        }

        /// <summary>
        /// Returns whether elements should follow: false after writing -1 for a null array, true
        /// after writing the count; a count of 0 writes 00 00 00 00 and returns true with no
        /// elements to write.
        /// </summary>
        private bool WriteArrayLength(bool isNull, int count)
        {
            if (isNull)
            {
                WriteInt32(null, -1);
                return false;
            }
            // With MaxArrayLength 100, a count of 101 throws before any bytes are written, while
            // 100 passes.
            if (Context.MaxArrayLength > 0 && count > Context.MaxArrayLength)
            {
                throw ServiceResultException.Create(StatusCodes.BadEncodingLimitsExceeded,
                    "MaxArrayLength {0} < {1}.", Context.MaxArrayLength, count);
            }
            WriteInt32(null, count);
            return true;
        }

        private void EnterNesting()
        {
            // The counter is raised first and compared after; with a limit of 3 the fourth nested
            // call throws, and a limit of 0 or less never throws.
            if (++m_nestingLevel > Context.MaxEncodingNestingLevels && Context.MaxEncodingNestingLevels > 0)
            {
                // The increment is undone here because callers call EnterNesting before their try,
                // so their finally blocks never run for this call.
                m_nestingLevel--;
                throw ServiceResultException.Create(StatusCodes.BadEncodingLimitsExceeded,
                    "Maximum nesting level of {0} was exceeded.", Context.MaxEncodingNestingLevels);
            }
        }
    }
}
