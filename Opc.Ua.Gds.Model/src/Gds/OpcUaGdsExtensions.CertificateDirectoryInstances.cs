/*
 * Builds in-memory node instances for several GDS types on top of an ISystemContext: an audit
 * event type, a set of certificate-directory method types, and the certificate directory object.
 * Each builder follows the same steps. It constructs the state object under an optional parent and
 * names it from the caller's browse name or from a fixed default in the GDS namespace. It then
 * sets the type's identifiers and attribute masks, and attaches each child through a matching
 * Create…_X helper and CreateOrReplace… setter. Finally, when a browse name was given and the
 * context has a NodeIdFactory, it passes the node to NodeInstanceExtensions for id assignment. The
 * only state the builders share is context.NamespaceUris, which the default naming path and the id
 * creation can extend.
 */
namespace Opc.Ua.Gds;


/// <summary>
/// Auto generated extension methods for objects and variables.
/// </summary>
public static partial class OpcUaGdsExtensions
{
    /// <summary>
    /// Creates a new instance of a <see cref="ApplicationRegistrationChangedAuditEventType"/>.
    /// </summary>
    public static ApplicationRegistrationChangedAuditEventState CreateInstanceOfApplicationRegistrationChangedAuditEventType(
        this ISystemContext context,
        NodeState parent = null,
        QualifiedName browseName = default)
    {
        // Builds an ApplicationRegistrationChangedAuditEventState that carries the standard event
        // fields and two role permission entries. context must not be null: every path reads
        // context.NamespaceUris, at the latest when the type id is created, so a null context
        // fails with a NullReferenceException. parent may be null; it is used only as the
        // constructor argument, and the children receive the new node as their parent instead.
        var node = new ApplicationRegistrationChangedAuditEventState(parent);

        // A default QualifiedName counts as null, so a call that passes only the context takes the
        // else branch. When a name is supplied, its Name becomes both the symbolic name and the
        // display text, and its namespace index is kept exactly as the caller gave it.
        if (!browseName.IsNull)
        {
            node.SymbolicName = browseName.Name;
            node.BrowseName = browseName;
            node.DisplayName = new LocalizedText(browseName.Name);
        }
        else
        {
            node.SymbolicName = "InstanceOfApplicationRegistrationChangedAuditEventType";
            // GetIndexOrAppend adds the GDS namespace URI to the context's table if it is not
            // already there, so this call can grow context.NamespaceUris. The returned index
            // places the fallback browse name in the GDS namespace.
            node.BrowseName = new QualifiedName("InstanceOfApplicationRegistrationChangedAuditEventType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            node.DisplayName = new LocalizedText("", "", "InstanceOfApplicationRegistrationChangedAuditEventType");
        }

        // TypeDefinitionId and NodeId both start as the event type's own identifier, resolved
        // against the GDS namespace through context.NamespaceUris. The NodeId changes only if the
        // id-assignment block at the end runs; otherwise the returned node keeps the type's
        // identifier.
        node.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.Gds.ObjectTypes.ApplicationRegistrationChangedAuditEventType, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        node.NodeId = Opc.Ua.NodeId.Create(Opc.Ua.Gds.ObjectTypes.ApplicationRegistrationChangedAuditEventType, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        // Both write masks are None, so the masks mark no attribute of this instance as writable,
        // for generic or user access.
        node.WriteMask = AttributeWriteMask.None;
        node.UserWriteMask = AttributeWriteMask.None;
        // The object builders in this class leave ReferenceTypeId null, while the method builders
        // set it to HasComponent.
        node.ReferenceTypeId = Opc.Ua.NodeId.Null;
        node.EventNotifier = EventNotifiers.None;

        // Two RolePermissionType entries are attached, and both role ids are resolved in the base
        // OPC UA namespace, which is appended if absent. The first entry grants Read and Browse;
        // the second grants those two plus ReceiveEvents. The flags are OR-ed and cast to uint
        // because Permissions holds a raw bit mask, and the array is cast to
        // ArrayOf<RolePermissionType> to fit the property.
        node.RolePermissions = (ArrayOf<RolePermissionType>)new RolePermissionType[]{new RolePermissionType() {
                RoleId = new NodeId(15644u, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa)),
                Permissions = (uint)(PermissionType.Read | PermissionType.Browse)
            },new RolePermissionType() {
                RoleId = new NodeId(15704u, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa)),
                Permissions = (uint)(PermissionType.Read | PermissionType.Browse | PermissionType.ReceiveEvents)
            }};

        // Each event field is built by its own Create…_X helper, which gets the context, this node
        // as parent, and true, and is then installed by the matching CreateOrReplace… setter with
        // false. All fifteen fields are attached before the id-assignment block, so
        // AssignInstanceChildNodeIds runs on a node that already carries every child.
        node.CreateOrReplaceEventId(
                context,
                CreateApplicationRegistrationChangedAuditEventType_EventId(context, node, true),
                false);

        node.CreateOrReplaceEventType(
                context,
                CreateApplicationRegistrationChangedAuditEventType_EventType(context, node, true),
                false);

        node.CreateOrReplaceSourceNode(
                context,
                CreateApplicationRegistrationChangedAuditEventType_SourceNode(context, node, true),
                false);

        node.CreateOrReplaceSourceName(
                context,
                CreateApplicationRegistrationChangedAuditEventType_SourceName(context, node, true),
                false);

        node.CreateOrReplaceTime(
                context,
                CreateApplicationRegistrationChangedAuditEventType_Time(context, node, true),
                false);

        node.CreateOrReplaceReceiveTime(
                context,
                CreateApplicationRegistrationChangedAuditEventType_ReceiveTime(context, node, true),
                false);

        node.CreateOrReplaceMessage(
                context,
                CreateApplicationRegistrationChangedAuditEventType_Message(context, node, true),
                false);

        node.CreateOrReplaceSeverity(
                context,
                CreateApplicationRegistrationChangedAuditEventType_Severity(context, node, true),
                false);

        // EventId through Severity are the base event fields. ActionTimeStamp through ClientUserId
        // are the OPC UA AuditEventType fields, and MethodId and InputArguments belong to
        // AuditUpdateMethodEventType.
        node.CreateOrReplaceActionTimeStamp(
                context,
                CreateApplicationRegistrationChangedAuditEventType_ActionTimeStamp(context, node, true),
                false);

        node.CreateOrReplaceStatus(
                context,
                CreateApplicationRegistrationChangedAuditEventType_Status(context, node, true),
                false);

        node.CreateOrReplaceServerId(
                context,
                CreateApplicationRegistrationChangedAuditEventType_ServerId(context, node, true),
                false);

        node.CreateOrReplaceClientAuditEntryId(
                context,
                CreateApplicationRegistrationChangedAuditEventType_ClientAuditEntryId(context, node, true),
                false);

        node.CreateOrReplaceClientUserId(
                context,
                CreateApplicationRegistrationChangedAuditEventType_ClientUserId(context, node, true),
                false);

        node.CreateOrReplaceMethodId(
                context,
                CreateApplicationRegistrationChangedAuditEventType_MethodId(context, node, true),
                false);

        node.CreateOrReplaceInputArguments(
                context,
                CreateApplicationRegistrationChangedAuditEventType_InputArguments(context, node, true),
                false);

        // allow context to update parent.
        if (!browseName.IsNull && context.NodeIdFactory != null)
        {
            // This runs only when the caller gave a browse name and the context has a
            // NodeIdFactory; in every other case the node keeps the type identifier set above. The
            // child step needs newId, which the first call returns, so the node's own id has to be
            // assigned first.
            NodeId newId = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
            NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, newId);
        }
        // The node is returned in both cases. If the block above was skipped, its NodeId equals
        // the type identifier, so any two instances built that way share one NodeId.
        return node;
    }

    /// <summary>
    /// Creates a new instance of a <see cref="StartSigningRequestMethodState"/>.
    /// </summary>
    public static StartSigningRequestMethodState CreateInstanceOfStartSigningRequestMethodType(
        this ISystemContext context,
        NodeState parent = null,
        QualifiedName browseName = default)
    {
        // Builds a standalone StartSigningRequestMethodState with input and output argument
        // children. The naming and id-assignment rules match the audit event builder: context must
        // not be null, and parent may be null.
        var node = new StartSigningRequestMethodState(parent);

        if (!browseName.IsNull)
        {
            node.SymbolicName = browseName.Name;
            node.BrowseName = browseName;
            node.DisplayName = new LocalizedText(browseName.Name);
        }
        else
        {
            node.SymbolicName = "StartSigningRequestMethodType";
            node.BrowseName = new QualifiedName("StartSigningRequestMethodType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            // Unlike the two object builders, the method builders give the fallback display name a
            // key made of the type name plus "_DisplayName", passed as the first LocalizedText
            // argument.
            node.DisplayName = new LocalizedText("StartSigningRequestMethodType_DisplayName", "", "StartSigningRequestMethodType");
        }

        // The numeric identifier 51 serves as both MethodDeclarationId and NodeId, resolved in the
        // GDS namespace through context.NamespaceUris. The NodeId may be replaced at the end, but
        // this method never changes MethodDeclarationId again.
        node.MethodDeclarationId = Opc.Ua.NodeId.Create(51u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        node.NodeId = Opc.Ua.NodeId.Create(51u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        node.WriteMask = AttributeWriteMask.None;
        node.UserWriteMask = AttributeWriteMask.None;
        // Method nodes link to their parent by HasComponent and are marked executable for both
        // general and user access.
        node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
        node.Executable = true;
        node.UserExecutable = true;

        // Both argument children are created with this node as parent and installed before the
        // id-assignment step, which then sees them.
        node.CreateOrReplaceInputArguments(
                context,
                CreateStartSigningRequestMethodType_InputArguments(context, node, true),
                false);

        node.CreateOrReplaceOutputArguments(
                context,
                CreateStartSigningRequestMethodType_OutputArguments(context, node, true),
                false);

        // allow context to update parent.
        if (!browseName.IsNull && context.NodeIdFactory != null)
        {
            // Skipped when no browse name was given or the context has no NodeIdFactory; the node
            // then keeps identifier 51 as its NodeId.
            NodeId newId = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
            NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, newId);
        }
        return node;
    }

    /// <summary>
    /// Creates a new instance of a <see cref="StartNewKeyPairRequestMethodState"/>.
    /// </summary>
    public static StartNewKeyPairRequestMethodState CreateInstanceOfStartNewKeyPairRequestMethodType(
        this ISystemContext context,
        NodeState parent = null,
        QualifiedName browseName = default)
    {
        // Builds a StartNewKeyPairRequestMethodState with the same steps as the signing-request
        // builder. Only the fallback names and the numeric declaration id differ.
        var node = new StartNewKeyPairRequestMethodState(parent);

        if (!browseName.IsNull)
        {
            node.SymbolicName = browseName.Name;
            node.BrowseName = browseName;
            node.DisplayName = new LocalizedText(browseName.Name);
        }
        else
        {
            node.SymbolicName = "StartNewKeyPairRequestMethodType";
            node.BrowseName = new QualifiedName("StartNewKeyPairRequestMethodType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            node.DisplayName = new LocalizedText("StartNewKeyPairRequestMethodType_DisplayName", "", "StartNewKeyPairRequestMethodType");
        }

        // Identifier 48 is used for both MethodDeclarationId and NodeId, so before any
        // reassignment the node's id is the declaration's id.
        node.MethodDeclarationId = Opc.Ua.NodeId.Create(48u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        node.NodeId = Opc.Ua.NodeId.Create(48u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        node.WriteMask = AttributeWriteMask.None;
        node.UserWriteMask = AttributeWriteMask.None;
        node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
        node.Executable = true;
        node.UserExecutable = true;

        // The input and output argument children are attached here, with this node as parent.
        node.CreateOrReplaceInputArguments(
                context,
                CreateStartNewKeyPairRequestMethodType_InputArguments(context, node, true),
                false);

        node.CreateOrReplaceOutputArguments(
                context,
                CreateStartNewKeyPairRequestMethodType_OutputArguments(context, node, true),
                false);

        // allow context to update parent.
        if (!browseName.IsNull && context.NodeIdFactory != null)
        {
            // newId from the first call is required by the child step, so the two calls cannot
            // change order.
            NodeId newId = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
            NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, newId);
        }
        return node;
    }

    /// <summary>
    /// Creates a new instance of a <see cref="FinishRequestMethodState"/>.
    /// </summary>
    public static FinishRequestMethodState CreateInstanceOfFinishRequestMethodType(
        this ISystemContext context,
        NodeState parent = null,
        QualifiedName browseName = default)
    {
        // Builds a FinishRequestMethodState with input and output argument children, following the
        // same naming, masking and id-assignment steps as the other method builders.
        var node = new FinishRequestMethodState(parent);

        if (!browseName.IsNull)
        {
            node.SymbolicName = browseName.Name;
            node.BrowseName = browseName;
            node.DisplayName = new LocalizedText(browseName.Name);
        }
        else
        {
            node.SymbolicName = "FinishRequestMethodType";
            node.BrowseName = new QualifiedName("FinishRequestMethodType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            node.DisplayName = new LocalizedText("FinishRequestMethodType_DisplayName", "", "FinishRequestMethodType");
        }

        // Identifier 57 fills both MethodDeclarationId and NodeId; only NodeId can change in the
        // block at the end.
        node.MethodDeclarationId = Opc.Ua.NodeId.Create(57u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        node.NodeId = Opc.Ua.NodeId.Create(57u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        node.WriteMask = AttributeWriteMask.None;
        node.UserWriteMask = AttributeWriteMask.None;
        node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
        node.Executable = true;
        node.UserExecutable = true;

        // Both argument children must be in place before id assignment so that they are covered by
        // AssignInstanceChildNodeIds.
        node.CreateOrReplaceInputArguments(
                context,
                CreateFinishRequestMethodType_InputArguments(context, node, true),
                false);

        node.CreateOrReplaceOutputArguments(
                context,
                CreateFinishRequestMethodType_OutputArguments(context, node, true),
                false);

        // allow context to update parent.
        if (!browseName.IsNull && context.NodeIdFactory != null)
        {
            NodeId newId = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
            NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, newId);
        }
        return node;
    }

    /// <summary>
    /// Creates a new instance of a <see cref="GetCertificateGroupsMethodState"/>.
    /// </summary>
    public static GetCertificateGroupsMethodState CreateInstanceOfGetCertificateGroupsMethodType(
        this ISystemContext context,
        NodeState parent = null,
        QualifiedName browseName = default)
    {
        // Builds a GetCertificateGroupsMethodState with input and output argument children.
        var node = new GetCertificateGroupsMethodState(parent);

        if (!browseName.IsNull)
        {
            node.SymbolicName = browseName.Name;
            node.BrowseName = browseName;
            node.DisplayName = new LocalizedText(browseName.Name);
        }
        else
        {
            node.SymbolicName = "GetCertificateGroupsMethodType";
            node.BrowseName = new QualifiedName("GetCertificateGroupsMethodType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            node.DisplayName = new LocalizedText("GetCertificateGroupsMethodType_DisplayName", "", "GetCertificateGroupsMethodType");
        }

        // Identifier 230 is used for MethodDeclarationId and as the starting NodeId.
        node.MethodDeclarationId = Opc.Ua.NodeId.Create(230u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        node.NodeId = Opc.Ua.NodeId.Create(230u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        node.WriteMask = AttributeWriteMask.None;
        node.UserWriteMask = AttributeWriteMask.None;
        node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
        node.Executable = true;
        node.UserExecutable = true;

        // The argument children are created against this node as parent; passing a different node
        // would attach them elsewhere.
        node.CreateOrReplaceInputArguments(
                context,
                CreateGetCertificateGroupsMethodType_InputArguments(context, node, true),
                false);

        node.CreateOrReplaceOutputArguments(
                context,
                CreateGetCertificateGroupsMethodType_OutputArguments(context, node, true),
                false);

        // allow context to update parent.
        if (!browseName.IsNull && context.NodeIdFactory != null)
        {
            NodeId newId = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
            NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, newId);
        }
        return node;
    }

    /// <summary>
    /// Creates a new instance of a <see cref="GetTrustListMethodState"/>.
    /// </summary>
    public static GetTrustListMethodState CreateInstanceOfGetTrustListMethodType(
        this ISystemContext context,
        NodeState parent = null,
        QualifiedName browseName = default)
    {
        // Builds a GetTrustListMethodState with input and output argument children.
        var node = new GetTrustListMethodState(parent);

        if (!browseName.IsNull)
        {
            node.SymbolicName = browseName.Name;
            node.BrowseName = browseName;
            node.DisplayName = new LocalizedText(browseName.Name);
        }
        else
        {
            node.SymbolicName = "GetTrustListMethodType";
            node.BrowseName = new QualifiedName("GetTrustListMethodType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            node.DisplayName = new LocalizedText("GetTrustListMethodType_DisplayName", "", "GetTrustListMethodType");
        }

        // Identifier 190 is set as both MethodDeclarationId and initial NodeId in the GDS
        // namespace.
        node.MethodDeclarationId = Opc.Ua.NodeId.Create(190u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        node.NodeId = Opc.Ua.NodeId.Create(190u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        node.WriteMask = AttributeWriteMask.None;
        node.UserWriteMask = AttributeWriteMask.None;
        node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
        node.Executable = true;
        node.UserExecutable = true;

        // The argument children are attached before id assignment, as in the other builders.
        node.CreateOrReplaceInputArguments(
                context,
                CreateGetTrustListMethodType_InputArguments(context, node, true),
                false);

        node.CreateOrReplaceOutputArguments(
                context,
                CreateGetTrustListMethodType_OutputArguments(context, node, true),
                false);

        // allow context to update parent.
        if (!browseName.IsNull && context.NodeIdFactory != null)
        {
            NodeId newId = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
            NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, newId);
        }
        return node;
    }

    /// <summary>
    /// Creates a new instance of a <see cref="RevokeCertificateMethodState"/>.
    /// </summary>
    public static RevokeCertificateMethodState CreateInstanceOfRevokeCertificateMethodType(
        this ISystemContext context,
        NodeState parent = null,
        QualifiedName browseName = default)
    {
        // Builds a RevokeCertificateMethodState. Unlike the other method builders here, it
        // attaches only an InputArguments child, so the returned node has a single argument child.
        var node = new RevokeCertificateMethodState(parent);

        if (!browseName.IsNull)
        {
            node.SymbolicName = browseName.Name;
            node.BrowseName = browseName;
            node.DisplayName = new LocalizedText(browseName.Name);
        }
        else
        {
            node.SymbolicName = "RevokeCertificateMethodType";
            node.BrowseName = new QualifiedName("RevokeCertificateMethodType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            node.DisplayName = new LocalizedText("RevokeCertificateMethodType_DisplayName", "", "RevokeCertificateMethodType");
        }

        // Identifier 15001 is used for both MethodDeclarationId and the initial NodeId.
        node.MethodDeclarationId = Opc.Ua.NodeId.Create(15001u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        node.NodeId = Opc.Ua.NodeId.Create(15001u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        node.WriteMask = AttributeWriteMask.None;
        node.UserWriteMask = AttributeWriteMask.None;
        node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
        node.Executable = true;
        node.UserExecutable = true;

        // The only child of this method node is attached here, before the id-assignment step.
        node.CreateOrReplaceInputArguments(
                context,
                CreateRevokeCertificateMethodType_InputArguments(context, node, true),
                false);

        // allow context to update parent.
        if (!browseName.IsNull && context.NodeIdFactory != null)
        {
            NodeId newId = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
            NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, newId);
        }
        return node;
    }

    /// <summary>
    /// Creates a new instance of a <see cref="GetCertificateStatusMethodState"/>.
    /// </summary>
    public static GetCertificateStatusMethodState CreateInstanceOfGetCertificateStatusMethodType(
        this ISystemContext context,
        NodeState parent = null,
        QualifiedName browseName = default)
    {
        // Builds a GetCertificateStatusMethodState with input and output argument children.
        var node = new GetCertificateStatusMethodState(parent);

        if (!browseName.IsNull)
        {
            node.SymbolicName = browseName.Name;
            node.BrowseName = browseName;
            node.DisplayName = new LocalizedText(browseName.Name);
        }
        else
        {
            node.SymbolicName = "GetCertificateStatusMethodType";
            node.BrowseName = new QualifiedName("GetCertificateStatusMethodType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            node.DisplayName = new LocalizedText("GetCertificateStatusMethodType_DisplayName", "", "GetCertificateStatusMethodType");
        }

        // Identifier 219 fills MethodDeclarationId and the starting NodeId.
        node.MethodDeclarationId = Opc.Ua.NodeId.Create(219u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        node.NodeId = Opc.Ua.NodeId.Create(219u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        node.WriteMask = AttributeWriteMask.None;
        node.UserWriteMask = AttributeWriteMask.None;
        node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
        node.Executable = true;
        node.UserExecutable = true;

        // The argument children are attached with this node as parent before any id reassignment.
        node.CreateOrReplaceInputArguments(
                context,
                CreateGetCertificateStatusMethodType_InputArguments(context, node, true),
                false);

        node.CreateOrReplaceOutputArguments(
                context,
                CreateGetCertificateStatusMethodType_OutputArguments(context, node, true),
                false);

        // allow context to update parent.
        if (!browseName.IsNull && context.NodeIdFactory != null)
        {
            NodeId newId = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
            NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, newId);
        }
        return node;
    }

    /// <summary>
    /// Creates a new instance of a <see cref="GetCertificatesMethodState"/>.
    /// </summary>
    public static GetCertificatesMethodState CreateInstanceOfGetCertificatesMethodType(
        this ISystemContext context,
        NodeState parent = null,
        QualifiedName browseName = default)
    {
        // Builds a GetCertificatesMethodState with input and output argument children.
        var node = new GetCertificatesMethodState(parent);

        if (!browseName.IsNull)
        {
            node.SymbolicName = browseName.Name;
            node.BrowseName = browseName;
            node.DisplayName = new LocalizedText(browseName.Name);
        }
        else
        {
            node.SymbolicName = "GetCertificatesMethodType";
            node.BrowseName = new QualifiedName("GetCertificatesMethodType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            node.DisplayName = new LocalizedText("GetCertificatesMethodType_DisplayName", "", "GetCertificatesMethodType");
        }

        // Identifier 43 is used for both MethodDeclarationId and the initial NodeId.
        node.MethodDeclarationId = Opc.Ua.NodeId.Create(43u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        node.NodeId = Opc.Ua.NodeId.Create(43u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        node.WriteMask = AttributeWriteMask.None;
        node.UserWriteMask = AttributeWriteMask.None;
        node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
        node.Executable = true;
        node.UserExecutable = true;

        node.CreateOrReplaceInputArguments(
                context,
                CreateGetCertificatesMethodType_InputArguments(context, node, true),
                false);

        node.CreateOrReplaceOutputArguments(
                context,
                CreateGetCertificatesMethodType_OutputArguments(context, node, true),
                false);

        // allow context to update parent.
        if (!browseName.IsNull && context.NodeIdFactory != null)
        {
            NodeId newId = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
            NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, newId);
        }
        return node;
    }

    /// <summary>
    /// Creates a new instance of a <see cref="CheckRevocationStatusMethodState"/>.
    /// </summary>
    public static CheckRevocationStatusMethodState CreateInstanceOfCheckRevocationStatusMethodType(
        this ISystemContext context,
        NodeState parent = null,
        QualifiedName browseName = default)
    {
        // Builds a CheckRevocationStatusMethodState with input and output argument children.
        var node = new CheckRevocationStatusMethodState(parent);

        if (!browseName.IsNull)
        {
            node.SymbolicName = browseName.Name;
            node.BrowseName = browseName;
            node.DisplayName = new LocalizedText(browseName.Name);
        }
        else
        {
            node.SymbolicName = "CheckRevocationStatusMethodType";
            node.BrowseName = new QualifiedName("CheckRevocationStatusMethodType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            node.DisplayName = new LocalizedText("CheckRevocationStatusMethodType_DisplayName", "", "CheckRevocationStatusMethodType");
        }

        // Identifier 46 serves as MethodDeclarationId and as the starting NodeId.
        node.MethodDeclarationId = Opc.Ua.NodeId.Create(46u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        node.NodeId = Opc.Ua.NodeId.Create(46u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        node.WriteMask = AttributeWriteMask.None;
        node.UserWriteMask = AttributeWriteMask.None;
        node.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
        node.Executable = true;
        node.UserExecutable = true;

        node.CreateOrReplaceInputArguments(
                context,
                CreateCheckRevocationStatusMethodType_InputArguments(context, node, true),
                false);

        node.CreateOrReplaceOutputArguments(
                context,
                CreateCheckRevocationStatusMethodType_OutputArguments(context, node, true),
                false);

        // allow context to update parent.
        if (!browseName.IsNull && context.NodeIdFactory != null)
        {
            NodeId newId = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
            NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, newId);
        }
        return node;
    }

    /// <summary>
    /// Creates a new instance of a <see cref="CertificateDirectoryState"/>.
    /// </summary>
    public static CertificateDirectoryState CreateInstanceOfCertificateDirectoryType(
        this ISystemContext context,
        NodeState parent = null,
        QualifiedName browseName = default)
    {
        // Builds a CertificateDirectoryState and attaches fifteen children: the application
        // registry members (Applications through QueryServers), CertificateGroups, and the
        // certificate request and trust-list methods. context must not be null, and parent may be
        // null.
        var node = new CertificateDirectoryState(parent);

        if (!browseName.IsNull)
        {
            node.SymbolicName = browseName.Name;
            node.BrowseName = browseName;
            node.DisplayName = new LocalizedText(browseName.Name);
        }
        else
        {
            node.SymbolicName = "InstanceOfCertificateDirectoryType";
            node.BrowseName = new QualifiedName("InstanceOfCertificateDirectoryType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            // Like the audit event builder, the object fallback passes no "_DisplayName" key, only
            // the type name as text.
            node.DisplayName = new LocalizedText("", "", "InstanceOfCertificateDirectoryType");
        }

        // Both ids come from the ObjectTypes constant for CertificateDirectoryType rather than a
        // literal number, resolved in the GDS namespace.
        node.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.Gds.ObjectTypes.CertificateDirectoryType, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        node.NodeId = Opc.Ua.NodeId.Create(Opc.Ua.Gds.ObjectTypes.CertificateDirectoryType, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        node.WriteMask = AttributeWriteMask.None;
        node.UserWriteMask = AttributeWriteMask.None;
        node.ReferenceTypeId = Opc.Ua.NodeId.Null;
        // The directory object is not marked as an event notifier.
        node.EventNotifier = EventNotifiers.None;

        // Each member is built by its CreateCertificateDirectoryType_X helper with this node as
        // parent and true, and is then installed by the matching setter with false.
        node.CreateOrReplaceApplications(
                context,
                CreateCertificateDirectoryType_Applications(context, node, true),
                false);

        node.CreateOrReplaceFindApplications(
                context,
                CreateCertificateDirectoryType_FindApplications(context, node, true),
                false);

        node.CreateOrReplaceRegisterApplication(
                context,
                CreateCertificateDirectoryType_RegisterApplication(context, node, true),
                false);

        node.CreateOrReplaceUpdateApplication(
                context,
                CreateCertificateDirectoryType_UpdateApplication(context, node, true),
                false);

        node.CreateOrReplaceUnregisterApplication(
                context,
                CreateCertificateDirectoryType_UnregisterApplication(context, node, true),
                false);

        node.CreateOrReplaceGetApplication(
                context,
                CreateCertificateDirectoryType_GetApplication(context, node, true),
                false);

        node.CreateOrReplaceQueryApplications(
                context,
                CreateCertificateDirectoryType_QueryApplications(context, node, true),
                false);

        node.CreateOrReplaceQueryServers(
                context,
                CreateCertificateDirectoryType_QueryServers(context, node, true),
                false);

        node.CreateOrReplaceCertificateGroups(
                context,
                CreateCertificateDirectoryType_CertificateGroups(context, node, true),
                false);

        // The request and trust-list methods attached here come from the
        // CreateCertificateDirectoryType_* helpers, not from the standalone
        // CreateInstanceOf…MethodType builders earlier in this class.
        node.CreateOrReplaceStartSigningRequest(
                context,
                CreateCertificateDirectoryType_StartSigningRequest(context, node, true),
                false);

        node.CreateOrReplaceStartNewKeyPairRequest(
                context,
                CreateCertificateDirectoryType_StartNewKeyPairRequest(context, node, true),
                false);

        node.CreateOrReplaceFinishRequest(
                context,
                CreateCertificateDirectoryType_FinishRequest(context, node, true),
                false);

        node.CreateOrReplaceGetCertificateGroups(
                context,
                CreateCertificateDirectoryType_GetCertificateGroups(context, node, true),
                false);

        node.CreateOrReplaceGetTrustList(
                context,
                CreateCertificateDirectoryType_GetTrustList(context, node, true),
                false);

        node.CreateOrReplaceGetCertificateStatus(
                context,
                CreateCertificateDirectoryType_GetCertificateStatus(context, node, true),
                false);

        // allow context to update parent.
        if (!browseName.IsNull && context.NodeIdFactory != null)
        {
            // This runs only with a browse name and a NodeIdFactory, and only after all fifteen
            // children are attached, so the child step works on the full directory.
            NodeId newId = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
            NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, newId);
        }
        // If the block above was skipped, the returned directory's NodeId is still the
        // CertificateDirectoryType identifier.
        return node;
    }
}
