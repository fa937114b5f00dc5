/*
 * Builds the in-memory node states that describe an OPC UA event type and its read-only
 * properties, ready to be placed in a server address space. Each property factory creates a
 * PropertyState attached to the given parent. It resolves its node, type and reference identifiers
 * through the namespace table of the supplied ISystemContext, fills in fixed attributes and a
 * default value, and returns the child. The type factory creates the type node, sets its role
 * permissions and adds each child in a fixed order, passing on the same forInstance flag. That
 * flag decides whether the Mandatory modelling rule is attached and whether the node is marked as
 * part of the type hierarchy.
 */
namespace Opc.Ua.Gds
{
    public static partial class OpcUaGdsExtensions
    {
        /// <summary>
        /// Creates a new InputArguments.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateKeyCredentialRevokeMethodType_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The StructureBuilder type argument matches the structured Argument element type of
            // this property, whereas the scalar properties below are created with VariantBuilder;
            // the new child is bound to parent but not yet added to it.
            var child = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            child.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            // The numeric identifier is paired with the GDS namespace URI and resolved through
            // context.NamespaceUris, so the resulting NodeId carries whatever index that URI has
            // in this context; NumericId below repeats the same number and the two must agree.
            child.NodeId = Opc.Ua.NodeId.Create(1038, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            child.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.ObjectTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.NumericId = 1038U;
            // The browse name is qualified with the core OPC UA namespace, not the GDS one used
            // for the NodeId; GetIndexOrAppend adds the URI to context.NamespaceUris if it is
            // missing, so this call can grow the caller's namespace table.
            child.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // Unlike the event-field properties below, this display name carries no localization
            // key and no locale, only the default text taken from the browse name.
            child.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.InputArguments);
            // Both write masks are None, so no attribute of this node is declared writable, for a
            // general caller or for the current user.
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            child.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // A one-dimensional array whose declared length of 1 in ArrayDimensions matches the
            // single Argument entry placed in the value below.
            child.ValueRank = ValueRanks.OneDimension;
            child.ArrayDimensions = new uint[] { 1 };
            // Read access to the current value only, with no history access and no writing;
            // Historizing false below agrees with that.
            child.AccessLevel = AccessLevels.CurrentRead;
            child.UserAccessLevel = AccessLevels.CurrentRead;
            // Continuous is used as the minimum sampling interval, the same choice made for every
            // property in this file.
            child.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            child.Historizing = false;
            // The Argument array is converted with ArrayOf.ToArrayOf and wrapped as a structure
            // variant so it can be stored as the property value.
            child.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument()
                {
                    // The one described input is a scalar String named CredentialId; it has no
                    // array dimensions and a null description.
                    Name = "CredentialId",
                    DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);

            // When the node is built for a type definition (forInstance false), it is marked
            // Mandatory so every instance of the type must carry it; when built for an instance,
            // no modelling rule is set at all.
            if (!forInstance)
            {
                // The modelling rule id is built directly from the constant, not through the
                // namespace table used for the other identifiers.
                child.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            // The caller is responsible for attaching the returned child, as the type factory
            // below does with AddChild.
            return child;
        }

