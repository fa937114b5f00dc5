#nullable enable

namespace Opc.Ua
{
    #region Objects Class
    /// <summary>
    /// The numeric ids of the Object nodes of namespace 0.
    /// </summary>
    public static partial class Objects
    {
        /// <summary>The ModellingRule_Mandatory Object.</summary>
        public const uint ModellingRule_Mandatory = 78;
        /// <summary>The ModellingRule_Optional Object.</summary>
        public const uint ModellingRule_Optional = 80;
        /// <summary>The ObjectsFolder Object.</summary>
        public const uint ObjectsFolder = 85;
        /// <summary>The OPCBinarySchema_TypeSystem Object.</summary>
        public const uint OPCBinarySchema_TypeSystem = 93;
        /// <summary>The Server Object.</summary>
        public const uint Server = 2253;
        /// <summary>The ModellingRule_OptionalPlaceholder Object.</summary>
        public const uint ModellingRule_OptionalPlaceholder = 11508;
        /// <summary>The ServerConfiguration_CertificateGroups_DefaultHttpsGroup Object.</summary>
        public const uint ServerConfiguration_CertificateGroups_DefaultHttpsGroup = 14088;
        /// <summary>The ServerConfiguration_CertificateGroups_DefaultUserTokenGroup Object.</summary>
        public const uint ServerConfiguration_CertificateGroups_DefaultUserTokenGroup = 14122;
        /// <summary>The ServerConfiguration_CertificateGroups_DefaultApplicationGroup Object.</summary>
        public const uint ServerConfiguration_CertificateGroups_DefaultApplicationGroup = 14156;
        /// <summary>The WellKnownRole_Anonymous Object.</summary>
        public const uint WellKnownRole_Anonymous = 15644;
        /// <summary>The WellKnownRole_AuthenticatedUser Object.</summary>
        public const uint WellKnownRole_AuthenticatedUser = 15656;
        /// <summary>The WellKnownRole_Observer Object.</summary>
        public const uint WellKnownRole_Observer = 15668;
        /// <summary>The WellKnownRole_Operator Object.</summary>
        public const uint WellKnownRole_Operator = 15680;
        /// <summary>The WellKnownRole_Supervisor Object.</summary>
        public const uint WellKnownRole_Supervisor = 15692;
        /// <summary>The WellKnownRole_SecurityAdmin Object.</summary>
        public const uint WellKnownRole_SecurityAdmin = 15704;
        /// <summary>The WellKnownRole_ConfigureAdmin Object.</summary>
        public const uint WellKnownRole_ConfigureAdmin = 15716;
        /// <summary>The FileTransferStateMachineType_ReadTransfer Object.</summary>
        public const uint FileTransferStateMachineType_ReadTransfer = 15819;
        /// <summary>The FileTransferStateMachineType_Error Object.</summary>
        public const uint FileTransferStateMachineType_Error = 15823;
        /// <summary>The WellKnownRole_Engineer Object.</summary>
        public const uint WellKnownRole_Engineer = 16036;
        /// <summary>The LLDP Object.</summary>
        public const uint LLDP = 18958;
        /// <summary>The MappingTables Object.</summary>
        public const uint MappingTables = 24228;
        /// <summary>The NetworkInterfaces Object.</summary>
        public const uint NetworkInterfaces = 24229;
        /// <summary>The TalkerStreams Object.</summary>
        public const uint TalkerStreams = 24231;
        /// <summary>The ListenerStreams Object.</summary>
        public const uint ListenerStreams = 24232;
    }
    #endregion

