namespace Opc.Ua.Client;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using Microsoft.Extensions.Logging;

internal static partial class BrowserLog
{
    /// <summary>
    /// ManagedBrowse: in pass {Pass}, {Count} error(s) occured with a status code {StatusCode}.
    /// </summary>
    [LoggerMessage(EventId = 1, Level = LogLevel.Debug, Message = "ManagedBrowse: in pass {Pass}, {Count} error(s) occured with a status code {StatusCode}.")]
    public static partial void ManagedBrowsePassPassCountErrorS(this ILogger logger, int pass, int count, string statusCode);

    /// <summary>
    /// ManagedBrowse completed with no errors.
    /// </summary>
    [LoggerMessage(EventId = 2, Level = LogLevel.Trace, Message = "ManagedBrowse completed with no errors.")]
    public static partial void ManagedBrowseCompletedNoErrors(this ILogger logger);

    /// <summary>
    /// Server returned no references but a continuation point {Rounds} times in a row. Releasing the continuation point to prevent denial of service.
    /// </summary>
    [LoggerMessage(EventId = 3, Level = LogLevel.Warning, Message = "Browser: Server returned no references but a continuation point {Rounds} times in a row. Releasing the continuation point to prevent denial of service.")]
    public static partial void BrowserServerReturnedEmptyReferencesBut(this ILogger logger, int rounds);

    /// <summary>
    /// Failed to release continuation points.
    /// </summary>
    [LoggerMessage(EventId = 4, Level = LogLevel.Error, Message = "Browser: Failed to release continuation points.")]
    public static partial void BrowserFailedReleaseContinuationPoints(this ILogger logger, Exception exception);

    /// <summary>
    /// Stopped following a continuation point with {StatusCode}: {Reason}
    /// </summary>
    [LoggerMessage(EventId = 5, Level = LogLevel.Warning, Message = "Browser: Stopped following a continuation point with {StatusCode}: {Reason}")]
    public static partial void BrowserStoppedFollowingContinuationPoint(this ILogger logger, StatusCode statusCode, string reason);
}
