#nullable enable

namespace Opc.Ua
{
    #region ObjectIds Class
    /// <summary>
    /// The ids of the Object nodes of namespace 0.
    /// </summary>
    public static partial class ObjectIds
    {
        /// <summary>The id of the ModellingRule_Mandatory Object.</summary>
        public static readonly NodeId ModellingRule_Mandatory = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
        /// <summary>The id of the ModellingRule_Optional Object.</summary>
        public static readonly NodeId ModellingRule_Optional = new NodeId(Opc.Ua.Objects.ModellingRule_Optional);
        /// <summary>The id of the ObjectsFolder Object.</summary>
        public static readonly NodeId ObjectsFolder = new NodeId(Opc.Ua.Objects.ObjectsFolder);
        /// <summary>The id of the OPCBinarySchema_TypeSystem Object.</summary>
        public static readonly NodeId OPCBinarySchema_TypeSystem = new NodeId(Opc.Ua.Objects.OPCBinarySchema_TypeSystem);
        /// <summary>The id of the Server Object.</summary>
        public static readonly NodeId Server = new NodeId(Opc.Ua.Objects.Server);
        /// <summary>The id of the ModellingRule_OptionalPlaceholder Object.</summary>
        public static readonly NodeId ModellingRule_OptionalPlaceholder = new NodeId(Opc.Ua.Objects.ModellingRule_OptionalPlaceholder);
        /// <summary>The id of the ServerConfiguration_CertificateGroups_DefaultHttpsGroup Object.</summary>
        public static readonly NodeId ServerConfiguration_CertificateGroups_DefaultHttpsGroup = new NodeId(Opc.Ua.Objects.ServerConfiguration_CertificateGroups_DefaultHttpsGroup);
        /// <summary>The id of the ServerConfiguration_CertificateGroups_DefaultUserTokenGroup Object.</summary>
        public static readonly NodeId ServerConfiguration_CertificateGroups_DefaultUserTokenGroup = new NodeId(Opc.Ua.Objects.ServerConfiguration_CertificateGroups_DefaultUserTokenGroup);
        /// <summary>The id of the ServerConfiguration_CertificateGroups_DefaultApplicationGroup Object.</summary>
        public static readonly NodeId ServerConfiguration_CertificateGroups_DefaultApplicationGroup = new NodeId(Opc.Ua.Objects.ServerConfiguration_CertificateGroups_DefaultApplicationGroup);
        /// <summary>The id of the WellKnownRole_Anonymous Object.</summary>
        public static readonly NodeId WellKnownRole_Anonymous = new NodeId(Opc.Ua.Objects.WellKnownRole_Anonymous);
        /// <summary>The id of the WellKnownRole_AuthenticatedUser Object.</summary>
        public static readonly NodeId WellKnownRole_AuthenticatedUser = new NodeId(Opc.Ua.Objects.WellKnownRole_AuthenticatedUser);
        /// <summary>The id of the WellKnownRole_Observer Object.</summary>
        public static readonly NodeId WellKnownRole_Observer = new NodeId(Opc.Ua.Objects.WellKnownRole_Observer);
        /// <summary>The id of the WellKnownRole_Operator Object.</summary>
        public static readonly NodeId WellKnownRole_Operator = new NodeId(Opc.Ua.Objects.WellKnownRole_Operator);
        /// <summary>The id of the WellKnownRole_Supervisor Object.</summary>
        public static readonly NodeId WellKnownRole_Supervisor = new NodeId(Opc.Ua.Objects.WellKnownRole_Supervisor);
        /// <summary>The id of the WellKnownRole_SecurityAdmin Object.</summary>
        public static readonly NodeId WellKnownRole_SecurityAdmin = new NodeId(Opc.Ua.Objects.WellKnownRole_SecurityAdmin);
        /// <summary>The id of the WellKnownRole_ConfigureAdmin Object.</summary>
        public static readonly NodeId WellKnownRole_ConfigureAdmin = new NodeId(Opc.Ua.Objects.WellKnownRole_ConfigureAdmin);
        /// <summary>The id of the FileTransferStateMachineType_ReadTransfer Object.</summary>
        public static readonly NodeId FileTransferStateMachineType_ReadTransfer = new NodeId(Opc.Ua.Objects.FileTransferStateMachineType_ReadTransfer);
        /// <summary>The id of the FileTransferStateMachineType_Error Object.</summary>
        public static readonly NodeId FileTransferStateMachineType_Error = new NodeId(Opc.Ua.Objects.FileTransferStateMachineType_Error);
        /// <summary>The id of the WellKnownRole_Engineer Object.</summary>
        public static readonly NodeId WellKnownRole_Engineer = new NodeId(Opc.Ua.Objects.WellKnownRole_Engineer);
        /// <summary>The id of the LLDP Object.</summary>
        public static readonly NodeId LLDP = new NodeId(Opc.Ua.Objects.LLDP);
        /// <summary>The id of the MappingTables Object.</summary>
        public static readonly NodeId MappingTables = new NodeId(Opc.Ua.Objects.MappingTables);
        /// <summary>The id of the NetworkInterfaces Object.</summary>
        public static readonly NodeId NetworkInterfaces = new NodeId(Opc.Ua.Objects.NetworkInterfaces);
        /// <summary>The id of the TalkerStreams Object.</summary>
        public static readonly NodeId TalkerStreams = new NodeId(Opc.Ua.Objects.TalkerStreams);
        /// <summary>The id of the ListenerStreams Object.</summary>
        public static readonly NodeId ListenerStreams = new NodeId(Opc.Ua.Objects.ListenerStreams);
    }
    #endregion