    #region ObjectTypes Class
    /// <summary>
    /// The numeric ids of the ObjectType nodes of namespace 0.
    /// </summary>
    public static partial class ObjectTypes
    {
        /// <summary>The BaseObjectType ObjectType.</summary>
        public const uint BaseObjectType = 58;
        /// <summary>The FolderType ObjectType.</summary>
        public const uint FolderType = 61;
        /// <summary>The DataTypeEncodingType ObjectType.</summary>
        public const uint DataTypeEncodingType = 76;
        /// <summary>The ServerType ObjectType.</summary>
        public const uint ServerType = 2004;
        /// <summary>The NonTransparentRedundancyType ObjectType.</summary>
        public const uint NonTransparentRedundancyType = 2039;
        /// <summary>The BaseEventType ObjectType.</summary>
        public const uint BaseEventType = 2041;
        /// <summary>The AuditEventType ObjectType.</summary>
        public const uint AuditEventType = 2052;
        /// <summary>The AuditSecurityEventType ObjectType.</summary>
        public const uint AuditSecurityEventType = 2058;
        /// <summary>The AuditChannelEventType ObjectType.</summary>
        public const uint AuditChannelEventType = 2059;
        /// <summary>The AuditOpenSecureChannelEventType ObjectType.</summary>
        public const uint AuditOpenSecureChannelEventType = 2060;
        /// <summary>The AuditSessionEventType ObjectType.</summary>
        public const uint AuditSessionEventType = 2069;
        /// <summary>The AuditCreateSessionEventType ObjectType.</summary>
        public const uint AuditCreateSessionEventType = 2071;
        /// <summary>The AuditActivateSessionEventType ObjectType.</summary>
        public const uint AuditActivateSessionEventType = 2075;
        /// <summary>The AuditCancelEventType ObjectType.</summary>
        public const uint AuditCancelEventType = 2078;
        /// <summary>The AuditCertificateEventType ObjectType.</summary>
        public const uint AuditCertificateEventType = 2080;
        /// <summary>The AuditCertificateDataMismatchEventType ObjectType.</summary>
        public const uint AuditCertificateDataMismatchEventType = 2082;
        /// <summary>The AuditCertificateExpiredEventType ObjectType.</summary>
        public const uint AuditCertificateExpiredEventType = 2085;
        /// <summary>The AuditCertificateInvalidEventType ObjectType.</summary>
        public const uint AuditCertificateInvalidEventType = 2086;
        /// <summary>The AuditCertificateUntrustedEventType ObjectType.</summary>
        public const uint AuditCertificateUntrustedEventType = 2087;
        /// <summary>The AuditCertificateRevokedEventType ObjectType.</summary>
        public const uint AuditCertificateRevokedEventType = 2088;
        /// <summary>The AuditCertificateMismatchEventType ObjectType.</summary>
        public const uint AuditCertificateMismatchEventType = 2089;
        /// <summary>The AuditNodeManagementEventType ObjectType.</summary>
        public const uint AuditNodeManagementEventType = 2090;
        /// <summary>The AuditAddNodesEventType ObjectType.</summary>
        public const uint AuditAddNodesEventType = 2091;
        /// <summary>The AuditDeleteNodesEventType ObjectType.</summary>
        public const uint AuditDeleteNodesEventType = 2093;
        /// <summary>The AuditAddReferencesEventType ObjectType.</summary>
        public const uint AuditAddReferencesEventType = 2095;
        /// <summary>The AuditDeleteReferencesEventType ObjectType.</summary>
        public const uint AuditDeleteReferencesEventType = 2097;
        /// <summary>The AuditUpdateEventType ObjectType.</summary>
        public const uint AuditUpdateEventType = 2099;
        /// <summary>The AuditWriteUpdateEventType ObjectType.</summary>
        public const uint AuditWriteUpdateEventType = 2100;
        /// <summary>The AuditHistoryUpdateEventType ObjectType.</summary>
        public const uint AuditHistoryUpdateEventType = 2104;
        /// <summary>The AuditUpdateMethodEventType ObjectType.</summary>
        public const uint AuditUpdateMethodEventType = 2127;
        /// <summary>The SystemEventType ObjectType.</summary>
        public const uint SystemEventType = 2130;
        /// <summary>The DeviceFailureEventType ObjectType.</summary>
        public const uint DeviceFailureEventType = 2131;
        /// <summary>The BaseModelChangeEventType ObjectType.</summary>
        public const uint BaseModelChangeEventType = 2132;
        /// <summary>The GeneralModelChangeEventType ObjectType.</summary>
        public const uint GeneralModelChangeEventType = 2133;
        /// <summary>The TransitionEventType ObjectType.</summary>
        public const uint TransitionEventType = 2311;
        /// <summary>The AuditUpdateStateEventType ObjectType.</summary>
        public const uint AuditUpdateStateEventType = 2315;
        /// <summary>The HistoryServerCapabilitiesType ObjectType.</summary>
        public const uint HistoryServerCapabilitiesType = 2330;
        /// <summary>The AggregateFunctionType ObjectType.</summary>
        public const uint AggregateFunctionType = 2340;
        /// <summary>The ProgramTransitionEventType ObjectType.</summary>
        public const uint ProgramTransitionEventType = 2378;
        /// <summary>The ProgramStateMachineType ObjectType.</summary>
        public const uint ProgramStateMachineType = 2391;
        /// <summary>The SemanticChangeEventType ObjectType.</summary>
        public const uint SemanticChangeEventType = 2738;
        /// <summary>The AuditUrlMismatchEventType ObjectType.</summary>
        public const uint AuditUrlMismatchEventType = 2748;
        /// <summary>The ConditionType ObjectType.</summary>
        public const uint ConditionType = 2782;
        /// <summary>The RefreshStartEventType ObjectType.</summary>
        public const uint RefreshStartEventType = 2787;
        /// <summary>The RefreshEndEventType ObjectType.</summary>
        public const uint RefreshEndEventType = 2788;
        /// <summary>The RefreshRequiredEventType ObjectType.</summary>
        public const uint RefreshRequiredEventType = 2789;
        /// <summary>The AuditConditionEventType ObjectType.</summary>
        public const uint AuditConditionEventType = 2790;
        /// <summary>The AuditConditionEnableEventType ObjectType.</summary>
        public const uint AuditConditionEnableEventType = 2803;
        /// <summary>The AuditConditionCommentEventType ObjectType.</summary>
        public const uint AuditConditionCommentEventType = 2829;
        /// <summary>The DialogConditionType ObjectType.</summary>
        public const uint DialogConditionType = 2830;
        /// <summary>The AcknowledgeableConditionType ObjectType.</summary>
        public const uint AcknowledgeableConditionType = 2881;
        /// <summary>The AlarmConditionType ObjectType.</summary>
        public const uint AlarmConditionType = 2915;
        /// <summary>The LimitAlarmType ObjectType.</summary>
        public const uint LimitAlarmType = 2955;
        /// <summary>The AuditHistoryEventUpdateEventType ObjectType.</summary>
        public const uint AuditHistoryEventUpdateEventType = 2999;
        /// <summary>The AuditHistoryValueUpdateEventType ObjectType.</summary>
        public const uint AuditHistoryValueUpdateEventType = 3006;
        /// <summary>The AuditHistoryDeleteEventType ObjectType.</summary>
        public const uint AuditHistoryDeleteEventType = 3012;
        /// <summary>The AuditHistoryRawModifyDeleteEventType ObjectType.</summary>
        public const uint AuditHistoryRawModifyDeleteEventType = 3014;
        /// <summary>The AuditHistoryAtTimeDeleteEventType ObjectType.</summary>
        public const uint AuditHistoryAtTimeDeleteEventType = 3019;
        /// <summary>The AuditHistoryEventDeleteEventType ObjectType.</summary>
        public const uint AuditHistoryEventDeleteEventType = 3022;
        /// <summary>The EventQueueOverflowEventType ObjectType.</summary>
        public const uint EventQueueOverflowEventType = 3035;
        /// <summary>The ProgramTransitionAuditEventType ObjectType.</summary>
        public const uint ProgramTransitionAuditEventType = 3806;
        /// <summary>The AuditConditionRespondEventType ObjectType.</summary>
        public const uint AuditConditionRespondEventType = 8927;
        /// <summary>The AuditConditionAcknowledgeEventType ObjectType.</summary>
        public const uint AuditConditionAcknowledgeEventType = 8944;
        /// <summary>The AuditConditionConfirmEventType ObjectType.</summary>
        public const uint AuditConditionConfirmEventType = 8961;
        /// <summary>The ExclusiveLimitAlarmType ObjectType.</summary>
        public const uint ExclusiveLimitAlarmType = 9341;
        /// <summary>The ExclusiveLevelAlarmType ObjectType.</summary>
        public const uint ExclusiveLevelAlarmType = 9482;
        /// <summary>The ExclusiveRateOfChangeAlarmType ObjectType.</summary>
        public const uint ExclusiveRateOfChangeAlarmType = 9623;
        /// <summary>The ExclusiveDeviationAlarmType ObjectType.</summary>
        public const uint ExclusiveDeviationAlarmType = 9764;
        /// <summary>The NonExclusiveLimitAlarmType ObjectType.</summary>
        public const uint NonExclusiveLimitAlarmType = 9906;
        /// <summary>The NonExclusiveLevelAlarmType ObjectType.</summary>
        public const uint NonExclusiveLevelAlarmType = 10060;
        /// <summary>The NonExclusiveRateOfChangeAlarmType ObjectType.</summary>
        public const uint NonExclusiveRateOfChangeAlarmType = 10214;
        /// <summary>The NonExclusiveDeviationAlarmType ObjectType.</summary>
        public const uint NonExclusiveDeviationAlarmType = 10368;
        /// <summary>The DiscreteAlarmType ObjectType.</summary>
        public const uint DiscreteAlarmType = 10523;
        /// <summary>The OffNormalAlarmType ObjectType.</summary>
        public const uint OffNormalAlarmType = 10637;
        /// <summary>The TripAlarmType ObjectType.</summary>
        public const uint TripAlarmType = 10751;
        /// <summary>The AuditConditionShelvingEventType ObjectType.</summary>
        public const uint AuditConditionShelvingEventType = 11093;
        /// <summary>The ProcessConditionClassType ObjectType.</summary>
        public const uint ProcessConditionClassType = 11164;
        /// <summary>The ProgressEventType ObjectType.</summary>
        public const uint ProgressEventType = 11436;
        /// <summary>The SystemStatusChangeEventType ObjectType.</summary>
        public const uint SystemStatusChangeEventType = 11446;
        /// <summary>The OperationLimitsType ObjectType.</summary>
        public const uint OperationLimitsType = 11564;
        /// <summary>The NamespaceMetadataType ObjectType.</summary>
        public const uint NamespaceMetadataType = 11616;
        /// <summary>The SystemOffNormalAlarmType ObjectType.</summary>
        public const uint SystemOffNormalAlarmType = 11753;
        /// <summary>The AuditProgramTransitionEventType ObjectType.</summary>
        public const uint AuditProgramTransitionEventType = 11856;
        /// <summary>The NonTransparentNetworkRedundancyType ObjectType.</summary>
        public const uint NonTransparentNetworkRedundancyType = 11945;
        /// <summary>The TrustListType ObjectType.</summary>
        public const uint TrustListType = 12522;
        /// <summary>The CertificateGroupType ObjectType.</summary>
        public const uint CertificateGroupType = 12555;
        /// <summary>The HttpsCertificateType ObjectType.</summary>
        public const uint HttpsCertificateType = 12558;
        /// <summary>The TrustListUpdatedAuditEventType ObjectType.</summary>
        public const uint TrustListUpdatedAuditEventType = 12561;
        /// <summary>The CertificateUpdatedAuditEventType ObjectType.</summary>
        public const uint CertificateUpdatedAuditEventType = 12620;
        /// <summary>The CertificateExpirationAlarmType ObjectType.</summary>
        public const uint CertificateExpirationAlarmType = 13225;
        /// <summary>The CertificateGroupFolderType ObjectType.</summary>
        public const uint CertificateGroupFolderType = 13813;
        /// <summary>The PubSubConnectionType ObjectType.</summary>
        public const uint PubSubConnectionType = 14209;
        /// <summary>The AuditConditionResetEventType ObjectType.</summary>
        public const uint AuditConditionResetEventType = 15013;
        /// <summary>The PubSubStatusEventType ObjectType.</summary>
        public const uint PubSubStatusEventType = 15535;
        /// <summary>The ConfigurationUpdatedAuditEventType ObjectType.</summary>
        public const uint ConfigurationUpdatedAuditEventType = 15541;
        /// <summary>The PubSubTransportLimitsExceedEventType ObjectType.</summary>
        public const uint PubSubTransportLimitsExceedEventType = 15548;
        /// <summary>The PubSubCommunicationFailureEventType ObjectType.</summary>
        public const uint PubSubCommunicationFailureEventType = 15563;
        /// <summary>The RoleType ObjectType.</summary>
        public const uint RoleType = 15620;
        /// <summary>The DiscrepancyAlarmType ObjectType.</summary>
        public const uint DiscrepancyAlarmType = 17080;
        /// <summary>The AuditConditionSuppressionEventType ObjectType.</summary>
        public const uint AuditConditionSuppressionEventType = 17225;
        /// <summary>The AuditConditionSilenceEventType ObjectType.</summary>
        public const uint AuditConditionSilenceEventType = 17242;
        /// <summary>The AuditConditionOutOfServiceEventType ObjectType.</summary>
        public const uint AuditConditionOutOfServiceEventType = 17259;
        /// <summary>The RoleMappingRuleChangedAuditEventType ObjectType.</summary>
        public const uint RoleMappingRuleChangedAuditEventType = 17641;
        /// <summary>The KeyCredentialAuditEventType ObjectType.</summary>
        public const uint KeyCredentialAuditEventType = 18011;
        /// <summary>The KeyCredentialUpdatedAuditEventType ObjectType.</summary>
        public const uint KeyCredentialUpdatedAuditEventType = 18029;
        /// <summary>The KeyCredentialDeletedAuditEventType ObjectType.</summary>
        public const uint KeyCredentialDeletedAuditEventType = 18047;
        /// <summary>The InstrumentDiagnosticAlarmType ObjectType.</summary>
        public const uint InstrumentDiagnosticAlarmType = 18347;
        /// <summary>The SystemDiagnosticAlarmType ObjectType.</summary>
        public const uint SystemDiagnosticAlarmType = 18496;
        /// <summary>The LldpPortInformationType ObjectType.</summary>
        public const uint LldpPortInformationType = 19009;
        /// <summary>The LldpRemoteSystemType ObjectType.</summary>
        public const uint LldpRemoteSystemType = 19033;
        /// <summary>The AuditHistoryAnnotationUpdateEventType ObjectType.</summary>
        public const uint AuditHistoryAnnotationUpdateEventType = 19095;
        /// <summary>The TrustListOutOfDateAlarmType ObjectType.</summary>
        public const uint TrustListOutOfDateAlarmType = 19297;
        /// <summary>The BaseLogEventType ObjectType.</summary>
        public const uint BaseLogEventType = 19362;
        /// <summary>The LogOverflowEventType ObjectType.</summary>
        public const uint LogOverflowEventType = 19369;
        /// <summary>The PubSubDiagnosticsRootType ObjectType.</summary>
        public const uint PubSubDiagnosticsRootType = 19732;
        /// <summary>The PubSubDiagnosticsConnectionType ObjectType.</summary>
        public const uint PubSubDiagnosticsConnectionType = 19786;
        /// <summary>The PubSubDiagnosticsReaderGroupType ObjectType.</summary>
        public const uint PubSubDiagnosticsReaderGroupType = 19903;
        /// <summary>The PubSubDiagnosticsDataSetWriterType ObjectType.</summary>
        public const uint PubSubDiagnosticsDataSetWriterType = 19968;
        /// <summary>The PubSubDiagnosticsDataSetReaderType ObjectType.</summary>
        public const uint PubSubDiagnosticsDataSetReaderType = 20027;
        /// <summary>The NetworkAddressUrlType ObjectType.</summary>
        public const uint NetworkAddressUrlType = 21147;
        /// <summary>The OrderedListType ObjectType.</summary>
        public const uint OrderedListType = 23518;
        /// <summary>The AuditClientEventType ObjectType.</summary>
        public const uint AuditClientEventType = 23606;
        /// <summary>The PubSubCapabilitiesType ObjectType.</summary>
        public const uint PubSubCapabilitiesType = 23832;
        /// <summary>The AuditClientUpdateMethodResultEventType ObjectType.</summary>
        public const uint AuditClientUpdateMethodResultEventType = 23926;
        /// <summary>The IIetfBaseNetworkInterfaceType ObjectType.</summary>
        public const uint IIetfBaseNetworkInterfaceType = 24148;
        /// <summary>The IIeeeBaseTsnStreamType ObjectType.</summary>
        public const uint IIeeeBaseTsnStreamType = 24173;
        /// <summary>The IetfBaseNetworkInterfaceType ObjectType.</summary>
        public const uint IetfBaseNetworkInterfaceType = 25221;
        /// <summary>The PriorityMappingTableType ObjectType.</summary>
        public const uint PriorityMappingTableType = 25227;
        /// <summary>The PubSubConfigurationType ObjectType.</summary>
        public const uint PubSubConfigurationType = 25482;
        /// <summary>The ProvisionableDeviceType ObjectType.</summary>
        public const uint ProvisionableDeviceType = 26871;
        /// <summary>The TrustListUpdateRequestedAuditEventType ObjectType.</summary>
        public const uint TrustListUpdateRequestedAuditEventType = 32260;
        /// <summary>The CertificateUpdateRequestedAuditEventType ObjectType.</summary>
        public const uint CertificateUpdateRequestedAuditEventType = 32306;
        /// <summary>The NonTransparentBackupRedundancyType ObjectType.</summary>
        public const uint NonTransparentBackupRedundancyType = 32411;
        /// <summary>The AuditHistoryConfigurationChangeEventType ObjectType.</summary>
        public const uint AuditHistoryConfigurationChangeEventType = 32758;
        /// <summary>The AuditHistoryBulkInsertEventType ObjectType.</summary>
        public const uint AuditHistoryBulkInsertEventType = 32803;
    }
    #endregion

