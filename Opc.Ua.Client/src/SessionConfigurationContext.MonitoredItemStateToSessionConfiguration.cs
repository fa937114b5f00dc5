/*
 * Describes to System.Text.Json how to write and read three session types: a list of monitored
 * item states, a session configuration, and the constructor slots of a monitored item state. Each
 * public type-info property fetches its metadata once through Options and caches it. The Create_
 * methods build that metadata from delegates and arrays defined here. The object metadata ties
 * three tables together by one index: the args slot in the creator lambda, the constructor
 * parameter Position, and the property array index. The serialize handlers write JSON straight to
 * a Utf8JsonWriter and hand nested values to sibling handlers or type infos.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace Opc.Ua.Client;

internal partial class SessionConfigurationContext : JsonSerializerContext, IJsonTypeInfoResolver
{
    /// <summary>
    /// Constructor-parameter table for MonitoredItemState, with 17 entries at positions 0 to 16.
    /// The serializer reads one JSON value into one slot of an args array, and each Position is
    /// that slot's index. A creator delegate that reads args[n] therefore depends on the entry with
    /// Position n. IsMemberInitializer = true on every entry means the value goes to an init
    /// member, not a real constructor parameter. IsNullable false on the value-type and non-null
    /// reference entries marks a null for them as invalid.
    /// </summary>
    private static JsonParameterInfoValues[] MonitoredItemStateCtorParamInit() => new JsonParameterInfoValues[]
    {
        new()
        {
            // Each Name is matched against the JSON property names to decide which slot a value
            // fills. For example, a "ServerId" value lands in slot 0.
            Name = "ServerId",
            ParameterType = typeof(uint),
            Position = 0,
            IsNullable = false,
            IsMemberInitializer = true,
        },
        new()
        {
            Name = "ClientId",
            ParameterType = typeof(uint),
            Position = 1,
            IsNullable = false,
            IsMemberInitializer = true,
        },
        new()
        {
            Name = "TriggeringItemId",
            ParameterType = typeof(uint),
            Position = 2,
            IsNullable = false,
            IsMemberInitializer = true,
        },
        new()
        {
            Name = "TriggeredItems",
            ParameterType = typeof(UInt32Collection),
            Position = 3,
            IsNullable = true,
            IsMemberInitializer = true,
        },
        new()
        {
            Name = "CacheQueueSize",
            ParameterType = typeof(uint),
            Position = 4,
            IsNullable = false,
            IsMemberInitializer = true,
        },
        new()
        {
            Name = "DisplayName",
            ParameterType = typeof(string),
            Position = 5,
            IsNullable = false,
            IsMemberInitializer = true,
        },
        new()
        {
            Name = "StartNodeId",
            ParameterType = typeof(NodeId),
            Position = 6,
            IsNullable = false,
            IsMemberInitializer = true,
        },
        new()
        {
            Name = "RelativePath",
            ParameterType = typeof(string),
            Position = 7,
            IsNullable = true,
            IsMemberInitializer = true,
        },
        new()
        {
            Name = "NodeClass",
            ParameterType = typeof(NodeClass),
            Position = 8,
            IsNullable = false,
            IsMemberInitializer = true,
        },
        new()
        {
            Name = "AttributeId",
            ParameterType = typeof(uint),
            Position = 9,
            IsNullable = false,
            IsMemberInitializer = true,
        },
        new()
        {
            Name = "IndexRange",
            ParameterType = typeof(string),
            Position = 10,
            IsNullable = true,
            IsMemberInitializer = true,
        },
        new()
        {
            Name = "Encoding",
            ParameterType = typeof(QualifiedName),
            Position = 11,
            IsNullable = false,
            IsMemberInitializer = true,
        },
        new()
        {
            Name = "MonitoringMode",
            ParameterType = typeof(MonitoringMode),
            Position = 12,
            IsNullable = false,
            IsMemberInitializer = true,
        },
        new()
        {
            Name = "SamplingInterval",
            ParameterType = typeof(int),
            Position = 13,
            IsNullable = false,
            IsMemberInitializer = true,
        },
        new()
        {
            Name = "Filter",
            ParameterType = typeof(MonitoringFilter),
            Position = 14,
            IsNullable = true,
            IsMemberInitializer = true,
        },
        new()
        {
            Name = "QueueSize",
            ParameterType = typeof(uint),
            Position = 15,
            IsNullable = false,
            IsMemberInitializer = true,
        },
        new()
        {
            Name = "DiscardOldest",
            ParameterType = typeof(bool),
            Position = 16,
            IsNullable = false,
            IsMemberInitializer = true,
        },
    };

    /// <summary>
    /// Type info used to serialize or deserialize a MonitoredItemStateCollection with this
    /// context's options.
    /// </summary>
    public JsonTypeInfo<MonitoredItemStateCollection> MonitoredItemStateCollection
    {
        // The field keyword gives a compiler-backed cache, so Options.GetTypeInfo runs only while
        // the cache is null. Two threads reading it at the same moment can both resolve it, and
        // the later assignment is the one kept. The cast throws if the options give back info for
        // another type.
        get => field ?? (field = (JsonTypeInfo<MonitoredItemStateCollection>)Options.GetTypeInfo(typeof(MonitoredItemStateCollection)));
    }

    /// <summary>
    /// Builds the list metadata that Options.GetTypeInfo asks for when it needs
    /// MonitoredItemStateCollection.
    /// </summary>
    private JsonTypeInfo<MonitoredItemStateCollection> Create_MonitoredItemStateCollection(JsonSerializerOptions options)
    {
        // If this call returns true, its jsonTypeInfo is used as it is and no list metadata is
        // built here. Only the resolver mark below is applied in that case.
        if (!TryGetTypeInfoForRuntimeCustomConverter<MonitoredItemStateCollection>(options, out JsonTypeInfo<MonitoredItemStateCollection> jsonTypeInfo))
        {
            // ObjectCreator makes an empty collection for reading, and the serializer then adds
            // each element it reads. SerializeHandler gives a direct writing path that skips
            // per-element metadata lookups.
            JsonCollectionInfoValues<MonitoredItemStateCollection> objectInfo = new JsonCollectionInfoValues<MonitoredItemStateCollection>
            {
                ObjectCreator = () => new MonitoredItemStateCollection(),
                SerializeHandler = MonitoredItemStateCollectionSerializeHandler
            };
            // Declares the type as a list whose elements are MonitoredItemState, so reading a JSON
            // array fills it item by item.
            jsonTypeInfo = JsonMetadataServices.CreateListInfo<MonitoredItemStateCollection, MonitoredItemState>(options, objectInfo);
            // Null means no number-handling override for this type, so the options' setting
            // applies.
            jsonTypeInfo.NumberHandling = null;
        }

        // Records this context as the source of the metadata, on both the built path and the
        // returned path.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// Writes a collection as a JSON array and writes each element through
    /// MonitoredItemStateSerializeHandler.
    /// </summary>
    private void MonitoredItemStateCollectionSerializeHandler(System.Text.Json.Utf8JsonWriter writer, MonitoredItemStateCollection value)
    {
        // A null collection becomes the JSON literal null instead of an empty array.
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartArray();

        // Walks by index up to Count, so the items are written in list order. For example, three
        // items give an array of three objects, and zero items give [].
        for (int i = 0; i < value.Count; i++)
        {
            MonitoredItemStateSerializeHandler(writer, value[i]);
        }

        writer.WriteEndArray();
    }

    /// <summary>
    /// Cached type info for SessionConfiguration. It is resolved on first read, in the same way as
    /// the collection property above.
    /// </summary>
    public JsonTypeInfo<SessionConfiguration> SessionConfiguration
    {
        get => field ?? (field = (JsonTypeInfo<SessionConfiguration>)Options.GetTypeInfo(typeof(SessionConfiguration)));
    }

    /// <summary>
    /// Builds the object metadata for SessionConfiguration, unless the call below supplies type
    /// info of its own.
    /// </summary>
    private JsonTypeInfo<SessionConfiguration> Create_SessionConfiguration(JsonSerializerOptions options)
    {
        // On a true result the supplied info is kept, and only OriginatingResolver is set below.
        if (!TryGetTypeInfoForRuntimeCustomConverter<SessionConfiguration>(options, out JsonTypeInfo<SessionConfiguration> jsonTypeInfo))
        {
            // ObjectCreator is null, so reading never makes an empty instance and sets members on
            // it one by one. The serializer first collects all values into args and then runs the
            // creator lambda once. Each args[i] is unboxed or cast to the type of the member it
            // sets. Its index must equal the Position in SessionConfigurationCtorParamInit and the
            // slot in SessionConfigurationPropInit, or values land on the wrong members.
            // PropertyMetadataInitializer ignores its own argument and uses the options captured
            // from this method. The attribute provider looks up the parameterless instance
            // constructor, public or not.
            JsonObjectInfoValues<SessionConfiguration> objectInfo = new JsonObjectInfoValues<SessionConfiguration>
            {
                ObjectCreator = null,
                ObjectWithParameterizedConstructorCreator = static args => new SessionConfiguration
                {
                    Timestamp = (DateTime)args[0],
                    SessionId = (NodeId)args[1],
                    AuthenticationToken = (NodeId)args[2],
                    ServerNonce = (Nonce)args[3],
                    UserIdentityTokenPolicy = (string)args[4],
                    ServerEccEphemeralKey = (Nonce)args[5],
                    Subscriptions = (SubscriptionStateCollection)args[6],
                    SessionName = (string)args[7],
                    Identity = (IUserIdentity)args[8],
                    ConfiguredEndpoint = (ConfiguredEndpoint)args[9],
                    CheckDomain = (bool)args[10],
                },
                PropertyMetadataInitializer = _ => SessionConfigurationPropInit(options),
                ConstructorParameterMetadataInitializer = SessionConfigurationCtorParamInit,
                ConstructorAttributeProviderFactory = static () => typeof(SessionConfiguration).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, [], null),
                SerializeHandler = SessionConfigurationSerializeHandler
            };

            // Turns the descriptor into object type info that carries the property and parameter
            // tables.
            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<SessionConfiguration>(options, objectInfo);
            jsonTypeInfo.NumberHandling = null;
        }

        // Marks this context as the resolver that produced the info, whichever branch supplied it.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// Property table for SessionConfiguration. Its 11 slots carry the same order and names as the
    /// constructor parameters, Timestamp at 0 through CheckDomain at 10.
    /// </summary>
    private static JsonPropertyInfo[] SessionConfigurationPropInit(JsonSerializerOptions options)
    {
        // The size must match the 11 assignments below. Slots left unfilled would stay null.
        JsonPropertyInfo[] properties = new JsonPropertyInfo[11];

        // Entries 0 to 6 declare SessionState and read through a cast to SessionState. Entries 7
        // to 10 do the same with SessionOptions. Each getter works only if the
        // SessionConfiguration instance casts to that type. Every setter throws
        // InvalidOperationException, because reading sets these init-only members through the
        // creator lambda and never through a setter.
        JsonPropertyInfoValues<DateTime> info0 = new JsonPropertyInfoValues<DateTime>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(SessionState),
            Converter = null,
            Getter = static obj => ((SessionState)obj).Timestamp,
            Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Timestamp",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(SessionState).GetProperty("Timestamp", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(DateTime), [], null)
        };
        // Timestamp is a DateTime value type, so it needs no nullability flags.
        properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

        JsonPropertyInfoValues<NodeId> info1 = new JsonPropertyInfoValues<NodeId>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(SessionState),
            Converter = null,
            Getter = static obj => ((SessionState)obj).SessionId,
            Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "SessionId",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(SessionState).GetProperty("SessionId", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(NodeId), [], null)
        };
        // SessionId is a NodeId read through SessionState.SessionId.
        properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
        // Only SessionId and AuthenticationToken are marked non-nullable for both get and set.
        // When the options enforce nullable annotations, a null value on either side is rejected
        // for these two only. The other reference properties keep the default and accept null.
        properties[1].IsGetNullable = false;
        properties[1].IsSetNullable = false;

        JsonPropertyInfoValues<NodeId> info2 = new JsonPropertyInfoValues<NodeId>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(SessionState),
            Converter = null,
            Getter = static obj => ((SessionState)obj).AuthenticationToken,
            Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "AuthenticationToken",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(SessionState).GetProperty("AuthenticationToken", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(NodeId), [], null)
        };
        properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);
        properties[2].IsGetNullable = false;
        properties[2].IsSetNullable = false;

        JsonPropertyInfoValues<Nonce> info3 = new JsonPropertyInfoValues<Nonce>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(SessionState),
            Converter = null,
            Getter = static obj => ((SessionState)obj).ServerNonce,
            Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "ServerNonce",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(SessionState).GetProperty("ServerNonce", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(Nonce), [], null)
        };
        properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);

        JsonPropertyInfoValues<string> info4 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(SessionState),
            Converter = null,
            Getter = static obj => ((SessionState)obj).UserIdentityTokenPolicy,
            Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "UserIdentityTokenPolicy",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(SessionState).GetProperty("UserIdentityTokenPolicy", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), [], null)
        };
        properties[4] = JsonMetadataServices.CreatePropertyInfo(options, info4);

        JsonPropertyInfoValues<Nonce> info5 = new JsonPropertyInfoValues<Nonce>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(SessionState),
            Converter = null,
            Getter = static obj => ((SessionState)obj).ServerEccEphemeralKey,
            Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "ServerEccEphemeralKey",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(SessionState).GetProperty("ServerEccEphemeralKey", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(Nonce), [], null)
        };
        properties[5] = JsonMetadataServices.CreatePropertyInfo(options, info5);

        JsonPropertyInfoValues<SubscriptionStateCollection> info6 = new JsonPropertyInfoValues<SubscriptionStateCollection>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(SessionState),
            Converter = null,
            Getter = static obj => ((SessionState)obj).Subscriptions,
            Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Subscriptions",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(SessionState).GetProperty("Subscriptions", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(SubscriptionStateCollection), [], null)
        };
        properties[6] = JsonMetadataServices.CreatePropertyInfo(options, info6);

        // This and the next three entries take their values from SessionOptions members rather
        // than SessionState members.
        JsonPropertyInfoValues<string> info7 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(SessionOptions),
            Converter = null,
            Getter = static obj => ((SessionOptions)obj).SessionName,
            Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "SessionName",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(SessionOptions).GetProperty("SessionName", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), [], null)
        };
        properties[7] = JsonMetadataServices.CreatePropertyInfo(options, info7);

        JsonPropertyInfoValues<IUserIdentity> info8 = new JsonPropertyInfoValues<IUserIdentity>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(SessionOptions),
            Converter = null,
            Getter = static obj => ((SessionOptions)obj).Identity,
            Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Identity",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(SessionOptions).GetProperty("Identity", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(IUserIdentity), [], null)
        };
        properties[8] = JsonMetadataServices.CreatePropertyInfo(options, info8);

        JsonPropertyInfoValues<ConfiguredEndpoint> info9 = new JsonPropertyInfoValues<ConfiguredEndpoint>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(SessionOptions),
            Converter = null,
            Getter = static obj => ((SessionOptions)obj).ConfiguredEndpoint,
            Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "ConfiguredEndpoint",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(SessionOptions).GetProperty("ConfiguredEndpoint", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(ConfiguredEndpoint), [], null)
        };
        properties[9] = JsonMetadataServices.CreatePropertyInfo(options, info9);

        JsonPropertyInfoValues<bool> info10 = new JsonPropertyInfoValues<bool>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(SessionOptions),
            Converter = null,
            Getter = static obj => ((SessionOptions)obj).CheckDomain,
            Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "CheckDomain",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(SessionOptions).GetProperty("CheckDomain", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(bool), [], null)
        };
        properties[10] = JsonMetadataServices.CreatePropertyInfo(options, info10);

        return properties;
    }

    /// <summary>
    /// Writes a SessionConfiguration as one JSON object, with its 11 properties in a fixed order
    /// that matches the property table.
    /// </summary>
    private void SessionConfigurationSerializeHandler(System.Text.Json.Utf8JsonWriter writer, SessionConfiguration value)
    {
        // A null configuration becomes the JSON literal null, and no object braces are written.
        if (value is null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();

        // The PropName_ names are fields defined outside this method. WriteString with a DateTime
        // writes it as an ISO 8601 string.
        writer.WriteString(PropName_Timestamp, value.Timestamp);

        writer.WritePropertyName(PropName_SessionId);
        // NodeId values go through the general serializer with this context's NodeId type info, so
        // whatever converter that info uses is applied.
        System.Text.Json.JsonSerializer.Serialize(writer, value.SessionId, NodeId);

        writer.WritePropertyName(PropName_AuthenticationToken);
        System.Text.Json.JsonSerializer.Serialize(writer, value.AuthenticationToken, NodeId);

        writer.WritePropertyName(PropName_ServerNonce);
        // Both Nonce properties, ServerNonce and ServerEccEphemeralKey, go through the same
        // NonceSerializeHandler. A property name is always written first, so that handler must
        // write exactly one value.
        NonceSerializeHandler(writer, value.ServerNonce);

        // WriteString writes a JSON null when the string is null, so the UserIdentityTokenPolicy
        // key is always present.
        writer.WriteString(PropName_UserIdentityTokenPolicy, value.UserIdentityTokenPolicy);

        writer.WritePropertyName(PropName_ServerEccEphemeralKey);
        NonceSerializeHandler(writer, value.ServerEccEphemeralKey);

        writer.WritePropertyName(PropName_Subscriptions);
        // Nested values each go through their own handler, written just after their property name:
        // the subscriptions, the identity and the endpoint.
        SubscriptionStateCollectionSerializeHandler(writer, value.Subscriptions);

        writer.WriteString(PropName_SessionName, value.SessionName);

        writer.WritePropertyName(PropName_Identity);
        IUserIdentitySerializeHandler(writer, value.Identity);

        writer.WritePropertyName(PropName_ConfiguredEndpoint);
        ConfiguredEndpointSerializeHandler(writer, value.ConfiguredEndpoint);

        // CheckDomain is written as a literal true or false.
        writer.WriteBoolean(PropName_CheckDomain, value.CheckDomain);

        writer.WriteEndObject();
    }

    /// <summary>
    /// Constructor-parameter table for SessionConfiguration. Position n is the args[n] slot read by
    /// the creator lambda in Create_SessionConfiguration. Only Timestamp, SessionId,
    /// AuthenticationToken and CheckDomain have IsNullable false. The rest accept a JSON null.
    /// </summary>
    private static JsonParameterInfoValues[] SessionConfigurationCtorParamInit() => new JsonParameterInfoValues[]
    {
        new()
        {
            // Names are matched to incoming JSON properties to choose a slot. For example,
            // {"SessionName":"s1"} puts "s1" in slot 7, which the creator assigns to SessionName.
            Name = "Timestamp",
            ParameterType = typeof(DateTime),
            Position = 0,
            IsNullable = false,
            IsMemberInitializer = true,
        },
        new()
        {
            Name = "SessionId",
            ParameterType = typeof(NodeId),
            Position = 1,
            IsNullable = false,
            IsMemberInitializer = true,
        },
        new()
        {
            Name = "AuthenticationToken",
            ParameterType = typeof(NodeId),
            Position = 2,
            IsNullable = false,
            IsMemberInitializer = true,
        },
        new()
        {
            Name = "ServerNonce",
            ParameterType = typeof(Nonce),
            Position = 3,
            IsNullable = true,
            IsMemberInitializer = true,
        },
        new()
        {
            Name = "UserIdentityTokenPolicy",
            ParameterType = typeof(string),
            Position = 4,
            IsNullable = true,
            IsMemberInitializer = true,
        },
        new()
        {
            Name = "ServerEccEphemeralKey",
            ParameterType = typeof(Nonce),
            Position = 5,
            IsNullable = true,
            IsMemberInitializer = true,
        },
        new()
        {
            Name = "Subscriptions",
            ParameterType = typeof(SubscriptionStateCollection),
            Position = 6,
            IsNullable = true,
            IsMemberInitializer = true,
        },
        new()
        {
            Name = "SessionName",
            ParameterType = typeof(string),
            Position = 7,
            IsNullable = true,
            IsMemberInitializer = true,
        },
        new()
        {
            Name = "Identity",
            ParameterType = typeof(IUserIdentity),
            Position = 8,
            IsNullable = true,
            IsMemberInitializer = true,
        },
        new()
        {
            Name = "ConfiguredEndpoint",
            ParameterType = typeof(ConfiguredEndpoint),
            Position = 9,
            IsNullable = true,
            IsMemberInitializer = true,
        },
        new()
        {
            Name = "CheckDomain",
            ParameterType = typeof(bool),
            Position = 10,
            IsNullable = false,
            IsMemberInitializer = true,
        },
    };
}
