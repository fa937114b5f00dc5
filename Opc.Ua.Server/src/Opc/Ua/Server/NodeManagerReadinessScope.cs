using System.Threading;

namespace Opc.Ua.Server
{
    /// <summary>
    /// The time in which one generation initializes its readiness: requests issued through
    /// it may reach that generation before it is live.
    /// </summary>
    internal sealed class NodeManagerReadinessScope
    {
        private int m_active = 1;

        internal NodeManagerReadinessScope(NodeManagerGeneration generation)
        {
            Generation = generation;
        }

        /// <summary>The generation that initializes.</summary>
        internal NodeManagerGeneration Generation { get; }

        /// <summary>Whether the initializer still runs.</summary>
        internal bool IsActive => Volatile.Read(ref m_active) != 0;

        /// <summary>
        /// Whether a request of the initializer may reach the generation: the initializing one,
        /// or any live one.
        /// </summary>
        internal bool Admits(NodeManagerGeneration generation)
        {
            if (ReferenceEquals(generation, Generation))
            {
                return generation.Gate.State is NodeManagerGenerationState.Prepared or NodeManagerGenerationState.Live;
            }

            return generation.Gate.State == NodeManagerGenerationState.Live;
        }

        /// <summary>Ends the scope.</summary>
        internal void End()
        {
            Volatile.Write(ref m_active, 0);
        }
    }
}
