/*
 * Copies values from an IConfiguration tree into OPC UA configuration and description objects,
 * with one BindCore overload per target type, chosen by the type of the ref argument. Each
 * overload first hands its type and key set to ValidateConfigurationKeys. It then reads scalar
 * keys with TryGetConfigurationValue and converts them through ParseInt, ParseUint, ParseByte,
 * ParseEnum or ParseSystemUri, passing the section path along. Nested objects recurse:
 * EndpointDescription calls the ApplicationDescription overload for Server, which calls the
 * LocalizedText overload for ApplicationName. The Span, Memory, ArrayOf and ByteString overloads
 * only validate keys and look up sections, never assigning their instance, while the object[]
 * overload appends child values to an array.
 */
using System;
using System.Collections.Generic;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Primitives;

namespace Microsoft.Extensions.Configuration.Binder.SourceGeneration
{
    internal static partial class BindingExtensions
    {
        /// <summary>
        /// Binds the transport limits on TransportQuotas. Every numeric key follows the same
        /// three-way rule: a present non-empty value is parsed with ParseInt, a present empty value
        /// leaves the property untouched, and a missing key only matters when
        /// defaultValueIfNotFound is true. Example: with OperationTimeout set to "120000" and
        /// MaxStringLength set to "", OperationTimeout becomes 120000 and MaxStringLength keeps its
        /// current value.
        /// </summary>
        public static void BindCore(IConfiguration configuration, ref Opc.Ua.TransportQuotas instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            // Key validation runs before any property is written, so if it throws, the instance is
            // left exactly as it came in.
            ValidateConfigurationKeys(typeof(Opc.Ua.TransportQuotas), s_configKeys_Opc__Ua__TransportQuotas, configuration, binderOptions);
            if (TryGetConfigurationValue(configuration, "OperationTimeout", out string stringValue))
            {
                // An empty string counts as no value: parsing is skipped, so "" never reaches
                // ParseInt and the existing value survives.
                if (!string.IsNullOrEmpty(stringValue))
                {
                    // The full section path is passed alongside the text, so ParseInt knows the
                    // complete location of the key and not just its last segment.
                    instance.OperationTimeout = ParseInt(stringValue, configuration.GetSection("OperationTimeout").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                // With the key absent and defaultValueIfNotFound set, the current value is written
                // back through the setter, so the property ends with the value it already had.
                instance.OperationTimeout = instance.OperationTimeout;
            }
            if (TryGetConfigurationValue(configuration, "MaxStringLength", out string stringValue2))
            {
                if (!string.IsNullOrEmpty(stringValue2))
                {
                    instance.MaxStringLength = ParseInt(stringValue2, configuration.GetSection("MaxStringLength").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxStringLength = instance.MaxStringLength;
            }
            if (TryGetConfigurationValue(configuration, "MaxByteStringLength", out string stringValue3))
            {
                if (!string.IsNullOrEmpty(stringValue3))
                {
                    // Byte-string and array limits go through the same parse-or-keep rule as the
                    // string limit above.
                    instance.MaxByteStringLength = ParseInt(stringValue3, configuration.GetSection("MaxByteStringLength").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxByteStringLength = instance.MaxByteStringLength;
            }
            if (TryGetConfigurationValue(configuration, "MaxArrayLength", out string stringValue4))
            {
                if (!string.IsNullOrEmpty(stringValue4))
                {
                    instance.MaxArrayLength = ParseInt(stringValue4, configuration.GetSection("MaxArrayLength").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxArrayLength = instance.MaxArrayLength;
            }
            if (TryGetConfigurationValue(configuration, "MaxMessageSize", out string stringValue5))
            {
                if (!string.IsNullOrEmpty(stringValue5))
                {
                    // MaxMessageSize and MaxBufferSize are parsed independently; no relation
                    // between the two values is enforced here.
                    instance.MaxMessageSize = ParseInt(stringValue5, configuration.GetSection("MaxMessageSize").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxMessageSize = instance.MaxMessageSize;
            }
            if (TryGetConfigurationValue(configuration, "MaxBufferSize", out string stringValue6))
            {
                if (!string.IsNullOrEmpty(stringValue6))
                {
                    instance.MaxBufferSize = ParseInt(stringValue6, configuration.GetSection("MaxBufferSize").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxBufferSize = instance.MaxBufferSize;
            }
            if (TryGetConfigurationValue(configuration, "MaxEncodingNestingLevels", out string stringValue7))
            {
                if (!string.IsNullOrEmpty(stringValue7))
                {
                    instance.MaxEncodingNestingLevels = ParseInt(stringValue7, configuration.GetSection("MaxEncodingNestingLevels").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxEncodingNestingLevels = instance.MaxEncodingNestingLevels;
            }
            // Decoder recovery count follows the same rule, so a missing key with
            // defaultValueIfNotFound false leaves the property completely unwritten.
            if (TryGetConfigurationValue(configuration, "MaxDecoderRecoveries", out string stringValue8))
            {
                if (!string.IsNullOrEmpty(stringValue8))
                {
                    instance.MaxDecoderRecoveries = ParseInt(stringValue8, configuration.GetSection("MaxDecoderRecoveries").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxDecoderRecoveries = instance.MaxDecoderRecoveries;
            }
            // Lifetimes are parsed as plain int values with no unit conversion, so the configured
            // number is stored as written.
            if (TryGetConfigurationValue(configuration, "ChannelLifetime", out string stringValue9))
            {
                if (!string.IsNullOrEmpty(stringValue9))
                {
                    instance.ChannelLifetime = ParseInt(stringValue9, configuration.GetSection("ChannelLifetime").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.ChannelLifetime = instance.ChannelLifetime;
            }
            if (TryGetConfigurationValue(configuration, "SecurityTokenLifetime", out string stringValue10))
            {
                if (!string.IsNullOrEmpty(stringValue10))
                {
                    instance.SecurityTokenLifetime = ParseInt(stringValue10, configuration.GetSection("SecurityTokenLifetime").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.SecurityTokenLifetime = instance.SecurityTokenLifetime;
            }
            // The TypeId, BinaryEncodingId and XmlEncodingId sections are fetched and the results
            // discarded, so configuration under these keys never changes the instance. The same
            // three lines close each description overload below.
            _ = AsConfigWithChildren(configuration.GetSection("TypeId")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("BinaryEncodingId")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("XmlEncodingId")) as IConfigurationSection;
        }

        /// <summary>
        /// Validates keys for a ReadOnlySpan&lt;UserTokenPolicy&gt; target and looks up its Empty
        /// section, but never assigns instance, so the caller's span is unchanged.
        /// </summary>
        public static void BindCore(IConfiguration configuration, ref System.ReadOnlySpan<Opc.Ua.UserTokenPolicy> instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(System.ReadOnlySpan<Opc.Ua.UserTokenPolicy>), s_configKeys_System__ReadOnlySpan___Opc__Ua__UserTokenPolicy___, configuration, binderOptions);
            _ = AsConfigWithChildren(configuration.GetSection("Empty")) as IConfigurationSection;
        }

        /// <summary>
        /// For ReadOnlyMemory&lt;UserTokenPolicy&gt; the Empty and Span sections are looked up and
        /// discarded; instance is not written.
        /// </summary>
        public static void BindCore(IConfiguration configuration, ref System.ReadOnlyMemory<Opc.Ua.UserTokenPolicy> instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(System.ReadOnlyMemory<Opc.Ua.UserTokenPolicy>), s_configKeys_System__ReadOnlyMemory___Opc__Ua__UserTokenPolicy___, configuration, binderOptions);
            _ = AsConfigWithChildren(configuration.GetSection("Empty")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("Span")) as IConfigurationSection;
        }

        /// <summary>
        /// ArrayOf&lt;UserTokenPolicy&gt; binding checks keys and looks up Memory and Span without
        /// writing instance, so a caller that passes default gets default back.
        /// EndpointDescription.UserIdentityTokens is bound through this overload.
        /// </summary>
        public static void BindCore(IConfiguration configuration, ref Opc.Ua.ArrayOf<Opc.Ua.UserTokenPolicy> instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(Opc.Ua.ArrayOf<Opc.Ua.UserTokenPolicy>), s_configKeys_Opc__Ua__ArrayOf___Opc__Ua__UserTokenPolicy___, configuration, binderOptions);
            _ = AsConfigWithChildren(configuration.GetSection("Memory")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("Span")) as IConfigurationSection;
        }

        /// <summary>
        /// SamplingRateGroup span binding only validates keys and looks up Empty; the span is not
        /// modified.
        /// </summary>
        public static void BindCore(IConfiguration configuration, ref System.ReadOnlySpan<Opc.Ua.SamplingRateGroup> instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(System.ReadOnlySpan<Opc.Ua.SamplingRateGroup>), s_configKeys_System__ReadOnlySpan___Opc__Ua__SamplingRateGroup___, configuration, binderOptions);
            _ = AsConfigWithChildren(configuration.GetSection("Empty")) as IConfigurationSection;
        }

        /// <summary>
        /// SamplingRateGroup memory binding looks up Empty and Span and leaves instance as passed.
        /// </summary>
        public static void BindCore(IConfiguration configuration, ref System.ReadOnlyMemory<Opc.Ua.SamplingRateGroup> instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(System.ReadOnlyMemory<Opc.Ua.SamplingRateGroup>), s_configKeys_System__ReadOnlyMemory___Opc__Ua__SamplingRateGroup___, configuration, binderOptions);
            _ = AsConfigWithChildren(configuration.GetSection("Empty")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("Span")) as IConfigurationSection;
        }

        /// <summary>
        /// ArrayOf&lt;SamplingRateGroup&gt; binding validates keys and discards the Memory and Span
        /// lookups, leaving instance as passed.
        /// </summary>
        public static void BindCore(IConfiguration configuration, ref Opc.Ua.ArrayOf<Opc.Ua.SamplingRateGroup> instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(Opc.Ua.ArrayOf<Opc.Ua.SamplingRateGroup>), s_configKeys_Opc__Ua__ArrayOf___Opc__Ua__SamplingRateGroup___, configuration, binderOptions);
            _ = AsConfigWithChildren(configuration.GetSection("Memory")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("Span")) as IConfigurationSection;
        }

        /// <summary>
        /// Appends the values of the direct children, as strings, to the end of the existing array
        /// rather than replacing it. Example: instance holds 2 items and the section has children
        /// 0="a" and 1="b"; num is 2, the array is resized to 4, and "a" and "b" land at indexes 2
        /// and 3. No key validation runs in this overload.
        /// </summary>
        public static void BindCore(IConfiguration configuration, ref object[] instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            List<object?> list = new List<object?>();
            // Children are processed in the order GetChildren yields them; each child's own value
            // is read by passing a null key.
            foreach (IConfigurationSection configurationSection in configuration.GetChildren())
            {
                // A child for which no value is reported is skipped, so the appended count can be
                // smaller than the child count.
                if (TryGetConfigurationValue(configurationSection, null, out string? stringValue))
                {
                    list.Add(stringValue);
                }
            }
            // instance must not be null, because its Length is read before resizing; the
            // TranslationInfo overload checks for null before calling.
            int num = instance!.Length;
            // Array.Resize replaces the array referenced by instance with a larger copy, which is
            // why the parameter is ref and callers must read it back.
            Array.Resize(ref instance, num + list!.Count);
            list.CopyTo(instance, num);
        }

        /// <summary>
        /// Binds TranslationInfo by filling Args from configuration; no other member is assigned.
        /// </summary>
        public static void BindCore(IConfiguration configuration, ref Opc.Ua.TranslationInfo instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(Opc.Ua.TranslationInfo), s_configKeys_Opc__Ua__TranslationInfo, configuration, binderOptions);
            // Args is bound only when AsConfigWithChildren yields a section and only into an
            // existing non-null array; a null Args stays null and the configured values are
            // dropped.
            if (AsConfigWithChildren(configuration.GetSection("Args")) is IConfigurationSection configurationSection)
            {
                object?[] args = instance.Args;
                if (((Array?)args) != null)
                {
                    // false is passed for defaultValueIfNotFound, and the object[] overload does
                    // not read that flag anyway.
                    BindCore(configurationSection, ref args, false, binderOptions);
                    // Args is written back because Array.Resize produced a new array; without this
                    // the appended values would be lost.
                    instance.Args = args;
                }
            }
        }

        /// <summary>
        /// LocalizedText binding validates keys and looks up TranslationInfo but assigns nothing,
        /// so a LocalizedText bound here keeps whatever value it had on entry.
        /// </summary>
        public static void BindCore(IConfiguration configuration, ref Opc.Ua.LocalizedText instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(Opc.Ua.LocalizedText), s_configKeys_Opc__Ua__LocalizedText, configuration, binderOptions);
            _ = AsConfigWithChildren(configuration.GetSection("TranslationInfo")) as IConfigurationSection;
        }

        /// <summary>
        /// Binds an ApplicationDescription. String keys are copied as found, including empty
        /// strings, whereas numeric and enum keys skip an empty value. The nested ApplicationName
        /// and DiscoveryUrls are built as new values instead of being merged into the existing
        /// ones.
        /// </summary>
        public static void BindCore(IConfiguration configuration, ref Opc.Ua.ApplicationDescription instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(Opc.Ua.ApplicationDescription), s_configKeys_Opc__Ua__ApplicationDescription, configuration, binderOptions);
            if (TryGetConfigurationValue(configuration, "ApplicationUri", out string stringValue))
            {
                // The raw string is stored without parsing, so a present "" replaces an existing
                // URI with an empty one.
                instance.ApplicationUri = stringValue;
            }
            else if (defaultValueIfNotFound)
            {
                // In the missing-key branch a string is written back only when it is non-null, so
                // a null property stays null without being reassigned.
                string applicationUri = instance.ApplicationUri;
                if (((string?)applicationUri) != null)
                {
                    instance.ApplicationUri = applicationUri;
                }
            }
            if (TryGetConfigurationValue(configuration, "ProductUri", out string stringValue2))
            {
                instance.ProductUri = stringValue2;
            }
            else if (defaultValueIfNotFound)
            {
                string productUri = instance.ProductUri;
                if (((string?)productUri) != null)
                {
                    instance.ProductUri = productUri;
                }
            }
            // ApplicationName is rebuilt only when AsConfigWithChildren yields a section;
            // otherwise the current value is written back unchanged.
            if (AsConfigWithChildren(configuration.GetSection("ApplicationName")) is IConfigurationSection configurationSection)
            {
                // The existing value is read and discarded, and the new value comes from
                // InitializeOpc__Ua__LocalizedText, so nothing from the previous ApplicationName
                // carries over.
                _ = instance.ApplicationName;
                Opc.Ua.LocalizedText applicationName = InitializeOpc__Ua__LocalizedText(configurationSection, binderOptions);
                // Because the LocalizedText overload assigns nothing, the stored result is exactly
                // what the initializer produced from configurationSection.
                BindCore(configurationSection, ref applicationName, false, binderOptions);
                instance.ApplicationName = applicationName;
            }
            else
            {
                instance.ApplicationName = instance.ApplicationName;
            }
            if (TryGetConfigurationValue(configuration, "ApplicationType", out string stringValue3))
            {
                if (!string.IsNullOrEmpty(stringValue3))
                {
                    // Enum text goes to ParseEnum together with the section path; an empty value
                    // is skipped just as it is for numeric keys.
                    instance.ApplicationType = ParseEnum<Opc.Ua.ApplicationType>(stringValue3, configuration.GetSection("ApplicationType").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.ApplicationType = instance.ApplicationType;
            }
            if (TryGetConfigurationValue(configuration, "GatewayServerUri", out string stringValue4))
            {
                instance.GatewayServerUri = stringValue4;
            }
            else if (defaultValueIfNotFound)
            {
                string gatewayServerUri = instance.GatewayServerUri;
                if (((string?)gatewayServerUri) != null)
                {
                    instance.GatewayServerUri = gatewayServerUri;
                }
            }
            if (TryGetConfigurationValue(configuration, "DiscoveryProfileUri", out string stringValue5))
            {
                instance.DiscoveryProfileUri = stringValue5;
            }
            else if (defaultValueIfNotFound)
            {
                string discoveryProfileUri = instance.DiscoveryProfileUri;
                if (((string?)discoveryProfileUri) != null)
                {
                    instance.DiscoveryProfileUri = discoveryProfileUri;
                }
            }
            // DiscoveryUrls starts from a default ArrayOf<string> rather than the current list, so
            // any URLs already on the instance are replaced by what the ArrayOf<string> overload
            // builds from the section.
            if (AsConfigWithChildren(configuration.GetSection("DiscoveryUrls")) is IConfigurationSection configurationSection2)
            {
                _ = instance.DiscoveryUrls;
                Opc.Ua.ArrayOf<string> discoveryUrls;
                discoveryUrls = default(Opc.Ua.ArrayOf<string>);
                BindCore(configurationSection2, ref discoveryUrls, false, binderOptions);
                instance.DiscoveryUrls = discoveryUrls;
            }
            else
            {
                instance.DiscoveryUrls = instance.DiscoveryUrls;
            }
            _ = AsConfigWithChildren(configuration.GetSection("TypeId")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("BinaryEncodingId")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("XmlEncodingId")) as IConfigurationSection;
        }

        /// <summary>
        /// ReadOnlySpan&lt;byte&gt; binding validates keys and looks up Empty without assigning
        /// instance.
        /// </summary>
        public static void BindCore(IConfiguration configuration, ref System.ReadOnlySpan<byte> instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(System.ReadOnlySpan<byte>), s_configKeys_System__ReadOnlySpan___byte___, configuration, binderOptions);
            _ = AsConfigWithChildren(configuration.GetSection("Empty")) as IConfigurationSection;
        }

        /// <summary>
        /// ReadOnlyMemory&lt;byte&gt; binding looks up Empty and Span and leaves instance as
        /// passed.
        /// </summary>
        public static void BindCore(IConfiguration configuration, ref System.ReadOnlyMemory<byte> instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(System.ReadOnlyMemory<byte>), s_configKeys_System__ReadOnlyMemory___byte___, configuration, binderOptions);
            _ = AsConfigWithChildren(configuration.GetSection("Empty")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("Span")) as IConfigurationSection;
        }

        /// <summary>
        /// ByteString binding validates keys and looks up Empty, Memory and Span without assigning
        /// instance; EndpointDescription.ServerCertificate is bound through it.
        /// </summary>
        public static void BindCore(IConfiguration configuration, ref Opc.Ua.ByteString instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(Opc.Ua.ByteString), s_configKeys_Opc__Ua__ByteString, configuration, binderOptions);
            _ = AsConfigWithChildren(configuration.GetSection("Empty")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("Memory")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("Span")) as IConfigurationSection;
        }

        /// <summary>
        /// Binds an EndpointDescription and recurses into Server. Server is merged into its
        /// existing object, while ServerCertificate and UserIdentityTokens start from default
        /// values.
        /// </summary>
        public static void BindCore(IConfiguration configuration, ref Opc.Ua.EndpointDescription instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(Opc.Ua.EndpointDescription), s_configKeys_Opc__Ua__EndpointDescription, configuration, binderOptions);
            if (TryGetConfigurationValue(configuration, "ProxyUrl", out string stringValue))
            {
                // A present ProxyUrl key has three outcomes: a null value clears the property, a
                // non-empty value is converted to a Uri by ParseSystemUri, and an empty string
                // leaves the current Uri in place.
                if (stringValue == null)
                {
                    instance.ProxyUrl = null;
                }
                else if (!string.IsNullOrEmpty(stringValue))
                {
                    instance.ProxyUrl = ParseSystemUri(stringValue, configuration.GetSection("ProxyUrl").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                // When the key is missing and defaultValueIfNotFound is set, the Uri is written
                // back only if it is non-null.
                Uri? proxyUrl = instance.ProxyUrl;
                if (proxyUrl != null)
                {
                    instance.ProxyUrl = proxyUrl;
                }
            }
            if (TryGetConfigurationValue(configuration, "EndpointUrl", out string stringValue2))
            {
                instance.EndpointUrl = stringValue2;
            }
            else if (defaultValueIfNotFound)
            {
                string endpointUrl = instance.EndpointUrl;
                if (((string?)endpointUrl) != null)
                {
                    instance.EndpointUrl = endpointUrl;
                }
            }
            // Server is bound into the existing ApplicationDescription when there is one, so keys
            // absent from the section keep their current values; a new object is created only when
            // Server is null.
            if (AsConfigWithChildren(configuration.GetSection("Server")) is IConfigurationSection configurationSection)
            {
                Opc.Ua.ApplicationDescription server = instance.Server;
                if (((object?)server) == null)
                {
                    server = new Opc.Ua.ApplicationDescription();
                }
                // Passing false for defaultValueIfNotFound means missing keys inside Server are
                // left alone instead of being written back.
                BindCore(configurationSection, ref server, false, binderOptions);
                instance.Server = server;
            }
            else
            {
                instance.Server = instance.Server;
            }
            // The ByteString overload writes nothing, so when a ServerCertificate section with
            // children exists, the property is set to default(ByteString), replacing any current
            // value.
            if (AsConfigWithChildren(configuration.GetSection("ServerCertificate")) is IConfigurationSection configurationSection2)
            {
                _ = instance.ServerCertificate;
                Opc.Ua.ByteString serverCertificate;
                serverCertificate = default(Opc.Ua.ByteString);
                BindCore(configurationSection2, ref serverCertificate, false, binderOptions);
                instance.ServerCertificate = serverCertificate;
            }
            else
            {
                instance.ServerCertificate = instance.ServerCertificate;
            }
            if (TryGetConfigurationValue(configuration, "SecurityMode", out string stringValue3))
            {
                if (!string.IsNullOrEmpty(stringValue3))
                {
                    instance.SecurityMode = ParseEnum<Opc.Ua.MessageSecurityMode>(stringValue3, configuration.GetSection("SecurityMode").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.SecurityMode = instance.SecurityMode;
            }
            if (TryGetConfigurationValue(configuration, "SecurityPolicyUri", out string stringValue4))
            {
                instance.SecurityPolicyUri = stringValue4;
            }
            else if (defaultValueIfNotFound)
            {
                string securityPolicyUri = instance.SecurityPolicyUri;
                if (((string?)securityPolicyUri) != null)
                {
                    instance.SecurityPolicyUri = securityPolicyUri;
                }
            }
            // UserIdentityTokens follows the same pattern: the ArrayOf<UserTokenPolicy> overload
            // leaves the default value in place, so the property becomes default whenever this
            // branch runs.
            if (AsConfigWithChildren(configuration.GetSection("UserIdentityTokens")) is IConfigurationSection configurationSection3)
            {
                _ = instance.UserIdentityTokens;
                Opc.Ua.ArrayOf<Opc.Ua.UserTokenPolicy> userIdentityTokens;
                userIdentityTokens = default(Opc.Ua.ArrayOf<Opc.Ua.UserTokenPolicy>);
                BindCore(configurationSection3, ref userIdentityTokens, false, binderOptions);
                instance.UserIdentityTokens = userIdentityTokens;
            }
            else
            {
                instance.UserIdentityTokens = instance.UserIdentityTokens;
            }
            if (TryGetConfigurationValue(configuration, "TransportProfileUri", out string stringValue5))
            {
                instance.TransportProfileUri = stringValue5;
            }
            else if (defaultValueIfNotFound)
            {
                string transportProfileUri = instance.TransportProfileUri;
                if (((string?)transportProfileUri) != null)
                {
                    instance.TransportProfileUri = transportProfileUri;
                }
            }
            if (TryGetConfigurationValue(configuration, "SecurityLevel", out string stringValue6))
            {
                if (!string.IsNullOrEmpty(stringValue6))
                {
                    // SecurityLevel is parsed as a byte by ParseByte, which receives the section
                    // path along with the text.
                    instance.SecurityLevel = ParseByte(stringValue6, configuration.GetSection("SecurityLevel").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.SecurityLevel = instance.SecurityLevel;
            }
            _ = AsConfigWithChildren(configuration.GetSection("TypeId")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("BinaryEncodingId")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("XmlEncodingId")) as IConfigurationSection;
        }

        /// <summary>
        /// ReverseConnectClient span binding only validates keys and looks up Empty; instance is
        /// not assigned.
        /// </summary>
        public static void BindCore(IConfiguration configuration, ref System.ReadOnlySpan<Opc.Ua.ReverseConnectClient> instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(System.ReadOnlySpan<Opc.Ua.ReverseConnectClient>), s_configKeys_System__ReadOnlySpan___Opc__Ua__ReverseConnectClient___, configuration, binderOptions);
            _ = AsConfigWithChildren(configuration.GetSection("Empty")) as IConfigurationSection;
        }

        /// <summary>
        /// ReverseConnectClient memory binding looks up Empty and Span and leaves instance as
        /// passed.
        /// </summary>
        public static void BindCore(IConfiguration configuration, ref System.ReadOnlyMemory<Opc.Ua.ReverseConnectClient> instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(System.ReadOnlyMemory<Opc.Ua.ReverseConnectClient>), s_configKeys_System__ReadOnlyMemory___Opc__Ua__ReverseConnectClient___, configuration, binderOptions);
            _ = AsConfigWithChildren(configuration.GetSection("Empty")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("Span")) as IConfigurationSection;
        }

        /// <summary>
        /// ArrayOf&lt;ReverseConnectClient&gt; binding validates keys and discards the Memory and
        /// Span lookups, so a default argument comes back as default.
        /// </summary>
        public static void BindCore(IConfiguration configuration, ref Opc.Ua.ArrayOf<Opc.Ua.ReverseConnectClient> instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(Opc.Ua.ArrayOf<Opc.Ua.ReverseConnectClient>), s_configKeys_Opc__Ua__ArrayOf___Opc__Ua__ReverseConnectClient___, configuration, binderOptions);
            _ = AsConfigWithChildren(configuration.GetSection("Memory")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("Span")) as IConfigurationSection;
        }

        /// <summary>
        /// Binds ReverseConnectServerConfiguration. Clients follows the fresh-default pattern, and
        /// the three timing values are parsed as int. Example: ConnectInterval "15000" is stored as
        /// 15000, and a missing RejectTimeout keeps its current value whether or not
        /// defaultValueIfNotFound is set.
        /// </summary>
        public static void BindCore(IConfiguration configuration, ref Opc.Ua.ReverseConnectServerConfiguration instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(Opc.Ua.ReverseConnectServerConfiguration), s_configKeys_Opc__Ua__ReverseConnectServerConfiguration, configuration, binderOptions);
            if (AsConfigWithChildren(configuration.GetSection("Clients")) is IConfigurationSection configurationSection)
            {
                _ = instance.Clients;
                Opc.Ua.ArrayOf<Opc.Ua.ReverseConnectClient> clients;
                clients = default(Opc.Ua.ArrayOf<Opc.Ua.ReverseConnectClient>);
                // The ArrayOf<ReverseConnectClient> overload does not write instance, so Clients
                // is assigned default whenever a Clients section with children exists.
                BindCore(configurationSection, ref clients, false, binderOptions);
                instance.Clients = clients;
            }
            else
            {
                instance.Clients = instance.Clients;
            }
            if (TryGetConfigurationValue(configuration, "ConnectInterval", out string stringValue))
            {
                if (!string.IsNullOrEmpty(stringValue))
                {
                    instance.ConnectInterval = ParseInt(stringValue, configuration.GetSection("ConnectInterval").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.ConnectInterval = instance.ConnectInterval;
            }
            if (TryGetConfigurationValue(configuration, "ConnectTimeout", out string stringValue2))
            {
                if (!string.IsNullOrEmpty(stringValue2))
                {
                    instance.ConnectTimeout = ParseInt(stringValue2, configuration.GetSection("ConnectTimeout").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.ConnectTimeout = instance.ConnectTimeout;
            }
            if (TryGetConfigurationValue(configuration, "RejectTimeout", out string stringValue3))
            {
                if (!string.IsNullOrEmpty(stringValue3))
                {
                    instance.RejectTimeout = ParseInt(stringValue3, configuration.GetSection("RejectTimeout").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.RejectTimeout = instance.RejectTimeout;
            }
            _ = AsConfigWithChildren(configuration.GetSection("TypeId")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("BinaryEncodingId")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("XmlEncodingId")) as IConfigurationSection;
        }

        /// <summary>
        /// Binds OperationLimits, converting each limit with ParseUint; as elsewhere, an empty
        /// value leaves the limit unchanged. Example: MaxNodesPerRead "1000" yields 1000, and
        /// MaxNodesPerWrite "" keeps the existing limit.
        /// </summary>
        public static void BindCore(IConfiguration configuration, ref Opc.Ua.OperationLimits instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(Opc.Ua.OperationLimits), s_configKeys_Opc__Ua__OperationLimits, configuration, binderOptions);
            if (TryGetConfigurationValue(configuration, "MaxNodesPerRead", out string stringValue))
            {
                if (!string.IsNullOrEmpty(stringValue))
                {
                    instance.MaxNodesPerRead = ParseUint(stringValue, configuration.GetSection("MaxNodesPerRead").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxNodesPerRead = instance.MaxNodesPerRead;
            }
            // The history read limits for data and events are separate keys and are parsed
            // independently of each other.
            if (TryGetConfigurationValue(configuration, "MaxNodesPerHistoryReadData", out string stringValue2))
            {
                if (!string.IsNullOrEmpty(stringValue2))
                {
                    instance.MaxNodesPerHistoryReadData = ParseUint(stringValue2, configuration.GetSection("MaxNodesPerHistoryReadData").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxNodesPerHistoryReadData = instance.MaxNodesPerHistoryReadData;
            }
            if (TryGetConfigurationValue(configuration, "MaxNodesPerHistoryReadEvents", out string stringValue3))
            {
                if (!string.IsNullOrEmpty(stringValue3))
                {
                    instance.MaxNodesPerHistoryReadEvents = ParseUint(stringValue3, configuration.GetSection("MaxNodesPerHistoryReadEvents").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxNodesPerHistoryReadEvents = instance.MaxNodesPerHistoryReadEvents;
            }
            if (TryGetConfigurationValue(configuration, "MaxNodesPerWrite", out string stringValue4))
            {
                if (!string.IsNullOrEmpty(stringValue4))
                {
                    instance.MaxNodesPerWrite = ParseUint(stringValue4, configuration.GetSection("MaxNodesPerWrite").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxNodesPerWrite = instance.MaxNodesPerWrite;
            }
            if (TryGetConfigurationValue(configuration, "MaxNodesPerHistoryUpdateData", out string stringValue5))
            {
                if (!string.IsNullOrEmpty(stringValue5))
                {
                    instance.MaxNodesPerHistoryUpdateData = ParseUint(stringValue5, configuration.GetSection("MaxNodesPerHistoryUpdateData").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxNodesPerHistoryUpdateData = instance.MaxNodesPerHistoryUpdateData;
            }
            if (TryGetConfigurationValue(configuration, "MaxNodesPerHistoryUpdateEvents", out string stringValue6))
            {
                if (!string.IsNullOrEmpty(stringValue6))
                {
                    instance.MaxNodesPerHistoryUpdateEvents = ParseUint(stringValue6, configuration.GetSection("MaxNodesPerHistoryUpdateEvents").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxNodesPerHistoryUpdateEvents = instance.MaxNodesPerHistoryUpdateEvents;
            }
            // Method call and browse limits use the same parse-or-keep rule as the read and write
            // limits above.
            if (TryGetConfigurationValue(configuration, "MaxNodesPerMethodCall", out string stringValue7))
            {
                if (!string.IsNullOrEmpty(stringValue7))
                {
                    instance.MaxNodesPerMethodCall = ParseUint(stringValue7, configuration.GetSection("MaxNodesPerMethodCall").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxNodesPerMethodCall = instance.MaxNodesPerMethodCall;
            }
            if (TryGetConfigurationValue(configuration, "MaxNodesPerBrowse", out string stringValue8))
            {
                if (!string.IsNullOrEmpty(stringValue8))
                {
                    instance.MaxNodesPerBrowse = ParseUint(stringValue8, configuration.GetSection("MaxNodesPerBrowse").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxNodesPerBrowse = instance.MaxNodesPerBrowse;
            }
            if (TryGetConfigurationValue(configuration, "MaxNodesPerRegisterNodes", out string stringValue9))
            {
                if (!string.IsNullOrEmpty(stringValue9))
                {
                    instance.MaxNodesPerRegisterNodes = ParseUint(stringValue9, configuration.GetSection("MaxNodesPerRegisterNodes").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxNodesPerRegisterNodes = instance.MaxNodesPerRegisterNodes;
            }
            if (TryGetConfigurationValue(configuration, "MaxNodesPerTranslateBrowsePathsToNodeIds", out string stringValue10))
            {
                if (!string.IsNullOrEmpty(stringValue10))
                {
                    instance.MaxNodesPerTranslateBrowsePathsToNodeIds = ParseUint(stringValue10, configuration.GetSection("MaxNodesPerTranslateBrowsePathsToNodeIds").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxNodesPerTranslateBrowsePathsToNodeIds = instance.MaxNodesPerTranslateBrowsePathsToNodeIds;
            }
            if (TryGetConfigurationValue(configuration, "MaxNodesPerNodeManagement", out string stringValue11))
            {
                if (!string.IsNullOrEmpty(stringValue11))
                {
                    instance.MaxNodesPerNodeManagement = ParseUint(stringValue11, configuration.GetSection("MaxNodesPerNodeManagement").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxNodesPerNodeManagement = instance.MaxNodesPerNodeManagement;
            }
            // MaxMonitoredItemsPerCall is the last limit read before the shared TypeId and
            // encoding section lookups.
            if (TryGetConfigurationValue(configuration, "MaxMonitoredItemsPerCall", out string stringValue12))
            {
                if (!string.IsNullOrEmpty(stringValue12))
                {
                    instance.MaxMonitoredItemsPerCall = ParseUint(stringValue12, configuration.GetSection("MaxMonitoredItemsPerCall").Path);
                }
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxMonitoredItemsPerCall = instance.MaxMonitoredItemsPerCall;
            }
            _ = AsConfigWithChildren(configuration.GetSection("TypeId")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("BinaryEncodingId")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("XmlEncodingId")) as IConfigurationSection;
        }

        /// <summary>
        /// ServerSecurityPolicy span binding validates keys and looks up Empty without touching
        /// instance.
        /// </summary>
        public static void BindCore(IConfiguration configuration, ref System.ReadOnlySpan<Opc.Ua.ServerSecurityPolicy> instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(System.ReadOnlySpan<Opc.Ua.ServerSecurityPolicy>), s_configKeys_System__ReadOnlySpan___Opc__Ua__ServerSecurityPolicy___, configuration, binderOptions);
            _ = AsConfigWithChildren(configuration.GetSection("Empty")) as IConfigurationSection;
        }

        /// <summary>
        /// ServerSecurityPolicy memory binding looks up Empty and Span and leaves instance as
        /// passed.
        /// </summary>
        public static void BindCore(IConfiguration configuration, ref System.ReadOnlyMemory<Opc.Ua.ServerSecurityPolicy> instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(System.ReadOnlyMemory<Opc.Ua.ServerSecurityPolicy>), s_configKeys_System__ReadOnlyMemory___Opc__Ua__ServerSecurityPolicy___, configuration, binderOptions);
            _ = AsConfigWithChildren(configuration.GetSection("Empty")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("Span")) as IConfigurationSection;
        }

        /// <summary>
        /// ArrayOf&lt;ServerSecurityPolicy&gt; binding validates keys and discards the Memory and
        /// Span lookups; instance keeps the value the caller supplied.
        /// </summary>
        public static void BindCore(IConfiguration configuration, ref Opc.Ua.ArrayOf<Opc.Ua.ServerSecurityPolicy> instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(Opc.Ua.ArrayOf<Opc.Ua.ServerSecurityPolicy>), s_configKeys_Opc__Ua__ArrayOf___Opc__Ua__ServerSecurityPolicy___, configuration, binderOptions);
            _ = AsConfigWithChildren(configuration.GetSection("Memory")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("Span")) as IConfigurationSection;
        }
    }
}