    #region Methods Class
    /// <summary>
    /// The numeric ids of the Method nodes of namespace 0.
    /// </summary>
    public static partial class Methods
    {
        /// <summary>The ProgramStateMachineType_Start Method.</summary>
        public const uint ProgramStateMachineType_Start = 2426;
        /// <summary>The ProgramStateMachineType_Suspend Method.</summary>
        public const uint ProgramStateMachineType_Suspend = 2427;
        /// <summary>The ProgramStateMachineType_Resume Method.</summary>
        public const uint ProgramStateMachineType_Resume = 2428;
        /// <summary>The ProgramStateMachineType_Halt Method.</summary>
        public const uint ProgramStateMachineType_Halt = 2429;
        /// <summary>The ProgramStateMachineType_Reset Method.</summary>
        public const uint ProgramStateMachineType_Reset = 2430;
        /// <summary>The ShelvedStateMachineType_Unshelve Method.</summary>
        public const uint ShelvedStateMachineType_Unshelve = 2947;
        /// <summary>The ShelvedStateMachineType_OneShotShelve Method.</summary>
        public const uint ShelvedStateMachineType_OneShotShelve = 2948;
        /// <summary>The ShelvedStateMachineType_TimedShelve Method.</summary>
        public const uint ShelvedStateMachineType_TimedShelve = 2949;
        /// <summary>The DialogConditionType_Respond Method.</summary>
        public const uint DialogConditionType_Respond = 9069;
        /// <summary>The AcknowledgeableConditionType_Acknowledge Method.</summary>
        public const uint AcknowledgeableConditionType_Acknowledge = 9111;
        /// <summary>The AcknowledgeableConditionType_Confirm Method.</summary>
        public const uint AcknowledgeableConditionType_Confirm = 9113;
        /// <summary>The ServerType_GetMonitoredItems Method.</summary>
        public const uint ServerType_GetMonitoredItems = 11489;
        /// <summary>The FileType_Open Method.</summary>
        public const uint FileType_Open = 11580;
        /// <summary>The FileType_Close Method.</summary>
        public const uint FileType_Close = 11583;
        /// <summary>The FileType_Read Method.</summary>
        public const uint FileType_Read = 11585;
        /// <summary>The FileType_Write Method.</summary>
        public const uint FileType_Write = 11588;
        /// <summary>The FileType_GetPosition Method.</summary>
        public const uint FileType_GetPosition = 11590;
        /// <summary>The FileType_SetPosition Method.</summary>
        public const uint FileType_SetPosition = 11593;
        /// <summary>The AddressSpaceFileType_ExportNamespace Method.</summary>
        public const uint AddressSpaceFileType_ExportNamespace = 11615;
        /// <summary>The TrustListType_OpenWithMasks Method.</summary>
        public const uint TrustListType_OpenWithMasks = 12543;
        /// <summary>The TrustListType_CloseAndUpdate Method.</summary>
        public const uint TrustListType_CloseAndUpdate = 12546;
        /// <summary>The TrustListType_AddCertificate Method.</summary>
        public const uint TrustListType_AddCertificate = 12548;
        /// <summary>The TrustListType_RemoveCertificate Method.</summary>
        public const uint TrustListType_RemoveCertificate = 12550;
        /// <summary>The ServerConfigurationType_UpdateCertificate Method.</summary>
        public const uint ServerConfigurationType_UpdateCertificate = 12616;
        /// <summary>The ServerConfigurationType_CreateSigningRequest Method.</summary>
        public const uint ServerConfigurationType_CreateSigningRequest = 12731;
        /// <summary>The ServerConfigurationType_ApplyChanges Method.</summary>
        public const uint ServerConfigurationType_ApplyChanges = 12734;
        /// <summary>The ServerType_SetSubscriptionDurable Method.</summary>
        public const uint ServerType_SetSubscriptionDurable = 12746;
        /// <summary>The ServerConfigurationType_GetRejectedList Method.</summary>
        public const uint ServerConfigurationType_GetRejectedList = 12775;
        /// <summary>The ServerType_ResendData Method.</summary>
        public const uint ServerType_ResendData = 12871;
        /// <summary>The ServerType_RequestServerStateChange Method.</summary>
        public const uint ServerType_RequestServerStateChange = 12883;
        /// <summary>The FileDirectoryType_CreateDirectory Method.</summary>
        public const uint FileDirectoryType_CreateDirectory = 13387;
        /// <summary>The FileDirectoryType_CreateFile Method.</summary>
        public const uint FileDirectoryType_CreateFile = 13390;
        /// <summary>The FileDirectoryType_DeleteFileSystemObject Method.</summary>
        public const uint FileDirectoryType_DeleteFileSystemObject = 13393;
        /// <summary>The FileDirectoryType_MoveOrCopy Method.</summary>
        public const uint FileDirectoryType_MoveOrCopy = 13395;
        /// <summary>The PubSubConnectionType_RemoveGroup Method.</summary>
        public const uint PubSubConnectionType_RemoveGroup = 14225;
        /// <summary>The PublishSubscribeType_RemoveConnection Method.</summary>
        public const uint PublishSubscribeType_RemoveConnection = 14432;
        /// <summary>The DataSetFolderType_AddPublishedDataItems Method.</summary>
        public const uint DataSetFolderType_AddPublishedDataItems = 14493;
        /// <summary>The DataSetFolderType_AddPublishedEvents Method.</summary>
        public const uint DataSetFolderType_AddPublishedEvents = 14496;
        /// <summary>The DataSetFolderType_RemovePublishedDataSet Method.</summary>
        public const uint DataSetFolderType_RemovePublishedDataSet = 14499;
        /// <summary>The PublishedDataItemsType_AddVariables Method.</summary>
        public const uint PublishedDataItemsType_AddVariables = 14555;
        /// <summary>The PublishedDataItemsType_RemoveVariables Method.</summary>
        public const uint PublishedDataItemsType_RemoveVariables = 14558;
        /// <summary>The PubSubStatusType_Enable Method.</summary>
        public const uint PubSubStatusType_Enable = 14645;
        /// <summary>The PubSubStatusType_Disable Method.</summary>
        public const uint PubSubStatusType_Disable = 14646;
        /// <summary>The PublishedEventsType_ModifyFieldSelection Method.</summary>
        public const uint PublishedEventsType_ModifyFieldSelection = 15052;
        /// <summary>The TargetVariablesType_AddTargetVariables Method.</summary>
        public const uint TargetVariablesType_AddTargetVariables = 15115;
        /// <summary>The TargetVariablesType_RemoveTargetVariables Method.</summary>
        public const uint TargetVariablesType_RemoveTargetVariables = 15118;
        /// <summary>The ExtensionFieldsType_AddExtensionField Method.</summary>
        public const uint ExtensionFieldsType_AddExtensionField = 15491;
        /// <summary>The ExtensionFieldsType_RemoveExtensionField Method.</summary>
        public const uint ExtensionFieldsType_RemoveExtensionField = 15494;
        /// <summary>The ConfigurationFileType_CloseAndUpdate Method.</summary>
        public const uint ConfigurationFileType_CloseAndUpdate = 15505;
        /// <summary>The ConfigurationFileType_ConfirmUpdate Method.</summary>
        public const uint ConfigurationFileType_ConfirmUpdate = 15508;
        /// <summary>The RoleType_AddIdentity Method.</summary>
        public const uint RoleType_AddIdentity = 15624;
        /// <summary>The RoleType_RemoveIdentity Method.</summary>
        public const uint RoleType_RemoveIdentity = 15626;
        /// <summary>The FileTransferStateMachineType_Reset Method.</summary>
        public const uint FileTransferStateMachineType_Reset = 15843;
        /// <summary>The PubSubKeyServiceType_GetSecurityKeys Method.</summary>
        public const uint PubSubKeyServiceType_GetSecurityKeys = 15907;
        /// <summary>The PubSubKeyServiceType_GetSecurityGroup Method.</summary>
        public const uint PubSubKeyServiceType_GetSecurityGroup = 15910;
        /// <summary>The RoleType_AddApplication Method.</summary>
        public const uint RoleType_AddApplication = 16176;
        /// <summary>The RoleType_RemoveApplication Method.</summary>
        public const uint RoleType_RemoveApplication = 16178;
        /// <summary>The RoleType_AddEndpoint Method.</summary>
        public const uint RoleType_AddEndpoint = 16180;
        /// <summary>The RoleType_RemoveEndpoint Method.</summary>
        public const uint RoleType_RemoveEndpoint = 16182;
        /// <summary>The AlarmConditionType_Silence Method.</summary>
        public const uint AlarmConditionType_Silence = 16402;
        /// <summary>The AlarmConditionType_Suppress Method.</summary>
        public const uint AlarmConditionType_Suppress = 16403;
        /// <summary>The PublishSubscribeType_AddConnection Method.</summary>
        public const uint PublishSubscribeType_AddConnection = 16598;
        /// <summary>The DataSetFolderType_AddPublishedDataItemsTemplate Method.</summary>
        public const uint DataSetFolderType_AddPublishedDataItemsTemplate = 16935;
        /// <summary>The DataSetFolderType_AddPublishedEventsTemplate Method.</summary>
        public const uint DataSetFolderType_AddPublishedEventsTemplate = 16960;
        /// <summary>The DataSetFolderType_AddDataSetFolder Method.</summary>
        public const uint DataSetFolderType_AddDataSetFolder = 16994;
        /// <summary>The DataSetFolderType_RemoveDataSetFolder Method.</summary>
        public const uint DataSetFolderType_RemoveDataSetFolder = 16997;
        /// <summary>The PublishSubscribeType_SetSecurityKeys Method.</summary>
        public const uint PublishSubscribeType_SetSecurityKeys = 17296;
        /// <summary>The DataSetReaderType_CreateTargetVariables Method.</summary>
        public const uint DataSetReaderType_CreateTargetVariables = 17386;
        /// <summary>The DataSetReaderType_CreateDataSetMirror Method.</summary>
        public const uint DataSetReaderType_CreateDataSetMirror = 17389;
        /// <summary>The PubSubConnectionType_AddWriterGroup Method.</summary>
        public const uint PubSubConnectionType_AddWriterGroup = 17427;
        /// <summary>The PubSubConnectionType_AddReaderGroup Method.</summary>
        public const uint PubSubConnectionType_AddReaderGroup = 17465;
        /// <summary>The KeyCredentialConfigurationFolderType_CreateCredential Method.</summary>
        public const uint KeyCredentialConfigurationFolderType_CreateCredential = 17522;
        /// <summary>The KeyCredentialConfigurationType_GetEncryptingKey Method.</summary>
        public const uint KeyCredentialConfigurationType_GetEncryptingKey = 17534;
        /// <summary>The AlarmConditionType_Unsuppress Method.</summary>
        public const uint AlarmConditionType_Unsuppress = 17868;
        /// <summary>The AlarmConditionType_RemoveFromService Method.</summary>
        public const uint AlarmConditionType_RemoveFromService = 17869;
        /// <summary>The AlarmConditionType_PlaceInService Method.</summary>
        public const uint AlarmConditionType_PlaceInService = 17870;
        /// <summary>The WriterGroupType_AddDataSetWriter Method.</summary>
        public const uint WriterGroupType_AddDataSetWriter = 17969;
        /// <summary>The WriterGroupType_RemoveDataSetWriter Method.</summary>
        public const uint WriterGroupType_RemoveDataSetWriter = 17992;
        /// <summary>The KeyCredentialConfigurationType_UpdateCredential Method.</summary>
        public const uint KeyCredentialConfigurationType_UpdateCredential = 18006;
        /// <summary>The KeyCredentialConfigurationType_DeleteCredential Method.</summary>
        public const uint KeyCredentialConfigurationType_DeleteCredential = 18008;
        /// <summary>The AlarmConditionType_Reset Method.</summary>
        public const uint AlarmConditionType_Reset = 18199;
        /// <summary>The AlarmMetricsType_Reset Method.</summary>
        public const uint AlarmMetricsType_Reset = 18666;
        /// <summary>The ServerConfigurationType_CreateSelfSignedCertificate Method.</summary>
        public const uint ServerConfigurationType_CreateSelfSignedCertificate = 19337;
        /// <summary>The ServerConfigurationType_DeleteCertificate Method.</summary>
        public const uint ServerConfigurationType_DeleteCertificate = 19340;
        /// <summary>The LogObjectType_GetRecords Method.</summary>
        public const uint LogObjectType_GetRecords = 19353;
        /// <summary>The PubSubDiagnosticsType_Reset Method.</summary>
        public const uint PubSubDiagnosticsType_Reset = 19689;
        /// <summary>The ReaderGroupType_AddDataSetReader Method.</summary>
        public const uint ReaderGroupType_AddDataSetReader = 21082;
        /// <summary>The ReaderGroupType_RemoveDataSetReader Method.</summary>
        public const uint ReaderGroupType_RemoveDataSetReader = 21085;
        /// <summary>The AliasNameCategoryType_FindAlias Method.</summary>
        public const uint AliasNameCategoryType_FindAlias = 23462;
        /// <summary>The SubscribedDataSetFolderType_AddSubscribedDataSet Method.</summary>
        public const uint SubscribedDataSetFolderType_AddSubscribedDataSet = 23811;
        /// <summary>The SubscribedDataSetFolderType_RemoveSubscribedDataSet Method.</summary>
        public const uint SubscribedDataSetFolderType_RemoveSubscribedDataSet = 23814;
        /// <summary>The SubscribedDataSetFolderType_AddDataSetFolder Method.</summary>
        public const uint SubscribedDataSetFolderType_AddDataSetFolder = 23816;
        /// <summary>The SubscribedDataSetFolderType_RemoveDataSetFolder Method.</summary>
        public const uint SubscribedDataSetFolderType_RemoveDataSetFolder = 23819;
        /// <summary>The AliasNameCategoryType_FindAliasVerbose Method.</summary>
        public const uint AliasNameCategoryType_FindAliasVerbose = 23963;
        /// <summary>The AliasNameCategoryType_AddAliasesToCategory Method.</summary>
        public const uint AliasNameCategoryType_AddAliasesToCategory = 23972;
        /// <summary>The AliasNameCategoryType_DeleteAliasesFromCategory Method.</summary>
        public const uint AliasNameCategoryType_DeleteAliasesFromCategory = 23975;
        /// <summary>The DialogConditionType_Respond2 Method.</summary>
        public const uint DialogConditionType_Respond2 = 24312;
        /// <summary>The AlarmConditionType_Suppress2 Method.</summary>
        public const uint AlarmConditionType_Suppress2 = 24316;
        /// <summary>The AlarmConditionType_Unsuppress2 Method.</summary>
        public const uint AlarmConditionType_Unsuppress2 = 24318;
        /// <summary>The AlarmConditionType_RemoveFromService2 Method.</summary>
        public const uint AlarmConditionType_RemoveFromService2 = 24320;
        /// <summary>The AlarmConditionType_PlaceInService2 Method.</summary>
        public const uint AlarmConditionType_PlaceInService2 = 24322;
        /// <summary>The AlarmConditionType_Reset2 Method.</summary>
        public const uint AlarmConditionType_Reset2 = 24324;
        /// <summary>The LogObjectType_ReleaseContinuationPoint Method.</summary>
        public const uint LogObjectType_ReleaseContinuationPoint = 24372;
        /// <summary>The AlarmConditionType_GetGroupMemberships Method.</summary>
        public const uint AlarmConditionType_GetGroupMemberships = 24744;
        /// <summary>The ShelvedStateMachineType_TimedShelve2 Method.</summary>
        public const uint ShelvedStateMachineType_TimedShelve2 = 24756;
        /// <summary>The ShelvedStateMachineType_Unshelve2 Method.</summary>
        public const uint ShelvedStateMachineType_Unshelve2 = 24758;
        /// <summary>The ShelvedStateMachineType_OneShotShelve2 Method.</summary>
        public const uint ShelvedStateMachineType_OneShotShelve2 = 24760;
        /// <summary>The PriorityMappingTableType_AddPriorityMappingEntry Method.</summary>
        public const uint PriorityMappingTableType_AddPriorityMappingEntry = 25229;
        /// <summary>The PriorityMappingTableType_DeletePriorityMappingEntry Method.</summary>
        public const uint PriorityMappingTableType_DeletePriorityMappingEntry = 25231;
        /// <summary>The PubSubKeyPushTargetFolderType_AddPushTarget Method.</summary>
        public const uint PubSubKeyPushTargetFolderType_AddPushTarget = 25366;
        /// <summary>The PubSubKeyPushTargetFolderType_RemovePushTarget Method.</summary>
        public const uint PubSubKeyPushTargetFolderType_RemovePushTarget = 25369;
        /// <summary>The PubSubKeyPushTargetFolderType_AddPushTargetFolder Method.</summary>
        public const uint PubSubKeyPushTargetFolderType_AddPushTargetFolder = 25371;
        /// <summary>The PubSubKeyPushTargetFolderType_RemovePushTargetFolder Method.</summary>
        public const uint PubSubKeyPushTargetFolderType_RemovePushTargetFolder = 25374;
        /// <summary>The PubSubConfigurationType_ReserveIds Method.</summary>
        public const uint PubSubConfigurationType_ReserveIds = 25505;
        /// <summary>The PubSubConfigurationType_CloseAndUpdate Method.</summary>
        public const uint PubSubConfigurationType_CloseAndUpdate = 25508;
        /// <summary>The PubSubKeyPushTargetType_ConnectSecurityGroups Method.</summary>
        public const uint PubSubKeyPushTargetType_ConnectSecurityGroups = 25641;
        /// <summary>The PubSubKeyPushTargetType_DisconnectSecurityGroups Method.</summary>
        public const uint PubSubKeyPushTargetType_DisconnectSecurityGroups = 25644;
        /// <summary>The PubSubKeyPushTargetType_TriggerKeyUpdate Method.</summary>
        public const uint PubSubKeyPushTargetType_TriggerKeyUpdate = 25647;
        /// <summary>The ServerConfigurationType_CancelChanges Method.</summary>
        public const uint ServerConfigurationType_CancelChanges = 25698;
        /// <summary>The ServerConfigurationType_ResetToServerDefaults Method.</summary>
        public const uint ServerConfigurationType_ResetToServerDefaults = 25699;
        /// <summary>The ProvisionableDeviceType_RequestTickets Method.</summary>
        public const uint ProvisionableDeviceType_RequestTickets = 26873;
        /// <summary>The ProvisionableDeviceType_SetRegistrarEndpoints Method.</summary>
        public const uint ProvisionableDeviceType_SetRegistrarEndpoints = 26875;
        /// <summary>The ServerConfigurationType_GetCertificates Method.</summary>
        public const uint ServerConfigurationType_GetCertificates = 32296;
        /// <summary>The NonTransparentBackupRedundancyType_Failover Method.</summary>
        public const uint NonTransparentBackupRedundancyType_Failover = 32416;
    }
    #endregion

