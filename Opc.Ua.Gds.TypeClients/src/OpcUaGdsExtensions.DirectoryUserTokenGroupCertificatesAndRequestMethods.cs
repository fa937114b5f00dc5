/*
 * Builds the server node objects for trust-list certificate methods under a directory's default
 * user-token certificate group, and for the directory's signing-request methods. Each factory
 * creates one node, fills in its identifiers, names and access attributes, and returns it. Each
 * method factory first creates the method state. It then calls the matching input and output
 * argument factories with the method as parent and attaches their results. Every node id and
 * browse name is resolved against context.NamespaceUris, so a numeric identifier lands in whatever
 * namespace index the context gives the UA or GDS URI. The forInstance flag separates declaration
 * use, which adds a mandatory modelling rule, from instance use, where the three request methods
 * get access restrictions and role permissions instead.
 */
namespace Opc.Ua.Gds
{
    public static partial class OpcUaGdsExtensions
    {
        /// <summary>
        /// Creates the output-argument property for the trust list's AddCertificate method. The
        /// declared argument list is empty, so the method returns no outputs. Passing forInstance
        /// as true skips the modelling rule, so the property can be attached to a live instance
        /// rather than a type declaration.
        /// </summary>
        internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>> CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_AddCertificate_OutputArguments(this ISystemContext context, Opc.Ua.NodeState parent, bool forInstance = false)
        {
            // The property is created through the static With factory, with a structure builder
            // for Argument as the type parameter, and is bound to the given parent node. Its value
            // is therefore handled as an array of Argument structures, not as plain variants.
            var variable = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>>.With<Opc.Ua.StructureBuilder<Opc.Ua.Argument>>(parent);
            variable.SymbolicName = "OutputArguments";
            // The identifier 1151 is resolved in the GDS namespace through the context's table.
            // For example, if that table holds the GDS URI at index 2, the node id becomes
            // ns=2;i=1151. NumericId is set to the same 1151 a few lines below, and the two values
            // must stay equal.
            variable.NodeId = Opc.Ua.NodeId.Create(1151, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            Opc.Ua.NodeState node = variable;
            variable.TypeDefinitionId = Opc.Ua.NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1151;
            // The browse name uses the UA namespace even though the node id is in the GDS
            // namespace. GetIndexOrAppend returns the URI's existing index. If the URI is missing
            // from the table, it adds the URI and returns the new index, so building this node can
            // grow the context's namespace table.
            node.BrowseName = new Opc.Ua.QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The first string is the localization key, the second is an empty locale, and the
            // third is the text shown when no translation is found.
            node.DisplayName = new Opc.Ua.LocalizedText("TrustListType_AddCertificate_OutputArguments_(1)_DisplayName", string.Empty, "OutputArguments");
            // Clients get no rights to write attributes of this node, whether through the general
            // mask or the per-user mask.
            node.WriteMask = Opc.Ua.AttributeWriteMask.None;
            node.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // The value is declared as a one-dimensional array. A dimension length of 0 leaves its
            // length open, which matches the empty argument list assigned below.
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            variable.ArrayDimensions = new uint[] { 0 };
            // Both the general and the per-user access levels allow reading the current value
            // only, so clients cannot change the declared argument list.
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The value is an empty Argument array wrapped as a structure variant. It is not a
            // null value, so readers get a list with zero entries.
            variable.WrappedValue = Opc.Ua.Variant.FromStructure(Opc.Ua.ArrayOf.ToArrayOf<Opc.Ua.Argument>(new Opc.Ua.Argument[0]));

            // Only declaration use adds the Mandatory modelling rule. Instances made from the
            // declaration leave ModellingRuleId unset.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.NodeId.Create(Opc.Ua.Objects.ModellingRule_Mandatory, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            }

            return variable;
        }

        /// <summary>
        /// Builds the RemoveCertificate method node and its argument properties. Unlike the three
        /// request methods below, this factory adds no access restrictions or role permissions when
        /// forInstance is true; that flag only affects the modelling rule.
        /// </summary>
        internal static RemoveCertificateMethodState CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_RemoveCertificate(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // The parent is passed to the constructor, so the method is created already tied to
            // the node it belongs under.
            var method = new RemoveCertificateMethodState(parent);
            method.SymbolicName = "RemoveCertificate";
            // The node id is taken from the GDS namespace, but MethodDeclarationId points to
            // identifier 12550 in the UA namespace. The method is therefore linked to a
            // declaration held in another namespace.
            method.NodeId = NodeId.Create(714, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            method.MethodDeclarationId = NodeId.Create(12550, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // The browse name is qualified with the UA namespace, matching the namespace of the
            // method declaration rather than that of the node id.
            method.BrowseName = new QualifiedName("RemoveCertificate", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            method.DisplayName = new LocalizedText("TrustListType_RemoveCertificate_DisplayName", string.Empty, "RemoveCertificate");
            method.NumericId = 714;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Both the general and the per-user executable flags are set to true, so the node can
            // be called without any check being added at this point.
            method.Executable = true;
            method.UserExecutable = true;

            // The argument factories receive the method itself as parent and the same forInstance
            // flag. Their properties therefore follow the same declaration-or-instance choice as
            // the method. CreateOrReplace attaches each result, replacing any argument property
            // already present.
            method.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_RemoveCertificate_InputArguments(context, method, forInstance));
            method.CreateOrReplaceOutputArguments(context, CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_RemoveCertificate_OutputArguments(context, method, forInstance));

            // The modelling rule is set after the arguments are attached. It applies only to the
            // method node; each argument factory sets its own rule separately.
            if (!forInstance)
            {
                method.ModellingRuleId = Opc.Ua.NodeId.Create(Opc.Ua.Objects.ModellingRule_Mandatory, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            }

            return method;
        }

        /// <summary>
        /// Creates the RemoveCertificate input-argument property. It declares two scalar inputs, in
        /// a fixed order: Thumbprint, then IsTrustedCertificate.
        /// </summary>
        internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>> CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_RemoveCertificate_InputArguments(this ISystemContext context, Opc.Ua.NodeState parent, bool forInstance = false)
        {
            var variable = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>>.With<Opc.Ua.StructureBuilder<Opc.Ua.Argument>>(parent);
            variable.SymbolicName = "InputArguments";
            variable.NodeId = Opc.Ua.NodeId.Create(715, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            Opc.Ua.NodeState node = variable;
            variable.TypeDefinitionId = Opc.Ua.NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 715;
            node.BrowseName = new Opc.Ua.QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // This DisplayName passes an empty key, unlike the output-argument properties that
            // carry a named key. Only the default text "InputArguments" is available here.
            node.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "InputArguments");
            node.WriteMask = Opc.Ua.AttributeWriteMask.None;
            node.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // The fixed length 2 matches the two Argument entries in the value below. If an
            // argument is added or removed, this length must change with it.
            variable.ArrayDimensions = new uint[] { 2 };
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Each Argument sets a name, a data type id resolved in the UA namespace, scalar rank,
            // null array dimensions and a null description. The order of the entries gives the
            // order of the call's input values.
            variable.WrappedValue = Opc.Ua.Variant.FromStructure(Opc.Ua.ArrayOf.ToArrayOf<Opc.Ua.Argument>(new Opc.Ua.Argument[]
            {
                new Opc.Ua.Argument() {
                    // Thumbprint has a different data type id from IsTrustedCertificate, so a
                    // caller supplies two values of different types.
                    Name = "Thumbprint",
                    DataType = Opc.Ua.NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = Opc.Ua.ArrayOf<uint>.Null,
                    Description = Opc.Ua.LocalizedText.Null
                },
                new Opc.Ua.Argument() {
                    Name = "IsTrustedCertificate",
                    DataType = Opc.Ua.NodeId.Create(1, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = Opc.Ua.ArrayOf<uint>.Null,
                    Description = Opc.Ua.LocalizedText.Null
                }
            }));

            // As in the other factories, declaration use gets the Mandatory rule and instance use
            // leaves it unset.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.NodeId.Create(Opc.Ua.Objects.ModellingRule_Mandatory, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            }

            return variable;
        }

        /// <summary>
        /// Creates the RemoveCertificate output-argument property. Like the AddCertificate outputs,
        /// it declares an empty argument list.
        /// </summary>
        internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>> CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_RemoveCertificate_OutputArguments(this ISystemContext context, Opc.Ua.NodeState parent, bool forInstance = false)
        {
            var variable = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>>.With<Opc.Ua.StructureBuilder<Opc.Ua.Argument>>(parent);
            variable.SymbolicName = "OutputArguments";
            // Identifier 1152 sits next to the 1151 used by the AddCertificate outputs. NumericId
            // below repeats it and must match.
            variable.NodeId = Opc.Ua.NodeId.Create(1152, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            Opc.Ua.NodeState node = variable;
            variable.TypeDefinitionId = Opc.Ua.NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1152;
            node.BrowseName = new Opc.Ua.QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The key names the RemoveCertificate outputs in particular, while the default text is
            // the same as for the other output properties.
            node.DisplayName = new Opc.Ua.LocalizedText("TrustListType_RemoveCertificate_OutputArguments_(1)_DisplayName", string.Empty, "OutputArguments");
            node.WriteMask = Opc.Ua.AttributeWriteMask.None;
            node.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // A dimension length of 0 leaves the array length open, which fits the empty array
            // assigned below.
            variable.ArrayDimensions = new uint[] { 0 };
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Readers get an empty Argument array rather than a null value.
            variable.WrappedValue = Opc.Ua.Variant.FromStructure(Opc.Ua.ArrayOf.ToArrayOf<Opc.Ua.Argument>(new Opc.Ua.Argument[0]));

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.NodeId.Create(Opc.Ua.Objects.ModellingRule_Mandatory, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            }

            return variable;
        }

        /// <summary>
        /// Creates the CertificateTypes property of the default user-token certificate group. It is
        /// a read-only array of node ids that starts out empty.
        /// </summary>
        internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.NodeId>> CreateDirectory_CertificateGroups_DefaultUserTokenGroup_CertificateTypes(this ISystemContext context, Opc.Ua.NodeState parent, bool forInstance = false)
        {
            // Unlike the argument properties, this one is built with the general VariantBuilder,
            // because its elements are node ids rather than Argument structures.
            var variable = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.NodeId>>.With<Opc.Ua.VariantBuilder>(parent);
            variable.SymbolicName = "CertificateTypes";
            variable.NodeId = Opc.Ua.NodeId.Create(716, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            Opc.Ua.NodeState node = variable;
            variable.TypeDefinitionId = Opc.Ua.NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 716;
            node.BrowseName = new Opc.Ua.QualifiedName("CertificateTypes", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new Opc.Ua.LocalizedText("CertificateGroupType_CertificateTypes_DisplayName", string.Empty, "CertificateTypes");
            node.WriteMask = Opc.Ua.AttributeWriteMask.None;
            node.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // The data type uses identifier 17 from the UA namespace, and each element of the
            // value below is a NodeId.
            variable.DataType = Opc.Ua.NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // The length stays open, so the list can hold any number of certificate type ids.
            variable.ArrayDimensions = new uint[] { 0 };
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The initial value is an empty NodeId array wrapped with Variant.From rather than
            // FromStructure, so readers see zero entries until something fills it.
            variable.WrappedValue = Opc.Ua.Variant.From(Opc.Ua.ArrayOf.Empty<Opc.Ua.NodeId>());

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.NodeId.Create(Opc.Ua.Objects.ModellingRule_Mandatory, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            }

            return variable;
        }

        /// <summary>
        /// Builds the StartSigningRequest method node with its input and output argument
        /// properties. When forInstance is true, it also requires signed messages and adds role
        /// permissions.
        /// </summary>
        internal static StartSigningRequestMethodState CreateDirectory_StartSigningRequest(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var method = new StartSigningRequestMethodState(parent);
            method.SymbolicName = "StartSigningRequest";
            method.NodeId = NodeId.Create(157, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // MethodDeclarationId 79 and node id 157 both sit in the GDS namespace, unlike
            // RemoveCertificate, whose declaration lives in the UA namespace.
            method.MethodDeclarationId = NodeId.Create(79, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // The browse name is qualified with the GDS namespace, so GetIndexOrAppend may add the
            // GDS URI to the context table if it is not there yet.
            method.BrowseName = new QualifiedName("StartSigningRequest", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            method.DisplayName = new LocalizedText("CertificateDirectoryType_StartSigningRequest_DisplayName", string.Empty, "StartSigningRequest");
            method.NumericId = 157;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;

            // Access restrictions and role permissions are added only on the instance path. A
            // declaration built with forInstance false gets neither of them.
            if (forInstance)
            {
                // This method requires signing, while StartNewKeyPairRequest and FinishRequest
                // require encryption.
                method.AccessRestrictions = Opc.Ua.AccessRestrictionType.SigningRequired;
                // Two role entries are set: a role in the UA namespace with Permissions 1, and a
                // role in the GDS namespace with Permissions 4097. The same two entries recur in
                // the other two request methods, so a change here should be weighed against those.
                method.RolePermissions = new Opc.Ua.RolePermissionType[] {
                        new Opc.Ua.RolePermissionType() { RoleId = Opc.Ua.NodeId.Create(15644, "http://opcfoundation.org/UA/", context.NamespaceUris), Permissions = 1},
                        new Opc.Ua.RolePermissionType() { RoleId = Opc.Ua.NodeId.Create(1680, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris), Permissions = 4097}
                    };
            }

            // The argument properties are created after the permissions are set, with this method
            // as their parent, so they are in place before the modelling rule is added.
            method.CreateOrReplaceInputArguments(context, CreateDirectory_StartSigningRequest_InputArguments(context, method, forInstance));
            method.CreateOrReplaceOutputArguments(context, CreateDirectory_StartSigningRequest_OutputArguments(context, method, forInstance));

            if (!forInstance)
            {
                method.ModellingRuleId = Opc.Ua.NodeId.Create(Opc.Ua.Objects.ModellingRule_Mandatory, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            }

            return method;
        }

        /// <summary>
        /// Creates the StartSigningRequest input-argument property. It declares four scalar inputs:
        /// three identifiers, followed by CertificateRequest.
        /// </summary>
        internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>> CreateDirectory_StartSigningRequest_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var variable = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>>.With<Opc.Ua.StructureBuilder<Opc.Ua.Argument>>(parent);
            variable.SymbolicName = "InputArguments";
            variable.NodeId = Opc.Ua.NodeId.Create(158, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            Opc.Ua.NodeState node = variable;
            variable.TypeDefinitionId = Opc.Ua.NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 158;
            node.BrowseName = new Opc.Ua.QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "InputArguments");
            node.WriteMask = Opc.Ua.AttributeWriteMask.None;
            node.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // The fixed length 4 equals the number of Argument entries below; the two must change
            // together.
            variable.ArrayDimensions = new uint[] { 4 };
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // ApplicationId, CertificateGroupId and CertificateTypeId share data type id 17.
            // CertificateRequest uses id 15 instead.
            variable.WrappedValue = Opc.Ua.Variant.FromStructure(Opc.Ua.ArrayOf.ToArrayOf<Opc.Ua.Argument>(new Opc.Ua.Argument[]
            {
                new Opc.Ua.Argument() {
                    // The entries are listed in call order, so ApplicationId is the first value a
                    // caller must supply.
                    Name = "ApplicationId",
                    DataType = Opc.Ua.NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = Opc.Ua.ArrayOf<uint>.Null,
                    Description = Opc.Ua.LocalizedText.Null
                },
                new Opc.Ua.Argument() {
                    Name = "CertificateGroupId",
                    DataType = Opc.Ua.NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = Opc.Ua.ArrayOf<uint>.Null,
                    Description = Opc.Ua.LocalizedText.Null
                },
                new Opc.Ua.Argument() {
                    Name = "CertificateTypeId",
                    DataType = Opc.Ua.NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = Opc.Ua.ArrayOf<uint>.Null,
                    Description = Opc.Ua.LocalizedText.Null
                },
                new Opc.Ua.Argument() {
                    Name = "CertificateRequest",
                    DataType = Opc.Ua.NodeId.Create(15, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = Opc.Ua.ArrayOf<uint>.Null,
                    Description = Opc.Ua.LocalizedText.Null
                }
            }));

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.NodeId.Create(Opc.Ua.Objects.ModellingRule_Mandatory, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            }

            return variable;
        }

        /// <summary>
        /// Creates the StartSigningRequest output-argument property. It declares a single scalar
        /// RequestId.
        /// </summary>
        internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>> CreateDirectory_StartSigningRequest_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var variable = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>>.With<Opc.Ua.StructureBuilder<Opc.Ua.Argument>>(parent);
            variable.SymbolicName = "OutputArguments";
            variable.NodeId = Opc.Ua.NodeId.Create(159, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            Opc.Ua.NodeState node = variable;
            variable.TypeDefinitionId = Opc.Ua.NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 159;
            node.BrowseName = new Opc.Ua.QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "OutputArguments");
            node.WriteMask = Opc.Ua.AttributeWriteMask.None;
            node.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // The length 1 matches the single RequestId entry below.
            variable.ArrayDimensions = new uint[] { 1 };
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // RequestId uses data type id 17, the same type as ApplicationId among the inputs.
            variable.WrappedValue = Opc.Ua.Variant.FromStructure(Opc.Ua.ArrayOf.ToArrayOf<Opc.Ua.Argument>(new Opc.Ua.Argument[]
            {
                new Opc.Ua.Argument() {
                    Name = "RequestId",
                    DataType = Opc.Ua.NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = Opc.Ua.ArrayOf<uint>.Null,
                    Description = Opc.Ua.LocalizedText.Null
                }
            }));

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.NodeId.Create(Opc.Ua.Objects.ModellingRule_Mandatory, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            }

            return variable;
        }

        /// <summary>
        /// Builds the StartNewKeyPairRequest method node and its arguments. Its structure mirrors
        /// StartSigningRequest and differs in ids, access restriction and input list.
        /// </summary>
        internal static StartNewKeyPairRequestMethodState CreateDirectory_StartNewKeyPairRequest(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var method = new StartNewKeyPairRequestMethodState(parent);
            method.SymbolicName = "StartNewKeyPairRequest";
            method.NodeId = NodeId.Create(154, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // Node id 154 and declaration id 76 are both resolved in the GDS namespace, and
            // NumericId repeats 154.
            method.MethodDeclarationId = NodeId.Create(76, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            method.BrowseName = new QualifiedName("StartNewKeyPairRequest", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            method.DisplayName = new LocalizedText("CertificateDirectoryType_StartNewKeyPairRequest_DisplayName", string.Empty, "StartNewKeyPairRequest");
            method.NumericId = 154;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;

            // The instance path adds the access restriction and the same two role entries as
            // StartSigningRequest.
            if (forInstance)
            {
                // Encryption is required here rather than signing only, since the input list below
                // includes a PrivateKeyPassword argument.
                method.AccessRestrictions = Opc.Ua.AccessRestrictionType.EncryptionRequired;
                method.RolePermissions = new Opc.Ua.RolePermissionType[] {
                        new Opc.Ua.RolePermissionType() { RoleId = Opc.Ua.NodeId.Create(15644, "http://opcfoundation.org/UA/", context.NamespaceUris), Permissions = 1},
                        new Opc.Ua.RolePermissionType() { RoleId = Opc.Ua.NodeId.Create(1680, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris), Permissions = 4097}
                    };
            }

            // Both argument factories receive this method as parent and the same forInstance flag,
            // so their modelling rule matches the method's.
            method.CreateOrReplaceInputArguments(context, CreateDirectory_StartNewKeyPairRequest_InputArguments(context, method, forInstance));
            method.CreateOrReplaceOutputArguments(context, CreateDirectory_StartNewKeyPairRequest_OutputArguments(context, method, forInstance));

            if (!forInstance)
            {
                method.ModellingRuleId = Opc.Ua.NodeId.Create(Opc.Ua.Objects.ModellingRule_Mandatory, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            }

            return method;
        }

        /// <summary>
        /// Creates the StartNewKeyPairRequest input-argument property. It declares seven inputs,
        /// six of them scalar and one an array.
        /// </summary>
        internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>> CreateDirectory_StartNewKeyPairRequest_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var variable = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>>.With<Opc.Ua.StructureBuilder<Opc.Ua.Argument>>(parent);
            variable.SymbolicName = "InputArguments";
            variable.NodeId = Opc.Ua.NodeId.Create(155, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            Opc.Ua.NodeState node = variable;
            variable.TypeDefinitionId = Opc.Ua.NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 155;
            node.BrowseName = new Opc.Ua.QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "InputArguments");
            node.WriteMask = Opc.Ua.AttributeWriteMask.None;
            node.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // The fixed length 7 equals the seven Argument entries below. If an entry is added or
            // removed without updating it, the declared size and the value no longer agree.
            variable.ArrayDimensions = new uint[] { 7 };
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The first three entries match the StartSigningRequest inputs. The last four
            // (SubjectName, DomainNames, PrivateKeyFormat and PrivateKeyPassword) share data type
            // id 12.
            variable.WrappedValue = Opc.Ua.Variant.FromStructure(Opc.Ua.ArrayOf.ToArrayOf<Opc.Ua.Argument>(new Opc.Ua.Argument[]
            {
                new Opc.Ua.Argument() {
                    // The order of the entries is the order of the call's input values, starting
                    // with ApplicationId.
                    Name = "ApplicationId",
                    DataType = Opc.Ua.NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = Opc.Ua.ArrayOf<uint>.Null,
                    Description = Opc.Ua.LocalizedText.Null
                },
                new Opc.Ua.Argument() {
                    Name = "CertificateGroupId",
                    DataType = Opc.Ua.NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = Opc.Ua.ArrayOf<uint>.Null,
                    Description = Opc.Ua.LocalizedText.Null
                },
                new Opc.Ua.Argument() {
                    Name = "CertificateTypeId",
                    DataType = Opc.Ua.NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = Opc.Ua.ArrayOf<uint>.Null,
                    Description = Opc.Ua.LocalizedText.Null
                },
                new Opc.Ua.Argument() {
                    Name = "SubjectName",
                    DataType = Opc.Ua.NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = Opc.Ua.ArrayOf<uint>.Null,
                    Description = Opc.Ua.LocalizedText.Null
                },
                new Opc.Ua.Argument() {
                    Name = "DomainNames",
                    DataType = Opc.Ua.NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.OneDimension,
                    ArrayDimensions = new uint[] { 0 },
                    Description = Opc.Ua.LocalizedText.Null
                },
                new Opc.Ua.Argument() {
                    Name = "PrivateKeyFormat",
                    DataType = Opc.Ua.NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = Opc.Ua.ArrayOf<uint>.Null,
                    Description = Opc.Ua.LocalizedText.Null
                },
                new Opc.Ua.Argument() {
                    Name = "PrivateKeyPassword",
                    DataType = Opc.Ua.NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = Opc.Ua.ArrayOf<uint>.Null,
                    Description = Opc.Ua.LocalizedText.Null
                }
            }));

            // Declaration use adds the Mandatory rule, and instance use leaves the property
            // without one.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.NodeId.Create(Opc.Ua.Objects.ModellingRule_Mandatory, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            }

            return variable;
        }

        /// <summary>
        /// Creates the StartNewKeyPairRequest output-argument property. Like the
        /// StartSigningRequest outputs, it declares a single RequestId.
        /// </summary>
        internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>> CreateDirectory_StartNewKeyPairRequest_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var variable = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>>.With<Opc.Ua.StructureBuilder<Opc.Ua.Argument>>(parent);
            variable.SymbolicName = "OutputArguments";
            variable.NodeId = Opc.Ua.NodeId.Create(156, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            Opc.Ua.NodeState node = variable;
            variable.TypeDefinitionId = Opc.Ua.NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 156;
            node.BrowseName = new Opc.Ua.QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "OutputArguments");
            node.WriteMask = Opc.Ua.AttributeWriteMask.None;
            node.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // The length 1 matches the one RequestId entry.
            variable.ArrayDimensions = new uint[] { 1 };
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // RequestId has data type id 17 here as well, so both request methods return an
            // identifier of the same type.
            variable.WrappedValue = Opc.Ua.Variant.FromStructure(Opc.Ua.ArrayOf.ToArrayOf<Opc.Ua.Argument>(new Opc.Ua.Argument[]
            {
                new Opc.Ua.Argument() {
                    Name = "RequestId",
                    DataType = Opc.Ua.NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = Opc.Ua.ArrayOf<uint>.Null,
                    Description = Opc.Ua.LocalizedText.Null
                }
            }));

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.NodeId.Create(Opc.Ua.Objects.ModellingRule_Mandatory, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            }

            return variable;
        }
        /// <summary>
        /// Builds the FinishRequest method node. It follows the same steps as the two start-request
        /// methods: set identity and flags, add instance-only restrictions, attach arguments, then
        /// set the declaration-only modelling rule.
        /// </summary>
        internal static FinishRequestMethodState CreateDirectory_FinishRequest(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var method = new FinishRequestMethodState(parent);
            method.SymbolicName = "FinishRequest";
            method.NodeId = NodeId.Create(163, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // Node id 163 and declaration id 85 are both resolved in the GDS namespace, and
            // NumericId repeats 163.
            method.MethodDeclarationId = NodeId.Create(85, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            method.BrowseName = new QualifiedName("FinishRequest", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            method.DisplayName = new LocalizedText("CertificateDirectoryType_FinishRequest_DisplayName", string.Empty, "FinishRequest");
            method.NumericId = 163;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;

            // As with the other request methods, restrictions and role permissions apply only when
            // the node is built as an instance.
            if (forInstance)
            {
                // Encryption is required, the same as StartNewKeyPairRequest.
                method.AccessRestrictions = Opc.Ua.AccessRestrictionType.EncryptionRequired;
                method.RolePermissions = new Opc.Ua.RolePermissionType[] {
                        new Opc.Ua.RolePermissionType() { RoleId = Opc.Ua.NodeId.Create(15644, "http://opcfoundation.org/UA/", context.NamespaceUris), Permissions = 1},
                        new Opc.Ua.RolePermissionType() { RoleId = Opc.Ua.NodeId.Create(1680, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris), Permissions = 4097}
                    };
            }

            // The FinishRequest argument factories are called with this method as parent, and
            // CreateOrReplace attaches their properties in place of any already present.
            method.CreateOrReplaceInputArguments(context, CreateDirectory_FinishRequest_InputArguments(context, method, forInstance));
            method.CreateOrReplaceOutputArguments(context, CreateDirectory_FinishRequest_OutputArguments(context, method, forInstance));

            // The Mandatory modelling rule is added only when forInstance is false, after the
            // arguments are attached.
            if (!forInstance)
            {
                method.ModellingRuleId = Opc.Ua.NodeId.Create(Opc.Ua.Objects.ModellingRule_Mandatory, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            }

            // The method is returned with its argument properties already attached as children.
            return method;
        }
    }
}