    #region ObjectTypeIds Class
    /// <summary>
    /// The ids of the ObjectType nodes of namespace 0.
    /// </summary>
    public static partial class ObjectTypeIds
    {
        /// <summary>The id of the BaseObjectType ObjectType.</summary>
        public static readonly NodeId BaseObjectType = new NodeId(Opc.Ua.ObjectTypes.BaseObjectType);
        /// <summary>The id of the FolderType ObjectType.</summary>
        public static readonly NodeId FolderType = new NodeId(Opc.Ua.ObjectTypes.FolderType);
        /// <summary>The id of the DataTypeEncodingType ObjectType.</summary>
        public static readonly NodeId DataTypeEncodingType = new NodeId(Opc.Ua.ObjectTypes.DataTypeEncodingType);
        /// <summary>The id of the ServerType ObjectType.</summary>
        public static readonly NodeId ServerType = new NodeId(Opc.Ua.ObjectTypes.ServerType);
        /// <summary>The id of the NonTransparentRedundancyType ObjectType.</summary>
        public static readonly NodeId NonTransparentRedundancyType = new NodeId(Opc.Ua.ObjectTypes.NonTransparentRedundancyType);
        /// <summary>The id of the BaseEventType ObjectType.</summary>
        public static readonly NodeId BaseEventType = new NodeId(Opc.Ua.ObjectTypes.BaseEventType);
        /// <summary>The id of the AuditEventType ObjectType.</summary>
        public static readonly NodeId AuditEventType = new NodeId(Opc.Ua.ObjectTypes.AuditEventType);
        /// <summary>The id of the AuditSecurityEventType ObjectType.</summary>
        public static readonly NodeId AuditSecurityEventType = new NodeId(Opc.Ua.ObjectTypes.AuditSecurityEventType);
        /// <summary>The id of the AuditChannelEventType ObjectType.</summary>
        public static readonly NodeId AuditChannelEventType = new NodeId(Opc.Ua.ObjectTypes.AuditChannelEventType);
        /// <summary>The id of the AuditOpenSecureChannelEventType ObjectType.</summary>
        public static readonly NodeId AuditOpenSecureChannelEventType = new NodeId(Opc.Ua.ObjectTypes.AuditOpenSecureChannelEventType);
        /// <summary>The id of the AuditSessionEventType ObjectType.</summary>
        public static readonly NodeId AuditSessionEventType = new NodeId(Opc.Ua.ObjectTypes.AuditSessionEventType);
        /// <summary>The id of the AuditCreateSessionEventType ObjectType.</summary>
        public static readonly NodeId AuditCreateSessionEventType = new NodeId(Opc.Ua.ObjectTypes.AuditCreateSessionEventType);
        /// <summary>The id of the AuditActivateSessionEventType ObjectType.</summary>
        public static readonly NodeId AuditActivateSessionEventType = new NodeId(Opc.Ua.ObjectTypes.AuditActivateSessionEventType);
        /// <summary>The id of the AuditCancelEventType ObjectType.</summary>
        public static readonly NodeId AuditCancelEventType = new NodeId(Opc.Ua.ObjectTypes.AuditCancelEventType);
        /// <summary>The id of the AuditCertificateEventType ObjectType.</summary>
        public static readonly NodeId AuditCertificateEventType = new NodeId(Opc.Ua.ObjectTypes.AuditCertificateEventType);
        /// <summary>The id of the AuditCertificateDataMismatchEventType ObjectType.</summary>
        public static readonly NodeId AuditCertificateDataMismatchEventType = new NodeId(Opc.Ua.ObjectTypes.AuditCertificateDataMismatchEventType);
        /// <summary>The id of the AuditCertificateExpiredEventType ObjectType.</summary>
        public static readonly NodeId AuditCertificateExpiredEventType = new NodeId(Opc.Ua.ObjectTypes.AuditCertificateExpiredEventType);
        /// <summary>The id of the AuditCertificateInvalidEventType ObjectType.</summary>
        public static readonly NodeId AuditCertificateInvalidEventType = new NodeId(Opc.Ua.ObjectTypes.AuditCertificateInvalidEventType);
        /// <summary>The id of the AuditCertificateUntrustedEventType ObjectType.</summary>
        public static readonly NodeId AuditCertificateUntrustedEventType = new NodeId(Opc.Ua.ObjectTypes.AuditCertificateUntrustedEventType);
        /// <summary>The id of the AuditCertificateRevokedEventType ObjectType.</summary>
        public static readonly NodeId AuditCertificateRevokedEventType = new NodeId(Opc.Ua.ObjectTypes.AuditCertificateRevokedEventType);
        /// <summary>The id of the AuditCertificateMismatchEventType ObjectType.</summary>
        public static readonly NodeId AuditCertificateMismatchEventType = new NodeId(Opc.Ua.ObjectTypes.AuditCertificateMismatchEventType);
        /// <summary>The id of the AuditNodeManagementEventType ObjectType.</summary>
        public static readonly NodeId AuditNodeManagementEventType = new NodeId(Opc.Ua.ObjectTypes.AuditNodeManagementEventType);
        /// <summary>The id of the AuditAddNodesEventType ObjectType.</summary>
        public static readonly NodeId AuditAddNodesEventType = new NodeId(Opc.Ua.ObjectTypes.AuditAddNodesEventType);
        /// <summary>The id of the AuditDeleteNodesEventType ObjectType.</summary>
        public static readonly NodeId AuditDeleteNodesEventType = new NodeId(Opc.Ua.ObjectTypes.AuditDeleteNodesEventType);
        /// <summary>The id of the AuditAddReferencesEventType ObjectType.</summary>
        public static readonly NodeId AuditAddReferencesEventType = new NodeId(Opc.Ua.ObjectTypes.AuditAddReferencesEventType);
        /// <summary>The id of the AuditDeleteReferencesEventType ObjectType.</summary>
        public static readonly NodeId AuditDeleteReferencesEventType = new NodeId(Opc.Ua.ObjectTypes.AuditDeleteReferencesEventType);
        /// <summary>The id of the AuditUpdateEventType ObjectType.</summary>
        public static readonly NodeId AuditUpdateEventType = new NodeId(Opc.Ua.ObjectTypes.AuditUpdateEventType);
        /// <summary>The id of the AuditWriteUpdateEventType ObjectType.</summary>
        public static readonly NodeId AuditWriteUpdateEventType = new NodeId(Opc.Ua.ObjectTypes.AuditWriteUpdateEventType);
        /// <summary>The id of the AuditHistoryUpdateEventType ObjectType.</summary>
        public static readonly NodeId AuditHistoryUpdateEventType = new NodeId(Opc.Ua.ObjectTypes.AuditHistoryUpdateEventType);
        /// <summary>The id of the AuditUpdateMethodEventType ObjectType.</summary>
        public static readonly NodeId AuditUpdateMethodEventType = new NodeId(Opc.Ua.ObjectTypes.AuditUpdateMethodEventType);
        /// <summary>The id of the SystemEventType ObjectType.</summary>
        public static readonly NodeId SystemEventType = new NodeId(Opc.Ua.ObjectTypes.SystemEventType);
        /// <summary>The id of the DeviceFailureEventType ObjectType.</summary>
        public static readonly NodeId DeviceFailureEventType = new NodeId(Opc.Ua.ObjectTypes.DeviceFailureEventType);
        /// <summary>The id of the BaseModelChangeEventType ObjectType.</summary>
        public static readonly NodeId BaseModelChangeEventType = new NodeId(Opc.Ua.ObjectTypes.BaseModelChangeEventType);
        /// <summary>The id of the GeneralModelChangeEventType ObjectType.</summary>
        public static readonly NodeId GeneralModelChangeEventType = new NodeId(Opc.Ua.ObjectTypes.GeneralModelChangeEventType);
        /// <summary>The id of the TransitionEventType ObjectType.</summary>
        public static readonly NodeId TransitionEventType = new NodeId(Opc.Ua.ObjectTypes.TransitionEventType);
        /// <summary>The id of the AuditUpdateStateEventType ObjectType.</summary>
        public static readonly NodeId AuditUpdateStateEventType = new NodeId(Opc.Ua.ObjectTypes.AuditUpdateStateEventType);
        /// <summary>The id of the HistoryServerCapabilitiesType ObjectType.</summary>
        public static readonly NodeId HistoryServerCapabilitiesType = new NodeId(Opc.Ua.ObjectTypes.HistoryServerCapabilitiesType);
        /// <summary>The id of the AggregateFunctionType ObjectType.</summary>
        public static readonly NodeId AggregateFunctionType = new NodeId(Opc.Ua.ObjectTypes.AggregateFunctionType);
        /// <summary>The id of the ProgramTransitionEventType ObjectType.</summary>
        public static readonly NodeId ProgramTransitionEventType = new NodeId(Opc.Ua.ObjectTypes.ProgramTransitionEventType);
        /// <summary>The id of the ProgramStateMachineType ObjectType.</summary>
        public static readonly NodeId ProgramStateMachineType = new NodeId(Opc.Ua.ObjectTypes.ProgramStateMachineType);
        /// <summary>The id of the SemanticChangeEventType ObjectType.</summary>
        public static readonly NodeId SemanticChangeEventType = new NodeId(Opc.Ua.ObjectTypes.SemanticChangeEventType);
        /// <summary>The id of the AuditUrlMismatchEventType ObjectType.</summary>
        public static readonly NodeId AuditUrlMismatchEventType = new NodeId(Opc.Ua.ObjectTypes.AuditUrlMismatchEventType);
        /// <summary>The id of the ConditionType ObjectType.</summary>
        public static readonly NodeId ConditionType = new NodeId(Opc.Ua.ObjectTypes.ConditionType);
        /// <summary>The id of the RefreshStartEventType ObjectType.</summary>
        public static readonly NodeId RefreshStartEventType = new NodeId(Opc.Ua.ObjectTypes.RefreshStartEventType);
        /// <summary>The id of the RefreshEndEventType ObjectType.</summary>
        public static readonly NodeId RefreshEndEventType = new NodeId(Opc.Ua.ObjectTypes.RefreshEndEventType);
        /// <summary>The id of the RefreshRequiredEventType ObjectType.</summary>
        public static readonly NodeId RefreshRequiredEventType = new NodeId(Opc.Ua.ObjectTypes.RefreshRequiredEventType);
        /// <summary>The id of the AuditConditionEventType ObjectType.</summary>
        public static readonly NodeId AuditConditionEventType = new NodeId(Opc.Ua.ObjectTypes.AuditConditionEventType);
        /// <summary>The id of the AuditConditionEnableEventType ObjectType.</summary>
        public static readonly NodeId AuditConditionEnableEventType = new NodeId(Opc.Ua.ObjectTypes.AuditConditionEnableEventType);
        /// <summary>The id of the AuditConditionCommentEventType ObjectType.</summary>
        public static readonly NodeId AuditConditionCommentEventType = new NodeId(Opc.Ua.ObjectTypes.AuditConditionCommentEventType);
        /// <summary>The id of the DialogConditionType ObjectType.</summary>
        public static readonly NodeId DialogConditionType = new NodeId(Opc.Ua.ObjectTypes.DialogConditionType);
        /// <summary>The id of the AcknowledgeableConditionType ObjectType.</summary>
        public static readonly NodeId AcknowledgeableConditionType = new NodeId(Opc.Ua.ObjectTypes.AcknowledgeableConditionType);
        /// <summary>The id of the AlarmConditionType ObjectType.</summary>
        public static readonly NodeId AlarmConditionType = new NodeId(Opc.Ua.ObjectTypes.AlarmConditionType);
        /// <summary>The id of the LimitAlarmType ObjectType.</summary>
        public static readonly NodeId LimitAlarmType = new NodeId(Opc.Ua.ObjectTypes.LimitAlarmType);
        /// <summary>The id of the AuditHistoryEventUpdateEventType ObjectType.</summary>
        public static readonly NodeId AuditHistoryEventUpdateEventType = new NodeId(Opc.Ua.ObjectTypes.AuditHistoryEventUpdateEventType);
        /// <summary>The id of the AuditHistoryValueUpdateEventType ObjectType.</summary>
        public static readonly NodeId AuditHistoryValueUpdateEventType = new NodeId(Opc.Ua.ObjectTypes.AuditHistoryValueUpdateEventType);
        /// <summary>The id of the AuditHistoryDeleteEventType ObjectType.</summary>
        public static readonly NodeId AuditHistoryDeleteEventType = new NodeId(Opc.Ua.ObjectTypes.AuditHistoryDeleteEventType);
        /// <summary>The id of the AuditHistoryRawModifyDeleteEventType ObjectType.</summary>
        public static readonly NodeId AuditHistoryRawModifyDeleteEventType = new NodeId(Opc.Ua.ObjectTypes.AuditHistoryRawModifyDeleteEventType);
        /// <summary>The id of the AuditHistoryAtTimeDeleteEventType ObjectType.</summary>
        public static readonly NodeId AuditHistoryAtTimeDeleteEventType = new NodeId(Opc.Ua.ObjectTypes.AuditHistoryAtTimeDeleteEventType);
        /// <summary>The id of the AuditHistoryEventDeleteEventType ObjectType.</summary>
        public static readonly NodeId AuditHistoryEventDeleteEventType = new NodeId(Opc.Ua.ObjectTypes.AuditHistoryEventDeleteEventType);
        /// <summary>The id of the EventQueueOverflowEventType ObjectType.</summary>
        public static readonly NodeId EventQueueOverflowEventType = new NodeId(Opc.Ua.ObjectTypes.EventQueueOverflowEventType);
        /// <summary>The id of the ProgramTransitionAuditEventType ObjectType.</summary>
        public static readonly NodeId ProgramTransitionAuditEventType = new NodeId(Opc.Ua.ObjectTypes.ProgramTransitionAuditEventType);
        /// <summary>The id of the AuditConditionRespondEventType ObjectType.</summary>
        public static readonly NodeId AuditConditionRespondEventType = new NodeId(Opc.Ua.ObjectTypes.AuditConditionRespondEventType);
        /// <summary>The id of the AuditConditionAcknowledgeEventType ObjectType.</summary>
        public static readonly NodeId AuditConditionAcknowledgeEventType = new NodeId(Opc.Ua.ObjectTypes.AuditConditionAcknowledgeEventType);
        /// <summary>The id of the AuditConditionConfirmEventType ObjectType.</summary>
        public static readonly NodeId AuditConditionConfirmEventType = new NodeId(Opc.Ua.ObjectTypes.AuditConditionConfirmEventType);
        /// <summary>The id of the ExclusiveLimitAlarmType ObjectType.</summary>
        public static readonly NodeId ExclusiveLimitAlarmType = new NodeId(Opc.Ua.ObjectTypes.ExclusiveLimitAlarmType);
        /// <summary>The id of the ExclusiveLevelAlarmType ObjectType.</summary>
        public static readonly NodeId ExclusiveLevelAlarmType = new NodeId(Opc.Ua.ObjectTypes.ExclusiveLevelAlarmType);
        /// <summary>The id of the ExclusiveRateOfChangeAlarmType ObjectType.</summary>
        public static readonly NodeId ExclusiveRateOfChangeAlarmType = new NodeId(Opc.Ua.ObjectTypes.ExclusiveRateOfChangeAlarmType);
        /// <summary>The id of the ExclusiveDeviationAlarmType ObjectType.</summary>
        public static readonly NodeId ExclusiveDeviationAlarmType = new NodeId(Opc.Ua.ObjectTypes.ExclusiveDeviationAlarmType);
        /// <summary>The id of the NonExclusiveLimitAlarmType ObjectType.</summary>
        public static readonly NodeId NonExclusiveLimitAlarmType = new NodeId(Opc.Ua.ObjectTypes.NonExclusiveLimitAlarmType);
        /// <summary>The id of the NonExclusiveLevelAlarmType ObjectType.</summary>
        public static readonly NodeId NonExclusiveLevelAlarmType = new NodeId(Opc.Ua.ObjectTypes.NonExclusiveLevelAlarmType);
        /// <summary>The id of the NonExclusiveRateOfChangeAlarmType ObjectType.</summary>
        public static readonly NodeId NonExclusiveRateOfChangeAlarmType = new NodeId(Opc.Ua.ObjectTypes.NonExclusiveRateOfChangeAlarmType);
        /// <summary>The id of the NonExclusiveDeviationAlarmType ObjectType.</summary>
        public static readonly NodeId NonExclusiveDeviationAlarmType = new NodeId(Opc.Ua.ObjectTypes.NonExclusiveDeviationAlarmType);
        /// <summary>The id of the DiscreteAlarmType ObjectType.</summary>
        public static readonly NodeId DiscreteAlarmType = new NodeId(Opc.Ua.ObjectTypes.DiscreteAlarmType);
        /// <summary>The id of the OffNormalAlarmType ObjectType.</summary>
        public static readonly NodeId OffNormalAlarmType = new NodeId(Opc.Ua.ObjectTypes.OffNormalAlarmType);
        /// <summary>The id of the TripAlarmType ObjectType.</summary>
        public static readonly NodeId TripAlarmType = new NodeId(Opc.Ua.ObjectTypes.TripAlarmType);
        /// <summary>The id of the AuditConditionShelvingEventType ObjectType.</summary>
        public static readonly NodeId AuditConditionShelvingEventType = new NodeId(Opc.Ua.ObjectTypes.AuditConditionShelvingEventType);
        /// <summary>The id of the ProcessConditionClassType ObjectType.</summary>
        public static readonly NodeId ProcessConditionClassType = new NodeId(Opc.Ua.ObjectTypes.ProcessConditionClassType);
        /// <summary>The id of the ProgressEventType ObjectType.</summary>
        public static readonly NodeId ProgressEventType = new NodeId(Opc.Ua.ObjectTypes.ProgressEventType);
        /// <summary>The id of the SystemStatusChangeEventType ObjectType.</summary>
        public static readonly NodeId SystemStatusChangeEventType = new NodeId(Opc.Ua.ObjectTypes.SystemStatusChangeEventType);
        /// <summary>The id of the OperationLimitsType ObjectType.</summary>
        public static readonly NodeId OperationLimitsType = new NodeId(Opc.Ua.ObjectTypes.OperationLimitsType);
        /// <summary>The id of the NamespaceMetadataType ObjectType.</summary>
        public static readonly NodeId NamespaceMetadataType = new NodeId(Opc.Ua.ObjectTypes.NamespaceMetadataType);
        /// <summary>The id of the SystemOffNormalAlarmType ObjectType.</summary>
        public static readonly NodeId SystemOffNormalAlarmType = new NodeId(Opc.Ua.ObjectTypes.SystemOffNormalAlarmType);
        /// <summary>The id of the AuditProgramTransitionEventType ObjectType.</summary>
        public static readonly NodeId AuditProgramTransitionEventType = new NodeId(Opc.Ua.ObjectTypes.AuditProgramTransitionEventType);
        /// <summary>The id of the NonTransparentNetworkRedundancyType ObjectType.</summary>
        public static readonly NodeId NonTransparentNetworkRedundancyType = new NodeId(Opc.Ua.ObjectTypes.NonTransparentNetworkRedundancyType);
        /// <summary>The id of the TrustListType ObjectType.</summary>
        public static readonly NodeId TrustListType = new NodeId(Opc.Ua.ObjectTypes.TrustListType);
        /// <summary>The id of the CertificateGroupType ObjectType.</summary>
        public static readonly NodeId CertificateGroupType = new NodeId(Opc.Ua.ObjectTypes.CertificateGroupType);
        /// <summary>The id of the HttpsCertificateType ObjectType.</summary>
        public static readonly NodeId HttpsCertificateType = new NodeId(Opc.Ua.ObjectTypes.HttpsCertificateType);
        /// <summary>The id of the TrustListUpdatedAuditEventType ObjectType.</summary>
        public static readonly NodeId TrustListUpdatedAuditEventType = new NodeId(Opc.Ua.ObjectTypes.TrustListUpdatedAuditEventType);
        /// <summary>The id of the CertificateUpdatedAuditEventType ObjectType.</summary>
        public static readonly NodeId CertificateUpdatedAuditEventType = new NodeId(Opc.Ua.ObjectTypes.CertificateUpdatedAuditEventType);
        /// <summary>The id of the CertificateExpirationAlarmType ObjectType.</summary>
        public static readonly NodeId CertificateExpirationAlarmType = new NodeId(Opc.Ua.ObjectTypes.CertificateExpirationAlarmType);
        /// <summary>The id of the CertificateGroupFolderType ObjectType.</summary>
        public static readonly NodeId CertificateGroupFolderType = new NodeId(Opc.Ua.ObjectTypes.CertificateGroupFolderType);
        /// <summary>The id of the PubSubConnectionType ObjectType.</summary>
        public static readonly NodeId PubSubConnectionType = new NodeId(Opc.Ua.ObjectTypes.PubSubConnectionType);
        /// <summary>The id of the AuditConditionResetEventType ObjectType.</summary>
        public static readonly NodeId AuditConditionResetEventType = new NodeId(Opc.Ua.ObjectTypes.AuditConditionResetEventType);
        /// <summary>The id of the PubSubStatusEventType ObjectType.</summary>
        public static readonly NodeId PubSubStatusEventType = new NodeId(Opc.Ua.ObjectTypes.PubSubStatusEventType);
        /// <summary>The id of the ConfigurationUpdatedAuditEventType ObjectType.</summary>
        public static readonly NodeId ConfigurationUpdatedAuditEventType = new NodeId(Opc.Ua.ObjectTypes.ConfigurationUpdatedAuditEventType);
        /// <summary>The id of the PubSubTransportLimitsExceedEventType ObjectType.</summary>
        public static readonly NodeId PubSubTransportLimitsExceedEventType = new NodeId(Opc.Ua.ObjectTypes.PubSubTransportLimitsExceedEventType);
        /// <summary>The id of the PubSubCommunicationFailureEventType ObjectType.</summary>
        public static readonly NodeId PubSubCommunicationFailureEventType = new NodeId(Opc.Ua.ObjectTypes.PubSubCommunicationFailureEventType);
        /// <summary>The id of the RoleType ObjectType.</summary>
        public static readonly NodeId RoleType = new NodeId(Opc.Ua.ObjectTypes.RoleType);
        /// <summary>The id of the DiscrepancyAlarmType ObjectType.</summary>
        public static readonly NodeId DiscrepancyAlarmType = new NodeId(Opc.Ua.ObjectTypes.DiscrepancyAlarmType);
        /// <summary>The id of the AuditConditionSuppressionEventType ObjectType.</summary>
        public static readonly NodeId AuditConditionSuppressionEventType = new NodeId(Opc.Ua.ObjectTypes.AuditConditionSuppressionEventType);
        /// <summary>The id of the AuditConditionSilenceEventType ObjectType.</summary>
        public static readonly NodeId AuditConditionSilenceEventType = new NodeId(Opc.Ua.ObjectTypes.AuditConditionSilenceEventType);
        /// <summary>The id of the AuditConditionOutOfServiceEventType ObjectType.</summary>
        public static readonly NodeId AuditConditionOutOfServiceEventType = new NodeId(Opc.Ua.ObjectTypes.AuditConditionOutOfServiceEventType);
        /// <summary>The id of the RoleMappingRuleChangedAuditEventType ObjectType.</summary>
        public static readonly NodeId RoleMappingRuleChangedAuditEventType = new NodeId(Opc.Ua.ObjectTypes.RoleMappingRuleChangedAuditEventType);
        /// <summary>The id of the KeyCredentialAuditEventType ObjectType.</summary>
        public static readonly NodeId KeyCredentialAuditEventType = new NodeId(Opc.Ua.ObjectTypes.KeyCredentialAuditEventType);
        /// <summary>The id of the KeyCredentialUpdatedAuditEventType ObjectType.</summary>
        public static readonly NodeId KeyCredentialUpdatedAuditEventType = new NodeId(Opc.Ua.ObjectTypes.KeyCredentialUpdatedAuditEventType);
        /// <summary>The id of the KeyCredentialDeletedAuditEventType ObjectType.</summary>
        public static readonly NodeId KeyCredentialDeletedAuditEventType = new NodeId(Opc.Ua.ObjectTypes.KeyCredentialDeletedAuditEventType);
        /// <summary>The id of the InstrumentDiagnosticAlarmType ObjectType.</summary>
        public static readonly NodeId InstrumentDiagnosticAlarmType = new NodeId(Opc.Ua.ObjectTypes.InstrumentDiagnosticAlarmType);
        /// <summary>The id of the SystemDiagnosticAlarmType ObjectType.</summary>
        public static readonly NodeId SystemDiagnosticAlarmType = new NodeId(Opc.Ua.ObjectTypes.SystemDiagnosticAlarmType);
        /// <summary>The id of the LldpPortInformationType ObjectType.</summary>
        public static readonly NodeId LldpPortInformationType = new NodeId(Opc.Ua.ObjectTypes.LldpPortInformationType);
        /// <summary>The id of the LldpRemoteSystemType ObjectType.</summary>
        public static readonly NodeId LldpRemoteSystemType = new NodeId(Opc.Ua.ObjectTypes.LldpRemoteSystemType);
        /// <summary>The id of the AuditHistoryAnnotationUpdateEventType ObjectType.</summary>
        public static readonly NodeId AuditHistoryAnnotationUpdateEventType = new NodeId(Opc.Ua.ObjectTypes.AuditHistoryAnnotationUpdateEventType);
        /// <summary>The id of the TrustListOutOfDateAlarmType ObjectType.</summary>
        public static readonly NodeId TrustListOutOfDateAlarmType = new NodeId(Opc.Ua.ObjectTypes.TrustListOutOfDateAlarmType);
        /// <summary>The id of the BaseLogEventType ObjectType.</summary>
        public static readonly NodeId BaseLogEventType = new NodeId(Opc.Ua.ObjectTypes.BaseLogEventType);
        /// <summary>The id of the LogOverflowEventType ObjectType.</summary>
        public static readonly NodeId LogOverflowEventType = new NodeId(Opc.Ua.ObjectTypes.LogOverflowEventType);
        /// <summary>The id of the PubSubDiagnosticsRootType ObjectType.</summary>
        public static readonly NodeId PubSubDiagnosticsRootType = new NodeId(Opc.Ua.ObjectTypes.PubSubDiagnosticsRootType);
        /// <summary>The id of the PubSubDiagnosticsConnectionType ObjectType.</summary>
        public static readonly NodeId PubSubDiagnosticsConnectionType = new NodeId(Opc.Ua.ObjectTypes.PubSubDiagnosticsConnectionType);
        /// <summary>The id of the PubSubDiagnosticsReaderGroupType ObjectType.</summary>
        public static readonly NodeId PubSubDiagnosticsReaderGroupType = new NodeId(Opc.Ua.ObjectTypes.PubSubDiagnosticsReaderGroupType);
        /// <summary>The id of the PubSubDiagnosticsDataSetWriterType ObjectType.</summary>
        public static readonly NodeId PubSubDiagnosticsDataSetWriterType = new NodeId(Opc.Ua.ObjectTypes.PubSubDiagnosticsDataSetWriterType);
        /// <summary>The id of the PubSubDiagnosticsDataSetReaderType ObjectType.</summary>
        public static readonly NodeId PubSubDiagnosticsDataSetReaderType = new NodeId(Opc.Ua.ObjectTypes.PubSubDiagnosticsDataSetReaderType);
        /// <summary>The id of the NetworkAddressUrlType ObjectType.</summary>
        public static readonly NodeId NetworkAddressUrlType = new NodeId(Opc.Ua.ObjectTypes.NetworkAddressUrlType);
        /// <summary>The id of the OrderedListType ObjectType.</summary>
        public static readonly NodeId OrderedListType = new NodeId(Opc.Ua.ObjectTypes.OrderedListType);
        /// <summary>The id of the AuditClientEventType ObjectType.</summary>
        public static readonly NodeId AuditClientEventType = new NodeId(Opc.Ua.ObjectTypes.AuditClientEventType);
        /// <summary>The id of the PubSubCapabilitiesType ObjectType.</summary>
        public static readonly NodeId PubSubCapabilitiesType = new NodeId(Opc.Ua.ObjectTypes.PubSubCapabilitiesType);
        /// <summary>The id of the AuditClientUpdateMethodResultEventType ObjectType.</summary>
        public static readonly NodeId AuditClientUpdateMethodResultEventType = new NodeId(Opc.Ua.ObjectTypes.AuditClientUpdateMethodResultEventType);
        /// <summary>The id of the IIetfBaseNetworkInterfaceType ObjectType.</summary>
        public static readonly NodeId IIetfBaseNetworkInterfaceType = new NodeId(Opc.Ua.ObjectTypes.IIetfBaseNetworkInterfaceType);
        /// <summary>The id of the IIeeeBaseTsnStreamType ObjectType.</summary>
        public static readonly NodeId IIeeeBaseTsnStreamType = new NodeId(Opc.Ua.ObjectTypes.IIeeeBaseTsnStreamType);
        /// <summary>The id of the IetfBaseNetworkInterfaceType ObjectType.</summary>
        public static readonly NodeId IetfBaseNetworkInterfaceType = new NodeId(Opc.Ua.ObjectTypes.IetfBaseNetworkInterfaceType);
        /// <summary>The id of the PriorityMappingTableType ObjectType.</summary>
        public static readonly NodeId PriorityMappingTableType = new NodeId(Opc.Ua.ObjectTypes.PriorityMappingTableType);
        /// <summary>The id of the PubSubConfigurationType ObjectType.</summary>
        public static readonly NodeId PubSubConfigurationType = new NodeId(Opc.Ua.ObjectTypes.PubSubConfigurationType);
        /// <summary>The id of the ProvisionableDeviceType ObjectType.</summary>
        public static readonly NodeId ProvisionableDeviceType = new NodeId(Opc.Ua.ObjectTypes.ProvisionableDeviceType);
        /// <summary>The id of the TrustListUpdateRequestedAuditEventType ObjectType.</summary>
        public static readonly NodeId TrustListUpdateRequestedAuditEventType = new NodeId(Opc.Ua.ObjectTypes.TrustListUpdateRequestedAuditEventType);
        /// <summary>The id of the CertificateUpdateRequestedAuditEventType ObjectType.</summary>
        public static readonly NodeId CertificateUpdateRequestedAuditEventType = new NodeId(Opc.Ua.ObjectTypes.CertificateUpdateRequestedAuditEventType);
        /// <summary>The id of the NonTransparentBackupRedundancyType ObjectType.</summary>
        public static readonly NodeId NonTransparentBackupRedundancyType = new NodeId(Opc.Ua.ObjectTypes.NonTransparentBackupRedundancyType);
        /// <summary>The id of the AuditHistoryConfigurationChangeEventType ObjectType.</summary>
        public static readonly NodeId AuditHistoryConfigurationChangeEventType = new NodeId(Opc.Ua.ObjectTypes.AuditHistoryConfigurationChangeEventType);
        /// <summary>The id of the AuditHistoryBulkInsertEventType ObjectType.</summary>
        public static readonly NodeId AuditHistoryBulkInsertEventType = new NodeId(Opc.Ua.ObjectTypes.AuditHistoryBulkInsertEventType);
    }
    #endregion

