using System;
using System.Xml;

namespace Opc.Ua
{
    #region AccessRestrictionType Enumeration
    /// <summary>
    /// The AccessRestrictionType enumeration.
    /// </summary>
    [Flags]
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public enum AccessRestrictionType : ushort
    {
        /// <summary>The None value.</summary>
        None = 0,

        /// <summary>The SigningRequired value.</summary>
        SigningRequired = 1,

        /// <summary>The EncryptionRequired value.</summary>
        EncryptionRequired = 2,

        /// <summary>The SessionRequired value.</summary>
        SessionRequired = 4,

        /// <summary>The ApplyRestrictionsToBrowse value.</summary>
        ApplyRestrictionsToBrowse = 8
    }
    #endregion

    #region ApplicationType Enumeration
    /// <summary>
    /// The ApplicationType enumeration.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public enum ApplicationType
    {
        /// <summary>The Server value.</summary>
        Server = 0,

        /// <summary>The Client value.</summary>
        Client = 1,

        /// <summary>The ClientAndServer value.</summary>
        ClientAndServer = 2,

        /// <summary>The DiscoveryServer value.</summary>
        DiscoveryServer = 3
    }
    #endregion

    #region AttributeWriteMask Enumeration
    /// <summary>
    /// The AttributeWriteMask enumeration.
    /// </summary>
    [Flags]
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public enum AttributeWriteMask : uint
    {
        /// <summary>The None value.</summary>
        None = 0,

        /// <summary>The AccessLevel value.</summary>
        AccessLevel = 1,

        /// <summary>The ArrayDimensions value.</summary>
        ArrayDimensions = 2,

        /// <summary>The BrowseName value.</summary>
        BrowseName = 4,

        /// <summary>The ContainsNoLoops value.</summary>
        ContainsNoLoops = 8,

        /// <summary>The DataType value.</summary>
        DataType = 16,

        /// <summary>The Description value.</summary>
        Description = 32,

        /// <summary>The DisplayName value.</summary>
        DisplayName = 64,

        /// <summary>The EventNotifier value.</summary>
        EventNotifier = 128,

        /// <summary>The Executable value.</summary>
        Executable = 256,

        /// <summary>The Historizing value.</summary>
        Historizing = 512,

        /// <summary>The InverseName value.</summary>
        InverseName = 1024,

        /// <summary>The IsAbstract value.</summary>
        IsAbstract = 2048,

        /// <summary>The MinimumSamplingInterval value.</summary>
        MinimumSamplingInterval = 4096,

        /// <summary>The NodeClass value.</summary>
        NodeClass = 8192,

        /// <summary>The NodeId value.</summary>
        NodeId = 16384,

        /// <summary>The Symmetric value.</summary>
        Symmetric = 32768,

        /// <summary>The UserAccessLevel value.</summary>
        UserAccessLevel = 65536,

        /// <summary>The UserExecutable value.</summary>
        UserExecutable = 131072,

        /// <summary>The UserWriteMask value.</summary>
        UserWriteMask = 262144,

        /// <summary>The ValueRank value.</summary>
        ValueRank = 524288,

        /// <summary>The WriteMask value.</summary>
        WriteMask = 1048576,

        /// <summary>The ValueForVariableType value.</summary>
        ValueForVariableType = 2097152,

        /// <summary>The DataTypeDefinition value.</summary>
        DataTypeDefinition = 4194304,

        /// <summary>The RolePermissions value.</summary>
        RolePermissions = 8388608,

        /// <summary>The AccessRestrictions value.</summary>
        AccessRestrictions = 16777216,

        /// <summary>The AccessLevelEx value.</summary>
        AccessLevelEx = 33554432
    }
    #endregion

    #region BrowseDirection Enumeration
    /// <summary>
    /// The BrowseDirection enumeration.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public enum BrowseDirection
    {
        /// <summary>The Forward value.</summary>
        Forward = 0,

        /// <summary>The Inverse value.</summary>
        Inverse = 1,

        /// <summary>The Both value.</summary>
        Both = 2,

        /// <summary>The Invalid value.</summary>
        Invalid = 3
    }
    #endregion

