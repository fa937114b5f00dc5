/*
 * Logging extension methods on ILogger for subscription value recovery, with bodies generated by
 * the LoggerMessage source generator from each attribute's event id, level and template.
 */
using System;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Client.Subscriptions;

internal static partial class SubscriptionValueRefreshLog
{
    /// <summary>
    /// The message says current values are read next, so it implies a fallback after the ResendData
    /// rejection.
    /// </summary>
    [LoggerMessage(
        EventId = 610,
        Level = LogLevel.Information,
        Message = "ResendData failed for subscription {SubscriptionId} with {Status}. Reading current values.")]
    public static partial void SubscriptionRecoveryResendRejected(
        this ILogger logger,
        uint subscriptionId,
        StatusCode status);

    /// <summary>
    /// The exception parameter is not a template placeholder, so it is logged as the entry's
    /// exception.
    /// </summary>
    [LoggerMessage(
        EventId = 611,
        Level = LogLevel.Warning,
        Message = "Could not refresh recovery values for subscription {SubscriptionId}.")]
    public static partial void SubscriptionRecoveryReadFailed(
        this ILogger logger,
        Exception exception,
        uint subscriptionId);

    /// <summary>
    /// Logged once per rejected item, keyed by subscription and item id.
    /// </summary>
    [LoggerMessage(
        EventId = 612,
        Level = LogLevel.Information,
        Message = "Recovery Read for subscription {SubscriptionId} item {MonitoredItemId} returned {Status}.")]
    public static partial void SubscriptionRecoveryReadRejected(
        this ILogger logger,
        uint subscriptionId,
        uint monitoredItemId,
        StatusCode status);

    /// <summary>
    /// Carries the snapshot handler's exception at warning level.
    /// </summary>
    [LoggerMessage(
        EventId = 613,
        Level = LogLevel.Warning,
        Message = "The recovery snapshot handler failed for subscription {SubscriptionId}.")]
    public static partial void SubscriptionRecoverySnapshotHandlerFailed(
        this ILogger logger,
        Exception exception,
        uint subscriptionId);
}
