using System;
using System.Xml;

namespace Opc.Ua
{
    /// <summary>
    /// A structure value: the id of its type or encoding and its body, which is either an
    /// encodeable object or the encoded bytes, XML or JSON of one.
    /// </summary>
    public readonly partial struct ExtensionObject : IEquatable<ExtensionObject>, IFormattable
    {
        private readonly ExpandedNodeId m_typeId;
        private readonly object? m_body;

        /// <summary>
        /// Wraps an encodeable object.
        /// </summary>
        public ExtensionObject(IEncodeable? body)
            : this(body, true)
        {
        }

        /// <summary>
        /// Wraps an encodeable object; with copy, a clone of it.
        /// </summary>
        public ExtensionObject(IEncodeable? body, bool copy)
        {
            if (body == null)
            {
                m_typeId = ExpandedNodeId.Null;
                m_body = null;
                return;
            }
            m_typeId = body.TypeId;
            m_body = copy && body is ICloneable cloneable ? cloneable.Clone() : body;
        }

        /// <summary>
        /// Wraps the binary encoding of a structure.
        /// </summary>
        public ExtensionObject(ExpandedNodeId typeId, ByteString body)
        {
            m_typeId = typeId;
            m_body = body;
        }

        /// <summary>
        /// Wraps the XML encoding of a structure.
        /// </summary>
        public ExtensionObject(ExpandedNodeId typeId, XmlElement? body)
        {
            m_typeId = typeId;
            m_body = body;
        }

        /// <summary>
        /// Wraps the JSON encoding of a structure.
        /// </summary>
        public ExtensionObject(ExpandedNodeId typeId, string? json)
        {
            m_typeId = typeId;
            m_body = json;
        }

        /// <summary>
        /// The null extension object.
        /// </summary>
        public static readonly ExtensionObject Null;

        /// <summary>
        /// The id of the data type or encoding.
        /// </summary>
        public ExpandedNodeId TypeId => m_typeId;

        /// <summary>
        /// The body: an IEncodeable, a ByteString, an XmlElement, a JSON string or null.
        /// </summary>
        public object? Body => m_body;

        /// <summary>
        /// How the body is held.
        /// </summary>
        public ExtensionObjectEncoding Encoding
        {
            get
            {
                return m_body switch
                {
                    IEncodeable => ExtensionObjectEncoding.EncodeableObject,
                    ByteString => ExtensionObjectEncoding.Binary,
                    XmlElement => ExtensionObjectEncoding.Xml,
                    string => ExtensionObjectEncoding.Json,
                    _ => ExtensionObjectEncoding.None
                };
            }
        }

        /// <summary>
        /// True when there is neither type nor body.
        /// </summary>
        public bool IsNull => m_body == null && m_typeId.IsNull;

        /// <summary>
        /// Returns the body when it is an encodeable object of the type.
        /// </summary>
        public bool TryGetEncodeable<T>(out T value) where T : IEncodeable
        {
            if (m_body is T body)
            {
                value = body;
                return true;
            }
            value = default!;
            return false;
        }

        /// <summary>
        /// Returns the body when it is an encodeable object of the type, decoding an encoded
        /// body with the context's factory when needed.
        /// </summary>
        public bool TryGetEncodeable<T>(IServiceMessageContext context, out T value) where T : IEncodeable
        {
            if (TryGetEncodeable(out value))
            {
                return true;
            }
            if (m_body is ByteString bytes && context.Factory.TryGetEncodeableType(m_typeId, out IEncodeableType? type) && type != null)
            {
                IEncodeable instance = type.CreateInstance();
                if (instance is T typed)
                {
                    using var decoder = new BinaryDecoder(bytes.ToArray()!, context);
                    instance.Decode(decoder);
                    value = typed;
                    return true;
                }
            }
            return false;
        }

        /// <inheritdoc/>
        public bool Equals(ExtensionObject other)
        {
            if (!m_typeId.Equals(other.m_typeId) && !(m_body is IEncodeable && other.m_body is IEncodeable))
            {
                return false;
            }
            return m_body switch
            {
                null => other.m_body == null,
                IEncodeable encodeable => other.m_body is IEncodeable otherEncodeable && encodeable.IsEqual(otherEncodeable),
                ByteString bytes => other.m_body is ByteString otherBytes && bytes.Equals(otherBytes),
                XmlElement xml => other.m_body is XmlElement otherXml && xml.OuterXml == otherXml.OuterXml,
                _ => Equals(m_body, other.m_body)
            };
        }

        /// <inheritdoc/>
        public override bool Equals(object? obj) => obj is ExtensionObject other && Equals(other);

        /// <inheritdoc/>
        public override int GetHashCode() => HashCode.Combine(m_typeId, m_body is IEncodeable ? m_body.GetType() : m_body);

        /// <inheritdoc/>
        public override string ToString() => ToString(null, null);

        /// <inheritdoc/>
        public string ToString(string? format, IFormatProvider? formatProvider)
        {
            return m_body switch
            {
                null => string.Empty,
                XmlElement xml => xml.OuterXml,
                _ => m_body.ToString() ?? string.Empty
            };
        }

        public static bool operator ==(ExtensionObject left, ExtensionObject right) => left.Equals(right);
        public static bool operator !=(ExtensionObject left, ExtensionObject right) => !left.Equals(right);
    }
}
