using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;

namespace Opc.Ua
{
    #region OpcUaDataTypeDefinitions Class
    [ExcludeFromCodeCoverage]
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    internal static class OpcUaDataTypeDefinitions
    {
        public static StructureDefinition CreateApplicationConfiguration(NamespaceTable namespaceUris)
        {
            return new StructureDefinition {
                BaseDataType = DataTypeIds.Structure,
                StructureType = StructureType.Structure,
                FirstExplicitFieldIndex = 0,
                Fields = [
                    new StructureField { Name = "ApplicationName", DataType = DataTypeIds.String, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "ApplicationUri", DataType = DataTypeIds.String, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "ProductUri", DataType = DataTypeIds.String, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "ApplicationType", DataType = DataTypeIds.Enumeration, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "SecurityConfiguration", DataType = ExpandedNodeId.ToNodeId((ExpandedNodeId)new SecurityConfiguration().TypeId, namespaceUris, addNamespaceUri: false), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "TransportConfigurations", DataType = ExpandedNodeId.ToNodeId((ExpandedNodeId)new TransportConfiguration().TypeId, namespaceUris, addNamespaceUri: false), ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[] { 0 }, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "TransportQuotas", DataType = ExpandedNodeId.ToNodeId((ExpandedNodeId)new TransportQuotas().TypeId, namespaceUris, addNamespaceUri: false), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "ServerConfiguration", DataType = ExpandedNodeId.ToNodeId((ExpandedNodeId)new ServerConfiguration().TypeId, namespaceUris, addNamespaceUri: false), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "ClientConfiguration", DataType = ExpandedNodeId.ToNodeId((ExpandedNodeId)new ClientConfiguration().TypeId, namespaceUris, addNamespaceUri: false), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "DiscoveryServerConfiguration", DataType = ExpandedNodeId.ToNodeId((ExpandedNodeId)new DiscoveryServerConfiguration().TypeId, namespaceUris, addNamespaceUri: false), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "Extensions", DataType = DataTypeIds.XmlElement, ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[] { 0 }, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "TraceConfiguration", DataType = ExpandedNodeId.ToNodeId((ExpandedNodeId)new TraceConfiguration().TypeId, namespaceUris, addNamespaceUri: false), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "DisableHiResClock", DataType = DataTypeIds.Boolean, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null }
                ],
            };
        }

        public static StructureDefinition CreateTransportQuotas(NamespaceTable namespaceUris)
        {
            return new StructureDefinition {
                BaseDataType = DataTypeIds.Structure,
                StructureType = StructureType.Structure,
                FirstExplicitFieldIndex = 0,
                Fields = [
                    new StructureField { Name = "OperationTimeout", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxStringLength", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxByteStringLength", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxArrayLength", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxMessageSize", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxBufferSize", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxEncodingNestingLevels", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxDecoderRecoveries", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "ChannelLifetime", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "SecurityTokenLifetime", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null }
                ],
            };
        }

        public static StructureDefinition CreateTraceConfiguration(NamespaceTable namespaceUris)
        {
            return new StructureDefinition {
                BaseDataType = DataTypeIds.Structure,
                StructureType = StructureType.Structure,
                FirstExplicitFieldIndex = 0,
                Fields = [
                    new StructureField { Name = "OutputFilePath", DataType = DataTypeIds.String, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "DeleteOnLoad", DataType = DataTypeIds.Boolean, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "TraceMasks", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null }
                ],
            };
        }

        public static StructureDefinition CreateTransportConfiguration(NamespaceTable namespaceUris)
        {
            return new StructureDefinition {
                BaseDataType = DataTypeIds.Structure,
                StructureType = StructureType.Structure,
                FirstExplicitFieldIndex = 0,
                Fields = [
                    new StructureField { Name = "UriScheme", DataType = DataTypeIds.String, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "TypeName", DataType = DataTypeIds.String, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null }
                ],
            };
        }

        public static StructureDefinition CreateServerSecurityPolicy(NamespaceTable namespaceUris)
        {
            return new StructureDefinition {
                BaseDataType = DataTypeIds.Structure,
                StructureType = StructureType.Structure,
                FirstExplicitFieldIndex = 0,
                Fields = [
                    new StructureField { Name = "SecurityMode", DataType = DataTypeIds.Enumeration, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "SecurityPolicyUri", DataType = DataTypeIds.String, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null }
                ],
            };
        }

        public static StructureDefinition CreateSecurityConfiguration(NamespaceTable namespaceUris)
        {
            return new StructureDefinition {
                BaseDataType = DataTypeIds.Structure,
                StructureType = StructureType.Structure,
                FirstExplicitFieldIndex = 0,
                Fields = [
                    new StructureField { Name = "ApplicationCertificate", DataType = ExpandedNodeId.ToNodeId((ExpandedNodeId)new CertificateIdentifier().TypeId, namespaceUris, addNamespaceUri: false), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "ApplicationCertificates", DataType = ExpandedNodeId.ToNodeId((ExpandedNodeId)new CertificateIdentifier().TypeId, namespaceUris, addNamespaceUri: false), ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[] { 0 }, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "TrustedIssuerCertificates", DataType = ExpandedNodeId.ToNodeId((ExpandedNodeId)new CertificateTrustList().TypeId, namespaceUris, addNamespaceUri: false), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "TrustedPeerCertificates", DataType = ExpandedNodeId.ToNodeId((ExpandedNodeId)new CertificateTrustList().TypeId, namespaceUris, addNamespaceUri: false), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "NonceLength", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "RejectedCertificateStore", DataType = ExpandedNodeId.ToNodeId((ExpandedNodeId)new CertificateStoreIdentifier().TypeId, namespaceUris, addNamespaceUri: false), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxRejectedCertificates", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "AutoAcceptUntrustedCertificates", DataType = DataTypeIds.Boolean, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "UserRoleDirectory", DataType = DataTypeIds.String, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "RejectSHA1SignedCertificates", DataType = DataTypeIds.Boolean, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "RejectUnknownRevocationStatus", DataType = DataTypeIds.Boolean, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MinimumCertificateKeySize", DataType = DataTypeIds.UInt16, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "UseValidatedCertificates", DataType = DataTypeIds.Boolean, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "AddAppCertToTrustedStore", DataType = DataTypeIds.Boolean, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "SendCertificateChain", DataType = DataTypeIds.Boolean, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "UserIssuerCertificates", DataType = ExpandedNodeId.ToNodeId((ExpandedNodeId)new CertificateTrustList().TypeId, namespaceUris, addNamespaceUri: false), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "TrustedUserCertificates", DataType = ExpandedNodeId.ToNodeId((ExpandedNodeId)new CertificateTrustList().TypeId, namespaceUris, addNamespaceUri: false), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "HttpsIssuerCertificates", DataType = ExpandedNodeId.ToNodeId((ExpandedNodeId)new CertificateTrustList().TypeId, namespaceUris, addNamespaceUri: false), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "TrustedHttpsCertificates", DataType = ExpandedNodeId.ToNodeId((ExpandedNodeId)new CertificateTrustList().TypeId, namespaceUris, addNamespaceUri: false), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "SuppressNonceValidationErrors", DataType = DataTypeIds.Boolean, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null }
                ],
            };
        }

        public static StructureDefinition CreateSamplingRateGroup(NamespaceTable namespaceUris)
        {
            return new StructureDefinition {
                BaseDataType = DataTypeIds.Structure,
                StructureType = StructureType.Structure,
                FirstExplicitFieldIndex = 0,
                Fields = [
                    new StructureField { Name = "Start", DataType = DataTypeIds.Double, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "Increment", DataType = DataTypeIds.Double, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "Count", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null }
                ],
            };
        }

        public static StructureDefinition CreateServerBaseConfiguration(NamespaceTable namespaceUris)
        {
            return new StructureDefinition {
                BaseDataType = DataTypeIds.Structure,
                StructureType = StructureType.Structure,
                FirstExplicitFieldIndex = 0,
                Fields = [
                    new StructureField { Name = "BaseAddresses", DataType = DataTypeIds.String, ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[] { 0 }, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "AlternateBaseAddresses", DataType = DataTypeIds.String, ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[] { 0 }, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "SecurityPolicies", DataType = ExpandedNodeId.ToNodeId((ExpandedNodeId)new ServerSecurityPolicy().TypeId, namespaceUris, addNamespaceUri: false), ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[] { 0 }, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MinRequestThreadCount", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxRequestThreadCount", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxQueuedRequestCount", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "DecoupleHeldPublishRequests", DataType = DataTypeIds.Boolean, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null }
                ],
            };
        }

        public static StructureDefinition CreateServerConfiguration(NamespaceTable namespaceUris)
        {
            var baseDefinition = ServerBaseConfigurationActivator.Instance.GetDataTypeDefinition(namespaceUris) as StructureDefinition;

            var structureFields = new List<StructureField>();

            if (baseDefinition is not null && !baseDefinition.Fields.IsNull)
            {
                structureFields.AddRange(baseDefinition.Fields.ToArray());
            }

            int firstExplicitFieldIndex = structureFields.Count;
            structureFields.AddRange(
                [
                    new StructureField { Name = "UserTokenPolicies", DataType = ExpandedNodeId.ToNodeId((ExpandedNodeId)new UserTokenPolicy().TypeId, namespaceUris, addNamespaceUri: false), ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[] { 0 }, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "DiagnosticsEnabled", DataType = DataTypeIds.Boolean, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxSessionCount", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxChannelCount", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MinSessionTimeout", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxSessionTimeout", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxBrowseContinuationPoints", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxQueryContinuationPoints", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxHistoryContinuationPoints", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxRequestAge", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MinPublishingInterval", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxPublishingInterval", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "PublishingResolution", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxSubscriptionLifetime", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxMessageQueueSize", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxNotificationQueueSize", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxNotificationsPerPublish", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MinSupportedSamplingInterval", DataType = DataTypeIds.Double, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "AvailableSamplingRates", DataType = ExpandedNodeId.ToNodeId((ExpandedNodeId)new SamplingRateGroup().TypeId, namespaceUris, addNamespaceUri: false), ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[] { 0 }, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "RegistrationEndpoint", DataType = ExpandedNodeId.ToNodeId((ExpandedNodeId)new EndpointDescription().TypeId, namespaceUris, addNamespaceUri: false), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxRegistrationInterval", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "NodeManagerSaveFile", DataType = DataTypeIds.String, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MinSubscriptionLifetime", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxPublishRequestCount", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxSubscriptionCount", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxEventQueueSize", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "ServerProfileArray", DataType = DataTypeIds.String, ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[] { 0 }, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "ShutdownDelay", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "ServerCapabilities", DataType = DataTypeIds.String, ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[] { 0 }, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "SupportedPrivateKeyFormats", DataType = DataTypeIds.String, ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[] { 0 }, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxTrustListSize", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MultiCastDnsEnabled", DataType = DataTypeIds.Boolean, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "ReverseConnect", DataType = ExpandedNodeId.ToNodeId((ExpandedNodeId)new ReverseConnectServerConfiguration().TypeId, namespaceUris, addNamespaceUri: false), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "OperationLimits", DataType = ExpandedNodeId.ToNodeId((ExpandedNodeId)new OperationLimits().TypeId, namespaceUris, addNamespaceUri: false), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "AuditingEnabled", DataType = DataTypeIds.Boolean, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "HttpsMutualTls", DataType = DataTypeIds.Boolean, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "DurableSubscriptionsEnabled", DataType = DataTypeIds.Boolean, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxDurableNotificationQueueSize", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxDurableEventQueueSize", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxDurableSubscriptionLifetimeInHours", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxFailedAuthenticationAttempts", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxMonitoredItemCount", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxMonitoredItemsPerSubscription", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null }
                ]);

            return new StructureDefinition {
                BaseDataType = ExpandedNodeId.ToNodeId((ExpandedNodeId)ServerBaseConfigurationActivator.Instance.CreateInstance().TypeId, namespaceUris, addNamespaceUri: false),
                StructureType = baseDefinition is not null ? baseDefinition.StructureType : StructureType.Structure,
                FirstExplicitFieldIndex = firstExplicitFieldIndex,
                Fields = structureFields.ToArray()
            };
        }

        public static StructureDefinition CreateReverseConnectServerConfiguration(NamespaceTable namespaceUris)
        {
            return new StructureDefinition {
                BaseDataType = DataTypeIds.Structure,
                StructureType = StructureType.Structure,
                FirstExplicitFieldIndex = 0,
                Fields = [
                    new StructureField { Name = "Clients", DataType = ExpandedNodeId.ToNodeId((ExpandedNodeId)new ReverseConnectClient().TypeId, namespaceUris, addNamespaceUri: false), ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[] { 0 }, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "ConnectInterval", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "ConnectTimeout", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "RejectTimeout", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null }
                ],
            };
        }

        public static StructureDefinition CreateOperationLimits(NamespaceTable namespaceUris)
        {
            return new StructureDefinition {
                BaseDataType = DataTypeIds.Structure,
                StructureType = StructureType.Structure,
                FirstExplicitFieldIndex = 0,
                Fields = [
                    new StructureField { Name = "MaxNodesPerRead", DataType = DataTypeIds.UInt32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxNodesPerHistoryReadData", DataType = DataTypeIds.UInt32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxNodesPerHistoryReadEvents", DataType = DataTypeIds.UInt32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxNodesPerWrite", DataType = DataTypeIds.UInt32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxNodesPerHistoryUpdateData", DataType = DataTypeIds.UInt32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxNodesPerHistoryUpdateEvents", DataType = DataTypeIds.UInt32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxNodesPerMethodCall", DataType = DataTypeIds.UInt32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxNodesPerBrowse", DataType = DataTypeIds.UInt32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxNodesPerRegisterNodes", DataType = DataTypeIds.UInt32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxNodesPerTranslateBrowsePathsToNodeIds", DataType = DataTypeIds.UInt32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxNodesPerNodeManagement", DataType = DataTypeIds.UInt32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxMonitoredItemsPerCall", DataType = DataTypeIds.UInt32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null }
                ],
            };
        }

        public static StructureDefinition CreateReverseConnectClient(NamespaceTable namespaceUris)
        {
            return new StructureDefinition {
                BaseDataType = DataTypeIds.Structure,
                StructureType = StructureType.Structure,
                FirstExplicitFieldIndex = 0,
                Fields = [
                    new StructureField { Name = "EndpointUrl", DataType = DataTypeIds.String, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "Timeout", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MaxSessionCount", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "Enabled", DataType = DataTypeIds.Boolean, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null }
                ],
            };
        }

        public static StructureDefinition CreateClientConfiguration(NamespaceTable namespaceUris)
        {
            return new StructureDefinition {
                BaseDataType = DataTypeIds.Structure,
                StructureType = StructureType.Structure,
                FirstExplicitFieldIndex = 0,
                Fields = [
                    new StructureField { Name = "DefaultSessionTimeout", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "WellKnownDiscoveryUrls", DataType = DataTypeIds.String, ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[] { 0 }, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "DiscoveryServers", DataType = ExpandedNodeId.ToNodeId((ExpandedNodeId)new EndpointDescription().TypeId, namespaceUris, addNamespaceUri: false), ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[] { 0 }, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "EndpointCacheFilePath", DataType = DataTypeIds.String, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "MinSubscriptionLifetime", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "ReverseConnect", DataType = ExpandedNodeId.ToNodeId((ExpandedNodeId)new ReverseConnectClientConfiguration().TypeId, namespaceUris, addNamespaceUri: false), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "OperationLimits", DataType = ExpandedNodeId.ToNodeId((ExpandedNodeId)new OperationLimits().TypeId, namespaceUris, addNamespaceUri: false), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null }
                ],
            };
        }

        public static StructureDefinition CreateReverseConnectClientConfiguration(NamespaceTable namespaceUris)
        {
            return new StructureDefinition {
                BaseDataType = DataTypeIds.Structure,
                StructureType = StructureType.Structure,
                FirstExplicitFieldIndex = 0,
                Fields = [
                    new StructureField { Name = "ClientEndpoints", DataType = ExpandedNodeId.ToNodeId((ExpandedNodeId)new ReverseConnectClientEndpoint().TypeId, namespaceUris, addNamespaceUri: false), ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[] { 0 }, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "HoldTime", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "WaitTimeout", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null }
                ],
            };
        }

        public static StructureDefinition CreateReverseConnectClientEndpoint(NamespaceTable namespaceUris)
        {
            return new StructureDefinition {
                BaseDataType = DataTypeIds.Structure,
                StructureType = StructureType.Structure,
                FirstExplicitFieldIndex = 0,
                Fields = [
                    new StructureField { Name = "EndpointUrl", DataType = DataTypeIds.String, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null }
                ],
            };
        }

        public static StructureDefinition CreateDiscoveryServerConfiguration(NamespaceTable namespaceUris)
        {
            var baseDefinition = ServerBaseConfigurationActivator.Instance.GetDataTypeDefinition(namespaceUris) as StructureDefinition;

            var structureFields = new List<StructureField>();

            if (baseDefinition is not null && !baseDefinition.Fields.IsNull)
            {
                structureFields.AddRange(baseDefinition.Fields.ToArray());
            }

            int firstExplicitFieldIndex = structureFields.Count;
            structureFields.AddRange(
                [
                    new StructureField { Name = "ServerNames", DataType = DataTypeIds.LocalizedText, ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[] { 0 }, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "DiscoveryServerCacheFile", DataType = DataTypeIds.String, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "ServerRegistrations", DataType = ExpandedNodeId.ToNodeId((ExpandedNodeId)new ServerRegistration().TypeId, namespaceUris, addNamespaceUri: false), ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[] { 0 }, IsOptional = false, Description = LocalizedText.Null }
                ]);

            return new StructureDefinition {
                BaseDataType = ExpandedNodeId.ToNodeId((ExpandedNodeId)ServerBaseConfigurationActivator.Instance.CreateInstance().TypeId, namespaceUris, addNamespaceUri: false),
                StructureType = baseDefinition is not null ? baseDefinition.StructureType : StructureType.Structure,
                FirstExplicitFieldIndex = firstExplicitFieldIndex,
                Fields = structureFields.ToArray()
            };
        }

        public static StructureDefinition CreateServerRegistration(NamespaceTable namespaceUris)
        {
            return new StructureDefinition {
                BaseDataType = DataTypeIds.Structure,
                StructureType = StructureType.Structure,
                FirstExplicitFieldIndex = 0,
                Fields = [
                    new StructureField { Name = "ApplicationUri", DataType = DataTypeIds.String, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "AlternateDiscoveryUrls", DataType = DataTypeIds.String, ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[] { 0 }, IsOptional = false, Description = LocalizedText.Null }
                ],
            };
        }

        public static StructureDefinition CreateCertificateStoreIdentifier(NamespaceTable namespaceUris)
        {
            return new StructureDefinition {
                BaseDataType = DataTypeIds.Structure,
                StructureType = StructureType.Structure,
                FirstExplicitFieldIndex = 0,
                Fields = [
                    new StructureField { Name = "StoreType", DataType = DataTypeIds.String, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "StorePath", DataType = DataTypeIds.String, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "ValidationOptions", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null }
                ],
            };
        }

        public static StructureDefinition CreateCertificateTrustList(NamespaceTable namespaceUris)
        {
            var baseDefinition = CertificateStoreIdentifierActivator.Instance.GetDataTypeDefinition(namespaceUris) as StructureDefinition;

            var structureFields = new List<StructureField>();

            if (baseDefinition is not null && !baseDefinition.Fields.IsNull)
            {
                structureFields.AddRange(baseDefinition.Fields.ToArray());
            }

            int firstExplicitFieldIndex = structureFields.Count;
            structureFields.AddRange(
                [
                    new StructureField { Name = "TrustedCertificates", DataType = ExpandedNodeId.ToNodeId((ExpandedNodeId)new CertificateIdentifier().TypeId, namespaceUris, addNamespaceUri: false), ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[] { 0 }, IsOptional = false, Description = LocalizedText.Null }
                ]);

            return new StructureDefinition {
                BaseDataType = ExpandedNodeId.ToNodeId((ExpandedNodeId)CertificateStoreIdentifierActivator.Instance.CreateInstance().TypeId, namespaceUris, addNamespaceUri: false),
                StructureType = baseDefinition is not null ? baseDefinition.StructureType : StructureType.Structure,
                FirstExplicitFieldIndex = firstExplicitFieldIndex,
                Fields = structureFields.ToArray()
            };
        }

        public static StructureDefinition CreateCertificateIdentifier(NamespaceTable namespaceUris)
        {
            return new StructureDefinition {
                BaseDataType = DataTypeIds.Structure,
                StructureType = StructureType.Structure,
                FirstExplicitFieldIndex = 0,
                Fields = [
                    new StructureField { Name = "StoreType", DataType = DataTypeIds.String, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "StorePath", DataType = DataTypeIds.String, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "SubjectName", DataType = DataTypeIds.String, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "Thumbprint", DataType = DataTypeIds.String, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "ValidationOptions", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "CertificateType", DataType = DataTypeIds.NodeId, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "CertificateTypeString", DataType = DataTypeIds.String, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null }
                ],
            };
        }

        public static StructureDefinition CreateConfiguredEndpointCollection(NamespaceTable namespaceUris)
        {
            return new StructureDefinition {
                BaseDataType = DataTypeIds.Structure,
                StructureType = StructureType.Structure,
                FirstExplicitFieldIndex = 0,
                Fields = [
                    new StructureField { Name = "KnownHosts", DataType = DataTypeIds.String, ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[] { 0 }, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "Endpoints", DataType = ExpandedNodeId.ToNodeId((ExpandedNodeId)new ConfiguredEndpoint().TypeId, namespaceUris, addNamespaceUri: false), ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[] { 0 }, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "TcpProxyUrl", DataType = DataTypeIds.String, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null }
                ],
            };
        }

        public static StructureDefinition CreateConfiguredEndpoint(NamespaceTable namespaceUris)
        {
            return new StructureDefinition {
                BaseDataType = DataTypeIds.Structure,
                StructureType = StructureType.StructureWithOptionalFields,
                FirstExplicitFieldIndex = 0,
                Fields = [
                    new StructureField { Name = "Endpoint", DataType = ExpandedNodeId.ToNodeId((ExpandedNodeId)new EndpointDescription().TypeId, namespaceUris, addNamespaceUri: false), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "Configuration", DataType = ExpandedNodeId.ToNodeId((ExpandedNodeId)new EndpointConfiguration().TypeId, namespaceUris, addNamespaceUri: false), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = true, Description = LocalizedText.Null },
                    new StructureField { Name = "UpdateBeforeConnect", DataType = DataTypeIds.Boolean, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "BinaryEncodingSupport", DataType = DataTypeIds.Enumeration, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "SelectedUserTokenPolicy", DataType = DataTypeIds.Int32, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "UserIdentity", DataType = ExpandedNodeId.ToNodeId((ExpandedNodeId)new UserIdentityToken().TypeId, namespaceUris, addNamespaceUri: false), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "ReverseConnect", DataType = ExpandedNodeId.ToNodeId((ExpandedNodeId)new ReverseConnectEndpoint().TypeId, namespaceUris, addNamespaceUri: false), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = true, Description = LocalizedText.Null },
                    new StructureField { Name = "Extensions", DataType = DataTypeIds.XmlElement, ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[] { 0 }, IsOptional = false, Description = LocalizedText.Null }
                ],
            };
        }

        public static EnumDefinition CreateBinaryEncodingSupport(NamespaceTable namespaceUris)
        {
            return new EnumDefinition {
                IsOptionSet = false,
                Fields = [
                    new EnumField { Name = "Optional", DisplayName = new LocalizedText(string.Empty, string.Empty, "Optional"), Value = 0, Description = LocalizedText.Null },
                    new EnumField { Name = "Required", DisplayName = new LocalizedText(string.Empty, string.Empty, "Required"), Value = 1, Description = LocalizedText.Null },
                    new EnumField { Name = "None", DisplayName = new LocalizedText(string.Empty, string.Empty, "None"), Value = 2, Description = LocalizedText.Null }
                ],
            };
        }

        public static StructureDefinition CreateReverseConnectEndpoint(NamespaceTable namespaceUris)
        {
            return new StructureDefinition {
                BaseDataType = DataTypeIds.Structure,
                StructureType = StructureType.Structure,
                FirstExplicitFieldIndex = 0,
                Fields = [
                    new StructureField { Name = "Enabled", DataType = DataTypeIds.Boolean, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "ServerUri", DataType = DataTypeIds.String, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "Thumbprint", DataType = DataTypeIds.String, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null }
                ],
            };
        }

        public static StructureDefinition CreateOAuth2ServerSettings(NamespaceTable namespaceUris)
        {
            return new StructureDefinition {
                BaseDataType = DataTypeIds.Structure,
                StructureType = StructureType.Structure,
                FirstExplicitFieldIndex = 0,
                Fields = [
                    new StructureField { Name = "ApplicationUri", DataType = DataTypeIds.String, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "ResourceId", DataType = DataTypeIds.String, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "Scopes", DataType = DataTypeIds.String, ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[] { 0 }, IsOptional = false, Description = LocalizedText.Null }
                ],
            };
        }

        public static StructureDefinition CreateOAuth2Credential(NamespaceTable namespaceUris)
        {
            return new StructureDefinition {
                BaseDataType = DataTypeIds.Structure,
                StructureType = StructureType.Structure,
                FirstExplicitFieldIndex = 0,
                Fields = [
                    new StructureField { Name = "AuthorityUrl", DataType = DataTypeIds.String, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "GrantType", DataType = DataTypeIds.String, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "ClientId", DataType = DataTypeIds.String, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "ClientSecret", DataType = DataTypeIds.String, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "RedirectUrl", DataType = DataTypeIds.String, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "TokenEndpoint", DataType = DataTypeIds.String, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "AuthorizationEndpoint", DataType = DataTypeIds.String, ValueRank = ValueRanks.Scalar, ArrayDimensions = default, IsOptional = false, Description = LocalizedText.Null },
                    new StructureField { Name = "Servers", DataType = ExpandedNodeId.ToNodeId((ExpandedNodeId)new OAuth2ServerSettings().TypeId, namespaceUris, addNamespaceUri: false), ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[] { 0 }, IsOptional = false, Description = LocalizedText.Null }
                ],
            };
        }
    }
    #endregion
}
