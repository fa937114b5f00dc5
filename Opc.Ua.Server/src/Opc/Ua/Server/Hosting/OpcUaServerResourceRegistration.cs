using System;

namespace Opc.Ua.Server.Hosting
{
    /// <summary>
    /// Stores a delegate for adding resources to an initialized OPC UA server.
    /// </summary>
    internal sealed class OpcUaServerResourceRegistration
    {
        /// <summary>
        /// The delegate runs only when Apply is called, after the server and its resource manager
        /// exist.
        /// </summary>
        private readonly Action<IServiceProvider, ResourceManager> m_configure;

        /// <summary>
        /// Initializes the registration.
        /// </summary>
        public OpcUaServerResourceRegistration(
            Action<IServiceProvider, ResourceManager> configure)
        {
            m_configure = configure;
        }

        /// <summary>
        /// Adds resources to the resource manager.
        /// </summary>
        public void Apply(
            IServiceProvider services,
            ResourceManager resources)
        {
            // Each call invokes the delegate again; calling Apply twice adds the resources twice.
            m_configure(services, resources);
        }
    }
}
