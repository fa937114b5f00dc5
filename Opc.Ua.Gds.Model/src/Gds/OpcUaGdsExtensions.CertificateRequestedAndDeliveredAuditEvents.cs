/*
 * Builds node definitions for two certificate audit event types. One set of factories returns the
 * property variables of the certificate-requested event. Another builds the abstract
 * certificate-delivered event type node and attaches its properties as children. Every factory
 * resolves fixed numeric identifiers against the namespace table of the ISystemContext it is
 * given, then fills in identity, naming, data-type and access attributes on a fresh node. The
 * forInstance flag flows from the type factory into each property factory and decides whether the
 * Mandatory modelling rule and the type-hierarchy marker are set.
 */
namespace Opc.Ua.Gds;

public static partial class OpcUaGdsExtensions
{
	            /// <summary>
	            /// Creates the ServerId string property for a parent node of the
	            /// certificate-requested event type and returns it fully configured. The parent is
	            /// only passed to the With factory. The delivered-type factory below still calls
	            /// AddChild on each property it creates, so callers of these factories follow the
	            /// same pattern. Pass forInstance as true when building an instance node, so that
	            /// no modelling rule is attached.
	            /// </summary>
	            internal static PropertyState<string> CreateCertificateRequestedAuditEventType_ServerId(
                this ISystemContext context,
                NodeState parent,
                bool forInstance = false)
            {
                // With<VariantBuilder> creates the typed property bound to parent. The generic
                // argument string must agree with the DataType id set below; otherwise the
                // declared data type and the type of the stored value disagree.
                PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(parent);
                variable.SymbolicName = "ServerId";
                // The node id is placed in the GDS namespace. NodeId.Create maps the URI to its
                // index in context.NamespaceUris, so the same numeric id can end up with different
                // namespace indexes in contexts whose tables are ordered differently.
                variable.NodeId = NodeId.Create(1000058u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                variable.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                // NumericId repeats the numeric part of the NodeId above, and nothing here derives
                // one from the other. When renumbering, change both together.
                variable.NumericId = 1000058u;
                // The browse name is qualified by the base UA namespace, while the NodeId uses the
                // GDS namespace. GetIndexOrAppend adds the UA URI to the table if it is missing,
                // so this call can grow the context's namespace table as a side effect.
                variable.BrowseName = new QualifiedName("ServerId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
                // The localized text carries a resource key, an empty locale and the fallback
                // text. The key is the AuditEventType one; it is not prefixed with
                // CertificateRequested.
                variable.DisplayName = new LocalizedText("AuditEventType_ServerId_DisplayName", string.Empty, "ServerId");
                // Zero write masks allow no attribute to be changed. AccessLevel 1 below likewise
                // allows reading the value but sets no write bit.
                variable.WriteMask = (AttributeWriteMask)0u;
                variable.UserWriteMask = (AttributeWriteMask)0u;
                variable.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                variable.DataType = NodeId.Create(12u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                // ValueRank -1 declares a scalar, which is why no ArrayDimensions are set for this
                // property.
                variable.ValueRank = -1;
                variable.AccessLevel = (byte)1;
                variable.UserAccessLevel = (byte)1;
                variable.MinimumSamplingInterval = 0.0;
                variable.Historizing = false;
                // Casting null to string picks the string overload of Variant.From; an uncast null
                // would be ambiguous between overloads. Readers therefore see a null string, not
                // an empty one, until something assigns the value.
                variable.WrappedValue = Variant.From((string)null);
                // When building a type definition, the property is marked Mandatory so that
                // instances of the type carry it. With forInstance true the rule is left unset.
                if (!forInstance)
                {
                    variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
                }
                return variable;
            }
	    
	            /// <summary>
	            /// Builds the ClientAuditEntryId string property. It is identical to the ServerId
	            /// factory apart from its id and names, so any change to the shared attribute
	            /// pattern must be repeated in every factory of this file.
	            /// </summary>
	            internal static PropertyState<string> CreateCertificateRequestedAuditEventType_ClientAuditEntryId(
                this ISystemContext context,
                NodeState parent,
                bool forInstance = false)
            {
                PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(parent);
                variable.SymbolicName = "ClientAuditEntryId";
                // The property ids of the requested type shown here are 1000058, 1000059, 1000060,
                // 1000062 and 1000064. They are not contiguous, so pick new ids by checking this
                // list rather than by counting upward.
                variable.NodeId = NodeId.Create(1000059u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                variable.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                variable.NumericId = 1000059u;
                // As with ServerId, the browse name uses the base UA namespace index, not the GDS
                // one.
                variable.BrowseName = new QualifiedName("ClientAuditEntryId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
                variable.DisplayName = new LocalizedText("AuditEventType_ClientAuditEntryId_DisplayName", string.Empty, "ClientAuditEntryId");
                variable.WriteMask = (AttributeWriteMask)0u;
                variable.UserWriteMask = (AttributeWriteMask)0u;
                variable.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                variable.DataType = NodeId.Create(12u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                variable.ValueRank = -1;
                variable.AccessLevel = (byte)1;
                variable.UserAccessLevel = (byte)1;
                variable.MinimumSamplingInterval = 0.0;
                variable.Historizing = false;
                // The value starts as a typed null string, the same as the other string
                // properties.
                variable.WrappedValue = Variant.From((string)null);
                if (!forInstance)
                {
                    variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
                }
                return variable;
            }
	    
	            /// <summary>
	            /// Produces the ClientUserId string property with id 1000060. Apart from its names
	            /// it matches the two factories above, including read-only access and the Mandatory
	            /// rule on type nodes.
	            /// </summary>
	            internal static PropertyState<string> CreateCertificateRequestedAuditEventType_ClientUserId(
                this ISystemContext context,
                NodeState parent,
                bool forInstance = false)
            {
                PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(parent);
                variable.SymbolicName = "ClientUserId";
                variable.NodeId = NodeId.Create(1000060u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                variable.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                variable.NumericId = 1000060u;
                // Clients find this property by browsing with the UA namespace index plus the name
                // ClientUserId, so both parts must stay as they are.
                variable.BrowseName = new QualifiedName("ClientUserId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
                variable.DisplayName = new LocalizedText("AuditEventType_ClientUserId_DisplayName", string.Empty, "ClientUserId");
                variable.WriteMask = (AttributeWriteMask)0u;
                variable.UserWriteMask = (AttributeWriteMask)0u;
                variable.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                variable.DataType = NodeId.Create(12u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                variable.ValueRank = -1;
                variable.AccessLevel = (byte)1;
                variable.UserAccessLevel = (byte)1;
                variable.MinimumSamplingInterval = 0.0;
                variable.Historizing = false;
                variable.WrappedValue = Variant.From((string)null);
                if (!forInstance)
                {
                    variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
                }
                return variable;
            }
	    
	            /// <summary>
	            /// Creates the MethodId property, whose value is a NodeId. Its DisplayName key
	            /// names AuditUpdateMethodEventType instead of AuditEventType, while its NodeId
	            /// stays in the GDS namespace like the others.
	            /// </summary>
	            internal static PropertyState<NodeId> CreateCertificateRequestedAuditEventType_MethodId(
                this ISystemContext context,
                NodeState parent,
                bool forInstance = false)
            {
                PropertyState<NodeId> variable = PropertyState<NodeId>.With<VariantBuilder>(parent);
                variable.SymbolicName = "MethodId";
                variable.NodeId = NodeId.Create(1000062u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                variable.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                variable.NumericId = 1000062u;
                variable.BrowseName = new QualifiedName("MethodId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
                variable.DisplayName = new LocalizedText("AuditUpdateMethodEventType_MethodId_DisplayName", string.Empty, "MethodId");
                variable.WriteMask = (AttributeWriteMask)0u;
                variable.UserWriteMask = (AttributeWriteMask)0u;
                variable.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                // DataType 17 pairs with PropertyState<NodeId>, just as 12 pairs with the string
                // properties above. If the generic type changes, this id must change with it.
                variable.DataType = NodeId.Create(17u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                variable.ValueRank = -1;
                variable.AccessLevel = (byte)1;
                variable.UserAccessLevel = (byte)1;
                variable.MinimumSamplingInterval = 0.0;
                variable.Historizing = false;
                // NodeId.Null is the initial value, so the property exists holding a null id until
                // something assigns it.
                variable.WrappedValue = Variant.From(NodeId.Null);
                if (!forInstance)
                {
                    variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
                }
                return variable;
            }
	    
	            /// <summary>
	            /// Creates the InputArguments property as a one-dimensional array of Variant. It is
	            /// the only property in this file with an array value.
	            /// </summary>
	            internal static PropertyState<ArrayOf<Variant>> CreateCertificateRequestedAuditEventType_InputArguments(
                this ISystemContext context,
                NodeState parent,
                bool forInstance = false)
            {
                PropertyState<ArrayOf<Variant>> variable = PropertyState<ArrayOf<Variant>>.With<VariantBuilder>(parent);
                variable.SymbolicName = "InputArguments";
                variable.NodeId = NodeId.Create(1000064u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                variable.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                variable.NumericId = 1000064u;
                variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
                variable.DisplayName = new LocalizedText("AuditUpdateMethodEventType_InputArguments_DisplayName", string.Empty, "InputArguments");
                variable.WriteMask = (AttributeWriteMask)0u;
                variable.UserWriteMask = (AttributeWriteMask)0u;
                variable.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                // DataType 24 pairs with ArrayOf<Variant>. Because the elements are Variant, each
                // element can carry its own type.
                variable.DataType = NodeId.Create(24u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                // ValueRank 1 declares exactly one dimension, which must agree with the single
                // entry in ArrayDimensions below.
                variable.ValueRank = 1;
                // new uint[1] is a one-element array holding 0. A zero length for the dimension
                // leaves the array size open, so a value with any number of arguments fits.
                variable.ArrayDimensions = ArrayOf.Create(new uint[1]);
                variable.AccessLevel = (byte)1;
                variable.UserAccessLevel = (byte)1;
                variable.MinimumSamplingInterval = 0.0;
                variable.Historizing = false;
                // Starting from an empty array rather than null means readers see zero elements
                // instead of a missing value.
                variable.WrappedValue = Variant.From(ArrayOf.Empty<Variant>());
                if (!forInstance)
                {
                    variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
                }
                return variable;
            }
	    
	            /// <summary>
	            /// Creates the CertificateGroup property. Its id 717 is far below the 1000058-range
	            /// ids of the other requested-type properties, and its browse name uses the GDS
	            /// namespace rather than the UA one.
	            /// </summary>
	            internal static PropertyState<NodeId> CreateCertificateRequestedAuditEventType_CertificateGroup(
                this ISystemContext context,
                NodeState parent,
                bool forInstance = false)
            {
                PropertyState<NodeId> variable = PropertyState<NodeId>.With<VariantBuilder>(parent);
                variable.SymbolicName = "CertificateGroup";
                variable.NodeId = NodeId.Create(717u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                variable.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                variable.NumericId = 717u;
                // The browse name is qualified by the GDS URI, so clients must browse with the GDS
                // namespace index to find this property. GetIndexOrAppend adds the GDS URI to the
                // table if it is absent.
                variable.BrowseName = new QualifiedName("CertificateGroup", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                // Unlike the properties above, this display-name key carries the
                // CertificateRequestedAuditEventType prefix.
                variable.DisplayName = new LocalizedText("CertificateRequestedAuditEventType_CertificateGroup_DisplayName", string.Empty, "CertificateGroup");
                variable.WriteMask = (AttributeWriteMask)0u;
                variable.UserWriteMask = (AttributeWriteMask)0u;
                variable.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                variable.DataType = NodeId.Create(17u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                variable.ValueRank = -1;
                variable.AccessLevel = (byte)1;
                variable.UserAccessLevel = (byte)1;
                variable.MinimumSamplingInterval = 0.0;
                variable.Historizing = false;
                // The initial value is NodeId.Null, as for MethodId.
                variable.WrappedValue = Variant.From(NodeId.Null);
                if (!forInstance)
                {
                    variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
                }
                return variable;
            }
	    
	            /// <summary>
	            /// Builds the CertificateType NodeId property with id 718. It mirrors
	            /// CertificateGroup in every attribute except its id and names.
	            /// </summary>
	            internal static PropertyState<NodeId> CreateCertificateRequestedAuditEventType_CertificateType(
                this ISystemContext context,
                NodeState parent,
                bool forInstance = false)
            {
                PropertyState<NodeId> variable = PropertyState<NodeId>.With<VariantBuilder>(parent);
                variable.SymbolicName = "CertificateType";
                variable.NodeId = NodeId.Create(718u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                variable.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                variable.NumericId = 718u;
                // Like CertificateGroup, this browse name uses the GDS namespace index. Swapping
                // it for the UA index would make the property unreachable under the GDS-qualified
                // name.
                variable.BrowseName = new QualifiedName("CertificateType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                variable.DisplayName = new LocalizedText("CertificateRequestedAuditEventType_CertificateType_DisplayName", string.Empty, "CertificateType");
                variable.WriteMask = (AttributeWriteMask)0u;
                variable.UserWriteMask = (AttributeWriteMask)0u;
                variable.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                variable.DataType = NodeId.Create(17u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                variable.ValueRank = -1;
                variable.AccessLevel = (byte)1;
                variable.UserAccessLevel = (byte)1;
                variable.MinimumSamplingInterval = 0.0;
                variable.Historizing = false;
                variable.WrappedValue = Variant.From(NodeId.Null);
                if (!forInstance)
                {
                    variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
                }
                return variable;
            }
	    
            /// <summary>
            /// Builds the CertificateDeliveredAuditEventType object type node: an abstract subtype
            /// of id 2127 in the base UA namespace, with role permissions and seventeen property
            /// children. forInstance is forwarded unchanged to every child factory, so the children
            /// get the Mandatory rule together or not at all.
            /// </summary>
            internal static BaseObjectTypeState CreateCertificateDeliveredAuditEventType(
                this ISystemContext context,
                bool forInstance = false)
            {
                // The type node is created with new and takes no parent, unlike the properties.
                // Each child below receives it as its parent, so it must exist before any child is
                // built.
                BaseObjectTypeState target = new BaseObjectTypeState();
                target.SymbolicName = "CertificateDeliveredAuditEventType";
                // Id 109 in the GDS namespace identifies the type. No NumericId is assigned on
                // this node, unlike on the properties.
                target.NodeId = NodeId.Create(109u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                target.BrowseName = new QualifiedName("CertificateDeliveredAuditEventType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                target.DisplayName = new LocalizedText("CertificateDeliveredAuditEventType_DisplayName", string.Empty, "CertificateDeliveredAuditEventType");
                target.WriteMask = (AttributeWriteMask)0u;
                target.UserWriteMask = (AttributeWriteMask)0u;
                // SuperTypeId is resolved in the base UA namespace. IsAbstract true makes the type
                // serve only as a base for other event types, so it is not instantiated directly.
                target.SuperTypeId = NodeId.Create(2127u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                target.IsAbstract = true;
                // Two role entries are listed, and both role ids sit in the base UA namespace. The
                // first role may browse and read; the second may also receive events. The role ids
                // are built with new NodeId and a GetIndexOrAppend lookup, while SuperTypeId uses
                // NodeId.Create.
                target.RolePermissions = ArrayOf.Create(new RolePermissionType[]
                {
                    new RolePermissionType()
                    {
                        // Permissions is stored as a uint, so the combined PermissionType flags
                        // are ORed first and then cast. For example, Browse | Read | ReceiveEvents
                        // becomes one number holding all three bits.
                        RoleId = new NodeId(15644u, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                        Permissions = (uint)(Opc.Ua.PermissionType.Browse | Opc.Ua.PermissionType.Read),
                    },
                    new RolePermissionType()
                    {
                        RoleId = new NodeId(15704u, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                        Permissions = (uint)(Opc.Ua.PermissionType.Browse | Opc.Ua.PermissionType.Read | Opc.Ua.PermissionType.ReceiveEvents),
                    },
                });
                // Children are added in the order written, from EventId first to CertificateType
                // last. Reordering these calls changes the child order on the type node.
                target.AddChild(CreateCertificateDeliveredAuditEventType_EventId(context, target, forInstance));
                target.AddChild(CreateCertificateDeliveredAuditEventType_EventType(context, target, forInstance));
                target.AddChild(CreateCertificateDeliveredAuditEventType_SourceNode(context, target, forInstance));
                target.AddChild(CreateCertificateDeliveredAuditEventType_SourceName(context, target, forInstance));
                target.AddChild(CreateCertificateDeliveredAuditEventType_Time(context, target, forInstance));
                target.AddChild(CreateCertificateDeliveredAuditEventType_ReceiveTime(context, target, forInstance));
                target.AddChild(CreateCertificateDeliveredAuditEventType_Message(context, target, forInstance));
                target.AddChild(CreateCertificateDeliveredAuditEventType_Severity(context, target, forInstance));
                target.AddChild(CreateCertificateDeliveredAuditEventType_ActionTimeStamp(context, target, forInstance));
                target.AddChild(CreateCertificateDeliveredAuditEventType_Status(context, target, forInstance));
                target.AddChild(CreateCertificateDeliveredAuditEventType_ServerId(context, target, forInstance));
                target.AddChild(CreateCertificateDeliveredAuditEventType_ClientAuditEntryId(context, target, forInstance));
                target.AddChild(CreateCertificateDeliveredAuditEventType_ClientUserId(context, target, forInstance));
                target.AddChild(CreateCertificateDeliveredAuditEventType_MethodId(context, target, forInstance));
                target.AddChild(CreateCertificateDeliveredAuditEventType_InputArguments(context, target, forInstance));
                target.AddChild(CreateCertificateDeliveredAuditEventType_CertificateGroup(context, target, forInstance));
                target.AddChild(CreateCertificateDeliveredAuditEventType_CertificateType(context, target, forInstance));
                // Only the type-definition build marks the node as part of the type hierarchy.
                // With forInstance true the flag keeps whatever default the node has.
                if (!forInstance)
                {
                    target.IsPartOfTypeHierarchy = true;
                }
                return target;
            }
	    
	            /// <summary>
	            /// Creates the EventId property of the delivered type with id 1000066. The
	            /// delivered-type properties use ids separate from the 1000058 to 1000064 ids of
	            /// the requested type, even for properties with the same name.
	            /// </summary>
	            internal static PropertyState<ByteString> CreateCertificateDeliveredAuditEventType_EventId(
                this ISystemContext context,
                NodeState parent,
                bool forInstance = false)
            {
                PropertyState<ByteString> variable = PropertyState<ByteString>.With<VariantBuilder>(parent);
                variable.SymbolicName = "EventId";
                variable.NodeId = NodeId.Create(1000066u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                variable.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                variable.NumericId = 1000066u;
                variable.BrowseName = new QualifiedName("EventId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
                variable.DisplayName = new LocalizedText("BaseEventType_EventId_DisplayName", string.Empty, "EventId");
                variable.WriteMask = (AttributeWriteMask)0u;
                variable.UserWriteMask = (AttributeWriteMask)0u;
                variable.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                // DataType 15 pairs with the ByteString generic argument of this property.
                variable.DataType = NodeId.Create(15u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                variable.ValueRank = -1;
                variable.AccessLevel = (byte)1;
                variable.UserAccessLevel = (byte)1;
                variable.MinimumSamplingInterval = 0.0;
                variable.Historizing = false;
                // ByteString.Empty is the starting value, so the variant holds a zero-length byte
                // string rather than a null.
                variable.WrappedValue = Variant.From(ByteString.Empty);
                if (!forInstance)
                {
                    variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
                }
                return variable;
            }
	    
	            /// <summary>
	            /// Creates the EventType property with id 1000067. It is typed NodeId with DataType
	            /// 17, like MethodId above.
	            /// </summary>
	            internal static PropertyState<NodeId> CreateCertificateDeliveredAuditEventType_EventType(
                this ISystemContext context,
                NodeState parent,
                bool forInstance = false)
            {
                PropertyState<NodeId> variable = PropertyState<NodeId>.With<VariantBuilder>(parent);
                variable.SymbolicName = "EventType";
                variable.NodeId = NodeId.Create(1000067u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                variable.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                variable.NumericId = 1000067u;
                // The browse name uses the base UA namespace while the NodeId sits in the GDS
                // namespace, the same split as the inherited requested-type properties.
                variable.BrowseName = new QualifiedName("EventType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
                variable.DisplayName = new LocalizedText("BaseEventType_EventType_DisplayName", string.Empty, "EventType");
                variable.WriteMask = (AttributeWriteMask)0u;
                variable.UserWriteMask = (AttributeWriteMask)0u;
                variable.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                variable.DataType = NodeId.Create(17u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                variable.ValueRank = -1;
                variable.AccessLevel = (byte)1;
                variable.UserAccessLevel = (byte)1;
                variable.MinimumSamplingInterval = 0.0;
                variable.Historizing = false;
                // NodeId.Null is the initial value until the property is assigned.
                variable.WrappedValue = Variant.From(NodeId.Null);
                if (!forInstance)
                {
                    variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
                }
                return variable;
            }
	    
	            /// <summary>
	            /// Creates the SourceNode property with id 1000068. Apart from its names it is
	            /// built exactly like EventType, with NodeId data and a null initial value.
	            /// </summary>
	            internal static PropertyState<NodeId> CreateCertificateDeliveredAuditEventType_SourceNode(
                this ISystemContext context,
                NodeState parent,
                bool forInstance = false)
            {
                PropertyState<NodeId> variable = PropertyState<NodeId>.With<VariantBuilder>(parent);
                variable.SymbolicName = "SourceNode";
                variable.NodeId = NodeId.Create(1000068u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                variable.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                variable.NumericId = 1000068u;
                // Keep this browse name on the UA namespace index, as for the other inherited
                // fields.
                variable.BrowseName = new QualifiedName("SourceNode", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
                variable.DisplayName = new LocalizedText("BaseEventType_SourceNode_DisplayName", string.Empty, "SourceNode");
                variable.WriteMask = (AttributeWriteMask)0u;
                variable.UserWriteMask = (AttributeWriteMask)0u;
                variable.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                variable.DataType = NodeId.Create(17u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                variable.ValueRank = -1;
                variable.AccessLevel = (byte)1;
                variable.UserAccessLevel = (byte)1;
                variable.MinimumSamplingInterval = 0.0;
                variable.Historizing = false;
                variable.WrappedValue = Variant.From(NodeId.Null);
                if (!forInstance)
                {
                    variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
                }
                return variable;
            }
	    
	            /// <summary>
	            /// Creates the SourceName string property with id 1000069. DataType 12 pairs with
	            /// the string generic argument.
	            /// </summary>
	            internal static PropertyState<string> CreateCertificateDeliveredAuditEventType_SourceName(
                this ISystemContext context,
                NodeState parent,
                bool forInstance = false)
            {
                PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(parent);
                variable.SymbolicName = "SourceName";
                variable.NodeId = NodeId.Create(1000069u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                variable.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                variable.NumericId = 1000069u;
                variable.BrowseName = new QualifiedName("SourceName", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
                variable.DisplayName = new LocalizedText("BaseEventType_SourceName_DisplayName", string.Empty, "SourceName");
                variable.WriteMask = (AttributeWriteMask)0u;
                variable.UserWriteMask = (AttributeWriteMask)0u;
                variable.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                variable.DataType = NodeId.Create(12u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                variable.ValueRank = -1;
                variable.AccessLevel = (byte)1;
                variable.UserAccessLevel = (byte)1;
                variable.MinimumSamplingInterval = 0.0;
                variable.Historizing = false;
                // The typed null cast selects the string overload of Variant.From, as in ServerId.
                variable.WrappedValue = Variant.From((string)null);
                if (!forInstance)
                {
                    variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
                }
                return variable;
            }
	    
	            /// <summary>
	            /// Creates the Time property holding a DateTimeUtc. DataType 294 pairs with
	            /// DateTimeUtc here and in ReceiveTime.
	            /// </summary>
	            internal static PropertyState<DateTimeUtc> CreateCertificateDeliveredAuditEventType_Time(
                this ISystemContext context,
                NodeState parent,
                bool forInstance = false)
            {
                PropertyState<DateTimeUtc> variable = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
                variable.SymbolicName = "Time";
                variable.NodeId = NodeId.Create(1000070u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                variable.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                variable.NumericId = 1000070u;
                variable.BrowseName = new QualifiedName("Time", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
                variable.DisplayName = new LocalizedText("BaseEventType_Time_DisplayName", string.Empty, "Time");
                variable.WriteMask = (AttributeWriteMask)0u;
                variable.UserWriteMask = (AttributeWriteMask)0u;
                variable.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                variable.DataType = NodeId.Create(294u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                variable.ValueRank = -1;
                variable.AccessLevel = (byte)1;
                variable.UserAccessLevel = (byte)1;
                variable.MinimumSamplingInterval = 0.0;
                variable.Historizing = false;
                // Readers see DateTimeUtc.MinValue until a time is assigned, so code that tests
                // for an unset time should compare against MinValue rather than null.
                variable.WrappedValue = Variant.From(DateTimeUtc.MinValue);
                if (!forInstance)
                {
                    variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
                }
                return variable;
            }
	    
	            /// <summary>
	            /// Creates the ReceiveTime property with id 1000071. It has the same shape as Time,
	            /// and id 1000072 is not used by any factory in this file.
	            /// </summary>
	            internal static PropertyState<DateTimeUtc> CreateCertificateDeliveredAuditEventType_ReceiveTime(
                this ISystemContext context,
                NodeState parent,
                bool forInstance = false)
            {
                PropertyState<DateTimeUtc> variable = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
                variable.SymbolicName = "ReceiveTime";
                variable.NodeId = NodeId.Create(1000071u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                variable.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                variable.NumericId = 1000071u;
                variable.BrowseName = new QualifiedName("ReceiveTime", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
                variable.DisplayName = new LocalizedText("BaseEventType_ReceiveTime_DisplayName", string.Empty, "ReceiveTime");
                variable.WriteMask = (AttributeWriteMask)0u;
                variable.UserWriteMask = (AttributeWriteMask)0u;
                variable.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                variable.DataType = NodeId.Create(294u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                variable.ValueRank = -1;
                variable.AccessLevel = (byte)1;
                variable.UserAccessLevel = (byte)1;
                variable.MinimumSamplingInterval = 0.0;
                variable.Historizing = false;
                // Like Time, the value starts at DateTimeUtc.MinValue.
                variable.WrappedValue = Variant.From(DateTimeUtc.MinValue);
                if (!forInstance)
                {
                    variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
                }
                return variable;
            }
	    
	            /// <summary>
	            /// Creates the Message property with id 1000073. Its value is a LocalizedText, and
	            /// DataType 21 pairs with that generic argument.
	            /// </summary>
	            internal static PropertyState<LocalizedText> CreateCertificateDeliveredAuditEventType_Message(
                this ISystemContext context,
                NodeState parent,
                bool forInstance = false)
            {
                PropertyState<LocalizedText> variable = PropertyState<LocalizedText>.With<VariantBuilder>(parent);
                variable.SymbolicName = "Message";
                variable.NodeId = NodeId.Create(1000073u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                variable.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                variable.NumericId = 1000073u;
                variable.BrowseName = new QualifiedName("Message", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
                variable.DisplayName = new LocalizedText("BaseEventType_Message_DisplayName", string.Empty, "Message");
                variable.WriteMask = (AttributeWriteMask)0u;
                variable.UserWriteMask = (AttributeWriteMask)0u;
                variable.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                variable.DataType = NodeId.Create(21u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                variable.ValueRank = -1;
                variable.AccessLevel = (byte)1;
                variable.UserAccessLevel = (byte)1;
                variable.MinimumSamplingInterval = 0.0;
                variable.Historizing = false;
                // LocalizedText.Null is the initial value, so no text or locale is present until
                // something assigns one.
                variable.WrappedValue = Variant.From(LocalizedText.Null);
                if (!forInstance)
                {
                    variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
                }
                return variable;
            }
	    
	            /// <summary>
	            /// Creates the Severity property with id 1000074, holding a ushort. DataType 5
	            /// pairs with the ushort generic argument.
	            /// </summary>
	            internal static PropertyState<ushort> CreateCertificateDeliveredAuditEventType_Severity(
                this ISystemContext context,
                NodeState parent,
                bool forInstance = false)
            {
                PropertyState<ushort> variable = PropertyState<ushort>.With<VariantBuilder>(parent);
                variable.SymbolicName = "Severity";
                variable.NodeId = NodeId.Create(1000074u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                variable.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                variable.NumericId = 1000074u;
                variable.BrowseName = new QualifiedName("Severity", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
                variable.DisplayName = new LocalizedText("BaseEventType_Severity_DisplayName", string.Empty, "Severity");
                variable.WriteMask = (AttributeWriteMask)0u;
                variable.UserWriteMask = (AttributeWriteMask)0u;
                variable.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                variable.DataType = NodeId.Create(5u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                variable.ValueRank = -1;
                variable.AccessLevel = (byte)1;
                variable.UserAccessLevel = (byte)1;
                variable.MinimumSamplingInterval = 0.0;
                variable.Historizing = false;
                // A plain 0 is an int literal, so the ushort cast is what selects the ushort
                // overload and keeps the stored value in step with the declared data type.
                variable.WrappedValue = Variant.From((ushort)0);
                // As with every property here, only type-definition builds receive the Mandatory
                // modelling rule.
                if (!forInstance)
                {
                    variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
                }
                return variable;
            }
	    
}
