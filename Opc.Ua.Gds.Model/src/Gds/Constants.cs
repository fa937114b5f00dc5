using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace Opc.Ua.Gds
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
        /// The URI of the OPC UA namespace, where the browse names of inherited children live.
        /// </summary>
        public const string OpcUaGlobal = Opc.Ua.Namespaces.OpcUa;

        /// <summary>
        /// The URI of the GDS namespace.
        /// </summary>
        public const string OpcUaGds = "http://opcfoundation.org/UA/GDS/";

        /// <summary>
        /// The URI of the GDS namespace.
        /// </summary>
        public const string Gds = OpcUaGds;

        /// <summary>
        /// The URI of the GDS XML schema.
        /// </summary>
        public const string OpcUaGdsXsd = "http://opcfoundation.org/UA/GDS/Types.xsd";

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
        /// The identifier for the ApplicationRecordDataType_Encoding_DefaultBinary Object.
        /// </summary>
        public const uint ApplicationRecordDataType_Encoding_DefaultBinary = 134u;

        /// <summary>
        /// The identifier for the ApplicationRecordDataType_Encoding_DefaultXml Object.
        /// </summary>
        public const uint ApplicationRecordDataType_Encoding_DefaultXml = 127u;

        /// <summary>
        /// The identifier for the CertificateDirectoryType_CertificateGroups Object.
        /// </summary>
        public const uint CertificateDirectoryType_CertificateGroups = 511u;

        /// <summary>
        /// The identifier for the CertificateDirectoryType_CertificateGroups_DefaultApplicationGroup Object.
        /// </summary>
        public const uint CertificateDirectoryType_CertificateGroups_DefaultApplicationGroup = 512u;

        /// <summary>
        /// The identifier for the CertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList Object.
        /// </summary>
        public const uint CertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList = 513u;

        /// <summary>
        /// The identifier for the Directory Object.
        /// </summary>
        public const uint Directory = 141u;

        /// <summary>
        /// The identifier for the DirectoryType_Applications Object.
        /// </summary>
        public const uint DirectoryType_Applications = 14u;

        /// <summary>
        /// The identifier for the Directory_Applications Object.
        /// </summary>
        public const uint Directory_Applications = 142u;

        /// <summary>
        /// The identifier for the Directory_CertificateGroups Object.
        /// </summary>
        public const uint Directory_CertificateGroups = 614u;

        /// <summary>
        /// The identifier for the Directory_CertificateGroups_DefaultApplicationGroup Object.
        /// </summary>
        public const uint Directory_CertificateGroups_DefaultApplicationGroup = 615u;

        /// <summary>
        /// The identifier for the Directory_CertificateGroups_DefaultApplicationGroup_TrustList Object.
        /// </summary>
        public const uint Directory_CertificateGroups_DefaultApplicationGroup_TrustList = 616u;

        /// <summary>
        /// The identifier of the ModellingRule_Mandatory Object of namespace 0.
        /// </summary>
        public const uint ModellingRule_Mandatory = Opc.Ua.Objects.ModellingRule_Mandatory;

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
        /// The identifier for the CertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_OpenCount Variable.
        /// </summary>
        public const uint CertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_OpenCount = 517u;

        /// <summary>
        /// The identifier for the CertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Size Variable.
        /// </summary>
        public const uint CertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Size = 514u;

        /// <summary>
        /// The identifier for the CertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_UserWritable Variable.
        /// </summary>
        public const uint CertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_UserWritable = 516u;

        /// <summary>
        /// The identifier for the CertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Writable Variable.
        /// </summary>
        public const uint CertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Writable = 515u;

        /// <summary>
        /// The identifier for the CertificateDirectoryType_GetCertificateGroups_OutputArguments Variable.
        /// </summary>
        public const uint CertificateDirectoryType_GetCertificateGroups_OutputArguments = 371u;

        /// <summary>
        /// The identifier for the CertificateDirectoryType_GetCertificateStatus_InputArguments Variable.
        /// </summary>
        public const uint CertificateDirectoryType_GetCertificateStatus_InputArguments = 223u;

        /// <summary>
        /// The identifier for the CertificateDirectoryType_GetCertificateStatus_OutputArguments Variable.
        /// </summary>
        public const uint CertificateDirectoryType_GetCertificateStatus_OutputArguments = 224u;

        /// <summary>
        /// The identifier for the CertificateDirectoryType_GetCertificates_InputArguments Variable.
        /// </summary>
        public const uint CertificateDirectoryType_GetCertificates_InputArguments = 90u;

        /// <summary>
        /// The identifier for the CertificateDirectoryType_GetCertificates_OutputArguments Variable.
        /// </summary>
        public const uint CertificateDirectoryType_GetCertificates_OutputArguments = 91u;

        /// <summary>
        /// The identifier for the CertificateDirectoryType_GetTrustList_InputArguments Variable.
        /// </summary>
        public const uint CertificateDirectoryType_GetTrustList_InputArguments = 198u;

        /// <summary>
        /// The identifier for the CertificateDirectoryType_GetTrustList_OutputArguments Variable.
        /// </summary>
        public const uint CertificateDirectoryType_GetTrustList_OutputArguments = 199u;

        /// <summary>
        /// The identifier for the Directory_CertificateGroups_DefaultApplicationGroup_TrustList_OpenCount Variable.
        /// </summary>
        public const uint Directory_CertificateGroups_DefaultApplicationGroup_TrustList_OpenCount = 620u;

        /// <summary>
        /// The identifier for the Directory_CertificateGroups_DefaultApplicationGroup_TrustList_Size Variable.
        /// </summary>
        public const uint Directory_CertificateGroups_DefaultApplicationGroup_TrustList_Size = 617u;

        /// <summary>
        /// The identifier for the Directory_CertificateGroups_DefaultApplicationGroup_TrustList_UserWritable Variable.
        /// </summary>
        public const uint Directory_CertificateGroups_DefaultApplicationGroup_TrustList_UserWritable = 619u;

        /// <summary>
        /// The identifier for the Directory_CertificateGroups_DefaultApplicationGroup_TrustList_Writable Variable.
        /// </summary>
        public const uint Directory_CertificateGroups_DefaultApplicationGroup_TrustList_Writable = 618u;

        /// <summary>
        /// The identifier for the Directory_FindApplications_InputArguments Variable.
        /// </summary>
        public const uint Directory_FindApplications_InputArguments = 144u;

        /// <summary>
        /// The identifier for the Directory_FindApplications_OutputArguments Variable.
        /// </summary>
        public const uint Directory_FindApplications_OutputArguments = 145u;

        /// <summary>
        /// The identifier for the Directory_GetCertificateGroups_OutputArguments Variable.
        /// </summary>
        public const uint Directory_GetCertificateGroups_OutputArguments = 510u;

        /// <summary>
        /// The identifier for the Directory_GetCertificateStatus_InputArguments Variable.
        /// </summary>
        public const uint Directory_GetCertificateStatus_InputArguments = 226u;

        /// <summary>
        /// The identifier for the Directory_GetCertificateStatus_OutputArguments Variable.
        /// </summary>
        public const uint Directory_GetCertificateStatus_OutputArguments = 227u;

        /// <summary>
        /// The identifier for the Directory_GetCertificates_InputArguments Variable.
        /// </summary>
        public const uint Directory_GetCertificates_InputArguments = 175u;

        /// <summary>
        /// The identifier for the Directory_GetCertificates_OutputArguments Variable.
        /// </summary>
        public const uint Directory_GetCertificates_OutputArguments = 176u;

        /// <summary>
        /// The identifier for the Directory_GetTrustList_InputArguments Variable.
        /// </summary>
        public const uint Directory_GetTrustList_InputArguments = 205u;

        /// <summary>
        /// The identifier for the Directory_GetTrustList_OutputArguments Variable.
        /// </summary>
        public const uint Directory_GetTrustList_OutputArguments = 206u;

        /// <summary>
        /// The identifier for the Directory_RegisterApplication_InputArguments Variable.
        /// </summary>
        public const uint Directory_RegisterApplication_InputArguments = 147u;

        /// <summary>
        /// The identifier for the Directory_RegisterApplication_OutputArguments Variable.
        /// </summary>
        public const uint Directory_RegisterApplication_OutputArguments = 148u;

        /// <summary>
        /// The identifier for the Directory_UnregisterApplication_InputArguments Variable.
        /// </summary>
        public const uint Directory_UnregisterApplication_InputArguments = 150u;

        /// <summary>
        /// The identifier for the Directory_UpdateApplication_InputArguments Variable.
        /// </summary>
        public const uint Directory_UpdateApplication_InputArguments = 201u;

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
        /// The identifier for the ApplicationRecordDataType DataType.
        /// </summary>
        public const uint ApplicationRecordDataType = 1u;

        /// <summary>
        /// The identifier of the ApplicationType DataType of namespace 0.
        /// </summary>
        public const uint ApplicationType = Opc.Ua.DataTypes.ApplicationType;

        /// <summary>
        /// The identifier of the Argument DataType of namespace 0.
        /// </summary>
        public const uint Argument = Opc.Ua.DataTypes.Argument;

        /// <summary>
        /// The identifier of the Boolean DataType of namespace 0.
        /// </summary>
        public const uint Boolean = Opc.Ua.DataTypes.Boolean;

        /// <summary>
        /// The identifier of the ByteString DataType of namespace 0.
        /// </summary>
        public const uint ByteString = Opc.Ua.DataTypes.ByteString;

        /// <summary>
        /// The identifier of the ExtensionObject DataType of namespace 0.
        /// </summary>
        public const uint ExtensionObject = (uint)BuiltInType.ExtensionObject;

        /// <summary>
        /// The identifier of the LocalizedText DataType of namespace 0.
        /// </summary>
        public const uint LocalizedText = Opc.Ua.DataTypes.LocalizedText;

        /// <summary>
        /// The identifier of the NodeId DataType of namespace 0.
        /// </summary>
        public const uint NodeId = Opc.Ua.DataTypes.NodeId;

        /// <summary>
        /// The identifier of the String DataType of namespace 0.
        /// </summary>
        public const uint String = Opc.Ua.DataTypes.String;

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
        /// The identifier for the ApplicationRecordDataType_Encoding_DefaultBinary Object.
        /// </summary>
        public static readonly ExpandedNodeId ApplicationRecordDataType_Encoding_DefaultBinary = new ExpandedNodeId(Objects.ApplicationRecordDataType_Encoding_DefaultBinary, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the ApplicationRecordDataType_Encoding_DefaultXml Object.
        /// </summary>
        public static readonly ExpandedNodeId ApplicationRecordDataType_Encoding_DefaultXml = new ExpandedNodeId(Objects.ApplicationRecordDataType_Encoding_DefaultXml, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the Directory Object.
        /// </summary>
        public static readonly ExpandedNodeId Directory = new ExpandedNodeId(Objects.Directory, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the DirectoryType_Applications Object.
        /// </summary>
        public static readonly ExpandedNodeId DirectoryType_Applications = new ExpandedNodeId(Objects.DirectoryType_Applications, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier of the Resources Object of namespace 0.
        /// </summary>
        public static readonly NodeId Resources = Opc.Ua.ObjectIds.Resources;

        /// <summary>
        /// The identifier of the WellKnownRole_Anonymous Object of namespace 0.
        /// </summary>
        public static readonly NodeId WellKnownRole_Anonymous = Opc.Ua.ObjectIds.WellKnownRole_Anonymous;

        /// <summary>
        /// The identifier of the WellKnownRole_AuthenticatedUser Object of namespace 0.
        /// </summary>
        public static readonly NodeId WellKnownRole_AuthenticatedUser = Opc.Ua.ObjectIds.WellKnownRole_AuthenticatedUser;

        /// <summary>
        /// The identifier of the WellKnownRole_SecurityAdmin Object of namespace 0.
        /// </summary>
        public static readonly NodeId WellKnownRole_SecurityAdmin = Opc.Ua.ObjectIds.WellKnownRole_SecurityAdmin;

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
        /// The identifier for the AccessTokenIssuedAuditEventType ObjectType.
        /// </summary>
        public static readonly ExpandedNodeId AccessTokenIssuedAuditEventType = new ExpandedNodeId(ObjectTypes.AccessTokenIssuedAuditEventType, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the AccessTokenRequestedAuditEventType ObjectType.
        /// </summary>
        public static readonly ExpandedNodeId AccessTokenRequestedAuditEventType = new ExpandedNodeId(ObjectTypes.AccessTokenRequestedAuditEventType, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier of the ApplicationConfigurationType ObjectType of namespace 0.
        /// </summary>
        public static readonly NodeId ApplicationConfigurationType = Opc.Ua.ObjectTypeIds.ApplicationConfigurationType;

        /// <summary>
        /// The identifier for the ApplicationRegistrationChangedAuditEventType ObjectType.
        /// </summary>
        public static readonly ExpandedNodeId ApplicationRegistrationChangedAuditEventType = new ExpandedNodeId(ObjectTypes.ApplicationRegistrationChangedAuditEventType, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the AuthorizationServiceType ObjectType.
        /// </summary>
        public static readonly ExpandedNodeId AuthorizationServiceType = new ExpandedNodeId(ObjectTypes.AuthorizationServiceType, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the AuthorizationServicesFolderType ObjectType.
        /// </summary>
        public static readonly ExpandedNodeId AuthorizationServicesFolderType = new ExpandedNodeId(ObjectTypes.AuthorizationServicesFolderType, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the CertificateDeliveredAuditEventType ObjectType.
        /// </summary>
        public static readonly ExpandedNodeId CertificateDeliveredAuditEventType = new ExpandedNodeId(ObjectTypes.CertificateDeliveredAuditEventType, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the CertificateDirectoryType ObjectType.
        /// </summary>
        public static readonly ExpandedNodeId CertificateDirectoryType = new ExpandedNodeId(ObjectTypes.CertificateDirectoryType, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the CertificateRequestedAuditEventType ObjectType.
        /// </summary>
        public static readonly ExpandedNodeId CertificateRequestedAuditEventType = new ExpandedNodeId(ObjectTypes.CertificateRequestedAuditEventType, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the CertificateRevokedAuditEventType ObjectType.
        /// </summary>
        public static readonly ExpandedNodeId CertificateRevokedAuditEventType = new ExpandedNodeId(ObjectTypes.CertificateRevokedAuditEventType, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the DirectoryType ObjectType.
        /// </summary>
        public static readonly ExpandedNodeId DirectoryType = new ExpandedNodeId(ObjectTypes.DirectoryType, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the KeyCredentialDeliveredAuditEventType ObjectType.
        /// </summary>
        public static readonly ExpandedNodeId KeyCredentialDeliveredAuditEventType = new ExpandedNodeId(ObjectTypes.KeyCredentialDeliveredAuditEventType, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the KeyCredentialManagementFolderType ObjectType.
        /// </summary>
        public static readonly ExpandedNodeId KeyCredentialManagementFolderType = new ExpandedNodeId(ObjectTypes.KeyCredentialManagementFolderType, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the KeyCredentialRequestedAuditEventType ObjectType.
        /// </summary>
        public static readonly ExpandedNodeId KeyCredentialRequestedAuditEventType = new ExpandedNodeId(ObjectTypes.KeyCredentialRequestedAuditEventType, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the KeyCredentialRevokedAuditEventType ObjectType.
        /// </summary>
        public static readonly ExpandedNodeId KeyCredentialRevokedAuditEventType = new ExpandedNodeId(ObjectTypes.KeyCredentialRevokedAuditEventType, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the KeyCredentialServiceType ObjectType.
        /// </summary>
        public static readonly ExpandedNodeId KeyCredentialServiceType = new ExpandedNodeId(ObjectTypes.KeyCredentialServiceType, Namespaces.OpcUaGds);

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
        /// The identifier for the CertificateDirectoryType_CheckRevocationStatus Method.
        /// </summary>
        public static readonly ExpandedNodeId CertificateDirectoryType_CheckRevocationStatus = new ExpandedNodeId(Methods.CertificateDirectoryType_CheckRevocationStatus, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the CertificateDirectoryType_FinishRequest Method.
        /// </summary>
        public static readonly ExpandedNodeId CertificateDirectoryType_FinishRequest = new ExpandedNodeId(Methods.CertificateDirectoryType_FinishRequest, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the CertificateDirectoryType_GetCertificateGroups Method.
        /// </summary>
        public static readonly ExpandedNodeId CertificateDirectoryType_GetCertificateGroups = new ExpandedNodeId(Methods.CertificateDirectoryType_GetCertificateGroups, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the CertificateDirectoryType_GetCertificateStatus Method.
        /// </summary>
        public static readonly ExpandedNodeId CertificateDirectoryType_GetCertificateStatus = new ExpandedNodeId(Methods.CertificateDirectoryType_GetCertificateStatus, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the CertificateDirectoryType_GetCertificates Method.
        /// </summary>
        public static readonly ExpandedNodeId CertificateDirectoryType_GetCertificates = new ExpandedNodeId(Methods.CertificateDirectoryType_GetCertificates, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the CertificateDirectoryType_GetTrustList Method.
        /// </summary>
        public static readonly ExpandedNodeId CertificateDirectoryType_GetTrustList = new ExpandedNodeId(Methods.CertificateDirectoryType_GetTrustList, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the CertificateDirectoryType_RevokeCertificate Method.
        /// </summary>
        public static readonly ExpandedNodeId CertificateDirectoryType_RevokeCertificate = new ExpandedNodeId(Methods.CertificateDirectoryType_RevokeCertificate, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the CertificateDirectoryType_StartNewKeyPairRequest Method.
        /// </summary>
        public static readonly ExpandedNodeId CertificateDirectoryType_StartNewKeyPairRequest = new ExpandedNodeId(Methods.CertificateDirectoryType_StartNewKeyPairRequest, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the CertificateDirectoryType_StartSigningRequest Method.
        /// </summary>
        public static readonly ExpandedNodeId CertificateDirectoryType_StartSigningRequest = new ExpandedNodeId(Methods.CertificateDirectoryType_StartSigningRequest, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the CheckRevocationStatusMethodType Method.
        /// </summary>
        public static readonly ExpandedNodeId CheckRevocationStatusMethodType = new ExpandedNodeId(Methods.CheckRevocationStatusMethodType, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the DirectoryType_FindApplications Method.
        /// </summary>
        public static readonly ExpandedNodeId DirectoryType_FindApplications = new ExpandedNodeId(Methods.DirectoryType_FindApplications, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the DirectoryType_GetApplication Method.
        /// </summary>
        public static readonly ExpandedNodeId DirectoryType_GetApplication = new ExpandedNodeId(Methods.DirectoryType_GetApplication, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the DirectoryType_QueryApplications Method.
        /// </summary>
        public static readonly ExpandedNodeId DirectoryType_QueryApplications = new ExpandedNodeId(Methods.DirectoryType_QueryApplications, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the DirectoryType_QueryServers Method.
        /// </summary>
        public static readonly ExpandedNodeId DirectoryType_QueryServers = new ExpandedNodeId(Methods.DirectoryType_QueryServers, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the DirectoryType_RegisterApplication Method.
        /// </summary>
        public static readonly ExpandedNodeId DirectoryType_RegisterApplication = new ExpandedNodeId(Methods.DirectoryType_RegisterApplication, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the DirectoryType_UnregisterApplication Method.
        /// </summary>
        public static readonly ExpandedNodeId DirectoryType_UnregisterApplication = new ExpandedNodeId(Methods.DirectoryType_UnregisterApplication, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the DirectoryType_UpdateApplication Method.
        /// </summary>
        public static readonly ExpandedNodeId DirectoryType_UpdateApplication = new ExpandedNodeId(Methods.DirectoryType_UpdateApplication, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the Directory_GetCertificateStatus Method.
        /// </summary>
        public static readonly ExpandedNodeId Directory_GetCertificateStatus = new ExpandedNodeId(Methods.Directory_GetCertificateStatus, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the Directory_GetCertificates Method.
        /// </summary>
        public static readonly ExpandedNodeId Directory_GetCertificates = new ExpandedNodeId(Methods.Directory_GetCertificates, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the Directory_GetTrustList Method.
        /// </summary>
        public static readonly ExpandedNodeId Directory_GetTrustList = new ExpandedNodeId(Methods.Directory_GetTrustList, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the FindApplicationsMethodType Method.
        /// </summary>
        public static readonly ExpandedNodeId FindApplicationsMethodType = new ExpandedNodeId(Methods.FindApplicationsMethodType, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the FinishRequestMethodType Method.
        /// </summary>
        public static readonly ExpandedNodeId FinishRequestMethodType = new ExpandedNodeId(Methods.FinishRequestMethodType, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the FinishRequestTokenMethodType Method.
        /// </summary>
        public static readonly ExpandedNodeId FinishRequestTokenMethodType = new ExpandedNodeId(Methods.FinishRequestTokenMethodType, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the GetApplicationMethodType Method.
        /// </summary>
        public static readonly ExpandedNodeId GetApplicationMethodType = new ExpandedNodeId(Methods.GetApplicationMethodType, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the GetCertificateGroupsMethodType Method.
        /// </summary>
        public static readonly ExpandedNodeId GetCertificateGroupsMethodType = new ExpandedNodeId(Methods.GetCertificateGroupsMethodType, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the GetCertificateStatusMethodType Method.
        /// </summary>
        public static readonly ExpandedNodeId GetCertificateStatusMethodType = new ExpandedNodeId(Methods.GetCertificateStatusMethodType, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the GetCertificatesMethodType Method.
        /// </summary>
        public static readonly ExpandedNodeId GetCertificatesMethodType = new ExpandedNodeId(Methods.GetCertificatesMethodType, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the GetServiceDescriptionMethodType Method.
        /// </summary>
        public static readonly ExpandedNodeId GetServiceDescriptionMethodType = new ExpandedNodeId(Methods.GetServiceDescriptionMethodType, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the GetTrustListMethodType Method.
        /// </summary>
        public static readonly ExpandedNodeId GetTrustListMethodType = new ExpandedNodeId(Methods.GetTrustListMethodType, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the KeyCredentialFinishRequestMethodType Method.
        /// </summary>
        public static readonly ExpandedNodeId KeyCredentialFinishRequestMethodType = new ExpandedNodeId(Methods.KeyCredentialFinishRequestMethodType, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the KeyCredentialRevokeMethodType Method.
        /// </summary>
        public static readonly ExpandedNodeId KeyCredentialRevokeMethodType = new ExpandedNodeId(Methods.KeyCredentialRevokeMethodType, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the KeyCredentialServiceType_FinishRequest Method.
        /// </summary>
        public static readonly ExpandedNodeId KeyCredentialServiceType_FinishRequest = new ExpandedNodeId(Methods.KeyCredentialServiceType_FinishRequest, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the KeyCredentialServiceType_Revoke Method.
        /// </summary>
        public static readonly ExpandedNodeId KeyCredentialServiceType_Revoke = new ExpandedNodeId(Methods.KeyCredentialServiceType_Revoke, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the KeyCredentialServiceType_StartRequest Method.
        /// </summary>
        public static readonly ExpandedNodeId KeyCredentialServiceType_StartRequest = new ExpandedNodeId(Methods.KeyCredentialServiceType_StartRequest, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the KeyCredentialStartRequestMethodType Method.
        /// </summary>
        public static readonly ExpandedNodeId KeyCredentialStartRequestMethodType = new ExpandedNodeId(Methods.KeyCredentialStartRequestMethodType, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the QueryApplicationsMethodType Method.
        /// </summary>
        public static readonly ExpandedNodeId QueryApplicationsMethodType = new ExpandedNodeId(Methods.QueryApplicationsMethodType, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the QueryServersMethodType Method.
        /// </summary>
        public static readonly ExpandedNodeId QueryServersMethodType = new ExpandedNodeId(Methods.QueryServersMethodType, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the RefreshTokenMethodType Method.
        /// </summary>
        public static readonly ExpandedNodeId RefreshTokenMethodType = new ExpandedNodeId(Methods.RefreshTokenMethodType, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the RegisterApplicationMethodType Method.
        /// </summary>
        public static readonly ExpandedNodeId RegisterApplicationMethodType = new ExpandedNodeId(Methods.RegisterApplicationMethodType, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the RequestAccessTokenMethodType Method.
        /// </summary>
        public static readonly ExpandedNodeId RequestAccessTokenMethodType = new ExpandedNodeId(Methods.RequestAccessTokenMethodType, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the RevokeCertificateMethodType Method.
        /// </summary>
        public static readonly ExpandedNodeId RevokeCertificateMethodType = new ExpandedNodeId(Methods.RevokeCertificateMethodType, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the StartNewKeyPairRequestMethodType Method.
        /// </summary>
        public static readonly ExpandedNodeId StartNewKeyPairRequestMethodType = new ExpandedNodeId(Methods.StartNewKeyPairRequestMethodType, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the StartRequestTokenMethodType Method.
        /// </summary>
        public static readonly ExpandedNodeId StartRequestTokenMethodType = new ExpandedNodeId(Methods.StartRequestTokenMethodType, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the StartSigningRequestMethodType Method.
        /// </summary>
        public static readonly ExpandedNodeId StartSigningRequestMethodType = new ExpandedNodeId(Methods.StartSigningRequestMethodType, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the UnregisterApplicationMethodType Method.
        /// </summary>
        public static readonly ExpandedNodeId UnregisterApplicationMethodType = new ExpandedNodeId(Methods.UnregisterApplicationMethodType, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the UpdateApplicationMethodType Method.
        /// </summary>
        public static readonly ExpandedNodeId UpdateApplicationMethodType = new ExpandedNodeId(Methods.UpdateApplicationMethodType, Namespaces.OpcUaGds);

    }
    #endregion

    #region VariableIds Class
    /// <summary>
    /// The identifiers of the Variable nodes of the model.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    public static partial class VariableIds
    {
        /// <summary>
        /// The identifier for the CertificateDirectoryType_GetCertificateGroups_OutputArguments Variable.
        /// </summary>
        public static readonly ExpandedNodeId CertificateDirectoryType_GetCertificateGroups_OutputArguments = new ExpandedNodeId(Variables.CertificateDirectoryType_GetCertificateGroups_OutputArguments, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the CertificateDirectoryType_GetCertificateStatus_InputArguments Variable.
        /// </summary>
        public static readonly ExpandedNodeId CertificateDirectoryType_GetCertificateStatus_InputArguments = new ExpandedNodeId(Variables.CertificateDirectoryType_GetCertificateStatus_InputArguments, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the CertificateDirectoryType_GetCertificateStatus_OutputArguments Variable.
        /// </summary>
        public static readonly ExpandedNodeId CertificateDirectoryType_GetCertificateStatus_OutputArguments = new ExpandedNodeId(Variables.CertificateDirectoryType_GetCertificateStatus_OutputArguments, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the CertificateDirectoryType_GetCertificates_InputArguments Variable.
        /// </summary>
        public static readonly ExpandedNodeId CertificateDirectoryType_GetCertificates_InputArguments = new ExpandedNodeId(Variables.CertificateDirectoryType_GetCertificates_InputArguments, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the CertificateDirectoryType_GetCertificates_OutputArguments Variable.
        /// </summary>
        public static readonly ExpandedNodeId CertificateDirectoryType_GetCertificates_OutputArguments = new ExpandedNodeId(Variables.CertificateDirectoryType_GetCertificates_OutputArguments, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the CertificateDirectoryType_GetTrustList_InputArguments Variable.
        /// </summary>
        public static readonly ExpandedNodeId CertificateDirectoryType_GetTrustList_InputArguments = new ExpandedNodeId(Variables.CertificateDirectoryType_GetTrustList_InputArguments, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the CertificateDirectoryType_GetTrustList_OutputArguments Variable.
        /// </summary>
        public static readonly ExpandedNodeId CertificateDirectoryType_GetTrustList_OutputArguments = new ExpandedNodeId(Variables.CertificateDirectoryType_GetTrustList_OutputArguments, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the Directory_GetCertificateGroups_OutputArguments Variable.
        /// </summary>
        public static readonly ExpandedNodeId Directory_GetCertificateGroups_OutputArguments = new ExpandedNodeId(Variables.Directory_GetCertificateGroups_OutputArguments, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the Directory_GetCertificateStatus_InputArguments Variable.
        /// </summary>
        public static readonly ExpandedNodeId Directory_GetCertificateStatus_InputArguments = new ExpandedNodeId(Variables.Directory_GetCertificateStatus_InputArguments, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the Directory_GetCertificateStatus_OutputArguments Variable.
        /// </summary>
        public static readonly ExpandedNodeId Directory_GetCertificateStatus_OutputArguments = new ExpandedNodeId(Variables.Directory_GetCertificateStatus_OutputArguments, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the Directory_GetCertificates_InputArguments Variable.
        /// </summary>
        public static readonly ExpandedNodeId Directory_GetCertificates_InputArguments = new ExpandedNodeId(Variables.Directory_GetCertificates_InputArguments, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the Directory_GetCertificates_OutputArguments Variable.
        /// </summary>
        public static readonly ExpandedNodeId Directory_GetCertificates_OutputArguments = new ExpandedNodeId(Variables.Directory_GetCertificates_OutputArguments, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the Directory_GetTrustList_InputArguments Variable.
        /// </summary>
        public static readonly ExpandedNodeId Directory_GetTrustList_InputArguments = new ExpandedNodeId(Variables.Directory_GetTrustList_InputArguments, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier for the Directory_GetTrustList_OutputArguments Variable.
        /// </summary>
        public static readonly ExpandedNodeId Directory_GetTrustList_OutputArguments = new ExpandedNodeId(Variables.Directory_GetTrustList_OutputArguments, Namespaces.OpcUaGds);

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
        /// The identifier for the ApplicationRecordDataType DataType.
        /// </summary>
        public static readonly ExpandedNodeId ApplicationRecordDataType = new ExpandedNodeId(DataTypes.ApplicationRecordDataType, Namespaces.OpcUaGds);

        /// <summary>
        /// The identifier of the Argument DataType of namespace 0.
        /// </summary>
        public static readonly NodeId Argument = Opc.Ua.DataTypeIds.Argument;

        /// <summary>
        /// The identifier of the Boolean DataType of namespace 0.
        /// </summary>
        public static readonly NodeId Boolean = Opc.Ua.DataTypeIds.Boolean;

        /// <summary>
        /// The identifier of the ByteString DataType of namespace 0.
        /// </summary>
        public static readonly NodeId ByteString = Opc.Ua.DataTypeIds.ByteString;

        /// <summary>
        /// The identifier of the NodeId DataType of namespace 0.
        /// </summary>
        public static readonly NodeId NodeId = Opc.Ua.DataTypeIds.NodeId;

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
        /// The BrowseName for the CertificateRequestedAuditEventType component.
        /// </summary>
        public const string CertificateRequestedAuditEventType = "CertificateRequestedAuditEventType";

        /// <summary>
        /// The BrowseName for the CheckRevocationStatus component.
        /// </summary>
        public const string CheckRevocationStatus = "CheckRevocationStatus";

        /// <summary>
        /// The BrowseName for the EventId component.
        /// </summary>
        public const string EventId = "EventId";

        /// <summary>
        /// The BrowseName for the EventType component.
        /// </summary>
        public const string EventType = "EventType";

        /// <summary>
        /// The BrowseName for the KeyCredentialRevokedAuditEventType component.
        /// </summary>
        public const string KeyCredentialRevokedAuditEventType = "KeyCredentialRevokedAuditEventType";

        /// <summary>
        /// The BrowseName for the SourceName component.
        /// </summary>
        public const string SourceName = "SourceName";

        /// <summary>
        /// The BrowseName for the SourceNode component.
        /// </summary>
        public const string SourceNode = "SourceNode";

        /// <summary>
        /// The BrowseName for the Time component.
        /// </summary>
        public const string Time = "Time";

    }
    #endregion
}