    #region Variables Class
    /// <summary>
    /// The numeric ids of the Variable nodes of namespace 0.
    /// </summary>
    public static partial class Variables
    {
        /// <summary>The BaseEventType_EventId Variable.</summary>
        public const uint BaseEventType_EventId = 2042;
        /// <summary>The BaseEventType_EventType Variable.</summary>
        public const uint BaseEventType_EventType = 2043;
        /// <summary>The BaseEventType_SourceNode Variable.</summary>
        public const uint BaseEventType_SourceNode = 2044;
        /// <summary>The BaseEventType_SourceName Variable.</summary>
        public const uint BaseEventType_SourceName = 2045;
        /// <summary>The BaseEventType_Time Variable.</summary>
        public const uint BaseEventType_Time = 2046;
        /// <summary>The BaseEventType_ReceiveTime Variable.</summary>
        public const uint BaseEventType_ReceiveTime = 2047;
        /// <summary>The BaseEventType_Message Variable.</summary>
        public const uint BaseEventType_Message = 2050;
        /// <summary>The BaseEventType_Severity Variable.</summary>
        public const uint BaseEventType_Severity = 2051;
        /// <summary>The DataItemType_Definition Variable.</summary>
        public const uint DataItemType_Definition = 2366;
        /// <summary>The DataItemType_ValuePrecision Variable.</summary>
        public const uint DataItemType_ValuePrecision = 2367;
    }
    #endregion

