/*
 * Builds and caches System.Text.Json contract metadata for several OPC UA types: NodeId,
 * NodeIdCollection, Nonce, QualifiedName, ReverseConnectEndpoint, StringCollection and
 * TimestampsToReturn, plus a cached accessor for TranslationInfo. Each public property resolves
 * its type through Options.GetTypeInfo on first access and stores the result in a backing field.
 * Each Create_ method first lets a converter registered on the options take over. Otherwise it
 * builds object, list or value metadata from a property initializer and a direct-write handler,
 * and always tags the result with this context as its originating resolver. The handlers write
 * straight to a Utf8JsonWriter, and the collection handler reuses the NodeId metadata for each
 * element.
 */
namespace Opc.Ua.Client
{
    internal partial class SessionConfigurationContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Returns the four NodeId members the serializer sees: NamespaceIndex, IdType, Identifier
        /// and IsNullNodeId, stored in that order. Every entry has a getter but a null setter, so
        /// this contract can write a NodeId but cannot assign any of these members when reading.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] NodeIdPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The array size must match the number of infoN blocks below; each block fills exactly
            // one slot, index 0 through 3.
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[4];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<ushort>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.NodeId),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.NodeId)obj).NamespaceIndex,
                Setter = null,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "NamespaceIndex",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.NodeId).GetProperty("NamespaceIndex", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(ushort), global::System.Array.Empty<global::System.Type>(), null),
            };

            // CreatePropertyInfo binds these values to the given options, so the property metadata
            // is tied to the same options instance as the parent type.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<ushort>(options, info0);

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Opc.Ua.IdType>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.NodeId),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.NodeId)obj).IdType,
                Setter = null,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "IdType",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.NodeId).GetProperty("IdType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Opc.Ua.IdType), global::System.Array.Empty<global::System.Type>(), null),
            };

            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Opc.Ua.IdType>(options, info1);

            // Identifier is declared as object, so the serializer picks the converter from the
            // runtime type of the value at write time. For example, a numeric identifier comes out
            // as a number and a string identifier as a string.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<object?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.NodeId),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.NodeId)obj).Identifier,
                Setter = null,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Identifier",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.NodeId).GetProperty("Identifier", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(object), global::System.Array.Empty<global::System.Type>(), null),
            };

            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<object?>(options, info2);

            // IsNullNodeId is exposed like any other member, so it appears in written JSON next to
            // the identifier data even though it has no setter to read back into.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.NodeId),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.NodeId)obj).IsNullNodeId,
                Setter = null,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "IsNullNodeId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.NodeId).GetProperty("IsNullNodeId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };

            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info3);

            return properties;
        }
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.NodeIdCollection> NodeIdCollection
        {
            // The first access goes through Options.GetTypeInfo, which can run
            // Create_NodeIdCollection; the cast is needed because GetTypeInfo returns the untyped
            // base. Later accesses return the value stored in _NodeIdCollection without consulting
            // the options again.
            get => _NodeIdCollection ?? (_NodeIdCollection = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.NodeIdCollection>)Options.GetTypeInfo(typeof(global::Opc.Ua.NodeIdCollection)));
        }

        /// <summary>
        /// Builds list metadata for NodeIdCollection unless the options already provide a converter
        /// for it. The returned metadata is what GetTypeInfo hands back to the NodeIdCollection
        /// property.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.NodeIdCollection> Create_NodeIdCollection(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When a converter for this type is registered on the options at runtime, this call
            // returns metadata built around it, and the list info below is not created at all.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Opc.Ua.NodeIdCollection>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.NodeIdCollection> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::Opc.Ua.NodeIdCollection>
                {
                    // The creator lets the serializer build an empty NodeIdCollection when
                    // reading; elements are then added through the list metadata, typed as NodeId.
                    ObjectCreator = static () => new global::Opc.Ua.NodeIdCollection(),
                    SerializeHandler = NodeIdCollectionSerializeHandler
                };

                // The second type argument, NodeId, is the element type; element reading uses the
                // NodeId contract, whose members have no setters.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::Opc.Ua.NodeIdCollection, global::Opc.Ua.NodeId>(options, objectInfo);
                // A null NumberHandling sets no per-type override, so the number handling
                // configured on the options applies.
                jsonTypeInfo.NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?);
            }

            // Runs on both branches, so even metadata built around a runtime converter records
            // this context as the resolver that produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Writes a NodeIdCollection directly as a JSON array, without walking property metadata. A
        /// null collection becomes the JSON literal null rather than an empty array.
        /// </summary>
        private void NodeIdCollectionSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Opc.Ua.NodeIdCollection? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartArray();
            // The cast to List<NodeId> gives the loop the list's Count and indexer; Count is read
            // on every pass, so the loop bound follows the list as it is at each step.
            for (int i = 0; i < ((global::System.Collections.Generic.List<global::Opc.Ua.NodeId>)value).Count; i++)
            {
                // Each element is written through this context's NodeId metadata, so a NodeId
                // inside the array has the same shape as one written on its own. A collection of
                // two NodeIds becomes an array of two objects, each holding the four NodeId
                // members.
                global::System.Text.Json.JsonSerializer.Serialize(writer, ((global::System.Collections.Generic.List<global::Opc.Ua.NodeId>)value)[i], NodeId);
            }

            // An empty collection still produces a start and an end, so it is written as [] and
            // not as null.
            writer.WriteEndArray();
        }
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.Nonce> Nonce
        {
            // Same lazy pattern as the other accessors: the value resolved through Options is
            // cached in _Nonce on the first call.
            get => _Nonce ?? (_Nonce = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.Nonce>)Options.GetTypeInfo(typeof(global::Opc.Ua.Nonce)));
        }

        /// <summary>
        /// Builds object metadata for Nonce unless a runtime converter on the options takes over,
        /// and marks the result with this context.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.Nonce> Create_Nonce(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Opc.Ua.Nonce>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.Nonce> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Opc.Ua.Nonce>
                {
                    // Both creators are null, so this contract has no way to construct a Nonce
                    // when reading; it describes Nonce for writing.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => NoncePropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = null,
                    SerializeHandler = NonceSerializeHandler
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Opc.Ua.Nonce>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Exposes a single member, Data, as a read-only byte array; with no setter it cannot be
        /// assigned from JSON through this contract.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] NoncePropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[1];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<byte[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Nonce),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Nonce)obj).Data,
                Setter = null,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Data",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Nonce).GetProperty("Data", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(byte[]), global::System.Array.Empty<global::System.Type>(), null),
            };

            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<byte[]>(options, info0);

            return properties;
        }

        /// <summary>
        /// Writes a Nonce as an object with one member holding Data; a null Nonce becomes the JSON
        /// literal null.
        /// </summary>
        private void NonceSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Opc.Ua.Nonce? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // The bytes are written as a Base64 string; for example, bytes 1, 2, 3 are written as
            // "AQID". A null Data converts to an empty span, so an empty Base64 string is written
            // rather than null.
            writer.WriteBase64String(PropName_Data, value.Data);
            writer.WriteEndObject();
        }
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.QualifiedName> QualifiedName
        {
            // The QualifiedName metadata is resolved once through Options and kept in
            // _QualifiedName.
            get => _QualifiedName ?? (_QualifiedName = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.QualifiedName>)Options.GetTypeInfo(typeof(global::Opc.Ua.QualifiedName)));
        }

        /// <summary>
        /// Same build path as Nonce: object metadata with lazy property initialization and a
        /// direct-write handler, unless a runtime converter on the options takes precedence.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.QualifiedName> Create_QualifiedName(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Opc.Ua.QualifiedName>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.QualifiedName> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Opc.Ua.QualifiedName>
                {
                    // No creator is supplied, so QualifiedName cannot be constructed by the
                    // serializer when reading through this contract.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => QualifiedNamePropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = null,
                    SerializeHandler = QualifiedNameSerializeHandler
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Opc.Ua.QualifiedName>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Describes two read-only members in this order: NamespaceIndex, then Name.
        /// QualifiedNameSerializeHandler writes them in the same order.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] QualifiedNamePropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[2];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<ushort>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.QualifiedName),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.QualifiedName)obj).NamespaceIndex,
                Setter = null,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "NamespaceIndex",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.QualifiedName).GetProperty("NamespaceIndex", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(ushort), global::System.Array.Empty<global::System.Type>(), null),
            };

            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<ushort>(options, info0);

            // Name is typed string? here, so a null name is an allowed value and is written as
            // JSON null by the default string handling.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.QualifiedName),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.QualifiedName)obj).Name,
                Setter = null,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.QualifiedName).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };

            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info1);

            return properties;
        }

        /// <summary>
        /// Writes a QualifiedName as an object with the namespace index as a number and then the
        /// name as a string. For example, index 2 with name "Temp" yields an object holding 2 and
        /// "Temp", in that order.
        /// </summary>
        private void QualifiedNameSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Opc.Ua.QualifiedName? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteNumber(PropName_NamespaceIndex, value.NamespaceIndex);
            // When Name is null, this overload of WriteString writes a JSON null for the member
            // rather than skipping it.
            writer.WriteString(PropName_Name, value.Name);
            writer.WriteEndObject();
        }
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.ReverseConnectEndpoint> ReverseConnectEndpoint
        {
            // The first access resolves ReverseConnectEndpoint metadata via Options and caches it
            // in _ReverseConnectEndpoint.
            get => _ReverseConnectEndpoint ?? (_ReverseConnectEndpoint = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.ReverseConnectEndpoint>)Options.GetTypeInfo(typeof(global::Opc.Ua.ReverseConnectEndpoint)));
        }

        /// <summary>
        /// Unlike Nonce and QualifiedName, this contract can read as well as write: it has a
        /// parameterless creator and every member has a setter.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.ReverseConnectEndpoint> Create_ReverseConnectEndpoint(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Opc.Ua.ReverseConnectEndpoint>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.ReverseConnectEndpoint> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Opc.Ua.ReverseConnectEndpoint>
                {
                    // Reading starts from a fresh instance made by the parameterless constructor,
                    // and then each JSON member found is assigned through its setter. Members
                    // absent from the JSON keep whatever the constructor set.
                    ObjectCreator = static () => new global::Opc.Ua.ReverseConnectEndpoint(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ReverseConnectEndpointPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Opc.Ua.ReverseConnectEndpoint).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = ReverseConnectEndpointSerializeHandler
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Opc.Ua.ReverseConnectEndpoint>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Returns Enabled, ServerUri and Thumbprint in that order, each with a getter and a
        /// setter, so all three round-trip through JSON.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ReverseConnectEndpointPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[3];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.ReverseConnectEndpoint),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.ReverseConnectEndpoint)obj).Enabled,
                Setter = static (obj, value) => ((global::Opc.Ua.ReverseConnectEndpoint)obj).Enabled = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Enabled",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.ReverseConnectEndpoint).GetProperty("Enabled", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };

            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info0);

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.ReverseConnectEndpoint),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.ReverseConnectEndpoint)obj).ServerUri,
                Setter = static (obj, value) => ((global::Opc.Ua.ReverseConnectEndpoint)obj).ServerUri = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "ServerUri",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.ReverseConnectEndpoint).GetProperty("ServerUri", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };

            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);

            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.ReverseConnectEndpoint),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.ReverseConnectEndpoint)obj).Thumbprint,
                Setter = static (obj, value) => ((global::Opc.Ua.ReverseConnectEndpoint)obj).Thumbprint = value,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Thumbprint",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.ReverseConnectEndpoint).GetProperty("Thumbprint", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };

            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info2);

            return properties;
        }

        /// <summary>
        /// Writes the three members in the same order as ReverseConnectEndpointPropInit: a boolean,
        /// then two strings. A null endpoint becomes the JSON literal null.
        /// </summary>
        private void ReverseConnectEndpointSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Opc.Ua.ReverseConnectEndpoint? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteBoolean(PropName_Enabled, value.Enabled);
            writer.WriteString(PropName_ServerUri, value.ServerUri);
            // A null Thumbprint, or a null ServerUri on the line above, is written as a JSON null
            // member, not omitted.
            writer.WriteString(PropName_Thumbprint, value.Thumbprint);
            writer.WriteEndObject();
        }
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.StringCollection> StringCollection
        {
            // StringCollection metadata is resolved through Options on first use and stored in
            // _StringCollection.
            get => _StringCollection ?? (_StringCollection = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.StringCollection>)Options.GetTypeInfo(typeof(global::Opc.Ua.StringCollection)));
        }

        /// <summary>
        /// Builds list metadata whose elements are plain strings, so no per-element contract is
        /// needed, unlike NodeIdCollection.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.StringCollection> Create_StringCollection(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Opc.Ua.StringCollection>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.StringCollection> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::Opc.Ua.StringCollection>
                {
                    ObjectCreator = static () => new global::Opc.Ua.StringCollection(),
                    SerializeHandler = StringCollectionSerializeHandler
                };

                // StringCollection is described as a list of string; when reading, the serializer
                // creates an empty collection with the creator above and adds each string it
                // reads.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::Opc.Ua.StringCollection, string>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Writes a StringCollection as a JSON array of strings; a null collection becomes the JSON
        /// literal null.
        /// </summary>
        private void StringCollectionSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Opc.Ua.StringCollection? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartArray();
            // The cast to List<string> gives access to Count and the indexer; an empty collection
            // skips the loop and is written as [].
            for (int i = 0; i < ((global::System.Collections.Generic.List<string>)value).Count; i++)
            {
                // A null element is written as the JSON literal null; for example, a collection
                // holding "a" and null is written as ["a",null].
                writer.WriteStringValue(((global::System.Collections.Generic.List<string>)value)[i]);
            }

            writer.WriteEndArray();
        }
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.TimestampsToReturn> TimestampsToReturn
        {
            // TimestampsToReturn metadata is resolved through Options once and cached in
            // _TimestampsToReturn.
            get => _TimestampsToReturn ?? (_TimestampsToReturn = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.TimestampsToReturn>)Options.GetTypeInfo(typeof(global::Opc.Ua.TimestampsToReturn)));
        }

        /// <summary>
        /// Enums are described as a single value rather than as an object, so no property
        /// initializer or serialize handler is involved.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.TimestampsToReturn> Create_TimestampsToReturn(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Opc.Ua.TimestampsToReturn>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.TimestampsToReturn> jsonTypeInfo))
            {
                // Uses the library's enum converter for the options. Unless a runtime converter
                // for the enum is registered, which the check above would pick up first, that
                // converter writes the enum's underlying number.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::Opc.Ua.TimestampsToReturn>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetEnumConverter<global::Opc.Ua.TimestampsToReturn>(options));
            }

            // Tagged with this context on both branches, as in the other Create_ methods.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.TranslationInfo> TranslationInfo
        {
            // Only the cached accessor appears here; the first access resolves TranslationInfo
            // through Options.GetTypeInfo and keeps the result in _TranslationInfo.
            get => _TranslationInfo ?? (_TranslationInfo = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.TranslationInfo>)Options.GetTypeInfo(typeof(global::Opc.Ua.TranslationInfo)));
        }
    }
}
