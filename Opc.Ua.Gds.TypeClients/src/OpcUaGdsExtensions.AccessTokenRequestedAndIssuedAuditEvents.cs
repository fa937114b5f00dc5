using System;
using Opc.Ua;
using Opc.Ua.Schema.Binary;

#pragma warning disable 1591

namespace Opc.Ua.Gds
{
    #region OpcUaGdsExtensions Class
    #if (!OPCUA_EXCLUDE_OpcUaGdsExtensions)
    public static partial class OpcUaGdsExtensions
    {
        #region Public Methods

        internal static PropertyState<DateTimeUtc> CreateAccessTokenRequestedAuditEventType_Time(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<DateTimeUtc> child = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
            child.SymbolicName = "Time";
            child.NodeId = NodeId.Create(1000223u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            child.BrowseName = new QualifiedName("Time", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            child.DisplayName = new LocalizedText("BaseEventType_Time_DisplayName", String.Empty, "Time");
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            child.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.NumericId = 1000223u;
            child.DataType = NodeId.Create(Opc.Ua.DataTypes.UtcTime, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.ValueRank = -1;
            child.AccessLevel = AccessLevels.CurrentRead;
            child.UserAccessLevel = AccessLevels.CurrentRead;
            child.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            child.Historizing = false;
            child.WrappedValue = Variant.From(DateTimeUtc.MinValue);

            if (!forInstance)
            {
                child.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return child;
        }
        internal static PropertyState<DateTimeUtc> CreateAccessTokenRequestedAuditEventType_ReceiveTime(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<DateTimeUtc> child = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
            child.SymbolicName = "ReceiveTime";
            child.NodeId = NodeId.Create(1000224u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            child.BrowseName = new QualifiedName("ReceiveTime", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            child.DisplayName = new LocalizedText("BaseEventType_ReceiveTime_DisplayName", String.Empty, "ReceiveTime");
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            child.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.NumericId = 1000224u;
            child.DataType = NodeId.Create(Opc.Ua.DataTypes.UtcTime, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.ValueRank = -1;
            child.AccessLevel = AccessLevels.CurrentRead;
            child.UserAccessLevel = AccessLevels.CurrentRead;
            child.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            child.Historizing = false;
            child.WrappedValue = Variant.From(DateTimeUtc.MinValue);

            if (!forInstance)
            {
                child.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return child;
        }
        internal static PropertyState<LocalizedText> CreateAccessTokenRequestedAuditEventType_Message(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<LocalizedText> child = PropertyState<LocalizedText>.With<VariantBuilder>(parent);
            child.SymbolicName = "Message";
            child.NodeId = NodeId.Create(1000226u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            child.BrowseName = new QualifiedName("Message", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            child.DisplayName = new LocalizedText("BaseEventType_Message_DisplayName", String.Empty, "Message");
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            child.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.NumericId = 1000226u;
            child.DataType = NodeId.Create(Opc.Ua.DataTypes.LocalizedText, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.ValueRank = -1;
            child.AccessLevel = AccessLevels.CurrentRead;
            child.UserAccessLevel = AccessLevels.CurrentRead;
            child.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            child.Historizing = false;
            child.WrappedValue = Variant.From(LocalizedText.Null);

            if (!forInstance)
            {
                child.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return child;
        }
        internal static PropertyState<ushort> CreateAccessTokenRequestedAuditEventType_Severity(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ushort> child = PropertyState<ushort>.With<VariantBuilder>(parent);
            child.SymbolicName = "Severity";
            child.NodeId = NodeId.Create(1000227u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            child.BrowseName = new QualifiedName("Severity", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            child.DisplayName = new LocalizedText("BaseEventType_Severity_DisplayName", String.Empty, "Severity");
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            child.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.NumericId = 1000227u;
            child.DataType = NodeId.Create(Opc.Ua.DataTypes.UInt16, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.ValueRank = -1;
            child.AccessLevel = AccessLevels.CurrentRead;
            child.UserAccessLevel = AccessLevels.CurrentRead;
            child.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            child.Historizing = false;
            child.WrappedValue = Variant.From((ushort)0);

            if (!forInstance)
            {
                child.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return child;
        }
        internal static PropertyState<DateTimeUtc> CreateAccessTokenRequestedAuditEventType_ActionTimeStamp(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<DateTimeUtc> child = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
            child.SymbolicName = "ActionTimeStamp";
            child.NodeId = NodeId.Create(1000232u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            child.BrowseName = new QualifiedName("ActionTimeStamp", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            child.DisplayName = new LocalizedText("AuditEventType_ActionTimeStamp_DisplayName", String.Empty, "ActionTimeStamp");
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            child.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.NumericId = 1000232u;
            child.DataType = NodeId.Create(Opc.Ua.DataTypes.UtcTime, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.ValueRank = -1;
            child.AccessLevel = AccessLevels.CurrentRead;
            child.UserAccessLevel = AccessLevels.CurrentRead;
            child.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            child.Historizing = false;
            child.WrappedValue = Variant.From(DateTimeUtc.MinValue);

            if (!forInstance)
            {
                child.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return child;
        }
        internal static PropertyState<bool> CreateAccessTokenRequestedAuditEventType_Status(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<bool> child = PropertyState<bool>.With<VariantBuilder>(parent);
            child.SymbolicName = "Status";
            child.NodeId = NodeId.Create(1000233u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            child.BrowseName = new QualifiedName("Status", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            child.DisplayName = new LocalizedText("AuditEventType_Status_DisplayName", String.Empty, "Status");
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            child.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.NumericId = 1000233u;
            child.DataType = NodeId.Create(Opc.Ua.DataTypes.Boolean, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.ValueRank = -1;
            child.AccessLevel = AccessLevels.CurrentRead;
            child.UserAccessLevel = AccessLevels.CurrentRead;
            child.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            child.Historizing = false;
            child.WrappedValue = Variant.From(false);

            if (!forInstance)
            {
                child.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return child;
        }
        internal static PropertyState<string> CreateAccessTokenRequestedAuditEventType_ServerId(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<string> child = PropertyState<string>.With<VariantBuilder>(parent);
            child.SymbolicName = "ServerId";
            child.NodeId = NodeId.Create(1000234u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            child.BrowseName = new QualifiedName("ServerId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            child.DisplayName = new LocalizedText("AuditEventType_ServerId_DisplayName", String.Empty, "ServerId");
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            child.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.NumericId = 1000234u;
            child.DataType = NodeId.Create(Opc.Ua.DataTypes.String, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.ValueRank = -1;
            child.AccessLevel = AccessLevels.CurrentRead;
            child.UserAccessLevel = AccessLevels.CurrentRead;
            child.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            child.Historizing = false;
            child.WrappedValue = Variant.From((string)null);

            if (!forInstance)
            {
                child.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return child;
        }
        internal static PropertyState<string> CreateAccessTokenRequestedAuditEventType_ClientAuditEntryId(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<string> child = PropertyState<string>.With<VariantBuilder>(parent);
            child.SymbolicName = "ClientAuditEntryId";
            child.NodeId = NodeId.Create(1000235u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            child.BrowseName = new QualifiedName("ClientAuditEntryId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            child.DisplayName = new LocalizedText("AuditEventType_ClientAuditEntryId_DisplayName", String.Empty, "ClientAuditEntryId");
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            child.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.NumericId = 1000235u;
            child.DataType = NodeId.Create(Opc.Ua.DataTypes.String, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.ValueRank = -1;
            child.AccessLevel = AccessLevels.CurrentRead;
            child.UserAccessLevel = AccessLevels.CurrentRead;
            child.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            child.Historizing = false;
            child.WrappedValue = Variant.From((string)null);

            if (!forInstance)
            {
                child.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return child;
        }
        internal static PropertyState<string> CreateAccessTokenRequestedAuditEventType_ClientUserId(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<string> child = PropertyState<string>.With<VariantBuilder>(parent);
            child.SymbolicName = "ClientUserId";
            child.NodeId = NodeId.Create(1000236u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            child.BrowseName = new QualifiedName("ClientUserId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            child.DisplayName = new LocalizedText("AuditEventType_ClientUserId_DisplayName", String.Empty, "ClientUserId");
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            child.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.NumericId = 1000236u;
            child.DataType = NodeId.Create(Opc.Ua.DataTypes.String, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.ValueRank = -1;
            child.AccessLevel = AccessLevels.CurrentRead;
            child.UserAccessLevel = AccessLevels.CurrentRead;
            child.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            child.Historizing = false;
            child.WrappedValue = Variant.From((string)null);

            if (!forInstance)
            {
                child.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return child;
        }
        internal static PropertyState<NodeId> CreateAccessTokenRequestedAuditEventType_MethodId(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<NodeId> child = PropertyState<NodeId>.With<VariantBuilder>(parent);
            child.SymbolicName = "MethodId";
            child.NodeId = NodeId.Create(1000238u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            child.BrowseName = new QualifiedName("MethodId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            child.DisplayName = new LocalizedText("AuditUpdateMethodEventType_MethodId_DisplayName", String.Empty, "MethodId");
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            child.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.NumericId = 1000238u;
            child.DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.ValueRank = -1;
            child.AccessLevel = AccessLevels.CurrentRead;
            child.UserAccessLevel = AccessLevels.CurrentRead;
            child.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            child.Historizing = false;
            child.WrappedValue = Variant.From(NodeId.Null);

            if (!forInstance)
            {
                child.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return child;
        }
        internal static PropertyState<ArrayOf<Variant>> CreateAccessTokenRequestedAuditEventType_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Variant>> child = PropertyState<ArrayOf<Variant>>.With<VariantBuilder>(parent);
            child.SymbolicName = "InputArguments";
            child.NodeId = NodeId.Create(1000240u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            child.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            child.DisplayName = new LocalizedText("AuditUpdateMethodEventType_InputArguments_DisplayName", String.Empty, "InputArguments");
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            child.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.NumericId = 1000240u;
            child.DataType = NodeId.Create(Opc.Ua.DataTypes.BaseDataType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.ValueRank = 1;
            child.ArrayDimensions = new uint[] { 0 };
            child.AccessLevel = AccessLevels.CurrentRead;
            child.UserAccessLevel = AccessLevels.CurrentRead;
            child.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            child.Historizing = false;
            child.WrappedValue = Variant.From(ArrayOf.Empty<Variant>());

            if (!forInstance)
            {
                child.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return child;
        }
        internal static BaseObjectTypeState CreateAccessTokenIssuedAuditEventType(
            this ISystemContext context,
            bool forInstance = false)
        {
            BaseObjectTypeState type = new BaseObjectTypeState();

            type.SymbolicName = "AccessTokenIssuedAuditEventType";
            type.NodeId = NodeId.Create(975u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            type.BrowseName = new QualifiedName("AccessTokenIssuedAuditEventType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            type.DisplayName = new LocalizedText("AccessTokenIssuedAuditEventType_DisplayName", String.Empty, "AccessTokenIssuedAuditEventType");
            type.WriteMask = AttributeWriteMask.None;
            type.UserWriteMask = AttributeWriteMask.None;
            type.SuperTypeId = NodeId.Create(Opc.Ua.ObjectTypes.AuditUpdateMethodEventType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            type.IsAbstract = true;

            type.Specification = "Part12";

            type.RolePermissions = new RolePermissionType[]
            {
                new RolePermissionType (){ RoleId = NodeId.Create(Opc.Ua.Objects.WellKnownRole_Anonymous, "http://opcfoundation.org/UA/", context.NamespaceUris), Permissions = (uint)(PermissionType.Browse | PermissionType.Read)},
                new RolePermissionType (){ RoleId = NodeId.Create(Opc.Ua.Objects.WellKnownRole_SecurityAdmin, "http://opcfoundation.org/UA/", context.NamespaceUris), Permissions = (uint)(PermissionType.Browse | PermissionType.Read | PermissionType.ReceiveEvents)},
            };

            type.AddChild(CreateAccessTokenIssuedAuditEventType_EventId(context, type, forInstance));
            type.AddChild(CreateAccessTokenIssuedAuditEventType_EventType(context, type, forInstance));
            type.AddChild(CreateAccessTokenIssuedAuditEventType_SourceNode(context, type, forInstance));
            type.AddChild(CreateAccessTokenIssuedAuditEventType_SourceName(context, type, forInstance));
            type.AddChild(CreateAccessTokenIssuedAuditEventType_Time(context, type, forInstance));
            type.AddChild(CreateAccessTokenIssuedAuditEventType_ReceiveTime(context, type, forInstance));
            type.AddChild(CreateAccessTokenIssuedAuditEventType_Message(context, type, forInstance));
            type.AddChild(CreateAccessTokenIssuedAuditEventType_Severity(context, type, forInstance));
            type.AddChild(CreateAccessTokenIssuedAuditEventType_ActionTimeStamp(context, type, forInstance));
            type.AddChild(CreateAccessTokenIssuedAuditEventType_Status(context, type, forInstance));
            type.AddChild(CreateAccessTokenIssuedAuditEventType_ServerId(context, type, forInstance));
            type.AddChild(CreateAccessTokenIssuedAuditEventType_ClientAuditEntryId(context, type, forInstance));
            type.AddChild(CreateAccessTokenIssuedAuditEventType_ClientUserId(context, type, forInstance));
            type.AddChild(CreateAccessTokenIssuedAuditEventType_MethodId(context, type, forInstance));
            type.AddChild(CreateAccessTokenIssuedAuditEventType_InputArguments(context, type, forInstance));

            if (!forInstance)
            {
                type.IsPartOfTypeHierarchy = true;
            }

            return type;
        }
        internal static PropertyState<ByteString> CreateAccessTokenIssuedAuditEventType_EventId(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ByteString> child = PropertyState<ByteString>.With<VariantBuilder>(parent);
            child.SymbolicName = "EventId";
            child.NodeId = NodeId.Create(1000242u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            child.BrowseName = new QualifiedName("EventId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            child.DisplayName = new LocalizedText("BaseEventType_EventId_DisplayName", String.Empty, "EventId");
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            child.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.NumericId = 1000242u;
            child.DataType = NodeId.Create(Opc.Ua.DataTypes.ByteString, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.ValueRank = -1;
            child.AccessLevel = AccessLevels.CurrentRead;
            child.UserAccessLevel = AccessLevels.CurrentRead;
            child.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            child.Historizing = false;
            child.WrappedValue = Variant.From(ByteString.Empty);

            if (!forInstance)
            {
                child.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return child;
        }
        internal static PropertyState<NodeId> CreateAccessTokenIssuedAuditEventType_EventType(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<NodeId> child = PropertyState<NodeId>.With<VariantBuilder>(parent);
            child.SymbolicName = "EventType";
            child.NodeId = NodeId.Create(1000243u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            child.BrowseName = new QualifiedName("EventType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            child.DisplayName = new LocalizedText("BaseEventType_EventType_DisplayName", String.Empty, "EventType");
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            child.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.NumericId = 1000243u;
            child.DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.ValueRank = -1;
            child.AccessLevel = AccessLevels.CurrentRead;
            child.UserAccessLevel = AccessLevels.CurrentRead;
            child.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            child.Historizing = false;
            child.WrappedValue = Variant.From(NodeId.Null);

            if (!forInstance)
            {
                child.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return child;
        }
        internal static PropertyState<NodeId> CreateAccessTokenIssuedAuditEventType_SourceNode(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<NodeId> child = PropertyState<NodeId>.With<VariantBuilder>(parent);
            child.SymbolicName = "SourceNode";
            child.NodeId = NodeId.Create(1000244u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            child.BrowseName = new QualifiedName("SourceNode", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            child.DisplayName = new LocalizedText("BaseEventType_SourceNode_DisplayName", String.Empty, "SourceNode");
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            child.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.NumericId = 1000244u;
            child.DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.ValueRank = -1;
            child.AccessLevel = AccessLevels.CurrentRead;
            child.UserAccessLevel = AccessLevels.CurrentRead;
            child.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            child.Historizing = false;
            child.WrappedValue = Variant.From(NodeId.Null);

            if (!forInstance)
            {
                child.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return child;
        }
        #endregion
    }
    #endif
    #endregion
}
