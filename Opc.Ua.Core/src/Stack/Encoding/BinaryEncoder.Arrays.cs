/*
 * Writes each built-in OPC UA array type in the binary form. WriteArrayLength writes an Int32
 * element count, or -1 for a null array, after which nothing more is written. It throws
 * BadEncodingLimitsExceeded when the count passes a positive Context.MaxArrayLength. Only when it
 * returns true does the method loop over the elements, passing each one to the matching scalar
 * writer with a null field name. The field name is never used, because the binary form carries no
 * names, and an empty non-null array becomes just the four bytes of a zero count.
 */
using System.Xml;

namespace Opc.Ua
{
    public partial class BinaryEncoder
    {
        /// <inheritdoc/>
        public void WriteBooleanArray(string? fieldName, ArrayOf<bool> values)
        {
            // Example: the values true, false, true give 03 00 00 00 and then 01 00 01, one byte
            // per element as WriteBoolean writes it.
            if (WriteArrayLength(values.IsNull, values.Count))
            {
                foreach (bool value in values)
                {
                    WriteBoolean(null, value);
                }
            }
        }

        /// <inheritdoc/>
        public void WriteSByteArray(string? fieldName, ArrayOf<sbyte> values)
        {
            if (WriteArrayLength(values.IsNull, values.Count))
            {
                foreach (sbyte value in values)
                {
                    WriteSByte(null, value);
                }
            }
        }

        /// <inheritdoc/>
        public void WriteByteArray(string? fieldName, ArrayOf<byte> values)
        {
            if (WriteArrayLength(values.IsNull, values.Count))
            {
                foreach (byte value in values)
                {
                    // Each byte goes through WriteByte one at a time, so n elements cost the
                    // length prefix plus n single-byte stream writes; the bytes match a
                    // ByteString's layout, but this path checks MaxArrayLength rather than
                    // MaxByteStringLength.
                    WriteByte(null, value);
                }
            }
        }

        /// <inheritdoc/>
        public void WriteInt16Array(string? fieldName, ArrayOf<short> values)
        {
            if (WriteArrayLength(values.IsNull, values.Count))
            {
                foreach (short value in values)
                {
                    WriteInt16(null, value);
                }
            }
        }

        /// <inheritdoc/>
        public void WriteUInt16Array(string? fieldName, ArrayOf<ushort> values)
        {
            if (WriteArrayLength(values.IsNull, values.Count))
            {
                foreach (ushort value in values)
                {
                    WriteUInt16(null, value);
                }
            }
        }

        /// <inheritdoc/>
        public void WriteInt32Array(string? fieldName, ArrayOf<int> values)
        {
            if (WriteArrayLength(values.IsNull, values.Count))
            {
                foreach (int value in values)
                {
                    // Each element is four little-endian bytes, so the array takes 4 + 4n bytes;
                    // for example {1, -1} becomes 02 00 00 00 01 00 00 00 FF FF FF FF.
                    WriteInt32(null, value);
                }
            }
        }

        /// <inheritdoc/>
        public void WriteUInt32Array(string? fieldName, ArrayOf<uint> values)
        {
            if (WriteArrayLength(values.IsNull, values.Count))
            {
                foreach (uint value in values)
                {
                    WriteUInt32(null, value);
                }
            }
        }

        /// <inheritdoc/>
        public void WriteInt64Array(string? fieldName, ArrayOf<long> values)
        {
            if (WriteArrayLength(values.IsNull, values.Count))
            {
                foreach (long value in values)
                {
                    WriteInt64(null, value);
                }
            }
        }

        /// <inheritdoc/>
        public void WriteUInt64Array(string? fieldName, ArrayOf<ulong> values)
        {
            if (WriteArrayLength(values.IsNull, values.Count))
            {
                foreach (ulong value in values)
                {
                    WriteUInt64(null, value);
                }
            }
        }

        /// <inheritdoc/>
        public void WriteFloatArray(string? fieldName, ArrayOf<float> values)
        {
            if (WriteArrayLength(values.IsNull, values.Count))
            {
                foreach (float value in values)
                {
                    WriteFloat(null, value);
                }
            }
        }

        /// <inheritdoc/>
        public void WriteDoubleArray(string? fieldName, ArrayOf<double> values)
        {
            if (WriteArrayLength(values.IsNull, values.Count))
            {
                foreach (double value in values)
                {
                    WriteDouble(null, value);
                }
            }
        }

        /// <inheritdoc/>
        public void WriteStringArray(string? fieldName, ArrayOf<string?> values)
        {
            if (WriteArrayLength(values.IsNull, values.Count))
            {
                foreach (string? value in values)
                {
                    // A null element is written as the length -1 and an empty one as length 0, so
                    // both stay distinct inside the array. An element whose UTF-8 form passes
                    // MaxStringLength throws after the earlier elements are already in the stream.
                    WriteString(null, value);
                }
            }
        }