    #region MethodIds Class
    /// <summary>
    /// The ids of the Method nodes of namespace 0.
    /// </summary>
    public static partial class MethodIds
    {
        /// <summary>The id of the ProgramStateMachineType_Start Method.</summary>
        public static readonly NodeId ProgramStateMachineType_Start = new NodeId(Opc.Ua.Methods.ProgramStateMachineType_Start);
        /// <summary>The id of the ProgramStateMachineType_Suspend Method.</summary>
        public static readonly NodeId ProgramStateMachineType_Suspend = new NodeId(Opc.Ua.Methods.ProgramStateMachineType_Suspend);
        /// <summary>The id of the ProgramStateMachineType_Resume Method.</summary>
        public static readonly NodeId ProgramStateMachineType_Resume = new NodeId(Opc.Ua.Methods.ProgramStateMachineType_Resume);
        /// <summary>The id of the ProgramStateMachineType_Halt Method.</summary>
        public static readonly NodeId ProgramStateMachineType_Halt = new NodeId(Opc.Ua.Methods.ProgramStateMachineType_Halt);
        /// <summary>The id of the ProgramStateMachineType_Reset Method.</summary>
        public static readonly NodeId ProgramStateMachineType_Reset = new NodeId(Opc.Ua.Methods.ProgramStateMachineType_Reset);
        /// <summary>The id of the ShelvedStateMachineType_Unshelve Method.</summary>
        public static readonly NodeId ShelvedStateMachineType_Unshelve = new NodeId(Opc.Ua.Methods.ShelvedStateMachineType_Unshelve);
        /// <summary>The id of the ShelvedStateMachineType_OneShotShelve Method.</summary>
        public static readonly NodeId ShelvedStateMachineType_OneShotShelve = new NodeId(Opc.Ua.Methods.ShelvedStateMachineType_OneShotShelve);
        /// <summary>The id of the ShelvedStateMachineType_TimedShelve Method.</summary>
        public static readonly NodeId ShelvedStateMachineType_TimedShelve = new NodeId(Opc.Ua.Methods.ShelvedStateMachineType_TimedShelve);
        /// <summary>The id of the DialogConditionType_Respond Method.</summary>
        public static readonly NodeId DialogConditionType_Respond = new NodeId(Opc.Ua.Methods.DialogConditionType_Respond);
        /// <summary>The id of the AcknowledgeableConditionType_Acknowledge Method.</summary>
        public static readonly NodeId AcknowledgeableConditionType_Acknowledge = new NodeId(Opc.Ua.Methods.AcknowledgeableConditionType_Acknowledge);
        /// <summary>The id of the AcknowledgeableConditionType_Confirm Method.</summary>
        public static readonly NodeId AcknowledgeableConditionType_Confirm = new NodeId(Opc.Ua.Methods.AcknowledgeableConditionType_Confirm);
        /// <summary>The id of the ServerType_GetMonitoredItems Method.</summary>
        public static readonly NodeId ServerType_GetMonitoredItems = new NodeId(Opc.Ua.Methods.ServerType_GetMonitoredItems);
        /// <summary>The id of the FileType_Open Method.</summary>
        public static readonly NodeId FileType_Open = new NodeId(Opc.Ua.Methods.FileType_Open);
        /// <summary>The id of the FileType_Close Method.</summary>
        public static readonly NodeId FileType_Close = new NodeId(Opc.Ua.Methods.FileType_Close);
        /// <summary>The id of the FileType_Read Method.</summary>
        public static readonly NodeId FileType_Read = new NodeId(Opc.Ua.Methods.FileType_Read);
        /// <summary>The id of the FileType_Write Method.</summary>
        public static readonly NodeId FileType_Write = new NodeId(Opc.Ua.Methods.FileType_Write);
        /// <summary>The id of the FileType_GetPosition Method.</summary>
        public static readonly NodeId FileType_GetPosition = new NodeId(Opc.Ua.Methods.FileType_GetPosition);
        /// <summary>The id of the FileType_SetPosition Method.</summary>
        public static readonly NodeId FileType_SetPosition = new NodeId(Opc.Ua.Methods.FileType_SetPosition);
        /// <summary>The id of the AddressSpaceFileType_ExportNamespace Method.</summary>
        public static readonly NodeId AddressSpaceFileType_ExportNamespace = new NodeId(Opc.Ua.Methods.AddressSpaceFileType_ExportNamespace);
        /// <summary>The id of the TrustListType_OpenWithMasks Method.</summary>
        public static readonly NodeId TrustListType_OpenWithMasks = new NodeId(Opc.Ua.Methods.TrustListType_OpenWithMasks);
        /// <summary>The id of the TrustListType_CloseAndUpdate Method.</summary>
        public static readonly NodeId TrustListType_CloseAndUpdate = new NodeId(Opc.Ua.Methods.TrustListType_CloseAndUpdate);
        /// <summary>The id of the TrustListType_AddCertificate Method.</summary>
        public static readonly NodeId TrustListType_AddCertificate = new NodeId(Opc.Ua.Methods.TrustListType_AddCertificate);
        /// <summary>The id of the TrustListType_RemoveCertificate Method.</summary>
        public static readonly NodeId TrustListType_RemoveCertificate = new NodeId(Opc.Ua.Methods.TrustListType_RemoveCertificate);
        /// <summary>The id of the ServerConfigurationType_UpdateCertificate Method.</summary>
        public static readonly NodeId ServerConfigurationType_UpdateCertificate = new NodeId(Opc.Ua.Methods.ServerConfigurationType_UpdateCertificate);
        /// <summary>The id of the ServerConfigurationType_CreateSigningRequest Method.</summary>
        public static readonly NodeId ServerConfigurationType_CreateSigningRequest = new NodeId(Opc.Ua.Methods.ServerConfigurationType_CreateSigningRequest);
        /// <summary>The id of the ServerConfigurationType_ApplyChanges Method.</summary>
        public static readonly NodeId ServerConfigurationType_ApplyChanges = new NodeId(Opc.Ua.Methods.ServerConfigurationType_ApplyChanges);
        /// <summary>The id of the ServerType_SetSubscriptionDurable Method.</summary>
        public static readonly NodeId ServerType_SetSubscriptionDurable = new NodeId(Opc.Ua.Methods.ServerType_SetSubscriptionDurable);
        /// <summary>The id of the ServerConfigurationType_GetRejectedList Method.</summary>
        public static readonly NodeId ServerConfigurationType_GetRejectedList = new NodeId(Opc.Ua.Methods.ServerConfigurationType_GetRejectedList);
        /// <summary>The id of the ServerType_ResendData Method.</summary>
        public static readonly NodeId ServerType_ResendData = new NodeId(Opc.Ua.Methods.ServerType_ResendData);
        /// <summary>The id of the ServerType_RequestServerStateChange Method.</summary>
        public static readonly NodeId ServerType_RequestServerStateChange = new NodeId(Opc.Ua.Methods.ServerType_RequestServerStateChange);
        /// <summary>The id of the FileDirectoryType_CreateDirectory Method.</summary>
        public static readonly NodeId FileDirectoryType_CreateDirectory = new NodeId(Opc.Ua.Methods.FileDirectoryType_CreateDirectory);
        /// <summary>The id of the FileDirectoryType_CreateFile Method.</summary>
        public static readonly NodeId FileDirectoryType_CreateFile = new NodeId(Opc.Ua.Methods.FileDirectoryType_CreateFile);
        /// <summary>The id of the FileDirectoryType_DeleteFileSystemObject Method.</summary>
        public static readonly NodeId FileDirectoryType_DeleteFileSystemObject = new NodeId(Opc.Ua.Methods.FileDirectoryType_DeleteFileSystemObject);
        /// <summary>The id of the FileDirectoryType_MoveOrCopy Method.</summary>
        public static readonly NodeId FileDirectoryType_MoveOrCopy = new NodeId(Opc.Ua.Methods.FileDirectoryType_MoveOrCopy);
        /// <summary>The id of the PubSubConnectionType_RemoveGroup Method.</summary>
        public static readonly NodeId PubSubConnectionType_RemoveGroup = new NodeId(Opc.Ua.Methods.PubSubConnectionType_RemoveGroup);
        /// <summary>The id of the PublishSubscribeType_RemoveConnection Method.</summary>
        public static readonly NodeId PublishSubscribeType_RemoveConnection = new NodeId(Opc.Ua.Methods.PublishSubscribeType_RemoveConnection);
        /// <summary>The id of the DataSetFolderType_AddPublishedDataItems Method.</summary>
        public static readonly NodeId DataSetFolderType_AddPublishedDataItems = new NodeId(Opc.Ua.Methods.DataSetFolderType_AddPublishedDataItems);
        /// <summary>The id of the DataSetFolderType_AddPublishedEvents Method.</summary>
        public static readonly NodeId DataSetFolderType_AddPublishedEvents = new NodeId(Opc.Ua.Methods.DataSetFolderType_AddPublishedEvents);
        /// <summary>The id of the DataSetFolderType_RemovePublishedDataSet Method.</summary>
        public static readonly NodeId DataSetFolderType_RemovePublishedDataSet = new NodeId(Opc.Ua.Methods.DataSetFolderType_RemovePublishedDataSet);
        /// <summary>The id of the PublishedDataItemsType_AddVariables Method.</summary>
        public static readonly NodeId PublishedDataItemsType_AddVariables = new NodeId(Opc.Ua.Methods.PublishedDataItemsType_AddVariables);
        /// <summary>The id of the PublishedDataItemsType_RemoveVariables Method.</summary>
        public static readonly NodeId PublishedDataItemsType_RemoveVariables = new NodeId(Opc.Ua.Methods.PublishedDataItemsType_RemoveVariables);
        /// <summary>The id of the PubSubStatusType_Enable Method.</summary>
        public static readonly NodeId PubSubStatusType_Enable = new NodeId(Opc.Ua.Methods.PubSubStatusType_Enable);
        /// <summary>The id of the PubSubStatusType_Disable Method.</summary>
        public static readonly NodeId PubSubStatusType_Disable = new NodeId(Opc.Ua.Methods.PubSubStatusType_Disable);
        /// <summary>The id of the PublishedEventsType_ModifyFieldSelection Method.</summary>
        public static readonly NodeId PublishedEventsType_ModifyFieldSelection = new NodeId(Opc.Ua.Methods.PublishedEventsType_ModifyFieldSelection);
        /// <summary>The id of the TargetVariablesType_AddTargetVariables Method.</summary>
        public static readonly NodeId TargetVariablesType_AddTargetVariables = new NodeId(Opc.Ua.Methods.TargetVariablesType_AddTargetVariables);
        /// <summary>The id of the TargetVariablesType_RemoveTargetVariables Method.</summary>
        public static readonly NodeId TargetVariablesType_RemoveTargetVariables = new NodeId(Opc.Ua.Methods.TargetVariablesType_RemoveTargetVariables);
        /// <summary>The id of the ExtensionFieldsType_AddExtensionField Method.</summary>
        public static readonly NodeId ExtensionFieldsType_AddExtensionField = new NodeId(Opc.Ua.Methods.ExtensionFieldsType_AddExtensionField);
        /// <summary>The id of the ExtensionFieldsType_RemoveExtensionField Method.</summary>
        public static readonly NodeId ExtensionFieldsType_RemoveExtensionField = new NodeId(Opc.Ua.Methods.ExtensionFieldsType_RemoveExtensionField);
        /// <summary>The id of the ConfigurationFileType_CloseAndUpdate Method.</summary>
        public static readonly NodeId ConfigurationFileType_CloseAndUpdate = new NodeId(Opc.Ua.Methods.ConfigurationFileType_CloseAndUpdate);
        /// <summary>The id of the ConfigurationFileType_ConfirmUpdate Method.</summary>
        public static readonly NodeId ConfigurationFileType_ConfirmUpdate = new NodeId(Opc.Ua.Methods.ConfigurationFileType_ConfirmUpdate);
        /// <summary>The id of the RoleType_AddIdentity Method.</summary>
        public static readonly NodeId RoleType_AddIdentity = new NodeId(Opc.Ua.Methods.RoleType_AddIdentity);
        /// <summary>The id of the RoleType_RemoveIdentity Method.</summary>
        public static readonly NodeId RoleType_RemoveIdentity = new NodeId(Opc.Ua.Methods.RoleType_RemoveIdentity);
        /// <summary>The id of the FileTransferStateMachineType_Reset Method.</summary>
        public static readonly NodeId FileTransferStateMachineType_Reset = new NodeId(Opc.Ua.Methods.FileTransferStateMachineType_Reset);
        /// <summary>The id of the PubSubKeyServiceType_GetSecurityKeys Method.</summary>
        public static readonly NodeId PubSubKeyServiceType_GetSecurityKeys = new NodeId(Opc.Ua.Methods.PubSubKeyServiceType_GetSecurityKeys);
        /// <summary>The id of the PubSubKeyServiceType_GetSecurityGroup Method.</summary>
        public static readonly NodeId PubSubKeyServiceType_GetSecurityGroup = new NodeId(Opc.Ua.Methods.PubSubKeyServiceType_GetSecurityGroup);
        /// <summary>The id of the RoleType_AddApplication Method.</summary>
        public static readonly NodeId RoleType_AddApplication = new NodeId(Opc.Ua.Methods.RoleType_AddApplication);
        /// <summary>The id of the RoleType_RemoveApplication Method.</summary>
        public static readonly NodeId RoleType_RemoveApplication = new NodeId(Opc.Ua.Methods.RoleType_RemoveApplication);
        /// <summary>The id of the RoleType_AddEndpoint Method.</summary>
        public static readonly NodeId RoleType_AddEndpoint = new NodeId(Opc.Ua.Methods.RoleType_AddEndpoint);
        /// <summary>The id of the RoleType_RemoveEndpoint Method.</summary>
        public static readonly NodeId RoleType_RemoveEndpoint = new NodeId(Opc.Ua.Methods.RoleType_RemoveEndpoint);
        /// <summary>The id of the AlarmConditionType_Silence Method.</summary>
        public static readonly NodeId AlarmConditionType_Silence = new NodeId(Opc.Ua.Methods.AlarmConditionType_Silence);
        /// <summary>The id of the AlarmConditionType_Suppress Method.</summary>
        public static readonly NodeId AlarmConditionType_Suppress = new NodeId(Opc.Ua.Methods.AlarmConditionType_Suppress);
        /// <summary>The id of the PublishSubscribeType_AddConnection Method.</summary>
        public static readonly NodeId PublishSubscribeType_AddConnection = new NodeId(Opc.Ua.Methods.PublishSubscribeType_AddConnection);
        /// <summary>The id of the DataSetFolderType_AddPublishedDataItemsTemplate Method.</summary>
        public static readonly NodeId DataSetFolderType_AddPublishedDataItemsTemplate = new NodeId(Opc.Ua.Methods.DataSetFolderType_AddPublishedDataItemsTemplate);
        /// <summary>The id of the DataSetFolderType_AddPublishedEventsTemplate Method.</summary>
        public static readonly NodeId DataSetFolderType_AddPublishedEventsTemplate = new NodeId(Opc.Ua.Methods.DataSetFolderType_AddPublishedEventsTemplate);
        /// <summary>The id of the DataSetFolderType_AddDataSetFolder Method.</summary>
        public static readonly NodeId DataSetFolderType_AddDataSetFolder = new NodeId(Opc.Ua.Methods.DataSetFolderType_AddDataSetFolder);
        /// <summary>The id of the DataSetFolderType_RemoveDataSetFolder Method.</summary>
        public static readonly NodeId DataSetFolderType_RemoveDataSetFolder = new NodeId(Opc.Ua.Methods.DataSetFolderType_RemoveDataSetFolder);
        /// <summary>The id of the PublishSubscribeType_SetSecurityKeys Method.</summary>
        public static readonly NodeId PublishSubscribeType_SetSecurityKeys = new NodeId(Opc.Ua.Methods.PublishSubscribeType_SetSecurityKeys);
        /// <summary>The id of the DataSetReaderType_CreateTargetVariables Method.</summary>
        public static readonly NodeId DataSetReaderType_CreateTargetVariables = new NodeId(Opc.Ua.Methods.DataSetReaderType_CreateTargetVariables);
        /// <summary>The id of the DataSetReaderType_CreateDataSetMirror Method.</summary>
        public static readonly NodeId DataSetReaderType_CreateDataSetMirror = new NodeId(Opc.Ua.Methods.DataSetReaderType_CreateDataSetMirror);
        /// <summary>The id of the PubSubConnectionType_AddWriterGroup Method.</summary>
        public static readonly NodeId PubSubConnectionType_AddWriterGroup = new NodeId(Opc.Ua.Methods.PubSubConnectionType_AddWriterGroup);
        /// <summary>The id of the PubSubConnectionType_AddReaderGroup Method.</summary>
        public static readonly NodeId PubSubConnectionType_AddReaderGroup = new NodeId(Opc.Ua.Methods.PubSubConnectionType_AddReaderGroup);
        /// <summary>The id of the KeyCredentialConfigurationFolderType_CreateCredential Method.</summary>
        public static readonly NodeId KeyCredentialConfigurationFolderType_CreateCredential = new NodeId(Opc.Ua.Methods.KeyCredentialConfigurationFolderType_CreateCredential);
        /// <summary>The id of the KeyCredentialConfigurationType_GetEncryptingKey Method.</summary>
        public static readonly NodeId KeyCredentialConfigurationType_GetEncryptingKey = new NodeId(Opc.Ua.Methods.KeyCredentialConfigurationType_GetEncryptingKey);
        /// <summary>The id of the AlarmConditionType_Unsuppress Method.</summary>
        public static readonly NodeId AlarmConditionType_Unsuppress = new NodeId(Opc.Ua.Methods.AlarmConditionType_Unsuppress);
        /// <summary>The id of the AlarmConditionType_RemoveFromService Method.</summary>
        public static readonly NodeId AlarmConditionType_RemoveFromService = new NodeId(Opc.Ua.Methods.AlarmConditionType_RemoveFromService);
        /// <summary>The id of the AlarmConditionType_PlaceInService Method.</summary>
        public static readonly NodeId AlarmConditionType_PlaceInService = new NodeId(Opc.Ua.Methods.AlarmConditionType_PlaceInService);
        /// <summary>The id of the WriterGroupType_AddDataSetWriter Method.</summary>
        public static readonly NodeId WriterGroupType_AddDataSetWriter = new NodeId(Opc.Ua.Methods.WriterGroupType_AddDataSetWriter);
        /// <summary>The id of the WriterGroupType_RemoveDataSetWriter Method.</summary>
        public static readonly NodeId WriterGroupType_RemoveDataSetWriter = new NodeId(Opc.Ua.Methods.WriterGroupType_RemoveDataSetWriter);
        /// <summary>The id of the KeyCredentialConfigurationType_UpdateCredential Method.</summary>
        public static readonly NodeId KeyCredentialConfigurationType_UpdateCredential = new NodeId(Opc.Ua.Methods.KeyCredentialConfigurationType_UpdateCredential);
        /// <summary>The id of the KeyCredentialConfigurationType_DeleteCredential Method.</summary>
        public static readonly NodeId KeyCredentialConfigurationType_DeleteCredential = new NodeId(Opc.Ua.Methods.KeyCredentialConfigurationType_DeleteCredential);
        /// <summary>The id of the AlarmConditionType_Reset Method.</summary>
        public static readonly NodeId AlarmConditionType_Reset = new NodeId(Opc.Ua.Methods.AlarmConditionType_Reset);
        /// <summary>The id of the AlarmMetricsType_Reset Method.</summary>
        public static readonly NodeId AlarmMetricsType_Reset = new NodeId(Opc.Ua.Methods.AlarmMetricsType_Reset);
        /// <summary>The id of the ServerConfigurationType_CreateSelfSignedCertificate Method.</summary>
        public static readonly NodeId ServerConfigurationType_CreateSelfSignedCertificate = new NodeId(Opc.Ua.Methods.ServerConfigurationType_CreateSelfSignedCertificate);
        /// <summary>The id of the ServerConfigurationType_DeleteCertificate Method.</summary>
        public static readonly NodeId ServerConfigurationType_DeleteCertificate = new NodeId(Opc.Ua.Methods.ServerConfigurationType_DeleteCertificate);
        /// <summary>The id of the LogObjectType_GetRecords Method.</summary>
        public static readonly NodeId LogObjectType_GetRecords = new NodeId(Opc.Ua.Methods.LogObjectType_GetRecords);
        /// <summary>The id of the PubSubDiagnosticsType_Reset Method.</summary>
        public static readonly NodeId PubSubDiagnosticsType_Reset = new NodeId(Opc.Ua.Methods.PubSubDiagnosticsType_Reset);
        /// <summary>The id of the ReaderGroupType_AddDataSetReader Method.</summary>
        public static readonly NodeId ReaderGroupType_AddDataSetReader = new NodeId(Opc.Ua.Methods.ReaderGroupType_AddDataSetReader);
        /// <summary>The id of the ReaderGroupType_RemoveDataSetReader Method.</summary>
        public static readonly NodeId ReaderGroupType_RemoveDataSetReader = new NodeId(Opc.Ua.Methods.ReaderGroupType_RemoveDataSetReader);
        /// <summary>The id of the AliasNameCategoryType_FindAlias Method.</summary>
        public static readonly NodeId AliasNameCategoryType_FindAlias = new NodeId(Opc.Ua.Methods.AliasNameCategoryType_FindAlias);
        /// <summary>The id of the SubscribedDataSetFolderType_AddSubscribedDataSet Method.</summary>
        public static readonly NodeId SubscribedDataSetFolderType_AddSubscribedDataSet = new NodeId(Opc.Ua.Methods.SubscribedDataSetFolderType_AddSubscribedDataSet);
        /// <summary>The id of the SubscribedDataSetFolderType_RemoveSubscribedDataSet Method.</summary>
        public static readonly NodeId SubscribedDataSetFolderType_RemoveSubscribedDataSet = new NodeId(Opc.Ua.Methods.SubscribedDataSetFolderType_RemoveSubscribedDataSet);
        /// <summary>The id of the SubscribedDataSetFolderType_AddDataSetFolder Method.</summary>
        public static readonly NodeId SubscribedDataSetFolderType_AddDataSetFolder = new NodeId(Opc.Ua.Methods.SubscribedDataSetFolderType_AddDataSetFolder);
        /// <summary>The id of the SubscribedDataSetFolderType_RemoveDataSetFolder Method.</summary>
        public static readonly NodeId SubscribedDataSetFolderType_RemoveDataSetFolder = new NodeId(Opc.Ua.Methods.SubscribedDataSetFolderType_RemoveDataSetFolder);
        /// <summary>The id of the AliasNameCategoryType_FindAliasVerbose Method.</summary>
        public static readonly NodeId AliasNameCategoryType_FindAliasVerbose = new NodeId(Opc.Ua.Methods.AliasNameCategoryType_FindAliasVerbose);
        /// <summary>The id of the AliasNameCategoryType_AddAliasesToCategory Method.</summary>
        public static readonly NodeId AliasNameCategoryType_AddAliasesToCategory = new NodeId(Opc.Ua.Methods.AliasNameCategoryType_AddAliasesToCategory);
        /// <summary>The id of the AliasNameCategoryType_DeleteAliasesFromCategory Method.</summary>
        public static readonly NodeId AliasNameCategoryType_DeleteAliasesFromCategory = new NodeId(Opc.Ua.Methods.AliasNameCategoryType_DeleteAliasesFromCategory);
        /// <summary>The id of the DialogConditionType_Respond2 Method.</summary>
        public static readonly NodeId DialogConditionType_Respond2 = new NodeId(Opc.Ua.Methods.DialogConditionType_Respond2);
        /// <summary>The id of the AlarmConditionType_Suppress2 Method.</summary>
        public static readonly NodeId AlarmConditionType_Suppress2 = new NodeId(Opc.Ua.Methods.AlarmConditionType_Suppress2);
        /// <summary>The id of the AlarmConditionType_Unsuppress2 Method.</summary>
        public static readonly NodeId AlarmConditionType_Unsuppress2 = new NodeId(Opc.Ua.Methods.AlarmConditionType_Unsuppress2);
        /// <summary>The id of the AlarmConditionType_RemoveFromService2 Method.</summary>
        public static readonly NodeId AlarmConditionType_RemoveFromService2 = new NodeId(Opc.Ua.Methods.AlarmConditionType_RemoveFromService2);
        /// <summary>The id of the AlarmConditionType_PlaceInService2 Method.</summary>
        public static readonly NodeId AlarmConditionType_PlaceInService2 = new NodeId(Opc.Ua.Methods.AlarmConditionType_PlaceInService2);
        /// <summary>The id of the AlarmConditionType_Reset2 Method.</summary>
        public static readonly NodeId AlarmConditionType_Reset2 = new NodeId(Opc.Ua.Methods.AlarmConditionType_Reset2);
        /// <summary>The id of the LogObjectType_ReleaseContinuationPoint Method.</summary>
        public static readonly NodeId LogObjectType_ReleaseContinuationPoint = new NodeId(Opc.Ua.Methods.LogObjectType_ReleaseContinuationPoint);
        /// <summary>The id of the AlarmConditionType_GetGroupMemberships Method.</summary>
        public static readonly NodeId AlarmConditionType_GetGroupMemberships = new NodeId(Opc.Ua.Methods.AlarmConditionType_GetGroupMemberships);
        /// <summary>The id of the ShelvedStateMachineType_TimedShelve2 Method.</summary>
        public static readonly NodeId ShelvedStateMachineType_TimedShelve2 = new NodeId(Opc.Ua.Methods.ShelvedStateMachineType_TimedShelve2);
        /// <summary>The id of the ShelvedStateMachineType_Unshelve2 Method.</summary>
        public static readonly NodeId ShelvedStateMachineType_Unshelve2 = new NodeId(Opc.Ua.Methods.ShelvedStateMachineType_Unshelve2);
        /// <summary>The id of the ShelvedStateMachineType_OneShotShelve2 Method.</summary>
        public static readonly NodeId ShelvedStateMachineType_OneShotShelve2 = new NodeId(Opc.Ua.Methods.ShelvedStateMachineType_OneShotShelve2);
        /// <summary>The id of the PriorityMappingTableType_AddPriorityMappingEntry Method.</summary>
        public static readonly NodeId PriorityMappingTableType_AddPriorityMappingEntry = new NodeId(Opc.Ua.Methods.PriorityMappingTableType_AddPriorityMappingEntry);
        /// <summary>The id of the PriorityMappingTableType_DeletePriorityMappingEntry Method.</summary>
        public static readonly NodeId PriorityMappingTableType_DeletePriorityMappingEntry = new NodeId(Opc.Ua.Methods.PriorityMappingTableType_DeletePriorityMappingEntry);
        /// <summary>The id of the PubSubKeyPushTargetFolderType_AddPushTarget Method.</summary>
        public static readonly NodeId PubSubKeyPushTargetFolderType_AddPushTarget = new NodeId(Opc.Ua.Methods.PubSubKeyPushTargetFolderType_AddPushTarget);
        /// <summary>The id of the PubSubKeyPushTargetFolderType_RemovePushTarget Method.</summary>
        public static readonly NodeId PubSubKeyPushTargetFolderType_RemovePushTarget = new NodeId(Opc.Ua.Methods.PubSubKeyPushTargetFolderType_RemovePushTarget);
        /// <summary>The id of the PubSubKeyPushTargetFolderType_AddPushTargetFolder Method.</summary>
        public static readonly NodeId PubSubKeyPushTargetFolderType_AddPushTargetFolder = new NodeId(Opc.Ua.Methods.PubSubKeyPushTargetFolderType_AddPushTargetFolder);
        /// <summary>The id of the PubSubKeyPushTargetFolderType_RemovePushTargetFolder Method.</summary>
        public static readonly NodeId PubSubKeyPushTargetFolderType_RemovePushTargetFolder = new NodeId(Opc.Ua.Methods.PubSubKeyPushTargetFolderType_RemovePushTargetFolder);
        /// <summary>The id of the PubSubConfigurationType_ReserveIds Method.</summary>
        public static readonly NodeId PubSubConfigurationType_ReserveIds = new NodeId(Opc.Ua.Methods.PubSubConfigurationType_ReserveIds);
        /// <summary>The id of the PubSubConfigurationType_CloseAndUpdate Method.</summary>
        public static readonly NodeId PubSubConfigurationType_CloseAndUpdate = new NodeId(Opc.Ua.Methods.PubSubConfigurationType_CloseAndUpdate);
        /// <summary>The id of the PubSubKeyPushTargetType_ConnectSecurityGroups Method.</summary>
        public static readonly NodeId PubSubKeyPushTargetType_ConnectSecurityGroups = new NodeId(Opc.Ua.Methods.PubSubKeyPushTargetType_ConnectSecurityGroups);
        /// <summary>The id of the PubSubKeyPushTargetType_DisconnectSecurityGroups Method.</summary>
        public static readonly NodeId PubSubKeyPushTargetType_DisconnectSecurityGroups = new NodeId(Opc.Ua.Methods.PubSubKeyPushTargetType_DisconnectSecurityGroups);
        /// <summary>The id of the PubSubKeyPushTargetType_TriggerKeyUpdate Method.</summary>
        public static readonly NodeId PubSubKeyPushTargetType_TriggerKeyUpdate = new NodeId(Opc.Ua.Methods.PubSubKeyPushTargetType_TriggerKeyUpdate);
        /// <summary>The id of the ServerConfigurationType_CancelChanges Method.</summary>
        public static readonly NodeId ServerConfigurationType_CancelChanges = new NodeId(Opc.Ua.Methods.ServerConfigurationType_CancelChanges);
        /// <summary>The id of the ServerConfigurationType_ResetToServerDefaults Method.</summary>
        public static readonly NodeId ServerConfigurationType_ResetToServerDefaults = new NodeId(Opc.Ua.Methods.ServerConfigurationType_ResetToServerDefaults);
        /// <summary>The id of the ProvisionableDeviceType_RequestTickets Method.</summary>
        public static readonly NodeId ProvisionableDeviceType_RequestTickets = new NodeId(Opc.Ua.Methods.ProvisionableDeviceType_RequestTickets);
        /// <summary>The id of the ProvisionableDeviceType_SetRegistrarEndpoints Method.</summary>
        public static readonly NodeId ProvisionableDeviceType_SetRegistrarEndpoints = new NodeId(Opc.Ua.Methods.ProvisionableDeviceType_SetRegistrarEndpoints);
        /// <summary>The id of the ServerConfigurationType_GetCertificates Method.</summary>
        public static readonly NodeId ServerConfigurationType_GetCertificates = new NodeId(Opc.Ua.Methods.ServerConfigurationType_GetCertificates);
        /// <summary>The id of the NonTransparentBackupRedundancyType_Failover Method.</summary>
        public static readonly NodeId NonTransparentBackupRedundancyType_Failover = new NodeId(Opc.Ua.Methods.NonTransparentBackupRedundancyType_Failover);
    }
    #endregion

