/*
 * Builds the in-memory node states for part of the GDS address space: the read-only properties of
 * a certificate-revoked audit event type, and a key-credential management folder type whose single
 * child is a service placeholder object carrying properties and request methods with argument
 * descriptions. Every factory is an extension on ISystemContext and creates its node against the
 * given parent. Each one turns numeric identifiers plus a namespace URI into NodeIds through the
 * shared context.NamespaceUris table. Control flows top-down: the folder type factory calls the
 * placeholder factory, which calls the property and method factories, and the StartRequest factory
 * calls the argument factories, each child being built after its parent exists and then installed
 * on it. The forInstance flag is passed down this chain unchanged, except where the placeholder
 * forces it on; when false the node belongs to a type declaration and receives a modelling rule,
 * when true it receives none.
 */
namespace Opc.Ua.Gds
{
    using Opc.Ua;

    /// <summary>
    /// Extensions for Create methods used by OpcUaGds.
    /// </summary>
    public static partial class OpcUaGdsExtensions
    {
        #region PropertyState Creation Methods
        #pragma warning disable 1591

        /// <summary>
        /// Creates the Message property of the certificate-revoked audit event type as a read-only
        /// LocalizedText scalar; the other audit property factories below follow the same pattern
        /// and differ only in name, identifier, data type and initial value.
        /// </summary>
        internal static PropertyState<LocalizedText> CreateCertificateRevokedAuditEventType_Message(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The property is created against parent, so the caller must supply an already-built
            // parent node before calling this factory.
            PropertyState<LocalizedText> variable = PropertyState<LocalizedText>.With<VariantBuilder>(parent);

            variable.SymbolicName = "Message";
            // NodeId.Create resolves the GDS namespace URI through context.NamespaceUris, so the
            // namespace index in the result depends on that table at call time; the numeric id is
            // repeated in NumericId below and the two must stay equal.
            variable.NodeId = NodeId.Create(1000096, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1000096;
            // The browse name uses the core UA namespace, not the GDS one used for the NodeId, so
            // browsing by the standard Message name finds this node while its identity stays in
            // the GDS namespace.
            variable.BrowseName = new QualifiedName("Message", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The first argument is a localization lookup key and the last is the default text;
            // the locale is left empty.
            variable.DisplayName = new LocalizedText("BaseEventType_Message_DisplayName", string.Empty, "Message");
            // Zero write masks leave every attribute unwritable by clients, and the CurrentRead
            // access levels below allow only reading the value.
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.LocalizedText, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // A value rank of -1 is the scalar rank, so the value is one LocalizedText and not an
            // array.
            variable.ValueRank = -1;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            variable.WrappedValue = Variant.From(LocalizedText.Null);

            // When building the type declaration (forInstance false) the property is marked
            // Mandatory so every instance of the event type must carry it; for an instance the
            // modelling rule stays unset, since rules belong to declarations and not to concrete
            // nodes.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Same shape as the Message factory, but the value is a UInt16 scalar; the NodeId
        /// (1000097) is again in the GDS namespace while the BrowseName is in the core namespace.
        /// </summary>
        internal static PropertyState<ushort> CreateCertificateRevokedAuditEventType_Severity(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ushort> variable = PropertyState<ushort>.With<VariantBuilder>(parent);

            variable.SymbolicName = "Severity";
            variable.NodeId = NodeId.Create(1000097, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1000097;
            variable.BrowseName = new QualifiedName("Severity", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("BaseEventType_Severity_DisplayName", string.Empty, "Severity");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.UInt16, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = -1;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The cast keeps the literal typed as ushort so the stored value matches the UInt16
            // DataType; an uncast 0 is an int in C#.
            variable.WrappedValue = Variant.From((ushort)0);

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Builds ActionTimeStamp as a read-only scalar with identifier 1000102; the C# value type
        /// is DateTimeUtc while the declared DataType is UtcTime.
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateCertificateRevokedAuditEventType_ActionTimeStamp(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<DateTimeUtc> variable = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);

            variable.SymbolicName = "ActionTimeStamp";
            variable.NodeId = NodeId.Create(1000102, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1000102;
            variable.BrowseName = new QualifiedName("ActionTimeStamp", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("AuditEventType_ActionTimeStamp_DisplayName", string.Empty, "ActionTimeStamp");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.UtcTime, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = -1;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // DateTimeUtc.MinValue is the initial value, so a timestamp that has not been set
            // reads as the minimum date rather than as null.
            variable.WrappedValue = Variant.From(DateTimeUtc.MinValue);

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Builds the Status property, a read-only Boolean scalar with identifier 1000103 that
        /// starts as false.
        /// </summary>
        internal static PropertyState<bool> CreateCertificateRevokedAuditEventType_Status(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<bool> variable = PropertyState<bool>.With<VariantBuilder>(parent);

            variable.SymbolicName = "Status";
            variable.NodeId = NodeId.Create(1000103, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1000103;
            variable.BrowseName = new QualifiedName("Status", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("AuditEventType_Status_DisplayName", string.Empty, "Status");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Boolean, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = -1;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            variable.WrappedValue = Variant.From(false);

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// ServerId, ClientAuditEntryId and ClientUserId come from three factories that differ only
        /// in name, display-name key and identifiers 1000104, 1000105 and 1000106; each is a
        /// read-only String scalar starting without a value.
        /// </summary>
        internal static PropertyState<string> CreateCertificateRevokedAuditEventType_ServerId(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(parent);

            variable.SymbolicName = "ServerId";
            variable.NodeId = NodeId.Create(1000104, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1000104;
            variable.BrowseName = new QualifiedName("ServerId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("AuditEventType_ServerId_DisplayName", string.Empty, "ServerId");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.String, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = -1;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The cast gives the null literal the string type, which C# needs to choose among
            // reference-type overloads of Variant.From; the property therefore starts with no
            // string.
            variable.WrappedValue = Variant.From((string)null);

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        internal static PropertyState<string> CreateCertificateRevokedAuditEventType_ClientAuditEntryId(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(parent);

            variable.SymbolicName = "ClientAuditEntryId";
            variable.NodeId = NodeId.Create(1000105, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1000105;
            variable.BrowseName = new QualifiedName("ClientAuditEntryId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("AuditEventType_ClientAuditEntryId_DisplayName", string.Empty, "ClientAuditEntryId");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.String, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = -1;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            variable.WrappedValue = Variant.From((string)null);

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        internal static PropertyState<string> CreateCertificateRevokedAuditEventType_ClientUserId(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(parent);

            variable.SymbolicName = "ClientUserId";
            variable.NodeId = NodeId.Create(1000106, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1000106;
            variable.BrowseName = new QualifiedName("ClientUserId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("AuditEventType_ClientUserId_DisplayName", string.Empty, "ClientUserId");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.String, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = -1;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            variable.WrappedValue = Variant.From((string)null);

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Builds MethodId as a read-only NodeId scalar with identifier 1000108, initialised to
        /// NodeId.Null so an unset method reference is distinguishable from a real node.
        /// </summary>
        internal static PropertyState<NodeId> CreateCertificateRevokedAuditEventType_MethodId(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<NodeId> variable = PropertyState<NodeId>.With<VariantBuilder>(parent);

            variable.SymbolicName = "MethodId";
            variable.NodeId = NodeId.Create(1000108, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1000108;
            variable.BrowseName = new QualifiedName("MethodId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("AuditUpdateMethodEventType_MethodId_DisplayName", string.Empty, "MethodId");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = -1;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            variable.WrappedValue = Variant.From(NodeId.Null);

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Builds the event's InputArguments as a one-dimensional Variant array whose declared
        /// element type is BaseDataType, so elements of any data type may appear in it.
        /// </summary>
        internal static PropertyState<ArrayOf<Variant>> CreateCertificateRevokedAuditEventType_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Variant>> variable = PropertyState<ArrayOf<Variant>>.With<VariantBuilder>(parent);

            variable.SymbolicName = "InputArguments";
            variable.NodeId = NodeId.Create(1000110, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1000110;
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("AuditUpdateMethodEventType_InputArguments_DisplayName", string.Empty, "InputArguments");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.BaseDataType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.OneDimension;
            // In OPC UA a dimension length of 0 means the length is not fixed, so the array may
            // hold any number of elements.
            variable.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 0 });
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Starts as an empty Variant array, not null, so a read before any arguments are
            // stored returns a zero-length array.
            variable.WrappedValue = Variant.From(ArrayOf.Empty<Variant>());

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }


        #pragma warning restore 1591
        #endregion
        #region FolderType States
        #pragma warning disable 1591

        /// <summary>
        /// Builds the KeyCredentialManagementFolderType object type (numeric id 55 in the GDS
        /// namespace) as a concrete subtype of FolderType and attaches its service placeholder
        /// child; unlike the property factories it takes no parent.
        /// </summary>
        internal static BaseObjectTypeState CreateKeyCredentialManagementFolderType(
            this ISystemContext context,
            bool forInstance = false)
        {
            // The type node is created first so that it can be passed as parent to the placeholder
            // factory below.
            BaseObjectTypeState folderType = new BaseObjectTypeState();

            folderType.SymbolicName = "KeyCredentialManagementFolderType";
            folderType.NodeId = NodeId.Create(55, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // Unlike the audit properties, both the NodeId and the BrowseName here are in the GDS
            // namespace.
            folderType.BrowseName = new QualifiedName("KeyCredentialManagementFolderType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            folderType.DisplayName = new LocalizedText("KeyCredentialManagementFolderType_DisplayName", string.Empty, "KeyCredentialManagementFolderType");
            folderType.WriteMask = 0;
            folderType.UserWriteMask = 0;
            // SuperTypeId links the type to the standard FolderType in the core namespace, and
            // IsAbstract false allows objects of exactly this type.
            folderType.SuperTypeId = NodeId.Create(Opc.Ua.ObjectTypes.FolderType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            folderType.IsAbstract = false;

            // A default QualifiedName is passed so the placeholder keeps its own <ServiceName>
            // browse name; forInstance is passed through, so for an instance the placeholder and
            // its children get no modelling rules.
            folderType.AddChild(context.CreateKeyCredentialManagementFolderType_ServiceName_Placeholder(folderType,  default(QualifiedName), forInstance));

            if (!forInstance)
            {
                // Only the type declaration is flagged as part of the type hierarchy; when
                // forInstance is true the flag is left untouched.
                folderType.IsPartOfTypeHierarchy = true;
            }

            return folderType;
        }

        /// <summary>
        /// Creates the service placeholder object under parent and fills in its ResourceUri,
        /// ProfileUris, StartRequest and FinishRequest children. With no browseName it is the
        /// declaration placeholder named &lt;ServiceName&gt; and marked OptionalPlaceholder; with a
        /// browseName it becomes a concrete named service and is treated as an instance.
        /// </summary>
        internal static KeyCredentialServiceState CreateKeyCredentialManagementFolderType_ServiceName_Placeholder(
            this ISystemContext context,
            NodeState parent,
            QualifiedName browseName = default,
            bool forInstance = false)
        {
            // The object is constructed with its parent, but the caller still installs it; the
            // folder type factory does so with AddChild.
            KeyCredentialServiceState instance = new KeyCredentialServiceState(parent);

            // The NodeId (61) is set before the branch and stays the same whichever browse name is
            // used.
            instance.NodeId = NodeId.Create(61, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

            // Example: a browseName "Svc" gives SymbolicName "Svc", the supplied BrowseName, a
            // DisplayName with text "Svc" and no locale, and forces forInstance to true, so
            // neither this object nor its children receive modelling rules.
            if (!browseName.IsNull)
            {
                instance.SymbolicName = browseName.Name;
                instance.BrowseName = browseName;
                instance.DisplayName = new LocalizedText(browseName.Name);
                // Overriding the parameter here matters because it is read again below, both by
                // the child factories and for this object's own modelling rule.
                forInstance = true;
            }
            else
            {
                instance.SymbolicName = "ServiceName_Placeholder";
                // The angle-bracket name marks the declaration placeholder; the browse name is in
                // the GDS namespace.
                instance.BrowseName = new QualifiedName("<ServiceName>", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                instance.DisplayName = new LocalizedText("KeyCredentialManagementFolderType_ServiceName_Placeholder_DisplayName", string.Empty, "<ServiceName>");
            }

            instance.NumericId = 61;
            instance.WriteMask = 0;
            instance.UserWriteMask = 0;
            instance.TypeDefinitionId = NodeId.Create(1020, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            instance.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // An EventNotifier of 0 means the object offers no event subscription.
            instance.EventNotifier = 0;

            // Each child factory receives this instance as parent and the possibly overridden
            // forInstance, and the CreateOrReplace helpers then install the result on the
            // instance.
            instance.CreateOrReplaceResourceUri(context, context.CreateKeyCredentialManagementFolderType_ServiceName_Placeholder_ResourceUri(instance, forInstance), false);
            instance.CreateOrReplaceProfileUris(context, context.CreateKeyCredentialManagementFolderType_ServiceName_Placeholder_ProfileUris(instance, forInstance), false);
            instance.CreateOrReplaceStartRequest(context, context.CreateKeyCredentialManagementFolderType_ServiceName_Placeholder_StartRequest(instance, forInstance), false);
            instance.CreateOrReplaceFinishRequest(context, context.CreateKeyCredentialManagementFolderType_ServiceName_Placeholder_FinishRequest(instance, forInstance), false);

            if (!forInstance)
            {
                // OptionalPlaceholder lets objects of the folder type hold zero or more such
                // service objects, each under its own browse name, in place of this template
                // entry.
                instance.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_OptionalPlaceholder;
            }

            return instance;
        }

        /// <summary>
        /// Builds the service's ResourceUri as a read-only String scalar (numeric id 83) that
        /// starts as null; its browse name is in the GDS namespace.
        /// </summary>
        internal static PropertyState<string> CreateKeyCredentialManagementFolderType_ServiceName_Placeholder_ResourceUri(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(parent);

            variable.SymbolicName = "ResourceUri";
            variable.NodeId = NodeId.Create(83, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 83;
            variable.BrowseName = new QualifiedName("ResourceUri", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            variable.DisplayName = new LocalizedText("KeyCredentialServiceType_ResourceUri_DisplayName", string.Empty, "ResourceUri");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.String, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = -1;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            variable.WrappedValue = Variant.From((string)null);

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Builds ProfileUris as a read-only one-dimensional String array with numeric id 162 in
        /// the GDS namespace.
        /// </summary>
        internal static PropertyState<ArrayOf<string>> CreateKeyCredentialManagementFolderType_ServiceName_Placeholder_ProfileUris(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<string>> variable = PropertyState<ArrayOf<string>>.With<VariantBuilder>(parent);

            variable.SymbolicName = "ProfileUris";
            variable.NodeId = NodeId.Create(162, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 162;
            variable.BrowseName = new QualifiedName("ProfileUris", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            variable.DisplayName = new LocalizedText("KeyCredentialServiceType_ProfileUris_DisplayName", string.Empty, "ProfileUris");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.String, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.OneDimension;
            // A length of 0 in ArrayDimensions leaves the array size open; the value starts as an
            // empty array, not null.
            variable.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 0 });
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            variable.WrappedValue = Variant.From(ArrayOf.Empty<string>());

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Builds the StartRequest method node under the service object: it is callable, requires
        /// encryption, carries per-role permissions, and gets its input and output argument
        /// properties from the two factories that follow.
        /// </summary>
        internal static KeyCredentialStartRequestMethodState CreateKeyCredentialManagementFolderType_ServiceName_Placeholder_StartRequest(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            KeyCredentialStartRequestMethodState method = new KeyCredentialStartRequestMethodState(parent);

            method.SymbolicName = "StartRequest";
            method.NodeId = NodeId.Create(168, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // MethodDeclarationId points at the declaring method node (GDS id 1023), while NodeId
            // 168 identifies this copy under the placeholder.
            method.MethodDeclarationId = NodeId.Create(1023, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            method.BrowseName = new QualifiedName("StartRequest", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            method.DisplayName = new LocalizedText("KeyCredentialServiceType_StartRequest_DisplayName", string.Empty, "StartRequest");
            method.NumericId = 168;
            method.WriteMask = 0;
            method.UserWriteMask = 0;
            method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Executable and UserExecutable both true make the method callable at all; who may
            // actually call it is narrowed by AccessRestrictions and RolePermissions below.
            method.Executable = true;
            method.UserExecutable = true;
            // EncryptionRequired limits access to sessions whose secure channel encrypts messages.
            method.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            // Two role entries: the anonymous role may only browse the method, and the role with
            // GDS numeric id 1718 may browse and call it. Each Permissions value is the uint of
            // the combined PermissionType flags.
            method.RolePermissions = ArrayOf.ToArrayOf(new RolePermissionType[] {
                new() {
                    RoleId = Opc.Ua.ObjectIds.WellKnownRole_Anonymous,
                    Permissions = (uint)PermissionType.Browse},
                new() {
                    RoleId = new NodeId(1718u, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/")),
                    Permissions = (uint)(PermissionType.Browse | PermissionType.Call)
                }});

            // Input and output argument properties are built with this method as parent, use the
            // same forInstance setting, and are installed on it.
            method.CreateOrReplaceInputArguments(context, context.CreateKeyCredentialManagementFolderType_ServiceName_Placeholder_StartRequest_InputArguments(method, forInstance), false);
            method.CreateOrReplaceOutputArguments(context, context.CreateKeyCredentialManagementFolderType_ServiceName_Placeholder_StartRequest_OutputArguments(method, forInstance), false);

            if (!forInstance)
            {
                method.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return method;
        }

        /// <summary>
        /// Builds the InputArguments property that describes StartRequest's four inputs as an array
        /// of Argument structures.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateKeyCredentialManagementFolderType_ServiceName_Placeholder_StartRequest_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Here the builder is StructureBuilder<Argument>, matching the Argument structure
            // values, where the scalar properties use VariantBuilder.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "InputArguments";
            variable.NodeId = NodeId.Create(171, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 171;
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // An empty key means no localized lookup; only the literal InputArguments text is
            // given.
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.OneDimension;
            // The declared length 4 equals the number of Argument entries below; adding or
            // removing an input requires changing both.
            variable.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 4 });
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Array order is argument position: ApplicationUri, PublicKey and SecurityPolicyUri
            // are scalars of String, ByteString and String, and RequestedRoles is a NodeId array
            // of open length; descriptions are left null.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[] {
                new() {
                    Name = "ApplicationUri",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.String, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null },
                new() {
                    Name = "PublicKey",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.ByteString, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null },
                new() {
                    Name = "SecurityPolicyUri",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.String, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null },
                new() {
                    Name = "RequestedRoles",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.OneDimension,
                    ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 0 }),
                    Description = LocalizedText.Null },
            }), false);

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Builds the OutputArguments property describing StartRequest's single output, RequestId
        /// of type NodeId.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateKeyCredentialManagementFolderType_ServiceName_Placeholder_StartRequest_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "OutputArguments";
            variable.NodeId = NodeId.Create(195, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 195;
            variable.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.OneDimension;
            // Length 1 matches the one Argument entry below; keep the two equal if outputs change.
            variable.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 1 });
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // A scalar value rank with no dimensions marks RequestId as one NodeId rather than a
            // list.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[] {
                new() {
                    Name = "RequestId",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null }
            }), false);

            if (!forInstance)
            {
                // As in every factory here, the Mandatory rule is applied only when the node is
                // part of a type declaration.
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        #pragma warning restore 1591
        #endregion
    }
}
