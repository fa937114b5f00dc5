/*
 * Supplies System.Text.Json metadata for the OPC UA types ExpandedNodeId, IdType, IUserIdentity
 * and LocalizedText inside SessionConfigurationContext. Each public metadata property reads its
 * value once through Options.GetTypeInfo and then keeps it in a backing field. Each Create_
 * factory first lets TryGetTypeInfoForRuntimeCustomConverter supply the metadata. Only when that
 * returns false does the factory build enum or object metadata and mark this context as the
 * originating resolver. Object metadata pairs a property-list initializer, which the library
 * invokes lazily, with a serialize handler that writes the same properties directly in a fixed
 * order.
 */
#nullable enable annotations
#nullable disable warnings

// Suppress warnings about [Obsolete] member usage in generated code.
#pragma warning disable CS0612, CS0618

namespace Opc.Ua.Client
{
    internal partial class SessionConfigurationContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds the eight property descriptors for ExpandedNodeId, which the library uses when it
        /// needs per-property metadata for that type. Each descriptor carries a typed getter lambda
        /// that casts the boxed instance to ExpandedNodeId. Seven of the eight have a null Setter,
        /// so through this metadata only InnerNodeId can be assigned while reading JSON; the others
        /// can only be written out.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ExpandedNodeIdPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The size 8 must match the number of descriptors filled below. Slots 0 through 7 are
            // filled in one fixed order, which is the order the properties appear in this
            // metadata.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[8];

            // NamespaceIndex is typed as ushort. Because NumberHandling is default, it is written
            // as a plain JSON number and is not quoted.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<ushort>
            {
                // IsVirtual is false here because these are ExpandedNodeId class properties, not
                // interface members. The IUserIdentity descriptors further down set it to true.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.ExpandedNodeId),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.ExpandedNodeId)obj).NamespaceIndex,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "NamespaceIndex",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.ExpandedNodeId).GetProperty("NamespaceIndex", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(ushort), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };

            // CreatePropertyInfo combines the options with the values above into the runtime
            // JsonPropertyInfo, so converter lookup for ushort follows the given options.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<ushort>(options, info0);

            // IdType is an enum property. Its value converter is resolved through the options,
            // which can reach the IdType metadata built by Create_IdType.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Opc.Ua.IdType>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.ExpandedNodeId),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.ExpandedNodeId)obj).IdType,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "IdType",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.ExpandedNodeId).GetProperty("IdType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::Opc.Ua.IdType), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };

            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Opc.Ua.IdType>(options, info1);

            // Identifier is declared as object, so its static type gives no fixed converter. The
            // library handles object-typed values according to the options and the runtime value.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<object>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.ExpandedNodeId),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.ExpandedNodeId)obj).Identifier,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Identifier",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.ExpandedNodeId).GetProperty("Identifier", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(object), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };

            // Slot 2 holds Identifier. Swapping slots would reorder the properties in the
            // metadata-driven output.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<object>(options, info2);

            // NamespaceUri is a string. A null value would be written as JSON null unless the
            // options are set to ignore nulls.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.ExpandedNodeId),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.ExpandedNodeId)obj).NamespaceUri,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "NamespaceUri",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.ExpandedNodeId).GetProperty("NamespaceUri", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };

            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info3);

            // ServerIndex is a uint and, like NamespaceIndex, has no setter in this metadata.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<uint>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.ExpandedNodeId),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.ExpandedNodeId)obj).ServerIndex,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ServerIndex",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.ExpandedNodeId).GetProperty("ServerIndex", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(uint), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };

            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<uint>(options, info4);

