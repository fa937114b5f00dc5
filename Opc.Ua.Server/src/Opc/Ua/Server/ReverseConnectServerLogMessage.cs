/*
 * Defines the server's reverse-connection log events as extension methods on ILogger, each with a
 * fixed event id from 330 to 340 and a fixed level. The LoggerMessage source generator writes each
 * partial method body. It fills every named placeholder in a message template from the parameter
 * with the same name. Uri parameters carry the NetworkAddress attribute from Opc.Ua.Redaction,
 * which classifies them as network addresses when they are logged.
 */
using System;
using Microsoft.Extensions.Logging;
using Opc.Ua.Redaction;

namespace Opc.Ua.Server
{
    internal static partial class ReverseConnectServerLog
    {
        /// <summary>
        /// The Url placeholder binds to the url parameter by name. If a placeholder has no matching
        /// parameter, the generator reports an error, so rename both together.
        /// </summary>
        [LoggerMessage(
            EventId = 330,
            Level = LogLevel.Information,
            Message = "Reverse Connection added for EndpointUrl: {Url}.")]
        public static partial void ReverseConnectionAddedForEndpointUrlUrl(
            this ILogger logger,
            [NetworkAddress] Uri url);

        [LoggerMessage(
            EventId = 331,
            Level = LogLevel.Information,
            Message = "Reverse Connection removed for EndpointUrl: {Url}.")]
        public static partial void ReverseConnectionRemovedForEndpointUrlUrl(
            this ILogger logger,
            [NetworkAddress] Uri url);

        /// <summary>
        /// LastState is the connection's ReverseConnectState before this attempt; the failure event
        /// below logs the same two values at Error level.
        /// </summary>
        [LoggerMessage(
            EventId = 332,
            Level = LogLevel.Information,
            Message = "Create Connection! [{LastState}][{ClientUrl}]")]
        public static partial void CreateConnectionLastStateClientUrl(
            this ILogger logger,
            ReverseConnectState lastState,
            [NetworkAddress] Uri clientUrl);

        [LoggerMessage(
            EventId = 333,
            Level = LogLevel.Error,
            Message = "Create Connection failed! [{LastState}][{ClientUrl}]")]
        public static partial void CreateConnectionFailedLastStateClientUrl(
            this ILogger logger,
            ReverseConnectState lastState,
            [NetworkAddress] Uri clientUrl);

        /// <summary>
        /// There is no placeholder for the Exception parameter because the generator attaches it to
        /// the entry as its exception.
        /// </summary>
        [LoggerMessage(
            EventId = 334,
            Level = LogLevel.Error,
            Message = "OnReverseConnect unexpected error")]
        public static partial void OnReverseConnectUnexpectedError(
            this ILogger logger,
            Exception ex);

        /// <summary>
        /// A client refusing the connection is logged as a Warning, while the connection error that
        /// follows is logged as an Error.
        /// </summary>
        [LoggerMessage(
            EventId = 335,
            Level = LogLevel.Warning,
            Message = "Client Rejected Connection! [{LastState}][{EndpointUrl}]")]
        public static partial void ClientRejectedConnectionLastStateEndpointUrl(
            this ILogger logger,
            ReverseConnectState lastState,
            [NetworkAddress] Uri endpointUrl);

        [LoggerMessage(
            EventId = 336,
            Level = LogLevel.Error,
            Message = "Connection Error! [{LastState}][{EndpointUrl}]")]
        public static partial void ConnectionErrorLastStateEndpointUrl(
            this ILogger logger,
            ReverseConnectState lastState,
            [NetworkAddress] Uri endpointUrl);

        /// <summary>
        /// Logs the state change together with the endpoint it belongs to.
        /// </summary>
        [LoggerMessage(
            EventId = 337,
            Level = LogLevel.Information,
            Message = "New Connection State! [{LastState}][{EndpointUrl}]")]
        public static partial void NewConnectionStateLastStateEndpointUrl(
            this ILogger logger,
            ReverseConnectState lastState,
            [NetworkAddress] Uri endpointUrl);

        /// <summary>
        /// ChannelStatus is written using the string form of the ServiceResult.
        /// </summary>
        [LoggerMessage(
            EventId = 338,
            Level = LogLevel.Warning,
            Message = "Status changed for unknown reverse connection: [{ChannelStatus}][{EndpointUrl}]")]
        public static partial void WarningStatusChangedForUnknownReverseConnection(
            this ILogger logger,
            ServiceResult channelStatus,
            [NetworkAddress] Uri endpointUrl);

        /// <summary>
        /// Takes only the repeated address. The message names the configuration section it came
        /// from.
        /// </summary>
        [LoggerMessage(
            EventId = 339,
            Level = LogLevel.Warning,
            Message = "ServerConfiguration.ReverseConnect contains duplicate EndpointUrl: {Uri}.")]
        public static partial void WarningServerConfigurationReverseConnectContains(
            this ILogger logger,
            [NetworkAddress] Uri uri);

        /// <summary>
        /// Has the same text as event 330 but a separate id and a placeholder named Uri, so the two
        /// stay apart by event id and property name.
        /// </summary>
        [LoggerMessage(
            EventId = 340,
            Level = LogLevel.Information,
            Message = "Reverse Connection added for EndpointUrl: {Uri}.")]
        public static partial void ReverseConnectionAddedForEndpointUrlUri(
            this ILogger logger,
            [NetworkAddress] Uri uri);
    }
}
