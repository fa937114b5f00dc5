/*
 * Builds the node-state objects for the DeviceRegistrarType members of the OPC UA Onboarding
 * model: the UpdateSoftwareStatus input arguments, the RegisterDeviceEndpoint, GetManagers and
 * RegisterManagedApplication methods with their argument properties, and the Administration object
 * with its RegisterTickets method. Each builder is an ISystemContext extension that creates the
 * node under the given parent, fills in its attributes, resolves each NodeId against the context's
 * namespace table and returns the node. Method and object builders set their own NodeId before
 * calling their child builders, because the node is passed to each child builder as its parent and
 * the child builder reads that parent's NodeId. The forInstance flag chooses between a type
 * declaration, which gets a modelling rule, and an instance. An instance whose parent is the
 * Onboarding node 1344 also gets its own NodeIds and uses the CreateDeviceRegistrar_ child
 * builders.
 */
namespace Opc.Ua.Onboarding
{
    #region Using Directives
    using System;
    using Opc.Ua.Onboarding;
    #endregion

    /// <summary>
    /// A class that declares extension methods for the ISystemContext interface.
    /// </summary>
    public static partial class OpcUaOnboardingExtensions
    {
        /// <summary>
        /// Creates a new InputArguments property.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarType_UpdateSoftwareStatus_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // create the property.
            PropertyState<ArrayOf<Argument>> property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            // update common attributes.
            property.SymbolicName = "InputArguments";
            // The default NodeId is the type-level declaration id 1504 in the Onboarding
            // namespace. NodeId.Create resolves the namespace URI through context.NamespaceUris,
            // so the namespace index in the result depends on that table rather than being fixed.
            property.NodeId = NodeId.Create(1504u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // An instance-specific id is used only when all three hold: forInstance is true, a
            // parent is given, and that parent is the Onboarding node 1344. The null check comes
            // first so that parent.NodeId is never read on a null parent. Example: forInstance
            // true with parent 1344 gives 1511; forInstance false, a null parent or any other
            // parent keeps 1504.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    property.NodeId = NodeId.Create(1511u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            // The type definition, reference type and data type below are all ids in the core UA
            // namespace, resolved the same way as the NodeId.
            property.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // NumericId stays 1504 even when the NodeId was switched to 1511 above, so for that
            // instance the two values differ.
            property.NumericId = 1504u;
            // The browse name of this argument property is qualified with the core UA namespace,
            // not the Onboarding one. GetIndexOrAppend adds that URI to the context's table when
            // it is missing, so this call can change the table that later NodeId.Create calls
            // resolve against.
            property.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // There is no localization key and no locale here; only the visible text is set.
            property.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            // Both write masks are None and both access levels allow only current reads, so
            // clients can read the argument list but cannot change it through these attributes.
            property.WriteMask = AttributeWriteMask.None;
            property.UserWriteMask = AttributeWriteMask.None;
            property.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            property.DataType = NodeId.Create(296u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // The value is a one-dimensional array whose declared length, 3, matches the three
            // Argument entries set below. Adding or removing an argument needs this length changed
            // with it.
            property.ValueRank = ValueRanks.OneDimension;
            property.ArrayDimensions = new uint[] { 3 };
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            // The method's inputs are listed in call order: ProductInstanceUri, Status and
            // SoftwareRevision. Each is scalar with no array dimensions and a null description,
            // and each data type is a core-namespace id resolved through the context.
            property.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                new Argument() { Name = "ProductInstanceUri", DataType = NodeId.Create(12u, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null },
                new Argument() { Name = "Status", DataType = NodeId.Create(1u, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null },
                new Argument() { Name = "SoftwareRevision", DataType = NodeId.Create(12u, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null }
            }), false);

            // Only the type declaration gets ModellingRuleId 78; an instance leaves the attribute
            // as the constructor set it.
            if (!forInstance)
            {
                property.ModellingRuleId = new NodeId(78u);
            }

            return property;
        }

        /// <summary>
        /// Creates a new RegisterDeviceEndpoint method.
        /// </summary>
        internal static RegisterDeviceEndpointMethodState CreateDeviceRegistrarType_RegisterDeviceEndpoint(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The method node is constructed with its parent first; identity, attributes and the
            // InputArguments child are filled in afterwards in that order.
            RegisterDeviceEndpointMethodState method = new RegisterDeviceEndpointMethodState(parent);

            method.SymbolicName = "RegisterDeviceEndpoint";
            // The declaration id is 1263; an instance under the 1344 node is given 1348 instead.
            method.NodeId = NodeId.Create(1263u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    method.NodeId = NodeId.Create(1348u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            // MethodDeclarationId is set to the declaration id 1263 whether or not the NodeId was
            // replaced, so the 1348 instance and the declaration share this value.
            method.MethodDeclarationId = NodeId.Create(1263u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // Unlike the argument properties, the method's browse name is qualified with the
            // Onboarding namespace, which GetIndexOrAppend adds to the table if it is absent.
            method.BrowseName = new QualifiedName("RegisterDeviceEndpoint", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            // The first LocalizedText argument is a key built as TypeName_Member_DisplayName, the
            // locale is empty, and the third argument is the fallback text.
            method.DisplayName = new LocalizedText("DeviceRegistrarType_RegisterDeviceEndpoint_DisplayName", string.Empty, "RegisterDeviceEndpoint");
            method.NumericId = 1263u;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Executable and UserExecutable are both fixed to true by this builder.
            method.Executable = true;
            method.UserExecutable = true;

            // The InputArguments child is chosen three ways. An instance under the 1344 node uses
            // CreateDeviceRegistrar_RegisterDeviceEndpoint_InputArguments, and any other instance
            // with a parent uses the type-level builder with forInstance true. The method itself
            // is passed as the child's parent, which is why its NodeId has to be set before this
            // point.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_RegisterDeviceEndpoint_InputArguments(context, method, true), false);
                }
                else
                {    
                    method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarType_RegisterDeviceEndpoint_InputArguments(context, method, true), false);
                }
            }
            else
            {
                // This branch runs for type declarations and for instances with a null parent, and
                // forInstance is passed through unchanged. Example: forInstance true with parent
                // null gives a property that keeps NodeId 1264, because its parent is this method
                // with NodeId 1263, and that property gets no modelling rule.
                method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarType_RegisterDeviceEndpoint_InputArguments(context, method, forInstance), false);
            }

            // The method declaration carries rule 78, the same as the properties built for it;
            // instances get none.
            if (!forInstance)
            {
                method.ModellingRuleId = new NodeId(78u);
            }

            return method;
        }

        /// <summary>
        /// Creates a new InputArguments property.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarType_RegisterDeviceEndpoint_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // create the property.
            PropertyState<ArrayOf<Argument>> property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            // update common attributes.
            property.SymbolicName = "InputArguments";
            // The declaration id is 1264, and 1349 is used for an instance whose given parent is
            // the 1344 node. The comparison reads the NodeId of the parent argument, which is the
            // method node when this builder is called from
            // CreateDeviceRegistrarType_RegisterDeviceEndpoint.
            property.NodeId = NodeId.Create(1264u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    property.NodeId = NodeId.Create(1349u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            // These attributes are the same as in the other argument properties in this file; only
            // the ids, names, length and argument list differ.
            property.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            property.NumericId = 1264u;
            property.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            property.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            property.WriteMask = AttributeWriteMask.None;
            property.UserWriteMask = AttributeWriteMask.None;
            property.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            property.DataType = NodeId.Create(296u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            property.ValueRank = ValueRanks.OneDimension;
            // One dimension of length 1 for the single Application argument.
            property.ArrayDimensions = new uint[] { 1 };
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            // The only input is Application, a scalar whose data type is core id 308.
            property.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                new Argument() { Name = "Application", DataType = NodeId.Create(308u, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null }
            }), false);

            // Declarations get rule 78 and instances get none, matching the parent method's own
            // rule handling.
            if (!forInstance)
            {
                property.ModellingRuleId = new NodeId(78u);
            }

            return property;
        }

        /// <summary>
        /// Creates a new GetManagers method.
        /// </summary>
        internal static GetManagersMethodState CreateDeviceRegistrarType_GetManagers(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // GetManagers only has outputs, so this builder never creates an InputArguments child.
            GetManagersMethodState method = new GetManagersMethodState(parent);

            method.SymbolicName = "GetManagers";
            // The declaration id is 1505, and 1512 is used for an instance under the 1344 node.
            method.NodeId = NodeId.Create(1505u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    method.NodeId = NodeId.Create(1512u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            // The declaration id 1505 is kept here even when the NodeId above became 1512.
            method.MethodDeclarationId = NodeId.Create(1505u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            method.BrowseName = new QualifiedName("GetManagers", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            method.DisplayName = new LocalizedText("DeviceRegistrarType_GetManagers_DisplayName", string.Empty, "GetManagers");
            method.NumericId = 1505u;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;

            // OutputArguments is chosen with the same three-way rule as the inputs of the other
            // methods: the CreateDeviceRegistrar_ builder under the 1344 node, otherwise the
            // type-level builder.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    method.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrar_GetManagers_OutputArguments(context, method, true), false);
                }
                else
                {    
                    method.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrarType_GetManagers_OutputArguments(context, method, true), false);
                }
            }
            else
            {
                method.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrarType_GetManagers_OutputArguments(context, method, forInstance), false);
            }

            // This call passes no replacement property, and the property it returns is then given
            // a fixed one-entry Managers list. Because this comes after the block above, this list
            // is written after whatever value the chosen builder put on its own property.
            PropertyState<ArrayOf<Argument>> outputArguments = method.CreateOrReplaceOutputArguments(context, null, false);

            // Managers is a one-dimensional array of the Onboarding data type 1495. new uint[1]
            // makes one dimension whose length entry is 0.
            outputArguments.Value = ArrayOf.ToArrayOf<Argument>(new Argument[]
            {
                new Argument() { Name = "Managers", DataType = NodeId.Create(1495u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris), ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[1], Description = LocalizedText.Null }
            });

            // Only the declaration gets rule 78; this check runs last, after both output-argument
            // steps.
            if (!forInstance)
            {
                method.ModellingRuleId = new NodeId(78u);
            }

            return method;
        }

        /// <summary>
        /// Creates a new OutputArguments property.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarType_GetManagers_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // create the property.
            PropertyState<ArrayOf<Argument>> property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            // update common attributes.
            property.SymbolicName = "OutputArguments";
            // The declaration id is 1506, and 1513 is used for an instance under the 1344 node.
            property.NodeId = NodeId.Create(1506u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    property.NodeId = NodeId.Create(1513u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            property.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // NumericId keeps 1506 for both the declaration and the 1513 instance.
            property.NumericId = 1506u;
            property.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            property.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            property.WriteMask = AttributeWriteMask.None;
            property.UserWriteMask = AttributeWriteMask.None;
            property.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            property.DataType = NodeId.Create(296u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            property.ValueRank = ValueRanks.OneDimension;
            // The property holds one Argument structure, so the length is 1. The Managers argument
            // inside it has its own array shape, given by its ValueRank and ArrayDimensions.
            property.ArrayDimensions = new uint[] { 1 };
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            // This list is the same as the one CreateDeviceRegistrarType_GetManagers assigns again
            // after attaching the property. Changing one without the other lets the later
            // assignment decide the stored value.
            property.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                new Argument() { Name = "Managers", DataType = NodeId.Create(1495u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris), ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[1], Description = LocalizedText.Null }
            }), false);

            // Declarations get rule 78; instances skip it.
            if (!forInstance)
            {
                property.ModellingRuleId = new NodeId(78u);
            }

            return property;
        }

