/*
 * Supports cleanup, readiness and routing for node managers with small value types, guard objects
 * and extension helpers. Cleanup failures are identified by a three-Guid handle, and the same
 * handle appears in retained failures, audit records and the two exceptions. The verification and
 * decision contexts keep thread-visible integer flags: the verification context walks a parent
 * chain to refuse recovery while a matching generation is still active, and the decision context
 * allows one active callback at a time and closes only once. The routing extensions prefer a
 * routing snapshot carried by the operation context and otherwise fall back to the master or
 * source directly. LifecycleResult reports a publication's outcome and exposes its retirement task
 * and reconciliation retry.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;

#nullable enable

namespace Opc.Ua.Server
{
    /// <summary>
    /// Identifies one retained cleanup failure by three Guids; two handles are equal only when the
    /// generation, participant and failure ids all match.
    /// </summary>
    public readonly struct NodeManagerCleanupFailureHandle :
        IEquatable<NodeManagerCleanupFailureHandle>
    {
        public NodeManagerCleanupFailureHandle(
            Guid GenerationId,
            Guid ParticipantId,
            Guid FailureId)
        {
            this.GenerationId = GenerationId;
            this.ParticipantId = ParticipantId;
            this.FailureId = FailureId;
        }

        public Guid GenerationId { get; init; }
        public Guid ParticipantId { get; init; }
        public Guid FailureId { get; init; }

        /// <inheritdoc/>
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("NodeManagerCleanupFailureHandle");
            builder.Append(" { ");
            // PrintMembers always returns true, so the text always reads
            // "NodeManagerCleanupFailureHandle { GenerationId = …, ParticipantId = …, FailureId =
            // … }" with a space before the closing brace.
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }

            builder.Append('}');
            return builder.ToString();
        }

        private bool PrintMembers(System.Text.StringBuilder builder)
        {
            builder.Append("GenerationId = ");
            builder.Append(GenerationId.ToString());
            builder.Append(", ParticipantId = ");
            builder.Append(ParticipantId.ToString());
            builder.Append(", FailureId = ");
            builder.Append(FailureId.ToString());
            return true;
        }

        /// <inheritdoc/>
        public static bool operator !=(NodeManagerCleanupFailureHandle left, NodeManagerCleanupFailureHandle right)
        {
            // Defined through == so that the two operators can never disagree.
            return !(left == right);
        }

        /// <inheritdoc/>
        public static bool operator ==(NodeManagerCleanupFailureHandle left, NodeManagerCleanupFailureHandle right)
        {
            return left.Equals(right);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // Multiply-and-add hash in member order, so swapping two Guid values between fields
            // generally yields a different hash; overflow wraps in the default unchecked context.
            return (EqualityComparer<Guid>.Default.GetHashCode(GenerationId) * -1521134295 +
                EqualityComparer<Guid>.Default.GetHashCode(ParticipantId)) * -1521134295 +
                EqualityComparer<Guid>.Default.GetHashCode(FailureId);
        }

        /// <inheritdoc/>
        public override bool Equals(object? obj)
        {
            // Returns false for null and for any object that is not this struct type, so a boxed
            // handle of another type never matches.
            return obj is NodeManagerCleanupFailureHandle handle && Equals(handle);
        }

        public bool Equals(NodeManagerCleanupFailureHandle other)
        {
            return EqualityComparer<Guid>.Default.Equals(GenerationId, other.GenerationId) &&
                   EqualityComparer<Guid>.Default.Equals(ParticipantId, other.ParticipantId) &&
                   EqualityComparer<Guid>.Default.Equals(FailureId, other.FailureId);
        }

        /// <summary>
        /// Lets callers write var (generation, participant, failure) = handle; the out parameters
        /// follow the constructor order.
        /// </summary>
        public void Deconstruct(
            out Guid GenerationId,
            out Guid ParticipantId,
            out Guid FailureId)
        {
            GenerationId = this.GenerationId;
            ParticipantId = this.ParticipantId;
            FailureId = this.FailureId;
        }
    }

    /// <summary>
    /// Ties a failure handle to the slot and numeric generation it was retained for, plus the
    /// failure itself. The constructor is internal, so only this assembly creates instances, and
    /// every property is read-only after construction.
    /// </summary>
    public sealed class RetainedNodeManagerCleanupFailure
    {
        internal RetainedNodeManagerCleanupFailure(
            NodeManagerCleanupFailureHandle handle,
            Guid slotId,
            long generation,
            NodeManagerCleanupFailure failure)
        {
            Handle = handle;
            SlotId = slotId;
            Generation = generation;
            Failure = failure;
        }

        public NodeManagerCleanupFailureHandle Handle { get; }
        public Guid SlotId { get; }
        public long Generation { get; }
        public NodeManagerCleanupFailure Failure { get; }
    }

    /// <summary>
    /// Records a problem met while discovering retained failures for one participant in one
    /// generation; equality, hashing and text follow the same member-wise pattern as the failure
    /// handle.
    /// </summary>
    public readonly struct NodeManagerCleanupDiscoveryIssue :
        IEquatable<NodeManagerCleanupDiscoveryIssue>
    {
        public NodeManagerCleanupDiscoveryIssue(
            Guid GenerationId,
            Guid ParticipantId,
            NodeManagerCleanupDiscoveryIssueKind Kind)
        {
            this.GenerationId = GenerationId;
            this.ParticipantId = ParticipantId;
            this.Kind = Kind;
        }

        public Guid GenerationId { get; init; }
        public Guid ParticipantId { get; init; }
        public NodeManagerCleanupDiscoveryIssueKind Kind { get; init; }

        /// <inheritdoc/>
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("NodeManagerCleanupDiscoveryIssue");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }

            builder.Append('}');
            return builder.ToString();
        }

        private bool PrintMembers(System.Text.StringBuilder builder)
        {
            builder.Append("GenerationId = ");
            builder.Append(GenerationId.ToString());
            builder.Append(", ParticipantId = ");
            builder.Append(ParticipantId.ToString());
            builder.Append(", Kind = ");
            builder.Append(Kind.ToString());
            return true;
        }

        /// <inheritdoc/>
        public static bool operator !=(
            NodeManagerCleanupDiscoveryIssue left,
            NodeManagerCleanupDiscoveryIssue right)
        {
            return !(left == right);
        }

        /// <inheritdoc/>
        public static bool operator ==(
            NodeManagerCleanupDiscoveryIssue left,
            NodeManagerCleanupDiscoveryIssue right)
        {
            return left.Equals(right);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return (EqualityComparer<Guid>.Default.GetHashCode(GenerationId) * -1521134295 +
                EqualityComparer<Guid>.Default.GetHashCode(ParticipantId)) * -1521134295 +
                EqualityComparer<NodeManagerCleanupDiscoveryIssueKind>.Default.GetHashCode(Kind);
        }

        /// <inheritdoc/>
        public override bool Equals(object? obj)
        {
            return obj is NodeManagerCleanupDiscoveryIssue issue && Equals(issue);
        }

        public bool Equals(NodeManagerCleanupDiscoveryIssue other)
        {
            return EqualityComparer<Guid>.Default.Equals(GenerationId, other.GenerationId) &&
                   EqualityComparer<Guid>.Default.Equals(ParticipantId, other.ParticipantId) &&
                   EqualityComparer<NodeManagerCleanupDiscoveryIssueKind>.Default.Equals(Kind, other.Kind);
        }

        public void Deconstruct(
            out Guid GenerationId,
            out Guid ParticipantId,
            out NodeManagerCleanupDiscoveryIssueKind Kind)
        {
            GenerationId = this.GenerationId;
            ParticipantId = this.ParticipantId;
            Kind = this.Kind;
        }
    }

    /// <summary>
    /// Pairs the failures that discovery found with the issues it met on the way; both lists are
    /// fixed at construction.
    /// </summary>
    public sealed class NodeManagerCleanupDiscoveryResult
    {
        internal NodeManagerCleanupDiscoveryResult(
            ArrayOf<RetainedNodeManagerCleanupFailure> failures,
            ArrayOf<NodeManagerCleanupDiscoveryIssue> issues)
        {
            Failures = failures;
            Issues = issues;
        }

        public ArrayOf<RetainedNodeManagerCleanupFailure> Failures { get; }
        public ArrayOf<NodeManagerCleanupDiscoveryIssue> Issues { get; }
    }

    /// <summary>
    /// Carries an authorization decision and an optional user id for audit; equality compares both
    /// members, and the string comparison is ordinal and case-sensitive.
    /// </summary>
    public readonly struct NodeManagerCleanupAuthorization :
        IEquatable<NodeManagerCleanupAuthorization>
    {
        public NodeManagerCleanupAuthorization(
            bool IsAuthorized,
            string? AuditUserId)
        {
            this.IsAuthorized = IsAuthorized;
            this.AuditUserId = AuditUserId;
        }

        public bool IsAuthorized { get; init; }
        public string? AuditUserId { get; init; }

        /// <inheritdoc/>
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("NodeManagerCleanupAuthorization");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }

            builder.Append('}');
            return builder.ToString();
        }

        private bool PrintMembers(System.Text.StringBuilder builder)
        {
            builder.Append("IsAuthorized = ");
            builder.Append(IsAuthorized.ToString());
            builder.Append(", AuditUserId = ");
            // A null AuditUserId appends nothing, so the text then ends "AuditUserId = }" with
            // only the separating space.
            builder.Append(AuditUserId);
            return true;
        }

        /// <inheritdoc/>
        public static bool operator !=(
            NodeManagerCleanupAuthorization left,
            NodeManagerCleanupAuthorization right)
        {
            return !(left == right);
        }

        /// <inheritdoc/>
        public static bool operator ==(
            NodeManagerCleanupAuthorization left,
            NodeManagerCleanupAuthorization right)
        {
            return left.Equals(right);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // The null-forgiving operator only silences the compiler; the default comparer hashes
            // a null id without throwing.
            return EqualityComparer<bool>.Default.GetHashCode(IsAuthorized) * -1521134295 +
                EqualityComparer<string?>.Default.GetHashCode(AuditUserId!);
        }

        /// <inheritdoc/>
        public override bool Equals(object? obj)
        {
            return obj is NodeManagerCleanupAuthorization authorization && Equals(authorization);
        }

        public bool Equals(NodeManagerCleanupAuthorization other)
        {
            return EqualityComparer<bool>.Default.Equals(IsAuthorized, other.IsAuthorized) &&
                   EqualityComparer<string?>.Default.Equals(AuditUserId, other.AuditUserId);
        }

        public void Deconstruct(
            out bool IsAuthorized,
            out string? AuditUserId)
        {
            IsAuthorized = this.IsAuthorized;
            AuditUserId = this.AuditUserId;
        }
    }

    /// <summary>
    /// Forms a chain of verification scopes through parent links; each scope remembers one
    /// generation id and whether it is still active.
    /// </summary>
    public sealed class NodeManagerCleanupVerificationContext
    {
        private readonly Guid m_generationId;
        private readonly NodeManagerCleanupVerificationContext? m_parent;
        /// <summary>
        /// Starts at 1 (active); Revoke is the only writer and sets it to 0, and volatile access
        /// lets other threads see the revocation.
        /// </summary>
        private int m_active = 1;

        internal NodeManagerCleanupVerificationContext(
            Guid generationId,
            NodeManagerCleanupVerificationContext? parent)
        {
            m_generationId = generationId;
            m_parent = parent;
        }

        /// <summary>
        /// Walks from this scope up through every parent and throws if any scope that is still
        /// active has the handle's generation id. Example: parent for generation A, child for
        /// generation B; a handle for A throws from the child until the parent is revoked, then
        /// passes. Participant and failure ids are ignored.
        /// </summary>
        internal void RejectReentry(NodeManagerCleanupFailureHandle handle)
        {
            for (var current = this; current != null; current = current.m_parent)
            {
                if (current.m_generationId == handle.GenerationId &&
                    Volatile.Read(ref current.m_active) != 0)
                {
                    throw new InvalidOperationException(
                        "Cleanup recovery cannot be requested during verification for the same generation.");
                }
            }
        }

        /// <summary>
        /// One-way switch: no member sets the flag back to 1, so a revoked scope stays revoked.
        /// </summary>
        internal void Revoke()
        {
            Volatile.Write(ref m_active, 0);
        }
    }

    /// <summary>
    /// One audit entry per cleanup request, holding the operation, its outcome, the affected
    /// failure handle and the optional user id.
    /// </summary>
    public readonly struct NodeManagerCleanupAuditRecord :
        IEquatable<NodeManagerCleanupAuditRecord>
    {
        public NodeManagerCleanupAuditRecord(
            Guid RequestId,
            NodeManagerCleanupOperation Operation,
            NodeManagerCleanupAuditOutcome Outcome,
            NodeManagerCleanupFailureHandle Handle,
            string? AuditUserId)
        {
            this.RequestId = RequestId;
            this.Operation = Operation;
            this.Outcome = Outcome;
            this.Handle = Handle;
            this.AuditUserId = AuditUserId;
        }

        public Guid RequestId { get; init; }
        public NodeManagerCleanupOperation Operation { get; init; }
        public NodeManagerCleanupAuditOutcome Outcome { get; init; }
        public NodeManagerCleanupFailureHandle Handle { get; init; }
        public string? AuditUserId { get; init; }

        /// <inheritdoc/>
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("NodeManagerCleanupAuditRecord");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }

            builder.Append('}');
            return builder.ToString();
        }

        private bool PrintMembers(System.Text.StringBuilder builder)
        {
            builder.Append("RequestId = ");
            builder.Append(RequestId.ToString());
            builder.Append(", Operation = ");
            builder.Append(Operation.ToString());
            builder.Append(", Outcome = ");
            builder.Append(Outcome.ToString());
            builder.Append(", Handle = ");
            builder.Append(Handle.ToString());
            builder.Append(", AuditUserId = ");
            builder.Append(AuditUserId);
            return true;
        }

        /// <inheritdoc/>
        public static bool operator !=(
            NodeManagerCleanupAuditRecord left,
            NodeManagerCleanupAuditRecord right)
        {
            return !(left == right);
        }

        /// <inheritdoc/>
        public static bool operator ==(
            NodeManagerCleanupAuditRecord left,
            NodeManagerCleanupAuditRecord right)
        {
            return left.Equals(right);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // Folds all five members into the hash in declaration order, including the nested
            // handle's own hash, so records that differ only in outcome usually hash apart.
            return (((EqualityComparer<Guid>.Default.GetHashCode(RequestId) * -1521134295 +
                EqualityComparer<NodeManagerCleanupOperation>.Default.GetHashCode(Operation)) * -1521134295 +
                EqualityComparer<NodeManagerCleanupAuditOutcome>.Default.GetHashCode(Outcome)) * -1521134295 +
                EqualityComparer<NodeManagerCleanupFailureHandle>.Default.GetHashCode(Handle)) * -1521134295 +
                EqualityComparer<string?>.Default.GetHashCode(AuditUserId!);
        }

        /// <inheritdoc/>
        public override bool Equals(object? obj)
        {
            return obj is NodeManagerCleanupAuditRecord record && Equals(record);
        }

        public bool Equals(NodeManagerCleanupAuditRecord other)
        {
            return EqualityComparer<Guid>.Default.Equals(RequestId, other.RequestId) &&
                   EqualityComparer<NodeManagerCleanupOperation>.Default.Equals(Operation, other.Operation) &&
                   EqualityComparer<NodeManagerCleanupAuditOutcome>.Default.Equals(Outcome, other.Outcome) &&
                   EqualityComparer<NodeManagerCleanupFailureHandle>.Default.Equals(Handle, other.Handle) &&
                   EqualityComparer<string?>.Default.Equals(AuditUserId, other.AuditUserId);
        }

        public void Deconstruct(
            out Guid RequestId,
            out NodeManagerCleanupOperation Operation,
            out NodeManagerCleanupAuditOutcome Outcome,
            out NodeManagerCleanupFailureHandle Handle,
            out string? AuditUserId)
        {
            RequestId = this.RequestId;
            Operation = this.Operation;
            Outcome = this.Outcome;
            Handle = this.Handle;
            AuditUserId = this.AuditUserId;
        }
    }

    /// <summary>
    /// Signals that a cleanup confirmation took effect but a later participant callback, audit or
    /// resumption step failed; the inner exception carries the cause. The public constructors leave
    /// Handle at its default value.
    /// </summary>
    public sealed class NodeManagerCleanupPostConfirmationException :
        InvalidOperationException
    {
        /// <summary>Creates an instance with default values.</summary>
        public NodeManagerCleanupPostConfirmationException()
        {
        }

        /// <summary>Creates an instance with a specific message.</summary>
        public NodeManagerCleanupPostConfirmationException(string message)
            : base(message)
        {
        }

        /// <summary>Creates an instance with a specific message and inner exception.</summary>
        public NodeManagerCleanupPostConfirmationException(
            string message,
            Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Fixes the message and records which failure the confirmation applied to.
        /// </summary>
        internal NodeManagerCleanupPostConfirmationException(
            NodeManagerCleanupFailureHandle handle,
            Exception innerException)
            : base(
                "Cleanup confirmation was applied, but a participant callback, audit or resumption failed.",
                innerException)
        {
            Handle = handle;
        }

        public NodeManagerCleanupFailureHandle Handle { get; }
    }

    /// <summary>
    /// Signals that it cannot be told whether a cleanup confirmation was applied; the message
    /// directs the caller to run discovery again for the retained failure.
    /// </summary>
    public sealed class NodeManagerCleanupConfirmationOutcomeUnknownException :
        InvalidOperationException
    {
        /// <summary>Creates an instance with default values.</summary>
        public NodeManagerCleanupConfirmationOutcomeUnknownException()
        {
        }

        /// <summary>Creates an instance with a specific message.</summary>
        public NodeManagerCleanupConfirmationOutcomeUnknownException(string message)
            : base(message)
        {
        }

        /// <summary>Creates an instance with a specific message and inner exception.</summary>
        public NodeManagerCleanupConfirmationOutcomeUnknownException(
            string message,
            Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Fixes the message and records the handle whose outcome is unknown.
        /// </summary>
        internal NodeManagerCleanupConfirmationOutcomeUnknownException(
            NodeManagerCleanupFailureHandle handle,
            Exception innerException)
            : base(
                "The cleanup confirmation outcome is unknown; rediscover the retained failure.",
                innerException)
        {
            Handle = handle;
        }

        public NodeManagerCleanupFailureHandle Handle { get; }
    }

    /// <summary>
    /// Extension methods for node managers and their read images.
    /// </summary>
    public static class NodeManagerReadImageExtensions
    {
        /// <summary>
        /// Obtains the node managers for a request from an explicit context.
        /// </summary>
        /// <param name="manager">The server master node manager.</param>
        /// <param name="context">The service context, or null for a public compatibility caller.</param>
        public static ArrayOf<IAsyncNodeManager> GetNodeManagers(
            this IMasterNodeManager manager,
            OperationContext? context)
        {
            if (manager == null)
            {
                throw new ArgumentNullException(nameof(manager));
            }

            // A routing snapshot on the context wins, so the request sees the snapshot's visible
            // managers rather than the master's current list; a null context or one without a
            // snapshot falls through to the master.
            if (context?.RoutingSnapshot is NodeManagerRoutingTable.RoutingSnapshot route)
            {
                return route.VisibleNodeManagers;
            }

            // Copies the master's current async managers into an ArrayOf for the caller.
            return ArrayOf.ToArrayOf(manager.AsyncNodeManagers);
        }

        /// <summary>
        /// Obtains a node-manager read image from an explicit retained
        /// publication.
        /// </summary>
        /// <param name="source">A master query that exposes read images.</param>
        /// <param name="context">The service request context.</param>
        /// <param name="owner">The visible node manager that owns the image.</param>
        public static INodeManagerReadImage? GetReadImage(
            this INodeManagerReadImageSource source,
            OperationContext? context,
            IAsyncNodeManager owner)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            if (owner == null)
            {
                throw new ArgumentNullException(nameof(owner));
            }

            // With a snapshot, the image comes only from the snapshot's map; an owner missing from
            // it yields null and the source is never consulted.
            if (context?.RoutingSnapshot is NodeManagerRoutingTable.RoutingSnapshot route)
            {
                return route.ReadImages.TryGetValue(owner, out var image)
                    ? image
                    : null;
            }

            // Without a snapshot the source answers directly for the owner.
            return source.GetReadImage(owner);
        }
    }

    /// <summary>
    /// Callback state available while one generation is initializing its
    /// operational readiness snapshot.
    /// </summary>
    public sealed class NodeManagerReadinessContext
    {
        /// <summary>
        /// Wraps the scope of one initializing generation; every public call forwards this scope so
        /// the work runs inside it.
        /// </summary>
        internal NodeManagerReadinessContext(NodeManagerReadinessScope scope)
        {
            Scope = scope;
        }

        /// <inheritdoc cref="StandardServer.ReadWithReadinessAsync"/>
        public ValueTask<ReadResponse> ReadAsync(
            StandardServer server,
            SecureChannelContext? channel,
            RequestHeader? header,
            double maxAge,
            TimestampsToReturn timestampsToReturn,
            ArrayOf<ReadValueId> nodes,
            RequestLifetime requestLifetime)
        {
            // Only the server is null-checked here; the remaining arguments pass unchanged to
            // ReadWithReadinessAsync together with Scope.
            if (server == null)
            {
                throw new ArgumentNullException(nameof(server));
            }

            return server.ReadWithReadinessAsync(
                channel,
                header,
                maxAge,
                timestampsToReturn,
                nodes,
                requestLifetime,
                Scope);
        }

        /// <inheritdoc cref="StandardServer.PublishWithReadinessAsync"/>
        public ValueTask<LifecycleResult> PublishAsync(
            StandardServer server,
            ArrayOf<LifecycleChange> changes,
            CancellationToken cancellationToken)
        {
            if (server == null)
            {
                throw new ArgumentNullException(nameof(server));
            }

            // Publication goes through the server with the same readiness scope, so changes are
            // applied in this initializing generation's context.
            return server.PublishWithReadinessAsync(changes, Scope, cancellationToken);
        }

        /// <summary>
        /// Refuses to capture once the scope is no longer active. Lifecycles that support callbacks
        /// capture through this context; any other lifecycle uses its plain CaptureChanges.
        /// </summary>
        internal ILifecycleCapture CaptureChanges(INodeManagerLifecycle lifecycle)
        {
            if (!Scope.IsActive)
            {
                throw new InvalidOperationException(
                    "The readiness initializer has already ended.");
            }

            return lifecycle is INodeManagerCallbackLifecycle callbacks
                ? callbacks.CaptureFromReadiness(this)
                : lifecycle.CaptureChanges();
        }

        internal NodeManagerReadinessScope Scope { get; }
    }

    internal static class NodeManagerReadiness
    {
        /// <summary>
        /// An adapter answers through its own flag instead of a type test; any other manager counts
        /// when it implements the initializer or the notification interface.
        /// </summary>
        internal static bool IsParticipant(IAsyncNodeManager nodeManager)
        {
            return nodeManager is AsyncNodeManagerAdapter adapter
                ? adapter.HasReadinessParticipant
                : nodeManager is INodeManagerReadinessInitializer ||
                  nodeManager is INodeManagerReadinessNotification;
        }

        /// <summary>
        /// Unwraps adapters to find the real initializer. Example: an async adapter over a sync
        /// adapter over manager X recurses into X and returns X if it implements the initializer,
        /// else null; an async adapter over a plain sync manager returns that manager cast, or
        /// null.
        /// </summary>
        internal static INodeManagerReadinessInitializer? FindInitializer(IAsyncNodeManager nodeManager)
        {
            if (nodeManager is AsyncNodeManagerAdapter adapter)
            {
                if (adapter.SyncNodeManager is SyncNodeManagerAdapter synchronous)
                {
                    return FindInitializer(synchronous.AsyncNodeManager);
                }

                return adapter.SyncNodeManager as INodeManagerReadinessInitializer;
            }

            return nodeManager as INodeManagerReadinessInitializer;
        }
    }

    /// <summary>
    /// Callback state available while one decision creates replacements and
    /// planned publication durably prepares it.
    /// </summary>
    public sealed class NodeManagerDecisionContext
    {
        /// <summary>
        /// m_active is 0 until Activate runs; m_open starts at 1 and only Close lowers it.
        /// </summary>
        private int m_active;
        private int m_open = 1;

        internal NodeManagerDecisionContext(Guid writerId)
        {
            WriterId = writerId;
        }

        /// <summary>
        /// Only a MasterNodeManager host is asked to check the reservation; any other
        /// IMasterNodeManager implementation passes with no check.
        /// </summary>
        internal void CheckAddressSpaceMutation(IMasterNodeManager host)
        {
            if (host == null)
            {
                throw new ArgumentNullException(nameof(host));
            }

            if (host is MasterNodeManager master)
            {
                master.ThrowIfDecisionReservesAddressSpace(this);
            }
        }

        internal Guid WriterId { get; }

        internal bool IsActive => Volatile.Read(ref m_active) != 0;

        internal bool IsOpen => Volatile.Read(ref m_open) != 0;

        /// <summary>
        /// Compare-and-swap from 0 to 1 makes activation exclusive: a second Activate before
        /// Deactivate throws, even from another thread.
        /// </summary>
        internal void Activate()
        {
            if (Interlocked.CompareExchange(ref m_active, 1, 0) != 0)
            {
                throw new InvalidOperationException(
                    "The durable decision callback is already active.");
            }
        }

        /// <summary>
        /// Clears the active flag unconditionally, so calling it while inactive has no effect.
        /// </summary>
        internal void Deactivate()
        {
            Volatile.Write(ref m_active, 0);
        }

        /// <summary>
        /// Returns true only for the call that actually closes it; every later call returns false,
        /// and no member reopens it.
        /// </summary>
        internal bool Close()
        {
            return Interlocked.Exchange(ref m_open, 0) != 0;
        }
    }

    /// <summary>
    /// Describes one reconciliation stage failure, keeping both the first and the latest exception
    /// for that stage.
    /// </summary>
    public sealed class NodeManagerReconciliationIssue
    {
        internal NodeManagerReconciliationIssue(
            NodeManagerReconciliationStage stage,
            Exception initialFailure,
            Exception currentFailure,
            bool superseded,
            bool retryable = true)
        {
            Stage = stage;
            InitialFailure = initialFailure;
            CurrentFailure = currentFailure;
            IsSuperseded = superseded;
            // A superseded issue is never retryable: retryable true with superseded false gives
            // true, while superseded true gives false whatever was passed.
            IsRetryable = retryable && !superseded;
        }

        public NodeManagerReconciliationStage Stage { get; }
        public Exception InitialFailure { get; }
        public Exception CurrentFailure { get; }
        public bool IsSuperseded { get; }
        public bool IsRetryable { get; }
    }

    /// <summary>
    /// Outcome of a lifecycle publication: registrations, retired count, optional cleanup failure,
    /// revision, slots, the retirement task and any reconciliation left to retry.
    /// </summary>
    public sealed class LifecycleResult
    {
        private readonly GenerationReconciler.Reconciliation? m_reconciliation;

        internal LifecycleResult(
            ArrayOf<NodeManagerRegistrationSnapshot> registrations,
            uint retired,
            Exception? cleanupFailure,
            long revision,
            ArrayOf<NodeManagerSlot> slots,
            Task retirement,
            GenerationReconciler.Reconciliation? reconciliation = null,
            ArrayOf<NodeManagerGenerationSnapshot> publishedSlots = default)
        {
            Registrations = registrations;
            RetiredCount = retired;
            CleanupFailure = cleanupFailure;
            Revision = revision;
            Slots = slots;
            PublishedSlots = publishedSlots;
            // A null retirement task throws here, so Retired is never null and RetirementStatus
            // can read its Status safely.
            Retired = retirement ?? throw new ArgumentNullException(nameof(retirement));
            m_reconciliation = reconciliation;
        }

        public ArrayOf<NodeManagerRegistrationSnapshot> Registrations { get; }
        public uint RetiredCount { get; }
        public Exception? CleanupFailure { get; }
        public long Revision { get; }
        public ArrayOf<NodeManagerSlot> Slots { get; }

        /// <summary>
        /// Immutable slot/generation identity of the revision visible after
        /// this outcome returned.
        /// </summary>
        public ArrayOf<NodeManagerGenerationSnapshot> PublishedSlots { get; }

        public Task Retired { get; }

        /// <summary>
        /// Current observation of the caller-owned retirement task.
        /// </summary>
        public NodeManagerRetirementStatus RetirementStatus =>
            Retired.Status switch
            {
                TaskStatus.RanToCompletion =>
                    NodeManagerRetirementStatus.Completed,
                TaskStatus.Faulted =>
                    NodeManagerRetirementStatus.CompletedWithFailure,
                TaskStatus.Canceled =>
                    NodeManagerRetirementStatus.Canceled,
                _ => NodeManagerRetirementStatus.Pending
            };

        /// <summary>
        /// Returns an empty array when there is no reconciliation or it has no issues, so callers
        /// never get null.
        /// </summary>
        public ArrayOf<NodeManagerReconciliationIssue> Issues =>
            m_reconciliation?.Issues ??
            ArrayOf.Create<NodeManagerReconciliationIssue>(ReadOnlySpan<NodeManagerReconciliationIssue>.Empty);

        /// <summary>
        /// Retries the preserved generation-scoped reconciliation, if any.
        /// </summary>
        public ValueTask RetryReconciliationAsync(
            CancellationToken cancellationToken = default)
        {
            // Cancellation is checked before any work; with no preserved reconciliation the
            // default ValueTask is returned, which is already complete.
            cancellationToken.ThrowIfCancellationRequested();
            return m_reconciliation?.RetryAsync(cancellationToken) ?? default;
        }
    }

    /// <summary>
    /// Both helpers route through the request context only when a context exists and the master
    /// implements IRequestRouting; otherwise they call the context-free overload and the context is
    /// not used.
    /// </summary>
    internal static class RequestRoutingExtensions
    {
        internal static ValueTask<(object Handle, IAsyncNodeManager Manager)> ResolveManagerHandleAsync(
            this IMasterNodeManager master,
            OperationContext? context,
            NodeId nodeId,
            CancellationToken cancellationToken)
        {
            return context != null
                && master is IRequestRouting routing
                ? routing.GetManagerHandleAsync(context, nodeId, cancellationToken)
                : master.GetManagerHandleAsync(nodeId, cancellationToken);
        }

        internal static ValueTask<NodeState?> ResolveNodeInAddressSpaceAsync(
            this IMasterNodeManager master,
            OperationContext? context,
            NodeId nodeId,
            CancellationToken cancellationToken)
        {
            return context != null
                && master is IRequestRouting routing
                ? routing.FindNodeInAddressSpaceAsync(context, nodeId, cancellationToken)
                : master.FindNodeInAddressSpaceAsync(nodeId, cancellationToken);
        }
    }
}
