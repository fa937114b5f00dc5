/*
 * Builds the in-memory node-state objects for part of a device registrar's administration object
 * in the Onboarding namespace: the RegisterTickets output arguments, the UnregisterTickets method
 * with its argument properties, and a TicketAuthorities trust-list object with its file properties
 * and Open and Close methods. Each factory creates one node, fills in its NodeId, browse and
 * display names, reference type and access attributes, and returns it. Composite factories call
 * child factories with the new node as parent and attach each result through a CreateOrReplace
 * call. The forInstance flag is passed unchanged to every child; when it is false each node gets
 * the Mandatory modelling rule, and when true the rule is left unset.
 */
namespace Opc.Ua.Onboarding
{
    using System;
    using System.Collections.Immutable;
    using Opc.Ua;

    public static partial class OpcUaOnboardingExtensions
    {
        /// <summary>
        /// Builds the read-only OutputArguments property that describes one result list, named
        /// Results. The caller supplies the parent node, and the returned property is not attached
        /// to it here; the method factories below attach their argument properties through
        /// CreateOrReplaceInputArguments and CreateOrReplaceOutputArguments.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrar_Administration_RegisterTickets_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The property is typed as an array of Argument structures and is constructed with the
            // given parent, so the node exists before any of its attributes are filled in below.
            var arguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            arguments.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            // NodeId.Create turns the Onboarding namespace URI into its index in
            // context.NamespaceUris, so the resulting id depends on that table. The numeric part
            // 1353 is fixed, so two calls give two objects with equal NodeIds.
            arguments.NodeId = NodeId.Create(1353u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            arguments.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // NumericId repeats the numeric part of the NodeId above; if one of them is changed,
            // the other must be changed to match.
            arguments.NumericId = 1353u;
            // The browse name uses the base OPC UA namespace because OutputArguments is a standard
            // name. GetIndexOrAppend adds that URI to the context's namespace table if it is
            // absent, so this line can grow the table.
            arguments.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            arguments.DisplayName = new Opc.Ua.LocalizedText(String.Empty, String.Empty, Opc.Ua.BrowseNames.OutputArguments);
            // WriteMask None together with the CurrentRead access levels below makes the property
            // read-only for clients, both for its attributes and for its value.
            arguments.WriteMask = AttributeWriteMask.None;
            arguments.UserWriteMask = AttributeWriteMask.None;
            arguments.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            arguments.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // ValueRank OneDimension with ArrayDimensions {1} declares a list of exactly one
            // Argument, which matches the single Results entry in the value below. Adding a second
            // argument means raising this dimension to 2.
            arguments.ValueRank = ValueRanks.OneDimension;
            arguments.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1 };
            arguments.AccessLevel = AccessLevels.CurrentRead;
            arguments.UserAccessLevel = AccessLevels.CurrentRead;
            arguments.MinimumSamplingInterval = 0;
            arguments.Historizing = false;
            // Results is declared as a one-dimensional array of StatusCode. Its ArrayDimensions is
            // new uint[1], a single dimension of length 0, which in OPC UA means the length is not
            // fixed. The Description is left null.
            arguments.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(
                new Argument[] { new Argument() { Name = "Results", DataType = NodeId.Create(Opc.Ua.DataTypes.StatusCode, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.OneDimension, ArrayDimensions = (ArrayOf<uint>)new uint[1], Description = LocalizedText.Null } }), false);

