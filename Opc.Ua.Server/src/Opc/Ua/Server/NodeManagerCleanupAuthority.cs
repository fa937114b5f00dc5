using System;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Holds the host's authorization, verifier and audit sink together. None of them is checked
    /// for null here.
    /// </summary>
    internal sealed class NodeManagerCleanupAuthority
    {
        public NodeManagerCleanupAuthority(
            INodeManagerCleanupAuthorization authorization,
            INodeManagerCleanupVerifier verifier,
            INodeManagerCleanupAudit audit)
        {
            Authorization = authorization;
            Verifier = verifier;
            Audit = audit;
        }

        /// <summary>
        /// Gets the authorization owned by the host composition root.
        /// </summary>
        internal INodeManagerCleanupAuthorization Authorization { get; }

        /// <summary>
        /// Gets the verifier paired with the host-owned authorization.
        /// </summary>
        internal INodeManagerCleanupVerifier Verifier { get; }

        /// <summary>
        /// Gets the audit sink paired with the host-owned authorization.
        /// </summary>
        internal INodeManagerCleanupAudit Audit { get; }

        /// <summary>
        /// Matches only when all three are the very same instances. Equal but distinct objects do
        /// not match.
        /// </summary>
        internal bool Matches(NodeManagerCleanupAuthority other)
        {
            return ReferenceEquals(Authorization, other.Authorization)
                && ReferenceEquals(Verifier, other.Verifier)
                && ReferenceEquals(Audit, other.Audit);
        }
    }

    /// <summary>
    /// Raised when Dispose(true) starts or retains bounded cleanup that has not
    /// yet cancelled its accessible resources.
    /// </summary>
    public sealed class NodeManagerCleanupDeferredException :
        InvalidOperationException
    {
        /// <summary>
        /// Only code in this assembly can raise this. A null completion throws
        /// ArgumentNullException, so Completion is never null.
        /// </summary>
        internal NodeManagerCleanupDeferredException(
            System.Threading.Tasks.Task completion,
            Exception? innerException = null)
            : base(
                "NodeManager cleanup remains pending; observe Completion for its outcome.",
                innerException)
        {
            Completion = completion ??
                throw new ArgumentNullException(nameof(completion));
        }

        /// <summary>
        /// Gets the internal cleanup Task owned by this exact generation.
        /// </summary>
        public System.Threading.Tasks.Task Completion { get; }
    }
}