    #region VariableIds Class
    /// <summary>
    /// The ids of the Variable nodes of namespace 0.
    /// </summary>
    public static partial class VariableIds
    {
        /// <summary>The id of the BaseEventType_EventId Variable.</summary>
        public static readonly NodeId BaseEventType_EventId = new NodeId(Opc.Ua.Variables.BaseEventType_EventId);
        /// <summary>The id of the BaseEventType_EventType Variable.</summary>
        public static readonly NodeId BaseEventType_EventType = new NodeId(Opc.Ua.Variables.BaseEventType_EventType);
        /// <summary>The id of the BaseEventType_SourceNode Variable.</summary>
        public static readonly NodeId BaseEventType_SourceNode = new NodeId(Opc.Ua.Variables.BaseEventType_SourceNode);
        /// <summary>The id of the BaseEventType_SourceName Variable.</summary>
        public static readonly NodeId BaseEventType_SourceName = new NodeId(Opc.Ua.Variables.BaseEventType_SourceName);
        /// <summary>The id of the BaseEventType_Time Variable.</summary>
        public static readonly NodeId BaseEventType_Time = new NodeId(Opc.Ua.Variables.BaseEventType_Time);
        /// <summary>The id of the BaseEventType_ReceiveTime Variable.</summary>
        public static readonly NodeId BaseEventType_ReceiveTime = new NodeId(Opc.Ua.Variables.BaseEventType_ReceiveTime);
        /// <summary>The id of the BaseEventType_Message Variable.</summary>
        public static readonly NodeId BaseEventType_Message = new NodeId(Opc.Ua.Variables.BaseEventType_Message);
        /// <summary>The id of the BaseEventType_Severity Variable.</summary>
        public static readonly NodeId BaseEventType_Severity = new NodeId(Opc.Ua.Variables.BaseEventType_Severity);
        /// <summary>The id of the DataItemType_Definition Variable.</summary>
        public static readonly NodeId DataItemType_Definition = new NodeId(Opc.Ua.Variables.DataItemType_Definition);
        /// <summary>The id of the DataItemType_ValuePrecision Variable.</summary>
        public static readonly NodeId DataItemType_ValuePrecision = new NodeId(Opc.Ua.Variables.DataItemType_ValuePrecision);
    }
    #endregion