            // When forInstance is false the node is part of a type declaration and is marked
            // Mandatory; when it is true, ModellingRuleId stays unset.
            if (!forInstance)
            {
                arguments.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return arguments;
        }
        /// <summary>
        /// Builds the UnregisterTickets method node (id 1354) and attaches its input and output
        /// argument properties. It is executable both in general and for the current user.
        /// </summary>
        internal static UnregisterTicketsMethodState CreateDeviceRegistrar_Administration_UnregisterTickets(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var method = new UnregisterTicketsMethodState(parent);

            method.SymbolicName = "UnregisterTickets";
            // NodeId 1354 identifies this method node. MethodDeclarationId 1179 points to the
            // method as declared on its type. Both ids are in the Onboarding namespace.
            method.NodeId = NodeId.Create(1354u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            method.MethodDeclarationId = NodeId.Create(1179u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // Unlike the argument properties, the browse name is in the Onboarding namespace,
            // since UnregisterTickets is not a base OPC UA name.
            method.BrowseName = new QualifiedName("UnregisterTickets", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            // The first LocalizedText argument is a resource key for looking up translations, the
            // locale is empty, and "UnregisterTickets" is the text used when no translation is
            // found.
            method.DisplayName = new Opc.Ua.LocalizedText("DeviceRegistrarAdminType_UnregisterTickets_DisplayName", String.Empty, "UnregisterTickets");
            method.NumericId = 1354u;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // Both flags are set to true, so the method is executable both in general and for the
            // current user.
            method.Executable = true;
            method.UserExecutable = true;
            // Each argument factory receives this method as parent and the same forInstance flag,
            // so the argument properties get the modelling rule whenever the method does. The
            // inputs are attached first, then the outputs.
            method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_UnregisterTickets_InputArguments(context, method, forInstance));
            method.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrar_Administration_UnregisterTickets_OutputArguments(context, method, forInstance));
            if (!forInstance)
            {
                method.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return method;
        }
        /// <summary>
        /// Builds the InputArguments property of UnregisterTickets (id 1355). It holds a single
        /// argument, Tickets.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrar_Administration_UnregisterTickets_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var arguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            arguments.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            arguments.NodeId = NodeId.Create(1355u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            arguments.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            arguments.NumericId = 1355u;
            arguments.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            arguments.DisplayName = new Opc.Ua.LocalizedText(String.Empty, String.Empty, Opc.Ua.BrowseNames.InputArguments);
            arguments.WriteMask = AttributeWriteMask.None;
            arguments.UserWriteMask = AttributeWriteMask.None;
            arguments.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            arguments.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            arguments.ValueRank = ValueRanks.OneDimension;
            // As with the other argument properties, {1} matches the one Argument placed in the
            // value below.
            arguments.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1 };
            arguments.AccessLevel = AccessLevels.CurrentRead;
            arguments.UserAccessLevel = AccessLevels.CurrentRead;
            arguments.MinimumSamplingInterval = 0;
            arguments.Historizing = false;
            // Tickets is a one-dimensional array whose element DataType has numeric id 25726 in
            // the base OPC UA namespace, not in the Onboarding namespace. The single zero
            // dimension leaves the list length open.
            arguments.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(
                new Argument[] { new Argument() { Name = "Tickets", DataType = NodeId.Create(25726u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.OneDimension, ArrayDimensions = (ArrayOf<uint>)new uint[1], Description = LocalizedText.Null } }), false);

            if (!forInstance)
            {
                arguments.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return arguments;
        }
        /// <summary>
        /// Builds the OutputArguments property of UnregisterTickets (id 1356). It has the same
        /// shape as the RegisterTickets outputs at the top of the file: one Results array of
        /// StatusCode.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrar_Administration_UnregisterTickets_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var arguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            arguments.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            arguments.NodeId = NodeId.Create(1356u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            arguments.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            arguments.NumericId = 1356u;
            arguments.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            arguments.DisplayName = new Opc.Ua.LocalizedText(String.Empty, String.Empty, Opc.Ua.BrowseNames.OutputArguments);
            arguments.WriteMask = AttributeWriteMask.None;
            arguments.UserWriteMask = AttributeWriteMask.None;
            arguments.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            arguments.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            arguments.ValueRank = ValueRanks.OneDimension;
            arguments.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1 };
            arguments.AccessLevel = AccessLevels.CurrentRead;
            arguments.UserAccessLevel = AccessLevels.CurrentRead;
            arguments.MinimumSamplingInterval = 0;
            arguments.Historizing = false;
            // Like the RegisterTickets outputs, this declares a single Results array of
            // StatusCode. Only the NodeId and NumericId differ between the two properties.
            arguments.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(
                new Argument[] { new Argument() { Name = "Results", DataType = NodeId.Create(Opc.Ua.DataTypes.StatusCode, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.OneDimension, ArrayDimensions = (ArrayOf<uint>)new uint[1], Description = LocalizedText.Null } }), false);

