using System.Collections.Generic;
using System.Threading.Tasks;
using Opc.Ua.Client.ModelChange;
using Opc.Ua.Client.Subscriptions.Streaming;

namespace Opc.Ua.Client.Integration.Tests
{
    /// <summary>
    /// Model change events of the server followed by ModelChangeTracker.
    /// </summary>
    public class ModelChangeTests
    {
        [Fact]
        public async Task ModelChangeEventReachesTheTrackerAndOtherEventsDoNot()
        {
            await using InProcessServer server = await InProcessServer.StartAsync();
            await using Session session = await server.ConnectAsync();
            await using var streaming = new StreamingSubscription(session, new SubscriptionOptions { PublishingInterval = 100, KeepAliveCount = 10, LifetimeCount = 100, PublishingEnabled = true });
            await using var tracker = new ModelChangeTracker(session, streaming);
            var changes = new List<ModelChangedEventArgs>();
            tracker.ModelChanged += (_, e) => changes.Add(e);
            await tracker.StartAsync();

            // The server has no source of model change events of its own, so the test reports them.
            Opc.Ua.Server.IServerInternal internals = server.Server.CurrentInstance;
            foreach (NodeId type in new[] { ObjectTypeIds.BaseEventType, ObjectTypeIds.BaseModelChangeEventType })
            {
                var reported = new BaseEventState(null) { TypeDefinitionId = type };
                reported.Initialize(internals.DefaultSystemContext, null, EventSeverity.Low, new LocalizedText("Changed"));
                internals.ReportEvent(internals.DefaultSystemContext, reported);
            }

            // The plain event was reported first, so it would have been handled by now.
            await InProcessServer.WaitForAsync(() => changes.Count > 0);
            ModelChangedEventArgs change = Assert.Single(changes);
            Assert.True(change.RequiresFullCacheInvalidation);
            Assert.True(change.NamespaceTableRefreshed);
        }
    }
}
