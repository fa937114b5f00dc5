/*
 * Builds the address-space nodes for key-credential methods and their InputArguments and
 * OutputArguments properties. Each builder reads context.NamespaceUris to turn numeric ids into
 * NodeIds, fills in fixed attributes and returns a new node. The two method builders call the
 * argument builders with the new method node as parent and attach the results through
 * CreateOrReplaceInputArguments or CreateOrReplaceOutputArguments. The forInstance flag controls
 * two things: only type declarations (forInstance false) get a modelling rule, and an instance
 * under a parent whose NodeId is GDS id 61 gets alternate NodeIds and argument lists.
 */
using System;

namespace Opc.Ua.Gds;

public static partial class OpcUaGdsExtensions
{
    /// <summary>
    /// Creates a new instance.
    /// </summary>
    internal static KeyCredentialFinishRequestMethodState CreateKeyCredentialServiceType_FinishRequest(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        // The caller's parent goes only to the constructor. The new method node then becomes the
        // parent of both argument properties built below.
        KeyCredentialFinishRequestMethodState node = new KeyCredentialFinishRequestMethodState(parent);
        node.SymbolicName = "FinishRequest";
        // The default NodeId is 1026 in the GDS namespace, with its index looked up by URI in
        // context.NamespaceUris. A null context throws NullReferenceException here, even though
        // this is an extension method.
        node.NodeId = NodeId.Create(1026u, Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        // NodeId remapping needs both forInstance and a non-null parent. An instance with a null
        // parent keeps 1026, and parent.NodeId is never read in that case.
        if (forInstance && parent != null)
        {
            // The id 61 is resolved against the same namespace table as the parent. For example,
            // if the GDS URI sits at index 2, the parent must be ns=2;i=61 to match.
            if (parent.NodeId.Equals(NodeId.Create(61u, Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
            {
                node.NodeId = NodeId.Create(196u, Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            }
        }

        // MethodDeclarationId stays 1026 even when NodeId was changed to 196. An instance under
        // the id 61 parent therefore still refers back to the declaration node.
        node.MethodDeclarationId = NodeId.Create(1026u, Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        // GetIndexOrAppend adds the GDS URI to the table if it is missing, so this line can grow
        // context.NamespaceUris. The method's browse name uses the GDS namespace, unlike the
        // argument properties, whose browse names use the core namespace.
        node.BrowseName = new QualifiedName("FinishRequest", context.NamespaceUris.GetIndexOrAppend(Gds.Namespaces.OpcUaGds));
        // The first argument is a lookup key for localized text, the locale is left empty, and
        // "FinishRequest" is the text used when no translation applies.
        node.DisplayName = new LocalizedText("KeyCredentialServiceType_FinishRequest_DisplayName", string.Empty, "FinishRequest");
        node.NumericId = 1026u;
        // Both masks are None, so no attribute of the method node is declared writable through the
        // address space.
        node.WriteMask = AttributeWriteMask.None;
        node.UserWriteMask = AttributeWriteMask.None;
        node.ReferenceTypeId = NodeId.Create(ReferenceTypeIds.HasComponent, Namespaces.OpcUa, context.NamespaceUris);
        node.Executable = true;
        node.UserExecutable = true;
        // EncryptionRequired is the OPC UA access-restriction bit that limits this method to
        // sessions on encrypted channels.
        node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
        // There are two role entries: the anonymous well-known role may only browse, and the role
        // with numeric id 1718 in the GDS namespace may browse and call. A role not listed here
        // gets nothing from this array.
        node.RolePermissions = new RolePermissionType[] {
            new RolePermissionType() {
                // The anonymous role id is a core-namespace id, so its index comes from the core
                // namespace URI and not the GDS one.
                RoleId = new NodeId(ObjectIds.WellKnownRole_Anonymous, context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa)),
                Permissions = (uint)PermissionType.Browse
            },
            new RolePermissionType() {
                RoleId = new NodeId(1718u, context.NamespaceUris.GetIndexOrAppend(Gds.Namespaces.OpcUaGds)),
                Permissions = (uint)(PermissionType.Browse | PermissionType.Call)
            }
        };
        // This is a three-way choice. An instance under the id 61 parent takes the placeholder
        // argument list. Any other instance with a parent takes the service-type list with true.
        // Everything else, meaning a type declaration or an instance with a null parent, passes
        // forInstance through unchanged.
        if (forInstance && parent != null)
        {
            if (parent.NodeId.Equals(NodeId.Create(61u, Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
            {
                // By this point node.NodeId has already been changed to 196 by the earlier remap,
                // so the placeholder builder sees that id on its parent.
                node.CreateOrReplaceInputArguments(context, CreateKeyCredentialManagementFolderType_ServiceName_Placeholder_FinishRequest_InputArguments(context, node, true), false);
            }
            else
            {
                // Passing true is the same as passing forInstance, because this branch is reached
                // only when forInstance is true.
                node.CreateOrReplaceInputArguments(context, CreateKeyCredentialServiceType_FinishRequest_InputArguments(context, node, true), false);
            }
        }
        else
        {
            // When forInstance is false, the property built here gets the Mandatory rule. When
            // forInstance is true with a null parent, it gets no rule.
            node.CreateOrReplaceInputArguments(context, CreateKeyCredentialServiceType_FinishRequest_InputArguments(context, node, forInstance), false);
        }

        // The branch structure repeats the input selection, so inputs and outputs are always taken
        // from the same family of builders for a given parent.
        if (forInstance && parent != null)
        {
            if (parent.NodeId.Equals(NodeId.Create(61u, Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
            {
                node.CreateOrReplaceOutputArguments(context, CreateKeyCredentialManagementFolderType_ServiceName_Placeholder_FinishRequest_OutputArguments(context, node, true), false);
            }
            else
            {
                node.CreateOrReplaceOutputArguments(context, CreateKeyCredentialServiceType_FinishRequest_OutputArguments(context, node, true), false);
            }
        }
        else
        {
            node.CreateOrReplaceOutputArguments(context, CreateKeyCredentialServiceType_FinishRequest_OutputArguments(context, node, forInstance), false);
        }

        // Only the type declaration carries a modelling rule. Mandatory means each instance of the
        // owning type is expected to have this method.
        if (!forInstance)
        {
            // The single-argument NodeId constructor gives a namespace-0 id, so the rule id does
            // not depend on the namespace table.
            node.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
        }

        return node;
    }

    /// <summary>
    /// Creates a new instance.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateKeyCredentialServiceType_FinishRequest_InputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        // This creates a property whose value is an array of Argument structures, built through
        // the Argument structure builder. The whole array is assigned at once further down.
        PropertyState<ArrayOf<Argument>> node = PropertyState<ArrayOf<Argument>>.With<Opc.Ua.StructureBuilder<Argument>>(parent);

        node.SymbolicName = "InputArguments";
        // The default is 1027. When called from the FinishRequest builder, the parent is that
        // method node with id 1026, so the id 61 test below does not match and 1027 is kept.
        node.NodeId = NodeId.Create(1027u, Gds.Namespaces.OpcUaGds, context.NamespaceUris);

        if (forInstance && parent != null)
        {
            if (parent.NodeId.Equals(NodeId.Create(61u, Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
            {
                // The id 202 is used only when forInstance is true and the caller passes a parent
                // whose own NodeId is GDS id 61.
                node.NodeId = NodeId.Create(202u, Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            }
        }

        // The core PropertyType, together with the HasProperty reference below, is how OPC UA
        // attaches an argument list to a method.
        node.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
        node.NumericId = 1027u;
        // The browse name uses the core namespace because InputArguments is the standard browse
        // name clients look up to read a method's signature. The DisplayName has no lookup key.
        node.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
        node.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
        node.WriteMask = AttributeWriteMask.None;
        node.UserWriteMask = AttributeWriteMask.None;
        node.ReferenceTypeId = NodeId.Create(ReferenceTypeIds.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
        node.DataType = NodeId.Create(DataTypes.Argument, Namespaces.OpcUa, context.NamespaceUris);
        // ArrayDimensions {2} is the declared length and matches the two Argument entries in the
        // value. Adding or removing an argument means updating both.
        node.ValueRank = ValueRanks.OneDimension;
        node.ArrayDimensions = new uint[] { 2 };
        // The value is read-only: only CurrentRead is granted, and both write masks are None.
        node.AccessLevel = AccessLevels.CurrentRead;
        node.UserAccessLevel = AccessLevels.CurrentRead;
        node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
        node.Historizing = false;
        // There are two scalar inputs, in order: RequestId as NodeId and CancelRequest as Boolean.
        // Callers of an OPC UA method pass inputs by position, so this order is part of the
        // contract. Each DataType id is resolved in the core namespace.
        node.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] { new Argument() { Name = "RequestId", DataType = NodeId.Create(DataTypes.NodeId, Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }, new Argument() { Name = "CancelRequest", DataType = NodeId.Create(DataTypes.Boolean, Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null } }), false);

        // The rule is set only on the declaration, so an instance's argument property carries no
        // modelling rule.
        if (!forInstance)
        {
            node.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
        }

        return node;
    }

    /// <summary>
    /// Creates a new instance.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateKeyCredentialServiceType_FinishRequest_OutputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        PropertyState<ArrayOf<Argument>> node = PropertyState<ArrayOf<Argument>>.With<Opc.Ua.StructureBuilder<Argument>>(parent);

        node.SymbolicName = "OutputArguments";
        // The default is 1028. It is replaced only under the same condition that gives the input
        // property 202.
        node.NodeId = NodeId.Create(1028u, Gds.Namespaces.OpcUaGds, context.NamespaceUris);

        // The same remap as the input builder, written as one condition. The short-circuit &&
        // means parent.NodeId is never read when parent is null. The override is 203.
        if (forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(61u, Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
        {
            node.NodeId = NodeId.Create(203u, Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        }

        node.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
        node.NumericId = 1028u;
        // The browse name uses the core namespace, like the input property, so OutputArguments
        // resolves under its standard name.
        node.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
        node.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
        node.WriteMask = AttributeWriteMask.None;
        node.UserWriteMask = AttributeWriteMask.None;
        node.ReferenceTypeId = NodeId.Create(ReferenceTypeIds.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
        node.DataType = NodeId.Create(DataTypes.Argument, Namespaces.OpcUa, context.NamespaceUris);
        node.ValueRank = ValueRanks.OneDimension;
        // ArrayDimensions {5} matches the five Argument entries assigned below.
        node.ArrayDimensions = new uint[] { 5 };
        node.AccessLevel = AccessLevels.CurrentRead;
        node.UserAccessLevel = AccessLevels.CurrentRead;
        node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
        node.Historizing = false;
        // There are five outputs, in order: CredentialId (String), CredentialSecret (ByteString),
        // CertificateThumbprint (String), SecurityPolicyUri (String) and GrantedRoles.
        // GrantedRoles is the only array: it has one dimension and ArrayDimensions new uint[1],
        // which is {0}, and OPC UA reads a 0 dimension as unspecified length.
        node.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] { new Argument() { Name = "CredentialId", DataType = NodeId.Create(DataTypes.String, Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }, new Argument() { Name = "CredentialSecret", DataType = NodeId.Create(DataTypes.ByteString, Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }, new Argument() { Name = "CertificateThumbprint", DataType = NodeId.Create(DataTypes.String, Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }, new Argument() { Name = "SecurityPolicyUri", DataType = NodeId.Create(DataTypes.String, Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }, new Argument() { Name = "GrantedRoles", DataType = NodeId.Create(DataTypes.NodeId, Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[1], Description = LocalizedText.Null } }), false);

        // This matches the input property: Mandatory is set only when building the declaration.
        if (!forInstance)
        {
            node.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
        }

        return node;
    }

    /// <summary>
    /// Creates a new instance.
    /// </summary>
    internal static KeyCredentialRevokeMethodState CreateKeyCredentialServiceType_Revoke(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        // Revoke is built like FinishRequest but with no parent-based remap. Its NodeId and
        // MethodDeclarationId are 1029 whatever parent or forInstance is passed.
        KeyCredentialRevokeMethodState node = new KeyCredentialRevokeMethodState(parent);
        node.SymbolicName = "Revoke";
        node.NodeId = NodeId.Create(1029u, Gds.Namespaces.OpcUaGds, context.NamespaceUris);

        node.MethodDeclarationId = NodeId.Create(1029u, Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        node.BrowseName = new QualifiedName("Revoke", context.NamespaceUris.GetIndexOrAppend(Gds.Namespaces.OpcUaGds));
        node.DisplayName = new LocalizedText("KeyCredentialServiceType_Revoke_DisplayName", string.Empty, "Revoke");
        node.NumericId = 1029u;
        node.WriteMask = AttributeWriteMask.None;
        node.UserWriteMask = AttributeWriteMask.None;
        node.ReferenceTypeId = NodeId.Create(ReferenceTypeIds.HasComponent, Namespaces.OpcUa, context.NamespaceUris);
        node.Executable = true;
        node.UserExecutable = true;
        // Revoke uses the same restriction and the same two role entries as FinishRequest:
        // browse-only for anonymous, browse and call for role 1718.
        node.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
        node.RolePermissions = new RolePermissionType[] {
            new RolePermissionType() {
                RoleId = new NodeId(ObjectIds.WellKnownRole_Anonymous, context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa)),
                Permissions = (uint)PermissionType.Browse
            },
            new RolePermissionType() {
                RoleId = new NodeId(1718u, context.NamespaceUris.GetIndexOrAppend(Gds.Namespaces.OpcUaGds)),
                Permissions = (uint)(PermissionType.Browse | PermissionType.Call)
            }
        };

        // Only an input list is created; Revoke gets no OutputArguments property. forInstance is
        // passed through, so the property's NodeId stays 1030 in every case.
        node.CreateOrReplaceInputArguments(context, CreateKeyCredentialServiceType_Revoke_InputArguments(context, node, forInstance), false);

        if (!forInstance)
        {
            // Revoke is Optional, unlike FinishRequest's Mandatory, so instances of the type may
            // leave it out. Its argument property is still Mandatory, meaning it is required
            // whenever the method is present.
            node.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Optional);
        }

        return node;
    }

    /// <summary>
    /// Creates a new instance.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateKeyCredentialServiceType_Revoke_InputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        PropertyState<ArrayOf<Argument>> node = PropertyState<ArrayOf<Argument>>.With<Opc.Ua.StructureBuilder<Argument>>(parent);

        node.SymbolicName = "InputArguments";
        // The id is fixed at 1030, and this builder has no parent check, so instance and
        // declaration get the same NodeId.
        node.NodeId = NodeId.Create(1030u, Gds.Namespaces.OpcUaGds, context.NamespaceUris);

        node.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
        node.NumericId = 1030u;
        node.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
        node.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
        node.WriteMask = AttributeWriteMask.None;
        node.UserWriteMask = AttributeWriteMask.None;
        node.ReferenceTypeId = NodeId.Create(ReferenceTypeIds.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
        node.DataType = NodeId.Create(DataTypes.Argument, Namespaces.OpcUa, context.NamespaceUris);
        node.ValueRank = ValueRanks.OneDimension;
        // ArrayDimensions {1} matches the single CredentialId entry.
        node.ArrayDimensions = new uint[] { 1 };
        node.AccessLevel = AccessLevels.CurrentRead;
        node.UserAccessLevel = AccessLevels.CurrentRead;
        node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
        node.Historizing = false;
        // The one input, CredentialId, is a String, the same name and type as the first
        // FinishRequest output, so a value returned there has the type expected here.
        node.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] { new Argument() { Name = "CredentialId", DataType = NodeId.Create(DataTypes.String, Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null } }), false);

        if (!forInstance)
        {
            node.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
        }

        return node;
    }

    /// <summary>
    /// Creates a new instance.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateKeyCredentialStartRequestMethodType_InputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        // This is an argument builder for the StartRequest method type. Parent is used only for
        // the With call, and there is no remap: the NodeId is always 1032.
        PropertyState<ArrayOf<Argument>> node = PropertyState<ArrayOf<Argument>>.With<Opc.Ua.StructureBuilder<Argument>>(parent);

        node.SymbolicName = "InputArguments";
        node.NodeId = NodeId.Create(1032u, Gds.Namespaces.OpcUaGds, context.NamespaceUris);

        node.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
        node.NumericId = 1032u;
        node.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
        node.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
        node.WriteMask = AttributeWriteMask.None;
        node.UserWriteMask = AttributeWriteMask.None;
        node.ReferenceTypeId = NodeId.Create(ReferenceTypeIds.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
        node.DataType = NodeId.Create(DataTypes.Argument, Namespaces.OpcUa, context.NamespaceUris);
        node.ValueRank = ValueRanks.OneDimension;
        // ArrayDimensions {4} matches the four arguments: ApplicationUri, PublicKey,
        // SecurityPolicyUri and RequestedRoles.
        node.ArrayDimensions = new uint[] { 4 };
        node.AccessLevel = AccessLevels.CurrentRead;
        node.UserAccessLevel = AccessLevels.CurrentRead;
        node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
        node.Historizing = false;
        // PublicKey is a ByteString, the two URIs are Strings, and RequestedRoles is a NodeId
        // array with a {0} dimension, so any number of role ids can be given.
        node.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] { new Argument() { Name = "ApplicationUri", DataType = NodeId.Create(DataTypes.String, Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }, new Argument() { Name = "PublicKey", DataType = NodeId.Create(DataTypes.ByteString, Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }, new Argument() { Name = "SecurityPolicyUri", DataType = NodeId.Create(DataTypes.String, Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }, new Argument() { Name = "RequestedRoles", DataType = NodeId.Create(DataTypes.NodeId, Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[1], Description = LocalizedText.Null } }), false);

        if (!forInstance)
        {
            node.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
        }

        return node;
    }

    /// <summary>
    /// Creates a new instance.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateKeyCredentialStartRequestMethodType_OutputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        PropertyState<ArrayOf<Argument>> node = PropertyState<ArrayOf<Argument>>.With<Opc.Ua.StructureBuilder<Argument>>(parent);

        node.SymbolicName = "OutputArguments";
        // The id is fixed at 1033 with no parent check. The property holds the method type's
        // single output.
        node.NodeId = NodeId.Create(1033u, Gds.Namespaces.OpcUaGds, context.NamespaceUris);

        node.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
        node.NumericId = 1033u;
        node.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
        node.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
        node.WriteMask = AttributeWriteMask.None;
        node.UserWriteMask = AttributeWriteMask.None;
        node.ReferenceTypeId = NodeId.Create(ReferenceTypeIds.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
        node.DataType = NodeId.Create(DataTypes.Argument, Namespaces.OpcUa, context.NamespaceUris);
        node.ValueRank = ValueRanks.OneDimension;
        node.ArrayDimensions = new uint[] { 1 };
        node.AccessLevel = AccessLevels.CurrentRead;
        node.UserAccessLevel = AccessLevels.CurrentRead;
        node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
        node.Historizing = false;
        // RequestId is declared as a NodeId, the same type as the RequestId input of both
        // FinishRequest argument lists, so the value returned here can be passed to that call.
        node.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] { new Argument() { Name = "RequestId", DataType = NodeId.Create(DataTypes.NodeId, Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null } }), false);

        if (!forInstance)
        {
            node.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
        }

        return node;
    }

    /// <summary>
    /// Creates a new instance.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateKeyCredentialFinishRequestMethodType_InputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        // This list is identical to the service type's FinishRequest inputs but lives at fixed id
        // 1035 with no remap. The two lists are built separately, so editing one does not change
        // the other.
        PropertyState<ArrayOf<Argument>> node = PropertyState<ArrayOf<Argument>>.With<Opc.Ua.StructureBuilder<Argument>>(parent);

        node.SymbolicName = "InputArguments";
        node.NodeId = NodeId.Create(1035u, Gds.Namespaces.OpcUaGds, context.NamespaceUris);

        node.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
        node.NumericId = 1035u;
        node.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
        node.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
        node.WriteMask = AttributeWriteMask.None;
        node.UserWriteMask = AttributeWriteMask.None;
        node.ReferenceTypeId = NodeId.Create(ReferenceTypeIds.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
        node.DataType = NodeId.Create(DataTypes.Argument, Namespaces.OpcUa, context.NamespaceUris);
        node.ValueRank = ValueRanks.OneDimension;
        // ArrayDimensions {2} matches RequestId and CancelRequest.
        node.ArrayDimensions = new uint[] { 2 };
        node.AccessLevel = AccessLevels.CurrentRead;
        node.UserAccessLevel = AccessLevels.CurrentRead;
        node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
        node.Historizing = false;
        node.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] { new Argument() { Name = "RequestId", DataType = NodeId.Create(DataTypes.NodeId, Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }, new Argument() { Name = "CancelRequest", DataType = NodeId.Create(DataTypes.Boolean, Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null } }), false);

        if (!forInstance)
        {
            node.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
        }

        return node;
    }

    /// <summary>
    /// Creates a new instance.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateKeyCredentialFinishRequestMethodType_OutputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        PropertyState<ArrayOf<Argument>> node = PropertyState<ArrayOf<Argument>>.With<Opc.Ua.StructureBuilder<Argument>>(parent);

        node.SymbolicName = "OutputArguments";
        // The id is fixed at 1036. The five outputs repeat those of the service type's
        // FinishRequest, which are built at 1028 or 203.
        node.NodeId = NodeId.Create(1036u, Gds.Namespaces.OpcUaGds, context.NamespaceUris);

        node.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
        node.NumericId = 1036u;
        node.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
        node.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
        node.WriteMask = AttributeWriteMask.None;
        node.UserWriteMask = AttributeWriteMask.None;
        node.ReferenceTypeId = NodeId.Create(ReferenceTypeIds.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
        node.DataType = NodeId.Create(DataTypes.Argument, Namespaces.OpcUa, context.NamespaceUris);
        node.ValueRank = ValueRanks.OneDimension;
        // ArrayDimensions {5} matches the five entries, including the GrantedRoles array.
        node.ArrayDimensions = new uint[] { 5 };
        node.AccessLevel = AccessLevels.CurrentRead;
        node.UserAccessLevel = AccessLevels.CurrentRead;
        node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
        node.Historizing = false;
        node.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] { new Argument() { Name = "CredentialId", DataType = NodeId.Create(DataTypes.String, Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }, new Argument() { Name = "CredentialSecret", DataType = NodeId.Create(DataTypes.ByteString, Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }, new Argument() { Name = "CertificateThumbprint", DataType = NodeId.Create(DataTypes.String, Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }, new Argument() { Name = "SecurityPolicyUri", DataType = NodeId.Create(DataTypes.String, Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }, new Argument() { Name = "GrantedRoles", DataType = NodeId.Create(DataTypes.NodeId, Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[1], Description = LocalizedText.Null } }), false);

        if (!forInstance)
        {
            node.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
        }

        return node;
    }

    /// <summary>
    /// Creates a new instance.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateKeyCredentialRevokeMethodType_InputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        // This is the method-type counterpart of the Revoke input list at 1030, with the same
        // single CredentialId argument but fixed at 1038.
        PropertyState<ArrayOf<Argument>> node = PropertyState<ArrayOf<Argument>>.With<Opc.Ua.StructureBuilder<Argument>>(parent);

        node.SymbolicName = "InputArguments";
        node.NodeId = NodeId.Create(1038u, Gds.Namespaces.OpcUaGds, context.NamespaceUris);

        node.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
        node.NumericId = 1038u;
        node.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
        node.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
        node.WriteMask = AttributeWriteMask.None;
        node.UserWriteMask = AttributeWriteMask.None;
        node.ReferenceTypeId = NodeId.Create(ReferenceTypeIds.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
        node.DataType = NodeId.Create(DataTypes.Argument, Namespaces.OpcUa, context.NamespaceUris);
        node.ValueRank = ValueRanks.OneDimension;
        // ArrayDimensions {1} matches the single CredentialId argument below.
        node.ArrayDimensions = new uint[] { 1 };
        node.AccessLevel = AccessLevels.CurrentRead;
        node.UserAccessLevel = AccessLevels.CurrentRead;
        node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
        node.Historizing = false;
        node.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] { new Argument() { Name = "CredentialId", DataType = NodeId.Create(DataTypes.String, Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null } }), false);

        if (!forInstance)
        {
            // As in every argument builder here, Mandatory is applied only when building the
            // declaration, not an instance.
            node.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
        }

        return node;
    }
}
