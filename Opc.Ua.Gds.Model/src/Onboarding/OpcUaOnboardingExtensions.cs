/*
 * Builds the in-memory node states for part of an Onboarding information model: the
 * namespace-metadata properties and the RegistrarAdmin well-known role with its role-configuration
 * properties. Each creator is an extension on ISystemContext that allocates a node, resolves every
 * NodeId and browse name through context.NamespaceUris, fills in fixed attribute values and
 * returns the node, which the caller must then attach. The role creator calls the property
 * creators with the new role as parent and forInstance set to true, so those nested nodes get no
 * modelling rule. A top-level call with forInstance false marks the node Mandatory or Optional
 * instead. Because URIs are resolved with GetIndexOrAppend, building nodes can add entries to the
 * context's namespace table.
 */
using System;
using System.Collections.Immutable;
using Opc.Ua;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua.Onboarding
{
    public static partial class OpcUaOnboardingExtensions
    {
        #region NamespaceMetadataState Creator Functions
        /// <summary>
        /// Creates the StaticNodeIdTypes property under parent, typed as an array of IdType and
        /// filled from a stored XML value. The NodeId is fixed, so two calls give two separate
        /// nodes with the same id, and the caller must attach only one of them.
        /// </summary>
        internal static PropertyState<ArrayOf<IdType>> CreateOPCUAOnboardingNamespaceMetadata_StaticNodeIdTypes(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // EnumerationBuilder matches the IdType element type. The other creators use
            // VariantBuilder for primitive values and StructureBuilder for structured ones, so a
            // change to the generic type needs a matching change of builder.
            var dataVariable = PropertyState<ArrayOf<IdType>>.With<EnumerationBuilder<IdType>>(parent);

            dataVariable.SymbolicName = "StaticNodeIdTypes";
            // The numeric part 6 is resolved against the Onboarding URI in the context table, and
            // NumericId repeats it two lines down; change the two together.
            dataVariable.NodeId = NodeId.Create(6, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // Every property in this file uses numeric id 68 of the base namespace as its type
            // definition.
            dataVariable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            dataVariable.NumericId = 6;
            // The browse name is qualified by the base UA namespace, not by the Onboarding
            // namespace that holds the NodeId, so lookups by browse name must use the
            // base-namespace index.
            dataVariable.BrowseName = new QualifiedName("StaticNodeIdTypes", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The three arguments are a lookup key, an empty locale and the text itself.
            dataVariable.DisplayName = new LocalizedText("NamespaceMetadataType_StaticNodeIdTypes_DisplayName", String.Empty, @"StaticNodeIdTypes");
            // A zero write mask leaves no attribute of the node writable through the write mask.
            dataVariable.WriteMask = (AttributeWriteMask)(0);
            dataVariable.UserWriteMask = (AttributeWriteMask)(0);
            // Every property here uses reference type 46 from the base namespace, while the role
            // below uses 47.
            dataVariable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            dataVariable.DataType = NodeId.Create(256, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // ValueRank 1 together with ArrayDimensions {0} declares a one-dimensional array whose
            // length is not fixed. The scalar properties in this file use -1 and leave
            // ArrayDimensions unset.
            dataVariable.ValueRank = 1;
            dataVariable.ArrayDimensions = new ArrayOf<uint>(new uint[] {0});
            // Every read-only property here uses access level 1; compare the value 3 on the two
            // Boolean flags further down.
            dataVariable.AccessLevel = 1;
            dataVariable.UserAccessLevel = 1;
            dataVariable.MinimumSamplingInterval = (double)0;
            dataVariable.Historizing = false;
            // The value is parsed from a stored XML stream. The last argument is a fixed three-URI
            // namespace table, separate from context.NamespaceUris, and the stream is read against
            // it, so reordering those URIs changes how the stream is read.
            dataVariable.WrappedValue = Variant.FromXml(Values.OPCUAOnboardingNamespaceMetadata_StaticNodeIdTypesAsStream, context, new NamespaceTable(new [] { "http://opcfoundation.org/UA/", "http://opcfoundation.org/UA/Onboarding/", "http://opcfoundation.org/UA/GDS/" }));

            // The node is marked Mandatory only when building the type-level declaration
            // (forInstance false); instance copies are left without a modelling rule.
            if (!forInstance)
            {
                dataVariable.ModellingRuleId = new NodeId(Opc.Ua.ObjectIds.ModellingRule_Mandatory);
            }

            return dataVariable;
        }

        /// <summary>
        /// Creates StaticNumericNodeIdRange, a string-array property read from stored XML the same
        /// way as StaticNodeIdTypes, but with NodeId 7.
        /// </summary>
        internal static PropertyState<ArrayOf<string>> CreateOPCUAOnboardingNamespaceMetadata_StaticNumericNodeIdRange(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var dataVariable = PropertyState<ArrayOf<string>>.With<VariantBuilder>(parent);

            dataVariable.SymbolicName = "StaticNumericNodeIdRange";
            dataVariable.NodeId = NodeId.Create(7, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            dataVariable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            dataVariable.NumericId = 7;
            dataVariable.BrowseName = new QualifiedName("StaticNumericNodeIdRange", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            dataVariable.DisplayName = new LocalizedText("NamespaceMetadataType_StaticNumericNodeIdRange_DisplayName", String.Empty, @"StaticNumericNodeIdRange");
            dataVariable.WriteMask = (AttributeWriteMask)(0);
            dataVariable.UserWriteMask = (AttributeWriteMask)(0);
            dataVariable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // The C# element type (string) and this DataType id are set separately; keep them
            // compatible when changing either one.
            dataVariable.DataType = NodeId.Create(291, "http://opcfoundation.org/UA/", context.NamespaceUris);
            dataVariable.ValueRank = 1;
            dataVariable.ArrayDimensions = new ArrayOf<uint>(new uint[] {0});
            dataVariable.AccessLevel = 1;
            dataVariable.UserAccessLevel = 1;
            dataVariable.MinimumSamplingInterval = (double)0;
            dataVariable.Historizing = false;
            // Uses the same fixed namespace table as StaticNodeIdTypes, so the two streams are
            // read in the same index space.
            dataVariable.WrappedValue = Variant.FromXml(Values.OPCUAOnboardingNamespaceMetadata_StaticNumericNodeIdRangeAsStream, context, new NamespaceTable(new [] { "http://opcfoundation.org/UA/", "http://opcfoundation.org/UA/Onboarding/", "http://opcfoundation.org/UA/GDS/" }));

            if (!forInstance)
            {
                dataVariable.ModellingRuleId = new NodeId(Opc.Ua.ObjectIds.ModellingRule_Mandatory);
            }

            return dataVariable;
        }

        /// <summary>
        /// Creates the scalar StaticStringNodeIdPattern property, which starts as an empty string
        /// instead of a stored value.
        /// </summary>
        internal static PropertyState<string> CreateOPCUAOnboardingNamespaceMetadata_StaticStringNodeIdPattern(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var dataVariable = PropertyState<string>.With<VariantBuilder>(parent);

            dataVariable.SymbolicName = "StaticStringNodeIdPattern";
            dataVariable.NodeId = NodeId.Create(8, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            dataVariable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            dataVariable.NumericId = 8;
            dataVariable.BrowseName = new QualifiedName("StaticStringNodeIdPattern", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            dataVariable.DisplayName = new LocalizedText("NamespaceMetadataType_StaticStringNodeIdPattern_DisplayName", String.Empty, @"StaticStringNodeIdPattern");
            dataVariable.WriteMask = (AttributeWriteMask)(0);
            dataVariable.UserWriteMask = (AttributeWriteMask)(0);
            dataVariable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            dataVariable.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // -1 marks a scalar, so unlike the array creators this one sets no ArrayDimensions.
            dataVariable.ValueRank = -1;
            dataVariable.AccessLevel = 1;
            dataVariable.UserAccessLevel = 1;
            dataVariable.MinimumSamplingInterval = (double)0;
            dataVariable.Historizing = false;
            // Starts as an empty string rather than null, unlike DefaultAccessRestrictions, which
            // starts with no value.
            dataVariable.WrappedValue = Variant.From(String.Empty);

            if (!forInstance)
            {
                dataVariable.ModellingRuleId = new NodeId(Opc.Ua.ObjectIds.ModellingRule_Mandatory);
            }

            return dataVariable;
        }

        /// <summary>
        /// Creates DefaultRolePermissions as an empty RolePermissionType array.
        /// DefaultUserRolePermissions below matches it except for its names and NodeId 34.
        /// </summary>
        internal static PropertyState<ArrayOf<Opc.Ua.RolePermissionType>> CreateOPCUAOnboardingNamespaceMetadata_DefaultRolePermissions(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // StructureBuilder is used because the element type is a structure; the enum and
            // primitive properties use other builders.
            var dataVariable = PropertyState<ArrayOf<Opc.Ua.RolePermissionType>>.With<StructureBuilder<Opc.Ua.RolePermissionType>>(parent);

            dataVariable.SymbolicName = "DefaultRolePermissions";
            dataVariable.NodeId = NodeId.Create(33, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            dataVariable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            dataVariable.NumericId = 33;
            dataVariable.BrowseName = new QualifiedName("DefaultRolePermissions", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            dataVariable.DisplayName = new LocalizedText("NamespaceMetadataType_DefaultRolePermissions_DisplayName", String.Empty, @"DefaultRolePermissions");
            dataVariable.WriteMask = (AttributeWriteMask)(0);
            dataVariable.UserWriteMask = (AttributeWriteMask)(0);
            dataVariable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            dataVariable.DataType = NodeId.Create(96, "http://opcfoundation.org/UA/", context.NamespaceUris);
            dataVariable.ValueRank = 1;
            // As in the other array properties: one dimension, with open length.
            dataVariable.ArrayDimensions = new ArrayOf<uint>(new uint[] {0});
            dataVariable.AccessLevel = 1;
            dataVariable.UserAccessLevel = 1;
            dataVariable.MinimumSamplingInterval = (double)0;
            dataVariable.Historizing = false;
            // FromStructure wraps an empty array, so the property holds a typed empty array
            // instead of null.
            dataVariable.WrappedValue = Variant.FromStructure<RolePermissionType>(ArrayOf.Empty<RolePermissionType>(), false);

            if (!forInstance)
            {
                dataVariable.ModellingRuleId = new NodeId(Opc.Ua.ObjectIds.ModellingRule_Mandatory);
            }

            return dataVariable;
        }

        /// <summary>
        /// Has the same shape as DefaultRolePermissions with NodeId 34; the two are kept
        /// structurally the same.
        /// </summary>
        internal static PropertyState<ArrayOf<Opc.Ua.RolePermissionType>> CreateOPCUAOnboardingNamespaceMetadata_DefaultUserRolePermissions(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var dataVariable = PropertyState<ArrayOf<Opc.Ua.RolePermissionType>>.With<StructureBuilder<Opc.Ua.RolePermissionType>>(parent);

            dataVariable.SymbolicName = "DefaultUserRolePermissions";
            dataVariable.NodeId = NodeId.Create(34, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            dataVariable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            dataVariable.NumericId = 34;
            dataVariable.BrowseName = new QualifiedName("DefaultUserRolePermissions", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            dataVariable.DisplayName = new LocalizedText("NamespaceMetadataType_DefaultUserRolePermissions_DisplayName", String.Empty, @"DefaultUserRolePermissions");
            dataVariable.WriteMask = (AttributeWriteMask)(0);
            dataVariable.UserWriteMask = (AttributeWriteMask)(0);
            dataVariable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            dataVariable.DataType = NodeId.Create(96, "http://opcfoundation.org/UA/", context.NamespaceUris);
            dataVariable.ValueRank = 1;
            dataVariable.ArrayDimensions = new ArrayOf<uint>(new uint[] {0});
            dataVariable.AccessLevel = 1;
            dataVariable.UserAccessLevel = 1;
            dataVariable.MinimumSamplingInterval = (double)0;
            dataVariable.Historizing = false;
            // Empty array, the same as DefaultRolePermissions.
            dataVariable.WrappedValue = Variant.FromStructure<RolePermissionType>(ArrayOf.Empty<RolePermissionType>(), false);

            if (!forInstance)
            {
                dataVariable.ModellingRuleId = new NodeId(Opc.Ua.ObjectIds.ModellingRule_Mandatory);
            }

            return dataVariable;
        }

        /// <summary>
        /// Creates the scalar DefaultAccessRestrictions property, the only one in this file whose
        /// starting value is Variant.Null.
        /// </summary>
        internal static PropertyState<ushort> CreateOPCUAOnboardingNamespaceMetadata_DefaultAccessRestrictions(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var dataVariable = PropertyState<ushort>.With<VariantBuilder>(parent);

            dataVariable.SymbolicName = "DefaultAccessRestrictions";
            dataVariable.NodeId = NodeId.Create(35, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            dataVariable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            dataVariable.NumericId = 35;
            dataVariable.BrowseName = new QualifiedName("DefaultAccessRestrictions", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            dataVariable.DisplayName = new LocalizedText("NamespaceMetadataType_DefaultAccessRestrictions_DisplayName", String.Empty, @"DefaultAccessRestrictions");
            dataVariable.WriteMask = (AttributeWriteMask)(0);
            dataVariable.UserWriteMask = (AttributeWriteMask)(0);
            dataVariable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // The C# type is ushort while DataType points at id 95 of the base namespace, so any
            // value set must fit in 16 bits.
            dataVariable.DataType = NodeId.Create(95, "http://opcfoundation.org/UA/", context.NamespaceUris);
            dataVariable.ValueRank = -1;
            dataVariable.AccessLevel = 1;
            dataVariable.UserAccessLevel = 1;
            dataVariable.MinimumSamplingInterval = (double)0;
            dataVariable.Historizing = false;
            // Starts with no value, so readers see null until a value is assigned, unlike the
            // string properties, which start empty.
            dataVariable.WrappedValue = Variant.Null;

            if (!forInstance)
            {
                dataVariable.ModellingRuleId = new NodeId(Opc.Ua.ObjectIds.ModellingRule_Mandatory);
            }

            return dataVariable;
        }

        /// <summary>
        /// Creates ModelVersion, which holds a fixed version string for the model.
        /// </summary>
        internal static PropertyState<string> CreateOPCUAOnboardingNamespaceMetadata_ModelVersion(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var dataVariable = PropertyState<string>.With<VariantBuilder>(parent);

            dataVariable.SymbolicName = "ModelVersion";
            // NodeId 4986 lies far from the 6 to 35 range of the other metadata properties;
            // NumericId below must match it.
            dataVariable.NodeId = NodeId.Create(4986, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            dataVariable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            dataVariable.NumericId = 4986;
            dataVariable.BrowseName = new QualifiedName("ModelVersion", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            dataVariable.DisplayName = new LocalizedText("NamespaceMetadataType_ModelVersion_DisplayName", String.Empty, @"ModelVersion");
            dataVariable.WriteMask = (AttributeWriteMask)(0);
            dataVariable.UserWriteMask = (AttributeWriteMask)(0);
            dataVariable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // DataType 24263 is a different id from the string id 12 used by
            // StaticStringNodeIdPattern, although both hold a C# string.
            dataVariable.DataType = NodeId.Create(24263, "http://opcfoundation.org/UA/", context.NamespaceUris);
            dataVariable.ValueRank = -1;
            dataVariable.AccessLevel = 1;
            dataVariable.UserAccessLevel = 1;
            dataVariable.MinimumSamplingInterval = (double)0;
            dataVariable.Historizing = false;
            // The version literal is set only here; it is not read from the XML streams used
            // above.
            dataVariable.WrappedValue = Variant.From("1.5.4");

            if (!forInstance)
            {
                // Unlike the other metadata properties, ModelVersion is marked Optional on the
                // type declaration.
                dataVariable.ModellingRuleId = new NodeId(Opc.Ua.ObjectIds.ModellingRule_Optional);
            }

            return dataVariable;
        }
        #endregion

        #region WellKnownRole Creator Functions
        /// <summary>
        /// Creates the RegistrarAdmin role object with its configuration properties already
        /// attached. forInstance defaults to true here, the reverse of the property creators, so a
        /// call with default arguments gives a node with no modelling rule.
        /// </summary>
        internal static RoleState CreateWellKnownRole_RegistrarAdmin(this ISystemContext context, bool forInstance = true)
        {
            // The role is created with a null parent; the inverse reference added below connects
            // it into the address space instead of a parent object.
            var well_known_role = new RoleState(null) {
                SymbolicName = "WellKnownRole_RegistrarAdmin",
                NodeId = NodeId.Create(5034, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris),
                NumericId = 5034,
                BrowseName = new QualifiedName("RegistrarAdmin", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/")),
                DisplayName = new LocalizedText("WellKnownRole_RegistrarAdmin_DisplayName", String.Empty, @"RegistrarAdmin"),
                Description = new LocalizedText("WellKnownRole_RegistrarAdmin_Description", String.Empty, @"Has rights to manage the Registrar and approve Devices when automatic authentication was not possible."),
                WriteMask = (AttributeWriteMask)(0),
                UserWriteMask = (AttributeWriteMask)(0),
                TypeDefinitionId = NodeId.Create(15620, "http://opcfoundation.org/UA/", context.NamespaceUris),
                ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris),
                EventNotifier = (byte)(0),
                RolePermissions = new ArrayOf<RolePermissionType>(new RolePermissionType[] {
                    new RolePermissionType() {
                        RoleId = new NodeId(Opc.Ua.ObjectIds.WellKnownRole_Anonymous, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                        Permissions = (uint)(33)
                    },
                    new RolePermissionType() {
                        RoleId = new NodeId(Opc.Ua.ObjectIds.WellKnownRole_SecurityAdmin, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                        Permissions = (uint)(131071)
                    }
                })
            };

            // Adds a reference of type 47, flagged inverse, to node 15606 in the base namespace.
            // This matches the ReferenceTypeId set above and stands in for the missing parent
            // object.
            well_known_role.AddReference(NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris), true, NodeId.Create(15606, "http://opcfoundation.org/UA/", context.NamespaceUris));

            // Each child creator gets the role as parent and true for forInstance, so the children
            // get no modelling rule. The new node is then passed to the role's matching
            // CreateOrReplace method with false as the last argument.
            well_known_role.CreateOrReplaceIdentities(context, context.CreateWellKnownRole_RegistrarAdmin_Identities(well_known_role, true), false);
            well_known_role.CreateOrReplaceApplicationsExclude(context, context.CreateWellKnownRole_RegistrarAdmin_ApplicationsExclude(well_known_role, true), false);
            well_known_role.CreateOrReplaceApplications(context, context.CreateWellKnownRole_RegistrarAdmin_Applications(well_known_role, true), false);
            well_known_role.CreateOrReplaceEndpointsExclude(context, context.CreateWellKnownRole_RegistrarAdmin_EndpointsExclude(well_known_role, true), false);
            well_known_role.CreateOrReplaceEndpoints(context, context.CreateWellKnownRole_RegistrarAdmin_Endpoints(well_known_role, true), false);
            well_known_role.CreateOrReplaceCustomConfiguration(context, context.CreateWellKnownRole_RegistrarAdmin_CustomConfiguration(well_known_role, true), false);
            // The identity, application and endpoint operation members follow the same two-step
            // pattern: build with the role as parent, then hand the node to the matching
            // CreateOrReplace member.
            well_known_role.CreateOrReplaceAddIdentity(context, context.CreateWellKnownRole_RegistrarAdmin_AddIdentity(well_known_role, true), false);
            well_known_role.CreateOrReplaceRemoveIdentity(context, context.CreateWellKnownRole_RegistrarAdmin_RemoveIdentity(well_known_role, true), false);
            well_known_role.CreateOrReplaceAddApplication(context, context.CreateWellKnownRole_RegistrarAdmin_AddApplication(well_known_role, true), false);
            well_known_role.CreateOrReplaceRemoveApplication(context, context.CreateWellKnownRole_RegistrarAdmin_RemoveApplication(well_known_role, true), false);
            well_known_role.CreateOrReplaceAddEndpoint(context, context.CreateWellKnownRole_RegistrarAdmin_AddEndpoint(well_known_role, true), false);
            well_known_role.CreateOrReplaceRemoveEndpoint(context, context.CreateWellKnownRole_RegistrarAdmin_RemoveEndpoint(well_known_role, true), false);

            // The modelling rule is set on the role only when forInstance is false; a call with
            // the default true gets none.
            if (!forInstance)
            {
                well_known_role.ModellingRuleId = new NodeId(Opc.Ua.ObjectIds.ModellingRule_Mandatory);
            }

            return well_known_role;
        }

        /// <summary>
        /// Creates the Identities property for RegistrarAdmin: an empty IdentityMappingRuleType
        /// array that requires encryption and grants permissions only to SecurityAdmin.
        /// </summary>
        internal static PropertyState<ArrayOf<Opc.Ua.IdentityMappingRuleType>> CreateWellKnownRole_RegistrarAdmin_Identities(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var dataVariable = PropertyState<ArrayOf<Opc.Ua.IdentityMappingRuleType>>.With<StructureBuilder<Opc.Ua.IdentityMappingRuleType>>(parent);

            dataVariable.SymbolicName = "Identities";
            dataVariable.NodeId = NodeId.Create(5035, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            dataVariable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            dataVariable.NumericId = 5035;
            // This child's browse name uses the base namespace, while ApplicationsExclude,
            // Applications, EndpointsExclude and Endpoints use the Onboarding namespace; lookups
            // by browse name depend on this split.
            dataVariable.BrowseName = new QualifiedName("Identities", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            dataVariable.DisplayName = new LocalizedText("RoleType_Identities_DisplayName", String.Empty, @"Identities");
            dataVariable.WriteMask = (AttributeWriteMask)(0);
            dataVariable.UserWriteMask = (AttributeWriteMask)(0);
            dataVariable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            dataVariable.DataType = NodeId.Create(15634, "http://opcfoundation.org/UA/", context.NamespaceUris);
            dataVariable.ValueRank = 1;
            dataVariable.ArrayDimensions = new ArrayOf<uint>(new uint[] {0});
            dataVariable.AccessLevel = 1;
            dataVariable.UserAccessLevel = 1;
            dataVariable.MinimumSamplingInterval = (double)0;
            dataVariable.Historizing = false;
            // Starts as a typed empty array, so the role holds no identity mappings until the
            // value is replaced.
            dataVariable.WrappedValue = Variant.FromStructure<IdentityMappingRuleType>(ArrayOf.Empty<IdentityMappingRuleType>(), false);

            // Every child property of the role sets EncryptionRequired; the namespace-metadata
            // properties set no access restrictions at all.
            dataVariable.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            // Has a single entry: SecurityAdmin, with the same 131071 mask the role itself grants.
            // Anonymous, which appears on the role, is left out here.
            dataVariable.RolePermissions = new ArrayOf<RolePermissionType>(new RolePermissionType[] {
                new RolePermissionType() {
                    RoleId = new NodeId(Opc.Ua.ObjectIds.WellKnownRole_SecurityAdmin, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                    Permissions = (uint)(131071)
                }
            });

            if (!forInstance)
            {
                dataVariable.ModellingRuleId = new NodeId(Opc.Ua.ObjectIds.ModellingRule_Mandatory);
            }

            return dataVariable;
        }

        /// <summary>
        /// Creates ApplicationsExclude, a scalar Boolean flag that starts as false.
        /// </summary>
        internal static PropertyState<bool> CreateWellKnownRole_RegistrarAdmin_ApplicationsExclude(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var dataVariable = PropertyState<bool>.With<VariantBuilder>(parent);

            dataVariable.SymbolicName = "ApplicationsExclude";
            dataVariable.NodeId = NodeId.Create(5036, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            dataVariable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            dataVariable.NumericId = 5036;
            // The browse name is qualified by the Onboarding namespace, like the other children
            // after Identities.
            dataVariable.BrowseName = new QualifiedName("ApplicationsExclude", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            dataVariable.DisplayName = new LocalizedText("WellKnownRole_RegistrarAdmin_ApplicationsExclude_DisplayName", String.Empty, @"ApplicationsExclude");
            dataVariable.WriteMask = (AttributeWriteMask)(0);
            dataVariable.UserWriteMask = (AttributeWriteMask)(0);
            dataVariable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            dataVariable.DataType = NodeId.Create(1, "http://opcfoundation.org/UA/", context.NamespaceUris);
            dataVariable.ValueRank = -1;
            // Access level 3 adds the CurrentWrite bit to the CurrentRead bit used alone by the
            // value 1. This flag and EndpointsExclude are the only properties in this file that
            // clients may write.
            dataVariable.AccessLevel = 3;
            dataVariable.UserAccessLevel = 3;
            dataVariable.MinimumSamplingInterval = (double)0;
            dataVariable.Historizing = false;
            dataVariable.WrappedValue = Variant.From(false);

            dataVariable.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            dataVariable.RolePermissions = new ArrayOf<RolePermissionType>(new RolePermissionType[] {
                new RolePermissionType() {
                    RoleId = new NodeId(Opc.Ua.ObjectIds.WellKnownRole_SecurityAdmin, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                    Permissions = (uint)(131071)
                }
            });

            if (!forInstance)
            {
                dataVariable.ModellingRuleId = new NodeId(Opc.Ua.ObjectIds.ModellingRule_Mandatory);
            }

            return dataVariable;
        }

        /// <summary>
        /// Creates the Applications property, an empty string array with the same encryption and
        /// SecurityAdmin-only rules as Identities.
        /// </summary>
        internal static PropertyState<ArrayOf<string>> CreateWellKnownRole_RegistrarAdmin_Applications(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var dataVariable = PropertyState<ArrayOf<string>>.With<VariantBuilder>(parent);

            dataVariable.SymbolicName = "Applications";
            dataVariable.NodeId = NodeId.Create(5037, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            dataVariable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            dataVariable.NumericId = 5037;
            dataVariable.BrowseName = new QualifiedName("Applications", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            dataVariable.DisplayName = new LocalizedText("WellKnownRole_RegistrarAdmin_Applications_DisplayName", String.Empty, @"Applications");
            dataVariable.WriteMask = (AttributeWriteMask)(0);
            dataVariable.UserWriteMask = (AttributeWriteMask)(0);
            dataVariable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            dataVariable.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
            dataVariable.ValueRank = 1;
            dataVariable.ArrayDimensions = new ArrayOf<uint>(new uint[] {0});
            dataVariable.AccessLevel = 1;
            dataVariable.UserAccessLevel = 1;
            dataVariable.MinimumSamplingInterval = (double)0;
            dataVariable.Historizing = false;
            // Unlike the structure arrays, this empty array is wrapped with Variant.From because
            // string is a primitive element, which matches the VariantBuilder chosen at the top.
            dataVariable.WrappedValue = Variant.From(ArrayOf.Empty<string>());

            dataVariable.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            dataVariable.RolePermissions = new ArrayOf<RolePermissionType>(new RolePermissionType[] {
                new RolePermissionType() {
                    RoleId = new NodeId(Opc.Ua.ObjectIds.WellKnownRole_SecurityAdmin, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                    Permissions = (uint)(131071)
                }
            });

            if (!forInstance)
            {
                dataVariable.ModellingRuleId = new NodeId(Opc.Ua.ObjectIds.ModellingRule_Mandatory);
            }

            return dataVariable;
        }

        /// <summary>
        /// Creates EndpointsExclude, built the same way as ApplicationsExclude apart from its names
        /// and NodeId 5038.
        /// </summary>
        internal static PropertyState<bool> CreateWellKnownRole_RegistrarAdmin_EndpointsExclude(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var dataVariable = PropertyState<bool>.With<VariantBuilder>(parent);

            dataVariable.SymbolicName = "EndpointsExclude";
            dataVariable.NodeId = NodeId.Create(5038, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            dataVariable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            dataVariable.NumericId = 5038;
            dataVariable.BrowseName = new QualifiedName("EndpointsExclude", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            dataVariable.DisplayName = new LocalizedText("WellKnownRole_RegistrarAdmin_EndpointsExclude_DisplayName", String.Empty, @"EndpointsExclude");
            dataVariable.WriteMask = (AttributeWriteMask)(0);
            dataVariable.UserWriteMask = (AttributeWriteMask)(0);
            dataVariable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            dataVariable.DataType = NodeId.Create(1, "http://opcfoundation.org/UA/", context.NamespaceUris);
            dataVariable.ValueRank = -1;
            // Writable like ApplicationsExclude, while Endpoints, the list it pairs with, stays
            // read-only at access level 1.
            dataVariable.AccessLevel = 3;
            dataVariable.UserAccessLevel = 3;
            dataVariable.MinimumSamplingInterval = (double)0;
            dataVariable.Historizing = false;
            dataVariable.WrappedValue = Variant.From(false);

            dataVariable.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            dataVariable.RolePermissions = new ArrayOf<RolePermissionType>(new RolePermissionType[] {
                new RolePermissionType() {
                    RoleId = new NodeId(Opc.Ua.ObjectIds.WellKnownRole_SecurityAdmin, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                    Permissions = (uint)(131071)
                }
            });

            if (!forInstance)
            {
                dataVariable.ModellingRuleId = new NodeId(Opc.Ua.ObjectIds.ModellingRule_Mandatory);
            }

            return dataVariable;
        }

        /// <summary>
        /// Creates the Endpoints property, an empty EndpointType array built with StructureBuilder
        /// because the element is a structure.
        /// </summary>
        internal static PropertyState<ArrayOf<Opc.Ua.EndpointType>> CreateWellKnownRole_RegistrarAdmin_Endpoints(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var dataVariable = PropertyState<ArrayOf<Opc.Ua.EndpointType>>.With<StructureBuilder<Opc.Ua.EndpointType>>(parent);

            dataVariable.SymbolicName = "Endpoints";
            dataVariable.NodeId = NodeId.Create(5039, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            dataVariable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            dataVariable.NumericId = 5039;
            dataVariable.BrowseName = new QualifiedName("Endpoints", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            dataVariable.DisplayName = new LocalizedText("WellKnownRole_RegistrarAdmin_Endpoints_DisplayName", String.Empty, @"Endpoints");
            dataVariable.WriteMask = (AttributeWriteMask)(0);
            dataVariable.UserWriteMask = (AttributeWriteMask)(0);
            dataVariable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // DataType 15528 in the base namespace must stay compatible with EndpointType, the C#
            // element type.
            dataVariable.DataType = NodeId.Create(15528, "http://opcfoundation.org/UA/", context.NamespaceUris);
            dataVariable.ValueRank = 1;
            dataVariable.ArrayDimensions = new ArrayOf<uint>(new uint[] {0});
            dataVariable.AccessLevel = 1;
            dataVariable.UserAccessLevel = 1;
            dataVariable.MinimumSamplingInterval = (double)0;
            dataVariable.Historizing = false;
            // Empty structure array, wrapped the same way as Identities.
            dataVariable.WrappedValue = Variant.FromStructure<EndpointType>(ArrayOf.Empty<EndpointType>(), false);

            // Same encryption restriction and SecurityAdmin-only permission as the role's other
            // child properties.
            dataVariable.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            dataVariable.RolePermissions = new ArrayOf<RolePermissionType>(new RolePermissionType[] {
                new RolePermissionType() {
                    RoleId = new NodeId(Opc.Ua.ObjectIds.WellKnownRole_SecurityAdmin, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                    Permissions = (uint)(131071)
                }
            });

            if (!forInstance)
            {
                // Instance copies built by CreateWellKnownRole_RegistrarAdmin pass true and skip
                // this branch.
                dataVariable.ModellingRuleId = new NodeId(Opc.Ua.ObjectIds.ModellingRule_Mandatory);
            }

            return dataVariable;
        }
        #endregion
    }
}
