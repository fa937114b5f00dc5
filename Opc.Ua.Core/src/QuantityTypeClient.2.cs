#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
#pragma warning disable CS8618 // Non-nullable property/field must contain a non-null value (OPC UA types with XmlEncoder are safe)
#pragma warning disable CS0164 // This label has not been referenced

using System;
using System.CodeDom.Compiler;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua
{
    /// <summary>
    /// A client class for the QuantityType ObjectType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class QuantityTypeClient : BaseObjectTypeClient
    {
        public QuantityTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
        : base(session, objectId, telemetry)
        {
        }

        private BaseObjectTypeClient? m_serverUnits;

        /// <summary>
        /// The ServerUnits child.
        /// </summary>
        public async ValueTask<BaseObjectTypeClient?> GetServerUnitsAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_serverUnits is not null)
            {
                return m_serverUnits;
            }

            var childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "ServerUnits", ct).ConfigureAwait(false);

            if (childId.IsNull)
            {
                return null;
            }

            var clientObject = new BaseObjectTypeClient(Session, childId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_serverUnits, clientObject, null) ?? clientObject;
        }
    }
}
