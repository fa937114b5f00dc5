using System;
using System.Xml;

namespace Opc.Ua
{
    /// <summary>
    /// Writes values in one of the OPC UA encodings.
    /// </summary>
    public partial interface IEncoder : IDisposable
    {
        /// <summary>
        /// The encoding written.
        /// </summary>
        EncodingType EncodingType { get; }

        /// <summary>
        /// The context: namespace and server tables, factory and limits.
        /// </summary>
        IServiceMessageContext Context { get; }

        /// <summary>
        /// Makes a namespace the one XML field names are qualified with.
        /// </summary>
        void PushNamespace(string namespaceUri);

        /// <summary>
        /// Restores the namespace before the last push.
        /// </summary>
        void PopNamespace();

        /// <summary>Writes a Boolean.</summary>
        void WriteBoolean(string? fieldName, bool value);
        /// <summary>Writes a Boolean array.</summary>
        void WriteBooleanArray(string? fieldName, ArrayOf<bool> values);
        /// <summary>Writes a SByte.</summary>
        void WriteSByte(string? fieldName, sbyte value);
        /// <summary>Writes a SByte array.</summary>
        void WriteSByteArray(string? fieldName, ArrayOf<sbyte> values);
        /// <summary>Writes a Byte.</summary>
        void WriteByte(string? fieldName, byte value);
        /// <summary>Writes a Byte array.</summary>
        void WriteByteArray(string? fieldName, ArrayOf<byte> values);
        /// <summary>Writes a Int16.</summary>
        void WriteInt16(string? fieldName, short value);
        /// <summary>Writes a Int16 array.</summary>
        void WriteInt16Array(string? fieldName, ArrayOf<short> values);
        /// <summary>Writes a UInt16.</summary>
        void WriteUInt16(string? fieldName, ushort value);
        /// <summary>Writes a UInt16 array.</summary>
        void WriteUInt16Array(string? fieldName, ArrayOf<ushort> values);
        /// <summary>Writes a Int32.</summary>
        void WriteInt32(string? fieldName, int value);
        /// <summary>Writes a Int32 array.</summary>
        void WriteInt32Array(string? fieldName, ArrayOf<int> values);
        /// <summary>Writes a UInt32.</summary>
        void WriteUInt32(string? fieldName, uint value);
        /// <summary>Writes a UInt32 array.</summary>
        void WriteUInt32Array(string? fieldName, ArrayOf<uint> values);
        /// <summary>Writes a Int64.</summary>
        void WriteInt64(string? fieldName, long value);
        /// <summary>Writes a Int64 array.</summary>
        void WriteInt64Array(string? fieldName, ArrayOf<long> values);
        /// <summary>Writes a UInt64.</summary>
        void WriteUInt64(string? fieldName, ulong value);
        /// <summary>Writes a UInt64 array.</summary>
        void WriteUInt64Array(string? fieldName, ArrayOf<ulong> values);
        /// <summary>Writes a Float.</summary>
        void WriteFloat(string? fieldName, float value);
        /// <summary>Writes a Float array.</summary>
        void WriteFloatArray(string? fieldName, ArrayOf<float> values);
        /// <summary>Writes a Double.</summary>
        void WriteDouble(string? fieldName, double value);
        /// <summary>Writes a Double array.</summary>
        void WriteDoubleArray(string? fieldName, ArrayOf<double> values);
        /// <summary>Writes a String.</summary>
        void WriteString(string? fieldName, string? value);
        /// <summary>Writes a String array.</summary>
        void WriteStringArray(string? fieldName, ArrayOf<string?> values);
        /// <summary>Writes a DateTime.</summary>
        void WriteDateTime(string? fieldName, DateTimeUtc value);
        /// <summary>Writes a DateTime array.</summary>
        void WriteDateTimeArray(string? fieldName, ArrayOf<DateTimeUtc> values);
        /// <summary>Writes a Guid.</summary>
        void WriteGuid(string? fieldName, Uuid value);
        /// <summary>Writes a Guid array.</summary>
        void WriteGuidArray(string? fieldName, ArrayOf<Uuid> values);
        /// <summary>Writes a ByteString.</summary>
        void WriteByteString(string? fieldName, ByteString value);
        /// <summary>Writes a ByteString array.</summary>
        void WriteByteStringArray(string? fieldName, ArrayOf<ByteString> values);
        /// <summary>Writes a XmlElement.</summary>
        void WriteXmlElement(string? fieldName, XmlElement? value);
        /// <summary>Writes a XmlElement array.</summary>
        void WriteXmlElementArray(string? fieldName, ArrayOf<XmlElement?> values);
        /// <summary>Writes a NodeId.</summary>
        void WriteNodeId(string? fieldName, NodeId value);
        /// <summary>Writes a NodeId array.</summary>
        void WriteNodeIdArray(string? fieldName, ArrayOf<NodeId> values);
        /// <summary>Writes a ExpandedNodeId.</summary>
        void WriteExpandedNodeId(string? fieldName, ExpandedNodeId value);
        /// <summary>Writes a ExpandedNodeId array.</summary>
        void WriteExpandedNodeIdArray(string? fieldName, ArrayOf<ExpandedNodeId> values);
        /// <summary>Writes a StatusCode.</summary>
        void WriteStatusCode(string? fieldName, StatusCode value);
        /// <summary>Writes a StatusCode array.</summary>
        void WriteStatusCodeArray(string? fieldName, ArrayOf<StatusCode> values);
        /// <summary>Writes a QualifiedName.</summary>
        void WriteQualifiedName(string? fieldName, QualifiedName value);
        /// <summary>Writes a QualifiedName array.</summary>
        void WriteQualifiedNameArray(string? fieldName, ArrayOf<QualifiedName> values);
        /// <summary>Writes a LocalizedText.</summary>
        void WriteLocalizedText(string? fieldName, LocalizedText value);
        /// <summary>Writes a LocalizedText array.</summary>
        void WriteLocalizedTextArray(string? fieldName, ArrayOf<LocalizedText> values);
        /// <summary>Writes a Variant.</summary>
        void WriteVariant(string? fieldName, Variant value);
        /// <summary>Writes a Variant array.</summary>
        void WriteVariantArray(string? fieldName, ArrayOf<Variant> values);
        /// <summary>Writes a DataValue.</summary>
        void WriteDataValue(string? fieldName, DataValue? value);
        /// <summary>Writes a DataValue array.</summary>
        void WriteDataValueArray(string? fieldName, ArrayOf<DataValue?> values);
        /// <summary>Writes a ExtensionObject.</summary>
        void WriteExtensionObject(string? fieldName, ExtensionObject value);
        /// <summary>Writes a ExtensionObject array.</summary>
        void WriteExtensionObjectArray(string? fieldName, ArrayOf<ExtensionObject> values);
        /// <summary>Writes a DiagnosticInfo.</summary>
        void WriteDiagnosticInfo(string? fieldName, DiagnosticInfo? value);
        /// <summary>Writes a DiagnosticInfo array.</summary>
        void WriteDiagnosticInfoArray(string? fieldName, ArrayOf<DiagnosticInfo?> values);
        /// <summary>Writes an encodeable object.</summary>
        void WriteEncodeable<T>(string? fieldName, T? value) where T : IEncodeable;

        /// <summary>Writes an array of encodeable objects.</summary>
        void WriteEncodeableArray<T>(string? fieldName, ArrayOf<T> values) where T : IEncodeable;

        /// <summary>Writes an enumerated value.</summary>
        void WriteEnumerated<T>(string? fieldName, T value) where T : struct, Enum;

        /// <summary>Writes an array of enumerated values.</summary>
        void WriteEnumeratedArray<T>(string? fieldName, ArrayOf<T> values) where T : struct, Enum;
    }
}
