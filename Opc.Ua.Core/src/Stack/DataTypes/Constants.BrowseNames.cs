#nullable enable

namespace Opc.Ua
{
    #region BrowseNames Class
    /// <summary>
    /// The browse names of the nodes of namespace 0.
    /// </summary>
    public static partial class BrowseNames
    {
        /// <summary>The BrowseName for the AccessHistoryDataCapability component.</summary>
        public const string AccessHistoryDataCapability = "AccessHistoryDataCapability";
        /// <summary>The BrowseName for the AckedState component.</summary>
        public const string AckedState = "AckedState";
        /// <summary>The BrowseName for the Acknowledge component.</summary>
        public const string Acknowledge = "Acknowledge";
        /// <summary>The BrowseName for the ActionTimeStamp component.</summary>
        public const string ActionTimeStamp = "ActionTimeStamp";
        /// <summary>The BrowseName for the ActiveState component.</summary>
        public const string ActiveState = "ActiveState";
        /// <summary>The BrowseName for the AddCertificate component.</summary>
        public const string AddCertificate = "AddCertificate";
        /// <summary>The BrowseName for the AddComment component.</summary>
        public const string AddComment = "AddComment";
        /// <summary>The BrowseName for the AddCommentByEventIds component.</summary>
        public const string AddCommentByEventIds = "AddCommentByEventIds";
        /// <summary>The BrowseName for the AddExtensionField component.</summary>
        public const string AddExtensionField = "AddExtensionField";
        /// <summary>The BrowseName for the Address component.</summary>
        public const string Address = "Address";
        /// <summary>The BrowseName for the Applications component.</summary>
        public const string Applications = "Applications";
        /// <summary>The BrowseName for the ApplicationsExclude component.</summary>
        public const string ApplicationsExclude = "ApplicationsExclude";
        /// <summary>The BrowseName for the AudibleEnabled component.</summary>
        public const string AudibleEnabled = "AudibleEnabled";
        /// <summary>The BrowseName for the AudibleSound component.</summary>
        public const string AudibleSound = "AudibleSound";
        /// <summary>The BrowseName for the AuditConditionCommentEventType component.</summary>
        public const string AuditConditionCommentEventType = "AuditConditionCommentEventType";
        /// <summary>The BrowseName for the AuditConditionEnableEventType component.</summary>
        public const string AuditConditionEnableEventType = "AuditConditionEnableEventType";
        /// <summary>The BrowseName for the AuditSessionEventType component.</summary>
        public const string AuditSessionEventType = "AuditSessionEventType";
        /// <summary>The BrowseName for the Auditing component.</summary>
        public const string Auditing = "Auditing";
        /// <summary>The BrowseName for the AutoDelete component.</summary>
        public const string AutoDelete = "AutoDelete";
        /// <summary>The BrowseName for the BaseEventType component.</summary>
        public const string BaseEventType = "BaseEventType";
        /// <summary>The BrowseName for the BranchId component.</summary>
        public const string BranchId = "BranchId";
        /// <summary>The BrowseName for the Certificate component.</summary>
        public const string Certificate = "Certificate";
        /// <summary>The BrowseName for the CertificateExpired component.</summary>
        public const string CertificateExpired = "CertificateExpired";
        /// <summary>The BrowseName for the CertificateGroups component.</summary>
        public const string CertificateGroups = "CertificateGroups";
        /// <summary>The BrowseName for the CertificateType component.</summary>
        public const string CertificateType = "CertificateType";
        /// <summary>The BrowseName for the CertificateTypes component.</summary>
        public const string CertificateTypes = "CertificateTypes";
        /// <summary>The BrowseName for the ClientAuditEntryId component.</summary>
        public const string ClientAuditEntryId = "ClientAuditEntryId";
        /// <summary>The BrowseName for the ClientCertificate component.</summary>
        public const string ClientCertificate = "ClientCertificate";
        /// <summary>The BrowseName for the ClientCertificateThumbprint component.</summary>
        public const string ClientCertificateThumbprint = "ClientCertificateThumbprint";
        /// <summary>The BrowseName for the ClientUserId component.</summary>
        public const string ClientUserId = "ClientUserId";
        /// <summary>The BrowseName for the Close component.</summary>
        public const string Close = "Close";
        /// <summary>The BrowseName for the CloseAndUpdate component.</summary>
        public const string CloseAndUpdate = "CloseAndUpdate";
        /// <summary>The BrowseName for the Comment component.</summary>
        public const string Comment = "Comment";
        /// <summary>The BrowseName for the ConditionClassId component.</summary>
        public const string ConditionClassId = "ConditionClassId";
        /// <summary>The BrowseName for the ConditionClassName component.</summary>
        public const string ConditionClassName = "ConditionClassName";
        /// <summary>The BrowseName for the ConditionGroupType component.</summary>
        public const string ConditionGroupType = "ConditionGroupType";
        /// <summary>The BrowseName for the ConditionName component.</summary>
        public const string ConditionName = "ConditionName";
        /// <summary>The BrowseName for the ConditionSubClassId component.</summary>
        public const string ConditionSubClassId = "ConditionSubClassId";
        /// <summary>The BrowseName for the ConditionSubClassName component.</summary>
        public const string ConditionSubClassName = "ConditionSubClassName";
        /// <summary>The BrowseName for the ConditionType component.</summary>
        public const string ConditionType = "ConditionType";
        /// <summary>The BrowseName for the ConfigurationFile component.</summary>
        public const string ConfigurationFile = "ConfigurationFile";
        /// <summary>The BrowseName for the Confirm component.</summary>
        public const string Confirm = "Confirm";
        /// <summary>The BrowseName for the ConfirmedState component.</summary>
        public const string ConfirmedState = "ConfirmedState";
        /// <summary>The BrowseName for the Creatable component.</summary>
        public const string Creatable = "Creatable";
        /// <summary>The BrowseName for the CreateClientName component.</summary>
        public const string CreateClientName = "CreateClientName";
        /// <summary>The BrowseName for the CreateDirectory component.</summary>
        public const string CreateDirectory = "CreateDirectory";
        /// <summary>The BrowseName for the CreateFile component.</summary>
        public const string CreateFile = "CreateFile";
        /// <summary>The BrowseName for the CreateSessionId component.</summary>
        public const string CreateSessionId = "CreateSessionId";
        /// <summary>The BrowseName for the CurrentState component.</summary>
        public const string CurrentState = "CurrentState";
        /// <summary>The BrowseName for the DataChangeNotificationsCount component.</summary>
        public const string DataChangeNotificationsCount = "DataChangeNotificationsCount";
        /// <summary>The BrowseName for the DataTypeVersion component.</summary>
        public const string DataTypeVersion = "DataTypeVersion";
        /// <summary>The BrowseName for the DaylightSavingTime component.</summary>
        public const string DaylightSavingTime = "DaylightSavingTime";
        /// <summary>The BrowseName for the DefaultApplicationGroup component.</summary>
        public const string DefaultApplicationGroup = "DefaultApplicationGroup";
        /// <summary>The BrowseName for the DefaultBinary component.</summary>
        public const string DefaultBinary = "Default Binary";
        /// <summary>The BrowseName for the DefaultHttpsGroup component.</summary>
        public const string DefaultHttpsGroup = "DefaultHttpsGroup";
        /// <summary>The BrowseName for the DefaultUserTokenGroup component.</summary>
        public const string DefaultUserTokenGroup = "DefaultUserTokenGroup";
        /// <summary>The BrowseName for the Definition component.</summary>
        public const string Definition = "Definition";
        /// <summary>The BrowseName for the Deletable component.</summary>
        public const string Deletable = "Deletable";
        /// <summary>The BrowseName for the Delete component.</summary>
        public const string Delete = "Delete";
        /// <summary>The BrowseName for the DeleteAtTimeCapability component.</summary>
        public const string DeleteAtTimeCapability = "DeleteAtTimeCapability";
        /// <summary>The BrowseName for the DeleteRawCapability component.</summary>
        public const string DeleteRawCapability = "DeleteRawCapability";
        /// <summary>The BrowseName for the Deprecated component.</summary>
        public const string Deprecated = "Deprecated";
        /// <summary>The BrowseName for the Diagnostics component.</summary>
        public const string Diagnostics = "Diagnostics";
        /// <summary>The BrowseName for the DialogConditionType component.</summary>
        public const string DialogConditionType = "DialogConditionType";
        /// <summary>The BrowseName for the DictionaryFragment component.</summary>
        public const string DictionaryFragment = "DictionaryFragment";
        /// <summary>The BrowseName for the Disable component.</summary>
        public const string Disable = "Disable";
        /// <summary>The BrowseName for the DisableCount component.</summary>
        public const string DisableCount = "DisableCount";
        /// <summary>The BrowseName for the DiscoveryAddress component.</summary>
        public const string DiscoveryAddress = "DiscoveryAddress";
        /// <summary>The BrowseName for the Enable component.</summary>
        public const string Enable = "Enable";
        /// <summary>The BrowseName for the EnableCount component.</summary>
        public const string EnableCount = "EnableCount";
        /// <summary>The BrowseName for the EnabledState component.</summary>
        public const string EnabledState = "EnabledState";
        /// <summary>The BrowseName for the Endpoints component.</summary>
        public const string Endpoints = "Endpoints";
        /// <summary>The BrowseName for the EndpointsExclude component.</summary>
        public const string EndpointsExclude = "EndpointsExclude";
        /// <summary>The BrowseName for the EventId component.</summary>
        public const string EventId = "EventId";
        /// <summary>The BrowseName for the EventNotificationsCount component.</summary>
        public const string EventNotificationsCount = "EventNotificationsCount";
        /// <summary>The BrowseName for the EventType component.</summary>
        public const string EventType = "EventType";
        /// <summary>The BrowseName for the ExceptionDeviation component.</summary>
        public const string ExceptionDeviation = "ExceptionDeviation";
        /// <summary>The BrowseName for the ExceptionDeviationFormat component.</summary>
        public const string ExceptionDeviationFormat = "ExceptionDeviationFormat";
        /// <summary>The BrowseName for the ExpirationDate component.</summary>
        public const string ExpirationDate = "ExpirationDate";
        /// <summary>The BrowseName for the ExpirationLimit component.</summary>
        public const string ExpirationLimit = "ExpirationLimit";
        /// <summary>The BrowseName for the FinalResultData component.</summary>
        public const string FinalResultData = "FinalResultData";
        /// <summary>The BrowseName for the FirstInGroup component.</summary>
        public const string FirstInGroup = "FirstInGroup";
        /// <summary>The BrowseName for the FirstInGroupFlag component.</summary>
        public const string FirstInGroupFlag = "FirstInGroupFlag";
        /// <summary>The BrowseName for the GetCertificateStatus component.</summary>
        public const string GetCertificateStatus = "GetCertificateStatus";
        /// <summary>The BrowseName for the GetCertificates component.</summary>
        public const string GetCertificates = "GetCertificates";
        /// <summary>The BrowseName for the GetGroupMemberships component.</summary>
        public const string GetGroupMemberships = "GetGroupMemberships";
        /// <summary>The BrowseName for the GetPosition component.</summary>
        public const string GetPosition = "GetPosition";
        /// <summary>The BrowseName for the GetRejectedList component.</summary>
        public const string GetRejectedList = "GetRejectedList";
        /// <summary>The BrowseName for the GetTrustList component.</summary>
        public const string GetTrustList = "GetTrustList";
        /// <summary>The BrowseName for the GroupingId component.</summary>
        public const string GroupingId = "GroupingId";
        /// <summary>The BrowseName for the High component.</summary>
        public const string High = "High";
        /// <summary>The BrowseName for the HighHigh component.</summary>
        public const string HighHigh = "HighHigh";
        /// <summary>The BrowseName for the HighHighToHigh component.</summary>
        public const string HighHighToHigh = "HighHighToHigh";
        /// <summary>The BrowseName for the HighToHighHigh component.</summary>
        public const string HighToHighHigh = "HighToHighHigh";
        /// <summary>The BrowseName for the HistoricalEventConfigurationType component.</summary>
        public const string HistoricalEventConfigurationType = "HistoricalEventConfigurationType";
        /// <summary>The BrowseName for the HistoryServerCapabilitiesType component.</summary>
        public const string HistoryServerCapabilitiesType = "HistoryServerCapabilitiesType";
        /// <summary>The BrowseName for the Id component.</summary>
        public const string Id = "Id";
        /// <summary>The BrowseName for the Identities component.</summary>
        public const string Identities = "Identities";
        /// <summary>The BrowseName for the InputArguments component.</summary>
        public const string InputArguments = "InputArguments";
        /// <summary>The BrowseName for the InputNode component.</summary>
        public const string InputNode = "InputNode";
        /// <summary>The BrowseName for the InsertDataCapability component.</summary>
        public const string InsertDataCapability = "InsertDataCapability";
        /// <summary>The BrowseName for the InstanceCount component.</summary>
        public const string InstanceCount = "InstanceCount";
        /// <summary>The BrowseName for the InvocationCreationTime component.</summary>
        public const string InvocationCreationTime = "InvocationCreationTime";
        /// <summary>The BrowseName for the KeepAliveStateCount component.</summary>
        public const string KeepAliveStateCount = "KeepAliveStateCount";
        /// <summary>The BrowseName for the LastMethodCall component.</summary>
        public const string LastMethodCall = "LastMethodCall";
        /// <summary>The BrowseName for the LastMethodCallTime component.</summary>
        public const string LastMethodCallTime = "LastMethodCallTime";
        /// <summary>The BrowseName for the LastMethodInputArguments component.</summary>
        public const string LastMethodInputArguments = "LastMethodInputArguments";
        /// <summary>The BrowseName for the LastMethodOutputArguments component.</summary>
        public const string LastMethodOutputArguments = "LastMethodOutputArguments";
        /// <summary>The BrowseName for the LastMethodReturnStatus component.</summary>
        public const string LastMethodReturnStatus = "LastMethodReturnStatus";
        /// <summary>The BrowseName for the LastMethodSessionId component.</summary>
        public const string LastMethodSessionId = "LastMethodSessionId";
        /// <summary>The BrowseName for the LastSeverity component.</summary>
        public const string LastSeverity = "LastSeverity";
        /// <summary>The BrowseName for the LastTransitionTime component.</summary>
        public const string LastTransitionTime = "LastTransitionTime";
        /// <summary>The BrowseName for the LastUpdateTime component.</summary>
        public const string LastUpdateTime = "LastUpdateTime";
        /// <summary>The BrowseName for the LatchedState component.</summary>
        public const string LatchedState = "LatchedState";
        /// <summary>The BrowseName for the LateStateCount component.</summary>
        public const string LateStateCount = "LateStateCount";
        /// <summary>The BrowseName for the LifetimeCount component.</summary>
        public const string LifetimeCount = "LifetimeCount";
        /// <summary>The BrowseName for the LimitState component.</summary>
        public const string LimitState = "LimitState";
        /// <summary>The BrowseName for the LocalTime component.</summary>
        public const string LocalTime = "LocalTime";
        /// <summary>The BrowseName for the Low component.</summary>
        public const string Low = "Low";
        /// <summary>The BrowseName for the LowLow component.</summary>
        public const string LowLow = "LowLow";
        /// <summary>The BrowseName for the LowLowToLow component.</summary>
        public const string LowLowToLow = "LowLowToLow";
        /// <summary>The BrowseName for the LowToLowLow component.</summary>
        public const string LowToLowLow = "LowToLowLow";
        /// <summary>The BrowseName for the MaxInstanceCount component.</summary>
        public const string MaxInstanceCount = "MaxInstanceCount";
        /// <summary>The BrowseName for the MaxKeepAliveCount component.</summary>
        public const string MaxKeepAliveCount = "MaxKeepAliveCount";
        /// <summary>The BrowseName for the MaxNotificationsPerPublish component.</summary>
        public const string MaxNotificationsPerPublish = "MaxNotificationsPerPublish";
        /// <summary>The BrowseName for the MaxRecycleCount component.</summary>
        public const string MaxRecycleCount = "MaxRecycleCount";
        /// <summary>The BrowseName for the MaxTimeInterval component.</summary>
        public const string MaxTimeInterval = "MaxTimeInterval";
        /// <summary>The BrowseName for the MaxTimeShelved component.</summary>
        public const string MaxTimeShelved = "MaxTimeShelved";
        /// <summary>The BrowseName for the Message component.</summary>
        public const string Message = "Message";
        /// <summary>The BrowseName for the MessageSettings component.</summary>
        public const string MessageSettings = "MessageSettings";
        /// <summary>The BrowseName for the MethodId component.</summary>
        public const string MethodId = "MethodId";
        /// <summary>The BrowseName for the MinTimeInterval component.</summary>
        public const string MinTimeInterval = "MinTimeInterval";
        /// <summary>The BrowseName for the ModifyCount component.</summary>
        public const string ModifyCount = "ModifyCount";
        /// <summary>The BrowseName for the MoveOrCopy component.</summary>
        public const string MoveOrCopy = "MoveOrCopy";
        /// <summary>The BrowseName for the NamespaceArray component.</summary>
        public const string NamespaceArray = "NamespaceArray";
        /// <summary>The BrowseName for the NamespaceUri component.</summary>
        public const string NamespaceUri = "NamespaceUri";
        /// <summary>The BrowseName for the NormalState component.</summary>
        public const string NormalState = "NormalState";
        /// <summary>The BrowseName for the NotificationsCount component.</summary>
        public const string NotificationsCount = "NotificationsCount";
        /// <summary>The BrowseName for the Objects component.</summary>
        public const string Objects = "Objects";
        /// <summary>The BrowseName for the OffDelay component.</summary>
        public const string OffDelay = "OffDelay";
        /// <summary>The BrowseName for the OnDelay component.</summary>
        public const string OnDelay = "OnDelay";
        /// <summary>The BrowseName for the Open component.</summary>
        public const string Open = "Open";
        /// <summary>The BrowseName for the OpenCount component.</summary>
        public const string OpenCount = "OpenCount";
        /// <summary>The BrowseName for the OpenWithMasks component.</summary>
        public const string OpenWithMasks = "OpenWithMasks";
        /// <summary>The BrowseName for the OutOfServiceState component.</summary>
        public const string OutOfServiceState = "OutOfServiceState";
        /// <summary>The BrowseName for the OutputArguments component.</summary>
        public const string OutputArguments = "OutputArguments";
        /// <summary>The BrowseName for the PercentDataBad component.</summary>
        public const string PercentDataBad = "PercentDataBad";
        /// <summary>The BrowseName for the PercentDataGood component.</summary>
        public const string PercentDataGood = "PercentDataGood";
        /// <summary>The BrowseName for the PlaceInService component.</summary>
        public const string PlaceInService = "PlaceInService";
        /// <summary>The BrowseName for the PlaceInService2 component.</summary>
        public const string PlaceInService2 = "PlaceInService2";
        /// <summary>The BrowseName for the Priority component.</summary>
        public const string Priority = "Priority";
        /// <summary>The BrowseName for the ProgramDiagnostic component.</summary>
        public const string ProgramDiagnostic = "ProgramDiagnostic";
        /// <summary>The BrowseName for the Prompt component.</summary>
        public const string Prompt = "Prompt";
        /// <summary>The BrowseName for the PublishRequestCount component.</summary>
        public const string PublishRequestCount = "PublishRequestCount";
        /// <summary>The BrowseName for the PublishingEnabled component.</summary>
        public const string PublishingEnabled = "PublishingEnabled";
        /// <summary>The BrowseName for the PublishingInterval component.</summary>
        public const string PublishingInterval = "PublishingInterval";
        /// <summary>The BrowseName for the Purpose component.</summary>
        public const string Purpose = "Purpose";
        /// <summary>The BrowseName for the Quality component.</summary>
        public const string Quality = "Quality";
        /// <summary>The BrowseName for the ReAlarmRepeatCount component.</summary>
        public const string ReAlarmRepeatCount = "ReAlarmRepeatCount";
        /// <summary>The BrowseName for the ReAlarmTime component.</summary>
        public const string ReAlarmTime = "ReAlarmTime";
        /// <summary>The BrowseName for the Read component.</summary>
        public const string Read = "Read";
        /// <summary>The BrowseName for the ReceiveTime component.</summary>
        public const string ReceiveTime = "ReceiveTime";
        /// <summary>The BrowseName for the RecycleCount component.</summary>
        public const string RecycleCount = "RecycleCount";
        /// <summary>The BrowseName for the RefreshEndEventType component.</summary>
        public const string RefreshEndEventType = "RefreshEndEventType";
        /// <summary>The BrowseName for the RefreshStartEventType component.</summary>
        public const string RefreshStartEventType = "RefreshStartEventType";
        /// <summary>The BrowseName for the RemoveCertificate component.</summary>
        public const string RemoveCertificate = "RemoveCertificate";
        /// <summary>The BrowseName for the RemoveExtensionField component.</summary>
        public const string RemoveExtensionField = "RemoveExtensionField";
        /// <summary>The BrowseName for the RemoveFromService component.</summary>
        public const string RemoveFromService = "RemoveFromService";
        /// <summary>The BrowseName for the RemoveFromService2 component.</summary>
        public const string RemoveFromService2 = "RemoveFromService2";
        /// <summary>The BrowseName for the ReplaceDataCapability component.</summary>
        public const string ReplaceDataCapability = "ReplaceDataCapability";
        /// <summary>The BrowseName for the RepublishMessageCount component.</summary>
        public const string RepublishMessageCount = "RepublishMessageCount";
        /// <summary>The BrowseName for the RepublishMessageRequestCount component.</summary>
        public const string RepublishMessageRequestCount = "RepublishMessageRequestCount";
        /// <summary>The BrowseName for the RepublishRequestCount component.</summary>
        public const string RepublishRequestCount = "RepublishRequestCount";
        /// <summary>The BrowseName for the RequestType component.</summary>
        public const string RequestType = "RequestType";
        /// <summary>The BrowseName for the RequestedLifetime component.</summary>
        public const string RequestedLifetime = "RequestedLifetime";
        /// <summary>The BrowseName for the Reset component.</summary>
        public const string Reset = "Reset";
        /// <summary>The BrowseName for the Reset2 component.</summary>
        public const string Reset2 = "Reset2";
        /// <summary>The BrowseName for the ResourceUri component.</summary>
        public const string ResourceUri = "ResourceUri";
        /// <summary>The BrowseName for the Retain component.</summary>
        public const string Retain = "Retain";
        /// <summary>The BrowseName for the Root component.</summary>
        public const string Root = "Root";
        /// <summary>The BrowseName for the SecureChannelId component.</summary>
        public const string SecureChannelId = "SecureChannelId";
        /// <summary>The BrowseName for the SecurityMode component.</summary>
        public const string SecurityMode = "SecurityMode";
        /// <summary>The BrowseName for the SecurityPolicyUri component.</summary>
        public const string SecurityPolicyUri = "SecurityPolicyUri";
        /// <summary>The BrowseName for the Server component.</summary>
        public const string Server = "Server";
        /// <summary>The BrowseName for the ServerArray component.</summary>
        public const string ServerArray = "ServerArray";
        /// <summary>The BrowseName for the ServerCapabilities component.</summary>
        public const string ServerCapabilities = "ServerCapabilities";
        /// <summary>The BrowseName for the ServerDiagnostics component.</summary>
        public const string ServerDiagnostics = "ServerDiagnostics";
        /// <summary>The BrowseName for the ServerId component.</summary>
        public const string ServerId = "ServerId";
        /// <summary>The BrowseName for the ServerRedundancy component.</summary>
        public const string ServerRedundancy = "ServerRedundancy";
        /// <summary>The BrowseName for the ServerStatus component.</summary>
        public const string ServerStatus = "ServerStatus";
        /// <summary>The BrowseName for the ServerType component.</summary>
        public const string ServerType = "ServerType";
        /// <summary>The BrowseName for the ServiceLevel component.</summary>
        public const string ServiceLevel = "ServiceLevel";
        /// <summary>The BrowseName for the SessionId component.</summary>
        public const string SessionId = "SessionId";
        /// <summary>The BrowseName for the SessionsDiagnosticsSummary component.</summary>
        public const string SessionsDiagnosticsSummary = "SessionsDiagnosticsSummary";
        /// <summary>The BrowseName for the SetPosition component.</summary>
        public const string SetPosition = "SetPosition";
        /// <summary>The BrowseName for the Severity component.</summary>
        public const string Severity = "Severity";
        /// <summary>The BrowseName for the ShelvingState component.</summary>
        public const string ShelvingState = "ShelvingState";
        /// <summary>The BrowseName for the Silence component.</summary>
        public const string Silence = "Silence";
        /// <summary>The BrowseName for the SilenceState component.</summary>
        public const string SilenceState = "SilenceState";
        /// <summary>The BrowseName for the Size component.</summary>
        public const string Size = "Size";
        /// <summary>The BrowseName for the SourceName component.</summary>
        public const string SourceName = "SourceName";
        /// <summary>The BrowseName for the SourceNode component.</summary>
        public const string SourceNode = "SourceNode";
        /// <summary>The BrowseName for the State component.</summary>
        public const string State = "State";
        /// <summary>The BrowseName for the Status component.</summary>
        public const string Status = "Status";
        /// <summary>The BrowseName for the Stepped component.</summary>
        public const string Stepped = "Stepped";
        /// <summary>The BrowseName for the SteppedSlopedExtrapolation component.</summary>
        public const string SteppedSlopedExtrapolation = "SteppedSlopedExtrapolation";
        /// <summary>The BrowseName for the SubscribedDataSet component.</summary>
        public const string SubscribedDataSet = "SubscribedDataSet";
        /// <summary>The BrowseName for the SubscriptionId component.</summary>
        public const string SubscriptionId = "SubscriptionId";
        /// <summary>The BrowseName for the Suppress component.</summary>
        public const string Suppress = "Suppress";
        /// <summary>The BrowseName for the Suppress2 component.</summary>
        public const string Suppress2 = "Suppress2";
        /// <summary>The BrowseName for the SuppressedOrShelved component.</summary>
        public const string SuppressedOrShelved = "SuppressedOrShelved";
        /// <summary>The BrowseName for the SuppressedState component.</summary>
        public const string SuppressedState = "SuppressedState";
        /// <summary>The BrowseName for the Time component.</summary>
        public const string Time = "Time";
        /// <summary>The BrowseName for the TimeZone component.</summary>
        public const string TimeZone = "TimeZone";
        /// <summary>The BrowseName for the TransactionDiagnostics component.</summary>
        public const string TransactionDiagnostics = "TransactionDiagnostics";
        /// <summary>The BrowseName for the TransferRequestCount component.</summary>
        public const string TransferRequestCount = "TransferRequestCount";
        /// <summary>The BrowseName for the TransferredToAltClientCount component.</summary>
        public const string TransferredToAltClientCount = "TransferredToAltClientCount";
        /// <summary>The BrowseName for the TransferredToSameClientCount component.</summary>
        public const string TransferredToSameClientCount = "TransferredToSameClientCount";
        /// <summary>The BrowseName for the TransportSettings component.</summary>
        public const string TransportSettings = "TransportSettings";
        /// <summary>The BrowseName for the TreatUncertainAsBad component.</summary>
        public const string TreatUncertainAsBad = "TreatUncertainAsBad";
        /// <summary>The BrowseName for the TrustList component.</summary>
        public const string TrustList = "TrustList";
        /// <summary>The BrowseName for the TrustListOutOfDate component.</summary>
        public const string TrustListOutOfDate = "TrustListOutOfDate";
        /// <summary>The BrowseName for the Types component.</summary>
        public const string Types = "Types";
        /// <summary>The BrowseName for the Unsuppress component.</summary>
        public const string Unsuppress = "Unsuppress";
        /// <summary>The BrowseName for the Unsuppress2 component.</summary>
        public const string Unsuppress2 = "Unsuppress2";
        /// <summary>The BrowseName for the UpdateDataCapability component.</summary>
        public const string UpdateDataCapability = "UpdateDataCapability";
        /// <summary>The BrowseName for the UserWritable component.</summary>
        public const string UserWritable = "UserWritable";
        /// <summary>The BrowseName for the VendorServerInfo component.</summary>
        public const string VendorServerInfo = "VendorServerInfo";
        /// <summary>The BrowseName for the Views component.</summary>
        public const string Views = "Views";
        /// <summary>The BrowseName for the Writable component.</summary>
        public const string Writable = "Writable";
        /// <summary>The BrowseName for the Write component.</summary>
        public const string Write = "Write";
    }
    #endregion
}
