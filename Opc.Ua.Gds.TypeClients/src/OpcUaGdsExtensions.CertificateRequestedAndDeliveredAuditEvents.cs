/*
 * Builds the in-memory node model for GDS certificate audit events. One factory creates the
 * certificate-delivered audit event type node, and per-property factories each create a read-only
 * PropertyState under a given parent. Each property gets a NodeId in the GDS namespace, a browse
 * name, a display name key, a data type, a value rank and a default value. The type factory sets
 * the type's identity, supertype and role permissions, then calls the property factories with
 * itself as parent and attaches each result with AddChild. A shared forInstance flag decides
 * whether properties get the Mandatory modelling rule and whether the type is marked part of the
 * type hierarchy.
 */
namespace Opc.Ua.Gds
{
    public static partial class OpcUaGdsExtensions
    {
        #region Method CreateCertificateRequestedAuditEventType_InputArguments
        /// <summary>
        /// Creates a new CertificateRequestedAuditEventType_InputArguments variable.
        /// </summary>
        internal static PropertyState<ArrayOf<Variant>> CreateCertificateRequestedAuditEventType_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // The property is created with parent passed in, and the caller then adds it as a
            // child, as CreateCertificateDeliveredAuditEventType does with AddChild for its own
            // properties.
            PropertyState<ArrayOf<Variant>> variable = PropertyState<ArrayOf<Variant>>.With<VariantBuilder>(parent);

            // SymbolicName and BrowseName both use the standard InputArguments name, so this
            // property lines up with the one declared on the base audit update method event type
            // instead of introducing a new name.
            variable.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            // NodeId.Create maps the GDS namespace URI to its index in context.NamespaceUris, so
            // the same numeric id resolves correctly whatever index that URI has in this context;
            // NumericId below repeats the number and must be kept equal to it.
            variable.NodeId = NodeId.Create(1000066u, Namespaces.OpcUaGds, context.NamespaceUris);
            // Type definition and reference type come from the base OPC UA namespace: the node is
            // a PropertyType variable linked to its parent by HasProperty.
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1000066u;
            // The browse name is qualified with the base OPC UA namespace, not the GDS one,
            // because InputArguments is a standard name; GetIndexOrAppend adds that URI to the
            // table if it is absent, so this call can grow the context's namespace table.
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            // The display name carries the lookup key of the inherited declaration, an empty
            // locale, and the browse name as its text.
            variable.DisplayName = new LocalizedText("AuditUpdateMethodEventType_InputArguments_DisplayName", string.Empty, Opc.Ua.BrowseNames.InputArguments);
            // Both write masks are None, so no attribute of this property can be written by any
            // client.
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
            // BaseDataType lets the elements be of any type, which matches the Variant element
            // type of this PropertyState.
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.BaseDataType, Namespaces.OpcUa, context.NamespaceUris);
            // ValueRank 1 makes the value a one-dimensional array; the single ArrayDimensions
            // entry of 0 leaves that dimension's length unspecified, so arrays of any length,
            // including empty, fit.
            variable.ValueRank = 1;
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[] { 0 };
            // Current-value read access only, for the node and for every user; with the zero write
            // masks, reading is the only thing clients can do here.
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            // The minimum sampling interval is continuous, and Historizing is false, so the server
            // keeps no history for this value.
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // The default is an empty array rather than null, so reading a freshly built node
            // yields zero arguments instead of a missing value.
            variable.WrappedValue = Variant.From(ArrayOf.Empty<Variant>());
            
