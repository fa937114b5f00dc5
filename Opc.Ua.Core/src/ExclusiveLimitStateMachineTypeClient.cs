using System.CodeDom.Compiler;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua
{
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class ExclusiveLimitStateMachineTypeClient : FiniteStateMachineTypeClient
    {
        private StateTypeClient m_high;
        private StateTypeClient m_highHigh;
        private TransitionTypeClient m_highHighToHigh;
        private TransitionTypeClient m_highToHighHigh;
        private StateTypeClient m_low;
        private StateTypeClient m_lowLow;
        private TransitionTypeClient m_lowLowToLow;
        private TransitionTypeClient m_lowToLowLow;

        public ExclusiveLimitStateMachineTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        public async ValueTask<StateTypeClient> GetHighAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_high != null)
            {
                return m_high;
            }

            NodeId nodeId = await ResolveChildNodeIdAsync(
                "http://opcfoundation.org/UA/",
                "High",
                ct).ConfigureAwait(false);

            if (nodeId.IsNull)
            {
                return null;
            }

            var client = new StateTypeClient(
                Session,
                nodeId,
                telemetry);

            return Interlocked.CompareExchange(
                ref m_high,
                client,
                null) ?? client;
        }
        public async ValueTask<StateTypeClient> GetHighHighAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_highHigh != null)
            {
                return m_highHigh;
            }

            NodeId nodeId = await ResolveChildNodeIdAsync(
                "http://opcfoundation.org/UA/",
                "HighHigh",
                ct).ConfigureAwait(false);

            if (nodeId.IsNull)
            {
                return null;
            }

            var client = new StateTypeClient(
                Session,
                nodeId,
                telemetry);

            return Interlocked.CompareExchange(
                ref m_highHigh,
                client,
                null) ?? client;
        }
        public async ValueTask<TransitionTypeClient> GetHighHighToHighAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_highHighToHigh != null)
            {
                return m_highHighToHigh;
            }

            NodeId nodeId = await ResolveChildNodeIdAsync(
                "http://opcfoundation.org/UA/",
                "HighHighToHigh",
                ct).ConfigureAwait(false);

            if (nodeId.IsNull)
            {
                return null;
            }

            var client = new TransitionTypeClient(
                Session,
                nodeId,
                telemetry);

            return Interlocked.CompareExchange(
                ref m_highHighToHigh,
                client,
                null) ?? client;
        }
        public async ValueTask<TransitionTypeClient> GetHighToHighHighAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_highToHighHigh != null)
            {
                return m_highToHighHigh;
            }

            NodeId nodeId = await ResolveChildNodeIdAsync(
                "http://opcfoundation.org/UA/",
                "HighToHighHigh",
                ct).ConfigureAwait(false);

            if (nodeId.IsNull)
            {
                return null;
            }

            var client = new TransitionTypeClient(
                Session,
                nodeId,
                telemetry);

            return Interlocked.CompareExchange(
                ref m_highToHighHigh,
                client,
                null) ?? client;
        }
        public async ValueTask<StateTypeClient> GetLowAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_low != null)
            {
                return m_low;
            }

            NodeId nodeId = await ResolveChildNodeIdAsync(
                "http://opcfoundation.org/UA/",
                "Low",
                ct).ConfigureAwait(false);

            if (nodeId.IsNull)
            {
                return null;
            }

            var client = new StateTypeClient(
                Session,
                nodeId,
                telemetry);

            return Interlocked.CompareExchange(
                ref m_low,
                client,
                null) ?? client;
        }
        public async ValueTask<StateTypeClient> GetLowLowAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_lowLow != null)
            {
                return m_lowLow;
            }

            NodeId nodeId = await ResolveChildNodeIdAsync(
                "http://opcfoundation.org/UA/",
                "LowLow",
                ct).ConfigureAwait(false);

            if (nodeId.IsNull)
            {
                return null;
            }

            var client = new StateTypeClient(
                Session,
                nodeId,
                telemetry);

            return Interlocked.CompareExchange(
                ref m_lowLow,
                client,
                null) ?? client;
        }
        public async ValueTask<TransitionTypeClient> GetLowLowToLowAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_lowLowToLow != null)
            {
                return m_lowLowToLow;
            }

            NodeId nodeId = await ResolveChildNodeIdAsync(
                "http://opcfoundation.org/UA/",
                "LowLowToLow",
                ct).ConfigureAwait(false);

            if (nodeId.IsNull)
            {
                return null;
            }

            var client = new TransitionTypeClient(
                Session,
                nodeId,
                telemetry);

            return Interlocked.CompareExchange(
                ref m_lowLowToLow,
                client,
                null) ?? client;
        }
        public async ValueTask<TransitionTypeClient> GetLowToLowLowAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_lowToLowLow != null)
            {
                return m_lowToLowLow;
            }

            NodeId nodeId = await ResolveChildNodeIdAsync(
                "http://opcfoundation.org/UA/",
                "LowToLowLow",
                ct).ConfigureAwait(false);

            if (nodeId.IsNull)
            {
                return null;
            }

            var client = new TransitionTypeClient(
                Session,
                nodeId,
                telemetry);

            return Interlocked.CompareExchange(
                ref m_lowToLowLow,
                client,
                null) ?? client;
        }
    }
}
