/*
 * Builds OPC UA address-space nodes for the GDS information model: properties, methods, argument
 * lists, objects and object types, each returned to the caller fully populated. Every factory
 * takes the ISystemContext, so NodeIds and browse names resolve their namespace URIs through
 * context.NamespaceUris, and most also take the parent node that the result will belong to. The
 * forInstance flag selects between two uses. With false, the factory builds a type-level
 * declaration that carries a modelling rule. With true, it builds a node for a concrete instance,
 * and some factories also substitute fixed instance ids when the parent is a known node. Method
 * factories build their argument lists through sibling factories and attach them, and type
 * factories add children built with the same context and flag.
 */
using System;
using Opc.Ua;

namespace Opc.Ua.Gds
{
    /// <summary>
    /// Node factories of the GDS model that the other factories and node states call and that no
    /// built file holds. Those marked "from" are copies of the members in a left-out file (that
    /// file also repeats members built from other files); the others follow their siblings.
    /// </summary>
    public static partial class OpcUaGdsExtensions
    {
        // from Opc.Ua.Gds.TypeClients/src/OpcUaGdsExtensions.ApplicationRegistrationChangedAuditEvent.cs
            /// <summary>
            /// Creates a new instance.
            /// </summary>
            internal static PropertyState<global::Opc.Ua.ByteString> CreateApplicationRegistrationChangedAuditEventType_EventId(this ISystemContext context, NodeState parent, bool forInstance = false)
            {
                // PropertyState.With<VariantBuilder> creates the property for parent. Every line
                // below only sets attributes on this one object, and nothing is added to parent
                // here. The caller attaches the finished node itself, as the event type factory
                // further down does through AddChild.
                PropertyState<global::Opc.Ua.ByteString> _ = PropertyState<global::Opc.Ua.ByteString>.With<VariantBuilder>(parent);
    
                _.SymbolicName = "EventId";
                // The NodeId lives in the GDS namespace, while the BrowseName three lines down is
                // qualified by the core UA namespace. Both indexes come from
                // context.NamespaceUris, so the numeric namespace index depends on the order of
                // that table. Example: with the GDS URI at index 2, this id becomes
                // ns=2;i=1000000.
                _.NodeId = global::Opc.Ua.NodeId.Create(1000000u, global::Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                _.TypeDefinitionId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                // NumericId repeats the identifier given to NodeId two lines up. If one of them
                // changes, change the other as well so that they stay equal.
                _.NumericId = 1000000u;
                // GetIndexOrAppend returns the core URI's index and adds the URI to the table if
                // it is missing. Building this property can therefore grow context.NamespaceUris
                // as a side effect.
                _.BrowseName = new global::Opc.Ua.QualifiedName("EventId", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
                // The three LocalizedText arguments are a resource key, an empty locale and the
                // default text. The key carries the base-event naming, BaseEventType_EventId,
                // because this field is declared on the base event type.
                _.DisplayName = new global::Opc.Ua.LocalizedText("BaseEventType_EventId_DisplayName", "", "EventId");
                // Both write masks are None, so none of this property's attributes can be changed
                // through the address space, either in general or for the current user.
                _.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
                _.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
                _.ReferenceTypeId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.ByteString, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                // Scalar rank: the value is a single ByteString, which agrees with the
                // PropertyState<ByteString> generic argument chosen on the first line.
                _.ValueRank = global::Opc.Ua.ValueRanks.Scalar;
                // Access is CurrentRead at both the server level and the user level. Clients can
                // read the value but cannot write it.
                _.AccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
                _.UserAccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
                _.MinimumSamplingInterval = 0;
                _.Historizing = false;
    
                // The starting value is ByteString.Empty, so a reader sees an empty byte string
                // rather than a missing value until something assigns a real one.
                _.WrappedValue = Variant.From(global::Opc.Ua.ByteString.Empty);
    
                // Only the type-level declaration (forInstance false) receives
                // ModellingRule_Mandatory. A property built for an instance is returned without a
                // modelling rule, because the rule belongs to the declaration and not to a live
                // copy.
                if (!forInstance)
                {
                    _.ModellingRuleId = global::Opc.Ua.ObjectIds.ModellingRule_Mandatory;
                }
    
                return _;
            }

        /// <summary>
            /// Creates a new instance.
            /// </summary>
            internal static PropertyState<global::Opc.Ua.NodeId> CreateApplicationRegistrationChangedAuditEventType_EventType(this ISystemContext context, NodeState parent, bool forInstance = false)
            {
                // Same pattern as EventId. The value is a NodeId, so the generic argument and the
                // DataType below both name the NodeId type.
                PropertyState<global::Opc.Ua.NodeId> _ = PropertyState<global::Opc.Ua.NodeId>.With<VariantBuilder>(parent);
    
                _.SymbolicName = "EventType";
                // EventType takes id 1000001 in the GDS namespace, directly after EventId's
                // 1000000. The NumericId below must carry the same number.
                _.NodeId = global::Opc.Ua.NodeId.Create(1000001u, global::Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                _.TypeDefinitionId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.NumericId = 1000001u;
                _.BrowseName = new global::Opc.Ua.QualifiedName("EventType", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
                _.DisplayName = new global::Opc.Ua.LocalizedText("BaseEventType_EventType_DisplayName", "", "EventType");
                _.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
                _.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
                _.ReferenceTypeId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                // DataType resolves the core NodeId data type through the table. Keep it
                // consistent with the PropertyState<NodeId> generic argument if either changes.
                _.DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.NodeId, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.ValueRank = global::Opc.Ua.ValueRanks.Scalar;
                _.AccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
                _.UserAccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
                _.MinimumSamplingInterval = 0;
                _.Historizing = false;
    
                // NodeId.Null is the starting value, so the property holds no event type id until
                // one is assigned.
                _.WrappedValue = Variant.From(global::Opc.Ua.NodeId.Null);
    
                if (!forInstance)
                {
                    _.ModellingRuleId = global::Opc.Ua.ObjectIds.ModellingRule_Mandatory;
                }
    
                return _;
            }

            /// <summary>
            /// Creates a new instance.
            /// </summary>
            internal static PropertyState<global::Opc.Ua.NodeId> CreateApplicationRegistrationChangedAuditEventType_SourceNode(this ISystemContext context, NodeState parent, bool forInstance = false)
            {
                // SourceNode is built like EventType: a scalar NodeId property in the GDS
                // namespace that is read-only to clients.
                PropertyState<global::Opc.Ua.NodeId> _ = PropertyState<global::Opc.Ua.NodeId>.With<VariantBuilder>(parent);
    
                _.SymbolicName = "SourceNode";
                // Id 1000002. The three NodeId-typed and ByteString-typed base fields take
                // consecutive ids from 1000000 upward.
                _.NodeId = global::Opc.Ua.NodeId.Create(1000002u, global::Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                _.TypeDefinitionId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.NumericId = 1000002u;
                _.BrowseName = new global::Opc.Ua.QualifiedName("SourceNode", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
                _.DisplayName = new global::Opc.Ua.LocalizedText("BaseEventType_SourceNode_DisplayName", "", "SourceNode");
                _.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
                _.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
                _.ReferenceTypeId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.NodeId, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.ValueRank = global::Opc.Ua.ValueRanks.Scalar;
                _.AccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
                _.UserAccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
                _.MinimumSamplingInterval = 0;
                _.Historizing = false;
    
                // The starting value is NodeId.Null, which means no source node is set.
                _.WrappedValue = Variant.From(global::Opc.Ua.NodeId.Null);
    
                if (!forInstance)
                {
                    _.ModellingRuleId = global::Opc.Ua.ObjectIds.ModellingRule_Mandatory;
                }
    
                return _;
            }

            /// <summary>
            /// Creates a new instance.
            /// </summary>
            internal static PropertyState<string> CreateApplicationRegistrationChangedAuditEventType_SourceName(this ISystemContext context, NodeState parent, bool forInstance = false)
            {
                // SourceName is a string property. The generic argument, the DataType and the
                // starting value below all follow from that choice.
                PropertyState<string> _ = PropertyState<string>.With<VariantBuilder>(parent);
    
                _.SymbolicName = "SourceName";
                // Id 1000003 in the GDS namespace, continuing the run used by the preceding base
                // fields.
                _.NodeId = global::Opc.Ua.NodeId.Create(1000003u, global::Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                _.TypeDefinitionId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.NumericId = 1000003u;
                _.BrowseName = new global::Opc.Ua.QualifiedName("SourceName", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
                _.DisplayName = new global::Opc.Ua.LocalizedText("BaseEventType_SourceName_DisplayName", "", "SourceName");
                _.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
                _.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
                _.ReferenceTypeId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.String, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.ValueRank = global::Opc.Ua.ValueRanks.Scalar;
                _.AccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
                _.UserAccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
                _.MinimumSamplingInterval = 0;
                _.Historizing = false;
    
                // The (string)null cast selects the string overload of Variant.From. A bare null
                // literal would not pick one overload among the many that Variant.From offers.
                _.WrappedValue = Variant.From((string)null);
    
                if (!forInstance)
                {
                    _.ModellingRuleId = global::Opc.Ua.ObjectIds.ModellingRule_Mandatory;
                }
    
                return _;
            }

            /// <summary>
            /// Creates a new instance.
            /// </summary>
            internal static PropertyState<global::Opc.Ua.DateTimeUtc> CreateApplicationRegistrationChangedAuditEventType_Time(this ISystemContext context, NodeState parent, bool forInstance = false)
            {
                // Time is a DateTimeUtc property. Its DataType below is the core UtcTime type.
                PropertyState<global::Opc.Ua.DateTimeUtc> _ = PropertyState<global::Opc.Ua.DateTimeUtc>.With<VariantBuilder>(parent);
    
                _.SymbolicName = "Time";
                // Id 1000004. ReceiveTime uses the next id, 1000005.
                _.NodeId = global::Opc.Ua.NodeId.Create(1000004u, global::Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                _.TypeDefinitionId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.NumericId = 1000004u;
                _.BrowseName = new global::Opc.Ua.QualifiedName("Time", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
                _.DisplayName = new global::Opc.Ua.LocalizedText("BaseEventType_Time_DisplayName", "", "Time");
                _.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
                _.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
                _.ReferenceTypeId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.UtcTime, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.ValueRank = global::Opc.Ua.ValueRanks.Scalar;
                _.AccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
                _.UserAccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
                _.MinimumSamplingInterval = 0;
                _.Historizing = false;
    
                // DateTimeUtc.MinValue is the starting value. An unset timestamp can therefore be
                // recognised by comparing it against MinValue.
                _.WrappedValue = Variant.From(global::Opc.Ua.DateTimeUtc.MinValue);
    
                if (!forInstance)
                {
                    _.ModellingRuleId = global::Opc.Ua.ObjectIds.ModellingRule_Mandatory;
                }
    
                return _;
            }

            /// <summary>
            /// Creates a new instance.
            /// </summary>
            internal static PropertyState<global::Opc.Ua.DateTimeUtc> CreateApplicationRegistrationChangedAuditEventType_ReceiveTime(this ISystemContext context, NodeState parent, bool forInstance = false)
            {
                // ReceiveTime has the same shape as Time. Only its name, its display key and its
                // id differ.
                PropertyState<global::Opc.Ua.DateTimeUtc> _ = PropertyState<global::Opc.Ua.DateTimeUtc>.With<VariantBuilder>(parent);
    
                _.SymbolicName = "ReceiveTime";
                // Id 1000005 here, against 1000004 for Time. The two are separate properties even
                // though they share the UtcTime data type.
                _.NodeId = global::Opc.Ua.NodeId.Create(1000005u, global::Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                _.TypeDefinitionId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.NumericId = 1000005u;
                _.BrowseName = new global::Opc.Ua.QualifiedName("ReceiveTime", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
                _.DisplayName = new global::Opc.Ua.LocalizedText("BaseEventType_ReceiveTime_DisplayName", "", "ReceiveTime");
                _.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
                _.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
                _.ReferenceTypeId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.UtcTime, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.ValueRank = global::Opc.Ua.ValueRanks.Scalar;
                _.AccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
                _.UserAccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
                _.MinimumSamplingInterval = 0;
                _.Historizing = false;
    
                // Starts at DateTimeUtc.MinValue, like Time.
                _.WrappedValue = Variant.From(global::Opc.Ua.DateTimeUtc.MinValue);
    
                if (!forInstance)
                {
                    _.ModellingRuleId = global::Opc.Ua.ObjectIds.ModellingRule_Mandatory;
                }
    
                return _;
            }

            /// <summary>
            /// Creates a new instance.
            /// </summary>
            internal static PropertyState<global::Opc.Ua.LocalizedText> CreateApplicationRegistrationChangedAuditEventType_Message(this ISystemContext context, NodeState parent, bool forInstance = false)
            {
                // Message holds a LocalizedText, so the data type below is the core LocalizedText
                // type rather than String.
                PropertyState<global::Opc.Ua.LocalizedText> _ = PropertyState<global::Opc.Ua.LocalizedText>.With<VariantBuilder>(parent);
    
                _.SymbolicName = "Message";
                // Message takes id 1000007 in the GDS namespace, and the same value is written to
                // NumericId.
                _.NodeId = global::Opc.Ua.NodeId.Create(1000007u, global::Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                _.TypeDefinitionId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.NumericId = 1000007u;
                _.BrowseName = new global::Opc.Ua.QualifiedName("Message", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
                _.DisplayName = new global::Opc.Ua.LocalizedText("BaseEventType_Message_DisplayName", "", "Message");
                _.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
                _.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
                _.ReferenceTypeId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.LocalizedText, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.ValueRank = global::Opc.Ua.ValueRanks.Scalar;
                _.AccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
                _.UserAccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
                _.MinimumSamplingInterval = 0;
                _.Historizing = false;
    
                // LocalizedText.Null is the empty starting value.
                _.WrappedValue = Variant.From(global::Opc.Ua.LocalizedText.Null);
    
                if (!forInstance)
                {
                    _.ModellingRuleId = global::Opc.Ua.ObjectIds.ModellingRule_Mandatory;
                }
    
                return _;
            }

        // from Opc.Ua.Gds.TypeClients/src/OpcUaGdsExtensions.AuthorizationServicesAndServiceType.cs
        internal static AuthorizationServicesFolderState CreateAuthorizationServices(this ISystemContext context, bool forInstance = true)
        {
            // Builds the AuthorizationServices folder as a root object. The null parent means no
            // node state owns it, and it is linked into the address space by the inverse reference
            // added below. Unlike the other factories in this class, forInstance defaults to true
            // here, so a plain call yields an instance without a modelling rule.
            AuthorizationServicesFolderState root = new AuthorizationServicesFolderState(null);
            root.SymbolicName = "AuthorizationServices";
            // The GDS URI is written out literally here rather than through the Namespaces
            // constant. It still resolves through context.NamespaceUris, giving id 959, which
            // NumericId repeats on the next line.
            root.NodeId = Opc.Ua.NodeId.Create(959u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            root.NumericId = 959u;
            root.BrowseName = new QualifiedName("AuthorizationServices", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            root.DisplayName = new LocalizedText("AuthorizationServices_DisplayName", "", "AuthorizationServices");
            root.WriteMask = 0U;
            root.UserWriteMask = 0U;
            // The type definition is GDS id 233, the id that CreateAuthorizationServicesFolderType
            // further down assigns to its folder type node. This object is therefore an instance
            // of that type.
            root.TypeDefinitionId = Opc.Ua.NodeId.Create(233u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // ReferenceTypeId names the reference that links the folder to its parent. It is
            // resolved by number in the core namespace.
            root.ReferenceTypeId = Opc.Ua.NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // EventNotifier 0 means no event notifier bits are set, so the folder does not
            // announce itself as an event source.
            root.EventNotifier = 0;
            // The second AddReference argument, true, makes the reference inverse. It reads as
            // core node 85 referencing this folder through reference type 35, and this is how the
            // parentless root is attached.
            root.AddReference(Opc.Ua.NodeId.Create(35u, "http://opcfoundation.org/UA/", context.NamespaceUris), true, Opc.Ua.NodeId.Create(85u, "http://opcfoundation.org/UA/", context.NamespaceUris));
            // A declaration (forInstance false) takes core node 78 as its modelling rule. new
            // NodeId(78u) has namespace index 0, so it points into the core namespace whatever the
            // table holds.
            if (!forInstance)
            {
                root.ModellingRuleId = new Opc.Ua.NodeId(78u);
            }

            return root;
        }

        internal static BaseObjectTypeState CreateAuthorizationServiceType(this ISystemContext context, bool forInstance = false)
        {
            // Builds the AuthorizationServiceType object type at GDS id 966. The placeholder
            // service object further down names 966 as its TypeDefinitionId, so the objects built
            // there are of this type.
            BaseObjectTypeState type = new BaseObjectTypeState();
            type.SymbolicName = "AuthorizationServiceType";
            type.NodeId = Opc.Ua.NodeId.Create(966u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            type.BrowseName = new QualifiedName("AuthorizationServiceType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            type.DisplayName = new LocalizedText("AuthorizationServiceType_DisplayName", "", "AuthorizationServiceType");
            type.WriteMask = 0U;
            type.UserWriteMask = 0U;
            // The supertype is resolved by number in the core namespace through the table.
            type.SuperTypeId = Opc.Ua.NodeId.Create(58u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            type.IsAbstract = false;
            // Two forward references (isInverse false) of core reference type 41 point to GDS
            // nodes 111 and 975. They are attached to the type node itself, not to any of its
            // children.
            type.AddReference(Opc.Ua.NodeId.Create(41u, "http://opcfoundation.org/UA/", context.NamespaceUris), false, Opc.Ua.NodeId.Create(111u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris));
            type.AddReference(Opc.Ua.NodeId.Create(41u, "http://opcfoundation.org/UA/", context.NamespaceUris), false, Opc.Ua.NodeId.Create(975u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris));
            // Each child factory receives this type as parent along with the same forInstance
            // flag. The type's NodeId is 966, not 234, so the id swap in the ServiceUri and
            // ServiceCertificate factories does not fire, and they keep ids 1003 and 968.
            type.AddChild(context.CreateAuthorizationServiceType_ServiceUri(type, forInstance));
            type.AddChild(context.CreateAuthorizationServiceType_ServiceCertificate(type, forInstance));
            type.AddChild(context.CreateAuthorizationServiceType_UserTokenPolicies(type, forInstance));
            type.AddChild(context.CreateAuthorizationServiceType_SupportedRoles(type, forInstance));
            // The methods are added after the properties. The order of these calls sets the order
            // in which the children are added to the type.
            type.AddChild(context.CreateAuthorizationServiceType_GetServiceDescription(type, forInstance));
            type.AddChild(context.CreateAuthorizationServiceType_RequestAccessToken(type, forInstance));
            type.AddChild(context.CreateAuthorizationServiceType_StartRequestToken(type, forInstance));
            type.AddChild(context.CreateAuthorizationServiceType_FinishRequestToken(type, forInstance));
            type.AddChild(context.CreateAuthorizationServiceType_RefreshToken(type, forInstance));

            // Only a type definition is flagged as part of the type hierarchy. When forInstance is
            // true the flag keeps its default.
            if (!forInstance)
            {
                type.IsPartOfTypeHierarchy = true;
            }

            return type;
        }

        internal static PropertyState<string> CreateAuthorizationServiceType_ServiceUri(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // ServiceUri starts with GDS id 1003. The instance branch below is the only place that
            // can change it.
            var variable = PropertyState<string>.With<VariantBuilder>(parent);
            variable.SymbolicName = "ServiceUri";
            variable.NodeId = Opc.Ua.NodeId.Create(1003u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

            // Instance id swap. With forInstance true and a parent whose NodeId equals GDS 234,
            // the id becomes 235. Example: placeholder parent with forInstance true gives 235. The
            // type node 966 as parent gives 1003. forInstance false gives 1003 whatever the parent
            // is.
            if (forInstance)
            { 
                // The null-conditional ?. keeps a null parent from being dereferenced while the
                // parent's id is compared with GDS 234.
                if (parent?.NodeId == Opc.Ua.NodeId.Create(234u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris))
                {
                    variable.NodeId = Opc.Ua.NodeId.Create(235u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }

            variable.TypeDefinitionId = Opc.Ua.NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // NumericId keeps the declaration's 1003 in both cases. Only NodeId carries the
            // instance id 235.
            variable.NumericId = 1003u;
            // This browse name is qualified by the GDS namespace, unlike the event fields above,
            // which use the core namespace.
            variable.BrowseName = new QualifiedName("ServiceUri", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            variable.DisplayName = new LocalizedText("AuthorizationServiceType_ServiceUri_DisplayName", "", "ServiceUri");
            variable.WriteMask = 0U;
            variable.UserWriteMask = 0U;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create(12u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // -1 is the scalar value rank, and the access levels below use 1, the CurrentRead bit.
            // This factory writes raw numbers where other factories use ValueRanks and
            // AccessLevels names.
            variable.ValueRank = -1;
            variable.AccessLevel = (byte)1U;
            variable.UserAccessLevel = (byte)1U;
            variable.MinimumSamplingInterval = 0.0D;
            variable.Historizing = false;
            // The cast selects the string overload of Variant.From, and the value starts as null.
            variable.WrappedValue = Variant.From((string)null);

            // A declaration takes core node 78 as its modelling rule. An instance gets none.
            if (!forInstance)
            {
                variable.ModellingRuleId = new Opc.Ua.NodeId(78u);
            }

            return variable;
        }

        internal static PropertyState<ByteString> CreateAuthorizationServiceType_ServiceCertificate(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // ServiceCertificate follows the same pattern as ServiceUri, with GDS 968 as its
            // default id.
            var variable = PropertyState<ByteString>.With<VariantBuilder>(parent);
            variable.SymbolicName = "ServiceCertificate";
            variable.NodeId = Opc.Ua.NodeId.Create(968u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // The same instance swap as ServiceUri, written with an explicit null check on parent.
            // forInstance true with a parent NodeId of GDS 234 gives id 236. Otherwise 968 is
            // kept.
            if (forInstance && (parent != null))
            {
                if (parent.NodeId == Opc.Ua.NodeId.Create(234u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris))
                {
                    variable.NodeId = Opc.Ua.NodeId.Create(236u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }

            variable.TypeDefinitionId = Opc.Ua.NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 968u;
            variable.BrowseName = new QualifiedName("ServiceCertificate", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            variable.DisplayName = new LocalizedText("AuthorizationServiceType_ServiceCertificate_DisplayName", "", "ServiceCertificate");
            variable.WriteMask = 0U; 
            variable.UserWriteMask = 0U;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // The data type is core id 15, and the value is a ByteString, per the generic
            // argument.
            variable.DataType = Opc.Ua.NodeId.Create(15u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = -1;
            variable.AccessLevel = (byte)1U;
            variable.UserAccessLevel = (byte)1U;
            variable.MinimumSamplingInterval = 0.0D;
            variable.Historizing = false;
            // The value starts as an empty ByteString, not null.
            variable.WrappedValue = Variant.From(global::Opc.Ua.ByteString.Empty); 
            
            if (!forInstance)
            {
                variable.ModellingRuleId = new Opc.Ua.NodeId(78u);
            }
            
            return variable;
        }

        internal static PropertyState<ArrayOf<UserTokenPolicy>> CreateAuthorizationServiceType_UserTokenPolicies(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // StructureBuilder<UserTokenPolicy> is used because the value is an array of
            // structures. This factory has no instance-id swap, so it keeps GDS 967 under any
            // parent.
            var variable = PropertyState<ArrayOf<UserTokenPolicy>>.With<StructureBuilder<UserTokenPolicy>>(parent);
            variable.SymbolicName = "UserTokenPolicies";
            variable.NodeId = Opc.Ua.NodeId.Create(967u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = Opc.Ua.NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 967u;
            variable.BrowseName = new QualifiedName("UserTokenPolicies", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            variable.DisplayName = new LocalizedText("AuthorizationServiceType_UserTokenPolicies_DisplayName", "", "UserTokenPolicies");
            variable.WriteMask = 0U;
            variable.UserWriteMask = 0U;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create(304u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Rank 1 with a single dimension of 0 declares a one-dimensional array whose length is
            // left open, as OPC UA reads a zero dimension.
            variable.ValueRank = 1;
            variable.ArrayDimensions = new uint[]{0};
            variable.AccessLevel = (byte)1U;
            variable.UserAccessLevel = (byte)1U;
            variable.MinimumSamplingInterval = 0.0D;
            variable.Historizing = false;
            // The value starts as an empty UserTokenPolicy array rather than null, so readers get
            // a list with no entries.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.Empty<UserTokenPolicy>(), false);
            
            // This declaration takes core node 80 as its modelling rule, whereas ServiceUri and
            // ServiceCertificate take 78. The children of the service type therefore carry
            // different rules.
            if (!forInstance)
            {
                variable.ModellingRuleId = new Opc.Ua.NodeId(80u);
            }
            
            return variable;
        }

        internal static PropertyState<ArrayOf<string>> CreateAuthorizationServiceType_SupportedRoles(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // SupportedRoles is a string array property at GDS 110. It has no instance swap.
            var variable = PropertyState<ArrayOf<string>>.With<VariantBuilder>(parent);
            variable.SymbolicName = "SupportedRoles";
            variable.NodeId = Opc.Ua.NodeId.Create(110u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = Opc.Ua.NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 110u;
            variable.BrowseName = new QualifiedName("SupportedRoles", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            variable.DisplayName = new LocalizedText("AuthorizationServiceType_SupportedRoles_DisplayName", "", "SupportedRoles");
            variable.WriteMask = 0U;
            variable.UserWriteMask = 0U;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create(12u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = 1;
            // An open-length single dimension, as for UserTokenPolicies.
            variable.ArrayDimensions = new uint[]{0};
            variable.AccessLevel = (byte)1U;
            variable.UserAccessLevel = (byte)1U;
            variable.MinimumSamplingInterval = 0.0D;
            variable.Historizing = false;
            // The value starts as an empty string array.
            variable.WrappedValue = Variant.From(ArrayOf.Empty<string>());
            // ReleaseStatus is set to Draft from the export's ReleaseStatus enumeration. This is
            // the only factory in this class that sets a release status.
            variable.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Draft;
            
            if (!forInstance)
            {
                // Same modelling rule, core node 80, as UserTokenPolicies.
                variable.ModellingRuleId = new Opc.Ua.NodeId(80u);
            }
            
            return variable;
        }

        // from Opc.Ua.Gds.Model/src/Gds/OpcUaGdsExtensions.CertificateDeliveredAndRevokedAuditEvents.cs
		/// <remarks />
		internal static Opc.Ua.PropertyState<DateTimeUtc> CreateCertificateDeliveredAuditEventType_ActionTimeStamp(
			this global::Opc.Ua.ISystemContext context,
			global::Opc.Ua.NodeState parent,
			bool forInstance = false)
		{
			// Builds the ActionTimeStamp field of the certificate-delivered audit event type at
			// GDS id 1000079. Its attributes come from the Opc.Ua constants rather than raw
			// numbers.
			Opc.Ua.PropertyState<DateTimeUtc> variable = Opc.Ua.PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
			variable.SymbolicName = "ActionTimeStamp";
			variable.NodeId = global::Opc.Ua.NodeId.Create(1000079u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
			variable.TypeDefinitionId = global::Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.NumericId = 1000079u;
			// The browse name is in the core namespace. The display key uses the AuditEventType
			// prefix, because the field is declared on the audit base type.
			variable.BrowseName = new global::Opc.Ua.QualifiedName("ActionTimeStamp", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
			variable.DisplayName = new global::Opc.Ua.LocalizedText("AuditEventType_ActionTimeStamp_DisplayName", "", "ActionTimeStamp");
			variable.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
			variable.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
			variable.ReferenceTypeId = global::Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.DataType = global::Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.UtcTime, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.ValueRank = Opc.Ua.ValueRanks.Scalar;
			variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.MinimumSamplingInterval = 0;
			variable.Historizing = false;
			// The value starts at DateTimeUtc.MinValue, the unset timestamp.
			variable.WrappedValue = global::Opc.Ua.Variant.From(DateTimeUtc.MinValue);

			// For declarations, new NodeId(Objects.ModellingRule_Mandatory) builds a namespace-0
			// id from the numeric constant instead of using ObjectIds.
			if (!forInstance)
			{
				// ModellingRule_Mandatory
				variable.ModellingRuleId = new global::Opc.Ua.NodeId(global::Opc.Ua.Objects.ModellingRule_Mandatory);
			}

			return variable;
		}

		/// <remarks />
		internal static Opc.Ua.PropertyState<bool> CreateCertificateDeliveredAuditEventType_Status(
			this global::Opc.Ua.ISystemContext context,
			global::Opc.Ua.NodeState parent,
			bool forInstance = false)
		{
			// Status is a Boolean audit field at GDS 1000080.
			Opc.Ua.PropertyState<bool> variable = Opc.Ua.PropertyState<bool>.With<VariantBuilder>(parent);
			variable.SymbolicName = "Status";
			variable.NodeId = global::Opc.Ua.NodeId.Create(1000080u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
			variable.TypeDefinitionId = global::Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.NumericId = 1000080u;
			variable.BrowseName = new global::Opc.Ua.QualifiedName("Status", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
			variable.DisplayName = new global::Opc.Ua.LocalizedText("AuditEventType_Status_DisplayName", "", "Status");
			variable.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
			variable.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
			variable.ReferenceTypeId = global::Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.DataType = global::Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Boolean, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.ValueRank = Opc.Ua.ValueRanks.Scalar;
			variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.MinimumSamplingInterval = 0;
			variable.Historizing = false;
			// Starts as false, so an unset Status reads as false rather than as a missing value.
			variable.WrappedValue = global::Opc.Ua.Variant.From(false);

			if (!forInstance)
			{
				// ModellingRule_Mandatory
				variable.ModellingRuleId = new global::Opc.Ua.NodeId(global::Opc.Ua.Objects.ModellingRule_Mandatory);
			}

			return variable;
		}

		/// <remarks />
		internal static Opc.Ua.PropertyState<string> CreateCertificateDeliveredAuditEventType_ServerId(
			this global::Opc.Ua.ISystemContext context,
			global::Opc.Ua.NodeState parent,
			bool forInstance = false)
		{
			// ServerId is a string audit field at GDS 1000081, following ActionTimeStamp and
			// Status in the id sequence.
			Opc.Ua.PropertyState<string> variable = Opc.Ua.PropertyState<string>.With<VariantBuilder>(parent);
			variable.SymbolicName = "ServerId";
			variable.NodeId = global::Opc.Ua.NodeId.Create(1000081u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
			variable.TypeDefinitionId = global::Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.NumericId = 1000081u;
			variable.BrowseName = new global::Opc.Ua.QualifiedName("ServerId", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
			variable.DisplayName = new global::Opc.Ua.LocalizedText("AuditEventType_ServerId_DisplayName", "", "ServerId");
			variable.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
			variable.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
			variable.ReferenceTypeId = global::Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.DataType = global::Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.String, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.ValueRank = Opc.Ua.ValueRanks.Scalar;
			variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.MinimumSamplingInterval = 0;
			variable.Historizing = false;
			// The value starts as null. The cast selects the string overload.
			variable.WrappedValue = global::Opc.Ua.Variant.From((string)null);

			if (!forInstance)
			{
				// ModellingRule_Mandatory
				variable.ModellingRuleId = new global::Opc.Ua.NodeId(global::Opc.Ua.Objects.ModellingRule_Mandatory);
			}

			return variable;
		}

        // from Opc.Ua.Gds.Model/src/Gds/OpcUaGdsExtensions.CertificateDirectoryTypeRegistrationMethods.cs
        /// <summary>
        /// Builds the RegisterApplication method, which takes one Application structure and returns
        /// an ApplicationId. It needs a signed channel and one of the two roles below.
        /// </summary>
        internal static RegisterApplicationMethodState CreateCertificateDirectoryType_RegisterApplication(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The method node is created with its default declaration id, 1000027. The instance
            // branch below may replace that id.
            RegisterApplicationMethodState instance = new RegisterApplicationMethodState(parent);
            instance.SymbolicName = "RegisterApplication";
            instance.NodeId = NodeId.Create(1000027, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // Instance id swap: forInstance true and a parent NodeId equal to GDS 141 turn 1000027
            // into 146. Example: built under node 141 for an instance gives 146. Built under any
            // other parent, or with forInstance false, it gives 1000027.
            if (forInstance && parent != null)
            {
                // Equals compares the parent's id with GDS 141 resolved through the table. The
                // outer parent != null test guards this dereference.
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    instance.NodeId = NodeId.Create(146, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }
            // MethodDeclarationId is GDS 18 whichever NodeId was chosen above, so an instance and
            // the declaration point at the same declaration.
            instance.MethodDeclarationId = NodeId.Create(18, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            instance.BrowseName = new QualifiedName("RegisterApplication", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            instance.DisplayName = new LocalizedText("DirectoryType_RegisterApplication_DisplayName", "", "RegisterApplication");
            // NumericId stays 1000027 even when NodeId became 146.
            instance.NumericId = 1000027;
            instance.WriteMask = (AttributeWriteMask)0;
            instance.UserWriteMask = (AttributeWriteMask)0;
            instance.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.Executable = true;
            instance.UserExecutable = true;
            // SigningRequired is set on every path here. StartSigningRequest further down sets its
            // restrictions only for instances.
            instance.AccessRestrictions = AccessRestrictionType.SigningRequired;
            // The cast turns the two-element array into ArrayOf<RolePermissionType>. Each role id
            // is built from a number and the index that GetIndexOrAppend returns: core role 15644
            // and GDS role 1661. Both receive the same permission mask, 4097.
            instance.RolePermissions = (ArrayOf<RolePermissionType>)new RolePermissionType[] {
                    new RolePermissionType() { RoleId = new NodeId(15644, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")), Permissions = 4097 },
                    new RolePermissionType() { RoleId = new NodeId(1661, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/")), Permissions = 4097 }
                };
            // A forward reference of core type 41 goes to GDS node 26, the id that
            // CreateApplicationRegistrationChangedAuditEventType gives its event type. This ties
            // the method to that event type.
            instance.AddReference(NodeId.Create(41, "http://opcfoundation.org/UA/", context.NamespaceUris), false, NodeId.Create(26, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris));
            // This repeats the id-swap test. Under node 141 as an instance,
            // CreateDirectory_RegisterApplication_InputArguments builds the input list with
            // forInstance true. On every other path the type-level factory builds it with the
            // caller's flag.
            if (forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
            {
                instance.CreateOrReplaceInputArguments(context, CreateDirectory_RegisterApplication_InputArguments(context, instance, true), false);
            }
            else
            {
                // The type-level factory swaps to 147 only if its own parent is node 141. Here its
                // parent is this method node, with id 146 or 1000027, so that factory keeps
                // 1000028.
                instance.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_RegisterApplication_InputArguments(context, instance, forInstance), false);
            }
            // Outputs are split the same way. Under node 141 as an instance, the Directory output
            // factory is used with forInstance true.
            if (forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
            {
                instance.CreateOrReplaceOutputArguments(context, CreateDirectory_RegisterApplication_OutputArguments(context, instance, true), false);
            }
            else
            {
                // With this method as parent, the output factory's 141 test does not match, so its
                // id stays 1000029.
                instance.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_RegisterApplication_OutputArguments(context, instance, forInstance), false);
            }
            // After both branches, CreateOrReplaceInputArguments is called again with null. The
            // Value of the property it returns is set to a one-element Application list of GDS
            // data type 1, scalar. This assignment runs on every path.
            instance.CreateOrReplaceInputArguments(context, null, false).Value = ArrayOf.ToArrayOf(new Argument[] { new Argument() {
                    Name = "Application",
                    DataType = NodeId.Create(1, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                } });
            // Declarations get ModellingRule_Mandatory through the prebuilt ObjectIds constant.
            // Instances get no rule.
            if (!forInstance) { instance.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory; }
            return instance;
        }

        internal static UpdateApplicationMethodState CreateCertificateDirectoryType_UpdateApplication(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Mirrors RegisterApplication, with default id 1000030 and declaration GDS 188. Unlike
            // RegisterApplication, it adds no reference to the audit event type and attaches no
            // output list.
            UpdateApplicationMethodState instance = new UpdateApplicationMethodState(parent);
            instance.SymbolicName = "UpdateApplication";
            instance.NodeId = NodeId.Create(1000030, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // Example: forInstance true with parent GDS 141 gives id 200. Any other parent, or
            // forInstance false, keeps 1000030.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    instance.NodeId = NodeId.Create(200, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }
            instance.MethodDeclarationId = NodeId.Create(188, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            instance.BrowseName = new QualifiedName("UpdateApplication", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            instance.DisplayName = new LocalizedText("DirectoryType_UpdateApplication_DisplayName", "", "UpdateApplication");
            instance.NumericId = 1000030;
            instance.WriteMask = (AttributeWriteMask)0;
            instance.UserWriteMask = (AttributeWriteMask)0;
            instance.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.Executable = true;
            instance.UserExecutable = true;
            // Instances and declarations both require signing here, as in RegisterApplication.
            instance.AccessRestrictions = AccessRestrictionType.SigningRequired;
            // The same two roles and the same mask, 4097, as RegisterApplication.
            instance.RolePermissions = (ArrayOf<RolePermissionType>)new RolePermissionType[] {
                    new RolePermissionType() { RoleId = new NodeId(15644, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")), Permissions = 4097 },
                    new RolePermissionType() { RoleId = new NodeId(1661, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/")), Permissions = 4097 }
                };
            // Under node 141 as an instance, the inputs come from
            // CreateDirectory_UpdateApplication_InputArguments. Otherwise they come from the
            // type-level factory, whose swap to 201 tests its own parent, which here is this
            // method.
            if (forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
            {
                instance.CreateOrReplaceInputArguments(context, CreateDirectory_UpdateApplication_InputArguments(context, instance, true), false);
            }
            else
            {
                instance.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_UpdateApplication_InputArguments(context, instance, forInstance), false);
            }
            // As in RegisterApplication, the property returned by the null call has its Value set
            // to the single Application argument on every path.
            instance.CreateOrReplaceInputArguments(context, null, false).Value = ArrayOf.ToArrayOf(new Argument[] { new Argument() {
                    Name = "Application",
                    DataType = NodeId.Create(1, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                } });
            if (!forInstance) { instance.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory; }
            return instance;
        }

        internal static UnregisterApplicationMethodState CreateCertificateDirectoryType_UnregisterApplication(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The third registration method: default id 1000032, instance id 149 under node 141,
            // declaration GDS 21. Only input arguments are attached.
            UnregisterApplicationMethodState instance = new UnregisterApplicationMethodState(parent);
            instance.SymbolicName = "UnregisterApplication";
            instance.NodeId = NodeId.Create(1000032, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                // Example: parent GDS 141 with forInstance true gives 149. Otherwise 1000032 is
                // kept.
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    instance.NodeId = NodeId.Create(149, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }
            instance.MethodDeclarationId = NodeId.Create(21, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            instance.BrowseName = new QualifiedName("UnregisterApplication", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            instance.DisplayName = new LocalizedText("DirectoryType_UnregisterApplication_DisplayName", "", "UnregisterApplication");
            instance.NumericId = 1000032;
            instance.WriteMask = (AttributeWriteMask)0;
            instance.UserWriteMask = (AttributeWriteMask)0;
            instance.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.Executable = true;
            instance.UserExecutable = true;
            instance.AccessRestrictions = AccessRestrictionType.SigningRequired;
            // The same role list as the two sibling registration methods.
            instance.RolePermissions = (ArrayOf<RolePermissionType>)new RolePermissionType[] {
                    new RolePermissionType() { RoleId = new NodeId(15644, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")), Permissions = 4097 },
                    new RolePermissionType() { RoleId = new NodeId(1661, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/")), Permissions = 4097 }
                };
            // The input list holds the single ApplicationId. No null call or Value overwrite
            // follows here, unlike in the two siblings.
            if (forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
            {
                instance.CreateOrReplaceInputArguments(context, CreateDirectory_UnregisterApplication_InputArguments(context, instance, true), false);
            }
            else
            {
                instance.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_UnregisterApplication_InputArguments(context, instance, forInstance), false);
            }
            // Declarations receive the Mandatory rule.
            if (!forInstance) { instance.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory; }
            return instance;
        }

        // from Opc.Ua.Gds.Model/src/Gds/OpcUaGdsExtensions.DirectoryHttpsGroup.cs
    /// <summary>
    /// OpenCount property: an unsigned 16-bit value that clients can only read, starting at 0.
    /// </summary>
    internal static PropertyState<ushort> CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_OpenCount(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
    {
        // Builds OpenCount for the default HTTPS group's trust list at the fixed GDS id 654. There
        // is no instance swap, so the parent does not affect the id.
        PropertyState<ushort> instance = PropertyState<ushort>.With<VariantBuilder>(parent);
        instance.SymbolicName = "OpenCount";
        instance.NodeId = NodeId.Create(654, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        instance.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.NumericId = 654U;
        // The browse name is in the core namespace and the display key has the FileType prefix, so
        // the node takes its naming from the core file type.
        instance.BrowseName = new QualifiedName("OpenCount", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        instance.DisplayName = new LocalizedText("FileType_OpenCount_DisplayName", string.Empty, "OpenCount");
        instance.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        // The data type is core id 5. PropertyState<ushort> fixes the CLR type of the value
        // separately, so changing one does not change the other.
        instance.DataType = NodeId.Create(5, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.ValueRank = -1;
        instance.AccessLevel = 1;
        instance.UserAccessLevel = 1;
        instance.MinimumSamplingInterval = 0.0;
        instance.Historizing = false;
        // The (ushort) cast selects the ushort overload, so the starting variant agrees with
        // PropertyState<ushort>. An int literal would select a different overload.
        instance.WrappedValue = global::Opc.Ua.Variant.From((ushort)0);
        if (!forInstance)
        {
            // Declarations take core node 78 as their modelling rule, with a fixed namespace index
            // of 0.
            instance.ModellingRuleId = new NodeId(78);
        }
        return instance;
    }

    internal static OpenMethodState CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Open(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
    {
        // Open method of the HTTPS trust list at GDS 656, declared by core method 11580. Its
        // browse name and display key come from the core file type.
        OpenMethodState instance = new OpenMethodState(parent);
        instance.SymbolicName = "Open";
        instance.NodeId = NodeId.Create(656, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        instance.MethodDeclarationId = NodeId.Create(11580, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.BrowseName = new QualifiedName("Open", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        instance.DisplayName = new LocalizedText("FileType_Open_DisplayName", string.Empty, "Open");
        instance.NumericId = 656U;
        instance.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.Executable = true;
        instance.UserExecutable = true;
        // The input and output lists are built by their factories with this method as parent and
        // the same forInstance flag, then attached with the false argument. Passing the flag keeps
        // the method and its arguments in agreement on modelling rules.
        instance.CreateOrReplaceInputArguments(context,context.CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Open_InputArguments(instance,forInstance), false);
        instance.CreateOrReplaceOutputArguments(context,context.CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Open_OutputArguments(instance,forInstance), false);
        if (!forInstance)
        {
            instance.ModellingRuleId = new NodeId(78);
        }
        return instance;
    }

    internal static CloseMethodState CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Close(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
    {
        // Close at GDS 659, declared by core 11583.
        CloseMethodState instance = new CloseMethodState(parent);
        instance.SymbolicName = "Close";
        instance.NodeId = NodeId.Create(659, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        instance.MethodDeclarationId = NodeId.Create(11583, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.BrowseName = new QualifiedName("Close", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        instance.DisplayName = new LocalizedText("FileType_Close_DisplayName", string.Empty, "Close");
        instance.NumericId = 659U;
        instance.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.Executable = true;
        instance.UserExecutable = true;
        // Only an input list is attached. Close takes the FileHandle and declares no outputs.
        instance.CreateOrReplaceInputArguments(context,context.CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Close_InputArguments(instance,forInstance), false);
        if (!forInstance)
        {
            instance.ModellingRuleId = new NodeId(78);
        }
        return instance;
    }

    internal static ReadMethodState CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Read(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
    {
        // Read at GDS 661, declared by core 11585.
        ReadMethodState instance = new ReadMethodState(parent);
        instance.SymbolicName = "Read";
        instance.NodeId = NodeId.Create(661, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        instance.MethodDeclarationId = NodeId.Create(11585, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.BrowseName = new QualifiedName("Read", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        instance.DisplayName = new LocalizedText("FileType_Read_DisplayName", string.Empty, "Read");
        instance.NumericId = 661U;
        instance.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.Executable = true;
        instance.UserExecutable = true;
        // Read has both inputs (FileHandle, Length) and an output (Data), so both lists are
        // attached.
        instance.CreateOrReplaceInputArguments(context,context.CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Read_InputArguments(instance,forInstance), false);
        instance.CreateOrReplaceOutputArguments(context,context.CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Read_OutputArguments(instance,forInstance), false);
        if (!forInstance)
        {
            instance.ModellingRuleId = new NodeId(78);
        }
        return instance;
    }

        // from Opc.Ua.Gds.TypeClients/src/OpcUaGdsExtensions.DirectoryUserTokenGroupCertificatesAndRequestMethods.cs
        internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.NodeId>> CreateDirectory_CertificateGroups_DefaultUserTokenGroup_CertificateTypes(this ISystemContext context, Opc.Ua.NodeState parent, bool forInstance = false)
        {
            // CertificateTypes of the default user-token group at GDS 716: a one-dimensional
            // NodeId array that starts empty.
            var variable = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.NodeId>>.With<Opc.Ua.VariantBuilder>(parent);
            variable.SymbolicName = "CertificateTypes";
            variable.NodeId = Opc.Ua.NodeId.Create(716, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // node refers to the same object through its NodeState type. Assignments through node
            // and through variable therefore all land on one instance.
            Opc.Ua.NodeState node = variable;
            variable.TypeDefinitionId = Opc.Ua.NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 716;
            node.BrowseName = new Opc.Ua.QualifiedName("CertificateTypes", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new Opc.Ua.LocalizedText("CertificateGroupType_CertificateTypes_DisplayName", string.Empty, "CertificateTypes");
            node.WriteMask = Opc.Ua.AttributeWriteMask.None;
            node.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // An open-length single dimension.
            variable.ArrayDimensions = new uint[] { 0 };
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            variable.WrappedValue = Opc.Ua.Variant.From(Opc.Ua.ArrayOf.Empty<Opc.Ua.NodeId>());

            if (!forInstance)
            {
                // The modelling rule id here is resolved from the core URI through
                // context.NamespaceUris, not built with a fixed namespace-0 index.
                variable.ModellingRuleId = Opc.Ua.NodeId.Create(Opc.Ua.Objects.ModellingRule_Mandatory, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            }

            return variable;
        }

        internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>> CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_AddCertificate_OutputArguments(this ISystemContext context, Opc.Ua.NodeState parent, bool forInstance = false)
        {
            // Output list of the user-token group trust list's AddCertificate, at GDS 1151. It
            // declares no output arguments.
            var variable = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>>.With<Opc.Ua.StructureBuilder<Opc.Ua.Argument>>(parent);
            variable.SymbolicName = "OutputArguments";
            variable.NodeId = Opc.Ua.NodeId.Create(1151, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            Opc.Ua.NodeState node = variable;
            variable.TypeDefinitionId = Opc.Ua.NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1151;
            node.BrowseName = new Opc.Ua.QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new Opc.Ua.LocalizedText("TrustListType_AddCertificate_OutputArguments_(1)_DisplayName", string.Empty, "OutputArguments");
            node.WriteMask = Opc.Ua.AttributeWriteMask.None;
            node.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // Dimension 0 and the empty Argument array below agree, so the method declares no
            // return values.
            variable.ArrayDimensions = new uint[] { 0 };
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // new Argument[0] wrapped by ToArrayOf gives an empty list. This call to
            // Variant.FromStructure omits the trailing bool argument that other factories pass.
            variable.WrappedValue = Opc.Ua.Variant.FromStructure(Opc.Ua.ArrayOf.ToArrayOf<Opc.Ua.Argument>(new Opc.Ua.Argument[0]));

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.NodeId.Create(Opc.Ua.Objects.ModellingRule_Mandatory, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            }

            return variable;
        }

        internal static RemoveCertificateMethodState CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_RemoveCertificate(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // RemoveCertificate at GDS 714, declared by core 12550.
            var method = new RemoveCertificateMethodState(parent);
            method.SymbolicName = "RemoveCertificate";
            method.NodeId = NodeId.Create(714, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            method.MethodDeclarationId = NodeId.Create(12550, "http://opcfoundation.org/UA/", context.NamespaceUris);
            method.BrowseName = new QualifiedName("RemoveCertificate", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            method.DisplayName = new LocalizedText("TrustListType_RemoveCertificate_DisplayName", string.Empty, "RemoveCertificate");
            method.NumericId = 714;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;

            // Both lists are attached through the overload without the trailing false argument,
            // and both get this method as parent.
            method.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_RemoveCertificate_InputArguments(context, method, forInstance));
            method.CreateOrReplaceOutputArguments(context, CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_RemoveCertificate_OutputArguments(context, method, forInstance));

            if (!forInstance)
            {
                method.ModellingRuleId = Opc.Ua.NodeId.Create(Opc.Ua.Objects.ModellingRule_Mandatory, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            }

            return method;
        }

        internal static StartSigningRequestMethodState CreateDirectory_StartSigningRequest(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // StartSigningRequest at GDS 157, declaration GDS 79. It has no instance-id swap.
            var method = new StartSigningRequestMethodState(parent);
            method.SymbolicName = "StartSigningRequest";
            method.NodeId = NodeId.Create(157, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            method.MethodDeclarationId = NodeId.Create(79, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            method.BrowseName = new QualifiedName("StartSigningRequest", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            method.DisplayName = new LocalizedText("CertificateDirectoryType_StartSigningRequest_DisplayName", string.Empty, "StartSigningRequest");
            method.NumericId = 157;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;

            // Access restrictions and role permissions are set only for instances, and the
            // modelling rule below only for declarations. Each path therefore carries one of the
            // two and not the other.
            if (forInstance)
            {
                // Instances require a signed channel. StartNewKeyPairRequest further down requires
                // encryption instead.
                method.AccessRestrictions = Opc.Ua.AccessRestrictionType.SigningRequired;
                // The two roles receive different masks: core role 15644 gets 1 and GDS role 1680
                // gets 4097. The array is assigned to RolePermissions without the explicit cast
                // used elsewhere.
                method.RolePermissions = new Opc.Ua.RolePermissionType[] {
                        new Opc.Ua.RolePermissionType() { RoleId = Opc.Ua.NodeId.Create(15644, "http://opcfoundation.org/UA/", context.NamespaceUris), Permissions = 1},
                        new Opc.Ua.RolePermissionType() { RoleId = Opc.Ua.NodeId.Create(1680, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris), Permissions = 4097}
                    };
            }

            // The input and output list factories named here take this method as parent.
            method.CreateOrReplaceInputArguments(context, CreateDirectory_StartSigningRequest_InputArguments(context, method, forInstance));
            method.CreateOrReplaceOutputArguments(context, CreateDirectory_StartSigningRequest_OutputArguments(context, method, forInstance));

            if (!forInstance)
            {
                method.ModellingRuleId = Opc.Ua.NodeId.Create(Opc.Ua.Objects.ModellingRule_Mandatory, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            }

            return method;
        }

        internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>> CreateDirectory_StartSigningRequest_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Input list at GDS 158 holding four arguments.
            var variable = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>>.With<Opc.Ua.StructureBuilder<Opc.Ua.Argument>>(parent);
            variable.SymbolicName = "InputArguments";
            variable.NodeId = Opc.Ua.NodeId.Create(158, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            Opc.Ua.NodeState node = variable;
            variable.TypeDefinitionId = Opc.Ua.NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 158;
            node.BrowseName = new Opc.Ua.QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The display name has an empty key, unlike the event fields, so only the text is
            // given.
            node.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "InputArguments");
            node.WriteMask = Opc.Ua.AttributeWriteMask.None;
            node.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // Dimension 4 equals the number of Argument entries below. When adding or removing an
            // argument, update this number to match. Example: a fifth argument would need new
            // uint[] { 5 }.
            variable.ArrayDimensions = new uint[] { 4 };
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            variable.WrappedValue = Opc.Ua.Variant.FromStructure(Opc.Ua.ArrayOf.ToArrayOf<Opc.Ua.Argument>(new Opc.Ua.Argument[]
            {
                new Opc.Ua.Argument() {
                    // Order matters, because method input values are matched to these entries by
                    // position. ApplicationId is the first input and CertificateRequest, of core
                    // type 15, is the fourth.
                    Name = "ApplicationId",
                    DataType = Opc.Ua.NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = Opc.Ua.ArrayOf<uint>.Null,
                    Description = Opc.Ua.LocalizedText.Null
                },
                new Opc.Ua.Argument() {
                    Name = "CertificateGroupId",
                    DataType = Opc.Ua.NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = Opc.Ua.ArrayOf<uint>.Null,
                    Description = Opc.Ua.LocalizedText.Null
                },
                new Opc.Ua.Argument() {
                    Name = "CertificateTypeId",
                    DataType = Opc.Ua.NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = Opc.Ua.ArrayOf<uint>.Null,
                    Description = Opc.Ua.LocalizedText.Null
                },
                new Opc.Ua.Argument() {
                    Name = "CertificateRequest",
                    DataType = Opc.Ua.NodeId.Create(15, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = Opc.Ua.ArrayOf<uint>.Null,
                    Description = Opc.Ua.LocalizedText.Null
                }
            }));

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.NodeId.Create(Opc.Ua.Objects.ModellingRule_Mandatory, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            }

            return variable;
        }

        internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>> CreateDirectory_StartSigningRequest_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Output list at GDS 159 holding only RequestId.
            var variable = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>>.With<Opc.Ua.StructureBuilder<Opc.Ua.Argument>>(parent);
            variable.SymbolicName = "OutputArguments";
            variable.NodeId = Opc.Ua.NodeId.Create(159, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            Opc.Ua.NodeState node = variable;
            variable.TypeDefinitionId = Opc.Ua.NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 159;
            node.BrowseName = new Opc.Ua.QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "OutputArguments");
            node.WriteMask = Opc.Ua.AttributeWriteMask.None;
            node.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // Dimension 1 matches the single RequestId entry.
            variable.ArrayDimensions = new uint[] { 1 };
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            variable.WrappedValue = Opc.Ua.Variant.FromStructure(Opc.Ua.ArrayOf.ToArrayOf<Opc.Ua.Argument>(new Opc.Ua.Argument[]
            {
                new Opc.Ua.Argument() {
                    // RequestId is a scalar of core type 17, the same type as the three id inputs.
                    Name = "RequestId",
                    DataType = Opc.Ua.NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = Opc.Ua.ArrayOf<uint>.Null,
                    Description = Opc.Ua.LocalizedText.Null
                }
            }));

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.NodeId.Create(Opc.Ua.Objects.ModellingRule_Mandatory, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            }

            return variable;
        }

        internal static StartNewKeyPairRequestMethodState CreateDirectory_StartNewKeyPairRequest(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // StartNewKeyPairRequest at GDS 154, declaration GDS 76. It has no instance swap.
            var method = new StartNewKeyPairRequestMethodState(parent);
            method.SymbolicName = "StartNewKeyPairRequest";
            method.NodeId = NodeId.Create(154, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            method.MethodDeclarationId = NodeId.Create(76, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            method.BrowseName = new QualifiedName("StartNewKeyPairRequest", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            method.DisplayName = new LocalizedText("CertificateDirectoryType_StartNewKeyPairRequest_DisplayName", string.Empty, "StartNewKeyPairRequest");
            method.NumericId = 154;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;

            // The same split as StartSigningRequest: restrictions and roles for instances, the
            // modelling rule for declarations.
            if (forInstance)
            {
                // EncryptionRequired asks for an encrypted channel, which is stronger than the
                // signing that StartSigningRequest instances require.
                method.AccessRestrictions = Opc.Ua.AccessRestrictionType.EncryptionRequired;
                // The same roles and masks as StartSigningRequest: 1 for core role 15644 and 4097
                // for GDS role 1680.
                method.RolePermissions = new Opc.Ua.RolePermissionType[] {
                        new Opc.Ua.RolePermissionType() { RoleId = Opc.Ua.NodeId.Create(15644, "http://opcfoundation.org/UA/", context.NamespaceUris), Permissions = 1},
                        new Opc.Ua.RolePermissionType() { RoleId = Opc.Ua.NodeId.Create(1680, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris), Permissions = 4097}
                    };
            }

            // The argument lists are built by the StartNewKeyPairRequest argument factories with
            // this method as parent.
            method.CreateOrReplaceInputArguments(context, CreateDirectory_StartNewKeyPairRequest_InputArguments(context, method, forInstance));
            method.CreateOrReplaceOutputArguments(context, CreateDirectory_StartNewKeyPairRequest_OutputArguments(context, method, forInstance));

            if (!forInstance)
            {
                method.ModellingRuleId = Opc.Ua.NodeId.Create(Opc.Ua.Objects.ModellingRule_Mandatory, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            }

            return method;
        }

        // from Opc.Ua.Gds.Model/src/Gds/OpcUaGdsExtensions.CertificateDirectoryTypeRegistrationMethods.cs
        /// <summary>
        /// Builds the InputArguments property of RegisterApplication. Its id is 147 under parent
        /// 141, otherwise the type-level default.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_RegisterApplication_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Starts at 1000028. The swap below applies only when the parent passed in is node 141
            // itself.
            PropertyState<ArrayOf<Argument>> instance = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            instance.SymbolicName = "InputArguments";
            instance.NodeId = NodeId.Create(1000028, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // Example: forInstance true with parent 141 gives 147. With a RegisterApplication
            // method node (146 or 1000027) as parent, as
            // CreateCertificateDirectoryType_RegisterApplication passes, the id stays 1000028.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    instance.NodeId = NodeId.Create(147, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }
            instance.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // NumericId stays 1000028 on both paths.
            instance.NumericId = 1000028;
            instance.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            instance.DisplayName = new LocalizedText("", "", "InputArguments");
            instance.WriteMask = (AttributeWriteMask)0;
            instance.UserWriteMask = (AttributeWriteMask)0;
            instance.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.ValueRank = ValueRanks.OneDimension;
            // One dimension of length 1 for the single Application argument.
            instance.ArrayDimensions = (ArrayOf<uint>)new uint[]{1};
            instance.AccessLevel = AccessLevels.CurrentRead;
            instance.UserAccessLevel = AccessLevels.CurrentRead;
            instance.MinimumSamplingInterval = 0;
            instance.Historizing = false;
            // Application has GDS data type 1, resolved through the table, and is a scalar. A
            // default ArrayDimensions means no dimensions are given for it.
            instance.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[] { new Argument() {
                    Name = "Application",
                    DataType = NodeId.Create(1, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                } }), false);
            // Declarations receive the Mandatory rule through ObjectIds.
            if (!forInstance) { instance.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory; }
            return instance;
        }

        // from Opc.Ua.Gds.Model/src/Gds/OpcUaGdsExtensions.CertificateDirectoryTypeRegistrationMethods.cs
        /// <summary>
        /// Builds the OutputArguments property of RegisterApplication, holding the one
        /// ApplicationId result. Its id is 148 under parent 141.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_RegisterApplication_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Starts at 1000029 and can change only in the swap below.
            PropertyState<ArrayOf<Argument>> instance = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            instance.SymbolicName = "OutputArguments";
            instance.NodeId = NodeId.Create(1000029, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // Example: parent 141 with forInstance true gives 148. Otherwise the id stays 1000029,
            // including when the parent is the RegisterApplication method.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    instance.NodeId = NodeId.Create(148, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }
            instance.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.NumericId = 1000029;
            instance.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            instance.DisplayName = new LocalizedText("", "", "OutputArguments");
            instance.WriteMask = (AttributeWriteMask)0;
            instance.UserWriteMask = (AttributeWriteMask)0;
            instance.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.ValueRank = ValueRanks.OneDimension;
            // Length 1 for the single ApplicationId result.
            instance.ArrayDimensions = (ArrayOf<uint>)new uint[]{1};
            instance.AccessLevel = AccessLevels.CurrentRead;
            instance.UserAccessLevel = AccessLevels.CurrentRead;
            instance.MinimumSamplingInterval = 0;
            instance.Historizing = false;
            instance.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[] { new Argument() {
                    // ApplicationId is a scalar of core type 17.
                    Name = "ApplicationId",
                    DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                } }), false);
            if (!forInstance) { instance.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory; }
            return instance;
        }

        // from Opc.Ua.Gds.Model/src/Gds/OpcUaGdsExtensions.CertificateDirectoryTypeRegistrationMethods.cs
        /// <summary>
        /// Builds the InputArguments property of UnregisterApplication, holding the single
        /// ApplicationId. Its id is 150 under parent 141.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_UnregisterApplication_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Default id 1000033. The instance id 150 applies only under parent 141.
            PropertyState<ArrayOf<Argument>> instance = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            instance.SymbolicName = "InputArguments";
            instance.NodeId = NodeId.Create(1000033, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // Example: forInstance true with parent 141 gives 150. With the UnregisterApplication
            // method as parent, the id stays 1000033.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    instance.NodeId = NodeId.Create(150, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }
            instance.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.NumericId = 1000033;
            instance.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            instance.DisplayName = new LocalizedText("", "", "InputArguments");
            instance.WriteMask = (AttributeWriteMask)0;
            instance.UserWriteMask = (AttributeWriteMask)0;
            instance.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.ValueRank = ValueRanks.OneDimension;
            instance.ArrayDimensions = (ArrayOf<uint>)new uint[]{1};
            instance.AccessLevel = AccessLevels.CurrentRead;
            instance.UserAccessLevel = AccessLevels.CurrentRead;
            instance.MinimumSamplingInterval = 0;
            instance.Historizing = false;
            // The one input is ApplicationId, a scalar of core type 17.
            instance.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[] { new Argument() {
                    Name = "ApplicationId",
                    DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                } }), false);
            if (!forInstance) { instance.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory; }
            return instance;
        }

        // from Opc.Ua.Gds.Model/src/Gds/OpcUaGdsExtensions.CertificateDirectoryTypeRegistrationMethods.cs
        /// <summary>
        /// Builds the InputArguments property of UpdateApplication. Its id is 201 under parent 141.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_UpdateApplication_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Default id 1000031. The instance id 201 applies only under parent 141.
            PropertyState<ArrayOf<Argument>> instance = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            instance.SymbolicName = "InputArguments";
            instance.NodeId = NodeId.Create(1000031, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // Example: forInstance true with parent 141 gives 201. Otherwise 1000031 is kept.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    instance.NodeId = NodeId.Create(201, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }
            instance.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.NumericId = 1000031;
            instance.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            instance.DisplayName = new LocalizedText("", "", "InputArguments");
            instance.WriteMask = (AttributeWriteMask)0;
            instance.UserWriteMask = (AttributeWriteMask)0;
            instance.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.ValueRank = ValueRanks.OneDimension;
            instance.ArrayDimensions = (ArrayOf<uint>)new uint[]{1};
            instance.AccessLevel = AccessLevels.CurrentRead;
            instance.UserAccessLevel = AccessLevels.CurrentRead;
            instance.MinimumSamplingInterval = 0;
            instance.Historizing = false;
            // The single Application argument has GDS data type 1, the same entry that
            // UpdateApplication writes into its input Value.
            instance.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[] { new Argument() {
                    Name = "Application",
                    DataType = NodeId.Create(1, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                } }), false);
            if (!forInstance) { instance.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory; }
            return instance;
        }

        // from Opc.Ua.Gds.Model/src/Gds/OpcUaGdsExtensions.DirectoryHttpsGroup.cs
    /// <summary>
    /// Input argument list for Close: the single FileHandle previously returned by Open.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Close_InputArguments(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
    {
        // Fixed id 660 with no swap.
        PropertyState<ArrayOf<Argument>> instance = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
        instance.SymbolicName = "InputArguments";
        instance.NodeId = NodeId.Create(660, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        instance.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.NumericId = 660U;
        instance.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        instance.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
        instance.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.ValueRank = 1;
        // Length 1 for the FileHandle argument.
        instance.ArrayDimensions = new uint[]
        {
            1
        };
        instance.AccessLevel = 1;
        instance.UserAccessLevel = 1;
        instance.MinimumSamplingInterval = 0.0;
        instance.Historizing = false;
        // FileHandle is a scalar (-1) of core type 7. Open's output list at 658 declares the same
        // type, so the handle Open returns has the type Close expects.
        instance.WrappedValue = global::Opc.Ua.Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[]{new Argument{Name="FileHandle", DataType=NodeId.Create(7, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank=-1, ArrayDimensions=default(ArrayOf<uint>), Description=global::Opc.Ua.LocalizedText.Null}}), false);
        // Specification tags this list with "Part5". Not every argument list in this class sets
        // it.
        instance.Specification = "Part5";
        if (!forInstance)
        {
            instance.ModellingRuleId = new NodeId(78);
        }
        return instance;
    }

        // from Opc.Ua.Gds.Model/src/Gds/OpcUaGdsExtensions.DirectoryHttpsGroup.cs
    /// <summary>
    /// Input argument list for Open: one Byte argument named Mode.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Open_InputArguments(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
    {
        // Fixed id 657 for Open's input list.
        PropertyState<ArrayOf<Argument>> instance = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
        instance.SymbolicName = "InputArguments";
        instance.NodeId = NodeId.Create(657, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        instance.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.NumericId = 657U;
        instance.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        instance.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
        instance.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.ValueRank = 1;
        // Length 1 for the single Mode argument.
        instance.ArrayDimensions = new uint[]
        {
            1
        };
        instance.AccessLevel = 1;
        instance.UserAccessLevel = 1;
        instance.MinimumSamplingInterval = 0.0;
        instance.Historizing = false;
        // Mode is a single scalar of core type 3.
        instance.WrappedValue = global::Opc.Ua.Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[]{new Argument{Name="Mode", DataType=NodeId.Create(3, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank=-1, ArrayDimensions=default(ArrayOf<uint>), Description=global::Opc.Ua.LocalizedText.Null}}), false);
        instance.Specification = "Part5";
        if (!forInstance)
        {
            instance.ModellingRuleId = new NodeId(78);
        }
        return instance;
    }

        // from Opc.Ua.Gds.Model/src/Gds/OpcUaGdsExtensions.DirectoryHttpsGroup.cs
    /// <summary>
    /// Output argument list for Open: one element, the file handle.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Open_OutputArguments(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
    {
        // Fixed id 658 for Open's output list.
        PropertyState<ArrayOf<Argument>> instance = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
        instance.SymbolicName = "OutputArguments";
        instance.NodeId = NodeId.Create(658, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        instance.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.NumericId = 658U;
        instance.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        instance.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
        instance.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.ValueRank = 1;
        instance.ArrayDimensions = new uint[]
        {
            1
        };
        instance.AccessLevel = 1;
        instance.UserAccessLevel = 1;
        instance.MinimumSamplingInterval = 0.0;
        instance.Historizing = false;
        // FileHandle uses core type 7, the same as Close's and Read's FileHandle inputs.
        instance.WrappedValue = global::Opc.Ua.Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[]{new Argument{Name="FileHandle", DataType=NodeId.Create(7, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank=-1, ArrayDimensions=default(ArrayOf<uint>), Description=global::Opc.Ua.LocalizedText.Null}}), false);
        instance.Specification = "Part5";
        if (!forInstance)
        {
            instance.ModellingRuleId = new NodeId(78);
        }
        return instance;
    }

        // from Opc.Ua.Gds.Model/src/Gds/OpcUaGdsExtensions.DirectoryHttpsGroup.cs
    /// <summary>
    /// Input argument list for Read: FileHandle first, then Length.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Read_InputArguments(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
    {
        // Fixed id 662 for Read's input list.
        PropertyState<ArrayOf<Argument>> instance = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
        instance.SymbolicName = "InputArguments";
        instance.NodeId = NodeId.Create(662, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        instance.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.NumericId = 662U;
        instance.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        instance.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
        instance.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.ValueRank = 1;
        // Length 2 for FileHandle and Length.
        instance.ArrayDimensions = new uint[]
        {
            2
        };
        instance.AccessLevel = 1;
        instance.UserAccessLevel = 1;
        instance.MinimumSamplingInterval = 0.0;
        instance.Historizing = false;
        // FileHandle comes first, then Length of core type 6. Callers pass the two in that order,
        // because inputs are matched by position.
        instance.WrappedValue = global::Opc.Ua.Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[]{new Argument{Name="FileHandle", DataType=NodeId.Create(7, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank=-1, ArrayDimensions=default(ArrayOf<uint>), Description=global::Opc.Ua.LocalizedText.Null},new Argument{Name="Length", DataType=NodeId.Create(6, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank=-1, ArrayDimensions=default(ArrayOf<uint>), Description=global::Opc.Ua.LocalizedText.Null}}), false);
        instance.Specification = "Part5";
        if (!forInstance)
        {
            instance.ModellingRuleId = new NodeId(78);
        }
        return instance;
    }

        // from Opc.Ua.Gds.Model/src/Gds/OpcUaGdsExtensions.DirectoryHttpsGroup.cs
    /// <summary>
    /// Output argument list for Read: one element, the data that was read.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Read_OutputArguments(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
    {
        // Fixed id 663 for Read's output list.
        PropertyState<ArrayOf<Argument>> instance = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
        instance.SymbolicName = "OutputArguments";
        instance.NodeId = NodeId.Create(663, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        instance.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.NumericId = 663U;
        instance.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        instance.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
        instance.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.ValueRank = 1;
        instance.ArrayDimensions = new uint[]
        {
            1
        };
        instance.AccessLevel = 1;
        instance.UserAccessLevel = 1;
        instance.MinimumSamplingInterval = 0.0;
        instance.Historizing = false;
        // Data is a scalar of core type 15, the same type that ServiceCertificate declares.
        instance.WrappedValue = global::Opc.Ua.Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[]{new Argument{Name="Data", DataType=NodeId.Create(15, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank=-1, ArrayDimensions=default(ArrayOf<uint>), Description=global::Opc.Ua.LocalizedText.Null}}), false);
        instance.Specification = "Part5";
        if (!forInstance)
        {
            instance.ModellingRuleId = new NodeId(78);
        }
        return instance;
    }

        // from Opc.Ua.Gds.TypeClients/src/OpcUaGdsExtensions.DirectoryUserTokenGroupCertificatesAndRequestMethods.cs
        internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>> CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_RemoveCertificate_InputArguments(this ISystemContext context, Opc.Ua.NodeState parent, bool forInstance = false)
        {
            // Input list of the user-token group's RemoveCertificate at GDS 715.
            var variable = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>>.With<Opc.Ua.StructureBuilder<Opc.Ua.Argument>>(parent);
            variable.SymbolicName = "InputArguments";
            variable.NodeId = Opc.Ua.NodeId.Create(715, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            Opc.Ua.NodeState node = variable;
            variable.TypeDefinitionId = Opc.Ua.NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 715;
            node.BrowseName = new Opc.Ua.QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "InputArguments");
            node.WriteMask = Opc.Ua.AttributeWriteMask.None;
            node.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // Length 2 for Thumbprint and IsTrustedCertificate.
            variable.ArrayDimensions = new uint[] { 2 };
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            variable.WrappedValue = Opc.Ua.Variant.FromStructure(Opc.Ua.ArrayOf.ToArrayOf<Opc.Ua.Argument>(new Opc.Ua.Argument[]
            {
                new Opc.Ua.Argument() {
                    // Thumbprint (core type 12) comes first, then IsTrustedCertificate (core type
                    // 1). Both are scalars.
                    Name = "Thumbprint",
                    DataType = Opc.Ua.NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = Opc.Ua.ArrayOf<uint>.Null,
                    Description = Opc.Ua.LocalizedText.Null
                },
                new Opc.Ua.Argument() {
                    Name = "IsTrustedCertificate",
                    DataType = Opc.Ua.NodeId.Create(1, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = Opc.Ua.ArrayOf<uint>.Null,
                    Description = Opc.Ua.LocalizedText.Null
                }
            }));

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.NodeId.Create(Opc.Ua.Objects.ModellingRule_Mandatory, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            }

            return variable;
        }

        // from Opc.Ua.Gds.TypeClients/src/OpcUaGdsExtensions.DirectoryUserTokenGroupCertificatesAndRequestMethods.cs
        internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>> CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_RemoveCertificate_OutputArguments(this ISystemContext context, Opc.Ua.NodeState parent, bool forInstance = false)
        {
            // Output list of RemoveCertificate at GDS 1152. It is empty, so the method declares no
            // return values.
            var variable = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>>.With<Opc.Ua.StructureBuilder<Opc.Ua.Argument>>(parent);
            variable.SymbolicName = "OutputArguments";
            variable.NodeId = Opc.Ua.NodeId.Create(1152, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            Opc.Ua.NodeState node = variable;
            variable.TypeDefinitionId = Opc.Ua.NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1152;
            node.BrowseName = new Opc.Ua.QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new Opc.Ua.LocalizedText("TrustListType_RemoveCertificate_OutputArguments_(1)_DisplayName", string.Empty, "OutputArguments");
            node.WriteMask = Opc.Ua.AttributeWriteMask.None;
            node.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // Dimension 0 matches the empty Argument array below.
            variable.ArrayDimensions = new uint[] { 0 };
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            variable.WrappedValue = Opc.Ua.Variant.FromStructure(Opc.Ua.ArrayOf.ToArrayOf<Opc.Ua.Argument>(new Opc.Ua.Argument[0]));

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.NodeId.Create(Opc.Ua.Objects.ModellingRule_Mandatory, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            }

            return variable;
        }

        internal static PropertyState<NodeId> CreateKeyCredentialRevokedAuditEventType_MethodId(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // MethodId field of the key-credential-revoked audit event type, at GDS 1000191.
            PropertyState<NodeId> variable = PropertyState<NodeId>.With<VariantBuilder>(parent);
            // node and variableState view the same object through base types, and each attribute
            // is set through whichever type declares it.
            NodeState node = variable;
            BaseVariableState variableState = variable;

            node.SymbolicName = "MethodId";
            node.NodeId = NodeId.Create(1000191u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variableState.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.NumericId = 1000191u;

            node.BrowseName = new QualifiedName("MethodId", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("AuditUpdateMethodEventType_MethodId_DisplayName", string.Empty, "MethodId");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;

            variableState.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variableState.ValueRank = ValueRanks.Scalar;

            variableState.AccessLevel = AccessLevels.CurrentRead;
            variableState.UserAccessLevel = AccessLevels.CurrentRead;
            // MinimumSamplingIntervals.Continuous is used here where most sibling factories write
            // 0.
            variableState.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variableState.Historizing = false;
            // NodeId.Null is the starting value, so no method id is recorded until one is
            // assigned.
            variableState.WrappedValue = Variant.From(NodeId.Null);
            if (!forInstance)
            {
                variableState.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// This creates the InputArguments property of the revoked audit event type. With
        /// forInstance false it is a type declaration and carries a modelling rule. With
        /// forInstance true it is built for an event instance and has none.
        /// </summary>
        internal static PropertyState<ArrayOf<Variant>> CreateKeyCredentialRevokedAuditEventType_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // InputArguments of the revoked audit event type at GDS 1000193. The generic argument
            // is ArrayOf<Variant>, not ArrayOf<Argument>.
            PropertyState<ArrayOf<Variant>> variable = PropertyState<ArrayOf<Variant>>.With<VariantBuilder>(
                parent);

            // The symbolic and browse names come from the core BrowseNames constant, so they
            // follow that constant rather than a literal.
            variable.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            variable.NodeId = NodeId.Create(
                1000193u,
                "http://opcfoundation.org/UA/GDS/",
                context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(
                Opc.Ua.VariableTypes.PropertyType,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            variable.NumericId = 1000193u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("AuditUpdateMethodEventType_InputArguments_DisplayName", string.Empty, "InputArguments");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // BaseDataType with rank one lets each element hold a value of any type. That is why
            // the value is an ArrayOf<Variant> built with VariantBuilder rather than
            // StructureBuilder.
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.BaseDataType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.OneDimension;
            // The collection expression [0] sets one dimension of length 0, an open-length array.
            variable.ArrayDimensions = [0];
            variable.AccessLevel = (byte)AccessLevels.CurrentRead;
            variable.UserAccessLevel = (byte)AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // The value starts as an empty Variant array.
            variable.WrappedValue = Variant.From(ArrayOf.Empty<Variant>());

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// This creates the ResourceUri property of the revoked audit event type. It follows the
        /// same forInstance rule as InputArguments.
        /// </summary>
        internal static PropertyState<string> CreateKeyCredentialRevokedAuditEventType_ResourceUri(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // ResourceUri of the revoked audit event type at GDS 1000195, following the same
            // forInstance rule.
            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(
                parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.ResourceUri;
            variable.NodeId = NodeId.Create(
                1000195u,
                "http://opcfoundation.org/UA/GDS/",
                context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(
                Opc.Ua.VariableTypes.PropertyType,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            variable.NumericId = 1000195u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.ResourceUri, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The display key has the KeyCredentialAuditEventType prefix, while MethodId and
            // InputArguments use AuditUpdateMethodEventType keys.
            variable.DisplayName = new LocalizedText("KeyCredentialAuditEventType_ResourceUri_DisplayName", string.Empty, "ResourceUri");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.String, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = (byte)AccessLevels.CurrentRead;
            variable.UserAccessLevel = (byte)AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // default(string) is null, and its typed expression selects the string overload of
            // Variant.From.
            variable.WrappedValue = Variant.From(default(string));

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates the GetApplication method of the DirectoryType.
        /// </summary>
        internal static GetApplicationMethodState CreateDirectoryType_GetApplication(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // The object initializer sets every attribute at construction. NodeId and
            // MethodDeclarationId are both GDS 210, so the method declares itself and no instance
            // id is substituted.
            GetApplicationMethodState method = new GetApplicationMethodState(parent)
            {
                SymbolicName = "GetApplication",
                NodeId = NodeId.Create(210u, Namespaces.OpcUaGds, context.NamespaceUris),
                MethodDeclarationId = NodeId.Create(210u, Namespaces.OpcUaGds, context.NamespaceUris),
                BrowseName = new QualifiedName("GetApplication", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUaGds)),
                DisplayName = new LocalizedText("DirectoryType_GetApplication_DisplayName", string.Empty, "GetApplication"),
                NumericId = 210u,
                WriteMask = AttributeWriteMask.None,
                UserWriteMask = AttributeWriteMask.None,
                ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                Executable = true,
                UserExecutable = true
            };

            // Inputs are built and attached before outputs, each with this method as parent and
            // the caller's forInstance flag.
            method.CreateOrReplaceInputArguments(context, CreateDirectoryType_GetApplication_InputArguments(context, method, forInstance), false);
            method.CreateOrReplaceOutputArguments(context, CreateDirectoryType_GetApplication_OutputArguments(context, method, forInstance), false);

            // Declarations get a namespace-0 Mandatory rule built from the numeric constant.
            if (!forInstance)
            {
                method.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return method;
        }

        /// <summary>
        /// Creates the input arguments of the GetApplication method.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectoryType_GetApplication_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> propertyState = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            propertyState.SymbolicName = "InputArguments";
            // Fixed id 211 for GetApplication's input list.
            propertyState.NodeId = NodeId.Create(211u, Namespaces.OpcUaGds, context.NamespaceUris);
            propertyState.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.NumericId = 211u;
            propertyState.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            propertyState.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            propertyState.WriteMask = AttributeWriteMask.None;
            propertyState.UserWriteMask = AttributeWriteMask.None;
            propertyState.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.ValueRank = ValueRanks.OneDimension;
            // Length 1 for ApplicationId.
            propertyState.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 1 });
            propertyState.AccessLevel = AccessLevels.CurrentRead;
            propertyState.UserAccessLevel = AccessLevels.CurrentRead;
            propertyState.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            propertyState.Historizing = false;
            propertyState.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument()
                {
                    // ApplicationId is a scalar NodeId resolved from the core data type constant.
                    Name = "ApplicationId",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);

            if (!forInstance)
            {
                propertyState.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return propertyState;
        }

        /// <summary>
        /// Creates the output arguments of the GetApplication method.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectoryType_GetApplication_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> propertyState = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            propertyState.SymbolicName = "OutputArguments";
            // Fixed id 212 for GetApplication's output list.
            propertyState.NodeId = NodeId.Create(212u, Namespaces.OpcUaGds, context.NamespaceUris);
            propertyState.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.NumericId = 212u;
            propertyState.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            propertyState.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            propertyState.WriteMask = AttributeWriteMask.None;
            propertyState.UserWriteMask = AttributeWriteMask.None;
            propertyState.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.ValueRank = ValueRanks.OneDimension;
            propertyState.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 1 });
            propertyState.AccessLevel = AccessLevels.CurrentRead;
            propertyState.UserAccessLevel = AccessLevels.CurrentRead;
            propertyState.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            propertyState.Historizing = false;
            propertyState.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument()
                {
                    // Application has GDS data type 1, the same structure type that
                    // RegisterApplication takes as input.
                    Name = "Application",
                    DataType = NodeId.Create(1u, Namespaces.OpcUaGds, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);

            if (!forInstance)
            {
                propertyState.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return propertyState;
        }

        /// <summary>
        /// Creates the QueryApplications method of the DirectoryType.
        /// </summary>
        internal static QueryApplicationsMethodState CreateDirectoryType_QueryApplications(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // QueryApplications at GDS 868, with the same id as its declaration.
            QueryApplicationsMethodState method = new QueryApplicationsMethodState(parent)
            {
                SymbolicName = "QueryApplications",
                NodeId = NodeId.Create(868u, Namespaces.OpcUaGds, context.NamespaceUris),
                MethodDeclarationId = NodeId.Create(868u, Namespaces.OpcUaGds, context.NamespaceUris),
                BrowseName = new QualifiedName("QueryApplications", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUaGds)),
                DisplayName = new LocalizedText("DirectoryType_QueryApplications_DisplayName", string.Empty, "QueryApplications"),
                NumericId = 868u,
                WriteMask = AttributeWriteMask.None,
                UserWriteMask = AttributeWriteMask.None,
                ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                Executable = true,
                UserExecutable = true
            };

            // Both lists are built with this method as parent and attached with the false flag.
            method.CreateOrReplaceInputArguments(context, CreateDirectoryType_QueryApplications_InputArguments(context, method, forInstance), false);
            method.CreateOrReplaceOutputArguments(context, CreateDirectoryType_QueryApplications_OutputArguments(context, method, forInstance), false);

            if (!forInstance)
            {
                method.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return method;
        }

        /// <summary>
        /// Creates the input arguments of the QueryApplications method.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectoryType_QueryApplications_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> propertyState = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            propertyState.SymbolicName = "InputArguments";
            // Fixed id 869 for the input list.
            propertyState.NodeId = NodeId.Create(869u, Namespaces.OpcUaGds, context.NamespaceUris);
            propertyState.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.NumericId = 869u;
            propertyState.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            propertyState.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            propertyState.WriteMask = AttributeWriteMask.None;
            propertyState.UserWriteMask = AttributeWriteMask.None;
            propertyState.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.ValueRank = ValueRanks.OneDimension;
            // Dimension 7 matches the seven entries below. Keep the two in step.
            propertyState.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 7 });
            propertyState.AccessLevel = AccessLevels.CurrentRead;
            propertyState.UserAccessLevel = AccessLevels.CurrentRead;
            propertyState.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            propertyState.Historizing = false;
            propertyState.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument()
                {
                    // In order, the entry types are UInt32, UInt32, String, String, UInt32, String
                    // and a String array. These line up with the types of input0 through input6 of
                    // the QueryApplications call handlers. Example: ApplicationType, the fifth
                    // entry, corresponds to input4, a uint.
                    Name = "StartingRecordId",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.UInt32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument()
                {
                    Name = "MaxRecordsToReturn",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.UInt32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument()
                {
                    Name = "ApplicationName",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument()
                {
                    Name = "ApplicationUri",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument()
                {
                    Name = "ApplicationType",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.UInt32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument()
                {
                    Name = "ProductUri",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument()
                {
                    Name = "Capabilities",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.OneDimension,
                    ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 0 }),
                    Description = LocalizedText.Null
                }
            }), false);

            if (!forInstance)
            {
                propertyState.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return propertyState;
        }

        /// <summary>
        /// Creates the output arguments of the QueryApplications method.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectoryType_QueryApplications_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> propertyState = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            propertyState.SymbolicName = "OutputArguments";
            // Fixed id 870 for the output list.
            propertyState.NodeId = NodeId.Create(870u, Namespaces.OpcUaGds, context.NamespaceUris);
            propertyState.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.NumericId = 870u;
            propertyState.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            propertyState.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            propertyState.WriteMask = AttributeWriteMask.None;
            propertyState.UserWriteMask = AttributeWriteMask.None;
            propertyState.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.ValueRank = ValueRanks.OneDimension;
            // Dimension 3 for the three output entries.
            propertyState.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 3 });
            propertyState.AccessLevel = AccessLevels.CurrentRead;
            propertyState.UserAccessLevel = AccessLevels.CurrentRead;
            propertyState.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            propertyState.Historizing = false;
            propertyState.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument()
                {
                    // LastCounterResetTime, NextRecordId and Applications line up with output0
                    // (DateTimeUtc), output1 (uint) and output2 (ArrayOf<ApplicationDescription>)
                    // of the synchronous QueryApplications handler.
                    Name = "LastCounterResetTime",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.UtcTime, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument()
                {
                    Name = "NextRecordId",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.UInt32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument()
                {
                    Name = "Applications",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.ApplicationDescription, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.OneDimension,
                    ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 0 }),
                    Description = LocalizedText.Null
                }
            }), false);

            if (!forInstance)
            {
                propertyState.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return propertyState;
        }

        /// <summary>
        /// Creates the QueryServers method of the DirectoryType.
        /// </summary>
        internal static QueryServersMethodState CreateDirectoryType_QueryServers(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // QueryServers at GDS 23, with the same id as its declaration.
            QueryServersMethodState method = new QueryServersMethodState(parent)
            {
                SymbolicName = "QueryServers",
                NodeId = NodeId.Create(23u, Namespaces.OpcUaGds, context.NamespaceUris),
                MethodDeclarationId = NodeId.Create(23u, Namespaces.OpcUaGds, context.NamespaceUris),
                BrowseName = new QualifiedName("QueryServers", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUaGds)),
                DisplayName = new LocalizedText("DirectoryType_QueryServers_DisplayName", string.Empty, "QueryServers"),
                NumericId = 23u,
                WriteMask = AttributeWriteMask.None,
                UserWriteMask = AttributeWriteMask.None,
                ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                Executable = true,
                UserExecutable = true
            };

            // Inputs and outputs are attached in that order, both with this method as parent.
            method.CreateOrReplaceInputArguments(context, CreateDirectoryType_QueryServers_InputArguments(context, method, forInstance), false);
            method.CreateOrReplaceOutputArguments(context, CreateDirectoryType_QueryServers_OutputArguments(context, method, forInstance), false);

            if (!forInstance)
            {
                method.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return method;
        }

        /// <summary>
        /// Creates the input arguments of the QueryServers method.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectoryType_QueryServers_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> propertyState = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            propertyState.SymbolicName = "InputArguments";
            // Fixed id 24 for the input list.
            propertyState.NodeId = NodeId.Create(24u, Namespaces.OpcUaGds, context.NamespaceUris);
            propertyState.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.NumericId = 24u;
            propertyState.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            propertyState.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            propertyState.WriteMask = AttributeWriteMask.None;
            propertyState.UserWriteMask = AttributeWriteMask.None;
            propertyState.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.ValueRank = ValueRanks.OneDimension;
            // Dimension 6 matches the six entries below.
            propertyState.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 6 });
            propertyState.AccessLevel = AccessLevels.CurrentRead;
            propertyState.UserAccessLevel = AccessLevels.CurrentRead;
            propertyState.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            propertyState.Historizing = false;
            propertyState.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument()
                {
                    // In order, the entry types are UInt32, UInt32, String, String, String and a
                    // String array, matching the types of input0 through input5 of the
                    // QueryServers handlers. Unlike QueryApplications, there is no ApplicationType
                    // entry.
                    Name = "StartingRecordId",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.UInt32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument()
                {
                    Name = "MaxRecordsToReturn",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.UInt32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument()
                {
                    Name = "ApplicationName",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument()
                {
                    Name = "ApplicationUri",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument()
                {
                    Name = "ProductUri",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument()
                {
                    Name = "ServerCapabilities",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.OneDimension,
                    ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 0 }),
                    Description = LocalizedText.Null
                }
            }), false);

            if (!forInstance)
            {
                propertyState.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return propertyState;
        }

        /// <summary>
        /// Creates the output arguments of the QueryServers method.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectoryType_QueryServers_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> propertyState = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            propertyState.SymbolicName = "OutputArguments";
            // Fixed id 25 for the output list.
            propertyState.NodeId = NodeId.Create(25u, Namespaces.OpcUaGds, context.NamespaceUris);
            propertyState.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.NumericId = 25u;
            propertyState.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            propertyState.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            propertyState.WriteMask = AttributeWriteMask.None;
            propertyState.UserWriteMask = AttributeWriteMask.None;
            propertyState.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.ValueRank = ValueRanks.OneDimension;
            // Dimension 2 for LastCounterResetTime and Servers.
            propertyState.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 2 });
            propertyState.AccessLevel = AccessLevels.CurrentRead;
            propertyState.UserAccessLevel = AccessLevels.CurrentRead;
            propertyState.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            propertyState.Historizing = false;
            propertyState.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument()
                {
                    // LastCounterResetTime and the Servers array line up with output0
                    // (DateTimeUtc) and output1 (ArrayOf<ServerOnNetwork>) of the QueryServers
                    // handler.
                    Name = "LastCounterResetTime",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.UtcTime, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument()
                {
                    Name = "Servers",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.ServerOnNetwork, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.OneDimension,
                    ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 0 }),
                    Description = LocalizedText.Null
                }
            }), false);

            if (!forInstance)
            {
                propertyState.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return propertyState;
        }

        /// <summary>
        /// Creates the output arguments of the UnregisterApplication method.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectoryType_UnregisterApplication_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> propertyState = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            propertyState.SymbolicName = "OutputArguments";
            // Output list at GDS 250. It holds no entries.
            propertyState.NodeId = NodeId.Create(250u, Namespaces.OpcUaGds, context.NamespaceUris);
            propertyState.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.NumericId = 250u;
            propertyState.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            propertyState.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            propertyState.WriteMask = AttributeWriteMask.None;
            propertyState.UserWriteMask = AttributeWriteMask.None;
            propertyState.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.ValueRank = ValueRanks.OneDimension;
            // Dimension 0 matches the empty list below.
            propertyState.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 0 });
            propertyState.AccessLevel = AccessLevels.CurrentRead;
            propertyState.UserAccessLevel = AccessLevels.CurrentRead;
            propertyState.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            propertyState.Historizing = false;
            // An empty Argument array, so the method declares no return values.
            propertyState.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[0]), false);

            if (!forInstance)
            {
                propertyState.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return propertyState;
        }

        /// <summary>
        /// Creates the input arguments of the GetCertificateGroups method.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateGetCertificateGroupsMethodType_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> propertyState = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            propertyState.SymbolicName = "InputArguments";
            // Input list of GetCertificateGroups at GDS 231.
            propertyState.NodeId = NodeId.Create(231u, Namespaces.OpcUaGds, context.NamespaceUris);
            propertyState.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.NumericId = 231u;
            propertyState.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            propertyState.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            propertyState.WriteMask = AttributeWriteMask.None;
            propertyState.UserWriteMask = AttributeWriteMask.None;
            propertyState.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.ValueRank = ValueRanks.OneDimension;
            propertyState.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 1 });
            propertyState.AccessLevel = AccessLevels.CurrentRead;
            propertyState.UserAccessLevel = AccessLevels.CurrentRead;
            propertyState.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            propertyState.Historizing = false;
            propertyState.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument()
                {
                    // The single ApplicationId input corresponds to the applicationId parameter of
                    // the GetCertificateGroups handlers.
                    Name = "ApplicationId",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);

            if (!forInstance)
            {
                propertyState.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return propertyState;
        }

        /// <summary>
        /// Creates the output arguments of the GetCertificateGroups method.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateGetCertificateGroupsMethodType_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> propertyState = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            propertyState.SymbolicName = "OutputArguments";
            // Output list at GDS 232.
            propertyState.NodeId = NodeId.Create(232u, Namespaces.OpcUaGds, context.NamespaceUris);
            propertyState.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.NumericId = 232u;
            propertyState.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            propertyState.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            propertyState.WriteMask = AttributeWriteMask.None;
            propertyState.UserWriteMask = AttributeWriteMask.None;
            propertyState.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.ValueRank = ValueRanks.OneDimension;
            propertyState.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 1 });
            propertyState.AccessLevel = AccessLevels.CurrentRead;
            propertyState.UserAccessLevel = AccessLevels.CurrentRead;
            propertyState.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            propertyState.Historizing = false;
            propertyState.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument()
                {
                    // CertificateGroupIds is a NodeId array of rank one and open length, matching
                    // the ArrayOf<NodeId> certificateGroupIds parameter of the synchronous
                    // handler.
                    Name = "CertificateGroupIds",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.OneDimension,
                    ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 0 }),
                    Description = LocalizedText.Null
                }
            }), false);

            if (!forInstance)
            {
                propertyState.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return propertyState;
        }

        /// <summary>
        /// Creates the input arguments of the GetTrustList method.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateGetTrustListMethodType_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> propertyState = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            propertyState.SymbolicName = "InputArguments";
            // Input list of GetTrustList at GDS 191.
            propertyState.NodeId = NodeId.Create(191u, Namespaces.OpcUaGds, context.NamespaceUris);
            propertyState.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.NumericId = 191u;
            propertyState.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            propertyState.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            propertyState.WriteMask = AttributeWriteMask.None;
            propertyState.UserWriteMask = AttributeWriteMask.None;
            propertyState.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.ValueRank = ValueRanks.OneDimension;
            // Length 2 for ApplicationId and CertificateGroupId.
            propertyState.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 2 });
            propertyState.AccessLevel = AccessLevels.CurrentRead;
            propertyState.UserAccessLevel = AccessLevels.CurrentRead;
            propertyState.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            propertyState.Historizing = false;
            propertyState.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument()
                {
                    // ApplicationId comes first, then CertificateGroupId. This is the same order
                    // as the applicationId and certificateGroupId parameters of the GetTrustList
                    // handlers.
                    Name = "ApplicationId",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument()
                {
                    Name = "CertificateGroupId",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);

            if (!forInstance)
            {
                propertyState.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return propertyState;
        }

        /// <summary>
        /// Creates the output arguments of the GetTrustList method.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateGetTrustListMethodType_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> propertyState = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            propertyState.SymbolicName = "OutputArguments";
            // Output list of GetTrustList at GDS 192.
            propertyState.NodeId = NodeId.Create(192u, Namespaces.OpcUaGds, context.NamespaceUris);
            propertyState.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.NumericId = 192u;
            propertyState.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            propertyState.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            propertyState.WriteMask = AttributeWriteMask.None;
            propertyState.UserWriteMask = AttributeWriteMask.None;
            propertyState.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.ValueRank = ValueRanks.OneDimension;
            propertyState.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 1 });
            propertyState.AccessLevel = AccessLevels.CurrentRead;
            propertyState.UserAccessLevel = AccessLevels.CurrentRead;
            propertyState.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            propertyState.Historizing = false;
            propertyState.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument()
                {
                    // The single TrustListId output corresponds to the ref NodeId trustListId of
                    // the synchronous handler.
                    Name = "TrustListId",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);

            if (!forInstance)
            {
                propertyState.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return propertyState;
        }

        /// <summary>
        /// Creates the input arguments of the RevokeCertificate method.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateRevokeCertificateMethodType_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> propertyState = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            propertyState.SymbolicName = "InputArguments";
            // Input list of RevokeCertificate at GDS 15002.
            propertyState.NodeId = NodeId.Create(15002u, Namespaces.OpcUaGds, context.NamespaceUris);
            propertyState.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.NumericId = 15002u;
            propertyState.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            propertyState.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            propertyState.WriteMask = AttributeWriteMask.None;
            propertyState.UserWriteMask = AttributeWriteMask.None;
            propertyState.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.ValueRank = ValueRanks.OneDimension;
            // Length 2 for the two entries below.
            propertyState.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 2 });
            propertyState.AccessLevel = AccessLevels.CurrentRead;
            propertyState.UserAccessLevel = AccessLevels.CurrentRead;
            propertyState.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            propertyState.Historizing = false;
            propertyState.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument()
                {
                    // ApplicationId (NodeId) comes first, then Certificate (ByteString), both
                    // scalars.
                    Name = "ApplicationId",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument()
                {
                    Name = "Certificate",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.ByteString, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);

            if (!forInstance)
            {
                propertyState.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return propertyState;
        }

            /// <summary>
            /// Builds the ApplicationRegistrationChangedAuditEventType object type node with its role
            /// permissions and fifteen property declarations. With forInstance false the result
            /// is a type definition: every child gets the Mandatory modelling rule and the node is
            /// flagged as part of the type hierarchy.
            /// </summary>
            internal static BaseObjectTypeState CreateApplicationRegistrationChangedAuditEventType(
                this ISystemContext context,
                bool forInstance = false)
            {
                // The type node has no parent and is returned to the caller as a root.
                BaseObjectTypeState target = new BaseObjectTypeState();
                target.SymbolicName = "ApplicationRegistrationChangedAuditEventType";
                // GDS id 26 is the target of RegisterApplication's forward reference, so a change
                // here has to be matched there to keep that link.
                target.NodeId = NodeId.Create(26u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                target.BrowseName = new QualifiedName("ApplicationRegistrationChangedAuditEventType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                target.DisplayName = new LocalizedText("ApplicationRegistrationChangedAuditEventType_DisplayName", string.Empty, "ApplicationRegistrationChangedAuditEventType");
                target.WriteMask = (AttributeWriteMask)0u;
                target.UserWriteMask = (AttributeWriteMask)0u;
                // The supertype is resolved in the core UA namespace. The children added below
                // repeat the fields that this supertype chain supplies.
                target.SuperTypeId = NodeId.Create(2127u, "http://opcfoundation.org/UA/", context.NamespaceUris);
                // Marked abstract, so this event type itself is not meant to be instantiated
                // directly.
                target.IsAbstract = true;
                // Core role 15644 gets Browse and Read. Core role 15704 also gets ReceiveEvents.
                // Each mask combines PermissionType flags and is cast to uint.
                target.RolePermissions = ArrayOf.Create(new RolePermissionType[]
                {
                    new RolePermissionType()
                    {
                        RoleId = new NodeId(15644u, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                        Permissions = (uint)(Opc.Ua.PermissionType.Browse | Opc.Ua.PermissionType.Read),
                    },
                    new RolePermissionType()
                    {
                        RoleId = new NodeId(15704u, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                        Permissions = (uint)(Opc.Ua.PermissionType.Browse | Opc.Ua.PermissionType.Read | Opc.Ua.PermissionType.ReceiveEvents),
                    },
                });
                // Every child gets this node as parent and the same forInstance flag, so the
                // properties and the type agree on whether modelling rules apply. The order runs
                // from base event fields through audit fields to the method fields.
                target.AddChild(CreateApplicationRegistrationChangedAuditEventType_EventId(context, target, forInstance));
                target.AddChild(CreateApplicationRegistrationChangedAuditEventType_EventType(context, target, forInstance));
                target.AddChild(CreateApplicationRegistrationChangedAuditEventType_SourceNode(context, target, forInstance));
                target.AddChild(CreateApplicationRegistrationChangedAuditEventType_SourceName(context, target, forInstance));
                target.AddChild(CreateApplicationRegistrationChangedAuditEventType_Time(context, target, forInstance));
                target.AddChild(CreateApplicationRegistrationChangedAuditEventType_ReceiveTime(context, target, forInstance));
                target.AddChild(CreateApplicationRegistrationChangedAuditEventType_Message(context, target, forInstance));
                target.AddChild(CreateApplicationRegistrationChangedAuditEventType_Severity(context, target, forInstance));
                // The audit fields ActionTimeStamp, Status and ServerId follow the seven base
                // event fields.
                target.AddChild(CreateApplicationRegistrationChangedAuditEventType_ActionTimeStamp(context, target, forInstance));
                target.AddChild(CreateApplicationRegistrationChangedAuditEventType_Status(context, target, forInstance));
                target.AddChild(CreateApplicationRegistrationChangedAuditEventType_ServerId(context, target, forInstance));
                target.AddChild(CreateApplicationRegistrationChangedAuditEventType_ClientAuditEntryId(context, target, forInstance));
                target.AddChild(CreateApplicationRegistrationChangedAuditEventType_ClientUserId(context, target, forInstance));
                target.AddChild(CreateApplicationRegistrationChangedAuditEventType_MethodId(context, target, forInstance));
                target.AddChild(CreateApplicationRegistrationChangedAuditEventType_InputArguments(context, target, forInstance));
                // As in the other type factories here, only a type definition is flagged as part
                // of the type hierarchy.
                if (!forInstance)
                {
                    target.IsPartOfTypeHierarchy = true;
                }
                return target;
            }

        /// <summary>
        /// Builds the AuthorizationServicesFolderType object type node (id 233) with its
        /// &lt;ServiceName&gt; placeholder.
        /// </summary>
        internal static BaseObjectTypeState CreateAuthorizationServicesFolderType(this ISystemContext context, bool forInstance = false)
        {
            // The folder type is at GDS 233 and derives from the core FolderType. The
            // AuthorizationServices folder built earlier names 233 as its type definition.
            BaseObjectTypeState type = new BaseObjectTypeState();
            type.SymbolicName = "AuthorizationServicesFolderType";
            type.NodeId = NodeId.Create(233u, Namespaces.OpcUaGds, context.NamespaceUris);
            type.BrowseName = new QualifiedName("AuthorizationServicesFolderType", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUaGds));
            type.DisplayName = new LocalizedText("AuthorizationServicesFolderType_DisplayName", string.Empty, "AuthorizationServicesFolderType");
            type.WriteMask = AttributeWriteMask.None;
            type.UserWriteMask = AttributeWriteMask.None;
            type.SuperTypeId = NodeId.Create(Opc.Ua.ObjectTypes.FolderType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            type.IsAbstract = false;
            // default passes a null browse name, so the placeholder branch runs and builds the
            // <ServiceName> declaration at id 234. forInstance is passed through, so a type build
            // gives the placeholder its OptionalPlaceholder rule.
            type.AddChild(CreateAuthorizationServicesFolderType_ServiceName_Placeholder(context, type, default, forInstance));

            if (!forInstance)
            {
                type.IsPartOfTypeHierarchy = true;
            }

            return type;
        }

        /// <summary>
        /// Builds one authorization service object. Without a browseName it is the
        /// "&lt;ServiceName&gt;" placeholder declaration (id 234) of the folder type; with a
        /// browseName it is a concrete named service.
        /// </summary>
        internal static AuthorizationServiceState CreateAuthorizationServicesFolderType_ServiceName_Placeholder(this ISystemContext context, NodeState parent, QualifiedName browseName = default, bool forInstance = false)
        {
            // The service object is created for parent, whether that is the folder type or a
            // concrete folder.
            AuthorizationServiceState instance = new AuthorizationServiceState(parent);
            // NodeId is set to 234 before any child is built. The ServiceUri and
            // ServiceCertificate factories compare their parent's NodeId with 234, so this
            // ordering lets them choose 235 and 236 on instances.
            instance.NodeId = NodeId.Create(234u, Namespaces.OpcUaGds, context.NamespaceUris);

            // A non-null browseName marks a concrete service. Its names come from browseName, and
            // forInstance is forced to true, which drops the modelling rule and switches the child
            // factories to instance ids. Example: browseName "Auth1" gives SymbolicName "Auth1", a
            // ServiceUri id of 235 and no ModellingRuleId.
            if (!browseName.IsNull)
            {
                instance.SymbolicName = browseName.Name;
                instance.BrowseName = browseName;
                // The display text is the bare name, with no resource key or locale.
                instance.DisplayName = new LocalizedText(browseName.Name);
                forInstance = true;
            }
            else
            {
                instance.SymbolicName = "ServiceName_Placeholder";
                // The placeholder browse name "<ServiceName>" lives in the GDS namespace.
                instance.BrowseName = new QualifiedName("<ServiceName>", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUaGds));
                instance.DisplayName = new LocalizedText("AuthorizationServicesFolderType_ServiceName_Placeholder_DisplayName", string.Empty, "<ServiceName>");
            }

            // NumericId 234, like the NodeId, is kept on both branches.
            instance.NumericId = 234u;
            instance.WriteMask = AttributeWriteMask.None;
            instance.UserWriteMask = AttributeWriteMask.None;
            // The type definition is GDS 966, the AuthorizationServiceType node.
            instance.TypeDefinitionId = NodeId.Create(966u, Namespaces.OpcUaGds, context.NamespaceUris);
            instance.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            instance.EventNotifier = EventNotifiers.None;
            // the mandatory members of the service type; the factories give them the placeholder's
            // member ids when their parent is this node.
            instance.CreateOrReplaceServiceUri(context, CreateAuthorizationServiceType_ServiceUri(context, instance, forInstance), false);
            // ServiceCertificate follows the same rule: 236 for an instance under this node, 968
            // for a declaration.
            instance.CreateOrReplaceServiceCertificate(context, CreateAuthorizationServiceType_ServiceCertificate(context, instance, forInstance), false);
            instance.CreateOrReplaceGetServiceDescription(context, CreateAuthorizationServiceType_GetServiceDescription(context, instance, forInstance), false);

            // Declarations receive OptionalPlaceholder rather than Mandatory, which lets the
            // folder hold any number of services.
            if (!forInstance)
            {
                instance.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_OptionalPlaceholder;
            }

            return instance;
        }

        internal static PropertyState<ArrayOf<Argument>> CreateAuthorizationServicesFolderType_ServiceName_Placeholder_GetServiceDescription_OutputArguments(this Opc.Ua.ISystemContext context, NodeState parent, bool forInstance = false)
		{
			// Builds the output list of the placeholder service's GetServiceDescription method.
			// parameter, node and ctrlnode are three views of the same object.
			PropertyState<ArrayOf<Argument>> parameter = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
			NodeState node = parameter;
			BaseVariableState ctrlnode = parameter;

			node.SymbolicName="OutputArguments";
			// Id 239 is the OutputArguments property of the placeholder service's
			// GetServiceDescription method.
			node.NodeId = NodeId.Create(239u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			// The type definition, the reference type and the data type use prebuilt core id
			// constants directly, not ids resolved through context.NamespaceUris.
			ctrlnode.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
			ctrlnode.NumericId = 239u;
			node.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
			node.DisplayName = new LocalizedText("", "", "OutputArguments");
			node.WriteMask = AttributeWriteMask.None;
			node.UserWriteMask = AttributeWriteMask.None;
			ctrlnode.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
			ctrlnode.DataType = Opc.Ua.DataTypeIds.Argument;
			ctrlnode.ValueRank = Opc.Ua.ValueRanks.OneDimension;
			// Length 3 for ServiceUri, ServiceCertificate and UserTokenPolicies.
			ctrlnode.ArrayDimensions = new uint[]{3};
			ctrlnode.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			ctrlnode.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			ctrlnode.MinimumSamplingInterval = 0;
			ctrlnode.Historizing = false;
			ctrlnode.WrappedValue = Variant.FromStructure<Argument>(
				ArrayOf.ToArrayOf(new Argument[] {
					new Argument
					{
						// The three outputs line up, in order, with the serviceUri,
						// serviceCertificate and userTokenPolicies parameters of the
						// GetServiceDescription handler. UserTokenPolicies is an open-length
						// array.
						Name = "ServiceUri",
						DataType = Opc.Ua.DataTypeIds.String,
						ValueRank = Opc.Ua.ValueRanks.Scalar,
						ArrayDimensions = default,
						Description = LocalizedText.Null
					},
					new Argument
					{
						Name = "ServiceCertificate",
						DataType = Opc.Ua.DataTypeIds.ByteString,
						ValueRank = Opc.Ua.ValueRanks.Scalar,
						ArrayDimensions = default,
						Description = LocalizedText.Null
					},
					new Argument
					{
						Name = "UserTokenPolicies",
						DataType = Opc.Ua.DataTypeIds.UserTokenPolicy,
						ValueRank = Opc.Ua.ValueRanks.OneDimension,
						ArrayDimensions = new uint[]{0},
						Description = LocalizedText.Null
					}
				}),
				false
			);

			// Declarations receive the Mandatory rule from ObjectIds.
			if (!forInstance)
			{
				ctrlnode.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
			}
			return parameter;
		}

        internal static WriteMethodState CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Write(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // The Write method node of the HTTPS trust list, at GDS 664, declared by core 11588.
            WriteMethodState variable = new WriteMethodState(parent);

            variable.SymbolicName = "Write";
            variable.NodeId = NodeId.Create(664u, Namespaces.OpcUaGds, context.NamespaceUris);
            variable.MethodDeclarationId = NodeId.Create(11588u, Namespaces.OpcUa, context.NamespaceUris);
            variable.BrowseName = new QualifiedName("Write", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("FileType_Write_DisplayName", string.Empty, "Write");
            variable.NumericId = 664u;
            // The literal 0 converts to AttributeWriteMask and leaves every attribute unwritable,
            // like the None that other factories use.
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(47u, Namespaces.OpcUa, context.NamespaceUris);
            variable.Executable = true;
            variable.UserExecutable = true;
            // Input and output lists are built with this method as parent and attached with the
            // false flag.
            variable.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Write_InputArguments(context, variable, forInstance), false);
            variable.CreateOrReplaceOutputArguments(context, CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Write_OutputArguments(context, variable, forInstance), false);
            
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(78u);
            }

            return variable;
        }

        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Write_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "InputArguments";
            // Fixed id 665 for Write's input list.
            variable.NodeId = NodeId.Create(665u, Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68u, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 665u;
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(46u, Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(296u, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = 1;
            // Length 2 for FileHandle and Data.
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[] { 2 };
            variable.AccessLevel = 1;
            variable.UserAccessLevel = 1;
            variable.MinimumSamplingInterval = 0d;
            variable.Historizing = false;
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument()
                {
                    // FileHandle comes first, then Data. Their types come from the prebuilt
                    // DataTypeIds.UInt32 and ByteString constants rather than ids resolved through
                    // the table.
                    Name = "FileHandle",
                    DataType = Opc.Ua.DataTypeIds.UInt32,
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument()
                {
                    Name = "Data",
                    DataType = Opc.Ua.DataTypeIds.ByteString,
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);
            // The input list is tagged "Part5", like the Open, Close and Read lists.
            variable.Specification = "Part5";
            
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(78u);
            }

            return variable;
        }

        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Write_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = "OutputArguments";
            // Output list of Write at GDS 1077. Write declares no return values.
            variable.NodeId = NodeId.Create(1077, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1077;
            variable.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("FileType_Write_OutputArguments_(1)_DisplayName", "", "OutputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(296, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = 1;
            // Dimension 0 matches the empty list below.
            variable.ArrayDimensions = new uint[] { 0 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // An empty Argument array wrapped as a structure array.
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[0]), false);
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(78);
            }
            return variable;
        }

        internal static GetPositionMethodState CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_GetPosition(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // GetPosition at GDS 666, declared by core 11590, with its browse name in the core
            // namespace.
            GetPositionMethodState method = new GetPositionMethodState(parent);
            method.SymbolicName = "GetPosition";
            method.NodeId = NodeId.Create(666, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            method.MethodDeclarationId = NodeId.Create(11590, Namespaces.OpcUa, context.NamespaceUris);
            method.BrowseName = new QualifiedName("GetPosition", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            method.DisplayName = new LocalizedText("FileType_GetPosition_DisplayName", "", "GetPosition");
            method.NumericId = 666;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(47, Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            // Both argument lists come from the GetPosition argument factories, with this method
            // as parent and the same forInstance flag.
            method.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_GetPosition_InputArguments(context, method, forInstance), false);
            method.CreateOrReplaceOutputArguments(context, CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_GetPosition_OutputArguments(context, method, forInstance), false);
            if (!forInstance)
            {
                method.ModellingRuleId = new NodeId(78);
            }
            return method;
        }
    }
}
