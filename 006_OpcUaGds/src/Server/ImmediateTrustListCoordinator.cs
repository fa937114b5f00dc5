using System;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Server;

namespace Opc.Ua.Gds.Server
{
    /// <summary>
    /// The transaction coordinator of trust lists that are not part of a server configuration
    /// (the GDS certificate-group trust lists, the registrar authorities): there is no
    /// ApplyChanges to wait for, so a staged change is applied at once.
    /// </summary>
    internal sealed class ImmediateTrustListCoordinator : IPushConfigurationTransactionCoordinator
    {
        private readonly Lock m_lock = new();
        private PushConfigurationTransactionSnapshot m_snapshot = new(
            PushConfigurationTransactionState.Uninitialized, DateTime.MinValue, DateTime.MinValue,
            StatusCodes.Good, [], [], []);
        private int m_writers;

        /// <inheritdoc/>
        public bool IsTransactionActive => false;

        /// <inheritdoc/>
        public bool HasOpenTrustListWriter => Volatile.Read(ref m_writers) > 0;

        /// <inheritdoc/>
        public event Action<TrustListChangeEffect>? TrustListChanged;

        /// <summary>
        /// Applies the change at once; a failure is thrown to the caller (CloseAndUpdate).
        /// </summary>
        public void Stage(NodeId sessionId, PushConfigurationOperation operation)
        {
            ArgumentNullException.ThrowIfNull(operation);
            DateTime start = DateTime.UtcNow;
            StatusCode result = StatusCodes.Good;
            try
            {
                // CloseAndUpdate stages synchronously; the write goes to the certificate stores.
                operation.Commit(CancellationToken.None).AsTask().GetAwaiter().GetResult();
            }
            catch (ServiceResultException e)
            {
                result = e.StatusCode;
                throw;
            }
            catch (Exception e)
            {
                result = StatusCodes.BadInternalError;
                throw new ServiceResultException(StatusCodes.BadInternalError, e.Message, e);
            }
            finally
            {
                using (m_lock.EnterScope())
                {
                    m_snapshot = new PushConfigurationTransactionSnapshot(
                        StatusCode.IsGood(result)
                            ? PushConfigurationTransactionState.Committed
                            : PushConfigurationTransactionState.Cancelled,
                        start,
                        DateTime.UtcNow,
                        result,
                        operation.IsTrustList ? [operation.TargetId] : [],
                        operation.IsTrustList ? [] : [operation.TargetId],
                        []);
                }
            }
        }

        /// <inheritdoc/>
        public ValueTask<ServiceResult> CommitAsync(NodeId sessionId, CancellationToken cancellationToken = default)
        {
            return new ValueTask<ServiceResult>(ServiceResult.Good);
        }

        /// <inheritdoc/>
        public ServiceResult Cancel(NodeId sessionId)
        {
            return ServiceResult.Good;
        }

        /// <inheritdoc/>
        public void CancelForSessionClose(NodeId sessionId)
        {
        }

        /// <inheritdoc/>
        public void RequireOwnerOrIdle(NodeId sessionId)
        {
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
            using (m_lock.EnterScope())
            {
                m_snapshot = new PushConfigurationTransactionSnapshot(
                    PushConfigurationTransactionState.Uninitialized, DateTime.MinValue, DateTime.MinValue,
                    StatusCodes.Good, [], [], []);
            }
        }
    }
}
