/*
 * Builds in-memory OPC UA node states for two GDS certificate audit event types. The first group
 * of factories creates property nodes for the certificate-delivered event type. The second group
 * builds the certificate-revoked event type as an object-type node and attaches its property
 * nodes. Every method is an ISystemContext extension that resolves namespace indices through
 * context.NamespaceUris, so all nodes of one address space must be built against the same table.
 * Property factories receive a parent node and a forInstance flag. The type builder passes itself
 * as the parent and passes its own flag to each child factory, in a fixed order, before returning
 * the assembled node.
 */
namespace Opc.Ua.Gds
{
	#region Public Functions
	public static partial class OpcUaGdsExtensions
	{
		#region CertificateDeliveredAuditEventType Class
		#region CertificateDeliveredAuditEventType Methods
		/// <remarks />
		internal static Opc.Ua.PropertyState<DateTimeUtc> CreateCertificateDeliveredAuditEventType_ActionTimeStamp(
			this global::Opc.Ua.ISystemContext context,
			global::Opc.Ua.NodeState parent,
			bool forInstance = false)
		{
			// With<VariantBuilder>(parent) creates the typed property for the given parent. Every
			// attribute below is then assigned on that one instance before it is returned, so the
			// order of these assignments does not matter.
			Opc.Ua.PropertyState<DateTimeUtc> variable = Opc.Ua.PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
			variable.SymbolicName = "ActionTimeStamp";
			// NodeId.Create looks up the GDS namespace URI in context.NamespaceUris and pairs its
			// index with 1000079. NumericId two lines down repeats the same number, so both must
			// change together or the node's identifier and its numeric key will disagree.
			variable.NodeId = global::Opc.Ua.NodeId.Create(1000079u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
			variable.TypeDefinitionId = global::Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.NumericId = 1000079u;
			// The browse name is qualified with the core OPC UA namespace, while the NodeId uses
			// GDS, so a lookup by browse path must use the core index. GetIndexOrAppend adds the
			// core URI to the table if it is missing, so this call can grow the namespace table.
			variable.BrowseName = new global::Opc.Ua.QualifiedName("ActionTimeStamp", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
			// The first argument is a resource key that carries the base type's prefix, the empty
			// string is the locale, and the last argument is the default text.
			variable.DisplayName = new global::Opc.Ua.LocalizedText("AuditEventType_ActionTimeStamp_DisplayName", "", "ActionTimeStamp");
			// A write mask of None for both the node and the user leaves every attribute
			// non-writable. CurrentRead below then allows clients to read the value but never to
			// write it.
			variable.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
			variable.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
			variable.ReferenceTypeId = global::Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.DataType = global::Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.UtcTime, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.ValueRank = Opc.Ua.ValueRanks.Scalar;
			variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			// A sampling interval of 0 advertises that the value can be sampled as fast as
			// requested, and Historizing false means no history is recorded for it.
			variable.MinimumSamplingInterval = 0;
			variable.Historizing = false;
			// DateTimeUtc.MinValue is only the initial value. The data type is UtcTime and the
			// rank is Scalar, so any later value should be a single UTC timestamp.
			variable.WrappedValue = global::Opc.Ua.Variant.From(DateTimeUtc.MinValue);

			// When forInstance is false, the node is a type declaration and gets the Mandatory
			// modelling rule. When it is true, the node is an instance child and keeps no
			// modelling rule. The rule's NodeId is built without the namespace table because the
			// core namespace is always index 0.
			if (!forInstance)
			{
				// ModellingRule_Mandatory
				variable.ModellingRuleId = new global::Opc.Ua.NodeId(global::Opc.Ua.Objects.ModellingRule_Mandatory);
			}

			// In the builder shown below, each property returned by a factory like this is
			// attached to its type with AddChild.
			return variable;
		}

		/// <remarks />
		internal static Opc.Ua.PropertyState<bool> CreateCertificateDeliveredAuditEventType_Status(
			this global::Opc.Ua.ISystemContext context,
			global::Opc.Ua.NodeState parent,
			bool forInstance = false)
		{
			// Built the same way as ActionTimeStamp. Only the identifier, names, Boolean data type
			// and initial value differ.
			Opc.Ua.PropertyState<bool> variable = Opc.Ua.PropertyState<bool>.With<VariantBuilder>(parent);
			variable.SymbolicName = "Status";
			// Identifier 1000080 in the GDS namespace, mirrored by NumericId.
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
			// Starts as false. Because access is CurrentRead only, a true value can only be set by
			// server code through the returned node, never written by a client.
			variable.WrappedValue = global::Opc.Ua.Variant.From(false);

			// Same rule as the other factories: the Mandatory modelling rule is set only on the
			// type declaration.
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
			// A String-typed scalar property, built the same way as the two factories above.
			Opc.Ua.PropertyState<string> variable = Opc.Ua.PropertyState<string>.With<VariantBuilder>(parent);
			variable.SymbolicName = "ServerId";
			// Identifier 1000081, which must match NumericId.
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
			// The cast selects the string overload of Variant.From for a null initial value.
			variable.WrappedValue = global::Opc.Ua.Variant.From((string)null);

			if (!forInstance)
			{
				// ModellingRule_Mandatory
				variable.ModellingRuleId = new global::Opc.Ua.NodeId(global::Opc.Ua.Objects.ModellingRule_Mandatory);
			}

			return variable;
		}

		/// <remarks />
		internal static Opc.Ua.PropertyState<string> CreateCertificateDeliveredAuditEventType_ClientAuditEntryId(
			this global::Opc.Ua.ISystemContext context,
			global::Opc.Ua.NodeState parent,
			bool forInstance = false)
		{
			// Another String-typed scalar. It shares its construction with ServerId and differs
			// only in identifier and names.
			Opc.Ua.PropertyState<string> variable = Opc.Ua.PropertyState<string>.With<VariantBuilder>(parent);
			variable.SymbolicName = "ClientAuditEntryId";
			// Identifier 1000082, mirrored by NumericId.
			variable.NodeId = global::Opc.Ua.NodeId.Create(1000082u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
			variable.TypeDefinitionId = global::Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.NumericId = 1000082u;
			variable.BrowseName = new global::Opc.Ua.QualifiedName("ClientAuditEntryId", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
			variable.DisplayName = new global::Opc.Ua.LocalizedText("AuditEventType_ClientAuditEntryId_DisplayName", "", "ClientAuditEntryId");
			variable.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
			variable.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
			variable.ReferenceTypeId = global::Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.DataType = global::Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.String, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.ValueRank = Opc.Ua.ValueRanks.Scalar;
			variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.MinimumSamplingInterval = 0;
			variable.Historizing = false;
			// Null string as the initial value, with the cast again choosing the string overload.
			variable.WrappedValue = global::Opc.Ua.Variant.From((string)null);

			if (!forInstance)
			{
				// ModellingRule_Mandatory
				variable.ModellingRuleId = new global::Opc.Ua.NodeId(global::Opc.Ua.Objects.ModellingRule_Mandatory);
			}

			return variable;
		}

		/// <remarks />
		internal static Opc.Ua.PropertyState<string> CreateCertificateDeliveredAuditEventType_ClientUserId(
			this global::Opc.Ua.ISystemContext context,
			global::Opc.Ua.NodeState parent,
			bool forInstance = false)
		{
			// String-typed scalar, built like the ServerId and ClientAuditEntryId factories.
			Opc.Ua.PropertyState<string> variable = Opc.Ua.PropertyState<string>.With<VariantBuilder>(parent);
			variable.SymbolicName = "ClientUserId";
			// Identifier 1000083, mirrored by NumericId.
			variable.NodeId = global::Opc.Ua.NodeId.Create(1000083u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
			variable.TypeDefinitionId = global::Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.NumericId = 1000083u;
			variable.BrowseName = new global::Opc.Ua.QualifiedName("ClientUserId", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
			variable.DisplayName = new global::Opc.Ua.LocalizedText("AuditEventType_ClientUserId_DisplayName", "", "ClientUserId");
			variable.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
			variable.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
			variable.ReferenceTypeId = global::Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.DataType = global::Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.String, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.ValueRank = Opc.Ua.ValueRanks.Scalar;
			variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.MinimumSamplingInterval = 0;
			variable.Historizing = false;
			variable.WrappedValue = global::Opc.Ua.Variant.From((string)null);

			if (!forInstance)
			{
				// ModellingRule_Mandatory
				variable.ModellingRuleId = new global::Opc.Ua.NodeId(global::Opc.Ua.Objects.ModellingRule_Mandatory);
			}

			return variable;
		}

		/// <remarks />
		internal static Opc.Ua.PropertyState<global::Opc.Ua.NodeId> CreateCertificateDeliveredAuditEventType_MethodId(
			this global::Opc.Ua.ISystemContext context,
			global::Opc.Ua.NodeState parent,
			bool forInstance = false)
		{
			// A NodeId-typed property. Its display-name key has the AuditUpdateMethodEventType
			// prefix rather than AuditEventType, yet its browse name still uses the core
			// namespace.
			Opc.Ua.PropertyState<global::Opc.Ua.NodeId> variable = Opc.Ua.PropertyState<global::Opc.Ua.NodeId>.With<VariantBuilder>(parent);
			variable.SymbolicName = "MethodId";
			// Identifier 1000085, which NumericId must repeat.
			variable.NodeId = global::Opc.Ua.NodeId.Create(1000085u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
			variable.TypeDefinitionId = global::Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.NumericId = 1000085u;
			variable.BrowseName = new global::Opc.Ua.QualifiedName("MethodId", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
			variable.DisplayName = new global::Opc.Ua.LocalizedText("AuditUpdateMethodEventType_MethodId_DisplayName", "", "MethodId");
			variable.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
			variable.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
			variable.ReferenceTypeId = global::Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.DataType = global::Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.NodeId, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.ValueRank = Opc.Ua.ValueRanks.Scalar;
			variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.MinimumSamplingInterval = 0;
			variable.Historizing = false;
			// NodeId.Null is the initial value until an actual method id is assigned.
			variable.WrappedValue = global::Opc.Ua.Variant.From(global::Opc.Ua.NodeId.Null);

			if (!forInstance)
			{
				// ModellingRule_Mandatory
				variable.ModellingRuleId = new global::Opc.Ua.NodeId(global::Opc.Ua.Objects.ModellingRule_Mandatory);
			}

			return variable;
		}

		/// <remarks />
		internal static Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Variant>> CreateCertificateDeliveredAuditEventType_InputArguments(
			this global::Opc.Ua.ISystemContext context,
			global::Opc.Ua.NodeState parent,
			bool forInstance = false)
		{
			// The value type is ArrayOf<Variant>, so the property holds a list of loosely typed
			// values rather than a scalar.
			Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Variant>> variable = Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Variant>>.With<VariantBuilder>(parent);
			variable.SymbolicName = "InputArguments";
			variable.NodeId = global::Opc.Ua.NodeId.Create(1000087u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
			variable.TypeDefinitionId = global::Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.NumericId = 1000087u;
			variable.BrowseName = new global::Opc.Ua.QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
			variable.DisplayName = new global::Opc.Ua.LocalizedText("AuditUpdateMethodEventType_InputArguments_DisplayName", "", "InputArguments");
			variable.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
			variable.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
			variable.ReferenceTypeId = global::Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			// BaseDataType allows each element to be any variant type, so arguments of different
			// types can share one array.
			variable.DataType = global::Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.BaseDataType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			// OneDimension together with ArrayDimensions {0} declares a single-dimension array
			// whose length is not fixed. A 0 entry means the length is unspecified.
			variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
			variable.ArrayDimensions = new uint[] { 0 };
			variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.MinimumSamplingInterval = 0;
			variable.Historizing = false;
			// Starts as an empty array rather than null, which matches the one-dimension rank set
			// above.
			variable.WrappedValue = global::Opc.Ua.Variant.From(global::Opc.Ua.ArrayOf.Empty<global::Opc.Ua.Variant>());

			if (!forInstance)
			{
				// ModellingRule_Mandatory
				variable.ModellingRuleId = new global::Opc.Ua.NodeId(global::Opc.Ua.Objects.ModellingRule_Mandatory);
			}

			return variable;
		}

		/// <remarks />
		internal static Opc.Ua.PropertyState<global::Opc.Ua.NodeId> CreateCertificateDeliveredAuditEventType_CertificateGroup(
			this global::Opc.Ua.ISystemContext context,
			global::Opc.Ua.NodeState parent,
			bool forInstance = false)
		{
			// A NodeId-typed property. Unlike the properties above, its names come from this GDS
			// event type itself.
			Opc.Ua.PropertyState<global::Opc.Ua.NodeId> variable = Opc.Ua.PropertyState<global::Opc.Ua.NodeId>.With<VariantBuilder>(parent);
			variable.SymbolicName = "CertificateGroup";
			// Identifier 719 in the GDS namespace, mirrored by NumericId.
			variable.NodeId = global::Opc.Ua.NodeId.Create(719u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
			variable.TypeDefinitionId = global::Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.NumericId = 719u;
			// The browse name is qualified with the GDS namespace index, not the core one, so
			// clients browsing for CertificateGroup must use the GDS index.
			variable.BrowseName = new global::Opc.Ua.QualifiedName("CertificateGroup", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUaGds));
			variable.DisplayName = new global::Opc.Ua.LocalizedText("CertificateDeliveredAuditEventType_CertificateGroup_DisplayName", "", "CertificateGroup");
			variable.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
			variable.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
			variable.ReferenceTypeId = global::Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.DataType = global::Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.NodeId, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.ValueRank = Opc.Ua.ValueRanks.Scalar;
			variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.MinimumSamplingInterval = 0;
			variable.Historizing = false;
			// Starts as NodeId.Null until a certificate group id is filled in.
			variable.WrappedValue = global::Opc.Ua.Variant.From(global::Opc.Ua.NodeId.Null);

			if (!forInstance)
			{
				// ModellingRule_Mandatory
				variable.ModellingRuleId = new global::Opc.Ua.NodeId(global::Opc.Ua.Objects.ModellingRule_Mandatory);
			}

			return variable;
		}

		/// <remarks />
		internal static Opc.Ua.PropertyState<global::Opc.Ua.NodeId> CreateCertificateDeliveredAuditEventType_CertificateType(
			this global::Opc.Ua.ISystemContext context,
			global::Opc.Ua.NodeState parent,
			bool forInstance = false)
		{
			// Built the same way as CertificateGroup, with identifier 720 and a different name.
			Opc.Ua.PropertyState<global::Opc.Ua.NodeId> variable = Opc.Ua.PropertyState<global::Opc.Ua.NodeId>.With<VariantBuilder>(parent);
			variable.SymbolicName = "CertificateType";
			variable.NodeId = global::Opc.Ua.NodeId.Create(720u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
			variable.TypeDefinitionId = global::Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.NumericId = 720u;
			// Also GDS-qualified, like CertificateGroup. These two properties are the only
			// factories in this group whose browse names use the GDS index.
			variable.BrowseName = new global::Opc.Ua.QualifiedName("CertificateType", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUaGds));
			variable.DisplayName = new global::Opc.Ua.LocalizedText("CertificateDeliveredAuditEventType_CertificateType_DisplayName", "", "CertificateType");
			variable.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
			variable.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
			variable.ReferenceTypeId = global::Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.DataType = global::Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.NodeId, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.ValueRank = Opc.Ua.ValueRanks.Scalar;
			variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.MinimumSamplingInterval = 0;
			variable.Historizing = false;
			// NodeId.Null is the initial value for the certificate type id.
			variable.WrappedValue = global::Opc.Ua.Variant.From(global::Opc.Ua.NodeId.Null);

			if (!forInstance)
			{
				// ModellingRule_Mandatory
				variable.ModellingRuleId = new global::Opc.Ua.NodeId(global::Opc.Ua.Objects.ModellingRule_Mandatory);
			}

			return variable;
		}
		#endregion
		#endregion

		#region CertificateRevokedAuditEventType Class
		#region CertificateRevokedAuditEventType Methods
		/// <remarks />
		internal static Opc.Ua.BaseObjectTypeState CreateCertificateRevokedAuditEventType(
			this global::Opc.Ua.ISystemContext context,
			bool forInstance = false)
		{
			// Creates the object-type node directly. There is no parent parameter because this
			// node is the root of the tree the method returns.
			Opc.Ua.BaseObjectTypeState type = new();
			type.SymbolicName = "CertificateRevokedAuditEventType";
			// NodeId 27 in the GDS namespace. The browse name below is GDS-qualified as well.
			type.NodeId = global::Opc.Ua.NodeId.Create(27u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
			type.BrowseName = new global::Opc.Ua.QualifiedName("CertificateRevokedAuditEventType", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUaGds));
			type.DisplayName = new global::Opc.Ua.LocalizedText("CertificateRevokedAuditEventType_DisplayName", "", "CertificateRevokedAuditEventType");
			type.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
			type.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
			// The supertype is the core AuditUpdateMethodEventType, resolved through the namespace
			// table like the other core ids.
			type.SuperTypeId = global::Opc.Ua.NodeId.Create(Opc.Ua.ObjectTypes.AuditUpdateMethodEventType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			// Marks the type abstract, so it serves as a supertype declaration rather than a type
			// that is instantiated directly.
			type.IsAbstract = true;

			// Only two roles get entries: Anonymous may browse and read, and SecurityAdmin may
			// also receive events. Each value ORs the flags before the uint cast. For example,
			// Browse | Read | ReceiveEvents keeps all three bits set in one number.
			type.RolePermissions =
			[
				new()
				{
					// Role NodeIds are qualified through GetIndexOrAppend with the core URI, which
					// may append that URI to the table.
					RoleId = new NodeId(Opc.Ua.Objects.WellKnownRole_Anonymous, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa)),
					Permissions = (uint)(PermissionType.Browse | PermissionType.Read),
				},
				new()
				{
					RoleId = new NodeId(Opc.Ua.Objects.WellKnownRole_SecurityAdmin, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa)),
					Permissions = (uint)(PermissionType.Browse | PermissionType.Read | PermissionType.ReceiveEvents),
				}
			];

			// Each child is built with this type as parent and with the same forInstance flag, so
			// that flag also decides the modelling rules of children such as EventId. The order
			// follows the display-name prefixes: BaseEventType fields from EventId to Severity
			// come first.
			type.AddChild(CreateCertificateRevokedAuditEventType_EventId(context, type, forInstance));
			type.AddChild(CreateCertificateRevokedAuditEventType_EventType(context, type, forInstance));
			type.AddChild(CreateCertificateRevokedAuditEventType_SourceNode(context, type, forInstance));
			type.AddChild(CreateCertificateRevokedAuditEventType_SourceName(context, type, forInstance));
			type.AddChild(CreateCertificateRevokedAuditEventType_Time(context, type, forInstance));
			type.AddChild(CreateCertificateRevokedAuditEventType_ReceiveTime(context, type, forInstance));
			type.AddChild(CreateCertificateRevokedAuditEventType_Message(context, type, forInstance));
			type.AddChild(CreateCertificateRevokedAuditEventType_Severity(context, type, forInstance));
			// The AuditEventType fields follow, from ActionTimeStamp to ClientUserId. This builder
			// adds no CertificateGroup or CertificateType children, unlike the properties that
			// exist for the delivered type.
			type.AddChild(CreateCertificateRevokedAuditEventType_ActionTimeStamp(context, type, forInstance));
			type.AddChild(CreateCertificateRevokedAuditEventType_Status(context, type, forInstance));
			type.AddChild(CreateCertificateRevokedAuditEventType_ServerId(context, type, forInstance));
			type.AddChild(CreateCertificateRevokedAuditEventType_ClientAuditEntryId(context, type, forInstance));
			type.AddChild(CreateCertificateRevokedAuditEventType_ClientUserId(context, type, forInstance));
			// MethodId and InputArguments come last, matching the AuditUpdateMethodEventType
			// prefix of their keys.
			type.AddChild(CreateCertificateRevokedAuditEventType_MethodId(context, type, forInstance));
			type.AddChild(CreateCertificateRevokedAuditEventType_InputArguments(context, type, forInstance));

			// IsPartOfTypeHierarchy is set only for the type declaration. When forInstance is true
			// it keeps its default.
			if (!forInstance)
			{
				type.IsPartOfTypeHierarchy = true;
			}

			// Returns the type with all fifteen children attached and with permissions already
			// set.
			return type;
		}

		/// <remarks />
		internal static Opc.Ua.PropertyState<global::Opc.Ua.ByteString> CreateCertificateRevokedAuditEventType_EventId(
			this global::Opc.Ua.ISystemContext context,
			global::Opc.Ua.NodeState parent,
			bool forInstance = false)
		{
			// ByteString-typed property. Its browse name is in the core namespace and its NodeId
			// is in the GDS namespace, the same split as the delivered-type inherited properties.
			Opc.Ua.PropertyState<global::Opc.Ua.ByteString> variable = Opc.Ua.PropertyState<global::Opc.Ua.ByteString>.With<VariantBuilder>(parent);
			variable.SymbolicName = "EventId";
			// Identifier 1000089, which NumericId repeats.
			variable.NodeId = global::Opc.Ua.NodeId.Create(1000089u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
			variable.TypeDefinitionId = global::Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.NumericId = 1000089u;
			variable.BrowseName = new global::Opc.Ua.QualifiedName("EventId", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
			variable.DisplayName = new global::Opc.Ua.LocalizedText("BaseEventType_EventId_DisplayName", "", "EventId");
			variable.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
			variable.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
			variable.ReferenceTypeId = global::Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.DataType = global::Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.ByteString, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.ValueRank = Opc.Ua.ValueRanks.Scalar;
			variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.MinimumSamplingInterval = 0;
			variable.Historizing = false;
			// ByteString.Empty is the initial value rather than a null byte string.
			variable.WrappedValue = global::Opc.Ua.Variant.From(global::Opc.Ua.ByteString.Empty);

			if (!forInstance)
			{
				// ModellingRule_Mandatory
				variable.ModellingRuleId = new global::Opc.Ua.NodeId(global::Opc.Ua.Objects.ModellingRule_Mandatory);
			}

			return variable;
		}

		/// <remarks />
		internal static Opc.Ua.PropertyState<global::Opc.Ua.NodeId> CreateCertificateRevokedAuditEventType_EventType(
			this global::Opc.Ua.ISystemContext context,
			global::Opc.Ua.NodeState parent,
			bool forInstance = false)
		{
			// NodeId-typed property whose display-name key has the BaseEventType prefix.
			Opc.Ua.PropertyState<global::Opc.Ua.NodeId> variable = Opc.Ua.PropertyState<global::Opc.Ua.NodeId>.With<VariantBuilder>(parent);
			variable.SymbolicName = "EventType";
			// Identifier 1000090, mirrored by NumericId.
			variable.NodeId = global::Opc.Ua.NodeId.Create(1000090u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
			variable.TypeDefinitionId = global::Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.NumericId = 1000090u;
			variable.BrowseName = new global::Opc.Ua.QualifiedName("EventType", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
			variable.DisplayName = new global::Opc.Ua.LocalizedText("BaseEventType_EventType_DisplayName", "", "EventType");
			variable.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
			variable.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
			variable.ReferenceTypeId = global::Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.DataType = global::Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.NodeId, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.ValueRank = Opc.Ua.ValueRanks.Scalar;
			variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.MinimumSamplingInterval = 0;
			variable.Historizing = false;
			// Initial value NodeId.Null.
			variable.WrappedValue = global::Opc.Ua.Variant.From(global::Opc.Ua.NodeId.Null);

			if (!forInstance)
			{
				// ModellingRule_Mandatory
				variable.ModellingRuleId = new global::Opc.Ua.NodeId(global::Opc.Ua.Objects.ModellingRule_Mandatory);
			}

			return variable;
		}

		/// <remarks />
		internal static Opc.Ua.PropertyState<global::Opc.Ua.NodeId> CreateCertificateRevokedAuditEventType_SourceNode(
			this global::Opc.Ua.ISystemContext context,
			global::Opc.Ua.NodeState parent,
			bool forInstance = false)
		{
			// Another NodeId-typed property, constructed like EventType.
			Opc.Ua.PropertyState<global::Opc.Ua.NodeId> variable = Opc.Ua.PropertyState<global::Opc.Ua.NodeId>.With<VariantBuilder>(parent);
			variable.SymbolicName = "SourceNode";
			// Identifier 1000091, mirrored by NumericId.
			variable.NodeId = global::Opc.Ua.NodeId.Create(1000091u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
			variable.TypeDefinitionId = global::Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.NumericId = 1000091u;
			variable.BrowseName = new global::Opc.Ua.QualifiedName("SourceNode", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
			variable.DisplayName = new global::Opc.Ua.LocalizedText("BaseEventType_SourceNode_DisplayName", "", "SourceNode");
			variable.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
			variable.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
			variable.ReferenceTypeId = global::Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.DataType = global::Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.NodeId, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.ValueRank = Opc.Ua.ValueRanks.Scalar;
			variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.MinimumSamplingInterval = 0;
			variable.Historizing = false;
			// Starts as NodeId.Null.
			variable.WrappedValue = global::Opc.Ua.Variant.From(global::Opc.Ua.NodeId.Null);

			if (!forInstance)
			{
				// ModellingRule_Mandatory
				variable.ModellingRuleId = new global::Opc.Ua.NodeId(global::Opc.Ua.Objects.ModellingRule_Mandatory);
			}

			return variable;
		}

		/// <remarks />
		internal static Opc.Ua.PropertyState<string> CreateCertificateRevokedAuditEventType_SourceName(
			this global::Opc.Ua.ISystemContext context,
			global::Opc.Ua.NodeState parent,
			bool forInstance = false)
		{
			// String-typed scalar with a BaseEventType display-name key.
			Opc.Ua.PropertyState<string> variable = Opc.Ua.PropertyState<string>.With<VariantBuilder>(parent);
			variable.SymbolicName = "SourceName";
			// Identifier 1000092, mirrored by NumericId.
			variable.NodeId = global::Opc.Ua.NodeId.Create(1000092u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
			variable.TypeDefinitionId = global::Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.NumericId = 1000092u;
			variable.BrowseName = new global::Opc.Ua.QualifiedName("SourceName", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
			variable.DisplayName = new global::Opc.Ua.LocalizedText("BaseEventType_SourceName_DisplayName", "", "SourceName");
			variable.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
			variable.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
			variable.ReferenceTypeId = global::Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.DataType = global::Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.String, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.ValueRank = Opc.Ua.ValueRanks.Scalar;
			variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.MinimumSamplingInterval = 0;
			variable.Historizing = false;
			// The cast picks the string overload for the null initial value.
			variable.WrappedValue = global::Opc.Ua.Variant.From((string)null);

			if (!forInstance)
			{
				// ModellingRule_Mandatory
				variable.ModellingRuleId = new global::Opc.Ua.NodeId(global::Opc.Ua.Objects.ModellingRule_Mandatory);
			}

			return variable;
		}

		/// <remarks />
		internal static Opc.Ua.PropertyState<DateTimeUtc> CreateCertificateRevokedAuditEventType_Time(
			this global::Opc.Ua.ISystemContext context,
			global::Opc.Ua.NodeState parent,
			bool forInstance = false)
		{
			// UtcTime scalar, built like the delivered type's ActionTimeStamp.
			Opc.Ua.PropertyState<DateTimeUtc> variable = Opc.Ua.PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
			variable.SymbolicName = "Time";
			// Identifier 1000093, mirrored by NumericId.
			variable.NodeId = global::Opc.Ua.NodeId.Create(1000093u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
			variable.TypeDefinitionId = global::Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.NumericId = 1000093u;
			variable.BrowseName = new global::Opc.Ua.QualifiedName("Time", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
			variable.DisplayName = new global::Opc.Ua.LocalizedText("BaseEventType_Time_DisplayName", "", "Time");
			variable.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
			variable.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
			variable.ReferenceTypeId = global::Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.DataType = global::Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.UtcTime, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.ValueRank = Opc.Ua.ValueRanks.Scalar;
			variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.MinimumSamplingInterval = 0;
			variable.Historizing = false;
			// DateTimeUtc.MinValue is the initial value.
			variable.WrappedValue = global::Opc.Ua.Variant.From(DateTimeUtc.MinValue);

			if (!forInstance)
			{
				// ModellingRule_Mandatory
				variable.ModellingRuleId = new global::Opc.Ua.NodeId(global::Opc.Ua.Objects.ModellingRule_Mandatory);
			}

			return variable;
		}

		/// <remarks />
		internal static Opc.Ua.PropertyState<DateTimeUtc> CreateCertificateRevokedAuditEventType_ReceiveTime(
			this global::Opc.Ua.ISystemContext context,
			global::Opc.Ua.NodeState parent,
			bool forInstance = false)
		{
			// Second UtcTime scalar. It differs from Time only in identifier and names.
			Opc.Ua.PropertyState<DateTimeUtc> variable = Opc.Ua.PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
			variable.SymbolicName = "ReceiveTime";
			// Identifier 1000094, mirrored by NumericId.
			variable.NodeId = global::Opc.Ua.NodeId.Create(1000094u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
			variable.TypeDefinitionId = global::Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.NumericId = 1000094u;
			variable.BrowseName = new global::Opc.Ua.QualifiedName("ReceiveTime", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
			variable.DisplayName = new global::Opc.Ua.LocalizedText("BaseEventType_ReceiveTime_DisplayName", "", "ReceiveTime");
			variable.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
			variable.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
			variable.ReferenceTypeId = global::Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.DataType = global::Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.UtcTime, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
			variable.ValueRank = Opc.Ua.ValueRanks.Scalar;
			variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
			variable.MinimumSamplingInterval = 0;
			variable.Historizing = false;
			// Starts at DateTimeUtc.MinValue, the same as Time.
			variable.WrappedValue = global::Opc.Ua.Variant.From(DateTimeUtc.MinValue);

			if (!forInstance)
			{
				// ModellingRule_Mandatory
				variable.ModellingRuleId = new global::Opc.Ua.NodeId(global::Opc.Ua.Objects.ModellingRule_Mandatory);
			}

			return variable;
		}
		#endregion
		#endregion
	}
	#endregion

}
