namespace Opc.Ua
{
    /// <summary>
    /// Copies of localized texts.
    /// </summary>
    public readonly partial struct LocalizedText
    {
        /// <summary>
        /// A text with the same key, locale and text.
        /// </summary>
        public LocalizedText Copy() => new(m_key, m_locale, m_text);
    }
}
