/*
 * Reads the length-prefixed arrays of the binary encoding, with one method per element type, and
 * every method follows the same three steps. ReadArrayLength reads the Int32 count and enforces
 * the context's array limit and the remaining-data check. A negative count yields the default
 * ArrayOf, a null array kept apart from an empty one. Otherwise each element is read by the
 * decoder's matching scalar reader with a null field name, and the filled array is wrapped in an
 * ArrayOf. ReadArrayOf in the main decoder file sends a variant's array body to these methods by
 * built-in type.
 */
using System.Xml;

namespace Opc.Ua
{
    public partial class BinaryDecoder
    {
        /// <inheritdoc/>
        public ArrayOf<bool> ReadBooleanArray(string? fieldName)
        {
            // The count is checked before the allocation below. A count above MaxArrayLength, or
            // above the bytes left in a seekable stream, throws instead of allocating: for
            // example, a count of 10 with 6 bytes remaining fails.
            int length = ReadArrayLength();
            if (length < 0)
            {
                // A negative count is the null array. A count of zero falls through and produces
                // an empty array of length zero.
                return default;
            }
            var values = new bool[length];
            for (int ii = 0; ii < length; ii++)
            {
                // Each Boolean takes one byte and any nonzero byte reads as true, so the bytes 03
                // 00 00 00 01 00 02 give true, false, true.
                values[ii] = ReadBoolean(null);
            }
            return new ArrayOf<bool>(values);
        }

        /// <inheritdoc/>
        public ArrayOf<sbyte> ReadSByteArray(string? fieldName)
        {
            int length = ReadArrayLength();
            if (length < 0)
            {
                return default;
            }
            var values = new sbyte[length];
            for (int ii = 0; ii < length; ii++)
            {
                values[ii] = ReadSByte(null);
            }
            return new ArrayOf<sbyte>(values);
        }

        /// <inheritdoc/>
        public ArrayOf<byte> ReadByteArray(string? fieldName)
        {
            int length = ReadArrayLength();
            if (length < 0)
            {
                return default;
            }
            var values = new byte[length];
            for (int ii = 0; ii < length; ii++)
            {
                // Bytes are read one at a time through ReadByte. If the stream ends before the
                // count is reached, that element throws BadDecodingError and the elements already
                // read are discarded.
                values[ii] = ReadByte(null);
            }
            return new ArrayOf<byte>(values);
        }

        /// <inheritdoc/>
        public ArrayOf<short> ReadInt16Array(string? fieldName)
        {
            int length = ReadArrayLength();
            if (length < 0)
            {
                return default;
            }
            var values = new short[length];
            for (int ii = 0; ii < length; ii++)
            {
                // Each element takes two little-endian bytes in the shared scratch buffer, which
                // the next element's read overwrites, so each value is taken out before the next
                // read.
                values[ii] = ReadInt16(null);
            }
            return new ArrayOf<short>(values);
        }

        /// <inheritdoc/>
        public ArrayOf<ushort> ReadUInt16Array(string? fieldName)
        {
            int length = ReadArrayLength();
            if (length < 0)
            {
                return default;
            }
            var values = new ushort[length];
            for (int ii = 0; ii < length; ii++)
            {
                values[ii] = ReadUInt16(null);
            }
            return new ArrayOf<ushort>(values);
        }

        /// <inheritdoc/>
        public ArrayOf<int> ReadInt32Array(string? fieldName)
        {
            int length = ReadArrayLength();
            if (length < 0)
            {
                return default;
            }
            var values = new int[length];
            for (int ii = 0; ii < length; ii++)
            {
                // A count of 3 takes 4 bytes of length plus 12 bytes of elements, 16 bytes in all.
                values[ii] = ReadInt32(null);
            }
            return new ArrayOf<int>(values);
        }

        /// <inheritdoc/>
        public ArrayOf<uint> ReadUInt32Array(string? fieldName)
        {
            int length = ReadArrayLength();
            if (length < 0)
            {
                return default;
            }
            var values = new uint[length];
            for (int ii = 0; ii < length; ii++)
            {
                values[ii] = ReadUInt32(null);
            }
            return new ArrayOf<uint>(values);
        }

        /// <inheritdoc/>
        public ArrayOf<long> ReadInt64Array(string? fieldName)
        {
            int length = ReadArrayLength();
            if (length < 0)
            {
                return default;
            }
            var values = new long[length];
            for (int ii = 0; ii < length; ii++)
            {
                // Each element takes 8 bytes, but ReadArrayLength assumes only one byte per
                // element, so it passes counts the data cannot fill; the shortfall then throws at
                // the element that runs out.
                values[ii] = ReadInt64(null);
            }
            return new ArrayOf<long>(values);
        }

