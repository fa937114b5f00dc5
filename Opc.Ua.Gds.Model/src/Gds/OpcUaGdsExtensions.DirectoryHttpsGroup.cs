/*
 * Builds the node tree for the certificate group named DefaultHttpsGroup: a certificate group
 * object, its trust list, the trust list's properties and methods, and the methods' argument-list
 * properties. Each builder creates one node and fills its identity, naming, access and value
 * attributes from fixed identifiers resolved against context.NamespaceUris. It then asks further
 * builders for its children, passing itself as the parent and the same forInstance flag. Control
 * runs top-down from group to trust list to each property or method and finally to argument lists.
 * When forInstance is false every node built here also receives a modelling rule.
 */
namespace Opc.Ua.Gds;
public static partial class OpcUaGdsExtensions
{
    /// <summary>
    /// Creates the DefaultHttpsGroup certificate group under parent and builds its whole subtree
    /// before returning it. The NodeId uses the GDS namespace URI, while the type definition,
    /// browse name and reference ids use the core UA namespace, so both URIs are looked up in the
    /// same context.NamespaceUris table. GetIndexOrAppend adds the core URI to that table if it is
    /// not already there, so calling this can grow the caller's namespace table. forInstance
    /// changes only whether ModellingRuleId is assigned, here and in every child builder it is
    /// forwarded to.
    /// </summary>
    internal static CertificateGroupState CreateDirectory_CertificateGroups_DefaultHttpsGroup(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
    {
        CertificateGroupState instance = new CertificateGroupState(parent);
        instance.SymbolicName = "DefaultHttpsGroup";
        // NumericId below repeats this NodeId's identifier (649); the two are set independently,
        // so a change to one has to be made to the other as well.
        instance.NodeId = NodeId.Create(649, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        instance.TypeDefinitionId = NodeId.Create(12555, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.BrowseName = new QualifiedName("DefaultHttpsGroup", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        // The first argument is the localization key, the middle one an empty locale and the last
        // the fallback text. Argument-list properties further down pass an empty key instead.
        instance.DisplayName = new LocalizedText("CertificateGroupFolderType_DefaultHttpsGroup_DisplayName", string.Empty, "DefaultHttpsGroup");
        instance.NumericId = 649U;
        // Both write masks are None, so no attribute of the group is marked writable at either the
        // node or the user level.
        instance.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
        // Objects and methods in this file are linked to their parent with reference type 47,
        // while every property below uses 46. Keep that split when adding children.
        instance.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.EventNotifier = 0;
        // Adds two forward references (isInverse false) of the same reference type to two
        // different targets in the core namespace. They are fixed here and do not depend on
        // forInstance or on the children built next.
        instance.AddReference(NodeId.Create(9006, "http://opcfoundation.org/UA/", context.NamespaceUris), false, NodeId.Create(13225, "http://opcfoundation.org/UA/", context.NamespaceUris));
        instance.AddReference(NodeId.Create(9006, "http://opcfoundation.org/UA/", context.NamespaceUris), false, NodeId.Create(19297, "http://opcfoundation.org/UA/", context.NamespaceUris));
        // The trust list is built with this group as its parent before it is attached. The same
        // forInstance value is passed down so the whole subtree agrees on whether modelling rules
        // are set.
        instance.CreateOrReplaceTrustList(context,context.CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList(instance,forInstance), false);
        // Certificate types are built and attached after the trust list, with the same parent and
        // flag.
        instance.CreateOrReplaceCertificateTypes(context,context.CreateDirectory_CertificateGroups_DefaultHttpsGroup_CertificateTypes(instance,forInstance), false);
        // When forInstance is false the node gets modelling rule 78. Unlike the other ids, this
        // one is built with new NodeId directly rather than resolved through the namespace table.
        // When the flag is true, ModellingRuleId is left as the constructor set it.
        if (!forInstance)
        {
            instance.ModellingRuleId = new NodeId(78);
        }
        return instance;
    }

    /// <summary>
    /// Creates the TrustList node under parent, which the group builder sets to itself. It attaches
    /// its children in call order: the Size, Writable, UserWritable and OpenCount properties, then
    /// the Open, Close, Read, Write, GetPosition and SetPosition methods, then LastUpdateTime and
    /// the remaining methods. Each child builder receives this trust list as its parent and the
    /// caller's forInstance value.
    /// </summary>
    internal static TrustListState CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
    {
        TrustListState instance = new TrustListState(parent);
        instance.SymbolicName = "TrustList";
        // NumericId 650 mirrors this NodeId's identifier and must stay in step with it.
        instance.NodeId = NodeId.Create(650, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        instance.TypeDefinitionId = NodeId.Create(12522, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.BrowseName = new QualifiedName("TrustList", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        instance.DisplayName = new LocalizedText("CertificateGroupType_TrustList_DisplayName", string.Empty, "TrustList");
        instance.NumericId = 650U;
        instance.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
        // Uses the same reference type id as the group and the method nodes, not the one used for
        // properties.
        instance.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.EventNotifier = 0;
        // Each CreateOrReplace call receives a freshly built child whose parent is already this
        // trust list. The child is therefore fully populated before it is attached.
        instance.CreateOrReplaceSize(context,context.CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Size(instance,forInstance), false);
        instance.CreateOrReplaceWritable(context,context.CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Writable(instance,forInstance), false);
        instance.CreateOrReplaceUserWritable(context,context.CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_UserWritable(instance,forInstance), false);
        instance.CreateOrReplaceOpenCount(context,context.CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_OpenCount(instance,forInstance), false);
        // Method children are built like properties, but each method builder first builds and
        // attaches its own argument-list properties before it returns.
        instance.CreateOrReplaceOpen(context,context.CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Open(instance,forInstance), false);
        instance.CreateOrReplaceClose(context,context.CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Close(instance,forInstance), false);
        instance.CreateOrReplaceRead(context,context.CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Read(instance,forInstance), false);
        instance.CreateOrReplaceWrite(context,context.CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Write(instance,forInstance), false);
        instance.CreateOrReplaceGetPosition(context,context.CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_GetPosition(instance,forInstance), false);
        instance.CreateOrReplaceSetPosition(context,context.CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_SetPosition(instance,forInstance), false);
        instance.CreateOrReplaceLastUpdateTime(context,context.CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_LastUpdateTime(instance,forInstance), false);
        instance.CreateOrReplaceOpenWithMasks(context,context.CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_OpenWithMasks(instance,forInstance), false);
        instance.CreateOrReplaceCloseAndUpdate(context,context.CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_CloseAndUpdate(instance,forInstance), false);
        instance.CreateOrReplaceAddCertificate(context,context.CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_AddCertificate(instance,forInstance), false);
        instance.CreateOrReplaceRemoveCertificate(context,context.CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_RemoveCertificate(instance,forInstance), false);
        // Same modelling-rule rule as the group: it is set only when forInstance is false, with
        // the id built directly.
        if (!forInstance)
        {
            instance.ModellingRuleId = new NodeId(78);
        }
        return instance;
    }

    /// <summary>
    /// Builds the Size property (id 651) with an initial value of 0. The generic ulong type, the
    /// DataType id and the wrapped value's type are set separately. They have to agree, or the
    /// advertised type and the stored value would differ.
    /// </summary>
    internal static PropertyState<ulong> CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Size(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
    {
        // With<VariantBuilder> creates the property bound to parent. Primitive-valued properties
        // here use VariantBuilder, while the argument lists use StructureBuilder<Argument>.
        PropertyState<ulong> instance = PropertyState<ulong>.With<VariantBuilder>(parent);
        instance.SymbolicName = "Size";
        instance.NodeId = NodeId.Create(651, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        instance.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.NumericId = 651U;
        instance.BrowseName = new QualifiedName("Size", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        instance.DisplayName = new LocalizedText("FileType_Size_DisplayName", string.Empty, "Size");
        instance.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
        // Properties are linked with reference type 46, distinct from the 47 used for the object
        // and method nodes.
        instance.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.DataType = NodeId.Create(9, "http://opcfoundation.org/UA/", context.NamespaceUris);
        // ValueRank -1 declares a scalar. The argument lists below use 1 with an explicit single
        // dimension instead.
        instance.ValueRank = -1;
        // AccessLevel and UserAccessLevel are both 1, so the user-level access grants nothing
        // beyond the node-level access.
        instance.AccessLevel = 1;
        instance.UserAccessLevel = 1;
        instance.MinimumSamplingInterval = 0.0;
        // Historizing false means no value history is kept for this property.
        instance.Historizing = false;
        // The cast makes the Variant carry a ulong to match PropertyState<ulong>. An uncast 0
        // literal would be an int.
        instance.WrappedValue = global::Opc.Ua.Variant.From((ulong)0);
        if (!forInstance)
        {
            instance.ModellingRuleId = new NodeId(78);
        }
        return instance;
    }

    /// <summary>
    /// Builds the Writable property (id 652). It matches the Size builder except for its boolean
    /// DataType id and its initial value of false.
    /// </summary>
    internal static PropertyState<bool> CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Writable(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
    {
        PropertyState<bool> instance = PropertyState<bool>.With<VariantBuilder>(parent);
        instance.SymbolicName = "Writable";
        instance.NodeId = NodeId.Create(652, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        instance.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.NumericId = 652U;
        instance.BrowseName = new QualifiedName("Writable", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        instance.DisplayName = new LocalizedText("FileType_Writable_DisplayName", string.Empty, "Writable");
        instance.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.DataType = NodeId.Create(1, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.ValueRank = -1;
        instance.AccessLevel = 1;
        instance.UserAccessLevel = 1;
        instance.MinimumSamplingInterval = 0.0;
        instance.Historizing = false;
        // This false is only the initial value; nothing in this builder updates it afterwards.
        instance.WrappedValue = global::Opc.Ua.Variant.From(false);
        if (!forInstance)
        {
            instance.ModellingRuleId = new NodeId(78);
        }
        return instance;
    }

    /// <summary>
    /// Builds UserWritable (id 653) the same way as Writable, so both flags start false in the
    /// built tree.
    /// </summary>
    internal static PropertyState<bool> CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_UserWritable(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
    {
        PropertyState<bool> instance = PropertyState<bool>.With<VariantBuilder>(parent);
        instance.SymbolicName = "UserWritable";
        instance.NodeId = NodeId.Create(653, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        instance.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.NumericId = 653U;
        instance.BrowseName = new QualifiedName("UserWritable", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        instance.DisplayName = new LocalizedText("FileType_UserWritable_DisplayName", string.Empty, "UserWritable");
        instance.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.DataType = NodeId.Create(1, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.ValueRank = -1;
        instance.AccessLevel = 1;
        instance.UserAccessLevel = 1;
        instance.MinimumSamplingInterval = 0.0;
        instance.Historizing = false;
        instance.WrappedValue = global::Opc.Ua.Variant.From(false);
        if (!forInstance)
        {
            instance.ModellingRuleId = new NodeId(78);
        }
        return instance;
    }

    /// <summary>
    /// Builds OpenCount (id 654) as a ushort property that starts at 0, with the same access, rank
    /// and history settings as the other properties.
    /// </summary>
    internal static PropertyState<ushort> CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_OpenCount(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
    {
        PropertyState<ushort> instance = PropertyState<ushort>.With<VariantBuilder>(parent);
        instance.SymbolicName = "OpenCount";
        instance.NodeId = NodeId.Create(654, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        instance.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.NumericId = 654U;
        instance.BrowseName = new QualifiedName("OpenCount", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        instance.DisplayName = new LocalizedText("FileType_OpenCount_DisplayName", string.Empty, "OpenCount");
        instance.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.DataType = NodeId.Create(5, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.ValueRank = -1;
        instance.AccessLevel = 1;
        instance.UserAccessLevel = 1;
        instance.MinimumSamplingInterval = 0.0;
        instance.Historizing = false;
        // The ushort cast keeps the Variant's type aligned with PropertyState<ushort>; without it
        // the literal would be an int.
        instance.WrappedValue = global::Opc.Ua.Variant.From((ushort)0);
        if (!forInstance)
        {
            instance.ModellingRuleId = new NodeId(78);
        }
        return instance;
    }

    /// <summary>
    /// Builds the Open method node (id 656) and attaches its input and output argument lists, each
    /// built with this method as parent.
    /// </summary>
    internal static OpenMethodState CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Open(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
    {
        OpenMethodState instance = new OpenMethodState(parent);
        instance.SymbolicName = "Open";
        instance.NodeId = NodeId.Create(656, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        // MethodDeclarationId points at the declaring method in the core namespace, while the
        // node's own NodeId stays in the GDS namespace.
        instance.MethodDeclarationId = NodeId.Create(11580, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.BrowseName = new QualifiedName("Open", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        instance.DisplayName = new LocalizedText("FileType_Open_DisplayName", string.Empty, "Open");
        instance.NumericId = 656U;
        instance.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
        // Executable and UserExecutable are both true, so the method is marked callable at both
        // levels.
        instance.Executable = true;
        instance.UserExecutable = true;
        // Input arguments are attached before output arguments, and both builders receive the same
        // forInstance flag.
        instance.CreateOrReplaceInputArguments(context,context.CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Open_InputArguments(instance,forInstance), false);
        instance.CreateOrReplaceOutputArguments(context,context.CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Open_OutputArguments(instance,forInstance), false);
        if (!forInstance)
        {
            instance.ModellingRuleId = new NodeId(78);
        }
        return instance;
    }

    /// <summary>
    /// Builds Open's InputArguments list, which holds exactly one Mode argument.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Open_InputArguments(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
    {
        PropertyState<ArrayOf<Argument>> instance = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
        instance.SymbolicName = "InputArguments";
        instance.NodeId = NodeId.Create(657, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        instance.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.NumericId = 657U;
        instance.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        // Argument-list properties pass an empty localization key, so only the plain text is set.
        instance.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
        instance.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
        // ValueRank 1 with ArrayDimensions {1} declares a one-dimensional array whose length
        // matches the single Argument stored below.
        instance.ValueRank = 1;
        instance.ArrayDimensions = new uint[]
        {
            1
        };
        instance.AccessLevel = 1;
        instance.UserAccessLevel = 1;
        instance.MinimumSamplingInterval = 0.0;
        instance.Historizing = false;
        // The Argument is scalar (ValueRank -1), with default array dimensions and a null
        // description. Its DataType is resolved through the same namespace table as the node ids.
        instance.WrappedValue = global::Opc.Ua.Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[]{new Argument{Name="Mode", DataType=NodeId.Create(3, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank=-1, ArrayDimensions=default(ArrayOf<uint>), Description=global::Opc.Ua.LocalizedText.Null}}), false);
        // Specification is set only on the argument-list properties in this file.
        instance.Specification = "Part5";
        if (!forInstance)
        {
            instance.ModellingRuleId = new NodeId(78);
        }
        return instance;
    }

    /// <summary>
    /// Builds Open's OutputArguments with one FileHandle argument. The Close and Read input lists
    /// use the same argument name and DataType id (7).
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Open_OutputArguments(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
    {
        PropertyState<ArrayOf<Argument>> instance = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
        instance.SymbolicName = "OutputArguments";
        instance.NodeId = NodeId.Create(658, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        instance.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.NumericId = 658U;
        instance.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        instance.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
        instance.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.ValueRank = 1;
        // One stored argument gives a declared dimension of 1.
        instance.ArrayDimensions = new uint[]
        {
            1
        };
        instance.AccessLevel = 1;
        instance.UserAccessLevel = 1;
        instance.MinimumSamplingInterval = 0.0;
        instance.Historizing = false;
        instance.WrappedValue = global::Opc.Ua.Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[]{new Argument{Name="FileHandle", DataType=NodeId.Create(7, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank=-1, ArrayDimensions=default(ArrayOf<uint>), Description=global::Opc.Ua.LocalizedText.Null}}), false);
        instance.Specification = "Part5";
        if (!forInstance)
        {
            instance.ModellingRuleId = new NodeId(78);
        }
        return instance;
    }

    /// <summary>
    /// Builds the Close method node (id 659) with its declaration id, executable flags and
    /// reference type set as for Open.
    /// </summary>
    internal static CloseMethodState CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Close(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
    {
        CloseMethodState instance = new CloseMethodState(parent);
        instance.SymbolicName = "Close";
        instance.NodeId = NodeId.Create(659, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        instance.MethodDeclarationId = NodeId.Create(11583, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.BrowseName = new QualifiedName("Close", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        instance.DisplayName = new LocalizedText("FileType_Close_DisplayName", string.Empty, "Close");
        instance.NumericId = 659U;
        instance.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.Executable = true;
        instance.UserExecutable = true;
        // Only CreateOrReplaceInputArguments is called, so the built Close node has no
        // OutputArguments child.
        instance.CreateOrReplaceInputArguments(context,context.CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Close_InputArguments(instance,forInstance), false);
        if (!forInstance)
        {
            instance.ModellingRuleId = new NodeId(78);
        }
        return instance;
    }

    /// <summary>
    /// Builds Close's InputArguments, holding a single FileHandle argument with the same DataType
    /// id as Open's output.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Close_InputArguments(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
    {
        PropertyState<ArrayOf<Argument>> instance = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
        instance.SymbolicName = "InputArguments";
        instance.NodeId = NodeId.Create(660, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        instance.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.NumericId = 660U;
        instance.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        instance.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
        instance.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.ValueRank = 1;
        // One argument is stored below, so the declared dimension is 1.
        instance.ArrayDimensions = new uint[]
        {
            1
        };
        instance.AccessLevel = 1;
        instance.UserAccessLevel = 1;
        instance.MinimumSamplingInterval = 0.0;
        instance.Historizing = false;
        instance.WrappedValue = global::Opc.Ua.Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[]{new Argument{Name="FileHandle", DataType=NodeId.Create(7, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank=-1, ArrayDimensions=default(ArrayOf<uint>), Description=global::Opc.Ua.LocalizedText.Null}}), false);
        instance.Specification = "Part5";
        if (!forInstance)
        {
            instance.ModellingRuleId = new NodeId(78);
        }
        return instance;
    }

    /// <summary>
    /// Builds the Read method node (id 661) and attaches its input and output argument lists in
    /// that order, like Open.
    /// </summary>
    internal static ReadMethodState CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Read(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
    {
        ReadMethodState instance = new ReadMethodState(parent);
        instance.SymbolicName = "Read";
        instance.NodeId = NodeId.Create(661, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        instance.MethodDeclarationId = NodeId.Create(11585, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.BrowseName = new QualifiedName("Read", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        instance.DisplayName = new LocalizedText("FileType_Read_DisplayName", string.Empty, "Read");
        instance.NumericId = 661U;
        instance.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.Executable = true;
        instance.UserExecutable = true;
        instance.CreateOrReplaceInputArguments(context,context.CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Read_InputArguments(instance,forInstance), false);
        instance.CreateOrReplaceOutputArguments(context,context.CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Read_OutputArguments(instance,forInstance), false);
        if (!forInstance)
        {
            instance.ModellingRuleId = new NodeId(78);
        }
        return instance;
    }

    /// <summary>
    /// Builds Read's InputArguments, which holds two arguments: FileHandle first, then Length.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Read_InputArguments(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
    {
        PropertyState<ArrayOf<Argument>> instance = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
        instance.SymbolicName = "InputArguments";
        instance.NodeId = NodeId.Create(662, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        instance.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.NumericId = 662U;
        instance.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        instance.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
        instance.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.ValueRank = 1;
        // The declared dimension is 2 because two Arguments are stored below; FileHandle plus
        // Length gives {2}. Adding or removing an argument means changing this length too.
        instance.ArrayDimensions = new uint[]
        {
            2
        };
        instance.AccessLevel = 1;
        instance.UserAccessLevel = 1;
        instance.MinimumSamplingInterval = 0.0;
        instance.Historizing = false;
        // Argument order is FileHandle, then Length. Both are scalar with default array dimensions
        // and a null description, but their DataType ids differ (7 and 6).
        instance.WrappedValue = global::Opc.Ua.Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[]{new Argument{Name="FileHandle", DataType=NodeId.Create(7, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank=-1, ArrayDimensions=default(ArrayOf<uint>), Description=global::Opc.Ua.LocalizedText.Null},new Argument{Name="Length", DataType=NodeId.Create(6, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank=-1, ArrayDimensions=default(ArrayOf<uint>), Description=global::Opc.Ua.LocalizedText.Null}}), false);
        instance.Specification = "Part5";
        if (!forInstance)
        {
            instance.ModellingRuleId = new NodeId(78);
        }
        return instance;
    }

    /// <summary>
    /// Builds Read's OutputArguments with a single Data argument, so ArrayDimensions stays {1}.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Read_OutputArguments(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
    {
        PropertyState<ArrayOf<Argument>> instance = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
        instance.SymbolicName = "OutputArguments";
        instance.NodeId = NodeId.Create(663, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        instance.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.NumericId = 663U;
        instance.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        instance.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
        instance.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
        instance.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
        instance.ValueRank = 1;
        instance.ArrayDimensions = new uint[]
        {
            1
        };
        instance.AccessLevel = 1;
        instance.UserAccessLevel = 1;
        instance.MinimumSamplingInterval = 0.0;
        instance.Historizing = false;
        // Data uses DataType id 15, unlike the handle and length inputs. Like the other arguments
        // it is scalar with no description.
        instance.WrappedValue = global::Opc.Ua.Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[]{new Argument{Name="Data", DataType=NodeId.Create(15, "http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank=-1, ArrayDimensions=default(ArrayOf<uint>), Description=global::Opc.Ua.LocalizedText.Null}}), false);
        instance.Specification = "Part5";
        if (!forInstance)
        {
            // As in every builder here, the modelling rule is set only when forInstance is false.
            instance.ModellingRuleId = new NodeId(78);
        }
        return instance;
    }
}
