namespace Opc.Ua
{
    /// <summary>
    /// The built-in types of the OPC UA type system, numbered as the binary encoding numbers them.
    /// </summary>
    public enum BuiltInType : byte
    {
        Null = 0,
        Boolean = 1,
        SByte = 2,
        Byte = 3,
        Int16 = 4,
        UInt16 = 5,
        Int32 = 6,
        UInt32 = 7,
        Int64 = 8,
        UInt64 = 9,
        Float = 10,
        Double = 11,
        String = 12,
        DateTime = 13,
        Guid = 14,
        ByteString = 15,
        XmlElement = 16,
        NodeId = 17,
        ExpandedNodeId = 18,
        StatusCode = 19,
        QualifiedName = 20,
        LocalizedText = 21,
        ExtensionObject = 22,
        DataValue = 23,
        Variant = 24,
        DiagnosticInfo = 25,
        Number = 26,
        Integer = 27,
        UInteger = 28,
        Enumeration = 29
    }

    /// <summary>
    /// The kinds of node identifiers.
    /// </summary>
    public enum IdType : byte
    {
        Numeric = 0,
        String = 1,
        Guid = 2,
        Opaque = 3
    }
}
