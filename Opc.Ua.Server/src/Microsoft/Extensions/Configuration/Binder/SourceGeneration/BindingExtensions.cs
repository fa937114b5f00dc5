/*
 * Binds configuration sections onto OPC UA server option objects: RoleConfigurationOptions with
 * its role definitions, identity mappings, applications and endpoints, and JwtIssuerOptions with
 * its static keys and algorithms. Bind_Opc__Ua__Server__Hosting__JwtIssuerOptions binds an issuer
 * instance directly. Configure and the OptionsBuilder Bind overloads instead register an options
 * setup that calls BindCoreMain whenever the options system builds an instance. BindCoreMain
 * dispatches on the requested type to a chain of BindCore overloads, one per object or list type;
 * each object overload checks for unknown keys, reads scalar keys through TryGetConfigurationValue
 * and recurses into child sections for lists. Values are written onto the existing instance, lists
 * are only appended to, and parse failures surface as InvalidOperationException naming the
 * configuration path.
 */
#nullable enable

namespace Microsoft.Extensions.Configuration.Binder.SourceGeneration
{
    using System.Linq;

    /// <summary>
    /// Every member is static; the only shared state is the set of lazily built key sets, each
    /// created once on first use and then only read.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Extensions.Configuration.Binder.SourceGeneration", "11.0.15.3018")]
    internal static class BindingExtensions
    {
        /// <summary>
        /// Binds a JwtIssuerOptions object passed as object, with no BinderOptions, so unknown keys
        /// are never rejected on this path. Unlike BindCoreMain it does not first check whether the
        /// configuration has any value or children; an empty section simply leaves every property
        /// unchanged.
        /// </summary>
        public static void Bind_Opc__Ua__Server__Hosting__JwtIssuerOptions(
            this global::Microsoft.Extensions.Configuration.IConfiguration configuration,
            object? instance)
        {
            // A null configuration is a caller error, but a null instance below is accepted as a
            // no-op.
            global::System.ArgumentNullException.ThrowIfNull(configuration);

            if (instance is null)
            {
                return;
            }

            // The cast throws InvalidCastException if the object is not a JwtIssuerOptions; the
            // ref only lets BindCore work on the local variable, and the caller's reference still
            // points at the same object.
            var typedInstance = (global::Opc.Ua.Server.Hosting.JwtIssuerOptions)instance;
            BindCore(
                configuration: configuration,
                instance: ref typedInstance,
                defaultValueIfNotFound: false,
                binderOptions: null);
        }

        /// <summary>Attempts to bind the configuration instance to the provided value.</summary>
        /// <param name="optionsBuilder">The <see cref="global::Microsoft.Extensions.Options.OptionsBuilder{TOptions}"/> to bind.</param>
        /// <param name="config">The configuration instance to bind.</param>
        public static global::Microsoft.Extensions.Options.OptionsBuilder<TOptions> Bind<TOptions>(
            this global::Microsoft.Extensions.Options.OptionsBuilder<TOptions> optionsBuilder,
            global::Microsoft.Extensions.Configuration.IConfiguration config) where TOptions : class
        {
            // Forwards with no binder callback, so binding runs with null BinderOptions and
            // unknown keys are tolerated.
            return Bind<TOptions>(optionsBuilder, config, null);
        }

        /// <summary>Attempts to bind the configuration instance to the provided value.</summary>
        /// <param name="optionsBuilder">The <see cref="global::Microsoft.Extensions.Options.OptionsBuilder{TOptions}"/> to bind.</param>
        /// <param name="config">The configuration instance to bind.</param>
        /// <param name="configureBinder">Optional. Used to configure the <see cref="global::Microsoft.Extensions.Configuration.BinderOptions"/>.</param>
        public static global::Microsoft.Extensions.Options.OptionsBuilder<TOptions> Bind<TOptions>(
            this global::Microsoft.Extensions.Options.OptionsBuilder<TOptions> optionsBuilder,
            global::Microsoft.Extensions.Configuration.IConfiguration config,
            global::System.Action<global::Microsoft.Extensions.Configuration.BinderOptions>? configureBinder) where TOptions : class
        {
            // Only the builder is checked here; Configure rejects a null configuration.
            global::System.ArgumentNullException.ThrowIfNull(optionsBuilder);

            // Uses the builder's own Name, so a named options builder binds only its named
            // instance. The builder is returned unchanged so calls can be chained.
            _ = Configure<TOptions>(optionsBuilder.Services, optionsBuilder.Name, config, configureBinder);
            return optionsBuilder;
        }

