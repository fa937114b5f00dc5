/*
 * Decodes values of the OPC UA binary encoding from a stream. Primitives are pulled through a
 * 16-byte scratch buffer in little-endian order, and composite values such as node ids, variants,
 * data values, extension objects and diagnostic infos are built from them. Each string, byte
 * string and array length is checked against the limits of the IServiceMessageContext before its
 * storage is allocated. The mapping tables set by SetMappingTables translate each namespace or
 * server index read afterwards, and they are passed on to the child decoders that read extension
 * object bodies. A nesting counter is raised on entry to variants, extension objects, diagnostic
 * infos and encodeables and lowered in a finally block, so an exception leaves it balanced.
 */
using System;
using System.Buffers.Binary;
using System.IO;
using System.Text;
using System.Xml;

namespace Opc.Ua
{
    /// <summary>
    /// Reads values in the OPC UA binary encoding and enforces the context's limits.
    /// </summary>
    public partial class BinaryDecoder : IDecoder
    {
        /// <summary>
        /// Disposed by Dispose unless the stream constructor was given leaveOpen true. The buffer
        /// constructors pass false, so their MemoryStream is disposed with the decoder.
        /// </summary>
        private readonly Stream m_stream;
        private readonly bool m_leaveOpen;
        /// <summary>
        /// Scratch space for fixed-size reads. Sixteen bytes fits a Guid, the widest such read, and
        /// each ReadExactly call overwrites it from index 0.
        /// </summary>
        private readonly byte[] m_buffer = new byte[16];
        /// <summary>
        /// Null until SetMappingTables supplies a table; while null, indexes are used exactly as
        /// read.
        /// </summary>
        private ushort[]? m_namespaceMappings;
        private ushort[]? m_serverMappings;
        /// <summary>
        /// Current depth of nested variants, extension objects, diagnostic infos and encodeables,
        /// compared against MaxEncodingNestingLevels by EnterNesting.
        /// </summary>
        private int m_nestingLevel;

        /// <summary>
        /// Creates a decoder over a buffer.
        /// </summary>
        public BinaryDecoder(byte[] buffer, IServiceMessageContext context)
            : this(new MemoryStream(buffer, false), context, false)
        {
        }

        /// <summary>
        /// Creates a decoder over a part of a buffer.
        /// </summary>
        public BinaryDecoder(byte[] buffer, int start, int count, IServiceMessageContext context)
            : this(new MemoryStream(buffer, start, count, false), context, false)
        {
        }

        /// <summary>
        /// Creates a decoder over a stream.
        /// </summary>
        public BinaryDecoder(Stream stream, IServiceMessageContext context, bool leaveOpen)
        {
            m_stream = stream ?? throw new ArgumentNullException(nameof(stream));
            Context = context ?? throw new ArgumentNullException(nameof(context));
            m_leaveOpen = leaveOpen;
        }

        /// <inheritdoc/>
        public EncodingType EncodingType => EncodingType.Binary;

        /// <inheritdoc/>
        public IServiceMessageContext Context { get; }

        /// <summary>
        /// The stream read from.
        /// </summary>
        public Stream BaseStream => m_stream;

        /// <summary>
        /// The position in the stream.
        /// </summary>
        public int Position
        {
            // The stream's long position is narrowed to int.
            get => (int)m_stream.Position;
            set => m_stream.Position = value;
        }

        /// <summary>
        /// Decodes a structure of a type from a buffer.
        /// </summary>
        public static T DecodeObject<T>(byte[] buffer, IServiceMessageContext context) where T : IEncodeable, new()
        {
            // Unlike DecodeMessage, no type id is read first: the bytes must begin directly with
            // T's fields.
            using var decoder = new BinaryDecoder(buffer, context);
            var value = new T();
            value.Decode(decoder);
            return value;
        }

        /// <summary>
        /// Decodes a message: the node id of its binary encoding followed by its fields.
        /// </summary>
        public static IEncodeable DecodeMessage(byte[] buffer, Type? expectedType, IServiceMessageContext context)
        {
            using var decoder = new BinaryDecoder(buffer, context);
            return decoder.DecodeMessage(expectedType);
        }

