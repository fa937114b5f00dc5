/*
 * Builds the OPC UA node states that describe method signatures in the GDS namespace. These are
 * the input and output argument lists of three AuthorizationServiceType methods
 * (StartRequestToken, FinishRequestToken and RefreshToken), plus argument lists for two method
 * types. Each argument factory creates a new PropertyState whose value is a fixed array of
 * Argument structures, and whose ArrayDimensions equals the length of that array. The two method
 * factories first configure a method node. They then call the matching input and output factories,
 * passing the method as parent and the same forInstance flag. Every call reads
 * context.NamespaceUris to turn namespace URIs into indexes, and forInstance decides whether
 * modelling rules are attached.
 */
namespace Opc.Ua.Gds
{
    public static partial class OpcUaGdsExtensions
    {
        /// <summary>
        /// Builds the input argument list of StartRequestToken: ResourceId, PolicyId and
        /// RequestorData, in that order. Every attribute comes from a constant except the namespace
        /// indexes. Those depend on where each URI sits in context.NamespaceUris, so two contexts
        /// with differently ordered tables give different NodeId indexes for the same numeric ID
        /// 96.
        /// </summary>
        internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>> CreateAuthorizationServiceType_StartRequestToken_InputArguments(
            this Opc.Ua.ISystemContext context,
            Opc.Ua.NodeState parent,
            bool forInstance = false)
        {
            // The generic arguments tie the property to ArrayOf<Argument>, which is the element
            // type that FromStructure<Argument> supplies further down. The parent passed here is
            // the node this list describes.
            var variable = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>>.With<Opc.Ua.StructureBuilder<Opc.Ua.Argument>>(parent);
            variable.SymbolicName = "InputArguments";
            // NodeId.Create looks up the GDS namespace URI in context.NamespaceUris to get its
            // index. The numeric part 96 is repeated in NumericId two lines down, and the two must
            // stay equal if either is edited.
            variable.NodeId = Opc.Ua.NodeId.Create((uint)96, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // The type definition is resolved against the base UA namespace rather than the GDS
            // one, so its namespace index normally differs from the one in NodeId.
            variable.TypeDefinitionId = Opc.Ua.NodeId.Create((uint)68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 96;
            // The browse name is qualified with the base UA namespace, while the method factories
            // below qualify their browse names with the GDS namespace. GetIndexOrAppend adds the
            // URI to the table when it is absent, so this line can grow context.NamespaceUris as a
            // side effect.
            variable.BrowseName = new Opc.Ua.QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The first argument is an empty string, and only the text InputArguments is supplied.
            // The method display names below pass a non-empty string in that first position
            // instead.
            variable.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "InputArguments");
            // Both write masks are None and both access levels are 1, so this property is built
            // with no writable attributes and read-only value access.
            variable.WriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create((uint)46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create((uint)296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // ValueRank 1 declares a one-dimensional array. ArrayDimensions {3} gives its length,
            // matching the three Argument entries assigned to WrappedValue. Adding or removing an
            // entry means changing this number as well.
            variable.ValueRank = 1;
            variable.ArrayDimensions = new uint[]{3};
            variable.AccessLevel = 1;
            variable.UserAccessLevel = 1;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Entry order is the call signature, because method arguments are matched by position:
            // ResourceId is input 0, PolicyId is 1 and RequestorData is 2. Each entry has
            // ValueRank -1, which declares a scalar, so ArrayDimensions stays default.
            variable.WrappedValue = Opc.Ua.Variant.FromStructure<Opc.Ua.Argument>([ new Opc.Ua.Argument()
            {
                Name = "ResourceId",
                DataType = Opc.Ua.NodeId.Create((uint)12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                ValueRank = -1,
                ArrayDimensions = default,
                Description = Opc.Ua.LocalizedText.Null,
            },
            new Opc.Ua.Argument()
            {
                Name = "PolicyId",
                DataType = Opc.Ua.NodeId.Create((uint)12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                ValueRank = -1,
                ArrayDimensions = default,
                Description = Opc.Ua.LocalizedText.Null,
            },
            new Opc.Ua.Argument()
            {
                Name = "RequestorData",
                DataType = Opc.Ua.NodeId.Create((uint)15, "http://opcfoundation.org/UA/", context.NamespaceUris),
                ValueRank = -1,
                ArrayDimensions = default,
                Description = Opc.Ua.LocalizedText.Null,
            }]);
            // Release status is set on every AuthorizationServiceType node in this file. The two
            // method-type factories at the end do not set it.
            variable.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Draft;

            // With forInstance false, the property is being built for a type definition and
            // receives modelling rule 78. With forInstance true, ModellingRuleId is never
            // assigned.
            if (!forInstance)
            {
                // The uint-only NodeId constructor takes no namespace URI, so this ID sits in
                // namespace index 0 rather than going through the table lookup used above.
                variable.ModellingRuleId = new Opc.Ua.NodeId((uint)78);
            }

            return variable;
        }

        /// <summary>
        /// Builds the StartRequestToken output list, which has two entries: ServiceData then
        /// RequestId. Its NodeId 97 is next to the input list's 96, and NumericId must repeat it.
        /// </summary>
        internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>> CreateAuthorizationServiceType_StartRequestToken_OutputArguments(
            this Opc.Ua.ISystemContext context,
            Opc.Ua.NodeState parent,
            bool forInstance = false)
        {
            var variable = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>>.With<Opc.Ua.StructureBuilder<Opc.Ua.Argument>>(parent);
            variable.SymbolicName = "OutputArguments";
            variable.NodeId = Opc.Ua.NodeId.Create((uint)97, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = Opc.Ua.NodeId.Create((uint)68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 97;
            variable.BrowseName = new Opc.Ua.QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "OutputArguments");
            variable.WriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create((uint)46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create((uint)296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = 1;
            // A length of 2 matches ServiceData and RequestId. Removing RequestId without changing
            // this would leave the declared length out of step with the value.
            variable.ArrayDimensions = new uint[]{2};
            variable.AccessLevel = 1;
            variable.UserAccessLevel = 1;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // RequestId is declared with DataType 14. This is the same DataType as the RequestId
            // input of FinishRequestToken built below, so the value returned here matches that
            // later input. ServiceData shares DataType 15 with the RequestorData input.
            variable.WrappedValue = Opc.Ua.Variant.FromStructure<Opc.Ua.Argument>([ new Opc.Ua.Argument()
            {
                Name = "ServiceData",
                DataType = Opc.Ua.NodeId.Create((uint)15, "http://opcfoundation.org/UA/", context.NamespaceUris),
                ValueRank = -1,
                ArrayDimensions = default,
                Description = Opc.Ua.LocalizedText.Null,
            },
            new Opc.Ua.Argument()
            {
                Name = "RequestId",
                DataType = Opc.Ua.NodeId.Create((uint)14, "http://opcfoundation.org/UA/", context.NamespaceUris),
                ValueRank = -1,
                ArrayDimensions = default,
                Description = Opc.Ua.LocalizedText.Null,
            }]);
            variable.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Draft;

            if (!forInstance)
            {
                variable.ModellingRuleId = new Opc.Ua.NodeId((uint)78);
            }

            return variable;
        }

        /// <summary>
        /// Configures the FinishRequestToken method node, then attaches its argument lists. Because
        /// forInstance is forwarded, a type-definition build gives the method rule 80 and both
        /// argument lists rule 78, while an instance build assigns no rule to any of the three.
        /// </summary>
        internal static FinishRequestTokenMethodState CreateAuthorizationServiceType_FinishRequestToken(
            this Opc.Ua.ISystemContext context,
            Opc.Ua.NodeState parent,
            bool forInstance = false)
        {
            var method = new FinishRequestTokenMethodState(parent);
            method.SymbolicName = "FinishRequestToken";
            // NodeId and MethodDeclarationId are both 98 whatever forInstance is. A node built
            // with forInstance true therefore still names 98 as its declaration.
            method.NodeId = Opc.Ua.NodeId.Create((uint)98, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            method.MethodDeclarationId = Opc.Ua.NodeId.Create((uint)98, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // Unlike the argument properties, the method's browse name is qualified with the GDS
            // namespace. GetIndexOrAppend may add that URI to the table.
            method.BrowseName = new Opc.Ua.QualifiedName("FinishRequestToken", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            // The first argument is a key string,
            // AuthorizationServiceType_FinishRequestToken_DisplayName. The visible text stays
            // FinishRequestToken, and the locale is empty.
            method.DisplayName = new Opc.Ua.LocalizedText("AuthorizationServiceType_FinishRequestToken_DisplayName", string.Empty, "FinishRequestToken");
            method.NumericId = 98;
            method.WriteMask = Opc.Ua.AttributeWriteMask.None;
            method.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            // Reference type 47 differs from the 46 given to every argument property in this file.
            // Method nodes and argument properties are therefore linked to their parents by
            // different reference types.
            method.ReferenceTypeId = Opc.Ua.NodeId.Create((uint)47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Both executable flags are set to true, so no restriction on calling the method is
            // placed by this node's attributes.
            method.Executable = true;
            method.UserExecutable = true;
            method.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Draft;
            // The input list is built before the output list. Each receives this method as its
            // parent and the caller's forInstance value unchanged, so both lists follow the same
            // modelling-rule choice as the method.
            method.CreateOrReplaceInputArguments(context, CreateAuthorizationServiceType_FinishRequestToken_InputArguments(context, method, forInstance));
            method.CreateOrReplaceOutputArguments(context, CreateAuthorizationServiceType_FinishRequestToken_OutputArguments(context, method, forInstance));

            if (!forInstance)
            {
                // The method gets rule 80, while its argument properties receive 78 from their own
                // factories. The two values must not be swapped when editing.
                method.ModellingRuleId = new Opc.Ua.NodeId((uint)80);
            }

            return method;
        }

        /// <summary>
        /// Builds the four FinishRequestToken inputs: RequestId, RequestedRoles, UserIdentityToken
        /// and UserTokenSignature. The NodeId is 99, again mirrored in NumericId.
        /// </summary>
        internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>> CreateAuthorizationServiceType_FinishRequestToken_InputArguments(
            this Opc.Ua.ISystemContext context,
            Opc.Ua.NodeState parent,
            bool forInstance = false)
        {
            var variable = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>>.With<Opc.Ua.StructureBuilder<Opc.Ua.Argument>>(parent);
            variable.SymbolicName = "InputArguments";
            variable.NodeId = Opc.Ua.NodeId.Create((uint)99, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = Opc.Ua.NodeId.Create((uint)68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 99;
            variable.BrowseName = new Opc.Ua.QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "InputArguments");
            variable.WriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create((uint)46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create((uint)296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = 1;
            // A length of 4 counts the four entries listed in WrappedValue below.
            variable.ArrayDimensions = new uint[]{4};
            variable.AccessLevel = 1;
            variable.UserAccessLevel = 1;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // RequestedRoles is the only array input: ValueRank 1 with ArrayDimensions {0}. A 0
            // leaves the length unspecified, so any count of roles, including none, fits the
            // declaration. The other three inputs are scalars.
            variable.WrappedValue = Opc.Ua.Variant.FromStructure<Opc.Ua.Argument>([ new Opc.Ua.Argument()
            {
                Name = "RequestId",
                DataType = Opc.Ua.NodeId.Create((uint)14, "http://opcfoundation.org/UA/", context.NamespaceUris),
                ValueRank = -1,
                ArrayDimensions = default,
                Description = Opc.Ua.LocalizedText.Null,
            },
            new Opc.Ua.Argument()
            {
                Name = "RequestedRoles",
                DataType = Opc.Ua.NodeId.Create((uint)12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                ValueRank = 1,
                ArrayDimensions = new uint[]
                {
                    0
                },
                Description = Opc.Ua.LocalizedText.Null,
            },
            new Opc.Ua.Argument()
            {
                Name = "UserIdentityToken",
                DataType = Opc.Ua.NodeId.Create((uint)316, "http://opcfoundation.org/UA/", context.NamespaceUris),
                ValueRank = -1,
                ArrayDimensions = default,
                Description = Opc.Ua.LocalizedText.Null,
            },
            new Opc.Ua.Argument()
            {
                Name = "UserTokenSignature",
                DataType = Opc.Ua.NodeId.Create((uint)456, "http://opcfoundation.org/UA/", context.NamespaceUris),
                ValueRank = -1,
                ArrayDimensions = default,
                Description = Opc.Ua.LocalizedText.Null,
            }]);
            variable.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Draft;

            if (!forInstance)
            {
                variable.ModellingRuleId = new Opc.Ua.NodeId((uint)78);
            }

            return variable;
        }

        /// <summary>
        /// Builds the four FinishRequestToken outputs, with NodeId 100 mirrored in NumericId. The
        /// shape is identical to the RefreshToken output list further down; only the names of the
        /// third and fourth entries differ.
        /// </summary>
        internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>> CreateAuthorizationServiceType_FinishRequestToken_OutputArguments(
            this Opc.Ua.ISystemContext context,
            Opc.Ua.NodeState parent,
            bool forInstance = false)
        {
            var variable = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>>.With<Opc.Ua.StructureBuilder<Opc.Ua.Argument>>(parent);
            variable.SymbolicName = "OutputArguments";
            variable.NodeId = Opc.Ua.NodeId.Create((uint)100, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = Opc.Ua.NodeId.Create((uint)68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 100;
            variable.BrowseName = new Opc.Ua.QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "OutputArguments");
            variable.WriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create((uint)46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create((uint)296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = 1;
            // A length of 4 covers two token and expiry pairs.
            variable.ArrayDimensions = new uint[]{4};
            variable.AccessLevel = 1;
            variable.UserAccessLevel = 1;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Each token is immediately followed by its expiry. Both tokens use DataType 12 and
            // both expiry times use 13. Since outputs are read by position, index 0 pairs with 1
            // and index 2 pairs with 3.
            variable.WrappedValue = Opc.Ua.Variant.FromStructure<Opc.Ua.Argument>([ new Opc.Ua.Argument()
            {
                Name = "AccessToken",
                DataType = Opc.Ua.NodeId.Create((uint)12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                ValueRank = -1,
                ArrayDimensions = default,
                Description = Opc.Ua.LocalizedText.Null,
            },
            new Opc.Ua.Argument()
            {
                Name = "AccessTokenExpiryTime",
                DataType = Opc.Ua.NodeId.Create((uint)13, "http://opcfoundation.org/UA/", context.NamespaceUris),
                ValueRank = -1,
                ArrayDimensions = default,
                Description = Opc.Ua.LocalizedText.Null,
            },
            new Opc.Ua.Argument()
            {
                Name = "RefreshToken",
                DataType = Opc.Ua.NodeId.Create((uint)12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                ValueRank = -1,
                ArrayDimensions = default,
                Description = Opc.Ua.LocalizedText.Null,
            },
            new Opc.Ua.Argument()
            {
                Name = "RefreshTokenExpiryTime",
                DataType = Opc.Ua.NodeId.Create((uint)13, "http://opcfoundation.org/UA/", context.NamespaceUris),
                ValueRank = -1,
                ArrayDimensions = default,
                Description = Opc.Ua.LocalizedText.Null,
            }]);
            variable.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Draft;

            if (!forInstance)
            {
                variable.ModellingRuleId = new Opc.Ua.NodeId((uint)78);
            }

            return variable;
        }

        /// <summary>
        /// Configures the RefreshToken method node the same way FinishRequestToken is configured.
        /// Its IDs, 64 for the method and 65 and 66 for its lists, are lower than
        /// FinishRequestToken's 98 to 100, so numeric IDs do not follow the order of the code.
        /// </summary>
        internal static RefreshTokenMethodState CreateAuthorizationServiceType_RefreshToken(
            this Opc.Ua.ISystemContext context,
            Opc.Ua.NodeState parent,
            bool forInstance = false)
        {
            var method = new RefreshTokenMethodState(parent);
            method.SymbolicName = "RefreshToken";
            // Both IDs are 64, so the method is its own declaration here as well, whether or not
            // forInstance is set.
            method.NodeId = Opc.Ua.NodeId.Create((uint)64, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            method.MethodDeclarationId = Opc.Ua.NodeId.Create((uint)64, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            method.BrowseName = new Opc.Ua.QualifiedName("RefreshToken", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            method.DisplayName = new Opc.Ua.LocalizedText("AuthorizationServiceType_RefreshToken_DisplayName", string.Empty, "RefreshToken");
            method.NumericId = 64;
            method.WriteMask = Opc.Ua.AttributeWriteMask.None;
            method.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            method.ReferenceTypeId = Opc.Ua.NodeId.Create((uint)47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            method.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Draft;
            // The argument lists are given this method as parent and inherit forInstance, just as
            // in FinishRequestToken.
            method.CreateOrReplaceInputArguments(context, CreateAuthorizationServiceType_RefreshToken_InputArguments(context, method, forInstance));
            method.CreateOrReplaceOutputArguments(context, CreateAuthorizationServiceType_RefreshToken_OutputArguments(context, method, forInstance));

            if (!forInstance)
            {
                // Rule 80 is applied only for a type-definition build, matching the
                // FinishRequestToken method.
                method.ModellingRuleId = new Opc.Ua.NodeId((uint)80);
            }

            return method;
        }

        /// <summary>
        /// Builds the two RefreshToken inputs, ResourceId and CurrentRefreshToken, under NodeId 65.
        /// Both use DataType 12, the type declared for ResourceId in StartRequestToken and for the
        /// refresh token outputs.
        /// </summary>
        internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>> CreateAuthorizationServiceType_RefreshToken_InputArguments(
            this Opc.Ua.ISystemContext context,
            Opc.Ua.NodeState parent,
            bool forInstance = false)
        {
            var variable = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>>.With<Opc.Ua.StructureBuilder<Opc.Ua.Argument>>(parent);
            variable.SymbolicName = "InputArguments";
            variable.NodeId = Opc.Ua.NodeId.Create((uint)65, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = Opc.Ua.NodeId.Create((uint)68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 65;
            variable.BrowseName = new Opc.Ua.QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "InputArguments");
            variable.WriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create((uint)46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create((uint)296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = 1;
            // A length of 2 matches ResourceId and CurrentRefreshToken.
            variable.ArrayDimensions = new uint[]{2};
            variable.AccessLevel = 1;
            variable.UserAccessLevel = 1;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            variable.WrappedValue = Opc.Ua.Variant.FromStructure<Opc.Ua.Argument>([ new Opc.Ua.Argument()
            {
                Name = "ResourceId",
                DataType = Opc.Ua.NodeId.Create((uint)12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                ValueRank = -1,
                ArrayDimensions = default,
                Description = Opc.Ua.LocalizedText.Null,
            },
            new Opc.Ua.Argument()
            {
                Name = "CurrentRefreshToken",
                DataType = Opc.Ua.NodeId.Create((uint)12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                ValueRank = -1,
                ArrayDimensions = default,
                Description = Opc.Ua.LocalizedText.Null,
            }]);
            variable.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Draft;

            if (!forInstance)
            {
                variable.ModellingRuleId = new Opc.Ua.NodeId((uint)78);
            }

            return variable;
        }

        /// <summary>
        /// Builds the RefreshToken outputs under NodeId 66. The four entries have the same
        /// DataTypes and order as FinishRequestToken's outputs, with the third and fourth named
        /// NewRefreshToken and NewRefreshTokenExpiryTime.
        /// </summary>
        internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>> CreateAuthorizationServiceType_RefreshToken_OutputArguments(
            this Opc.Ua.ISystemContext context,
            Opc.Ua.NodeState parent,
            bool forInstance = false)
        {
            var variable = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>>.With<Opc.Ua.StructureBuilder<Opc.Ua.Argument>>(parent);
            variable.SymbolicName = "OutputArguments";
            variable.NodeId = Opc.Ua.NodeId.Create((uint)66, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = Opc.Ua.NodeId.Create((uint)68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 66;
            variable.BrowseName = new Opc.Ua.QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "OutputArguments");
            variable.WriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create((uint)46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create((uint)296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = 1;
            // A length of 4 counts AccessToken, its expiry, NewRefreshToken and its expiry.
            variable.ArrayDimensions = new uint[]{4};
            variable.AccessLevel = 1;
            variable.UserAccessLevel = 1;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Position 2 carries the replacement refresh token, and position 3 carries its expiry
            // with DataType 13.
            variable.WrappedValue = Opc.Ua.Variant.FromStructure<Opc.Ua.Argument>([ new Opc.Ua.Argument()
            {
                Name = "AccessToken",
                DataType = Opc.Ua.NodeId.Create((uint)12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                ValueRank = -1,
                ArrayDimensions = default,
                Description = Opc.Ua.LocalizedText.Null,
            },
            new Opc.Ua.Argument()
            {
                Name = "AccessTokenExpiryTime",
                DataType = Opc.Ua.NodeId.Create((uint)13, "http://opcfoundation.org/UA/", context.NamespaceUris),
                ValueRank = -1,
                ArrayDimensions = default,
                Description = Opc.Ua.LocalizedText.Null,
            },
            new Opc.Ua.Argument()
            {
                Name = "NewRefreshToken",
                DataType = Opc.Ua.NodeId.Create((uint)12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                ValueRank = -1,
                ArrayDimensions = default,
                Description = Opc.Ua.LocalizedText.Null,
            },
            new Opc.Ua.Argument()
            {
                Name = "NewRefreshTokenExpiryTime",
                DataType = Opc.Ua.NodeId.Create((uint)13, "http://opcfoundation.org/UA/", context.NamespaceUris),
                ValueRank = -1,
                ArrayDimensions = default,
                Description = Opc.Ua.LocalizedText.Null,
            }]);
            variable.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Draft;

            if (!forInstance)
            {
                variable.ModellingRuleId = new Opc.Ua.NodeId((uint)78);
            }

            return variable;
        }

        /// <summary>
        /// Builds the output list of GetServiceDescriptionMethodType under NodeId 1007. The entries
        /// are ServiceUri, ServiceCertificate and UserTokenPolicies. Unlike the
        /// AuthorizationServiceType factories, no ReleaseStatus is assigned to this property.
        /// </summary>
        internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>> CreateGetServiceDescriptionMethodType_OutputArguments(
            this Opc.Ua.ISystemContext context,
            Opc.Ua.NodeState parent,
            bool forInstance = false)
        {
            var variable = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>>.With<Opc.Ua.StructureBuilder<Opc.Ua.Argument>>(parent);
            variable.SymbolicName = "OutputArguments";
            variable.NodeId = Opc.Ua.NodeId.Create((uint)1007, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = Opc.Ua.NodeId.Create((uint)68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1007;
            variable.BrowseName = new Opc.Ua.QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "OutputArguments");
            variable.WriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create((uint)46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create((uint)296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = 1;
            // A length of 3 matches the three entries below.
            variable.ArrayDimensions = new uint[]{3};
            variable.AccessLevel = 1;
            variable.UserAccessLevel = 1;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // UserTokenPolicies is an array of open length (ValueRank 1, ArrayDimensions {0}), so
            // zero or more policies satisfy the declaration. ServiceCertificate uses DataType 15,
            // the same as RequestorData and ServiceData.
            variable.WrappedValue = Opc.Ua.Variant.FromStructure<Opc.Ua.Argument>([ new Opc.Ua.Argument()
            {
                Name = "ServiceUri",
                DataType = Opc.Ua.NodeId.Create((uint)12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                ValueRank = -1,
                ArrayDimensions = default,
                Description = Opc.Ua.LocalizedText.Null,
            },
            new Opc.Ua.Argument()
            {
                Name = "ServiceCertificate",
                DataType = Opc.Ua.NodeId.Create((uint)15, "http://opcfoundation.org/UA/", context.NamespaceUris),
                ValueRank = -1,
                ArrayDimensions = default,
                Description = Opc.Ua.LocalizedText.Null,
            },
            new Opc.Ua.Argument()
            {
                Name = "UserTokenPolicies",
                DataType = Opc.Ua.NodeId.Create((uint)304, "http://opcfoundation.org/UA/", context.NamespaceUris),
                ValueRank = 1,
                ArrayDimensions = new uint[]
                {
                    0
                },
                Description = Opc.Ua.LocalizedText.Null,
            }]);

            // The same forInstance rule applies here: rule 78 is set for a type-definition build
            // and left unset otherwise.
            if (!forInstance)
            {
                variable.ModellingRuleId = new Opc.Ua.NodeId((uint)78);
            }

            return variable;
        }

        /// <summary>
        /// Builds the input list of RequestAccessTokenMethodType under NodeId 996, with
        /// IdentityToken then ResourceId. No ReleaseStatus is assigned.
        /// </summary>
        internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>> CreateRequestAccessTokenMethodType_InputArguments(
            this Opc.Ua.ISystemContext context,
            Opc.Ua.NodeState parent,
            bool forInstance = false)
        {
            var variable = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>>.With<Opc.Ua.StructureBuilder<Opc.Ua.Argument>>(parent);
            variable.SymbolicName = "InputArguments";
            variable.NodeId = Opc.Ua.NodeId.Create((uint)996, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = Opc.Ua.NodeId.Create((uint)68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 996;
            variable.BrowseName = new Opc.Ua.QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "InputArguments");
            variable.WriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create((uint)46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create((uint)296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = 1;
            // A length of 2 matches IdentityToken and ResourceId.
            variable.ArrayDimensions = new uint[]{2};
            variable.AccessLevel = 1;
            variable.UserAccessLevel = 1;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // IdentityToken uses DataType 316, the same as the UserIdentityToken input of
            // FinishRequestToken. ResourceId uses 12, as in the other lists.
            variable.WrappedValue = Opc.Ua.Variant.FromStructure<Opc.Ua.Argument>([ new Opc.Ua.Argument()
            {
                Name = "IdentityToken",
                DataType = Opc.Ua.NodeId.Create((uint)316, "http://opcfoundation.org/UA/", context.NamespaceUris),
                ValueRank = -1,
                ArrayDimensions = default,
                Description = Opc.Ua.LocalizedText.Null,
            },
            new Opc.Ua.Argument()
            {
                Name = "ResourceId",
                DataType = Opc.Ua.NodeId.Create((uint)12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                ValueRank = -1,
                ArrayDimensions = default,
                Description = Opc.Ua.LocalizedText.Null,
            }]);

            if (!forInstance)
            {
                variable.ModellingRuleId = new Opc.Ua.NodeId((uint)78);
            }

            return variable;
        }

        /// <summary>
        /// Builds the single-entry output list of RequestAccessTokenMethodType under NodeId 997.
        /// </summary>
        internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>> CreateRequestAccessTokenMethodType_OutputArguments(
            this Opc.Ua.ISystemContext context,
            Opc.Ua.NodeState parent,
            bool forInstance = false)
        {
            var variable = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>>.With<Opc.Ua.StructureBuilder<Opc.Ua.Argument>>(parent);
            variable.SymbolicName = "OutputArguments";
            variable.NodeId = Opc.Ua.NodeId.Create((uint)997, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = Opc.Ua.NodeId.Create((uint)68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 997;
            variable.BrowseName = new Opc.Ua.QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "OutputArguments");
            variable.WriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create((uint)46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create((uint)296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = 1;
            // Even with one entry, the property keeps ValueRank 1 and ArrayDimensions {1}, so the
            // value is a one-element array rather than a scalar.
            variable.ArrayDimensions = new uint[]{1};
            variable.AccessLevel = 1;
            variable.UserAccessLevel = 1;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // AccessToken uses DataType 12, the same type as the AccessToken outputs of
            // FinishRequestToken and RefreshToken.
            variable.WrappedValue = Opc.Ua.Variant.FromStructure<Opc.Ua.Argument>([ new Opc.Ua.Argument()
            {
                Name = "AccessToken",
                DataType = Opc.Ua.NodeId.Create((uint)12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                ValueRank = -1,
                ArrayDimensions = default,
                Description = Opc.Ua.LocalizedText.Null,
            }]);

            if (!forInstance)
            {
                variable.ModellingRuleId = new Opc.Ua.NodeId((uint)78);
            }

            // The property is returned to the caller fully configured.
            return variable;
        }
    }
}
