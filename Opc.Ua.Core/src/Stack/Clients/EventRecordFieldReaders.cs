using System;
using System.Collections.Generic;
using System.Globalization;

namespace Opc.Ua
{
    /// <summary>
    /// Reads the field values of an event notification, by their index in the select clause,
    /// as the types of the event record properties. A missing field, a null value or a value
    /// that does not convert gives the empty value of the type (null for nullable types).
    /// </summary>
    public static class EventRecordFieldReaders
    {
        /// <summary>Reads a ByteString field.</summary>
        public static ByteString GetByteString(IReadOnlyList<Variant>? fields, int index) => Get<ByteString>(fields, index);

        /// <summary>Reads a ByteString array field.</summary>
        public static ByteString[]? GetByteStringArray(IReadOnlyList<Variant>? fields, int index) => Get<ByteString[]>(fields, index);

        /// <summary>Reads a String field.</summary>
        public static string? GetString(IReadOnlyList<Variant>? fields, int index) => Get<string>(fields, index);

        /// <summary>Reads a LocalizedText field; a String value becomes a text without locale.</summary>
        public static LocalizedText GetLocalizedText(IReadOnlyList<Variant>? fields, int index)
        {
            Variant value = GetField(fields, index);
            if (value.Value is string text)
            {
                return new LocalizedText(text);
            }
            return value.GetValue(LocalizedText.Null);
        }

        /// <summary>Reads a LocalizedText array field.</summary>
        public static LocalizedText[]? GetLocalizedTextArray(IReadOnlyList<Variant>? fields, int index) => Get<LocalizedText[]>(fields, index);

        /// <summary>Reads a NodeId field; a local ExpandedNodeId gives its node id.</summary>
        public static NodeId GetNodeId(IReadOnlyList<Variant>? fields, int index)
        {
            Variant value = GetField(fields, index);
            if (value.Value is ExpandedNodeId expanded)
            {
                return expanded.NamespaceUri == null && expanded.ServerIndex == 0 ? expanded.InnerNodeId : NodeId.Null;
            }
            return value.GetValue(NodeId.Null);
        }

        /// <summary>Reads a NodeId array field.</summary>
        public static NodeId[]? GetNodeIdArray(IReadOnlyList<Variant>? fields, int index) => Get<NodeId[]>(fields, index);

        /// <summary>Reads an ExpandedNodeId field; a NodeId value is taken as a local one.</summary>
        public static ExpandedNodeId GetExpandedNodeId(IReadOnlyList<Variant>? fields, int index)
        {
            Variant value = GetField(fields, index);
            if (value.Value is NodeId nodeId)
            {
                return new ExpandedNodeId(nodeId);
            }
            return value.GetValue(ExpandedNodeId.Null);
        }

        /// <summary>Reads a StatusCode field.</summary>
        public static StatusCode GetStatusCode(IReadOnlyList<Variant>? fields, int index) => Get<StatusCode>(fields, index);

        /// <summary>Reads a DateTime field.</summary>
        public static DateTime? GetNullableDateTime(IReadOnlyList<Variant>? fields, int index) => GetNullable<DateTime>(fields, index);

        /// <summary>Reads a DateTime array field.</summary>
        public static DateTime[]? GetDateTimeArray(IReadOnlyList<Variant>? fields, int index) => Get<DateTime[]>(fields, index);

        /// <summary>Reads a Boolean field.</summary>
        public static bool? GetNullableBool(IReadOnlyList<Variant>? fields, int index) => GetNullable<bool>(fields, index);

        /// <summary>Reads a Int16 field; other integer values convert when they fit.</summary>
        public static short? GetNullableInt16(IReadOnlyList<Variant>? fields, int index) => GetNumber<short>(fields, index);

        /// <summary>Reads a UInt16 field; other integer values convert when they fit.</summary>
        public static ushort? GetNullableUInt16(IReadOnlyList<Variant>? fields, int index) => GetNumber<ushort>(fields, index);

        /// <summary>Reads a UInt16 field; 0 when it is missing.</summary>
        public static ushort GetUInt16(IReadOnlyList<Variant>? fields, int index) => GetNumber<ushort>(fields, index) ?? 0;

        /// <summary>Reads a Int32 field; other integer values convert when they fit.</summary>
        public static int? GetNullableInt32(IReadOnlyList<Variant>? fields, int index) => GetNumber<int>(fields, index);

        /// <summary>Reads a UInt32 field; other integer values convert when they fit.</summary>
        public static uint? GetNullableUInt32(IReadOnlyList<Variant>? fields, int index) => GetNumber<uint>(fields, index);

        /// <summary>Reads a Double field; other numeric values convert.</summary>
        public static double? GetNullableDouble(IReadOnlyList<Variant>? fields, int index) => GetNumber<double>(fields, index);

