/*
 * Creates a subscription with one event item on the Server notifier and an acknowledgement policy
 * that waits for the application's confirmation. A server event then checks that the Message field
 * arrives, that no acknowledgement outcome is reported before Confirm, and that one Acknowledged
 * outcome for this subscription follows it. The Observer class collects the outcomes the session
 * reports.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Opc.Ua.Client.Subscriptions;

namespace Opc.Ua.Client.Integration.Tests
{
    /// <summary>
    /// A subscription with an event item on the server's notifier, over opc.tcp.
    /// </summary>
    public class SubscriptionTests
    {
        [Fact]
        public async Task ReportedEventReachesTheEventItemAndIsAcknowledgedOnceConfirmed()
        {
            await using InProcessServer server = await InProcessServer.StartAsync();
            await using Session session = await server.ConnectAsync();
            var observer = new Observer();
            // In AfterConfirmation mode a delivered notification is not acknowledged to the server
            // until Confirm is called with its acknowledgement, and the results go to the
            // observer.
            session.SetAcknowledgementPolicy(AcknowledgementMode.AfterConfirmation, null, observer);
            var events = new List<EventNotification>();
            var item = new MonitoredItem
            {
                StartNodeId = ObjectIds.Server,
                AttributeId = Attributes.EventNotifier,
                Filter = new EventFilter
                {
                    SelectClauses = [new SimpleAttributeOperand { TypeDefinitionId = ObjectTypeIds.BaseEventType, BrowsePath = [new QualifiedName("Message")], AttributeId = Attributes.Value }]
                }
            };
            // Each notification's event is kept so that its fields and its Acknowledgement handle
            // can be used below.
            item.Notification += (_, e) => { lock (events) { events.Add(e.Event!.Value); } };
            Subscription subscription = await InProcessServer.SubscribeAsync(session, item);

            server.ReportEvent();

            await InProcessServer.WaitForAsync(() => events.Count == 1);
            // Fields[0] is the Message selected by the filter, and server.ReportEvent reports it
            // as "Pumped".
            Assert.True(events[0].Fields[0].TryGetValue(out LocalizedText message));
            Assert.Equal("Pumped", message.Text);

            // Held back until the application confirms it; then the server accepts it.
            await Task.Delay(400);
            // After 400 ms with no confirmation, the observer must still hold no outcome.
            Assert.Empty(observer.Outcomes);
            session.Confirm(events[0].Acknowledgement);
            await InProcessServer.WaitForAsync(() => observer.Outcomes.Count == 1);
            // The single outcome must be Acknowledged and must name the subscription the event
            // came through.
            Assert.Equal(AcknowledgementDisposition.Acknowledged, observer.Outcomes[0].Disposition);
            Assert.Equal(subscription.Id, observer.Outcomes[0].Handle.SubscriptionId);
        }

        /// <summary>
        /// Collects every outcome batch passed to OnCompletedAsync, in arrival order.
        /// </summary>
        private sealed class Observer : ISubscriptionAcknowledgementObserver
        {
            public List<AcknowledgementOutcome> Outcomes { get; } = [];

            public ValueTask OnCompletedAsync(ArrayOf<AcknowledgementOutcome> outcomes)
            {
                Outcomes.AddRange(outcomes);
                return default;
            }
        }
    }
}
