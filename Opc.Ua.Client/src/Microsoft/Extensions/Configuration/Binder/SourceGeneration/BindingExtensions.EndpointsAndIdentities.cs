/*
 * Copies values from an IConfiguration tree onto OPC UA endpoint, identity, token-policy and
 * related option objects, with one BindCore overload per target type and the same BinderOptions
 * passed all the way down. Each overload first hands its section and a per-type key list to
 * ValidateConfigurationKeys. It then reads scalar keys with TryGetConfigurationValue, converting
 * them through ParseInt, ParseBool, ParseEnum or ParseSystemUri, and descends into child sections
 * by calling the overload for the member's type. Every nested call passes false for
 * defaultValueIfNotFound, so only the outermost call can ask for missing keys to be written back.
 * Some overloads reach each other in cycles (ConfiguredEndpoint to Collection to Endpoints and
 * back; TimeZoneInfo to Local and Utc), so recursion depth follows the depth of the configuration
 * tree.
 */
namespace Microsoft.Extensions.Configuration.Binder.SourceGeneration
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Runtime.Versioning;
    using Microsoft.Extensions.Configuration;
    using Microsoft.Extensions.DependencyInjection;

    internal static partial class BindingExtensions
    {
        /// <summary>
        /// Binds the integer limits and the one boolean flag of an EndpointConfiguration, and every
        /// key follows the same rule. If the key is found with text, the text is parsed and stored.
        /// If it is found but empty, the member keeps its value. If it is absent and
        /// defaultValueIfNotFound is true, the member is written with its current value. For
        /// example "MaxMessageSize": "4194304" sets MaxMessageSize to 4194304, while
        /// "MaxMessageSize": "" leaves it unchanged.
        /// </summary>
        public static void BindCore(
           IConfiguration configuration,
           ref global::Opc.Ua.EndpointConfiguration instance,
           bool defaultValueIfNotFound,
           BinderOptions binderOptions)
        {
            // Key validation runs before any member is assigned, so if it throws, the instance is
            // left exactly as it came in.
            ValidateConfigurationKeys(typeof(global::Opc.Ua.EndpointConfiguration), s_configKeys_Opc__Ua__EndpointConfiguration, configuration, binderOptions);
            // One configValue variable is reused for every key below, and each
            // TryGetConfigurationValue call overwrites it.
            string? configValue;

            if (TryGetConfigurationValue(configuration, "MaxEncodingNestingLevels", out configValue))
            {
                // For these value-type members an empty string counts as "no value": the parse is
                // skipped and the old number stays.
                if (!string.IsNullOrEmpty(configValue))
                {
                    // The key's full section path is passed to ParseInt alongside the text, so the
                    // parser knows which configuration entry the text came from.
                    instance.MaxEncodingNestingLevels = ParseInt(configValue, configuration.GetSection("MaxEncodingNestingLevels").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                // A missing key under defaultValueIfNotFound writes the member with its own
                // current value, so the stored number does not change.
                instance.MaxEncodingNestingLevels = instance.MaxEncodingNestingLevels!;
            }
            if (TryGetConfigurationValue(configuration, "MaxDecoderRecoveries", out configValue))
            {
                if (!string.IsNullOrEmpty(configValue))
                {
                    instance.MaxDecoderRecoveries = ParseInt(configValue, configuration.GetSection("MaxDecoderRecoveries").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxDecoderRecoveries = instance.MaxDecoderRecoveries!;
            }
            if (TryGetConfigurationValue(configuration, "OperationTimeout", out configValue))
            {
                if (!string.IsNullOrEmpty(configValue))
                {
                    // OperationTimeout is read as a plain integer with no unit conversion in this
                    // code: "120000" becomes 120000.
                    instance.OperationTimeout = ParseInt(configValue, configuration.GetSection("OperationTimeout").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.OperationTimeout = instance.OperationTimeout!;
            }
            if (TryGetConfigurationValue(configuration, "UseBinaryEncoding", out configValue))
            {
                if (!string.IsNullOrEmpty(configValue))
                {
                    // UseBinaryEncoding is the only member in this overload that goes through
                    // ParseBool rather than ParseInt.
                    instance.UseBinaryEncoding = ParseBool(configValue, configuration.GetSection("UseBinaryEncoding").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.UseBinaryEncoding = instance.UseBinaryEncoding!;
            }
            if (TryGetConfigurationValue(configuration, "MaxStringLength", out configValue))
            {
                if (!string.IsNullOrEmpty(configValue))
                {
                    // MaxStringLength and the other size limits below take whatever integer
                    // ParseInt returns; this method applies no range check of its own.
                    instance.MaxStringLength = ParseInt(configValue, configuration.GetSection("MaxStringLength").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxStringLength = instance.MaxStringLength!;
            }
            if (TryGetConfigurationValue(configuration, "MaxByteStringLength", out configValue))
            {
                if (!string.IsNullOrEmpty(configValue))
                {
                    instance.MaxByteStringLength = ParseInt(configValue, configuration.GetSection("MaxByteStringLength").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxByteStringLength = instance.MaxByteStringLength!;
            }
            if (TryGetConfigurationValue(configuration, "MaxArrayLength", out configValue))
            {
                if (!string.IsNullOrEmpty(configValue))
                {
                    instance.MaxArrayLength = ParseInt(configValue, configuration.GetSection("MaxArrayLength").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxArrayLength = instance.MaxArrayLength!;
            }
            if (TryGetConfigurationValue(configuration, "MaxMessageSize", out configValue))
            {
                if (!string.IsNullOrEmpty(configValue))
                {
                    instance.MaxMessageSize = ParseInt(configValue, configuration.GetSection("MaxMessageSize").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxMessageSize = instance.MaxMessageSize!;
            }
            if (TryGetConfigurationValue(configuration, "MaxBufferSize", out configValue))
            {
                if (!string.IsNullOrEmpty(configValue))
                {
                    instance.MaxBufferSize = ParseInt(configValue, configuration.GetSection("MaxBufferSize").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxBufferSize = instance.MaxBufferSize!;
            }
            if (TryGetConfigurationValue(configuration, "ChannelLifetime", out configValue))
            {
                if (!string.IsNullOrEmpty(configValue))
                {
                    // ChannelLifetime and SecurityTokenLifetime follow the same found, empty and
                    // missing rules as the size limits above.
                    instance.ChannelLifetime = ParseInt(configValue, configuration.GetSection("ChannelLifetime").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.ChannelLifetime = instance.ChannelLifetime!;
            }
            if (TryGetConfigurationValue(configuration, "SecurityTokenLifetime", out configValue))
            {
                if (!string.IsNullOrEmpty(configValue))
                {
                    instance.SecurityTokenLifetime = ParseInt(configValue, configuration.GetSection("SecurityTokenLifetime").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.SecurityTokenLifetime = instance.SecurityTokenLifetime!;
            }
            _ = AsConfigWithChildren(configuration.GetSection("TypeId")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("BinaryEncodingId")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("XmlEncodingId")) as IConfigurationSection;
        }

        /// <summary>
        /// Binds only PolicyId onto a UserIdentityToken. Unlike the numeric keys, a found string
        /// key is assigned as it is, so "PolicyId": "" replaces the existing PolicyId with an empty
        /// string.
        /// </summary>
        public static void BindCore(
           IConfiguration configuration,
           ref global::Opc.Ua.UserIdentityToken instance,
           bool defaultValueIfNotFound,
           BinderOptions binderOptions)
        {
            // Validation uses the UserIdentityToken key list, which is a separate list from the
            // UserTokenPolicy one even though both types carry a PolicyId.
            ValidateConfigurationKeys(typeof(global::Opc.Ua.UserIdentityToken), s_configKeys_Opc__Ua__UserIdentityToken, configuration, binderOptions);
            string? configValue;

            if (TryGetConfigurationValue(configuration, "PolicyId", out configValue))
            {
                // The ! only silences the nullable warning. If the key is reported as found with a
                // null value, null is stored.
                instance.PolicyId = configValue!;
            }
            else if (defaultValueIfNotFound)
            {
                // A missing string key under defaultValueIfNotFound is written back only when the
                // current value is non-null, so a null PolicyId stays null without being
                // reassigned.
                if (instance.PolicyId is not null)
                {
                    instance.PolicyId = instance.PolicyId!;
                }
            }
            _ = AsConfigWithChildren(configuration.GetSection("TypeId")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("BinaryEncodingId")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("XmlEncodingId")) as IConfigurationSection;
        }

        /// <summary>
        /// Binds a ReverseConnectEndpoint. Enabled is parsed as a boolean, and empty text is
        /// ignored. ServerUri and Thumbprint follow the string rule, where any found value, an
        /// empty one included, replaces the current one.
        /// </summary>
        public static void BindCore(
           IConfiguration configuration,
           ref global::Opc.Ua.ReverseConnectEndpoint instance,
           bool defaultValueIfNotFound,
           BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.ReverseConnectEndpoint), s_configKeys_Opc__Ua__ReverseConnectEndpoint, configuration, binderOptions);
            string? configValue;

            if (TryGetConfigurationValue(configuration, "Enabled", out configValue))
            {
                if (!string.IsNullOrEmpty(configValue))
                {
                    // For example "Enabled": "true" is parsed and stored, while "Enabled": ""
                    // skips the parse and leaves Enabled as it was.
                    instance.Enabled = ParseBool(configValue, configuration.GetSection("Enabled").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.Enabled = instance.Enabled!;
            }
            if (TryGetConfigurationValue(configuration, "ServerUri", out configValue))
            {
                // ServerUri is stored as raw text with no URI parsing, unlike TcpProxyUrl and
                // EndpointUrl elsewhere, which go through ParseSystemUri.
                instance.ServerUri = configValue!;
            }
            else if (defaultValueIfNotFound)
            {
                if (instance.ServerUri is not null)
                {
                    instance.ServerUri = instance.ServerUri!;
                }
            }
            if (TryGetConfigurationValue(configuration, "Thumbprint", out configValue))
            {
                // Thumbprint is stored exactly as configured; this method does no normalisation or
                // format check on it.
                instance.Thumbprint = configValue!;
            }
            else if (defaultValueIfNotFound)
            {
                if (instance.Thumbprint is not null)
                {
                    instance.Thumbprint = instance.Thumbprint!;
                }
            }
            _ = AsConfigWithChildren(configuration.GetSection("TypeId")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("BinaryEncodingId")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("XmlEncodingId")) as IConfigurationSection;
        }

        /// <summary>
        /// Appends to the existing list rather than replacing it: entries already present stay, and
        /// each qualifying child section adds one new ConfiguredEndpoint. defaultValueIfNotFound is
        /// not read here.
        /// </summary>
        public static void BindCore(
           IConfiguration configuration,
           ref global::System.Collections.Generic.List<global::Opc.Ua.ConfiguredEndpoint> instance,
           bool defaultValueIfNotFound,
           BinderOptions binderOptions)
        {
            foreach (IConfigurationSection section in configuration.GetChildren())
            {
                // A child qualifies when it has no scalar value or has children of its own. With
                // Endpoints:0:EndpointUrl = "a" and Endpoints:1 = "b", child 0 yields one endpoint
                // and the bare scalar child 1 is skipped.
                if (string.IsNullOrEmpty(section.Value) || ((IConfiguration)section).GetChildren().Any())
                {
                    // Every element starts from a ConfiguredEndpoint built by its parameterless
                    // constructor, so its values are that constructor's defaults plus whatever
                    // this child section sets.
                    global::Opc.Ua.ConfiguredEndpoint element = new global::Opc.Ua.ConfiguredEndpoint()!;
                    // Children are bound with defaultValueIfNotFound false, so keys a child does
                    // not mention keep the constructor's values.
                    BindCore((IConfiguration)section, ref element!, false, binderOptions);
                    // An element is added only after its binding returns. If binding throws, that
                    // element is not added, but elements added earlier in the loop remain in the
                    // list.
                    instance.Add(element);
                }
            }
        }

        /// <summary>
        /// Binds a ConfiguredEndpointCollection. The array members KnownHosts and DiscoveryUrls are
        /// replaced wholesale when their section exists. Endpoints and DefaultConfiguration are
        /// bound into the objects the collection already holds and are skipped when those are null.
        /// </summary>
        public static void BindCore(
           IConfiguration configuration,
           ref global::Opc.Ua.ConfiguredEndpointCollection instance,
           bool defaultValueIfNotFound,
           BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.ConfiguredEndpointCollection), s_configKeys_Opc__Ua__ConfiguredEndpointCollection, configuration, binderOptions);
            // The as-cast yields null whenever AsConfigWithChildren does not return an
            // IConfigurationSection, and that sends KnownHosts to the else branch.
            IConfigurationSection? configurationSection18 = AsConfigWithChildren(configuration.GetSection("KnownHosts")) as IConfigurationSection;
            if (configurationSection18 is not null)
            {
                _ = instance.KnownHosts;
                // The hosts are bound into a fresh default ArrayOf<string> and then assigned.
                // Existing KnownHosts entries are therefore not merged with configured ones; the
                // property ends up holding only what the binding produced.
                global::Opc.Ua.ArrayOf<string> temp18 = default(global::Opc.Ua.ArrayOf<string>);
                BindCore(configurationSection18, ref temp18, false, binderOptions);
                instance.KnownHosts = temp18;
            }
            else
            {
                // With no KnownHosts section, the property is assigned its own value, and its
                // contents stay as they were.
                instance.KnownHosts = instance.KnownHosts;
            }
            IConfigurationSection? configurationSection19 = AsConfigWithChildren(configuration.GetSection("Endpoints")) as IConfigurationSection;
            if (configurationSection19 is not null)
            {
                // Endpoints is bound in place, so the collection's own list receives the appended
                // elements. A null Endpoints list means the section is ignored and no list is
                // created.
                global::System.Collections.Generic.List<global::Opc.Ua.ConfiguredEndpoint>? temp19 = instance.Endpoints;
                if (temp19 is not null)
                {
                    BindCore(configurationSection19, ref temp19, false, binderOptions);
                }
            }
            // TcpProxyUrl has three found cases. A null value clears the property to null, empty
            // text leaves it unchanged, and any other text is converted by ParseSystemUri together
            // with the key's section path.
            if (TryGetConfigurationValue(configuration, "TcpProxyUrl", out string? configValue))
            {
                if (configValue is null)
                {
                    instance.TcpProxyUrl = null!;
                }
                else if (!string.IsNullOrEmpty(configValue))
                {
                    instance.TcpProxyUrl = ParseSystemUri(configValue, configuration.GetSection("TcpProxyUrl").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                // For a missing key under defaultValueIfNotFound, the current Uri is written back
                // only if it is non-null.
                global::System.Uri? temp20 = instance.TcpProxyUrl;
                if (temp20 is not null)
                {
                    instance.TcpProxyUrl = temp20;
                }
            }
            IConfigurationSection? configurationSection20 = AsConfigWithChildren(configuration.GetSection("DiscoveryUrls")) as IConfigurationSection;
            if (configurationSection20 is not null)
            {
                _ = instance.DiscoveryUrls;
                // DiscoveryUrls follows the same replace-not-merge rule as KnownHosts: a fresh
                // array is bound and then assigned.
                global::Opc.Ua.ArrayOf<string> temp21 = default(global::Opc.Ua.ArrayOf<string>);
                BindCore(configurationSection20, ref temp21, false, binderOptions);
                instance.DiscoveryUrls = temp21;
            }
            else
            {
                instance.DiscoveryUrls = instance.DiscoveryUrls;
            }
            IConfigurationSection? configurationSection21 = AsConfigWithChildren(configuration.GetSection("DefaultConfiguration")) as IConfigurationSection;
            if (configurationSection21 is not null)
            {
                // DefaultConfiguration is bound only when the collection already has one. Because
                // it is a reference type, changes made through temp22 are visible through the
                // collection without assigning it back.
                global::Opc.Ua.EndpointConfiguration? temp22 = instance.DefaultConfiguration;
                if (temp22 is not null)
                {
                    BindCore(configurationSection21, ref temp22, false, binderOptions);
                }
            }
            _ = AsConfigWithChildren(configuration.GetSection("TypeId")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("BinaryEncodingId")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("XmlEncodingId")) as IConfigurationSection;
        }

        /// <summary>
        /// Binds a UserTokenPolicy. It has four string keys that follow the found-value-replaces
        /// rule, and TokenType, which is parsed as the UserTokenType enum.
        /// </summary>
        public static void BindCore(
           IConfiguration configuration,
           ref global::Opc.Ua.UserTokenPolicy instance,
           bool defaultValueIfNotFound,
           BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.UserTokenPolicy), s_configKeys_Opc__Ua__UserTokenPolicy, configuration, binderOptions);
            string? configValue;

            if (TryGetConfigurationValue(configuration, "PolicyId", out configValue))
            {
                instance.PolicyId = configValue!;
            }
            else if (defaultValueIfNotFound)
            {
                if (instance.PolicyId is not null)
                {
                    instance.PolicyId = instance.PolicyId!;
                }
            }
            if (TryGetConfigurationValue(configuration, "TokenType", out configValue))
            {
                if (!string.IsNullOrEmpty(configValue))
                {
                    // "TokenType": "" skips ParseEnum entirely, so the enum is never parsed from
                    // empty text and keeps its previous value.
                    instance.TokenType = ParseEnum<global::Opc.Ua.UserTokenType>(configValue, configuration.GetSection("TokenType").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.TokenType = instance.TokenType!;
            }
            if (TryGetConfigurationValue(configuration, "IssuedTokenType", out configValue))
            {
                // IssuedTokenType here is a plain string, unlike the IUserIdentity member of the
                // same name, which is bound as an XmlQualifiedName section.
                instance.IssuedTokenType = configValue!;
            }
            else if (defaultValueIfNotFound)
            {
                if (instance.IssuedTokenType is not null)
                {
                    instance.IssuedTokenType = instance.IssuedTokenType!;
                }
            }
            if (TryGetConfigurationValue(configuration, "IssuerEndpointUrl", out configValue))
            {
                instance.IssuerEndpointUrl = configValue!;
            }
            else if (defaultValueIfNotFound)
            {
                if (instance.IssuerEndpointUrl is not null)
                {
                    instance.IssuerEndpointUrl = instance.IssuerEndpointUrl!;
                }
            }
            if (TryGetConfigurationValue(configuration, "SecurityPolicyUri", out configValue))
            {
                instance.SecurityPolicyUri = configValue!;
            }
            else if (defaultValueIfNotFound)
            {
                if (instance.SecurityPolicyUri is not null)
                {
                    instance.SecurityPolicyUri = instance.SecurityPolicyUri!;
                }
            }
            _ = AsConfigWithChildren(configuration.GetSection("TypeId")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("BinaryEncodingId")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("XmlEncodingId")) as IConfigurationSection;
        }

        /// <summary>
        /// Binds a ConfiguredEndpoint using two strategies for object-valued members.
        /// Configuration, UserIdentity, ReverseConnect and SelectedUserTokenPolicy are created when
        /// null, bound and stored back, so their section always leaves a non-null value.
        /// Description and Collection are bound only into instances that already exist and are
        /// skipped when null.
        /// </summary>
        public static void BindCore(
           IConfiguration configuration,
           ref global::Opc.Ua.ConfiguredEndpoint instance,
           bool defaultValueIfNotFound,
           BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.ConfiguredEndpoint), s_configKeys_Opc__Ua__ConfiguredEndpoint, configuration, binderOptions);
            IConfigurationSection? configurationSection22 = AsConfigWithChildren(configuration.GetSection("Description")) as IConfigurationSection;
            if (configurationSection22 is not null)
            {
                // A null Description is not created, and its section is then ignored.
                global::Opc.Ua.EndpointDescription? temp23 = instance.Description;
                if (temp23 is not null)
                {
                    BindCore(configurationSection22, ref temp23, false, binderOptions);
                }
            }
            IConfigurationSection? configurationSection23 = AsConfigWithChildren(configuration.GetSection("Configuration")) as IConfigurationSection;
            if (configurationSection23 is not null)
            {
                // An existing Configuration is reused, so keys absent from the section keep their
                // old values. Only a null Configuration is replaced by a new one. For example, a
                // section holding only MaxMessageSize on a null Configuration gives a default
                // EndpointConfiguration with that one limit set.
                global::Opc.Ua.EndpointConfiguration? temp24 = instance.Configuration ??
                    new global::Opc.Ua.EndpointConfiguration()!;
                BindCore(configurationSection23, ref temp24!, false, binderOptions);
                // Assigning back is needed because the object may have just been created; without
                // this line a fresh instance would be discarded.
                instance.Configuration = temp24;
            }
            else
            {
                // With no Configuration section, the property is written with its own current
                // value, which may be null.
                instance.Configuration = instance.Configuration!;
            }
            string? configValue;

            if (TryGetConfigurationValue(configuration, "UpdateBeforeConnect", out configValue))
            {
                if (!string.IsNullOrEmpty(configValue))
                {
                    instance.UpdateBeforeConnect = ParseBool(configValue, configuration.GetSection("UpdateBeforeConnect").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.UpdateBeforeConnect = instance.UpdateBeforeConnect!;
            }
            if (TryGetConfigurationValue(configuration, "BinaryEncodingSupport", out configValue))
            {
                if (!string.IsNullOrEmpty(configValue))
                {
                    // BinaryEncodingSupport is parsed as its enum type, with the section path
                    // supplied to ParseEnum.
                    instance.BinaryEncodingSupport = ParseEnum<global::Opc.Ua.BinaryEncodingSupport>(configValue, configuration.GetSection("BinaryEncodingSupport").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.BinaryEncodingSupport = instance.BinaryEncodingSupport!;
            }
            if (TryGetConfigurationValue(configuration, "SelectedUserTokenPolicyIndex", out configValue))
            {
                if (!string.IsNullOrEmpty(configValue))
                {
                    // SelectedUserTokenPolicyIndex is stored as parsed. This method does not check
                    // it against any list of policies.
                    instance.SelectedUserTokenPolicyIndex = ParseInt(configValue, configuration.GetSection("SelectedUserTokenPolicyIndex").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.SelectedUserTokenPolicyIndex = instance.SelectedUserTokenPolicyIndex!;
            }
            IConfigurationSection? configurationSection24 = AsConfigWithChildren(configuration.GetSection("UserIdentity")) as IConfigurationSection;
            if (configurationSection24 is not null)
            {
                // As with Configuration, an existing UserIdentity keeps any values its section
                // does not mention, and only a null one is replaced by a new token.
                global::Opc.Ua.UserIdentityToken? temp25 = instance.UserIdentity ??
                    new global::Opc.Ua.UserIdentityToken()!;
                BindCore(configurationSection24, ref temp25!, false, binderOptions);
                instance.UserIdentity = temp25;
            }
            else
            {
                instance.UserIdentity = instance.UserIdentity!;
            }
            IConfigurationSection? configurationSection25 = AsConfigWithChildren(configuration.GetSection("ReverseConnect")) as IConfigurationSection;
            if (configurationSection25 is not null)
            {
                // ReverseConnect is created on demand in the same way, so configuring only
                // "Enabled" on a null value produces a new ReverseConnectEndpoint with just that
                // flag set.
                global::Opc.Ua.ReverseConnectEndpoint? temp26 = instance.ReverseConnect ??
                    new global::Opc.Ua.ReverseConnectEndpoint()!;
                BindCore(configurationSection25, ref temp26!, false, binderOptions);
                instance.ReverseConnect = temp26;
            }
            else
            {
                instance.ReverseConnect = instance.ReverseConnect!;
            }
            IConfigurationSection? configurationSection26 = AsConfigWithChildren(configuration.GetSection("Extensions")) as IConfigurationSection;
            if (configurationSection26 is not null)
            {
                _ = instance.Extensions;
                // Extensions is replaced wholesale from a fresh ArrayOf<XmlElement>, the same way
                // KnownHosts is.
                global::Opc.Ua.ArrayOf<global::Opc.Ua.XmlElement> temp27 = default(global::Opc.Ua.ArrayOf<global::Opc.Ua.XmlElement>);
                BindCore(configurationSection26, ref temp27, false, binderOptions);
                instance.Extensions = temp27;
            }
            else
            {
                instance.Extensions = instance.Extensions;
            }
            _ = AsConfigWithChildren(configuration.GetSection("DiscoveryEndpoints")) as IConfigurationSection;
            IConfigurationSection? configurationSection27 = AsConfigWithChildren(configuration.GetSection("Collection")) as IConfigurationSection;
            if (configurationSection27 is not null)
            {
                // Collection is bound in place. That overload can reach ConfiguredEndpoint again
                // through Endpoints, so each such step consumes one more level of the
                // configuration tree.
                global::Opc.Ua.ConfiguredEndpointCollection? temp28 = instance.Collection;
                if (temp28 is not null)
                {
                    BindCore(configurationSection27, ref temp28, false, binderOptions);
                }
            }
            // EndpointUrl uses the same three-way rule as TcpProxyUrl: null clears it, empty text
            // leaves it unchanged, and other text is parsed into a Uri.
            if (TryGetConfigurationValue(configuration, "EndpointUrl", out configValue))
            {
                if (configValue is null)
                {
                    instance.EndpointUrl = null!;
                }
                else if (!string.IsNullOrEmpty(configValue))
                {
                    instance.EndpointUrl = ParseSystemUri(configValue, configuration.GetSection("EndpointUrl").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                global::System.Uri? temp29 = instance.EndpointUrl;
                if (temp29 is not null)
                {
                    instance.EndpointUrl = temp29;
                }
            }
            IConfigurationSection? configurationSection28 = AsConfigWithChildren(configuration.GetSection("SelectedUserTokenPolicy")) as IConfigurationSection;
            if (configurationSection28 is not null)
            {
                // SelectedUserTokenPolicy is created when null and stored back, so a section here
                // always leaves a non-null policy, independent of SelectedUserTokenPolicyIndex.
                global::Opc.Ua.UserTokenPolicy? temp30 = instance.SelectedUserTokenPolicy ??
                    new global::Opc.Ua.UserTokenPolicy()!;
                BindCore(configurationSection28, ref temp30!, false, binderOptions);
                instance.SelectedUserTokenPolicy = temp30;
            }
            else
            {
                instance.SelectedUserTokenPolicy = instance.SelectedUserTokenPolicy!;
            }
            _ = AsConfigWithChildren(configuration.GetSection("TypeId")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("BinaryEncodingId")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("XmlEncodingId")) as IConfigurationSection;
        }

        /// <summary>
        /// Performs only key validation for IClientIdentityProvider; no members are assigned.
        /// </summary>
        public static void BindCore(
           IConfiguration configuration,
           ref global::Opc.Ua.Identity.IClientIdentityProvider instance,
           bool defaultValueIfNotFound,
           BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.Identity.IClientIdentityProvider), s_configKeys_Opc__Ua__Identity__IClientIdentityProvider, configuration, binderOptions);
        }

        /// <summary>
        /// Performs only key validation. The IUserIdentity overload calls this for IssuedTokenType,
        /// so a configured section there is checked but changes no value.
        /// </summary>
        public static void BindCore(
           IConfiguration configuration,
           ref global::System.Xml.XmlQualifiedName instance,
           bool defaultValueIfNotFound,
           BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::System.Xml.XmlQualifiedName), s_configKeys_System__Xml__XmlQualifiedName, configuration, binderOptions);
        }

        /// <summary>
        /// Validates keys and looks up Empty; the span itself is never modified.
        /// </summary>
        public static void BindCore(
           IConfiguration configuration,
           ref global::System.ReadOnlySpan<global::Opc.Ua.NodeId> instance,
           bool defaultValueIfNotFound,
           BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::System.ReadOnlySpan<global::Opc.Ua.NodeId>), s_configKeys_System__ReadOnlySpan___Opc__Ua__NodeId___, configuration, binderOptions);
            _ = AsConfigWithChildren(configuration.GetSection("Empty")) as IConfigurationSection;
        }

        /// <summary>
        /// Validates keys and looks up Empty and Span; the memory value is left untouched.
        /// </summary>
        public static void BindCore(
           IConfiguration configuration,
           ref global::System.ReadOnlyMemory<global::Opc.Ua.NodeId> instance,
           bool defaultValueIfNotFound,
           BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::System.ReadOnlyMemory<global::Opc.Ua.NodeId>), s_configKeys_System__ReadOnlyMemory___Opc__Ua__NodeId___, configuration, binderOptions);
            _ = AsConfigWithChildren(configuration.GetSection("Empty")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("Span")) as IConfigurationSection;
        }

        /// <summary>
        /// Validates keys for an ArrayOf&lt;NodeId&gt; and looks up Memory and Span, without
        /// assigning to the instance.
        /// </summary>
        public static void BindCore(
           IConfiguration configuration,
           ref global::Opc.Ua.ArrayOf<global::Opc.Ua.NodeId> instance,
           bool defaultValueIfNotFound,
           BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.ArrayOf<global::Opc.Ua.NodeId>), s_configKeys_Opc__Ua__ArrayOf___Opc__Ua__NodeId___, configuration, binderOptions);
            _ = AsConfigWithChildren(configuration.GetSection("Memory")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("Span")) as IConfigurationSection;
        }

        /// <summary>
        /// Reaches the token through TokenHandler.Token. When the Token exists, the PolicyId from
        /// its section is written onto that existing UserIdentityToken; a null Token means the
        /// section is skipped.
        /// </summary>
        public static void BindCore(
           IConfiguration configuration,
           ref global::Opc.Ua.IUserIdentityTokenHandler instance,
           bool defaultValueIfNotFound,
           BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.IUserIdentityTokenHandler), s_configKeys_Opc__Ua__IUserIdentityTokenHandler, configuration, binderOptions);
            IConfigurationSection? configurationSection34 = AsConfigWithChildren(configuration.GetSection("Token")) as IConfigurationSection;
            if (configurationSection34 is not null)
            {
                global::Opc.Ua.UserIdentityToken? temp35 = instance.Token;
                if (temp35 is not null)
                {
                    BindCore(configurationSection34, ref temp35, false, binderOptions);
                }
            }
        }

        /// <summary>
        /// Creates nothing. IssuedTokenType goes only through XmlQualifiedName validation, and
        /// TokenHandler leads down to the token's PolicyId. Every path needs objects that already
        /// exist on the identity.
        /// </summary>
        public static void BindCore(
           IConfiguration configuration,
           ref global::Opc.Ua.IUserIdentity instance,
           bool defaultValueIfNotFound,
           BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.IUserIdentity), s_configKeys_Opc__Ua__IUserIdentity, configuration, binderOptions);
            IConfigurationSection? configurationSection35 = AsConfigWithChildren(configuration.GetSection("IssuedTokenType")) as IConfigurationSection;
            if (configurationSection35 is not null)
            {
                global::System.Xml.XmlQualifiedName? temp36 = instance.IssuedTokenType;
                if (temp36 is not null)
                {
                    BindCore(configurationSection35, ref temp36, false, binderOptions);
                }
            }
            _ = AsConfigWithChildren(configuration.GetSection("GrantedRoleIds")) as IConfigurationSection;
            // The chain is TokenHandler, then its Token, then PolicyId, and a null at any link
            // stops the binding for that branch.
            IConfigurationSection? configurationSection36 = AsConfigWithChildren(configuration.GetSection("TokenHandler")) as IConfigurationSection;
            if (configurationSection36 is not null)
            {
                global::Opc.Ua.IUserIdentityTokenHandler? temp37 = instance.TokenHandler;
                if (temp37 is not null)
                {
                    if (temp37 is not null)
                    {
                        BindCore(configurationSection36, ref temp37, false, binderOptions);
                    }
                    else
                    {
                        throw new InvalidOperationException("Cannot create instance of type 'Opc.Ua.IUserIdentityTokenHandler' because it is missing a public instance constructor.");
                    }
                }
            }
        }

        /// <summary>
        /// Assigns nothing onto TimeZoneInfo. The Local and Utc sections lead into
        /// TimeZoneInfo.Local and TimeZoneInfo.Utc, which recurse into this same overload, so the
        /// net effect is key validation at each nested level. A Local:Utc section, for instance,
        /// validates three levels and stores no value.
        /// </summary>
        public static void BindCore(
           IConfiguration configuration,
           ref global::System.TimeZoneInfo instance,
           bool defaultValueIfNotFound,
           BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::System.TimeZoneInfo), s_configKeys_System__TimeZoneInfo, configuration, binderOptions);
            IConfigurationSection? configurationSection55 = AsConfigWithChildren(configuration.GetSection("Local")) as IConfigurationSection;
            if (configurationSection55 is not null)
            {
                global::System.TimeZoneInfo? temp56 = global::System.TimeZoneInfo.Local;
                if (temp56 is not null)
                {
                    if (temp56 is not null)
                    {
                        BindCore(configurationSection55, ref temp56, false, binderOptions);
                    }
                    else
                    {
                        throw new InvalidOperationException("Cannot create instance of type 'System.TimeZoneInfo' because it is missing a public instance constructor.");
                    }
                }
            }
            IConfigurationSection? configurationSection56 = AsConfigWithChildren(configuration.GetSection("Utc")) as IConfigurationSection;
            if (configurationSection56 is not null)
            {
                global::System.TimeZoneInfo? temp57 = global::System.TimeZoneInfo.Utc;
                if (temp57 is not null)
                {
                    if (temp57 is not null)
                    {
                        BindCore(configurationSection56, ref temp57, false, binderOptions);
                    }
                    else
                    {
                        throw new InvalidOperationException("Cannot create instance of type 'System.TimeZoneInfo' because it is missing a public instance constructor.");
                    }
                }
            }
        }

        /// <summary>
        /// LocalTimeZone leads to the TimeZoneInfo overload, and System recurses here with
        /// TimeProvider.System. Nothing is assigned back to the instance.
        /// </summary>
        public static void BindCore(
           IConfiguration configuration,
           ref global::System.TimeProvider instance,
           bool defaultValueIfNotFound,
           BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::System.TimeProvider), s_configKeys_System__TimeProvider, configuration, binderOptions);
            IConfigurationSection? configurationSection64 = AsConfigWithChildren(configuration.GetSection("LocalTimeZone")) as IConfigurationSection;
            if (configurationSection64 is not null)
            {
                global::System.TimeZoneInfo temp65 = instance.LocalTimeZone;
                if (temp65 is not null)
                {
                    if (temp65 is not null)
                    {
                        BindCore(configurationSection64, ref temp65, false, binderOptions);
                    }
                    else
                    {
                        throw new InvalidOperationException("Cannot create instance of type 'System.TimeZoneInfo' because it is missing a public instance constructor.");
                    }
                }
            }
            IConfigurationSection? configurationSection65 = AsConfigWithChildren(configuration.GetSection("System")) as IConfigurationSection;
            if (configurationSection65 is not null)
            {
                global::System.TimeProvider? temp66 = global::System.TimeProvider.System;
                if (temp66 is not null)
                {
                    if (temp66 is not null)
                    {
                        BindCore(configurationSection65, ref temp66, false, binderOptions);
                    }
                    else
                    {
                        throw new InvalidOperationException("Cannot create instance of type 'System.TimeProvider' because it is missing a public instance constructor.");
                    }
                }
            }
        }

        /// <summary>
        /// Performs only key validation for ReconnectPolicyOptions; no option values are read here.
        /// </summary>
        public static void BindCore(
           IConfiguration configuration,
           ref global::Opc.Ua.Client.ReconnectPolicyOptions instance,
           bool defaultValueIfNotFound,
           BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.Client.ReconnectPolicyOptions), s_configKeys_Opc__Ua__Client__ReconnectPolicyOptions, configuration, binderOptions);
        }

        /// <summary>
        /// Validates keys and looks up Empty without changing the span.
        /// </summary>
        public static void BindCore(
           IConfiguration configuration,
           ref global::System.ReadOnlySpan<global::Opc.Ua.ConfiguredEndpoint> instance,
           bool defaultValueIfNotFound,
           BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::System.ReadOnlySpan<global::Opc.Ua.ConfiguredEndpoint>), s_configKeys_System__ReadOnlySpan___Opc__Ua__ConfiguredEndpoint___, configuration, binderOptions);
            _ = AsConfigWithChildren(configuration.GetSection("Empty")) as IConfigurationSection;
        }

        /// <summary>
        /// Validates keys and looks up Empty and Span without changing the memory value.
        /// </summary>
        public static void BindCore(
           IConfiguration configuration,
           ref global::System.ReadOnlyMemory<global::Opc.Ua.ConfiguredEndpoint> instance,
           bool defaultValueIfNotFound,
           BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::System.ReadOnlyMemory<global::Opc.Ua.ConfiguredEndpoint>), s_configKeys_System__ReadOnlyMemory___Opc__Ua__ConfiguredEndpoint___, configuration, binderOptions);
            _ = AsConfigWithChildren(configuration.GetSection("Empty")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("Span")) as IConfigurationSection;
        }

        /// <summary>
        /// Validates keys for an ArrayOf&lt;ConfiguredEndpoint&gt; and looks up Memory and Span. No
        /// endpoints are bound through this overload.
        /// </summary>
        public static void BindCore(
           IConfiguration configuration,
           ref global::Opc.Ua.ArrayOf<global::Opc.Ua.ConfiguredEndpoint> instance,
           bool defaultValueIfNotFound,
           BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.ArrayOf<global::Opc.Ua.ConfiguredEndpoint>), s_configKeys_Opc__Ua__ArrayOf___Opc__Ua__ConfiguredEndpoint___, configuration, binderOptions);
            _ = AsConfigWithChildren(configuration.GetSection("Memory")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("Span")) as IConfigurationSection;
        }

        /// <summary>
        /// Validates keys and looks up AlternateEndpoints; no endpoints are bound onto the options
        /// here.
        /// </summary>
        public static void BindCore(
           IConfiguration configuration,
           ref global::Opc.Ua.Client.NetworkRedundancyOptions instance,
           bool defaultValueIfNotFound,
           BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.Client.NetworkRedundancyOptions), s_configKeys_Opc__Ua__Client__NetworkRedundancyOptions, configuration, binderOptions);
            _ = AsConfigWithChildren(configuration.GetSection("AlternateEndpoints")) as IConfigurationSection;
        }

        /// <summary>
        /// ProbeIdentity is bound into an existing IUserIdentity and skipped when it is null. A
        /// MemberConnections section only causes the property to be read.
        /// </summary>
        public static void BindCore(
           IConfiguration configuration,
           ref global::Opc.Ua.Client.ServerRedundancyOptions instance,
           bool defaultValueIfNotFound,
           BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.Client.ServerRedundancyOptions), s_configKeys_Opc__Ua__Client__ServerRedundancyOptions, configuration, binderOptions);
            IConfigurationSection? configurationSection89 = AsConfigWithChildren(configuration.GetSection("ProbeIdentity")) as IConfigurationSection;
            if (configurationSection89 is not null)
            {
                global::Opc.Ua.IUserIdentity? temp90 = instance.ProbeIdentity;
                if (temp90 is not null)
                {
                    if (temp90 is not null)
                    {
                        BindCore(configurationSection89, ref temp90, false, binderOptions);
                    }
                    else
                    {
                        throw new InvalidOperationException("Cannot create instance of type 'Opc.Ua.IUserIdentity' because it is missing a public instance constructor.");
                    }
                }
            }
            if (AsConfigWithChildren(configuration.GetSection("MemberConnections")) is IConfigurationSection)
            {
                _ = instance.MemberConnections;
            }
        }

        /// <summary>
        /// Performs only key validation plus lookups of Now and NowIfDefault; the DateTimeUtc value
        /// is left unchanged.
        /// </summary>
        public static void BindCore(
           IConfiguration configuration,
           ref global::Opc.Ua.DateTimeUtc instance,
           bool defaultValueIfNotFound,
           BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.DateTimeUtc), s_configKeys_Opc__Ua__DateTimeUtc, configuration, binderOptions);
            _ = AsConfigWithChildren(configuration.GetSection("Now")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("NowIfDefault")) as IConfigurationSection;
        }

        /// <summary>
        /// Validates keys and looks up Empty; the span of subscription states is not modified.
        /// </summary>
        public static void BindCore(
           IConfiguration configuration,
           ref global::System.ReadOnlySpan<global::Opc.Ua.Client.SubscriptionState> instance,
           bool defaultValueIfNotFound,
           BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::System.ReadOnlySpan<global::Opc.Ua.Client.SubscriptionState>), s_configKeys_System__ReadOnlySpan___Opc__Ua__Client__SubscriptionState___, configuration, binderOptions);
            _ = AsConfigWithChildren(configuration.GetSection("Empty")) as IConfigurationSection;
        }
    }
}
