using System.CodeDom.Compiler;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua
{
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class ExclusiveLimitAlarmTypeClient : LimitAlarmTypeClient
    {
        private ExclusiveLimitStateMachineTypeClient m_limitState;

        public ExclusiveLimitAlarmTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        public async ValueTask<ExclusiveLimitStateMachineTypeClient> GetLimitStateAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_limitState != null)
            {
                return m_limitState;
            }

            NodeId nodeId = await ResolveChildNodeIdAsync(
                "http://opcfoundation.org/UA/",
                "LimitState",
                ct).ConfigureAwait(false);

            if (nodeId.IsNull)
            {
                return null;
            }

            var client = new ExclusiveLimitStateMachineTypeClient(
                Session,
                nodeId,
                telemetry);

            return Interlocked.CompareExchange(
                ref m_limitState,
                client,
                null) ?? client;
        }
    }
}
