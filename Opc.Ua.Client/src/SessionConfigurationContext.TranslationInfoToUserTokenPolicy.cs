/*
 * Supplies System.Text.Json metadata for the OPC UA types TranslationInfo, UInt32Collection,
 * UserIdentityToken and UserTokenPolicy as part of the SessionConfigurationContext resolver. Each
 * Create_ method first asks TryGetTypeInfoForRuntimeCustomConverter for type info, and only when
 * that returns false builds object or list metadata from a creator, a property initializer and a
 * serialize handler. Either way, the result is stamped with this context as its originating
 * resolver. The PropInit methods describe each property's getter, setter and reflection lookup for
 * the general reader and writer. The SerializeHandler methods write the same properties straight
 * to a Utf8JsonWriter in a fixed order, and the public properties at the end look up and cache
 * type info through Options.
 */
#pragma warning disable BL0007 // Component parameters should be auto properties
#pragma warning disable CA1507 // Use nameof to express symbol names
#pragma warning disable CA1860 // Prefer comparing 'Count' to 0 rather than using 'Any()', both for clarity and for performance.
#pragma warning disable CS0618 // X is obsolete: Y
#pragma warning disable SA1107 // Code should not contain multiple statements on one line
#pragma warning disable SA1219 // Statement should not use unnecessary parenthesis
#pragma warning disable SA1405 // Debug.Assert should provide message text

namespace Opc.Ua.Client
{
    using System;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;

    /// <summary>Source-generated JSON serialization context for the SessionConfiguration types.</summary>
    internal partial class SessionConfigurationContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds the type info for TranslationInfo. When TryGetTypeInfoForRuntimeCustomConverter
        /// returns true, the info it produced is returned as is, apart from the resolver stamp, and
        /// none of the metadata below is created.
        /// </summary>
        private JsonTypeInfo<global::Opc.Ua.TranslationInfo> Create_TranslationInfo(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Opc.Ua.TranslationInfo>(options, out JsonTypeInfo<global::Opc.Ua.TranslationInfo>? jsonTypeInfo))
            {
                // Describes TranslationInfo as a plain object. It is created through its
                // parameterless constructor and then filled property by property, so no
                // constructor parameter metadata is supplied.
                JsonObjectInfoValues<global::Opc.Ua.TranslationInfo> objectInfo = new JsonObjectInfoValues<global::Opc.Ua.TranslationInfo>
                {
                    ObjectCreator = static () => new global::Opc.Ua.TranslationInfo(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => TranslationInfoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Opc.Ua.TranslationInfo).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = TranslationInfoSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Opc.Ua.TranslationInfo>(options, objectInfo);
                // Null here means this type sets no number handling of its own, so whatever the
                // options specify applies.
                jsonTypeInfo.NumberHandling = null;
            }

            // Set on both branches, so even type info that came from the custom converter path
            // reports this context as the resolver it came from.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Returns four property descriptors, in the order Key, Locale, Text, Args. Each setter
        /// uses the null-forgiving operator, so a JSON null read for a property is stored as null
        /// without any check.
        /// </summary>
        private static JsonPropertyInfo[] TranslationInfoPropInit(JsonSerializerOptions options)
        {
            // The array size must match the four descriptors filled below; adding a property means
            // growing it and adding an index.
            JsonPropertyInfo[] properties = new JsonPropertyInfo[4];

            JsonPropertyInfoValues<string> info0 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.TranslationInfo),
                Converter = null,
                Getter = static (obj) => ((global::Opc.Ua.TranslationInfo)obj).Key,
                Setter = static (obj, value) => ((global::Opc.Ua.TranslationInfo)obj).Key = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Key",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.TranslationInfo).GetProperty("Key", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

            JsonPropertyInfoValues<string> info1 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.TranslationInfo),
                Converter = null,
                Getter = static (obj) => ((global::Opc.Ua.TranslationInfo)obj).Locale,
                Setter = static (obj, value) => ((global::Opc.Ua.TranslationInfo)obj).Locale = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Locale",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.TranslationInfo).GetProperty("Locale", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);

