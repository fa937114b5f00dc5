/*
 * Builds the in-memory address-space description of an abstract GDS audit event type that derives
 * from AuditUpdateMethodEventType, together with the fifteen properties it carries over from that
 * supertype chain. The type builder creates the object type node, sets its identity, supertype and
 * role permissions, then calls one property builder per inherited field and attaches each result
 * as a child. Every builder receives the same ISystemContext, whose NamespaceUris table turns the
 * GDS and core namespace URIs into indices, and the same forInstance flag, which decides whether
 * type-only attributes such as the modelling rule and the type-hierarchy marker are set. The
 * property builders share one template and differ only in identifiers, data type, value rank and
 * default value.
 */
namespace Opc.Ua.Gds
{
    #region Namespace Extensions
    public static partial class OpcUaGdsExtensions
    {
        #region AccessTokenIssuedAuditEventType
        /// <summary>
        /// Returns a new node tree on every call, with nothing cached, so two calls yield two
        /// independent trees. With forInstance false the result describes the type definition
        /// itself; with forInstance true no child gets a modelling rule and the node is not flagged
        /// as part of the type hierarchy.
        /// </summary>
        internal static BaseObjectTypeState CreateAccessTokenIssuedAuditEventType(
            this ISystemContext context,
            bool forInstance = false)
        {
            var node = new BaseObjectTypeState();
            node.SymbolicName = "AccessTokenIssuedAuditEventType";
            // The NodeId pairs the numeric identifier 975 with the GDS namespace URI, resolved to
            // an index through the context's table, so the same URI can map to different indices
            // in different servers.
            node.NodeId = NodeId.Create(975u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // GetIndexOrAppend returns the URI's position in the namespace table and adds the URI
            // when it is not yet listed, so this call can grow the context's table as a side
            // effect.
            node.BrowseName = new QualifiedName("AccessTokenIssuedAuditEventType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            // The arguments are a resource key for localization, an empty locale and the fallback
            // text; the fallback matches the BrowseName.
            node.DisplayName = new LocalizedText("AccessTokenIssuedAuditEventType_DisplayName", string.Empty, "AccessTokenIssuedAuditEventType");
            // Both write masks are None, so no attribute of the type node is marked writable, for
            // any user.
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            // Because the supertype is AuditUpdateMethodEventType, the children below repeat
            // fields that OPC UA declares on BaseEventType, AuditEventType and
            // AuditUpdateMethodEventType, each with its own NodeId in the GDS namespace.
            node.SuperTypeId = Opc.Ua.ObjectTypeIds.AuditUpdateMethodEventType;
            // Marked abstract, so under the OPC UA type rules it is not instantiated directly;
            // only concrete subtypes are.
            node.IsAbstract = true;
            node.Specification = "Part12";
            // Two role entries, each identified by a numeric NodeId in the core OPC UA namespace:
            // the first may browse and read the type, the second may also receive its events. Each
            // permission set is the bitwise OR of PermissionType flags, cast to uint because
            // RolePermissionType stores a plain bit mask.
            node.RolePermissions = new RolePermissionType[]
            {
                new RolePermissionType() { RoleId = new NodeId(15644u, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa)), Permissions = (uint)(PermissionType.Browse | PermissionType.Read) },
                new RolePermissionType() { RoleId = new NodeId(15704u, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa)), Permissions = (uint)(PermissionType.Browse | PermissionType.Read | PermissionType.ReceiveEvents) }
            };

            // Each child builder gets this node as parent and the same forInstance flag, so
            // children carry a modelling rule exactly when the type is built as a type. Children
            // are added in supertype order: BaseEventType fields through Severity, then
            // AuditEventType fields from ActionTimeStamp, then MethodId and InputArguments.
            node.AddChild(context.CreateAccessTokenIssuedAuditEventType_EventId(node, forInstance));
            node.AddChild(context.CreateAccessTokenIssuedAuditEventType_EventType(node, forInstance));
            node.AddChild(context.CreateAccessTokenIssuedAuditEventType_SourceNode(node, forInstance));
            node.AddChild(context.CreateAccessTokenIssuedAuditEventType_SourceName(node, forInstance));
            node.AddChild(context.CreateAccessTokenIssuedAuditEventType_Time(node, forInstance));
            node.AddChild(context.CreateAccessTokenIssuedAuditEventType_ReceiveTime(node, forInstance));
            node.AddChild(context.CreateAccessTokenIssuedAuditEventType_Message(node, forInstance));
            node.AddChild(context.CreateAccessTokenIssuedAuditEventType_Severity(node, forInstance));
            // From here the children are the audit fields; their display keys carry the
            // AuditEventType prefix instead of BaseEventType.
            node.AddChild(context.CreateAccessTokenIssuedAuditEventType_ActionTimeStamp(node, forInstance));
            node.AddChild(context.CreateAccessTokenIssuedAuditEventType_Status(node, forInstance));
            node.AddChild(context.CreateAccessTokenIssuedAuditEventType_ServerId(node, forInstance));
            node.AddChild(context.CreateAccessTokenIssuedAuditEventType_ClientAuditEntryId(node, forInstance));
            node.AddChild(context.CreateAccessTokenIssuedAuditEventType_ClientUserId(node, forInstance));
            // The last two children are the fields added by AuditUpdateMethodEventType itself.
            node.AddChild(context.CreateAccessTokenIssuedAuditEventType_MethodId(node, forInstance));
            node.AddChild(context.CreateAccessTokenIssuedAuditEventType_InputArguments(node, forInstance));

            // The type-hierarchy marker belongs only to the type definition; an instance-shaped
            // build leaves it at its default.
            if (!forInstance)
            {
                node.IsPartOfTypeHierarchy = true;
            }

            return node;
        }

