/*
 * Builds one JSON object in an in-memory buffer from OPC UA values. The constructor opens the root
 * object, callers add members through the Write methods, and CloseAndReturnText must come last: it
 * closes the root, flushes and returns the text. Every Write method first asks Name whether to
 * emit anything. Named fields holding their default or null value produce no output at all, while
 * unnamed values (array items and variant elements) are always written. Composite values nest
 * objects and re-enter the same Write methods, including through IEncodeable.Encode(this).
 * Namespace push and pop have no effect here.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.Json;
using System.Xml;

namespace Opc.Ua
{
    /// <summary>
    /// Writes the reversible OPC UA JSON encoding that <see cref="JsonDecoder"/> reads: a
    /// structure is a JSON object with one member per field; null and default fields are left out.
    /// </summary>
    public sealed class JsonEncoder : IEncoder
    {
        /// <summary>
        /// Holds the UTF-8 bytes the writer produces. Written bytes reach this stream on Flush,
        /// which is why CloseAndReturnText flushes before reading it.
        /// </summary>
        private readonly MemoryStream m_stream = new();
        private readonly Utf8JsonWriter m_writer;

        /// <summary>
        /// Starts the top-level object.
        /// </summary>
        public JsonEncoder(IServiceMessageContext context)
        {
            // A null context fails here rather than later. The namespace table it carries is read
            // when NodeId, ExpandedNodeId and QualifiedName values are written.
            Context = context ?? throw new ArgumentNullException(nameof(context));
            m_writer = new Utf8JsonWriter(m_stream);
            // Opening the root object now means the first named Write call already lands inside an
            // object. CloseAndReturnText is what closes it.
            m_writer.WriteStartObject();
        }

        /// <inheritdoc/>
        public EncodingType EncodingType => EncodingType.Json;

        /// <inheritdoc/>
        public IServiceMessageContext Context { get; }

        /// <summary>
        /// Ends the top-level object and returns the JSON text.
        /// </summary>
        public string CloseAndReturnText()
        {
            // This must follow every Write call. Once the root is closed, the writer's structure
            // checks reject any further property.
            m_writer.WriteEndObject();
            m_writer.Flush();
            // ToArray copies the whole buffer regardless of the stream position. It is decoded as
            // UTF-8 because that is what Utf8JsonWriter emits.
            return Encoding.UTF8.GetString(m_stream.ToArray());
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            // The writer is disposed before the stream it writes into.
            m_writer.Dispose();
            m_stream.Dispose();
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
        public void WriteBoolean(string? fieldName, bool value)
        {
            // The default test is !value, so false counts as the default. WriteBoolean("Enabled",
            // false) writes nothing, while an array item false is still written as false.
            if (Name(fieldName, !value))
            {
                m_writer.WriteBooleanValue(value);
            }
        }

        /// <inheritdoc/>
        public void WriteSByte(string? fieldName, sbyte value) => WriteNumber(fieldName, value);

        /// <inheritdoc/>
        public void WriteByte(string? fieldName, byte value) => WriteNumber(fieldName, value);

        /// <inheritdoc/>
        public void WriteInt16(string? fieldName, short value) => WriteNumber(fieldName, value);

        /// <inheritdoc/>
        public void WriteUInt16(string? fieldName, ushort value) => WriteNumber(fieldName, value);

        /// <inheritdoc/>
        public void WriteInt32(string? fieldName, int value) => WriteNumber(fieldName, value);

        /// <inheritdoc/>
        public void WriteUInt32(string? fieldName, uint value) => WriteNumber(fieldName, value);

        /// <inheritdoc/>
        public void WriteInt64(string? fieldName, long value)
        {
            // 64-bit integers go out as decimal strings, so long.MaxValue becomes
            // "9223372036854775807". This keeps full precision for readers that parse JSON numbers
            // as doubles, which are exact only up to 2^53. A named zero is omitted.
            if (Name(fieldName, value == 0))
            {
                m_writer.WriteStringValue(value.ToString(CultureInfo.InvariantCulture));
            }
        }

        /// <inheritdoc/>
        public void WriteUInt64(string? fieldName, ulong value)
        {
            // Same string form as Int64, so ulong.MaxValue becomes "18446744073709551615".
            if (Name(fieldName, value == 0))
            {
                m_writer.WriteStringValue(value.ToString(CultureInfo.InvariantCulture));
            }
        }

        /// <inheritdoc/>
        public void WriteFloat(string? fieldName, float value) => WriteDouble(fieldName, value);

        /// <inheritdoc/>
        public void WriteDouble(string? fieldName, double value)
        {
            // Both 0.0 and -0.0 compare equal to 0, so a named field holding either one is
            // omitted. NaN is not equal to 0, so it is always written.
            if (!Name(fieldName, value == 0))
            {
                return;
            }
            // JSON has no literal for NaN or the infinities, and WriteNumberValue rejects
            // non-finite doubles. These values are therefore written as fixed strings.
            if (double.IsNaN(value))
            {
                m_writer.WriteStringValue("NaN");
            }
            else if (double.IsInfinity(value))
            {
                // The sign picks the text: positive infinity gives "Infinity" and negative
                // infinity gives "-Infinity".
                m_writer.WriteStringValue(value > 0 ? "Infinity" : "-Infinity");
            }
            else
            {
                m_writer.WriteNumberValue(value);
            }
        }

        /// <inheritdoc/>
        public void WriteString(string? fieldName, string? value)
        {
            // Only null counts as default, so an empty string is still written as "". An unnamed
            // null becomes JSON null through WriteText.
            if (Name(fieldName, value == null))
            {
                WriteText(value);
            }
        }

        /// <inheritdoc/>
        public void WriteDateTime(string? fieldName, DateTimeUtc value)
        {
            // The F digits drop trailing zeros: 12:30:05.12 prints as "…T12:30:05.12Z", and whole
            // seconds print as "…T12:30:05Z" with no dot. The Z is fixed text and is not taken
            // from the value's Kind. A null array item writes JSON null.
            if (Name(fieldName, value.IsNull))
            {
                m_writer.WriteStringValue(value.IsNull ? null : value.ToDateTime().ToString("yyyy-MM-ddTHH:mm:ss.FFFFFFFZ", CultureInfo.InvariantCulture));
            }
        }

        /// <inheritdoc/>
        public void WriteGuid(string? fieldName, Uuid value)
        {
            if (Name(fieldName, value.IsEmpty))
            {
                // Guid.ToString() uses the default hyphenated form of 32 hex digits. A named empty
                // Uuid is omitted.
                m_writer.WriteStringValue(value.Guid.ToString());
            }
        }

        /// <inheritdoc/>
        public void WriteByteString(string? fieldName, ByteString value)
        {
            // A non-null value is written as Base64 text, so the bytes 01 02 03 become "AQID". A
            // null array item becomes JSON null.
            if (Name(fieldName, value.IsNull))
            {
                if (value.IsNull)
                {
                    m_writer.WriteNullValue();
                }
                else
                {
                    m_writer.WriteBase64StringValue(value.Span);
                }
            }
        }

        /// <inheritdoc/>
        public void WriteXmlElement(string? fieldName, XmlElement? value)
        {
            if (Name(fieldName, value == null))
            {
                // The element is carried as its OuterXml markup inside a JSON string.
                WriteText(value?.OuterXml);
            }
        }

        /// <inheritdoc/>
        public void WriteNodeId(string? fieldName, NodeId value)
        {
            if (Name(fieldName, value.IsNull))
            {
                // The id is first converted to an ExpandedNodeId against Context.NamespaceUris.
                // The resulting text therefore depends on the namespace table in the context.
                WriteText(value.IsNull ? null : NodeId.ToExpandedNodeId(value, Context.NamespaceUris).ToString());
            }
        }

        /// <inheritdoc/>
        public void WriteExpandedNodeId(string? fieldName, ExpandedNodeId value)
        {
            if (Name(fieldName, value.IsNull))
            {
                // An id that already carries a NamespaceUri is printed as it is. Otherwise its
                // inner NodeId goes through the same namespace-table conversion that WriteNodeId
                // uses.
                WriteText(value.IsNull ? null
                    : value.NamespaceUri == null ? NodeId.ToExpandedNodeId(value.InnerNodeId, Context.NamespaceUris).ToString()
                    : value.ToString());
            }
        }

        /// <inheritdoc/>
        public void WriteStatusCode(string? fieldName, StatusCode value)
        {
            // The status code is written as its raw numeric code. A named code of 0 is omitted.
            if (Name(fieldName, value.Code == 0))
            {
                m_writer.WriteNumberValue(value.Code);
            }
        }

        /// <inheritdoc/>
        public void WriteQualifiedName(string? fieldName, QualifiedName value)
        {
            if (!Name(fieldName, value.IsNull))
            {
                return;
            }
            // The Name member is always present. A Uri member is added only for a nonzero
            // namespace index.
            m_writer.WriteStartObject();
            m_writer.WriteString("Name", value.Name);
            if (value.NamespaceIndex != 0)
            {
                // When the index is in the table, its URI string is written. Otherwise the bare
                // index is written as a number, so index 5 missing from the table gives "Uri": 5.
                string? uri = Context.NamespaceUris.GetString(value.NamespaceIndex);
                if (uri != null)
                {
                    m_writer.WriteString("Uri", uri);
                }
                else
                {
                    m_writer.WriteNumber("Uri", value.NamespaceIndex);
                }
            }
            m_writer.WriteEndObject();
        }

        /// <inheritdoc/>
        public void WriteLocalizedText(string? fieldName, LocalizedText value)
        {
            if (!Name(fieldName, value.IsNull))
            {
                return;
            }
            // Only the non-null members are written. An array item is never skipped by Name, so a
            // text with a null Locale and a null Text still writes {}.
            m_writer.WriteStartObject();
            if (value.Locale != null)
            {
                m_writer.WriteString("Locale", value.Locale);
            }
            if (value.Text != null)
            {
                m_writer.WriteString("Text", value.Text);
            }
            m_writer.WriteEndObject();
        }

        /// <inheritdoc/>
        public void WriteVariant(string? fieldName, Variant value)
        {
            if (!Name(fieldName, value.IsNull))
            {
                return;
            }
            // Reached only for an unnamed null, because a named null already returned above. It
            // keeps the item's position as a JSON null.
            if (value.IsNull)
            {
                m_writer.WriteNullValue();
                return;
            }
            BuiltInType type = value.TypeInfo.BuiltInType;
            m_writer.WriteStartObject();
            // The numeric BuiltInType tag comes before Value. An array variant therefore carries
            // one tag shared by all its elements.
            m_writer.WriteNumber("UaType", (int)type);
            m_writer.WritePropertyName("Value");
            // The string exclusion stops a string value from being enumerated character by
            // character. Each element is written with no field name, so zeros and false values
            // keep their positions in the array.
            if (value.TypeInfo.IsArray && value.Value is IEnumerable items && value.Value is not string)
            {
                m_writer.WriteStartArray();
                foreach (object? item in items)
                {
                    WriteScalar(type, item);
                }
                m_writer.WriteEndArray();
            }
            else
            {
                WriteScalar(type, value.Value);
            }
            m_writer.WriteEndObject();
        }

        /// <inheritdoc/>
        public void WriteDataValue(string? fieldName, DataValue? value)
        {
            if (!Name(fieldName, value == null))
            {
                return;
            }
            if (value == null)
            {
                m_writer.WriteNullValue();
                return;
            }
            m_writer.WriteStartObject();
            // Every member goes through a named writer, so default members are omitted. A
            // DataValue with status code 0, null timestamps and zero picoseconds produces only
            // {"Value":{...}}, or {} if the variant is null too.
            WriteVariant("Value", value.WrappedValue);
            WriteStatusCode("StatusCode", value.StatusCode);
            WriteDateTime("SourceTimestamp", value.SourceTimestamp);
            WriteUInt16("SourcePicoseconds", value.SourcePicoseconds);
            WriteDateTime("ServerTimestamp", value.ServerTimestamp);
            WriteUInt16("ServerPicoseconds", value.ServerPicoseconds);
            m_writer.WriteEndObject();
        }

        /// <inheritdoc/>
        public void WriteExtensionObject(string? fieldName, ExtensionObject value)
        {
            // The value is skipped only when both the body and TypeId are null. A null body with a
            // TypeId reaches the default case and writes just UaTypeId.
            if (!Name(fieldName, value.Body == null && value.TypeId.IsNull))
            {
                return;
            }
            m_writer.WriteStartObject();
            switch (value.Body)
            {
                case IEncodeable encodeable:
                    // The type id comes from the encodeable itself, not from the ExtensionObject's
                    // TypeId. Encode(this) then adds the fields as members of the UaBody object by
                    // calling back into this encoder.
                    WriteExpandedNodeId("UaTypeId", encodeable.TypeId);
                    m_writer.WritePropertyName("UaBody");
                    m_writer.WriteStartObject();
                    encodeable.Encode(this);
                    m_writer.WriteEndObject();
                    break;
                case ByteString binary:
                    WriteExpandedNodeId("UaTypeId", value.TypeId);
                    // UaEncoding 1 marks a Base64 binary body and 2 marks an XML string body. The
                    // encodeable and JSON-string cases write no UaEncoding member.
                    WriteInt32("UaEncoding", 1);
                    WriteByteString("UaBody", binary);
                    break;
                case XmlElement xml:
                    WriteExpandedNodeId("UaTypeId", value.TypeId);
                    WriteInt32("UaEncoding", 2);
                    WriteXmlElement("UaBody", xml);
                    break;
                case string json:
                    WriteExpandedNodeId("UaTypeId", value.TypeId);
                    m_writer.WritePropertyName("UaBody");
                    // The string is embedded as raw JSON rather than as a quoted string. Text that
                    // is not valid JSON makes Parse throw. Disposing the document returns its
                    // pooled buffers.
                    using (JsonDocument document = JsonDocument.Parse(json))
                    {
                        document.RootElement.WriteTo(m_writer);
                    }
                    break;
                default:
                    // Any other body type writes only its type id; the body itself is not written.
                    WriteExpandedNodeId("UaTypeId", value.TypeId);
                    break;
            }
            m_writer.WriteEndObject();
        }

        /// <inheritdoc/>
        public void WriteDiagnosticInfo(string? fieldName, DiagnosticInfo? value)
        {
            if (!Name(fieldName, value == null))
            {
                return;
            }
            if (value == null)
            {
                m_writer.WriteNullValue();
                return;
            }
            m_writer.WriteStartObject();
            // Negative indexes mean absent and are left out. Zero is written here, unlike named
            // integers that go through Name, so SymbolicId 0 appears and -1 does not.
            if (value.SymbolicId >= 0)
            {
                m_writer.WriteNumber("SymbolicId", value.SymbolicId);
            }
            if (value.NamespaceUri >= 0)
            {
                m_writer.WriteNumber("NamespaceUri", value.NamespaceUri);
            }
            if (value.Locale >= 0)
            {
                m_writer.WriteNumber("Locale", value.Locale);
            }
            if (value.LocalizedText >= 0)
            {
                m_writer.WriteNumber("LocalizedText", value.LocalizedText);
            }
            WriteString("AdditionalInfo", value.AdditionalInfo);
            WriteStatusCode("InnerStatusCode", value.InnerStatusCode);
            // Recursion follows the chain of inner diagnostics. A null inner value ends it without
            // output because the field is named.
            WriteDiagnosticInfo("InnerDiagnosticInfo", value.InnerDiagnosticInfo);
            m_writer.WriteEndObject();
        }

        /// <inheritdoc/>
        public void WriteEncodeable<T>(string? fieldName, T? value) where T : IEncodeable
        {
            if (!Name(fieldName, value == null))
            {
                return;
            }
            if (value == null)
            {
                m_writer.WriteNullValue();
                return;
            }
            m_writer.WriteStartObject();
            // Encode writes its fields as members of the object opened on the line above.
            value.Encode(this);
            m_writer.WriteEndObject();
        }

        /// <inheritdoc/>
        public void WriteEnumerated<T>(string? fieldName, T value) where T : struct, Enum
        {
            // Convert.ToInt32 gives the enum's numeric value, so enum names never appear in the
            // output. A named zero member is omitted, and a value outside the Int32 range throws
            // OverflowException.
            WriteNumber(fieldName, Convert.ToInt32(value, CultureInfo.InvariantCulture));
        }

        /// <inheritdoc/>
        public void WriteBooleanArray(string? fieldName, ArrayOf<bool> values) => WriteArray(fieldName, values, WriteBoolean);

        /// <inheritdoc/>
        public void WriteSByteArray(string? fieldName, ArrayOf<sbyte> values) => WriteArray(fieldName, values, WriteSByte);

        /// <inheritdoc/>
        public void WriteByteArray(string? fieldName, ArrayOf<byte> values) => WriteArray(fieldName, values, WriteByte);

        /// <inheritdoc/>
        public void WriteInt16Array(string? fieldName, ArrayOf<short> values) => WriteArray(fieldName, values, WriteInt16);

        /// <inheritdoc/>
        public void WriteUInt16Array(string? fieldName, ArrayOf<ushort> values) => WriteArray(fieldName, values, WriteUInt16);

        /// <inheritdoc/>
        public void WriteInt32Array(string? fieldName, ArrayOf<int> values) => WriteArray(fieldName, values, WriteInt32);

        /// <inheritdoc/>
        public void WriteUInt32Array(string? fieldName, ArrayOf<uint> values) => WriteArray(fieldName, values, WriteUInt32);

        /// <inheritdoc/>
        public void WriteInt64Array(string? fieldName, ArrayOf<long> values) => WriteArray(fieldName, values, WriteInt64);

        /// <inheritdoc/>
        public void WriteUInt64Array(string? fieldName, ArrayOf<ulong> values) => WriteArray(fieldName, values, WriteUInt64);

        /// <inheritdoc/>
        public void WriteFloatArray(string? fieldName, ArrayOf<float> values) => WriteArray(fieldName, values, WriteFloat);

        /// <inheritdoc/>
        public void WriteDoubleArray(string? fieldName, ArrayOf<double> values) => WriteArray(fieldName, values, WriteDouble);

        /// <inheritdoc/>
        public void WriteStringArray(string? fieldName, ArrayOf<string?> values) => WriteArray(fieldName, values, WriteString);

        /// <inheritdoc/>
        public void WriteDateTimeArray(string? fieldName, ArrayOf<DateTimeUtc> values) => WriteArray(fieldName, values, WriteDateTime);

        /// <inheritdoc/>
        public void WriteGuidArray(string? fieldName, ArrayOf<Uuid> values) => WriteArray(fieldName, values, WriteGuid);

        /// <inheritdoc/>
        public void WriteByteStringArray(string? fieldName, ArrayOf<ByteString> values) => WriteArray(fieldName, values, WriteByteString);

        /// <inheritdoc/>
        public void WriteXmlElementArray(string? fieldName, ArrayOf<XmlElement?> values) => WriteArray(fieldName, values, WriteXmlElement);

        /// <inheritdoc/>
        public void WriteNodeIdArray(string? fieldName, ArrayOf<NodeId> values) => WriteArray(fieldName, values, WriteNodeId);

        /// <inheritdoc/>
        public void WriteExpandedNodeIdArray(string? fieldName, ArrayOf<ExpandedNodeId> values) => WriteArray(fieldName, values, WriteExpandedNodeId);

        /// <inheritdoc/>
        public void WriteStatusCodeArray(string? fieldName, ArrayOf<StatusCode> values) => WriteArray(fieldName, values, WriteStatusCode);

        /// <inheritdoc/>
        public void WriteQualifiedNameArray(string? fieldName, ArrayOf<QualifiedName> values) => WriteArray(fieldName, values, WriteQualifiedName);

        /// <inheritdoc/>
        public void WriteLocalizedTextArray(string? fieldName, ArrayOf<LocalizedText> values) => WriteArray(fieldName, values, WriteLocalizedText);

        /// <inheritdoc/>
        public void WriteVariantArray(string? fieldName, ArrayOf<Variant> values) => WriteArray(fieldName, values, WriteVariant);

        /// <inheritdoc/>
        public void WriteDataValueArray(string? fieldName, ArrayOf<DataValue?> values) => WriteArray(fieldName, values, WriteDataValue);

        /// <inheritdoc/>
        public void WriteExtensionObjectArray(string? fieldName, ArrayOf<ExtensionObject> values) => WriteArray(fieldName, values, WriteExtensionObject);

        /// <inheritdoc/>
        public void WriteDiagnosticInfoArray(string? fieldName, ArrayOf<DiagnosticInfo?> values) => WriteArray(fieldName, values, WriteDiagnosticInfo);

        /// <inheritdoc/>
        public void WriteEncodeableArray<T>(string? fieldName, ArrayOf<T> values) where T : IEncodeable => WriteArray(fieldName, values, WriteEncodeable);

        /// <inheritdoc/>
        public void WriteEnumeratedArray<T>(string? fieldName, ArrayOf<T> values) where T : struct, Enum => WriteArray(fieldName, values, WriteEnumerated);

        /// <summary>
        /// Writes the member name; false when a field holds its default value and is left out.
        /// Array items (no field name) are always written.
        /// </summary>
        private bool Name(string? fieldName, bool isDefault)
        {
            // A null name marks an array item or a variant element. These are always written so
            // that positions are kept.
            if (fieldName == null)
            {
                return true;
            }
            if (isDefault)
            {
                // Neither the name nor a value is written here. Every caller checks this result
                // and writes its value only when it is true.
                return false;
            }
            // The property name is now pending, so the caller must write exactly one value next.
            m_writer.WritePropertyName(fieldName);
            return true;
        }

        /// <summary>
        /// Taking a long lets every signed and unsigned type up to 32 bits widen without loss, so
        /// uint.MaxValue is written as 4294967295.
        /// </summary>
        private void WriteNumber(string? fieldName, long value)
        {
            if (Name(fieldName, value == 0))
            {
                m_writer.WriteNumberValue(value);
            }
        }

        /// <summary>
        /// Named nulls never get here because Name already declined them. Only unnamed nulls are
        /// turned into JSON null.
        /// </summary>
        private void WriteText(string? value)
        {
            if (value == null)
            {
                m_writer.WriteNullValue();
            }
            else
            {
                m_writer.WriteStringValue(value);
            }
        }

        /// <summary>
        /// A named null array is omitted, and an unnamed one writes null. Elements use a null name,
        /// so an Int32 array {0, 5} becomes [0,5] and not [5].
        /// </summary>
        private void WriteArray<T>(string? fieldName, ArrayOf<T> values, Action<string?, T> writeItem)
        {
            if (!Name(fieldName, values.IsNull))
            {
                return;
            }
            if (values.IsNull)
            {
                m_writer.WriteNullValue();
                return;
            }
            m_writer.WriteStartArray();
            foreach (T value in values)
            {
                writeItem(null, value);
            }
            m_writer.WriteEndArray();
        }

        /// <summary>
        /// Unboxing casts need the exact boxed type, so a boxed int under BuiltInType.Int64 throws
        /// InvalidCastException. Int32 and Enumeration use Convert.ToInt32 instead, which also
        /// accepts boxed enums. Unlisted types write JSON null.
        /// </summary>
        private void WriteScalar(BuiltInType type, object? value)
        {
            switch (type)
            {
                case BuiltInType.Boolean: WriteBoolean(null, (bool)value!); break;
                case BuiltInType.SByte: WriteSByte(null, (sbyte)value!); break;
                case BuiltInType.Byte: WriteByte(null, (byte)value!); break;
                case BuiltInType.Int16: WriteInt16(null, (short)value!); break;
                case BuiltInType.UInt16: WriteUInt16(null, (ushort)value!); break;
                case BuiltInType.Int32:
                case BuiltInType.Enumeration: WriteInt32(null, Convert.ToInt32(value, CultureInfo.InvariantCulture)); break;
                case BuiltInType.UInt32: WriteUInt32(null, (uint)value!); break;
                case BuiltInType.Int64: WriteInt64(null, (long)value!); break;
                case BuiltInType.UInt64: WriteUInt64(null, (ulong)value!); break;
                case BuiltInType.Float: WriteFloat(null, (float)value!); break;
                case BuiltInType.Double: WriteDouble(null, (double)value!); break;
                case BuiltInType.String: WriteString(null, (string?)value); break;
                case BuiltInType.DateTime: WriteDateTime(null, (DateTimeUtc)value!); break;
                case BuiltInType.Guid: WriteGuid(null, (Uuid)value!); break;
                case BuiltInType.ByteString: WriteByteString(null, (ByteString)value!); break;
                case BuiltInType.XmlElement: WriteXmlElement(null, (XmlElement?)value); break;
                case BuiltInType.NodeId: WriteNodeId(null, (NodeId)value!); break;
                case BuiltInType.ExpandedNodeId: WriteExpandedNodeId(null, (ExpandedNodeId)value!); break;
                case BuiltInType.StatusCode: WriteStatusCode(null, (StatusCode)value!); break;
                case BuiltInType.QualifiedName: WriteQualifiedName(null, (QualifiedName)value!); break;
                case BuiltInType.LocalizedText: WriteLocalizedText(null, (LocalizedText)value!); break;
                case BuiltInType.ExtensionObject: WriteExtensionObject(null, (ExtensionObject)value!); break;
                case BuiltInType.DataValue: WriteDataValue(null, (DataValue?)value); break;
                case BuiltInType.Variant: WriteVariant(null, (Variant)value!); break;
                case BuiltInType.DiagnosticInfo: WriteDiagnosticInfo(null, (DiagnosticInfo?)value); break;
                default: m_writer.WriteNullValue(); break;
            }
        }
    }
}
