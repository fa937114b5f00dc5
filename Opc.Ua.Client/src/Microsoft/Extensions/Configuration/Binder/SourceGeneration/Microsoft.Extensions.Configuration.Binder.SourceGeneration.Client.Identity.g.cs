namespace Microsoft.Extensions.Configuration.Binder.SourceGeneration
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Extensions.Configuration;

    internal static partial class BindingExtensions
    {
        public static void BindCore(IConfiguration configuration, ref ReadOnlyMemory<global::Opc.Ua.Client.SubscriptionState> instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(ReadOnlyMemory<global::Opc.Ua.Client.SubscriptionState>), s_configKeys_System__ReadOnlyMemory___Opc__Ua__Client__SubscriptionState___, configuration, binderOptions);
            _ = AsConfigWithChildren(configuration.GetSection("Empty")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("Span")) as IConfigurationSection;
        }
        public static void BindCore(IConfiguration configuration, ref global::Opc.Ua.ArrayOf<global::Opc.Ua.Client.SubscriptionState> instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.ArrayOf<global::Opc.Ua.Client.SubscriptionState>), s_configKeys_Opc__Ua__ArrayOf___Opc__Ua__Client__SubscriptionState___, configuration, binderOptions);
            _ = AsConfigWithChildren(configuration.GetSection("Memory")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("Span")) as IConfigurationSection;
        }
        public static void BindCore(IConfiguration configuration, ref Opc.Ua.Client.SessionConfiguration instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.Client.SessionConfiguration), s_configKeys_Opc__Ua__Client__SessionConfiguration, configuration, binderOptions);
            if (AsConfigWithChildren(configuration.GetSection("Timestamp")) is IConfigurationSection section)
            {
                global::Opc.Ua.DateTimeUtc value = instance.Timestamp;
                value = InitializeOpc__Ua__DateTimeUtc(section, binderOptions);
                BindCore(section, ref value, defaultValueIfNotFound: false, binderOptions);
                instance.Timestamp = value;
            }
            else
            {
                instance.Timestamp = instance.Timestamp;
            }
            _ = AsConfigWithChildren(configuration.GetSection("SessionId")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("AuthenticationToken")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("ServerNonce")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("ClientNonce")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("ServerEccEphemeralKey")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("Subscriptions")) as IConfigurationSection;
            if (AsConfigWithChildren(configuration.GetSection("IdentityToken")) is IConfigurationSection section0)
            {
                global::Opc.Ua.UserIdentityToken value0 = instance.IdentityToken ?? new global::Opc.Ua.UserIdentityToken();
                BindCore(section0, ref value0, defaultValueIfNotFound: false, binderOptions);
                instance.IdentityToken = value0;
            }
            else
            {
                instance.IdentityToken = instance.IdentityToken;
            }
            if (AsConfigWithChildren(configuration.GetSection("Identity")) is IConfigurationSection section1)
            {
                if (instance.Identity is global::Opc.Ua.IUserIdentity value1)
                {
                    BindCore(section1, ref value1, defaultValueIfNotFound: false, binderOptions);
                    instance.Identity = value1;
                }
                else
                {
                    throw new InvalidOperationException("Cannot create instance of type 'Opc.Ua.IUserIdentity' because it is missing a public instance constructor.");
                }
            }
            if (AsConfigWithChildren(configuration.GetSection("ConfiguredEndpoint")) is IConfigurationSection section2)
            {
                if (instance.ConfiguredEndpoint is global::Opc.Ua.ConfiguredEndpoint value2)
                {
                    BindCore(section2, ref value2, defaultValueIfNotFound: false, binderOptions);
                }
            }
        }
        public static void BindCore(IConfiguration configuration, ref ReadOnlySpan<global::Opc.Ua.Client.Subscriptions.SubscriptionStateSnapshot> instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(ReadOnlySpan<global::Opc.Ua.Client.Subscriptions.SubscriptionStateSnapshot>), s_configKeys_System__ReadOnlySpan___Opc__Ua__Client__Subscriptions__SubscriptionStateSnapshot___, configuration, binderOptions);
            _ = AsConfigWithChildren(configuration.GetSection("Empty")) as IConfigurationSection;
        }
        public static void BindCore(IConfiguration configuration, ref ReadOnlyMemory<global::Opc.Ua.Client.Subscriptions.SubscriptionStateSnapshot> instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(ReadOnlyMemory<global::Opc.Ua.Client.Subscriptions.SubscriptionStateSnapshot>), s_configKeys_System__ReadOnlyMemory___Opc__Ua__Client__Subscriptions__SubscriptionStateSnapshot___, configuration, binderOptions);
            _ = AsConfigWithChildren(configuration.GetSection("Empty")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("Span")) as IConfigurationSection;
        }
        public static void BindCore(IConfiguration configuration, ref global::Opc.Ua.ArrayOf<global::Opc.Ua.Client.Subscriptions.SubscriptionStateSnapshot> instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.ArrayOf<global::Opc.Ua.Client.Subscriptions.SubscriptionStateSnapshot>), s_configKeys_Opc__Ua__ArrayOf___Opc__Ua__Client__Subscriptions__SubscriptionStateSnapshot___, configuration, binderOptions);
            _ = AsConfigWithChildren(configuration.GetSection("Memory")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("Span")) as IConfigurationSection;
        }
        public static void BindCore(IConfiguration configuration, ref Opc.Ua.Client.SessionHandoff instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.Client.SessionHandoff), s_configKeys_Opc__Ua__Client__SessionHandoff, configuration, binderOptions);
            if (AsConfigWithChildren(configuration.GetSection("Session")) is IConfigurationSection section && instance.Session is global::Opc.Ua.Client.SessionConfiguration value)
            {
                BindCore(section, ref value, defaultValueIfNotFound: false, binderOptions);
            }
            _ = AsConfigWithChildren(configuration.GetSection("Subscriptions")) as IConfigurationSection;
        }
        public static void BindCore(IConfiguration configuration, ref Opc.Ua.Client.SessionTakeoverOptions instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.Client.SessionTakeoverOptions), s_configKeys_Opc__Ua__Client__SessionTakeoverOptions, configuration, binderOptions);
            if (AsConfigWithChildren(configuration.GetSection("Identity")) is IConfigurationSection section && instance.Identity is global::Opc.Ua.IUserIdentity value)
            {
                BindCore(section, ref value, defaultValueIfNotFound: false, binderOptions);
            }
        }
        public static void BindCore(IConfiguration configuration, ref Opc.Ua.Client.ManagedSessionOptions instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.Client.ManagedSessionOptions), s_configKeys_Opc__Ua__Client__ManagedSessionOptions, configuration, binderOptions);
            if (AsConfigWithChildren(configuration.GetSection("Endpoint")) is IConfigurationSection section && instance.Endpoint is global::Opc.Ua.ConfiguredEndpoint value)
            {
                BindCore(section, ref value, defaultValueIfNotFound: false, binderOptions);
            }
            if (AsConfigWithChildren(configuration.GetSection("IdentityProvider")) is IConfigurationSection section0 && instance.IdentityProvider is global::Opc.Ua.Identity.IClientIdentityProvider value0)
            {
                BindCore(section0, ref value0, defaultValueIfNotFound: false, binderOptions);
            }
            if (AsConfigWithChildren(configuration.GetSection("Identity")) is IConfigurationSection section1 && instance.Identity is global::Opc.Ua.IUserIdentity value1)
            {
                BindCore(section1, ref value1, defaultValueIfNotFound: false, binderOptions);
            }
            if (AsConfigWithChildren(configuration.GetSection("TimeProvider")) is IConfigurationSection section2 && instance.TimeProvider is TimeProvider value2)
            {
                BindCore(section2, ref value2, defaultValueIfNotFound: false, binderOptions);
            }
            if (AsConfigWithChildren(configuration.GetSection("ReconnectPolicy")) is IConfigurationSection section3 && instance.ReconnectPolicy is global::Opc.Ua.Client.ReconnectPolicyOptions value3)
            {
                BindCore(section3, ref value3, defaultValueIfNotFound: false, binderOptions);
            }
            if (AsConfigWithChildren(configuration.GetSection("ConnectGate")) is IConfigurationSection)
            {
                _ = instance.ConnectGate;
            }
            if (AsConfigWithChildren(configuration.GetSection("ReverseConnectionSource")) is IConfigurationSection)
            {
                _ = instance.ReverseConnectionSource;
            }
            if (AsConfigWithChildren(configuration.GetSection("NetworkRedundancy")) is IConfigurationSection section4 && instance.NetworkRedundancy is global::Opc.Ua.Client.NetworkRedundancyOptions value4)
            {
                BindCore(section4, ref value4, defaultValueIfNotFound: false, binderOptions);
            }
            if (AsConfigWithChildren(configuration.GetSection("ServerRedundancy")) is IConfigurationSection section5 && instance.ServerRedundancy is global::Opc.Ua.Client.ServerRedundancyOptions value5)
            {
                BindCore(section5, ref value5, defaultValueIfNotFound: false, binderOptions);
            }
            if (AsConfigWithChildren(configuration.GetSection("AcknowledgementProvider")) is IConfigurationSection)
            {
                _ = instance.AcknowledgementProvider;
            }
            if (AsConfigWithChildren(configuration.GetSection("AcknowledgementObserver")) is IConfigurationSection)
            {
                _ = instance.AcknowledgementObserver;
            }
            if (AsConfigWithChildren(configuration.GetSection("SubscriptionEngineFactory")) is IConfigurationSection)
            {
                _ = instance.SubscriptionEngineFactory;
            }
            if (AsConfigWithChildren(configuration.GetSection("TakeoverFrom")) is IConfigurationSection section6 && instance.TakeoverFrom is global::Opc.Ua.Client.SessionHandoff value6)
            {
                BindCore(section6, ref value6, defaultValueIfNotFound: false, binderOptions);
            }
            if (AsConfigWithChildren(configuration.GetSection("Takeover")) is IConfigurationSection section7 && instance.Takeover is global::Opc.Ua.Client.SessionTakeoverOptions value7)
            {
                BindCore(section7, ref value7, defaultValueIfNotFound: false, binderOptions);
            }
        }
        public static void BindCore(IConfiguration configuration, ref Opc.Ua.Client.UserNameClientIdentityOptions instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.Client.UserNameClientIdentityOptions), s_configKeys_Opc__Ua__Client__UserNameClientIdentityOptions, configuration, binderOptions);
            if (TryGetConfigurationValue(configuration, "UserName", out string? value))
            {
                instance.UserName = value;
            }
            else if (defaultValueIfNotFound)
            {
                string UserName = instance.UserName;
                if (UserName != null) instance.UserName = UserName;
            }
            if (TryGetConfigurationValue(configuration, "SecretName", out string? value0))
            {
                instance.SecretName = value0;
            }
            else if (defaultValueIfNotFound)
            {
                string SecretName = instance.SecretName;
                if (SecretName != null) instance.SecretName = SecretName;
            }
            if (TryGetConfigurationValue(configuration, "SecretStoreType", out string? value1))
            {
                instance.SecretStoreType = value1;
            }
            else if (defaultValueIfNotFound)
            {
                string SecretStoreType = instance.SecretStoreType;
                if (SecretStoreType != null) instance.SecretStoreType = SecretStoreType;
            }
            if (TryGetConfigurationValue(configuration, "SecretStorePath", out string? value2))
            {
                instance.SecretStorePath = value2;
            }
            else if (defaultValueIfNotFound)
            {
                string SecretStorePath = instance.SecretStorePath;
                if (SecretStorePath != null) instance.SecretStorePath = SecretStorePath;
            }
        }
        public static void BindCore(IConfiguration configuration, ref Opc.Ua.Client.X509ClientIdentityOptions instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.Client.X509ClientIdentityOptions), s_configKeys_Opc__Ua__Client__X509ClientIdentityOptions, configuration, binderOptions);
            if (TryGetConfigurationValue(configuration, "StoreType", out string? value))
            {
                instance.StoreType = value;
            }
            else if (defaultValueIfNotFound)
            {
                string StoreType = instance.StoreType;
                if (StoreType != null) instance.StoreType = StoreType;
            }
            if (TryGetConfigurationValue(configuration, "StorePath", out string? value0))
            {
                instance.StorePath = value0;
            }
            else if (defaultValueIfNotFound)
            {
                string StorePath = instance.StorePath;
                if (StorePath != null) instance.StorePath = StorePath;
            }
            if (TryGetConfigurationValue(configuration, "SubjectName", out string? value1))
            {
                instance.SubjectName = value1;
            }
            else if (defaultValueIfNotFound)
            {
                string SubjectName = instance.SubjectName;
                if (SubjectName != null) instance.SubjectName = SubjectName;
            }
            if (TryGetConfigurationValue(configuration, "Thumbprint", out string? value2))
            {
                instance.Thumbprint = value2;
            }
            else if (defaultValueIfNotFound)
            {
                string Thumbprint = instance.Thumbprint;
                if (Thumbprint != null) instance.Thumbprint = Thumbprint;
            }
        }
        public static void BindCore(IConfiguration configuration, ref Opc.Ua.Client.IssuedTokenClientIdentityOptions instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.Client.IssuedTokenClientIdentityOptions), s_configKeys_Opc__Ua__Client__IssuedTokenClientIdentityOptions, configuration, binderOptions);
            if (TryGetConfigurationValue(configuration, "ProfileUri", out string? value))
            {
                instance.ProfileUri = value;
            }
            else if (defaultValueIfNotFound)
            {
                string ProfileUri = instance.ProfileUri;
                if (ProfileUri != null) instance.ProfileUri = ProfileUri;
            }
            if (TryGetConfigurationValue(configuration, "AuthorityUri", out string? value0))
            {
                instance.AuthorityUri = value0;
            }
            else if (defaultValueIfNotFound)
            {
                string AuthorityUri = instance.AuthorityUri;
                if (AuthorityUri != null) instance.AuthorityUri = AuthorityUri;
            }
        }
        public static void BindCore(IConfiguration configuration, ref IList<string> instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            foreach (IConfigurationSection section in configuration.GetChildren())
            {
                if (TryGetConfigurationValue(section, null, out string? value))
                {
                    instance.Add(value);
                }
            }
        }
        public static void BindCore(IConfiguration configuration, ref Opc.Ua.Client.OpcUaClientIdentityOptions instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.Client.OpcUaClientIdentityOptions), s_configKeys_Opc__Ua__Client__OpcUaClientIdentityOptions, configuration, binderOptions);
            if (TryGetConfigurationValue(configuration, "EnableAnonymous", out string? value))
            {
                if (!string.IsNullOrEmpty(value)) instance.EnableAnonymous = ParseBool(value!, configuration.GetSection("EnableAnonymous").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.EnableAnonymous = instance.EnableAnonymous;
            }
            if (AsConfigWithChildren(configuration.GetSection("UserName")) is IConfigurationSection section)
            {
                global::Opc.Ua.Client.UserNameClientIdentityOptions value0 = instance.UserName ?? new global::Opc.Ua.Client.UserNameClientIdentityOptions();
                BindCore(section, ref value0, defaultValueIfNotFound, binderOptions);
                instance.UserName = value0;
            }
            else
            {
                instance.UserName = instance.UserName;
            }
            if (AsConfigWithChildren(configuration.GetSection("X509")) is IConfigurationSection section0)
            {
                global::Opc.Ua.Client.X509ClientIdentityOptions value1 = instance.X509 ?? new global::Opc.Ua.Client.X509ClientIdentityOptions();
                BindCore(section0, ref value1, defaultValueIfNotFound, binderOptions);
                instance.X509 = value1;
            }
            else
            {
                instance.X509 = instance.X509;
            }
            if (AsConfigWithChildren(configuration.GetSection("IssuedToken")) is IConfigurationSection section1)
            {
                global::Opc.Ua.Client.IssuedTokenClientIdentityOptions value2 = instance.IssuedToken ?? new global::Opc.Ua.Client.IssuedTokenClientIdentityOptions();
                BindCore(section1, ref value2, defaultValueIfNotFound, binderOptions);
                instance.IssuedToken = value2;
            }
            else
            {
                instance.IssuedToken = instance.IssuedToken;
            }
            if (AsConfigWithChildren(configuration.GetSection("Order")) is IConfigurationSection section2 && instance.Order is IList<string> value3)
            {
                BindCore(section2, ref value3, defaultValueIfNotFound, binderOptions);
            }
        }
        public static void BindCore(IConfiguration configuration, ref Opc.Ua.Client.ClientReverseConnectOptions instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.Client.ClientReverseConnectOptions), s_configKeys_Opc__Ua__Client__ClientReverseConnectOptions, configuration, binderOptions);
            if (AsConfigWithChildren(configuration.GetSection("ClientEndpointUrls")) is IConfigurationSection section && instance.ClientEndpointUrls is IList<string> value)
            {
                BindCore(section, ref value, defaultValueIfNotFound, binderOptions);
            }
            if (TryGetConfigurationValue(configuration, "HoldTimeMs", out string? value0))
            {
                if (!string.IsNullOrEmpty(value0)) instance.HoldTimeMs = ParseInt(value0!, configuration.GetSection("HoldTimeMs").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.HoldTimeMs = instance.HoldTimeMs;
            }
            if (TryGetConfigurationValue(configuration, "WaitTimeoutMs", out string? value1))
            {
                if (!string.IsNullOrEmpty(value1)) instance.WaitTimeoutMs = ParseInt(value1!, configuration.GetSection("WaitTimeoutMs").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.WaitTimeoutMs = instance.WaitTimeoutMs;
            }
        }
        public static void BindCore(IConfiguration configuration, ref global::Opc.Ua.NamespaceTable instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.NamespaceTable), s_configKeys_Opc__Ua__NamespaceTable, configuration, binderOptions);
        }
        public static void BindCore(IConfiguration configuration, ref global::Opc.Ua.StringTable instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.StringTable), s_configKeys_Opc__Ua__StringTable, configuration, binderOptions);
        }
        public static void BindCore(IConfiguration configuration, ref global::Opc.Ua.IEncodeableFactory instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.IEncodeableFactory), s_configKeys_Opc__Ua__IEncodeableFactory, configuration, binderOptions);
            if (AsConfigWithChildren(configuration.GetSection("Builder")) is IConfigurationSection)
            {
                _ = instance.Builder;
            }
        }
        public static void BindCore(IConfiguration configuration, ref System.Diagnostics.ActivitySource instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(System.Diagnostics.ActivitySource), s_configKeys_System__Diagnostics__ActivitySource, configuration, binderOptions);
        }
        public static void BindCore(IConfiguration configuration, ref global::Opc.Ua.ITelemetryContext instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.ITelemetryContext), s_configKeys_Opc__Ua__ITelemetryContext, configuration, binderOptions);
            if (AsConfigWithChildren(configuration.GetSection("LoggerFactory")) is IConfigurationSection)
            {
                _ = instance.LoggerFactory;
            }
            if (AsConfigWithChildren(configuration.GetSection("ActivitySource")) as IConfigurationSection is IConfigurationSection section && instance.ActivitySource is System.Diagnostics.ActivitySource value)
            {
                BindCore(section, ref value, defaultValueIfNotFound: false, binderOptions);
            }
        }
        public static void BindCore(IConfiguration configuration, ref global::Opc.Ua.IServiceMessageContext instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.IServiceMessageContext), s_configKeys_Opc__Ua__IServiceMessageContext, configuration, binderOptions);
            if (AsConfigWithChildren(configuration.GetSection("NamespaceUris")) is IConfigurationSection section && instance.NamespaceUris is global::Opc.Ua.NamespaceTable value)
            {
                BindCore(section, ref value, defaultValueIfNotFound: false, binderOptions);
            }
            if (AsConfigWithChildren(configuration.GetSection("ServerUris")) is IConfigurationSection section0 && instance.ServerUris is global::Opc.Ua.StringTable value0)
            {
                BindCore(section0, ref value0, defaultValueIfNotFound: false, binderOptions);
            }
            if (AsConfigWithChildren(configuration.GetSection("Factory")) is IConfigurationSection section1 && instance.Factory is global::Opc.Ua.IEncodeableFactory value1)
            {
                BindCore(section1, ref value1, defaultValueIfNotFound: false, binderOptions);
            }
            if (AsConfigWithChildren(configuration.GetSection("Telemetry")) is IConfigurationSection section2 && instance.Telemetry is global::Opc.Ua.ITelemetryContext value2)
            {
                BindCore(section2, ref value2, defaultValueIfNotFound: false, binderOptions);
            }
        }
        public static void BindCore(IConfiguration configuration, ref ReadOnlySpan<global::Opc.Ua.StatusCode> instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(ReadOnlySpan<global::Opc.Ua.StatusCode>), s_configKeys_System__ReadOnlySpan___Opc__Ua__StatusCode___, configuration, binderOptions);
            _ = AsConfigWithChildren(configuration.GetSection("Empty")) as IConfigurationSection;
        }
        public static void BindCore(IConfiguration configuration, ref ReadOnlyMemory<global::Opc.Ua.StatusCode> instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(ReadOnlyMemory<global::Opc.Ua.StatusCode>), s_configKeys_System__ReadOnlyMemory___Opc__Ua__StatusCode___, configuration, binderOptions);
            _ = AsConfigWithChildren(configuration.GetSection("Empty")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("Span")) as IConfigurationSection;
        }
        public static void BindCore(IConfiguration configuration, ref global::Opc.Ua.ArrayOf<global::Opc.Ua.StatusCode> instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.ArrayOf<global::Opc.Ua.StatusCode>), s_configKeys_Opc__Ua__ArrayOf___Opc__Ua__StatusCode___, configuration, binderOptions);
            _ = AsConfigWithChildren(configuration.GetSection("Memory")) as IConfigurationSection;
            _ = AsConfigWithChildren(configuration.GetSection("Span")) as IConfigurationSection;
        }
        public static void BindCore(IConfiguration configuration, ref Opc.Ua.StatusCode instance, bool defaultValueIfNotFound, BinderOptions binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.StatusCode), s_configKeys_Opc__Ua__StatusCode, configuration, binderOptions);
            _ = AsConfigWithChildren(configuration.GetSection("InternedStatusCodes")) as IConfigurationSection;
        }
        public static void BindCore(IConfiguration configuration, ref Opc.Ua.ServiceResult instance, bool defaultValueIfNotFound, BinderOptions binderOptions, bool boundThroughConstructor = false)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.ServiceResult), s_configKeys_Opc__Ua__ServiceResult, configuration, binderOptions);
            if (AsConfigWithChildren(configuration.GetSection("Good")) is IConfigurationSection section && global::Opc.Ua.ServiceResult.Good is global::Opc.Ua.ServiceResult value)
            {
                BindCore(section, ref value, defaultValueIfNotFound: false, binderOptions, boundThroughConstructor: false);
            }
            if (AsConfigWithChildren(configuration.GetSection("Bad")) is IConfigurationSection section0 && global::Opc.Ua.ServiceResult.Bad is global::Opc.Ua.ServiceResult value0)
            {
                BindCore(section0, ref value0, defaultValueIfNotFound: false, binderOptions, boundThroughConstructor: false);
            }
            _ = AsConfigWithChildren(configuration.GetSection("StatusCode")) as IConfigurationSection;
            if (!boundThroughConstructor)
            {
                _ = AsConfigWithChildren(configuration.GetSection("LocalizedText")) as IConfigurationSection;
                if (AsConfigWithChildren(configuration.GetSection("InnerResult")) as IConfigurationSection is IConfigurationSection section1 && instance.InnerResult is global::Opc.Ua.ServiceResult value1)
                {
                    BindCore(section1, ref value1, defaultValueIfNotFound: false, binderOptions, boundThroughConstructor: false);
                }
            }
        }
    }
}
