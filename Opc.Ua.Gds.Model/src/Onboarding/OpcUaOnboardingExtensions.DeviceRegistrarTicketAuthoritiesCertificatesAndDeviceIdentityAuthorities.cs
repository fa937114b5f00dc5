using System;
using System.IO;



using Opc.Ua;






namespace Opc.Ua.Onboarding
{
    #region OpcUaOnboardingExtensions Class
    #if (!OPCUA_EXCLUDE_OpcUaOnboardingExtensions)
    /// <summary>
    /// A set of extension methods.
    /// </summary>
    public static partial class OpcUaOnboardingExtensions
    {
        /// <summary>
        /// Creates a new CloseAndUpdate InputArguments property.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrar_Administration_TicketAuthorities_CloseAndUpdate_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            property.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            property.NodeId = NodeId.Create(1387u, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris);
            property.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.NumericId = 1387u;
            property.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            property.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.InputArguments);
            property.WriteMask = AttributeWriteMask.None;
            property.UserWriteMask = AttributeWriteMask.None;
            property.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.ValueRank = ValueRanks.OneDimension;
            property.ArrayDimensions = new uint[] { 1};
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            property.Historizing = false;
            property.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                new Argument()
                {
                    Name = "FileHandle",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.UInt32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                    }
            }), false);
            if (!forInstance)
            {
                property.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return property;
        }

        /// <summary>
        /// Creates a new CloseAndUpdate OutputArguments property.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrar_Administration_TicketAuthorities_CloseAndUpdate_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            property.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            property.NodeId = NodeId.Create(1388u, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris);
            property.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.NumericId = 1388u;
            property.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            property.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.OutputArguments);
            property.WriteMask = AttributeWriteMask.None;
            property.UserWriteMask = AttributeWriteMask.None;
            property.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.ValueRank = ValueRanks.OneDimension;
            property.ArrayDimensions = new uint[] { 1};
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            property.Historizing = false;
            property.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                new Argument()
                {
                    Name = "ApplyChangesRequired",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.Boolean, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                    }
            }), false);
            if (!forInstance)
            {
                property.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return property;
        }

        /// <summary>
        /// Creates a new AddCertificate method.
        /// </summary>
        internal static AddCertificateMethodState CreateDeviceRegistrar_Administration_TicketAuthorities_AddCertificate(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var method = new AddCertificateMethodState(parent);
            method.SymbolicName = Opc.Ua.BrowseNames.AddCertificate;
            method.NodeId = NodeId.Create(1389u, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris);
            method.MethodDeclarationId = NodeId.Create(Opc.Ua.MethodIds.TrustListType_AddCertificate, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.AddCertificate, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            method.DisplayName = new LocalizedText("TrustListType_AddCertificate_DisplayName", string.Empty, Opc.Ua.BrowseNames.AddCertificate);
            method.NumericId = 1389u;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;

            method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_TicketAuthorities_AddCertificate_InputArguments(context, method, forInstance));

            if (!forInstance)
            {
                method.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return method;
        }

        /// <summary>
        /// Creates a new AddCertificate InputArguments property.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrar_Administration_TicketAuthorities_AddCertificate_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            property.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            property.NodeId = NodeId.Create(1390u, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris);
            property.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.NumericId = 1390u;
            property.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            property.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.InputArguments);
            property.WriteMask = AttributeWriteMask.None;
            property.UserWriteMask = AttributeWriteMask.None;
            property.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.ValueRank = ValueRanks.OneDimension;
            property.ArrayDimensions = new uint[] { 2};
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            property.Historizing = false;
            property.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                new Argument()
                {
                    Name = "Certificate",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.ByteString, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument()
                {
                    Name = "IsTrustedCertificate",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.Boolean, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                    }
            }), false);
            if (!forInstance)
            {
                property.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return property;
        }

        /// <summary>
        /// Creates a new RemoveCertificate method.
        /// </summary>
        internal static RemoveCertificateMethodState CreateDeviceRegistrar_Administration_TicketAuthorities_RemoveCertificate(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var method = new RemoveCertificateMethodState(parent);
            method.SymbolicName = Opc.Ua.BrowseNames.RemoveCertificate;
            method.NodeId = NodeId.Create(1391u, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris);
            method.MethodDeclarationId = NodeId.Create(Opc.Ua.MethodIds.TrustListType_RemoveCertificate, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.RemoveCertificate, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            method.DisplayName = new LocalizedText("TrustListType_RemoveCertificate_DisplayName", string.Empty, Opc.Ua.BrowseNames.RemoveCertificate);
            method.NumericId = 1391u;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;

            method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_TicketAuthorities_RemoveCertificate_InputArguments(context, method, forInstance));

            if (!forInstance)
            {
                method.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return method;
        }

        /// <summary>
        /// Creates a new RemoveCertificate InputArguments property.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrar_Administration_TicketAuthorities_RemoveCertificate_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            property.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            property.NodeId = NodeId.Create(1392u, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris);
            property.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.NumericId = 1392u;
            property.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            property.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.InputArguments);
            property.WriteMask = AttributeWriteMask.None;
            property.UserWriteMask = AttributeWriteMask.None;
            property.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.ValueRank = ValueRanks.OneDimension;
            property.ArrayDimensions = new uint[] { 2};
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            property.Historizing = false;
            property.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                new Argument()
                {
                    Name = "Thumbprint",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument()
                {
                    Name = "IsTrustedCertificate",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.Boolean, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                    }
            }), false);
            if (!forInstance)
            {
                property.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return property;
        }

        /// <summary>
        /// Creates a new DeviceIdentityAuthorities object.
        /// </summary>
        internal static TrustListState CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var file = new TrustListState(parent);
            file.SymbolicName = "DeviceIdentityAuthorities";
            file.NodeId = NodeId.Create(1393u, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris);
            file.TypeDefinitionId = NodeId.Create(Opc.Ua.ObjectTypes.TrustListType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            file.BrowseName = new QualifiedName("DeviceIdentityAuthorities", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding));
            file.DisplayName = new LocalizedText("DeviceRegistrarAdminType_DeviceIdentityAuthorities_DisplayName", string.Empty, "DeviceIdentityAuthorities");
            file.NumericId = 1393u;
            file.WriteMask = AttributeWriteMask.None;
            file.UserWriteMask = AttributeWriteMask.None;
            file.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            file.EventNotifier = EventNotifiers.None;

            file.CreateOrReplaceSize(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Size(context, file, forInstance));
            file.CreateOrReplaceWritable(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Writable(context, file, forInstance));
            file.CreateOrReplaceUserWritable(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_UserWritable(context, file, forInstance));
            file.CreateOrReplaceOpenCount(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_OpenCount(context, file, forInstance));
            file.CreateOrReplaceOpen(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Open(context, file, forInstance));
            file.CreateOrReplaceClose(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Close(context, file, forInstance));
            file.CreateOrReplaceRead(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Read(context, file, forInstance));
            file.CreateOrReplaceWrite(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Write(context, file, forInstance));
            file.CreateOrReplaceGetPosition(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_GetPosition(context, file, forInstance));
            file.CreateOrReplaceSetPosition(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_SetPosition(context, file, forInstance));
            file.CreateOrReplaceLastUpdateTime(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_LastUpdateTime(context, file, forInstance));
            file.CreateOrReplaceOpenWithMasks(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_OpenWithMasks(context, file, forInstance));
            file.CreateOrReplaceCloseAndUpdate(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_CloseAndUpdate(context, file, forInstance));
            file.CreateOrReplaceAddCertificate(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_AddCertificate(context, file, forInstance));
            file.CreateOrReplaceRemoveCertificate(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_RemoveCertificate(context, file, forInstance));

            if (!forInstance)
            {
                file.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return file;
        }

        /// <summary>
        /// Creates a new Size property.
        /// </summary>
        internal static PropertyState<ulong> CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Size(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var property = PropertyState<ulong>.With<VariantBuilder>(parent);
            property.SymbolicName = Opc.Ua.BrowseNames.Size;
            property.NodeId = NodeId.Create(1394u, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris);
            property.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.NumericId = 1394u;
            property.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.Size, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            property.DisplayName = new LocalizedText("FileType_Size_DisplayName", string.Empty, Opc.Ua.BrowseNames.Size);
            property.WriteMask = AttributeWriteMask.None;
            property.UserWriteMask = AttributeWriteMask.None;
            property.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.DataType = NodeId.Create(Opc.Ua.DataTypes.UInt64, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.ValueRank = ValueRanks.Scalar;
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            property.Historizing = false;
            property.Value = ((ulong)0UL);
            if (!forInstance)
            {
                property.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return property;
        }

        /// <summary>
        /// Creates a new Writable property.
        /// </summary>
        internal static PropertyState<bool> CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Writable(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var property = PropertyState<bool>.With<VariantBuilder>(parent);
            property.SymbolicName = Opc.Ua.BrowseNames.Writable;
            property.NodeId = NodeId.Create(1395u, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris);
            property.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.NumericId = 1395u;
            property.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.Writable, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            property.DisplayName = new LocalizedText("FileType_Writable_DisplayName", string.Empty, Opc.Ua.BrowseNames.Writable);
            property.WriteMask = AttributeWriteMask.None;
            property.UserWriteMask = AttributeWriteMask.None;
            property.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.DataType = NodeId.Create(Opc.Ua.DataTypes.Boolean, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.ValueRank = ValueRanks.Scalar;
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            property.Historizing = false;
            property.Value = false;
            if (!forInstance)
            {
                property.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return property;
        }

        /// <summary>
        /// Creates a new UserWritable property.
        /// </summary>
        internal static PropertyState<bool> CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_UserWritable(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var property = PropertyState<bool>.With<VariantBuilder>(parent);
            property.SymbolicName = Opc.Ua.BrowseNames.UserWritable;
            property.NodeId = NodeId.Create(1396u, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris);
            property.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.NumericId = 1396u;
            property.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.UserWritable, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            property.DisplayName = new LocalizedText("FileType_UserWritable_DisplayName", string.Empty, Opc.Ua.BrowseNames.UserWritable);
            property.WriteMask = AttributeWriteMask.None;
            property.UserWriteMask = AttributeWriteMask.None;
            property.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.DataType = NodeId.Create(Opc.Ua.DataTypes.Boolean, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.ValueRank = ValueRanks.Scalar;
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            property.Historizing = false;
            property.Value = false;
            if (!forInstance)
            {
                property.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return property;
        }

        /// <summary>
        /// Creates a new OpenCount property.
        /// </summary>
        internal static PropertyState<ushort> CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_OpenCount(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var property = PropertyState<ushort>.With<VariantBuilder>(parent);
            property.SymbolicName = Opc.Ua.BrowseNames.OpenCount;
            property.NodeId = NodeId.Create(1397u, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris);
            property.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.NumericId = 1397u;
            property.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OpenCount, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            property.DisplayName = new LocalizedText("FileType_OpenCount_DisplayName", string.Empty, Opc.Ua.BrowseNames.OpenCount);
            property.WriteMask = AttributeWriteMask.None;
            property.UserWriteMask = AttributeWriteMask.None;
            property.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.DataType = NodeId.Create(Opc.Ua.DataTypes.UInt16, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.ValueRank = ValueRanks.Scalar;
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            property.Historizing = false;
            property.Value = ((ushort)0);
            if (!forInstance)
            {
                property.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return property;
        }

        /// <summary>
        /// Creates a new Open method.
        /// </summary>
        internal static OpenMethodState CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Open(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var method = new OpenMethodState(parent);
            method.SymbolicName = Opc.Ua.BrowseNames.Open;
            method.NodeId = NodeId.Create(1401u, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris);
            method.MethodDeclarationId = NodeId.Create(Opc.Ua.MethodIds.FileType_Open, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.Open, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            method.DisplayName = new LocalizedText("FileType_Open_DisplayName", string.Empty, Opc.Ua.BrowseNames.Open);
            method.NumericId = 1401u;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;

            method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Open_InputArguments(context, method, forInstance));
            method.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Open_OutputArguments(context, method, forInstance));

            if (!forInstance)
            {
                method.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return method;
        }

        /// <summary>
        /// Creates a new Open InputArguments property.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Open_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            property.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            property.NodeId = NodeId.Create(1402u, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris);
            property.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.NumericId = 1402u;
            property.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            property.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.InputArguments);
            property.WriteMask = AttributeWriteMask.None;
            property.UserWriteMask = AttributeWriteMask.None;
            property.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.ValueRank = ValueRanks.OneDimension;
            property.ArrayDimensions = new uint[] { 1};
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            property.Historizing = false;
            property.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                new Argument()
                {
                    Name = "Mode",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.Byte, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                    }
            }), false);
            property.Specification = "Part5";
            if (!forInstance)
            {
                property.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return property;
        }

        /// <summary>
        /// Creates a new Open OutputArguments property.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Open_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            property.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            property.NodeId = NodeId.Create(1403u, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris);
            property.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.NumericId = 1403u;
            property.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            property.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.OutputArguments);
            property.WriteMask = AttributeWriteMask.None;
            property.UserWriteMask = AttributeWriteMask.None;
            property.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.ValueRank = ValueRanks.OneDimension;
            property.ArrayDimensions = new uint[] { 1};
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            property.Historizing = false;
            property.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                new Argument()
                {
                    Name = "FileHandle",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.UInt32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                    }
            }), false);
            property.Specification = "Part5";
            if (!forInstance)
            {
                property.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return property;
        }
    
    }
    #endif
    #endregion
}
