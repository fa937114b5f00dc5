/*
 * Exercises the server's subscription services against an event item on the Server notifier, with
 * events raised through server.ReportEvent. CreateEventItemAsync builds the item through the
 * client Subscription class, which handles publishing on its own. CreateRawEventSubscriptionAsync
 * instead calls CreateSubscription and CreateMonitoredItems directly, and PublishEventAsync sends
 * Publish requests by hand, so transfer, republish and acknowledgement can be checked one step at
 * a time. Both paths use MessageFilter, whose only select clause is the event's Message field.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Opc.Ua.Client.Integration.Tests
{
    /// <summary>
    /// The server's subscription and monitored item services over opc.tcp, with event
    /// items on the server's notifier, and its history read through the node managers.
    /// </summary>
    public class SubscriptionServicesTests
    {
        [Fact]
        public async Task PublishingDisabledHoldsEventsUntilReenabledAndModifyRevisesTheInterval()
        {
            await using InProcessServer server = await InProcessServer.StartAsync();
            await using Session session = await server.ConnectAsync();
            (Subscription subscription, _, List<object> events) = await CreateEventItemAsync(session);

            // With publishing off, the reported event must stay queued; the 400 ms wait allows
            // time for a delivery that must not happen.
            await subscription.SetPublishingModeAsync(false);
            server.ReportEvent();
            await Task.Delay(400);
            Assert.Empty(events);
            await subscription.SetPublishingModeAsync(true);
            // Re-enabling releases the held event, and exactly one notification arrives.
            await InProcessServer.WaitForAsync(() => events.Count == 1);

            // Revised to the server's maximum publishing interval.
            subscription.PublishingInterval = 7200000;
            // The requested 7,200,000 ms (two hours) is revised to 3,600,000 ms (one hour), and
            // CurrentPublishingInterval reflects the revised value.
            await subscription.ModifyAsync();
            Assert.Equal(3600000, subscription.CurrentPublishingInterval);
        }

        [Fact]
        public async Task DisabledItemReportsNoEvents()
        {
            await using InProcessServer server = await InProcessServer.StartAsync();
            await using Session session = await server.ConnectAsync();
            (Subscription subscription, MonitoredItem item, List<object> events) = await CreateEventItemAsync(session);

            // The mode is only changed locally until ApplyChangesAsync sends it, and
            // CurrentMonitoringMode holds the value the server applied.
            item.MonitoringMode = MonitoringMode.Disabled;
            await subscription.ApplyChangesAsync();
            Assert.Equal(MonitoringMode.Disabled, item.CurrentMonitoringMode);
            server.ReportEvent();
            await Task.Delay(400);
            Assert.Empty(events);
        }

        [Fact]
        public async Task TransferredSubscriptionDeliversToTheSecondSession()
        {
            await using InProcessServer server = await InProcessServer.StartAsync();
            await using Session first = await server.ConnectAsync();
            await using Session second = await server.ConnectAsync();
            // The subscription is created on the first session, then moved to the second.
            uint subscriptionId = await CreateRawEventSubscriptionAsync(first);

            // The last argument declines initial values, so the only message expected afterwards
            // is the reported event.
            TransferSubscriptionsResponse transfer = await second.TransferSubscriptionsAsync(null, [subscriptionId], false);
            Assert.Equal(StatusCodes.Good, transfer.Results[0].StatusCode);
            server.ReportEvent();
            // The event now arrives on the second session, tagged with the transferred
            // subscription's id.
            PublishResponse published = await PublishEventAsync(second);
            Assert.Equal(subscriptionId, published.SubscriptionId);
            // After the transfer the first session has no subscriptions, so its Publish fails with
            // BadNoSubscription instead of waiting.
            ServiceResultException e = await Assert.ThrowsAsync<ServiceResultException>(() => first.PublishAsync(null, default).AsTask());
            Assert.Equal(StatusCodes.BadNoSubscription, e.StatusCode);
        }

        [Fact]
        public async Task RepublishOfAnAcknowledgedMessageIsNotAvailable()
        {
            await using InProcessServer server = await InProcessServer.StartAsync();
            await using Session session = await server.ConnectAsync();
            uint subscriptionId = await CreateRawEventSubscriptionAsync(session);
            server.ReportEvent();
            // The sequence number of the first message that carries data.
            uint sequenceNumber = (await PublishEventAsync(session)).NotificationMessage.SequenceNumber;
            // Before it is acknowledged, the message is retained and Republish returns it
            // unchanged.
            RepublishResponse retained = await session.RepublishAsync(null, subscriptionId, sequenceNumber);
            Assert.Equal(sequenceNumber, retained.NotificationMessage.SequenceNumber);

            // The acknowledgement rides on the next Publish, and Results holds one status per
            // acknowledgement sent.
            PublishResponse next = await session.PublishAsync(null, [new SubscriptionAcknowledgement { SubscriptionId = subscriptionId, SequenceNumber = sequenceNumber }]);
            Assert.Equal(StatusCodes.Good, next.Results[0]);
            // Once acknowledged, the server discards the message, so republishing it fails with
            // BadMessageNotAvailable.
            ServiceResultException e = await Assert.ThrowsAsync<ServiceResultException>(() => session.RepublishAsync(null, subscriptionId, sequenceNumber).AsTask());
            Assert.Equal(StatusCodes.BadMessageNotAvailable, e.StatusCode);
        }

        [Fact]
        public async Task HistoryReadAnswersPerNodeWithoutAHistorian()
        {
            await using InProcessServer server = await InProcessServer.StartAsync();
            await using Session session = await server.ConnectAsync();
            // Two nodes in one request: the server-state node exists but has no history, while
            // "None" in namespace 0 does not exist, so each result carries its own status and the
            // service call as a whole succeeds.
            HistoryReadResponse response = await session.HistoryReadAsync(
                null,
                new ExtensionObject(new ReadRawModifiedDetails { StartTime = DateTimeUtc.Now, NumValuesPerNode = 10 }),
                TimestampsToReturn.Both,
                false,
                [new HistoryReadValueId { NodeId = VariableIds.Server_ServerStatus_State }, new HistoryReadValueId { NodeId = new NodeId("None", 0) }]);
            Assert.Equal(StatusCodes.BadHistoryOperationUnsupported, response.Results[0].StatusCode);
            Assert.Equal(StatusCodes.BadNodeIdUnknown, response.Results[1].StatusCode);
        }

        /// <summary>
        /// No where clause is set, so every event passes, and only the Message field is returned.
        /// </summary>
        private static EventFilter MessageFilter() => new()
        {
            SelectClauses = [new SimpleAttributeOperand { TypeDefinitionId = ObjectTypeIds.BaseEventType, BrowsePath = [new QualifiedName("Message")], AttributeId = Attributes.Value }]
        };

        /// <summary>
        /// Returns the subscription, its item and the list the item's notifications are added to
        /// under lock.
        /// </summary>
        private static async Task<(Subscription, MonitoredItem, List<object>)> CreateEventItemAsync(Session session)
        {
            var item = new MonitoredItem { StartNodeId = ObjectIds.Server, AttributeId = Attributes.EventNotifier, Filter = MessageFilter() };
            var events = new List<object>();
            item.Notification += (_, e) => { lock (events) { events.Add(e); } };
            return (await InProcessServer.SubscribeAsync(session, item), item, events);
        }

        private static async Task<uint> CreateRawEventSubscriptionAsync(Session session)
        {
            // Same subscription parameters as in the ServerObjectTests ownership test: 100 ms
            // interval, lifetime 30, keep-alive 2.
            CreateSubscriptionResponse created = await session.CreateSubscriptionAsync(null, 100, 30, 2, 0, true, 0);
            CreateMonitoredItemsResponse items = await session.CreateMonitoredItemsAsync(null, created.SubscriptionId, TimestampsToReturn.Both, [new MonitoredItemCreateRequest
            {
                ItemToMonitor = new ReadValueId { NodeId = ObjectIds.Server, AttributeId = Attributes.EventNotifier },
                MonitoringMode = MonitoringMode.Reporting,
                RequestedParameters = new MonitoringParameters { QueueSize = 10, Filter = new ExtensionObject(MessageFilter()) }
            }]);
            // Checking the item's status here makes a creation failure show up at once instead of
            // as a later publish timeout.
            Assert.Equal(StatusCodes.Good, items.Results[0].StatusCode);
            return created.SubscriptionId;
        }

        /// <summary>
        /// Publishes until a message with notifications arrives, skipping keep-alives.
        /// </summary>
        private static async Task<PublishResponse> PublishEventAsync(Session session)
        {
            // Keep-alive messages carry no NotificationData, so Publish is repeated. When ii
            // reaches 20 (the 21st call), the response is returned anyway and the assertion fails
            // the test instead of looping forever.
            for (int ii = 0; ; ii++)
            {
                PublishResponse response = await session.PublishAsync(null, default);
                if (response.NotificationMessage.NotificationData.Count > 0 || ii == 20)
                {
                    Assert.True(response.NotificationMessage.NotificationData.Count > 0);
                    return response;
                }
            }
        }
    }
}