        /// <summary>Reads a field as it is.</summary>
        public static Variant GetVariant(IReadOnlyList<Variant>? fields, int index) => GetField(fields, index);

        /// <summary>Reads an array field as variants, one per element.</summary>
        public static Variant[]? GetVariantArray(IReadOnlyList<Variant>? fields, int index) => Get<Variant[]>(fields, index);

        private static Variant GetField(IReadOnlyList<Variant>? fields, int index)
        {
            return fields != null && index >= 0 && index < fields.Count ? fields[index] : Variant.Null;
        }

        private static T Get<T>(IReadOnlyList<Variant>? fields, int index)
        {
            return GetField(fields, index).GetValue<T>();
        }

        private static T? GetNullable<T>(IReadOnlyList<Variant>? fields, int index) where T : struct
        {
            return GetField(fields, index).TryGetValue(out T value) ? value : null;
        }

        private static T? GetNumber<T>(IReadOnlyList<Variant>? fields, int index) where T : struct
        {
            Variant value = GetField(fields, index);
            if (value.TryGetValue(out T result))
            {
                return result;
            }
            // A number of another built-in type converts when its value fits: integers to any
            // numeric type, floating point numbers only to Double.
            BuiltInType largest = typeof(T) == typeof(double) ? BuiltInType.Double : BuiltInType.UInt64;
            if (value.Value is IConvertible number && value.TypeInfo.BuiltInType >= BuiltInType.SByte && value.TypeInfo.BuiltInType <= largest)
            {
                try
                {
                    return (T)Convert.ChangeType(number, typeof(T), CultureInfo.InvariantCulture);
                }
                catch (OverflowException)
                {
                }
            }
            return null;
        }
    }
}

namespace Opc.Ua
{
    /// <summary>
    /// The field readers of <see cref="EventRecordFieldReaders"/> as extensions of a field list.
    /// </summary>
    public static class EventRecordFieldListExtensions
    {
        /// <summary>Reads a field; see <see cref="EventRecordFieldReaders.GetByteString"/>.</summary>
        public static ByteString GetByteString(this IReadOnlyList<Variant>? fields, int index) => EventRecordFieldReaders.GetByteString(fields, index);

        /// <summary>Reads a field; see <see cref="EventRecordFieldReaders.GetLocalizedText"/>.</summary>
        public static LocalizedText GetLocalizedText(this IReadOnlyList<Variant>? fields, int index) => EventRecordFieldReaders.GetLocalizedText(fields, index);

        /// <summary>Reads a field; see <see cref="EventRecordFieldReaders.GetLocalizedTextArray"/>.</summary>
        public static LocalizedText[]? GetLocalizedTextArray(this IReadOnlyList<Variant>? fields, int index) => EventRecordFieldReaders.GetLocalizedTextArray(fields, index);

        /// <summary>Reads a field; see <see cref="EventRecordFieldReaders.GetNodeId"/>.</summary>
        public static NodeId GetNodeId(this IReadOnlyList<Variant>? fields, int index) => EventRecordFieldReaders.GetNodeId(fields, index);

        /// <summary>Reads a field; see <see cref="EventRecordFieldReaders.GetNodeIdArray"/>.</summary>
        public static NodeId[]? GetNodeIdArray(this IReadOnlyList<Variant>? fields, int index) => EventRecordFieldReaders.GetNodeIdArray(fields, index);

        /// <summary>Reads a field; see <see cref="EventRecordFieldReaders.GetNullableBool"/>.</summary>
        public static bool? GetNullableBool(this IReadOnlyList<Variant>? fields, int index) => EventRecordFieldReaders.GetNullableBool(fields, index);

        /// <summary>Reads a field; see <see cref="EventRecordFieldReaders.GetNullableDateTime"/>.</summary>
        public static DateTime? GetNullableDateTime(this IReadOnlyList<Variant>? fields, int index) => EventRecordFieldReaders.GetNullableDateTime(fields, index);

        /// <summary>Reads a field; see <see cref="EventRecordFieldReaders.GetNullableUInt16"/>.</summary>
        public static ushort? GetNullableUInt16(this IReadOnlyList<Variant>? fields, int index) => EventRecordFieldReaders.GetNullableUInt16(fields, index);

        /// <summary>Reads a field; see <see cref="EventRecordFieldReaders.GetString"/>.</summary>
        public static string? GetString(this IReadOnlyList<Variant>? fields, int index) => EventRecordFieldReaders.GetString(fields, index);

        /// <summary>Reads a field; see <see cref="EventRecordFieldReaders.GetVariant"/>.</summary>
        public static Variant GetVariant(this IReadOnlyList<Variant>? fields, int index) => EventRecordFieldReaders.GetVariant(fields, index);

