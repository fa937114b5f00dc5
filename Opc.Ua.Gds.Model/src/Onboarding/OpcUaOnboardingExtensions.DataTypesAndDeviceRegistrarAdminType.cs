/*
 * Builds the node states for one part of the onboarding information model: four structure data
 * types, the argument properties of the RegisterTickets and UnregisterTickets method types, and
 * the DeviceRegistrarAdminType object type with its two ticket methods. Each creator is an
 * extension on ISystemContext and resolves every namespace through context.NamespaceUris, so
 * numeric identifiers stay fixed while namespace indexes follow the caller's table. The object
 * type creator calls the method creators, which call the argument property creators, passing the
 * same forInstance flag down the chain. With forInstance false, children are marked Mandatory.
 * With it true, the method and argument creators pick NodeIds and argument builders by matching
 * the parent's NodeId against two specific parent ids.
 */
using System;
using System.Xml.Serialization;
using Opc.Ua;
using Opc.Ua.Onboarding;
namespace Opc.Ua.Onboarding
{
    #region Structures
    /// <summary>
    /// Extension methods that create the nodes of the onboarding information model.
    /// </summary>
    /// <exclude />
    public static partial class OpcUaOnboardingExtensions
    {
    #region Methods
    #region Create Methods
    /// <summary>
    /// Creates a new DataTypeState instance.
    /// </summary>
    /// <param name="context">The context.</param>
    /// <param name="forInstance">if set to <c>true</c> the instance is being created.</param>
    internal static DataTypeState CreateDeviceIdentityTicketType(
        this ISystemContext context,
        bool forInstance = false)
    {
        // Builds the DataType node for DeviceIdentityTicketType from scratch; the forInstance
        // argument does not change any value this method sets.
        DataTypeState datatype = new DataTypeState();
        datatype.SymbolicName = "DeviceIdentityTicketType";
        // NodeId.Create pairs the fixed numeric id with the onboarding namespace URI and looks
        // that URI up in the context's namespace table, so the same call yields different
        // namespace indexes on servers whose tables are ordered differently.
        datatype.NodeId = NodeId.Create(1166, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris);
        // GetIndexOrAppend returns the index of the onboarding namespace, adding the URI to the
        // context's table first if it is not there yet, so calling this method can grow
        // context.NamespaceUris.
        datatype.BrowseName = new QualifiedName("DeviceIdentityTicketType", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding));
        // The first argument is a lookup key for translated display names; the last argument is
        // the default text used when no translation applies, and the locale is left empty.
        datatype.DisplayName = new LocalizedText("DeviceIdentityTicketType_DisplayName", string.Empty, "DeviceIdentityTicketType");
        // With WriteMask and UserWriteMask both None, no attribute of this node is advertised as
        // writable to clients.
        datatype.WriteMask = AttributeWriteMask.None;
        datatype.UserWriteMask = AttributeWriteMask.None;
        // DeviceIdentityTicketType and CompositeIdentityTicketType both derive from data type 1165
        // in the onboarding namespace, not directly from the base Structure type used by the two
        // types further down.
        datatype.SuperTypeId = NodeId.Create(1165, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris);
        datatype.IsAbstract = false;

        // The field layout of the structure comes from DataTypeDefinitions, which receives the
        // same namespace table so that field data type ids resolve to the same indexes as this
        // node's own ids.
        datatype.DataTypeDefinition = new ExtensionObject(DataTypeDefinitions.CreateDeviceIdentityTicketType(context.NamespaceUris), false);
        // Tags the node with the specification part it belongs to; every type built in this file
        // carries the same "Part21" value.
        datatype.Specification = "Part21";

        return datatype;
    }

