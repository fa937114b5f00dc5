/*
 * Supplies System.Text.Json metadata for several OPC UA types inside this serializer context, so
 * that they can be written and read without the serializer discovering their members at run time.
 * For LocalizedText and MonitoringFilter it builds property descriptors (getter, optional setter,
 * name, lazy attribute lookup) and a direct writer that emits those properties in a fixed order.
 * MessageSecurityMode, MonitoringMode and NodeClass use the library's enum converter, and NodeId
 * gets object metadata with no direct writer. Each public property asks Options for its
 * JsonTypeInfo once and keeps it in a backing field. Each Create_ method first defers to a custom
 * converter registered in the options, and otherwise builds default metadata.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Opc.Ua;
namespace Opc.Ua.Client
{
    internal partial class SessionConfigurationContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds the six LocalizedText descriptors in the order Locale, Text, Translations, Key,
        /// TranslationInfo, IsMultiLanguage, which is also the order LocalizedTextSerializeHandler
        /// writes them. Locale, Text and IsMultiLanguage have no setter, so they are written out
        /// but never filled in when JSON is read back. Translations, Key and TranslationInfo can be
        /// assigned during deserialization. Every descriptor is bound to the same options, so
        /// nested converters and naming rules come from one place.
        /// </summary>
        private static JsonPropertyInfo[] LocalizedTextPropInit(JsonSerializerOptions options)
        {
            // The size must match the six descriptors filled below, one slot per index 0 to 5.
            var properties = new JsonPropertyInfo[6];

            // Setter is null, so Locale is output-only. AttributeProviderFactory runs reflection
            // only when attribute data is requested. It matches a public or non-public instance
            // property named Locale that returns string and takes no index parameters.
            var info0 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.LocalizedText),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.LocalizedText)obj).Locale,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Locale",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.LocalizedText).GetProperty("Locale", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // CreatePropertyInfo turns the plain description into a JsonPropertyInfo tied to these
            // options.
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

            // Text follows the same pattern as Locale: a string getter with no setter, so it is
            // ignored on input.
            var info1 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.LocalizedText),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.LocalizedText)obj).Text,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Text",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.LocalizedText).GetProperty("Text", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);

            // Translations is typed as IReadOnlyDictionary<string, string>, so its reading and
            // writing go through the metadata registered for that interface type.
            var info2 = new JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyDictionary<string, string>?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.LocalizedText),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.LocalizedText)obj).Translations,
                Setter = static (obj, value) => ((global::Opc.Ua.LocalizedText)obj).Translations = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Translations",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.LocalizedText).GetProperty("Translations", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.Collections.Generic.IReadOnlyDictionary<string, string>), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);

            // Key is a settable string. Its setter assigns a null from JSON unchanged, the same
            // way the Translations setter does.
            var info3 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.LocalizedText),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.LocalizedText)obj).Key,
                Setter = static (obj, value) => ((global::Opc.Ua.LocalizedText)obj).Key = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Key",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.LocalizedText).GetProperty("Key", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);

            // TranslationInfo is a nested object type, so its own JsonTypeInfo handles its
            // contents. This descriptor only reaches it through the getter and setter.
            var info4 = new JsonPropertyInfoValues<global::Opc.Ua.TranslationInfo?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.LocalizedText),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.LocalizedText)obj).TranslationInfo,
                Setter = static (obj, value) => ((global::Opc.Ua.LocalizedText)obj).TranslationInfo = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "TranslationInfo",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.LocalizedText).GetProperty("TranslationInfo", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::Opc.Ua.TranslationInfo), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[4] = JsonMetadataServices.CreatePropertyInfo(options, info4);

            // IsMultiLanguage is a non-nullable bool with no setter. It is always written as true
            // or false and never read back.
            var info5 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.LocalizedText),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.LocalizedText)obj).IsMultiLanguage,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsMultiLanguage",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.LocalizedText).GetProperty("IsMultiLanguage", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[5] = JsonMetadataServices.CreatePropertyInfo(options, info5);

            return properties;
        }
        /// <summary>
        /// Writes a LocalizedText straight to the writer without going through the property
        /// descriptors. A null instance produces a JSON null, not an empty object. Property names
        /// come from the precomputed PropName_ fields, and the order matches LocalizedTextPropInit.
        /// </summary>
        private void LocalizedTextSerializeHandler(Utf8JsonWriter writer, global::Opc.Ua.LocalizedText? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            // Every property below lives inside one JSON object. WriteStartObject and
            // WriteEndObject must stay paired or the writer throws on the next mismatched call.
            writer.WriteStartObject();
            // A null Locale or Text is written as a JSON null value by WriteString, not as an
            // empty string.
            writer.WriteString(PropName_Locale, value.Locale!);
            writer.WriteString(PropName_Text, value.Text!);
            // The name is written on its own here because the nested handler writes only the
            // value. That handler must write exactly one JSON value (an object or null) for the
            // writer to stay valid.
            writer.WritePropertyName(PropName_Translations);
            IReadOnlyDictionaryStringStringSerializeHandler(writer, value.Translations);
            // The string cast does not change the value; Key is written like Locale and Text, with
            // null becoming JSON null.
            writer.WriteString(PropName_Key, (string)value.Key!);
            // TranslationInfo uses the same two-step pattern as Translations: first the name, then
            // one value from its own handler.
            writer.WritePropertyName(PropName_TranslationInfo);
            TranslationInfoSerializeHandler(writer, value.TranslationInfo);
            // Written as a JSON boolean literal.
            writer.WriteBoolean(PropName_IsMultiLanguage, value.IsMultiLanguage);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the source-generated JsonTypeInfo for <see cref="global::Opc.Ua.MessageSecurityMode"/>
        /// </summary>
        public JsonTypeInfo<global::Opc.Ua.MessageSecurityMode> MessageSecurityMode
        {
            // The first access resolves the metadata through Options and stores it in
            // _MessageSecurityMode. Later accesses return the stored instance without asking
            // Options again.
            get => _MessageSecurityMode ?? (_MessageSecurityMode = (JsonTypeInfo<global::Opc.Ua.MessageSecurityMode>)Options.GetTypeInfo(typeof(global::Opc.Ua.MessageSecurityMode)));
        }

        /// <summary>
        /// If the options carry a custom converter for this enum,
        /// TryGetTypeInfoForRuntimeCustomConverter returns metadata built around it, and that
        /// converter wins. Otherwise the library's enum converter is used, which writes the
        /// underlying number unless the options say otherwise.
        /// </summary>
        private JsonTypeInfo<global::Opc.Ua.MessageSecurityMode> Create_MessageSecurityMode(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Opc.Ua.MessageSecurityMode>(options, out JsonTypeInfo<global::Opc.Ua.MessageSecurityMode> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::Opc.Ua.MessageSecurityMode>(options, JsonMetadataServices.GetEnumConverter<global::Opc.Ua.MessageSecurityMode>(options));
            }
            // Records this context as the resolver that produced the metadata, whichever branch
            // created it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Defines the source-generated JsonTypeInfo for <see cref="global::Opc.Ua.MonitoringFilter"/>
        /// </summary>
        public JsonTypeInfo<global::Opc.Ua.MonitoringFilter> MonitoringFilter
        {
            // Same lazy lookup-and-store pattern as MessageSecurityMode, using _MonitoringFilter.
            get => _MonitoringFilter ?? (_MonitoringFilter = (JsonTypeInfo<global::Opc.Ua.MonitoringFilter>)Options.GetTypeInfo(typeof(global::Opc.Ua.MonitoringFilter)));
        }

        /// <summary>
        /// Builds object metadata for MonitoringFilter unless a custom converter in the options
        /// takes over. Deserialization creates an instance with the parameterless constructor and
        /// then applies the descriptors from MonitoringFilterPropInit. The property initializer
        /// ignores its argument and uses the options captured here, and it runs only when the
        /// properties are first needed. SerializeHandler points to the direct writer below.
        /// </summary>
        private JsonTypeInfo<global::Opc.Ua.MonitoringFilter> Create_MonitoringFilter(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Opc.Ua.MonitoringFilter>(options, out JsonTypeInfo<global::Opc.Ua.MonitoringFilter> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<global::Opc.Ua.MonitoringFilter>
                {
                    ObjectCreator = static () => new global::Opc.Ua.MonitoringFilter(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => MonitoringFilterPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Opc.Ua.MonitoringFilter).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = MonitoringFilterSerializeHandler,
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Opc.Ua.MonitoringFilter>(options, objectInfo);
                // Null means no per-type number handling, so the setting from the options applies.
                jsonTypeInfo.NumberHandling = null;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Builds four descriptors, all of ExpandedNodeId type, marked virtual and without setters.
        /// Reading a MonitoringFilter from JSON therefore never assigns TypeId or the three
        /// encoding ids. They keep whatever the parameterless constructor and the getters provide.
        /// </summary>
        private static JsonPropertyInfo[] MonitoringFilterPropInit(JsonSerializerOptions options)
        {
            // Four slots, one per descriptor info0 to info3.
            var properties = new JsonPropertyInfo[4];

            var info0 = new JsonPropertyInfoValues<global::Opc.Ua.ExpandedNodeId>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Opc.Ua.MonitoringFilter),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.MonitoringFilter)obj).TypeId,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "TypeId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.MonitoringFilter).GetProperty("TypeId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::Opc.Ua.ExpandedNodeId), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

            var info1 = new JsonPropertyInfoValues<global::Opc.Ua.ExpandedNodeId>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Opc.Ua.MonitoringFilter),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.MonitoringFilter)obj).BinaryEncodingId,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "BinaryEncodingId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.MonitoringFilter).GetProperty("BinaryEncodingId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::Opc.Ua.ExpandedNodeId), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);

            var info2 = new JsonPropertyInfoValues<global::Opc.Ua.ExpandedNodeId>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Opc.Ua.MonitoringFilter),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.MonitoringFilter)obj).XmlEncodingId,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "XmlEncodingId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.MonitoringFilter).GetProperty("XmlEncodingId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::Opc.Ua.ExpandedNodeId), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);

            var info3 = new JsonPropertyInfoValues<global::Opc.Ua.ExpandedNodeId>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Opc.Ua.MonitoringFilter),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.MonitoringFilter)obj).JsonEncodingId,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "JsonEncodingId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.MonitoringFilter).GetProperty("JsonEncodingId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::Opc.Ua.ExpandedNodeId), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);

            return properties;
        }
        /// <summary>
        /// Writes a MonitoringFilter as an object with exactly four members, the type id and the
        /// binary, XML and JSON encoding ids. Null produces JSON null. The getters are virtual, so
        /// a derived instance reports its own ids, but no other member of a derived type is
        /// written.
        /// </summary>
        private void MonitoringFilterSerializeHandler(Utf8JsonWriter writer, global::Opc.Ua.MonitoringFilter? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WritePropertyName(PropName_TypeId);
            // Each id is passed through JsonSerializer.Serialize with the ExpandedNodeId metadata
            // of this context, so its layout follows that type's metadata, including any custom
            // converter.
            JsonSerializer.Serialize(writer, value.TypeId, ExpandedNodeId);
            writer.WritePropertyName(PropName_BinaryEncodingId);
            JsonSerializer.Serialize(writer, value.BinaryEncodingId, ExpandedNodeId);
            writer.WritePropertyName(PropName_XmlEncodingId);
            JsonSerializer.Serialize(writer, value.XmlEncodingId, ExpandedNodeId);
            writer.WritePropertyName(PropName_JsonEncodingId);
            JsonSerializer.Serialize(writer, value.JsonEncodingId, ExpandedNodeId);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the source-generated JsonTypeInfo for <see cref="global::Opc.Ua.MonitoringMode"/>
        /// </summary>
        public JsonTypeInfo<global::Opc.Ua.MonitoringMode> MonitoringMode
        {
            // Same lazy lookup-and-store pattern, using _MonitoringMode.
            get => _MonitoringMode ?? (_MonitoringMode = (JsonTypeInfo<global::Opc.Ua.MonitoringMode>)Options.GetTypeInfo(typeof(global::Opc.Ua.MonitoringMode)));
        }

        /// <summary>
        /// Handled like MessageSecurityMode: a custom converter from the options is used if
        /// present, and the library's enum converter is the fallback.
        /// </summary>
        private JsonTypeInfo<global::Opc.Ua.MonitoringMode> Create_MonitoringMode(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Opc.Ua.MonitoringMode>(options, out JsonTypeInfo<global::Opc.Ua.MonitoringMode> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::Opc.Ua.MonitoringMode>(options, JsonMetadataServices.GetEnumConverter<global::Opc.Ua.MonitoringMode>(options));
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Defines the source-generated JsonTypeInfo for <see cref="global::Opc.Ua.NodeClass"/>
        /// </summary>
        public JsonTypeInfo<global::Opc.Ua.NodeClass> NodeClass
        {
            // Same lazy lookup-and-store pattern, using _NodeClass.
            get => _NodeClass ?? (_NodeClass = (JsonTypeInfo<global::Opc.Ua.NodeClass>)Options.GetTypeInfo(typeof(global::Opc.Ua.NodeClass)));
        }

        /// <summary>
        /// Same enum handling as MessageSecurityMode and MonitoringMode.
        /// </summary>
        private JsonTypeInfo<global::Opc.Ua.NodeClass> Create_NodeClass(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Opc.Ua.NodeClass>(options, out JsonTypeInfo<global::Opc.Ua.NodeClass> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::Opc.Ua.NodeClass>(options, JsonMetadataServices.GetEnumConverter<global::Opc.Ua.NodeClass>(options));
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Defines the source-generated JsonTypeInfo for <see cref="global::Opc.Ua.NodeId"/>
        /// </summary>
        public JsonTypeInfo<global::Opc.Ua.NodeId> NodeId
        {
            // Same lazy lookup-and-store pattern, using _NodeId.
            get => _NodeId ?? (_NodeId = (JsonTypeInfo<global::Opc.Ua.NodeId>)Options.GetTypeInfo(typeof(global::Opc.Ua.NodeId)));
        }

        /// <summary>
        /// Builds object metadata for NodeId unless a custom converter in the options takes over.
        /// Unlike MonitoringFilter, no direct writer is given, so both writing and reading go
        /// through the descriptors from NodeIdPropInit. The parameterless constructor creates the
        /// instance before any descriptor setters are applied.
        /// </summary>
        private JsonTypeInfo<global::Opc.Ua.NodeId> Create_NodeId(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Opc.Ua.NodeId>(options, out JsonTypeInfo<global::Opc.Ua.NodeId> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<global::Opc.Ua.NodeId>
                {
                    ObjectCreator = static () => new global::Opc.Ua.NodeId(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => NodeIdPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Opc.Ua.NodeId).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = null,
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Opc.Ua.NodeId>(options, objectInfo);
                // Null means no per-type number handling, so the setting from the options applies.
                jsonTypeInfo.NumberHandling = null;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
