/*
 * Builds the address-space nodes for the file-access and position members of the default
 * user-token group's trust list under the GDS directory. It creates the Read, Write, GetPosition,
 * SetPosition and OpenWithMasks method nodes, their argument-list properties, an InputArguments
 * list for Close, and a LastUpdateTime property. Each method factory constructs its method state
 * first, then calls the matching argument factories with that method state as parent and the same
 * forInstance flag, and attaches the returned properties. All factories resolve namespace URIs
 * through context.NamespaceUris, so numeric identifiers stay fixed while namespace indexes depend
 * on that table. When forInstance is false every node also receives a modelling rule; otherwise
 * none is set.
 */
namespace Opc.Ua.Gds;

public static partial class OpcUaGdsExtensions
{
    // Methods
    internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Close_InputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        // Builds an Argument-array property under the given parent; the StructureBuilder type
        // argument is paired with Variant.FromStructure below, which stores the value as an array
        // of Argument structures rather than a plain variant.
        var variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

        variable.SymbolicName = "InputArguments";
        // The identifier 694 is placed in the GDS namespace, whose index comes from
        // context.NamespaceUris; identifiers 694 through 707 are each used exactly once across
        // this file's factories, so a new node here needs an unused number.
        variable.NodeId = NodeId.Create(694u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        variable.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        // NumericId repeats the identifier given to NodeId above and must be changed together with
        // it, or the two would describe different nodes.
        variable.NumericId = 694u;
        // The browse name is qualified with the base UA namespace, while the NodeId above uses the
        // GDS namespace; the two indexes are looked up independently in the same context table.
        variable.BrowseName = new(
            "InputArguments",
            context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        // Argument properties pass an empty first argument (no lookup key) and an empty locale, so
        // only the literal text InputArguments is set, unlike the method nodes in this file, which
        // carry a key.
        variable.DisplayName = new LocalizedText(
            string.Empty,
            string.Empty,
            "InputArguments");
        // Both masks are zero, so no attribute of this property is flagged writable, either in
        // general or for the current user.
        variable.WriteMask = 0;
        variable.UserWriteMask = 0;
        variable.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.DataType = NodeId.Create(296u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.ValueRank = 1;
        // One dimension entry of 1 matches the single Argument stored in WrappedValue; adding or
        // removing an Argument means updating this dimension to the new count.
        variable.ArrayDimensions = new uint[] { 1u };
        variable.AccessLevel = (byte)1;
        variable.UserAccessLevel = (byte)1;
        variable.MinimumSamplingInterval = 0.0;
        variable.Historizing = false;
        // The list holds one FileHandle entry with ValueRank -1, default ArrayDimensions and a
        // null description; its DataType 7 is resolved in the base UA namespace, the same id every
        // FileHandle argument in this file uses.
        variable.WrappedValue = Variant.FromStructure(
            new ArrayOf<Argument>(
                [new Argument
                {
                    Name = "FileHandle",
                    DataType = NodeId.Create(7u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }]));
        variable.Specification = "Part5";

        // Only a type-level declaration (forInstance false) gets a modelling rule; an instance
        // build leaves ModellingRuleId unset.
        if (!forInstance)
        {
            // new NodeId(78u) takes no namespace URI, so unlike the other ids here it is not
            // resolved through context.NamespaceUris and stays in the default namespace index.
            variable.ModellingRuleId = new NodeId(78u);
        }

        return variable;
    }

    /// <summary>
    /// Builds the Read method node plus its input and output argument properties; the argument
    /// factories receive this method state as parent and the same forInstance flag, so all three
    /// nodes either have modelling rules or all lack them.
    /// </summary>
    internal static ReadMethodState CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Read(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        var variable = new ReadMethodState(parent);

        variable.SymbolicName = "Read";
        // The node's own id 695 is in the GDS namespace, while MethodDeclarationId 11585 is
        // resolved in the base UA namespace, recording which declaration this concrete method
        // corresponds to.
        variable.NodeId = NodeId.Create(695u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        variable.MethodDeclarationId = NodeId.Create(11585u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.BrowseName = new(
            "Read",
            context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        // Method nodes pass a lookup key as the first LocalizedText argument; this key names the
        // FileType Read member rather than this directory path, with Read as the fallback text.
        variable.DisplayName = new LocalizedText(
            "FileType_Read_DisplayName",
            string.Empty,
            "Read");
        // Must equal the identifier used in NodeId above (695).
        variable.NumericId = 695u;
        variable.WriteMask = 0;
        variable.UserWriteMask = 0;
        // Method nodes use reference type 47, whereas the argument and LastUpdateTime properties
        // in this file use 46; both are resolved in the base UA namespace.
        variable.ReferenceTypeId = NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        // Both flags are true, marking the method callable in general and for the current user.
        variable.Executable = true;
        variable.UserExecutable = true;
        // The input list is built with this method state as its parent before being attached;
        // false for createBrowsableChildComponents is passed for every argument list attached in
        // this file.
        variable.CreateOrReplaceInputArguments(
            context,
            CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Read_InputArguments(context, variable, forInstance),
            createBrowsableChildComponents: false);
        // Read also attaches an output list, as do GetPosition and OpenWithMasks; Write and
        // SetPosition attach only inputs.
        variable.CreateOrReplaceOutputArguments(
            context,
            CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Read_OutputArguments(context, variable, forInstance),
            createBrowsableChildComponents: false);
        if (!forInstance)
        {
            variable.ModellingRuleId = new NodeId(78u);
        }

        return variable;
    }

    /// <summary>
    /// Declares Read's inputs in call order, FileHandle first and then Length; the entry order
    /// defines the argument order, so reordering the entries changes which supplied value is taken
    /// as which.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Read_InputArguments(
    this ISystemContext context,
    NodeState parent,
    bool forInstance = false)
    {
        var variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

        variable.SymbolicName = "InputArguments";
        variable.NodeId = NodeId.Create(696u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        variable.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        // Must stay equal to the 696 given to NodeId above.
        variable.NumericId = 696u;
        variable.BrowseName = new(
            "InputArguments",
            context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        variable.DisplayName = new LocalizedText(
            string.Empty,
            string.Empty,
            "InputArguments");
        variable.WriteMask = 0;
        variable.UserWriteMask = 0;
        variable.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.DataType = NodeId.Create(296u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.ValueRank = 1;
        // Dimension 2 matches the two Argument entries below; it must track their count.
        variable.ArrayDimensions = new uint[] { 2u };
        variable.AccessLevel = (byte)1;
        variable.UserAccessLevel = (byte)1;
        variable.MinimumSamplingInterval = 0.0;
        variable.Historizing = false;
        // FileHandle uses DataType 7 and Length uses DataType 6, both with ValueRank -1, default
        // dimensions and null descriptions.
        variable.WrappedValue = Variant.FromStructure(
            new ArrayOf<Argument>(
            [
                new Argument
                {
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
            ]));
        variable.Specification = "Part5";

        if (!forInstance)
        {
            variable.ModellingRuleId = new NodeId(78u);
        }

        return variable;
    }

    /// <summary>
    /// Declares Read's single output, Data; its id 697 directly follows the input list's 696 under
    /// the same Read method.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Read_OutputArguments(
    this ISystemContext context,
    NodeState parent,
    bool forInstance = false)
    {
        var variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

        variable.SymbolicName = "OutputArguments";
        variable.NodeId = NodeId.Create(
            697u,
            "http://opcfoundation.org/UA/GDS/",
            context.NamespaceUris);
        variable.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        // Must stay equal to the 697 given to NodeId above.
        variable.NumericId = 697u;
        variable.BrowseName = new(
            "OutputArguments",
            context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        variable.DisplayName = new LocalizedText(
            string.Empty,
            string.Empty,
            "OutputArguments");
        variable.WriteMask = 0;
        variable.UserWriteMask = 0;
        variable.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.DataType = NodeId.Create(
            296u,
            "http://opcfoundation.org/UA/",
            context.NamespaceUris);
        variable.ValueRank = 1;
        // One output entry, so the single dimension is 1.
        variable.ArrayDimensions = new uint[] { 1u };
        variable.AccessLevel = (byte)1;
        variable.UserAccessLevel = (byte)1;
        variable.MinimumSamplingInterval = 0.0;
        variable.Historizing = false;
        variable.WrappedValue = Variant.FromStructure(
            new ArrayOf<Argument>(
            [new Argument
            {
                // Data is declared with DataType 15, the same id given to the Data input of Write,
                // so what Read returns and what Write accepts share one declared type.
                Name = "Data",
                DataType = NodeId.Create(15u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                ValueRank = -1,
                ArrayDimensions = default,
                Description = LocalizedText.Null
            }]));
        variable.Specification = "Part5";

        if (!forInstance)
        {
            variable.ModellingRuleId = new NodeId(78u);
        }

        return variable;
    }

    /// <summary>
    /// Builds the Write method node; it attaches only an input list, so no OutputArguments property
    /// exists for it, and forInstance is forwarded so both nodes agree on having a modelling rule.
    /// </summary>
    internal static WriteMethodState CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Write(
    this ISystemContext context,
    NodeState parent,
    bool forInstance = false)
    {
        var variable = new WriteMethodState(parent);

        variable.SymbolicName = "Write";
        variable.NodeId = NodeId.Create(698u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        // Declaration id 11588 is resolved in the base UA namespace, while the node's own id 698
        // above is in GDS.
        variable.MethodDeclarationId = NodeId.Create(11588u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.BrowseName = new(
            "Write",
            context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        // Uses the FileType Write key, following the same keying scheme as Read and the position
        // methods.
        variable.DisplayName = new LocalizedText(
            "FileType_Write_DisplayName",
            string.Empty,
            "Write");
        variable.NumericId = 698u;
        variable.WriteMask = 0;
        variable.UserWriteMask = 0;
        variable.ReferenceTypeId = NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.Executable = true;
        variable.UserExecutable = true;
        // Only inputs are attached; there is no CreateOrReplaceOutputArguments call for Write.
        variable.CreateOrReplaceInputArguments(
            context,
            CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Write_InputArguments(context, variable, forInstance),
            createBrowsableChildComponents: false);
        if (!forInstance)
        {
            variable.ModellingRuleId = new NodeId(78u);
        }

        return variable;
    }

    /// <summary>
    /// Declares Write's inputs in order: FileHandle, then Data; the handle comes first as in every
    /// handle-based argument list in this file.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Write_InputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        var variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

        variable.SymbolicName = "InputArguments";
        variable.NodeId = NodeId.Create(699u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        variable.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        // Must stay equal to the 699 given to NodeId above.
        variable.NumericId = 699u;
        variable.BrowseName = new(
            "InputArguments",
            context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        variable.DisplayName = new LocalizedText(
            string.Empty,
            string.Empty,
            "InputArguments");
        variable.WriteMask = 0;
        variable.UserWriteMask = 0;
        variable.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.DataType = NodeId.Create(296u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.ValueRank = 1;
        // Dimension 2 matches the two Argument entries below.
        variable.ArrayDimensions = new uint[] { 2u };
        variable.AccessLevel = (byte)1;
        variable.UserAccessLevel = (byte)1;
        variable.MinimumSamplingInterval = 0.0;
        variable.Historizing = false;
        // FileHandle keeps DataType 7 and Data keeps DataType 15, matching the types of Read's
        // input handle and Read's output.
        variable.WrappedValue = Variant.FromStructure(
            new ArrayOf<Argument>(
            [
                new Argument
                {
                    Name = "FileHandle",
                    DataType = NodeId.Create(7u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument
                {
                    Name = "Data",
                    DataType = NodeId.Create(15u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            ]));
        variable.Specification = "Part5";

        if (!forInstance)
        {
            variable.ModellingRuleId = new NodeId(78u);
        }

        return variable;
    }

    /// <summary>
    /// Builds the GetPosition method node with both an input list (the handle) and an output list
    /// (the position), forwarding forInstance to both argument factories.
    /// </summary>
    internal static GetPositionMethodState CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_GetPosition(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        var variable = new GetPositionMethodState(parent);

        variable.SymbolicName = "GetPosition";
        variable.NodeId = NodeId.Create(
            700u,
            "http://opcfoundation.org/UA/GDS/",
            context.NamespaceUris);
        // Declaration id 11590 is in the base UA namespace; the node's own id 700 is in GDS.
        variable.MethodDeclarationId = NodeId.Create(11590u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.BrowseName = new(
            "GetPosition",
            context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        variable.DisplayName = new LocalizedText(
            "FileType_GetPosition_DisplayName",
            string.Empty,
            "GetPosition");
        variable.NumericId = 700u;
        variable.WriteMask = 0;
        variable.UserWriteMask = 0;
        variable.ReferenceTypeId = NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.Executable = true;
        variable.UserExecutable = true;
        // The input list must be created with this method state as parent before attaching, since
        // the argument factory is given variable as its parent.
        variable.CreateOrReplaceInputArguments(
            context,
            CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_GetPosition_InputArguments(context, variable, forInstance),
            createBrowsableChildComponents: false);
        variable.CreateOrReplaceOutputArguments(
            context,
            CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_GetPosition_OutputArguments(context, variable, forInstance),
            createBrowsableChildComponents: false);
        if (!forInstance)
        {
            variable.ModellingRuleId = new NodeId(78u);
        }

        return variable;
    }

    /// <summary>
    /// Single FileHandle input, the same shape as the Close list at the top of this file, but with
    /// its own id 701.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_GetPosition_InputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        var variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

        variable.SymbolicName = "InputArguments";
        variable.NodeId = NodeId.Create(
            701u,
            "http://opcfoundation.org/UA/GDS/",
            context.NamespaceUris);
        variable.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.NumericId = 701u;
        variable.BrowseName = new(
            "InputArguments",
            context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        variable.DisplayName = new LocalizedText(
            string.Empty,
            string.Empty,
            "InputArguments");
        variable.WriteMask = 0;
        variable.UserWriteMask = 0;
        variable.ReferenceTypeId = NodeId.Create(
            46u,
            "http://opcfoundation.org/UA/",
            context.NamespaceUris);
        variable.DataType = NodeId.Create(
            296u,
            "http://opcfoundation.org/UA/",
            context.NamespaceUris);
        variable.ValueRank = 1;
        // One Argument entry below, so one dimension of 1.
        variable.ArrayDimensions = new uint[] { 1u };
        variable.AccessLevel = (byte)1;
        variable.UserAccessLevel = (byte)1;
        variable.MinimumSamplingInterval = 0.0;
        variable.Historizing = false;
        variable.WrappedValue = Variant.FromStructure(
            new ArrayOf<Argument>(
            [new Argument
            {
                Name = "FileHandle",
                DataType = NodeId.Create(7u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                ValueRank = -1,
                ArrayDimensions = default,
                Description = LocalizedText.Null
            }]));
        variable.Specification = "Part5";

        if (!forInstance)
        {
            variable.ModellingRuleId = new NodeId(78u);
        }

        return variable;
    }

    /// <summary>
    /// Declares GetPosition's single output, Position, with id 702 following the input list's 701.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_GetPosition_OutputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        var variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

        variable.SymbolicName = "OutputArguments";
        variable.NodeId = NodeId.Create(
            702u,
            "http://opcfoundation.org/UA/GDS/",
            context.NamespaceUris);
        variable.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.NumericId = 702u;
        variable.BrowseName = new(
            "OutputArguments",
            context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        variable.DisplayName = new LocalizedText(
            string.Empty,
            string.Empty,
            "OutputArguments");
        variable.WriteMask = 0;
        variable.UserWriteMask = 0;
        variable.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.DataType = NodeId.Create(296u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.ValueRank = 1;
        // One output entry, so the single dimension is 1.
        variable.ArrayDimensions = new uint[] { 1u };
        variable.AccessLevel = (byte)1;
        variable.UserAccessLevel = (byte)1;
        variable.MinimumSamplingInterval = 0.0;
        variable.Historizing = false;
        variable.WrappedValue = Variant.FromStructure(
            new ArrayOf<Argument>(
            [new Argument
            {
                // Position uses DataType 9, the same id as SetPosition's Position input, so a
                // value obtained from GetPosition is declared with the type SetPosition expects.
                Name = "Position",
                DataType = NodeId.Create(9u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                ValueRank = -1,
                ArrayDimensions = default,
                Description = LocalizedText.Null
            }]));
        variable.Specification = "Part5";
        if (!forInstance)
        {
            variable.ModellingRuleId = new NodeId(78u);
        }

        return variable;
    }

    /// <summary>
    /// Builds the SetPosition method node; like Write it attaches only inputs, so no output list is
    /// created.
    /// </summary>
    internal static SetPositionMethodState CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_SetPosition(
    this ISystemContext context,
    NodeState parent,
    bool forInstance = false)
    {
        var variable = new SetPositionMethodState(parent);

        variable.SymbolicName = "SetPosition";
        variable.NodeId = NodeId.Create(
            703u,
            "http://opcfoundation.org/UA/GDS/",
            context.NamespaceUris);
        // Declaration id 11593 is resolved in the base UA namespace; the node's own id 703 is in
        // GDS.
        variable.MethodDeclarationId = NodeId.Create(11593u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.BrowseName = new(
            "SetPosition",
            context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        variable.DisplayName = new LocalizedText(
            "FileType_SetPosition_DisplayName",
            string.Empty,
            "SetPosition");
        variable.NumericId = 703u;
        variable.WriteMask = 0;
        variable.UserWriteMask = 0;
        variable.ReferenceTypeId = NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris);

        variable.Executable = true;
        variable.UserExecutable = true;
        // Only an input list is attached here; SetPosition has no CreateOrReplaceOutputArguments
        // call.
        variable.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_SetPosition_InputArguments(context, variable, forInstance), createBrowsableChildComponents: false);

        if (!forInstance)
        {
            variable.ModellingRuleId = new NodeId(78u);
        }

        return variable;
    }

    /// <summary>
    /// Declares SetPosition's inputs in order: FileHandle, then Position.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_SetPosition_InputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        var variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

        variable.SymbolicName = "InputArguments";
        variable.NodeId = NodeId.Create(704u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        variable.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.NumericId = 704u;
        variable.BrowseName = new(
            "InputArguments",
            context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        variable.DisplayName = new LocalizedText(
            string.Empty,
            string.Empty,
            "InputArguments");
        variable.WriteMask = 0;
        variable.UserWriteMask = 0;
        variable.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.DataType = NodeId.Create(296u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.ValueRank = 1;
        // Dimension 2 matches the two Argument entries below.
        variable.ArrayDimensions = new uint[] { 2u };
        variable.AccessLevel = (byte)1;
        variable.UserAccessLevel = (byte)1;
        variable.MinimumSamplingInterval = 0.0;
        variable.Historizing = false;
        // Both entries use ValueRank -1 and null descriptions; Position keeps DataType 9 to match
        // GetPosition's output.
        variable.WrappedValue = Variant.FromStructure(
            new ArrayOf<Argument>(
            [
                new Argument
                {
                    Name = "FileHandle",
                    DataType = NodeId.Create(7u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument
                {
                    Name = "Position",
                    DataType = NodeId.Create(9u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            ]));
        variable.Specification = "Part5";

        if (!forInstance)
        {
            variable.ModellingRuleId = new NodeId(78u);
        }

        return variable;
    }

    /// <summary>
    /// Builds a DateTimeUtc property rather than an Argument list, so it uses VariantBuilder
    /// instead of StructureBuilder and sets no ArrayDimensions.
    /// </summary>
    internal static PropertyState<DateTimeUtc> CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_LastUpdateTime(
    this ISystemContext context,
    NodeState parent,
    bool forInstance = false)
    {
        var variable = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);

        variable.SymbolicName = "LastUpdateTime";
        variable.NodeId = NodeId.Create(
            705u,
            "http://opcfoundation.org/UA/GDS/",
            context.NamespaceUris);
        variable.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.NumericId = 705u;
        variable.BrowseName = new(
            "LastUpdateTime",
            context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        // The lookup key comes from TrustListType, not FileType, as it does for OpenWithMasks.
        variable.DisplayName = new LocalizedText(
            "TrustListType_LastUpdateTime_DisplayName",
            string.Empty,
            "LastUpdateTime");
        variable.WriteMask = 0;
        variable.UserWriteMask = 0;
        variable.ReferenceTypeId = NodeId.Create(46u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        // DataType 294 differs from the Argument type 296 used by every argument property in this
        // file.
        variable.DataType = NodeId.Create(
            294u,
            "http://opcfoundation.org/UA/",
            context.NamespaceUris);
        // ValueRank -1 here, whereas every argument property in this file uses 1 with explicit
        // dimensions.
        variable.ValueRank = -1;
        variable.AccessLevel = (byte)1;
        variable.UserAccessLevel = (byte)1;
        variable.MinimumSamplingInterval = 0.0;
        variable.Historizing = false;
        // Starts at DateTimeUtc.MinValue; no factory in this file assigns it a later value.
        variable.WrappedValue = Variant.From(DateTimeUtc.MinValue);
        if (!forInstance)
        {
            variable.ModellingRuleId = new NodeId(78u);
        }

        return variable;
    }

    /// <summary>
    /// Builds the OpenWithMasks method node with both input and output argument lists, forwarding
    /// forInstance to each argument factory so all three nodes agree on modelling rules.
    /// </summary>
    internal static OpenWithMasksMethodState CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_OpenWithMasks(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        var variable = new OpenWithMasksMethodState(parent);

        variable.SymbolicName = "OpenWithMasks";
        variable.NodeId = NodeId.Create(
            706u,
            "http://opcfoundation.org/UA/GDS/",
            context.NamespaceUris);
        // Declaration id 12543 is resolved in the base UA namespace; the node's own id 706 is in
        // GDS.
        variable.MethodDeclarationId = NodeId.Create(12543u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.BrowseName = new(
            "OpenWithMasks",
            context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        // Keyed under TrustListType, like LastUpdateTime, rather than FileType as Read, Write and
        // the position methods are.
        variable.DisplayName = new LocalizedText(
            "TrustListType_OpenWithMasks_DisplayName",
            string.Empty,
            "OpenWithMasks");
        variable.NumericId = 706u;
        variable.WriteMask = 0;
        variable.UserWriteMask = 0;
        variable.ReferenceTypeId = NodeId.Create(47u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.Executable = true;
        variable.UserExecutable = true;
        // The input list is built from this method state and attached first, then the output list
        // follows.
        variable.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_OpenWithMasks_InputArguments(context, variable, forInstance), createBrowsableChildComponents: false);
        variable.CreateOrReplaceOutputArguments(context, CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_OpenWithMasks_OutputArguments(context, variable, forInstance), createBrowsableChildComponents: false);
        if (!forInstance)
        {
            variable.ModellingRuleId = new NodeId(78u);
        }

        return variable;
    }

    /// <summary>
    /// Declares OpenWithMasks' single input, Masks, with id 707, the highest id used in this file.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_OpenWithMasks_InputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        var variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

        variable.SymbolicName = "InputArguments";
        variable.NodeId = NodeId.Create(
            707u,
            "http://opcfoundation.org/UA/GDS/",
            context.NamespaceUris);
        variable.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.NumericId = 707u;
        variable.BrowseName = new(
            "InputArguments",
            context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        variable.DisplayName = new LocalizedText(
            string.Empty,
            string.Empty,
            "InputArguments");
        variable.WriteMask = 0;
        variable.UserWriteMask = 0;
        variable.ReferenceTypeId = NodeId.Create(
            46u,
            "http://opcfoundation.org/UA/",
            context.NamespaceUris);
        variable.DataType = NodeId.Create(
            296u,
            "http://opcfoundation.org/UA/",
            context.NamespaceUris);
        variable.ValueRank = 1;
        // One Argument entry below, so one dimension of 1.
        variable.ArrayDimensions = new uint[] { 1u };
        variable.AccessLevel = (byte)1;
        variable.UserAccessLevel = (byte)1;
        variable.MinimumSamplingInterval = 0.0;
        variable.Historizing = false;
        variable.WrappedValue = Variant.FromStructure(
            new ArrayOf<Argument>(
            [new Argument
            {
                // Masks is declared with DataType 7, the same id every FileHandle argument in this
                // file uses, with ValueRank -1 and a null description.
                Name = "Masks",
                DataType = NodeId.Create(7u, "http://opcfoundation.org/UA/", context.NamespaceUris),
                ValueRank = -1,
                ArrayDimensions = default,
                Description = LocalizedText.Null
            }]));
        // As elsewhere, only a type-level build (forInstance false) assigns the modelling rule.
        if (!forInstance)
        {
            variable.ModellingRuleId = new NodeId(78u);
        }

        return variable;
    }
}
