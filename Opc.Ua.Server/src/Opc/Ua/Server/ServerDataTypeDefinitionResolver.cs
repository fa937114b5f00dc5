using Opc.Ua.Schema;

namespace Opc.Ua.Server
{
    /// <summary>
    /// The settings of the server complex type system.
    /// </summary>
    public sealed class ServerComplexTypeOptions
    {
    }

    /// <summary>
    /// Finds data type definitions in the address space of the running server: the
    /// DataTypeDefinition attribute of the data type node.
    /// </summary>
    public sealed class ServerDataTypeDefinitionResolver : IDataTypeDefinitionResolver
    {
        private readonly StandardServer m_server;

        /// <summary>Creates the resolver of the server.</summary>
        public ServerDataTypeDefinitionResolver(StandardServer server)
        {
            m_server = server ?? throw new System.ArgumentNullException(nameof(server));
        }

        /// <inheritdoc/>
        public bool TryResolve(NodeId dataTypeId, out DataTypeDefinition? definition)
        {
            definition = null;
            IServerInternal server;
            try
            {
                server = m_server.CurrentInstance;
            }
            catch (ServiceResultException)
            {
                // The server does not run.
                return false;
            }
            foreach (IAsyncNodeManager nodeManager in server.NodeManager.AsyncNodeManagers)
            {
                if (nodeManager is AsyncCustomNodeManager custom &&
                    custom.Find(dataTypeId) is DataTypeState dataType &&
                    dataType.DataTypeDefinition.Body is DataTypeDefinition found)
                {
                    definition = found;
                    return true;
                }
            }
            return false;
        }
    }
}
