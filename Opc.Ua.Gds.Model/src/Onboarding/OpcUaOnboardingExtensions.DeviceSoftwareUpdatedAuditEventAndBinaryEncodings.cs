/*
 * Builds the OPC UA node-state objects for the properties of a device software update audit event
 * type, plus the default binary encoding nodes for four ticket and authority data types. Each
 * factory takes an ISystemContext, resolves every node id and browse name against that context's
 * namespace table, sets a fixed set of attributes and returns the new state for the caller to
 * place in the address space. The forInstance flag works the same way in every factory: when it is
 * false the node gets the Mandatory modelling rule, and when it is true the modelling rule is left
 * unset. Property factories default the flag to false and encoding factories default it to true.
 * The factories share no state except the context's namespace table, which GetIndexOrAppend can
 * extend, so they can be called in any order.
 */
using Opc.Ua;
using Opc.Ua.Encoders;

namespace Opc.Ua.Onboarding
{
    #region Namespace Functions
    #pragma warning disable CS0419, CS1591
    /// <summary>
    /// Helper functions defined for each node in the namespace.
    /// </summary>
    public static partial class OpcUaOnboardingExtensions
    {
        #region Device Software Updated AuditEvent Auto-Generated Node Factories
        /// <summary>
        /// Create the SourceNode Property.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="forInstance">if set to <c>true</c> [for instance].</param>
        internal static PropertyState<NodeId> CreateDeviceSoftwareUpdatedAuditEventType_SourceNode(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Creates the property state for the given parent through the VariantBuilder form of
            // the generic factory. The NodeId type argument fixes the CLR type of Value, which is
            // why the initial value set further down is NodeId.Null rather than a plain null.
            var variable = PropertyState<NodeId>.With<VariantBuilder>(parent);
            variable.SymbolicName = "SourceNode";
            // The node id sits in the Onboarding namespace, while the browse name further down
            // uses the core namespace. NodeId.Create turns the URI into its index in
            // context.NamespaceUris, so the final id depends on the server's table. For example,
            // with the Onboarding URI at index 3, this yields ns=3;i=1000041.
            variable.NodeId = NodeId.Create(1000041, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // Every property factory here uses the same core type definition id, 68, resolved
            // through the same table. Only the data type, the ids, the names and the initial value
            // vary between factories.
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // NumericId repeats the number passed to NodeId.Create just above. The two are set
            // separately, so renumbering the node means changing both values together.
            variable.NumericId = 1000041;
            // GetIndexOrAppend returns the index of the core URI and adds the URI to the table if
            // it is missing. The browse name therefore always gets a valid namespace index, even
            // in a context whose table was built without that URI.
            variable.BrowseName = new QualifiedName("SourceNode", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The three LocalizedText arguments are a resource key, an empty locale and the
            // default text. The key's prefix names the type where the property is first declared,
            // here BaseEventType, and not the event type this factory is named after.
            variable.DisplayName = new LocalizedText("BaseEventType_SourceNode_DisplayName", string.Empty, "SourceNode");
            // Both write masks are None, so no attribute of this node can be written, whatever the
            // user's rights.
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            // The reference type linking the property to its parent is core id 46. The same id is
            // used by every property factory in this file.
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // The data type is core id 17. Keep it in agreement with the PropertyState<NodeId>
            // type argument, because the declared data type and the CLR type of Value must
            // describe the same kind of value.
            variable.DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // The scalar value rank means no array dimensions are set or needed.
            variable.ValueRank = ValueRanks.Scalar;
            // Both the access level and the user access level allow only reading the current
            // value. Clients can therefore neither write it nor read its history, which matches
            // Historizing being false below.
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            // Continuous sets the fastest possible minimum sampling interval. A monitored item on
            // this property is therefore not limited by a server-side sampling floor.
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // The property starts as NodeId.Null. This factory supplies no real source node, so
            // any actual value must be assigned by the code that raises or fills the event.
            variable.Value = NodeId.Null;

            // When forInstance is false (the default), the property is marked Mandatory, which
            // makes it part of a type declaration. When forInstance is true, ModellingRuleId stays
            // at whatever the newly created state holds.
            if (!forInstance)
            {
                // ModellingRule_Mandatory is taken from the core ObjectIds table as a ready-made
                // NodeId, so unlike the ids above it is not resolved through the namespace table.
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Create the SourceName Property.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="forInstance">if set to <c>true</c> [for instance].</param>
        internal static PropertyState<string> CreateDeviceSoftwareUpdatedAuditEventType_SourceName(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Builds the string-typed SourceName property in the same way as SourceNode, with node
            // id 1000042 in the Onboarding namespace and the browse name in the core namespace.
            var variable = PropertyState<string>.With<VariantBuilder>(parent);
            variable.SymbolicName = "SourceName";
            variable.NodeId = NodeId.Create(1000042, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1000042;
            variable.BrowseName = new QualifiedName("SourceName", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("BaseEventType_SourceName_DisplayName", string.Empty, "SourceName");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Core data type 12 is shared with the other string properties in this file, except
            // ProductInstanceUri, which declares a different data type id while keeping string as
            // its CLR type.
            variable.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // A null string is the initial value. Since string is a reference type, no sentinel
            // such as NodeId.Null is needed.
            variable.Value = null;

            // The modelling rule is applied under the same forInstance condition as in every other
            // property factory here.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Create the Time Property.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="forInstance">if set to <c>true</c> [for instance].</param>
        internal static PropertyState<DateTimeUtc> CreateDeviceSoftwareUpdatedAuditEventType_Time(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Builds the Time property as a DateTimeUtc value, with node id 1000043. It differs
            // from ReceiveTime only in its names and ids.
            var variable = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
            variable.SymbolicName = "Time";
            variable.NodeId = NodeId.Create(1000043, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1000043;
            variable.BrowseName = new QualifiedName("Time", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("BaseEventType_Time_DisplayName", string.Empty, "Time");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Core data type 294 is also used by ReceiveTime and ActionTimeStamp. These are the
            // three DateTimeUtc properties, and all three start at DateTimeUtc.MinValue.
            variable.DataType = NodeId.Create(294, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // MinValue is the starting timestamp, because a DateTimeUtc value cannot be null.
            variable.Value = DateTimeUtc.MinValue;

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Create the ReceiveTime Property.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="forInstance">if set to <c>true</c> [for instance].</param>
        internal static PropertyState<DateTimeUtc> CreateDeviceSoftwareUpdatedAuditEventType_ReceiveTime(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Builds ReceiveTime with node id 1000044, the next number after Time. Its data type,
            // access levels and initial value are the same as for Time.
            var variable = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
            variable.SymbolicName = "ReceiveTime";
            variable.NodeId = NodeId.Create(1000044, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1000044;
            variable.BrowseName = new QualifiedName("ReceiveTime", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("BaseEventType_ReceiveTime_DisplayName", string.Empty, "ReceiveTime");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(294, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // Like Time, it starts at DateTimeUtc.MinValue until a real receive time is assigned
            // by other code.
            variable.Value = DateTimeUtc.MinValue;

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Create the Message Property.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="forInstance">if set to <c>true</c> [for instance].</param>
        internal static PropertyState<LocalizedText> CreateDeviceSoftwareUpdatedAuditEventType_Message(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Builds the Message property with node id 1000046. The numbers jump from 1000044, so
            // 1000045 is not produced by this file.
            var variable = PropertyState<LocalizedText>.With<VariantBuilder>(parent);
            variable.SymbolicName = "Message";
            variable.NodeId = NodeId.Create(1000046, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1000046;
            variable.BrowseName = new QualifiedName("Message", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("BaseEventType_Message_DisplayName", string.Empty, "Message");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // The data type is core id 21, and it is paired with the PropertyState<LocalizedText>
            // type argument.
            variable.DataType = NodeId.Create(21, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // LocalizedText.Null is the starting value, the LocalizedText counterpart of the
            // NodeId.Null used by SourceNode.
            variable.Value = LocalizedText.Null;

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Create the Severity Property.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="forInstance">if set to <c>true</c> [for instance].</param>
        internal static PropertyState<ushort> CreateDeviceSoftwareUpdatedAuditEventType_Severity(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Builds Severity as an unsigned 16-bit property with node id 1000047. The data type
            // id 5 on the lines below must stay in agreement with the ushort type argument.
            var variable = PropertyState<ushort>.With<VariantBuilder>(parent);
            variable.SymbolicName = "Severity";
            variable.NodeId = NodeId.Create(1000047, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1000047;
            variable.BrowseName = new QualifiedName("Severity", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("BaseEventType_Severity_DisplayName", string.Empty, "Severity");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(5, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // The literal is cast to ushort, so the stored value is exactly 0 of the property's
            // own type rather than an int.
            variable.Value = (ushort)0;

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Create the ActionTimeStamp Property.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="forInstance">if set to <c>true</c> [for instance].</param>
        internal static PropertyState<DateTimeUtc> CreateDeviceSoftwareUpdatedAuditEventType_ActionTimeStamp(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Builds ActionTimeStamp with node id 1000052. Its display name key carries the
            // AuditEventType prefix, which shows the property comes from the audit event layer
            // rather than the base event layer.
            var variable = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
            variable.SymbolicName = "ActionTimeStamp";
            variable.NodeId = NodeId.Create(1000052, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1000052;
            // The browse name stays in the core namespace even though the node id is in the
            // Onboarding namespace. The pair (core namespace, "ActionTimeStamp") is what the
            // browse name resolves to.
            variable.BrowseName = new QualifiedName("ActionTimeStamp", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("AuditEventType_ActionTimeStamp_DisplayName", string.Empty, "ActionTimeStamp");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(294, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // It starts at DateTimeUtc.MinValue, the same as the other timestamp properties.
            variable.Value = DateTimeUtc.MinValue;

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Create the Status Property.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="forInstance">if set to <c>true</c> [for instance].</param>
        internal static PropertyState<bool> CreateDeviceSoftwareUpdatedAuditEventType_Status(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Builds the Boolean Status property. Its node id, 1563, lies in a low number range,
            // unlike the 1000041–1000057 range used by the inherited properties in this file.
            var variable = PropertyState<bool>.With<VariantBuilder>(parent);
            variable.SymbolicName = "Status";
            variable.NodeId = NodeId.Create(1563, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1563;
            // This browse name uses the Onboarding namespace, not the core one. Status and
            // SoftwareRevision have display name keys prefixed with
            // DeviceSoftwareUpdatedAuditEventType, and ProductInstanceUri's key is prefixed with
            // DeviceRegistrationAuditEventType. All three put their browse names in the Onboarding
            // namespace, while the other properties here use the core namespace.
            variable.BrowseName = new QualifiedName("Status", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            // The display name key is prefixed with the software-update event type itself, which
            // marks Status as declared at this level.
            variable.DisplayName = new LocalizedText("DeviceSoftwareUpdatedAuditEventType_Status_DisplayName", string.Empty, "Status");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Core data type 1 is paired with the bool type argument.
            variable.DataType = NodeId.Create(1, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // The property starts as false. Any other value must be set by the code that fills the
            // event.
            variable.Value = false;

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Create the ServerId Property.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="forInstance">if set to <c>true</c> [for instance].</param>
        internal static PropertyState<string> CreateDeviceSoftwareUpdatedAuditEventType_ServerId(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Builds ServerId, a string property with node id 1000053. It follows the same core
            // browse namespace and AuditEventType key prefix as ActionTimeStamp.
            var variable = PropertyState<string>.With<VariantBuilder>(parent);
            variable.SymbolicName = "ServerId";
            variable.NodeId = NodeId.Create(1000053, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1000053;
            variable.BrowseName = new QualifiedName("ServerId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("AuditEventType_ServerId_DisplayName", string.Empty, "ServerId");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // A null string is the starting value, as with the other string properties.
            variable.Value = null;

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Create the ClientAuditEntryId Property.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="forInstance">if set to <c>true</c> [for instance].</param>
        internal static PropertyState<string> CreateDeviceSoftwareUpdatedAuditEventType_ClientAuditEntryId(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Builds ClientAuditEntryId with node id 1000054. Its attributes match ServerId except
            // for its names and ids.
            var variable = PropertyState<string>.With<VariantBuilder>(parent);
            variable.SymbolicName = "ClientAuditEntryId";
            variable.NodeId = NodeId.Create(1000054, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1000054;
            variable.BrowseName = new QualifiedName("ClientAuditEntryId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("AuditEventType_ClientAuditEntryId_DisplayName", string.Empty, "ClientAuditEntryId");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // The data type is core id 12, the same as ServerId and ClientUserId.
            variable.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            variable.Value = null;

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Create the ClientUserId Property.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="forInstance">if set to <c>true</c> [for instance].</param>
        internal static PropertyState<string> CreateDeviceSoftwareUpdatedAuditEventType_ClientUserId(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Builds ClientUserId with node id 1000055. Its attributes match ServerId and
            // ClientAuditEntryId apart from its names and ids.
            var variable = PropertyState<string>.With<VariantBuilder>(parent);
            variable.SymbolicName = "ClientUserId";
            variable.NodeId = NodeId.Create(1000055, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1000055;
            variable.BrowseName = new QualifiedName("ClientUserId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("AuditEventType_ClientUserId_DisplayName", string.Empty, "ClientUserId");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // The property starts as null. Nothing in this factory fills in a user identity.
            variable.Value = null;

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Create the ProductInstanceUri Property.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="forInstance">if set to <c>true</c> [for instance].</param>
        internal static PropertyState<string> CreateDeviceSoftwareUpdatedAuditEventType_ProductInstanceUri(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Builds ProductInstanceUri with node id 1000057. Its display name key has the
            // DeviceRegistrationAuditEventType prefix, and its browse name, unlike the inherited
            // core properties, is in the Onboarding namespace.
            var variable = PropertyState<string>.With<VariantBuilder>(parent);
            variable.SymbolicName = "ProductInstanceUri";
            variable.NodeId = NodeId.Create(1000057, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1000057;
            // The browse name is qualified by the Onboarding namespace index. A browse path that
            // looks for this property under the core namespace index would therefore not match it.
            variable.BrowseName = new QualifiedName("ProductInstanceUri", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            variable.DisplayName = new LocalizedText("DeviceRegistrationAuditEventType_ProductInstanceUri_DisplayName", string.Empty, "ProductInstanceUri");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // The data type is core id 23751 instead of the 12 used by the other string
            // properties. The CLR type is still string, as given by PropertyState<string>.
            variable.DataType = NodeId.Create(23751, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            variable.Value = null;

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Create the SoftwareRevision Property.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="forInstance">if set to <c>true</c> [for instance].</param>
        internal static PropertyState<string> CreateDeviceSoftwareUpdatedAuditEventType_SoftwareRevision(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Builds SoftwareRevision with node id 1568, close to Status's 1563. Like Status, it
            // uses the Onboarding browse namespace and a display name key prefixed with the
            // software-update event type.
            var variable = PropertyState<string>.With<VariantBuilder>(parent);
            variable.SymbolicName = "SoftwareRevision";
            variable.NodeId = NodeId.Create(1568, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1568;
            variable.BrowseName = new QualifiedName("SoftwareRevision", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            variable.DisplayName = new LocalizedText("DeviceSoftwareUpdatedAuditEventType_SoftwareRevision_DisplayName", string.Empty, "SoftwareRevision");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // The property starts as null, so no software revision is known until one is assigned
            // elsewhere.
            variable.Value = null;

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }
        #endregion

        #region Default Binary Auto-Generated Node Factories
        /// <summary>
        /// Creates a new Default Binary.
        /// </summary>
        internal static DataTypeEncodingState CreateCertificateAuthorityType_Encoding_DefaultBinary(
            this ISystemContext context,
            bool forInstance = true)
        {
            // The encoding state is created with a null parent. Its link to the data type comes
            // from the references added below, not from a parent–child relation.
            var encoding = new DataTypeEncodingState(null);
            // The symbolic name "DefaultBinary" has no space, while the browse and display names
            // below read "Default Binary". All four encoding factories follow this pattern.
            encoding.SymbolicName = "DefaultBinary";
            encoding.NodeId = NodeId.Create(1439, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // NumericId must match the 1439 passed to NodeId.Create on the line above. The four
            // encoding factories use consecutive ids from 1439 to 1442.
            encoding.NumericId = 1439;
            // The browse name is qualified by the core namespace, as for the inherited properties,
            // even though the node id belongs to the Onboarding namespace.
            encoding.BrowseName = new QualifiedName("Default Binary", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // Unlike the property factories, the display name here has an empty resource key as
            // well as an empty locale, so only the literal text is available.
            encoding.DisplayName = new LocalizedText(string.Empty, string.Empty, "Default Binary");
            encoding.WriteMask = AttributeWriteMask.None;
            encoding.UserWriteMask = AttributeWriteMask.None;
            // The type definition is core id 76. It is shared by all four encoding factories.
            encoding.TypeDefinitionId = NodeId.Create(76, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // ReferenceTypeId is NodeId.Null because no parent reference is used. The node is
            // connected solely through the two AddReference calls.
            encoding.ReferenceTypeId = NodeId.Null;
            // EventNotifier None means no events can be subscribed to through this encoding node.
            encoding.EventNotifier = EventNotifiers.None;

            // The first call adds an inverse reference (the true argument) of core reference type
            // 38 from the Onboarding node 1164. The second adds a forward reference (false) of
            // core type 39 to the Onboarding node 1448. Across the four factories the inverse
            // targets run 1164–1167 and the forward targets step by three: 1448, 1451, 1454, 1457.
            encoding.AddReference(NodeId.Create(38, "http://opcfoundation.org/UA/", context.NamespaceUris), true, NodeId.Create(1164, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris));
            encoding.AddReference(NodeId.Create(39, "http://opcfoundation.org/UA/", context.NamespaceUris), false, NodeId.Create(1448, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris));
            // forInstance defaults to true here, so a call without arguments leaves the modelling
            // rule unset. Passing false marks the encoding Mandatory.
            if (!forInstance)
            {
                encoding.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return encoding;
        }

        /// <summary>
        /// Creates a new Default Binary.
        /// </summary>
        internal static DataTypeEncodingState CreateBaseTicketType_Encoding_DefaultBinary(
            this ISystemContext context,
            bool forInstance = true)
        {
            // This factory has the same shape as the one above, shifted to node id 1440. Its
            // inverse reference points to 1165 and its forward reference to 1451.
            var encoding = new DataTypeEncodingState(null);
            encoding.SymbolicName = "DefaultBinary";
            encoding.NodeId = NodeId.Create(1440, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            encoding.NumericId = 1440;
            encoding.BrowseName = new QualifiedName("Default Binary", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            encoding.DisplayName = new LocalizedText(string.Empty, string.Empty, "Default Binary");
            encoding.WriteMask = AttributeWriteMask.None;
            encoding.UserWriteMask = AttributeWriteMask.None;
            encoding.TypeDefinitionId = NodeId.Create(76, "http://opcfoundation.org/UA/", context.NamespaceUris);
            encoding.ReferenceTypeId = NodeId.Null;
            encoding.EventNotifier = EventNotifiers.None;

            // The reference type ids 38 and 39 and the direction flags are the same in all four
            // encoding factories. Only the target ids change.
            encoding.AddReference(NodeId.Create(38, "http://opcfoundation.org/UA/", context.NamespaceUris), true, NodeId.Create(1165, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris));
            encoding.AddReference(NodeId.Create(39, "http://opcfoundation.org/UA/", context.NamespaceUris), false, NodeId.Create(1451, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris));
            if (!forInstance)
            {
                encoding.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return encoding;
        }

        /// <summary>
        /// Creates a new Default Binary.
        /// </summary>
        internal static DataTypeEncodingState CreateDeviceIdentityTicketType_Encoding_DefaultBinary(
            this ISystemContext context,
            bool forInstance = true)
        {
            // This factory builds the encoding with node id 1441, with references to 1166
            // (inverse) and 1454 (forward).
            var encoding = new DataTypeEncodingState(null);
            encoding.SymbolicName = "DefaultBinary";
            encoding.NodeId = NodeId.Create(1441, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            encoding.NumericId = 1441;
            encoding.BrowseName = new QualifiedName("Default Binary", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            encoding.DisplayName = new LocalizedText(string.Empty, string.Empty, "Default Binary");
            encoding.WriteMask = AttributeWriteMask.None;
            encoding.UserWriteMask = AttributeWriteMask.None;
            encoding.TypeDefinitionId = NodeId.Create(76, "http://opcfoundation.org/UA/", context.NamespaceUris);
            encoding.ReferenceTypeId = NodeId.Null;
            encoding.EventNotifier = EventNotifiers.None;

            // Here the inverse reference points to 1166 and the forward reference to 1454,
            // continuing the step of one and the step of three from the factories above.
            encoding.AddReference(NodeId.Create(38, "http://opcfoundation.org/UA/", context.NamespaceUris), true, NodeId.Create(1166, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris));
            encoding.AddReference(NodeId.Create(39, "http://opcfoundation.org/UA/", context.NamespaceUris), false, NodeId.Create(1454, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris));
            if (!forInstance)
            {
                encoding.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return encoding;
        }

        /// <summary>
        /// Creates a new Default Binary.
        /// </summary>
        internal static DataTypeEncodingState CreateCompositeIdentityTicketType_Encoding_DefaultBinary(
            this ISystemContext context,
            bool forInstance = true)
        {
            // This factory builds the last encoding, node id 1442, with references to 1167
            // (inverse) and 1457 (forward).
            var encoding = new DataTypeEncodingState(null);
            encoding.SymbolicName = "DefaultBinary";
            encoding.NodeId = NodeId.Create(1442, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            encoding.NumericId = 1442;
            encoding.BrowseName = new QualifiedName("Default Binary", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            encoding.DisplayName = new LocalizedText(string.Empty, string.Empty, "Default Binary");
            encoding.WriteMask = AttributeWriteMask.None;
            encoding.UserWriteMask = AttributeWriteMask.None;
            encoding.TypeDefinitionId = NodeId.Create(76, "http://opcfoundation.org/UA/", context.NamespaceUris);
            encoding.ReferenceTypeId = NodeId.Null;
            encoding.EventNotifier = EventNotifiers.None;

            // As in the other encoding factories, the references are resolved through
            // context.NamespaceUris. The target ids therefore follow wherever the Onboarding URI
            // sits in the server's table.
            encoding.AddReference(NodeId.Create(38, "http://opcfoundation.org/UA/", context.NamespaceUris), true, NodeId.Create(1167, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris));
            encoding.AddReference(NodeId.Create(39, "http://opcfoundation.org/UA/", context.NamespaceUris), false, NodeId.Create(1457, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris));
            if (!forInstance)
            {
                // The Mandatory rule is applied only when the caller passes forInstance as false,
                // overriding the default.
                encoding.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return encoding;
        }
        #endregion
    }
    #pragma warning restore CS0419, CS1591
    #endregion
}
