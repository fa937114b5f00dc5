using System;
using Opc.Ua;
using System.CodeDom.Compiler;
using System.Threading;
using System.Threading.Tasks;

#nullable enable

namespace Opc.Ua
{
    /// <summary>
    /// Client-side typed proxy for the ExclusiveLimitStateMachineType ObjectType.
    /// </summary>
    /// <remarks>
    /// <para>Children are resolved lazily on first access via
    /// ResolveChildNodeIdAsync; the resolved value
    /// is cached for subsequent reads.</para>
    /// </remarks>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class ExclusiveLimitStateMachineTypeClient : FiniteStateMachineTypeClient
    {
        private StateTypeClient? m_high;
        private StateTypeClient? m_highHigh;
        private TransitionTypeClient? m_highHighToHigh;
        private TransitionTypeClient? m_highToHighHigh;
        private StateTypeClient? m_low;
        private StateTypeClient? m_lowLow;
        private TransitionTypeClient? m_lowLowToLow;
        private TransitionTypeClient? m_lowToLowLow;

        /// <summary>
        /// Initializes a new client wrapper for the node identified by
        /// <paramref name="objectId"/>.
        /// </summary>
        public ExclusiveLimitStateMachineTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
            : base(
                session,
                objectId,
                telemetry)
        {
        }


        /// <summary>
        /// Child state for the high limit reached or exceeded.
        /// </summary>
        public async ValueTask<StateTypeClient?> GetHighAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_high != null)
            {
                return m_high;
            }
            var childId = await ResolveChildNodeIdAsync(
                Namespaces.OpcUa,
                Opc.Ua.BrowseNames.High,
                ct).ConfigureAwait(false);
            if (childId.IsNull)
            {
                return null;
            }
            var value = new StateTypeClient(
                Session,
                childId,
                telemetry);
            return Interlocked.CompareExchange(
                ref m_high,
                value,
                null) ?? value;
        }

        /// <summary>
        /// Child state for the highHigh limit reached or exceeded.
        /// </summary>
        public async ValueTask<StateTypeClient?> GetHighHighAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_highHigh != null)
            {
                return m_highHigh;
            }
            var childId = await ResolveChildNodeIdAsync(
                Namespaces.OpcUa,
                Opc.Ua.BrowseNames.HighHigh,
                ct).ConfigureAwait(false);
            if (childId.IsNull)
            {
                return null;
            }
            var value = new StateTypeClient(
                Session,
                childId,
                telemetry);
            return Interlocked.CompareExchange(
                ref m_highHigh,
                value,
                null) ?? value;
        }

        /// <summary>
        /// Child transition from the state in HighHigh our of HighHigh limit to in High.
        /// </summary>
        public async ValueTask<TransitionTypeClient?> GetHighHighToHighAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_highHighToHigh != null)
            {
                return m_highHighToHigh;
            }
            var childId = await ResolveChildNodeIdAsync(
                Namespaces.OpcUa,
                Opc.Ua.BrowseNames.HighHighToHigh,
                ct).ConfigureAwait(false);
            if (childId.IsNull)
            {
                return null;
            }
            var value = new TransitionTypeClient(
                Session,
                childId,
                telemetry);
            return Interlocked.CompareExchange(
                ref m_highHighToHigh,
                value,
                null) ?? value;
        }

        /// <summary>
        /// Child transition from the state in High into HighHigh limit.
        /// </summary>
        public async ValueTask<TransitionTypeClient?> GetHighToHighHighAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_highToHighHigh != null)
            {
                return m_highToHighHigh;
            }
            var childId = await ResolveChildNodeIdAsync(
                Namespaces.OpcUa,
                Opc.Ua.BrowseNames.HighToHighHigh,
                ct).ConfigureAwait(false);
            if (childId.IsNull)
            {
                return null;
            }
            var value = new TransitionTypeClient(
                Session,
                childId,
                telemetry);
            return Interlocked.CompareExchange(
                ref m_highToHighHigh,
                value,
                null) ?? value;
        }

        /// <summary>
        /// Child state for the low limit reached or exceeded.
        /// </summary>
        public async ValueTask<StateTypeClient?> GetLowAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_low != null)
            {
                return m_low;
            }
            var childId = await ResolveChildNodeIdAsync(
                Namespaces.OpcUa,
                Opc.Ua.BrowseNames.Low,
                ct).ConfigureAwait(false);
            if (childId.IsNull)
            {
                return null;
            }
            var value = new StateTypeClient(
                Session,
                childId,
                telemetry);
            return Interlocked.CompareExchange(
                ref m_low,
                value,
                null) ?? value;
        }

        /// <summary>
        /// Child state for the lowLow limit reached or exceeded.
        /// </summary>
        public async ValueTask<StateTypeClient?> GetLowLowAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_lowLow != null)
            {
                return m_lowLow;
            }
            var childId = await ResolveChildNodeIdAsync(
                Namespaces.OpcUa,
                Opc.Ua.BrowseNames.LowLow,
                ct).ConfigureAwait(false);
            if (childId.IsNull)
            {
                return null;
            }
            var value = new StateTypeClient(
                Session,
                childId,
                telemetry);
            return Interlocked.CompareExchange(
                ref m_lowLow,
                value,
                null) ?? value;
        }

        /// <summary>
        /// Child transition from the state in LowLow our of Low limit to in Low.
        /// </summary>
        public async ValueTask<TransitionTypeClient?> GetLowLowToLowAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_lowLowToLow != null)
            {
                return m_lowLowToLow;
            }
            var childId = await ResolveChildNodeIdAsync(
                Namespaces.OpcUa,
                Opc.Ua.BrowseNames.LowLowToLow,
                ct).ConfigureAwait(false);
            if (childId.IsNull)
            {
                return null;
            }
            var value = new TransitionTypeClient(
                Session,
                childId,
                telemetry);
            return Interlocked.CompareExchange(
                ref m_lowLowToLow,
                value,
                null) ?? value;
        }

        /// <summary>
        /// Child transition from the state in Low out of Low limit into LowLow limit.
        /// </summary>
        public async ValueTask<TransitionTypeClient?> GetLowToLowLowAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_lowToLowLow != null)
            {
                return m_lowToLowLow;
            }
            var childId = await ResolveChildNodeIdAsync(
                Namespaces.OpcUa,
                Opc.Ua.BrowseNames.LowToLowLow,
                ct).ConfigureAwait(false);
            if (childId.IsNull)
            {
                return null;
            }
            var value = new TransitionTypeClient(
                Session,
                childId,
                telemetry);
            return Interlocked.CompareExchange(
                ref m_lowToLowLow,
                value,
                null) ?? value;
        }
    }
}