    /// <summary>
    /// Creates a new DataTypeState instance.
    /// </summary>
    /// <param name="context">The context.</param>
    /// <param name="forInstance">if set to <c>true</c> the instance is being created.</param>
    internal static DataTypeState CreateCompositeIdentityTicketType(
        this ISystemContext context,
        bool forInstance = false)
    {
        // Same construction as the DeviceIdentityTicketType creator, differing only in the names,
        // the NodeId 1167 and the structure definition.
        DataTypeState datatype = new DataTypeState();
        datatype.SymbolicName = "CompositeIdentityTicketType";
        datatype.NodeId = NodeId.Create(1167, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris);
        datatype.BrowseName = new QualifiedName("CompositeIdentityTicketType", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding));
        datatype.DisplayName = new LocalizedText("CompositeIdentityTicketType_DisplayName", string.Empty, "CompositeIdentityTicketType");
        datatype.WriteMask = AttributeWriteMask.None;
        datatype.UserWriteMask = AttributeWriteMask.None;
        // Shares its supertype 1165 with DeviceIdentityTicketType, so both are siblings under the
        // same parent data type.
        datatype.SuperTypeId = NodeId.Create(1165, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris);
        datatype.IsAbstract = false;

        // The definition builder is the one matching this type's name; swapping it would give the
        // node another type's field layout.
        datatype.DataTypeDefinition = new ExtensionObject(DataTypeDefinitions.CreateCompositeIdentityTicketType(context.NamespaceUris), false);
        datatype.Specification = "Part21";

