/*
 * Drives a StandardServer in process by calling its service methods directly, with no transport or
 * secure channel. Each test starts the server with an anonymous-only configuration and opens and
 * activates a session to get the request header that later calls carry. TestNodeManagerFactory and
 * TestNodeManager supply a node manager in a test namespace, added through NodeManagerLifecycle.
 * It holds a Value variable set to the generation number and a Device object with a Double method.
 * One test works on a NodeManagerGeneration directly to check how deferred events are flushed.
 * Each test stops its server in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Server;

namespace Opc.Ua.Server.Tests
{
    /// <summary>
    /// A node manager added, reloaded and removed on a running server, with Browse and Read
    /// routed by the dispatcher to the generation that serves at the time.
    /// </summary>
    public class NodeManagerLifecycleTests
    {
        /// <summary>
        /// Shared by the factory, the node manager and the namespace index lookups in the tests.
        /// </summary>
        private const string TestNamespace = "urn:opcua:server:tests";

        [Fact]
        public async Task AddReloadRemoveRoutesBrowseAndReadToTheServingGeneration()
        {
            var server = new StandardServer(TelemetryContext.Null);
            await server.StartAsync(CreateConfiguration());
            try
            {
                RequestHeader header = await OpenSessionAsync(server);
                // GetIndexOrAppend gives an index even before any node manager exists, so the
                // NodeId can be built for the first read.
                ushort ns = (ushort)server.CurrentInstance.NamespaceUris.GetIndexOrAppend(TestNamespace);
                var valueId = new NodeId("Value", ns);

                // Before: the node does not exist.
                Assert.Equal(StatusCodes.BadNodeIdUnknown, (uint)(await ReadAsync(server, header, valueId)).StatusCode);

                // Added: generation 1 serves the node and the Objects folder links to it.
                NodeManagerRegistration registration = await server.NodeManagerLifecycle.AddAsync(new TestNodeManagerFactory(1));
                // Generation 1's variable holds 1, and ValueOf also asserts a good status.
                Assert.Equal(1, ValueOf(await ReadAsync(server, header, valueId)));
                Assert.True(await BrowseObjectsFindsAsync(server, header, valueId));

                // Reloaded: generation 2 replaces it and answers the same node id.
                registration = await server.NodeManagerLifecycle.ReloadAsync(registration, new TestNodeManagerFactory(2));
                // The registration returned by ReloadAsync is kept, so RemoveAsync acts on the
                // generation now serving. The same node id now reads 2.
                Assert.Equal(2, ValueOf(await ReadAsync(server, header, valueId)));
                Assert.True(await BrowseObjectsFindsAsync(server, header, valueId));

                // Removed: no generation serves the node any more.
                await server.NodeManagerLifecycle.RemoveAsync(registration);
                // After removal, the node is unknown again and the Objects folder no longer lists
                // it.
                Assert.Equal(StatusCodes.BadNodeIdUnknown, (uint)(await ReadAsync(server, header, valueId)).StatusCode);
                Assert.False(await BrowseObjectsFindsAsync(server, header, valueId));
            }
            finally
            {
                await server.StopAsync();
            }
        }

        [Fact]
        public async Task WrittenValueReachesASubscriptionThroughPublish()
        {
            var server = new StandardServer(TelemetryContext.Null);
            await server.StartAsync(CreateConfiguration());
            try
            {
                RequestHeader header = await OpenSessionAsync(server);
                await server.NodeManagerLifecycle.AddAsync(new TestNodeManagerFactory(1));
                // AddAsync has already run, so GetIndex finds the test namespace in the table.
                ushort ns = (ushort)server.CurrentInstance.NamespaceUris.GetIndex(TestNamespace);
                var valueId = new NodeId("Value", ns);

                // After the header: requested publishing interval 50 ms, lifetime count 100,
                // keep-alive count 10, no notification limit (0), publishing enabled and priority
                // 0.
                CreateSubscriptionResponse subscription = await server.CreateSubscriptionAsync(null, header, 50, 100, 10, 0, true, 0);
                CreateMonitoredItemsResponse items = await server.CreateMonitoredItemsAsync(
                    null,
                    header,
                    subscription.SubscriptionId,
                    TimestampsToReturn.Both,
                    [new MonitoredItemCreateRequest
                    {
                        ItemToMonitor = new ReadValueId { NodeId = valueId, AttributeId = Attributes.Value },
                        MonitoringMode = MonitoringMode.Reporting,
                        RequestedParameters = new MonitoringParameters { ClientHandle = 7, SamplingInterval = 0, QueueSize = 10, DiscardOldest = true }
                    }]);
                Assert.True(StatusCode.IsGood(items.Results[0].StatusCode));

                WriteResponse written = await server.WriteAsync(
                    null,
                    header,
                    [new WriteValue { NodeId = valueId, AttributeId = Attributes.Value, Value = new DataValue(new Variant(42)) }]);
                Assert.True(StatusCode.IsGood(written.Results[0]));
                // The write is checked both by its result code and by reading the value back.
                Assert.Equal(42, ValueOf(await ReadAsync(server, header, valueId)));

                var seen = new List<int>();
                // Publishes up to 20 times until a notification carries 42. Earlier messages may
                // hold the initial value 1 or no data at all.
                for (int ii = 0; ii < 20 && !seen.Contains(42); ii++)
                {
                    PublishResponse published = await server.PublishAsync(null, header, default);
                    foreach (ExtensionObject data in published.NotificationMessage.NotificationData)
                    {
                        if (data.TryGetValue(out DataChangeNotification changes))
                        {
                            foreach (MonitoredItemNotification change in changes.MonitoredItems)
                            {
                                // Every data change must come from the one monitored item.
                                Assert.Equal(7u, change.ClientHandle);
                                if (change.Value.WrappedValue.TryGetValue(out int number))
                                {
                                    seen.Add(number);
                                }
                            }
                        }
                    }
                }
                Assert.Contains(42, seen);
            }
            finally
            {
                await server.StopAsync();
            }
        }

        [Fact]
        public async Task CallTranslateAndBrowseNextReachTheNodeManager()
        {
            var server = new StandardServer(TelemetryContext.Null);
            await server.StartAsync(CreateConfiguration());
            try
            {
                RequestHeader header = await OpenSessionAsync(server);
                await server.NodeManagerLifecycle.AddAsync(new TestNodeManagerFactory(1));
                ushort ns = (ushort)server.CurrentInstance.NamespaceUris.GetIndex(TestNamespace);

                // Routes to Double on the Device object, whose handler returns twice its input: 21
                // becomes 42.
                CallResponse called = await server.CallAsync(
                    null,
                    header,
                    [new CallMethodRequest
                    {
                        ObjectId = new NodeId("Device", ns),
                        MethodId = new NodeId("Device.Double", ns),
                        InputArguments = [new Variant(21)]
                    }]);
                Assert.True(StatusCode.IsGood(called.Results[0].StatusCode), called.Results[0].StatusCode.ToString());
                Assert.True(called.Results[0].OutputArguments[0].TryGetValue(out int doubled));
                Assert.Equal(42, doubled);

                // The path goes from the Objects folder through Organizes to Device, then through
                // HasComponent to Double. It must resolve to Device.Double.
                TranslateBrowsePathsToNodeIdsResponse translated = await server.TranslateBrowsePathsToNodeIdsAsync(
                    null,
                    header,
                    [new BrowsePath
                    {
                        StartingNode = ObjectIds.ObjectsFolder,
                        RelativePath = new RelativePath
                        {
                            Elements =
                            [
                                new RelativePathElement { ReferenceTypeId = ReferenceTypeIds.Organizes, TargetName = new QualifiedName("Device", ns) },
                                new RelativePathElement { ReferenceTypeId = ReferenceTypeIds.HasComponent, TargetName = new QualifiedName("Double", ns) }
                            ]
                        }
                    }]);
                Assert.True(StatusCode.IsGood(translated.Results[0].StatusCode), translated.Results[0].StatusCode.ToString());
                Assert.Equal((ExpandedNodeId)new NodeId("Device.Double", ns), translated.Results[0].Targets[0].TargetId);

                // One reference per page: the Objects folder is walked through continuation points.
                var found = new List<ExpandedNodeId>();
                // A limit of one reference per node makes the server split the Organizes
                // references of the Objects folder across continuation points.
                BrowseResponse browsed = await server.BrowseAsync(
                    null,
                    header,
                    null,
                    1,
                    [new BrowseDescription
                    {
                        NodeId = ObjectIds.ObjectsFolder,
                        BrowseDirection = BrowseDirection.Forward,
                        ReferenceTypeId = ReferenceTypeIds.Organizes,
                        IncludeSubtypes = true,
                        ResultMask = (uint)BrowseResultMask.All
                    }]);
                BrowseResult page = browsed.Results[0];
                int pages = 1;
                foreach (ReferenceDescription reference in page.References)
                {
                    found.Add(reference.NodeId);
                }
                // Follows continuation points until none remains, with 10 pages as the upper
                // bound.
                while (!page.ContinuationPoint.IsNull && pages < 10)
                {
                    Assert.True(page.References.Count <= 1);
                    // Passing false for release asks for the next page rather than discarding the
                    // point.
                    BrowseNextResponse next = await server.BrowseNextAsync(null, header, false, [page.ContinuationPoint]);
                    page = next.Results[0];
                    pages++;
                    foreach (ReferenceDescription reference in page.References)
                    {
                        found.Add(reference.NodeId);
                    }
                }
                // At least two pages shows that paging happened. Both test nodes must be among the
                // references collected from all pages.
                Assert.True(pages >= 2);
                Assert.Contains((ExpandedNodeId)new NodeId("Value", ns), found);
                Assert.Contains((ExpandedNodeId)new NodeId("Device", ns), found);
            }
            finally
            {
                await server.StopAsync();
            }
        }

        [Fact]
        public async Task ReportedEventReachesAnEventSubscriptionOnTheServerObject()
        {
            var server = new StandardServer(TelemetryContext.Null);
            await server.StartAsync(CreateConfiguration());
            try
            {
                RequestHeader header = await OpenSessionAsync(server);
                // The select clauses take Message, then SourceName, of BaseEventType, so
                // EventFields[0] and [1] hold them in that order.
                var filter = new EventFilter
                {
                    SelectClauses =
                    [
                        new SimpleAttributeOperand { TypeDefinitionId = ObjectTypeIds.BaseEventType, BrowsePath = [new QualifiedName("Message")], AttributeId = Attributes.Value },
                        new SimpleAttributeOperand { TypeDefinitionId = ObjectTypeIds.BaseEventType, BrowsePath = [new QualifiedName("SourceName")], AttributeId = Attributes.Value }
                    ]
                };
                // Client handle 9 and queue size 10 for the event item.
                await MonitorServerEventsAsync(server, header, filter, 9, 10);

                ISystemContext context = server.CurrentInstance.DefaultSystemContext;
                var e = new BaseEventState(null);
                e.Initialize(context, null, EventSeverity.Medium, new LocalizedText("Hello"));
                // Gives SourceName the value Test so the second select clause has something to
                // return.
                e.CreateOrReplaceSourceName(context, null, false).Value = "Test";
                // Reported through the server internals, where the monitored item on the Server
                // object picks it up.
                server.CurrentInstance.ReportEvent(context, e);

                var messages = new List<string?>();
                foreach (EventFieldList fields in await PublishEventsAsync(server, header))
                {
                    Assert.Equal(9u, fields.ClientHandle);
                    Assert.True(fields.EventFields[0].TryGetValue(out LocalizedText message));
                    messages.Add(message.Text);
                    Assert.True(fields.EventFields[1].TryGetValue(out string source));
                    Assert.Equal("Test", source);
                }
                // Exactly one event is expected, with the message Hello.
                Assert.Equal(["Hello"], messages);
            }
            finally
            {
                await server.StopAsync();
            }
        }

        [Fact]
        public async Task DeferredEventThatFailsWhileMoreArriveIsDeliveredOnTheNextFlush()
        {
            var server = new StandardServer(TelemetryContext.Null);
            await server.StartAsync(CreateConfiguration());
            try
            {
                // Built directly in the Prepared state, with a node manager that is never added to
                // the server.
                var generation = new NodeManagerGeneration(
                    new NodeManagerSlot(),
                    1,
                    new AsyncCustomNodeManager(server.CurrentInstance, CreateConfiguration(), TestNamespace),
                    NodeManagerGenerationState.Prepared);
                generation.ReadinessPending = true;
                generation.ReadinessPending = false;
                var delivered = new List<string>();
                bool fail = true;
                // On its first run, the callback defers a second delivery for event 7 and then
                // throws, so the first flush fails partway.
                Assert.True(generation.TryDeferEvent(7, () =>
                {
                    if (fail)
                    {
                        // A delivery for the same event arrives while the event is flushed.
                        fail = false;
                        generation.TryDeferEvent(7, () => { delivered.Add("late"); return Task.CompletedTask; }, 1, out _);
                        throw new InvalidOperationException("Not delivered.");
                    }
                    delivered.Add("first");
                    return Task.CompletedTask;
                }, 1, out _));

                // The first flush surfaces the failure as an AggregateException.
                await Assert.ThrowsAsync<AggregateException>(generation.FlushDeferredEventsAsync);
                // The second flush has to deliver both the failed delivery and the late one.
                await generation.FlushDeferredEventsAsync();
                // The retried delivery comes before the late one. After that flush, the generation
                // no longer defers events.
                Assert.Equal(["first", "late"], delivered);
                Assert.False(generation.IsDeferringEvents);
            }
            finally
            {
                await server.StopAsync();
            }
        }

        /// <summary>
        /// Only an anonymous token policy is offered, matching the AnonymousIdentityToken that
        /// OpenSessionAsync activates with.
        /// </summary>
        internal static ApplicationConfiguration CreateConfiguration()
        {
            return new ApplicationConfiguration
            {
                ApplicationName = "Opc.Ua.Server.Tests",
                ApplicationUri = "urn:localhost:Opc.Ua.Server.Tests",
                ApplicationType = ApplicationType.Server,
                ServerConfiguration = new ServerConfiguration
                {
                    UserTokenPolicies = [new UserTokenPolicy { TokenType = UserTokenType.Anonymous, PolicyId = "Anonymous" }]
                }
            };
        }

        internal static async Task<RequestHeader> OpenSessionAsync(StandardServer server)
        {
            // Called with a null context and a 32-byte client nonce. The session timeout is 60000
            // ms and the maximum response size is 0.
            CreateSessionResponse created = await server.CreateSessionAsync(
                null,
                new RequestHeader { Timestamp = DateTimeUtc.Now },
                new ApplicationDescription { ApplicationUri = "urn:localhost:client", ApplicationType = ApplicationType.Client },
                null,
                "opc.tcp://localhost:4840",
                "test",
                ByteString.From([.. new byte[32]]),
                default,
                60000,
                0);
            // Later calls authenticate with the token that CreateSession returned. The same header
            // object, timestamp included, serves every call of a test.
            var header = new RequestHeader { AuthenticationToken = created.AuthenticationToken, Timestamp = DateTimeUtc.Now };
            // Activating with empty signatures and the anonymous token is what lets the session
            // use the other services.
            await server.ActivateSessionAsync(
                null,
                header,
                new SignatureData(),
                default,
                default,
                new ExtensionObject(new AnonymousIdentityToken { PolicyId = "Anonymous" }),
                new SignatureData());
            return header;
        }

        /// <summary>
        /// Creates a subscription with an event item on the Server object.
        /// </summary>
        internal static async Task MonitorServerEventsAsync(StandardServer server, RequestHeader header, EventFilter filter, uint clientHandle, uint queueSize)
        {
            // Same subscription parameters as the data-change test: 50 ms publishing, lifetime
            // 100, keep-alive 10.
            CreateSubscriptionResponse subscription = await server.CreateSubscriptionAsync(null, header, 50, 100, 10, 0, true, 0);
            CreateMonitoredItemsResponse items = await server.CreateMonitoredItemsAsync(
                null,
                header,
                subscription.SubscriptionId,
                TimestampsToReturn.Neither,
                [new MonitoredItemCreateRequest
                {
                    // Events are monitored through the EventNotifier attribute of the Server
                    // object, with the filter wrapped in an ExtensionObject.
                    ItemToMonitor = new ReadValueId { NodeId = ObjectIds.Server, AttributeId = Attributes.EventNotifier },
                    MonitoringMode = MonitoringMode.Reporting,
                    RequestedParameters = new MonitoringParameters { ClientHandle = clientHandle, QueueSize = queueSize, Filter = new ExtensionObject(filter) }
                }]);
            Assert.True(StatusCode.IsGood(items.Results[0].StatusCode), items.Results[0].StatusCode.ToString());
        }

        /// <summary>
        /// Publishes until a message carries events, and returns their fields.
        /// </summary>
        internal static async Task<List<EventFieldList>> PublishEventsAsync(StandardServer server, RequestHeader header)
        {
            var events = new List<EventFieldList>();
            // Publishes up to 20 times and stops after the first message that carries events. The
            // result is empty if none arrives.
            for (int ii = 0; ii < 20 && events.Count == 0; ii++)
            {
                PublishResponse published = await server.PublishAsync(null, header, default);
                foreach (ExtensionObject data in published.NotificationMessage.NotificationData)
                {
                    if (data.TryGetValue(out EventNotificationList list))
                    {
                        events.AddRange(list.Events);
                    }
                }
            }
            return events;
        }

        private static int ValueOf(DataValue value)
        {
            // A bad status fails the test with that status as the message, and a non-Int32 value
            // fails too.
            Assert.True(StatusCode.IsGood(value.StatusCode), value.StatusCode.ToString());
            Assert.True(value.WrappedValue.TryGetValue(out int number));
            return number;
        }

        private static async Task<DataValue> ReadAsync(StandardServer server, RequestHeader header, NodeId nodeId)
        {
            // A max age of 0 asks for the current value.
            ReadResponse response = await server.ReadAsync(
                null,
                header,
                0,
                TimestampsToReturn.Neither,
                [new ReadValueId { NodeId = nodeId, AttributeId = Attributes.Value }]);
            return response.Results[0];
        }

        private static async Task<bool> BrowseObjectsFindsAsync(StandardServer server, RequestHeader header, NodeId nodeId)
        {
            // A reference limit of 0 means no limit, and NodeClassMask 0 means all node classes,
            // so one call returns every hierarchical child.
            BrowseResponse response = await server.BrowseAsync(
                null,
                header,
                null,
                0,
                [new BrowseDescription
                {
                    NodeId = ObjectIds.ObjectsFolder,
                    BrowseDirection = BrowseDirection.Forward,
                    ReferenceTypeId = ReferenceTypeIds.HierarchicalReferences,
                    IncludeSubtypes = true,
                    NodeClassMask = 0,
                    ResultMask = (uint)BrowseResultMask.All
                }]);
            foreach (ReferenceDescription reference in response.Results[0].References)
            {
                // References hold ExpandedNodeIds, so the NodeId is converted before comparing.
                if (reference.NodeId == (ExpandedNodeId)nodeId)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Creates a node manager whose one variable holds the generation number.
        /// </summary>
        private sealed class TestNodeManagerFactory(int generation) : IAsyncNodeManagerFactory
        {
            public ArrayOf<string> NamespacesUris => [TestNamespace];

            public ValueTask<IAsyncNodeManager> CreateAsync(IServerInternal server, ApplicationConfiguration configuration, CancellationToken ct = default)
            {
                // Each call creates a new node manager carrying the generation given to this
                // factory.
                return new ValueTask<IAsyncNodeManager>(new TestNodeManager(server, configuration, generation));
            }
        }

        private sealed class TestNodeManager(IServerInternal server, ApplicationConfiguration configuration, int generation)
            : AsyncCustomNodeManager(server, configuration, TestNamespace)
        {
            protected override NodeStateCollection LoadPredefinedNodes(ISystemContext context)
            {
                var variable = new BaseDataVariableState(null)
                {
                    NodeId = new NodeId("Value", NamespaceIndex),
                    BrowseName = new QualifiedName("Value", NamespaceIndex),
                    DisplayName = new LocalizedText("Value"),
                    TypeDefinitionId = VariableTypeIds.BaseDataVariableType,
                    DataType = DataTypeIds.Int32,
                    ValueRank = ValueRanks.Scalar,
                    AccessLevel = AccessLevels.CurrentReadOrWrite,
                    UserAccessLevel = AccessLevels.CurrentReadOrWrite,
                    Value = new Variant(generation)
                };
                // An inverse Organizes reference to the Objects folder is what makes the folder
                // list this variable when it is browsed forward.
                variable.AddReference(ReferenceTypeIds.Organizes, true, ObjectIds.ObjectsFolder);

                var device = new BaseObjectState(null)
                {
                    NodeId = new NodeId("Device", NamespaceIndex),
                    BrowseName = new QualifiedName("Device", NamespaceIndex),
                    DisplayName = new LocalizedText("Device"),
                    TypeDefinitionId = ObjectTypeIds.BaseObjectType
                };
                device.AddReference(ReferenceTypeIds.Organizes, true, ObjectIds.ObjectsFolder);
                // Parented to device and joined by HasComponent, which is the reference the
                // translate path follows to reach Double.
                var method = new MethodState(device)
                {
                    NodeId = new NodeId("Device.Double", NamespaceIndex),
                    BrowseName = new QualifiedName("Double", NamespaceIndex),
                    DisplayName = new LocalizedText("Double"),
                    ReferenceTypeId = ReferenceTypeIds.HasComponent,
                    Executable = true,
                    UserExecutable = true,
                    OnCallMethod2 = (ISystemContext _, MethodState _, NodeId _, ArrayOf<Variant> inputs, List<Variant> outputs) =>
                    {
                        // Anything but exactly one Int32 input is answered with
                        // BadInvalidArgument.
                        if (inputs.Count != 1 || !inputs[0].TryGetValue(out int number))
                        {
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        }
                        // With 21 as input, the output is 42.
                        outputs[0] = new Variant(number * 2);
                        return ServiceResult.Good;
                    }
                };
                // Declares one Int32 input, Number, and one Int32 output, Doubled.
                method.CreateOrReplaceInputArguments(context).Value =
                    [new Argument { Name = "Number", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar }];
                method.CreateOrReplaceOutputArguments(context).Value =
                    [new Argument { Name = "Doubled", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar }];
                device.AddChild(method);
                // Only the variable and device are returned; the method is reached as a child of
                // device.
                return [variable, device];
            }
        }
    }
}
