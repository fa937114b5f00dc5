/*
 * Builds the in-memory address-space nodes for a GDS audit event object type: one
 * BaseObjectTypeState and read-only property variables that hang beneath it. The type builder
 * creates the type node, sets its supertype and role permissions, then calls sixteen property
 * factories and attaches each result with AddChild. Each property factory shown here follows one
 * recipe: a fixed numeric NodeId in the GDS namespace, a browse name in the core UA namespace, the
 * PropertyType type definition, a HasProperty reference, current-read access only and a typed
 * default value. The forInstance flag chooses between a type definition and an instance copy, and
 * is passed unchanged from the type builder to every child. Browse names and role ids call
 * GetIndexOrAppend on context.NamespaceUris, so building these nodes can add the core UA and GDS
 * URIs to that shared table.
 */
#pragma warning disable 1591

namespace Opc.Ua.Gds
{
    public static partial class OpcUaGdsExtensions
    {
        #region PropertyState Creation Methods

        /// <summary>
        /// Creates the InputArguments property as a one-dimensional array of Variants. Its DataType
        /// is BaseDataType, so each element may hold a value of any type. The node id is the fixed
        /// number 1000169 in the GDS namespace. The display-name resource key is built from
        /// AuditUpdateMethodEventType, not from the name of this method.
        /// </summary>
        internal static PropertyState<ArrayOf<Variant>> CreateKeyCredentialDeliveredAuditEventType_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The parent is supplied when the state is constructed, but the property is not yet
            // listed among the parent's children; the type builder attaches its own children
            // separately with AddChild.
            PropertyState<ArrayOf<Variant>> variable = PropertyState<ArrayOf<Variant>>.With<VariantBuilder>(
                parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            // The numeric id is resolved against the GDS namespace URI through
            // context.NamespaceUris. The NodeId's namespace index therefore depends on the
            // contents of that table when the call runs, not on a fixed index.
            variable.NodeId = NodeId.Create(
                1000169u,
                "http://opcfoundation.org/UA/GDS/",
                context.NamespaceUris);
            // The type definition is the standard PropertyType from the core UA namespace, which
            // marks this variable as a simple property rather than a variable with children of its
            // own.
            variable.TypeDefinitionId = NodeId.Create(
                Opc.Ua.VariableTypes.PropertyType,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            // NumericId repeats the number used in NodeId above. If one of the two is changed, the
            // other must be changed as well, or they will disagree about which node this is.
            variable.NumericId = 1000169u;
            // The browse name is qualified by the core UA namespace, not the GDS one, to match the
            // shared InputArguments name from Opc.Ua.BrowseNames. GetIndexOrAppend adds that URI
            // to the table first if it is not there.
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The first argument is a resource key used for localized lookup, and the last is the
            // literal text "InputArguments", used when no translation is found.
            variable.DisplayName = new LocalizedText("AuditUpdateMethodEventType_InputArguments_DisplayName", string.Empty, "InputArguments");
            // Both write masks are zero, so no attribute of this node can be changed through a
            // write, either in general or by the current user.
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.BaseDataType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.OneDimension;
            // ArrayDimensions of [0] goes with the one-dimensional rank. In OPC UA a zero length
            // for a dimension means the length is not fixed, so arrays of any size are allowed,
            // including empty ones.
            variable.ArrayDimensions = [0];
            // Only reading the current value is granted: no writing and no history access.
            // Together with Historizing set to false, this means no past values of the property
            // are stored.
            variable.AccessLevel = (byte)AccessLevels.CurrentRead;
            variable.UserAccessLevel = (byte)AccessLevels.CurrentRead;
            // Continuous tells clients that the value may be sampled as fast as they ask, with no
            // minimum interval between samples.
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // The starting value is an empty Variant array rather than null, so a read made before
            // anything is assigned returns a zero-length array of the declared type.
            variable.WrappedValue = Variant.From(ArrayOf.Empty<Variant>());

            // Only a type definition receives the Mandatory modelling rule. An instance copy
            // leaves ModellingRuleId unset, because modelling rules describe how instances are
            // created from a type and are not part of the instances themselves.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates the ResourceUri property, a scalar String with node id 1000171 in the GDS
        /// namespace, using the same read-only recipe as InputArguments. Its display-name key is
        /// built from KeyCredentialAuditEventType.
        /// </summary>
        internal static PropertyState<string> CreateKeyCredentialDeliveredAuditEventType_ResourceUri(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(
                parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.ResourceUri;
            variable.NodeId = NodeId.Create(
                1000171u,
                "http://opcfoundation.org/UA/GDS/",
                context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(
                Opc.Ua.VariableTypes.PropertyType,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            variable.NumericId = 1000171u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.ResourceUri, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("KeyCredentialAuditEventType_ResourceUri_DisplayName", string.Empty, "ResourceUri");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // A String DataType with scalar rank means exactly one string value, with no
            // ArrayDimensions to set.
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.String, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = (byte)AccessLevels.CurrentRead;
            variable.UserAccessLevel = (byte)AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // default(string) is null, so the property starts with a null string rather than an
            // empty one, and anything reading it must handle null.
            variable.WrappedValue = Variant.From(default(string));

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }
        #endregion

        #region ObjectType State Creation
        /// <summary>
        /// Builds the object type node together with all of its property children in one call and
        /// returns the finished tree. The same forInstance value is passed to every child factory,
        /// so a single build never mixes properties that carry the Mandatory rule with properties
        /// that do not.
        /// </summary>
        internal static BaseObjectTypeState CreateKeyCredentialRevokedAuditEventType(
            this ISystemContext context,
            bool forInstance = false)
        {
            // A new state is created on each call, so two calls return separate trees that share
            // no nodes.
            var state = new BaseObjectTypeState();
            state.SymbolicName = Opc.Ua.Gds.BrowseNames.KeyCredentialRevokedAuditEventType;
            // The NodeId comes from the GDS ObjectTypes constant and is resolved against the GDS
            // namespace URI. The browse name on the next line uses the same GDS namespace, whereas
            // the properties below are named in the core UA namespace.
            state.NodeId = NodeId.Create(
                Opc.Ua.Gds.ObjectTypes.KeyCredentialRevokedAuditEventType,
                "http://opcfoundation.org/UA/GDS/",
                context.NamespaceUris);
            state.BrowseName = new QualifiedName(Opc.Ua.Gds.BrowseNames.KeyCredentialRevokedAuditEventType, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            // The display name pairs a resource key with the literal type name, which is used when
            // no localized text is found.
            state.DisplayName = new LocalizedText("KeyCredentialRevokedAuditEventType_DisplayName", string.Empty, "KeyCredentialRevokedAuditEventType");
            state.WriteMask = 0;
            state.UserWriteMask = 0;
            // The supertype is the numeric id 18011 in the core UA namespace. Events of this type
            // are subtypes of that node for any type-based filtering or browsing.
            state.SuperTypeId = NodeId.Create(
                18011u,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            // IsAbstract is false, so events can be created and reported directly with this type,
            // not only through subtypes.
            state.IsAbstract = false;
            // Two role-permission entries, both for roles identified by numeric ids in the core UA
            // namespace. The first role may browse and read the type node. The second may also
            // receive events of this type. Each permission set is a combination of flags converted
            // to uint, and roles that are not listed get no entry here.
            state.RolePermissions = [
                new() { RoleId = new NodeId(15644u, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")), Permissions = (uint)(Opc.Ua.PermissionType.Browse | Opc.Ua.PermissionType.Read) },
                new() { RoleId = new NodeId(15704u, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")), Permissions = (uint)(Opc.Ua.PermissionType.Browse | Opc.Ua.PermissionType.Read | Opc.Ua.PermissionType.ReceiveEvents) }
                ];

            // Children are added in a fixed order: first the properties whose display-name keys
            // begin with BaseEventType (EventId through Severity), then those with AuditEventType
            // keys (ActionTimeStamp through ClientUserId), then MethodId, InputArguments and
            // ResourceUri. Each child has its own NodeId, so changing the order changes only the
            // order in which they are listed.
            state.AddChild(context.CreateKeyCredentialRevokedAuditEventType_EventId(state, forInstance));
            state.AddChild(context.CreateKeyCredentialRevokedAuditEventType_EventType(state, forInstance));
            state.AddChild(context.CreateKeyCredentialRevokedAuditEventType_SourceNode(state, forInstance));
            state.AddChild(context.CreateKeyCredentialRevokedAuditEventType_SourceName(state, forInstance));
            state.AddChild(context.CreateKeyCredentialRevokedAuditEventType_Time(state, forInstance));
            state.AddChild(context.CreateKeyCredentialRevokedAuditEventType_ReceiveTime(state, forInstance));
            state.AddChild(context.CreateKeyCredentialRevokedAuditEventType_Message(state, forInstance));
            state.AddChild(context.CreateKeyCredentialRevokedAuditEventType_Severity(state, forInstance));
            state.AddChild(context.CreateKeyCredentialRevokedAuditEventType_ActionTimeStamp(state, forInstance));
            state.AddChild(context.CreateKeyCredentialRevokedAuditEventType_Status(state, forInstance));
            state.AddChild(context.CreateKeyCredentialRevokedAuditEventType_ServerId(state, forInstance));
            state.AddChild(context.CreateKeyCredentialRevokedAuditEventType_ClientAuditEntryId(state, forInstance));
            state.AddChild(context.CreateKeyCredentialRevokedAuditEventType_ClientUserId(state, forInstance));
            state.AddChild(context.CreateKeyCredentialRevokedAuditEventType_MethodId(state, forInstance));
            state.AddChild(context.CreateKeyCredentialRevokedAuditEventType_InputArguments(state, forInstance));
            state.AddChild(context.CreateKeyCredentialRevokedAuditEventType_ResourceUri(state, forInstance));

            // Only a type definition is flagged as part of the type hierarchy; an instance build
            // leaves the flag at its default.
            if (!forInstance)
            {
                state.IsPartOfTypeHierarchy = true;
            }

            return state;
        }
        #endregion
        #region PropertyState Creation Methods

        /// <summary>
        /// Creates the EventId property, a scalar ByteString with node id 1000172 in the GDS
        /// namespace. Like the other properties, it is read-only and carries the Mandatory rule
        /// only when a type is built.
        /// </summary>
        internal static PropertyState<ByteString> CreateKeyCredentialRevokedAuditEventType_EventId(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ByteString> variable = PropertyState<ByteString>.With<VariantBuilder>(
                parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.EventId;
            variable.NodeId = NodeId.Create(
                1000172u,
                "http://opcfoundation.org/UA/GDS/",
                context.NamespaceUris);
            // Like every property in this file, it uses PropertyType from the core UA namespace as
            // its type definition.
            variable.TypeDefinitionId = NodeId.Create(
                Opc.Ua.VariableTypes.PropertyType,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            variable.NumericId = 1000172u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.EventId, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("BaseEventType_EventId_DisplayName", string.Empty, "EventId");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            // HasProperty is the reference type the parent uses to point at this variable, which
            // marks it as a property of the parent rather than a component.
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.ByteString, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = (byte)AccessLevels.CurrentRead;
            variable.UserAccessLevel = (byte)AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // ByteString.Empty gives an empty byte string, not null, so the starting value already
            // matches the declared ByteString DataType.
            variable.WrappedValue = Variant.From(ByteString.Empty);

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates the EventType property, a scalar NodeId with node id 1000173 in the GDS
        /// namespace.
        /// </summary>
        internal static PropertyState<NodeId> CreateKeyCredentialRevokedAuditEventType_EventType(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<NodeId> variable = PropertyState<NodeId>.With<VariantBuilder>(
                parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.EventType;
            variable.NodeId = NodeId.Create(
                1000173u,
                "http://opcfoundation.org/UA/GDS/",
                context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(
                Opc.Ua.VariableTypes.PropertyType,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            variable.NumericId = 1000173u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.EventType, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("BaseEventType_EventType_DisplayName", string.Empty, "EventType");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = (byte)AccessLevels.CurrentRead;
            variable.UserAccessLevel = (byte)AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // The value starts as NodeId.Null, so a read made before anything is assigned returns
            // the null node id rather than an empty variant.
            variable.WrappedValue = Variant.From(NodeId.Null);

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates the SourceNode property, a scalar NodeId with node id 1000174 in the GDS
        /// namespace. It is built exactly like EventType; only the id, the names and the
        /// display-name key differ.
        /// </summary>
        internal static PropertyState<NodeId> CreateKeyCredentialRevokedAuditEventType_SourceNode(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<NodeId> variable = PropertyState<NodeId>.With<VariantBuilder>(
                parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.SourceNode;
            variable.NodeId = NodeId.Create(
                1000174u,
                "http://opcfoundation.org/UA/GDS/",
                context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(
                Opc.Ua.VariableTypes.PropertyType,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            variable.NumericId = 1000174u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.SourceNode, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("BaseEventType_SourceNode_DisplayName", string.Empty, "SourceNode");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = (byte)AccessLevels.CurrentRead;
            variable.UserAccessLevel = (byte)AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // This also starts as NodeId.Null, so it has the same unassigned behavior as
            // EventType.
            variable.WrappedValue = Variant.From(NodeId.Null);

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates the SourceName property, a scalar String with node id 1000175 in the GDS
        /// namespace.
        /// </summary>
        internal static PropertyState<string> CreateKeyCredentialRevokedAuditEventType_SourceName(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(
                parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.SourceName;
            variable.NodeId = NodeId.Create(
                1000175u,
                "http://opcfoundation.org/UA/GDS/",
                context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(
                Opc.Ua.VariableTypes.PropertyType,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            variable.NumericId = 1000175u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.SourceName, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("BaseEventType_SourceName_DisplayName", string.Empty, "SourceName");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.String, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = (byte)AccessLevels.CurrentRead;
            variable.UserAccessLevel = (byte)AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // default(string) is null, so the property starts with a null name rather than an
            // empty string.
            variable.WrappedValue = Variant.From(default(string));

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates the Time property, a scalar UtcTime with node id 1000176 in the GDS namespace,
        /// stored as DateTimeUtc.
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateKeyCredentialRevokedAuditEventType_Time(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<DateTimeUtc> variable = PropertyState<DateTimeUtc>.With<VariantBuilder>(
                parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.Time;
            variable.NodeId = NodeId.Create(
                1000176u,
                "http://opcfoundation.org/UA/GDS/",
                context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(
                Opc.Ua.VariableTypes.PropertyType,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            variable.NumericId = 1000176u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.Time, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("BaseEventType_Time_DisplayName", string.Empty, "Time");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // The UtcTime DataType matches the DateTimeUtc type parameter, so the value kept in
            // the state agrees with the declared type.
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.UtcTime, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = (byte)AccessLevels.CurrentRead;
            variable.UserAccessLevel = (byte)AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // The value starts at DateTimeUtc.MinValue rather than the current time, so creating
            // the node puts no timestamp on it; a real time has to be assigned separately.
            variable.WrappedValue = Variant.From(DateTimeUtc.MinValue);

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates the ReceiveTime property, a scalar UtcTime with node id 1000177 in the GDS
        /// namespace. It is set up like Time, including the MinValue start.
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateKeyCredentialRevokedAuditEventType_ReceiveTime(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<DateTimeUtc> variable = PropertyState<DateTimeUtc>.With<VariantBuilder>(
                parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.ReceiveTime;
            variable.NodeId = NodeId.Create(
                1000177u,
                "http://opcfoundation.org/UA/GDS/",
                context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(
                Opc.Ua.VariableTypes.PropertyType,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            variable.NumericId = 1000177u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.ReceiveTime, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("BaseEventType_ReceiveTime_DisplayName", string.Empty, "ReceiveTime");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.UtcTime, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = (byte)AccessLevels.CurrentRead;
            variable.UserAccessLevel = (byte)AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // Like Time, this starts at MinValue, so both timestamps begin unset and have to be
            // filled in separately.
            variable.WrappedValue = Variant.From(DateTimeUtc.MinValue);

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates the Message property, a scalar LocalizedText with node id 1000179 in the GDS
        /// namespace.
        /// </summary>
        internal static PropertyState<LocalizedText> CreateKeyCredentialRevokedAuditEventType_Message(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<LocalizedText> variable = PropertyState<LocalizedText>.With<VariantBuilder>(
                parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.Message;
            variable.NodeId = NodeId.Create(
                1000179u,
                "http://opcfoundation.org/UA/GDS/",
                context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(
                Opc.Ua.VariableTypes.PropertyType,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            variable.NumericId = 1000179u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.Message, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("BaseEventType_Message_DisplayName", string.Empty, "Message");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.LocalizedText, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = (byte)AccessLevels.CurrentRead;
            variable.UserAccessLevel = (byte)AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // LocalizedText.Null is the starting value, so a read made before anything is assigned
            // yields the null localized text rather than an empty variant.
            variable.WrappedValue = Variant.From(LocalizedText.Null);

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates the Severity property, a scalar UInt16 with node id 1000180 in the GDS
        /// namespace.
        /// </summary>
        internal static PropertyState<ushort> CreateKeyCredentialRevokedAuditEventType_Severity(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ushort> variable = PropertyState<ushort>.With<VariantBuilder>(
                parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.Severity;
            variable.NodeId = NodeId.Create(
                1000180u,
                "http://opcfoundation.org/UA/GDS/",
                context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(
                Opc.Ua.VariableTypes.PropertyType,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            variable.NumericId = 1000180u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.Severity, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("BaseEventType_Severity_DisplayName", string.Empty, "Severity");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.UInt16, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = (byte)AccessLevels.CurrentRead;
            variable.UserAccessLevel = (byte)AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // The cast to ushort selects the UInt16 form of Variant.From. Without it, the literal
            // 0 would be an int, and the stored variant would not match the declared UInt16
            // DataType.
            variable.WrappedValue = Variant.From((ushort)0);

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates the ActionTimeStamp property, a scalar UtcTime with node id 1000185 in the GDS
        /// namespace. Its display-name key is built from AuditEventType.
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateKeyCredentialRevokedAuditEventType_ActionTimeStamp(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<DateTimeUtc> variable = PropertyState<DateTimeUtc>.With<VariantBuilder>(
                parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.ActionTimeStamp;
            variable.NodeId = NodeId.Create(
                1000185u,
                "http://opcfoundation.org/UA/GDS/",
                context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(
                Opc.Ua.VariableTypes.PropertyType,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            variable.NumericId = 1000185u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.ActionTimeStamp, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("AuditEventType_ActionTimeStamp_DisplayName", string.Empty, "ActionTimeStamp");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.UtcTime, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = (byte)AccessLevels.CurrentRead;
            variable.UserAccessLevel = (byte)AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // This starts at MinValue, the same unset starting point used by Time and ReceiveTime.
            variable.WrappedValue = Variant.From(DateTimeUtc.MinValue);

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates the Status property, a scalar Boolean with node id 1000186 in the GDS namespace.
        /// </summary>
        internal static PropertyState<bool> CreateKeyCredentialRevokedAuditEventType_Status(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<bool> variable = PropertyState<bool>.With<VariantBuilder>(
                parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.Status;
            variable.NodeId = NodeId.Create(
                1000186u,
                "http://opcfoundation.org/UA/GDS/",
                context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(
                Opc.Ua.VariableTypes.PropertyType,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            variable.NumericId = 1000186u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.Status, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("AuditEventType_Status_DisplayName", string.Empty, "Status");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Boolean, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = (byte)AccessLevels.CurrentRead;
            variable.UserAccessLevel = (byte)AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // The value starts as false, and Variant.From(false) stores a Boolean variant that
            // matches the declared DataType.
            variable.WrappedValue = Variant.From(false);

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates the ServerId property, a scalar String with node id 1000187 in the GDS
        /// namespace.
        /// </summary>
        internal static PropertyState<string> CreateKeyCredentialRevokedAuditEventType_ServerId(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(
                parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.ServerId;
            variable.NodeId = NodeId.Create(
                1000187u,
                "http://opcfoundation.org/UA/GDS/",
                context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(
                Opc.Ua.VariableTypes.PropertyType,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            variable.NumericId = 1000187u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.ServerId, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("AuditEventType_ServerId_DisplayName", string.Empty, "ServerId");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.String, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = (byte)AccessLevels.CurrentRead;
            variable.UserAccessLevel = (byte)AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // This starts as a null string, like SourceName and ResourceUri.
            variable.WrappedValue = Variant.From(default(string));

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates the ClientAuditEntryId property, a scalar String with node id 1000188 in the GDS
        /// namespace.
        /// </summary>
        internal static PropertyState<string> CreateKeyCredentialRevokedAuditEventType_ClientAuditEntryId(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(
                parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.ClientAuditEntryId;
            variable.NodeId = NodeId.Create(
                1000188u,
                "http://opcfoundation.org/UA/GDS/",
                context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(
                Opc.Ua.VariableTypes.PropertyType,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            variable.NumericId = 1000188u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.ClientAuditEntryId, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("AuditEventType_ClientAuditEntryId_DisplayName", string.Empty, "ClientAuditEntryId");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.String, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = (byte)AccessLevels.CurrentRead;
            variable.UserAccessLevel = (byte)AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // This starts as a null string, so any reader must handle null until a value is
            // assigned.
            variable.WrappedValue = Variant.From(default(string));

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates the ClientUserId property, a scalar String with node id 1000189 in the GDS
        /// namespace. It is the last of the AuditEventType-keyed properties that the type builder
        /// adds.
        /// </summary>
        internal static PropertyState<string> CreateKeyCredentialRevokedAuditEventType_ClientUserId(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(
                parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.ClientUserId;
            variable.NodeId = NodeId.Create(
                1000189u,
                "http://opcfoundation.org/UA/GDS/",
                context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(
                Opc.Ua.VariableTypes.PropertyType,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            variable.NumericId = 1000189u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.ClientUserId, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("AuditEventType_ClientUserId_DisplayName", string.Empty, "ClientUserId");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.String, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = (byte)AccessLevels.CurrentRead;
            variable.UserAccessLevel = (byte)AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // This starts as a null string, like the other String properties.
            variable.WrappedValue = Variant.From(default(string));

            if (!forInstance)
            {
                // As in every factory here, the Mandatory rule is set only when a type is built,
                // so instance copies carry no modelling rule.
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }
        #endregion
    }
}
