/*
 * Provides the records and participant-bound tokens used in node manager cleanup: a validated
 * failure record, an access token valid until revoked, and a confirmation that can be consumed
 * once. Tokens match their participant by reference identity. They are revoked by nulling that
 * reference with interlocked writes, so concurrent readers see either the participant or null. The
 * verification type wraps a confirmation and forwards consumption to it, adding only a context
 * value.
 */
using System;
using System.Threading;

namespace Opc.Ua.Server
{
    /// <summary>
    /// An immutable cleanup-failure record.
    /// </summary>
    public sealed class NodeManagerCleanupFailure
    {
        /// <summary>
        /// Rejects an empty id, a blank kind or one over 128 characters, a name over 256
        /// characters, and any status that is not bad. A null name passes, because the lifted
        /// comparison of null with 256 is false.
        /// </summary>
        public NodeManagerCleanupFailure(Guid id, string resourceKind, string? resourceName, StatusCode statusCode)
        {
            if (id == Guid.Empty)
            {
                throw new ArgumentException("A cleanup failure identifier is required.", nameof(id));
            }
            if (string.IsNullOrWhiteSpace(resourceKind) || resourceKind.Length > 128)
            {
                throw new ArgumentException("A resource kind of at most 128 characters is required.", nameof(resourceKind));
            }
            if (resourceName?.Length > 256)
            {
                throw new ArgumentException("A resource name cannot exceed 256 characters.", nameof(resourceName));
            }
            if (!StatusCode.IsBad(statusCode))
            {
                throw new ArgumentException("A cleanup failure must have a bad status.", nameof(statusCode));
            }
            Id = id;
            ResourceKind = resourceKind;
            ResourceName = resourceName;
            StatusCode = statusCode;
        }

        public Guid Id { get; }
        public string ResourceKind { get; }
        public string? ResourceName { get; }
        public StatusCode StatusCode { get; }
    }

    /// <summary>
    /// A revocable capability that authorizes cleanup for one participant.
    /// </summary>
    public sealed class NodeManagerCleanupAccess
    {
        /// <summary>
        /// Nulled by Revoke, after which IsAuthorizedFor is false for every participant.
        /// </summary>
        private INodeManagerCleanupParticipant? m_participant;

        internal NodeManagerCleanupAccess(
            INodeManagerCleanupParticipant participant,
            NodeManagerCleanupVerificationContext? context = null)
        {
            m_participant = participant;
            Context = context;
        }

        public NodeManagerCleanupVerificationContext? Context { get; }

        /// <summary>
        /// Determines whether the capability is still authorized for the participant.
        /// </summary>
        /// <param name="participant">The participant to test.</param>
        /// <exception cref="ArgumentNullException"><paramref name="participant"/> is null.</exception>
        public bool IsAuthorizedFor(INodeManagerCleanupParticipant participant)
        {
            if (participant == null)
            {
                throw new ArgumentNullException(nameof(participant));
            }
            // Reference identity decides authorization, not Equals, so an equal but distinct
            // participant object is refused.
            return ReferenceEquals(Volatile.Read(ref m_participant), participant);
        }

        internal void Revoke()
        {
            Interlocked.Exchange(ref m_participant, null);
        }
    }

    public sealed class NodeManagerCleanupVerification
    {
        private readonly NodeManagerCleanupConfirmation m_capability;

        internal NodeManagerCleanupVerification(
            INodeManagerCleanupParticipant participant,
            Guid failureId,
            NodeManagerCleanupVerificationContext? context = null)
        {
            m_capability = new NodeManagerCleanupConfirmation(participant, failureId);
            Context = context;
        }

        public NodeManagerCleanupVerificationContext? Context { get; }

        public bool TryConsume(INodeManagerCleanupParticipant participant, out Guid failureId)
        {
            return m_capability.TryConsume(participant, out failureId);
        }

        /// <summary>
        /// True only after the wrapped confirmation was consumed, not after revocation.
        /// </summary>
        internal bool IsConsumed => m_capability.IsConsumed;

        internal void Revoke()
        {
            m_capability.Revoke();
        }
    }

    /// <summary>
    /// A single-use, revocable capability that confirms one cleanup failure.
    /// </summary>
    public sealed class NodeManagerCleanupConfirmation
    {
        /// <summary>
        /// m_state moves only out of kActive: to kConsumed by TryConsume or to kRevoked by Revoke.
        /// It never moves back.
        /// </summary>
        const int kActive = 0;
        const int kConsumed = 1;
        const int kRevoked = 2;

        private INodeManagerCleanupParticipant? m_participant;
        private readonly Guid m_failureId;
        private int m_state;

        internal NodeManagerCleanupConfirmation(INodeManagerCleanupParticipant participant, Guid failureId)
        {
            m_participant = participant;
            m_failureId = failureId;
        }

        public bool TryConsume(INodeManagerCleanupParticipant participant, out Guid failureId)
        {
            if (participant == null)
            {
                throw new ArgumentNullException(nameof(participant));
            }
            // Two concurrent callers holding the right participant may both pass the reference
            // check, but only one compare-exchange finds kActive, so exactly one gets the failure
            // id.
            if (!ReferenceEquals(Volatile.Read(ref m_participant), participant) ||
                Interlocked.CompareExchange(ref m_state, kConsumed, kActive) != kActive)
            {
                failureId = Guid.Empty;
                return false;
            }
            // Clearing the participant after consumption leaves nothing for later calls to match.
            Interlocked.Exchange(ref m_participant, null);
            failureId = m_failureId;
            return true;
        }

        /// <summary>
        /// A revoked confirmation is not consumed. A consumed one stays consumed even if Revoke
        /// runs later, because Revoke's compare-exchange only acts on kActive.
        /// </summary>
        internal bool IsConsumed => Volatile.Read(ref m_state) == kConsumed;

        internal void Revoke()
        {
            Interlocked.CompareExchange(ref m_state, kRevoked, kActive);
            Interlocked.Exchange(ref m_participant, null);
        }
    }
}
