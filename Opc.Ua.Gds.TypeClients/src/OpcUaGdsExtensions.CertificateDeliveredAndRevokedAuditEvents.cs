/*
 * Builds in-memory node-state objects for two GDS audit event types: the property nodes of the
 * certificate-delivered event, and the certificate-revoked event type node together with its
 * property children. Each property factory takes the system context and an optional parent,
 * creates a typed PropertyState through With<VariantBuilder>, and then fills in identity, naming,
 * type, access and default value in the same fixed sequence. Every identifier is resolved against
 * context.NamespaceUris, and GetIndexOrAppend can add the base or GDS namespace URI to that shared
 * table while building. The forInstance flag is passed from the type builder into every child
 * call. When it is false, the Mandatory modelling rule is attached and the type is marked as part
 * of the type hierarchy; when it is true, both are left unset.
 */
#nullable enable

using System;
using Opc.Ua;

namespace Opc.Ua.Gds
{
    public static partial class OpcUaGdsExtensions
    {
        /// <summary>
        /// Creates the ClientAuditEntryId string property for the delivered event. The parent is
        /// only handed to With&lt;VariantBuilder&gt;, and nothing here checks it, so a null parent
        /// passes through unchanged.
        /// </summary>
        internal static PropertyState<string> CreateCertificateDeliveredAuditEventType_ClientAuditEntryId(this ISystemContext context,NodeState? parent, bool forInstance = false)
        {
            // The node is created first, and then each attribute is assigned on that same object
            // before it is returned; no step reads back a value set earlier.
            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(parent);
            variable.SymbolicName = "ClientAuditEntryId";
            // The NodeId lives in the GDS namespace, while the BrowseName on the next line uses
            // the base UA namespace. The display key shows the property is declared by the base
            // audit event type, so a browse path to it must be qualified with the base namespace
            // index.
            variable.NodeId = NodeId.Create(1000084, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.BrowseName = new QualifiedName("ClientAuditEntryId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The first argument is a resource key prefixed with the declaring base type name, the
            // locale is left empty, and the last argument is the default text used when the key is
            // not localized.
            variable.DisplayName = new LocalizedText("AuditEventType_ClientAuditEntryId_DisplayName", "", "ClientAuditEntryId");
            // Both write masks are None, so no attribute of this node is advertised as writable,
            // either in general or for the current user.
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // NumericId repeats the numeric part of the NodeId (1000084 here). If one is changed
            // without the other, the node carries two different identifiers.
            variable.NumericId = 1000084;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // A scalar value that can only be read. A MinimumSamplingInterval of 0 declares no
            // minimum interval, and Historizing false means no history of this value is kept.
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The cast gives the null literal the string type, so the property starts with no text
            // rather than an empty string.
            variable.Value = (String)null;
            // For the type definition (forInstance false), the property is marked Mandatory, so
            // instances of the event type are required to carry it. When building an instance, the
            // rule is left unset.
            if (!forInstance)
			{
				variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
			}

            return variable;
        }

        /// <summary>
        /// Same layout as ClientAuditEntryId, with its own NodeId 1000085 and its own symbolic and
        /// browse name. Both properties hold a string that starts as null.
        /// </summary>
        internal static PropertyState<string> CreateCertificateDeliveredAuditEventType_ClientUserId(this ISystemContext context,NodeState? parent, bool forInstance = false)
        {
            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(parent);
            variable.SymbolicName = "ClientUserId";
            // Each property factory uses a distinct numeric id; reusing one would give two nodes
            // the same NodeId in the address space.
            variable.NodeId = NodeId.Create(1000085, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.BrowseName = new QualifiedName("ClientUserId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("AuditEventType_ClientUserId_DisplayName", "", "ClientUserId");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1000085;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            variable.Value = (String)null;
            if (!forInstance)
			{
				variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
			}

            return variable;
        }

        /// <summary>
        /// Builds the MethodId property, a scalar NodeId. Its display key names the update-method
        /// audit type instead of the plain audit event type, although its browse name is still in
        /// the base namespace.
        /// </summary>
        internal static PropertyState<NodeId> CreateCertificateDeliveredAuditEventType_MethodId(this ISystemContext context,NodeState? parent, bool forInstance = false)
        {
            PropertyState<NodeId> variable = PropertyState<NodeId>.With<VariantBuilder>(parent);
            variable.SymbolicName = "MethodId";
            variable.NodeId = NodeId.Create(1000087, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.BrowseName = new QualifiedName("MethodId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("AuditUpdateMethodEventType_MethodId_DisplayName", "", "MethodId");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1000087;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // This DataType id differs from the one the string properties use. It is shared by
            // every PropertyState<NodeId> factory in this file and by no other value type, so it
            // must stay in step with the generic argument.
            variable.DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Starts as NodeId.Null, a NodeId value, rather than a null reference.
            variable.Value = NodeId.Null;
            if (!forInstance)
			{
				variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
			}

            return variable;
        }

        /// <summary>
        /// Builds InputArguments, the only array-valued property in this file: a single dimension
        /// of Variant elements that starts empty.
        /// </summary>
        internal static PropertyState<ArrayOf<Variant>> CreateCertificateDeliveredAuditEventType_InputArguments(this ISystemContext context,NodeState? parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Variant>> variable = PropertyState<ArrayOf<Variant>>.With<VariantBuilder>(parent);
            variable.SymbolicName = "InputArguments";
            variable.NodeId = NodeId.Create(1000089, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("AuditUpdateMethodEventType_InputArguments_DisplayName", "", "InputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1000089;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(24, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // OneDimension is paired with a one-entry ArrayDimensions. An entry of 0 leaves the
            // length open, so arrays of any size fit the declaration.
            variable.ValueRank = ValueRanks.OneDimension;
            variable.ArrayDimensions = new uint[] {0};
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // ArrayOf.Empty gives a zero-length array instead of null, so reading the value yields
            // an array with no elements.
            variable.Value = ArrayOf.Empty<Variant>();
            if (!forInstance)
			{
				variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
			}

            return variable;
        }

        /// <summary>
        /// Unlike the inherited properties above, CertificateGroup and CertificateType carry
        /// display keys of the delivered event type itself. Their NodeId numbers are small (719 and
        /// 720), and their BrowseName is in the GDS namespace.
        /// </summary>
        internal static PropertyState<NodeId> CreateCertificateDeliveredAuditEventType_CertificateGroup(this ISystemContext context,NodeState? parent, bool forInstance = false)
        {
            PropertyState<NodeId> variable = PropertyState<NodeId>.With<VariantBuilder>(parent);
            variable.SymbolicName = "CertificateGroup";
            variable.NodeId = NodeId.Create(719, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // Because the browse name is qualified with the GDS namespace index, a lookup by
            // browse path with the base namespace index will not find this property.
            variable.BrowseName = new QualifiedName("CertificateGroup", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            variable.DisplayName = new LocalizedText("CertificateDeliveredAuditEventType_CertificateGroup_DisplayName", "", "CertificateGroup");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Kept equal to the 719 in the NodeId above.
            variable.NumericId = 719;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Like the other NodeId-valued properties, this starts as NodeId.Null and has no group
            // assigned when built.
            variable.Value = NodeId.Null;
            if (!forInstance)
			{
				variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
			}

            return variable;
        }

        /// <summary>
        /// Mirrors CertificateGroup with id 720. Both are NodeId-valued, both start as NodeId.Null,
        /// and both use the GDS namespace for the browse name.
        /// </summary>
        internal static PropertyState<NodeId> CreateCertificateDeliveredAuditEventType_CertificateType(this ISystemContext context,NodeState? parent, bool forInstance = false)
        {
            PropertyState<NodeId> variable = PropertyState<NodeId>.With<VariantBuilder>(parent);
            variable.SymbolicName = "CertificateType";
            variable.NodeId = NodeId.Create(720, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.BrowseName = new QualifiedName("CertificateType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            variable.DisplayName = new LocalizedText("CertificateDeliveredAuditEventType_CertificateType_DisplayName", "", "CertificateType");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 720;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            variable.Value = NodeId.Null;
            if (!forInstance)
			{
				variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
			}

            return variable;
        }

        /// <summary>
        /// This builds the revoked-certificate audit event type node together with its fifteen
        /// property children. With forInstance set to false it yields the type definition; with
        /// true it yields a node without modelling rules.
        /// </summary>
        internal static BaseObjectTypeState CreateCertificateRevokedAuditEventType(this ISystemContext context, bool forInstance = false)
        {
            // A fresh type node is created on every call and nothing is cached, so two calls
            // produce two separate trees. They share only the context and its namespace table.
            BaseObjectTypeState type = new BaseObjectTypeState();
            type.SymbolicName = "CertificateRevokedAuditEventType";
            // The type's NodeId (27) and its BrowseName are both in the GDS namespace, unlike most
            // of its children, whose browse names stay in the base namespace.
            type.NodeId = NodeId.Create(27, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            type.BrowseName = new QualifiedName("CertificateRevokedAuditEventType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            type.DisplayName = new LocalizedText("CertificateRevokedAuditEventType_DisplayName", "", "CertificateRevokedAuditEventType");
            type.WriteMask = AttributeWriteMask.None;
            type.UserWriteMask = AttributeWriteMask.None;
            // SuperTypeId links this type under a base-namespace event type. The children added
            // below restate fields whose display keys name the base event, audit and update-method
            // types, so the node holds them directly.
            type.SuperTypeId = NodeId.Create(2127, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Marked abstract, so the type is not meant to be instantiated directly.
            type.IsAbstract = true;
            // Anonymous may browse and read the type; only SecurityAdmin also receives its events.
            // The role ids and permission masks are fixed values, and they are not derived here.
            type.RolePermissions = new RolePermissionType[]
            {
                new RolePermissionType()
                {
                    RoleId = NodeId.Create(15644, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    Permissions = 33
                },

                new RolePermissionType()
                {
                    RoleId = NodeId.Create(15704, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    Permissions = 2081
                }
            };

            // Each child factory receives this type as its parent and the same forInstance flag
            // before the child is attached. A type definition therefore gets Mandatory children,
            // and an instance tree gets none. Base event fields come first, followed by audit
            // fields and then method fields.
            type.AddChild(CreateCertificateRevokedAuditEventType_EventId(context, type, forInstance));
            type.AddChild(CreateCertificateRevokedAuditEventType_EventType(context, type, forInstance));
            type.AddChild(CreateCertificateRevokedAuditEventType_SourceNode(context, type, forInstance));
            type.AddChild(CreateCertificateRevokedAuditEventType_SourceName(context, type, forInstance));
            type.AddChild(CreateCertificateRevokedAuditEventType_Time(context, type, forInstance));
            type.AddChild(CreateCertificateRevokedAuditEventType_ReceiveTime(context, type, forInstance));
            type.AddChild(CreateCertificateRevokedAuditEventType_Message(context, type, forInstance));
            type.AddChild(CreateCertificateRevokedAuditEventType_Severity(context, type, forInstance));
            type.AddChild(CreateCertificateRevokedAuditEventType_ActionTimeStamp(context, type, forInstance));
            type.AddChild(CreateCertificateRevokedAuditEventType_Status(context, type, forInstance));
            type.AddChild(CreateCertificateRevokedAuditEventType_ServerId(context, type, forInstance));
            type.AddChild(CreateCertificateRevokedAuditEventType_ClientAuditEntryId(context, type, forInstance));
            type.AddChild(CreateCertificateRevokedAuditEventType_ClientUserId(context, type, forInstance));
            type.AddChild(CreateCertificateRevokedAuditEventType_MethodId(context, type, forInstance));
            type.AddChild(CreateCertificateRevokedAuditEventType_InputArguments(context, type, forInstance));

            // Only the type definition is flagged as part of the type hierarchy; a tree built with
            // forInstance true keeps whatever default the node has.
            if (!forInstance)
            {
                type.IsPartOfTypeHierarchy = true;
            }

            // The finished tree is returned to the caller; nothing here adds it to an address
            // space or registers it elsewhere.
            return type;
        }

        /// <summary>
        /// Builds EventId, the first of the children attached by the revoked type. It is a
        /// ByteString that starts as ByteString.Empty.
        /// </summary>
        internal static PropertyState<ByteString> CreateCertificateRevokedAuditEventType_EventId(this ISystemContext context,NodeState? parent, bool forInstance = false)
        {
            PropertyState<ByteString> variable = PropertyState<ByteString>.With<VariantBuilder>(parent);
            variable.SymbolicName = "EventId";
            // The revoked-event property ids (from 1000091 upward) are separate from the
            // delivered-event ids above, so each event type gets its own property nodes even where
            // the property names are the same.
            variable.NodeId = NodeId.Create(1000091, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.BrowseName = new QualifiedName("EventId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("BaseEventType_EventId_DisplayName", "", "EventId");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1000091;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(15, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Empty rather than null, so the property holds a valid zero-length ByteString from
            // the start.
            variable.Value = ByteString.Empty;
            if (!forInstance)
			{
				variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
			}

            return variable;
        }

        /// <summary>
        /// Builds EventType as a NodeId property. Its value is not set to the revoked type's own
        /// NodeId here; it stays NodeId.Null.
        /// </summary>
        internal static PropertyState<NodeId> CreateCertificateRevokedAuditEventType_EventType(this ISystemContext context,NodeState? parent, bool forInstance = false)
        {
            PropertyState<NodeId> variable = PropertyState<NodeId>.With<VariantBuilder>(parent);
            variable.SymbolicName = "EventType";
            variable.NodeId = NodeId.Create(1000092, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.BrowseName = new QualifiedName("EventType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("BaseEventType_EventType_DisplayName", "", "EventType");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1000092;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            variable.Value = NodeId.Null;
            if (!forInstance)
			{
				variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
			}

            return variable;
        }

        /// <summary>
        /// Same NodeId-valued layout as EventType, with id 1000093 and a display key from the base
        /// event type.
        /// </summary>
        internal static PropertyState<NodeId> CreateCertificateRevokedAuditEventType_SourceNode(this ISystemContext context,NodeState? parent, bool forInstance = false)
        {
            PropertyState<NodeId> variable = PropertyState<NodeId>.With<VariantBuilder>(parent);
            variable.SymbolicName = "SourceNode";
            variable.NodeId = NodeId.Create(1000093, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.BrowseName = new QualifiedName("SourceNode", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("BaseEventType_SourceNode_DisplayName", "", "SourceNode");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1000093;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            variable.Value = NodeId.Null;
            if (!forInstance)
			{
				variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
			}

            return variable;
        }

        /// <summary>
        /// A string property built like ClientUserId above: the browse name is in the base
        /// namespace and the value starts as null.
        /// </summary>
        internal static PropertyState<string> CreateCertificateRevokedAuditEventType_SourceName(this ISystemContext context,NodeState? parent, bool forInstance = false)
        {
            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(parent);
            variable.SymbolicName = "SourceName";
            variable.NodeId = NodeId.Create(1000094, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.BrowseName = new QualifiedName("SourceName", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("BaseEventType_SourceName_DisplayName", "", "SourceName");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1000094;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The string cast again gives the null literal the property's value type.
            variable.Value = (String)null;
            if (!forInstance)
			{
				variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
			}

            return variable;
        }

        /// <summary>
        /// Time and ReceiveTime share a DataType id. Both start at DateTimeUtc.MinValue rather than
        /// the current time, so building the node does not stamp any time on it.
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateCertificateRevokedAuditEventType_Time(this ISystemContext context,NodeState? parent, bool forInstance = false)
        {
            PropertyState<DateTimeUtc> variable = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
            variable.SymbolicName = "Time";
            variable.NodeId = NodeId.Create(1000095, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.BrowseName = new QualifiedName("Time", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("BaseEventType_Time_DisplayName", "", "Time");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1000095;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(294, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // MinValue is the smallest value DateTimeUtc offers.
            variable.Value = DateTimeUtc.MinValue;
            if (!forInstance)
			{
				variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
			}

            return variable;
        }

        /// <summary>
        /// Identical to Time apart from its names and its id, 1000096.
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateCertificateRevokedAuditEventType_ReceiveTime(this ISystemContext context,NodeState? parent, bool forInstance = false)
        {
            PropertyState<DateTimeUtc> variable = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
            variable.SymbolicName = "ReceiveTime";
            variable.NodeId = NodeId.Create(1000096, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.BrowseName = new QualifiedName("ReceiveTime", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("BaseEventType_ReceiveTime_DisplayName", "", "ReceiveTime");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1000096;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(294, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            variable.Value = DateTimeUtc.MinValue;
            if (!forInstance)
			{
				variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
			}

            return variable;
        }

        /// <summary>
        /// Message is a LocalizedText property with a scalar value rank, like all the others except
        /// InputArguments.
        /// </summary>
        internal static PropertyState<LocalizedText> CreateCertificateRevokedAuditEventType_Message(this ISystemContext context,NodeState? parent, bool forInstance = false)
        {
            PropertyState<LocalizedText> variable = PropertyState<LocalizedText>.With<VariantBuilder>(parent);
            variable.SymbolicName = "Message";
            variable.NodeId = NodeId.Create(1000098, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.BrowseName = new QualifiedName("Message", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("BaseEventType_Message_DisplayName", "", "Message");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1000098;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(21, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // LocalizedText.Null is used instead of a null reference, so the value is a
            // LocalizedText instance with no text.
            variable.Value = LocalizedText.Null;
            if (!forInstance)
			{
				variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
			}

            return variable;
        }

        /// <summary>
        /// Severity holds a ushort, and it is the only numeric property in this file.
        /// </summary>
        internal static PropertyState<ushort> CreateCertificateRevokedAuditEventType_Severity(this ISystemContext context,NodeState? parent, bool forInstance = false)
        {
            PropertyState<ushort> variable = PropertyState<ushort>.With<VariantBuilder>(parent);
            variable.SymbolicName = "Severity";
            variable.NodeId = NodeId.Create(1000099, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.BrowseName = new QualifiedName("Severity", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("BaseEventType_Severity_DisplayName", "", "Severity");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1000099;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // The DataType id here is the one paired with the ushort value type in this file; it
            // must change together with the generic argument.
            variable.DataType = NodeId.Create(5, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The explicit ushort cast keeps the stored value the same type as the property, so
            // the default starts at 0.
            variable.Value = (ushort)0;
            if (!forInstance)
			{
				variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
			}

            return variable;
        }
    }
}