        /// <summary>
        /// Creates a new KeyCredentialRequestedAuditEventType.
        /// </summary>
        internal static BaseObjectTypeState CreateKeyCredentialRequestedAuditEventType(
            this ISystemContext context,
            bool forInstance = false)
        {
            // A fresh type node is created on each call, so repeated calls yield independent node
            // trees with the same identifiers.
            var state = new BaseObjectTypeState();

            state.SymbolicName = Opc.Ua.Gds.BrowseNames.KeyCredentialRequestedAuditEventType;
            // Type node id 1039 in the GDS namespace, resolved through the context's namespace
            // table in the same way as the child ids.
            state.NodeId = Opc.Ua.NodeId.Create(1039, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // Unlike the inherited event fields, whose browse names sit in the core namespace, the
            // type's own browse name is qualified with the GDS namespace, which GetIndexOrAppend
            // adds to the table when absent.
            state.BrowseName = new QualifiedName(Opc.Ua.Gds.BrowseNames.KeyCredentialRequestedAuditEventType, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
            // The display name carries a localization key with an empty locale, and the plain type
            // name serves as the default text.
            state.DisplayName = new LocalizedText("KeyCredentialRequestedAuditEventType_DisplayName", string.Empty, "KeyCredentialRequestedAuditEventType");
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            // The supertype is given as a bare numeric id in the core OPC UA namespace rather than
            // a named constant; it links this type into the existing type hierarchy.
            state.SuperTypeId = Opc.Ua.NodeId.Create(18011U, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // Not abstract, so the type can be used directly for instances and notifications
            // rather than only as a base.
            state.IsAbstract = false;

            // Two role entries are set; each permission set is a bitwise OR of PermissionType
            // flags cast to uint, so the anonymous role gets Browse and Read, while the security
            // admin role gets the same two bits plus ReceiveEvents.
            state.RolePermissions = new RolePermissionType[]
            {
                new RolePermissionType()
                {
                    // Well-known role ids are resolved through the namespace table so they match
                    // the core namespace index in this context.
                    RoleId = Opc.Ua.NodeId.Create(Opc.Ua.Objects.WellKnownRole_Anonymous, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    Permissions = (uint)(PermissionType.Browse | PermissionType.Read)
                },
                new RolePermissionType()
                {
                    RoleId = Opc.Ua.NodeId.Create(Opc.Ua.Objects.WellKnownRole_SecurityAdmin, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    Permissions = (uint)(PermissionType.Browse | PermissionType.Read | PermissionType.ReceiveEvents)
                }
            };

            // Every child receives the new type node as parent and the caller's forInstance value,
            // so the modelling rule choice is applied uniformly; children are added in this order,
            // which fixes their order in the node's child list.
            state.AddChild(CreateKeyCredentialRequestedAuditEventType_EventId(context, state, forInstance));
            state.AddChild(CreateKeyCredentialRequestedAuditEventType_EventType(context, state, forInstance));
            state.AddChild(CreateKeyCredentialRequestedAuditEventType_SourceNode(context, state, forInstance));
            state.AddChild(CreateKeyCredentialRequestedAuditEventType_SourceName(context, state, forInstance));
            state.AddChild(CreateKeyCredentialRequestedAuditEventType_Time(context, state, forInstance));
            state.AddChild(CreateKeyCredentialRequestedAuditEventType_ReceiveTime(context, state, forInstance));
            state.AddChild(CreateKeyCredentialRequestedAuditEventType_Message(context, state, forInstance));
            state.AddChild(CreateKeyCredentialRequestedAuditEventType_Severity(context, state, forInstance));
            state.AddChild(CreateKeyCredentialRequestedAuditEventType_ActionTimeStamp(context, state, forInstance));
            state.AddChild(CreateKeyCredentialRequestedAuditEventType_Status(context, state, forInstance));
            state.AddChild(CreateKeyCredentialRequestedAuditEventType_ServerId(context, state, forInstance));
            state.AddChild(CreateKeyCredentialRequestedAuditEventType_ClientAuditEntryId(context, state, forInstance));
            state.AddChild(CreateKeyCredentialRequestedAuditEventType_ClientUserId(context, state, forInstance));
            state.AddChild(CreateKeyCredentialRequestedAuditEventType_MethodId(context, state, forInstance));
            // This child carries the method input arguments for the event, following the same
            // construction pattern as the other property factories.
            state.AddChild(CreateKeyCredentialRequestedAuditEventType_InputArguments(context, state, forInstance));
            state.AddChild(CreateKeyCredentialRequestedAuditEventType_ResourceUri(context, state, forInstance));

            // Only the type-definition build is flagged as part of the type hierarchy; an instance
            // build leaves the flag at its default.
            if (!forInstance)
            {
                state.IsPartOfTypeHierarchy = true;
            }

            // The returned tree is complete in memory but is not yet registered with any node
            // manager by this method.
            return state;
        }

        /// <summary>
        /// Creates a new EventId.
        /// </summary>
        internal static PropertyState<ByteString> CreateKeyCredentialRequestedAuditEventType_EventId(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // EventId holds a ByteString scalar and uses VariantBuilder, as the other scalar
            // properties in this file do.
            var child = PropertyState<ByteString>.With<VariantBuilder>(parent);
            child.SymbolicName = Opc.Ua.BrowseNames.EventId;
            // The event-field properties get their own numeric ids in the GDS namespace, while
            // their browse names stay in the core namespace so they keep the inherited field
            // names; NumericId below must match this number.
            child.NodeId = Opc.Ua.NodeId.Create(1000127, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            child.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.ObjectTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.NumericId = 1000127U;
            child.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.EventId, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // The localization key prefix names the type that declares the field: BaseEventType
            // for the fields from EventId to Severity, AuditEventType for those from
            // ActionTimeStamp onward.
            child.DisplayName = new LocalizedText("BaseEventType_EventId_DisplayName", string.Empty, Opc.Ua.BrowseNames.EventId);
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            child.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.ByteString, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.ValueRank = ValueRanks.Scalar;
            child.AccessLevel = AccessLevels.CurrentRead;
            child.UserAccessLevel = AccessLevels.CurrentRead;
            child.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            child.Historizing = false;
            // An empty byte string is the placeholder value until an actual event supplies its id.
            child.WrappedValue = Variant.From(ByteString.Empty);

            // Same rule as for every property here: Mandatory only when building the type
            // definition.
            if (!forInstance)
            {
                child.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return child;
        }

        /// <summary>
        /// Creates a new EventType.
        /// </summary>
        internal static PropertyState<NodeId> CreateKeyCredentialRequestedAuditEventType_EventType(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // EventType holds the NodeId of the event's type, as a scalar read-only property.
            var child = PropertyState<NodeId>.With<VariantBuilder>(parent);
            child.SymbolicName = Opc.Ua.BrowseNames.EventType;
            child.NodeId = Opc.Ua.NodeId.Create(1000128, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            child.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.ObjectTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.NumericId = 1000128U;
            child.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.EventType, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            child.DisplayName = new LocalizedText("BaseEventType_EventType_DisplayName", string.Empty, Opc.Ua.BrowseNames.EventType);
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            child.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.ValueRank = ValueRanks.Scalar;
            child.AccessLevel = AccessLevels.CurrentRead;
            child.UserAccessLevel = AccessLevels.CurrentRead;
            child.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            child.Historizing = false;
            // NodeId.Null is the default; a real event fills in its type id.
            child.WrappedValue = Variant.From(Opc.Ua.NodeId.Null);

            if (!forInstance)
            {
                child.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return child;
        }

        /// <summary>
        /// Creates a new SourceNode.
        /// </summary>
        internal static PropertyState<NodeId> CreateKeyCredentialRequestedAuditEventType_SourceNode(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // SourceNode follows the same layout, with NodeId as its data type.
            var child = PropertyState<NodeId>.With<VariantBuilder>(parent);
            child.SymbolicName = Opc.Ua.BrowseNames.SourceNode;
            child.NodeId = Opc.Ua.NodeId.Create(1000129, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            child.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.ObjectTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.NumericId = 1000129U;
            child.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.SourceNode, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            child.DisplayName = new LocalizedText("BaseEventType_SourceNode_DisplayName", string.Empty, Opc.Ua.BrowseNames.SourceNode);
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            child.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.ValueRank = ValueRanks.Scalar;
            child.AccessLevel = AccessLevels.CurrentRead;
            child.UserAccessLevel = AccessLevels.CurrentRead;
            child.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            child.Historizing = false;
            // NodeId.Null is the default until an event names its source node.
            child.WrappedValue = Variant.From(Opc.Ua.NodeId.Null);

            if (!forInstance)
            {
                child.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return child;
        }

        /// <summary>
        /// Creates a new SourceName.
        /// </summary>
        internal static PropertyState<string> CreateKeyCredentialRequestedAuditEventType_SourceName(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // SourceName is a scalar String property with the same fixed attributes.
            var child = PropertyState<string>.With<VariantBuilder>(parent);
            child.SymbolicName = Opc.Ua.BrowseNames.SourceName;
            child.NodeId = Opc.Ua.NodeId.Create(1000130, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            child.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.ObjectTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.NumericId = 1000130U;
            child.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.SourceName, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            child.DisplayName = new LocalizedText("BaseEventType_SourceName_DisplayName", string.Empty, Opc.Ua.BrowseNames.SourceName);
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            child.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.ValueRank = ValueRanks.Scalar;
            child.AccessLevel = AccessLevels.CurrentRead;
            child.UserAccessLevel = AccessLevels.CurrentRead;
            child.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            child.Historizing = false;
            // The cast to string selects the string overload of Variant.From; a bare null literal
            // would not resolve to a single overload.
            child.WrappedValue = Variant.From((string)null);

            if (!forInstance)
            {
                child.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return child;
        }

        /// <summary>
        /// Creates a new Time.
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateKeyCredentialRequestedAuditEventType_Time(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Time is typed DateTimeUtc in code and declared with the UtcTime data type below.
            var child = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
            child.SymbolicName = Opc.Ua.BrowseNames.Time;
            child.NodeId = Opc.Ua.NodeId.Create(1000131, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            child.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.ObjectTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.NumericId = 1000131U;
            child.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.Time, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            child.DisplayName = new LocalizedText("BaseEventType_Time_DisplayName", string.Empty, Opc.Ua.BrowseNames.Time);
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            child.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.UtcTime, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.ValueRank = ValueRanks.Scalar;
            child.AccessLevel = AccessLevels.CurrentRead;
            child.UserAccessLevel = AccessLevels.CurrentRead;
            child.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            child.Historizing = false;
            // DateTimeUtc.MinValue is the placeholder meaning no time has been set yet.
            child.WrappedValue = Variant.From(DateTimeUtc.MinValue);

            if (!forInstance)
            {
                child.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return child;
        }

        /// <summary>
        /// Creates a new ReceiveTime.
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateKeyCredentialRequestedAuditEventType_ReceiveTime(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // ReceiveTime has the same shape as Time, with its own node id and display name key.
            var child = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
            child.SymbolicName = Opc.Ua.BrowseNames.ReceiveTime;
            child.NodeId = Opc.Ua.NodeId.Create(1000132, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            child.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.ObjectTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.NumericId = 1000132U;
            child.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.ReceiveTime, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            child.DisplayName = new LocalizedText("BaseEventType_ReceiveTime_DisplayName", string.Empty, Opc.Ua.BrowseNames.ReceiveTime);
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            child.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.UtcTime, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.ValueRank = ValueRanks.Scalar;
            child.AccessLevel = AccessLevels.CurrentRead;
            child.UserAccessLevel = AccessLevels.CurrentRead;
            child.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            child.Historizing = false;
            // Same MinValue placeholder as Time.
            child.WrappedValue = Variant.From(DateTimeUtc.MinValue);

            if (!forInstance)
            {
                child.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return child;
        }

        /// <summary>
        /// Creates a new Message.
        /// </summary>
        internal static PropertyState<LocalizedText> CreateKeyCredentialRequestedAuditEventType_Message(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Message holds localized text, so both the generic type argument and the declared
            // data type are LocalizedText.
            var child = PropertyState<LocalizedText>.With<VariantBuilder>(parent);
            child.SymbolicName = Opc.Ua.BrowseNames.Message;
            child.NodeId = Opc.Ua.NodeId.Create(1000134, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            child.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.ObjectTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.NumericId = 1000134U;
            child.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.Message, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            child.DisplayName = new LocalizedText("BaseEventType_Message_DisplayName", string.Empty, Opc.Ua.BrowseNames.Message);
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            child.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.LocalizedText, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.ValueRank = ValueRanks.Scalar;
            child.AccessLevel = AccessLevels.CurrentRead;
            child.UserAccessLevel = AccessLevels.CurrentRead;
            child.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            child.Historizing = false;
            // LocalizedText.Null stands as the default until an event supplies its message.
            child.WrappedValue = Variant.From(LocalizedText.Null);

            if (!forInstance)
            {
                child.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return child;
        }

        /// <summary>
        /// Creates a new Severity.
        /// </summary>
        internal static PropertyState<ushort> CreateKeyCredentialRequestedAuditEventType_Severity(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Severity is stored as ushort to match the UInt16 data type declared below.
            var child = PropertyState<ushort>.With<VariantBuilder>(parent);
            child.SymbolicName = Opc.Ua.BrowseNames.Severity;
            child.NodeId = Opc.Ua.NodeId.Create(1000135, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            child.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.ObjectTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.NumericId = 1000135U;
            child.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.Severity, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            child.DisplayName = new LocalizedText("BaseEventType_Severity_DisplayName", string.Empty, Opc.Ua.BrowseNames.Severity);
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            child.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.UInt16, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.ValueRank = ValueRanks.Scalar;
            child.AccessLevel = AccessLevels.CurrentRead;
            child.UserAccessLevel = AccessLevels.CurrentRead;
            child.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            child.Historizing = false;
            // The explicit ushort cast makes the variant a UInt16 rather than an Int32, keeping
            // the stored value consistent with DataType.
            child.WrappedValue = Variant.From((ushort)0);

            if (!forInstance)
            {
                child.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return child;
        }

        /// <summary>
        /// Creates a new ActionTimeStamp.
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateKeyCredentialRequestedAuditEventType_ActionTimeStamp(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // ActionTimeStamp is the first of the audit fields here, which take their display name
            // keys from AuditEventType.
            var child = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
            child.SymbolicName = Opc.Ua.BrowseNames.ActionTimeStamp;
            child.NodeId = Opc.Ua.NodeId.Create(1000140, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            child.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.ObjectTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.NumericId = 1000140U;
            child.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.ActionTimeStamp, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            child.DisplayName = new LocalizedText("AuditEventType_ActionTimeStamp_DisplayName", string.Empty, Opc.Ua.BrowseNames.ActionTimeStamp);
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            child.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.UtcTime, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.ValueRank = ValueRanks.Scalar;
            child.AccessLevel = AccessLevels.CurrentRead;
            child.UserAccessLevel = AccessLevels.CurrentRead;
            child.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            child.Historizing = false;
            // MinValue is again the placeholder for an unset time.
            child.WrappedValue = Variant.From(DateTimeUtc.MinValue);

            if (!forInstance)
            {
                child.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return child;
        }

        /// <summary>
        /// Creates a new Status.
        /// </summary>
        internal static PropertyState<bool> CreateKeyCredentialRequestedAuditEventType_Status(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Status holds a Boolean scalar with the same read-only attributes as the other
            // fields.
            var child = PropertyState<bool>.With<VariantBuilder>(parent);
            child.SymbolicName = Opc.Ua.BrowseNames.Status;
            child.NodeId = Opc.Ua.NodeId.Create(1000141, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            child.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.ObjectTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.NumericId = 1000141U;
            child.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.Status, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            child.DisplayName = new LocalizedText("AuditEventType_Status_DisplayName", string.Empty, Opc.Ua.BrowseNames.Status);
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            child.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Boolean, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.ValueRank = ValueRanks.Scalar;
            child.AccessLevel = AccessLevels.CurrentRead;
            child.UserAccessLevel = AccessLevels.CurrentRead;
            child.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            child.Historizing = false;
            // false is the default value until an event reports its outcome.
            child.WrappedValue = Variant.From(false);

            if (!forInstance)
            {
                child.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return child;
        }

        /// <summary>
        /// Creates a new ServerId.
        /// </summary>
        internal static PropertyState<string> CreateKeyCredentialRequestedAuditEventType_ServerId(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // ServerId is a String scalar that shares its layout with SourceName.
            var child = PropertyState<string>.With<VariantBuilder>(parent);
            child.SymbolicName = Opc.Ua.BrowseNames.ServerId;
            child.NodeId = Opc.Ua.NodeId.Create(1000142, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            child.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.ObjectTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.NumericId = 1000142U;
            child.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.ServerId, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            child.DisplayName = new LocalizedText("AuditEventType_ServerId_DisplayName", string.Empty, Opc.Ua.BrowseNames.ServerId);
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            child.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.ValueRank = ValueRanks.Scalar;
            child.AccessLevel = AccessLevels.CurrentRead;
            child.UserAccessLevel = AccessLevels.CurrentRead;
            child.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            child.Historizing = false;
            // Null string default, cast to select the string overload of Variant.From.
            child.WrappedValue = Variant.From((string)null);

            if (!forInstance)
            {
                child.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return child;
        }

        /// <summary>
        /// Creates a new ClientAuditEntryId.
        /// </summary>
        internal static PropertyState<string> CreateKeyCredentialRequestedAuditEventType_ClientAuditEntryId(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // ClientAuditEntryId is a String scalar built exactly like ServerId, apart from its id
            // and names.
            var child = PropertyState<string>.With<VariantBuilder>(parent);
            child.SymbolicName = Opc.Ua.BrowseNames.ClientAuditEntryId;
            child.NodeId = Opc.Ua.NodeId.Create(1000143, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            child.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.ObjectTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.NumericId = 1000143U;
            child.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.ClientAuditEntryId, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            child.DisplayName = new LocalizedText("AuditEventType_ClientAuditEntryId_DisplayName", string.Empty, Opc.Ua.BrowseNames.ClientAuditEntryId);
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            child.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.ValueRank = ValueRanks.Scalar;
            child.AccessLevel = AccessLevels.CurrentRead;
            child.UserAccessLevel = AccessLevels.CurrentRead;
            child.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            child.Historizing = false;
            // Null string default, with the cast chosen for the same overload reason as above.
            child.WrappedValue = Variant.From((string)null);

            // Mandatory modelling rule only in a type-definition build, consistent with its
            // sibling properties.
            if (!forInstance)
            {
                child.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            // The returned child still has to be attached by the caller through AddChild.
            return child;
        }
    }
}