        /// <inheritdoc/>
        public ArrayOf<ulong> ReadUInt64Array(string? fieldName)
        {
            int length = ReadArrayLength();
            if (length < 0)
            {
                return default;
            }
            var values = new ulong[length];
            for (int ii = 0; ii < length; ii++)
            {
                values[ii] = ReadUInt64(null);
            }
            return new ArrayOf<ulong>(values);
        }

        /// <inheritdoc/>
        public ArrayOf<float> ReadFloatArray(string? fieldName)
        {
            int length = ReadArrayLength();
            if (length < 0)
            {
                return default;
            }
            var values = new float[length];
            for (int ii = 0; ii < length; ii++)
            {
                // Each element is a 4-byte little-endian single-precision value.
                values[ii] = ReadFloat(null);
            }
            return new ArrayOf<float>(values);
        }

        /// <inheritdoc/>
        public ArrayOf<double> ReadDoubleArray(string? fieldName)
        {
            int length = ReadArrayLength();
            if (length < 0)
            {
                return default;
            }
            var values = new double[length];
            for (int ii = 0; ii < length; ii++)
            {
                values[ii] = ReadDouble(null);
            }
            return new ArrayOf<double>(values);
        }

        /// <inheritdoc/>
        public ArrayOf<string?> ReadStringArray(string? fieldName)
        {
            int length = ReadArrayLength();
            if (length < 0)
            {
                return default;
            }
            var values = new string?[length];
            for (int ii = 0; ii < length; ii++)
            {
                // Each element has its own length prefix, so one array can mix null strings
                // (negative length) with empty and nonempty ones. Each element is checked against
                // MaxStringLength separately.
                values[ii] = ReadString(null);
            }
            return new ArrayOf<string?>(values);
        }

        /// <inheritdoc/>
        public ArrayOf<DateTimeUtc> ReadDateTimeArray(string? fieldName)
        {
            int length = ReadArrayLength();
            if (length < 0)
            {
                return default;
            }
            var values = new DateTimeUtc[length];
            for (int ii = 0; ii < length; ii++)
            {
                // An element whose ticks reach or pass the file time of DateTimeUtc.MaxValue is
                // clamped to MaxValue.
                values[ii] = ReadDateTime(null);
            }
            return new ArrayOf<DateTimeUtc>(values);
        }

        /// <inheritdoc/>
        public ArrayOf<Uuid> ReadGuidArray(string? fieldName)
        {
            int length = ReadArrayLength();
            if (length < 0)
            {
                return default;
            }
            var values = new Uuid[length];
            for (int ii = 0; ii < length; ii++)
            {
                // Each Guid is read as one 16-byte block.
                values[ii] = ReadGuid(null);
            }
            return new ArrayOf<Uuid>(values);
        }

        /// <inheritdoc/>
        public ArrayOf<ByteString> ReadByteStringArray(string? fieldName)
        {
            int length = ReadArrayLength();
            if (length < 0)
            {
                return default;
            }
            var values = new ByteString[length];
            for (int ii = 0; ii < length; ii++)
            {
                // Elements with a negative length become ByteString.Null, and each element is
                // checked against MaxByteStringLength on its own.
                values[ii] = ReadByteString(null);
            }
            return new ArrayOf<ByteString>(values);
        }

        /// <inheritdoc/>
        public ArrayOf<XmlElement?> ReadXmlElementArray(string? fieldName)
        {
            int length = ReadArrayLength();
            if (length < 0)
            {
                return default;
            }
            var values = new XmlElement?[length];
            for (int ii = 0; ii < length; ii++)
            {
                // An element whose byte string reports IsEmpty becomes null, so the array may hold
                // nulls. Each other element is parsed into its own XmlDocument.
                values[ii] = ReadXmlElement(null);
            }
            return new ArrayOf<XmlElement?>(values);
        }

        /// <inheritdoc/>
        public ArrayOf<NodeId> ReadNodeIdArray(string? fieldName)
        {
            int length = ReadArrayLength();
            if (length < 0)
            {
                return default;
            }
            var values = new NodeId[length];
            for (int ii = 0; ii < length; ii++)
            {
                // The namespace index of each element goes through the mapping set by
                // SetMappingTables, when one is set.
                values[ii] = ReadNodeId(null);
            }
            return new ArrayOf<NodeId>(values);
        }

