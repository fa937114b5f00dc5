/*
 * Builds in-memory address-space nodes for the GDS information model: one event instance with its
 * standard event fields, and the GDS namespace metadata object with its eleven read-only
 * properties. Each factory creates a node, gives it a fixed numeric NodeId resolved against the
 * context's namespace table, sets names, masks and type, then attaches children produced by
 * per-child factories. The namespace metadata builder calls the property factories in this file
 * with forInstance set to true, so none of those properties gets a modelling rule. The forInstance
 * flag is the only switch: false marks a node as a type member by setting a ModellingRuleId, and
 * true leaves it unset.
 */
using System;
using System.ComponentModel;
using Opc.Ua;

namespace Opc.Ua.Gds
{
    /// <summary>
    /// Extension methods that create the nodes of the Opc.Ua.Gds information model.
    /// </summary>
    public static partial class OpcUaGdsExtensions 
    { 
        /// <summary>
        /// Creates an instance of the AccessTokenIssuedAuditEventType.
        /// </summary>
        public static AccessTokenIssuedAuditEventState CreateInstanceOfAccessTokenIssuedAuditEventType(
            this ISystemContext context,
            NodeState? parent = null,
            QualifiedName browseName = default)
        {
            // The parent is handed to the constructor, so the new node is linked to it from the
            // start; a null parent gives a root node.
            var instance = new AccessTokenIssuedAuditEventState(parent);
            // NodeId.Create turns the numeric id plus namespace URI into a NodeId using the index
            // of that URI in context.NamespaceUris, so the same id yields the correct namespace
            // index on any server.
            instance.NodeId = NodeId.Create(975u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);

            // A caller-supplied browse name sets all three naming attributes at once, and it also
            // triggers NodeId reassignment further down; with no name, the node keeps fixed
            // default names and its fixed NodeId.
            if (!browseName.IsNull)
            {
                // The symbolic and display names take only the Name part, while BrowseName keeps
                // the caller's namespace index unchanged.
                instance.SymbolicName = browseName.Name;
                instance.BrowseName = browseName;
                instance.DisplayName = new LocalizedText(browseName.Name);
            }
            else
            {
                // The default names live in the GDS namespace; GetIndexOrAppend returns that URI's
                // index and adds the URI to the context's table if it is missing, so it cannot
                // fail on a fresh table.
                instance.SymbolicName = "InstanceOfAccessTokenIssuedAuditEventType";
                instance.BrowseName = new QualifiedName("InstanceOfAccessTokenIssuedAuditEventType", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
                // The display name has an empty key and locale, so only its text is set.
                instance.DisplayName = new LocalizedText(string.Empty, string.Empty, "InstanceOfAccessTokenIssuedAuditEventType");
            }

            // TypeDefinitionId uses the same numeric id and namespace as the NodeId set above.
            instance.TypeDefinitionId = NodeId.Create(975u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // Both masks are None, so no attribute of this node is marked writable through the
            // attribute services.
            instance.WriteMask = AttributeWriteMask.None;
            instance.UserWriteMask = AttributeWriteMask.None;
            // No reference type to a parent is recorded on this node.
            instance.ReferenceTypeId = NodeId.Null;
            instance.EventNotifier = EventNotifiers.None;

            // Exactly two role entries are stored, each with a role NodeId in the base OPC UA
            // namespace; both grant Browse and Read, and only the second adds ReceiveEvents.
            instance.RolePermissions = (ArrayOf<RolePermissionType>)new RolePermissionType[]
            {
                new RolePermissionType { RoleId = new NodeId(15644u, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUa)), Permissions = (uint)(PermissionType.Browse | PermissionType.Read) },
                new RolePermissionType { RoleId = new NodeId(15704u, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUa)), Permissions = (uint)(PermissionType.Browse | PermissionType.Read | PermissionType.ReceiveEvents) }
            };

            // Each standard event field is built by its own factory with forInstance true and
            // attached through the matching CreateOrReplace call, in this fixed order, before any
            // NodeIds are reassigned below.
            instance.CreateOrReplaceEventId(context, CreateAccessTokenIssuedAuditEventType_EventId(context, instance, true), false);
            instance.CreateOrReplaceEventType(context, CreateAccessTokenIssuedAuditEventType_EventType(context, instance, true), false);
            instance.CreateOrReplaceSourceNode(context, CreateAccessTokenIssuedAuditEventType_SourceNode(context, instance, true), false);
            instance.CreateOrReplaceSourceName(context, CreateAccessTokenIssuedAuditEventType_SourceName(context, instance, true), false);
            instance.CreateOrReplaceTime(context, CreateAccessTokenIssuedAuditEventType_Time(context, instance, true), false);
            instance.CreateOrReplaceReceiveTime(context, CreateAccessTokenIssuedAuditEventType_ReceiveTime(context, instance, true), false);
            instance.CreateOrReplaceMessage(context, CreateAccessTokenIssuedAuditEventType_Message(context, instance, true), false);
            instance.CreateOrReplaceSeverity(context, CreateAccessTokenIssuedAuditEventType_Severity(context, instance, true), false);
            instance.CreateOrReplaceActionTimeStamp(context, CreateAccessTokenIssuedAuditEventType_ActionTimeStamp(context, instance, true), false);
            instance.CreateOrReplaceStatus(context, CreateAccessTokenIssuedAuditEventType_Status(context, instance, true), false);
            instance.CreateOrReplaceServerId(context, CreateAccessTokenIssuedAuditEventType_ServerId(context, instance, true), false);
            instance.CreateOrReplaceClientAuditEntryId(context, CreateAccessTokenIssuedAuditEventType_ClientAuditEntryId(context, instance, true), false);
            instance.CreateOrReplaceClientUserId(context, CreateAccessTokenIssuedAuditEventType_ClientUserId(context, instance, true), false);
            instance.CreateOrReplaceMethodId(context, CreateAccessTokenIssuedAuditEventType_MethodId(context, instance, true), false);
            instance.CreateOrReplaceInputArguments(context, CreateAccessTokenIssuedAuditEventType_InputArguments(context, instance, true), false);

            // Reassignment runs only when a browse name was given and the context has a
            // NodeIdFactory; in every other case the node returns with the fixed NodeId set at the
            // top.
            if (!browseName.IsNull)
            {
                if (context.NodeIdFactory != null)
                {
                    // The instance gets its id first because the child ids are derived from the
                    // returned nodeId, so the children must already be attached and the parent's
                    // id must come before theirs.
                    var nodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, instance);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, instance, nodeId);
                }
            }

