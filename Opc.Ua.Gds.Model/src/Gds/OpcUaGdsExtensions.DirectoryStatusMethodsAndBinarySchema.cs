/*
 * Builds in-memory OPC UA address-space nodes for part of the Global Discovery Server model. It
 * covers the GetTrustList, GetCertificateStatus and CheckRevocationStatus methods of the
 * certificate directory with their argument properties, and the output arguments of the
 * GetCertificates method. It also builds the binary encoding node of the application record data
 * type and the deprecated binary type dictionary with its two properties. Every creator is an
 * extension on ISystemContext: it resolves each NodeId and BrowseName against
 * context.NamespaceUris, fills in the node's attributes and returns the node without registering
 * it anywhere. Method and dictionary creators call the matching child creators, pass the new node
 * as parent and attach what comes back. The forInstance flag decides whether a node gets the
 * Mandatory modelling rule, which happens only when the flag is false.
 */
using System;
using System.IO;

using Opc.Ua;
using Opc.Ua.Export;

#pragma warning disable 1591

#region Programmatic Methods
namespace Opc.Ua.Gds
{
	public static partial class OpcUaGdsExtensions
	{
	#region CertificateDirectoryTypeState Methods
	#region GetCertificates_OutputArguments
	/// <summary>
	/// Builds the OutputArguments property (id 176 in the GDS namespace) of the directory's
	/// GetCertificates method, listing two array outputs: certificate type NodeIds and certificates
	/// as ByteStrings. The caller supplies the owning method node as parent. Because forInstance
	/// defaults to false, a plain call produces a type-level declaration marked Mandatory.
	/// </summary>
	internal static PropertyState<ArrayOf<Argument>> CreateDirectory_GetCertificates_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
	{
	    var propertyDefinition = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
		propertyDefinition.SymbolicName = "OutputArguments";
		// NodeId.Create turns the namespace URI into its index in context.NamespaceUris, so the
		// same numeric identifier can land on a different namespace index on servers whose
		// namespace tables are ordered differently.
		propertyDefinition.NodeId = NodeId.Create(176, Namespaces.OpcUaGds, context.NamespaceUris);
		propertyDefinition.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
		// NumericId repeats the identifier given to NodeId.Create above; the two must stay equal,
		// 176 in both places here.
		propertyDefinition.NumericId = 176;

		// The browse name is qualified with the base OPC UA namespace rather than the GDS one,
		// since OutputArguments is the standard property name. GetIndexOrAppend adds the URI when
		// the table lacks it, so this call can grow context.NamespaceUris.
		propertyDefinition.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
		// An empty key and locale give a display name with plain text only and no resource key,
		// unlike the method display names further down.
		propertyDefinition.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
		// With write masks of None and access levels of CurrentRead, clients can read the argument
		// list but cannot change either its attributes or its value.
		propertyDefinition.WriteMask = AttributeWriteMask.None;
		propertyDefinition.UserWriteMask = AttributeWriteMask.None;
		propertyDefinition.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
		propertyDefinition.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Namespaces.OpcUa, context.NamespaceUris);
		// ValueRank 1 marks a one-dimensional array, and ArrayDimensions gives its length. That
		// length must equal the number of Argument entries built below: 2 here, for
		// CertificateTypeIds and Certificates. Adding or removing an entry without updating this
		// number leaves the declared length wrong.
		propertyDefinition.ValueRank = 1;
		propertyDefinition.ArrayDimensions = (ArrayOf<uint>)new uint[] { 2 };
		propertyDefinition.AccessLevel = AccessLevels.CurrentRead;
		propertyDefinition.UserAccessLevel = AccessLevels.CurrentRead;
		propertyDefinition.MinimumSamplingInterval = 0;
		propertyDefinition.Historizing = false;

		// Each entry's ArrayDimensions is a one-element array holding 0, which declares one
		// dimension whose length is left open. The method can therefore return any number of type
		// ids and certificates.
		var OutputArguments0 = ArrayOf.ToArrayOf(new Argument[] { new() {
			Name = "CertificateTypeIds",
			DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Namespaces.OpcUa, context.NamespaceUris),
			ValueRank = ValueRanks.OneDimension,
			ArrayDimensions = (ArrayOf<uint>)new uint[1],
			Description = LocalizedText.Null },
		new() {
			Name = "Certificates",
			DataType = NodeId.Create(Opc.Ua.DataTypes.ByteString, Namespaces.OpcUa, context.NamespaceUris),
			ValueRank = ValueRanks.OneDimension,
			ArrayDimensions = (ArrayOf<uint>)new uint[1],
			Description = LocalizedText.Null }, });

