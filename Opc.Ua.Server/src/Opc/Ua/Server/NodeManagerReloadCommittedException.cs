using System;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Indicates that a compare-and-swap reload committed atomically, but a
    /// required outer configuration snapshot failed or was cancelled.
    /// </summary>
    public sealed class NodeManagerReloadCommittedException : InvalidOperationException, INodeManagerCommittedFailure
    {
        /// <summary>
        /// Creates an exception for a compare-and-swap reload whose replacement
        /// runtime committed but whose outer configuration snapshot failed.
        /// </summary>
        /// <param name="registration">The committed runtime registration.</param>
        /// <param name="message">The exception message.</param>
        /// <param name="innerException">The snapshot failure or cancellation.</param>
        public NodeManagerReloadCommittedException(
            NodeManagerRegistration registration,
            string message,
            Exception innerException)
            : base(message, innerException)
        {
            // A null registration is rejected so a catch block can always reach the committed
            // runtime, its Id and its Generation when it undoes the swap. The message and inner
            // exception are passed through unchanged.
            Registration = registration
                ?? throw new ArgumentNullException(nameof(registration));
        }

        /// <summary>
        /// The committed runtime for coordinator-owned compensation logic.
        /// </summary>
        /// <summary>
        /// Carries the batch result of the committed replacement.
        /// </summary>
        public NodeManagerReloadCommittedException(
            NodeManagerRegistration registration,
            NodeManagerBatchResult result,
            string message,
            Exception innerException)
            : this(registration, message, innerException)
        {
            Result = result ?? throw new ArgumentNullException(nameof(result));
            CommittedResult = result.CommittedResult;
        }

        public NodeManagerRegistration Registration { get; }

        public NodeManagerBatchResult Result { get; }

        public LifecycleResult CommittedResult { get; }
    }
}
