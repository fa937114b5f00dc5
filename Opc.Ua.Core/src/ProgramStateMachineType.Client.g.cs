#nullable enable
using System;
using System.CodeDom.Compiler;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua
{
    /// <summary>
    /// Typed client proxy for <see cref="ObjectTypeIds.ProgramStateMachineType"/>.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class ProgramStateMachineTypeClient : FiniteStateMachineTypeClient
    {
        private BaseObjectTypeClient? m_finalResultData;
        private StateTypeClient? m_halted;
        private TransitionTypeClient? m_haltedToReady;
        private StateTypeClient? m_ready;
        private TransitionTypeClient? m_readyToHalted;
        private TransitionTypeClient? m_readyToRunning;
        private StateTypeClient? m_running;
        private TransitionTypeClient? m_runningToHalted;
        private TransitionTypeClient? m_runningToReady;
        private TransitionTypeClient? m_runningToSuspended;
        private StateTypeClient? m_suspended;
        private TransitionTypeClient? m_suspendedToHalted;
        private TransitionTypeClient? m_suspendedToReady;
        private TransitionTypeClient? m_suspendedToRunning;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProgramStateMachineTypeClient"/> class.
        /// </summary>
        /// <param name="session">The OPC UA session.</param>
        /// <param name="objectId">The NodeId of the instance on the server.</param>
        /// <param name="telemetry">The telemetry context.</param>
        public ProgramStateMachineTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Invokes the Halt method.
        /// </summary>
        /// <param name="ct">The cancellation token.</param>
        public async ValueTask HaltAsync(CancellationToken ct = default)
        {
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.ProgramStateMachineType_Halt, Session.MessageContext.NamespaceUris),
                "http://opcfoundation.org/UA/",
                "Halt",
                ct
            ).ConfigureAwait(false);
        }

        /// <summary>
        /// Invokes the Reset method.
        /// </summary>
        /// <param name="ct">The cancellation token.</param>
        public async ValueTask ResetAsync(CancellationToken ct = default)
        {
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.ProgramStateMachineType_Reset, Session.MessageContext.NamespaceUris),
                "http://opcfoundation.org/UA/",
                "Reset",
                ct
            ).ConfigureAwait(false);
        }

        /// <summary>
        /// Invokes the Resume method.
        /// </summary>
        /// <param name="ct">The cancellation token.</param>
        public async ValueTask ResumeAsync(CancellationToken ct = default)
        {
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.ProgramStateMachineType_Resume, Session.MessageContext.NamespaceUris),
                "http://opcfoundation.org/UA/",
                "Resume",
                ct
            ).ConfigureAwait(false);
        }

        /// <summary>
        /// Invokes the Start method.
        /// </summary>
        /// <param name="ct">The cancellation token.</param>
        public async ValueTask StartAsync(CancellationToken ct = default)
        {
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.ProgramStateMachineType_Start, Session.MessageContext.NamespaceUris),
                "http://opcfoundation.org/UA/",
                "Start",
                ct
            ).ConfigureAwait(false);
        }

        /// <summary>
        /// Invokes the Suspend method.
        /// </summary>
        /// <param name="ct">The cancellation token.</param>
        public async ValueTask SuspendAsync(CancellationToken ct = default)
        {
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.ProgramStateMachineType_Suspend, Session.MessageContext.NamespaceUris),
                "http://opcfoundation.org/UA/",
                "Suspend",
                ct
            ).ConfigureAwait(false);
        }

        /// <summary>
        /// Gets the FinalResultData child.
        /// </summary>
        /// <param name="telemetry">The telemetry context.</param>
        /// <param name="ct">The cancellation token.</param>
        /// <returns>The typed client, or null if the child does not exist on the server.</returns>
        public async ValueTask<BaseObjectTypeClient?> GetFinalResultDataAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_finalResultData is not null)
            {
                return m_finalResultData;
            }

            var childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "FinalResultData", ct).ConfigureAwait(false);

            if (childId.IsNull)
            {
                return null;
            }

            var created = new BaseObjectTypeClient(
                Session, childId, telemetry);

            return Interlocked.CompareExchange(
                ref m_finalResultData, created, null) ?? created;
        }

        /// <summary>
        /// Gets the Halted child.
        /// </summary>
        /// <param name="telemetry">The telemetry context.</param>
        /// <param name="ct">The cancellation token.</param>
        /// <returns>The typed client, or null if the child does not exist on the server.</returns>
        public async ValueTask<StateTypeClient?> GetHaltedAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_halted is not null)
            {
                return m_halted;
            }

            var childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "Halted", ct).ConfigureAwait(false);

            if (childId.IsNull)
            {
                return null;
            }

            var created = new StateTypeClient(
                Session, childId, telemetry);

            return Interlocked.CompareExchange(
                ref m_halted, created, null) ?? created;
        }

        /// <summary>
        /// Gets the HaltedToReady child.
        /// </summary>
        /// <param name="telemetry">The telemetry context.</param>
        /// <param name="ct">The cancellation token.</param>
        /// <returns>The typed client, or null if the child does not exist on the server.</returns>
        public async ValueTask<TransitionTypeClient?> GetHaltedToReadyAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_haltedToReady is not null)
            {
                return m_haltedToReady;
            }

            var childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "HaltedToReady", ct).ConfigureAwait(false);

            if (childId.IsNull)
            {
                return null;
            }

            var created = new TransitionTypeClient(
                Session, childId, telemetry);

            return Interlocked.CompareExchange(
                ref m_haltedToReady, created, null) ?? created;
        }

        /// <summary>
        /// Gets the Ready child.
        /// </summary>
        /// <param name="telemetry">The telemetry context.</param>
        /// <param name="ct">The cancellation token.</param>
        /// <returns>The typed client, or null if the child does not exist on the server.</returns>
        public async ValueTask<StateTypeClient?> GetReadyAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_ready is not null)
            {
                return m_ready;
            }

            var childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "Ready", ct).ConfigureAwait(false);

            if (childId.IsNull)
            {
                return null;
            }

            var created = new StateTypeClient(
                Session, childId, telemetry);

            return Interlocked.CompareExchange(
                ref m_ready, created, null) ?? created;
        }

        /// <summary>
        /// Gets the ReadyToHalted child.
        /// </summary>
        /// <param name="telemetry">The telemetry context.</param>
        /// <param name="ct">The cancellation token.</param>
        /// <returns>The typed client, or null if the child does not exist on the server.</returns>
        public async ValueTask<TransitionTypeClient?> GetReadyToHaltedAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_readyToHalted is not null)
            {
                return m_readyToHalted;
            }

            var childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "ReadyToHalted", ct).ConfigureAwait(false);

            if (childId.IsNull)
            {
                return null;
            }

            var created = new TransitionTypeClient(
                Session, childId, telemetry);

            return Interlocked.CompareExchange(
                ref m_readyToHalted, created, null) ?? created;
        }

        /// <summary>
        /// Gets the ReadyToRunning child.
        /// </summary>
        /// <param name="telemetry">The telemetry context.</param>
        /// <param name="ct">The cancellation token.</param>
        /// <returns>The typed client, or null if the child does not exist on the server.</returns>
        public async ValueTask<TransitionTypeClient?> GetReadyToRunningAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_readyToRunning is not null)
            {
                return m_readyToRunning;
            }

            var childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "ReadyToRunning", ct).ConfigureAwait(false);

            if (childId.IsNull)
            {
                return null;
            }

            var created = new TransitionTypeClient(
                Session, childId, telemetry);

            return Interlocked.CompareExchange(
                ref m_readyToRunning, created, null) ?? created;
        }

        /// <summary>
        /// Gets the Running child.
        /// </summary>
        /// <param name="telemetry">The telemetry context.</param>
        /// <param name="ct">The cancellation token.</param>
        /// <returns>The typed client, or null if the child does not exist on the server.</returns>
        public async ValueTask<StateTypeClient?> GetRunningAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_running is not null)
            {
                return m_running;
            }

            var childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "Running", ct).ConfigureAwait(false);

            if (childId.IsNull)
            {
                return null;
            }

            var created = new StateTypeClient(
                Session, childId, telemetry);

            return Interlocked.CompareExchange(
                ref m_running, created, null) ?? created;
        }

        /// <summary>
        /// Gets the RunningToHalted child.
        /// </summary>
        /// <param name="telemetry">The telemetry context.</param>
        /// <param name="ct">The cancellation token.</param>
        /// <returns>The typed client, or null if the child does not exist on the server.</returns>
        public async ValueTask<TransitionTypeClient?> GetRunningToHaltedAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_runningToHalted is not null)
            {
                return m_runningToHalted;
            }

            var childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "RunningToHalted", ct).ConfigureAwait(false);

            if (childId.IsNull)
            {
                return null;
            }

            var created = new TransitionTypeClient(
                Session, childId, telemetry);

            return Interlocked.CompareExchange(
                ref m_runningToHalted, created, null) ?? created;
        }

        /// <summary>
        /// Gets the RunningToReady child.
        /// </summary>
        /// <param name="telemetry">The telemetry context.</param>
        /// <param name="ct">The cancellation token.</param>
        /// <returns>The typed client, or null if the child does not exist on the server.</returns>
        public async ValueTask<TransitionTypeClient?> GetRunningToReadyAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_runningToReady is not null)
            {
                return m_runningToReady;
            }

            var childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "RunningToReady", ct).ConfigureAwait(false);

            if (childId.IsNull)
            {
                return null;
            }

            var created = new TransitionTypeClient(
                Session, childId, telemetry);

            return Interlocked.CompareExchange(
                ref m_runningToReady, created, null) ?? created;
        }

        /// <summary>
        /// Gets the RunningToSuspended child.
        /// </summary>
        /// <param name="telemetry">The telemetry context.</param>
        /// <param name="ct">The cancellation token.</param>
        /// <returns>The typed client, or null if the child does not exist on the server.</returns>
        public async ValueTask<TransitionTypeClient?> GetRunningToSuspendedAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_runningToSuspended is not null)
            {
                return m_runningToSuspended;
            }

            var childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "RunningToSuspended", ct).ConfigureAwait(false);

            if (childId.IsNull)
            {
                return null;
            }

            var created = new TransitionTypeClient(
                Session, childId, telemetry);

            return Interlocked.CompareExchange(
                ref m_runningToSuspended, created, null) ?? created;
        }

        /// <summary>
        /// Gets the Suspended child.
        /// </summary>
        /// <param name="telemetry">The telemetry context.</param>
        /// <param name="ct">The cancellation token.</param>
        /// <returns>The typed client, or null if the child does not exist on the server.</returns>
        public async ValueTask<StateTypeClient?> GetSuspendedAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_suspended is not null)
            {
                return m_suspended;
            }

            var childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "Suspended", ct).ConfigureAwait(false);

            if (childId.IsNull)
            {
                return null;
            }

            var created = new StateTypeClient(
                Session, childId, telemetry);

            return Interlocked.CompareExchange(
                ref m_suspended, created, null) ?? created;
        }

        /// <summary>
        /// Gets the SuspendedToHalted child.
        /// </summary>
        /// <param name="telemetry">The telemetry context.</param>
        /// <param name="ct">The cancellation token.</param>
        /// <returns>The typed client, or null if the child does not exist on the server.</returns>
        public async ValueTask<TransitionTypeClient?> GetSuspendedToHaltedAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_suspendedToHalted is not null)
            {
                return m_suspendedToHalted;
            }

            var childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "SuspendedToHalted", ct).ConfigureAwait(false);

            if (childId.IsNull)
            {
                return null;
            }

            var created = new TransitionTypeClient(
                Session, childId, telemetry);

            return Interlocked.CompareExchange(
                ref m_suspendedToHalted, created, null) ?? created;
        }

        /// <summary>
        /// Gets the SuspendedToReady child.
        /// </summary>
        /// <param name="telemetry">The telemetry context.</param>
        /// <param name="ct">The cancellation token.</param>
        /// <returns>The typed client, or null if the child does not exist on the server.</returns>
        public async ValueTask<TransitionTypeClient?> GetSuspendedToReadyAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_suspendedToReady is not null)
            {
                return m_suspendedToReady;
            }

            var childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "SuspendedToReady", ct).ConfigureAwait(false);

            if (childId.IsNull)
            {
                return null;
            }

            var created = new TransitionTypeClient(
                Session, childId, telemetry);

            return Interlocked.CompareExchange(
                ref m_suspendedToReady, created, null) ?? created;
        }

        /// <summary>
        /// Gets the SuspendedToRunning child.
        /// </summary>
        /// <param name="telemetry">The telemetry context.</param>
        /// <param name="ct">The cancellation token.</param>
        /// <returns>The typed client, or null if the child does not exist on the server.</returns>
        public async ValueTask<TransitionTypeClient?> GetSuspendedToRunningAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_suspendedToRunning is not null)
            {
                return m_suspendedToRunning;
            }

            var childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "SuspendedToRunning", ct).ConfigureAwait(false);

            if (childId.IsNull)
            {
                return null;
            }

            var created = new TransitionTypeClient(
                Session, childId, telemetry);

            return Interlocked.CompareExchange(
                ref m_suspendedToRunning, created, null) ?? created;
        }
    }
}
