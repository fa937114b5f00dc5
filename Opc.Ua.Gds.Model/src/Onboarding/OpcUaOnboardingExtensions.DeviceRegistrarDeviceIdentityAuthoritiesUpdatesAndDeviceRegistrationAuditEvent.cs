/*
 * Builds, as extension methods on ISystemContext, the in-memory nodes for part of the Onboarding
 * address space. These are argument properties and three method nodes under a
 * DeviceIdentityAuthorities administration object, argument lists for two method types, and an
 * abstract audit event type with its first property children. Each factory allocates a node, fills
 * in its identity, naming, access and value attributes, and returns it detached; the caller
 * attaches it. Method factories call their argument factories with the new method node as parent,
 * and the event type factory calls one child factory per property in a fixed order. Every factory
 * passes on the forInstance flag, which decides whether type-only metadata such as the modelling
 * rule is set.
 */
using Opc.Ua;

#pragma warning disable 1591

namespace Opc.Ua.Onboarding
{
    public static partial class OpcUaOnboardingExtensions
    {
        #region Node Factory Functions

        /// <summary>
        /// Builds the read-only OutputArguments property for OpenWithMasks, listing one argument,
        /// FileHandle. The property is returned unattached, so the caller must hang it on a method
        /// node, for example through CreateOrReplaceOutputArguments as the method factories below
        /// do.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_OpenWithMasks_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The builder's type argument is Argument, the same element type as the
            // ArrayOf<Argument> value stored below; the two must change together.
            var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            // The identifier is numeric in the Onboarding namespace. NodeId.Create resolves that
            // URI against context.NamespaceUris, so the resulting id carries this server's index
            // for the URI rather than a fixed one.
            node.NodeId = NodeId.Create(1421, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // NumericId repeats the 1421 passed to NodeId.Create; keep the two equal when
            // renumbering.
            node.NumericId = 1421;
            // The browse name is qualified by the core UA namespace, while the node id lives in
            // the Onboarding namespace. GetIndexOrAppend returns the URI's index and appends it
            // when absent, so this call can grow context.NamespaceUris.
            node.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.OutputArguments);
            // Both write masks are None and both access levels below are CurrentRead, so as built
            // neither the attributes nor the value are writable through this node.
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // ValueRank 1 with ArrayDimensions {1} declares a one-dimensional array whose length
            // equals the single Argument entry below. A factory that adds an entry must raise this
            // dimension, as the two-argument factories do with {2}.
            node.ValueRank = 1;
            node.ArrayDimensions = new uint[] { 1 };
            node.AccessLevel = (byte)AccessLevels.CurrentRead;
            node.UserAccessLevel = (byte)AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // One Argument: FileHandle, scalar, with no array dimensions and a null description.
            // Its data type id is resolved in the core namespace, the same way as the type and
            // reference ids above.
            node.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] { new Argument() { Name = "FileHandle", DataType = NodeId.Create(7, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null } }), false);
            // Only when building the type definition (forInstance false) does the property get a
            // modelling rule. Instances built with forInstance true leave ModellingRuleId unset.
            if (!forInstance)
            {
                // new NodeId(78) takes no namespace URI, so it lands in namespace index zero
                // directly, without the NamespaceUris lookup used for the other ids.
                node.ModellingRuleId = new NodeId(78);
            }
            return node;
        }

        /// <summary>
        /// Builds the CloseAndUpdate method node. Before it is returned, both its input and output
        /// argument properties are built with it as parent and attached, which makes it the only
        /// method in this document with declared outputs.
        /// </summary>
        internal static CloseAndUpdateMethodState CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_CloseAndUpdate(
            this ISystemContext context, 
            NodeState parent,
            bool forInstance = false)
        {
            var node = new CloseAndUpdateMethodState(parent);
            node.SymbolicName = "CloseAndUpdate";
            node.NodeId = NodeId.Create(1422, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // MethodDeclarationId points at a method in the core UA namespace, separate from this
            // node's own Onboarding id. The display-name key on the next lines also comes from
            // TrustListType, not from a device-specific key.
            node.MethodDeclarationId = NodeId.Create(12546, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("CloseAndUpdate", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("TrustListType_CloseAndUpdate_DisplayName", string.Empty, "CloseAndUpdate");
            node.NumericId = 1422;
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            // Method nodes hang under their parent with a different reference type id (47) than
            // the argument properties (46).
            node.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Both executable flags are set to true here; this factory applies no per-user
            // narrowing of UserExecutable.
            node.Executable = true;
            node.UserExecutable = true;
            // The argument property is built with node as its parent before
            // CreateOrReplaceInputArguments attaches it, so the method node must exist first.
            // forInstance is passed through so the argument's modelling rule follows the method's.
            node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_CloseAndUpdate_InputArguments(context, node, forInstance), false);
            // Outputs are attached the same way, after inputs. The output factory is called with
            // the same parent and flag.
            node.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_CloseAndUpdate_OutputArguments(context, node, forInstance), false);
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78);
            }
            return node;
        }

        /// <summary>
        /// Declares the same single argument as the OpenWithMasks output list above: FileHandle,
        /// with the same data type id and scalar rank. Its own ids are 1423.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_CloseAndUpdate_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            node.NodeId = NodeId.Create(1423, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1423;
            node.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.InputArguments);
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = 1;
            // One dimension of length 1, matching the single FileHandle entry in the value below.
            node.ArrayDimensions = new uint[] { 1 };
            node.AccessLevel = (byte)AccessLevels.CurrentRead;
            node.UserAccessLevel = (byte)AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            node.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] { new Argument() { Name = "FileHandle", DataType = NodeId.Create(7, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null } }), false);
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78);
            }
            return node;
        }

        /// <summary>
        /// Builds the CloseAndUpdate output list with one argument, ApplyChangesRequired. Its
        /// symbolic, browse and display names are written as the literal "OutputArguments" instead
        /// of through Opc.Ua.BrowseNames.OutputArguments, so a rename must touch the literals here
        /// as well as the constant.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_CloseAndUpdate_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = "OutputArguments";
            node.NodeId = NodeId.Create(1424, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1424;
            node.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = 1;
            node.ArrayDimensions = new uint[] { 1 };
            node.AccessLevel = (byte)AccessLevels.CurrentRead;
            node.UserAccessLevel = (byte)AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // ApplyChangesRequired is scalar and shares its data type id (1) with the
            // IsTrustedCertificate arguments further down.
            node.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] { new Argument() { Name = "ApplyChangesRequired", DataType = NodeId.Create(1, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null } }), false);
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78);
            }
            return node;
        }

        /// <summary>
        /// Builds the AddCertificate method node. Only an input argument property is created and
        /// attached; no output list is built for it.
        /// </summary>
        internal static AddCertificateMethodState CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_AddCertificate(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var node = new AddCertificateMethodState(parent);
            node.SymbolicName = "AddCertificate";
            node.NodeId = NodeId.Create(1425, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            node.MethodDeclarationId = NodeId.Create(12548, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("AddCertificate", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("TrustListType_AddCertificate_DisplayName", string.Empty, "AddCertificate");
            node.NumericId = 1425;
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.Executable = true;
            node.UserExecutable = true;
            // The input property is built with the method as parent, so this call must come after
            // the node is constructed. forInstance is passed through to the argument factory
            // unchanged.
            node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_AddCertificate_InputArguments(context, node, forInstance), false);
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78);
            }
            return node;
        }

        /// <summary>
        /// Builds the two-entry input argument list for AddCertificate, with ids 1426.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_AddCertificate_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            node.NodeId = NodeId.Create(1426, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1426;
            node.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.InputArguments);
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = 1;
            // ArrayDimensions {2} matches the two Argument entries below. Entry order is the
            // declared argument order: Certificate first, then IsTrustedCertificate.
            node.ArrayDimensions = new uint[] { 2 };
            node.AccessLevel = (byte)AccessLevels.CurrentRead;
            node.UserAccessLevel = (byte)AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // Certificate uses the same data type id (15) as the EventId property further down,
            // and IsTrustedCertificate uses the same one (1) as ApplyChangesRequired. Both are
            // scalar with null descriptions.
            node.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] { new Argument() { Name = "Certificate", DataType = NodeId.Create(15, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }, new Argument() { Name = "IsTrustedCertificate", DataType = NodeId.Create(1, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null } }), false);
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78);
            }
            return node;
        }

        /// <summary>
        /// Builds the RemoveCertificate method node. Like AddCertificate, it gets an input argument
        /// list only.
        /// </summary>
        internal static RemoveCertificateMethodState CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_RemoveCertificate(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var node = new RemoveCertificateMethodState(parent);
            node.SymbolicName = "RemoveCertificate";
            node.NodeId = NodeId.Create(1427, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            node.MethodDeclarationId = NodeId.Create(12550, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("RemoveCertificate", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("TrustListType_RemoveCertificate_DisplayName", string.Empty, "RemoveCertificate");
            node.NumericId = 1427;
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.Executable = true;
            node.UserExecutable = true;
            // The input list is attached after construction, with this node passed as the parent.
            node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_RemoveCertificate_InputArguments(context, node, forInstance), false);
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78);
            }
            return node;
        }

        /// <summary>
        /// Builds the two-entry input argument list for RemoveCertificate, with ids 1428.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_RemoveCertificate_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            node.NodeId = NodeId.Create(1428, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1428;
            node.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.InputArguments);
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = 1;
            // Two entries, so the outer dimension is 2, as in AddCertificate's list.
            node.ArrayDimensions = new uint[] { 2 };
            node.AccessLevel = (byte)AccessLevels.CurrentRead;
            node.UserAccessLevel = (byte)AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // Thumbprint replaces Certificate as the first argument and has a different data type
            // id (12 rather than 15). The IsTrustedCertificate entry is declared exactly as in
            // AddCertificate.
            node.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] { new Argument() { Name = "Thumbprint", DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }, new Argument() { Name = "IsTrustedCertificate", DataType = NodeId.Create(1, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null } }), false);
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78);
            }
            return node;
        }

        /// <summary>
        /// Builds an output argument list for a method type rather than for a node under
        /// DeviceIdentityAuthorities. Its ids are 1430, and it declares one argument, Tickets.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateRequestTicketsMethodType_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            node.NodeId = NodeId.Create(1430, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1430;
            node.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.OutputArguments);
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = 1;
            // The outer dimension of 1 counts Argument entries. It says nothing about how many
            // tickets the argument itself may carry.
            node.ArrayDimensions = new uint[] { 1 };
            node.AccessLevel = (byte)AccessLevels.CurrentRead;
            node.UserAccessLevel = (byte)AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // Tickets is itself an array: ValueRank 1 with ArrayDimensions {0} declares one
            // dimension with no fixed length. The other factories in this document declare only
            // scalar arguments apart from Registrars below.
            node.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] { new Argument() { Name = "Tickets", DataType = NodeId.Create(25726, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = 1, ArrayDimensions = new uint[] { 0 }, Description = LocalizedText.Null } }), false);
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78);
            }
            return node;
        }

        /// <summary>
        /// Builds the input argument list for the SetRegistrarEndpoints method type, with ids 1432
        /// and one argument, Registrars.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateSetRegistrarEndpointsMethodType_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            node.NodeId = NodeId.Create(1432, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1432;
            node.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.InputArguments);
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = 1;
            node.ArrayDimensions = new uint[] { 1 };
            node.AccessLevel = (byte)AccessLevels.CurrentRead;
            node.UserAccessLevel = (byte)AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // Registrars has the same open-length array shape as Tickets (rank 1, dimension 0) but
            // a different data type id (308). The outer dimension 1 again counts the single
            // Argument entry.
            node.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] { new Argument() { Name = "Registrars", DataType = NodeId.Create(308, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = 1, ArrayDimensions = new uint[] { 0 }, Description = LocalizedText.Null } }), false);
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78);
            }
            return node;
        }

        /// <summary>
        /// Creates a new DeviceRegistrationAuditEventType instance.
        /// </summary>
        internal static BaseObjectTypeState CreateDeviceRegistrationAuditEventType(
            this ISystemContext context,
            bool forInstance = false)
        {
            // A type node has no parent, so this factory takes none and starts from a fresh
            // BaseObjectTypeState.
            var node = new BaseObjectTypeState();
            node.SymbolicName = "DeviceRegistrationAuditEventType";
            node.NodeId = NodeId.Create(1517, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // Unlike its property children, the type's browse name is qualified by the Onboarding
            // namespace, the same namespace as its node id.
            node.BrowseName = new QualifiedName("DeviceRegistrationAuditEventType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            node.DisplayName = new LocalizedText("DeviceRegistrationAuditEventType_DisplayName", string.Empty, "DeviceRegistrationAuditEventType");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            // The supertype id is resolved in the core UA namespace. IsAbstract true declares the
            // type as one that is subtyped rather than instantiated directly.
            node.SuperTypeId = NodeId.Create(2052, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.IsAbstract = true;
            node.Specification = "Part21";
            // Each child factory gets this node as parent and the same forInstance flag. The three
            // child factories shown below set a modelling rule on their property when the flag is
            // false.
            node.AddChild(CreateDeviceRegistrationAuditEventType_EventId(context, node, forInstance));
            node.AddChild(CreateDeviceRegistrationAuditEventType_EventType(context, node, forInstance));
            node.AddChild(CreateDeviceRegistrationAuditEventType_SourceNode(context, node, forInstance));
            node.AddChild(CreateDeviceRegistrationAuditEventType_SourceName(context, node, forInstance));
            node.AddChild(CreateDeviceRegistrationAuditEventType_Time(context, node, forInstance));
            node.AddChild(CreateDeviceRegistrationAuditEventType_ReceiveTime(context, node, forInstance));
            node.AddChild(CreateDeviceRegistrationAuditEventType_Message(context, node, forInstance));
            node.AddChild(CreateDeviceRegistrationAuditEventType_Severity(context, node, forInstance));
            node.AddChild(CreateDeviceRegistrationAuditEventType_ActionTimeStamp(context, node, forInstance));
            node.AddChild(CreateDeviceRegistrationAuditEventType_Status(context, node, forInstance));
            node.AddChild(CreateDeviceRegistrationAuditEventType_ServerId(context, node, forInstance));
            node.AddChild(CreateDeviceRegistrationAuditEventType_ClientAuditEntryId(context, node, forInstance));
            node.AddChild(CreateDeviceRegistrationAuditEventType_ClientUserId(context, node, forInstance));
            node.AddChild(CreateDeviceRegistrationAuditEventType_ProductInstanceUri(context, node, forInstance));

            // IsPartOfTypeHierarchy is set only in type mode. With forInstance true it keeps
            // whatever value a new BaseObjectTypeState starts with.
            if (!forInstance)
            {
                node.IsPartOfTypeHierarchy = true;
            }

            return node;
        }

        /// <summary>
        /// Creates a new DeviceRegistrationAuditEventType_EventId instance.
        /// </summary>
        internal static PropertyState<ByteString> CreateDeviceRegistrationAuditEventType_EventId(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The three children shown take consecutive numeric ids starting at 1000000 (EventId,
            // EventType, SourceNode), well apart from the 14xx and 15xx ids used above.
            var node = PropertyState<ByteString>.With<VariantBuilder>(parent);
            node.SymbolicName = "EventId";
            node.NodeId = NodeId.Create(1000000, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000000;
            // As with the argument properties, the browse name uses the core namespace while the
            // node id is in Onboarding. The display-name key is taken from BaseEventType.
            node.BrowseName = new QualifiedName("EventId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("BaseEventType_EventId_DisplayName", string.Empty, "EventId");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // The declared data type id and the ByteString generic argument of this property must
            // describe the same type.
            node.DataType = NodeId.Create(15, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Scalar, so no ArrayDimensions are set, unlike the argument lists above.
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = (byte)AccessLevels.CurrentRead;
            node.UserAccessLevel = (byte)AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // The default value is ByteString.Empty rather than a null value.
            node.WrappedValue = Variant.From(ByteString.Empty);

            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78);
            }

            return node;
        }

        /// <summary>
        /// Creates a new DeviceRegistrationAuditEventType_EventType instance.
        /// </summary>
        internal static PropertyState<NodeId> CreateDeviceRegistrationAuditEventType_EventType(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Same shape as EventId, but typed as NodeId, with id 1000001 and a BaseEventType
            // display-name key.
            var node = PropertyState<NodeId>.With<VariantBuilder>(parent);
            node.SymbolicName = "EventType";
            node.NodeId = NodeId.Create(1000001, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000001;
            node.BrowseName = new QualifiedName("EventType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("BaseEventType_EventType_DisplayName", string.Empty, "EventType");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // This data type id (17) is shared with SourceNode below, matching the NodeId generic
            // argument both properties use.
            node.DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = (byte)AccessLevels.CurrentRead;
            node.UserAccessLevel = (byte)AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // Starts as NodeId.Null; the same default is used for SourceNode.
            node.WrappedValue = Variant.From(NodeId.Null);

            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78);
            }

            return node;
        }

        /// <summary>
        /// Creates a new DeviceRegistrationAuditEventType_SourceNode instance.
        /// </summary>
        internal static PropertyState<NodeId> CreateDeviceRegistrationAuditEventType_SourceNode(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Identical in shape to EventType apart from the symbolic name, ids (1000002), browse
            // name and display-name key. A change to one of the two declarations is not carried
            // over to the other.
            var node = PropertyState<NodeId>.With<VariantBuilder>(parent);
            node.SymbolicName = "SourceNode";
            node.NodeId = NodeId.Create(1000002, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000002;
            node.BrowseName = new QualifiedName("SourceNode", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("BaseEventType_SourceNode_DisplayName", string.Empty, "SourceNode");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = (byte)AccessLevels.CurrentRead;
            node.UserAccessLevel = (byte)AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // Defaults to NodeId.Null, like EventType.
            node.WrappedValue = Variant.From(NodeId.Null);

            if (!forInstance)
            {
                // In type mode the child carries the same namespace-zero modelling rule as every
                // other property built in this document.
                node.ModellingRuleId = new NodeId(78);
            }

            return node;
        }
        #endregion
    }
}

#pragma warning restore 1591
