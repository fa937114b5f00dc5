/*
 * Builds the server-side node objects for the children of the RegistrationAuthorityAdmin
 * well-known role: three properties and six methods. Each factory is an extension on
 * ISystemContext, so NodeIds resolve against that context's namespace table. Each one creates its
 * node under the given parent, fills in the attributes and returns it without adding it to any
 * address space. Each method factory builds its InputArguments property through a companion
 * factory, passing the new method as parent and forwarding forInstance so both nodes agree on
 * whether they get a modelling rule. The forInstance flag decides whether a node is built as a
 * type declaration or as an instance copy.
 */
namespace Opc.Ua.Gds
{
    /// <summary>
    /// Well-known nodes defined in OPC UA GDS
    /// </summary>
    public static partial class OpcUaGdsExtensions
    {
        /// <summary>
        /// Returns the Applications property as a one-dimensional string array that starts empty.
        /// The caller attaches it to parent and owns it afterwards; this method does not register
        /// it anywhere.
        /// </summary>
        internal static PropertyState<ArrayOf<string>>
            CreateWellKnownRole_RegistrationAuthorityAdmin_Applications(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // With(parent) ties the property to its parent before any attribute is set, so later
            // steps that rely on the parent see it already in place.
            var propertyState = PropertyState<ArrayOf<string>>.With(parent);
            propertyState.SymbolicName = "Applications";
            // NodeId.Create maps the GDS namespace URI to its index in context.NamespaceUris, so
            // the same numeric id 1702 becomes a different NodeId on servers whose namespace
            // tables are ordered differently.
            propertyState.NodeId = NodeId.Create(1702, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            propertyState.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // NumericId repeats the identifier used in NodeId; when one of them is changed the
            // other must be changed too, or lookups by numeric id will not match the node.
            propertyState.NumericId = 1702;
            // The BrowseName is qualified with the core UA namespace, not the GDS namespace used
            // for the NodeId. GetIndexOrAppend adds that URI to the table if it is not already
            // there, so this line can grow context.NamespaceUris.
            propertyState.BrowseName = new QualifiedName("Applications",
                context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The first argument is a localization key and the last is the default text shown when
            // no translation for the key is found.
            propertyState.DisplayName = new LocalizedText("RoleType_Applications_DisplayName", string.Empty,
                "Applications");
            // A write mask of zero leaves no attribute writable through the Write service, for any
            // user.
            propertyState.WriteMask = (AttributeWriteMask)0;
            propertyState.UserWriteMask = (AttributeWriteMask)0;
            // NodeId.Create places this numeric reference type in the core UA namespace. The same
            // value is used for every property in this file, while the method nodes use a
            // different one.
            propertyState.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            propertyState.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // A ValueRank of 1 makes the value a one-dimensional array.
            propertyState.ValueRank = 1;
            // A single dimension of 0 declares one dimension of unspecified length, so the array
            // may hold any number of entries.
            propertyState.ArrayDimensions = (ArrayOf<uint>)new uint[1];
            // Access level 1 sets only bit 0 of the mask, which in OPC UA is read access, so
            // clients can read this value but cannot write it.
            propertyState.AccessLevel = (byte)1;
            propertyState.UserAccessLevel = (byte)1;
            propertyState.MinimumSamplingInterval = 0.0;
            propertyState.Historizing = false;
            // The value starts as an empty string array rather than null, so readers get a
            // zero-length array until something fills it.
            propertyState.WrappedValue = Variant.From(ArrayOf.Empty<string>());
            // Every property and method factory in this file sets this same restriction value, 2.
            propertyState.AccessRestrictions = new AccessRestrictionType?((AccessRestrictionType)2);
            // A single role entry is attached. Its permission mask 131071 is 0x1FFFF, so all of
            // the low 17 bits are set for that role.
            propertyState.RolePermissions =
                (ArrayOf<RolePermissionType>)new RolePermissionType[1]
                {
                    new ()
                    {
                        // The role id is built in the core UA namespace through GetIndexOrAppend,
                        // so it resolves on any server whatever its namespace ordering.
                        RoleId = new NodeId(15704U, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                        Permissions = 131071U
                    }
                };
            // Only the type-declaration form, with forInstance false, gets a modelling rule. A
            // node built for an instance is left with none.
            if (!forInstance)
                propertyState.ModellingRuleId = new NodeId(78U);
            return propertyState;
        }

        /// <summary>
        /// Returns the EndpointsExclude property, a scalar Boolean that starts as false.
        /// </summary>
        internal static PropertyState<bool>
            CreateWellKnownRole_RegistrationAuthorityAdmin_EndpointsExclude(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var propertyState = PropertyState<bool>.With(parent);
            propertyState.SymbolicName = "EndpointsExclude";
            // The identifier is 1703, one past Applications; the ids in this file run in sequence
            // from 1702 to 1716.
            propertyState.NodeId = NodeId.Create(1703, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            propertyState.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            propertyState.NumericId = 1703;
            propertyState.BrowseName = new QualifiedName("EndpointsExclude",
                context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            propertyState.DisplayName = new LocalizedText("RoleType_EndpointsExclude_DisplayName", string.Empty,
                "EndpointsExclude");
            propertyState.WriteMask = (AttributeWriteMask)0;
            propertyState.UserWriteMask = (AttributeWriteMask)0;
            propertyState.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Here the data type id is 1 in the core UA namespace, which matches the bool type
            // parameter and the false initial value.
            propertyState.DataType = NodeId.Create(1, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // A ValueRank of -1 makes the value a scalar, so no ArrayDimensions are set for this
            // property.
            propertyState.ValueRank = -1;
            // Access level 3 sets bits 0 and 1, so clients can both read and write this value. It
            // is the only property in this file with write access; the others use 1.
            propertyState.AccessLevel = (byte)3;
            propertyState.UserAccessLevel = (byte)3;
            propertyState.MinimumSamplingInterval = 0.0;
            propertyState.Historizing = false;
            // The initial value must match the declared scalar type. Putting an array here would
            // conflict with ValueRank -1.
            propertyState.WrappedValue = Variant.From(false);
            propertyState.AccessRestrictions = new AccessRestrictionType?((AccessRestrictionType)2);
            propertyState.RolePermissions =
                (ArrayOf<RolePermissionType>)new RolePermissionType[1]
                {
                    new ()
                    {
                        RoleId = new NodeId(15704U, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                        Permissions = 131071U
                    }
                };
            if (!forInstance)
                propertyState.ModellingRuleId = new NodeId(78U);
            return propertyState;
        }

        /// <summary>
        /// Returns the Endpoints property, a one-dimensional array of EndpointType structures that
        /// starts empty.
        /// </summary>
        internal static PropertyState<ArrayOf<EndpointType>>
            CreateWellKnownRole_RegistrationAuthorityAdmin_Endpoints(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var propertyState = PropertyState<ArrayOf<EndpointType>>.With(parent);
            propertyState.SymbolicName = "Endpoints";
            propertyState.NodeId = NodeId.Create(1704, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            propertyState.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            propertyState.NumericId = 1704;
            propertyState.BrowseName = new QualifiedName("Endpoints",
                context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            propertyState.DisplayName = new LocalizedText("RoleType_Endpoints_DisplayName", string.Empty, "Endpoints");
            propertyState.WriteMask = (AttributeWriteMask)0;
            propertyState.UserWriteMask = (AttributeWriteMask)0;
            propertyState.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // The data type id 15528 in the core UA namespace must stay consistent with the
            // EndpointType element type used in the generic argument and in the value.
            propertyState.DataType = NodeId.Create(15528, "http://opcfoundation.org/UA/", context.NamespaceUris);
            propertyState.ValueRank = 1;
            // As with Applications, a single dimension of 0 leaves the array length open.
            propertyState.ArrayDimensions = (ArrayOf<uint>)new uint[1];
            propertyState.AccessLevel = (byte)1;
            propertyState.UserAccessLevel = (byte)1;
            propertyState.MinimumSamplingInterval = 0.0;
            propertyState.Historizing = false;
            // Structured values go through Variant.FromStructure, while the string and bool values
            // above use Variant.From.
            propertyState.WrappedValue = Variant.FromStructure(ArrayOf.Empty<EndpointType>());
            propertyState.AccessRestrictions = new AccessRestrictionType?((AccessRestrictionType)2);
            propertyState.RolePermissions =
                (ArrayOf<RolePermissionType>)new RolePermissionType[1]
                {
                    new ()
                    {
                        RoleId = new NodeId(15704U, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                        Permissions = 131071U
                    }
                };
            if (!forInstance)
                propertyState.ModellingRuleId = new NodeId(78U);
            return propertyState;
        }

        /// <summary>
        /// Returns the AddIdentity method node together with its InputArguments child. The method
        /// node id is 1706, and its arguments use the next id, 1707.
        /// </summary>
        internal static AddIdentityMethodState
            CreateWellKnownRole_RegistrationAuthorityAdmin_AddIdentity(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The typed AddIdentityMethodState is created directly with its parent rather than
            // through a With factory as the properties are.
            var methodState = new AddIdentityMethodState(parent);
            methodState.SymbolicName = "AddIdentity";
            methodState.NodeId = NodeId.Create(1706, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // MethodDeclarationId links this method to the declaration it is based on, resolved in
            // the core UA namespace.
            methodState.MethodDeclarationId = NodeId.Create(15624, "http://opcfoundation.org/UA/", context.NamespaceUris);
            methodState.BrowseName = new QualifiedName("AddIdentity",
                context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            methodState.DisplayName = new LocalizedText("RoleType_AddIdentity_DisplayName", string.Empty, "AddIdentity");
            // NumericId is set as an unsigned value here, and it must stay equal to the id given
            // to NodeId.Create above.
            methodState.NumericId = 1706U;
            methodState.WriteMask = (AttributeWriteMask)0;
            methodState.UserWriteMask = (AttributeWriteMask)0;
            // Methods hang from their parent with reference type 47, while every property in this
            // file uses 46.
            methodState.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Both flags are true, so any user may call the method as far as this node is
            // concerned; the role permissions below still apply.
            methodState.Executable = true;
            methodState.UserExecutable = true;
            methodState.AccessRestrictions = new AccessRestrictionType?((AccessRestrictionType)2);
            // The method gets the same single role entry and the same 0x1FFFF mask as the
            // properties.
            methodState.RolePermissions =
                (ArrayOf<RolePermissionType>)new RolePermissionType[1]
                {
                    new ()
                    {
                        RoleId = new NodeId(15704U, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                        Permissions = 131071U
                    }
                };
            // The argument property is built with methodState as its parent and then attached by
            // CreateOrReplaceInputArguments, which installs it or replaces an existing one.
            // forInstance is passed on so the argument node gets a modelling rule exactly when its
            // method does.
            methodState.CreateOrReplaceInputArguments(context,
                CreateWellKnownRole_RegistrationAuthorityAdmin_AddIdentity_InputArguments(context, methodState,
                    forInstance));
            // The modelling rule is set after the arguments are attached, and the argument factory
            // has already made the same choice for its own node.
            if (!forInstance)
                methodState.ModellingRuleId = new NodeId(78U);
            return methodState;
        }

        /// <summary>
        /// Builds the InputArguments property for AddIdentity: an array that holds exactly one
        /// Argument, named Rule.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>>
            CreateWellKnownRole_RegistrationAuthorityAdmin_AddIdentity_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Parent is the method node passed in by the method factory, so this property belongs
            // to that method.
            var propertyState = PropertyState<ArrayOf<Argument>>.With(parent);
            propertyState.SymbolicName = "InputArguments";
            propertyState.NodeId = NodeId.Create(1707, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            propertyState.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            propertyState.NumericId = 1707;
            propertyState.BrowseName = new QualifiedName("InputArguments",
                context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // Argument properties pass an empty localization key, so only the default text
            // "InputArguments" is displayed.
            propertyState.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            propertyState.WriteMask = (AttributeWriteMask)0;
            propertyState.UserWriteMask = (AttributeWriteMask)0;
            propertyState.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Data type 296 in the core UA namespace is used by every InputArguments property in
            // this file, matching the Argument element type.
            propertyState.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            propertyState.ValueRank = 1;
            // Unlike the data properties, the length is fixed at 1 here, which matches the single
            // entry in the value below.
            propertyState.ArrayDimensions = (ArrayOf<uint>)new uint[1]
            {
                1U
            };
            propertyState.AccessLevel = (byte)1;
            propertyState.UserAccessLevel = (byte)1;
            propertyState.MinimumSamplingInterval = 0.0;
            propertyState.Historizing = false;
            // The value is a one-element Argument array. If an argument is added or removed,
            // ArrayDimensions above must change to match.
            propertyState.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf<Argument>(new Argument[1]
            {
                new ()
                {
                    // Rule is a scalar (ValueRank -1), so its ArrayDimensions are left empty. Its
                    // type id 15634 is resolved in the core UA namespace.
                    Name = "Rule",
                    DataType = NodeId.Create(15634, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = new (),
                    Description = LocalizedText.Null
                }
            }));
            // Only the InputArguments properties set Specification, each to the same value.
            propertyState.Specification = "Part5";
            if (!forInstance)
                propertyState.ModellingRuleId = new NodeId(78U);
            return propertyState;
        }

        /// <summary>
        /// Returns the RemoveIdentity method, id 1708, with its InputArguments child, id 1709. It
        /// is built the same way as AddIdentity.
        /// </summary>
        internal static RemoveIdentityMethodState
            CreateWellKnownRole_RegistrationAuthorityAdmin_RemoveIdentity(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var methodState = new RemoveIdentityMethodState(parent);
            methodState.SymbolicName = "RemoveIdentity";
            // The method id 1708 and NumericId 1708U must change together.
            methodState.NodeId = NodeId.Create(1708, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // The declaration id is 15626, which is a different value from the AddIdentity
            // declaration (15624).
            methodState.MethodDeclarationId = NodeId.Create(15626, "http://opcfoundation.org/UA/", context.NamespaceUris);
            methodState.BrowseName = new QualifiedName("RemoveIdentity",
                context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            methodState.DisplayName = new LocalizedText("RoleType_RemoveIdentity_DisplayName", string.Empty, "RemoveIdentity");
            methodState.NumericId = 1708U;
            methodState.WriteMask = (AttributeWriteMask)0;
            methodState.UserWriteMask = (AttributeWriteMask)0;
            methodState.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            methodState.Executable = true;
            methodState.UserExecutable = true;
            methodState.AccessRestrictions = new AccessRestrictionType?((AccessRestrictionType)2);
            methodState.RolePermissions =
                (ArrayOf<RolePermissionType>)new RolePermissionType[1]
                {
                    new ()
                    {
                        RoleId = new NodeId(15704U, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                        Permissions = 131071U
                    }
                };
            // Builds the arguments under this method and attaches them, forwarding forInstance so
            // the two nodes stay consistent.
            methodState.CreateOrReplaceInputArguments(context,
                CreateWellKnownRole_RegistrationAuthorityAdmin_RemoveIdentity_InputArguments(context, methodState,
                    forInstance));
            if (!forInstance)
                methodState.ModellingRuleId = new NodeId(78U);
            return methodState;
        }

        /// <summary>
        /// Builds the InputArguments for RemoveIdentity. It takes the same single Rule argument as
        /// AddIdentity but has its own node id, 1709.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>>
            CreateWellKnownRole_RegistrationAuthorityAdmin_RemoveIdentity_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var propertyState = PropertyState<ArrayOf<Argument>>.With(parent);
            propertyState.SymbolicName = "InputArguments";
            // Every argument property has a distinct id, even though the browse names repeat
            // across methods.
            propertyState.NodeId = NodeId.Create(1709, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            propertyState.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            propertyState.NumericId = 1709;
            propertyState.BrowseName = new QualifiedName("InputArguments",
                context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            propertyState.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            propertyState.WriteMask = (AttributeWriteMask)0;
            propertyState.UserWriteMask = (AttributeWriteMask)0;
            propertyState.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            propertyState.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            propertyState.ValueRank = 1;
            propertyState.ArrayDimensions = (ArrayOf<uint>)new uint[1]
            {
                1U
            };
            propertyState.AccessLevel = (byte)1;
            propertyState.UserAccessLevel = (byte)1;
            propertyState.MinimumSamplingInterval = 0.0;
            propertyState.Historizing = false;
            // The value holds one scalar argument, which matches the fixed length of 1 set above.
            propertyState.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf<Argument>(new Argument[1]
            {
                new ()
                {
                    // The argument type is the same one AddIdentity uses, so callers pass the same
                    // kind of value to add and to remove.
                    Name = "Rule",
                    DataType = NodeId.Create(15634, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = new (),
                    Description = LocalizedText.Null
                }
            }));
            propertyState.Specification = "Part5";
            if (!forInstance)
                propertyState.ModellingRuleId = new NodeId(78U);
            return propertyState;
        }

        /// <summary>
        /// Returns the AddApplication method, id 1710, with its InputArguments child, id 1711.
        /// </summary>
        internal static AddApplicationMethodState
            CreateWellKnownRole_RegistrationAuthorityAdmin_AddApplication(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var methodState = new AddApplicationMethodState(parent);
            methodState.SymbolicName = "AddApplication";
            methodState.NodeId = NodeId.Create(1710, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // The declaration id is 16176 in the core UA namespace.
            methodState.MethodDeclarationId = NodeId.Create(16176, "http://opcfoundation.org/UA/", context.NamespaceUris);
            methodState.BrowseName = new QualifiedName("AddApplication",
                context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            methodState.DisplayName = new LocalizedText("RoleType_AddApplication_DisplayName", string.Empty,
                "AddApplication");
            methodState.NumericId = 1710U;
            methodState.WriteMask = (AttributeWriteMask)0;
            methodState.UserWriteMask = (AttributeWriteMask)0;
            methodState.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            methodState.Executable = true;
            methodState.UserExecutable = true;
            methodState.AccessRestrictions = new AccessRestrictionType?((AccessRestrictionType)2);
            methodState.RolePermissions =
                (ArrayOf<RolePermissionType>)new RolePermissionType[1]
                {
                    new ()
                    {
                        RoleId = new NodeId(15704U, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                        Permissions = 131071U
                    }
                };
            // The argument property is created under methodState and then installed, with
            // forInstance passed through.
            methodState.CreateOrReplaceInputArguments(context,
                CreateWellKnownRole_RegistrationAuthorityAdmin_AddApplication_InputArguments(context, methodState,
                    forInstance));
            if (!forInstance)
                methodState.ModellingRuleId = new NodeId(78U);
            return methodState;
        }

        /// <summary>
        /// Builds the InputArguments for AddApplication: one scalar string argument named
        /// ApplicationUri.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>>
            CreateWellKnownRole_RegistrationAuthorityAdmin_AddApplication_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var propertyState = PropertyState<ArrayOf<Argument>>.With(parent);
            propertyState.SymbolicName = "InputArguments";
            propertyState.NodeId = NodeId.Create(1711, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            propertyState.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            propertyState.NumericId = 1711;
            propertyState.BrowseName = new QualifiedName("InputArguments",
                context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            propertyState.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            propertyState.WriteMask = (AttributeWriteMask)0;
            propertyState.UserWriteMask = (AttributeWriteMask)0;
            propertyState.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            propertyState.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            propertyState.ValueRank = 1;
            propertyState.ArrayDimensions = (ArrayOf<uint>)new uint[1]
            {
                1U
            };
            propertyState.AccessLevel = (byte)1;
            propertyState.UserAccessLevel = (byte)1;
            propertyState.MinimumSamplingInterval = 0.0;
            propertyState.Historizing = false;
            // The argument array has one entry, which matches ArrayDimensions {1}.
            propertyState.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf<Argument>(new Argument[1]
            {
                new ()
                {
                    // The type id is 12, the same string type as the Applications property, so the
                    // URI passed here is the same kind of value that property holds.
                    Name = "ApplicationUri",
                    DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = new (),
                    Description = LocalizedText.Null
                }
            }));
            propertyState.Specification = "Part5";
            if (!forInstance)
                propertyState.ModellingRuleId = new NodeId(78U);
            return propertyState;
        }

        /// <summary>
        /// Returns the RemoveApplication method, id 1712, with its InputArguments child, id 1713.
        /// </summary>
        internal static RemoveApplicationMethodState
            CreateWellKnownRole_RegistrationAuthorityAdmin_RemoveApplication(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var methodState = new RemoveApplicationMethodState(parent);
            methodState.SymbolicName = "RemoveApplication";
            methodState.NodeId = NodeId.Create(1712, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // The declaration id is 16178, two after AddApplication's 16176.
            methodState.MethodDeclarationId = NodeId.Create(16178, "http://opcfoundation.org/UA/", context.NamespaceUris);
            methodState.BrowseName = new QualifiedName("RemoveApplication",
                context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            methodState.DisplayName = new LocalizedText("RoleType_RemoveApplication_DisplayName", string.Empty,
                "RemoveApplication");
            methodState.NumericId = 1712U;
            methodState.WriteMask = (AttributeWriteMask)0;
            methodState.UserWriteMask = (AttributeWriteMask)0;
            methodState.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            methodState.Executable = true;
            methodState.UserExecutable = true;
            methodState.AccessRestrictions = new AccessRestrictionType?((AccessRestrictionType)2);
            methodState.RolePermissions =
                (ArrayOf<RolePermissionType>)new RolePermissionType[1]
                {
                    new ()
                    {
                        RoleId = new NodeId(15704U, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                        Permissions = 131071U
                    }
                };
            // The arguments are attached under the same forInstance choice as the method.
            methodState.CreateOrReplaceInputArguments(context,
                CreateWellKnownRole_RegistrationAuthorityAdmin_RemoveApplication_InputArguments(context, methodState,
                    forInstance));
            if (!forInstance)
                methodState.ModellingRuleId = new NodeId(78U);
            return methodState;
        }

        /// <summary>
        /// Builds the InputArguments for RemoveApplication, with the same single ApplicationUri
        /// string argument as AddApplication and the node id 1713.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>>
            CreateWellKnownRole_RegistrationAuthorityAdmin_RemoveApplication_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var propertyState = PropertyState<ArrayOf<Argument>>.With(parent);
            propertyState.SymbolicName = "InputArguments";
            propertyState.NodeId = NodeId.Create(1713, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            propertyState.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            propertyState.NumericId = 1713;
            propertyState.BrowseName = new QualifiedName("InputArguments",
                context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            propertyState.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            propertyState.WriteMask = (AttributeWriteMask)0;
            propertyState.UserWriteMask = (AttributeWriteMask)0;
            propertyState.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            propertyState.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            propertyState.ValueRank = 1;
            propertyState.ArrayDimensions = (ArrayOf<uint>)new uint[1]
            {
                1U
            };
            propertyState.AccessLevel = (byte)1;
            propertyState.UserAccessLevel = (byte)1;
            propertyState.MinimumSamplingInterval = 0.0;
            propertyState.Historizing = false;
            propertyState.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf<Argument>(new Argument[1]
            {
                new ()
                {
                    // The scalar ApplicationUri uses the same type id 12 as in AddApplication.
                    Name = "ApplicationUri",
                    DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = new (),
                    Description = LocalizedText.Null
                }
            }));
            propertyState.Specification = "Part5";
            if (!forInstance)
                propertyState.ModellingRuleId = new NodeId(78U);
            return propertyState;
        }

        /// <summary>
        /// Returns the AddEndpoint method, id 1714, with its InputArguments child, id 1715.
        /// </summary>
        internal static AddEndpointMethodState
            CreateWellKnownRole_RegistrationAuthorityAdmin_AddEndpoint(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var methodState = new AddEndpointMethodState(parent);
            methodState.SymbolicName = "AddEndpoint";
            methodState.NodeId = NodeId.Create(1714, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // The declaration id is 16180 in the core UA namespace.
            methodState.MethodDeclarationId = NodeId.Create(16180, "http://opcfoundation.org/UA/", context.NamespaceUris);
            methodState.BrowseName = new QualifiedName("AddEndpoint",
                context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            methodState.DisplayName = new LocalizedText("RoleType_AddEndpoint_DisplayName", string.Empty, "AddEndpoint");
            methodState.NumericId = 1714U;
            methodState.WriteMask = (AttributeWriteMask)0;
            methodState.UserWriteMask = (AttributeWriteMask)0;
            methodState.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            methodState.Executable = true;
            methodState.UserExecutable = true;
            methodState.AccessRestrictions = new AccessRestrictionType?((AccessRestrictionType)2);
            methodState.RolePermissions =
                (ArrayOf<RolePermissionType>)new RolePermissionType[1]
                {
                    new ()
                    {
                        RoleId = new NodeId(15704U, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                        Permissions = 131071U
                    }
                };
            // The companion factory builds the argument node under this method before it is
            // attached.
            methodState.CreateOrReplaceInputArguments(context,
                CreateWellKnownRole_RegistrationAuthorityAdmin_AddEndpoint_InputArguments(context, methodState,
                    forInstance));
            if (!forInstance)
                methodState.ModellingRuleId = new NodeId(78U);
            return methodState;
        }

        /// <summary>
        /// Builds the InputArguments for AddEndpoint: one scalar argument named Endpoint.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>>
            CreateWellKnownRole_RegistrationAuthorityAdmin_AddEndpoint_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var propertyState = PropertyState<ArrayOf<Argument>>.With(parent);
            propertyState.SymbolicName = "InputArguments";
            propertyState.NodeId = NodeId.Create(1715, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            propertyState.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            propertyState.NumericId = 1715;
            propertyState.BrowseName = new QualifiedName("InputArguments",
                context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            propertyState.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            propertyState.WriteMask = (AttributeWriteMask)0;
            propertyState.UserWriteMask = (AttributeWriteMask)0;
            propertyState.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            propertyState.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            propertyState.ValueRank = 1;
            propertyState.ArrayDimensions = (ArrayOf<uint>)new uint[1]
            {
                1U
            };
            propertyState.AccessLevel = (byte)1;
            propertyState.UserAccessLevel = (byte)1;
            propertyState.MinimumSamplingInterval = 0.0;
            propertyState.Historizing = false;
            propertyState.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf<Argument>(new Argument[1]
            {
                new ()
                {
                    // Endpoint uses type id 15528, the same type as the elements of the Endpoints
                    // property, so one endpoint matches one entry of that array.
                    Name = "Endpoint",
                    DataType = NodeId.Create(15528, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = new (),
                    Description = LocalizedText.Null
                }
            }));
            propertyState.Specification = "Part5";
            if (!forInstance)
                propertyState.ModellingRuleId = new NodeId(78U);
            return propertyState;
        }

        /// <summary>
        /// Returns the RemoveEndpoint method, id 1716, together with its InputArguments child.
        /// </summary>
        internal static RemoveEndpointMethodState
            CreateWellKnownRole_RegistrationAuthorityAdmin_RemoveEndpoint(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var methodState = new RemoveEndpointMethodState(parent);
            methodState.SymbolicName = "RemoveEndpoint";
            methodState.NodeId = NodeId.Create(1716, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // The declaration id is 16182, two after AddEndpoint's 16180.
            methodState.MethodDeclarationId = NodeId.Create(16182, "http://opcfoundation.org/UA/", context.NamespaceUris);
            methodState.BrowseName = new QualifiedName("RemoveEndpoint",
                context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            methodState.DisplayName = new LocalizedText("RoleType_RemoveEndpoint_DisplayName", string.Empty,
                "RemoveEndpoint");
            methodState.NumericId = 1716U;
            methodState.WriteMask = (AttributeWriteMask)0;
            methodState.UserWriteMask = (AttributeWriteMask)0;
            methodState.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            methodState.Executable = true;
            methodState.UserExecutable = true;
            methodState.AccessRestrictions = new AccessRestrictionType?((AccessRestrictionType)2);
            methodState.RolePermissions =
                (ArrayOf<RolePermissionType>)new RolePermissionType[1]
                {
                    new ()
                    {
                        RoleId = new NodeId(15704U, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")),
                        Permissions = 131071U
                    }
                };
            // The argument factory receives the same context, this method as parent, and the
            // forInstance flag.
            methodState.CreateOrReplaceInputArguments(context,
                CreateWellKnownRole_RegistrationAuthorityAdmin_RemoveEndpoint_InputArguments(context, methodState,
                    forInstance));
            // As in every factory here, the modelling rule is set only when building the type
            // declaration form.
            if (!forInstance)
                methodState.ModellingRuleId = new NodeId(78U);
            return methodState;
        }
    }
}
