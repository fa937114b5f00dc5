/*
 * Builds the address-space nodes for a key-credential audit event type: one method creates the
 * object type node, and sibling methods each create one read-only property node placed under it.
 * The type builder creates a BaseObjectTypeState and sets its identity, role permissions and
 * supertype. It then calls each property builder with itself as parent and attaches each result
 * through AddChild. Every builder resolves namespace indices through the context's NamespaceUris
 * table, which GetIndexOrAppend can grow. The forInstance flag passes unchanged from the type
 * builder to each child and decides whether modelling rules and the type-hierarchy mark are set.
 */
namespace Opc.Ua.Gds
{
    public static partial class OpcUaGdsExtensions
    {
        /// <summary>
        /// Creates a ResourceUri string property under the given parent, using the same sequence as
        /// every property builder in this class: identity, naming, reference and data type, then
        /// read-only access, sampling settings and an initial value. Its display-name resource key
        /// uses the KeyCredentialAuditEventType prefix rather than the delivered type's name. A
        /// change to this shared sequence has to be repeated in each builder, because nothing here
        /// factors it out.
        /// </summary>
        internal static PropertyState<string> CreateKeyCredentialRequestedAuditEventType_ResourceUri(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // With<VariantBuilder>(parent) creates the property already linked to parent. The node
            // and variableState locals are two typed views of this one object, used only to reach
            // NodeState members and BaseVariableState members without casting at each assignment.
            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(parent);
            NodeState node = variable;
            BaseVariableState variableState = variable;

            node.SymbolicName = "ResourceUri";
            // NodeId.Create looks up the GDS namespace URI in context.NamespaceUris to get the
            // namespace index. For example, if that URI sits at index 2, the result is
            // ns=2;i=1000147. The same number is written to NumericId two lines down, so the two
            // must be edited together.
            node.NodeId = NodeId.Create(1000147u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // The type definition is the standard PropertyType from the core OPC UA namespace,
            // resolved through the same context table as the NodeId.
            variableState.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.NumericId = 1000147u;

            // The browse name is qualified by the core OPC UA namespace, even though the NodeId
            // lives in the GDS namespace. GetIndexOrAppend adds the core URI to the table when it
            // is absent, so this line can change the shared context. For example, with a two-entry
            // table that lacks the URI, it is appended at index 2 and that index is used.
            node.BrowseName = new QualifiedName("ResourceUri", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // The LocalizedText arguments are a resource key, an empty locale and the default
            // text; the default text here equals the browse name.
            node.DisplayName = new LocalizedText("KeyCredentialAuditEventType_ResourceUri_DisplayName", string.Empty, "ResourceUri");
            // Both masks are None, so no attribute of this node is writable by clients, whatever
            // the user.
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;

            // HasProperty is the reference type that links this child to its parent.
            variableState.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.ValueRank = ValueRanks.Scalar;

            // CurrentRead on both the general and the user access level makes the value readable
            // and never writable through the Value attribute.
            variableState.AccessLevel = AccessLevels.CurrentRead;
            variableState.UserAccessLevel = AccessLevels.CurrentRead;
            variableState.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variableState.Historizing = false;
            // The initial value is a null string. The cast picks the string overload of
            // Variant.From, since a bare null would not select an overload.
            variableState.WrappedValue = Variant.From((string)null);
            // Only when building a type definition (forInstance false) is the property marked with
            // the Mandatory modelling rule; an instance build leaves the rule unset.
            if (!forInstance)
            {
                variableState.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Creates the event object type and fills it with 16 property children. Identity and
        /// permissions are set first, then the supertype, and children are added last so that each
        /// child builder receives a fully named parent. With forInstance true, none of the children
        /// get a modelling rule and the type-hierarchy mark is not set.
        /// </summary>
        internal static BaseObjectTypeState CreateKeyCredentialDeliveredAuditEventType(this ISystemContext context, bool forInstance = false)
        {
            BaseObjectTypeState type = new BaseObjectTypeState();
            NodeState node = type;

            node.SymbolicName = "KeyCredentialDeliveredAuditEventType";
            // The type's NodeId uses numeric id 1057 in the GDS namespace. Unlike the child
            // properties, its browse name is also qualified by the GDS namespace.
            node.NodeId = NodeId.Create(1057u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            node.BrowseName = new QualifiedName("KeyCredentialDeliveredAuditEventType", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
            node.DisplayName = new LocalizedText("KeyCredentialDeliveredAuditEventType_DisplayName", string.Empty, "KeyCredentialDeliveredAuditEventType");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            // There are two role entries: Anonymous may browse and read the type, while
            // SecurityAdmin additionally gets ReceiveEvents. The flags are OR-ed and cast to uint
            // because Permissions holds a raw bit mask. Each RoleId is a well-known role node
            // whose namespace index comes from the same context table.
            type.RolePermissions = new RolePermissionType[]
            {
                new RolePermissionType()
                {
                    RoleId = new NodeId(Opc.Ua.Objects.WellKnownRole_Anonymous, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa)),
                    Permissions = (uint)(PermissionType.Browse | PermissionType.Read)
                },
                new RolePermissionType()
                {
                    RoleId = new NodeId(Opc.Ua.Objects.WellKnownRole_SecurityAdmin, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa)),
                    Permissions = (uint)(PermissionType.Browse | PermissionType.Read | PermissionType.ReceiveEvents)
                }
            };

            // The supertype is numeric id 18011 in the core OPC UA namespace, resolved through the
            // context like the other ids. IsAbstract false marks the type as concrete.
            type.SuperTypeId = NodeId.Create(18011u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            type.IsAbstract = false;

            // Each child builder gets this type as parent and the same forInstance flag, and
            // AddChild attaches the result in the order listed. EventId through Severity use
            // BaseEventType display-name keys, and ActionTimeStamp through ClientUserId use
            // AuditEventType keys. MethodId uses an AuditUpdateMethodEventType key.
            node.AddChild(CreateKeyCredentialDeliveredAuditEventType_EventId(context, type, forInstance));
            node.AddChild(CreateKeyCredentialDeliveredAuditEventType_EventType(context, type, forInstance));
            node.AddChild(CreateKeyCredentialDeliveredAuditEventType_SourceNode(context, type, forInstance));
            node.AddChild(CreateKeyCredentialDeliveredAuditEventType_SourceName(context, type, forInstance));
            node.AddChild(CreateKeyCredentialDeliveredAuditEventType_Time(context, type, forInstance));
            node.AddChild(CreateKeyCredentialDeliveredAuditEventType_ReceiveTime(context, type, forInstance));
            node.AddChild(CreateKeyCredentialDeliveredAuditEventType_Message(context, type, forInstance));
            node.AddChild(CreateKeyCredentialDeliveredAuditEventType_Severity(context, type, forInstance));
            node.AddChild(CreateKeyCredentialDeliveredAuditEventType_ActionTimeStamp(context, type, forInstance));
            node.AddChild(CreateKeyCredentialDeliveredAuditEventType_Status(context, type, forInstance));
            node.AddChild(CreateKeyCredentialDeliveredAuditEventType_ServerId(context, type, forInstance));
            node.AddChild(CreateKeyCredentialDeliveredAuditEventType_ClientAuditEntryId(context, type, forInstance));
            node.AddChild(CreateKeyCredentialDeliveredAuditEventType_ClientUserId(context, type, forInstance));
            node.AddChild(CreateKeyCredentialDeliveredAuditEventType_MethodId(context, type, forInstance));
            node.AddChild(CreateKeyCredentialDeliveredAuditEventType_InputArguments(context, type, forInstance));
            node.AddChild(CreateKeyCredentialDeliveredAuditEventType_ResourceUri(context, type, forInstance));

            // IsPartOfTypeHierarchy is set only when the type itself is built; with forInstance
            // true it keeps its default.
            if (!forInstance)
            {
                node.IsPartOfTypeHierarchy = true;
            }
            return type;
        }

        /// <summary>
        /// Creates the EventId property, a ByteString scalar. Apart from its identifier, names,
        /// data type and initial value, it follows the same steps as the ResourceUri builder.
        /// </summary>
        internal static PropertyState<ByteString> CreateKeyCredentialDeliveredAuditEventType_EventId(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ByteString> variable = PropertyState<ByteString>.With<VariantBuilder>(parent);
            NodeState node = variable;
            BaseVariableState variableState = variable;

            node.SymbolicName = "EventId";
            // Identifier 1000148 is used for both the NodeId and NumericId. Each property in this
            // class has its own number, and a repeated number would give two nodes the same id
            // once resolved into one namespace.
            node.NodeId = NodeId.Create(1000148u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variableState.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.NumericId = 1000148u;

            node.BrowseName = new QualifiedName("EventId", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // The display-name key carries the BaseEventType prefix, which the next seven
            // properties share.
            node.DisplayName = new LocalizedText("BaseEventType_EventId_DisplayName", string.Empty, "EventId");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;

            variableState.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The DataType is the core ByteString type, which matches the
            // PropertyState<ByteString> type argument; the two have to stay in agreement.
            variableState.DataType = NodeId.Create(Opc.Ua.DataTypes.ByteString, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.ValueRank = ValueRanks.Scalar;

            variableState.AccessLevel = AccessLevels.CurrentRead;
            variableState.UserAccessLevel = AccessLevels.CurrentRead;
            variableState.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variableState.Historizing = false;
            // The initial value is ByteString.Empty, an empty byte string rather than a null
            // reference.
            variableState.WrappedValue = Variant.From(ByteString.Empty);
            // Only a type build adds the Mandatory modelling rule; an instance build skips it.
            if (!forInstance)
            {
                variableState.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Creates the EventType property, a NodeId scalar with identifier 1000149 in the GDS
        /// namespace.
        /// </summary>
        internal static PropertyState<NodeId> CreateKeyCredentialDeliveredAuditEventType_EventType(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<NodeId> variable = PropertyState<NodeId>.With<VariantBuilder>(parent);
            NodeState node = variable;
            BaseVariableState variableState = variable;

            node.SymbolicName = "EventType";
            node.NodeId = NodeId.Create(1000149u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variableState.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.NumericId = 1000149u;

            node.BrowseName = new QualifiedName("EventType", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("BaseEventType_EventType_DisplayName", string.Empty, "EventType");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;

            variableState.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The declared DataType is NodeId, which matches the PropertyState<NodeId> type
            // argument.
            variableState.DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.ValueRank = ValueRanks.Scalar;

            variableState.AccessLevel = AccessLevels.CurrentRead;
            variableState.UserAccessLevel = AccessLevels.CurrentRead;
            variableState.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variableState.Historizing = false;
            // The initial value is NodeId.Null, a value of the NodeId type rather than a null
            // reference, so it wraps without a cast.
            variableState.WrappedValue = Variant.From(NodeId.Null);
            if (!forInstance)
            {
                variableState.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Creates the SourceNode property, identifier 1000150. Its data type, access and initial
        /// value are the same as EventType's; it differs only in names, identifier and display key.
        /// </summary>
        internal static PropertyState<NodeId> CreateKeyCredentialDeliveredAuditEventType_SourceNode(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<NodeId> variable = PropertyState<NodeId>.With<VariantBuilder>(parent);
            NodeState node = variable;
            BaseVariableState variableState = variable;

            node.SymbolicName = "SourceNode";
            node.NodeId = NodeId.Create(1000150u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variableState.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.NumericId = 1000150u;

            // As with every property here, the browse name uses the core OPC UA namespace, so
            // clients find it under the same qualified name as on other event types.
            node.BrowseName = new QualifiedName("SourceNode", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("BaseEventType_SourceNode_DisplayName", string.Empty, "SourceNode");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;

            variableState.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.ValueRank = ValueRanks.Scalar;

            variableState.AccessLevel = AccessLevels.CurrentRead;
            variableState.UserAccessLevel = AccessLevels.CurrentRead;
            variableState.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variableState.Historizing = false;
            variableState.WrappedValue = Variant.From(NodeId.Null);
            if (!forInstance)
            {
                variableState.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Creates the SourceName string property, identifier 1000151, with the same setup as
        /// ResourceUri.
        /// </summary>
        internal static PropertyState<string> CreateKeyCredentialDeliveredAuditEventType_SourceName(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(parent);
            NodeState node = variable;
            BaseVariableState variableState = variable;

            node.SymbolicName = "SourceName";
            node.NodeId = NodeId.Create(1000151u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variableState.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.NumericId = 1000151u;

            node.BrowseName = new QualifiedName("SourceName", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("BaseEventType_SourceName_DisplayName", string.Empty, "SourceName");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;

            variableState.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.ValueRank = ValueRanks.Scalar;

            variableState.AccessLevel = AccessLevels.CurrentRead;
            variableState.UserAccessLevel = AccessLevels.CurrentRead;
            variableState.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variableState.Historizing = false;
            // As with ResourceUri, the cast to string selects the string overload of Variant.From
            // for the null initial value.
            variableState.WrappedValue = Variant.From((string)null);
            if (!forInstance)
            {
                variableState.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Creates the Time property, identifier 1000152. It is declared as UtcTime and backed by
        /// DateTimeUtc.
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateKeyCredentialDeliveredAuditEventType_Time(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<DateTimeUtc> variable = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
            NodeState node = variable;
            BaseVariableState variableState = variable;

            node.SymbolicName = "Time";
            node.NodeId = NodeId.Create(1000152u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variableState.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.NumericId = 1000152u;

            node.BrowseName = new QualifiedName("Time", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("BaseEventType_Time_DisplayName", string.Empty, "Time");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;

            variableState.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // UtcTime is the core data type that corresponds to the DateTimeUtc type argument.
            variableState.DataType = NodeId.Create(Opc.Ua.DataTypes.UtcTime, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.ValueRank = ValueRanks.Scalar;

            variableState.AccessLevel = AccessLevels.CurrentRead;
            variableState.UserAccessLevel = AccessLevels.CurrentRead;
            variableState.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variableState.Historizing = false;
            // The initial value is DateTimeUtc.MinValue, the smallest value the type holds.
            variableState.WrappedValue = Variant.From(DateTimeUtc.MinValue);
            if (!forInstance)
            {
                variableState.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Creates ReceiveTime, identifier 1000153. It is built like Time, changing only the names,
        /// identifier and display key.
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateKeyCredentialDeliveredAuditEventType_ReceiveTime(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<DateTimeUtc> variable = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
            NodeState node = variable;
            BaseVariableState variableState = variable;

            node.SymbolicName = "ReceiveTime";
            node.NodeId = NodeId.Create(1000153u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variableState.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.NumericId = 1000153u;

            node.BrowseName = new QualifiedName("ReceiveTime", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("BaseEventType_ReceiveTime_DisplayName", string.Empty, "ReceiveTime");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;

            variableState.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.DataType = NodeId.Create(Opc.Ua.DataTypes.UtcTime, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.ValueRank = ValueRanks.Scalar;

            variableState.AccessLevel = AccessLevels.CurrentRead;
            variableState.UserAccessLevel = AccessLevels.CurrentRead;
            variableState.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variableState.Historizing = false;
            // ReceiveTime starts at DateTimeUtc.MinValue, as Time does.
            variableState.WrappedValue = Variant.From(DateTimeUtc.MinValue);
            if (!forInstance)
            {
                variableState.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Creates the Message property, identifier 1000155, holding a LocalizedText scalar.
        /// </summary>
        internal static PropertyState<LocalizedText> CreateKeyCredentialDeliveredAuditEventType_Message(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<LocalizedText> variable = PropertyState<LocalizedText>.With<VariantBuilder>(parent);
            NodeState node = variable;
            BaseVariableState variableState = variable;

            node.SymbolicName = "Message";
            node.NodeId = NodeId.Create(1000155u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variableState.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.NumericId = 1000155u;

            node.BrowseName = new QualifiedName("Message", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("BaseEventType_Message_DisplayName", string.Empty, "Message");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;

            variableState.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.DataType = NodeId.Create(Opc.Ua.DataTypes.LocalizedText, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.ValueRank = ValueRanks.Scalar;

            variableState.AccessLevel = AccessLevels.CurrentRead;
            variableState.UserAccessLevel = AccessLevels.CurrentRead;
            variableState.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variableState.Historizing = false;
            // The initial value is LocalizedText.Null, which matches the declared LocalizedText
            // data type.
            variableState.WrappedValue = Variant.From(LocalizedText.Null);
            if (!forInstance)
            {
                variableState.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Creates the Severity property, identifier 1000156, as a UInt16 scalar backed by ushort.
        /// </summary>
        internal static PropertyState<ushort> CreateKeyCredentialDeliveredAuditEventType_Severity(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ushort> variable = PropertyState<ushort>.With<VariantBuilder>(parent);
            NodeState node = variable;
            BaseVariableState variableState = variable;

            node.SymbolicName = "Severity";
            node.NodeId = NodeId.Create(1000156u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variableState.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.NumericId = 1000156u;

            node.BrowseName = new QualifiedName("Severity", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("BaseEventType_Severity_DisplayName", string.Empty, "Severity");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;

            variableState.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.DataType = NodeId.Create(Opc.Ua.DataTypes.UInt16, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.ValueRank = ValueRanks.Scalar;

            variableState.AccessLevel = AccessLevels.CurrentRead;
            variableState.UserAccessLevel = AccessLevels.CurrentRead;
            variableState.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variableState.Historizing = false;
            // The cast to ushort makes Variant.From receive a ushort. Without the cast, the
            // literal 0 would be an int in C#.
            variableState.WrappedValue = Variant.From((ushort)0);
            if (!forInstance)
            {
                variableState.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Creates ActionTimeStamp, identifier 1000161, as another UtcTime property backed by
        /// DateTimeUtc.
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateKeyCredentialDeliveredAuditEventType_ActionTimeStamp(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<DateTimeUtc> variable = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
            NodeState node = variable;
            BaseVariableState variableState = variable;

            node.SymbolicName = "ActionTimeStamp";
            node.NodeId = NodeId.Create(1000161u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variableState.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.NumericId = 1000161u;

            node.BrowseName = new QualifiedName("ActionTimeStamp", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // From here through ClientUserId, the display-name keys carry the AuditEventType
            // prefix.
            node.DisplayName = new LocalizedText("AuditEventType_ActionTimeStamp_DisplayName", string.Empty, "ActionTimeStamp");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;

            variableState.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.DataType = NodeId.Create(Opc.Ua.DataTypes.UtcTime, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.ValueRank = ValueRanks.Scalar;

            variableState.AccessLevel = AccessLevels.CurrentRead;
            variableState.UserAccessLevel = AccessLevels.CurrentRead;
            variableState.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variableState.Historizing = false;
            // The initial value is DateTimeUtc.MinValue, as for Time and ReceiveTime.
            variableState.WrappedValue = Variant.From(DateTimeUtc.MinValue);
            if (!forInstance)
            {
                variableState.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Creates the Status property, identifier 1000162, declared as Boolean and backed by bool.
        /// </summary>
        internal static PropertyState<bool> CreateKeyCredentialDeliveredAuditEventType_Status(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<bool> variable = PropertyState<bool>.With<VariantBuilder>(parent);
            NodeState node = variable;
            BaseVariableState variableState = variable;

            node.SymbolicName = "Status";
            node.NodeId = NodeId.Create(1000162u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variableState.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.NumericId = 1000162u;

            node.BrowseName = new QualifiedName("Status", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("AuditEventType_Status_DisplayName", string.Empty, "Status");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;

            variableState.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.DataType = NodeId.Create(Opc.Ua.DataTypes.Boolean, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.ValueRank = ValueRanks.Scalar;

            variableState.AccessLevel = AccessLevels.CurrentRead;
            variableState.UserAccessLevel = AccessLevels.CurrentRead;
            variableState.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variableState.Historizing = false;
            // The initial value is false.
            variableState.WrappedValue = Variant.From(false);
            if (!forInstance)
            {
                variableState.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Creates the ServerId string property, identifier 1000163, with a null initial value, the
        /// same as SourceName.
        /// </summary>
        internal static PropertyState<string> CreateKeyCredentialDeliveredAuditEventType_ServerId(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(parent);
            NodeState node = variable;
            BaseVariableState variableState = variable;

            node.SymbolicName = "ServerId";
            node.NodeId = NodeId.Create(1000163u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variableState.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.NumericId = 1000163u;

            node.BrowseName = new QualifiedName("ServerId", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("AuditEventType_ServerId_DisplayName", string.Empty, "ServerId");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;

            variableState.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.ValueRank = ValueRanks.Scalar;

            variableState.AccessLevel = AccessLevels.CurrentRead;
            variableState.UserAccessLevel = AccessLevels.CurrentRead;
            variableState.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variableState.Historizing = false;
            variableState.WrappedValue = Variant.From((string)null);
            if (!forInstance)
            {
                variableState.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Creates the ClientAuditEntryId string property, identifier 1000164, following the same
        /// string-property setup.
        /// </summary>
        internal static PropertyState<string> CreateKeyCredentialDeliveredAuditEventType_ClientAuditEntryId(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(parent);
            NodeState node = variable;
            BaseVariableState variableState = variable;

            node.SymbolicName = "ClientAuditEntryId";
            node.NodeId = NodeId.Create(1000164u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variableState.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.NumericId = 1000164u;

            node.BrowseName = new QualifiedName("ClientAuditEntryId", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("AuditEventType_ClientAuditEntryId_DisplayName", string.Empty, "ClientAuditEntryId");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;

            variableState.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.ValueRank = ValueRanks.Scalar;

            variableState.AccessLevel = AccessLevels.CurrentRead;
            variableState.UserAccessLevel = AccessLevels.CurrentRead;
            variableState.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variableState.Historizing = false;
            variableState.WrappedValue = Variant.From((string)null);
            if (!forInstance)
            {
                variableState.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Creates the ClientUserId string property, identifier 1000165, and is the last one here
        /// to use an AuditEventType key.
        /// </summary>
        internal static PropertyState<string> CreateKeyCredentialDeliveredAuditEventType_ClientUserId(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(parent);
            NodeState node = variable;
            BaseVariableState variableState = variable;

            node.SymbolicName = "ClientUserId";
            node.NodeId = NodeId.Create(1000165u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variableState.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.NumericId = 1000165u;

            node.BrowseName = new QualifiedName("ClientUserId", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("AuditEventType_ClientUserId_DisplayName", string.Empty, "ClientUserId");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;

            variableState.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.ValueRank = ValueRanks.Scalar;

            variableState.AccessLevel = AccessLevels.CurrentRead;
            variableState.UserAccessLevel = AccessLevels.CurrentRead;
            variableState.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variableState.Historizing = false;
            variableState.WrappedValue = Variant.From((string)null);
            if (!forInstance)
            {
                variableState.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Creates the MethodId property, identifier 1000167, as a NodeId scalar. Its display-name
        /// key uses the AuditUpdateMethodEventType prefix.
        /// </summary>
        internal static PropertyState<NodeId> CreateKeyCredentialDeliveredAuditEventType_MethodId(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<NodeId> variable = PropertyState<NodeId>.With<VariantBuilder>(parent);
            NodeState node = variable;
            BaseVariableState variableState = variable;

            node.SymbolicName = "MethodId";
            node.NodeId = NodeId.Create(1000167u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variableState.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.NumericId = 1000167u;

            node.BrowseName = new QualifiedName("MethodId", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("AuditUpdateMethodEventType_MethodId_DisplayName", string.Empty, "MethodId");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;

            variableState.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.ValueRank = ValueRanks.Scalar;

            variableState.AccessLevel = AccessLevels.CurrentRead;
            variableState.UserAccessLevel = AccessLevels.CurrentRead;
            variableState.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variableState.Historizing = false;
            // The initial value is NodeId.Null, as for EventType and SourceNode.
            variableState.WrappedValue = Variant.From(NodeId.Null);
            // Only a type build gets the Mandatory rule, as in every sibling builder, so instance
            // children of this type stay without one.
            if (!forInstance)
            {
                variableState.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }
    }
}
