using System;

namespace Opc.Ua
{
    /// <summary>
    /// Converts between the CLR value of a typed variable and the variant it holds.
    /// </summary>
    public interface IVariantBuilder
    {
        /// <summary>
        /// The variant that holds the value.
        /// </summary>
        static abstract Variant ToVariant<T>(T value);

        /// <summary>
        /// The value a variant holds, when it is of the type.
        /// </summary>
        static abstract bool TryGetValue<T>(Variant variant, out T value);
    }

    /// <summary>
    /// Converts values of the built-in types and their arrays.
    /// </summary>
    public readonly struct VariantBuilder : IVariantBuilder
    {
        /// <inheritdoc/>
        public static Variant ToVariant<T>(T value) => Variant.FromObject(value);

        /// <inheritdoc/>
        public static bool TryGetValue<T>(Variant variant, out T value) => variant.TryGetValue(out value);
    }

    /// <summary>
    /// Converts structures and arrays of structures, held as extension objects.
    /// </summary>
    public readonly struct StructureBuilder<TStructure> : IVariantBuilder
        where TStructure : IEncodeable
    {
        /// <inheritdoc/>
        public static Variant ToVariant<T>(T value)
        {
            return value switch
            {
                TStructure structure => Variant.FromStructure(structure),
                ArrayOf<TStructure> structures => Variant.FromStructure(structures),
                _ => Variant.FromObject(value)
            };
        }

        /// <inheritdoc/>
        public static bool TryGetValue<T>(Variant variant, out T value) => variant.TryGetValue(out value);
    }

    /// <summary>
    /// Converts enumerations and arrays of enumerations, held as Int32.
    /// </summary>
    public readonly struct EnumerationBuilder<TEnum> : IVariantBuilder
        where TEnum : struct, Enum
    {
        /// <inheritdoc/>
        public static Variant ToVariant<T>(T value)
        {
            return value switch
            {
                TEnum item => Variant.From(item),
                ArrayOf<TEnum> items => Variant.From(items),
                _ => Variant.FromObject(value)
            };
        }

        /// <inheritdoc/>
        public static bool TryGetValue<T>(Variant variant, out T value) => variant.TryGetValue(out value);
    }

    /// <summary>
    /// A property whose value is of a CLR type. Instances are made by With&lt;TBuilder&gt;,
    /// where the builder converts the value to and from its variant.
    /// </summary>
    public abstract partial class PropertyState<T> : PropertyState
    {
        /// <summary>
        /// Creates a property below a parent; the data type and rank follow from T.
        /// </summary>
        protected PropertyState(NodeState parent)
            : base(parent)
        {
            Type type = typeof(T);
            bool isArray = type.IsGenericType && type.GetGenericTypeDefinition() == typeof(ArrayOf<>);
            Type elementType = isArray ? type.GetGenericArguments()[0] : type;
            DataType = GetDataTypeId(Nullable.GetUnderlyingType(elementType) ?? elementType);
            ValueRank = isArray ? ValueRanks.OneDimension : ValueRanks.Scalar;
        }

        /// <summary>
        /// The value.
        /// </summary>
        public new T Value
        {
            get => TryGetTypedValue(WrappedValue, out T value) ? value : default;
            set => WrappedValue = ToVariant(value);
        }

        /// <summary>
        /// The variant that holds a value.
        /// </summary>
        protected abstract Variant ToVariant(T value);

        /// <summary>
        /// The value a variant holds.
        /// </summary>
        protected abstract bool TryGetTypedValue(Variant variant, out T value);

        /// <summary>
        /// Creates a property below a parent that converts its value with the builder.
        /// </summary>
        public static PropertyState<T> With<TBuilder>(NodeState parent)
            where TBuilder : IVariantBuilder
        {
            return new Implementation<TBuilder>(parent);
        }

        /// <summary>
        /// Creates a property with a value below a parent.
        /// </summary>
        public static PropertyState<T> With<TBuilder>(NodeState parent, T value)
            where TBuilder : IVariantBuilder
        {
            return new Implementation<TBuilder>(parent) { Value = value };
        }

        private static NodeId GetDataTypeId(Type type)
        {
            if (typeof(IEncodeable).IsAssignableFrom(type) && !type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null)
            {
                ExpandedNodeId typeId = ((IEncodeable)Activator.CreateInstance(type)).TypeId;
                if (typeId.NamespaceUri == null && typeId.ServerIndex == 0)
                {
                    return typeId.InnerNodeId;
                }
                return new NodeId((uint)BuiltInType.ExtensionObject);
            }
            BuiltInType builtInType = TypeInfo.GetBuiltInType(type);
            return builtInType == BuiltInType.Null ? new NodeId((uint)BuiltInType.Variant) : new NodeId((uint)builtInType);
        }

        /// <summary>
        /// A property that converts its value with the builder TBuilder.
        /// </summary>
        public sealed class Implementation<TBuilder> : PropertyState<T>
            where TBuilder : IVariantBuilder
        {
            /// <summary>
            /// Creates a property below a parent.
            /// </summary>
            public Implementation(NodeState parent)
                : base(parent)
            {
            }

            /// <inheritdoc/>
            protected override Variant ToVariant(T value) => TBuilder.ToVariant(value);

            /// <inheritdoc/>
            protected override bool TryGetTypedValue(Variant variant, out T value) => TBuilder.TryGetValue(variant, out value);

            /// <inheritdoc/>
            protected override NodeState CreateCopy() => new Implementation<TBuilder>(null);
        }
    }
}