    #region BrowseResultMask Enumeration
    /// <summary>
    /// The BrowseResultMask enumeration.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public enum BrowseResultMask
    {
        /// <summary>The None value.</summary>
        None = 0,

        /// <summary>The ReferenceTypeId value.</summary>
        ReferenceTypeId = 1,

        /// <summary>The IsForward value.</summary>
        IsForward = 2,

        /// <summary>The NodeClass value.</summary>
        NodeClass = 4,

        /// <summary>The BrowseName value.</summary>
        BrowseName = 8,

        /// <summary>The DisplayName value.</summary>
        DisplayName = 16,

        /// <summary>The TypeDefinition value.</summary>
        TypeDefinition = 32,

        /// <summary>The All value.</summary>
        All = 63,

        /// <summary>The ReferenceTypeInfo value.</summary>
        ReferenceTypeInfo = 3,

        /// <summary>The TargetInfo value.</summary>
        TargetInfo = 60
    }
    #endregion

    #region ChassisIdSubtype Enumeration
    /// <summary>
    /// The ChassisIdSubtype enumeration.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public enum ChassisIdSubtype
    {
        /// <summary>The ChassisComponent value.</summary>
        ChassisComponent = 1,

        /// <summary>The InterfaceAlias value.</summary>
        InterfaceAlias = 2,

        /// <summary>The PortComponent value.</summary>
        PortComponent = 3,

        /// <summary>The MacAddress value.</summary>
        MacAddress = 4,

        /// <summary>The NetworkAddress value.</summary>
        NetworkAddress = 5,

        /// <summary>The InterfaceName value.</summary>
        InterfaceName = 6,

        /// <summary>The Local value.</summary>
        Local = 7
    }
    #endregion

    #region ConfigurationUpdateType Enumeration
    /// <summary>
    /// The ConfigurationUpdateType enumeration.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public enum ConfigurationUpdateType
    {
        /// <summary>The Insert value.</summary>
        Insert = 1,

        /// <summary>The Replace value.</summary>
        Replace = 2,

        /// <summary>The InsertOrReplace value.</summary>
        InsertOrReplace = 3,

        /// <summary>The Delete value.</summary>
        Delete = 4
    }
    #endregion

    #region DataSetFieldContentMask Enumeration
    /// <summary>
    /// The DataSetFieldContentMask enumeration.
    /// </summary>
    [Flags]
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public enum DataSetFieldContentMask : uint
    {
        /// <summary>The None value.</summary>
        None = 0,

        /// <summary>The StatusCode value.</summary>
        StatusCode = 1,

        /// <summary>The SourceTimestamp value.</summary>
        SourceTimestamp = 2,

        /// <summary>The ServerTimestamp value.</summary>
        ServerTimestamp = 4,

        /// <summary>The SourcePicoSeconds value.</summary>
        SourcePicoSeconds = 8,

        /// <summary>The ServerPicoSeconds value.</summary>
        ServerPicoSeconds = 16,

        /// <summary>The RawData value.</summary>
        RawData = 32
    }
    #endregion

    #region DataSetFieldFlags Enumeration
    /// <summary>
    /// The DataSetFieldFlags enumeration.
    /// </summary>
    [Flags]
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public enum DataSetFieldFlags : ushort
    {
        /// <summary>The None value.</summary>
        None = 0,

        /// <summary>The PromotedField value.</summary>
        PromotedField = 1
    }
    #endregion

    #region Duplex Enumeration
    /// <summary>
    /// The Duplex enumeration.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public enum Duplex
    {
        /// <summary>The Full value.</summary>
        Full = 0,

        /// <summary>The Half value.</summary>
        Half = 1,

        /// <summary>The Unknown value.</summary>
        Unknown = 2
    }
    #endregion

    #region ExceptionDeviationFormat Enumeration
    /// <summary>
    /// The ExceptionDeviationFormat enumeration.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public enum ExceptionDeviationFormat
    {
        /// <summary>The AbsoluteValue value.</summary>
        AbsoluteValue = 0,

        /// <summary>The PercentOfValue value.</summary>
        PercentOfValue = 1,

        /// <summary>The PercentOfRange value.</summary>
        PercentOfRange = 2,

        /// <summary>The PercentOfEURange value.</summary>
        PercentOfEURange = 3,

        /// <summary>The Unknown value.</summary>
        Unknown = 4
    }
    #endregion