        /// <summary>
        /// Reads a message: the node id of its binary encoding followed by its fields.
        /// </summary>
        public IEncodeable DecodeMessage(Type? expectedType)
        {
            // The message begins with the NodeId of its binary encoding. It is turned into an
            // ExpandedNodeId through the context's namespace table so the factory can look the
            // type up.
            NodeId typeId = ReadNodeId(null);
            ExpandedNodeId expanded = typeId.ToExpandedNodeId(Context.NamespaceUris);
            if (!Context.Factory.TryGetEncodeableType(expanded, out IEncodeableType? type) || type == null)
            {
                throw ServiceResultException.Create(StatusCodes.BadDecodingError, "Cannot decode message with type id: {0}.", typeId);
            }
            // A null expectedType accepts any registered type. Otherwise the found type must be
            // expectedType or assignable to it; for example, an expected IServiceRequest rejects a
            // type that implements only IServiceResponse.
            if (expectedType != null && !expectedType.IsAssignableFrom(type.Type))
            {
                throw ServiceResultException.Create(StatusCodes.BadDecodingError,
                    "Cannot decode message: expected {0} but found {1}.", expectedType.Name, type.Type.Name);
            }
            // CreateInstance of a PooledEncodeableType may hand back a reused object, which Decode
            // then overwrites with the message's fields.
            IEncodeable message = type.CreateInstance();
            message.Decode(this);
            return message;
        }

