/*
 * Builds in-memory OPC UA node-state objects for the GDS namespace: a CheckRevocationStatus method
 * with its input and output argument properties, and an abstract
 * CertificateRequestedAuditEventType object type with its event properties. Each factory creates a
 * node under the given parent, gives it a numeric identifier resolved against
 * context.NamespaceUris, sets its names, masks and data type, and returns it. The forInstance flag
 * selects between a type declaration and an instance. Declarations get a ModellingRuleId or
 * IsPartOfTypeHierarchy; instances do not. The method factory builds its argument properties
 * itself, passing its own new node as their parent. The type factory calls each property factory
 * in turn with the same flag and adds each result as a child. Warning 1591 flags public members
 * without XML documentation; it is switched off from here to the end of the file.
 */
#pragma warning disable 1591

using System;
using Opc.Ua;

namespace Opc.Ua.Gds
{
    public static partial class OpcUaGdsExtensions
    {
        /// <summary>
        /// Method CertificateDirectoryType_CheckRevocationStatus CreateMethod.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="forInstance">if set to <c>true</c> [for instance].</param>
        internal static CheckRevocationStatusMethodState CreateCertificateDirectoryType_CheckRevocationStatus(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // The parent may be null. Every later use of parent is guarded by a null check before
            // NodeId is read, so a null parent simply keeps the default identifiers.
            CheckRevocationStatusMethodState node = new CheckRevocationStatusMethodState(parent);
            node.SymbolicName = Opc.Ua.Gds.BrowseNames.CheckRevocationStatus;
            // The identifier pairs the number 126 with the GDS namespace URI. The namespace index
            // is looked up in context.NamespaceUris, so the same call can give different indexes
            // under contexts whose namespace tables are ordered differently.
            node.NodeId = Opc.Ua.NodeId.Create(126u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // The id is swapped only when all three tests hold. The null test comes first, so a
            // null parent short-circuits before its NodeId is read. With forInstance true and a
            // parent whose id equals 141 in the GDS namespace, the node ends up as 177. In every
            // other case it stays 126.
            if (forInstance && parent != null && parent.NodeId.Equals(Opc.Ua.NodeId.Create(141u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
            {
                node.NodeId = Opc.Ua.NodeId.Create(177u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            }
            // MethodDeclarationId is set to 126 even when NodeId was swapped to 177. An instance
            // therefore still points back to the declared method.
            node.MethodDeclarationId = Opc.Ua.NodeId.Create(126u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // The browse name uses the GDS namespace index. GetIndexOrAppend adds the URI to the
            // context's table when it is not already there.
            node.BrowseName = new QualifiedName(Opc.Ua.Gds.BrowseNames.CheckRevocationStatus, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
            // The LocalizedText carries a lookup key, an empty locale and the default text shown
            // when the key is not resolved.
            node.DisplayName = new LocalizedText("CertificateDirectoryType_CheckRevocationStatus_DisplayName", string.Empty, "CheckRevocationStatus");
            // NumericId stays 126 even when NodeId holds 177, so the two can differ on instances.
            node.NumericId = 126u;
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
            // Both the general and the per-user executable flags are set, so the method is
            // callable by default.
            node.Executable = true;
            node.UserExecutable = true;

            // This test must match the one that chose the node's id. Otherwise the method and its
            // arguments would come from different variants. The same condition is evaluated again
            // before the output arguments.
            if (forInstance && parent != null && parent.NodeId.Equals(Opc.Ua.NodeId.Create(141u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
            {
                // For the matching parent the Directory_ argument factory is used, with
                // forInstance passed as a literal true, which is what the flag already holds in
                // this branch.
                node.CreateOrReplaceInputArguments(context, CreateDirectory_CheckRevocationStatus_InputArguments(context, node, true), false);
            }
            else
            {
                // In this branch the method node keeps id 126. When the argument factory compares
                // its parent's id with 141, the test fails, so the arguments keep ids 160 and 161
                // even with forInstance true.
                node.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_CheckRevocationStatus_InputArguments(context, node, forInstance), false);
            }
            // The output arguments follow the same choice as the inputs, so both argument lists
            // belong to the same variant of the method.
            if (forInstance && parent != null && parent.NodeId.Equals(Opc.Ua.NodeId.Create(141u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
            {
                node.CreateOrReplaceOutputArguments(context, CreateDirectory_CheckRevocationStatus_OutputArguments(context, node, true), false);
            }
            else
            {
                // The same reasoning as for the inputs applies: the parent passed here has id 126,
                // so the output property keeps id 161.
                node.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_CheckRevocationStatus_OutputArguments(context, node, forInstance), false);
            }

            // Only a type declaration gets a modelling rule; instances are left without one.
            if (!forInstance)
            {
                // The method is marked Optional, while its argument properties below are marked
                // Mandatory.
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Optional;
            }

            return node;
        }

        /// <summary>
        /// Arguments CreateCertificateDirectoryType_CheckRevocationStatus CreateInputArguments.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_CheckRevocationStatus_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // The property is created under the given parent, which is normally the method node
            // built above.
            PropertyState<ArrayOf<Argument>> node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            node.NodeId = Opc.Ua.NodeId.Create(160u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // The swap depends on the parent passed in, not on the method's declaration id. A
            // caller must pass a parent whose id is 141 for the instance id 178 to be used.
            if (forInstance && parent != null && parent.NodeId.Equals(Opc.Ua.NodeId.Create(141u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
            {
                node.NodeId = Opc.Ua.NodeId.Create(178u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            }
            node.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            node.NumericId = 160u;
            // The browse name goes in the core OPC UA namespace, not the GDS one, even though the
            // node id lives in the GDS namespace.
            node.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            node.DataType = Opc.Ua.DataTypeIds.Argument;
            // ValueRank OneDimension together with ArrayDimensions of 1 describes a one-element
            // array. That size must agree with the single Argument stored in the value below.
            node.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            node.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1 };
            node.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            node.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // The value holds exactly one argument, a scalar ByteString named Certificate. Adding
            // or removing entries also requires changing ArrayDimensions.
            node.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                new Argument() { Name = "Certificate", DataType = Opc.Ua.DataTypeIds.ByteString, ValueRank = Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null }
            }), false);

            // Argument properties of a declaration are always Mandatory, whichever variant of the
            // method is being built.
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Defines the static CreateCertificateDirectoryType_CheckRevocationStatus_OutputArguments methods.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_CheckRevocationStatus_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // This mirrors the input-argument factory. It uses ids 161 and 179 and stores a
            // two-element argument list.
            PropertyState<ArrayOf<Argument>> node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            node.NodeId = Opc.Ua.NodeId.Create(161u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // As with the inputs, the id becomes 179 only when forInstance is true and the
            // parent's id is 141 in the GDS namespace.
            if (forInstance && parent != null && parent.NodeId.Equals(Opc.Ua.NodeId.Create(141u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
            {
                node.NodeId = Opc.Ua.NodeId.Create(179u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            }
            node.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            node.NumericId = 161u;
            // As with the inputs, the browse name uses the core OPC UA namespace rather than the
            // GDS one.
            node.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            node.DataType = Opc.Ua.DataTypeIds.Argument;
            node.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // The dimension 2 matches the two Argument entries set below. Both values must change
            // together.
            node.ArrayDimensions = (ArrayOf<uint>)new uint[] { 2 };
            node.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            node.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // The results come back in this order: a scalar StatusCode named CertificateStatus,
            // then a scalar UtcTime named ValidityTime.
            node.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                new Argument() { Name = "CertificateStatus", DataType = Opc.Ua.DataTypeIds.StatusCode, ValueRank = Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null },
                new Argument() { Name = "ValidityTime", DataType = Opc.Ua.DataTypeIds.UtcTime, ValueRank = Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null }
            }), false);

            // A declaration gets the Mandatory rule here, the same as the input-argument property.
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// ObjectType CertificateRequestedAuditEventType CreateType.
        /// </summary>
        /// <param name="context">The context.</param>
        internal static BaseObjectTypeState CreateCertificateRequestedAuditEventType(this ISystemContext context, bool forInstance = false)
        {
            // The type node is created without a parent and becomes the parent of every property
            // added below.
            BaseObjectTypeState node = new BaseObjectTypeState();
            node.SymbolicName = Opc.Ua.Gds.BrowseNames.CertificateRequestedAuditEventType;
            // The type's id is the number 91 in the GDS namespace. Unlike the method factory, it
            // has no alternate id for instances.
            node.NodeId = Opc.Ua.NodeId.Create(91u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            node.BrowseName = new QualifiedName(Opc.Ua.Gds.BrowseNames.CertificateRequestedAuditEventType, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
            node.DisplayName = new LocalizedText("CertificateRequestedAuditEventType_DisplayName", string.Empty, "CertificateRequestedAuditEventType");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            // Anonymous users may browse and read the type. SecurityAdmin may also receive events.
            // The flag combinations are cast to uint because Permissions is stored as a plain
            // number.
            node.RolePermissions = (ArrayOf<RolePermissionType>)new RolePermissionType[] {
                new RolePermissionType() { RoleId = Opc.Ua.ObjectIds.WellKnownRole_Anonymous, Permissions = (uint)(PermissionType.Browse | PermissionType.Read) },
                new RolePermissionType() { RoleId = Opc.Ua.ObjectIds.WellKnownRole_SecurityAdmin, Permissions = (uint)(PermissionType.Browse | PermissionType.Read | PermissionType.ReceiveEvents) }
            };
            // The type derives from the standard AuditUpdateMethodEventType.
            node.SuperTypeId = Opc.Ua.ObjectTypeIds.AuditUpdateMethodEventType;
            // The type is abstract, so it can only be used through concrete subtypes.
            node.IsAbstract = true;

            // Children are added in this order. Each factory receives the new type node as its
            // parent and the same forInstance value, so the properties inherit the declaration or
            // instance mode of the type.
            node.AddChild(CreateCertificateRequestedAuditEventType_EventId(context, node, forInstance));
            node.AddChild(CreateCertificateRequestedAuditEventType_EventType(context, node, forInstance));
            node.AddChild(CreateCertificateRequestedAuditEventType_SourceNode(context, node, forInstance));
            node.AddChild(CreateCertificateRequestedAuditEventType_SourceName(context, node, forInstance));
            node.AddChild(CreateCertificateRequestedAuditEventType_Time(context, node, forInstance));
            node.AddChild(CreateCertificateRequestedAuditEventType_ReceiveTime(context, node, forInstance));
            node.AddChild(CreateCertificateRequestedAuditEventType_Message(context, node, forInstance));
            node.AddChild(CreateCertificateRequestedAuditEventType_Severity(context, node, forInstance));
            node.AddChild(CreateCertificateRequestedAuditEventType_ActionTimeStamp(context, node, forInstance));
            node.AddChild(CreateCertificateRequestedAuditEventType_Status(context, node, forInstance));
            node.AddChild(CreateCertificateRequestedAuditEventType_ServerId(context, node, forInstance));
            node.AddChild(CreateCertificateRequestedAuditEventType_ClientAuditEntryId(context, node, forInstance));
            node.AddChild(CreateCertificateRequestedAuditEventType_ClientUserId(context, node, forInstance));
            node.AddChild(CreateCertificateRequestedAuditEventType_MethodId(context, node, forInstance));
            node.AddChild(CreateCertificateRequestedAuditEventType_InputArguments(context, node, forInstance));
            node.AddChild(CreateCertificateRequestedAuditEventType_CertificateGroup(context, node, forInstance));
            node.AddChild(CreateCertificateRequestedAuditEventType_CertificateType(context, node, forInstance));

            // Only a declaration is marked as part of the type hierarchy.
            if (!forInstance)
            {
                node.IsPartOfTypeHierarchy = true;
            }

            return node;
        }

        /// <summary>
        /// Property EventId CreateVariable.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        internal static PropertyState<ByteString> CreateCertificateRequestedAuditEventType_EventId(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Every property factory from here on follows one pattern. They differ only in the id,
            // the browse name, the data type and the default value. None of them swaps its id
            // based on the parent, so the id is fixed whatever forInstance is.
            PropertyState<ByteString> node = PropertyState<ByteString>.With<VariantBuilder>(parent);
            node.SymbolicName = Opc.Ua.BrowseNames.EventId;
            // The property id lies in the GDS namespace, while its browse name, set below, lies in
            // the core OPC UA namespace.
            node.NodeId = Opc.Ua.NodeId.Create(1000043u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            node.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            // NumericId repeats the identifier used in NodeId. The two must be changed together.
            node.NumericId = 1000043u;
            node.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.EventId, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // The display-name key carries the BaseEventType_ prefix, not this type's name, so the
            // localized text is looked up under that key.
            node.DisplayName = new LocalizedText("BaseEventType_EventId_DisplayName", string.Empty, "EventId");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            // The declared DataType is ByteString, matching the PropertyState<ByteString> type and
            // the default value.
            node.DataType = Opc.Ua.DataTypeIds.ByteString;
            node.ValueRank = Opc.Ua.ValueRanks.Scalar;
            node.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            node.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // The default is an empty ByteString, not a null one.
            node.WrappedValue = Variant.From(ByteString.Empty);

            // Properties of a declaration are Mandatory. Instances leave the modelling rule unset.
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Property EventType CreateVariable.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        internal static PropertyState<NodeId> CreateCertificateRequestedAuditEventType_EventType(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<NodeId> node = PropertyState<NodeId>.With<VariantBuilder>(parent);
            node.SymbolicName = Opc.Ua.BrowseNames.EventType;
            // The id is 1000044, one above EventId. Like the others, it does not depend on
            // forInstance.
            node.NodeId = Opc.Ua.NodeId.Create(1000044u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            node.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            node.NumericId = 1000044u;
            node.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.EventType, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("BaseEventType_EventType_DisplayName", string.Empty, "EventType");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            node.DataType = Opc.Ua.DataTypeIds.NodeId;
            node.ValueRank = Opc.Ua.ValueRanks.Scalar;
            node.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            node.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // The default is NodeId.Null until an event fills it in.
            node.WrappedValue = Variant.From(NodeId.Null);

            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Property SourceNode CreateVariable.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        internal static PropertyState<NodeId> CreateCertificateRequestedAuditEventType_SourceNode(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<NodeId> node = PropertyState<NodeId>.With<VariantBuilder>(parent);
            node.SymbolicName = Opc.Ua.BrowseNames.SourceNode;
            // Same pattern with id 1000045. The DataType is NodeId and the default below is
            // NodeId.Null.
            node.NodeId = Opc.Ua.NodeId.Create(1000045u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            node.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            node.NumericId = 1000045u;
            node.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.SourceNode, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("BaseEventType_SourceNode_DisplayName", string.Empty, "SourceNode");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            node.DataType = Opc.Ua.DataTypeIds.NodeId;
            node.ValueRank = Opc.Ua.ValueRanks.Scalar;
            node.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            node.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // SourceNode starts as NodeId.Null.
            node.WrappedValue = Variant.From(NodeId.Null);

            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Property SourceName CreateVariable.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        internal static PropertyState<string> CreateCertificateRequestedAuditEventType_SourceName(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<string> node = PropertyState<string>.With<VariantBuilder>(parent);
            node.SymbolicName = Opc.Ua.BrowseNames.SourceName;
            // Same pattern with id 1000046. The declared DataType is String.
            node.NodeId = Opc.Ua.NodeId.Create(1000046u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            node.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            node.NumericId = 1000046u;
            node.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.SourceName, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("BaseEventType_SourceName_DisplayName", string.Empty, "SourceName");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            node.DataType = Opc.Ua.DataTypeIds.String;
            node.ValueRank = Opc.Ua.ValueRanks.Scalar;
            node.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            node.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // The cast to string picks the string overload of Variant.From, so the default is a
            // null string rather than an empty one.
            node.WrappedValue = Variant.From((string)null);

            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Property Time CreateVariable.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        internal static PropertyState<DateTimeUtc> CreateCertificateRequestedAuditEventType_Time(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<DateTimeUtc> node = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
            node.SymbolicName = Opc.Ua.BrowseNames.Time;
            // Same pattern with id 1000047. The declared DataType is UtcTime.
            node.NodeId = Opc.Ua.NodeId.Create(1000047u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            node.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            node.NumericId = 1000047u;
            node.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.Time, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("BaseEventType_Time_DisplayName", string.Empty, "Time");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            node.DataType = Opc.Ua.DataTypeIds.UtcTime;
            node.ValueRank = Opc.Ua.ValueRanks.Scalar;
            node.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            node.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // The default is DateTimeUtc.MinValue, the smallest value the type holds, until an
            // event supplies a time.
            node.WrappedValue = Variant.From(DateTimeUtc.MinValue);

            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Property ReceiveTime CreateVariable.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        internal static PropertyState<DateTimeUtc> CreateCertificateRequestedAuditEventType_ReceiveTime(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<DateTimeUtc> node = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
            node.SymbolicName = Opc.Ua.BrowseNames.ReceiveTime;
            // Same pattern with id 1000048. This property also defaults to DateTimeUtc.MinValue.
            node.NodeId = Opc.Ua.NodeId.Create(1000048u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            node.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            node.NumericId = 1000048u;
            node.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.ReceiveTime, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("BaseEventType_ReceiveTime_DisplayName", string.Empty, "ReceiveTime");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            node.DataType = Opc.Ua.DataTypeIds.UtcTime;
            node.ValueRank = Opc.Ua.ValueRanks.Scalar;
            node.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            node.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // ReceiveTime starts at DateTimeUtc.MinValue, the same default as Time.
            node.WrappedValue = Variant.From(DateTimeUtc.MinValue);

            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Property Message CreateVariable.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        internal static PropertyState<LocalizedText> CreateCertificateRequestedAuditEventType_Message(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<LocalizedText> node = PropertyState<LocalizedText>.With<VariantBuilder>(parent);
            node.SymbolicName = Opc.Ua.BrowseNames.Message;
            // The id jumps from 1000048 to 1000050. Ids are set one by one and do not follow a
            // strict sequence.
            node.NodeId = Opc.Ua.NodeId.Create(1000050u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            node.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            node.NumericId = 1000050u;
            node.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.Message, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("BaseEventType_Message_DisplayName", string.Empty, "Message");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            node.DataType = Opc.Ua.DataTypeIds.LocalizedText;
            node.ValueRank = Opc.Ua.ValueRanks.Scalar;
            node.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            node.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // The default is LocalizedText.Null.
            node.WrappedValue = Variant.From(LocalizedText.Null);

            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Property Severity CreateVariable.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        internal static PropertyState<ushort> CreateCertificateRequestedAuditEventType_Severity(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ushort> node = PropertyState<ushort>.With<VariantBuilder>(parent);
            node.SymbolicName = Opc.Ua.BrowseNames.Severity;
            // Same pattern with id 1000051. The declared DataType is UInt16, matching
            // PropertyState<ushort>.
            node.NodeId = Opc.Ua.NodeId.Create(1000051u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            node.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            node.NumericId = 1000051u;
            node.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.Severity, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("BaseEventType_Severity_DisplayName", string.Empty, "Severity");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            node.DataType = Opc.Ua.DataTypeIds.UInt16;
            node.ValueRank = Opc.Ua.ValueRanks.Scalar;
            node.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            node.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // The cast to ushort makes Variant.From produce a UInt16 value, which matches the
            // declared DataType. An uncast 0 would be an int.
            node.WrappedValue = Variant.From((ushort)0);

            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Property ActionTimeStamp CreateVariable.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        internal static PropertyState<DateTimeUtc> CreateCertificateRequestedAuditEventType_ActionTimeStamp(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<DateTimeUtc> node = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
            node.SymbolicName = Opc.Ua.BrowseNames.ActionTimeStamp;
            // Same pattern with id 1000056. The display-name key uses the AuditEventType_ prefix.
            node.NodeId = Opc.Ua.NodeId.Create(1000056u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            node.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            node.NumericId = 1000056u;
            node.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.ActionTimeStamp, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // As with the BaseEventType_ keys, the localized text is looked up under the
            // AuditEventType_ key rather than this type's name.
            node.DisplayName = new LocalizedText("AuditEventType_ActionTimeStamp_DisplayName", string.Empty, "ActionTimeStamp");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            node.DataType = Opc.Ua.DataTypeIds.UtcTime;
            node.ValueRank = Opc.Ua.ValueRanks.Scalar;
            node.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            node.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // ActionTimeStamp also starts at DateTimeUtc.MinValue.
            node.WrappedValue = Variant.From(DateTimeUtc.MinValue);

            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Property Status CreateVariable.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        internal static PropertyState<bool> CreateCertificateRequestedAuditEventType_Status(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<bool> node = PropertyState<bool>.With<VariantBuilder>(parent);
            node.SymbolicName = Opc.Ua.BrowseNames.Status;
            // Same pattern with id 1000057. The declared DataType is Boolean.
            node.NodeId = Opc.Ua.NodeId.Create(1000057u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            node.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            node.NumericId = 1000057u;
            node.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.Status, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("AuditEventType_Status_DisplayName", string.Empty, "Status");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            node.DataType = Opc.Ua.DataTypeIds.Boolean;
            node.ValueRank = Opc.Ua.ValueRanks.Scalar;
            node.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            node.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // Status defaults to false until an event sets it.
            node.WrappedValue = Variant.From(false);

            if (!forInstance)
            {
                // As with every property here, only a declaration gets the Mandatory rule.
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }
    }
}
