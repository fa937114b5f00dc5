using System;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;
using Opc.Ua.Schema.Types;

namespace Opc.Ua
{
    /// <summary>
    /// Client model for the <c>ShelvedStateMachineType</c> object type.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class ShelvedStateMachineTypeClient : FiniteStateMachineTypeClient
    {
        /// <summary>
        /// Creates a client model for the <c>ShelvedStateMachineType</c> type represented by the specified node.
        /// </summary>
        /// <param name="session">The active session that owns the node.</param>
        /// <param name="objectId">The node identifier of the object or node set model.</param>
        /// <param name="telemetry">The telemetry context used for logging.</param>
        public ShelvedStateMachineTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Shelves the Condition indefinitely.
        /// </summary>
        /// <param name="ct">The cancellation token used to cancel the operation.</param>
        /// <returns>The operation result.</returns>
        public async ValueTask OneShotShelveAsync(
            CancellationToken ct = default)
        {
            await CallMethodAsync(
            ExpandedNodeId.ToNodeId(
                MethodIds.ShelvedStateMachineType_OneShotShelve,
                Session.MessageContext.NamespaceUris,
                false),
            Namespaces.OpcUa,
            "OneShotShelve",
            ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Shelve the alarm indefinitely. The provided comment is inserted in the Condition.
        /// </summary>
        /// <param name="comment">The comment to insert in the Condition.</param>
        /// <param name="ct">The cancellation token used to cancel the operation.</param>
        /// <returns>The operation result.</returns>
        public async ValueTask OneShotShelve2Async(
            LocalizedText comment,
            CancellationToken ct = default)
        {
            await CallMethodAsync(
            ExpandedNodeId.ToNodeId(
                MethodIds.ShelvedStateMachineType_OneShotShelve2,
                Session.MessageContext.NamespaceUris,
                false),
            Namespaces.OpcUa,
            "OneShotShelve2",
            ct,
            Variant.From(comment)).ConfigureAwait(false);
        }

        /// <summary>
        /// Shelves the Condition for the specified shelvingTime.
        /// Upon completion of the shelvingTime period, the Condition is automatically unshelved and becomes active again.
        /// </summary>
        /// <param name="shelvingTime">The time in milliseconds that the Condition should be shelved.</param>
        /// <param name="ct">The cancellation token used to cancel the operation.</param>
        /// <returns>The operation result.</returns>
        public async ValueTask TimedShelveAsync(
            double shelvingTime,
            CancellationToken ct = default)
        {
            await CallMethodAsync(
            ExpandedNodeId.ToNodeId(
                MethodIds.ShelvedStateMachineType_TimedShelve,
                Session.MessageContext.NamespaceUris,
                false),
            Namespaces.OpcUa,
            "TimedShelve",
            ct,
            Variant.From(shelvingTime)).ConfigureAwait(false);
        }

        /// <summary>
        /// Shelve the alarm for the given shelvingTime. The provided comment is inserted in the Condition.
        /// Upon completion of the shelvingTime period, the Condition is automatically unshelved and becomes active again.
        /// </summary>
        /// <param name="shelvingTime">The time in milliseconds that the Condition should be shelved.</param>
        /// <param name="comment">The comment to insert in the Condition.</param>
        /// <param name="ct">The cancellation token used to cancel the operation.</param>
        /// <returns>The operation result.</returns>
        public async ValueTask TimedShelve2Async(
            double shelvingTime,
            LocalizedText comment,
            CancellationToken ct = default)
        {
            await CallMethodAsync(
            ExpandedNodeId.ToNodeId(
                MethodIds.ShelvedStateMachineType_TimedShelve2,
                Session.MessageContext.NamespaceUris,
                false),
            Namespaces.OpcUa,
            "TimedShelve2",
            ct,
            Variant.From(shelvingTime), Variant.From(comment)).ConfigureAwait(false);
        }

        /// <summary>
        /// Unshelves the Condition.
        /// </summary>
        /// <param name="ct">The cancellation token used to cancel the operation.</param>
        /// <returns>The operation result.</returns>
        public async ValueTask UnshelveAsync(
            CancellationToken ct = default)
        {
            await CallMethodAsync(
            ExpandedNodeId.ToNodeId(
                MethodIds.ShelvedStateMachineType_Unshelve,
                Session.MessageContext.NamespaceUris,
                false),
            Namespaces.OpcUa,
            "Unshelve",
            ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Unshelves the Alarm. The provided comment is inserted in the Condition.
        /// </summary>
        /// <param name="comment">The comment to insert in the Condition.</param>
        /// <param name="ct">The cancellation token used to cancel the operation.</param>
        /// <returns>The operation result.</returns>
        public async ValueTask Unshelve2Async(
            LocalizedText comment,
            CancellationToken ct = default)
        {
            await CallMethodAsync(
            ExpandedNodeId.ToNodeId(
                MethodIds.ShelvedStateMachineType_Unshelve2,
                Session.MessageContext.NamespaceUris,
                false),
            Namespaces.OpcUa,
            "Unshelve2",
            ct,
            Variant.From(comment)).ConfigureAwait(false);
        }

        private StateTypeClient m_oneShotShelved;

        /// <summary>
        /// Component OneShotShelved of a ShelvedStateMachineType object.
        /// </summary>
        /// <param name="telemetry">The telemetry context used for diagnostics.</param>
        /// <param name="ct">The cancellation token used to cancel the operation.</param>
        public async ValueTask<StateTypeClient> GetOneShotShelvedAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_oneShotShelved != null)
            {
                return m_oneShotShelved;
            }

            NodeId instanceId = await ResolveChildNodeIdAsync(
                Namespaces.OpcUa,
                "OneShotShelved",
                ct).ConfigureAwait(false);
            if (instanceId.IsNull)
            {
                // optional component missing from the instance
                return null;
            }

            var client = new StateTypeClient(Session, instanceId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_oneShotShelved, client, null) ?? client;
        }

        private TransitionTypeClient m_oneShotShelvedToTimedShelved;

        /// <summary>
        /// Component OneShotShelvedToTimedShelved of a ShelvedStateMachineType object.
        /// </summary>
        /// <param name="telemetry">The telemetry context used for diagnostics.</param>
        /// <param name="ct">The cancellation token used to cancel the operation.</param>
        public async ValueTask<TransitionTypeClient> GetOneShotShelvedToTimedShelvedAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_oneShotShelvedToTimedShelved != null)
            {
                return m_oneShotShelvedToTimedShelved;
            }

            NodeId instanceId = await ResolveChildNodeIdAsync(
                Namespaces.OpcUa,
                "OneShotShelvedToTimedShelved",
                ct).ConfigureAwait(false);
            if (instanceId.IsNull)
            {
                // optional component missing from the instance
                return null;
            }

            var client = new TransitionTypeClient(Session, instanceId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_oneShotShelvedToTimedShelved, client, null) ?? client;
        }

        private TransitionTypeClient m_oneShotShelvedToUnshelved;

        /// <summary>
        /// Component OneShotShelvedToUnshelved of a ShelvedStateMachineType object.
        /// </summary>
        /// <param name="telemetry">The telemetry context used for diagnostics.</param>
        /// <param name="ct">The cancellation token used to cancel the operation.</param>
        public async ValueTask<TransitionTypeClient> GetOneShotShelvedToUnshelvedAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_oneShotShelvedToUnshelved != null)
            {
                return m_oneShotShelvedToUnshelved;
            }

