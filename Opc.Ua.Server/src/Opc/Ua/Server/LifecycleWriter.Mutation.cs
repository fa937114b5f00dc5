/*
 * Holds the writer's single mutation permit and lets its holder open at most one decision window
 * at a time. A Mutation is created after BeginMutationAsync has taken the writer's semaphore, and
 * Dispose returns that permit once. A decision window wraps a NodeManagerDecisionContext tagged
 * with the writer's decision identity. DecideAsync activates that context around a callback, using
 * either a window the caller reserved or one it opens and closes itself. The window also records
 * which managed thread is doing route preparation, and restores the previous thread when a nested
 * preparation ends.
 */
namespace Opc.Ua.Server;

internal sealed partial class LifecycleWriter
{
    internal sealed class Mutation : IDisposable
    {
        private LifecycleWriter? m_owner;
        private NodeManagerDecisionContext? m_activeDecision;

        public Mutation(LifecycleWriter owner)
        {
            m_owner = owner;
            m_held = true;
        }

        /// <summary>
        /// Fails once the mutation is released; the compare-exchange allows one active decision
        /// context per mutation, so a second window throws until the first is disposed.
        /// </summary>
        internal DecisionWindow EnterDecisionWindow()
        {
            if (!m_held)
            {
                throw new InvalidOperationException(
                    "The durable decision requires mutation ownership.");
            }

            var scope = new NodeManagerDecisionContext(
                m_owner!.m_decisionIdentity);
            if (Interlocked.CompareExchange(
                ref m_activeDecision,
                scope,
                null) is not null)
            {
                throw new InvalidOperationException(
                    "The mutation already has a durable decision window.");
            }

            return new DecisionWindow(this, scope);
        }

        internal ValueTask DecideAsync(
            Func<NodeManagerDecisionContext, CancellationToken, ValueTask> callback,
            CancellationToken cancellationToken)
        {
            return DecideAsync(callback, reservation: null, cancellationToken);
        }

        internal async ValueTask DecideAsync(
            Func<NodeManagerDecisionContext, CancellationToken, ValueTask> callback,
            DecisionWindow? reservation,
            CancellationToken cancellationToken)
        {
            if (!m_held)
            {
                throw new InvalidOperationException(
                    "The durable decision requires mutation ownership.");
            }

            // Without a reservation, a window is opened here and disposed in the finally, which
            // frees the active decision slot even if the callback throws; a supplied reservation
            // stays open for its owner to close.
            DecisionWindow? local = reservation is null
                ? EnterDecisionWindow()
                : null;
            try
            {
                DecisionWindow window = reservation ?? local!;
                // GetScope throws if the reservation belongs to another mutation or has already
                // closed.
                NodeManagerDecisionContext scope = window.GetScope(this);
                // The context is active only while the callback runs; the writer's
                // ThrowIfDecisionCallbackActive relies on this to reject lifecycle calls made from
                // inside the callback.
                scope.Activate();
                try
                {
                    await callback(scope, cancellationToken).ConfigureAwait(false);
                }
                finally
                {
                    scope.Deactivate();
                }
            }
            finally
            {
                local?.Dispose();
            }
        }

        private bool m_held;

        internal bool IsHeldBy(LifecycleWriter writer)
        {
            return m_held && ReferenceEquals(m_owner, writer);
        }

        public void Dispose()
        {
            Release();
        }

        private void Release()
        {
            if (m_held)
            {
                m_held = false;
                // m_held ensures the writer's mutation semaphore is released once, even if Dispose
                // is called again.
                m_owner!.m_mutation.Release();
            }
        }

        internal sealed class DecisionWindow : IDisposable
        {
            private readonly Mutation m_owner;
            private readonly NodeManagerDecisionContext m_scope;
            private int m_routePreparationThread;

            public DecisionWindow(Mutation mutation, NodeManagerDecisionContext scope)
            {
                m_owner = mutation;
                m_scope = scope;
            }

            internal bool Includes(NodeManagerDecisionContext context)
            {
                return ReferenceEquals(m_scope, context) && m_scope.IsOpen;
            }

            internal bool IsRoutePreparationThread =>
                m_scope.IsOpen && Volatile.Read(ref m_routePreparationThread) ==
                    Environment.CurrentManagedThreadId;

            internal RoutePreparation EnterRoutePreparation()
            {
                if (!m_scope.IsOpen)
                {
                    throw new InvalidOperationException(
                        "The publication reservation has already closed.");
                }

                // Exchange returns the prior thread id, or 0 if none was set, so nesting can
                // restore it: entering on thread 7 and then on thread 9 and disposing the inner
                // preparation sets the field back to 7.
                int previous = Interlocked.Exchange(
                    ref m_routePreparationThread,
                    Environment.CurrentManagedThreadId);
                return new RoutePreparation(this, previous);
            }

            internal NodeManagerDecisionContext GetScope(Mutation expected)
            {
                if (!m_scope.IsOpen || !ReferenceEquals(m_owner, expected))
                {
                    throw new InvalidOperationException(
                        "The decision reservation is not active for this mutation.");
                }

                return m_scope;
            }

            public void Dispose()
            {
                // Close returns false when the scope is already closed, so only the first Dispose
                // clears the slot.
                if (!m_scope.Close())
                {
                    return;
                }

                // Clears the mutation's active slot only if it still holds this scope, so a newer
                // window is left in place.
                Interlocked.CompareExchange(
                    ref m_owner.m_activeDecision,
                    null,
                    m_scope);
            }

            internal readonly struct RoutePreparation : IDisposable
            {
                private readonly DecisionWindow m_window;
                private readonly int m_previous;

                public RoutePreparation(DecisionWindow window, int previous)
                {
                    m_window = window;
                    m_previous = previous;
                }

                public void Dispose()
                {
                    Volatile.Write(
                        ref m_window.m_routePreparationThread,
                        m_previous);
                }
            }
        }
    }
}
