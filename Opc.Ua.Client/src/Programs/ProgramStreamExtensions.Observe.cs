/*
 * Streams a Program's events as typed records. ObserveAsync subscribes through the streaming
 * subscription and handles each notification in turn: it checks the dropped count, uses
 * IsQueueOverflow to look for a server overflow event, validates the fields against the base type,
 * and then decodes them through the registry. A failed check or decode ends the stream with a
 * ServiceResultException.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Client.Subscriptions;
using Opc.Ua.Client.Subscriptions.Streaming;

namespace Opc.Ua.Client.Programs
{
    /// <summary>
    /// The event stream the typed Program streams read.
    /// </summary>
    public static partial class ProgramStreamExtensions
    {
        /// <summary>
        /// Streams the events of a notifier that pass the filter, checked for their required
        /// fields and decoded into records. Queue overflows, local notification loss and
        /// records of another type than expected end the stream with an error.
        /// </summary>
        private static async IAsyncEnumerable<T> ObserveAsync<T>(
            NodeId objectId,
            IStreamingSubscription streaming,
            NodeId notifierId,
            EventFilter filter,
            EventRecordDecoderRegistry registry,
            NodeId baseType,
            bool allowUnregisteredFallback,
            MonitoredItemOptions? options,
            Func<CancellationToken, ValueTask>? onReady,
            [EnumeratorCancellation] CancellationToken ct)
            where T : EventRecord
        {
            // Read before subscribing so that each notification is checked against this baseline,
            // counting only losses after the stream started.
            long dropped = GetDroppedCount(streaming);
            await foreach (EventNotification notification in streaming
                .SubscribeEventsAsync(notifierId, filter, options, onReady, ct)
                .ConfigureAwait(false))
            {
                CheckDroppedCount(streaming, dropped);
                ArrayOf<Variant> fields = notification.Fields;
                if (IsQueueOverflow(filter, fields))
                {
                    throw new ServiceResultException(
                        StatusCodes.BadDataLost,
                        "The server's event queue overflowed while observing the Program.");
                }
                ValidateFields(filter, fields, baseType);
                // The registry picks the record type from the fields, but the result must also be
                // a T. If it is not, the base type is tried only when fallback is allowed;
                // otherwise the event is treated as undecodable.
                if (registry.TryDecode(filter, fields, out EventRecord? record) && record is T typed)
                {
                    yield return typed;
                }
                else if (allowUnregisteredFallback &&
                    registry.TryDecode(baseType, filter, fields, out EventRecord? fallback) &&
                    fallback is T baseRecord)
                {
                    yield return baseRecord;
                }
                else
                {
                    throw ServiceResultException.Create(
                        StatusCodes.BadDecodingError,
                        "An event of Program {0} could not be decoded as {1}.",
                        objectId,
                        typeof(T).Name);
                }
            }
        }

        /// <summary>
        /// Whether the event is an EventQueueOverflowEvent, by its EventType field when selected.
        /// </summary>
        private static bool IsQueueOverflow(EventFilter filter, ArrayOf<Variant> fields)
        {
            // Bounded by both counts so that a shorter fields array is never indexed past its end.
            for (int ii = 0; ii < filter.SelectClauses.Count && ii < fields.Count; ii++)
            {
                ArrayOf<QualifiedName> path = filter.SelectClauses[ii].BrowsePath;
                // Only the first select clause with the single-element path EventType decides; if
                // no clause selects it, overflow cannot be detected and false is returned.
                if (path.Count == 1 && path[0] == QualifiedName.From("EventType"))
                {
                    // A field that holds no NodeId counts as no overflow.
                    return fields[ii].TryGetValue(out NodeId eventType) &&
                        eventType == ObjectTypeIds.EventQueueOverflowEventType;
                }
            }
            return false;
        }
    }
}
