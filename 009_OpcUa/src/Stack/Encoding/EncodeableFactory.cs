using System;
using System.Collections.Generic;
using System.Threading;

namespace Opc.Ua
{
    /// <summary>
    /// Adds encodeable types to a factory; Commit makes them visible.
    /// </summary>
    public partial interface IEncodeableFactoryBuilder
    {
        /// <summary>
        /// Adds a type under an id; with the null id, under its type id.
        /// </summary>
        IEncodeableFactoryBuilder AddEncodeableType(ExpandedNodeId typeId, IEncodeableType encodeableType);

        /// <summary>
        /// Makes the added types visible to the factory's readers.
        /// </summary>
        void Commit();
    }

    /// <summary>
    /// Finds encodeable types by their type and encoding ids. Readers see an immutable snapshot;
    /// a builder stages additions and commits them as a new snapshot.
    /// </summary>
    public partial class EncodeableFactory : IEncodeableFactory
    {
        private Dictionary<ExpandedNodeId, IEncodeableType> m_types = [];
        private readonly Lock m_lock = new();

        /// <summary>
        /// Creates an empty factory.
        /// </summary>
        public EncodeableFactory()
        {
        }

        /// <summary>
        /// Creates a factory holding the types another holds.
        /// </summary>
        public EncodeableFactory(EncodeableFactory factory)
        {
            m_types = new Dictionary<ExpandedNodeId, IEncodeableType>(factory.m_types);
        }

        /// <summary>
        /// Creates a factory.
        /// </summary>
        public static EncodeableFactory Create() => new();

        /// <summary>
        /// A builder that adds types to this factory.
        /// </summary>
        public IEncodeableFactoryBuilder Builder => new FactoryBuilder(this);

        /// <summary>
        /// The ids the factory knows.
        /// </summary>
        public IReadOnlyCollection<ExpandedNodeId> KnownTypeIds => Volatile.Read(ref m_types).Keys;

        /// <inheritdoc/>
        public bool TryGetEncodeableType(ExpandedNodeId typeId, out IEncodeableType? encodeableType)
        {
            Dictionary<ExpandedNodeId, IEncodeableType> types = Volatile.Read(ref m_types);
            if (types.TryGetValue(typeId, out encodeableType))
            {
                return true;
            }
            // Ids in namespace 0 are registered without URI.
            if (typeId.NamespaceUri == Namespaces.OpcUa)
            {
                return types.TryGetValue(new ExpandedNodeId(typeId.InnerNodeId), out encodeableType);
            }
            return false;
        }

        /// <summary>
        /// Finds the type registered for a CLR type.
        /// </summary>
        public bool TryGetEncodeableType(Type systemType, out IEncodeableType? encodeableType)
        {
            foreach (IEncodeableType type in Volatile.Read(ref m_types).Values)
            {
                if (type.Type == systemType)
                {
                    encodeableType = type;
                    return true;
                }
            }
            encodeableType = null;
            return false;
        }

        private void Publish(IEnumerable<KeyValuePair<ExpandedNodeId, IEncodeableType>> additions)
        {
            lock (m_lock)
            {
                var types = new Dictionary<ExpandedNodeId, IEncodeableType>(m_types);
                foreach (KeyValuePair<ExpandedNodeId, IEncodeableType> entry in additions)
                {
                    types[entry.Key] = entry.Value;
                }
                Volatile.Write(ref m_types, types);
            }
        }

        private sealed class FactoryBuilder : IEncodeableFactoryBuilder
        {
            private readonly EncodeableFactory m_factory;
            private readonly List<KeyValuePair<ExpandedNodeId, IEncodeableType>> m_additions = [];

            public FactoryBuilder(EncodeableFactory factory)
            {
                m_factory = factory;
            }

            public IEncodeableFactoryBuilder AddEncodeableType(ExpandedNodeId typeId, IEncodeableType encodeableType)
            {
                if (typeId.IsNull)
                {
                    typeId = encodeableType.CreateInstance().TypeId;
                }
                m_additions.Add(new(typeId, encodeableType));
                return this;
            }

            public void Commit()
            {
                m_factory.Publish(m_additions);
                m_additions.Clear();
            }
        }
    }
}
