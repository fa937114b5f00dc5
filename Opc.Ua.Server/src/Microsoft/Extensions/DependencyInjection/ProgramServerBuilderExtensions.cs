using System;
using Microsoft.Extensions.DependencyInjection;
using Opc.Ua.Server;
using Opc.Ua.Server.Hosting;
using Opc.Ua.Server.Programs;

namespace Microsoft.Extensions.DependencyInjection
{
    using Opc.Ua;

    /// <summary>
    /// Adds OPC UA method program node model support to the server runtime.
    /// </summary>
    public static class ProgramServerBuilderExtensions
    {
        /// <summary>
        /// Adds OPC UA method program node model support with complete definitions.
        /// </summary>
        /// <param name="builder">The host-neutral OPC UA server builder.</param>
        /// <param name="definitions">
        /// Concrete method definitions owned by the application. They are passed to the
        /// registered node manager factory.
        /// </param>
        /// <param name="instanceNamespaceUri">Namespace used for created instances.</param>
        /// <param name="addNodesTypes">Types allowed by the program AddNodes method.</param>
        /// <param name="modelLoader">
        /// Optional loader for additional runtime NodeSet resources.
        /// </param>
        public static IOpcUaServerBuilder AddPrograms(
            this IOpcUaServerBuilder builder,
            ArrayOf<ProgramDefinition> definitions,
            string instanceNamespaceUri = "http://opcfoundation.org/UA/Server/Programs/",
            ArrayOf<ExpandedNodeId> addNodesTypes = default,
            Func<ISystemContext, NodeStateCollection>? modelLoader = null)
        {
            if (builder == null)
            {
                throw new ArgumentNullException(nameof(builder));
            }

            // The definitions are fixed here, at registration, and no service provider is
            // involved.
            var factory = new ProgramNodeManagerFactory(
                definitions,
                instanceNamespaceUri,
                addNodesTypes,
                modelLoader);

            // This throws on a second call to either AddPrograms overload, before a second node
            // manager is added.
            RegisterInfrastructure(builder);
            return builder.AddNodeManager(factory);
        }

        /// <summary>
        /// Adds OPC UA method program node model support using resolved definitions.
        /// </summary>
        /// <param name="builder">The host-neutral OPC UA server builder.</param>
        /// <param name="definitions">
        /// Method definition factory resolved from the global service provider.
        /// </param>
        /// <param name="instanceNamespaceUri">Namespace used for created instances.</param>
        /// <param name="addNodesTypes">Types allowed by the program AddNodes method.</param>
        /// <param name="modelLoader">
        /// Optional loader for additional runtime NodeSet resources.
        /// </param>
        public static IOpcUaServerBuilder AddPrograms(
            this IOpcUaServerBuilder builder,
            Func<IServiceProvider, ArrayOf<ProgramDefinition>> definitions,
            string instanceNamespaceUri = "http://opcfoundation.org/UA/Server/Programs/",
            ArrayOf<ExpandedNodeId> addNodesTypes = default,
            Func<ISystemContext, NodeStateCollection>? modelLoader = null)
        {
            if (builder == null)
            {
                throw new ArgumentNullException(nameof(builder));
            }

            if (definitions == null)
            {
                throw new ArgumentNullException(nameof(definitions));
            }

            RegisterInfrastructure(builder);
            // The definitions delegate runs inside this callback, with the service provider passed
            // to it, and not during this call. The second callback argument is ignored.
            return builder.AddNodeManagers(
                (services, _) => ArrayOf.Create<IAsyncNodeManagerFactory>(
                    new ProgramNodeManagerFactory(
                        definitions(services),
                        instanceNamespaceUri,
                        addNodesTypes,
                        modelLoader)));
        }

        private static void RegisterInfrastructure(IOpcUaServerBuilder builder)
        {
            // This scans every descriptor registered so far. Only a previous AddPrograms call can
            // have added the marker, because its type is private to this class.
            foreach (ServiceDescriptor service in builder.Services)
            {
                if (service.ServiceType == typeof(ProgramRegistration))
                {
                    throw new InvalidOperationException(
                        "Register Programs once with the complete set of concrete type definitions.");
                }
            }

            // The marker is added after the check, so its presence records that AddPrograms has
            // already run on this collection.
            builder.Services.AddSingleton(new ProgramRegistration());
        }

        /// <summary>
        /// This empty marker type carries no state. Being private, it cannot be registered or
        /// resolved from outside this class.
        /// </summary>
        private sealed class ProgramRegistration
        {
        }
    }
}
