/*
 * Tests that load a NodeSet2 XML document into a running server as a runtime node manager and
 * check the outcome. Each test writes the XML to a uniquely named temp file and starts a server.
 * Each also stops that server and deletes the file in a finally block, so cleanup happens even
 * when an assertion fails. The first test adds the manager through the lifecycle and checks the
 * configure callback, a Value read and the type tree. The second prepares the same addition as a
 * batch and disposes it uncommitted, expecting no namespace or type to remain.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Opc.Ua.Server.RuntimeNodeSet;

namespace Opc.Ua.Server.Tests
{
    /// <summary>
    /// A NodeSet2 file loaded at run time into a node manager of a running server, configured
    /// through the node manager builder.
    /// </summary>
    public class RuntimeNodeSetTests
    {
        /// <summary>
        /// Node ids written as ns=1 refer to the document's own NamespaceUris entry, so the server
        /// remaps them to whatever index it gives that URI. The inverse HasSubtype to i=58 is what
        /// makes PumpType a subtype of BaseObjectType, which is checked below. Speed starts at
        /// 1500, the number both assertions of the first test expect.
        /// </summary>
        private const string NodeSet = """
            <UANodeSet xmlns="http://opcfoundation.org/UA/2011/03/UANodeSet.xsd">
              <NamespaceUris><Uri>urn:opcua:server:tests:nodeset</Uri></NamespaceUris>
              <Aliases>
                <Alias Alias="Int32">i=6</Alias>
                <Alias Alias="HasSubtype">i=45</Alias>
                <Alias Alias="HasTypeDefinition">i=40</Alias>
              </Aliases>
              <UAObjectType NodeId="ns=1;i=1000" BrowseName="1:PumpType">
                <DisplayName>PumpType</DisplayName>
                <References><Reference ReferenceType="HasSubtype" IsForward="false">i=58</Reference></References>
              </UAObjectType>
              <UAObject NodeId="ns=1;i=2000" BrowseName="1:Pump">
                <DisplayName>Pump</DisplayName>
                <References>
                  <Reference ReferenceType="i=35" IsForward="false">i=85</Reference>
                  <Reference ReferenceType="HasTypeDefinition">ns=1;i=1000</Reference>
                </References>
              </UAObject>
              <UAVariable NodeId="ns=1;i=2001" BrowseName="1:Speed" DataType="Int32" ParentNodeId="ns=1;i=2000" AccessLevel="3">
                <DisplayName>Speed</DisplayName>
                <References>
                  <Reference ReferenceType="i=47" IsForward="false">ns=1;i=2000</Reference>
                  <Reference ReferenceType="HasTypeDefinition">i=63</Reference>
                </References>
                <Value><Int32 xmlns="http://opcfoundation.org/UA/2008/02/Types.xsd">1500</Int32></Value>
              </UAVariable>
            </UANodeSet>
            """;

        [Fact]
        public async Task NodeSetFileIsServedWithItsTypesAndConfiguredValues()
        {
            // The "N" format gives 32 hex digits without dashes, so concurrent runs never share a
            // file.
            string path = Path.Combine(Path.GetTempPath(), "nodeset-" + Guid.NewGuid().ToString("N") + ".xml");
            await File.WriteAllTextAsync(path, NodeSet);
            var server = new StandardServer(TelemetryContext.Null);
            await server.StartAsync(NodeManagerLifecycleTests.CreateConfiguration());
            try
            {
                // Holds -1 if Speed's value is not an int, so a wrong type fails the assertion
                // instead of passing silently.
                int configured = 0;
                await server.NodeManagerLifecycle.AddAsync(new RuntimeNodeSetNodeManagerFactory(new RuntimeNodeSetOptions
                {
                    Sources = [RuntimeNodeSetSource.FromFile(path)],
                    Configure = builder => configured = builder.Variable<int>("Pump/Speed").Node.WrappedValue.TryGetValue(out int speed) ? speed : -1
                }));
                // The callback has already run by the time AddAsync completes, or this would still
                // see 0.
                Assert.Equal(1500, configured);

                RequestHeader header = await NodeManagerLifecycleTests.OpenSessionAsync(server);
                // The index is looked up by URI because the server assigns it at load time, so
                // hard-coding 1 could hit another namespace.
                ushort ns = (ushort)server.CurrentInstance.NamespaceUris.GetIndex("urn:opcua:server:tests:nodeset");
                ReadResponse read = await server.ReadAsync(null, header, 0, TimestampsToReturn.Neither,
                    [new ReadValueId { NodeId = new NodeId(2001u, ns), AttributeId = Attributes.Value }]);
                Assert.True(read.Results[0].WrappedValue.TryGetValue(out int value));
                Assert.Equal(1500, value);
                Assert.True(server.CurrentInstance.TypeTree.IsTypeOf(new NodeId(1000u, ns), ObjectTypeIds.BaseObjectType));
            }
            finally
            {
                // The server is stopped before the file is deleted, so the node manager no longer
                // depends on the source.
                await server.StopAsync();
                File.Delete(path);
            }
        }

        [Fact]
        public async Task ABatchDisposedUncommittedLeavesTheServerTablesUnchanged()
        {
            string path = Path.Combine(Path.GetTempPath(), "nodeset-" + Guid.NewGuid().ToString("N") + ".xml");
            await File.WriteAllTextAsync(path, NodeSet);
            var server = new StandardServer(TelemetryContext.Null);
            await server.StartAsync(NodeManagerLifecycleTests.CreateConfiguration());
            try
            {
                // The current count is the index the test URI would take if appended, so it is the
                // place a leaked PumpType id would appear.
                ushort next = (ushort)server.CurrentInstance.NamespaceUris.Count;
                IPreparedNodeManagerBatch batch = await server.NodeManagerLifecycle.PrepareAsync(
                    [NodeManagerBatchChange.Add(new RuntimeNodeSetNodeManagerFactory(new RuntimeNodeSetOptions
                    {
                        Sources = [RuntimeNodeSetSource.FromFile(path)]
                    }))]);
                // Disposing without a commit is the only step between preparing and the
                // assertions.
                await batch.DisposeAsync();

                // GetIndex returns -1 when the URI is absent, showing the namespace table was not
                // extended.
                Assert.Equal(-1, server.CurrentInstance.NamespaceUris.GetIndex("urn:opcua:server:tests:nodeset"));
                Assert.False(server.CurrentInstance.TypeTree.IsKnown(new NodeId(1000u, next)));
            }
            finally
            {
                await server.StopAsync();
                File.Delete(path);
            }
        }
    }
}