        /// <inheritdoc/>
        public void Dispose()
        {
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
        public bool HasField(string? fieldName) => true;

        /// <inheritdoc/>
        public void SetMappingTables(NamespaceTable? namespaceUris, StringTable? serverUris)
        {
            // Both mappings are rebuilt on every call, and a null table clears its mapping.
            m_namespaceMappings = CreateMapping(namespaceUris, Context.NamespaceUris);
            m_serverMappings = CreateMapping(serverUris, Context.ServerUris);
        }

        private static ushort[]? CreateMapping(StringTable? source, StringTable target)
        {
            if (source == null)
            {
                return null;
            }
            // Entry ii of the result is the index that target.GetIndexOrAppend gives for the
            // source's ii-th string, so an index read from the stream is translated into the
            // context's table.
            string[] strings = source.ToArray();
            var mapping = new ushort[strings.Length];
            for (int ii = 0; ii < strings.Length; ii++)
            {
                mapping[ii] = target.GetIndexOrAppend(strings[ii]);
            }
            return mapping;
        }

        private void ReadExactly(int count)
        {
            int read = 0;
            while (read < count)
            {
                // Stream.Read may return fewer bytes than asked, so the loop keeps filling from
                // the offset already reached until count bytes are in m_buffer. A return of zero
                // means the stream ended.
                int chunk = m_stream.Read(m_buffer, read, count - read);
                if (chunk <= 0)
                {
                    throw ServiceResultException.Create(StatusCodes.BadDecodingError, "Unexpected end of stream.");
                }
                read += chunk;
            }
        }

        private byte[] ReadBytes(int count)
        {
            // On a seekable stream, a count beyond the remaining bytes fails here, before the
            // array below is allocated.
            if (count > m_stream.Length - m_stream.Position && m_stream.CanSeek)
            {
                throw ServiceResultException.Create(StatusCodes.BadDecodingError, "Unexpected end of stream.");
            }
            // A count of zero gives an empty array and skips the loop.
            var bytes = new byte[count];
            int read = 0;
            while (read < count)
            {
                int chunk = m_stream.Read(bytes, read, count - read);
                if (chunk <= 0)
                {
                    throw ServiceResultException.Create(StatusCodes.BadDecodingError, "Unexpected end of stream.");
                }
                read += chunk;
            }
            return bytes;
        }

        /// <inheritdoc/>
        public bool ReadBoolean(string? fieldName) => ReadByte(null) != 0;

        /// <inheritdoc/>
        public sbyte ReadSByte(string? fieldName) => (sbyte)ReadByte(null);

        /// <inheritdoc/>
        public byte ReadByte(string? fieldName)
        {
            // Stream.ReadByte returns -1 at the end of the stream, which becomes a decoding error.
            int value = m_stream.ReadByte();
            if (value < 0)
            {
                throw ServiceResultException.Create(StatusCodes.BadDecodingError, "Unexpected end of stream.");
            }
            return (byte)value;
        }

        /// <inheritdoc/>
        public short ReadInt16(string? fieldName)
        {
            ReadExactly(2);
            // Every multi-byte primitive here is little-endian, so the bytes 34 12 give 0x1234.
            return BinaryPrimitives.ReadInt16LittleEndian(m_buffer);
        }

        /// <inheritdoc/>
        public ushort ReadUInt16(string? fieldName)
        {
            ReadExactly(2);
            return BinaryPrimitives.ReadUInt16LittleEndian(m_buffer);
        }

        /// <inheritdoc/>
        public int ReadInt32(string? fieldName)
        {
            ReadExactly(4);
            return BinaryPrimitives.ReadInt32LittleEndian(m_buffer);
        }

        /// <inheritdoc/>
        public uint ReadUInt32(string? fieldName)
        {
            ReadExactly(4);
            return BinaryPrimitives.ReadUInt32LittleEndian(m_buffer);
        }

        /// <inheritdoc/>
        public long ReadInt64(string? fieldName)
        {
            ReadExactly(8);
            return BinaryPrimitives.ReadInt64LittleEndian(m_buffer);
        }

        /// <inheritdoc/>
        public ulong ReadUInt64(string? fieldName)
        {
            ReadExactly(8);
            return BinaryPrimitives.ReadUInt64LittleEndian(m_buffer);
        }

        /// <inheritdoc/>
        public float ReadFloat(string? fieldName)
        {
            ReadExactly(4);
            return BinaryPrimitives.ReadSingleLittleEndian(m_buffer);
        }

        /// <inheritdoc/>
        public double ReadDouble(string? fieldName)
        {
            ReadExactly(8);
            return BinaryPrimitives.ReadDoubleLittleEndian(m_buffer);
        }

        /// <inheritdoc/>
        public string? ReadString(string? fieldName)
        {
            // A string is an Int32 byte count followed by UTF-8 bytes. A negative count gives
            // null, and zero gives an empty string.
            int length = ReadInt32(null);
            if (length < 0)
            {
                return null;
            }
            // A limit of zero or less disables the check. With MaxStringLength 100, a length of
            // 101 throws BadEncodingLimitsExceeded.
            if (Context.MaxStringLength > 0 && length > Context.MaxStringLength)
            {
                throw ServiceResultException.Create(StatusCodes.BadEncodingLimitsExceeded,
                    "MaxStringLength {0} < {1}.", Context.MaxStringLength, length);
            }
            byte[] bytes = ReadBytes(length);
            // Strings may carry a terminating zero that is not part of the value.
            int end = Array.IndexOf(bytes, (byte)0);
            // For example, the bytes 41 42 00 43 decode as "AB".
            return Encoding.UTF8.GetString(bytes, 0, end >= 0 ? end : bytes.Length);
        }

        /// <inheritdoc/>
        public DateTimeUtc ReadDateTime(string? fieldName)
        {
            long ticks = ReadInt64(null);
            // Ticks at or beyond the file time of DateTimeUtc.MaxValue are clamped to MaxValue
            // rather than converted.
            if (ticks >= DateTimeUtc.MaxValue.ToFileTime())
            {
                return DateTimeUtc.MaxValue;
            }
            return DateTimeUtc.FromFileTime(ticks);
        }

        /// <inheritdoc/>
        public Uuid ReadGuid(string? fieldName)
        {
            ReadExactly(16);
            // The span constructor of Guid reads its first three fields little-endian, in the
            // order the bytes arrive.
            return new Uuid(new Guid(m_buffer.AsSpan(0, 16)));
        }

        /// <inheritdoc/>
        public ByteString ReadByteString(string? fieldName)
        {
            // A negative length gives ByteString.Null, and zero gives a zero-length byte string.
            int length = ReadInt32(null);
            if (length < 0)
            {
                return ByteString.Null;
            }
            // The same zero-disables rule as for strings applies, here against
            // MaxByteStringLength.
            if (Context.MaxByteStringLength > 0 && length > Context.MaxByteStringLength)
            {
                throw ServiceResultException.Create(StatusCodes.BadEncodingLimitsExceeded,
                    "MaxByteStringLength {0} < {1}.", Context.MaxByteStringLength, length);
            }
            return new ByteString(ReadBytes(length));
        }

        /// <inheritdoc/>
        public XmlElement? ReadXmlElement(string? fieldName)
        {
            ByteString bytes = ReadByteString(null);
            // An XmlElement travels as a byte string, and a result that reports IsEmpty decodes as
            // null.
            if (bytes.IsEmpty)
            {
                return null;
            }
            // With no resolver and DtdProcessing.Prohibit, a document that contains a DTD makes
            // Load throw an XmlException, which is not turned into a decoding error here.
            var document = new XmlDocument { XmlResolver = null };
            using (var reader = XmlReader.Create(new MemoryStream(bytes.ToArray()!), new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit }))
            {
                document.Load(reader);
            }
            return document.DocumentElement;
        }

