using System;
using System.Collections.Generic;
using System.Threading;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Holds the translations of the server's texts and translates texts into the locales a
    /// client prefers.
    /// </summary>
    public class ResourceManager
    {
        private readonly Lock m_lock = new();
        private readonly Dictionary<string, Dictionary<string, string>> m_translations =
            new(StringComparer.Ordinal);

        /// <summary>
        /// Adds the translation of a text into a locale. The key is the text's key, or the
        /// text itself when it has none.
        /// </summary>
        public void Add(string key, string locale, string text)
        {
            ArgumentNullException.ThrowIfNull(key);
            ArgumentNullException.ThrowIfNull(locale);
            using (m_lock.EnterScope())
            {
                if (!m_translations.TryGetValue(key, out Dictionary<string, string>? texts))
                {
                    m_translations.Add(key, texts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase));
                }

                texts[locale] = text;
            }
        }

        /// <summary>
        /// Translates the text into the first preferred locale that has a translation; the
        /// text is returned unchanged when none has.
        /// </summary>
        public LocalizedText Translate(ArrayOf<string> preferredLocales, LocalizedText text)
        {
            if (text.IsNull || preferredLocales.Count == 0)
            {
                return text;
            }

            string key = text.Key ?? text.Text ?? string.Empty;
            using (m_lock.EnterScope())
            {
                if (!m_translations.TryGetValue(key, out Dictionary<string, string>? texts))
                {
                    return text;
                }

                foreach (string locale in preferredLocales)
                {
                    if (locale == null)
                    {
                        continue;
                    }

                    if (string.Equals(locale, text.Locale, StringComparison.OrdinalIgnoreCase))
                    {
                        return text;
                    }

                    if (texts.TryGetValue(locale, out string? translated))
                    {
                        return new LocalizedText(text.Key, locale, translated);
                    }

                    int dash = locale.IndexOf('-', StringComparison.Ordinal);
                    if (dash > 0 && texts.TryGetValue(locale[..dash], out translated))
                    {
                        return new LocalizedText(text.Key, locale[..dash], translated);
                    }
                }
            }

            return text;
        }

        /// <summary>
        /// Translates the text of a result and of its inner results.
        /// </summary>
        public ServiceResult Translate(ArrayOf<string> preferredLocales, ServiceResult result)
        {
            if (result == null || preferredLocales.Count == 0)
            {
                return result;
            }

            LocalizedText text = Translate(preferredLocales, result.LocalizedText);
            ServiceResult? inner = result.InnerResult == null
                ? null
                : Translate(preferredLocales, result.InnerResult);
            if (text == result.LocalizedText && ReferenceEquals(inner, result.InnerResult))
            {
                return result;
            }

            return new ServiceResult(
                result.StatusCode,
                result.SymbolicId,
                result.NamespaceUri,
                text,
                result.AdditionalInfo,
                inner);
        }

        /// <summary>
        /// Whether a value holds texts that can be translated.
        /// </summary>
        public static bool CanTranslateValue(Variant value)
        {
            return value.Value is LocalizedText or LocalizedText[] or ArrayOf<LocalizedText>;
        }

        /// <summary>
        /// Translates the texts a value holds.
        /// </summary>
        public Variant TranslateValue(ArrayOf<string> preferredLocales, Variant value)
        {
            switch (value.Value)
            {
                case LocalizedText text:
                    return Variant.From(Translate(preferredLocales, text));
                case LocalizedText[] texts:
                {
                    var translated = new LocalizedText[texts.Length];
                    for (int ii = 0; ii < texts.Length; ii++)
                    {
                        translated[ii] = Translate(preferredLocales, texts[ii]);
                    }

                    return Variant.From((ArrayOf<LocalizedText>)translated);
                }
                case ArrayOf<LocalizedText> texts:
                {
                    var translated = new LocalizedText[texts.Count];
                    for (int ii = 0; ii < texts.Count; ii++)
                    {
                        translated[ii] = Translate(preferredLocales, texts[ii]);
                    }

                    return Variant.From((ArrayOf<LocalizedText>)translated);
                }
                default:
                    return value;
            }
        }
    }
}