        /// <inheritdoc/>
        public void WriteDateTimeArray(string? fieldName, ArrayOf<DateTimeUtc> values)
        {
            if (WriteArrayLength(values.IsNull, values.Count))
            {
                foreach (DateTimeUtc value in values)
                {
                    // An element equal to DateTimeUtc.MaxValue is written as long.MaxValue and
                    // every other element as its ToFileTime value, eight bytes each.
                    WriteDateTime(null, value);
                }
            }
        }

        /// <inheritdoc/>
        public void WriteGuidArray(string? fieldName, ArrayOf<Uuid> values)
        {
            if (WriteArrayLength(values.IsNull, values.Count))
            {
                foreach (Uuid value in values)
                {
                    // Each element takes a fixed 16 bytes, so the array is 4 + 16n bytes long.
                    WriteGuid(null, value);
                }
            }
        }

        /// <inheritdoc/>
        public void WriteByteStringArray(string? fieldName, ArrayOf<ByteString> values)
        {
            if (WriteArrayLength(values.IsNull, values.Count))
            {
                foreach (ByteString value in values)
                {
                    WriteByteString(null, value);
                }
            }
        }

        /// <inheritdoc/>
        public void WriteXmlElementArray(string? fieldName, ArrayOf<XmlElement?> values)
        {
            if (WriteArrayLength(values.IsNull, values.Count))
            {
                foreach (XmlElement? value in values)
                {
                    WriteXmlElement(null, value);
                }
            }
        }

        /// <inheritdoc/>
        public void WriteNodeIdArray(string? fieldName, ArrayOf<NodeId> values)
        {
            if (WriteArrayLength(values.IsNull, values.Count))
            {
                foreach (NodeId value in values)
                {
                    // Each element picks its own NodeId form, so element sizes vary: namespace 0
                    // with id 85 takes two bytes, while a string id takes at least seven (encoding
                    // byte, namespace, length).
                    WriteNodeId(null, value);
                }
            }
        }

        /// <inheritdoc/>
        public void WriteExpandedNodeIdArray(string? fieldName, ArrayOf<ExpandedNodeId> values)
        {
            if (WriteArrayLength(values.IsNull, values.Count))
            {
                foreach (ExpandedNodeId value in values)
                {
                    // A namespace URI that Context.NamespaceUris knows is replaced by its index
                    // per element, so the same array can encode to different bytes under different
                    // contexts.
                    WriteExpandedNodeId(null, value);
                }
            }
        }

        /// <inheritdoc/>
        public void WriteStatusCodeArray(string? fieldName, ArrayOf<StatusCode> values)
        {
            if (WriteArrayLength(values.IsNull, values.Count))
            {
                foreach (StatusCode value in values)
                {
                    WriteStatusCode(null, value);
                }
            }
        }

        /// <inheritdoc/>
        public void WriteQualifiedNameArray(string? fieldName, ArrayOf<QualifiedName> values)
        {
            if (WriteArrayLength(values.IsNull, values.Count))
            {
                foreach (QualifiedName value in values)
                {
                    WriteQualifiedName(null, value);
                }
            }
        }

        /// <inheritdoc/>
        public void WriteLocalizedTextArray(string? fieldName, ArrayOf<LocalizedText> values)
        {
            if (WriteArrayLength(values.IsNull, values.Count))
            {
                foreach (LocalizedText value in values)
                {
                    WriteLocalizedText(null, value);
                }
            }
        }

        /// <inheritdoc/>
        public void WriteVariantArray(string? fieldName, ArrayOf<Variant> values)
        {
            if (WriteArrayLength(values.IsNull, values.Count))
            {
                foreach (Variant value in values)
                {
                    // Each element is a full variant with its own type byte and holds one nesting
                    // level only while it is written, so the level rises and falls per element
                    // instead of growing along the array.
                    WriteVariant(null, value);
                }
            }
        }

        /// <inheritdoc/>
        public void WriteDataValueArray(string? fieldName, ArrayOf<DataValue?> values)
        {
            if (WriteArrayLength(values.IsNull, values.Count))
            {
                foreach (DataValue? value in values)
                {
                    // A null element becomes the single mask byte 0, the same bytes as a DataValue
                    // whose fields all hold their defaults.
                    WriteDataValue(null, value);
                }
            }
        }

        /// <inheritdoc/>
        public void WriteExtensionObjectArray(string? fieldName, ArrayOf<ExtensionObject> values)
        {
            if (WriteArrayLength(values.IsNull, values.Count))
            {
                foreach (ExtensionObject value in values)
                {
                    // Each element writes its own type node id and encoding byte; an encodeable
                    // body is first encoded into a separate byte array.
                    WriteExtensionObject(null, value);
                }
            }
        }

        /// <inheritdoc/>
        public void WriteDiagnosticInfoArray(string? fieldName, ArrayOf<DiagnosticInfo?> values)
        {
            if (WriteArrayLength(values.IsNull, values.Count))
            {
                foreach (DiagnosticInfo? value in values)
                {
                    // A null element becomes a zero mask byte; a non-null element may recurse
                    // through its inner diagnostic info and so count toward the nesting limit.
                    WriteDiagnosticInfo(null, value);
                }
            }
        }
    }
}