    #region HistoryUpdateType Enumeration
    /// <summary>
    /// The HistoryUpdateType enumeration.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public enum HistoryUpdateType
    {
        /// <summary>The Insert value.</summary>
        Insert = 1,

        /// <summary>The Replace value.</summary>
        Replace = 2,

        /// <summary>The Update value.</summary>
        Update = 3,

        /// <summary>The Delete value.</summary>
        Delete = 4
    }
    #endregion

    #region IdentityCriteriaType Enumeration
    /// <summary>
    /// The IdentityCriteriaType enumeration.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public enum IdentityCriteriaType
    {
        /// <summary>The UserName value.</summary>
        UserName = 1,

        /// <summary>The Thumbprint value.</summary>
        Thumbprint = 2,

        /// <summary>The Role value.</summary>
        Role = 3,

        /// <summary>The GroupId value.</summary>
        GroupId = 4,

        /// <summary>The Anonymous value.</summary>
        Anonymous = 5,

        /// <summary>The AuthenticatedUser value.</summary>
        AuthenticatedUser = 6,

        /// <summary>The Application value.</summary>
        Application = 7,

        /// <summary>The X509Subject value.</summary>
        X509Subject = 8,

        /// <summary>The TrustedApplication value.</summary>
        TrustedApplication = 9
    }
    #endregion

    #region InterfaceAdminStatus Enumeration
    /// <summary>
    /// The InterfaceAdminStatus enumeration.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public enum InterfaceAdminStatus
    {
        /// <summary>The Up value.</summary>
        Up = 0,

        /// <summary>The Down value.</summary>
        Down = 1,

        /// <summary>The Testing value.</summary>
        Testing = 2
    }
    #endregion

    #region InterfaceOperStatus Enumeration
    /// <summary>
    /// The InterfaceOperStatus enumeration.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public enum InterfaceOperStatus
    {
        /// <summary>The Up value.</summary>
        Up = 0,

        /// <summary>The Down value.</summary>
        Down = 1,

        /// <summary>The Testing value.</summary>
        Testing = 2,

        /// <summary>The Unknown value.</summary>
        Unknown = 3,

        /// <summary>The Dormant value.</summary>
        Dormant = 4,

        /// <summary>The NotPresent value.</summary>
        NotPresent = 5,

        /// <summary>The LowerLayerDown value.</summary>
        LowerLayerDown = 6
    }
    #endregion

    #region ManAddrIfSubtype Enumeration
    /// <summary>
    /// The ManAddrIfSubtype enumeration.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public enum ManAddrIfSubtype
    {
        /// <summary>The None value.</summary>
        None = 0,

        /// <summary>The Unknown value.</summary>
        Unknown = 1,

        /// <summary>The PortRef value.</summary>
        PortRef = 2,

        /// <summary>The SystemPortNumber value.</summary>
        SystemPortNumber = 3
    }
    #endregion

    #region MessageSecurityMode Enumeration
    /// <summary>
    /// The MessageSecurityMode enumeration.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public enum MessageSecurityMode
    {
        /// <summary>The Invalid value.</summary>
        Invalid = 0,

        /// <summary>The None value.</summary>
        None = 1,

        /// <summary>The Sign value.</summary>
        Sign = 2,

        /// <summary>The SignAndEncrypt value.</summary>
        SignAndEncrypt = 3
    }
    #endregion

    #region MonitoringMode Enumeration
    /// <summary>
    /// The MonitoringMode enumeration.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public enum MonitoringMode
    {
        /// <summary>The Disabled value.</summary>
        Disabled = 0,

        /// <summary>The Sampling value.</summary>
        Sampling = 1,

        /// <summary>The Reporting value.</summary>
        Reporting = 2
    }
    #endregion

    #region NegotiationStatus Enumeration
    /// <summary>
    /// The NegotiationStatus enumeration.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public enum NegotiationStatus
    {
        /// <summary>The InProgress value.</summary>
        InProgress = 0,

        /// <summary>The Complete value.</summary>
        Complete = 1,

        /// <summary>The Failed value.</summary>
        Failed = 2,

        /// <summary>The Unknown value.</summary>
        Unknown = 3,

        /// <summary>The NoNegotiation value.</summary>
        NoNegotiation = 4
    }
    #endregion

