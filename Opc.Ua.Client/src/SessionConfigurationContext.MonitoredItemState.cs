/*
 * Turns MonitoredItemState objects into JSON for the SessionConfigurationContext serializer
 * context. MonitoredItemStatePropInit builds eighteen property descriptors, each with a getter, a
 * setter and a lazy reflection lookup, which System.Text.Json uses when it walks an object through
 * metadata. MonitoredItemStateSerializeHandler is the direct path: it writes the same eighteen
 * values, in the same order, straight to a Utf8JsonWriter. Nested values go to other handlers or
 * type-info members of the context. Only Timestamp can be assigned through these descriptors;
 * every other setter throws, so filling an object member by member through them fails.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;
using System.Runtime.CompilerServices;

namespace Opc.Ua.Client
{
    /// <summary>
    /// Context class for JSON serialization of session and configuration options.
    /// </summary>
    internal partial class SessionConfigurationContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Takes the options the context is bound to and returns a new array on every call. Index i
        /// holds the descriptor for the i-th value that MonitoredItemStateSerializeHandler writes,
        /// so adding, removing or reordering a member means changing both places and the array
        /// length. Indices 0 to 5 read members declared on MonitoredItemState. Indices 6 to 17 read
        /// members declared on MonitoredItemOptions, which the getters reach from the same object
        /// by casting.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] MonitoredItemStatePropInit(JsonSerializerOptions options)
        {
            // The length 18 must equal the number of descriptors assigned below. A larger size
            // would leave null slots at the end. A smaller one throws IndexOutOfRangeException at
            // the first assignment past the end.
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[18];

            // Each JsonPropertyInfoValues block describes one public, non-virtual property.
            // Converter null means the converter is resolved from the options for the property
            // type. IgnoreCondition and NumberHandling null leave those choices to the options as
            // well.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<uint>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemState),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemState)obj).ServerId,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ServerId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemState).GetProperty("ServerId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(uint), global::System.Array.Empty<global::System.Type>(), null)
            };
            // CreatePropertyInfo binds these values to the options and yields the JsonPropertyInfo
            // stored in slot 0. From here on, slot numbers follow the write order of
            // MonitoredItemStateSerializeHandler.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<uint>(options, info0);

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<uint>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemState),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemState)obj).ClientId,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ClientId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemState).GetProperty("ClientId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(uint), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<uint>(options, info1);

            // Timestamp is a System.DateTime value type, so with no converter set its text form
            // comes from the DateTime converter the options resolve.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.DateTime>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemState),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemState)obj).Timestamp,
                Setter = static (obj, value) => ((global::Opc.Ua.Client.MonitoredItemState)obj).Timestamp = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Timestamp",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemState).GetProperty("Timestamp", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::System.DateTime), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.DateTime>(options, info2);

            // TriggeringItemId is a plain uint like ServerId and ClientId and follows the same
            // read-only pattern, with a getter that casts and a setter that throws.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<uint>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemState),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemState)obj).TriggeringItemId,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "TriggeringItemId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemState).GetProperty("TriggeringItemId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(uint), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<uint>(options, info3);

            // TriggeredItems is an Opc.Ua.UInt32Collection. With Converter null, its elements are
            // handled by whatever metadata the options hold for that collection type. The direct
            // writer instead hands it to UInt32CollectionSerializeHandler.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Opc.Ua.UInt32Collection>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemState),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemState)obj).TriggeredItems,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "TriggeredItems",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemState).GetProperty("TriggeredItems", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::Opc.Ua.UInt32Collection), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Opc.Ua.UInt32Collection>(options, info4);

            // CacheQueueSize, declared on MonitoredItemState, and QueueSize at slot 16, declared
            // on MonitoredItemOptions, are both uint reads. They are distinct members in separate
            // slots, so neither stands in for the other.
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<uint>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemState),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemState)obj).CacheQueueSize,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CacheQueueSize",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemState).GetProperty("CacheQueueSize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(uint), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<uint>(options, info5);

            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemOptions),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemOptions)obj).DisplayName,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DisplayName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemOptions).GetProperty("DisplayName", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info6);
            // Marking DisplayName non-nullable on get and set lets the serializer reject a null
            // string when the options are set to respect nullable annotations; a reference-typed
            // member left unmarked would let null through. StartNodeId and Encoding get the same
            // pair. RelativePath and IndexRange, also strings, keep the default.
            properties[6].IsGetNullable = false;
            properties[6].IsSetNullable = false;

            var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Opc.Ua.NodeId>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemOptions),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemOptions)obj).StartNodeId,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "StartNodeId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemOptions).GetProperty("StartNodeId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::Opc.Ua.NodeId), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Opc.Ua.NodeId>(options, info7);
            // StartNodeId is a NodeId reference marked non-nullable like DisplayName. With
            // nullable annotations respected, a null StartNodeId fails on this metadata path
            // instead of appearing as JSON null.
            properties[7].IsGetNullable = false;
            properties[7].IsSetNullable = false;

            // RelativePath is a string like DisplayName but gets no non-nullable marking, so this
            // metadata allows a null RelativePath on both get and set.
            var info8 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemOptions),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemOptions)obj).RelativePath,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "RelativePath",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemOptions).GetProperty("RelativePath", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[8] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info8);

            // NodeClass, like MonitoringMode at slot 13, is typed by its own Opc.Ua type. No
            // converter is set here, so whether it appears as a number or as a name depends on the
            // converter the options resolve for that type.
            var info9 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Opc.Ua.NodeClass>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemOptions),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemOptions)obj).NodeClass,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "NodeClass",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemOptions).GetProperty("NodeClass", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::Opc.Ua.NodeClass), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[9] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Opc.Ua.NodeClass>(options, info9);

            var info10 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<uint>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemOptions),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemOptions)obj).AttributeId,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AttributeId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemOptions).GetProperty("AttributeId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(uint), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[10] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<uint>(options, info10);

            // IndexRange, a string, is left nullable on get and set, like RelativePath.
            var info11 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemOptions),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemOptions)obj).IndexRange,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IndexRange",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemOptions).GetProperty("IndexRange", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[11] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info11);

            var info12 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Opc.Ua.QualifiedName>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemOptions),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemOptions)obj).Encoding,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Encoding",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemOptions).GetProperty("Encoding", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::Opc.Ua.QualifiedName), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[12] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Opc.Ua.QualifiedName>(options, info12);
            // Encoding, a QualifiedName, is the last of the three members marked non-nullable on
            // both get and set.
            properties[12].IsGetNullable = false;
            properties[12].IsSetNullable = false;

            var info13 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Opc.Ua.MonitoringMode>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemOptions),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemOptions)obj).MonitoringMode,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MonitoringMode",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemOptions).GetProperty("MonitoringMode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::Opc.Ua.MonitoringMode), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[13] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Opc.Ua.MonitoringMode>(options, info13);

            // SamplingInterval is a signed int, unlike the uint ids and sizes around it, so a
            // negative value such as -1 is accepted and carried through unchanged.
            var info14 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemOptions),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemOptions)obj).SamplingInterval,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "SamplingInterval",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemOptions).GetProperty("SamplingInterval", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(int), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[14] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info14);

            // Filter is typed as MonitoringFilter. The direct writer delegates it to
            // MonitoringFilterSerializeHandler, so that handler decides how any particular filter
            // instance is written.
            var info15 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Opc.Ua.MonitoringFilter>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemOptions),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemOptions)obj).Filter,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Filter",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemOptions).GetProperty("Filter", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::Opc.Ua.MonitoringFilter), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[15] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Opc.Ua.MonitoringFilter>(options, info15);

            var info16 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<uint>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemOptions),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemOptions)obj).QueueSize,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "QueueSize",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemOptions).GetProperty("QueueSize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(uint), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[16] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<uint>(options, info16);

            // DiscardOldest is the only bool and fills slot 17, the highest index an array of 18
            // can hold.
            var info17 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemOptions),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemOptions)obj).DiscardOldest,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DiscardOldest",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemOptions).GetProperty("DiscardOldest", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[17] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info17);

            // All 18 slots are filled when the array is returned. Nothing here caches it, so each
            // call allocates new descriptors.
            return properties;
        }

        /// <summary>
        /// Writes one MonitoredItemState as a single JSON object without consulting the descriptors
        /// above. The keys come from the PropName_ fields of the context, and the members are
        /// written in the same order as slots 0 to 17.
        /// </summary>
        private void MonitoredItemStateSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Opc.Ua.Client.MonitoredItemState? value)
        {
            // A null state becomes the JSON literal null, and the method returns before any object
            // is opened, so no unmatched braces are written.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            // This opening is balanced only by WriteEndObject at the end. An exception from any
            // write in between leaves the writer inside an unfinished object.
            writer.WriteStartObject();

            // Unsigned members go through the uint overload of WriteNumber, so a ServerId of
            // 4294967295 is written as that number rather than as a negative value.
            writer.WriteNumber(PropName_ServerId, ((global::Opc.Ua.Client.MonitoredItemState)value).ServerId);
            writer.WriteNumber(PropName_ClientId, ((global::Opc.Ua.Client.MonitoredItemState)value).ClientId);
            // The DateTime is written as a JSON string in the ISO 8601 form that Utf8JsonWriter
            // uses. Its Kind decides the suffix: Z for Utc, an offset for Local, and none for
            // Unspecified.
            writer.WriteString(PropName_Timestamp, ((global::Opc.Ua.Client.MonitoredItemState)value).Timestamp);
            writer.WriteNumber(PropName_TriggeringItemId, ((global::Opc.Ua.Client.MonitoredItemState)value).TriggeringItemId);
            // WritePropertyName writes only the key. The next call must write exactly one JSON
            // value, null included; otherwise the following key lands where a value is expected,
            // and a validating writer throws.
            writer.WritePropertyName(PropName_TriggeredItems);
            // UInt32CollectionSerializeHandler supplies that one value for TriggeredItems.
            this.UInt32CollectionSerializeHandler(writer, ((global::Opc.Ua.Client.MonitoredItemState)value).TriggeredItems);
            writer.WriteNumber(PropName_CacheQueueSize, ((global::Opc.Ua.Client.MonitoredItemState)value).CacheQueueSize);
            // WriteString writes a null string as the JSON null literal. RelativePath and
            // IndexRange below behave the same way.
            writer.WriteString(PropName_DisplayName, ((global::Opc.Ua.Client.MonitoredItemOptions)value).DisplayName);
            writer.WritePropertyName(PropName_StartNodeId);
            // StartNodeId goes back into JsonSerializer.Serialize with the NodeId type info of the
            // context, so its shape comes from that metadata rather than from this method.
            global::System.Text.Json.JsonSerializer.Serialize(writer, ((global::Opc.Ua.Client.MonitoredItemOptions)value).StartNodeId, this.NodeId);
            writer.WriteString(PropName_RelativePath, ((global::Opc.Ua.Client.MonitoredItemOptions)value).RelativePath);
            writer.WritePropertyName(PropName_NodeClass);
            // NodeClass is written through the NodeClass type info of the context. That converter
            // decides whether the output is numeric or a name.
            global::System.Text.Json.JsonSerializer.Serialize(writer, ((global::Opc.Ua.Client.MonitoredItemOptions)value).NodeClass, this.NodeClass);
            writer.WriteNumber(PropName_AttributeId, ((global::Opc.Ua.Client.MonitoredItemOptions)value).AttributeId);
            writer.WriteString(PropName_IndexRange, ((global::Opc.Ua.Client.MonitoredItemOptions)value).IndexRange);
            writer.WritePropertyName(PropName_Encoding);
            // Encoding is handed to QualifiedNameSerializeHandler, following the same pattern as
            // TriggeredItems, and that call must produce exactly one value after the key.
            this.QualifiedNameSerializeHandler(writer, ((global::Opc.Ua.Client.MonitoredItemOptions)value).Encoding);
            writer.WritePropertyName(PropName_MonitoringMode);
            // MonitoringMode, like NodeClass, is written through its type info member, so its form
            // is set there.
            global::System.Text.Json.JsonSerializer.Serialize(writer, ((global::Opc.Ua.Client.MonitoredItemOptions)value).MonitoringMode, this.MonitoringMode);
            // SamplingInterval uses the int overload, so a value of -1 appears as -1.
            writer.WriteNumber(PropName_SamplingInterval, ((global::Opc.Ua.Client.MonitoredItemOptions)value).SamplingInterval);
            writer.WritePropertyName(PropName_Filter);
            // MonitoringFilterSerializeHandler receives the Filter value as declared and writes
            // the single value that follows the Filter key.
            this.MonitoringFilterSerializeHandler(writer, ((global::Opc.Ua.Client.MonitoredItemOptions)value).Filter);
            writer.WriteNumber(PropName_QueueSize, ((global::Opc.Ua.Client.MonitoredItemOptions)value).QueueSize);
            // DiscardOldest becomes a true or false literal, the last of the eighteen members,
            // matching slot 17.
            writer.WriteBoolean(PropName_DiscardOldest, ((global::Opc.Ua.Client.MonitoredItemOptions)value).DiscardOldest);

            // Closes the object opened above. The finished object holds eighteen members in the
            // same order as the descriptor array.
            writer.WriteEndObject();
        }
    }
}
