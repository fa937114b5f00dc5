using System;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Server.Hosting
{
    /// <summary>
    /// Server startup task backed by a delegate.
    /// </summary>
    internal sealed class DelegateServerStartupTask : IServerStartupTask
    {
        /// <summary>
        /// The provider is held so the callback can resolve services when the server starts rather
        /// than at registration.
        /// </summary>
        private readonly IServiceProvider m_services;
        private readonly Func<IServiceProvider, IServerContext, CancellationToken,
            ValueTask> m_callback;

        /// <summary>
        /// Initializes the startup task.
        /// </summary>
        public DelegateServerStartupTask(
            IServiceProvider services,
            Func<IServiceProvider, IServerContext, CancellationToken,
                ValueTask> callback)
        {
            m_services = services;
            m_callback = callback;
        }

        /// <summary>
        /// Invokes the configured delegate.
        /// </summary>
        public ValueTask OnServerStartedAsync(
            IServerContext server,
            CancellationToken cancellationToken = default)
        {
            // The delegate's task is returned unchanged, so its exceptions and cancellation pass
            // straight to the caller.
            return m_callback(m_services, server, cancellationToken);
        }
    }
}
