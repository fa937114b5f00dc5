/*
 * Builds an OPC UA node model of a key credential delivered audit event type and its event fields,
 * as extension methods on ISystemContext. Each property factory creates a PropertyState tied to a
 * given parent, resolves its ids through context.NamespaceUris, makes it read-only, gives it a
 * typed default value, and marks it Mandatory unless forInstance is true. The type factory creates
 * a BaseObjectTypeState, sets its supertype and role permissions, and attaches sixteen children
 * built by companion factories, passing its own forInstance to each. The one piece of shared state
 * is the context's namespace table, which GetIndexOrAppend can extend as nodes are built.
 */
using Opc.Ua;
using Opc.Ua.Types;

namespace Opc.Ua.Gds
{
    #region OpcUaGdsExtensions Class

    /// <summary>
    /// A static class that extends the <seealso cref="ISystemContext" /> interface.
    /// </summary>
    public static partial class OpcUaGdsExtensions
    {
        /// <summary>
        /// Creates a new KeyCredentialRequestedAuditEventType_ClientUserId
        /// </summary>
        internal static PropertyState<string> CreateKeyCredentialRequestedAuditEventType_ClientUserId(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // The new property is created against the caller's parent before any attribute is set.
            // The type factory below still calls AddChild on every child it builds, so callers of
            // these factories should attach the result themselves.
            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(parent);

            // The DisplayName resource key carries an AuditEventType_ prefix rather than one built
            // from this factory's own type name, so any translation stored under that key also
            // labels this node. The third LocalizedText argument is the fallback text, and the
            // locale is string.Empty.
            variable.SymbolicName = "ClientUserId";
            // The numeric id is paired with the GDS namespace URI and resolved through
            // context.NamespaceUris, so the namespace index in the result depends on that table.
            // 1000144 is repeated in NumericId at the end of the method, and the two must be
            // edited together.
            variable.NodeId = NodeId.Create(1000144, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // The BrowseName is qualified by the base UA namespace, not the GDS namespace used for
            // the NodeId. GetIndexOrAppend returns the URI's index and can add the URI to the
            // context's table when it is missing, so this line may change state shared with every
            // other factory here.
            variable.BrowseName = new QualifiedName("ClientUserId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("AuditEventType_ClientUserId_DisplayName", string.Empty, "ClientUserId");
            // Both write masks are None, so no attribute of this property is declared writable,
            // whoever the user is.
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            // The type definition, reference type and data type ids are fixed numbers in the base
            // namespace, resolved the same way as the NodeId. If the generic type argument, the
            // DataType id and the default value are changed separately, the node would describe
            // one type while holding another.
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // A scalar rank is paired with CurrentRead on both access levels. Clients may read the
            // current value, but the level grants no write or history access, which fits
            // Historizing being false.
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            // UserAccessLevel equals AccessLevel, so no per-user restriction is added on top of
            // the general level.
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            // MinimumSamplingInterval 0 and Historizing false are set explicitly on every property
            // in this file.
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The starting value is a null string wrapped in a Variant. The cast selects the
            // string overload of Variant.From, since a bare null literal would not pick one.
            variable.WrappedValue = Variant.From((string)null);
            variable.NumericId = 1000144;

            // With forInstance false the property gets the Mandatory modelling rule. With
            // forInstance true, ModellingRuleId keeps whatever value PropertyState starts with.
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(global::Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Creates a new KeyCredentialRequestedAuditEventType_MethodId
        /// </summary>
        internal static PropertyState<NodeId> CreateKeyCredentialRequestedAuditEventType_MethodId(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // This property is built the same way as the one above, except for its name, ids,
            // display key, data type and default value.
            PropertyState<NodeId> variable = PropertyState<NodeId>.With<VariantBuilder>(parent);

            variable.SymbolicName = "MethodId";
            // Ids in this group of four factories step by two (1000144, 1000146, 1000148,
            // 1000150). Before giving a new node one of the gaps, check the whole model rather
            // than just this file.
            variable.NodeId = NodeId.Create(1000146, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.BrowseName = new QualifiedName("MethodId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // This display key uses the AuditUpdateMethodEventType_ prefix, a second prefix that
            // differs from the factory's own type name.
            variable.DisplayName = new LocalizedText("AuditUpdateMethodEventType_MethodId_DisplayName", string.Empty, "MethodId");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The default is NodeId.Null, so the property holds no method reference until the
            // value is overwritten.
            variable.WrappedValue = Variant.From(NodeId.Null);
            variable.NumericId = 1000146;

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(global::Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Creates a new KeyCredentialRequestedAuditEventType_InputArguments
        /// </summary>
        internal static PropertyState<ArrayOf<Variant>> CreateKeyCredentialRequestedAuditEventType_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // ArrayOf<Variant> holds a list of Variant values, and each element may carry a
            // different type.
            PropertyState<ArrayOf<Variant>> variable = PropertyState<ArrayOf<Variant>>.With<VariantBuilder>(parent);

            variable.SymbolicName = "InputArguments";
            variable.NodeId = NodeId.Create(1000148, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("AuditUpdateMethodEventType_InputArguments_DisplayName", string.Empty, "InputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(24, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // One dimension with ArrayDimensions [0] means a one-dimensional array whose length is
            // not fixed. Any number of arguments is therefore valid, including none.
            variable.ValueRank = ValueRanks.OneDimension;
            variable.ArrayDimensions = [0];
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The default is an empty array rather than null, so a new node yields a zero-length
            // list that agrees with the one-dimensional rank above.
            variable.WrappedValue = Variant.From(ArrayOf.Empty<Variant>());
            variable.NumericId = 1000148;

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(global::Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Creates a new KeyCredentialRequestedAuditEventType_ResourceUri
        /// </summary>
        internal static PropertyState<string> CreateKeyCredentialRequestedAuditEventType_ResourceUri(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(parent);

            variable.SymbolicName = "ResourceUri";
            // 1000150 is the last id of the four-factory group. The ids of the Delivered factory's
            // own children below start at 1000151.
            variable.NodeId = NodeId.Create(1000150, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.BrowseName = new QualifiedName("ResourceUri", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // A third prefix, KeyCredentialAuditEventType_, appears in this display key, so the
            // resource key need not match the factory name at all.
            variable.DisplayName = new LocalizedText("KeyCredentialAuditEventType_ResourceUri_DisplayName", string.Empty, "ResourceUri");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The default is a null string, as for ClientUserId. Both properties share the same
            // DataType id.
            variable.WrappedValue = Variant.From((string)null);
            variable.NumericId = 1000150;

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(global::Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Creates a new KeyCredentialDeliveredAuditEventType
        /// </summary>
        internal static BaseObjectTypeState CreateKeyCredentialDeliveredAuditEventType(this ISystemContext context, bool forInstance = false)
        {
            // Builds the KeyCredentialDeliveredAuditEventType node together with its full set of
            // event properties. When forInstance is false the result is a type declaration. When
            // it is true, modelling rules are left off the children.
            BaseObjectTypeState type = new BaseObjectTypeState();

            // Unlike the property factories, the type's BrowseName uses the GDS namespace, the
            // same URI as its NodeId.
            type.SymbolicName = "KeyCredentialDeliveredAuditEventType";
            // Type id 1057 is in the GDS namespace and differs from every child id in this file,
            // all of which lie in the 1000144 to 1000165 range.
            type.NodeId = NodeId.Create(1057, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            type.BrowseName = new QualifiedName("KeyCredentialDeliveredAuditEventType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            type.DisplayName = new LocalizedText("KeyCredentialDeliveredAuditEventType_DisplayName", string.Empty, "KeyCredentialDeliveredAuditEventType");
            type.WriteMask = AttributeWriteMask.None;
            type.UserWriteMask = AttributeWriteMask.None;
            // The supertype is referenced only by id, resolved through the same namespace table.
            // Nothing is copied from it here; every child this type exposes is created explicitly
            // below.
            type.SuperTypeId = NodeId.Create(18011, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // IsAbstract false makes this a concrete type, so instances of it can be created from
            // it.
            type.IsAbstract = false;

            // Two role entries are set on the type node: the first role may browse and read, and
            // the second may also receive events. Permissions is a uint, so the PermissionType
            // flags are OR-ed together and cast. Adding a right means adding its flag inside the
            // parentheses.
            type.RolePermissions = [
                new RolePermissionType() { RoleId = NodeId.Create(15644, "http://opcfoundation.org/UA/", context.NamespaceUris), Permissions = (uint)(PermissionType.Browse | PermissionType.Read) },
                new RolePermissionType() { RoleId = NodeId.Create(15704, "http://opcfoundation.org/UA/", context.NamespaceUris), Permissions = (uint)(PermissionType.Browse | PermissionType.Read | PermissionType.ReceiveEvents) }
            ];

            // Each child factory gets the same context, this type as parent and the caller's
            // forInstance. One flag therefore decides, for the whole tree, whether modelling rules
            // are applied to the children.
            type.AddChild(Opc.Ua.Gds.OpcUaGdsExtensions.CreateKeyCredentialDeliveredAuditEventType_EventId(context, type, forInstance));
            type.AddChild(Opc.Ua.Gds.OpcUaGdsExtensions.CreateKeyCredentialDeliveredAuditEventType_EventType(context, type, forInstance));
            type.AddChild(Opc.Ua.Gds.OpcUaGdsExtensions.CreateKeyCredentialDeliveredAuditEventType_SourceNode(context, type, forInstance));
            type.AddChild(Opc.Ua.Gds.OpcUaGdsExtensions.CreateKeyCredentialDeliveredAuditEventType_SourceName(context, type, forInstance));
            type.AddChild(Opc.Ua.Gds.OpcUaGdsExtensions.CreateKeyCredentialDeliveredAuditEventType_Time(context, type, forInstance));
            type.AddChild(Opc.Ua.Gds.OpcUaGdsExtensions.CreateKeyCredentialDeliveredAuditEventType_ReceiveTime(context, type, forInstance));
            type.AddChild(Opc.Ua.Gds.OpcUaGdsExtensions.CreateKeyCredentialDeliveredAuditEventType_Message(context, type, forInstance));
            type.AddChild(Opc.Ua.Gds.OpcUaGdsExtensions.CreateKeyCredentialDeliveredAuditEventType_Severity(context, type, forInstance));
            type.AddChild(Opc.Ua.Gds.OpcUaGdsExtensions.CreateKeyCredentialDeliveredAuditEventType_ActionTimeStamp(context, type, forInstance));
            type.AddChild(Opc.Ua.Gds.OpcUaGdsExtensions.CreateKeyCredentialDeliveredAuditEventType_Status(context, type, forInstance));
            type.AddChild(Opc.Ua.Gds.OpcUaGdsExtensions.CreateKeyCredentialDeliveredAuditEventType_ServerId(context, type, forInstance));
            type.AddChild(Opc.Ua.Gds.OpcUaGdsExtensions.CreateKeyCredentialDeliveredAuditEventType_ClientAuditEntryId(context, type, forInstance));
            // The last four children come from factories named for this type. The Requested
            // factories at the top of the file set the same fields in the same way and show the
            // expected pattern.
            type.AddChild(Opc.Ua.Gds.OpcUaGdsExtensions.CreateKeyCredentialDeliveredAuditEventType_ClientUserId(context, type, forInstance));
            type.AddChild(Opc.Ua.Gds.OpcUaGdsExtensions.CreateKeyCredentialDeliveredAuditEventType_MethodId(context, type, forInstance));
            type.AddChild(Opc.Ua.Gds.OpcUaGdsExtensions.CreateKeyCredentialDeliveredAuditEventType_InputArguments(context, type, forInstance));
            type.AddChild(Opc.Ua.Gds.OpcUaGdsExtensions.CreateKeyCredentialDeliveredAuditEventType_ResourceUri(context, type, forInstance));

            // IsPartOfTypeHierarchy is set only when forInstance is false. Otherwise it keeps its
            // initial value, matching how the children treat ModellingRuleId.
            if (!forInstance)
            {
                type.IsPartOfTypeHierarchy = true;
            }

            return type;
        }

        /// <summary>
        /// Creates a new KeyCredentialDeliveredAuditEventType_EventId
        /// </summary>
        internal static PropertyState<ByteString> CreateKeyCredentialDeliveredAuditEventType_EventId(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ByteString> variable = PropertyState<ByteString>.With<VariantBuilder>(parent);

            variable.SymbolicName = "EventId";
            // The ids of the Delivered children run consecutively from 1000151 to 1000156, then
            // jump to 1000158 for Message, 1000159 for Severity and 1000164 for ActionTimeStamp.
            // The gaps are left unassigned in this file.
            variable.NodeId = NodeId.Create(1000151, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.BrowseName = new QualifiedName("EventId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The BaseEventType_ key prefix ties this label to resources shared with other event
            // fields that use the same key.
            variable.DisplayName = new LocalizedText("BaseEventType_EventId_DisplayName", string.Empty, "EventId");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(15, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // EventId defaults to the library's empty ByteString value rather than a null one, so
            // readers of a new node get a non-null value.
            variable.WrappedValue = Variant.From(ByteString.Empty);
            variable.NumericId = 1000151;

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(global::Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Creates a new KeyCredentialDeliveredAuditEventType_EventType
        /// </summary>
        internal static PropertyState<NodeId> CreateKeyCredentialDeliveredAuditEventType_EventType(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<NodeId> variable = PropertyState<NodeId>.With<VariantBuilder>(parent);

            variable.SymbolicName = "EventType";
            variable.NodeId = NodeId.Create(1000152, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.BrowseName = new QualifiedName("EventType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("BaseEventType_EventType_DisplayName", string.Empty, "EventType");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // EventType, SourceNode and MethodId share this DataType id and all default to
            // NodeId.Null, matching their PropertyState<NodeId> argument.
            variable.DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The default is NodeId.Null, so the event's type stays unset until a caller writes
            // the value.
            variable.WrappedValue = Variant.From(NodeId.Null);
            variable.NumericId = 1000152;

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(global::Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Creates a new KeyCredentialDeliveredAuditEventType_SourceNode
        /// </summary>
        internal static PropertyState<NodeId> CreateKeyCredentialDeliveredAuditEventType_SourceNode(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<NodeId> variable = PropertyState<NodeId>.With<VariantBuilder>(parent);

            variable.SymbolicName = "SourceNode";
            // SourceNode and EventType are built identically apart from name, id and display key.
            // Renaming one should not affect the other.
            variable.NodeId = NodeId.Create(1000153, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.BrowseName = new QualifiedName("SourceNode", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("BaseEventType_SourceNode_DisplayName", string.Empty, "SourceNode");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Every property in this file uses the same ReferenceTypeId and TypeDefinitionId, so
            // all of them are linked to their parent by the same kind of reference.
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            variable.WrappedValue = Variant.From(NodeId.Null);
            variable.NumericId = 1000153;

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(global::Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Creates a new KeyCredentialDeliveredAuditEventType_SourceName
        /// </summary>
        internal static PropertyState<string> CreateKeyCredentialDeliveredAuditEventType_SourceName(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(parent);

            variable.SymbolicName = "SourceName";
            // 1000154 follows directly on SourceNode's 1000153. These two properties are the last
            // consecutive pair before the time fields.
            variable.NodeId = NodeId.Create(1000154, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.BrowseName = new QualifiedName("SourceName", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("BaseEventType_SourceName_DisplayName", string.Empty, "SourceName");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // SourceName, ClientUserId and ResourceUri share the same DataType id and a null
            // string default.
            variable.WrappedValue = Variant.From((string)null);
            variable.NumericId = 1000154;

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(global::Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Creates a new KeyCredentialDeliveredAuditEventType_Time
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateKeyCredentialDeliveredAuditEventType_Time(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<DateTimeUtc> variable = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);

            variable.SymbolicName = "Time";
            // Time and ReceiveTime have adjacent ids, 1000155 and 1000156, and differ only in
            // name, id and display key.
            variable.NodeId = NodeId.Create(1000155, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.BrowseName = new QualifiedName("Time", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("BaseEventType_Time_DisplayName", string.Empty, "Time");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(294, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The default is DateTimeUtc.MinValue, the type's smallest value. Time, ReceiveTime
            // and ActionTimeStamp share this default and the same DataType id.
            variable.WrappedValue = Variant.From(DateTimeUtc.MinValue);
            variable.NumericId = 1000155;

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(global::Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Creates a new KeyCredentialDeliveredAuditEventType_ReceiveTime
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateKeyCredentialDeliveredAuditEventType_ReceiveTime(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<DateTimeUtc> variable = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);

            variable.SymbolicName = "ReceiveTime";
            variable.NodeId = NodeId.Create(1000156, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.BrowseName = new QualifiedName("ReceiveTime", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("BaseEventType_ReceiveTime_DisplayName", string.Empty, "ReceiveTime");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(294, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Like Time, ReceiveTime starts at DateTimeUtc.MinValue. A reader cannot tell an unset
            // value from a written one without checking for that value.
            variable.WrappedValue = Variant.From(DateTimeUtc.MinValue);
            variable.NumericId = 1000156;

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(global::Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Creates a new KeyCredentialDeliveredAuditEventType_Message
        /// </summary>
        internal static PropertyState<LocalizedText> CreateKeyCredentialDeliveredAuditEventType_Message(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<LocalizedText> variable = PropertyState<LocalizedText>.With<VariantBuilder>(parent);

            variable.SymbolicName = "Message";
            // Message takes 1000158, skipping 1000157, which no node in this file uses.
            variable.NodeId = NodeId.Create(1000158, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.BrowseName = new QualifiedName("Message", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("BaseEventType_Message_DisplayName", string.Empty, "Message");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // This DataType id is used only by Message in this file. It must stay consistent with
            // the LocalizedText type argument and the LocalizedText.Null default.
            variable.DataType = NodeId.Create(21, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // LocalizedText.Null is the default. The DisplayName above is also a LocalizedText,
            // but it is built from a resource key, an empty locale and fallback text.
            variable.WrappedValue = Variant.From(LocalizedText.Null);
            variable.NumericId = 1000158;

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(global::Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Creates a new KeyCredentialDeliveredAuditEventType_Severity
        /// </summary>
        internal static PropertyState<ushort> CreateKeyCredentialDeliveredAuditEventType_Severity(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ushort> variable = PropertyState<ushort>.With<VariantBuilder>(parent);

            variable.SymbolicName = "Severity";
            variable.NodeId = NodeId.Create(1000159, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.BrowseName = new QualifiedName("Severity", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("BaseEventType_Severity_DisplayName", string.Empty, "Severity");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Severity is the only ushort property in this file, and its DataType id is not shared
            // with any other child.
            variable.DataType = NodeId.Create(5, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The cast to ushort selects the ushort overload of Variant.From. An uncast 0 is an
            // int literal and would not match PropertyState<ushort>.
            variable.WrappedValue = Variant.From((ushort)0);
            variable.NumericId = 1000159;

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(global::Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Creates a new KeyCredentialDeliveredAuditEventType_ActionTimeStamp
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateKeyCredentialDeliveredAuditEventType_ActionTimeStamp(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<DateTimeUtc> variable = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);

            variable.SymbolicName = "ActionTimeStamp";
            // ActionTimeStamp jumps to 1000164, leaving 1000160 to 1000163 unused in this file.
            variable.NodeId = NodeId.Create(1000164, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.BrowseName = new QualifiedName("ActionTimeStamp", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The display key reverts to the AuditEventType_ prefix used by ClientUserId and
            // Status.
            variable.DisplayName = new LocalizedText("AuditEventType_ActionTimeStamp_DisplayName", string.Empty, "ActionTimeStamp");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(294, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Like the other timestamp fields, ActionTimeStamp starts at DateTimeUtc.MinValue
            // until the value is written.
            variable.WrappedValue = Variant.From(DateTimeUtc.MinValue);
            variable.NumericId = 1000164;

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(global::Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Creates a new KeyCredentialDeliveredAuditEventType_Status
        /// </summary>
        internal static PropertyState<bool> CreateKeyCredentialDeliveredAuditEventType_Status(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<bool> variable = PropertyState<bool>.With<VariantBuilder>(parent);

            variable.SymbolicName = "Status";
            // 1000165 is the highest child id in this file. Status is the tenth child the type
            // factory adds.
            variable.NodeId = NodeId.Create(1000165, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.BrowseName = new QualifiedName("Status", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("AuditEventType_Status_DisplayName", string.Empty, "Status");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // This is the only boolean property here, so its DataType id appears nowhere else in
            // the file.
            variable.DataType = NodeId.Create(1, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The default is false, the bool default. A reader cannot tell a written false from
            // the initial value.
            variable.WrappedValue = Variant.From(false);
            variable.NumericId = 1000165;

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(global::Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }
    }
    #endregion
}