        /// <inheritdoc/>
        public NodeId ReadNodeId(string? fieldName)
        {
            // The top two bits of the encoding byte are the ExpandedNodeId flags, and masking with
            // 0x3F keeps only the body form. A plain NodeId with those bits set is therefore read
            // as if they were clear.
            byte encoding = ReadByte(null);
            return ReadNodeIdBody((byte)(encoding & 0x3F));
        }

        private ushort MapNamespace(ushort index)
        {
            // An index outside the mapping table is returned unchanged.
            if (m_namespaceMappings != null && index < m_namespaceMappings.Length)
            {
                return m_namespaceMappings[index];
            }
            return index;
        }

        private NodeId ReadNodeIdBody(byte encoding)
        {
            switch (encoding)
            {
                // Two-byte form: a one-byte numeric identifier in namespace 0, which is not
                // mapped.
                case 0x00:
                    return new NodeId(ReadByte(null));
                // Four-byte form: a one-byte namespace and a UInt16 identifier. For example, 01 02
                // 05 00 is identifier 5 in namespace 2 before mapping.
                case 0x01:
                    {
                        ushort ns = MapNamespace(ReadByte(null));
                        return new NodeId(ReadUInt16(null), ns);
                    }
                // The namespace is read before the identifier in every remaining form, as on the
                // wire.
                case 0x02:
                    {
                        ushort ns = MapNamespace(ReadUInt16(null));
                        return new NodeId(ReadUInt32(null), ns);
                    }
                case 0x03:
                    {
                        ushort ns = MapNamespace(ReadUInt16(null));
                        return new NodeId(ReadString(null), ns);
                    }
                case 0x04:
                    {
                        ushort ns = MapNamespace(ReadUInt16(null));
                        return new NodeId(ReadGuid(null), ns);
                    }
                case 0x05:
                    {
                        ushort ns = MapNamespace(ReadUInt16(null));
                        return new NodeId(ReadByteString(null), ns);
                    }
                // Any other body form, from 0x06 to 0x3F, is rejected.
                default:
                    throw ServiceResultException.Create(StatusCodes.BadDecodingError, "Invalid encoding byte (0x{0:X2}) for NodeId.", encoding);
            }
        }