    #region NodeAttributesMask Enumeration
    /// <summary>
    /// The NodeAttributesMask enumeration.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public enum NodeAttributesMask
    {
        /// <summary>The None value.</summary>
        None = 0,

        /// <summary>The AccessLevel value.</summary>
        AccessLevel = 1,

        /// <summary>The ArrayDimensions value.</summary>
        ArrayDimensions = 2,

        /// <summary>The BrowseName value.</summary>
        BrowseName = 4,

        /// <summary>The ContainsNoLoops value.</summary>
        ContainsNoLoops = 8,

        /// <summary>The DataType value.</summary>
        DataType = 16,

        /// <summary>The Description value.</summary>
        Description = 32,

        /// <summary>The DisplayName value.</summary>
        DisplayName = 64,

        /// <summary>The EventNotifier value.</summary>
        EventNotifier = 128,

        /// <summary>The Executable value.</summary>
        Executable = 256,

        /// <summary>The Historizing value.</summary>
        Historizing = 512,

        /// <summary>The InverseName value.</summary>
        InverseName = 1024,

        /// <summary>The IsAbstract value.</summary>
        IsAbstract = 2048,

        /// <summary>The MinimumSamplingInterval value.</summary>
        MinimumSamplingInterval = 4096,

        /// <summary>The NodeClass value.</summary>
        NodeClass = 8192,

        /// <summary>The NodeId value.</summary>
        NodeId = 16384,

        /// <summary>The Symmetric value.</summary>
        Symmetric = 32768,

        /// <summary>The UserAccessLevel value.</summary>
        UserAccessLevel = 65536,

        /// <summary>The UserExecutable value.</summary>
        UserExecutable = 131072,

        /// <summary>The UserWriteMask value.</summary>
        UserWriteMask = 262144,

        /// <summary>The ValueRank value.</summary>
        ValueRank = 524288,

        /// <summary>The WriteMask value.</summary>
        WriteMask = 1048576,

        /// <summary>The Value value.</summary>
        Value = 2097152,

        /// <summary>The DataTypeDefinition value.</summary>
        DataTypeDefinition = 4194304,

        /// <summary>The RolePermissions value.</summary>
        RolePermissions = 8388608,

        /// <summary>The AccessRestrictions value.</summary>
        AccessRestrictions = 16777216,

        /// <summary>The All value.</summary>
        All = 33554431,

        /// <summary>The BaseNode value.</summary>
        BaseNode = 26501220,

        /// <summary>The Object value.</summary>
        Object = 26501348,

        /// <summary>The ObjectType value.</summary>
        ObjectType = 26503268,

        /// <summary>The Variable value.</summary>
        Variable = 26571383,

        /// <summary>The VariableType value.</summary>
        VariableType = 28600438,

        /// <summary>The Method value.</summary>
        Method = 26632548,

        /// <summary>The ReferenceType value.</summary>
        ReferenceType = 26537060,

        /// <summary>The View value.</summary>
        View = 26501356
    }
    #endregion

    #region NodeClass Enumeration
    /// <summary>
    /// The NodeClass enumeration.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public enum NodeClass
    {
        /// <summary>The Unspecified value.</summary>
        Unspecified = 0,

        /// <summary>The Object value.</summary>
        Object = 1,

        /// <summary>The Variable value.</summary>
        Variable = 2,

        /// <summary>The Method value.</summary>
        Method = 4,

        /// <summary>The ObjectType value.</summary>
        ObjectType = 8,

        /// <summary>The VariableType value.</summary>
        VariableType = 16,

        /// <summary>The ReferenceType value.</summary>
        ReferenceType = 32,

        /// <summary>The DataType value.</summary>
        DataType = 64,

        /// <summary>The View value.</summary>
        View = 128
    }
    #endregion

    #region OpenFileMode Enumeration
    /// <summary>
    /// The OpenFileMode enumeration.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public enum OpenFileMode
    {
        /// <summary>The Read value.</summary>
        Read = 1,

        /// <summary>The Write value.</summary>
        Write = 2,

        /// <summary>The EraseExisting value.</summary>
        EraseExisting = 4,

        /// <summary>The Append value.</summary>
        Append = 8
    }
    #endregion

