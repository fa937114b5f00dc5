/*
 * Builds the server-side node objects for a key-credential service's FinishRequest and Revoke
 * methods, and the InputArguments and OutputArguments property nodes that describe each method's
 * call signature, plus standalone argument properties for the StartRequest and FinishRequest
 * method types. Each method builder creates the method node and fills in its attributes. It then
 * calls the matching argument builders with the method node as parent and attaches their results
 * through CreateOrReplaceInputArguments and CreateOrReplaceOutputArguments. A single forInstance
 * flag runs through every builder and picks between two shapes: a type declaration, which gets a
 * modelling rule, or an instance, which gets access restrictions and role permissions.
 * FinishRequest also swaps in different NodeIds and argument builders when its parent is one
 * specific GDS node.
 */
using System;
using System.Linq.Expressions;
using System.Reflection.Emit;
using System.Xml.Serialization;
using Opc.Ua;

namespace Opc.Ua.Gds;

/// <remarks />
public static partial class OpcUaGdsExtensions
{
#pragma warning disable CS1591

    #region Methods

    /// <summary>
    /// Returns a FinishRequest method node. With forInstance false it is the type-level
    /// declaration, marked Mandatory. With forInstance true it carries encryption and role
    /// restrictions instead. When that instance sits under the GDS node numbered 61, it also gets
    /// NodeId 196 and argument nodes from the placeholder builders. A null parent is tolerated:
    /// every parent dereference is behind a `parent != null` check.
    /// </summary>
    internal static KeyCredentialFinishRequestMethodState CreateKeyCredentialServiceType_FinishRequest(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        var node = new KeyCredentialFinishRequestMethodState(parent);
        // `child` and `node` are the same object, so assignments through either name change the
        // one node returned.
        var child = node;
        child.SymbolicName = "FinishRequest";
        // The declaration's NodeId is set first and only replaced below. An instance under any
        // parent other than 61, or with a null parent, keeps 1026.
        child.NodeId = NodeId.Create(1026, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        // The null check comes before `parent.NodeId`, so an instance built without a parent skips
        // the comparison instead of dereferencing null.
        if (forInstance && parent != null)
        {
            if (parent.NodeId.Equals(NodeId.Create(61, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
            {
                child.NodeId = NodeId.Create(196, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            }
        }
        // Stays 1026 even when NodeId was switched to 196, so a relocated instance still points
        // back at the one type-level declaration.
        node.MethodDeclarationId = NodeId.Create(1026, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        // The method's BrowseName uses the GDS namespace. The argument properties below use the
        // base UA namespace, so browse paths mix both indexes.
        child.BrowseName = new QualifiedName("FinishRequest", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
        // The first argument is a lookup key for translated text and the last is the fallback
        // text. The locale is left empty.
        child.DisplayName = new LocalizedText("KeyCredentialServiceType_FinishRequest_DisplayName", string.Empty, "FinishRequest");
        node.NumericId = 1026;
        child.WriteMask = AttributeWriteMask.None;
        child.UserWriteMask = AttributeWriteMask.None;
        node.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
        node.Executable = true;
        node.UserExecutable = true;
        // Only instances get restrictions. The type declaration carries none, so these values
        // exist only on nodes built with forInstance true.
        if (forInstance)
        {
            child.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            // Two roles are listed. The first may only browse the method, and only the second may
            // also call it. Adding a role means adding an entry here and in Revoke, which builds
            // the same list.
            node.RolePermissions = [
                new RolePermissionType() { RoleId = NodeId.Create(15644, "http://opcfoundation.org/UA/", context.NamespaceUris), Permissions = (uint)(PermissionType.Browse) },
                new RolePermissionType() { RoleId = NodeId.Create(1718, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris), Permissions = (uint)(PermissionType.Browse | PermissionType.Call) }];
        }
        // Argument builders are chosen by the same parent test as the NodeId override above. Keep
        // all three tests identical, or an instance could get a placeholder NodeId with
        // non-placeholder arguments, or the reverse.
        if (forInstance && parent != null)
        {
            if (parent.NodeId.Equals(NodeId.Create(61, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
            {
                node.CreateOrReplaceInputArguments(context, CreateKeyCredentialManagementFolderType_ServiceName_Placeholder_FinishRequest_InputArguments(context, node, true), false);
            }
            else
            {
                // Here the parent is not 61, so the method keeps NodeId 1026. The argument builder
                // receives this method node as its parent, compares 1026 with 61, and leaves the
                // property at 1027.
                node.CreateOrReplaceInputArguments(context, CreateKeyCredentialServiceType_FinishRequest_InputArguments(context, node, true), false);
            }
        }
        else
        {
            // Reached for type declarations, and for instances with a null parent. In the second
            // case forInstance is still true, so no modelling rule is set on the arguments.
            node.CreateOrReplaceInputArguments(context, CreateKeyCredentialServiceType_FinishRequest_InputArguments(context, node, forInstance), false);
        }
        // This is the same three-way choice as for the input arguments, applied to the outputs.
        // The two blocks must change together.
        if (forInstance && parent != null)
        {
            if (parent.NodeId.Equals(NodeId.Create(61, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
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
        // Only the type declaration gets a modelling rule. Mandatory means every instance of the
        // type is expected to have this method.
        if (!forInstance)
        {
            node.ModellingRuleId = ObjectIds.ModellingRule_Mandatory;
        }
        return node;
    }

    /// <summary>
    /// Builds the InputArguments property for FinishRequest on the service type: a read-only array
    /// of two Argument records. The parent passed in is normally the method node, so the NodeId
    /// test below looks at the method's id, not the service object's.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateKeyCredentialServiceType_FinishRequest_InputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
        var child = node;
        child.SymbolicName = "InputArguments";
        child.NodeId = NodeId.Create(1027, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        // Swaps to NodeId 202 only when the given parent itself has NodeId 61. Called from the
        // FinishRequest builder, the parent is the method node (1026 or 196), so the property
        // keeps 1027.
        if (forInstance && parent != null)
        {
            if (parent.NodeId.Equals(NodeId.Create(61, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
            {
                child.NodeId = NodeId.Create(202, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            }
        }
        // The type definition and reference type are shared by every argument property in this
        // file. Only the NodeId, the NumericId, the dimensions and the argument list differ.
        node.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        node.NumericId = 1027;
        // BrowseName is fixed to the base UA namespace, as for every InputArguments and
        // OutputArguments node here.
        child.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        child.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
        child.WriteMask = AttributeWriteMask.None;
        child.UserWriteMask = AttributeWriteMask.None;
        node.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        node.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
        // ValueRank 1 marks a one-dimensional array. ArrayDimensions holds its fixed length, here
        // 2, which matches the two Argument entries below; the two must change together.
        node.ValueRank = 1;
        node.ArrayDimensions = [2];
        node.AccessLevel = AccessLevels.CurrentRead;
        node.UserAccessLevel = AccessLevels.CurrentRead;
        node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
        node.Historizing = false;
        // RequestId and CancelRequest are scalars (ValueRank -1). The order of entries is the
        // order in which callers pass input values.
        node.WrappedValue = Variant.FromStructure(new ArrayOf<Argument>([new Argument() { Name = "RequestId", DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = -1, ArrayDimensions = default, Description = LocalizedText.Null }, new Argument() { Name = "CancelRequest", DataType = NodeId.Create(1, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = -1, ArrayDimensions = default, Description = LocalizedText.Null }]), false);
        // Declaration-level properties are Mandatory. Instance copies get no modelling rule.
        if (!forInstance)
        {
            node.ModellingRuleId = ObjectIds.ModellingRule_Mandatory;
        }
        return node;
    }

    /// <summary>
    /// Builds FinishRequest's OutputArguments property: five Argument records describing what a
    /// finished request returns. It uses the same parent test as the input builder, with 203 as the
    /// replacement NodeId.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateKeyCredentialServiceType_FinishRequest_OutputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
        var child = node;
        child.SymbolicName = "OutputArguments";
        child.NodeId = NodeId.Create(1028, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        if (forInstance && parent != null)
        {
            if (parent.NodeId.Equals(NodeId.Create(61, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
            {
                child.NodeId = NodeId.Create(203, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            }
        }
        node.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        node.NumericId = 1028;
        child.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        child.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
        child.WriteMask = AttributeWriteMask.None;
        child.UserWriteMask = AttributeWriteMask.None;
        node.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        node.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
        node.ValueRank = 1;
        // Five matches the five Argument entries in the value. Adding or removing an output means
        // updating this length too.
        node.ArrayDimensions = [5];
        node.AccessLevel = AccessLevels.CurrentRead;
        node.UserAccessLevel = AccessLevels.CurrentRead;
        node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
        node.Historizing = false;
        // The first four outputs are scalars. GrantedRoles is a one-dimensional array (ValueRank
        // 1) whose length is not fixed, which ArrayDimensions [0] expresses.
        node.WrappedValue = Variant.FromStructure(new ArrayOf<Argument>([
        new Argument() { Name = "CredentialId", DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = -1, ArrayDimensions = default, Description = LocalizedText.Null },
        new Argument() { Name = "CredentialSecret", DataType = NodeId.Create(15, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = -1, ArrayDimensions = default, Description = LocalizedText.Null },
        new Argument() { Name = "CertificateThumbprint", DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = -1, ArrayDimensions = default, Description = LocalizedText.Null },
        new Argument() { Name = "SecurityPolicyUri", DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = -1, ArrayDimensions = default, Description = LocalizedText.Null },
        new Argument() { Name = "GrantedRoles", DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = 1, ArrayDimensions = [0], Description = LocalizedText.Null }]), false);
        if (!forInstance)
        {
            node.ModellingRuleId = ObjectIds.ModellingRule_Mandatory;
        }
        return node;
    }

    /// <summary>
    /// Returns a Revoke method node. It uses the same instance restrictions and role permissions as
    /// FinishRequest but has no parent-dependent NodeId or argument choice. Instances therefore
    /// always keep NodeId 1029 and always use the service-type argument builders.
    /// </summary>
    internal static KeyCredentialRevokeMethodState CreateKeyCredentialServiceType_Revoke(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        var node = new KeyCredentialRevokeMethodState(parent);
        var child = node;
        child.SymbolicName = "Revoke";
        // There is no override step here. Every Revoke node, declaration or instance, gets this
        // NodeId.
        child.NodeId = NodeId.Create(1029, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        node.MethodDeclarationId = NodeId.Create(1029, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        child.BrowseName = new QualifiedName("Revoke", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
        child.DisplayName = new LocalizedText("KeyCredentialServiceType_Revoke_DisplayName", string.Empty, "Revoke");
        node.NumericId = 1029;
        child.WriteMask = AttributeWriteMask.None;
        child.UserWriteMask = AttributeWriteMask.None;
        node.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
        node.Executable = true;
        node.UserExecutable = true;
        if (forInstance)
        {
            child.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            node.RolePermissions = [
                new RolePermissionType() { RoleId = NodeId.Create(15644, "http://opcfoundation.org/UA/", context.NamespaceUris), Permissions = (uint)(PermissionType.Browse) },
                new RolePermissionType() { RoleId = NodeId.Create(1718, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris), Permissions = (uint)(PermissionType.Browse | PermissionType.Call) }];
        }
        // forInstance is passed straight through, so the argument properties follow the method: a
        // modelling rule on declarations, none on instances.
        node.CreateOrReplaceInputArguments(context, CreateKeyCredentialServiceType_Revoke_InputArguments(context, node, forInstance), false);
        node.CreateOrReplaceOutputArguments(context, CreateKeyCredentialServiceType_Revoke_OutputArguments(context, node, forInstance), false);
        if (!forInstance)
        {
            // Revoke is Optional on the type, unlike FinishRequest, so instances of the type need
            // not contain it.
            node.ModellingRuleId = ObjectIds.ModellingRule_Optional;
        }
        return node;
    }

    /// <summary>
    /// Builds Revoke's InputArguments: one scalar CredentialId argument. There is no
    /// parent-dependent NodeId, so the result is 1030 for every caller.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateKeyCredentialServiceType_Revoke_InputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
        node.SymbolicName = "InputArguments";
        node.NodeId = NodeId.Create(1030, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        // The cast only changes the static type used for the shared attribute assignments; it is
        // still the same property object.
        var child = (NodeState)node;
        node.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        node.NumericId = 1030;
        child.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        child.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
        child.WriteMask = AttributeWriteMask.None;
        child.UserWriteMask = AttributeWriteMask.None;
        node.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        node.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
        node.ValueRank = 1;
        // Length 1 matches the single CredentialId entry below.
        node.ArrayDimensions = [1];
        node.AccessLevel = AccessLevels.CurrentRead;
        node.UserAccessLevel = AccessLevels.CurrentRead;
        node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
        node.Historizing = false;
        node.WrappedValue = Variant.FromStructure(new ArrayOf<Argument>([new Argument() { Name = "CredentialId", DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = -1, ArrayDimensions = default, Description = LocalizedText.Null }]), false);
        if (!forInstance)
        {
            node.ModellingRuleId = ObjectIds.ModellingRule_Mandatory;
        }
        return node;
    }

    /// <summary>
    /// Builds Revoke's OutputArguments property. Its value is an empty Argument array, so the
    /// method is described as returning nothing.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateKeyCredentialServiceType_Revoke_OutputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
        node.SymbolicName = "OutputArguments";
        node.NodeId = NodeId.Create(957, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        var child = (NodeState)node;
        node.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        node.NumericId = 957;
        child.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        // Unlike the other argument properties in this file, this one carries a non-empty
        // localization key for its display name.
        child.DisplayName = new LocalizedText("KeyCredentialServiceType_Revoke_OutputArguments_(1)_DisplayName", string.Empty, "OutputArguments");
        child.WriteMask = AttributeWriteMask.None;
        child.UserWriteMask = AttributeWriteMask.None;
        node.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        node.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
        node.ValueRank = 1;
        // The declared length is 0, matching the empty list assigned below.
        node.ArrayDimensions = [0];
        node.AccessLevel = AccessLevels.CurrentRead;
        node.UserAccessLevel = AccessLevels.CurrentRead;
        node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
        node.Historizing = false;
        // The array is empty, not null. Readers of this property get a zero-length value.
        node.WrappedValue = Variant.FromStructure(new ArrayOf<Argument>([]), false);
        if (!forInstance)
        {
            node.ModellingRuleId = ObjectIds.ModellingRule_Mandatory;
        }
        return node;
    }

    /// <summary>
    /// Builds an InputArguments property for the StartRequest method type: four arguments that a
    /// caller supplies to begin a request. It is standalone, with no parent-dependent NodeId, so it
    /// is always 1032.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateKeyCredentialStartRequestMethodType_InputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
        node.SymbolicName = "InputArguments";
        node.NodeId = NodeId.Create(1032, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        var child = (NodeState)node;
        node.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        node.NumericId = 1032;
        child.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        child.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
        child.WriteMask = AttributeWriteMask.None;
        child.UserWriteMask = AttributeWriteMask.None;
        node.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        node.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
        node.ValueRank = 1;
        // Four matches the four entries: ApplicationUri, PublicKey, SecurityPolicyUri and
        // RequestedRoles.
        node.ArrayDimensions = [4];
        node.AccessLevel = AccessLevels.CurrentRead;
        node.UserAccessLevel = AccessLevels.CurrentRead;
        node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
        node.Historizing = false;
        // Three scalar inputs are followed by RequestedRoles, a one-dimensional array of
        // unspecified length (ValueRank 1, ArrayDimensions [0]).
        node.WrappedValue = Variant.FromStructure(new ArrayOf<Argument>([
            new Argument() { Name="ApplicationUri", DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = -1, ArrayDimensions = default, Description = LocalizedText.Null },
            new Argument() { Name="PublicKey", DataType = NodeId.Create(15, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = -1, ArrayDimensions = default, Description = LocalizedText.Null },
            new Argument() { Name="SecurityPolicyUri", DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = -1, ArrayDimensions = default, Description = LocalizedText.Null },
            new Argument() { Name="RequestedRoles", DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = 1, ArrayDimensions = [0], Description = LocalizedText.Null },
        ]), false);
        if (!forInstance)
        {
            node.ModellingRuleId = ObjectIds.ModellingRule_Mandatory;
        }
        return node;
    }

    /// <summary>
    /// Builds StartRequest's OutputArguments: a single scalar RequestId. It has the same name and
    /// data type as the first input of FinishRequest.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateKeyCredentialStartRequestMethodType_OutputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
        node.SymbolicName = "OutputArguments";
        node.NodeId = NodeId.Create(1033, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        var child = (NodeState)node;
        node.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        node.NumericId = 1033;
        child.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        child.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
        child.WriteMask = AttributeWriteMask.None;
        child.UserWriteMask = AttributeWriteMask.None;
        node.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        node.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
        node.ValueRank = 1;
        node.ArrayDimensions = [1];
        node.AccessLevel = AccessLevels.CurrentRead;
        node.UserAccessLevel = AccessLevels.CurrentRead;
        node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
        node.Historizing = false;
        // The RequestId declared here uses the same data type id as the RequestId input in both
        // FinishRequest argument builders.
        node.WrappedValue = Variant.FromStructure(new ArrayOf<Argument>([new Argument() { Name = "RequestId", DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = -1, ArrayDimensions = default, Description = LocalizedText.Null }]), false);
        if (!forInstance)
        {
            node.ModellingRuleId = ObjectIds.ModellingRule_Mandatory;
        }
        return node;
    }

    /// <summary>
    /// Builds InputArguments for the FinishRequest method type. Its argument list is identical to
    /// the service-type version above, but it is built separately under NodeId 1035. Editing one
    /// list does not change the other.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateKeyCredentialFinishRequestMethodType_InputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
        node.SymbolicName = "InputArguments";
        node.NodeId = NodeId.Create(1035, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        var child = (NodeState)node;
        node.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        node.NumericId = 1035;
        child.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        child.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
        child.WriteMask = AttributeWriteMask.None;
        child.UserWriteMask = AttributeWriteMask.None;
        node.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        node.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
        node.ValueRank = 1;
        // Length 2 covers RequestId and CancelRequest, as in the service-type builder.
        node.ArrayDimensions = [2];
        node.AccessLevel = AccessLevels.CurrentRead;
        node.UserAccessLevel = AccessLevels.CurrentRead;
        node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
        node.Historizing = false;
        node.WrappedValue = Variant.FromStructure(new ArrayOf<Argument>([new Argument() { Name = "RequestId", DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = -1, ArrayDimensions = default, Description = LocalizedText.Null }, new Argument() { Name = "CancelRequest", DataType = NodeId.Create(1, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = -1, ArrayDimensions = default, Description = LocalizedText.Null }]), false);
        if (!forInstance)
        {
            node.ModellingRuleId = ObjectIds.ModellingRule_Mandatory;
        }
        return node;
    }

    /// <summary>
    /// Builds OutputArguments for the FinishRequest method type under NodeId 1036. It repeats the
    /// five outputs of the service-type builder and has no parent-dependent override.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateKeyCredentialFinishRequestMethodType_OutputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
        node.SymbolicName = "OutputArguments";
        node.NodeId = NodeId.Create(1036, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        var child = (NodeState)node;
        node.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        node.NumericId = 1036;
        child.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        child.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
        child.WriteMask = AttributeWriteMask.None;
        child.UserWriteMask = AttributeWriteMask.None;
        node.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        node.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
        node.ValueRank = 1;
        // Five matches the five entries, the same count as the service-type output builder.
        node.ArrayDimensions = [5];
        node.AccessLevel = AccessLevels.CurrentRead;
        node.UserAccessLevel = AccessLevels.CurrentRead;
        node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
        node.Historizing = false;
        node.WrappedValue = Variant.FromStructure(new ArrayOf<Argument>([
        new Argument() { Name = "CredentialId", DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = -1, ArrayDimensions = default, Description = LocalizedText.Null },
        new Argument() { Name = "CredentialSecret", DataType = NodeId.Create(15, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = -1, ArrayDimensions = default, Description = LocalizedText.Null },
        new Argument() { Name = "CertificateThumbprint", DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = -1, ArrayDimensions = default, Description = LocalizedText.Null },
        new Argument() { Name = "SecurityPolicyUri", DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = -1, ArrayDimensions = default, Description = LocalizedText.Null },
        new Argument() { Name = "GrantedRoles", DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = 1, ArrayDimensions = [0], Description = LocalizedText.Null }]), false);
        // As with every builder here, only the declaration (forInstance false) is marked
        // Mandatory.
        if (!forInstance)
        {
            node.ModellingRuleId = ObjectIds.ModellingRule_Mandatory;
        }
        return node;
    }
    #endregion

#pragma warning restore CS1591
}