        /// <inheritdoc/>
        public ExpandedNodeId ReadExpandedNodeId(string? fieldName)
        {
            byte encoding = ReadByte(null);
            NodeId nodeId = ReadNodeIdBody((byte)(encoding & 0x3F));
            string? uri = null;
            uint serverIndex = 0;
            // 0x80 marks a namespace URI string and 0x40 a server index. The URI is read first, so
            // an encoding byte of 0xC1 means a four-byte body, then a string, then a UInt32.
            if ((encoding & 0x80) != 0)
            {
                uri = ReadString(null);
            }
            if ((encoding & 0x40) != 0)
            {
                serverIndex = ReadUInt32(null);
                // A server index outside the mapping table stays as read.
                if (m_serverMappings != null && serverIndex < m_serverMappings.Length)
                {
                    serverIndex = m_serverMappings[serverIndex];
                }
            }
            return new ExpandedNodeId(nodeId, uri, serverIndex);
        }

        /// <inheritdoc/>
        public StatusCode ReadStatusCode(string? fieldName) => new(ReadUInt32(null));

        /// <inheritdoc/>
        public QualifiedName ReadQualifiedName(string? fieldName)
        {
            // The namespace index comes before the name and goes through the namespace mapping.
            ushort ns = MapNamespace(ReadUInt16(null));
            string? name = ReadString(null);
            return new QualifiedName(name, ns);
        }

        /// <inheritdoc/>
        public LocalizedText ReadLocalizedText(string? fieldName)
        {
            // Bit 0x01 marks a locale and 0x02 a text, and an absent part stays null, so a zero
            // mask gives both as null.
            byte mask = ReadByte(null);
            string? locale = (mask & 0x01) != 0 ? ReadString(null) : null;
            string? text = (mask & 0x02) != 0 ? ReadString(null) : null;
            return new LocalizedText(locale, text);
        }

        /// <inheritdoc/>
        public Variant ReadVariant(string? fieldName)
        {
            // EnterNesting is called outside the try: when it throws, it has already undone its
            // own increment, and the finally below must not lower the level again.
            EnterNesting();
            try
            {
                byte encoding = ReadByte(null);
                // A zero encoding byte is Variant.Null, and no value follows it.
                if (encoding == 0)
                {
                    return Variant.Null;
                }
                // The low six bits are the built-in type. 0x80 marks an array, and 0x40 marks
                // dimensions that follow the array.
                var type = (BuiltInType)(encoding & 0x3F);
                if (type > BuiltInType.DiagnosticInfo)
                {
                    throw ServiceResultException.Create(StatusCodes.BadDecodingError, "Invalid built-in type {0} in variant.", (int)type);
                }
                if ((encoding & 0x80) == 0)
                {
                    return ReadScalar(type);
                }
                Variant array = ReadArrayOf(type);
                // The dimensions array is still read, so the stream stays positioned after the
                // variant even though the values are kept flat.
                if ((encoding & 0x40) != 0)
                {
                    // Multi-dimensional arrays are read flat; the dimensions are dropped.
                    ReadInt32Array(null);
                }
                return array;
            }
            finally
            {
                m_nestingLevel--;
            }
        }