            JsonPropertyInfoValues<string> info2 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.TranslationInfo),
                Converter = null,
                Getter = static (obj) => ((global::Opc.Ua.TranslationInfo)obj).Text,
                Setter = static (obj, value) => ((global::Opc.Ua.TranslationInfo)obj).Text = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Text",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.TranslationInfo).GetProperty("Text", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);

            // Args is declared as object[]. Its elements have no fixed type, so each one is
            // serialized according to its runtime type.
            JsonPropertyInfoValues<object[]?> info3 = new JsonPropertyInfoValues<object[]?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.TranslationInfo),
                Converter = null,
                Getter = static (obj) => ((global::Opc.Ua.TranslationInfo)obj).Args,
                Setter = static (obj, value) => ((global::Opc.Ua.TranslationInfo)obj).Args = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Args",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.TranslationInfo).GetProperty("Args", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(object[]), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);

            return properties;
        }
        /// <summary>
        /// Writes a TranslationInfo directly, bypassing the property descriptors. A null instance
        /// becomes a JSON null, and otherwise an object is written with the keys in the order Key,
        /// Locale, Text, Args.
        /// </summary>
        private void TranslationInfoSerializeHandler(Utf8JsonWriter writer, global::Opc.Ua.TranslationInfo? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            // WriteString is called for each of the three strings with no null check, so a null
            // Key, Locale or Text is written as a JSON null rather than being left out.
            writer.WriteString(PropName_Key, value.Key);
            writer.WriteString(PropName_Locale, value.Locale);
            writer.WriteString(PropName_Text, value.Text);
            // The property name is written first, and the ObjectArray type info then writes the
            // value; a null Args array is written as JSON null.
            writer.WritePropertyName(PropName_Args);
            JsonSerializer.Serialize(writer, value.Args, ObjectArray);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Builds list-style type info for UInt32Collection with uint elements, and follows the
        /// same choice between the custom converter result and new metadata as the object types in
        /// this context.
        /// </summary>
        private JsonTypeInfo<UInt32Collection> Create_UInt32Collection(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<UInt32Collection>(options, out JsonTypeInfo<UInt32Collection>? jsonTypeInfo))
            {
                JsonCollectionInfoValues<UInt32Collection> objectInfo = new JsonCollectionInfoValues<UInt32Collection>
                {
                    ObjectCreator = static () => [],
                    SerializeHandler = UInt32CollectionSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateListInfo<UInt32Collection, uint>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;

            return jsonTypeInfo;
        }
        /// <summary>
        /// Writes a UInt32Collection as a JSON array of numbers, or as JSON null when the
        /// collection is null. An empty collection becomes an empty array.
        /// </summary>
        private void UInt32CollectionSerializeHandler(Utf8JsonWriter writer, UInt32Collection? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            // The elements are read by index up to Count, so the collection must not change while
            // it is being written.
            for (int i = 0; i < value.Count; i++)
            {
                writer.WriteNumberValue(value[i]);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// Builds the object type info for UserIdentityToken, using its parameterless constructor
        /// and the five property descriptors from UserIdentityTokenPropInit, with the same custom
        /// converter check and resolver stamp as Create_TranslationInfo.
        /// </summary>
        private JsonTypeInfo<global::Opc.Ua.UserIdentityToken> Create_UserIdentityToken(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Opc.Ua.UserIdentityToken>(options, out JsonTypeInfo<global::Opc.Ua.UserIdentityToken>? jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Opc.Ua.UserIdentityToken> objectInfo = new JsonObjectInfoValues<global::Opc.Ua.UserIdentityToken>
                {
                    ObjectCreator = static () => new global::Opc.Ua.UserIdentityToken(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => UserIdentityTokenPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Opc.Ua.UserIdentityToken).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = UserIdentityTokenSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Opc.Ua.UserIdentityToken>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Describes PolicyId plus four ExpandedNodeId properties. Only PolicyId has a setter, so
        /// it is the only one of the five that can be filled in when reading JSON.
        /// </summary>
        private static JsonPropertyInfo[] UserIdentityTokenPropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[5];

            JsonPropertyInfoValues<string> info0 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.UserIdentityToken),
                Converter = null,
                Getter = static (obj) => ((global::Opc.Ua.UserIdentityToken)obj).PolicyId,
                Setter = static (obj, value) => ((global::Opc.Ua.UserIdentityToken)obj).PolicyId = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PolicyId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.UserIdentityToken).GetProperty("PolicyId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

            JsonPropertyInfoValues<global::Opc.Ua.ExpandedNodeId> info1 = new JsonPropertyInfoValues<global::Opc.Ua.ExpandedNodeId>
            {
                // TypeId is marked virtual and has a getter but no setter. The library can write
                // it, but a TypeId value found in JSON is not applied to the token.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Opc.Ua.UserIdentityToken),
                Converter = null,
                Getter = static (obj) => ((global::Opc.Ua.UserIdentityToken)obj).TypeId,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "TypeId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.UserIdentityToken).GetProperty("TypeId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Opc.Ua.ExpandedNodeId), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);

            JsonPropertyInfoValues<global::Opc.Ua.ExpandedNodeId> info2 = new JsonPropertyInfoValues<global::Opc.Ua.ExpandedNodeId>
            {
                // BinaryEncodingId has the same read-only, virtual shape as TypeId. It appears in
                // output but has no effect on input.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Opc.Ua.UserIdentityToken),
                Converter = null,
                Getter = static (obj) => ((global::Opc.Ua.UserIdentityToken)obj).BinaryEncodingId,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "BinaryEncodingId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.UserIdentityToken).GetProperty("BinaryEncodingId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Opc.Ua.ExpandedNodeId), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);

            JsonPropertyInfoValues<global::Opc.Ua.ExpandedNodeId> info3 = new JsonPropertyInfoValues<global::Opc.Ua.ExpandedNodeId>
            {
                // XmlEncodingId is read-only in the same way and is only written.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Opc.Ua.UserIdentityToken),
                Converter = null,
                Getter = static (obj) => ((global::Opc.Ua.UserIdentityToken)obj).XmlEncodingId,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "XmlEncodingId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.UserIdentityToken).GetProperty("XmlEncodingId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Opc.Ua.ExpandedNodeId), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);

            JsonPropertyInfoValues<global::Opc.Ua.ExpandedNodeId> info4 = new JsonPropertyInfoValues<global::Opc.Ua.ExpandedNodeId>
            {
                // JsonEncodingId is the last of the four read-only identifiers; it fills the final
                // of the five slots.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Opc.Ua.UserIdentityToken),
                Converter = null,
                Getter = static (obj) => ((global::Opc.Ua.UserIdentityToken)obj).JsonEncodingId,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "JsonEncodingId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.UserIdentityToken).GetProperty("JsonEncodingId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Opc.Ua.ExpandedNodeId), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[4] = JsonMetadataServices.CreatePropertyInfo(options, info4);

            return properties;
        }
        /// <summary>
        /// Writes a UserIdentityToken directly as an object with PolicyId followed by the four
        /// encoding identifiers, or writes JSON null when the token is null.
        /// </summary>
        private void UserIdentityTokenSerializeHandler(Utf8JsonWriter writer, global::Opc.Ua.UserIdentityToken? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            // A null PolicyId is written as a JSON null value.
            writer.WriteString(PropName_PolicyId, value.PolicyId);
            writer.WritePropertyName(PropName_TypeId);
            // Each ExpandedNodeId is written through the shared ExpandedNodeId type info after its
            // property name, so all four identifiers use the same format as ExpandedNodeId values
            // elsewhere in this context.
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
        /// Builds the object type info for UserTokenPolicy, wiring in UserTokenPolicyPropInit for
        /// property metadata and UserTokenPolicySerializeHandler for direct writing. The custom
        /// converter check and resolver stamp are the same as for the other object types here.
        /// </summary>
        private JsonTypeInfo<global::Opc.Ua.UserTokenPolicy> Create_UserTokenPolicy(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Opc.Ua.UserTokenPolicy>(options, out JsonTypeInfo<global::Opc.Ua.UserTokenPolicy>? jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Opc.Ua.UserTokenPolicy> objectInfo = new JsonObjectInfoValues<global::Opc.Ua.UserTokenPolicy>
                {
                    ObjectCreator = static () => new global::Opc.Ua.UserTokenPolicy(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => UserTokenPolicyPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Opc.Ua.UserTokenPolicy).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = UserTokenPolicySerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Opc.Ua.UserTokenPolicy>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// On first access, asks Options for the UInt32Collection type info and stores it in
        /// _UInt32Collection; later reads return the stored value. The cast requires Options to
        /// resolve this type to a JsonTypeInfo of exactly UInt32Collection.
        /// </summary>
        public JsonTypeInfo<UInt32Collection> UInt32Collection { get { return _UInt32Collection ?? (_UInt32Collection = (JsonTypeInfo<UInt32Collection>)Options.GetTypeInfo(typeof(UInt32Collection))); } }
        /// <summary>
        /// Resolves the UserIdentityToken type info through Options on first access and caches it
        /// in _UserIdentityToken.
        /// </summary>
        public JsonTypeInfo<global::Opc.Ua.UserIdentityToken> UserIdentityToken { get { return _UserIdentityToken ?? (_UserIdentityToken = (JsonTypeInfo<global::Opc.Ua.UserIdentityToken>)Options.GetTypeInfo(typeof(global::Opc.Ua.UserIdentityToken))); } }
        /// <summary>
        /// Resolves the UserTokenPolicy type info through Options on first access and caches it in
        /// _UserTokenPolicy, in the same way as the two properties above.
        /// </summary>
        public JsonTypeInfo<global::Opc.Ua.UserTokenPolicy> UserTokenPolicy { get { return _UserTokenPolicy ?? (_UserTokenPolicy = (JsonTypeInfo<global::Opc.Ua.UserTokenPolicy>)Options.GetTypeInfo(typeof(global::Opc.Ua.UserTokenPolicy))); } }
    }
}
