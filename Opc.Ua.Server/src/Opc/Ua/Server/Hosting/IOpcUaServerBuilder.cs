using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace Opc.Ua
{
    /// <summary>
    /// A builder over a service collection that OPC UA features register into.
    /// </summary>
    public interface IDependencyInjectionBuilder
    {
        /// <summary>The service collection features register into.</summary>
        IServiceCollection Services { get; }
    }

    /// <summary>
    /// The common OPC UA builder that shared features (such as transports) extend.
    /// </summary>
    public interface IOpcUaBuilder : IDependencyInjectionBuilder
    {
    }

    /// <summary>
    /// The builder stage that transports register into.
    /// </summary>
    public interface IOpcUaTransportBuilder : IOpcUaBuilder
    {
    }
}

namespace Opc.Ua.Server.Hosting
{
    /// <summary>
    /// The host-neutral builder of an OPC UA server. Features add node managers and
    /// startup tasks; the hosted server creates them when it starts.
    /// </summary>
    public interface IOpcUaServerBuilder : IDependencyInjectionBuilder
    {
        /// <summary>
        /// Adds a node manager factory whose node manager is registered when the server starts.
        /// </summary>
        IOpcUaServerBuilder AddNodeManager(IAsyncNodeManagerFactory factory);

        /// <summary>
        /// Adds a node manager factory the service provider creates (with its dependencies) when
        /// the server starts.
        /// </summary>
        IOpcUaServerBuilder AddNodeManager<TFactory>()
            where TFactory : class, IAsyncNodeManagerFactory
        {
            Services.TryAddSingleton<TFactory>();
            return AddNodeManagers((services, _) => ArrayOf.Create<IAsyncNodeManagerFactory>(
                services.GetRequiredService<TFactory>()));
        }

        /// <summary>
        /// Adds node manager factories that are resolved when the server starts.
        /// </summary>
        IOpcUaServerBuilder AddNodeManagers(
            Func<IServiceProvider, IServerInternal, ArrayOf<IAsyncNodeManagerFactory>> factories);

        /// <summary>
        /// Adds a task that runs after the server is initialized and before it serves clients.
        /// </summary>
        IOpcUaServerBuilder AddPreStartupTask<T>()
            where T : class, IServerPreStartupTask;

        /// <summary>
        /// Adds a task that runs once the server has started.
        /// </summary>
        IOpcUaServerBuilder AddStartupTask(
            Func<IServiceProvider, IServerContext, CancellationToken, ValueTask> callback);

        /// <summary>
        /// Adds resources (such as translations) to the resource manager of the server.
        /// </summary>
        IOpcUaServerBuilder AddResources(Action<IServiceProvider, ResourceManager> configure);
    }

    /// <summary>
    /// A task that runs once the server has started.
    /// </summary>
    public interface IServerStartupTask
    {
        /// <summary>Called once the server has started.</summary>
        ValueTask OnServerStartedAsync(
            IServerContext server,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// A task that runs after the server is initialized and before it serves clients.
    /// </summary>
    public interface IServerPreStartupTask
    {
        /// <summary>Called before the server serves clients.</summary>
        ValueTask OnServerStartingAsync(
            IServerContext server,
            CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// A node manager factory registered through the builder.
    /// </summary>
    public sealed class OpcUaServerNodeManagerRegistration
    {
        /// <summary>
        /// Initializes the registration.
        /// </summary>
        public OpcUaServerNodeManagerRegistration(IAsyncNodeManagerFactory factory)
        {
            Factory = factory ?? throw new ArgumentNullException(nameof(factory));
        }

        /// <summary>The registered factory.</summary>
        public IAsyncNodeManagerFactory Factory { get; }
    }

    /// <summary>
    /// Node manager factories resolved when the server starts.
    /// </summary>
    internal sealed class OpcUaServerNodeManagerSetRegistration
    {
        public OpcUaServerNodeManagerSetRegistration(
            Func<IServiceProvider, IServerInternal, ArrayOf<IAsyncNodeManagerFactory>> factories)
        {
            Factories = factories;
        }

        public Func<IServiceProvider, IServerInternal, ArrayOf<IAsyncNodeManagerFactory>> Factories { get; }
    }

    /// <summary>
    /// An alias-name store registered directly with the builder.
    /// </summary>
    public sealed class OpcUaServerAliasNameStoreRegistration
    {
        /// <summary>
        /// Initializes the registration.
        /// </summary>
        public OpcUaServerAliasNameStoreRegistration(AliasNames.IAliasNameStore store)
        {
            Store = store ?? throw new ArgumentNullException(nameof(store));
        }

        /// <summary>The registered store.</summary>
        public AliasNames.IAliasNameStore Store { get; }
    }

    /// <summary>
    /// The builder returned by <c>AddOpcUaServer</c>.
    /// </summary>
    internal sealed class OpcUaServerBuilder : IOpcUaServerBuilder, IOpcUaBuilder
    {
        public OpcUaServerBuilder(IServiceCollection services)
        {
            Services = services;
        }

        public IServiceCollection Services { get; }

        public IOpcUaServerBuilder AddNodeManager(IAsyncNodeManagerFactory factory)
        {
            ArgumentNullException.ThrowIfNull(factory);
            Services.AddSingleton(new OpcUaServerNodeManagerRegistration(factory));
            return this;
        }

        public IOpcUaServerBuilder AddNodeManagers(
            Func<IServiceProvider, IServerInternal, ArrayOf<IAsyncNodeManagerFactory>> factories)
        {
            ArgumentNullException.ThrowIfNull(factories);
            Services.AddSingleton(new OpcUaServerNodeManagerSetRegistration(factories));
            return this;
        }

        public IOpcUaServerBuilder AddPreStartupTask<T>()
            where T : class, IServerPreStartupTask
        {
            Services.AddSingleton<IServerPreStartupTask, T>();
            return this;
        }

        public IOpcUaServerBuilder AddStartupTask(
            Func<IServiceProvider, IServerContext, CancellationToken, ValueTask> callback)
        {
            ArgumentNullException.ThrowIfNull(callback);
            Services.AddSingleton<IServerStartupTask>(
                services => new DelegateServerStartupTask(services, callback));
            return this;
        }

        public IOpcUaServerBuilder AddResources(Action<IServiceProvider, ResourceManager> configure)
        {
            ArgumentNullException.ThrowIfNull(configure);
            Services.AddSingleton(new OpcUaServerResourceRegistration(configure));
            return this;
        }
    }
}

namespace Opc.Ua
{
    /// <summary>
    /// A transport a builder registered: the URI scheme of the base addresses it listens on.
    /// </summary>
    public interface IOpcUaTransportRegistration
    {
        /// <summary>The URI scheme, e.g. opc.tcp.</summary>
        string UriScheme { get; }
    }

    /// <summary>
    /// The registration of a transport by its URI scheme.
    /// </summary>
    public sealed record OpcUaTransportRegistration(string UriScheme) : IOpcUaTransportRegistration;
}
