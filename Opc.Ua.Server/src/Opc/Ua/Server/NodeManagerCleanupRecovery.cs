/*
 * Lets a host list and confirm cleanup failures that NodeManager generations kept after their
 * disposal failed, and then resume the owner. Each search asks the owner provider for lifecycle
 * owners, checks each owner against the bound authority, and walks its generations once per
 * recovery id. For each generation it gathers failures from up to four participants: the node
 * manager, its async identity, that identity's sync manager, and the generation itself. Every
 * public operation authorizes first, records a Requested audit entry and ends with one outcome
 * record under the same request id. Confirmation captures the resource and lets the verifier check
 * it. It then takes the generation's recovery admission, asks the participant to confirm and
 * re-inspects every participant, and resumes the owner only if nothing remains. Static helpers
 * dispose managers and register each attempt with the generation, so a thrown disposal can be kept
 * as a failure.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Host-controlled router for bounded cleanup failures retained by a running server.
    /// Discovery partitions are snapshotted without concurrent access. Confirmation is
    /// serialized, infrastructure-authorized, and audited.
    /// </summary>
    public sealed partial class NodeManagerCleanupRecovery : INodeManagerCleanupRecovery
    {
        /// <summary>
        /// Called again on every search rather than cached, so each discovery or confirmation sees
        /// the owner set as it is at that moment; the public constructor always returns a
        /// one-element array holding the server's lifecycle.
        /// </summary>
        private readonly Func<NodeManagerLifecycle[]> m_getOwners;
        /// <summary>
        /// Runs only after a confirmation offer has been accepted and private cleanup has resumed;
        /// if it throws, ConfirmCoreAsync withdraws the offer and records ResumptionFailed.
        /// </summary>
        private readonly Func<NodeManagerLifecycle, ValueTask> m_resume;
        /// <summary>
        /// Holds the authorization policy, the verifier and the audit adapter, and is the instance
        /// passed to DemandCleanupAuthority on every owner before its generations are read.
        /// </summary>
        private readonly NodeManagerCleanupAuthority m_authority;

        /// <summary>
        /// Binds the verified cleanup authority to the exact server owner and
        /// enables host-controlled retention. Authorization, verification, and
        /// audit are all mandatory.
        /// </summary>
        public NodeManagerCleanupRecovery(
            StandardServer server,
            INodeManagerCleanupAuthorization authorization,
            INodeManagerCleanupVerifier verifier,
            INodeManagerCleanupAudit audit)
        {
            // Null arguments are rejected before any binding takes place, so a failed construction
            // leaves the lifecycle untouched.
            if (server == null)
            {
                throw new ArgumentNullException(nameof(server));
            }

            // Only the concrete NodeManagerLifecycle offers the generation snapshots and authority
            // binding this router needs; any other implementation of the interface is rejected
            // here.
            INodeManagerLifecycle managementOwner = server.NodeManagerLifecycle;
            if (managementOwner is not NodeManagerLifecycle lifecycle)
            {
                throw new InvalidOperationException("The server does not expose a compatible lifecycle owner.");
            }

            // The throw expressions run before the authority is built, so the lifecycle is never
            // bound to an authority that is missing any of its three dependencies.
            m_authority = new NodeManagerCleanupAuthority(
                authorization ?? throw new ArgumentNullException(nameof(authorization)),
                verifier ?? throw new ArgumentNullException(nameof(verifier)),
                audit ?? throw new ArgumentNullException(nameof(audit)));
            // Binding happens once, here; every later lookup passes this same m_authority to
            // DemandCleanupAuthority on the owner.
            lifecycle.BindCleanupAuthority(m_authority);
            m_getOwners = () => new[] { lifecycle };
            // Resumption first asks the lifecycle to retry cleanup now that the last failure is
            // confirmed; if the owner refuses the retry, the whole server is disposed instead of
            // being left half-stopped.
            m_resume = async owner =>
            {
                if (!owner.TryRetryCleanupAfterConfirmation())
                {
                    await server.DisposeAsync().ConfigureAwait(false);
                }
            };
        }

        /// <summary>
        /// Constructor with explicit owners, resumption and authority.
        /// </summary>
        internal NodeManagerCleanupRecovery(
            Func<NodeManagerLifecycle[]> getOwners,
            Func<NodeManagerLifecycle, ValueTask> resume,
            NodeManagerCleanupAuthority authority)
        {
            // No null checks are made here, so callers of this constructor must supply all three
            // values themselves.
            m_getOwners = getOwners;
            m_resume = resume;
            m_authority = authority;
        }

        /// <summary>
        /// Compatibility discovery. Any currently disposing owner is a failure.
        /// </summary>
        public async ValueTask<ArrayOf<RetainedNodeManagerCleanupFailure>> DiscoverAsync(
            CancellationToken cancellationToken = default)
        {
            // Wraps detailed discovery for callers that expect either a complete list or an
            // exception, never a partial result.
            NodeManagerCleanupDiscoveryResult discovery;
            discovery = await DiscoverDetailedAsync(cancellationToken).ConfigureAwait(false);
            // Any issue makes the call throw, even when failures were found. The whole list is
            // scanned first so a GenerationUnavailable issue wins. For example, issues
            // [FailureSnapshotUnavailable, GenerationUnavailable] give the "currently being
            // cleaned up" message, not the generic one.
            if (!discovery.Issues.IsEmpty)
            {
                foreach (NodeManagerCleanupDiscoveryIssue issue in discovery.Issues)
                {
                    if (issue.Kind == NodeManagerCleanupDiscoveryIssueKind.GenerationUnavailable)
                    {
                        throw new InvalidOperationException(
                            "The NodeManager generation is currently being cleaned up.");
                    }
                }

                throw new InvalidOperationException(
                    "Cleanup discovery was incomplete; use detailed discovery to inspect the available results.");
            }

            // Reached only when every generation and participant was read without an issue.
            return discovery.Failures;
        }

        /// <summary>
        /// Snapshots failures from all retained owners without reporting an owner
        /// that is concurrently being disposed as an empty snapshot.
        /// </summary>
        public async ValueTask<NodeManagerCleanupDiscoveryResult> DiscoverDetailedAsync(
            CancellationToken cancellationToken = default)
        {
            // One request id ties together the Requested, outcome and any failure records of this
            // call.
            Guid requestId = Guid.NewGuid();
            // A missing audit adapter throws before authorization, so in that case nothing at all
            // is recorded.
            INodeManagerCleanupAudit audit = RequireAudit();
            // AuthorizeAsync records its own Denied or Failed entry and throws, so an unauthorized
            // caller never gets a Requested record. Discovery passes the default handle because it
            // targets no single failure.
            NodeManagerCleanupAuthorization authorization = await AuthorizeAsync(audit,
                requestId, NodeManagerCleanupOperation.Discover, default, cancellationToken)
                .ConfigureAwait(false);
            // This record and the authorization above sit outside the try, so a cancellation or
            // audit failure here propagates without a Failed record.
            await RecordAsync(audit, requestId, NodeManagerCleanupOperation.Discover,
                NodeManagerCleanupAuditOutcome.Requested, default,
                authorization.AuditUserId, cancellationToken).ConfigureAwait(false);

            try
            {
                cancellationToken.ThrowIfCancellationRequested();
                var failures = new List<RetainedNodeManagerCleanupFailure>();
                var issues = new List<NodeManagerCleanupDiscoveryIssue>();
                // Generations are deduplicated by recovery id across owners, so a generation
                // reachable from two owners is read only once.
                foreach (NodeManagerGeneration generation in EnumerateCleanupGenerations())
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    // TryEnter is used instead of EnterRecovery so a busy generation becomes a
                    // reported issue rather than failing the whole discovery. The using statement
                    // accepts a null lease.
                    bool entered = generation.CleanupRecoveryGate.TryEnter(
                        out GenerationGate.Lease recoveryLease);
                    using (recoveryLease)
                    {
                        // A generation whose gate cannot be entered is reported as
                        // GenerationUnavailable with an empty participant id. It is never treated
                        // as having no failures.
                        if (!entered || recoveryLease == null)
                        {
                            issues.Add(new NodeManagerCleanupDiscoveryIssue(
                                generation.CleanupRecoveryId,
                                Guid.Empty,
                                NodeManagerCleanupDiscoveryIssueKind.GenerationUnavailable));
                            continue;
                        }

                        CaptureDiscovery(generation, failures, issues,
                            cancellationToken);
                    }
                }

                // Cancellation is checked once more before the outcome record. The record itself
                // uses CancellationToken.None, so once started it is not cut short by the caller's
                // token.
                cancellationToken.ThrowIfCancellationRequested();
                // Partial tells the audit trail that some generations or participants could not be
                // read, even though the returned failures are still valid.
                await RecordAsync(audit, requestId,
                        NodeManagerCleanupOperation.Discover,
                        issues.Count == 0
                            ? NodeManagerCleanupAuditOutcome.Succeeded
                            : NodeManagerCleanupAuditOutcome.Partial,
                        default, authorization.AuditUserId,
                        CancellationToken.None)
                    .ConfigureAwait(false);
                return new NodeManagerCleanupDiscoveryResult(
                    new ArrayOf<RetainedNodeManagerCleanupFailure>(failures.ToArray()),
                    new ArrayOf<NodeManagerCleanupDiscoveryIssue>(issues.ToArray()));
            }
            catch (Exception failure) when (failure is not OutOfMemoryException)
            {
                // If this record also fails, RecordFailureAsync throws an AggregateException and
                // the rethrow below is never reached.
                await RecordFailureAsync(audit, requestId,
                        NodeManagerCleanupOperation.Discover,
                        NodeManagerCleanupAuditOutcome.Failed, default,
                        authorization.AuditUserId, failure)
                    .ConfigureAwait(false);
                throw;
            }
        }

        /// <summary>
        /// Returns all currently retained current-generation private-recovery
        /// confirmation tokens.
        /// </summary>
        public async ValueTask<ArrayOf<NodeManagerCleanupFailureHandle>>
            DiscoverPendingConfirmationsAsync(
                CancellationToken cancellationToken = default)
        {
            // Follows the same authorize, Requested, outcome sequence as detailed discovery, under
            // its own operation code.
            Guid requestId = Guid.NewGuid();
            INodeManagerCleanupAudit audit = RequireAudit();
            NodeManagerCleanupAuthorization authorization = await AuthorizeAsync(
                audit, requestId,
                NodeManagerCleanupOperation.DiscoverPendingConfirmations,
                default, cancellationToken).ConfigureAwait(false);
            await RecordAsync(audit, requestId, NodeManagerCleanupOperation.DiscoverPendingConfirmations,
                    NodeManagerCleanupAuditOutcome.Requested, default,
                    authorization.AuditUserId, cancellationToken)
                .ConfigureAwait(false);

            try
            {
                // The first cancellation check sits inside the try, so cancellation from here on
                // is recorded as Failed.
                cancellationToken.ThrowIfCancellationRequested();
                var confirmations = new List<NodeManagerCleanupFailureHandle>();
                foreach (NodeManagerGeneration generation in
                    EnumerateCleanupGenerations())
                {
                    // Unlike detailed discovery, a busy generation makes EnterRecovery throw,
                    // which fails and audits the whole call instead of skipping that generation.
                    using (EnterRecovery(generation))
                    {
                        // Each generation's pending confirmations are snapshotted while its
                        // recovery lease is held, then the lease is released before moving to the
                        // next generation.
                        confirmations.AddRange(
                            generation.SnapshotCleanupConfirmations());
                    }
                }

                // The success record uses CancellationToken.None so a late cancellation cannot
                // leave the operation without an outcome.
                await RecordAsync(audit, requestId,
                        NodeManagerCleanupOperation.DiscoverPendingConfirmations,
                        NodeManagerCleanupAuditOutcome.Succeeded, default,
                        authorization.AuditUserId, CancellationToken.None)
                    .ConfigureAwait(false);
                return new ArrayOf<NodeManagerCleanupFailureHandle>(
                    confirmations.ToArray());
            }
            catch (Exception failure) when (failure is not OutOfMemoryException)
            {
                await RecordFailureAsync(audit, requestId,
                        NodeManagerCleanupOperation.DiscoverPendingConfirmations,
                        NodeManagerCleanupAuditOutcome.Failed, default,
                        authorization.AuditUserId, failure)
                    .ConfigureAwait(false);
                throw;
            }
        }

        /// <summary>
        /// Verifies actual cleanup, confirms and synchronously clears the participant,
        /// then asks the server owner to resume when the last failure is gone.
        /// </summary>
        public ValueTask ConfirmAsync(
            NodeManagerCleanupFailureHandle handle,
            CancellationToken cancellationToken = default)
            => ConfirmCoreAsync(handle, null, cancellationToken);

        /// <summary>
        /// Confirms from a host resource cleanup callback. The supplied inner context
        /// is revoked when that ordinary resource operation completes and cannot reenter.
        /// </summary>
        public ValueTask ConfirmAsync(
            NodeManagerCleanupFailureHandle handle,
            NodeManagerCleanupVerificationContext verificationContext,
            CancellationToken cancellationToken)
            => ConfirmCoreAsync(
                handle,
                verificationContext ?? throw new ArgumentNullException(nameof(verificationContext)),
                cancellationToken);

        /// <summary>
        /// Shared body of both ConfirmAsync overloads. The verification context is null for a
        /// direct host call and non-null when called from inside a host verification callback. The
        /// steps run in a fixed order: capture under a recovery lease and verification admission,
        /// verify, release verification, take the generation's recovery admission, confirm,
        /// inspect, record, and possibly resume.
        /// </summary>
        private async ValueTask ConfirmCoreAsync(
            NodeManagerCleanupFailureHandle handle,
            NodeManagerCleanupVerificationContext verificationContext,
            CancellationToken cancellationToken)
        {
            Guid requestId = Guid.NewGuid();
            INodeManagerCleanupAudit audit = RequireAudit();
            NodeManagerCleanupAuthorization authorization = await AuthorizeAsync(audit,
                requestId, NodeManagerCleanupOperation.Confirm, handle, cancellationToken)
                .ConfigureAwait(false);
            await RecordAsync(audit, requestId, NodeManagerCleanupOperation.Confirm,
                NodeManagerCleanupAuditOutcome.Requested, handle,
                authorization.AuditUserId, cancellationToken).ConfigureAwait(false);

            // Declared outside the try so the outer finally can end the recovery admission and
            // dispose the capture wherever a step throws.
            CapturedFailure captured = null;
            bool admitted = false;
            try
            {
                // Starts as Failed and is narrowed to NotVerified or ConfirmationOutcomeUnknown
                // when one of those cases is the cause.
                NodeManagerCleanupAuditOutcome failureOutcome =
                    NodeManagerCleanupAuditOutcome.Failed;
                ConfirmationObservation confirmation;
                try
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    // A nested call first lets the outer context reject this handle, before
                    // anything is captured.
                    verificationContext?.RejectReentry(handle);
                    // The verifier is read again from the authority at call time, and a missing
                    // verifier fails the confirmation before any resource is captured.
                    INodeManagerCleanupVerifier verifier = m_authority.Verifier
                        ?? throw new InvalidOperationException(
                            "A trusted cleanup verifier is not configured.");
                    // A fresh context scoped to the handle's generation and chained to any outer
                    // context. It is revoked in the finally below, so the verifier cannot keep
                    // using it after VerifyAsync returns.
                    var context = new NodeManagerCleanupVerificationContext(
                        handle.GenerationId, verificationContext);
                    bool verified;
                    try
                    {
                        // CaptureResource returns holding both the generation's recovery lease and
                        // a verification admission; captured stays null if it throws.
                        captured = CaptureResource(handle, context);
                        // Takes the resource out of the capture, so it is handed to the verifier
                        // exactly once; a second TakeResource would throw.
                        NodeManagerCleanupResource resource = captured.TakeResource();
                        try
                        {
                            verified = await verifier
                                .VerifyAsync(captured.Description, resource,
                                    context, cancellationToken)
                                .ConfigureAwait(false);
                        }
                        finally
                        {
                            // Drops this method's reference to the resource once verification
                            // finishes, whether the verifier returned or threw.
                            resource = default;
                        }
                    }
                    finally
                    {
                        // The context is revoked and the verification admission released whether
                        // capture, TakeResource or VerifyAsync succeeded or threw; the null check
                        // covers a failed CaptureResource.
                        context.Revoke();
                        captured?.ReleaseVerification();
                    }

                    // A verifier that returns false is audited as NotVerified rather than as a
                    // generic failure.
                    if (!verified)
                    {
                        failureOutcome =
                            NodeManagerCleanupAuditOutcome.NotVerified;
                        throw new InvalidOperationException(
                            "Actual cleanup of the retained resource was not verified.");
                    }

                    cancellationToken.ThrowIfCancellationRequested();
                    // Verification success is recorded with the caller's token, so cancellation
                    // here aborts before any state changes and is recorded as Failed.
                    await RecordAsync(audit, requestId,
                            NodeManagerCleanupOperation.Confirm,
                            NodeManagerCleanupAuditOutcome.VerificationSucceeded,
                            handle, authorization.AuditUserId, cancellationToken)
                        .ConfigureAwait(false);
                    cancellationToken.ThrowIfCancellationRequested();
                    // Only one recovery per generation is admitted. When this fails, admitted is
                    // still false, so the outer finally does not end an admission this call never
                    // held.
                    if (!captured.Generation.TryBeginCleanupRecovery())
                    {
                        throw new InvalidOperationException(
                            "Another cleanup recovery or resumption is active for this generation.");
                    }

                    // Set immediately after admission, so every later exit path ends it in the
                    // outer finally.
                    admitted = true;
                    // Waits until the generation reports no verification in progress. This call's
                    // own admission was already released in the inner finally, so it cannot wait
                    // on itself. The caller's token bounds the wait.
                    await captured.Generation.WaitForCleanupVerificationsAsync()
                        .WaitAsync(cancellationToken)
                        .ConfigureAwait(false);
                    // Confirmation runs while the recovery lease taken during capture is still
                    // held; the lease is released only after confirmation returns.
                    confirmation = ConfirmCapturedFailure(captured);
                    captured.ReleaseRecoveryLease();
                }
                catch (Exception failure) when (failure is not OutOfMemoryException)
                {
                    // This exception means the participant consumed the confirmation but its
                    // remaining failures could not be read, so the audit records the outcome as
                    // unknown instead of Failed.
                    if (failure is NodeManagerCleanupConfirmationOutcomeUnknownException)
                    {
                        failureOutcome =
                            NodeManagerCleanupAuditOutcome.ConfirmationOutcomeUnknown;
                    }

                    await RecordFailureAsync(audit, requestId,
                            NodeManagerCleanupOperation.Confirm, failureOutcome,
                            handle, authorization.AuditUserId, failure)
                        .ConfigureAwait(false);
                    throw;
                }

                // Failures gathered from here on do not undo the confirmation. They are reported
                // together as a post-confirmation exception after resumption has been attempted.
                var postConfirmationFailures = new List<Exception>();
                if (confirmation.ParticipantFailure != null)
                {
                    postConfirmationFailures.Add(confirmation.ParticipantFailure);
                }

                if (confirmation.InspectionFailure != null)
                {
                    postConfirmationFailures.Add(confirmation.InspectionFailure);
                }

                // The final record uses CancellationToken.None. If it throws, the error is
                // collected and outcomeRecorded stays false, which blocks resumption below.
                bool outcomeRecorded = false;
                try
                {
                    await RecordAsync(audit, requestId,
                            NodeManagerCleanupOperation.Confirm,
                            postConfirmationFailures.Count == 0
                                ? NodeManagerCleanupAuditOutcome.Succeeded
                                : NodeManagerCleanupAuditOutcome.PostConfirmationFailed,
                            handle, authorization.AuditUserId, CancellationToken.None)
                        .ConfigureAwait(false);
                    outcomeRecorded = true;
                }
                catch (Exception failure) when (failure is not OutOfMemoryException)
                {
                    postConfirmationFailures.Add(failure);
                }

                // Resumption is attempted only when the outcome was recorded and inspection of all
                // participants completed. The generation's answer to the offer, given the
                // remaining-failures flag, decides whether to proceed.
                if (outcomeRecorded
                    && confirmation.InspectionFailure == null
                    && captured.Generation.OfferCleanupConfirmation(handle,
                        confirmation.RemainingFailures))
                {
                    try
                    {
                        // Private cleanup of the generation resumes first, then the host-level
                        // resumption runs for the same owner.
                        await captured.Owner.ResumePrivateCleanupAfterConfirmationAsync(
                            captured.Generation).ConfigureAwait(false);
                        await m_resume(captured.Owner).ConfigureAwait(false);
                    }
                    catch (Exception failure) when (failure is not OutOfMemoryException)
                    {
                        // A failed resumption withdraws the offer so it is not treated as
                        // accepted, and is audited as ResumptionFailed; a failure of that record
                        // is collected as well.
                        captured.Generation.WithdrawCleanupConfirmationOffer(handle);
                        postConfirmationFailures.Add(failure);
                        try
                        {
                            await RecordAsync(audit, requestId,
                                    NodeManagerCleanupOperation.Confirm,
                                    NodeManagerCleanupAuditOutcome.ResumptionFailed,
                                    handle, authorization.AuditUserId,
                                    CancellationToken.None)
                                .ConfigureAwait(false);
                        }
                        catch (Exception recordFailure)
                            when (recordFailure is not OutOfMemoryException)
                        {
                            postConfirmationFailures.Add(recordFailure);
                        }
                    }
                }

                // A single collected failure is passed through as the inner exception. Several are
                // wrapped; for example, a participant exception plus a failed outcome record give
                // an AggregateException of two.
                if (postConfirmationFailures.Count != 0)
                {
                    throw new NodeManagerCleanupPostConfirmationException(
                        handle,
                        postConfirmationFailures.Count == 1
                            ? postConfirmationFailures[0]
                            : new AggregateException(postConfirmationFailures));
                }
            }
            finally
            {
                // Ending the recovery admission is nested in its own try so the capture is still
                // disposed if EndCleanupRecovery throws.
                try
                {
                    if (admitted)
                    {
                        captured.Generation.EndCleanupRecovery();
                    }
                }
                finally
                {
                    // Dispose releases any verification admission and recovery lease still held;
                    // both releases do nothing when already done.
                    captured?.Dispose();
                    captured = null;
                }
            }
        }

        /// <summary>
        /// Withdraws or repeats a confirmation whose participant outcome was
        /// reconciled by the host, including an outcome that became sticky
        /// after confirmation returned.
        /// </summary>
        public ValueTask ReconcileAsync(
            NodeManagerCleanupFailureHandle handle,
            CancellationToken cancellationToken = default)
            => ReconcileCoreAsync(handle, null, cancellationToken);

        /// <summary>
        /// Reconciles from a host resource-verification callback. The supplied
        /// ordinary inner context is revoked when the callback exits.
        /// </summary>
        public ValueTask ReconcileAsync(
            NodeManagerCleanupFailureHandle handle,
            NodeManagerCleanupVerificationContext verificationContext,
            CancellationToken cancellationToken)
            => ReconcileCoreAsync(
                handle,
                verificationContext ?? throw new ArgumentNullException(nameof(verificationContext)),
                cancellationToken);

        /// <summary>
        /// A lazy iterator, so DemandCleanupAuthority runs only as enumeration reaches each owner,
        /// and its exceptions surface inside the caller's try. The first generation seen for each
        /// recovery id wins.
        /// </summary>
        private IEnumerable<NodeManagerGeneration> EnumerateCleanupGenerations()
        {
            var seen = new HashSet<Guid>();
            foreach (NodeManagerLifecycle owner in m_getOwners())
            {
                owner.DemandCleanupAuthority(m_authority);
                foreach (NodeManagerGeneration generation in
                    owner.SnapshotCleanupGenerations())
                {
                    if (seen.Add(generation.CleanupRecoveryId))
                    {
                        yield return generation;
                    }
                }
            }
        }

        /// <summary>
        /// Runs before the Requested record of every operation. Each refusal is recorded here with
        /// a null user id before throwing, so callers only need to record outcomes for authorized
        /// requests.
        /// </summary>
        private async ValueTask<NodeManagerCleanupAuthorization> AuthorizeAsync(
            INodeManagerCleanupAudit audit,
            Guid requestId,
            NodeManagerCleanupOperation operation,
            NodeManagerCleanupFailureHandle handle,
            CancellationToken cancellationToken)
        {
            INodeManagerCleanupAuthorization authorizationPolicy
                = m_authority.Authorization;
            // A missing policy counts as denial, not as permission.
            if (authorizationPolicy == null)
            {
                await RecordAsync(audit, requestId, operation,
                        NodeManagerCleanupAuditOutcome.Denied, handle, null,
                        CancellationToken.None).ConfigureAwait(false);
                throw new UnauthorizedAccessException(
                    "A cleanup recovery authorization policy is not configured.");
            }

            NodeManagerCleanupAuthorization authorization;
            try
            {
                // An exception from the policy itself is audited as Failed, not Denied, and
                // rethrown, or replaced by an AggregateException if auditing also fails.
                authorization = await authorizationPolicy
                    .AuthorizeAsync(operation, handle, cancellationToken)
                    .ConfigureAwait(false);
            }
            catch (Exception failure) when (failure is not OutOfMemoryException)
            {
                await RecordFailureAsync(audit, requestId, operation,
                        NodeManagerCleanupAuditOutcome.Failed, handle, null,
                        failure)
                    .ConfigureAwait(false);
                throw;
            }

            // A granted result is still refused when it names no usable audit user. For example,
            // an IsAuthorized result with a 300-character or whitespace-only AuditUserId is
            // recorded as Denied. The rejected user id is not written to the record.
            if (!authorization.IsAuthorized
                || string.IsNullOrWhiteSpace(authorization.AuditUserId)
                || authorization.AuditUserId.Length > 256)
            {
                await RecordAsync(audit, requestId, operation,
                        NodeManagerCleanupAuditOutcome.Denied, handle, null,
                        CancellationToken.None)
                    .ConfigureAwait(false);
                throw new UnauthorizedAccessException(
                    "The host did not authorize cleanup recovery.");
            }

            // The returned AuditUserId is the one attached to every later record of the same
            // request.
            return authorization;
        }

        /// <summary>
        /// Finds the generation named by the handle and returns a CapturedFailure that owns a
        /// recovery lease, a verification admission and the participant's retained resource. On any
        /// error, both the lease and the admission are released before the exception leaves.
        /// </summary>
        private CapturedFailure CaptureResource(
            NodeManagerCleanupFailureHandle handle,
            NodeManagerCleanupVerificationContext context)
        {
            // A handle with any empty id is rejected before any owner is touched.
            if (handle.GenerationId == Guid.Empty
                || handle.ParticipantId == Guid.Empty
                || handle.FailureId == Guid.Empty)
            {
                throw new InvalidOperationException("The cleanup failure handle is invalid.");
            }

            // The first generation whose recovery id matches decides the result: it either returns
            // a capture or throws from inside the loop, without trying later matches.
            foreach (NodeManagerLifecycle owner in m_getOwners())
            {
                owner.DemandCleanupAuthority(m_authority);
                foreach (NodeManagerGeneration generation in
                    owner.SnapshotCleanupGenerations())
                {
                    if (generation.CleanupRecoveryId != handle.GenerationId)
                    {
                        continue;
                    }

                    GenerationGate.Lease recoveryLease = null;
                    bool verificationAdmitted = false;
                    try
                    {
                        // Throws when the generation's gate cannot be entered, which means the
                        // generation is being cleaned up.
                        recoveryLease = EnterRecovery(generation);
                        // The verification admission is taken after the lease;
                        // verificationAdmitted records that the finally must end it if a later
                        // step throws.
                        if (!generation.TryBeginCleanupVerification())
                        {
                            throw new InvalidOperationException(
                                "Another cleanup recovery or resumption is active for this generation.");
                        }
                        verificationAdmitted = true;

                        // Participant and failure are looked up again under the lease;
                        // FindParticipant and FindFailure throw if either is no longer retained.
                        // The failure snapshot is taken with the verification context.
                        INodeManagerCleanupParticipant participant =
                            FindParticipant(generation, handle.ParticipantId);
                        NodeManagerCleanupFailure failure = FindFailure(
                            participant, handle.FailureId, context);
                        // A one-shot verification token is passed to the participant and revoked
                        // as soon as GetCleanupResource returns or throws, so the participant
                        // cannot use it later.
                        var verification = new NodeManagerCleanupVerification(
                            participant, failure.Id, context);
                        NodeManagerCleanupResource resource;
                        try
                        {
                            resource = participant.GetCleanupResource(verification);
                        }
                        finally
                        {
                            verification.Revoke();
                        }

                        // The participant must have consumed the token during the call; a
                        // participant that ignores it is refused even if it returned a resource.
                        if (!verification.IsConsumed)
                        {
                            throw new InvalidOperationException(
                                "The participant did not consume verification.");
                        }
                        // An empty resource would give the verifier nothing to check, so the
                        // capture is refused.
                        if (resource.IsEmpty)
                        {
                            throw new InvalidOperationException(
                                "The participant returned no retained resource.");
                        }

                        RetainedNodeManagerCleanupFailure description = CreateDescription(
                            generation, participant, failure);
                        // Ownership of the lease and the verification admission passes to
                        // CapturedFailure. Clearing the locals keeps the finally from releasing
                        // what the capture now owns.
                        var captured = new CapturedFailure(
                            owner, generation, participant, description,
                            resource, recoveryLease);
                        recoveryLease = null;
                        verificationAdmitted = false;
                        return captured;
                    }
                    finally
                    {
                        recoveryLease?.Dispose();
                        if (verificationAdmitted)
                        {
                            generation.EndCleanupVerification();
                        }
                    }
                }
            }

            throw new InvalidOperationException(
                "The cleanup failure is no longer retained by this host.");
        }

        /// <summary>
        /// Resolves only the owner and generation for a handle. The participant and failure ids are
        /// checked for being non-empty but are not matched here.
        /// </summary>
        private (NodeManagerLifecycle Owner, NodeManagerGeneration Generation) FindRecoveryGeneration(
            NodeManagerCleanupFailureHandle handle)
        {
            if (handle.GenerationId == Guid.Empty
                || handle.ParticipantId == Guid.Empty
                || handle.FailureId == Guid.Empty)
            {
                throw new InvalidOperationException("The cleanup failure handle is invalid.");
            }

            foreach (NodeManagerLifecycle owner in m_getOwners())
            {
                owner.DemandCleanupAuthority(m_authority);
                foreach (NodeManagerGeneration generation in
                    owner.SnapshotCleanupGenerations())
                {
                    if (generation.CleanupRecoveryId == handle.GenerationId)
                    {
                        return (owner, generation);
                    }
                }
            }

            throw new InvalidOperationException(
                "The cleanup generation is no longer retained by this host.");
        }

        /// <summary>
        /// Returns normally only when the generation is still retained, holds a remembered
        /// confirmation for the handle, and no participant reports any failure; every other case
        /// throws. All checks run under the generation's recovery lease.
        /// </summary>
        private void InspectPendingConfirmation(
            NodeManagerLifecycle owner,
            NodeManagerGeneration generation,
            NodeManagerCleanupFailureHandle handle)
        {
            owner.DemandCleanupAuthority(m_authority);
            using (EnterRecovery(generation))
            {
                // Owner and generation are compared by reference against fresh snapshots, so a
                // replaced generation with the same id does not pass.
                if (!m_getOwners().Any(current => ReferenceEquals(current, owner))
                    || !owner.SnapshotCleanupGenerations()
                        .Any(current => ReferenceEquals(current, generation)))
                {
                    throw new InvalidOperationException(
                        "The cleanup generation is no longer retained by this host.");
                }

                if (!generation.HasCleanupConfirmation(handle))
                {
                    throw new InvalidOperationException(
                        "No verified confirmation is awaiting reconciliation.");
                }

                INodeManagerCleanupParticipant participant =
                    FindParticipant(generation, handle.ParticipantId);
                ArrayOf<NodeManagerCleanupFailure> failures =
                    CaptureFailures(participant);
                foreach (NodeManagerCleanupFailure failure in failures)
                {
                    // The confirmed failure is still listed, so the remembered confirmation is
                    // forgotten. The host must verify and confirm again rather than reconcile.
                    if (failure.Id == handle.FailureId)
                    {
                        generation.ForgetCleanupConfirmation(handle);
                        throw new InvalidOperationException(
                            "The failure is still retained; confirm it again after verifying cleanup.");
                    }
                }

                // Remaining failures on the same participant block reconciliation but leave the
                // remembered confirmation in place.
                if (!failures.IsEmpty)
                {
                    throw new InvalidOperationException(
                        "Other cleanup failures are still retained.");
                }

                // Every other participant, including the generation itself, must also report no
                // failures.
                foreach (INodeManagerCleanupParticipant other in
                    GetParticipants(generation))
                {
                    if (!ReferenceEquals(other, participant)
                        && !CaptureFailures(other).IsEmpty)
                    {
                        throw new InvalidOperationException(
                            "Other cleanup failures are still retained.");
                    }
                }
            }
        }

        /// <summary>
        /// Confirms one captured failure and reports whether any failures remain, plus any
        /// participant or inspection exceptions that did not stop the confirmation. It throws when
        /// the confirmation clearly did not take effect.
        /// </summary>
        private ConfirmationObservation ConfirmCapturedFailure(
            CapturedFailure captured)
        {
            captured.Owner.DemandCleanupAuthority(m_authority);
            // Confirmation requires the recovery lease taken during capture; it is null once
            // ReleaseRecoveryLease has run.
            if (captured.RecoveryLease == null)
            {
                throw new InvalidOperationException(
                    "The cleanup recovery admission is no longer held.");
            }

            // The owner and generation are rechecked by reference against fresh snapshots, since
            // they may have been replaced during verification.
            if (!m_getOwners().Any(owner => ReferenceEquals(owner, captured.Owner))
                || !captured.Owner.SnapshotCleanupGenerations()
                    .Any(generation => ReferenceEquals(generation, captured.Generation)))
            {
                throw new InvalidOperationException(
                    "The cleanup generation is no longer retained by this host.");
            }

            NodeManagerCleanupFailureHandle handle =
                captured.Description.Handle;
            // The participant found by id must be the same object that supplied the verified
            // resource; otherwise the verification no longer applies.
            INodeManagerCleanupParticipant participant =
                FindParticipant(captured.Generation, handle.ParticipantId);
            if (!ReferenceEquals(participant, captured.Participant))
            {
                throw new InvalidOperationException("The cleanup participant has changed.");
            }

            // The failure must still be listed; this lookup uses no verification context, unlike
            // the one made during capture.
            FindFailure(participant, handle.FailureId);
            // Any earlier remembered confirmation is cleared first, so the remembered state
            // reflects only this attempt.
            captured.Generation.ForgetCleanupConfirmation(handle);
            var confirmation = new NodeManagerCleanupConfirmation(
                participant, handle.FailureId);
            try
            {
                Exception participantFailure = null;
                try
                {
                    // A participant exception is held, not thrown, because the participant may
                    // have consumed the confirmation before failing.
                    participant.ConfirmCleanup(confirmation);
                }
                catch (Exception failure) when (failure is not OutOfMemoryException)
                {
                    participantFailure = failure;
                }
                finally
                {
                    // Revoked before checking IsConsumed so the participant cannot consume it
                    // afterwards. The confirmation is remembered only when it was consumed, even
                    // if the participant then threw.
                    confirmation.Revoke();
                    if (confirmation.IsConsumed)
                    {
                        captured.Generation.RememberCleanupConfirmation(handle);
                    }
                }

                // An unconsumed confirmation is a hard failure: the participant's own exception is
                // rethrown with its original stack trace, or an InvalidOperationException when it
                // did not throw.
                if (!confirmation.IsConsumed)
                {
                    if (participantFailure != null)
                    {
                        ExceptionDispatchInfo.Capture(participantFailure).Throw();
                    }
                    throw new InvalidOperationException(
                        "The participant did not consume confirmation.");
                }

                ArrayOf<NodeManagerCleanupFailure> currentFailures;
                try
                {
                    // If the failures cannot be read after a consumed confirmation, whether it
                    // worked is unknown, so the outcome-unknown exception carries the inspection
                    // error, plus the participant error when there is one.
                    currentFailures = CaptureFailures(participant);
                }
                catch (Exception inspectionFailure)
                    when (inspectionFailure is not OutOfMemoryException)
                {
                    throw new NodeManagerCleanupConfirmationOutcomeUnknownException(
                        handle,
                        participantFailure == null
                            ? inspectionFailure
                            : new AggregateException(
                                participantFailure, inspectionFailure));
                }

                // The confirmed failure is still present, so the remembered confirmation is
                // dropped and the participant's exception, if any, takes priority over the generic
                // one.
                foreach (NodeManagerCleanupFailure failure in currentFailures)
                {
                    if (failure.Id == handle.FailureId)
                    {
                        captured.Generation.ForgetCleanupConfirmation(handle);
                        if (participantFailure != null)
                        {
                            ExceptionDispatchInfo.Capture(participantFailure).Throw();
                        }
                        throw new InvalidOperationException(
                            "The participant did not clear the confirmed failure.");
                    }
                }

                // Other failures on the same participant start the flag; the loop below adds those
                // of every other participant, including the generation itself.
                bool remainingFailures = !currentFailures.IsEmpty;
                try
                {
                    foreach (INodeManagerCleanupParticipant other in
                        GetParticipants(captured.Generation))
                    {
                        if (!ReferenceEquals(other, participant))
                        {
                            ArrayOf<NodeManagerCleanupFailure> failures =
                                CaptureFailures(other);
                            if (!failures.IsEmpty)
                            {
                                remainingFailures = true;
                            }
                        }
                    }

                    return new ConfirmationObservation(
                        remainingFailures, participantFailure, null);
                }
                catch (Exception inspectionFailure)
                    when (inspectionFailure is not OutOfMemoryException)
                {
                    return new ConfirmationObservation(
                        remainingFailures, participantFailure, inspectionFailure);
                }
            }
            finally
            {
                // Revoke runs again here on every exit, so it must tolerate being called a second
                // time.
                confirmation.Revoke();
            }
        }

        /// <summary>
        /// The throwing counterpart of the TryEnter check in detailed discovery; a missing lease is
        /// treated like a failed entry.
        /// </summary>
        private static GenerationGate.Lease EnterRecovery(NodeManagerGeneration generation)
        {
            if (!generation.CleanupRecoveryGate.TryEnter(out GenerationGate.Lease lease)
                || lease == null)
            {
                throw new InvalidOperationException(
                    "The NodeManager generation is currently being cleaned up.");
            }

            return lease;
        }

        /// <summary>
        /// Throws when any participant of the generation reports a failure; exceptions from reading
        /// a participant's failures propagate unchanged.
        /// </summary>
        internal static void EnsureNoRetainedFailures(NodeManagerGeneration generation)
        {
            if (HasRetainedFailures(generation))
            {
                throw new InvalidOperationException(
                    "The NodeManager retains unresolved cleanup failures.");
            }
        }

        /// <summary>
        /// Stops at the first participant with a non-empty snapshot; the generation itself is
        /// always among those checked.
        /// </summary>
        internal static bool HasRetainedFailures(NodeManagerGeneration generation)
        {
            foreach (INodeManagerCleanupParticipant participant in GetParticipants(generation))
            {
                if (!CaptureFailures(participant).IsEmpty)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Resolves the disposable that actually sits behind any standard adapters, so the retained
        /// failure refers to the real resource rather than the wrapper.
        /// </summary>
        internal static void RetainPrivateAbortFailure(
            IAsyncNodeManager manager,
            NodeManagerGeneration generation,
            Exception failure,
            Action onConfirmed)
        {
            NodeManagerCleanupResource resource =
                ResolveManagerDisposalResource(manager);
            generation.RetainPrivateAbortFailure(resource, failure, onConfirmed);
        }

        /// <summary>
        /// Disposes a manager while registering the attempt with the generation. A throw from
        /// disposal or from onCompleted is handed to CompleteManagerCleanup and then rethrown. A
        /// manager that is neither disposable only gets onCompleted, and no attempt is registered.
        /// </summary>
        internal static async ValueTask DisposeManagerAsync(
            IAsyncNodeManager manager,
            NodeManagerGeneration generation,
            Action onCompleted)
        {
            NodeManagerCleanupResource resource = ResolveManagerDisposalResource(manager);
            // IAsyncDisposable is checked first, so a manager implementing both interfaces is
            // disposed only asynchronously.
            if (manager is IAsyncDisposable managerAsync)
            {
                NodeManagerGeneration.RetiredConsumer attempt = generation
                    .BeginManagerCleanup(resource, onCompleted);
                // onCompleted is inside the try, so an exception from it is also recorded as a
                // cleanup failure of this attempt.
                try
                {
                    await managerAsync.DisposeAsync().ConfigureAwait(false);
                    onCompleted();
                }
                catch (Exception failure)
                {
                    generation.CompleteManagerCleanup(attempt, failure);
                    throw;
                }

                // Success is reported only after both disposal and onCompleted returned.
                generation.CompleteManagerCleanup(attempt, null);
            }
            else if (manager is IDisposable managerDisposable)
            {
                NodeManagerGeneration.RetiredConsumer attempt = generation
                    .BeginManagerCleanup(resource, onCompleted);
                try
                {
                    managerDisposable.Dispose();
                    onCompleted();
                }
                catch (Exception failure)
                {
                    generation.CompleteManagerCleanup(attempt, failure);
                    throw;
                }

                generation.CompleteManagerCleanup(attempt, null);
            }
            else
            {
                onCompleted();
            }
        }

        /// <summary>
        /// Walks through standard adapter layers to the first disposable below them. For example,
        /// an async adapter wrapping a sync adapter whose async manager is IAsyncDisposable makes
        /// that manager the next candidate, and the loop continues in case it is also an adapter.
        /// Returns an empty resource when nothing disposable is found.
        /// </summary>
        private static NodeManagerCleanupResource ResolveManagerDisposalResource(
            IAsyncNodeManager manager)
        {
            while (NodeManagerGenerationRegistry.IsStandardAdapter(manager))
            {
                // IsStandardAdapter is relied on to mean the manager is an
                // AsyncNodeManagerAdapter; the cast depends on it.
                var adapter = (AsyncNodeManagerAdapter)manager;
                if (adapter.SyncNodeManager is SyncNodeManagerAdapter syncAdapter)
                {
                    IAsyncNodeManager underlying = syncAdapter.AsyncNodeManager;
                    if (underlying is IAsyncDisposable)
                    {
                        manager = underlying;
                    }
                    else if (underlying is IDisposable underlyingDisposable)
                    {
                        return NodeManagerCleanupResource.FromDisposable(underlyingDisposable);
                    }
                    else
                    {
                        // The wrapped manager is not disposable, so the search falls back to
                        // checking the adapter itself below.
                        break;
                    }
                }
                else if (adapter.SyncNodeManager is IAsyncDisposable syncAsync)
                {
                    return NodeManagerCleanupResource.FromAsyncDisposable(syncAsync);
                }
                else if (adapter.SyncNodeManager is IDisposable syncDisposable)
                {
                    return NodeManagerCleanupResource.FromDisposable(syncDisposable);
                }
                else
                {
                    break;
                }
            }

            if (manager is IAsyncDisposable managerAsync)
            {
                return NodeManagerCleanupResource.FromAsyncDisposable(managerAsync);
            }
            if (manager is IDisposable managerDisposable)
            {
                return NodeManagerCleanupResource.FromDisposable(managerDisposable);
            }
            return default;
        }

        /// <summary>
        /// Builds the participant list in a fixed order: the node manager, its async identity, that
        /// identity's sync manager, then the generation. Later entries equal by reference to an
        /// earlier one are skipped, so one object implementing several roles appears once. The
        /// generation is always last.
        /// </summary>
        private static List<INodeManagerCleanupParticipant> GetParticipants(
            NodeManagerGeneration generation)
        {
            var participants = new List<INodeManagerCleanupParticipant>();
            if (generation.NodeManager is INodeManagerCleanupParticipant syncUserResource)
            {
                participants.Add(syncUserResource);
            }

            IAsyncNodeManager identity = NodeManagerGenerationRegistry
                .GetIdentity(generation.NodeManager);
            if (identity is INodeManagerCleanupParticipant asyncResource
                && !participants.Any(item => ReferenceEquals(item, asyncResource)))
            {
                participants.Add(asyncResource);
            }

            INodeManager syncNodeManager = identity.SyncNodeManager;
            if (syncNodeManager is INodeManagerCleanupParticipant syncResource
                && !participants.Any(item => ReferenceEquals(item, syncResource)))
            {
                participants.Add(syncResource);
            }

            participants.Add(generation);
            return participants;
        }

        /// <summary>
        /// Builds the same participant list as GetParticipants but turns read errors into issues
        /// instead of throwing. An identity lookup error yields ParticipantUnavailable and
        /// discovery continues with the participants found so far. A snapshot error yields
        /// FailureSnapshotUnavailable for that participant only.
        /// </summary>
        private static void CaptureDiscovery(
            NodeManagerGeneration generation,
            List<RetainedNodeManagerCleanupFailure> failures,
            List<NodeManagerCleanupDiscoveryIssue> issues,
            CancellationToken cancellationToken)
        {
            var participants = new List<INodeManagerCleanupParticipant>();
            if (generation.NodeManager is INodeManagerCleanupParticipant syncUserResource)
            {
                participants.Add(syncUserResource);
            }

            try
            {
                IAsyncNodeManager identity = NodeManagerGenerationRegistry
                    .GetIdentity(generation.NodeManager);
                if (identity is INodeManagerCleanupParticipant asyncResource
                    && !participants.Any(item => ReferenceEquals(item, asyncResource)))
                {
                    participants.Add(asyncResource);
                }

                INodeManager syncNodeManager = identity.SyncNodeManager;
                if (syncNodeManager is INodeManagerCleanupParticipant syncResource
                    && !participants.Any(item => ReferenceEquals(item, syncResource)))
                {
                    participants.Add(syncResource);
                }
            }
            catch (Exception failure) when (failure is not OutOfMemoryException)
            {
                // Cancellation is checked inside each catch so a cancelled request is rethrown
                // rather than reported as an issue.
                cancellationToken.ThrowIfCancellationRequested();
                issues.Add(new NodeManagerCleanupDiscoveryIssue(
                    generation.CleanupRecoveryId,
                    Guid.Empty,
                    NodeManagerCleanupDiscoveryIssueKind.ParticipantUnavailable));
            }

            // The generation is always read, even when the identity lookup failed.
            participants.Add(generation);
            foreach (INodeManagerCleanupParticipant participant in participants)
            {
                cancellationToken.ThrowIfCancellationRequested();
                // The participant id is computed outside the try, so an exception from
                // GetCleanupParticipantId fails the whole discovery instead of becoming an issue.
                Guid participantId = generation.GetCleanupParticipantId(participant);
                try
                {
                    foreach (NodeManagerCleanupFailure failure in
                        CaptureFailures(participant))
                    {
                        failures.Add(CreateDescription(generation, participant, failure));
                    }
                }
                catch (Exception failure) when (failure is not OutOfMemoryException)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    issues.Add(new NodeManagerCleanupDiscoveryIssue(
                        generation.CleanupRecoveryId,
                        participantId,
                        NodeManagerCleanupDiscoveryIssueKind.FailureSnapshotUnavailable));
                }
            }
        }

        /// <summary>
        /// Matches the id against the generation first, then against the node manager, the async
        /// identity and the identity's sync manager, and returns the first match. An id matching
        /// none of them throws.
        /// </summary>
        private static INodeManagerCleanupParticipant FindParticipant(
            NodeManagerGeneration generation,
            Guid id)
        {
            if (generation.GetCleanupParticipantId(generation) == id)
            {
                return generation;
            }

            if (generation.NodeManager is INodeManagerCleanupParticipant syncUserResource
                && generation.GetCleanupParticipantId(syncUserResource) == id)
            {
                return syncUserResource;
            }

            IAsyncNodeManager adapter = NodeManagerGenerationRegistry
                .GetIdentity(generation.NodeManager);
            if (adapter is INodeManagerCleanupParticipant asyncResource
                && generation.GetCleanupParticipantId(asyncResource) == id)
            {
                return asyncResource;
            }

            INodeManager syncNodeManager = adapter.SyncNodeManager;
            if (syncNodeManager is INodeManagerCleanupParticipant syncResource
                && generation.GetCleanupParticipantId(syncResource) == id)
            {
                return syncResource;
            }

            throw new InvalidOperationException("The cleanup participant is no longer retained.");
        }

        /// <summary>
        /// Reads a participant's failures through a one-shot access token that is revoked as soon
        /// as the call returns or throws, then validates and copies the result.
        /// </summary>
        internal static ArrayOf<NodeManagerCleanupFailure> CaptureFailures(
            INodeManagerCleanupParticipant participant,
            NodeManagerCleanupVerificationContext context = null)
        {
            var access = new NodeManagerCleanupAccess(
                participant, context);
            ArrayOf<NodeManagerCleanupFailure> failures;
            try
            {
                failures = participant.GetCleanupFailures(access);
            }
            finally
            {
                access.Revoke();
            }

            // A null snapshot is an error, while an empty one means the participant retains
            // nothing.
            if (failures.IsNull)
            {
                throw new InvalidOperationException(
                    "The cleanup participant returned a null failure snapshot.");
            }

            // The copy keeps later changes to the participant's own buffer out of the returned
            // snapshot.
            NodeManagerCleanupFailure[] copy = failures.Span.ToArray();
            var ids = new HashSet<Guid>();
            foreach (NodeManagerCleanupFailure failure in copy)
            {
                // Null entries and repeated ids are rejected; for example, ids [A, B, A] throw on
                // the third entry.
                if (failure == null || !ids.Add(failure.Id))
                {
                    throw new InvalidOperationException(
                        "The cleanup participant returned invalid failure IDs.");
                }
            }

            return new ArrayOf<NodeManagerCleanupFailure>(copy);
        }

        private static NodeManagerCleanupFailure FindFailure(
            INodeManagerCleanupParticipant participant,
            Guid id,
            NodeManagerCleanupVerificationContext context = null)
        {
            // Reads a fresh snapshot each time it is called, so a failure cleared since the last
            // read is reported as gone.
            foreach (NodeManagerCleanupFailure failure in CaptureFailures(
                participant, context))
            {
                if (failure.Id == id)
                {
                    return failure;
                }
            }

            throw new InvalidOperationException("The cleanup failure is no longer retained.");
        }

        /// <summary>
        /// Builds the public description whose handle holds the same generation, participant and
        /// failure ids that CaptureResource and FindParticipant later match against.
        /// </summary>
        private static RetainedNodeManagerCleanupFailure CreateDescription(
            NodeManagerGeneration generation,
            INodeManagerCleanupParticipant participant,
            NodeManagerCleanupFailure failure)
        {
            return new RetainedNodeManagerCleanupFailure(
                new NodeManagerCleanupFailureHandle(
                    generation.CleanupRecoveryId,
                    generation.GetCleanupParticipantId(participant),
                    failure.Id),
                generation.Slot.Id,
                generation.Number,
                SanitizeFailureDescription(failure));
        }

        internal static NodeManagerCleanupFailure SanitizeFailureDescription(
            NodeManagerCleanupFailure failure)
        {
            // Only the listed resource kinds pass through as literals; any other value, such as
            // "Socket", is reported as "Resource", and the failure's message is replaced with
            // null.
            string resourceKind = failure.ResourceKind switch
            {
                "DirectoryCursor" => "DirectoryCursor",
                "CompanionResource" => "CompanionResource",
                "HistoryContinuation" => "HistoryContinuation",
                "NodeManager" => "NodeManager",
                "RetiredConsumer" => "RetiredConsumer",
                _ => "Resource"
            };
            // Participant exception text and sub-code bits may contain
            // application data. Preserve only the standard top-level status.
            return new NodeManagerCleanupFailure(
                failure.Id,
                resourceKind,
                null,
                new StatusCode(failure.StatusCode.CodeBits, string.Empty));
        }

        /// <summary>
        /// Every public operation calls this first, so a router without an audit adapter refuses
        /// all work.
        /// </summary>
        private INodeManagerCleanupAudit RequireAudit()
        {
            return m_authority.Audit
                ?? throw new InvalidOperationException(
                    "A cleanup recovery audit adapter is not configured.");
        }

        /// <summary>
        /// Builds one audit record; a null auditUserId marks records written before the caller was
        /// authorized.
        /// </summary>
        private static ValueTask RecordAsync(
            INodeManagerCleanupAudit audit,
            Guid requestId,
            NodeManagerCleanupOperation operation,
            NodeManagerCleanupAuditOutcome outcome,
            NodeManagerCleanupFailureHandle handle,
            string auditUserId,
            CancellationToken cancellationToken)
        {
            return audit.RecordAsync(new NodeManagerCleanupAuditRecord(
                requestId, operation, outcome, handle, auditUserId),
                cancellationToken);
        }

        /// <summary>
        /// Preserves the primary recovery status when the final audit record
        /// also fails.
        /// </summary>
        private static async ValueTask RecordFailureAsync(
            INodeManagerCleanupAudit audit,
            Guid requestId,
            NodeManagerCleanupOperation operation,
            NodeManagerCleanupAuditOutcome outcome,
            NodeManagerCleanupFailureHandle handle,
            string auditUserId,
            Exception failure)
        {
            // The failure record always uses CancellationToken.None. If it succeeds, this method
            // returns and the caller's throw rethrows the original failure. If it fails, both
            // errors are thrown together from here instead.
            try
            {
                await RecordAsync(audit, requestId, operation, outcome,
                        handle, auditUserId, CancellationToken.None)
                    .ConfigureAwait(false);
            }
            catch (Exception auditFailure) when (
                auditFailure is not OutOfMemoryException)
            {
                throw new AggregateException(
                    "Cleanup recovery and recording its failure both failed.",
                    failure,
                    auditFailure);
            }
        }
    }

    public sealed partial class NodeManagerCleanupRecovery
    {
        /// <summary>
        /// Owns what CaptureResource handed over: the retained resource, a verification admission
        /// and the generation's recovery lease. Each release runs at most once, so Dispose,
        /// ReleaseVerification and ReleaseRecoveryLease can be called in any order.
        /// </summary>
        private sealed class CapturedFailure : IDisposable
        {
            /// <summary>
            /// Cleared by TakeResource or Dispose so the resource is never handed out twice.
            /// </summary>
            private NodeManagerCleanupResource m_resource;
            /// <summary>
            /// Holds the recovery lease passed to the constructor, exposed as RecoveryLease and
            /// cleared exactly once by ReleaseRecoveryLease.
            /// </summary>
            private GenerationGate.Lease m_verificationLease;
            /// <summary>
            /// Starts at 1 because CaptureResource passes in an admission that
            /// TryBeginCleanupVerification already granted; the exchange to 0 ensures
            /// EndCleanupVerification runs only once.
            /// </summary>
            private int m_verificationActive = 1;

            internal CapturedFailure(
                NodeManagerLifecycle owner,
                NodeManagerGeneration generation,
                INodeManagerCleanupParticipant participant,
                RetainedNodeManagerCleanupFailure description,
                NodeManagerCleanupResource resource,
                GenerationGate.Lease recoveryLease)
            {
                Owner = owner;
                Generation = generation;
                Participant = participant;
                Description = description;
                m_resource = resource;
                m_verificationLease = recoveryLease;
            }

            internal NodeManagerLifecycle Owner { get; }

            internal NodeManagerGeneration Generation { get; }

            internal INodeManagerCleanupParticipant Participant { get; }

            internal RetainedNodeManagerCleanupFailure Description { get; }

            /// <summary>
            /// Read with Volatile so ConfirmCapturedFailure sees a release made on another thread.
            /// </summary>
            internal GenerationGate.Lease RecoveryLease =>
                Volatile.Read(ref m_verificationLease);

            /// <summary>
            /// The verification admission is released before the lease, and the nested finally
            /// still clears the resource and releases the lease if that release throws.
            /// </summary>
            public void Dispose()
            {
                try
                {
                    ReleaseVerification();
                }
                finally
                {
                    m_resource = default;
                    ReleaseRecoveryLease();
                }
            }

            /// <summary>
            /// An empty stored resource means it was already taken, so a second call throws rather
            /// than returning nothing.
            /// </summary>
            internal NodeManagerCleanupResource TakeResource()
            {
                NodeManagerCleanupResource resource = m_resource;
                if (resource.IsEmpty)
                {
                    throw new InvalidOperationException(
                        "The resource was already captured for verification.");
                }

                m_resource = default;
                return resource;
            }

            /// <summary>
            /// Ends the generation's verification only for the caller whose exchange found it still
            /// active.
            /// </summary>
            internal void ReleaseVerification()
            {
                if (Interlocked.Exchange(ref m_verificationActive, 0) != 0)
                {
                    Generation.EndCleanupVerification();
                }
            }

            /// <summary>
            /// Atomically swaps the lease out, so concurrent or repeated calls dispose it once and
            /// RecoveryLease reads null afterwards.
            /// </summary>
            internal void ReleaseRecoveryLease()
            {
                Interlocked.Exchange(ref m_verificationLease, null)?.Dispose();
            }
        }
        /// <summary>
        /// RemainingFailures is true when any participant still reports a failure.
        /// ParticipantFailure is an exception the participant threw after consuming the
        /// confirmation. InspectionFailure is set when another participant could not be read, which
        /// makes RemainingFailures incomplete.
        /// </summary>
        private readonly record struct ConfirmationObservation(
            bool RemainingFailures,
            Exception ParticipantFailure,
            Exception InspectionFailure);
    }
}
