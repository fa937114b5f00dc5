namespace Opc.Ua
{
    /// <summary>
    /// Checks on the responses of services.
    /// </summary>
    public static class ClientBase
    {
        /// <summary>
        /// Throws when a response holds another number of results than the request items.
        /// </summary>
        public static void ValidateResponse<TResult, TRequest>(ArrayOf<TResult> response, ArrayOf<TRequest> request)
        {
            if (response.Count != request.Count)
            {
                throw ServiceResultException.Create(
                    StatusCodes.BadUnexpectedError,
                    "The server returned {0} results for {1} items.",
                    response.Count,
                    request.Count);
            }
        }

        /// <summary>
        /// Throws when a response holds diagnostics, but not one for each request item.
        /// </summary>
        public static void ValidateDiagnosticInfos<TRequest>(ArrayOf<DiagnosticInfo> response, ArrayOf<TRequest> request)
        {
            // Diagnostics are only returned when asked for, so an empty list is valid.
            if (response.Count != 0 && response.Count != request.Count)
            {
                throw ServiceResultException.Create(
                    StatusCodes.BadUnexpectedError,
                    "The server returned {0} diagnostics for {1} items.",
                    response.Count,
                    request.Count);
            }
        }
    }
}
