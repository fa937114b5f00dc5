/*
 * Declares the event-source registry's publish-path log messages as extension methods on ILogger,
 * with event ids 150 to 163. Each partial method gets its body from the
 * Microsoft.Extensions.Logging source generator, driven by its LoggerMessage attribute's event id,
 * level and message template. Template placeholders such as {Browse} and {NodeId} bind to the
 * method parameters of the same name, ignoring case.
 */
using System;
using Microsoft.Extensions.Logging;
using Opc.Ua;

namespace Opc.Ua.Server.Fluent;

/// <summary>
/// Log messages for the event-source registry.
/// </summary>
internal static partial class EventSourceRegistryLog
{
    /// <summary>
    /// At Debug level the generated body checks whether the logger is enabled first, so no message
    /// is formatted when Debug output is off.
    /// </summary>
    [LoggerMessage(
        EventId = 150,
        Level = LogLevel.Debug,
        Message = "Publish: promoted EventNotifier of '{Browse}' (id '{NodeId}') to include SubscribeToEvents.")]
    public static partial void PublishPromotedEventNotifierOfBrowseIdNodeId(
        this ILogger logger,
        QualifiedName browse,
        NodeId nodeId);

    /// <summary>
    /// The parenthesized RegisterAsRootNotifier=true is literal text in the template, not a
    /// placeholder bound to a parameter.
    /// </summary>
    [LoggerMessage(
        EventId = 151,
        Level = LogLevel.Debug,
        Message = "Publish: registered '{Browse}' (id '{NodeId}') as a root notifier (RegisterAsRootNotifier=true).")]
    public static partial void PublishRegisteredBrowseIdNodeIdAsA(
        this ILogger logger,
        QualifiedName browse,
        NodeId nodeId);

    /// <summary>
    /// The Exception parameter appears in no placeholder, so the generator attaches it to the log
    /// entry as its exception instead of formatting it into the message.
    /// </summary>
    [LoggerMessage(
        EventId = 152,
        Level = LogLevel.Error,
        Message = "Publish: reconcile pass failed for '{Browse}' (id '{NodeId}').")]
    public static partial void PublishReconcilePassFailedForBrowseId(
        this ILogger logger,
        Exception ex,
        QualifiedName browse,
        NodeId nodeId);

    /// <summary>
    /// Debug companion to event 156; together they record both sides of a source's lifetime.
    /// </summary>
    [LoggerMessage(
        EventId = 153,
        Level = LogLevel.Debug,
        Message = "Publish: activated source for '{Browse}' (id '{NodeId}').")]
    public static partial void PublishActivatedSourceForBrowseIdNodeId(
        this ILogger logger,
        QualifiedName browse,
        NodeId nodeId);

    /// <summary>
    /// The TimeSpan fills {Timeout} through default formatting, so five seconds renders as
    /// 00:00:05.
    /// </summary>
    [LoggerMessage(
        EventId = 154,
        Level = LogLevel.Warning,
        Message = "Publish: source for '{Browse}' (id '{NodeId}') did not honor cancellation within {Timeout}; further yielded events will be discarded.")]
    public static partial void PublishSourceForBrowseIdNodeIdDid(
        this ILogger logger,
        QualifiedName browse,
        NodeId nodeId,
        System.TimeSpan timeout);

    /// <summary>
    /// Reports teardown during dispose, separately from ordinary deactivation under event 156.
    /// </summary>
    [LoggerMessage(
        EventId = 155,
        Level = LogLevel.Debug,
        Message = "Publish: tore down source for '{Browse}' (id '{NodeId}') on dispose.")]
    public static partial void PublishToreDownSourceForBrowseId(
        this ILogger logger,
        QualifiedName browse,
        NodeId nodeId);

    [LoggerMessage(
        EventId = 156,
        Level = LogLevel.Debug,
        Message = "Publish: deactivated source for '{Browse}' (id '{NodeId}').")]
    public static partial void PublishDeactivatedSourceForBrowseIdNodeId(
        this ILogger logger,
        QualifiedName browse,
        NodeId nodeId);

    /// <summary>
    /// Error level with no Exception parameter, since a null result throws nothing that could be
    /// attached.
    /// </summary>
    [LoggerMessage(
        EventId = 157,
        Level = LogLevel.Error,
        Message = "Publish: factory for '{Browse}' (id '{NodeId}') returned a null stream.")]
    public static partial void PublishFactoryForBrowseIdNodeIdReturned(
        this ILogger logger,
        QualifiedName browse,
        NodeId nodeId);

    /// <summary>
    /// Paired with event 157: this one covers a factory that throws, and 157 covers a factory that
    /// returns null.
    /// </summary>
    [LoggerMessage(
        EventId = 158,
        Level = LogLevel.Error,
        Message = "Publish: factory invocation for '{Browse}' (id '{NodeId}') threw.")]
    public static partial void PublishFactoryInvocationForBrowseIdNodeId(
        this ILogger logger,
        Exception ex,
        QualifiedName browse,
        NodeId nodeId);

    /// <summary>
    /// The template states that only the failing source stops, so the text depends on callers
    /// isolating sources.
    /// </summary>
    [LoggerMessage(
        EventId = 159,
        Level = LogLevel.Error,
        Message = "Publish: iterator for '{Browse}' (id '{NodeId}') threw — stopping that source only.")]
    public static partial void PublishIteratorForBrowseIdNodeIdThrew(
        this ILogger logger,
        Exception ex,
        QualifiedName browse,
        NodeId nodeId);

    [LoggerMessage(
        EventId = 160,
        Level = LogLevel.Error,
        Message = "Publish: ReportEvent for '{Browse}' (id '{NodeId}') threw — dropping this event and continuing iterator.")]
    public static partial void PublishReportEventForBrowseIdNodeIdThrew(
        this ILogger logger,
        Exception ex,
        QualifiedName browse,
        NodeId nodeId);

    /// <summary>
    /// The exception comes last here but is still attached to the entry, because the generator
    /// detects it by type rather than by position.
    /// </summary>
    [LoggerMessage(
        EventId = 161,
        Level = LogLevel.Warning,
        Message = "Publish: failed to release '{Browse}' (id '{NodeId}').")]
    public static partial void PublishReleaseFailedForBrowseIdNodeId(
        this ILogger logger,
        QualifiedName browse,
        NodeId nodeId,
        System.Exception ex);

    /// <summary>
    /// Same binding as the others: the exception is attached, while browse and nodeId fill the
    /// template.
    /// </summary>
    [LoggerMessage(
        EventId = 162,
        Level = LogLevel.Error,
        Message = "Publish: error callback for '{Browse}' (id '{NodeId}') failed.")]
    public static partial void PublishErrorCallbackFailed(this ILogger logger, System.Exception exception, QualifiedName browse, NodeId nodeId);

    /// <summary>
    /// Has no placeholders, so only the level, event id and attached exception tell these entries
    /// apart.
    /// </summary>
    [LoggerMessage(
        EventId = 163,
        Level = LogLevel.Error,
        Message = "Publish: event-source registry shutdown failed.")]
    public static partial void PublishRegistryShutdownFailed(this ILogger logger, System.Exception exception);
}
