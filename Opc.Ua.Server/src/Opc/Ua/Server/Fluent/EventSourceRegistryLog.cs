/*
 * Declares typed logging calls as extension methods on ILogger. The Microsoft.Extensions.Logging
 * source generator writes their bodies because the class and the methods are partial. Each method
 * binds a fixed event id, level and message template. Template holes such as {Browse} and {NodeId}
 * are filled from the parameters of the same name, matched without regard to case. Callers write
 * logger.PublishX(args), and the generated code checks whether the level is enabled before
 * formatting, so a Debug call costs little when Debug is off. The ids run from 150 to 163, one per
 * method.
 */
using System;
using Microsoft.Extensions.Logging;
namespace Opc.Ua.Server.Fluent
{
    /// <summary>
    /// Compile-time <see cref="LoggerMessageAttribute"/> definitions for
    /// <see cref="EventSourceRegistry"/>.
    /// </summary>
    internal static partial class EventSourceRegistryLog
    {
        /// <summary>
        /// This is Debug level, so it only appears when the category logs at Debug or lower. Both
        /// values are passed through as structured properties named Browse and NodeId.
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
        /// It has the same Browse and NodeId shape as its neighbours, since these events differ
        /// only by id, level and text. Log queries can pick this case out by event id 151.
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
        /// The Exception parameter is not a template hole. The generator hands it to the logger as
        /// the entry's exception, so the stack trace travels beside the message.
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

        [LoggerMessage(
            EventId = 153,
            Level = LogLevel.Debug,
            Message = "Publish: activated source for '{Browse}' (id '{NodeId}').")]
        public static partial void PublishActivatedSourceForBrowseIdNodeId(
            this ILogger logger,
            QualifiedName browse,
            NodeId nodeId);

        /// <summary>
        /// {Timeout} renders the TimeSpan with its default formatting, for example 00:00:05 for
        /// five seconds, and stays available to log sinks as a structured property.
        /// </summary>
        [LoggerMessage(
            EventId = 154,
            Level = LogLevel.Warning,
            Message = "Publish: source for '{Browse}' (id '{NodeId}') did not honor cancellation within {Timeout}; further yielded events will be discarded.")]
        public static partial void PublishSourceForBrowseIdNodeIdDid(
            this ILogger logger,
            QualifiedName browse,
            NodeId nodeId,
            TimeSpan timeout);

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
        /// This is Error level with no exception argument, so the entry carries only the node
        /// identity.
        /// </summary>
        [LoggerMessage(
            EventId = 157,
            Level = LogLevel.Error,
            Message = "Publish: factory for '{Browse}' (id '{NodeId}') returned a null stream.")]
        public static partial void PublishFactoryForBrowseIdNodeIdReturned(
            this ILogger logger,
            QualifiedName browse,
            NodeId nodeId);

        [LoggerMessage(
            EventId = 158,
            Level = LogLevel.Error,
            Message = "Publish: factory invocation for '{Browse}' (id '{NodeId}') threw.")]
        public static partial void PublishFactoryInvocationForBrowseIdNodeId(
            this ILogger logger,
            Exception ex,
            QualifiedName browse,
            NodeId nodeId);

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
        /// Here the exception comes last. The generator finds the Exception-typed parameter by its
        /// type, not its position, so it still becomes the entry's exception rather than a template
        /// value.
        /// </summary>
        [LoggerMessage(
            EventId = 161,
            Level = LogLevel.Warning,
            Message = "Publish: failed to release '{Browse}' (id '{NodeId}').")]
        public static partial void PublishReleaseFailedForBrowseIdNodeId(
            this ILogger logger,
            QualifiedName browse,
            NodeId nodeId,
            Exception ex);

        [LoggerMessage(
            EventId = 162,
            Level = LogLevel.Error,
            Message = "Publish: error callback for '{Browse}' (id '{NodeId}') failed.")]
        public static partial void PublishErrorCallbackFailed(
            this ILogger logger,
            Exception exception,
            QualifiedName browse,
            NodeId nodeId);

        /// <summary>
        /// It takes only the exception and no node identity, so the message text is fixed and any
        /// detail sits in the exception.
        /// </summary>
        [LoggerMessage(
            EventId = 163,
            Level = LogLevel.Error,
            Message = "Publish: event-source registry shutdown failed.")]
        public static partial void PublishRegistryShutdownFailed(
            this ILogger logger,
            Exception exception);
    }
}
