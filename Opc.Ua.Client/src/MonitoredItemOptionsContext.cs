#if NET8_0_OR_GREATER

namespace Opc.Ua.Client
{
    /// <summary>
    /// A default source generated JsonSerializerContext.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Opc.Ua.Client.MonitoredItemOptions))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Opc.Ua.Client.MonitoredItemState))]
    [global::System.CodeDom.Compiler.GeneratedCode(
        "System.Text.Json.SourceGeneration",
        "10.0.13.11305")]
    internal class MonitoredItemOptionsContext : global::System.Text.Json.Serialization.JsonSerializerContext,
        global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        private const global::System.Reflection.BindingFlags InstanceMemberBindingFlags =
            global::System.Reflection.BindingFlags.Instance |
            global::System.Reflection.BindingFlags.Public |
            global::System.Reflection.BindingFlags.NonPublic;

        /// <summary>
        /// The default <see cref="global::System.Text.Json.JsonSerializerOptions"/>.
        /// </summary>
        private static readonly global::System.Text.Json.JsonSerializerOptions s_defaultOptions = new();

        /// <summary>
        /// Gets the default singleton <see cref="MonitoredItemOptionsContext"/>.
        /// </summary>
        public static MonitoredItemOptionsContext Default { get; } =
            new MonitoredItemOptionsContext(
                new global::System.Text.Json.JsonSerializerOptions(s_defaultOptions));