        /// <summary>Reads a field; see <see cref="EventRecordFieldReaders.GetVariantArray"/>.</summary>
        public static Variant[]? GetVariantArray(this IReadOnlyList<Variant>? fields, int index) => EventRecordFieldReaders.GetVariantArray(fields, index);
    }
}

namespace Opc.Ua.Events
{
    /// <summary>
    /// The field readers of <see cref="Opc.Ua.EventRecordFieldReaders"/> under the namespace the
    /// records of the companion models name.
    /// </summary>
    public static class EventRecordFieldReaders
    {
        /// <summary>Reads a field; see <see cref="Opc.Ua.EventRecordFieldReaders.GetByteString"/>.</summary>
        public static ByteString GetByteString(IReadOnlyList<Variant>? fields, int index) => Opc.Ua.EventRecordFieldReaders.GetByteString(fields, index);

        /// <summary>Reads a field; see <see cref="Opc.Ua.EventRecordFieldReaders.GetLocalizedText"/>.</summary>
        public static LocalizedText GetLocalizedText(IReadOnlyList<Variant>? fields, int index) => Opc.Ua.EventRecordFieldReaders.GetLocalizedText(fields, index);

        /// <summary>Reads a field; see <see cref="Opc.Ua.EventRecordFieldReaders.GetLocalizedTextArray"/>.</summary>
        public static LocalizedText[]? GetLocalizedTextArray(IReadOnlyList<Variant>? fields, int index) => Opc.Ua.EventRecordFieldReaders.GetLocalizedTextArray(fields, index);

        /// <summary>Reads a field; see <see cref="Opc.Ua.EventRecordFieldReaders.GetNodeId"/>.</summary>
        public static NodeId GetNodeId(IReadOnlyList<Variant>? fields, int index) => Opc.Ua.EventRecordFieldReaders.GetNodeId(fields, index);

        /// <summary>Reads a field; see <see cref="Opc.Ua.EventRecordFieldReaders.GetNodeIdArray"/>.</summary>
        public static NodeId[]? GetNodeIdArray(IReadOnlyList<Variant>? fields, int index) => Opc.Ua.EventRecordFieldReaders.GetNodeIdArray(fields, index);

        /// <summary>Reads a field; see <see cref="Opc.Ua.EventRecordFieldReaders.GetNullableBool"/>.</summary>
        public static bool? GetNullableBool(IReadOnlyList<Variant>? fields, int index) => Opc.Ua.EventRecordFieldReaders.GetNullableBool(fields, index);

        /// <summary>Reads a field; see <see cref="Opc.Ua.EventRecordFieldReaders.GetNullableDateTime"/>.</summary>
        public static DateTime? GetNullableDateTime(IReadOnlyList<Variant>? fields, int index) => Opc.Ua.EventRecordFieldReaders.GetNullableDateTime(fields, index);

        /// <summary>Reads a field; see <see cref="Opc.Ua.EventRecordFieldReaders.GetNullableUInt16"/>.</summary>
        public static ushort? GetNullableUInt16(IReadOnlyList<Variant>? fields, int index) => Opc.Ua.EventRecordFieldReaders.GetNullableUInt16(fields, index);

        /// <summary>Reads a field; see <see cref="Opc.Ua.EventRecordFieldReaders.GetNullableUInt32"/>.</summary>
        public static uint? GetNullableUInt32(IReadOnlyList<Variant>? fields, int index) => Opc.Ua.EventRecordFieldReaders.GetNullableUInt32(fields, index);

        /// <summary>Reads a field; see <see cref="Opc.Ua.EventRecordFieldReaders.GetStatusCode"/>.</summary>
        public static StatusCode GetStatusCode(IReadOnlyList<Variant>? fields, int index) => Opc.Ua.EventRecordFieldReaders.GetStatusCode(fields, index);

        /// <summary>Reads a field; see <see cref="Opc.Ua.EventRecordFieldReaders.GetString"/>.</summary>
        public static string? GetString(IReadOnlyList<Variant>? fields, int index) => Opc.Ua.EventRecordFieldReaders.GetString(fields, index);

        /// <summary>Reads a field; see <see cref="Opc.Ua.EventRecordFieldReaders.GetVariant"/>.</summary>
        public static Variant GetVariant(IReadOnlyList<Variant>? fields, int index) => Opc.Ua.EventRecordFieldReaders.GetVariant(fields, index);

        /// <summary>Reads a field; see <see cref="Opc.Ua.EventRecordFieldReaders.GetVariantArray"/>.</summary>
        public static Variant[]? GetVariantArray(IReadOnlyList<Variant>? fields, int index) => Opc.Ua.EventRecordFieldReaders.GetVariantArray(fields, index);
    }
}
