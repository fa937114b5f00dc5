using System;
using System.Threading.Tasks;
namespace Opc.Ua.Server.Fluent
{
    /// <summary>
    /// Host-attached <see cref="IAsyncDisposable"/> that owns the
    /// <see cref="EventSourceRegistry"/> lifetime.
    /// </summary>
    internal sealed class EventSourceLifetime : IAsyncDisposable
    {
        private readonly EventSourceRegistry m_registry;

        public EventSourceLifetime(EventSourceRegistry registry)
        {
            m_registry = registry;
        }

        /// <summary>
        /// Each host dispose call is forwarded to the registry, so the registry must tolerate being
        /// released more than once.
        /// </summary>
        public ValueTask DisposeAsync()
        {
            return m_registry.ReleaseAsync();
        }
    }
}