            if (!forInstance)
            {
                arguments.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return arguments;
        }
        /// <summary>
        /// Builds the TicketAuthorities object (id 1357) as a TrustListState and attaches its
        /// fifteen children. The children are the file properties Size, Writable, UserWritable and
        /// OpenCount, the file methods Open, Close, Read, Write, GetPosition and SetPosition, and
        /// LastUpdateTime, OpenWithMasks, CloseAndUpdate, AddCertificate and RemoveCertificate.
        /// </summary>
        internal static TrustListState CreateDeviceRegistrar_Administration_TicketAuthorities(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var variable = new TrustListState(parent);

            variable.SymbolicName = "TicketAuthorities";
            variable.NodeId = NodeId.Create(1357u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // The type definition is TrustListType from the base OPC UA namespace. This is why the
            // file children built below keep base-namespace browse names while their NodeIds are
            // in the Onboarding namespace.
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.ObjectTypes.TrustListType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.BrowseName = new QualifiedName("TicketAuthorities", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            // An empty string literal is used here for the locale, where other factories use
            // String.Empty. The two values are the same.
            variable.DisplayName = new Opc.Ua.LocalizedText("DeviceRegistrarAdminType_TicketAuthorities_DisplayName", "", "TicketAuthorities");
            variable.NumericId = 1357u;
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // EventNotifiers.None means clients cannot subscribe to events through this object.
            variable.EventNotifier = EventNotifiers.None;
            // Each child factory is given this variable as parent and the caller's forInstance
            // flag. The children are attached in the same order the calls appear here.
            variable.CreateOrReplaceSize(context, CreateDeviceRegistrar_Administration_TicketAuthorities_Size(context, variable, forInstance));
            variable.CreateOrReplaceWritable(context, CreateDeviceRegistrar_Administration_TicketAuthorities_Writable(context, variable, forInstance));
            variable.CreateOrReplaceUserWritable(context, CreateDeviceRegistrar_Administration_TicketAuthorities_UserWritable(context, variable, forInstance));
            variable.CreateOrReplaceOpenCount(context, CreateDeviceRegistrar_Administration_TicketAuthorities_OpenCount(context, variable, forInstance));
            variable.CreateOrReplaceOpen(context, CreateDeviceRegistrar_Administration_TicketAuthorities_Open(context, variable, forInstance));
            variable.CreateOrReplaceClose(context, CreateDeviceRegistrar_Administration_TicketAuthorities_Close(context, variable, forInstance));
            variable.CreateOrReplaceRead(context, CreateDeviceRegistrar_Administration_TicketAuthorities_Read(context, variable, forInstance));
            variable.CreateOrReplaceWrite(context, CreateDeviceRegistrar_Administration_TicketAuthorities_Write(context, variable, forInstance));
            variable.CreateOrReplaceGetPosition(context, CreateDeviceRegistrar_Administration_TicketAuthorities_GetPosition(context, variable, forInstance));
            variable.CreateOrReplaceSetPosition(context, CreateDeviceRegistrar_Administration_TicketAuthorities_SetPosition(context, variable, forInstance));
            variable.CreateOrReplaceLastUpdateTime(context, CreateDeviceRegistrar_Administration_TicketAuthorities_LastUpdateTime(context, variable, forInstance));
            variable.CreateOrReplaceOpenWithMasks(context, CreateDeviceRegistrar_Administration_TicketAuthorities_OpenWithMasks(context, variable, forInstance));
            variable.CreateOrReplaceCloseAndUpdate(context, CreateDeviceRegistrar_Administration_TicketAuthorities_CloseAndUpdate(context, variable, forInstance));
            variable.CreateOrReplaceAddCertificate(context, CreateDeviceRegistrar_Administration_TicketAuthorities_AddCertificate(context, variable, forInstance));
            variable.CreateOrReplaceRemoveCertificate(context, CreateDeviceRegistrar_Administration_TicketAuthorities_RemoveCertificate(context, variable, forInstance));
            // The Mandatory rule is applied only to the object itself. Each child sets its own
            // rule inside its factory, based on the same forInstance value.
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return variable;
        }
        /// <summary>
        /// Builds the Size property (id 1358), a read-only scalar UInt64 that starts at 0.
        /// </summary>
        internal static PropertyState<ulong> CreateDeviceRegistrar_Administration_TicketAuthorities_Size(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Scalar properties use VariantBuilder, while the argument-list properties use
            // StructureBuilder<Argument>.
            var variable = PropertyState<ulong>.With<VariantBuilder>(parent);

            variable.SymbolicName = "Size";
            variable.NodeId = NodeId.Create(1358u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The browse name Size is in the base OPC UA namespace, so it matches the standard
            // file property name while the NodeId stays in the Onboarding namespace.
            variable.BrowseName = new QualifiedName("Size", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new Opc.Ua.LocalizedText("FileType_Size_DisplayName", "", "Size");
            variable.NumericId = 1358u;
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The UInt64 DataType matches the ulong type parameter of the property and the cast in
            // the initial value.
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.UInt64, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The cast (ulong)0L gives the Variant a UInt64 value that matches the DataType above.
            // Nothing in this file changes the value after this.
            variable.WrappedValue = Variant.From((ulong)0L);
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return variable;
        }
        /// <summary>
        /// Builds the Writable property (id 1359), a read-only scalar Boolean that starts at false.
        /// </summary>
        internal static PropertyState<bool> CreateDeviceRegistrar_Administration_TicketAuthorities_Writable(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var variable = PropertyState<bool>.With<VariantBuilder>(parent);

            variable.SymbolicName = "Writable";
            variable.NodeId = NodeId.Create(1359u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.BrowseName = new QualifiedName("Writable", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new Opc.Ua.LocalizedText("FileType_Writable_DisplayName", "", "Writable");
            variable.NumericId = 1359u;
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The Boolean DataType matches the bool type parameter and the false initial value.
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Boolean, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The initial value is false. No code in this file sets it afterwards.
            variable.WrappedValue = Variant.From((bool)false);
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return variable;
        }
        /// <summary>
        /// Builds the UserWritable property (id 1360). It has the same shape as Writable: a
        /// read-only scalar Boolean that starts at false.
        /// </summary>
        internal static PropertyState<bool> CreateDeviceRegistrar_Administration_TicketAuthorities_UserWritable(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var variable = PropertyState<bool>.With<VariantBuilder>(parent);

            variable.SymbolicName = "UserWritable";
            variable.NodeId = NodeId.Create(1360u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.BrowseName = new QualifiedName("UserWritable", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new Opc.Ua.LocalizedText("FileType_UserWritable_DisplayName", "", "UserWritable");
            variable.NumericId = 1360u;
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Boolean, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The initial value is false, the same as Writable.
            variable.WrappedValue = Variant.From((bool)false);
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return variable;
        }
        /// <summary>
        /// Builds the OpenCount property (id 1361), a read-only scalar UInt16 that starts at 0.
        /// </summary>
        internal static PropertyState<ushort> CreateDeviceRegistrar_Administration_TicketAuthorities_OpenCount(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var variable = PropertyState<ushort>.With<VariantBuilder>(parent);

            variable.SymbolicName = "OpenCount";
            variable.NodeId = NodeId.Create(1361u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.BrowseName = new QualifiedName("OpenCount", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new Opc.Ua.LocalizedText("FileType_OpenCount_DisplayName", "", "OpenCount");
            variable.NumericId = 1361u;
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.UInt16, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The cast (ushort)0 makes the Variant hold a UInt16, which matches the DataType set
            // above.
            variable.WrappedValue = Variant.From((ushort)0);
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return variable;
        }
        /// <summary>
        /// Builds the Open method of TicketAuthorities (id 1365) and attaches a Mode input and a
        /// FileHandle output.
        /// </summary>
        internal static OpenMethodState CreateDeviceRegistrar_Administration_TicketAuthorities_Open(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var method = new OpenMethodState(parent);

            method.SymbolicName = "Open";
            method.NodeId = NodeId.Create(1365u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // The declaration id here is FileType_Open in the base OPC UA namespace.
            // UnregisterTickets, by contrast, points to a declaration in the Onboarding namespace.
            method.MethodDeclarationId = NodeId.Create(Opc.Ua.Methods.FileType_Open, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.BrowseName = new QualifiedName("Open", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            method.DisplayName = new Opc.Ua.LocalizedText("FileType_Open_DisplayName", "", "Open");
            method.NumericId = 1365u;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            // The input and output argument factories get this method as parent and the same
            // forInstance flag.
            method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_TicketAuthorities_Open_InputArguments(context, method, forInstance));
            method.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrar_Administration_TicketAuthorities_Open_OutputArguments(context, method, forInstance));
            if (!forInstance)
            {
                method.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return method;
        }
        /// <summary>
        /// Builds the InputArguments property of Open (id 1366). It holds a single argument, Mode,
        /// of DataType Byte.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrar_Administration_TicketAuthorities_Open_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var arguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            arguments.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            arguments.NodeId = NodeId.Create(1366u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            arguments.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            arguments.NumericId = 1366u;
            arguments.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            arguments.DisplayName = new Opc.Ua.LocalizedText(String.Empty, String.Empty, Opc.Ua.BrowseNames.InputArguments);
            arguments.WriteMask = AttributeWriteMask.None;
            arguments.UserWriteMask = AttributeWriteMask.None;
            arguments.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            arguments.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            arguments.ValueRank = ValueRanks.OneDimension;
            arguments.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1 };
            arguments.AccessLevel = AccessLevels.CurrentRead;
            arguments.UserAccessLevel = AccessLevels.CurrentRead;
            arguments.MinimumSamplingInterval = 0;
            arguments.Historizing = false;
            // Mode is scalar, so its ArrayDimensions is left at default; array arguments use new
            // uint[1] instead.
            arguments.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(
                new Argument[] { new Argument() { Name = "Mode", DataType = NodeId.Create(Opc.Ua.DataTypes.Byte, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null } }), false);
            // Specification is set to "Part5" on the argument properties of Open and Close. The
            // UnregisterTickets and RegisterTickets argument properties leave it unset.
            arguments.Specification = "Part5";

            if (!forInstance)
            {
                arguments.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return arguments;
        }
        /// <summary>
        /// Builds the OutputArguments property of Open (id 1367). It holds one scalar UInt32
        /// argument named FileHandle.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrar_Administration_TicketAuthorities_Open_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var arguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            arguments.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            arguments.NodeId = NodeId.Create(1367u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            arguments.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            arguments.NumericId = 1367u;
            arguments.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            arguments.DisplayName = new Opc.Ua.LocalizedText(String.Empty, String.Empty, Opc.Ua.BrowseNames.OutputArguments);
            arguments.WriteMask = AttributeWriteMask.None;
            arguments.UserWriteMask = AttributeWriteMask.None;
            arguments.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            arguments.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            arguments.ValueRank = ValueRanks.OneDimension;
            arguments.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1 };
            arguments.AccessLevel = AccessLevels.CurrentRead;
            arguments.UserAccessLevel = AccessLevels.CurrentRead;
            arguments.MinimumSamplingInterval = 0;
            arguments.Historizing = false;
            // The FileHandle output here has the same name and DataType (scalar UInt32) as the
            // only input of Close, so a handle returned by Open is in the right form to pass to
            // Close.
            arguments.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(
                new Argument[] { new Argument() { Name = "FileHandle", DataType = NodeId.Create(Opc.Ua.DataTypes.UInt32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null } }), false);
            arguments.Specification = "Part5";

            if (!forInstance)
            {
                arguments.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return arguments;
        }
        /// <summary>
        /// Builds the Close method of TicketAuthorities (id 1368). The declaration id is
        /// FileType_Close in the base OPC UA namespace.
        /// </summary>
        internal static CloseMethodState CreateDeviceRegistrar_Administration_TicketAuthorities_Close(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var method = new CloseMethodState(parent);

            method.SymbolicName = "Close";
            method.NodeId = NodeId.Create(1368u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            method.MethodDeclarationId = NodeId.Create(Opc.Ua.Methods.FileType_Close, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.BrowseName = new QualifiedName("Close", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            method.DisplayName = new Opc.Ua.LocalizedText("FileType_Close_DisplayName", "", "Close");
            method.NumericId = 1368u;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            // Close is given an input property only; no output argument property is created or
            // attached for it.
            method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_TicketAuthorities_Close_InputArguments(context, method, forInstance));
            if (!forInstance)
            {
                method.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return method;
        }
        /// <summary>
        /// Builds the InputArguments property of Close (id 1369). It holds one scalar UInt32
        /// argument, FileHandle.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrar_Administration_TicketAuthorities_Close_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var arguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            arguments.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            arguments.NodeId = NodeId.Create(1369u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            arguments.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            arguments.NumericId = 1369u;
            arguments.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            arguments.DisplayName = new Opc.Ua.LocalizedText(String.Empty, String.Empty, Opc.Ua.BrowseNames.InputArguments);
            arguments.WriteMask = AttributeWriteMask.None;
            arguments.UserWriteMask = AttributeWriteMask.None;
            arguments.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            arguments.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            arguments.ValueRank = ValueRanks.OneDimension;
            arguments.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1 };
            arguments.AccessLevel = AccessLevels.CurrentRead;
            arguments.UserAccessLevel = AccessLevels.CurrentRead;
            arguments.MinimumSamplingInterval = 0;
            arguments.Historizing = false;
            // The single FileHandle entry agrees with ArrayDimensions {1} above. Because it is
            // scalar, its own ArrayDimensions is left at default.
            arguments.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(
                new Argument[] { new Argument() { Name = "FileHandle", DataType = NodeId.Create(Opc.Ua.DataTypes.UInt32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null } }), false);
            arguments.Specification = "Part5";

            if (!forInstance)
            {
                arguments.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            // Like every factory here, the node is returned without being attached; the Close
            // factory attaches it through CreateOrReplaceInputArguments.
            return arguments;
        }
    }
}
