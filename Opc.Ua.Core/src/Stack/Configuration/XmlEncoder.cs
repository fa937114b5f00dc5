/*
 * Writes OPC UA values as XML through a caller-supplied XmlWriter. Each Write method opens an
 * element named after the field, in the namespace on top of a shared stack. When the field name is
 * null, as for array items and variant contents, the element is named after the type instead and
 * placed in the OPC UA XSD namespace. Arrays go through WriteArray, which wraps the items in a
 * ListOf element and writes each with a null field name. DataValue, ExtensionObject,
 * DiagnosticInfo and Variant push a namespace before their inner fields and pop it afterwards, so
 * pushes and pops must stay paired. A nesting counter, together with the length limits from
 * Context, raises BadEncodingLimitsExceeded when a limit is positive and exceeded.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace Opc.Ua
{
    /// <summary>
    /// Writes values in the OPC UA XML encoding: one element per field, named after the field and
    /// qualified with the namespace last pushed; array items are elements named after their type.
    /// Null strings, null structures and null arrays are left out.
    /// </summary>
    public partial class XmlEncoder : IEncoder
    {
        /// <summary>
        /// Every method appends to this writer. Dispose only flushes it and never closes it, so its
        /// lifetime stays with whoever created it.
        /// </summary>
        private readonly XmlWriter m_writer;
        /// <summary>
        /// The top entry is the namespace for field-named elements. Peek on an empty Stack throws
        /// InvalidOperationException, so every Push must be matched by exactly one Pop.
        /// </summary>
        private readonly Stack<string> m_namespaces = new();
        /// <summary>
        /// Counts the Variant, ExtensionObject, DiagnosticInfo and encodeable writes currently
        /// open. EnterNesting raises it, and a finally block in each of those methods lowers it
        /// again.
        /// </summary>
        private int m_nestingLevel;

        /// <summary>
        /// Creates an encoder that writes to an XML writer.
        /// </summary>
        public XmlEncoder(XmlWriter writer, IServiceMessageContext context)
        {
            // Both arguments are required because every write path uses the writer, and the limit
            // checks and namespace lookups read Context.
            m_writer = writer ?? throw new ArgumentNullException(nameof(writer));
            Context = context ?? throw new ArgumentNullException(nameof(context));
            // Seeds the stack so that fields written before any explicit push are qualified with
            // the OPC UA XSD namespace.
            m_namespaces.Push(Namespaces.OpcUaXsd);
        }

        /// <inheritdoc/>
        public EncodingType EncodingType => EncodingType.Xml;

        /// <inheritdoc/>
        public IServiceMessageContext Context { get; }

        /// <summary>
        /// Writes a structure as a document with the root element given.
        /// </summary>
        public static void EncodeDocument(
            Stream stream,
            XmlQualifiedName rootName,
            IEncodeable value,
            IServiceMessageContext context)
        {
            // UTF8Encoding(false) leaves out the byte order mark. CloseOutput = false keeps the
            // caller's stream open after the writer is disposed.
            var settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false), CloseOutput = false };
            using XmlWriter writer = XmlWriter.Create(stream, settings);
            // The root element is opened here, and value.Encode writes the structure's fields
            // inside it. The document end follows the encoder's disposal.
            writer.WriteStartDocument();
            writer.WriteStartElement(rootName.Name, rootName.Namespace);
            // Declares the ua prefix on the root so that nested elements in the OPC UA XSD
            // namespace can reuse it instead of repeating a namespace declaration.
            writer.WriteAttributeString("xmlns", "ua", null, Namespaces.OpcUaXsd);
            // The encoder is disposed, which flushes the writer, before the root element is
            // closed.
            using (var encoder = new XmlEncoder(writer, context))
            {
                // Fields written by value.Encode with a field name take the root's namespace. The
                // Pop afterwards restores the XSD seed.
                encoder.PushNamespace(rootName.Namespace);
                value.Encode(encoder);
                encoder.PopNamespace();
            }
            writer.WriteEndElement();
            writer.WriteEndDocument();
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            // Flushes the writer so buffered output reaches the stream; nothing is closed here.
            m_writer.Flush();
            GC.SuppressFinalize(this);
        }

        /// <inheritdoc/>
        public void PushNamespace(string namespaceUri) => m_namespaces.Push(namespaceUri);

        /// <inheritdoc/>
        public void PopNamespace() => m_namespaces.Pop();

        /// <summary>
        /// Namespace used for any element written with a non-null field name.
        /// </summary>
        private string CurrentNamespace => m_namespaces.Peek();

        /// <summary>
        /// With fieldName null, the text is written as an element named typeName in the XSD
        /// namespace; otherwise it goes under the field name in the current namespace. Example:
        /// WriteInt32("Count", 5) with namespace N on top gives element Count in N containing "5",
        /// while WriteInt32(null, 5) gives an Int32 element in the XSD namespace.
        /// </summary>
        private void WriteSimple(string? fieldName, string text, string typeName)
        {
            if (fieldName == null)
            {
                m_writer.WriteElementString(typeName, Namespaces.OpcUaXsd, text);
                return;
            }
            m_writer.WriteElementString(fieldName, CurrentNamespace, text);
        }

        /// <summary>
        /// Opens a wrapper element using the same naming rule as WriteSimple. typeNamespace only
        /// applies when the element is named after the type.
        /// </summary>
        private bool BeginField(string? fieldName, string typeName, string? typeNamespace = null)
        {
            m_writer.WriteStartElement(fieldName ?? typeName, fieldName != null ? CurrentNamespace : typeNamespace ?? Namespaces.OpcUaXsd);
            return true;
        }

        /// <summary>
        /// Closes the element opened by the matching BeginField or WriteStartElement, so opens and
        /// closes must pair one to one.
        /// </summary>
        private void EndField() => m_writer.WriteEndElement();

        /// <summary>
        /// A null array writes nothing. An empty array still writes an empty ListOf element, so a
        /// reader can tell empty from absent.
        /// </summary>
        private void WriteArray<T>(string? fieldName, ArrayOf<T> values, Action<T> writeItem)
        {
            if (values.IsNull)
            {
                return;
            }
            // The limit applies only when it is positive. With MaxArrayLength 100, a 101-item
            // array throws before any element is written.
            if (Context.MaxArrayLength > 0 && values.Count > Context.MaxArrayLength)
            {
                throw ServiceResultException.Create(StatusCodes.BadEncodingLimitsExceeded,
                    "MaxArrayLength {0} < {1}.", Context.MaxArrayLength, values.Count);
            }
            // For ArrayOf<int>, typeof(int).Name is "Int32", so the wrapper is ListOfInt32. Each
            // item is then written with a null field name as an Int32 element.
            BeginField(fieldName, "ListOf" + ItemTypeName(typeof(T)));
            foreach (T value in values)
            {
                writeItem(value);
            }
            EndField();
        }

        /// <summary>
        /// Maps a CLR type name to the OPC UA type name for array wrappers. DateTimeUtc, Uuid and
        /// Single are renamed; any other name passes through unchanged, e.g. "Boolean" or "String".
        /// </summary>
        private static string ItemTypeName(Type type)
        {
            return type.Name switch
            {
                nameof(DateTimeUtc) => "DateTime",
                nameof(Uuid) => "Guid",
                "Single" => "Float",
                _ => type.Name
            };
        }

        private void EnterNesting()
        {
            // The level is raised before the comparison, and a limit of zero or below disables the
            // check. With a limit of 3, the fourth open nested call makes the level 4, which
            // exceeds 3 and throws.
            if (++m_nestingLevel > Context.MaxEncodingNestingLevels && Context.MaxEncodingNestingLevels > 0)
            {
                // The callers run EnterNesting before their try block, so their finally would not
                // undo this increment; the rollback keeps the counter balanced when the exception
                // is thrown.
                m_nestingLevel--;
                throw ServiceResultException.Create(StatusCodes.BadEncodingLimitsExceeded,
                    "Maximum nesting level of {0} was exceeded.", Context.MaxEncodingNestingLevels);
            }
        }

        /// <inheritdoc/>
        public void WriteBoolean(string? fieldName, bool value) => WriteSimple(fieldName, XmlConvert.ToString(value), "Boolean");

        /// <inheritdoc/>
        public void WriteSByte(string? fieldName, sbyte value) => WriteSimple(fieldName, XmlConvert.ToString(value), "SByte");

        /// <inheritdoc/>
        public void WriteByte(string? fieldName, byte value) => WriteSimple(fieldName, XmlConvert.ToString(value), "Byte");

        /// <inheritdoc/>
        public void WriteInt16(string? fieldName, short value) => WriteSimple(fieldName, XmlConvert.ToString(value), "Int16");

        /// <inheritdoc/>
        public void WriteUInt16(string? fieldName, ushort value) => WriteSimple(fieldName, XmlConvert.ToString(value), "UInt16");

        /// <inheritdoc/>
        public void WriteInt32(string? fieldName, int value) => WriteSimple(fieldName, XmlConvert.ToString(value), "Int32");

        /// <inheritdoc/>
        public void WriteUInt32(string? fieldName, uint value) => WriteSimple(fieldName, XmlConvert.ToString(value), "UInt32");

        /// <inheritdoc/>
        public void WriteInt64(string? fieldName, long value) => WriteSimple(fieldName, XmlConvert.ToString(value), "Int64");

        /// <inheritdoc/>
        public void WriteUInt64(string? fieldName, ulong value) => WriteSimple(fieldName, XmlConvert.ToString(value), "UInt64");

        /// <inheritdoc/>
        public void WriteFloat(string? fieldName, float value) => WriteSimple(fieldName, XmlConvert.ToString(value), "Float");

        /// <inheritdoc/>
        public void WriteDouble(string? fieldName, double value) => WriteSimple(fieldName, XmlConvert.ToString(value), "Double");

        /// <inheritdoc/>
        public void WriteString(string? fieldName, string? value)
        {
            // A null string writes no element at all, while an empty string writes an empty
            // element.
            if (value == null)
            {
                return;
            }
            // string.Length counts UTF-16 code units. The check applies only when MaxStringLength
            // is positive.
            if (Context.MaxStringLength > 0 && value.Length > Context.MaxStringLength)
            {
                throw ServiceResultException.Create(StatusCodes.BadEncodingLimitsExceeded,
                    "MaxStringLength {0} < {1}.", Context.MaxStringLength, value.Length);
            }
            WriteSimple(fieldName, value, "String");
        }

        /// <inheritdoc/>
        public void WriteDateTime(string? fieldName, DateTimeUtc value)
        {
            // XmlConvert in Utc mode produces an invariant ISO 8601 form ending in Z, independent
            // of the current culture.
            WriteSimple(fieldName, XmlConvert.ToString(value.ToDateTime(), XmlDateTimeSerializationMode.Utc), "DateTime");
        }

        /// <inheritdoc/>
        public void WriteGuid(string? fieldName, Uuid value)
        {
            // A Guid is nested as a String child inside a Guid wrapper, not written as bare text
            // like the numeric types.
            BeginField(fieldName, "Guid");
            m_writer.WriteElementString("String", Namespaces.OpcUaXsd, value.ToString());
            EndField();
        }

        /// <inheritdoc/>
        public void WriteByteString(string? fieldName, ByteString value)
        {
            // A null ByteString is omitted. The limit compares the raw byte length before base64
            // expansion, and only when MaxByteStringLength is positive.
            if (value.IsNull)
            {
                return;
            }
            if (Context.MaxByteStringLength > 0 && value.Length > Context.MaxByteStringLength)
            {
                throw ServiceResultException.Create(StatusCodes.BadEncodingLimitsExceeded,
                    "MaxByteStringLength {0} < {1}.", Context.MaxByteStringLength, value.Length);
            }
            WriteSimple(fieldName, value.ToBase64(), "ByteString");
        }

        /// <inheritdoc/>
        public void WriteXmlElement(string? fieldName, XmlElement? value)
        {
            // A null element writes nothing. Otherwise WriteTo copies the element, with its own
            // namespaces, inside the wrapper.
            if (value == null)
            {
                return;
            }
            BeginField(fieldName, "XmlElement");
            value.WriteTo(m_writer);
            EndField();
        }

        /// <inheritdoc/>
        public void WriteNodeId(string? fieldName, NodeId value)
        {
            // The NodeId goes into an Identifier child as the text its ToString produces.
            BeginField(fieldName, "NodeId");
            m_writer.WriteElementString("Identifier", Namespaces.OpcUaXsd, value.ToString());
            EndField();
        }

        /// <inheritdoc/>
        public void WriteExpandedNodeId(string? fieldName, ExpandedNodeId value)
        {
            BeginField(fieldName, "ExpandedNodeId");
            // Written the same way as NodeId, with the string form of the ExpandedNodeId in an
            // Identifier child.
            m_writer.WriteElementString("Identifier", Namespaces.OpcUaXsd, value.ToString());
            EndField();
        }

        /// <inheritdoc/>
        public void WriteStatusCode(string? fieldName, StatusCode value)
        {
            BeginField(fieldName, "StatusCode");
            // Only the numeric code is written, formatted invariantly by XmlConvert.
            m_writer.WriteElementString("Code", Namespaces.OpcUaXsd, XmlConvert.ToString(value.Code));
            EndField();
        }

        /// <inheritdoc/>
        public void WriteQualifiedName(string? fieldName, QualifiedName value)
        {
            BeginField(fieldName, "QualifiedName");
            // The index comes first and the name second, each in its own XSD-namespace child
            // element.
            m_writer.WriteElementString("NamespaceIndex", Namespaces.OpcUaXsd, XmlConvert.ToString(value.NamespaceIndex));
            m_writer.WriteElementString("Name", Namespaces.OpcUaXsd, value.Name);
            EndField();
        }

        /// <inheritdoc/>
        public void WriteLocalizedText(string? fieldName, LocalizedText value)
        {
            BeginField(fieldName, "LocalizedText");
            // Locale and Text are each left out when null, so a LocalizedText with both null
            // becomes an empty LocalizedText element.
            if (value.Locale != null)
            {
                m_writer.WriteElementString("Locale", Namespaces.OpcUaXsd, value.Locale);
            }
            if (value.Text != null)
            {
                m_writer.WriteElementString("Text", Namespaces.OpcUaXsd, value.Text);
            }
            EndField();
        }

        /// <inheritdoc/>
        public void WriteVariant(string? fieldName, Variant value)
        {
            // Runs before the try block; if it throws, it has already undone its own increment.
            EnterNesting();
            try
            {
                BeginField(fieldName, "Variant");
                // A null variant still writes its wrapper element, only without a Value child.
                if (!value.IsNull)
                {
                    m_writer.WriteStartElement("Value", Namespaces.OpcUaXsd);
                    // Popped again before the Value element closes, which keeps the stack balanced
                    // for the caller.
                    PushNamespace(Namespaces.OpcUaXsd);
                    TypeInfo typeInfo = value.TypeInfo;
                    if (typeInfo.IsScalar)
                    {
                        // The scalar is written with a null field name, so an Int32 variant
                        // holding 42 becomes a Value element containing an Int32 element with text
                        // 42.
                        WriteScalar(typeInfo.BuiltInType, value.Value!);
                    }
                    else
                    {
                        WriteVariantArray(typeInfo.BuiltInType, value.Value!);
                    }
                    PopNamespace();
                    m_writer.WriteEndElement();
                }
                EndField();
            }
            finally
            {
                // Runs even when an inner write throws, so a failed value does not leave the
                // counter raised for later writes.
                m_nestingLevel--;
            }
        }

        /// <summary>
        /// Unboxing casts require the boxed object to be exactly the matching type, or they throw
        /// InvalidCastException. Any BuiltInType without a case here throws BadEncodingError.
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
            // Reads the items by calling a method named ToList on the array's runtime type through
            // reflection. This lets one path serve every element type, and the result is walked as
            // a non-generic IList.
            var items = (System.Collections.IList)array.GetType().GetMethod(nameof(ArrayOf<int>.ToList))!.Invoke(array, null)!;
            // The wrapper name comes from the enum member's name, e.g. BuiltInType.Int32 gives
            // ListOfInt32.
            m_writer.WriteStartElement("ListOf" + type, Namespaces.OpcUaXsd);
            foreach (object? item in items)
            {
                // A null item becomes an empty type-named element marked xsi:nil="true", e.g. a
                // String element with nil set. Its position in the list is kept.
                if (item != null)
                {
                    WriteScalar(type, item);
                }
                else
                {
                    m_writer.WriteStartElement(type.ToString(), Namespaces.OpcUaXsd);
                    m_writer.WriteAttributeString("xsi", "nil", "http://www.w3.org/2001/XMLSchema-instance", "true");
                    m_writer.WriteEndElement();
                }
            }
            m_writer.WriteEndElement();
        }

        /// <inheritdoc/>
        public void WriteDataValue(string? fieldName, DataValue? value)
        {
            // A null DataValue writes nothing. Each inner field is written only when it differs
            // from its default: non-null value, non-Good status, timestamps other than MinValue,
            // and non-zero picoseconds.
            if (value == null)
            {
                return;
            }
            BeginField(fieldName, "DataValue");
            // Makes the field-named children such as StatusCode and SourceTimestamp belong to the
            // XSD namespace rather than the caller's namespace.
            PushNamespace(Namespaces.OpcUaXsd);
            if (!value.WrappedValue.IsNull)
            {
                // The field element Value wraps the variant's own Value child, so an Int32 of 7
                // gives Value, Value, then Int32 with text 7, nested three deep.
                WriteVariant("Value", value.WrappedValue);
            }
            if (value.StatusCode != StatusCodes.Good)
            {
                WriteStatusCode("StatusCode", value.StatusCode);
            }
            if (value.SourceTimestamp != DateTimeUtc.MinValue)
            {
                WriteDateTime("SourceTimestamp", value.SourceTimestamp);
            }
            if (value.SourcePicoseconds != 0)
            {
                WriteUInt16("SourcePicoseconds", value.SourcePicoseconds);
            }
            if (value.ServerTimestamp != DateTimeUtc.MinValue)
            {
                WriteDateTime("ServerTimestamp", value.ServerTimestamp);
            }
            if (value.ServerPicoseconds != 0)
            {
                WriteUInt16("ServerPicoseconds", value.ServerPicoseconds);
            }
            // Pops the push made at the start of this method, before the wrapper closes.
            PopNamespace();
            EndField();
        }

        /// <inheritdoc/>
        public void WriteExtensionObject(string? fieldName, ExtensionObject value)
        {
            // A null extension object writes nothing, and unlike the other nesting checks it does
            // not touch the counter.
            if (value.IsNull)
            {
                return;
            }
            EnterNesting();
            try
            {
                BeginField(fieldName, "ExtensionObject");
                PushNamespace(Namespaces.OpcUaXsd);
                // Starts from the stored TypeId. An encodeable body overrides it with its
                // XmlEncodingId, or with its own TypeId when the encoding id is null.
                ExpandedNodeId typeId = value.TypeId;
                if (value.Body is IEncodeable encodeable)
                {
                    typeId = encodeable.XmlEncodingId.IsNull ? encodeable.TypeId : encodeable.XmlEncodingId;
                }
                // The expanded id is resolved against Context.NamespaceUris into a NodeId and
                // written as the TypeId field.
                WriteNodeId("TypeId", ExpandedNodeId.ToNodeId(typeId, Context.NamespaceUris));
                // A null body writes only TypeId. An IEncodeable is matched before XmlElement and
                // ByteString; any other body type throws BadEncodingError after the TypeId has
                // already been written.
                switch (value.Body)
                {
                    case null:
                        break;
                    case IEncodeable body:
                        m_writer.WriteStartElement("Body", Namespaces.OpcUaXsd);
                        // The body's element name and namespace come from GetXmlName, and that
                        // namespace is pushed so the body's own fields are qualified with it.
                        XmlQualifiedName name = GetXmlName(body);
                        m_writer.WriteStartElement(name.Name, name.Namespace);
                        PushNamespace(name.Namespace);
                        body.Encode(this);
                        PopNamespace();
                        m_writer.WriteEndElement();
                        m_writer.WriteEndElement();
                        break;
                    case XmlElement xml:
                        m_writer.WriteStartElement("Body", Namespaces.OpcUaXsd);
                        xml.WriteTo(m_writer);
                        m_writer.WriteEndElement();
                        break;
                    case ByteString bytes:
                        m_writer.WriteStartElement("Body", Namespaces.OpcUaXsd);
                        // A byte body is written as base64 text in a ByteString child. No
                        // MaxByteStringLength check is made on this path.
                        m_writer.WriteElementString("ByteString", Namespaces.OpcUaXsd, bytes.ToBase64());
                        m_writer.WriteEndElement();
                        break;
                    default:
                        throw ServiceResultException.Create(StatusCodes.BadEncodingError,
                            "An extension object with a {0} body cannot be XML encoded.", value.Body.GetType().Name);
                }
                // Pops the XSD namespace pushed at the start, which balances the stack for the
                // caller.
                PopNamespace();
                EndField();
            }
            finally
            {
                m_nestingLevel--;
            }
        }

        /// <summary>
        /// A type registered in the factory supplies its XmlName. Otherwise the CLR class name is
        /// used, with the TypeId's NamespaceUri, or the namespace-table entry at its index when the
        /// index is above 0, or the XSD namespace as a last resort. Example: a TypeId with index 2
        /// and no URI takes NamespaceUris entry 2.
        /// </summary>
        private XmlQualifiedName GetXmlName(IEncodeable value)
        {
            if (Context.Factory.TryGetEncodeableType(value.TypeId, out IEncodeableType? type) && type != null)
            {
                return type.XmlName;
            }
            string? namespaceUri = value.TypeId.NamespaceUri;
            if (namespaceUri == null && value.TypeId.NamespaceIndex > 0)
            {
                namespaceUri = Context.NamespaceUris.GetString(value.TypeId.NamespaceIndex);
            }
            return new XmlQualifiedName(value.GetType().Name, namespaceUri ?? Namespaces.OpcUaXsd);
        }

        /// <inheritdoc/>
        public void WriteDiagnosticInfo(string? fieldName, DiagnosticInfo? value)
        {
            // A null DiagnosticInfo writes nothing. The integer fields are written only when zero
            // or above, and AdditionalInfo is left out when null because WriteString skips null.
            if (value == null)
            {
                return;
            }
            EnterNesting();
            try
            {
                BeginField(fieldName, "DiagnosticInfo");
                PushNamespace(Namespaces.OpcUaXsd);
                if (value.SymbolicId >= 0)
                {
                    WriteInt32("SymbolicId", value.SymbolicId);
                }
                if (value.NamespaceUri >= 0)
                {
                    WriteInt32("NamespaceUri", value.NamespaceUri);
                }
                if (value.Locale >= 0)
                {
                    WriteInt32("Locale", value.Locale);
                }
                if (value.LocalizedText >= 0)
                {
                    WriteInt32("LocalizedText", value.LocalizedText);
                }
                WriteString("AdditionalInfo", value.AdditionalInfo);
                if (value.InnerStatusCode != StatusCodes.Good)
                {
                    WriteStatusCode("InnerStatusCode", value.InnerStatusCode);
                }
                // The recursion stops at a null inner value. Each level enters nesting, so a long
                // chain of inner diagnostics hits MaxEncodingNestingLevels.
                WriteDiagnosticInfo("InnerDiagnosticInfo", value.InnerDiagnosticInfo);
                PopNamespace();
                EndField();
            }
            finally
            {
                m_nestingLevel--;
            }
        }

        /// <inheritdoc/>
        public void WriteEncodeable<T>(string? fieldName, T? value) where T : IEncodeable
        {
            // A null value writes nothing. Array items arrive with a null field name and take
            // their element name from GetXmlName; named fields use the current namespace.
            if (value == null)
            {
                return;
            }
            EnterNesting();
            try
            {
                if (fieldName == null)
                {
                    XmlQualifiedName name = GetXmlName(value);
                    m_writer.WriteStartElement(name.Name, name.Namespace);
                }
                else
                {
                    m_writer.WriteStartElement(fieldName, CurrentNamespace);
                }
                // No namespace is pushed here, so the fields written by Encode are qualified with
                // whatever namespace is already on top of the stack.
                value.Encode(this);
                m_writer.WriteEndElement();
            }
            finally
            {
                m_nestingLevel--;
            }
        }

        /// <inheritdoc/>
        public void WriteEncodeableArray<T>(string? fieldName, ArrayOf<T> values) where T : IEncodeable
        {
            // Each item is written with a null field name, so items are named by GetXmlName and
            // each one enters nesting on its own.
            WriteArray(fieldName, values, value => WriteEncodeable(null, value));
        }

        /// <inheritdoc/>
        public void WriteEnumerated<T>(string? fieldName, T value) where T : struct, Enum
        {
            // Written as name_number. A member named Good with value 0 gives "Good_0", and an
            // undefined value 5 gives "5_5" because Enum.ToString falls back to the number.
            int number = Convert.ToInt32(value, CultureInfo.InvariantCulture);
            WriteSimple(fieldName, string.Format(CultureInfo.InvariantCulture, "{0}_{1}", value, number), typeof(T).Name);
        }

        /// <inheritdoc/>
        public void WriteEnumeratedArray<T>(string? fieldName, ArrayOf<T> values) where T : struct, Enum
        {
            // The wrapper uses ItemTypeName, which here is the enum's own CLR name, e.g. ListOf
            // followed by that name.
            WriteArray(fieldName, values, value => WriteEnumerated(null, value));
        }

        /// <inheritdoc/>
        public void WriteBooleanArray(string? fieldName, ArrayOf<bool> values) => WriteArray(fieldName, values, v => WriteBoolean(null, v));

        /// <inheritdoc/>
        public void WriteSByteArray(string? fieldName, ArrayOf<sbyte> values) => WriteArray(fieldName, values, v => WriteSByte(null, v));

        /// <inheritdoc/>
        public void WriteByteArray(string? fieldName, ArrayOf<byte> values) => WriteArray(fieldName, values, v => WriteByte(null, v));

        /// <inheritdoc/>
        public void WriteInt16Array(string? fieldName, ArrayOf<short> values) => WriteArray(fieldName, values, v => WriteInt16(null, v));

        /// <inheritdoc/>
        public void WriteUInt16Array(string? fieldName, ArrayOf<ushort> values) => WriteArray(fieldName, values, v => WriteUInt16(null, v));

        /// <inheritdoc/>
        public void WriteInt32Array(string? fieldName, ArrayOf<int> values) => WriteArray(fieldName, values, v => WriteInt32(null, v));

        /// <inheritdoc/>
        public void WriteUInt32Array(string? fieldName, ArrayOf<uint> values) => WriteArray(fieldName, values, v => WriteUInt32(null, v));

        /// <inheritdoc/>
        public void WriteInt64Array(string? fieldName, ArrayOf<long> values) => WriteArray(fieldName, values, v => WriteInt64(null, v));

        /// <inheritdoc/>
        public void WriteUInt64Array(string? fieldName, ArrayOf<ulong> values) => WriteArray(fieldName, values, v => WriteUInt64(null, v));

        /// <inheritdoc/>
        public void WriteFloatArray(string? fieldName, ArrayOf<float> values) => WriteArray(fieldName, values, v => WriteFloat(null, v));

        /// <inheritdoc/>
        public void WriteDoubleArray(string? fieldName, ArrayOf<double> values) => WriteArray(fieldName, values, v => WriteDouble(null, v));

        /// <inheritdoc/>
        public void WriteStringArray(string? fieldName, ArrayOf<string?> values) => WriteArray(fieldName, values, v => WriteSimple(null, v ?? string.Empty, "String"));

        /// <inheritdoc/>
        public void WriteDateTimeArray(string? fieldName, ArrayOf<DateTimeUtc> values) => WriteArray(fieldName, values, v => WriteDateTime(null, v));

        /// <inheritdoc/>
        public void WriteGuidArray(string? fieldName, ArrayOf<Uuid> values) => WriteArray(fieldName, values, v => WriteGuid(null, v));

        /// <inheritdoc/>
        public void WriteByteStringArray(string? fieldName, ArrayOf<ByteString> values) => WriteArray(fieldName, values, v => WriteSimple(null, v.ToBase64(), "ByteString"));

        /// <inheritdoc/>
        public void WriteXmlElementArray(string? fieldName, ArrayOf<XmlElement?> values) => WriteArray(fieldName, values, v => WriteXmlElement(null, v));

        /// <inheritdoc/>
        public void WriteNodeIdArray(string? fieldName, ArrayOf<NodeId> values) => WriteArray(fieldName, values, v => WriteNodeId(null, v));

        /// <inheritdoc/>
        public void WriteExpandedNodeIdArray(string? fieldName, ArrayOf<ExpandedNodeId> values) => WriteArray(fieldName, values, v => WriteExpandedNodeId(null, v));

        /// <inheritdoc/>
        public void WriteStatusCodeArray(string? fieldName, ArrayOf<StatusCode> values) => WriteArray(fieldName, values, v => WriteStatusCode(null, v));

        /// <inheritdoc/>
        public void WriteQualifiedNameArray(string? fieldName, ArrayOf<QualifiedName> values) => WriteArray(fieldName, values, v => WriteQualifiedName(null, v));

        /// <inheritdoc/>
        public void WriteLocalizedTextArray(string? fieldName, ArrayOf<LocalizedText> values) => WriteArray(fieldName, values, v => WriteLocalizedText(null, v));

        /// <inheritdoc/>
        public void WriteVariantArray(string? fieldName, ArrayOf<Variant> values) => WriteArray(fieldName, values, v => WriteVariant(null, v));

        /// <inheritdoc/>
        public void WriteDataValueArray(string? fieldName, ArrayOf<DataValue?> values) => WriteArray(fieldName, values, v => WriteDataValue(null, v ?? new DataValue()));

        /// <inheritdoc/>
        public void WriteExtensionObjectArray(string? fieldName, ArrayOf<ExtensionObject> values) => WriteArray(fieldName, values, v => WriteExtensionObject(null, v));

        /// <inheritdoc/>
        public void WriteDiagnosticInfoArray(string? fieldName, ArrayOf<DiagnosticInfo?> values) => WriteArray(fieldName, values, v => WriteDiagnosticInfo(null, v ?? new DiagnosticInfo()));
    }
}
