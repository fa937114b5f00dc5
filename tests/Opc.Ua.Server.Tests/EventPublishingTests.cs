/*
 * Runs two tests on a started StandardServer. The first starts a fluent event source with
 * StartPublishing and a dispatcher that throws on its first call only, then checks that the
 * exception goes to OnError and the later events are still dispatched. The second opens a session,
 * monitors Server events with a where clause that passes AuditCreateSession only, reports two
 * audit events and checks that only the passing event reaches Publish.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Server.Fluent;

namespace Opc.Ua.Server.Tests
{
    /// <summary>
    /// The error path of a fluent event source started with StartPublishing, and the events an
    /// event item keeps.
    /// </summary>
    public class EventPublishingTests
    {
        [Fact]
        public async Task AFailedPublishGoesToOnErrorAndTheSourceKeepsPublishing()
        {
            var server = new StandardServer(TelemetryContext.Null);
            await server.StartAsync(NodeManagerLifecycleTests.CreateConfiguration());
            try
            {
                var errors = new List<Exception>();
                int dispatched = 0;
                var options = new EventPublishOptions
                {
                    DispatchAsync = (_, _, _) => Interlocked.Increment(ref dispatched) == 1 ? throw new InvalidOperationException("first") : default,
                    OnError = errors.Add
                };
                var pump = new BaseObjectState(null) { NodeId = new NodeId("Pump", 1), BrowseName = new QualifiedName("Pump", 1) };
                // Leaving the await using block disposes the publishing, which stops the source
                // before the counts are asserted.
                await using (pump.StartPublishing(server.CurrentInstance, Events, options))
                {
                    // Polls every 50 ms for at most 200 rounds, about 10 seconds, and stops early
                    // once three dispatches have been seen.
                    for (int ii = 0; ii < 200 && Volatile.Read(ref dispatched) < 3; ii++)
                    {
                        await Task.Delay(50);
                    }
                }
                // Exactly three dispatches, one for each event Events yields, so the failed first
                // event is not dispatched again.
                Assert.Equal(3, dispatched);
                Assert.Equal("first", Assert.Single(errors).Message);
            }
            finally
            {
                await server.StopAsync();
            }

            // Yields three plain events, awaiting Task.Yield before each one, so the events arrive
            // asynchronously rather than all in one synchronous step.
            async IAsyncEnumerable<BaseEventState> Events([EnumeratorCancellation] CancellationToken cancellationToken)
            {
                for (int ii = 0; ii < 3; ii++)
                {
                    await Task.Yield();
                    yield return new BaseEventState(null);
                }
            }
        }

        [Fact]
        public async Task AnEventThatFailsTheWhereClauseTakesNoPlaceInTheQueue()
        {
            var server = new StandardServer(TelemetryContext.Null);
            await server.StartAsync(NodeManagerLifecycleTests.CreateConfiguration());
            try
            {
                // An item on the Server object that keeps one event and passes AuditCreateSession only.
                RequestHeader header = await NodeManagerLifecycleTests.OpenSessionAsync(server);
                var filter = new EventFilter
                {
                    SelectClauses = [new SimpleAttributeOperand { TypeDefinitionId = ObjectTypeIds.BaseEventType, BrowsePath = [new QualifiedName("EventType")], AttributeId = Attributes.Value }]
                };
                // The where clause is a single OfType element, so an event passes only when its
                // type is AuditCreateSessionEventType or a subtype of it.
                filter.WhereClause.Push(FilterOperator.OfType, Variant.From(ObjectTypeIds.AuditCreateSessionEventType));
                await NodeManagerLifecycleTests.MonitorServerEventsAsync(server, header, filter, 0, 1);

                // AuditCreateSession, then AuditActivateSession in the same publishing interval.
                ISystemContext context = server.CurrentInstance.DefaultSystemContext;
                foreach (NodeId eventType in new[] { ObjectTypeIds.AuditCreateSessionEventType, ObjectTypeIds.AuditActivateSessionEventType })
                {
                    var e = new AuditEventState(null);
                    e.Initialize(context, null, EventSeverity.Medium, new LocalizedText("Session"));
                    e.EventType.Value = eventType;
                    server.CurrentInstance.ReportEvent(context, e);
                }

                List<EventFieldList> events = await NodeManagerLifecycleTests.PublishEventsAsync(server, header);
                // The single select clause puts EventType at index 0; with a queue of one event, a
                // rejected AuditActivateSession that took the slot would leave something other
                // than AuditCreateSession here.
                Assert.Equal([ObjectTypeIds.AuditCreateSessionEventType], events.Select(fields => fields.EventFields[0].TryGetValue(out NodeId eventType) ? eventType : NodeId.Null));
            }
            finally
            {
                await server.StopAsync();
            }
        }
    }
}
