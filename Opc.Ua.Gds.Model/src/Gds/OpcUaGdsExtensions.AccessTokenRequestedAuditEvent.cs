/*
 * Builds the node tree for an abstract event type about access-token requests, with fifteen child
 * properties, as node-state objects that exist only in memory. The top method creates the
 * object-type node and sets its identity, supertype and role permissions. It then calls the
 * property builders in a fixed order, passes itself as their parent along with its own forInstance
 * flag, and attaches each result with AddChild. Every builder resolves its identifiers against the
 * context's namespace table. The browse-name lookups append a namespace URI that is missing, so
 * calling these methods can grow that shared table. The forInstance flag decides whether the
 * type-only markers are set: the Mandatory modelling rule on properties and the type-hierarchy
 * flag on the type.
 */
using System;
using System.IO;
using Opc.Ua;
using Opc.Ua.Export;
using Opc.Ua.Security.Certificates;
using Opc.Ua.Gds;
namespace Opc.Ua.Gds
{
    #region OpcUaGdsExtensions Class
    /// <summary>
    /// OPC UA GDS Extensions
    /// </summary>
    public static partial class OpcUaGdsExtensions
    {
        #region AccessTokenRequestedAuditEventType
        /// <summary>
        /// Creates a new AccessTokenRequestedAuditEventType instance
        /// </summary>
        internal static BaseObjectTypeState CreateAccessTokenRequestedAuditEventType(
            this ISystemContext context,
            bool forInstance = false)
        {
            // A new tree is built on every call and nothing is cached, so two calls give two
            // independent trees that share only the namespace table held by the context.
            var state = new BaseObjectTypeState();
            state.SymbolicName = "AccessTokenRequestedAuditEventType";
            // NodeId.Create pairs the numeric identifier with the GDS namespace URI and looks that
            // URI up in context.NamespaceUris, so the namespace index comes from the table and is
            // not hard-coded.
            state.NodeId = NodeId.Create(111, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // GetIndexOrAppend returns the URI's existing index, or appends the URI and returns
            // the new index. The type's browse name is qualified by the GDS namespace, unlike the
            // child properties below, which use the base UA namespace.
            state.BrowseName = new QualifiedName("AccessTokenRequestedAuditEventType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            // The first argument is a resource key for localization, the locale is left empty, and
            // the third argument is the default text.
            state.DisplayName = new LocalizedText("AccessTokenRequestedAuditEventType_DisplayName", String.Empty, "AccessTokenRequestedAuditEventType");
            // Both write masks are None, so no attribute of the type node is marked writable,
            // either in general or for the current user.
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            // The supertype identifier is resolved in the base UA namespace, not the GDS namespace
            // that holds this type's own identifier.
            state.SuperTypeId = NodeId.Create(2127, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Abstract: the type is not to be used directly as the type definition of an event
            // instance.
            state.IsAbstract = true;
            // Release status and specification name are descriptive metadata carried on the node;
            // Draft marks the definition as not yet released.
            state.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Draft;
            state.Specification = "Part12";
            
            // Role Permissions
            RolePermissionType[] rolePermissions = new RolePermissionType[] {
                new RolePermissionType() { RoleId = new NodeId(15644, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")), Permissions = (uint)(PermissionType.Browse|PermissionType.Read) },
                new RolePermissionType() { RoleId = new NodeId(15704, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")), Permissions = (uint)(PermissionType.Browse|PermissionType.Read|PermissionType.ReceiveEvents) },
            };
            // Two role entries are attached. The first grants Browse and Read, and the second adds
            // ReceiveEvents to those. Each flag set is combined with bitwise OR and cast to uint
            // because Permissions holds a raw bitmask. The role ids are built with new NodeId and
            // an index from GetIndexOrAppend rather than NodeId.Create, so this step can also
            // append the base UA URI to the table.
            state.RolePermissions = new ArrayOf<RolePermissionType>(rolePermissions);
            // Children are added in a fixed order, EventId first. Each builder receives this state
            // as its parent and the caller's forInstance value, so the flag applies to the whole
            // tree alike.
            state.AddChild(context.CreateAccessTokenRequestedAuditEventType_EventId(state, forInstance));
            state.AddChild(context.CreateAccessTokenRequestedAuditEventType_EventType(state, forInstance));
            state.AddChild(context.CreateAccessTokenRequestedAuditEventType_SourceNode(state, forInstance));
            state.AddChild(context.CreateAccessTokenRequestedAuditEventType_SourceName(state, forInstance));
            state.AddChild(context.CreateAccessTokenRequestedAuditEventType_Time(state, forInstance));
            state.AddChild(context.CreateAccessTokenRequestedAuditEventType_ReceiveTime(state, forInstance));
            state.AddChild(context.CreateAccessTokenRequestedAuditEventType_Message(state, forInstance));
            state.AddChild(context.CreateAccessTokenRequestedAuditEventType_Severity(state, forInstance));
            state.AddChild(context.CreateAccessTokenRequestedAuditEventType_ActionTimeStamp(state, forInstance));
            state.AddChild(context.CreateAccessTokenRequestedAuditEventType_Status(state, forInstance));
            state.AddChild(context.CreateAccessTokenRequestedAuditEventType_ServerId(state, forInstance));
            state.AddChild(context.CreateAccessTokenRequestedAuditEventType_ClientAuditEntryId(state, forInstance));
            state.AddChild(context.CreateAccessTokenRequestedAuditEventType_ClientUserId(state, forInstance));
            state.AddChild(context.CreateAccessTokenRequestedAuditEventType_MethodId(state, forInstance));
            // InputArguments is attached last; it is the only array-valued child.
            state.AddChild(context.CreateAccessTokenRequestedAuditEventType_InputArguments(state, forInstance));
            
            // Only a type definition is flagged as part of the type hierarchy. With forInstance
            // true, the flag stays as the constructor left it.
            if (!forInstance)
            {
                state.IsPartOfTypeHierarchy = true;
            }
            
            // The method only builds the tree; nothing here adds it to a node set or address
            // space, so the caller has to do that.
            return state;
        }

        /// <summary>
        /// Creates a new EventId instance
        /// </summary>
        internal static PropertyState<ByteString> CreateAccessTokenRequestedAuditEventType_EventId(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // With<VariantBuilder>(parent) yields a ByteString property tied to the parent passed
            // in. The parent is a parameter, not looked up, so the property can be built under any
            // node.
            var state = PropertyState<ByteString>.With<VariantBuilder>(parent);
            state.SymbolicName = "EventId";
            // Each property has its own fixed identifier in the GDS namespace. In this file the
            // identifiers run from 1000215 to 1000236 but skip several values, so a new property's
            // id cannot be inferred from its position.
            state.NodeId = NodeId.Create(1000215, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // All fifteen builders use this same type definition and, further down, the same
            // reference type id. What varies between them are the names, the identifier, the data
            // type and the initial value.
            state.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // NumericId repeats the identifier passed to NodeId.Create above, and the two must be
            // changed together to stay consistent.
            state.NumericId = 1000215;
            // Unlike the type node, the property's browse name is qualified by the base UA
            // namespace, while its NodeId stays in the GDS namespace.
            state.BrowseName = new QualifiedName("EventId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The localization key is prefixed with BaseEventType rather than this type's name, so
            // a resource lookup shares its entry with that type.
            state.DisplayName = new LocalizedText("BaseEventType_EventId_DisplayName", String.Empty, "EventId");
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            // This reference type id relates the property to its parent and is identical in every
            // builder here.
            state.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // The data type id has to describe the same kind of value as the ByteString generic
            // argument and the initial value; otherwise the declared data type and the stored
            // value disagree.
            state.DataType = NodeId.Create(15, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Scalar: the value is a single byte string, not an array.
            state.ValueRank = ValueRanks.Scalar;
            // Read-only both in general and for the user. Together with the None write masks,
            // neither the value nor the attributes are marked writable.
            state.AccessLevel = AccessLevels.CurrentRead;
            state.UserAccessLevel = AccessLevels.CurrentRead;
            // A sampling interval of 0 with Historizing false sets no lower bound on sampling and
            // no history collection for this value.
            state.MinimumSamplingInterval = 0;
            state.Historizing = false;
            // The initial value is an empty byte string, not a null one, so a fresh node reports a
            // zero-length value.
            state.WrappedValue = Variant.From(ByteString.Empty);
            // Only in a type definition is the property marked Mandatory; copies built with
            // forInstance true carry no modelling rule.
            if (!forInstance)
            {
                state.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return state;
        }

        /// <summary>
        /// Creates a new EventType instance
        /// </summary>
        internal static PropertyState<NodeId> CreateAccessTokenRequestedAuditEventType_EventType(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Same shape as the EventId builder, but NodeId-valued. The generic argument, the data
            // type id and the initial value are the three settings that must agree.
            var state = PropertyState<NodeId>.With<VariantBuilder>(parent);
            state.SymbolicName = "EventType";
            state.NodeId = NodeId.Create(1000216, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            state.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.NumericId = 1000216;
            state.BrowseName = new QualifiedName("EventType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            state.DisplayName = new LocalizedText("BaseEventType_EventType_DisplayName", String.Empty, "EventType");
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            state.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.ValueRank = ValueRanks.Scalar;
            state.AccessLevel = AccessLevels.CurrentRead;
            state.UserAccessLevel = AccessLevels.CurrentRead;
            state.MinimumSamplingInterval = 0;
            state.Historizing = false;
            // Starts as NodeId.Null, so a freshly built node reports no event type until a value
            // is assigned.
            state.WrappedValue = Variant.From(NodeId.Null);
            if (!forInstance)
            {
                state.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return state;
        }

        /// <summary>
        /// Creates a new SourceNode instance
        /// </summary>
        internal static PropertyState<NodeId> CreateAccessTokenRequestedAuditEventType_SourceNode(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Matches the EventType builder in data type and initial value; only the identifier
            // (1000217 against 1000216) and the names differ, so the two are easy to confuse when
            // editing.
            var state = PropertyState<NodeId>.With<VariantBuilder>(parent);
            state.SymbolicName = "SourceNode";
            state.NodeId = NodeId.Create(1000217, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            state.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.NumericId = 1000217;
            state.BrowseName = new QualifiedName("SourceNode", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            state.DisplayName = new LocalizedText("BaseEventType_SourceNode_DisplayName", String.Empty, "SourceNode");
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            state.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.ValueRank = ValueRanks.Scalar;
            state.AccessLevel = AccessLevels.CurrentRead;
            state.UserAccessLevel = AccessLevels.CurrentRead;
            state.MinimumSamplingInterval = 0;
            state.Historizing = false;
            state.WrappedValue = Variant.From(NodeId.Null);
            if (!forInstance)
            {
                state.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return state;
        }

        /// <summary>
        /// Creates a new SourceName instance
        /// </summary>
        internal static PropertyState<string> CreateAccessTokenRequestedAuditEventType_SourceName(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // String-valued. The same shape is repeated for ServerId, ClientAuditEntryId and
            // ClientUserId further down.
            var state = PropertyState<string>.With<VariantBuilder>(parent);
            state.SymbolicName = "SourceName";
            state.NodeId = NodeId.Create(1000218, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            state.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.NumericId = 1000218;
            state.BrowseName = new QualifiedName("SourceName", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            state.DisplayName = new LocalizedText("BaseEventType_SourceName_DisplayName", String.Empty, "SourceName");
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            state.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.ValueRank = ValueRanks.Scalar;
            state.AccessLevel = AccessLevels.CurrentRead;
            state.UserAccessLevel = AccessLevels.CurrentRead;
            state.MinimumSamplingInterval = 0;
            state.Historizing = false;
            // The cast is needed because a bare null literal would not tell the compiler which
            // Variant.From overload to use. The result holds a null string, not an empty one.
            state.WrappedValue = Variant.From((string)null);
            if (!forInstance)
            {
                state.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return state;
        }

        /// <summary>
        /// Creates a new Time instance
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateAccessTokenRequestedAuditEventType_Time(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Time and ReceiveTime share their data type and initial value and differ only in
            // identifier (1000219 against 1000220) and names.
            var state = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
            state.SymbolicName = "Time";
            state.NodeId = NodeId.Create(1000219, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            state.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.NumericId = 1000219;
            state.BrowseName = new QualifiedName("Time", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            state.DisplayName = new LocalizedText("BaseEventType_Time_DisplayName", String.Empty, "Time");
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            state.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.DataType = NodeId.Create(294, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.ValueRank = ValueRanks.Scalar;
            state.AccessLevel = AccessLevels.CurrentRead;
            state.UserAccessLevel = AccessLevels.CurrentRead;
            state.MinimumSamplingInterval = 0;
            state.Historizing = false;
            // Starts at DateTimeUtc.MinValue, the smallest representable time, rather than the
            // current time, so building the node never reads the clock.
            state.WrappedValue = Variant.From(DateTimeUtc.MinValue);
            if (!forInstance)
            {
                state.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return state;
        }

        /// <summary>
        /// Creates a new ReceiveTime instance
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateAccessTokenRequestedAuditEventType_ReceiveTime(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Same as the Time builder apart from the identifier, symbolic name, browse name and
            // display name.
            var state = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
            state.SymbolicName = "ReceiveTime";
            state.NodeId = NodeId.Create(1000220, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            state.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.NumericId = 1000220;
            state.BrowseName = new QualifiedName("ReceiveTime", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            state.DisplayName = new LocalizedText("BaseEventType_ReceiveTime_DisplayName", String.Empty, "ReceiveTime");
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            state.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.DataType = NodeId.Create(294, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.ValueRank = ValueRanks.Scalar;
            state.AccessLevel = AccessLevels.CurrentRead;
            state.UserAccessLevel = AccessLevels.CurrentRead;
            state.MinimumSamplingInterval = 0;
            state.Historizing = false;
            state.WrappedValue = Variant.From(DateTimeUtc.MinValue);
            if (!forInstance)
            {
                state.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return state;
        }

        /// <summary>
        /// Creates a new Message instance
        /// </summary>
        internal static PropertyState<LocalizedText> CreateAccessTokenRequestedAuditEventType_Message(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The identifier jumps from 1000220 to 1000222 here; no builder in this file uses
            // 1000221.
            var state = PropertyState<LocalizedText>.With<VariantBuilder>(parent);
            state.SymbolicName = "Message";
            state.NodeId = NodeId.Create(1000222, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            state.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.NumericId = 1000222;
            state.BrowseName = new QualifiedName("Message", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            state.DisplayName = new LocalizedText("BaseEventType_Message_DisplayName", String.Empty, "Message");
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            state.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.DataType = NodeId.Create(21, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.ValueRank = ValueRanks.Scalar;
            state.AccessLevel = AccessLevels.CurrentRead;
            state.UserAccessLevel = AccessLevels.CurrentRead;
            state.MinimumSamplingInterval = 0;
            state.Historizing = false;
            // Starts as LocalizedText.Null, not as a text built from an empty string.
            state.WrappedValue = Variant.From(LocalizedText.Null);
            if (!forInstance)
            {
                state.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return state;
        }

        /// <summary>
        /// Creates a new Severity instance
        /// </summary>
        internal static PropertyState<ushort> CreateAccessTokenRequestedAuditEventType_Severity(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The generic argument is ushort, which the UInt16 initial value below has to match.
            var state = PropertyState<ushort>.With<VariantBuilder>(parent);
            state.SymbolicName = "Severity";
            state.NodeId = NodeId.Create(1000223, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            state.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.NumericId = 1000223;
            state.BrowseName = new QualifiedName("Severity", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            state.DisplayName = new LocalizedText("BaseEventType_Severity_DisplayName", String.Empty, "Severity");
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            state.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.DataType = NodeId.Create(5, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.ValueRank = ValueRanks.Scalar;
            state.AccessLevel = AccessLevels.CurrentRead;
            state.UserAccessLevel = AccessLevels.CurrentRead;
            state.MinimumSamplingInterval = 0;
            state.Historizing = false;
            // The UInt16 cast turns the literal 0 into a ushort so the variant's stored type
            // matches the property. Without the cast, 0 is an int and overload resolution could
            // pick a different Variant.From.
            state.WrappedValue = Variant.From((UInt16)0);
            if (!forInstance)
            {
                state.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return state;
        }

        /// <summary>
        /// Creates a new ActionTimeStamp instance
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateAccessTokenRequestedAuditEventType_ActionTimeStamp(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Repeats the Time builder's data type and MinValue default; its identifier jumps from
            // 1000223 to 1000228.
            var state = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
            state.SymbolicName = "ActionTimeStamp";
            state.NodeId = NodeId.Create(1000228, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            state.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.NumericId = 1000228;
            state.BrowseName = new QualifiedName("ActionTimeStamp", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The display key prefix switches to AuditEventType for this property and the next
            // four, then to AuditUpdateMethodEventType for MethodId and InputArguments.
            state.DisplayName = new LocalizedText("AuditEventType_ActionTimeStamp_DisplayName", String.Empty, "ActionTimeStamp");
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            state.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.DataType = NodeId.Create(294, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.ValueRank = ValueRanks.Scalar;
            state.AccessLevel = AccessLevels.CurrentRead;
            state.UserAccessLevel = AccessLevels.CurrentRead;
            state.MinimumSamplingInterval = 0;
            state.Historizing = false;
            state.WrappedValue = Variant.From(DateTimeUtc.MinValue);
            if (!forInstance)
            {
                state.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return state;
        }

        /// <summary>
        /// Creates a new Status instance
        /// </summary>
        internal static PropertyState<bool> CreateAccessTokenRequestedAuditEventType_Status(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // A Boolean property with the default initial value false, read-only like the rest.
            var state = PropertyState<bool>.With<VariantBuilder>(parent);
            state.SymbolicName = "Status";
            state.NodeId = NodeId.Create(1000229, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            state.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.NumericId = 1000229;
            state.BrowseName = new QualifiedName("Status", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            state.DisplayName = new LocalizedText("AuditEventType_Status_DisplayName", String.Empty, "Status");
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            state.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.DataType = NodeId.Create(1, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.ValueRank = ValueRanks.Scalar;
            state.AccessLevel = AccessLevels.CurrentRead;
            state.UserAccessLevel = AccessLevels.CurrentRead;
            state.MinimumSamplingInterval = 0;
            state.Historizing = false;
            state.WrappedValue = Variant.From(false);
            if (!forInstance)
            {
                state.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return state;
        }

        /// <summary>
        /// Creates a new ServerId instance
        /// </summary>
        internal static PropertyState<string> CreateAccessTokenRequestedAuditEventType_ServerId(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Same string shape as SourceName. The identifier 1000230 directly follows Status's
            // 1000229.
            var state = PropertyState<string>.With<VariantBuilder>(parent);
            state.SymbolicName = "ServerId";
            state.NodeId = NodeId.Create(1000230, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            state.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.NumericId = 1000230;
            state.BrowseName = new QualifiedName("ServerId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            state.DisplayName = new LocalizedText("AuditEventType_ServerId_DisplayName", String.Empty, "ServerId");
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            state.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.ValueRank = ValueRanks.Scalar;
            state.AccessLevel = AccessLevels.CurrentRead;
            state.UserAccessLevel = AccessLevels.CurrentRead;
            state.MinimumSamplingInterval = 0;
            state.Historizing = false;
            // A null string again, selected through the same cast as in SourceName.
            state.WrappedValue = Variant.From((string)null);
            if (!forInstance)
            {
                state.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return state;
        }

        /// <summary>
        /// Creates a new ClientAuditEntryId instance
        /// </summary>
        internal static PropertyState<string> CreateAccessTokenRequestedAuditEventType_ClientAuditEntryId(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // ClientAuditEntryId and ClientUserId have consecutive identifiers (1000231 and
            // 1000232) and identical settings apart from their names.
            var state = PropertyState<string>.With<VariantBuilder>(parent);
            state.SymbolicName = "ClientAuditEntryId";
            state.NodeId = NodeId.Create(1000231, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            state.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.NumericId = 1000231;
            state.BrowseName = new QualifiedName("ClientAuditEntryId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            state.DisplayName = new LocalizedText("AuditEventType_ClientAuditEntryId_DisplayName", String.Empty, "ClientAuditEntryId");
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            state.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.ValueRank = ValueRanks.Scalar;
            state.AccessLevel = AccessLevels.CurrentRead;
            state.UserAccessLevel = AccessLevels.CurrentRead;
            state.MinimumSamplingInterval = 0;
            state.Historizing = false;
            state.WrappedValue = Variant.From((string)null);
            if (!forInstance)
            {
                state.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return state;
        }

        /// <summary>
        /// Creates a new ClientUserId instance
        /// </summary>
        internal static PropertyState<string> CreateAccessTokenRequestedAuditEventType_ClientUserId(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The last of the AuditEventType-prefixed properties; its layout matches
            // ClientAuditEntryId line for line.
            var state = PropertyState<string>.With<VariantBuilder>(parent);
            state.SymbolicName = "ClientUserId";
            state.NodeId = NodeId.Create(1000232, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            state.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.NumericId = 1000232;
            state.BrowseName = new QualifiedName("ClientUserId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            state.DisplayName = new LocalizedText("AuditEventType_ClientUserId_DisplayName", String.Empty, "ClientUserId");
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            state.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.ValueRank = ValueRanks.Scalar;
            state.AccessLevel = AccessLevels.CurrentRead;
            state.UserAccessLevel = AccessLevels.CurrentRead;
            state.MinimumSamplingInterval = 0;
            state.Historizing = false;
            state.WrappedValue = Variant.From((string)null);
            if (!forInstance)
            {
                state.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return state;
        }

        /// <summary>
        /// Creates a new MethodId instance
        /// </summary>
        internal static PropertyState<NodeId> CreateAccessTokenRequestedAuditEventType_MethodId(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // NodeId-valued like SourceNode and EventType. Its identifier 1000234 follows
            // ClientUserId's 1000232, and 1000233 goes unused.
            var state = PropertyState<NodeId>.With<VariantBuilder>(parent);
            state.SymbolicName = "MethodId";
            state.NodeId = NodeId.Create(1000234, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            state.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.NumericId = 1000234;
            state.BrowseName = new QualifiedName("MethodId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            state.DisplayName = new LocalizedText("AuditUpdateMethodEventType_MethodId_DisplayName", String.Empty, "MethodId");
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            state.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.ValueRank = ValueRanks.Scalar;
            state.AccessLevel = AccessLevels.CurrentRead;
            state.UserAccessLevel = AccessLevels.CurrentRead;
            state.MinimumSamplingInterval = 0;
            state.Historizing = false;
            state.WrappedValue = Variant.From(NodeId.Null);
            if (!forInstance)
            {
                state.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return state;
        }

        /// <summary>
        /// Creates a new InputArguments instance
        /// </summary>
        internal static PropertyState<ArrayOf<Variant>> CreateAccessTokenRequestedAuditEventType_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The only non-scalar property. Its value is an array of Variant, so each element can
            // hold a value of a different type.
            var state = PropertyState<ArrayOf<Variant>>.With<VariantBuilder>(parent);
            state.SymbolicName = "InputArguments";
            state.NodeId = NodeId.Create(1000236, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            state.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.NumericId = 1000236;
            state.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            state.DisplayName = new LocalizedText("AuditUpdateMethodEventType_InputArguments_DisplayName", String.Empty, "InputArguments");
            state.WriteMask = AttributeWriteMask.None;
            state.UserWriteMask = AttributeWriteMask.None;
            state.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.DataType = NodeId.Create(24, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // A ValueRank of 1 declares a one-dimensional array; this is the only builder here
            // that does not use ValueRanks.Scalar.
            state.ValueRank = 1;
            // One entry to match the single dimension. The entry 0 leaves the length unspecified,
            // so any number of elements is allowed.
            state.ArrayDimensions = new uint[] { 0 };
            state.AccessLevel = AccessLevels.CurrentRead;
            state.UserAccessLevel = AccessLevels.CurrentRead;
            state.MinimumSamplingInterval = 0;
            state.Historizing = false;
            // Starts as an empty array rather than null, so a fresh node reports zero arguments.
            state.WrappedValue = Variant.From(ArrayOf.Empty<Variant>());
            if (!forInstance)
            {
                state.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            // The property is returned unattached; the type builder is what adds it under its
            // parent through AddChild.
            return state;
        }
        #endregion
    }
    #endregion
}
