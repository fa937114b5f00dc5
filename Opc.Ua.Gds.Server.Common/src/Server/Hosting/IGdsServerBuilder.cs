using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Opc.Ua.Gds.Server.Onboarding;
using Opc.Ua.Server;
using Opc.Ua.Server.Hosting;

namespace Opc.Ua.Gds.Server.Hosting
{
    /// <summary>
    /// The builder of a GDS server; GDS features register into it.
    /// </summary>
    public interface IGdsServerBuilder : IOpcUaServerBuilder
    {
        /// <summary>
        /// Adds a task that runs once the GDS node manager serves, before clients are served.
        /// </summary>
        new IGdsServerBuilder AddPreStartupTask<T>()
            where T : class, IServerPreStartupTask;
    }

    /// <summary>
    /// A pre-startup task of a GDS server: it runs once the GDS node manager serves.
    /// </summary>
    public sealed class GdsServerPreStartupTaskRegistration
    {
        /// <summary>
        /// Initializes the registration.
        /// </summary>
        public GdsServerPreStartupTaskRegistration(
            Func<IServiceProvider, IServerPreStartupTask> factory,
            Type taskType)
        {
            Factory = factory ?? throw new ArgumentNullException(nameof(factory));
            TaskType = taskType ?? throw new ArgumentNullException(nameof(taskType));
        }

        /// <summary>Creates the task.</summary>
        public Func<IServiceProvider, IServerPreStartupTask> Factory { get; }

        /// <summary>The type of the task.</summary>
        public Type TaskType { get; }
    }

    /// <summary>
    /// The device registrar of a GDS server: its node manager and the gate the certificate
    /// directory asks before it issues certificates to registrar devices.
    /// </summary>
    public sealed class GdsDeviceRegistrarRegistration
    {
        /// <summary>
        /// Initializes the registration.
        /// </summary>
        public GdsDeviceRegistrarRegistration(
            IAsyncNodeManagerFactory factory,
            IDeviceRegistrarCertificateAuthorization authorization)
        {
            Factory = factory ?? throw new ArgumentNullException(nameof(factory));
            Authorization = authorization ?? throw new ArgumentNullException(nameof(authorization));
        }

        /// <summary>The node manager factory of the registrar.</summary>
        public IAsyncNodeManagerFactory Factory { get; }

        /// <summary>The certificate-issuance gate.</summary>
        public IDeviceRegistrarCertificateAuthorization Authorization { get; }
    }

    /// <summary>
    /// The builder returned by <c>AddOpcUaGdsServer</c>.
    /// </summary>
    internal sealed class GdsServerBuilder : IGdsServerBuilder
    {
        private readonly IOpcUaServerBuilder m_server;

        public GdsServerBuilder(IOpcUaServerBuilder server)
        {
            m_server = server ?? throw new ArgumentNullException(nameof(server));
        }

        public IServiceCollection Services => m_server.Services;

        public IGdsServerBuilder AddPreStartupTask<T>()
            where T : class, IServerPreStartupTask
        {
            Services.AddSingleton(new GdsServerPreStartupTaskRegistration(
                provider => ActivatorUtilities.GetServiceOrCreateInstance<T>(provider),
                typeof(T)));
            return this;
        }

        IOpcUaServerBuilder IOpcUaServerBuilder.AddPreStartupTask<T>()
        {
            return AddPreStartupTask<T>();
        }

        public IOpcUaServerBuilder AddNodeManager(IAsyncNodeManagerFactory factory)
        {
            m_server.AddNodeManager(factory);
            return this;
        }

        public IOpcUaServerBuilder AddNodeManagers(
            Func<IServiceProvider, IServerInternal, ArrayOf<IAsyncNodeManagerFactory>> factories)
        {
            m_server.AddNodeManagers(factories);
            return this;
        }

        public IOpcUaServerBuilder AddStartupTask(
            Func<IServiceProvider, IServerContext, CancellationToken, ValueTask> callback)
        {
            m_server.AddStartupTask(callback);
            return this;
        }

        public IOpcUaServerBuilder AddResources(Action<IServiceProvider, ResourceManager> configure)
        {
            m_server.AddResources(configure);
            return this;
        }
    }
}
