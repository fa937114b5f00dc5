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
        /// <summary>The RootFolder Object.</summary>
        public const uint RootFolder = 84;
        /// <summary>The ObjectsFolder Object.</summary>
        public const uint ObjectsFolder = 85;
        /// <summary>The TypesFolder Object.</summary>
        public const uint TypesFolder = 86;
        /// <summary>The ViewsFolder Object.</summary>
        public const uint ViewsFolder = 87;
        /// <summary>The OPCBinarySchema_TypeSystem Object.</summary>
        public const uint OPCBinarySchema_TypeSystem = 93;
        /// <summary>The DataTypeDefinition_Encoding_DefaultBinary Object.</summary>
        public const uint DataTypeDefinition_Encoding_DefaultBinary = 121;
        /// <summary>The StructureDefinition_Encoding_DefaultBinary Object.</summary>
        public const uint StructureDefinition_Encoding_DefaultBinary = 122;
        /// <summary>The EnumDefinition_Encoding_DefaultBinary Object.</summary>
        public const uint EnumDefinition_Encoding_DefaultBinary = 123;
        /// <summary>The DataSetMetaDataType_Encoding_DefaultBinary Object.</summary>
        public const uint DataSetMetaDataType_Encoding_DefaultBinary = 124;
        /// <summary>The DataTypeDescription_Encoding_DefaultBinary Object.</summary>
        public const uint DataTypeDescription_Encoding_DefaultBinary = 125;
        /// <summary>The StructureDescription_Encoding_DefaultBinary Object.</summary>
        public const uint StructureDescription_Encoding_DefaultBinary = 126;
        /// <summary>The EnumDescription_Encoding_DefaultBinary Object.</summary>
        public const uint EnumDescription_Encoding_DefaultBinary = 127;
        /// <summary>The RolePermissionType_Encoding_DefaultBinary Object.</summary>
        public const uint RolePermissionType_Encoding_DefaultBinary = 128;
        /// <summary>The Argument_Encoding_DefaultXml Object.</summary>
        public const uint Argument_Encoding_DefaultXml = 297;
        /// <summary>The Argument_Encoding_DefaultBinary Object.</summary>
        public const uint Argument_Encoding_DefaultBinary = 298;
        /// <summary>The StatusResult_Encoding_DefaultXml Object.</summary>
        public const uint StatusResult_Encoding_DefaultXml = 300;
        /// <summary>The StatusResult_Encoding_DefaultBinary Object.</summary>
        public const uint StatusResult_Encoding_DefaultBinary = 301;
        /// <summary>The UserTokenPolicy_Encoding_DefaultXml Object.</summary>
        public const uint UserTokenPolicy_Encoding_DefaultXml = 305;
        /// <summary>The UserTokenPolicy_Encoding_DefaultBinary Object.</summary>
        public const uint UserTokenPolicy_Encoding_DefaultBinary = 306;
        /// <summary>The ApplicationDescription_Encoding_DefaultXml Object.</summary>
        public const uint ApplicationDescription_Encoding_DefaultXml = 309;
        /// <summary>The ApplicationDescription_Encoding_DefaultBinary Object.</summary>
        public const uint ApplicationDescription_Encoding_DefaultBinary = 310;
        /// <summary>The EndpointDescription_Encoding_DefaultXml Object.</summary>
        public const uint EndpointDescription_Encoding_DefaultXml = 313;
        /// <summary>The EndpointDescription_Encoding_DefaultBinary Object.</summary>
        public const uint EndpointDescription_Encoding_DefaultBinary = 314;
        /// <summary>The UserIdentityToken_Encoding_DefaultXml Object.</summary>
        public const uint UserIdentityToken_Encoding_DefaultXml = 317;
        /// <summary>The UserIdentityToken_Encoding_DefaultBinary Object.</summary>
        public const uint UserIdentityToken_Encoding_DefaultBinary = 318;
        /// <summary>The AnonymousIdentityToken_Encoding_DefaultXml Object.</summary>
        public const uint AnonymousIdentityToken_Encoding_DefaultXml = 320;
        /// <summary>The AnonymousIdentityToken_Encoding_DefaultBinary Object.</summary>
        public const uint AnonymousIdentityToken_Encoding_DefaultBinary = 321;
        /// <summary>The UserNameIdentityToken_Encoding_DefaultXml Object.</summary>
        public const uint UserNameIdentityToken_Encoding_DefaultXml = 323;
        /// <summary>The UserNameIdentityToken_Encoding_DefaultBinary Object.</summary>
        public const uint UserNameIdentityToken_Encoding_DefaultBinary = 324;
        /// <summary>The X509IdentityToken_Encoding_DefaultXml Object.</summary>
        public const uint X509IdentityToken_Encoding_DefaultXml = 326;
        /// <summary>The X509IdentityToken_Encoding_DefaultBinary Object.</summary>
        public const uint X509IdentityToken_Encoding_DefaultBinary = 327;
        /// <summary>The EndpointConfiguration_Encoding_DefaultXml Object.</summary>
        public const uint EndpointConfiguration_Encoding_DefaultXml = 332;
        /// <summary>The EndpointConfiguration_Encoding_DefaultBinary Object.</summary>
        public const uint EndpointConfiguration_Encoding_DefaultBinary = 333;
        /// <summary>The BuildInfo_Encoding_DefaultXml Object.</summary>
        public const uint BuildInfo_Encoding_DefaultXml = 339;
        /// <summary>The BuildInfo_Encoding_DefaultBinary Object.</summary>
        public const uint BuildInfo_Encoding_DefaultBinary = 340;
        /// <summary>The SignedSoftwareCertificate_Encoding_DefaultXml Object.</summary>
        public const uint SignedSoftwareCertificate_Encoding_DefaultXml = 345;
        /// <summary>The SignedSoftwareCertificate_Encoding_DefaultBinary Object.</summary>
        public const uint SignedSoftwareCertificate_Encoding_DefaultBinary = 346;
        /// <summary>The NodeAttributes_Encoding_DefaultXml Object.</summary>
        public const uint NodeAttributes_Encoding_DefaultXml = 350;
        /// <summary>The NodeAttributes_Encoding_DefaultBinary Object.</summary>
        public const uint NodeAttributes_Encoding_DefaultBinary = 351;
        /// <summary>The ObjectAttributes_Encoding_DefaultXml Object.</summary>
        public const uint ObjectAttributes_Encoding_DefaultXml = 353;
        /// <summary>The ObjectAttributes_Encoding_DefaultBinary Object.</summary>
        public const uint ObjectAttributes_Encoding_DefaultBinary = 354;
        /// <summary>The AddNodesItem_Encoding_DefaultXml Object.</summary>
        public const uint AddNodesItem_Encoding_DefaultXml = 377;
        /// <summary>The AddNodesItem_Encoding_DefaultBinary Object.</summary>
        public const uint AddNodesItem_Encoding_DefaultBinary = 378;
        /// <summary>The AddReferencesItem_Encoding_DefaultXml Object.</summary>
        public const uint AddReferencesItem_Encoding_DefaultXml = 380;
        /// <summary>The AddReferencesItem_Encoding_DefaultBinary Object.</summary>
        public const uint AddReferencesItem_Encoding_DefaultBinary = 381;
        /// <summary>The DeleteNodesItem_Encoding_DefaultXml Object.</summary>
        public const uint DeleteNodesItem_Encoding_DefaultXml = 383;
        /// <summary>The DeleteNodesItem_Encoding_DefaultBinary Object.</summary>
        public const uint DeleteNodesItem_Encoding_DefaultBinary = 384;
        /// <summary>The DeleteReferencesItem_Encoding_DefaultXml Object.</summary>
        public const uint DeleteReferencesItem_Encoding_DefaultXml = 386;
        /// <summary>The DeleteReferencesItem_Encoding_DefaultBinary Object.</summary>
        public const uint DeleteReferencesItem_Encoding_DefaultBinary = 387;
        /// <summary>The RequestHeader_Encoding_DefaultXml Object.</summary>
        public const uint RequestHeader_Encoding_DefaultXml = 390;
        /// <summary>The RequestHeader_Encoding_DefaultBinary Object.</summary>
        public const uint RequestHeader_Encoding_DefaultBinary = 391;
        /// <summary>The ResponseHeader_Encoding_DefaultXml Object.</summary>
        public const uint ResponseHeader_Encoding_DefaultXml = 393;
        /// <summary>The ResponseHeader_Encoding_DefaultBinary Object.</summary>
        public const uint ResponseHeader_Encoding_DefaultBinary = 394;
        /// <summary>The ServiceFault_Encoding_DefaultXml Object.</summary>
        public const uint ServiceFault_Encoding_DefaultXml = 396;
        /// <summary>The ServiceFault_Encoding_DefaultBinary Object.</summary>
        public const uint ServiceFault_Encoding_DefaultBinary = 397;
        /// <summary>The FindServersRequest_Encoding_DefaultXml Object.</summary>
        public const uint FindServersRequest_Encoding_DefaultXml = 421;
        /// <summary>The FindServersRequest_Encoding_DefaultBinary Object.</summary>
        public const uint FindServersRequest_Encoding_DefaultBinary = 422;
        /// <summary>The FindServersResponse_Encoding_DefaultXml Object.</summary>
        public const uint FindServersResponse_Encoding_DefaultXml = 424;
        /// <summary>The FindServersResponse_Encoding_DefaultBinary Object.</summary>
        public const uint FindServersResponse_Encoding_DefaultBinary = 425;
        /// <summary>The GetEndpointsRequest_Encoding_DefaultXml Object.</summary>
        public const uint GetEndpointsRequest_Encoding_DefaultXml = 427;
        /// <summary>The GetEndpointsRequest_Encoding_DefaultBinary Object.</summary>
        public const uint GetEndpointsRequest_Encoding_DefaultBinary = 428;
        /// <summary>The GetEndpointsResponse_Encoding_DefaultXml Object.</summary>
        public const uint GetEndpointsResponse_Encoding_DefaultXml = 430;
        /// <summary>The GetEndpointsResponse_Encoding_DefaultBinary Object.</summary>
        public const uint GetEndpointsResponse_Encoding_DefaultBinary = 431;
        /// <summary>The RegisteredServer_Encoding_DefaultXml Object.</summary>
        public const uint RegisteredServer_Encoding_DefaultXml = 433;
        /// <summary>The RegisteredServer_Encoding_DefaultBinary Object.</summary>
        public const uint RegisteredServer_Encoding_DefaultBinary = 434;
        /// <summary>The RegisterServerRequest_Encoding_DefaultXml Object.</summary>
        public const uint RegisterServerRequest_Encoding_DefaultXml = 436;
        /// <summary>The RegisterServerRequest_Encoding_DefaultBinary Object.</summary>
        public const uint RegisterServerRequest_Encoding_DefaultBinary = 437;
        /// <summary>The RegisterServerResponse_Encoding_DefaultXml Object.</summary>
        public const uint RegisterServerResponse_Encoding_DefaultXml = 439;
        /// <summary>The RegisterServerResponse_Encoding_DefaultBinary Object.</summary>
        public const uint RegisterServerResponse_Encoding_DefaultBinary = 440;
        /// <summary>The ChannelSecurityToken_Encoding_DefaultXml Object.</summary>
        public const uint ChannelSecurityToken_Encoding_DefaultXml = 442;
        /// <summary>The ChannelSecurityToken_Encoding_DefaultBinary Object.</summary>
        public const uint ChannelSecurityToken_Encoding_DefaultBinary = 443;
        /// <summary>The OpenSecureChannelRequest_Encoding_DefaultXml Object.</summary>
        public const uint OpenSecureChannelRequest_Encoding_DefaultXml = 445;
        /// <summary>The OpenSecureChannelRequest_Encoding_DefaultBinary Object.</summary>
        public const uint OpenSecureChannelRequest_Encoding_DefaultBinary = 446;
        /// <summary>The OpenSecureChannelResponse_Encoding_DefaultXml Object.</summary>
        public const uint OpenSecureChannelResponse_Encoding_DefaultXml = 448;
        /// <summary>The OpenSecureChannelResponse_Encoding_DefaultBinary Object.</summary>
        public const uint OpenSecureChannelResponse_Encoding_DefaultBinary = 449;
        /// <summary>The CloseSecureChannelRequest_Encoding_DefaultXml Object.</summary>
        public const uint CloseSecureChannelRequest_Encoding_DefaultXml = 451;
        /// <summary>The CloseSecureChannelRequest_Encoding_DefaultBinary Object.</summary>
        public const uint CloseSecureChannelRequest_Encoding_DefaultBinary = 452;
        /// <summary>The CloseSecureChannelResponse_Encoding_DefaultXml Object.</summary>
        public const uint CloseSecureChannelResponse_Encoding_DefaultXml = 454;
        /// <summary>The CloseSecureChannelResponse_Encoding_DefaultBinary Object.</summary>
        public const uint CloseSecureChannelResponse_Encoding_DefaultBinary = 455;
        /// <summary>The SignatureData_Encoding_DefaultXml Object.</summary>
        public const uint SignatureData_Encoding_DefaultXml = 457;
        /// <summary>The SignatureData_Encoding_DefaultBinary Object.</summary>
        public const uint SignatureData_Encoding_DefaultBinary = 458;
        /// <summary>The CreateSessionRequest_Encoding_DefaultXml Object.</summary>
        public const uint CreateSessionRequest_Encoding_DefaultXml = 460;
        /// <summary>The CreateSessionRequest_Encoding_DefaultBinary Object.</summary>
        public const uint CreateSessionRequest_Encoding_DefaultBinary = 461;
        /// <summary>The CreateSessionResponse_Encoding_DefaultXml Object.</summary>
        public const uint CreateSessionResponse_Encoding_DefaultXml = 463;
        /// <summary>The CreateSessionResponse_Encoding_DefaultBinary Object.</summary>
        public const uint CreateSessionResponse_Encoding_DefaultBinary = 464;
        /// <summary>The ActivateSessionRequest_Encoding_DefaultXml Object.</summary>
        public const uint ActivateSessionRequest_Encoding_DefaultXml = 466;
        /// <summary>The ActivateSessionRequest_Encoding_DefaultBinary Object.</summary>
        public const uint ActivateSessionRequest_Encoding_DefaultBinary = 467;
        /// <summary>The ActivateSessionResponse_Encoding_DefaultXml Object.</summary>
        public const uint ActivateSessionResponse_Encoding_DefaultXml = 469;
        /// <summary>The ActivateSessionResponse_Encoding_DefaultBinary Object.</summary>
        public const uint ActivateSessionResponse_Encoding_DefaultBinary = 470;
        /// <summary>The CloseSessionRequest_Encoding_DefaultXml Object.</summary>
        public const uint CloseSessionRequest_Encoding_DefaultXml = 472;
        /// <summary>The CloseSessionRequest_Encoding_DefaultBinary Object.</summary>
        public const uint CloseSessionRequest_Encoding_DefaultBinary = 473;
        /// <summary>The CloseSessionResponse_Encoding_DefaultXml Object.</summary>
        public const uint CloseSessionResponse_Encoding_DefaultXml = 475;
        /// <summary>The CloseSessionResponse_Encoding_DefaultBinary Object.</summary>
        public const uint CloseSessionResponse_Encoding_DefaultBinary = 476;
        /// <summary>The CancelRequest_Encoding_DefaultXml Object.</summary>
        public const uint CancelRequest_Encoding_DefaultXml = 478;
        /// <summary>The CancelRequest_Encoding_DefaultBinary Object.</summary>
        public const uint CancelRequest_Encoding_DefaultBinary = 479;
        /// <summary>The CancelResponse_Encoding_DefaultXml Object.</summary>
        public const uint CancelResponse_Encoding_DefaultXml = 481;
        /// <summary>The CancelResponse_Encoding_DefaultBinary Object.</summary>
        public const uint CancelResponse_Encoding_DefaultBinary = 482;
        /// <summary>The AddNodesResult_Encoding_DefaultXml Object.</summary>
        public const uint AddNodesResult_Encoding_DefaultXml = 484;
        /// <summary>The AddNodesResult_Encoding_DefaultBinary Object.</summary>
        public const uint AddNodesResult_Encoding_DefaultBinary = 485;
        /// <summary>The AddNodesRequest_Encoding_DefaultXml Object.</summary>
        public const uint AddNodesRequest_Encoding_DefaultXml = 487;
        /// <summary>The AddNodesRequest_Encoding_DefaultBinary Object.</summary>
        public const uint AddNodesRequest_Encoding_DefaultBinary = 488;
        /// <summary>The AddNodesResponse_Encoding_DefaultXml Object.</summary>
        public const uint AddNodesResponse_Encoding_DefaultXml = 490;
        /// <summary>The AddNodesResponse_Encoding_DefaultBinary Object.</summary>
        public const uint AddNodesResponse_Encoding_DefaultBinary = 491;
        /// <summary>The AddReferencesRequest_Encoding_DefaultXml Object.</summary>
        public const uint AddReferencesRequest_Encoding_DefaultXml = 493;
        /// <summary>The AddReferencesRequest_Encoding_DefaultBinary Object.</summary>
        public const uint AddReferencesRequest_Encoding_DefaultBinary = 494;
        /// <summary>The AddReferencesResponse_Encoding_DefaultXml Object.</summary>
        public const uint AddReferencesResponse_Encoding_DefaultXml = 496;
        /// <summary>The AddReferencesResponse_Encoding_DefaultBinary Object.</summary>
        public const uint AddReferencesResponse_Encoding_DefaultBinary = 497;
        /// <summary>The DeleteNodesRequest_Encoding_DefaultXml Object.</summary>
        public const uint DeleteNodesRequest_Encoding_DefaultXml = 499;
        /// <summary>The DeleteNodesRequest_Encoding_DefaultBinary Object.</summary>
        public const uint DeleteNodesRequest_Encoding_DefaultBinary = 500;
        /// <summary>The DeleteNodesResponse_Encoding_DefaultXml Object.</summary>
        public const uint DeleteNodesResponse_Encoding_DefaultXml = 502;
        /// <summary>The DeleteNodesResponse_Encoding_DefaultBinary Object.</summary>
        public const uint DeleteNodesResponse_Encoding_DefaultBinary = 503;
        /// <summary>The DeleteReferencesRequest_Encoding_DefaultXml Object.</summary>
        public const uint DeleteReferencesRequest_Encoding_DefaultXml = 505;
        /// <summary>The DeleteReferencesRequest_Encoding_DefaultBinary Object.</summary>
        public const uint DeleteReferencesRequest_Encoding_DefaultBinary = 506;
        /// <summary>The DeleteReferencesResponse_Encoding_DefaultXml Object.</summary>
        public const uint DeleteReferencesResponse_Encoding_DefaultXml = 508;
        /// <summary>The DeleteReferencesResponse_Encoding_DefaultBinary Object.</summary>
        public const uint DeleteReferencesResponse_Encoding_DefaultBinary = 509;
        /// <summary>The ViewDescription_Encoding_DefaultXml Object.</summary>
        public const uint ViewDescription_Encoding_DefaultXml = 512;
        /// <summary>The ViewDescription_Encoding_DefaultBinary Object.</summary>
        public const uint ViewDescription_Encoding_DefaultBinary = 513;
        /// <summary>The BrowseDescription_Encoding_DefaultXml Object.</summary>
        public const uint BrowseDescription_Encoding_DefaultXml = 515;
        /// <summary>The BrowseDescription_Encoding_DefaultBinary Object.</summary>
        public const uint BrowseDescription_Encoding_DefaultBinary = 516;
        /// <summary>The ReferenceDescription_Encoding_DefaultXml Object.</summary>
        public const uint ReferenceDescription_Encoding_DefaultXml = 519;
        /// <summary>The ReferenceDescription_Encoding_DefaultBinary Object.</summary>
        public const uint ReferenceDescription_Encoding_DefaultBinary = 520;
        /// <summary>The BrowseResult_Encoding_DefaultXml Object.</summary>
        public const uint BrowseResult_Encoding_DefaultXml = 523;
        /// <summary>The BrowseResult_Encoding_DefaultBinary Object.</summary>
        public const uint BrowseResult_Encoding_DefaultBinary = 524;
        /// <summary>The BrowseRequest_Encoding_DefaultXml Object.</summary>
        public const uint BrowseRequest_Encoding_DefaultXml = 526;
        /// <summary>The BrowseRequest_Encoding_DefaultBinary Object.</summary>
        public const uint BrowseRequest_Encoding_DefaultBinary = 527;
        /// <summary>The BrowseResponse_Encoding_DefaultXml Object.</summary>
        public const uint BrowseResponse_Encoding_DefaultXml = 529;
        /// <summary>The BrowseResponse_Encoding_DefaultBinary Object.</summary>
        public const uint BrowseResponse_Encoding_DefaultBinary = 530;
        /// <summary>The BrowseNextRequest_Encoding_DefaultXml Object.</summary>
        public const uint BrowseNextRequest_Encoding_DefaultXml = 532;
        /// <summary>The BrowseNextRequest_Encoding_DefaultBinary Object.</summary>
        public const uint BrowseNextRequest_Encoding_DefaultBinary = 533;
        /// <summary>The BrowseNextResponse_Encoding_DefaultXml Object.</summary>
        public const uint BrowseNextResponse_Encoding_DefaultXml = 535;
        /// <summary>The BrowseNextResponse_Encoding_DefaultBinary Object.</summary>
        public const uint BrowseNextResponse_Encoding_DefaultBinary = 536;
        /// <summary>The RelativePathElement_Encoding_DefaultXml Object.</summary>
        public const uint RelativePathElement_Encoding_DefaultXml = 538;
        /// <summary>The RelativePathElement_Encoding_DefaultBinary Object.</summary>
        public const uint RelativePathElement_Encoding_DefaultBinary = 539;
        /// <summary>The RelativePath_Encoding_DefaultXml Object.</summary>
        public const uint RelativePath_Encoding_DefaultXml = 541;
        /// <summary>The RelativePath_Encoding_DefaultBinary Object.</summary>
        public const uint RelativePath_Encoding_DefaultBinary = 542;
        /// <summary>The BrowsePath_Encoding_DefaultXml Object.</summary>
        public const uint BrowsePath_Encoding_DefaultXml = 544;
        /// <summary>The BrowsePath_Encoding_DefaultBinary Object.</summary>
        public const uint BrowsePath_Encoding_DefaultBinary = 545;
        /// <summary>The BrowsePathTarget_Encoding_DefaultXml Object.</summary>
        public const uint BrowsePathTarget_Encoding_DefaultXml = 547;
        /// <summary>The BrowsePathTarget_Encoding_DefaultBinary Object.</summary>
        public const uint BrowsePathTarget_Encoding_DefaultBinary = 548;
        /// <summary>The BrowsePathResult_Encoding_DefaultXml Object.</summary>
        public const uint BrowsePathResult_Encoding_DefaultXml = 550;
        /// <summary>The BrowsePathResult_Encoding_DefaultBinary Object.</summary>
        public const uint BrowsePathResult_Encoding_DefaultBinary = 551;
        /// <summary>The TranslateBrowsePathsToNodeIdsRequest_Encoding_DefaultXml Object.</summary>
        public const uint TranslateBrowsePathsToNodeIdsRequest_Encoding_DefaultXml = 553;
        /// <summary>The TranslateBrowsePathsToNodeIdsRequest_Encoding_DefaultBinary Object.</summary>
        public const uint TranslateBrowsePathsToNodeIdsRequest_Encoding_DefaultBinary = 554;
        /// <summary>The TranslateBrowsePathsToNodeIdsResponse_Encoding_DefaultXml Object.</summary>
        public const uint TranslateBrowsePathsToNodeIdsResponse_Encoding_DefaultXml = 556;
        /// <summary>The TranslateBrowsePathsToNodeIdsResponse_Encoding_DefaultBinary Object.</summary>
        public const uint TranslateBrowsePathsToNodeIdsResponse_Encoding_DefaultBinary = 557;
        /// <summary>The RegisterNodesRequest_Encoding_DefaultXml Object.</summary>
        public const uint RegisterNodesRequest_Encoding_DefaultXml = 559;
        /// <summary>The RegisterNodesRequest_Encoding_DefaultBinary Object.</summary>
        public const uint RegisterNodesRequest_Encoding_DefaultBinary = 560;
        /// <summary>The RegisterNodesResponse_Encoding_DefaultXml Object.</summary>
        public const uint RegisterNodesResponse_Encoding_DefaultXml = 562;
        /// <summary>The RegisterNodesResponse_Encoding_DefaultBinary Object.</summary>
        public const uint RegisterNodesResponse_Encoding_DefaultBinary = 563;
        /// <summary>The UnregisterNodesRequest_Encoding_DefaultXml Object.</summary>
        public const uint UnregisterNodesRequest_Encoding_DefaultXml = 565;
        /// <summary>The UnregisterNodesRequest_Encoding_DefaultBinary Object.</summary>
        public const uint UnregisterNodesRequest_Encoding_DefaultBinary = 566;
        /// <summary>The UnregisterNodesResponse_Encoding_DefaultXml Object.</summary>
        public const uint UnregisterNodesResponse_Encoding_DefaultXml = 568;
        /// <summary>The UnregisterNodesResponse_Encoding_DefaultBinary Object.</summary>
        public const uint UnregisterNodesResponse_Encoding_DefaultBinary = 569;
        /// <summary>The QueryDataDescription_Encoding_DefaultXml Object.</summary>
        public const uint QueryDataDescription_Encoding_DefaultXml = 571;
        /// <summary>The QueryDataDescription_Encoding_DefaultBinary Object.</summary>
        public const uint QueryDataDescription_Encoding_DefaultBinary = 572;
        /// <summary>The NodeTypeDescription_Encoding_DefaultXml Object.</summary>
        public const uint NodeTypeDescription_Encoding_DefaultXml = 574;
        /// <summary>The NodeTypeDescription_Encoding_DefaultBinary Object.</summary>
        public const uint NodeTypeDescription_Encoding_DefaultBinary = 575;
        /// <summary>The QueryDataSet_Encoding_DefaultXml Object.</summary>
        public const uint QueryDataSet_Encoding_DefaultXml = 578;
        /// <summary>The QueryDataSet_Encoding_DefaultBinary Object.</summary>
        public const uint QueryDataSet_Encoding_DefaultBinary = 579;
        /// <summary>The ContentFilterElement_Encoding_DefaultXml Object.</summary>
        public const uint ContentFilterElement_Encoding_DefaultXml = 584;
        /// <summary>The ContentFilterElement_Encoding_DefaultBinary Object.</summary>
        public const uint ContentFilterElement_Encoding_DefaultBinary = 585;
        /// <summary>The ContentFilter_Encoding_DefaultXml Object.</summary>
        public const uint ContentFilter_Encoding_DefaultXml = 587;
        /// <summary>The ContentFilter_Encoding_DefaultBinary Object.</summary>
        public const uint ContentFilter_Encoding_DefaultBinary = 588;
        /// <summary>The FilterOperand_Encoding_DefaultXml Object.</summary>
        public const uint FilterOperand_Encoding_DefaultXml = 590;
        /// <summary>The FilterOperand_Encoding_DefaultBinary Object.</summary>
        public const uint FilterOperand_Encoding_DefaultBinary = 591;
        /// <summary>The ElementOperand_Encoding_DefaultXml Object.</summary>
        public const uint ElementOperand_Encoding_DefaultXml = 593;
        /// <summary>The ElementOperand_Encoding_DefaultBinary Object.</summary>
        public const uint ElementOperand_Encoding_DefaultBinary = 594;
        /// <summary>The LiteralOperand_Encoding_DefaultXml Object.</summary>
        public const uint LiteralOperand_Encoding_DefaultXml = 596;
        /// <summary>The LiteralOperand_Encoding_DefaultBinary Object.</summary>
        public const uint LiteralOperand_Encoding_DefaultBinary = 597;
        /// <summary>The AttributeOperand_Encoding_DefaultXml Object.</summary>
        public const uint AttributeOperand_Encoding_DefaultXml = 599;
        /// <summary>The AttributeOperand_Encoding_DefaultBinary Object.</summary>
        public const uint AttributeOperand_Encoding_DefaultBinary = 600;
        /// <summary>The SimpleAttributeOperand_Encoding_DefaultXml Object.</summary>
        public const uint SimpleAttributeOperand_Encoding_DefaultXml = 602;
        /// <summary>The SimpleAttributeOperand_Encoding_DefaultBinary Object.</summary>
        public const uint SimpleAttributeOperand_Encoding_DefaultBinary = 603;
        /// <summary>The ContentFilterElementResult_Encoding_DefaultXml Object.</summary>
        public const uint ContentFilterElementResult_Encoding_DefaultXml = 605;
        /// <summary>The ContentFilterElementResult_Encoding_DefaultBinary Object.</summary>
        public const uint ContentFilterElementResult_Encoding_DefaultBinary = 606;
        /// <summary>The ContentFilterResult_Encoding_DefaultXml Object.</summary>
        public const uint ContentFilterResult_Encoding_DefaultXml = 608;
        /// <summary>The ContentFilterResult_Encoding_DefaultBinary Object.</summary>
        public const uint ContentFilterResult_Encoding_DefaultBinary = 609;
        /// <summary>The ParsingResult_Encoding_DefaultXml Object.</summary>
        public const uint ParsingResult_Encoding_DefaultXml = 611;
        /// <summary>The ParsingResult_Encoding_DefaultBinary Object.</summary>
        public const uint ParsingResult_Encoding_DefaultBinary = 612;
        /// <summary>The QueryFirstRequest_Encoding_DefaultXml Object.</summary>
        public const uint QueryFirstRequest_Encoding_DefaultXml = 614;
        /// <summary>The QueryFirstRequest_Encoding_DefaultBinary Object.</summary>
        public const uint QueryFirstRequest_Encoding_DefaultBinary = 615;
        /// <summary>The QueryFirstResponse_Encoding_DefaultXml Object.</summary>
        public const uint QueryFirstResponse_Encoding_DefaultXml = 617;
        /// <summary>The QueryFirstResponse_Encoding_DefaultBinary Object.</summary>
        public const uint QueryFirstResponse_Encoding_DefaultBinary = 618;
        /// <summary>The QueryNextRequest_Encoding_DefaultXml Object.</summary>
        public const uint QueryNextRequest_Encoding_DefaultXml = 620;
        /// <summary>The QueryNextRequest_Encoding_DefaultBinary Object.</summary>
        public const uint QueryNextRequest_Encoding_DefaultBinary = 621;
        /// <summary>The QueryNextResponse_Encoding_DefaultXml Object.</summary>
        public const uint QueryNextResponse_Encoding_DefaultXml = 623;
        /// <summary>The QueryNextResponse_Encoding_DefaultBinary Object.</summary>
        public const uint QueryNextResponse_Encoding_DefaultBinary = 624;
        /// <summary>The ReadValueId_Encoding_DefaultXml Object.</summary>
        public const uint ReadValueId_Encoding_DefaultXml = 627;
        /// <summary>The ReadValueId_Encoding_DefaultBinary Object.</summary>
        public const uint ReadValueId_Encoding_DefaultBinary = 628;
        /// <summary>The ReadRequest_Encoding_DefaultXml Object.</summary>
        public const uint ReadRequest_Encoding_DefaultXml = 630;
        /// <summary>The ReadRequest_Encoding_DefaultBinary Object.</summary>
        public const uint ReadRequest_Encoding_DefaultBinary = 631;
        /// <summary>The ReadResponse_Encoding_DefaultXml Object.</summary>
        public const uint ReadResponse_Encoding_DefaultXml = 633;
        /// <summary>The ReadResponse_Encoding_DefaultBinary Object.</summary>
        public const uint ReadResponse_Encoding_DefaultBinary = 634;
        /// <summary>The HistoryReadValueId_Encoding_DefaultXml Object.</summary>
        public const uint HistoryReadValueId_Encoding_DefaultXml = 636;
        /// <summary>The HistoryReadValueId_Encoding_DefaultBinary Object.</summary>
        public const uint HistoryReadValueId_Encoding_DefaultBinary = 637;
        /// <summary>The HistoryReadResult_Encoding_DefaultXml Object.</summary>
        public const uint HistoryReadResult_Encoding_DefaultXml = 639;
        /// <summary>The HistoryReadResult_Encoding_DefaultBinary Object.</summary>
        public const uint HistoryReadResult_Encoding_DefaultBinary = 640;
        /// <summary>The HistoryReadDetails_Encoding_DefaultXml Object.</summary>
        public const uint HistoryReadDetails_Encoding_DefaultXml = 642;
        /// <summary>The HistoryReadDetails_Encoding_DefaultBinary Object.</summary>
        public const uint HistoryReadDetails_Encoding_DefaultBinary = 643;
        /// <summary>The ReadEventDetails_Encoding_DefaultXml Object.</summary>
        public const uint ReadEventDetails_Encoding_DefaultXml = 645;
        /// <summary>The ReadEventDetails_Encoding_DefaultBinary Object.</summary>
        public const uint ReadEventDetails_Encoding_DefaultBinary = 646;
        /// <summary>The ReadRawModifiedDetails_Encoding_DefaultXml Object.</summary>
        public const uint ReadRawModifiedDetails_Encoding_DefaultXml = 648;
        /// <summary>The ReadRawModifiedDetails_Encoding_DefaultBinary Object.</summary>
        public const uint ReadRawModifiedDetails_Encoding_DefaultBinary = 649;
        /// <summary>The ReadProcessedDetails_Encoding_DefaultXml Object.</summary>
        public const uint ReadProcessedDetails_Encoding_DefaultXml = 651;
        /// <summary>The ReadProcessedDetails_Encoding_DefaultBinary Object.</summary>
        public const uint ReadProcessedDetails_Encoding_DefaultBinary = 652;
        /// <summary>The HistoryData_Encoding_DefaultXml Object.</summary>
        public const uint HistoryData_Encoding_DefaultXml = 657;
        /// <summary>The HistoryData_Encoding_DefaultBinary Object.</summary>
        public const uint HistoryData_Encoding_DefaultBinary = 658;
        /// <summary>The HistoryReadRequest_Encoding_DefaultXml Object.</summary>
        public const uint HistoryReadRequest_Encoding_DefaultXml = 663;
        /// <summary>The HistoryReadRequest_Encoding_DefaultBinary Object.</summary>
        public const uint HistoryReadRequest_Encoding_DefaultBinary = 664;
        /// <summary>The HistoryReadResponse_Encoding_DefaultXml Object.</summary>
        public const uint HistoryReadResponse_Encoding_DefaultXml = 666;
        /// <summary>The HistoryReadResponse_Encoding_DefaultBinary Object.</summary>
        public const uint HistoryReadResponse_Encoding_DefaultBinary = 667;
        /// <summary>The WriteValue_Encoding_DefaultXml Object.</summary>
        public const uint WriteValue_Encoding_DefaultXml = 669;
        /// <summary>The WriteValue_Encoding_DefaultBinary Object.</summary>
        public const uint WriteValue_Encoding_DefaultBinary = 670;
        /// <summary>The WriteRequest_Encoding_DefaultXml Object.</summary>
        public const uint WriteRequest_Encoding_DefaultXml = 672;
        /// <summary>The WriteRequest_Encoding_DefaultBinary Object.</summary>
        public const uint WriteRequest_Encoding_DefaultBinary = 673;
        /// <summary>The WriteResponse_Encoding_DefaultXml Object.</summary>
        public const uint WriteResponse_Encoding_DefaultXml = 675;
        /// <summary>The WriteResponse_Encoding_DefaultBinary Object.</summary>
        public const uint WriteResponse_Encoding_DefaultBinary = 676;
        /// <summary>The HistoryUpdateDetails_Encoding_DefaultXml Object.</summary>
        public const uint HistoryUpdateDetails_Encoding_DefaultXml = 678;
        /// <summary>The HistoryUpdateDetails_Encoding_DefaultBinary Object.</summary>
        public const uint HistoryUpdateDetails_Encoding_DefaultBinary = 679;
        /// <summary>The UpdateDataDetails_Encoding_DefaultXml Object.</summary>
        public const uint UpdateDataDetails_Encoding_DefaultXml = 681;
        /// <summary>The UpdateDataDetails_Encoding_DefaultBinary Object.</summary>
        public const uint UpdateDataDetails_Encoding_DefaultBinary = 682;
        /// <summary>The HistoryUpdateResult_Encoding_DefaultXml Object.</summary>
        public const uint HistoryUpdateResult_Encoding_DefaultXml = 696;
        /// <summary>The HistoryUpdateResult_Encoding_DefaultBinary Object.</summary>
        public const uint HistoryUpdateResult_Encoding_DefaultBinary = 697;
        /// <summary>The HistoryUpdateRequest_Encoding_DefaultXml Object.</summary>
        public const uint HistoryUpdateRequest_Encoding_DefaultXml = 699;
        /// <summary>The HistoryUpdateRequest_Encoding_DefaultBinary Object.</summary>
        public const uint HistoryUpdateRequest_Encoding_DefaultBinary = 700;
        /// <summary>The HistoryUpdateResponse_Encoding_DefaultXml Object.</summary>
        public const uint HistoryUpdateResponse_Encoding_DefaultXml = 702;
        /// <summary>The HistoryUpdateResponse_Encoding_DefaultBinary Object.</summary>
        public const uint HistoryUpdateResponse_Encoding_DefaultBinary = 703;
        /// <summary>The CallMethodRequest_Encoding_DefaultXml Object.</summary>
        public const uint CallMethodRequest_Encoding_DefaultXml = 705;
        /// <summary>The CallMethodRequest_Encoding_DefaultBinary Object.</summary>
        public const uint CallMethodRequest_Encoding_DefaultBinary = 706;
        /// <summary>The CallMethodResult_Encoding_DefaultXml Object.</summary>
        public const uint CallMethodResult_Encoding_DefaultXml = 708;
        /// <summary>The CallMethodResult_Encoding_DefaultBinary Object.</summary>
        public const uint CallMethodResult_Encoding_DefaultBinary = 709;
        /// <summary>The CallRequest_Encoding_DefaultXml Object.</summary>
        public const uint CallRequest_Encoding_DefaultXml = 711;
        /// <summary>The CallRequest_Encoding_DefaultBinary Object.</summary>
        public const uint CallRequest_Encoding_DefaultBinary = 712;
        /// <summary>The CallResponse_Encoding_DefaultXml Object.</summary>
        public const uint CallResponse_Encoding_DefaultXml = 714;
        /// <summary>The CallResponse_Encoding_DefaultBinary Object.</summary>
        public const uint CallResponse_Encoding_DefaultBinary = 715;
        /// <summary>The MonitoringFilter_Encoding_DefaultXml Object.</summary>
        public const uint MonitoringFilter_Encoding_DefaultXml = 720;
        /// <summary>The MonitoringFilter_Encoding_DefaultBinary Object.</summary>
        public const uint MonitoringFilter_Encoding_DefaultBinary = 721;
        /// <summary>The EventFilter_Encoding_DefaultXml Object.</summary>
        public const uint EventFilter_Encoding_DefaultXml = 726;
        /// <summary>The EventFilter_Encoding_DefaultBinary Object.</summary>
        public const uint EventFilter_Encoding_DefaultBinary = 727;
        /// <summary>The MonitoringFilterResult_Encoding_DefaultXml Object.</summary>
        public const uint MonitoringFilterResult_Encoding_DefaultXml = 732;
        /// <summary>The MonitoringFilterResult_Encoding_DefaultBinary Object.</summary>
        public const uint MonitoringFilterResult_Encoding_DefaultBinary = 733;
        /// <summary>The EventFilterResult_Encoding_DefaultXml Object.</summary>
        public const uint EventFilterResult_Encoding_DefaultXml = 735;
        /// <summary>The EventFilterResult_Encoding_DefaultBinary Object.</summary>
        public const uint EventFilterResult_Encoding_DefaultBinary = 736;
        /// <summary>The MonitoringParameters_Encoding_DefaultXml Object.</summary>
        public const uint MonitoringParameters_Encoding_DefaultXml = 741;
        /// <summary>The MonitoringParameters_Encoding_DefaultBinary Object.</summary>
        public const uint MonitoringParameters_Encoding_DefaultBinary = 742;
        /// <summary>The MonitoredItemCreateRequest_Encoding_DefaultXml Object.</summary>
        public const uint MonitoredItemCreateRequest_Encoding_DefaultXml = 744;
        /// <summary>The MonitoredItemCreateRequest_Encoding_DefaultBinary Object.</summary>
        public const uint MonitoredItemCreateRequest_Encoding_DefaultBinary = 745;
        /// <summary>The MonitoredItemCreateResult_Encoding_DefaultXml Object.</summary>
        public const uint MonitoredItemCreateResult_Encoding_DefaultXml = 747;
        /// <summary>The MonitoredItemCreateResult_Encoding_DefaultBinary Object.</summary>
        public const uint MonitoredItemCreateResult_Encoding_DefaultBinary = 748;
        /// <summary>The CreateMonitoredItemsRequest_Encoding_DefaultXml Object.</summary>
        public const uint CreateMonitoredItemsRequest_Encoding_DefaultXml = 750;
        /// <summary>The CreateMonitoredItemsRequest_Encoding_DefaultBinary Object.</summary>
        public const uint CreateMonitoredItemsRequest_Encoding_DefaultBinary = 751;
        /// <summary>The CreateMonitoredItemsResponse_Encoding_DefaultXml Object.</summary>
        public const uint CreateMonitoredItemsResponse_Encoding_DefaultXml = 753;
        /// <summary>The CreateMonitoredItemsResponse_Encoding_DefaultBinary Object.</summary>
        public const uint CreateMonitoredItemsResponse_Encoding_DefaultBinary = 754;
        /// <summary>The MonitoredItemModifyRequest_Encoding_DefaultXml Object.</summary>
        public const uint MonitoredItemModifyRequest_Encoding_DefaultXml = 756;
        /// <summary>The MonitoredItemModifyRequest_Encoding_DefaultBinary Object.</summary>
        public const uint MonitoredItemModifyRequest_Encoding_DefaultBinary = 757;
        /// <summary>The MonitoredItemModifyResult_Encoding_DefaultXml Object.</summary>
        public const uint MonitoredItemModifyResult_Encoding_DefaultXml = 759;
        /// <summary>The MonitoredItemModifyResult_Encoding_DefaultBinary Object.</summary>
        public const uint MonitoredItemModifyResult_Encoding_DefaultBinary = 760;
        /// <summary>The ModifyMonitoredItemsRequest_Encoding_DefaultXml Object.</summary>
        public const uint ModifyMonitoredItemsRequest_Encoding_DefaultXml = 762;
        /// <summary>The ModifyMonitoredItemsRequest_Encoding_DefaultBinary Object.</summary>
        public const uint ModifyMonitoredItemsRequest_Encoding_DefaultBinary = 763;
        /// <summary>The ModifyMonitoredItemsResponse_Encoding_DefaultXml Object.</summary>
        public const uint ModifyMonitoredItemsResponse_Encoding_DefaultXml = 765;
        /// <summary>The ModifyMonitoredItemsResponse_Encoding_DefaultBinary Object.</summary>
        public const uint ModifyMonitoredItemsResponse_Encoding_DefaultBinary = 766;
        /// <summary>The SetMonitoringModeRequest_Encoding_DefaultXml Object.</summary>
        public const uint SetMonitoringModeRequest_Encoding_DefaultXml = 768;
        /// <summary>The SetMonitoringModeRequest_Encoding_DefaultBinary Object.</summary>
        public const uint SetMonitoringModeRequest_Encoding_DefaultBinary = 769;
        /// <summary>The SetMonitoringModeResponse_Encoding_DefaultXml Object.</summary>
        public const uint SetMonitoringModeResponse_Encoding_DefaultXml = 771;
        /// <summary>The SetMonitoringModeResponse_Encoding_DefaultBinary Object.</summary>
        public const uint SetMonitoringModeResponse_Encoding_DefaultBinary = 772;
        /// <summary>The SetTriggeringRequest_Encoding_DefaultXml Object.</summary>
        public const uint SetTriggeringRequest_Encoding_DefaultXml = 774;
        /// <summary>The SetTriggeringRequest_Encoding_DefaultBinary Object.</summary>
        public const uint SetTriggeringRequest_Encoding_DefaultBinary = 775;
        /// <summary>The SetTriggeringResponse_Encoding_DefaultXml Object.</summary>
        public const uint SetTriggeringResponse_Encoding_DefaultXml = 777;
        /// <summary>The SetTriggeringResponse_Encoding_DefaultBinary Object.</summary>
        public const uint SetTriggeringResponse_Encoding_DefaultBinary = 778;
        /// <summary>The DeleteMonitoredItemsRequest_Encoding_DefaultXml Object.</summary>
        public const uint DeleteMonitoredItemsRequest_Encoding_DefaultXml = 780;
        /// <summary>The DeleteMonitoredItemsRequest_Encoding_DefaultBinary Object.</summary>
        public const uint DeleteMonitoredItemsRequest_Encoding_DefaultBinary = 781;
        /// <summary>The DeleteMonitoredItemsResponse_Encoding_DefaultXml Object.</summary>
        public const uint DeleteMonitoredItemsResponse_Encoding_DefaultXml = 783;
        /// <summary>The DeleteMonitoredItemsResponse_Encoding_DefaultBinary Object.</summary>
        public const uint DeleteMonitoredItemsResponse_Encoding_DefaultBinary = 784;
        /// <summary>The CreateSubscriptionRequest_Encoding_DefaultXml Object.</summary>
        public const uint CreateSubscriptionRequest_Encoding_DefaultXml = 786;
        /// <summary>The CreateSubscriptionRequest_Encoding_DefaultBinary Object.</summary>
        public const uint CreateSubscriptionRequest_Encoding_DefaultBinary = 787;
        /// <summary>The CreateSubscriptionResponse_Encoding_DefaultXml Object.</summary>
        public const uint CreateSubscriptionResponse_Encoding_DefaultXml = 789;
        /// <summary>The CreateSubscriptionResponse_Encoding_DefaultBinary Object.</summary>
        public const uint CreateSubscriptionResponse_Encoding_DefaultBinary = 790;
        /// <summary>The ModifySubscriptionRequest_Encoding_DefaultXml Object.</summary>
        public const uint ModifySubscriptionRequest_Encoding_DefaultXml = 792;
        /// <summary>The ModifySubscriptionRequest_Encoding_DefaultBinary Object.</summary>
        public const uint ModifySubscriptionRequest_Encoding_DefaultBinary = 793;
        /// <summary>The ModifySubscriptionResponse_Encoding_DefaultXml Object.</summary>
        public const uint ModifySubscriptionResponse_Encoding_DefaultXml = 795;
        /// <summary>The ModifySubscriptionResponse_Encoding_DefaultBinary Object.</summary>
        public const uint ModifySubscriptionResponse_Encoding_DefaultBinary = 796;
        /// <summary>The SetPublishingModeRequest_Encoding_DefaultXml Object.</summary>
        public const uint SetPublishingModeRequest_Encoding_DefaultXml = 798;
        /// <summary>The SetPublishingModeRequest_Encoding_DefaultBinary Object.</summary>
        public const uint SetPublishingModeRequest_Encoding_DefaultBinary = 799;
        /// <summary>The SetPublishingModeResponse_Encoding_DefaultXml Object.</summary>
        public const uint SetPublishingModeResponse_Encoding_DefaultXml = 801;
        /// <summary>The SetPublishingModeResponse_Encoding_DefaultBinary Object.</summary>
        public const uint SetPublishingModeResponse_Encoding_DefaultBinary = 802;
        /// <summary>The NotificationMessage_Encoding_DefaultXml Object.</summary>
        public const uint NotificationMessage_Encoding_DefaultXml = 804;
        /// <summary>The NotificationMessage_Encoding_DefaultBinary Object.</summary>
        public const uint NotificationMessage_Encoding_DefaultBinary = 805;
        /// <summary>The MonitoredItemNotification_Encoding_DefaultXml Object.</summary>
        public const uint MonitoredItemNotification_Encoding_DefaultXml = 807;
        /// <summary>The MonitoredItemNotification_Encoding_DefaultBinary Object.</summary>
        public const uint MonitoredItemNotification_Encoding_DefaultBinary = 808;
        /// <summary>The DataChangeNotification_Encoding_DefaultXml Object.</summary>
        public const uint DataChangeNotification_Encoding_DefaultXml = 810;
        /// <summary>The DataChangeNotification_Encoding_DefaultBinary Object.</summary>
        public const uint DataChangeNotification_Encoding_DefaultBinary = 811;
        /// <summary>The StatusChangeNotification_Encoding_DefaultXml Object.</summary>
        public const uint StatusChangeNotification_Encoding_DefaultXml = 819;
        /// <summary>The StatusChangeNotification_Encoding_DefaultBinary Object.</summary>
        public const uint StatusChangeNotification_Encoding_DefaultBinary = 820;
        /// <summary>The SubscriptionAcknowledgement_Encoding_DefaultXml Object.</summary>
        public const uint SubscriptionAcknowledgement_Encoding_DefaultXml = 822;
        /// <summary>The SubscriptionAcknowledgement_Encoding_DefaultBinary Object.</summary>
        public const uint SubscriptionAcknowledgement_Encoding_DefaultBinary = 823;
        /// <summary>The PublishRequest_Encoding_DefaultXml Object.</summary>
        public const uint PublishRequest_Encoding_DefaultXml = 825;
        /// <summary>The PublishRequest_Encoding_DefaultBinary Object.</summary>
        public const uint PublishRequest_Encoding_DefaultBinary = 826;
        /// <summary>The PublishResponse_Encoding_DefaultXml Object.</summary>
        public const uint PublishResponse_Encoding_DefaultXml = 828;
        /// <summary>The PublishResponse_Encoding_DefaultBinary Object.</summary>
        public const uint PublishResponse_Encoding_DefaultBinary = 829;
        /// <summary>The RepublishRequest_Encoding_DefaultXml Object.</summary>
        public const uint RepublishRequest_Encoding_DefaultXml = 831;
        /// <summary>The RepublishRequest_Encoding_DefaultBinary Object.</summary>
        public const uint RepublishRequest_Encoding_DefaultBinary = 832;
        /// <summary>The RepublishResponse_Encoding_DefaultXml Object.</summary>
        public const uint RepublishResponse_Encoding_DefaultXml = 834;
        /// <summary>The RepublishResponse_Encoding_DefaultBinary Object.</summary>
        public const uint RepublishResponse_Encoding_DefaultBinary = 835;
        /// <summary>The TransferResult_Encoding_DefaultXml Object.</summary>
        public const uint TransferResult_Encoding_DefaultXml = 837;
        /// <summary>The TransferResult_Encoding_DefaultBinary Object.</summary>
        public const uint TransferResult_Encoding_DefaultBinary = 838;
        /// <summary>The TransferSubscriptionsRequest_Encoding_DefaultXml Object.</summary>
        public const uint TransferSubscriptionsRequest_Encoding_DefaultXml = 840;
        /// <summary>The TransferSubscriptionsRequest_Encoding_DefaultBinary Object.</summary>
        public const uint TransferSubscriptionsRequest_Encoding_DefaultBinary = 841;
        /// <summary>The TransferSubscriptionsResponse_Encoding_DefaultXml Object.</summary>
        public const uint TransferSubscriptionsResponse_Encoding_DefaultXml = 843;
        /// <summary>The TransferSubscriptionsResponse_Encoding_DefaultBinary Object.</summary>
        public const uint TransferSubscriptionsResponse_Encoding_DefaultBinary = 844;
        /// <summary>The DeleteSubscriptionsRequest_Encoding_DefaultXml Object.</summary>
        public const uint DeleteSubscriptionsRequest_Encoding_DefaultXml = 846;
        /// <summary>The DeleteSubscriptionsRequest_Encoding_DefaultBinary Object.</summary>
        public const uint DeleteSubscriptionsRequest_Encoding_DefaultBinary = 847;
        /// <summary>The DeleteSubscriptionsResponse_Encoding_DefaultXml Object.</summary>
        public const uint DeleteSubscriptionsResponse_Encoding_DefaultXml = 849;
        /// <summary>The DeleteSubscriptionsResponse_Encoding_DefaultBinary Object.</summary>
        public const uint DeleteSubscriptionsResponse_Encoding_DefaultBinary = 850;
        /// <summary>The ServerDiagnosticsSummaryDataType_Encoding_DefaultXml Object.</summary>
        public const uint ServerDiagnosticsSummaryDataType_Encoding_DefaultXml = 860;
        /// <summary>The ServerDiagnosticsSummaryDataType_Encoding_DefaultBinary Object.</summary>
        public const uint ServerDiagnosticsSummaryDataType_Encoding_DefaultBinary = 861;
        /// <summary>The ServerStatusDataType_Encoding_DefaultXml Object.</summary>
        public const uint ServerStatusDataType_Encoding_DefaultXml = 863;
        /// <summary>The ServerStatusDataType_Encoding_DefaultBinary Object.</summary>
        public const uint ServerStatusDataType_Encoding_DefaultBinary = 864;
        /// <summary>The SessionDiagnosticsDataType_Encoding_DefaultXml Object.</summary>
        public const uint SessionDiagnosticsDataType_Encoding_DefaultXml = 866;
        /// <summary>The SessionDiagnosticsDataType_Encoding_DefaultBinary Object.</summary>
        public const uint SessionDiagnosticsDataType_Encoding_DefaultBinary = 867;
        /// <summary>The ServiceCounterDataType_Encoding_DefaultXml Object.</summary>
        public const uint ServiceCounterDataType_Encoding_DefaultXml = 872;
        /// <summary>The ServiceCounterDataType_Encoding_DefaultBinary Object.</summary>
        public const uint ServiceCounterDataType_Encoding_DefaultBinary = 873;
        /// <summary>The SubscriptionDiagnosticsDataType_Encoding_DefaultXml Object.</summary>
        public const uint SubscriptionDiagnosticsDataType_Encoding_DefaultXml = 875;
        /// <summary>The SubscriptionDiagnosticsDataType_Encoding_DefaultBinary Object.</summary>
        public const uint SubscriptionDiagnosticsDataType_Encoding_DefaultBinary = 876;
        /// <summary>The EUInformation_Encoding_DefaultXml Object.</summary>
        public const uint EUInformation_Encoding_DefaultXml = 888;
        /// <summary>The EUInformation_Encoding_DefaultBinary Object.</summary>
        public const uint EUInformation_Encoding_DefaultBinary = 889;
        /// <summary>The ProgramDiagnosticDataType_Encoding_DefaultXml Object.</summary>
        public const uint ProgramDiagnosticDataType_Encoding_DefaultXml = 895;
        /// <summary>The ProgramDiagnosticDataType_Encoding_DefaultBinary Object.</summary>
        public const uint ProgramDiagnosticDataType_Encoding_DefaultBinary = 896;
        /// <summary>The EventNotificationList_Encoding_DefaultXml Object.</summary>
        public const uint EventNotificationList_Encoding_DefaultXml = 915;
        /// <summary>The EventNotificationList_Encoding_DefaultBinary Object.</summary>
        public const uint EventNotificationList_Encoding_DefaultBinary = 916;
        /// <summary>The EventFieldList_Encoding_DefaultXml Object.</summary>
        public const uint EventFieldList_Encoding_DefaultXml = 918;
        /// <summary>The EventFieldList_Encoding_DefaultBinary Object.</summary>
        public const uint EventFieldList_Encoding_DefaultBinary = 919;
        /// <summary>The IssuedIdentityToken_Encoding_DefaultXml Object.</summary>
        public const uint IssuedIdentityToken_Encoding_DefaultXml = 939;
        /// <summary>The IssuedIdentityToken_Encoding_DefaultBinary Object.</summary>
        public const uint IssuedIdentityToken_Encoding_DefaultBinary = 940;
        /// <summary>The NotificationData_Encoding_DefaultXml Object.</summary>
        public const uint NotificationData_Encoding_DefaultXml = 946;
        /// <summary>The NotificationData_Encoding_DefaultBinary Object.</summary>
        public const uint NotificationData_Encoding_DefaultBinary = 947;
        /// <summary>The AggregateConfiguration_Encoding_DefaultXml Object.</summary>
        public const uint AggregateConfiguration_Encoding_DefaultXml = 949;
        /// <summary>The AggregateConfiguration_Encoding_DefaultBinary Object.</summary>
        public const uint AggregateConfiguration_Encoding_DefaultBinary = 950;
        /// <summary>The Server Object.</summary>
        public const uint Server = 2253;
        /// <summary>The EnumValueType_Encoding_DefaultXml Object.</summary>
        public const uint EnumValueType_Encoding_DefaultXml = 7616;
        /// <summary>The EnumValueType_Encoding_DefaultBinary Object.</summary>
        public const uint EnumValueType_Encoding_DefaultBinary = 8251;
        /// <summary>The TimeZoneDataType_Encoding_DefaultXml Object.</summary>
        public const uint TimeZoneDataType_Encoding_DefaultXml = 8913;
        /// <summary>The TimeZoneDataType_Encoding_DefaultBinary Object.</summary>
        public const uint TimeZoneDataType_Encoding_DefaultBinary = 8917;
        /// <summary>The ModificationInfo_Encoding_DefaultXml Object.</summary>
        public const uint ModificationInfo_Encoding_DefaultXml = 11218;
        /// <summary>The ModificationInfo_Encoding_DefaultBinary Object.</summary>
        public const uint ModificationInfo_Encoding_DefaultBinary = 11226;
        /// <summary>The UpdateStructureDataDetails_Encoding_DefaultXml Object.</summary>
        public const uint UpdateStructureDataDetails_Encoding_DefaultXml = 11296;
        /// <summary>The UpdateStructureDataDetails_Encoding_DefaultBinary Object.</summary>
        public const uint UpdateStructureDataDetails_Encoding_DefaultBinary = 11300;
        /// <summary>The ModellingRule_OptionalPlaceholder Object.</summary>
        public const uint ModellingRule_OptionalPlaceholder = 11508;
        /// <summary>The ServerOnNetwork_Encoding_DefaultXml Object.</summary>
        public const uint ServerOnNetwork_Encoding_DefaultXml = 12195;
        /// <summary>The FindServersOnNetworkRequest_Encoding_DefaultXml Object.</summary>
        public const uint FindServersOnNetworkRequest_Encoding_DefaultXml = 12196;
        /// <summary>The FindServersOnNetworkResponse_Encoding_DefaultXml Object.</summary>
        public const uint FindServersOnNetworkResponse_Encoding_DefaultXml = 12197;
        /// <summary>The RegisterServer2Request_Encoding_DefaultXml Object.</summary>
        public const uint RegisterServer2Request_Encoding_DefaultXml = 12199;
        /// <summary>The RegisterServer2Response_Encoding_DefaultXml Object.</summary>
        public const uint RegisterServer2Response_Encoding_DefaultXml = 12200;
        /// <summary>The ServerOnNetwork_Encoding_DefaultBinary Object.</summary>
        public const uint ServerOnNetwork_Encoding_DefaultBinary = 12207;
        /// <summary>The FindServersOnNetworkRequest_Encoding_DefaultBinary Object.</summary>
        public const uint FindServersOnNetworkRequest_Encoding_DefaultBinary = 12208;
        /// <summary>The FindServersOnNetworkResponse_Encoding_DefaultBinary Object.</summary>
        public const uint FindServersOnNetworkResponse_Encoding_DefaultBinary = 12209;
        /// <summary>The RegisterServer2Request_Encoding_DefaultBinary Object.</summary>
        public const uint RegisterServer2Request_Encoding_DefaultBinary = 12211;
        /// <summary>The RegisterServer2Response_Encoding_DefaultBinary Object.</summary>
        public const uint RegisterServer2Response_Encoding_DefaultBinary = 12212;
        /// <summary>The TrustListDataType_Encoding_DefaultXml Object.</summary>
        public const uint TrustListDataType_Encoding_DefaultXml = 12676;
        /// <summary>The TrustListDataType_Encoding_DefaultBinary Object.</summary>
        public const uint TrustListDataType_Encoding_DefaultBinary = 12680;
        /// <summary>The DiscoveryConfiguration_Encoding_DefaultXml Object.</summary>
        public const uint DiscoveryConfiguration_Encoding_DefaultXml = 12892;
        /// <summary>The DiscoveryConfiguration_Encoding_DefaultBinary Object.</summary>
        public const uint DiscoveryConfiguration_Encoding_DefaultBinary = 12900;
        /// <summary>The ServerConfiguration_CertificateGroups_DefaultHttpsGroup Object.</summary>
        public const uint ServerConfiguration_CertificateGroups_DefaultHttpsGroup = 14088;
        /// <summary>The ServerConfiguration_CertificateGroups_DefaultUserTokenGroup Object.</summary>
        public const uint ServerConfiguration_CertificateGroups_DefaultUserTokenGroup = 14122;
        /// <summary>The ServerConfiguration_CertificateGroups_DefaultApplicationGroup Object.</summary>
        public const uint ServerConfiguration_CertificateGroups_DefaultApplicationGroup = 14156;
        /// <summary>The PublishedVariableDataType_Encoding_DefaultXml Object.</summary>
        public const uint PublishedVariableDataType_Encoding_DefaultXml = 14319;
        /// <summary>The PublishedVariableDataType_Encoding_DefaultBinary Object.</summary>
        public const uint PublishedVariableDataType_Encoding_DefaultBinary = 14323;
        /// <summary>The DataSetMetaDataType_Encoding_DefaultXml Object.</summary>
        public const uint DataSetMetaDataType_Encoding_DefaultXml = 14794;
        /// <summary>The FieldMetaData_Encoding_DefaultXml Object.</summary>
        public const uint FieldMetaData_Encoding_DefaultXml = 14795;
        /// <summary>The DataTypeDescription_Encoding_DefaultXml Object.</summary>
        public const uint DataTypeDescription_Encoding_DefaultXml = 14796;
        /// <summary>The DataTypeDefinition_Encoding_DefaultXml Object.</summary>
        public const uint DataTypeDefinition_Encoding_DefaultXml = 14797;
        /// <summary>The StructureDefinition_Encoding_DefaultXml Object.</summary>
        public const uint StructureDefinition_Encoding_DefaultXml = 14798;
        /// <summary>The EnumDefinition_Encoding_DefaultXml Object.</summary>
        public const uint EnumDefinition_Encoding_DefaultXml = 14799;
        /// <summary>The StructureField_Encoding_DefaultXml Object.</summary>
        public const uint StructureField_Encoding_DefaultXml = 14800;
        /// <summary>The EnumField_Encoding_DefaultXml Object.</summary>
        public const uint EnumField_Encoding_DefaultXml = 14801;
        /// <summary>The KeyValuePair_Encoding_DefaultXml Object.</summary>
        public const uint KeyValuePair_Encoding_DefaultXml = 14802;
        /// <summary>The ConfigurationVersionDataType_Encoding_DefaultXml Object.</summary>
        public const uint ConfigurationVersionDataType_Encoding_DefaultXml = 14803;
        /// <summary>The FieldTargetDataType_Encoding_DefaultXml Object.</summary>
        public const uint FieldTargetDataType_Encoding_DefaultXml = 14804;
        /// <summary>The FieldMetaData_Encoding_DefaultBinary Object.</summary>
        public const uint FieldMetaData_Encoding_DefaultBinary = 14839;
        /// <summary>The StructureField_Encoding_DefaultBinary Object.</summary>
        public const uint StructureField_Encoding_DefaultBinary = 14844;
        /// <summary>The EnumField_Encoding_DefaultBinary Object.</summary>
        public const uint EnumField_Encoding_DefaultBinary = 14845;
        /// <summary>The KeyValuePair_Encoding_DefaultBinary Object.</summary>
        public const uint KeyValuePair_Encoding_DefaultBinary = 14846;
        /// <summary>The ConfigurationVersionDataType_Encoding_DefaultBinary Object.</summary>
        public const uint ConfigurationVersionDataType_Encoding_DefaultBinary = 14847;
        /// <summary>The FieldTargetDataType_Encoding_DefaultBinary Object.</summary>
        public const uint FieldTargetDataType_Encoding_DefaultBinary = 14848;
        /// <summary>The UserTokenPolicy_Encoding_DefaultJson Object.</summary>
        public const uint UserTokenPolicy_Encoding_DefaultJson = 15098;
        /// <summary>The UserIdentityToken_Encoding_DefaultJson Object.</summary>
        public const uint UserIdentityToken_Encoding_DefaultJson = 15140;
        /// <summary>The AnonymousIdentityToken_Encoding_DefaultJson Object.</summary>
        public const uint AnonymousIdentityToken_Encoding_DefaultJson = 15141;
        /// <summary>The UserNameIdentityToken_Encoding_DefaultJson Object.</summary>
        public const uint UserNameIdentityToken_Encoding_DefaultJson = 15142;
        /// <summary>The X509IdentityToken_Encoding_DefaultJson Object.</summary>
        public const uint X509IdentityToken_Encoding_DefaultJson = 15143;
        /// <summary>The IssuedIdentityToken_Encoding_DefaultJson Object.</summary>
        public const uint IssuedIdentityToken_Encoding_DefaultJson = 15144;
        /// <summary>The MonitoringFilter_Encoding_DefaultJson Object.</summary>
        public const uint MonitoringFilter_Encoding_DefaultJson = 15293;
        /// <summary>The SimpleTypeDescription_Encoding_DefaultBinary Object.</summary>
        public const uint SimpleTypeDescription_Encoding_DefaultBinary = 15421;
        /// <summary>The SimpleTypeDescription_Encoding_DefaultXml Object.</summary>
        public const uint SimpleTypeDescription_Encoding_DefaultXml = 15529;
        /// <summary>The StructureDescription_Encoding_DefaultXml Object.</summary>
        public const uint StructureDescription_Encoding_DefaultXml = 15589;
        /// <summary>The EnumDescription_Encoding_DefaultXml Object.</summary>
        public const uint EnumDescription_Encoding_DefaultXml = 15590;
        /// <summary>The WellKnownRole_Anonymous Object.</summary>
        public const uint WellKnownRole_Anonymous = 15644;
        /// <summary>The WellKnownRole_AuthenticatedUser Object.</summary>
        public const uint WellKnownRole_AuthenticatedUser = 15656;
        /// <summary>The WellKnownRole_Observer Object.</summary>
        public const uint WellKnownRole_Observer = 15668;
        /// <summary>The EndpointType_Encoding_DefaultBinary Object.</summary>
        public const uint EndpointType_Encoding_DefaultBinary = 15671;
        /// <summary>The DataTypeSchemaHeader_Encoding_DefaultBinary Object.</summary>
        public const uint DataTypeSchemaHeader_Encoding_DefaultBinary = 15676;
        /// <summary>The WellKnownRole_Operator Object.</summary>
        public const uint WellKnownRole_Operator = 15680;
        /// <summary>The DataSetWriterDataType_Encoding_DefaultBinary Object.</summary>
        public const uint DataSetWriterDataType_Encoding_DefaultBinary = 15682;
        /// <summary>The PubSubGroupDataType_Encoding_DefaultBinary Object.</summary>
        public const uint PubSubGroupDataType_Encoding_DefaultBinary = 15689;
        /// <summary>The WellKnownRole_Supervisor Object.</summary>
        public const uint WellKnownRole_Supervisor = 15692;
        /// <summary>The PubSubConnectionDataType_Encoding_DefaultBinary Object.</summary>
        public const uint PubSubConnectionDataType_Encoding_DefaultBinary = 15694;
        /// <summary>The DataSetReaderDataType_Encoding_DefaultBinary Object.</summary>
        public const uint DataSetReaderDataType_Encoding_DefaultBinary = 15703;
        /// <summary>The WellKnownRole_SecurityAdmin Object.</summary>
        public const uint WellKnownRole_SecurityAdmin = 15704;
        /// <summary>The SubscribedDataSetDataType_Encoding_DefaultBinary Object.</summary>
        public const uint SubscribedDataSetDataType_Encoding_DefaultBinary = 15707;
        /// <summary>The WellKnownRole_ConfigureAdmin Object.</summary>
        public const uint WellKnownRole_ConfigureAdmin = 15716;
        /// <summary>The IdentityMappingRuleType_Encoding_DefaultXml Object.</summary>
        public const uint IdentityMappingRuleType_Encoding_DefaultXml = 15728;
        /// <summary>The IdentityMappingRuleType_Encoding_DefaultBinary Object.</summary>
        public const uint IdentityMappingRuleType_Encoding_DefaultBinary = 15736;
        /// <summary>The FileTransferStateMachineType_ReadTransfer Object.</summary>
        public const uint FileTransferStateMachineType_ReadTransfer = 15819;
        /// <summary>The FileTransferStateMachineType_Error Object.</summary>
        public const uint FileTransferStateMachineType_Error = 15823;
        /// <summary>The EndpointType_Encoding_DefaultXml Object.</summary>
        public const uint EndpointType_Encoding_DefaultXml = 15949;
        /// <summary>The DataTypeSchemaHeader_Encoding_DefaultXml Object.</summary>
        public const uint DataTypeSchemaHeader_Encoding_DefaultXml = 15950;
        /// <summary>The DataSetWriterDataType_Encoding_DefaultXml Object.</summary>
        public const uint DataSetWriterDataType_Encoding_DefaultXml = 15955;
        /// <summary>The PubSubGroupDataType_Encoding_DefaultXml Object.</summary>
        public const uint PubSubGroupDataType_Encoding_DefaultXml = 15988;
        /// <summary>The PubSubConnectionDataType_Encoding_DefaultXml Object.</summary>
        public const uint PubSubConnectionDataType_Encoding_DefaultXml = 15992;
        /// <summary>The DataSetReaderDataType_Encoding_DefaultXml Object.</summary>
        public const uint DataSetReaderDataType_Encoding_DefaultXml = 16007;
        /// <summary>The SubscribedDataSetDataType_Encoding_DefaultXml Object.</summary>
        public const uint SubscribedDataSetDataType_Encoding_DefaultXml = 16010;
        /// <summary>The WellKnownRole_Engineer Object.</summary>
        public const uint WellKnownRole_Engineer = 16036;
        /// <summary>The RolePermissionType_Encoding_DefaultXml Object.</summary>
        public const uint RolePermissionType_Encoding_DefaultXml = 16126;
        /// <summary>The ConfigurationUpdateTargetType_Encoding_DefaultBinary Object.</summary>
        public const uint ConfigurationUpdateTargetType_Encoding_DefaultBinary = 16541;
        /// <summary>The ConfigurationUpdateTargetType_Encoding_DefaultXml Object.</summary>
        public const uint ConfigurationUpdateTargetType_Encoding_DefaultXml = 16590;
        /// <summary>The AdditionalParametersType_Encoding_DefaultBinary Object.</summary>
        public const uint AdditionalParametersType_Encoding_DefaultBinary = 17537;
        /// <summary>The AdditionalParametersType_Encoding_DefaultXml Object.</summary>
        public const uint AdditionalParametersType_Encoding_DefaultXml = 17541;
        /// <summary>The LLDP Object.</summary>
        public const uint LLDP = 18958;
        /// <summary>The LldpManagementAddressTxPortType_Encoding_DefaultBinary Object.</summary>
        public const uint LldpManagementAddressTxPortType_Encoding_DefaultBinary = 19079;
        /// <summary>The LldpManagementAddressType_Encoding_DefaultBinary Object.</summary>
        public const uint LldpManagementAddressType_Encoding_DefaultBinary = 19080;
        /// <summary>The LldpTlvType_Encoding_DefaultBinary Object.</summary>
        public const uint LldpTlvType_Encoding_DefaultBinary = 19081;
        /// <summary>The LldpManagementAddressTxPortType_Encoding_DefaultXml Object.</summary>
        public const uint LldpManagementAddressTxPortType_Encoding_DefaultXml = 19100;
        /// <summary>The LldpManagementAddressType_Encoding_DefaultXml Object.</summary>
        public const uint LldpManagementAddressType_Encoding_DefaultXml = 19101;
        /// <summary>The LldpTlvType_Encoding_DefaultXml Object.</summary>
        public const uint LldpTlvType_Encoding_DefaultXml = 19102;
        /// <summary>The LogRecord_Encoding_DefaultBinary Object.</summary>
        public const uint LogRecord_Encoding_DefaultBinary = 19379;
        /// <summary>The LogRecord_Encoding_DefaultXml Object.</summary>
        public const uint LogRecord_Encoding_DefaultXml = 19383;
        /// <summary>The LogRecordsDataType_Encoding_DefaultBinary Object.</summary>
        public const uint LogRecordsDataType_Encoding_DefaultBinary = 19753;
        /// <summary>The SpanContextDataType_Encoding_DefaultBinary Object.</summary>
        public const uint SpanContextDataType_Encoding_DefaultBinary = 19754;
        /// <summary>The TraceContextDataType_Encoding_DefaultBinary Object.</summary>
        public const uint TraceContextDataType_Encoding_DefaultBinary = 19755;
        /// <summary>The NameValuePair_Encoding_DefaultBinary Object.</summary>
        public const uint NameValuePair_Encoding_DefaultBinary = 19756;
        /// <summary>The LogRecordsDataType_Encoding_DefaultXml Object.</summary>
        public const uint LogRecordsDataType_Encoding_DefaultXml = 19773;
        /// <summary>The SpanContextDataType_Encoding_DefaultXml Object.</summary>
        public const uint SpanContextDataType_Encoding_DefaultXml = 19774;
        /// <summary>The TraceContextDataType_Encoding_DefaultXml Object.</summary>
        public const uint TraceContextDataType_Encoding_DefaultXml = 19775;
        /// <summary>The NameValuePair_Encoding_DefaultXml Object.</summary>
        public const uint NameValuePair_Encoding_DefaultXml = 19776;
        /// <summary>The WriterGroupDataType_Encoding_DefaultBinary Object.</summary>
        public const uint WriterGroupDataType_Encoding_DefaultBinary = 21150;
        /// <summary>The ReaderGroupDataType_Encoding_DefaultBinary Object.</summary>
        public const uint ReaderGroupDataType_Encoding_DefaultBinary = 21153;
        /// <summary>The WriterGroupDataType_Encoding_DefaultXml Object.</summary>
        public const uint WriterGroupDataType_Encoding_DefaultXml = 21174;
        /// <summary>The ReaderGroupDataType_Encoding_DefaultXml Object.</summary>
        public const uint ReaderGroupDataType_Encoding_DefaultXml = 21177;
        /// <summary>The AliasNameDataType_Encoding_DefaultBinary Object.</summary>
        public const uint AliasNameDataType_Encoding_DefaultBinary = 23499;
        /// <summary>The AliasNameDataType_Encoding_DefaultXml Object.</summary>
        public const uint AliasNameDataType_Encoding_DefaultXml = 23505;
        /// <summary>The StandaloneSubscribedDataSetDataType_Encoding_DefaultBinary Object.</summary>
        public const uint StandaloneSubscribedDataSetDataType_Encoding_DefaultBinary = 23852;
        /// <summary>The StandaloneSubscribedDataSetDataType_Encoding_DefaultXml Object.</summary>
        public const uint StandaloneSubscribedDataSetDataType_Encoding_DefaultXml = 23920;
        /// <summary>The ProgramDiagnostic2DataType_Encoding_DefaultBinary Object.</summary>
        public const uint ProgramDiagnostic2DataType_Encoding_DefaultBinary = 24034;
        /// <summary>The ProgramDiagnostic2DataType_Encoding_DefaultXml Object.</summary>
        public const uint ProgramDiagnostic2DataType_Encoding_DefaultXml = 24038;
        /// <summary>The Resources Object.</summary>
        public const uint Resources = 24226;
        /// <summary>The MappingTables Object.</summary>
        public const uint MappingTables = 24228;
        /// <summary>The NetworkInterfaces Object.</summary>
        public const uint NetworkInterfaces = 24229;
        /// <summary>The TalkerStreams Object.</summary>
        public const uint TalkerStreams = 24231;
        /// <summary>The ListenerStreams Object.</summary>
        public const uint ListenerStreams = 24232;
        /// <summary>The AliasNameVerboseDataType_Encoding_DefaultBinary Object.</summary>
        public const uint AliasNameVerboseDataType_Encoding_DefaultBinary = 24262;
        /// <summary>The AliasNameVerboseDataType_Encoding_DefaultXml Object.</summary>
        public const uint AliasNameVerboseDataType_Encoding_DefaultXml = 24353;
        /// <summary>The PriorityMappingEntryType_Encoding_DefaultBinary Object.</summary>
        public const uint PriorityMappingEntryType_Encoding_DefaultBinary = 25239;
        /// <summary>The PriorityMappingEntryType_Encoding_DefaultXml Object.</summary>
        public const uint PriorityMappingEntryType_Encoding_DefaultXml = 25243;
        /// <summary>The PubSubConfigurationRefDataType_Encoding_DefaultBinary Object.</summary>
        public const uint PubSubConfigurationRefDataType_Encoding_DefaultBinary = 25531;
        /// <summary>The PubSubConfigurationValueDataType_Encoding_DefaultBinary Object.</summary>
        public const uint PubSubConfigurationValueDataType_Encoding_DefaultBinary = 25532;
        /// <summary>The PubSubConfigurationRefDataType_Encoding_DefaultXml Object.</summary>
        public const uint PubSubConfigurationRefDataType_Encoding_DefaultXml = 25547;
        /// <summary>The PubSubConfigurationValueDataType_Encoding_DefaultXml Object.</summary>
        public const uint PubSubConfigurationValueDataType_Encoding_DefaultXml = 25548;
        /// <summary>The TransactionErrorType_Encoding_DefaultBinary Object.</summary>
        public const uint TransactionErrorType_Encoding_DefaultBinary = 32382;
        /// <summary>The TransactionErrorType_Encoding_DefaultXml Object.</summary>
        public const uint TransactionErrorType_Encoding_DefaultXml = 32386;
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
        /// <summary>The ApplicationCertificateType ObjectType.</summary>
        public const uint ApplicationCertificateType = 12557;
        /// <summary>The HttpsCertificateType ObjectType.</summary>
        public const uint HttpsCertificateType = 12558;
        /// <summary>The RsaMinApplicationCertificateType ObjectType.</summary>
        public const uint RsaMinApplicationCertificateType = 12559;
        /// <summary>The RsaSha256ApplicationCertificateType ObjectType.</summary>
        public const uint RsaSha256ApplicationCertificateType = 12560;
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
        /// <summary>The UserCredentialCertificateType ObjectType.</summary>
        public const uint UserCredentialCertificateType = 15181;
        /// <summary>The ConfigurationFileType ObjectType.</summary>
        public const uint ConfigurationFileType = 15437;
        /// <summary>The PubSubStatusEventType ObjectType.</summary>
        public const uint PubSubStatusEventType = 15535;
        /// <summary>The ConfigurationUpdatedAuditEventType ObjectType.</summary>
        public const uint ConfigurationUpdatedAuditEventType = 15541;
        /// <summary>The PubSubTransportLimitsExceedEventType ObjectType.</summary>
        public const uint PubSubTransportLimitsExceedEventType = 15548;
        /// <summary>The ApplicationConfigurationFileType ObjectType.</summary>
        public const uint ApplicationConfigurationFileType = 15550;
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
        /// <summary>The EccApplicationCertificateType ObjectType.</summary>
        public const uint EccApplicationCertificateType = 23537;
        /// <summary>The EccNistP256ApplicationCertificateType ObjectType.</summary>
        public const uint EccNistP256ApplicationCertificateType = 23538;
        /// <summary>The EccNistP384ApplicationCertificateType ObjectType.</summary>
        public const uint EccNistP384ApplicationCertificateType = 23539;
        /// <summary>The EccBrainpoolP256r1ApplicationCertificateType ObjectType.</summary>
        public const uint EccBrainpoolP256r1ApplicationCertificateType = 23540;
        /// <summary>The EccBrainpoolP384r1ApplicationCertificateType ObjectType.</summary>
        public const uint EccBrainpoolP384r1ApplicationCertificateType = 23541;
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
        /// <summary>The ApplicationConfigurationType ObjectType.</summary>
        public const uint ApplicationConfigurationType = 25731;
        /// <summary>The ProvisionableDeviceType ObjectType.</summary>
        public const uint ProvisionableDeviceType = 26871;
        /// <summary>The TrustListUpdateRequestedAuditEventType ObjectType.</summary>
        public const uint TrustListUpdateRequestedAuditEventType = 32260;
        /// <summary>The TransactionDiagnosticsType ObjectType.</summary>
        public const uint TransactionDiagnosticsType = 32286;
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
        /// <summary>The TemporaryFileTransferType_GenerateFileForRead Method.</summary>
        public const uint TemporaryFileTransferType_GenerateFileForRead = 15746;
        /// <summary>The TemporaryFileTransferType_GenerateFileForWrite Method.</summary>
        public const uint TemporaryFileTransferType_GenerateFileForWrite = 15749;
        /// <summary>The TemporaryFileTransferType_CloseAndCommit Method.</summary>
        public const uint TemporaryFileTransferType_CloseAndCommit = 15751;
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
        /// <summary>The Server_ServerArray Variable.</summary>
        public const uint Server_ServerArray = 2254;
        /// <summary>The Server_NamespaceArray Variable.</summary>
        public const uint Server_NamespaceArray = 2255;
        /// <summary>The Server_ServerStatus Variable.</summary>
        public const uint Server_ServerStatus = 2256;
        /// <summary>The Server_ServerStatus_State Variable.</summary>
        public const uint Server_ServerStatus_State = 2259;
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
        /// <summary>The PermissionType DataType.</summary>
        public const uint PermissionType = 94;
        /// <summary>The AccessRestrictionType DataType.</summary>
        public const uint AccessRestrictionType = 95;
        /// <summary>The RolePermissionType DataType.</summary>
        public const uint RolePermissionType = 96;
        /// <summary>The DataTypeDefinition DataType.</summary>
        public const uint DataTypeDefinition = 97;
        /// <summary>The StructureType DataType.</summary>
        public const uint StructureType = 98;
        /// <summary>The StructureDefinition DataType.</summary>
        public const uint StructureDefinition = 99;
        /// <summary>The EnumDefinition DataType.</summary>
        public const uint EnumDefinition = 100;
        /// <summary>The StructureField DataType.</summary>
        public const uint StructureField = 101;
        /// <summary>The EnumField DataType.</summary>
        public const uint EnumField = 102;
        /// <summary>The IdType DataType.</summary>
        public const uint IdType = 256;
        /// <summary>The NodeClass DataType.</summary>
        public const uint NodeClass = 257;
        /// <summary>The NumericRange DataType.</summary>
        public const uint NumericRange = 291;
        /// <summary>The UtcTime DataType.</summary>
        public const uint UtcTime = 294;
        /// <summary>The Argument DataType.</summary>
        public const uint Argument = 296;
        /// <summary>The StatusResult DataType.</summary>
        public const uint StatusResult = 299;
        /// <summary>The MessageSecurityMode DataType.</summary>
        public const uint MessageSecurityMode = 302;
        /// <summary>The UserTokenType DataType.</summary>
        public const uint UserTokenType = 303;
        /// <summary>The UserTokenPolicy DataType.</summary>
        public const uint UserTokenPolicy = 304;
        /// <summary>The ApplicationType DataType.</summary>
        public const uint ApplicationType = 307;
        /// <summary>The ApplicationDescription DataType.</summary>
        public const uint ApplicationDescription = 308;
        /// <summary>The EndpointDescription DataType.</summary>
        public const uint EndpointDescription = 312;
        /// <summary>The SecurityTokenRequestType DataType.</summary>
        public const uint SecurityTokenRequestType = 315;
        /// <summary>The UserIdentityToken DataType.</summary>
        public const uint UserIdentityToken = 316;
        /// <summary>The AnonymousIdentityToken DataType.</summary>
        public const uint AnonymousIdentityToken = 319;
        /// <summary>The UserNameIdentityToken DataType.</summary>
        public const uint UserNameIdentityToken = 322;
        /// <summary>The X509IdentityToken DataType.</summary>
        public const uint X509IdentityToken = 325;
        /// <summary>The EndpointConfiguration DataType.</summary>
        public const uint EndpointConfiguration = 331;
        /// <summary>The BuildInfo DataType.</summary>
        public const uint BuildInfo = 338;
        /// <summary>The SignedSoftwareCertificate DataType.</summary>
        public const uint SignedSoftwareCertificate = 344;
        /// <summary>The AttributeWriteMask DataType.</summary>
        public const uint AttributeWriteMask = 347;
        /// <summary>The NodeAttributesMask DataType.</summary>
        public const uint NodeAttributesMask = 348;
        /// <summary>The NodeAttributes DataType.</summary>
        public const uint NodeAttributes = 349;
        /// <summary>The ObjectAttributes DataType.</summary>
        public const uint ObjectAttributes = 352;
        /// <summary>The AddNodesItem DataType.</summary>
        public const uint AddNodesItem = 376;
        /// <summary>The AddReferencesItem DataType.</summary>
        public const uint AddReferencesItem = 379;
        /// <summary>The DeleteNodesItem DataType.</summary>
        public const uint DeleteNodesItem = 382;
        /// <summary>The DeleteReferencesItem DataType.</summary>
        public const uint DeleteReferencesItem = 385;
        /// <summary>The RequestHeader DataType.</summary>
        public const uint RequestHeader = 389;
        /// <summary>The ResponseHeader DataType.</summary>
        public const uint ResponseHeader = 392;
        /// <summary>The ServiceFault DataType.</summary>
        public const uint ServiceFault = 395;
        /// <summary>The FindServersRequest DataType.</summary>
        public const uint FindServersRequest = 420;
        /// <summary>The FindServersResponse DataType.</summary>
        public const uint FindServersResponse = 423;
        /// <summary>The GetEndpointsRequest DataType.</summary>
        public const uint GetEndpointsRequest = 426;
        /// <summary>The GetEndpointsResponse DataType.</summary>
        public const uint GetEndpointsResponse = 429;
        /// <summary>The RegisteredServer DataType.</summary>
        public const uint RegisteredServer = 432;
        /// <summary>The RegisterServerRequest DataType.</summary>
        public const uint RegisterServerRequest = 435;
        /// <summary>The RegisterServerResponse DataType.</summary>
        public const uint RegisterServerResponse = 438;
        /// <summary>The ChannelSecurityToken DataType.</summary>
        public const uint ChannelSecurityToken = 441;
        /// <summary>The OpenSecureChannelRequest DataType.</summary>
        public const uint OpenSecureChannelRequest = 444;
        /// <summary>The OpenSecureChannelResponse DataType.</summary>
        public const uint OpenSecureChannelResponse = 447;
        /// <summary>The CloseSecureChannelRequest DataType.</summary>
        public const uint CloseSecureChannelRequest = 450;
        /// <summary>The CloseSecureChannelResponse DataType.</summary>
        public const uint CloseSecureChannelResponse = 453;
        /// <summary>The SignatureData DataType.</summary>
        public const uint SignatureData = 456;
        /// <summary>The CreateSessionRequest DataType.</summary>
        public const uint CreateSessionRequest = 459;
        /// <summary>The CreateSessionResponse DataType.</summary>
        public const uint CreateSessionResponse = 462;
        /// <summary>The ActivateSessionRequest DataType.</summary>
        public const uint ActivateSessionRequest = 465;
        /// <summary>The ActivateSessionResponse DataType.</summary>
        public const uint ActivateSessionResponse = 468;
        /// <summary>The CloseSessionRequest DataType.</summary>
        public const uint CloseSessionRequest = 471;
        /// <summary>The CloseSessionResponse DataType.</summary>
        public const uint CloseSessionResponse = 474;
        /// <summary>The CancelRequest DataType.</summary>
        public const uint CancelRequest = 477;
        /// <summary>The CancelResponse DataType.</summary>
        public const uint CancelResponse = 480;
        /// <summary>The AddNodesResult DataType.</summary>
        public const uint AddNodesResult = 483;
        /// <summary>The AddNodesRequest DataType.</summary>
        public const uint AddNodesRequest = 486;
        /// <summary>The AddNodesResponse DataType.</summary>
        public const uint AddNodesResponse = 489;
        /// <summary>The AddReferencesRequest DataType.</summary>
        public const uint AddReferencesRequest = 492;
        /// <summary>The AddReferencesResponse DataType.</summary>
        public const uint AddReferencesResponse = 495;
        /// <summary>The DeleteNodesRequest DataType.</summary>
        public const uint DeleteNodesRequest = 498;
        /// <summary>The DeleteNodesResponse DataType.</summary>
        public const uint DeleteNodesResponse = 501;
        /// <summary>The DeleteReferencesRequest DataType.</summary>
        public const uint DeleteReferencesRequest = 504;
        /// <summary>The DeleteReferencesResponse DataType.</summary>
        public const uint DeleteReferencesResponse = 507;
        /// <summary>The BrowseDirection DataType.</summary>
        public const uint BrowseDirection = 510;
        /// <summary>The ViewDescription DataType.</summary>
        public const uint ViewDescription = 511;
        /// <summary>The BrowseDescription DataType.</summary>
        public const uint BrowseDescription = 514;
        /// <summary>The BrowseResultMask DataType.</summary>
        public const uint BrowseResultMask = 517;
        /// <summary>The ReferenceDescription DataType.</summary>
        public const uint ReferenceDescription = 518;
        /// <summary>The BrowseResult DataType.</summary>
        public const uint BrowseResult = 522;
        /// <summary>The BrowseRequest DataType.</summary>
        public const uint BrowseRequest = 525;
        /// <summary>The BrowseResponse DataType.</summary>
        public const uint BrowseResponse = 528;
        /// <summary>The BrowseNextRequest DataType.</summary>
        public const uint BrowseNextRequest = 531;
        /// <summary>The BrowseNextResponse DataType.</summary>
        public const uint BrowseNextResponse = 534;
        /// <summary>The RelativePathElement DataType.</summary>
        public const uint RelativePathElement = 537;
        /// <summary>The RelativePath DataType.</summary>
        public const uint RelativePath = 540;
        /// <summary>The BrowsePath DataType.</summary>
        public const uint BrowsePath = 543;
        /// <summary>The BrowsePathTarget DataType.</summary>
        public const uint BrowsePathTarget = 546;
        /// <summary>The BrowsePathResult DataType.</summary>
        public const uint BrowsePathResult = 549;
        /// <summary>The TranslateBrowsePathsToNodeIdsRequest DataType.</summary>
        public const uint TranslateBrowsePathsToNodeIdsRequest = 552;
        /// <summary>The TranslateBrowsePathsToNodeIdsResponse DataType.</summary>
        public const uint TranslateBrowsePathsToNodeIdsResponse = 555;
        /// <summary>The RegisterNodesRequest DataType.</summary>
        public const uint RegisterNodesRequest = 558;
        /// <summary>The RegisterNodesResponse DataType.</summary>
        public const uint RegisterNodesResponse = 561;
        /// <summary>The UnregisterNodesRequest DataType.</summary>
        public const uint UnregisterNodesRequest = 564;
        /// <summary>The UnregisterNodesResponse DataType.</summary>
        public const uint UnregisterNodesResponse = 567;
        /// <summary>The QueryDataDescription DataType.</summary>
        public const uint QueryDataDescription = 570;
        /// <summary>The NodeTypeDescription DataType.</summary>
        public const uint NodeTypeDescription = 573;
        /// <summary>The QueryDataSet DataType.</summary>
        public const uint QueryDataSet = 577;
        /// <summary>The ContentFilterElement DataType.</summary>
        public const uint ContentFilterElement = 583;
        /// <summary>The ContentFilter DataType.</summary>
        public const uint ContentFilter = 586;
        /// <summary>The FilterOperand DataType.</summary>
        public const uint FilterOperand = 589;
        /// <summary>The ElementOperand DataType.</summary>
        public const uint ElementOperand = 592;
        /// <summary>The LiteralOperand DataType.</summary>
        public const uint LiteralOperand = 595;
        /// <summary>The AttributeOperand DataType.</summary>
        public const uint AttributeOperand = 598;
        /// <summary>The SimpleAttributeOperand DataType.</summary>
        public const uint SimpleAttributeOperand = 601;
        /// <summary>The ContentFilterElementResult DataType.</summary>
        public const uint ContentFilterElementResult = 604;
        /// <summary>The ContentFilterResult DataType.</summary>
        public const uint ContentFilterResult = 607;
        /// <summary>The ParsingResult DataType.</summary>
        public const uint ParsingResult = 610;
        /// <summary>The QueryFirstRequest DataType.</summary>
        public const uint QueryFirstRequest = 613;
        /// <summary>The QueryFirstResponse DataType.</summary>
        public const uint QueryFirstResponse = 616;
        /// <summary>The QueryNextRequest DataType.</summary>
        public const uint QueryNextRequest = 619;
        /// <summary>The QueryNextResponse DataType.</summary>
        public const uint QueryNextResponse = 622;
        /// <summary>The TimestampsToReturn DataType.</summary>
        public const uint TimestampsToReturn = 625;
        /// <summary>The ReadValueId DataType.</summary>
        public const uint ReadValueId = 626;
        /// <summary>The ReadRequest DataType.</summary>
        public const uint ReadRequest = 629;
        /// <summary>The ReadResponse DataType.</summary>
        public const uint ReadResponse = 632;
        /// <summary>The HistoryReadValueId DataType.</summary>
        public const uint HistoryReadValueId = 635;
        /// <summary>The HistoryReadResult DataType.</summary>
        public const uint HistoryReadResult = 638;
        /// <summary>The HistoryReadDetails DataType.</summary>
        public const uint HistoryReadDetails = 641;
        /// <summary>The ReadEventDetails DataType.</summary>
        public const uint ReadEventDetails = 644;
        /// <summary>The ReadRawModifiedDetails DataType.</summary>
        public const uint ReadRawModifiedDetails = 647;
        /// <summary>The ReadProcessedDetails DataType.</summary>
        public const uint ReadProcessedDetails = 650;
        /// <summary>The HistoryData DataType.</summary>
        public const uint HistoryData = 656;
        /// <summary>The HistoryReadRequest DataType.</summary>
        public const uint HistoryReadRequest = 662;
        /// <summary>The HistoryReadResponse DataType.</summary>
        public const uint HistoryReadResponse = 665;
        /// <summary>The WriteValue DataType.</summary>
        public const uint WriteValue = 668;
        /// <summary>The WriteRequest DataType.</summary>
        public const uint WriteRequest = 671;
        /// <summary>The WriteResponse DataType.</summary>
        public const uint WriteResponse = 674;
        /// <summary>The HistoryUpdateDetails DataType.</summary>
        public const uint HistoryUpdateDetails = 677;
        /// <summary>The UpdateDataDetails DataType.</summary>
        public const uint UpdateDataDetails = 680;
        /// <summary>The HistoryUpdateResult DataType.</summary>
        public const uint HistoryUpdateResult = 695;
        /// <summary>The HistoryUpdateRequest DataType.</summary>
        public const uint HistoryUpdateRequest = 698;
        /// <summary>The HistoryUpdateResponse DataType.</summary>
        public const uint HistoryUpdateResponse = 701;
        /// <summary>The CallMethodRequest DataType.</summary>
        public const uint CallMethodRequest = 704;
        /// <summary>The CallMethodResult DataType.</summary>
        public const uint CallMethodResult = 707;
        /// <summary>The CallRequest DataType.</summary>
        public const uint CallRequest = 710;
        /// <summary>The CallResponse DataType.</summary>
        public const uint CallResponse = 713;
        /// <summary>The MonitoringMode DataType.</summary>
        public const uint MonitoringMode = 716;
        /// <summary>The MonitoringFilter DataType.</summary>
        public const uint MonitoringFilter = 719;
        /// <summary>The EventFilter DataType.</summary>
        public const uint EventFilter = 725;
        /// <summary>The MonitoringFilterResult DataType.</summary>
        public const uint MonitoringFilterResult = 731;
        /// <summary>The EventFilterResult DataType.</summary>
        public const uint EventFilterResult = 734;
        /// <summary>The MonitoringParameters DataType.</summary>
        public const uint MonitoringParameters = 740;
        /// <summary>The MonitoredItemCreateRequest DataType.</summary>
        public const uint MonitoredItemCreateRequest = 743;
        /// <summary>The MonitoredItemCreateResult DataType.</summary>
        public const uint MonitoredItemCreateResult = 746;
        /// <summary>The CreateMonitoredItemsRequest DataType.</summary>
        public const uint CreateMonitoredItemsRequest = 749;
        /// <summary>The CreateMonitoredItemsResponse DataType.</summary>
        public const uint CreateMonitoredItemsResponse = 752;
        /// <summary>The MonitoredItemModifyRequest DataType.</summary>
        public const uint MonitoredItemModifyRequest = 755;
        /// <summary>The MonitoredItemModifyResult DataType.</summary>
        public const uint MonitoredItemModifyResult = 758;
        /// <summary>The ModifyMonitoredItemsRequest DataType.</summary>
        public const uint ModifyMonitoredItemsRequest = 761;
        /// <summary>The ModifyMonitoredItemsResponse DataType.</summary>
        public const uint ModifyMonitoredItemsResponse = 764;
        /// <summary>The SetMonitoringModeRequest DataType.</summary>
        public const uint SetMonitoringModeRequest = 767;
        /// <summary>The SetMonitoringModeResponse DataType.</summary>
        public const uint SetMonitoringModeResponse = 770;
        /// <summary>The SetTriggeringRequest DataType.</summary>
        public const uint SetTriggeringRequest = 773;
        /// <summary>The SetTriggeringResponse DataType.</summary>
        public const uint SetTriggeringResponse = 776;
        /// <summary>The DeleteMonitoredItemsRequest DataType.</summary>
        public const uint DeleteMonitoredItemsRequest = 779;
        /// <summary>The DeleteMonitoredItemsResponse DataType.</summary>
        public const uint DeleteMonitoredItemsResponse = 782;
        /// <summary>The CreateSubscriptionRequest DataType.</summary>
        public const uint CreateSubscriptionRequest = 785;
        /// <summary>The CreateSubscriptionResponse DataType.</summary>
        public const uint CreateSubscriptionResponse = 788;
        /// <summary>The ModifySubscriptionRequest DataType.</summary>
        public const uint ModifySubscriptionRequest = 791;
        /// <summary>The ModifySubscriptionResponse DataType.</summary>
        public const uint ModifySubscriptionResponse = 794;
        /// <summary>The SetPublishingModeRequest DataType.</summary>
        public const uint SetPublishingModeRequest = 797;
        /// <summary>The SetPublishingModeResponse DataType.</summary>
        public const uint SetPublishingModeResponse = 800;
        /// <summary>The NotificationMessage DataType.</summary>
        public const uint NotificationMessage = 803;
        /// <summary>The MonitoredItemNotification DataType.</summary>
        public const uint MonitoredItemNotification = 806;
        /// <summary>The DataChangeNotification DataType.</summary>
        public const uint DataChangeNotification = 809;
        /// <summary>The StatusChangeNotification DataType.</summary>
        public const uint StatusChangeNotification = 818;
        /// <summary>The SubscriptionAcknowledgement DataType.</summary>
        public const uint SubscriptionAcknowledgement = 821;
        /// <summary>The PublishRequest DataType.</summary>
        public const uint PublishRequest = 824;
        /// <summary>The PublishResponse DataType.</summary>
        public const uint PublishResponse = 827;
        /// <summary>The RepublishRequest DataType.</summary>
        public const uint RepublishRequest = 830;
        /// <summary>The RepublishResponse DataType.</summary>
        public const uint RepublishResponse = 833;
        /// <summary>The TransferResult DataType.</summary>
        public const uint TransferResult = 836;
        /// <summary>The TransferSubscriptionsRequest DataType.</summary>
        public const uint TransferSubscriptionsRequest = 839;
        /// <summary>The TransferSubscriptionsResponse DataType.</summary>
        public const uint TransferSubscriptionsResponse = 842;
        /// <summary>The DeleteSubscriptionsRequest DataType.</summary>
        public const uint DeleteSubscriptionsRequest = 845;
        /// <summary>The DeleteSubscriptionsResponse DataType.</summary>
        public const uint DeleteSubscriptionsResponse = 848;
        /// <summary>The ServerState DataType.</summary>
        public const uint ServerState = 852;
        /// <summary>The ServerDiagnosticsSummaryDataType DataType.</summary>
        public const uint ServerDiagnosticsSummaryDataType = 859;
        /// <summary>The ServerStatusDataType DataType.</summary>
        public const uint ServerStatusDataType = 862;
        /// <summary>The SessionDiagnosticsDataType DataType.</summary>
        public const uint SessionDiagnosticsDataType = 865;
        /// <summary>The ServiceCounterDataType DataType.</summary>
        public const uint ServiceCounterDataType = 871;
        /// <summary>The SubscriptionDiagnosticsDataType DataType.</summary>
        public const uint SubscriptionDiagnosticsDataType = 874;
        /// <summary>The EUInformation DataType.</summary>
        public const uint EUInformation = 887;
        /// <summary>The ExceptionDeviationFormat DataType.</summary>
        public const uint ExceptionDeviationFormat = 890;
        /// <summary>The ProgramDiagnosticDataType DataType.</summary>
        public const uint ProgramDiagnosticDataType = 894;
        /// <summary>The EventNotificationList DataType.</summary>
        public const uint EventNotificationList = 914;
        /// <summary>The EventFieldList DataType.</summary>
        public const uint EventFieldList = 917;
        /// <summary>The IssuedIdentityToken DataType.</summary>
        public const uint IssuedIdentityToken = 938;
        /// <summary>The NotificationData DataType.</summary>
        public const uint NotificationData = 945;
        /// <summary>The AggregateConfiguration DataType.</summary>
        public const uint AggregateConfiguration = 948;
        /// <summary>The EnumValueType DataType.</summary>
        public const uint EnumValueType = 7594;
        /// <summary>The TimeZoneDataType DataType.</summary>
        public const uint TimeZoneDataType = 8912;
        /// <summary>The ModificationInfo DataType.</summary>
        public const uint ModificationInfo = 11216;
        /// <summary>The HistoryUpdateType DataType.</summary>
        public const uint HistoryUpdateType = 11234;
        /// <summary>The PerformUpdateType DataType.</summary>
        public const uint PerformUpdateType = 11293;
        /// <summary>The UpdateStructureDataDetails DataType.</summary>
        public const uint UpdateStructureDataDetails = 11295;
        /// <summary>The OpenFileMode DataType.</summary>
        public const uint OpenFileMode = 11939;
        /// <summary>The ServerOnNetwork DataType.</summary>
        public const uint ServerOnNetwork = 12189;
        /// <summary>The FindServersOnNetworkRequest DataType.</summary>
        public const uint FindServersOnNetworkRequest = 12190;
        /// <summary>The FindServersOnNetworkResponse DataType.</summary>
        public const uint FindServersOnNetworkResponse = 12191;
        /// <summary>The RegisterServer2Request DataType.</summary>
        public const uint RegisterServer2Request = 12193;
        /// <summary>The RegisterServer2Response DataType.</summary>
        public const uint RegisterServer2Response = 12194;
        /// <summary>The TrustListMasks DataType.</summary>
        public const uint TrustListMasks = 12552;
        /// <summary>The TrustListDataType DataType.</summary>
        public const uint TrustListDataType = 12554;
        /// <summary>The DiscoveryConfiguration DataType.</summary>
        public const uint DiscoveryConfiguration = 12890;
        /// <summary>The PublishedVariableDataType DataType.</summary>
        public const uint PublishedVariableDataType = 14273;
        /// <summary>The DataSetMetaDataType DataType.</summary>
        public const uint DataSetMetaDataType = 14523;
        /// <summary>The FieldMetaData DataType.</summary>
        public const uint FieldMetaData = 14524;
        /// <summary>The DataTypeDescription DataType.</summary>
        public const uint DataTypeDescription = 14525;
        /// <summary>The KeyValuePair DataType.</summary>
        public const uint KeyValuePair = 14533;
        /// <summary>The ConfigurationVersionDataType DataType.</summary>
        public const uint ConfigurationVersionDataType = 14593;
        /// <summary>The FieldTargetDataType DataType.</summary>
        public const uint FieldTargetDataType = 14744;
        /// <summary>The SimpleTypeDescription DataType.</summary>
        public const uint SimpleTypeDescription = 15005;
        /// <summary>The WriterGroupDataType DataType.</summary>
        public const uint WriterGroupDataType = 15480;
        /// <summary>The StructureDescription DataType.</summary>
        public const uint StructureDescription = 15487;
        /// <summary>The EnumDescription DataType.</summary>
        public const uint EnumDescription = 15488;
        /// <summary>The ReaderGroupDataType DataType.</summary>
        public const uint ReaderGroupDataType = 15520;
        /// <summary>The EndpointType DataType.</summary>
        public const uint EndpointType = 15528;
        /// <summary>The DataTypeSchemaHeader DataType.</summary>
        public const uint DataTypeSchemaHeader = 15534;
        /// <summary>The ConfigurationUpdateTargetType DataType.</summary>
        public const uint ConfigurationUpdateTargetType = 15538;
        /// <summary>The ConfigurationUpdateType DataType.</summary>
        public const uint ConfigurationUpdateType = 15539;
        /// <summary>The DataSetFieldContentMask DataType.</summary>
        public const uint DataSetFieldContentMask = 15583;
        /// <summary>The DataSetWriterDataType DataType.</summary>
        public const uint DataSetWriterDataType = 15597;
        /// <summary>The PubSubGroupDataType DataType.</summary>
        public const uint PubSubGroupDataType = 15609;
        /// <summary>The PubSubConnectionDataType DataType.</summary>
        public const uint PubSubConnectionDataType = 15617;
        /// <summary>The DataSetReaderDataType DataType.</summary>
        public const uint DataSetReaderDataType = 15623;
        /// <summary>The SubscribedDataSetDataType DataType.</summary>
        public const uint SubscribedDataSetDataType = 15630;
        /// <summary>The IdentityCriteriaType DataType.</summary>
        public const uint IdentityCriteriaType = 15632;
        /// <summary>The IdentityMappingRuleType DataType.</summary>
        public const uint IdentityMappingRuleType = 15634;
        /// <summary>The OverrideValueHandling DataType.</summary>
        public const uint OverrideValueHandling = 15874;
        /// <summary>The DataSetFieldFlags DataType.</summary>
        public const uint DataSetFieldFlags = 15904;
        /// <summary>The AdditionalParametersType DataType.</summary>
        public const uint AdditionalParametersType = 16313;
        /// <summary>The ChassisIdSubtype DataType.</summary>
        public const uint ChassisIdSubtype = 18947;
        /// <summary>The PortIdSubtype DataType.</summary>
        public const uint PortIdSubtype = 18949;
        /// <summary>The ManAddrIfSubtype DataType.</summary>
        public const uint ManAddrIfSubtype = 18951;
        /// <summary>The LldpManagementAddressTxPortType DataType.</summary>
        public const uint LldpManagementAddressTxPortType = 18953;
        /// <summary>The LldpManagementAddressType DataType.</summary>
        public const uint LldpManagementAddressType = 18954;
        /// <summary>The LldpTlvType DataType.</summary>
        public const uint LldpTlvType = 18955;
        /// <summary>The LogRecord DataType.</summary>
        public const uint LogRecord = 19361;
        /// <summary>The LogRecordsDataType DataType.</summary>
        public const uint LogRecordsDataType = 19745;
        /// <summary>The SpanContextDataType DataType.</summary>
        public const uint SpanContextDataType = 19746;
        /// <summary>The TraceContextDataType DataType.</summary>
        public const uint TraceContextDataType = 19747;
        /// <summary>The NameValuePair DataType.</summary>
        public const uint NameValuePair = 19748;
        /// <summary>The AliasNameDataType DataType.</summary>
        public const uint AliasNameDataType = 23468;
        /// <summary>The TrustListValidationOptions DataType.</summary>
        public const uint TrustListValidationOptions = 23564;
        /// <summary>The StandaloneSubscribedDataSetDataType DataType.</summary>
        public const uint StandaloneSubscribedDataSetDataType = 23600;
        /// <summary>The ApplicationConfigurationDataType DataType.</summary>
        public const uint ApplicationConfigurationDataType = 23743;
        /// <summary>The UriString DataType.</summary>
        public const uint UriString = 23751;
        /// <summary>The ProgramDiagnostic2DataType DataType.</summary>
        public const uint ProgramDiagnostic2DataType = 24033;
        /// <summary>The AliasNameVerboseDataType DataType.</summary>
        public const uint AliasNameVerboseDataType = 24051;
        /// <summary>The Duplex DataType.</summary>
        public const uint Duplex = 24210;
        /// <summary>The InterfaceAdminStatus DataType.</summary>
        public const uint InterfaceAdminStatus = 24212;
        /// <summary>The InterfaceOperStatus DataType.</summary>
        public const uint InterfaceOperStatus = 24214;
        /// <summary>The NegotiationStatus DataType.</summary>
        public const uint NegotiationStatus = 24216;
        /// <summary>The TsnFailureCode DataType.</summary>
        public const uint TsnFailureCode = 24218;
        /// <summary>The TsnStreamState DataType.</summary>
        public const uint TsnStreamState = 24220;
        /// <summary>The TsnTalkerStatus DataType.</summary>
        public const uint TsnTalkerStatus = 24222;
        /// <summary>The TsnListenerStatus DataType.</summary>
        public const uint TsnListenerStatus = 24224;
        /// <summary>The PriorityMappingEntryType DataType.</summary>
        public const uint PriorityMappingEntryType = 25220;
        /// <summary>The PubSubConfigurationRefMask DataType.</summary>
        public const uint PubSubConfigurationRefMask = 25517;
        /// <summary>The PubSubConfigurationRefDataType DataType.</summary>
        public const uint PubSubConfigurationRefDataType = 25519;
        /// <summary>The PubSubConfigurationValueDataType DataType.</summary>
        public const uint PubSubConfigurationValueDataType = 25520;
        /// <summary>The TransactionErrorType DataType.</summary>
        public const uint TransactionErrorType = 32285;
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
        /// <summary>The NonHierarchicalReferences ReferenceType.</summary>
        public const uint NonHierarchicalReferences = 32;
        /// <summary>The HierarchicalReferences ReferenceType.</summary>
        public const uint HierarchicalReferences = 33;
        /// <summary>The HasChild ReferenceType.</summary>
        public const uint HasChild = 34;
        /// <summary>The Organizes ReferenceType.</summary>
        public const uint Organizes = 35;
        /// <summary>The HasEventSource ReferenceType.</summary>
        public const uint HasEventSource = 36;
        /// <summary>The HasModellingRule ReferenceType.</summary>
        public const uint HasModellingRule = 37;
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
        /// <summary>The HasOrderedComponent ReferenceType.</summary>
        public const uint HasOrderedComponent = 49;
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
