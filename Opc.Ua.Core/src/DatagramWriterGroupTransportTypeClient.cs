/*
 * Adds a lazily resolved Address child, wrapped as NetworkAddressTypeClient, to the WriterGroup
 * transport wrapper it derives from.
 */
#pragma warning disable CS1591
using System;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;

#nullable enable

namespace Opc.Ua
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class DatagramWriterGroupTransportTypeClient : WriterGroupTransportTypeClient
    {
        private NetworkAddressTypeClient? m_address;

        public DatagramWriterGroupTransportTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
        :
            base(session, objectId, telemetry)
        {
        }
        
        public async ValueTask<NetworkAddressTypeClient?> GetAddressAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            // A cache hit skips resolution. An unresolved child returns null and is not
            // remembered. Concurrent callers converge on the first wrapper stored through
            // CompareExchange.
            var current = m_address;
            if (current is not null)
            {
                return current;
            }
            
            var childNodeId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "Address", ct).ConfigureAwait(false);
            if (childNodeId.IsNull)
            {
                return null;
            }
            
            var client = new NetworkAddressTypeClient(Session, childNodeId, telemetry);
            return Interlocked.CompareExchange(ref m_address, client, null) ?? client;
        }
    }
}
