using System.Runtime.CompilerServices;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Client.WebApi
{
    internal static partial class WebApiTransportChannelLog
    {
        [LoggerMessage(EventId = 480, Level = LogLevel.Debug, Message = "{ChannelType}: Bypassing IOpcUaHttpClientFactory because an OPC UA CertificateValidator or client certificate is configured; using a direct HttpClient so OPC UA TLS validation and mTLS are applied.")]
        public static partial void ChannelTypeBypassingIOpcUaHttpClientFactoryOPCUACertificateValidator(this ILogger logger, string channelType);

        [LoggerMessage(EventId = 481, Level = LogLevel.Debug, Message = "{ChannelType}: Web API request failed.")]
        public static partial void WebApiRequestFailed(this ILogger logger, System.Exception exception, string channelType);

        [LoggerMessage(EventId = 482, Level = LogLevel.Debug, Message = "{ChannelType}: Web API request timed out (OperationTimeout {OperationTimeout} ms).")]
        public static partial void WebApiRequestTimedOut(this ILogger logger, System.Exception exception, string channelType, int operationTimeout);
    }
}
