using System;

namespace Opc.Ua.Server
{
    /// <summary>
    /// The life stage of one node-manager generation.
    /// </summary>
    public enum NodeManagerGenerationState
    {
        /// <summary>Created and loaded, but not yet routed.</summary>
        Prepared,

        /// <summary>Published and serving requests.</summary>
        Live,

        /// <summary>Replaced or removed; draining its callers.</summary>
        Retiring,

        /// <summary>Cleaned up and disposed.</summary>
        Disposed,

        /// <summary>Abandoned before publication.</summary>
        Aborted
    }

    /// <summary>
    /// What happens to monitored items that follow a replaced node manager.
    /// </summary>
    public enum NodeManagerMonitoredItemTransitionMode
    {
        /// <summary>The items move to the replacement generation.</summary>
        Migrate,

        /// <summary>The items are invalidated so clients recreate them.</summary>
        Invalidate
    }

    /// <summary>
    /// The observed state of a caller-owned retirement task.
    /// </summary>
    public enum NodeManagerRetirementStatus
    {
        /// <summary>Retirement is still running.</summary>
        Pending,

        /// <summary>Retirement completed.</summary>
        Completed,

        /// <summary>Retirement completed with a failure.</summary>
        CompletedWithFailure,

        /// <summary>Retirement was canceled.</summary>
        Canceled
    }

    /// <summary>
    /// The post-commit step a reconciliation issue belongs to.
    /// </summary>
    public enum NodeManagerReconciliationStage
    {
        /// <summary>Binding sessions and event subscriptions to a published generation.</summary>
        Binding,

        /// <summary>Readiness notification of a published generation.</summary>
        Readiness,

        /// <summary>Unbinding a retired generation.</summary>
        Retirement
    }

    /// <summary>
    /// The callback capabilities a node-manager permit grants.
    /// </summary>
    [Flags]
    public enum NodeManagerAdmissionCapability
    {
        /// <summary>No capability.</summary>
        None = 0,

        /// <summary>Reading the serving address space.</summary>
        Read = 1,

        /// <summary>Publishing lifecycle changes.</summary>
        Publish = 2
    }

    /// <summary>
    /// The operations the cleanup recovery router authorizes and audits.
    /// </summary>
    public enum NodeManagerCleanupOperation
    {
        /// <summary>Discovering retained failures.</summary>
        Discover,

        /// <summary>Discovering confirmations still pending.</summary>
        DiscoverPendingConfirmations,

        /// <summary>Confirming that a failure was cleaned up.</summary>
        Confirm
    }

    /// <summary>
    /// The outcome recorded for one cleanup recovery request.
    /// </summary>
    public enum NodeManagerCleanupAuditOutcome
    {
        /// <summary>The request was received.</summary>
        Requested,

        /// <summary>Authorization was denied.</summary>
        Denied,

        /// <summary>The request failed.</summary>
        Failed,

        /// <summary>The request succeeded.</summary>
        Succeeded,

        /// <summary>Only a part of the request could be completed.</summary>
        Partial,

        /// <summary>The verifier did not confirm the cleanup.</summary>
        NotVerified,

        /// <summary>The verifier confirmed the cleanup.</summary>
        VerificationSucceeded,

        /// <summary>It is unknown whether the confirmation took effect.</summary>
        ConfirmationOutcomeUnknown,

        /// <summary>The work after a confirmation failed.</summary>
        PostConfirmationFailed,

        /// <summary>Resuming the shutdown after a confirmation failed.</summary>
        ResumptionFailed
    }

    /// <summary>
    /// The kind of a problem found while discovering retained cleanup failures.
    /// </summary>
    public enum NodeManagerCleanupDiscoveryIssueKind
    {
        /// <summary>The generation could not be entered.</summary>
        GenerationUnavailable,

        /// <summary>A participant could not be reached.</summary>
        ParticipantUnavailable,

        /// <summary>A participant's failure snapshot could not be taken.</summary>
        FailureSnapshotUnavailable
    }

    /// <summary>
    /// The progress of one all-events subscription binding on a generation.
    /// </summary>
    internal enum GenerationEventBindingState
    {
        /// <summary>The record is new: nothing was dispatched for it yet.</summary>
        Unbound,

        /// <summary>A subscribe call is running.</summary>
        Subscribing,

        /// <summary>The item is subscribed.</summary>
        Bound,

        /// <summary>An unsubscribe call is running.</summary>
        Unsubscribing,

        /// <summary>The binding was removed.</summary>
        Removed
    }
}
