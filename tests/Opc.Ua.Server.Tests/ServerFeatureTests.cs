/*
 * Exercises four server features end to end. First, alias-name stores supplied through dependency
 * injection appear in the running server's registry once the hosted service has started. Second, a
 * FileState bound to in-memory content is driven by calling its Open, Read, Write and Close
 * methods directly. Third, priority mapping edits are made on a reference network model. Fourth,
 * events from a registered event source reach a session's server event subscription. CallAsync is
 * the shared helper that runs a method node and asserts a good result, and the session, monitoring
 * and publishing steps come from NodeManagerLifecycleTests helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Opc.Ua.Server.AliasNames;
using Opc.Ua.Server.FileSystem;
using Opc.Ua.Server.Fluent;
using Opc.Ua.Server.Hosting;
using Opc.Ua.Server.Network;

namespace Opc.Ua.Server.Tests
{
    /// <summary>
    /// Builder features of the server: alias-name stores joined at the host's start, a file bound
    /// through the file type binder, and the reference network model.
    /// </summary>
    public class ServerFeatureTests
    {
        [Fact]
        public async Task HostedServerRegistersTheAliasNameStores()
        {
            var services = new ServiceCollection();
            services.AddSingleton<ITelemetryContext>(TelemetryContext.Null);
            services.AddSingleton(NodeManagerLifecycleTests.CreateConfiguration());
            services.AddOpcUaServer();
            // The registration wraps one store, so after start the registry should hold exactly
            // that store under the category TagVariables.
            services.AddSingleton(new OpcUaServerAliasNameStoreRegistration(new Store("TagVariables")));
            using ServiceProvider provider = services.BuildServiceProvider();
            IHostedService host = provider.GetRequiredService<IHostedService>();
            // The host must be started before the server instance and its registry are read;
            // stopping it in finally shuts it down even when an assertion fails.
            await host.StartAsync(CancellationToken.None);
            try
            {
                var server = provider.GetRequiredService<StandardServer>();
                // The registry is reached by casting the current server instance to the provider
                // interface.
                IAliasNameStoreRegistry registry = ((IAliasNameStoreRegistryProvider)server.CurrentInstance).AliasNameStoreRegistry;
                Assert.Equal("TagVariables", Assert.Single(registry.Stores).CategoryName);
                // A second store of the same category is refused.
                Assert.Throws<InvalidOperationException>(() => registry.Register(new Store("TagVariables")));
            }
            finally
            {
                await host.StopAsync(CancellationToken.None);
            }
        }

        [Fact]
        public async Task BoundFileIsReadAndItsWrittenContentCommittedOnClose()
        {
            var context = new SystemContext(TelemetryContext.Null) { NamespaceUris = new NamespaceTable() };
            var file = new FileState(null);
            file.Create(context, new NodeId("File", 1), new QualifiedName("File", 1), new LocalizedText("File"), true);
            // The commit callback captures this variable, so it stays default unless a commit
            // actually happens.
            ByteString committed = default;
            // The binding starts with the content 1, 2, 3 and a callback that records what is
            // committed. Because commitOnClose is true, written content should reach the callback
            // when the file is closed, which the last assertion checks.
            await using IFileTypeBinding binding = new FileTypeBinder().Bind(
                file,
                context,
                (ByteString)new byte[] { 1, 2, 3 },
                (content, _) => { committed = content; return default; },
                commitOnClose: true);

            // Open mode 1 is the OPC UA FileType Read bit, and the call returns the new handle as
            // its first output. Reading up to 100 bytes through that handle returns all three
            // bytes.
            uint handle = (await CallAsync(context, file.Open, file.NodeId, new Variant((byte)1)))[0].TryGetValue(out uint read) ? read : 0;
            Assert.True((await CallAsync(context, file.Read, file.NodeId, new Variant(handle), new Variant(100)))[0].TryGetValue(out ByteString data));
            Assert.Equal(new byte[] { 1, 2, 3 }, data.ToArray());
            await CallAsync(context, file.Close, file.NodeId, new Variant(handle));

            // Mode 6 is Write (2) plus EraseExisting (4), so the old bytes are dropped and writing
            // the single byte 9 leaves exactly {9}.
            handle = (await CallAsync(context, file.Open, file.NodeId, new Variant((byte)6)))[0].TryGetValue(out uint written) ? written : 0;
            await CallAsync(context, file.Write, file.NodeId, new Variant(handle), new Variant((ByteString)new byte[] { 9 }));
            await CallAsync(context, file.Close, file.NodeId, new Variant(handle));
            // The committed value is only checked after Close, since commit happens on close.
            Assert.Equal(new byte[] { 9 }, committed.ToArray());
        }

        [Fact]
        public async Task PriorityMappingEditsPublishTheNextRevision()
        {
            // The model has one table named Table that can be edited and starts empty.
            ReferenceNetworkModelProvider model = new NetworkModelBuilder()
                .AddMappingTable(new NetworkMappingTableSnapshot("Table") { CanEdit = true, Entries = [] })
                .Build(DateTime.UtcNow, StatusCodes.Good);
            var entry = new PriorityMappingEntryType { MappingUri = "urn:mapping", PriorityLabel = "high", PriorityValue_PCP = 5, PriorityValue_DSCP = 46 };

            Assert.Equal(StatusCodes.Good, (uint)await model.EditPriorityMappingAsync("Table", entry, false));
            // Repeating the same edit with the same entry is rejected, and naming a table that
            // does not exist gives BadNotFound.
            Assert.Equal(StatusCodes.BadIndexRangeInvalid, (uint)await model.EditPriorityMappingAsync("Table", entry, false));
            Assert.Equal(StatusCodes.BadNotFound, (uint)await model.EditPriorityMappingAsync("Other", entry, false));
            NetworkModelSnapshot snapshot = await model.ReadAsync();
            // Only the first edit took effect, so the table holds exactly one entry.
            Assert.Equal("high", Assert.Single(snapshot.MappingTables[0].Entries).PriorityLabel);
        }

        [Fact]
        public async Task EventSourceEventsReachAServerEventSubscriptionWithTheirSourceFilledIn()
        {
            var server = new StandardServer(TelemetryContext.Null);
            await server.StartAsync(NodeManagerLifecycleTests.CreateConfiguration());
            // The registry is released before the server is stopped in the finally block.
            var registry = new EventSourceRegistry(server.CurrentInstance, Microsoft.Extensions.Logging.Abstractions.NullLogger.Instance);
            try
            {
                RequestHeader header = await NodeManagerLifecycleTests.OpenSessionAsync(server);
                // The single select clause reads SourceName from BaseEventType, so EventFields[0]
                // of each delivered event is its source name.
                var filter = new EventFilter
                {
                    SelectClauses = [new SimpleAttributeOperand { TypeDefinitionId = ObjectTypeIds.BaseEventType, BrowsePath = [new QualifiedName("SourceName")], AttributeId = Attributes.Value }]
                };
                await NodeManagerLifecycleTests.MonitorServerEventsAsync(server, header, filter, 1, 10);

                var pump = new BaseObjectState(null) { NodeId = new NodeId("Pump", 1), BrowseName = new QualifiedName("Pump", 1) };
                // Registering attaches the Events stream to the pump object, and the assertion
                // below expects each delivered event's source name to be Pump.
                registry.Register(pump, Events, new EventPublishOptions { AlwaysOn = true });

                List<EventFieldList> events = await NodeManagerLifecycleTests.PublishEventsAsync(server, header);
                // The value "?" marks an event whose first field is not a string, which would make
                // the assertion fail.
                Assert.Equal(["Pump"], events.Select(fields => fields.EventFields[0].TryGetValue(out string source) ? source : "?"));
            }
            finally
            {
                await registry.ReleaseAsync();
                await server.StopAsync();
            }

            // A local async iterator that yields one event. EnumeratorCancellation lets a token
            // passed when enumeration starts flow into the method.
            async IAsyncEnumerable<BaseEventState> Events([System.Runtime.CompilerServices.EnumeratorCancellation] CancellationToken cancellationToken)
            {
                // Yielding first means the iterator returns to its caller before it builds the
                // event.
                await Task.Yield();
                ISystemContext context = server.CurrentInstance.DefaultSystemContext;
                var e = new BaseEventState(null);
                e.Initialize(context, null, EventSeverity.Medium, new LocalizedText("Pumped"));
                // This adds the SourceName property to the event, so the select clause has a field
                // to read.
                e.CreateOrReplaceSourceName(context, null, false);
                yield return e;
            }
        }

        /// <summary>
        /// Calls a method node and returns its output arguments. The per-argument results list is
        /// discarded, and a bad result fails the test with the result's text as the message.
        /// </summary>
        internal static async Task<List<Variant>> CallAsync(ISystemContext context, MethodState method, NodeId objectId, params Variant[] inputs)
        {
            var outputs = new List<Variant>();
            ServiceResult result = await method.CallAsync(context, objectId, inputs, new List<ServiceResult>(), outputs, CancellationToken.None);
            Assert.True(ServiceResult.IsGood(result), result?.ToString());
            return outputs;
        }

        /// <summary>
        /// A minimal store that carries only a category name, which is what the registry compares
        /// when it refuses duplicates.
        /// </summary>
        private sealed class Store(string category) : IAliasNameStore
        {
            public string CategoryName { get; } = category;
        }
    }
}
