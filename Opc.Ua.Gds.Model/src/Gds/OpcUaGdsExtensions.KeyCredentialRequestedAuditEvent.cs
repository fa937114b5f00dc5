/*
 * Builds the node tree for the KeyCredentialRequestedAuditEventType object type: one type node in
 * the GDS namespace plus one property node for each event field it carries. The type builder
 * creates a BaseObjectTypeState and sets its identity, supertype and role permissions. It then
 * calls one builder per field, passing itself as the parent, and attaches each returned property
 * with AddChild. Each property builder shown here returns a read-only property with a fixed
 * GDS-namespace NodeId, a BrowseName in the base UA namespace and an empty value of the matching
 * type. The forInstance flag is passed from the type builder to every child call; when it is false
 * the type is marked as part of the type hierarchy and these properties get the Mandatory
 * modelling rule. Every namespace URI is resolved through the caller's context.NamespaceUris
 * table, which GetIndexOrAppend can extend.
 */
#pragma warning disable 1591 // Disable warnings about missing XML Code Comments, as this is generated code.

using System;
using Opc.Ua;

namespace Opc.Ua.Gds
{
    public static partial class OpcUaGdsExtensions
    {
        #region KeyCredentialRequestedAuditEventType Support

        /// <summary>
        /// Creates a new KeyCredentialRequestedAuditEventType instance.
        /// </summary>
        internal static BaseObjectTypeState CreateKeyCredentialRequestedAuditEventType(this ISystemContext context, bool forInstance = false)
        {
            // The type node starts empty and is filled in attribute by attribute. This method does
            // not register it anywhere, so the caller receives the finished tree and decides where
            // it goes.
            var state = new BaseObjectTypeState();

            // SymbolicName is the bare type name with no namespace. The NodeId and BrowseName set
            // next carry the namespace.
            state.SymbolicName = "KeyCredentialRequestedAuditEventType";
            // NodeId.Create pairs the numeric id 1039 with the GDS namespace URI and looks the URI
            // up in context.NamespaceUris. The same node can therefore end up with a different
            // namespace index on servers whose tables are ordered differently.
            state.NodeId = NodeId.Create(1039, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // GetIndexOrAppend returns the index of the GDS URI and appends the URI first if the
            // table lacks it. Building this type can therefore grow the caller's namespace table
            // as a side effect.
            state.BrowseName = new QualifiedName("KeyCredentialRequestedAuditEventType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            // The display name is made from a translation key, an empty locale and the default
            // text, which here is the type name itself.
            state.DisplayName = new LocalizedText("KeyCredentialRequestedAuditEventType_DisplayName", string.Empty, "KeyCredentialRequestedAuditEventType");
            // With WriteMask and UserWriteMask both None, no attribute of the type node is
            // writable through the attribute mask, for any user.
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            // Unlike the type's own NodeId, the supertype id 18011 is resolved against the base UA
            // namespace URI, not the GDS one.
            state.SuperTypeId = NodeId.Create(18011u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // IsAbstract false means this is a concrete type, not one that only exists to be
            // subtyped.
            state.IsAbstract = false;

            // Each role entry carries a permission bitmask built by OR-ing PermissionType flags
            // cast to uint. Anonymous gets Browse and Read, while SecurityAdmin also gets
            // ReceiveEvents, so of the two roles listed only SecurityAdmin is granted event
            // delivery. Both role ids are qualified by the base UA namespace, which is appended to
            // the table if absent.
            state.RolePermissions = (ArrayOf<RolePermissionType>)new RolePermissionType[]
            {
                new RolePermissionType() { RoleId = new NodeId(Opc.Ua.ObjectIds.WellKnownRole_Anonymous, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")), Permissions = (uint)PermissionType.Browse | (uint)PermissionType.Read },
            new RolePermissionType() { RoleId = new NodeId(Opc.Ua.ObjectIds.WellKnownRole_SecurityAdmin, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")), Permissions = (uint)PermissionType.Browse | (uint)PermissionType.Read | (uint)PermissionType.ReceiveEvents },
            };

            // Each builder receives the new type node as its parent and the same forInstance flag,
            // and its result is attached at once. Because the calls run in this fixed sequence,
            // the children are added in this order, beginning with EventId.
            state.AddChild(CreateKeyCredentialRequestedAuditEventType_EventId(context, state, forInstance));
            state.AddChild(CreateKeyCredentialRequestedAuditEventType_EventType(context, state, forInstance));
            state.AddChild(CreateKeyCredentialRequestedAuditEventType_SourceNode(context, state, forInstance));
            state.AddChild(CreateKeyCredentialRequestedAuditEventType_SourceName(context, state, forInstance));
            state.AddChild(CreateKeyCredentialRequestedAuditEventType_Time(context, state, forInstance));
            state.AddChild(CreateKeyCredentialRequestedAuditEventType_ReceiveTime(context, state, forInstance));
            state.AddChild(CreateKeyCredentialRequestedAuditEventType_Message(context, state, forInstance));
            state.AddChild(CreateKeyCredentialRequestedAuditEventType_Severity(context, state, forInstance));
            // From ActionTimeStamp on, the display-name keys use the AuditEventType_ prefix
            // instead of BaseEventType_, and MethodId and InputArguments use
            // AuditUpdateMethodEventType_. The translation keys are therefore shared under those
            // prefixes rather than built from this type's name.
            state.AddChild(CreateKeyCredentialRequestedAuditEventType_ActionTimeStamp(context, state, forInstance));
            state.AddChild(CreateKeyCredentialRequestedAuditEventType_Status(context, state, forInstance));
            state.AddChild(CreateKeyCredentialRequestedAuditEventType_ServerId(context, state, forInstance));
            state.AddChild(CreateKeyCredentialRequestedAuditEventType_ClientAuditEntryId(context, state, forInstance));
            state.AddChild(CreateKeyCredentialRequestedAuditEventType_ClientUserId(context, state, forInstance));
            state.AddChild(CreateKeyCredentialRequestedAuditEventType_MethodId(context, state, forInstance));
            state.AddChild(CreateKeyCredentialRequestedAuditEventType_InputArguments(context, state, forInstance));
            // ResourceUri is attached last and gets the same parent and forInstance flag as the
            // other children.
            state.AddChild(CreateKeyCredentialRequestedAuditEventType_ResourceUri(context, state, forInstance));

            // Only a type-definition build (forInstance false) sets IsPartOfTypeHierarchy. An
            // instance build leaves that flag as it was.
            if (!forInstance)
            {
                state.IsPartOfTypeHierarchy = true;
            }

            // The returned node already has all sixteen children attached.
            return state;
        }

        /// <summary>
        /// Creates a new EventId property for KeyCredentialRequestedAuditEventType instance.
        /// </summary>
        internal static PropertyState<ByteString> CreateKeyCredentialRequestedAuditEventType_EventId(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // With<VariantBuilder>(parent) creates the property already linked to the given
            // parent. The generic argument ByteString fixes the CLR type of the value and is
            // matched by the DataType set below.
            var state = PropertyState<ByteString>.With<VariantBuilder>(parent);

            state.SymbolicName = "EventId";
            // The NodeId is in the GDS namespace, but the BrowseName below is in the base UA
            // namespace. The node is thus identified as this type's own property while being
            // browsed under the standard field name.
            state.NodeId = NodeId.Create(1000124, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // The PropertyType type definition, together with the HasProperty reference type set
            // further down, makes this node a property rather than a component variable.
            state.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // NumericId repeats the numeric part of the NodeId, 1000124. Keep the two equal when
            // editing either one.
            state.NumericId = 1000124;
            state.BrowseName = new QualifiedName("EventId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The translation key names BaseEventType, not this type, so this field shares its
            // localized name with other event types that use the same key.
            state.DisplayName = new LocalizedText("BaseEventType_EventId_DisplayName", string.Empty, "EventId");
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            state.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // A DataType of ByteString in the base UA namespace agrees with the
            // PropertyState<ByteString> generic argument.
            state.DataType = NodeId.Create(Opc.Ua.DataTypes.ByteString, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // ValueRank Scalar means the value is a single byte string, not an array of them.
            state.ValueRank = ValueRanks.Scalar;
            // CurrentRead allows reading the current value only, with no write and no history
            // read. UserAccessLevel repeats it, so per-user rights are no broader.
            state.AccessLevel = AccessLevels.CurrentRead;
            state.UserAccessLevel = AccessLevels.CurrentRead;
            // A MinimumSamplingInterval of 0 sets no lower bound on how often the value may be
            // sampled.
            state.MinimumSamplingInterval = 0;
            // Historizing false agrees with the access level, which grants no history access.
            state.Historizing = false;
            // The initial value is ByteString.Empty rather than null, so a read before any event
            // data is set returns a zero-length byte string.
            state.WrappedValue = Variant.From(ByteString.Empty);

            // The modelling rule describes how instances are made from the type. It is therefore
            // set only when building the type definition and left unset on instance copies.
            if (!forInstance)
            {
                // new NodeId with no namespace argument yields an id in namespace index 0, the
                // base UA namespace, unlike the ids above that are resolved through the context.
                state.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return state;
        }

        /// <summary>
        /// Creates a new EventType property for KeyCredentialRequestedAuditEventType instance.
        /// </summary>
        internal static PropertyState<NodeId> CreateKeyCredentialRequestedAuditEventType_EventType(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // The generic argument is NodeId, because this property's value is itself a node
            // identifier.
            var state = PropertyState<NodeId>.With<VariantBuilder>(parent);

            state.SymbolicName = "EventType";
            // The id 1000125 directly follows EventId's 1000124, and the matching NumericId below
            // must hold the same number.
            state.NodeId = NodeId.Create(1000125, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            state.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.NumericId = 1000125;
            state.BrowseName = new QualifiedName("EventType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            state.DisplayName = new LocalizedText("BaseEventType_EventType_DisplayName", string.Empty, "EventType");
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            state.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // A DataType of NodeId agrees with PropertyState<NodeId>, so clients read the value as
            // an identifier rather than as text.
            state.DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.ValueRank = ValueRanks.Scalar;
            state.AccessLevel = AccessLevels.CurrentRead;
            state.UserAccessLevel = AccessLevels.CurrentRead;
            state.MinimumSamplingInterval = 0;
            state.Historizing = false;
            // The initial value is NodeId.Null, so the field reads as an empty identifier until an
            // event sets it.
            state.WrappedValue = Variant.From(NodeId.Null);

            if (!forInstance)
            {
                // As with EventId, Mandatory is set only on the type-definition build.
                state.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return state;
        }

        /// <summary>
        /// Creates a new SourceNode property for KeyCredentialRequestedAuditEventType instance.
        /// </summary>
        internal static PropertyState<NodeId> CreateKeyCredentialRequestedAuditEventType_SourceNode(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // This property shares the NodeId value type with EventType but has its own node id
            // and browse name.
            var state = PropertyState<NodeId>.With<VariantBuilder>(parent);

            state.SymbolicName = "SourceNode";
            // Id 1000126 continues the sequence; 1000124 through 1000129 are contiguous.
            state.NodeId = NodeId.Create(1000126, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            state.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.NumericId = 1000126;
            state.BrowseName = new QualifiedName("SourceNode", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            state.DisplayName = new LocalizedText("BaseEventType_SourceNode_DisplayName", string.Empty, "SourceNode");
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            state.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // The DataType NodeId matches the generic argument, so the value is the identifier of
            // a node, not its name.
            state.DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.ValueRank = ValueRanks.Scalar;
            state.AccessLevel = AccessLevels.CurrentRead;
            state.UserAccessLevel = AccessLevels.CurrentRead;
            state.MinimumSamplingInterval = 0;
            state.Historizing = false;
            // NodeId.Null as the initial value means no source node is referenced until one is
            // assigned.
            state.WrappedValue = Variant.From(NodeId.Null);

            if (!forInstance)
            {
                state.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return state;
        }

        /// <summary>
        /// Creates a new SourceName property for KeyCredentialRequestedAuditEventType instance.
        /// </summary>
        internal static PropertyState<string> CreateKeyCredentialRequestedAuditEventType_SourceName(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // String-valued property; its initial value is null rather than an empty string.
            var state = PropertyState<string>.With<VariantBuilder>(parent);

            state.SymbolicName = "SourceName";
            // Id 1000127; NumericId below must stay equal to it.
            state.NodeId = NodeId.Create(1000127, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            state.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.NumericId = 1000127;
            state.BrowseName = new QualifiedName("SourceName", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            state.DisplayName = new LocalizedText("BaseEventType_SourceName_DisplayName", string.Empty, "SourceName");
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            state.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // The DataType String in the base UA namespace matches the generic string argument.
            state.DataType = NodeId.Create(Opc.Ua.DataTypes.String, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.ValueRank = ValueRanks.Scalar;
            state.AccessLevel = AccessLevels.CurrentRead;
            state.UserAccessLevel = AccessLevels.CurrentRead;
            state.MinimumSamplingInterval = 0;
            state.Historizing = false;
            // The (string) cast picks the string overload of Variant.From; a bare null literal
            // would be ambiguous among reference-type overloads. The resulting initial value is a
            // null string, not "".
            state.WrappedValue = Variant.From((string)null);

            if (!forInstance)
            {
                state.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return state;
        }

        /// <summary>
        /// Creates a new Time property for KeyCredentialRequestedAuditEventType instance.
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateKeyCredentialRequestedAuditEventType_Time(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Time values use DateTimeUtc, and the DataType below is UtcTime.
            var state = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);

            state.SymbolicName = "Time";
            // Id 1000128 is the last of the time-related ids before ReceiveTime's 1000129.
            state.NodeId = NodeId.Create(1000128, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            state.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.NumericId = 1000128;
            state.BrowseName = new QualifiedName("Time", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            state.DisplayName = new LocalizedText("BaseEventType_Time_DisplayName", string.Empty, "Time");
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            state.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // UtcTime is the DataType for this timestamp, matching the DateTimeUtc generic
            // argument.
            state.DataType = NodeId.Create(Opc.Ua.DataTypes.UtcTime, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.ValueRank = ValueRanks.Scalar;
            state.AccessLevel = AccessLevels.CurrentRead;
            state.UserAccessLevel = AccessLevels.CurrentRead;
            state.MinimumSamplingInterval = 0;
            state.Historizing = false;
            // DateTimeUtc.MinValue is the initial value, so an unset time reads as the earliest
            // representable instant rather than the current time.
            state.WrappedValue = Variant.From(DateTimeUtc.MinValue);

            if (!forInstance)
            {
                state.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return state;
        }

        /// <summary>
        /// Creates a new ReceiveTime property for KeyCredentialRequestedAuditEventType instance.
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateKeyCredentialRequestedAuditEventType_ReceiveTime(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // This is the second timestamp property, with the same value type and initial value as
            // Time.
            var state = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);

            state.SymbolicName = "ReceiveTime";
            // After 1000129 the numbering skips 1000130, and Message uses 1000131. Ids in this
            // file are not sequential, so never derive one from the previous one.
            state.NodeId = NodeId.Create(1000129, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            state.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.NumericId = 1000129;
            state.BrowseName = new QualifiedName("ReceiveTime", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            state.DisplayName = new LocalizedText("BaseEventType_ReceiveTime_DisplayName", string.Empty, "ReceiveTime");
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            state.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.DataType = NodeId.Create(Opc.Ua.DataTypes.UtcTime, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.ValueRank = ValueRanks.Scalar;
            state.AccessLevel = AccessLevels.CurrentRead;
            state.UserAccessLevel = AccessLevels.CurrentRead;
            state.MinimumSamplingInterval = 0;
            state.Historizing = false;
            // Like Time, the value starts at DateTimeUtc.MinValue until an event supplies a real
            // timestamp.
            state.WrappedValue = Variant.From(DateTimeUtc.MinValue);

            if (!forInstance)
            {
                state.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return state;
        }

        /// <summary>
        /// Creates a new Message property for KeyCredentialRequestedAuditEventType instance.
        /// </summary>
        internal static PropertyState<LocalizedText> CreateKeyCredentialRequestedAuditEventType_Message(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // The value is a LocalizedText, so it can carry a locale along with the text.
            var state = PropertyState<LocalizedText>.With<VariantBuilder>(parent);

            state.SymbolicName = "Message";
            // Id 1000131; 1000130 is not used by any property built here.
            state.NodeId = NodeId.Create(1000131, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            state.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.NumericId = 1000131;
            state.BrowseName = new QualifiedName("Message", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            state.DisplayName = new LocalizedText("BaseEventType_Message_DisplayName", string.Empty, "Message");
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            state.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // A DataType of LocalizedText matches the generic argument.
            state.DataType = NodeId.Create(Opc.Ua.DataTypes.LocalizedText, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.ValueRank = ValueRanks.Scalar;
            state.AccessLevel = AccessLevels.CurrentRead;
            state.UserAccessLevel = AccessLevels.CurrentRead;
            state.MinimumSamplingInterval = 0;
            state.Historizing = false;
            // LocalizedText.Null is the initial value, so Message starts with no text and no
            // locale.
            state.WrappedValue = Variant.From(LocalizedText.Null);

            if (!forInstance)
            {
                state.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return state;
        }

        /// <summary>
        /// Creates a new Severity property for KeyCredentialRequestedAuditEventType instance.
        /// </summary>
        internal static PropertyState<ushort> CreateKeyCredentialRequestedAuditEventType_Severity(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // The value type ushort holds values from 0 to 65535 and is matched by the UInt16
            // DataType below.
            var state = PropertyState<ushort>.With<VariantBuilder>(parent);

            state.SymbolicName = "Severity";
            // Id 1000132, after which the numbering jumps to 1000137 for ActionTimeStamp.
            state.NodeId = NodeId.Create(1000132, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            state.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.NumericId = 1000132;
            state.BrowseName = new QualifiedName("Severity", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            state.DisplayName = new LocalizedText("BaseEventType_Severity_DisplayName", string.Empty, "Severity");
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            state.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // The DataType UInt16 must agree with the ushort generic argument and the cast initial
            // value.
            state.DataType = NodeId.Create(Opc.Ua.DataTypes.UInt16, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.ValueRank = ValueRanks.Scalar;
            state.AccessLevel = AccessLevels.CurrentRead;
            state.UserAccessLevel = AccessLevels.CurrentRead;
            state.MinimumSamplingInterval = 0;
            state.Historizing = false;
            // The cast makes Variant.From store a UInt16; a bare 0 literal is an int and would
            // produce an Int32 variant that does not match the declared DataType.
            state.WrappedValue = Variant.From((ushort)0);

            if (!forInstance)
            {
                state.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return state;
        }

        /// <summary>
        /// Creates a new ActionTimeStamp property for KeyCredentialRequestedAuditEventType instance.
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateKeyCredentialRequestedAuditEventType_ActionTimeStamp(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // This third timestamp property uses the AuditEventType_ display-name prefix.
            var state = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);

            state.SymbolicName = "ActionTimeStamp";
            // Id 1000137 follows a gap after Severity's 1000132.
            state.NodeId = NodeId.Create(1000137, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            state.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.NumericId = 1000137;
            state.BrowseName = new QualifiedName("ActionTimeStamp", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            state.DisplayName = new LocalizedText("AuditEventType_ActionTimeStamp_DisplayName", string.Empty, "ActionTimeStamp");
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            state.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.DataType = NodeId.Create(Opc.Ua.DataTypes.UtcTime, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.ValueRank = ValueRanks.Scalar;
            state.AccessLevel = AccessLevels.CurrentRead;
            state.UserAccessLevel = AccessLevels.CurrentRead;
            state.MinimumSamplingInterval = 0;
            state.Historizing = false;
            // Like the other timestamps, it starts at DateTimeUtc.MinValue.
            state.WrappedValue = Variant.From(DateTimeUtc.MinValue);

            if (!forInstance)
            {
                state.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return state;
        }

        /// <summary>
        /// Creates a new Status property for KeyCredentialRequestedAuditEventType instance.
        /// </summary>
        internal static PropertyState<bool> CreateKeyCredentialRequestedAuditEventType_Status(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Boolean-valued property, matched by the Boolean DataType below.
            var state = PropertyState<bool>.With<VariantBuilder>(parent);

            state.SymbolicName = "Status";
            // Id 1000138, directly after ActionTimeStamp.
            state.NodeId = NodeId.Create(1000138, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            state.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.NumericId = 1000138;
            state.BrowseName = new QualifiedName("Status", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            state.DisplayName = new LocalizedText("AuditEventType_Status_DisplayName", string.Empty, "Status");
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            state.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // The DataType Boolean agrees with PropertyState<bool>.
            state.DataType = NodeId.Create(Opc.Ua.DataTypes.Boolean, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.ValueRank = ValueRanks.Scalar;
            state.AccessLevel = AccessLevels.CurrentRead;
            state.UserAccessLevel = AccessLevels.CurrentRead;
            state.MinimumSamplingInterval = 0;
            state.Historizing = false;
            // The initial value is false, so an event whose status is never assigned reads as
            // false.
            state.WrappedValue = Variant.From(false);

            if (!forInstance)
            {
                state.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return state;
        }

        /// <summary>
        /// Creates a new ServerId property for KeyCredentialRequestedAuditEventType instance.
        /// </summary>
        internal static PropertyState<string> CreateKeyCredentialRequestedAuditEventType_ServerId(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // This is the first of three consecutive string properties, ServerId,
            // ClientAuditEntryId and ClientUserId, that are configured identically apart from
            // their names and ids.
            var state = PropertyState<string>.With<VariantBuilder>(parent);

            state.SymbolicName = "ServerId";
            // Id 1000139; the next two string properties take 1000140 and 1000141.
            state.NodeId = NodeId.Create(1000139, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            state.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.NumericId = 1000139;
            state.BrowseName = new QualifiedName("ServerId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            state.DisplayName = new LocalizedText("AuditEventType_ServerId_DisplayName", string.Empty, "ServerId");
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            state.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.DataType = NodeId.Create(Opc.Ua.DataTypes.String, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.ValueRank = ValueRanks.Scalar;
            state.AccessLevel = AccessLevels.CurrentRead;
            state.UserAccessLevel = AccessLevels.CurrentRead;
            state.MinimumSamplingInterval = 0;
            state.Historizing = false;
            // As with SourceName, the cast picks the string overload of Variant.From and the
            // property starts as a null string.
            state.WrappedValue = Variant.From((string)null);

            if (!forInstance)
            {
                state.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return state;
        }

        /// <summary>
        /// Creates a new ClientAuditEntryId property for KeyCredentialRequestedAuditEventType instance.
        /// </summary>
        internal static PropertyState<string> CreateKeyCredentialRequestedAuditEventType_ClientAuditEntryId(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Same shape as ServerId: a read-only scalar string that starts as null.
            var state = PropertyState<string>.With<VariantBuilder>(parent);

            state.SymbolicName = "ClientAuditEntryId";
            // Id 1000140; the NumericId below repeats it.
            state.NodeId = NodeId.Create(1000140, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            state.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.NumericId = 1000140;
            state.BrowseName = new QualifiedName("ClientAuditEntryId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            state.DisplayName = new LocalizedText("AuditEventType_ClientAuditEntryId_DisplayName", string.Empty, "ClientAuditEntryId");
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            state.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.DataType = NodeId.Create(Opc.Ua.DataTypes.String, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.ValueRank = ValueRanks.Scalar;
            state.AccessLevel = AccessLevels.CurrentRead;
            state.UserAccessLevel = AccessLevels.CurrentRead;
            state.MinimumSamplingInterval = 0;
            state.Historizing = false;
            // The value starts as a null string rather than empty text.
            state.WrappedValue = Variant.From((string)null);

            if (!forInstance)
            {
                state.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return state;
        }

        /// <summary>
        /// Creates a new ClientUserId property for KeyCredentialRequestedAuditEventType instance.
        /// </summary>
        internal static PropertyState<string> CreateKeyCredentialRequestedAuditEventType_ClientUserId(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // The third string property in this run, with id 1000141.
            var state = PropertyState<string>.With<VariantBuilder>(parent);

            state.SymbolicName = "ClientUserId";
            // After 1000141 the numbering skips 1000142, and MethodId uses 1000143.
            state.NodeId = NodeId.Create(1000141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            state.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.NumericId = 1000141;
            state.BrowseName = new QualifiedName("ClientUserId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            state.DisplayName = new LocalizedText("AuditEventType_ClientUserId_DisplayName", string.Empty, "ClientUserId");
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            state.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.DataType = NodeId.Create(Opc.Ua.DataTypes.String, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.ValueRank = ValueRanks.Scalar;
            state.AccessLevel = AccessLevels.CurrentRead;
            state.UserAccessLevel = AccessLevels.CurrentRead;
            state.MinimumSamplingInterval = 0;
            state.Historizing = false;
            // The (string) cast again selects the string overload of Variant.From, and the value
            // starts as null.
            state.WrappedValue = Variant.From((string)null);

            if (!forInstance)
            {
                state.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return state;
        }

        /// <summary>
        /// Creates a new MethodId property for KeyCredentialRequestedAuditEventType instance.
        /// </summary>
        internal static PropertyState<NodeId> CreateKeyCredentialRequestedAuditEventType_MethodId(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // NodeId-valued property, built like EventType and SourceNode but with the
            // AuditUpdateMethodEventType_ display-name key.
            var state = PropertyState<NodeId>.With<VariantBuilder>(parent);

            state.SymbolicName = "MethodId";
            // Id 1000143; InputArguments skips 1000144 and uses 1000145.
            state.NodeId = NodeId.Create(1000143, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            state.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.NumericId = 1000143;
            state.BrowseName = new QualifiedName("MethodId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            state.DisplayName = new LocalizedText("AuditUpdateMethodEventType_MethodId_DisplayName", string.Empty, "MethodId");
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            state.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.ValueRank = ValueRanks.Scalar;
            state.AccessLevel = AccessLevels.CurrentRead;
            state.UserAccessLevel = AccessLevels.CurrentRead;
            state.MinimumSamplingInterval = 0;
            state.Historizing = false;
            // The initial value is NodeId.Null, so no method is referenced until one is assigned.
            state.WrappedValue = Variant.From(NodeId.Null);

            if (!forInstance)
            {
                state.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return state;
        }

        /// <summary>
        /// Creates a new InputArguments property for KeyCredentialRequestedAuditEventType instance.
        /// </summary>
        internal static PropertyState<ArrayOf<Variant>> CreateKeyCredentialRequestedAuditEventType_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // The only array property built here: its value is an ArrayOf<Variant>, so each
            // element carries its own type.
            var state = PropertyState<ArrayOf<Variant>>.With<VariantBuilder>(parent);

            state.SymbolicName = "InputArguments";
            // Id 1000145, the highest numeric id among the properties defined in this file.
            state.NodeId = NodeId.Create(1000145, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            state.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.NumericId = 1000145;
            state.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            state.DisplayName = new LocalizedText("AuditUpdateMethodEventType_InputArguments_DisplayName", string.Empty, "InputArguments");
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            state.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // BaseDataType as the DataType lets the elements be of any data type, which is why
            // each element is wrapped in a Variant.
            state.DataType = NodeId.Create(Opc.Ua.DataTypes.BaseDataType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // OneDimension declares the value as a one-dimensional array, unlike the Scalar rank
            // of every other property built here.
            state.ValueRank = ValueRanks.OneDimension;
            // A single ArrayDimensions entry of 0 declares one dimension whose length is not
            // fixed, so arrays of any length conform.
            state.ArrayDimensions = (ArrayOf<uint>)new uint[] { 0 };
            state.AccessLevel = AccessLevels.CurrentRead;
            state.UserAccessLevel = AccessLevels.CurrentRead;
            state.MinimumSamplingInterval = 0;
            state.Historizing = false;
            // The value starts as an empty array rather than null, so a read before assignment
            // returns zero elements.
            state.WrappedValue = Variant.From(ArrayOf.Empty<Variant>());

            if (!forInstance)
            {
                // As with the scalar properties, only the type-definition build marks
                // InputArguments Mandatory.
                state.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return state;
        }

        #endregion
    }
}
#pragma warning restore 1591
