using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace Opc.Ua.Onboarding
{
    #region Namespaces Class
    /// <summary>
    /// The namespace URIs the model uses.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    public static partial class Namespaces
    {
        /// <summary>
        /// The URI of the OPC UA namespace.
        /// </summary>
        public const string OpcUa = Opc.Ua.Namespaces.OpcUa;

        /// <summary>
        /// The URI of the Onboarding namespace.
        /// </summary>
        public const string OpcUaOnboarding = "http://opcfoundation.org/UA/Onboarding/";

        /// <summary>
        /// The URI of the Onboarding namespace.
        /// </summary>
        public const string Onboarding = OpcUaOnboarding;

        /// <summary>
        /// The URI of the Onboarding XML schema.
        /// </summary>
        public const string OpcUaOnboardingXsd = "http://opcfoundation.org/UA/Onboarding/Types.xsd";

    }
    #endregion

    #region Objects Class
    /// <summary>
    /// The numeric identifiers of the Object nodes of the model.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    public static partial class Objects
    {
        /// <summary>
        /// The identifier for the CertificateAuthorityType_Encoding_DefaultBinary Object.
        /// </summary>
        public const uint CertificateAuthorityType_Encoding_DefaultBinary = 1439u;

        /// <summary>
        /// The identifier for the CertificateAuthorityType_Encoding_DefaultXml Object.
        /// </summary>
        public const uint CertificateAuthorityType_Encoding_DefaultXml = 1463u;

        /// <summary>
        /// The identifier for the CompositeIdentityTicketType_Encoding_DefaultBinary Object.
        /// </summary>
        public const uint CompositeIdentityTicketType_Encoding_DefaultBinary = 1442u;

        /// <summary>
        /// The identifier for the CompositeIdentityTicketType_Encoding_DefaultXml Object.
        /// </summary>
        public const uint CompositeIdentityTicketType_Encoding_DefaultXml = 1466u;

        /// <summary>
        /// The identifier for the DeviceIdentityTicketType_Encoding_DefaultBinary Object.
        /// </summary>
        public const uint DeviceIdentityTicketType_Encoding_DefaultBinary = 1441u;

        /// <summary>
        /// The identifier for the DeviceIdentityTicketType_Encoding_DefaultXml Object.
        /// </summary>
        public const uint DeviceIdentityTicketType_Encoding_DefaultXml = 1465u;

        /// <summary>
        /// The identifier for the DeviceRegistrar_Administration_DeviceIdentityAuthorities Object.
        /// </summary>
        public const uint DeviceRegistrar_Administration_DeviceIdentityAuthorities = 1393u;

        /// <summary>
        /// The identifier for the ManagerDescription_Encoding_DefaultBinary Object.
        /// </summary>
        public const uint ManagerDescription_Encoding_DefaultBinary = 4206u;

        /// <summary>
        /// The identifier for the ManagerDescription_Encoding_DefaultXml Object.
        /// </summary>
        public const uint ManagerDescription_Encoding_DefaultXml = 4207u;

        /// <summary>
        /// The identifier for the TicketListType_Encoding_DefaultBinary Object.
        /// </summary>
        public const uint TicketListType_Encoding_DefaultBinary = 1443u;

        /// <summary>
        /// The identifier for the TicketListType_Encoding_DefaultXml Object.
        /// </summary>
        public const uint TicketListType_Encoding_DefaultXml = 1467u;

        /// <summary>
        /// The identifier for the WellKnownRole_RegistrarAdmin Object.
        /// </summary>
        public const uint WellKnownRole_RegistrarAdmin = 5034u;

    }
    #endregion

    #region Methods Class
    /// <summary>
    /// The numeric identifiers of the Method nodes of the model.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    public static partial class Methods
    {
        /// <summary>
        /// The identifier for the DeviceRegistrarAdminType_RegisterTickets Method.
        /// </summary>
        public const uint DeviceRegistrarAdminType_RegisterTickets = 1176u;

        /// <summary>
        /// The identifier for the DeviceRegistrarAdminType_UnregisterTickets Method.
        /// </summary>
        public const uint DeviceRegistrarAdminType_UnregisterTickets = 1179u;

        /// <summary>
        /// The identifier for the DeviceRegistrarType_Administration_DeviceIdentityAuthorities_GetPosition Method.
        /// </summary>
        public const uint DeviceRegistrarType_Administration_DeviceIdentityAuthorities_GetPosition = 1326u;

        /// <summary>
        /// The identifier for the DeviceRegistrarType_Administration_DeviceIdentityAuthorities_OpenWithMasks Method.
        /// </summary>
        public const uint DeviceRegistrarType_Administration_DeviceIdentityAuthorities_OpenWithMasks = 1334u;

        /// <summary>
        /// The identifier for the DeviceRegistrarType_Administration_DeviceIdentityAuthorities_SetPosition Method.
        /// </summary>
        public const uint DeviceRegistrarType_Administration_DeviceIdentityAuthorities_SetPosition = 1329u;

        /// <summary>
        /// The identifier for the DeviceRegistrarType_Administration_DeviceIdentityAuthorities_Write Method.
        /// </summary>
        public const uint DeviceRegistrarType_Administration_DeviceIdentityAuthorities_Write = 1324u;

        /// <summary>
        /// The identifier for the DeviceRegistrar_Administration_DeviceIdentityAuthorities_GetPosition Method.
        /// </summary>
        public const uint DeviceRegistrar_Administration_DeviceIdentityAuthorities_GetPosition = 1411u;

        /// <summary>
        /// The identifier for the DeviceRegistrar_Administration_DeviceIdentityAuthorities_OpenWithMasks Method.
        /// </summary>
        public const uint DeviceRegistrar_Administration_DeviceIdentityAuthorities_OpenWithMasks = 1419u;

        /// <summary>
        /// The identifier for the DeviceRegistrar_Administration_DeviceIdentityAuthorities_SetPosition Method.
        /// </summary>
        public const uint DeviceRegistrar_Administration_DeviceIdentityAuthorities_SetPosition = 1414u;

        /// <summary>
        /// The identifier for the DeviceRegistrar_Administration_DeviceIdentityAuthorities_Write Method.
        /// </summary>
        public const uint DeviceRegistrar_Administration_DeviceIdentityAuthorities_Write = 1409u;

        /// <summary>
        /// The identifier for the GetManagersMethodType Method.
        /// </summary>
        public const uint GetManagersMethodType = 1498u;

        /// <summary>
        /// The identifier for the ProvideIdentitiesMethodType Method.
        /// </summary>
        public const uint ProvideIdentitiesMethodType = 1254u;

        /// <summary>
        /// The identifier for the RegisterDeviceEndpointMethodType Method.
        /// </summary>
        public const uint RegisterDeviceEndpointMethodType = 1257u;

        /// <summary>
        /// The identifier for the RegisterManagedApplicationMethodType Method.
        /// </summary>
        public const uint RegisterManagedApplicationMethodType = 1500u;

        /// <summary>
        /// The identifier for the RegisterTicketsMethodType Method.
        /// </summary>
        public const uint RegisterTicketsMethodType = 1169u;

        /// <summary>
        /// The identifier for the RequestTicketsMethodType Method.
        /// </summary>
        public const uint RequestTicketsMethodType = 1429u;

        /// <summary>
        /// The identifier for the SetRegistrarEndpointsMethodType Method.
        /// </summary>
        public const uint SetRegistrarEndpointsMethodType = 1431u;

        /// <summary>
        /// The identifier for the UnregisterTicketsMethodType Method.
        /// </summary>
        public const uint UnregisterTicketsMethodType = 1172u;

        /// <summary>
        /// The identifier for the UpdateSoftwareStatusMethodType Method.
        /// </summary>
        public const uint UpdateSoftwareStatusMethodType = 1496u;

    }
    #endregion

    #region Variables Class
    /// <summary>
    /// The numeric identifiers of the Variable nodes of the model.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    public static partial class Variables
    {
        /// <summary>
        /// The identifier for the DeviceRegistrarType_Administration_DeviceIdentityAuthorities_GetPosition_InputArguments Variable.
        /// </summary>
        public const uint DeviceRegistrarType_Administration_DeviceIdentityAuthorities_GetPosition_InputArguments = 1327u;

        /// <summary>
        /// The identifier for the DeviceRegistrarType_Administration_DeviceIdentityAuthorities_GetPosition_OutputArguments Variable.
        /// </summary>
        public const uint DeviceRegistrarType_Administration_DeviceIdentityAuthorities_GetPosition_OutputArguments = 1328u;

        /// <summary>
        /// The identifier for the DeviceRegistrarType_Administration_DeviceIdentityAuthorities_LastUpdateTime Variable.
        /// </summary>
        public const uint DeviceRegistrarType_Administration_DeviceIdentityAuthorities_LastUpdateTime = 1331u;

        /// <summary>
        /// The identifier for the DeviceRegistrarType_Administration_DeviceIdentityAuthorities_OpenWithMasks_InputArguments Variable.
        /// </summary>
        public const uint DeviceRegistrarType_Administration_DeviceIdentityAuthorities_OpenWithMasks_InputArguments = 1335u;

        /// <summary>
        /// The identifier for the DeviceRegistrarType_Administration_DeviceIdentityAuthorities_OpenWithMasks_OutputArguments Variable.
        /// </summary>
        public const uint DeviceRegistrarType_Administration_DeviceIdentityAuthorities_OpenWithMasks_OutputArguments = 1336u;

        /// <summary>
        /// The identifier for the DeviceRegistrarType_Administration_DeviceIdentityAuthorities_SetPosition_InputArguments Variable.
        /// </summary>
        public const uint DeviceRegistrarType_Administration_DeviceIdentityAuthorities_SetPosition_InputArguments = 1330u;

        /// <summary>
        /// The identifier for the DeviceRegistrarType_Administration_DeviceIdentityAuthorities_Write_InputArguments Variable.
        /// </summary>
        public const uint DeviceRegistrarType_Administration_DeviceIdentityAuthorities_Write_InputArguments = 1325u;

        /// <summary>
        /// The identifier for the DeviceRegistrar_Administration_DeviceIdentityAuthorities_GetPosition_InputArguments Variable.
        /// </summary>
        public const uint DeviceRegistrar_Administration_DeviceIdentityAuthorities_GetPosition_InputArguments = 1412u;

        /// <summary>
        /// The identifier for the DeviceRegistrar_Administration_DeviceIdentityAuthorities_GetPosition_OutputArguments Variable.
        /// </summary>
        public const uint DeviceRegistrar_Administration_DeviceIdentityAuthorities_GetPosition_OutputArguments = 1413u;

        /// <summary>
        /// The identifier for the DeviceRegistrar_Administration_DeviceIdentityAuthorities_LastUpdateTime Variable.
        /// </summary>
        public const uint DeviceRegistrar_Administration_DeviceIdentityAuthorities_LastUpdateTime = 1416u;

        /// <summary>
        /// The identifier for the DeviceRegistrar_Administration_DeviceIdentityAuthorities_OpenWithMasks_InputArguments Variable.
        /// </summary>
        public const uint DeviceRegistrar_Administration_DeviceIdentityAuthorities_OpenWithMasks_InputArguments = 1420u;

        /// <summary>
        /// The identifier for the DeviceRegistrar_Administration_DeviceIdentityAuthorities_OpenWithMasks_OutputArguments Variable.
        /// </summary>
        public const uint DeviceRegistrar_Administration_DeviceIdentityAuthorities_OpenWithMasks_OutputArguments = 1421u;

        /// <summary>
        /// The identifier for the DeviceRegistrar_Administration_DeviceIdentityAuthorities_SetPosition_InputArguments Variable.
        /// </summary>
        public const uint DeviceRegistrar_Administration_DeviceIdentityAuthorities_SetPosition_InputArguments = 1415u;

        /// <summary>
        /// The identifier for the DeviceRegistrar_Administration_DeviceIdentityAuthorities_Write_InputArguments Variable.
        /// </summary>
        public const uint DeviceRegistrar_Administration_DeviceIdentityAuthorities_Write_InputArguments = 1410u;

    }
    #endregion

    #region DataTypes Class
    /// <summary>
    /// The numeric identifiers of the DataType nodes of the model.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    public static partial class DataTypes
    {
        /// <summary>
        /// The identifier for the BaseTicketType DataType.
        /// </summary>
        public const uint BaseTicketType = 1165u;

        /// <summary>
        /// The identifier of the Boolean DataType of namespace 0.
        /// </summary>
        public const uint Boolean = Opc.Ua.DataTypes.Boolean;

        /// <summary>
        /// The identifier of the ByteString DataType of namespace 0.
        /// </summary>
        public const uint ByteString = Opc.Ua.DataTypes.ByteString;

        /// <summary>
        /// The identifier for the CertificateAuthorityType DataType.
        /// </summary>
        public const uint CertificateAuthorityType = 1164u;

        /// <summary>
        /// The identifier for the CompositeIdentityTicketType DataType.
        /// </summary>
        public const uint CompositeIdentityTicketType = 1167u;

        /// <summary>
        /// The identifier for the DeviceIdentityTicketType DataType.
        /// </summary>
        public const uint DeviceIdentityTicketType = 1166u;

        /// <summary>
        /// The identifier of the LocalizedText DataType of namespace 0.
        /// </summary>
        public const uint LocalizedText = Opc.Ua.DataTypes.LocalizedText;

        /// <summary>
        /// The identifier for the ManagerDescription DataType.
        /// </summary>
        public const uint ManagerDescription = 1495u;

        /// <summary>
        /// The identifier of the NodeId DataType of namespace 0.
        /// </summary>
        public const uint NodeId = Opc.Ua.DataTypes.NodeId;

        /// <summary>
        /// The identifier of the String DataType of namespace 0.
        /// </summary>
        public const uint String = Opc.Ua.DataTypes.String;

        /// <summary>
        /// The identifier for the TicketListType DataType.
        /// </summary>
        public const uint TicketListType = 1168u;

        /// <summary>
        /// The identifier of the UInt16 DataType of namespace 0.
        /// </summary>
        public const uint UInt16 = Opc.Ua.DataTypes.UInt16;

        /// <summary>
        /// The identifier of the UriString DataType of namespace 0.
        /// </summary>
        public const uint UriString = Opc.Ua.DataTypes.UriString;

        /// <summary>
        /// The identifier of the UtcTime DataType of namespace 0.
        /// </summary>
        public const uint UtcTime = Opc.Ua.DataTypes.UtcTime;

    }
    #endregion

    #region ObjectTypes Class
    /// <summary>
    /// The numeric identifiers of the ObjectType nodes of the model.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    public static partial class ObjectTypes
    {
        /// <summary>
        /// The identifier for the DeviceIdentityAcceptedAuditEventType ObjectType.
        /// </summary>
        public const uint DeviceIdentityAcceptedAuditEventType = 1533u;

        /// <summary>
        /// The identifier for the DeviceRegistrarAdminType ObjectType.
        /// </summary>
        public const uint DeviceRegistrarAdminType = 1175u;

        /// <summary>
        /// The identifier for the DeviceRegistrarType ObjectType.
        /// </summary>
        public const uint DeviceRegistrarType = 1259u;

        /// <summary>
        /// The identifier for the DeviceRegistrationAuditEventType ObjectType.
        /// </summary>
        public const uint DeviceRegistrationAuditEventType = 1517u;

        /// <summary>
        /// The identifier for the DeviceSoftwareUpdatedAuditEventType ObjectType.
        /// </summary>
        public const uint DeviceSoftwareUpdatedAuditEventType = 1552u;

    }
    #endregion

    #region ObjectIds Class
    /// <summary>
    /// The identifiers of the Object nodes of the model.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    public static partial class ObjectIds
    {
        /// <summary>
        /// The identifier for the CertificateAuthorityType_Encoding_DefaultBinary Object.
        /// </summary>
        public static readonly ExpandedNodeId CertificateAuthorityType_Encoding_DefaultBinary = new ExpandedNodeId(Objects.CertificateAuthorityType_Encoding_DefaultBinary, Namespaces.OpcUaOnboarding);

        /// <summary>
        /// The identifier for the CertificateAuthorityType_Encoding_DefaultXml Object.
        /// </summary>
        public static readonly ExpandedNodeId CertificateAuthorityType_Encoding_DefaultXml = new ExpandedNodeId(Objects.CertificateAuthorityType_Encoding_DefaultXml, Namespaces.OpcUaOnboarding);

        /// <summary>
        /// The identifier for the CompositeIdentityTicketType_Encoding_DefaultBinary Object.
        /// </summary>
        public static readonly ExpandedNodeId CompositeIdentityTicketType_Encoding_DefaultBinary = new ExpandedNodeId(Objects.CompositeIdentityTicketType_Encoding_DefaultBinary, Namespaces.OpcUaOnboarding);

        /// <summary>
        /// The identifier for the CompositeIdentityTicketType_Encoding_DefaultXml Object.
        /// </summary>
        public static readonly ExpandedNodeId CompositeIdentityTicketType_Encoding_DefaultXml = new ExpandedNodeId(Objects.CompositeIdentityTicketType_Encoding_DefaultXml, Namespaces.OpcUaOnboarding);

        /// <summary>
        /// The identifier for the DeviceIdentityTicketType_Encoding_DefaultBinary Object.
        /// </summary>
        public static readonly ExpandedNodeId DeviceIdentityTicketType_Encoding_DefaultBinary = new ExpandedNodeId(Objects.DeviceIdentityTicketType_Encoding_DefaultBinary, Namespaces.OpcUaOnboarding);

        /// <summary>
        /// The identifier for the DeviceIdentityTicketType_Encoding_DefaultXml Object.
        /// </summary>
        public static readonly ExpandedNodeId DeviceIdentityTicketType_Encoding_DefaultXml = new ExpandedNodeId(Objects.DeviceIdentityTicketType_Encoding_DefaultXml, Namespaces.OpcUaOnboarding);

        /// <summary>
        /// The identifier for the ManagerDescription_Encoding_DefaultBinary Object.
        /// </summary>
        public static readonly ExpandedNodeId ManagerDescription_Encoding_DefaultBinary = new ExpandedNodeId(Objects.ManagerDescription_Encoding_DefaultBinary, Namespaces.OpcUaOnboarding);

        /// <summary>
        /// The identifier for the ManagerDescription_Encoding_DefaultXml Object.
        /// </summary>
        public static readonly ExpandedNodeId ManagerDescription_Encoding_DefaultXml = new ExpandedNodeId(Objects.ManagerDescription_Encoding_DefaultXml, Namespaces.OpcUaOnboarding);

        /// <summary>
        /// The identifier of the ModellingRule_Mandatory Object of namespace 0.
        /// </summary>
        public static readonly NodeId ModellingRule_Mandatory = Opc.Ua.ObjectIds.ModellingRule_Mandatory;

        /// <summary>
        /// The identifier for the TicketListType_Encoding_DefaultBinary Object.
        /// </summary>
        public static readonly ExpandedNodeId TicketListType_Encoding_DefaultBinary = new ExpandedNodeId(Objects.TicketListType_Encoding_DefaultBinary, Namespaces.OpcUaOnboarding);

        /// <summary>
        /// The identifier for the TicketListType_Encoding_DefaultXml Object.
        /// </summary>
        public static readonly ExpandedNodeId TicketListType_Encoding_DefaultXml = new ExpandedNodeId(Objects.TicketListType_Encoding_DefaultXml, Namespaces.OpcUaOnboarding);

        /// <summary>
        /// The identifier for the WellKnownRole_RegistrarAdmin Object.
        /// </summary>
        public static readonly ExpandedNodeId WellKnownRole_RegistrarAdmin = new ExpandedNodeId(Objects.WellKnownRole_RegistrarAdmin, Namespaces.OpcUaOnboarding);

    }
    #endregion

    #region ObjectTypeIds Class
    /// <summary>
    /// The identifiers of the ObjectType nodes of the model.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    public static partial class ObjectTypeIds
    {
        /// <summary>
        /// The identifier for the DeviceIdentityAcceptedAuditEventType ObjectType.
        /// </summary>
        public static readonly ExpandedNodeId DeviceIdentityAcceptedAuditEventType = new ExpandedNodeId(ObjectTypes.DeviceIdentityAcceptedAuditEventType, Namespaces.OpcUaOnboarding);

        /// <summary>
        /// The identifier for the DeviceRegistrarAdminType ObjectType.
        /// </summary>
        public static readonly ExpandedNodeId DeviceRegistrarAdminType = new ExpandedNodeId(ObjectTypes.DeviceRegistrarAdminType, Namespaces.OpcUaOnboarding);

        /// <summary>
        /// The identifier for the DeviceRegistrarType ObjectType.
        /// </summary>
        public static readonly ExpandedNodeId DeviceRegistrarType = new ExpandedNodeId(ObjectTypes.DeviceRegistrarType, Namespaces.OpcUaOnboarding);

        /// <summary>
        /// The identifier for the DeviceRegistrationAuditEventType ObjectType.
        /// </summary>
        public static readonly ExpandedNodeId DeviceRegistrationAuditEventType = new ExpandedNodeId(ObjectTypes.DeviceRegistrationAuditEventType, Namespaces.OpcUaOnboarding);

        /// <summary>
        /// The identifier for the DeviceSoftwareUpdatedAuditEventType ObjectType.
        /// </summary>
        public static readonly ExpandedNodeId DeviceSoftwareUpdatedAuditEventType = new ExpandedNodeId(ObjectTypes.DeviceSoftwareUpdatedAuditEventType, Namespaces.OpcUaOnboarding);

        /// <summary>
        /// The identifier of the TrustListType ObjectType of namespace 0.
        /// </summary>
        public static readonly NodeId TrustListType = Opc.Ua.ObjectTypeIds.TrustListType;

    }
    #endregion

    #region MethodIds Class
    /// <summary>
    /// The identifiers of the Method nodes of the model.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    public static partial class MethodIds
    {
        /// <summary>
        /// The identifier for the DeviceRegistrarAdminType_RegisterTickets Method.
        /// </summary>
        public static readonly ExpandedNodeId DeviceRegistrarAdminType_RegisterTickets = new ExpandedNodeId(Methods.DeviceRegistrarAdminType_RegisterTickets, Namespaces.OpcUaOnboarding);

        /// <summary>
        /// The identifier for the DeviceRegistrarAdminType_UnregisterTickets Method.
        /// </summary>
        public static readonly ExpandedNodeId DeviceRegistrarAdminType_UnregisterTickets = new ExpandedNodeId(Methods.DeviceRegistrarAdminType_UnregisterTickets, Namespaces.OpcUaOnboarding);

        /// <summary>
        /// The identifier for the GetManagersMethodType Method.
        /// </summary>
        public static readonly ExpandedNodeId GetManagersMethodType = new ExpandedNodeId(Methods.GetManagersMethodType, Namespaces.OpcUaOnboarding);

        /// <summary>
        /// The identifier for the ProvideIdentitiesMethodType Method.
        /// </summary>
        public static readonly ExpandedNodeId ProvideIdentitiesMethodType = new ExpandedNodeId(Methods.ProvideIdentitiesMethodType, Namespaces.OpcUaOnboarding);

        /// <summary>
        /// The identifier for the RegisterDeviceEndpointMethodType Method.
        /// </summary>
        public static readonly ExpandedNodeId RegisterDeviceEndpointMethodType = new ExpandedNodeId(Methods.RegisterDeviceEndpointMethodType, Namespaces.OpcUaOnboarding);

        /// <summary>
        /// The identifier for the RegisterManagedApplicationMethodType Method.
        /// </summary>
        public static readonly ExpandedNodeId RegisterManagedApplicationMethodType = new ExpandedNodeId(Methods.RegisterManagedApplicationMethodType, Namespaces.OpcUaOnboarding);

        /// <summary>
        /// The identifier for the RegisterTicketsMethodType Method.
        /// </summary>
        public static readonly ExpandedNodeId RegisterTicketsMethodType = new ExpandedNodeId(Methods.RegisterTicketsMethodType, Namespaces.OpcUaOnboarding);

        /// <summary>
        /// The identifier for the RequestTicketsMethodType Method.
        /// </summary>
        public static readonly ExpandedNodeId RequestTicketsMethodType = new ExpandedNodeId(Methods.RequestTicketsMethodType, Namespaces.OpcUaOnboarding);

        /// <summary>
        /// The identifier for the SetRegistrarEndpointsMethodType Method.
        /// </summary>
        public static readonly ExpandedNodeId SetRegistrarEndpointsMethodType = new ExpandedNodeId(Methods.SetRegistrarEndpointsMethodType, Namespaces.OpcUaOnboarding);

        /// <summary>
        /// The identifier for the UnregisterTicketsMethodType Method.
        /// </summary>
        public static readonly ExpandedNodeId UnregisterTicketsMethodType = new ExpandedNodeId(Methods.UnregisterTicketsMethodType, Namespaces.OpcUaOnboarding);

        /// <summary>
        /// The identifier for the UpdateSoftwareStatusMethodType Method.
        /// </summary>
        public static readonly ExpandedNodeId UpdateSoftwareStatusMethodType = new ExpandedNodeId(Methods.UpdateSoftwareStatusMethodType, Namespaces.OpcUaOnboarding);

    }
    #endregion

    #region DataTypeIds Class
    /// <summary>
    /// The identifiers of the DataType nodes of the model.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    public static partial class DataTypeIds
    {
        /// <summary>
        /// The identifier of the Argument DataType of namespace 0.
        /// </summary>
        public static readonly NodeId Argument = Opc.Ua.DataTypeIds.Argument;

        /// <summary>
        /// The identifier for the BaseTicketType DataType.
        /// </summary>
        public static readonly ExpandedNodeId BaseTicketType = new ExpandedNodeId(DataTypes.BaseTicketType, Namespaces.OpcUaOnboarding);

        /// <summary>
        /// The identifier of the Boolean DataType of namespace 0.
        /// </summary>
        public static readonly NodeId Boolean = Opc.Ua.DataTypeIds.Boolean;

        /// <summary>
        /// The identifier for the CertificateAuthorityType DataType.
        /// </summary>
        public static readonly ExpandedNodeId CertificateAuthorityType = new ExpandedNodeId(DataTypes.CertificateAuthorityType, Namespaces.OpcUaOnboarding);

        /// <summary>
        /// The identifier for the CompositeIdentityTicketType DataType.
        /// </summary>
        public static readonly ExpandedNodeId CompositeIdentityTicketType = new ExpandedNodeId(DataTypes.CompositeIdentityTicketType, Namespaces.OpcUaOnboarding);

        /// <summary>
        /// The identifier for the DeviceIdentityTicketType DataType.
        /// </summary>
        public static readonly ExpandedNodeId DeviceIdentityTicketType = new ExpandedNodeId(DataTypes.DeviceIdentityTicketType, Namespaces.OpcUaOnboarding);

        /// <summary>
        /// The identifier for the ManagerDescription DataType.
        /// </summary>
        public static readonly ExpandedNodeId ManagerDescription = new ExpandedNodeId(DataTypes.ManagerDescription, Namespaces.OpcUaOnboarding);

        /// <summary>
        /// The identifier for the TicketListType DataType.
        /// </summary>
        public static readonly ExpandedNodeId TicketListType = new ExpandedNodeId(DataTypes.TicketListType, Namespaces.OpcUaOnboarding);

        /// <summary>
        /// The identifier of the UInt64 DataType of namespace 0.
        /// </summary>
        public static readonly NodeId UInt64 = Opc.Ua.DataTypeIds.UInt64;

    }
    #endregion

    #region BrowseNames Class
    /// <summary>
    /// The browse names used by the model.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    public static partial class BrowseNames
    {
        /// <summary>
        /// The BrowseName for the Certificate component.
        /// </summary>
        public const string Certificate = "Certificate";

        /// <summary>
        /// The BrowseName for the Composite component.
        /// </summary>
        public const string Composite = "Composite";

        /// <summary>
        /// The BrowseName for the InputArguments component.
        /// </summary>
        public const string InputArguments = "InputArguments";

        /// <summary>
        /// The BrowseName for the OutputArguments component.
        /// </summary>
        public const string OutputArguments = "OutputArguments";

        /// <summary>
        /// The BrowseName for the ProductInstanceUri component.
        /// </summary>
        public const string ProductInstanceUri = "ProductInstanceUri";

        /// <summary>
        /// The BrowseName for the Size component.
        /// </summary>
        public const string Size = "Size";

        /// <summary>
        /// The BrowseName for the Ticket component.
        /// </summary>
        public const string Ticket = "Ticket";

        /// <summary>
        /// The BrowseName for the Writable component.
        /// </summary>
        public const string Writable = "Writable";

    }
    #endregion
}
