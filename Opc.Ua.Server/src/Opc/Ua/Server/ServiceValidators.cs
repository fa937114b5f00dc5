namespace Opc.Ua.Server
{
    /// <summary>
    /// Checks the view a Browse or TranslateBrowsePaths request names.
    /// </summary>
    public static class ViewDescriptionValidator
    {
        /// <summary>
        /// Throws BadViewTimestampInvalid when a view has a timestamp but no view id, and
        /// BadViewParameterMismatch when it asks for both a timestamp and a version.
        /// </summary>
        public static void ValidateParameters(ViewDescription? view)
        {
            if (view == null)
            {
                return;
            }
            bool hasTimestamp = !view.Timestamp.IsNull;
            if (view.ViewId.IsNull && (hasTimestamp || view.ViewVersion != 0))
            {
                throw new ServiceResultException(StatusCodes.BadViewIdUnknown);
            }
            if (hasTimestamp && view.ViewVersion != 0)
            {
                throw new ServiceResultException(StatusCodes.BadViewParameterMismatch);
            }
        }
    }
}

namespace Opc.Ua.Server.Internal
{
    /// <summary>
    /// Helpers for the results of Call.
    /// </summary>
    public static class MethodCallResultBuilder
    {
        /// <summary>
        /// True when an error carries more than its status code (symbolic id, text, additional
        /// info or an inner result), so a diagnostic info is worth returning.
        /// </summary>
        public static bool HasDiagnosticDetails(ServiceResult? error)
        {
            if (error == null || StatusCode.IsGood(error.StatusCode))
            {
                return false;
            }
            return !string.IsNullOrEmpty(error.SymbolicId) ||
                !LocalizedText.IsNullOrEmpty(error.LocalizedText) ||
                !string.IsNullOrEmpty(error.AdditionalInfo) ||
                error.InnerResult != null;
        }
    }
}
