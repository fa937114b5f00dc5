using Opc.Ua;
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua
{
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class DatagramConnectionTransportTypeClient : ConnectionTransportTypeClient
    {
        private NetworkAddressTypeClient m_discoveryAddress;
        public DatagramConnectionTransportTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Fetches the DiscoveryAddress child node. Returns the cached value when called on the
        /// same client instance a second time.
        /// </summary>
        public async ValueTask<NetworkAddressTypeClient> GetDiscoveryAddressAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_discoveryAddress != null)
            {
                return m_discoveryAddress;
            }

            NodeId childNodeId = await ResolveChildNodeIdAsync(
                Namespaces.OpcUa,
                BrowseNames.DiscoveryAddress,
                ct).ConfigureAwait(false);
            if (childNodeId.IsNull)
            {
                return null;
            }

            var fresh = new NetworkAddressTypeClient(Session, childNodeId, telemetry);
            return Interlocked.CompareExchange(ref m_discoveryAddress, fresh, null) ?? fresh;
        }
    }
}
