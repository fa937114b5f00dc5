/*
 * Builds the in-memory NodeState objects for part of the GDS address space: the properties of a
 * CertificateRevokedAuditEventType declaration, the KeyCredentialManagementFolderType object type,
 * and the <ServiceName> placeholder beneath it with its ResourceUri and ProfileUris properties and
 * its StartRequest method. Each factory takes the ISystemContext, whose NamespaceUris table turns
 * a namespace URI and a fixed numeric identifier into a NodeId, and most also take the parent node
 * the new state belongs to. The folder type factory calls the placeholder factory, which calls the
 * property and method factories, and the method factory calls the argument factories, so one call
 * builds the whole subtree. The forInstance flag is passed down that chain: false builds type
 * declarations tagged with modelling rules, true builds instance nodes without them. The
 * placeholder factory forces it to true when given a browse name, and for StartRequest true also
 * adds access restrictions and role permissions.
 */
using System;
using Opc.Ua;

#pragma warning disable 108, 1591

namespace Opc.Ua.Gds
{
    public static partial class OpcUaGdsExtensions
    {
        #region CertificateRevokedAuditEventType Children

        /// <summary>
        /// Creates the ActionTimeStamp property for a CertificateRevokedAuditEventType declaration
        /// under parent. Its NodeId lives in the GDS namespace, but its BrowseName uses the core
        /// OPC UA namespace, so the name matches the core declaration of the same property. Every
        /// property factory in this file fills the same attributes in the same way and differs only
        /// in identifier, names, data type, rank and default value.
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateCertificateRevokedAuditEventType_ActionTimeStamp(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // With<VariantBuilder>(parent) creates the property bound to parent. The statements
            // below fill in every other attribute before the node is returned.
            PropertyState<DateTimeUtc> variable = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.ActionTimeStamp;
            // NodeId.Create resolves the GDS namespace URI to its index in context.NamespaceUris,
            // so the numeric identifier 1000104 becomes a NodeId that fits this context's
            // namespace table. NumericId on the next line carries the same number and is kept
            // equal to it.
            variable.NodeId = NodeId.Create(1000104u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.NumericId = 1000104u;
            // GetIndexOrAppend returns the index of the core OPC UA namespace and adds the URI to
            // the table if it is not there yet.
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.ActionTimeStamp, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // The localization key is the one used for AuditEventType's ActionTimeStamp, with an
            // empty locale. The text ActionTimeStamp is the default text carried with that key.
            variable.DisplayName = new LocalizedText("AuditEventType_ActionTimeStamp_DisplayName", string.Empty, "ActionTimeStamp");
            // Neither write mask allows any attribute of this node to be written, for users or in
            // general.
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            // PropertyType together with the HasProperty reference on the next line makes this
            // node a property of parent rather than a component.
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // UtcTime with ValueRank Scalar describes a single timestamp, matching the DateTimeUtc
            // type argument of the PropertyState.
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.UtcTime, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // DateTimeUtc.MinValue is the initial value until something assigns a real timestamp.
            variable.WrappedValue = Variant.From(DateTimeUtc.MinValue);

            // For a type declaration (forInstance false), the Mandatory modelling rule requires
            // every instance of the type to carry this property. Nodes built for an instance keep
            // no modelling rule.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Same pattern as the ActionTimeStamp factory, applied to the Boolean Status property with
        /// identifier 1000105.
        /// </summary>
        internal static PropertyState<bool> CreateCertificateRevokedAuditEventType_Status(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<bool> variable = PropertyState<bool>.With<VariantBuilder>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.Status;
            variable.NodeId = NodeId.Create(1000105u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.NumericId = 1000105u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.Status, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // The key again names AuditEventType, with Status as the default text.
            variable.DisplayName = new LocalizedText("AuditEventType_Status_DisplayName", string.Empty, "Status");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // Boolean DataType matches the bool type argument of the PropertyState.
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Boolean, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // The property starts as false.
            variable.WrappedValue = Variant.From(false);

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Builds the ServerId property, a scalar string with identifier 1000106 and a null initial
        /// value.
        /// </summary>
        internal static PropertyState<string> CreateCertificateRevokedAuditEventType_ServerId(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.ServerId;
            variable.NodeId = NodeId.Create(1000106u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.NumericId = 1000106u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.ServerId, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("AuditEventType_ServerId_DisplayName", string.Empty, "ServerId");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // String DataType matches the string type argument. The same pairing holds for
            // ClientAuditEntryId and ClientUserId below.
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // The cast gives the null a string type for Variant.From, so the value starts as a
            // null string rather than an empty one.
            variable.WrappedValue = Variant.From((string)null);

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Builds the ClientAuditEntryId property with identifier 1000107. It follows the same
        /// scalar, read-only string shape as ServerId.
        /// </summary>
        internal static PropertyState<string> CreateCertificateRevokedAuditEventType_ClientAuditEntryId(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.ClientAuditEntryId;
            variable.NodeId = NodeId.Create(1000107u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.NumericId = 1000107u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.ClientAuditEntryId, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // The key follows the AuditEventType_<name>_DisplayName form used by the other audit
            // properties.
            variable.DisplayName = new LocalizedText("AuditEventType_ClientAuditEntryId_DisplayName", string.Empty, "ClientAuditEntryId");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            variable.WrappedValue = Variant.From((string)null);

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Builds the ClientUserId property with identifier 1000108. It is a read-only scalar
        /// string that starts as null.
        /// </summary>
        internal static PropertyState<string> CreateCertificateRevokedAuditEventType_ClientUserId(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.ClientUserId;
            variable.NodeId = NodeId.Create(1000108u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.NumericId = 1000108u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.ClientUserId, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("AuditEventType_ClientUserId_DisplayName", string.Empty, "ClientUserId");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            variable.WrappedValue = Variant.From((string)null);

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Builds the MethodId property with identifier 1000110. It holds a single NodeId.
        /// </summary>
        internal static PropertyState<NodeId> CreateCertificateRevokedAuditEventType_MethodId(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<NodeId> variable = PropertyState<NodeId>.With<VariantBuilder>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.MethodId;
            variable.NodeId = NodeId.Create(1000110u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.NumericId = 1000110u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.MethodId, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // Unlike the properties above, the localization key names AuditUpdateMethodEventType.
            // The same applies to InputArguments below.
            variable.DisplayName = new LocalizedText("AuditUpdateMethodEventType_MethodId_DisplayName", string.Empty, "MethodId");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // NodeId.Null is the initial value, so reading the property before it is set gives a
            // null NodeId rather than a missing value.
            variable.WrappedValue = Variant.From(NodeId.Null);

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Builds the InputArguments property of the audit event with identifier 1000112. It holds
        /// an array of Variant whose DataType is BaseDataType, so its elements may be of any type.
        /// </summary>
        internal static PropertyState<ArrayOf<Variant>> CreateCertificateRevokedAuditEventType_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Variant>> variable = PropertyState<ArrayOf<Variant>>.With<VariantBuilder>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            variable.NodeId = NodeId.Create(1000112u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.NumericId = 1000112u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("AuditUpdateMethodEventType_InputArguments_DisplayName", string.Empty, "InputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.BaseDataType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // OneDimension together with ArrayDimensions {0} declares a one-dimensional array
            // whose length is left open. In OPC UA, a 0 in ArrayDimensions means the length is not
            // fixed.
            variable.ValueRank = ValueRanks.OneDimension;
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[] { 0 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // The value starts as an empty array, not null.
            variable.WrappedValue = Variant.From(ArrayOf.Empty<Variant>());

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }
        #endregion

        #region KeyCredentialManagementFolderType

        /// <summary>
        /// Creates the KeyCredentialManagementFolderType object type with NodeId 55 in the GDS
        /// namespace, as a subtype of FolderType. It attaches one child, the &lt;ServiceName&gt;
        /// placeholder. Unlike the property factories, it takes no parent.
        /// </summary>
        internal static BaseObjectTypeState CreateKeyCredentialManagementFolderType(this ISystemContext context, bool forInstance = false)
        {
            BaseObjectTypeState type = new BaseObjectTypeState();

            type.SymbolicName = "KeyCredentialManagementFolderType";
            type.NodeId = NodeId.Create(55u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // Type name and browse name are literals in the GDS namespace, not constants from
            // Opc.Ua.BrowseNames.
            type.BrowseName = new QualifiedName("KeyCredentialManagementFolderType", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
            type.DisplayName = new LocalizedText("KeyCredentialManagementFolderType_DisplayName", string.Empty, "KeyCredentialManagementFolderType");
            type.WriteMask = AttributeWriteMask.None;
            type.UserWriteMask = AttributeWriteMask.None;
            // The SuperTypeId is resolved against the core OPC UA namespace, so the type inherits
            // FolderType's model.
            type.SuperTypeId = NodeId.Create(Opc.Ua.ObjectTypes.FolderType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // IsAbstract false allows objects of this exact type to be created.
            type.IsAbstract = false;

            // The default browseName makes the child the generic <ServiceName> placeholder.
            // Passing forInstance on keeps the child subtree in the same mode as the type. The
            // child is added before IsPartOfTypeHierarchy is set.
            type.AddChild(CreateKeyCredentialManagementFolderType_ServiceName_Placeholder(context, type, default, forInstance));
            if (!forInstance)
            {
                // IsPartOfTypeHierarchy is set only when building the type declaration itself.
                type.IsPartOfTypeHierarchy = true;
            }

            return type;
        }
        #endregion

        #region KeyCredentialManagementFolderType_ServiceName_Placeholder Children

        /// <summary>
        /// Creates a KeyCredentialServiceState object under parent. With the default browseName it
        /// is the &lt;ServiceName&gt; placeholder of a type declaration. With a real browseName it
        /// becomes a named instance. Example: a browseName X in namespace index 2 gives
        /// SymbolicName X, BrowseName 2:X, a DisplayName of just X with no localization key, and
        /// forInstance forced to true.
        /// </summary>
        internal static KeyCredentialServiceState CreateKeyCredentialManagementFolderType_ServiceName_Placeholder(this ISystemContext context, NodeState parent, QualifiedName browseName = default, bool forInstance = false)
        {
            KeyCredentialServiceState instance = new KeyCredentialServiceState(parent);
            // The NodeId 61 in the GDS namespace is assigned before the branch below, so both
            // cases receive it.
            instance.NodeId = NodeId.Create(61u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);

            // IsNull tells a real browse name apart from the default value passed by
            // CreateKeyCredentialManagementFolderType.
            if (!browseName.IsNull)
            {
                instance.SymbolicName = browseName.Name;
                instance.BrowseName = browseName;
                instance.DisplayName = new LocalizedText(browseName.Name);
                // Forcing forInstance here also reaches every child factory call below. A named
                // instance therefore gets no modelling rules, and its StartRequest gets access
                // restrictions and role permissions.
                forInstance = true;
            }
            else
            {
                instance.SymbolicName = "ServiceName_Placeholder";
                // The angle brackets mark <ServiceName> as a placeholder name, not a real service
                // name. It is placed in the GDS namespace.
                instance.BrowseName = new QualifiedName("<ServiceName>", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
                instance.DisplayName = new LocalizedText("KeyCredentialManagementFolderType_ServiceName_Placeholder_DisplayName", string.Empty, "<ServiceName>");
            }

            instance.NumericId = 61u;
            instance.WriteMask = AttributeWriteMask.None;
            instance.UserWriteMask = AttributeWriteMask.None;
            // The type definition identifier 1020 is resolved in the GDS namespace. HasComponent
            // on the next line attaches the object as a component of parent.
            instance.TypeDefinitionId = NodeId.Create(1020u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            instance.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // With EventNotifiers.None, clients cannot subscribe to events through this object.
            instance.EventNotifier = EventNotifiers.None;
            // Each child is created with this object as its parent and with the possibly forced
            // forInstance value, then installed through the matching CreateOrReplace call.
            instance.CreateOrReplaceResourceUri(context, CreateKeyCredentialManagementFolderType_ServiceName_Placeholder_ResourceUri(context, instance, forInstance), false);
            instance.CreateOrReplaceProfileUris(context, CreateKeyCredentialManagementFolderType_ServiceName_Placeholder_ProfileUris(context, instance, forInstance), false);
            instance.CreateOrReplaceStartRequest(context, CreateKeyCredentialManagementFolderType_ServiceName_Placeholder_StartRequest(context, instance, forInstance), false);
            instance.CreateOrReplaceFinishRequest(context, CreateKeyCredentialManagementFolderType_ServiceName_Placeholder_FinishRequest(context, instance, forInstance), false);

            if (!forInstance)
            {
                // OptionalPlaceholder lets an instance of the folder type hold zero or more
                // objects of this kind, each under its own browse name in place of <ServiceName>.
                instance.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_OptionalPlaceholder;
            }

            return instance;
        }

        /// <summary>
        /// Builds the ResourceUri property of the service object, a read-only scalar string that
        /// starts as null.
        /// </summary>
        internal static PropertyState<string> CreateKeyCredentialManagementFolderType_ServiceName_Placeholder_ResourceUri(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(parent);

            variable.SymbolicName = "ResourceUri";
            variable.NodeId = NodeId.Create(83u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.NumericId = 83u;
            // The browse name is a literal in the GDS namespace, unlike the audit properties
            // above, whose names use the core namespace.
            variable.BrowseName = new QualifiedName("ResourceUri", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
            // The localization key names KeyCredentialServiceType, the declaration the
            // placeholder's children share.
            variable.DisplayName = new LocalizedText("KeyCredentialServiceType_ResourceUri_DisplayName", string.Empty, "ResourceUri");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            variable.WrappedValue = Variant.From((string)null);

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Builds the ProfileUris property, an array of strings with identifier 162.
        /// </summary>
        internal static PropertyState<ArrayOf<string>> CreateKeyCredentialManagementFolderType_ServiceName_Placeholder_ProfileUris(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<string>> variable = PropertyState<ArrayOf<string>>.With<VariantBuilder>(parent);

            variable.SymbolicName = "ProfileUris";
            variable.NodeId = NodeId.Create(162u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.NumericId = 162u;
            variable.BrowseName = new QualifiedName("ProfileUris", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
            variable.DisplayName = new LocalizedText("KeyCredentialServiceType_ProfileUris_DisplayName", string.Empty, "ProfileUris");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // DataType names String, and it is ValueRank OneDimension that makes the property an
            // array of strings. ArrayDimensions {0} leaves the length open.
            variable.ValueRank = ValueRanks.OneDimension;
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[] { 0 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // The value starts as an empty string array, not null.
            variable.WrappedValue = Variant.From(ArrayOf.Empty<string>());

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates the StartRequest method node under parent. NodeId 168 is this node's own
        /// identifier, while MethodDeclarationId 1023, both in the GDS namespace, names the method
        /// declaration the node corresponds to.
        /// </summary>
        internal static KeyCredentialStartRequestMethodState CreateKeyCredentialManagementFolderType_ServiceName_Placeholder_StartRequest(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            KeyCredentialStartRequestMethodState instance = new KeyCredentialStartRequestMethodState(parent);

            instance.SymbolicName = "StartRequest";
            instance.NodeId = NodeId.Create(168u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            instance.MethodDeclarationId = NodeId.Create(1023u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            instance.BrowseName = new QualifiedName("StartRequest", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
            instance.DisplayName = new LocalizedText("KeyCredentialServiceType_StartRequest_DisplayName", string.Empty, "StartRequest");
            instance.NumericId = 168u;
            instance.WriteMask = AttributeWriteMask.None;
            instance.UserWriteMask = AttributeWriteMask.None;
            // Method nodes are linked to their owning object by HasComponent, like the service
            // object itself.
            instance.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);

            // Both the general and the per-user executable flags are set, so the node itself does
            // not block calls. Role permissions below may still restrict who can call.
            instance.Executable = true;
            instance.UserExecutable = true;
            // Only instance nodes get these restrictions. Type declarations leave
            // AccessRestrictions and RolePermissions unset.
            if (forInstance)
            {
                // EncryptionRequired limits use of this method to encrypted connections.
                instance.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
                // Two role entries are set. The role with identifier 15644 in the core namespace
                // gets Browse only. The role with identifier 1718 in the GDS namespace gets Browse
                // and Call. The flag values are combined with a bitwise OR and stored as uint.
                instance.RolePermissions = (ArrayOf<RolePermissionType>)new RolePermissionType[] { new RolePermissionType() { RoleId = NodeId.Create(15644u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), Permissions = (uint)Opc.Ua.PermissionType.Browse }, new RolePermissionType() { RoleId = NodeId.Create(1718u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris), Permissions = (uint)(Opc.Ua.PermissionType.Browse | Opc.Ua.PermissionType.Call) } };
            }

            // The argument properties are created with this method node as parent and receive the
            // same forInstance value.
            instance.CreateOrReplaceInputArguments(context, CreateKeyCredentialManagementFolderType_ServiceName_Placeholder_StartRequest_InputArguments(context, instance, forInstance), false);
            instance.CreateOrReplaceOutputArguments(context, CreateKeyCredentialManagementFolderType_ServiceName_Placeholder_StartRequest_OutputArguments(context, instance, forInstance), false);

            if (!forInstance)
            {
                // In a type declaration, StartRequest is Mandatory for every service object.
                instance.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return instance;
        }

        /// <summary>
        /// Builds the InputArguments property that lists StartRequest's four parameters:
        /// ApplicationUri (String), PublicKey (ByteString), SecurityPolicyUri (String) and
        /// RequestedRoles (array of NodeId).
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateKeyCredentialManagementFolderType_ServiceName_Placeholder_StartRequest_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // StructureBuilder<Argument> is used here instead of VariantBuilder, matching the
            // Variant.FromStructure value stored below.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            variable.NodeId = NodeId.Create(171u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.NumericId = 171u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // The empty key means the display name has no localization key, only the text
            // InputArguments.
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // Argument DataType with OneDimension describes an array of Argument structures.
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.OneDimension;
            // ArrayDimensions {4} equals the number of Argument entries below. Adding or removing
            // an entry means changing this count too.
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[] { 4 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // Entry order is the positional order of the call's input values, so reordering
            // entries changes the method's signature.
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                                new Argument() {
                                    // Each Argument gives a name, a DataType resolved in the core
                                    // namespace, and a rank. Only RequestedRoles is an array, and
                                    // its {0} leaves its length open. The scalar entries keep
                                    // ArrayDimensions at default, and all descriptions are
                                    // LocalizedText.Null.
                                    Name = "ApplicationUri",
                                    DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                                    ValueRank = ValueRanks.Scalar,
                                    ArrayDimensions = default,
                                    Description = LocalizedText.Null
                                } ,
                                new Argument() {
                                    Name = "PublicKey",
                                    DataType = NodeId.Create(Opc.Ua.DataTypes.ByteString, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                                    ValueRank = ValueRanks.Scalar,
                                    ArrayDimensions = default,
                                    Description = LocalizedText.Null
                                } ,
                                new Argument() {
                                    Name = "SecurityPolicyUri",
                                    DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                                    ValueRank = ValueRanks.Scalar,
                                    ArrayDimensions = default,
                                    Description = LocalizedText.Null
                                } ,
                                new Argument() {
                                    Name = "RequestedRoles",
                                    DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                                    ValueRank = ValueRanks.OneDimension,
                                    ArrayDimensions = (ArrayOf<uint>)new uint[] {0},
                                    Description = LocalizedText.Null
                                } }), false);

            // In a type declaration, the argument list is Mandatory for the method.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Builds the OutputArguments property of StartRequest with identifier 195. It declares a
        /// single result, RequestId, of type NodeId.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateKeyCredentialManagementFolderType_ServiceName_Placeholder_StartRequest_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            variable.NodeId = NodeId.Create(195u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.NumericId = 195u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // As with InputArguments, the display name has an empty key and only the text
            // OutputArguments.
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.OneDimension;
            // ArrayDimensions {1} matches the single Argument entry in the value below.
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                                new Argument() {
                                    // RequestId is a scalar NodeId with no description.
                                    Name = "RequestId",
                                    DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                                    ValueRank = ValueRanks.Scalar,
                                    ArrayDimensions = default,
                                    Description = LocalizedText.Null
                                }
                            }), false);

            // The Mandatory rule applies only to the type declaration, in the same way as for
            // InputArguments.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }
        #endregion
    }
}
#pragma warning restore 108, 1591
