using Opc.Ua;
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua
{
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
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

        /// <summary>
        /// Fetches the LimitState child node. Returns the cached value when called on the
        /// same client instance a second time.
        /// </summary>
        public async ValueTask<ExclusiveLimitStateMachineTypeClient> GetLimitStateAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_limitState != null)
            {
                return m_limitState;
            }

            NodeId childNodeId = await ResolveChildNodeIdAsync(
                Namespaces.OpcUa,
                BrowseNames.LimitState,
                ct).ConfigureAwait(false);
            if (childNodeId.IsNull)
            {
                return null;
            }

            var fresh = new ExclusiveLimitStateMachineTypeClient(Session, childNodeId, telemetry);
            return Interlocked.CompareExchange(ref m_limitState, fresh, null) ?? fresh;
        }
    }
}
