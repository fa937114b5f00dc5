/*
 * Checks the standard Server object against a live in-process server. The tests cover the
 * current-time-like node, which must change between reads, the exact ordered list of Server's
 * hierarchical children, the absence of event history configuration, and program invocation and
 * type discovery. Another test checks GetMonitoredItems ownership and errors across two sessions.
 * A third test checks that an event item's OfType where clause also matches subtypes. Events are
 * injected directly through the server's IServerInternal, so no client-visible trigger is needed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Opc.Ua.Client.Historian;
using Opc.Ua.Client.Programs;
using Opc.Ua.Programs;
using Opc.Ua.Server.Programs;

namespace Opc.Ua.Client.Integration.Tests
{
    /// <summary>
    /// The standard Server object, its children once each under their standard ids and
    /// read live, the type nodes the client walks, GetMonitoredItems, and the event types the
    /// event filter knows.
    /// </summary>
    public class ServerObjectTests
    {
        /// <summary>
        /// Namespace URI for this test's program node manager, kept distinct from the one in
        /// ProgramTests.
        /// </summary>
        private const string kNamespace = "urn:localhost:client-integration-tests:server-object";

        [Fact]
        public async Task ServerChildrenStandOnceAndTheClientFindsTheTypesItWalks()
        {
            // Same factory and execution as ProgramTests, but only Start is offered and
            // invocations cannot be deleted; one definition is registered, which is why
            // DiscoverTypesAsync below is expected to find a single type.
            var definition = new ProgramDefinition(
                Opc.Ua.Programs.ObjectTypeIds.ManagedProgramType,
                parent => new ManagedProgramState(parent),
                new DelegateProgramProvider((_, _) => new ValueTask<IProgramExecution>(new ProgramTests.Execution())),
                [ProgramControlMethod.Start],
                ProgramState.Ready,
                10,
                10) { Creatable = true };
            await using InProcessServer server = await InProcessServer.StartAsync(builder => builder.AddPrograms([definition], kNamespace));
            await using Session session = await server.ConnectAsync();

            // Node 2258 is read twice, 20 ms apart, and the two values must differ, which shows
            // the value is produced at read time.
            DataValue first = await session.ReadValueAsync(new NodeId(2258u));
            await Task.Delay(20);
            Assert.NotEqual(first.WrappedValue, (await session.ReadValueAsync(new NodeId(2258u))).WrappedValue);

            var children = new List<NodeId>();
            // Each child reference is an ExpandedNodeId; converting it with the session's
            // namespace table makes it comparable with plain NodeIds.
            await foreach (ReferenceDescription reference in session.EnumerateReferencesAsync(ObjectIds.Server, ReferenceTypeIds.HierarchicalReferences))
            {
                children.Add(ExpandedNodeId.ToNodeId(reference.NodeId, session.NamespaceUris));
            }
            // Assert.Equal compares sequences element by element, so the six ids must come back
            // once each and in exactly this order; a duplicate or an extra child fails.
            Assert.Equal(new uint[] { 2254, 2255, 2256, 2267, 2994, 11492 }.Select(id => new NodeId(id)), children);

            // HasConfiguration false means the Server object exposes no historical event
            // configuration.
            Assert.False((await new HistoryClient(session).ReadEventConfigurationAsync(ObjectIds.Server)).HasConfiguration);

            ProgramClient programs = session.GetProgramClient(TelemetryContext.Null);
            NodeId invocationId = await programs.CreateAsync(
                ExpandedNodeId.ToNodeId(Opc.Ua.Programs.ObjectTypeIds.ManagedProgramType, session.NamespaceUris),
                new NodeId("Programs", (ushort)session.NamespaceUris.GetIndex(kNamespace)),
                new QualifiedName("Run1", (ushort)session.NamespaceUris.GetIndex(kNamespace)));
            // Discovery starting at the Objects folder must reach the invocation just created
            // under Programs.
            Assert.Contains(invocationId, (await programs.DiscoverInvocationsAsync(ObjectIds.ObjectsFolder)).ToArray());
            // Exactly one program type is found, matching the single definition passed to
            // AddPrograms.
            Assert.Single((await programs.DiscoverTypesAsync()).ToArray());
        }

        [Fact]
        public async Task GetMonitoredItemsAnswersOnlyForTheCallersOwnSubscription()
        {
            // Two sessions on one server: one owns the subscription, and the other tests the
            // ownership check.
            await using InProcessServer server = await InProcessServer.StartAsync();
            await using Session session = await server.ConnectAsync();
            await using Session other = await server.ConnectAsync();
            // Arguments are request header, 100 ms publishing interval, lifetime count 30,
            // keep-alive count 2, no notification limit, publishing enabled, and priority 0.
            CreateSubscriptionResponse created = await session.CreateSubscriptionAsync(null, 100, 30, 2, 0, true, 0);
            CreateMonitoredItemsResponse items = await session.CreateMonitoredItemsAsync(null, created.SubscriptionId, TimestampsToReturn.Both, [new MonitoredItemCreateRequest
            {
                ItemToMonitor = new ReadValueId { NodeId = new NodeId(2258u), AttributeId = Attributes.Value },
                MonitoringMode = MonitoringMode.Reporting,
                RequestedParameters = new MonitoringParameters { ClientHandle = 7, SamplingInterval = 1000, QueueSize = 1 }
            }]);

            // ServerTypeClient calls the GetMonitoredItems method on the Server object.
            var client = new ServerTypeClient(session, ObjectIds.Server, TelemetryContext.Null);
            (ArrayOf<uint> serverHandles, ArrayOf<uint> clientHandles) = await client.GetMonitoredItemsAsync(created.SubscriptionId);
            // The server handle must equal the MonitoredItemId returned at creation, and the
            // client handle must be the 7 supplied in the request.
            Assert.Equal([items.Results[0].MonitoredItemId], serverHandles.ToArray());
            Assert.Equal([7u], clientHandles.ToArray());

            // A session that does not own the subscription is refused with BadUserAccessDenied,
            // not given an empty list.
            ServiceResultException e = await Assert.ThrowsAsync<ServiceResultException>(() =>
                new ServerTypeClient(other, ObjectIds.Server, TelemetryContext.Null).GetMonitoredItemsAsync(created.SubscriptionId).AsTask());
            Assert.Equal(StatusCodes.BadUserAccessDenied, e.StatusCode);
            // An id 1000 above the real one is assumed not to exist, so the call fails with
            // BadSubscriptionIdInvalid.
            e = await Assert.ThrowsAsync<ServiceResultException>(() => client.GetMonitoredItemsAsync(created.SubscriptionId + 1000).AsTask());
            Assert.Equal(StatusCodes.BadSubscriptionIdInvalid, e.StatusCode);
        }

        [Fact]
        public async Task EventItemGetsTheSubtypesOfTheTypesItsFilterNames()
        {
            await using InProcessServer server = await InProcessServer.StartAsync();
            await using Session session = await server.ConnectAsync();
            // The single select clause returns the EventType field, so each notification's first
            // field names the reported event's type.
            var filter = new EventFilter
            {
                SelectClauses = [new SimpleAttributeOperand { TypeDefinitionId = ObjectTypeIds.BaseEventType, BrowsePath = [new QualifiedName(BrowseNames.EventType)], AttributeId = Attributes.Value }],
                WhereClause = new ContentFilter()
            };
            // Each Push returns the element it added, so the two OfType elements can be referenced
            // as the operands of the Or.
            ContentFilterElement modelChange = filter.WhereClause.Push(FilterOperator.OfType, [Variant.From(ObjectTypeIds.BaseModelChangeEventType)]);
            ContentFilterElement sessionAudit = filter.WhereClause.Push(FilterOperator.OfType, [Variant.From(ObjectTypeIds.AuditSessionEventType)]);
            // The Or passes an event that is of either named type or one of its subtypes.
            filter.WhereClause.Push(FilterOperator.Or, [Variant.FromStructure(modelChange), Variant.FromStructure(sessionAudit)]);
            // The item is attached to Server's EventNotifier, so it receives events reported
            // through the server internals below.
            var item = new MonitoredItem { StartNodeId = ObjectIds.Server, AttributeId = Attributes.EventNotifier, Filter = filter, QueueSize = 10 };
            var types = new List<Variant>();
            // Notifications can arrive on another thread, so the list is only touched under its
            // own lock, both here and in the wait condition.
            item.Notification += (_, e) => { lock (types) { types.Add(e.Event!.Value.Fields[0]); } };
            await InProcessServer.SubscribeAsync(session, item);

            // Gives direct access to ReportEvent and the default system context, bypassing any
            // client-side trigger.
            Opc.Ua.Server.IServerInternal internals = server.Server.CurrentInstance;
            // Initializes the event with the default context, Low severity and a fixed message,
            // then overwrites EventType before reporting, so the filter sees the given type.
            void Report(BaseEventState reported, NodeId eventType)
            {
                reported.Initialize(internals.DefaultSystemContext, null, EventSeverity.Low, new LocalizedText("Reported"));
                reported.EventType.Value = eventType;
                internals.ReportEvent(internals.DefaultSystemContext, reported);
            }
            // A plain BaseEventType is neither of the filtered types nor a subtype of them, so it
            // must be dropped.
            Report(new BaseEventState(null), ObjectTypeIds.BaseEventType);
            // GeneralModelChangeEventType is a subtype of BaseModelChangeEventType and must pass
            // the first OfType.
            Report(new BaseEventState(null) { TypeDefinitionId = ObjectTypeIds.GeneralModelChangeEventType }, ObjectTypeIds.GeneralModelChangeEventType);
            // As the server reports an audit event: an AuditEventType node whose EventType names
            // the event's own type.
            Report(new AuditEventState(null), ObjectTypeIds.AuditActivateSessionEventType);

            // Waits for two notifications and asserts their order; the BaseEventType event must
            // never appear between them.
            await InProcessServer.WaitForAsync(() => { lock (types) { return types.Count == 2; } });
            Assert.Equal([Variant.From(ObjectTypeIds.GeneralModelChangeEventType), Variant.From(ObjectTypeIds.AuditActivateSessionEventType)], types);
        }
    }
}
