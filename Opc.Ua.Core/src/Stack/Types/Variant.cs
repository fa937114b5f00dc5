using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace Opc.Ua
{
    /// <summary>
    /// A value of any built-in type, scalar or one dimensional array. Arrays are held as
    /// ArrayOf&lt;T&gt;, enumerations as Int32, and structures as ExtensionObject.
    /// </summary>
    public readonly partial struct Variant : IEquatable<Variant>, IFormattable
    {
        private readonly object? m_value;
        private readonly TypeInfo m_typeInfo;

        private Variant(object? value, TypeInfo typeInfo)
        {
            m_value = value;
            m_typeInfo = value == null ? TypeInfo.Unknown : typeInfo;
        }

        /// <summary>
        /// The null variant.
        /// </summary>
        public static readonly Variant Null;

        /// <summary>
        /// Creates a variant from a value of any supported type.
        /// </summary>
        public Variant(object? value)
        {
            this = FromObject(value);
        }

        /// <summary>A variant holding a Boolean.</summary>
        public Variant(bool value) => this = From(value);
        /// <summary>A variant holding a SByte.</summary>
        public Variant(sbyte value) => this = From(value);
        /// <summary>A variant holding a Byte.</summary>
        public Variant(byte value) => this = From(value);
        /// <summary>A variant holding a Int16.</summary>
        public Variant(short value) => this = From(value);
        /// <summary>A variant holding a UInt16.</summary>
        public Variant(ushort value) => this = From(value);
        /// <summary>A variant holding a Int32.</summary>
        public Variant(int value) => this = From(value);
        /// <summary>A variant holding a UInt32.</summary>
        public Variant(uint value) => this = From(value);
        /// <summary>A variant holding a Int64.</summary>
        public Variant(long value) => this = From(value);
        /// <summary>A variant holding a UInt64.</summary>
        public Variant(ulong value) => this = From(value);
        /// <summary>A variant holding a Float.</summary>
        public Variant(float value) => this = From(value);
        /// <summary>A variant holding a Double.</summary>
        public Variant(double value) => this = From(value);
        /// <summary>A variant holding a String.</summary>
        public Variant(string? value) => this = From(value);
        /// <summary>A variant holding a DateTime.</summary>
        public Variant(DateTimeUtc value) => this = From(value);
        /// <summary>A variant holding a Guid.</summary>
        public Variant(Uuid value) => this = From(value);
        /// <summary>A variant holding a ByteString.</summary>
        public Variant(ByteString value) => this = From(value);
        /// <summary>A variant holding a XmlElement.</summary>
        public Variant(XmlElement? value) => this = From(value);
        /// <summary>A variant holding a NodeId.</summary>
        public Variant(NodeId value) => this = From(value);
        /// <summary>A variant holding a ExpandedNodeId.</summary>
        public Variant(ExpandedNodeId value) => this = From(value);
        /// <summary>A variant holding a StatusCode.</summary>
        public Variant(StatusCode value) => this = From(value);
        /// <summary>A variant holding a QualifiedName.</summary>
        public Variant(QualifiedName value) => this = From(value);
        /// <summary>A variant holding a LocalizedText.</summary>
        public Variant(LocalizedText value) => this = From(value);
        /// <summary>A variant holding a ExtensionObject.</summary>
        public Variant(ExtensionObject value) => this = From(value);
        /// <summary>A variant holding a DataValue.</summary>
        public Variant(DataValue? value) => this = From(value);
        /// <summary>A variant holding a DiagnosticInfo.</summary>
        public Variant(DiagnosticInfo? value) => this = From(value);

        /// <summary>A variant holding a DateTime.</summary>
        public Variant(DateTime value) => this = From(new DateTimeUtc(value));

        /// <summary>A variant holding a Guid.</summary>
        public Variant(Guid value) => this = From(new Uuid(value));

        /// <summary>A variant holding a ByteString.</summary>
        public Variant(byte[]? value) => this = value == null ? Null : From(new ByteString(value));

        /// <summary>A variant holding a Boolean.</summary>
        public static Variant From(bool value) => new(value, new TypeInfo(BuiltInType.Boolean, ValueRanks.Scalar));

        /// <summary>A variant holding a Boolean array.</summary>
        public static Variant From(ArrayOf<bool> value) => new(value.IsNull ? null : (object)value, new TypeInfo(BuiltInType.Boolean, ValueRanks.OneDimension));
        /// <summary>A variant holding a SByte.</summary>
        public static Variant From(sbyte value) => new(value, new TypeInfo(BuiltInType.SByte, ValueRanks.Scalar));

        /// <summary>A variant holding a SByte array.</summary>
        public static Variant From(ArrayOf<sbyte> value) => new(value.IsNull ? null : (object)value, new TypeInfo(BuiltInType.SByte, ValueRanks.OneDimension));
        /// <summary>A variant holding a Byte.</summary>
        public static Variant From(byte value) => new(value, new TypeInfo(BuiltInType.Byte, ValueRanks.Scalar));

        /// <summary>A variant holding a Byte array.</summary>
        public static Variant From(ArrayOf<byte> value) => new(value.IsNull ? null : (object)value, new TypeInfo(BuiltInType.Byte, ValueRanks.OneDimension));
        /// <summary>A variant holding a Int16.</summary>
        public static Variant From(short value) => new(value, new TypeInfo(BuiltInType.Int16, ValueRanks.Scalar));

        /// <summary>A variant holding a Int16 array.</summary>
        public static Variant From(ArrayOf<short> value) => new(value.IsNull ? null : (object)value, new TypeInfo(BuiltInType.Int16, ValueRanks.OneDimension));
        /// <summary>A variant holding a UInt16.</summary>
        public static Variant From(ushort value) => new(value, new TypeInfo(BuiltInType.UInt16, ValueRanks.Scalar));

        /// <summary>A variant holding a UInt16 array.</summary>
        public static Variant From(ArrayOf<ushort> value) => new(value.IsNull ? null : (object)value, new TypeInfo(BuiltInType.UInt16, ValueRanks.OneDimension));
        /// <summary>A variant holding a Int32.</summary>
        public static Variant From(int value) => new(value, new TypeInfo(BuiltInType.Int32, ValueRanks.Scalar));

        /// <summary>A variant holding a Int32 array.</summary>
        public static Variant From(ArrayOf<int> value) => new(value.IsNull ? null : (object)value, new TypeInfo(BuiltInType.Int32, ValueRanks.OneDimension));
        /// <summary>A variant holding a UInt32.</summary>
        public static Variant From(uint value) => new(value, new TypeInfo(BuiltInType.UInt32, ValueRanks.Scalar));

        /// <summary>A variant holding a UInt32 array.</summary>
        public static Variant From(ArrayOf<uint> value) => new(value.IsNull ? null : (object)value, new TypeInfo(BuiltInType.UInt32, ValueRanks.OneDimension));
        /// <summary>A variant holding a Int64.</summary>
        public static Variant From(long value) => new(value, new TypeInfo(BuiltInType.Int64, ValueRanks.Scalar));

        /// <summary>A variant holding a Int64 array.</summary>
        public static Variant From(ArrayOf<long> value) => new(value.IsNull ? null : (object)value, new TypeInfo(BuiltInType.Int64, ValueRanks.OneDimension));
        /// <summary>A variant holding a UInt64.</summary>
        public static Variant From(ulong value) => new(value, new TypeInfo(BuiltInType.UInt64, ValueRanks.Scalar));

        /// <summary>A variant holding a UInt64 array.</summary>
        public static Variant From(ArrayOf<ulong> value) => new(value.IsNull ? null : (object)value, new TypeInfo(BuiltInType.UInt64, ValueRanks.OneDimension));
        /// <summary>A variant holding a Float.</summary>
        public static Variant From(float value) => new(value, new TypeInfo(BuiltInType.Float, ValueRanks.Scalar));

        /// <summary>A variant holding a Float array.</summary>
        public static Variant From(ArrayOf<float> value) => new(value.IsNull ? null : (object)value, new TypeInfo(BuiltInType.Float, ValueRanks.OneDimension));
        /// <summary>A variant holding a Double.</summary>
        public static Variant From(double value) => new(value, new TypeInfo(BuiltInType.Double, ValueRanks.Scalar));

        /// <summary>A variant holding a Double array.</summary>
        public static Variant From(ArrayOf<double> value) => new(value.IsNull ? null : (object)value, new TypeInfo(BuiltInType.Double, ValueRanks.OneDimension));
        /// <summary>A variant holding a String.</summary>
        public static Variant From(string? value) => new(value == null ? null : value, new TypeInfo(BuiltInType.String, ValueRanks.Scalar));

        /// <summary>A variant holding a String array.</summary>
        public static Variant From(ArrayOf<string?> value) => new(value.IsNull ? null : (object)value, new TypeInfo(BuiltInType.String, ValueRanks.OneDimension));
        /// <summary>A variant holding a DateTime.</summary>
        public static Variant From(DateTimeUtc value) => new(value, new TypeInfo(BuiltInType.DateTime, ValueRanks.Scalar));

        /// <summary>A variant holding a DateTime array.</summary>
        public static Variant From(ArrayOf<DateTimeUtc> value) => new(value.IsNull ? null : (object)value, new TypeInfo(BuiltInType.DateTime, ValueRanks.OneDimension));
        /// <summary>A variant holding a Guid.</summary>
        public static Variant From(Uuid value) => new(value, new TypeInfo(BuiltInType.Guid, ValueRanks.Scalar));

        /// <summary>A variant holding a Guid array.</summary>
        public static Variant From(ArrayOf<Uuid> value) => new(value.IsNull ? null : (object)value, new TypeInfo(BuiltInType.Guid, ValueRanks.OneDimension));
        /// <summary>A variant holding a ByteString.</summary>
        public static Variant From(ByteString value) => new(value, new TypeInfo(BuiltInType.ByteString, ValueRanks.Scalar));

        /// <summary>A variant holding a ByteString array.</summary>
        public static Variant From(ArrayOf<ByteString> value) => new(value.IsNull ? null : (object)value, new TypeInfo(BuiltInType.ByteString, ValueRanks.OneDimension));
        /// <summary>A variant holding a XmlElement.</summary>
        public static Variant From(XmlElement? value) => new(value == null ? null : value, new TypeInfo(BuiltInType.XmlElement, ValueRanks.Scalar));

        /// <summary>A variant holding a XmlElement array.</summary>
        public static Variant From(ArrayOf<XmlElement?> value) => new(value.IsNull ? null : (object)value, new TypeInfo(BuiltInType.XmlElement, ValueRanks.OneDimension));
        /// <summary>A variant holding a NodeId.</summary>
        public static Variant From(NodeId value) => new(value, new TypeInfo(BuiltInType.NodeId, ValueRanks.Scalar));

        /// <summary>A variant holding a NodeId array.</summary>
        public static Variant From(ArrayOf<NodeId> value) => new(value.IsNull ? null : (object)value, new TypeInfo(BuiltInType.NodeId, ValueRanks.OneDimension));
        /// <summary>A variant holding a ExpandedNodeId.</summary>
        public static Variant From(ExpandedNodeId value) => new(value, new TypeInfo(BuiltInType.ExpandedNodeId, ValueRanks.Scalar));

        /// <summary>A variant holding a ExpandedNodeId array.</summary>
        public static Variant From(ArrayOf<ExpandedNodeId> value) => new(value.IsNull ? null : (object)value, new TypeInfo(BuiltInType.ExpandedNodeId, ValueRanks.OneDimension));
        /// <summary>A variant holding a StatusCode.</summary>
        public static Variant From(StatusCode value) => new(value, new TypeInfo(BuiltInType.StatusCode, ValueRanks.Scalar));

        /// <summary>A variant holding a StatusCode array.</summary>
        public static Variant From(ArrayOf<StatusCode> value) => new(value.IsNull ? null : (object)value, new TypeInfo(BuiltInType.StatusCode, ValueRanks.OneDimension));
        /// <summary>A variant holding a QualifiedName.</summary>
        public static Variant From(QualifiedName value) => new(value, new TypeInfo(BuiltInType.QualifiedName, ValueRanks.Scalar));

        /// <summary>A variant holding a QualifiedName array.</summary>
        public static Variant From(ArrayOf<QualifiedName> value) => new(value.IsNull ? null : (object)value, new TypeInfo(BuiltInType.QualifiedName, ValueRanks.OneDimension));
        /// <summary>A variant holding a LocalizedText.</summary>
        public static Variant From(LocalizedText value) => new(value, new TypeInfo(BuiltInType.LocalizedText, ValueRanks.Scalar));

        /// <summary>A variant holding a LocalizedText array.</summary>
        public static Variant From(ArrayOf<LocalizedText> value) => new(value.IsNull ? null : (object)value, new TypeInfo(BuiltInType.LocalizedText, ValueRanks.OneDimension));
        /// <summary>A variant holding a ExtensionObject.</summary>
        public static Variant From(ExtensionObject value) => new(value, new TypeInfo(BuiltInType.ExtensionObject, ValueRanks.Scalar));

        /// <summary>A variant holding a ExtensionObject array.</summary>
        public static Variant From(ArrayOf<ExtensionObject> value) => new(value.IsNull ? null : (object)value, new TypeInfo(BuiltInType.ExtensionObject, ValueRanks.OneDimension));
        /// <summary>A variant holding a DataValue.</summary>
        public static Variant From(DataValue? value) => new(value == null ? null : value, new TypeInfo(BuiltInType.DataValue, ValueRanks.Scalar));

        /// <summary>A variant holding a DataValue array.</summary>
        public static Variant From(ArrayOf<DataValue?> value) => new(value.IsNull ? null : (object)value, new TypeInfo(BuiltInType.DataValue, ValueRanks.OneDimension));
        /// <summary>A variant holding a Variant array.</summary>
        public static Variant From(ArrayOf<Variant> value) => new(value.IsNull ? null : (object)value, new TypeInfo(BuiltInType.Variant, ValueRanks.OneDimension));
        /// <summary>A variant holding a DiagnosticInfo.</summary>
        public static Variant From(DiagnosticInfo? value) => new(value == null ? null : value, new TypeInfo(BuiltInType.DiagnosticInfo, ValueRanks.Scalar));

        /// <summary>A variant holding a DiagnosticInfo array.</summary>
        public static Variant From(ArrayOf<DiagnosticInfo?> value) => new(value.IsNull ? null : (object)value, new TypeInfo(BuiltInType.DiagnosticInfo, ValueRanks.OneDimension));

        /// <summary>A variant holding a DateTime.</summary>
        public static Variant From(DateTime value) => From(new DateTimeUtc(value));

        /// <summary>A variant holding a Guid.</summary>
        public static Variant From(Guid value) => From(new Uuid(value));

        /// <summary>A variant holding an enumerated value as Int32.</summary>
        public static Variant From<T>(T value) where T : struct, Enum => From(Convert.ToInt32(value, CultureInfo.InvariantCulture));

        /// <summary>A variant holding an array of enumerated values as Int32 array.</summary>
        public static Variant From<T>(ArrayOf<T> value) where T : struct, Enum
        {
            return value.IsNull ? Null : From(value.ConvertAll(x => Convert.ToInt32(x, CultureInfo.InvariantCulture)));
        }

        /// <summary>A variant holding a structure.</summary>
        public static Variant FromStructure<T>(T? value) where T : IEncodeable
        {
            return value == null ? Null : From(new ExtensionObject(value, false));
        }

        /// <summary>A variant holding an array of structures.</summary>
        public static Variant FromStructure<T>(ArrayOf<T> value) where T : IEncodeable
        {
            return value.IsNull ? Null : From(value.ConvertAll(x => new ExtensionObject(x, false)));
        }

        /// <summary>A variant holding an XML element parsed from text.</summary>
        public static Variant FromXml(string? xml)
        {
            if (xml == null)
            {
                return Null;
            }
            var document = new XmlDocument();
            document.LoadXml(xml);
            return From(document.DocumentElement);
        }

        /// <summary>
        /// Creates a variant from a value of any supported type.
        /// </summary>
        public static Variant FromObject(object? value)
        {
            switch (value)
            {
                case null: return Null;
                case Variant variant: return variant;
                case bool v: return From(v);
                case sbyte v: return From(v);
                case byte v: return From(v);
                case short v: return From(v);
                case ushort v: return From(v);
                case int v: return From(v);
                case uint v: return From(v);
                case long v: return From(v);
                case ulong v: return From(v);
                case float v: return From(v);
                case double v: return From(v);
                case string v: return From(v);
                case DateTimeUtc v: return From(v);
                case DateTime v: return From(v);
                case Uuid v: return From(v);
                case Guid v: return From(v);
                case ByteString v: return From(v);
                case byte[] v: return From(new ByteString(v));
                case XmlElement v: return From(v);
                case NodeId v: return From(v);
                case ExpandedNodeId v: return From(v);
                case StatusCode v: return From(v);
                case QualifiedName v: return From(v);
                case LocalizedText v: return From(v);
                case ExtensionObject v: return From(v);
                case DataValue v: return From(v);
                case DiagnosticInfo v: return From(v);
                case IEncodeable v: return From(new ExtensionObject(v, false));
                case Enum v: return From(Convert.ToInt32(v, CultureInfo.InvariantCulture));
            }
            Type type = value.GetType();
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(ArrayOf<>))
            {
                return FromEnumerable((IEnumerable)value, type.GetGenericArguments()[0]);
            }
            if (value is Array array && array.Rank == 1)
            {
                return FromEnumerable(array, type.GetElementType()!);
            }
            if (value is IEnumerable enumerable && type.IsGenericType && type.GetGenericArguments().Length == 1)
            {
                return FromEnumerable(enumerable, type.GetGenericArguments()[0]);
            }
            throw new ServiceResultException(StatusCodes.BadTypeMismatch, $"Type {type.Name} has no variant form.");
        }

        private static Variant FromEnumerable(IEnumerable values, Type elementType)
        {
            BuiltInType builtInType = TypeInfo.GetBuiltInType(elementType);
            if (builtInType == BuiltInType.Null)
            {
                if (elementType == typeof(object))
                {
                    return From(values.Cast<object?>().Select(FromObject).ToArray());
                }
                throw new ServiceResultException(StatusCodes.BadTypeMismatch, $"Type {elementType.Name}[] has no variant form.");
            }
            if (elementType.IsEnum)
            {
                return From(values.Cast<object>().Select(x => Convert.ToInt32(x, CultureInfo.InvariantCulture)).ToArray());
            }
            if (elementType == typeof(DateTime))
            {
                return From(values.Cast<DateTime>().Select(x => new DateTimeUtc(x)).ToArray());
            }
            if (elementType == typeof(Guid))
            {
                return From(values.Cast<Guid>().Select(x => new Uuid(x)).ToArray());
            }
            if (elementType == typeof(byte[]))
            {
                return From(values.Cast<byte[]>().Select(x => new ByteString(x)).ToArray());
            }
            if (builtInType == BuiltInType.ExtensionObject && elementType != typeof(ExtensionObject))
            {
                return From(values.Cast<IEncodeable>().Select(x => new ExtensionObject(x, false)).ToArray());
            }
            Type arrayType = typeof(ArrayOf<>).MakeGenericType(elementType);
            Array items = Array.CreateInstance(elementType, values.Cast<object>().Count());
            int index = 0;
            foreach (object item in values)
            {
                items.SetValue(item, index++);
            }
            return new Variant(Activator.CreateInstance(arrayType, items), new TypeInfo(builtInType, ValueRanks.OneDimension));
        }

        /// <summary>
        /// The type of the value.
        /// </summary>
        public TypeInfo TypeInfo => m_typeInfo;

        /// <summary>
        /// The value: a scalar, an ArrayOf&lt;T&gt; or null.
        /// </summary>
        public object? Value => m_value;

        /// <summary>
        /// True when there is no value.
        /// </summary>
        public bool IsNull => m_value == null;

        /// <summary>
        /// Returns the value when it is, or converts without loss to, the type.
        /// </summary>
        public bool TryGetValue<T>(out T value)
        {
            if (VariantConverter.TryConvert(m_value, typeof(T), out object? converted))
            {
                value = (T)converted!;
                return true;
            }
            value = default!;
            return false;
        }

        /// <summary>
        /// Returns the value as the type, or the default when it is not of the type.
        /// </summary>
        public T GetValue<T>(T defaultValue = default!)
        {
            return TryGetValue(out T value) ? value : defaultValue;
        }

        /// <summary>
        /// Returns the structure held in an extension object.
        /// </summary>
        public bool TryGetStructure<T>(out T value) where T : IEncodeable => TryGetValue(out value);

        /// <inheritdoc/>
        public bool Equals(Variant other)
        {
            if (m_value == null || other.m_value == null)
            {
                return m_value == null && other.m_value == null;
            }
            return m_typeInfo == other.m_typeInfo && m_value.Equals(other.m_value);
        }

        /// <inheritdoc/>
        public override bool Equals(object? obj) => obj is Variant other && Equals(other);

        /// <inheritdoc/>
        public override int GetHashCode() => m_value?.GetHashCode() ?? 0;

        /// <inheritdoc/>
        public override string ToString() => ToString(null, CultureInfo.InvariantCulture);

        /// <inheritdoc/>
        public string ToString(string? format, IFormatProvider? formatProvider)
        {
            return m_value switch
            {
                null => "(null)",
                IFormattable formattable => formattable.ToString(format, formatProvider),
                XmlElement xml => xml.OuterXml,
                _ => m_value.ToString() ?? string.Empty
            };
        }

        public static bool operator ==(Variant left, Variant right) => left.Equals(right);
        public static bool operator !=(Variant left, Variant right) => !left.Equals(right);
        public static implicit operator Variant(bool value) => From(value);
        public static implicit operator Variant(sbyte value) => From(value);
        public static implicit operator Variant(byte value) => From(value);
        public static implicit operator Variant(short value) => From(value);
        public static implicit operator Variant(ushort value) => From(value);
        public static implicit operator Variant(int value) => From(value);
        public static implicit operator Variant(uint value) => From(value);
        public static implicit operator Variant(long value) => From(value);
        public static implicit operator Variant(ulong value) => From(value);
        public static implicit operator Variant(float value) => From(value);
        public static implicit operator Variant(double value) => From(value);
        public static implicit operator Variant(string? value) => From(value);
        public static implicit operator Variant(DateTimeUtc value) => From(value);
        public static implicit operator Variant(Uuid value) => From(value);
        public static implicit operator Variant(ByteString value) => From(value);
        public static implicit operator Variant(XmlElement? value) => From(value);
        public static implicit operator Variant(NodeId value) => From(value);
        public static implicit operator Variant(ExpandedNodeId value) => From(value);
        public static implicit operator Variant(StatusCode value) => From(value);
        public static implicit operator Variant(QualifiedName value) => From(value);
        public static implicit operator Variant(LocalizedText value) => From(value);
        public static implicit operator Variant(ExtensionObject value) => From(value);
        public static implicit operator Variant(DataValue? value) => From(value);
        public static implicit operator Variant(DiagnosticInfo? value) => From(value);
    }
}
