namespace Opc.Ua
{
    /// <summary>
    /// Exceptions for the bad result of one item of a service response.
    /// </summary>
    public partial class ServiceResultException
    {
        /// <summary>
        /// Creates an exception for the result of an item, with the symbolic id and text its
        /// diagnostic info names in the response's string table.
        /// </summary>
        public static ServiceResultException Create(
            StatusCode code,
            int index,
            ArrayOf<DiagnosticInfo> diagnosticInfos,
            ArrayOf<string> stringTable)
        {
            DiagnosticInfo? info = index >= 0 && index < diagnosticInfos.Count ? diagnosticInfos[index] : null;
            if (info == null)
            {
                return new ServiceResultException(code);
            }
            return new ServiceResultException(new ServiceResult(
                code,
                Lookup(stringTable, info.SymbolicId),
                Lookup(stringTable, info.NamespaceUri),
                new LocalizedText(Lookup(stringTable, info.Locale), Lookup(stringTable, info.LocalizedText)),
                info.AdditionalInfo));
        }

        private static string? Lookup(ArrayOf<string> stringTable, int index)
        {
            return index >= 0 && index < stringTable.Count ? stringTable[index] : null;
        }
    }
}
