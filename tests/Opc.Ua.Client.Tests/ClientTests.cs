/*
 * Runs the client against FakeServer, which acts as the session's transport channel. One test
 * saves a session snapshot to a stream and loads it back. Two tests check paged browsing of the
 * fake folder's five children. One test drives a queued notification through to a monitored item
 * and on to the acknowledgement that follows it. OpenAsync builds and opens each session, and
 * WaitForAsync polls for results that arrive on the background publish loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace Opc.Ua.Client.Tests
{
    public class ClientTests
    {
        [Fact]
        public void SessionConfigurationSurvivesSnapshot()
        {
            // The namespace table puts urn:test at index 1, the index that every node id below
            // uses.
            var context = new ServiceMessageContext(TelemetryContext.Null)
            {
                NamespaceUris = new NamespaceTable([Namespaces.OpcUa, FakeServer.Namespace])
            };
            var configuration = new SessionConfiguration
            {
                SessionName = "Snapshot",
                ConfiguredEndpoint = new ConfiguredEndpoint(null, new FakeServer().EndpointDescription, new EndpointConfiguration())
                {
                    ReverseConnect = new ReverseConnectEndpoint()
                },
                Timestamp = DateTimeUtc.Now,
                SessionId = new NodeId(100u, 1),
                AuthenticationToken = new NodeId(Guid.NewGuid(), 0),
                ServerNonce = new ByteString([1, 2, 3]),
                Subscriptions =
                [
                    new SubscriptionState
                    {
                        DisplayName = "Subscription",
                        PublishingInterval = 500,
                        TransferId = 7,
                        MonitoredItems =
                        [
                            new MonitoredItemState
                            {
                                StartNodeId = new NodeId("Temperature", 1),
                                ResolvedNodeId = new NodeId("Temperature", 1),
                                ServerId = 3,
                                ClientId = 4,
                                TriggeredItems = [5u]
                            }
                        ]
                    }
                ]
            };
            using var stream = new MemoryStream();
            SnapshotCodec.SaveConfiguration(stream, context, configuration);
            // Saving leaves the stream at its end, so without this rewind the load would read
            // nothing.
            stream.Position = 0;

            // Loading gets no message context, so IsEqual passes only if the stream alone restores
            // everything, down to the monitored item and its triggered ids.
            SessionConfiguration restored = SnapshotCodec.LoadConfiguration(stream, TelemetryContext.Null);

            Assert.True(configuration.IsEqual(restored));
        }

        [Fact]
        public async Task BrowseExtensionPagesAndReleasesWhenStoppedEarly()
        {
            var server = new FakeServer();
            await using Session session = await OpenAsync(server);
            var names = new List<string>();

            // With pages of two, Browse returns Child1 and Child2. Child3 takes one BrowseNext,
            // which also returns Child4 and the continuation point [4].
            await foreach (ReferenceDescription reference in session.EnumerateReferencesAsync(
                FakeServer.Folder, ReferenceTypeIds.HierarchicalReferences, pageSize: 2))
            {
                names.Add(reference.BrowseName.Name);
                if (names.Count == 3)
                {
                    // Breaking here leaves point [4] open. The assertion below expects exactly one
                    // point to come back in a release request.
                    break;
                }
            }

            Assert.Equal(["Child1", "Child2", "Child3"], names);
            Assert.Single(server.Released);
        }

        [Fact]
        public async Task ClientModelAccessResolvesChildOnLaterPage()
        {
            var server = new FakeServer();
            await using Session session = await OpenAsync(server);

            // Child5 is on the third page. Browse gives Child1 and Child2, the first BrowseNext
            // gives Child3 and Child4, and the second gives Child5 with no point left, hence the
            // count of two.
            NodeId child = await ClientModelAccess.ResolveAsync(session, FakeServer.Folder, FakeServer.Namespace, "Child5", default);

            Assert.Equal(new NodeId("Child5", 1), child);
            Assert.Equal(2, server.BrowseNextCalls);
        }

        [Fact]
        public async Task DataChangeReachesDataCacheAndIsAcknowledged()
        {
            var server = new FakeServer();
            await using Session session = await OpenAsync(server);
            var subscription = new Subscription { PublishingInterval = 100 };
            session.AddSubscription(subscription);
            // FakeServer answers CreateSubscription with id 7, and the acknowledgement assertion
            // relies on that id.
            await subscription.CreateAsync();
            var item = new MonitoredItem { StartNodeId = new NodeId("Temperature", 1) };
            subscription.AddItem(item);
            await subscription.ApplyChangesAsync();

            // The message waits in the fake's channel until a pending publish request reads it. It
            // carries sequence number 1.
            server.Publish(item.ClientHandle, new DataValue(Variant.From(21.5)));

            await WaitForAsync(() => item.LastValue != null);
            Assert.Equal(21.5, item.LastValue!.WrappedValue.GetValue<double>());
            // FakeServer records acknowledgements only when the next publish request arrives, so
            // this waits for the client to send that request after it handles the data change.
            await WaitForAsync(() => server.Acknowledged.Count == 1);
            Assert.Equal(7u, server.Acknowledged[0].SubscriptionId);
        }

        private static async Task<Session> OpenAsync(FakeServer server)
        {
            var configuration = new ApplicationConfiguration
            {
                ApplicationName = "Client tests",
                ApplicationUri = "urn:localhost:client-tests",
                ApplicationType = ApplicationType.Client
            };
            // FakeServer itself is the transport channel, so every service call the session makes
            // lands in its SendRequestAsync.
            var session = new Session(server, configuration, new ConfiguredEndpoint(null, server.EndpointDescription), null);
            await session.OpenAsync("Tests", 60000, null, default, false, true);
            return session;
        }

        private static async Task WaitForAsync(Func<bool> condition)
        {
            // Polls at most 100 times with 50 ms pauses, about five seconds in all. The final
            // assert makes a timeout fail the test.
            for (int ii = 0; ii < 100 && !condition(); ii++)
            {
                await Task.Delay(50);
            }
            Assert.True(condition());
        }
    }
}
