/*
 * Declares one generated ILogger extension that reports an endpoint whose transport profile is
 * unsupported. The URI is passed inside a RedactionWrapper rather than raw.
 */
using System;
using Microsoft.Extensions.Logging;
using Opc.Ua.Redaction;

namespace Opc.Ua.Bindings
{
    /// <summary>
    /// Log messages of the TCP service host.
    /// </summary>
    internal static partial class TcpServiceHostLog
    {
        [LoggerMessage(EventId = 420, Level = LogLevel.Error,
            Message = "Failed to create endpoint {Uri} because the transport profile is unsupported.")]
        public static partial void UnsupportedTransportProfile(this ILogger logger, RedactionWrapper<UriBuilder> uri);
    }
}