        /// <summary>Attempts to bind the configuration instance to the provided value.</summary>
        /// <param name="services">The <see cref="global::Microsoft.Extensions.DependencyInjection.IServiceCollection"/> to add the services to.</param>
        /// <param name="name">The name of the options instance.</param>
        /// <param name="config">The configuration instance to bind.</param>
        /// <param name="configureOptions">Optional. Used to configure the <see cref="global::Microsoft.Extensions.Configuration.BinderOptions"/>.</param>
        public static global::Microsoft.Extensions.DependencyInjection.IServiceCollection Configure<TOptions>(
            this global::Microsoft.Extensions.DependencyInjection.IServiceCollection services,
            string? name,
            global::Microsoft.Extensions.Configuration.IConfiguration config,
            global::System.Action<global::Microsoft.Extensions.Configuration.BinderOptions>? configureOptions) where TOptions : class
        {
            // Both arguments are checked eagerly, at registration time, rather than when options
            // are first built.
            global::System.ArgumentNullException.ThrowIfNull(services);
            global::System.ArgumentNullException.ThrowIfNull(config);

            // Registers the options infrastructure, which the two registrations below need in
            // order to take effect.
            _ = global::Microsoft.Extensions.DependencyInjection.OptionsServiceCollectionExtensions.AddOptions(services);
            // The change token source ties the named options to the configuration's reload token,
            // so an options monitor rebuilds and rebinds the instance when the configuration
            // reloads.
            _ = global::Microsoft.Extensions.DependencyInjection.ServiceCollectionServiceExtensions.AddSingleton<global::Microsoft.Extensions.Options.IOptionsChangeTokenSource<TOptions>>(services, new global::Microsoft.Extensions.Options.ConfigurationChangeTokenSource<TOptions>(name, config));
            // The configure action runs each time the options system creates an instance with this
            // name; a null name applies it to every name. The captured configureOptions callback
            // is re-run on each build, because BindCoreMain calls GetBinderOptions every time.
            return global::Microsoft.Extensions.DependencyInjection.ServiceCollectionServiceExtensions.AddSingleton<global::Microsoft.Extensions.Options.IConfigureOptions<TOptions>>(services, new global::Microsoft.Extensions.Options.ConfigureNamedOptions<TOptions>(name, instance =>
                {
                    BindCoreMain(config, instance, type: typeof(TOptions), configureOptions);
                }));
        }

        /// <summary>
        /// Entry point used by the options setup. It returns early for a null instance or a
        /// configuration with no value and no children, then builds BinderOptions and dispatches by
        /// exact type. Only RoleConfigurationOptions is handled; a derived type or any other type
        /// reaches the NotSupportedException.
        /// </summary>
        public static void BindCoreMain(
            global::Microsoft.Extensions.Configuration.IConfiguration configuration,
            object? instance,
            global::System.Type type,
            global::System.Action<global::Microsoft.Extensions.Configuration.BinderOptions>? configureOptions)
        {
            if (instance is null)
            {
                return;
            }
            // Skipping empty configuration here means the binder callback below is not invoked,
            // and a BindNonPublicProperties setting is not rejected, when there is nothing to
            // bind.
            if (!HasValueOrChildren(configuration))
            {
                return;
            }
            // Binder options are resolved before the type check, so an unsupported
            // BindNonPublicProperties setting is reported even for an unsupported type.
            var binderOptions = GetBinderOptions(configureOptions);
            // Compared with ==, not IsAssignableFrom, so a subclass of RoleConfigurationOptions
            // does not match.
            if (type == typeof(global::Opc.Ua.Server.RoleConfigurationOptions))
            {
                var typedInstance = (global::Opc.Ua.Server.RoleConfigurationOptions)instance;
                BindCore(
                    configuration: configuration,
                    instance: ref typedInstance,
                    defaultValueIfNotFound: false,
                    binderOptions: binderOptions);
                return;
            }
            throw new global::System.NotSupportedException($"Unable to bind to type '{type}': generator did not detect the type as input.");
        }

        /// <summary>
        /// Accepted keys for an identity mapping section, compared case-insensitively; read only by
        /// ValidateConfigurationKeys when ErrorOnUnknownConfiguration is set.
        /// </summary>
        private static readonly global::System.Lazy<global::System.Collections.Generic.HashSet<string>> s_configKeys_Opc__Ua__Server__RoleIdentityMappingOptions = new global::System.Lazy<global::System.Collections.Generic.HashSet<string>>(() =>
        {
            return new global::System.Collections.Generic.HashSet<string>(global::System.StringComparer.OrdinalIgnoreCase)
            {
                "CriteriaType",
                "Criteria"
            };
        });

