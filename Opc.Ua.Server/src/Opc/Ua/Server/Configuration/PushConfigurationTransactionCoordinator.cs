using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Server
{
    /// <summary>
    /// The states of the push-configuration transaction.
    /// </summary>
    public enum PushConfigurationTransactionState
    {
        /// <summary>No transaction has run yet.</summary>
        Uninitialized,

        /// <summary>Changes are staged and wait for ApplyChanges or CancelChanges.</summary>
        Active,

        /// <summary>The last transaction was applied.</summary>
        Committed,

        /// <summary>The last transaction was cancelled.</summary>
        Cancelled
    }

    /// <summary>
    /// The published state of the last transaction (TransactionDiagnostics).
    /// </summary>
    public sealed record PushConfigurationTransactionSnapshot(
        PushConfigurationTransactionState State,
        DateTime StartTime,
        DateTime EndTime,
        StatusCode Result,
        ArrayOf<NodeId> AffectedTrustLists,
        ArrayOf<NodeId> AffectedCertificateGroups,
        ArrayOf<TransactionErrorType> Errors);

    /// <summary>
    /// One staged change of a transaction. The key identifies what it changes; a later change of
    /// the same key replaces it.
    /// </summary>
    public sealed class PushConfigurationOperation
    {
        /// <summary>Creates the operation.</summary>
        public PushConfigurationOperation(
            string key,
            NodeId targetId,
            bool isTrustList,
            Func<CancellationToken, ValueTask> commit,
            Action? discard = null)
        {
            Key = key ?? throw new ArgumentNullException(nameof(key));
            TargetId = targetId;
            IsTrustList = isTrustList;
            Commit = commit ?? throw new ArgumentNullException(nameof(commit));
            Discard = discard;
        }

        /// <summary>What the change applies to.</summary>
        public string Key { get; }

        /// <summary>The trust list or certificate group changed.</summary>
        public NodeId TargetId { get; }

        /// <summary>Whether the target is a trust list (else a certificate group).</summary>
        public bool IsTrustList { get; }

        /// <summary>Applies the change.</summary>
        public Func<CancellationToken, ValueTask> Commit { get; }

        /// <summary>Releases what the staged change holds when it is not applied.</summary>
        public Action? Discard { get; }
    }

    /// <summary>
    /// The one transaction of a push-configuration engine: the session that stages changes owns
    /// it until ApplyChanges, CancelChanges or its session closes.
    /// </summary>
    public interface IPushConfigurationTransactionCoordinator
    {
        /// <summary>Whether changes are staged.</summary>
        bool IsTransactionActive { get; }

        /// <summary>Whether a trust list is open for writing.</summary>
        bool HasOpenTrustListWriter { get; }

        /// <summary>Raised when a trust list changed outside a transaction (AddCertificate, ...).</summary>
        event Action<TrustListChangeEffect>? TrustListChanged;

        /// <summary>Stages a change for the session; fails when another session owns the transaction.</summary>
        void Stage(NodeId sessionId, PushConfigurationOperation operation);

        /// <summary>Applies the staged changes of the session; Good when nothing is staged.</summary>
        ValueTask<ServiceResult> CommitAsync(NodeId sessionId, CancellationToken cancellationToken = default);

        /// <summary>Drops the staged changes of the session.</summary>
        ServiceResult Cancel(NodeId sessionId);

        /// <summary>Drops the transaction of a session that closes.</summary>
        void CancelForSessionClose(NodeId sessionId);

        /// <summary>Fails when another session owns the transaction.</summary>
        void RequireOwnerOrIdle(NodeId sessionId);

        /// <summary>Counts a trust list opened (true) or closed (false) for writing.</summary>
        void TrackTrustListWriter(bool open);

        /// <summary>Reports a change applied outside a transaction.</summary>
        void ReportTrustListChanged(TrustListChangeEffect effect);

        /// <summary>The state to publish.</summary>
        PushConfigurationTransactionSnapshot GetSnapshot();

        /// <summary>Drops everything; the state becomes uninitialized.</summary>
        void Reset();
    }

    /// <summary>
    /// The default transaction coordinator.
    /// </summary>
    public sealed class PushConfigurationTransactionCoordinator : IPushConfigurationTransactionCoordinator
    {
        private readonly Lock m_lock = new();
        private readonly ILogger m_logger;
        private readonly TimeProvider m_timeProvider;
        private readonly List<PushConfigurationOperation> m_operations = [];
        private PushConfigurationTransactionSnapshot m_snapshot = new(
            PushConfigurationTransactionState.Uninitialized, DateTime.MinValue, DateTime.MinValue,
            StatusCodes.Good, [], [], []);
        private NodeId m_owner;
        private int m_writers;

        /// <summary>Creates the coordinator.</summary>
        public PushConfigurationTransactionCoordinator(ITelemetryContext? telemetry, TimeProvider? timeProvider)
        {
            m_logger = telemetry.CreateLogger<PushConfigurationTransactionCoordinator>();
            m_timeProvider = timeProvider ?? TimeProvider.System;
        }

        /// <inheritdoc/>
        public bool IsTransactionActive
        {
            get
            {
                using (m_lock.EnterScope())
                {
                    return m_snapshot.State == PushConfigurationTransactionState.Active;
                }
            }
        }

        /// <inheritdoc/>
        public bool HasOpenTrustListWriter => Volatile.Read(ref m_writers) > 0;

        /// <inheritdoc/>
        public event Action<TrustListChangeEffect>? TrustListChanged;

        /// <inheritdoc/>
        public void Stage(NodeId sessionId, PushConfigurationOperation operation)
        {
            ArgumentNullException.ThrowIfNull(operation);
            PushConfigurationOperation? replaced = null;
            using (m_lock.EnterScope())
            {
                if (m_snapshot.State == PushConfigurationTransactionState.Active)
                {
                    if (m_owner != sessionId)
                    {
                        throw new ServiceResultException(StatusCodes.BadInvalidState);
                    }
                }
                else
                {
                    m_owner = sessionId;
                    m_snapshot = new PushConfigurationTransactionSnapshot(
                        PushConfigurationTransactionState.Active,
                        m_timeProvider.GetUtcNow().UtcDateTime,
                        DateTime.MinValue,
                        StatusCodes.Good,
                        [],
                        [],
                        []);
                }

                int index = m_operations.FindIndex(item => item.Key == operation.Key);
                if (index >= 0)
                {
                    replaced = m_operations[index];
                    m_operations[index] = operation;
                }
                else
                {
                    m_operations.Add(operation);
                }
                m_snapshot = m_snapshot with
                {
                    AffectedTrustLists = Affected(true),
                    AffectedCertificateGroups = Affected(false)
                };
            }
            replaced?.Discard?.Invoke();
        }

        /// <inheritdoc/>
        public async ValueTask<ServiceResult> CommitAsync(NodeId sessionId, CancellationToken cancellationToken = default)
        {
            List<PushConfigurationOperation> operations;
            using (m_lock.EnterScope())
            {
                if (m_snapshot.State != PushConfigurationTransactionState.Active)
                {
                    return ServiceResult.Good;
                }
                if (m_owner != sessionId)
                {
                    return StatusCodes.BadInvalidState;
                }
                operations = [.. m_operations];
                m_operations.Clear();
            }

            // Certificate changes go first, then the trust lists, each in the order staged.
            var errors = new List<TransactionErrorType>();
            foreach (PushConfigurationOperation operation in operations.OrderBy(item => item.IsTrustList))
            {
                try
                {
                    await operation.Commit(cancellationToken).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    m_logger.LogError(ex, "Applying the change of {TargetId} failed.", operation.TargetId);
                    StatusCode code = ex is ServiceResultException sre ? sre.StatusCode : StatusCodes.BadConfigurationError;
                    errors.Add(new TransactionErrorType
                    {
                        TargetId = operation.TargetId,
                        Error = code,
                        Message = new LocalizedText(ex.Message)
                    });
                }
            }

            StatusCode result = errors.Count == 0 ? StatusCodes.Good : StatusCodes.BadConfigurationError;
            using (m_lock.EnterScope())
            {
                m_snapshot = m_snapshot with
                {
                    State = PushConfigurationTransactionState.Committed,
                    EndTime = m_timeProvider.GetUtcNow().UtcDateTime,
                    Result = result,
                    Errors = errors.ToArray()
                };
                m_owner = NodeId.Null;
            }
            return result;
        }

        /// <inheritdoc/>
        public ServiceResult Cancel(NodeId sessionId)
        {
            List<PushConfigurationOperation> operations;
            using (m_lock.EnterScope())
            {
                if (m_snapshot.State != PushConfigurationTransactionState.Active)
                {
                    return ServiceResult.Good;
                }
                if (m_owner != sessionId)
                {
                    return StatusCodes.BadInvalidState;
                }
                operations = EndCancelled();
            }
            Discard(operations);
            return ServiceResult.Good;
        }

        /// <inheritdoc/>
        public void CancelForSessionClose(NodeId sessionId)
        {
            List<PushConfigurationOperation> operations;
            using (m_lock.EnterScope())
            {
                if (m_snapshot.State != PushConfigurationTransactionState.Active || m_owner != sessionId)
                {
                    return;
                }
                operations = EndCancelled();
            }
            Discard(operations);
        }

        /// <inheritdoc/>
        public void RequireOwnerOrIdle(NodeId sessionId)
        {
            using (m_lock.EnterScope())
            {
                if (m_snapshot.State == PushConfigurationTransactionState.Active && m_owner != sessionId)
                {
                    throw new ServiceResultException(StatusCodes.BadInvalidState);
                }
            }
        }

        /// <inheritdoc/>
        public void TrackTrustListWriter(bool open)
        {
            if (open)
            {
                Interlocked.Increment(ref m_writers);
            }
            else
            {
                Interlocked.Decrement(ref m_writers);
            }
        }

        /// <inheritdoc/>
        public void ReportTrustListChanged(TrustListChangeEffect effect)
        {
            TrustListChanged?.Invoke(effect);
        }

        /// <inheritdoc/>
        public PushConfigurationTransactionSnapshot GetSnapshot()
        {
            using (m_lock.EnterScope())
            {
                return m_snapshot;
            }
        }

        /// <inheritdoc/>
        public void Reset()
        {
            List<PushConfigurationOperation> operations;
            using (m_lock.EnterScope())
            {
                operations = [.. m_operations];
                m_operations.Clear();
                m_owner = NodeId.Null;
                m_snapshot = new PushConfigurationTransactionSnapshot(
                    PushConfigurationTransactionState.Uninitialized, DateTime.MinValue, DateTime.MinValue,
                    StatusCodes.Good, [], [], []);
            }
            Discard(operations);
        }

        private List<PushConfigurationOperation> EndCancelled()
        {
            List<PushConfigurationOperation> operations = [.. m_operations];
            m_operations.Clear();
            m_owner = NodeId.Null;
            m_snapshot = m_snapshot with
            {
                State = PushConfigurationTransactionState.Cancelled,
                EndTime = m_timeProvider.GetUtcNow().UtcDateTime,
                Result = StatusCodes.BadRequestCancelledByClient
            };
            return operations;
        }

        private ArrayOf<NodeId> Affected(bool trustLists)
        {
            return m_operations
                .Where(item => item.IsTrustList == trustLists)
                .Select(item => item.TargetId)
                .Distinct()
                .ToArray();
        }

        private void Discard(List<PushConfigurationOperation> operations)
        {
            foreach (PushConfigurationOperation operation in operations)
            {
                try
                {
                    operation.Discard?.Invoke();
                }
                catch (Exception ex)
                {
                    m_logger.LogWarning(ex, "Releasing the staged change of {TargetId} failed.", operation.TargetId);
                }
            }
        }
    }
}
