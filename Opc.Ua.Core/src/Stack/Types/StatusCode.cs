using System;
using System.Globalization;

namespace Opc.Ua
{
    /// <summary>
    /// A 32-bit OPC UA status code: severity in the top two bits, the sub code in bits 16 to 29
    /// and flags (info type, limits, overflow) in the low 16 bits.
    /// </summary>
    public readonly partial struct StatusCode : IEquatable<StatusCode>, IComparable<StatusCode>, IFormattable
    {
        private const uint kSeverityMask = 0xC0000000;
        private const uint kCodeBitsMask = 0xFFFF0000;
        private readonly uint m_code;
        private readonly string? m_symbol;

        /// <summary>
        /// Creates a status code from its numeric value.
        /// </summary>
        public StatusCode(uint code)
        {
            m_code = code;
            m_symbol = null;
        }

        /// <summary>
        /// Creates a status code with a symbol used in place of the well known name.
        /// </summary>
        public StatusCode(uint code, string? symbol)
        {
            m_code = code;
            m_symbol = string.IsNullOrEmpty(symbol) ? null : symbol;
        }

        /// <summary>
        /// The numeric value.
        /// </summary>
        public uint Code => m_code;

        /// <summary>
        /// The severity and sub code without the flag bits.
        /// </summary>
        public uint CodeBits => m_code & kCodeBitsMask;

        /// <summary>
        /// The flag bits.
        /// </summary>
        public uint FlagBits => m_code & 0x0000FFFF;

        /// <summary>
        /// The symbolic name of the code.
        /// </summary>
        public string SymbolicId => m_symbol ?? StatusCodes.GetBrowseName(CodeBits);

        /// <summary>
        /// A good status.
        /// </summary>
        public static readonly StatusCode Good = new(StatusCodes.Good);

        /// <summary>
        /// A generic bad status.
        /// </summary>
        public static readonly StatusCode Bad = new(StatusCodes.Bad);

        /// <summary>
        /// Returns a copy with the code bits replaced and the flags kept.
        /// </summary>
        public StatusCode SetCodeBits(uint bits)
        {
            return new StatusCode((bits & kCodeBitsMask) | FlagBits, m_symbol);
        }

        /// <summary>
        /// True if the severity is bad.
        /// </summary>
        public static bool IsBad(StatusCode code) => (code.m_code & 0x80000000) != 0;

        /// <summary>
        /// True if the severity is good.
        /// </summary>
        public static bool IsGood(StatusCode code) => (code.m_code & kSeverityMask) == 0;

        /// <summary>
        /// True if the severity is uncertain.
        /// </summary>
        public static bool IsUncertain(StatusCode code) => (code.m_code & kSeverityMask) == 0x40000000;

        /// <summary>
        /// True if the severity is good or uncertain.
        /// </summary>
        public static bool IsNotBad(StatusCode code) => !IsBad(code);

        /// <summary>
        /// True if the severity is bad or uncertain.
        /// </summary>
        public static bool IsNotGood(StatusCode code) => !IsGood(code);

        /// <inheritdoc/>
        public bool Equals(StatusCode other) => m_code == other.m_code;

        /// <inheritdoc/>
        public override bool Equals(object? obj)
        {
            return obj switch
            {
                StatusCode code => Equals(code),
                uint value => m_code == value,
                _ => false
            };
        }

        /// <inheritdoc/>
        public override int GetHashCode() => m_code.GetHashCode();

        /// <inheritdoc/>
        public int CompareTo(StatusCode other) => m_code.CompareTo(other.m_code);

        /// <inheritdoc/>
        public override string ToString() => ToString(null, null);

        /// <inheritdoc/>
        public string ToString(string? format, IFormatProvider? formatProvider)
        {
            string name = SymbolicId;
            if (string.IsNullOrEmpty(name))
            {
                return string.Format(CultureInfo.InvariantCulture, "0x{0:X8}", m_code);
            }
            if (FlagBits != 0)
            {
                return string.Format(CultureInfo.InvariantCulture, "{0} [{1:X4}]", name, FlagBits);
            }
            return name;
        }

        public static bool operator ==(StatusCode left, StatusCode right) => left.m_code == right.m_code;
        public static bool operator !=(StatusCode left, StatusCode right) => left.m_code != right.m_code;
        public static bool operator ==(StatusCode left, uint right) => left.m_code == right;
        public static bool operator !=(StatusCode left, uint right) => left.m_code != right;
        public static implicit operator StatusCode(uint code) => new(code);
        public static explicit operator uint(StatusCode code) => code.m_code;
    }
}
