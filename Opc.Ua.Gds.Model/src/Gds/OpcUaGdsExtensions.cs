using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using Opc.Ua;

namespace Opc.Ua.Gds
{
    public static partial class OpcUaGdsExtensions
    {
        [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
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

        [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
        [ExcludeFromCodeCoverage]
        public static INodeStateFactoryBuilder AddOpcUaGds(this INodeStateFactoryBuilder builder)
        {
            builder = builder.RegisterType(MethodIds.FindApplicationsMethodType, FindApplicationsMethodStateActivator.Instance);
            builder = builder.RegisterType(MethodIds.RegisterApplicationMethodType, RegisterApplicationMethodStateActivator.Instance);
            builder = builder.RegisterType(MethodIds.UpdateApplicationMethodType, UpdateApplicationMethodStateActivator.Instance);
            builder = builder.RegisterType(MethodIds.UnregisterApplicationMethodType, UnregisterApplicationMethodStateActivator.Instance);
            builder = builder.RegisterType(MethodIds.GetApplicationMethodType, GetApplicationMethodStateActivator.Instance);
            builder = builder.RegisterType(MethodIds.QueryApplicationsMethodType, QueryApplicationsMethodStateActivator.Instance);
            builder = builder.RegisterType(MethodIds.QueryServersMethodType, QueryServersMethodStateActivator.Instance);
            builder = builder.RegisterType(ObjectTypeIds.DirectoryType, DirectoryStateActivator.Instance);
            builder = builder.RegisterType(ObjectTypeIds.ApplicationRegistrationChangedAuditEventType, ApplicationRegistrationChangedAuditEventStateActivator.Instance);
            builder = builder.RegisterType(MethodIds.StartSigningRequestMethodType, StartSigningRequestMethodStateActivator.Instance);
            builder = builder.RegisterType(MethodIds.StartNewKeyPairRequestMethodType, StartNewKeyPairRequestMethodStateActivator.Instance);
            builder = builder.RegisterType(MethodIds.FinishRequestMethodType, FinishRequestMethodStateActivator.Instance);
            builder = builder.RegisterType(MethodIds.GetCertificateGroupsMethodType, GetCertificateGroupsMethodStateActivator.Instance);
            builder = builder.RegisterType(MethodIds.GetTrustListMethodType, GetTrustListMethodStateActivator.Instance);
            builder = builder.RegisterType(MethodIds.RevokeCertificateMethodType, RevokeCertificateMethodStateActivator.Instance);
            builder = builder.RegisterType(MethodIds.GetCertificateStatusMethodType, GetCertificateStatusMethodStateActivator.Instance);
            builder = builder.RegisterType(MethodIds.GetCertificatesMethodType, GetCertificatesMethodStateActivator.Instance);
            builder = builder.RegisterType(MethodIds.CheckRevocationStatusMethodType, CheckRevocationStatusMethodStateActivator.Instance);
            builder = builder.RegisterType(ObjectTypeIds.CertificateDirectoryType, CertificateDirectoryStateActivator.Instance);
            builder = builder.RegisterType(ObjectTypeIds.CertificateRequestedAuditEventType, CertificateRequestedAuditEventStateActivator.Instance);
            builder = builder.RegisterType(ObjectTypeIds.CertificateDeliveredAuditEventType, CertificateDeliveredAuditEventStateActivator.Instance);
            builder = builder.RegisterType(ObjectTypeIds.CertificateRevokedAuditEventType, CertificateRevokedAuditEventStateActivator.Instance);
            builder = builder.RegisterType(ObjectTypeIds.KeyCredentialManagementFolderType, KeyCredentialManagementFolderStateActivator.Instance);
            builder = builder.RegisterType(ObjectTypeIds.KeyCredentialServiceType, KeyCredentialServiceStateActivator.Instance);
            builder = builder.RegisterType(MethodIds.KeyCredentialStartRequestMethodType, KeyCredentialStartRequestMethodStateActivator.Instance);
            builder = builder.RegisterType(MethodIds.KeyCredentialFinishRequestMethodType, KeyCredentialFinishRequestMethodStateActivator.Instance);
            builder = builder.RegisterType(MethodIds.KeyCredentialRevokeMethodType, KeyCredentialRevokeMethodStateActivator.Instance);
            builder = builder.RegisterType(ObjectTypeIds.KeyCredentialRequestedAuditEventType, KeyCredentialRequestedAuditEventStateActivator.Instance);
            builder = builder.RegisterType(ObjectTypeIds.KeyCredentialDeliveredAuditEventType, KeyCredentialDeliveredAuditEventStateActivator.Instance);
            builder = builder.RegisterType(ObjectTypeIds.KeyCredentialRevokedAuditEventType, KeyCredentialRevokedAuditEventStateActivator.Instance);
            builder = builder.RegisterType(ObjectTypeIds.AuthorizationServicesFolderType, AuthorizationServicesFolderStateActivator.Instance);
            builder = builder.RegisterType(ObjectTypeIds.AuthorizationServiceType, AuthorizationServiceStateActivator.Instance);
            builder = builder.RegisterType(MethodIds.GetServiceDescriptionMethodType, GetServiceDescriptionMethodStateActivator.Instance);
            builder = builder.RegisterType(MethodIds.RequestAccessTokenMethodType, RequestAccessTokenMethodStateActivator.Instance);
            builder = builder.RegisterType(MethodIds.StartRequestTokenMethodType, StartRequestTokenMethodStateActivator.Instance);
            builder = builder.RegisterType(MethodIds.FinishRequestTokenMethodType, FinishRequestTokenMethodStateActivator.Instance);
            builder = builder.RegisterType(MethodIds.RefreshTokenMethodType, RefreshTokenMethodStateActivator.Instance);
            builder = builder.RegisterType(ObjectTypeIds.AccessTokenRequestedAuditEventType, AccessTokenRequestedAuditEventStateActivator.Instance);
            builder = builder.RegisterType(ObjectTypeIds.AccessTokenIssuedAuditEventType, AccessTokenIssuedAuditEventStateActivator.Instance);
            return builder;
        }

        public static FindApplicationsMethodState CreateInstanceOfFindApplicationsMethodType(this ISystemContext context, NodeState parent = null, QualifiedName browseName = default)
        {
            var instance = new FindApplicationsMethodState(parent);
            NodeState child = instance;
            MethodState method = instance;
            child.NodeId = NodeId.Create(2, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (!browseName.IsNull)
            {
                child.SymbolicName = browseName.Name;
                child.BrowseName = browseName;
                child.DisplayName = new LocalizedText(browseName.Name);
            }
            else
            {
                child.SymbolicName = "FindApplicationsMethodType";
                child.BrowseName = new QualifiedName("FindApplicationsMethodType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                child.DisplayName = new LocalizedText("FindApplicationsMethodType_DisplayName","","FindApplicationsMethodType");
            }
            method.MethodDeclarationId = NodeId.Create(2, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = Opc.Ua.NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            var outputArguments = instance.CreateOrReplaceOutputArguments(context, null);
            outputArguments.Value =
            [
            new Argument(){Name = "Applications", DataType = Opc.Ua.NodeId.Create(1, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris), ValueRank = Opc.Ua.ValueRanks.OneDimension, ArrayDimensions = [0], Description = LocalizedText.Null}
            ];
            instance.CreateOrReplaceInputArguments(context, CreateFindApplicationsMethodType_InputArguments(context, instance, true));
            instance.CreateOrReplaceOutputArguments(context, CreateFindApplicationsMethodType_OutputArguments(context, instance, true));
            if (!browseName.IsNull && (context.NodeIdFactory != null))
            {
                var id = context.AssignInstanceNodeId(instance);
                context.AssignInstanceChildNodeIds(instance, id);
            }
            return instance;
        }

        public static RegisterApplicationMethodState CreateInstanceOfRegisterApplicationMethodType(this ISystemContext context, NodeState parent = null, QualifiedName browseName = default)
        {
            var instance = new RegisterApplicationMethodState(parent);
            NodeState child = instance;
            MethodState method = instance;
            child.NodeId = NodeId.Create(5, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (!browseName.IsNull)
            {
                child.SymbolicName = browseName.Name;
                child.BrowseName = browseName;
                child.DisplayName = new LocalizedText(browseName.Name);
            }
            else
            {
                child.SymbolicName = "RegisterApplicationMethodType";
                child.BrowseName = new QualifiedName("RegisterApplicationMethodType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                child.DisplayName = new LocalizedText("RegisterApplicationMethodType_DisplayName","","RegisterApplicationMethodType");
            }
            method.MethodDeclarationId = NodeId.Create(5, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = Opc.Ua.NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            var inputArguments = instance.CreateOrReplaceInputArguments(context, null);
            inputArguments.Value =
            [
            new Argument(){Name = "Application", DataType = Opc.Ua.NodeId.Create(1, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris), ValueRank = Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null}
            ];
            instance.CreateOrReplaceInputArguments(context, CreateRegisterApplicationMethodType_InputArguments(context, instance, true));
            instance.CreateOrReplaceOutputArguments(context, CreateRegisterApplicationMethodType_OutputArguments(context, instance, true));
            if (!browseName.IsNull && (context.NodeIdFactory != null))
            {
                var id = context.AssignInstanceNodeId(instance);
                context.AssignInstanceChildNodeIds(instance, id);
            }
            return instance;
        }

        public static UpdateApplicationMethodState CreateInstanceOfUpdateApplicationMethodType(this ISystemContext context, NodeState parent = null, QualifiedName browseName = default)
        {
            var instance = new UpdateApplicationMethodState(parent);
            NodeState child = instance;
            MethodState method = instance;
            child.NodeId = NodeId.Create(186, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (!browseName.IsNull)
            {
                child.SymbolicName = browseName.Name;
                child.BrowseName = browseName;
                child.DisplayName = new LocalizedText(browseName.Name);
            }
            else
            {
                child.SymbolicName = "UpdateApplicationMethodType";
                child.BrowseName = new QualifiedName("UpdateApplicationMethodType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                child.DisplayName = new LocalizedText("UpdateApplicationMethodType_DisplayName","","UpdateApplicationMethodType");
            }
            method.MethodDeclarationId = NodeId.Create(186, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = Opc.Ua.NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            var inputArguments = instance.CreateOrReplaceInputArguments(context, null);
            inputArguments.Value =
            [
            new Argument(){Name = "Application", DataType = Opc.Ua.NodeId.Create(1, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris), ValueRank = Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null}
            ];
            instance.CreateOrReplaceInputArguments(context, CreateUpdateApplicationMethodType_InputArguments(context, instance, true));
            if (!browseName.IsNull && (context.NodeIdFactory != null))
            {
                var id = context.AssignInstanceNodeId(instance);
                context.AssignInstanceChildNodeIds(instance, id);
            }
            return instance;
        }

        public static UnregisterApplicationMethodState CreateInstanceOfUnregisterApplicationMethodType(this ISystemContext context, NodeState parent = null, QualifiedName browseName = default)
        {
            var instance = new UnregisterApplicationMethodState(parent);
            NodeState child = instance;
            MethodState method = instance;
            child.NodeId = NodeId.Create(8, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (!browseName.IsNull)
            {
                child.SymbolicName = browseName.Name;
                child.BrowseName = browseName;
                child.DisplayName = new LocalizedText(browseName.Name);
            }
            else
            {
                child.SymbolicName = "UnregisterApplicationMethodType";
                child.BrowseName = new QualifiedName("UnregisterApplicationMethodType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                child.DisplayName = new LocalizedText("UnregisterApplicationMethodType_DisplayName","","UnregisterApplicationMethodType");
            }
            method.MethodDeclarationId = NodeId.Create(8, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = Opc.Ua.NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            instance.CreateOrReplaceInputArguments(context, CreateUnregisterApplicationMethodType_InputArguments(context, instance, true));
            if (!browseName.IsNull && (context.NodeIdFactory != null))
            {
                var id = context.AssignInstanceNodeId(instance);
                context.AssignInstanceChildNodeIds(instance, id);
            }
            return instance;
        }

        public static GetApplicationMethodState CreateInstanceOfGetApplicationMethodType(this ISystemContext context, NodeState parent = null, QualifiedName browseName = default)
        {
            var instance = new GetApplicationMethodState(parent);
            NodeState child = instance;
            MethodState method = instance;
            child.NodeId = NodeId.Create(207, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (!browseName.IsNull)
            {
                child.SymbolicName = browseName.Name;
                child.BrowseName = browseName;
                child.DisplayName = new LocalizedText(browseName.Name);
            }
            else
            {
                child.SymbolicName = "GetApplicationMethodType";
                child.BrowseName = new QualifiedName("GetApplicationMethodType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                child.DisplayName = new LocalizedText("GetApplicationMethodType_DisplayName","","GetApplicationMethodType");
            }
            method.MethodDeclarationId = NodeId.Create(207, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = Opc.Ua.NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            var outputArguments = instance.CreateOrReplaceOutputArguments(context, null);
            outputArguments.Value =
            [
            new Argument(){Name = "Application", DataType = Opc.Ua.NodeId.Create(1, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris), ValueRank = Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null}
            ];
            instance.CreateOrReplaceInputArguments(context, CreateGetApplicationMethodType_InputArguments(context, instance, true));
            instance.CreateOrReplaceOutputArguments(context, CreateGetApplicationMethodType_OutputArguments(context, instance, true));
            if (!browseName.IsNull && (context.NodeIdFactory != null))
            {
                var id = context.AssignInstanceNodeId(instance);
                context.AssignInstanceChildNodeIds(instance, id);
            }
            return instance;
        }

        public static QueryApplicationsMethodState CreateInstanceOfQueryApplicationsMethodType(this ISystemContext context, NodeState parent = null, QualifiedName browseName = default)
        {
            var instance = new QueryApplicationsMethodState(parent);
            NodeState child = instance;
            MethodState method = instance;
            child.NodeId = NodeId.Create(865, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (!browseName.IsNull)
            {
                child.SymbolicName = browseName.Name;
                child.BrowseName = browseName;
                child.DisplayName = new LocalizedText(browseName.Name);
            }
            else
            {
                child.SymbolicName = "QueryApplicationsMethodType";
                child.BrowseName = new QualifiedName("QueryApplicationsMethodType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                child.DisplayName = new LocalizedText("QueryApplicationsMethodType_DisplayName","","QueryApplicationsMethodType");
            }
            method.MethodDeclarationId = NodeId.Create(865, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = Opc.Ua.NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            instance.CreateOrReplaceInputArguments(context, CreateQueryApplicationsMethodType_InputArguments(context, instance, true));
            instance.CreateOrReplaceOutputArguments(context, CreateQueryApplicationsMethodType_OutputArguments(context, instance, true));
            if (!browseName.IsNull && (context.NodeIdFactory != null))
            {
                var id = context.AssignInstanceNodeId(instance);
                context.AssignInstanceChildNodeIds(instance, id);
            }
            return instance;
        }

        public static QueryServersMethodState CreateInstanceOfQueryServersMethodType(this ISystemContext context, NodeState parent = null, QualifiedName browseName = default)
        {
            var instance = new QueryServersMethodState(parent);
            NodeState child = instance;
            MethodState method = instance;
            child.NodeId = NodeId.Create(10, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (!browseName.IsNull)
            {
                child.SymbolicName = browseName.Name;
                child.BrowseName = browseName;
                child.DisplayName = new LocalizedText(browseName.Name);
            }
            else
            {
                child.SymbolicName = "QueryServersMethodType";
                child.BrowseName = new QualifiedName("QueryServersMethodType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                child.DisplayName = new LocalizedText("QueryServersMethodType_DisplayName","","QueryServersMethodType");
            }
            method.MethodDeclarationId = NodeId.Create(10, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = Opc.Ua.NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            instance.CreateOrReplaceInputArguments(context, CreateQueryServersMethodType_InputArguments(context, instance, true));
            instance.CreateOrReplaceOutputArguments(context, CreateQueryServersMethodType_OutputArguments(context, instance, true));
            if (!browseName.IsNull && (context.NodeIdFactory != null))
            {
                var id = context.AssignInstanceNodeId(instance);
                context.AssignInstanceChildNodeIds(instance, id);
            }
            return instance;
        }

        public static DirectoryState CreateInstanceOfDirectoryType(this ISystemContext context, NodeState parent = null, QualifiedName browseName = default)
        {
            var instance = new DirectoryState(parent);
            NodeState child = instance;
            BaseObjectState typeState = instance;
            child.NodeId = NodeId.Create(13, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (!browseName.IsNull)
            {
                child.SymbolicName = browseName.Name;
                child.BrowseName = browseName;
                child.DisplayName = new LocalizedText(browseName.Name);
            }
            else
            {
                child.SymbolicName = "InstanceOfDirectoryType";
                child.BrowseName = new QualifiedName("InstanceOfDirectoryType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                child.DisplayName = new LocalizedText("","","InstanceOfDirectoryType");
            }
            typeState.TypeDefinitionId = NodeId.Create(13, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            typeState.ReferenceTypeId = Opc.Ua.NodeId.Null;
            typeState.EventNotifier = EventNotifiers.None;
            instance.CreateOrReplaceApplications(context, CreateDirectoryType_Applications(context, instance, true));
            instance.CreateOrReplaceFindApplications(context, CreateDirectoryType_FindApplications(context, instance, true));
            instance.CreateOrReplaceRegisterApplication(context, CreateDirectoryType_RegisterApplication(context, instance, true));
            instance.CreateOrReplaceUpdateApplication(context, CreateDirectoryType_UpdateApplication(context, instance, true));
            instance.CreateOrReplaceUnregisterApplication(context, CreateDirectoryType_UnregisterApplication(context, instance, true));
            instance.CreateOrReplaceGetApplication(context, CreateDirectoryType_GetApplication(context, instance, true));
            instance.CreateOrReplaceQueryApplications(context, CreateDirectoryType_QueryApplications(context, instance, true));
            instance.CreateOrReplaceQueryServers(context, CreateDirectoryType_QueryServers(context, instance, true));
            if (!browseName.IsNull && (context.NodeIdFactory != null))
            {
                var id = context.AssignInstanceNodeId(instance);
                context.AssignInstanceChildNodeIds(instance, id);
            }
            return instance;
        }
    }
}
