/*
 * Builds in-memory OPC UA address-space nodes for two onboarding audit event types. There are
 * read-only property variables, each a PropertyState<T> with a fixed numeric node id, and a type
 * node for DeviceSoftwareUpdatedAuditEventType that owns a fixed list of such properties. Every
 * factory is an extension on ISystemContext and resolves namespace URIs through
 * context.NamespaceUris, and building can append the OPC UA or onboarding URI to that table. The
 * type factory creates its node first, then passes it as parent to each property factory and adds
 * each result with AddChild. The same forInstance flag reaches every child and decides whether a
 * Mandatory modelling rule and the type-hierarchy flag are set.
 */
#pragma warning disable 1591

using Opc.Ua;
using System;

namespace Opc.Ua.Onboarding
{
    public static partial class OpcUaOnboardingExtensions
    {
        #region Property Creation Methods

        /// <summary>
        /// Builds the Time property as a scalar UtcTime value reached from parent by HasProperty,
        /// with PropertyType as its type definition. The node id is local to the onboarding
        /// namespace, but the browse name is qualified by the OPC UA namespace, so the property
        /// answers to the standard Time name. For example, with the OPC UA URI at index 0 and the
        /// onboarding URI at index 2, the result has NodeId ns=2;i=1000023 and BrowseName 0:Time.
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateDeviceIdentityAcceptedAuditEventType_Time(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // The variable is created from parent here, but linking it into parent's child list is
            // left to the caller, as the type factory below does with AddChild.
            PropertyState<DateTimeUtc> variable = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.Time;
            // NodeId.Create looks up the onboarding URI in context.NamespaceUris, so the same
            // number lands at whatever index that table holds for the URI. NumericId below repeats
            // the number and has to change together with it.
            variable.NodeId = NodeId.Create(1000023u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1000023u;
            // GetIndexOrAppend returns the URI's existing index, or adds the URI at the end of the
            // table and returns the new index. For example, a table with two entries that lacks
            // the OPC UA URI gains it at index 2.
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.Time, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // The first argument is a resource key and the third is the default text. The empty
            // locale argument leaves the locale unset.
            variable.DisplayName = new LocalizedText("BaseEventType_Time_DisplayName", "", "Time");
            // With both write masks at None, no attribute of the node is marked writable, for
            // clients in general or for the current user.
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.UtcTime, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // Scalar with CurrentRead only, so clients may read the present value, but the access
            // level grants no write and no history access. Historizing false below agrees with
            // that.
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0.000000;
            variable.Historizing = false;
            // The initial value is DateTimeUtc.MinValue, and the node reports it until something
            // assigns a new value.
            variable.WrappedValue = Variant.From(DateTimeUtc.MinValue);

            // Only a type declaration (forInstance false) gets the Mandatory modelling rule. With
            // forInstance true, ModellingRuleId is left as the variable was created, so nodes
            // built for an instance get no rule here.
            if (!forInstance)
            {
                // new NodeId with the numeric standard constant builds the id in namespace index 0
                // directly, without going through context.NamespaceUris as the ids above do.
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Builds the ReceiveTime property with the same shape as the Time factory: UtcTime, a
        /// MinValue default and an OPC UA-qualified browse name. Only the name, the display key and
        /// the fixed number 1000024 differ, so a change to one of these two factories usually
        /// belongs in both.
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateDeviceIdentityAcceptedAuditEventType_ReceiveTime(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<DateTimeUtc> variable = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.ReceiveTime;
            // The number here and NumericId below must match, and no other factory may reuse it.
            // Each call yields a node with this same id, so building it under two parents gives
            // two nodes with equal NodeIds.
            variable.NodeId = NodeId.Create(1000024u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1000024u;
            // The browse name stays in the OPC UA namespace although the NodeId is in the
            // onboarding one. A client browsing by name must use the OPC UA index, not the
            // onboarding index.
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.ReceiveTime, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("BaseEventType_ReceiveTime_DisplayName", "", "ReceiveTime");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.UtcTime, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0.000000;
            variable.Historizing = false;
            // Starts at DateTimeUtc.MinValue, like Time, so an untouched event reports the same
            // minimum for both time fields.
            variable.WrappedValue = Variant.From(DateTimeUtc.MinValue);

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Builds the Message property, the one text-valued property among these factories, typed
        /// as LocalizedText with id 1000026. It is still read-only and scalar, and gets Mandatory
        /// only for a type declaration.
        /// </summary>
        internal static PropertyState<LocalizedText> CreateDeviceIdentityAcceptedAuditEventType_Message(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<LocalizedText> variable = PropertyState<LocalizedText>.With<VariantBuilder>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.Message;
            variable.NodeId = NodeId.Create(1000026u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1000026u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.Message, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("BaseEventType_Message_DisplayName", "", "Message");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The declared DataType LocalizedText must stay in step with the
            // PropertyState<LocalizedText> generic argument. Otherwise the declared type and the
            // held value type drift apart.
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.LocalizedText, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0.000000;
            variable.Historizing = false;
            // The default is LocalizedText.Null rather than an empty text with a locale, so
            // readers must allow for a null text.
            variable.WrappedValue = Variant.From(LocalizedText.Null);

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Builds the Severity property as a UInt16 scalar with id 1000027. The ushort generic
        /// argument and the UInt16 DataType describe the same type and have to change together.
        /// </summary>
        internal static PropertyState<ushort> CreateDeviceIdentityAcceptedAuditEventType_Severity(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ushort> variable = PropertyState<ushort>.With<VariantBuilder>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.Severity;
            variable.NodeId = NodeId.Create(1000027u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1000027u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.Severity, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("BaseEventType_Severity_DisplayName", "", "Severity");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.UInt16, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0.000000;
            variable.Historizing = false;
            // The cast makes the literal a ushort, so the Variant holds a UInt16. An uncast 0 is
            // an int in C#, which would not match the UInt16 DataType.
            variable.WrappedValue = Variant.From(((ushort)0));

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Builds ActionTimeStamp, a UtcTime scalar with id 1000032. Its display key carries the
        /// AuditEventType prefix rather than the BaseEventType prefix used by Time, ReceiveTime,
        /// Message and Severity.
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateDeviceIdentityAcceptedAuditEventType_ActionTimeStamp(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<DateTimeUtc> variable = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.ActionTimeStamp;
            variable.NodeId = NodeId.Create(1000032u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1000032u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.ActionTimeStamp, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("AuditEventType_ActionTimeStamp_DisplayName", "", "ActionTimeStamp");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.UtcTime, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0.000000;
            variable.Historizing = false;
            // MinValue as default, matching the other UtcTime properties in this file.
            variable.WrappedValue = Variant.From(DateTimeUtc.MinValue);

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Builds the Status property as a Boolean scalar with id 1000033, using an AuditEventType
        /// display key.
        /// </summary>
        internal static PropertyState<bool> CreateDeviceIdentityAcceptedAuditEventType_Status(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<bool> variable = PropertyState<bool>.With<VariantBuilder>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.Status;
            variable.NodeId = NodeId.Create(1000033u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1000033u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.Status, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("AuditEventType_Status_DisplayName", "", "Status");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Boolean, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0.000000;
            variable.Historizing = false;
            // The default is false, so a Status node read before any assignment reports false, not
            // a null value.
            variable.WrappedValue = Variant.From(((bool)false));

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Builds ServerId as a String scalar with id 1000034. Like ClientAuditEntryId and
        /// ClientUserId, it is qualified by the OPC UA namespace.
        /// </summary>
        internal static PropertyState<string> CreateDeviceIdentityAcceptedAuditEventType_ServerId(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.ServerId;
            variable.NodeId = NodeId.Create(1000034u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1000034u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.ServerId, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("AuditEventType_ServerId_DisplayName", "", "ServerId");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0.000000;
            variable.Historizing = false;
            // The cast picks the string form of Variant.From, and the initial value is a null
            // string rather than an empty one. Readers must handle null.
            variable.WrappedValue = Variant.From(((string)null));

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Builds ClientAuditEntryId as a String scalar with id 1000035. Apart from the name, the
        /// display key and the number, it matches ServerId.
        /// </summary>
        internal static PropertyState<string> CreateDeviceIdentityAcceptedAuditEventType_ClientAuditEntryId(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.ClientAuditEntryId;
            variable.NodeId = NodeId.Create(1000035u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1000035u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.ClientAuditEntryId, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("AuditEventType_ClientAuditEntryId_DisplayName", "", "ClientAuditEntryId");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0.000000;
            variable.Historizing = false;
            // Null initial value, as for ServerId.
            variable.WrappedValue = Variant.From(((string)null));

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Builds ClientUserId as a String scalar with id 1000036, following the same pattern as
        /// the two string properties before it.
        /// </summary>
        internal static PropertyState<string> CreateDeviceIdentityAcceptedAuditEventType_ClientUserId(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.ClientUserId;
            variable.NodeId = NodeId.Create(1000036u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1000036u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.ClientUserId, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("AuditEventType_ClientUserId_DisplayName", "", "ClientUserId");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0.000000;
            variable.Historizing = false;
            // Null initial value, as for the other string properties.
            variable.WrappedValue = Variant.From(((string)null));

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Builds ProductInstanceUri with id 1000038. Unlike the properties above, both its
        /// symbolic name and its browse name come from the onboarding namespace. Its display key
        /// uses the DeviceRegistrationAuditEventType prefix, not the type named in the method.
        /// </summary>
        internal static PropertyState<string> CreateDeviceIdentityAcceptedAuditEventType_ProductInstanceUri(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(parent);

            variable.SymbolicName = Opc.Ua.Onboarding.BrowseNames.ProductInstanceUri;
            variable.NodeId = NodeId.Create(1000038u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1000038u;
            // The browse name is qualified by the onboarding URI, so with the onboarding URI at
            // index 2 it reads 2:ProductInstanceUri. A client looking it up under index 0 would
            // not find it.
            variable.BrowseName = new QualifiedName(Opc.Ua.Onboarding.BrowseNames.ProductInstanceUri, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            variable.DisplayName = new LocalizedText("DeviceRegistrationAuditEventType_ProductInstanceUri_DisplayName", "", "ProductInstanceUri");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The data type is given by a raw number in the OPC UA namespace rather than a named
            // constant, while the value held is a string. This number and the
            // PropertyState<string> argument are kept consistent by hand.
            variable.DataType = NodeId.Create(23751u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0.000000;
            variable.Historizing = false;
            // The initial value is a null string.
            variable.WrappedValue = Variant.From(((string)null));

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Builds the Certificate property as a ByteString scalar in the onboarding namespace. Its
        /// fixed id, 1549, sits in a different numeric range from the 1000000-range ids used by the
        /// inherited fields above.
        /// </summary>
        internal static PropertyState<ByteString> CreateDeviceIdentityAcceptedAuditEventType_Certificate(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ByteString> variable = PropertyState<ByteString>.With<VariantBuilder>(parent);

            variable.SymbolicName = Opc.Ua.Onboarding.BrowseNames.Certificate;
            variable.NodeId = NodeId.Create(1549u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1549u;
            // Qualified by the onboarding namespace, like ProductInstanceUri, so browsing needs
            // that namespace's index.
            variable.BrowseName = new QualifiedName(Opc.Ua.Onboarding.BrowseNames.Certificate, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            variable.DisplayName = new LocalizedText("DeviceIdentityAcceptedAuditEventType_Certificate_DisplayName", "", "Certificate");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The ByteString DataType matches the PropertyState<ByteString> argument, and both
            // need to change together.
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.ByteString, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0.000000;
            variable.Historizing = false;
            // Starts as ByteString.Empty, unlike the string properties, which start null. Code
            // reading the value sees an empty byte string rather than null before assignment.
            variable.WrappedValue = Variant.From(ByteString.Empty);

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Builds a string property in the onboarding namespace with fixed id 1550. Its data type
        /// is a raw OPC UA-namespace number that it shares with the Composite factory below.
        /// </summary>
        internal static PropertyState<string> CreateDeviceIdentityAcceptedAuditEventType_Ticket(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(parent);

            variable.SymbolicName = Opc.Ua.Onboarding.BrowseNames.Ticket;
            variable.NodeId = NodeId.Create(1550u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1550u;
            variable.BrowseName = new QualifiedName(Opc.Ua.Onboarding.BrowseNames.Ticket, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            variable.DisplayName = new LocalizedText("DeviceIdentityAcceptedAuditEventType_Ticket_DisplayName", "", "Ticket");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // Same raw data type number as the Composite factory's. Changing it here and not there
            // leaves the two properties with different declared types.
            variable.DataType = NodeId.Create(25726u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0.000000;
            variable.Historizing = false;
            // The initial value is a null string.
            variable.WrappedValue = Variant.From(((string)null));

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Builds the Composite property with fixed id 1551, the next number after the factory
        /// above. It has the same data type, the same read-only access and the same null string
        /// default.
        /// </summary>
        internal static PropertyState<string> CreateDeviceIdentityAcceptedAuditEventType_Composite(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(parent);

            variable.SymbolicName = Opc.Ua.Onboarding.BrowseNames.Composite;
            variable.NodeId = NodeId.Create(1551u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1551u;
            // Browse name in the onboarding namespace, like Certificate and the property before
            // this one.
            variable.BrowseName = new QualifiedName(Opc.Ua.Onboarding.BrowseNames.Composite, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            variable.DisplayName = new LocalizedText("DeviceIdentityAcceptedAuditEventType_Composite_DisplayName", "", "Composite");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(25726u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0.000000;
            variable.Historizing = false;
            // The initial value is a null string.
            variable.WrappedValue = Variant.From(((string)null));

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }
        #endregion

        #region Object Creation Methods

        #region DeviceSoftwareUpdatedAuditEventType Creation
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="forInstance">if set to <c>true</c> then the object is an instance declaration.</param>
        /// <returns>The new object.</returns>
        internal static BaseObjectTypeState CreateDeviceSoftwareUpdatedAuditEventType(this ISystemContext context, bool forInstance = false)
        {
            // The type node is created with no parent. It is the root that every property below is
            // attached to through AddChild.
            BaseObjectTypeState type = new BaseObjectTypeState();

            type.SymbolicName = "DeviceSoftwareUpdatedAuditEventType";
            // Fixed id 1552 in the onboarding namespace. Building the type twice against the same
            // table gives two nodes with the same NodeId.
            type.NodeId = NodeId.Create(1552u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            type.BrowseName = new QualifiedName("DeviceSoftwareUpdatedAuditEventType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            type.DisplayName = new LocalizedText("DeviceSoftwareUpdatedAuditEventType_DisplayName", "", "DeviceSoftwareUpdatedAuditEventType");
            type.WriteMask = AttributeWriteMask.None;
            type.UserWriteMask = AttributeWriteMask.None;
            // The supertype is named only by number in the onboarding namespace. This factory does
            // not build it, so the reference resolves only where a node with that id is present.
            type.SuperTypeId = NodeId.Create(1517u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // Under OPC UA rules an abstract type cannot be instantiated directly; only concrete
            // subtypes can.
            type.IsAbstract = true;
            // The specification label is stored as a plain string and is not checked against
            // anything here.
            type.Specification = "Part21";

            // Each of the fifteen properties is built with the type as its parent and then added,
            // in this order, so the children appear in the same order. Every call gets the same
            // forInstance value, so either all children get the Mandatory rule or none do.
            type.AddChild(CreateDeviceSoftwareUpdatedAuditEventType_EventId(context, type, forInstance));
            type.AddChild(CreateDeviceSoftwareUpdatedAuditEventType_EventType(context, type, forInstance));
            type.AddChild(CreateDeviceSoftwareUpdatedAuditEventType_SourceNode(context, type, forInstance));
            type.AddChild(CreateDeviceSoftwareUpdatedAuditEventType_SourceName(context, type, forInstance));
            // The time, message, severity and audit fields come from the DeviceSoftwareUpdated
            // factories rather than the DeviceIdentityAccepted ones earlier in the file. Each
            // event type therefore builds its own property nodes.
            type.AddChild(CreateDeviceSoftwareUpdatedAuditEventType_Time(context, type, forInstance));
            type.AddChild(CreateDeviceSoftwareUpdatedAuditEventType_ReceiveTime(context, type, forInstance));
            type.AddChild(CreateDeviceSoftwareUpdatedAuditEventType_Message(context, type, forInstance));
            type.AddChild(CreateDeviceSoftwareUpdatedAuditEventType_Severity(context, type, forInstance));
            type.AddChild(CreateDeviceSoftwareUpdatedAuditEventType_ActionTimeStamp(context, type, forInstance));
            type.AddChild(CreateDeviceSoftwareUpdatedAuditEventType_Status(context, type, forInstance));
            type.AddChild(CreateDeviceSoftwareUpdatedAuditEventType_ServerId(context, type, forInstance));
            type.AddChild(CreateDeviceSoftwareUpdatedAuditEventType_ClientAuditEntryId(context, type, forInstance));
            type.AddChild(CreateDeviceSoftwareUpdatedAuditEventType_ClientUserId(context, type, forInstance));
            // ProductInstanceUri and SoftwareRevision come last, after the fields shared with the
            // base event and audit event properties.
            type.AddChild(CreateDeviceSoftwareUpdatedAuditEventType_ProductInstanceUri(context, type, forInstance));
            type.AddChild(CreateDeviceSoftwareUpdatedAuditEventType_SoftwareRevision(context, type, forInstance));

            // IsPartOfTypeHierarchy is set only when building the type declaration itself. With
            // forInstance true the flag keeps the value the new BaseObjectTypeState started with.
            if (!forInstance)
            {
                type.IsPartOfTypeHierarchy = true;
            }

            // The returned type already holds all fifteen children, so the caller only has to
            // place this one node in an address space.
            return type;
        }

        /// <summary>
        /// Creates a new EventId variable.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="forInstance">if set to <c>true</c> then the object is an instance declaration.</param>
        /// <returns>The new variable.</returns>
        internal static PropertyState<ByteString> CreateDeviceSoftwareUpdatedAuditEventType_EventId(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Builds the EventId property as a ByteString scalar with fixed id 1000039. The OPC
            // UA-qualified browse name makes it the standard EventId field, while the node itself
            // lives in the onboarding namespace.
            PropertyState<ByteString> variable = PropertyState<ByteString>.With<VariantBuilder>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.EventId;
            // The number here and NumericId below are a pair and have to change together.
            variable.NodeId = NodeId.Create(1000039u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1000039u;
            // GetIndexOrAppend can add the OPC UA URI to context.NamespaceUris if it is absent.
            // Calling this factory can therefore change the shared table.
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.EventId, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("BaseEventType_EventId_DisplayName", "", "EventId");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.ByteString, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0.000000;
            variable.Historizing = false;
            // Starts as ByteString.Empty, so an untouched event has an empty id rather than a null
            // one.
            variable.WrappedValue = Variant.From(ByteString.Empty);

            // As in every property factory here, the Mandatory rule is attached only for the type
            // declaration.
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Creates a new EventType variable.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="forInstance">if set to <c>true</c> then the object is an instance declaration.</param>
        /// <returns>The new variable.</returns>
        internal static PropertyState<NodeId> CreateDeviceSoftwareUpdatedAuditEventType_EventType(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Builds the EventType property with fixed id 1000040. It holds a NodeId value
            // declared with the NodeId data type.
            PropertyState<NodeId> variable = PropertyState<NodeId>.With<VariantBuilder>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.EventType;
            variable.NodeId = NodeId.Create(1000040u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 1000040u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.EventType, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("BaseEventType_EventType_DisplayName", "", "EventType");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The NodeId DataType matches the PropertyState<NodeId> argument, and both need to
            // change together.
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0.000000;
            variable.Historizing = false;
            // NodeId.Null is the initial value, so the field names no type until a value is
            // assigned.
            variable.WrappedValue = Variant.From(NodeId.Null);

            // With forInstance true, no modelling rule is set, just as for every other child built
            // by the type factory.
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }
        #endregion
        #endregion
    }
}
