using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Options;

namespace Opc.Ua.Server.Hosting
{
    /// <summary>
    /// Starts the <see cref="StandardServer"/> of the host with the node managers, resources and
    /// startup tasks registered through <see cref="IOpcUaServerBuilder"/>, and stops it with the
    /// host.
    /// </summary>
    internal sealed class OpcUaServerHostedService : IHostedService
    {
        private readonly IServiceProvider m_services;
        private readonly StandardServer m_server;

        /// <summary>
        /// Initializes the hosted service.
        /// </summary>
        public OpcUaServerHostedService(IServiceProvider services, StandardServer server)
        {
            m_services = services;
            m_server = server;
        }

        /// <summary>
        /// Starts the server with the application configuration registered in the host.
        /// </summary>
        public async Task StartAsync(CancellationToken cancellationToken)
        {
            ApplicationConfiguration configuration =
                m_services.GetRequiredService<ApplicationConfiguration>();

            foreach (OpcUaServerNodeManagerRegistration registration in
                m_services.GetServices<OpcUaServerNodeManagerRegistration>())
            {
                m_server.AddNodeManager(registration.Factory);
            }

            // The push configuration of the server uses what the host registers for it.
            m_server.PendingCertificateKeyStore = m_services.GetService<IPendingCertificateKeyStore>();
            m_server.RoleConfiguration = m_services.GetService<IOptions<RoleConfigurationOptions>>()?.Value;
            m_server.ServerConfigurationOptions = new ServerConfigurationOptions
            {
                PushAuthorization = m_services.GetService<IPushConfigurationAuthorization>(),
                ResetProvider = m_services.GetService<IServerConfigurationResetProvider>(),
                ConfigurationFileProvider = m_services.GetService<IApplicationConfigurationFileProvider>()
            };

            await m_server.StartAsync(configuration, cancellationToken).ConfigureAwait(false);
            IServerInternal server = m_server.CurrentInstance;

            // Factories resolved from the provider need the running server, so they join through
            // the lifecycle after the start.
            var changes = new List<LifecycleChange>();
            foreach (OpcUaServerNodeManagerSetRegistration registration in
                m_services.GetServices<OpcUaServerNodeManagerSetRegistration>())
            {
                foreach (IAsyncNodeManagerFactory factory in registration.Factories(m_services, server))
                {
                    changes.Add(LifecycleChange.Add(factory));
                }
            }

            if (changes.Count > 0)
            {
                await m_server.NodeManagerLifecycle
                    .ApplyAsync(changes.ToArray(), cancellationToken)
                    .ConfigureAwait(false);
            }

            foreach (OpcUaServerResourceRegistration registration in
                m_services.GetServices<OpcUaServerResourceRegistration>())
            {
                registration.Apply(m_services, server.ResourceManager);
            }

            var context = (IServerContext)server;
            foreach (IServerPreStartupTask task in m_services.GetServices<IServerPreStartupTask>())
            {
                await task.OnServerStartingAsync(context, cancellationToken).ConfigureAwait(false);
            }

            foreach (IServerStartupTask task in m_services.GetServices<IServerStartupTask>())
            {
                await task.OnServerStartedAsync(context, cancellationToken).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Stops the server.
        /// </summary>
        public async Task StopAsync(CancellationToken cancellationToken)
        {
            await m_server.StopAsync(cancellationToken).ConfigureAwait(false);
        }
    }
}
