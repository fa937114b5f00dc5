/*
 * Gives typed async event streams for the OPC UA Part 10 Program state machine behind a
 * ProgramStateMachineTypeClient, for both transition events and audit transition events. Each
 * observe method checks its inputs, builds a decoder registry scoped to the call, builds the
 * record's event filter from that registry, narrows the filter to events from the proxy's object
 * plus queue overflow events, and passes everything to ObserveAsync. WaitForProgramTransitionAsync
 * reads the transition stream until a target state appears. Private helpers check the selected
 * field values and detect local notification loss on a shared StreamingSubscription.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Client.Subscriptions;
using Opc.Ua.Client.Subscriptions.MonitoredItems;
using Opc.Ua.Client.Subscriptions.Streaming;
using Opc.Ua.Programs;

namespace Opc.Ua.Client.Programs
{
    /// <summary>
    /// OPC UA Part 10 Program typed streams.
    /// </summary>
    public static partial class ProgramStreamExtensions
    {
        /// <summary>
        /// Observes Program Transition events.
        /// </summary>
        public static IAsyncEnumerable<ProgramTransitionEventTypeRecord>
            ObserveProgramTransitionsAsync(this ProgramStateMachineTypeClient proxy,
                IStreamingSubscription streaming,
                NodeId notifierId,
                EventRecordDecoderRegistry? registry = null,
                MonitoredItemOptions? options = null,
                Func<CancellationToken, ValueTask>? onReady = null,
                CancellationToken ct = default)
        {
            // The method is not an iterator, so bad arguments throw when it is called rather than
            // when the stream is first enumerated.
            ValidateInputs(proxy, streaming, notifierId);
            EventRecordDecoderRegistry effectiveRegistry = CreateRegistry(
                proxy,
                registry);
            // The filter is built from the scoped registry, so its select clauses match the
            // decoders registered in CreateRegistry.
            EventFilter filter
                = ProgramTransitionEventTypeRecord.EventFilters.Build(effectiveRegistry);
            AddSourceFilter(filter, proxy.ObjectId);
            // A decoder fallback for unregistered types is allowed only when the caller passed no
            // registry of its own.
            return ObserveAsync<ProgramTransitionEventTypeRecord>(
                proxy.ObjectId,
                streaming,
                notifierId,
                filter,
                effectiveRegistry,
                ObjectTypeIds.ProgramTransitionEventType,
                allowUnregisteredFallback: registry == null,
                options,
                onReady,
                ct);
        }

        /// <summary>
        /// Observes audit events raised for Program Transitions.
        /// </summary>
        public static IAsyncEnumerable<AuditProgramTransitionEventTypeRecord>
            ObserveProgramAuditsAsync(this ProgramStateMachineTypeClient proxy,
                IStreamingSubscription streaming,
                NodeId notifierId,
                EventRecordDecoderRegistry? registry = null,
                MonitoredItemOptions? options = null,
                Func<CancellationToken, ValueTask>? onReady = null,
                CancellationToken ct = default)
        {
            // Same sequence as the transition stream, but it uses the audit record's filter and
            // the AuditProgramTransitionEventType type id.
            ValidateInputs(proxy, streaming, notifierId);
            EventRecordDecoderRegistry effectiveRegistry = CreateRegistry(
                proxy,
                registry);
            EventFilter filter
                = AuditProgramTransitionEventTypeRecord.EventFilters.Build(
                    effectiveRegistry);
            AddSourceFilter(filter, proxy.ObjectId);
            return ObserveAsync<AuditProgramTransitionEventTypeRecord>(
                proxy.ObjectId,
                streaming,
                notifierId,
                filter,
                effectiveRegistry,
                ObjectTypeIds.AuditProgramTransitionEventType,
                allowUnregisteredFallback: registry == null,
                options,
                onReady,
                ct);
        }

        /// <summary>
        /// Waits until the given current state is observed.
        /// </summary>
        public static async ValueTask<ProgramTransitionEventTypeRecord>
            WaitForProgramTransitionAsync(this ProgramStateMachineTypeClient proxy,
                IStreamingSubscription streaming,
                NodeId notifierId,
                ProgramState targetState,
                Func<CancellationToken, ValueTask>? onReady = null,
                MonitoredItemOptions? options = null,
                CancellationToken ct = default)
        {
            // The target is turned into a state NodeId once, then compared against each event's
            // ToStateId.
            var targetStateId = ProgramStateMachineModel.GetStateId(targetState);
            // No registry is passed here, so the default scoped registry and the unregistered
            // fallback apply. Returning from inside the loop disposes the enumerator, which ends
            // the observation after the first match.
            await foreach (ProgramTransitionEventTypeRecord record
                in proxy.ObserveProgramTransitionsAsync(
                    streaming,
                    notifierId,
                    onReady: onReady ?? ReadyAsync,
                    options: options,
                    ct: ct).ConfigureAwait(false))
            {
                // A ToStateId that is not a NodeId cannot be compared with the target, so the wait
                // fails instead of silently skipping every event.
                if (!record.ToStateId.TryGetValue(out NodeId observedNodeId))
                {
                    throw new ServiceResultException(
                        StatusCodes.BadNotSupported,
                        "This Program uses non-NodeId state identifiers; consume its event stream directly.");
                }

                // Only the destination state is checked. For example, waiting for Running returns
                // the first event whose ToStateId equals Running's state id, whatever the
                // FromState was.
                if (observedNodeId == targetStateId)
                {
                    return record;
                }
            }

            // This is reached only if the stream completes normally without a match. Cancellation
            // surfaces from the enumeration itself.
            throw new ServiceResultException(
                StatusCodes.BadNoData,
                "The Program event stream ended before the requested transition.");
        }

        /// <summary>
        /// Default readiness callback that only honors cancellation.
        /// </summary>
        private static ValueTask ReadyAsync(CancellationToken ct)
        {
            // Throws if cancellation was already requested. Otherwise it returns an already
            // completed ValueTask.
            ct.ThrowIfCancellationRequested();
            return default;
        }

        /// <summary>
        /// Returns a child scope of the caller's registry, or a new registry when none was given,
        /// and registers the two Program event decoders on it with TryRegister.
        /// </summary>
        private static EventRecordDecoderRegistry CreateRegistry(
            ProgramStateMachineTypeClient proxy,
            EventRecordDecoderRegistry? registry)
        {
            EventRecordDecoderRegistry effectiveRegistry
                = registry?.CreateChildScope() ?? new EventRecordDecoderRegistry();
            effectiveRegistry.TryRegister(
                ObjectTypeIds.ProgramTransitionEventType,
                ProgramTransitionEventTypeRecord.Decoder.StandardFields,
                ProgramTransitionEventTypeRecord.Decoder.Decode);
            effectiveRegistry.TryRegister(
                ObjectTypeIds.AuditProgramTransitionEventType,
                AuditProgramTransitionEventTypeRecord.Decoder.StandardFields,
                AuditProgramTransitionEventTypeRecord.Decoder.Decode);
            // The SDK Programs decoders are added only when no caller registry was supplied and
            // the session's namespace table contains that namespace URI. GetIndex returns a
            // negative value when the URI is absent.
            if (registry == null
                && proxy.Session.MessageContext.NamespaceUris.GetIndex(
                    "http://opcfoundation.org/UA/SDK/Programs/") >= 0)
            {
                OpcUaProgramsEventRecordDecoders.RegisterOpcUaProgramsDecoders(
                    effectiveRegistry,
                    proxy.Session.MessageContext.NamespaceUris);
            }
            return effectiveRegistry;
        }

        /// <summary>
        /// Assumes the built filter already holds at least one where-clause element, because
        /// element 0 is taken as the existing predicate. Four elements are appended in order:
        /// SourceNode equality, the And, the overflow OfType, and the final Or.
        /// </summary>
        private static void AddSourceFilter(EventFilter filter, NodeId sourceId)
        {
            // Combine the existing first clause with a SourceNode predicate
            // and additionally accept event queue overflow events.
            ContentFilterElement active = filter.WhereClause.Elements[0];
            // SourceNode is addressed as a BaseEventType field, so it resolves for any event
            // subtype.
            var sourceAttribute = new SimpleAttributeOperand
            {
                TypeDefinitionId = ObjectTypeIds.BaseEventType,
                BrowsePath = ArrayOf.Create(QualifiedName.From("SourceNode")),
                AttributeId = Attributes.Value
            };
            ContentFilterElement source = filter.WhereClause.Push(
                FilterOperator.Equals,
                [Variant.FromStructure(sourceAttribute), Variant.From(sourceId)]);
            ContentFilterElement andSource = filter.WhereClause.Push(
                FilterOperator.And,
                [Variant.FromStructure(active), Variant.FromStructure(source)]);
            ContentFilterElement overflow = filter.WhereClause.Push(
                FilterOperator.OfType,
                [Variant.From(ObjectTypeIds.EventQueueOverflowEventType)]);
            filter.WhereClause.Push(
                FilterOperator.Or,
                [Variant.FromStructure(andSource), Variant.FromStructure(overflow)]);
        }

        /// <summary>
        /// Throws BadDecodingError unless all five base event fields decode to the expected types
        /// and the EventId is a non-null ByteString. The subtype-specific checks then run on top of
        /// that.
        /// </summary>
        private static void ValidateFields(
            EventFilter filter,
            ArrayOf<Variant> fields,
            NodeId baseType)
        {
            bool valid = GetField(filter, fields, "EventId").TryGetValue(
                    out ByteString eventId) &&
                !eventId.IsNull &&
                GetField(filter, fields, "Time").TryGetValue(out DateTimeUtc _) &&
                GetField(filter, fields, "ReceiveTime").TryGetValue(
                    out DateTimeUtc _) &&
                GetField(filter, fields, "Message").TryGetValue(
                    out LocalizedText _) &&
                GetField(filter, fields, "Severity").TryGetValue(out ushort _);

            // Transition events must carry FromState, ToState and Transition as text, each with a
            // usable Id child. Any other base type is checked against the audit field set.
            if (baseType == ObjectTypeIds.ProgramTransitionEventType)
            {
                valid = valid &&
                    GetField(filter, fields, "FromState").TryGetValue(
                        out LocalizedText _) &&
                    GetField(filter, fields, "ToState").TryGetValue(
                        out LocalizedText _) &&
                    GetField(filter, fields, "Transition").TryGetValue(
                        out LocalizedText _) &&
                    IsIdentifier(GetField(filter, fields, "FromState", "Id")) &&
                    IsIdentifier(GetField(filter, fields, "ToState", "Id")) &&
                    IsIdentifier(GetField(filter, fields, "Transition", "Id"));
            }
            else
            {
                valid = valid &&
                    GetField(filter, fields, "TransitionNumber").TryGetValue(
                        out uint _) &&
                    GetField(filter, fields, "ActionTimeStamp").TryGetValue(
                        out DateTimeUtc _) &&
                    GetField(filter, fields, "Status").TryGetValue(out bool _) &&
                    IsIdentifier(GetField(filter, fields, "OldStateId")) &&
                    IsIdentifier(GetField(filter, fields, "NewStateId"));
            }

            // A field that is missing from the select clauses has already thrown inside GetField,
            // so only wrong types or values reach this point.
            if (!valid)
            {
                throw new ServiceResultException(
                    StatusCodes.BadDecodingError,
                    "A required Program event field is invalid.");
            }
        }

        /// <summary>
        /// A null variant fails. A variant holding a bad StatusCode also fails, since servers may
        /// put a StatusCode in an event field they could not supply. Any other value passes.
        /// </summary>
        private static bool IsIdentifier(Variant value)
        {
            return !value.IsNull &&
                (!value.TryGetValue(out StatusCode status) || !StatusCode.IsBad(status));
        }

        /// <summary>
        /// Finds the select clause whose browse path is exactly the name, or the name followed by
        /// the child, and returns the value at the same index. The values must therefore be in
        /// select-clause order. For example, with child "Id", the path [ToState] is skipped because
        /// its length is 1, while [ToState, Id] matches. The first match wins, and TypeDefinitionId
        /// is not compared.
        /// </summary>
        private static Variant GetField(
            EventFilter filter,
            ArrayOf<Variant> values,
            string name,
            string? child = null)
        {
            for (int ii = 0; ii < filter.SelectClauses.Count; ii++)
            {
                ArrayOf<QualifiedName> path = filter.SelectClauses[ii].BrowsePath;
                int expected = child == null ? 1 : 2;
                if (path.Count == expected &&
                    path[0] == QualifiedName.From(name) &&
                    (child == null || path[1] == QualifiedName.From(child)))
                {
                    return values[ii];
                }
            }

            throw new ServiceResultException(
                StatusCodes.BadDecodingError,
                $"Required event field {name} is not selected.");
        }

        /// <summary>
        /// Only the concrete StreamingSubscription exposes a drop counter. Other implementations
        /// report 0, so loss is never detected for them.
        /// </summary>
        private static long GetDroppedCount(IStreamingSubscription streaming)
        {
            return streaming is StreamingSubscription concrete
                ? concrete.DroppedNotificationCount
                : 0L;
        }

        /// <summary>
        /// The initial value must be a baseline taken earlier with GetDroppedCount. Any change
        /// since then, up or down, throws BadDataLost.
        /// </summary>
        private static void CheckDroppedCount(
            IStreamingSubscription streaming,
            long initial)
        {
            if (GetDroppedCount(streaming) != initial)
            {
                throw new ServiceResultException(
                    StatusCodes.BadDataLost,
                    "The shared streaming subscription reported local notification loss.");
            }
        }

        private static void ValidateInputs(
            ProgramStateMachineTypeClient proxy,
            IStreamingSubscription streaming,
            NodeId notifierId)
        {
            if (proxy == null)
            {
                throw new ArgumentNullException(nameof(proxy));
            }
            if (streaming == null)
            {
                throw new ArgumentNullException(nameof(streaming));
            }
            // Both NodeIds are checked because notifierId is what gets monitored, and
            // proxy.ObjectId becomes the SourceNode filter operand.
            if (notifierId.IsNull || proxy.ObjectId.IsNull)
            {
                throw new ArgumentException(
                    "Both the notifier and invocation must have non-null NodeIds.");
            }
        }
    }
}
