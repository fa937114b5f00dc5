/*
 * Copies values from an IConfiguration tree onto OPC UA configuration objects, with one BindCore
 * overload per target type, picked by the type of the ref parameter. The ApplicationConfiguration
 * overload sits at the top of the nesting. It reads scalar keys directly. For each nested section
 * it takes the existing child object, or a new one, recurses into the matching overload with
 * defaultValueIfNotFound false, and assigns the result back. Every overload validates keys first
 * and then handles properties in a fixed order. Key text is converted by ParseInt, ParseLong,
 * ParseBool or ParseEnum, which also receive the key's path. Array properties start from a default
 * ArrayOf rather than merging, and the ExpandedNodeId, Span, Memory and Empty sections are looked
 * up but never bound.
 */
namespace Microsoft.Extensions.Configuration.Binder.SourceGeneration {
    internal static partial class HardcodedBinder {
        /// <summary>Binds configuration values to an instance of type Opc.Ua.ReverseConnectClientConfiguration.</summary>
        public static void BindCore(global::Microsoft.Extensions.Configuration.IConfiguration configuration, ref global::Opc.Ua.ReverseConnectClientConfiguration instance, bool defaultValueIfNotFound, global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            // Runs before any property is read or written, so if the key check for this type's key
            // list and binderOptions throws, the ReverseConnectClientConfiguration is left exactly
            // as it came in. The instance arrives by ref, but this overload never replaces it; it
            // only sets its properties.
            ValidateConfigurationKeys(typeof(global::Opc.Ua.ReverseConnectClientConfiguration), s_configKeys_Opc__Ua__ReverseConnectClientConfiguration, configuration, binderOptions);

            // ClientEndpoints
            var section0 = AsConfigWithChildren(configuration.GetSection("ClientEndpoints")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // Only a non-null IConfigurationSection enters this branch. The result of
            // AsConfigWithChildren is cast with "as", so null, or any other kind of result, goes
            // to the else branch.
            if (section0 is not null)
            {
                // The getter is read and its result discarded. The current array takes no part in
                // binding, because the target below starts from default.
                _ = instance.ClientEndpoints;
                // Because the target starts from default(ArrayOf), the property ends up holding
                // only what the ArrayOf overload fills in from the section; the existing endpoints
                // are replaced, not appended to.
                global::Opc.Ua.ArrayOf<global::Opc.Ua.ReverseConnectClientEndpoint> binderTarget1 = default(global::Opc.Ua.ArrayOf<global::Opc.Ua.ReverseConnectClientEndpoint>);
                // Nested calls always pass defaultValueIfNotFound false, so keys missing inside
                // the section leave the target untouched, whatever the caller passed to this
                // method.
                BindCore(section0, ref binderTarget1, defaultValueIfNotFound: false, binderOptions);
                // The property is written once, after binding has finished, so it never holds a
                // half-filled array.
                instance.ClientEndpoints = binderTarget1;
            }
            else
            {
                // With no ClientEndpoints section, the current value is written back through the
                // setter unchanged. Unlike the scalar keys below, this happens whatever
                // defaultValueIfNotFound is.
                instance.ClientEndpoints = instance.ClientEndpoints;
            }

            // HoldTime
            if (TryGetConfigurationValue(configuration, "HoldTime", out string? stringValue2))
            {
                // A key that is present but holds empty text is skipped, so "HoldTime": "" keeps
                // the prior HoldTime and is not handed to the parser.
                if (!string.IsNullOrEmpty(stringValue2))
                {
                    // If this section sits at ClientConfiguration:ReverseConnect, the text "15000"
                    // is turned into 15000 by ParseInt, and the path passed along is
                    // "ClientConfiguration:ReverseConnect:HoldTime", because configuration paths
                    // join keys with colons.
                    instance.HoldTime = ParseInt(stringValue2, configuration.GetSection("HoldTime").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                // Only when the key is absent and the caller asked for defaults is HoldTime
                // written back to itself; its value does not change.
                instance.HoldTime = instance.HoldTime;
            }

            // WaitTimeout
            if (TryGetConfigurationValue(configuration, "WaitTimeout", out string? stringValue3))
            {
                // The same empty-text rule as HoldTime applies: an empty WaitTimeout leaves the
                // property as it was.
                if (!string.IsNullOrEmpty(stringValue3))
                {
                    // ParseInt gets both the text and the full path of this key, such as
                    // "ClientConfiguration:ReverseConnect:WaitTimeout". The GetSection call here
                    // only supplies that path.
                    instance.WaitTimeout = ParseInt(stringValue3, configuration.GetSection("WaitTimeout").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                // When the key is absent and defaultValueIfNotFound is true, the current
                // WaitTimeout is reassigned unchanged.
                instance.WaitTimeout = instance.WaitTimeout;
            }

            // TypeId - Opc.Ua.ExpandedNodeId
            var section4 = AsConfigWithChildren(configuration.GetSection("TypeId")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // The TypeId section is fetched and then discarded. No property is set from it, so the
            // instance keeps whatever TypeId it had.
            _ = section4;

            // BinaryEncodingId - Opc.Ua.ExpandedNodeId
            var section5 = AsConfigWithChildren(configuration.GetSection("BinaryEncodingId")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // BinaryEncodingId is handled the same way: it is looked up, discarded, and nothing is
            // assigned.
            _ = section5;

            // XmlEncodingId - Opc.Ua.ExpandedNodeId
            var section6 = AsConfigWithChildren(configuration.GetSection("XmlEncodingId")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // XmlEncodingId follows the same pattern, and the method ends without writing it.
            _ = section6;
        }

        /// <summary>Binds configuration values to an instance of type Opc.Ua.ClientConfiguration.</summary>
        public static void BindCore(global::Microsoft.Extensions.Configuration.IConfiguration configuration, ref global::Opc.Ua.ClientConfiguration instance, bool defaultValueIfNotFound, global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            // Keys are validated before anything is assigned. Scalar keys and nested sections then
            // follow in a fixed order. ReverseConnect and OperationLimits reuse existing objects
            // when there are any, so values set earlier in code survive unless the section
            // overrides them.
            ValidateConfigurationKeys(typeof(global::Opc.Ua.ClientConfiguration), s_configKeys_Opc__Ua__ClientConfiguration, configuration, binderOptions);

            // DefaultSessionTimeout
            if (TryGetConfigurationValue(configuration, "DefaultSessionTimeout", out string? stringValue5))
            {
                // Empty DefaultSessionTimeout text leaves the timeout unchanged instead of
                // reaching ParseInt.
                if (!string.IsNullOrEmpty(stringValue5))
                {
                    // The text "60000" becomes 60000 through ParseInt. The GetSection call only
                    // builds the key path handed to the parser; the value itself came from
                    // TryGetConfigurationValue.
                    instance.DefaultSessionTimeout = ParseInt(stringValue5, configuration.GetSection("DefaultSessionTimeout").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                // When the key is absent and defaults are requested, the current timeout is
                // written back to itself.
                instance.DefaultSessionTimeout = instance.DefaultSessionTimeout;
            }

            // WellKnownDiscoveryUrls
            var section9 = AsConfigWithChildren(configuration.GetSection("WellKnownDiscoveryUrls")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // When the section exists, WellKnownDiscoveryUrls receives only what the
            // ArrayOf<string> overload builds from it, starting from default, so earlier URLs are
            // not kept.
            if (section9 is not null)
            {
                // The current list is read and discarded. It is not used as a starting point for
                // binding.
                _ = instance.WellKnownDiscoveryUrls;
                global::Opc.Ua.ArrayOf<string> binderTarget8 = default(global::Opc.Ua.ArrayOf<string>);
                // The nested call uses defaultValueIfNotFound false, like every nested call in
                // this method.
                BindCore(section9, ref binderTarget8, defaultValueIfNotFound: false, binderOptions);
                instance.WellKnownDiscoveryUrls = binderTarget8;
            }
            else
            {
                // With no section, the current URL list, even a null or default one, is reassigned
                // unchanged.
                instance.WellKnownDiscoveryUrls = instance.WellKnownDiscoveryUrls;
            }

            // DiscoveryServers
            var section10 = AsConfigWithChildren(configuration.GetSection("DiscoveryServers")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // DiscoveryServers follows the same replace-not-merge pattern, with
            // EndpointDescription elements.
            if (section10 is not null)
            {
                _ = instance.DiscoveryServers;
                // The target starts from default, so previously set discovery servers are not
                // carried into the result.
                global::Opc.Ua.ArrayOf<global::Opc.Ua.EndpointDescription> binderTarget9 = default(global::Opc.Ua.ArrayOf<global::Opc.Ua.EndpointDescription>);
                BindCore(section10, ref binderTarget9, defaultValueIfNotFound: false, binderOptions);
                // The list is assigned after binding completes, replacing the previous value in
                // one step.
                instance.DiscoveryServers = binderTarget9;
            }
            else
            {
                // Without a DiscoveryServers section, the property is written back to itself.
                instance.DiscoveryServers = instance.DiscoveryServers;
            }

            // EndpointCacheFilePath
            if (TryGetConfigurationValue(configuration, "EndpointCacheFilePath", out string? stringValue11))
            {
                // Strings are assigned exactly as found, with no empty check, so
                // "EndpointCacheFilePath": "" sets an empty path rather than keeping the previous
                // one, unlike the numeric keys.
                instance.EndpointCacheFilePath = stringValue11;
            }
            else if (defaultValueIfNotFound)
            {
                // When the key is missing and defaults are requested, a null path is left alone;
                // only a non-null path is written back to itself.
                if (instance.EndpointCacheFilePath is not null)
                {
                    instance.EndpointCacheFilePath = instance.EndpointCacheFilePath;
                }
            }

            // MinSubscriptionLifetime
            if (TryGetConfigurationValue(configuration, "MinSubscriptionLifetime", out string? stringValue12))
            {
                // An empty MinSubscriptionLifetime value is skipped, keeping the current lifetime.
                if (!string.IsNullOrEmpty(stringValue12))
                {
                    // The text "10000" becomes 10000 via ParseInt, together with the path ending
                    // in ":MinSubscriptionLifetime".
                    instance.MinSubscriptionLifetime = ParseInt(stringValue12, configuration.GetSection("MinSubscriptionLifetime").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                // When the key is absent and defaults are requested, the lifetime is reassigned
                // unchanged.
                instance.MinSubscriptionLifetime = instance.MinSubscriptionLifetime;
            }

            // ReverseConnect
            var section13 = AsConfigWithChildren(configuration.GetSection("ReverseConnect")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // ReverseConnect is bound in place rather than rebuilt, unlike the array properties
            // above.
            if (section13 is not null)
            {
                // The existing ReverseConnect object is reused, and a new one is created only when
                // the property is null. For example, if HoldTime was set in code and the section
                // holds only WaitTimeout, HoldTime survives, because the nested call does not
                // write absent keys.
                global::Opc.Ua.ReverseConnectClientConfiguration binderTarget14 = instance.ReverseConnect ?? new global::Opc.Ua.ReverseConnectClientConfiguration();
                // Resolves to the ReverseConnectClientConfiguration overload at the top of this
                // class.
                BindCore(section13, ref binderTarget14, defaultValueIfNotFound: false, binderOptions);
                // Assigning back attaches a newly created object; for a reused one, the same
                // reference is written again.
                instance.ReverseConnect = binderTarget14;
            }
            else
            {
                // Without a ReverseConnect section, the property, even if null, is written back
                // unchanged and no object is created.
                instance.ReverseConnect = instance.ReverseConnect;
            }

            // OperationLimits
            var section15 = AsConfigWithChildren(configuration.GetSection("OperationLimits")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            if (section15 is not null)
            {
                // OperationLimits uses the same reuse-or-create rule as ReverseConnect, so
                // existing limits not named in the section stay as they were.
                global::Opc.Ua.OperationLimits binderTarget16 = instance.OperationLimits ?? new global::Opc.Ua.OperationLimits();
                // Keys missing inside OperationLimits are left alone because
                // defaultValueIfNotFound is false.
                BindCore(section15, ref binderTarget16, defaultValueIfNotFound: false, binderOptions);
                instance.OperationLimits = binderTarget16;
            }
            else
            {
                // With no section, the current OperationLimits is reassigned as it is.
                instance.OperationLimits = instance.OperationLimits;
            }

            // VerifyServerEndpointsWithDiscovery
            if (TryGetConfigurationValue(configuration, "VerifyServerEndpointsWithDiscovery", out string? stringValue17))
            {
                // An empty value for this flag is ignored, so the current setting remains.
                if (!string.IsNullOrEmpty(stringValue17))
                {
                    // Text such as "true" is handed to ParseBool with the key's path. The result
                    // replaces the flag.
                    instance.VerifyServerEndpointsWithDiscovery = ParseBool(stringValue17, configuration.GetSection("VerifyServerEndpointsWithDiscovery").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                // When the key is absent and defaults are requested, the flag is written back to
                // itself.
                instance.VerifyServerEndpointsWithDiscovery = instance.VerifyServerEndpointsWithDiscovery;
            }

            // TypeId - Opc.Ua.ExpandedNodeId
            var section18 = AsConfigWithChildren(configuration.GetSection("TypeId")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // TypeId is fetched and dropped; ClientConfiguration's TypeId is never set from
            // configuration.
            _ = section18;

            // BinaryEncodingId - Opc.Ua.ExpandedNodeId
            var section19 = AsConfigWithChildren(configuration.GetSection("BinaryEncodingId")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // BinaryEncodingId is likewise only looked up.
            _ = section19;

            // XmlEncodingId - Opc.Ua.ExpandedNodeId
            var section20 = AsConfigWithChildren(configuration.GetSection("XmlEncodingId")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // XmlEncodingId is only looked up, and the method ends here.
            _ = section20;
        }

        /// <summary>Binds configuration values to an instance of type System.ReadOnlySpan`1[[Opc.Ua.LocalizedText, Opc.Ua.Types, Version=2.0.3.0, Culture=neutral, PublicKeyToken=c6f637ee422d8feb]].</summary>
        public static void BindCore(global::Microsoft.Extensions.Configuration.IConfiguration configuration, ref global::System.ReadOnlySpan<global::Opc.Ua.LocalizedText> instance, bool defaultValueIfNotFound, global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            // After the key check, this overload only looks up the Empty section and drops it. The
            // span passed by ref is neither read nor changed.
            ValidateConfigurationKeys(typeof(global::System.ReadOnlySpan<global::Opc.Ua.LocalizedText>), s_configKeys_System__ReadOnlySpan___Opc__Ua__LocalizedText___, configuration, binderOptions);

            // Empty - Opc.Ua.LocalizedText[]
            var section21 = AsConfigWithChildren(configuration.GetSection("Empty")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // Nothing is bound from Empty.
            _ = section21;
        }

        /// <summary>Binds configuration values to an instance of type System.ReadOnlyMemory`1[[Opc.Ua.LocalizedText, Opc.Ua.Types, Version=2.0.3.0, Culture=neutral, PublicKeyToken=c6f637ee422d8feb]].</summary>
        public static void BindCore(global::Microsoft.Extensions.Configuration.IConfiguration configuration, ref global::System.ReadOnlyMemory<global::Opc.Ua.LocalizedText> instance, bool defaultValueIfNotFound, global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            // For ReadOnlyMemory<LocalizedText>, the Empty and Span sections are looked up after
            // validation and neither is bound, so the instance returns as it came in.
            ValidateConfigurationKeys(typeof(global::System.ReadOnlyMemory<global::Opc.Ua.LocalizedText>), s_configKeys_System__ReadOnlyMemory___Opc__Ua__LocalizedText___, configuration, binderOptions);

            // Empty - Opc.Ua.LocalizedText[]
            var section23 = AsConfigWithChildren(configuration.GetSection("Empty")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // Empty is looked up and discarded.
            _ = section23;

            // Span - System.ReadOnlySpan`1[[Opc.Ua.LocalizedText, Opc.Ua.Types, Version=2.0.3.0, Culture=neutral, PublicKeyToken=c6f637ee422d8feb]]
            var section24 = AsConfigWithChildren(configuration.GetSection("Span")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // Span is looked up and discarded; the overload for ReadOnlySpan<LocalizedText> is not
            // called from here.
            _ = section24;
        }

        /// <summary>Binds configuration values to an instance of type Opc.Ua.ArrayOf`1[[Opc.Ua.LocalizedText, Opc.Ua.Types, Version=2.0.3.0, Culture=neutral, PublicKeyToken=c6f637ee422d8feb]].</summary>
        public static void BindCore(global::Microsoft.Extensions.Configuration.IConfiguration configuration, ref global::Opc.Ua.ArrayOf<global::Opc.Ua.LocalizedText> instance, bool defaultValueIfNotFound, global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            // The ArrayOf<LocalizedText> overload validates keys, then looks up only the Memory
            // and Span sections and binds neither. The ArrayOf passed by ref comes back as it
            // arrived; for ServerNames below, that is the default value the caller started with.
            ValidateConfigurationKeys(typeof(global::Opc.Ua.ArrayOf<global::Opc.Ua.LocalizedText>), s_configKeys_Opc__Ua__ArrayOf___Opc__Ua__LocalizedText___, configuration, binderOptions);

            // Memory - System.ReadOnlyMemory`1[[Opc.Ua.LocalizedText, Opc.Ua.Types, Version=2.0.3.0, Culture=neutral, PublicKeyToken=c6f637ee422d8feb]]
            var section26 = AsConfigWithChildren(configuration.GetSection("Memory")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // The Memory section is only fetched; the ReadOnlyMemory overload is not invoked.
            _ = section26;

            // Span - System.ReadOnlySpan`1[[Opc.Ua.LocalizedText, Opc.Ua.Types, Version=2.0.3.0, Culture=neutral, PublicKeyToken=c6f637ee422d8feb]]
            var section27 = AsConfigWithChildren(configuration.GetSection("Span")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // The Span section is only fetched as well.
            _ = section27;
        }

        /// <summary>Binds configuration values to an instance of type System.ReadOnlySpan`1[[Opc.Ua.ServerRegistration, Opc.Ua.Types, Version=2.0.3.0, Culture=neutral, PublicKeyToken=c6f637ee422d8feb]].</summary>
        public static void BindCore(global::Microsoft.Extensions.Configuration.IConfiguration configuration, ref global::System.ReadOnlySpan<global::Opc.Ua.ServerRegistration> instance, bool defaultValueIfNotFound, global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            // For ReadOnlySpan<ServerRegistration>, this overload validates keys and then only
            // looks up Empty, leaving the span untouched.
            ValidateConfigurationKeys(typeof(global::System.ReadOnlySpan<global::Opc.Ua.ServerRegistration>), s_configKeys_System__ReadOnlySpan___Opc__Ua__ServerRegistration___, configuration, binderOptions);

            // Empty - Opc.Ua.ServerRegistration[]
            var section28 = AsConfigWithChildren(configuration.GetSection("Empty")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // Empty is dropped without binding.
            _ = section28;
        }

        /// <summary>Binds configuration values to an instance of type System.ReadOnlyMemory`1[[Opc.Ua.ServerRegistration, Opc.Ua.Types, Version=2.0.3.0, Culture=neutral, PublicKeyToken=c6f637ee422d8feb]].</summary>
        public static void BindCore(global::Microsoft.Extensions.Configuration.IConfiguration configuration, ref global::System.ReadOnlyMemory<global::Opc.Ua.ServerRegistration> instance, bool defaultValueIfNotFound, global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            // The ReadOnlyMemory<ServerRegistration> overload looks up Empty and Span, assigns
            // nothing, and leaves the instance unchanged.
            ValidateConfigurationKeys(typeof(global::System.ReadOnlyMemory<global::Opc.Ua.ServerRegistration>), s_configKeys_System__ReadOnlyMemory___Opc__Ua__ServerRegistration___, configuration, binderOptions);

            // Empty - Opc.Ua.ServerRegistration[]
            var section29 = AsConfigWithChildren(configuration.GetSection("Empty")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // Empty is only looked up.
            _ = section29;

            // Span - System.ReadOnlySpan`1[[Opc.Ua.ServerRegistration, Opc.Ua.Types, Version=2.0.3.0, Culture=neutral, PublicKeyToken=c6f637ee422d8feb]]
            var section30 = AsConfigWithChildren(configuration.GetSection("Span")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // Span is only looked up.
            _ = section30;
        }

        /// <summary>Binds configuration values to an instance of type Opc.Ua.ArrayOf`1[[Opc.Ua.ServerRegistration, Opc.Ua.Types, Version=2.0.3.0, Culture=neutral, PublicKeyToken=c6f637ee422d8feb]].</summary>
        public static void BindCore(global::Microsoft.Extensions.Configuration.IConfiguration configuration, ref global::Opc.Ua.ArrayOf<global::Opc.Ua.ServerRegistration> instance, bool defaultValueIfNotFound, global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            // The ArrayOf<ServerRegistration> overload works like the LocalizedText one. After
            // validation it fetches Memory and Span and binds neither, so the ref value returns
            // unchanged to the ServerRegistrations caller.
            ValidateConfigurationKeys(typeof(global::Opc.Ua.ArrayOf<global::Opc.Ua.ServerRegistration>), s_configKeys_Opc__Ua__ArrayOf___Opc__Ua__ServerRegistration___, configuration, binderOptions);

            // Memory - System.ReadOnlyMemory`1[[Opc.Ua.ServerRegistration, Opc.Ua.Types, Version=2.0.3.0, Culture=neutral, PublicKeyToken=c6f637ee422d8feb]]
            var section32 = AsConfigWithChildren(configuration.GetSection("Memory")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // Memory is fetched and dropped.
            _ = section32;

            // Span - System.ReadOnlySpan`1[[Opc.Ua.ServerRegistration, Opc.Ua.Types, Version=2.0.3.0, Culture=neutral, PublicKeyToken=c6f637ee422d8feb]]
            var section33 = AsConfigWithChildren(configuration.GetSection("Span")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // Span is fetched and dropped.
            _ = section33;
        }

        /// <summary>Binds configuration values to an instance of type Opc.Ua.DiscoveryServerConfiguration.</summary>
        public static void BindCore(global::Microsoft.Extensions.Configuration.IConfiguration configuration, ref global::Opc.Ua.DiscoveryServerConfiguration instance, bool defaultValueIfNotFound, global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            // Keys are validated first. The overload then handles this type's own members, then
            // the members reached through a cast to ServerBaseConfiguration, and finally the three
            // ExpandedNodeId lookups.
            ValidateConfigurationKeys(typeof(global::Opc.Ua.DiscoveryServerConfiguration), s_configKeys_Opc__Ua__DiscoveryServerConfiguration, configuration, binderOptions);

            // ServerNames
            var section34 = AsConfigWithChildren(configuration.GetSection("ServerNames")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // ServerNames is replaced only when its section exists; otherwise it is written back
            // to itself.
            if (section34 is not null)
            {
                // The current names are read and discarded. They do not seed the binding.
                _ = instance.ServerNames;
                global::Opc.Ua.ArrayOf<global::Opc.Ua.LocalizedText> binderTarget35 = default(global::Opc.Ua.ArrayOf<global::Opc.Ua.LocalizedText>);
                // Dispatches to the ArrayOf<LocalizedText> overload above, which looks up Memory
                // and Span and returns the target as it was, so binderTarget35 stays default.
                BindCore(section34, ref binderTarget35, defaultValueIfNotFound: false, binderOptions);
                // ServerNames receives binderTarget35 after the nested call returns.
                instance.ServerNames = binderTarget35;
            }
            else
            {
                // With no ServerNames section, the property is reassigned unchanged.
                instance.ServerNames = instance.ServerNames;
            }

            // DiscoveryServerCacheFile
            if (TryGetConfigurationValue(configuration, "DiscoveryServerCacheFile", out string? stringValue36))
            {
                // The cache file path is assigned as found, so empty text sets an empty path.
                instance.DiscoveryServerCacheFile = stringValue36;
            }
            else if (defaultValueIfNotFound)
            {
                // When the key is missing and defaults are requested, only a non-null path is
                // written back; a null path stays null.
                if (instance.DiscoveryServerCacheFile is not null)
                {
                    instance.DiscoveryServerCacheFile = instance.DiscoveryServerCacheFile;
                }
            }

            // ServerRegistrations
            var section37 = AsConfigWithChildren(configuration.GetSection("ServerRegistrations")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // ServerRegistrations follows the same replace-not-merge pattern as ServerNames.
            if (section37 is not null)
            {
                _ = instance.ServerRegistrations;
                // Starts from default, so existing registrations are not carried over.
                global::Opc.Ua.ArrayOf<global::Opc.Ua.ServerRegistration> binderTarget38 = default(global::Opc.Ua.ArrayOf<global::Opc.Ua.ServerRegistration>);
                // Resolves to the ArrayOf<ServerRegistration> overload above.
                BindCore(section37, ref binderTarget38, defaultValueIfNotFound: false, binderOptions);
                // The result of the nested call replaces ServerRegistrations.
                instance.ServerRegistrations = binderTarget38;
            }
            else
            {
                // With no section, ServerRegistrations is reassigned as it is.
                instance.ServerRegistrations = instance.ServerRegistrations;
            }

            // BaseAddresses
            var section39 = AsConfigWithChildren(configuration.GetSection("BaseAddresses")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // Base addresses are reached through a ServerBaseConfiguration cast. Apart from that,
            // they are bound like the arrays above: default target, nested call, assignment.
            if (section39 is not null)
            {
                // The cast reads BaseAddresses through the base-class view and discards the value.
                _ = ((global::Opc.Ua.ServerBaseConfiguration)instance).BaseAddresses;
                global::Opc.Ua.ArrayOf<string> binderTarget40 = default(global::Opc.Ua.ArrayOf<string>);
                // Builds the address list from the section via the ArrayOf<string> overload, with
                // defaultValueIfNotFound false.
                BindCore(section39, ref binderTarget40, defaultValueIfNotFound: false, binderOptions);
                ((global::Opc.Ua.ServerBaseConfiguration)instance).BaseAddresses = binderTarget40;
            }
            else
            {
                ((global::Opc.Ua.ServerBaseConfiguration)instance).BaseAddresses = ((global::Opc.Ua.ServerBaseConfiguration)instance).BaseAddresses;
            }

            // AlternateBaseAddresses
            var section41 = AsConfigWithChildren(configuration.GetSection("AlternateBaseAddresses")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // AlternateBaseAddresses follows the BaseAddresses pattern, also through the
            // base-class cast.
            if (section41 is not null)
            {
                _ = ((global::Opc.Ua.ServerBaseConfiguration)instance).AlternateBaseAddresses;
                // The target starts from default, so earlier alternate addresses do not survive
                // when the section exists.
                global::Opc.Ua.ArrayOf<string> binderTarget42 = default(global::Opc.Ua.ArrayOf<string>);
                BindCore(section41, ref binderTarget42, defaultValueIfNotFound: false, binderOptions);
                ((global::Opc.Ua.ServerBaseConfiguration)instance).AlternateBaseAddresses = binderTarget42;
            }
            else
            {
                ((global::Opc.Ua.ServerBaseConfiguration)instance).AlternateBaseAddresses = ((global::Opc.Ua.ServerBaseConfiguration)instance).AlternateBaseAddresses;
            }

            // SecurityPolicies
            var section43 = AsConfigWithChildren(configuration.GetSection("SecurityPolicies")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // SecurityPolicies is bound the same way, with ServerSecurityPolicy elements, and
            // replaces the previous array when the section exists.
            if (section43 is not null)
            {
                _ = ((global::Opc.Ua.ServerBaseConfiguration)instance).SecurityPolicies;
                // A fresh default ArrayOf is the starting point, not the current policies.
                global::Opc.Ua.ArrayOf<global::Opc.Ua.ServerSecurityPolicy> binderTarget44 = default(global::Opc.Ua.ArrayOf<global::Opc.Ua.ServerSecurityPolicy>);
                BindCore(section43, ref binderTarget44, defaultValueIfNotFound: false, binderOptions);
                ((global::Opc.Ua.ServerBaseConfiguration)instance).SecurityPolicies = binderTarget44;
            }
            else
            {
                ((global::Opc.Ua.ServerBaseConfiguration)instance).SecurityPolicies = ((global::Opc.Ua.ServerBaseConfiguration)instance).SecurityPolicies;
            }

            // MinRequestThreadCount
            if (TryGetConfigurationValue(configuration, "MinRequestThreadCount", out string? stringValue45))
            {
                // Empty text is skipped. For example, if MinRequestThreadCount is "10" and
                // MaxRequestThreadCount is "", the minimum becomes 10 and the maximum keeps its
                // earlier value; the two are not checked against each other here.
                if (!string.IsNullOrEmpty(stringValue45))
                {
                    ((global::Opc.Ua.ServerBaseConfiguration)instance).MinRequestThreadCount = ParseInt(stringValue45, configuration.GetSection("MinRequestThreadCount").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                ((global::Opc.Ua.ServerBaseConfiguration)instance).MinRequestThreadCount = ((global::Opc.Ua.ServerBaseConfiguration)instance).MinRequestThreadCount;
            }

            // MaxRequestThreadCount
            if (TryGetConfigurationValue(configuration, "MaxRequestThreadCount", out string? stringValue46))
            {
                // MaxRequestThreadCount follows the same skip-empty, parse-with-path rule through
                // the base-class cast.
                if (!string.IsNullOrEmpty(stringValue46))
                {
                    ((global::Opc.Ua.ServerBaseConfiguration)instance).MaxRequestThreadCount = ParseInt(stringValue46, configuration.GetSection("MaxRequestThreadCount").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                ((global::Opc.Ua.ServerBaseConfiguration)instance).MaxRequestThreadCount = ((global::Opc.Ua.ServerBaseConfiguration)instance).MaxRequestThreadCount;
            }

            // MaxQueuedRequestCount
            if (TryGetConfigurationValue(configuration, "MaxQueuedRequestCount", out string? stringValue47))
            {
                // MaxQueuedRequestCount is parsed as an int under the same rules; an absent key is
                // only written back when defaults are requested.
                if (!string.IsNullOrEmpty(stringValue47))
                {
                    ((global::Opc.Ua.ServerBaseConfiguration)instance).MaxQueuedRequestCount = ParseInt(stringValue47, configuration.GetSection("MaxQueuedRequestCount").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                ((global::Opc.Ua.ServerBaseConfiguration)instance).MaxQueuedRequestCount = ((global::Opc.Ua.ServerBaseConfiguration)instance).MaxQueuedRequestCount;
            }

            // DecoupleHeldPublishRequests
            if (TryGetConfigurationValue(configuration, "DecoupleHeldPublishRequests", out string? stringValue48))
            {
                // DecoupleHeldPublishRequests is the one flag in this method, converted by
                // ParseBool when its text is not empty.
                if (!string.IsNullOrEmpty(stringValue48))
                {
                    ((global::Opc.Ua.ServerBaseConfiguration)instance).DecoupleHeldPublishRequests = ParseBool(stringValue48, configuration.GetSection("DecoupleHeldPublishRequests").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                ((global::Opc.Ua.ServerBaseConfiguration)instance).DecoupleHeldPublishRequests = ((global::Opc.Ua.ServerBaseConfiguration)instance).DecoupleHeldPublishRequests;
            }

            // TypeId - Opc.Ua.ExpandedNodeId
            var section49 = AsConfigWithChildren(configuration.GetSection("TypeId")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // TypeId is looked up and discarded; the instance's TypeId is not changed.
            _ = section49;

            // BinaryEncodingId - Opc.Ua.ExpandedNodeId
            var section50 = AsConfigWithChildren(configuration.GetSection("BinaryEncodingId")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // BinaryEncodingId is only looked up.
            _ = section50;

            // XmlEncodingId - Opc.Ua.ExpandedNodeId
            var section51 = AsConfigWithChildren(configuration.GetSection("XmlEncodingId")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // XmlEncodingId is only looked up, ending the method.
            _ = section51;
        }

        /// <summary>Binds configuration values to an instance of type System.ReadOnlySpan`1[[Opc.Ua.XmlElement, Opc.Ua.Types, Version=2.0.3.0, Culture=neutral, PublicKeyToken=c6f637ee422d8feb]].</summary>
        public static void BindCore(global::Microsoft.Extensions.Configuration.IConfiguration configuration, ref global::System.ReadOnlySpan<global::Opc.Ua.XmlElement> instance, bool defaultValueIfNotFound, global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            // For ReadOnlySpan<XmlElement>, this overload validates keys and then only fetches
            // Empty, leaving the span as it was.
            ValidateConfigurationKeys(typeof(global::System.ReadOnlySpan<global::Opc.Ua.XmlElement>), s_configKeys_System__ReadOnlySpan___Opc__Ua__XmlElement___, configuration, binderOptions);

            // Empty - Opc.Ua.XmlElement[]
            var section52 = AsConfigWithChildren(configuration.GetSection("Empty")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // Empty is dropped.
            _ = section52;
        }

        /// <summary>Binds configuration values to an instance of type System.ReadOnlyMemory`1[[Opc.Ua.XmlElement, Opc.Ua.Types, Version=2.0.3.0, Culture=neutral, PublicKeyToken=c6f637ee422d8feb]].</summary>
        public static void BindCore(global::Microsoft.Extensions.Configuration.IConfiguration configuration, ref global::System.ReadOnlyMemory<global::Opc.Ua.XmlElement> instance, bool defaultValueIfNotFound, global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            // The ReadOnlyMemory<XmlElement> overload fetches Empty and Span after validation and
            // binds neither.
            ValidateConfigurationKeys(typeof(global::System.ReadOnlyMemory<global::Opc.Ua.XmlElement>), s_configKeys_System__ReadOnlyMemory___Opc__Ua__XmlElement___, configuration, binderOptions);

            // Empty - Opc.Ua.XmlElement[]
            var section54 = AsConfigWithChildren(configuration.GetSection("Empty")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // Empty is only looked up.
            _ = section54;

            // Span - System.ReadOnlySpan`1[[Opc.Ua.XmlElement, Opc.Ua.Types, Version=2.0.3.0, Culture=neutral, PublicKeyToken=c6f637ee422d8feb]]
            var section55 = AsConfigWithChildren(configuration.GetSection("Span")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // Span is only looked up.
            _ = section55;
        }

        /// <summary>Binds configuration values to an instance of type Opc.Ua.ArrayOf`1[[Opc.Ua.XmlElement, Opc.Ua.Types, Version=2.0.3.0, Culture=neutral, PublicKeyToken=c6f637ee422d8feb]].</summary>
        public static void BindCore(global::Microsoft.Extensions.Configuration.IConfiguration configuration, ref global::Opc.Ua.ArrayOf<global::Opc.Ua.XmlElement> instance, bool defaultValueIfNotFound, global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            // The ArrayOf<XmlElement> overload validates keys, then fetches Memory and Span
            // without binding them, so the ref value, default when called for Extensions, is
            // returned unchanged.
            ValidateConfigurationKeys(typeof(global::Opc.Ua.ArrayOf<global::Opc.Ua.XmlElement>), s_configKeys_Opc__Ua__ArrayOf___Opc__Ua__XmlElement___, configuration, binderOptions);

            // Memory - System.ReadOnlyMemory`1[[Opc.Ua.XmlElement, Opc.Ua.Types, Version=2.0.3.0, Culture=neutral, PublicKeyToken=c6f637ee422d8feb]]
            var section57 = AsConfigWithChildren(configuration.GetSection("Memory")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // Memory is fetched and dropped.
            _ = section57;

            // Span - System.ReadOnlySpan`1[[Opc.Ua.XmlElement, Opc.Ua.Types, Version=2.0.3.0, Culture=neutral, PublicKeyToken=c6f637ee422d8feb]]
            var section58 = AsConfigWithChildren(configuration.GetSection("Span")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // Span is fetched and dropped.
            _ = section58;
        }

        /// <summary>Binds configuration values to an instance of type Opc.Ua.TraceConfiguration.</summary>
        public static void BindCore(global::Microsoft.Extensions.Configuration.IConfiguration configuration, ref global::Opc.Ua.TraceConfiguration instance, bool defaultValueIfNotFound, global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            // TraceConfiguration is bound from three keys, validated first, followed by the
            // ExpandedNodeId lookups shared with the other OPC UA types.
            ValidateConfigurationKeys(typeof(global::Opc.Ua.TraceConfiguration), s_configKeys_Opc__Ua__TraceConfiguration, configuration, binderOptions);

            // OutputFilePath
            if (TryGetConfigurationValue(configuration, "OutputFilePath", out string? stringValue59))
            {
                // OutputFilePath is taken as found, including empty text, with no parsing.
                instance.OutputFilePath = stringValue59;
            }
            else if (defaultValueIfNotFound)
            {
                // When the key is missing and defaults are requested, a null path is left null and
                // a non-null one is written back to itself.
                if (instance.OutputFilePath is not null)
                {
                    instance.OutputFilePath = instance.OutputFilePath;
                }
            }

            // DeleteOnLoad
            if (TryGetConfigurationValue(configuration, "DeleteOnLoad", out string? stringValue60))
            {
                // An empty DeleteOnLoad value is skipped, keeping the current flag.
                if (!string.IsNullOrEmpty(stringValue60))
                {
                    // ParseBool converts the text and receives the path ending in ":DeleteOnLoad".
                    instance.DeleteOnLoad = ParseBool(stringValue60, configuration.GetSection("DeleteOnLoad").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                // When the key is absent and defaults are requested, the flag is written back
                // unchanged.
                instance.DeleteOnLoad = instance.DeleteOnLoad;
            }

            // TraceMasks
            if (TryGetConfigurationValue(configuration, "TraceMasks", out string? stringValue61))
            {
                // An empty TraceMasks value is ignored rather than parsed.
                if (!string.IsNullOrEmpty(stringValue61))
                {
                    // TraceMasks is stored as an int, so text like "515" becomes 515 through
                    // ParseInt.
                    instance.TraceMasks = ParseInt(stringValue61, configuration.GetSection("TraceMasks").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                // When the key is absent and defaults are requested, TraceMasks is reassigned to
                // itself.
                instance.TraceMasks = instance.TraceMasks;
            }

            // TypeId - Opc.Ua.ExpandedNodeId
            var section62 = AsConfigWithChildren(configuration.GetSection("TypeId")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // TypeId is fetched and discarded.
            _ = section62;

            // BinaryEncodingId - Opc.Ua.ExpandedNodeId
            var section63 = AsConfigWithChildren(configuration.GetSection("BinaryEncodingId")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // BinaryEncodingId is fetched and discarded.
            _ = section63;

            // XmlEncodingId - Opc.Ua.ExpandedNodeId
            var section64 = AsConfigWithChildren(configuration.GetSection("XmlEncodingId")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // XmlEncodingId is fetched and discarded, ending the method.
            _ = section64;
        }

        /// <summary>Binds configuration values to an instance of type Opc.Ua.ICertificateManager.</summary>
        public static void BindCore(global::Microsoft.Extensions.Configuration.IConfiguration configuration, ref global::Opc.Ua.ICertificateManager instance, bool defaultValueIfNotFound, global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            // After the key check, this overload only reads CertificateProvider when a section for
            // it exists. It assigns nothing, so the ICertificateManager passed by ref comes back
            // unchanged.
            ValidateConfigurationKeys(typeof(global::Opc.Ua.ICertificateManager), s_configKeys_Opc__Ua__ICertificateManager, configuration, binderOptions);

            // CertificateProvider
            var section65 = AsConfigWithChildren(configuration.GetSection("CertificateProvider")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // Only a non-null CertificateProvider section leads to the getter read below.
            if (section65 is not null)
            {
                // The getter runs and its result is discarded; no values are bound into the
                // provider.
                _ = instance.CertificateProvider;
            }
        }

        /// <summary>Binds configuration values to an instance of type Opc.Ua.ApplicationConfiguration.</summary>
        public static void BindCore(global::Microsoft.Extensions.Configuration.IConfiguration configuration, ref global::Opc.Ua.ApplicationConfiguration instance, bool defaultValueIfNotFound, global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            // The ApplicationConfiguration overload validates keys, then walks the top-level keys
            // in order. Each nested section recurses into its own overload. If CertificateManager
            // is null while its section exists, an exception stops the walk after all earlier
            // properties have already been written.
            ValidateConfigurationKeys(typeof(global::Opc.Ua.ApplicationConfiguration), s_configKeys_Opc__Ua__ApplicationConfiguration, configuration, binderOptions);

            // Properties
            var section66 = AsConfigWithChildren(configuration.GetSection("Properties")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // Properties is bound into the existing dictionary object only; there is no else
            // branch.
            if (section66 is not null)
            {
                // The local copy holds the same dictionary reference, and it is not assigned back
                // to Properties afterwards.
                global::System.Collections.Generic.IDictionary<string, object>? binderTarget67 = instance.Properties;
                // When Properties is null, the section is skipped silently and no dictionary is
                // created.
                if (binderTarget67 is not null)
                {
                    // Binds into the dictionary through the IDictionary<string, object> overload,
                    // with defaultValueIfNotFound false.
                    BindCore(section66, ref binderTarget67, defaultValueIfNotFound: false, binderOptions);
                }
            }

            // ExtensionObjects
            var section68 = AsConfigWithChildren(configuration.GetSection("ExtensionObjects")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // ExtensionObjects is handled like Properties: it is bound into the existing list, or
            // skipped when the list is null.
            if (section68 is not null)
            {
                global::System.Collections.Generic.IList<object>? binderTarget69 = instance.ExtensionObjects;
                // A null list means the section is ignored and no new list is created.
                if (binderTarget69 is not null)
                {
                    // Entries are bound through the IList<object> overload, and the local
                    // reference is not written back.
                    BindCore(section68, ref binderTarget69, defaultValueIfNotFound: false, binderOptions);
                }
            }

            // ApplicationName
            if (TryGetConfigurationValue(configuration, "ApplicationName", out string? stringValue70))
            {
                // ApplicationName is set exactly as found, so empty text gives an empty name.
                instance.ApplicationName = stringValue70;
            }
            else if (defaultValueIfNotFound)
            {
                // When the key is missing and defaults are requested, only a non-null name is
                // written back.
                if (instance.ApplicationName is not null)
                {
                    instance.ApplicationName = instance.ApplicationName;
                }
            }

            // ApplicationUri
            if (TryGetConfigurationValue(configuration, "ApplicationUri", out string? stringValue71))
            {
                // ApplicationUri takes the raw text, with no empty check.
                instance.ApplicationUri = stringValue71;
            }
            else if (defaultValueIfNotFound)
            {
                // A null ApplicationUri stays null when the key is missing.
                if (instance.ApplicationUri is not null)
                {
                    instance.ApplicationUri = instance.ApplicationUri;
                }
            }

            // ProductUri
            if (TryGetConfigurationValue(configuration, "ProductUri", out string? stringValue72))
            {
                // ProductUri takes the raw text, with no empty check.
                instance.ProductUri = stringValue72;
            }
            else if (defaultValueIfNotFound)
            {
                // A null ProductUri stays null when the key is missing.
                if (instance.ProductUri is not null)
                {
                    instance.ProductUri = instance.ProductUri;
                }
            }

            // ApplicationType
            if (TryGetConfigurationValue(configuration, "ApplicationType", out string? stringValue73))
            {
                // An empty ApplicationType value is skipped, keeping the current type.
                if (!string.IsNullOrEmpty(stringValue73))
                {
                    // ParseEnum<ApplicationType> turns text naming a member into that enum value
                    // and receives the key path.
                    instance.ApplicationType = ParseEnum<global::Opc.Ua.ApplicationType>(stringValue73, configuration.GetSection("ApplicationType").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                // When the key is absent and defaults are requested, ApplicationType is written
                // back to itself.
                instance.ApplicationType = instance.ApplicationType;
            }

            // SecurityConfiguration
            var section74 = AsConfigWithChildren(configuration.GetSection("SecurityConfiguration")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // SecurityConfiguration is bound in place: the existing object, or a new one if null,
            // is filled and assigned back.
            if (section74 is not null)
            {
                // Reusing the existing object keeps values not named in the section, since the
                // nested call does not write absent keys.
                global::Opc.Ua.SecurityConfiguration binderTarget75 = instance.SecurityConfiguration ?? new global::Opc.Ua.SecurityConfiguration();
                BindCore(section74, ref binderTarget75, defaultValueIfNotFound: false, binderOptions);
                instance.SecurityConfiguration = binderTarget75;
            }
            else
            {
                // With no section, the property is reassigned unchanged and no object is created.
                instance.SecurityConfiguration = instance.SecurityConfiguration;
            }

            // TransportConfigurations
            var section76 = AsConfigWithChildren(configuration.GetSection("TransportConfigurations")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // TransportConfigurations is replaced from a default ArrayOf when its section exists,
            // so earlier entries are dropped.
            if (section76 is not null)
            {
                _ = instance.TransportConfigurations;
                // The target starts from default rather than the current list.
                global::Opc.Ua.ArrayOf<global::Opc.Ua.TransportConfiguration> binderTarget77 = default(global::Opc.Ua.ArrayOf<global::Opc.Ua.TransportConfiguration>);
                BindCore(section76, ref binderTarget77, defaultValueIfNotFound: false, binderOptions);
                // The bound array replaces the previous one.
                instance.TransportConfigurations = binderTarget77;
            }
            else
            {
                // Without a section, the list is written back to itself.
                instance.TransportConfigurations = instance.TransportConfigurations;
            }

            // TransportQuotas
            var section78 = AsConfigWithChildren(configuration.GetSection("TransportQuotas")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // TransportQuotas uses the reuse-or-create rule, so quotas set in code survive unless
            // the section names them.
            if (section78 is not null)
            {
                // A new TransportQuotas is created only when the property is null.
                global::Opc.Ua.TransportQuotas binderTarget79 = instance.TransportQuotas ?? new global::Opc.Ua.TransportQuotas();
                BindCore(section78, ref binderTarget79, defaultValueIfNotFound: false, binderOptions);
                instance.TransportQuotas = binderTarget79;
            }
            else
            {
                // With no section, the quotas are reassigned unchanged.
                instance.TransportQuotas = instance.TransportQuotas;
            }

            // ServerConfiguration
            var section80 = AsConfigWithChildren(configuration.GetSection("ServerConfiguration")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // ServerConfiguration follows the same reuse-or-create pattern as the other nested
            // objects.
            if (section80 is not null)
            {
                // The existing ServerConfiguration is reused when present, and a new one is
                // created otherwise.
                global::Opc.Ua.ServerConfiguration binderTarget81 = instance.ServerConfiguration ?? new global::Opc.Ua.ServerConfiguration();
                BindCore(section80, ref binderTarget81, defaultValueIfNotFound: false, binderOptions);
                instance.ServerConfiguration = binderTarget81;
            }
            else
            {
                // Without a section, the current value, possibly null, is written back.
                instance.ServerConfiguration = instance.ServerConfiguration;
            }

            // ClientConfiguration
            var section82 = AsConfigWithChildren(configuration.GetSection("ClientConfiguration")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // ClientConfiguration recurses into the ClientConfiguration overload above, which in
            // turn recurses into ReverseConnect, giving key paths such as
            // "ClientConfiguration:ReverseConnect:HoldTime".
            if (section82 is not null)
            {
                // The existing client settings are reused, so values set in code stay unless the
                // section overrides them.
                global::Opc.Ua.ClientConfiguration binderTarget83 = instance.ClientConfiguration ?? new global::Opc.Ua.ClientConfiguration();
                BindCore(section82, ref binderTarget83, defaultValueIfNotFound: false, binderOptions);
                // The bound object is assigned back, which attaches it when it was newly created.
                instance.ClientConfiguration = binderTarget83;
            }
            else
            {
                // With no section, the client configuration is reassigned unchanged.
                instance.ClientConfiguration = instance.ClientConfiguration;
            }

            // DiscoveryServerConfiguration
            var section84 = AsConfigWithChildren(configuration.GetSection("DiscoveryServerConfiguration")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // DiscoveryServerConfiguration is bound through its overload above after reusing or
            // creating the object.
            if (section84 is not null)
            {
                // A new DiscoveryServerConfiguration is created only when the property is null.
                global::Opc.Ua.DiscoveryServerConfiguration binderTarget85 = instance.DiscoveryServerConfiguration ?? new global::Opc.Ua.DiscoveryServerConfiguration();
                BindCore(section84, ref binderTarget85, defaultValueIfNotFound: false, binderOptions);
                instance.DiscoveryServerConfiguration = binderTarget85;
            }
            else
            {
                // Without a section, the current value is written back.
                instance.DiscoveryServerConfiguration = instance.DiscoveryServerConfiguration;
            }

            // Extensions
            var section86 = AsConfigWithChildren(configuration.GetSection("Extensions")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // Extensions starts from a default ArrayOf<XmlElement> and receives whatever that
            // overload leaves, which from the code above is the unchanged default.
            if (section86 is not null)
            {
                _ = instance.Extensions;
                // The current extensions do not seed the target.
                global::Opc.Ua.ArrayOf<global::Opc.Ua.XmlElement> binderTarget87 = default(global::Opc.Ua.ArrayOf<global::Opc.Ua.XmlElement>);
                BindCore(section86, ref binderTarget87, defaultValueIfNotFound: false, binderOptions);
                // The nested result replaces Extensions.
                instance.Extensions = binderTarget87;
            }
            else
            {
                // With no section, Extensions is reassigned as it is.
                instance.Extensions = instance.Extensions;
            }

            // TraceConfiguration
            var section88 = AsConfigWithChildren(configuration.GetSection("TraceConfiguration")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // TraceConfiguration reuses or creates its object and binds through the
            // TraceConfiguration overload.
            if (section88 is not null)
            {
                // A new TraceConfiguration is created only when the property is null.
                global::Opc.Ua.TraceConfiguration binderTarget89 = instance.TraceConfiguration ?? new global::Opc.Ua.TraceConfiguration();
                BindCore(section88, ref binderTarget89, defaultValueIfNotFound: false, binderOptions);
                instance.TraceConfiguration = binderTarget89;
            }
            else
            {
                // Without a section, the trace settings are reassigned unchanged.
                instance.TraceConfiguration = instance.TraceConfiguration;
            }

            // DisableHiResClock
            if (TryGetConfigurationValue(configuration, "DisableHiResClock", out string? stringValue90))
            {
                // An empty DisableHiResClock value leaves the flag as it was.
                if (!string.IsNullOrEmpty(stringValue90))
                {
                    // ParseBool converts the text, together with the path ending in
                    // ":DisableHiResClock".
                    instance.DisableHiResClock = ParseBool(stringValue90, configuration.GetSection("DisableHiResClock").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                // When the key is absent and defaults are requested, the flag is written back to
                // itself.
                instance.DisableHiResClock = instance.DisableHiResClock;
            }

            // CertificateManager
            var section91 = AsConfigWithChildren(configuration.GetSection("CertificateManager")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // An interface cannot be constructed, so binding needs an existing CertificateManager;
            // there is no else branch when the section is absent.
            if (section91 is not null)
            {
                global::Opc.Ua.ICertificateManager? binderTarget92 = instance.CertificateManager;
                // Only a non-null manager is passed on to the ICertificateManager overload.
                if (binderTarget92 is not null)
                {
                    BindCore(section91, ref binderTarget92, defaultValueIfNotFound: false, binderOptions);
                    // The ref local is assigned back; that overload does not replace it, so the
                    // same manager is written again.
                    instance.CertificateManager = binderTarget92;
                }
                else
                {
                    // A CertificateManager section with a null manager throws here. Everything
                    // bound earlier in this method stays set, and the ExpandedNodeId lookups below
                    // are not reached.
                    throw new global::System.InvalidOperationException("Cannot create instance of type 'Opc.Ua.ICertificateManager' because it is missing a public instance constructor.");
                }
            }

            // TypeId - Opc.Ua.ExpandedNodeId
            var section93 = AsConfigWithChildren(configuration.GetSection("TypeId")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // TypeId is fetched and discarded.
            _ = section93;

            // BinaryEncodingId - Opc.Ua.ExpandedNodeId
            var section94 = AsConfigWithChildren(configuration.GetSection("BinaryEncodingId")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // BinaryEncodingId is fetched and discarded.
            _ = section94;

            // XmlEncodingId - Opc.Ua.ExpandedNodeId
            var section95 = AsConfigWithChildren(configuration.GetSection("XmlEncodingId")) as
                global::Microsoft.Extensions.Configuration.IConfigurationSection;
            // XmlEncodingId is fetched and discarded, ending the method.
            _ = section95;
        }

        /// <summary>Binds configuration values to an instance of type System.IO.Stream.</summary>
        public static void BindCore(global::Microsoft.Extensions.Configuration.IConfiguration configuration, ref global::System.IO.Stream instance, bool defaultValueIfNotFound, global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            // Keys are validated, then Position, ReadTimeout and WriteTimeout are set in that
            // order on the live stream. On the base Stream class, the timeout setters throw
            // InvalidOperationException unless a derived stream overrides them.
            ValidateConfigurationKeys(typeof(global::System.IO.Stream), s_configKeys_System__IO__Stream, configuration, binderOptions);

            // Position
            if (TryGetConfigurationValue(configuration, "Position", out string? stringValue96))
            {
                // An empty Position value is skipped, leaving the stream where it is.
                if (!string.IsNullOrEmpty(stringValue96))
                {
                    // Position is a long, so ParseLong is used; "1024" moves the stream to offset
                    // 1024. A stream that cannot seek generally throws NotSupportedException on
                    // this setter.
                    instance.Position = ParseLong(stringValue96, configuration.GetSection("Position").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                // Both the Position getter and setter run here, so a missing key with
                // defaultValueIfNotFound true still touches the stream.
                instance.Position = instance.Position;
            }

            // ReadTimeout
            if (TryGetConfigurationValue(configuration, "ReadTimeout", out string? stringValue97))
            {
                // An empty ReadTimeout value is ignored.
                if (!string.IsNullOrEmpty(stringValue97))
                {
                    // Text such as "5000" becomes 5000 through ParseInt before it reaches the
                    // ReadTimeout setter.
                    instance.ReadTimeout = ParseInt(stringValue97, configuration.GetSection("ReadTimeout").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                // The getter and setter both run, so a stream without timeout support reacts here
                // even though no key was given.
                instance.ReadTimeout = instance.ReadTimeout;
            }

            // WriteTimeout
            if (TryGetConfigurationValue(configuration, "WriteTimeout", out string? stringValue98))
            {
                // An empty WriteTimeout value is ignored.
                if (!string.IsNullOrEmpty(stringValue98))
                {
                    // WriteTimeout is parsed as an int with the key path, just as ReadTimeout is.
                    instance.WriteTimeout = ParseInt(stringValue98, configuration.GetSection("WriteTimeout").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                // When the key is absent and defaults are requested, WriteTimeout is written back
                // to itself, which calls both the getter and the setter.
                instance.WriteTimeout = instance.WriteTimeout;
            }
        }
    }
}