    #region OverrideValueHandling Enumeration
    /// <summary>
    /// The OverrideValueHandling enumeration.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public enum OverrideValueHandling
    {
        /// <summary>The Disabled value.</summary>
        Disabled = 0,

        /// <summary>The LastUsableValue value.</summary>
        LastUsableValue = 1,

        /// <summary>The OverrideValue value.</summary>
        OverrideValue = 2
    }
    #endregion

    #region PerformUpdateType Enumeration
    /// <summary>
    /// The PerformUpdateType enumeration.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public enum PerformUpdateType
    {
        /// <summary>The Insert value.</summary>
        Insert = 1,

        /// <summary>The Replace value.</summary>
        Replace = 2,

        /// <summary>The Update value.</summary>
        Update = 3,

        /// <summary>The Remove value.</summary>
        Remove = 4
    }
    #endregion

    #region PermissionType Enumeration
    /// <summary>
    /// The PermissionType enumeration.
    /// </summary>
    [Flags]
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public enum PermissionType : uint
    {
        /// <summary>The None value.</summary>
        None = 0,

        /// <summary>The Browse value.</summary>
        Browse = 1,

        /// <summary>The ReadRolePermissions value.</summary>
        ReadRolePermissions = 2,

        /// <summary>The WriteAttribute value.</summary>
        WriteAttribute = 4,

        /// <summary>The WriteRolePermissions value.</summary>
        WriteRolePermissions = 8,

        /// <summary>The WriteHistorizing value.</summary>
        WriteHistorizing = 16,

        /// <summary>The Read value.</summary>
        Read = 32,

        /// <summary>The Write value.</summary>
        Write = 64,

        /// <summary>The ReadHistory value.</summary>
        ReadHistory = 128,

        /// <summary>The InsertHistory value.</summary>
        InsertHistory = 256,

        /// <summary>The ModifyHistory value.</summary>
        ModifyHistory = 512,

        /// <summary>The DeleteHistory value.</summary>
        DeleteHistory = 1024,

        /// <summary>The ReceiveEvents value.</summary>
        ReceiveEvents = 2048,

        /// <summary>The Call value.</summary>
        Call = 4096,

        /// <summary>The AddReference value.</summary>
        AddReference = 8192,

        /// <summary>The RemoveReference value.</summary>
        RemoveReference = 16384,

        /// <summary>The DeleteNode value.</summary>
        DeleteNode = 32768,

        /// <summary>The AddNode value.</summary>
        AddNode = 65536
    }
    #endregion

    #region PortIdSubtype Enumeration
    /// <summary>
    /// The PortIdSubtype enumeration.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public enum PortIdSubtype
    {
        /// <summary>The InterfaceAlias value.</summary>
        InterfaceAlias = 1,

        /// <summary>The PortComponent value.</summary>
        PortComponent = 2,

        /// <summary>The MacAddress value.</summary>
        MacAddress = 3,

        /// <summary>The NetworkAddress value.</summary>
        NetworkAddress = 4,

        /// <summary>The InterfaceName value.</summary>
        InterfaceName = 5,

        /// <summary>The AgentCircuitId value.</summary>
        AgentCircuitId = 6,

        /// <summary>The Local value.</summary>
        Local = 7
    }
    #endregion

    #region PubSubConfigurationRefMask Enumeration
    /// <summary>
    /// The PubSubConfigurationRefMask enumeration.
    /// </summary>
    [Flags]
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public enum PubSubConfigurationRefMask : uint
    {
        /// <summary>The None value.</summary>
        None = 0,

        /// <summary>The ElementAdd value.</summary>
        ElementAdd = 1,

        /// <summary>The ElementMatch value.</summary>
        ElementMatch = 2,

        /// <summary>The ElementModify value.</summary>
        ElementModify = 4,

        /// <summary>The ElementRemove value.</summary>
        ElementRemove = 8,

        /// <summary>The ReferenceWriter value.</summary>
        ReferenceWriter = 16,

        /// <summary>The ReferenceReader value.</summary>
        ReferenceReader = 32,

        /// <summary>The ReferenceWriterGroup value.</summary>
        ReferenceWriterGroup = 64,

        /// <summary>The ReferenceReaderGroup value.</summary>
        ReferenceReaderGroup = 128,

        /// <summary>The ReferenceConnection value.</summary>
        ReferenceConnection = 256,

        /// <summary>The ReferencePubDataset value.</summary>
        ReferencePubDataset = 512,

        /// <summary>The ReferenceSubDataset value.</summary>
        ReferenceSubDataset = 1024,

        /// <summary>The ReferenceSecurityGroup value.</summary>
        ReferenceSecurityGroup = 2048,

        /// <summary>The ReferencePushTarget value.</summary>
        ReferencePushTarget = 4096
    }
    #endregion

