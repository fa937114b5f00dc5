using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using Opc.Ua;

namespace Opc.Ua.Gds {
    #region OpcUaGdsExtensions Class
#if !OPCUA_EXCLUDE_OpcUaGdsExtensions
    /// <summary>
    /// Declares OPC UA extension methods defined in OpcUaGds NodeSet.
    /// </summary>
    public static partial class OpcUaGdsExtensions
    {
        /// <summary>
        /// Adds the OpcUaGds NodesStates to a NodeStateCollection.
        /// </summary>
        [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
        [ExcludeFromCodeCoverage]
        public static NodeStateCollection AddOpcUaGds(this NodeStateCollection nodes, ISystemContext context)
        {
            {
                 var node = CreateOPCUAGDSNamespaceMetadata(context, true);
                 node.CreateAsPredefinedNode(context);
                 nodes.Add(node);
            }
            {
                 var node = CreateWellKnownRole_DiscoveryAdmin(context, true);
                 node.CreateAsPredefinedNode(context);
                 nodes.Add(node);
            }
            {
                 var node = CreateWellKnownRole_CertificateAuthorityAdmin(context, true);
                 node.CreateAsPredefinedNode(context);
                 nodes.Add(node);
            }
            {
                 var node = CreateWellKnownRole_RegistrationAuthorityAdmin(context, true);
                 node.CreateAsPredefinedNode(context);
                 nodes.Add(node);
            }
            {
                 var node = CreateWellKnownRole_KeyCredentialAdmin(context, true);
                 node.CreateAsPredefinedNode(context);
                 nodes.Add(node);
            }
            {
                 var node = CreateWellKnownRole_AuthorizationServiceAdmin(context, true);
                 node.CreateAsPredefinedNode(context);
                 nodes.Add(node);
            }
            {
                 var node = CreateApplicationRecordDataType(context, false);
                 node.CreateAsPredefinedNode(context);
                 nodes.Add(node);
            }
            {
                 var node = CreateDirectoryType(context, false);
                 node.CreateAsPredefinedNode(context);
                 nodes.Add(node);
            }
            {
                 var node = CreateApplicationRegistrationChangedAuditEventType(context, false);
                 node.CreateAsPredefinedNode(context);
                 nodes.Add(node);
            }
            {
                 var node = CreateCertificateDirectoryType(context, false);
                 node.CreateAsPredefinedNode(context);
                 nodes.Add(node);
            }
            {
                 var node = CreateCertificateRequestedAuditEventType(context, false);
                 node.CreateAsPredefinedNode(context);
                 nodes.Add(node);
            }
            {
                 var node = CreateCertificateDeliveredAuditEventType(context, false);
                 node.CreateAsPredefinedNode(context);
                 nodes.Add(node);
            }
            {
                 var node = CreateCertificateRevokedAuditEventType(context, false);
                 node.CreateAsPredefinedNode(context);
                 nodes.Add(node);
            }
            {
                 var node = CreateKeyCredentialManagementFolderType(context, false);
                 node.CreateAsPredefinedNode(context);
                 nodes.Add(node);
            }
            {
                 var node = CreateKeyCredentialManagement(context, true);
                 node.CreateAsPredefinedNode(context);
                 nodes.Add(node);
            }
            {
                 var node = CreateKeyCredentialServiceType(context, false);
                 node.CreateAsPredefinedNode(context);
                 nodes.Add(node);
            }
            {
                 var node = CreateKeyCredentialRequestedAuditEventType(context, false);
                 node.CreateAsPredefinedNode(context);
                 nodes.Add(node);
            }
            {
                 var node = CreateKeyCredentialDeliveredAuditEventType(context, false);
                 node.CreateAsPredefinedNode(context);
                 nodes.Add(node);
            }
            {
                 var node = CreateKeyCredentialRevokedAuditEventType(context, false);
                 node.CreateAsPredefinedNode(context);
                 nodes.Add(node);
            }
            {
                 var node = CreateAuthorizationServicesFolderType(context, false);
                 node.CreateAsPredefinedNode(context);
                 nodes.Add(node);
            }
            {
                 var node = CreateAuthorizationServices(context, true);
                 node.CreateAsPredefinedNode(context);
                 nodes.Add(node);
            }
            {
                 var node = CreateAuthorizationServiceType(context, false);
                 node.CreateAsPredefinedNode(context);
                 nodes.Add(node);
            }
            {
                 var node = CreateAccessTokenRequestedAuditEventType(context, false);
                 node.CreateAsPredefinedNode(context);
                 nodes.Add(node);
            }
            {
                 var node = CreateAccessTokenIssuedAuditEventType(context, false);
                 node.CreateAsPredefinedNode(context);
                 nodes.Add(node);
            }
            {
                 var node = CreateDirectory(context, true);
                 node.CreateAsPredefinedNode(context);
                 nodes.Add(node);
            }
            {
                 var node = CreateApplicationRecordDataType_Encoding_DefaultBinary(context, true);
                 node.CreateAsPredefinedNode(context);
                 nodes.Add(node);
            }
            {
                 var node = CreateOpcUaGds_BinarySchema(context, true);
                 node.CreateAsPredefinedNode(context);
                 nodes.Add(node);
            }
            {
                 var node = CreateApplicationRecordDataType_Encoding_DefaultXml(context, true);
                 node.CreateAsPredefinedNode(context);
                 nodes.Add(node);
            }
            {
                 var node = CreateOpcUaGds_XmlSchema(context, true);
                 node.CreateAsPredefinedNode(context);
                 nodes.Add(node);
            }
            return nodes;
        }

        /// <summary>
        /// Adds all activators needed for OpcUaGds NodeStates to an INodeStateFactoryBuilder.
        /// </summary>
        [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
        [ExcludeFromCodeCoverage]
        public static INodeStateFactoryBuilder AddOpcUaGds(this INodeStateFactoryBuilder builder)
        {
            builder = builder.RegisterType(global::Opc.Ua.Gds.MethodIds.FindApplicationsMethodType, global::Opc.Ua.Gds.FindApplicationsMethodStateActivator.Instance);
            builder = builder.RegisterType(global::Opc.Ua.Gds.MethodIds.RegisterApplicationMethodType, global::Opc.Ua.Gds.RegisterApplicationMethodStateActivator.Instance);
            builder = builder.RegisterType(global::Opc.Ua.Gds.MethodIds.UpdateApplicationMethodType, global::Opc.Ua.Gds.UpdateApplicationMethodStateActivator.Instance);
            builder = builder.RegisterType(global::Opc.Ua.Gds.MethodIds.UnregisterApplicationMethodType, global::Opc.Ua.Gds.UnregisterApplicationMethodStateActivator.Instance);
            builder = builder.RegisterType(global::Opc.Ua.Gds.MethodIds.GetApplicationMethodType, global::Opc.Ua.Gds.GetApplicationMethodStateActivator.Instance);
            builder = builder.RegisterType(global::Opc.Ua.Gds.MethodIds.QueryApplicationsMethodType, global::Opc.Ua.Gds.QueryApplicationsMethodStateActivator.Instance);
            builder = builder.RegisterType(global::Opc.Ua.Gds.MethodIds.QueryServersMethodType, global::Opc.Ua.Gds.QueryServersMethodStateActivator.Instance);
            builder = builder.RegisterType(global::Opc.Ua.Gds.ObjectTypeIds.DirectoryType, global::Opc.Ua.Gds.DirectoryStateActivator.Instance);
            builder = builder.RegisterType(global::Opc.Ua.Gds.ObjectTypeIds.ApplicationRegistrationChangedAuditEventType, global::Opc.Ua.Gds.ApplicationRegistrationChangedAuditEventStateActivator.Instance);
            builder = builder.RegisterType(global::Opc.Ua.Gds.MethodIds.StartSigningRequestMethodType, global::Opc.Ua.Gds.StartSigningRequestMethodStateActivator.Instance);
            builder = builder.RegisterType(global::Opc.Ua.Gds.MethodIds.StartNewKeyPairRequestMethodType, global::Opc.Ua.Gds.StartNewKeyPairRequestMethodStateActivator.Instance);
            builder = builder.RegisterType(global::Opc.Ua.Gds.MethodIds.FinishRequestMethodType, global::Opc.Ua.Gds.FinishRequestMethodStateActivator.Instance);
            builder = builder.RegisterType(global::Opc.Ua.Gds.MethodIds.GetCertificateGroupsMethodType, global::Opc.Ua.Gds.GetCertificateGroupsMethodStateActivator.Instance);
            builder = builder.RegisterType(global::Opc.Ua.Gds.MethodIds.GetTrustListMethodType, global::Opc.Ua.Gds.GetTrustListMethodStateActivator.Instance);
            builder = builder.RegisterType(global::Opc.Ua.Gds.MethodIds.RevokeCertificateMethodType, global::Opc.Ua.Gds.RevokeCertificateMethodStateActivator.Instance);
            builder = builder.RegisterType(global::Opc.Ua.Gds.MethodIds.GetCertificateStatusMethodType, global::Opc.Ua.Gds.GetCertificateStatusMethodStateActivator.Instance);
            builder = builder.RegisterType(global::Opc.Ua.Gds.MethodIds.GetCertificatesMethodType, global::Opc.Ua.Gds.GetCertificatesMethodStateActivator.Instance);
            builder = builder.RegisterType(global::Opc.Ua.Gds.MethodIds.CheckRevocationStatusMethodType, global::Opc.Ua.Gds.CheckRevocationStatusMethodStateActivator.Instance);
            builder = builder.RegisterType(global::Opc.Ua.Gds.ObjectTypeIds.CertificateDirectoryType, global::Opc.Ua.Gds.CertificateDirectoryStateActivator.Instance);
            builder = builder.RegisterType(global::Opc.Ua.Gds.ObjectTypeIds.CertificateRequestedAuditEventType, global::Opc.Ua.Gds.CertificateRequestedAuditEventStateActivator.Instance);
            builder = builder.RegisterType(global::Opc.Ua.Gds.ObjectTypeIds.CertificateDeliveredAuditEventType, global::Opc.Ua.Gds.CertificateDeliveredAuditEventStateActivator.Instance);
            builder = builder.RegisterType(global::Opc.Ua.Gds.ObjectTypeIds.CertificateRevokedAuditEventType, global::Opc.Ua.Gds.CertificateRevokedAuditEventStateActivator.Instance);
            builder = builder.RegisterType(global::Opc.Ua.Gds.ObjectTypeIds.KeyCredentialManagementFolderType, global::Opc.Ua.Gds.KeyCredentialManagementFolderStateActivator.Instance);
            builder = builder.RegisterType(global::Opc.Ua.Gds.ObjectTypeIds.KeyCredentialServiceType, global::Opc.Ua.Gds.KeyCredentialServiceStateActivator.Instance);
            builder = builder.RegisterType(global::Opc.Ua.Gds.MethodIds.KeyCredentialStartRequestMethodType, global::Opc.Ua.Gds.KeyCredentialStartRequestMethodStateActivator.Instance);
            builder = builder.RegisterType(global::Opc.Ua.Gds.MethodIds.KeyCredentialFinishRequestMethodType, global::Opc.Ua.Gds.KeyCredentialFinishRequestMethodStateActivator.Instance);
            builder = builder.RegisterType(global::Opc.Ua.Gds.MethodIds.KeyCredentialRevokeMethodType, global::Opc.Ua.Gds.KeyCredentialRevokeMethodStateActivator.Instance);
            builder = builder.RegisterType(global::Opc.Ua.Gds.ObjectTypeIds.KeyCredentialRequestedAuditEventType, global::Opc.Ua.Gds.KeyCredentialRequestedAuditEventStateActivator.Instance);
            builder = builder.RegisterType(global::Opc.Ua.Gds.ObjectTypeIds.KeyCredentialDeliveredAuditEventType, global::Opc.Ua.Gds.KeyCredentialDeliveredAuditEventStateActivator.Instance);
            builder = builder.RegisterType(global::Opc.Ua.Gds.ObjectTypeIds.KeyCredentialRevokedAuditEventType, global::Opc.Ua.Gds.KeyCredentialRevokedAuditEventStateActivator.Instance);
            builder = builder.RegisterType(global::Opc.Ua.Gds.ObjectTypeIds.AuthorizationServicesFolderType, global::Opc.Ua.Gds.AuthorizationServicesFolderStateActivator.Instance);
            builder = builder.RegisterType(global::Opc.Ua.Gds.ObjectTypeIds.AuthorizationServiceType, global::Opc.Ua.Gds.AuthorizationServiceStateActivator.Instance);
            builder = builder.RegisterType(global::Opc.Ua.Gds.MethodIds.GetServiceDescriptionMethodType, global::Opc.Ua.Gds.GetServiceDescriptionMethodStateActivator.Instance);
            builder = builder.RegisterType(global::Opc.Ua.Gds.MethodIds.RequestAccessTokenMethodType, global::Opc.Ua.Gds.RequestAccessTokenMethodStateActivator.Instance);
            builder = builder.RegisterType(global::Opc.Ua.Gds.MethodIds.StartRequestTokenMethodType, global::Opc.Ua.Gds.StartRequestTokenMethodStateActivator.Instance);
            builder = builder.RegisterType(global::Opc.Ua.Gds.MethodIds.FinishRequestTokenMethodType, global::Opc.Ua.Gds.FinishRequestTokenMethodStateActivator.Instance);
            builder = builder.RegisterType(global::Opc.Ua.Gds.MethodIds.RefreshTokenMethodType, global::Opc.Ua.Gds.RefreshTokenMethodStateActivator.Instance);
            builder = builder.RegisterType(global::Opc.Ua.Gds.ObjectTypeIds.AccessTokenRequestedAuditEventType, global::Opc.Ua.Gds.AccessTokenRequestedAuditEventStateActivator.Instance);
            builder = builder.RegisterType(global::Opc.Ua.Gds.ObjectTypeIds.AccessTokenIssuedAuditEventType, global::Opc.Ua.Gds.AccessTokenIssuedAuditEventStateActivator.Instance);
            return builder;
        }
     
        /// <summary>
        /// Creates a new instance of a FindApplicationsMethodType.
        /// </summary>
        public static FindApplicationsMethodState CreateInstanceOfFindApplicationsMethodType(this ISystemContext context, NodeState parent = null, QualifiedName browseName = default)
        {
            var instance = new FindApplicationsMethodState(parent);
            instance.NodeId = NodeId.Create(2, Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            if (!browseName.IsNull)
            {
                instance.SymbolicName = browseName.Name;
                instance.BrowseName = browseName;
                instance.DisplayName = new LocalizedText( browseName.Name );
            }

            else
            {
                instance.SymbolicName = "FindApplicationsMethodType";
                instance.BrowseName = new QualifiedName("FindApplicationsMethodType", context.NamespaceUris.GetIndexOrAppend(Gds.Namespaces.OpcUaGds));
                instance.DisplayName = new LocalizedText("FindApplicationsMethodType_DisplayName", "", "FindApplicationsMethodType");
            }         
            instance.MethodDeclarationId = NodeId.Create(2, Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            instance.WriteMask = AttributeWriteMask.None;
            instance.UserWriteMask = AttributeWriteMask.None;
            instance.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            instance.Executable = true;
            instance.UserExecutable = true;
            instance.CreateOrReplaceOutputArguments(context, null, false).Value = ArrayOf.ToArrayOf(new Argument[]{new Argument() { Name = "Applications", DataType = NodeId.Create(global::Opc.Ua.Gds.DataTypes.ApplicationRecordDataType, Gds.Namespaces.OpcUaGds, context.NamespaceUris), ValueRank = ValueRanks.OneDimension, ArrayDimensions = ArrayOf.ToArrayOf(new uint[]{0, }), Description = LocalizedText.Null}});
            instance.CreateOrReplaceInputArguments(context, CreateFindApplicationsMethodType_InputArguments(context, instance, true), false);
            instance.CreateOrReplaceOutputArguments(context, CreateFindApplicationsMethodType_OutputArguments(context, instance, true), false);
            if (!browseName.IsNull && context.NodeIdFactory != null)
            {
                NodeId assignedNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, instance);
                NodeInstanceExtensions.AssignInstanceChildNodeIds(context, instance, assignedNodeId);
            }
            return instance;
        }
    
        /// <summary>
        /// Creates a new instance of a RegisterApplicationMethodType.
        /// </summary>
        public static RegisterApplicationMethodState CreateInstanceOfRegisterApplicationMethodType(this ISystemContext context, NodeState parent = null, QualifiedName browseName = default)
        {
            var instance = new RegisterApplicationMethodState(parent);
            instance.NodeId = NodeId.Create(5, Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            if (!browseName.IsNull)
            {
                instance.SymbolicName = browseName.Name;
                instance.BrowseName = browseName;
                instance.DisplayName = new LocalizedText( browseName.Name );
            }

            else
            {
                instance.SymbolicName = "RegisterApplicationMethodType";
                instance.BrowseName = new QualifiedName("RegisterApplicationMethodType", context.NamespaceUris.GetIndexOrAppend(Gds.Namespaces.OpcUaGds));
                instance.DisplayName = new LocalizedText("RegisterApplicationMethodType_DisplayName", "", "RegisterApplicationMethodType");
            }         
            instance.MethodDeclarationId = NodeId.Create(5, Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            instance.WriteMask = AttributeWriteMask.None;
            instance.UserWriteMask = AttributeWriteMask.None;
            instance.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            instance.Executable = true;
            instance.UserExecutable = true;
            instance.CreateOrReplaceInputArguments(context, null, false).Value = ArrayOf.ToArrayOf(new Argument[]{new Argument() { Name = "Application", DataType = NodeId.Create(global::Opc.Ua.Gds.DataTypes.ApplicationRecordDataType, Gds.Namespaces.OpcUaGds, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null}});
            instance.CreateOrReplaceInputArguments(context, CreateRegisterApplicationMethodType_InputArguments(context, instance, true), false);
            instance.CreateOrReplaceOutputArguments(context, CreateRegisterApplicationMethodType_OutputArguments(context, instance, true), false);
            if (!browseName.IsNull && context.NodeIdFactory != null)
            {
                NodeId assignedNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, instance);
                NodeInstanceExtensions.AssignInstanceChildNodeIds(context, instance, assignedNodeId);
            }
            return instance;
        }
    
        /// <summary>
        /// Creates a new instance of a UpdateApplicationMethodType.
        /// </summary>
        public static UpdateApplicationMethodState CreateInstanceOfUpdateApplicationMethodType(this ISystemContext context, NodeState parent = null, QualifiedName browseName = default)
        {
            var instance = new UpdateApplicationMethodState(parent);
            instance.NodeId = NodeId.Create(186, Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            if (!browseName.IsNull)
            {
                instance.SymbolicName = browseName.Name;
                instance.BrowseName = browseName;
                instance.DisplayName = new LocalizedText( browseName.Name );
            }

            else
            {
                instance.SymbolicName = "UpdateApplicationMethodType";
                instance.BrowseName = new QualifiedName("UpdateApplicationMethodType", context.NamespaceUris.GetIndexOrAppend(Gds.Namespaces.OpcUaGds));
                instance.DisplayName = new LocalizedText("UpdateApplicationMethodType_DisplayName", "", "UpdateApplicationMethodType");
            }         
            instance.MethodDeclarationId = NodeId.Create(186, Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            instance.WriteMask = AttributeWriteMask.None;
            instance.UserWriteMask = AttributeWriteMask.None;
            instance.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            instance.Executable = true;
            instance.UserExecutable = true;
            instance.CreateOrReplaceInputArguments(context, null, false).Value = ArrayOf.ToArrayOf(new Argument[]{new Argument() { Name = "Application", DataType = NodeId.Create(global::Opc.Ua.Gds.DataTypes.ApplicationRecordDataType, Gds.Namespaces.OpcUaGds, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null}});
            instance.CreateOrReplaceInputArguments(context, CreateUpdateApplicationMethodType_InputArguments(context, instance, true), false);
            if (!browseName.IsNull && context.NodeIdFactory != null)
            {
                NodeId assignedNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, instance);
                NodeInstanceExtensions.AssignInstanceChildNodeIds(context, instance, assignedNodeId);
            }
            return instance;
        }
    
        /// <summary>
        /// Creates a new instance of a UnregisterApplicationMethodType.
        /// </summary>
        public static UnregisterApplicationMethodState CreateInstanceOfUnregisterApplicationMethodType(this ISystemContext context, NodeState parent = null, QualifiedName browseName = default)
        {
            var instance = new UnregisterApplicationMethodState(parent);
            instance.NodeId = NodeId.Create(8, Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            if (!browseName.IsNull)
            {
                instance.SymbolicName = browseName.Name;
                instance.BrowseName = browseName;
                instance.DisplayName = new LocalizedText( browseName.Name );
            }

            else
            {
                instance.SymbolicName = "UnregisterApplicationMethodType";
                instance.BrowseName = new QualifiedName("UnregisterApplicationMethodType", context.NamespaceUris.GetIndexOrAppend(Gds.Namespaces.OpcUaGds));
                instance.DisplayName = new LocalizedText("UnregisterApplicationMethodType_DisplayName", "", "UnregisterApplicationMethodType");
            }         
            instance.MethodDeclarationId = NodeId.Create(8, Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            instance.WriteMask = AttributeWriteMask.None;
            instance.UserWriteMask = AttributeWriteMask.None;
            instance.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            instance.Executable = true;
            instance.UserExecutable = true;
            instance.CreateOrReplaceInputArguments(context, CreateUnregisterApplicationMethodType_InputArguments(context, instance, true), false);
            if (!browseName.IsNull && context.NodeIdFactory != null)
            {
                NodeId assignedNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, instance);
                NodeInstanceExtensions.AssignInstanceChildNodeIds(context, instance, assignedNodeId);
            }
            return instance;
        }
    
        /// <summary>
        /// Creates a new instance of a GetApplicationMethodType.
        /// </summary>
        public static GetApplicationMethodState CreateInstanceOfGetApplicationMethodType(this ISystemContext context, NodeState parent = null, QualifiedName browseName = default)
        {
            var instance = new GetApplicationMethodState(parent);
            instance.NodeId = NodeId.Create(207, Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            if (!browseName.IsNull)
            {
                instance.SymbolicName = browseName.Name;
                instance.BrowseName = browseName;
                instance.DisplayName = new LocalizedText( browseName.Name );
            }

            else
            {
                instance.SymbolicName = "GetApplicationMethodType";
                instance.BrowseName = new QualifiedName("GetApplicationMethodType", context.NamespaceUris.GetIndexOrAppend(Gds.Namespaces.OpcUaGds));
                instance.DisplayName = new LocalizedText("GetApplicationMethodType_DisplayName", "", "GetApplicationMethodType");
            }         
            instance.MethodDeclarationId = NodeId.Create(207, Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            instance.WriteMask = AttributeWriteMask.None;
            instance.UserWriteMask = AttributeWriteMask.None;
            instance.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            instance.Executable = true;
            instance.UserExecutable = true;
            instance.CreateOrReplaceOutputArguments(context, null, false).Value = ArrayOf.ToArrayOf(new Argument[]{new Argument() { Name = "Application", DataType = NodeId.Create(global::Opc.Ua.Gds.DataTypes.ApplicationRecordDataType, Gds.Namespaces.OpcUaGds, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null}});
            instance.CreateOrReplaceInputArguments(context, CreateGetApplicationMethodType_InputArguments(context, instance, true), false);
            instance.CreateOrReplaceOutputArguments(context, CreateGetApplicationMethodType_OutputArguments(context, instance, true), false);
            if (!browseName.IsNull && context.NodeIdFactory != null)
            {
                NodeId assignedNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, instance);
                NodeInstanceExtensions.AssignInstanceChildNodeIds(context, instance, assignedNodeId);
            }
            return instance;
        }
    
        /// <summary>
        /// Creates a new instance of a QueryApplicationsMethodType.
        /// </summary>
        public static QueryApplicationsMethodState CreateInstanceOfQueryApplicationsMethodType(this ISystemContext context, NodeState parent = null, QualifiedName browseName = default)
        {
            var instance = new QueryApplicationsMethodState(parent);
            instance.NodeId = NodeId.Create(865, Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            if (!browseName.IsNull)
            {
                instance.SymbolicName = browseName.Name;
                instance.BrowseName = browseName;
                instance.DisplayName = new LocalizedText( browseName.Name );
            }

            else
            {
                instance.SymbolicName = "QueryApplicationsMethodType";
                instance.BrowseName = new QualifiedName("QueryApplicationsMethodType", context.NamespaceUris.GetIndexOrAppend(Gds.Namespaces.OpcUaGds));
                instance.DisplayName = new LocalizedText("QueryApplicationsMethodType_DisplayName", "", "QueryApplicationsMethodType");
            }         
            instance.MethodDeclarationId = NodeId.Create(865, Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            instance.WriteMask = AttributeWriteMask.None;
            instance.UserWriteMask = AttributeWriteMask.None;
            instance.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            instance.Executable = true;
            instance.UserExecutable = true;
            instance.CreateOrReplaceInputArguments(context, CreateQueryApplicationsMethodType_InputArguments(context, instance, true), false);
            instance.CreateOrReplaceOutputArguments(context, CreateQueryApplicationsMethodType_OutputArguments(context, instance, true), false);
            if (!browseName.IsNull && context.NodeIdFactory != null)
            {
                NodeId assignedNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, instance);
                NodeInstanceExtensions.AssignInstanceChildNodeIds(context, instance, assignedNodeId);
            }
            return instance;
        }
    
        /// <summary>
        /// Creates a new instance of a QueryServersMethodType.
        /// </summary>
        public static QueryServersMethodState CreateInstanceOfQueryServersMethodType(this ISystemContext context, NodeState parent = null, QualifiedName browseName = default)
        {
            var instance = new QueryServersMethodState(parent);
            instance.NodeId = NodeId.Create(10, Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            if (!browseName.IsNull)
            {
                instance.SymbolicName = browseName.Name;
                instance.BrowseName = browseName;
                instance.DisplayName = new LocalizedText( browseName.Name );
            }

            else
            {
                instance.SymbolicName = "QueryServersMethodType";
                instance.BrowseName = new QualifiedName("QueryServersMethodType", context.NamespaceUris.GetIndexOrAppend(Gds.Namespaces.OpcUaGds));
                instance.DisplayName = new LocalizedText("QueryServersMethodType_DisplayName", "", "QueryServersMethodType");
            }         
            instance.MethodDeclarationId = NodeId.Create(10, Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            instance.WriteMask = AttributeWriteMask.None;
            instance.UserWriteMask = AttributeWriteMask.None;
            instance.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            instance.Executable = true;
            instance.UserExecutable = true;
            instance.CreateOrReplaceInputArguments(context, CreateQueryServersMethodType_InputArguments(context, instance, true), false);
            instance.CreateOrReplaceOutputArguments(context, CreateQueryServersMethodType_OutputArguments(context, instance, true), false);
            if (!browseName.IsNull && context.NodeIdFactory != null)
            {
                NodeId assignedNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, instance);
                NodeInstanceExtensions.AssignInstanceChildNodeIds(context, instance, assignedNodeId);
            }
            return instance;
        }
    
        /// <summary>
        /// Creates a new instance of a DirectoryType.
        /// </summary>
        public static DirectoryState CreateInstanceOfDirectoryType(this ISystemContext context, NodeState parent = null, QualifiedName browseName = default)
        {
            var instance = new DirectoryState(parent);
            instance.NodeId = NodeId.Create(ObjectTypes.DirectoryType, Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            if (!browseName.IsNull)
            {
                instance.SymbolicName = browseName.Name;
                instance.BrowseName = browseName;
                instance.DisplayName = new LocalizedText( browseName.Name );
            }

            else
            {
                instance.SymbolicName = "InstanceOfDirectoryType";
                instance.BrowseName = new QualifiedName("InstanceOfDirectoryType", context.NamespaceUris.GetIndexOrAppend(Gds.Namespaces.OpcUaGds));
                instance.DisplayName = new LocalizedText("", "", "InstanceOfDirectoryType"); 
            }
            instance.TypeDefinitionId = NodeId.Create(ObjectTypes.DirectoryType, Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            instance.WriteMask = AttributeWriteMask.None;
            instance.UserWriteMask = AttributeWriteMask.None;
            instance.ReferenceTypeId = NodeId.Null;
            instance.EventNotifier = 0;
            instance.CreateOrReplaceApplications(context, CreateDirectoryType_Applications(context, instance, true), false);
            instance.CreateOrReplaceFindApplications(context, CreateDirectoryType_FindApplications(context, instance, true), false);
            instance.CreateOrReplaceRegisterApplication(context, CreateDirectoryType_RegisterApplication(context, instance, true), false);
            instance.CreateOrReplaceUpdateApplication(context, CreateDirectoryType_UpdateApplication(context, instance, true), false);
            instance.CreateOrReplaceUnregisterApplication(context, CreateDirectoryType_UnregisterApplication(context, instance, true), false);
            instance.CreateOrReplaceGetApplication(context, CreateDirectoryType_GetApplication(context, instance, true), false);
            instance.CreateOrReplaceQueryApplications(context, CreateDirectoryType_QueryApplications(context, instance, true), false);
            instance.CreateOrReplaceQueryServers(context, CreateDirectoryType_QueryServers(context, instance, true), false);
            if (!browseName.IsNull && context.NodeIdFactory != null)
            {
                NodeId assignedNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, instance);
                NodeInstanceExtensions.AssignInstanceChildNodeIds(context, instance, assignedNodeId);
            }
            return instance;
        }
    }
#endif
    #endregion
}