            // The caller gets the fully populated node; it is not added to any node manager here.
            return instance;
        }

        /// <summary>
        /// Builds the GDS namespace metadata object as a root node with no parent. When forInstance
        /// is true (the default) it gets no modelling rule; when false it is marked Mandatory. All
        /// eleven properties are created with forInstance true and attached in a fixed order.
        /// </summary>
        internal static NamespaceMetadataState CreateOPCUAGDSNamespaceMetadata(this ISystemContext context, bool forInstance = true)
        {
            // A null parent makes this a top-level node; its link into the address space comes
            // only from the inverse reference added below.
            var instance = new NamespaceMetadataState(parent: null);
            instance.SymbolicName = "OPCUAGDSNamespaceMetadata";
            // NumericId repeats the number inside the NodeId, so the two must be changed together.
            instance.NodeId = NodeId.Create(721u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            instance.NumericId = 721u;
            // The browse name's Name is the GDS namespace URI string itself, qualified by that
            // namespace's index, rather than a short symbolic name.
            instance.BrowseName = new QualifiedName(Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
            // The first argument is a lookup key for localized text, the locale is empty, and the
            // namespace URI is the fallback text shown.
            instance.DisplayName = new LocalizedText("OPCUAGDSNamespaceMetadata_DisplayName", string.Empty, Opc.Ua.Gds.Namespaces.OpcUaGds);
            instance.WriteMask = AttributeWriteMask.None;
            instance.UserWriteMask = AttributeWriteMask.None;
            // The type definition comes from the base OPC UA namespace, not the GDS one.
            instance.TypeDefinitionId = NodeId.Create(11616u, Opc.Ua.Gds.Namespaces.OpcUa, context.NamespaceUris);
            instance.ReferenceTypeId = ReferenceTypeIds.HasComponent;
            instance.EventNotifier = EventNotifiers.None;

            // The flag true makes this an inverse HasComponent reference, meaning the node with
            // the given id holds this object as a component; it matches the HasComponent
            // ReferenceTypeId set just above.
            instance.AddReference(ReferenceTypeIds.HasComponent, true, NodeId.Create(11715u, Opc.Ua.Gds.Namespaces.OpcUa, context.NamespaceUris));

            // Each property factory receives this object as parent and forInstance true, so none
            // of the eleven properties gets a modelling rule here.
            instance.CreateOrReplaceNamespaceUri(context, CreateOPCUAGDSNamespaceMetadata_NamespaceUri(context, instance, true), false);
            instance.CreateOrReplaceNamespaceVersion(context, CreateOPCUAGDSNamespaceMetadata_NamespaceVersion(context, instance, true), false);
            instance.CreateOrReplaceNamespacePublicationDate(context, CreateOPCUAGDSNamespaceMetadata_NamespacePublicationDate(context, instance, true), false);
            instance.CreateOrReplaceIsNamespaceSubset(context, CreateOPCUAGDSNamespaceMetadata_IsNamespaceSubset(context, instance, true), false);
            instance.CreateOrReplaceStaticNodeIdTypes(context, CreateOPCUAGDSNamespaceMetadata_StaticNodeIdTypes(context, instance, true), false);
            instance.CreateOrReplaceStaticNumericNodeIdRange(context, CreateOPCUAGDSNamespaceMetadata_StaticNumericNodeIdRange(context, instance, true), false);
            instance.CreateOrReplaceStaticStringNodeIdPattern(context, CreateOPCUAGDSNamespaceMetadata_StaticStringNodeIdPattern(context, instance, true), false);
            instance.CreateOrReplaceDefaultRolePermissions(context, CreateOPCUAGDSNamespaceMetadata_DefaultRolePermissions(context, instance, true), false);
            instance.CreateOrReplaceDefaultUserRolePermissions(context, CreateOPCUAGDSNamespaceMetadata_DefaultUserRolePermissions(context, instance, true), false);
            instance.CreateOrReplaceDefaultAccessRestrictions(context, CreateOPCUAGDSNamespaceMetadata_DefaultAccessRestrictions(context, instance, true), false);
            instance.CreateOrReplaceModelVersion(context, CreateOPCUAGDSNamespaceMetadata_ModelVersion(context, instance, true), false);

            // Only a caller passing false gets the Mandatory rule; the default true leaves
            // ModellingRuleId unset.
            if (!forInstance)
            {
                instance.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return instance;
        }

        /// <summary>
        /// Creates a new NamespaceUri.
        /// </summary>
        internal static PropertyState<string> CreateOPCUAGDSNamespaceMetadata_NamespaceUri(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // With<VariantBuilder> creates the typed property under the given parent; the array
            // and structure properties later in this file use other builders.
            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(parent);
            variable.SymbolicName = "NamespaceUri";
            // NodeId and NumericId share one number, and the NodeId lives in the GDS namespace.
            variable.NodeId = NodeId.Create(722u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = VariableTypeIds.PropertyType;
            variable.NumericId = 722u;
            // The browse name is qualified by the base OPC UA namespace, while the NodeId above is
            // in the GDS namespace; every property in this file splits the two the same way.
            variable.BrowseName = new QualifiedName("NamespaceUri", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUa));
            // The key names the NamespaceMetadataType member, with an empty locale and the plain
            // property name as the text.
            variable.DisplayName = new LocalizedText("NamespaceMetadataType_NamespaceUri_DisplayName", string.Empty, "NamespaceUri");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            // The property hangs off its parent through HasProperty, and the value rank below
            // makes it a single string.
            variable.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            variable.DataType = DataTypeIds.String;
            variable.ValueRank = ValueRanks.Scalar;
            // CurrentRead in both access levels, with no write mask, leaves the value readable and
            // not writable.
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            // Continuous marks the value as sampleable at any rate, and Historizing is off, so no
            // history is kept.
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // The value is the GDS namespace URI constant, so it stays equal to the URI used to
            // build every NodeId in this file.
            variable.WrappedValue = Variant.From(Opc.Ua.Gds.Namespaces.OpcUaGds);

            // A false forInstance marks the property as a Mandatory type member; the metadata
            // builder passes true, so this stays unset there.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates a new NamespaceVersion.
        /// </summary>
        internal static PropertyState<string> CreateOPCUAGDSNamespaceMetadata_NamespaceVersion(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Built like NamespaceUri, differing only in id, names and value.
            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(parent);
            variable.SymbolicName = "NamespaceVersion";
            // NodeId and NumericId again share one number and must change together.
            variable.NodeId = NodeId.Create(723u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = VariableTypeIds.PropertyType;
            variable.NumericId = 723u;
            variable.BrowseName = new QualifiedName("NamespaceVersion", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("NamespaceMetadataType_NamespaceVersion_DisplayName", string.Empty, "NamespaceVersion");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            variable.DataType = DataTypeIds.String;
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // The version is a fixed string literal, not read from anywhere at run time.
            variable.WrappedValue = Variant.From("1.05.07");

            // Mandatory only when forInstance is false.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates a new NamespacePublicationDate.
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateOPCUAGDSNamespaceMetadata_NamespacePublicationDate(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The generic type is DateTimeUtc, matching the DateTime data type set below.
            PropertyState<DateTimeUtc> variable = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
            variable.SymbolicName = "NamespacePublicationDate";
            variable.NodeId = NodeId.Create(724u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = VariableTypeIds.PropertyType;
            variable.NumericId = 724u;
            variable.BrowseName = new QualifiedName("NamespacePublicationDate", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("NamespaceMetadataType_NamespacePublicationDate_DisplayName", string.Empty, "NamespacePublicationDate");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            // DataType is DateTime, so the stored value must be a UTC date-time rather than a
            // string.
            variable.DataType = DataTypeIds.DateTime;
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // DateTimeUtc.From parses the fixed text once, when the node is built.
            variable.WrappedValue = Variant.From(DateTimeUtc.From("2026-04-15 00:00:00"));

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates a new IsNamespaceSubset.
        /// </summary>
        internal static PropertyState<bool> CreateOPCUAGDSNamespaceMetadata_IsNamespaceSubset(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // A scalar Boolean property built the same way as the string ones.
            PropertyState<bool> variable = PropertyState<bool>.With<VariantBuilder>(parent);
            variable.SymbolicName = "IsNamespaceSubset";
            variable.NodeId = NodeId.Create(725u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = VariableTypeIds.PropertyType;
            variable.NumericId = 725u;
            variable.BrowseName = new QualifiedName("IsNamespaceSubset", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("NamespaceMetadataType_IsNamespaceSubset_DisplayName", string.Empty, "IsNamespaceSubset");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            variable.DataType = DataTypeIds.Boolean;
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // The initial value is false.
            variable.WrappedValue = Variant.From(false);

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates a new StaticNodeIdTypes.
        /// </summary>
        internal static PropertyState<ArrayOf<IdType>> CreateOPCUAGDSNamespaceMetadata_StaticNodeIdTypes(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // EnumerationBuilder<IdType> is used because the value is an array of IdType
            // enumeration values rather than a plain variant.
            PropertyState<ArrayOf<IdType>> variable = PropertyState<ArrayOf<IdType>>.With<EnumerationBuilder<IdType>>(parent);
            variable.SymbolicName = "StaticNodeIdTypes";
            variable.NodeId = NodeId.Create(726u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = VariableTypeIds.PropertyType;
            variable.NumericId = 726u;
            variable.BrowseName = new QualifiedName("StaticNodeIdTypes", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("NamespaceMetadataType_StaticNodeIdTypes_DisplayName", string.Empty, "StaticNodeIdTypes");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            // DataType is IdType, and OneDimension below makes the value an array of it.
            variable.DataType = DataTypeIds.IdType;
            variable.ValueRank = ValueRanks.OneDimension;
            // A single dimension of length 0 leaves the array length open.
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[] { 0 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // The value is decoded from an embedded XML stream; the NamespaceTable lists the base
            // OPC UA URI first and the GDS URI second, giving the namespace indexes used inside
            // that XML.
            variable.WrappedValue = Variant.FromXml(
                Values.OPCUAGDSNamespaceMetadata_StaticNodeIdTypesAsStream,
                context,
                new NamespaceTable(new string[] { Opc.Ua.Gds.Namespaces.OpcUa, Opc.Ua.Gds.Namespaces.OpcUaGds }));

            // Mandatory only when forInstance is false, as for the scalar properties.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates a new StaticNumericNodeIdRange.
        /// </summary>
        internal static PropertyState<ArrayOf<string>> CreateOPCUAGDSNamespaceMetadata_StaticNumericNodeIdRange(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The values are strings, held as a one-dimensional array.
            PropertyState<ArrayOf<string>> variable = PropertyState<ArrayOf<string>>.With<VariantBuilder>(parent);
            variable.SymbolicName = "StaticNumericNodeIdRange";
            variable.NodeId = NodeId.Create(727u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = VariableTypeIds.PropertyType;
            variable.NumericId = 727u;
            variable.BrowseName = new QualifiedName("StaticNumericNodeIdRange", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("NamespaceMetadataType_StaticNumericNodeIdRange_DisplayName", string.Empty, "StaticNumericNodeIdRange");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            // The data type is NumericRange, which is carried on the wire as a string, so the
            // generic type stays ArrayOf<string>.
            variable.DataType = DataTypeIds.NumericRange;
            variable.ValueRank = ValueRanks.OneDimension;
            // As for StaticNodeIdTypes, a zero-length dimension leaves the number of ranges open.
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[] { 0 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // Decoded from its own XML stream with the same two-entry namespace table, in the same
            // order, as StaticNodeIdTypes.
            variable.WrappedValue = Variant.FromXml(
                Values.OPCUAGDSNamespaceMetadata_StaticNumericNodeIdRangeAsStream,
                context,
                new NamespaceTable(new string[] { Opc.Ua.Gds.Namespaces.OpcUa, Opc.Ua.Gds.Namespaces.OpcUaGds }));

            // Mandatory only when forInstance is false.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates a new StaticStringNodeIdPattern.
        /// </summary>
        internal static PropertyState<string> CreateOPCUAGDSNamespaceMetadata_StaticStringNodeIdPattern(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // A scalar string property built like NamespaceUri.
            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(parent);
            variable.SymbolicName = "StaticStringNodeIdPattern";
            variable.NodeId = NodeId.Create(728u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = VariableTypeIds.PropertyType;
            variable.NumericId = 728u;
            variable.BrowseName = new QualifiedName("StaticStringNodeIdPattern", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("NamespaceMetadataType_StaticStringNodeIdPattern_DisplayName", string.Empty, "StaticStringNodeIdPattern");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            variable.DataType = DataTypeIds.String;
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // The initial value is string.Empty rather than null.
            variable.WrappedValue = Variant.From(string.Empty);

            if (!forInstance)
            {
                // Mandatory only when forInstance is false.
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates a new DefaultRolePermissions.
        /// </summary>
        internal static PropertyState<ArrayOf<RolePermissionType>> CreateOPCUAGDSNamespaceMetadata_DefaultRolePermissions(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // StructureBuilder<RolePermissionType> is used because each array element is a
            // structure, not a built-in scalar.
            PropertyState<ArrayOf<RolePermissionType>> variable = PropertyState<ArrayOf<RolePermissionType>>.With<StructureBuilder<RolePermissionType>>(parent);
            variable.SymbolicName = "DefaultRolePermissions";
            // This id is separate from the 722–728 run used by the earlier properties, so ids
            // cannot be inferred from position.
            variable.NodeId = NodeId.Create(862u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = VariableTypeIds.PropertyType;
            variable.NumericId = 862u;
            variable.BrowseName = new QualifiedName("DefaultRolePermissions", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("NamespaceMetadataType_DefaultRolePermissions_DisplayName", string.Empty, "DefaultRolePermissions");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            variable.DataType = DataTypeIds.RolePermissionType;
            variable.ValueRank = ValueRanks.OneDimension;
            // Length 0 leaves the array size open; the initial value below is an empty array.
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[] { 0 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // The value starts as an empty array of role permissions, so no default roles are
            // granted until it is replaced.
            variable.WrappedValue = Variant.FromStructure<RolePermissionType>(ArrayOf.Empty<RolePermissionType>(), false);

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates a new DefaultUserRolePermissions.
        /// </summary>
        internal static PropertyState<ArrayOf<RolePermissionType>> CreateOPCUAGDSNamespaceMetadata_DefaultUserRolePermissions(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Same shape as DefaultRolePermissions, with its own id and names.
            PropertyState<ArrayOf<RolePermissionType>> variable = PropertyState<ArrayOf<RolePermissionType>>.With<StructureBuilder<RolePermissionType>>(parent);
            variable.SymbolicName = "DefaultUserRolePermissions";
            variable.NodeId = NodeId.Create(863u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = VariableTypeIds.PropertyType;
            variable.NumericId = 863u;
            variable.BrowseName = new QualifiedName("DefaultUserRolePermissions", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("NamespaceMetadataType_DefaultUserRolePermissions_DisplayName", string.Empty, "DefaultUserRolePermissions");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            variable.DataType = DataTypeIds.RolePermissionType;
            variable.ValueRank = ValueRanks.OneDimension;
            // The array length is left open through a zero-length dimension.
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[] { 0 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // Also starts as an empty array.
            variable.WrappedValue = Variant.FromStructure<RolePermissionType>(ArrayOf.Empty<RolePermissionType>(), false);

            if (!forInstance)
            {
                // Mandatory only when forInstance is false.
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates a new DefaultAccessRestrictions.
        /// </summary>
        internal static PropertyState<ushort> CreateOPCUAGDSNamespaceMetadata_DefaultAccessRestrictions(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The generic type is ushort because AccessRestrictionType is carried as a 16-bit
            // value.
            PropertyState<ushort> variable = PropertyState<ushort>.With<VariantBuilder>(parent);
            variable.SymbolicName = "DefaultAccessRestrictions";
            variable.NodeId = NodeId.Create(864u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = VariableTypeIds.PropertyType;
            variable.NumericId = 864u;
            variable.BrowseName = new QualifiedName("DefaultAccessRestrictions", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("NamespaceMetadataType_DefaultAccessRestrictions_DisplayName", string.Empty, "DefaultAccessRestrictions");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            // DataType is AccessRestrictionType while the value is held as a ushort.
            variable.DataType = DataTypeIds.AccessRestrictionType;
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // The value starts as a null Variant, so reading it yields no value until one is
            // assigned.
            variable.WrappedValue = Variant.Null;

            if (!forInstance)
            {
                // Mandatory only when forInstance is false.
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates a new ModelVersion.
        /// </summary>
        internal static PropertyState<string> CreateOPCUAGDSNamespaceMetadata_ModelVersion(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // A scalar string property whose data type is given by numeric id instead of a
            // DataTypeIds constant.
            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(parent);
            variable.SymbolicName = "ModelVersion";
            variable.NodeId = NodeId.Create(1756u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = VariableTypeIds.PropertyType;
            variable.NumericId = 1756u;
            variable.BrowseName = new QualifiedName("ModelVersion", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("NamespaceMetadataType_ModelVersion_DisplayName", string.Empty, "ModelVersion");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            // NodeId.Create resolves the data type's number in the base OPC UA namespace against
            // the context table, as the other NodeIds here are resolved in theirs.
            variable.DataType = NodeId.Create(24263u, Opc.Ua.Gds.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // The model version is another fixed string literal, set independently of the
            // NamespaceVersion value.
            variable.WrappedValue = Variant.From("1.5.7");

            if (!forInstance)
            {
                // This is the only property in the file marked Optional instead of Mandatory when
                // forInstance is false.
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Optional;
            }

            return variable;
        }

    }
}