		// The argument list becomes the property's value, and that value is where clients read the
		// method's output signature.
		propertyDefinition.WrappedValue = Variant.FromStructure(OutputArguments0, false);

		// Only type-level declarations carry a modelling rule. With forInstance false the property
		// is marked Mandatory; a copy built for an instance with true gets none.
		if (!forInstance)
		{
			propertyDefinition.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
		}

		return propertyDefinition;
	}
	#endregion
	#region GetTrustList
	/// <summary>
	/// Builds the GetTrustList method node (id 204) and its input and output argument properties.
	/// MethodDeclarationId refers to node 197, an id different from the node's own, and so ties
	/// this method node to its declaration. Executable and UserExecutable are both true; the access
	/// restriction and role permissions set below further limit who may call it.
	/// </summary>
	internal static GetTrustListMethodState CreateDirectory_GetTrustList(this ISystemContext context, NodeState parent, bool forInstance = false)
	{
	    var methodDefinition = new GetTrustListMethodState(parent);
		methodDefinition.SymbolicName = "GetTrustList";
		methodDefinition.NodeId = NodeId.Create(204, Namespaces.OpcUaGds, context.NamespaceUris);
		methodDefinition.MethodDeclarationId = NodeId.Create(197, Namespaces.OpcUaGds, context.NamespaceUris);

		methodDefinition.BrowseName = new QualifiedName("GetTrustList", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUaGds));
		// The first argument is a resource key for a localized display name; GetTrustList is the
		// fallback text when no translation is found.
		methodDefinition.DisplayName = new LocalizedText("CertificateDirectoryType_GetTrustList_DisplayName", string.Empty, "GetTrustList");
		methodDefinition.NumericId = 204;
		methodDefinition.WriteMask = AttributeWriteMask.None;
		methodDefinition.UserWriteMask = AttributeWriteMask.None;
		methodDefinition.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Namespaces.OpcUa, context.NamespaceUris);
		methodDefinition.Executable = true;
		methodDefinition.UserExecutable = true;

		// SigningRequired limits calls to sessions whose secure channel at least signs messages.
		methodDefinition.AccessRestrictions = AccessRestrictionType.SigningRequired;

		// Two role entries are set: the well-known Anonymous role from the base namespace, and
		// role 1680 from the GDS namespace, resolved through the namespace table like the node
		// ids. GetCertificateStatus below uses the same two roles with the same permission values.
		methodDefinition.RolePermissions = (ArrayOf<RolePermissionType>)new RolePermissionType[] { new() {
			RoleId = new NodeId(Opc.Ua.Objects.WellKnownRole_Anonymous, context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa)),
			Permissions = 1u },
		new() {
			RoleId = new NodeId(1680u, context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUaGds)),
			Permissions = 4097u }, };
		// Each argument creator receives this method node as parent and the caller's forInstance
		// flag. As a result, the argument properties get a modelling rule exactly when the method
		// does. Inputs are attached before outputs.
		methodDefinition.CreateOrReplaceInputArguments(context, context.CreateDirectory_GetTrustList_InputArguments(methodDefinition, forInstance), false);
		methodDefinition.CreateOrReplaceOutputArguments(context, context.CreateDirectory_GetTrustList_OutputArguments(methodDefinition, forInstance), false);

		if (!forInstance)
		{
			methodDefinition.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
		}

		return methodDefinition;
	}
	#endregion
	#region GetTrustList_InputArguments
	/// <summary>
	/// Builds the InputArguments property (id 205) of GetTrustList: two scalar NodeIds,
	/// ApplicationId and CertificateGroupId. That count matches the declared array length of 2.
	/// </summary>
	internal static PropertyState<ArrayOf<Argument>> CreateDirectory_GetTrustList_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
	{
	    var propertyDefinition = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
		propertyDefinition.SymbolicName = "InputArguments";
		propertyDefinition.NodeId = NodeId.Create(205, Namespaces.OpcUaGds, context.NamespaceUris);
		propertyDefinition.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
		propertyDefinition.NumericId = 205;

		propertyDefinition.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
		propertyDefinition.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
		propertyDefinition.WriteMask = AttributeWriteMask.None;
		propertyDefinition.UserWriteMask = AttributeWriteMask.None;
		propertyDefinition.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
		propertyDefinition.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Namespaces.OpcUa, context.NamespaceUris);
		propertyDefinition.ValueRank = 1;
		propertyDefinition.ArrayDimensions = (ArrayOf<uint>)new uint[] { 2 };
		propertyDefinition.AccessLevel = AccessLevels.CurrentRead;
		propertyDefinition.UserAccessLevel = AccessLevels.CurrentRead;
		propertyDefinition.MinimumSamplingInterval = 0;
		propertyDefinition.Historizing = false;

		// Scalar arguments leave ArrayDimensions at its default, since a scalar has no dimensions
		// to describe.
		var defaultValue = ArrayOf.ToArrayOf(new Argument[] { new() {
			Name = "ApplicationId",
			DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Namespaces.OpcUa, context.NamespaceUris),
			ValueRank = ValueRanks.Scalar,
			ArrayDimensions = default,
			Description = LocalizedText.Null },
		new() {
			Name = "CertificateGroupId",
			DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Namespaces.OpcUa, context.NamespaceUris),
			ValueRank = ValueRanks.Scalar,
			ArrayDimensions = default,
			Description = LocalizedText.Null }, });

		propertyDefinition.WrappedValue = Variant.FromStructure(defaultValue, false);

		if (!forInstance)
		{
			propertyDefinition.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
		}

		return propertyDefinition;
	}
	#endregion
	#region GetTrustList_OutputArguments
	/// <summary>
	/// Builds the OutputArguments property (id 206) of GetTrustList with one scalar NodeId output,
	/// TrustListId, so the declared array length is 1.
	/// </summary>
	internal static PropertyState<ArrayOf<Argument>> CreateDirectory_GetTrustList_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
	{
	    var propertyDefinition = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
		propertyDefinition.SymbolicName = "OutputArguments";
		propertyDefinition.NodeId = NodeId.Create(206, Namespaces.OpcUaGds, context.NamespaceUris);
		propertyDefinition.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
		propertyDefinition.NumericId = 206;

		propertyDefinition.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
		propertyDefinition.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
		propertyDefinition.WriteMask = AttributeWriteMask.None;
		propertyDefinition.UserWriteMask = AttributeWriteMask.None;
		propertyDefinition.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
		propertyDefinition.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Namespaces.OpcUa, context.NamespaceUris);
		propertyDefinition.ValueRank = 1;
		// The declared length is 1 because exactly one Argument follows; it must change together
		// with that list.
		propertyDefinition.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1 };
		propertyDefinition.AccessLevel = AccessLevels.CurrentRead;
		propertyDefinition.UserAccessLevel = AccessLevels.CurrentRead;
		propertyDefinition.MinimumSamplingInterval = 0;
		propertyDefinition.Historizing = false;

		var defaultValue = ArrayOf.ToArrayOf(new Argument[] { new() {
			Name = "TrustListId",
			DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Namespaces.OpcUa, context.NamespaceUris),
			ValueRank = ValueRanks.Scalar,
			ArrayDimensions = default,
			Description = LocalizedText.Null }, });

		propertyDefinition.WrappedValue = Variant.FromStructure(defaultValue, false);

		if (!forInstance)
		{
			propertyDefinition.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
		}

		return propertyDefinition;
	}
	#endregion
	#region GetCertificateStatus
	/// <summary>
	/// Builds the GetCertificateStatus method node (id 225, declaration 222). It uses the same
	/// executable flags, signing restriction and role permissions as GetTrustList, then attaches
	/// its input and output argument properties in that order.
	/// </summary>
	internal static GetCertificateStatusMethodState CreateDirectory_GetCertificateStatus(this ISystemContext context, NodeState parent, bool forInstance = false)
	{
	    var methodDefinition = new GetCertificateStatusMethodState(parent);
		methodDefinition.SymbolicName = "GetCertificateStatus";
		methodDefinition.NodeId = NodeId.Create(225, Namespaces.OpcUaGds, context.NamespaceUris);
		methodDefinition.MethodDeclarationId = NodeId.Create(222, Namespaces.OpcUaGds, context.NamespaceUris);

		methodDefinition.BrowseName = new QualifiedName("GetCertificateStatus", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUaGds));
		methodDefinition.DisplayName = new LocalizedText("CertificateDirectoryType_GetCertificateStatus_DisplayName", string.Empty, "GetCertificateStatus");
		methodDefinition.NumericId = 225;
		methodDefinition.WriteMask = AttributeWriteMask.None;
		methodDefinition.UserWriteMask = AttributeWriteMask.None;
		methodDefinition.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Namespaces.OpcUa, context.NamespaceUris);
		methodDefinition.Executable = true;
		methodDefinition.UserExecutable = true;

		methodDefinition.AccessRestrictions = AccessRestrictionType.SigningRequired;

		methodDefinition.RolePermissions = (ArrayOf<RolePermissionType>)new RolePermissionType[] { new() {
			RoleId = new NodeId(Opc.Ua.Objects.WellKnownRole_Anonymous, context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa)),
			Permissions = 1u },
		new() {
			RoleId = new NodeId(1680u, context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUaGds)),
			Permissions = 4097u }, };
		// Passing the method node as parent makes both argument properties its children, and
		// forwarding forInstance keeps their modelling rule aligned with the method's.
		methodDefinition.CreateOrReplaceInputArguments(context, context.CreateDirectory_GetCertificateStatus_InputArguments(methodDefinition, forInstance), false);
		methodDefinition.CreateOrReplaceOutputArguments(context, context.CreateDirectory_GetCertificateStatus_OutputArguments(methodDefinition, forInstance), false);

		if (!forInstance)
		{
			methodDefinition.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
		}

		return methodDefinition;
	}
	#endregion
	#region GetCertificateStatus_InputArguments
	/// <summary>
	/// Builds the InputArguments property (id 226) of GetCertificateStatus: three scalar NodeIds
	/// named ApplicationId, CertificateGroupId and CertificateTypeId.
	/// </summary>
	internal static PropertyState<ArrayOf<Argument>> CreateDirectory_GetCertificateStatus_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
	{
	    var propertyDefinition = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
		propertyDefinition.SymbolicName = "InputArguments";
		propertyDefinition.NodeId = NodeId.Create(226, Namespaces.OpcUaGds, context.NamespaceUris);
		propertyDefinition.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
		propertyDefinition.NumericId = 226;

		propertyDefinition.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
		propertyDefinition.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
		propertyDefinition.WriteMask = AttributeWriteMask.None;
		propertyDefinition.UserWriteMask = AttributeWriteMask.None;
		propertyDefinition.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
		propertyDefinition.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Namespaces.OpcUa, context.NamespaceUris);
		propertyDefinition.ValueRank = 1;
		// Three Argument entries follow, so the declared length is 3. This number has to stay
		// equal to the length of the array built below.
		propertyDefinition.ArrayDimensions = (ArrayOf<uint>)new uint[] { 3 };
		propertyDefinition.AccessLevel = AccessLevels.CurrentRead;
		propertyDefinition.UserAccessLevel = AccessLevels.CurrentRead;
		propertyDefinition.MinimumSamplingInterval = 0;
		propertyDefinition.Historizing = false;

		var defaultValue = ArrayOf.ToArrayOf(new Argument[] { new() {
			Name = "ApplicationId",
			DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Namespaces.OpcUa, context.NamespaceUris),
			ValueRank = ValueRanks.Scalar,
			ArrayDimensions = default,
			Description = LocalizedText.Null },
		new() {
			Name = "CertificateGroupId",
			DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Namespaces.OpcUa, context.NamespaceUris),
			ValueRank = ValueRanks.Scalar,
			ArrayDimensions = default,
			Description = LocalizedText.Null },
		new() {
			Name = "CertificateTypeId",
			DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Namespaces.OpcUa, context.NamespaceUris),
			ValueRank = ValueRanks.Scalar,
			ArrayDimensions = default,
			Description = LocalizedText.Null }, });

		propertyDefinition.WrappedValue = Variant.FromStructure(defaultValue, false);

		if (!forInstance)
		{
			propertyDefinition.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
		}

		return propertyDefinition;
	}
	#endregion
	#region GetCertificateStatus_OutputArguments
	/// <summary>
	/// Builds the OutputArguments property (id 227) of GetCertificateStatus with a single scalar
	/// Boolean named UpdateRequired, hence a declared length of 1.
	/// </summary>
	internal static PropertyState<ArrayOf<Argument>> CreateDirectory_GetCertificateStatus_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
	{
	    var propertyDefinition = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
		propertyDefinition.SymbolicName = "OutputArguments";
		propertyDefinition.NodeId = NodeId.Create(227, Namespaces.OpcUaGds, context.NamespaceUris);
		propertyDefinition.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
		propertyDefinition.NumericId = 227;

		propertyDefinition.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
		propertyDefinition.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
		propertyDefinition.WriteMask = AttributeWriteMask.None;
		propertyDefinition.UserWriteMask = AttributeWriteMask.None;
		propertyDefinition.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
		propertyDefinition.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Namespaces.OpcUa, context.NamespaceUris);
		propertyDefinition.ValueRank = 1;
		propertyDefinition.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1 };
		propertyDefinition.AccessLevel = AccessLevels.CurrentRead;
		propertyDefinition.UserAccessLevel = AccessLevels.CurrentRead;
		propertyDefinition.MinimumSamplingInterval = 0;
		propertyDefinition.Historizing = false;

		var defaultValue = ArrayOf.ToArrayOf(new Argument[] { new() {
			Name = "UpdateRequired",
			DataType = NodeId.Create(Opc.Ua.DataTypes.Boolean, Namespaces.OpcUa, context.NamespaceUris),
			ValueRank = ValueRanks.Scalar,
			ArrayDimensions = default,
			Description = LocalizedText.Null }, });

		propertyDefinition.WrappedValue = Variant.FromStructure(defaultValue, false);

		if (!forInstance)
		{
			propertyDefinition.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
		}

		return propertyDefinition;
	}
	#endregion
	#region CheckRevocationStatus
	/// <summary>
	/// Builds the CheckRevocationStatus method node (id 177, declaration 126) with its argument
	/// properties. Unlike GetTrustList and GetCertificateStatus, it sets no AccessRestrictions and
	/// no RolePermissions here, so only the executable flags govern calls at this level.
	/// </summary>
	internal static CheckRevocationStatusMethodState CreateDirectory_CheckRevocationStatus(this ISystemContext context, NodeState parent, bool forInstance = false)
	{
	    var methodDefinition = new CheckRevocationStatusMethodState(parent);
		methodDefinition.SymbolicName = "CheckRevocationStatus";
		methodDefinition.NodeId = NodeId.Create(177, Namespaces.OpcUaGds, context.NamespaceUris);
		methodDefinition.MethodDeclarationId = NodeId.Create(126, Namespaces.OpcUaGds, context.NamespaceUris);

		methodDefinition.BrowseName = new QualifiedName("CheckRevocationStatus", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUaGds));
		methodDefinition.DisplayName = new LocalizedText("CertificateDirectoryType_CheckRevocationStatus_DisplayName", string.Empty, "CheckRevocationStatus");
		methodDefinition.NumericId = 177;
		methodDefinition.WriteMask = AttributeWriteMask.None;
		methodDefinition.UserWriteMask = AttributeWriteMask.None;
		methodDefinition.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Namespaces.OpcUa, context.NamespaceUris);
		methodDefinition.Executable = true;
		methodDefinition.UserExecutable = true;

		// The argument properties are attached in the same input-then-output order as the other
		// two methods, each with this method as parent.
		methodDefinition.CreateOrReplaceInputArguments(context, context.CreateDirectory_CheckRevocationStatus_InputArguments(methodDefinition, forInstance), false);
		methodDefinition.CreateOrReplaceOutputArguments(context, context.CreateDirectory_CheckRevocationStatus_OutputArguments(methodDefinition, forInstance), false);

		if (!forInstance)
		{
			methodDefinition.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
		}

		return methodDefinition;
	}
	#endregion
	#region CheckRevocationStatus_InputArguments
	/// <summary>
	/// Builds the InputArguments property (id 178) of CheckRevocationStatus with one scalar
	/// ByteString argument named Certificate, matching the declared length of 1.
	/// </summary>
	internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CheckRevocationStatus_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
	{
	    var propertyDefinition = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
		propertyDefinition.SymbolicName = "InputArguments";
		propertyDefinition.NodeId = NodeId.Create(178, Namespaces.OpcUaGds, context.NamespaceUris);
		propertyDefinition.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
		propertyDefinition.NumericId = 178;

		propertyDefinition.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
		propertyDefinition.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
		propertyDefinition.WriteMask = AttributeWriteMask.None;
		propertyDefinition.UserWriteMask = AttributeWriteMask.None;
		propertyDefinition.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
		propertyDefinition.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Namespaces.OpcUa, context.NamespaceUris);
		propertyDefinition.ValueRank = 1;
		propertyDefinition.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1 };
		propertyDefinition.AccessLevel = AccessLevels.CurrentRead;
		propertyDefinition.UserAccessLevel = AccessLevels.CurrentRead;
		propertyDefinition.MinimumSamplingInterval = 0;
		propertyDefinition.Historizing = false;

		var defaultValue = ArrayOf.ToArrayOf(new Argument[] { new() {
			Name = "Certificate",
			DataType = NodeId.Create(Opc.Ua.DataTypes.ByteString, Namespaces.OpcUa, context.NamespaceUris),
			ValueRank = ValueRanks.Scalar,
			ArrayDimensions = default,
			Description = LocalizedText.Null }, });

		propertyDefinition.WrappedValue = Variant.FromStructure(defaultValue, false);

		if (!forInstance)
		{
			propertyDefinition.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
		}

		return propertyDefinition;
	}
	#endregion
	#region CheckRevocationStatus_OutputArguments
	/// <summary>
	/// Builds the OutputArguments property (id 179) of CheckRevocationStatus: a scalar StatusCode
	/// named CertificateStatus and a scalar UtcTime named ValidityTime. The two entries match the
	/// declared length of 2.
	/// </summary>
	internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CheckRevocationStatus_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
	{
	    var propertyDefinition = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
		propertyDefinition.SymbolicName = "OutputArguments";
		propertyDefinition.NodeId = NodeId.Create(179, Namespaces.OpcUaGds, context.NamespaceUris);
		propertyDefinition.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
		propertyDefinition.NumericId = 179;

		propertyDefinition.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
		propertyDefinition.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
		propertyDefinition.WriteMask = AttributeWriteMask.None;
		propertyDefinition.UserWriteMask = AttributeWriteMask.None;
		propertyDefinition.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
		propertyDefinition.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Namespaces.OpcUa, context.NamespaceUris);
		propertyDefinition.ValueRank = 1;
		propertyDefinition.ArrayDimensions = (ArrayOf<uint>)new uint[] { 2 };
		propertyDefinition.AccessLevel = AccessLevels.CurrentRead;
		propertyDefinition.UserAccessLevel = AccessLevels.CurrentRead;
		propertyDefinition.MinimumSamplingInterval = 0;
		propertyDefinition.Historizing = false;

		var defaultValue = ArrayOf.ToArrayOf(new Argument[] { new() {
			Name = "CertificateStatus",
			DataType = NodeId.Create(Opc.Ua.DataTypes.StatusCode, Namespaces.OpcUa, context.NamespaceUris),
			ValueRank = ValueRanks.Scalar,
			ArrayDimensions = default,
			Description = LocalizedText.Null },
		new() {
			Name = "ValidityTime",
			DataType = NodeId.Create(Opc.Ua.DataTypes.UtcTime, Namespaces.OpcUa, context.NamespaceUris),
			ValueRank = ValueRanks.Scalar,
			ArrayDimensions = default,
			Description = LocalizedText.Null }, });

		propertyDefinition.WrappedValue = Variant.FromStructure(defaultValue, false);

		if (!forInstance)
		{
			propertyDefinition.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
		}

		return propertyDefinition;
	}
	#endregion
	#endregion

	#region ApplicationRecordDataTypeState Methods
	#region Encoding_DefaultBinary
	/// <summary>
	/// Builds the DefaultBinary encoding node (id 134) for the application record data type. Unlike
	/// the member creators above, forInstance defaults to true here, so a plain call sets no
	/// modelling rule. The node has no parent and is linked to other nodes only through the two
	/// explicit references added below.
	/// </summary>
	internal static DataTypeEncodingState CreateApplicationRecordDataType_Encoding_DefaultBinary(this ISystemContext context, bool forInstance = true)
	{
		var dataType = new DataTypeEncodingState(null);

		dataType.SymbolicName = "DefaultBinary";
		dataType.NodeId = NodeId.Create(134, Namespaces.OpcUaGds, context.NamespaceUris);
		dataType.NumericId = 134;
		// The browse name takes the standard DefaultBinary name from the base namespace rather
		// than a GDS-specific name.
		dataType.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.DefaultBinary, context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
		dataType.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.DefaultBinary);
		dataType.WriteMask = AttributeWriteMask.None;
		dataType.UserWriteMask = AttributeWriteMask.None;
		dataType.TypeDefinitionId = NodeId.Create(Opc.Ua.ObjectTypes.DataTypeEncodingType, Namespaces.OpcUa, context.NamespaceUris);
		// A null ReferenceTypeId fits a node with no parent; its links are carried entirely by the
		// AddReference calls.
		dataType.ReferenceTypeId = NodeId.Null;
		dataType.EventNotifier = EventNotifiers.None;
		// The first reference is inverse (true), recording that GDS node 1 points to this node
		// through HasEncoding. The second is forward, from this encoding to description node 138
		// in the GDS namespace.
		dataType.AddReference(NodeId.Create(Opc.Ua.ReferenceTypes.HasEncoding, Namespaces.OpcUa, context.NamespaceUris), true, NodeId.Create(1, Namespaces.OpcUaGds, context.NamespaceUris));
		dataType.AddReference(NodeId.Create(Opc.Ua.ReferenceTypes.HasDescription, Namespaces.OpcUa, context.NamespaceUris), false, NodeId.Create(138, Namespaces.OpcUaGds, context.NamespaceUris));

		if (!forInstance)
		{
			dataType.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
		}

		return dataType;
	}
	#endregion
	#endregion

	#region OpcUaGds_BinarySchemaState Methods
	#region OpcUaGds_BinarySchema
	/// <summary>
	/// Builds the binary type dictionary variable (id 135), whose value is the bytes of the GDS
	/// binary schema. It then adds a NamespaceUri property, a Deprecated property and a child for
	/// the application record data type. The node has no parent and joins the address space through
	/// an inverse HasComponent reference from the base OPC binary type system. As with the encoding
	/// node, forInstance defaults to true.
	/// </summary>
	internal static DataTypeDictionaryState CreateOpcUaGds_BinarySchema(this ISystemContext context, bool forInstance = true)
	{
		var dictionary = new DataTypeDictionaryState(null);

		dictionary.SymbolicName = "OpcUaGds_BinarySchema";
		dictionary.NodeId = NodeId.Create(135, Namespaces.OpcUaGds, context.NamespaceUris);
		dictionary.NumericId = 135;
		// Both the browse name and the display name use the dictionary's dotted name; the browse
		// name is qualified with the GDS namespace index.
		dictionary.BrowseName = new QualifiedName("Opc.Ua.Gds", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUaGds));
		dictionary.DisplayName = new LocalizedText(string.Empty, string.Empty, "Opc.Ua.Gds");
		dictionary.WriteMask = AttributeWriteMask.None;
		dictionary.UserWriteMask = AttributeWriteMask.None;
		dictionary.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.DataTypeDictionaryType, Namespaces.OpcUa, context.NamespaceUris);
		// ReferenceTypeId is null because the dictionary has no parent; its only link to the type
		// system is the inverse reference added below.
		dictionary.ReferenceTypeId = NodeId.Null;
		// DataType ByteString with a scalar rank describes a single binary value, which is the
		// shape of the schema bytes assigned below.
		dictionary.DataType = NodeId.Create(Opc.Ua.DataTypes.ByteString, Namespaces.OpcUa, context.NamespaceUris);
		dictionary.ValueRank = ValueRanks.Scalar;
		dictionary.AccessLevel = AccessLevels.CurrentRead;
		dictionary.UserAccessLevel = AccessLevels.CurrentRead;
		dictionary.MinimumSamplingInterval = 0;
		dictionary.Historizing = false;
		// The whole schema document becomes one scalar ByteString value, so a read of this node
		// returns the complete schema at once.
		dictionary.WrappedValue = Variant.From(ByteString.From(Opc.Ua.Gds.XmlSchemas.TypesBsd.ToArray()));
		// The dictionary, its NamespaceUri property and its Deprecated property are all given the
		// Deprecated release status.
		dictionary.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Deprecated;

		// The reference is inverse (true): it records that the base namespace's OPC binary type
		// system node holds this dictionary as a component.
		dictionary.AddReference(NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Namespaces.OpcUa, context.NamespaceUris), true, NodeId.Create(Opc.Ua.Objects.OPCBinarySchema_TypeSystem, Namespaces.OpcUa, context.NamespaceUris));

		// The child nodes are built only after the dictionary's own attributes are set, with the
		// dictionary as parent and forInstance true, so none of them gets a modelling rule. Only
		// the dictionary's own rule follows the caller's flag.
		dictionary.CreateOrReplaceNamespaceUri(context, CreateOpcUaGds_BinarySchema_NamespaceUri(context, dictionary, true), false);
		dictionary.CreateOrReplaceDeprecated(context, CreateOpcUaGds_BinarySchema_Deprecated(context, dictionary, true), false);
		// The data type description child is attached with AddChild, unlike the two properties,
		// which go through their CreateOrReplace helpers.
		dictionary.AddChild(CreateOpcUaGds_BinarySchema_ApplicationRecordDataType(context, dictionary, true));

		if (!forInstance)
		{
			dictionary.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
		}

		return dictionary;
	}
	#endregion
	#region OpcUaGds_BinarySchema_NamespaceUri
	/// <summary>
	/// Builds the dictionary's NamespaceUri property (id 137), a read-only scalar string holding
	/// the GDS namespace URI that the schema's types belong to.
	/// </summary>
	internal static PropertyState<string> CreateOpcUaGds_BinarySchema_NamespaceUri(this ISystemContext context, NodeState parent, bool forInstance = false)
	{
		// VariantBuilder serves this scalar string, and the Boolean property below, whereas the
		// argument-list properties above use StructureBuilder<Argument> for their structured
		// arrays.
		var property = PropertyState<string>.With<VariantBuilder>(parent);

		property.SymbolicName = "NamespaceUri";
		property.NodeId = NodeId.Create(137, Namespaces.OpcUaGds, context.NamespaceUris);
		property.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
		property.NumericId = 137;
		property.BrowseName = new QualifiedName("NamespaceUri", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
		// Unlike the argument properties, this display name carries a resource key, so it can be
		// localized.
		property.DisplayName = new LocalizedText("DataTypeDictionaryType_NamespaceUri_DisplayName", string.Empty, "NamespaceUri");
		property.WriteMask = AttributeWriteMask.None;
		property.UserWriteMask = AttributeWriteMask.None;
		property.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
		property.DataType = NodeId.Create(Opc.Ua.DataTypes.String, Namespaces.OpcUa, context.NamespaceUris);
		property.ValueRank = ValueRanks.Scalar;
		property.AccessLevel = AccessLevels.CurrentRead;
		property.UserAccessLevel = AccessLevels.CurrentRead;
		property.MinimumSamplingInterval = 0;
		property.Historizing = false;
		property.WrappedValue = Variant.From("http://opcfoundation.org/UA/GDS/");
		property.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Deprecated;

		if (!forInstance)
		{
			property.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
		}

		return property;
	}
	#endregion
	#region OpcUaGds_BinarySchema_Deprecated
	/// <summary>
	/// Builds the dictionary's Deprecated property (id 8002) as a read-only scalar Boolean whose
	/// value is true. That value matches the Deprecated release status set on the dictionary
	/// itself.
	/// </summary>
	internal static PropertyState<bool> CreateOpcUaGds_BinarySchema_Deprecated(this ISystemContext context, NodeState parent, bool forInstance = false)
	{
		var property = PropertyState<bool>.With<VariantBuilder>(parent);

		property.SymbolicName = "Deprecated";
		property.NodeId = NodeId.Create(8002, Namespaces.OpcUaGds, context.NamespaceUris);
		property.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Namespaces.OpcUa, context.NamespaceUris);
		property.NumericId = 8002;
		property.BrowseName = new QualifiedName("Deprecated", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
		property.DisplayName = new LocalizedText("DataTypeDictionaryType_Deprecated_DisplayName", string.Empty, "Deprecated");
		property.WriteMask = AttributeWriteMask.None;
		property.UserWriteMask = AttributeWriteMask.None;
		property.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
		property.DataType = NodeId.Create(Opc.Ua.DataTypes.Boolean, Namespaces.OpcUa, context.NamespaceUris);
		property.ValueRank = ValueRanks.Scalar;
		property.AccessLevel = AccessLevels.CurrentRead;
		property.UserAccessLevel = AccessLevels.CurrentRead;
		property.MinimumSamplingInterval = 0;
		property.Historizing = false;
		// Two separate settings mark deprecation here: the value is what clients read from the
		// node, while ReleaseStatus is an attribute of the node's own model definition.
		property.WrappedValue = Variant.From(true);
		property.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Deprecated;

		if (!forInstance)
		{
			property.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
		}

		return property;
	}
	#endregion
	#endregion
	}
}
#endregion
