using System;
using System.Xml;

namespace Opc.Ua
{
    /// <summary>
    /// Reads values in one of the OPC UA encodings.
    /// </summary>
    public partial interface IDecoder : IDisposable
    {
        /// <summary>
        /// The encoding read.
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

        /// <summary>
        /// True when the next field has the name; encodings without names always say true.
        /// </summary>
        bool HasField(string? fieldName);

        /// <summary>
        /// The tables that map the namespace and server indexes in the stream to those of the
        /// context.
        /// </summary>
        void SetMappingTables(NamespaceTable? namespaceUris, StringTable? serverUris);

        /// <summary>Reads a Boolean.</summary>
        bool ReadBoolean(string? fieldName);
        /// <summary>Reads a Boolean array.</summary>
        ArrayOf<bool> ReadBooleanArray(string? fieldName);
        /// <summary>Reads a SByte.</summary>
        sbyte ReadSByte(string? fieldName);
        /// <summary>Reads a SByte array.</summary>
        ArrayOf<sbyte> ReadSByteArray(string? fieldName);
        /// <summary>Reads a Byte.</summary>
        byte ReadByte(string? fieldName);
        /// <summary>Reads a Byte array.</summary>
        ArrayOf<byte> ReadByteArray(string? fieldName);
        /// <summary>Reads a Int16.</summary>
        short ReadInt16(string? fieldName);
        /// <summary>Reads a Int16 array.</summary>
        ArrayOf<short> ReadInt16Array(string? fieldName);
        /// <summary>Reads a UInt16.</summary>
        ushort ReadUInt16(string? fieldName);
        /// <summary>Reads a UInt16 array.</summary>
        ArrayOf<ushort> ReadUInt16Array(string? fieldName);
        /// <summary>Reads a Int32.</summary>
        int ReadInt32(string? fieldName);
        /// <summary>Reads a Int32 array.</summary>
        ArrayOf<int> ReadInt32Array(string? fieldName);
        /// <summary>Reads a UInt32.</summary>
        uint ReadUInt32(string? fieldName);
        /// <summary>Reads a UInt32 array.</summary>
        ArrayOf<uint> ReadUInt32Array(string? fieldName);
        /// <summary>Reads a Int64.</summary>
        long ReadInt64(string? fieldName);
        /// <summary>Reads a Int64 array.</summary>
        ArrayOf<long> ReadInt64Array(string? fieldName);
        /// <summary>Reads a UInt64.</summary>
        ulong ReadUInt64(string? fieldName);
        /// <summary>Reads a UInt64 array.</summary>
        ArrayOf<ulong> ReadUInt64Array(string? fieldName);
        /// <summary>Reads a Float.</summary>
        float ReadFloat(string? fieldName);
        /// <summary>Reads a Float array.</summary>
        ArrayOf<float> ReadFloatArray(string? fieldName);
        /// <summary>Reads a Double.</summary>
        double ReadDouble(string? fieldName);
        /// <summary>Reads a Double array.</summary>
        ArrayOf<double> ReadDoubleArray(string? fieldName);
        /// <summary>Reads a String.</summary>
        string? ReadString(string? fieldName);
        /// <summary>Reads a String array.</summary>
        ArrayOf<string?> ReadStringArray(string? fieldName);
        /// <summary>Reads a DateTime.</summary>
        DateTimeUtc ReadDateTime(string? fieldName);
        /// <summary>Reads a DateTime array.</summary>
        ArrayOf<DateTimeUtc> ReadDateTimeArray(string? fieldName);
        /// <summary>Reads a Guid.</summary>
        Uuid ReadGuid(string? fieldName);
        /// <summary>Reads a Guid array.</summary>
        ArrayOf<Uuid> ReadGuidArray(string? fieldName);
        /// <summary>Reads a ByteString.</summary>
        ByteString ReadByteString(string? fieldName);
        /// <summary>Reads a ByteString array.</summary>
        ArrayOf<ByteString> ReadByteStringArray(string? fieldName);
        /// <summary>Reads a XmlElement.</summary>
        XmlElement? ReadXmlElement(string? fieldName);
        /// <summary>Reads a XmlElement array.</summary>
        ArrayOf<XmlElement?> ReadXmlElementArray(string? fieldName);
        /// <summary>Reads a NodeId.</summary>
        NodeId ReadNodeId(string? fieldName);
        /// <summary>Reads a NodeId array.</summary>
        ArrayOf<NodeId> ReadNodeIdArray(string? fieldName);
        /// <summary>Reads a ExpandedNodeId.</summary>
        ExpandedNodeId ReadExpandedNodeId(string? fieldName);
        /// <summary>Reads a ExpandedNodeId array.</summary>
        ArrayOf<ExpandedNodeId> ReadExpandedNodeIdArray(string? fieldName);
        /// <summary>Reads a StatusCode.</summary>
        StatusCode ReadStatusCode(string? fieldName);
        /// <summary>Reads a StatusCode array.</summary>
        ArrayOf<StatusCode> ReadStatusCodeArray(string? fieldName);
        /// <summary>Reads a QualifiedName.</summary>
        QualifiedName ReadQualifiedName(string? fieldName);
        /// <summary>Reads a QualifiedName array.</summary>
        ArrayOf<QualifiedName> ReadQualifiedNameArray(string? fieldName);
        /// <summary>Reads a LocalizedText.</summary>
        LocalizedText ReadLocalizedText(string? fieldName);
        /// <summary>Reads a LocalizedText array.</summary>
        ArrayOf<LocalizedText> ReadLocalizedTextArray(string? fieldName);
        /// <summary>Reads a Variant.</summary>
        Variant ReadVariant(string? fieldName);
        /// <summary>Reads a Variant array.</summary>
        ArrayOf<Variant> ReadVariantArray(string? fieldName);
        /// <summary>Reads a DataValue.</summary>
        DataValue? ReadDataValue(string? fieldName);
        /// <summary>Reads a DataValue array.</summary>
        ArrayOf<DataValue?> ReadDataValueArray(string? fieldName);
        /// <summary>Reads a ExtensionObject.</summary>
        ExtensionObject ReadExtensionObject(string? fieldName);
        /// <summary>Reads a ExtensionObject array.</summary>
        ArrayOf<ExtensionObject> ReadExtensionObjectArray(string? fieldName);
        /// <summary>Reads a DiagnosticInfo.</summary>
        DiagnosticInfo? ReadDiagnosticInfo(string? fieldName);
        /// <summary>Reads a DiagnosticInfo array.</summary>
        ArrayOf<DiagnosticInfo?> ReadDiagnosticInfoArray(string? fieldName);
        /// <summary>Reads an encodeable object.</summary>
        T ReadEncodeable<T>(string? fieldName) where T : IEncodeable, new();

        /// <summary>Reads an array of encodeable objects.</summary>
        ArrayOf<T> ReadEncodeableArray<T>(string? fieldName) where T : IEncodeable, new();

        /// <summary>Reads an enumerated value.</summary>
        T ReadEnumerated<T>(string? fieldName) where T : struct, Enum;

        /// <summary>Reads an array of enumerated values.</summary>
        ArrayOf<T> ReadEnumeratedArray<T>(string? fieldName) where T : struct, Enum;
    }
}
