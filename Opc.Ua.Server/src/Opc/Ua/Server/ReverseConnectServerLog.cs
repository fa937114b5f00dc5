/*
 * Defines structured log messages for reverse connections as extension methods on ILogger, with
 * event IDs 330 through 340. The Microsoft.Extensions.Logging source generator writes each partial
 * method body. That body binds each named placeholder in the message template to the parameter of
 * the same name and skips formatting when the level is disabled.
 */
namespace Opc.Ua.Server
{
    using System;
    using Microsoft.Extensions.Logging;

    static partial class ReverseConnectServerLog
    {
        /// <summary>
        /// Each method carries its own event ID, so log filters can select a single message even
        /// where two texts read the same.
        /// </summary>
        [LoggerMessage(EventId = 330, Level = LogLevel.Information,
            Message = "Reverse Connection added for EndpointUrl: {Url}.")]
        public static partial void ReverseConnectionAddedForEndpointUrlUrl(
            this ILogger logger, Uri url);

        [LoggerMessage(EventId = 331, Level = LogLevel.Information,
            Message = "Reverse Connection removed for EndpointUrl: {Url}.")]
        public static partial void ReverseConnectionRemovedForEndpointUrlUrl(
            this ILogger logger, Uri url);

        /// <summary>
        /// The ReverseConnectState argument is rendered through its default string form, which for
        /// an enum is its member name.
        /// </summary>
        [LoggerMessage(EventId = 332, Level = LogLevel.Information,
            Message = "Create Connection! [{LastState}][{ClientUrl}]")]
        public static partial void CreateConnectionLastStateClientUrl(
            this ILogger logger, ReverseConnectState lastState, Uri clientUrl);

        [LoggerMessage(EventId = 333, Level = LogLevel.Error,
            Message = "Create Connection failed! [{LastState}][{ClientUrl}]")]
        public static partial void CreateConnectionFailedLastStateClientUrl(
            this ILogger logger, ReverseConnectState lastState, Uri clientUrl);

        /// <summary>
        /// The message has no placeholder for the Exception parameter, so the generator attaches it
        /// as the entry's exception and keeps its stack trace out of the message text.
        /// </summary>
        [LoggerMessage(EventId = 334, Level = LogLevel.Error,
            Message = "OnReverseConnect unexpected error")]
        public static partial void OnReverseConnectUnexpectedError(
            this ILogger logger, Exception ex);

        [LoggerMessage(EventId = 335, Level = LogLevel.Warning,
            Message = "Client Rejected Connection! [{LastState}][{EndpointUrl}]")]
        public static partial void ClientRejectedConnectionLastStateEndpointUrl(
            this ILogger logger, ReverseConnectState lastState, Uri endpointUrl);

        [LoggerMessage(EventId = 336, Level = LogLevel.Error,
            Message = "Connection Error! [{LastState}][{EndpointUrl}]")]
        public static partial void ConnectionErrorLastStateEndpointUrl(
            this ILogger logger, ReverseConnectState lastState, Uri endpointUrl);

        [LoggerMessage(EventId = 337, Level = LogLevel.Information,
            Message = "New Connection State! [{LastState}][{EndpointUrl}]")]
        public static partial void NewConnectionStateLastStateEndpointUrl(
            this ILogger logger, ReverseConnectState lastState, Uri endpointUrl);

        /// <summary>
        /// The ServiceResult is written into the text through its string form, while structured
        /// sinks also receive it under the ChannelStatus property.
        /// </summary>
        [LoggerMessage(EventId = 338, Level = LogLevel.Warning,
            Message = "Status changed for unknown reverse connection: [{ChannelStatus}][{EndpointUrl}]")]
        public static partial void WarningStatusChangedForUnknownReverseConnection(
            this ILogger logger, ServiceResult channelStatus, Uri endpointUrl);

        [LoggerMessage(EventId = 339, Level = LogLevel.Warning,
            Message = "ServerConfiguration.ReverseConnect contains duplicate EndpointUrl: {Uri}.")]
        public static partial void WarningServerConfigurationReverseConnectContains(
            this ILogger logger, Uri uri);

        /// <summary>
        /// The text matches event 330, but these entries are logged under event ID 340 with the
        /// property name Uri rather than Url.
        /// </summary>
        [LoggerMessage(EventId = 340, Level = LogLevel.Information,
            Message = "Reverse Connection added for EndpointUrl: {Uri}.")]
        public static partial void ReverseConnectionAddedForEndpointUrlUri(
            this ILogger logger, Uri uri);
    }
}