        /// <summary>
        /// The serializer options used for the source generation.
        /// </summary>
        protected override global::System.Text.Json.JsonSerializerOptions GeneratedSerializerOptions
        { get; } = s_defaultOptions;

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="MonitoredItemOptionsContext"/> class.
        /// </summary>
        public MonitoredItemOptionsContext()
            : base(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="MonitoredItemOptionsContext"/> class.
        /// </summary>
        /// <param name="options">The options</param>
        public MonitoredItemOptionsContext(
            global::System.Text.Json.JsonSerializerOptions options) : base(options)
        {
        }

        private static bool TryGetTypeInfoForRuntimeCustomConverter<TJsonMetadataType>(
            global::System.Text.Json.JsonSerializerOptions options,
            out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<TJsonMetadataType>?
                jsonTypeInfo)
        {
            global::System.Text.Json.Serialization.JsonConverter? converter =
                GetRuntimeConverterForType(
                    typeof(TJsonMetadataType), options);
            if (converter is not null)
            {
                jsonTypeInfo =
                    global::System.Text.Json.Serialization.Metadata.JsonMetadataServices
                    .CreateValueInfo<TJsonMetadataType>(options, converter);
                return true;
            }

            jsonTypeInfo = null;
            return false;
        }

        private static global::System.Text.Json.Serialization.JsonConverter? GetRuntimeConverterForType(
            global::System.Type type,
            global::System.Text.Json.JsonSerializerOptions options)
        {
            for (int i = 0; i < options.Converters.Count; i++)
            {
                global::System.Text.Json.Serialization.JsonConverter? converter =
                    options.Converters[i];
                if (converter?.CanConvert(type) == true)
                {
                    return ExpandConverter(
                        type, converter, options, validateCanConvert: false);
                }
            }

            return null;
        }

        private static global::System.Text.Json.Serialization.JsonConverter ExpandConverter(
            global::System.Type type,
            global::System.Text.Json.Serialization.JsonConverter converter,
            global::System.Text.Json.JsonSerializerOptions options,
            bool validateCanConvert = true)
        {
            if (validateCanConvert && !converter.CanConvert(type))
            {
                throw new global::System.InvalidOperationException(
                    string.Format("The converter '{0}' is not compatible with the type '{1}'.",
                    converter.GetType(), type));
            }

            if (converter is global::System.Text.Json.Serialization.JsonConverterFactory factory)
            {
                converter = factory.CreateConverter(type, options)!;
                if (converter is null || converter is global::System.Text.Json.Serialization.JsonConverterFactory)
                {
                    throw new global::System.InvalidOperationException(
                        string.Format("The converter '{0}' cannot return null or a JsonConverterFactory instance.",
                        factory.GetType()));
                }
            }

            return converter;
        }

        /// <summary>
        /// Gets the JsonTypeInfo{T} for the specified type.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns>The JsonTypeInfo for the type.</returns>
        public override global::System.Text.Json.Serialization.Metadata.JsonTypeInfo?
            GetTypeInfo(global::System.Type type)
        {
            Options.TryGetTypeInfo(type, out var typeInfo);
            return typeInfo;
        }

        global::System.Text.Json.Serialization.Metadata.JsonTypeInfo?
            global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
            .GetTypeInfo(
                global::System.Type type,
                global::System.Text.Json.JsonSerializerOptions options)
        {
            if (type == typeof(global::System.Boolean))
            {
                return Create_Boolean(options);
            }

            if (type == typeof(global::Opc.Ua.Client.MonitoredItemOptions))
            {
                return Create_MonitoredItemOptions(options);
            }

            if (type == typeof(global::Opc.Ua.Client.MonitoredItemState))
            {
                return Create_MonitoredItemState(options);
            }

            if (type == typeof(global::Opc.Ua.ExpandedNodeId))
            {
                return Create_ExpandedNodeId(options);
            }

            if (type == typeof(global::Opc.Ua.IdType))
            {
                return Create_IdType(options);
            }

            if (type == typeof(global::Opc.Ua.MonitoringFilter))
            {
                return Create_MonitoringFilter(options);
            }

            if (type == typeof(global::Opc.Ua.MonitoringMode))
            {
                return Create_MonitoringMode(options);
            }

            if (type == typeof(global::Opc.Ua.NodeClass))
            {
                return Create_NodeClass(options);
            }

            if (type == typeof(global::Opc.Ua.NodeId))
            {
                return Create_NodeId(options);
            }

            if (type == typeof(global::Opc.Ua.QualifiedName))
            {
                return Create_QualifiedName(options);
            }

            if (type == typeof(global::Opc.Ua.UInt32Collection))
            {
                return Create_UInt32Collection(options);
            }

            if (type == typeof(global::System.DateTime))
            {
                return Create_DateTime(options);
            }

            if (type == typeof(global::System.Int32))
            {
                return Create_Int32(options);
            }

            if (type == typeof(global::System.Object))
            {
                return Create_Object(options);
            }

            if (type == typeof(global::System.String))
            {
                return Create_String(options);
            }

            if (type == typeof(global::System.UInt32))
            {
                return Create_UInt32(options);
            }

            if (type == typeof(global::System.UInt16))
            {
                return Create_UInt16(options);
            }

            return null;
        }

        /// <summary>
        /// The JsonTypeInfo for <see cref="System.Boolean"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Boolean> Boolean
        {
            get => _Boolean ??=
                (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Boolean>)Options.GetTypeInfo(typeof(global::System.Boolean));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Boolean> Create_Boolean(
            global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Boolean>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Boolean>? jsonTypeInfo))
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::System.Boolean>(
                    options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.BooleanConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// The JsonTypeInfo for <see cref="global::Opc.Ua.Client.MonitoredItemOptions"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.Client.MonitoredItemOptions> MonitoredItemOptions
        {
            get => _MonitoredItemOptions ??=
                (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.Client.MonitoredItemOptions>)Options.GetTypeInfo(typeof(global::Opc.Ua.Client.MonitoredItemOptions));
        }

        private static readonly global::System.Text.Json.JsonEncodedText PropName_DisplayName = global::System.Text.Json.JsonEncodedText.Encode("DisplayName");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_StartNodeId = global::System.Text.Json.JsonEncodedText.Encode("StartNodeId");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_RelativePath = global::System.Text.Json.JsonEncodedText.Encode("RelativePath");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_NodeClass = global::System.Text.Json.JsonEncodedText.Encode("NodeClass");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_AttributeId = global::System.Text.Json.JsonEncodedText.Encode("AttributeId");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_IndexRange = global::System.Text.Json.JsonEncodedText.Encode("IndexRange");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_Encoding = global::System.Text.Json.JsonEncodedText.Encode("Encoding");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_MonitoringMode = global::System.Text.Json.JsonEncodedText.Encode("MonitoringMode");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_SamplingInterval = global::System.Text.Json.JsonEncodedText.Encode("SamplingInterval");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_Filter = global::System.Text.Json.JsonEncodedText.Encode("Filter");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_QueueSize = global::System.Text.Json.JsonEncodedText.Encode("QueueSize");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_DiscardOldest = global::System.Text.Json.JsonEncodedText.Encode("DiscardOldest");

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.Client.MonitoredItemOptions> Create_MonitoredItemOptions(
            global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Opc.Ua.Client.MonitoredItemOptions>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.Client.MonitoredItemOptions>? jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Opc.Ua.Client.MonitoredItemOptions>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Opc.Ua.Client.MonitoredItemOptions
                    {
                        DisplayName = (string)args[0],
                        StartNodeId = (global::Opc.Ua.NodeId)args[1],
                        RelativePath = (string)args[2],
                        NodeClass = (global::Opc.Ua.NodeClass)args[3],
                        AttributeId = (uint)args[4],
                        IndexRange = (string)args[5],
                        Encoding = (global::Opc.Ua.QualifiedName)args[6],
                        MonitoringMode = (global::Opc.Ua.MonitoringMode)args[7],
                        SamplingInterval = (int)args[8],
                        Filter = (global::Opc.Ua.MonitoringFilter)args[9],
                        QueueSize = (uint)args[10],
                        DiscardOldest = (bool)args[11]
                    },
                    PropertyMetadataInitializer = _ => MonitoredItemOptionsPropInit(options),
                    ConstructorParameterMetadataInitializer = MonitoredItemOptionsCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemOptions).GetConstructor(
                        InstanceMemberBindingFlags,
                        binder: null,
                        global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
                    SerializeHandler = MonitoredItemOptionsSerializeHandler,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] MonitoredItemOptionsPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[12];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemOptions),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemOptions)obj).DisplayName,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "DisplayName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemOptions).GetProperty("DisplayName",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(string),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, info0);

            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Opc.Ua.NodeId>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemOptions),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemOptions)obj).StartNodeId,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "StartNodeId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemOptions).GetProperty("StartNodeId",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(global::Opc.Ua.NodeId),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Opc.Ua.NodeId>(options, info1);

            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemOptions),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemOptions)obj).RelativePath,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "RelativePath",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemOptions).GetProperty("RelativePath",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(string),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, info2);

            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Opc.Ua.NodeClass>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemOptions),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemOptions)obj).NodeClass,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "NodeClass",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemOptions).GetProperty("NodeClass",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(global::Opc.Ua.NodeClass),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Opc.Ua.NodeClass>(options, info3);

            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.UInt32>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemOptions),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemOptions)obj).AttributeId,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "AttributeId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemOptions).GetProperty("AttributeId",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(uint),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.UInt32>(options, info4);

            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemOptions),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemOptions)obj).IndexRange,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "IndexRange",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemOptions).GetProperty("IndexRange",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(string),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, info5);

            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Opc.Ua.QualifiedName>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemOptions),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemOptions)obj).Encoding,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Encoding",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemOptions).GetProperty("Encoding",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(global::Opc.Ua.QualifiedName),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Opc.Ua.QualifiedName>(options, info6);

            properties[6].IsGetNullable = false;
            properties[6].IsSetNullable = false;

            var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Opc.Ua.MonitoringMode>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemOptions),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemOptions)obj).MonitoringMode,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "MonitoringMode",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemOptions).GetProperty("MonitoringMode",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(global::Opc.Ua.MonitoringMode),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Opc.Ua.MonitoringMode>(options, info7);

            var info8 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Int32>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemOptions),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemOptions)obj).SamplingInterval,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "SamplingInterval",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemOptions).GetProperty("SamplingInterval",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(int),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[8] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Int32>(options, info8);

            var info9 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Opc.Ua.MonitoringFilter?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemOptions),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemOptions)obj).Filter,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Filter",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemOptions).GetProperty("Filter",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(global::Opc.Ua.MonitoringFilter),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[9] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Opc.Ua.MonitoringFilter?>(options, info9);

            var info10 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.UInt32>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemOptions),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemOptions)obj).QueueSize,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "QueueSize",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemOptions).GetProperty("QueueSize",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(uint),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[10] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.UInt32>(options, info10);

            var info11 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Boolean>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemOptions),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemOptions)obj).DiscardOldest,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "DiscardOldest",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemOptions).GetProperty("DiscardOldest",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(bool),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[11] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Boolean>(options, info11);

            return properties;
        }

        private void MonitoredItemOptionsSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Opc.Ua.Client.MonitoredItemOptions? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            writer.WriteString(PropName_DisplayName, value.DisplayName);
            writer.WritePropertyName(PropName_StartNodeId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.StartNodeId, NodeId);
            writer.WriteString(PropName_RelativePath, value.RelativePath);
            writer.WritePropertyName(PropName_NodeClass);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.NodeClass, NodeClass);
            writer.WriteNumber(PropName_AttributeId, value.AttributeId);
            writer.WriteString(PropName_IndexRange, value.IndexRange);
            writer.WritePropertyName(PropName_Encoding);
            QualifiedNameSerializeHandler(writer, value.Encoding);
            writer.WritePropertyName(PropName_MonitoringMode);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.MonitoringMode, MonitoringMode);
            writer.WriteNumber(PropName_SamplingInterval, value.SamplingInterval);
            writer.WritePropertyName(PropName_Filter);
            MonitoringFilterSerializeHandler(writer, value.Filter);
            writer.WriteNumber(PropName_QueueSize, value.QueueSize);
            writer.WriteBoolean(PropName_DiscardOldest, value.DiscardOldest);

            writer.WriteEndObject();
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]? MonitoredItemOptionsCtorParamInit()
        {
            return new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
            {
                new()
                {
                    Name = "DisplayName",
                    ParameterType = typeof(string),
                    Position = 0,
                    IsNullable = false,
                    IsMemberInitializer = true,
                },
                new()
                {
                    Name = "StartNodeId",
                    ParameterType = typeof(global::Opc.Ua.NodeId),
                    Position = 1,
                    IsNullable = false,
                    IsMemberInitializer = true,
                },
                new()
                {
                    Name = "RelativePath",
                    ParameterType = typeof(string),
                    Position = 2,
                    IsNullable = true,
                    IsMemberInitializer = true,
                },
                new()
                {
                    Name = "NodeClass",
                    ParameterType = typeof(global::Opc.Ua.NodeClass),
                    Position = 3,
                    IsNullable = false,
                    IsMemberInitializer = true,
                },
                new()
                {
                    Name = "AttributeId",
                    ParameterType = typeof(uint),
                    Position = 4,
                    IsNullable = false,
                    IsMemberInitializer = true,
                },
                new()
                {
                    Name = "IndexRange",
                    ParameterType = typeof(string),
                    Position = 5,
                    IsNullable = true,
                    IsMemberInitializer = true,
                },
                new()
                {
                    Name = "Encoding",
                    ParameterType = typeof(global::Opc.Ua.QualifiedName),
                    Position = 6,
                    IsNullable = false,
                    IsMemberInitializer = true,
                },
                new()
                {
                    Name = "MonitoringMode",
                    ParameterType = typeof(global::Opc.Ua.MonitoringMode),
                    Position = 7,
                    IsNullable = false,
                    IsMemberInitializer = true,
                },
                new()
                {
                    Name = "SamplingInterval",
                    ParameterType = typeof(int),
                    Position = 8,
                    IsNullable = false,
                    IsMemberInitializer = true,
                },
                new()
                {
                    Name = "Filter",
                    ParameterType = typeof(global::Opc.Ua.MonitoringFilter),
                    Position = 9,
                    IsNullable = true,
                    IsMemberInitializer = true,
                },
                new()
                {
                    Name = "QueueSize",
                    ParameterType = typeof(uint),
                    Position = 10,
                    IsNullable = false,
                    IsMemberInitializer = true,
                },
                new()
                {
                    Name = "DiscardOldest",
                    ParameterType = typeof(bool),
                    Position = 11,
                    IsNullable = false,
                    IsMemberInitializer = true,
                },
            };
        }

        /// <summary>
        /// The JsonTypeInfo for <see cref="global::Opc.Ua.Client.MonitoredItemState"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.Client.MonitoredItemState> MonitoredItemState
        {
            get => _MonitoredItemState ??=
                (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.Client.MonitoredItemState>)Options.GetTypeInfo(typeof(global::Opc.Ua.Client.MonitoredItemState));
        }

        private static readonly global::System.Text.Json.JsonEncodedText PropName_ServerId = global::System.Text.Json.JsonEncodedText.Encode("ServerId");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_ClientId = global::System.Text.Json.JsonEncodedText.Encode("ClientId");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_Timestamp = global::System.Text.Json.JsonEncodedText.Encode("Timestamp");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_TriggeringItemId = global::System.Text.Json.JsonEncodedText.Encode("TriggeringItemId");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_TriggeredItems = global::System.Text.Json.JsonEncodedText.Encode("TriggeredItems");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_CacheQueueSize = global::System.Text.Json.JsonEncodedText.Encode("CacheQueueSize");

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.Client.MonitoredItemState> Create_MonitoredItemState(
            global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Opc.Ua.Client.MonitoredItemState>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.Client.MonitoredItemState>? jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Opc.Ua.Client.MonitoredItemState>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Opc.Ua.Client.MonitoredItemState
                    {
                        ServerId = (uint)args[0],
                        ClientId = (uint)args[1],
                        TriggeringItemId = (uint)args[2],
                        TriggeredItems = (global::Opc.Ua.UInt32Collection)args[3],
                        CacheQueueSize = (uint)args[4],
                        DisplayName = (string)args[5],
                        StartNodeId = (global::Opc.Ua.NodeId)args[6],
                        RelativePath = (string)args[7],
                        NodeClass = (global::Opc.Ua.NodeClass)args[8],
                        AttributeId = (uint)args[9],
                        IndexRange = (string)args[10],
                        Encoding = (global::Opc.Ua.QualifiedName)args[11],
                        MonitoringMode = (global::Opc.Ua.MonitoringMode)args[12],
                        SamplingInterval = (int)args[13],
                        Filter = (global::Opc.Ua.MonitoringFilter)args[14],
                        QueueSize = (uint)args[15],
                        DiscardOldest = (bool)args[16]
                    },
                    PropertyMetadataInitializer = _ => MonitoredItemStatePropInit(options),
                    ConstructorParameterMetadataInitializer = MonitoredItemStateCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemState).GetConstructor(
                        InstanceMemberBindingFlags,
                        binder: null,
                        global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
                    SerializeHandler = MonitoredItemStateSerializeHandler,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] MonitoredItemStatePropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[18];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.UInt32>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemState),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemState)obj).ServerId,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ServerId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemState).GetProperty("ServerId",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(uint),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.UInt32>(options, info0);

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.UInt32>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemState),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemState)obj).ClientId,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ClientId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemState).GetProperty("ClientId",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(uint),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.UInt32>(options, info1);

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
                NumberHandling = default,
                PropertyName = "Timestamp",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemState).GetProperty("Timestamp",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(global::System.DateTime),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.DateTime>(options, info2);

            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.UInt32>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemState),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemState)obj).TriggeringItemId,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "TriggeringItemId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemState).GetProperty("TriggeringItemId",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(uint),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.UInt32>(options, info3);

            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Opc.Ua.UInt32Collection?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemState),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemState)obj).TriggeredItems,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "TriggeredItems",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemState).GetProperty("TriggeredItems",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(global::Opc.Ua.UInt32Collection),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Opc.Ua.UInt32Collection?>(options, info4);

            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.UInt32>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemState),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemState)obj).CacheQueueSize,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "CacheQueueSize",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemState).GetProperty("CacheQueueSize",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(uint),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.UInt32>(options, info5);

            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemOptions),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemOptions)obj).DisplayName,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "DisplayName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemOptions).GetProperty("DisplayName",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(string),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, info6);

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
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "StartNodeId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemOptions).GetProperty("StartNodeId",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(global::Opc.Ua.NodeId),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Opc.Ua.NodeId>(options, info7);

            properties[7].IsGetNullable = false;
            properties[7].IsSetNullable = false;

            var info8 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemOptions),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemOptions)obj).RelativePath,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "RelativePath",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemOptions).GetProperty("RelativePath",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(string),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[8] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, info8);

            var info9 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Opc.Ua.NodeClass>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemOptions),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemOptions)obj).NodeClass,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "NodeClass",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemOptions).GetProperty("NodeClass",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(global::Opc.Ua.NodeClass),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[9] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Opc.Ua.NodeClass>(options, info9);

            var info10 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.UInt32>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemOptions),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemOptions)obj).AttributeId,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "AttributeId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemOptions).GetProperty("AttributeId",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(uint),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[10] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.UInt32>(options, info10);

            var info11 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemOptions),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemOptions)obj).IndexRange,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "IndexRange",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemOptions).GetProperty("IndexRange",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(string),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[11] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, info11);

            var info12 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Opc.Ua.QualifiedName>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemOptions),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemOptions)obj).Encoding,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Encoding",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemOptions).GetProperty("Encoding",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(global::Opc.Ua.QualifiedName),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[12] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Opc.Ua.QualifiedName>(options, info12);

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
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "MonitoringMode",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemOptions).GetProperty("MonitoringMode",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(global::Opc.Ua.MonitoringMode),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[13] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Opc.Ua.MonitoringMode>(options, info13);

            var info14 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Int32>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemOptions),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemOptions)obj).SamplingInterval,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "SamplingInterval",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemOptions).GetProperty("SamplingInterval",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(int),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[14] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Int32>(options, info14);

            var info15 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Opc.Ua.MonitoringFilter?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemOptions),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemOptions)obj).Filter,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Filter",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemOptions).GetProperty("Filter",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(global::Opc.Ua.MonitoringFilter),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[15] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Opc.Ua.MonitoringFilter?>(options, info15);

            var info16 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.UInt32>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemOptions),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemOptions)obj).QueueSize,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "QueueSize",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemOptions).GetProperty("QueueSize",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(uint),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[16] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.UInt32>(options, info16);

            var info17 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Boolean>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.Client.MonitoredItemOptions),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.Client.MonitoredItemOptions)obj).DiscardOldest,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "DiscardOldest",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.Client.MonitoredItemOptions).GetProperty("DiscardOldest",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(bool),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[17] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Boolean>(options, info17);

            return properties;
        }

        private void MonitoredItemStateSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Opc.Ua.Client.MonitoredItemState? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            writer.WriteNumber(PropName_ServerId, value.ServerId);
            writer.WriteNumber(PropName_ClientId, value.ClientId);
            writer.WriteString(PropName_Timestamp, value.Timestamp);
            writer.WriteNumber(PropName_TriggeringItemId, value.TriggeringItemId);
            writer.WritePropertyName(PropName_TriggeredItems);
            UInt32CollectionSerializeHandler(writer, value.TriggeredItems);
            writer.WriteNumber(PropName_CacheQueueSize, value.CacheQueueSize);
            writer.WriteString(PropName_DisplayName, value.DisplayName);
            writer.WritePropertyName(PropName_StartNodeId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.StartNodeId, NodeId);
            writer.WriteString(PropName_RelativePath, value.RelativePath);
            writer.WritePropertyName(PropName_NodeClass);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.NodeClass, NodeClass);
            writer.WriteNumber(PropName_AttributeId, value.AttributeId);
            writer.WriteString(PropName_IndexRange, value.IndexRange);
            writer.WritePropertyName(PropName_Encoding);
            QualifiedNameSerializeHandler(writer, value.Encoding);
            writer.WritePropertyName(PropName_MonitoringMode);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.MonitoringMode, MonitoringMode);
            writer.WriteNumber(PropName_SamplingInterval, value.SamplingInterval);
            writer.WritePropertyName(PropName_Filter);
            MonitoringFilterSerializeHandler(writer, value.Filter);
            writer.WriteNumber(PropName_QueueSize, value.QueueSize);
            writer.WriteBoolean(PropName_DiscardOldest, value.DiscardOldest);

            writer.WriteEndObject();
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]? MonitoredItemStateCtorParamInit()
        {
            return new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
            {
                new()
                {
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
                    ParameterType = typeof(global::Opc.Ua.UInt32Collection),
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
                    ParameterType = typeof(global::Opc.Ua.NodeId),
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
                    ParameterType = typeof(global::Opc.Ua.NodeClass),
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
                    ParameterType = typeof(global::Opc.Ua.QualifiedName),
                    Position = 11,
                    IsNullable = false,
                    IsMemberInitializer = true,
                },
                new()
                {
                    Name = "MonitoringMode",
                    ParameterType = typeof(global::Opc.Ua.MonitoringMode),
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
                    ParameterType = typeof(global::Opc.Ua.MonitoringFilter),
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
        }

        /// <summary>
        /// The JsonTypeInfo for <see cref="global::Opc.Ua.ExpandedNodeId"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.ExpandedNodeId> ExpandedNodeId
        {
            get => _ExpandedNodeId ??=
                (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.ExpandedNodeId>)Options.GetTypeInfo(typeof(global::Opc.Ua.ExpandedNodeId));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.ExpandedNodeId> Create_ExpandedNodeId(
            global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Opc.Ua.ExpandedNodeId>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.ExpandedNodeId>? jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Opc.Ua.ExpandedNodeId>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ExpandedNodeIdPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = null,
                    SerializeHandler = null,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ExpandedNodeIdPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[8];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.UInt16>
            {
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
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.ExpandedNodeId).GetProperty("NamespaceIndex",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(ushort),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.UInt16>(options, info0);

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
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.ExpandedNodeId).GetProperty("IdType",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(global::Opc.Ua.IdType),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Opc.Ua.IdType>(options, info1);

            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Object>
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
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.ExpandedNodeId).GetProperty("Identifier",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(object),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Object>(options, info2);

            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.String>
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
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.ExpandedNodeId).GetProperty("NamespaceUri",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(string),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, info3);

            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.UInt32>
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
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.ExpandedNodeId).GetProperty("ServerIndex",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(uint),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.UInt32>(options, info4);

            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Boolean>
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
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.ExpandedNodeId).GetProperty("IsNull",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(bool),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Boolean>(options, info5);

            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Boolean>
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
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.ExpandedNodeId).GetProperty("IsAbsolute",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(bool),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Boolean>(options, info6);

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
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.ExpandedNodeId).GetProperty("InnerNodeId",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(global::Opc.Ua.NodeId),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Opc.Ua.NodeId>(options, info7);

            return properties;
        }

        /// <summary>
        /// The JsonTypeInfo for <see cref="global::Opc.Ua.IdType"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.IdType> IdType
        {
            get => _IdType ??=
                (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.IdType>)Options.GetTypeInfo(typeof(global::Opc.Ua.IdType));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.IdType> Create_IdType(
            global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Opc.Ua.IdType>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.IdType>? jsonTypeInfo))
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::Opc.Ua.IdType>(
                    options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetEnumConverter<global::Opc.Ua.IdType>(options));
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// The JsonTypeInfo for <see cref="global::Opc.Ua.MonitoringFilter"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.MonitoringFilter> MonitoringFilter
        {
            get => _MonitoringFilter ??=
                (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.MonitoringFilter>)Options.GetTypeInfo(typeof(global::Opc.Ua.MonitoringFilter));
        }

        private static readonly global::System.Text.Json.JsonEncodedText PropName_TypeId = global::System.Text.Json.JsonEncodedText.Encode("TypeId");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_BinaryEncodingId = global::System.Text.Json.JsonEncodedText.Encode("BinaryEncodingId");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_XmlEncodingId = global::System.Text.Json.JsonEncodedText.Encode("XmlEncodingId");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_JsonEncodingId = global::System.Text.Json.JsonEncodedText.Encode("JsonEncodingId");

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.MonitoringFilter> Create_MonitoringFilter(
            global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Opc.Ua.MonitoringFilter>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.MonitoringFilter>? jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Opc.Ua.MonitoringFilter>
                {
                    ObjectCreator = () => new global::Opc.Ua.MonitoringFilter(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => MonitoringFilterPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Opc.Ua.MonitoringFilter).GetConstructor(
                        InstanceMemberBindingFlags,
                        binder: null,
                        global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
                    SerializeHandler = MonitoringFilterSerializeHandler,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] MonitoringFilterPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[4];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Opc.Ua.ExpandedNodeId>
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
                NumberHandling = default,
                PropertyName = "TypeId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.MonitoringFilter).GetProperty("TypeId",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(global::Opc.Ua.ExpandedNodeId),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Opc.Ua.ExpandedNodeId>(options, info0);

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Opc.Ua.ExpandedNodeId>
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
                NumberHandling = default,
                PropertyName = "BinaryEncodingId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.MonitoringFilter).GetProperty("BinaryEncodingId",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(global::Opc.Ua.ExpandedNodeId),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Opc.Ua.ExpandedNodeId>(options, info1);

            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Opc.Ua.ExpandedNodeId>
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
                NumberHandling = default,
                PropertyName = "XmlEncodingId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.MonitoringFilter).GetProperty("XmlEncodingId",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(global::Opc.Ua.ExpandedNodeId),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Opc.Ua.ExpandedNodeId>(options, info2);

            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Opc.Ua.ExpandedNodeId>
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
                NumberHandling = default,
                PropertyName = "JsonEncodingId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.MonitoringFilter).GetProperty("JsonEncodingId",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(global::Opc.Ua.ExpandedNodeId),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Opc.Ua.ExpandedNodeId>(options, info3);

            return properties;
        }

        private void MonitoringFilterSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Opc.Ua.MonitoringFilter? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            writer.WritePropertyName(PropName_TypeId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.TypeId, ExpandedNodeId);
            writer.WritePropertyName(PropName_BinaryEncodingId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.BinaryEncodingId, ExpandedNodeId);
            writer.WritePropertyName(PropName_XmlEncodingId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.XmlEncodingId, ExpandedNodeId);
            writer.WritePropertyName(PropName_JsonEncodingId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.JsonEncodingId, ExpandedNodeId);

            writer.WriteEndObject();
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.MonitoringFilter>? _MonitoringFilter;

        /// <summary>
        /// The JsonTypeInfo for <see cref="global::Opc.Ua.MonitoringMode"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.MonitoringMode> MonitoringMode
        {
            get => _MonitoringMode ??=
                (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.MonitoringMode>)Options.GetTypeInfo(typeof(global::Opc.Ua.MonitoringMode));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.MonitoringMode> Create_MonitoringMode(
            global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Opc.Ua.MonitoringMode>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.MonitoringMode>? jsonTypeInfo))
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::Opc.Ua.MonitoringMode>(
                    options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetEnumConverter<global::Opc.Ua.MonitoringMode>(options));
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// The JsonTypeInfo for <see cref="global::Opc.Ua.NodeClass"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.NodeClass> NodeClass
        {
            get => _NodeClass ??=
                (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.NodeClass>)Options.GetTypeInfo(typeof(global::Opc.Ua.NodeClass));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.NodeClass> Create_NodeClass(
            global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Opc.Ua.NodeClass>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.NodeClass>? jsonTypeInfo))
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::Opc.Ua.NodeClass>(
                    options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetEnumConverter<global::Opc.Ua.NodeClass>(options));
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// The JsonTypeInfo for <see cref="global::Opc.Ua.NodeId"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.NodeId> NodeId
        {
            get => _NodeId ??=
                (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.NodeId>)Options.GetTypeInfo(typeof(global::Opc.Ua.NodeId));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.NodeId> Create_NodeId(
            global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Opc.Ua.NodeId>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.NodeId>? jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Opc.Ua.NodeId>
                {
                    ObjectCreator = () => new global::Opc.Ua.NodeId(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => NodeIdPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Opc.Ua.NodeId).GetConstructor(
                        InstanceMemberBindingFlags,
                        binder: null,
                        global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
                    SerializeHandler = null,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] NodeIdPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[4];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.UInt16>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.NodeId),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.NodeId)obj).NamespaceIndex,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "NamespaceIndex",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.NodeId).GetProperty("NamespaceIndex",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(ushort),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.UInt16>(options, info0);

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Opc.Ua.IdType>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.NodeId),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.NodeId)obj).IdType,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "IdType",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.NodeId).GetProperty("IdType",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(global::Opc.Ua.IdType),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Opc.Ua.IdType>(options, info1);

            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Object>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.NodeId),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.NodeId)obj).Identifier,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Identifier",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.NodeId).GetProperty("Identifier",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(object),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Object>(options, info2);

            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Boolean>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.NodeId),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.NodeId)obj).IsNullNodeId,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "IsNullNodeId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.NodeId).GetProperty("IsNullNodeId",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(bool),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Boolean>(options, info3);

            return properties;
        }

        /// <summary>
        /// The JsonTypeInfo for <see cref="global::Opc.Ua.QualifiedName"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.QualifiedName> QualifiedName
        {
            get => _QualifiedName ??=
                (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.QualifiedName>)Options.GetTypeInfo(typeof(global::Opc.Ua.QualifiedName));
        }

        private static readonly global::System.Text.Json.JsonEncodedText PropName_NamespaceIndex = global::System.Text.Json.JsonEncodedText.Encode("NamespaceIndex");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_Name = global::System.Text.Json.JsonEncodedText.Encode("Name");

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.QualifiedName> Create_QualifiedName(
            global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Opc.Ua.QualifiedName>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.QualifiedName>? jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Opc.Ua.QualifiedName>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => QualifiedNamePropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = null,
                    SerializeHandler = QualifiedNameSerializeHandler,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] QualifiedNamePropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[2];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.UInt16>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.QualifiedName),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.QualifiedName)obj).NamespaceIndex,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "NamespaceIndex",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.QualifiedName).GetProperty("NamespaceIndex",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(ushort),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.UInt16>(options, info0);

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Opc.Ua.QualifiedName),
                Converter = null,
                Getter = static obj => ((global::Opc.Ua.QualifiedName)obj).Name,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Opc.Ua.QualifiedName).GetProperty("Name",
                        InstanceMemberBindingFlags,
                        binder: null,
                        returnType: typeof(string),
                        types: global::System.Array.Empty<global::System.Type>(),
                        modifiers: null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, info1);

            return properties;
        }

        private void QualifiedNameSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Opc.Ua.QualifiedName? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            writer.WriteNumber(PropName_NamespaceIndex, (int)value.NamespaceIndex);
            writer.WriteString(PropName_Name, value.Name);

            writer.WriteEndObject();
        }

        /// <summary>
        /// The JsonTypeInfo for <see cref="global::Opc.Ua.UInt32Collection"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.UInt32Collection> UInt32Collection
        {
            get => _UInt32Collection ??=
                (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.UInt32Collection>)Options.GetTypeInfo(typeof(global::Opc.Ua.UInt32Collection));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.UInt32Collection> Create_UInt32Collection(
            global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Opc.Ua.UInt32Collection>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.UInt32Collection>? jsonTypeInfo))
            {
                var collectionInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::Opc.Ua.UInt32Collection>
                {
                    ObjectCreator = () => new global::Opc.Ua.UInt32Collection(),
                    SerializeHandler = UInt32CollectionSerializeHandler,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::Opc.Ua.UInt32Collection, uint>(options, collectionInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private void UInt32CollectionSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Opc.Ua.UInt32Collection value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            for (int i = 0; i < value.Count; i++)
            {
                writer.WriteNumberValue(value[i]);
            }

            writer.WriteEndArray();
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.QualifiedName>? _QualifiedName;

        /// <summary>
        /// The JsonTypeInfo for <see cref="System.DateTime"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime> DateTime
        {
            get => _DateTime ??=
                (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime>)Options.GetTypeInfo(typeof(global::System.DateTime));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime> Create_DateTime(
            global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.DateTime>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime>? jsonTypeInfo))
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::System.DateTime>(
                    options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.DateTimeConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// The JsonTypeInfo for <see cref="System.Int32"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Int32> Int32
        {
            get => _Int32 ??=
                (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Int32>)Options.GetTypeInfo(typeof(global::System.Int32));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Int32> Create_Int32(
            global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Int32>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Int32>? jsonTypeInfo))
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::System.Int32>(
                    options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.Int32Converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// The JsonTypeInfo for <see cref="System.Object"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Object> Object
        {
            get => _Object ??=
                (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Object>)Options.GetTypeInfo(typeof(global::System.Object));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Object> Create_Object(
            global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Object>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Object>? jsonTypeInfo))
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::System.Object>(
                    options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.ObjectConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Object>? _Object;

        /// <summary>
        /// The JsonTypeInfo for <see cref="System.String"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.String> String
        {
            get => _String ??=
                (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.String>)Options.GetTypeInfo(typeof(global::System.String));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.String> Create_String(
            global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.String>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.String>? jsonTypeInfo))
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::System.String>(
                    options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.StringConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// The JsonTypeInfo for <see cref="System.UInt32"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.UInt32> UInt32
        {
            get => _UInt32 ??=
                (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.UInt32>)Options.GetTypeInfo(typeof(global::System.UInt32));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.UInt32> Create_UInt32(
            global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.UInt32>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.UInt32>? jsonTypeInfo))
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::System.UInt32>(
                    options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.UInt32Converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// The JsonTypeInfo for <see cref="System.UInt16"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.UInt16> UInt16
        {
            get => _UInt16 ??=
                (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.UInt16>)Options.GetTypeInfo(typeof(global::System.UInt16));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.UInt16> Create_UInt16(
            global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.UInt16>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.UInt16>? jsonTypeInfo))
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::System.UInt16>(
                    options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.UInt16Converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Boolean>? _Boolean;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.Client.MonitoredItemOptions>? _MonitoredItemOptions;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.Client.MonitoredItemState>? _MonitoredItemState;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.ExpandedNodeId>? _ExpandedNodeId;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.IdType>? _IdType;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.MonitoringMode>? _MonitoringMode;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.NodeClass>? _NodeClass;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.NodeId>? _NodeId;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Opc.Ua.UInt32Collection>? _UInt32Collection;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime>? _DateTime;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Int32>? _Int32;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.String>? _String;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.UInt32>? _UInt32;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.UInt16>? _UInt16;

    }
}
#endif
