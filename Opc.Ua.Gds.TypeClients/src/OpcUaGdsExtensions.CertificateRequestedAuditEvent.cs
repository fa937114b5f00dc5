/*
 * Builds, in memory, the node definitions for one abstract audit event type in the GDS namespace:
 * an object-type node plus one property node per event field.
 * CreateCertificateRequestedAuditEventType creates the type node and sets its supertype, abstract
 * flag and role permissions. It then calls one field factory per child, passing itself as parent,
 * and adds each returned property as a child. Each field factory runs the same sequence: a NodeId
 * in the GDS namespace, a BrowseName in the base UA namespace, data type, reference and
 * type-definition ids, and a default value, plus a modelling rule only for the type-definition
 * form. The only state the methods share is context.NamespaceUris, which they read and may extend.
 */
namespace Opc.Ua.Gds;

public static partial class OpcUaGdsExtensions {
    /// <summary>
    /// Builds the node for an abstract audit event type. With forInstance false it is a type
    /// definition: it joins the type hierarchy and its properties carry a modelling rule. With
    /// forInstance true it does neither. The same flag is passed to every child, so parent and
    /// children always agree on which form is built.
    /// </summary>
    internal static BaseObjectTypeState CreateCertificateRequestedAuditEventType(this ISystemContext context, bool forInstance = false)
    {
        // The type node is a plain BaseObjectTypeState. The casts to NodeState and BaseTypeState
        // further down, and the nodeState alias on the next line, only reach members declared on
        // those base classes. They all refer to this same object.
        BaseObjectTypeState instance = new BaseObjectTypeState();
        NodeState nodeState = instance;
        // The symbolic name, the name part of the BrowseName and the DisplayName fallback text are
        // the same string. Renaming the type means changing all three together.
        nodeState.SymbolicName = "CertificateRequestedAuditEventType";
        // NodeId.Create turns the namespace URI into an index in context.NamespaceUris. The number
        // 91 identifies this node only together with that URI; the same number under another URI
        // is a different node.
        nodeState.NodeId = NodeId.Create(91u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        // GetIndexOrAppend adds the GDS URI to the context's namespace table when it is absent, so
        // building this node can grow that table. The BrowseName, like the NodeId above, lands in
        // the GDS namespace.
        nodeState.BrowseName = new QualifiedName("CertificateRequestedAuditEventType", ((StringTable)context.NamespaceUris).GetIndexOrAppend((string)"http://opcfoundation.org/UA/GDS/"));
        // The first argument is a localization key and the third is the text used when no
        // translation for that key is found. The locale argument is left empty.
        nodeState.DisplayName = new LocalizedText("CertificateRequestedAuditEventType_DisplayName", string.Empty, "CertificateRequestedAuditEventType");
        // With both masks at None, the type node declares none of its attributes writable, for any
        // user.
        nodeState.WriteMask = AttributeWriteMask.None;
        nodeState.UserWriteMask = AttributeWriteMask.None;
        ((BaseTypeState)instance).SuperTypeId = NodeId.Create(2127u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseTypeState)instance).IsAbstract = true;
        // Anonymous may browse and read the type; only SecurityAdmin also receives its events.
        ((NodeState)instance).RolePermissions = (ArrayOf<RolePermissionType>)new RolePermissionType[2]
        {
            new RolePermissionType
            {
                // Each entry pairs a role, resolved in the base UA namespace, with a permission
                // bit mask. 2081 is 2048 + 32 + 1 and 33 is 32 + 1, so the second role holds every
                // bit of the first role plus one more.
                RoleId = NodeId.Create(15644u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                Permissions = 33u
            },
            new RolePermissionType
            {
                RoleId = NodeId.Create(15704u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                Permissions = 2081u
            }
        };
        ((NodeState)instance).AddChild((BaseInstanceState)(object)context.CreateCertificateRequestedAuditEventType_EventId(instance, forInstance));
        ((NodeState)instance).AddChild((BaseInstanceState)(object)context.CreateCertificateRequestedAuditEventType_EventType(instance, forInstance));
        ((NodeState)instance).AddChild((BaseInstanceState)(object)context.CreateCertificateRequestedAuditEventType_SourceNode(instance, forInstance));
        ((NodeState)instance).AddChild((BaseInstanceState)(object)context.CreateCertificateRequestedAuditEventType_SourceName(instance, forInstance));
        ((NodeState)instance).AddChild((BaseInstanceState)(object)context.CreateCertificateRequestedAuditEventType_Time(instance, forInstance));
        ((NodeState)instance).AddChild((BaseInstanceState)(object)context.CreateCertificateRequestedAuditEventType_ReceiveTime(instance, forInstance));
        ((NodeState)instance).AddChild((BaseInstanceState)(object)context.CreateCertificateRequestedAuditEventType_Message(instance, forInstance));
        ((NodeState)instance).AddChild((BaseInstanceState)(object)context.CreateCertificateRequestedAuditEventType_Severity(instance, forInstance));
        ((NodeState)instance).AddChild((BaseInstanceState)(object)context.CreateCertificateRequestedAuditEventType_ActionTimeStamp(instance, forInstance));
        ((NodeState)instance).AddChild((BaseInstanceState)(object)context.CreateCertificateRequestedAuditEventType_Status(instance, forInstance));
        ((NodeState)instance).AddChild((BaseInstanceState)(object)context.CreateCertificateRequestedAuditEventType_ServerId(instance, forInstance));
        ((NodeState)instance).AddChild((BaseInstanceState)(object)context.CreateCertificateRequestedAuditEventType_ClientAuditEntryId(instance, forInstance));
        ((NodeState)instance).AddChild((BaseInstanceState)(object)context.CreateCertificateRequestedAuditEventType_ClientUserId(instance, forInstance));
        ((NodeState)instance).AddChild((BaseInstanceState)(object)context.CreateCertificateRequestedAuditEventType_MethodId(instance, forInstance));
        ((NodeState)instance).AddChild((BaseInstanceState)(object)context.CreateCertificateRequestedAuditEventType_InputArguments(instance, forInstance));
        ((NodeState)instance).AddChild((BaseInstanceState)(object)context.CreateCertificateRequestedAuditEventType_CertificateGroup(instance, forInstance));
        ((NodeState)instance).AddChild((BaseInstanceState)(object)context.CreateCertificateRequestedAuditEventType_CertificateType(instance, forInstance));
        // Only the type-definition form is flagged as part of the type hierarchy. The flag is set
        // after all children are attached. An instance-form call leaves the flag at the base class
        // default.
        if (!forInstance)
        {
            nodeState.IsPartOfTypeHierarchy = true;
        }
        // The caller gets the type node with all its children attached. This method registers it
        // nowhere else.
        return instance;
    }

    /// <summary>
    /// Builds the EventId property of the type node. Every field factory in this file runs this
    /// same sequence. They differ only in value type, symbolic and browse name, numeric id, data
    /// type id, default value and display-name key, so a structural change to one usually has to be
    /// repeated in all.
    /// </summary>
    internal static PropertyState<ByteString> CreateCertificateRequestedAuditEventType_EventId(this ISystemContext context, NodeState parent, bool forInstance = false)
    {
        // The property is created against parent. The caller still adds it to parent explicitly
        // with AddChild, as CreateCertificateRequestedAuditEventType does for each field.
        PropertyState<ByteString> propertyState = PropertyState<ByteString>.With<VariantBuilder>(parent);
        ((NodeState)propertyState).SymbolicName = "EventId";
        ((NodeState)propertyState).NodeId = NodeId.Create(1000045u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        // nodeState is just propertyState typed as NodeState. The NodeId set above and the names
        // set below go onto the same object.
        NodeState nodeState = (NodeState)propertyState;
        ((BaseInstanceState)propertyState).TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseInstanceState)propertyState).NumericId = 1000045u;
        // The BrowseName uses the base UA namespace while the NodeId uses the GDS namespace. The
        // field is browsed by its standard name, but the node itself is numbered in the GDS
        // namespace. Changing the URI here changes the qualified name that browse paths must
        // match.
        nodeState.BrowseName = new QualifiedName("EventId", ((StringTable)context.NamespaceUris).GetIndexOrAppend((string)"http://opcfoundation.org/UA/"));
        // The localization key carries the BaseEventType_ prefix, not this type's name. The
        // fallback text matches the browse name.
        nodeState.DisplayName = new LocalizedText("BaseEventType_EventId_DisplayName", string.Empty, "EventId");
        nodeState.WriteMask = AttributeWriteMask.None;
        nodeState.UserWriteMask = AttributeWriteMask.None;
        ((BaseInstanceState)propertyState).ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseVariableState)propertyState).DataType = NodeId.Create(15u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseVariableState)propertyState).ValueRank = -1;
        ((BaseVariableState)propertyState).AccessLevel = 1;
        ((BaseVariableState)propertyState).UserAccessLevel = 1;
        ((BaseVariableState)propertyState).MinimumSamplingInterval = 0.0;
        ((BaseVariableState)propertyState).Historizing = false;
        ((BaseVariableState)propertyState).WrappedValue = Variant.From(ByteString.Empty);
        // The modelling rule is attached only in the type-definition form. It is built with new
        // NodeId(78u), which sets the namespace index to 0 directly instead of resolving a URI
        // through NodeId.Create like the other ids.
        if (!forInstance)
        {
            ((BaseInstanceState)propertyState).ModellingRuleId = new NodeId(78u);
        }
        // The returned property holds an empty ByteString. Nothing in this method assigns a real
        // event id.
        return propertyState;
    }

    /// <summary>
    /// Builds EventType, a NodeId-valued field with numeric id 1000046. It uses data type id 17, as
    /// do SourceNode and MethodId, the other NodeId-valued fields here; the value type and the
    /// DataType id stay paired in all three.
    /// </summary>
    internal static PropertyState<NodeId> CreateCertificateRequestedAuditEventType_EventType(this ISystemContext context, NodeState parent, bool forInstance = false)
    {
        PropertyState<NodeId> propertyState = PropertyState<NodeId>.With<VariantBuilder>(parent);
        ((NodeState)propertyState).SymbolicName = "EventType";
        ((NodeState)propertyState).NodeId = NodeId.Create(1000046u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        // As in every factory, the alias is taken after the NodeId is set. Attributes set before
        // or after it reach the same node.
        NodeState nodeState = (NodeState)propertyState;
        ((BaseInstanceState)propertyState).TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseInstanceState)propertyState).NumericId = 1000046u;
        // The browse name goes into the base UA namespace, so GetIndexOrAppend resolves that URI
        // here, while the NodeId above resolves the GDS URI.
        nodeState.BrowseName = new QualifiedName("EventType", ((StringTable)context.NamespaceUris).GetIndexOrAppend((string)"http://opcfoundation.org/UA/"));
        nodeState.DisplayName = new LocalizedText("BaseEventType_EventType_DisplayName", string.Empty, "EventType");
        nodeState.WriteMask = AttributeWriteMask.None;
        nodeState.UserWriteMask = AttributeWriteMask.None;
        ((BaseInstanceState)propertyState).ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseVariableState)propertyState).DataType = NodeId.Create(17u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseVariableState)propertyState).ValueRank = -1;
        ((BaseVariableState)propertyState).AccessLevel = 1;
        ((BaseVariableState)propertyState).UserAccessLevel = 1;
        ((BaseVariableState)propertyState).MinimumSamplingInterval = 0.0;
        ((BaseVariableState)propertyState).Historizing = false;
        ((BaseVariableState)propertyState).WrappedValue = Variant.From(NodeId.Null);
        // When forInstance is true this block is skipped, and nothing else in the method reads the
        // flag. Both forms therefore get identical ids, names, data type and default value.
        if (!forInstance)
        {
            ((BaseInstanceState)propertyState).ModellingRuleId = new NodeId(78u);
        }
        // The default is NodeId.Null, the same starting value SourceNode and MethodId use.
        return propertyState;
    }

    /// <summary>
    /// Builds SourceNode. It has the same shape as EventType and differs only in symbolic and
    /// browse name, numeric id 1000047 and display-name key. When copying between the two, keep
    /// these four values apart.
    /// </summary>
    internal static PropertyState<NodeId> CreateCertificateRequestedAuditEventType_SourceNode(this ISystemContext context, NodeState parent, bool forInstance = false)
    {
        PropertyState<NodeId> propertyState = PropertyState<NodeId>.With<VariantBuilder>(parent);
        ((NodeState)propertyState).SymbolicName = "SourceNode";
        ((NodeState)propertyState).NodeId = NodeId.Create(1000047u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        NodeState nodeState = (NodeState)propertyState;
        ((BaseInstanceState)propertyState).TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseInstanceState)propertyState).NumericId = 1000047u;
        // SourceNode and SourceName differ only after "Source". A slip that made them equal would
        // give the type two children with one browse name.
        nodeState.BrowseName = new QualifiedName("SourceNode", ((StringTable)context.NamespaceUris).GetIndexOrAppend((string)"http://opcfoundation.org/UA/"));
        nodeState.DisplayName = new LocalizedText("BaseEventType_SourceNode_DisplayName", string.Empty, "SourceNode");
        nodeState.WriteMask = AttributeWriteMask.None;
        nodeState.UserWriteMask = AttributeWriteMask.None;
        ((BaseInstanceState)propertyState).ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseVariableState)propertyState).DataType = NodeId.Create(17u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseVariableState)propertyState).ValueRank = -1;
        ((BaseVariableState)propertyState).AccessLevel = 1;
        ((BaseVariableState)propertyState).UserAccessLevel = 1;
        ((BaseVariableState)propertyState).MinimumSamplingInterval = 0.0;
        ((BaseVariableState)propertyState).Historizing = false;
        ((BaseVariableState)propertyState).WrappedValue = Variant.From(NodeId.Null);
        if (!forInstance)
        {
            ((BaseInstanceState)propertyState).ModellingRuleId = new NodeId(78u);
        }
        // The property is returned with NodeId.Null as its value.
        return propertyState;
    }

    /// <summary>
    /// Builds SourceName, a string field with numeric id 1000048 and data type id 12.
    /// </summary>
    internal static PropertyState<string> CreateCertificateRequestedAuditEventType_SourceName(this ISystemContext context, NodeState parent, bool forInstance = false)
    {
        PropertyState<string> propertyState = PropertyState<string>.With<VariantBuilder>(parent);
        ((NodeState)propertyState).SymbolicName = "SourceName";
        ((NodeState)propertyState).NodeId = NodeId.Create(1000048u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        NodeState nodeState = (NodeState)propertyState;
        ((BaseInstanceState)propertyState).TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseInstanceState)propertyState).NumericId = 1000048u;
        // As in every field factory, the BrowseName is resolved in the base UA namespace, unlike
        // the GDS NodeId set above.
        nodeState.BrowseName = new QualifiedName("SourceName", ((StringTable)context.NamespaceUris).GetIndexOrAppend((string)"http://opcfoundation.org/UA/"));
        nodeState.DisplayName = new LocalizedText("BaseEventType_SourceName_DisplayName", string.Empty, "SourceName");
        nodeState.WriteMask = AttributeWriteMask.None;
        nodeState.UserWriteMask = AttributeWriteMask.None;
        ((BaseInstanceState)propertyState).ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseVariableState)propertyState).DataType = NodeId.Create(12u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseVariableState)propertyState).ValueRank = -1;
        ((BaseVariableState)propertyState).AccessLevel = 1;
        ((BaseVariableState)propertyState).UserAccessLevel = 1;
        ((BaseVariableState)propertyState).MinimumSamplingInterval = 0.0;
        ((BaseVariableState)propertyState).Historizing = false;
        ((BaseVariableState)propertyState).WrappedValue = Variant.From((string)null);
        // Without this block an instance-form property has no ModellingRuleId, which is the
        // intended difference between the two forms.
        if (!forInstance)
        {
            ((BaseInstanceState)propertyState).ModellingRuleId = new NodeId(78u);
        }
        // The default is a null string, not an empty one. The (string) cast on null is needed for
        // the compiler to choose Variant.From's string overload.
        return propertyState;
    }

    /// <summary>
    /// Builds Time, a DateTimeUtc field with numeric id 1000049. ReceiveTime and ActionTimeStamp
    /// use the same value type, data type id 294 and default value.
    /// </summary>
    internal static PropertyState<DateTimeUtc> CreateCertificateRequestedAuditEventType_Time(this ISystemContext context, NodeState parent, bool forInstance = false)
    {
        PropertyState<DateTimeUtc> propertyState = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
        ((NodeState)propertyState).SymbolicName = "Time";
        ((NodeState)propertyState).NodeId = NodeId.Create(1000049u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        NodeState nodeState = (NodeState)propertyState;
        ((BaseInstanceState)propertyState).TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseInstanceState)propertyState).NumericId = 1000049u;
        // The browse name Time is qualified with the base UA namespace index, whatever index
        // GetIndexOrAppend returns for that URI in this context.
        nodeState.BrowseName = new QualifiedName("Time", ((StringTable)context.NamespaceUris).GetIndexOrAppend((string)"http://opcfoundation.org/UA/"));
        nodeState.DisplayName = new LocalizedText("BaseEventType_Time_DisplayName", string.Empty, "Time");
        nodeState.WriteMask = AttributeWriteMask.None;
        nodeState.UserWriteMask = AttributeWriteMask.None;
        ((BaseInstanceState)propertyState).ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseVariableState)propertyState).DataType = NodeId.Create(294u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseVariableState)propertyState).ValueRank = -1;
        ((BaseVariableState)propertyState).AccessLevel = 1;
        ((BaseVariableState)propertyState).UserAccessLevel = 1;
        ((BaseVariableState)propertyState).MinimumSamplingInterval = 0.0;
        ((BaseVariableState)propertyState).Historizing = false;
        ((BaseVariableState)propertyState).WrappedValue = Variant.From(DateTimeUtc.MinValue);
        if (!forInstance)
        {
            ((BaseInstanceState)propertyState).ModellingRuleId = new NodeId(78u);
        }
        // DateTimeUtc.MinValue is the starting value in both forms. This method records no actual
        // time.
        return propertyState;
    }

    /// <summary>
    /// Builds ReceiveTime with numeric id 1000050. Apart from names, id and display-name key, it
    /// matches Time.
    /// </summary>
    internal static PropertyState<DateTimeUtc> CreateCertificateRequestedAuditEventType_ReceiveTime(this ISystemContext context, NodeState parent, bool forInstance = false)
    {
        PropertyState<DateTimeUtc> propertyState = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
        ((NodeState)propertyState).SymbolicName = "ReceiveTime";
        ((NodeState)propertyState).NodeId = NodeId.Create(1000050u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        NodeState nodeState = (NodeState)propertyState;
        ((BaseInstanceState)propertyState).TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseInstanceState)propertyState).NumericId = 1000050u;
        // ReceiveTime differs from Time only by its prefix. Both are children of the same type
        // node, so their browse names must stay distinct.
        nodeState.BrowseName = new QualifiedName("ReceiveTime", ((StringTable)context.NamespaceUris).GetIndexOrAppend((string)"http://opcfoundation.org/UA/"));
        nodeState.DisplayName = new LocalizedText("BaseEventType_ReceiveTime_DisplayName", string.Empty, "ReceiveTime");
        nodeState.WriteMask = AttributeWriteMask.None;
        nodeState.UserWriteMask = AttributeWriteMask.None;
        ((BaseInstanceState)propertyState).ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseVariableState)propertyState).DataType = NodeId.Create(294u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseVariableState)propertyState).ValueRank = -1;
        ((BaseVariableState)propertyState).AccessLevel = 1;
        ((BaseVariableState)propertyState).UserAccessLevel = 1;
        ((BaseVariableState)propertyState).MinimumSamplingInterval = 0.0;
        ((BaseVariableState)propertyState).Historizing = false;
        ((BaseVariableState)propertyState).WrappedValue = Variant.From(DateTimeUtc.MinValue);
        if (!forInstance)
        {
            ((BaseInstanceState)propertyState).ModellingRuleId = new NodeId(78u);
        }
        // The property is returned with DateTimeUtc.MinValue, like Time.
        return propertyState;
    }

    /// <summary>
    /// Builds Message, a LocalizedText field with numeric id 1000052, which does not follow
    /// ReceiveTime's 1000050. The ids are fixed constants, not a running counter, so adding or
    /// removing a factory shifts none of them.
    /// </summary>
    internal static PropertyState<LocalizedText> CreateCertificateRequestedAuditEventType_Message(this ISystemContext context, NodeState parent, bool forInstance = false)
    {
        PropertyState<LocalizedText> propertyState = PropertyState<LocalizedText>.With<VariantBuilder>(parent);
        ((NodeState)propertyState).SymbolicName = "Message";
        ((NodeState)propertyState).NodeId = NodeId.Create(1000052u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        NodeState nodeState = (NodeState)propertyState;
        ((BaseInstanceState)propertyState).TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseInstanceState)propertyState).NumericId = 1000052u;
        // The browse name Message is qualified with the base UA namespace, as for the other
        // fields.
        nodeState.BrowseName = new QualifiedName("Message", ((StringTable)context.NamespaceUris).GetIndexOrAppend((string)"http://opcfoundation.org/UA/"));
        nodeState.DisplayName = new LocalizedText("BaseEventType_Message_DisplayName", string.Empty, "Message");
        nodeState.WriteMask = AttributeWriteMask.None;
        nodeState.UserWriteMask = AttributeWriteMask.None;
        ((BaseInstanceState)propertyState).ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseVariableState)propertyState).DataType = NodeId.Create(21u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseVariableState)propertyState).ValueRank = -1;
        ((BaseVariableState)propertyState).AccessLevel = 1;
        ((BaseVariableState)propertyState).UserAccessLevel = 1;
        ((BaseVariableState)propertyState).MinimumSamplingInterval = 0.0;
        ((BaseVariableState)propertyState).Historizing = false;
        ((BaseVariableState)propertyState).WrappedValue = Variant.From(LocalizedText.Null);
        if (!forInstance)
        {
            ((BaseInstanceState)propertyState).ModellingRuleId = new NodeId(78u);
        }
        // The property is returned with LocalizedText.Null as its value.
        return propertyState;
    }

    /// <summary>
    /// Builds Severity, a ushort field with numeric id 1000053 and data type id 5.
    /// </summary>
    internal static PropertyState<ushort> CreateCertificateRequestedAuditEventType_Severity(this ISystemContext context, NodeState parent, bool forInstance = false)
    {
        PropertyState<ushort> propertyState = PropertyState<ushort>.With<VariantBuilder>(parent);
        ((NodeState)propertyState).SymbolicName = "Severity";
        ((NodeState)propertyState).NodeId = NodeId.Create(1000053u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        NodeState nodeState = (NodeState)propertyState;
        ((BaseInstanceState)propertyState).TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseInstanceState)propertyState).NumericId = 1000053u;
        // The browse name is qualified with the base UA namespace index, like every other field.
        nodeState.BrowseName = new QualifiedName("Severity", ((StringTable)context.NamespaceUris).GetIndexOrAppend((string)"http://opcfoundation.org/UA/"));
        nodeState.DisplayName = new LocalizedText("BaseEventType_Severity_DisplayName", string.Empty, "Severity");
        nodeState.WriteMask = AttributeWriteMask.None;
        nodeState.UserWriteMask = AttributeWriteMask.None;
        ((BaseInstanceState)propertyState).ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseVariableState)propertyState).DataType = NodeId.Create(5u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseVariableState)propertyState).ValueRank = -1;
        ((BaseVariableState)propertyState).AccessLevel = 1;
        ((BaseVariableState)propertyState).UserAccessLevel = 1;
        ((BaseVariableState)propertyState).MinimumSamplingInterval = 0.0;
        ((BaseVariableState)propertyState).Historizing = false;
        ((BaseVariableState)propertyState).WrappedValue = Variant.From((ushort)0);
        if (!forInstance)
        {
            ((BaseInstanceState)propertyState).ModellingRuleId = new NodeId(78u);
        }
        // The value is created with the (ushort) cast because a bare 0 is an int literal. The cast
        // keeps the stored value's type matched to PropertyState<ushort>.
        return propertyState;
    }

    /// <summary>
    /// Builds ActionTimeStamp with numeric id 1000058. From here its display-name key switches to
    /// the AuditEventType_ prefix, which Status, ServerId, ClientAuditEntryId and ClientUserId
    /// share.
    /// </summary>
    internal static PropertyState<DateTimeUtc> CreateCertificateRequestedAuditEventType_ActionTimeStamp(this ISystemContext context, NodeState parent, bool forInstance = false)
    {
        PropertyState<DateTimeUtc> propertyState = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
        ((NodeState)propertyState).SymbolicName = "ActionTimeStamp";
        ((NodeState)propertyState).NodeId = NodeId.Create(1000058u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        NodeState nodeState = (NodeState)propertyState;
        ((BaseInstanceState)propertyState).TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseInstanceState)propertyState).NumericId = 1000058u;
        nodeState.BrowseName = new QualifiedName("ActionTimeStamp", ((StringTable)context.NamespaceUris).GetIndexOrAppend((string)"http://opcfoundation.org/UA/"));
        // The key's prefix is AuditEventType_, while the fallback text stays the plain field name.
        nodeState.DisplayName = new LocalizedText("AuditEventType_ActionTimeStamp_DisplayName", string.Empty, "ActionTimeStamp");
        nodeState.WriteMask = AttributeWriteMask.None;
        nodeState.UserWriteMask = AttributeWriteMask.None;
        ((BaseInstanceState)propertyState).ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseVariableState)propertyState).DataType = NodeId.Create(294u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseVariableState)propertyState).ValueRank = -1;
        ((BaseVariableState)propertyState).AccessLevel = 1;
        ((BaseVariableState)propertyState).UserAccessLevel = 1;
        ((BaseVariableState)propertyState).MinimumSamplingInterval = 0.0;
        ((BaseVariableState)propertyState).Historizing = false;
        ((BaseVariableState)propertyState).WrappedValue = Variant.From(DateTimeUtc.MinValue);
        if (!forInstance)
        {
            ((BaseInstanceState)propertyState).ModellingRuleId = new NodeId(78u);
        }
        // The property is returned with DateTimeUtc.MinValue, the same start value as Time and
        // ReceiveTime.
        return propertyState;
    }

    /// <summary>
    /// Builds Status, a bool field with numeric id 1000059 and data type id 1.
    /// </summary>
    internal static PropertyState<bool> CreateCertificateRequestedAuditEventType_Status(this ISystemContext context, NodeState parent, bool forInstance = false)
    {
        PropertyState<bool> propertyState = PropertyState<bool>.With<VariantBuilder>(parent);
        ((NodeState)propertyState).SymbolicName = "Status";
        ((NodeState)propertyState).NodeId = NodeId.Create(1000059u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        NodeState nodeState = (NodeState)propertyState;
        ((BaseInstanceState)propertyState).TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseInstanceState)propertyState).NumericId = 1000059u;
        // Status shares the base UA namespace for its browse name, like the other fields of the
        // type.
        nodeState.BrowseName = new QualifiedName("Status", ((StringTable)context.NamespaceUris).GetIndexOrAppend((string)"http://opcfoundation.org/UA/"));
        nodeState.DisplayName = new LocalizedText("AuditEventType_Status_DisplayName", string.Empty, "Status");
        nodeState.WriteMask = AttributeWriteMask.None;
        nodeState.UserWriteMask = AttributeWriteMask.None;
        ((BaseInstanceState)propertyState).ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseVariableState)propertyState).DataType = NodeId.Create(1u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseVariableState)propertyState).ValueRank = -1;
        ((BaseVariableState)propertyState).AccessLevel = 1;
        ((BaseVariableState)propertyState).UserAccessLevel = 1;
        ((BaseVariableState)propertyState).MinimumSamplingInterval = 0.0;
        ((BaseVariableState)propertyState).Historizing = false;
        ((BaseVariableState)propertyState).WrappedValue = Variant.From(false);
        if (!forInstance)
        {
            ((BaseInstanceState)propertyState).ModellingRuleId = new NodeId(78u);
        }
        // The property is returned with false. This method sets no other value.
        return propertyState;
    }

    /// <summary>
    /// Builds ServerId, a string field with numeric id 1000060. It uses the same data type id 12
    /// and null default as SourceName, ClientAuditEntryId and ClientUserId.
    /// </summary>
    internal static PropertyState<string> CreateCertificateRequestedAuditEventType_ServerId(this ISystemContext context, NodeState parent, bool forInstance = false)
    {
        PropertyState<string> propertyState = PropertyState<string>.With<VariantBuilder>(parent);
        ((NodeState)propertyState).SymbolicName = "ServerId";
        ((NodeState)propertyState).NodeId = NodeId.Create(1000060u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        NodeState nodeState = (NodeState)propertyState;
        ((BaseInstanceState)propertyState).TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseInstanceState)propertyState).NumericId = 1000060u;
        nodeState.BrowseName = new QualifiedName("ServerId", ((StringTable)context.NamespaceUris).GetIndexOrAppend((string)"http://opcfoundation.org/UA/"));
        // The display-name key uses the AuditEventType_ prefix, matching ActionTimeStamp and
        // Status.
        nodeState.DisplayName = new LocalizedText("AuditEventType_ServerId_DisplayName", string.Empty, "ServerId");
        nodeState.WriteMask = AttributeWriteMask.None;
        nodeState.UserWriteMask = AttributeWriteMask.None;
        ((BaseInstanceState)propertyState).ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseVariableState)propertyState).DataType = NodeId.Create(12u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseVariableState)propertyState).ValueRank = -1;
        ((BaseVariableState)propertyState).AccessLevel = 1;
        ((BaseVariableState)propertyState).UserAccessLevel = 1;
        ((BaseVariableState)propertyState).MinimumSamplingInterval = 0.0;
        ((BaseVariableState)propertyState).Historizing = false;
        ((BaseVariableState)propertyState).WrappedValue = Variant.From((string)null);
        if (!forInstance)
        {
            ((BaseInstanceState)propertyState).ModellingRuleId = new NodeId(78u);
        }
        // Returns with a null string value, chosen through the cast overload as in SourceName.
        return propertyState;
    }

    /// <summary>
    /// Builds ClientAuditEntryId, a string field with numeric id 1000061. It has the same data
    /// type, default and key prefix as ServerId.
    /// </summary>
    internal static PropertyState<string> CreateCertificateRequestedAuditEventType_ClientAuditEntryId(this ISystemContext context, NodeState parent, bool forInstance = false)
    {
        PropertyState<string> propertyState = PropertyState<string>.With<VariantBuilder>(parent);
        ((NodeState)propertyState).SymbolicName = "ClientAuditEntryId";
        ((NodeState)propertyState).NodeId = NodeId.Create(1000061u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        NodeState nodeState = (NodeState)propertyState;
        ((BaseInstanceState)propertyState).TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseInstanceState)propertyState).NumericId = 1000061u;
        // This browse name is the longest among the fields but follows the same rule: field name
        // plus the base UA namespace index.
        nodeState.BrowseName = new QualifiedName("ClientAuditEntryId", ((StringTable)context.NamespaceUris).GetIndexOrAppend((string)"http://opcfoundation.org/UA/"));
        nodeState.DisplayName = new LocalizedText("AuditEventType_ClientAuditEntryId_DisplayName", string.Empty, "ClientAuditEntryId");
        nodeState.WriteMask = AttributeWriteMask.None;
        nodeState.UserWriteMask = AttributeWriteMask.None;
        ((BaseInstanceState)propertyState).ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseVariableState)propertyState).DataType = NodeId.Create(12u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseVariableState)propertyState).ValueRank = -1;
        ((BaseVariableState)propertyState).AccessLevel = 1;
        ((BaseVariableState)propertyState).UserAccessLevel = 1;
        ((BaseVariableState)propertyState).MinimumSamplingInterval = 0.0;
        ((BaseVariableState)propertyState).Historizing = false;
        ((BaseVariableState)propertyState).WrappedValue = Variant.From((string)null);
        if (!forInstance)
        {
            ((BaseInstanceState)propertyState).ModellingRuleId = new NodeId(78u);
        }
        // The property is returned with a null string value.
        return propertyState;
    }

    /// <summary>
    /// Builds ClientUserId, a string field with numeric id 1000062. It has the same data type,
    /// default and key prefix as ServerId.
    /// </summary>
    internal static PropertyState<string> CreateCertificateRequestedAuditEventType_ClientUserId(this ISystemContext context, NodeState parent, bool forInstance = false)
    {
        PropertyState<string> propertyState = PropertyState<string>.With<VariantBuilder>(parent);
        ((NodeState)propertyState).SymbolicName = "ClientUserId";
        ((NodeState)propertyState).NodeId = NodeId.Create(1000062u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        NodeState nodeState = (NodeState)propertyState;
        ((BaseInstanceState)propertyState).TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseInstanceState)propertyState).NumericId = 1000062u;
        // The browse name is qualified with the base UA namespace index, like the other string
        // fields.
        nodeState.BrowseName = new QualifiedName("ClientUserId", ((StringTable)context.NamespaceUris).GetIndexOrAppend((string)"http://opcfoundation.org/UA/"));
        nodeState.DisplayName = new LocalizedText("AuditEventType_ClientUserId_DisplayName", string.Empty, "ClientUserId");
        nodeState.WriteMask = AttributeWriteMask.None;
        nodeState.UserWriteMask = AttributeWriteMask.None;
        ((BaseInstanceState)propertyState).ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseVariableState)propertyState).DataType = NodeId.Create(12u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseVariableState)propertyState).ValueRank = -1;
        ((BaseVariableState)propertyState).AccessLevel = 1;
        ((BaseVariableState)propertyState).UserAccessLevel = 1;
        ((BaseVariableState)propertyState).MinimumSamplingInterval = 0.0;
        ((BaseVariableState)propertyState).Historizing = false;
        ((BaseVariableState)propertyState).WrappedValue = Variant.From((string)null);
        if (!forInstance)
        {
            ((BaseInstanceState)propertyState).ModellingRuleId = new NodeId(78u);
        }
        // The property is returned with a null string value.
        return propertyState;
    }

    /// <summary>
    /// Builds MethodId, a NodeId field with numeric id 1000064 and data type id 17, like EventType
    /// and SourceNode. Among the factories in this file, only its display-name key uses the
    /// AuditUpdateMethodEventType_ prefix.
    /// </summary>
    internal static PropertyState<NodeId> CreateCertificateRequestedAuditEventType_MethodId(this ISystemContext context, NodeState parent, bool forInstance = false)
    {
        PropertyState<NodeId> propertyState = PropertyState<NodeId>.With<VariantBuilder>(parent);
        ((NodeState)propertyState).SymbolicName = "MethodId";
        ((NodeState)propertyState).NodeId = NodeId.Create(1000064u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        NodeState nodeState = (NodeState)propertyState;
        ((BaseInstanceState)propertyState).TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseInstanceState)propertyState).NumericId = 1000064u;
        nodeState.BrowseName = new QualifiedName("MethodId", ((StringTable)context.NamespaceUris).GetIndexOrAppend((string)"http://opcfoundation.org/UA/"));
        // The AuditUpdateMethodEventType_ prefix on this key is unique among these factories. The
        // fallback text is still the plain field name.
        nodeState.DisplayName = new LocalizedText("AuditUpdateMethodEventType_MethodId_DisplayName", string.Empty, "MethodId");
        nodeState.WriteMask = AttributeWriteMask.None;
        nodeState.UserWriteMask = AttributeWriteMask.None;
        ((BaseInstanceState)propertyState).ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseVariableState)propertyState).DataType = NodeId.Create(17u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        ((BaseVariableState)propertyState).ValueRank = -1;
        ((BaseVariableState)propertyState).AccessLevel = 1;
        ((BaseVariableState)propertyState).UserAccessLevel = 1;
        ((BaseVariableState)propertyState).MinimumSamplingInterval = 0.0;
        ((BaseVariableState)propertyState).Historizing = false;
        ((BaseVariableState)propertyState).WrappedValue = Variant.From(NodeId.Null);
        // The modelling rule is again built in namespace 0 and attached only for the
        // type-definition form.
        if (!forInstance)
        {
            ((BaseInstanceState)propertyState).ModellingRuleId = new NodeId(78u);
        }
        // The property is returned with NodeId.Null, the same default as the other NodeId-valued
        // fields.
        return propertyState;
    }
}