    #region SecurityTokenRequestType Enumeration
    /// <summary>
    /// The SecurityTokenRequestType enumeration.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public enum SecurityTokenRequestType
    {
        /// <summary>The Issue value.</summary>
        Issue = 0,

        /// <summary>The Renew value.</summary>
        Renew = 1
    }
    #endregion

    #region ServerState Enumeration
    /// <summary>
    /// The ServerState enumeration.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public enum ServerState
    {
        /// <summary>The Running value.</summary>
        Running = 0,

        /// <summary>The Failed value.</summary>
        Failed = 1,

        /// <summary>The NoConfiguration value.</summary>
        NoConfiguration = 2,

        /// <summary>The Suspended value.</summary>
        Suspended = 3,

        /// <summary>The Shutdown value.</summary>
        Shutdown = 4,

        /// <summary>The Test value.</summary>
        Test = 5,

        /// <summary>The CommunicationFault value.</summary>
        CommunicationFault = 6,

        /// <summary>The Unknown value.</summary>
        Unknown = 7
    }
    #endregion

    #region StructureType Enumeration
    /// <summary>
    /// The StructureType enumeration.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public enum StructureType
    {
        /// <summary>The Structure value.</summary>
        Structure = 0,

        /// <summary>The StructureWithOptionalFields value.</summary>
        StructureWithOptionalFields = 1,

        /// <summary>The Union value.</summary>
        Union = 2,

        /// <summary>The StructureWithSubtypedValues value.</summary>
        StructureWithSubtypedValues = 3,

        /// <summary>The UnionWithSubtypedValues value.</summary>
        UnionWithSubtypedValues = 4
    }
    #endregion

    #region TimestampsToReturn Enumeration
    /// <summary>
    /// The TimestampsToReturn enumeration.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public enum TimestampsToReturn
    {
        /// <summary>The Source value.</summary>
        Source = 0,

        /// <summary>The Server value.</summary>
        Server = 1,

        /// <summary>The Both value.</summary>
        Both = 2,

        /// <summary>The Neither value.</summary>
        Neither = 3,

        /// <summary>The Invalid value.</summary>
        Invalid = 4
    }
    #endregion

    #region TrustListMasks Enumeration
    /// <summary>
    /// The TrustListMasks enumeration.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public enum TrustListMasks
    {
        /// <summary>The None value.</summary>
        None = 0,

        /// <summary>The TrustedCertificates value.</summary>
        TrustedCertificates = 1,

        /// <summary>The TrustedCrls value.</summary>
        TrustedCrls = 2,

        /// <summary>The IssuerCertificates value.</summary>
        IssuerCertificates = 4,

        /// <summary>The IssuerCrls value.</summary>
        IssuerCrls = 8,

        /// <summary>The All value.</summary>
        All = 15
    }
    #endregion

