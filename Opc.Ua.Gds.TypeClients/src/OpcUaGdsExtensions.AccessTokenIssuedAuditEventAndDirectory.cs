/*
 * Builds the node objects for part of an OPC UA address space: read-only properties for the
 * access-token-issued audit event type, and a Directory object with its Applications folder and
 * FindApplications method. Every factory takes an ISystemContext, and each NodeId and BrowseName
 * is resolved through context.NamespaceUris at call time, so the numeric namespace indexes depend
 * on that table. The property factories share one pattern: create the node under a caller-supplied
 * parent, set its identity, type, access and default value, then attach the Mandatory modelling
 * rule only when forInstance is false. CreateDirectory builds the root object and attaches each
 * child produced by the CreateDirectory_ factories, passing itself as the parent.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Opc.Ua;
using Opc.Ua.Types;

namespace Opc.Ua.Gds
{
    /// <summary>
    /// Contains methods used to instantiate the types and objects defined by the Model Design.
    /// </summary>
    public static partial class OpcUaGdsExtensions
    {
        #region AccessTokenIssuedAuditEventType Variables
        /// <param name="forInstance">If TRUE an object suitable for use as an instance declaration is returned.</param>
        internal static PropertyState<string> CreateAccessTokenIssuedAuditEventType_SourceName(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Numeric part of the node id, used twice: combined with the GDS namespace URI for
            // NodeId and stored as-is in NumericId. For example, if the GDS URI sits at index 2 of
            // context.NamespaceUris, the node becomes ns=2;i=1000245.
            const uint id = 1000245;

            // With<VariantBuilder>(parent) creates the property already linked to the given
            // parent. The caller chooses whether that parent is a type node or an instance node.
            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(parent);

            variable.SymbolicName = @"SourceName";
            // The node id is in the GDS namespace, but the browse name a few lines below is
            // qualified with the core OPC UA namespace. The display-name key also names
            // BaseEventType, so this node is the GDS event type's own copy of a property defined
            // on a core base type.
            variable.NodeId = NodeId.Create(id, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // Every property here uses PropertyType as its type definition and HasProperty as its
            // reference type, which marks it as a property of its parent rather than a component.
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = id;
            // GetIndexOrAppend adds the core URI to the namespace table if it is not there yet, so
            // the first call can change context.NamespaceUris. The index it returns is the one
            // stored in the QualifiedName.
            variable.BrowseName = new QualifiedName(@"SourceName", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // The first argument is a lookup key for translated text, the empty string is the
            // locale, and the last argument is the text shown when no translation is found.
            variable.DisplayName = new LocalizedText(@"BaseEventType_SourceName_DisplayName", "", @"SourceName");
            // With both write masks set to None, no attribute of this node is marked writable, for
            // any user.
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            // Clients may read the current value but not write it, and no history is offered
            // because Historizing is false below.
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            // Continuous means the server states no lower bound on how fast this value can be
            // sampled.
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // A string property starts with no value at all rather than an empty string.
            variable.Value = null;

            // With the default forInstance = false, the node gets the Mandatory modelling rule,
            // which marks it as a declaration every instance must carry. When a caller passes
            // true, ModellingRuleId is left unset, because a node built for an instance carries no
            // modelling rule.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <param name="forInstance">If TRUE an object suitable for use as an instance declaration is returned.</param>
        internal static PropertyState<DateTimeUtc> CreateAccessTokenIssuedAuditEventType_Time(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // The ids in this group are not consecutive. For example, 1000247 is followed by
            // 1000249, and 1000250 by 1000255.
            const uint id = 1000246;

            PropertyState<DateTimeUtc> variable = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);

            variable.SymbolicName = @"Time";
            variable.NodeId = NodeId.Create(id, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = id;
            variable.BrowseName = new QualifiedName(@"Time", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(@"BaseEventType_Time_DisplayName", "", @"Time");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // UtcTime is the wire data type, and DateTimeUtc is the matching CLR value type used
            // by PropertyState<DateTimeUtc>.
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.UtcTime, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // The starting value is DateTimeUtc.MinValue rather than null, because the generic
            // argument is a value type and cannot hold null.
            variable.Value = DateTimeUtc.MinValue;

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <param name="forInstance">If TRUE an object suitable for use as an instance declaration is returned.</param>
        internal static PropertyState<DateTimeUtc> CreateAccessTokenIssuedAuditEventType_ReceiveTime(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Built the same way as the Time property, with its own id. Both default to
            // DateTimeUtc.MinValue until an event fills them.
            const uint id = 1000247;

            PropertyState<DateTimeUtc> variable = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);

            variable.SymbolicName = @"ReceiveTime";
            variable.NodeId = NodeId.Create(id, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = id;
            variable.BrowseName = new QualifiedName(@"ReceiveTime", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(@"BaseEventType_ReceiveTime_DisplayName", "", @"ReceiveTime");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.UtcTime, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // MinValue serves only as the starting value. Nothing in this factory sets a real
            // receive time.
            variable.Value = DateTimeUtc.MinValue;

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <param name="forInstance">If TRUE an object suitable for use as an instance declaration is returned.</param>
        internal static PropertyState<LocalizedText> CreateAccessTokenIssuedAuditEventType_Message(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // 1000248 is skipped, so this follows ReceiveTime with a gap of two.
            const uint id = 1000249;

            PropertyState<LocalizedText> variable = PropertyState<LocalizedText>.With<VariantBuilder>(parent);

            variable.SymbolicName = @"Message";
            variable.NodeId = NodeId.Create(id, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = id;
            variable.BrowseName = new QualifiedName(@"Message", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(@"BaseEventType_Message_DisplayName", "", @"Message");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // LocalizedText is used as both the data type and the generic argument, so the message
            // can carry a locale together with its text.
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.LocalizedText, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // LocalizedText.Null is the empty localized value. It is not a C# null.
            variable.Value = LocalizedText.Null;

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <param name="forInstance">If TRUE an object suitable for use as an instance declaration is returned.</param>
        internal static PropertyState<ushort> CreateAccessTokenIssuedAuditEventType_Severity(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Severity is a UInt16 property, so any value written to it must fit in 0 to 65535.
            const uint id = 1000250;

            PropertyState<ushort> variable = PropertyState<ushort>.With<VariantBuilder>(parent);

            variable.SymbolicName = @"Severity";
            variable.NodeId = NodeId.Create(id, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = id;
            variable.BrowseName = new QualifiedName(@"Severity", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(@"BaseEventType_Severity_DisplayName", "", @"Severity");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.UInt16, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // The cast is needed because the literal 0 is an int, while the property's Value
            // expects a ushort.
            variable.Value = (ushort)0;

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <param name="forInstance">If TRUE an object suitable for use as an instance declaration is returned.</param>
        internal static PropertyState<DateTimeUtc> CreateAccessTokenIssuedAuditEventType_ActionTimeStamp(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // From here on, the display-name keys point to AuditEventType rather than
            // BaseEventType. The properties are still qualified in the core namespace.
            const uint id = 1000255;

            PropertyState<DateTimeUtc> variable = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);

            variable.SymbolicName = @"ActionTimeStamp";
            variable.NodeId = NodeId.Create(id, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = id;
            variable.BrowseName = new QualifiedName(@"ActionTimeStamp", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(@"AuditEventType_ActionTimeStamp_DisplayName", "", @"ActionTimeStamp");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.UtcTime, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // As with Time and ReceiveTime, the starting value is the minimum UTC time.
            variable.Value = DateTimeUtc.MinValue;

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <param name="forInstance">If TRUE an object suitable for use as an instance declaration is returned.</param>
        internal static PropertyState<bool> CreateAccessTokenIssuedAuditEventType_Status(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Status is a Boolean property that starts as false.
            const uint id = 1000256;

            PropertyState<bool> variable = PropertyState<bool>.With<VariantBuilder>(parent);

            variable.SymbolicName = @"Status";
            variable.NodeId = NodeId.Create(id, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = id;
            variable.BrowseName = new QualifiedName(@"Status", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(@"AuditEventType_Status_DisplayName", "", @"Status");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Boolean, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // False is only the starting value. Nothing in this factory reads or changes it.
            variable.Value = false;

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <param name="forInstance">If TRUE an object suitable for use as an instance declaration is returned.</param>
        internal static PropertyState<string> CreateAccessTokenIssuedAuditEventType_ServerId(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // ServerId, ClientAuditEntryId and ClientUserId are three string properties built
            // identically. They differ only in id, symbolic name and display-name key.
            const uint id = 1000257;

            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(parent);

            variable.SymbolicName = @"ServerId";
            variable.NodeId = NodeId.Create(id, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = id;
            variable.BrowseName = new QualifiedName(@"ServerId", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(@"AuditEventType_ServerId_DisplayName", "", @"ServerId");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // Starts with no value, the same as SourceName.
            variable.Value = null;

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <param name="forInstance">If TRUE an object suitable for use as an instance declaration is returned.</param>
        internal static PropertyState<string> CreateAccessTokenIssuedAuditEventType_ClientAuditEntryId(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Same string-property pattern as ServerId, with id 1000258.
            const uint id = 1000258;

            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(parent);

            variable.SymbolicName = @"ClientAuditEntryId";
            variable.NodeId = NodeId.Create(id, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = id;
            variable.BrowseName = new QualifiedName(@"ClientAuditEntryId", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(@"AuditEventType_ClientAuditEntryId_DisplayName", "", @"ClientAuditEntryId");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // Null until something assigns an entry id.
            variable.Value = null;

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <param name="forInstance">If TRUE an object suitable for use as an instance declaration is returned.</param>
        internal static PropertyState<string> CreateAccessTokenIssuedAuditEventType_ClientUserId(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Same string-property pattern as ServerId, with id 1000259.
            const uint id = 1000259;

            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(parent);

            variable.SymbolicName = @"ClientUserId";
            variable.NodeId = NodeId.Create(id, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = id;
            variable.BrowseName = new QualifiedName(@"ClientUserId", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(@"AuditEventType_ClientUserId_DisplayName", "", @"ClientUserId");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // Null until something assigns a user id.
            variable.Value = null;

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <param name="forInstance">If TRUE an object suitable for use as an instance declaration is returned.</param>
        internal static PropertyState<NodeId> CreateAccessTokenIssuedAuditEventType_MethodId(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // 1000260 is skipped, and the display-name key now points to
            // AuditUpdateMethodEventType.
            const uint id = 1000261;

            PropertyState<NodeId> variable = PropertyState<NodeId>.With<VariantBuilder>(parent);

            variable.SymbolicName = @"MethodId";
            variable.NodeId = NodeId.Create(id, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = id;
            variable.BrowseName = new QualifiedName(@"MethodId", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(@"AuditUpdateMethodEventType_MethodId_DisplayName", "", @"MethodId");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The value is itself a NodeId, so the data type is NodeId and the generic argument
            // matches it.
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // NodeId.Null marks "no method" without using a C# null reference.
            variable.Value = NodeId.Null;

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <param name="forInstance">If TRUE an object suitable for use as an instance declaration is returned.</param>
        internal static PropertyState<ArrayOf<Variant>> CreateAccessTokenIssuedAuditEventType_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // 1000262 is skipped. This is the only array-valued property in the group.
            const uint id = 1000263;

            PropertyState<ArrayOf<Variant>> variable = PropertyState<ArrayOf<Variant>>.With<VariantBuilder>(parent);

            variable.SymbolicName = @"InputArguments";
            variable.NodeId = NodeId.Create(id, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = id;
            variable.BrowseName = new QualifiedName(@"InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(@"AuditUpdateMethodEventType_InputArguments_DisplayName", "", @"InputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // BaseDataType allows elements of any type, which is why the CLR type is
            // ArrayOf<Variant>.
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.BaseDataType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // OneDimension requires a single-dimension array, and a scalar would not match.
            variable.ValueRank = ValueRanks.OneDimension;
            // A length of 0 in ArrayDimensions means the array length is not fixed, so an array of
            // any length is accepted.
            variable.ArrayDimensions = new uint[] { 0 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // Starts as an empty array rather than null, so readers get zero elements.
            variable.Value = ArrayOf.Empty<Variant>();

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }
        #endregion

        #region CertificateDirectory Object
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="forInstance">If TRUE an object suitable for use as an instance declaration is returned.</param>
        internal static CertificateDirectoryState CreateDirectory(this ISystemContext context, bool forInstance = true)
        {
            // Id 141 in the GDS namespace. This is the root object's own node id, which the
            // children below reference through their parent.
            const uint id = 141;

            // Created with a null parent because it is a top-level object. It is attached to the
            // address space through the Organizes reference added below.
            CertificateDirectoryState directory = new CertificateDirectoryState(null);

            directory.SymbolicName = @"Directory";
            directory.NodeId = NodeId.Create(id, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // The type definition is GDS node 63, unlike the properties and folder, whose types
            // come from the core namespace.
            directory.TypeDefinitionId = NodeId.Create(63, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            directory.NumericId = id;
            // Unlike the event-type properties, the Directory and its children are qualified with
            // the GDS namespace. GetIndexOrAppend adds that URI to the table if it is missing.
            directory.BrowseName = new QualifiedName(@"Directory", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            directory.DisplayName = new LocalizedText(@"Directory_DisplayName", "", @"Directory");
            directory.WriteMask = AttributeWriteMask.None;
            directory.UserWriteMask = AttributeWriteMask.None;
            // HasComponent is recorded as the reference type, even though this node has no parent
            // object set here.
            directory.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // None means clients cannot subscribe to events on this object.
            directory.EventNotifier = EventNotifiers.None;

            // The second argument, true, makes this an inverse reference, so the stored relation
            // is that ObjectsFolder organizes the Directory. This makes it browsable from the
            // standard Objects folder.
            directory.AddReference(NodeId.Create(Opc.Ua.ReferenceTypes.Organizes, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), true, NodeId.Create(Opc.Ua.Objects.ObjectsFolder, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris));

            // Each child factory receives the Directory as its parent and forInstance = true, so
            // none of the children get a modelling rule. The child is then stored on the Directory
            // through the matching CreateOrReplace call. The same pair of calls repeats for every
            // child below.
            directory.CreateOrReplaceApplications(context, CreateDirectory_Applications(context, directory, true), false);
            directory.CreateOrReplaceFindApplications(context, CreateDirectory_FindApplications(context, directory, true), false);
            directory.CreateOrReplaceRegisterApplication(context, CreateDirectory_RegisterApplication(context, directory, true), false);
            directory.CreateOrReplaceUpdateApplication(context, CreateDirectory_UpdateApplication(context, directory, true), false);
            directory.CreateOrReplaceUnregisterApplication(context, CreateDirectory_UnregisterApplication(context, directory, true), false);
            directory.CreateOrReplaceGetApplication(context, CreateDirectory_GetApplication(context, directory, true), false);
            directory.CreateOrReplaceQueryApplications(context, CreateDirectory_QueryApplications(context, directory, true), false);
            directory.CreateOrReplaceQueryServers(context, CreateDirectory_QueryServers(context, directory, true), false);
            directory.CreateOrReplaceCertificateGroups(context, CreateDirectory_CertificateGroups(context, directory, true), false);
            // The certificate-request methods follow the same pattern as the application methods
            // above. Each is created under the Directory and then attached.
            directory.CreateOrReplaceStartSigningRequest(context, CreateDirectory_StartSigningRequest(context, directory, true), false);
            directory.CreateOrReplaceStartNewKeyPairRequest(context, CreateDirectory_StartNewKeyPairRequest(context, directory, true), false);
            directory.CreateOrReplaceFinishRequest(context, CreateDirectory_FinishRequest(context, directory, true), false);
            directory.CreateOrReplaceRevokeCertificate(context, CreateDirectory_RevokeCertificate(context, directory, true), false);
            directory.CreateOrReplaceGetCertificateGroups(context, CreateDirectory_GetCertificateGroups(context, directory, true), false);
            directory.CreateOrReplaceGetCertificates(context, CreateDirectory_GetCertificates(context, directory, true), false);
            directory.CreateOrReplaceGetTrustList(context, CreateDirectory_GetTrustList(context, directory, true), false);
            directory.CreateOrReplaceGetCertificateStatus(context, CreateDirectory_GetCertificateStatus(context, directory, true), false);
            // This is the last child. After this point the Directory holds all of them before the
            // modelling rule is decided.
            directory.CreateOrReplaceCheckRevocationStatus(context, CreateDirectory_CheckRevocationStatus(context, directory, true), false);

            // The default for forInstance is true here, unlike the other factories. A plain
            // CreateDirectory(context) call therefore leaves ModellingRuleId unset.
            if (!forInstance)
            {
                directory.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return directory;
        }

        /// <summary>
        /// Creates a new instance in the context of an instance declaration.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="forInstance">If TRUE an object suitable for use as an instance declaration is returned.</param>
        internal static FolderState CreateDirectory_Applications(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Id 142 in the GDS namespace, one above the Directory's id 141.
            const uint id = 142;
            // Unlike the properties, the folder is created with a plain constructor, which
            // receives the parent directly.
            FolderState folder = new FolderState(parent);

            folder.SymbolicName = @"Applications";
            folder.NodeId = NodeId.Create(id, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // The folder's type is the core FolderType, while its browse name is qualified with
            // the GDS namespace.
            folder.TypeDefinitionId = NodeId.Create(Opc.Ua.ObjectTypes.FolderType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            folder.NumericId = id;
            folder.BrowseName = new QualifiedName(@"Applications", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            folder.DisplayName = new LocalizedText(@"DirectoryType_Applications_DisplayName", "", @"Applications");
            folder.WriteMask = AttributeWriteMask.None;
            folder.UserWriteMask = AttributeWriteMask.None;
            folder.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // As with the Directory, the folder reports no events.
            folder.EventNotifier = EventNotifiers.None;

            // When called from CreateDirectory, forInstance is true, so this rule is not applied
            // there.
            if (!forInstance)
            {
                folder.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return folder;
        }

        /// <summary>
        /// Creates a new instance in the context of an instance declaration.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="forInstance">If TRUE an object suitable for use as an instance declaration is returned.</param>
        internal static FindApplicationsMethodState CreateDirectory_FindApplications(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Id 143. The method node's own id is distinct from its declaration id set below.
            const uint id = 143;
            // The method state is created under the supplied parent, which is the Directory when
            // called from CreateDirectory.
            FindApplicationsMethodState method = new FindApplicationsMethodState(parent);

            method.SymbolicName = @"FindApplications";
            method.NodeId = NodeId.Create(id, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // MethodDeclarationId links this instance to GDS node 15, the method as declared on
            // the type.
            method.MethodDeclarationId = NodeId.Create(15, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            method.BrowseName = new QualifiedName(@"FindApplications", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            method.DisplayName = new LocalizedText(@"DirectoryType_FindApplications_DisplayName", "", @"FindApplications");
            method.NumericId = id;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // Both flags are true, so the method is marked callable for every user at creation.
            method.Executable = true;
            method.UserExecutable = true;

            // The argument factories receive the method as parent and pass forInstance through
            // unchanged. When CreateDirectory calls this with true, the argument properties also
            // get no modelling rule.
            method.CreateOrReplaceInputArguments(context, CreateDirectory_FindApplications_InputArguments(context, method, forInstance), false);
            method.CreateOrReplaceOutputArguments(context, CreateDirectory_FindApplications_OutputArguments(context, method, forInstance), false);

            // Passing null and then writing to the returned property relies on this call handing
            // back the OutputArguments child attached on the previous line.
            PropertyState<ArrayOf<Argument>> outputArguments = method.CreateOrReplaceOutputArguments(context, null, false);

            // Replaces whatever value the output-argument factory set with a one-element list, so
            // the method always ends up with exactly one declared output.
            outputArguments.Value = ArrayOf.ToArrayOf<Argument>(new Argument[] { new Argument()
            {
                // The output is a one-dimensional array of GDS data type 1 with no fixed length
                // (dimension 0) and no description.
                Name = @"Applications",
                DataType = NodeId.Create(1, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris),
                ValueRank = ValueRanks.OneDimension,
                ArrayDimensions = new uint[] { 0 },
                Description = LocalizedText.Null
            }});

            // The same modelling-rule rule applies to the method node as to the properties,
            // decided by forInstance.
            if (!forInstance)
            {
                method.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return method;
        }
        #endregion

    }
}
