/*
 * Builds the in-memory node tree for the GDS authorization-service model: one folder object, one
 * object type, and that type's properties and methods with their argument lists. Each builder
 * takes an ISystemContext, resolves its NodeIds and BrowseNames through context.NamespaceUris, and
 * fills in a new NodeState. CreateAuthorizationServiceType calls the child builders in a fixed
 * order and attaches what they return with AddChild. The method builders in turn call argument
 * builders and pass the results to CreateOrReplaceInputArguments and
 * CreateOrReplaceOutputArguments. The forInstance flag is passed down every call: when it is false
 * a ModellingRuleId is set, and when it is true some children whose parent is GDS node 234 get
 * different NodeIds.
 */
namespace Opc.Ua.Gds
{
    public static partial class OpcUaGdsExtensions
    {

        /// <summary>
        /// Builds the standalone root folder with a null parent. Unlike the other builders here,
        /// forInstance defaults to true, so a plain call leaves ModellingRuleId unset.
        /// </summary>
        internal static AuthorizationServicesFolderState CreateAuthorizationServices(this ISystemContext context, bool forInstance = true)
        {
            AuthorizationServicesFolderState root = new AuthorizationServicesFolderState(null);
            root.SymbolicName = "AuthorizationServices";
            // NodeId.Create pairs the numeric id 959 with whatever index the GDS namespace URI has
            // in this context's namespace table. The same numeric id can therefore carry a
            // different namespace index in another server.
            root.NodeId = Opc.Ua.NodeId.Create(959u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // NumericId repeats the numeric part of NodeId so both stay in step.
            root.NumericId = 959u;
            // GetIndexOrAppend adds the GDS URI to the namespace table when it is missing, so the
            // browse name gets a usable index even on a context that has not yet registered the
            // GDS namespace.
            root.BrowseName = new QualifiedName("AuthorizationServices", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            // The arguments are the localization key, an empty locale and the default text shown
            // when no translation is found.
            root.DisplayName = new LocalizedText("AuthorizationServices_DisplayName", "", "AuthorizationServices");
            root.WriteMask = 0U;
            root.UserWriteMask = 0U;
            root.TypeDefinitionId = Opc.Ua.NodeId.Create(233u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            root.ReferenceTypeId = Opc.Ua.NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            root.EventNotifier = 0;
            // The second argument true records this as an inverse reference, so the relationship
            // is stored as running from base-namespace node 85 to this folder.
            root.AddReference(Opc.Ua.NodeId.Create(35u, "http://opcfoundation.org/UA/", context.NamespaceUris), true, Opc.Ua.NodeId.Create(85u, "http://opcfoundation.org/UA/", context.NamespaceUris));
            // Only the non-instance copy gets a modelling rule; every builder below ends with the
            // same check.
            if (!forInstance)
            {
                root.ModellingRuleId = new Opc.Ua.NodeId(78u);
            }

            return root;
        }

        /// <summary>
        /// Builds the object type and attaches nine children in a fixed order. Each child builder
        /// receives this type as parent and the same forInstance value. forInstance defaults to
        /// false here, so a plain call yields the type-level form, with modelling rules and
        /// IsPartOfTypeHierarchy set.
        /// </summary>
        internal static BaseObjectTypeState CreateAuthorizationServiceType(this ISystemContext context, bool forInstance = false)
        {
            BaseObjectTypeState type = new BaseObjectTypeState();
            type.SymbolicName = "AuthorizationServiceType";
            type.NodeId = Opc.Ua.NodeId.Create(966u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            type.BrowseName = new QualifiedName("AuthorizationServiceType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            type.DisplayName = new LocalizedText("AuthorizationServiceType_DisplayName", "", "AuthorizationServiceType");
            type.WriteMask = 0U;
            type.UserWriteMask = 0U;
            // The supertype is base-namespace node 58. IsAbstract false lets the type be
            // instantiated directly.
            type.SuperTypeId = Opc.Ua.NodeId.Create(58u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            type.IsAbstract = false;
            // The false argument makes these forward references of the same reference type 41,
            // pointing at GDS nodes 111 and 975.
            type.AddReference(Opc.Ua.NodeId.Create(41u, "http://opcfoundation.org/UA/", context.NamespaceUris), false, Opc.Ua.NodeId.Create(111u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris));
            type.AddReference(Opc.Ua.NodeId.Create(41u, "http://opcfoundation.org/UA/", context.NamespaceUris), false, Opc.Ua.NodeId.Create(975u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris));
            // Because the parent passed here is this type, whose NodeId is GDS 966 and not 234,
            // the NodeId remap branches inside the child builders do not fire on this path, even
            // when forInstance is true.
            type.AddChild(context.CreateAuthorizationServiceType_ServiceUri(type, forInstance));
            type.AddChild(context.CreateAuthorizationServiceType_ServiceCertificate(type, forInstance));
            type.AddChild(context.CreateAuthorizationServiceType_UserTokenPolicies(type, forInstance));
            type.AddChild(context.CreateAuthorizationServiceType_SupportedRoles(type, forInstance));
            type.AddChild(context.CreateAuthorizationServiceType_GetServiceDescription(type, forInstance));
            type.AddChild(context.CreateAuthorizationServiceType_RequestAccessToken(type, forInstance));
            type.AddChild(context.CreateAuthorizationServiceType_StartRequestToken(type, forInstance));
            type.AddChild(context.CreateAuthorizationServiceType_FinishRequestToken(type, forInstance));
            type.AddChild(context.CreateAuthorizationServiceType_RefreshToken(type, forInstance));

            // Only the type-level copy is marked as part of the type hierarchy; instance copies
            // leave the flag untouched.
            if (!forInstance)
            {
                type.IsPartOfTypeHierarchy = true;
            }

            return type;
        }

        /// <summary>
        /// Builds the ServiceUri string property. Its NodeId is 1003 unless it is built for an
        /// instance under GDS node 234.
        /// </summary>
        internal static PropertyState<string> CreateAuthorizationServiceType_ServiceUri(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // VariantBuilder is used because the value is a plain scalar string. The
            // structure-valued properties below use StructureBuilder instead.
            var variable = PropertyState<string>.With<VariantBuilder>(parent);
            variable.SymbolicName = "ServiceUri";
            variable.NodeId = Opc.Ua.NodeId.Create(1003u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

            // Example: with forInstance true and a parent whose NodeId is GDS 234, the id 1003
            // becomes 235. Every other combination keeps 1003.
            if (forInstance)
            { 
                // Unlike its siblings, this check uses parent?.NodeId instead of an explicit
                // parent != null test.
                if (parent?.NodeId == Opc.Ua.NodeId.Create(234u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris))
                {
                    variable.NodeId = Opc.Ua.NodeId.Create(235u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }

            variable.TypeDefinitionId = Opc.Ua.NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // NumericId is assigned unconditionally after the remap, so it stays 1003 even when
            // NodeId was changed to 235.
            variable.NumericId = 1003u;
            variable.BrowseName = new QualifiedName("ServiceUri", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            variable.DisplayName = new LocalizedText("AuthorizationServiceType_ServiceUri_DisplayName", "", "ServiceUri");
            variable.WriteMask = 0U;
            variable.UserWriteMask = 0U;
            // Every property in this file uses base-namespace reference type 46, while the folder
            // and the methods use 47.
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // DataType 12 is the same id used for the ServiceUri entry in GetServiceDescription's
            // output arguments, so the property and the argument describe the value identically.
            variable.DataType = Opc.Ua.NodeId.Create(12u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // The rank is -1 and no ArrayDimensions are set, in contrast to the array-valued
            // properties below, which pair rank 1 with an ArrayDimensions entry.
            variable.ValueRank = -1;
            // AccessLevel and UserAccessLevel are given the same value, and WriteMask is zero, so
            // this builder grants no write-related attributes.
            variable.AccessLevel = (byte)1U;
            variable.UserAccessLevel = (byte)1U;
            variable.MinimumSamplingInterval = 0.0D;
            variable.Historizing = false;
            // The property starts as a null string. A real service URI must be written later by
            // whoever owns the node.
            variable.WrappedValue = Variant.From((string)null);

            if (!forInstance)
            {
                // Modelling rule 78 is used here and for ServiceCertificate. UserTokenPolicies and
                // SupportedRoles use 80 instead.
                variable.ModellingRuleId = new Opc.Ua.NodeId(78u);
            }

            return variable;
        }

        /// <summary>
        /// Builds the ServiceCertificate property. It follows the same remap rule as ServiceUri,
        /// 968 becoming 236 under GDS node 234, but guards the check with an explicit parent !=
        /// null test.
        /// </summary>
        internal static PropertyState<ByteString> CreateAuthorizationServiceType_ServiceCertificate(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var variable = PropertyState<ByteString>.With<VariantBuilder>(parent);
            variable.SymbolicName = "ServiceCertificate";
            variable.NodeId = Opc.Ua.NodeId.Create(968u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (forInstance && (parent != null))
            {
                if (parent.NodeId == Opc.Ua.NodeId.Create(234u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris))
                {
                    variable.NodeId = Opc.Ua.NodeId.Create(236u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }

            variable.TypeDefinitionId = Opc.Ua.NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // NumericId stays 968 regardless of the remap, just as in ServiceUri.
            variable.NumericId = 968u;
            variable.BrowseName = new QualifiedName("ServiceCertificate", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            variable.DisplayName = new LocalizedText("AuthorizationServiceType_ServiceCertificate_DisplayName", "", "ServiceCertificate");
            variable.WriteMask = 0U; 
            variable.UserWriteMask = 0U;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // DataType 15 matches the ServiceCertificate entry in GetServiceDescription's output
            // arguments.
            variable.DataType = Opc.Ua.NodeId.Create(15u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = -1;
            variable.AccessLevel = (byte)1U;
            variable.UserAccessLevel = (byte)1U;
            variable.MinimumSamplingInterval = 0.0D;
            variable.Historizing = false;
            // The initial value is ByteString.Empty rather than null, unlike the null string
            // ServiceUri starts with.
            variable.WrappedValue = Variant.From(global::Opc.Ua.ByteString.Empty); 
            
            if (!forInstance)
            {
                variable.ModellingRuleId = new Opc.Ua.NodeId(78u);
            }
            
            return variable;
        }

        /// <summary>
        /// Builds the UserTokenPolicies array property. There is no remap branch, so the NodeId is
        /// 967 for every parent and every forInstance value.
        /// </summary>
        internal static PropertyState<ArrayOf<UserTokenPolicy>> CreateAuthorizationServiceType_UserTokenPolicies(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // StructureBuilder<UserTokenPolicy> is used because each element is a structure rather
            // than a scalar.
            var variable = PropertyState<ArrayOf<UserTokenPolicy>>.With<StructureBuilder<UserTokenPolicy>>(parent);
            variable.SymbolicName = "UserTokenPolicies";
            variable.NodeId = Opc.Ua.NodeId.Create(967u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = Opc.Ua.NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 967u;
            variable.BrowseName = new QualifiedName("UserTokenPolicies", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            variable.DisplayName = new LocalizedText("AuthorizationServiceType_UserTokenPolicies_DisplayName", "", "UserTokenPolicies");
            variable.WriteMask = 0U;
            variable.UserWriteMask = 0U;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create(304u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Rank 1 with ArrayDimensions {0} is the same pairing used for the UserTokenPolicies
            // entry in GetServiceDescription's output arguments.
            variable.ValueRank = 1;
            variable.ArrayDimensions = new uint[]{0};
            variable.AccessLevel = (byte)1U;
            variable.UserAccessLevel = (byte)1U;
            variable.MinimumSamplingInterval = 0.0D;
            variable.Historizing = false;
            // The value starts as an empty structure array, not null, so readers see zero policies
            // until it is populated.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.Empty<UserTokenPolicy>(), false);
            
            if (!forInstance)
            {
                // Modelling rule 80 differs from the 78 given to ServiceUri and
                // ServiceCertificate.
                variable.ModellingRuleId = new Opc.Ua.NodeId(80u);
            }
            
            return variable;
        }

        /// <summary>
        /// Builds the SupportedRoles string-array property. Like UserTokenPolicies it has no remap
        /// branch and gets modelling rule 80, but its element type is string, so it uses
        /// VariantBuilder.
        /// </summary>
        internal static PropertyState<ArrayOf<string>> CreateAuthorizationServiceType_SupportedRoles(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var variable = PropertyState<ArrayOf<string>>.With<VariantBuilder>(parent);
            variable.SymbolicName = "SupportedRoles";
            variable.NodeId = Opc.Ua.NodeId.Create(110u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = Opc.Ua.NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 110u;
            variable.BrowseName = new QualifiedName("SupportedRoles", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            variable.DisplayName = new LocalizedText("AuthorizationServiceType_SupportedRoles_DisplayName", "", "SupportedRoles");
            variable.WriteMask = 0U;
            variable.UserWriteMask = 0U;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create(12u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = 1;
            // ArrayDimensions {0} goes with rank 1, and the initial value is an empty string
            // array.
            variable.ArrayDimensions = new uint[]{0};
            variable.AccessLevel = (byte)1U;
            variable.UserAccessLevel = (byte)1U;
            variable.MinimumSamplingInterval = 0.0D;
            variable.Historizing = false;
            variable.WrappedValue = Variant.From(ArrayOf.Empty<string>());
            // SupportedRoles and the StartRequestToken method are the only nodes in this file
            // marked Draft.
            variable.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Draft;
            
            if (!forInstance)
            {
                variable.ModellingRuleId = new Opc.Ua.NodeId(80u);
            }
            
            return variable;
        }

        /// <summary>
        /// Builds the GetServiceDescription method. It chooses both its own NodeId and the builders
        /// for its argument lists according to whether it is built for an instance under GDS node
        /// 234.
        /// </summary>
        internal static GetServiceDescriptionMethodState CreateAuthorizationServiceType_GetServiceDescription(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var method = new GetServiceDescriptionMethodState(parent);
            method.SymbolicName = "GetServiceDescription";
            method.NodeId = Opc.Ua.NodeId.Create(1004u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // Example: with forInstance true and a parent whose NodeId is GDS 234, the method id
            // 1004 becomes 238. Otherwise it stays 1004.
            if (forInstance && (parent != null))
            {
                if (parent.NodeId == Opc.Ua.NodeId.Create(234u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris))
                {
                    method.NodeId = Opc.Ua.NodeId.Create(238u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }

            // MethodDeclarationId is set to 1004 after any remap. An instance method with NodeId
            // 238 therefore still points back to the declaration on the type.
            method.MethodDeclarationId = Opc.Ua.NodeId.Create(1004u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            method.BrowseName = new QualifiedName("GetServiceDescription", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            method.DisplayName = new LocalizedText("AuthorizationServiceType_GetServiceDescription_DisplayName", "", "GetServiceDescription");
            method.NumericId = 1004u;
            method.WriteMask = 0U;
            method.UserWriteMask = 0U;
            method.ReferenceTypeId = Opc.Ua.NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            // This branch and the input-argument branch below resolve three cases. For an instance
            // under GDS 234, the placeholder argument builders are called with true. For an
            // instance under any other non-null parent, the type-level builders are called with
            // true. Otherwise, meaning a type-level build or a null parent, the type-level
            // builders receive forInstance as given.
            if (forInstance && (parent != null))
            {
                if (parent.NodeId == Opc.Ua.NodeId.Create(234u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris))
                {
                    // The placeholder argument builders receive the method, not the folder, as
                    // their parent.
                    method.CreateOrReplaceOutputArguments(context, context.CreateAuthorizationServicesFolderType_ServiceName_Placeholder_GetServiceDescription_OutputArguments(method, true), false);
                }
                else
                {
                    method.CreateOrReplaceOutputArguments(context, context.CreateAuthorizationServiceType_GetServiceDescription_OutputArguments(method, true), false);
                }
            }
            else
            {
                // On this path a null-parent instance build passes true through forInstance, so
                // the arguments still skip their modelling rule.
                method.CreateOrReplaceOutputArguments(context, context.CreateAuthorizationServiceType_GetServiceDescription_OutputArguments(method, forInstance), false);
            }
            if (forInstance && (parent != null))
            {
                if (parent.NodeId == Opc.Ua.NodeId.Create(234u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris))
                {
                    // This mirrors the output-argument choice above, so inputs and outputs always
                    // come from the same family of builders.
                    method.CreateOrReplaceInputArguments(context, context.CreateAuthorizationServicesFolderType_ServiceName_Placeholder_GetServiceDescription_InputArguments(method, true), false);
                }
                else
                {
                    method.CreateOrReplaceInputArguments(context, context.CreateAuthorizationServiceType_GetServiceDescription_InputArguments(method, true), false);
                }
            }
            else
            {
                method.CreateOrReplaceInputArguments(context, context.CreateAuthorizationServiceType_GetServiceDescription_InputArguments(method, forInstance), false);
            }
            
            // GetServiceDescription gets modelling rule 78, while RequestAccessToken and
            // StartRequestToken get 80.
            if (!forInstance)
            {
                method.ModellingRuleId = new Opc.Ua.NodeId(78u);
            }
            
            return method;
        }

    
        /// <summary>
        /// Builds the three-entry output argument list for GetServiceDescription. Its NodeId 1005
        /// changes to 239 only when it is built for an instance whose parent has NodeId GDS 234.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateAuthorizationServiceType_GetServiceDescription_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = "OutputArguments";
            variable.NodeId = Opc.Ua.NodeId.Create(1005u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (forInstance && (parent != null))
            {
                if (parent.NodeId == Opc.Ua.NodeId.Create(234u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris))
                {
                    variable.NodeId = Opc.Ua.NodeId.Create(239u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }

            variable.TypeDefinitionId = Opc.Ua.NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1005u;
            // The BrowseName uses the base UA namespace rather than the GDS namespace, unlike the
            // nodes above. Argument properties share a browse name with the standard
            // InputArguments and OutputArguments properties.
            variable.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The localization key is empty here, while the InputArguments builder below supplies
            // one.
            variable.DisplayName = new LocalizedText("", "", "OutputArguments");
            variable.WriteMask = 0U;
            variable.UserWriteMask = 0U;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create(296u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = 1;
            // ArrayDimensions {3} equals the number of Argument entries placed in the value below.
            variable.ArrayDimensions = new uint[]{3};
            variable.AccessLevel = (byte)1U;
            variable.UserAccessLevel = (byte)1U;
            variable.MinimumSamplingInterval = 0.0D;
            variable.Historizing = false;
            // The three entries match the three properties built above: ServiceUri with type 12
            // and rank -1, ServiceCertificate with type 15 and rank -1, and UserTokenPolicies with
            // type 304, rank 1 and dimensions {0}. Changing a property's type or rank without
            // changing its entry here would make the two disagree.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[]{new Argument() { Name = "ServiceUri", DataType = Opc.Ua.NodeId.Create(12u, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = -1, ArrayDimensions = default, Description = LocalizedText.Null }, new Argument() { Name = "ServiceCertificate", DataType = Opc.Ua.NodeId.Create(15u, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = -1, ArrayDimensions = default, Description = LocalizedText.Null }, new Argument() { Name = "UserTokenPolicies", DataType = Opc.Ua.NodeId.Create(304u, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = 1, ArrayDimensions = new uint[]{0}, Description = LocalizedText.Null }}), false);
            
            if (!forInstance)
            {
                variable.ModellingRuleId = new Opc.Ua.NodeId(78u);
            }
            
            return variable;
        }

        /// <summary>
        /// Builds GetServiceDescription's input argument list. Its NodeId 960 changes to 958 only
        /// when it is built for an instance whose parent has NodeId GDS 234.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateAuthorizationServiceType_GetServiceDescription_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = "InputArguments";
            variable.NodeId = Opc.Ua.NodeId.Create(960u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (forInstance && (parent != null))
            {
                if (parent.NodeId == Opc.Ua.NodeId.Create(234u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris))
                {
                    variable.NodeId = Opc.Ua.NodeId.Create(958u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }

            variable.TypeDefinitionId = Opc.Ua.NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 960u;
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("AuthorizationServiceType_GetServiceDescription_InputArguments_(1)_DisplayName", "", "InputArguments");
            variable.WriteMask = 0U;
            variable.UserWriteMask = 0U;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create(296u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = 1;
            // ArrayDimensions {0} matches the empty argument list below.
            variable.ArrayDimensions = new uint[]{0};
            variable.AccessLevel = (byte)1U;
            variable.UserAccessLevel = (byte)1U;
            variable.MinimumSamplingInterval = 0.0D;
            variable.Historizing = false;
            // The argument list is empty, so the method takes no inputs.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[]{}), false);

            if (!forInstance)
            {
                variable.ModellingRuleId = new Opc.Ua.NodeId(78u);
            }

            return variable;
        }

        /// <summary>
        /// Builds the RequestAccessToken method. It has no remap branch, so NodeId and
        /// MethodDeclarationId are both 969 on every path, and both argument builders receive
        /// forInstance unchanged.
        /// </summary>
        internal static RequestAccessTokenMethodState CreateAuthorizationServiceType_RequestAccessToken(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var method = new RequestAccessTokenMethodState(parent);
            method.SymbolicName = "RequestAccessToken";
            method.NodeId = Opc.Ua.NodeId.Create(969u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

            method.MethodDeclarationId = Opc.Ua.NodeId.Create(969u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            method.BrowseName = new QualifiedName("RequestAccessToken", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            method.DisplayName = new LocalizedText("AuthorizationServiceType_RequestAccessToken_DisplayName", "", "RequestAccessToken");
            method.NumericId = 969u;
            method.WriteMask = 0U;
            method.UserWriteMask = 0U;
            method.ReferenceTypeId = Opc.Ua.NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            // Inputs are built before outputs here, the reverse of GetServiceDescription. Each
            // call passes the method as parent.
            method.CreateOrReplaceInputArguments(context, context.CreateAuthorizationServiceType_RequestAccessToken_InputArguments(method, forInstance), false);
            method.CreateOrReplaceOutputArguments(context, context.CreateAuthorizationServiceType_RequestAccessToken_OutputArguments(method, forInstance), false);
            
            if (!forInstance)
            {
                // Modelling rule 80 matches UserTokenPolicies and SupportedRoles.
                method.ModellingRuleId = new Opc.Ua.NodeId(80u);
            }
            
            return method;
        }

        /// <summary>
        /// Builds the two-entry input argument list for RequestAccessToken, with fixed NodeId 970
        /// and no remap.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateAuthorizationServiceType_RequestAccessToken_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = "InputArguments";
            variable.NodeId = Opc.Ua.NodeId.Create(970u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = Opc.Ua.NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 970u;
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("", "", "InputArguments");
            variable.WriteMask = 0U;
            variable.UserWriteMask = 0U;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create(296u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = 1;
            // ArrayDimensions {2} equals the two Argument entries in the value below.
            variable.ArrayDimensions = new uint[]{2};
            variable.AccessLevel = (byte)1U;
            variable.UserAccessLevel = (byte)1U;
            variable.MinimumSamplingInterval = 0.0D;
            variable.Historizing = false;
            // IdentityToken is a scalar with base data type 316. ResourceId is a scalar with type
            // 12, the same type as ServiceUri.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[]{new Argument() { Name = "IdentityToken", DataType = Opc.Ua.NodeId.Create(316u, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = -1, ArrayDimensions = default, Description = LocalizedText.Null }, new Argument() { Name = "ResourceId", DataType = Opc.Ua.NodeId.Create(12u, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = -1, ArrayDimensions = default, Description = LocalizedText.Null }}), false);
            
            if (!forInstance)
            {
                variable.ModellingRuleId = new Opc.Ua.NodeId(78u);
            }
            
            return variable;
        }

        /// <summary>
        /// Builds the single-entry output argument list for RequestAccessToken, with fixed NodeId
        /// 971 and no remap.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateAuthorizationServiceType_RequestAccessToken_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = "OutputArguments";
            variable.NodeId = Opc.Ua.NodeId.Create(971u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = Opc.Ua.NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 971u;
            variable.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("", "", "OutputArguments");
            variable.WriteMask = 0U;
            variable.UserWriteMask = 0U;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create(296u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = 1;
            // ArrayDimensions {1} equals the single AccessToken entry below.
            variable.ArrayDimensions = new uint[]{1};
            variable.AccessLevel = (byte)1U;
            variable.UserAccessLevel = (byte)1U;
            variable.MinimumSamplingInterval = 0.0D;
            variable.Historizing = false;
            // AccessToken is returned as a scalar of type 12, the same type used for ServiceUri
            // and ResourceId.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[]{new Argument() { Name = "AccessToken", DataType = Opc.Ua.NodeId.Create(12u, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = -1, ArrayDimensions = default, Description = LocalizedText.Null }}), false);
            
            if (!forInstance)
            {
                // The argument property takes modelling rule 78 even though its method takes 80.
                variable.ModellingRuleId = new Opc.Ua.NodeId(78u);
            }
            
            return variable;
        }

        /// <summary>
        /// Builds the StartRequestToken method with fixed NodeId 95. Like RequestAccessToken it has
        /// no remap, its MethodDeclarationId equals its NodeId, and its argument lists are built
        /// with the same forInstance value.
        /// </summary>
        internal static StartRequestTokenMethodState CreateAuthorizationServiceType_StartRequestToken(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var method = new StartRequestTokenMethodState(parent);
            method.SymbolicName = "StartRequestToken";
            method.NodeId = Opc.Ua.NodeId.Create(95u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

            method.MethodDeclarationId = Opc.Ua.NodeId.Create(95u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            method.BrowseName = new QualifiedName("StartRequestToken", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            method.DisplayName = new LocalizedText("AuthorizationServiceType_StartRequestToken_DisplayName", "", "StartRequestToken");
            method.NumericId = 95u;
            method.WriteMask = 0U;
            method.UserWriteMask = 0U;
            method.ReferenceTypeId = Opc.Ua.NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            // The Draft status is set on the method before its argument properties are attached.
            method.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Draft;
            method.CreateOrReplaceInputArguments(context, context.CreateAuthorizationServiceType_StartRequestToken_InputArguments(method, forInstance), false);
            method.CreateOrReplaceOutputArguments(context, context.CreateAuthorizationServiceType_StartRequestToken_OutputArguments(method, forInstance), false);
            
            if (!forInstance)
            {
                // Modelling rule 80 is set only for the type-level copy, matching
                // RequestAccessToken.
                method.ModellingRuleId = new Opc.Ua.NodeId(80u);
            }
            
            return method;
        }
    }
}
