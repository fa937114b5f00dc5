/*
 * Builds the in-memory OPC UA node tree for the Global Discovery Server's Directory object and the
 * first part of its children: the Applications folder and the FindApplications,
 * RegisterApplication, UpdateApplication, UnregisterApplication and GetApplication methods, each
 * with its argument properties. CreateDirectory is the entry point. It creates the root
 * CertificateDirectoryState with no parent and then calls one builder per child, passing the
 * directory as that child's parent. Each method builder in turn calls its own InputArguments and
 * OutputArguments builders with the method as parent and its own forInstance flag. Every node ID
 * and browse name is resolved against the namespace table of the ISystemContext that is passed in,
 * so the same context must be used for the whole tree.
 */
using Opc.Ua;

namespace Opc.Ua.Gds;

public static partial class OpcUaGdsExtensions
{
    #region Object CreateDirectory Methods
    /// <summary>
    /// Creates a new CertificateDirectoryType object.
    /// </summary>
    internal static CertificateDirectoryState CreateDirectory(
        this ISystemContext context,
        bool forInstance = true)
    {
        // A null parent makes the directory the top of this tree. It is placed in the address
        // space only through the inverse Organizes reference added further down.
        CertificateDirectoryState directory = new CertificateDirectoryState(null);

        directory.SymbolicName = "Directory";
        // NodeId.Create turns the GDS namespace URI into its index in context.NamespaceUris.
        // NumericId is then set from the same constant, so the numeric part of NodeId and
        // NumericId always agree.
        directory.NodeId = NodeId.Create(Opc.Ua.Gds.Objects.Directory, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        directory.NumericId = Opc.Ua.Gds.Objects.Directory;
        // GetIndexOrAppend returns the index of the GDS namespace URI and appends the URI to the
        // context's table when it is absent, so the browse name always has a valid namespace
        // index.
        directory.BrowseName = new QualifiedName("Directory", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
        // The arguments are a resource key, an empty locale and the default text "Directory". The
        // text is what a client sees when no localized resource replaces it.
        directory.DisplayName = new LocalizedText("Directory_DisplayName", string.Empty, "Directory");
        // Both masks are None, so no attribute of the directory is advertised as writable, neither
        // in general nor for the current user.
        directory.WriteMask = AttributeWriteMask.None;
        directory.UserWriteMask = AttributeWriteMask.None;
        // The type definition comes from the GDS namespace, while the HasComponent reference type
        // below comes from the core OPC UA namespace. Each ID is resolved against its own URI.
        directory.TypeDefinitionId = NodeId.Create(Opc.Ua.Gds.ObjectTypes.CertificateDirectoryType, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        directory.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        // An EventNotifier of zero sets no notifier bits, so the directory is not advertised as an
        // event source for subscriptions.
        directory.EventNotifier = (byte)0;
        // isInverse is true, so the reference reads from the standard Objects folder to this node:
        // ObjectsFolder Organizes Directory. This is how browsing from Objects reaches the
        // directory.
        directory.AddReference(NodeId.Create(Opc.Ua.ReferenceTypes.Organizes, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), isInverse: true, NodeId.Create(Opc.Ua.Objects.ObjectsFolder, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris));
        // Every child builder here receives forInstance: true, whatever value the caller passed.
        // As a result none of these children gets a ModellingRule from this call.
        directory.CreateOrReplaceApplications(context, CreateDirectory_Applications(context, directory, forInstance: true));
        directory.CreateOrReplaceFindApplications(context, CreateDirectory_FindApplications(context, directory, forInstance: true));
        directory.CreateOrReplaceRegisterApplication(context, CreateDirectory_RegisterApplication(context, directory, forInstance: true));
        directory.CreateOrReplaceUpdateApplication(context, CreateDirectory_UpdateApplication(context, directory, forInstance: true));
        directory.CreateOrReplaceUnregisterApplication(context, CreateDirectory_UnregisterApplication(context, directory, forInstance: true));
        directory.CreateOrReplaceGetApplication(context, CreateDirectory_GetApplication(context, directory, forInstance: true));
        directory.CreateOrReplaceQueryApplications(context, CreateDirectory_QueryApplications(context, directory, forInstance: true));
        directory.CreateOrReplaceQueryServers(context, CreateDirectory_QueryServers(context, directory, forInstance: true));
        directory.CreateOrReplaceCertificateGroups(context, CreateDirectory_CertificateGroups(context, directory, forInstance: true));
        directory.CreateOrReplaceStartSigningRequest(context, CreateDirectory_StartSigningRequest(context, directory, forInstance: true));
        directory.CreateOrReplaceStartNewKeyPairRequest(context, CreateDirectory_StartNewKeyPairRequest(context, directory, forInstance: true));
        directory.CreateOrReplaceFinishRequest(context, CreateDirectory_FinishRequest(context, directory, forInstance: true));
        directory.CreateOrReplaceRevokeCertificate(context, CreateDirectory_RevokeCertificate(context, directory, forInstance: true));
        directory.CreateOrReplaceGetCertificateGroups(context, CreateDirectory_GetCertificateGroups(context, directory, forInstance: true));
        directory.CreateOrReplaceGetCertificates(context, CreateDirectory_GetCertificates(context, directory, forInstance: true));
        directory.CreateOrReplaceGetTrustList(context, CreateDirectory_GetTrustList(context, directory, forInstance: true));
        directory.CreateOrReplaceGetCertificateStatus(context, CreateDirectory_GetCertificateStatus(context, directory, forInstance: true));
        directory.CreateOrReplaceCheckRevocationStatus(context, CreateDirectory_CheckRevocationStatus(context, directory, forInstance: true));

        // The flag only affects the directory's own ModellingRule. For example,
        // CreateDirectory(context) leaves ModellingRuleId unset everywhere, while
        // CreateDirectory(context, false) marks only the directory as Mandatory and leaves its
        // children unmarked.
        if (!forInstance)
        {
            directory.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }

        return directory;
    }
    #endregion

    #region Object CreateDirectory_Applications Methods
    /// <summary>
    /// Creates a new FolderType instance
    /// </summary>
    internal static FolderState CreateDirectory_Applications(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        // The given parent becomes the folder's parent node. CreateDirectory passes the directory
        // here, which ties the folder to that tree.
        FolderState folder = new FolderState(parent);

        folder.SymbolicName = "Applications";
        // The node ID and the NumericId set a few lines below both come from
        // Directory_Applications. This keeps the two in step, as with the directory itself.
        folder.NodeId = NodeId.Create(Opc.Ua.Gds.Objects.Directory_Applications, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        // The folder's type is the core FolderType, but its browse name is qualified with the GDS
        // namespace index.
        folder.TypeDefinitionId = NodeId.Create(Opc.Ua.ObjectTypes.FolderType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        folder.BrowseName = new QualifiedName("Applications", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
        folder.DisplayName = new LocalizedText("DirectoryType_Applications_DisplayName", string.Empty, "Applications");
        folder.NumericId = Opc.Ua.Gds.Objects.Directory_Applications;
        folder.WriteMask = AttributeWriteMask.None;
        folder.UserWriteMask = AttributeWriteMask.None;
        // The folder is reached from its parent through HasComponent.
        folder.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        folder.EventNotifier = (byte)0;

        // Here forInstance defaults to false, so a direct call without the flag marks the folder
        // Mandatory. The call from CreateDirectory passes true and skips this.
        if (!forInstance)
        {
            folder.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }

        return folder;
    }
    #endregion

    #region Method CreateDirectory_FindApplications Methods
    /// <summary>
    /// Creates a new find_applications instance
    /// </summary>
    internal static FindApplicationsMethodState CreateDirectory_FindApplications(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        // The method node is created under the given parent. Its argument properties are attached
        // further down with the method itself as their parent.
        FindApplicationsMethodState method = new FindApplicationsMethodState(parent);

        method.SymbolicName = "FindApplications";
        method.NodeId = NodeId.Create(Opc.Ua.Gds.Methods.Directory_FindApplications, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        // NodeId identifies this method on the Directory instance, while MethodDeclarationId
        // points to the FindApplications declaration on DirectoryType. The instance method is
        // linked to the type's declaration this way.
        method.MethodDeclarationId = NodeId.Create(Opc.Ua.Gds.Methods.DirectoryType_FindApplications, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        method.BrowseName = new QualifiedName("FindApplications", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
        method.DisplayName = new LocalizedText("DirectoryType_FindApplications_DisplayName", string.Empty, "FindApplications");
        method.NumericId = Opc.Ua.Gds.Methods.Directory_FindApplications;
        method.WriteMask = AttributeWriteMask.None;
        method.UserWriteMask = AttributeWriteMask.None;
        method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        // Both flags are true, so the method is advertised as callable in general and for the
        // current user.
        method.Executable = true;
        method.UserExecutable = true;

        // Both argument builders receive this method as parent and the same forInstance value.
        // Their properties therefore get a Mandatory ModellingRule exactly when the method does.
        method.CreateOrReplaceInputArguments(context, CreateDirectory_FindApplications_InputArguments(context, method, forInstance));
        method.CreateOrReplaceOutputArguments(context, CreateDirectory_FindApplications_OutputArguments(context, method, forInstance));

        // The property returned here for a null argument has its Value set to the list with the
        // single Applications argument. It is the same list that the output builder stores in its
        // WrappedValue.
        PropertyState<ArrayOf<Argument>> outputArguments = method.CreateOrReplaceOutputArguments(context, null);
        // ValueRank OneDimension with ArrayDimensions { 0 } declares the Applications result as a
        // one-dimensional ApplicationRecordDataType array whose length is not fixed.
        outputArguments.Value = ArrayOf.ToArrayOf(new Argument[] {
            new Argument() { Name = "Applications", DataType = NodeId.Create(Opc.Ua.Gds.DataTypes.ApplicationRecordDataType, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris), ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[] { 0 }, Description = LocalizedText.Null }});

        // The method is marked Mandatory only when forInstance is false. The call from
        // CreateDirectory passes true and skips this.
        if (!forInstance)
        {
            method.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }

        return method;
    }

    /// <summary>
    /// Creates a new find_applications input instance
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateDirectory_FindApplications_InputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        // The property is created through StructureBuilder<Argument>, so its value holds Argument
        // structures in an ArrayOf<Argument>.
        PropertyState<ArrayOf<Argument>> inputArguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

        inputArguments.SymbolicName = "InputArguments";
        inputArguments.NodeId = NodeId.Create(Opc.Ua.Gds.Variables.Directory_FindApplications_InputArguments, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        inputArguments.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        inputArguments.NumericId = Opc.Ua.Gds.Variables.Directory_FindApplications_InputArguments;
        // Unlike the method's browse name, this one is qualified with the core OPC UA namespace.
        // Clients can therefore find the property by the standard InputArguments name.
        inputArguments.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
        // An empty key and locale mean this display name carries only the plain text, with no
        // resource lookup.
        inputArguments.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
        inputArguments.WriteMask = AttributeWriteMask.None;
        inputArguments.UserWriteMask = AttributeWriteMask.None;
        // Argument lists hang off the method by HasProperty, not by the HasComponent used for the
        // method itself.
        inputArguments.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        inputArguments.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        // OneDimension with ArrayDimensions { 1 } declares an array of exactly one element, which
        // matches the one Argument stored below.
        inputArguments.ValueRank = ValueRanks.OneDimension;
        inputArguments.ArrayDimensions = new uint[] { 1 };
        // CurrentRead only: clients can read the argument list but cannot write it, and no history
        // is exposed.
        inputArguments.AccessLevel = AccessLevels.CurrentRead;
        inputArguments.UserAccessLevel = AccessLevels.CurrentRead;
        // Continuous is the sampling interval that this property advertises to clients.
        inputArguments.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
        inputArguments.Historizing = false;
        // The single input is ApplicationUri, a scalar String. Its ArrayDimensions are left at
        // default because a scalar has no dimensions.
        inputArguments.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[] {
            new Argument() { Name = "ApplicationUri", DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }}));

        if (!forInstance)
        {
            inputArguments.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }

        return inputArguments;
    }

    /// <summary>
    /// Creates a new find_applications output instance
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateDirectory_FindApplications_OutputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        // The output property is built in the same way as the input property above. Only its node
        // ID and its stored Argument differ.
        PropertyState<ArrayOf<Argument>> outputArguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

        outputArguments.SymbolicName = "OutputArguments";
        outputArguments.NodeId = NodeId.Create(Opc.Ua.Gds.Variables.Directory_FindApplications_OutputArguments, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        outputArguments.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        outputArguments.NumericId = Opc.Ua.Gds.Variables.Directory_FindApplications_OutputArguments;
        // This is the standard OutputArguments browse name from the core namespace, just as
        // InputArguments uses one above.
        outputArguments.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
        outputArguments.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
        outputArguments.WriteMask = AttributeWriteMask.None;
        outputArguments.UserWriteMask = AttributeWriteMask.None;
        outputArguments.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        outputArguments.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        outputArguments.ValueRank = ValueRanks.OneDimension;
        // One element, matching the single Applications output argument stored below.
        outputArguments.ArrayDimensions = new uint[] { 1 };
        outputArguments.AccessLevel = AccessLevels.CurrentRead;
        outputArguments.UserAccessLevel = AccessLevels.CurrentRead;
        outputArguments.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
        outputArguments.Historizing = false;
        // The value is the same Applications descriptor that the method builder writes into Value
        // after attaching this property.
        outputArguments.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[] {
            new Argument() { Name = "Applications", DataType = NodeId.Create(Opc.Ua.Gds.DataTypes.ApplicationRecordDataType, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris), ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[] { 0 }, Description = LocalizedText.Null }}));

        if (!forInstance)
        {
            outputArguments.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }

        return outputArguments;
    }
    #endregion

    #region Method CreateDirectory_RegisterApplication Methods
    /// <summary>
    /// Creates a new register_application instance
    /// </summary>
    internal static RegisterApplicationMethodState CreateDirectory_RegisterApplication(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        // RegisterApplication uses the same method setup as FindApplications. On top of that it
        // adds access restrictions, role permissions and an event reference.
        RegisterApplicationMethodState method = new RegisterApplicationMethodState(parent);

        method.SymbolicName = "RegisterApplication";
        method.NodeId = NodeId.Create(Opc.Ua.Gds.Methods.Directory_RegisterApplication, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        // The instance is linked to DirectoryType's RegisterApplication declaration, as with
        // FindApplications.
        method.MethodDeclarationId = NodeId.Create(Opc.Ua.Gds.Methods.DirectoryType_RegisterApplication, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        method.BrowseName = new QualifiedName("RegisterApplication", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
        method.DisplayName = new LocalizedText("DirectoryType_RegisterApplication_DisplayName", string.Empty, "RegisterApplication");
        method.NumericId = Opc.Ua.Gds.Methods.Directory_RegisterApplication;
        method.WriteMask = AttributeWriteMask.None;
        method.UserWriteMask = AttributeWriteMask.None;
        method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        method.Executable = true;
        method.UserExecutable = true;
        // SigningRequired restricts access to the method to sessions whose messages are at least
        // signed.
        method.AccessRestrictions = AccessRestrictionType.SigningRequired;
        // Two role entries are set, each granting only Browse and Call, cast to the uint form the
        // Permissions field takes. The first role ID is resolved in the core OPC UA namespace and
        // the second in the GDS namespace.
        method.RolePermissions = ArrayOf.ToArrayOf(new RolePermissionType[] { new RolePermissionType() { RoleId = new NodeId(15644u, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa)), Permissions = (uint)(PermissionType.Browse | PermissionType.Call) }, new RolePermissionType() { RoleId = new NodeId(1661u, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds)), Permissions = (uint)(PermissionType.Browse | PermissionType.Call) } });

        // isInverse is false, so this is a forward GeneratesEvent reference. It declares that
        // calling this method can raise ApplicationRegistrationChangedAuditEventType events.
        method.AddReference(NodeId.Create(Opc.Ua.ReferenceTypes.GeneratesEvent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), isInverse: false, NodeId.Create(Opc.Ua.Gds.ObjectTypes.ApplicationRegistrationChangedAuditEventType, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris));

        // Both properties are built with this method as parent and the caller's forInstance flag.
        method.CreateOrReplaceInputArguments(context, CreateDirectory_RegisterApplication_InputArguments(context, method, forInstance));
        method.CreateOrReplaceOutputArguments(context, CreateDirectory_RegisterApplication_OutputArguments(context, method, forInstance));

        // The property returned here for a null argument gets its Value set to the single scalar
        // Application argument, the same one the input builder stores.
        PropertyState<ArrayOf<Argument>> inputArguments = method.CreateOrReplaceInputArguments(context, null);
        inputArguments.Value = ArrayOf.ToArrayOf(new Argument[] {
            new Argument() { Name = "Application", DataType = NodeId.Create(Opc.Ua.Gds.DataTypes.ApplicationRecordDataType, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }});

        if (!forInstance)
        {
            method.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }

        return method;
    }

    /// <summary>
    /// Creates a new register_application input instance
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateDirectory_RegisterApplication_InputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        // The property holds a one-element Argument array, like the other argument builders.
        PropertyState<ArrayOf<Argument>> inputArguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

        inputArguments.SymbolicName = "InputArguments";
        // The node ID is specific to this method's input property. The browse name below stays the
        // generic InputArguments.
        inputArguments.NodeId = NodeId.Create(Opc.Ua.Gds.Variables.Directory_RegisterApplication_InputArguments, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        inputArguments.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        inputArguments.NumericId = Opc.Ua.Gds.Variables.Directory_RegisterApplication_InputArguments;
        inputArguments.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
        inputArguments.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
        inputArguments.WriteMask = AttributeWriteMask.None;
        inputArguments.UserWriteMask = AttributeWriteMask.None;
        inputArguments.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        inputArguments.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        inputArguments.ValueRank = ValueRanks.OneDimension;
        // The one element matches the single Application argument stored below.
        inputArguments.ArrayDimensions = new uint[] { 1 };
        inputArguments.AccessLevel = AccessLevels.CurrentRead;
        inputArguments.UserAccessLevel = AccessLevels.CurrentRead;
        inputArguments.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
        inputArguments.Historizing = false;
        // The single input is Application, one ApplicationRecordDataType value (scalar) rather
        // than the array that FindApplications returns.
        inputArguments.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[] {
            new Argument() { Name = "Application", DataType = NodeId.Create(Opc.Ua.Gds.DataTypes.ApplicationRecordDataType, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }}));

        if (!forInstance)
        {
            inputArguments.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }

        return inputArguments;
    }

    /// <summary>
    /// Creates a new register_application output instance
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateDirectory_RegisterApplication_OutputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        // The output property is built in the same way as the input property above.
        PropertyState<ArrayOf<Argument>> outputArguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

        outputArguments.SymbolicName = "OutputArguments";
        outputArguments.NodeId = NodeId.Create(Opc.Ua.Gds.Variables.Directory_RegisterApplication_OutputArguments, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        outputArguments.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        outputArguments.NumericId = Opc.Ua.Gds.Variables.Directory_RegisterApplication_OutputArguments;
        outputArguments.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
        outputArguments.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
        outputArguments.WriteMask = AttributeWriteMask.None;
        outputArguments.UserWriteMask = AttributeWriteMask.None;
        outputArguments.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        outputArguments.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        outputArguments.ValueRank = ValueRanks.OneDimension;
        // One element, matching the single ApplicationId output.
        outputArguments.ArrayDimensions = new uint[] { 1 };
        outputArguments.AccessLevel = AccessLevels.CurrentRead;
        outputArguments.UserAccessLevel = AccessLevels.CurrentRead;
        outputArguments.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
        outputArguments.Historizing = false;
        // RegisterApplication returns one scalar NodeId named ApplicationId. It is the same type
        // that UnregisterApplication takes as its input.
        outputArguments.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[] {
            new Argument() { Name = "ApplicationId", DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }}));

        if (!forInstance)
        {
            outputArguments.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }

        return outputArguments;
    }
    #endregion

    #region Method CreateDirectory_UpdateApplication Methods
    /// <summary>
    /// Creates a new update_application instance
    /// </summary>
    internal static UpdateApplicationMethodState CreateDirectory_UpdateApplication(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        // UpdateApplication carries the same SigningRequired restriction and role permissions as
        // RegisterApplication. It has input arguments only and no GeneratesEvent reference.
        UpdateApplicationMethodState method = new UpdateApplicationMethodState(parent);

        method.SymbolicName = "UpdateApplication";
        method.NodeId = NodeId.Create(Opc.Ua.Gds.Methods.Directory_UpdateApplication, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        // Linked to DirectoryType's UpdateApplication declaration.
        method.MethodDeclarationId = NodeId.Create(Opc.Ua.Gds.Methods.DirectoryType_UpdateApplication, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        method.BrowseName = new QualifiedName("UpdateApplication", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
        method.DisplayName = new LocalizedText("DirectoryType_UpdateApplication_DisplayName", string.Empty, "UpdateApplication");
        method.NumericId = Opc.Ua.Gds.Methods.Directory_UpdateApplication;
        method.WriteMask = AttributeWriteMask.None;
        method.UserWriteMask = AttributeWriteMask.None;
        method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        method.Executable = true;
        method.UserExecutable = true;
        // Access is restricted the same way as for RegisterApplication.
        method.AccessRestrictions = AccessRestrictionType.SigningRequired;
        // The role list is identical to RegisterApplication's: the same two roles, each with
        // Browse and Call.
        method.RolePermissions = ArrayOf.ToArrayOf(new RolePermissionType[] { new RolePermissionType() { RoleId = new NodeId(15644u, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa)), Permissions = (uint)(PermissionType.Browse | PermissionType.Call) }, new RolePermissionType() { RoleId = new NodeId(1661u, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds)), Permissions = (uint)(PermissionType.Browse | PermissionType.Call) } });

        // Only InputArguments is attached, so this builder creates no output property.
        method.CreateOrReplaceInputArguments(context, CreateDirectory_UpdateApplication_InputArguments(context, method, forInstance));

        // The property returned here for a null argument gets its Value set to the single scalar
        // Application argument.
        PropertyState<ArrayOf<Argument>> inputArguments = method.CreateOrReplaceInputArguments(context, null);
        inputArguments.Value = ArrayOf.ToArrayOf(new Argument[] {
            new Argument() { Name = "Application", DataType = NodeId.Create(Opc.Ua.Gds.DataTypes.ApplicationRecordDataType, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }});

        if (!forInstance)
        {
            method.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }

        return method;
    }

    /// <summary>
    /// Creates a new update_application input instance
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateDirectory_UpdateApplication_InputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        // The property holds one Argument describing the record to update.
        PropertyState<ArrayOf<Argument>> inputArguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

        inputArguments.SymbolicName = "InputArguments";
        inputArguments.NodeId = NodeId.Create(Opc.Ua.Gds.Variables.Directory_UpdateApplication_InputArguments, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        inputArguments.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        inputArguments.NumericId = Opc.Ua.Gds.Variables.Directory_UpdateApplication_InputArguments;
        // Standard InputArguments browse name, qualified with the core namespace.
        inputArguments.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
        inputArguments.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
        inputArguments.WriteMask = AttributeWriteMask.None;
        inputArguments.UserWriteMask = AttributeWriteMask.None;
        inputArguments.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        inputArguments.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        inputArguments.ValueRank = ValueRanks.OneDimension;
        inputArguments.ArrayDimensions = new uint[] { 1 };
        inputArguments.AccessLevel = AccessLevels.CurrentRead;
        inputArguments.UserAccessLevel = AccessLevels.CurrentRead;
        inputArguments.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
        inputArguments.Historizing = false;
        // The input has the same Application shape as RegisterApplication's input: one scalar
        // ApplicationRecordDataType.
        inputArguments.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[] {
            new Argument() { Name = "Application", DataType = NodeId.Create(Opc.Ua.Gds.DataTypes.ApplicationRecordDataType, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }}));

        if (!forInstance)
        {
            inputArguments.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }

        return inputArguments;
    }
    #endregion

    #region Method CreateDirectory_UnregisterApplication Methods
    /// <summary>
    /// Creates a new unregister_application instance
    /// </summary>
    internal static UnregisterApplicationMethodState CreateDirectory_UnregisterApplication(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        // UnregisterApplication uses the same restrictions and roles as RegisterApplication. It
        // has a single input property, and no Value assignment follows that property's creation.
        UnregisterApplicationMethodState method = new UnregisterApplicationMethodState(parent);

        method.SymbolicName = "UnregisterApplication";
        method.NodeId = NodeId.Create(Opc.Ua.Gds.Methods.Directory_UnregisterApplication, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        // Linked to DirectoryType's UnregisterApplication declaration.
        method.MethodDeclarationId = NodeId.Create(Opc.Ua.Gds.Methods.DirectoryType_UnregisterApplication, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        method.BrowseName = new QualifiedName("UnregisterApplication", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
        method.DisplayName = new LocalizedText("DirectoryType_UnregisterApplication_DisplayName", string.Empty, "UnregisterApplication");
        method.NumericId = Opc.Ua.Gds.Methods.Directory_UnregisterApplication;
        method.WriteMask = AttributeWriteMask.None;
        method.UserWriteMask = AttributeWriteMask.None;
        method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        method.Executable = true;
        method.UserExecutable = true;
        // Access is restricted the same way as for RegisterApplication and UpdateApplication.
        method.AccessRestrictions = AccessRestrictionType.SigningRequired;
        // The role list matches the other two registration methods: two roles, each granted Browse
        // and Call.
        method.RolePermissions = ArrayOf.ToArrayOf(new RolePermissionType[] { new RolePermissionType() { RoleId = new NodeId(15644u, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa)), Permissions = (uint)(PermissionType.Browse | PermissionType.Call) }, new RolePermissionType() { RoleId = new NodeId(1661u, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds)), Permissions = (uint)(PermissionType.Browse | PermissionType.Call) } });

        // Only an input property is attached. Its stored value is the Argument list that the
        // builder below places in WrappedValue.
        method.CreateOrReplaceInputArguments(context, CreateDirectory_UnregisterApplication_InputArguments(context, method, forInstance));

        if (!forInstance)
        {
            method.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }

        return method;
    }

    /// <summary>
    /// Creates a new unregister_application input instance
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateDirectory_UnregisterApplication_InputArguments(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        // The property holds one Argument, the application's identifier.
        PropertyState<ArrayOf<Argument>> inputArguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

        inputArguments.SymbolicName = "InputArguments";
        inputArguments.NodeId = NodeId.Create(Opc.Ua.Gds.Variables.Directory_UnregisterApplication_InputArguments, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        inputArguments.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        inputArguments.NumericId = Opc.Ua.Gds.Variables.Directory_UnregisterApplication_InputArguments;
        inputArguments.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
        inputArguments.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
        inputArguments.WriteMask = AttributeWriteMask.None;
        inputArguments.UserWriteMask = AttributeWriteMask.None;
        inputArguments.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        inputArguments.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        inputArguments.ValueRank = ValueRanks.OneDimension;
        // One element, matching the single ApplicationId argument.
        inputArguments.ArrayDimensions = new uint[] { 1 };
        inputArguments.AccessLevel = AccessLevels.CurrentRead;
        inputArguments.UserAccessLevel = AccessLevels.CurrentRead;
        inputArguments.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
        inputArguments.Historizing = false;
        // The input is ApplicationId, a scalar NodeId, which matches the output of
        // RegisterApplication.
        inputArguments.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[] {
            new Argument() { Name = "ApplicationId", DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }}));

        if (!forInstance)
        {
            inputArguments.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }

        return inputArguments;
    }
    #endregion

    #region Method CreateDirectory_GetApplication Methods
    /// <summary>
    /// Creates a new get_application instance
    /// </summary>
    internal static GetApplicationMethodState CreateDirectory_GetApplication(
        this ISystemContext context,
        NodeState parent,
        bool forInstance = false)
    {
        // GetApplication sets no AccessRestrictions and no RolePermissions, unlike the three
        // registration methods above. It has both input and output properties.
        GetApplicationMethodState method = new GetApplicationMethodState(parent);

        method.SymbolicName = "GetApplication";
        method.NodeId = NodeId.Create(Opc.Ua.Gds.Methods.Directory_GetApplication, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        // Linked to DirectoryType's GetApplication declaration.
        method.MethodDeclarationId = NodeId.Create(Opc.Ua.Gds.Methods.DirectoryType_GetApplication, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
        method.BrowseName = new QualifiedName("GetApplication", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
        method.DisplayName = new LocalizedText("DirectoryType_GetApplication_DisplayName", string.Empty, "GetApplication");
        method.NumericId = Opc.Ua.Gds.Methods.Directory_GetApplication;
        method.WriteMask = AttributeWriteMask.None;
        method.UserWriteMask = AttributeWriteMask.None;
        method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        method.Executable = true;
        method.UserExecutable = true;

        // Both argument builders for GetApplication are called with this method as parent and the
        // same forInstance flag.
        method.CreateOrReplaceInputArguments(context, CreateDirectory_GetApplication_InputArguments(context, method, forInstance));
        method.CreateOrReplaceOutputArguments(context, CreateDirectory_GetApplication_OutputArguments(context, method, forInstance));

        // The property returned here for a null argument gets its Value set to the single scalar
        // Application argument.
        PropertyState<ArrayOf<Argument>> outputArguments = method.CreateOrReplaceOutputArguments(context, null);
        outputArguments.Value = ArrayOf.ToArrayOf(new Argument[] {
            new Argument() { Name = "Application", DataType = NodeId.Create(Opc.Ua.Gds.DataTypes.ApplicationRecordDataType, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null }});

        // The method is marked Mandatory only when forInstance is false. The call from
        // CreateDirectory passes true and skips this.
        if (!forInstance)
        {
            method.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }

        // The caller attaches the returned method to the directory through
        // CreateOrReplaceGetApplication.
        return method;
    }
    #endregion
}
