using System;
using System.Globalization;

namespace Opc.Ua
{
    /// <summary>
    /// A name qualified by a namespace index, as browse names are.
    /// </summary>
    public readonly partial struct QualifiedName : IEquatable<QualifiedName>, IComparable<QualifiedName>, IFormattable
    {
        private readonly string? m_name;
        private readonly ushort m_namespaceIndex;

        /// <summary>
        /// Creates a name in namespace 0.
        /// </summary>
        public QualifiedName(string? name)
            : this(name, 0)
        {
        }

        /// <summary>
        /// Creates a name in a namespace.
        /// </summary>
        public QualifiedName(string? name, ushort namespaceIndex)
        {
            m_name = name;
            m_namespaceIndex = namespaceIndex;
        }

        /// <summary>
        /// The null name.
        /// </summary>
        public static readonly QualifiedName Null;

        /// <summary>
        /// Creates a name in namespace 0.
        /// </summary>
        public static QualifiedName From(string? name) => new(name);

        /// <summary>
        /// The name.
        /// </summary>
        public string Name => m_name ?? string.Empty;

        /// <summary>
        /// The namespace index.
        /// </summary>
        public ushort NamespaceIndex => m_namespaceIndex;

        /// <summary>
        /// True when the name is empty in namespace 0.
        /// </summary>
        public bool IsNull => string.IsNullOrEmpty(m_name) && m_namespaceIndex == 0;

        /// <summary>
        /// True when the name is null or empty.
        /// </summary>
        public static bool IsNullOrEmpty(QualifiedName value) => string.IsNullOrEmpty(value.m_name);

        /// <summary>
        /// A copy in another namespace.
        /// </summary>
        public QualifiedName WithNamespaceIndex(ushort namespaceIndex) => new(m_name, namespaceIndex);

        /// <summary>
        /// Parses the text form [index:]name.
        /// </summary>
        public static QualifiedName Parse(string? text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return Null;
            }
            int colon = text.IndexOf(':', StringComparison.Ordinal);
            if (colon > 0 && ushort.TryParse(text.AsSpan(0, colon), NumberStyles.None, CultureInfo.InvariantCulture, out ushort index))
            {
                return new QualifiedName(text[(colon + 1)..], index);
            }
            return new QualifiedName(text);
        }

        /// <summary>
        /// Creates a name in the namespace with the URI, adding the URI to the table.
        /// </summary>
        public static QualifiedName Create(string name, string? namespaceUri, NamespaceTable namespaceTable)
        {
            return new QualifiedName(name, string.IsNullOrEmpty(namespaceUri) ? (ushort)0 : namespaceTable.GetIndexOrAppend(namespaceUri));
        }

        /// <inheritdoc/>
        public bool Equals(QualifiedName other)
        {
            return m_namespaceIndex == other.m_namespaceIndex && string.Equals(Name, other.Name, StringComparison.Ordinal);
        }

        /// <inheritdoc/>
        public override bool Equals(object? obj) => obj is QualifiedName other && Equals(other);

        /// <inheritdoc/>
        public override int GetHashCode() => HashCode.Combine(m_namespaceIndex, Name);

        /// <inheritdoc/>
        public int CompareTo(QualifiedName other)
        {
            int result = m_namespaceIndex.CompareTo(other.m_namespaceIndex);
            return result != 0 ? result : string.CompareOrdinal(Name, other.Name);
        }

        /// <inheritdoc/>
        public override string ToString() => ToString(null, null);

        /// <inheritdoc/>
        public string ToString(string? format, IFormatProvider? formatProvider)
        {
            return m_namespaceIndex == 0 ? Name : string.Create(CultureInfo.InvariantCulture, $"{m_namespaceIndex}:{Name}");
        }

        public static bool operator ==(QualifiedName left, QualifiedName right) => left.Equals(right);
        public static bool operator !=(QualifiedName left, QualifiedName right) => !left.Equals(right);
        public static implicit operator QualifiedName(string? name) => new(name);
    }
}
