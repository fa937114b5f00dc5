using System;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Helpers the services of the server share.
    /// </summary>
    public static class ServerUtils
    {
        /// <summary>
        /// Creates the diagnostic info of an operation error with the detail the request asked
        /// for; the strings go to the request's string table.
        /// </summary>
        public static DiagnosticInfo? CreateDiagnosticInfo(
            IServerInternal server,
            OperationContext context,
            ServiceResult error,
            ILogger? logger)
        {
            if (error == null || context == null)
            {
                return null;
            }

            ServiceResult translated = error;
            if (server?.ResourceManager != null && context.PreferredLocales.Count > 0)
            {
                translated = server.ResourceManager.Translate(context.PreferredLocales, error);
            }

            if (ServiceResult.IsBad(error))
            {
                logger?.LogDebug(
                    "Operation failed with {StatusCode}: {Message}",
                    error.StatusCode,
                    error.LocalizedText.Text);
            }

            return new DiagnosticInfo(
                translated,
                context.DiagnosticsMask,
                false,
                context.StringTable);
        }
    }
}
