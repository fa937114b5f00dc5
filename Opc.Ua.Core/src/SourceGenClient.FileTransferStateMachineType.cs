/*
 * Wraps a remote file-transfer state machine object for a client session. One method invokes the
 * server's Reset method on that object, and fourteen getters hand out client wrappers for its
 * child states and transitions. Each getter looks up a child node by browse name in the standard
 * OPC UA namespace, builds a state, initial-state or transition client on the same session, and
 * caches it in a private field. The cache fills lazily and is published with a
 * compare-and-exchange, so concurrent callers share one wrapper per child. No call order is
 * required, and a lookup that yields a null id leaves its field empty so a later call looks again.
 */
#pragma warning disable 1591

namespace Opc.Ua
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using Opc.Ua;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class FileTransferStateMachineTypeClient : FiniteStateMachineTypeClient
    {
        /// <summary>
        /// These are cache slots, one per child node, and each stays null until its getter first
        /// resolves that child. The only write to a slot is a compare-and-exchange against null, so
        /// once set it is never reset or replaced and holds the first wrapper published for the
        /// life of this object.
        /// </summary>
        private StateTypeClient? m_applyWrite;
        private TransitionTypeClient? m_applyWriteToError;
        private TransitionTypeClient? m_applyWriteToIdle;
        private StateTypeClient? m_error;
        private TransitionTypeClient? m_errorToIdle;
        /// <summary>
        /// The Idle slot is the only one typed as an initial-state client. The other states use the
        /// plain state client, and every transition uses the transition client.
        /// </summary>
        private InitialStateTypeClient? m_idle;
        private TransitionTypeClient? m_idleToApplyWrite;
        private TransitionTypeClient? m_idleToReadPrepare;
        private StateTypeClient? m_readPrepare;
        private TransitionTypeClient? m_readPrepareToError;
        private TransitionTypeClient? m_readPrepareToReadTransfer;
        private StateTypeClient? m_readTransfer;
        private TransitionTypeClient? m_readTransferToError;
        private TransitionTypeClient? m_readTransferToIdle;

        /// <summary>
        /// The session, object id and telemetry go straight to the base class. This constructor
        /// resolves no children; each child is fetched the first time its getter is called.
        /// </summary>
        public FileTransferStateMachineTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry) : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// <summary>
        ///     Resets the state machine</summary>
        ///
        /// <remarks>
        ///     This method is used to synchronize the client and the server after a communication failure with the server. It
        ///     causes the server to transition to the Idle state and
        ///     clean up any temporary buffers or files it maybe creating during other transfers.
        /// </remarks>
        ///
        /// <param name="ct">
        /// The CancellationToken to use.</param>
        /// </summary>
        public async ValueTask ResetAsync(CancellationToken ct = default)
        {
            // The method id is held as an expanded id keyed by namespace URI, so on every call it
            // is mapped to a local NodeId through the session's current namespace table. No input
            // arguments are passed, and any result of the call is discarded; only its completion
            // is awaited.
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.FileTransferStateMachineType_Reset, Session.MessageContext.NamespaceUris),
                "http://opcfoundation.org/UA/",
                "Reset",
                ct
            ).ConfigureAwait(false);
        }

        /// <summary>
        /// <summary>
        /// Attempting to write a file.
        /// </summary>
        /// <returns>
        /// The StateTypeClient.
        /// </returns>
        /// </summary>
        public async ValueTask<StateTypeClient?> GetApplyWriteAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            // On the fast path a cached wrapper is returned without a server call, even if the
            // caller passes a different telemetry context or an already cancelled token.
            if (m_applyWrite != null)
            {
                return m_applyWrite;
            }

            // The child is resolved by the browse name ApplyWrite in the standard namespace, and
            // the token is used only by this lookup.
            var childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "ApplyWrite", ct).ConfigureAwait(false);
            // A null id is passed back as null and nothing is cached, so the next call repeats the
            // lookup rather than remembering the miss.
            if (childId.IsNull) { return null; }
            // The wrapper shares this object's session and takes the telemetry passed to this
            // call.
            var created = new StateTypeClient(Session, childId, telemetry);
            // The wrapper is stored only if the slot is still null. For example, two callers both
            // miss the cache and create wrappers A and B. The first exchange stores A and returns
            // null, so that caller falls back to A. The second exchange finds A, returns it, and B
            // is dropped, so both callers receive A.
            return Interlocked.CompareExchange(ref m_applyWrite, created, null) ?? created;
        }

        /// <summary>
        /// <summary>
        ///     Setting state due to file write error.
        /// </summary>
        /// <returns>
        /// The TransitionTypeClient.
        /// </returns>
        /// </summary>
        public async ValueTask<TransitionTypeClient?> GetApplyWriteToErrorAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_applyWriteToError != null)
            {
                return m_applyWriteToError;
            }

            // Every getter here follows the same rule: the lookup result decides everything. A
            // null id returns null and leaves m_applyWriteToError empty for a retry.
            var childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "ApplyWriteToError", ct).ConfigureAwait(false);
            if (childId.IsNull) { return null; }
            var created = new TransitionTypeClient(Session, childId, telemetry);
            return Interlocked.CompareExchange(ref m_applyWriteToError, created, null) ?? created;
        }

        /// <summary>
        /// <summary>
        ///     Resetting file states after file write error.
        /// </summary>
        /// <returns>
        /// The TransitionTypeClient.
        /// </returns>
        /// </summary>
        public async ValueTask<TransitionTypeClient?> GetApplyWriteToIdleAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_applyWriteToIdle != null)
            {
                return m_applyWriteToIdle;
            }

            // If two callers race past the cache check, both perform this lookup, but the exchange
            // below keeps only one wrapper.
            var childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "ApplyWriteToIdle", ct).ConfigureAwait(false);
            if (childId.IsNull) { return null; }
            var created = new TransitionTypeClient(Session, childId, telemetry);
            return Interlocked.CompareExchange(ref m_applyWriteToIdle, created, null) ?? created;
        }

        /// <summary>
        /// <summary>
        /// Error during file write operation.
        /// </summary>
        /// <returns>
        /// The StateTypeClient.
        /// </returns>
        /// </summary>
        public async ValueTask<StateTypeClient?> GetErrorAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_error != null)
            {
                return m_error;
            }

            // Error is a state rather than a transition, so the id resolved here becomes a
            // StateTypeClient below.
            var childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "Error", ct).ConfigureAwait(false);
            if (childId.IsNull) { return null; }
            var created = new StateTypeClient(Session, childId, telemetry);
            return Interlocked.CompareExchange(ref m_error, created, null) ?? created;
        }

        /// <summary>
        /// <summary>
        ///     Resetting after error and shutting down write operation.
        /// </summary>
        /// <returns>
        /// The TransitionTypeClient.
        /// </returns>
        /// </summary>
        public async ValueTask<TransitionTypeClient?> GetErrorToIdleAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_errorToIdle != null)
            {
                return m_errorToIdle;
            }

            // If this await throws, the exchange below is never reached and m_errorToIdle stays
            // null, so a later call tries again.
            var childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "ErrorToIdle", ct).ConfigureAwait(false);
            if (childId.IsNull) { return null; }
            var created = new TransitionTypeClient(Session, childId, telemetry);
            return Interlocked.CompareExchange(ref m_errorToIdle, created, null) ?? created;
        }

        /// <summary>
        /// <summary>
        /// Server waiting for read or write request.
        /// </summary>
        /// <returns>
        /// The InitialStateTypeClient.
        /// </returns>
        /// </summary>
        public async ValueTask<InitialStateTypeClient?> GetIdleAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_idle != null)
            {
                return m_idle;
            }

            var childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "Idle", ct).ConfigureAwait(false);
            if (childId.IsNull) { return null; }
            // Idle is the only child wrapped as an InitialStateTypeClient, which is why its slot
            // has its own type.
            var created = new InitialStateTypeClient(Session, childId, telemetry);
            return Interlocked.CompareExchange(ref m_idle, created, null) ?? created;
        }

        /// <summary>
        /// <summary>
        ///     Read or write request has been serviced.
        /// </summary>
        /// <returns>
        /// The TransitionTypeClient.
        /// </returns>
        /// </summary>
        public async ValueTask<TransitionTypeClient?> GetIdleToApplyWriteAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_idleToApplyWrite != null)
            {
                return m_idleToApplyWrite;
            }

            var childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "IdleToApplyWrite", ct).ConfigureAwait(false);
            if (childId.IsNull) { return null; }
            // IdleToApplyWrite is a transition, so the resolved id becomes a TransitionTypeClient
            // tied to the same session as this state machine.
            var created = new TransitionTypeClient(Session, childId, telemetry);
            return Interlocked.CompareExchange(ref m_idleToApplyWrite, created, null) ?? created;
        }

        /// <summary>
        /// <summary>
        ///     No read or write requests in queue.
        /// </summary>
        /// <returns>
        /// The TransitionTypeClient.
        /// </returns>
        /// </summary>
        public async ValueTask<TransitionTypeClient?> GetIdleToReadPrepareAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_idleToReadPrepare != null)
            {
                return m_idleToReadPrepare;
            }

            // A wrapper built here with this call's telemetry is kept for all later callers,
            // whatever telemetry they pass.
            var childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "IdleToReadPrepare", ct).ConfigureAwait(false);
            if (childId.IsNull) { return null; }
            var created = new TransitionTypeClient(Session, childId, telemetry);
            return Interlocked.CompareExchange(ref m_idleToReadPrepare, created, null) ?? created;
        }

        /// <summary>
        /// <summary>
        /// Attempting to read a file.
        /// </summary>
        /// <returns>
        /// The StateTypeClient.
        /// </returns>
        /// </summary>
        public async ValueTask<StateTypeClient?> GetReadPrepareAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_readPrepare != null)
            {
                return m_readPrepare;
            }

            var childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "ReadPrepare", ct).ConfigureAwait(false);
            if (childId.IsNull) { return null; }
            // ReadPrepare is wrapped as a StateTypeClient, and its slot m_readPrepare is written
            // only by the exchange on the next line.
            var created = new StateTypeClient(Session, childId, telemetry);
            return Interlocked.CompareExchange(ref m_readPrepare, created, null) ?? created;
        }

        /// <summary>
        /// <summary>
        /// A problem servicing the read request.
        /// </summary>
        /// <returns>
        /// The TransitionTypeClient.
        /// </returns>
        /// </summary>
        public async ValueTask<TransitionTypeClient?> GetReadPrepareToErrorAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_readPrepareToError != null)
            {
                return m_readPrepareToError;
            }

            // Nothing is thrown for a null id; it is returned as null, so callers must handle that
            // case themselves.
            var childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "ReadPrepareToError", ct).ConfigureAwait(false);
            if (childId.IsNull) { return null; }
            var created = new TransitionTypeClient(Session, childId, telemetry);
            return Interlocked.CompareExchange(ref m_readPrepareToError, created, null) ?? created;
        }

        /// <summary>
        /// <summary>
        ///     Reading the file.
        /// </summary>
        /// <returns>
        /// The TransitionTypeClient.
        /// </returns>
        /// </summary>
        public async ValueTask<TransitionTypeClient?> GetReadPrepareToReadTransferAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_readPrepareToReadTransfer != null)
            {
                return m_readPrepareToReadTransfer;
            }

            // Each getter resolves independently, so fetching ReadPrepareToReadTransfer does not
            // fill the ReadPrepare or ReadTransfer slots.
            var childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "ReadPrepareToReadTransfer", ct).ConfigureAwait(false);
            if (childId.IsNull) { return null; }
            var created = new TransitionTypeClient(Session, childId, telemetry);
            return Interlocked.CompareExchange(ref m_readPrepareToReadTransfer, created, null) ?? created;
        }

        /// <summary>
        /// <summary>
        /// Reading the file.
        /// </summary>
        /// <returns>
        /// The StateTypeClient.
        /// </returns>
        /// </summary>
        public async ValueTask<StateTypeClient?> GetReadTransferAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_readTransfer != null)
            {
                return m_readTransfer;
            }

            var childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "ReadTransfer", ct).ConfigureAwait(false);
            if (childId.IsNull) { return null; }
            var created = new StateTypeClient(Session, childId, telemetry);
            // The ?? fallback matters here. CompareExchange returns the previous value, which is
            // null when this call won, so without the fallback the winning caller would get null
            // instead of its own wrapper.
            return Interlocked.CompareExchange(ref m_readTransfer, created, null) ?? created;
        }

        /// <summary>
        /// <summary>
        /// Error encountered during output.
        /// </summary>
        /// <returns>
        /// The TransitionTypeClient.
        /// </returns>
        /// </summary>
        public async ValueTask<TransitionTypeClient?> GetReadTransferToErrorAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_readTransferToError != null)
            {
                return m_readTransferToError;
            }

            // Each child costs a lookup on its first successful use, so fetching all fourteen
            // children from a fresh object performs at least fourteen lookups.
            var childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "ReadTransferToError", ct).ConfigureAwait(false);
            if (childId.IsNull) { return null; }
            var created = new TransitionTypeClient(Session, childId, telemetry);
            return Interlocked.CompareExchange(ref m_readTransferToError, created, null) ?? created;
        }

        /// <summary>
        /// <summary>
        ///     All data requested has been sent to client.
        /// </summary>
        /// <returns>
        /// The TransitionTypeClient.
        /// </returns>
        /// </summary>
        public async ValueTask<TransitionTypeClient?> GetReadTransferToIdleAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_readTransferToIdle != null)
            {
                return m_readTransferToIdle;
            }

            // Once published, m_readTransferToIdle is never cleared by this class, so the wrapper
            // stays cached even if the child is later removed on the server.
            var childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "ReadTransferToIdle", ct).ConfigureAwait(false);
            if (childId.IsNull) { return null; }
            var created = new TransitionTypeClient(Session, childId, telemetry);
            return Interlocked.CompareExchange(ref m_readTransferToIdle, created, null) ?? created;
        }
    }
}
#pragma warning restore 1591
