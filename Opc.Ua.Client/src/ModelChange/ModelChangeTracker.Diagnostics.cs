/*
 * Declares logging extension methods for the model change tracker. The LoggerMessage source
 * generator supplies each partial method's body, so a caller writes logger.Method(ex) and gets a
 * fixed event ID, level and message.
 */
using System;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Client.ModelChange;

/// <summary>
/// LoggerMessage methods for <see cref="ModelChangeTracker"/>.
/// </summary>
internal static partial class ModelChangeTrackerLog
{
    /// <summary>
    /// The exception argument is attached to the log entry as its exception rather than formatted
    /// into the message text.
    /// </summary>
    [LoggerMessage(EventId = 170, Level = LogLevel.Error,
        Message = "ModelChangeTracker pump failed")]
    public static partial void ModelChangeTrackerPumpFailed(
        this ILogger logger,
        Exception exception);

    [LoggerMessage(EventId = 171, Level = LogLevel.Warning,
        Message = "ModelChangeTracker failed to invalidate cache")]
    public static partial void ModelChangeTrackerFailedInvalidateCache(
        this ILogger logger,
        Exception exception);

    [LoggerMessage(EventId = 172, Level = LogLevel.Error,
        Message = "ModelChangeTracker subscriber threw")]
    public static partial void ModelChangeTrackerSubscriberThrew(
        this ILogger logger,
        Exception exception);

    [LoggerMessage(EventId = 173, Level = LogLevel.Warning,
        Message = "ModelChangeTracker failed to refresh the namespace table")]
    public static partial void ModelChangeTrackerFailedRefreshNamespaceTables(
        this ILogger logger,
        Exception exception);

    /// <summary>
    /// The {FieldCount} placeholder is filled from the fieldCount parameter, matched by name, and
    /// kept as a structured property of the entry.
    /// </summary>
    [LoggerMessage(EventId = 174, Level = LogLevel.Warning,
        Message = "ModelChangeTracker received an incomplete event with {FieldCount} fields")]
    public static partial void ModelChangeTrackerInvalidNotification(
        this ILogger logger,
        int fieldCount);
}
