/*
 * Extends the connection-transport wrapper with one lazily resolved child, DiscoveryAddress. The
 * child is exposed as a NetworkAddressTypeClient that is built once and shared between callers.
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
    public class DatagramConnectionTransportTypeClient : ConnectionTransportTypeClient
    {
        private NetworkAddressTypeClient? m_discoveryAddress;

        public DatagramConnectionTransportTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
        :
            base(session, objectId, telemetry)
        {
        }
        
        public async ValueTask<NetworkAddressTypeClient?> GetDiscoveryAddressAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            // Returns the cached wrapper when present. Otherwise it resolves the child and returns
            // null, without caching, if that fails. The compare-exchange keeps whichever wrapper
            // was stored first when calls overlap.
            var current = m_discoveryAddress;
            if (current is not null)
            {
                return current;
            }
            
            var childNodeId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "DiscoveryAddress", ct).ConfigureAwait(false);
            if (childNodeId.IsNull)
            {
                return null;
            }
            
            var client = new NetworkAddressTypeClient(Session, childNodeId, telemetry);
            return Interlocked.CompareExchange(ref m_discoveryAddress, client, null) ?? client;
        }
    }
}
