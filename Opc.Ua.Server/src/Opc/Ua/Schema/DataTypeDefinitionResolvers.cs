using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Opc.Ua.Schema
{
    /// <summary>
    /// Finds the definition (the fields of a structure, the values of an enumeration) of a data
    /// type.
    /// </summary>
    public interface IDataTypeDefinitionResolver
    {
        /// <summary>The definition of the data type, or false when it is unknown here.</summary>
        bool TryResolve(NodeId dataTypeId, out DataTypeDefinition? definition);
    }

    /// <summary>
    /// Definitions of data types that the application registers at run time.
    /// </summary>
    public sealed class DataTypeDefinitionRegistry : IDataTypeDefinitionResolver
    {
        private readonly ConcurrentDictionary<NodeId, DataTypeDefinition> m_definitions = new();

        /// <summary>Registers (or replaces) the definition of a data type.</summary>
        public void Register(NodeId dataTypeId, DataTypeDefinition definition)
        {
            if (dataTypeId.IsNull)
            {
                throw new ArgumentException("A data type id is required.", nameof(dataTypeId));
            }
            m_definitions[dataTypeId] = definition ?? throw new ArgumentNullException(nameof(definition));
        }

        /// <inheritdoc/>
        public bool TryResolve(NodeId dataTypeId, out DataTypeDefinition? definition)
        {
            return m_definitions.TryGetValue(dataTypeId, out definition);
        }
    }

    /// <summary>
    /// Asks its resolvers in order; the first that knows the data type answers.
    /// </summary>
    public sealed class CompositeDataTypeDefinitionResolver : IDataTypeDefinitionResolver
    {
        private readonly IReadOnlyList<IDataTypeDefinitionResolver> m_resolvers;

        /// <summary>Creates the resolver over the others.</summary>
        public CompositeDataTypeDefinitionResolver(IReadOnlyList<IDataTypeDefinitionResolver> resolvers)
        {
            m_resolvers = resolvers ?? throw new ArgumentNullException(nameof(resolvers));
        }

        /// <inheritdoc/>
        public bool TryResolve(NodeId dataTypeId, out DataTypeDefinition? definition)
        {
            foreach (IDataTypeDefinitionResolver resolver in m_resolvers)
            {
                if (resolver.TryResolve(dataTypeId, out definition))
                {
                    return true;
                }
            }
            definition = null;
            return false;
        }
    }
}
