/*
 * Drives a node manager through the running server's lifecycle: add, reload with migration,
 * replace with invalidation, then removal. Meanwhile a client browses the Objects folder and
 * watches a Value variable. Each factory gives Value its generation number, so the watched value
 * shows which manager is serving. Each later change is awaited until the old manager is retired
 * before the client checks run. WaitForAsync clears the collected values on each match, so later
 * waits see only new notifications.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Server;

namespace Opc.Ua.Client.Integration.Tests
{
    /// <summary>
    /// A node manager added, reloaded and removed through the running host's lifecycle,
    /// watched over opc.tcp by a client that browses Objects and holds a data item on its node.
    /// </summary>
    public class NodeManagerReloadTests
    {
        private const string Namespace = "urn:localhost:client-integration-tests:reload";

        [Fact]
        public async Task BrowseAndDataItemFollowReloadsAndTheRemoval()
        {
            await using InProcessServer server = await InProcessServer.StartAsync();
            INodeManagerLifecycle lifecycle = server.Server.NodeManagerLifecycle;
            // The manager is added after the server has started. The result names the slot it
            // landed in, and every later change targets that slot.
            LifecycleResult added = await lifecycle.ApplyAsync([LifecycleChange.Add(new Factory(1, extra: false))]);
            // Single throws unless exactly one published slot carries the registered slot id.
            NodeManagerSlot slot = added.Slots.ToArray().Single(published => published.Id == added.Registrations[0].SlotId);

            await using Session session = await server.ConnectAsync();
            ushort ns = (ushort)session.NamespaceUris.GetIndex(Namespace);
            var valueId = new NodeId("Value", ns);
            var values = new List<DataValue>();
            var subscription = new Subscription { PublishingInterval = 100, KeepAliveCount = 5 };
            session.AddSubscription(subscription);
            await subscription.CreateAsync();
            MonitoredItem item = await WatchAsync(subscription, valueId, values);
            // Generation 1 gives Value 1.
            await WaitForAsync(values, value => value.WrappedValue.TryGetValue(out int number) && number == 1);
            Assert.Equal(["Value"], await BrowseObjectsAsync(session, ns));

            // Migrate: the references the successor holds too stay, and the item goes on with
            // the successor's value.
            await RetiredAsync(lifecycle.ApplyAsync([LifecycleChange.Reload(slot, new Factory(2, extra: true))]));
            await WaitForAsync(values, value => value.WrappedValue.TryGetValue(out int number) && number == 2);
            Assert.Equal(["Extra", "Value"], await BrowseObjectsAsync(session, ns));

            // Invalidate: the item reports its node lost; a reference the successor lacks goes.
            await RetiredAsync(lifecycle.ApplyAsync([LifecycleChange.Replace(slot, new Factory(3, extra: false), NodeManagerMonitoredItemTransitionMode.Invalidate)]));
            // Invalidate mode makes the item report BadNodeIdUnknown instead of moving on, even
            // though generation 3 serves Value again.
            await WaitForAsync(values, value => value.StatusCode == StatusCodes.BadNodeIdUnknown);
            Assert.Equal(["Value"], await BrowseObjectsAsync(session, ns));

            // The invalidated item is dropped and a new one is created on the same node id, which
            // then sees generation 3's value.
            subscription.RemoveItem(item);
            await WatchAsync(subscription, valueId, values);
            await WaitForAsync(values, value => value.WrappedValue.TryGetValue(out int number) && number == 3);

            // Removal: the item reports its node lost and Objects no longer lists it.
            await RetiredAsync(lifecycle.ApplyAsync([LifecycleChange.Remove(slot)]));
            await WaitForAsync(values, value => value.StatusCode == StatusCodes.BadNodeIdUnknown);
            // Only names in this namespace are listed, so an empty list means none of the
            // manager's nodes is left under Objects.
            Assert.Empty(await BrowseObjectsAsync(session, ns));
        }

        private static async Task<MonitoredItem> WatchAsync(Subscription subscription, NodeId nodeId, List<DataValue> values)
        {
            lock (values)
            {
                values.Clear();
            }
            // A sampling interval of 0 asks the server for its fastest sampling rate.
            var item = new MonitoredItem { StartNodeId = nodeId, AttributeId = Attributes.Value, SamplingInterval = 0, QueueSize = 10 };
            item.Notification += (_, e) =>
            {
                lock (values)
                {
                    // Notification handlers run on client threads, so the shared list is locked.
                    values.Add(e.DataChange!.Value.Value);
                }
            };
            subscription.AddItem(item);
            await subscription.ApplyChangesAsync();
            Assert.True(item.Created, item.Error.ToString());
            return item;
        }

        /// <summary>
        /// Waits, generously for a loaded machine, until the item delivered a matching value;
        /// the values seen so far are then forgotten.
        /// </summary>
        private static async Task WaitForAsync(List<DataValue> values, Func<DataValue, bool> match)
        {
            // 600 tries of 50 ms allow about 30 seconds.
            for (int ii = 0; ii < 600; ii++)
            {
                lock (values)
                {
                    if (values.Any(match))
                    {
                        // Clearing on a match keeps stale values out of the next wait; for
                        // example, an earlier 1 can't satisfy a later wait for 2.
                        values.Clear();
                        return;
                    }
                }
                await Task.Delay(50);
            }
            lock (values)
            {
                // On timeout, the message lists what did arrive, showing what the item reported
                // instead.
                Assert.Fail("The item delivered only: " + string.Join(", ", values.Select(value => value.ToString())));
            }
        }

        private static async Task RetiredAsync(ValueTask<LifecycleResult> change)
        {
            // Awaits the change's result, then its Retired task, which throws a TimeoutException
            // after 60 seconds.
            await (await change).Retired.WaitAsync(TimeSpan.FromSeconds(60));
        }

        private static async Task<List<string>> BrowseObjectsAsync(Session session, ushort ns)
        {
            var names = new List<string>();
            await foreach (ReferenceDescription reference in session.EnumerateReferencesAsync(ObjectIds.ObjectsFolder, ReferenceTypeIds.HierarchicalReferences))
            {
                // Only browse names in this namespace count, so the server's own nodes under
                // Objects are skipped.
                if (reference.BrowseName.NamespaceIndex == ns)
                {
                    names.Add(reference.BrowseName.Name!);
                }
            }
            // The ordinal sort makes the list match the expected order, with Extra before Value.
            names.Sort(StringComparer.Ordinal);
            return names;
        }

        /// <summary>
        /// Creates a node manager whose Value holds its generation number, with an Extra node
        /// when asked to; both are organized under Objects.
        /// </summary>
        private sealed class Factory(int generation, bool extra) : IAsyncNodeManagerFactory
        {
            public ArrayOf<string> NamespacesUris => [Namespace];

            public ValueTask<IAsyncNodeManager> CreateAsync(IServerInternal server, ApplicationConfiguration configuration, CancellationToken ct = default)
            {
                return new ValueTask<IAsyncNodeManager>(new NodeManager(server, configuration, generation, extra));
            }
        }

        private sealed class NodeManager(IServerInternal server, ApplicationConfiguration configuration, int generation, bool extra)
            : AsyncCustomNodeManager(server, configuration, Namespace)
        {
            protected override NodeStateCollection LoadPredefinedNodes(ISystemContext context)
            {
                // Value always exists. Extra holds the negated generation, for example -2 for
                // generation 2.
                NodeStateCollection nodes = [CreateVariable("Value", generation)];
                if (extra)
                {
                    nodes.Add(CreateVariable("Extra", -generation));
                }
                return nodes;
            }

            private BaseDataVariableState CreateVariable(string name, int value)
            {
                var variable = new BaseDataVariableState(null)
                {
                    NodeId = new NodeId(name, NamespaceIndex),
                    BrowseName = new QualifiedName(name, NamespaceIndex),
                    DisplayName = new LocalizedText(name),
                    DataType = DataTypeIds.Int32,
                    Value = new Variant(value)
                };
                // The Organizes reference from Objects is what BrowseObjectsAsync finds.
                variable.AddReference(ReferenceTypeIds.Organizes, true, ObjectIds.ObjectsFolder);
                return variable;
            }
        }
    }
}
