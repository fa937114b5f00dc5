using Opc.Ua;
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua
{
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class DatagramDataSetReaderTransportTypeClient : DataSetReaderTransportTypeClient
    {
        private NetworkAddressTypeClient m_address;
        public DatagramDataSetReaderTransportTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Fetches the Address child node. Returns the cached value when called on the
        /// same client instance a second time.
        /// </summary>
        public async ValueTask<NetworkAddressTypeClient> GetAddressAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_address != null)
            {
                return m_address;
            }

            NodeId childNodeId = await ResolveChildNodeIdAsync(
                Namespaces.OpcUa,
                BrowseNames.Address,
                ct).ConfigureAwait(false);
            if (childNodeId.IsNull)
            {
                return null;
            }

            var fresh = new NetworkAddressTypeClient(Session, childNodeId, telemetry);
            return Interlocked.CompareExchange(ref m_address, fresh, null) ?? fresh;
        }
    }
}