        /// <inheritdoc/>
        public ArrayOf<ExpandedNodeId> ReadExpandedNodeIdArray(string? fieldName)
        {
            int length = ReadArrayLength();
            if (length < 0)
            {
                return default;
            }
            var values = new ExpandedNodeId[length];
            for (int ii = 0; ii < length; ii++)
            {
                // Each element's server index is translated through the server mapping in the same
                // way, when the index falls inside it.
                values[ii] = ReadExpandedNodeId(null);
            }
            return new ArrayOf<ExpandedNodeId>(values);
        }

        /// <inheritdoc/>
        public ArrayOf<StatusCode> ReadStatusCodeArray(string? fieldName)
        {
            int length = ReadArrayLength();
            if (length < 0)
            {
                return default;
            }
            var values = new StatusCode[length];
            for (int ii = 0; ii < length; ii++)
            {
                // Each status code is taken as its raw 32-bit value, with no check on it.
                values[ii] = ReadStatusCode(null);
            }
            return new ArrayOf<StatusCode>(values);
        }

        /// <inheritdoc/>
        public ArrayOf<QualifiedName> ReadQualifiedNameArray(string? fieldName)
        {
            int length = ReadArrayLength();
            if (length < 0)
            {
                return default;
            }
            var values = new QualifiedName[length];
            for (int ii = 0; ii < length; ii++)
            {
                // Each element is a mapped UInt16 namespace index followed by a length-prefixed
                // name.
                values[ii] = ReadQualifiedName(null);
            }
            return new ArrayOf<QualifiedName>(values);
        }

        /// <inheritdoc/>
        public ArrayOf<LocalizedText> ReadLocalizedTextArray(string? fieldName)
        {
            int length = ReadArrayLength();
            if (length < 0)
            {
                return default;
            }
            var values = new LocalizedText[length];
            for (int ii = 0; ii < length; ii++)
            {
                // Each element starts with its own mask byte, so a locale or text can be present
                // in one element and absent in the next.
                values[ii] = ReadLocalizedText(null);
            }
            return new ArrayOf<LocalizedText>(values);
        }

        /// <inheritdoc/>
        public ArrayOf<Variant> ReadVariantArray(string? fieldName)
        {
            int length = ReadArrayLength();
            if (length < 0)
            {
                return default;
            }
            var values = new Variant[length];
            for (int ii = 0; ii < length; ii++)
            {
                // Each element enters and leaves one nesting level inside ReadVariant. An array of
                // variants whose elements are themselves variant arrays goes one level deeper per
                // layer, until MaxEncodingNestingLevels stops it.
                values[ii] = ReadVariant(null);
            }
            return new ArrayOf<Variant>(values);
        }

        /// <inheritdoc/>
        public ArrayOf<DataValue?> ReadDataValueArray(string? fieldName)
        {
            int length = ReadArrayLength();
            if (length < 0)
            {
                return default;
            }
            var values = new DataValue?[length];
            for (int ii = 0; ii < length; ii++)
            {
                // ReadDataValue returns an empty DataValue for a zero mask, not null, so no slot
                // here is filled with null despite the nullable element type.
                values[ii] = ReadDataValue(null);
            }
            return new ArrayOf<DataValue?>(values);
        }

        /// <inheritdoc/>
        public ArrayOf<ExtensionObject> ReadExtensionObjectArray(string? fieldName)
        {
            int length = ReadArrayLength();
            if (length < 0)
            {
                return default;
            }
            var values = new ExtensionObject[length];
            for (int ii = 0; ii < length; ii++)
            {
                // An element whose type id the factory knows is decoded from its body by a
                // separate decoder; an element of an unknown type keeps its raw body.
                values[ii] = ReadExtensionObject(null);
            }
            return new ArrayOf<ExtensionObject>(values);
        }

        /// <inheritdoc/>
        public ArrayOf<DiagnosticInfo?> ReadDiagnosticInfoArray(string? fieldName)
        {
            int length = ReadArrayLength();
            if (length < 0)
            {
                return default;
            }
            var values = new DiagnosticInfo?[length];
            for (int ii = 0; ii < length; ii++)
            {
                // A zero mask byte makes that element null.
                values[ii] = ReadDiagnosticInfo(null);
            }
            return new ArrayOf<DiagnosticInfo?>(values);
        }
    }
}
