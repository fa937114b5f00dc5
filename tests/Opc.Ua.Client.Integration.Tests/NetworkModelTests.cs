/*
 * Builds a reference network model with one priority mapping table, takes a snapshot of it, and
 * serves that snapshot from an in-process server. Its node manager turns each mapping table of the
 * snapshot into a PriorityMappingTableType object under Objects, with the entries as a child
 * variable. The test reads the table by node id through the client's network model client and
 * checks the one entry's label, PCP and DSCP values.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Client.Network;
using Opc.Ua.Server;
using Opc.Ua.Server.Network;

namespace Opc.Ua.Client.Integration.Tests
{
    /// <summary>
    /// The priority mapping table of the reference network model read through
    /// NetworkModelClient.
    /// </summary>
    public class NetworkModelTests
    {
        private const string kNamespace = "urn:localhost:client-integration-tests:network";

        [Fact]
        public async Task MappingTableOfTheReferenceModelIsReadWithItsEntries()
        {
            ReferenceNetworkModelProvider model = new NetworkModelBuilder()
                .AddMappingTable(new NetworkMappingTableSnapshot("Table")
                {
                    Entries = [new PriorityMappingEntryType { MappingUri = "urn:mapping", PriorityLabel = "high", PriorityValue_PCP = 5, PriorityValue_DSCP = 46 }]
                })
                .Build(DateTime.UtcNow, StatusCodes.Good);
            NetworkModelSnapshot snapshot = await model.ReadAsync();
            // The node manager is built from this snapshot rather than from the provider itself.
            await using InProcessServer server = await InProcessServer.StartAsync(builder => builder.AddNodeManager(new Factory(snapshot)));
            await using Session session = await server.ConnectAsync();

            NetworkMappingValues table = await session.GetNetworkModelClient(TelemetryContext.Null).ReadMappingTableAsync(
                new NodeId("Table", (ushort)session.NamespaceUris.GetIndex(kNamespace)));

            PriorityMappingEntryType entry = Assert.Single(table.Entries);
            // The byte cast and the uint suffix make the expected tuple's types match the entry's
            // fields.
            Assert.Equal(("high", (byte)5, 46u), (entry.PriorityLabel, entry.PriorityValue_PCP, entry.PriorityValue_DSCP));
        }

        private sealed class Factory(NetworkModelSnapshot snapshot) : IAsyncNodeManagerFactory
        {
            public ArrayOf<string> NamespacesUris => [kNamespace];

            public ValueTask<IAsyncNodeManager> CreateAsync(IServerInternal server, ApplicationConfiguration configuration, CancellationToken ct = default)
                => new(new NetworkNodeManager(server, configuration, snapshot));
        }

        /// <summary>
        /// Serves the mapping tables of a snapshot as PriorityMappingTableType objects; the server
        /// part has the network model only as a provider, not in its address space.
        /// </summary>
        private sealed class NetworkNodeManager(IServerInternal server, ApplicationConfiguration configuration, NetworkModelSnapshot snapshot)
            : AsyncCustomNodeManager(server, configuration, kNamespace)
        {
            protected override NodeStateCollection LoadPredefinedNodes(ISystemContext context)
            {
                var nodes = new NodeStateCollection();
                foreach (NetworkMappingTableSnapshot table in snapshot.MappingTables)
                {
                    var node = new BaseObjectState(null)
                    {
                        NodeId = new NodeId(table.Id, NamespaceIndex),
                        BrowseName = new QualifiedName(table.Id, NamespaceIndex),
                        DisplayName = new LocalizedText(table.Id),
                        TypeDefinitionId = ObjectTypeIds.PriorityMappingTableType
                    };
                    node.AddReference(ReferenceTypeIds.Organizes, true, ObjectIds.ObjectsFolder);
                    node.AddChild(new BaseDataVariableState(node)
                    {
                        NodeId = new NodeId(table.Id + ".Entries", NamespaceIndex),
                        BrowseName = new QualifiedName("PriorityMapppingEntries"),
                        ReferenceTypeId = ReferenceTypeIds.HasComponent,
                        TypeDefinitionId = VariableTypeIds.BaseDataVariableType,
                        DataType = DataTypeIds.PriorityMappingEntryType,
                        ValueRank = ValueRanks.OneDimension,
                        AccessLevel = AccessLevels.CurrentRead,
                        UserAccessLevel = AccessLevels.CurrentRead,
                        Value = Variant.FromStructure(table.Entries)
                    });
                    nodes.Add(node);
                }
                return nodes;
            }
        }
    }
}