    #region VariableTypes Class
    /// <summary>
    /// The numeric ids of the VariableType nodes of namespace 0.
    /// </summary>
    public static partial class VariableTypes
    {
        /// <summary>The BaseDataVariableType VariableType.</summary>
        public const uint BaseDataVariableType = 63;
        /// <summary>The PropertyType VariableType.</summary>
        public const uint PropertyType = 68;
        /// <summary>The DataTypeDescriptionType VariableType.</summary>
        public const uint DataTypeDescriptionType = 69;
        /// <summary>The DataTypeDictionaryType VariableType.</summary>
        public const uint DataTypeDictionaryType = 72;
        /// <summary>The SubscriptionDiagnosticsType VariableType.</summary>
        public const uint SubscriptionDiagnosticsType = 2172;
        /// <summary>The SessionDiagnosticsVariableType VariableType.</summary>
        public const uint SessionDiagnosticsVariableType = 2197;
        /// <summary>The DataItemType VariableType.</summary>
        public const uint DataItemType = 2365;
    }
    #endregion

    #region DataTypes Class
    /// <summary>
    /// The numeric ids of the DataType nodes of namespace 0.
    /// </summary>
    public static partial class DataTypes
    {
        /// <summary>The Boolean DataType.</summary>
        public const uint Boolean = 1;
        /// <summary>The Byte DataType.</summary>
        public const uint Byte = 3;
        /// <summary>The UInt16 DataType.</summary>
        public const uint UInt16 = 5;
        /// <summary>The Int32 DataType.</summary>
        public const uint Int32 = 6;
        /// <summary>The UInt32 DataType.</summary>
        public const uint UInt32 = 7;
        /// <summary>The UInt64 DataType.</summary>
        public const uint UInt64 = 9;
        /// <summary>The Double DataType.</summary>
        public const uint Double = 11;
        /// <summary>The String DataType.</summary>
        public const uint String = 12;
        /// <summary>The DateTime DataType.</summary>
        public const uint DateTime = 13;
        /// <summary>The Guid DataType.</summary>
        public const uint Guid = 14;
        /// <summary>The ByteString DataType.</summary>
        public const uint ByteString = 15;
        /// <summary>The XmlElement DataType.</summary>
        public const uint XmlElement = 16;
        /// <summary>The NodeId DataType.</summary>
        public const uint NodeId = 17;
        /// <summary>The StatusCode DataType.</summary>
        public const uint StatusCode = 19;
        /// <summary>The QualifiedName DataType.</summary>
        public const uint QualifiedName = 20;
        /// <summary>The LocalizedText DataType.</summary>
        public const uint LocalizedText = 21;
        /// <summary>The Structure DataType.</summary>
        public const uint Structure = 22;
        /// <summary>The BaseDataType DataType.</summary>
        public const uint BaseDataType = 24;
        /// <summary>The Enumeration DataType.</summary>
        public const uint Enumeration = 29;
        /// <summary>The UtcTime DataType.</summary>
        public const uint UtcTime = 294;
        /// <summary>The Argument DataType.</summary>
        public const uint Argument = 296;
        /// <summary>The UserTokenPolicy DataType.</summary>
        public const uint UserTokenPolicy = 304;
        /// <summary>The ApplicationType DataType.</summary>
        public const uint ApplicationType = 307;
        /// <summary>The ApplicationDescription DataType.</summary>
        public const uint ApplicationDescription = 308;
        /// <summary>The UserIdentityToken DataType.</summary>
        public const uint UserIdentityToken = 316;
        /// <summary>The FindServersRequest DataType.</summary>
        public const uint FindServersRequest = 420;
        /// <summary>The GetEndpointsRequest DataType.</summary>
        public const uint GetEndpointsRequest = 426;
        /// <summary>The RegisterServerRequest DataType.</summary>
        public const uint RegisterServerRequest = 435;
        /// <summary>The SignatureData DataType.</summary>
        public const uint SignatureData = 456;
        /// <summary>The ServerOnNetwork DataType.</summary>
        public const uint ServerOnNetwork = 12189;
        /// <summary>The FindServersOnNetworkRequest DataType.</summary>
        public const uint FindServersOnNetworkRequest = 12190;
        /// <summary>The RegisterServer2Request DataType.</summary>
        public const uint RegisterServer2Request = 12193;
        /// <summary>The EndpointType DataType.</summary>
        public const uint EndpointType = 15528;
        /// <summary>The IdentityMappingRuleType DataType.</summary>
        public const uint IdentityMappingRuleType = 15634;
        /// <summary>The ApplicationConfigurationDataType DataType.</summary>
        public const uint ApplicationConfigurationDataType = 23743;
        /// <summary>The UriString DataType.</summary>
        public const uint UriString = 23751;
    }
    #endregion

