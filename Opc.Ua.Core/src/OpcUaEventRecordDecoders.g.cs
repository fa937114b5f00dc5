namespace Opc.Ua;

/// <summary>
/// Extension <c>RegisterOpcUaDecoders</c> on
/// <see cref="EventRecordDecoderRegistry"/> that wires the Decode body and the
/// StandardFields constant for every
/// concrete event-record type in this namespace.
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
public static class OpcUaEventRecordDecoders
{
    /// <summary>
    /// Registers the Decode body and StandardFields constant for each concrete
    /// event-record type in this namespace into <paramref name="registry"/>,
    /// binding both the fields that identify which standard field values a raw
    /// payload should be aligned to and the delegate that assembles the
    /// concrete record type from matching payloads.
    /// Returns the registry for fluent chaining.
    /// </summary>
    public static EventRecordDecoderRegistry RegisterOpcUaDecoders(
        this EventRecordDecoderRegistry registry)
    {
        registry.TryRegister(ObjectTypeIds.AcknowledgeableConditionType, AcknowledgeableConditionTypeRecord.Decoder.StandardFields, AcknowledgeableConditionTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AlarmConditionType, AlarmConditionTypeRecord.Decoder.StandardFields, AlarmConditionTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditActivateSessionEventType, AuditActivateSessionEventTypeRecord.Decoder.StandardFields, AuditActivateSessionEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditAddNodesEventType, AuditAddNodesEventTypeRecord.Decoder.StandardFields, AuditAddNodesEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditAddReferencesEventType, AuditAddReferencesEventTypeRecord.Decoder.StandardFields, AuditAddReferencesEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditCancelEventType, AuditCancelEventTypeRecord.Decoder.StandardFields, AuditCancelEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditCertificateDataMismatchEventType, AuditCertificateDataMismatchEventTypeRecord.Decoder.StandardFields, AuditCertificateDataMismatchEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditCertificateEventType, AuditCertificateEventTypeRecord.Decoder.StandardFields, AuditCertificateEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditCertificateExpiredEventType, AuditCertificateExpiredEventTypeRecord.Decoder.StandardFields, AuditCertificateExpiredEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditCertificateInvalidEventType, AuditCertificateInvalidEventTypeRecord.Decoder.StandardFields, AuditCertificateInvalidEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditCertificateMismatchEventType, AuditCertificateMismatchEventTypeRecord.Decoder.StandardFields, AuditCertificateMismatchEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditCertificateRevokedEventType, AuditCertificateRevokedEventTypeRecord.Decoder.StandardFields, AuditCertificateRevokedEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditCertificateUntrustedEventType, AuditCertificateUntrustedEventTypeRecord.Decoder.StandardFields, AuditCertificateUntrustedEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditChannelEventType, AuditChannelEventTypeRecord.Decoder.StandardFields, AuditChannelEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditClientEventType, AuditClientEventTypeRecord.Decoder.StandardFields, AuditClientEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditClientUpdateMethodResultEventType, AuditClientUpdateMethodResultEventTypeRecord.Decoder.StandardFields, AuditClientUpdateMethodResultEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditConditionAcknowledgeEventType, AuditConditionAcknowledgeEventTypeRecord.Decoder.StandardFields, AuditConditionAcknowledgeEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditConditionCommentEventType, AuditConditionCommentEventTypeRecord.Decoder.StandardFields, AuditConditionCommentEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditConditionConfirmEventType, AuditConditionConfirmEventTypeRecord.Decoder.StandardFields, AuditConditionConfirmEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditConditionEnableEventType, AuditConditionEnableEventTypeRecord.Decoder.StandardFields, AuditConditionEnableEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditConditionEventType, AuditConditionEventTypeRecord.Decoder.StandardFields, AuditConditionEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditConditionOutOfServiceEventType, AuditConditionOutOfServiceEventTypeRecord.Decoder.StandardFields, AuditConditionOutOfServiceEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditConditionResetEventType, AuditConditionResetEventTypeRecord.Decoder.StandardFields, AuditConditionResetEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditConditionRespondEventType, AuditConditionRespondEventTypeRecord.Decoder.StandardFields, AuditConditionRespondEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditConditionShelvingEventType, AuditConditionShelvingEventTypeRecord.Decoder.StandardFields, AuditConditionShelvingEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditConditionSilenceEventType, AuditConditionSilenceEventTypeRecord.Decoder.StandardFields, AuditConditionSilenceEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditConditionSuppressionEventType, AuditConditionSuppressionEventTypeRecord.Decoder.StandardFields, AuditConditionSuppressionEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditCreateSessionEventType, AuditCreateSessionEventTypeRecord.Decoder.StandardFields, AuditCreateSessionEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditDeleteNodesEventType, AuditDeleteNodesEventTypeRecord.Decoder.StandardFields, AuditDeleteNodesEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditDeleteReferencesEventType, AuditDeleteReferencesEventTypeRecord.Decoder.StandardFields, AuditDeleteReferencesEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditEventType, AuditEventTypeRecord.Decoder.StandardFields, AuditEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditHistoryAnnotationUpdateEventType, AuditHistoryAnnotationUpdateEventTypeRecord.Decoder.StandardFields, AuditHistoryAnnotationUpdateEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditHistoryAtTimeDeleteEventType, AuditHistoryAtTimeDeleteEventTypeRecord.Decoder.StandardFields, AuditHistoryAtTimeDeleteEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditHistoryBulkInsertEventType, AuditHistoryBulkInsertEventTypeRecord.Decoder.StandardFields, AuditHistoryBulkInsertEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditHistoryConfigurationChangeEventType, AuditHistoryConfigurationChangeEventTypeRecord.Decoder.StandardFields, AuditHistoryConfigurationChangeEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditHistoryDeleteEventType, AuditHistoryDeleteEventTypeRecord.Decoder.StandardFields, AuditHistoryDeleteEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditHistoryEventDeleteEventType, AuditHistoryEventDeleteEventTypeRecord.Decoder.StandardFields, AuditHistoryEventDeleteEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditHistoryEventUpdateEventType, AuditHistoryEventUpdateEventTypeRecord.Decoder.StandardFields, AuditHistoryEventUpdateEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditHistoryRawModifyDeleteEventType, AuditHistoryRawModifyDeleteEventTypeRecord.Decoder.StandardFields, AuditHistoryRawModifyDeleteEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditHistoryUpdateEventType, AuditHistoryUpdateEventTypeRecord.Decoder.StandardFields, AuditHistoryUpdateEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditHistoryValueUpdateEventType, AuditHistoryValueUpdateEventTypeRecord.Decoder.StandardFields, AuditHistoryValueUpdateEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditNodeManagementEventType, AuditNodeManagementEventTypeRecord.Decoder.StandardFields, AuditNodeManagementEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditOpenSecureChannelEventType, AuditOpenSecureChannelEventTypeRecord.Decoder.StandardFields, AuditOpenSecureChannelEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditProgramTransitionEventType, AuditProgramTransitionEventTypeRecord.Decoder.StandardFields, AuditProgramTransitionEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditSecurityEventType, AuditSecurityEventTypeRecord.Decoder.StandardFields, AuditSecurityEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditSessionEventType, AuditSessionEventTypeRecord.Decoder.StandardFields, AuditSessionEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditUpdateEventType, AuditUpdateEventTypeRecord.Decoder.StandardFields, AuditUpdateEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditUpdateMethodEventType, AuditUpdateMethodEventTypeRecord.Decoder.StandardFields, AuditUpdateMethodEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditUpdateStateEventType, AuditUpdateStateEventTypeRecord.Decoder.StandardFields, AuditUpdateStateEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditUrlMismatchEventType, AuditUrlMismatchEventTypeRecord.Decoder.StandardFields, AuditUrlMismatchEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.AuditWriteUpdateEventType, AuditWriteUpdateEventTypeRecord.Decoder.StandardFields, AuditWriteUpdateEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.BaseEventType, BaseEventTypeRecord.Decoder.StandardFields, BaseEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.BaseLogEventType, BaseLogEventTypeRecord.Decoder.StandardFields, BaseLogEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.BaseModelChangeEventType, BaseModelChangeEventTypeRecord.Decoder.StandardFields, BaseModelChangeEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.CertificateExpirationAlarmType, CertificateExpirationAlarmTypeRecord.Decoder.StandardFields, CertificateExpirationAlarmTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.CertificateUpdateRequestedAuditEventType, CertificateUpdateRequestedAuditEventTypeRecord.Decoder.StandardFields, CertificateUpdateRequestedAuditEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.CertificateUpdatedAuditEventType, CertificateUpdatedAuditEventTypeRecord.Decoder.StandardFields, CertificateUpdatedAuditEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.ConditionType, ConditionTypeRecord.Decoder.StandardFields, ConditionTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.ConfigurationUpdatedAuditEventType, ConfigurationUpdatedAuditEventTypeRecord.Decoder.StandardFields, ConfigurationUpdatedAuditEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.DeviceFailureEventType, DeviceFailureEventTypeRecord.Decoder.StandardFields, DeviceFailureEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.DialogConditionType, DialogConditionTypeRecord.Decoder.StandardFields, DialogConditionTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.DiscrepancyAlarmType, DiscrepancyAlarmTypeRecord.Decoder.StandardFields, DiscrepancyAlarmTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.DiscreteAlarmType, DiscreteAlarmTypeRecord.Decoder.StandardFields, DiscreteAlarmTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.EventQueueOverflowEventType, EventQueueOverflowEventTypeRecord.Decoder.StandardFields, EventQueueOverflowEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.ExclusiveDeviationAlarmType, ExclusiveDeviationAlarmTypeRecord.Decoder.StandardFields, ExclusiveDeviationAlarmTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.ExclusiveLevelAlarmType, ExclusiveLevelAlarmTypeRecord.Decoder.StandardFields, ExclusiveLevelAlarmTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.ExclusiveLimitAlarmType, ExclusiveLimitAlarmTypeRecord.Decoder.StandardFields, ExclusiveLimitAlarmTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.ExclusiveRateOfChangeAlarmType, ExclusiveRateOfChangeAlarmTypeRecord.Decoder.StandardFields, ExclusiveRateOfChangeAlarmTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.GeneralModelChangeEventType, GeneralModelChangeEventTypeRecord.Decoder.StandardFields, GeneralModelChangeEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.InstrumentDiagnosticAlarmType, InstrumentDiagnosticAlarmTypeRecord.Decoder.StandardFields, InstrumentDiagnosticAlarmTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.KeyCredentialAuditEventType, KeyCredentialAuditEventTypeRecord.Decoder.StandardFields, KeyCredentialAuditEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.KeyCredentialDeletedAuditEventType, KeyCredentialDeletedAuditEventTypeRecord.Decoder.StandardFields, KeyCredentialDeletedAuditEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.KeyCredentialUpdatedAuditEventType, KeyCredentialUpdatedAuditEventTypeRecord.Decoder.StandardFields, KeyCredentialUpdatedAuditEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.LimitAlarmType, LimitAlarmTypeRecord.Decoder.StandardFields, LimitAlarmTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.LogOverflowEventType, LogOverflowEventTypeRecord.Decoder.StandardFields, LogOverflowEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.NonExclusiveDeviationAlarmType, NonExclusiveDeviationAlarmTypeRecord.Decoder.StandardFields, NonExclusiveDeviationAlarmTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.NonExclusiveLevelAlarmType, NonExclusiveLevelAlarmTypeRecord.Decoder.StandardFields, NonExclusiveLevelAlarmTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.NonExclusiveLimitAlarmType, NonExclusiveLimitAlarmTypeRecord.Decoder.StandardFields, NonExclusiveLimitAlarmTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.NonExclusiveRateOfChangeAlarmType, NonExclusiveRateOfChangeAlarmTypeRecord.Decoder.StandardFields, NonExclusiveRateOfChangeAlarmTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.OffNormalAlarmType, OffNormalAlarmTypeRecord.Decoder.StandardFields, OffNormalAlarmTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.ProgramTransitionAuditEventType, ProgramTransitionAuditEventTypeRecord.Decoder.StandardFields, ProgramTransitionAuditEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.ProgramTransitionEventType, ProgramTransitionEventTypeRecord.Decoder.StandardFields, ProgramTransitionEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.ProgressEventType, ProgressEventTypeRecord.Decoder.StandardFields, ProgressEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.PubSubCommunicationFailureEventType, PubSubCommunicationFailureEventTypeRecord.Decoder.StandardFields, PubSubCommunicationFailureEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.PubSubStatusEventType, PubSubStatusEventTypeRecord.Decoder.StandardFields, PubSubStatusEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.PubSubTransportLimitsExceedEventType, PubSubTransportLimitsExceedEventTypeRecord.Decoder.StandardFields, PubSubTransportLimitsExceedEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.RefreshEndEventType, RefreshEndEventTypeRecord.Decoder.StandardFields, RefreshEndEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.RefreshRequiredEventType, RefreshRequiredEventTypeRecord.Decoder.StandardFields, RefreshRequiredEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.RefreshStartEventType, RefreshStartEventTypeRecord.Decoder.StandardFields, RefreshStartEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.RoleMappingRuleChangedAuditEventType, RoleMappingRuleChangedAuditEventTypeRecord.Decoder.StandardFields, RoleMappingRuleChangedAuditEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.SemanticChangeEventType, SemanticChangeEventTypeRecord.Decoder.StandardFields, SemanticChangeEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.SystemDiagnosticAlarmType, SystemDiagnosticAlarmTypeRecord.Decoder.StandardFields, SystemDiagnosticAlarmTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.SystemEventType, SystemEventTypeRecord.Decoder.StandardFields, SystemEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.SystemOffNormalAlarmType, SystemOffNormalAlarmTypeRecord.Decoder.StandardFields, SystemOffNormalAlarmTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.SystemStatusChangeEventType, SystemStatusChangeEventTypeRecord.Decoder.StandardFields, SystemStatusChangeEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.TransitionEventType, TransitionEventTypeRecord.Decoder.StandardFields, TransitionEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.TripAlarmType, TripAlarmTypeRecord.Decoder.StandardFields, TripAlarmTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.TrustListOutOfDateAlarmType, TrustListOutOfDateAlarmTypeRecord.Decoder.StandardFields, TrustListOutOfDateAlarmTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.TrustListUpdateRequestedAuditEventType, TrustListUpdateRequestedAuditEventTypeRecord.Decoder.StandardFields, TrustListUpdateRequestedAuditEventTypeRecord.Decoder.Decode);
        registry.TryRegister(ObjectTypeIds.TrustListUpdatedAuditEventType, TrustListUpdatedAuditEventTypeRecord.Decoder.StandardFields, TrustListUpdatedAuditEventTypeRecord.Decoder.Decode);
        return registry;
    }
}