    #region VariableTypeIds Class
    /// <summary>
    /// The ids of the VariableType nodes of namespace 0.
    /// </summary>
    public static partial class VariableTypeIds
    {
        /// <summary>The id of the BaseDataVariableType VariableType.</summary>
        public static readonly NodeId BaseDataVariableType = new NodeId(Opc.Ua.VariableTypes.BaseDataVariableType);
        /// <summary>The id of the PropertyType VariableType.</summary>
        public static readonly NodeId PropertyType = new NodeId(Opc.Ua.VariableTypes.PropertyType);
        /// <summary>The id of the DataTypeDescriptionType VariableType.</summary>
        public static readonly NodeId DataTypeDescriptionType = new NodeId(Opc.Ua.VariableTypes.DataTypeDescriptionType);
        /// <summary>The id of the DataTypeDictionaryType VariableType.</summary>
        public static readonly NodeId DataTypeDictionaryType = new NodeId(Opc.Ua.VariableTypes.DataTypeDictionaryType);
        /// <summary>The id of the SubscriptionDiagnosticsType VariableType.</summary>
        public static readonly NodeId SubscriptionDiagnosticsType = new NodeId(Opc.Ua.VariableTypes.SubscriptionDiagnosticsType);
        /// <summary>The id of the SessionDiagnosticsVariableType VariableType.</summary>
        public static readonly NodeId SessionDiagnosticsVariableType = new NodeId(Opc.Ua.VariableTypes.SessionDiagnosticsVariableType);
        /// <summary>The id of the DataItemType VariableType.</summary>
        public static readonly NodeId DataItemType = new NodeId(Opc.Ua.VariableTypes.DataItemType);
    }
    #endregion

