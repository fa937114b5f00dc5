using System;
using System.Globalization;
using System.Text;

namespace Opc.Ua
{
    /// <summary>
    /// Identifies a node in a server's address space: a namespace index and a numeric, string,
    /// guid or opaque identifier. The default value is the null node id (ns=0;i=0).
    /// </summary>
    public readonly partial struct NodeId : IEquatable<NodeId>, IComparable<NodeId>, IFormattable
    {
        private readonly uint m_numeric;
        private readonly object? m_identifier;
        private readonly ushort m_namespaceIndex;
        private readonly IdType m_idType;

        /// <summary>
        /// Creates a numeric node id in namespace 0.
        /// </summary>
        public NodeId(uint value)
            : this(value, 0)
        {
        }

        /// <summary>
        /// Creates a numeric node id.
        /// </summary>
        public NodeId(uint value, ushort namespaceIndex)
        {
            m_numeric = value;
            m_identifier = null;
            m_namespaceIndex = namespaceIndex;
            m_idType = IdType.Numeric;
        }

        /// <summary>
        /// Creates a string node id.
        /// </summary>
        public NodeId(string? value, ushort namespaceIndex)
        {
            m_numeric = 0;
            m_identifier = value ?? string.Empty;
            m_namespaceIndex = namespaceIndex;
            m_idType = IdType.String;
        }

        /// <summary>
        /// Creates a guid node id.
        /// </summary>
        public NodeId(Guid value, ushort namespaceIndex = 0)
        {
            m_numeric = 0;
            m_identifier = value;
            m_namespaceIndex = namespaceIndex;
            m_idType = IdType.Guid;
        }

        /// <summary>
        /// Creates a guid node id.
        /// </summary>
        public NodeId(Uuid value, ushort namespaceIndex = 0)
            : this(value.Guid, namespaceIndex)
        {
        }

        /// <summary>
        /// Creates an opaque node id.
        /// </summary>
        public NodeId(ByteString value, ushort namespaceIndex = 0)
        {
            m_numeric = 0;
            m_identifier = value.IsNull ? ByteString.Empty : value;
            m_namespaceIndex = namespaceIndex;
            m_idType = IdType.Opaque;
        }

        /// <summary>
        /// Creates an opaque node id.
        /// </summary>
        public NodeId(byte[]? value, ushort namespaceIndex = 0)
            : this(ByteString.From(value ?? []), namespaceIndex)
        {
        }

        /// <summary>
        /// Parses the text form of a node id.
        /// </summary>
        public NodeId(string text)
        {
            this = Parse(text);
        }

        /// <summary>
        /// The null node id.
        /// </summary>
        public static readonly NodeId Null;

        /// <summary>
        /// The namespace index.
        /// </summary>
        public ushort NamespaceIndex => m_namespaceIndex;

        /// <summary>
        /// The kind of identifier.
        /// </summary>
        public IdType IdType => m_idType;

        /// <summary>
        /// The identifier: a uint, string, Guid or ByteString.
        /// </summary>
        public object Identifier
        {
            get
            {
                return m_idType switch
                {
                    IdType.Numeric => m_numeric,
                    IdType.Guid => (Guid)m_identifier!,
                    _ => m_identifier ?? string.Empty
                };
            }
        }

        /// <summary>
        /// The numeric identifier, or 0 for other kinds.
        /// </summary>
        public uint NumericIdentifier => m_idType == IdType.Numeric ? m_numeric : 0;

        /// <summary>
        /// True when the identifier is the null value of its kind in namespace 0.
        /// </summary>
        public bool IsNull
        {
            get
            {
                if (m_namespaceIndex != 0)
                {
                    return false;
                }
                return m_idType switch
                {
                    IdType.Numeric => m_numeric == 0,
                    IdType.String => string.IsNullOrEmpty((string?)m_identifier),
                    IdType.Guid => (Guid)m_identifier! == Guid.Empty,
                    _ => m_identifier is not ByteString bytes || bytes.IsEmpty
                };
            }
        }

        /// <summary>
        /// Always true: a node id holds no server index.
        /// </summary>
        public bool IsAbsolute => false;

        /// <summary>
        /// Returns the numeric identifier when the node id is numeric.
        /// </summary>
        public bool TryGetValue(out uint value)
        {
            value = m_numeric;
            return m_idType == IdType.Numeric;
        }

        /// <summary>
        /// Returns the string identifier when the node id is a string id.
        /// </summary>
        public bool TryGetValue(out string value)
        {
            value = m_identifier as string ?? string.Empty;
            return m_idType == IdType.String;
        }

        /// <summary>
        /// Returns the guid identifier when the node id is a guid id.
        /// </summary>
        public bool TryGetValue(out Guid value)
        {
            value = m_identifier is Guid guid ? guid : Guid.Empty;
            return m_idType == IdType.Guid;
        }

        /// <summary>
        /// Returns the opaque identifier when the node id is opaque.
        /// </summary>
        public bool TryGetValue(out ByteString value)
        {
            value = m_identifier is ByteString bytes ? bytes : ByteString.Null;
            return m_idType == IdType.Opaque;
        }

        /// <summary>
        /// A copy in another namespace.
        /// </summary>
        public NodeId WithNamespaceIndex(ushort namespaceIndex)
        {
            return m_idType switch
            {
                IdType.Numeric => new NodeId(m_numeric, namespaceIndex),
                IdType.String => new NodeId((string?)m_identifier, namespaceIndex),
                IdType.Guid => new NodeId((Guid)m_identifier!, namespaceIndex),
                _ => new NodeId((ByteString)m_identifier!, namespaceIndex)
            };
        }

        /// <summary>
        /// Creates a node id from an identifier and a namespace URI, adding the URI to the table
        /// when it is missing.
        /// </summary>
        public static NodeId Create(object identifier, string? namespaceUri, NamespaceTable namespaceTable)
        {
            ushort index = string.IsNullOrEmpty(namespaceUri) ? (ushort)0 : namespaceTable.GetIndexOrAppend(namespaceUri);
            return identifier switch
            {
                uint numeric => new NodeId(numeric, index),
                int numeric => new NodeId((uint)numeric, index),
                string text => new NodeId(text, index),
                Guid guid => new NodeId(guid, index),
                Uuid uuid => new NodeId(uuid, index),
                ByteString bytes => new NodeId(bytes, index),
                byte[] bytes => new NodeId(bytes, index),
                NodeId nodeId => nodeId.WithNamespaceIndex(index),
                ExpandedNodeId expanded => expanded.InnerNodeId.WithNamespaceIndex(index),
                _ => throw ServiceResultException.Create(StatusCodes.BadNodeIdInvalid, "Unsupported identifier type {0}.", identifier?.GetType())
            };
        }

        /// <summary>
        /// Returns the expanded node id holding the namespace URI in place of the index when the
        /// table knows it.
        /// </summary>
        public ExpandedNodeId ToExpandedNodeId(NamespaceTable? namespaceTable)
        {
            if (m_namespaceIndex == 0 || namespaceTable == null)
            {
                return new ExpandedNodeId(this);
            }
            string? uri = namespaceTable.GetString(m_namespaceIndex);
            return uri == null ? new ExpandedNodeId(this) : new ExpandedNodeId(WithNamespaceIndex(0), uri);
        }

        /// <summary>
        /// Parses the text form: [ns=index;](i=|s=|g=|b=)identifier.
        /// </summary>
        public static NodeId Parse(string text)
        {
            if (!TryParse(text, out NodeId value, out string? error))
            {
                throw new ServiceResultException(StatusCodes.BadNodeIdInvalid, error);
            }
            return value;
        }

        /// <summary>
        /// Parses the text form and returns false when it is not valid.
        /// </summary>
        public static bool TryParse(string? text, out NodeId value)
        {
            return TryParse(text, out value, out _);
        }

        internal static bool TryParse(string? text, out NodeId value, out string? error)
        {
            value = Null;
            error = null;
            if (string.IsNullOrEmpty(text))
            {
                return true;
            }
            ushort namespaceIndex = 0;
            ReadOnlySpan<char> rest = text.AsSpan();
            if (rest.StartsWith("ns=", StringComparison.Ordinal))
            {
                int semicolon = rest.IndexOf(';');
                if (semicolon < 0 || !ushort.TryParse(rest[3..semicolon], NumberStyles.None, CultureInfo.InvariantCulture, out namespaceIndex))
                {
                    error = $"Invalid namespace index in node id '{text}'.";
                    return false;
                }
                rest = rest[(semicolon + 1)..];
            }
            if (rest.Length < 2 || rest[1] != '=')
            {
                error = $"Invalid node id '{text}'.";
                return false;
            }
            ReadOnlySpan<char> identifier = rest[2..];
            switch (rest[0])
            {
                case 'i':
                    if (!uint.TryParse(identifier, NumberStyles.None, CultureInfo.InvariantCulture, out uint numeric))
                    {
                        error = $"Invalid numeric identifier in node id '{text}'.";
                        return false;
                    }
                    value = new NodeId(numeric, namespaceIndex);
                    return true;
                case 's':
                    value = new NodeId(identifier.ToString(), namespaceIndex);
                    return true;
                case 'g':
                    if (!Guid.TryParse(identifier, out Guid guid))
                    {
                        error = $"Invalid guid identifier in node id '{text}'.";
                        return false;
                    }
                    value = new NodeId(guid, namespaceIndex);
                    return true;
                case 'b':
                    try
                    {
                        value = new NodeId(new ByteString(Convert.FromBase64String(identifier.ToString())), namespaceIndex);
                        return true;
                    }
                    catch (FormatException)
                    {
                        error = $"Invalid opaque identifier in node id '{text}'.";
                        return false;
                    }
                default:
                    error = $"Invalid identifier type in node id '{text}'.";
                    return false;
            }
        }

        /// <summary>
        /// Appends the identifier part (i=, s=, g= or b=) of the text form.
        /// </summary>
        internal void AppendIdentifier(StringBuilder builder)
        {
            switch (m_idType)
            {
                case IdType.Numeric:
                    builder.Append("i=").Append(m_numeric.ToString(CultureInfo.InvariantCulture));
                    break;
                case IdType.String:
                    builder.Append("s=").Append((string?)m_identifier);
                    break;
                case IdType.Guid:
                    builder.Append("g=").Append(((Guid)m_identifier!).ToString());
                    break;
                default:
                    builder.Append("b=").Append(((ByteString)m_identifier!).ToBase64());
                    break;
            }
        }

        /// <inheritdoc/>
        public override string ToString() => ToString(null, null);

        /// <inheritdoc/>
        public string ToString(string? format, IFormatProvider? formatProvider)
        {
            var builder = new StringBuilder();
            if (m_namespaceIndex != 0)
            {
                builder.Append("ns=").Append(m_namespaceIndex.ToString(CultureInfo.InvariantCulture)).Append(';');
            }
            AppendIdentifier(builder);
            return builder.ToString();
        }

        /// <inheritdoc/>
        public bool Equals(NodeId other)
        {
            if (IsNull || other.IsNull)
            {
                return IsNull && other.IsNull;
            }
            if (m_namespaceIndex != other.m_namespaceIndex || m_idType != other.m_idType)
            {
                return false;
            }
            return m_idType switch
            {
                IdType.Numeric => m_numeric == other.m_numeric,
                IdType.String => string.Equals((string?)m_identifier, (string?)other.m_identifier, StringComparison.Ordinal),
                IdType.Guid => (Guid)m_identifier! == (Guid)other.m_identifier!,
                _ => ((ByteString)m_identifier!).Equals((ByteString)other.m_identifier!)
            };
        }

        /// <inheritdoc/>
        public override bool Equals(object? obj)
        {
            return obj switch
            {
                NodeId other => Equals(other),
                ExpandedNodeId expanded => expanded.Equals(this),
                uint numeric => Equals(new NodeId(numeric)),
                _ => false
            };
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            if (IsNull)
            {
                return 0;
            }
            return m_idType switch
            {
                IdType.Numeric => HashCode.Combine(m_namespaceIndex, m_numeric),
                _ => HashCode.Combine(m_namespaceIndex, m_idType, m_identifier)
            };
        }

        /// <inheritdoc/>
        public int CompareTo(NodeId other)
        {
            if (Equals(other))
            {
                return 0;
            }
            int result = m_namespaceIndex.CompareTo(other.m_namespaceIndex);
            if (result != 0)
            {
                return result;
            }
            result = m_idType.CompareTo(other.m_idType);
            if (result != 0)
            {
                return result;
            }
            return m_idType switch
            {
                IdType.Numeric => m_numeric.CompareTo(other.m_numeric),
                IdType.String => string.CompareOrdinal((string?)m_identifier, (string?)other.m_identifier),
                IdType.Guid => ((Guid)m_identifier!).CompareTo((Guid)other.m_identifier!),
                _ => ((ByteString)m_identifier!).CompareTo((ByteString)other.m_identifier!)
            };
        }

        public static bool operator ==(NodeId left, NodeId right) => left.Equals(right);
        public static bool operator !=(NodeId left, NodeId right) => !left.Equals(right);
        public static bool operator <(NodeId left, NodeId right) => left.CompareTo(right) < 0;
        public static bool operator >(NodeId left, NodeId right) => left.CompareTo(right) > 0;
        public static implicit operator NodeId(uint value) => new(value);
        public static implicit operator NodeId(Guid value) => new(value);
        public static explicit operator NodeId(string text) => Parse(text);
        public static explicit operator NodeId(ExpandedNodeId value) => value.InnerNodeId;
    }
}