        /// <summary>
        /// Builds EventId as a read-only scalar ByteString property. Its steps are the template
        /// every later property builder repeats: create against the parent, set the GDS NodeId and
        /// core-namespace BrowseName, fix attributes, set a typed default value, and add the
        /// Mandatory modelling rule only for a type build.
        /// </summary>
        internal static PropertyState<ByteString> CreateAccessTokenIssuedAuditEventType_EventId(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The property is created with parent as its parent node; attaching it to the parent's
            // child list happens in the caller through AddChild.
            var node = PropertyState<ByteString>.With<VariantBuilder>(parent);
            node.SymbolicName = "EventId";
            // The numeric part here and the value stored in NumericId are the same literal; a
            // change to one must be made to the other, and the number must not repeat another
            // node's identifier in the GDS namespace.
            node.NodeId = NodeId.Create(1000238u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            node.NumericId = 1000238u;
            // The BrowseName stays in the core OPC UA namespace while the NodeId is in the GDS
            // namespace; event filters select fields by browse path, so a filter written for the
            // supertype field also matches this copy.
            node.BrowseName = new QualifiedName("EventId", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // The display key is prefixed with the declaring supertype's name rather than this
            // type's name; the fallback text equals the BrowseName.
            node.DisplayName = new LocalizedText("BaseEventType_EventId_DisplayName", string.Empty, "EventId");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            // HasProperty links this node to its parent as a property, not as a component.
            node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            node.DataType = Opc.Ua.DataTypeIds.ByteString;
            // Scalar value rank: the value is a single ByteString, never an array.
            node.ValueRank = ValueRanks.Scalar;
            // Only CurrentRead is granted: the value can be read but not written, and no history
            // access is offered, matching Historizing false.
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            // Continuous sampling means a subscription may sample the value as fast as the server
            // allows.
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            // ByteString.Empty is the placeholder value held until a concrete event fills the
            // field.
            node.WrappedValue = Variant.From(ByteString.Empty);

            // The Mandatory rule is attached only to the type definition; an instance-shaped build
            // leaves ModellingRuleId unset.
            if (!forInstance)
            {
                // Mandatory requires every instance of the event type to carry this property.
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Builds EventType as a scalar NodeId property; it follows the EventId template with its
        /// own identifier and a NodeId value.
        /// </summary>
        internal static PropertyState<NodeId> CreateAccessTokenIssuedAuditEventType_EventType(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var node = PropertyState<NodeId>.With<VariantBuilder>(parent);
            node.SymbolicName = "EventType";
            node.NodeId = NodeId.Create(1000239u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            node.NumericId = 1000239u;
            node.BrowseName = new QualifiedName("EventType", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("BaseEventType_EventType_DisplayName", string.Empty, "EventType");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            node.DataType = Opc.Ua.DataTypeIds.NodeId;
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            // NodeId.Null serves as the unset value until an event supplies its actual type.
            node.WrappedValue = Variant.From(NodeId.Null);

            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Builds SourceNode with the same shape as EventType: scalar NodeId, read-only, defaulting
        /// to NodeId.Null.
        /// </summary>
        internal static PropertyState<NodeId> CreateAccessTokenIssuedAuditEventType_SourceNode(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var node = PropertyState<NodeId>.With<VariantBuilder>(parent);
            node.SymbolicName = "SourceNode";
            node.NodeId = NodeId.Create(1000240u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            node.NumericId = 1000240u;
            node.BrowseName = new QualifiedName("SourceNode", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("BaseEventType_SourceNode_DisplayName", string.Empty, "SourceNode");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            node.DataType = Opc.Ua.DataTypeIds.NodeId;
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From(NodeId.Null);

            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Builds SourceName as a scalar String property, read-only, with the Mandatory rule only
        /// for a type build.
        /// </summary>
        internal static PropertyState<string> CreateAccessTokenIssuedAuditEventType_SourceName(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var node = PropertyState<string>.With<VariantBuilder>(parent);
            node.SymbolicName = "SourceName";
            node.NodeId = NodeId.Create(1000241u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            node.NumericId = 1000241u;
            node.BrowseName = new QualifiedName("SourceName", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("BaseEventType_SourceName_DisplayName", string.Empty, "SourceName");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            node.DataType = Opc.Ua.DataTypeIds.String;
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            // The cast to string gives the bare null a type so Variant.From picks the string
            // overload; the resulting default is a null string, not an empty one.
            node.WrappedValue = Variant.From((string)null);

            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Builds Time as a scalar UtcTime property; in C# the UtcTime data type is held as
        /// DateTimeUtc.
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateAccessTokenIssuedAuditEventType_Time(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var node = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
            node.SymbolicName = "Time";
            node.NodeId = NodeId.Create(1000242u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            node.NumericId = 1000242u;
            node.BrowseName = new QualifiedName("Time", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("BaseEventType_Time_DisplayName", string.Empty, "Time");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            node.DataType = Opc.Ua.DataTypeIds.UtcTime;
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            // DateTimeUtc.MinValue is the unset timestamp until an event supplies its time.
            node.WrappedValue = Variant.From(DateTimeUtc.MinValue);

            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Builds ReceiveTime with the same shape and MinValue default as Time, under its own
        /// identifier.
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateAccessTokenIssuedAuditEventType_ReceiveTime(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var node = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
            node.SymbolicName = "ReceiveTime";
            node.NodeId = NodeId.Create(1000243u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            node.NumericId = 1000243u;
            node.BrowseName = new QualifiedName("ReceiveTime", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("BaseEventType_ReceiveTime_DisplayName", string.Empty, "ReceiveTime");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            node.DataType = Opc.Ua.DataTypeIds.UtcTime;
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From(DateTimeUtc.MinValue);

            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Builds Message as a scalar LocalizedText property, read-only, Mandatory only for a type
        /// build.
        /// </summary>
        internal static PropertyState<LocalizedText> CreateAccessTokenIssuedAuditEventType_Message(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var node = PropertyState<LocalizedText>.With<VariantBuilder>(parent);
            node.SymbolicName = "Message";
            node.NodeId = NodeId.Create(1000245u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            node.NumericId = 1000245u;
            node.BrowseName = new QualifiedName("Message", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("BaseEventType_Message_DisplayName", string.Empty, "Message");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            node.DataType = Opc.Ua.DataTypeIds.LocalizedText;
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            // LocalizedText.Null is the default, so an unset message has neither text nor locale.
            node.WrappedValue = Variant.From(LocalizedText.Null);

            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Builds Severity as a scalar UInt16 property, held in C# as ushort.
        /// </summary>
        internal static PropertyState<ushort> CreateAccessTokenIssuedAuditEventType_Severity(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var node = PropertyState<ushort>.With<VariantBuilder>(parent);
            node.SymbolicName = "Severity";
            node.NodeId = NodeId.Create(1000246u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            node.NumericId = 1000246u;
            node.BrowseName = new QualifiedName("Severity", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("BaseEventType_Severity_DisplayName", string.Empty, "Severity");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            node.DataType = Opc.Ua.DataTypeIds.UInt16;
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            // The cast keeps the literal 0 a ushort; without it the literal is an int and
            // Variant.From would store an Int32, not matching the declared UInt16 data type.
            node.WrappedValue = Variant.From((ushort)0);

            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Builds ActionTimeStamp, the first of the AuditEventType fields, as a scalar UtcTime
        /// defaulting to DateTimeUtc.MinValue.
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateAccessTokenIssuedAuditEventType_ActionTimeStamp(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var node = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
            node.SymbolicName = "ActionTimeStamp";
            node.NodeId = NodeId.Create(1000251u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            node.NumericId = 1000251u;
            node.BrowseName = new QualifiedName("ActionTimeStamp", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("AuditEventType_ActionTimeStamp_DisplayName", string.Empty, "ActionTimeStamp");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            node.DataType = Opc.Ua.DataTypeIds.UtcTime;
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From(DateTimeUtc.MinValue);

            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Builds Status as a scalar Boolean property.
        /// </summary>
        internal static PropertyState<bool> CreateAccessTokenIssuedAuditEventType_Status(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var node = PropertyState<bool>.With<VariantBuilder>(parent);
            node.SymbolicName = "Status";
            node.NodeId = NodeId.Create(1000252u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            node.NumericId = 1000252u;
            node.BrowseName = new QualifiedName("Status", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("AuditEventType_Status_DisplayName", string.Empty, "Status");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            node.DataType = Opc.Ua.DataTypeIds.Boolean;
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            // The default is false until an event records the outcome of the audited action.
            node.WrappedValue = Variant.From(false);

            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Builds ServerId as a scalar String property with a null default, like SourceName.
        /// </summary>
        internal static PropertyState<string> CreateAccessTokenIssuedAuditEventType_ServerId(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var node = PropertyState<string>.With<VariantBuilder>(parent);
            node.SymbolicName = "ServerId";
            node.NodeId = NodeId.Create(1000253u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            node.NumericId = 1000253u;
            node.BrowseName = new QualifiedName("ServerId", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("AuditEventType_ServerId_DisplayName", string.Empty, "ServerId");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            node.DataType = Opc.Ua.DataTypeIds.String;
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From((string)null);

            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Builds ClientAuditEntryId as a scalar String property with a null default.
        /// </summary>
        internal static PropertyState<string> CreateAccessTokenIssuedAuditEventType_ClientAuditEntryId(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var node = PropertyState<string>.With<VariantBuilder>(parent);
            node.SymbolicName = "ClientAuditEntryId";
            node.NodeId = NodeId.Create(1000254u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            node.NumericId = 1000254u;
            node.BrowseName = new QualifiedName("ClientAuditEntryId", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("AuditEventType_ClientAuditEntryId_DisplayName", string.Empty, "ClientAuditEntryId");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            node.DataType = Opc.Ua.DataTypeIds.String;
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From((string)null);

            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Builds ClientUserId as a scalar String property with a null default, the last of the
        /// AuditEventType fields.
        /// </summary>
        internal static PropertyState<string> CreateAccessTokenIssuedAuditEventType_ClientUserId(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var node = PropertyState<string>.With<VariantBuilder>(parent);
            node.SymbolicName = "ClientUserId";
            node.NodeId = NodeId.Create(1000255u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            node.NumericId = 1000255u;
            node.BrowseName = new QualifiedName("ClientUserId", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("AuditEventType_ClientUserId_DisplayName", string.Empty, "ClientUserId");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            node.DataType = Opc.Ua.DataTypeIds.String;
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From((string)null);

            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Builds MethodId, the first AuditUpdateMethodEventType field, as a scalar NodeId property
        /// defaulting to NodeId.Null.
        /// </summary>
        internal static PropertyState<Opc.Ua.NodeId> CreateAccessTokenIssuedAuditEventType_MethodId(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var node = PropertyState<Opc.Ua.NodeId>.With<VariantBuilder>(parent);
            node.SymbolicName = "MethodId";
            node.NodeId = NodeId.Create(1000257u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            node.NumericId = 1000257u;
            node.BrowseName = new QualifiedName("MethodId", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("AuditUpdateMethodEventType_MethodId_DisplayName", string.Empty, "MethodId");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            node.DataType = Opc.Ua.DataTypeIds.NodeId;
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From(NodeId.Null);

            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Builds InputArguments as a one-dimensional array property whose elements are Variants,
        /// so each argument may have a different type.
        /// </summary>
        internal static PropertyState<ArrayOf<Variant>> CreateAccessTokenIssuedAuditEventType_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var node = PropertyState<ArrayOf<Variant>>.With<VariantBuilder>(parent);
            node.SymbolicName = "InputArguments";
            node.NodeId = NodeId.Create(1000259u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            node.NumericId = 1000259u;
            node.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("AuditUpdateMethodEventType_InputArguments_DisplayName", string.Empty, "InputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            // The declared data type is BaseDataType, matching the C# side, which holds the
            // elements as Variant values of any type. The declared type is what clients see in
            // the DataType attribute.
            node.DataType = Opc.Ua.DataTypeIds.BaseDataType;
            // OneDimension makes the value an array of exactly one dimension, unlike every other
            // property here, which is scalar.
            node.ValueRank = ValueRanks.OneDimension;
            // ArrayDimensions has one entry because there is one dimension; under the OPC UA rules
            // a length of 0 means the array length is not fixed.
            node.ArrayDimensions = new System.UInt32[]{0};
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            // The default is an empty array rather than null, so a reader of an unset field gets
            // zero elements.
            node.WrappedValue = Variant.From(ArrayOf.Empty<Variant>());

            // As in every builder, the modelling rule is only added for a type build.
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }
        #endregion
    }
    #endregion
}
