/*
 * Reads the OPC UA JSON encoding by walking a parsed JsonDocument with a stack of elements. Each
 * Read method looks up its field in the element on top of the stack through TryGetField, so a
 * structure's Decode reads its members by name. Nested structures, array items and variant bodies
 * push the element they read into and pop it afterwards. A missing or JSON-null member yields the
 * type's default, while a member of the wrong JSON kind throws BadDecodingError. Depth is capped
 * by MaxEncodingNestingLevels and array length by MaxArrayLength, and node ids can be remapped
 * through the table given to SetMappingTables.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;
using System.Xml;

namespace Opc.Ua
{
    /// <summary>
    /// Reads the reversible OPC UA JSON encoding: a structure is a JSON object with one member per
    /// field, a missing member reads as the default value.
    /// </summary>
    public sealed class JsonDecoder : IDecoder
    {
        /// <summary>
        /// Owns the parsed text; every JsonElement on m_stack points into it, so none of them may
        /// be used after Dispose.
        /// </summary>
        private readonly JsonDocument m_document;
        /// <summary>
        /// The top element is the scope that named fields are looked up in. The constructor pushes
        /// the root object, and every other push is paired with a pop in a finally block, so the
        /// root stays at the bottom and Peek always has an element.
        /// </summary>
        private readonly Stack<JsonElement> m_stack = new();
        private readonly Stack<string> m_namespaces = new();
        /// <summary>
        /// The sender's namespace table set by SetMappingTables; while it is null, namespace
        /// indexes are kept as read.
        /// </summary>
        private NamespaceTable? m_namespaceMappings;
        /// <summary>
        /// Depth counted by Nested and checked against MaxEncodingNestingLevels.
        /// </summary>
        private int m_nestingLevel;

        /// <summary>
        /// Parses the JSON text; its top level must be an object.
        /// </summary>
        public JsonDecoder(string json, IServiceMessageContext context)
        {
            Context = context ?? throw new ArgumentNullException(nameof(context));
            // JsonDocument.Parse throws JsonException on malformed text before any check below
            // runs.
            m_document = JsonDocument.Parse(json ?? throw new ArgumentNullException(nameof(json)));
            // Every field lookup needs an object at the top of the stack, so an array or scalar
            // root is rejected at once.
            if (m_document.RootElement.ValueKind != JsonValueKind.Object)
            {
                // The document is released here because the caller gets no instance it could
                // dispose.
                m_document.Dispose();
                throw new ServiceResultException(StatusCodes.BadDecodingError, "The JSON text is not an object.");
            }
            // The root is the scope for the first level of field names.
            m_stack.Push(m_document.RootElement);
        }

        /// <inheritdoc/>
        public EncodingType EncodingType => EncodingType.Json;

        /// <inheritdoc/>
        public IServiceMessageContext Context { get; }

        /// <inheritdoc/>
        public void Dispose()
        {
            // Releases the pooled memory behind all elements read so far.
            m_document.Dispose();
        }

        /// <inheritdoc/>
        public void PushNamespace(string namespaceUri)
        {
            m_namespaces.Push(namespaceUri);
        }

        /// <inheritdoc/>
        public void PopNamespace()
        {
            m_namespaces.Pop();
        }

        /// <inheritdoc/>
        public bool HasField(string? fieldName)
        {
            // A member whose value is JSON null counts as absent, the same as a missing one.
            return TryGetField(fieldName, out _);
        }

        /// <inheritdoc/>
        public void SetMappingTables(NamespaceTable? namespaceUris, StringTable? serverUris)
        {
            // Only the namespace table is kept; MapNamespace consults it when node ids are read.
            m_namespaceMappings = namespaceUris;
        }

        /// <inheritdoc/>
        public bool ReadBoolean(string? fieldName) =>
            TryGetField(fieldName, out JsonElement e) && (e.ValueKind == JsonValueKind.True ||
            (e.ValueKind != JsonValueKind.False ? throw Invalid(fieldName) : false));

        /// <inheritdoc/>
        public sbyte ReadSByte(string? fieldName) => (sbyte)ReadInteger(fieldName, sbyte.MinValue, sbyte.MaxValue);

        /// <inheritdoc/>
        public byte ReadByte(string? fieldName) => (byte)ReadInteger(fieldName, byte.MinValue, byte.MaxValue);

        /// <inheritdoc/>
        public short ReadInt16(string? fieldName) => (short)ReadInteger(fieldName, short.MinValue, short.MaxValue);

        /// <inheritdoc/>
        public ushort ReadUInt16(string? fieldName) => (ushort)ReadInteger(fieldName, ushort.MinValue, ushort.MaxValue);

        /// <inheritdoc/>
        public int ReadInt32(string? fieldName) => (int)ReadInteger(fieldName, int.MinValue, int.MaxValue);

        /// <inheritdoc/>
        public uint ReadUInt32(string? fieldName) => (uint)ReadInteger(fieldName, uint.MinValue, uint.MaxValue);

        /// <inheritdoc/>
        public long ReadInt64(string? fieldName)
        {
            // A missing or null field reads as 0.
            if (!TryGetField(fieldName, out JsonElement e))
            {
                return 0;
            }
            // The string form is tried first, then a JSON number. A number with a fraction, such
            // as 1.5, fails TryGetInt64 and throws BadDecodingError.
            return e.ValueKind == JsonValueKind.String &&
                long.TryParse(e.GetString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out long text)
                ? text
                : e.ValueKind == JsonValueKind.Number && e.TryGetInt64(out long number) ? number : throw Invalid(fieldName);
        }

        /// <inheritdoc/>
        public ulong ReadUInt64(string? fieldName)
        {
            // A missing or null field reads as 0.
            if (!TryGetField(fieldName, out JsonElement e))
            {
                return 0;
            }
            // The rule is the same as for Int64 but unsigned: "-1" fails ulong.TryParse and, being
            // no number, throws.
            return e.ValueKind == JsonValueKind.String &&
                ulong.TryParse(e.GetString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out ulong text)
                ? text
                : e.ValueKind == JsonValueKind.Number && e.TryGetUInt64(out ulong number) ? number : throw Invalid(fieldName);
        }

        /// <inheritdoc/>
        public float ReadFloat(string? fieldName) => (float)ReadDouble(fieldName);

        /// <inheritdoc/>
        public double ReadDouble(string? fieldName)
        {
            // A missing or null field reads as 0.
            if (!TryGetField(fieldName, out JsonElement e))
            {
                return 0;
            }
            // Any JSON number is read as a double, whole or not.
            if (e.ValueKind == JsonValueKind.Number)
            {
                return e.GetDouble();
            }
            // Only the three special names are accepted as strings; a numeral in quotes such as
            // "1.5" throws, as does any other JSON kind.
            return e.ValueKind == JsonValueKind.String ? e.GetString() switch
            {
                "NaN" => double.NaN,
                "Infinity" => double.PositiveInfinity,
                "-Infinity" => double.NegativeInfinity,
                _ => throw Invalid(fieldName)
            } : throw Invalid(fieldName);
        }

        /// <inheritdoc/>
        public string? ReadString(string? fieldName)
        {
            // A missing or null field gives null, not an empty string.
            if (!TryGetField(fieldName, out JsonElement e))
            {
                return null;
            }
            // Numbers, booleans, objects and arrays are not converted to text; they throw.
            return e.ValueKind == JsonValueKind.String ? e.GetString() : throw Invalid(fieldName);
        }

        /// <inheritdoc/>
        public DateTimeUtc ReadDateTime(string? fieldName)
        {
            // Missing, null and empty text all give DateTimeUtc.MinValue.
            string? text = ReadString(fieldName);
            if (string.IsNullOrEmpty(text))
            {
                return DateTimeUtc.MinValue;
            }
            // AssumeUniversal makes text without an offset count as UTC. Text with an offset keeps
            // it in the DateTimeOffset passed to DateTimeUtc.From, and text that fails to parse
            // throws.
            return DateTimeOffset.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out DateTimeOffset value)
                ? DateTimeUtc.From(value)
                : throw Invalid(fieldName);
        }

        /// <inheritdoc/>
        public Uuid ReadGuid(string? fieldName)
        {
            // Goes through ReadString, so a non-string value already throws there.
            string? text = ReadString(fieldName);
            // Empty or missing text gives Uuid.Empty. Guid.TryParse accepts the usual forms, with
            // or without dashes and braces.
            return string.IsNullOrEmpty(text) ? Uuid.Empty
                : Guid.TryParse(text, out Guid guid) ? new Uuid(guid) : throw Invalid(fieldName);
        }

        /// <inheritdoc/>
        public ByteString ReadByteString(string? fieldName)
        {
            // A missing or null field gives ByteString.Null, which is kept apart from an empty
            // byte string.
            if (!TryGetField(fieldName, out JsonElement e))
            {
                return ByteString.Null;
            }
            // The value must be a string holding valid base64; TryGetBytesFromBase64 returns false
            // otherwise and the field throws.
            return e.ValueKind == JsonValueKind.String && e.TryGetBytesFromBase64(out byte[]? bytes)
                ? new ByteString(bytes)
                : throw Invalid(fieldName);
        }

        /// <inheritdoc/>
        public XmlElement? ReadXmlElement(string? fieldName)
        {
            // The XML is carried as a JSON string; empty or missing text gives null.
            string? text = ReadString(fieldName);
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            // DTDs are prohibited and both resolvers are null, so no external entity or document
            // is fetched while loading.
            var document = new XmlDocument { XmlResolver = null };
            using (var reader = XmlReader.Create(new System.IO.StringReader(text), new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
            {
                // Malformed XML throws the reader's XmlException, which is not wrapped in a
                // ServiceResultException.
                document.Load(reader);
            }
            // Only the root element is returned.
            return document.DocumentElement;
        }

        /// <inheritdoc/>
        public NodeId ReadNodeId(string? fieldName)
        {
            // A missing or null field gives NodeId.Null.
            if (!TryGetField(fieldName, out JsonElement e))
            {
                return NodeId.Null;
            }
            if (e.ValueKind == JsonValueKind.String)
            {
                // The string form is parsed as an expanded id, remapped through the sender's
                // table, then turned into a NodeId against the context namespace table.
                return ExpandedNodeId.ToNodeId(ParseExpanded(e.GetString(), fieldName), Context.NamespaceUris);
            }
            // The object form goes through the same expanded id and conversion; any other JSON
            // kind throws.
            return e.ValueKind == JsonValueKind.Object
                ? ExpandedNodeId.ToNodeId(ReadNodeIdObject(e, fieldName), Context.NamespaceUris)
                : throw Invalid(fieldName);
        }

        /// <inheritdoc/>
        public ExpandedNodeId ReadExpandedNodeId(string? fieldName)
        {
            // A missing or null field gives ExpandedNodeId.Null.
            if (!TryGetField(fieldName, out JsonElement e))
            {
                return ExpandedNodeId.Null;
            }
            if (e.ValueKind == JsonValueKind.String)
            {
                // The string form is parsed and remapped; unlike ReadNodeId, a namespace URI or
                // server index is kept.
                return ParseExpanded(e.GetString(), fieldName);
            }
            return e.ValueKind == JsonValueKind.Object ? ReadNodeIdObject(e, fieldName) : throw Invalid(fieldName);
        }

        /// <inheritdoc/>
        public StatusCode ReadStatusCode(string? fieldName)
        {
            // A missing or null field reads as Good.
            if (!TryGetField(fieldName, out JsonElement e))
            {
                return StatusCodes.Good;
            }
            // The object form takes its Code member; a missing Code, or one that is not an
            // unsigned 32-bit number, also gives Good.
            if (e.ValueKind == JsonValueKind.Object)
            {
                return e.TryGetProperty("Code", out JsonElement code) && code.TryGetUInt32(out uint value)
                    ? new StatusCode(value)
                    : StatusCodes.Good;
            }
            // The number form must be a whole number from 0 to uint.MaxValue; anything else that
            // is a number throws BadDecodingError.
            return e.TryGetUInt32(out uint number) ? new StatusCode(number) : throw Invalid(fieldName);
        }

        /// <inheritdoc/>
        public QualifiedName ReadQualifiedName(string? fieldName)
        {
            // A missing or null field gives QualifiedName.Null.
            if (!TryGetField(fieldName, out JsonElement e))
            {
                return QualifiedName.Null;
            }
            if (e.ValueKind == JsonValueKind.String)
            {
                // The string form is handed to QualifiedName.Parse.
                return QualifiedName.Parse(e.GetString());
            }
            if (e.ValueKind != JsonValueKind.Object)
            {
                throw Invalid(fieldName);
            }
            // Name is optional and stays null when absent.
            string? name = e.TryGetProperty("Name", out JsonElement n) ? n.GetString() : null;
            ushort index = 0;
            if (e.TryGetProperty("Uri", out JsonElement uri))
            {
                // A numeric Uri is taken as an index as it stands. A string Uri is looked up in
                // the context table, and a negative result from GetIndex, such as for an unknown
                // URI, is clamped to 0.
                index = uri.ValueKind == JsonValueKind.Number
                    ? uri.GetUInt16()
                    : (ushort)Math.Max(0, Context.NamespaceUris.GetIndex(uri.GetString()));
            }
            return new QualifiedName(name, index);
        }

        /// <inheritdoc/>
        public LocalizedText ReadLocalizedText(string? fieldName)
        {
            // A missing or null field gives LocalizedText.Null.
            if (!TryGetField(fieldName, out JsonElement e))
            {
                return LocalizedText.Null;
            }
            if (e.ValueKind == JsonValueKind.String)
            {
                // A bare string is text without a locale.
                return new LocalizedText(e.GetString());
            }
            if (e.ValueKind != JsonValueKind.Object)
            {
                throw Invalid(fieldName);
            }
            // Locale and Text are both optional; an absent one stays null.
            return new LocalizedText(
                e.TryGetProperty("Locale", out JsonElement locale) ? locale.GetString() : null,
                e.TryGetProperty("Text", out JsonElement text) ? text.GetString() : null);
        }

        /// <inheritdoc/>
        public Variant ReadVariant(string? fieldName)
        {
            // A missing member and JSON null both give Variant.Null.
            if (!TryGetField(fieldName, out JsonElement e) || e.ValueKind == JsonValueKind.Null)
            {
                return Variant.Null;
            }
            if (e.ValueKind != JsonValueKind.Object)
            {
                throw Invalid(fieldName);
            }
            // The UaType member wins over the older Type member when both are present.
            JsonElement type = e.TryGetProperty("UaType", out JsonElement uaType) ? uaType
                : e.TryGetProperty("Type", out JsonElement legacyType) ? legacyType : default;
            // A missing or non-numeric type code is not an error; the variant reads as null.
            if (type.ValueKind != JsonValueKind.Number)
            {
                return Variant.Null;
            }
            var builtInType = (BuiltInType)type.GetInt32();
            // The Value member wins over Body; the name chosen is the one read below.
            string member = e.TryGetProperty("Value", out _) ? "Value" : "Body";
            if (!e.TryGetProperty(member, out JsonElement body))
            {
                return Variant.Null;
            }
            // The variant object is pushed so ReadArray and ReadScalar find the member by name
            // inside it. This push is not counted in m_nestingLevel.
            m_stack.Push(e);
            try
            {
                // A JSON array body gives an array variant of the element type, and anything else
                // gives a scalar.
                return body.ValueKind == JsonValueKind.Array
                    ? new Variant(ReadArray(member, builtInType))
                    : new Variant(ReadScalar(member, builtInType));
            }
            finally
            {
                m_stack.Pop();
            }
        }

        /// <inheritdoc/>
        public DataValue? ReadDataValue(string? fieldName)
        {
            if (!TryGetField(fieldName, out JsonElement e) || e.ValueKind == JsonValueKind.Null)
            {
                return null;
            }
            // Each member is read by name inside the pushed object, and a missing one takes that
            // reader's default: a null variant, Good status, MinValue timestamps or 0 picoseconds.
            return Nested(e, fieldName, () => new DataValue
            {
                WrappedValue = ReadVariant("Value"),
                StatusCode = ReadStatusCode("StatusCode"),
                SourceTimestamp = ReadDateTime("SourceTimestamp"),
                SourcePicoseconds = ReadUInt16("SourcePicoseconds"),
                ServerTimestamp = ReadDateTime("ServerTimestamp"),
                ServerPicoseconds = ReadUInt16("ServerPicoseconds")
            });
        }

        /// <inheritdoc/>
        public ExtensionObject ReadExtensionObject(string? fieldName)
        {
            // A missing or null field gives the default ExtensionObject.
            if (!TryGetField(fieldName, out JsonElement e) || e.ValueKind == JsonValueKind.Null)
            {
                return default;
            }
            return Nested(e, fieldName, () =>
            {
                // The Ua-prefixed member names win over the older TypeId, Encoding and Body names.
                ExpandedNodeId typeId = HasField("UaTypeId") ? ReadExpandedNodeId("UaTypeId") : ReadExpandedNodeId("TypeId");
                // A missing encoding reads as 0, which means a JSON structure body.
                int encoding = HasField("UaEncoding") ? ReadInt32("UaEncoding") : ReadInt32("Encoding");
                string bodyField = HasField("UaBody") ? "UaBody" : "Body";
                // Without a body, only the type id is kept, with a null byte string.
                if (!TryGetField(bodyField, out JsonElement body))
                {
                    return new ExtensionObject(typeId, ByteString.Null);
                }
                switch (encoding)
                {
                    // Encoding 1 carries binary data as a base64 string.
                    case 1:
                        return new ExtensionObject(typeId, ReadByteString(bodyField));
                    // Encoding 2 carries XML as a string.
                    case 2:
                        return new ExtensionObject(typeId, ReadXmlElement(bodyField));
                }
                // Any other encoding, 0 included, decodes a structure when the factory knows the
                // type id.
                if (Context.Factory.TryGetEncodeableType(typeId, out IEncodeableType? encodeableType))
                {
                    IEncodeable value = encodeableType.CreateInstance();
                    // The body becomes the scope so the structure's Decode finds its own fields.
                    // This Nested call adds a second level on top of the one around the extension
                    // object.
                    Nested(body, bodyField, () =>
                    {
                        value.Decode(this);
                        return 0;
                    });
                    return new ExtensionObject(value);
                }
                // A type the factory does not know keeps the body as raw JSON text.
                return new ExtensionObject(typeId, body.GetRawText());
            });
        }

        /// <inheritdoc/>
        public DiagnosticInfo? ReadDiagnosticInfo(string? fieldName)
        {
            if (!TryGetField(fieldName, out JsonElement e) || e.ValueKind == JsonValueKind.Null)
            {
                return null;
            }
            // Absent index members become -1 instead of 0, because ReadInt32 gives 0 for a missing
            // field and 0 is a valid index. The inner diagnostic recurses through Nested, so a
            // long chain hits the depth limit.
            return Nested(e, fieldName, () => new DiagnosticInfo
            {
                SymbolicId = HasField("SymbolicId") ? ReadInt32("SymbolicId") : -1,
                NamespaceUri = HasField("NamespaceUri") ? ReadInt32("NamespaceUri") : -1,
                Locale = HasField("Locale") ? ReadInt32("Locale") : -1,
                LocalizedText = HasField("LocalizedText") ? ReadInt32("LocalizedText") : -1,
                AdditionalInfo = ReadString("AdditionalInfo"),
                InnerStatusCode = ReadStatusCode("InnerStatusCode"),
                InnerDiagnosticInfo = ReadDiagnosticInfo("InnerDiagnosticInfo")
            });
        }

        /// <inheritdoc/>
        public T ReadEncodeable<T>(string? fieldName) where T : IEncodeable, new()
        {
            // The instance is created first, so a missing or null field returns an object with its
            // constructor defaults, never null.
            var value = new T();
            if (!TryGetField(fieldName, out JsonElement e) || e.ValueKind == JsonValueKind.Null)
            {
                return value;
            }
            if (e.ValueKind != JsonValueKind.Object)
            {
                // Only an object can hold a structure's fields; any other kind throws.
                throw Invalid(fieldName);
            }
            return Nested(e, fieldName, () =>
            {
                // Decode reads the fields relative to e, which Nested has pushed.
                value.Decode(this);
                return value;
            });
        }

        /// <inheritdoc/>
        public T ReadEnumerated<T>(string? fieldName) where T : struct, Enum
        {
            // A missing or null field gives the enum's default value.
            if (!TryGetField(fieldName, out JsonElement e))
            {
                return default;
            }
            if (e.ValueKind == JsonValueKind.Number)
            {
                // Enum.ToObject accepts any Int32, so a number without a defined member still
                // gives a value.
                return (T)Enum.ToObject(typeof(T), e.GetInt32());
            }
            // The text form is Name_Value; the number after the last underscore decides.
            string? text = e.ValueKind == JsonValueKind.String ? e.GetString() : null;
            // Any kind that is neither number nor string leaves text null, so separator is -1 and
            // Enum.TryParse fails, which throws.
            int separator = text?.LastIndexOf('_') ?? -1;
            // For "Running_3" the last underscore is at index 7 and "3" parses to 3. Text without
            // a numeric suffix falls back to Enum.TryParse by member name.
            return separator >= 0 && int.TryParse(text.AsSpan(separator + 1), NumberStyles.Integer, CultureInfo.InvariantCulture, out int number)
                ? (T)Enum.ToObject(typeof(T), number)
                : Enum.TryParse(text, out T named) ? named : throw Invalid(fieldName);
        }

        /// <inheritdoc/>
        public ArrayOf<bool> ReadBooleanArray(string? fieldName) => ReadArray(fieldName, ReadBoolean);

        /// <inheritdoc/>
        public ArrayOf<sbyte> ReadSByteArray(string? fieldName) => ReadArray(fieldName, ReadSByte);

        /// <inheritdoc/>
        public ArrayOf<byte> ReadByteArray(string? fieldName) => ReadArray(fieldName, ReadByte);

        /// <inheritdoc/>
        public ArrayOf<short> ReadInt16Array(string? fieldName) => ReadArray(fieldName, ReadInt16);

        /// <inheritdoc/>
        public ArrayOf<ushort> ReadUInt16Array(string? fieldName) => ReadArray(fieldName, ReadUInt16);

        /// <inheritdoc/>
        public ArrayOf<int> ReadInt32Array(string? fieldName) => ReadArray(fieldName, ReadInt32);

        /// <inheritdoc/>
        public ArrayOf<uint> ReadUInt32Array(string? fieldName) => ReadArray(fieldName, ReadUInt32);

        /// <inheritdoc/>
        public ArrayOf<long> ReadInt64Array(string? fieldName) => ReadArray(fieldName, ReadInt64);

        /// <inheritdoc/>
        public ArrayOf<ulong> ReadUInt64Array(string? fieldName) => ReadArray(fieldName, ReadUInt64);

        /// <inheritdoc/>
        public ArrayOf<float> ReadFloatArray(string? fieldName) => ReadArray(fieldName, ReadFloat);

        /// <inheritdoc/>
        public ArrayOf<double> ReadDoubleArray(string? fieldName) => ReadArray(fieldName, ReadDouble);

        /// <inheritdoc/>
        public ArrayOf<string?> ReadStringArray(string? fieldName) => ReadArray(fieldName, ReadString);

        /// <inheritdoc/>
        public ArrayOf<DateTimeUtc> ReadDateTimeArray(string? fieldName) => ReadArray(fieldName, ReadDateTime);

        /// <inheritdoc/>
        public ArrayOf<Uuid> ReadGuidArray(string? fieldName) => ReadArray(fieldName, ReadGuid);

        /// <inheritdoc/>
        public ArrayOf<ByteString> ReadByteStringArray(string? fieldName) => ReadArray(fieldName, ReadByteString);

        /// <inheritdoc/>
        public ArrayOf<XmlElement?> ReadXmlElementArray(string? fieldName) => ReadArray(fieldName, ReadXmlElement);

        /// <inheritdoc/>
        public ArrayOf<NodeId> ReadNodeIdArray(string? fieldName) => ReadArray(fieldName, ReadNodeId);

        /// <inheritdoc/>
        public ArrayOf<ExpandedNodeId> ReadExpandedNodeIdArray(string? fieldName) => ReadArray(fieldName, ReadExpandedNodeId);

        /// <inheritdoc/>
        public ArrayOf<StatusCode> ReadStatusCodeArray(string? fieldName) => ReadArray(fieldName, ReadStatusCode);

        /// <inheritdoc/>
        public ArrayOf<QualifiedName> ReadQualifiedNameArray(string? fieldName) => ReadArray(fieldName, ReadQualifiedName);

        /// <inheritdoc/>
        public ArrayOf<LocalizedText> ReadLocalizedTextArray(string? fieldName) => ReadArray(fieldName, ReadLocalizedText);

        /// <inheritdoc/>
        public ArrayOf<Variant> ReadVariantArray(string? fieldName) => ReadArray(fieldName, ReadVariant);

        /// <inheritdoc/>
        public ArrayOf<DataValue?> ReadDataValueArray(string? fieldName) => ReadArray(fieldName, ReadDataValue);

        /// <inheritdoc/>
        public ArrayOf<ExtensionObject> ReadExtensionObjectArray(string? fieldName) => ReadArray(fieldName, ReadExtensionObject);

        /// <inheritdoc/>
        public ArrayOf<DiagnosticInfo?> ReadDiagnosticInfoArray(string? fieldName) => ReadArray(fieldName, ReadDiagnosticInfo);

        /// <inheritdoc/>
        public ArrayOf<T> ReadEncodeableArray<T>(string? fieldName) where T : IEncodeable, new() => ReadArray(fieldName, ReadEncodeable<T>);

        /// <inheritdoc/>
        public ArrayOf<T> ReadEnumeratedArray<T>(string? fieldName) where T : struct, Enum => ReadArray(fieldName, ReadEnumerated<T>);

        /// <summary>
        /// A null field name reads the element on top of the stack: an array item or a variant body.
        /// </summary>
        private bool TryGetField(string? fieldName, out JsonElement value)
        {
            // A null name stands for the element itself. ReadArray and ReadVariant push an item or
            // body and pass null so the scalar readers can be reused.
            JsonElement current = m_stack.Peek();
            if (fieldName == null)
            {
                value = current;
                // A JSON null item reads as absent, so an array such as [1,null,3] read as Int32
                // gives 1, 0, 3.
                return current.ValueKind is not (JsonValueKind.Null or JsonValueKind.Undefined);
            }
            // Named lookups work only on objects; a member on a non-object scope counts as
            // missing.
            if (current.ValueKind == JsonValueKind.Object && current.TryGetProperty(fieldName, out value))
            {
                // A member holding JSON null reports false, so callers return their default just
                // as for a missing member.
                return value.ValueKind != JsonValueKind.Null;
            }
            value = default;
            return false;
        }

        /// <summary>
        /// Shared by all integer readers narrower than 64 bits. The bounds are given as long, so
        /// even uint.MaxValue fits.
        /// </summary>
        private long ReadInteger(string? fieldName, long minimum, long maximum)
        {
            if (!TryGetField(fieldName, out JsonElement e))
            {
                return 0;
            }
            // Accepts a JSON number or a numeral in a string. A fraction such as 2.5 fails
            // TryGetInt64 and then fails the string test, so it throws.
            long value = e.ValueKind == JsonValueKind.Number && e.TryGetInt64(out long number) ? number
                : e.ValueKind == JsonValueKind.String && long.TryParse(e.GetString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out long text) ? text
                : throw Invalid(fieldName);
            // The range check makes the callers' casts exact. For example, 300 read as Byte
            // exceeds 255 and throws instead of wrapping to 44.
            return value < minimum || value > maximum ? throw Invalid(fieldName) : value;
        }

        private ArrayOf<T> ReadArray<T>(string? fieldName, Func<string?, T> readItem)
        {
            // A missing or null field gives the default ArrayOf rather than an empty array.
            if (!TryGetField(fieldName, out JsonElement e))
            {
                return default;
            }
            if (e.ValueKind != JsonValueKind.Array)
            {
                throw Invalid(fieldName);
            }
            int length = e.GetArrayLength();
            // A limit of 0 or less turns the check off, and it runs before any storage is
            // allocated.
            if (Context.MaxArrayLength > 0 && length > Context.MaxArrayLength)
            {
                throw new ServiceResultException(StatusCodes.BadEncodingLimitsExceeded);
            }
            // The storage is sized from the JSON array length, so index never runs past the end.
            var items = new T[length];
            int index = 0;
            foreach (JsonElement item in e.EnumerateArray())
            {
                // Each item is pushed so that readItem(null) reads the item itself; the finally
                // keeps the stack balanced when an item throws.
                m_stack.Push(item);
                try
                {
                    items[index++] = readItem(null);
                }
                finally
                {
                    m_stack.Pop();
                }
            }
            return items;
        }

        /// <summary>
        /// Pushes element as the scope for read and counts one nesting level around it.
        /// </summary>
        private T Nested<T>(JsonElement element, string? fieldName, Func<T> read)
        {
            // The counter rises before the check, and a limit of 0 or less turns it off. With a
            // limit of 2, the third nested call reaches 3 and throws.
            if (++m_nestingLevel > Context.MaxEncodingNestingLevels && Context.MaxEncodingNestingLevels > 0)
            {
                throw new ServiceResultException(StatusCodes.BadEncodingLimitsExceeded);
            }
            m_stack.Push(element);
            try
            {
                return read();
            }
            finally
            {
                // Once the element is pushed, the finally pops it and lowers the counter again,
                // even when read throws.
                m_stack.Pop();
                m_nestingLevel--;
            }
        }

        /// <summary>
        /// The field names the member inside the variant object that ReadVariant pushed.
        /// Enumeration values are read as Int32, and an unknown type code throws.
        /// </summary>
        private object? ReadScalar(string field, BuiltInType type)
        {
            return type switch
            {
                BuiltInType.Boolean => ReadBoolean(field),
                BuiltInType.SByte => ReadSByte(field),
                BuiltInType.Byte => ReadByte(field),
                BuiltInType.Int16 => ReadInt16(field),
                BuiltInType.UInt16 => ReadUInt16(field),
                BuiltInType.Int32 or BuiltInType.Enumeration => ReadInt32(field),
                BuiltInType.UInt32 => ReadUInt32(field),
                BuiltInType.Int64 => ReadInt64(field),
                BuiltInType.UInt64 => ReadUInt64(field),
                BuiltInType.Float => ReadFloat(field),
                BuiltInType.Double => ReadDouble(field),
                BuiltInType.String => ReadString(field),
                BuiltInType.DateTime => ReadDateTime(field),
                BuiltInType.Guid => ReadGuid(field),
                BuiltInType.ByteString => ReadByteString(field),
                BuiltInType.XmlElement => ReadXmlElement(field),
                BuiltInType.NodeId => ReadNodeId(field),
                BuiltInType.ExpandedNodeId => ReadExpandedNodeId(field),
                BuiltInType.StatusCode => ReadStatusCode(field),
                BuiltInType.QualifiedName => ReadQualifiedName(field),
                BuiltInType.LocalizedText => ReadLocalizedText(field),
                BuiltInType.ExtensionObject => ReadExtensionObject(field),
                BuiltInType.DataValue => ReadDataValue(field),
                BuiltInType.Variant => ReadVariant(field),
                BuiltInType.DiagnosticInfo => ReadDiagnosticInfo(field),
                _ => throw new ServiceResultException(StatusCodes.BadDecodingError, "Unknown variant type.")
            };
        }

        /// <summary>
        /// Mirrors ReadScalar for array bodies, with the same type mapping and the same error for
        /// unknown codes.
        /// </summary>
        private object ReadArray(string field, BuiltInType type)
        {
            return type switch
            {
                BuiltInType.Boolean => ReadBooleanArray(field),
                BuiltInType.SByte => ReadSByteArray(field),
                BuiltInType.Byte => ReadByteArray(field),
                BuiltInType.Int16 => ReadInt16Array(field),
                BuiltInType.UInt16 => ReadUInt16Array(field),
                BuiltInType.Int32 or BuiltInType.Enumeration => ReadInt32Array(field),
                BuiltInType.UInt32 => ReadUInt32Array(field),
                BuiltInType.Int64 => ReadInt64Array(field),
                BuiltInType.UInt64 => ReadUInt64Array(field),
                BuiltInType.Float => ReadFloatArray(field),
                BuiltInType.Double => ReadDoubleArray(field),
                BuiltInType.String => ReadStringArray(field),
                BuiltInType.DateTime => ReadDateTimeArray(field),
                BuiltInType.Guid => ReadGuidArray(field),
                BuiltInType.ByteString => ReadByteStringArray(field),
                BuiltInType.XmlElement => ReadXmlElementArray(field),
                BuiltInType.NodeId => ReadNodeIdArray(field),
                BuiltInType.ExpandedNodeId => ReadExpandedNodeIdArray(field),
                BuiltInType.StatusCode => ReadStatusCodeArray(field),
                BuiltInType.QualifiedName => ReadQualifiedNameArray(field),
                BuiltInType.LocalizedText => ReadLocalizedTextArray(field),
                BuiltInType.ExtensionObject => ReadExtensionObjectArray(field),
                BuiltInType.DataValue => ReadDataValueArray(field),
                BuiltInType.Variant => ReadVariantArray(field),
                BuiltInType.DiagnosticInfo => ReadDiagnosticInfoArray(field),
                _ => throw new ServiceResultException(StatusCodes.BadDecodingError, "Unknown variant type.")
            };
        }

        private ExpandedNodeId ParseExpanded(string? text, string? fieldName)
        {
            // Empty or null text gives ExpandedNodeId.Null without parsing.
            if (string.IsNullOrEmpty(text))
            {
                return ExpandedNodeId.Null;
            }
            try
            {
                ExpandedNodeId value = ExpandedNodeId.Parse(text);
                // Only parsed ids with a namespace index are remapped; see MapNamespace.
                return MapNamespace(value);
            }
            catch (Exception ex) when (ex is FormatException or ArgumentException)
            {
                // Parse failures are wrapped with the field name and the original kept as inner
                // exception; other exception types pass through unchanged.
                throw new ServiceResultException(StatusCodes.BadDecodingError, "Field " + fieldName + " is not a node id.", ex);
            }
        }

        /// <summary>
        /// The object form: IdType 0 numeric, 1 string, 2 GUID, 3 opaque; Namespace is an index
        /// or a URI.
        /// </summary>
        private ExpandedNodeId ReadNodeIdObject(JsonElement e, string? fieldName)
        {
            // A missing IdType means a numeric id.
            int idType = e.TryGetProperty("IdType", out JsonElement t) ? t.GetInt32() : 0;
            // Id is the one required member; without it the field throws.
            if (!e.TryGetProperty("Id", out JsonElement id))
            {
                throw Invalid(fieldName);
            }
            ushort index = 0;
            string? uri = null;
            if (e.TryGetProperty("Namespace", out JsonElement ns))
            {
                // A numeric Namespace is an index of the sender, and a string one is kept as a URI
                // with index 0.
                if (ns.ValueKind == JsonValueKind.Number)
                {
                    index = ns.GetUInt16();
                }
                else
                {
                    uri = ns.GetString();
                }
            }
            // A type outside 0 to 3 throws. Id members of the wrong JSON kind throw from the
            // JsonElement getters, and a bad GUID throws from Guid.Parse, without the field name.
            NodeId nodeId = idType switch
            {
                0 => new NodeId(id.GetUInt32(), index),
                1 => new NodeId(id.GetString(), index),
                2 => new NodeId(Guid.Parse(id.GetString()!), index),
                3 => new NodeId(id.GetBytesFromBase64(), index),
                _ => throw Invalid(fieldName)
            };
            // Only a numeric ServerUri counts; any other kind or a missing one gives server index
            // 0.
            uint serverIndex = e.TryGetProperty("ServerUri", out JsonElement server) && server.ValueKind == JsonValueKind.Number
                ? server.GetUInt32()
                : 0;
            return MapNamespace(new ExpandedNodeId(nodeId, uri, serverIndex));
        }

        /// <summary>
        /// A namespace index of the sender becomes the index of the same URI here.
        /// </summary>
        private ExpandedNodeId MapNamespace(ExpandedNodeId value)
        {
            // Nothing is mapped without a table, when a URI is already present, or for namespace
            // 0, which needs no mapping.
            if (m_namespaceMappings == null || value.NamespaceUri != null || value.NamespaceIndex == 0)
            {
                return value;
            }
            string? uri = m_namespaceMappings.GetString(value.NamespaceIndex);
            // If the sender's table holds a URI at index 2, an id with index 2 is given that URI
            // so ReadNodeId can turn it into the local index. An index the table does not resolve
            // leaves the value as it is.
            return uri == null ? value : new ExpandedNodeId(value.InnerNodeId, uri, value.ServerIndex);
        }

        /// <summary>
        /// Returns the exception rather than throwing it, so callers can use it inside throw
        /// expressions in conditional chains.
        /// </summary>
        private static ServiceResultException Invalid(string? fieldName)
        {
            return new ServiceResultException(StatusCodes.BadDecodingError, "Field " + fieldName + " has an invalid JSON value.");
        }
    }
}
