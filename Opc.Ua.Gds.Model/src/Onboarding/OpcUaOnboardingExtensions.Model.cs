/*
 * Builds in-memory OPC UA nodes for the Onboarding model. It makes the registrar's methods with
 * their argument properties, the registrar's Administration object with its ticket methods and a
 * trust-list file, public instance factories for the registrar type, two method types and three
 * audit event types, and the namespace metadata and XML schema dictionary. Every builder takes an
 * ISystemContext and resolves its namespaced ids through context.NamespaceUris. A forInstance flag
 * is passed down the call tree: false gives a declaration with a modelling rule, true gives an
 * instance child without one. Some builders switch to a second id set when the parent is node
 * 1344, and the public CreateInstanceOf factories can hand the finished tree to the context for
 * new node ids.
 */
using System;
using Opc.Ua;
using Opc.Ua.Export;

namespace Opc.Ua.Onboarding
{
    /// <summary>
    /// Node factories of the Onboarding model that the other factories and node states call and
    /// that no other file holds.
    /// </summary>
    public static partial class OpcUaOnboardingExtensions
    {

        /// <summary>
        /// Builds the OutputArguments property of the registrar's ProvideIdentities method.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrar_ProvideIdentities_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The property holds an array of Argument structures, so it is created through the
            // StructureBuilder for Argument with the given parent. This builder only fills in
            // attributes. The method builders below pass the result to
            // CreateOrReplaceOutputArguments or CreateOrReplaceInputArguments to attach it.
            var arguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            arguments.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            // The id 1347 in the onboarding namespace is fixed. Unlike the RegistrarType builders
            // further down, this builder does not look at the parent, so a declaration call and an
            // instance call both produce a node with this id. NumericId below repeats the same
            // number.
            arguments.NodeId = NodeId.Create(1347u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            arguments.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            arguments.NumericId = 1347u;
            // BrowseName is qualified with the base OPC UA namespace, as the standard argument
            // properties are, not with the onboarding namespace used for method names.
            // GetIndexOrAppend returns the URI's index and adds the URI when it is absent, so this
            // line can grow context.NamespaceUris.
            arguments.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // Only the text part is set, and locale and resource key are empty. The display name
            // is therefore the plain browse name, while the method builders give their DisplayName
            // a key such as DeviceRegistrarType_UpdateSoftwareStatus_DisplayName.
            arguments.DisplayName = new Opc.Ua.LocalizedText(String.Empty, String.Empty, Opc.Ua.BrowseNames.OutputArguments);
            // Both write masks are None and both access levels below are CurrentRead. A client can
            // read the argument list, but no attribute and no value can be written through this
            // node.
            arguments.WriteMask = AttributeWriteMask.None;
            arguments.UserWriteMask = AttributeWriteMask.None;
            arguments.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            arguments.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // A one-dimensional array whose declared length must match the entries in
            // WrappedValue. Here ArrayDimensions is {4} for the four outputs SelectedIdentity,
            // MatchingTicket, ApplicationId and SoftwareUpdateManager. If an argument is added or
            // removed without changing this number, the declared dimension no longer agrees with
            // the value.
            arguments.ValueRank = ValueRanks.OneDimension;
            arguments.ArrayDimensions = (ArrayOf<uint>)new uint[] { 4 };
            arguments.AccessLevel = AccessLevels.CurrentRead;
            arguments.UserAccessLevel = AccessLevels.CurrentRead;
            arguments.MinimumSamplingInterval = 0;
            arguments.Historizing = false;
            // The array order is the positional order of the call's outputs: slot 0 is
            // SelectedIdentity and slot 3 is SoftwareUpdateManager. Every entry is scalar, with no
            // array dimensions and a null description. Two data types (1165 and 1495) are resolved
            // in the onboarding namespace and two in the base namespace, through the same table as
            // the node ids.
            arguments.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(
                new Argument[]
                {
                    new Argument() { Name = "SelectedIdentity", DataType = NodeId.Create(15u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null },
                    new Argument() { Name = "MatchingTicket", DataType = NodeId.Create(1165u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null },
                    new Argument() { Name = "ApplicationId", DataType = NodeId.Create(17u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null },
                    new Argument() { Name = "SoftwareUpdateManager", DataType = NodeId.Create(1495u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }
                }), false);

            // Only the declaration form, with forInstance false, gets the Mandatory modelling
            // rule; an instance child leaves ModellingRuleId unset. The rule id is made with new
            // NodeId rather than NodeId.Create, so it does not go through the namespace table.
            if (!forInstance)
            {
                arguments.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return arguments;
        }

        /// <summary>
        /// Builds the registrar's UpdateSoftwareStatus method with its input arguments.
        /// </summary>
        internal static UpdateSoftwareStatusMethodState CreateDeviceRegistrar_UpdateSoftwareStatus(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The method state is created with the given parent. Its attributes, its argument
            // child and its modelling rule are then set in order, and the finished node is
            // returned for the caller to attach.
            var method = new UpdateSoftwareStatusMethodState(parent);

            method.SymbolicName = "UpdateSoftwareStatus";
            // The node's own id is 1510. MethodDeclarationId 1503 names a different node, the
            // declaration this method is taken from. Both are fixed and unaffected by the parent,
            // so keep the two distinct when editing.
            method.NodeId = NodeId.Create(1510u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            method.MethodDeclarationId = NodeId.Create(1503u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            method.BrowseName = new QualifiedName("UpdateSoftwareStatus", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            // DisplayName carries a resource key, an empty locale and the fallback text. The key
            // lets a resource table supply another text, and without one UpdateSoftwareStatus is
            // shown.
            method.DisplayName = new Opc.Ua.LocalizedText("DeviceRegistrarType_UpdateSoftwareStatus_DisplayName", String.Empty, "UpdateSoftwareStatus");
            method.NumericId = 1510u;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            // The method hangs from its parent by HasComponent, while the argument properties
            // built for it hang from the method by HasProperty.
            method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // Executable and UserExecutable are both true, so the node puts no block on calls.
            // What a call does depends on the handler attached to UpdateSoftwareStatusMethodState,
            // not on this builder.
            method.Executable = true;
            method.UserExecutable = true;
            // The argument property is built with the new method as its parent and with the
            // caller's forInstance. The property therefore gets a modelling rule exactly when the
            // method does.
            method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_UpdateSoftwareStatus_InputArguments(context, method, forInstance), false);
            if (!forInstance)
            {
                method.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return method;
        }

        /// <summary>
        /// Builds the InputArguments property of the registrar's UpdateSoftwareStatus method.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrar_UpdateSoftwareStatus_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var arguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            arguments.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            // The id 1511 is fixed, with no parent check, so repeated calls yield nodes with the
            // same id. NumericId repeats the number.
            arguments.NodeId = NodeId.Create(1511u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            arguments.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            arguments.NumericId = 1511u;
            arguments.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            arguments.DisplayName = new Opc.Ua.LocalizedText(String.Empty, String.Empty, Opc.Ua.BrowseNames.InputArguments);
            arguments.WriteMask = AttributeWriteMask.None;
            arguments.UserWriteMask = AttributeWriteMask.None;
            arguments.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            arguments.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            arguments.ValueRank = ValueRanks.OneDimension;
            // {3} must stay equal to the three entries set as the value below; change both
            // together.
            arguments.ArrayDimensions = (ArrayOf<uint>)new uint[] { 3 };
            arguments.AccessLevel = AccessLevels.CurrentRead;
            arguments.UserAccessLevel = AccessLevels.CurrentRead;
            arguments.MinimumSamplingInterval = 0;
            arguments.Historizing = false;
            // These are positional inputs. ProductInstanceUri and SoftwareRevision both use data
            // type 12 and Status uses data type 1, all in the base namespace and all scalar.
            // Because the first and third slots share a type, type checks alone cannot catch a
            // caller that swaps them.
            arguments.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(
                new Argument[]
                {
                    new Argument() { Name = "ProductInstanceUri", DataType = NodeId.Create(12u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null },
                    new Argument() { Name = "Status", DataType = NodeId.Create(1u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null },
                    new Argument() { Name = "SoftwareRevision", DataType = NodeId.Create(12u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }
                }), false);

            if (!forInstance)
            {
                arguments.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return arguments;
        }

        /// <summary>
        /// Builds the registrar's RegisterDeviceEndpoint method with its input arguments.
        /// </summary>
        internal static RegisterDeviceEndpointMethodState CreateDeviceRegistrar_RegisterDeviceEndpoint(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var method = new RegisterDeviceEndpointMethodState(parent);

            method.SymbolicName = "RegisterDeviceEndpoint";
            // The node id 1348 and declaration 1263 are both fixed. This builder does not react to
            // the parent, so type and instance calls produce the same ids.
            method.NodeId = NodeId.Create(1348u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            method.MethodDeclarationId = NodeId.Create(1263u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            method.BrowseName = new QualifiedName("RegisterDeviceEndpoint", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            method.DisplayName = new Opc.Ua.LocalizedText("DeviceRegistrarType_RegisterDeviceEndpoint_DisplayName", String.Empty, "RegisterDeviceEndpoint");
            method.NumericId = 1348u;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            // This builder attaches only an InputArguments property and creates no OutputArguments
            // for RegisterDeviceEndpoint.
            method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_RegisterDeviceEndpoint_InputArguments(context, method, forInstance), false);
            if (!forInstance)
            {
                method.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return method;
        }

        /// <summary>
        /// Builds the InputArguments property of the registrar's RegisterDeviceEndpoint method.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrar_RegisterDeviceEndpoint_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var arguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            arguments.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            // The fixed id 1349 belongs to the single-argument input property of
            // RegisterDeviceEndpoint; NumericId matches it.
            arguments.NodeId = NodeId.Create(1349u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            arguments.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            arguments.NumericId = 1349u;
            arguments.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            arguments.DisplayName = new Opc.Ua.LocalizedText(String.Empty, String.Empty, Opc.Ua.BrowseNames.InputArguments);
            arguments.WriteMask = AttributeWriteMask.None;
            arguments.UserWriteMask = AttributeWriteMask.None;
            arguments.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            arguments.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            arguments.ValueRank = ValueRanks.OneDimension;
            // {1} matches the single Application argument below.
            arguments.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1 };
            arguments.AccessLevel = AccessLevels.CurrentRead;
            arguments.UserAccessLevel = AccessLevels.CurrentRead;
            arguments.MinimumSamplingInterval = 0;
            arguments.Historizing = false;
            // The single scalar argument uses data type 308 from the base namespace.
            // RegisterManagedApplication below also names its input Application but types it from
            // the GDS namespace, so two methods take different structures under the same argument
            // name.
            arguments.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(
                new Argument[]
                {
                    new Argument() { Name = "Application", DataType = NodeId.Create(308u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }
                }), false);

            if (!forInstance)
            {
                arguments.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return arguments;
        }

        /// <summary>
        /// Builds the registrar's GetManagers method with its output arguments.
        /// </summary>
        internal static GetManagersMethodState CreateDeviceRegistrar_GetManagers(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var method = new GetManagersMethodState(parent);

            method.SymbolicName = "GetManagers";
            // The node id is 1512 and the declaration is 1505, both fixed regardless of parent or
            // forInstance.
            method.NodeId = NodeId.Create(1512u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            method.MethodDeclarationId = NodeId.Create(1505u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            method.BrowseName = new QualifiedName("GetManagers", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            method.DisplayName = new Opc.Ua.LocalizedText("DeviceRegistrarType_GetManagers_DisplayName", String.Empty, "GetManagers");
            method.NumericId = 1512u;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            // GetManagers gets only an OutputArguments property, so the call declares no inputs
            // and returns one array.
            method.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrar_GetManagers_OutputArguments(context, method, forInstance), false);
            if (!forInstance)
            {
                method.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return method;
        }

        /// <summary>
        /// Builds the OutputArguments property of the registrar's GetManagers method.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrar_GetManagers_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var arguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            arguments.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            // The fixed id 1513 for the GetManagers output property; NumericId follows.
            arguments.NodeId = NodeId.Create(1513u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            arguments.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            arguments.NumericId = 1513u;
            arguments.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            arguments.DisplayName = new Opc.Ua.LocalizedText(String.Empty, String.Empty, Opc.Ua.BrowseNames.OutputArguments);
            arguments.WriteMask = AttributeWriteMask.None;
            arguments.UserWriteMask = AttributeWriteMask.None;
            arguments.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            arguments.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            arguments.ValueRank = ValueRanks.OneDimension;
            // {1}, because the property lists one argument, even though that argument is itself an
            // array.
            arguments.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1 };
            arguments.AccessLevel = AccessLevels.CurrentRead;
            arguments.UserAccessLevel = AccessLevels.CurrentRead;
            arguments.MinimumSamplingInterval = 0;
            arguments.Historizing = false;
            // The single Managers result is an array: its ValueRank is OneDimension and
            // ArrayDimensions is new uint[1], one dimension whose length entry is 0, which leaves
            // the length open. The element type 1495 is the onboarding data type also used for the
            // SoftwareUpdateManager output of ProvideIdentities. It is also the type that the
            // Default XML encoding node below points back to.
            arguments.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(
                new Argument[]
                {
                    new Argument() { Name = "Managers", DataType = NodeId.Create(1495u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris), ValueRank = ValueRanks.OneDimension, ArrayDimensions = (ArrayOf<uint>)new uint[1], Description = LocalizedText.Null }
                }), false);

            if (!forInstance)
            {
                arguments.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return arguments;
        }

        /// <summary>
        /// Builds the registrar's RegisterManagedApplication method with its arguments.
        /// </summary>
        internal static RegisterManagedApplicationMethodState CreateDeviceRegistrar_RegisterManagedApplication(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var method = new RegisterManagedApplicationMethodState(parent);

            method.SymbolicName = "RegisterManagedApplication";
            // The node id is 1514 and the declaration is 1507, fixed as in the other
            // CreateDeviceRegistrar_ method builders.
            method.NodeId = NodeId.Create(1514u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            method.MethodDeclarationId = NodeId.Create(1507u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            method.BrowseName = new QualifiedName("RegisterManagedApplication", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            method.DisplayName = new Opc.Ua.LocalizedText("DeviceRegistrarType_RegisterManagedApplication_DisplayName", String.Empty, "RegisterManagedApplication");
            method.NumericId = 1514u;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            // Inputs are attached first and outputs second, both built against this method and the
            // caller's forInstance. They get the fixed ids 1515 and 1516, so a type call and an
            // instance call yield identical argument ids.
            method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_RegisterManagedApplication_InputArguments(context, method, forInstance), false);
            method.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrar_RegisterManagedApplication_OutputArguments(context, method, forInstance), false);
            if (!forInstance)
            {
                method.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return method;
        }

        /// <summary>
        /// Builds the InputArguments property of the registrar's RegisterManagedApplication method.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrar_RegisterManagedApplication_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var arguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            arguments.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            arguments.NodeId = NodeId.Create(1515u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            arguments.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            arguments.NumericId = 1515u;
            arguments.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            arguments.DisplayName = new Opc.Ua.LocalizedText(String.Empty, String.Empty, Opc.Ua.BrowseNames.InputArguments);
            arguments.WriteMask = AttributeWriteMask.None;
            arguments.UserWriteMask = AttributeWriteMask.None;
            arguments.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            arguments.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            arguments.ValueRank = ValueRanks.OneDimension;
            // {2} matches the Application and ProtocolUri entries below.
            arguments.ArrayDimensions = (ArrayOf<uint>)new uint[] { 2 };
            arguments.AccessLevel = AccessLevels.CurrentRead;
            arguments.UserAccessLevel = AccessLevels.CurrentRead;
            arguments.MinimumSamplingInterval = 0;
            arguments.Historizing = false;
            // The Application data type 1 is resolved in the GDS namespace, so this argument ties
            // the node to a third namespace URI besides the base and onboarding ones. ProtocolUri
            // uses type 23751 in the base namespace. Both are scalar.
            arguments.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(
                new Argument[]
                {
                    new Argument() { Name = "Application", DataType = NodeId.Create(1u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null },
                    new Argument() { Name = "ProtocolUri", DataType = NodeId.Create(23751u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }
                }), false);

            if (!forInstance)
            {
                arguments.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return arguments;
        }

        /// <summary>
        /// Builds the OutputArguments property of the registrar's RegisterManagedApplication method.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrar_RegisterManagedApplication_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var arguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            arguments.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            arguments.NodeId = NodeId.Create(1516u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            arguments.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            arguments.NumericId = 1516u;
            arguments.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            arguments.DisplayName = new Opc.Ua.LocalizedText(String.Empty, String.Empty, Opc.Ua.BrowseNames.OutputArguments);
            arguments.WriteMask = AttributeWriteMask.None;
            arguments.UserWriteMask = AttributeWriteMask.None;
            arguments.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            arguments.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            arguments.ValueRank = ValueRanks.OneDimension;
            // {1} for the single ApplicationId result.
            arguments.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1 };
            arguments.AccessLevel = AccessLevels.CurrentRead;
            arguments.UserAccessLevel = AccessLevels.CurrentRead;
            arguments.MinimumSamplingInterval = 0;
            arguments.Historizing = false;
            // The one result, ApplicationId, has data type 17 in the base namespace, the same type
            // as the ApplicationId output of ProvideIdentities.
            arguments.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(
                new Argument[]
                {
                    new Argument() { Name = "ApplicationId", DataType = NodeId.Create(17u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }
                }), false);

            if (!forInstance)
            {
                arguments.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return arguments;
        }

        /// <summary>
        /// Builds the RegisterTickets method of the registrar's Administration object with its arguments.
        /// </summary>
        internal static RegisterTicketsMethodState CreateDeviceRegistrar_Administration_RegisterTickets(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var method = new RegisterTicketsMethodState(parent);

            method.SymbolicName = "RegisterTickets";
            // The id 1351 and the declaration 1176 are fixed. Its input property gets 1352 from
            // the builder below, with no parent test anywhere on this path.
            method.NodeId = NodeId.Create(1351u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            method.MethodDeclarationId = NodeId.Create(1176u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            method.BrowseName = new QualifiedName("RegisterTickets", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            method.DisplayName = new Opc.Ua.LocalizedText("DeviceRegistrarAdminType_RegisterTickets_DisplayName", String.Empty, "RegisterTickets");
            method.NumericId = 1351u;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            // The inputs are built by the CreateDeviceRegistrar_ builder with a fixed id. The
            // outputs come from a separately named builder, and both get the new method as parent
            // and the caller's forInstance.
            method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_RegisterTickets_InputArguments(context, method, forInstance), false);
            method.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrar_Administration_RegisterTickets_OutputArguments(context, method, forInstance), false);
            if (!forInstance)
            {
                method.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return method;
        }

        /// <summary>
        /// Builds the InputArguments property of the registrar's RegisterTickets method.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrar_Administration_RegisterTickets_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var arguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            arguments.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            // 1352 is also the id that
            // CreateDeviceRegistrarType_Administration_RegisterTickets_InputArguments switches to
            // for parent 1344. Both builders therefore yield the same node id in that case.
            arguments.NodeId = NodeId.Create(1352u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            arguments.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            arguments.NumericId = 1352u;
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
            // Tickets is an open-length array of data type 25726 in the base namespace, declared
            // with the same shape as the UnregisterTickets input further down.
            arguments.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(
                new Argument[]
                {
                    new Argument() { Name = "Tickets", DataType = NodeId.Create(25726u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.OneDimension, ArrayDimensions = (ArrayOf<uint>)new uint[1], Description = LocalizedText.Null }
                }), false);

            if (!forInstance)
            {
                arguments.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return arguments;
        }

        /// <summary>
        /// Builds the InputArguments property of RegisterTickets on the registrar type's Administration object: id 1267, or 1352 for the registrar.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarType_Administration_RegisterTickets_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var arguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            arguments.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            // 1267 is the declaration id and is the result unless the test below replaces it.
            arguments.NodeId = NodeId.Create(1267u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // The switch needs all three conditions: forInstance true, a non-null parent, and a
            // parent id equal to 1344 in the onboarding namespace. A declaration call, a null
            // parent or any other parent leaves 1267. For example, forInstance true with a parent
            // whose id is 1259 still gives 1267.
            if (forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
            {
                arguments.NodeId = NodeId.Create(1352u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            }
            arguments.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // NumericId stays 1267 even when the NodeId became 1352, so after the switch the two
            // numbers differ.
            arguments.NumericId = 1267u;
            arguments.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            arguments.DisplayName = new Opc.Ua.LocalizedText(String.Empty, String.Empty, Opc.Ua.BrowseNames.InputArguments);
            arguments.WriteMask = AttributeWriteMask.None;
            arguments.UserWriteMask = AttributeWriteMask.None;
            arguments.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            arguments.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            arguments.ValueRank = ValueRanks.OneDimension;
            // {1} for the single Tickets argument.
            arguments.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1 };
            arguments.AccessLevel = AccessLevels.CurrentRead;
            arguments.UserAccessLevel = AccessLevels.CurrentRead;
            arguments.MinimumSamplingInterval = 0;
            arguments.Historizing = false;
            arguments.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(
                new Argument[]
                {
                    new Argument() { Name = "Tickets", DataType = NodeId.Create(25726u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.OneDimension, ArrayDimensions = (ArrayOf<uint>)new uint[1], Description = LocalizedText.Null }
                }), false);

            if (!forInstance)
            {
                arguments.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return arguments;
        }

        /// <summary>
        /// Builds the OutputArguments property of RegisterTickets on the registrar type's Administration object: id 1268, or 1353 for the registrar.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarType_Administration_RegisterTickets_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var arguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            arguments.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            // 1268 is the declaration id and is kept unless the parent test below matches.
            arguments.NodeId = NodeId.Create(1268u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // This is the same three-part test as for the input property. Only an instance under
            // parent 1344 moves to 1353.
            if (forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
            {
                arguments.NodeId = NodeId.Create(1353u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            }
            arguments.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // NumericId keeps 1268 in both branches.
            arguments.NumericId = 1268u;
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
            // Results uses data type 19 in the base namespace and the same open-length single
            // dimension as the Tickets input.
            arguments.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(
                new Argument[]
                {
                    new Argument() { Name = "Results", DataType = NodeId.Create(19u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.OneDimension, ArrayDimensions = (ArrayOf<uint>)new uint[1], Description = LocalizedText.Null }
                }), false);

            if (!forInstance)
            {
                arguments.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return arguments;
        }

        /// <summary>
        /// Builds the UnregisterTickets method of the registrar type's Administration object: id 1269, or 1354 for the registrar.
        /// </summary>
        internal static UnregisterTicketsMethodState CreateDeviceRegistrarType_Administration_UnregisterTickets(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var method = new UnregisterTicketsMethodState(parent);

            method.SymbolicName = "UnregisterTickets";
            // 1269 is the declaration id and stays unless the parent is 1344 on an instance call.
            method.NodeId = NodeId.Create(1269u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // An instance under parent 1344 gets 1354. The declaration id and this value are the
            // only two outcomes.
            if (forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
            {
                method.NodeId = NodeId.Create(1354u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            }
            // MethodDeclarationId stays 1179 in both cases; only the node id changes.
            method.MethodDeclarationId = NodeId.Create(1179u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            method.BrowseName = new QualifiedName("UnregisterTickets", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            method.DisplayName = new Opc.Ua.LocalizedText("DeviceRegistrarAdminType_UnregisterTickets_DisplayName", String.Empty, "UnregisterTickets");
            // NumericId is 1269 whichever id NodeId took above.
            method.NumericId = 1269u;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            // The parent test is repeated inline to choose the argument builder. For parent 1344
            // the CreateDeviceRegistrar_ builder runs with true; otherwise the Type builder runs
            // with the caller's flag. The new method is the parent in both branches, and its id is
            // 1269 or 1354, never 1344. So on the Type path the argument builder's own parent test
            // does not match, and it keeps its declaration id 1270.
            method.CreateOrReplaceInputArguments(context, forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)) ? CreateDeviceRegistrar_Administration_UnregisterTickets_InputArguments(context, method, true) : CreateDeviceRegistrarType_Administration_UnregisterTickets_InputArguments(context, method, forInstance), false);
            // The outputs take the same two-way choice as the inputs. On the Type path the
            // OutputArguments builder sees the method as parent and keeps its declaration id 1271
            // for the same reason.
            method.CreateOrReplaceOutputArguments(context, forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)) ? CreateDeviceRegistrar_Administration_UnregisterTickets_OutputArguments(context, method, true) : CreateDeviceRegistrarType_Administration_UnregisterTickets_OutputArguments(context, method, forInstance), false);
            // The modelling rule follows the caller's flag, not the parent test, so a declaration
            // call under any parent still gets Mandatory.
            if (!forInstance)
            {
                method.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return method;
        }

        /// <summary>
        /// Builds the InputArguments property of UnregisterTickets on the registrar type's Administration object: id 1270, or 1355 for the registrar.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarType_Administration_UnregisterTickets_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var arguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            arguments.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            // 1270 is kept unless the test below matches.
            arguments.NodeId = NodeId.Create(1270u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // The switch to 1355 happens only on a direct call with forInstance true and parent
            // 1344. When the UnregisterTickets builder calls this, it passes the method as parent,
            // so the test fails there.
            if (forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
            {
                arguments.NodeId = NodeId.Create(1355u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            }
            arguments.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // NumericId is 1270 in both branches.
            arguments.NumericId = 1270u;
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
            // The single Tickets input matches the RegisterTickets input in name, type 25726 and
            // open-length array shape.
            arguments.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(
                new Argument[]
                {
                    new Argument() { Name = "Tickets", DataType = NodeId.Create(25726u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.OneDimension, ArrayDimensions = (ArrayOf<uint>)new uint[1], Description = LocalizedText.Null }
                }), false);

            if (!forInstance)
            {
                arguments.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return arguments;
        }

        /// <summary>
        /// Builds the OutputArguments property of UnregisterTickets on the registrar type's Administration object: id 1271, or 1356 for the registrar.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarType_Administration_UnregisterTickets_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var arguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            arguments.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            // 1271 is kept unless the parent is 1344 on an instance call.
            arguments.NodeId = NodeId.Create(1271u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // With the same three-part test, the id becomes 1356 only for an instance under parent
            // 1344.
            if (forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
            {
                arguments.NodeId = NodeId.Create(1356u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            }
            arguments.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            arguments.NumericId = 1271u;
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
            // Results is an open-length array of type 19, the same shape as the RegisterTickets
            // result.
            arguments.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(
                new Argument[]
                {
                    new Argument() { Name = "Results", DataType = NodeId.Create(19u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.OneDimension, ArrayDimensions = (ArrayOf<uint>)new uint[1], Description = LocalizedText.Null }
                }), false);

            if (!forInstance)
            {
                arguments.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return arguments;
        }

        /// <summary>
        /// Builds TicketAuthorities as a TrustListState. It gets type-level id 1272, or
        /// 1357 under parent 1344. Unlike the argument properties and methods above, its BrowseName
        /// is qualified with the Onboarding namespace.
        /// </summary>
        internal static TrustListState CreateDeviceRegistrarType_Administration_TicketAuthorities(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // TrustListState is filled through two sets of members. The calls cast to FileState
            // use the file members Size through SetPosition, and the later calls use
            // TrustListState's own members LastUpdateTime through RemoveCertificate.
            var state = new TrustListState(parent);
            // nodeState1 refers to the same object as state. The casts on the following lines only
            // choose which declared member is set; they do not create another node.
            NodeState nodeState1 = state;
            ((NodeState)(BaseObjectState)state).SymbolicName = "TicketAuthorities";
            ((NodeState)nodeState1).NodeId = NodeId.Create((uint)1272, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // The instance id is set only when forInstance is true and the parent is non-null with
            // id 1344. Otherwise the node keeps the id assigned just above.
            if (forInstance)
            {
                if (parent != null && parent.NodeId.Equals(NodeId.Create((uint)1344, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    state.NodeId = NodeId.Create((uint)1357, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            // The type definition 12522 is resolved with the base namespace written as a literal
            // URI. The reference type set two lines later, 47, is the id that the schema builder
            // marks as HasComponent.
            state.TypeDefinitionId = NodeId.Create((uint)12522, "http://opcfoundation.org/UA/", context.NamespaceUris);
            ((NodeState)nodeState1).BrowseName = new QualifiedName("TicketAuthorities", ((StringTable)context.NamespaceUris).GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            ((NodeState)nodeState1).DisplayName = new LocalizedText("DeviceRegistrarAdminType_TicketAuthorities_DisplayName", string.Empty, "TicketAuthorities");
            ((BaseInstanceState)state).NumericId = (uint)1272;
            ((NodeState)nodeState1).WriteMask = AttributeWriteMask.None;
            ((NodeState)nodeState1).UserWriteMask = AttributeWriteMask.None;
            ((BaseInstanceState)state).ReferenceTypeId = NodeId.Create((uint)47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // An EventNotifier of 0 sets no notifier bits, so the file object is not marked as an
            // event source.
            state.EventNotifier = (byte)0;
            // Every child from here down follows the same three-way choice. An instance under
            // parent 1344 uses the CreateDeviceRegistrar_ builder with true. An instance under any
            // other or a null parent uses the Type builder with true. A declaration call passes
            // forInstance through, which is false there. Each child gets state as its parent, so a
            // parent-1344 test inside a child builder compares against 1272 or 1357.
            if (forInstance)
            {
                if (parent != null && parent.NodeId.Equals(NodeId.Create((uint)1344, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    ((FileState)state).CreateOrReplaceSize(context, (BaseInstanceState)CreateDeviceRegistrar_Administration_TicketAuthorities_Size(context, state, true));
                }
                else
                {
                    ((FileState)state).CreateOrReplaceSize(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_TicketAuthorities_Size(context, state, true));
                }
            }
            else
            {
                ((FileState)state).CreateOrReplaceSize(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_TicketAuthorities_Size(context, state, forInstance));
            }
            // The Writable property follows the same three-way choice as Size, with state as
            // parent.
            if (forInstance)
            {
                if (parent != null && parent.NodeId.Equals(NodeId.Create((uint)1344, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    ((FileState)state).CreateOrReplaceWritable(context, (BaseInstanceState)CreateDeviceRegistrar_Administration_TicketAuthorities_Writable(context, state, true));
                }
                else
                {
                    ((FileState)state).CreateOrReplaceWritable(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_TicketAuthorities_Writable(context, state, true));
                }
            }
            else
            {
                ((FileState)state).CreateOrReplaceWritable(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_TicketAuthorities_Writable(context, state, forInstance));
            }
            // UserWritable follows the same three-way choice; only the builder pair differs.
            if (forInstance)
            {
                if (parent != null && parent.NodeId.Equals(NodeId.Create((uint)1344, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    ((FileState)state).CreateOrReplaceUserWritable(context, (BaseInstanceState)CreateDeviceRegistrar_Administration_TicketAuthorities_UserWritable(context, state, true));
                }
                else
                {
                    ((FileState)state).CreateOrReplaceUserWritable(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_TicketAuthorities_UserWritable(context, state, true));
                }
            }
            else
            {
                ((FileState)state).CreateOrReplaceUserWritable(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_TicketAuthorities_UserWritable(context, state, forInstance));
            }
            // OpenCount follows the same three-way choice and is attached through the FileState
            // member.
            if (forInstance)
            {
                if (parent != null && parent.NodeId.Equals(NodeId.Create((uint)1344, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    ((FileState)state).CreateOrReplaceOpenCount(context, (BaseInstanceState)CreateDeviceRegistrar_Administration_TicketAuthorities_OpenCount(context, state, true));
                }
                else
                {
                    ((FileState)state).CreateOrReplaceOpenCount(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_TicketAuthorities_OpenCount(context, state, true));
                }
            }
            else
            {
                ((FileState)state).CreateOrReplaceOpenCount(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_TicketAuthorities_OpenCount(context, state, forInstance));
            }
            // From Open through SetPosition the children are methods, still attached through
            // FileState members and chosen by the same parent test.
            if (forInstance)
            {
                if (parent != null && parent.NodeId.Equals(NodeId.Create((uint)1344, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    ((FileState)state).CreateOrReplaceOpen(context, (BaseInstanceState)CreateDeviceRegistrar_Administration_TicketAuthorities_Open(context, state, true));
                }
                else
                {
                    ((FileState)state).CreateOrReplaceOpen(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_TicketAuthorities_Open(context, state, true));
                }
            }
            else
            {
                ((FileState)state).CreateOrReplaceOpen(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_TicketAuthorities_Open(context, state, forInstance));
            }
            if (forInstance)
            {
                if (parent != null && parent.NodeId.Equals(NodeId.Create((uint)1344, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    ((FileState)state).CreateOrReplaceClose(context, (BaseInstanceState)CreateDeviceRegistrar_Administration_TicketAuthorities_Close(context, state, true));
                }
                else
                {
                    ((FileState)state).CreateOrReplaceClose(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_TicketAuthorities_Close(context, state, true));
                }
            }
            else
            {
                ((FileState)state).CreateOrReplaceClose(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_TicketAuthorities_Close(context, state, forInstance));
            }
            if (forInstance)
            {
                if (parent != null && parent.NodeId.Equals(NodeId.Create((uint)1344, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    ((FileState)state).CreateOrReplaceRead(context, (BaseInstanceState)CreateDeviceRegistrar_Administration_TicketAuthorities_Read(context, state, true));
                }
                else
                {
                    ((FileState)state).CreateOrReplaceRead(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_TicketAuthorities_Read(context, state, true));
                }
            }
            else
            {
                ((FileState)state).CreateOrReplaceRead(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_TicketAuthorities_Read(context, state, forInstance));
            }
            if (forInstance)
            {
                if (parent != null && parent.NodeId.Equals(NodeId.Create((uint)1344, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    ((FileState)state).CreateOrReplaceWrite(context, (BaseInstanceState)CreateDeviceRegistrar_Administration_TicketAuthorities_Write(context, state, true));
                }
                else
                {
                    ((FileState)state).CreateOrReplaceWrite(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_TicketAuthorities_Write(context, state, true));
                }
            }
            else
            {
                ((FileState)state).CreateOrReplaceWrite(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_TicketAuthorities_Write(context, state, forInstance));
            }
            if (forInstance)
            {
                if (parent != null && parent.NodeId.Equals(NodeId.Create((uint)1344, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    ((FileState)state).CreateOrReplaceGetPosition(context, (BaseInstanceState)CreateDeviceRegistrar_Administration_TicketAuthorities_GetPosition(context, state, true));
                }
                else
                {
                    ((FileState)state).CreateOrReplaceGetPosition(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_TicketAuthorities_GetPosition(context, state, true));
                }
            }
            else
            {
                ((FileState)state).CreateOrReplaceGetPosition(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_TicketAuthorities_GetPosition(context, state, forInstance));
            }
            if (forInstance)
            {
                if (parent != null && parent.NodeId.Equals(NodeId.Create((uint)1344, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    ((FileState)state).CreateOrReplaceSetPosition(context, (BaseInstanceState)CreateDeviceRegistrar_Administration_TicketAuthorities_SetPosition(context, state, true));
                }
                else
                {
                    ((FileState)state).CreateOrReplaceSetPosition(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_TicketAuthorities_SetPosition(context, state, true));
                }
            }
            else
            {
                ((FileState)state).CreateOrReplaceSetPosition(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_TicketAuthorities_SetPosition(context, state, forInstance));
            }
            // From here the calls go to TrustListState members directly, without a FileState cast,
            // for LastUpdateTime, OpenWithMasks, CloseAndUpdate, AddCertificate and
            // RemoveCertificate.
            if (forInstance)
            {
                if (parent != null && parent.NodeId.Equals(NodeId.Create((uint)1344, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    state.CreateOrReplaceLastUpdateTime(context, (BaseInstanceState)CreateDeviceRegistrar_Administration_TicketAuthorities_LastUpdateTime(context, state, true));
                }
                else
                {
                    state.CreateOrReplaceLastUpdateTime(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_TicketAuthorities_LastUpdateTime(context, state, true));
                }
            }
            else
            {
                state.CreateOrReplaceLastUpdateTime(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_TicketAuthorities_LastUpdateTime(context, state, forInstance));
            }
            // OpenWithMasks uses the same choice; its parent is state, as for every child here.
            if (forInstance)
            {
                if (parent != null && parent.NodeId.Equals(NodeId.Create((uint)1344, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    state.CreateOrReplaceOpenWithMasks(context, (BaseInstanceState)CreateDeviceRegistrar_Administration_TicketAuthorities_OpenWithMasks(context, state, true));
                }
                else
                {
                    state.CreateOrReplaceOpenWithMasks(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_TicketAuthorities_OpenWithMasks(context, state, true));
                }
            }
            else
            {
                state.CreateOrReplaceOpenWithMasks(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_TicketAuthorities_OpenWithMasks(context, state, forInstance));
            }
            // CloseAndUpdate follows the same pattern: an instance under 1344 uses the
            // CreateDeviceRegistrar_ variant, and everything else uses the Type variant.
            if (forInstance)
            {
                if (parent != null && parent.NodeId.Equals(NodeId.Create((uint)1344, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    state.CreateOrReplaceCloseAndUpdate(context, (BaseInstanceState)CreateDeviceRegistrar_Administration_TicketAuthorities_CloseAndUpdate(context, state, true));
                }
                else
                {
                    state.CreateOrReplaceCloseAndUpdate(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_TicketAuthorities_CloseAndUpdate(context, state, true));
                }
            }
            else
            {
                state.CreateOrReplaceCloseAndUpdate(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_TicketAuthorities_CloseAndUpdate(context, state, forInstance));
            }
            // These AddCertificate and RemoveCertificate factories are the
            // TicketAuthorities variants. They are not the ticket-authorities factories
            // defined earlier in this file.
            if (forInstance)
            {
                if (parent != null && parent.NodeId.Equals(NodeId.Create((uint)1344, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    state.CreateOrReplaceAddCertificate(context, (BaseInstanceState)CreateDeviceRegistrar_Administration_TicketAuthorities_AddCertificate(context, state, true));
                }
                else
                {
                    state.CreateOrReplaceAddCertificate(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_TicketAuthorities_AddCertificate(context, state, true));
                }
            }
            else
            {
                state.CreateOrReplaceAddCertificate(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_TicketAuthorities_AddCertificate(context, state, forInstance));
            }
            if (forInstance)
            {
                if (parent != null && parent.NodeId.Equals(NodeId.Create((uint)1344, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    state.CreateOrReplaceRemoveCertificate(context, (BaseInstanceState)CreateDeviceRegistrar_Administration_TicketAuthorities_RemoveCertificate(context, state, true));
                }
                else
                {
                    state.CreateOrReplaceRemoveCertificate(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_TicketAuthorities_RemoveCertificate(context, state, true));
                }
            }
            else
            {
                state.CreateOrReplaceRemoveCertificate(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_TicketAuthorities_RemoveCertificate(context, state, forInstance));
            }
            // Only a declaration gets rule 78, the id that the schema builders label
            // ModellingRule_Mandatory; instance nodes get none.
            if (!forInstance)
            {
                ((BaseInstanceState)state).ModellingRuleId = new NodeId((uint)78);
            }
            // The whole file subtree is built before returning, so the caller receives the object
            // with all its children already attached.
            return state;
        }

    /// <summary>
    /// Builds the Size property of the ticket-authority file. With forInstance false it is the
    /// type declaration. With forInstance true it is a child of an instance and gets no modelling
    /// rule.
    /// </summary>
    internal static PropertyState<ulong> CreateDeviceRegistrarType_Administration_TicketAuthorities_Size(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        // Unlike the argument properties, which use StructureBuilder, this scalar ulong property
        // is created through VariantBuilder.
        PropertyState<ulong> property = PropertyState<ulong>.With<VariantBuilder>(parent);
        property.SymbolicName = "Size";
        property.NodeId = NodeId.Create(1273u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
        // Only an instance whose parent is the registrar node 1344 in the onboarding namespace
        // gets the instance id. A null parent, or any other parent, keeps the declaration id 1273
        // even when forInstance is true. The null test must stay before the NodeId read, because
        // && stops there and parent.NodeId is never touched on null.
        if (forInstance && parent is not null &&
            parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
        {
            // In every builder here the instance id is the declaration id plus 85: 1273 becomes
            // 1358, and 1323 becomes 1408. The ids of sibling nodes stay in step this way.
            property.NodeId = NodeId.Create(1358u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
        }
        // Type definition 68 and the reference type 46 set below are base-namespace ids shared
        // with the other plain properties here, such as the namespace metadata properties. The
        // data type 9 set below is resolved the same way.
        property.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        // NumericId is 1273 in both branches, so it carries the declaration number even when
        // NodeId was switched to 1358 above.
        property.NumericId = 1273u;
        // Size is a member of the standard file type, so its BrowseName and its DisplayName key,
        // FileType_Size_DisplayName, come from the base model rather than from the onboarding
        // model.
        property.BrowseName = new QualifiedName("Size", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        property.DisplayName = new LocalizedText("FileType_Size_DisplayName", string.Empty, "Size");
        property.WriteMask = AttributeWriteMask.None;
        property.UserWriteMask = AttributeWriteMask.None;
        property.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        property.DataType = NodeId.Create(9u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        // -1 is the scalar value rank, written as a literal where other builders use
        // ValueRanks.Scalar.
        property.ValueRank = -1;
        property.AccessLevel = AccessLevels.CurrentRead;
        property.UserAccessLevel = AccessLevels.CurrentRead;
        property.MinimumSamplingInterval = 0d;
        property.Historizing = false;
        // The value starts at 0, and this builder does not set it anywhere else.
        property.WrappedValue = Variant.From(0ul);
        // Here the rule is the bare id 78, while the method builders write ModellingRule_Mandatory
        // by name. With forInstance true the property has no rule.
        if (!forInstance)
        {
            property.ModellingRuleId = new NodeId(78u);
        }
        return property;
    }

        /// <summary>
        /// Builds the Administration object of the DeviceRegistrar (id 1350) with its ticket
        /// methods and its two trust lists.
        /// </summary>
        internal static DeviceRegistrarAdminState CreateDeviceRegistrar_Administration(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var obj = new DeviceRegistrarAdminState(parent);

            obj.SymbolicName = "Administration";
            // The id 1350 is set with no parent test, so the object keeps it for both declaration
            // and instance calls. Its children may still select other ids through their own
            // builders.
            obj.NodeId = NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // The type definition is 1175 in the onboarding namespace. The DisplayName key names
            // DeviceRegistrarType, the type the object is declared on.
            obj.TypeDefinitionId = NodeId.Create(1175u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            obj.BrowseName = new QualifiedName("Administration", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            obj.DisplayName = new LocalizedText("DeviceRegistrarType_Administration_DisplayName", string.Empty, "Administration");
            obj.NumericId = 1350u;
            obj.WriteMask = AttributeWriteMask.None;
            obj.UserWriteMask = AttributeWriteMask.None;
            obj.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            obj.EventNotifier = EventNotifiers.None;
            // The four children are built with this object as parent and the caller's forInstance,
            // then attached in order: RegisterTickets, UnregisterTickets, TicketAuthorities,
            // DeviceIdentityAuthorities. Because the parent passed down has id 1350, a parent-1344
            // test in a child builder does not match on this path.
            obj.CreateOrReplaceRegisterTickets(context, CreateDeviceRegistrar_Administration_RegisterTickets(context, obj, forInstance), false);
            obj.CreateOrReplaceUnregisterTickets(context, CreateDeviceRegistrar_Administration_UnregisterTickets(context, obj, forInstance), false);
            obj.CreateOrReplaceTicketAuthorities(context, CreateDeviceRegistrar_Administration_TicketAuthorities(context, obj, forInstance), false);
            obj.CreateOrReplaceDeviceIdentityAuthorities(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities(context, obj, forInstance), false);
            if (!forInstance)
            {
                // This object gets modelling rule 80, where the other builders here use 78, so it
                // is declared under a different rule than its methods and properties.
                obj.ModellingRuleId = new NodeId(80u);
            }
            return obj;
        }

        /// <summary>
        /// Creates an instance of the DeviceRegistrarType with its methods and its Administration
        /// object.
        /// </summary>
        public static DeviceRegistrarState CreateInstanceOfDeviceRegistrarType(
            this ISystemContext context,
            NodeState parent = null,
            QualifiedName browseName = default)
        {
            // parent defaults to null, and the node is created with whatever parent the caller
            // passes.
            var node = new DeviceRegistrarState(parent);
            // The node starts with the type's own id 1259 and keeps it unless the reassignment at
            // the end runs.
            node.NodeId = NodeId.Create(1259u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // A supplied browse name sets the symbolic name, the browse name and a text-only
            // display name. For example, browseName Registrar1 gives SymbolicName Registrar1 and
            // DisplayName Registrar1. With no name, the default InstanceOfDeviceRegistrarType in
            // the onboarding namespace is used.
            if (!browseName.IsNull)
            {
                node.SymbolicName = browseName.Name;
                node.BrowseName = browseName;
                node.DisplayName = new LocalizedText(browseName.Name);
            }
            else
            {
                node.SymbolicName = "InstanceOfDeviceRegistrarType";
                node.BrowseName = new QualifiedName(node.SymbolicName, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
                node.DisplayName = new LocalizedText(string.Empty, string.Empty, "InstanceOfDeviceRegistrarType");
            }
            // The type definition points to 1259, the same number as the starting node id.
            node.TypeDefinitionId = NodeId.Create(1259u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            // A null ReferenceTypeId means the node has no reference from a parent yet. Linking it
            // into the address space is up to the caller.
            node.ReferenceTypeId = NodeId.Null;
            node.EventNotifier = EventNotifiers.None;
            // All six children are built through the Type builders with forInstance true, so none
            // gets a modelling rule. Their parent is this node with id 1259, not 1344, so any 1344
            // test in those builders does not match and they keep their declaration ids for now.
            node.CreateOrReplaceProvideIdentities(context, CreateDeviceRegistrarType_ProvideIdentities(context, node, true), false);
            node.CreateOrReplaceUpdateSoftwareStatus(context, CreateDeviceRegistrarType_UpdateSoftwareStatus(context, node, true), false);
            node.CreateOrReplaceRegisterDeviceEndpoint(context, CreateDeviceRegistrarType_RegisterDeviceEndpoint(context, node, true), false);
            node.CreateOrReplaceGetManagers(context, CreateDeviceRegistrarType_GetManagers(context, node, true), false);
            node.CreateOrReplaceRegisterManagedApplication(context, CreateDeviceRegistrarType_RegisterManagedApplication(context, node, true), false);
            node.CreateOrReplaceAdministration(context, CreateDeviceRegistrarType_Administration(context, node, true), false);
            // Ids are reassigned only when a browse name was given and the context has a
            // NodeIdFactory. The id returned for the node is passed to AssignInstanceChildNodeIds,
            // so children are handled after the parent, using its new id. With the default name or
            // no factory, the node stays 1259 and its children keep their declaration ids.
            if (!browseName.IsNull && context.NodeIdFactory != null)
            {
                NodeId id = context.AssignInstanceNodeId(node);
                context.AssignInstanceChildNodeIds(node, id);
            }
            return node;
        }

        /// <summary>
        /// Creates an instance of the RequestTicketsMethodType with its output arguments.
        /// </summary>
        public static RequestTicketsMethodState CreateInstanceOfRequestTicketsMethodType(
            this ISystemContext context,
            NodeState parent = null,
            QualifiedName browseName = default)
        {
            var node = new RequestTicketsMethodState(parent);
            // Both the node id and the MethodDeclarationId set below are the method type's id 1429
            // until reassigned.
            node.NodeId = NodeId.Create(1429u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // A browse name sets the three names from it. Without one, the symbolic and browse
            // name is RequestTicketsMethodType, with a keyed display name.
            if (!browseName.IsNull)
            {
                node.SymbolicName = browseName.Name;
                node.BrowseName = browseName;
                node.DisplayName = new LocalizedText(browseName.Name);
            }
            else
            {
                node.SymbolicName = "RequestTicketsMethodType";
                node.BrowseName = new QualifiedName(node.SymbolicName, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
                node.DisplayName = new LocalizedText("RequestTicketsMethodType_DisplayName", string.Empty, "RequestTicketsMethodType");
            }
            node.MethodDeclarationId = NodeId.Create(1429u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            // HasComponent is set even though the node may have no parent yet, so a caller can
            // attach it to an object directly.
            node.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.Executable = true;
            node.UserExecutable = true;
            // Only an OutputArguments property is attached, built with forInstance true and the
            // new node as parent.
            node.CreateOrReplaceOutputArguments(context, CreateRequestTicketsMethodType_OutputArguments(context, node, true), false);
            // The reassignment runs under the same two conditions as in the registrar factory;
            // otherwise the method keeps id 1429.
            if (!browseName.IsNull && context.NodeIdFactory != null)
            {
                NodeId id = context.AssignInstanceNodeId(node);
                context.AssignInstanceChildNodeIds(node, id);
            }
            return node;
        }

        /// <summary>
        /// Creates an instance of the SetRegistrarEndpointsMethodType with its input arguments.
        /// </summary>
        public static Opc.Ua.SetRegistrarEndpointsMethodState CreateInstanceOfSetRegistrarEndpointsMethodType(
            this ISystemContext context,
            NodeState parent = null,
            QualifiedName browseName = default)
        {
            // The fully qualified name selects the state class from the Opc.Ua namespace, not from
            // Opc.Ua.Onboarding. The node's ids are still in the onboarding namespace, starting at
            // 1431.
            var node = new Opc.Ua.SetRegistrarEndpointsMethodState(parent);
            node.NodeId = NodeId.Create(1431u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (!browseName.IsNull)
            {
                node.SymbolicName = browseName.Name;
                node.BrowseName = browseName;
                node.DisplayName = new LocalizedText(browseName.Name);
            }
            else
            {
                node.SymbolicName = "SetRegistrarEndpointsMethodType";
                node.BrowseName = new QualifiedName(node.SymbolicName, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
                node.DisplayName = new LocalizedText("SetRegistrarEndpointsMethodType_DisplayName", string.Empty, "SetRegistrarEndpointsMethodType");
            }
            node.MethodDeclarationId = NodeId.Create(1431u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.Executable = true;
            node.UserExecutable = true;
            // Only an InputArguments property is attached, built with forInstance true.
            node.CreateOrReplaceInputArguments(context, CreateSetRegistrarEndpointsMethodType_InputArguments(context, node, true), false);
            if (!browseName.IsNull && context.NodeIdFactory != null)
            {
                NodeId id = context.AssignInstanceNodeId(node);
                context.AssignInstanceChildNodeIds(node, id);
            }
            return node;
        }

        /// <summary>
        /// Creates an instance of the DeviceRegistrationAuditEventType with the audit event fields and the product instance URI.
        /// </summary>
        public static AuditEventState CreateInstanceOfDeviceRegistrationAuditEventType(
            this ISystemContext context,
            NodeState parent = null,
            QualifiedName browseName = default)
        {
            // The generic AuditEventState is used. What makes the node this event type is its type
            // definition 1517 and the extra ProductInstanceUri child.
            var state = new AuditEventState(parent);
            state.NodeId = NodeId.Create(1517u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (!browseName.IsNull)
            {
                state.SymbolicName = browseName.Name;
                state.BrowseName = browseName;
                state.DisplayName = new LocalizedText(browseName.Name);
            }
            else
            {
                state.SymbolicName = "InstanceOfDeviceRegistrationAuditEventType";
                state.BrowseName = new QualifiedName("InstanceOfDeviceRegistrationAuditEventType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
                state.DisplayName = new LocalizedText(string.Empty, string.Empty, "InstanceOfDeviceRegistrationAuditEventType");
            }
            state.TypeDefinitionId = NodeId.Create(1517u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            // A null ReferenceTypeId means the event node has no reference from a parent at
            // creation.
            state.ReferenceTypeId = NodeId.Null;
            state.EventNotifier = EventNotifiers.None;
            // The thirteen standard event fields are set through AuditEventState's CreateOrReplace
            // members, from EventId to ClientUserId. Each is built with the event as parent and
            // forInstance true, so none carries a modelling rule.
            state.CreateOrReplaceEventId(context, CreateDeviceRegistrationAuditEventType_EventId(context, state, true), false);
            state.CreateOrReplaceEventType(context, CreateDeviceRegistrationAuditEventType_EventType(context, state, true), false);
            state.CreateOrReplaceSourceNode(context, CreateDeviceRegistrationAuditEventType_SourceNode(context, state, true), false);
            state.CreateOrReplaceSourceName(context, CreateDeviceRegistrationAuditEventType_SourceName(context, state, true), false);
            state.CreateOrReplaceTime(context, CreateDeviceRegistrationAuditEventType_Time(context, state, true), false);
            state.CreateOrReplaceReceiveTime(context, CreateDeviceRegistrationAuditEventType_ReceiveTime(context, state, true), false);
            state.CreateOrReplaceMessage(context, CreateDeviceRegistrationAuditEventType_Message(context, state, true), false);
            state.CreateOrReplaceSeverity(context, CreateDeviceRegistrationAuditEventType_Severity(context, state, true), false);
            state.CreateOrReplaceActionTimeStamp(context, CreateDeviceRegistrationAuditEventType_ActionTimeStamp(context, state, true), false);
            state.CreateOrReplaceStatus(context, CreateDeviceRegistrationAuditEventType_Status(context, state, true), false);
            state.CreateOrReplaceServerId(context, CreateDeviceRegistrationAuditEventType_ServerId(context, state, true), false);
            state.CreateOrReplaceClientAuditEntryId(context, CreateDeviceRegistrationAuditEventType_ClientAuditEntryId(context, state, true), false);
            state.CreateOrReplaceClientUserId(context, CreateDeviceRegistrationAuditEventType_ClientUserId(context, state, true), false);
            // ProductInstanceUri is added with AddChild rather than a typed CreateOrReplace call,
            // so code that needs it must find the child by name.
            state.AddChild(CreateDeviceRegistrationAuditEventType_ProductInstanceUri(context, state, true));
            // Ids are reassigned only with a browse name and a NodeIdFactory. Otherwise the event
            // keeps 1517 and its children keep the ids their builders set.
            if (!browseName.IsNull && context.NodeIdFactory != null)
            {
                NodeId id = context.AssignInstanceNodeId(state);
                context.AssignInstanceChildNodeIds(state, id);
            }
            return state;
        }

        /// <summary>
        /// Creates an instance of the DeviceIdentityAcceptedAuditEventType with the audit event fields and the accepted identity.
        /// </summary>
        public static AuditEventState CreateInstanceOfDeviceIdentityAcceptedAuditEventType(
            this ISystemContext context,
            NodeState parent = null,
            QualifiedName browseName = default)
        {
            var state = new AuditEventState(parent);
            // The shape is the same as the registration event, with type 1533 and four extra
            // children.
            state.NodeId = NodeId.Create(1533u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (!browseName.IsNull)
            {
                state.SymbolicName = browseName.Name;
                state.BrowseName = browseName;
                state.DisplayName = new LocalizedText(browseName.Name);
            }
            else
            {
                state.SymbolicName = "InstanceOfDeviceIdentityAcceptedAuditEventType";
                state.BrowseName = new QualifiedName("InstanceOfDeviceIdentityAcceptedAuditEventType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
                state.DisplayName = new LocalizedText(string.Empty, string.Empty, "InstanceOfDeviceIdentityAcceptedAuditEventType");
            }
            state.TypeDefinitionId = NodeId.Create(1533u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            state.ReferenceTypeId = NodeId.Null;
            state.EventNotifier = EventNotifiers.None;
            state.CreateOrReplaceEventId(context, CreateDeviceIdentityAcceptedAuditEventType_EventId(context, state, true), false);
            state.CreateOrReplaceEventType(context, CreateDeviceIdentityAcceptedAuditEventType_EventType(context, state, true), false);
            state.CreateOrReplaceSourceNode(context, CreateDeviceIdentityAcceptedAuditEventType_SourceNode(context, state, true), false);
            state.CreateOrReplaceSourceName(context, CreateDeviceIdentityAcceptedAuditEventType_SourceName(context, state, true), false);
            state.CreateOrReplaceTime(context, CreateDeviceIdentityAcceptedAuditEventType_Time(context, state, true), false);
            state.CreateOrReplaceReceiveTime(context, CreateDeviceIdentityAcceptedAuditEventType_ReceiveTime(context, state, true), false);
            state.CreateOrReplaceMessage(context, CreateDeviceIdentityAcceptedAuditEventType_Message(context, state, true), false);
            state.CreateOrReplaceSeverity(context, CreateDeviceIdentityAcceptedAuditEventType_Severity(context, state, true), false);
            state.CreateOrReplaceActionTimeStamp(context, CreateDeviceIdentityAcceptedAuditEventType_ActionTimeStamp(context, state, true), false);
            state.CreateOrReplaceStatus(context, CreateDeviceIdentityAcceptedAuditEventType_Status(context, state, true), false);
            state.CreateOrReplaceServerId(context, CreateDeviceIdentityAcceptedAuditEventType_ServerId(context, state, true), false);
            state.CreateOrReplaceClientAuditEntryId(context, CreateDeviceIdentityAcceptedAuditEventType_ClientAuditEntryId(context, state, true), false);
            state.CreateOrReplaceClientUserId(context, CreateDeviceIdentityAcceptedAuditEventType_ClientUserId(context, state, true), false);
            // Beyond the thirteen standard fields, four children are added with AddChild, in
            // order: ProductInstanceUri, Certificate, Ticket, Composite.
            state.AddChild(CreateDeviceIdentityAcceptedAuditEventType_ProductInstanceUri(context, state, true));
            state.AddChild(CreateDeviceIdentityAcceptedAuditEventType_Certificate(context, state, true));
            state.AddChild(CreateDeviceIdentityAcceptedAuditEventType_Ticket(context, state, true));
            state.AddChild(CreateDeviceIdentityAcceptedAuditEventType_Composite(context, state, true));
            if (!browseName.IsNull && context.NodeIdFactory != null)
            {
                NodeId id = context.AssignInstanceNodeId(state);
                context.AssignInstanceChildNodeIds(state, id);
            }
            return state;
        }

        /// <summary>
        /// Creates an instance of the DeviceSoftwareUpdatedAuditEventType with the audit event fields and the software revision.
        /// </summary>
        public static AuditEventState CreateInstanceOfDeviceSoftwareUpdatedAuditEventType(
            this ISystemContext context,
            NodeState parent = null,
            QualifiedName browseName = default)
        {
            var state = new AuditEventState(parent);
            // The shape is the same as the other two audit factories, with type 1552 as both
            // starting id and type definition.
            state.NodeId = NodeId.Create(1552u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (!browseName.IsNull)
            {
                state.SymbolicName = browseName.Name;
                state.BrowseName = browseName;
                state.DisplayName = new LocalizedText(browseName.Name);
            }
            else
            {
                state.SymbolicName = "InstanceOfDeviceSoftwareUpdatedAuditEventType";
                state.BrowseName = new QualifiedName("InstanceOfDeviceSoftwareUpdatedAuditEventType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
                state.DisplayName = new LocalizedText(string.Empty, string.Empty, "InstanceOfDeviceSoftwareUpdatedAuditEventType");
            }
            state.TypeDefinitionId = NodeId.Create(1552u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            state.ReferenceTypeId = NodeId.Null;
            state.EventNotifier = EventNotifiers.None;
            state.CreateOrReplaceEventId(context, CreateDeviceSoftwareUpdatedAuditEventType_EventId(context, state, true), false);
            state.CreateOrReplaceEventType(context, CreateDeviceSoftwareUpdatedAuditEventType_EventType(context, state, true), false);
            state.CreateOrReplaceSourceNode(context, CreateDeviceSoftwareUpdatedAuditEventType_SourceNode(context, state, true), false);
            state.CreateOrReplaceSourceName(context, CreateDeviceSoftwareUpdatedAuditEventType_SourceName(context, state, true), false);
            state.CreateOrReplaceTime(context, CreateDeviceSoftwareUpdatedAuditEventType_Time(context, state, true), false);
            state.CreateOrReplaceReceiveTime(context, CreateDeviceSoftwareUpdatedAuditEventType_ReceiveTime(context, state, true), false);
            state.CreateOrReplaceMessage(context, CreateDeviceSoftwareUpdatedAuditEventType_Message(context, state, true), false);
            state.CreateOrReplaceSeverity(context, CreateDeviceSoftwareUpdatedAuditEventType_Severity(context, state, true), false);
            state.CreateOrReplaceActionTimeStamp(context, CreateDeviceSoftwareUpdatedAuditEventType_ActionTimeStamp(context, state, true), false);
            state.CreateOrReplaceStatus(context, CreateDeviceSoftwareUpdatedAuditEventType_Status(context, state, true), false);
            state.CreateOrReplaceServerId(context, CreateDeviceSoftwareUpdatedAuditEventType_ServerId(context, state, true), false);
            state.CreateOrReplaceClientAuditEntryId(context, CreateDeviceSoftwareUpdatedAuditEventType_ClientAuditEntryId(context, state, true), false);
            state.CreateOrReplaceClientUserId(context, CreateDeviceSoftwareUpdatedAuditEventType_ClientUserId(context, state, true), false);
            // Two extra children, ProductInstanceUri and SoftwareRevision, are added with AddChild
            // after the standard fields.
            state.AddChild(CreateDeviceSoftwareUpdatedAuditEventType_ProductInstanceUri(context, state, true));
            state.AddChild(CreateDeviceSoftwareUpdatedAuditEventType_SoftwareRevision(context, state, true));
            if (!browseName.IsNull && context.NodeIdFactory != null)
            {
                NodeId id = context.AssignInstanceNodeId(state);
                context.AssignInstanceChildNodeIds(state, id);
            }
            return state;
        }

        /// <summary>
        /// Builds the metadata object of the Onboarding namespace (id 1), which hangs below the
        /// server's namespaces object (11715).
        /// </summary>
        internal static NamespaceMetadataState CreateOPCUAOnboardingNamespaceMetadata(this ISystemContext context, bool forInstance = true)
        {
            // The object is created with no parent, and forInstance defaults to true, so with no
            // argument it gets no modelling rule. Its only link into the address space is the
            // reference added below.
            var instance = new NamespaceMetadataState(null);
            instance.SymbolicName = "OPCUAOnboardingNamespaceMetadata";
            instance.NodeId = NodeId.Create(1u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            instance.NumericId = 1u;
            // The namespace URI itself serves as both the BrowseName and the display text,
            // qualified with the onboarding namespace index.
            instance.BrowseName = new QualifiedName("http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            instance.DisplayName = new LocalizedText("OPCUAOnboardingNamespaceMetadata_DisplayName", string.Empty, "http://opcfoundation.org/UA/Onboarding/");
            instance.WriteMask = 0;
            instance.UserWriteMask = 0;
            // Type definition 11616 in the base namespace. The node id above is 1 in the
            // onboarding namespace.
            instance.TypeDefinitionId = NodeId.Create(11616u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.ReferenceTypeId = NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.EventNotifier = 0;
            // isInverse is true, so the reference of type 47 runs from 11715 in the base namespace
            // to this node. Browsing forward from 11715 therefore reaches the metadata object.
            instance.AddReference(NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris), true, NodeId.Create(11715u, "http://opcfoundation.org/UA/", context.NamespaceUris));
            // Ten properties are attached, from NamespaceUri to ModelVersion, each built with this
            // object as parent and forInstance true.
            instance.CreateOrReplaceNamespaceUri(context, CreateOPCUAOnboardingNamespaceMetadata_NamespaceUri(context, instance, true), false);
            instance.CreateOrReplaceNamespaceVersion(context, CreateOPCUAOnboardingNamespaceMetadata_NamespaceVersion(context, instance, true), false);
            instance.CreateOrReplaceIsNamespaceSubset(context, CreateOPCUAOnboardingNamespaceMetadata_IsNamespaceSubset(context, instance, true), false);
            instance.CreateOrReplaceStaticNodeIdTypes(context, CreateOPCUAOnboardingNamespaceMetadata_StaticNodeIdTypes(context, instance, true), false);
            instance.CreateOrReplaceStaticNumericNodeIdRange(context, CreateOPCUAOnboardingNamespaceMetadata_StaticNumericNodeIdRange(context, instance, true), false);
            instance.CreateOrReplaceStaticStringNodeIdPattern(context, CreateOPCUAOnboardingNamespaceMetadata_StaticStringNodeIdPattern(context, instance, true), false);
            instance.CreateOrReplaceDefaultRolePermissions(context, CreateOPCUAOnboardingNamespaceMetadata_DefaultRolePermissions(context, instance, true), false);
            instance.CreateOrReplaceDefaultUserRolePermissions(context, CreateOPCUAOnboardingNamespaceMetadata_DefaultUserRolePermissions(context, instance, true), false);
            instance.CreateOrReplaceDefaultAccessRestrictions(context, CreateOPCUAOnboardingNamespaceMetadata_DefaultAccessRestrictions(context, instance, true), false);
            instance.CreateOrReplaceModelVersion(context, CreateOPCUAOnboardingNamespaceMetadata_ModelVersion(context, instance, true), false);
            if (!forInstance)
            {
                instance.ModellingRuleId = new NodeId(78u);
            }
            return instance;
        }

        /// <summary>
        /// Builds the NamespaceUri property of the Onboarding namespace metadata.
        /// </summary>
        internal static PropertyState<string> CreateOPCUAOnboardingNamespaceMetadata_NamespaceUri(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var dataVariable = PropertyState<string>.With<VariantBuilder>(parent);

            dataVariable.SymbolicName = "NamespaceUri";
            // NamespaceUri, NamespaceVersion and IsNamespaceSubset get ids 2, 3 and 5; none of
            // these three builders uses 4.
            dataVariable.NodeId = NodeId.Create(2, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            dataVariable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            dataVariable.NumericId = 2;
            // The browse name is qualified with the base namespace because this is a member of the
            // standard namespace metadata type, as the DisplayName key also shows.
            dataVariable.BrowseName = new QualifiedName("NamespaceUri", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            dataVariable.DisplayName = new LocalizedText("NamespaceMetadataType_NamespaceUri_DisplayName", String.Empty, @"NamespaceUri");
            dataVariable.WriteMask = (AttributeWriteMask)(0);
            dataVariable.UserWriteMask = (AttributeWriteMask)(0);
            dataVariable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            dataVariable.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
            dataVariable.ValueRank = -1;
            // Access level 1 is the CurrentRead bit that the argument builders write by name, so
            // the property is read-only.
            dataVariable.AccessLevel = 1;
            dataVariable.UserAccessLevel = 1;
            dataVariable.MinimumSamplingInterval = (double)0;
            dataVariable.Historizing = false;
            // The value repeats the onboarding URI literal used throughout this file. A change of
            // URI has to reach every such literal, or the metadata will name a different namespace
            // from the one the node ids use.
            dataVariable.WrappedValue = Variant.From("http://opcfoundation.org/UA/Onboarding/");

            // The default forInstance is false here, but the metadata builder passes true, so
            // these properties get no rule in that path.
            if (!forInstance)
            {
                dataVariable.ModellingRuleId = new NodeId(Opc.Ua.ObjectIds.ModellingRule_Mandatory);
            }

            return dataVariable;
        }

        /// <summary>
        /// Builds the NamespaceVersion property of the Onboarding namespace metadata.
        /// </summary>
        internal static PropertyState<string> CreateOPCUAOnboardingNamespaceMetadata_NamespaceVersion(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var dataVariable = PropertyState<string>.With<VariantBuilder>(parent);

            dataVariable.SymbolicName = "NamespaceVersion";
            dataVariable.NodeId = NodeId.Create(3, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            dataVariable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            dataVariable.NumericId = 3;
            dataVariable.BrowseName = new QualifiedName("NamespaceVersion", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            dataVariable.DisplayName = new LocalizedText("NamespaceMetadataType_NamespaceVersion_DisplayName", String.Empty, @"NamespaceVersion");
            dataVariable.WriteMask = (AttributeWriteMask)(0);
            dataVariable.UserWriteMask = (AttributeWriteMask)(0);
            dataVariable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            dataVariable.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
            dataVariable.ValueRank = -1;
            dataVariable.AccessLevel = 1;
            dataVariable.UserAccessLevel = 1;
            dataVariable.MinimumSamplingInterval = (double)0;
            dataVariable.Historizing = false;
            // The version is a fixed read-only string in code; nothing here reads it from the
            // model.
            dataVariable.WrappedValue = Variant.From("1.05.04");

            if (!forInstance)
            {
                dataVariable.ModellingRuleId = new NodeId(Opc.Ua.ObjectIds.ModellingRule_Mandatory);
            }

            return dataVariable;
        }

        /// <summary>
        /// Builds the IsNamespaceSubset property of the Onboarding namespace metadata.
        /// </summary>
        internal static PropertyState<bool> CreateOPCUAOnboardingNamespaceMetadata_IsNamespaceSubset(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var dataVariable = PropertyState<bool>.With<VariantBuilder>(parent);

            dataVariable.SymbolicName = "IsNamespaceSubset";
            // The id 5 in the onboarding namespace, with data type 1 set below.
            dataVariable.NodeId = NodeId.Create(5, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            dataVariable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            dataVariable.NumericId = 5;
            dataVariable.BrowseName = new QualifiedName("IsNamespaceSubset", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            dataVariable.DisplayName = new LocalizedText("NamespaceMetadataType_IsNamespaceSubset_DisplayName", String.Empty, @"IsNamespaceSubset");
            dataVariable.WriteMask = (AttributeWriteMask)(0);
            dataVariable.UserWriteMask = (AttributeWriteMask)(0);
            dataVariable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            dataVariable.DataType = NodeId.Create(1, "http://opcfoundation.org/UA/", context.NamespaceUris);
            dataVariable.ValueRank = -1;
            dataVariable.AccessLevel = 1;
            dataVariable.UserAccessLevel = 1;
            dataVariable.MinimumSamplingInterval = (double)0;
            dataVariable.Historizing = false;
            // false marks the namespace as complete rather than a subset.
            dataVariable.WrappedValue = Variant.From(false);

            if (!forInstance)
            {
                dataVariable.ModellingRuleId = new NodeId(Opc.Ua.ObjectIds.ModellingRule_Mandatory);
            }

            return dataVariable;
        }

        /// <summary>
        /// Builds the Default XML encoding node of ManagerDescription.
        /// </summary>
        internal static DataTypeEncodingState CreateManagerDescription_Encoding_DefaultXml(
            this ISystemContext context,
            bool forInstance = true)
        {
            // The encoding node has no parent; it is tied in only by the two references below.
            var node = new DataTypeEncodingState(null);

            node.SymbolicName = "DefaultXml";
            node.NodeId = NodeId.Create(4207, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            node.NumericId = 4207;
            // The BrowseName Default XML, with a space, is qualified with the base namespace,
            // while the SymbolicName is DefaultXml without the space.
            node.BrowseName = new QualifiedName("Default XML", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("", "", "Default XML");
            node.WriteMask = 0;
            node.UserWriteMask = 0;
            node.TypeDefinitionId = NodeId.Create(76 /*DataTypeEncodingType*/, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ReferenceTypeId = NodeId.Null;
            node.EventNotifier = 0;
            // This is an inverse HasEncoding reference. Data type 1495 in the onboarding namespace
            // owns this encoding, and it is the same type used by the Managers and
            // SoftwareUpdateManager arguments.
            node.AddReference(NodeId.Create(38 /*HasEncoding*/, "http://opcfoundation.org/UA/", context.NamespaceUris), true, NodeId.Create(1495, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris));
            // A forward HasDescription to 4209, the ManagerDescription entry that
            // CreateOpcUaOnboarding_XmlSchema adds to the dictionary, so the two builders share
            // that id.
            node.AddReference(NodeId.Create(39 /*HasDescription*/, "http://opcfoundation.org/UA/", context.NamespaceUris), false, NodeId.Create(4209, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris));

            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78u /*ModellingRule_Mandatory*/);
            }

            return node;
        }

        /// <summary>
        /// Builds the XML schema dictionary of the Onboarding types (id 1468) below the XML type
        /// system (92), with one description per structure.
        /// </summary>
        internal static DataTypeDictionaryState CreateOpcUaOnboarding_XmlSchema(
            this ISystemContext context,
            bool forInstance = true)
        {
            var node = new DataTypeDictionaryState(null);

            node.SymbolicName = "OpcUaOnboarding_XmlSchema";
            node.NodeId = NodeId.Create(1468, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            node.NumericId = 1468;
            // The browse name Opc.Ua.Onboarding is qualified with the onboarding namespace. The
            // node id 1468 is fixed.
            node.BrowseName = new QualifiedName("Opc.Ua.Onboarding", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            node.DisplayName = new LocalizedText("", "", "Opc.Ua.Onboarding");
            node.WriteMask = 0;
            node.UserWriteMask = 0;
            node.TypeDefinitionId = NodeId.Create(72 /*DataTypeDictionaryType*/, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ReferenceTypeId = NodeId.Null;
            // The value is scalar and read-only, with data type 15 in the base namespace, and
            // holds the whole schema.
            node.DataType = NodeId.Create(15, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = -1;
            node.AccessLevel = 1;
            node.UserAccessLevel = 1;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // The bytes come from XmlSchemas.TypesXsd and are wrapped as a ByteString inside the
            // variant.
            node.WrappedValue = Variant.From(ByteString.From(XmlSchemas.TypesXsd.ToArray()));
            // The dictionary is marked Deprecated, matching the Deprecated property value true and
            // the Deprecated status of each description.
            node.ReleaseStatus = ReleaseStatus.Deprecated;
            // This is an inverse HasComponent from 92 in the base namespace, so the dictionary is
            // reached by browsing from that node.
            node.AddReference(NodeId.Create(47 /*HasComponent*/, "http://opcfoundation.org/UA/", context.NamespaceUris), true, NodeId.Create(92, "http://opcfoundation.org/UA/", context.NamespaceUris));
            node.CreateOrReplaceNamespaceUri(context, CreateOpcUaOnboarding_XmlSchema_NamespaceUri(context, node, true), false);
            node.CreateOrReplaceDeprecated(context, CreateOpcUaOnboarding_XmlSchema_Deprecated(context, node, true), false);
            // Six descriptions are added with fixed ids, each valued with the XPath of its
            // element. Five ids step by 3 from 1472 to 1484, and ManagerDescription gets 4209, the
            // target of the Default XML encoding's HasDescription reference.
            node.AddChild(CreateOpcUaOnboarding_XmlSchema_Description(context, node, "CertificateAuthorityType", 1472, true));
            node.AddChild(CreateOpcUaOnboarding_XmlSchema_Description(context, node, "BaseTicketType", 1475, true));
            node.AddChild(CreateOpcUaOnboarding_XmlSchema_Description(context, node, "DeviceIdentityTicketType", 1478, true));
            node.AddChild(CreateOpcUaOnboarding_XmlSchema_Description(context, node, "CompositeIdentityTicketType", 1481, true));
            node.AddChild(CreateOpcUaOnboarding_XmlSchema_Description(context, node, "TicketListType", 1484, true));
            node.AddChild(CreateOpcUaOnboarding_XmlSchema_Description(context, node, "ManagerDescription", 4209, true));

            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(78u /*ModellingRule_Mandatory*/);
            }

            return node;
        }

        /// <summary>
        /// Builds the description of one structure in the XML schema dictionary; its value is the
        /// XPath of the structure's element in the schema.
        /// </summary>
        internal static DataTypeDescriptionState CreateOpcUaOnboarding_XmlSchema_Description(
            this ISystemContext context,
            NodeState parent,
            string typeName,
            uint id,
            bool forInstance = false)
        {
            var variable = new DataTypeDescriptionState(parent);

            // typeName supplies the symbolic name, the browse name, the display text and the XPath
            // value, so one argument drives all four.
            variable.SymbolicName = typeName;
            variable.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(69, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // NodeId and NumericId both come from id with no parent or instance test, so the
            // caller has to pass distinct ids.
            variable.NodeId = NodeId.Create(id, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.NumericId = id;
            variable.BrowseName = new QualifiedName(typeName, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            variable.DisplayName = new LocalizedText("", "", typeName);
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = -1;
            variable.AccessLevel = 1;
            variable.UserAccessLevel = 1;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // For example, typeName ManagerDescription gives
            // //xs:element[@name='ManagerDescription']. The name is inserted exactly as given.
            variable.WrappedValue = Variant.From("//xs:element[@name='" + typeName + "']");
            variable.ReleaseStatus = ReleaseStatus.Deprecated;
            // Specification is set to the plain string Part21 on each description.
            variable.Specification = "Part21";

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(78u /*ModellingRule_Mandatory*/);
            }

            return variable;
        }

        /// <summary>
        /// Creates a new NamespaceUri variable.
        /// </summary>
        internal static PropertyState<string> CreateOpcUaOnboarding_XmlSchema_NamespaceUri(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(parent);

            variable.SymbolicName = "NamespaceUri";
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // The fixed id 1470 for the dictionary's NamespaceUri; the Deprecated property below
            // uses 1471.
            variable.NodeId = NodeId.Create(1470, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.NumericId = 1470;
            variable.BrowseName = new QualifiedName("NamespaceUri", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("DataTypeDictionaryType_NamespaceUri_DisplayName", "", "NamespaceUri");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = -1;
            variable.AccessLevel = 1;
            variable.UserAccessLevel = 1;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The value repeats the onboarding URI, as the namespace metadata's NamespaceUri
            // property does.
            variable.WrappedValue = Variant.From("http://opcfoundation.org/UA/Onboarding/");
            variable.ReleaseStatus = ReleaseStatus.Deprecated;

            // Only a declaration gets rule 78. The dictionary passes true, so this property gets
            // none there.
            if (!forInstance)
            {
                ((BaseInstanceState)variable).ModellingRuleId = new NodeId(78u /*ModellingRule_Mandatory*/);
            }

            return variable;
        }

        /// <summary>
        /// Creates a new Deprecated variable.
        /// </summary>
        internal static PropertyState<bool> CreateOpcUaOnboarding_XmlSchema_Deprecated(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<bool> variable = PropertyState<bool>.With<VariantBuilder>(parent);

            variable.SymbolicName = "Deprecated";
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NodeId = NodeId.Create(1471, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.NumericId = 1471;
            variable.BrowseName = new QualifiedName("Deprecated", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("DataTypeDictionaryType_Deprecated_DisplayName", "", "Deprecated");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.DataType = NodeId.Create(1, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = -1;
            variable.AccessLevel = 1;
            variable.UserAccessLevel = 1;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // true, matching the Deprecated ReleaseStatus set on the dictionary, its descriptions
            // and this property.
            variable.WrappedValue = Variant.From(true);
            variable.ReleaseStatus = ReleaseStatus.Deprecated;

            if (!forInstance)
            {
                ((BaseInstanceState)variable).ModellingRuleId = new NodeId(78u /*ModellingRule_Mandatory*/);
            }

            return variable;
        }
    }
}