        return datatype;
    }

    /// <summary>
    /// Creates a new DataTypeState instance.
    /// </summary>
    /// <param name="context">The context.</param>
    /// <param name="forInstance">if set to <c>true</c> the instance is being created.</param>
    internal static DataTypeState CreateTicketListType(
        this ISystemContext context,
        bool forInstance = false)
    {
        // Builds the TicketListType data type, a concrete structure that derives straight from the
        // standard Structure type.
        DataTypeState datatype = new DataTypeState();
        datatype.SymbolicName = "TicketListType";
        datatype.NodeId = NodeId.Create(1168, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris);
        datatype.BrowseName = new QualifiedName("TicketListType", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding));
        datatype.DisplayName = new LocalizedText("TicketListType_DisplayName", string.Empty, "TicketListType");
        datatype.WriteMask = AttributeWriteMask.None;
        datatype.UserWriteMask = AttributeWriteMask.None;
        // The supertype id here uses the standard OPC UA namespace, not the onboarding one,
        // because Structure is defined by the base specification.
        datatype.SuperTypeId = NodeId.Create(Opc.Ua.DataTypes.Structure, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        datatype.IsAbstract = false;

        // The structure definition, built against the current namespace table, is stored wrapped
        // in an ExtensionObject because DataTypeDefinition holds that wrapper type.
        datatype.DataTypeDefinition = new ExtensionObject(DataTypeDefinitions.CreateTicketListType(context.NamespaceUris), false);
        datatype.Specification = "Part21";

        return datatype;
    }

    /// <summary>
    /// Creates a new DataTypeState instance.
    /// </summary>
    /// <param name="context">The context.</param>
    /// <param name="forInstance">if set to <c>true</c> the instance is being created.</param>
    internal static DataTypeState CreateManagerDescription(
        this ISystemContext context,
        bool forInstance = false)
    {
        // Builds the ManagerDescription data type; apart from the name, NodeId 1495 and definition
        // it follows the same steps as TicketListType.
        DataTypeState datatype = new DataTypeState();
        datatype.SymbolicName = "ManagerDescription";
        // Its numeric id sits outside the 1165 to 1179 range used by the other nodes in this file,
        // so keep ids exactly as given when editing.
        datatype.NodeId = NodeId.Create(1495, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris);
        datatype.BrowseName = new QualifiedName("ManagerDescription", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding));
        datatype.DisplayName = new LocalizedText("ManagerDescription_DisplayName", string.Empty, "ManagerDescription");
        datatype.WriteMask = AttributeWriteMask.None;
        datatype.UserWriteMask = AttributeWriteMask.None;
        // Like TicketListType, this type derives directly from the standard Structure type in the
        // base namespace.
        datatype.SuperTypeId = NodeId.Create(Opc.Ua.DataTypes.Structure, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        datatype.IsAbstract = false;

        // The definition is created per call, so each call returns a separate DataTypeState whose
        // definition object is not shared with earlier calls.
        datatype.DataTypeDefinition = new ExtensionObject(DataTypeDefinitions.CreateManagerDescription(context.NamespaceUris), false);
        datatype.Specification = "Part21";

        return datatype;
    }

    /// <summary>
    /// Creates a new PropertyState instance.
    /// </summary>
    /// <param name="context">The context.</param>
    /// <param name="parent">The parent.</param>
    /// <param name="forInstance">if set to <c>true</c> the instance is being created.</param>
    internal static PropertyState<ArrayOf<Argument>> CreateRegisterTicketsMethodType_InputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        // Creates the InputArguments property of the RegisterTickets method type as a child of
        // parent; unlike the per-method creators below, its NodeId never depends on the parent.
        PropertyState<ArrayOf<Argument>> property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
        property.SymbolicName = "InputArguments";
        // NodeId 1170 is fixed for every call, whatever forInstance or parent is.
        property.NodeId = NodeId.Create(1170, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris);
        property.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        // NumericId repeats the numeric part of the NodeId set above.
        property.NumericId = 1170;
        // The browse name lives in the standard OPC UA namespace because InputArguments is the
        // standard property name clients look up on any method.
        property.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
        // The display name has an empty key, so only the plain text "InputArguments" is given.
        property.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
        property.WriteMask = AttributeWriteMask.None;
        property.UserWriteMask = AttributeWriteMask.None;
        // Attaches the property to its parent through a HasProperty reference, as the standard
        // layout for method argument lists uses.
        property.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        property.DataType = NodeId.Create(296, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        // The value is a one-dimensional array, matching the Argument array assigned below.
        property.ValueRank = ValueRanks.OneDimension;
        // ArrayDimensions [1] states the fixed length of one element, which matches the single
        // Argument in values; adding a second Argument would need this changed to [2].
        property.ArrayDimensions = [1];
        // Both access levels allow reading the current value only, so clients cannot overwrite the
        // argument list.
        property.AccessLevel = AccessLevels.CurrentRead;
        property.UserAccessLevel = AccessLevels.CurrentRead;
        property.MinimumSamplingInterval = 0;
        property.Historizing = false;

        // The array holds one Argument describing the only input parameter of the method.
        Argument[] values = [
            new Argument()
            {
                // The Tickets parameter is a one-dimensional array whose ArrayDimensions of [0]
                // leaves its length unspecified, so callers may pass any number of tickets.
                Name = "Tickets",
                DataType = NodeId.Create(25726, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                ValueRank = ValueRanks.OneDimension,
                ArrayDimensions = [0],
                Description = LocalizedText.Null
            }
        ];

        // The Argument array is converted to an ArrayOf and wrapped in a Variant, which becomes
        // the property's value.
        property.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(values), false);

        // Only the type-side declaration gets the Mandatory modelling rule; instance copies
        // created with forInstance true are left without one.
        if (!forInstance)
        {
            property.ModellingRuleId = ObjectIds.ModellingRule_Mandatory;
        }

        return property;
    }

    /// <summary>
    /// Creates a new PropertyState instance.
    /// </summary>
    /// <param name="context">The context.</param>
    /// <param name="parent">The parent.</param>
    /// <param name="forInstance">if set to <c>true</c> the instance is being created.</param>
    internal static PropertyState<ArrayOf<Argument>> CreateRegisterTicketsMethodType_OutputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        // Creates the OutputArguments property of the RegisterTickets method type, built the same
        // way as the input property with a fixed NodeId.
        PropertyState<ArrayOf<Argument>> property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
        property.SymbolicName = "OutputArguments";
        // NodeId 1171 directly follows the input property's 1170 and is fixed for every call.
        property.NodeId = NodeId.Create(1171, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris);
        property.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        property.NumericId = 1171;
        property.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
        property.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
        property.WriteMask = AttributeWriteMask.None;
        property.UserWriteMask = AttributeWriteMask.None;
        property.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        property.DataType = NodeId.Create(296, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        property.ValueRank = ValueRanks.OneDimension;
        property.ArrayDimensions = [1];
        property.AccessLevel = AccessLevels.CurrentRead;
        property.UserAccessLevel = AccessLevels.CurrentRead;
        property.MinimumSamplingInterval = 0;
        property.Historizing = false;

        Argument[] values = [
            new Argument()
            {
                // The single output is a one-dimensional Results array with no fixed length, so
                // its size is not constrained here.
                Name = "Results",
                DataType = NodeId.Create(19, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                ValueRank = ValueRanks.OneDimension,
                ArrayDimensions = [0],
                Description = LocalizedText.Null
            }
        ];

        // As with the inputs, the one-element Argument array becomes the property value through
        // ArrayOf and Variant.
        property.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(values), false);

        if (!forInstance)
        {
            property.ModellingRuleId = ObjectIds.ModellingRule_Mandatory;
        }

        return property;
    }

    /// <summary>
    /// Creates a new PropertyState instance.
    /// </summary>
    /// <param name="context">The context.</param>
    /// <param name="parent">The parent.</param>
    /// <param name="forInstance">if set to <c>true</c> the instance is being created.</param>
    internal static PropertyState<ArrayOf<Argument>> CreateUnregisterTicketsMethodType_InputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        // Creates the InputArguments property of the UnregisterTickets method type; it has the
        // same shape as the RegisterTickets input but its own NodeId.
        PropertyState<ArrayOf<Argument>> property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
        property.SymbolicName = "InputArguments";
        // NodeId 1173 is fixed and does not depend on parent or forInstance.
        property.NodeId = NodeId.Create(1173, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris);
        property.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        property.NumericId = 1173;
        property.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
        property.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
        property.WriteMask = AttributeWriteMask.None;
        property.UserWriteMask = AttributeWriteMask.None;
        property.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        property.DataType = NodeId.Create(296, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        property.ValueRank = ValueRanks.OneDimension;
        property.ArrayDimensions = [1];
        property.AccessLevel = AccessLevels.CurrentRead;
        property.UserAccessLevel = AccessLevels.CurrentRead;
        property.MinimumSamplingInterval = 0;
        property.Historizing = false;

        Argument[] values = [
            new Argument()
            {
                // Unregistering takes the same Tickets parameter, with the same data type and
                // open-ended array length, as registering.
                Name = "Tickets",
                DataType = NodeId.Create(25726, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                ValueRank = ValueRanks.OneDimension,
                ArrayDimensions = [0],
                Description = LocalizedText.Null
            }
        ];

        property.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(values), false);

        if (!forInstance)
        {
            property.ModellingRuleId = ObjectIds.ModellingRule_Mandatory;
        }

        return property;
    }

    /// <summary>
    /// Creates a new PropertyState instance.
    /// </summary>
    /// <param name="context">The context.</param>
    /// <param name="parent">The parent.</param>
    /// <param name="forInstance">if set to <c>true</c> the instance is being created.</param>
    internal static PropertyState<ArrayOf<Argument>> CreateUnregisterTicketsMethodType_OutputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        // Creates the OutputArguments property of the UnregisterTickets method type with the fixed
        // NodeId 1174.
        PropertyState<ArrayOf<Argument>> property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
        property.SymbolicName = "OutputArguments";
        property.NodeId = NodeId.Create(1174, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris);
        property.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        property.NumericId = 1174;
        property.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
        property.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
        property.WriteMask = AttributeWriteMask.None;
        property.UserWriteMask = AttributeWriteMask.None;
        property.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        property.DataType = NodeId.Create(296, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        property.ValueRank = ValueRanks.OneDimension;
        property.ArrayDimensions = [1];
        property.AccessLevel = AccessLevels.CurrentRead;
        property.UserAccessLevel = AccessLevels.CurrentRead;
        property.MinimumSamplingInterval = 0;
        property.Historizing = false;

        Argument[] values = [
            new Argument()
            {
                // Unregistering returns the same Results parameter shape as registering.
                Name = "Results",
                DataType = NodeId.Create(19, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                ValueRank = ValueRanks.OneDimension,
                ArrayDimensions = [0],
                Description = LocalizedText.Null
            }
        ];

        property.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(values), false);

        if (!forInstance)
        {
            property.ModellingRuleId = ObjectIds.ModellingRule_Mandatory;
        }

        return property;
    }

    /// <summary>
    /// Creates a new ObjectTypeState instance.
    /// </summary>
    /// <param name="context">The context.</param>
    /// <param name="forInstance">if set to <c>true</c> the instance is being created.</param>
    internal static BaseObjectTypeState CreateDeviceRegistrarAdminType(
        this ISystemContext context,
        bool forInstance = false)
    {
        // Builds the DeviceRegistrarAdminType object type and all four of its children in one
        // call; the returned node already contains them.
        BaseObjectTypeState objectType = new BaseObjectTypeState();
        objectType.SymbolicName = "DeviceRegistrarAdminType";
        objectType.NodeId = NodeId.Create(1175, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris);
        objectType.BrowseName = new QualifiedName("DeviceRegistrarAdminType", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding));
        objectType.DisplayName = new LocalizedText("DeviceRegistrarAdminType_DisplayName", string.Empty, "DeviceRegistrarAdminType");
        objectType.WriteMask = AttributeWriteMask.None;
        objectType.UserWriteMask = AttributeWriteMask.None;
        // Deriving from FolderType makes this object type a specialised folder in the type
        // hierarchy.
        objectType.SuperTypeId = NodeId.Create(Opc.Ua.ObjectTypes.FolderType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        objectType.IsAbstract = false;

        // Specification is set before the children are added; the children do not read it, so this
        // order is not required by the code.
        objectType.Specification = "Part21";

        // Each child creator receives this object type as parent and the same forInstance flag, so
        // a type build marks every child Mandatory and an instance build does not.
        objectType.AddChild(context.CreateDeviceRegistrarAdminType_RegisterTickets(objectType, forInstance));
        objectType.AddChild(context.CreateDeviceRegistrarAdminType_UnregisterTickets(objectType, forInstance));
        // TicketAuthorities and DeviceIdentityAuthorities are created by their own creators,
        // following the same parent and flag pattern as the two methods.
        objectType.AddChild(context.CreateDeviceRegistrarAdminType_TicketAuthorities(objectType, forInstance));
        objectType.AddChild(context.CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities(objectType, forInstance));

        // Only the type build is flagged as part of the type hierarchy; an instance build leaves
        // IsPartOfTypeHierarchy unchanged.
        if (!forInstance)
        {
            objectType.IsPartOfTypeHierarchy = true;
        }

        return objectType;
    }

    /// <summary>
    /// Creates a new MethodState instance.
    /// </summary>
    /// <param name="context">The context.</param>
    /// <param name="parent">The parent.</param>
    /// <param name="forInstance">if set to <c>true</c> the instance is being created.</param>
    internal static RegisterTicketsMethodState CreateDeviceRegistrarAdminType_RegisterTickets(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        // Builds the RegisterTickets method under parent and gives it input and output argument
        // properties chosen according to parent.
        RegisterTicketsMethodState method = new RegisterTicketsMethodState(parent);
        method.SymbolicName = "RegisterTickets";
        // 1176 is the default id, kept for the type declaration and for instances under any parent
        // other than the two checked next.
        method.NodeId = NodeId.Create(1176, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris);
        // Renumbering only happens for instance builds with a parent, so a type build always keeps
        // 1176 even if its parent happens to have one of the matched ids.
        if (forInstance && parent != null)
        {
            // Example: with forInstance true and a parent whose NodeId is 1265 in the onboarding
            // namespace, the method becomes 1266; with parent 1350 it becomes 1351.
            if (parent.NodeId.Equals(NodeId.Create(1265, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris)))
            {
                method.NodeId = NodeId.Create(1266, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris);
            }
            else if (parent.NodeId.Equals(NodeId.Create(1350, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris)))
            {
                method.NodeId = NodeId.Create(1351, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris);
            }
        }
        // MethodDeclarationId always points back to 1176, so every instance copy refers to the
        // same declaration on the type whatever NodeId it received above.
        method.MethodDeclarationId = NodeId.Create(1176, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris);
        method.BrowseName = new QualifiedName("RegisterTickets", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding));
        // The display name key is prefixed with the owning type name, while the default text is
        // the plain method name.
        method.DisplayName = new LocalizedText("DeviceRegistrarAdminType_RegisterTickets_DisplayName", string.Empty, "RegisterTickets");
        // NumericId stays 1176 even when NodeId was renumbered above.
        method.NumericId = 1176;
        method.WriteMask = AttributeWriteMask.None;
        method.UserWriteMask = AttributeWriteMask.None;
        // The method hangs off its parent through a HasComponent reference.
        method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        // Both flags start true, so the method is advertised as callable by any user until
        // something changes them.
        method.Executable = true;
        method.UserExecutable = true;

        // The argument properties follow the same three-way choice as the NodeId: a builder
        // specific to parent 1265, one specific to parent 1350, or the type's own builder.
        if (forInstance && parent != null)
        {
            // For parent 1265 the input arguments come from the DeviceRegistrarType Administration
            // builder, with the method itself passed as the property's parent.
            if (parent.NodeId.Equals(NodeId.Create(1265, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris)))
            {
                method.CreateOrReplaceInputArguments(context, context.CreateDeviceRegistrarType_Administration_RegisterTickets_InputArguments(method, true), false);
            }
            else if (parent.NodeId.Equals(NodeId.Create(1350, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris)))
            {
                method.CreateOrReplaceInputArguments(context, context.CreateDeviceRegistrar_Administration_RegisterTickets_InputArguments(method, true), false);
            }
            else
            {
                // An instance under any other parent reuses the type's input builder with
                // forInstance true, so it gets NodeId 1177 and no modelling rule.
                method.CreateOrReplaceInputArguments(context, context.CreateDeviceRegistrarAdminType_RegisterTickets_InputArguments(method, true), false);
            }
        }
        else
        {
            // A type build, or a call with no parent, uses the type's builder and passes
            // forInstance through, so a type build gets the Mandatory rule on the property.
            method.CreateOrReplaceInputArguments(context, context.CreateDeviceRegistrarAdminType_RegisterTickets_InputArguments(method, forInstance), false);
        }
        // Output arguments repeat the input selection exactly, so any new parent id added to one
        // chain must be added to both.
        if (forInstance && parent != null)
        {
            if (parent.NodeId.Equals(NodeId.Create(1265, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris)))
            {
                method.CreateOrReplaceOutputArguments(context, context.CreateDeviceRegistrarType_Administration_RegisterTickets_OutputArguments(method, true), false);
            }
            else if (parent.NodeId.Equals(NodeId.Create(1350, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris)))
            {
                method.CreateOrReplaceOutputArguments(context, context.CreateDeviceRegistrar_Administration_RegisterTickets_OutputArguments(method, true), false);
            }
            else
            {
                method.CreateOrReplaceOutputArguments(context, context.CreateDeviceRegistrarAdminType_RegisterTickets_OutputArguments(method, true), false);
            }
        }
        else
        {
            method.CreateOrReplaceOutputArguments(context, context.CreateDeviceRegistrarAdminType_RegisterTickets_OutputArguments(method, forInstance), false);
        }

        // The method itself is marked Mandatory only when declared on the type.
        if (!forInstance)
        {
            method.ModellingRuleId = ObjectIds.ModellingRule_Mandatory;
        }

        return method;
    }

    /// <summary>
    /// Creates a new PropertyState instance.
    /// </summary>
    /// <param name="context">The context.</param>
    /// <param name="parent">The parent.</param>
    /// <param name="forInstance">if set to <c>true</c> the instance is being created.</param>
    internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarAdminType_RegisterTickets_InputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        // Creates the InputArguments property of RegisterTickets on DeviceRegistrarAdminType,
        // renumbering it for the same two parents as the method.
        PropertyState<ArrayOf<Argument>> property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
        property.SymbolicName = "InputArguments";
        // 1177 is used for the type declaration and for instance builds under other parents.
        property.NodeId = NodeId.Create(1177, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris);
        // Here parent is the method node, so these comparisons succeed only when the method's own
        // NodeId is 1265 or 1350, not its owning object.
        if (forInstance && parent != null)
        {
            if (parent.NodeId.Equals(NodeId.Create(1265, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris)))
            {
                property.NodeId = NodeId.Create(1267, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris);
            }
            else if (parent.NodeId.Equals(NodeId.Create(1350, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris)))
            {
                property.NodeId = NodeId.Create(1352, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris);
            }
        }
        property.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        // NumericId remains 1177 even when NodeId was set to 1267 or 1352 above.
        property.NumericId = 1177;
        property.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
        property.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
        property.WriteMask = AttributeWriteMask.None;
        property.UserWriteMask = AttributeWriteMask.None;
        property.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        property.DataType = NodeId.Create(296, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        property.ValueRank = ValueRanks.OneDimension;
        property.ArrayDimensions = [1];
        property.AccessLevel = AccessLevels.CurrentRead;
        property.UserAccessLevel = AccessLevels.CurrentRead;
        property.MinimumSamplingInterval = 0;
        property.Historizing = false;

        Argument[] values = [
            new Argument()
            {
                // The parameter definition is identical to the one on the RegisterTickets method
                // type, keeping the declaration and its method type consistent.
                Name = "Tickets",
                DataType = NodeId.Create(25726, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                ValueRank = ValueRanks.OneDimension,
                ArrayDimensions = [0],
                Description = LocalizedText.Null
            }
        ];

        property.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(values), false);

        // Called with forInstance true from every instance branch of the method creator, so
        // instance copies never get the Mandatory rule here.
        if (!forInstance)
        {
            property.ModellingRuleId = ObjectIds.ModellingRule_Mandatory;
        }

        return property;
    }

    /// <summary>
    /// Creates a new PropertyState instance.
    /// </summary>
    /// <param name="context">The context.</param>
    /// <param name="parent">The parent.</param>
    /// <param name="forInstance">if set to <c>true</c> the instance is being created.</param>
    internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarAdminType_RegisterTickets_OutputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        // Creates the OutputArguments property of RegisterTickets on DeviceRegistrarAdminType,
        // mirroring the input property with ids 1178, 1268 and 1353.
        PropertyState<ArrayOf<Argument>> property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
        property.SymbolicName = "OutputArguments";
        // Default id 1178 applies to type builds and to instances whose parent matches neither id
        // checked below.
        property.NodeId = NodeId.Create(1178, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris);
        // Example: forInstance true with parent NodeId 1350 gives 1353; with parent 1265 it gives
        // 1268.
        if (forInstance && parent != null)
        {
            if (parent.NodeId.Equals(NodeId.Create(1265, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris)))
            {
                property.NodeId = NodeId.Create(1268, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris);
            }
            else if (parent.NodeId.Equals(NodeId.Create(1350, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris)))
            {
                property.NodeId = NodeId.Create(1353, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris);
            }
        }
        property.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        // NumericId keeps the declaration value 1178 regardless of the renumbering above.
        property.NumericId = 1178;
        property.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
        property.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
        property.WriteMask = AttributeWriteMask.None;
        property.UserWriteMask = AttributeWriteMask.None;
        property.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        property.DataType = NodeId.Create(296, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        property.ValueRank = ValueRanks.OneDimension;
        property.ArrayDimensions = [1];
        property.AccessLevel = AccessLevels.CurrentRead;
        property.UserAccessLevel = AccessLevels.CurrentRead;
        property.MinimumSamplingInterval = 0;
        property.Historizing = false;

        Argument[] values = [
            new Argument()
            {
                // The Results output matches the RegisterTickets method type's output definition.
                Name = "Results",
                DataType = NodeId.Create(19, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                ValueRank = ValueRanks.OneDimension,
                ArrayDimensions = [0],
                Description = LocalizedText.Null
            }
        ];

        property.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(values), false);

        // Only the declaration on the type is marked Mandatory.
        if (!forInstance)
        {
            property.ModellingRuleId = ObjectIds.ModellingRule_Mandatory;
        }

        return property;
    }

    /// <summary>
    /// Creates a new MethodState instance.
    /// </summary>
    /// <param name="context">The context.</param>
    /// <param name="parent">The parent.</param>
    /// <param name="forInstance">if set to <c>true</c> the instance is being created.</param>
    internal static UnregisterTicketsMethodState CreateDeviceRegistrarAdminType_UnregisterTickets(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        // Builds the UnregisterTickets method with the same parent-dependent numbering and
        // argument selection as RegisterTickets, using ids 1179, 1269 and 1354.
        UnregisterTicketsMethodState method = new UnregisterTicketsMethodState(parent);
        method.SymbolicName = "UnregisterTickets";
        // 1179 is kept for type builds and for instances under parents other than 1265 and 1350.
        method.NodeId = NodeId.Create(1179, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris);
        // Example: forInstance true with parent 1265 gives 1269; with parent 1350 it gives 1354.
        if (forInstance && parent != null)
        {
            if (parent.NodeId.Equals(NodeId.Create(1265, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris)))
            {
                method.NodeId = NodeId.Create(1269, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris);
            }
            else if (parent.NodeId.Equals(NodeId.Create(1350, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris)))
            {
                method.NodeId = NodeId.Create(1354, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris);
            }
        }
        // Every copy points back to the declaration 1179, whatever NodeId it received above.
        method.MethodDeclarationId = NodeId.Create(1179, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris);
        method.BrowseName = new QualifiedName("UnregisterTickets", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding));
        method.DisplayName = new LocalizedText("DeviceRegistrarAdminType_UnregisterTickets_DisplayName", string.Empty, "UnregisterTickets");
        method.NumericId = 1179;
        method.WriteMask = AttributeWriteMask.None;
        method.UserWriteMask = AttributeWriteMask.None;
        method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        method.Executable = true;
        method.UserExecutable = true;

        // Input arguments come from the builder matching parent 1265, parent 1350, or otherwise
        // the type's own UnregisterTickets builder.
        if (forInstance && parent != null)
        {
            if (parent.NodeId.Equals(NodeId.Create(1265, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris)))
            {
                method.CreateOrReplaceInputArguments(context, context.CreateDeviceRegistrarType_Administration_UnregisterTickets_InputArguments(method, true), false);
            }
            else if (parent.NodeId.Equals(NodeId.Create(1350, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris)))
            {
                method.CreateOrReplaceInputArguments(context, context.CreateDeviceRegistrar_Administration_UnregisterTickets_InputArguments(method, true), false);
            }
            else
            {
                // An instance under any other parent reuses the type's input builder with
                // forInstance true, so it gets no modelling rule.
                method.CreateOrReplaceInputArguments(context, context.CreateDeviceRegistrarAdminType_UnregisterTickets_InputArguments(method, true), false);
            }
        }
        else
        {
            // Type builds, or calls with no parent, pass forInstance through to the type's input
            // builder.
            method.CreateOrReplaceInputArguments(context, context.CreateDeviceRegistrarAdminType_UnregisterTickets_InputArguments(method, forInstance), false);
        }
        // Output selection must stay in step with the input selection above, branch for branch.
        if (forInstance && parent != null)
        {
            if (parent.NodeId.Equals(NodeId.Create(1265, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris)))
            {
                method.CreateOrReplaceOutputArguments(context, context.CreateDeviceRegistrarType_Administration_UnregisterTickets_OutputArguments(method, true), false);
            }
            else if (parent.NodeId.Equals(NodeId.Create(1350, Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris)))
            {
                method.CreateOrReplaceOutputArguments(context, context.CreateDeviceRegistrar_Administration_UnregisterTickets_OutputArguments(method, true), false);
            }
            else
            {
                method.CreateOrReplaceOutputArguments(context, context.CreateDeviceRegistrarAdminType_UnregisterTickets_OutputArguments(method, true), false);
            }
        }
        else
        {
            // The type's output builder is used for type builds and parentless calls.
            method.CreateOrReplaceOutputArguments(context, context.CreateDeviceRegistrarAdminType_UnregisterTickets_OutputArguments(method, forInstance), false);
        }

        // The method is marked Mandatory only on the type declaration.
        if (!forInstance)
        {
            method.ModellingRuleId = ObjectIds.ModellingRule_Mandatory;
        }

        // The returned method already holds its input and output argument properties; callers add
        // it to the parent themselves, as the object type creator does with AddChild.
        return method;
    }

        #endregion
    #endregion

    }
}
#endregion