        /// <summary>
        /// Creates a new RegisterManagedApplication method.
        /// </summary>
        internal static RegisterManagedApplicationMethodState CreateDeviceRegistrarType_RegisterManagedApplication(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Unlike GetManagers, this method gets both an InputArguments and an OutputArguments
            // child.
            RegisterManagedApplicationMethodState method = new RegisterManagedApplicationMethodState(parent);

            method.SymbolicName = "RegisterManagedApplication";
            // The declaration id is 1507, and 1514 is used for an instance under the 1344 node.
            method.NodeId = NodeId.Create(1507u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    method.NodeId = NodeId.Create(1514u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            // The declaration id 1507 is shared by the declaration and every instance built here.
            method.MethodDeclarationId = NodeId.Create(1507u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            method.BrowseName = new QualifiedName("RegisterManagedApplication", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            method.DisplayName = new LocalizedText("DeviceRegistrarType_RegisterManagedApplication_DisplayName", string.Empty, "RegisterManagedApplication");
            method.NumericId = 1507u;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;

            // Input arguments are attached first, with the same choice of builder as the other
            // methods: the CreateDeviceRegistrar_ variant under the 1344 node, otherwise the
            // type-level one.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_RegisterManagedApplication_InputArguments(context, method, true), false);
                }
                else
                {    
                    method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarType_RegisterManagedApplication_InputArguments(context, method, true), false);
                }
            }
            else
            {
                // Declarations and parentless instances take this branch, with forInstance passed
                // through so that only a declaration's property gets a modelling rule.
                method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarType_RegisterManagedApplication_InputArguments(context, method, forInstance), false);
            }

            // Output arguments follow with the same three-way choice, again passing this method as
            // the child's parent.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    method.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrar_RegisterManagedApplication_OutputArguments(context, method, true), false);
                }
                else
                {    
                    method.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrarType_RegisterManagedApplication_OutputArguments(context, method, true), false);
                }
            }
            else
            {
                method.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrarType_RegisterManagedApplication_OutputArguments(context, method, forInstance), false);
            }

            // As in GetManagers, the InputArguments property returned by a call without a
            // replacement has its Value set afterwards. This only happens after both children are
            // attached, so the list below is written after the chosen builder's value.
            PropertyState<ArrayOf<Argument>> inputArguments = method.CreateOrReplaceInputArguments(context, null, false);

            // The list holds two scalar arguments. Application is typed by id 1 in the GDS
            // namespace, and ProtocolUri by core id 23751. It equals the list stored by
            // CreateDeviceRegistrarType_RegisterManagedApplication_InputArguments.
            inputArguments.Value = ArrayOf.ToArrayOf<Argument>(new Argument[]
            {
                new Argument() { Name = "Application", DataType = NodeId.Create(1u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null },
                new Argument() { Name = "ProtocolUri", DataType = NodeId.Create(23751u, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null }
            });

            // The declaration alone gets rule 78, after both argument children exist.
            if (!forInstance)
            {
                method.ModellingRuleId = new NodeId(78u);
            }

            return method;
        }

        /// <summary>
        /// Creates a new InputArguments property.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarType_RegisterManagedApplication_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // create the property.
            PropertyState<ArrayOf<Argument>> property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            // update common attributes.
            property.SymbolicName = "InputArguments";
            // The declaration id is 1508, and 1515 is used for an instance whose given parent is
            // the 1344 node.
            property.NodeId = NodeId.Create(1508u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    property.NodeId = NodeId.Create(1515u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            property.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            property.NumericId = 1508u;
            property.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            property.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            property.WriteMask = AttributeWriteMask.None;
            property.UserWriteMask = AttributeWriteMask.None;
            property.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            property.DataType = NodeId.Create(296u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            property.ValueRank = ValueRanks.OneDimension;
            // Length 2 covers Application and ProtocolUri. It must stay in step with the array
            // below and with the list that CreateDeviceRegistrarType_RegisterManagedApplication
            // assigns again.
            property.ArrayDimensions = new uint[] { 2 };
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            // Both inputs are scalar with no description. Application's type comes from the GDS
            // namespace and ProtocolUri's from the core namespace.
            property.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                new Argument() { Name = "Application", DataType = NodeId.Create(1u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null },
                new Argument() { Name = "ProtocolUri", DataType = NodeId.Create(23751u, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null }
            }), false);

            // Declarations get rule 78, and instances are left without one.
            if (!forInstance)
            {
                property.ModellingRuleId = new NodeId(78u);
            }

            return property;
        }

        /// <summary>
        /// Creates a new OutputArguments property.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarType_RegisterManagedApplication_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // create the property.
            PropertyState<ArrayOf<Argument>> property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            // update common attributes.
            property.SymbolicName = "OutputArguments";
            // The declaration id is 1509, and 1516 is used for an instance under the 1344 node.
            property.NodeId = NodeId.Create(1509u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    property.NodeId = NodeId.Create(1516u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            property.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            property.NumericId = 1509u;
            property.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            property.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            property.WriteMask = AttributeWriteMask.None;
            property.UserWriteMask = AttributeWriteMask.None;
            property.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            property.DataType = NodeId.Create(296u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            property.ValueRank = ValueRanks.OneDimension;
            // One entry for the single ApplicationId output.
            property.ArrayDimensions = new uint[] { 1 };
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            // The method returns one scalar, ApplicationId, with core data type id 17.
            property.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                new Argument() { Name = "ApplicationId", DataType = NodeId.Create(17u, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null }
            }), false);

            // Only the declaration form receives rule 78.
            if (!forInstance)
            {
                property.ModellingRuleId = new NodeId(78u);
            }

            return property;
        }

        /// <summary>
        /// Creates a new Administration object.
        /// </summary>
        internal static DeviceRegistrarAdminState CreateDeviceRegistrarType_Administration(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The Administration node groups four children, built below in a fixed order, each
            // with this object as its parent.
            DeviceRegistrarAdminState obj = new DeviceRegistrarAdminState(parent);

            obj.SymbolicName = "Administration";
            // The declaration id is 1265, and 1350 is used for an instance under the 1344 node.
            obj.NodeId = NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    obj.NodeId = NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            // The type definition is Onboarding id 1175. Unlike the properties, this object's type
            // is in the Onboarding namespace rather than the core one.
            obj.TypeDefinitionId = NodeId.Create(1175u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            obj.BrowseName = new QualifiedName("Administration", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            obj.DisplayName = new LocalizedText("DeviceRegistrarType_Administration_DisplayName", string.Empty, "Administration");
            // NumericId stays 1265 even when the NodeId is 1350.
            obj.NumericId = 1265u;
            obj.WriteMask = AttributeWriteMask.None;
            obj.UserWriteMask = AttributeWriteMask.None;
            obj.ReferenceTypeId = NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // With EventNotifier 0, no event-notifier bits are set on this object.
            obj.EventNotifier = 0;

            // The first child is RegisterTickets. Under the 1344 node it comes from
            // CreateDeviceRegistrar_Administration_RegisterTickets, for any other instance from
            // the type-level builder with forInstance true, and for declarations or parentless
            // instances with forInstance passed through.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    obj.CreateOrReplaceRegisterTickets(context, CreateDeviceRegistrar_Administration_RegisterTickets(context, obj, true), false);
                }
                else
                {    
                    obj.CreateOrReplaceRegisterTickets(context, CreateDeviceRegistrarType_Administration_RegisterTickets(context, obj, true), false);
                }
            }
            else
            {
                obj.CreateOrReplaceRegisterTickets(context, CreateDeviceRegistrarType_Administration_RegisterTickets(context, obj, forInstance), false);
            }

            // UnregisterTickets is chosen by the same rule, and its builder receives this object,
            // whose NodeId is already 1265 or 1350.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    obj.CreateOrReplaceUnregisterTickets(context, CreateDeviceRegistrar_Administration_UnregisterTickets(context, obj, true), false);
                }
                else
                {    
                    obj.CreateOrReplaceUnregisterTickets(context, CreateDeviceRegistrarType_Administration_UnregisterTickets(context, obj, true), false);
                }
            }
            else
            {
                obj.CreateOrReplaceUnregisterTickets(context, CreateDeviceRegistrarType_Administration_UnregisterTickets(context, obj, forInstance), false);
            }

            // TicketAuthorities is chosen by the same rule.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    obj.CreateOrReplaceTicketAuthorities(context, CreateDeviceRegistrar_Administration_TicketAuthorities(context, obj, true), false);
                }
                else
                {    
                    obj.CreateOrReplaceTicketAuthorities(context, CreateDeviceRegistrarType_Administration_TicketAuthorities(context, obj, true), false);
                }
            }
            else
            {
                obj.CreateOrReplaceTicketAuthorities(context, CreateDeviceRegistrarType_Administration_TicketAuthorities(context, obj, forInstance), false);
            }

            // DeviceIdentityAuthorities is last, chosen by the same rule.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    obj.CreateOrReplaceDeviceIdentityAuthorities(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities(context, obj, true), false);
                }
                else
                {    
                    obj.CreateOrReplaceDeviceIdentityAuthorities(context, CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities(context, obj, true), false);
                }
            }
            else
            {
                obj.CreateOrReplaceDeviceIdentityAuthorities(context, CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities(context, obj, forInstance), false);
            }

            // The Administration declaration gets rule id 80, not the 78 used for the methods and
            // argument properties in this file, so this object and those members carry different
            // modelling rules.
            if (!forInstance)
            {
                obj.ModellingRuleId = new NodeId(80u);
            }

            return obj;
        }

        /// <summary>
        /// Creates a new RegisterTickets method.
        /// </summary>
        internal static RegisterTicketsMethodState CreateDeviceRegistrarType_Administration_RegisterTickets(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // RegisterTickets is built as a child of the Administration object, so the parent
            // compared below is that object.
            RegisterTicketsMethodState method = new RegisterTicketsMethodState(parent);

            method.SymbolicName = "RegisterTickets";
            // The declaration id is 1266, and 1351 is used for an instance whose parent is the
            // 1344 node.
            method.NodeId = NodeId.Create(1266u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    method.NodeId = NodeId.Create(1351u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            // MethodDeclarationId is 1176, which differs from this node's own declaration id 1266.
            // For the other methods here these two ids are equal. The display-name key below also
            // uses the DeviceRegistrarAdminType prefix rather than DeviceRegistrarType.
            method.MethodDeclarationId = NodeId.Create(1176u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            method.BrowseName = new QualifiedName("RegisterTickets", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            method.DisplayName = new LocalizedText("DeviceRegistrarAdminType_RegisterTickets_DisplayName", string.Empty, "RegisterTickets");
            method.NumericId = 1266u;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;

            // Input arguments are chosen three ways: the CreateDeviceRegistrar_Administration_
            // builder under the 1344 node, the type-level builder with forInstance true for other
            // instances, and otherwise the type-level builder with forInstance passed through.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_RegisterTickets_InputArguments(context, method, true), false);
                }
                else
                {    
                    method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarType_Administration_RegisterTickets_InputArguments(context, method, true), false);
                }
            }
            else
            {
                method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarType_Administration_RegisterTickets_InputArguments(context, method, forInstance), false);
            }

            // Output arguments follow with the same rule, each builder receiving this method as
            // its parent.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    method.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrar_Administration_RegisterTickets_OutputArguments(context, method, true), false);
                }
                else
                {    
                    method.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrarType_Administration_RegisterTickets_OutputArguments(context, method, true), false);
                }
            }
            else
            {
                method.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrarType_Administration_RegisterTickets_OutputArguments(context, method, forInstance), false);
            }

            // Only the type declaration gets rule 78; an instance of RegisterTickets has no
            // modelling rule set here.
            if (!forInstance)
            {
                method.ModellingRuleId = new NodeId(78u);
            }

            return method;
        }
    }
}
