using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Opc.Ua.Client.Subscriptions;
using Opc.Ua.Client.Subscriptions.Streaming;

namespace Opc.Ua.Client.ModelChange
{
    /// <summary>
    /// What a model change did, as the verb mask of a model change event names it.
    /// </summary>
    [Flags]
    public enum ModelChangeVerb : byte
    {
        /// <summary>Nothing named.</summary>
        None = 0,

        /// <summary>A node was added.</summary>
        NodeAdded = 1,

        /// <summary>A node was deleted.</summary>
        NodeDeleted = 2,

        /// <summary>A reference was added.</summary>
        ReferenceAdded = 4,

        /// <summary>A reference was deleted.</summary>
        ReferenceDeleted = 8,

        /// <summary>The data type of a variable changed.</summary>
        DataTypeChanged = 16
    }

    /// <summary>
    /// Follows the model change events of a server: it clears the session's node cache, reads
    /// the namespace table again when namespaces may have changed, and tells its handlers.
    /// </summary>
    public sealed class ModelChangeTracker : IAsyncDisposable
    {
        private readonly Session m_session;
        private readonly IStreamingSubscription m_streaming;
        private readonly ILogger m_logger;
        private readonly Channel<EventNotification> m_events = Channel.CreateUnbounded<EventNotification>();
        private readonly CancellationTokenSource m_cts = new();
        private Task? m_listener;
        private Task? m_pump;

        /// <summary>
        /// Creates a tracker of a session's server over a streaming subscription.
        /// </summary>
        public ModelChangeTracker(Session session, IStreamingSubscription streaming)
        {
            m_session = session ?? throw new ArgumentNullException(nameof(session));
            m_streaming = streaming ?? throw new ArgumentNullException(nameof(streaming));
            m_logger = session.Telemetry.CreateLogger<ModelChangeTracker>();
        }

        /// <summary>
        /// Raised after the cache was cleared for model changes.
        /// </summary>
        public event EventHandler<ModelChangedEventArgs>? ModelChanged;

        /// <summary>
        /// Starts following the model change events of the Server object; returns once the
        /// monitored item exists on the server.
        /// </summary>
        public async ValueTask StartAsync(CancellationToken ct = default)
        {
            var ready = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
            var filter = new EventFilter
            {
                SelectClauses =
                [
                    Select(ObjectTypeIds.BaseEventType, BrowseNames.EventType),
                    Select(ObjectTypeIds.GeneralModelChangeEventType, "Changes")
                ],
                WhereClause = new ContentFilter()
            };
            filter.WhereClause.Push(FilterOperator.OfType, [Variant.From(ObjectTypeIds.BaseModelChangeEventType)]);
            m_listener = Task.Run(async () =>
            {
                try
                {
                    await foreach (EventNotification notification in m_streaming.SubscribeEventsAsync(
                        ObjectIds.Server,
                        filter,
                        null,
                        token =>
                        {
                            ready.TrySetResult();
                            return ValueTask.CompletedTask;
                        },
                        m_cts.Token).ConfigureAwait(false))
                    {
                        await m_events.Writer.WriteAsync(notification, m_cts.Token).ConfigureAwait(false);
                    }
                }
                catch (OperationCanceledException) when (m_cts.IsCancellationRequested)
                {
                }
                catch (Exception e)
                {
                    ready.TrySetException(e);
                    m_logger.ModelChangeTrackerPumpFailed(e);
                }
                finally
                {
                    m_events.Writer.TryComplete();
                }
            });
            m_pump = Task.Run(PumpAsync);
            await ready.Task.WaitAsync(ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Stops following the events.
        /// </summary>
        public async ValueTask DisposeAsync()
        {
            m_cts.Cancel();
            foreach (Task? task in new[] { m_listener, m_pump })
            {
                if (task != null)
                {
                    await task.ConfigureAwait(false);
                }
            }
            m_cts.Dispose();
        }

        /// <summary>
        /// Handles the events one after the other.
        /// </summary>
        private async Task PumpAsync()
        {
            try
            {
                await foreach (EventNotification notification in m_events.Reader.ReadAllAsync(m_cts.Token).ConfigureAwait(false))
                {
                    await HandleAsync(notification.Fields).ConfigureAwait(false);
                }
            }
            catch (OperationCanceledException) when (m_cts.IsCancellationRequested)
            {
            }
            catch (Exception e)
            {
                m_logger.ModelChangeTrackerPumpFailed(e);
            }
        }

        /// <summary>
        /// Decodes one event, clears the cache, refreshes the namespaces and tells the handlers.
        /// </summary>
        private async ValueTask HandleAsync(ArrayOf<Variant> fields)
        {
            if (fields.Count < 2)
            {
                m_logger.ModelChangeTrackerInvalidNotification(fields.Count);
                return;
            }
            List<ModelChange>? changes = DecodeChanges(fields[1]);
            // A base model change event names no nodes, so everything cached may be stale.
            bool fullInvalidation = changes == null;
            changes ??= [];
            try
            {
                m_session.NodeCache.Clear();
            }
            catch (Exception e)
            {
                m_logger.ModelChangeTrackerFailedInvalidateCache(e);
            }
            bool namespacesRefreshed = false;
            if (fullInvalidation || changes.Exists(change => change.AffectedNode == OpcUaClientNodeIds.Server_NamespaceArray))
            {
                try
                {
                    await m_session.FetchNamespaceTablesAsync(m_cts.Token).ConfigureAwait(false);
                    namespacesRefreshed = true;
                }
                catch (Exception e) when (e is not OperationCanceledException)
                {
                    m_logger.ModelChangeTrackerFailedRefreshNamespaceTables(e);
                }
            }
            try
            {
                ModelChanged?.Invoke(this, new ModelChangedEventArgs(changes, fullInvalidation, namespacesRefreshed));
            }
            catch (Exception e)
            {
                m_logger.ModelChangeTrackerSubscriberThrew(e);
            }
        }

        /// <summary>
        /// Decodes the Changes field (ModelChangeStructureDataType: Affected, AffectedType,
        /// Verb); null when the event has no such field.
        /// </summary>
        private List<ModelChange>? DecodeChanges(Variant value)
        {
            if (!value.TryGetValue(out ArrayOf<ExtensionObject> structures) || structures.IsNull)
            {
                return null;
            }
            var changes = new List<ModelChange>(structures.Count);
            foreach (ExtensionObject structure in structures)
            {
                if (structure.Body is not ByteString body)
                {
                    continue;
                }
                using var stream = new MemoryStream(body.ToArray() ?? []);
                using var decoder = new BinaryDecoder(stream, m_session.MessageContext, true);
                NodeId affected = decoder.ReadNodeId("Affected");
                NodeId affectedType = decoder.ReadNodeId("AffectedType");
                var verb = (ModelChangeVerb)decoder.ReadByte("Verb");
                changes.Add(new ModelChange(verb, affected, affectedType));
            }
            return changes;
        }

        private static SimpleAttributeOperand Select(NodeId typeDefinitionId, string browseName)
        {
            return new SimpleAttributeOperand
            {
                TypeDefinitionId = typeDefinitionId,
                BrowsePath = [QualifiedName.From(browseName)],
                AttributeId = Attributes.Value
            };
        }
    }
}
