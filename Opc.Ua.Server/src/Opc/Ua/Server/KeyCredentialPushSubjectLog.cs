/*
 * Declares a source-generated warning, event 640, that logs the status code whenever key
 * credential cryptographic input is rejected.
 */
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Source-generated logging for KeyCredential push subject validation.
    /// </summary>
    internal static partial class KeyCredentialPushSubjectLog
    {
        /// <summary>
        /// The status code is the only logged parameter, so the rejected input itself never reaches
        /// the message.
        /// </summary>
        [LoggerMessage(
            EventId = 640,
            Level = LogLevel.Warning,
            Message = "KeyCredential cryptographic input was rejected: {Status}.")]
        public static partial void CredentialSecretRejected(
            this ILogger logger,
            StatusCode status);
    }
}