        /// <summary>
        /// Types without an arm here, such as Variant or a zero type code, throw a decoding error,
        /// so a variant cannot hold a scalar variant.
        /// </summary>
        private Variant ReadScalar(BuiltInType type)
        {
            return type switch
            {
                BuiltInType.Boolean => Variant.From(ReadBoolean(null)),
                BuiltInType.SByte => Variant.From(ReadSByte(null)),
                BuiltInType.Byte => Variant.From(ReadByte(null)),
                BuiltInType.Int16 => Variant.From(ReadInt16(null)),
                BuiltInType.UInt16 => Variant.From(ReadUInt16(null)),
                BuiltInType.Int32 => Variant.From(ReadInt32(null)),
                BuiltInType.UInt32 => Variant.From(ReadUInt32(null)),
                BuiltInType.Int64 => Variant.From(ReadInt64(null)),
                BuiltInType.UInt64 => Variant.From(ReadUInt64(null)),
                BuiltInType.Float => Variant.From(ReadFloat(null)),
                BuiltInType.Double => Variant.From(ReadDouble(null)),
                BuiltInType.String => Variant.From(ReadString(null)),
                BuiltInType.DateTime => Variant.From(ReadDateTime(null)),
                BuiltInType.Guid => Variant.From(ReadGuid(null)),
                BuiltInType.ByteString => Variant.From(ReadByteString(null)),
                BuiltInType.XmlElement => Variant.From(ReadXmlElement(null)),
                BuiltInType.NodeId => Variant.From(ReadNodeId(null)),
                BuiltInType.ExpandedNodeId => Variant.From(ReadExpandedNodeId(null)),
                BuiltInType.StatusCode => Variant.From(ReadStatusCode(null)),
                BuiltInType.QualifiedName => Variant.From(ReadQualifiedName(null)),
                BuiltInType.LocalizedText => Variant.From(ReadLocalizedText(null)),
                BuiltInType.ExtensionObject => Variant.From(ReadExtensionObject(null)),
                BuiltInType.DataValue => Variant.From(ReadDataValue(null)),
                BuiltInType.DiagnosticInfo => Variant.From(ReadDiagnosticInfo(null)),
                _ => throw ServiceResultException.Create(StatusCodes.BadDecodingError, "A variant cannot hold a scalar {0}.", type)
            };
        }

        /// <summary>
        /// Unlike ReadScalar, this switch has a Variant arm, so arrays of variants are allowed;
        /// each element's nesting level is checked inside ReadVariant.
        /// </summary>
        private Variant ReadArrayOf(BuiltInType type)
        {
            return type switch
            {
                BuiltInType.Boolean => Variant.From(ReadBooleanArray(null)),
                BuiltInType.SByte => Variant.From(ReadSByteArray(null)),
                BuiltInType.Byte => Variant.From(ReadByteArray(null)),
                BuiltInType.Int16 => Variant.From(ReadInt16Array(null)),
                BuiltInType.UInt16 => Variant.From(ReadUInt16Array(null)),
                BuiltInType.Int32 => Variant.From(ReadInt32Array(null)),
                BuiltInType.UInt32 => Variant.From(ReadUInt32Array(null)),
                BuiltInType.Int64 => Variant.From(ReadInt64Array(null)),
                BuiltInType.UInt64 => Variant.From(ReadUInt64Array(null)),
                BuiltInType.Float => Variant.From(ReadFloatArray(null)),
                BuiltInType.Double => Variant.From(ReadDoubleArray(null)),
                BuiltInType.String => Variant.From(ReadStringArray(null)),
                BuiltInType.DateTime => Variant.From(ReadDateTimeArray(null)),
                BuiltInType.Guid => Variant.From(ReadGuidArray(null)),
                BuiltInType.ByteString => Variant.From(ReadByteStringArray(null)),
                BuiltInType.XmlElement => Variant.From(ReadXmlElementArray(null)),
                BuiltInType.NodeId => Variant.From(ReadNodeIdArray(null)),
                BuiltInType.ExpandedNodeId => Variant.From(ReadExpandedNodeIdArray(null)),
                BuiltInType.StatusCode => Variant.From(ReadStatusCodeArray(null)),
                BuiltInType.QualifiedName => Variant.From(ReadQualifiedNameArray(null)),
                BuiltInType.LocalizedText => Variant.From(ReadLocalizedTextArray(null)),
                BuiltInType.ExtensionObject => Variant.From(ReadExtensionObjectArray(null)),
                BuiltInType.DataValue => Variant.From(ReadDataValueArray(null)),
                BuiltInType.Variant => Variant.From(ReadVariantArray(null)),
                BuiltInType.DiagnosticInfo => Variant.From(ReadDiagnosticInfoArray(null)),
                _ => throw ServiceResultException.Create(StatusCodes.BadDecodingError, "A variant cannot hold an array of {0}.", type)
            };
        }

