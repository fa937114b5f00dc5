using System;

namespace Opc.Ua
{
    /// <summary>
    /// Diagnostics for a result: indexes into the response's string table for the symbolic id,
    /// namespace, locale and text, plus additional information and the inner diagnostics.
    /// </summary>
    public partial class DiagnosticInfo : IEquatable<DiagnosticInfo>
    {
        private const int kMaxInnerDepth = 5;

        /// <summary>
        /// Creates empty diagnostics.
        /// </summary>
        public DiagnosticInfo()
        {
        }

        /// <summary>
        /// Creates diagnostics for a result, keeping the parts the mask asks for and adding
        /// their strings to the table.
        /// </summary>
        public DiagnosticInfo(ServiceResult? result, DiagnosticsMasks diagnosticsMask, bool serviceLevel, StringTable? stringTable)
            : this(result, diagnosticsMask, serviceLevel, stringTable, 0)
        {
        }

        private DiagnosticInfo(ServiceResult? result, DiagnosticsMasks diagnosticsMask, bool serviceLevel, StringTable? stringTable, int depth)
        {
            if (result == null)
            {
                return;
            }
            int mask = (int)diagnosticsMask;
            if (!serviceLevel)
            {
                mask >>= 5;
            }
            var masks = (DiagnosticsMasks)mask;
            if (stringTable != null)
            {
                if ((masks & DiagnosticsMasks.ServiceSymbolicId) != 0)
                {
                    SymbolicId = AddString(stringTable, result.SymbolicId ?? result.StatusCode.SymbolicId);
                    NamespaceUri = AddString(stringTable, result.NamespaceUri);
                }
                if ((masks & DiagnosticsMasks.ServiceLocalizedText) != 0)
                {
                    Locale = AddString(stringTable, result.LocalizedText.Locale);
                    LocalizedText = AddString(stringTable, result.LocalizedText.Text);
                }
            }
            if ((masks & DiagnosticsMasks.ServiceAdditionalInfo) != 0)
            {
                AdditionalInfo = result.AdditionalInfo;
            }
            if (result.InnerResult != null)
            {
                if ((masks & DiagnosticsMasks.ServiceInnerStatusCode) != 0)
                {
                    InnerStatusCode = result.InnerResult.StatusCode;
                }
                if ((masks & DiagnosticsMasks.ServiceInnerDiagnostics) != 0 && depth < kMaxInnerDepth)
                {
                    InnerDiagnosticInfo = new DiagnosticInfo(result.InnerResult, diagnosticsMask, serviceLevel, stringTable, depth + 1);
                }
            }
        }

        private static int AddString(StringTable table, string? value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return -1;
            }
            int index = table.GetIndex(value);
            return index >= 0 ? index : table.Append(value);
        }

        /// <summary>
        /// The index of the symbolic id in the string table, or -1.
        /// </summary>
        public int SymbolicId { get; set; } = -1;

        /// <summary>
        /// The index of the namespace URI in the string table, or -1.
        /// </summary>
        public int NamespaceUri { get; set; } = -1;

        /// <summary>
        /// The index of the locale in the string table, or -1.
        /// </summary>
        public int Locale { get; set; } = -1;

        /// <summary>
        /// The index of the text in the string table, or -1.
        /// </summary>
        public int LocalizedText { get; set; } = -1;

        /// <summary>
        /// More information.
        /// </summary>
        public string? AdditionalInfo { get; set; }

        /// <summary>
        /// The status of the inner result.
        /// </summary>
        public StatusCode InnerStatusCode { get; set; }

        /// <summary>
        /// The diagnostics of the inner result.
        /// </summary>
        public DiagnosticInfo? InnerDiagnosticInfo { get; set; }

        /// <summary>
        /// True when nothing is set.
        /// </summary>
        public bool IsNullDiagnosticInfo => SymbolicId == -1 && NamespaceUri == -1 && Locale == -1 && LocalizedText == -1
            && AdditionalInfo == null && InnerStatusCode == StatusCodes.Good && InnerDiagnosticInfo == null;

        /// <inheritdoc/>
        public bool Equals(DiagnosticInfo? other)
        {
            return other is not null && SymbolicId == other.SymbolicId && NamespaceUri == other.NamespaceUri
                && Locale == other.Locale && LocalizedText == other.LocalizedText && AdditionalInfo == other.AdditionalInfo
                && InnerStatusCode == other.InnerStatusCode && Equals(InnerDiagnosticInfo, other.InnerDiagnosticInfo);
        }

        /// <inheritdoc/>
        public override bool Equals(object? obj) => obj is DiagnosticInfo other && Equals(other);

        /// <inheritdoc/>
        public override int GetHashCode() => HashCode.Combine(SymbolicId, NamespaceUri, Locale, LocalizedText, AdditionalInfo, InnerStatusCode);
    }
}
