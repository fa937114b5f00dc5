/*
 * Gives client-side access to a file-transfer state machine object on a server. ResetAsync invokes
 * the type's Reset method on the object. Each of the other methods lazily builds a typed client
 * for one named state or transition child and shares one pattern: return the cached field if it is
 * set; otherwise resolve the child's NodeId by name in the OPC UA namespace, wrap it in a client
 * on the same Session, and publish it with a compare-and-swap so concurrent callers end up with
 * one instance. A child that resolves to a null NodeId yields null and is not cached, so a later
 * call looks it up again.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;
namespace Opc.Ua
{
    using BitFaster.Caching;
    /// <summary>
    /// Client interface for the FileTransferStateMachineType.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class FileTransferStateMachineTypeClient : FiniteStateMachineTypeClient
    {
        /// <summary>
        /// Cache for the ApplyWrite state client. It stays null until GetApplyWriteAsync resolves
        /// the child, and only that method's compare-and-swap writes it, so it is set at most once
        /// and never cleared.
        /// </summary>
        private StateTypeClient m_applyWrite;
        /// <summary>
        /// Each transition field below follows the same rule as the state fields: only its own
        /// getter writes it, and it goes from null to one instance at most once.
        /// </summary>
        private TransitionTypeClient m_applyWriteToError;
        private TransitionTypeClient m_applyWriteToIdle;
        private StateTypeClient m_error;
        private TransitionTypeClient m_errorToIdle;
        /// <summary>
        /// Idle is the only child held as an InitialStateTypeClient rather than a StateTypeClient,
        /// so GetIdleAsync returns that narrower type.
        /// </summary>
        private InitialStateTypeClient m_idle;
        private TransitionTypeClient m_idleToApplyWrite;
        private TransitionTypeClient m_idleToReadPrepare;
        private StateTypeClient m_readPrepare;
        private TransitionTypeClient m_readPrepareToError;
        private TransitionTypeClient m_readPrepareToReadTransfer;
        private StateTypeClient m_readTransfer;
        private TransitionTypeClient m_readTransferToError;
        private TransitionTypeClient m_readTransferToIdle;
        /// <summary>
        /// Initializes a new instance of the <see cref="FileTransferStateMachineTypeClient"/> class.
        /// </summary>
        public FileTransferStateMachineTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
        /// <summary>Calls the Reset method on this object.</summary>
        public async ValueTask ResetAsync(CancellationToken ct = default(CancellationToken))
        {
            // The ExpandedNodeId for Reset is turned into a NodeId against the session's namespace
            // table before the call. Reset takes no inputs, hence the empty Variant array, and any
            // output arguments are discarded. ConfigureAwait(false) keeps the continuation off any
            // captured synchronization context.
            await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.FileTransferStateMachineType_Reset, Session.MessageContext.NamespaceUris), Namespaces.OpcUa, "Reset", ct, Array.Empty<Variant>()).ConfigureAwait(false);
        }
        /// <summary>
        /// Returns the ApplyWrite child client.
        /// </summary>
        public async ValueTask<StateTypeClient> GetApplyWriteAsync(ITelemetryContext telemetry, CancellationToken ct = default(CancellationToken))
        {
            // This is the fast path. Once a client has been published for this child, it is
            // returned without another lookup, and the telemetry argument of this call is then
            // ignored.
            if (m_applyWrite != null) return m_applyWrite;
            // Resolves the child named ApplyWrite under this object in the OPC UA namespace; ct is
            // passed only to this step.
            NodeId childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "ApplyWrite", ct).ConfigureAwait(false);
            // A null NodeId makes the method return null and leaves the field empty, so a miss is
            // never cached and the next call resolves again.
            if (childId.IsNull) return null;
            // The new child client uses this object's Session but the telemetry context passed to
            // this call.
            var result = new StateTypeClient(Session, childId, telemetry);
            // CompareExchange stores result only while the field is still null and returns the
            // previous value. Suppose two callers race and A stores its client first: B's
            // CompareExchange then returns A's client, so B returns that instead, its own result
            // is dropped, and both callers hold the same instance.
            return System.Threading.Interlocked.CompareExchange(ref m_applyWrite, result, null) ?? result;
        }
        /// <summary>
        /// Returns the ApplyWriteToError child client.
        /// </summary>
        public async ValueTask<TransitionTypeClient> GetApplyWriteToErrorAsync(ITelemetryContext telemetry, CancellationToken ct = default(CancellationToken))
        {
            // Same lazy, race-safe resolution as GetApplyWriteAsync, for the ApplyWriteToError
            // transition.
            if (m_applyWriteToError != null) return m_applyWriteToError;
            NodeId childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "ApplyWriteToError", ct).ConfigureAwait(false);
            if (childId.IsNull) return null;
            var result = new TransitionTypeClient(Session, childId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_applyWriteToError, result, null) ?? result;
        }
        /// <summary>
        /// Returns the ApplyWriteToIdle child client.
        /// </summary>
        public async ValueTask<TransitionTypeClient> GetApplyWriteToIdleAsync(ITelemetryContext telemetry, CancellationToken ct = default(CancellationToken))
        {
            if (m_applyWriteToIdle != null) return m_applyWriteToIdle;
            NodeId childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "ApplyWriteToIdle", ct).ConfigureAwait(false);
            // As with every getter here, a null NodeId is returned as null without touching the
            // cache.
            if (childId.IsNull) return null;
            var result = new TransitionTypeClient(Session, childId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_applyWriteToIdle, result, null) ?? result;
        }
        /// <summary>
        /// Returns the Error child client.
        /// </summary>
        public async ValueTask<StateTypeClient> GetErrorAsync(ITelemetryContext telemetry, CancellationToken ct = default(CancellationToken))
        {
            if (m_error != null) return m_error;
            NodeId childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "Error", ct).ConfigureAwait(false);
            // The Error state is resolved and published the same way. A caller that loses the race
            // receives the winning instance, not the one it built.
            if (childId.IsNull) return null;
            var result = new StateTypeClient(Session, childId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_error, result, null) ?? result;
        }
        /// <summary>
        /// Returns the ErrorToIdle child client.
        /// </summary>
        public async ValueTask<TransitionTypeClient> GetErrorToIdleAsync(ITelemetryContext telemetry, CancellationToken ct = default(CancellationToken))
        {
            if (m_errorToIdle != null) return m_errorToIdle;
            NodeId childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "ErrorToIdle", ct).ConfigureAwait(false);
            if (childId.IsNull) return null;
            var result = new TransitionTypeClient(Session, childId, telemetry);
            // Publishes the ErrorToIdle transition client at most once, whichever caller gets
            // there first.
            return System.Threading.Interlocked.CompareExchange(ref m_errorToIdle, result, null) ?? result;
        }
        /// <summary>
        /// Returns the Idle child client.
        /// </summary>
        public async ValueTask<InitialStateTypeClient> GetIdleAsync(ITelemetryContext telemetry, CancellationToken ct = default(CancellationToken))
        {
            if (m_idle != null) return m_idle;
            NodeId childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "Idle", ct).ConfigureAwait(false);
            if (childId.IsNull) return null;
            // Built as an InitialStateTypeClient, the only child here with that type; otherwise
            // identical to the other getters.
            var result = new InitialStateTypeClient(Session, childId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_idle, result, null) ?? result;
        }
        /// <summary>
        /// Returns the IdleToApplyWrite child client.
        /// </summary>
        public async ValueTask<TransitionTypeClient> GetIdleToApplyWriteAsync(ITelemetryContext telemetry, CancellationToken ct = default(CancellationToken))
        {
            if (m_idleToApplyWrite != null) return m_idleToApplyWrite;
            NodeId childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "IdleToApplyWrite", ct).ConfigureAwait(false);
            if (childId.IsNull) return null;
            // Concurrent first calls may each build a client, but only the first stored one is
            // ever returned.
            var result = new TransitionTypeClient(Session, childId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_idleToApplyWrite, result, null) ?? result;
        }
        /// <summary>
        /// Returns the IdleToReadPrepare child client.
        /// </summary>
        public async ValueTask<TransitionTypeClient> GetIdleToReadPrepareAsync(ITelemetryContext telemetry, CancellationToken ct = default(CancellationToken))
        {
            if (m_idleToReadPrepare != null) return m_idleToReadPrepare;
            NodeId childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "IdleToReadPrepare", ct).ConfigureAwait(false);
            // The IdleToReadPrepare lookup uses the same OPC UA namespace and exact child name as
            // all the other getters.
            if (childId.IsNull) return null;
            var result = new TransitionTypeClient(Session, childId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_idleToReadPrepare, result, null) ?? result;
        }
        /// <summary>
        /// Returns the ReadPrepare child client.
        /// </summary>
        public async ValueTask<StateTypeClient> GetReadPrepareAsync(ITelemetryContext telemetry, CancellationToken ct = default(CancellationToken))
        {
            if (m_readPrepare != null) return m_readPrepare;
            NodeId childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "ReadPrepare", ct).ConfigureAwait(false);
            if (childId.IsNull) return null;
            var result = new StateTypeClient(Session, childId, telemetry);
            // Caches the ReadPrepare state client on first success. Later calls skip the lookup
            // entirely.
            return System.Threading.Interlocked.CompareExchange(ref m_readPrepare, result, null) ?? result;
        }
        /// <summary>
        /// Returns the ReadPrepareToError child client.
        /// </summary>
        public async ValueTask<TransitionTypeClient> GetReadPrepareToErrorAsync(ITelemetryContext telemetry, CancellationToken ct = default(CancellationToken))
        {
            if (m_readPrepareToError != null) return m_readPrepareToError;
            NodeId childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "ReadPrepareToError", ct).ConfigureAwait(false);
            // If ReadPrepareToError does not resolve, null is returned every time until a lookup
            // succeeds.
            if (childId.IsNull) return null;
            var result = new TransitionTypeClient(Session, childId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_readPrepareToError, result, null) ?? result;
        }
        /// <summary>
        /// Returns the ReadPrepareToReadTransfer child client.
        /// </summary>
        public async ValueTask<TransitionTypeClient> GetReadPrepareToReadTransferAsync(ITelemetryContext telemetry, CancellationToken ct = default(CancellationToken))
        {
            if (m_readPrepareToReadTransfer != null) return m_readPrepareToReadTransfer;
            NodeId childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "ReadPrepareToReadTransfer", ct).ConfigureAwait(false);
            if (childId.IsNull) return null;
            var result = new TransitionTypeClient(Session, childId, telemetry);
            // Publishes the ReadPrepareToReadTransfer client. The telemetry context of the winning
            // caller is the one that instance keeps.
            return System.Threading.Interlocked.CompareExchange(ref m_readPrepareToReadTransfer, result, null) ?? result;
        }
        /// <summary>
        /// Returns the ReadTransfer child client.
        /// </summary>
        public async ValueTask<StateTypeClient> GetReadTransferAsync(ITelemetryContext telemetry, CancellationToken ct = default(CancellationToken))
        {
            if (m_readTransfer != null) return m_readTransfer;
            NodeId childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "ReadTransfer", ct).ConfigureAwait(false);
            // Wraps the ReadTransfer child in a StateTypeClient bound to this object's Session.
            if (childId.IsNull) return null;
            var result = new StateTypeClient(Session, childId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_readTransfer, result, null) ?? result;
        }
        /// <summary>
        /// Returns the ReadTransferToError child client.
        /// </summary>
        public async ValueTask<TransitionTypeClient> GetReadTransferToErrorAsync(ITelemetryContext telemetry, CancellationToken ct = default(CancellationToken))
        {
            if (m_readTransferToError != null) return m_readTransferToError;
            NodeId childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "ReadTransferToError", ct).ConfigureAwait(false);
            if (childId.IsNull) return null;
            var result = new TransitionTypeClient(Session, childId, telemetry);
            // Same compare-and-swap publication as the other getters, for ReadTransferToError.
            return System.Threading.Interlocked.CompareExchange(ref m_readTransferToError, result, null) ?? result;
        }
        /// <summary>
        /// Returns the ReadTransferToIdle child client.
        /// </summary>
        public async ValueTask<TransitionTypeClient> GetReadTransferToIdleAsync(ITelemetryContext telemetry, CancellationToken ct = default(CancellationToken))
        {
            if (m_readTransferToIdle != null) return m_readTransferToIdle;
            NodeId childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "ReadTransferToIdle", ct).ConfigureAwait(false);
            if (childId.IsNull) return null;
            var result = new TransitionTypeClient(Session, childId, telemetry);
            // The last transition getter. Like the rest, it returns the field's existing value if
            // another caller stored one first.
            return System.Threading.Interlocked.CompareExchange(ref m_readTransferToIdle, result, null) ?? result;
        }
    }
}
