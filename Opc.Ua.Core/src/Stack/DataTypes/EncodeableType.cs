using System;
using System.Collections.Concurrent;
using System.Xml;

namespace Opc.Ua
{
    /// <summary>
    /// Describes a structure type to a factory and creates its instances. The activators of the
    /// generated types derive from it; used as is, it serves the types of namespace 0.
    /// </summary>
    public class EncodeableType<T> : IEncodeableType where T : IEncodeable, new()
    {
        /// <inheritdoc/>
        public virtual Type Type => typeof(T);

        /// <inheritdoc/>
        public virtual XmlQualifiedName XmlName { get; } = new XmlQualifiedName(typeof(T).Name, Namespaces.OpcUaXsd);

        /// <inheritdoc/>
        public virtual IEncodeable CreateInstance()
        {
            return new T();
        }

        /// <summary>
        /// Returns the definition of the type, resolved against a namespace table; null where
        /// the type has none.
        /// </summary>
        public virtual DataTypeDefinition? GetDataTypeDefinition(NamespaceTable namespaceUris)
        {
            return null;
        }
    }

    /// <summary>
    /// An encodeable type whose instances are kept for reuse: CreateInstance hands out a
    /// returned instance when there is one.
    /// </summary>
    public abstract class PooledEncodeableType<T> : EncodeableType<T> where T : class, IEncodeable, new()
    {
        private const int kMaxPooled = 64;
        private readonly ConcurrentBag<T> m_pool = [];

        /// <inheritdoc/>
        public override IEncodeable CreateInstance()
        {
            if (!m_pool.TryTake(out T? instance))
            {
                instance = new T();
            }
            InitializeRent(instance);
            return instance;
        }

        /// <summary>
        /// Gives an instance back for reuse.
        /// </summary>
        public void Return(T instance)
        {
            if (m_pool.Count < kMaxPooled)
            {
                m_pool.Add(instance);
            }
        }

        /// <summary>
        /// Prepares an instance before it is handed out.
        /// </summary>
        protected virtual void InitializeRent(T instance)
        {
        }
    }

    /// <summary>
    /// Describes an enumerated type to a factory. An enumeration is written as its value, so it
    /// has no instances to create.
    /// </summary>
    public abstract class EnumeratedType<T> : IEncodeableType where T : struct, Enum
    {
        /// <inheritdoc/>
        public virtual Type Type => typeof(T);

        /// <inheritdoc/>
        public abstract XmlQualifiedName XmlName { get; }

        /// <inheritdoc/>
        public virtual IEncodeable CreateInstance()
        {
            throw ServiceResultException.Create(StatusCodes.BadNotSupported,
                "The enumerated type {0} has no structure instances.", typeof(T).Name);
        }

        /// <summary>
        /// Returns the definition of the enumeration, resolved against a namespace table.
        /// </summary>
        public abstract DataTypeDefinition GetDataTypeDefinition(NamespaceTable namespaceUris);
    }

    /// <summary>
    /// Names the namespace a generated data type belongs to.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum, Inherited = false)]
    public sealed class DataTypeAttribute : Attribute
    {
        /// <summary>
        /// The namespace URI of the type.
        /// </summary>
        public string? Namespace { get; set; }
    }

    /// <summary>
    /// Marks a property as a field of a data type and gives its place in the encoding.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = false)]
    public sealed class DataTypeFieldAttribute : Attribute
    {
        /// <summary>
        /// The position of the field in the encoding.
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// Whether the field must be present.
        /// </summary>
        public bool IsRequired { get; set; }
    }
}