            // On a type definition (forInstance false), the Mandatory modelling rule says every
            // instance of the type must carry this property; when building an instance, the rule
            // is left unset because modelling rules belong on declarations.
            if (!forInstance)
            {
                // The NodeId is built straight from the numeric constant, which places it in
                // namespace index 0, where the base OPC UA nodes live.
                variable.ModellingRuleId = new(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }
        #endregion

        #region Method CreateCertificateRequestedAuditEventType_CertificateGroup
        /// <summary>
        /// Creates a new CertificateRequestedAuditEventType_CertificateGroup variable.
        /// </summary>
        internal static PropertyState<NodeId> CreateCertificateRequestedAuditEventType_CertificateGroup(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Creates the GDS-specific property that identifies the certificate group, set up like
            // the inherited properties apart from its namespace and data type.
            PropertyState<NodeId> variable = PropertyState<NodeId>.With<VariantBuilder>(parent);

            variable.SymbolicName = Gds.BrowseNames.CertificateGroup;
            // Id 717 in the GDS namespace; NumericId below must carry the same number.
            variable.NodeId = NodeId.Create(717u, Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 717u;
            // Unlike the inherited properties, this browse name is qualified with the GDS
            // namespace because CertificateGroup is a name from the GDS model; GetIndexOrAppend
            // registers that URI if needed.
            variable.BrowseName = new QualifiedName(Gds.BrowseNames.CertificateGroup, context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUaGds));
            variable.DisplayName = new LocalizedText("CertificateRequestedAuditEventType_CertificateGroup_DisplayName", string.Empty, Gds.BrowseNames.CertificateGroup);
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
            // The value is a single NodeId (scalar rank) and starts as NodeId.Null, meaning no
            // group is referenced yet.
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            variable.WrappedValue = Variant.From(NodeId.Null);
            
            // Same rule as the inherited properties: only the type-definition build marks this
            // property Mandatory.
            if (!forInstance)
            {
                variable.ModellingRuleId = new(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }
        #endregion

        #region Method CreateCertificateRequestedAuditEventType_CertificateType
        /// <summary>
        /// Creates a new CertificateRequestedAuditEventType_CertificateType variable.
        /// </summary>
        internal static PropertyState<NodeId> CreateCertificateRequestedAuditEventType_CertificateType(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<NodeId> variable = PropertyState<NodeId>.With<VariantBuilder>(parent);

            variable.SymbolicName = Gds.BrowseNames.CertificateType;
            // Id 718 in the GDS namespace, repeated in NumericId; the browse name below also uses
            // the GDS namespace since CertificateType is a GDS-defined name.
            variable.NodeId = NodeId.Create(718u, Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 718u;
            variable.BrowseName = new QualifiedName(Gds.BrowseNames.CertificateType, context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUaGds));
            variable.DisplayName = new LocalizedText("CertificateRequestedAuditEventType_CertificateType_DisplayName", string.Empty, Gds.BrowseNames.CertificateType);
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
            // A scalar NodeId defaulting to NodeId.Null, so a freshly built node references no
            // certificate type.
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            variable.WrappedValue = Variant.From(NodeId.Null);

            if (!forInstance)
            {
                variable.ModellingRuleId = new(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }
        #endregion
        #region Method CreateCertificateDeliveredAuditEventType
        /// <summary>
        /// Creates a new CertificateDeliveredAuditEventType object.
        /// </summary>
        internal static BaseObjectTypeState CreateCertificateDeliveredAuditEventType(this ISystemContext context, bool forInstance = false)
        {
            // Builds the certificate-delivered audit event type together with all of its mandatory
            // properties. When forInstance is true the children lose their modelling rules.
            BaseObjectTypeState type = new();

            // Identity of the type node: its symbolic name, NodeId 109 in the GDS namespace, and a
            // browse name qualified with the GDS namespace index.
            type.SymbolicName = Gds.BrowseNames.CertificateDeliveredAuditEventType;
            type.NodeId = NodeId.Create(109u, Namespaces.OpcUaGds, context.NamespaceUris);
            // The cast to StringTable is used for GetIndexOrAppend, which adds the GDS URI when
            // absent, so the returned index refers to an entry in the table.
            type.BrowseName = new QualifiedName(Gds.BrowseNames.CertificateDeliveredAuditEventType, ((StringTable)context.NamespaceUris).GetIndexOrAppend(Namespaces.OpcUaGds));
            type.DisplayName = new LocalizedText("CertificateDeliveredAuditEventType_DisplayName", string.Empty, Gds.BrowseNames.CertificateDeliveredAuditEventType);
            // No attribute of the type node is writable by clients, for any user.
            type.WriteMask = AttributeWriteMask.None;
            type.UserWriteMask = AttributeWriteMask.None;
            // The supertype is the base audit update method event type, which is why the child
            // list below repeats base event, audit event and update-method properties before
            // adding CertificateGroup and CertificateType.
            type.SuperTypeId = NodeId.Create(Opc.Ua.ObjectTypes.AuditUpdateMethodEventType, Namespaces.OpcUa, context.NamespaceUris);
            // The type is marked abstract, so it is not meant to be instantiated directly.
            type.IsAbstract = true;
            
            // Role permissions form a two-entry array: the anonymous role may browse and read the
            // type, and the security admin role may also receive events. Each Permissions value
            // ORs PermissionType flags and casts the result to uint, so granting another right
            // means OR-ing one more flag into the matching entry.
            type.RolePermissions = (ArrayOf<RolePermissionType>)new RolePermissionType[]
            {
                new()
                {
                    // Role ids come from the base OPC UA namespace and are resolved through the
                    // context's namespace table like the other NodeIds.
                    RoleId  = NodeId.Create(Opc.Ua.Objects.WellKnownRole_Anonymous, Namespaces.OpcUa, context.NamespaceUris),
                    Permissions = (uint)(PermissionType.Browse | PermissionType.Read)
                },
                new()
                {
                    RoleId  = NodeId.Create(Opc.Ua.Objects.WellKnownRole_SecurityAdmin, Namespaces.OpcUa, context.NamespaceUris),
                    Permissions = (uint)(PermissionType.Browse | PermissionType.Read | PermissionType.ReceiveEvents)
                }
            };

            // Each factory gets the type as parent and the same forInstance flag, so every child
            // follows the type's mode; children are added in order from EventId to
            // CertificateType, and removing a call drops that property from the type.
            type.AddChild(CreateCertificateDeliveredAuditEventType_EventId(context, type, forInstance));
            type.AddChild(CreateCertificateDeliveredAuditEventType_EventType(context, type, forInstance));
            type.AddChild(CreateCertificateDeliveredAuditEventType_SourceNode(context, type, forInstance));
            type.AddChild(CreateCertificateDeliveredAuditEventType_SourceName(context, type, forInstance));
            type.AddChild(CreateCertificateDeliveredAuditEventType_Time(context, type, forInstance));
            type.AddChild(CreateCertificateDeliveredAuditEventType_ReceiveTime(context, type, forInstance));
            type.AddChild(CreateCertificateDeliveredAuditEventType_Message(context, type, forInstance));
            type.AddChild(CreateCertificateDeliveredAuditEventType_Severity(context, type, forInstance));
            type.AddChild(CreateCertificateDeliveredAuditEventType_ActionTimeStamp(context, type, forInstance));
            type.AddChild(CreateCertificateDeliveredAuditEventType_Status(context, type, forInstance));
            type.AddChild(CreateCertificateDeliveredAuditEventType_ServerId(context, type, forInstance));
            type.AddChild(CreateCertificateDeliveredAuditEventType_ClientAuditEntryId(context, type, forInstance));
            type.AddChild(CreateCertificateDeliveredAuditEventType_ClientUserId(context, type, forInstance));
            type.AddChild(CreateCertificateDeliveredAuditEventType_MethodId(context, type, forInstance));
            type.AddChild(CreateCertificateDeliveredAuditEventType_InputArguments(context, type, forInstance));
            // These last two are the delivered event's own certificate properties; the earlier
            // calls mirror the fields declared by the supertypes.
            type.AddChild(CreateCertificateDeliveredAuditEventType_CertificateGroup(context, type, forInstance));
            type.AddChild(CreateCertificateDeliveredAuditEventType_CertificateType(context, type, forInstance));

            // Only a type-definition build is flagged as part of the type hierarchy; with
            // forInstance true, the flag is left untouched.
            if (!forInstance)
            {
                type.IsPartOfTypeHierarchy = true;
            }

            // By this point, identity, permissions and every child are set, so callers receive a
            // fully populated type node.
            return type;
        }
        #endregion

        #region Method CreateCertificateDeliveredAuditEventType_EventId
        /// <summary>
        /// Creates a new CertificateDeliveredAuditEventType_EventId variable.
        /// </summary>
        internal static PropertyState<ByteString> CreateCertificateDeliveredAuditEventType_EventId(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // EventId is a scalar ByteString property whose default is ByteString.Empty rather
            // than null.
            PropertyState<ByteString> variable = PropertyState<ByteString>.With<VariantBuilder>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.EventId;
            // The inherited properties use large ids starting at 1000068 in the GDS namespace,
            // apart from the low ids used for the type itself (109) and the GDS-specific
            // properties (717, 718); each id must be unique within that namespace.
            variable.NodeId = NodeId.Create(1000068u, Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1000068u;
            // The browse name keeps the base OPC UA namespace because EventId is a standard event
            // field, even though the NodeId itself lives in the GDS namespace.
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.EventId, context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            // The display name key names BaseEventType, where this field is declared; the same
            // pattern runs through Severity.
            variable.DisplayName = new LocalizedText("BaseEventType_EventId_DisplayName", string.Empty, Opc.Ua.BrowseNames.EventId);
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.ByteString, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            variable.WrappedValue = Variant.From(ByteString.Empty);
            
            if (!forInstance)
            {
                variable.ModellingRuleId = new(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }
        #endregion

        #region Method CreateCertificateDeliveredAuditEventType_EventType
        /// <summary>
        /// Creates a new CertificateDeliveredAuditEventType_EventType variable.
        /// </summary>
        internal static PropertyState<NodeId> CreateCertificateDeliveredAuditEventType_EventType(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<NodeId> variable = PropertyState<NodeId>.With<VariantBuilder>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.EventType;
            variable.NodeId = NodeId.Create(1000069u, Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1000069u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.EventType, context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("BaseEventType_EventType_DisplayName", string.Empty, Opc.Ua.BrowseNames.EventType);
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
            // EventType holds a scalar NodeId and defaults to NodeId.Null, so a freshly built node
            // names no event type.
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            variable.WrappedValue = Variant.From(NodeId.Null);
            
            if (!forInstance)
            {
                variable.ModellingRuleId = new(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }
        #endregion

        #region Method CreateCertificateDeliveredAuditEventType_SourceNode
        /// <summary>
        /// Creates a new CertificateDeliveredAuditEventType_SourceNode variable.
        /// </summary>
        internal static PropertyState<NodeId> CreateCertificateDeliveredAuditEventType_SourceNode(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<NodeId> variable = PropertyState<NodeId>.With<VariantBuilder>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.SourceNode;
            // Ids for the inherited fields increase in the same order as the child calls in the
            // type factory, though not contiguously (ReceiveTime is 1000073, Message is 1000075).
            variable.NodeId = NodeId.Create(1000070u, Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1000070u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.SourceNode, context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("BaseEventType_SourceNode_DisplayName", string.Empty, Opc.Ua.BrowseNames.SourceNode);
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // SourceNode defaults to NodeId.Null, the same empty value used for EventType.
            variable.WrappedValue = Variant.From(NodeId.Null);
            
            if (!forInstance)
            {
                variable.ModellingRuleId = new(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }
        #endregion

        #region Method CreateCertificateDeliveredAuditEventType_SourceName
        /// <summary>
        /// Creates a new CertificateDeliveredAuditEventType_SourceName variable.
        /// </summary>
        internal static PropertyState<string> CreateCertificateDeliveredAuditEventType_SourceName(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.SourceName;
            variable.NodeId = NodeId.Create(1000071u, Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1000071u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.SourceName, context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("BaseEventType_SourceName_DisplayName", string.Empty, Opc.Ua.BrowseNames.SourceName);
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
            // SourceName is a scalar String property.
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.String, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // The cast is needed so the compiler can pick the string overload of Variant.From for
            // a null literal; the default is therefore a null string.
            variable.WrappedValue = Variant.From((string)null);
            
            if (!forInstance)
            {
                variable.ModellingRuleId = new(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }
        #endregion

        #region Method CreateCertificateDeliveredAuditEventType_Time
        /// <summary>
        /// Creates a new CertificateDeliveredAuditEventType_Time variable.
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateCertificateDeliveredAuditEventType_Time(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Time and ReceiveTime share the same setup: a scalar UtcTime defaulting to
            // DateTimeUtc.MinValue.
            PropertyState<DateTimeUtc> variable = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.Time;
            variable.NodeId = NodeId.Create(1000072u, Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1000072u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.Time, context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("BaseEventType_Time_DisplayName", string.Empty, Opc.Ua.BrowseNames.Time);
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.UtcTime, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // MinValue is the default instead of the current time, so building the node does not
            // stamp it with a real time.
            variable.WrappedValue = Variant.From(DateTimeUtc.MinValue);
            
            if (!forInstance)
            {
                variable.ModellingRuleId = new(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }
        #endregion

        #region Method CreateCertificateDeliveredAuditEventType_ReceiveTime
        /// <summary>
        /// Creates a new CertificateDeliveredAuditEventType_ReceiveTime variable.
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateCertificateDeliveredAuditEventType_ReceiveTime(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<DateTimeUtc> variable = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.ReceiveTime;
            // Id 1000073; the next inherited field, Message, uses 1000075.
            variable.NodeId = NodeId.Create(1000073u, Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1000073u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.ReceiveTime, context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("BaseEventType_ReceiveTime_DisplayName", string.Empty, Opc.Ua.BrowseNames.ReceiveTime);
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.UtcTime, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            variable.WrappedValue = Variant.From(DateTimeUtc.MinValue);
            
            if (!forInstance)
            {
                variable.ModellingRuleId = new(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }
        #endregion

        #region Method CreateCertificateDeliveredAuditEventType_Message
        /// <summary>
        /// Creates a new CertificateDeliveredAuditEventType_Message variable.
        /// </summary>
        internal static PropertyState<LocalizedText> CreateCertificateDeliveredAuditEventType_Message(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<LocalizedText> variable = PropertyState<LocalizedText>.With<VariantBuilder>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.Message;
            // Message is a scalar LocalizedText whose default, LocalizedText.Null, carries no text
            // or locale.
            variable.NodeId = NodeId.Create(1000075u, Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1000075u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.Message, context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("BaseEventType_Message_DisplayName", string.Empty, Opc.Ua.BrowseNames.Message);
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.LocalizedText, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            variable.WrappedValue = Variant.From(LocalizedText.Null);
            
            if (!forInstance)
            {
                variable.ModellingRuleId = new(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }
        #endregion

        #region Method CreateCertificateDeliveredAuditEventType_Severity
        /// <summary>
        /// Creates a new CertificateDeliveredAuditEventType_Severity variable.
        /// </summary>
        internal static PropertyState<ushort> CreateCertificateDeliveredAuditEventType_Severity(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ushort> variable = PropertyState<ushort>.With<VariantBuilder>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.Severity;
            variable.NodeId = NodeId.Create(1000076u, Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1000076u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.Severity, context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("BaseEventType_Severity_DisplayName", string.Empty, Opc.Ua.BrowseNames.Severity);
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
            // The UInt16 data type matches the ushort PropertyState, so the default below must
            // also be a ushort.
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.UInt16, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // A bare 0 is an int literal, so the cast is what makes the default value typed as
            // UInt16 to match the data type above.
            variable.WrappedValue = Variant.From((ushort)0);
            
            if (!forInstance)
            {
                variable.ModellingRuleId = new(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }
        #endregion

        #region Method CreateCertificateDeliveredAuditEventType_ActionTimeStamp
        /// <summary>
        /// Creates a new CertificateDeliveredAuditEventType_ActionTimeStamp variable.
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateCertificateDeliveredAuditEventType_ActionTimeStamp(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<DateTimeUtc> variable = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.ActionTimeStamp;
            // ActionTimeStamp is the first of the audit event fields; its display key names
            // AuditEventType, and like Time it defaults to DateTimeUtc.MinValue.
            variable.NodeId = NodeId.Create(1000081u, Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1000081u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.ActionTimeStamp, context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("AuditEventType_ActionTimeStamp_DisplayName", string.Empty, Opc.Ua.BrowseNames.ActionTimeStamp);
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.UtcTime, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            variable.WrappedValue = Variant.From(DateTimeUtc.MinValue);
            
            if (!forInstance)
            {
                variable.ModellingRuleId = new(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }
        #endregion

        #region Method CreateCertificateDeliveredAuditEventType_Status
        /// <summary>
        /// Creates a new CertificateDeliveredAuditEventType_Status variable.
        /// </summary>
        internal static PropertyState<bool> CreateCertificateDeliveredAuditEventType_Status(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<bool> variable = PropertyState<bool>.With<VariantBuilder>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.Status;
            // Status is a scalar Boolean defaulting to false; its id continues directly from
            // ActionTimeStamp's 1000081.
            variable.NodeId = NodeId.Create(1000082u, Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1000082u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.Status, context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("AuditEventType_Status_DisplayName", string.Empty, Opc.Ua.BrowseNames.Status);
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Boolean, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            variable.WrappedValue = Variant.From(false);
            
            if (!forInstance)
            {
                variable.ModellingRuleId = new(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }
        #endregion

        #region Method CreateCertificateDeliveredAuditEventType_ServerId
        /// <summary>
        /// Creates a new CertificateDeliveredAuditEventType_ServerId variable.
        /// </summary>
        internal static PropertyState<string> CreateCertificateDeliveredAuditEventType_ServerId(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(parent);

            // ServerId is set up like SourceName: a scalar String with a base OPC UA browse name
            // and a null default created through the typed cast.
            variable.SymbolicName = Opc.Ua.BrowseNames.ServerId;
            variable.NodeId = NodeId.Create(1000083u, Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1000083u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.ServerId, context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("AuditEventType_ServerId_DisplayName", string.Empty, Opc.Ua.BrowseNames.ServerId);
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.String, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            variable.WrappedValue = Variant.From((string)null);
            
            if (!forInstance)
            {
                // Every property factory in this file ends with this same forInstance check, so a
                // change to modelling-rule handling has to be repeated in each of them.
                variable.ModellingRuleId = new(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }
        #endregion
    }
}
