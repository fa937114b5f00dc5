using System;
using System.Collections.Generic;
using System.Xml;

namespace Opc.Ua
{
    /// <summary>
    /// The built-in type and value rank of a value.
    /// </summary>
    public readonly partial struct TypeInfo : IEquatable<TypeInfo>
    {
        /// <summary>
        /// Creates a type info.
        /// </summary>
        public TypeInfo(BuiltInType builtInType, int valueRank)
        {
            BuiltInType = builtInType;
            ValueRank = valueRank;
        }

        /// <summary>
        /// The type of the null value.
        /// </summary>
        public static readonly TypeInfo Unknown = new(BuiltInType.Null, ValueRanks.Any);

        /// <summary>
        /// The built-in type.
        /// </summary>
        public BuiltInType BuiltInType { get; }

        /// <summary>
        /// The value rank: -1 for a scalar, 1 for an array.
        /// </summary>
        public int ValueRank { get; }

        /// <summary>
        /// True for a scalar.
        /// </summary>
        public bool IsScalar => ValueRank == ValueRanks.Scalar;

        /// <summary>
        /// True for an array.
        /// </summary>
        public bool IsArray => ValueRank >= ValueRanks.OneDimension;

        /// <summary>
        /// The built-in type that a CLR type maps to, or Null when it maps to none.
        /// </summary>
        public static BuiltInType GetBuiltInType(Type type)
        {
            if (type.IsEnum)
            {
                return BuiltInType.Int32;
            }
            if (s_types.TryGetValue(type, out BuiltInType builtInType))
            {
                return builtInType;
            }
            if (typeof(IEncodeable).IsAssignableFrom(type))
            {
                return BuiltInType.ExtensionObject;
            }
            if (typeof(XmlElement).IsAssignableFrom(type))
            {
                return BuiltInType.XmlElement;
            }
            return BuiltInType.Null;
        }

        /// <summary>
        /// The CLR type that holds a scalar of a built-in type.
        /// </summary>
        public static Type GetSystemType(BuiltInType builtInType)
        {
            foreach (KeyValuePair<Type, BuiltInType> entry in s_types)
            {
                if (entry.Value == builtInType && entry.Key != typeof(DateTime) && entry.Key != typeof(Guid) && entry.Key != typeof(byte[]))
                {
                    return entry.Key;
                }
            }
            return typeof(Variant);
        }

        private static readonly Dictionary<Type, BuiltInType> s_types = new()
        {
            [typeof(bool)] = BuiltInType.Boolean,
            [typeof(sbyte)] = BuiltInType.SByte,
            [typeof(byte)] = BuiltInType.Byte,
            [typeof(short)] = BuiltInType.Int16,
            [typeof(ushort)] = BuiltInType.UInt16,
            [typeof(int)] = BuiltInType.Int32,
            [typeof(uint)] = BuiltInType.UInt32,
            [typeof(long)] = BuiltInType.Int64,
            [typeof(ulong)] = BuiltInType.UInt64,
            [typeof(float)] = BuiltInType.Float,
            [typeof(double)] = BuiltInType.Double,
            [typeof(string)] = BuiltInType.String,
            [typeof(DateTimeUtc)] = BuiltInType.DateTime,
            [typeof(DateTime)] = BuiltInType.DateTime,
            [typeof(Uuid)] = BuiltInType.Guid,
            [typeof(Guid)] = BuiltInType.Guid,
            [typeof(ByteString)] = BuiltInType.ByteString,
            [typeof(byte[])] = BuiltInType.ByteString,
            [typeof(XmlElement)] = BuiltInType.XmlElement,
            [typeof(NodeId)] = BuiltInType.NodeId,
            [typeof(ExpandedNodeId)] = BuiltInType.ExpandedNodeId,
            [typeof(StatusCode)] = BuiltInType.StatusCode,
            [typeof(QualifiedName)] = BuiltInType.QualifiedName,
            [typeof(LocalizedText)] = BuiltInType.LocalizedText,
            [typeof(ExtensionObject)] = BuiltInType.ExtensionObject,
            [typeof(DataValue)] = BuiltInType.DataValue,
            [typeof(Variant)] = BuiltInType.Variant,
            [typeof(DiagnosticInfo)] = BuiltInType.DiagnosticInfo
        };

        /// <inheritdoc/>
        public bool Equals(TypeInfo other) => BuiltInType == other.BuiltInType && ValueRank == other.ValueRank;

        /// <inheritdoc/>
        public override bool Equals(object? obj) => obj is TypeInfo other && Equals(other);

        /// <inheritdoc/>
        public override int GetHashCode() => HashCode.Combine(BuiltInType, ValueRank);

        /// <inheritdoc/>
        public override string ToString() => ValueRank >= 0 ? BuiltInType + "[]" : BuiltInType.ToString();

        public static bool operator ==(TypeInfo left, TypeInfo right) => left.Equals(right);
        public static bool operator !=(TypeInfo left, TypeInfo right) => !left.Equals(right);
    }
}
