/*
 * Copies alias-name stores from dependency injection into the server's own alias-name registry
 * before the server starts. The server must expose that registry, or the method throws before
 * registering anything. Stores from every registered `IAliasNameStoreRegistry` are registered
 * first, then the store carried by each direct `OpcUaServerAliasNameStoreRegistration`. The work
 * runs synchronously and ends in an already completed `ValueTask`.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Opc.Ua.Server.AliasNames;

namespace Opc.Ua.Server.Hosting
{
    /// <summary>
    /// Registers alias-name stores with the initialized OPC UA server.
    /// </summary>
    internal sealed class OpcUaServerAliasNameStartupTask :
        IServerPreStartupTask
    {
        private readonly IServiceProvider m_services;

        /// <summary>
        /// Initializes the alias-name startup task.
        /// </summary>
        public OpcUaServerAliasNameStartupTask(IServiceProvider services)
        {
            m_services = services;
        }

        /// <summary>
        /// Registers alias-name stores from multi-instance and direct
        /// registrations.
        /// </summary>
        public ValueTask OnServerStartingAsync(
            IServerContext server,
            CancellationToken cancellationToken = default)
        {
            // A server without the provider interface cannot accept stores, so startup fails here
            // instead of silently skipping them.
            if (server is not IAliasNameStoreRegistryProvider registryProvider)
            {
                throw new InvalidOperationException(
                    "The server does not provide an alias-name store registry.");
            }

            foreach (IAliasNameStoreRegistry registry in m_services
                .GetServices<IAliasNameStoreRegistry>())
            {
                foreach (IAliasNameStore store in registry.Stores)
                {
                    // Cancellation is checked before each store, so stores registered before
                    // cancellation stay registered.
                    cancellationToken.ThrowIfCancellationRequested();
                    registryProvider.AliasNameStoreRegistry.Register(store);
                }
            }

            foreach (OpcUaServerAliasNameStoreRegistration registration in m_services
                .GetServices<OpcUaServerAliasNameStoreRegistration>())
            {
                cancellationToken.ThrowIfCancellationRequested();
                registryProvider.AliasNameStoreRegistry.Register(
                    registration.Store);
            }

            // Nothing is awaited, so the default (completed) `ValueTask` is returned.
            return default;
        }
    }
}