    #region ReferenceTypes Class
    /// <summary>
    /// The numeric ids of the ReferenceType nodes of namespace 0.
    /// </summary>
    public static partial class ReferenceTypes
    {
        /// <summary>The References ReferenceType.</summary>
        public const uint References = 31;
        /// <summary>The HierarchicalReferences ReferenceType.</summary>
        public const uint HierarchicalReferences = 33;
        /// <summary>The HasChild ReferenceType.</summary>
        public const uint HasChild = 34;
        /// <summary>The Organizes ReferenceType.</summary>
        public const uint Organizes = 35;
        /// <summary>The HasEncoding ReferenceType.</summary>
        public const uint HasEncoding = 38;
        /// <summary>The HasDescription ReferenceType.</summary>
        public const uint HasDescription = 39;
        /// <summary>The HasTypeDefinition ReferenceType.</summary>
        public const uint HasTypeDefinition = 40;
        /// <summary>The GeneratesEvent ReferenceType.</summary>
        public const uint GeneratesEvent = 41;
        /// <summary>The Aggregates ReferenceType.</summary>
        public const uint Aggregates = 44;
        /// <summary>The HasSubtype ReferenceType.</summary>
        public const uint HasSubtype = 45;
        /// <summary>The HasProperty ReferenceType.</summary>
        public const uint HasProperty = 46;
        /// <summary>The HasComponent ReferenceType.</summary>
        public const uint HasComponent = 47;
        /// <summary>The HasNotifier ReferenceType.</summary>
        public const uint HasNotifier = 48;
        /// <summary>The HasCondition ReferenceType.</summary>
        public const uint HasCondition = 9006;
        /// <summary>The HasInterface ReferenceType.</summary>
        public const uint HasInterface = 17603;
        /// <summary>The UsesPriorityMappingTable ReferenceType.</summary>
        public const uint UsesPriorityMappingTable = 25237;
        /// <summary>The HasLowerLayerInterface ReferenceType.</summary>
        public const uint HasLowerLayerInterface = 25238;
    }
    #endregion
}