    #region DataTypeIds Class
    /// <summary>
    /// The ids of the DataType nodes of namespace 0.
    /// </summary>
    public static partial class DataTypeIds
    {
        /// <summary>The id of the Boolean DataType.</summary>
        public static readonly NodeId Boolean = new NodeId(Opc.Ua.DataTypes.Boolean);
        /// <summary>The id of the Byte DataType.</summary>
        public static readonly NodeId Byte = new NodeId(Opc.Ua.DataTypes.Byte);
        /// <summary>The id of the UInt16 DataType.</summary>
        public static readonly NodeId UInt16 = new NodeId(Opc.Ua.DataTypes.UInt16);
        /// <summary>The id of the Int32 DataType.</summary>
        public static readonly NodeId Int32 = new NodeId(Opc.Ua.DataTypes.Int32);
        /// <summary>The id of the UInt32 DataType.</summary>
        public static readonly NodeId UInt32 = new NodeId(Opc.Ua.DataTypes.UInt32);
        /// <summary>The id of the UInt64 DataType.</summary>
        public static readonly NodeId UInt64 = new NodeId(Opc.Ua.DataTypes.UInt64);
        /// <summary>The id of the Double DataType.</summary>
        public static readonly NodeId Double = new NodeId(Opc.Ua.DataTypes.Double);
        /// <summary>The id of the String DataType.</summary>
        public static readonly NodeId String = new NodeId(Opc.Ua.DataTypes.String);
        /// <summary>The id of the DateTime DataType.</summary>
        public static readonly NodeId DateTime = new NodeId(Opc.Ua.DataTypes.DateTime);
        /// <summary>The id of the Guid DataType.</summary>
        public static readonly NodeId Guid = new NodeId(Opc.Ua.DataTypes.Guid);
        /// <summary>The id of the ByteString DataType.</summary>
        public static readonly NodeId ByteString = new NodeId(Opc.Ua.DataTypes.ByteString);
        /// <summary>The id of the XmlElement DataType.</summary>
        public static readonly NodeId XmlElement = new NodeId(Opc.Ua.DataTypes.XmlElement);
        /// <summary>The id of the NodeId DataType.</summary>
        public static readonly NodeId NodeId = new NodeId(Opc.Ua.DataTypes.NodeId);
        /// <summary>The id of the StatusCode DataType.</summary>
        public static readonly NodeId StatusCode = new NodeId(Opc.Ua.DataTypes.StatusCode);
        /// <summary>The id of the QualifiedName DataType.</summary>
        public static readonly NodeId QualifiedName = new NodeId(Opc.Ua.DataTypes.QualifiedName);
        /// <summary>The id of the LocalizedText DataType.</summary>
        public static readonly NodeId LocalizedText = new NodeId(Opc.Ua.DataTypes.LocalizedText);
        /// <summary>The id of the Structure DataType.</summary>
        public static readonly NodeId Structure = new NodeId(Opc.Ua.DataTypes.Structure);
        /// <summary>The id of the BaseDataType DataType.</summary>
        public static readonly NodeId BaseDataType = new NodeId(Opc.Ua.DataTypes.BaseDataType);
        /// <summary>The id of the Enumeration DataType.</summary>
        public static readonly NodeId Enumeration = new NodeId(Opc.Ua.DataTypes.Enumeration);
        /// <summary>The id of the UtcTime DataType.</summary>
        public static readonly NodeId UtcTime = new NodeId(Opc.Ua.DataTypes.UtcTime);
        /// <summary>The id of the Argument DataType.</summary>
        public static readonly NodeId Argument = new NodeId(Opc.Ua.DataTypes.Argument);
        /// <summary>The id of the UserTokenPolicy DataType.</summary>
        public static readonly NodeId UserTokenPolicy = new NodeId(Opc.Ua.DataTypes.UserTokenPolicy);
        /// <summary>The id of the ApplicationType DataType.</summary>
        public static readonly NodeId ApplicationType = new NodeId(Opc.Ua.DataTypes.ApplicationType);
        /// <summary>The id of the ApplicationDescription DataType.</summary>
        public static readonly NodeId ApplicationDescription = new NodeId(Opc.Ua.DataTypes.ApplicationDescription);
        /// <summary>The id of the UserIdentityToken DataType.</summary>
        public static readonly NodeId UserIdentityToken = new NodeId(Opc.Ua.DataTypes.UserIdentityToken);
        /// <summary>The id of the FindServersRequest DataType.</summary>
        public static readonly NodeId FindServersRequest = new NodeId(Opc.Ua.DataTypes.FindServersRequest);
        /// <summary>The id of the GetEndpointsRequest DataType.</summary>
        public static readonly NodeId GetEndpointsRequest = new NodeId(Opc.Ua.DataTypes.GetEndpointsRequest);
        /// <summary>The id of the RegisterServerRequest DataType.</summary>
        public static readonly NodeId RegisterServerRequest = new NodeId(Opc.Ua.DataTypes.RegisterServerRequest);
        /// <summary>The id of the SignatureData DataType.</summary>
        public static readonly NodeId SignatureData = new NodeId(Opc.Ua.DataTypes.SignatureData);
        /// <summary>The id of the ServerOnNetwork DataType.</summary>
        public static readonly NodeId ServerOnNetwork = new NodeId(Opc.Ua.DataTypes.ServerOnNetwork);
        /// <summary>The id of the FindServersOnNetworkRequest DataType.</summary>
        public static readonly NodeId FindServersOnNetworkRequest = new NodeId(Opc.Ua.DataTypes.FindServersOnNetworkRequest);
        /// <summary>The id of the RegisterServer2Request DataType.</summary>
        public static readonly NodeId RegisterServer2Request = new NodeId(Opc.Ua.DataTypes.RegisterServer2Request);
        /// <summary>The id of the EndpointType DataType.</summary>
        public static readonly NodeId EndpointType = new NodeId(Opc.Ua.DataTypes.EndpointType);
        /// <summary>The id of the IdentityMappingRuleType DataType.</summary>
        public static readonly NodeId IdentityMappingRuleType = new NodeId(Opc.Ua.DataTypes.IdentityMappingRuleType);
        /// <summary>The id of the ApplicationConfigurationDataType DataType.</summary>
        public static readonly NodeId ApplicationConfigurationDataType = new NodeId(Opc.Ua.DataTypes.ApplicationConfigurationDataType);
        /// <summary>The id of the UriString DataType.</summary>
        public static readonly NodeId UriString = new NodeId(Opc.Ua.DataTypes.UriString);
    }
    #endregion