        /// <inheritdoc/>
        public DataValue? ReadDataValue(string? fieldName)
        {
            // Each set bit of the mask adds one field, and the fields come in the order read
            // below.
            byte mask = ReadByte(null);
            if (mask == 0)
            {
                // A zero mask gives an empty DataValue, not null.
                return new DataValue();
            }
            var value = new DataValue();
            if ((mask & 0x01) != 0)
            {
                value.WrappedValue = ReadVariant(null);
            }
            if ((mask & 0x02) != 0)
            {
                value.StatusCode = ReadStatusCode(null);
            }
            if ((mask & 0x04) != 0)
            {
                value.SourceTimestamp = ReadDateTime(null);
            }
            // Source picoseconds (0x10) sit on the wire between the source timestamp (0x04) and
            // the server timestamp (0x08), so the reads follow wire order, not bit order, and
            // reordering these blocks would misread the stream.
            if ((mask & 0x10) != 0)
            {
                value.SourcePicoseconds = ReadUInt16(null);
            }
            if ((mask & 0x08) != 0)
            {
                value.ServerTimestamp = ReadDateTime(null);
            }
            if ((mask & 0x20) != 0)
            {
                value.ServerPicoseconds = ReadUInt16(null);
            }
            return value;
        }

        /// <inheritdoc/>
        public ExtensionObject ReadExtensionObject(string? fieldName)
        {
            EnterNesting();
            try
            {
                // An extension object is a type NodeId, an encoding byte and then a body whose
                // form the byte picks.
                NodeId typeId = ReadNodeId(null);
                byte encoding = ReadByte(null);
                ExpandedNodeId expandedTypeId = typeId.ToExpandedNodeId(Context.NamespaceUris);
                switch (encoding)
                {
                    // Encoding 0 has no body. A null type id gives the default (null) extension
                    // object, and any other type id gives one with a null body.
                    case 0:
                        // A null type id with no body is the null extension object.
                        return expandedTypeId.IsNull ? default : new ExtensionObject(expandedTypeId, ByteString.Null);
                    // Encoding 1 is a length-prefixed binary body, limited by MaxByteStringLength
                    // like any byte string.
                    case 1:
                        ByteString body = ReadByteString(null);
                        if (Context.Factory.TryGetEncodeableType(expandedTypeId, out IEncodeableType? type) && type != null)
                        {
                            IEncodeable instance = type.CreateInstance();
                            // The child decoder sees only the body bytes, so a structure that
                            // reads past its body hits end-of-stream instead of eating the data
                            // that follows. It inherits the mappings and current depth so the
                            // nesting limit spans nested objects, but its own increments do not
                            // flow back.
                            using (var decoder = new BinaryDecoder(body.ToArray() ?? [], Context))
                            {
                                decoder.m_namespaceMappings = m_namespaceMappings;
                                decoder.m_serverMappings = m_serverMappings;
                                decoder.m_nestingLevel = m_nestingLevel;
                                instance.Decode(decoder);
                            }
                            return new ExtensionObject(instance, false);
                        }
                        // When the factory does not know the type, the type id and raw body are
                        // kept undecoded.
                        return new ExtensionObject(expandedTypeId, body);
                    case 2:
                        // Encoding 2 is an XML body read as an XmlElement.
                        return new ExtensionObject(expandedTypeId, ReadXmlElement(null));
                    default:
                        throw ServiceResultException.Create(StatusCodes.BadDecodingError, "Invalid encoding byte (0x{0:X2}) for ExtensionObject.", encoding);
                }
            }
            finally
            {
                m_nestingLevel--;
            }
        }

