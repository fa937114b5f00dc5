/*
 * Decodes OPC UA values from an XML tree by walking it with a stack of frames, one per element
 * being read, each holding that element's child elements and a cursor to the next unread one.
 * Every named read searches forward from the cursor for a child with that local name and moves the
 * cursor past it, so fields must be read in the order they appear in the document. A null field
 * name takes the next child whatever its name, which is how array items and variant contents are
 * read. Structured values push a frame for their element, run the nested reads and pop it in a
 * finally block, while a depth counter is checked against the context's nesting limit.
 * DecodeDocument loads a stream and hands the root to an IEncodeable's Decode, whose reads call
 * back into this decoder; the Decode methods of ServerRegistration, ServerSecurityPolicy and
 * TraceConfiguration read a field only when HasField finds it, so absent fields keep their
 * constructor defaults.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Opc.Ua
{
    /// <summary>
    /// Reads values in the OPC UA XML encoding. Fields are found by name among the children of
    /// the current element that follow the last field read; a missing field reads as its default.
    /// </summary>
    public partial class XmlDecoder : IDecoder
    {
        /// <summary>
        /// The top frame is the element whose children are being read; the constructor pushes the
        /// root, and each later push is popped in a finally block, so after any read returns or
        /// throws the stack is back at its earlier depth.
        /// </summary>
        private readonly Stack<Frame> m_frames = new();
        /// <summary>
        /// Starts with the root's namespace and follows PushNamespace and PopNamespace calls;
        /// IndexOf compares local names only, so this stack does not change which child a read
        /// finds.
        /// </summary>
        private readonly Stack<string> m_namespaces = new();
        /// <summary>
        /// Depth of structures currently open; EnterNesting raises it and the finally blocks of
        /// ReadComplex and ReadEncodeable lower it. An array element alone does not raise it, only
        /// structured items inside it do.
        /// </summary>
        private int m_nestingLevel;

        private sealed class Frame
        {
            public Frame(XElement element)
            {
                Element = element;
                // The child elements are copied into a list once so the cursor can index them;
                // only element nodes count, so text and comments between fields are ignored.
                Children = [.. element.Elements()];
            }

            public XElement Element { get; }

            public List<XElement> Children { get; }

            /// <summary>
            /// Position of the next unread child, starting at 0; every child before it counts as
            /// consumed and can no longer be found.
            /// </summary>
            public int Index { get; set; }
        }

        /// <summary>
        /// Creates a decoder that reads the children of an element.
        /// </summary>
        public XmlDecoder(XElement element, IServiceMessageContext context)
        {
            Context = context ?? throw new ArgumentNullException(nameof(context));
            // The null check sits inside the Push argument, so the next line only runs with a
            // non-null element; the context is checked first.
            m_frames.Push(new Frame(element ?? throw new ArgumentNullException(nameof(element))));
            m_namespaces.Push(element.Name.NamespaceName);
        }

        /// <summary>
        /// Reads a structure from a document whose root element holds its fields.
        /// </summary>
        public static T DecodeDocument<T>(Stream stream, IServiceMessageContext context) where T : IEncodeable, new()
        {
            XDocument document;
            try
            {
                document = XDocument.Load(stream);
            }
            catch (XmlException e)
            {
                // Malformed XML surfaces as BadDecodingError with the parser's message, the same
                // exception type as bad field content.
                throw new ServiceResultException(StatusCodes.BadDecodingError, e.Message, e);
            }
            var value = new T();
            // The root's child elements are read as the fields of T; a load that succeeds always
            // has a root element.
            using var decoder = new XmlDecoder(document.Root!, context);
            value.Decode(decoder);
            return value;
        }

        /// <inheritdoc/>
        public EncodingType EncodingType => EncodingType.Xml;

        /// <inheritdoc/>
        public IServiceMessageContext Context { get; }

        /// <inheritdoc/>
        public void Dispose() => GC.SuppressFinalize(this);

        /// <inheritdoc/>
        public void PushNamespace(string namespaceUri) => m_namespaces.Push(namespaceUri);

        /// <inheritdoc/>
        public void PopNamespace() => m_namespaces.Pop();

        /// <inheritdoc/>
        public void SetMappingTables(NamespaceTable? namespaceUris, StringTable? serverUris)
        {
        }

        /// <inheritdoc/>
        public bool HasField(string? fieldName)
        {
            // HasField looks but never moves the cursor, so a following read of the same name
            // still finds the field.
            Frame frame = m_frames.Peek();
            if (fieldName == null)
            {
                // With no name it reports whether any child is still unread.
                return frame.Index < frame.Children.Count;
            }
            return IndexOf(frame, fieldName) >= 0;
        }

        private static int IndexOf(Frame frame, string fieldName)
        {
            // The search starts at the cursor, so a field that sits before it is reported missing
            // even though it is in the document.
            for (int ii = frame.Index; ii < frame.Children.Count; ii++)
            {
                if (frame.Children[ii].Name.LocalName == fieldName)
                {
                    return ii;
                }
            }
            return -1;
        }

        private XElement? Take(string? fieldName)
        {
            Frame frame = m_frames.Peek();
            // A null name takes the child at the cursor whatever it is called; a named read takes
            // the first match at or after the cursor.
            int index = fieldName == null ? (frame.Index < frame.Children.Count ? frame.Index : -1) : IndexOf(frame, fieldName);
            if (index < 0)
            {
                return null;
            }
            // The cursor jumps past the match, skipping everything between. Example: children
            // Locale, Text; reading Text first sets the cursor to 2, and a later read of Locale
            // returns null.
            frame.Index = index + 1;
            return frame.Children[index];
        }

        private static bool IsNil(XElement element)
        {
            // Only the exact attribute text "true" marks the element nil.
            return (string?)element.Attribute(XName.Get("nil", "http://www.w3.org/2001/XMLSchema-instance")) == "true";
        }

        private T ReadSimple<T>(string? fieldName, Func<string, T> parse)
        {
            XElement? element = Take(fieldName);
            if (element == null || IsNil(element))
            {
                // A missing or nil field gives default(T), so a numeric reads as 0 and a boolean
                // as false.
                return default!;
            }
            try
            {
                // Surrounding whitespace is trimmed so indented values parse; " 42 " reads as 42.
                return parse(element.Value.Trim());
            }
            catch (Exception e) when (e is FormatException or OverflowException)
            {
                // Only parse and overflow failures are turned into BadDecodingError naming the
                // field; "300" read as a byte overflows and lands here.
                throw ServiceResultException.Create(StatusCodes.BadDecodingError, e, "Field {0} holds an invalid value.", element.Name.LocalName);
            }
        }

        private T ReadComplex<T>(string? fieldName, Func<T> read)
        {
            XElement? element = Take(fieldName);
            if (element == null || IsNil(element))
            {
                // Missing or nil fields return default without counting a nesting level or pushing
                // a frame.
                return default!;
            }
            // Depth is counted before the frame is pushed, so a limit failure leaves no frame
            // behind.
            EnterNesting();
            m_frames.Push(new Frame(element));
            try
            {
                return read();
            }
            finally
            {
                // The finally restores both the frame stack and the depth even when the nested
                // read throws.
                m_frames.Pop();
                m_nestingLevel--;
            }
        }

        private void EnterNesting()
        {
            // Increments first, then compares; a limit of 0 or less turns the check off. With a
            // limit of 2 the third nested structure raises the count to 3 and throws.
            if (++m_nestingLevel > Context.MaxEncodingNestingLevels && Context.MaxEncodingNestingLevels > 0)
            {
                // The increment is undone here because the exception is raised before the caller's
                // try block, so its finally would not lower the count.
                m_nestingLevel--;
                throw ServiceResultException.Create(StatusCodes.BadEncodingLimitsExceeded,
                    "Maximum nesting level of {0} was exceeded.", Context.MaxEncodingNestingLevels);
            }
        }

        private ArrayOf<T> ReadArray<T>(string? fieldName, Func<T> readItem)
        {
            XElement? element = Take(fieldName);
            if (element == null || IsNil(element))
            {
                // Missing or nil gives the default ArrayOf, while an element with no children
                // gives a zero-length array.
                return default;
            }
            m_frames.Push(new Frame(element));
            try
            {
                Frame frame = m_frames.Peek();
                // Checked before allocating; every child element counts whatever its name, so with
                // MaxArrayLength 100 an element with 101 children throws.
                if (Context.MaxArrayLength > 0 && frame.Children.Count > Context.MaxArrayLength)
                {
                    throw ServiceResultException.Create(StatusCodes.BadEncodingLimitsExceeded,
                        "MaxArrayLength {0} < {1}.", Context.MaxArrayLength, frame.Children.Count);
                }
                var values = new T[frame.Children.Count];
                for (int ii = 0; ii < values.Length; ii++)
                {
                    // The cursor is set to each item's position before the read, so item ii, read
                    // with a null name, is always child ii; afterwards it is put just past that
                    // child.
                    frame.Index = ii;
                    values[ii] = readItem();
                    frame.Index = ii + 1;
                }
                return new ArrayOf<T>(values);
            }
            finally
            {
                m_frames.Pop();
            }
        }

        /// <inheritdoc/>
        public bool ReadBoolean(string? fieldName) => ReadSimple(fieldName, XmlConvert.ToBoolean);

        /// <inheritdoc/>
        public sbyte ReadSByte(string? fieldName) => ReadSimple(fieldName, XmlConvert.ToSByte);

        /// <inheritdoc/>
        public byte ReadByte(string? fieldName) => ReadSimple(fieldName, XmlConvert.ToByte);

        /// <inheritdoc/>
        public short ReadInt16(string? fieldName) => ReadSimple(fieldName, XmlConvert.ToInt16);

        /// <inheritdoc/>
        public ushort ReadUInt16(string? fieldName) => ReadSimple(fieldName, XmlConvert.ToUInt16);

        /// <inheritdoc/>
        public int ReadInt32(string? fieldName) => ReadSimple(fieldName, XmlConvert.ToInt32);

        /// <inheritdoc/>
        public uint ReadUInt32(string? fieldName) => ReadSimple(fieldName, XmlConvert.ToUInt32);

        /// <inheritdoc/>
        public long ReadInt64(string? fieldName) => ReadSimple(fieldName, XmlConvert.ToInt64);

        /// <inheritdoc/>
        public ulong ReadUInt64(string? fieldName) => ReadSimple(fieldName, XmlConvert.ToUInt64);

        /// <inheritdoc/>
        public float ReadFloat(string? fieldName) => ReadSimple(fieldName, XmlConvert.ToSingle);

        /// <inheritdoc/>
        public double ReadDouble(string? fieldName) => ReadSimple(fieldName, XmlConvert.ToDouble);

        /// <inheritdoc/>
        public string? ReadString(string? fieldName)
        {
            XElement? element = Take(fieldName);
            if (element == null || IsNil(element))
            {
                // Missing or nil gives null, while an empty element gives an empty string; the
                // text is not trimmed, unlike ReadSimple.
                return null;
            }
            string value = element.Value;
            // The limit applies to the character count of the text; 0 or less turns it off.
            if (Context.MaxStringLength > 0 && value.Length > Context.MaxStringLength)
            {
                throw ServiceResultException.Create(StatusCodes.BadEncodingLimitsExceeded,
                    "MaxStringLength {0} < {1}.", Context.MaxStringLength, value.Length);
            }
            return value;
        }

        /// <inheritdoc/>
        public DateTimeUtc ReadDateTime(string? fieldName)
        {
            // XmlConvert converts the text to UTC; a missing field gives the default DateTimeUtc.
            return ReadSimple(fieldName, text => new DateTimeUtc(XmlConvert.ToDateTime(text, XmlDateTimeSerializationMode.Utc)));
        }

        /// <inheritdoc/>
        public Uuid ReadGuid(string? fieldName)
        {
            // The value sits in a String child; if that child is missing, the empty-Guid text is
            // used, and if the field itself is missing, ReadComplex returns the default Uuid.
            return ReadComplex(fieldName, () => new Uuid(ReadString("String") ?? Guid.Empty.ToString()));
        }

        /// <inheritdoc/>
        public ByteString ReadByteString(string? fieldName)
        {
            XElement? element = Take(fieldName);
            if (element == null || IsNil(element))
            {
                // Missing or nil gives ByteString.Null rather than an empty value.
                return ByteString.Null;
            }
            try
            {
                // The limit is checked on the decoded length, not the text: eight base64
                // characters decode to six bytes.
                ByteString value = ByteString.FromBase64(element.Value.Trim());
                if (Context.MaxByteStringLength > 0 && value.Length > Context.MaxByteStringLength)
                {
                    throw ServiceResultException.Create(StatusCodes.BadEncodingLimitsExceeded,
                        "MaxByteStringLength {0} < {1}.", Context.MaxByteStringLength, value.Length);
                }
                return value;
            }
            catch (FormatException e)
            {
                // Bad base64 becomes BadDecodingError; the limit exception is not a
                // FormatException, so it passes through unchanged.
                throw new ServiceResultException(StatusCodes.BadDecodingError, e.Message, e);
            }
        }

        /// <inheritdoc/>
        public XmlElement? ReadXmlElement(string? fieldName)
        {
            XElement? element = Take(fieldName);
            // The payload is the field's first child element; nil is not checked, and a missing or
            // childless field yields null.
            XElement? content = element?.Elements().FirstOrDefault();
            if (content == null)
            {
                return null;
            }
            // The element is copied into a new XmlDocument, so the returned XmlElement is detached
            // from the XElement tree.
            var document = new XmlDocument();
            using XmlReader reader = content.CreateReader();
            document.Load(reader);
            return document.DocumentElement;
        }

        /// <inheritdoc/>
        public NodeId ReadNodeId(string? fieldName)
        {
            return ReadComplex(fieldName, () =>
            {
                // The text form sits in an Identifier child; missing or empty text gives
                // NodeId.Null without parsing.
                string? text = ReadString("Identifier");
                return string.IsNullOrEmpty(text) ? NodeId.Null : Parse(text, NodeId.Parse);
            });
        }

        /// <inheritdoc/>
        public ExpandedNodeId ReadExpandedNodeId(string? fieldName)
        {
            return ReadComplex(fieldName, () =>
            {
                string? text = ReadString("Identifier");
                return string.IsNullOrEmpty(text) ? ExpandedNodeId.Null : Parse(text, ExpandedNodeId.Parse);
            });
        }

        /// <summary>
        /// FormatException and ArgumentException from the parser become BadDecodingError; other
        /// exceptions pass through.
        /// </summary>
        private static T Parse<T>(string text, Func<string, T> parse)
        {
            try
            {
                return parse(text);
            }
            catch (Exception e) when (e is FormatException or ArgumentException)
            {
                throw new ServiceResultException(StatusCodes.BadDecodingError, e.Message, e);
            }
        }

        /// <inheritdoc/>
        public StatusCode ReadStatusCode(string? fieldName)
        {
            // A missing Code child reads as 0.
            return ReadComplex(fieldName, () => new StatusCode(ReadUInt32("Code")));
        }

        /// <inheritdoc/>
        public QualifiedName ReadQualifiedName(string? fieldName)
        {
            return ReadComplex(fieldName, () =>
            {
                // NamespaceIndex is read before Name to follow document order; the other way
                // round, the search for Name would move the cursor past NamespaceIndex.
                ushort namespaceIndex = ReadUInt16("NamespaceIndex");
                return new QualifiedName(ReadString("Name"), namespaceIndex);
            });
        }

        /// <inheritdoc/>
        public LocalizedText ReadLocalizedText(string? fieldName)
        {
            return ReadComplex(fieldName, () =>
            {
                // Locale comes before Text in the document, so it is read first for the same
                // reason.
                string? locale = ReadString("Locale");
                return new LocalizedText(locale, ReadString("Text"));
            });
        }

        /// <inheritdoc/>
        public Variant ReadVariant(string? fieldName)
        {
            // Two levels are entered, the field element and then its Value child, so each variant
            // uses two nesting levels.
            return ReadComplex(fieldName, () => ReadComplex("Value", () =>
            {
                // The first child element of Value names the type; the cursor is still 0 here, so
                // the scalar or array reader below takes this same child.
                XElement? content = m_frames.Peek().Children.FirstOrDefault();
                if (content == null)
                {
                    return Variant.Null;
                }
                string name = content.Name.LocalName;
                // A ListOf prefix marks an array, and its six characters are cut off: ListOfInt32
                // gives Int32 and goes to ReadArrayOf, plain Int32 goes to ReadScalar.
                bool isArray = name.StartsWith("ListOf", StringComparison.Ordinal);
                if (!Enum.TryParse(isArray ? name[6..] : name, out BuiltInType type))
                {
                    // Names that are not BuiltInType members end the read with BadDecodingError.
                    throw ServiceResultException.Create(StatusCodes.BadDecodingError, "A variant cannot hold a {0}.", name);
                }
                return isArray ? ReadArrayOf(type) : ReadScalar(type);
            }));
        }

        /// <summary>
        /// Has no Variant case, so a scalar variant holding a variant falls to the throwing default
        /// branch.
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
        /// Variant arrays are accepted here; each item goes back through ReadVariant and uses its
        /// own nesting levels.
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
            return ReadComplex(fieldName, () =>
            {
                // The initializer runs in the order written, so the fields must appear in this
                // order; an absent StatusCode gives Good through the HasField check.
                var value = new DataValue
                {
                    WrappedValue = ReadVariant("Value"),
                    StatusCode = HasField("StatusCode") ? ReadStatusCode("StatusCode") : StatusCodes.Good,
                    SourceTimestamp = ReadDateTime("SourceTimestamp"),
                    SourcePicoseconds = ReadUInt16("SourcePicoseconds"),
                    ServerTimestamp = ReadDateTime("ServerTimestamp"),
                    ServerPicoseconds = ReadUInt16("ServerPicoseconds")
                };
                return value;
            });
        }

        /// <inheritdoc/>
        public ExtensionObject ReadExtensionObject(string? fieldName)
        {
            return ReadComplex(fieldName, () =>
            {
                NodeId typeId = ReadNodeId("TypeId");
                // The NodeId is turned into an ExpandedNodeId with the context's namespace table
                // before the factory lookup.
                ExpandedNodeId expandedTypeId = typeId.ToExpandedNodeId(Context.NamespaceUris);
                // Body is taken directly without a nil check; its first child element is the
                // payload.
                XElement? body = Take("Body");
                XElement? content = body?.Elements().FirstOrDefault();
                if (content == null)
                {
                    // A missing or empty body keeps the type id with a null ByteString body.
                    return new ExtensionObject(expandedTypeId, ByteString.Null);
                }
                // A ByteString element in the OPC UA schema namespace carries a binary body in
                // base64.
                if (content.Name.LocalName == "ByteString" && content.Name.NamespaceName == Namespaces.OpcUaXsd)
                {
                    return new ExtensionObject(expandedTypeId, ByteString.FromBase64(content.Value.Trim()));
                }
                // For a type the factory knows, the payload is decoded in place into a new
                // instance.
                if (Context.Factory.TryGetEncodeableType(expandedTypeId, out IEncodeableType? type) && type != null)
                {
                    IEncodeable instance = type.CreateInstance();
                    // A frame and namespace are pushed for the payload so instance.Decode reads
                    // its children, and its own Push and Pop nest inside these.
                    m_frames.Push(new Frame(content));
                    PushNamespace(content.Name.NamespaceName);
                    try
                    {
                        instance.Decode(this);
                    }
                    finally
                    {
                        // Popped in reverse order in the finally, so a failing Decode still leaves
                        // both stacks balanced.
                        PopNamespace();
                        m_frames.Pop();
                    }
                    return new ExtensionObject(instance, false);
                }
                // An unknown type keeps a copy of the payload as XML with its type id.
                var document = new XmlDocument();
                using (XmlReader reader = content.CreateReader())
                {
                    document.Load(reader);
                }
                return new ExtensionObject(expandedTypeId, document.DocumentElement);
            });
        }

        /// <inheritdoc/>
        public DiagnosticInfo? ReadDiagnosticInfo(string? fieldName)
        {
            // Absent index fields become -1 rather than the 0 ReadInt32 would return, since 0 is a
            // valid string-table index. Each InnerDiagnosticInfo level passes through ReadComplex,
            // so the nesting limit bounds the chain, and a missing inner value is null.
            return ReadComplex(fieldName, () => new DiagnosticInfo
            {
                SymbolicId = HasField("SymbolicId") ? ReadInt32("SymbolicId") : -1,
                NamespaceUri = HasField("NamespaceUri") ? ReadInt32("NamespaceUri") : -1,
                Locale = HasField("Locale") ? ReadInt32("Locale") : -1,
                LocalizedText = HasField("LocalizedText") ? ReadInt32("LocalizedText") : -1,
                AdditionalInfo = ReadString("AdditionalInfo"),
                InnerStatusCode = HasField("InnerStatusCode") ? ReadStatusCode("InnerStatusCode") : StatusCodes.Good,
                InnerDiagnosticInfo = ReadDiagnosticInfo("InnerDiagnosticInfo")
            });
        }

        /// <inheritdoc/>
        public T ReadEncodeable<T>(string? fieldName) where T : IEncodeable, new()
        {
            // A missing or nil field gives a fresh T with its constructor defaults, not null; a
            // ServerSecurityPolicy read this way keeps SignAndEncrypt.
            T value = new();
            XElement? element = Take(fieldName);
            if (element == null || IsNil(element))
            {
                return value;
            }
            // Counts a nesting level like ReadComplex, undone in the finally below.
            EnterNesting();
            m_frames.Push(new Frame(element));
            try
            {
                // T's Decode reads this element's children and pushes its own namespace.
                value.Decode(this);
            }
            finally
            {
                m_frames.Pop();
                m_nestingLevel--;
            }
            return value;
        }

        /// <inheritdoc/>
        public ArrayOf<T> ReadEncodeableArray<T>(string? fieldName) where T : IEncodeable, new()
        {
            // Each child is read as a whole T, and a nil item gives a fresh instance.
            return ReadArray(fieldName, () => ReadEncodeable<T>(null));
        }

        /// <inheritdoc/>
        public T ReadEnumerated<T>(string? fieldName) where T : struct, Enum
        {
            return ReadSimple(fieldName, text =>
            {
                // The XML form is Name_Value; the number decides, the name is for readers.
                int separator = text.LastIndexOf('_');
                // The number after the last underscore decides: SignAndEncrypt_3 gives 3, and text
                // without an underscore is taken whole.
                string number = separator >= 0 ? text[(separator + 1)..] : text;
                if (int.TryParse(number, NumberStyles.Integer, CultureInfo.InvariantCulture, out int value))
                {
                    // The number is not checked against the defined members, so Value_99 gives 99.
                    return (T)Enum.ToObject(typeof(T), value);
                }
                // If the number part is not an integer, the whole text is tried as a member name,
                // so plain SignAndEncrypt still parses.
                if (Enum.TryParse(text, out T named))
                {
                    return named;
                }
                // ReadSimple catches this FormatException and reports BadDecodingError naming the
                // field.
                throw new FormatException($"'{text}' is not a {typeof(T).Name}.");
            });
        }

        /// <inheritdoc/>
        public ArrayOf<T> ReadEnumeratedArray<T>(string? fieldName) where T : struct, Enum => ReadArray(fieldName, () => ReadEnumerated<T>(null));

        /// <inheritdoc/>
        public ArrayOf<bool> ReadBooleanArray(string? fieldName) => ReadArray(fieldName, () => ReadBoolean(null));

        /// <inheritdoc/>
        public ArrayOf<sbyte> ReadSByteArray(string? fieldName) => ReadArray(fieldName, () => ReadSByte(null));

        /// <inheritdoc/>
        public ArrayOf<byte> ReadByteArray(string? fieldName) => ReadArray(fieldName, () => ReadByte(null));

        /// <inheritdoc/>
        public ArrayOf<short> ReadInt16Array(string? fieldName) => ReadArray(fieldName, () => ReadInt16(null));

        /// <inheritdoc/>
        public ArrayOf<ushort> ReadUInt16Array(string? fieldName) => ReadArray(fieldName, () => ReadUInt16(null));

        /// <inheritdoc/>
        public ArrayOf<int> ReadInt32Array(string? fieldName) => ReadArray(fieldName, () => ReadInt32(null));

        /// <inheritdoc/>
        public ArrayOf<uint> ReadUInt32Array(string? fieldName) => ReadArray(fieldName, () => ReadUInt32(null));

        /// <inheritdoc/>
        public ArrayOf<long> ReadInt64Array(string? fieldName) => ReadArray(fieldName, () => ReadInt64(null));

        /// <inheritdoc/>
        public ArrayOf<ulong> ReadUInt64Array(string? fieldName) => ReadArray(fieldName, () => ReadUInt64(null));

        /// <inheritdoc/>
        public ArrayOf<float> ReadFloatArray(string? fieldName) => ReadArray(fieldName, () => ReadFloat(null));

        /// <inheritdoc/>
        public ArrayOf<double> ReadDoubleArray(string? fieldName) => ReadArray(fieldName, () => ReadDouble(null));

        /// <inheritdoc/>
        public ArrayOf<string?> ReadStringArray(string? fieldName) => ReadArray(fieldName, () => ReadString(null));

        /// <inheritdoc/>
        public ArrayOf<DateTimeUtc> ReadDateTimeArray(string? fieldName) => ReadArray(fieldName, () => ReadDateTime(null));

        /// <inheritdoc/>
        public ArrayOf<Uuid> ReadGuidArray(string? fieldName) => ReadArray(fieldName, () => ReadGuid(null));

        /// <inheritdoc/>
        public ArrayOf<ByteString> ReadByteStringArray(string? fieldName) => ReadArray(fieldName, () => ReadByteString(null));

        /// <inheritdoc/>
        public ArrayOf<XmlElement?> ReadXmlElementArray(string? fieldName) => ReadArray(fieldName, () => ReadXmlElement(null));

        /// <inheritdoc/>
        public ArrayOf<NodeId> ReadNodeIdArray(string? fieldName) => ReadArray(fieldName, () => ReadNodeId(null));

        /// <inheritdoc/>
        public ArrayOf<ExpandedNodeId> ReadExpandedNodeIdArray(string? fieldName) => ReadArray(fieldName, () => ReadExpandedNodeId(null));

        /// <inheritdoc/>
        public ArrayOf<StatusCode> ReadStatusCodeArray(string? fieldName) => ReadArray(fieldName, () => ReadStatusCode(null));

        /// <inheritdoc/>
        public ArrayOf<QualifiedName> ReadQualifiedNameArray(string? fieldName) => ReadArray(fieldName, () => ReadQualifiedName(null));

        /// <inheritdoc/>
        public ArrayOf<LocalizedText> ReadLocalizedTextArray(string? fieldName) => ReadArray(fieldName, () => ReadLocalizedText(null));

        /// <inheritdoc/>
        public ArrayOf<Variant> ReadVariantArray(string? fieldName) => ReadArray(fieldName, () => ReadVariant(null));

        /// <inheritdoc/>
        public ArrayOf<DataValue?> ReadDataValueArray(string? fieldName) => ReadArray(fieldName, () => ReadDataValue(null));

        /// <inheritdoc/>
        public ArrayOf<ExtensionObject> ReadExtensionObjectArray(string? fieldName) => ReadArray(fieldName, () => ReadExtensionObject(null));

        /// <inheritdoc/>
        public ArrayOf<DiagnosticInfo?> ReadDiagnosticInfoArray(string? fieldName) => ReadArray(fieldName, () => ReadDiagnosticInfo(null));
    }
}