            NodeId instanceId = await ResolveChildNodeIdAsync(
                Namespaces.OpcUa,
                "OneShotShelvedToUnshelved",
                ct).ConfigureAwait(false);
            if (instanceId.IsNull)
            {
                // optional component missing from the instance
                return null;
            }

            var client = new TransitionTypeClient(Session, instanceId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_oneShotShelvedToUnshelved, client, null) ?? client;
        }

        private StateTypeClient m_timedShelved;

        /// <summary>
        /// Component TimedShelved of a ShelvedStateMachineType object.
        /// </summary>
        /// <param name="telemetry">The telemetry context used for diagnostics.</param>
        /// <param name="ct">The cancellation token used to cancel the operation.</param>
        public async ValueTask<StateTypeClient> GetTimedShelvedAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_timedShelved != null)
            {
                return m_timedShelved;
            }

            NodeId instanceId = await ResolveChildNodeIdAsync(
                Namespaces.OpcUa,
                "TimedShelved",
                ct).ConfigureAwait(false);
            if (instanceId.IsNull)
            {
                // optional component missing from the instance
                return null;
            }

            var client = new StateTypeClient(Session, instanceId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_timedShelved, client, null) ?? client;
        }

        private TransitionTypeClient m_timedShelvedToOneShotShelved;

        /// <summary>
        /// Component TimedShelvedToOneShotShelved of a ShelvedStateMachineType object.
        /// </summary>
        /// <param name="telemetry">The telemetry context used for diagnostics.</param>
        /// <param name="ct">The cancellation token used to cancel the operation.</param>
        public async ValueTask<TransitionTypeClient> GetTimedShelvedToOneShotShelvedAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_timedShelvedToOneShotShelved != null)
            {
                return m_timedShelvedToOneShotShelved;
            }

            NodeId instanceId = await ResolveChildNodeIdAsync(
                Namespaces.OpcUa,
                "TimedShelvedToOneShotShelved",
                ct).ConfigureAwait(false);
            if (instanceId.IsNull)
            {
                // optional component missing from the instance
                return null;
            }

            var client = new TransitionTypeClient(Session, instanceId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_timedShelvedToOneShotShelved, client, null) ?? client;
        }

        private TransitionTypeClient m_timedShelvedToUnshelved;

        /// <summary>
        /// Component TimedShelvedToUnshelved of a ShelvedStateMachineType object.
        /// </summary>
        /// <param name="telemetry">The telemetry context used for diagnostics.</param>
        /// <param name="ct">The cancellation token used to cancel the operation.</param>
        public async ValueTask<TransitionTypeClient> GetTimedShelvedToUnshelvedAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_timedShelvedToUnshelved != null)
            {
                return m_timedShelvedToUnshelved;
            }

            NodeId instanceId = await ResolveChildNodeIdAsync(
                Namespaces.OpcUa,
                "TimedShelvedToUnshelved",
                ct).ConfigureAwait(false);
            if (instanceId.IsNull)
            {
                // optional component missing from the instance
                return null;
            }

            var client = new TransitionTypeClient(Session, instanceId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_timedShelvedToUnshelved, client, null) ?? client;
        }

        private StateTypeClient m_unshelved;

        /// <summary>
        /// Component Unshelved of a ShelvedStateMachineType object.
        /// </summary>
        /// <param name="telemetry">The telemetry context used for diagnostics.</param>
        /// <param name="ct">The cancellation token used to cancel the operation.</param>
        public async ValueTask<StateTypeClient> GetUnshelvedAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_unshelved != null)
            {
                return m_unshelved;
            }

            NodeId instanceId = await ResolveChildNodeIdAsync(
                Namespaces.OpcUa,
                "Unshelved",
                ct).ConfigureAwait(false);
            if (instanceId.IsNull)
            {
                // optional component missing from the instance
                return null;
            }

            var client = new StateTypeClient(Session, instanceId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_unshelved, client, null) ?? client;
        }

        private TransitionTypeClient m_unshelvedToOneShotShelved;

        /// <summary>
        /// Component UnshelvedToOneShotShelved of a ShelvedStateMachineType object.
        /// </summary>
        /// <param name="telemetry">The telemetry context used for diagnostics.</param>
        /// <param name="ct">The cancellation token used to cancel the operation.</param>
        public async ValueTask<TransitionTypeClient> GetUnshelvedToOneShotShelvedAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_unshelvedToOneShotShelved != null)
            {
                return m_unshelvedToOneShotShelved;
            }

            NodeId instanceId = await ResolveChildNodeIdAsync(
                Namespaces.OpcUa,
                "UnshelvedToOneShotShelved",
                ct).ConfigureAwait(false);
            if (instanceId.IsNull)
            {
                // optional component missing from the instance
                return null;
            }

            var client = new TransitionTypeClient(Session, instanceId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_unshelvedToOneShotShelved, client, null) ?? client;
        }

        private TransitionTypeClient m_unshelvedToTimedShelved;

        /// <summary>
        /// Component UnshelvedToTimedShelved of a ShelvedStateMachineType object.
        /// </summary>
        /// <param name="telemetry">The telemetry context used for diagnostics.</param>
        /// <param name="ct">The cancellation token used to cancel the operation.</param>
        public async ValueTask<TransitionTypeClient> GetUnshelvedToTimedShelvedAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_unshelvedToTimedShelved != null)
            {
                return m_unshelvedToTimedShelved;
            }

            NodeId instanceId = await ResolveChildNodeIdAsync(
                Namespaces.OpcUa,
                "UnshelvedToTimedShelved",
                ct).ConfigureAwait(false);
            if (instanceId.IsNull)
            {
                // optional component missing from the instance
                return null;
            }

            var client = new TransitionTypeClient(Session, instanceId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_unshelvedToTimedShelved, client, null) ?? client;
        }
    }
}
