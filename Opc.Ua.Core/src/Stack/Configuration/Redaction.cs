using System;
using Microsoft.Extensions.Compliance.Classification;

namespace Opc.Ua.Redaction
{
    /// <summary>
    /// The data classes that log parameters of the stack are tagged with. A host that enables
    /// redaction registers a redactor per class; untagged values are written as given.
    /// </summary>
    public static class OpcUaDataClassifications
    {
        /// <summary>
        /// The taxonomy the classes belong to.
        /// </summary>
        public const string TaxonomyName = "OpcUa";

        /// <summary>
        /// Host names, IP addresses and URLs.
        /// </summary>
        public static DataClassification NetworkAddress { get; } = new(TaxonomyName, nameof(NetworkAddress));

        /// <summary>
        /// Paths of files and directories.
        /// </summary>
        public static DataClassification FilePath { get; } = new(TaxonomyName, nameof(FilePath));

        /// <summary>
        /// What identifies an application: certificates, thumbprints, subjects and URIs.
        /// </summary>
        public static DataClassification ApplicationIdentity { get; } = new(TaxonomyName, nameof(ApplicationIdentity));

        /// <summary>
        /// Free text that may carry secrets or personal data, such as error texts and prompts.
        /// </summary>
        public static DataClassification SensitiveText { get; } = new(TaxonomyName, nameof(SensitiveText));
    }

    /// <summary>
    /// Marks a value as a network address.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class NetworkAddressAttribute : DataClassificationAttribute
    {
        /// <summary>
        /// Creates the attribute.
        /// </summary>
        public NetworkAddressAttribute()
            : base(OpcUaDataClassifications.NetworkAddress)
        {
        }
    }

    /// <summary>
    /// Marks a value as a file or directory path.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class FilePathAttribute : DataClassificationAttribute
    {
        /// <summary>
        /// Creates the attribute.
        /// </summary>
        public FilePathAttribute()
            : base(OpcUaDataClassifications.FilePath)
        {
        }
    }

    /// <summary>
    /// Marks a value as identifying an application (certificate, thumbprint, URI).
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class ApplicationIdentityAttribute : DataClassificationAttribute
    {
        /// <summary>
        /// Creates the attribute.
        /// </summary>
        public ApplicationIdentityAttribute()
            : base(OpcUaDataClassifications.ApplicationIdentity)
        {
        }
    }

    /// <summary>
    /// Marks free text that may hold sensitive content.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class SensitiveTextAttribute : DataClassificationAttribute
    {
        /// <summary>
        /// Creates the attribute.
        /// </summary>
        public SensitiveTextAttribute()
            : base(OpcUaDataClassifications.SensitiveText)
        {
        }
    }

    /// <summary>
    /// Wraps a log argument so that it is written redacted when redaction is on. Used by log
    /// methods whose parameters are not tagged with a data class attribute.
    /// </summary>
    public readonly struct RedactionWrapper<T> : IFormattable
    {
        private readonly T m_value;

        /// <summary>
        /// Wraps a value.
        /// </summary>
        public RedactionWrapper(T value)
        {
            m_value = value;
        }

        /// <summary>
        /// The wrapped value.
        /// </summary>
        public T Value => m_value;

        /// <inheritdoc/>
        public override string ToString() => ToString(null, null);

        /// <inheritdoc/>
        public string ToString(string? format, IFormatProvider? formatProvider)
        {
            if (m_value is null)
            {
                return "(null)";
            }
            string? text = m_value is IFormattable formattable
                ? formattable.ToString(format, formatProvider)
                : m_value.ToString();
            return Redact.Enabled ? Redact.Text(text) : text ?? string.Empty;
        }

        /// <summary>
        /// Wraps a value.
        /// </summary>
        public static implicit operator RedactionWrapper<T>(T value) => new(value);
    }

    /// <summary>
    /// Turns redaction of wrapped log arguments on or off and wraps values.
    /// </summary>
    public static class Redact
    {
        /// <summary>
        /// True when wrapped values are written redacted. Off by default.
        /// </summary>
        public static bool Enabled { get; set; }

        /// <summary>
        /// Wraps a value for logging.
        /// </summary>
        public static RedactionWrapper<T> Create<T>(T value) => new(value);

        /// <summary>
        /// Redacts a text: its length is kept visible, the content is not.
        /// </summary>
        internal static string Text(string? text)
        {
            return string.IsNullOrEmpty(text) ? string.Empty : new string('*', Math.Min(text.Length, 8));
        }
    }
}
