using System;
using System.Xml;

namespace Opc.Ua
{
    #region ServerConfiguration Class

    /// <summary>
    /// The limits and features of a server.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaConfig)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public partial class ServerConfiguration : ServerBaseConfiguration
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ServerConfiguration()
        {
            MaxSessionCount = 100;
            MaxChannelCount = 1000;
            MinSessionTimeout = 10000;
            MaxSessionTimeout = 3600000;
            MaxBrowseContinuationPoints = 10;
            MaxQueryContinuationPoints = 10;
            MaxHistoryContinuationPoints = 100;
            MaxRequestAge = 600000;
            MinPublishingInterval = 100;
            MaxPublishingInterval = 3600000;
            PublishingResolution = 50;
            MaxSubscriptionLifetime = 3600000;
            MaxMessageQueueSize = 100;
            MaxNotificationQueueSize = 100;
            MaxNotificationsPerPublish = 100;
            MinSupportedSamplingInterval = 100;
            MaxRegistrationInterval = 30000;
            MinSubscriptionLifetime = 10000;
            MaxPublishRequestCount = 20;
            MaxSubscriptionCount = 100;
            MaxEventQueueSize = 10000;
            ShutdownDelay = 5;
            HttpsMutualTls = true;
            MaxDurableNotificationQueueSize = 200000;
            MaxDurableEventQueueSize = 200000;
            MaxDurableSubscriptionLifetimeInHours = 10;
            MaxFailedAuthenticationAttempts = 5;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// The user token policies offered.
        /// </summary>
        [DataTypeField(Order = 7)]
        public ArrayOf<UserTokenPolicy> UserTokenPolicies { get; set; }

        /// <summary>
        /// Whether diagnostics are collected.
        /// </summary>
        [DataTypeField(Order = 8)]
        public bool DiagnosticsEnabled { get; set; }

        /// <summary>
        /// The largest number of sessions.
        /// </summary>
        [DataTypeField(Order = 9)]
        public int MaxSessionCount { get; set; }

        /// <summary>
        /// The largest number of secure channels.
        /// </summary>
        [DataTypeField(Order = 10)]
        public int MaxChannelCount { get; set; }

        /// <summary>
        /// The shortest session timeout in milliseconds.
        /// </summary>
        [DataTypeField(Order = 11)]
        public int MinSessionTimeout { get; set; }

        /// <summary>
        /// The longest session timeout in milliseconds.
        /// </summary>
        [DataTypeField(Order = 12)]
        public int MaxSessionTimeout { get; set; }

        /// <summary>
        /// The largest number of browse continuation points per session.
        /// </summary>
        [DataTypeField(Order = 13)]
        public int MaxBrowseContinuationPoints { get; set; }

        /// <summary>
        /// The largest number of query continuation points per session.
        /// </summary>
        [DataTypeField(Order = 14)]
        public int MaxQueryContinuationPoints { get; set; }

        /// <summary>
        /// The largest number of history continuation points per session.
        /// </summary>
        [DataTypeField(Order = 15)]
        public int MaxHistoryContinuationPoints { get; set; }

        /// <summary>
        /// The longest time in milliseconds a request may wait.
        /// </summary>
        [DataTypeField(Order = 16)]
        public int MaxRequestAge { get; set; }

        /// <summary>
        /// The shortest publishing interval in milliseconds.
        /// </summary>
        [DataTypeField(Order = 17)]
        public int MinPublishingInterval { get; set; }

        /// <summary>
        /// The longest publishing interval in milliseconds.
        /// </summary>
        [DataTypeField(Order = 18)]
        public int MaxPublishingInterval { get; set; }

        /// <summary>
        /// The resolution of publishing intervals in milliseconds.
        /// </summary>
        [DataTypeField(Order = 19)]
        public int PublishingResolution { get; set; }

        /// <summary>
        /// The longest subscription lifetime in milliseconds.
        /// </summary>
        [DataTypeField(Order = 20)]
        public int MaxSubscriptionLifetime { get; set; }

        /// <summary>
        /// The largest number of notification messages kept per subscription.
        /// </summary>
        [DataTypeField(Order = 21)]
        public int MaxMessageQueueSize { get; set; }

        /// <summary>
        /// The largest number of notifications queued per monitored item.
        /// </summary>
        [DataTypeField(Order = 22)]
        public int MaxNotificationQueueSize { get; set; }

        /// <summary>
        /// The largest number of notifications in one publish response.
        /// </summary>
        [DataTypeField(Order = 23)]
        public int MaxNotificationsPerPublish { get; set; }

        /// <summary>
        /// The shortest sampling interval in milliseconds.
        /// </summary>
        [DataTypeField(Order = 24)]
        public double MinSupportedSamplingInterval { get; set; }

        /// <summary>
        /// The sampling rates supported.
        /// </summary>
        [DataTypeField(Order = 25)]
        public ArrayOf<SamplingRateGroup> AvailableSamplingRates { get; set; }

        /// <summary>
        /// The endpoint of the discovery server the server registers with.
        /// </summary>
        [DataTypeField(Order = 26)]
        public EndpointDescription? RegistrationEndpoint { get; set; }

        /// <summary>
        /// The longest time in milliseconds between two registrations; 0 disables registration.
        /// </summary>
        [DataTypeField(Order = 27)]
        public int MaxRegistrationInterval { get; set; }

        /// <summary>
        /// The file the node managers save their state to.
        /// </summary>
        [DataTypeField(Order = 28)]
        public string? NodeManagerSaveFile { get; set; }

        /// <summary>
        /// The shortest subscription lifetime in milliseconds.
        /// </summary>
        [DataTypeField(Order = 29)]
        public int MinSubscriptionLifetime { get; set; }

        /// <summary>
        /// The largest number of publish requests queued per session.
        /// </summary>
        [DataTypeField(Order = 30)]
        public int MaxPublishRequestCount { get; set; }

        /// <summary>
        /// The largest number of subscriptions.
        /// </summary>
        [DataTypeField(Order = 31)]
        public int MaxSubscriptionCount { get; set; }

        /// <summary>
        /// The largest number of events queued per monitored item.
        /// </summary>
        [DataTypeField(Order = 32)]
        public int MaxEventQueueSize { get; set; }

        /// <summary>
        /// The profiles the server supports.
        /// </summary>
        [DataTypeField(Order = 33)]
        public ArrayOf<string> ServerProfileArray { get; set; }

        /// <summary>
        /// The time in seconds the server announces its shutdown before stopping.
        /// </summary>
        [DataTypeField(Order = 34)]
        public int ShutdownDelay { get; set; }

        /// <summary>
        /// The capability identifiers the server announces.
        /// </summary>
        [DataTypeField(Order = 35)]
        public ArrayOf<string> ServerCapabilities { get; set; }

        /// <summary>
        /// The private key formats accepted by UpdateCertificate.
        /// </summary>
        [DataTypeField(Order = 36)]
        public ArrayOf<string> SupportedPrivateKeyFormats { get; set; }

        /// <summary>
        /// The largest trust list in bytes; 0 means no limit.
        /// </summary>
        [DataTypeField(Order = 37)]
        public int MaxTrustListSize { get; set; }

        /// <summary>
        /// Whether the server announces itself through multicast DNS.
        /// </summary>
        [DataTypeField(Order = 38)]
        public bool MultiCastDnsEnabled { get; set; }

        /// <summary>
        /// The reverse connect settings.
        /// </summary>
        [DataTypeField(Order = 39)]
        public ReverseConnectServerConfiguration? ReverseConnect { get; set; }

        /// <summary>
        /// The operation limits of the services.
        /// </summary>
        [DataTypeField(Order = 40)]
        public OperationLimits? OperationLimits { get; set; }

        /// <summary>
        /// Whether audit events are reported.
        /// </summary>
        [DataTypeField(Order = 41)]
        public bool AuditingEnabled { get; set; }

        /// <summary>
        /// Whether HTTPS clients must present a certificate.
        /// </summary>
        [DataTypeField(Order = 42)]
        public bool HttpsMutualTls { get; set; }

        /// <summary>
        /// Whether durable subscriptions are supported.
        /// </summary>
        [DataTypeField(Order = 43)]
        public bool DurableSubscriptionsEnabled { get; set; }

        /// <summary>
        /// The largest notification queue of a durable monitored item.
        /// </summary>
        [DataTypeField(Order = 44)]
        public int MaxDurableNotificationQueueSize { get; set; }

        /// <summary>
        /// The largest event queue of a durable monitored item.
        /// </summary>
        [DataTypeField(Order = 45)]
        public int MaxDurableEventQueueSize { get; set; }

        /// <summary>
        /// The longest lifetime of a durable subscription in hours.
        /// </summary>
        [DataTypeField(Order = 46)]
        public int MaxDurableSubscriptionLifetimeInHours { get; set; }

        /// <summary>
        /// The number of failed authentications after which a client is blocked for a while.
        /// </summary>
        [DataTypeField(Order = 47)]
        public int MaxFailedAuthenticationAttempts { get; set; }

        /// <summary>
        /// The largest number of monitored items; 0 means no limit.
        /// </summary>
        [DataTypeField(Order = 48)]
        public int MaxMonitoredItemCount { get; set; }

        /// <summary>
        /// The largest number of monitored items per subscription; 0 means no limit.
        /// </summary>
        [DataTypeField(Order = 49)]
        public int MaxMonitoredItemsPerSubscription { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public override ExpandedNodeId TypeId => new("ServerConfiguration", Namespaces.OpcUaConfig, 0u);

        /// <inheritdoc/>
        public override ExpandedNodeId BinaryEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public override ExpandedNodeId XmlEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public override void Encode(IEncoder encoder)
        {
            base.Encode(encoder);

            encoder.PushNamespace(Namespaces.OpcUaConfig);

            encoder.WriteEncodeableArray("UserTokenPolicies", UserTokenPolicies);
            encoder.WriteBoolean("DiagnosticsEnabled", DiagnosticsEnabled);
            encoder.WriteInt32("MaxSessionCount", MaxSessionCount);
            encoder.WriteInt32("MaxChannelCount", MaxChannelCount);
            encoder.WriteInt32("MinSessionTimeout", MinSessionTimeout);
            encoder.WriteInt32("MaxSessionTimeout", MaxSessionTimeout);
            encoder.WriteInt32("MaxBrowseContinuationPoints", MaxBrowseContinuationPoints);
            encoder.WriteInt32("MaxQueryContinuationPoints", MaxQueryContinuationPoints);
            encoder.WriteInt32("MaxHistoryContinuationPoints", MaxHistoryContinuationPoints);
            encoder.WriteInt32("MaxRequestAge", MaxRequestAge);
            encoder.WriteInt32("MinPublishingInterval", MinPublishingInterval);
            encoder.WriteInt32("MaxPublishingInterval", MaxPublishingInterval);
            encoder.WriteInt32("PublishingResolution", PublishingResolution);
            encoder.WriteInt32("MaxSubscriptionLifetime", MaxSubscriptionLifetime);
            encoder.WriteInt32("MaxMessageQueueSize", MaxMessageQueueSize);
            encoder.WriteInt32("MaxNotificationQueueSize", MaxNotificationQueueSize);
            encoder.WriteInt32("MaxNotificationsPerPublish", MaxNotificationsPerPublish);
            encoder.WriteDouble("MinSupportedSamplingInterval", MinSupportedSamplingInterval);
            encoder.WriteEncodeableArray("AvailableSamplingRates", AvailableSamplingRates);
            encoder.WriteEncodeable("RegistrationEndpoint", RegistrationEndpoint);
            encoder.WriteInt32("MaxRegistrationInterval", MaxRegistrationInterval);
            encoder.WriteString("NodeManagerSaveFile", NodeManagerSaveFile);
            encoder.WriteInt32("MinSubscriptionLifetime", MinSubscriptionLifetime);
            encoder.WriteInt32("MaxPublishRequestCount", MaxPublishRequestCount);
            encoder.WriteInt32("MaxSubscriptionCount", MaxSubscriptionCount);
            encoder.WriteInt32("MaxEventQueueSize", MaxEventQueueSize);
            encoder.WriteStringArray("ServerProfileArray", ServerProfileArray!);
            encoder.WriteInt32("ShutdownDelay", ShutdownDelay);
            encoder.WriteStringArray("ServerCapabilities", ServerCapabilities!);
            encoder.WriteStringArray("SupportedPrivateKeyFormats", SupportedPrivateKeyFormats!);
            encoder.WriteInt32("MaxTrustListSize", MaxTrustListSize);
            encoder.WriteBoolean("MultiCastDnsEnabled", MultiCastDnsEnabled);
            encoder.WriteEncodeable("ReverseConnect", ReverseConnect);
            encoder.WriteEncodeable("OperationLimits", OperationLimits);
            encoder.WriteBoolean("AuditingEnabled", AuditingEnabled);
            encoder.WriteBoolean("HttpsMutualTls", HttpsMutualTls);
            encoder.WriteBoolean("DurableSubscriptionsEnabled", DurableSubscriptionsEnabled);
            encoder.WriteInt32("MaxDurableNotificationQueueSize", MaxDurableNotificationQueueSize);
            encoder.WriteInt32("MaxDurableEventQueueSize", MaxDurableEventQueueSize);
            encoder.WriteInt32("MaxDurableSubscriptionLifetimeInHours", MaxDurableSubscriptionLifetimeInHours);
            encoder.WriteInt32("MaxFailedAuthenticationAttempts", MaxFailedAuthenticationAttempts);
            encoder.WriteInt32("MaxMonitoredItemCount", MaxMonitoredItemCount);
            encoder.WriteInt32("MaxMonitoredItemsPerSubscription", MaxMonitoredItemsPerSubscription);

            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override void Decode(IDecoder decoder)
        {
            base.Decode(decoder);

            decoder.PushNamespace(Namespaces.OpcUaConfig);

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("UserTokenPolicies"))
            {
                UserTokenPolicies = decoder.ReadEncodeableArray<UserTokenPolicy>("UserTokenPolicies");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("DiagnosticsEnabled"))
            {
                DiagnosticsEnabled = decoder.ReadBoolean("DiagnosticsEnabled");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxSessionCount"))
            {
                MaxSessionCount = decoder.ReadInt32("MaxSessionCount");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxChannelCount"))
            {
                MaxChannelCount = decoder.ReadInt32("MaxChannelCount");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MinSessionTimeout"))
            {
                MinSessionTimeout = decoder.ReadInt32("MinSessionTimeout");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxSessionTimeout"))
            {
                MaxSessionTimeout = decoder.ReadInt32("MaxSessionTimeout");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxBrowseContinuationPoints"))
            {
                MaxBrowseContinuationPoints = decoder.ReadInt32("MaxBrowseContinuationPoints");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxQueryContinuationPoints"))
            {
                MaxQueryContinuationPoints = decoder.ReadInt32("MaxQueryContinuationPoints");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxHistoryContinuationPoints"))
            {
                MaxHistoryContinuationPoints = decoder.ReadInt32("MaxHistoryContinuationPoints");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxRequestAge"))
            {
                MaxRequestAge = decoder.ReadInt32("MaxRequestAge");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MinPublishingInterval"))
            {
                MinPublishingInterval = decoder.ReadInt32("MinPublishingInterval");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxPublishingInterval"))
            {
                MaxPublishingInterval = decoder.ReadInt32("MaxPublishingInterval");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("PublishingResolution"))
            {
                PublishingResolution = decoder.ReadInt32("PublishingResolution");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxSubscriptionLifetime"))
            {
                MaxSubscriptionLifetime = decoder.ReadInt32("MaxSubscriptionLifetime");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxMessageQueueSize"))
            {
                MaxMessageQueueSize = decoder.ReadInt32("MaxMessageQueueSize");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxNotificationQueueSize"))
            {
                MaxNotificationQueueSize = decoder.ReadInt32("MaxNotificationQueueSize");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxNotificationsPerPublish"))
            {
                MaxNotificationsPerPublish = decoder.ReadInt32("MaxNotificationsPerPublish");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MinSupportedSamplingInterval"))
            {
                MinSupportedSamplingInterval = decoder.ReadDouble("MinSupportedSamplingInterval");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("AvailableSamplingRates"))
            {
                AvailableSamplingRates = decoder.ReadEncodeableArray<SamplingRateGroup>("AvailableSamplingRates");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("RegistrationEndpoint"))
            {
                RegistrationEndpoint = decoder.ReadEncodeable<EndpointDescription>("RegistrationEndpoint");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxRegistrationInterval"))
            {
                MaxRegistrationInterval = decoder.ReadInt32("MaxRegistrationInterval");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("NodeManagerSaveFile"))
            {
                NodeManagerSaveFile = decoder.ReadString("NodeManagerSaveFile");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MinSubscriptionLifetime"))
            {
                MinSubscriptionLifetime = decoder.ReadInt32("MinSubscriptionLifetime");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxPublishRequestCount"))
            {
                MaxPublishRequestCount = decoder.ReadInt32("MaxPublishRequestCount");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxSubscriptionCount"))
            {
                MaxSubscriptionCount = decoder.ReadInt32("MaxSubscriptionCount");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxEventQueueSize"))
            {
                MaxEventQueueSize = decoder.ReadInt32("MaxEventQueueSize");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("ServerProfileArray"))
            {
                ServerProfileArray = decoder.ReadStringArray("ServerProfileArray")!;
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("ShutdownDelay"))
            {
                ShutdownDelay = decoder.ReadInt32("ShutdownDelay");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("ServerCapabilities"))
            {
                ServerCapabilities = decoder.ReadStringArray("ServerCapabilities")!;
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("SupportedPrivateKeyFormats"))
            {
                SupportedPrivateKeyFormats = decoder.ReadStringArray("SupportedPrivateKeyFormats")!;
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxTrustListSize"))
            {
                MaxTrustListSize = decoder.ReadInt32("MaxTrustListSize");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MultiCastDnsEnabled"))
            {
                MultiCastDnsEnabled = decoder.ReadBoolean("MultiCastDnsEnabled");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("ReverseConnect"))
            {
                ReverseConnect = decoder.ReadEncodeable<ReverseConnectServerConfiguration>("ReverseConnect");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("OperationLimits"))
            {
                OperationLimits = decoder.ReadEncodeable<OperationLimits>("OperationLimits");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("AuditingEnabled"))
            {
                AuditingEnabled = decoder.ReadBoolean("AuditingEnabled");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("HttpsMutualTls"))
            {
                HttpsMutualTls = decoder.ReadBoolean("HttpsMutualTls");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("DurableSubscriptionsEnabled"))
            {
                DurableSubscriptionsEnabled = decoder.ReadBoolean("DurableSubscriptionsEnabled");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxDurableNotificationQueueSize"))
            {
                MaxDurableNotificationQueueSize = decoder.ReadInt32("MaxDurableNotificationQueueSize");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxDurableEventQueueSize"))
            {
                MaxDurableEventQueueSize = decoder.ReadInt32("MaxDurableEventQueueSize");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxDurableSubscriptionLifetimeInHours"))
            {
                MaxDurableSubscriptionLifetimeInHours = decoder.ReadInt32("MaxDurableSubscriptionLifetimeInHours");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxFailedAuthenticationAttempts"))
            {
                MaxFailedAuthenticationAttempts = decoder.ReadInt32("MaxFailedAuthenticationAttempts");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxMonitoredItemCount"))
            {
                MaxMonitoredItemCount = decoder.ReadInt32("MaxMonitoredItemCount");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxMonitoredItemsPerSubscription"))
            {
                MaxMonitoredItemsPerSubscription = decoder.ReadInt32("MaxMonitoredItemsPerSubscription");
            }

            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override bool IsEqual(IEncodeable? encodeable)
        {
            if (encodeable is null)
            {
                return false;
            }

            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not ServerConfiguration value)
            {
                return false;
            }

            if (!base.IsEqual(encodeable)) return false;

            if (!ConfigurationUtils.IsEqual(UserTokenPolicies, value.UserTokenPolicies)) return false;
            if (DiagnosticsEnabled != value.DiagnosticsEnabled) return false;
            if (MaxSessionCount != value.MaxSessionCount) return false;
            if (MaxChannelCount != value.MaxChannelCount) return false;
            if (MinSessionTimeout != value.MinSessionTimeout) return false;
            if (MaxSessionTimeout != value.MaxSessionTimeout) return false;
            if (MaxBrowseContinuationPoints != value.MaxBrowseContinuationPoints) return false;
            if (MaxQueryContinuationPoints != value.MaxQueryContinuationPoints) return false;
            if (MaxHistoryContinuationPoints != value.MaxHistoryContinuationPoints) return false;
            if (MaxRequestAge != value.MaxRequestAge) return false;
            if (MinPublishingInterval != value.MinPublishingInterval) return false;
            if (MaxPublishingInterval != value.MaxPublishingInterval) return false;
            if (PublishingResolution != value.PublishingResolution) return false;
            if (MaxSubscriptionLifetime != value.MaxSubscriptionLifetime) return false;
            if (MaxMessageQueueSize != value.MaxMessageQueueSize) return false;
            if (MaxNotificationQueueSize != value.MaxNotificationQueueSize) return false;
            if (MaxNotificationsPerPublish != value.MaxNotificationsPerPublish) return false;
            if (MinSupportedSamplingInterval != value.MinSupportedSamplingInterval) return false;
            if (!ConfigurationUtils.IsEqual(AvailableSamplingRates, value.AvailableSamplingRates)) return false;
            if (!ConfigurationUtils.IsEqual(RegistrationEndpoint, value.RegistrationEndpoint)) return false;
            if (MaxRegistrationInterval != value.MaxRegistrationInterval) return false;
            if (NodeManagerSaveFile != value.NodeManagerSaveFile) return false;
            if (MinSubscriptionLifetime != value.MinSubscriptionLifetime) return false;
            if (MaxPublishRequestCount != value.MaxPublishRequestCount) return false;
            if (MaxSubscriptionCount != value.MaxSubscriptionCount) return false;
            if (MaxEventQueueSize != value.MaxEventQueueSize) return false;
            if (!ConfigurationUtils.IsEqual(ServerProfileArray, value.ServerProfileArray)) return false;
            if (ShutdownDelay != value.ShutdownDelay) return false;
            if (!ConfigurationUtils.IsEqual(ServerCapabilities, value.ServerCapabilities)) return false;
            if (!ConfigurationUtils.IsEqual(SupportedPrivateKeyFormats, value.SupportedPrivateKeyFormats)) return false;
            if (MaxTrustListSize != value.MaxTrustListSize) return false;
            if (MultiCastDnsEnabled != value.MultiCastDnsEnabled) return false;
            if (!ConfigurationUtils.IsEqual(ReverseConnect, value.ReverseConnect)) return false;
            if (!ConfigurationUtils.IsEqual(OperationLimits, value.OperationLimits)) return false;
            if (AuditingEnabled != value.AuditingEnabled) return false;
            if (HttpsMutualTls != value.HttpsMutualTls) return false;
            if (DurableSubscriptionsEnabled != value.DurableSubscriptionsEnabled) return false;
            if (MaxDurableNotificationQueueSize != value.MaxDurableNotificationQueueSize) return false;
            if (MaxDurableEventQueueSize != value.MaxDurableEventQueueSize) return false;
            if (MaxDurableSubscriptionLifetimeInHours != value.MaxDurableSubscriptionLifetimeInHours) return false;
            if (MaxFailedAuthenticationAttempts != value.MaxFailedAuthenticationAttempts) return false;
            if (MaxMonitoredItemCount != value.MaxMonitoredItemCount) return false;
            if (MaxMonitoredItemsPerSubscription != value.MaxMonitoredItemsPerSubscription) return false;

            return true;
        }

        /// <inheritdoc/>
        public override object Clone()
        {
            var clone = (ServerConfiguration)base.Clone();
            clone.UserTokenPolicies = ConfigurationUtils.Clone(UserTokenPolicies);
            clone.AvailableSamplingRates = ConfigurationUtils.Clone(AvailableSamplingRates);
            clone.RegistrationEndpoint = ConfigurationUtils.Clone(RegistrationEndpoint);
            clone.ReverseConnect = ConfigurationUtils.Clone(ReverseConnect);
            clone.OperationLimits = ConfigurationUtils.Clone(OperationLimits);
            return clone;
        }
        #endregion
    }
    #endregion
}
