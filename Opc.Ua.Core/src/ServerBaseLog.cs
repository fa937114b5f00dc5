using System;
using Microsoft.Extensions.Logging;
using Opc.Ua.Redaction;

namespace Opc.Ua
{
    /// <summary>
    /// Logging for the ServerBase message handler.
    /// </summary>
    internal static partial class ServerBaseLog
    {
        /// <summary>
        /// Reports a token policy dropped on a None endpoint for lack of a qualifying application
        /// certificate.
        /// </summary>
        [LoggerMessage(EventId = 322, Level = LogLevel.Error,
            Message =
                "Omitting {TokenType} token policy {SecurityPolicy} on None endpoint {EndpointUrl}: "
                + "a compatible RSA application certificate and non-key-agreement token policy are required.")]
        public static partial void IncompatibleNoneEndpointTokenPolicy(
            this ILogger logger,
            UserTokenType tokenType,
            string securityPolicy,
            [NetworkAddress] string endpointUrl);

        /// <summary>
        /// Reports a token policy dropped on a Sign endpoint because a username or issued token
        /// under the None security policy would travel unencrypted.
        /// </summary>
        [LoggerMessage(EventId = 323, Level = LogLevel.Error,
            Message =
                "Omitting {TokenType} token policy with SecurityPolicy None on Sign endpoint {EndpointUrl}: "
                + "the secret would be sent unencrypted (OPC 10000-4 Table 189).")]
        public static partial void CleartextTokenPolicyOnSignEndpoint(
            this ILogger logger,
            UserTokenType tokenType,
            [NetworkAddress] string endpointUrl);

        /// <summary>
        /// Reports an endpoint omitted because none of the configured user token policies can be
        /// offered on it.
        /// </summary>
        [LoggerMessage(EventId = 324, Level = LogLevel.Error,
            Message =
                "Omitting {SecurityMode} endpoint {EndpointUrl} with SecurityPolicy {SecurityPolicyUri}: "
                + "none of the configured user token policies can be offered on it.")]
        public static partial void EndpointWithoutUsableUserTokenPolicy(
            this ILogger logger,
            MessageSecurityMode securityMode,
            [NetworkAddress] string endpointUrl,
            string securityPolicyUri);

        /// <summary>
        /// Logs unexpected errors that occur while disposing a transport listener.
        /// </summary>
        [LoggerMessage(EventId = 310, Level = LogLevel.Error, Message = "Unexpected error disposing transport listener {Name}.")]
        public static partial void TransportListenerDisposeFailed(this ILogger logger, Exception exception, string name);

        /// <summary>
        /// Logs an informational message indicating that a reverse connection is being created to a client at the specified URL.
        /// </summary>
        [LoggerMessage(EventId = 311, Level = LogLevel.Information, Message = "Create Reverse Connection to Client at {Url}.", SkipEnabledCheck = false)]
        public static partial void CreatingReverseConnection(this ILogger logger, [NetworkAddress] Uri url);

        /// <summary>
        /// Logs an unexpected error that occurs while closing a listener.
        /// </summary>
        [LoggerMessage(EventId = 312, Level = LogLevel.Error, Message = "Unexpected error closing a listener {Name}.")]
        public static partial void ListenerCloseFailed(this ILogger logger, Exception exception, string name);

        /// <summary>
        /// Logs unexpected errors that occur while releasing a listener.
        /// </summary>
        [LoggerMessage(EventId = 313, Level = LogLevel.Error, Message = "Unexpected error disposing a listener {Name}.")]
        public static partial void ListenerDisposeFailed(this ILogger logger, Exception exception, string name);

        /// <summary>
        /// Logs an error message indicating a failure to update the instance certificates.
        /// </summary>
        [LoggerMessage(EventId = 314, Level = LogLevel.Error, Message = "Failed to update Instance Certificates: {ApplicationCertificateCount}")]
        public static partial void UpdateInstanceCertificatesFailed(this ILogger logger, Exception exception, int applicationCertificateCount);

        /// <summary>
        /// Logs a message indicating that a Stack Listener could not be loaded for the specified scheme.
        /// </summary>
        [LoggerMessage(EventId = 315, Level = LogLevel.Error, Message = "Could not load {Scheme} Stack Listener.")]
        public static partial void LoadStackListenerFailed(this ILogger logger, Exception exception, string scheme);

        /// <summary>
        /// Logs a warning indicating inability to retrieve host addresses for a specified hostname.
        /// </summary>
        [LoggerMessage(EventId = 316, Level = LogLevel.Warning, Message = "Unable to get host addresses for hostname {Name}.", SkipEnabledCheck = false)]
        public static partial void GetHostAddressesFailed(this ILogger logger, Exception exception, [NetworkAddress] string name);

        /// <summary>
        /// Logs an error message indicating an inability to retrieve host addresses for a DNS hostname.
        /// </summary>
        [LoggerMessage(EventId = 317, Level = LogLevel.Error, Message = "Unable to get host addresses for DNS hostname {Name}.")]
        public static partial void GetDnsHostAddressesFailed(this ILogger logger, Exception exception, [NetworkAddress] string name);

        /// <summary>
        /// Logs an error message indicating a failure to check aliases for a given hostname.
        /// </summary>
        [LoggerMessage(EventId = 318, Level = LogLevel.Error, Message = "Unable to check aliases for hostname {Name}.")]
        public static partial void CheckAliasesFailed(this ILogger logger, Exception exception, [NetworkAddress] string name);

        /// <summary>
        /// Logs a debug message indicating too many operations with the current active thread count.
        /// </summary>
        [LoggerMessage(EventId = 319, Level = LogLevel.Debug, Message = "Too many operations. Active threads: {Count}", SkipEnabledCheck = false)]
        public static partial void RequestQueueFull(this ILogger logger, int count);

        /// <summary>
        /// Logs unexpected errors that occur while processing an incoming request.
        /// </summary>
        [LoggerMessage(EventId = 320, Level = LogLevel.Error, Message = "Unexpected error processing incoming request.")]
        public static partial void RequestQueueProcessingFailed(this ILogger logger, Exception exception);

        /// <summary>
        /// Logs an error if fault message sending operation fails.
        /// </summary>
        [LoggerMessage(EventId = 321, Level = LogLevel.Error, Message = "Failed to fault an incoming request after an error.")]
        public static partial void RequestFaultDeliveryFailed(this ILogger logger, Exception exception);
    }
}
