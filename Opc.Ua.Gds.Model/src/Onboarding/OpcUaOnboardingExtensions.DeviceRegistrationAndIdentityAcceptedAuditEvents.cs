/*
 * Builds OPC UA node-state objects for two onboarding audit event types as extension methods on
 * ISystemContext: one read-only property node for each field of DeviceRegistrationAuditEventType,
 * and the abstract DeviceIdentityAcceptedAuditEventType type node with its property children.
 * Every property factory follows one recipe: create the node under a given parent, give it a fixed
 * NodeId in the onboarding namespace resolved through the context's namespace table, mark it
 * scalar and read-only, and seed a placeholder value. The forInstance flag flows from the type
 * factory into each child, so the same code yields either a type declaration carrying modelling
 * rules or a plain instance copy.
 */
using System;
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.CompilerServices;

namespace Opc.Ua.Onboarding
{
    #region OpcUaOnboardingExtensions
    public static partial class OpcUaOnboardingExtensions
    {

        #region DeviceRegistrationAuditEventType UniversalNodeUtils
        #region DeviceRegistrationAuditEventType SourceName
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static PropertyState<string> CreateDeviceRegistrationAuditEventType_SourceName(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The generic argument fixes the CLR type of the property's value. The returned node
            // is attached to its parent by the caller, the way the type factory further down does
            // with AddChild.
            var variable = PropertyState<string>.With<VariantBuilder>(parent);
            variable.SymbolicName = "SourceName";
            // The numeric identifier is paired with the onboarding namespace URI and mapped to
            // that URI's index in context.NamespaceUris. The same number must appear in NumericId
            // two lines down, or the two identities of this node would disagree.
            variable.NodeId = NodeId.Create(1000003u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
            // Mirrors the identifier in the NodeId above; any edit to one of the two numbers must
            // be made to the other.
            variable.NumericId = 1000003u;
            // The browse name uses the core OPC UA namespace, not the onboarding one, so this
            // property carries the same qualified name as the base event field it represents.
            // GetIndexOrAppend adds the URI to the context's table when it is absent, so this call
            // can grow that table.
            variable.BrowseName = new QualifiedName("SourceName", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            // The resource key is borrowed from BaseEventType, so any translation of that base
            // field also applies here. The locale is empty, and "SourceName" is the text used when
            // no translation is found.
            variable.DisplayName = new LocalizedText("BaseEventType_SourceName_DisplayName", String.Empty, "SourceName");
            // No attribute of this node can be written through the write mask, and the per-user
            // mask below matches it, so clients cannot rename or otherwise change the node's
            // metadata.
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(ReferenceTypes.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(DataTypes.String, Namespaces.OpcUa, context.NamespaceUris);
            // A value rank of -1 means the value is a single string rather than an array.
            variable.ValueRank = -1;
            // Clients can only read the current value. Because history access is not granted,
            // Historizing is set to false further down to match.
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // default(string) is null. This serves only as a placeholder until an event is filled
            // in and gives the value slot its type.
            variable.WrappedValue = Variant.From(default(string));

            // When a type declaration is built (forInstance false), the Mandatory modelling rule
            // tells instantiation that every event of this type must carry the property. An
            // instance copy leaves ModellingRuleId unset.
            if (!forInstance)
            {
                variable.ModellingRuleId = ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        #endregion
        #region DeviceRegistrationAuditEventType Time
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateDeviceRegistrationAuditEventType_Time(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Same recipe as SourceName, typed as DateTimeUtc so the value slot matches the
            // UtcTime data type set below.
            var variable = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
            variable.SymbolicName = "Time";
            // Each property factory has its own fixed number, so nodes from different factories
            // never share a NodeId. Calling this factory twice, however, gives two objects with
            // the same NodeId.
            variable.NodeId = NodeId.Create(1000004u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1000004u;
            variable.BrowseName = new QualifiedName("Time", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("BaseEventType_Time_DisplayName", String.Empty, "Time");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(ReferenceTypes.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
            // The data type is the core UtcTime node, resolved in the OPC UA namespace like the
            // type definition and reference type above.
            variable.DataType = NodeId.Create(DataTypes.UtcTime, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = -1;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // DateTimeUtc.MinValue serves as the "not set" placeholder for time fields, because
            // DateTimeUtc is a value type and cannot be null.
            variable.WrappedValue = Variant.From(DateTimeUtc.MinValue);

            if (!forInstance)
            {
                variable.ModellingRuleId = ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        #endregion
        #region DeviceRegistrationAuditEventType ReceiveTime
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateDeviceRegistrationAuditEventType_ReceiveTime(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Structurally identical to the Time factory. Only the symbolic name, identifiers and
            // display key differ, so the two nodes are told apart by BrowseName and NodeId alone.
            var variable = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
            variable.SymbolicName = "ReceiveTime";
            // Uses its own numeric identifier, which is repeated in NumericId below.
            variable.NodeId = NodeId.Create(1000005u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1000005u;
            variable.BrowseName = new QualifiedName("ReceiveTime", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("BaseEventType_ReceiveTime_DisplayName", String.Empty, "ReceiveTime");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(ReferenceTypes.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(DataTypes.UtcTime, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = -1;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Starts at the same minimum-time placeholder as Time until an event supplies a
            // receive time.
            variable.WrappedValue = Variant.From(DateTimeUtc.MinValue);

            if (!forInstance)
            {
                variable.ModellingRuleId = ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        #endregion
        #region DeviceRegistrationAuditEventType Message
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static PropertyState<LocalizedText> CreateDeviceRegistrationAuditEventType_Message(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The value slot is LocalizedText, so the message can carry a locale along with its
            // text.
            var variable = PropertyState<LocalizedText>.With<VariantBuilder>(parent);
            variable.SymbolicName = "Message";
            variable.NodeId = NodeId.Create(1000007u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1000007u;
            variable.BrowseName = new QualifiedName("Message", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("BaseEventType_Message_DisplayName", String.Empty, "Message");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(ReferenceTypes.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
            // Data type and CLR type must describe the same kind of value: LocalizedText in both
            // places.
            variable.DataType = NodeId.Create(DataTypes.LocalizedText, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = -1;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // LocalizedText.Null is the empty placeholder for the message until an event is
            // populated.
            variable.WrappedValue = Variant.From(LocalizedText.Null);

            if (!forInstance)
            {
                variable.ModellingRuleId = ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        #endregion
        #region DeviceRegistrationAuditEventType Severity
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static PropertyState<ushort> CreateDeviceRegistrationAuditEventType_Severity(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Typed as ushort so the value slot lines up with the UInt16 data type set below.
            var variable = PropertyState<ushort>.With<VariantBuilder>(parent);
            variable.SymbolicName = "Severity";
            variable.NodeId = NodeId.Create(1000008u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1000008u;
            variable.BrowseName = new QualifiedName("Severity", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("BaseEventType_Severity_DisplayName", String.Empty, "Severity");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(ReferenceTypes.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
            // UInt16 data type. Values outside 0 to 65535 cannot be stored in this property.
            variable.DataType = NodeId.Create(DataTypes.UInt16, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = -1;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The cast matters because a bare 0 literal is an int. Without the cast, the
            // placeholder variant would not carry the ushort that the declared UInt16 data type
            // expects.
            variable.WrappedValue = Variant.From((ushort)0);

            if (!forInstance)
            {
                variable.ModellingRuleId = ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        #endregion
        #region DeviceRegistrationAuditEventType ActionTimeStamp
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateDeviceRegistrationAuditEventType_ActionTimeStamp(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Begins the properties that come from the audit event base rather than from the
            // generic event base, as the display keys below show.
            var variable = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
            variable.SymbolicName = "ActionTimeStamp";
            variable.NodeId = NodeId.Create(1000013u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1000013u;
            variable.BrowseName = new QualifiedName("ActionTimeStamp", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            // The display key comes from AuditEventType instead of BaseEventType, which marks
            // ActionTimeStamp as an audit-level field. The browse name is still in the core
            // namespace.
            variable.DisplayName = new LocalizedText("AuditEventType_ActionTimeStamp_DisplayName", String.Empty, "ActionTimeStamp");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(ReferenceTypes.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
            // UtcTime again. The placeholder below is the same minimum time used for Time and
            // ReceiveTime.
            variable.DataType = NodeId.Create(DataTypes.UtcTime, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = -1;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            variable.WrappedValue = Variant.From(DateTimeUtc.MinValue);

            if (!forInstance)
            {
                variable.ModellingRuleId = ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        #endregion
        #region DeviceRegistrationAuditEventType Status
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static PropertyState<bool> CreateDeviceRegistrationAuditEventType_Status(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // A boolean property whose value is the success flag of the audited action.
            var variable = PropertyState<bool>.With<VariantBuilder>(parent);
            variable.SymbolicName = "Status";
            variable.NodeId = NodeId.Create(1000014u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1000014u;
            variable.BrowseName = new QualifiedName("Status", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("AuditEventType_Status_DisplayName", String.Empty, "Status");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(ReferenceTypes.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
            // The Boolean data type paired with the bool generic argument above.
            variable.DataType = NodeId.Create(DataTypes.Boolean, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = -1;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // default(bool) is false, so a freshly created node reports false until a real status
            // is written.
            variable.WrappedValue = Variant.From(default(bool));

            if (!forInstance)
            {
                variable.ModellingRuleId = ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        #endregion
        #region DeviceRegistrationAuditEventType ServerId
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static PropertyState<string> CreateDeviceRegistrationAuditEventType_ServerId(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // A string property taken from the audit event base. Its identifier and browse name
            // follow the same pattern as the other audit fields.
            var variable = PropertyState<string>.With<VariantBuilder>(parent);
            variable.SymbolicName = "ServerId";
            variable.NodeId = NodeId.Create(1000015u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1000015u;
            variable.BrowseName = new QualifiedName("ServerId", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("AuditEventType_ServerId_DisplayName", String.Empty, "ServerId");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(ReferenceTypes.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
            // The plain String data type, unlike ProductInstanceUri, which uses the UriString
            // subtype.
            variable.DataType = NodeId.Create(DataTypes.String, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = -1;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // A null string placeholder, as in the other string properties here.
            variable.WrappedValue = Variant.From(default(string));

            if (!forInstance)
            {
                variable.ModellingRuleId = ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        #endregion
        #region DeviceRegistrationAuditEventType ClientAuditEntryId
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static PropertyState<string> CreateDeviceRegistrationAuditEventType_ClientAuditEntryId(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Another inherited audit string field. Only the name, identifier and display key set
            // it apart from ServerId.
            var variable = PropertyState<string>.With<VariantBuilder>(parent);
            // The symbolic name matches the browse name text, so both lookups by code name and
            // browsing resolve to the same member.
            variable.SymbolicName = "ClientAuditEntryId";
            variable.NodeId = NodeId.Create(1000016u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1000016u;
            variable.BrowseName = new QualifiedName("ClientAuditEntryId", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("AuditEventType_ClientAuditEntryId_DisplayName", String.Empty, "ClientAuditEntryId");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(ReferenceTypes.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(DataTypes.String, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = -1;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Starts as null. The value is expected to be supplied when the event is raised.
            variable.WrappedValue = Variant.From(default(string));

            if (!forInstance)
            {
                variable.ModellingRuleId = ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        #endregion
        #region DeviceRegistrationAuditEventType ClientUserId
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static PropertyState<string> CreateDeviceRegistrationAuditEventType_ClientUserId(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The last inherited audit field. It follows the same layout as ClientAuditEntryId.
            var variable = PropertyState<string>.With<VariantBuilder>(parent);
            // The symbolic name is the same text as the browse name set below.
            variable.SymbolicName = "ClientUserId";
            variable.NodeId = NodeId.Create(1000017u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1000017u;
            variable.BrowseName = new QualifiedName("ClientUserId", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("AuditEventType_ClientUserId_DisplayName", String.Empty, "ClientUserId");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(ReferenceTypes.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(DataTypes.String, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = -1;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Null placeholder, typed as string through the generic argument.
            variable.WrappedValue = Variant.From(default(string));

            if (!forInstance)
            {
                variable.ModellingRuleId = ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        #endregion
        #region DeviceRegistrationAuditEventType ProductInstanceUri
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static PropertyState<string> CreateDeviceRegistrationAuditEventType_ProductInstanceUri(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The only DeviceRegistrationAuditEventType property here that the onboarding model
            // declares itself rather than inheriting from a core event type.
            var variable = PropertyState<string>.With<VariantBuilder>(parent);
            variable.SymbolicName = "ProductInstanceUri";
            // Its numeric identifier follows a different numbering than the inherited fields
            // above. The number is given as it stands and must match NumericId below.
            variable.NodeId = NodeId.Create(1532u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1532u;
            // Because this field belongs to the onboarding model, its browse name is qualified
            // with the onboarding namespace instead of the core OPC UA one. Clients must use that
            // namespace index when browsing for it.
            variable.BrowseName = new QualifiedName("ProductInstanceUri", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            // The display key is under DeviceRegistrationAuditEventType, not a base event type.
            variable.DisplayName = new LocalizedText("DeviceRegistrationAuditEventType_ProductInstanceUri_DisplayName", String.Empty, "ProductInstanceUri");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(ReferenceTypes.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
            // The data type is UriString, which is carried as a .NET string, so the generic
            // argument stays string.
            variable.DataType = NodeId.Create(DataTypes.UriString, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = -1;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Null placeholder until an event supplies the product instance URI.
            variable.WrappedValue = Variant.From(default(string));

            if (!forInstance)
            {
                variable.ModellingRuleId = ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        #endregion
        #endregion

        #region DeviceIdentityAcceptedAuditEventType UniversalNodeUtils
        #region DeviceIdentityAcceptedAuditEventType
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static BaseObjectTypeState CreateDeviceIdentityAcceptedAuditEventType(
            this ISystemContext context,
            bool forInstance = false)
        {
            // Builds an object type node rather than a property. Its children are created and
            // attached below, each with this node as parent.
            var type = new BaseObjectTypeState();
            type.SymbolicName = "DeviceIdentityAcceptedAuditEventType";
            // The type's own NodeId in the onboarding namespace. Its browse name is in the same
            // namespace, because the type is defined by this model.
            type.NodeId = NodeId.Create(1533u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            type.BrowseName = new QualifiedName("DeviceIdentityAcceptedAuditEventType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            type.DisplayName = new LocalizedText("DeviceIdentityAcceptedAuditEventType_DisplayName", String.Empty, "DeviceIdentityAcceptedAuditEventType");
            type.WriteMask = AttributeWriteMask.None;
            type.UserWriteMask = AttributeWriteMask.None;
            // The supertype is another node in the onboarding namespace, so this type inherits
            // from an onboarding type rather than directly from a core event type.
            type.SuperTypeId = NodeId.Create(1517u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // The type is abstract, so events are raised with concrete subtypes rather than with
            // this type directly.
            type.IsAbstract = true;
            // Records which specification part defines the type. It is informational metadata on
            // the node.
            type.Specification = "Part21";

            // initialize child nodes.
            type.AddChild(context.CreateDeviceIdentityAcceptedAuditEventType_EventId(type, forInstance));
            // Children are added in a fixed order: generic event fields first, then audit fields,
            // then the onboarding-specific ones. Each child gets this node as parent and the same
            // forInstance flag, so the children's modelling rules follow the type's mode.
            type.AddChild(context.CreateDeviceIdentityAcceptedAuditEventType_EventType(type, forInstance));
            type.AddChild(context.CreateDeviceIdentityAcceptedAuditEventType_SourceNode(type, forInstance));
            type.AddChild(context.CreateDeviceIdentityAcceptedAuditEventType_SourceName(type, forInstance));
            type.AddChild(context.CreateDeviceIdentityAcceptedAuditEventType_Time(type, forInstance));
            type.AddChild(context.CreateDeviceIdentityAcceptedAuditEventType_ReceiveTime(type, forInstance));
            type.AddChild(context.CreateDeviceIdentityAcceptedAuditEventType_Message(type, forInstance));
            type.AddChild(context.CreateDeviceIdentityAcceptedAuditEventType_Severity(type, forInstance));
            type.AddChild(context.CreateDeviceIdentityAcceptedAuditEventType_ActionTimeStamp(type, forInstance));
            type.AddChild(context.CreateDeviceIdentityAcceptedAuditEventType_Status(type, forInstance));
            type.AddChild(context.CreateDeviceIdentityAcceptedAuditEventType_ServerId(type, forInstance));
            type.AddChild(context.CreateDeviceIdentityAcceptedAuditEventType_ClientAuditEntryId(type, forInstance));
            type.AddChild(context.CreateDeviceIdentityAcceptedAuditEventType_ClientUserId(type, forInstance));
            type.AddChild(context.CreateDeviceIdentityAcceptedAuditEventType_ProductInstanceUri(type, forInstance));
            type.AddChild(context.CreateDeviceIdentityAcceptedAuditEventType_Certificate(type, forInstance));
            type.AddChild(context.CreateDeviceIdentityAcceptedAuditEventType_Ticket(type, forInstance));
            // The last child added. After this the node carries its full property set.
            type.AddChild(context.CreateDeviceIdentityAcceptedAuditEventType_Composite(type, forInstance));

            // Only a type declaration is flagged as part of the type hierarchy. An instance copy
            // built with forInstance true is not.
            if (!forInstance)
            {
                // Set after the children are attached. The flag belongs to the type node itself
                // and is not passed down to the properties.
                type.IsPartOfTypeHierarchy = true;
            }

            return type;
        }

        #endregion
        #region DeviceIdentityAcceptedAuditEventType EventId
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static PropertyState<Opc.Ua.ByteString> CreateDeviceIdentityAcceptedAuditEventType_EventId(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Typed as ByteString, the raw-bytes type used for event identifiers.
            var variable = PropertyState<Opc.Ua.ByteString>.With<VariantBuilder>(parent);
            variable.SymbolicName = "EventId";
            // The numeric identifier continues the same range as the registration event properties
            // but is distinct from all of them.
            variable.NodeId = NodeId.Create(1000019u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1000019u;
            variable.BrowseName = new QualifiedName("EventId", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("BaseEventType_EventId_DisplayName", String.Empty, "EventId");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(ReferenceTypes.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
            // The ByteString data type, paired with the Opc.Ua.ByteString generic argument.
            variable.DataType = NodeId.Create(DataTypes.ByteString, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = -1;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Seeded with an empty byte string rather than null, so the value slot holds a typed,
            // zero-length value.
            variable.WrappedValue = Variant.From(Opc.Ua.ByteString.Empty);

            if (!forInstance)
            {
                variable.ModellingRuleId = ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        #endregion
        #region DeviceIdentityAcceptedAuditEventType EventType
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static PropertyState<Opc.Ua.NodeId> CreateDeviceIdentityAcceptedAuditEventType_EventType(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The value slot holds a NodeId, the identifier of the concrete event type when an
            // event is raised.
            var variable = PropertyState<Opc.Ua.NodeId>.With<VariantBuilder>(parent);
            variable.SymbolicName = "EventType";
            variable.NodeId = NodeId.Create(1000020u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1000020u;
            variable.BrowseName = new QualifiedName("EventType", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("BaseEventType_EventType_DisplayName", String.Empty, "EventType");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(ReferenceTypes.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
            // The NodeId data type. Note that here NodeId names both the property's value type and
            // the kind of the node's own identifier.
            variable.DataType = NodeId.Create(DataTypes.NodeId, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = -1;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // NodeId.Null is the placeholder until the concrete event type is assigned.
            variable.WrappedValue = Variant.From(Opc.Ua.NodeId.Null);

            if (!forInstance)
            {
                variable.ModellingRuleId = ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        #endregion
        #region DeviceIdentityAcceptedAuditEventType SourceNode
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static PropertyState<Opc.Ua.NodeId> CreateDeviceIdentityAcceptedAuditEventType_SourceNode(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Same shape as EventType. The two are told apart only by name, identifier and display
            // key.
            var variable = PropertyState<Opc.Ua.NodeId>.With<VariantBuilder>(parent);
            variable.SymbolicName = "SourceNode";
            // Its own numeric identifier, distinct from EventType's, which it otherwise mirrors.
            variable.NodeId = NodeId.Create(1000021u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1000021u;
            variable.BrowseName = new QualifiedName("SourceNode", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("BaseEventType_SourceNode_DisplayName", String.Empty, "SourceNode");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(ReferenceTypes.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(DataTypes.NodeId, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = -1;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Null NodeId placeholder until a source node is set.
            variable.WrappedValue = Variant.From(Opc.Ua.NodeId.Null);

            if (!forInstance)
            {
                variable.ModellingRuleId = ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        #endregion
        #region DeviceIdentityAcceptedAuditEventType SourceName
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static PropertyState<string> CreateDeviceIdentityAcceptedAuditEventType_SourceName(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Same browse name and settings as the SourceName factory for
            // DeviceRegistrationAuditEventType, but with a different NodeId, so the two event
            // types' SourceName properties do not collide in one address space.
            var variable = PropertyState<string>.With<VariantBuilder>(parent);
            variable.SymbolicName = "SourceName";
            // This identifier differs from the one used by the registration event's SourceName
            // factory. Each owning type gets its own node.
            variable.NodeId = NodeId.Create(1000022u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1000022u;
            variable.BrowseName = new QualifiedName("SourceName", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("BaseEventType_SourceName_DisplayName", String.Empty, "SourceName");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(ReferenceTypes.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(DataTypes.String, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = -1;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Null string placeholder, as in the registration event's SourceName.
            variable.WrappedValue = Variant.From(default(string));

            // As with every factory here, the Mandatory rule is applied only when the type
            // declaration is built.
            if (!forInstance)
            {
                variable.ModellingRuleId = ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        #endregion
        #endregion

    }
    #endregion
}