    #region ReferenceTypeIds Class
    /// <summary>
    /// The ids of the ReferenceType nodes of namespace 0.
    /// </summary>
    public static partial class ReferenceTypeIds
    {
        /// <summary>The id of the References ReferenceType.</summary>
        public static readonly NodeId References = new NodeId(Opc.Ua.ReferenceTypes.References);
        /// <summary>The id of the HierarchicalReferences ReferenceType.</summary>
        public static readonly NodeId HierarchicalReferences = new NodeId(Opc.Ua.ReferenceTypes.HierarchicalReferences);
        /// <summary>The id of the HasChild ReferenceType.</summary>
        public static readonly NodeId HasChild = new NodeId(Opc.Ua.ReferenceTypes.HasChild);
        /// <summary>The id of the Organizes ReferenceType.</summary>
        public static readonly NodeId Organizes = new NodeId(Opc.Ua.ReferenceTypes.Organizes);
        /// <summary>The id of the HasEncoding ReferenceType.</summary>
        public static readonly NodeId HasEncoding = new NodeId(Opc.Ua.ReferenceTypes.HasEncoding);
        /// <summary>The id of the HasDescription ReferenceType.</summary>
        public static readonly NodeId HasDescription = new NodeId(Opc.Ua.ReferenceTypes.HasDescription);
        /// <summary>The id of the HasTypeDefinition ReferenceType.</summary>
        public static readonly NodeId HasTypeDefinition = new NodeId(Opc.Ua.ReferenceTypes.HasTypeDefinition);
        /// <summary>The id of the GeneratesEvent ReferenceType.</summary>
        public static readonly NodeId GeneratesEvent = new NodeId(Opc.Ua.ReferenceTypes.GeneratesEvent);
        /// <summary>The id of the Aggregates ReferenceType.</summary>
        public static readonly NodeId Aggregates = new NodeId(Opc.Ua.ReferenceTypes.Aggregates);
        /// <summary>The id of the HasSubtype ReferenceType.</summary>
        public static readonly NodeId HasSubtype = new NodeId(Opc.Ua.ReferenceTypes.HasSubtype);
        /// <summary>The id of the HasProperty ReferenceType.</summary>
        public static readonly NodeId HasProperty = new NodeId(Opc.Ua.ReferenceTypes.HasProperty);
        /// <summary>The id of the HasComponent ReferenceType.</summary>
        public static readonly NodeId HasComponent = new NodeId(Opc.Ua.ReferenceTypes.HasComponent);
        /// <summary>The id of the HasNotifier ReferenceType.</summary>
        public static readonly NodeId HasNotifier = new NodeId(Opc.Ua.ReferenceTypes.HasNotifier);
        /// <summary>The id of the HasCondition ReferenceType.</summary>
        public static readonly NodeId HasCondition = new NodeId(Opc.Ua.ReferenceTypes.HasCondition);
        /// <summary>The id of the HasInterface ReferenceType.</summary>
        public static readonly NodeId HasInterface = new NodeId(Opc.Ua.ReferenceTypes.HasInterface);
        /// <summary>The id of the UsesPriorityMappingTable ReferenceType.</summary>
        public static readonly NodeId UsesPriorityMappingTable = new NodeId(Opc.Ua.ReferenceTypes.UsesPriorityMappingTable);
        /// <summary>The id of the HasLowerLayerInterface ReferenceType.</summary>
        public static readonly NodeId HasLowerLayerInterface = new NodeId(Opc.Ua.ReferenceTypes.HasLowerLayerInterface);
    }
    #endregion
}
