/*
 * Builds, as NodeState objects, the DirectoryType object type of the GDS information model and the
 * child nodes it owns: an Applications folder, several methods, and the InputArguments and
 * OutputArguments properties of those methods. CreateDirectoryType creates the type node and
 * passes itself as parent to one factory per child. The method factories pass the method node as
 * parent to their property factories, so the tree is built top-down. Every factory shares the same
 * ISystemContext, whose NamespaceUris table turns namespace URIs into indexes, and the same
 * forInstance flag, which chooses between a type declaration (Mandatory modelling rules,
 * type-hierarchy marker) and an instance (access restrictions and role permissions on three
 * methods).
 */
using Opc.Ua;

namespace Opc.Ua.Gds
{
    /// <summary>
    /// Creates the nodes of the directory part of the information model.
    /// </summary>
    public static partial class OpcUaGdsExtensions
    {
        /// <summary>
        /// Creates the DirectoryType node with its children.
        /// </summary>
        internal static BaseObjectTypeState CreateDirectoryType(this ISystemContext context, bool forInstance = false)
        {
            // The type node derives from FolderType and is not abstract, so it can be instantiated
            // directly and its instances behave as folders. A WriteMask and UserWriteMask of None
            // keep clients from writing any of its attributes. The BrowseName uses the index that
            // GetIndexOrAppend returns for the GDS namespace URI, adding the URI to the context's
            // table if it is absent. The node id is resolved through the same table. The
            // DisplayName carries a resource key and an empty locale next to its default text.
            BaseObjectTypeState baseObjectType = new BaseObjectTypeState
            {
                SymbolicName = "DirectoryType",
                NodeId = NodeId.Create(13u, Namespaces.OpcUaGds, context.NamespaceUris),
                BrowseName = new QualifiedName("DirectoryType", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUaGds)),
                DisplayName = new LocalizedText("DirectoryType_DisplayName", string.Empty, "DirectoryType"),
                WriteMask = AttributeWriteMask.None,
                UserWriteMask = AttributeWriteMask.None,
                SuperTypeId = NodeId.Create(Opc.Ua.ObjectTypes.FolderType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                IsAbstract = false
            };

            // Each child factory gets this type node as parent and the caller's forInstance flag
            // unchanged, so every child is built in the same mode as the type. The children become
            // components of the type in the order of these calls.
            baseObjectType.AddChild(CreateDirectoryType_Applications(context, baseObjectType, forInstance));
            baseObjectType.AddChild(CreateDirectoryType_FindApplications(context, baseObjectType, forInstance));
            baseObjectType.AddChild(CreateDirectoryType_RegisterApplication(context, baseObjectType, forInstance));
            baseObjectType.AddChild(CreateDirectoryType_UpdateApplication(context, baseObjectType, forInstance));
            baseObjectType.AddChild(CreateDirectoryType_UnregisterApplication(context, baseObjectType, forInstance));
            baseObjectType.AddChild(CreateDirectoryType_GetApplication(context, baseObjectType, forInstance));
            baseObjectType.AddChild(CreateDirectoryType_QueryApplications(context, baseObjectType, forInstance));
            baseObjectType.AddChild(CreateDirectoryType_QueryServers(context, baseObjectType, forInstance));

            // Only the type declaration is marked as part of the type hierarchy; a copy built for
            // an instance does not set IsPartOfTypeHierarchy here.
            if (!forInstance)
            {
                baseObjectType.IsPartOfTypeHierarchy = true;
            }

            // The returned node owns all the children added above; the caller decides where to
            // place it in an address space.
            return baseObjectType;
        }

