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
        /// <summary>The id of the RootFolder Object.</summary>
        public static readonly NodeId RootFolder = new NodeId(Opc.Ua.Objects.RootFolder);
        /// <summary>The id of the ObjectsFolder Object.</summary>
        public static readonly NodeId ObjectsFolder = new NodeId(Opc.Ua.Objects.ObjectsFolder);
        /// <summary>The id of the TypesFolder Object.</summary>
        public static readonly NodeId TypesFolder = new NodeId(Opc.Ua.Objects.TypesFolder);
        /// <summary>The id of the ViewsFolder Object.</summary>
        public static readonly NodeId ViewsFolder = new NodeId(Opc.Ua.Objects.ViewsFolder);
        /// <summary>The id of the OPCBinarySchema_TypeSystem Object.</summary>
        public static readonly NodeId OPCBinarySchema_TypeSystem = new NodeId(Opc.Ua.Objects.OPCBinarySchema_TypeSystem);
        /// <summary>The id of the DataTypeDefinition_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId DataTypeDefinition_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.DataTypeDefinition_Encoding_DefaultBinary);
        /// <summary>The id of the StructureDefinition_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId StructureDefinition_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.StructureDefinition_Encoding_DefaultBinary);
        /// <summary>The id of the EnumDefinition_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId EnumDefinition_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.EnumDefinition_Encoding_DefaultBinary);
        /// <summary>The id of the DataSetMetaDataType_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId DataSetMetaDataType_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.DataSetMetaDataType_Encoding_DefaultBinary);
        /// <summary>The id of the DataTypeDescription_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId DataTypeDescription_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.DataTypeDescription_Encoding_DefaultBinary);
        /// <summary>The id of the StructureDescription_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId StructureDescription_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.StructureDescription_Encoding_DefaultBinary);
        /// <summary>The id of the EnumDescription_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId EnumDescription_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.EnumDescription_Encoding_DefaultBinary);
        /// <summary>The id of the RolePermissionType_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId RolePermissionType_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.RolePermissionType_Encoding_DefaultBinary);
        /// <summary>The id of the Argument_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId Argument_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.Argument_Encoding_DefaultXml);
        /// <summary>The id of the Argument_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId Argument_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.Argument_Encoding_DefaultBinary);
        /// <summary>The id of the StatusResult_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId StatusResult_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.StatusResult_Encoding_DefaultXml);
        /// <summary>The id of the StatusResult_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId StatusResult_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.StatusResult_Encoding_DefaultBinary);
        /// <summary>The id of the UserTokenPolicy_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId UserTokenPolicy_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.UserTokenPolicy_Encoding_DefaultXml);
        /// <summary>The id of the UserTokenPolicy_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId UserTokenPolicy_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.UserTokenPolicy_Encoding_DefaultBinary);
        /// <summary>The id of the ApplicationDescription_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId ApplicationDescription_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.ApplicationDescription_Encoding_DefaultXml);
        /// <summary>The id of the ApplicationDescription_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId ApplicationDescription_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.ApplicationDescription_Encoding_DefaultBinary);
        /// <summary>The id of the EndpointDescription_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId EndpointDescription_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.EndpointDescription_Encoding_DefaultXml);
        /// <summary>The id of the EndpointDescription_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId EndpointDescription_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.EndpointDescription_Encoding_DefaultBinary);
        /// <summary>The id of the UserIdentityToken_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId UserIdentityToken_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.UserIdentityToken_Encoding_DefaultXml);
        /// <summary>The id of the UserIdentityToken_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId UserIdentityToken_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.UserIdentityToken_Encoding_DefaultBinary);
        /// <summary>The id of the AnonymousIdentityToken_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId AnonymousIdentityToken_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.AnonymousIdentityToken_Encoding_DefaultXml);
        /// <summary>The id of the AnonymousIdentityToken_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId AnonymousIdentityToken_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.AnonymousIdentityToken_Encoding_DefaultBinary);
        /// <summary>The id of the UserNameIdentityToken_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId UserNameIdentityToken_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.UserNameIdentityToken_Encoding_DefaultXml);
        /// <summary>The id of the UserNameIdentityToken_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId UserNameIdentityToken_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.UserNameIdentityToken_Encoding_DefaultBinary);
        /// <summary>The id of the X509IdentityToken_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId X509IdentityToken_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.X509IdentityToken_Encoding_DefaultXml);
        /// <summary>The id of the X509IdentityToken_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId X509IdentityToken_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.X509IdentityToken_Encoding_DefaultBinary);
        /// <summary>The id of the EndpointConfiguration_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId EndpointConfiguration_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.EndpointConfiguration_Encoding_DefaultXml);
        /// <summary>The id of the EndpointConfiguration_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId EndpointConfiguration_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.EndpointConfiguration_Encoding_DefaultBinary);
        /// <summary>The id of the BuildInfo_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId BuildInfo_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.BuildInfo_Encoding_DefaultXml);
        /// <summary>The id of the BuildInfo_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId BuildInfo_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.BuildInfo_Encoding_DefaultBinary);
        /// <summary>The id of the SignedSoftwareCertificate_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId SignedSoftwareCertificate_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.SignedSoftwareCertificate_Encoding_DefaultXml);
        /// <summary>The id of the SignedSoftwareCertificate_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId SignedSoftwareCertificate_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.SignedSoftwareCertificate_Encoding_DefaultBinary);
        /// <summary>The id of the NodeAttributes_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId NodeAttributes_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.NodeAttributes_Encoding_DefaultXml);
        /// <summary>The id of the NodeAttributes_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId NodeAttributes_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.NodeAttributes_Encoding_DefaultBinary);
        /// <summary>The id of the ObjectAttributes_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId ObjectAttributes_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.ObjectAttributes_Encoding_DefaultXml);
        /// <summary>The id of the ObjectAttributes_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId ObjectAttributes_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.ObjectAttributes_Encoding_DefaultBinary);
        /// <summary>The id of the AddNodesItem_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId AddNodesItem_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.AddNodesItem_Encoding_DefaultXml);
        /// <summary>The id of the AddNodesItem_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId AddNodesItem_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.AddNodesItem_Encoding_DefaultBinary);
        /// <summary>The id of the AddReferencesItem_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId AddReferencesItem_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.AddReferencesItem_Encoding_DefaultXml);
        /// <summary>The id of the AddReferencesItem_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId AddReferencesItem_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.AddReferencesItem_Encoding_DefaultBinary);
        /// <summary>The id of the DeleteNodesItem_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId DeleteNodesItem_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.DeleteNodesItem_Encoding_DefaultXml);
        /// <summary>The id of the DeleteNodesItem_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId DeleteNodesItem_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.DeleteNodesItem_Encoding_DefaultBinary);
        /// <summary>The id of the DeleteReferencesItem_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId DeleteReferencesItem_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.DeleteReferencesItem_Encoding_DefaultXml);
        /// <summary>The id of the DeleteReferencesItem_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId DeleteReferencesItem_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.DeleteReferencesItem_Encoding_DefaultBinary);
        /// <summary>The id of the RequestHeader_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId RequestHeader_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.RequestHeader_Encoding_DefaultXml);
        /// <summary>The id of the RequestHeader_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId RequestHeader_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.RequestHeader_Encoding_DefaultBinary);
        /// <summary>The id of the ResponseHeader_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId ResponseHeader_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.ResponseHeader_Encoding_DefaultXml);
        /// <summary>The id of the ResponseHeader_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId ResponseHeader_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.ResponseHeader_Encoding_DefaultBinary);
        /// <summary>The id of the ServiceFault_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId ServiceFault_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.ServiceFault_Encoding_DefaultXml);
        /// <summary>The id of the ServiceFault_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId ServiceFault_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.ServiceFault_Encoding_DefaultBinary);
        /// <summary>The id of the FindServersRequest_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId FindServersRequest_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.FindServersRequest_Encoding_DefaultXml);
        /// <summary>The id of the FindServersRequest_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId FindServersRequest_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.FindServersRequest_Encoding_DefaultBinary);
        /// <summary>The id of the FindServersResponse_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId FindServersResponse_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.FindServersResponse_Encoding_DefaultXml);
        /// <summary>The id of the FindServersResponse_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId FindServersResponse_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.FindServersResponse_Encoding_DefaultBinary);
        /// <summary>The id of the GetEndpointsRequest_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId GetEndpointsRequest_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.GetEndpointsRequest_Encoding_DefaultXml);
        /// <summary>The id of the GetEndpointsRequest_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId GetEndpointsRequest_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.GetEndpointsRequest_Encoding_DefaultBinary);
        /// <summary>The id of the GetEndpointsResponse_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId GetEndpointsResponse_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.GetEndpointsResponse_Encoding_DefaultXml);
        /// <summary>The id of the GetEndpointsResponse_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId GetEndpointsResponse_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.GetEndpointsResponse_Encoding_DefaultBinary);
        /// <summary>The id of the RegisteredServer_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId RegisteredServer_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.RegisteredServer_Encoding_DefaultXml);
        /// <summary>The id of the RegisteredServer_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId RegisteredServer_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.RegisteredServer_Encoding_DefaultBinary);
        /// <summary>The id of the RegisterServerRequest_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId RegisterServerRequest_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.RegisterServerRequest_Encoding_DefaultXml);
        /// <summary>The id of the RegisterServerRequest_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId RegisterServerRequest_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.RegisterServerRequest_Encoding_DefaultBinary);
        /// <summary>The id of the RegisterServerResponse_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId RegisterServerResponse_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.RegisterServerResponse_Encoding_DefaultXml);
        /// <summary>The id of the RegisterServerResponse_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId RegisterServerResponse_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.RegisterServerResponse_Encoding_DefaultBinary);
        /// <summary>The id of the ChannelSecurityToken_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId ChannelSecurityToken_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.ChannelSecurityToken_Encoding_DefaultXml);
        /// <summary>The id of the ChannelSecurityToken_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId ChannelSecurityToken_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.ChannelSecurityToken_Encoding_DefaultBinary);
        /// <summary>The id of the OpenSecureChannelRequest_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId OpenSecureChannelRequest_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.OpenSecureChannelRequest_Encoding_DefaultXml);
        /// <summary>The id of the OpenSecureChannelRequest_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId OpenSecureChannelRequest_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.OpenSecureChannelRequest_Encoding_DefaultBinary);
        /// <summary>The id of the OpenSecureChannelResponse_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId OpenSecureChannelResponse_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.OpenSecureChannelResponse_Encoding_DefaultXml);
        /// <summary>The id of the OpenSecureChannelResponse_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId OpenSecureChannelResponse_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.OpenSecureChannelResponse_Encoding_DefaultBinary);
        /// <summary>The id of the CloseSecureChannelRequest_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId CloseSecureChannelRequest_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.CloseSecureChannelRequest_Encoding_DefaultXml);
        /// <summary>The id of the CloseSecureChannelRequest_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId CloseSecureChannelRequest_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.CloseSecureChannelRequest_Encoding_DefaultBinary);
        /// <summary>The id of the CloseSecureChannelResponse_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId CloseSecureChannelResponse_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.CloseSecureChannelResponse_Encoding_DefaultXml);
        /// <summary>The id of the CloseSecureChannelResponse_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId CloseSecureChannelResponse_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.CloseSecureChannelResponse_Encoding_DefaultBinary);
        /// <summary>The id of the SignatureData_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId SignatureData_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.SignatureData_Encoding_DefaultXml);
        /// <summary>The id of the SignatureData_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId SignatureData_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.SignatureData_Encoding_DefaultBinary);
        /// <summary>The id of the CreateSessionRequest_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId CreateSessionRequest_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.CreateSessionRequest_Encoding_DefaultXml);
        /// <summary>The id of the CreateSessionRequest_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId CreateSessionRequest_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.CreateSessionRequest_Encoding_DefaultBinary);
        /// <summary>The id of the CreateSessionResponse_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId CreateSessionResponse_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.CreateSessionResponse_Encoding_DefaultXml);
        /// <summary>The id of the CreateSessionResponse_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId CreateSessionResponse_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.CreateSessionResponse_Encoding_DefaultBinary);
        /// <summary>The id of the ActivateSessionRequest_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId ActivateSessionRequest_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.ActivateSessionRequest_Encoding_DefaultXml);
        /// <summary>The id of the ActivateSessionRequest_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId ActivateSessionRequest_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.ActivateSessionRequest_Encoding_DefaultBinary);
        /// <summary>The id of the ActivateSessionResponse_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId ActivateSessionResponse_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.ActivateSessionResponse_Encoding_DefaultXml);
        /// <summary>The id of the ActivateSessionResponse_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId ActivateSessionResponse_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.ActivateSessionResponse_Encoding_DefaultBinary);
        /// <summary>The id of the CloseSessionRequest_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId CloseSessionRequest_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.CloseSessionRequest_Encoding_DefaultXml);
        /// <summary>The id of the CloseSessionRequest_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId CloseSessionRequest_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.CloseSessionRequest_Encoding_DefaultBinary);
        /// <summary>The id of the CloseSessionResponse_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId CloseSessionResponse_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.CloseSessionResponse_Encoding_DefaultXml);
        /// <summary>The id of the CloseSessionResponse_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId CloseSessionResponse_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.CloseSessionResponse_Encoding_DefaultBinary);
        /// <summary>The id of the CancelRequest_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId CancelRequest_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.CancelRequest_Encoding_DefaultXml);
        /// <summary>The id of the CancelRequest_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId CancelRequest_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.CancelRequest_Encoding_DefaultBinary);
        /// <summary>The id of the CancelResponse_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId CancelResponse_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.CancelResponse_Encoding_DefaultXml);
        /// <summary>The id of the CancelResponse_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId CancelResponse_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.CancelResponse_Encoding_DefaultBinary);
        /// <summary>The id of the AddNodesResult_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId AddNodesResult_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.AddNodesResult_Encoding_DefaultXml);
        /// <summary>The id of the AddNodesResult_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId AddNodesResult_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.AddNodesResult_Encoding_DefaultBinary);
        /// <summary>The id of the AddNodesRequest_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId AddNodesRequest_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.AddNodesRequest_Encoding_DefaultXml);
        /// <summary>The id of the AddNodesRequest_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId AddNodesRequest_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.AddNodesRequest_Encoding_DefaultBinary);
        /// <summary>The id of the AddNodesResponse_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId AddNodesResponse_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.AddNodesResponse_Encoding_DefaultXml);
        /// <summary>The id of the AddNodesResponse_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId AddNodesResponse_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.AddNodesResponse_Encoding_DefaultBinary);
        /// <summary>The id of the AddReferencesRequest_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId AddReferencesRequest_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.AddReferencesRequest_Encoding_DefaultXml);
        /// <summary>The id of the AddReferencesRequest_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId AddReferencesRequest_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.AddReferencesRequest_Encoding_DefaultBinary);
        /// <summary>The id of the AddReferencesResponse_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId AddReferencesResponse_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.AddReferencesResponse_Encoding_DefaultXml);
        /// <summary>The id of the AddReferencesResponse_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId AddReferencesResponse_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.AddReferencesResponse_Encoding_DefaultBinary);
        /// <summary>The id of the DeleteNodesRequest_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId DeleteNodesRequest_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.DeleteNodesRequest_Encoding_DefaultXml);
        /// <summary>The id of the DeleteNodesRequest_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId DeleteNodesRequest_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.DeleteNodesRequest_Encoding_DefaultBinary);
        /// <summary>The id of the DeleteNodesResponse_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId DeleteNodesResponse_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.DeleteNodesResponse_Encoding_DefaultXml);
        /// <summary>The id of the DeleteNodesResponse_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId DeleteNodesResponse_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.DeleteNodesResponse_Encoding_DefaultBinary);
        /// <summary>The id of the DeleteReferencesRequest_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId DeleteReferencesRequest_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.DeleteReferencesRequest_Encoding_DefaultXml);
        /// <summary>The id of the DeleteReferencesRequest_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId DeleteReferencesRequest_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.DeleteReferencesRequest_Encoding_DefaultBinary);
        /// <summary>The id of the DeleteReferencesResponse_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId DeleteReferencesResponse_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.DeleteReferencesResponse_Encoding_DefaultXml);
        /// <summary>The id of the DeleteReferencesResponse_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId DeleteReferencesResponse_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.DeleteReferencesResponse_Encoding_DefaultBinary);
        /// <summary>The id of the ViewDescription_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId ViewDescription_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.ViewDescription_Encoding_DefaultXml);
        /// <summary>The id of the ViewDescription_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId ViewDescription_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.ViewDescription_Encoding_DefaultBinary);
        /// <summary>The id of the BrowseDescription_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId BrowseDescription_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.BrowseDescription_Encoding_DefaultXml);
        /// <summary>The id of the BrowseDescription_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId BrowseDescription_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.BrowseDescription_Encoding_DefaultBinary);
        /// <summary>The id of the ReferenceDescription_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId ReferenceDescription_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.ReferenceDescription_Encoding_DefaultXml);
        /// <summary>The id of the ReferenceDescription_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId ReferenceDescription_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.ReferenceDescription_Encoding_DefaultBinary);
        /// <summary>The id of the BrowseResult_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId BrowseResult_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.BrowseResult_Encoding_DefaultXml);
        /// <summary>The id of the BrowseResult_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId BrowseResult_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.BrowseResult_Encoding_DefaultBinary);
        /// <summary>The id of the BrowseRequest_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId BrowseRequest_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.BrowseRequest_Encoding_DefaultXml);
        /// <summary>The id of the BrowseRequest_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId BrowseRequest_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.BrowseRequest_Encoding_DefaultBinary);
        /// <summary>The id of the BrowseResponse_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId BrowseResponse_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.BrowseResponse_Encoding_DefaultXml);
        /// <summary>The id of the BrowseResponse_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId BrowseResponse_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.BrowseResponse_Encoding_DefaultBinary);
        /// <summary>The id of the BrowseNextRequest_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId BrowseNextRequest_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.BrowseNextRequest_Encoding_DefaultXml);
        /// <summary>The id of the BrowseNextRequest_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId BrowseNextRequest_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.BrowseNextRequest_Encoding_DefaultBinary);
        /// <summary>The id of the BrowseNextResponse_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId BrowseNextResponse_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.BrowseNextResponse_Encoding_DefaultXml);
        /// <summary>The id of the BrowseNextResponse_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId BrowseNextResponse_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.BrowseNextResponse_Encoding_DefaultBinary);
        /// <summary>The id of the RelativePathElement_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId RelativePathElement_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.RelativePathElement_Encoding_DefaultXml);
        /// <summary>The id of the RelativePathElement_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId RelativePathElement_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.RelativePathElement_Encoding_DefaultBinary);
        /// <summary>The id of the RelativePath_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId RelativePath_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.RelativePath_Encoding_DefaultXml);
        /// <summary>The id of the RelativePath_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId RelativePath_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.RelativePath_Encoding_DefaultBinary);
        /// <summary>The id of the BrowsePath_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId BrowsePath_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.BrowsePath_Encoding_DefaultXml);
        /// <summary>The id of the BrowsePath_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId BrowsePath_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.BrowsePath_Encoding_DefaultBinary);
        /// <summary>The id of the BrowsePathTarget_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId BrowsePathTarget_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.BrowsePathTarget_Encoding_DefaultXml);
        /// <summary>The id of the BrowsePathTarget_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId BrowsePathTarget_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.BrowsePathTarget_Encoding_DefaultBinary);
        /// <summary>The id of the BrowsePathResult_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId BrowsePathResult_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.BrowsePathResult_Encoding_DefaultXml);
        /// <summary>The id of the BrowsePathResult_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId BrowsePathResult_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.BrowsePathResult_Encoding_DefaultBinary);
        /// <summary>The id of the TranslateBrowsePathsToNodeIdsRequest_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId TranslateBrowsePathsToNodeIdsRequest_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.TranslateBrowsePathsToNodeIdsRequest_Encoding_DefaultXml);
        /// <summary>The id of the TranslateBrowsePathsToNodeIdsRequest_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId TranslateBrowsePathsToNodeIdsRequest_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.TranslateBrowsePathsToNodeIdsRequest_Encoding_DefaultBinary);
        /// <summary>The id of the TranslateBrowsePathsToNodeIdsResponse_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId TranslateBrowsePathsToNodeIdsResponse_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.TranslateBrowsePathsToNodeIdsResponse_Encoding_DefaultXml);
        /// <summary>The id of the TranslateBrowsePathsToNodeIdsResponse_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId TranslateBrowsePathsToNodeIdsResponse_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.TranslateBrowsePathsToNodeIdsResponse_Encoding_DefaultBinary);
        /// <summary>The id of the RegisterNodesRequest_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId RegisterNodesRequest_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.RegisterNodesRequest_Encoding_DefaultXml);
        /// <summary>The id of the RegisterNodesRequest_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId RegisterNodesRequest_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.RegisterNodesRequest_Encoding_DefaultBinary);
        /// <summary>The id of the RegisterNodesResponse_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId RegisterNodesResponse_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.RegisterNodesResponse_Encoding_DefaultXml);
        /// <summary>The id of the RegisterNodesResponse_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId RegisterNodesResponse_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.RegisterNodesResponse_Encoding_DefaultBinary);
        /// <summary>The id of the UnregisterNodesRequest_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId UnregisterNodesRequest_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.UnregisterNodesRequest_Encoding_DefaultXml);
        /// <summary>The id of the UnregisterNodesRequest_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId UnregisterNodesRequest_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.UnregisterNodesRequest_Encoding_DefaultBinary);
        /// <summary>The id of the UnregisterNodesResponse_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId UnregisterNodesResponse_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.UnregisterNodesResponse_Encoding_DefaultXml);
        /// <summary>The id of the UnregisterNodesResponse_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId UnregisterNodesResponse_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.UnregisterNodesResponse_Encoding_DefaultBinary);
        /// <summary>The id of the QueryDataDescription_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId QueryDataDescription_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.QueryDataDescription_Encoding_DefaultXml);
        /// <summary>The id of the QueryDataDescription_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId QueryDataDescription_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.QueryDataDescription_Encoding_DefaultBinary);
        /// <summary>The id of the NodeTypeDescription_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId NodeTypeDescription_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.NodeTypeDescription_Encoding_DefaultXml);
        /// <summary>The id of the NodeTypeDescription_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId NodeTypeDescription_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.NodeTypeDescription_Encoding_DefaultBinary);
        /// <summary>The id of the QueryDataSet_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId QueryDataSet_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.QueryDataSet_Encoding_DefaultXml);
        /// <summary>The id of the QueryDataSet_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId QueryDataSet_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.QueryDataSet_Encoding_DefaultBinary);
        /// <summary>The id of the ContentFilterElement_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId ContentFilterElement_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.ContentFilterElement_Encoding_DefaultXml);
        /// <summary>The id of the ContentFilterElement_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId ContentFilterElement_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.ContentFilterElement_Encoding_DefaultBinary);
        /// <summary>The id of the ContentFilter_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId ContentFilter_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.ContentFilter_Encoding_DefaultXml);
        /// <summary>The id of the ContentFilter_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId ContentFilter_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.ContentFilter_Encoding_DefaultBinary);
        /// <summary>The id of the FilterOperand_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId FilterOperand_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.FilterOperand_Encoding_DefaultXml);
        /// <summary>The id of the FilterOperand_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId FilterOperand_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.FilterOperand_Encoding_DefaultBinary);
        /// <summary>The id of the ElementOperand_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId ElementOperand_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.ElementOperand_Encoding_DefaultXml);
        /// <summary>The id of the ElementOperand_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId ElementOperand_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.ElementOperand_Encoding_DefaultBinary);
        /// <summary>The id of the LiteralOperand_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId LiteralOperand_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.LiteralOperand_Encoding_DefaultXml);
        /// <summary>The id of the LiteralOperand_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId LiteralOperand_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.LiteralOperand_Encoding_DefaultBinary);
        /// <summary>The id of the AttributeOperand_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId AttributeOperand_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.AttributeOperand_Encoding_DefaultXml);
        /// <summary>The id of the AttributeOperand_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId AttributeOperand_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.AttributeOperand_Encoding_DefaultBinary);
        /// <summary>The id of the SimpleAttributeOperand_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId SimpleAttributeOperand_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.SimpleAttributeOperand_Encoding_DefaultXml);
        /// <summary>The id of the SimpleAttributeOperand_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId SimpleAttributeOperand_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.SimpleAttributeOperand_Encoding_DefaultBinary);
        /// <summary>The id of the ContentFilterElementResult_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId ContentFilterElementResult_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.ContentFilterElementResult_Encoding_DefaultXml);
        /// <summary>The id of the ContentFilterElementResult_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId ContentFilterElementResult_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.ContentFilterElementResult_Encoding_DefaultBinary);
        /// <summary>The id of the ContentFilterResult_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId ContentFilterResult_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.ContentFilterResult_Encoding_DefaultXml);
        /// <summary>The id of the ContentFilterResult_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId ContentFilterResult_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.ContentFilterResult_Encoding_DefaultBinary);
        /// <summary>The id of the ParsingResult_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId ParsingResult_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.ParsingResult_Encoding_DefaultXml);
        /// <summary>The id of the ParsingResult_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId ParsingResult_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.ParsingResult_Encoding_DefaultBinary);
        /// <summary>The id of the QueryFirstRequest_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId QueryFirstRequest_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.QueryFirstRequest_Encoding_DefaultXml);
        /// <summary>The id of the QueryFirstRequest_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId QueryFirstRequest_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.QueryFirstRequest_Encoding_DefaultBinary);
        /// <summary>The id of the QueryFirstResponse_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId QueryFirstResponse_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.QueryFirstResponse_Encoding_DefaultXml);
        /// <summary>The id of the QueryFirstResponse_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId QueryFirstResponse_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.QueryFirstResponse_Encoding_DefaultBinary);
        /// <summary>The id of the QueryNextRequest_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId QueryNextRequest_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.QueryNextRequest_Encoding_DefaultXml);
        /// <summary>The id of the QueryNextRequest_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId QueryNextRequest_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.QueryNextRequest_Encoding_DefaultBinary);
        /// <summary>The id of the QueryNextResponse_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId QueryNextResponse_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.QueryNextResponse_Encoding_DefaultXml);
        /// <summary>The id of the QueryNextResponse_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId QueryNextResponse_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.QueryNextResponse_Encoding_DefaultBinary);
        /// <summary>The id of the ReadValueId_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId ReadValueId_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.ReadValueId_Encoding_DefaultXml);
        /// <summary>The id of the ReadValueId_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId ReadValueId_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.ReadValueId_Encoding_DefaultBinary);
        /// <summary>The id of the ReadRequest_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId ReadRequest_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.ReadRequest_Encoding_DefaultXml);
        /// <summary>The id of the ReadRequest_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId ReadRequest_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.ReadRequest_Encoding_DefaultBinary);
        /// <summary>The id of the ReadResponse_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId ReadResponse_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.ReadResponse_Encoding_DefaultXml);
        /// <summary>The id of the ReadResponse_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId ReadResponse_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.ReadResponse_Encoding_DefaultBinary);
        /// <summary>The id of the HistoryReadValueId_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId HistoryReadValueId_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.HistoryReadValueId_Encoding_DefaultXml);
        /// <summary>The id of the HistoryReadValueId_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId HistoryReadValueId_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.HistoryReadValueId_Encoding_DefaultBinary);
        /// <summary>The id of the HistoryReadResult_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId HistoryReadResult_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.HistoryReadResult_Encoding_DefaultXml);
        /// <summary>The id of the HistoryReadResult_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId HistoryReadResult_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.HistoryReadResult_Encoding_DefaultBinary);
        /// <summary>The id of the HistoryReadDetails_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId HistoryReadDetails_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.HistoryReadDetails_Encoding_DefaultXml);
        /// <summary>The id of the HistoryReadDetails_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId HistoryReadDetails_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.HistoryReadDetails_Encoding_DefaultBinary);
        /// <summary>The id of the ReadEventDetails_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId ReadEventDetails_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.ReadEventDetails_Encoding_DefaultXml);
        /// <summary>The id of the ReadEventDetails_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId ReadEventDetails_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.ReadEventDetails_Encoding_DefaultBinary);
        /// <summary>The id of the ReadRawModifiedDetails_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId ReadRawModifiedDetails_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.ReadRawModifiedDetails_Encoding_DefaultXml);
        /// <summary>The id of the ReadRawModifiedDetails_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId ReadRawModifiedDetails_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.ReadRawModifiedDetails_Encoding_DefaultBinary);
        /// <summary>The id of the ReadProcessedDetails_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId ReadProcessedDetails_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.ReadProcessedDetails_Encoding_DefaultXml);
        /// <summary>The id of the ReadProcessedDetails_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId ReadProcessedDetails_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.ReadProcessedDetails_Encoding_DefaultBinary);
        /// <summary>The id of the HistoryData_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId HistoryData_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.HistoryData_Encoding_DefaultXml);
        /// <summary>The id of the HistoryData_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId HistoryData_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.HistoryData_Encoding_DefaultBinary);
        /// <summary>The id of the HistoryReadRequest_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId HistoryReadRequest_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.HistoryReadRequest_Encoding_DefaultXml);
        /// <summary>The id of the HistoryReadRequest_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId HistoryReadRequest_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.HistoryReadRequest_Encoding_DefaultBinary);
        /// <summary>The id of the HistoryReadResponse_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId HistoryReadResponse_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.HistoryReadResponse_Encoding_DefaultXml);
        /// <summary>The id of the HistoryReadResponse_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId HistoryReadResponse_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.HistoryReadResponse_Encoding_DefaultBinary);
        /// <summary>The id of the WriteValue_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId WriteValue_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.WriteValue_Encoding_DefaultXml);
        /// <summary>The id of the WriteValue_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId WriteValue_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.WriteValue_Encoding_DefaultBinary);
        /// <summary>The id of the WriteRequest_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId WriteRequest_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.WriteRequest_Encoding_DefaultXml);
        /// <summary>The id of the WriteRequest_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId WriteRequest_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.WriteRequest_Encoding_DefaultBinary);
        /// <summary>The id of the WriteResponse_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId WriteResponse_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.WriteResponse_Encoding_DefaultXml);
        /// <summary>The id of the WriteResponse_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId WriteResponse_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.WriteResponse_Encoding_DefaultBinary);
        /// <summary>The id of the HistoryUpdateDetails_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId HistoryUpdateDetails_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.HistoryUpdateDetails_Encoding_DefaultXml);
        /// <summary>The id of the HistoryUpdateDetails_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId HistoryUpdateDetails_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.HistoryUpdateDetails_Encoding_DefaultBinary);
        /// <summary>The id of the UpdateDataDetails_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId UpdateDataDetails_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.UpdateDataDetails_Encoding_DefaultXml);
        /// <summary>The id of the UpdateDataDetails_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId UpdateDataDetails_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.UpdateDataDetails_Encoding_DefaultBinary);
        /// <summary>The id of the HistoryUpdateResult_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId HistoryUpdateResult_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.HistoryUpdateResult_Encoding_DefaultXml);
        /// <summary>The id of the HistoryUpdateResult_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId HistoryUpdateResult_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.HistoryUpdateResult_Encoding_DefaultBinary);
        /// <summary>The id of the HistoryUpdateRequest_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId HistoryUpdateRequest_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.HistoryUpdateRequest_Encoding_DefaultXml);
        /// <summary>The id of the HistoryUpdateRequest_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId HistoryUpdateRequest_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.HistoryUpdateRequest_Encoding_DefaultBinary);
        /// <summary>The id of the HistoryUpdateResponse_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId HistoryUpdateResponse_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.HistoryUpdateResponse_Encoding_DefaultXml);
        /// <summary>The id of the HistoryUpdateResponse_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId HistoryUpdateResponse_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.HistoryUpdateResponse_Encoding_DefaultBinary);
        /// <summary>The id of the CallMethodRequest_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId CallMethodRequest_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.CallMethodRequest_Encoding_DefaultXml);
        /// <summary>The id of the CallMethodRequest_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId CallMethodRequest_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.CallMethodRequest_Encoding_DefaultBinary);
        /// <summary>The id of the CallMethodResult_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId CallMethodResult_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.CallMethodResult_Encoding_DefaultXml);
        /// <summary>The id of the CallMethodResult_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId CallMethodResult_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.CallMethodResult_Encoding_DefaultBinary);
        /// <summary>The id of the CallRequest_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId CallRequest_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.CallRequest_Encoding_DefaultXml);
        /// <summary>The id of the CallRequest_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId CallRequest_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.CallRequest_Encoding_DefaultBinary);
        /// <summary>The id of the CallResponse_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId CallResponse_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.CallResponse_Encoding_DefaultXml);
        /// <summary>The id of the CallResponse_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId CallResponse_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.CallResponse_Encoding_DefaultBinary);
        /// <summary>The id of the MonitoringFilter_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId MonitoringFilter_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.MonitoringFilter_Encoding_DefaultXml);
        /// <summary>The id of the MonitoringFilter_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId MonitoringFilter_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.MonitoringFilter_Encoding_DefaultBinary);
        /// <summary>The id of the EventFilter_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId EventFilter_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.EventFilter_Encoding_DefaultXml);
        /// <summary>The id of the EventFilter_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId EventFilter_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.EventFilter_Encoding_DefaultBinary);
        /// <summary>The id of the MonitoringFilterResult_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId MonitoringFilterResult_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.MonitoringFilterResult_Encoding_DefaultXml);
        /// <summary>The id of the MonitoringFilterResult_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId MonitoringFilterResult_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.MonitoringFilterResult_Encoding_DefaultBinary);
        /// <summary>The id of the EventFilterResult_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId EventFilterResult_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.EventFilterResult_Encoding_DefaultXml);
        /// <summary>The id of the EventFilterResult_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId EventFilterResult_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.EventFilterResult_Encoding_DefaultBinary);
        /// <summary>The id of the MonitoringParameters_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId MonitoringParameters_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.MonitoringParameters_Encoding_DefaultXml);
        /// <summary>The id of the MonitoringParameters_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId MonitoringParameters_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.MonitoringParameters_Encoding_DefaultBinary);
        /// <summary>The id of the MonitoredItemCreateRequest_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId MonitoredItemCreateRequest_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.MonitoredItemCreateRequest_Encoding_DefaultXml);
        /// <summary>The id of the MonitoredItemCreateRequest_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId MonitoredItemCreateRequest_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.MonitoredItemCreateRequest_Encoding_DefaultBinary);
        /// <summary>The id of the MonitoredItemCreateResult_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId MonitoredItemCreateResult_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.MonitoredItemCreateResult_Encoding_DefaultXml);
        /// <summary>The id of the MonitoredItemCreateResult_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId MonitoredItemCreateResult_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.MonitoredItemCreateResult_Encoding_DefaultBinary);
        /// <summary>The id of the CreateMonitoredItemsRequest_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId CreateMonitoredItemsRequest_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.CreateMonitoredItemsRequest_Encoding_DefaultXml);
        /// <summary>The id of the CreateMonitoredItemsRequest_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId CreateMonitoredItemsRequest_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.CreateMonitoredItemsRequest_Encoding_DefaultBinary);
        /// <summary>The id of the CreateMonitoredItemsResponse_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId CreateMonitoredItemsResponse_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.CreateMonitoredItemsResponse_Encoding_DefaultXml);
        /// <summary>The id of the CreateMonitoredItemsResponse_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId CreateMonitoredItemsResponse_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.CreateMonitoredItemsResponse_Encoding_DefaultBinary);
        /// <summary>The id of the MonitoredItemModifyRequest_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId MonitoredItemModifyRequest_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.MonitoredItemModifyRequest_Encoding_DefaultXml);
        /// <summary>The id of the MonitoredItemModifyRequest_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId MonitoredItemModifyRequest_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.MonitoredItemModifyRequest_Encoding_DefaultBinary);
        /// <summary>The id of the MonitoredItemModifyResult_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId MonitoredItemModifyResult_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.MonitoredItemModifyResult_Encoding_DefaultXml);
        /// <summary>The id of the MonitoredItemModifyResult_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId MonitoredItemModifyResult_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.MonitoredItemModifyResult_Encoding_DefaultBinary);
        /// <summary>The id of the ModifyMonitoredItemsRequest_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId ModifyMonitoredItemsRequest_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.ModifyMonitoredItemsRequest_Encoding_DefaultXml);
        /// <summary>The id of the ModifyMonitoredItemsRequest_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId ModifyMonitoredItemsRequest_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.ModifyMonitoredItemsRequest_Encoding_DefaultBinary);
        /// <summary>The id of the ModifyMonitoredItemsResponse_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId ModifyMonitoredItemsResponse_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.ModifyMonitoredItemsResponse_Encoding_DefaultXml);
        /// <summary>The id of the ModifyMonitoredItemsResponse_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId ModifyMonitoredItemsResponse_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.ModifyMonitoredItemsResponse_Encoding_DefaultBinary);
        /// <summary>The id of the SetMonitoringModeRequest_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId SetMonitoringModeRequest_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.SetMonitoringModeRequest_Encoding_DefaultXml);
        /// <summary>The id of the SetMonitoringModeRequest_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId SetMonitoringModeRequest_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.SetMonitoringModeRequest_Encoding_DefaultBinary);
        /// <summary>The id of the SetMonitoringModeResponse_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId SetMonitoringModeResponse_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.SetMonitoringModeResponse_Encoding_DefaultXml);
        /// <summary>The id of the SetMonitoringModeResponse_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId SetMonitoringModeResponse_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.SetMonitoringModeResponse_Encoding_DefaultBinary);
        /// <summary>The id of the SetTriggeringRequest_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId SetTriggeringRequest_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.SetTriggeringRequest_Encoding_DefaultXml);
        /// <summary>The id of the SetTriggeringRequest_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId SetTriggeringRequest_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.SetTriggeringRequest_Encoding_DefaultBinary);
        /// <summary>The id of the SetTriggeringResponse_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId SetTriggeringResponse_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.SetTriggeringResponse_Encoding_DefaultXml);
        /// <summary>The id of the SetTriggeringResponse_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId SetTriggeringResponse_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.SetTriggeringResponse_Encoding_DefaultBinary);
        /// <summary>The id of the DeleteMonitoredItemsRequest_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId DeleteMonitoredItemsRequest_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.DeleteMonitoredItemsRequest_Encoding_DefaultXml);
        /// <summary>The id of the DeleteMonitoredItemsRequest_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId DeleteMonitoredItemsRequest_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.DeleteMonitoredItemsRequest_Encoding_DefaultBinary);
        /// <summary>The id of the DeleteMonitoredItemsResponse_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId DeleteMonitoredItemsResponse_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.DeleteMonitoredItemsResponse_Encoding_DefaultXml);
        /// <summary>The id of the DeleteMonitoredItemsResponse_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId DeleteMonitoredItemsResponse_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.DeleteMonitoredItemsResponse_Encoding_DefaultBinary);
        /// <summary>The id of the CreateSubscriptionRequest_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId CreateSubscriptionRequest_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.CreateSubscriptionRequest_Encoding_DefaultXml);
        /// <summary>The id of the CreateSubscriptionRequest_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId CreateSubscriptionRequest_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.CreateSubscriptionRequest_Encoding_DefaultBinary);
        /// <summary>The id of the CreateSubscriptionResponse_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId CreateSubscriptionResponse_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.CreateSubscriptionResponse_Encoding_DefaultXml);
        /// <summary>The id of the CreateSubscriptionResponse_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId CreateSubscriptionResponse_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.CreateSubscriptionResponse_Encoding_DefaultBinary);
        /// <summary>The id of the ModifySubscriptionRequest_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId ModifySubscriptionRequest_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.ModifySubscriptionRequest_Encoding_DefaultXml);
        /// <summary>The id of the ModifySubscriptionRequest_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId ModifySubscriptionRequest_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.ModifySubscriptionRequest_Encoding_DefaultBinary);
        /// <summary>The id of the ModifySubscriptionResponse_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId ModifySubscriptionResponse_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.ModifySubscriptionResponse_Encoding_DefaultXml);
        /// <summary>The id of the ModifySubscriptionResponse_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId ModifySubscriptionResponse_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.ModifySubscriptionResponse_Encoding_DefaultBinary);
        /// <summary>The id of the SetPublishingModeRequest_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId SetPublishingModeRequest_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.SetPublishingModeRequest_Encoding_DefaultXml);
        /// <summary>The id of the SetPublishingModeRequest_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId SetPublishingModeRequest_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.SetPublishingModeRequest_Encoding_DefaultBinary);
        /// <summary>The id of the SetPublishingModeResponse_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId SetPublishingModeResponse_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.SetPublishingModeResponse_Encoding_DefaultXml);
        /// <summary>The id of the SetPublishingModeResponse_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId SetPublishingModeResponse_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.SetPublishingModeResponse_Encoding_DefaultBinary);
        /// <summary>The id of the NotificationMessage_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId NotificationMessage_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.NotificationMessage_Encoding_DefaultXml);
        /// <summary>The id of the NotificationMessage_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId NotificationMessage_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.NotificationMessage_Encoding_DefaultBinary);
        /// <summary>The id of the MonitoredItemNotification_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId MonitoredItemNotification_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.MonitoredItemNotification_Encoding_DefaultXml);
        /// <summary>The id of the MonitoredItemNotification_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId MonitoredItemNotification_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.MonitoredItemNotification_Encoding_DefaultBinary);
        /// <summary>The id of the DataChangeNotification_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId DataChangeNotification_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.DataChangeNotification_Encoding_DefaultXml);
        /// <summary>The id of the DataChangeNotification_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId DataChangeNotification_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.DataChangeNotification_Encoding_DefaultBinary);
        /// <summary>The id of the StatusChangeNotification_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId StatusChangeNotification_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.StatusChangeNotification_Encoding_DefaultXml);
        /// <summary>The id of the StatusChangeNotification_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId StatusChangeNotification_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.StatusChangeNotification_Encoding_DefaultBinary);
        /// <summary>The id of the SubscriptionAcknowledgement_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId SubscriptionAcknowledgement_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.SubscriptionAcknowledgement_Encoding_DefaultXml);
        /// <summary>The id of the SubscriptionAcknowledgement_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId SubscriptionAcknowledgement_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.SubscriptionAcknowledgement_Encoding_DefaultBinary);
        /// <summary>The id of the PublishRequest_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId PublishRequest_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.PublishRequest_Encoding_DefaultXml);
        /// <summary>The id of the PublishRequest_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId PublishRequest_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.PublishRequest_Encoding_DefaultBinary);
        /// <summary>The id of the PublishResponse_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId PublishResponse_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.PublishResponse_Encoding_DefaultXml);
        /// <summary>The id of the PublishResponse_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId PublishResponse_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.PublishResponse_Encoding_DefaultBinary);
        /// <summary>The id of the RepublishRequest_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId RepublishRequest_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.RepublishRequest_Encoding_DefaultXml);
        /// <summary>The id of the RepublishRequest_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId RepublishRequest_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.RepublishRequest_Encoding_DefaultBinary);
        /// <summary>The id of the RepublishResponse_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId RepublishResponse_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.RepublishResponse_Encoding_DefaultXml);
        /// <summary>The id of the RepublishResponse_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId RepublishResponse_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.RepublishResponse_Encoding_DefaultBinary);
        /// <summary>The id of the TransferResult_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId TransferResult_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.TransferResult_Encoding_DefaultXml);
        /// <summary>The id of the TransferResult_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId TransferResult_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.TransferResult_Encoding_DefaultBinary);
        /// <summary>The id of the TransferSubscriptionsRequest_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId TransferSubscriptionsRequest_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.TransferSubscriptionsRequest_Encoding_DefaultXml);
        /// <summary>The id of the TransferSubscriptionsRequest_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId TransferSubscriptionsRequest_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.TransferSubscriptionsRequest_Encoding_DefaultBinary);
        /// <summary>The id of the TransferSubscriptionsResponse_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId TransferSubscriptionsResponse_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.TransferSubscriptionsResponse_Encoding_DefaultXml);
        /// <summary>The id of the TransferSubscriptionsResponse_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId TransferSubscriptionsResponse_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.TransferSubscriptionsResponse_Encoding_DefaultBinary);
        /// <summary>The id of the DeleteSubscriptionsRequest_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId DeleteSubscriptionsRequest_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.DeleteSubscriptionsRequest_Encoding_DefaultXml);
        /// <summary>The id of the DeleteSubscriptionsRequest_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId DeleteSubscriptionsRequest_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.DeleteSubscriptionsRequest_Encoding_DefaultBinary);
        /// <summary>The id of the DeleteSubscriptionsResponse_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId DeleteSubscriptionsResponse_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.DeleteSubscriptionsResponse_Encoding_DefaultXml);
        /// <summary>The id of the DeleteSubscriptionsResponse_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId DeleteSubscriptionsResponse_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.DeleteSubscriptionsResponse_Encoding_DefaultBinary);
        /// <summary>The id of the ServerDiagnosticsSummaryDataType_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId ServerDiagnosticsSummaryDataType_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.ServerDiagnosticsSummaryDataType_Encoding_DefaultXml);
        /// <summary>The id of the ServerDiagnosticsSummaryDataType_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId ServerDiagnosticsSummaryDataType_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.ServerDiagnosticsSummaryDataType_Encoding_DefaultBinary);
        /// <summary>The id of the ServerStatusDataType_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId ServerStatusDataType_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.ServerStatusDataType_Encoding_DefaultXml);
        /// <summary>The id of the ServerStatusDataType_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId ServerStatusDataType_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.ServerStatusDataType_Encoding_DefaultBinary);
        /// <summary>The id of the SessionDiagnosticsDataType_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId SessionDiagnosticsDataType_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.SessionDiagnosticsDataType_Encoding_DefaultXml);
        /// <summary>The id of the SessionDiagnosticsDataType_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId SessionDiagnosticsDataType_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.SessionDiagnosticsDataType_Encoding_DefaultBinary);
        /// <summary>The id of the ServiceCounterDataType_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId ServiceCounterDataType_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.ServiceCounterDataType_Encoding_DefaultXml);
        /// <summary>The id of the ServiceCounterDataType_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId ServiceCounterDataType_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.ServiceCounterDataType_Encoding_DefaultBinary);
        /// <summary>The id of the SubscriptionDiagnosticsDataType_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId SubscriptionDiagnosticsDataType_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.SubscriptionDiagnosticsDataType_Encoding_DefaultXml);
        /// <summary>The id of the SubscriptionDiagnosticsDataType_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId SubscriptionDiagnosticsDataType_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.SubscriptionDiagnosticsDataType_Encoding_DefaultBinary);
        /// <summary>The id of the EUInformation_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId EUInformation_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.EUInformation_Encoding_DefaultXml);
        /// <summary>The id of the EUInformation_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId EUInformation_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.EUInformation_Encoding_DefaultBinary);
        /// <summary>The id of the ProgramDiagnosticDataType_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId ProgramDiagnosticDataType_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.ProgramDiagnosticDataType_Encoding_DefaultXml);
        /// <summary>The id of the ProgramDiagnosticDataType_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId ProgramDiagnosticDataType_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.ProgramDiagnosticDataType_Encoding_DefaultBinary);
        /// <summary>The id of the EventNotificationList_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId EventNotificationList_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.EventNotificationList_Encoding_DefaultXml);
        /// <summary>The id of the EventNotificationList_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId EventNotificationList_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.EventNotificationList_Encoding_DefaultBinary);
        /// <summary>The id of the EventFieldList_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId EventFieldList_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.EventFieldList_Encoding_DefaultXml);
        /// <summary>The id of the EventFieldList_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId EventFieldList_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.EventFieldList_Encoding_DefaultBinary);
        /// <summary>The id of the IssuedIdentityToken_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId IssuedIdentityToken_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.IssuedIdentityToken_Encoding_DefaultXml);
        /// <summary>The id of the IssuedIdentityToken_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId IssuedIdentityToken_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.IssuedIdentityToken_Encoding_DefaultBinary);
        /// <summary>The id of the NotificationData_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId NotificationData_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.NotificationData_Encoding_DefaultXml);
        /// <summary>The id of the NotificationData_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId NotificationData_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.NotificationData_Encoding_DefaultBinary);
        /// <summary>The id of the AggregateConfiguration_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId AggregateConfiguration_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.AggregateConfiguration_Encoding_DefaultXml);
        /// <summary>The id of the AggregateConfiguration_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId AggregateConfiguration_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.AggregateConfiguration_Encoding_DefaultBinary);
        /// <summary>The id of the Server Object.</summary>
        public static readonly NodeId Server = new NodeId(Opc.Ua.Objects.Server);
        /// <summary>The id of the EnumValueType_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId EnumValueType_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.EnumValueType_Encoding_DefaultXml);
        /// <summary>The id of the EnumValueType_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId EnumValueType_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.EnumValueType_Encoding_DefaultBinary);
        /// <summary>The id of the TimeZoneDataType_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId TimeZoneDataType_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.TimeZoneDataType_Encoding_DefaultXml);
        /// <summary>The id of the TimeZoneDataType_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId TimeZoneDataType_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.TimeZoneDataType_Encoding_DefaultBinary);
        /// <summary>The id of the ModificationInfo_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId ModificationInfo_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.ModificationInfo_Encoding_DefaultXml);
        /// <summary>The id of the ModificationInfo_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId ModificationInfo_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.ModificationInfo_Encoding_DefaultBinary);
        /// <summary>The id of the UpdateStructureDataDetails_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId UpdateStructureDataDetails_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.UpdateStructureDataDetails_Encoding_DefaultXml);
        /// <summary>The id of the UpdateStructureDataDetails_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId UpdateStructureDataDetails_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.UpdateStructureDataDetails_Encoding_DefaultBinary);
        /// <summary>The id of the ModellingRule_OptionalPlaceholder Object.</summary>
        public static readonly NodeId ModellingRule_OptionalPlaceholder = new NodeId(Opc.Ua.Objects.ModellingRule_OptionalPlaceholder);
        /// <summary>The id of the ServerOnNetwork_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId ServerOnNetwork_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.ServerOnNetwork_Encoding_DefaultXml);
        /// <summary>The id of the FindServersOnNetworkRequest_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId FindServersOnNetworkRequest_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.FindServersOnNetworkRequest_Encoding_DefaultXml);
        /// <summary>The id of the FindServersOnNetworkResponse_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId FindServersOnNetworkResponse_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.FindServersOnNetworkResponse_Encoding_DefaultXml);
        /// <summary>The id of the RegisterServer2Request_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId RegisterServer2Request_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.RegisterServer2Request_Encoding_DefaultXml);
        /// <summary>The id of the RegisterServer2Response_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId RegisterServer2Response_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.RegisterServer2Response_Encoding_DefaultXml);
        /// <summary>The id of the ServerOnNetwork_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId ServerOnNetwork_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.ServerOnNetwork_Encoding_DefaultBinary);
        /// <summary>The id of the FindServersOnNetworkRequest_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId FindServersOnNetworkRequest_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.FindServersOnNetworkRequest_Encoding_DefaultBinary);
        /// <summary>The id of the FindServersOnNetworkResponse_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId FindServersOnNetworkResponse_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.FindServersOnNetworkResponse_Encoding_DefaultBinary);
        /// <summary>The id of the RegisterServer2Request_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId RegisterServer2Request_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.RegisterServer2Request_Encoding_DefaultBinary);
        /// <summary>The id of the RegisterServer2Response_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId RegisterServer2Response_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.RegisterServer2Response_Encoding_DefaultBinary);
        /// <summary>The id of the TrustListDataType_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId TrustListDataType_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.TrustListDataType_Encoding_DefaultXml);
        /// <summary>The id of the TrustListDataType_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId TrustListDataType_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.TrustListDataType_Encoding_DefaultBinary);
        /// <summary>The id of the DiscoveryConfiguration_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId DiscoveryConfiguration_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.DiscoveryConfiguration_Encoding_DefaultXml);
        /// <summary>The id of the DiscoveryConfiguration_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId DiscoveryConfiguration_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.DiscoveryConfiguration_Encoding_DefaultBinary);
        /// <summary>The id of the ServerConfiguration_CertificateGroups_DefaultHttpsGroup Object.</summary>
        public static readonly NodeId ServerConfiguration_CertificateGroups_DefaultHttpsGroup = new NodeId(Opc.Ua.Objects.ServerConfiguration_CertificateGroups_DefaultHttpsGroup);
        /// <summary>The id of the ServerConfiguration_CertificateGroups_DefaultUserTokenGroup Object.</summary>
        public static readonly NodeId ServerConfiguration_CertificateGroups_DefaultUserTokenGroup = new NodeId(Opc.Ua.Objects.ServerConfiguration_CertificateGroups_DefaultUserTokenGroup);
        /// <summary>The id of the ServerConfiguration_CertificateGroups_DefaultApplicationGroup Object.</summary>
        public static readonly NodeId ServerConfiguration_CertificateGroups_DefaultApplicationGroup = new NodeId(Opc.Ua.Objects.ServerConfiguration_CertificateGroups_DefaultApplicationGroup);
        /// <summary>The id of the PublishedVariableDataType_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId PublishedVariableDataType_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.PublishedVariableDataType_Encoding_DefaultXml);
        /// <summary>The id of the PublishedVariableDataType_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId PublishedVariableDataType_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.PublishedVariableDataType_Encoding_DefaultBinary);
        /// <summary>The id of the DataSetMetaDataType_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId DataSetMetaDataType_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.DataSetMetaDataType_Encoding_DefaultXml);
        /// <summary>The id of the FieldMetaData_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId FieldMetaData_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.FieldMetaData_Encoding_DefaultXml);
        /// <summary>The id of the DataTypeDescription_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId DataTypeDescription_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.DataTypeDescription_Encoding_DefaultXml);
        /// <summary>The id of the DataTypeDefinition_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId DataTypeDefinition_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.DataTypeDefinition_Encoding_DefaultXml);
        /// <summary>The id of the StructureDefinition_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId StructureDefinition_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.StructureDefinition_Encoding_DefaultXml);
        /// <summary>The id of the EnumDefinition_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId EnumDefinition_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.EnumDefinition_Encoding_DefaultXml);
        /// <summary>The id of the StructureField_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId StructureField_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.StructureField_Encoding_DefaultXml);
        /// <summary>The id of the EnumField_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId EnumField_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.EnumField_Encoding_DefaultXml);
        /// <summary>The id of the KeyValuePair_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId KeyValuePair_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.KeyValuePair_Encoding_DefaultXml);
        /// <summary>The id of the ConfigurationVersionDataType_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId ConfigurationVersionDataType_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.ConfigurationVersionDataType_Encoding_DefaultXml);
        /// <summary>The id of the FieldTargetDataType_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId FieldTargetDataType_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.FieldTargetDataType_Encoding_DefaultXml);
        /// <summary>The id of the FieldMetaData_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId FieldMetaData_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.FieldMetaData_Encoding_DefaultBinary);
        /// <summary>The id of the StructureField_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId StructureField_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.StructureField_Encoding_DefaultBinary);
        /// <summary>The id of the EnumField_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId EnumField_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.EnumField_Encoding_DefaultBinary);
        /// <summary>The id of the KeyValuePair_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId KeyValuePair_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.KeyValuePair_Encoding_DefaultBinary);
        /// <summary>The id of the ConfigurationVersionDataType_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId ConfigurationVersionDataType_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.ConfigurationVersionDataType_Encoding_DefaultBinary);
        /// <summary>The id of the FieldTargetDataType_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId FieldTargetDataType_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.FieldTargetDataType_Encoding_DefaultBinary);
        /// <summary>The id of the UserTokenPolicy_Encoding_DefaultJson Object.</summary>
        public static readonly NodeId UserTokenPolicy_Encoding_DefaultJson = new NodeId(Opc.Ua.Objects.UserTokenPolicy_Encoding_DefaultJson);
        /// <summary>The id of the UserIdentityToken_Encoding_DefaultJson Object.</summary>
        public static readonly NodeId UserIdentityToken_Encoding_DefaultJson = new NodeId(Opc.Ua.Objects.UserIdentityToken_Encoding_DefaultJson);
        /// <summary>The id of the AnonymousIdentityToken_Encoding_DefaultJson Object.</summary>
        public static readonly NodeId AnonymousIdentityToken_Encoding_DefaultJson = new NodeId(Opc.Ua.Objects.AnonymousIdentityToken_Encoding_DefaultJson);
        /// <summary>The id of the UserNameIdentityToken_Encoding_DefaultJson Object.</summary>
        public static readonly NodeId UserNameIdentityToken_Encoding_DefaultJson = new NodeId(Opc.Ua.Objects.UserNameIdentityToken_Encoding_DefaultJson);
        /// <summary>The id of the X509IdentityToken_Encoding_DefaultJson Object.</summary>
        public static readonly NodeId X509IdentityToken_Encoding_DefaultJson = new NodeId(Opc.Ua.Objects.X509IdentityToken_Encoding_DefaultJson);
        /// <summary>The id of the IssuedIdentityToken_Encoding_DefaultJson Object.</summary>
        public static readonly NodeId IssuedIdentityToken_Encoding_DefaultJson = new NodeId(Opc.Ua.Objects.IssuedIdentityToken_Encoding_DefaultJson);
        /// <summary>The id of the MonitoringFilter_Encoding_DefaultJson Object.</summary>
        public static readonly NodeId MonitoringFilter_Encoding_DefaultJson = new NodeId(Opc.Ua.Objects.MonitoringFilter_Encoding_DefaultJson);
        /// <summary>The id of the SimpleTypeDescription_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId SimpleTypeDescription_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.SimpleTypeDescription_Encoding_DefaultBinary);
        /// <summary>The id of the SimpleTypeDescription_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId SimpleTypeDescription_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.SimpleTypeDescription_Encoding_DefaultXml);
        /// <summary>The id of the StructureDescription_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId StructureDescription_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.StructureDescription_Encoding_DefaultXml);
        /// <summary>The id of the EnumDescription_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId EnumDescription_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.EnumDescription_Encoding_DefaultXml);
        /// <summary>The id of the WellKnownRole_Anonymous Object.</summary>
        public static readonly NodeId WellKnownRole_Anonymous = new NodeId(Opc.Ua.Objects.WellKnownRole_Anonymous);
        /// <summary>The id of the WellKnownRole_AuthenticatedUser Object.</summary>
        public static readonly NodeId WellKnownRole_AuthenticatedUser = new NodeId(Opc.Ua.Objects.WellKnownRole_AuthenticatedUser);
        /// <summary>The id of the WellKnownRole_Observer Object.</summary>
        public static readonly NodeId WellKnownRole_Observer = new NodeId(Opc.Ua.Objects.WellKnownRole_Observer);
        /// <summary>The id of the EndpointType_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId EndpointType_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.EndpointType_Encoding_DefaultBinary);
        /// <summary>The id of the DataTypeSchemaHeader_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId DataTypeSchemaHeader_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.DataTypeSchemaHeader_Encoding_DefaultBinary);
        /// <summary>The id of the WellKnownRole_Operator Object.</summary>
        public static readonly NodeId WellKnownRole_Operator = new NodeId(Opc.Ua.Objects.WellKnownRole_Operator);
        /// <summary>The id of the DataSetWriterDataType_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId DataSetWriterDataType_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.DataSetWriterDataType_Encoding_DefaultBinary);
        /// <summary>The id of the PubSubGroupDataType_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId PubSubGroupDataType_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.PubSubGroupDataType_Encoding_DefaultBinary);
        /// <summary>The id of the WellKnownRole_Supervisor Object.</summary>
        public static readonly NodeId WellKnownRole_Supervisor = new NodeId(Opc.Ua.Objects.WellKnownRole_Supervisor);
        /// <summary>The id of the PubSubConnectionDataType_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId PubSubConnectionDataType_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.PubSubConnectionDataType_Encoding_DefaultBinary);
        /// <summary>The id of the DataSetReaderDataType_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId DataSetReaderDataType_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.DataSetReaderDataType_Encoding_DefaultBinary);
        /// <summary>The id of the WellKnownRole_SecurityAdmin Object.</summary>
        public static readonly NodeId WellKnownRole_SecurityAdmin = new NodeId(Opc.Ua.Objects.WellKnownRole_SecurityAdmin);
        /// <summary>The id of the SubscribedDataSetDataType_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId SubscribedDataSetDataType_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.SubscribedDataSetDataType_Encoding_DefaultBinary);
        /// <summary>The id of the WellKnownRole_ConfigureAdmin Object.</summary>
        public static readonly NodeId WellKnownRole_ConfigureAdmin = new NodeId(Opc.Ua.Objects.WellKnownRole_ConfigureAdmin);
        /// <summary>The id of the IdentityMappingRuleType_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId IdentityMappingRuleType_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.IdentityMappingRuleType_Encoding_DefaultXml);
        /// <summary>The id of the IdentityMappingRuleType_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId IdentityMappingRuleType_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.IdentityMappingRuleType_Encoding_DefaultBinary);
        /// <summary>The id of the FileTransferStateMachineType_ReadTransfer Object.</summary>
        public static readonly NodeId FileTransferStateMachineType_ReadTransfer = new NodeId(Opc.Ua.Objects.FileTransferStateMachineType_ReadTransfer);
        /// <summary>The id of the FileTransferStateMachineType_Error Object.</summary>
        public static readonly NodeId FileTransferStateMachineType_Error = new NodeId(Opc.Ua.Objects.FileTransferStateMachineType_Error);
        /// <summary>The id of the EndpointType_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId EndpointType_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.EndpointType_Encoding_DefaultXml);
        /// <summary>The id of the DataTypeSchemaHeader_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId DataTypeSchemaHeader_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.DataTypeSchemaHeader_Encoding_DefaultXml);
        /// <summary>The id of the DataSetWriterDataType_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId DataSetWriterDataType_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.DataSetWriterDataType_Encoding_DefaultXml);
        /// <summary>The id of the PubSubGroupDataType_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId PubSubGroupDataType_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.PubSubGroupDataType_Encoding_DefaultXml);
        /// <summary>The id of the PubSubConnectionDataType_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId PubSubConnectionDataType_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.PubSubConnectionDataType_Encoding_DefaultXml);
        /// <summary>The id of the DataSetReaderDataType_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId DataSetReaderDataType_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.DataSetReaderDataType_Encoding_DefaultXml);
        /// <summary>The id of the SubscribedDataSetDataType_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId SubscribedDataSetDataType_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.SubscribedDataSetDataType_Encoding_DefaultXml);
        /// <summary>The id of the WellKnownRole_Engineer Object.</summary>
        public static readonly NodeId WellKnownRole_Engineer = new NodeId(Opc.Ua.Objects.WellKnownRole_Engineer);
        /// <summary>The id of the RolePermissionType_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId RolePermissionType_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.RolePermissionType_Encoding_DefaultXml);
        /// <summary>The id of the ConfigurationUpdateTargetType_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId ConfigurationUpdateTargetType_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.ConfigurationUpdateTargetType_Encoding_DefaultBinary);
        /// <summary>The id of the ConfigurationUpdateTargetType_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId ConfigurationUpdateTargetType_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.ConfigurationUpdateTargetType_Encoding_DefaultXml);
        /// <summary>The id of the AdditionalParametersType_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId AdditionalParametersType_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.AdditionalParametersType_Encoding_DefaultBinary);
        /// <summary>The id of the AdditionalParametersType_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId AdditionalParametersType_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.AdditionalParametersType_Encoding_DefaultXml);
        /// <summary>The id of the LLDP Object.</summary>
        public static readonly NodeId LLDP = new NodeId(Opc.Ua.Objects.LLDP);
        /// <summary>The id of the LldpManagementAddressTxPortType_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId LldpManagementAddressTxPortType_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.LldpManagementAddressTxPortType_Encoding_DefaultBinary);
        /// <summary>The id of the LldpManagementAddressType_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId LldpManagementAddressType_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.LldpManagementAddressType_Encoding_DefaultBinary);
        /// <summary>The id of the LldpTlvType_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId LldpTlvType_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.LldpTlvType_Encoding_DefaultBinary);
        /// <summary>The id of the LldpManagementAddressTxPortType_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId LldpManagementAddressTxPortType_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.LldpManagementAddressTxPortType_Encoding_DefaultXml);
        /// <summary>The id of the LldpManagementAddressType_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId LldpManagementAddressType_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.LldpManagementAddressType_Encoding_DefaultXml);
        /// <summary>The id of the LldpTlvType_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId LldpTlvType_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.LldpTlvType_Encoding_DefaultXml);
        /// <summary>The id of the LogRecord_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId LogRecord_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.LogRecord_Encoding_DefaultBinary);
        /// <summary>The id of the LogRecord_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId LogRecord_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.LogRecord_Encoding_DefaultXml);
        /// <summary>The id of the LogRecordsDataType_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId LogRecordsDataType_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.LogRecordsDataType_Encoding_DefaultBinary);
        /// <summary>The id of the SpanContextDataType_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId SpanContextDataType_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.SpanContextDataType_Encoding_DefaultBinary);
        /// <summary>The id of the TraceContextDataType_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId TraceContextDataType_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.TraceContextDataType_Encoding_DefaultBinary);
        /// <summary>The id of the NameValuePair_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId NameValuePair_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.NameValuePair_Encoding_DefaultBinary);
        /// <summary>The id of the LogRecordsDataType_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId LogRecordsDataType_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.LogRecordsDataType_Encoding_DefaultXml);
        /// <summary>The id of the SpanContextDataType_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId SpanContextDataType_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.SpanContextDataType_Encoding_DefaultXml);
        /// <summary>The id of the TraceContextDataType_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId TraceContextDataType_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.TraceContextDataType_Encoding_DefaultXml);
        /// <summary>The id of the NameValuePair_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId NameValuePair_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.NameValuePair_Encoding_DefaultXml);
        /// <summary>The id of the WriterGroupDataType_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId WriterGroupDataType_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.WriterGroupDataType_Encoding_DefaultBinary);
        /// <summary>The id of the ReaderGroupDataType_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId ReaderGroupDataType_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.ReaderGroupDataType_Encoding_DefaultBinary);
        /// <summary>The id of the WriterGroupDataType_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId WriterGroupDataType_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.WriterGroupDataType_Encoding_DefaultXml);
        /// <summary>The id of the ReaderGroupDataType_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId ReaderGroupDataType_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.ReaderGroupDataType_Encoding_DefaultXml);
        /// <summary>The id of the AliasNameDataType_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId AliasNameDataType_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.AliasNameDataType_Encoding_DefaultBinary);
        /// <summary>The id of the AliasNameDataType_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId AliasNameDataType_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.AliasNameDataType_Encoding_DefaultXml);
        /// <summary>The id of the StandaloneSubscribedDataSetDataType_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId StandaloneSubscribedDataSetDataType_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.StandaloneSubscribedDataSetDataType_Encoding_DefaultBinary);
        /// <summary>The id of the StandaloneSubscribedDataSetDataType_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId StandaloneSubscribedDataSetDataType_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.StandaloneSubscribedDataSetDataType_Encoding_DefaultXml);
        /// <summary>The id of the ProgramDiagnostic2DataType_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId ProgramDiagnostic2DataType_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.ProgramDiagnostic2DataType_Encoding_DefaultBinary);
        /// <summary>The id of the ProgramDiagnostic2DataType_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId ProgramDiagnostic2DataType_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.ProgramDiagnostic2DataType_Encoding_DefaultXml);
        /// <summary>The id of the Resources Object.</summary>
        public static readonly NodeId Resources = new NodeId(Opc.Ua.Objects.Resources);
        /// <summary>The id of the MappingTables Object.</summary>
        public static readonly NodeId MappingTables = new NodeId(Opc.Ua.Objects.MappingTables);
        /// <summary>The id of the NetworkInterfaces Object.</summary>
        public static readonly NodeId NetworkInterfaces = new NodeId(Opc.Ua.Objects.NetworkInterfaces);
        /// <summary>The id of the TalkerStreams Object.</summary>
        public static readonly NodeId TalkerStreams = new NodeId(Opc.Ua.Objects.TalkerStreams);
        /// <summary>The id of the ListenerStreams Object.</summary>
        public static readonly NodeId ListenerStreams = new NodeId(Opc.Ua.Objects.ListenerStreams);
        /// <summary>The id of the AliasNameVerboseDataType_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId AliasNameVerboseDataType_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.AliasNameVerboseDataType_Encoding_DefaultBinary);
        /// <summary>The id of the AliasNameVerboseDataType_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId AliasNameVerboseDataType_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.AliasNameVerboseDataType_Encoding_DefaultXml);
        /// <summary>The id of the PriorityMappingEntryType_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId PriorityMappingEntryType_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.PriorityMappingEntryType_Encoding_DefaultBinary);
        /// <summary>The id of the PriorityMappingEntryType_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId PriorityMappingEntryType_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.PriorityMappingEntryType_Encoding_DefaultXml);
        /// <summary>The id of the PubSubConfigurationRefDataType_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId PubSubConfigurationRefDataType_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.PubSubConfigurationRefDataType_Encoding_DefaultBinary);
        /// <summary>The id of the PubSubConfigurationValueDataType_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId PubSubConfigurationValueDataType_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.PubSubConfigurationValueDataType_Encoding_DefaultBinary);
        /// <summary>The id of the PubSubConfigurationRefDataType_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId PubSubConfigurationRefDataType_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.PubSubConfigurationRefDataType_Encoding_DefaultXml);
        /// <summary>The id of the PubSubConfigurationValueDataType_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId PubSubConfigurationValueDataType_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.PubSubConfigurationValueDataType_Encoding_DefaultXml);
        /// <summary>The id of the TransactionErrorType_Encoding_DefaultBinary Object.</summary>
        public static readonly NodeId TransactionErrorType_Encoding_DefaultBinary = new NodeId(Opc.Ua.Objects.TransactionErrorType_Encoding_DefaultBinary);
        /// <summary>The id of the TransactionErrorType_Encoding_DefaultXml Object.</summary>
        public static readonly NodeId TransactionErrorType_Encoding_DefaultXml = new NodeId(Opc.Ua.Objects.TransactionErrorType_Encoding_DefaultXml);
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
        /// <summary>The id of the ApplicationCertificateType ObjectType.</summary>
        public static readonly NodeId ApplicationCertificateType = new NodeId(Opc.Ua.ObjectTypes.ApplicationCertificateType);
        /// <summary>The id of the HttpsCertificateType ObjectType.</summary>
        public static readonly NodeId HttpsCertificateType = new NodeId(Opc.Ua.ObjectTypes.HttpsCertificateType);
        /// <summary>The id of the RsaMinApplicationCertificateType ObjectType.</summary>
        public static readonly NodeId RsaMinApplicationCertificateType = new NodeId(Opc.Ua.ObjectTypes.RsaMinApplicationCertificateType);
        /// <summary>The id of the RsaSha256ApplicationCertificateType ObjectType.</summary>
        public static readonly NodeId RsaSha256ApplicationCertificateType = new NodeId(Opc.Ua.ObjectTypes.RsaSha256ApplicationCertificateType);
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
        /// <summary>The id of the UserCredentialCertificateType ObjectType.</summary>
        public static readonly NodeId UserCredentialCertificateType = new NodeId(Opc.Ua.ObjectTypes.UserCredentialCertificateType);
        /// <summary>The id of the ConfigurationFileType ObjectType.</summary>
        public static readonly NodeId ConfigurationFileType = new NodeId(Opc.Ua.ObjectTypes.ConfigurationFileType);
        /// <summary>The id of the PubSubStatusEventType ObjectType.</summary>
        public static readonly NodeId PubSubStatusEventType = new NodeId(Opc.Ua.ObjectTypes.PubSubStatusEventType);
        /// <summary>The id of the ConfigurationUpdatedAuditEventType ObjectType.</summary>
        public static readonly NodeId ConfigurationUpdatedAuditEventType = new NodeId(Opc.Ua.ObjectTypes.ConfigurationUpdatedAuditEventType);
        /// <summary>The id of the PubSubTransportLimitsExceedEventType ObjectType.</summary>
        public static readonly NodeId PubSubTransportLimitsExceedEventType = new NodeId(Opc.Ua.ObjectTypes.PubSubTransportLimitsExceedEventType);
        /// <summary>The id of the ApplicationConfigurationFileType ObjectType.</summary>
        public static readonly NodeId ApplicationConfigurationFileType = new NodeId(Opc.Ua.ObjectTypes.ApplicationConfigurationFileType);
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
        /// <summary>The id of the EccApplicationCertificateType ObjectType.</summary>
        public static readonly NodeId EccApplicationCertificateType = new NodeId(Opc.Ua.ObjectTypes.EccApplicationCertificateType);
        /// <summary>The id of the EccNistP256ApplicationCertificateType ObjectType.</summary>
        public static readonly NodeId EccNistP256ApplicationCertificateType = new NodeId(Opc.Ua.ObjectTypes.EccNistP256ApplicationCertificateType);
        /// <summary>The id of the EccNistP384ApplicationCertificateType ObjectType.</summary>
        public static readonly NodeId EccNistP384ApplicationCertificateType = new NodeId(Opc.Ua.ObjectTypes.EccNistP384ApplicationCertificateType);
        /// <summary>The id of the EccBrainpoolP256r1ApplicationCertificateType ObjectType.</summary>
        public static readonly NodeId EccBrainpoolP256r1ApplicationCertificateType = new NodeId(Opc.Ua.ObjectTypes.EccBrainpoolP256r1ApplicationCertificateType);
        /// <summary>The id of the EccBrainpoolP384r1ApplicationCertificateType ObjectType.</summary>
        public static readonly NodeId EccBrainpoolP384r1ApplicationCertificateType = new NodeId(Opc.Ua.ObjectTypes.EccBrainpoolP384r1ApplicationCertificateType);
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
        /// <summary>The id of the ApplicationConfigurationType ObjectType.</summary>
        public static readonly NodeId ApplicationConfigurationType = new NodeId(Opc.Ua.ObjectTypes.ApplicationConfigurationType);
        /// <summary>The id of the ProvisionableDeviceType ObjectType.</summary>
        public static readonly NodeId ProvisionableDeviceType = new NodeId(Opc.Ua.ObjectTypes.ProvisionableDeviceType);
        /// <summary>The id of the TrustListUpdateRequestedAuditEventType ObjectType.</summary>
        public static readonly NodeId TrustListUpdateRequestedAuditEventType = new NodeId(Opc.Ua.ObjectTypes.TrustListUpdateRequestedAuditEventType);
        /// <summary>The id of the TransactionDiagnosticsType ObjectType.</summary>
        public static readonly NodeId TransactionDiagnosticsType = new NodeId(Opc.Ua.ObjectTypes.TransactionDiagnosticsType);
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
        /// <summary>The id of the TemporaryFileTransferType_GenerateFileForRead Method.</summary>
        public static readonly NodeId TemporaryFileTransferType_GenerateFileForRead = new NodeId(Opc.Ua.Methods.TemporaryFileTransferType_GenerateFileForRead);
        /// <summary>The id of the TemporaryFileTransferType_GenerateFileForWrite Method.</summary>
        public static readonly NodeId TemporaryFileTransferType_GenerateFileForWrite = new NodeId(Opc.Ua.Methods.TemporaryFileTransferType_GenerateFileForWrite);
        /// <summary>The id of the TemporaryFileTransferType_CloseAndCommit Method.</summary>
        public static readonly NodeId TemporaryFileTransferType_CloseAndCommit = new NodeId(Opc.Ua.Methods.TemporaryFileTransferType_CloseAndCommit);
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
        /// <summary>The id of the Server_ServerArray Variable.</summary>
        public static readonly NodeId Server_ServerArray = new NodeId(Opc.Ua.Variables.Server_ServerArray);
        /// <summary>The id of the Server_NamespaceArray Variable.</summary>
        public static readonly NodeId Server_NamespaceArray = new NodeId(Opc.Ua.Variables.Server_NamespaceArray);
        /// <summary>The id of the Server_ServerStatus Variable.</summary>
        public static readonly NodeId Server_ServerStatus = new NodeId(Opc.Ua.Variables.Server_ServerStatus);
        /// <summary>The id of the Server_ServerStatus_State Variable.</summary>
        public static readonly NodeId Server_ServerStatus_State = new NodeId(Opc.Ua.Variables.Server_ServerStatus_State);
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
        /// <summary>The id of the PermissionType DataType.</summary>
        public static readonly NodeId PermissionType = new NodeId(Opc.Ua.DataTypes.PermissionType);
        /// <summary>The id of the AccessRestrictionType DataType.</summary>
        public static readonly NodeId AccessRestrictionType = new NodeId(Opc.Ua.DataTypes.AccessRestrictionType);
        /// <summary>The id of the RolePermissionType DataType.</summary>
        public static readonly NodeId RolePermissionType = new NodeId(Opc.Ua.DataTypes.RolePermissionType);
        /// <summary>The id of the DataTypeDefinition DataType.</summary>
        public static readonly NodeId DataTypeDefinition = new NodeId(Opc.Ua.DataTypes.DataTypeDefinition);
        /// <summary>The id of the StructureType DataType.</summary>
        public static readonly NodeId StructureType = new NodeId(Opc.Ua.DataTypes.StructureType);
        /// <summary>The id of the StructureDefinition DataType.</summary>
        public static readonly NodeId StructureDefinition = new NodeId(Opc.Ua.DataTypes.StructureDefinition);
        /// <summary>The id of the EnumDefinition DataType.</summary>
        public static readonly NodeId EnumDefinition = new NodeId(Opc.Ua.DataTypes.EnumDefinition);
        /// <summary>The id of the StructureField DataType.</summary>
        public static readonly NodeId StructureField = new NodeId(Opc.Ua.DataTypes.StructureField);
        /// <summary>The id of the EnumField DataType.</summary>
        public static readonly NodeId EnumField = new NodeId(Opc.Ua.DataTypes.EnumField);
        /// <summary>The id of the IdType DataType.</summary>
        public static readonly NodeId IdType = new NodeId(Opc.Ua.DataTypes.IdType);
        /// <summary>The id of the NodeClass DataType.</summary>
        public static readonly NodeId NodeClass = new NodeId(Opc.Ua.DataTypes.NodeClass);
        /// <summary>The id of the NumericRange DataType.</summary>
        public static readonly NodeId NumericRange = new NodeId(Opc.Ua.DataTypes.NumericRange);
        /// <summary>The id of the UtcTime DataType.</summary>
        public static readonly NodeId UtcTime = new NodeId(Opc.Ua.DataTypes.UtcTime);
        /// <summary>The id of the Argument DataType.</summary>
        public static readonly NodeId Argument = new NodeId(Opc.Ua.DataTypes.Argument);
        /// <summary>The id of the StatusResult DataType.</summary>
        public static readonly NodeId StatusResult = new NodeId(Opc.Ua.DataTypes.StatusResult);
        /// <summary>The id of the MessageSecurityMode DataType.</summary>
        public static readonly NodeId MessageSecurityMode = new NodeId(Opc.Ua.DataTypes.MessageSecurityMode);
        /// <summary>The id of the UserTokenType DataType.</summary>
        public static readonly NodeId UserTokenType = new NodeId(Opc.Ua.DataTypes.UserTokenType);
        /// <summary>The id of the UserTokenPolicy DataType.</summary>
        public static readonly NodeId UserTokenPolicy = new NodeId(Opc.Ua.DataTypes.UserTokenPolicy);
        /// <summary>The id of the ApplicationType DataType.</summary>
        public static readonly NodeId ApplicationType = new NodeId(Opc.Ua.DataTypes.ApplicationType);
        /// <summary>The id of the ApplicationDescription DataType.</summary>
        public static readonly NodeId ApplicationDescription = new NodeId(Opc.Ua.DataTypes.ApplicationDescription);
        /// <summary>The id of the EndpointDescription DataType.</summary>
        public static readonly NodeId EndpointDescription = new NodeId(Opc.Ua.DataTypes.EndpointDescription);
        /// <summary>The id of the SecurityTokenRequestType DataType.</summary>
        public static readonly NodeId SecurityTokenRequestType = new NodeId(Opc.Ua.DataTypes.SecurityTokenRequestType);
        /// <summary>The id of the UserIdentityToken DataType.</summary>
        public static readonly NodeId UserIdentityToken = new NodeId(Opc.Ua.DataTypes.UserIdentityToken);
        /// <summary>The id of the AnonymousIdentityToken DataType.</summary>
        public static readonly NodeId AnonymousIdentityToken = new NodeId(Opc.Ua.DataTypes.AnonymousIdentityToken);
        /// <summary>The id of the UserNameIdentityToken DataType.</summary>
        public static readonly NodeId UserNameIdentityToken = new NodeId(Opc.Ua.DataTypes.UserNameIdentityToken);
        /// <summary>The id of the X509IdentityToken DataType.</summary>
        public static readonly NodeId X509IdentityToken = new NodeId(Opc.Ua.DataTypes.X509IdentityToken);
        /// <summary>The id of the EndpointConfiguration DataType.</summary>
        public static readonly NodeId EndpointConfiguration = new NodeId(Opc.Ua.DataTypes.EndpointConfiguration);
        /// <summary>The id of the BuildInfo DataType.</summary>
        public static readonly NodeId BuildInfo = new NodeId(Opc.Ua.DataTypes.BuildInfo);
        /// <summary>The id of the SignedSoftwareCertificate DataType.</summary>
        public static readonly NodeId SignedSoftwareCertificate = new NodeId(Opc.Ua.DataTypes.SignedSoftwareCertificate);
        /// <summary>The id of the AttributeWriteMask DataType.</summary>
        public static readonly NodeId AttributeWriteMask = new NodeId(Opc.Ua.DataTypes.AttributeWriteMask);
        /// <summary>The id of the NodeAttributesMask DataType.</summary>
        public static readonly NodeId NodeAttributesMask = new NodeId(Opc.Ua.DataTypes.NodeAttributesMask);
        /// <summary>The id of the NodeAttributes DataType.</summary>
        public static readonly NodeId NodeAttributes = new NodeId(Opc.Ua.DataTypes.NodeAttributes);
        /// <summary>The id of the ObjectAttributes DataType.</summary>
        public static readonly NodeId ObjectAttributes = new NodeId(Opc.Ua.DataTypes.ObjectAttributes);
        /// <summary>The id of the AddNodesItem DataType.</summary>
        public static readonly NodeId AddNodesItem = new NodeId(Opc.Ua.DataTypes.AddNodesItem);
        /// <summary>The id of the AddReferencesItem DataType.</summary>
        public static readonly NodeId AddReferencesItem = new NodeId(Opc.Ua.DataTypes.AddReferencesItem);
        /// <summary>The id of the DeleteNodesItem DataType.</summary>
        public static readonly NodeId DeleteNodesItem = new NodeId(Opc.Ua.DataTypes.DeleteNodesItem);
        /// <summary>The id of the DeleteReferencesItem DataType.</summary>
        public static readonly NodeId DeleteReferencesItem = new NodeId(Opc.Ua.DataTypes.DeleteReferencesItem);
        /// <summary>The id of the RequestHeader DataType.</summary>
        public static readonly NodeId RequestHeader = new NodeId(Opc.Ua.DataTypes.RequestHeader);
        /// <summary>The id of the ResponseHeader DataType.</summary>
        public static readonly NodeId ResponseHeader = new NodeId(Opc.Ua.DataTypes.ResponseHeader);
        /// <summary>The id of the ServiceFault DataType.</summary>
        public static readonly NodeId ServiceFault = new NodeId(Opc.Ua.DataTypes.ServiceFault);
        /// <summary>The id of the FindServersRequest DataType.</summary>
        public static readonly NodeId FindServersRequest = new NodeId(Opc.Ua.DataTypes.FindServersRequest);
        /// <summary>The id of the FindServersResponse DataType.</summary>
        public static readonly NodeId FindServersResponse = new NodeId(Opc.Ua.DataTypes.FindServersResponse);
        /// <summary>The id of the GetEndpointsRequest DataType.</summary>
        public static readonly NodeId GetEndpointsRequest = new NodeId(Opc.Ua.DataTypes.GetEndpointsRequest);
        /// <summary>The id of the GetEndpointsResponse DataType.</summary>
        public static readonly NodeId GetEndpointsResponse = new NodeId(Opc.Ua.DataTypes.GetEndpointsResponse);
        /// <summary>The id of the RegisteredServer DataType.</summary>
        public static readonly NodeId RegisteredServer = new NodeId(Opc.Ua.DataTypes.RegisteredServer);
        /// <summary>The id of the RegisterServerRequest DataType.</summary>
        public static readonly NodeId RegisterServerRequest = new NodeId(Opc.Ua.DataTypes.RegisterServerRequest);
        /// <summary>The id of the RegisterServerResponse DataType.</summary>
        public static readonly NodeId RegisterServerResponse = new NodeId(Opc.Ua.DataTypes.RegisterServerResponse);
        /// <summary>The id of the ChannelSecurityToken DataType.</summary>
        public static readonly NodeId ChannelSecurityToken = new NodeId(Opc.Ua.DataTypes.ChannelSecurityToken);
        /// <summary>The id of the OpenSecureChannelRequest DataType.</summary>
        public static readonly NodeId OpenSecureChannelRequest = new NodeId(Opc.Ua.DataTypes.OpenSecureChannelRequest);
        /// <summary>The id of the OpenSecureChannelResponse DataType.</summary>
        public static readonly NodeId OpenSecureChannelResponse = new NodeId(Opc.Ua.DataTypes.OpenSecureChannelResponse);
        /// <summary>The id of the CloseSecureChannelRequest DataType.</summary>
        public static readonly NodeId CloseSecureChannelRequest = new NodeId(Opc.Ua.DataTypes.CloseSecureChannelRequest);
        /// <summary>The id of the CloseSecureChannelResponse DataType.</summary>
        public static readonly NodeId CloseSecureChannelResponse = new NodeId(Opc.Ua.DataTypes.CloseSecureChannelResponse);
        /// <summary>The id of the SignatureData DataType.</summary>
        public static readonly NodeId SignatureData = new NodeId(Opc.Ua.DataTypes.SignatureData);
        /// <summary>The id of the CreateSessionRequest DataType.</summary>
        public static readonly NodeId CreateSessionRequest = new NodeId(Opc.Ua.DataTypes.CreateSessionRequest);
        /// <summary>The id of the CreateSessionResponse DataType.</summary>
        public static readonly NodeId CreateSessionResponse = new NodeId(Opc.Ua.DataTypes.CreateSessionResponse);
        /// <summary>The id of the ActivateSessionRequest DataType.</summary>
        public static readonly NodeId ActivateSessionRequest = new NodeId(Opc.Ua.DataTypes.ActivateSessionRequest);
        /// <summary>The id of the ActivateSessionResponse DataType.</summary>
        public static readonly NodeId ActivateSessionResponse = new NodeId(Opc.Ua.DataTypes.ActivateSessionResponse);
        /// <summary>The id of the CloseSessionRequest DataType.</summary>
        public static readonly NodeId CloseSessionRequest = new NodeId(Opc.Ua.DataTypes.CloseSessionRequest);
        /// <summary>The id of the CloseSessionResponse DataType.</summary>
        public static readonly NodeId CloseSessionResponse = new NodeId(Opc.Ua.DataTypes.CloseSessionResponse);
        /// <summary>The id of the CancelRequest DataType.</summary>
        public static readonly NodeId CancelRequest = new NodeId(Opc.Ua.DataTypes.CancelRequest);
        /// <summary>The id of the CancelResponse DataType.</summary>
        public static readonly NodeId CancelResponse = new NodeId(Opc.Ua.DataTypes.CancelResponse);
        /// <summary>The id of the AddNodesResult DataType.</summary>
        public static readonly NodeId AddNodesResult = new NodeId(Opc.Ua.DataTypes.AddNodesResult);
        /// <summary>The id of the AddNodesRequest DataType.</summary>
        public static readonly NodeId AddNodesRequest = new NodeId(Opc.Ua.DataTypes.AddNodesRequest);
        /// <summary>The id of the AddNodesResponse DataType.</summary>
        public static readonly NodeId AddNodesResponse = new NodeId(Opc.Ua.DataTypes.AddNodesResponse);
        /// <summary>The id of the AddReferencesRequest DataType.</summary>
        public static readonly NodeId AddReferencesRequest = new NodeId(Opc.Ua.DataTypes.AddReferencesRequest);
        /// <summary>The id of the AddReferencesResponse DataType.</summary>
        public static readonly NodeId AddReferencesResponse = new NodeId(Opc.Ua.DataTypes.AddReferencesResponse);
        /// <summary>The id of the DeleteNodesRequest DataType.</summary>
        public static readonly NodeId DeleteNodesRequest = new NodeId(Opc.Ua.DataTypes.DeleteNodesRequest);
        /// <summary>The id of the DeleteNodesResponse DataType.</summary>
        public static readonly NodeId DeleteNodesResponse = new NodeId(Opc.Ua.DataTypes.DeleteNodesResponse);
        /// <summary>The id of the DeleteReferencesRequest DataType.</summary>
        public static readonly NodeId DeleteReferencesRequest = new NodeId(Opc.Ua.DataTypes.DeleteReferencesRequest);
        /// <summary>The id of the DeleteReferencesResponse DataType.</summary>
        public static readonly NodeId DeleteReferencesResponse = new NodeId(Opc.Ua.DataTypes.DeleteReferencesResponse);
        /// <summary>The id of the BrowseDirection DataType.</summary>
        public static readonly NodeId BrowseDirection = new NodeId(Opc.Ua.DataTypes.BrowseDirection);
        /// <summary>The id of the ViewDescription DataType.</summary>
        public static readonly NodeId ViewDescription = new NodeId(Opc.Ua.DataTypes.ViewDescription);
        /// <summary>The id of the BrowseDescription DataType.</summary>
        public static readonly NodeId BrowseDescription = new NodeId(Opc.Ua.DataTypes.BrowseDescription);
        /// <summary>The id of the BrowseResultMask DataType.</summary>
        public static readonly NodeId BrowseResultMask = new NodeId(Opc.Ua.DataTypes.BrowseResultMask);
        /// <summary>The id of the ReferenceDescription DataType.</summary>
        public static readonly NodeId ReferenceDescription = new NodeId(Opc.Ua.DataTypes.ReferenceDescription);
        /// <summary>The id of the BrowseResult DataType.</summary>
        public static readonly NodeId BrowseResult = new NodeId(Opc.Ua.DataTypes.BrowseResult);
        /// <summary>The id of the BrowseRequest DataType.</summary>
        public static readonly NodeId BrowseRequest = new NodeId(Opc.Ua.DataTypes.BrowseRequest);
        /// <summary>The id of the BrowseResponse DataType.</summary>
        public static readonly NodeId BrowseResponse = new NodeId(Opc.Ua.DataTypes.BrowseResponse);
        /// <summary>The id of the BrowseNextRequest DataType.</summary>
        public static readonly NodeId BrowseNextRequest = new NodeId(Opc.Ua.DataTypes.BrowseNextRequest);
        /// <summary>The id of the BrowseNextResponse DataType.</summary>
        public static readonly NodeId BrowseNextResponse = new NodeId(Opc.Ua.DataTypes.BrowseNextResponse);
        /// <summary>The id of the RelativePathElement DataType.</summary>
        public static readonly NodeId RelativePathElement = new NodeId(Opc.Ua.DataTypes.RelativePathElement);
        /// <summary>The id of the RelativePath DataType.</summary>
        public static readonly NodeId RelativePath = new NodeId(Opc.Ua.DataTypes.RelativePath);
        /// <summary>The id of the BrowsePath DataType.</summary>
        public static readonly NodeId BrowsePath = new NodeId(Opc.Ua.DataTypes.BrowsePath);
        /// <summary>The id of the BrowsePathTarget DataType.</summary>
        public static readonly NodeId BrowsePathTarget = new NodeId(Opc.Ua.DataTypes.BrowsePathTarget);
        /// <summary>The id of the BrowsePathResult DataType.</summary>
        public static readonly NodeId BrowsePathResult = new NodeId(Opc.Ua.DataTypes.BrowsePathResult);
        /// <summary>The id of the TranslateBrowsePathsToNodeIdsRequest DataType.</summary>
        public static readonly NodeId TranslateBrowsePathsToNodeIdsRequest = new NodeId(Opc.Ua.DataTypes.TranslateBrowsePathsToNodeIdsRequest);
        /// <summary>The id of the TranslateBrowsePathsToNodeIdsResponse DataType.</summary>
        public static readonly NodeId TranslateBrowsePathsToNodeIdsResponse = new NodeId(Opc.Ua.DataTypes.TranslateBrowsePathsToNodeIdsResponse);
        /// <summary>The id of the RegisterNodesRequest DataType.</summary>
        public static readonly NodeId RegisterNodesRequest = new NodeId(Opc.Ua.DataTypes.RegisterNodesRequest);
        /// <summary>The id of the RegisterNodesResponse DataType.</summary>
        public static readonly NodeId RegisterNodesResponse = new NodeId(Opc.Ua.DataTypes.RegisterNodesResponse);
        /// <summary>The id of the UnregisterNodesRequest DataType.</summary>
        public static readonly NodeId UnregisterNodesRequest = new NodeId(Opc.Ua.DataTypes.UnregisterNodesRequest);
        /// <summary>The id of the UnregisterNodesResponse DataType.</summary>
        public static readonly NodeId UnregisterNodesResponse = new NodeId(Opc.Ua.DataTypes.UnregisterNodesResponse);
        /// <summary>The id of the QueryDataDescription DataType.</summary>
        public static readonly NodeId QueryDataDescription = new NodeId(Opc.Ua.DataTypes.QueryDataDescription);
        /// <summary>The id of the NodeTypeDescription DataType.</summary>
        public static readonly NodeId NodeTypeDescription = new NodeId(Opc.Ua.DataTypes.NodeTypeDescription);
        /// <summary>The id of the QueryDataSet DataType.</summary>
        public static readonly NodeId QueryDataSet = new NodeId(Opc.Ua.DataTypes.QueryDataSet);
        /// <summary>The id of the ContentFilterElement DataType.</summary>
        public static readonly NodeId ContentFilterElement = new NodeId(Opc.Ua.DataTypes.ContentFilterElement);
        /// <summary>The id of the ContentFilter DataType.</summary>
        public static readonly NodeId ContentFilter = new NodeId(Opc.Ua.DataTypes.ContentFilter);
        /// <summary>The id of the FilterOperand DataType.</summary>
        public static readonly NodeId FilterOperand = new NodeId(Opc.Ua.DataTypes.FilterOperand);
        /// <summary>The id of the ElementOperand DataType.</summary>
        public static readonly NodeId ElementOperand = new NodeId(Opc.Ua.DataTypes.ElementOperand);
        /// <summary>The id of the LiteralOperand DataType.</summary>
        public static readonly NodeId LiteralOperand = new NodeId(Opc.Ua.DataTypes.LiteralOperand);
        /// <summary>The id of the AttributeOperand DataType.</summary>
        public static readonly NodeId AttributeOperand = new NodeId(Opc.Ua.DataTypes.AttributeOperand);
        /// <summary>The id of the SimpleAttributeOperand DataType.</summary>
        public static readonly NodeId SimpleAttributeOperand = new NodeId(Opc.Ua.DataTypes.SimpleAttributeOperand);
        /// <summary>The id of the ContentFilterElementResult DataType.</summary>
        public static readonly NodeId ContentFilterElementResult = new NodeId(Opc.Ua.DataTypes.ContentFilterElementResult);
        /// <summary>The id of the ContentFilterResult DataType.</summary>
        public static readonly NodeId ContentFilterResult = new NodeId(Opc.Ua.DataTypes.ContentFilterResult);
        /// <summary>The id of the ParsingResult DataType.</summary>
        public static readonly NodeId ParsingResult = new NodeId(Opc.Ua.DataTypes.ParsingResult);
        /// <summary>The id of the QueryFirstRequest DataType.</summary>
        public static readonly NodeId QueryFirstRequest = new NodeId(Opc.Ua.DataTypes.QueryFirstRequest);
        /// <summary>The id of the QueryFirstResponse DataType.</summary>
        public static readonly NodeId QueryFirstResponse = new NodeId(Opc.Ua.DataTypes.QueryFirstResponse);
        /// <summary>The id of the QueryNextRequest DataType.</summary>
        public static readonly NodeId QueryNextRequest = new NodeId(Opc.Ua.DataTypes.QueryNextRequest);
        /// <summary>The id of the QueryNextResponse DataType.</summary>
        public static readonly NodeId QueryNextResponse = new NodeId(Opc.Ua.DataTypes.QueryNextResponse);
        /// <summary>The id of the TimestampsToReturn DataType.</summary>
        public static readonly NodeId TimestampsToReturn = new NodeId(Opc.Ua.DataTypes.TimestampsToReturn);
        /// <summary>The id of the ReadValueId DataType.</summary>
        public static readonly NodeId ReadValueId = new NodeId(Opc.Ua.DataTypes.ReadValueId);
        /// <summary>The id of the ReadRequest DataType.</summary>
        public static readonly NodeId ReadRequest = new NodeId(Opc.Ua.DataTypes.ReadRequest);
        /// <summary>The id of the ReadResponse DataType.</summary>
        public static readonly NodeId ReadResponse = new NodeId(Opc.Ua.DataTypes.ReadResponse);
        /// <summary>The id of the HistoryReadValueId DataType.</summary>
        public static readonly NodeId HistoryReadValueId = new NodeId(Opc.Ua.DataTypes.HistoryReadValueId);
        /// <summary>The id of the HistoryReadResult DataType.</summary>
        public static readonly NodeId HistoryReadResult = new NodeId(Opc.Ua.DataTypes.HistoryReadResult);
        /// <summary>The id of the HistoryReadDetails DataType.</summary>
        public static readonly NodeId HistoryReadDetails = new NodeId(Opc.Ua.DataTypes.HistoryReadDetails);
        /// <summary>The id of the ReadEventDetails DataType.</summary>
        public static readonly NodeId ReadEventDetails = new NodeId(Opc.Ua.DataTypes.ReadEventDetails);
        /// <summary>The id of the ReadRawModifiedDetails DataType.</summary>
        public static readonly NodeId ReadRawModifiedDetails = new NodeId(Opc.Ua.DataTypes.ReadRawModifiedDetails);
        /// <summary>The id of the ReadProcessedDetails DataType.</summary>
        public static readonly NodeId ReadProcessedDetails = new NodeId(Opc.Ua.DataTypes.ReadProcessedDetails);
        /// <summary>The id of the HistoryData DataType.</summary>
        public static readonly NodeId HistoryData = new NodeId(Opc.Ua.DataTypes.HistoryData);
        /// <summary>The id of the HistoryReadRequest DataType.</summary>
        public static readonly NodeId HistoryReadRequest = new NodeId(Opc.Ua.DataTypes.HistoryReadRequest);
        /// <summary>The id of the HistoryReadResponse DataType.</summary>
        public static readonly NodeId HistoryReadResponse = new NodeId(Opc.Ua.DataTypes.HistoryReadResponse);
        /// <summary>The id of the WriteValue DataType.</summary>
        public static readonly NodeId WriteValue = new NodeId(Opc.Ua.DataTypes.WriteValue);
        /// <summary>The id of the WriteRequest DataType.</summary>
        public static readonly NodeId WriteRequest = new NodeId(Opc.Ua.DataTypes.WriteRequest);
        /// <summary>The id of the WriteResponse DataType.</summary>
        public static readonly NodeId WriteResponse = new NodeId(Opc.Ua.DataTypes.WriteResponse);
        /// <summary>The id of the HistoryUpdateDetails DataType.</summary>
        public static readonly NodeId HistoryUpdateDetails = new NodeId(Opc.Ua.DataTypes.HistoryUpdateDetails);
        /// <summary>The id of the UpdateDataDetails DataType.</summary>
        public static readonly NodeId UpdateDataDetails = new NodeId(Opc.Ua.DataTypes.UpdateDataDetails);
        /// <summary>The id of the HistoryUpdateResult DataType.</summary>
        public static readonly NodeId HistoryUpdateResult = new NodeId(Opc.Ua.DataTypes.HistoryUpdateResult);
        /// <summary>The id of the HistoryUpdateRequest DataType.</summary>
        public static readonly NodeId HistoryUpdateRequest = new NodeId(Opc.Ua.DataTypes.HistoryUpdateRequest);
        /// <summary>The id of the HistoryUpdateResponse DataType.</summary>
        public static readonly NodeId HistoryUpdateResponse = new NodeId(Opc.Ua.DataTypes.HistoryUpdateResponse);
        /// <summary>The id of the CallMethodRequest DataType.</summary>
        public static readonly NodeId CallMethodRequest = new NodeId(Opc.Ua.DataTypes.CallMethodRequest);
        /// <summary>The id of the CallMethodResult DataType.</summary>
        public static readonly NodeId CallMethodResult = new NodeId(Opc.Ua.DataTypes.CallMethodResult);
        /// <summary>The id of the CallRequest DataType.</summary>
        public static readonly NodeId CallRequest = new NodeId(Opc.Ua.DataTypes.CallRequest);
        /// <summary>The id of the CallResponse DataType.</summary>
        public static readonly NodeId CallResponse = new NodeId(Opc.Ua.DataTypes.CallResponse);
        /// <summary>The id of the MonitoringMode DataType.</summary>
        public static readonly NodeId MonitoringMode = new NodeId(Opc.Ua.DataTypes.MonitoringMode);
        /// <summary>The id of the MonitoringFilter DataType.</summary>
        public static readonly NodeId MonitoringFilter = new NodeId(Opc.Ua.DataTypes.MonitoringFilter);
        /// <summary>The id of the EventFilter DataType.</summary>
        public static readonly NodeId EventFilter = new NodeId(Opc.Ua.DataTypes.EventFilter);
        /// <summary>The id of the MonitoringFilterResult DataType.</summary>
        public static readonly NodeId MonitoringFilterResult = new NodeId(Opc.Ua.DataTypes.MonitoringFilterResult);
        /// <summary>The id of the EventFilterResult DataType.</summary>
        public static readonly NodeId EventFilterResult = new NodeId(Opc.Ua.DataTypes.EventFilterResult);
        /// <summary>The id of the MonitoringParameters DataType.</summary>
        public static readonly NodeId MonitoringParameters = new NodeId(Opc.Ua.DataTypes.MonitoringParameters);
        /// <summary>The id of the MonitoredItemCreateRequest DataType.</summary>
        public static readonly NodeId MonitoredItemCreateRequest = new NodeId(Opc.Ua.DataTypes.MonitoredItemCreateRequest);
        /// <summary>The id of the MonitoredItemCreateResult DataType.</summary>
        public static readonly NodeId MonitoredItemCreateResult = new NodeId(Opc.Ua.DataTypes.MonitoredItemCreateResult);
        /// <summary>The id of the CreateMonitoredItemsRequest DataType.</summary>
        public static readonly NodeId CreateMonitoredItemsRequest = new NodeId(Opc.Ua.DataTypes.CreateMonitoredItemsRequest);
        /// <summary>The id of the CreateMonitoredItemsResponse DataType.</summary>
        public static readonly NodeId CreateMonitoredItemsResponse = new NodeId(Opc.Ua.DataTypes.CreateMonitoredItemsResponse);
        /// <summary>The id of the MonitoredItemModifyRequest DataType.</summary>
        public static readonly NodeId MonitoredItemModifyRequest = new NodeId(Opc.Ua.DataTypes.MonitoredItemModifyRequest);
        /// <summary>The id of the MonitoredItemModifyResult DataType.</summary>
        public static readonly NodeId MonitoredItemModifyResult = new NodeId(Opc.Ua.DataTypes.MonitoredItemModifyResult);
        /// <summary>The id of the ModifyMonitoredItemsRequest DataType.</summary>
        public static readonly NodeId ModifyMonitoredItemsRequest = new NodeId(Opc.Ua.DataTypes.ModifyMonitoredItemsRequest);
        /// <summary>The id of the ModifyMonitoredItemsResponse DataType.</summary>
        public static readonly NodeId ModifyMonitoredItemsResponse = new NodeId(Opc.Ua.DataTypes.ModifyMonitoredItemsResponse);
        /// <summary>The id of the SetMonitoringModeRequest DataType.</summary>
        public static readonly NodeId SetMonitoringModeRequest = new NodeId(Opc.Ua.DataTypes.SetMonitoringModeRequest);
        /// <summary>The id of the SetMonitoringModeResponse DataType.</summary>
        public static readonly NodeId SetMonitoringModeResponse = new NodeId(Opc.Ua.DataTypes.SetMonitoringModeResponse);
        /// <summary>The id of the SetTriggeringRequest DataType.</summary>
        public static readonly NodeId SetTriggeringRequest = new NodeId(Opc.Ua.DataTypes.SetTriggeringRequest);
        /// <summary>The id of the SetTriggeringResponse DataType.</summary>
        public static readonly NodeId SetTriggeringResponse = new NodeId(Opc.Ua.DataTypes.SetTriggeringResponse);
        /// <summary>The id of the DeleteMonitoredItemsRequest DataType.</summary>
        public static readonly NodeId DeleteMonitoredItemsRequest = new NodeId(Opc.Ua.DataTypes.DeleteMonitoredItemsRequest);
        /// <summary>The id of the DeleteMonitoredItemsResponse DataType.</summary>
        public static readonly NodeId DeleteMonitoredItemsResponse = new NodeId(Opc.Ua.DataTypes.DeleteMonitoredItemsResponse);
        /// <summary>The id of the CreateSubscriptionRequest DataType.</summary>
        public static readonly NodeId CreateSubscriptionRequest = new NodeId(Opc.Ua.DataTypes.CreateSubscriptionRequest);
        /// <summary>The id of the CreateSubscriptionResponse DataType.</summary>
        public static readonly NodeId CreateSubscriptionResponse = new NodeId(Opc.Ua.DataTypes.CreateSubscriptionResponse);
        /// <summary>The id of the ModifySubscriptionRequest DataType.</summary>
        public static readonly NodeId ModifySubscriptionRequest = new NodeId(Opc.Ua.DataTypes.ModifySubscriptionRequest);
        /// <summary>The id of the ModifySubscriptionResponse DataType.</summary>
        public static readonly NodeId ModifySubscriptionResponse = new NodeId(Opc.Ua.DataTypes.ModifySubscriptionResponse);
        /// <summary>The id of the SetPublishingModeRequest DataType.</summary>
        public static readonly NodeId SetPublishingModeRequest = new NodeId(Opc.Ua.DataTypes.SetPublishingModeRequest);
        /// <summary>The id of the SetPublishingModeResponse DataType.</summary>
        public static readonly NodeId SetPublishingModeResponse = new NodeId(Opc.Ua.DataTypes.SetPublishingModeResponse);
        /// <summary>The id of the NotificationMessage DataType.</summary>
        public static readonly NodeId NotificationMessage = new NodeId(Opc.Ua.DataTypes.NotificationMessage);
        /// <summary>The id of the MonitoredItemNotification DataType.</summary>
        public static readonly NodeId MonitoredItemNotification = new NodeId(Opc.Ua.DataTypes.MonitoredItemNotification);
        /// <summary>The id of the DataChangeNotification DataType.</summary>
        public static readonly NodeId DataChangeNotification = new NodeId(Opc.Ua.DataTypes.DataChangeNotification);
        /// <summary>The id of the StatusChangeNotification DataType.</summary>
        public static readonly NodeId StatusChangeNotification = new NodeId(Opc.Ua.DataTypes.StatusChangeNotification);
        /// <summary>The id of the SubscriptionAcknowledgement DataType.</summary>
        public static readonly NodeId SubscriptionAcknowledgement = new NodeId(Opc.Ua.DataTypes.SubscriptionAcknowledgement);
        /// <summary>The id of the PublishRequest DataType.</summary>
        public static readonly NodeId PublishRequest = new NodeId(Opc.Ua.DataTypes.PublishRequest);
        /// <summary>The id of the PublishResponse DataType.</summary>
        public static readonly NodeId PublishResponse = new NodeId(Opc.Ua.DataTypes.PublishResponse);
        /// <summary>The id of the RepublishRequest DataType.</summary>
        public static readonly NodeId RepublishRequest = new NodeId(Opc.Ua.DataTypes.RepublishRequest);
        /// <summary>The id of the RepublishResponse DataType.</summary>
        public static readonly NodeId RepublishResponse = new NodeId(Opc.Ua.DataTypes.RepublishResponse);
        /// <summary>The id of the TransferResult DataType.</summary>
        public static readonly NodeId TransferResult = new NodeId(Opc.Ua.DataTypes.TransferResult);
        /// <summary>The id of the TransferSubscriptionsRequest DataType.</summary>
        public static readonly NodeId TransferSubscriptionsRequest = new NodeId(Opc.Ua.DataTypes.TransferSubscriptionsRequest);
        /// <summary>The id of the TransferSubscriptionsResponse DataType.</summary>
        public static readonly NodeId TransferSubscriptionsResponse = new NodeId(Opc.Ua.DataTypes.TransferSubscriptionsResponse);
        /// <summary>The id of the DeleteSubscriptionsRequest DataType.</summary>
        public static readonly NodeId DeleteSubscriptionsRequest = new NodeId(Opc.Ua.DataTypes.DeleteSubscriptionsRequest);
        /// <summary>The id of the DeleteSubscriptionsResponse DataType.</summary>
        public static readonly NodeId DeleteSubscriptionsResponse = new NodeId(Opc.Ua.DataTypes.DeleteSubscriptionsResponse);
        /// <summary>The id of the ServerState DataType.</summary>
        public static readonly NodeId ServerState = new NodeId(Opc.Ua.DataTypes.ServerState);
        /// <summary>The id of the ServerDiagnosticsSummaryDataType DataType.</summary>
        public static readonly NodeId ServerDiagnosticsSummaryDataType = new NodeId(Opc.Ua.DataTypes.ServerDiagnosticsSummaryDataType);
        /// <summary>The id of the ServerStatusDataType DataType.</summary>
        public static readonly NodeId ServerStatusDataType = new NodeId(Opc.Ua.DataTypes.ServerStatusDataType);
        /// <summary>The id of the SessionDiagnosticsDataType DataType.</summary>
        public static readonly NodeId SessionDiagnosticsDataType = new NodeId(Opc.Ua.DataTypes.SessionDiagnosticsDataType);
        /// <summary>The id of the ServiceCounterDataType DataType.</summary>
        public static readonly NodeId ServiceCounterDataType = new NodeId(Opc.Ua.DataTypes.ServiceCounterDataType);
        /// <summary>The id of the SubscriptionDiagnosticsDataType DataType.</summary>
        public static readonly NodeId SubscriptionDiagnosticsDataType = new NodeId(Opc.Ua.DataTypes.SubscriptionDiagnosticsDataType);
        /// <summary>The id of the EUInformation DataType.</summary>
        public static readonly NodeId EUInformation = new NodeId(Opc.Ua.DataTypes.EUInformation);
        /// <summary>The id of the ExceptionDeviationFormat DataType.</summary>
        public static readonly NodeId ExceptionDeviationFormat = new NodeId(Opc.Ua.DataTypes.ExceptionDeviationFormat);
        /// <summary>The id of the ProgramDiagnosticDataType DataType.</summary>
        public static readonly NodeId ProgramDiagnosticDataType = new NodeId(Opc.Ua.DataTypes.ProgramDiagnosticDataType);
        /// <summary>The id of the EventNotificationList DataType.</summary>
        public static readonly NodeId EventNotificationList = new NodeId(Opc.Ua.DataTypes.EventNotificationList);
        /// <summary>The id of the EventFieldList DataType.</summary>
        public static readonly NodeId EventFieldList = new NodeId(Opc.Ua.DataTypes.EventFieldList);
        /// <summary>The id of the IssuedIdentityToken DataType.</summary>
        public static readonly NodeId IssuedIdentityToken = new NodeId(Opc.Ua.DataTypes.IssuedIdentityToken);
        /// <summary>The id of the NotificationData DataType.</summary>
        public static readonly NodeId NotificationData = new NodeId(Opc.Ua.DataTypes.NotificationData);
        /// <summary>The id of the AggregateConfiguration DataType.</summary>
        public static readonly NodeId AggregateConfiguration = new NodeId(Opc.Ua.DataTypes.AggregateConfiguration);
        /// <summary>The id of the EnumValueType DataType.</summary>
        public static readonly NodeId EnumValueType = new NodeId(Opc.Ua.DataTypes.EnumValueType);
        /// <summary>The id of the TimeZoneDataType DataType.</summary>
        public static readonly NodeId TimeZoneDataType = new NodeId(Opc.Ua.DataTypes.TimeZoneDataType);
        /// <summary>The id of the ModificationInfo DataType.</summary>
        public static readonly NodeId ModificationInfo = new NodeId(Opc.Ua.DataTypes.ModificationInfo);
        /// <summary>The id of the HistoryUpdateType DataType.</summary>
        public static readonly NodeId HistoryUpdateType = new NodeId(Opc.Ua.DataTypes.HistoryUpdateType);
        /// <summary>The id of the PerformUpdateType DataType.</summary>
        public static readonly NodeId PerformUpdateType = new NodeId(Opc.Ua.DataTypes.PerformUpdateType);
        /// <summary>The id of the UpdateStructureDataDetails DataType.</summary>
        public static readonly NodeId UpdateStructureDataDetails = new NodeId(Opc.Ua.DataTypes.UpdateStructureDataDetails);
        /// <summary>The id of the OpenFileMode DataType.</summary>
        public static readonly NodeId OpenFileMode = new NodeId(Opc.Ua.DataTypes.OpenFileMode);
        /// <summary>The id of the ServerOnNetwork DataType.</summary>
        public static readonly NodeId ServerOnNetwork = new NodeId(Opc.Ua.DataTypes.ServerOnNetwork);
        /// <summary>The id of the FindServersOnNetworkRequest DataType.</summary>
        public static readonly NodeId FindServersOnNetworkRequest = new NodeId(Opc.Ua.DataTypes.FindServersOnNetworkRequest);
        /// <summary>The id of the FindServersOnNetworkResponse DataType.</summary>
        public static readonly NodeId FindServersOnNetworkResponse = new NodeId(Opc.Ua.DataTypes.FindServersOnNetworkResponse);
        /// <summary>The id of the RegisterServer2Request DataType.</summary>
        public static readonly NodeId RegisterServer2Request = new NodeId(Opc.Ua.DataTypes.RegisterServer2Request);
        /// <summary>The id of the RegisterServer2Response DataType.</summary>
        public static readonly NodeId RegisterServer2Response = new NodeId(Opc.Ua.DataTypes.RegisterServer2Response);
        /// <summary>The id of the TrustListMasks DataType.</summary>
        public static readonly NodeId TrustListMasks = new NodeId(Opc.Ua.DataTypes.TrustListMasks);
        /// <summary>The id of the TrustListDataType DataType.</summary>
        public static readonly NodeId TrustListDataType = new NodeId(Opc.Ua.DataTypes.TrustListDataType);
        /// <summary>The id of the DiscoveryConfiguration DataType.</summary>
        public static readonly NodeId DiscoveryConfiguration = new NodeId(Opc.Ua.DataTypes.DiscoveryConfiguration);
        /// <summary>The id of the PublishedVariableDataType DataType.</summary>
        public static readonly NodeId PublishedVariableDataType = new NodeId(Opc.Ua.DataTypes.PublishedVariableDataType);
        /// <summary>The id of the DataSetMetaDataType DataType.</summary>
        public static readonly NodeId DataSetMetaDataType = new NodeId(Opc.Ua.DataTypes.DataSetMetaDataType);
        /// <summary>The id of the FieldMetaData DataType.</summary>
        public static readonly NodeId FieldMetaData = new NodeId(Opc.Ua.DataTypes.FieldMetaData);
        /// <summary>The id of the DataTypeDescription DataType.</summary>
        public static readonly NodeId DataTypeDescription = new NodeId(Opc.Ua.DataTypes.DataTypeDescription);
        /// <summary>The id of the KeyValuePair DataType.</summary>
        public static readonly NodeId KeyValuePair = new NodeId(Opc.Ua.DataTypes.KeyValuePair);
        /// <summary>The id of the ConfigurationVersionDataType DataType.</summary>
        public static readonly NodeId ConfigurationVersionDataType = new NodeId(Opc.Ua.DataTypes.ConfigurationVersionDataType);
        /// <summary>The id of the FieldTargetDataType DataType.</summary>
        public static readonly NodeId FieldTargetDataType = new NodeId(Opc.Ua.DataTypes.FieldTargetDataType);
        /// <summary>The id of the SimpleTypeDescription DataType.</summary>
        public static readonly NodeId SimpleTypeDescription = new NodeId(Opc.Ua.DataTypes.SimpleTypeDescription);
        /// <summary>The id of the WriterGroupDataType DataType.</summary>
        public static readonly NodeId WriterGroupDataType = new NodeId(Opc.Ua.DataTypes.WriterGroupDataType);
        /// <summary>The id of the StructureDescription DataType.</summary>
        public static readonly NodeId StructureDescription = new NodeId(Opc.Ua.DataTypes.StructureDescription);
        /// <summary>The id of the EnumDescription DataType.</summary>
        public static readonly NodeId EnumDescription = new NodeId(Opc.Ua.DataTypes.EnumDescription);
        /// <summary>The id of the ReaderGroupDataType DataType.</summary>
        public static readonly NodeId ReaderGroupDataType = new NodeId(Opc.Ua.DataTypes.ReaderGroupDataType);
        /// <summary>The id of the EndpointType DataType.</summary>
        public static readonly NodeId EndpointType = new NodeId(Opc.Ua.DataTypes.EndpointType);
        /// <summary>The id of the DataTypeSchemaHeader DataType.</summary>
        public static readonly NodeId DataTypeSchemaHeader = new NodeId(Opc.Ua.DataTypes.DataTypeSchemaHeader);
        /// <summary>The id of the ConfigurationUpdateTargetType DataType.</summary>
        public static readonly NodeId ConfigurationUpdateTargetType = new NodeId(Opc.Ua.DataTypes.ConfigurationUpdateTargetType);
        /// <summary>The id of the ConfigurationUpdateType DataType.</summary>
        public static readonly NodeId ConfigurationUpdateType = new NodeId(Opc.Ua.DataTypes.ConfigurationUpdateType);
        /// <summary>The id of the DataSetFieldContentMask DataType.</summary>
        public static readonly NodeId DataSetFieldContentMask = new NodeId(Opc.Ua.DataTypes.DataSetFieldContentMask);
        /// <summary>The id of the DataSetWriterDataType DataType.</summary>
        public static readonly NodeId DataSetWriterDataType = new NodeId(Opc.Ua.DataTypes.DataSetWriterDataType);
        /// <summary>The id of the PubSubGroupDataType DataType.</summary>
        public static readonly NodeId PubSubGroupDataType = new NodeId(Opc.Ua.DataTypes.PubSubGroupDataType);
        /// <summary>The id of the PubSubConnectionDataType DataType.</summary>
        public static readonly NodeId PubSubConnectionDataType = new NodeId(Opc.Ua.DataTypes.PubSubConnectionDataType);
        /// <summary>The id of the DataSetReaderDataType DataType.</summary>
        public static readonly NodeId DataSetReaderDataType = new NodeId(Opc.Ua.DataTypes.DataSetReaderDataType);
        /// <summary>The id of the SubscribedDataSetDataType DataType.</summary>
        public static readonly NodeId SubscribedDataSetDataType = new NodeId(Opc.Ua.DataTypes.SubscribedDataSetDataType);
        /// <summary>The id of the IdentityCriteriaType DataType.</summary>
        public static readonly NodeId IdentityCriteriaType = new NodeId(Opc.Ua.DataTypes.IdentityCriteriaType);
        /// <summary>The id of the IdentityMappingRuleType DataType.</summary>
        public static readonly NodeId IdentityMappingRuleType = new NodeId(Opc.Ua.DataTypes.IdentityMappingRuleType);
        /// <summary>The id of the OverrideValueHandling DataType.</summary>
        public static readonly NodeId OverrideValueHandling = new NodeId(Opc.Ua.DataTypes.OverrideValueHandling);
        /// <summary>The id of the DataSetFieldFlags DataType.</summary>
        public static readonly NodeId DataSetFieldFlags = new NodeId(Opc.Ua.DataTypes.DataSetFieldFlags);
        /// <summary>The id of the AdditionalParametersType DataType.</summary>
        public static readonly NodeId AdditionalParametersType = new NodeId(Opc.Ua.DataTypes.AdditionalParametersType);
        /// <summary>The id of the ChassisIdSubtype DataType.</summary>
        public static readonly NodeId ChassisIdSubtype = new NodeId(Opc.Ua.DataTypes.ChassisIdSubtype);
        /// <summary>The id of the PortIdSubtype DataType.</summary>
        public static readonly NodeId PortIdSubtype = new NodeId(Opc.Ua.DataTypes.PortIdSubtype);
        /// <summary>The id of the ManAddrIfSubtype DataType.</summary>
        public static readonly NodeId ManAddrIfSubtype = new NodeId(Opc.Ua.DataTypes.ManAddrIfSubtype);
        /// <summary>The id of the LldpManagementAddressTxPortType DataType.</summary>
        public static readonly NodeId LldpManagementAddressTxPortType = new NodeId(Opc.Ua.DataTypes.LldpManagementAddressTxPortType);
        /// <summary>The id of the LldpManagementAddressType DataType.</summary>
        public static readonly NodeId LldpManagementAddressType = new NodeId(Opc.Ua.DataTypes.LldpManagementAddressType);
        /// <summary>The id of the LldpTlvType DataType.</summary>
        public static readonly NodeId LldpTlvType = new NodeId(Opc.Ua.DataTypes.LldpTlvType);
        /// <summary>The id of the LogRecord DataType.</summary>
        public static readonly NodeId LogRecord = new NodeId(Opc.Ua.DataTypes.LogRecord);
        /// <summary>The id of the LogRecordsDataType DataType.</summary>
        public static readonly NodeId LogRecordsDataType = new NodeId(Opc.Ua.DataTypes.LogRecordsDataType);
        /// <summary>The id of the SpanContextDataType DataType.</summary>
        public static readonly NodeId SpanContextDataType = new NodeId(Opc.Ua.DataTypes.SpanContextDataType);
        /// <summary>The id of the TraceContextDataType DataType.</summary>
        public static readonly NodeId TraceContextDataType = new NodeId(Opc.Ua.DataTypes.TraceContextDataType);
        /// <summary>The id of the NameValuePair DataType.</summary>
        public static readonly NodeId NameValuePair = new NodeId(Opc.Ua.DataTypes.NameValuePair);
        /// <summary>The id of the AliasNameDataType DataType.</summary>
        public static readonly NodeId AliasNameDataType = new NodeId(Opc.Ua.DataTypes.AliasNameDataType);
        /// <summary>The id of the TrustListValidationOptions DataType.</summary>
        public static readonly NodeId TrustListValidationOptions = new NodeId(Opc.Ua.DataTypes.TrustListValidationOptions);
        /// <summary>The id of the StandaloneSubscribedDataSetDataType DataType.</summary>
        public static readonly NodeId StandaloneSubscribedDataSetDataType = new NodeId(Opc.Ua.DataTypes.StandaloneSubscribedDataSetDataType);
        /// <summary>The id of the ApplicationConfigurationDataType DataType.</summary>
        public static readonly NodeId ApplicationConfigurationDataType = new NodeId(Opc.Ua.DataTypes.ApplicationConfigurationDataType);
        /// <summary>The id of the UriString DataType.</summary>
        public static readonly NodeId UriString = new NodeId(Opc.Ua.DataTypes.UriString);
        /// <summary>The id of the ProgramDiagnostic2DataType DataType.</summary>
        public static readonly NodeId ProgramDiagnostic2DataType = new NodeId(Opc.Ua.DataTypes.ProgramDiagnostic2DataType);
        /// <summary>The id of the AliasNameVerboseDataType DataType.</summary>
        public static readonly NodeId AliasNameVerboseDataType = new NodeId(Opc.Ua.DataTypes.AliasNameVerboseDataType);
        /// <summary>The id of the Duplex DataType.</summary>
        public static readonly NodeId Duplex = new NodeId(Opc.Ua.DataTypes.Duplex);
        /// <summary>The id of the InterfaceAdminStatus DataType.</summary>
        public static readonly NodeId InterfaceAdminStatus = new NodeId(Opc.Ua.DataTypes.InterfaceAdminStatus);
        /// <summary>The id of the InterfaceOperStatus DataType.</summary>
        public static readonly NodeId InterfaceOperStatus = new NodeId(Opc.Ua.DataTypes.InterfaceOperStatus);
        /// <summary>The id of the NegotiationStatus DataType.</summary>
        public static readonly NodeId NegotiationStatus = new NodeId(Opc.Ua.DataTypes.NegotiationStatus);
        /// <summary>The id of the TsnFailureCode DataType.</summary>
        public static readonly NodeId TsnFailureCode = new NodeId(Opc.Ua.DataTypes.TsnFailureCode);
        /// <summary>The id of the TsnStreamState DataType.</summary>
        public static readonly NodeId TsnStreamState = new NodeId(Opc.Ua.DataTypes.TsnStreamState);
        /// <summary>The id of the TsnTalkerStatus DataType.</summary>
        public static readonly NodeId TsnTalkerStatus = new NodeId(Opc.Ua.DataTypes.TsnTalkerStatus);
        /// <summary>The id of the TsnListenerStatus DataType.</summary>
        public static readonly NodeId TsnListenerStatus = new NodeId(Opc.Ua.DataTypes.TsnListenerStatus);
        /// <summary>The id of the PriorityMappingEntryType DataType.</summary>
        public static readonly NodeId PriorityMappingEntryType = new NodeId(Opc.Ua.DataTypes.PriorityMappingEntryType);
        /// <summary>The id of the PubSubConfigurationRefMask DataType.</summary>
        public static readonly NodeId PubSubConfigurationRefMask = new NodeId(Opc.Ua.DataTypes.PubSubConfigurationRefMask);
        /// <summary>The id of the PubSubConfigurationRefDataType DataType.</summary>
        public static readonly NodeId PubSubConfigurationRefDataType = new NodeId(Opc.Ua.DataTypes.PubSubConfigurationRefDataType);
        /// <summary>The id of the PubSubConfigurationValueDataType DataType.</summary>
        public static readonly NodeId PubSubConfigurationValueDataType = new NodeId(Opc.Ua.DataTypes.PubSubConfigurationValueDataType);
        /// <summary>The id of the TransactionErrorType DataType.</summary>
        public static readonly NodeId TransactionErrorType = new NodeId(Opc.Ua.DataTypes.TransactionErrorType);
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
        /// <summary>The id of the NonHierarchicalReferences ReferenceType.</summary>
        public static readonly NodeId NonHierarchicalReferences = new NodeId(Opc.Ua.ReferenceTypes.NonHierarchicalReferences);
        /// <summary>The id of the HierarchicalReferences ReferenceType.</summary>
        public static readonly NodeId HierarchicalReferences = new NodeId(Opc.Ua.ReferenceTypes.HierarchicalReferences);
        /// <summary>The id of the HasChild ReferenceType.</summary>
        public static readonly NodeId HasChild = new NodeId(Opc.Ua.ReferenceTypes.HasChild);
        /// <summary>The id of the Organizes ReferenceType.</summary>
        public static readonly NodeId Organizes = new NodeId(Opc.Ua.ReferenceTypes.Organizes);
        /// <summary>The id of the HasEventSource ReferenceType.</summary>
        public static readonly NodeId HasEventSource = new NodeId(Opc.Ua.ReferenceTypes.HasEventSource);
        /// <summary>The id of the HasModellingRule ReferenceType.</summary>
        public static readonly NodeId HasModellingRule = new NodeId(Opc.Ua.ReferenceTypes.HasModellingRule);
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
        /// <summary>The id of the HasOrderedComponent ReferenceType.</summary>
        public static readonly NodeId HasOrderedComponent = new NodeId(Opc.Ua.ReferenceTypes.HasOrderedComponent);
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
