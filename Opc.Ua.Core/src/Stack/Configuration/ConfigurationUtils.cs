using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Opc.Ua
{
    /// <summary>
    /// Compares and copies the values the configuration classes hold.
    /// </summary>
    internal static class ConfigurationUtils
    {
        /// <summary>
        /// True when both are null or hold equal fields.
        /// </summary>
        public static bool IsEqual(IEncodeable? value1, IEncodeable? value2)
        {
            return value1 is null ? value2 is null : value1.IsEqual(value2);
        }

        /// <summary>
        /// True when both arrays hold equal structures in the same order.
        /// </summary>
        public static bool IsEqual<T>(ArrayOf<T> value1, ArrayOf<T> value2) where T : IEncodeable
        {
            if (value1.Count != value2.Count)
            {
                return false;
            }
            for (int ii = 0; ii < value1.Count; ii++)
            {
                if (!IsEqual(value1[ii], value2[ii]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True when both arrays hold equal strings in the same order.
        /// </summary>
        public static bool IsEqual(ArrayOf<string> value1, ArrayOf<string> value2) => value1.Span.SequenceEqual(value2.Span);

        /// <summary>
        /// True when both arrays hold equal texts in the same order.
        /// </summary>
        public static bool IsEqual(ArrayOf<LocalizedText> value1, ArrayOf<LocalizedText> value2) => value1.Span.SequenceEqual(value2.Span);

        /// <summary>
        /// True when both arrays hold elements with the same markup in the same order.
        /// </summary>
        public static bool IsEqual(ArrayOf<XmlElement> value1, ArrayOf<XmlElement> value2)
        {
            if (value1.Count != value2.Count)
            {
                return false;
            }
            for (int ii = 0; ii < value1.Count; ii++)
            {
                if (value1[ii]?.OuterXml != value2[ii]?.OuterXml)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// A deep copy of a structure.
        /// </summary>
        public static T Clone<T>(T value) where T : IEncodeable?
        {
            return value is ICloneable cloneable ? (T)cloneable.Clone() : value;
        }

        /// <summary>
        /// A deep copy of an array of structures.
        /// </summary>
        public static ArrayOf<T> Clone<T>(ArrayOf<T> values) where T : IEncodeable
        {
            return values.IsNull ? values : values.ConvertAll(Clone);
        }
    }

    /// <summary>
    /// Helpers for paths and texts.
    /// </summary>
    public static partial class Utils
    {
        /// <summary>
        /// True when both values are null or equal; structures are compared field by field.
        /// </summary>
        public static bool IsEqual(object? value1, object? value2)
        {
            if (value1 is IEncodeable encodeable)
            {
                return encodeable.IsEqual(value2 as IEncodeable);
            }
            return Equals(value1, value2);
        }

        /// <summary>
        /// Formats a text with the invariant culture.
        /// </summary>
        public static string Format(string text, params object?[] args)
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, text, args);
        }

        /// <summary>
        /// The upper case hex text of bytes.
        /// </summary>
        public static string ToHexString(byte[]? buffer)
        {
            return buffer == null ? string.Empty : Convert.ToHexString(buffer);
        }

        /// <summary>
        /// Replaces the special folder names in a path (%LocalApplicationData%, %CommonApplicationData%,
        /// ...) by their locations; environment variables are expanded too.
        /// </summary>
        public static string ReplaceSpecialFolderNames(string? input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return string.Empty;
            }
            string path = input;
            int start = path.IndexOf('%', StringComparison.Ordinal);
            if (start >= 0)
            {
                int end = path.IndexOf('%', start + 1);
                if (end > start &&
                    Enum.TryParse(path[(start + 1)..end], true, out Environment.SpecialFolder folder))
                {
                    path = path[..start] + Environment.GetFolderPath(folder, Environment.SpecialFolderOption.Create) + path[(end + 1)..];
                }
            }
            path = Environment.ExpandEnvironmentVariables(path);
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }
    }
}
