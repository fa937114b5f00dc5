using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Server
{
    /// <summary>
    /// The browse and history continuation points of one session. Each point remembers the
    /// node-manager generation it belongs to, so a retired generation's points can be dropped.
    /// </summary>
    public sealed class SessionContinuationPoints : ISessionContinuationPoints
    {
        private readonly Lock m_lock = new();
        private readonly Dictionary<Guid, ContinuationPoint> m_browse = [];
        private readonly Queue<Guid> m_browseOrder = new();
        private readonly Dictionary<ByteString, HistoryEntry> m_history = [];
        private readonly int m_maxBrowsePoints;
        private readonly int m_maxHistoryPoints;

        /// <summary>
        /// Creates the continuation points of a session with the limits of the server.
        /// </summary>
        public SessionContinuationPoints(int maxBrowsePoints, int maxHistoryPoints)
        {
            m_maxBrowsePoints = maxBrowsePoints <= 0 ? 10 : maxBrowsePoints;
            m_maxHistoryPoints = maxHistoryPoints <= 0 ? 100 : maxHistoryPoints;
        }

        /// <inheritdoc/>
        public void SaveBrowse(ContinuationPoint continuationPoint)
        {
            ArgumentNullException.ThrowIfNull(continuationPoint);
            ContinuationPoint? evicted = null;
            using (m_lock.EnterScope())
            {
                if (m_browse.Count >= m_maxBrowsePoints)
                {
                    while (m_browseOrder.Count > 0)
                    {
                        Guid oldest = m_browseOrder.Dequeue();
                        if (m_browse.Remove(oldest, out evicted))
                        {
                            break;
                        }
                    }
                }

                m_browse[continuationPoint.Id] = continuationPoint;
                m_browseOrder.Enqueue(continuationPoint.Id);
            }

            evicted?.Dispose();
        }

        /// <inheritdoc/>
        public ContinuationPoint? RestoreBrowse(ByteString continuationPoint)
        {
            if (continuationPoint.IsEmpty || continuationPoint.Length != 16)
            {
                return null;
            }

            var id = new Guid(continuationPoint.ToArray()!);
            using (m_lock.EnterScope())
            {
                return m_browse.Remove(id, out ContinuationPoint? point) ? point : null;
            }
        }

        /// <summary>
        /// Saves a history continuation point for the node manager dispatch of a request.
        /// </summary>
        public ByteString SaveHistory(IDisposable dispatch, object point)
        {
            if (dispatch is not HistoryDispatch reservation || !ReferenceEquals(reservation.Owner, this))
            {
                throw new InvalidOperationException("The history dispatch belongs to another session.");
            }

            ByteString id = Guid.NewGuid().ToByteArray();
            using (m_lock.EnterScope())
            {
                if (m_history.Count >= m_maxHistoryPoints)
                {
                    throw new ServiceResultException(StatusCodes.BadNoContinuationPoints);
                }

                m_history[id] = new HistoryEntry(point, reservation.Generation.Reference, reservation.Request, false);
            }

            return id;
        }

        /// <summary>
        /// Starts a node manager dispatch of a history request; points saved through it belong
        /// to the generation.
        /// </summary>
        internal IDisposable BeginHistoryDispatch(IDisposable request, NodeManagerGeneration generation)
        {
            ArgumentNullException.ThrowIfNull(request);
            ArgumentNullException.ThrowIfNull(generation);
            return new HistoryDispatch(this, request, generation);
        }

        /// <summary>
        /// Confirms a continuation point a node manager returned: it must have been saved in
        /// the dispatch, and it is bound to the generation.
        /// </summary>
        internal bool TryBindHistoryResult(
            IDisposable request,
            IDisposable dispatch,
            ByteString continuationPoint,
            NodeManagerGeneration generation)
        {
            using (m_lock.EnterScope())
            {
                if (!m_history.TryGetValue(continuationPoint, out HistoryEntry? entry) ||
                    !ReferenceEquals(entry.Request, request))
                {
                    return false;
                }

                m_history[continuationPoint] = entry with { Generation = generation.Reference, Bound = true };
                return true;
            }
        }

        /// <summary>
        /// Takes a history continuation point for a continued read.
        /// </summary>
        public ValueTask<HistoryReadScope> RestoreHistoryReadAsync(
            ByteString continuationPoint,
            HistoryFlow flow,
            CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();
            HistoryEntry? entry;
            using (m_lock.EnterScope())
            {
                m_history.Remove(continuationPoint, out entry);
            }

            NodeManagerGeneration? generation = null;
            entry?.Generation?.TryGetGeneration(out generation);
            return new ValueTask<HistoryReadScope>(new HistoryReadScope(entry?.Point, generation));
        }

        /// <summary>
        /// The generation a restored history point belongs to, or null.
        /// </summary>
        internal NodeManagerGenerationReference? GetHistoryGeneration(object point)
        {
            using (m_lock.EnterScope())
            {
                return m_history.Values.FirstOrDefault(entry => ReferenceEquals(entry.Point, point))?.Generation;
            }
        }

        /// <summary>
        /// Whether the history request saved the continuation point.
        /// </summary>
        public bool IsSavedByHistoryRequest(IDisposable? request, ByteString continuationPoint)
        {
            using (m_lock.EnterScope())
            {
                return request != null &&
                    m_history.TryGetValue(continuationPoint, out HistoryEntry? entry) &&
                    ReferenceEquals(entry.Request, request);
            }
        }

        /// <inheritdoc/>
        void ISessionContinuationPoints.ReleaseHistory(ByteString continuationPoint)
        {
            ReleaseHistory(continuationPoint);
        }

        /// <summary>
        /// Releases a history continuation point; false when the session has none with the id.
        /// </summary>
        public bool ReleaseHistory(ByteString continuationPoint)
        {
            HistoryEntry? entry;
            using (m_lock.EnterScope())
            {
                if (!m_history.Remove(continuationPoint, out entry))
                {
                    return false;
                }
            }

            (entry.Point as IDisposable)?.Dispose();
            return true;
        }

        /// <summary>
        /// Releases the history points a request saved but did not hand to the client.
        /// </summary>
        public void ReleaseSavedHistory(IDisposable request)
        {
            List<HistoryEntry> released;
            using (m_lock.EnterScope())
            {
                var keys = m_history.Where(entry => ReferenceEquals(entry.Value.Request, request) && !entry.Value.Bound)
                    .Select(entry => entry.Key)
                    .ToList();
                released = keys.Select(key => m_history[key]).ToList();
                foreach (ByteString key in keys)
                {
                    m_history.Remove(key);
                }
            }

            foreach (HistoryEntry entry in released)
            {
                (entry.Point as IDisposable)?.Dispose();
            }
        }

        /// <summary>
        /// Drops the continuation points of a retired generation.
        /// </summary>
        internal void RemoveForGeneration(NodeManagerGeneration generation)
        {
            var released = new List<IDisposable>();
            using (m_lock.EnterScope())
            {
                foreach (KeyValuePair<Guid, ContinuationPoint> entry in m_browse.ToArray())
                {
                    if (entry.Value.Generation != null && entry.Value.Generation.Identifies(generation))
                    {
                        m_browse.Remove(entry.Key);
                        released.Add(entry.Value);
                    }
                }

                foreach (KeyValuePair<ByteString, HistoryEntry> entry in m_history.ToArray())
                {
                    if (entry.Value.Generation != null && entry.Value.Generation.Identifies(generation))
                    {
                        m_history.Remove(entry.Key);
                        if (entry.Value.Point is IDisposable disposable)
                        {
                            released.Add(disposable);
                        }
                    }
                }
            }

            foreach (IDisposable item in released)
            {
                item.Dispose();
            }
        }

        private sealed record HistoryEntry(
            object Point,
            NodeManagerGenerationReference? Generation,
            IDisposable? Request,
            bool Bound);

        private sealed class HistoryDispatch(
            SessionContinuationPoints owner,
            IDisposable request,
            NodeManagerGeneration generation) : IDisposable
        {
            public SessionContinuationPoints Owner { get; } = owner;

            public IDisposable Request { get; } = request;

            public NodeManagerGeneration Generation { get; } = generation;

            public void Dispose()
            {
            }
        }

        /// <summary>
        /// The history state a request hands to the node managers it dispatches to.
        /// </summary>
        public readonly struct HistoryFlow
        {
            private HistoryFlow(IDisposable? dispatch, HistoryReadScope? read)
            {
                Dispatch = dispatch;
                Read = read;
            }

            /// <summary>The node manager dispatch of the request, or null.</summary>
            public IDisposable? Dispatch { get; }

            /// <summary>The continued read, or null.</summary>
            public HistoryReadScope? Read { get; }

            /// <summary>The flow with the dispatch.</summary>
            public HistoryFlow WithDispatch(IDisposable? dispatch) => new(dispatch, Read);

            /// <summary>The flow with the continued read.</summary>
            public HistoryFlow WithRead(HistoryReadScope? read) => new(Dispatch, read);
        }

        /// <summary>
        /// A continued history read: the restored point and the generation that owns it.
        /// </summary>
        public sealed class HistoryReadScope : IDisposable
        {
            private NodeManagerGeneration? m_generation;

            internal HistoryReadScope(object? point, NodeManagerGeneration? generation)
            {
                Point = point;
                m_generation = generation;
            }

            /// <summary>The restored point, or null when the id was unknown.</summary>
            public object? Point { get; }

            /// <summary>The generation that owns the point, or null.</summary>
            internal NodeManagerGeneration? Generation => m_generation;

            /// <summary>
            /// Accepts the generation when the scope has none yet and the generation is live.
            /// </summary>
            internal bool TryAdmitGeneration(NodeManagerGeneration generation)
            {
                if (generation == null || generation.Gate.State != NodeManagerGenerationState.Live)
                {
                    return false;
                }

                return Interlocked.CompareExchange(ref m_generation, generation, null) == null ||
                    ReferenceEquals(m_generation, generation);
            }

            /// <summary>
            /// Completes the read; a failed read disposes the point.
            /// </summary>
            public void Complete(bool succeeded)
            {
                if (!succeeded)
                {
                    (Point as IDisposable)?.Dispose();
                }
            }

            /// <summary>Ends the scope.</summary>
            public void Dispose()
            {
            }
        }
    }
}