        /// <inheritdoc/>
        public DiagnosticInfo? ReadDiagnosticInfo(string? fieldName)
        {
            EnterNesting();
            try
            {
                byte mask = ReadByte(null);
                if (mask == 0)
                {
                    // A zero mask gives null.
                    return null;
                }
                var value = new DiagnosticInfo();
                if ((mask & 0x01) != 0)
                {
                    value.SymbolicId = ReadInt32(null);
                }
                if ((mask & 0x02) != 0)
                {
                    value.NamespaceUri = ReadInt32(null);
                }
                // The locale (0x08) is read before the localized text (0x04): the wire order
                // differs from the bit order.
                if ((mask & 0x08) != 0)
                {
                    value.Locale = ReadInt32(null);
                }
                if ((mask & 0x04) != 0)
                {
                    value.LocalizedText = ReadInt32(null);
                }
                if ((mask & 0x10) != 0)
                {
                    value.AdditionalInfo = ReadString(null);
                }
                if ((mask & 0x20) != 0)
                {
                    value.InnerStatusCode = ReadStatusCode(null);
                }
                if ((mask & 0x40) != 0)
                {
                    // An inner diagnostic info recurses through this method, and each level passes
                    // through EnterNesting, so MaxEncodingNestingLevels bounds the chain.
                    value.InnerDiagnosticInfo = ReadDiagnosticInfo(null);
                }
                return value;
            }
            finally
            {
                m_nestingLevel--;
            }
        }

        /// <inheritdoc/>
        public T ReadEncodeable<T>(string? fieldName) where T : IEncodeable, new()
        {
            EnterNesting();
            try
            {
                // T's Decode reads its fields from this same decoder, without any type id prefix.
                var value = new T();
                value.Decode(this);
                return value;
            }
            finally
            {
                m_nestingLevel--;
            }
        }

        /// <inheritdoc/>
        public ArrayOf<T> ReadEncodeableArray<T>(string? fieldName) where T : IEncodeable, new()
        {
            int length = ReadArrayLength();
            if (length < 0)
            {
                return default;
            }
            var values = new T[length];
            for (int ii = 0; ii < length; ii++)
            {
                values[ii] = ReadEncodeable<T>(null);
            }
            return new ArrayOf<T>(values);
        }

        /// <inheritdoc/>
        public T ReadEnumerated<T>(string? fieldName) where T : struct, Enum
        {
            // Enum.ToObject does not check that the number is a defined member of T, so an unknown
            // value is returned as is.
            return (T)Enum.ToObject(typeof(T), ReadInt32(null));
        }

        /// <inheritdoc/>
        public ArrayOf<T> ReadEnumeratedArray<T>(string? fieldName) where T : struct, Enum
        {
            int length = ReadArrayLength();
            if (length < 0)
            {
                return default;
            }
            var values = new T[length];
            for (int ii = 0; ii < length; ii++)
            {
                values[ii] = ReadEnumerated<T>(null);
            }
            return new ArrayOf<T>(values);
        }

        private int ReadArrayLength()
        {
            int length = ReadInt32(null);
            if (length < 0)
            {
                return -1;
            }
            // With MaxArrayLength 1000, a length of 1001 throws BadEncodingLimitsExceeded, while a
            // limit of zero or less disables the check.
            if (Context.MaxArrayLength > 0 && length > Context.MaxArrayLength)
            {
                throw ServiceResultException.Create(StatusCodes.BadEncodingLimitsExceeded,
                    "MaxArrayLength {0} < {1}.", Context.MaxArrayLength, length);
            }
            // This check assumes at least one byte per element. It bounds the allocation by the
            // remaining data only on seekable streams.
            if (m_stream.CanSeek && length > m_stream.Length - m_stream.Position)
            {
                throw ServiceResultException.Create(StatusCodes.BadDecodingError, "Array length {0} exceeds the remaining data.", length);
            }
            return length;
        }

        private void EnterNesting()
        {
            // The level is raised first and then compared. With a limit of 2 and a current level
            // of 2, it becomes 3, is put back to 2 and throws; a limit of zero or less never
            // throws.
            if (++m_nestingLevel > Context.MaxEncodingNestingLevels && Context.MaxEncodingNestingLevels > 0)
            {
                // The caller's try block has not been entered yet, so its finally would not lower
                // the level; it is lowered here instead.
                m_nestingLevel--;
                throw ServiceResultException.Create(StatusCodes.BadEncodingLimitsExceeded,
                    "Maximum nesting level of {0} was exceeded.", Context.MaxEncodingNestingLevels);
            }
        }
    }
}
