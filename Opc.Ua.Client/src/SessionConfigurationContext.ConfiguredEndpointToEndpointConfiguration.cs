/*
 * Writes and describes JSON for configured endpoints, their collection and endpoint configuration
 * through System.Text.Json's metadata APIs. The two serialize handlers write each object straight
 * to a Utf8JsonWriter in a fixed property order. Nested values go to sibling handlers on this
 * context, or to JsonSerializer.Serialize with one of this context's type-info properties. The
 * public type-info properties fetch their metadata once from Options and cache it in a backing
 * field. Each Create_ method builds that metadata, or takes it from a converter registered in the
 * options, and marks this context as its resolver.
 */
#pragma warning disable CS1591

using System;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Opc.Ua;

namespace Opc.Ua.Client
{
    internal partial class SessionConfigurationContext : System.Text.Json.Serialization.JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// The serialization callback method called by the source generator.
        /// </summary>
        private void ConfiguredEndpointSerializeHandler(System.Text.Json.Utf8JsonWriter writer, global::Opc.Ua.Client.ConfiguredEndpoint value)
        {
            // A null endpoint becomes a JSON null instead of an object, and returning here keeps
            // the member reads below from running on a null reference.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // Properties are always written in this order, so output from the same endpoint is
            // stable. A nested object is written inline into the same writer by a handler of this
            // context, so no intermediate buffer is built.
            writer.WriteStartObject();
            writer.WritePropertyName(PropName_Description);
            EndpointDescriptionSerializeHandler(writer, value.Description);
            writer.WritePropertyName(PropName_Configuration);
            EndpointConfigurationSerializeHandler(writer, value.Configuration);
            // Boolean and number members write the name and value in one call, so they need no
            // separate WritePropertyName.
            writer.WriteBoolean(PropName_UpdateBeforeConnect, value.UpdateBeforeConnect);
            writer.WritePropertyName(PropName_BinaryEncodingSupport);
            // BinaryEncodingSupport is serialized through this context's BinaryEncodingSupport
            // metadata, so its JSON form is whatever that metadata or any converter in the options
            // produces.
            System.Text.Json.JsonSerializer.Serialize(writer, value.BinaryEncodingSupport, BinaryEncodingSupport);
            writer.WriteNumber(PropName_SelectedUserTokenPolicyIndex, value.SelectedUserTokenPolicyIndex);
            writer.WritePropertyName(PropName_UserIdentity);
            UserIdentityTokenSerializeHandler(writer, value.UserIdentity);
            writer.WritePropertyName(PropName_ReverseConnect);
            ReverseConnectEndpointSerializeHandler(writer, value.ReverseConnect);
            writer.WritePropertyName(PropName_Extensions);
            XmlElementCollectionSerializeHandler(writer, value.Extensions);
            // Collection is written as a whole object by the collection handler below, so its
            // KnownHosts, Endpoints, DiscoveryUrls and DefaultConfiguration all appear nested
            // inside this endpoint's JSON.
            writer.WritePropertyName(PropName_Collection);
            ConfiguredEndpointCollectionSerializeHandler(writer, value.Collection);
            writer.WritePropertyName(PropName_EndpointUrl);
            // EndpointUrl uses the same Uri metadata as TcpProxyUrl in the collection handler, so
            // both URLs are formatted alike.
            System.Text.Json.JsonSerializer.Serialize(writer, value.EndpointUrl, Uri);
            writer.WritePropertyName(PropName_SelectedUserTokenPolicy);
            UserTokenPolicySerializeHandler(writer, value.SelectedUserTokenPolicy);
            // Closes the object opened above, which keeps the writer's nesting balanced for
            // whatever the caller writes next.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Gets metadata for the specified type.
        /// </summary>
        public JsonTypeInfo<ConfiguredEndpointCollection> ConfiguredEndpointCollection
        {
            // The first get asks Options for the metadata, and Options resolves it through this
            // context's Create_ConfiguredEndpointCollection. Later gets return the cached field.
            // The cast holds because metadata for a type T is a JsonTypeInfo<T>.
            get => _ConfiguredEndpointCollection ??= (JsonTypeInfo<ConfiguredEndpointCollection>)Options.GetTypeInfo(typeof(global::Opc.Ua.Client.ConfiguredEndpointCollection));
        }

        /// <summary>
        /// Builds the metadata that both serialization and deserialization of a
        /// ConfiguredEndpointCollection use.
        /// </summary>
        private JsonTypeInfo<global::Opc.Ua.Client.ConfiguredEndpointCollection> Create_ConfiguredEndpointCollection(JsonSerializerOptions options)
        {
            // When the options carry a converter for this type, that converter's metadata is used
            // and the object description below is skipped. Only the resolver tagging at the end
            // applies in that case.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Opc.Ua.Client.ConfiguredEndpointCollection>(options, out JsonTypeInfo<global::Opc.Ua.Client.ConfiguredEndpointCollection> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Opc.Ua.Client.ConfiguredEndpointCollection> objectInfo = new JsonObjectInfoValues<global::Opc.Ua.Client.ConfiguredEndpointCollection>
                {
                    // Deserialization creates an empty collection with the parameterless
                    // constructor and then assigns properties through their setters. Because no
                    // parameterized creator is given, no JSON value is ever bound to constructor
                    // arguments.
                    ObjectCreator = () => new global::Opc.Ua.Client.ConfiguredEndpointCollection(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ConfiguredEndpointCollectionPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::Opc.Ua.Client.ConfiguredEndpointCollection).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<Type>(), modifiers: null),
                    SerializeHandler = ConfiguredEndpointCollectionSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Opc.Ua.Client.ConfiguredEndpointCollection>(options, objectInfo);
                // Null NumberHandling means the options' setting applies to this type.
                jsonTypeInfo.NumberHandling = null;
            }

            // Set in both branches so the metadata records this context as its source.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// The properties are listed in the same order the collection handler writes them. Each
        /// entry binds the member with strongly typed getter and setter delegates rather than
        /// reflection. The attribute-provider factory looks the property up by name and type only
        /// when its attributes are asked for.
        /// </summary>
        private static JsonPropertyInfo[] ConfiguredEndpointCollectionPropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = [
                JsonMetadataServices.CreatePropertyInfo<global::Opc.Ua.StringCollection>(options, new JsonPropertyInfoValues<global::Opc.Ua.StringCollection>
                {
                    // KnownHosts has both a getter and a setter, so it is written out and can be
                    // replaced from JSON.
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Opc.Ua.Client.ConfiguredEndpointCollection),
                    Converter = null,
                    Getter = static obj => ((global::Opc.Ua.Client.ConfiguredEndpointCollection)obj).KnownHosts,
                    Setter = static (obj, value) => ((global::Opc.Ua.Client.ConfiguredEndpointCollection)obj).KnownHosts = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "KnownHosts",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.ConfiguredEndpointCollection).GetProperty("KnownHosts", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::Opc.Ua.StringCollection), Array.Empty<Type>(), modifiers: null)
                }),
                JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<global::Opc.Ua.Client.ConfiguredEndpoint>>(options, new JsonPropertyInfoValues<global::System.Collections.Generic.List<global::Opc.Ua.Client.ConfiguredEndpoint>>
                {
                    // Endpoints has no setter, so deserialization cannot assign a new list. By
                    // default the library skips properties without setters when reading.
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Opc.Ua.Client.ConfiguredEndpointCollection),
                    Converter = null,
                    Getter = static obj => ((global::Opc.Ua.Client.ConfiguredEndpointCollection)obj).Endpoints,
                    Setter = null,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "Endpoints",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.ConfiguredEndpointCollection).GetProperty("Endpoints", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::System.Collections.Generic.List<global::Opc.Ua.Client.ConfiguredEndpoint>), Array.Empty<Type>(), modifiers: null)
                }),
                JsonMetadataServices.CreatePropertyInfo<global::System.Uri>(options, new JsonPropertyInfoValues<global::System.Uri>
                {
                    // TcpProxyUrl goes through the Uri metadata and can be set from JSON.
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Opc.Ua.Client.ConfiguredEndpointCollection),
                    Converter = null,
                    Getter = static obj => ((global::Opc.Ua.Client.ConfiguredEndpointCollection)obj).TcpProxyUrl,
                    Setter = static (obj, value) => ((global::Opc.Ua.Client.ConfiguredEndpointCollection)obj).TcpProxyUrl = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "TcpProxyUrl",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.ConfiguredEndpointCollection).GetProperty("TcpProxyUrl", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::System.Uri), Array.Empty<Type>(), modifiers: null)
                }),
                JsonMetadataServices.CreatePropertyInfo<int>(options, new JsonPropertyInfoValues<int>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Opc.Ua.Client.ConfiguredEndpointCollection),
                    Converter = null,
                    Getter = static obj => ((global::Opc.Ua.Client.ConfiguredEndpointCollection)obj).Count,
                    Setter = null,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "Count",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.ConfiguredEndpointCollection).GetProperty("Count", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(int), Array.Empty<Type>(), modifiers: null)
                }),
                JsonMetadataServices.CreatePropertyInfo<bool>(options, new JsonPropertyInfoValues<bool>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Opc.Ua.Client.ConfiguredEndpointCollection),
                    Converter = null,
                    Getter = static obj => ((global::Opc.Ua.Client.ConfiguredEndpointCollection)obj).IsReadOnly,
                    Setter = null,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "IsReadOnly",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.ConfiguredEndpointCollection).GetProperty("IsReadOnly", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(bool), Array.Empty<Type>(), modifiers: null)
                }),
                JsonMetadataServices.CreatePropertyInfo<global::Opc.Ua.StringCollection>(options, new JsonPropertyInfoValues<global::Opc.Ua.StringCollection>
                {
                    // DiscoveryUrls is another StringCollection with a setter, described the same
                    // way as KnownHosts.
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Opc.Ua.Client.ConfiguredEndpointCollection),
                    Converter = null,
                    Getter = static obj => ((global::Opc.Ua.Client.ConfiguredEndpointCollection)obj).DiscoveryUrls,
                    Setter = static (obj, value) => ((global::Opc.Ua.Client.ConfiguredEndpointCollection)obj).DiscoveryUrls = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "DiscoveryUrls",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.ConfiguredEndpointCollection).GetProperty("DiscoveryUrls", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::Opc.Ua.StringCollection), Array.Empty<Type>(), modifiers: null)
                }),
                JsonMetadataServices.CreatePropertyInfo<global::Opc.Ua.Client.EndpointConfiguration>(options, new JsonPropertyInfoValues<global::Opc.Ua.Client.EndpointConfiguration>
                {
                    // DefaultConfiguration is getter-only, so it appears in written JSON but is
                    // not assigned when reading.
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Opc.Ua.Client.ConfiguredEndpointCollection),
                    Converter = null,
                    Getter = static obj => ((global::Opc.Ua.Client.ConfiguredEndpointCollection)obj).DefaultConfiguration,
                    Setter = null,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "DefaultConfiguration",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.ConfiguredEndpointCollection).GetProperty("DefaultConfiguration", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::Opc.Ua.Client.EndpointConfiguration), Array.Empty<Type>(), modifiers: null)
                })
            ];
            // Count and IsReadOnly above are also getter-only. They show up in serialized output,
            // for example "Count": 2 for two endpoints, but nothing from JSON sets them.
            return properties;
        }

        /// <summary>
        /// The serialization callback method called by the source generator.
        /// </summary>
        private void ConfiguredEndpointCollectionSerializeHandler(System.Text.Json.Utf8JsonWriter writer, global::Opc.Ua.Client.ConfiguredEndpointCollection value)
        {
            // A null collection is written as JSON null, which also guards the member reads below.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // The order here matches the property metadata above, so fast-path output and
            // metadata-driven output list properties alike.
            writer.WriteStartObject();
            writer.WritePropertyName(PropName_KnownHosts);
            StringCollectionSerializeHandler(writer, value.KnownHosts);
            writer.WritePropertyName(PropName_Endpoints);
            // Endpoints is handed to the list handler, so each endpoint is written in turn inside
            // this object.
            ListConfiguredEndpointSerializeHandler(writer, value.Endpoints);
            writer.WritePropertyName(PropName_TcpProxyUrl);
            System.Text.Json.JsonSerializer.Serialize(writer, value.TcpProxyUrl, Uri);
            // Count and IsReadOnly are written as plain values taken from the instance at the time
            // of writing.
            writer.WriteNumber(PropName_Count, value.Count);
            writer.WriteBoolean(PropName_IsReadOnly, value.IsReadOnly);
            writer.WritePropertyName(PropName_DiscoveryUrls);
            StringCollectionSerializeHandler(writer, value.DiscoveryUrls);
            writer.WritePropertyName(PropName_DefaultConfiguration);
            // DefaultConfiguration is written inline by the EndpointConfiguration handler, the
            // same handler used for each endpoint's Configuration.
            EndpointConfigurationSerializeHandler(writer, value.DefaultConfiguration);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Gets metadata for the specified type.
        /// </summary>
        public JsonTypeInfo<EndpointConfiguration> EndpointConfiguration
        {
            // Cached the same way as ConfiguredEndpointCollection: Options resolves the metadata
            // through Create_EndpointConfiguration on first access, and the field holds it
            // afterwards.
            get => _EndpointConfiguration ??= (JsonTypeInfo<EndpointConfiguration>)Options.GetTypeInfo(typeof(global::Opc.Ua.Client.EndpointConfiguration));
        }

        private JsonTypeInfo<global::Opc.Ua.Client.EndpointConfiguration> Create_EndpointConfiguration(JsonSerializerOptions options)
        {
            // As with the collection, a converter registered in the options takes precedence over
            // the object description built here.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Opc.Ua.Client.EndpointConfiguration>(options, out JsonTypeInfo<global::Opc.Ua.Client.EndpointConfiguration> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Opc.Ua.Client.EndpointConfiguration> objectInfo = new JsonObjectInfoValues<global::Opc.Ua.Client.EndpointConfiguration>
                {
                    // EndpointConfiguration is created empty with its parameterless constructor,
                    // and its properties come from EndpointConfigurationPropInit when first
                    // needed.
                    ObjectCreator = () => new global::Opc.Ua.Client.EndpointConfiguration(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => EndpointConfigurationPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::Opc.Ua.Client.EndpointConfiguration).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<Type>(), modifiers: null),
                    SerializeHandler = EndpointConfigurationSerializeHandler
                };

                // CreateObjectInfo combines the options and the values above into the type's
                // metadata. NumberHandling is then cleared so the options' setting governs.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Opc.Ua.Client.EndpointConfiguration>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            // Tagged with this context whichever branch produced the metadata, matching the
            // collection's Create_ method.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
