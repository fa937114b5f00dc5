using System;
using Opc.Ua;
using System.Runtime.CompilerServices;
using Opc.Ua.Gds;

namespace Opc.Ua.Gds
{
    #region ApplicationRegistrationChangedAuditEventType Class
    #if (!OPCUA_EXCLUDE_ApplicationRegistrationChangedAuditEventType)
    public static partial class OpcUaGdsExtensions
    {
        #region Child State Objects

            /// <summary>
            /// Creates a new instance.
            /// </summary>
            internal static PropertyState<global::Opc.Ua.ByteString> CreateApplicationRegistrationChangedAuditEventType_EventId(this ISystemContext context, NodeState parent, bool forInstance = false)
            {
                PropertyState<global::Opc.Ua.ByteString> _ = PropertyState<global::Opc.Ua.ByteString>.With<VariantBuilder>(parent);
    
                _.SymbolicName = "EventId";
                _.NodeId = global::Opc.Ua.NodeId.Create(1000000u, global::Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                _.TypeDefinitionId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.NumericId = 1000000u;
                _.BrowseName = new global::Opc.Ua.QualifiedName("EventId", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
                _.DisplayName = new global::Opc.Ua.LocalizedText("BaseEventType_EventId_DisplayName", "", "EventId");
                _.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
                _.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
                _.ReferenceTypeId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.ByteString, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.ValueRank = global::Opc.Ua.ValueRanks.Scalar;
                _.AccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
                _.UserAccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
                _.MinimumSamplingInterval = 0;
                _.Historizing = false;
    
                _.WrappedValue = Variant.From(global::Opc.Ua.ByteString.Empty);
    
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
                PropertyState<global::Opc.Ua.NodeId> _ = PropertyState<global::Opc.Ua.NodeId>.With<VariantBuilder>(parent);
    
                _.SymbolicName = "EventType";
                _.NodeId = global::Opc.Ua.NodeId.Create(1000001u, global::Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                _.TypeDefinitionId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.NumericId = 1000001u;
                _.BrowseName = new global::Opc.Ua.QualifiedName("EventType", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
                _.DisplayName = new global::Opc.Ua.LocalizedText("BaseEventType_EventType_DisplayName", "", "EventType");
                _.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
                _.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
                _.ReferenceTypeId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.NodeId, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.ValueRank = global::Opc.Ua.ValueRanks.Scalar;
                _.AccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
                _.UserAccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
                _.MinimumSamplingInterval = 0;
                _.Historizing = false;
    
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
                PropertyState<global::Opc.Ua.NodeId> _ = PropertyState<global::Opc.Ua.NodeId>.With<VariantBuilder>(parent);
    
                _.SymbolicName = "SourceNode";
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
                PropertyState<string> _ = PropertyState<string>.With<VariantBuilder>(parent);
    
                _.SymbolicName = "SourceName";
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
                PropertyState<global::Opc.Ua.DateTimeUtc> _ = PropertyState<global::Opc.Ua.DateTimeUtc>.With<VariantBuilder>(parent);
    
                _.SymbolicName = "Time";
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
                PropertyState<global::Opc.Ua.DateTimeUtc> _ = PropertyState<global::Opc.Ua.DateTimeUtc>.With<VariantBuilder>(parent);
    
                _.SymbolicName = "ReceiveTime";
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
                PropertyState<global::Opc.Ua.LocalizedText> _ = PropertyState<global::Opc.Ua.LocalizedText>.With<VariantBuilder>(parent);
    
                _.SymbolicName = "Message";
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
    
                _.WrappedValue = Variant.From(global::Opc.Ua.LocalizedText.Null);
    
                if (!forInstance)
                {
                    _.ModellingRuleId = global::Opc.Ua.ObjectIds.ModellingRule_Mandatory;
                }
    
                return _;
            }
    
            /// <summary>
            /// Creates a new instance.
            /// </summary>
            internal static PropertyState<ushort> CreateApplicationRegistrationChangedAuditEventType_Severity(this ISystemContext context, NodeState parent, bool forInstance = false)
            {
                PropertyState<ushort> _ = PropertyState<ushort>.With<VariantBuilder>(parent);
    
                _.SymbolicName = "Severity";
                _.NodeId = global::Opc.Ua.NodeId.Create(1000008u, global::Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                _.TypeDefinitionId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.NumericId = 1000008u;
                _.BrowseName = new global::Opc.Ua.QualifiedName("Severity", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
                _.DisplayName = new global::Opc.Ua.LocalizedText("BaseEventType_Severity_DisplayName", "", "Severity");
                _.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
                _.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
                _.ReferenceTypeId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.UInt16, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.ValueRank = global::Opc.Ua.ValueRanks.Scalar;
                _.AccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
                _.UserAccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
                _.MinimumSamplingInterval = 0;
                _.Historizing = false;
    
                _.WrappedValue = Variant.From((ushort)0);
    
                if (!forInstance)
                {
                    _.ModellingRuleId = global::Opc.Ua.ObjectIds.ModellingRule_Mandatory;
                }
    
                return _;
            }
    
            /// <summary>
            /// Creates a new instance.
            /// </summary>
            internal static PropertyState<global::Opc.Ua.DateTimeUtc> CreateApplicationRegistrationChangedAuditEventType_ActionTimeStamp(this ISystemContext context, NodeState parent, bool forInstance = false)
            {
                PropertyState<global::Opc.Ua.DateTimeUtc> _ = PropertyState<global::Opc.Ua.DateTimeUtc>.With<VariantBuilder>(parent);
    
                _.SymbolicName = "ActionTimeStamp";
                _.NodeId = global::Opc.Ua.NodeId.Create(1000013u, global::Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                _.TypeDefinitionId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.NumericId = 1000013u;
                _.BrowseName = new global::Opc.Ua.QualifiedName("ActionTimeStamp", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
                _.DisplayName = new global::Opc.Ua.LocalizedText("AuditEventType_ActionTimeStamp_DisplayName", "", "ActionTimeStamp");
                _.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
                _.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
                _.ReferenceTypeId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.UtcTime, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.ValueRank = global::Opc.Ua.ValueRanks.Scalar;
                _.AccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
                _.UserAccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
                _.MinimumSamplingInterval = 0;
                _.Historizing = false;
    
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
            internal static PropertyState<bool> CreateApplicationRegistrationChangedAuditEventType_Status(this ISystemContext context, NodeState parent, bool forInstance = false)
            {
                PropertyState<bool> _ = PropertyState<bool>.With<VariantBuilder>(parent);
    
                _.SymbolicName = "Status";
                _.NodeId = global::Opc.Ua.NodeId.Create(1000014u, global::Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                _.TypeDefinitionId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.NumericId = 1000014u;
                _.BrowseName = new global::Opc.Ua.QualifiedName("Status", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
                _.DisplayName = new global::Opc.Ua.LocalizedText("AuditEventType_Status_DisplayName", "", "Status");
                _.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
                _.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
                _.ReferenceTypeId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.Boolean, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.ValueRank = global::Opc.Ua.ValueRanks.Scalar;
                _.AccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
                _.UserAccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
                _.MinimumSamplingInterval = 0;
                _.Historizing = false;
    
                _.WrappedValue = Variant.From(false);
    
                if (!forInstance)
                {
                    _.ModellingRuleId = global::Opc.Ua.ObjectIds.ModellingRule_Mandatory;
                }
    
                return _;
            }
    
            /// <summary>
            /// Creates a new instance.
            /// </summary>
            internal static PropertyState<string> CreateApplicationRegistrationChangedAuditEventType_ServerId(this ISystemContext context, NodeState parent, bool forInstance = false)
            {
                PropertyState<string> _ = PropertyState<string>.With<VariantBuilder>(parent);
    
                _.SymbolicName = "ServerId";
                _.NodeId = global::Opc.Ua.NodeId.Create(1000015u, global::Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                _.TypeDefinitionId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.NumericId = 1000015u;
                _.BrowseName = new global::Opc.Ua.QualifiedName("ServerId", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
                _.DisplayName = new global::Opc.Ua.LocalizedText("AuditEventType_ServerId_DisplayName", "", "ServerId");
                _.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
                _.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
                _.ReferenceTypeId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.String, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.ValueRank = global::Opc.Ua.ValueRanks.Scalar;
                _.AccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
                _.UserAccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
                _.MinimumSamplingInterval = 0;
                _.Historizing = false;
    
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
            internal static PropertyState<string> CreateApplicationRegistrationChangedAuditEventType_ClientAuditEntryId(this ISystemContext context, NodeState parent, bool forInstance = false)
            {
                PropertyState<string> _ = PropertyState<string>.With<VariantBuilder>(parent);
    
                _.SymbolicName = "ClientAuditEntryId";
                _.NodeId = global::Opc.Ua.NodeId.Create(1000016u, global::Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                _.TypeDefinitionId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.NumericId = 1000016u;
                _.BrowseName = new global::Opc.Ua.QualifiedName("ClientAuditEntryId", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
                _.DisplayName = new global::Opc.Ua.LocalizedText("AuditEventType_ClientAuditEntryId_DisplayName", "", "ClientAuditEntryId");
                _.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
                _.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
                _.ReferenceTypeId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.String, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.ValueRank = global::Opc.Ua.ValueRanks.Scalar;
                _.AccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
                _.UserAccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
                _.MinimumSamplingInterval = 0;
                _.Historizing = false;
    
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
            internal static PropertyState<string> CreateApplicationRegistrationChangedAuditEventType_ClientUserId(this ISystemContext context, NodeState parent, bool forInstance = false)
            {
                PropertyState<string> _ = PropertyState<string>.With<VariantBuilder>(parent);
    
                _.SymbolicName = "ClientUserId";
                _.NodeId = global::Opc.Ua.NodeId.Create(1000017u, global::Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                _.TypeDefinitionId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.NumericId = 1000017u;
                _.BrowseName = new global::Opc.Ua.QualifiedName("ClientUserId", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
                _.DisplayName = new global::Opc.Ua.LocalizedText("AuditEventType_ClientUserId_DisplayName", "", "ClientUserId");
                _.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
                _.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
                _.ReferenceTypeId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.String, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.ValueRank = global::Opc.Ua.ValueRanks.Scalar;
                _.AccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
                _.UserAccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
                _.MinimumSamplingInterval = 0;
                _.Historizing = false;
    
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
            internal static PropertyState<global::Opc.Ua.NodeId> CreateApplicationRegistrationChangedAuditEventType_MethodId(this ISystemContext context, NodeState parent, bool forInstance = false)
            {
                PropertyState<global::Opc.Ua.NodeId> _ = PropertyState<global::Opc.Ua.NodeId>.With<VariantBuilder>(parent);
    
                _.SymbolicName = "MethodId";
                _.NodeId = global::Opc.Ua.NodeId.Create(1000019u, global::Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                _.TypeDefinitionId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.NumericId = 1000019u;
                _.BrowseName = new global::Opc.Ua.QualifiedName("MethodId", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
                _.DisplayName = new global::Opc.Ua.LocalizedText("AuditUpdateMethodEventType_MethodId_DisplayName", "", "MethodId");
                _.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
                _.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
                _.ReferenceTypeId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.NodeId, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.ValueRank = global::Opc.Ua.ValueRanks.Scalar;
                _.AccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
                _.UserAccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
                _.MinimumSamplingInterval = 0;
                _.Historizing = false;
    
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
            internal static PropertyState<ArrayOf<Variant>> CreateApplicationRegistrationChangedAuditEventType_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
            {
                PropertyState<ArrayOf<Variant>> _ = PropertyState<ArrayOf<Variant>>.With<VariantBuilder>(parent);
    
                _.SymbolicName = "InputArguments";
                _.NodeId = global::Opc.Ua.NodeId.Create(1000021u, global::Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                _.TypeDefinitionId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.NumericId = 1000021u;
                _.BrowseName = new global::Opc.Ua.QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
                _.DisplayName = new global::Opc.Ua.LocalizedText("AuditUpdateMethodEventType_InputArguments_DisplayName", "", "InputArguments");
                _.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
                _.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
                _.ReferenceTypeId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.BaseDataType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
                _.ValueRank = global::Opc.Ua.ValueRanks.OneDimension;
                _.ArrayDimensions = (ArrayOf<uint>)new uint[] { 0 };
                _.AccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
                _.UserAccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
                _.MinimumSamplingInterval = 0;
                _.Historizing = false;
    
                _.WrappedValue = Variant.From(ArrayOf.Empty<Variant>());
    
                if (!forInstance)
                {
                    _.ModellingRuleId = global::Opc.Ua.ObjectIds.ModellingRule_Mandatory;
                }
    
                return _;
            }
        #endregion
    }
    #endif
    #endregion
}
