/*
 * Builds the address-space nodes for two GDS key-credential audit event types as extension methods
 * on ISystemContext. The first group builds single property nodes for the delivered event type,
 * and the second builds the revoked event object type together with its property children. Each
 * property factory gives a new PropertyState a fixed NodeId, resolved through
 * context.NamespaceUris. It also sets a browse name, a display name, read-only masks and a default
 * value, and adds the Mandatory modelling rule only when forInstance is false. The type factory
 * creates the type node and sets its role permissions. It then calls sixteen property factories
 * with itself as parent and the same forInstance flag, adding each result as a child in a fixed
 * order.
 */
using Opc.Ua;

namespace Opc.Ua.Gds
{
    #region OpcUaGdsExtensions Class

    /// <summary>
    /// Generated extension methods that create the nodes of the information model.
    /// </summary>
    public static partial class OpcUaGdsExtensions
    {
        #region Internal Methods
        #region KeyCredentialDeliveredAuditEventType Methods

        /// <summary>
        /// Builds the ServerId property of the delivered-key audit event type: a read-only scalar
        /// string whose default is null. forInstance changes only one thing, whether the Mandatory
        /// modelling rule is attached; every other attribute is the same for a type declaration and
        /// an instance.
        /// </summary>
        internal static PropertyState<string> CreateKeyCredentialDeliveredAuditEventType_ServerId(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // The parent is handed to the new node here, but the type factory below still passes
            // each result to AddChild. Linking it into the parent's children is therefore the
            // caller's step, not this method's.
            var variable = PropertyState<string>.With<VariantBuilder>(parent);
            variable.SymbolicName = "ServerId";
            // The NodeId is numeric in the GDS namespace. NodeId.Create turns that URI into an
            // index from context.NamespaceUris, so the same number 1000166 gives a different
            // namespace index in contexts whose URI tables are ordered differently.
            variable.NodeId = NodeId.Create(1000166, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // The browse name is qualified by the core UA namespace, not the GDS namespace the
            // NodeId uses. GetIndexOrAppend returns the URI's index and adds the URI when it is
            // absent, so this call can grow the context's shared namespace table.
            variable.BrowseName = new QualifiedName("ServerId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The resource key carries the AuditEventType prefix rather than this event type's
            // name, so the display name shares its key with that type. The locale is empty, and
            // "ServerId" is the text used as is.
            variable.DisplayName = new LocalizedText("AuditEventType_ServerId_DisplayName", string.Empty, "ServerId");
            // Both write masks are None and both access levels below are CurrentRead, so a client
            // may read the value but cannot write it or change any attribute.
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            // TypeDefinitionId and ReferenceTypeId are identical in every property factory in this
            // file. Only DataType varies, and it has to match the generic argument of
            // PropertyState for the value to be read back with the right type.
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            // NumericId repeats the number inside the NodeId set above. Nothing here derives one
            // from the other, so changing one without the other leaves the node with two different
            // ids.
            variable.NumericId = 1000166;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;

            // The default is a null string, not an empty one; Variant.From wraps it as the node's
            // starting value.
            string defaultValue = (string)null;
            variable.WrappedValue = Variant.From(defaultValue);

            // Only the type declaration gets the Mandatory modelling rule. With forInstance true,
            // ModellingRuleId stays unset, which is the one difference between a property built
            // for an instance and one built for the declaration.
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Builds the ClientAuditEntryId property of the delivered-key audit event type in the same
        /// way as ServerId: a read-only scalar string with id 1000167 and a null default. Its
        /// display-name key also carries the AuditEventType prefix.
        /// </summary>
        internal static PropertyState<string> CreateKeyCredentialDeliveredAuditEventType_ClientAuditEntryId(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var variable = PropertyState<string>.With<VariantBuilder>(parent);
            variable.SymbolicName = "ClientAuditEntryId";
            // The number here and NumericId below must stay equal, both 1000167.
            variable.NodeId = NodeId.Create(1000167, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.BrowseName = new QualifiedName("ClientAuditEntryId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("AuditEventType_ClientAuditEntryId_DisplayName", string.Empty, "ClientAuditEntryId");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.NumericId = 1000167;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;

            string defaultValue = (string)null;
            variable.WrappedValue = Variant.From(defaultValue);

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Builds the ClientUserId property of the delivered-key audit event type: a read-only
        /// scalar string with id 1000168 and a null default, with the Mandatory rule only when
        /// forInstance is false.
        /// </summary>
        internal static PropertyState<string> CreateKeyCredentialDeliveredAuditEventType_ClientUserId(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var variable = PropertyState<string>.With<VariantBuilder>(parent);
            variable.SymbolicName = "ClientUserId";
            // Ids in this group are not contiguous: ClientUserId is 1000168 and MethodId is
            // 1000170.
            variable.NodeId = NodeId.Create(1000168, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.BrowseName = new QualifiedName("ClientUserId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("AuditEventType_ClientUserId_DisplayName", string.Empty, "ClientUserId");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.NumericId = 1000168;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;

            string defaultValue = (string)null;
            variable.WrappedValue = Variant.From(defaultValue);

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Builds the MethodId property of the delivered-key audit event type: a read-only scalar
        /// whose value type is NodeId, with id 1000170. Its display-name key carries the
        /// AuditUpdateMethodEventType prefix rather than the AuditEventType one used by the three
        /// string properties above.
        /// </summary>
        internal static PropertyState<NodeId> CreateKeyCredentialDeliveredAuditEventType_MethodId(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var variable = PropertyState<NodeId>.With<VariantBuilder>(parent);
            variable.SymbolicName = "MethodId";
            variable.NodeId = NodeId.Create(1000170, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.BrowseName = new QualifiedName("MethodId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("AuditUpdateMethodEventType_MethodId_DisplayName", string.Empty, "MethodId");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // DataType differs from the string properties' value and must agree with
            // PropertyState<NodeId>; changing one without the other gives a node whose declared
            // type and value type disagree.
            variable.DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.NumericId = 1000170;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;

            // The default is the library's null NodeId value, NodeId.Null, rather than a C# null
            // as with the string properties.
            NodeId defaultValue = NodeId.Null;
            variable.WrappedValue = Variant.From(defaultValue);

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Builds the InputArguments property of the delivered-key audit event type, the only
        /// array-valued property in this file. It holds a one-dimensional array of Variant, has id
        /// 1000172 and defaults to an empty array.
        /// </summary>
        internal static PropertyState<ArrayOf<Variant>> CreateKeyCredentialDeliveredAuditEventType_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var variable = PropertyState<ArrayOf<Variant>>.With<VariantBuilder>(parent);
            variable.SymbolicName = "InputArguments";
            variable.NodeId = NodeId.Create(1000172, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("AuditUpdateMethodEventType_InputArguments_DisplayName", string.Empty, "InputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(24, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // A OneDimension value rank pairs with exactly one ArrayDimensions entry. That entry
            // is 0, which leaves the array length unfixed instead of limiting it to zero elements.
            variable.ValueRank = ValueRanks.OneDimension;
            variable.ArrayDimensions = new ArrayOf<uint>([ 0 ]);
            variable.NumericId = 1000172;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;

            // The default is an empty array rather than null, so the value read before anything is
            // assigned is an array of length 0. This matches the one-dimensional value rank set
            // above.
            ArrayOf<Variant> defaultValue = ArrayOf.Empty<Variant>();
            variable.WrappedValue = Variant.From(defaultValue);

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Builds the ResourceUri property of the delivered-key audit event type: a read-only
        /// scalar string with id 1000174, the highest id in this group. Its display-name key
        /// carries the KeyCredentialAuditEventType prefix instead of a core event type's prefix.
        /// </summary>
        internal static PropertyState<string> CreateKeyCredentialDeliveredAuditEventType_ResourceUri(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var variable = PropertyState<string>.With<VariantBuilder>(parent);
            variable.SymbolicName = "ResourceUri";
            variable.NodeId = NodeId.Create(1000174, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.BrowseName = new QualifiedName("ResourceUri", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The three prefixes used in this group are AuditEventType, AuditUpdateMethodEventType
            // and KeyCredentialAuditEventType. Each property reuses the key of the type it is
            // named after, not a key for the delivered event type.
            variable.DisplayName = new LocalizedText("KeyCredentialAuditEventType_ResourceUri_DisplayName", string.Empty, "ResourceUri");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.NumericId = 1000174;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;

            string defaultValue = (string)null;
            variable.WrappedValue = Variant.From(defaultValue);

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }
        #endregion
        #region KeyCredentialRevokedAuditEventType Methods

        /// <summary>
        /// Builds the KeyCredentialRevokedAuditEventType object type node with all sixteen of its
        /// event properties. When forInstance is false the result is a type declaration: it is
        /// marked as part of the type hierarchy. When true IsPartOfTypeHierarchy stays unset.
        /// </summary>
        internal static BaseObjectTypeState CreateKeyCredentialRevokedAuditEventType(this ISystemContext context, bool forInstance = false)
        {
            // Unlike the property factories, the type node is built with a plain constructor and
            // no parent, because it is the root that the sixteen children are added to.
            var type = new BaseObjectTypeState();
            type.SymbolicName = "KeyCredentialRevokedAuditEventType";
            // Both the NodeId and the BrowseName of the type are in the GDS namespace. Its child
            // properties use the core namespace for their browse names, so lookups by browse name
            // must use the right namespace index for each.
            type.NodeId = NodeId.Create(1075, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            type.BrowseName = new QualifiedName("KeyCredentialRevokedAuditEventType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            type.DisplayName = new LocalizedText("KeyCredentialRevokedAuditEventType_DisplayName", string.Empty, "KeyCredentialRevokedAuditEventType");
            type.WriteMask = AttributeWriteMask.None;
            type.UserWriteMask = AttributeWriteMask.None;
            // The supertype is resolved in the core UA namespace, so this GDS type derives from a
            // core type. IsAbstract false below makes it a concrete type that events can have
            // directly.
            type.SuperTypeId = NodeId.Create(18011, "http://opcfoundation.org/UA/", context.NamespaceUris);
            type.IsAbstract = false;

            // Two role entries are set. Both give Browse and Read, and the second also gives
            // ReceiveEvents. The PermissionType flags are combined with bitwise OR and cast to
            // uint, because RolePermissionType stores the permissions as a plain unsigned integer.
            type.RolePermissions = new ArrayOf<RolePermissionType>([
                new RolePermissionType { RoleId = NodeId.Create(15644, "http://opcfoundation.org/UA/", context.NamespaceUris), Permissions = (uint)(PermissionType.Browse | PermissionType.Read) },
                new RolePermissionType { RoleId = NodeId.Create(15704, "http://opcfoundation.org/UA/", context.NamespaceUris), Permissions = (uint)(PermissionType.Browse | PermissionType.Read | PermissionType.ReceiveEvents) }
            ]);

            // Every child is built with type as its parent and the same forInstance value. For a
            // declaration, each child therefore carries Mandatory, and for an instance none does.
            // The AddChild calls fix the order in which the sixteen properties appear under the
            // node.
            type.AddChild(context.CreateKeyCredentialRevokedAuditEventType_EventId(type, forInstance));
            type.AddChild(context.CreateKeyCredentialRevokedAuditEventType_EventType(type, forInstance));
            type.AddChild(context.CreateKeyCredentialRevokedAuditEventType_SourceNode(type, forInstance));
            type.AddChild(context.CreateKeyCredentialRevokedAuditEventType_SourceName(type, forInstance));
            type.AddChild(context.CreateKeyCredentialRevokedAuditEventType_Time(type, forInstance));
            type.AddChild(context.CreateKeyCredentialRevokedAuditEventType_ReceiveTime(type, forInstance));
            type.AddChild(context.CreateKeyCredentialRevokedAuditEventType_Message(type, forInstance));
            type.AddChild(context.CreateKeyCredentialRevokedAuditEventType_Severity(type, forInstance));
            // Between Severity and ResourceUri, the children come in order: ActionTimeStamp and
            // Status, then ServerId, ClientAuditEntryId, ClientUserId, MethodId and
            // InputArguments.
            type.AddChild(context.CreateKeyCredentialRevokedAuditEventType_ActionTimeStamp(type, forInstance));
            type.AddChild(context.CreateKeyCredentialRevokedAuditEventType_Status(type, forInstance));
            type.AddChild(context.CreateKeyCredentialRevokedAuditEventType_ServerId(type, forInstance));
            type.AddChild(context.CreateKeyCredentialRevokedAuditEventType_ClientAuditEntryId(type, forInstance));
            type.AddChild(context.CreateKeyCredentialRevokedAuditEventType_ClientUserId(type, forInstance));
            type.AddChild(context.CreateKeyCredentialRevokedAuditEventType_MethodId(type, forInstance));
            type.AddChild(context.CreateKeyCredentialRevokedAuditEventType_InputArguments(type, forInstance));
            type.AddChild(context.CreateKeyCredentialRevokedAuditEventType_ResourceUri(type, forInstance));

            // IsPartOfTypeHierarchy is set only after all children are added, and only for a
            // declaration. With forInstance true, the flag is left at whatever value the new
            // BaseObjectTypeState already had.
            if (!forInstance)
            {
                type.IsPartOfTypeHierarchy = true;
            }

            return type;
        }

        /// <summary>
        /// Builds the EventId property of the revoked-key audit event type: a read-only scalar
        /// ByteString with id 1000175, the first id of this group. Its display-name key carries the
        /// BaseEventType prefix.
        /// </summary>
        internal static PropertyState<ByteString> CreateKeyCredentialRevokedAuditEventType_EventId(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var variable = PropertyState<ByteString>.With<VariantBuilder>(parent);
            variable.SymbolicName = "EventId";
            variable.NodeId = NodeId.Create(1000175, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.BrowseName = new QualifiedName("EventId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("BaseEventType_EventId_DisplayName", string.Empty, "EventId");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(15, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.NumericId = 1000175;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;

            // The default is ByteString.Empty, a byte string of length zero, rather than a null
            // value.
            ByteString defaultValue = ByteString.Empty;
            variable.WrappedValue = Variant.From(defaultValue);

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Builds the EventType property of the revoked-key audit event type: a read-only scalar
        /// NodeId with id 1000176 and default NodeId.Null, using the same DataType as MethodId
        /// above.
        /// </summary>
        internal static PropertyState<NodeId> CreateKeyCredentialRevokedAuditEventType_EventType(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var variable = PropertyState<NodeId>.With<VariantBuilder>(parent);
            variable.SymbolicName = "EventType";
            variable.NodeId = NodeId.Create(1000176, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.BrowseName = new QualifiedName("EventType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("BaseEventType_EventType_DisplayName", string.Empty, "EventType");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.NumericId = 1000176;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;

            NodeId defaultValue = NodeId.Null;
            variable.WrappedValue = Variant.From(defaultValue);

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Builds the SourceNode property of the revoked-key audit event type: a read-only scalar
        /// NodeId with id 1000177 and default NodeId.Null. Apart from its names and ids it is
        /// identical to EventType.
        /// </summary>
        internal static PropertyState<NodeId> CreateKeyCredentialRevokedAuditEventType_SourceNode(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var variable = PropertyState<NodeId>.With<VariantBuilder>(parent);
            variable.SymbolicName = "SourceNode";
            variable.NodeId = NodeId.Create(1000177, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.BrowseName = new QualifiedName("SourceNode", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("BaseEventType_SourceNode_DisplayName", string.Empty, "SourceNode");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.NumericId = 1000177;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;

            NodeId defaultValue = NodeId.Null;
            variable.WrappedValue = Variant.From(defaultValue);

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Builds the SourceName property of the revoked-key audit event type: a read-only scalar
        /// string with id 1000178 and a null default, with the Mandatory rule only for the
        /// declaration.
        /// </summary>
        internal static PropertyState<string> CreateKeyCredentialRevokedAuditEventType_SourceName(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var variable = PropertyState<string>.With<VariantBuilder>(parent);
            variable.SymbolicName = "SourceName";
            variable.NodeId = NodeId.Create(1000178, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.BrowseName = new QualifiedName("SourceName", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("BaseEventType_SourceName_DisplayName", string.Empty, "SourceName");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.NumericId = 1000178;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;

            string defaultValue = (string)null;
            variable.WrappedValue = Variant.From(defaultValue);

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Builds the Time property of the revoked-key audit event type: a read-only scalar
        /// DateTimeUtc with id 1000179, identical to ReceiveTime except for its names and ids.
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateKeyCredentialRevokedAuditEventType_Time(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var variable = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
            variable.SymbolicName = "Time";
            variable.NodeId = NodeId.Create(1000179, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.BrowseName = new QualifiedName("Time", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("BaseEventType_Time_DisplayName", string.Empty, "Time");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(294, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.NumericId = 1000179;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;

            // The default is DateTimeUtc.MinValue, the smallest value of the type, not the current
            // time. Nothing in this method stamps a real time on the node.
            DateTimeUtc defaultValue = DateTimeUtc.MinValue;
            variable.WrappedValue = Variant.From(defaultValue);

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Builds the ReceiveTime property of the revoked-key audit event type: a read-only scalar
        /// DateTimeUtc with id 1000180 and default DateTimeUtc.MinValue.
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateKeyCredentialRevokedAuditEventType_ReceiveTime(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var variable = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
            variable.SymbolicName = "ReceiveTime";
            variable.NodeId = NodeId.Create(1000180, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.BrowseName = new QualifiedName("ReceiveTime", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("BaseEventType_ReceiveTime_DisplayName", string.Empty, "ReceiveTime");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(294, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.NumericId = 1000180;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;

            DateTimeUtc defaultValue = DateTimeUtc.MinValue;
            variable.WrappedValue = Variant.From(defaultValue);

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Builds the Message property of the revoked-key audit event type: a read-only scalar
        /// LocalizedText with id 1000182, so ids in this group skip 1000181. Its default is
        /// LocalizedText.Null.
        /// </summary>
        internal static PropertyState<LocalizedText> CreateKeyCredentialRevokedAuditEventType_Message(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var variable = PropertyState<LocalizedText>.With<VariantBuilder>(parent);
            variable.SymbolicName = "Message";
            variable.NodeId = NodeId.Create(1000182, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.BrowseName = new QualifiedName("Message", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("BaseEventType_Message_DisplayName", string.Empty, "Message");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(21, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.NumericId = 1000182;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;

            // LocalizedText.Null is the library's empty localized value and is used here in place
            // of a C# null.
            LocalizedText defaultValue = LocalizedText.Null;
            variable.WrappedValue = Variant.From(defaultValue);

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Builds the Severity property of the revoked-key audit event type: a read-only scalar
        /// ushort with id 1000183 and a default of 0. It is the last of the revoked-type factories
        /// in this part of the class.
        /// </summary>
        internal static PropertyState<ushort> CreateKeyCredentialRevokedAuditEventType_Severity(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var variable = PropertyState<ushort>.With<VariantBuilder>(parent);
            variable.SymbolicName = "Severity";
            variable.NodeId = NodeId.Create(1000183, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.BrowseName = new QualifiedName("Severity", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("BaseEventType_Severity_DisplayName", string.Empty, "Severity");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(5, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.NumericId = 1000183;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;

            // The cast makes the literal a ushort, so Variant.From wraps a 16-bit unsigned value
            // matching PropertyState<ushort> rather than an int.
            ushort defaultValue = (ushort)0;
            variable.WrappedValue = Variant.From(defaultValue);

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }
        #endregion
        #endregion
    }
    #endregion
}
