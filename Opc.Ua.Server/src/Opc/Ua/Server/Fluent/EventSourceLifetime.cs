using System.Threading.Tasks;

namespace Opc.Ua.Server.Fluent
{
    /// <summary>
    /// Runs <see cref="EventSourceRegistry.ReleaseAsync"/> when this instance is
    /// disposed (<see cref="System.IAsyncDisposable"/>).
    /// </summary>
    internal sealed class EventSourceLifetime : System.IAsyncDisposable
    {
        public EventSourceLifetime(EventSourceRegistry registry)
        {
            m_registry = registry;
        }

        public ValueTask DisposeAsync()
        {
            // The registry's release task is returned without awaiting, so awaiting disposal waits
            // until the release finishes.
            return m_registry.ReleaseAsync();
        }

        private readonly EventSourceRegistry m_registry;
    }
}
