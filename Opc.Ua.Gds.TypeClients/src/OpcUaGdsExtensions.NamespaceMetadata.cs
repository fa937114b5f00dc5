/*
 * Builds in-memory node trees for the GDS namespace: one audit event instance, and the namespace
 * metadata object with its read-only property children. Every node id and browse name is resolved
 * through the caller's ISystemContext.NamespaceUris, so numeric ids stay fixed while the namespace
 * index follows that context's table. Each property factory builds and returns one configured
 * PropertyState under the parent it is given. CreateOPCUAGDSNamespaceMetadata calls these
 * factories in a fixed order and attaches each result through a CreateOrReplace call. The
 * forInstance flag decides whether a modelling rule is stamped on a node, and the metadata builder
 * passes true to every child.
 */
namespace Opc.Ua.Gds
{
    public static partial class OpcUaGdsExtensions
    {
        /// <summary>
        /// Creates an AccessTokenIssuedAuditEventState under an optional parent, names it, sets its
        /// permissions and attaches its event fields. When a browse name is supplied and the
        /// context has a NodeIdFactory, it also gives the instance and its children fresh node ids.
        /// Without a browse name, the instance keeps a fixed default name and the fixed id set
        /// below.
        /// </summary>
        public static AccessTokenIssuedAuditEventState CreateInstanceOfAccessTokenIssuedAuditEventType(this ISystemContext context, NodeState parent = null, QualifiedName browseName = default)
        {
            AccessTokenIssuedAuditEventState instance = new AccessTokenIssuedAuditEventState(parent);
            // Until the id assignment at the end replaces it, the instance carries the same
            // numeric id (975) in the GDS namespace that TypeDefinitionId is given below.
            instance.NodeId = NodeId.Create(975u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

            // QualifiedName is a value type here, so IsNull (not a null reference) tells a
            // caller-supplied name from the default parameter value.
            if (!browseName.IsNull)
            {
                // A supplied browse name drives all three naming properties, so SymbolicName and
                // DisplayName both reuse its Name text.
                instance.SymbolicName = browseName.Name;
                instance.BrowseName = browseName;
                instance.DisplayName = new LocalizedText(browseName.Name);
            }
            else
            {
                instance.SymbolicName = "InstanceOfAccessTokenIssuedAuditEventType";
                // GetIndexOrAppend looks the GDS URI up in the context's namespace table and adds
                // it if absent, so building this default name can grow that table.
                instance.BrowseName = new QualifiedName("InstanceOfAccessTokenIssuedAuditEventType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                // The three-argument LocalizedText form is used with an empty key and an empty
                // locale, leaving only the text.
                instance.DisplayName = new LocalizedText(string.Empty, string.Empty, "InstanceOfAccessTokenIssuedAuditEventType");
            }
            instance.TypeDefinitionId = NodeId.Create(975u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // A WriteMask and UserWriteMask of zero mark none of the node's attributes as
            // writable.
            instance.WriteMask = 0;
            instance.UserWriteMask = 0;
            instance.ReferenceTypeId = NodeId.Null;
            // An EventNotifier of zero sets no notifier bits on the node itself.
            instance.EventNotifier = 0;
            // Grants two standard-namespace roles access to this node: the first may browse and
            // read, the second may also receive events. Both role ids are resolved through the
            // context, like every other id here.
            instance.RolePermissions = new ArrayOf<RolePermissionType>
            (
                new RolePermissionType[]
                {
                    new RolePermissionType()
                    {
                        // Permissions are built by OR-ing PermissionType flags as uint bits, so
                        // adding a right means OR-ing in one more flag.
                        RoleId = NodeId.Create(15644u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                        Permissions = (uint)PermissionType.Browse |
                            (uint)PermissionType.Read,
                    },
                    new RolePermissionType()
                    {
                        RoleId = NodeId.Create(15704u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                        Permissions = (uint)PermissionType.Browse |
                            (uint)PermissionType.Read |
                            (uint)PermissionType.ReceiveEvents,
                    },
                }
            );
            // Each event field is built with this instance as its parent and then attached,
            // passing true as the last argument. The fields must all be attached before the
            // node-id step below, which walks the instance's children.
            instance.CreateOrReplaceEventId(context, CreateAccessTokenIssuedAuditEventType_EventId(context, instance, true));
            instance.CreateOrReplaceEventType(context, CreateAccessTokenIssuedAuditEventType_EventType(context, instance, true));
            instance.CreateOrReplaceSourceNode(context, CreateAccessTokenIssuedAuditEventType_SourceNode(context, instance, true));
            instance.CreateOrReplaceSourceName(context, CreateAccessTokenIssuedAuditEventType_SourceName(context, instance, true));
            instance.CreateOrReplaceTime(context, CreateAccessTokenIssuedAuditEventType_Time(context, instance, true));
            instance.CreateOrReplaceReceiveTime(context, CreateAccessTokenIssuedAuditEventType_ReceiveTime(context, instance, true));
            instance.CreateOrReplaceMessage(context, CreateAccessTokenIssuedAuditEventType_Message(context, instance, true));
            instance.CreateOrReplaceSeverity(context, CreateAccessTokenIssuedAuditEventType_Severity(context, instance, true));
            instance.CreateOrReplaceActionTimeStamp(context, CreateAccessTokenIssuedAuditEventType_ActionTimeStamp(context, instance, true));
            instance.CreateOrReplaceStatus(context, CreateAccessTokenIssuedAuditEventType_Status(context, instance, true));
            instance.CreateOrReplaceServerId(context, CreateAccessTokenIssuedAuditEventType_ServerId(context, instance, true));
            instance.CreateOrReplaceClientAuditEntryId(context, CreateAccessTokenIssuedAuditEventType_ClientAuditEntryId(context, instance, true));
            instance.CreateOrReplaceClientUserId(context, CreateAccessTokenIssuedAuditEventType_ClientUserId(context, instance, true));
            instance.CreateOrReplaceMethodId(context, CreateAccessTokenIssuedAuditEventType_MethodId(context, instance, true));
            instance.CreateOrReplaceInputArguments(context, CreateAccessTokenIssuedAuditEventType_InputArguments(context, instance, true));
            // Fresh node ids are assigned only for caller-named instances; the default-named
            // instance keeps the fixed id set above.
            if (!browseName.IsNull)
            {
                // Without a NodeIdFactory on the context, this step is skipped and the instance
                // and its children keep the ids their factories gave them.
                if (context.NodeIdFactory != null)
                {
                    // The id returned for the instance is passed on as the base for its children's
                    // ids, so the instance must be assigned before its children.
                    NodeId nodeId = context.AssignInstanceNodeId(instance);
                    context.AssignInstanceChildNodeIds(instance, nodeId);
                }
            }
            return instance;
        }

        /// <summary>
        /// Builds the root metadata object describing the GDS namespace and attaches its property
        /// children. Unlike the property factories, forInstance defaults to true here, so the
        /// object gets no modelling rule unless a caller passes false.
        /// </summary>
        internal static NamespaceMetadataState CreateOPCUAGDSNamespaceMetadata(this ISystemContext context, bool forInstance = true)
        {
            // The parent is null; the node is tied into the address space only by the reference
            // added below.
            NamespaceMetadataState instance = new NamespaceMetadataState(null);
            instance.SymbolicName = "OPCUAGDSNamespaceMetadata";
            // NumericId is kept equal to the numeric part of NodeId (721) here and in every
            // property factory, so a change to one must be made to the other.
            instance.NodeId = NodeId.Create(721u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            instance.NumericId = 721u;
            // The browse name text is the namespace URI itself, qualified by that namespace's own
            // index in the context.
            instance.BrowseName = new QualifiedName("http://opcfoundation.org/UA/GDS/", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            // The first LocalizedText argument is a key string, the locale is empty and the
            // displayed text is the namespace URI.
            instance.DisplayName = new LocalizedText("OPCUAGDSNamespaceMetadata_DisplayName", string.Empty, "http://opcfoundation.org/UA/GDS/");
            instance.WriteMask = 0;
            instance.UserWriteMask = 0;
            // The type definition and reference type ids are numbers in the standard namespace
            // (11616 and 47), resolved through the context like the GDS ids.
            instance.TypeDefinitionId = NodeId.Create(11616u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.ReferenceTypeId = NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.EventNotifier = 0;
            // Adds a reference of the same type as ReferenceTypeId with isInverse true. It points
            // back to standard node 11715, placing this object under that node.
            instance.AddReference(NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris), true, NodeId.Create(11715u, "http://opcfoundation.org/UA/", context.NamespaceUris));
            // Each child gets true as forInstance, so none of the properties created here carry a
            // modelling rule. The order of these calls is the order the children are attached.
            instance.CreateOrReplaceNamespaceUri(context, CreateOPCUAGDSNamespaceMetadata_NamespaceUri(context, instance, true));
            instance.CreateOrReplaceNamespaceVersion(context, CreateOPCUAGDSNamespaceMetadata_NamespaceVersion(context, instance, true));
            instance.CreateOrReplaceNamespacePublicationDate(context, CreateOPCUAGDSNamespaceMetadata_NamespacePublicationDate(context, instance, true));
            instance.CreateOrReplaceIsNamespaceSubset(context, CreateOPCUAGDSNamespaceMetadata_IsNamespaceSubset(context, instance, true));
            instance.CreateOrReplaceStaticNodeIdTypes(context, CreateOPCUAGDSNamespaceMetadata_StaticNodeIdTypes(context, instance, true));
            instance.CreateOrReplaceStaticNumericNodeIdRange(context, CreateOPCUAGDSNamespaceMetadata_StaticNumericNodeIdRange(context, instance, true));
            instance.CreateOrReplaceStaticStringNodeIdPattern(context, CreateOPCUAGDSNamespaceMetadata_StaticStringNodeIdPattern(context, instance, true));
            instance.CreateOrReplaceDefaultRolePermissions(context, CreateOPCUAGDSNamespaceMetadata_DefaultRolePermissions(context, instance, true));
            instance.CreateOrReplaceDefaultUserRolePermissions(context, CreateOPCUAGDSNamespaceMetadata_DefaultUserRolePermissions(context, instance, true));
            instance.CreateOrReplaceDefaultAccessRestrictions(context, CreateOPCUAGDSNamespaceMetadata_DefaultAccessRestrictions(context, instance, true));
            instance.CreateOrReplaceModelVersion(context, CreateOPCUAGDSNamespaceMetadata_ModelVersion(context, instance, true));

            // A modelling rule is set only when the object is built as part of a type rather than
            // as an instance.
            if (!forInstance)
            {
                // new NodeId(78u) uses namespace index 0 directly, unlike the other ids, which are
                // resolved by URI. This works because index 0 always holds the standard namespace.
                instance.ModellingRuleId = new NodeId(78u);
            }
            return instance;
        }

        /// <summary>
        /// Builds the NamespaceUri property under the given parent; its value is the same URI used
        /// for every GDS node id in this class, so the two must change together.
        /// </summary>
        internal static PropertyState<string> CreateOPCUAGDSNamespaceMetadata_NamespaceUri(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // VariantBuilder is the builder chosen for plain scalar and string values; enumeration
            // and structure arrays further down use their own builders.
            PropertyState<string> instance = PropertyState<string>.With<VariantBuilder>(parent);
            instance.SymbolicName = "NamespaceUri";
            // The node id lives in the GDS namespace, while the browse name below is qualified
            // with the standard namespace, where the property's name is declared.
            instance.NodeId = NodeId.Create(722u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // Every property here shares the same type definition (68) and reference type (46),
            // both in the standard namespace.
            instance.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.NumericId = 722u;
            instance.BrowseName = new QualifiedName("NamespaceUri", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            instance.DisplayName = new LocalizedText("NamespaceMetadataType_NamespaceUri_DisplayName", string.Empty, "NamespaceUri");
            instance.WriteMask = 0;
            instance.UserWriteMask = 0;
            instance.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // The data type id (12) is paired with the generic string parameter of PropertyState;
            // both must stay in step if either changes.
            instance.DataType = NodeId.Create(12u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // ValueRank -1 marks a scalar value; the array properties below use 1 instead.
            instance.ValueRank = -1;
            // Access level 1 sets only the current-read bit, so both the node and the user may
            // read the value but not write it.
            instance.AccessLevel = (byte)1;
            instance.UserAccessLevel = (byte)1;
            instance.MinimumSamplingInterval = 0.000000;
            instance.Historizing = false;
            // Variant.From wraps the value directly; the XML-backed properties below need the
            // context to decode theirs instead.
            instance.WrappedValue = Variant.From("http://opcfoundation.org/UA/GDS/");

            // Property factories default forInstance to false, so a direct call with no flag
            // stamps the modelling rule; the metadata builder always passes true.
            if (!forInstance)
            {
                instance.ModellingRuleId = new NodeId(78u);
            }
            return instance;
        }

        /// <summary>
        /// Builds the NamespaceVersion property, a read-only string fixed at build time.
        /// </summary>
        internal static PropertyState<string> CreateOPCUAGDSNamespaceMetadata_NamespaceVersion(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<string> instance = PropertyState<string>.With<VariantBuilder>(parent);
            instance.SymbolicName = "NamespaceVersion";
            instance.NodeId = NodeId.Create(723u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            instance.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.NumericId = 723u;
            instance.BrowseName = new QualifiedName("NamespaceVersion", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            instance.DisplayName = new LocalizedText("NamespaceMetadataType_NamespaceVersion_DisplayName", string.Empty, "NamespaceVersion");
            instance.WriteMask = 0;
            instance.UserWriteMask = 0;
            instance.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.DataType = NodeId.Create(12u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.ValueRank = -1;
            instance.AccessLevel = (byte)1;
            instance.UserAccessLevel = (byte)1;
            instance.MinimumSamplingInterval = 0.000000;
            instance.Historizing = false;
            // The version string is a literal, so a newer model release needs this text changed
            // here.
            instance.WrappedValue = Variant.From("1.05.07");

            if (!forInstance)
            {
                instance.ModellingRuleId = new NodeId(78u);
            }
            return instance;
        }

        /// <summary>
        /// Builds the NamespacePublicationDate property, holding a fixed DateTimeUtc value.
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateOPCUAGDSNamespaceMetadata_NamespacePublicationDate(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<DateTimeUtc> instance = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
            instance.SymbolicName = "NamespacePublicationDate";
            instance.NodeId = NodeId.Create(724u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            instance.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.NumericId = 724u;
            instance.BrowseName = new QualifiedName("NamespacePublicationDate", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            instance.DisplayName = new LocalizedText("NamespaceMetadataType_NamespacePublicationDate_DisplayName", string.Empty, "NamespacePublicationDate");
            instance.WriteMask = 0;
            instance.UserWriteMask = 0;
            instance.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Data type id 13 is the one used here for a DateTimeUtc value, unlike the string
            // properties' 12.
            instance.DataType = NodeId.Create(13u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.ValueRank = -1;
            instance.AccessLevel = (byte)1;
            instance.UserAccessLevel = (byte)1;
            instance.MinimumSamplingInterval = 0.000000;
            instance.Historizing = false;
            // The date is parsed from a literal string by DateTimeUtc.From when the node is built.
            instance.WrappedValue = Variant.From(DateTimeUtc.From("2026-04-15 00:00:00"));

            if (!forInstance)
            {
                instance.ModellingRuleId = new NodeId(78u);
            }
            return instance;
        }

        /// <summary>
        /// Builds the IsNamespaceSubset property; its value is the boolean false.
        /// </summary>
        internal static PropertyState<bool> CreateOPCUAGDSNamespaceMetadata_IsNamespaceSubset(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<bool> instance = PropertyState<bool>.With<VariantBuilder>(parent);
            instance.SymbolicName = "IsNamespaceSubset";
            instance.NodeId = NodeId.Create(725u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            instance.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.NumericId = 725u;
            instance.BrowseName = new QualifiedName("IsNamespaceSubset", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            instance.DisplayName = new LocalizedText("NamespaceMetadataType_IsNamespaceSubset_DisplayName", string.Empty, "IsNamespaceSubset");
            instance.WriteMask = 0;
            instance.UserWriteMask = 0;
            instance.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Data type id 1 accompanies the bool generic parameter.
            instance.DataType = NodeId.Create(1u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.ValueRank = -1;
            instance.AccessLevel = (byte)1;
            instance.UserAccessLevel = (byte)1;
            instance.MinimumSamplingInterval = 0.000000;
            instance.Historizing = false;
            instance.WrappedValue = Variant.From(false);

            if (!forInstance)
            {
                instance.ModellingRuleId = new NodeId(78u);
            }
            return instance;
        }

        /// <summary>
        /// Builds StaticNodeIdTypes, an array of IdType enumeration values, with EnumerationBuilder
        /// as its builder.
        /// </summary>
        internal static PropertyState<ArrayOf<IdType>> CreateOPCUAGDSNamespaceMetadata_StaticNodeIdTypes(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<IdType>> instance = PropertyState<ArrayOf<IdType>>.With<EnumerationBuilder<IdType>>(parent);
            instance.SymbolicName = "StaticNodeIdTypes";
            instance.NodeId = NodeId.Create(726u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            instance.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.NumericId = 726u;
            instance.BrowseName = new QualifiedName("StaticNodeIdTypes", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            instance.DisplayName = new LocalizedText("NamespaceMetadataType_StaticNodeIdTypes_DisplayName", string.Empty, "StaticNodeIdTypes");
            instance.WriteMask = 0;
            instance.UserWriteMask = 0;
            instance.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.DataType = NodeId.Create(256u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // ValueRank 1 with ArrayDimensions {0} declares a one-dimensional array whose length
            // is not fixed.
            instance.ValueRank = 1;
            instance.ArrayDimensions = new ArrayOf<uint>(new uint[]
            {
                0
            });
            instance.AccessLevel = (byte)1;
            instance.UserAccessLevel = (byte)1;
            instance.MinimumSamplingInterval = 0.000000;
            instance.Historizing = false;
            // The array's contents are decoded from an XML stream held in Values, using the
            // context, rather than built in code; changing them means changing that stream.
            instance.WrappedValue = Variant.FromXml(Values.OPCUAGDSNamespaceMetadata_StaticNodeIdTypesAsStream, context);

            if (!forInstance)
            {
                instance.ModellingRuleId = new NodeId(78u);
            }
            return instance;
        }

        /// <summary>
        /// Builds StaticNumericNodeIdRange, a string array whose data type id (291) differs from
        /// the plain string id (12).
        /// </summary>
        internal static PropertyState<ArrayOf<string>> CreateOPCUAGDSNamespaceMetadata_StaticNumericNodeIdRange(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<string>> instance = PropertyState<ArrayOf<string>>.With<VariantBuilder>(parent);
            instance.SymbolicName = "StaticNumericNodeIdRange";
            instance.NodeId = NodeId.Create(727u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            instance.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.NumericId = 727u;
            instance.BrowseName = new QualifiedName("StaticNumericNodeIdRange", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            instance.DisplayName = new LocalizedText("NamespaceMetadataType_StaticNumericNodeIdRange_DisplayName", string.Empty, "StaticNumericNodeIdRange");
            instance.WriteMask = 0;
            instance.UserWriteMask = 0;
            instance.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.DataType = NodeId.Create(291u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.ValueRank = 1;
            instance.ArrayDimensions = new ArrayOf<uint>(new uint[]
            {
                0
            });
            instance.AccessLevel = (byte)1;
            instance.UserAccessLevel = (byte)1;
            instance.MinimumSamplingInterval = 0.000000;
            instance.Historizing = false;
            // As with StaticNodeIdTypes, the value comes from an XML stream in Values, decoded
            // using the context.
            instance.WrappedValue = Variant.FromXml(Values.OPCUAGDSNamespaceMetadata_StaticNumericNodeIdRangeAsStream, context);

            if (!forInstance)
            {
                instance.ModellingRuleId = new NodeId(78u);
            }
            return instance;
        }

        /// <summary>
        /// Builds StaticStringNodeIdPattern, a scalar string property.
        /// </summary>
        internal static PropertyState<string> CreateOPCUAGDSNamespaceMetadata_StaticStringNodeIdPattern(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<string> instance = PropertyState<string>.With<VariantBuilder>(parent);
            instance.SymbolicName = "StaticStringNodeIdPattern";
            instance.NodeId = NodeId.Create(728u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            instance.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.NumericId = 728u;
            instance.BrowseName = new QualifiedName("StaticStringNodeIdPattern", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            instance.DisplayName = new LocalizedText("NamespaceMetadataType_StaticStringNodeIdPattern_DisplayName", string.Empty, "StaticStringNodeIdPattern");
            instance.WriteMask = 0;
            instance.UserWriteMask = 0;
            instance.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.DataType = NodeId.Create(12u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.ValueRank = -1;
            instance.AccessLevel = (byte)1;
            instance.UserAccessLevel = (byte)1;
            instance.MinimumSamplingInterval = 0.000000;
            instance.Historizing = false;
            // The value is an empty string rather than Variant.Null, so a reader gets a string of
            // length zero.
            instance.WrappedValue = Variant.From(string.Empty);

            if (!forInstance)
            {
                instance.ModellingRuleId = new NodeId(78u);
            }
            return instance;
        }

        /// <summary>
        /// Builds DefaultRolePermissions, an array of RolePermissionType structures, using
        /// StructureBuilder.
        /// </summary>
        internal static PropertyState<ArrayOf<RolePermissionType>> CreateOPCUAGDSNamespaceMetadata_DefaultRolePermissions(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<RolePermissionType>> instance = PropertyState<ArrayOf<RolePermissionType>>.With<StructureBuilder<RolePermissionType>>(parent);
            instance.SymbolicName = "DefaultRolePermissions";
            instance.NodeId = NodeId.Create(862u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            instance.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.NumericId = 862u;
            instance.BrowseName = new QualifiedName("DefaultRolePermissions", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            instance.DisplayName = new LocalizedText("NamespaceMetadataType_DefaultRolePermissions_DisplayName", string.Empty, "DefaultRolePermissions");
            instance.WriteMask = 0;
            instance.UserWriteMask = 0;
            instance.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Data type id 96 is used for this RolePermissionType array and for
            // DefaultUserRolePermissions below.
            instance.DataType = NodeId.Create(96u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.ValueRank = 1;
            instance.ArrayDimensions = new ArrayOf<uint>(new uint[]
            {
                0
            });
            instance.AccessLevel = (byte)1;
            instance.UserAccessLevel = (byte)1;
            instance.MinimumSamplingInterval = 0.000000;
            instance.Historizing = false;
            // The value is an empty structure array wrapped with FromStructure, so readers see
            // zero entries rather than a null value.
            instance.WrappedValue = Variant.FromStructure(ArrayOf.Empty<RolePermissionType>());

            if (!forInstance)
            {
                instance.ModellingRuleId = new NodeId(78u);
            }
            return instance;
        }

        /// <summary>
        /// Builds DefaultUserRolePermissions; it matches DefaultRolePermissions except for its name
        /// and ids.
        /// </summary>
        internal static PropertyState<ArrayOf<RolePermissionType>> CreateOPCUAGDSNamespaceMetadata_DefaultUserRolePermissions(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<RolePermissionType>> instance = PropertyState<ArrayOf<RolePermissionType>>.With<StructureBuilder<RolePermissionType>>(parent);
            instance.SymbolicName = "DefaultUserRolePermissions";
            instance.NodeId = NodeId.Create(863u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            instance.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.NumericId = 863u;
            instance.BrowseName = new QualifiedName("DefaultUserRolePermissions", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            instance.DisplayName = new LocalizedText("NamespaceMetadataType_DefaultUserRolePermissions_DisplayName", string.Empty, "DefaultUserRolePermissions");
            instance.WriteMask = 0;
            instance.UserWriteMask = 0;
            instance.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.DataType = NodeId.Create(96u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.ValueRank = 1;
            instance.ArrayDimensions = new ArrayOf<uint>(new uint[]
            {
                0
            });
            instance.AccessLevel = (byte)1;
            instance.UserAccessLevel = (byte)1;
            instance.MinimumSamplingInterval = 0.000000;
            instance.Historizing = false;
            // Also starts as an empty RolePermissionType array.
            instance.WrappedValue = Variant.FromStructure(ArrayOf.Empty<RolePermissionType>());

            if (!forInstance)
            {
                instance.ModellingRuleId = new NodeId(78u);
            }
            return instance;
        }

        /// <summary>
        /// Builds DefaultAccessRestrictions as a scalar ushort property with data type id 95.
        /// </summary>
        internal static PropertyState<ushort> CreateOPCUAGDSNamespaceMetadata_DefaultAccessRestrictions(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ushort> instance = PropertyState<ushort>.With<VariantBuilder>(parent);
            instance.SymbolicName = "DefaultAccessRestrictions";
            instance.NodeId = NodeId.Create(864u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            instance.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.NumericId = 864u;
            instance.BrowseName = new QualifiedName("DefaultAccessRestrictions", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            instance.DisplayName = new LocalizedText("NamespaceMetadataType_DefaultAccessRestrictions_DisplayName", string.Empty, "DefaultAccessRestrictions");
            instance.WriteMask = 0;
            instance.UserWriteMask = 0;
            instance.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.DataType = NodeId.Create(95u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.ValueRank = -1;
            instance.AccessLevel = (byte)1;
            instance.UserAccessLevel = (byte)1;
            instance.MinimumSamplingInterval = 0.000000;
            instance.Historizing = false;
            // The value is Variant.Null, so unlike the other properties this one is created with
            // no value at all.
            instance.WrappedValue = Variant.Null;

            if (!forInstance)
            {
                instance.ModellingRuleId = new NodeId(78u);
            }
            return instance;
        }
    }
}
