namespace Microsoft.Extensions.Configuration.Binder.SourceGeneration
{
    internal static partial class BindingExtensions
    {
        public static void BindCore(global::Microsoft.Extensions.Configuration.IConfiguration configuration, ref global::Opc.Ua.ServerConfiguration instance, bool defaultValueIfNotFound, global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.ServerConfiguration), s_configKeys_Opc__Ua__ServerConfiguration, configuration, binderOptions);

            if (AsConfigWithChildren(configuration.GetSection("UserTokenPolicies")) is IConfigurationSection section0)
            {
                _ = instance.UserTokenPolicies;
                global::Opc.Ua.ArrayOf<global::Opc.Ua.UserTokenPolicy> tmp0 = default!;
                BindCore(section0, ref tmp0, defaultValueIfNotFound: false, binderOptions);
                instance.UserTokenPolicies = tmp0;
            }
            else
            {
                instance.UserTokenPolicies = instance.UserTokenPolicies;
            }
            if (TryGetConfigurationValue(configuration, "DiagnosticsEnabled", out string? tmp3))
            {
                if (!string.IsNullOrEmpty(tmp3))
                instance.DiagnosticsEnabled = ParseBool(tmp3, configuration.GetSection("DiagnosticsEnabled").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.DiagnosticsEnabled = instance.DiagnosticsEnabled;
            }
            if (TryGetConfigurationValue(configuration, "MaxSessionCount", out string? tmp4))
            {
                if (!string.IsNullOrEmpty(tmp4))
                instance.MaxSessionCount = ParseInt(tmp4, configuration.GetSection("MaxSessionCount").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxSessionCount = instance.MaxSessionCount;
            }
            if (TryGetConfigurationValue(configuration, "MaxChannelCount", out string? tmp5))
            {
                if (!string.IsNullOrEmpty(tmp5))
                instance.MaxChannelCount = ParseInt(tmp5, configuration.GetSection("MaxChannelCount").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxChannelCount = instance.MaxChannelCount;
            }
            if (TryGetConfigurationValue(configuration, "MinSessionTimeout", out string? tmp6))
            {
                if (!string.IsNullOrEmpty(tmp6))
                instance.MinSessionTimeout = ParseInt(tmp6, configuration.GetSection("MinSessionTimeout").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.MinSessionTimeout = instance.MinSessionTimeout;
            }
            if (TryGetConfigurationValue(configuration, "MaxSessionTimeout", out string? tmp7))
            {
                if (!string.IsNullOrEmpty(tmp7))
                instance.MaxSessionTimeout = ParseInt(tmp7, configuration.GetSection("MaxSessionTimeout").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxSessionTimeout = instance.MaxSessionTimeout;
            }
            if (TryGetConfigurationValue(configuration, "MaxBrowseContinuationPoints", out string? tmp8))
            {
                if (!string.IsNullOrEmpty(tmp8))
                instance.MaxBrowseContinuationPoints = ParseInt(tmp8, configuration.GetSection("MaxBrowseContinuationPoints").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxBrowseContinuationPoints = instance.MaxBrowseContinuationPoints;
            }
            if (TryGetConfigurationValue(configuration, "MaxQueryContinuationPoints", out string? tmp9))
            {
                if (!string.IsNullOrEmpty(tmp9))
                instance.MaxQueryContinuationPoints = ParseInt(tmp9, configuration.GetSection("MaxQueryContinuationPoints").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxQueryContinuationPoints = instance.MaxQueryContinuationPoints;
            }
            if (TryGetConfigurationValue(configuration, "MaxHistoryContinuationPoints", out string? tmp10))
            {
                if (!string.IsNullOrEmpty(tmp10))
                instance.MaxHistoryContinuationPoints = ParseInt(tmp10, configuration.GetSection("MaxHistoryContinuationPoints").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxHistoryContinuationPoints = instance.MaxHistoryContinuationPoints;
            }
            if (TryGetConfigurationValue(configuration, "MaxRequestAge", out string? tmp11))
            {
                if (!string.IsNullOrEmpty(tmp11))
                instance.MaxRequestAge = ParseInt(tmp11, configuration.GetSection("MaxRequestAge").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxRequestAge = instance.MaxRequestAge;
            }
            if (TryGetConfigurationValue(configuration, "MinPublishingInterval", out string? tmp12))
            {
                if (!string.IsNullOrEmpty(tmp12))
                instance.MinPublishingInterval = ParseInt(tmp12, configuration.GetSection("MinPublishingInterval").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.MinPublishingInterval = instance.MinPublishingInterval;
            }
            if (TryGetConfigurationValue(configuration, "MaxPublishingInterval", out string? tmp13))
            {
                if (!string.IsNullOrEmpty(tmp13))
                instance.MaxPublishingInterval = ParseInt(tmp13, configuration.GetSection("MaxPublishingInterval").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxPublishingInterval = instance.MaxPublishingInterval;
            }
            if (TryGetConfigurationValue(configuration, "PublishingResolution", out string? tmp14))
            {
                if (!string.IsNullOrEmpty(tmp14))
                instance.PublishingResolution = ParseInt(tmp14, configuration.GetSection("PublishingResolution").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.PublishingResolution = instance.PublishingResolution;
            }
            if (TryGetConfigurationValue(configuration, "MaxSubscriptionLifetime", out string? tmp15))
            {
                if (!string.IsNullOrEmpty(tmp15))
                instance.MaxSubscriptionLifetime = ParseInt(tmp15, configuration.GetSection("MaxSubscriptionLifetime").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxSubscriptionLifetime = instance.MaxSubscriptionLifetime;
            }
            if (TryGetConfigurationValue(configuration, "MaxMessageQueueSize", out string? tmp16))
            {
                if (!string.IsNullOrEmpty(tmp16))
                instance.MaxMessageQueueSize = ParseInt(tmp16, configuration.GetSection("MaxMessageQueueSize").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxMessageQueueSize = instance.MaxMessageQueueSize;
            }
            if (TryGetConfigurationValue(configuration, "MaxNotificationQueueSize", out string? tmp17))
            {
                if (!string.IsNullOrEmpty(tmp17))
                instance.MaxNotificationQueueSize = ParseInt(tmp17, configuration.GetSection("MaxNotificationQueueSize").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxNotificationQueueSize = instance.MaxNotificationQueueSize;
            }
            if (TryGetConfigurationValue(configuration, "MaxNotificationsPerPublish", out string? tmp18))
            {
                if (!string.IsNullOrEmpty(tmp18))
                instance.MaxNotificationsPerPublish = ParseInt(tmp18, configuration.GetSection("MaxNotificationsPerPublish").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxNotificationsPerPublish = instance.MaxNotificationsPerPublish;
            }
            if (TryGetConfigurationValue(configuration, "MinSupportedSamplingInterval", out string? tmp19))
            {
                if (!string.IsNullOrEmpty(tmp19))
                instance.MinSupportedSamplingInterval = ParseDouble(tmp19, configuration.GetSection("MinSupportedSamplingInterval").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.MinSupportedSamplingInterval = instance.MinSupportedSamplingInterval;
            }

            if (AsConfigWithChildren(configuration.GetSection("AvailableSamplingRates")) is IConfigurationSection section1)
            {
                _ = instance.AvailableSamplingRates;
                global::Opc.Ua.ArrayOf<global::Opc.Ua.SamplingRateGroup> tmp20 = default!;
                BindCore(section1, ref tmp20, defaultValueIfNotFound: false, binderOptions);
                instance.AvailableSamplingRates = tmp20;
            }
            else
            {
                instance.AvailableSamplingRates = instance.AvailableSamplingRates;
            }

            if (AsConfigWithChildren(configuration.GetSection("RegistrationEndpoint")) is IConfigurationSection section2)
            {
                global::Opc.Ua.EndpointDescription tmp40 = instance.RegistrationEndpoint ?? new();
                BindCore(section2, ref tmp40, defaultValueIfNotFound: false, binderOptions);
                instance.RegistrationEndpoint = tmp40;
            }
            else
            {
                instance.RegistrationEndpoint = instance.RegistrationEndpoint;
            }
            if (TryGetConfigurationValue(configuration, "MaxRegistrationInterval", out string? tmp41))
            {
                if (!string.IsNullOrEmpty(tmp41))
                instance.MaxRegistrationInterval = ParseInt(tmp41, configuration.GetSection("MaxRegistrationInterval").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxRegistrationInterval = instance.MaxRegistrationInterval;
            }
            if (TryGetConfigurationValue(configuration, "NodeManagerSaveFile", out string? tmp42))
            {
                instance.NodeManagerSaveFile = tmp42;
            }
            else if (defaultValueIfNotFound)
            {
                if (instance.NodeManagerSaveFile is not null)
                    instance.NodeManagerSaveFile = instance.NodeManagerSaveFile;
            }
            if (TryGetConfigurationValue(configuration, "MinSubscriptionLifetime", out string? tmp43))
            {
                if (!string.IsNullOrEmpty(tmp43))
                instance.MinSubscriptionLifetime = ParseInt(tmp43, configuration.GetSection("MinSubscriptionLifetime").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.MinSubscriptionLifetime = instance.MinSubscriptionLifetime;
            }
            if (TryGetConfigurationValue(configuration, "MaxPublishRequestCount", out string? tmp44))
            {
                if (!string.IsNullOrEmpty(tmp44))
                instance.MaxPublishRequestCount = ParseInt(tmp44, configuration.GetSection("MaxPublishRequestCount").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxPublishRequestCount = instance.MaxPublishRequestCount;
            }
            if (TryGetConfigurationValue(configuration, "MaxSubscriptionCount", out string? tmp45))
            {
                if (!string.IsNullOrEmpty(tmp45))
                instance.MaxSubscriptionCount = ParseInt(tmp45, configuration.GetSection("MaxSubscriptionCount").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxSubscriptionCount = instance.MaxSubscriptionCount;
            }
            if (TryGetConfigurationValue(configuration, "MaxEventQueueSize", out string? tmp46))
            {
                if (!string.IsNullOrEmpty(tmp46))
                instance.MaxEventQueueSize = ParseInt(tmp46, configuration.GetSection("MaxEventQueueSize").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxEventQueueSize = instance.MaxEventQueueSize;
            }

            if (AsConfigWithChildren(configuration.GetSection("ServerProfileArray")) is IConfigurationSection section3)
            {
                _ = instance.ServerProfileArray;
                global::Opc.Ua.ArrayOf<string> tmp47 = default!;
                BindCore(section3, ref tmp47, defaultValueIfNotFound: false, binderOptions);
                instance.ServerProfileArray = tmp47;
            }
            else
            {
                instance.ServerProfileArray = instance.ServerProfileArray;
            }
            if (TryGetConfigurationValue(configuration, "ShutdownDelay", out string? tmp48))
            {
                if (!string.IsNullOrEmpty(tmp48))
                instance.ShutdownDelay = ParseInt(tmp48, configuration.GetSection("ShutdownDelay").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.ShutdownDelay = instance.ShutdownDelay;
            }

            if (AsConfigWithChildren(configuration.GetSection("ServerCapabilities")) is IConfigurationSection section4)
            {
                _ = instance.ServerCapabilities;
                global::Opc.Ua.ArrayOf<string> tmp49 = default!;
                BindCore(section4, ref tmp49, defaultValueIfNotFound: false, binderOptions);
                instance.ServerCapabilities = tmp49;
            }
            else
            {
                instance.ServerCapabilities = instance.ServerCapabilities;
            }

            if (AsConfigWithChildren(configuration.GetSection("SupportedPrivateKeyFormats")) is IConfigurationSection section5)
            {
                _ = instance.SupportedPrivateKeyFormats;
                global::Opc.Ua.ArrayOf<string> tmp50 = default!;
                BindCore(section5, ref tmp50, defaultValueIfNotFound: false, binderOptions);
                instance.SupportedPrivateKeyFormats = tmp50;
            }
            else
            {
                instance.SupportedPrivateKeyFormats = instance.SupportedPrivateKeyFormats;
            }
            if (TryGetConfigurationValue(configuration, "MaxTrustListSize", out string? tmp51))
            {
                if (!string.IsNullOrEmpty(tmp51))
                instance.MaxTrustListSize = ParseInt(tmp51, configuration.GetSection("MaxTrustListSize").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxTrustListSize = instance.MaxTrustListSize;
            }
            if (TryGetConfigurationValue(configuration, "MultiCastDnsEnabled", out string? tmp52))
            {
                if (!string.IsNullOrEmpty(tmp52))
                instance.MultiCastDnsEnabled = ParseBool(tmp52, configuration.GetSection("MultiCastDnsEnabled").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.MultiCastDnsEnabled = instance.MultiCastDnsEnabled;
            }

            if (AsConfigWithChildren(configuration.GetSection("ReverseConnect")) is IConfigurationSection section6)
            {
                global::Opc.Ua.ReverseConnectServerConfiguration tmp53 = instance.ReverseConnect ?? new();
                BindCore(section6, ref tmp53, defaultValueIfNotFound: false, binderOptions);
                instance.ReverseConnect = tmp53;
            }
            else
            {
                instance.ReverseConnect = instance.ReverseConnect;
            }

            if (AsConfigWithChildren(configuration.GetSection("OperationLimits")) is IConfigurationSection section7)
            {
                global::Opc.Ua.OperationLimits tmp54 = instance.OperationLimits ?? new();
                BindCore(section7, ref tmp54, defaultValueIfNotFound: false, binderOptions);
                instance.OperationLimits = tmp54;
            }
            else
            {
                instance.OperationLimits = instance.OperationLimits;
            }
            if (TryGetConfigurationValue(configuration, "AuditingEnabled", out string? tmp55))
            {
                if (!string.IsNullOrEmpty(tmp55))
                instance.AuditingEnabled = ParseBool(tmp55, configuration.GetSection("AuditingEnabled").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.AuditingEnabled = instance.AuditingEnabled;
            }
            if (TryGetConfigurationValue(configuration, "HttpsMutualTls", out string? tmp56))
            {
                if (!string.IsNullOrEmpty(tmp56))
                instance.HttpsMutualTls = ParseBool(tmp56, configuration.GetSection("HttpsMutualTls").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.HttpsMutualTls = instance.HttpsMutualTls;
            }
            if (TryGetConfigurationValue(configuration, "DurableSubscriptionsEnabled", out string? tmp57))
            {
                if (!string.IsNullOrEmpty(tmp57))
                instance.DurableSubscriptionsEnabled = ParseBool(tmp57, configuration.GetSection("DurableSubscriptionsEnabled").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.DurableSubscriptionsEnabled = instance.DurableSubscriptionsEnabled;
            }
            if (TryGetConfigurationValue(configuration, "MaxDurableNotificationQueueSize", out string? tmp58))
            {
                if (!string.IsNullOrEmpty(tmp58))
                instance.MaxDurableNotificationQueueSize = ParseInt(tmp58, configuration.GetSection("MaxDurableNotificationQueueSize").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxDurableNotificationQueueSize = instance.MaxDurableNotificationQueueSize;
            }
            if (TryGetConfigurationValue(configuration, "MaxDurableEventQueueSize", out string? tmp59))
            {
                if (!string.IsNullOrEmpty(tmp59))
                instance.MaxDurableEventQueueSize = ParseInt(tmp59, configuration.GetSection("MaxDurableEventQueueSize").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxDurableEventQueueSize = instance.MaxDurableEventQueueSize;
            }
            if (TryGetConfigurationValue(configuration, "MaxDurableSubscriptionLifetimeInHours", out string? tmp60))
            {
                if (!string.IsNullOrEmpty(tmp60))
                instance.MaxDurableSubscriptionLifetimeInHours = ParseInt(tmp60, configuration.GetSection("MaxDurableSubscriptionLifetimeInHours").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxDurableSubscriptionLifetimeInHours = instance.MaxDurableSubscriptionLifetimeInHours;
            }
            if (TryGetConfigurationValue(configuration, "MaxFailedAuthenticationAttempts", out string? tmp61))
            {
                if (!string.IsNullOrEmpty(tmp61))
                instance.MaxFailedAuthenticationAttempts = ParseInt(tmp61, configuration.GetSection("MaxFailedAuthenticationAttempts").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxFailedAuthenticationAttempts = instance.MaxFailedAuthenticationAttempts;
            }
            if (TryGetConfigurationValue(configuration, "MaxMonitoredItemCount", out string? tmp62))
            {
                if (!string.IsNullOrEmpty(tmp62))
                instance.MaxMonitoredItemCount = ParseInt(tmp62, configuration.GetSection("MaxMonitoredItemCount").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxMonitoredItemCount = instance.MaxMonitoredItemCount;
            }
            if (TryGetConfigurationValue(configuration, "MaxMonitoredItemsPerSubscription", out string? tmp63))
            {
                if (!string.IsNullOrEmpty(tmp63))
                instance.MaxMonitoredItemsPerSubscription = ParseInt(tmp63, configuration.GetSection("MaxMonitoredItemsPerSubscription").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxMonitoredItemsPerSubscription = instance.MaxMonitoredItemsPerSubscription;
            }
            if (TryGetConfigurationValue(configuration, "MaxSelectClauseParameters", out string? tmp64))
            {
                if (!string.IsNullOrEmpty(tmp64))
                instance.MaxSelectClauseParameters = ParseInt(tmp64, configuration.GetSection("MaxSelectClauseParameters").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxSelectClauseParameters = instance.MaxSelectClauseParameters;
            }
            if (TryGetConfigurationValue(configuration, "MaxMonitoredItemAggregateRawValues", out string? tmp65))
            {
                if (!string.IsNullOrEmpty(tmp65))
                instance.MaxMonitoredItemAggregateRawValues = ParseInt(tmp65, configuration.GetSection("MaxMonitoredItemAggregateRawValues").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxMonitoredItemAggregateRawValues = instance.MaxMonitoredItemAggregateRawValues;
            }
            if (TryGetConfigurationValue(configuration, "MaxProcessedHistoryRawValues", out string? tmp66))
            {
                if (!string.IsNullOrEmpty(tmp66))
                instance.MaxProcessedHistoryRawValues = ParseInt(tmp66, configuration.GetSection("MaxProcessedHistoryRawValues").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxProcessedHistoryRawValues = instance.MaxProcessedHistoryRawValues;
            }
            if (TryGetConfigurationValue(configuration, "MaxHistoryContinuationPointValues", out string? tmp67))
            {
                if (!string.IsNullOrEmpty(tmp67))
                instance.MaxHistoryContinuationPointValues = ParseInt(tmp67, configuration.GetSection("MaxHistoryContinuationPointValues").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxHistoryContinuationPointValues = instance.MaxHistoryContinuationPointValues;
            }

            if (AsConfigWithChildren(configuration.GetSection("BaseAddresses")) is IConfigurationSection section8)
            {
                _ = instance.BaseAddresses;
                global::Opc.Ua.ArrayOf<string> tmp68 = default!;
                BindCore(section8, ref tmp68, defaultValueIfNotFound: false, binderOptions);
                instance.BaseAddresses = tmp68;
            }
            else
            {
                instance.BaseAddresses = instance.BaseAddresses;
            }

            if (AsConfigWithChildren(configuration.GetSection("AlternateBaseAddresses")) is IConfigurationSection section9)
            {
                _ = instance.AlternateBaseAddresses;
                global::Opc.Ua.ArrayOf<string> tmp69 = default!;
                BindCore(section9, ref tmp69, defaultValueIfNotFound: false, binderOptions);
                instance.AlternateBaseAddresses = tmp69;
            }
            else
            {
                instance.AlternateBaseAddresses = instance.AlternateBaseAddresses;
            }

            if (AsConfigWithChildren(configuration.GetSection("SecurityPolicies")) is IConfigurationSection section10)
            {
                _ = instance.SecurityPolicies;
                global::Opc.Ua.ArrayOf<global::Opc.Ua.ServerSecurityPolicy> tmp70 = default!;
                BindCore(section10, ref tmp70, defaultValueIfNotFound: false, binderOptions);
                instance.SecurityPolicies = tmp70;
            }
            else
            {
                instance.SecurityPolicies = instance.SecurityPolicies;
            }
            if (TryGetConfigurationValue(configuration, "MinRequestThreadCount", out string? tmp71))
            {
                if (!string.IsNullOrEmpty(tmp71))
                instance.MinRequestThreadCount = ParseInt(tmp71, configuration.GetSection("MinRequestThreadCount").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.MinRequestThreadCount = instance.MinRequestThreadCount;
            }
            if (TryGetConfigurationValue(configuration, "MaxRequestThreadCount", out string? tmp72))
            {
                if (!string.IsNullOrEmpty(tmp72))
                instance.MaxRequestThreadCount = ParseInt(tmp72, configuration.GetSection("MaxRequestThreadCount").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxRequestThreadCount = instance.MaxRequestThreadCount;
            }
            if (TryGetConfigurationValue(configuration, "MaxQueuedRequestCount", out string? tmp73))
            {
                if (!string.IsNullOrEmpty(tmp73))
                instance.MaxQueuedRequestCount = ParseInt(tmp73, configuration.GetSection("MaxQueuedRequestCount").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.MaxQueuedRequestCount = instance.MaxQueuedRequestCount;
            }
            if (TryGetConfigurationValue(configuration, "DecoupleHeldPublishRequests", out string? tmp74))
            {
                if (!string.IsNullOrEmpty(tmp74))
                instance.DecoupleHeldPublishRequests = ParseBool(tmp74, configuration.GetSection("DecoupleHeldPublishRequests").Path);
            }
            else if (defaultValueIfNotFound)
            {
                instance.DecoupleHeldPublishRequests = instance.DecoupleHeldPublishRequests;
            }

            if (AsConfigWithChildren(configuration.GetSection("TypeId")) is IConfigurationSection section11)
            {
            }
            if (AsConfigWithChildren(configuration.GetSection("BinaryEncodingId")) is IConfigurationSection section12)
            {
            }
            if (AsConfigWithChildren(configuration.GetSection("XmlEncodingId")) is IConfigurationSection section13)
            {
            }
        }

        public static void BindCore(global::Microsoft.Extensions.Configuration.IConfiguration configuration, ref global::System.ReadOnlySpan<global::Opc.Ua.EndpointDescription> instance, bool defaultValueIfNotFound, global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::System.ReadOnlySpan<global::Opc.Ua.EndpointDescription>), s_configKeys_System__ReadOnlySpan___Opc__Ua__EndpointDescription___, configuration, binderOptions);

            if (AsConfigWithChildren(configuration.GetSection("Empty")) is IConfigurationSection section0)
            {
            }
        }

        public static void BindCore(global::Microsoft.Extensions.Configuration.IConfiguration configuration, ref global::System.ReadOnlyMemory<global::Opc.Ua.EndpointDescription> instance, bool defaultValueIfNotFound, global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::System.ReadOnlyMemory<global::Opc.Ua.EndpointDescription>), s_configKeys_System__ReadOnlyMemory___Opc__Ua__EndpointDescription___, configuration, binderOptions);

            if (AsConfigWithChildren(configuration.GetSection("Empty")) is IConfigurationSection section0)
            {
            }
            if (AsConfigWithChildren(configuration.GetSection("Span")) is IConfigurationSection section1)
            {
            }
        }

        public static void BindCore(global::Microsoft.Extensions.Configuration.IConfiguration configuration, ref global::Opc.Ua.ArrayOf<global::Opc.Ua.EndpointDescription> instance, bool defaultValueIfNotFound, global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.ArrayOf<global::Opc.Ua.EndpointDescription>), s_configKeys_Opc__Ua__ArrayOf___Opc__Ua__EndpointDescription___, configuration, binderOptions);

            if (AsConfigWithChildren(configuration.GetSection("Memory")) is IConfigurationSection section0)
            {
            }
            if (AsConfigWithChildren(configuration.GetSection("Span")) is IConfigurationSection section1)
            {
            }
        }

        public static void BindCore(global::Microsoft.Extensions.Configuration.IConfiguration configuration, ref global::System.ReadOnlySpan<global::Opc.Ua.ReverseConnectClientEndpoint> instance, bool defaultValueIfNotFound, global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::System.ReadOnlySpan<global::Opc.Ua.ReverseConnectClientEndpoint>), s_configKeys_System__ReadOnlySpan___Opc__Ua__ReverseConnectClientEndpoint___, configuration, binderOptions);

            if (AsConfigWithChildren(configuration.GetSection("Empty")) is IConfigurationSection section0)
            {
            }
        }

        public static void BindCore(global::Microsoft.Extensions.Configuration.IConfiguration configuration, ref global::System.ReadOnlyMemory<global::Opc.Ua.ReverseConnectClientEndpoint> instance, bool defaultValueIfNotFound, global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::System.ReadOnlyMemory<global::Opc.Ua.ReverseConnectClientEndpoint>), s_configKeys_System__ReadOnlyMemory___Opc__Ua__ReverseConnectClientEndpoint___, configuration, binderOptions);

            if (AsConfigWithChildren(configuration.GetSection("Empty")) is IConfigurationSection section0)
            {
            }
            if (AsConfigWithChildren(configuration.GetSection("Span")) is IConfigurationSection section1)
            {
            }
        }

        public static void BindCore(global::Microsoft.Extensions.Configuration.IConfiguration configuration, ref global::Opc.Ua.ArrayOf<global::Opc.Ua.ReverseConnectClientEndpoint> instance, bool defaultValueIfNotFound, global::Microsoft.Extensions.Configuration.BinderOptions? binderOptions)
        {
            ValidateConfigurationKeys(typeof(global::Opc.Ua.ArrayOf<global::Opc.Ua.ReverseConnectClientEndpoint>), s_configKeys_Opc__Ua__ArrayOf___Opc__Ua__ReverseConnectClientEndpoint___, configuration, binderOptions);

            if (AsConfigWithChildren(configuration.GetSection("Memory")) is IConfigurationSection section0)
            {
            }
            if (AsConfigWithChildren(configuration.GetSection("Span")) is IConfigurationSection section1)
            {
            }
        }
    }
}
