/*
 * Describes to System.Text.Json how to read and write SessionOptions and SessionState. Each type
 * has a public cached JsonTypeInfo property and a Create_ method that builds object metadata from
 * a JsonSerializerOptions. SessionOptions also has a property initializer, a constructor-parameter
 * table and a serialize handler. Reading creates instances through a parameterized creator that
 * receives an argument array ordered by Position, because the property setters throw. Writing goes
 * through the serialize handler, which emits members in a fixed order and passes the nested
 * Identity and ConfiguredEndpoint values to their own handlers.
 */
using System.Runtime;
using System.Text.Json.Serialization;

namespace Opc.Ua.Client;

internal partial class SessionConfigurationContext : global::System.Text.Json.Serialization.JsonSerializerContext
{
    /// <summary>
    /// The first read asks Options for the SessionOptions type info and stores it in
    /// _SessionOptions, so later reads return the same instance without another lookup.
    /// </summary>
    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.Client.SessionOptions> SessionOptions
    {
        // Because of ??=, the lookup runs again on any access while the cache is still null. The
        // cast assumes Options returns info typed for SessionOptions; any other type throws
        // InvalidCastException.
        get => _SessionOptions ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.Client.SessionOptions>)Options.GetTypeInfo(typeof(global::Opc.Ua.Client.SessionOptions));
    }

    /// <summary>
    /// Builds the SessionOptions metadata for the given options. On either branch, the result is
    /// tagged with this context before it is returned.
    /// </summary>
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.Client.SessionOptions> Create_SessionOptions(global::System.Text.Json.JsonSerializerOptions options)
    {
        // When this check succeeds, jsonTypeInfo is already filled in by it, and none of the
        // object metadata below is built.
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Opc.Ua.Client.SessionOptions>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.Client.SessionOptions> jsonTypeInfo))
        {
            global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Opc.Ua.Client.SessionOptions> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Opc.Ua.Client.SessionOptions>
            {
                // With no parameterless creator, reading must use the parameterized creator. It
                // takes the four values as args[0] to args[3], in the Position order declared in
                // SessionOptionsCtorParamInit, and assigns them through an object initializer.
                // args[3] is unboxed to bool, so that slot must hold a bool and never null.
                // Property metadata is built lazily from the same options passed in here. The
                // constructor attribute lookup targets the parameterless instance constructor,
                // public or non-public.
                ObjectCreator = null,
                ObjectWithParameterizedConstructorCreator = static args => new global::Opc.Ua.Client.SessionOptions() { SessionName = (string?)args[0], Identity = (global::Opc.Ua.IUserIdentity?)args[1], ConfiguredEndpoint = (global::Opc.Ua.ConfiguredEndpoint?)args[2], CheckDomain = (bool)args[3] },
                PropertyMetadataInitializer = _ => SessionOptionsPropInit(options),
                ConstructorParameterMetadataInitializer = SessionOptionsCtorParamInit,
                ConstructorAttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.SessionOptions).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                SerializeHandler = SessionOptionsSerializeHandler
            };

            // CreateObjectInfo combines the creator, property, parameter and serialize-handler
            // delegates into one JsonTypeInfo bound to these options.
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
            // Null sets no number handling for this type, so any setting on the options applies
            // instead.
            jsonTypeInfo.NumberHandling = null;
        }

        // Set on both paths, including type info that came from the runtime converter check.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    /// <summary>
    /// Returns one JsonPropertyInfo per member, in the same order the serialize handler writes
    /// them: SessionName, Identity, ConfiguredEndpoint, CheckDomain.
    /// </summary>
    private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] SessionOptionsPropInit(global::System.Text.Json.JsonSerializerOptions options)
    {
        global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties =
        [
            global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(
                options,
                new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
                {
                    // Each getter casts the boxed object to SessionOptions, so it works only on
                    // that type. The setter always throws because the properties are init-only,
                    // which is why values reach the object through the creator arguments instead.
                    // PropertyName is used unchanged because JsonPropertyName is null.
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Opc.Ua.Client.SessionOptions),
                    Converter = null,
                    Getter = static obj => ((global::Opc.Ua.Client.SessionOptions)obj).SessionName,
                    Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "SessionName",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.SessionOptions).GetProperty("SessionName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
                }),
            global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(
                options,
                new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Opc.Ua.IUserIdentity>
                {
                    // Identity is typed as the IUserIdentity interface, and its metadata uses that
                    // declared type. No converter is fixed here, so the converter is chosen from
                    // the options.
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Opc.Ua.Client.SessionOptions),
                    Converter = null,
                    Getter = static obj => ((global::Opc.Ua.Client.SessionOptions)obj).Identity,
                    Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "Identity",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.SessionOptions).GetProperty("Identity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Opc.Ua.IUserIdentity), global::System.Array.Empty<global::System.Type>(), modifiers: null),
                }),
            global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(
                options,
                new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Opc.Ua.ConfiguredEndpoint>
                {
                    // The attribute factory finds the property by name "ConfiguredEndpoint" with
                    // exact type ConfiguredEndpoint and no index parameters.
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Opc.Ua.Client.SessionOptions),
                    Converter = null,
                    Getter = static obj => ((global::Opc.Ua.Client.SessionOptions)obj).ConfiguredEndpoint,
                    Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "ConfiguredEndpoint",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.SessionOptions).GetProperty("ConfiguredEndpoint", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Opc.Ua.ConfiguredEndpoint), global::System.Array.Empty<global::System.Type>(), modifiers: null),
                }),
            global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(
                options,
                new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
                {
                    // The only value-type member. Its bool metadata matches the non-nullable
                    // constructor parameter at position 3.
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Opc.Ua.Client.SessionOptions),
                    Converter = null,
                    Getter = static obj => ((global::Opc.Ua.Client.SessionOptions)obj).CheckDomain,
                    Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "CheckDomain",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.SessionOptions).GetProperty("CheckDomain", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Array.Empty<global::System.Type>(), modifiers: null),
                })
        ];
        return properties;
    }
    /// <summary>
    /// Writes a SessionOptions directly with the writer, in a fixed member order.
    /// </summary>
    private void SessionOptionsSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Opc.Ua.Client.SessionOptions? value)
    {
        // A null instance becomes a JSON null literal, not an empty object.
        if (value is null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();
        // Property names come from the PropName_ fields rather than inline strings. SessionName is
        // written as name and string value in one call.
        writer.WriteString(PropName_SessionName, value.SessionName);
        // A nested value needs its name written first, then its own handler writes the value.
        // These two calls must stay in this order, and the same holds for ConfiguredEndpoint
        // below.
        writer.WritePropertyName(PropName_Identity);
        IUserIdentitySerializeHandler(writer, value.Identity);
        writer.WritePropertyName(PropName_ConfiguredEndpoint);
        ConfiguredEndpointSerializeHandler(writer, value.ConfiguredEndpoint);
        // CheckDomain is written whether it is true or false.
        writer.WriteBoolean(PropName_CheckDomain, value.CheckDomain);
        // Closes the object opened above. Since the null case returns before WriteStartObject,
        // start and end always pair up.
        writer.WriteEndObject();
    }

    /// <summary>
    /// Describes the four creator arguments. Each Position must equal the index the creator reads
    /// from args, so changing one without the other assigns values to the wrong members.
    /// IsMemberInitializer marks each argument as set through an initializer. Only CheckDomain is
    /// non-nullable.
    /// </summary>
    private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] SessionOptionsCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
    {
        new()
        {
            // Position 0 here lines up with args[0], which the creator assigns to SessionName.
            Name = "SessionName",
            ParameterType = typeof(string),
            Position = 0,
            IsNullable = true,
            IsMemberInitializer = true,
        },
        new()
        {
            Name = "Identity",
            ParameterType = typeof(global::Opc.Ua.IUserIdentity),
            Position = 1,
            IsNullable = true,
            IsMemberInitializer = true,
        },
        new()
        {
            Name = "ConfiguredEndpoint",
            ParameterType = typeof(global::Opc.Ua.ConfiguredEndpoint),
            Position = 2,
            IsNullable = true,
            IsMemberInitializer = true,
        },
        new()
        {
            Name = "CheckDomain",
            ParameterType = typeof(bool),
            Position = 3,
            IsNullable = false,
            IsMemberInitializer = true,
        }
    };

    /// <summary>
    /// Same caching pattern as the SessionOptions property, stored in _SessionState.
    /// </summary>
    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.Client.SessionState> SessionState
    {
        get => _SessionState ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.Client.SessionState>)Options.GetTypeInfo(typeof(global::Opc.Ua.Client.SessionState));
    }

    /// <summary>
    /// Follows the same steps as Create_SessionOptions, applied to SessionState and its eleven
    /// creator arguments.
    /// </summary>
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.Client.SessionState> Create_SessionState(global::System.Text.Json.JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Opc.Ua.Client.SessionState>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.Client.SessionState> jsonTypeInfo))
        {
            global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Opc.Ua.Client.SessionState> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Opc.Ua.Client.SessionState>
            {
                // The creator reads eleven arguments. args[0] to args[6] are Timestamp, SessionId,
                // AuthenticationToken, ServerNonce, UserIdentityTokenPolicy, ServerEccEphemeralKey
                // and Subscriptions. args[7] to args[10] are the same four members SessionOptions
                // has. Timestamp and CheckDomain are unboxed to value types, so those slots must
                // not be null. The indices must match the Position values in
                // SessionStateCtorParamInit.
                ObjectCreator = null,
                ObjectWithParameterizedConstructorCreator = static args => new global::Opc.Ua.Client.SessionState() { Timestamp = (global::System.DateTime)args[0], SessionId = (global::Opc.Ua.NodeId?)args[1], AuthenticationToken = (global::Opc.Ua.NodeId?)args[2], ServerNonce = (global::Opc.Ua.Nonce?)args[3], UserIdentityTokenPolicy = (string?)args[4], ServerEccEphemeralKey = (global::Opc.Ua.Nonce?)args[5], Subscriptions = (global::Opc.Ua.Client.SubscriptionStateCollection?)args[6], SessionName = (string?)args[7], Identity = (global::Opc.Ua.IUserIdentity?)args[8], ConfiguredEndpoint = (global::Opc.Ua.ConfiguredEndpoint?)args[9], CheckDomain = (bool)args[10] },
                PropertyMetadataInitializer = _ => SessionStatePropInit(options),
                ConstructorParameterMetadataInitializer = SessionStateCtorParamInit,
                ConstructorAttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.SessionState).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                SerializeHandler = SessionStateSerializeHandler
            };

            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
            // Null here also leaves number handling to the options.
            jsonTypeInfo.NumberHandling = null;
        }

        // Tags the info with this context on both the runtime-converter path and the built path.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
}
