/*
 * Builds the address-space nodes for one file-like child object: read-only Size, Writable,
 * UserWritable and OpenCount properties, and Open, Close and Read methods with their argument
 * properties. Each factory is an ISystemContext extension that takes the parent node and a
 * forInstance flag, fills in every attribute and returns the node without adding it anywhere else.
 * All the factories share one id rule: a type-level id in the Onboarding namespace by default,
 * swapped for a second id only when forInstance is true and the parent's id is node 1344, and a
 * modelling rule only when forInstance is false. The method factories build the method first and
 * then pass it as the parent to the argument factories.
 */
namespace Opc.Ua.Onboarding;

public static partial class OpcUaOnboardingExtensions
{
    /// <summary>
    /// Returns the Size property, which starts at 0 and is read-only. Three cases follow from the
    /// flag and the parent: forInstance false gives id 1309 with the modelling rule set;
    /// forInstance true under node 1344 gives id 1394 with no modelling rule; forInstance true
    /// under any other parent keeps id 1309 but still drops the modelling rule.
    /// </summary>
    internal static PropertyState<ulong> CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Size(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        // The node is created against the given parent and then filled in attribute by attribute,
        // so a value set later in the method wins over any value set earlier.
        PropertyState<ulong> property = PropertyState<ulong>.With<VariantBuilder>(parent);
        property.SymbolicName = "Size";
        // The type-level id is always assigned first, and the block below can only overwrite it,
        // so each path leaves the node with a valid id.
        property.NodeId = NodeId.Create(1309u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
        // The null check runs before Equals, so a null parent with forInstance true falls through
        // to the type-level id instead of throwing. The comparison builds the 1344 id from the
        // same namespace table as the node's own id.
        if (forInstance && parent is not null &&
            parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
        {
            // Every instance id in this file is its type-level id plus 85; here 1309 becomes 1394.
            // The same offset holds for all twelve pairs down to 1323 and 1408.
            property.NodeId = NodeId.Create(1394u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
        }
        property.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        // NumericId keeps the type-level number 1309 even when NodeId was switched to 1394 above.
        property.NumericId = 1309u;
        // The browse name uses the base UA namespace, not the Onboarding one. GetIndexOrAppend
        // adds that URI to the context's table if it is not already there, so building a node can
        // grow the shared namespace table.
        property.BrowseName = new QualifiedName("Size", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        // The arguments are a localization key, an empty locale and the fallback text used when no
        // translation is found for the key.
        property.DisplayName = new LocalizedText("FileType_Size_DisplayName", string.Empty, "Size");
        // Both write masks are None and both access levels below are CurrentRead. Clients can read
        // the value, but they cannot write it or change these attributes.
        property.WriteMask = AttributeWriteMask.None;
        property.UserWriteMask = AttributeWriteMask.None;
        property.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        property.DataType = NodeId.Create(9u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        // ValueRank -1 makes the value a single scalar, which matches the non-array type
        // parameter.
        property.ValueRank = -1;
        property.AccessLevel = AccessLevels.CurrentRead;
        property.UserAccessLevel = AccessLevels.CurrentRead;
        property.MinimumSamplingInterval = 0d;
        property.Historizing = false;
        // Starts the value at zero. The Variant's type has to match the ulong type parameter of
        // the PropertyState.
        property.WrappedValue = Variant.From(0ul);
        // Only the type-level declaration gets a modelling rule. Instance nodes leave
        // ModellingRuleId unset.
        if (!forInstance)
        {
            property.ModellingRuleId = new NodeId(78u);
        }
        return property;
    }

    /// <summary>
    /// Builds the Writable property the same way as Size, but it holds a bool that starts false.
    /// Its ids are 1310 for the declaration and 1395 for the child of node 1344.
    /// </summary>
    internal static PropertyState<bool> CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Writable(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        PropertyState<bool> property = PropertyState<bool>.With<VariantBuilder>(parent);
        property.SymbolicName = "Writable";
        // Default id 1310. The block below replaces it with 1395 only for a child of node 1344
        // that is being built as an instance.
        property.NodeId = NodeId.Create(1310u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
        if (forInstance && parent is not null &&
            parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
        {
            property.NodeId = NodeId.Create(1395u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
        }
        property.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        // As in Size, NumericId stays 1310 whichever NodeId was chosen.
        property.NumericId = 1310u;
        property.BrowseName = new QualifiedName("Writable", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        property.DisplayName = new LocalizedText("FileType_Writable_DisplayName", string.Empty, "Writable");
        property.WriteMask = AttributeWriteMask.None;
        property.UserWriteMask = AttributeWriteMask.None;
        property.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        property.DataType = NodeId.Create(1u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        property.ValueRank = -1;
        property.AccessLevel = AccessLevels.CurrentRead;
        property.UserAccessLevel = AccessLevels.CurrentRead;
        property.MinimumSamplingInterval = 0d;
        property.Historizing = false;
        // The initial false is a Variant of bool, matching the type parameter of the
        // PropertyState.
        property.WrappedValue = Variant.From(false);
        if (!forInstance)
        {
            property.ModellingRuleId = new NodeId(78u);
        }
        return property;
    }

    /// <summary>
    /// Same shape as the Writable factory; only the name, the display-name key and the ids differ
    /// (1311, or 1396 under node 1344). Both properties start false, and nothing here ties their
    /// values together.
    /// </summary>
    internal static PropertyState<bool> CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_UserWritable(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        PropertyState<bool> property = PropertyState<bool>.With<VariantBuilder>(parent);
        property.SymbolicName = "UserWritable";
        property.NodeId = NodeId.Create(1311u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
        if (forInstance && parent is not null &&
            parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
        {
            property.NodeId = NodeId.Create(1396u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
        }
        property.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        // NumericId keeps 1311 even when the NodeId becomes 1396.
        property.NumericId = 1311u;
        property.BrowseName = new QualifiedName("UserWritable", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        property.DisplayName = new LocalizedText("FileType_UserWritable_DisplayName", string.Empty, "UserWritable");
        property.WriteMask = AttributeWriteMask.None;
        property.UserWriteMask = AttributeWriteMask.None;
        property.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        property.DataType = NodeId.Create(1u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        property.ValueRank = -1;
        property.AccessLevel = AccessLevels.CurrentRead;
        property.UserAccessLevel = AccessLevels.CurrentRead;
        property.MinimumSamplingInterval = 0d;
        property.Historizing = false;
        property.WrappedValue = Variant.From(false);
        if (!forInstance)
        {
            property.ModellingRuleId = new NodeId(78u);
        }
        return property;
    }

    /// <summary>
    /// Builds the OpenCount property as a read-only ushort that starts at zero. Its ids are 1312
    /// for the declaration and 1397 for the child of node 1344.
    /// </summary>
    internal static PropertyState<ushort> CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_OpenCount(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        PropertyState<ushort> property = PropertyState<ushort>.With<VariantBuilder>(parent);
        property.SymbolicName = "OpenCount";
        property.NodeId = NodeId.Create(1312u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
        if (forInstance && parent is not null &&
            parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
        {
            property.NodeId = NodeId.Create(1397u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
        }
        property.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        property.NumericId = 1312u;
        property.BrowseName = new QualifiedName("OpenCount", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        property.DisplayName = new LocalizedText("FileType_OpenCount_DisplayName", string.Empty, "OpenCount");
        property.WriteMask = AttributeWriteMask.None;
        property.UserWriteMask = AttributeWriteMask.None;
        property.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        property.DataType = NodeId.Create(5u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        property.ValueRank = -1;
        property.AccessLevel = AccessLevels.CurrentRead;
        property.UserAccessLevel = AccessLevels.CurrentRead;
        property.MinimumSamplingInterval = 0d;
        property.Historizing = false;
        // A bare 0 literal is an int, so the cast is what selects the ushort form that matches the
        // PropertyState<ushort>.
        property.WrappedValue = Variant.From((ushort)0);
        if (!forInstance)
        {
            property.ModellingRuleId = new NodeId(78u);
        }
        return property;
    }

    /// <summary>
    /// Builds the Open method node and then attaches its argument children. The method has to exist
    /// before the argument factories run because it is passed to them as their parent. The instance
    /// test is computed once and reused both to pick the NodeId and to choose which argument
    /// factories to call.
    /// </summary>
    internal static OpenMethodState CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Open(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        OpenMethodState method = new OpenMethodState(parent);
        // This is the same parent-id test the property factories use, kept in a local because two
        // later branches depend on it.
        bool isRegistrarInstance = forInstance && parent is not null &&
            parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris));

        method.SymbolicName = "Open";
        // Default id 1316, or 1401 when the method is built under node 1344 as an instance.
        method.NodeId = NodeId.Create(1316u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
        if (isRegistrarInstance)
        {
            method.NodeId = NodeId.Create(1401u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
        }
        // MethodDeclarationId points into the base UA namespace rather than the Onboarding one,
        // which ties this method node to a declaration there.
        method.MethodDeclarationId = NodeId.Create(11580u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        method.BrowseName = new QualifiedName("Open", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        method.DisplayName = new LocalizedText("FileType_Open_DisplayName", string.Empty, "Open");
        method.NumericId = 1316u;
        method.WriteMask = AttributeWriteMask.None;
        method.UserWriteMask = AttributeWriteMask.None;
        // Methods here use a different ReferenceTypeId from the properties (47 rather than 46).
        // Keep that split when adding children.
        method.ReferenceTypeId = NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        // Both executable flags are set, so the node's own attributes do not block a call.
        method.Executable = true;
        method.UserExecutable = true;

        // Under node 1344 the arguments come from the CreateDeviceRegistrar_ factories with
        // forInstance forced to true. Otherwise the type-level factories below receive the
        // caller's flag unchanged, so a type-level method also gets type-level arguments that
        // carry the modelling rule.
        if (isRegistrarInstance)
        {
            // Input and output are replaced on the same branch. A method node therefore never has
            // instance arguments on one side and type-level ones on the other.
            method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Open_InputArguments(context, method, true), false);
            method.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Open_OutputArguments(context, method, true), false);
        }
        else
        {
            // The method is the parent passed on here. Because this branch runs only when the
            // method keeps id 1316, the argument factories compare 1316 with 1344 and keep their
            // type-level ids 1317 and 1318.
            method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Open_InputArguments(context, method, forInstance), false);
            method.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Open_OutputArguments(context, method, forInstance), false);
        }

        // The method's modelling rule is set after its arguments are attached. The arguments
        // already decided their own rule from the flag they were given.
        if (!forInstance)
        {
            method.ModellingRuleId = new NodeId(78u);
        }
        return method;
    }

    /// <summary>
    /// Builds the InputArguments property for Open, which lists one argument, Mode. The array
    /// value, ValueRank 1 and ArrayDimensions {1} all describe the same one-element list.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Open_InputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        PropertyState<ArrayOf<Argument>> arguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
        arguments.SymbolicName = "InputArguments";
        // Default id 1317; the swap below gives 1402 only when the given parent itself has id
        // 1344.
        arguments.NodeId = NodeId.Create(1317u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
        if (forInstance && parent is not null &&
            parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
        {
            arguments.NodeId = NodeId.Create(1402u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
        }
        arguments.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        arguments.NumericId = 1317u;
        arguments.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        // Unlike the property nodes above, the display name has an empty localization key, so only
        // the plain text is available.
        arguments.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
        arguments.WriteMask = AttributeWriteMask.None;
        arguments.UserWriteMask = AttributeWriteMask.None;
        arguments.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        // Every argument-list property in this file shares this DataType, because each one holds
        // an array of Argument structures.
        arguments.DataType = NodeId.Create(296u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        // ValueRank 1 marks a one-dimensional array, and ArrayDimensions gives its length. The
        // length must equal the number of Argument entries in the value, which is one here.
        arguments.ValueRank = 1;
        arguments.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 1u });
        arguments.AccessLevel = AccessLevels.CurrentRead;
        arguments.UserAccessLevel = AccessLevels.CurrentRead;
        arguments.MinimumSamplingInterval = 0d;
        arguments.Historizing = false;
        // The Argument entry is a scalar (ValueRank -1) with no dimensions and no description, so
        // only Name and DataType carry information.
        arguments.WrappedValue = Variant.FromStructure(
            ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument
                {
                    Name = "Mode",
                    DataType = NodeId.Create(3u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }),
            false);
        // Specification is set to Part5 on each argument-list property in this file.
        arguments.Specification = "Part5";
        if (!forInstance)
        {
            arguments.ModellingRuleId = new NodeId(78u);
        }
        return arguments;
    }

    /// <summary>
    /// Describes the single FileHandle value that Open returns. Close and Read both list a
    /// FileHandle input with the same DataType id, so the three must change together.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Open_OutputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        PropertyState<ArrayOf<Argument>> arguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
        arguments.SymbolicName = "OutputArguments";
        // Default id 1318, or 1403 under node 1344 when built as an instance.
        arguments.NodeId = NodeId.Create(1318u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
        if (forInstance && parent is not null &&
            parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
        {
            arguments.NodeId = NodeId.Create(1403u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
        }
        arguments.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        arguments.NumericId = 1318u;
        arguments.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        arguments.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
        arguments.WriteMask = AttributeWriteMask.None;
        arguments.UserWriteMask = AttributeWriteMask.None;
        arguments.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        arguments.DataType = NodeId.Create(296u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        arguments.ValueRank = 1;
        // One entry in the value below, so one in ArrayDimensions.
        arguments.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 1u });
        arguments.AccessLevel = AccessLevels.CurrentRead;
        arguments.UserAccessLevel = AccessLevels.CurrentRead;
        arguments.MinimumSamplingInterval = 0d;
        arguments.Historizing = false;
        arguments.WrappedValue = Variant.FromStructure(
            ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument
                {
                    // This name and DataType are what clients see as Open's result, and the value
                    // they later hand back to Close and Read.
                    Name = "FileHandle",
                    DataType = NodeId.Create(7u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }),
            false);
        arguments.Specification = "Part5";
        if (!forInstance)
        {
            arguments.ModellingRuleId = new NodeId(78u);
        }
        return arguments;
    }

    /// <summary>
    /// Follows the Open pattern but attaches input arguments only, so the resulting node has no
    /// OutputArguments child. Its ids are 1319, or 1404 under node 1344, and its declaration id is
    /// in the base UA namespace.
    /// </summary>
    internal static CloseMethodState CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Close(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        CloseMethodState method = new CloseMethodState(parent);
        bool isRegistrarInstance = forInstance && parent is not null &&
            parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris));

        method.SymbolicName = "Close";
        method.NodeId = NodeId.Create(1319u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
        if (isRegistrarInstance)
        {
            method.NodeId = NodeId.Create(1404u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
        }
        // The declaration id differs from Open's. Each method in this file links to its own
        // declaration.
        method.MethodDeclarationId = NodeId.Create(11583u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        method.BrowseName = new QualifiedName("Close", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        method.DisplayName = new LocalizedText("FileType_Close_DisplayName", string.Empty, "Close");
        method.NumericId = 1319u;
        method.WriteMask = AttributeWriteMask.None;
        method.UserWriteMask = AttributeWriteMask.None;
        method.ReferenceTypeId = NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        method.Executable = true;
        method.UserExecutable = true;

        // Each branch attaches only input arguments, matching a method that takes a handle and
        // returns nothing.
        if (isRegistrarInstance)
        {
            method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Close_InputArguments(context, method, true), false);
        }
        else
        {
            // As with Open, the method is the parent here, so the argument node compares 1319 with
            // 1344 and keeps id 1320.
            method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Close_InputArguments(context, method, forInstance), false);
        }

        if (!forInstance)
        {
            method.ModellingRuleId = new NodeId(78u);
        }
        return method;
    }

    /// <summary>
    /// Lists the FileHandle argument alone, as a one-element array that matches ArrayDimensions
    /// {1}. Its ids are 1320, or 1405 when the parent passed in is node 1344.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Close_InputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        PropertyState<ArrayOf<Argument>> arguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
        arguments.SymbolicName = "InputArguments";
        arguments.NodeId = NodeId.Create(1320u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
        if (forInstance && parent is not null &&
            parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
        {
            arguments.NodeId = NodeId.Create(1405u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
        }
        arguments.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        arguments.NumericId = 1320u;
        arguments.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        arguments.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
        arguments.WriteMask = AttributeWriteMask.None;
        arguments.UserWriteMask = AttributeWriteMask.None;
        arguments.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        arguments.DataType = NodeId.Create(296u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        arguments.ValueRank = 1;
        arguments.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 1u });
        arguments.AccessLevel = AccessLevels.CurrentRead;
        arguments.UserAccessLevel = AccessLevels.CurrentRead;
        arguments.MinimumSamplingInterval = 0d;
        arguments.Historizing = false;
        arguments.WrappedValue = Variant.FromStructure(
            ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument
                {
                    // The name and DataType match Open's output argument, so a handle returned by
                    // Open fits this input unchanged.
                    Name = "FileHandle",
                    DataType = NodeId.Create(7u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }),
            false);
        arguments.Specification = "Part5";
        if (!forInstance)
        {
            arguments.ModellingRuleId = new NodeId(78u);
        }
        return arguments;
    }

    /// <summary>
    /// Builds the Read method with the same pattern as Open: ids 1321, or 1406 under node 1344,
    /// then input and output argument properties. The input side takes a handle and a length, and
    /// the output returns the data.
    /// </summary>
    internal static ReadMethodState CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Read(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        ReadMethodState method = new ReadMethodState(parent);
        bool isRegistrarInstance = forInstance && parent is not null &&
            parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris));

        method.SymbolicName = "Read";
        method.NodeId = NodeId.Create(1321u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
        if (isRegistrarInstance)
        {
            method.NodeId = NodeId.Create(1406u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
        }
        // Another base-namespace declaration id, distinct from those of Open and Close.
        method.MethodDeclarationId = NodeId.Create(11585u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        method.BrowseName = new QualifiedName("Read", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        method.DisplayName = new LocalizedText("FileType_Read_DisplayName", string.Empty, "Read");
        method.NumericId = 1321u;
        method.WriteMask = AttributeWriteMask.None;
        method.UserWriteMask = AttributeWriteMask.None;
        method.ReferenceTypeId = NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        method.Executable = true;
        method.UserExecutable = true;

        if (isRegistrarInstance)
        {
            method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Read_InputArguments(context, method, true), false);
            method.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Read_OutputArguments(context, method, true), false);
        }
        else
        {
            // Outside the 1344 case the method keeps id 1321, so the argument factories keep their
            // type-level ids 1322 and 1323.
            method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Read_InputArguments(context, method, forInstance), false);
            method.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Read_OutputArguments(context, method, forInstance), false);
        }

        if (!forInstance)
        {
            method.ModellingRuleId = new NodeId(78u);
        }
        return method;
    }

    /// <summary>
    /// This is the only argument list in this file with two entries, so ArrayDimensions is {2}. The
    /// order matters: FileHandle comes first and Length second.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Read_InputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        PropertyState<ArrayOf<Argument>> arguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
        arguments.SymbolicName = "InputArguments";
        // Default id 1322, or 1407 when the given parent is node 1344 and forInstance is true.
        arguments.NodeId = NodeId.Create(1322u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
        if (forInstance && parent is not null &&
            parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
        {
            arguments.NodeId = NodeId.Create(1407u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
        }
        arguments.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        arguments.NumericId = 1322u;
        arguments.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        arguments.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
        arguments.WriteMask = AttributeWriteMask.None;
        arguments.UserWriteMask = AttributeWriteMask.None;
        arguments.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        arguments.DataType = NodeId.Create(296u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        arguments.ValueRank = 1;
        // Set to 2 to match the FileHandle and Length entries below. Adding or removing an
        // argument means updating this count as well.
        arguments.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 2u });
        arguments.AccessLevel = AccessLevels.CurrentRead;
        arguments.UserAccessLevel = AccessLevels.CurrentRead;
        arguments.MinimumSamplingInterval = 0d;
        arguments.Historizing = false;
        arguments.WrappedValue = Variant.FromStructure(
            ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument
                {
                    // The position of each entry in this array is its position in the method's
                    // input list, so swapping the two entries would change what callers pass
                    // first.
                    Name = "FileHandle",
                    DataType = NodeId.Create(7u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument
                {
                    Name = "Length",
                    DataType = NodeId.Create(6u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }),
            false);
        arguments.Specification = "Part5";
        if (!forInstance)
        {
            arguments.ModellingRuleId = new NodeId(78u);
        }
        return arguments;
    }

    /// <summary>
    /// Describes Read's single Data result, with ArrayDimensions {1} matching the one entry. Its
    /// ids are 1323, or 1408 when the given parent is node 1344.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Read_OutputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        PropertyState<ArrayOf<Argument>> arguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
        arguments.SymbolicName = "OutputArguments";
        arguments.NodeId = NodeId.Create(1323u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
        if (forInstance && parent is not null &&
            parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
        {
            arguments.NodeId = NodeId.Create(1408u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
        }
        arguments.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        arguments.NumericId = 1323u;
        arguments.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        arguments.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
        arguments.WriteMask = AttributeWriteMask.None;
        arguments.UserWriteMask = AttributeWriteMask.None;
        arguments.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        arguments.DataType = NodeId.Create(296u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        arguments.ValueRank = 1;
        arguments.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 1u });
        arguments.AccessLevel = AccessLevels.CurrentRead;
        arguments.UserAccessLevel = AccessLevels.CurrentRead;
        arguments.MinimumSamplingInterval = 0d;
        arguments.Historizing = false;
        arguments.WrappedValue = Variant.FromStructure(
            ArrayOf.ToArrayOf(new Argument[]
            {
                new Argument
                {
                    // Data is declared as a scalar (ValueRank -1) whose DataType differs from
                    // FileHandle's and Length's, so the result is described as one value rather
                    // than an array of values.
                    Name = "Data",
                    DataType = NodeId.Create(15u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }),
            false);
        // Same Part5 tag as every other argument list in this file.
        arguments.Specification = "Part5";
        if (!forInstance)
        {
            arguments.ModellingRuleId = new NodeId(78u);
        }
        // The node is only returned here. The Read factory is what attaches it to the method
        // through CreateOrReplaceOutputArguments.
        return arguments;
    }
}
