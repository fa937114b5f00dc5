/*
 * Builds in-memory node states for the argument properties of three token methods (start request,
 * finish request and refresh) and for an abstract audit event type with some of its event
 * properties. Each builder takes an ISystemContext whose NamespaceUris table turns the fixed
 * numeric ids and namespace URIs into node ids and browse-name indexes, and each call returns a
 * new node. The argument and event property builders hang their node under a parent supplied by
 * the caller. The audit event type builder creates its own root node and passes itself as the
 * parent to each child builder, in a fixed order. Its forInstance flag is passed unchanged to
 * every child, and it decides whether modelling-rule and type-hierarchy markers are set.
 */
namespace Opc.Ua.Gds
{
    /// <summary>
    /// Extension methods that create the nodes defined in the NodeSet file.
    /// </summary>
    public static partial class OpcUaGdsExtensions
    {
        #region Method Argument Constructors
        /// <summary>
        /// Creates a new Variable.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateStartRequestTokenMethodType_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The property holds an array of structured Argument values, so StructureBuilder of
            // Argument is the builder type here, unlike the VariantBuilder used further down for
            // the scalar event properties that hold one built-in value each.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "InputArguments";
            // The node id is in the GDS namespace, while the browse name below uses the base UA
            // namespace index. Both are resolved through context.NamespaceUris at call time, so
            // two contexts whose tables list the URIs in different orders get different namespace
            // indexes for the same node.
            variable.NodeId = NodeId.Create(102, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // NumericId repeats the identifier passed to NodeId.Create above (102 in both places),
            // so a change to one must be made to the other.
            variable.NumericId = 102;
            // GetIndexOrAppend adds the base UA URI to the context's namespace table when it is
            // absent, so building this node can change state that other nodes built with the same
            // context also rely on.
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // ValueRank 1 declares a one-dimensional array. The dimension below fixes its length
            // at 3, one slot for each Argument in the value, so adding or removing an argument
            // means updating that count as well.
            variable.ValueRank = 1;
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[] { 3 };
            // Both access levels allow only reads of the current value, and both write masks are
            // None. The argument list and the node's attributes are therefore read-only through
            // this node.
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0D;
            variable.Historizing = false;
            // The array order is the method's positional signature: index 0 ResourceId, 1
            // PolicyId, 2 RequestorData. The first two use type id 12 and the third uses id 15,
            // all from the base namespace, and each is a scalar with no dimensions and a null
            // description.
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]
            {
                new Argument {
                    Name = "ResourceId",
                    DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument {
                    Name = "PolicyId",
                    DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument {
                    Name = "RequestorData",
                    DataType = NodeId.Create(15, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);
            // Draft matches the status set on the other argument properties and on the audit event
            // type further down.
            variable.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Draft;

            // A type-definition build (forInstance false) tags the property Mandatory, so every
            // instance of the owning method must carry it. An instance build attaches no modelling
            // rule.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates a new Variable.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateStartRequestTokenMethodType_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "OutputArguments";
            // Id 103 is distinct from every other id in this file. Two builders sharing one id
            // would produce clashing nodes in the same namespace.
            variable.NodeId = NodeId.Create(103, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 103;
            variable.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = 1;
            // Length 2 counts the two outputs below, ServiceData and RequestId.
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[] { 2 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0D;
            variable.Historizing = false;
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]
            {
                new Argument {
                    // Outputs in order are ServiceData (type id 15) and RequestId (type id 14).
                    // The RequestId output has the same name and type id as the first input of the
                    // finish-request arguments.
                    Name = "ServiceData",
                    DataType = NodeId.Create(15, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument {
                    Name = "RequestId",
                    DataType = NodeId.Create(14, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);
            // Same release status as the input arguments of this method.
            variable.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Draft;

            // Same rule as the other builders: the Mandatory modelling rule is set only when
            // building for a type definition.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates a new Variable.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateFinishRequestTokenMethodType_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "InputArguments";
            // Id 105 in the GDS namespace. The browse name still comes from the base UA namespace,
            // as it does for every argument property here.
            variable.NodeId = NodeId.Create(105, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 105;
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = 1;
            // Length 4 counts RequestId, RequestedRoles, UserIdentityToken and UserTokenSignature
            // below.
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[] { 4 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0D;
            variable.Historizing = false;
            // RequestedRoles is the only argument in this file declared as an array: ValueRank 1
            // with ArrayDimensions {0}. Under the OPC UA convention a 0 dimension leaves the
            // length unspecified, so a caller may pass any number of role strings (type id 12).
            // The last two inputs are scalars of type ids 316 and 456.
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]
            {
                new Argument {
                    // RequestId comes first and uses type id 14, the same as the RequestId output
                    // of the start-request method.
                    Name = "RequestId",
                    DataType = NodeId.Create(14, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument {
                    Name = "RequestedRoles",
                    DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = 1,
                    ArrayDimensions = (ArrayOf<uint>)new uint[] { 0 },
                    Description = LocalizedText.Null
                },
                new Argument {
                    Name = "UserIdentityToken",
                    DataType = NodeId.Create(316, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument {
                    Name = "UserTokenSignature",
                    DataType = NodeId.Create(456, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);
            // Marked Draft like the other argument properties.
            variable.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Draft;

            // Without the Mandatory rule in a type build, instances of the method would not be
            // required to expose this argument list.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates a new Variable.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateFinishRequestTokenMethodType_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "OutputArguments";
            // Id 106 is used both here and in NumericId below.
            variable.NodeId = NodeId.Create(106, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 106;
            variable.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = 1;
            // Length 4 covers two token and expiry pairs.
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[] { 4 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0D;
            variable.Historizing = false;
            // Positions 0 and 2 are tokens of type id 12, and positions 1 and 3 are their expiry
            // times of type id 13. Position for position, this layout has the same types as the
            // refresh method's outputs; only the names of the last two entries differ.
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]
            {
                new Argument {
                    // AccessToken has the same name and type id as the first output of the refresh
                    // method, so both methods give the access token at index 0.
                    Name = "AccessToken",
                    DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument {
                    Name = "AccessTokenExpiryTime",
                    DataType = NodeId.Create(13, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument {
                    Name = "RefreshToken",
                    DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument {
                    Name = "RefreshTokenExpiryTime",
                    DataType = NodeId.Create(13, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);
            // Draft, like the other argument properties.
            variable.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Draft;

            // The Mandatory rule is set only for a type build.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates a new Variable.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateRefreshTokenMethodType_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // This is the first of the refresh method's two argument builders. It follows the same
            // pattern as the request methods, with different ids and argument lists.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "InputArguments";
            // Id 71 in the GDS namespace, shared with NumericId below.
            variable.NodeId = NodeId.Create(71, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 71;
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = 1;
            // Length 2 covers ResourceId and CurrentRefreshToken.
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[] { 2 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0D;
            variable.Historizing = false;
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]
            {
                new Argument {
                    // ResourceId has the same name and type id 12 as the first start-request
                    // input. CurrentRefreshToken, also type id 12, has the same type as the
                    // RefreshToken output of the finish-request method.
                    Name = "ResourceId",
                    DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument {
                    Name = "CurrentRefreshToken",
                    DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);
            // Draft, like the other argument properties.
            variable.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Draft;

            // Instance builds skip the modelling rule.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates a new Variable.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateRefreshTokenMethodType_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = "OutputArguments";
            // Id 72, also stored in NumericId below.
            variable.NodeId = NodeId.Create(72, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 72;
            variable.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = 1;
            // Length 4 covers the four outputs below.
            variable.ArrayDimensions = (ArrayOf<uint>)new uint[] { 4 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0D;
            variable.Historizing = false;
            // This has the same four-slot type layout as the finish-request outputs: token,
            // expiry, token, expiry. Here the third and fourth entries are named NewRefreshToken
            // and NewRefreshTokenExpiryTime.
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]
            {
                new Argument {
                    // Index 0 returns the access token as type id 12, and index 1 returns its
                    // expiry as type id 13.
                    Name = "AccessToken",
                    DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument {
                    Name = "AccessTokenExpiryTime",
                    DataType = NodeId.Create(13, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument {
                    Name = "NewRefreshToken",
                    DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument {
                    Name = "NewRefreshTokenExpiryTime",
                    DataType = NodeId.Create(13, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);
            // Draft, like the other argument properties.
            variable.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Draft;

            // The Mandatory rule is set only when the property belongs to a type definition.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }
        #endregion

        #region AuditEvent Type Constructors
        /// <summary>
        /// Creates a new AuditEvent type.
        /// </summary>
        internal static BaseObjectTypeState CreateAccessTokenRequestedAuditEventType(
            this ISystemContext context,
            bool forInstance = false)
        {
            // Unlike the property builders, the type node takes no parent. It becomes the parent
            // of every child created below, so it must exist before any child builder runs.
            BaseObjectTypeState type = new BaseObjectTypeState();

            type.SymbolicName = "AccessTokenRequestedAuditEventType";
            // Id 111 in the GDS namespace. Unlike its child properties, the type's browse name
            // also uses the GDS namespace index, which GetIndexOrAppend adds to the context table
            // if it is missing.
            type.NodeId = Opc.Ua.NodeId.Create(111, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            type.BrowseName = new QualifiedName("AccessTokenRequestedAuditEventType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            // The display name carries a non-empty key together with its text, whereas the
            // argument properties use an empty key.
            type.DisplayName = new LocalizedText("AccessTokenRequestedAuditEventType_DisplayName", string.Empty, "AccessTokenRequestedAuditEventType");
            type.WriteMask = AttributeWriteMask.None;
            type.UserWriteMask = AttributeWriteMask.None;
            // The supertype id is resolved from the base UA namespace. IsAbstract true means this
            // type cannot be instantiated directly; only concrete subtypes can.
            type.SuperTypeId = Opc.Ua.NodeId.Create(2127, "http://opcfoundation.org/UA/", context.NamespaceUris);
            type.IsAbstract = true;
            type.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Draft;
            type.Specification = "Part12";

            // There are two role entries, each pairing a role node id from the base namespace with
            // a permission bitmask. The PermissionType flags are OR-ed together and cast to uint
            // because Permissions is stored as a plain integer. The second role has the same
            // rights as the first, plus ReceiveEvents.
            type.RolePermissions = (ArrayOf<RolePermissionType>)new RolePermissionType[]
            {
                new RolePermissionType {
                    RoleId = NodeId.Create(15644, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    Permissions = (uint)(PermissionType.Browse | PermissionType.Read)
                },
                new RolePermissionType {
                    RoleId = NodeId.Create(15704, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    Permissions = (uint)(PermissionType.Browse | PermissionType.Read | PermissionType.ReceiveEvents)
                }
            };

            // The fifteen children are added in this fixed order. Each one is built with this type
            // as its parent and with the caller's forInstance flag, so all of them follow the same
            // modelling-rule choice.
            type.AddChild(CreateAccessTokenRequestedAuditEventType_EventId(context, type, forInstance));
            type.AddChild(CreateAccessTokenRequestedAuditEventType_EventType(context, type, forInstance));
            type.AddChild(CreateAccessTokenRequestedAuditEventType_SourceNode(context, type, forInstance));
            type.AddChild(CreateAccessTokenRequestedAuditEventType_SourceName(context, type, forInstance));
            type.AddChild(CreateAccessTokenRequestedAuditEventType_Time(context, type, forInstance));
            type.AddChild(CreateAccessTokenRequestedAuditEventType_ReceiveTime(context, type, forInstance));
            type.AddChild(CreateAccessTokenRequestedAuditEventType_Message(context, type, forInstance));
            type.AddChild(CreateAccessTokenRequestedAuditEventType_Severity(context, type, forInstance));
            type.AddChild(CreateAccessTokenRequestedAuditEventType_ActionTimeStamp(context, type, forInstance));
            type.AddChild(CreateAccessTokenRequestedAuditEventType_Status(context, type, forInstance));
            type.AddChild(CreateAccessTokenRequestedAuditEventType_ServerId(context, type, forInstance));
            type.AddChild(CreateAccessTokenRequestedAuditEventType_ClientAuditEntryId(context, type, forInstance));
            type.AddChild(CreateAccessTokenRequestedAuditEventType_ClientUserId(context, type, forInstance));
            type.AddChild(CreateAccessTokenRequestedAuditEventType_MethodId(context, type, forInstance));
            type.AddChild(CreateAccessTokenRequestedAuditEventType_InputArguments(context, type, forInstance));

            // Only a type-definition build marks the node as part of the type hierarchy. An
            // instance build leaves the property at its default.
            if (!forInstance)
            {
                type.IsPartOfTypeHierarchy = true;
            }

            return type;
        }
        #endregion

        #region AccessTokenRequestedAuditEventType
        /// <summary>
        /// Creates a new Variable.
        /// </summary>
        internal static PropertyState<ByteString> CreateAccessTokenRequestedAuditEventType_EventId(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // A scalar ByteString property, so VariantBuilder is the builder type rather than a
            // StructureBuilder.
            PropertyState<ByteString> variable = PropertyState<ByteString>.With<VariantBuilder>(parent);

            variable.SymbolicName = "EventId";
            // Event property ids rise by one in the order of the AddChild calls: EventId 1000219,
            // EventType 1000220, SourceNode 1000221, SourceName 1000222. NumericId repeats each
            // value.
            variable.NodeId = NodeId.Create(1000219, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1000219;
            // As with the argument properties, the browse name uses the base UA namespace index,
            // not the GDS index used by the parent type.
            variable.BrowseName = new QualifiedName("EventId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The display-name key starts with BaseEventType rather than this audit type's name.
            variable.DisplayName = new LocalizedText("BaseEventType_EventId_DisplayName", string.Empty, "EventId");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(15, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // The value is scalar, so no ArrayDimensions are set, unlike the argument properties.
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0D;
            variable.Historizing = false;
            // The initial value is an empty ByteString, which matches the declared data type id
            // 15.
            variable.WrappedValue = Variant.From(ByteString.Empty);

            // When building for a type definition the event property is Mandatory; otherwise no
            // modelling rule is attached.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates a new Variable.
        /// </summary>
        internal static PropertyState<NodeId> CreateAccessTokenRequestedAuditEventType_EventType(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Scalar NodeId property built the same way as EventId.
            PropertyState<NodeId> variable = PropertyState<NodeId>.With<VariantBuilder>(parent);

            variable.SymbolicName = "EventType";
            // Id 1000220, one above EventId.
            variable.NodeId = NodeId.Create(1000220, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1000220;
            variable.BrowseName = new QualifiedName("EventType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("BaseEventType_EventType_DisplayName", string.Empty, "EventType");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // EventType and SourceNode both declare data type id 17 and both start as NodeId.Null,
            // which matches the PropertyState of NodeId type.
            variable.DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0D;
            variable.Historizing = false;
            variable.WrappedValue = Variant.From(NodeId.Null);

            // Same forInstance rule as the other event properties.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates a new Variable.
        /// </summary>
        internal static PropertyState<NodeId> CreateAccessTokenRequestedAuditEventType_SourceNode(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // SourceNode is built exactly like EventType; only its names and id 1000221 differ.
            PropertyState<NodeId> variable = PropertyState<NodeId>.With<VariantBuilder>(parent);

            variable.SymbolicName = "SourceNode";
            variable.NodeId = NodeId.Create(1000221, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1000221;
            variable.BrowseName = new QualifiedName("SourceNode", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("BaseEventType_SourceNode_DisplayName", string.Empty, "SourceNode");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0D;
            variable.Historizing = false;
            // Starts as NodeId.Null, like EventType.
            variable.WrappedValue = Variant.From(NodeId.Null);

            // In a type build SourceNode is Mandatory; an instance build attaches no modelling
            // rule.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Creates a new Variable.
        /// </summary>
        internal static PropertyState<string> CreateAccessTokenRequestedAuditEventType_SourceName(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // A scalar string property, the last of the event properties built in this file.
            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(parent);

            variable.SymbolicName = "SourceName";
            // Id 1000222, one above SourceNode.
            variable.NodeId = NodeId.Create(1000222, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1000222;
            variable.BrowseName = new QualifiedName("SourceName", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("BaseEventType_SourceName_DisplayName", string.Empty, "SourceName");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Data type id 12 matches the string value type of this PropertyState.
            variable.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = ValueRanks.Scalar;
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0D;
            variable.Historizing = false;
            // The null is cast to string so that the string overload of Variant.From is chosen;
            // the variable therefore starts with a null string value.
            variable.WrappedValue = Variant.From((string)null);

            // Same forInstance rule as every other property here: Mandatory only for a
            // type-definition build.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }
        #endregion
    }
}
