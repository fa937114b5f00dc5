using System;
using System.Globalization;
using System.Text;

namespace Opc.Ua
{
    /// <summary>
    /// A node id that may name its namespace by URI instead of by index and may live on another
    /// server (a non-zero server index).
    /// </summary>
    public readonly partial struct ExpandedNodeId : IEquatable<ExpandedNodeId>, IComparable<ExpandedNodeId>, IFormattable
    {
        private readonly NodeId m_nodeId;
        private readonly string? m_namespaceUri;
        private readonly uint m_serverIndex;

        /// <summary>
        /// Wraps a node id.
        /// </summary>
        public ExpandedNodeId(NodeId nodeId)
        {
            m_nodeId = nodeId;
            m_namespaceUri = null;
            m_serverIndex = 0;
        }

        /// <summary>
        /// Wraps a node id with a namespace URI, which replaces its index.
        /// </summary>
        public ExpandedNodeId(NodeId nodeId, string? namespaceUri, uint serverIndex = 0)
        {
            m_namespaceUri = string.IsNullOrEmpty(namespaceUri) ? null : namespaceUri;
            m_nodeId = m_namespaceUri != null ? nodeId.WithNamespaceIndex(0) : nodeId;
            m_serverIndex = serverIndex;
        }

        /// <summary>
        /// A numeric node id in the namespace with the URI.
        /// </summary>
        public ExpandedNodeId(uint identifier, string? namespaceUri, uint serverIndex = 0)
            : this(new NodeId(identifier), namespaceUri, serverIndex)
        {
        }

        /// <summary>
        /// A string node id in the namespace with the URI.
        /// </summary>
        public ExpandedNodeId(string identifier, string? namespaceUri, uint serverIndex = 0)
            : this(new NodeId(identifier, 0), namespaceUri, serverIndex)
        {
        }

        /// <summary>
        /// A numeric node id in namespace index.
        /// </summary>
        public ExpandedNodeId(uint identifier, ushort namespaceIndex = 0)
            : this(new NodeId(identifier, namespaceIndex))
        {
        }

        /// <summary>
        /// The null expanded node id.
        /// </summary>
        public static readonly ExpandedNodeId Null;

        /// <summary>
        /// The node id; its namespace index is 0 when the URI names the namespace.
        /// </summary>
        public NodeId InnerNodeId => m_nodeId;

        /// <summary>
        /// The namespace URI, or null when the index names the namespace.
        /// </summary>
        public string? NamespaceUri => m_namespaceUri;

        /// <summary>
        /// The index of the server in the server table; 0 is the local server.
        /// </summary>
        public uint ServerIndex => m_serverIndex;

        /// <summary>
        /// The namespace index of the node id.
        /// </summary>
        public ushort NamespaceIndex => m_nodeId.NamespaceIndex;

        /// <summary>
        /// The identifier of the node id.
        /// </summary>
        public object Identifier => m_nodeId.Identifier;

        /// <summary>
        /// The kind of the identifier.
        /// </summary>
        public IdType IdType => m_nodeId.IdType;

        /// <summary>
        /// True when the node lives on another server.
        /// </summary>
        public bool IsAbsolute => m_serverIndex != 0;

        /// <summary>
        /// True for the null node id without URI or server.
        /// </summary>
        public bool IsNull => m_nodeId.IsNull && m_namespaceUri == null && m_serverIndex == 0;

        /// <summary>
        /// Resolves the namespace URI to an index in the table.
        /// </summary>
        /// <param name="value">The expanded node id.</param>
        /// <param name="namespaceTable">The table to look the URI up in.</param>
        /// <param name="useFallback">When the URI is not in the table, keep the node id's own
        /// namespace index instead of returning the null node id.</param>
        public static NodeId ToNodeId(ExpandedNodeId value, NamespaceTable? namespaceTable, bool useFallback = true)
        {
            if (value.IsAbsolute)
            {
                return NodeId.Null;
            }
            if (value.m_namespaceUri == null)
            {
                return value.m_nodeId;
            }
            int index = namespaceTable?.GetIndex(value.m_namespaceUri) ?? -1;
            if (index < 0)
            {
                return useFallback ? value.m_nodeId : NodeId.Null;
            }
            return value.m_nodeId.WithNamespaceIndex((ushort)index);
        }

        /// <summary>
        /// Resolves the namespace URI to an index in the table.
        /// </summary>
        public NodeId ToNodeId(NamespaceTable? namespaceTable) => ToNodeId(this, namespaceTable);

        /// <summary>
        /// Parses the text form: [svr=index;][nsu=uri;|ns=index;](i=|s=|g=|b=)identifier.
        /// </summary>
        public static ExpandedNodeId Parse(string text)
        {
            if (!TryParse(text, out ExpandedNodeId value))
            {
                throw new ServiceResultException(StatusCodes.BadNodeIdInvalid, $"Invalid expanded node id '{text}'.");
            }
            return value;
        }

        /// <summary>
        /// Parses the text form and returns false when it is not valid.
        /// </summary>
        public static bool TryParse(string? text, out ExpandedNodeId value)
        {
            value = Null;
            if (string.IsNullOrEmpty(text))
            {
                return true;
            }
            uint serverIndex = 0;
            string rest = text;
            if (rest.StartsWith("svr=", StringComparison.Ordinal))
            {
                int semicolon = rest.IndexOf(';', StringComparison.Ordinal);
                if (semicolon < 0 || !uint.TryParse(rest.AsSpan(4, semicolon - 4), NumberStyles.None, CultureInfo.InvariantCulture, out serverIndex))
                {
                    return false;
                }
                rest = rest[(semicolon + 1)..];
            }
            string? namespaceUri = null;
            if (rest.StartsWith("nsu=", StringComparison.Ordinal))
            {
                int semicolon = rest.IndexOf(';', StringComparison.Ordinal);
                if (semicolon < 0)
                {
                    return false;
                }
                namespaceUri = Uri.UnescapeDataString(rest[4..semicolon]);
                rest = rest[(semicolon + 1)..];
            }
            if (!NodeId.TryParse(rest, out NodeId nodeId, out _))
            {
                return false;
            }
            value = new ExpandedNodeId(nodeId, namespaceUri, serverIndex);
            return true;
        }

        /// <inheritdoc/>
        public override string ToString() => ToString(null, null);

        /// <inheritdoc/>
        public string ToString(string? format, IFormatProvider? formatProvider)
        {
            var builder = new StringBuilder();
            if (m_serverIndex != 0)
            {
                builder.Append("svr=").Append(m_serverIndex.ToString(CultureInfo.InvariantCulture)).Append(';');
            }
            if (m_namespaceUri != null)
            {
                builder.Append("nsu=").Append(m_namespaceUri.Replace("%", "%25", StringComparison.Ordinal).Replace(";", "%3B", StringComparison.Ordinal)).Append(';');
                m_nodeId.AppendIdentifier(builder);
                return builder.ToString();
            }
            builder.Append(m_nodeId.ToString());
            return builder.ToString();
        }

        /// <inheritdoc/>
        public bool Equals(ExpandedNodeId other)
        {
            return m_serverIndex == other.m_serverIndex
                && string.Equals(m_namespaceUri, other.m_namespaceUri, StringComparison.Ordinal)
                && m_nodeId.Equals(other.m_nodeId);
        }

        /// <summary>
        /// True when the expanded node id has no URI or server and its node id equals the other.
        /// </summary>
        public bool Equals(NodeId other)
        {
            return m_serverIndex == 0 && m_namespaceUri == null && m_nodeId.Equals(other);
        }

        /// <inheritdoc/>
        public override bool Equals(object? obj)
        {
            return obj switch
            {
                ExpandedNodeId other => Equals(other),
                NodeId other => Equals(other),
                _ => false
            };
        }

        /// <inheritdoc/>
        public override int GetHashCode() => HashCode.Combine(m_nodeId, m_namespaceUri, m_serverIndex);

        /// <inheritdoc/>
        public int CompareTo(ExpandedNodeId other)
        {
            int result = m_serverIndex.CompareTo(other.m_serverIndex);
            if (result == 0)
            {
                result = string.CompareOrdinal(m_namespaceUri, other.m_namespaceUri);
            }
            return result != 0 ? result : m_nodeId.CompareTo(other.m_nodeId);
        }

        public static bool operator ==(ExpandedNodeId left, ExpandedNodeId right) => left.Equals(right);
        public static bool operator !=(ExpandedNodeId left, ExpandedNodeId right) => !left.Equals(right);
        public static bool operator ==(ExpandedNodeId left, NodeId right) => left.Equals(right);
        public static bool operator !=(ExpandedNodeId left, NodeId right) => !left.Equals(right);
        public static implicit operator ExpandedNodeId(NodeId nodeId) => new(nodeId);
        public static implicit operator ExpandedNodeId(uint value) => new(new NodeId(value));
        public static explicit operator ExpandedNodeId(string text) => Parse(text);
    }
}
