using System;

namespace Opc.Ua
{
    /// <summary>
    /// Human readable text with the locale it is written in, and an optional key that names the
    /// text in a resource table.
    /// </summary>
    public readonly partial struct LocalizedText : IEquatable<LocalizedText>, IFormattable
    {
        private readonly string? m_locale;
        private readonly string? m_text;
        private readonly string? m_key;

        /// <summary>
        /// Creates a text without locale.
        /// </summary>
        public LocalizedText(string? text)
            : this(null, null, text)
        {
        }

        /// <summary>
        /// Creates a text in a locale.
        /// </summary>
        public LocalizedText(string? locale, string? text)
            : this(null, locale, text)
        {
        }

        /// <summary>
        /// Creates a text in a locale, with the key that names it in a resource table.
        /// </summary>
        public LocalizedText(string? key, string? locale, string? text)
        {
            m_key = string.IsNullOrEmpty(key) ? null : key;
            m_locale = string.IsNullOrEmpty(locale) ? null : locale;
            m_text = text;
        }

        /// <summary>
        /// The null text.
        /// </summary>
        public static readonly LocalizedText Null;

        /// <summary>
        /// The locale, or null.
        /// </summary>
        public string? Locale => m_locale;

        /// <summary>
        /// The text, or null.
        /// </summary>
        public string? Text => m_text;

        /// <summary>
        /// The resource key, or null.
        /// </summary>
        public string? Key => m_key;

        /// <summary>
        /// True when there is neither text nor locale.
        /// </summary>
        public bool IsNull => m_text == null && m_locale == null;

        /// <summary>
        /// True when the text is null or empty.
        /// </summary>
        public static bool IsNullOrEmpty(LocalizedText value) => string.IsNullOrEmpty(value.m_text);

        /// <inheritdoc/>
        public bool Equals(LocalizedText other)
        {
            return string.Equals(m_locale, other.m_locale, StringComparison.Ordinal)
                && string.Equals(m_text, other.m_text, StringComparison.Ordinal);
        }

        /// <inheritdoc/>
        public override bool Equals(object? obj) => obj is LocalizedText other && Equals(other);

        /// <inheritdoc/>
        public override int GetHashCode() => HashCode.Combine(m_locale, m_text);

        /// <inheritdoc/>
        public override string ToString() => m_text ?? string.Empty;

        /// <inheritdoc/>
        public string ToString(string? format, IFormatProvider? formatProvider) => ToString();

        public static bool operator ==(LocalizedText left, LocalizedText right) => left.Equals(right);
        public static bool operator !=(LocalizedText left, LocalizedText right) => !left.Equals(right);
        public static implicit operator LocalizedText(string? text) => new(text);
    }
}