            // IsNull and IsAbsolute (next) are computed boolean getters. They are only emitted,
            // because with a null Setter nothing assigns them when reading.
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.ExpandedNodeId),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.ExpandedNodeId)obj).IsNull,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "IsNull",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.ExpandedNodeId).GetProperty("IsNull", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };

            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info5);

            // The AttributeProviderFactory lambdas look up the property by reflection only when
            // attributes are requested. They match on name, instance binding, return type and an
            // empty index-parameter list, so that renaming or retyping a property makes the lookup
            // return null.
            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.ExpandedNodeId),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.ExpandedNodeId)obj).IsAbsolute,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "IsAbsolute",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.ExpandedNodeId).GetProperty("IsAbsolute", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };

            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info6);

            // InnerNodeId is the one ExpandedNodeId property with a setter. When this metadata is
            // used for reading, it is the only member of the eight that JSON can populate.
            var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Opc.Ua.NodeId>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.ExpandedNodeId),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.ExpandedNodeId)obj).InnerNodeId,
                Setter = static (obj, value) => ((global::Opc.Ua.ExpandedNodeId)obj).InnerNodeId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "InnerNodeId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.ExpandedNodeId).GetProperty("InnerNodeId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::Opc.Ua.NodeId), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };

            // Slot 7 is the last one, so the array is fully populated before it is returned. Any
            // unfilled slot would stay null.
            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Opc.Ua.NodeId>(options, info7);

            // The array is returned to the library, which wraps it. The method keeps no copy or
            // state of its own, which is why it can be static.
            return properties;
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.IdType> IdType
        {
            // The ??= caches the first result in _IdType, so later reads return the same
            // JsonTypeInfo without asking Options again. The cast assumes GetTypeInfo returns the
            // generic JsonTypeInfo for IdType.
            get => _IdType ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.IdType>)Options.GetTypeInfo(typeof(global::Opc.Ua.IdType));
        }

        /// <summary>
        /// Produces the enum metadata for IdType. It takes the options as a parameter rather than
        /// reading this context's Options.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.IdType> Create_IdType(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When the helper reports a runtime custom converter for IdType, the metadata it
            // returns through jsonTypeInfo is used as-is and the default enum path below is
            // skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Opc.Ua.IdType>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.IdType> jsonTypeInfo))
            {
                // CreateValueInfo treats IdType as a single value, not an object with properties.
                // The converter comes from the library's built-in enum converter factory for the
                // given options.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::Opc.Ua.IdType>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetEnumConverter<global::Opc.Ua.IdType>(options));
            }

            // OriginatingResolver is set on both paths, the custom-converter result and the
            // default one, so the returned metadata always records this context as its source.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.IUserIdentity> IUserIdentity
        {
            // Same lazy caching as IdType: the first read stores the metadata in _IUserIdentity
            // and later reads reuse it.
            get => _IUserIdentity ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.IUserIdentity>)Options.GetTypeInfo(typeof(global::Opc.Ua.IUserIdentity));
        }

        /// <summary>
        /// Builds object metadata for the IUserIdentity interface. It uses the same
        /// custom-converter-first pattern as the other factories.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.IUserIdentity> Create_IUserIdentity(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Opc.Ua.IUserIdentity>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.IUserIdentity> jsonTypeInfo))
            {
                // Both creators are null because IUserIdentity is an interface, so this metadata
                // gives the library no way to construct an instance when reading JSON.
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Opc.Ua.IUserIdentity>
                {
                    // The initializer discards its argument and captures options, so
                    // IUserIdentityPropInit runs only when the library first needs the property
                    // list.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => IUserIdentityPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = null,
                    SerializeHandler = IUserIdentitySerializeHandler
                };

                // The fast-path handler registered above sits alongside the lazily built property
                // list. The library can use the handler directly when the options permit and
                // otherwise falls back to the properties.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Opc.Ua.IUserIdentity>(options, objectInfo);
                // Default NumberHandling means numbers inside IUserIdentity are read and written
                // as plain JSON numbers unless a property overrides it.
                jsonTypeInfo.NumberHandling = default;
            }

            // Set after either branch, so a converter-supplied type info is also tagged with this
            // context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Lists the six IUserIdentity properties in the same order that
        /// IUserIdentitySerializeHandler writes them. Keeping both in step keeps the metadata path
        /// and the fast path producing the same property order.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] IUserIdentityPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // Six slots, matching DisplayName, PolicyId, TokenType, IssuedTokenType,
            // SupportsSignatures and GrantedRoleIds at indexes 0 to 5.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[6];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                // IsVirtual is true because the getters dispatch through an interface. Every
                // IUserIdentity descriptor here also has a null Setter.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Opc.Ua.IUserIdentity),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.IUserIdentity)obj).DisplayName,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "DisplayName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.IUserIdentity).GetProperty("DisplayName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };

            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info0);

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Opc.Ua.IUserIdentity),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.IUserIdentity)obj).PolicyId,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "PolicyId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.IUserIdentity).GetProperty("PolicyId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };

            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);

            // TokenType is typed as the UserTokenType enum. Its conversion goes through the
            // options, matching the fast path, which uses this.UserTokenType.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Opc.Ua.UserTokenType>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Opc.Ua.IUserIdentity),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.IUserIdentity)obj).TokenType,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "TokenType",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.IUserIdentity).GetProperty("TokenType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::Opc.Ua.UserTokenType), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };

            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Opc.Ua.UserTokenType>(options, info2);

            // IssuedTokenType is a System.Xml.XmlQualifiedName. On the fast path it is written by
            // XmlQualifiedNameSerializeHandler rather than by a converter lookup.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Xml.XmlQualifiedName>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Opc.Ua.IUserIdentity),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.IUserIdentity)obj).IssuedTokenType,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "IssuedTokenType",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.IUserIdentity).GetProperty("IssuedTokenType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::System.Xml.XmlQualifiedName), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };

            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Xml.XmlQualifiedName>(options, info3);

            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Opc.Ua.IUserIdentity),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.IUserIdentity)obj).SupportsSignatures,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "SupportsSignatures",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.IUserIdentity).GetProperty("SupportsSignatures", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };

            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info4);

            // GrantedRoleIds is a NodeIdCollection. On the fast path
            // NodeIdCollectionSerializeHandler writes it.
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Opc.Ua.NodeIdCollection>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::Opc.Ua.IUserIdentity),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.IUserIdentity)obj).GrantedRoleIds,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "GrantedRoleIds",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.IUserIdentity).GetProperty("GrantedRoleIds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::Opc.Ua.NodeIdCollection), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };

            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Opc.Ua.NodeIdCollection>(options, info5);

            // Returns all six descriptors, with none left null, once index 5 is assigned.
            return properties;
        }

        /// <summary>
        /// Writes an IUserIdentity straight to the Utf8JsonWriter without going through
        /// per-property metadata. It also serves as a nested writer, called when a parent has
        /// already written the property name.
        /// </summary>
        private void IUserIdentitySerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Opc.Ua.IUserIdentity value)
        {
            // A null identity is written as the JSON literal null and no object is opened. This
            // keeps the output valid when it is nested after a property name.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }
            // Opens the object. Every path after this point must reach WriteEndObject, or the
            // writer is left inside an unclosed object.
            writer.WriteStartObject();

            // DisplayName and PolicyId are written as name and value in one call each, using the
            // PropName_ fields as the keys.
            writer.WriteString(PropName_DisplayName, value.DisplayName);
            writer.WriteString(PropName_PolicyId, value.PolicyId);
            // Only the key is written here; the Serialize call on the next line supplies the
            // value. Splitting it this way lets a type-aware serializer produce the value.
            writer.WritePropertyName(PropName_TokenType);
            // Serializes the enum through the UserTokenType metadata from this context. That way
            // its value follows the same converter as the metadata path instead of being written
            // by hand.
            global::System.Text.Json.JsonSerializer.Serialize<global::Opc.Ua.UserTokenType>(writer, value.TokenType, this.UserTokenType);
            // The key comes before the value because XmlQualifiedNameSerializeHandler is called at
            // a point where only a value is valid.
            writer.WritePropertyName(PropName_IssuedTokenType);
            XmlQualifiedNameSerializeHandler(writer, value.IssuedTokenType);
            // SupportsSignatures is written as a JSON true or false literal.
            writer.WriteBoolean(PropName_SupportsSignatures, value.SupportsSignatures);
            // As with IssuedTokenType, the key is written first and the collection handler emits
            // only the value, which may be an array or null.
            writer.WritePropertyName(PropName_GrantedRoleIds);
            NodeIdCollectionSerializeHandler(writer, value.GrantedRoleIds);

            // Closes the object opened by WriteStartObject. The output is, for example, an object
            // with six keys in the order DisplayName, PolicyId, TokenType, IssuedTokenType,
            // SupportsSignatures, GrantedRoleIds.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.LocalizedText> LocalizedText
        {
            // Lazy cache for LocalizedText metadata, stored in _LocalizedText after the first
            // GetTypeInfo call.
            get => _LocalizedText ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.LocalizedText>)Options.GetTypeInfo(typeof(global::Opc.Ua.LocalizedText));
        }

        /// <summary>
        /// Builds LocalizedText object metadata by the same steps as Create_IUserIdentity, with
        /// LocalizedTextPropInit and LocalizedTextSerializeHandler in place of the identity
        /// members.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.LocalizedText> Create_LocalizedText(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A custom converter found for LocalizedText replaces the object metadata built below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Opc.Ua.LocalizedText>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.LocalizedText> jsonTypeInfo))
            {
                // Both creators are null here as well, so this metadata on its own supplies no way
                // to construct a LocalizedText while reading.
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Opc.Ua.LocalizedText>
                {
                    // options is captured here, and LocalizedTextPropInit builds the property list
                    // only when the library asks for it.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => LocalizedTextPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = null,
                    SerializeHandler = LocalizedTextSerializeHandler
                };

                // Combines the options and object values into the final
                // JsonTypeInfo<LocalizedText>.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Opc.Ua.LocalizedText>(options, objectInfo);
                // Default number handling applies to this type's numeric members unless a property
                // sets its own.
                jsonTypeInfo.NumberHandling = default;
            }

            // Marks this context as the resolver that produced the metadata, on the converter path
            // and on the default path alike.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

    }
}