    #region TsnFailureCode Enumeration
    /// <summary>
    /// The TsnFailureCode enumeration.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public enum TsnFailureCode
    {
        /// <summary>The NoFailure value.</summary>
        NoFailure = 0,

        /// <summary>The InsufficientBandwidth value.</summary>
        InsufficientBandwidth = 1,

        /// <summary>The InsufficientResources value.</summary>
        InsufficientResources = 2,

        /// <summary>The InsufficientTrafficClassBandwidth value.</summary>
        InsufficientTrafficClassBandwidth = 3,

        /// <summary>The StreamIdInUse value.</summary>
        StreamIdInUse = 4,

        /// <summary>The StreamDestinationAddressInUse value.</summary>
        StreamDestinationAddressInUse = 5,

        /// <summary>The StreamPreemptedByHigherRank value.</summary>
        StreamPreemptedByHigherRank = 6,

        /// <summary>The LatencyHasChanged value.</summary>
        LatencyHasChanged = 7,

        /// <summary>The EgressPortNotAvbCapable value.</summary>
        EgressPortNotAvbCapable = 8,

        /// <summary>The UseDifferentDestinationAddress value.</summary>
        UseDifferentDestinationAddress = 9,

        /// <summary>The OutOfMsrpResources value.</summary>
        OutOfMsrpResources = 10,

        /// <summary>The OutOfMmrpResources value.</summary>
        OutOfMmrpResources = 11,

        /// <summary>The CannotStoreDestinationAddress value.</summary>
        CannotStoreDestinationAddress = 12,

        /// <summary>The PriorityIsNotAnSrcClass value.</summary>
        PriorityIsNotAnSrcClass = 13,

        /// <summary>The MaxFrameSizeTooLarge value.</summary>
        MaxFrameSizeTooLarge = 14,

        /// <summary>The MaxFanInPortsLimitReached value.</summary>
        MaxFanInPortsLimitReached = 15,

        /// <summary>The FirstValueChangedForStreamId value.</summary>
        FirstValueChangedForStreamId = 16,

        /// <summary>The VlanBlockedOnEgress value.</summary>
        VlanBlockedOnEgress = 17,

        /// <summary>The VlanTaggingDisabledOnEgress value.</summary>
        VlanTaggingDisabledOnEgress = 18,

        /// <summary>The SrClassPriorityMismatch value.</summary>
        SrClassPriorityMismatch = 19,

        /// <summary>The FeatureNotPropagated value.</summary>
        FeatureNotPropagated = 20,

        /// <summary>The MaxLatencyExceeded value.</summary>
        MaxLatencyExceeded = 21,

        /// <summary>The BridgeDoesNotProvideNetworkId value.</summary>
        BridgeDoesNotProvideNetworkId = 22,

        /// <summary>The StreamTransformNotSupported value.</summary>
        StreamTransformNotSupported = 23,

        /// <summary>The StreamIdTypeNotSupported value.</summary>
        StreamIdTypeNotSupported = 24,

        /// <summary>The FeatureNotSupported value.</summary>
        FeatureNotSupported = 25
    }
    #endregion

    #region TsnListenerStatus Enumeration
    /// <summary>
    /// The TsnListenerStatus enumeration.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public enum TsnListenerStatus
    {
        /// <summary>The None value.</summary>
        None = 0,

        /// <summary>The Ready value.</summary>
        Ready = 1,

        /// <summary>The PartialFailed value.</summary>
        PartialFailed = 2,

        /// <summary>The Failed value.</summary>
        Failed = 3
    }
    #endregion

    #region TsnStreamState Enumeration
    /// <summary>
    /// The TsnStreamState enumeration.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public enum TsnStreamState
    {
        /// <summary>The Disabled value.</summary>
        Disabled = 0,

        /// <summary>The Configuring value.</summary>
        Configuring = 1,

        /// <summary>The Ready value.</summary>
        Ready = 2,

        /// <summary>The Operational value.</summary>
        Operational = 3,

        /// <summary>The Error value.</summary>
        Error = 4
    }
    #endregion

    #region TsnTalkerStatus Enumeration
    /// <summary>
    /// The TsnTalkerStatus enumeration.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public enum TsnTalkerStatus
    {
        /// <summary>The None value.</summary>
        None = 0,

        /// <summary>The Ready value.</summary>
        Ready = 1,

        /// <summary>The Failed value.</summary>
        Failed = 2
    }
    #endregion

    #region UserTokenType Enumeration
    /// <summary>
    /// The UserTokenType enumeration.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public enum UserTokenType
    {
        /// <summary>The Anonymous value.</summary>
        Anonymous = 0,

        /// <summary>The UserName value.</summary>
        UserName = 1,

        /// <summary>The Certificate value.</summary>
        Certificate = 2,

        /// <summary>The IssuedToken value.</summary>
        IssuedToken = 3
    }
    #endregion
}
