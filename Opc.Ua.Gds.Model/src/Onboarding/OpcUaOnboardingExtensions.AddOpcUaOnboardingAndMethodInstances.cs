namespace Opc.Ua.Onboarding
{
    #region Usings
    using System;
    using System.CodeDom.Compiler;
    using Opc.Ua;
    #endregion

    #region ExtensionFieldHelpers Class
    /// <summary>
    /// Creates the complex data extension fields.
    /// </summary>
    public static partial class OpcUaOnboardingExtensions
    {
        /// <summary>
        /// Registers OpcUa.Onboarding in factory
        /// </summary>
        [GeneratedCode("Opc.Ua.SourceGeneration.Core","2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        public static IEncodeableFactoryBuilder AddOpcUaOnboarding(this IEncodeableFactoryBuilder builder)
        {
            builder = builder.AddEncodeableType(DataTypeIds.CertificateAuthorityType, CertificateAuthorityTypeActivator.Instance);
            builder = builder.AddEncodeableType(ObjectIds.CertificateAuthorityType_Encoding_DefaultBinary, CertificateAuthorityTypeActivator.Instance);
            builder = builder.AddEncodeableType(ObjectIds.CertificateAuthorityType_Encoding_DefaultXml, CertificateAuthorityTypeActivator.Instance);
            builder = builder.AddEncodeableType(DataTypeIds.DeviceIdentityTicketType, DeviceIdentityTicketTypeActivator.Instance);
            builder = builder.AddEncodeableType(ObjectIds.DeviceIdentityTicketType_Encoding_DefaultBinary, DeviceIdentityTicketTypeActivator.Instance);
            builder = builder.AddEncodeableType(ObjectIds.DeviceIdentityTicketType_Encoding_DefaultXml, DeviceIdentityTicketTypeActivator.Instance);
            builder = builder.AddEncodeableType(DataTypeIds.CompositeIdentityTicketType, CompositeIdentityTicketTypeActivator.Instance);
            builder = builder.AddEncodeableType(ObjectIds.CompositeIdentityTicketType_Encoding_DefaultBinary, CompositeIdentityTicketTypeActivator.Instance);
            builder = builder.AddEncodeableType(ObjectIds.CompositeIdentityTicketType_Encoding_DefaultXml, CompositeIdentityTicketTypeActivator.Instance);
            builder = builder.AddEncodeableType(DataTypeIds.TicketListType, TicketListTypeActivator.Instance);
            builder = builder.AddEncodeableType(ObjectIds.TicketListType_Encoding_DefaultBinary, TicketListTypeActivator.Instance);
            builder = builder.AddEncodeableType(ObjectIds.TicketListType_Encoding_DefaultXml, TicketListTypeActivator.Instance);
            builder = builder.AddEncodeableType(DataTypeIds.ManagerDescription, ManagerDescriptionActivator.Instance);
            builder = builder.AddEncodeableType(ObjectIds.ManagerDescription_Encoding_DefaultBinary, ManagerDescriptionActivator.Instance);
            builder = builder.AddEncodeableType(ObjectIds.ManagerDescription_Encoding_DefaultXml, ManagerDescriptionActivator.Instance);
            return builder;
        }

    }
    #endregion

    #region NodeStateCollectionUtils Class
    /// <summary>
    /// Creates instances of all nodes defined in the NodeSet.
    /// </summary>
    public static partial class OpcUaOnboardingExtensions
    {
        [GeneratedCode("Opc.Ua.SourceGeneration.Core","2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        public static NodeStateCollection AddOpcUaOnboarding(this NodeStateCollection nodes, ISystemContext context)
        {
#pragma warning disable CS0618 // Suppress obsolete warning inside library code
            // add namespace metadata node
            NodeState node0 = CreateOPCUAOnboardingNamespaceMetadata(context, true);
            node0.CreateAsPredefinedNode(context);
            nodes.Add(node0);
            // add WellKnownRole_RegistrarAdmin
            NodeState node1 = CreateWellKnownRole_RegistrarAdmin(context, true);
            node1.CreateAsPredefinedNode(context);
            nodes.Add(node1);
            // add CertificateAuthorityType
            NodeState node2 = CreateCertificateAuthorityType(context, false);
            node2.CreateAsPredefinedNode(context);
            nodes.Add(node2);
            // add BaseTicketType
            NodeState node3 = CreateBaseTicketType(context, false);
            node3.CreateAsPredefinedNode(context);
            nodes.Add(node3);
            // add DeviceIdentityTicketType
            NodeState node4 = CreateDeviceIdentityTicketType(context, false);
            node4.CreateAsPredefinedNode(context);
            nodes.Add(node4);
            // add CompositeIdentityTicketType
            NodeState node5 = CreateCompositeIdentityTicketType(context, false);
            node5.CreateAsPredefinedNode(context);
            nodes.Add(node5);
            // add TicketListType
            NodeState node6 = CreateTicketListType(context, false);
            node6.CreateAsPredefinedNode(context);
            nodes.Add(node6);
            // add ManagerDescription
            NodeState node7 = CreateManagerDescription(context, false);
            node7.CreateAsPredefinedNode(context);
            nodes.Add(node7);
            // add DeviceRegistrarAdminType
            NodeState node8 = CreateDeviceRegistrarAdminType(context, false);
            node8.CreateAsPredefinedNode(context);
            nodes.Add(node8);
            // add DeviceRegistrarType
            NodeState node9 = CreateDeviceRegistrarType(context, false);
            node9.CreateAsPredefinedNode(context);
            nodes.Add(node9);
            // add DeviceRegistrar
            NodeState node10 = CreateDeviceRegistrar(context, true);
            node10.CreateAsPredefinedNode(context);
            nodes.Add(node10);
            // add DeviceRegistrationAuditEventType
            NodeState node11 = CreateDeviceRegistrationAuditEventType(context, false);
            node11.CreateAsPredefinedNode(context);
            nodes.Add(node11);
            // add DeviceIdentityAcceptedAuditEventType
            NodeState node12 = CreateDeviceIdentityAcceptedAuditEventType(context, false);
            node12.CreateAsPredefinedNode(context);
            nodes.Add(node12);
            // add DeviceSoftwareUpdatedAuditEventType
            NodeState node13 = CreateDeviceSoftwareUpdatedAuditEventType(context, false);
            node13.CreateAsPredefinedNode(context);
            nodes.Add(node13);
            // add CertificateAuthorityType_Encoding_DefaultBinary
            NodeState node14 = CreateCertificateAuthorityType_Encoding_DefaultBinary(context, true);
            node14.CreateAsPredefinedNode(context);
            nodes.Add(node14);
            // add BaseTicketType_Encoding_DefaultBinary
            NodeState node15 = CreateBaseTicketType_Encoding_DefaultBinary(context, true);
            node15.CreateAsPredefinedNode(context);
            nodes.Add(node15);
            // add DeviceIdentityTicketType_Encoding_DefaultBinary
            NodeState node16 = CreateDeviceIdentityTicketType_Encoding_DefaultBinary(context, true);
            node16.CreateAsPredefinedNode(context);
            nodes.Add(node16);
            // add CompositeIdentityTicketType_Encoding_DefaultBinary
            NodeState node17 = CreateCompositeIdentityTicketType_Encoding_DefaultBinary(context, true);
            node17.CreateAsPredefinedNode(context);
            nodes.Add(node17);
            // add TicketListType_Encoding_DefaultBinary
            NodeState node18 = CreateTicketListType_Encoding_DefaultBinary(context, true);
            node18.CreateAsPredefinedNode(context);
            nodes.Add(node18);
            // add ManagerDescription_Encoding_DefaultBinary
            NodeState node19 = CreateManagerDescription_Encoding_DefaultBinary(context, true);
            node19.CreateAsPredefinedNode(context);
            nodes.Add(node19);
            // add OpcUaOnboarding_BinarySchema
            NodeState node20 = CreateOpcUaOnboarding_BinarySchema(context, true);
            node20.CreateAsPredefinedNode(context);
            nodes.Add(node20);
            // add CertificateAuthorityType_Encoding_DefaultXml
            NodeState node21 = CreateCertificateAuthorityType_Encoding_DefaultXml(context, true);
            node21.CreateAsPredefinedNode(context);
            nodes.Add(node21);
            // add BaseTicketType_Encoding_DefaultXml
            NodeState node22 = CreateBaseTicketType_Encoding_DefaultXml(context, true);
            node22.CreateAsPredefinedNode(context);
            nodes.Add(node22);
            // add DeviceIdentityTicketType_Encoding_DefaultXml
            NodeState node23 = CreateDeviceIdentityTicketType_Encoding_DefaultXml(context, true);
            node23.CreateAsPredefinedNode(context);
            nodes.Add(node23);
            // add CompositeIdentityTicketType_Encoding_DefaultXml
            NodeState node24 = CreateCompositeIdentityTicketType_Encoding_DefaultXml(context, true);
            node24.CreateAsPredefinedNode(context);
            nodes.Add(node24);
            // add TicketListType_Encoding_DefaultXml
            NodeState node25 = CreateTicketListType_Encoding_DefaultXml(context, true);
            node25.CreateAsPredefinedNode(context);
            nodes.Add(node25);
            // add ManagerDescription_Encoding_DefaultXml
            NodeState node26 = CreateManagerDescription_Encoding_DefaultXml(context, true);
            node26.CreateAsPredefinedNode(context);
            nodes.Add(node26);
            // add OpcUaOnboarding_XmlSchema
            NodeState node27 = CreateOpcUaOnboarding_XmlSchema(context, true);
            node27.CreateAsPredefinedNode(context);
            nodes.Add(node27);
#pragma warning restore CS0618
            return nodes;
        }

    }
    #endregion

    #region NodeStateFactory Class
    #if (!OPCUA_EXCLUDE_NodeStateFactory)
    /// <summary>
    /// Creates new instances of NodeState.
    /// </summary>
    public static partial class OpcUaOnboardingExtensions
    {
        /// <summary>
        /// Registers OpcUa.Onboarding factory.
        /// </summary>
        [GeneratedCode("Opc.Ua.SourceGeneration.Core","2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        public static INodeStateFactoryBuilder AddOpcUaOnboarding(this INodeStateFactoryBuilder builder)
        {
            builder = builder.RegisterType(MethodIds.RegisterTicketsMethodType, RegisterTicketsMethodStateActivator.Instance);
            builder = builder.RegisterType(MethodIds.UnregisterTicketsMethodType, UnregisterTicketsMethodStateActivator.Instance);
            builder = builder.RegisterType(ObjectTypeIds.DeviceRegistrarAdminType, DeviceRegistrarAdminStateActivator.Instance);
            builder = builder.RegisterType(MethodIds.ProvideIdentitiesMethodType, ProvideIdentitiesMethodStateActivator.Instance);
            builder = builder.RegisterType(MethodIds.UpdateSoftwareStatusMethodType, UpdateSoftwareStatusMethodStateActivator.Instance);
            builder = builder.RegisterType(MethodIds.RegisterDeviceEndpointMethodType, RegisterDeviceEndpointMethodStateActivator.Instance);
            builder = builder.RegisterType(MethodIds.GetManagersMethodType, GetManagersMethodStateActivator.Instance);
            builder = builder.RegisterType(MethodIds.RegisterManagedApplicationMethodType, RegisterManagedApplicationMethodStateActivator.Instance);
            builder = builder.RegisterType(ObjectTypeIds.DeviceRegistrarType, DeviceRegistrarStateActivator.Instance);
            builder = builder.RegisterType(MethodIds.RequestTicketsMethodType, RequestTicketsMethodStateActivator.Instance);
            builder = builder.RegisterType(MethodIds.SetRegistrarEndpointsMethodType, SetRegistrarEndpointsMethodStateActivator.Instance);
            builder = builder.RegisterType(ObjectTypeIds.DeviceRegistrationAuditEventType, DeviceRegistrationAuditEventStateActivator.Instance);
            builder = builder.RegisterType(ObjectTypeIds.DeviceIdentityAcceptedAuditEventType, DeviceIdentityAcceptedAuditEventStateActivator.Instance);
            builder = builder.RegisterType(ObjectTypeIds.DeviceSoftwareUpdatedAuditEventType, DeviceSoftwareUpdatedAuditEventStateActivator.Instance);
            return builder;
        }

        /// <summary>
        /// Creates a new instance of RegisterTicketsMethodState.
        /// </summary>
        public static RegisterTicketsMethodState CreateInstanceOfRegisterTicketsMethodType(
            this ISystemContext context,
            NodeState parent = null,
            QualifiedName browseName = default(QualifiedName))
        {
            RegisterTicketsMethodState node = new RegisterTicketsMethodState(parent);
            #pragma warning disable CS0618
            node.NodeId = NodeId.Create(
                1169u,
                "http://opcfoundation.org/UA/Onboarding/",
                context.NamespaceUris);
            if (!browseName.IsNull)
            {
                node.SymbolicName = browseName.Name;
                node.BrowseName = browseName;
                node.DisplayName = new LocalizedText(browseName.Name);
            }
            else
            {
                node.SymbolicName = "RegisterTicketsMethodType";
                node.BrowseName = new QualifiedName(
                    node.SymbolicName,
                    context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
                node.DisplayName = new LocalizedText("RegisterTicketsMethodType_DisplayName", "", "RegisterTicketsMethodType");
            }
            node.MethodDeclarationId = NodeId.Create(
                1169u,
                "http://opcfoundation.org/UA/Onboarding/",
                context.NamespaceUris);
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.Executable = true;
            node.UserExecutable = true;
            node.CreateOrReplaceInputArguments(context, CreateRegisterTicketsMethodType_InputArguments(context, node, true), false);
            node.CreateOrReplaceOutputArguments(context, CreateRegisterTicketsMethodType_OutputArguments(context, node, true), false);
            if (!browseName.IsNull && context.NodeIdFactory != null)
            {
                NodeId id = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
                NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, id);
            }
            #pragma warning restore CS0618
            return node;
        }

        /// <summary>
        /// Creates a new instance of UnregisterTicketsMethodState.
        /// </summary>
        public static UnregisterTicketsMethodState CreateInstanceOfUnregisterTicketsMethodType(
            this ISystemContext context,
            NodeState parent = null,
            QualifiedName browseName = default(QualifiedName))
        {
            UnregisterTicketsMethodState node = new UnregisterTicketsMethodState(parent);
            #pragma warning disable CS0618
            node.NodeId = NodeId.Create(
                1172u,
                "http://opcfoundation.org/UA/Onboarding/",
                context.NamespaceUris);
            if (!browseName.IsNull)
            {
                node.SymbolicName = browseName.Name;
                node.BrowseName = browseName;
                node.DisplayName = new LocalizedText(browseName.Name);
            }
            else
            {
                node.SymbolicName = "UnregisterTicketsMethodType";
                node.BrowseName = new QualifiedName(
                    node.SymbolicName,
                    context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
                node.DisplayName = new LocalizedText("UnregisterTicketsMethodType_DisplayName", "", "UnregisterTicketsMethodType");
            }
            node.MethodDeclarationId = NodeId.Create(
                1172u,
                "http://opcfoundation.org/UA/Onboarding/",
                context.NamespaceUris);
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.Executable = true;
            node.UserExecutable = true;
            node.CreateOrReplaceInputArguments(context, CreateUnregisterTicketsMethodType_InputArguments(context, node, true), false);
            node.CreateOrReplaceOutputArguments(context, CreateUnregisterTicketsMethodType_OutputArguments(context, node, true), false);
            if (!browseName.IsNull && context.NodeIdFactory != null)
            {
                NodeId id = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
                NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, id);
            }
            #pragma warning restore CS0618
            return node;
        }

        /// <summary>
        /// Creates a new instance of DeviceRegistrarAdminState.
        /// </summary>
        public static DeviceRegistrarAdminState CreateInstanceOfDeviceRegistrarAdminType(
            this ISystemContext context,
            NodeState parent = null,
            QualifiedName browseName = default(QualifiedName))
        {
            DeviceRegistrarAdminState node = new DeviceRegistrarAdminState(parent);
            #pragma warning disable CS0618
            node.NodeId = NodeId.Create(
                1175u,
                "http://opcfoundation.org/UA/Onboarding/",
                context.NamespaceUris);
            if (!browseName.IsNull)
            {
                node.SymbolicName = browseName.Name;
                node.BrowseName = browseName;
                node.DisplayName = new LocalizedText(browseName.Name);
            }
            else
            {
                node.SymbolicName = "InstanceOfDeviceRegistrarAdminType";
                node.BrowseName = new QualifiedName(
                    node.SymbolicName,
                    context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
                node.DisplayName = new LocalizedText("", "", "InstanceOfDeviceRegistrarAdminType");
            }
            node.TypeDefinitionId = NodeId.Create(1175u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Null;
            node.EventNotifier = 0;
            node.CreateOrReplaceRegisterTickets(context, CreateDeviceRegistrarAdminType_RegisterTickets(context, node, true), false);
            node.CreateOrReplaceUnregisterTickets(context, CreateDeviceRegistrarAdminType_UnregisterTickets(context, node, true), false);
            node.CreateOrReplaceTicketAuthorities(context, CreateDeviceRegistrarAdminType_TicketAuthorities(context, node, true), false);
            node.CreateOrReplaceDeviceIdentityAuthorities(context, CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities(context, node, true), false);
            if (!browseName.IsNull && context.NodeIdFactory != null)
            {
                NodeId id = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
                NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, id);
            }
            #pragma warning restore CS0618
            return node;
        }

        /// <summary>
        /// Creates a new instance of ProvideIdentitiesMethodState.
        /// </summary>
        public static ProvideIdentitiesMethodState CreateInstanceOfProvideIdentitiesMethodType(
            this ISystemContext context,
            NodeState parent = null,
            QualifiedName browseName = default(QualifiedName))
        {
            ProvideIdentitiesMethodState node = new ProvideIdentitiesMethodState(parent);
            #pragma warning disable CS0618
            node.NodeId = NodeId.Create(
                1254u,
                "http://opcfoundation.org/UA/Onboarding/",
                context.NamespaceUris);
            if (!browseName.IsNull)
            {
                node.SymbolicName = browseName.Name;
                node.BrowseName = browseName;
                node.DisplayName = new LocalizedText(browseName.Name);
            }
            else
            {
                node.SymbolicName = "ProvideIdentitiesMethodType";
                node.BrowseName = new QualifiedName(
                    node.SymbolicName,
                    context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
                node.DisplayName = new LocalizedText("ProvideIdentitiesMethodType_DisplayName", "", "ProvideIdentitiesMethodType");
            }
            node.MethodDeclarationId = NodeId.Create(
                1254u,
                "http://opcfoundation.org/UA/Onboarding/",
                context.NamespaceUris);
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.Executable = true;
            node.UserExecutable = true;
            node.CreateOrReplaceOutputArguments(context, null, false).Value = ArrayOf.ToArrayOf<Argument>(new Argument[] { new Argument() { Name = "SelectedIdentity", DataType = NodeId.Create(15u, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null}, new Argument() { Name = "MatchingTicket", DataType = NodeId.Create(1165u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null}, new Argument() { Name = "ApplicationId", DataType = NodeId.Create(17u, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null}, new Argument() { Name = "SoftwareUpdateManager", DataType = NodeId.Create(1495u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null}});
            node.CreateOrReplaceInputArguments(context, CreateProvideIdentitiesMethodType_InputArguments(context, node, true), false);
            node.CreateOrReplaceOutputArguments(context, CreateProvideIdentitiesMethodType_OutputArguments(context, node, true), false);
            if (!browseName.IsNull && context.NodeIdFactory != null)
            {
                NodeId id = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
                NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, id);
            }
            #pragma warning restore CS0618
            return node;
        }

        /// <summary>
        /// Creates a new instance of UpdateSoftwareStatusMethodState.
        /// </summary>
        public static UpdateSoftwareStatusMethodState CreateInstanceOfUpdateSoftwareStatusMethodType(
            this ISystemContext context,
            NodeState parent = null,
            QualifiedName browseName = default(QualifiedName))
        {
            UpdateSoftwareStatusMethodState node = new UpdateSoftwareStatusMethodState(parent);
            #pragma warning disable CS0618
            node.NodeId = NodeId.Create(
                1496u,
                "http://opcfoundation.org/UA/Onboarding/",
                context.NamespaceUris);
            if (!browseName.IsNull)
            {
                node.SymbolicName = browseName.Name;
                node.BrowseName = browseName;
                node.DisplayName = new LocalizedText(browseName.Name);
            }
            else
            {
                node.SymbolicName = "UpdateSoftwareStatusMethodType";
                node.BrowseName = new QualifiedName(
                    node.SymbolicName,
                    context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
                node.DisplayName = new LocalizedText("UpdateSoftwareStatusMethodType_DisplayName", "", "UpdateSoftwareStatusMethodType");
            }
            node.MethodDeclarationId = NodeId.Create(
                1496u,
                "http://opcfoundation.org/UA/Onboarding/",
                context.NamespaceUris);
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.Executable = true;
            node.UserExecutable = true;
            node.CreateOrReplaceInputArguments(context, CreateUpdateSoftwareStatusMethodType_InputArguments(context, node, true), false);
            if (!browseName.IsNull && context.NodeIdFactory != null)
            {
                NodeId id = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
                NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, id);
            }
            #pragma warning restore CS0618
            return node;
        }

        /// <summary>
        /// Creates a new instance of RegisterDeviceEndpointMethodState.
        /// </summary>
        public static RegisterDeviceEndpointMethodState CreateInstanceOfRegisterDeviceEndpointMethodType(
            this ISystemContext context,
            NodeState parent = null,
            QualifiedName browseName = default(QualifiedName))
        {
            RegisterDeviceEndpointMethodState node = new RegisterDeviceEndpointMethodState(parent);
            #pragma warning disable CS0618
            node.NodeId = NodeId.Create(
                1257u,
                "http://opcfoundation.org/UA/Onboarding/",
                context.NamespaceUris);
            if (!browseName.IsNull)
            {
                node.SymbolicName = browseName.Name;
                node.BrowseName = browseName;
                node.DisplayName = new LocalizedText(browseName.Name);
            }
            else
            {
                node.SymbolicName = "RegisterDeviceEndpointMethodType";
                node.BrowseName = new QualifiedName(
                    node.SymbolicName,
                    context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
                node.DisplayName = new LocalizedText("RegisterDeviceEndpointMethodType_DisplayName", "", "RegisterDeviceEndpointMethodType");
            }
            node.MethodDeclarationId = NodeId.Create(
                1257u,
                "http://opcfoundation.org/UA/Onboarding/",
                context.NamespaceUris);
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.Executable = true;
            node.UserExecutable = true;
            node.CreateOrReplaceInputArguments(context, CreateRegisterDeviceEndpointMethodType_InputArguments(context, node, true), false);
            if (!browseName.IsNull && context.NodeIdFactory != null)
            {
                NodeId id = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
                NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, id);
            }
            #pragma warning restore CS0618
            return node;
        }

        /// <summary>
        /// Creates a new instance of GetManagersMethodState.
        /// </summary>
        public static GetManagersMethodState CreateInstanceOfGetManagersMethodType(
            this ISystemContext context,
            NodeState parent = null,
            QualifiedName browseName = default(QualifiedName))
        {
            GetManagersMethodState node = new GetManagersMethodState(parent);
            #pragma warning disable CS0618
            node.NodeId = NodeId.Create(
                1498u,
                "http://opcfoundation.org/UA/Onboarding/",
                context.NamespaceUris);
            if (!browseName.IsNull)
            {
                node.SymbolicName = browseName.Name;
                node.BrowseName = browseName;
                node.DisplayName = new LocalizedText(browseName.Name);
            }
            else
            {
                node.SymbolicName = "GetManagersMethodType";
                node.BrowseName = new QualifiedName(
                    node.SymbolicName,
                    context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
                node.DisplayName = new LocalizedText("GetManagersMethodType_DisplayName", "", "GetManagersMethodType");
            }
            node.MethodDeclarationId = NodeId.Create(
                1498u,
                "http://opcfoundation.org/UA/Onboarding/",
                context.NamespaceUris);
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.Executable = true;
            node.UserExecutable = true;
            node.CreateOrReplaceOutputArguments(context, null, false).Value = ArrayOf.ToArrayOf<Argument>(new Argument[] { new Argument() { Name = "Managers", DataType = NodeId.Create(1495u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris), ValueRank = ValueRanks.OneDimension, ArrayDimensions = ArrayOf.ToArrayOf<uint>(new uint[1]), Description = LocalizedText.Null}});
            node.CreateOrReplaceOutputArguments(context, CreateGetManagersMethodType_OutputArguments(context, node, true), false);
            if (!browseName.IsNull && context.NodeIdFactory != null)
            {
                NodeId id = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
                NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, id);
            }
            #pragma warning restore CS0618
            return node;
        }

        /// <summary>
        /// Creates a new instance of RegisterManagedApplicationMethodState.
        /// </summary>
        public static RegisterManagedApplicationMethodState CreateInstanceOfRegisterManagedApplicationMethodType(
            this ISystemContext context,
            NodeState parent = null,
            QualifiedName browseName = default(QualifiedName))
        {
            RegisterManagedApplicationMethodState node = new RegisterManagedApplicationMethodState(parent);
            #pragma warning disable CS0618
            node.NodeId = NodeId.Create(
                1500u,
                "http://opcfoundation.org/UA/Onboarding/",
                context.NamespaceUris);
            if (!browseName.IsNull)
            {
                node.SymbolicName = browseName.Name;
                node.BrowseName = browseName;
                node.DisplayName = new LocalizedText(browseName.Name);
            }
            else
            {
                node.SymbolicName = "RegisterManagedApplicationMethodType";
                node.BrowseName = new QualifiedName(
                    node.SymbolicName,
                    context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
                node.DisplayName = new LocalizedText("RegisterManagedApplicationMethodType_DisplayName", "", "RegisterManagedApplicationMethodType");
            }
            node.MethodDeclarationId = NodeId.Create(
                1500u,
                "http://opcfoundation.org/UA/Onboarding/",
                context.NamespaceUris);
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.Executable = true;
            node.UserExecutable = true;
            node.CreateOrReplaceInputArguments(context, null, false).Value = ArrayOf.ToArrayOf<Argument>(new Argument[] { new Argument() { Name = "Application", DataType = NodeId.Create(1u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null}, new Argument() { Name = "ProtocolUri", DataType = NodeId.Create(23751u, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null}});
            node.CreateOrReplaceInputArguments(context, CreateRegisterManagedApplicationMethodType_InputArguments(context, node, true), false);
            node.CreateOrReplaceOutputArguments(context, CreateRegisterManagedApplicationMethodType_OutputArguments(context, node, true), false);
            if (!browseName.IsNull && context.NodeIdFactory != null)
            {
                NodeId id = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
                NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, id);
            }
            #pragma warning restore CS0618
            return node;
        }
    }
    #endif
    #endregion
}