        /// <summary>
        /// Creates the Applications folder of the DirectoryType.
        /// </summary>
        internal static FolderState CreateDirectoryType_Applications(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // The folder is a HasComponent child of its parent, typed as FolderType, with id 14 in
            // the GDS namespace used for both NodeId and NumericId so the two agree. EventNotifier
            // None means it is not flagged as a source of events, and both write masks forbid
            // attribute writes.
            FolderState folder = new FolderState(parent)
            {
                SymbolicName = "Applications",
                NodeId = NodeId.Create(14u, Namespaces.OpcUaGds, context.NamespaceUris),
                TypeDefinitionId = NodeId.Create(Opc.Ua.ObjectTypes.FolderType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                BrowseName = new QualifiedName("Applications", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUaGds)),
                DisplayName = new LocalizedText("DirectoryType_Applications_DisplayName", string.Empty, "Applications"),
                NumericId = 14u,
                WriteMask = AttributeWriteMask.None,
                UserWriteMask = AttributeWriteMask.None,
                ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                EventNotifier = EventNotifiers.None
            };

            // For a type declaration the folder gets the Mandatory modelling rule, so every
            // instance of the type must carry an Applications child. An instance copy gets no
            // modelling rule. The modelling rule is created with new NodeId from a bare number,
            // which places it in the core namespace.
            if (!forInstance)
            {
                folder.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return folder;
        }

        /// <summary>
        /// Creates the FindApplications method of the DirectoryType.
        /// </summary>
        internal static FindApplicationsMethodState CreateDirectoryType_FindApplications(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // NodeId and MethodDeclarationId share id 15, so the method node declared on the type
            // names itself as its own declaration. NumericId repeats the same number. Executable
            // and UserExecutable are both true, so the node's attributes do not block calls. A
            // HasComponent reference ties the method to its parent.
            FindApplicationsMethodState method = new FindApplicationsMethodState(parent)
            {
                SymbolicName = "FindApplications",
                NodeId = NodeId.Create(15u, Namespaces.OpcUaGds, context.NamespaceUris),
                MethodDeclarationId = NodeId.Create(15u, Namespaces.OpcUaGds, context.NamespaceUris),
                BrowseName = new QualifiedName("FindApplications", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUaGds)),
                DisplayName = new LocalizedText("DirectoryType_FindApplications_DisplayName", string.Empty, "FindApplications"),
                NumericId = 15u,
                WriteMask = AttributeWriteMask.None,
                UserWriteMask = AttributeWriteMask.None,
                ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                Executable = true,
                UserExecutable = true
            };

            // Both argument properties are built with this method as their parent before they are
            // attached. Inputs are attached first, then outputs. The value assignment below works
            // on the output property attached here.
            method.CreateOrReplaceInputArguments(context, CreateDirectoryType_FindApplications_InputArguments(context, method, forInstance), false);
            method.CreateOrReplaceOutputArguments(context, CreateDirectoryType_FindApplications_OutputArguments(context, method, forInstance), false);

            // The output-argument property's Value is set a second time.
            // CreateOrReplaceOutputArguments is called with null rather than a new property. The
            // value is a one-element array that matches, field for field, the Applications
            // argument that CreateDirectoryType_FindApplications_OutputArguments already stored in
            // the property's WrappedValue.
            method.CreateOrReplaceOutputArguments(context, null, false).Value = ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument()
                {
                    // Applications is a one-dimensional array of the GDS data type with numeric id
                    // 1. An ArrayDimensions entry of 0 leaves the array length open, so the call
                    // may return any number of elements, including none.
                    Name = "Applications",
                    DataType = NodeId.Create(1u, Namespaces.OpcUaGds, context.NamespaceUris),
                    ValueRank = ValueRanks.OneDimension,
                    ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 0 }),
                    Description = LocalizedText.Null
                }
            });

            // As for the folder, only the type declaration receives the Mandatory modelling rule;
            // an instance copy of FindApplications has none.
            if (!forInstance)
            {
                method.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return method;
        }

        /// <summary>
        /// Creates the input arguments of the FindApplications method.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectoryType_FindApplications_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Creates a property whose value is an array of Argument structures, using
            // StructureBuilder<Argument> as its builder and the given node as parent. The
            // attributes are then set one by one, with ids 16 for both NodeId and NumericId.
            PropertyState<ArrayOf<Argument>> propertyState = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            propertyState.SymbolicName = "InputArguments";
            propertyState.NodeId = NodeId.Create(16u, Namespaces.OpcUaGds, context.NamespaceUris);
            propertyState.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.NumericId = 16u;
            // The BrowseName is qualified with the core OPC UA namespace instead of the GDS one,
            // because InputArguments is the standard property name that clients look for on a
            // method. The node id itself still lives in the GDS namespace. The DisplayName has no
            // resource key, only its default text.
            propertyState.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            propertyState.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            propertyState.WriteMask = AttributeWriteMask.None;
            propertyState.UserWriteMask = AttributeWriteMask.None;
            // HasProperty links the property to its method, and its DataType is the core Argument
            // structure, so the value is read as argument descriptions.
            propertyState.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // ValueRank OneDimension with ArrayDimensions of {1} describes an array of exactly one
            // element, which matches the single Argument stored below.
            propertyState.ValueRank = ValueRanks.OneDimension;
            propertyState.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 1 });
            // Clients may only read the current value. Historizing false means no history of the
            // value is kept. The sampling interval is set to the Continuous constant.
            propertyState.AccessLevel = AccessLevels.CurrentRead;
            propertyState.UserAccessLevel = AccessLevels.CurrentRead;
            propertyState.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            propertyState.Historizing = false;
            // The value describes the one input of FindApplications: ApplicationUri, a scalar core
            // String. It has default (empty) ArrayDimensions, which fits a scalar, and a null
            // description.
            propertyState.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument()
                {
                    Name = "ApplicationUri",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);

            // Only the type declaration's property is Mandatory; the same rule is applied to the
            // method that owns it.
            if (!forInstance)
            {
                propertyState.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return propertyState;
        }

        /// <summary>
        /// Creates the output arguments of the FindApplications method.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectoryType_FindApplications_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Mirrors the input-argument factory with id 17 and the name OutputArguments. The
            // BrowseName is again qualified with the core namespace, and ArrayDimensions of {1}
            // matches the one Argument in the value.
            PropertyState<ArrayOf<Argument>> propertyState = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            propertyState.SymbolicName = "OutputArguments";
            propertyState.NodeId = NodeId.Create(17u, Namespaces.OpcUaGds, context.NamespaceUris);
            propertyState.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.NumericId = 17u;
            propertyState.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            propertyState.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            propertyState.WriteMask = AttributeWriteMask.None;
            propertyState.UserWriteMask = AttributeWriteMask.None;
            propertyState.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.ValueRank = ValueRanks.OneDimension;
            propertyState.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 1 });
            propertyState.AccessLevel = AccessLevels.CurrentRead;
            propertyState.UserAccessLevel = AccessLevels.CurrentRead;
            propertyState.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            propertyState.Historizing = false;
            propertyState.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument()
                {
                    // This output description is identical to the one that
                    // CreateDirectoryType_FindApplications later writes into the property value:
                    // an Applications array of GDS data type 1 with open length.
                    Name = "Applications",
                    DataType = NodeId.Create(1u, Namespaces.OpcUaGds, context.NamespaceUris),
                    ValueRank = ValueRanks.OneDimension,
                    ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 0 }),
                    Description = LocalizedText.Null
                }
            }), false);

            if (!forInstance)
            {
                propertyState.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return propertyState;
        }

        /// <summary>
        /// Creates the RegisterApplication method of the DirectoryType.
        /// </summary>
        internal static RegisterApplicationMethodState CreateDirectoryType_RegisterApplication(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // RegisterApplication uses id 18 for NodeId, MethodDeclarationId and NumericId. Like
            // FindApplications, it is a HasComponent child of its parent, is executable, and has
            // no writable attributes.
            RegisterApplicationMethodState method = new RegisterApplicationMethodState(parent)
            {
                SymbolicName = "RegisterApplication",
                NodeId = NodeId.Create(18u, Namespaces.OpcUaGds, context.NamespaceUris),
                MethodDeclarationId = NodeId.Create(18u, Namespaces.OpcUaGds, context.NamespaceUris),
                BrowseName = new QualifiedName("RegisterApplication", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUaGds)),
                DisplayName = new LocalizedText("DirectoryType_RegisterApplication_DisplayName", string.Empty, "RegisterApplication"),
                NumericId = 18u,
                WriteMask = AttributeWriteMask.None,
                UserWriteMask = AttributeWriteMask.None,
                ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                Executable = true,
                UserExecutable = true
            };

            // Only an instance copy receives access restrictions and role permissions; the type
            // declaration leaves both unset. SigningRequired restricts use of the node to sessions
            // whose messages are signed.
            if (forInstance)
            {
                method.AccessRestrictions = AccessRestrictionType.SigningRequired;
                // The permissions list has two entries: one for a role in the core namespace and
                // one for a role in the GDS namespace. Each entry combines Browse and Call into
                // one bit mask, cast to uint because RolePermissionType stores the mask as a
                // number. No other role gets an entry here.
                method.RolePermissions = ArrayOf.ToArrayOf(new RolePermissionType[]
                {
                    new RolePermissionType {
                        RoleId = NodeId.Create(15644u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                        Permissions = (uint)(PermissionType.Browse | PermissionType.Call)
                    },
                    new RolePermissionType {
                        RoleId = NodeId.Create(1661u, Namespaces.OpcUaGds, context.NamespaceUris),
                        Permissions = (uint)(PermissionType.Browse | PermissionType.Call)
                    }
                });
            }

            // A forward GeneratesEvent reference (isInverse false) to node 26 in the GDS namespace
            // is added in both modes. It declares an event type that calls to this method can
            // produce.
            method.AddReference(
                NodeId.Create(Opc.Ua.ReferenceTypes.GeneratesEvent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                false,
                NodeId.Create(26u, Namespaces.OpcUaGds, context.NamespaceUris));

            // As in FindApplications, both argument properties are built with the method as parent
            // and attached, inputs first. The input property attached here is the one whose value
            // is reassigned below.
            method.CreateOrReplaceInputArguments(context, CreateDirectoryType_RegisterApplication_InputArguments(context, method, forInstance), false);
            method.CreateOrReplaceOutputArguments(context, CreateDirectoryType_RegisterApplication_OutputArguments(context, method, forInstance), false);

            // The input property's Value is set again through CreateOrReplaceInputArguments with
            // null. It receives the same single Application argument that
            // CreateDirectoryType_RegisterApplication_InputArguments already stored. The output
            // property keeps the ApplicationId value from its factory.
            method.CreateOrReplaceInputArguments(context, null, false).Value = ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument()
                {
                    // Application is a scalar of the GDS data type with numeric id 1, so each call
                    // carries exactly one such value.
                    Name = "Application",
                    DataType = NodeId.Create(1u, Namespaces.OpcUaGds, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            });

            // As with the other children, only the type declaration gets the Mandatory rule.
            if (!forInstance)
            {
                method.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return method;
        }

        /// <summary>
        /// Creates the input arguments of the RegisterApplication method.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectoryType_RegisterApplication_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Input arguments of RegisterApplication use id 19. The core-namespace BrowseName,
            // read-only access and one-element ArrayDimensions follow the same pattern as
            // FindApplications' InputArguments.
            PropertyState<ArrayOf<Argument>> propertyState = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            propertyState.SymbolicName = "InputArguments";
            propertyState.NodeId = NodeId.Create(19u, Namespaces.OpcUaGds, context.NamespaceUris);
            propertyState.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.NumericId = 19u;
            propertyState.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            propertyState.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            propertyState.WriteMask = AttributeWriteMask.None;
            propertyState.UserWriteMask = AttributeWriteMask.None;
            propertyState.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.ValueRank = ValueRanks.OneDimension;
            propertyState.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 1 });
            propertyState.AccessLevel = AccessLevels.CurrentRead;
            propertyState.UserAccessLevel = AccessLevels.CurrentRead;
            propertyState.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            propertyState.Historizing = false;
            propertyState.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument()
                {
                    // The stored argument is the scalar Application of GDS data type 1.
                    // CreateDirectoryType_RegisterApplication assigns the same argument again
                    // after attaching this property.
                    Name = "Application",
                    DataType = NodeId.Create(1u, Namespaces.OpcUaGds, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);

            if (!forInstance)
            {
                propertyState.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return propertyState;
        }

        /// <summary>
        /// Creates the output arguments of the RegisterApplication method.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectoryType_RegisterApplication_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Output arguments of RegisterApplication use id 20, with ArrayDimensions of {1}
            // matching the one returned argument.
            PropertyState<ArrayOf<Argument>> propertyState = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            propertyState.SymbolicName = "OutputArguments";
            propertyState.NodeId = NodeId.Create(20u, Namespaces.OpcUaGds, context.NamespaceUris);
            propertyState.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.NumericId = 20u;
            propertyState.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            propertyState.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            propertyState.WriteMask = AttributeWriteMask.None;
            propertyState.UserWriteMask = AttributeWriteMask.None;
            propertyState.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.ValueRank = ValueRanks.OneDimension;
            propertyState.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 1 });
            propertyState.AccessLevel = AccessLevels.CurrentRead;
            propertyState.UserAccessLevel = AccessLevels.CurrentRead;
            propertyState.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            propertyState.Historizing = false;
            propertyState.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument()
                {
                    // The method returns ApplicationId, a single core NodeId.
                    // UnregisterApplication takes an input of this same shape.
                    Name = "ApplicationId",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);

            if (!forInstance)
            {
                propertyState.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return propertyState;
        }

        /// <summary>
        /// Creates the UpdateApplication method of the DirectoryType.
        /// </summary>
        internal static UpdateApplicationMethodState CreateDirectoryType_UpdateApplication(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // UpdateApplication uses id 188 for NodeId, MethodDeclarationId and NumericId. Its
            // argument properties use 189 and 249, so its ids do not follow on from the other
            // methods' ids in this file.
            UpdateApplicationMethodState method = new UpdateApplicationMethodState(parent)
            {
                SymbolicName = "UpdateApplication",
                NodeId = NodeId.Create(188u, Namespaces.OpcUaGds, context.NamespaceUris),
                MethodDeclarationId = NodeId.Create(188u, Namespaces.OpcUaGds, context.NamespaceUris),
                BrowseName = new QualifiedName("UpdateApplication", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUaGds)),
                DisplayName = new LocalizedText("DirectoryType_UpdateApplication_DisplayName", string.Empty, "UpdateApplication"),
                NumericId = 188u,
                WriteMask = AttributeWriteMask.None,
                UserWriteMask = AttributeWriteMask.None,
                ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                Executable = true,
                UserExecutable = true
            };

            // An instance copy gets the same SigningRequired restriction and the same two
            // Browse-and-Call role entries as RegisterApplication. Unlike RegisterApplication,
            // UpdateApplication gets no GeneratesEvent reference.
            if (forInstance)
            {
                method.AccessRestrictions = AccessRestrictionType.SigningRequired;
                method.RolePermissions = ArrayOf.ToArrayOf(new RolePermissionType[]
                {
                    new RolePermissionType {
                        RoleId = NodeId.Create(15644u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                        Permissions = (uint)(PermissionType.Browse | PermissionType.Call)
                    },
                    new RolePermissionType {
                        RoleId = NodeId.Create(1661u, Namespaces.OpcUaGds, context.NamespaceUris),
                        Permissions = (uint)(PermissionType.Browse | PermissionType.Call)
                    }
                });
            }

            // The input property is attached first, then the output property. The output property
            // comes from a factory that describes no arguments.
            method.CreateOrReplaceInputArguments(context, CreateDirectoryType_UpdateApplication_InputArguments(context, method, forInstance), false);
            method.CreateOrReplaceOutputArguments(context, CreateDirectoryType_UpdateApplication_OutputArguments(context, method, forInstance), false);

            // As in RegisterApplication, the input property's Value is set again to the single
            // scalar Application argument its factory already stored.
            method.CreateOrReplaceInputArguments(context, null, false).Value = ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument()
                {
                    Name = "Application",
                    DataType = NodeId.Create(1u, Namespaces.OpcUaGds, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            });

            if (!forInstance)
            {
                method.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return method;
        }

        /// <summary>
        /// Creates the input arguments of the UpdateApplication method.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectoryType_UpdateApplication_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Input arguments of UpdateApplication use id 189. They have the same attributes and
            // the same single Application argument as RegisterApplication's inputs.
            PropertyState<ArrayOf<Argument>> propertyState = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            propertyState.SymbolicName = "InputArguments";
            propertyState.NodeId = NodeId.Create(189u, Namespaces.OpcUaGds, context.NamespaceUris);
            propertyState.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.NumericId = 189u;
            propertyState.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            propertyState.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            propertyState.WriteMask = AttributeWriteMask.None;
            propertyState.UserWriteMask = AttributeWriteMask.None;
            propertyState.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.ValueRank = ValueRanks.OneDimension;
            propertyState.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 1 });
            propertyState.AccessLevel = AccessLevels.CurrentRead;
            propertyState.UserAccessLevel = AccessLevels.CurrentRead;
            propertyState.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            propertyState.Historizing = false;
            propertyState.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument()
                {
                    Name = "Application",
                    DataType = NodeId.Create(1u, Namespaces.OpcUaGds, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);

            // Mandatory only on the type declaration.
            if (!forInstance)
            {
                propertyState.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return propertyState;
        }

        /// <summary>
        /// Creates the output arguments of the UpdateApplication method.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectoryType_UpdateApplication_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Output arguments of UpdateApplication use id 249. This is the only argument property
            // in this file whose DisplayName carries a resource key; the others pass an empty key.
            PropertyState<ArrayOf<Argument>> propertyState = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            propertyState.SymbolicName = "OutputArguments";
            propertyState.NodeId = NodeId.Create(249u, Namespaces.OpcUaGds, context.NamespaceUris);
            propertyState.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.NumericId = 249u;
            propertyState.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            propertyState.DisplayName = new LocalizedText("DirectoryType_UpdateApplication_OutputArguments_(1)_DisplayName", string.Empty, "OutputArguments");
            propertyState.WriteMask = AttributeWriteMask.None;
            propertyState.UserWriteMask = AttributeWriteMask.None;
            propertyState.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.ValueRank = ValueRanks.OneDimension;
            // The dimension is 0 rather than 1, which leaves the array length open. This matches
            // the empty value stored below, since a fixed length of 1 would contradict an empty
            // array.
            propertyState.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 0 });
            propertyState.AccessLevel = AccessLevels.CurrentRead;
            propertyState.UserAccessLevel = AccessLevels.CurrentRead;
            propertyState.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            propertyState.Historizing = false;
            // The value is an empty Argument array, so UpdateApplication declares no outputs. The
            // property is still created and, on a type declaration, is Mandatory.
            propertyState.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[0]), false);

            if (!forInstance)
            {
                propertyState.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return propertyState;
        }

        /// <summary>
        /// Creates the UnregisterApplication method of the DirectoryType.
        /// </summary>
        internal static UnregisterApplicationMethodState CreateDirectoryType_UnregisterApplication(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // UnregisterApplication uses id 21 for NodeId, MethodDeclarationId and NumericId. Its
            // input arguments use id 22.
            UnregisterApplicationMethodState method = new UnregisterApplicationMethodState(parent)
            {
                SymbolicName = "UnregisterApplication",
                NodeId = NodeId.Create(21u, Namespaces.OpcUaGds, context.NamespaceUris),
                MethodDeclarationId = NodeId.Create(21u, Namespaces.OpcUaGds, context.NamespaceUris),
                BrowseName = new QualifiedName("UnregisterApplication", context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUaGds)),
                DisplayName = new LocalizedText("DirectoryType_UnregisterApplication_DisplayName", string.Empty, "UnregisterApplication"),
                NumericId = 21u,
                WriteMask = AttributeWriteMask.None,
                UserWriteMask = AttributeWriteMask.None,
                ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                Executable = true,
                UserExecutable = true
            };

            // An instance copy is restricted and permissioned exactly like RegisterApplication and
            // UpdateApplication. The type declaration has neither.
            if (forInstance)
            {
                method.AccessRestrictions = AccessRestrictionType.SigningRequired;
                method.RolePermissions = ArrayOf.ToArrayOf(new RolePermissionType[]
                {
                    new RolePermissionType {
                        RoleId = NodeId.Create(15644u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                        Permissions = (uint)(PermissionType.Browse | PermissionType.Call)
                    },
                    new RolePermissionType {
                        RoleId = NodeId.Create(1661u, Namespaces.OpcUaGds, context.NamespaceUris),
                        Permissions = (uint)(PermissionType.Browse | PermissionType.Call)
                    }
                });
            }

            // Both properties are built with the method as parent and attached, inputs first. No
            // Value reassignment follows, so each property keeps the value its own factory stored.
            // There is also no GeneratesEvent reference.
            method.CreateOrReplaceInputArguments(context, CreateDirectoryType_UnregisterApplication_InputArguments(context, method, forInstance), false);
            method.CreateOrReplaceOutputArguments(context, CreateDirectoryType_UnregisterApplication_OutputArguments(context, method, forInstance), false);

            // Only the type declaration receives the Mandatory rule.
            if (!forInstance)
            {
                method.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return method;
        }

        /// <summary>
        /// Creates the input arguments of the UnregisterApplication method.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectoryType_UnregisterApplication_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Input arguments of UnregisterApplication use id 22. They follow the same
            // single-element, read-only pattern as the other InputArguments properties, with the
            // BrowseName in the core namespace.
            PropertyState<ArrayOf<Argument>> propertyState = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            propertyState.SymbolicName = "InputArguments";
            propertyState.NodeId = NodeId.Create(22u, Namespaces.OpcUaGds, context.NamespaceUris);
            propertyState.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.NumericId = 22u;
            propertyState.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            propertyState.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            propertyState.WriteMask = AttributeWriteMask.None;
            propertyState.UserWriteMask = AttributeWriteMask.None;
            propertyState.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            propertyState.ValueRank = ValueRanks.OneDimension;
            propertyState.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 1 });
            propertyState.AccessLevel = AccessLevels.CurrentRead;
            propertyState.UserAccessLevel = AccessLevels.CurrentRead;
            propertyState.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            propertyState.Historizing = false;
            propertyState.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument()
                {
                    // The single input is ApplicationId, a scalar core NodeId. It has the same
                    // shape as the value RegisterApplication returns, so that value can be passed
                    // back here.
                    Name = "ApplicationId",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);

            // Only the type declaration's property gets the Mandatory rule; an instance copy has
            // none.
            if (!forInstance)
            {
                propertyState.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return propertyState;
        }
    }
}