        /// <summary>
        /// Binds one identity mapping from its section. CriteriaType is parsed as an
        /// IdentityCriteriaType by name, ignoring case; Criteria is copied as text.
        /// </summary>
        public static void BindCore(
            global::Microsoft.Extensions.Configuration.IConfiguration configuration,
            ref global::Opc.Ua.Server.RoleIdentityMappingOptions instance,
            bool defaultValueIfNotFound,
            global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.Server.RoleIdentityMappingOptions), s_configKeys_Opc__Ua__Server__RoleIdentityMappingOptions, configuration, binderOptions);
            // TryGetConfigurationValue reports found for an empty string too, so the emptiness
            // check below decides whether parsing is attempted.
            if (TryGetConfigurationValue(configuration, "CriteriaType", out string? CriteriaType_value))
            {
                // An empty value leaves the existing CriteriaType in place instead of failing to
                // parse. A value such as "abc" that names no member throws
                // InvalidOperationException with a path like "Roles:0:Identities:1:CriteriaType".
                if (!string.IsNullOrEmpty(CriteriaType_value))
                {
                    instance.CriteriaType = ParseEnum<global::Opc.Ua.IdentityCriteriaType>(CriteriaType_value, configuration.GetSection("CriteriaType").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.CriteriaType = instance.CriteriaType;
            }

            // Unlike the enum above, an empty string found here is assigned as-is, so "Criteria":
            // "" clears any existing text.
            if (TryGetConfigurationValue(configuration, "Criteria", out string? Criteria_value))
            {
                instance.Criteria = Criteria_value;
            }
            else if (defaultValueIfNotFound)
            {
                if (instance.Criteria is string Criteria_value_v)
                {
                    instance.Criteria = Criteria_value_v;
                }
            }
        }

        /// <summary>
        /// Appends one new RoleIdentityMappingOptions per child section, in the order GetChildren
        /// returns them; existing list entries are kept, so binding the same configuration twice
        /// produces duplicates.
        /// </summary>
        public static void BindCore(
            global::Microsoft.Extensions.Configuration.IConfiguration configuration,
            ref global::System.Collections.Generic.IList<global::Opc.Ua.Server.RoleIdentityMappingOptions> instance,
            bool defaultValueIfNotFound,
            global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            foreach (var section in configuration.GetChildren())
            {
                // A child that is a bare scalar, such as "Identities:0" = "x", cannot become an
                // object and is skipped. A child with a null or empty value and no children still
                // passes, so an empty JSON object {} adds a default item.
                if (!string.IsNullOrEmpty(section.Value) && !section.GetChildren().Any())
                {
                    continue;
                }

                // Each item is freshly constructed and bound without defaults, so any value an
                // item does not set keeps the constructor's default.
                global::Opc.Ua.Server.RoleIdentityMappingOptions item = new global::Opc.Ua.Server.RoleIdentityMappingOptions();
                BindCore(section, ref item, defaultValueIfNotFound: false, binderOptions);
                instance.Add(item);
            }
        }


        /// <summary>
        /// Appends each child section's own value; a null key makes TryGetConfigurationValue read
        /// the section itself rather than a sub-key.
        /// </summary>
        public static void BindCore(
            global::Microsoft.Extensions.Configuration.IConfiguration configuration,
            ref global::System.Collections.Generic.IList<string> instance,
            bool defaultValueIfNotFound,
            global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            foreach (var section in configuration.GetChildren())
            {
                // Children that only hold nested sections have a null value and are skipped, while
                // an empty string is added as an empty entry.
                if (TryGetConfigurationValue(section, key: null, out string? item))
                {
                    instance.Add(item!);
                }
            }
        }

        /// <summary>
        /// Accepted keys for a NodeId section when unknown keys are rejected, compared
        /// case-insensitively.
        /// </summary>
        private static readonly global::System.Lazy<global::System.Collections.Generic.HashSet<string>> s_configKeys_Opc__Ua__NodeId = new global::System.Lazy<global::System.Collections.Generic.HashSet<string>>(() =>
        {
            return new global::System.Collections.Generic.HashSet<string>(global::System.StringComparer.OrdinalIgnoreCase)
            {
                "NamespaceIndex",
                "IdType",
                "OpaqueIdentifier",
                "StringIdentifier",
                "NumericIdentifier",
                "GuidIdentifier",
                "Identifier",
                "IdentifierAsString",
                "IsNull",
                "HasValue"
            };
        });

        public static void BindCore(
            global::Microsoft.Extensions.Configuration.IConfiguration configuration,
            ref global::Opc.Ua.NodeId instance,
            bool defaultValueIfNotFound,
            global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.NodeId), s_configKeys_Opc__Ua__NodeId, configuration, binderOptions);
        }

        /// <summary>
        /// Accepted keys for an ExpandedNodeId section when unknown keys are rejected, compared
        /// case-insensitively.
        /// </summary>
        private static readonly global::System.Lazy<global::System.Collections.Generic.HashSet<string>> s_configKeys_Opc__Ua__ExpandedNodeId = new global::System.Lazy<global::System.Collections.Generic.HashSet<string>>(() =>
        {
            return new global::System.Collections.Generic.HashSet<string>(global::System.StringComparer.OrdinalIgnoreCase)
            {
                "NamespaceUri",
                "ServerIndex",
                "IsNull",
                "IsAbsolute",
                "NamespaceIndex",
                "IdType",
                "Identifier",
                "IdentifierAsString",
                "InnerNodeId"
            };
        });

        public static void BindCore(
            global::Microsoft.Extensions.Configuration.IConfiguration configuration,
            ref global::Opc.Ua.ExpandedNodeId instance,
            bool defaultValueIfNotFound,
            global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.ExpandedNodeId), s_configKeys_Opc__Ua__ExpandedNodeId, configuration, binderOptions);
            _ = AsConfigWithChildren(configuration.GetSection("InnerNodeId")) as IConfigurationSection;
        }

        /// <summary>
        /// Accepted keys for an EndpointType section when unknown keys are rejected, compared
        /// case-insensitively.
        /// </summary>
        private static readonly global::System.Lazy<global::System.Collections.Generic.HashSet<string>> s_configKeys_Opc__Ua__EndpointType = new global::System.Lazy<global::System.Collections.Generic.HashSet<string>>(() =>
        {
            return new global::System.Collections.Generic.HashSet<string>(global::System.StringComparer.OrdinalIgnoreCase)
            {
                "EndpointUrl",
                "SecurityMode",
                "SecurityPolicyUri",
                "TransportProfileUri",
                "TypeId",
                "BinaryEncodingId",
                "XmlEncodingId"
            };
        });

        /// <summary>
        /// Binds one endpoint entry. EndpointUrl and the two URIs are copied as text, and
        /// SecurityMode is parsed by name as a MessageSecurityMode, ignoring case.
        /// </summary>
        public static void BindCore(
            global::Microsoft.Extensions.Configuration.IConfiguration configuration,
            ref global::Opc.Ua.EndpointType instance,
            bool defaultValueIfNotFound,
            global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.EndpointType), s_configKeys_Opc__Ua__EndpointType, configuration, binderOptions);
            if (TryGetConfigurationValue(configuration, "EndpointUrl", out string? EndpointUrl_value))
            {
                instance.EndpointUrl = EndpointUrl_value;
            }
            else if (defaultValueIfNotFound)
            {
                if (instance.EndpointUrl is string EndpointUrl_value_v)
                {
                    instance.EndpointUrl = EndpointUrl_value_v;
                }
            }

            // As with other enums, an empty string keeps the current SecurityMode, and an unknown
            // name throws InvalidOperationException with the section path.
            if (TryGetConfigurationValue(configuration, "SecurityMode", out string? SecurityMode_value))
            {
                if (!string.IsNullOrEmpty(SecurityMode_value))
                {
                    instance.SecurityMode = ParseEnum<global::Opc.Ua.MessageSecurityMode>(SecurityMode_value, configuration.GetSection("SecurityMode").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.SecurityMode = instance.SecurityMode;
            }

            if (TryGetConfigurationValue(configuration, "SecurityPolicyUri", out string? SecurityPolicyUri_value))
            {
                instance.SecurityPolicyUri = SecurityPolicyUri_value;
            }
            else if (defaultValueIfNotFound)
            {
                if (instance.SecurityPolicyUri is string SecurityPolicyUri_value_v)
                {
                    instance.SecurityPolicyUri = SecurityPolicyUri_value_v;
                }
            }

            if (TryGetConfigurationValue(configuration, "TransportProfileUri", out string? TransportProfileUri_value))
            {
                instance.TransportProfileUri = TransportProfileUri_value;
            }
            else if (defaultValueIfNotFound)
            {
                if (instance.TransportProfileUri is string TransportProfileUri_value_v)
                {
                    instance.TransportProfileUri = TransportProfileUri_value_v;
                }
            }

            _ = AsConfigWithChildren(configuration.GetSection("TypeId")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("BinaryEncodingId")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("XmlEncodingId")) as IConfigurationSection;
        }

        /// <summary>
        /// Appends a new EndpointType per object-shaped child section; scalar children are skipped
        /// and existing entries are kept.
        /// </summary>
        public static void BindCore(
            global::Microsoft.Extensions.Configuration.IConfiguration configuration,
            ref global::System.Collections.Generic.IList<global::Opc.Ua.EndpointType> instance,
            bool defaultValueIfNotFound,
            global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            foreach (var section in configuration.GetChildren())
            {
                if (!string.IsNullOrEmpty(section.Value) && !section.GetChildren().Any())
                {
                    continue;
                }

                global::Opc.Ua.EndpointType item = new global::Opc.Ua.EndpointType();
                BindCore(section, ref item, defaultValueIfNotFound: false, binderOptions);
                instance.Add(item);
            }
        }

        /// <summary>
        /// Accepted keys for a role definition section, compared case-insensitively; a key such as
        /// "Colour" under a role makes ValidateConfigurationKeys throw when
        /// ErrorOnUnknownConfiguration is set.
        /// </summary>
        private static readonly global::System.Lazy<global::System.Collections.Generic.HashSet<string>> s_configKeys_Opc__Ua__Server__RoleDefinitionOptions = new global::System.Lazy<global::System.Collections.Generic.HashSet<string>>(() =>
        {
            return new global::System.Collections.Generic.HashSet<string>(global::System.StringComparer.OrdinalIgnoreCase)
            {
                "Name",
                "NamespaceUri",
                "Identities",
                "Applications",
                "ApplicationsExclude",
                "Endpoints",
                "EndpointsExclude",
                "CustomConfiguration"
            };
        });

        /// <summary>
        /// Binds one role definition. Name and NamespaceUri are copied as text; Identities,
        /// Applications and Endpoints are appended into the existing lists; and the three flags are
        /// parsed with bool.Parse.
        /// </summary>
        public static void BindCore(
            global::Microsoft.Extensions.Configuration.IConfiguration configuration,
            ref global::Opc.Ua.Server.RoleDefinitionOptions instance,
            bool defaultValueIfNotFound,
            global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.Server.RoleDefinitionOptions), s_configKeys_Opc__Ua__Server__RoleDefinitionOptions, configuration, binderOptions);
            if (TryGetConfigurationValue(configuration, "Name", out string? Name_value))
            {
                instance.Name = Name_value;
            }
            else if (defaultValueIfNotFound)
            {
                if (instance.Name is string Name_value_v)
                {
                    instance.Name = Name_value_v;
                }
            }

            if (TryGetConfigurationValue(configuration, "NamespaceUri", out string? NamespaceUri_value))
            {
                instance.NamespaceUri = NamespaceUri_value;
            }
            else if (defaultValueIfNotFound)
            {
                if (instance.NamespaceUri is string NamespaceUri_value_v)
                {
                    instance.NamespaceUri = NamespaceUri_value_v;
                }
            }

            // A list section is bound only when it has children and the instance already holds a
            // list; if Identities is null, the section is ignored rather than a new list being
            // created.
            if (AsConfigWithChildren(configuration.GetSection("Identities")) is IConfigurationSection Identities_section)
            {
                if (instance.Identities is { } Identities_instance)
                {
                    BindCore(Identities_section, ref Identities_instance, defaultValueIfNotFound: false, binderOptions);
                }
            }
            // Applications is a string list, so each child's scalar value is appended. For
            // example, "Applications:0" = "urn:a" and "Applications:1" = "urn:b" add two strings
            // after any already present.
            if (AsConfigWithChildren(configuration.GetSection("Applications")) is IConfigurationSection Applications_section)
            {
                if (instance.Applications is { } Applications_instance)
                {
                    BindCore(Applications_section, ref Applications_instance, defaultValueIfNotFound: false, binderOptions);
                }
            }

            // Only "true" or "false", in any letter case, parse; a value such as "1" or "yes"
            // throws InvalidOperationException naming the ApplicationsExclude path, and an empty
            // string keeps the current flag.
            if (TryGetConfigurationValue(configuration, "ApplicationsExclude", out string? ApplicationsExclude_value))
            {
                if (!string.IsNullOrEmpty(ApplicationsExclude_value))
                {
                    instance.ApplicationsExclude = ParseBool(ApplicationsExclude_value, configuration.GetSection("ApplicationsExclude").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.ApplicationsExclude = instance.ApplicationsExclude;
            }

            // Endpoints are appended as EndpointType objects only when the property is non-null
            // and the section has children.
            if (AsConfigWithChildren(configuration.GetSection("Endpoints")) is IConfigurationSection Endpoints_section)
            {
                if (instance.Endpoints is { } Endpoints_instance)
                {
                    BindCore(Endpoints_section, ref Endpoints_instance, defaultValueIfNotFound: false, binderOptions);
                }
            }

            // Same parsing rules as ApplicationsExclude: an empty string keeps the current value
            // and any other non-boolean text throws.
            if (TryGetConfigurationValue(configuration, "EndpointsExclude", out string? EndpointsExclude_value))
            {
                if (!string.IsNullOrEmpty(EndpointsExclude_value))
                {
                    instance.EndpointsExclude = ParseBool(EndpointsExclude_value, configuration.GetSection("EndpointsExclude").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.EndpointsExclude = instance.EndpointsExclude;
            }

            // Same parsing rules as the other flags; a configured value replaces whatever the
            // instance held.
            if (TryGetConfigurationValue(configuration, "CustomConfiguration", out string? CustomConfiguration_value))
            {
                if (!string.IsNullOrEmpty(CustomConfiguration_value))
                {
                    instance.CustomConfiguration = ParseBool(CustomConfiguration_value, configuration.GetSection("CustomConfiguration").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.CustomConfiguration = instance.CustomConfiguration;
            }
        }

        /// <summary>
        /// Appends one RoleDefinitionOptions per object-shaped child of the Roles section. For
        /// example, "Roles:0:Name" = "A" and "Roles:1:Name" = "B" add two roles after any already
        /// in the list.
        /// </summary>
        public static void BindCore(
            global::Microsoft.Extensions.Configuration.IConfiguration configuration,
            ref global::System.Collections.Generic.IList<global::Opc.Ua.Server.RoleDefinitionOptions> instance,
            bool defaultValueIfNotFound,
            global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            // Children that hold only a scalar value are skipped, because a role needs named
            // sub-keys.
            foreach (var section in configuration.GetChildren())
            {
                if (!string.IsNullOrEmpty(section.Value) && !section.GetChildren().Any())
                {
                    continue;
                }

                global::Opc.Ua.Server.RoleDefinitionOptions item = new global::Opc.Ua.Server.RoleDefinitionOptions();
                BindCore(section, ref item, defaultValueIfNotFound: false, binderOptions);
                instance.Add(item);
            }
        }

        /// <summary>
        /// The only accepted key for the root role configuration section, compared
        /// case-insensitively.
        /// </summary>
        private static readonly global::System.Lazy<global::System.Collections.Generic.HashSet<string>> s_configKeys_Opc__Ua__Server__RoleConfigurationOptions = new global::System.Lazy<global::System.Collections.Generic.HashSet<string>>(() =>
        {
            return new global::System.Collections.Generic.HashSet<string>(global::System.StringComparer.OrdinalIgnoreCase)
            {
                "Roles"
            };
        });

        /// <summary>
        /// Binds the root role configuration, which has only the Roles list. Roles is appended to
        /// only if the instance already holds a list and the Roles section has children.
        /// </summary>
        public static void BindCore(
            global::Microsoft.Extensions.Configuration.IConfiguration configuration,
            ref global::Opc.Ua.Server.RoleConfigurationOptions instance,
            bool defaultValueIfNotFound,
            global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.Server.RoleConfigurationOptions), s_configKeys_Opc__Ua__Server__RoleConfigurationOptions, configuration, binderOptions);
            if (AsConfigWithChildren(configuration.GetSection("Roles")) is IConfigurationSection Roles_section)
            {
                if (instance.Roles is { } Roles_instance)
                {
                    BindCore(Roles_section, ref Roles_instance, defaultValueIfNotFound: false, binderOptions);
                }
            }
        }

        /// <summary>
        /// Accepted keys for a static key entry when unknown keys are rejected, compared
        /// case-insensitively.
        /// </summary>
        private static readonly global::System.Lazy<global::System.Collections.Generic.HashSet<string>> s_configKeys_Opc__Ua__Server__Hosting__JwtStaticKeyOptions = new global::System.Lazy<global::System.Collections.Generic.HashSet<string>>(() =>
        {
            return new global::System.Collections.Generic.HashSet<string>(global::System.StringComparer.OrdinalIgnoreCase)
            {
                "Kid",
                "Algorithm",
                "RsaPublicKeyPem",
                "RsaModulus",
                "RsaExponent",
                "EcCurve",
                "EcX",
                "EcY"
            };
        });

        /// <summary>
        /// Binds one static key entry. Every property is copied as raw text, with no parsing or
        /// format checks, so an empty string found in configuration replaces the current value.
        /// </summary>
        public static void BindCore(
            global::Microsoft.Extensions.Configuration.IConfiguration configuration,
            ref global::Opc.Ua.Server.Hosting.JwtStaticKeyOptions instance,
            bool defaultValueIfNotFound,
            global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.Server.Hosting.JwtStaticKeyOptions), s_configKeys_Opc__Ua__Server__Hosting__JwtStaticKeyOptions, configuration, binderOptions);
            if (TryGetConfigurationValue(configuration, "Kid", out string? Kid_value))
            {
                instance.Kid = Kid_value;
            }
            else if (defaultValueIfNotFound)
            {
                if (instance.Kid is string Kid_value_v)
                {
                    instance.Kid = Kid_value_v;
                }
            }

            if (TryGetConfigurationValue(configuration, "Algorithm", out string? Algorithm_value))
            {
                instance.Algorithm = Algorithm_value;
            }
            else if (defaultValueIfNotFound)
            {
                if (instance.Algorithm is string Algorithm_value_v)
                {
                    instance.Algorithm = Algorithm_value_v;
                }
            }

            if (TryGetConfigurationValue(configuration, "RsaPublicKeyPem", out string? RsaPublicKeyPem_value))
            {
                instance.RsaPublicKeyPem = RsaPublicKeyPem_value;
            }
            else if (defaultValueIfNotFound)
            {
                if (instance.RsaPublicKeyPem is string RsaPublicKeyPem_value_v)
                {
                    instance.RsaPublicKeyPem = RsaPublicKeyPem_value_v;
                }
            }

            if (TryGetConfigurationValue(configuration, "RsaModulus", out string? RsaModulus_value))
            {
                instance.RsaModulus = RsaModulus_value;
            }
            else if (defaultValueIfNotFound)
            {
                if (instance.RsaModulus is string RsaModulus_value_v)
                {
                    instance.RsaModulus = RsaModulus_value_v;
                }
            }

            if (TryGetConfigurationValue(configuration, "RsaExponent", out string? RsaExponent_value))
            {
                instance.RsaExponent = RsaExponent_value;
            }
            else if (defaultValueIfNotFound)
            {
                if (instance.RsaExponent is string RsaExponent_value_v)
                {
                    instance.RsaExponent = RsaExponent_value_v;
                }
            }

            if (TryGetConfigurationValue(configuration, "EcCurve", out string? EcCurve_value))
            {
                instance.EcCurve = EcCurve_value;
            }
            else if (defaultValueIfNotFound)
            {
                if (instance.EcCurve is string EcCurve_value_v)
                {
                    instance.EcCurve = EcCurve_value_v;
                }
            }

            if (TryGetConfigurationValue(configuration, "EcX", out string? EcX_value))
            {
                instance.EcX = EcX_value;
            }
            else if (defaultValueIfNotFound)
            {
                if (instance.EcX is string EcX_value_v)
                {
                    instance.EcX = EcX_value_v;
                }
            }

            if (TryGetConfigurationValue(configuration, "EcY", out string? EcY_value))
            {
                instance.EcY = EcY_value;
            }
            else if (defaultValueIfNotFound)
            {
                if (instance.EcY is string EcY_value_v)
                {
                    instance.EcY = EcY_value_v;
                }
            }
        }

        /// <summary>
        /// Appends one JwtStaticKeyOptions per object-shaped child section, skipping scalar
        /// children and keeping existing entries.
        /// </summary>
        public static void BindCore(
            global::Microsoft.Extensions.Configuration.IConfiguration configuration,
            ref global::System.Collections.Generic.IList<global::Opc.Ua.Server.Hosting.JwtStaticKeyOptions> instance,
            bool defaultValueIfNotFound,
            global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            foreach (var section in configuration.GetChildren())
            {
                if (!string.IsNullOrEmpty(section.Value) && !section.GetChildren().Any())
                {
                    continue;
                }

                global::Opc.Ua.Server.Hosting.JwtStaticKeyOptions item = new global::Opc.Ua.Server.Hosting.JwtStaticKeyOptions();
                BindCore(section, ref item, defaultValueIfNotFound: false, binderOptions);
                instance.Add(item);
            }
        }

        /// <summary>
        /// Accepted keys for an issuer section when unknown keys are rejected, compared
        /// case-insensitively.
        /// </summary>
        private static readonly global::System.Lazy<global::System.Collections.Generic.HashSet<string>> s_configKeys_Opc__Ua__Server__Hosting__JwtIssuerOptions = new global::System.Lazy<global::System.Collections.Generic.HashSet<string>>(() =>
        {
            return new global::System.Collections.Generic.HashSet<string>(global::System.StringComparer.OrdinalIgnoreCase)
            {
                "IssuerUri",
                "JwksUri",
                "StaticKeys",
                "Algorithms",
                "Audience"
            };
        });

        /// <summary>
        /// Binds the issuer. IssuerUri, JwksUri and Audience are copied as text, StaticKeys are
        /// appended as objects, and Algorithms are appended as strings.
        /// </summary>
        public static void BindCore(
            global::Microsoft.Extensions.Configuration.IConfiguration configuration,
            ref global::Opc.Ua.Server.Hosting.JwtIssuerOptions instance,
            bool defaultValueIfNotFound,
            global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.Server.Hosting.JwtIssuerOptions), s_configKeys_Opc__Ua__Server__Hosting__JwtIssuerOptions, configuration, binderOptions);
            if (TryGetConfigurationValue(configuration, "IssuerUri", out string? IssuerUri_value))
            {
                instance.IssuerUri = IssuerUri_value;
            }
            else if (defaultValueIfNotFound)
            {
                if (instance.IssuerUri is string IssuerUri_value_v)
                {
                    instance.IssuerUri = IssuerUri_value_v;
                }
            }

            if (TryGetConfigurationValue(configuration, "JwksUri", out string? JwksUri_value))
            {
                instance.JwksUri = JwksUri_value;
            }
            else if (defaultValueIfNotFound)
            {
                if (instance.JwksUri is string JwksUri_value_v)
                {
                    instance.JwksUri = JwksUri_value_v;
                }
            }

            // StaticKeys is bound only when the property is non-null and the section has children;
            // otherwise the section is ignored.
            if (AsConfigWithChildren(configuration.GetSection("StaticKeys")) is IConfigurationSection StaticKeys_section)
            {
                if (instance.StaticKeys is { } StaticKeys_instance)
                {
                    BindCore(StaticKeys_section, ref StaticKeys_instance, defaultValueIfNotFound: false, binderOptions);
                }
            }
            // Each child value under Algorithms is appended as a string after any algorithms the
            // instance already lists.
            if (AsConfigWithChildren(configuration.GetSection("Algorithms")) is IConfigurationSection Algorithms_section)
            {
                if (instance.Algorithms is { } Algorithms_instance)
                {
                    BindCore(Algorithms_section, ref Algorithms_instance, defaultValueIfNotFound: false, binderOptions);
                }
            }

            if (TryGetConfigurationValue(configuration, "Audience", out string? Audience_value))
            {
                instance.Audience = Audience_value;
            }
            else if (defaultValueIfNotFound)
            {
                if (instance.Audience is string Audience_value_v)
                {
                    instance.Audience = Audience_value_v;
                }
            }
        }

        /// <summary>
        /// Reads either a named child value or, with a null key, the section's own value. It
        /// returns true when a value exists, including an empty string, so callers must handle
        /// empty text themselves.
        /// </summary>
        public static bool TryGetConfigurationValue(global::Microsoft.Extensions.Configuration.IConfiguration configuration, string? key, out string? value)
        {
            // The concrete ConfigurationSection type is asked through its own TryGetValue, which
            // can report whether a key exists without going through the indexer.
            if (configuration is ConfigurationSection section)
            {
                return section.TryGetValue(key, out value);
            }

            // Fallback for other IConfiguration types: a null key reads the section's own Value,
            // which is null for a root that is not a section. The result counts as found only when
            // it is non-null.
            value = key is null ? (configuration as IConfigurationSection)?.Value : configuration[key];
            return value is not null;
        }

        /// <summary>
        /// Runs only when ErrorOnUnknownConfiguration is true; with null options or the flag off,
        /// unknown keys are ignored. Only direct children are checked here; nested sections are
        /// checked when their own BindCore runs.
        /// </summary>
        public static void ValidateConfigurationKeys(global::System.Type type, global::System.Lazy<global::System.Collections.Generic.HashSet<string>> keys, global::Microsoft.Extensions.Configuration.IConfiguration configuration, BinderOptions? binderOptions)
        {
            if (binderOptions?.ErrorOnUnknownConfiguration is true)
            {
                global::System.Collections.Generic.List<string>? temp = null;
                // Every unknown key is gathered before throwing, so one error lists them all. For
                // example, children "Name", "Colour" and "Size" under a role produce a message
                // naming 'Colour', 'Size'.
                foreach (var section in configuration.GetChildren())
                {
                    // The key sets use OrdinalIgnoreCase, so "name" and "NAME" both match "Name".
                    if (!keys.Value.Contains(section.Key))
                    {
                        (temp ??= new global::System.Collections.Generic.List<string>()).Add($"'{section.Key}'");
                    }
                }

                // The list is created only on the first unknown key, so the usual all-known case
                // allocates nothing.
                if (temp is not null)
                {
                    throw new global::System.InvalidOperationException($"'ErrorOnUnknownConfiguration' was set on the provided BinderOptions, but the following properties were not found on the instance of {type}: {string.Join(", ", temp)}");
                }
            }
        }

        /// <summary>
        /// True when the configuration is a section with a non-null value (an empty string counts)
        /// or has at least one child; a root IConfiguration with no children yields false.
        /// </summary>
        public static bool HasValueOrChildren(global::Microsoft.Extensions.Configuration.IConfiguration configuration)
        {
            return ((configuration as IConfigurationSection)?.Value is not null) || (AsConfigWithChildren(configuration) is not null);
        }

        /// <summary>Returns the input instance as-is if it has children, otherwise <see langword="null"/>.</summary>
        public static global::Microsoft.Extensions.Configuration.IConfiguration? AsConfigWithChildren(global::Microsoft.Extensions.Configuration.IConfiguration configuration)
        {
            // Returns as soon as the first child is seen, so only one child is enumerated however
            // many exist.
            foreach (var _ in configuration.GetChildren())
            {
                return configuration;
            }

            return null;
        }

        /// <summary>
        /// Returns null when no callback is given, which turns off unknown-key checks. Otherwise it
        /// creates fresh options on each call, applies the callback and rejects
        /// BindNonPublicProperties, since binding here only goes through public property setters.
        /// </summary>
        public static global::Microsoft.Extensions.Configuration.BinderOptions? GetBinderOptions(global::System.Action<global::Microsoft.Extensions.Configuration.BinderOptions>? configureOptions)
        {
            if (configureOptions == null)
            {
                return null;
            }

            var binderOptions = new global::Microsoft.Extensions.Configuration.BinderOptions();
            configureOptions(binderOptions);
            // Checked after the callback runs, so the callback's setting is what decides.
            if (binderOptions.BindNonPublicProperties)
            {
                throw new global::System.NotSupportedException("The configuration binding source generator does not support 'BinderOptions.BindNonPublicProperties'.");
            }
            return binderOptions;
        }

        /// <summary>
        /// Parses an enum by member name, ignoring case; any failure, such as "Unknown" for a mode,
        /// is rethrown as InvalidOperationException with the value, path and target type, and the
        /// original exception is kept as the inner exception.
        /// </summary>
        public static T ParseEnum<T>(string value, string path) where T : struct { try { return global::System.Enum.Parse<T>(value, ignoreCase: true); } catch (global::System.Exception ex) { throw new global::System.InvalidOperationException($"Failed to convert configuration value '{value ?? "null"}' at '{path}' to type '{typeof(T)}'.", ex); } }
        /// <summary>
        /// Accepts "true" or "false" in any case; any other text throws InvalidOperationException
        /// carrying the value, path and the original exception.
        /// </summary>
        public static bool ParseBool(string value, string path) { try { return bool.Parse(value); } catch (global::System.Exception ex) { throw new global::System.InvalidOperationException($"Failed to convert configuration value '{value ?? "null"}' at '{path}' to type '{typeof(bool)}'.", ex); } }
        public static uint ParseUint(string value, string path) { try { return uint.Parse(value, global::System.Globalization.NumberStyles.Integer, global::System.Globalization.CultureInfo.InvariantCulture); } catch (global::System.Exception ex) { throw new global::System.InvalidOperationException($"Failed to convert configuration value '{value ?? "null"}' at '{path}' to type '{typeof(uint)}'.", ex); } }
        public static ushort ParseUshort(string value, string path) { try { return ushort.Parse(value, global::System.Globalization.NumberStyles.Integer, global::System.Globalization.CultureInfo.InvariantCulture); } catch (global::System.Exception ex) { throw new global::System.InvalidOperationException($"Failed to convert configuration value '{value ?? "null"}' at '{path}' to type '{typeof(ushort)}'.", ex); } }
    }
}
