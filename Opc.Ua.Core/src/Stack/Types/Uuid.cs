using System;

namespace Opc.Ua
{
    /// <summary>
    /// A 16 byte globally unique identifier.
    /// </summary>
    public readonly partial struct Uuid : IEquatable<Uuid>, IComparable<Uuid>, IFormattable
    {
        private readonly Guid m_guid;

        /// <summary>
        /// Creates an identifier from a guid.
        /// </summary>
        public Uuid(Guid guid)
        {
            m_guid = guid;
        }

        /// <summary>
        /// Parses an identifier from its text form.
        /// </summary>
        public Uuid(string text)
        {
            m_guid = Guid.Parse(text);
        }

        /// <summary>
        /// The all zero identifier.
        /// </summary>
        public static readonly Uuid Empty;

        /// <summary>
        /// A new random identifier.
        /// </summary>
        public static Uuid NewUuid() => new(Guid.NewGuid());

        /// <summary>
        /// The guid.
        /// </summary>
        public Guid Guid => m_guid;

        /// <summary>
        /// True for the all zero identifier.
        /// </summary>
        public bool IsEmpty => m_guid == Guid.Empty;

        /// <inheritdoc/>
        public bool Equals(Uuid other) => m_guid == other.m_guid;

        /// <inheritdoc/>
        public override bool Equals(object? obj) => obj is Uuid other ? Equals(other) : obj is Guid guid && m_guid == guid;

        /// <inheritdoc/>
        public override int GetHashCode() => m_guid.GetHashCode();

        /// <inheritdoc/>
        public int CompareTo(Uuid other) => m_guid.CompareTo(other.m_guid);

        /// <inheritdoc/>
        public override string ToString() => m_guid.ToString();

        /// <inheritdoc/>
        public string ToString(string? format, IFormatProvider? formatProvider) => m_guid.ToString(format, formatProvider);

        public static bool operator ==(Uuid left, Uuid right) => left.m_guid == right.m_guid;
        public static bool operator !=(Uuid left, Uuid right) => left.m_guid != right.m_guid;
        public static implicit operator Uuid(Guid guid) => new(guid);
        public static implicit operator Guid(Uuid uuid) => uuid.m_guid;
    }
}
