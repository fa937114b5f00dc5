/*
 * Checks two fluent server helpers through a client session on an in-process server. The first
 * test prepares and commits a door transition directly on the node manager. It then checks, by
 * browsing and by reading the state machine, that the current state and the last transition each
 * resolve to their own child node. The second test subscribes to events of the Server object and
 * starts publishing the pump's event stream. It checks that events arrive while the stream runs
 * and stop once its lifetime is disposed. The factory keeps the manager it creates, so the tests
 * can reach its nodes and counters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Client.StateMachines;
using Opc.Ua.Client.Subscriptions;
using Opc.Ua.Server;
using Opc.Ua.Server.Fluent;
using Opc.Ua.Server.StateMachines;

namespace Opc.Ua.Client.Integration.Tests
{
    /// <summary>
    /// A fluent state machine and a fluent event source of a node manager of the server
    /// program, seen through the client library.
    /// </summary>
    public class FluentStateMachineAndEventSourceTests
    {
        private const string kNamespace = "urn:localhost:client-integration-tests:fluent";

        [Fact]
        public async Task FluentMachineNamesItsOwnStateAndTransitionNodesAndBrowsesAfterATransition()
        {
            var factory = new Factory();
            await using InProcessServer server = await InProcessServer.StartAsync(builder => builder.AddNodeManager(factory));
            await using Session session = await server.ConnectAsync();
            var door = new NodeId("Door", (ushort)session.NamespaceUris.GetIndex(kNamespace));
            // The children browsed before the transition are the reference point: the transition
            // must neither add nor rename any child.
            Dictionary<NodeId, string> before = await BrowseAsync(session, door);

            FluentNodeManager manager = factory.Manager!;
            // Transition id 1 is prepared first, and its result is what CommitTransition takes, so
            // the two calls must run in this order.
            Assert.True(ServiceResult.IsGood(manager.Door.PrepareTransition(manager.SystemContext, 1, 0, default, [], out PreparedStateMachineTransition prepared)));
            Assert.True(ServiceResult.IsGood(manager.Door.CommitTransition(manager.SystemContext, prepared, null!)));

            // The transition's id 1 is also the id of the state Closed; each names its own node.
            FiniteStateSnapshot snapshot = await session.ReadFiniteStateMachineAsync(door);
            Dictionary<NodeId, string> after = await BrowseAsync(session, door);
            Assert.Equal(before, after);
            // Each snapshot id is looked up among the browsed children, so the dictionary indexer
            // throws if an id names a node that isn't a child of the door.
            Assert.Equal(("Open", "Open"), (snapshot.CurrentState.Text, after[snapshot.CurrentStateId]));
            Assert.Equal(("ClosedToOpen", "ClosedToOpen"), (snapshot.LastTransition.Text, after[snapshot.LastTransitionId]));
        }

        [Fact]
        public async Task StartedEventSourceReachesTheServerEventItemUntilItsLifetimeIsDisposed()
        {
            var factory = new Factory();
            await using InProcessServer server = await InProcessServer.StartAsync(builder => builder.AddNodeManager(factory));
            await using Session session = await server.ConnectAsync();
            var sources = new List<string>();
            var item = new MonitoredItem
            {
                StartNodeId = ObjectIds.Server,
                AttributeId = Attributes.EventNotifier,
                QueueSize = 100,
                Filter = new EventFilter
                {
                    SelectClauses = [new SimpleAttributeOperand { TypeDefinitionId = ObjectTypeIds.BaseEventType, BrowsePath = [new QualifiedName("SourceName")], AttributeId = Attributes.Value }]
                }
            };
            // Notifications arrive on client threads, so the list is locked. Field 0 is
            // SourceName, the only select clause, and a value that isn't a string is recorded as
            // "?".
            item.Notification += (_, e) => { lock (sources) { sources.Add(e.Event!.Value.Fields[0].TryGetValue(out string name) ? name : "?"); } };
            await InProcessServer.SubscribeAsync(session, item);

            FluentNodeManager manager = factory.Manager!;
            // Disposing the returned lifetime is what ends EventsAsync: it cancels the token the
            // stream's delay waits on.
            IAsyncDisposable lifetime = manager.Pump.StartPublishing(manager.Server, manager.EventsAsync);
            // Three events show the stream is flowing. WaitForAsync fails the test after about
            // five seconds.
            await InProcessServer.WaitForAsync(() => { lock (sources) { return sources.Count >= 3; } });
            // By default the source becomes a notifier of the Server object.
            Assert.Contains("Pump", (await BrowseAsync(session, ObjectIds.Server, ReferenceTypeIds.HasNotifier)).Values);
            await lifetime.DisposeAsync();

            // Once disposed the stream has ended: what it yielded arrives (the event yielded as it
            // was cancelled may be dropped), then nothing more.
            Assert.True(manager.Stopped);
            // Read after disposal, so the count no longer grows. For example, with 7 yielded, 6 or
            // 7 notifications pass the range check below.
            int yielded = manager.Yielded;
            await InProcessServer.WaitForAsync(() => { lock (sources) { return sources.Count >= yielded - 1; } });
            // The one-second pause gives any late event time to arrive before the upper bound is
            // checked.
            await Task.Delay(1000);
            lock (sources)
            {
                Assert.InRange(sources.Count, yielded - 1, yielded);
                Assert.All(sources, source => Assert.Equal("Pump", source));
            }
        }

        /// <summary>
        /// Returns the node's forward children under the given reference type, with subtypes
        /// included and hierarchical references by default. The result is keyed by node id with
        /// browse names as values, and ToDictionary throws if a node id appears twice.
        /// </summary>
        private static async Task<Dictionary<NodeId, string>> BrowseAsync(Session session, NodeId node, NodeId? referenceTypeId = null)
        {
            (_, _, ArrayOf<ReferenceDescription> references) = await SessionClientExtensions.BrowseAsync(
                session, null, null, node, 0, BrowseDirection.Forward, referenceTypeId ?? ReferenceTypeIds.HierarchicalReferences, true, 0);
            return references.ToArray().ToDictionary(r => ExpandedNodeId.ToNodeId(r.NodeId, session.NamespaceUris), r => r.BrowseName.Name);
        }

        private sealed class Factory : IAsyncNodeManagerFactory
        {
            /// <summary>
            /// Set when the server calls CreateAsync; null until the server has started.
            /// </summary>
            public FluentNodeManager? Manager { get; private set; }

            public ArrayOf<string> NamespacesUris => [kNamespace];

            public ValueTask<IAsyncNodeManager> CreateAsync(IServerInternal server, ApplicationConfiguration configuration, CancellationToken ct = default)
                => new(Manager = new FluentNodeManager(server, configuration));
        }

        /// <summary>
        /// Serves a door state machine built by the fluent builder and a pump object whose
        /// events a stream yields.
        /// </summary>
        private sealed class FluentNodeManager(IServerInternal server, ApplicationConfiguration configuration)
            : AsyncCustomNodeManager(server, configuration, kNamespace)
        {
            public FluentFiniteStateMachineState Door { get; private set; } = null!;

            public BaseObjectState Pump { get; private set; } = null!;

            /// <summary>
            /// Counts the events EventsAsync has yielded; the test compares it with the
            /// notifications received.
            /// </summary>
            public int Yielded { get; private set; }

            /// <summary>
            /// Set only when the delay is cancelled, which shows the stream ended through its
            /// token.
            /// </summary>
            public bool Stopped { get; private set; }

            protected override NodeStateCollection LoadPredefinedNodes(ISystemContext context)
            {
                // Closed (id 1) is the initial state. ClosedToOpen takes id 1 and runs from state
                // 1 to state 2, so its id equals Closed's state id.
                Door = StateMachineBuilder
                    .Create(null!, context, new NodeId("Door", NamespaceIndex), new QualifiedName("Door", NamespaceIndex))
                    .AddState("Closed", 1, initial: true)
                    .AddState("Open", 2)
                    .AddTransition("ClosedToOpen", 1, 1, 2)
                    .Build();
                Pump = new BaseObjectState(null);
                Pump.Create(context, new NodeId("Pump", NamespaceIndex), new QualifiedName("Pump", NamespaceIndex), LocalizedText.Null, false);
                foreach (NodeState node in new NodeState[] { Door, Pump })
                {
                    node.AddReference(ReferenceTypeIds.Organizes, true, ObjectIds.ObjectsFolder);
                }
                return [Door, Pump];
            }

            /// <summary>
            /// Yields one event about every 100 ms. When the token is cancelled, the loop ends
            /// quietly instead of throwing to the consumer.
            /// </summary>
            public async IAsyncEnumerable<BaseEventState> EventsAsync([EnumeratorCancellation] CancellationToken cancellationToken)
            {
                while (true)
                {
                    try
                    {
                        await Task.Delay(100, cancellationToken);
                    }
                    catch (OperationCanceledException)
                    {
                        Stopped = true;
                        yield break;
                    }
                    var e = new BaseEventState(null);
                    e.Initialize(SystemContext, null, EventSeverity.Medium, new LocalizedText("Pumped"));
                    // Gives the event the SourceName field that the client's select clause reads.
                    e.CreateOrReplaceSourceName(SystemContext, null, false);
                    // The count rises before the yield, so an event dropped as the stream is
                    // cancelled is still counted; hence the yielded - 1 lower bound.
                    Yielded++;
                    yield return e;
                }
            }
        }
    }
}
