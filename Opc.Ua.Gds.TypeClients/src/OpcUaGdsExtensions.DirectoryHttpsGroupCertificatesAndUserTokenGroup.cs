/*
 * Builds address-space nodes for part of a certificate directory's group hierarchy. It covers the
 * argument properties of the HTTPS group trust list's AddCertificate and RemoveCertificate
 * methods, that group's CertificateTypes property, and the user token group with its trust list,
 * that list's first file properties and its Open method. Each factory extends ISystemContext,
 * creates one node under the given parent, fills its identity, naming, access and value
 * attributes, and returns it. Composite factories create their own node first and pass it as
 * parent to child factories, then attach each child through a CreateOrReplace call. NodeIds
 * resolve through context.NamespaceUris, and forInstance is passed down unchanged, so the whole
 * subtree either gets the Mandatory modelling rule or doesn't.
 */
using System;

namespace Opc.Ua.Gds
{
    /// <summary>
    /// Extension methods for generated code in the Opc.Ua.Gds namespace.
    /// </summary>
    public static partial class OpcUaGdsExtensions
    {
        /// <summary>
        /// Builds the read-only InputArguments property that describes AddCertificate's parameters
        /// on the HTTPS group trust list: a ByteString certificate and a Boolean trust flag, in
        /// call order. The property is only returned; the caller attaches it, as RemoveCertificate
        /// below does with its own argument properties.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_AddCertificate_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The Argument-structure builder matches the value, which is an array of Argument
            // structures; the built-in-typed properties further down use VariantBuilder instead.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            // The NodeId is in the GDS namespace, and its index is looked up in
            // context.NamespaceUris, so numeric id 679 pairs with whatever index that table gives
            // the GDS URI. NumericId below repeats the same number and must stay in step with it.
            variable.NodeId = NodeId.Create(679u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            variable.NumericId = 679u;
            // The browse name is qualified by the base OPC UA namespace while the NodeId uses the
            // GDS namespace. GetIndexOrAppend adds the OPC UA URI to the table when it is absent,
            // so a context without it still yields an index.
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            // With both write masks None and both access levels CurrentRead, clients can read the
            // argument list but cannot change the value or any attribute.
            variable.WriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            variable.DataType = Opc.Ua.DataTypeIds.Argument;
            // One dimension with a fixed length of 2, matching the two Argument entries in the
            // value below. Adding or removing an argument means changing this dimension as well.
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            variable.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 2 });
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Entries follow call order: index 0 is the certificate bytes and index 1 the trust
            // flag. Both are scalars with default array dimensions and a null description.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[] {
                    new Argument() {
                        Name = "Certificate",
                        DataType = Opc.Ua.DataTypeIds.ByteString,
                        ValueRank = Opc.Ua.ValueRanks.Scalar,
                        ArrayDimensions = default,
                        Description = LocalizedText.Null }, new Argument() {
                        Name = "IsTrustedCertificate",
                        DataType = Opc.Ua.DataTypeIds.Boolean,
                        ValueRank = Opc.Ua.ValueRanks.Scalar,
                        ArrayDimensions = default,
                        Description = LocalizedText.Null }
                 }), false);

            // When forInstance is false the property is marked Mandatory. When it is true, the
            // modelling rule keeps whatever value the node was constructed with.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Builds AddCertificate's OutputArguments property. The method has no outputs, so the
        /// value is an empty Argument array rather than a populated list.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_AddCertificate_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Uses the same structure builder as the input property, because the value type is
            // still an Argument array even though it is empty.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            // NodeId 1079 in the GDS namespace, with NumericId set to the same number below.
            variable.NodeId = NodeId.Create(1079u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            variable.NumericId = 1079u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // The first LocalizedText argument is a resource key for looking up translated text.
            // The middle argument is the locale, and the last is the default text
            // "OutputArguments".
            variable.DisplayName = new LocalizedText("TrustListType_AddCertificate_OutputArguments_(1)_DisplayName", string.Empty, "OutputArguments");
            variable.WriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            variable.DataType = Opc.Ua.DataTypeIds.Argument;
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // new uint[1] is a single dimension of length 0. OPC UA reads a zero dimension as an
            // array whose length isn't fixed, and here the value is in fact empty.
            variable.ArrayDimensions = ArrayOf.ToArrayOf(new uint[1]);
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The Variant wraps a zero-length Argument array, so readers see an empty output list
            // rather than a missing value.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(Array.Empty<Argument>()), false);

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Builds the HTTPS group trust list's RemoveCertificate method node together with its two
        /// argument properties. The method node is created first so it can serve as parent for the
        /// argument factories. Their results are then attached with CreateOrReplaceInputArguments
        /// and CreateOrReplaceOutputArguments.
        /// </summary>
        internal static RemoveCertificateMethodState CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_RemoveCertificate(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            RemoveCertificateMethodState method = new RemoveCertificateMethodState(parent);

            method.SymbolicName = Opc.Ua.BrowseNames.RemoveCertificate;
            // NodeId 680 in the GDS namespace; NumericId below repeats it.
            method.NodeId = NodeId.Create(680u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // MethodDeclarationId points at RemoveCertificate on the standard trust list type,
            // linking this node to that declaration.
            method.MethodDeclarationId = Opc.Ua.MethodIds.TrustListType_RemoveCertificate;
            method.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.RemoveCertificate, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // The display name carries a resource key ahead of its default text
            // "RemoveCertificate", like the other named nodes here.
            method.DisplayName = new LocalizedText("TrustListType_RemoveCertificate_DisplayName", string.Empty, "RemoveCertificate");
            method.NumericId = 680u;
            method.WriteMask = Opc.Ua.AttributeWriteMask.None;
            method.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            // The method hangs off its parent through HasComponent, whereas the argument
            // properties use HasProperty.
            method.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
            // Executable and UserExecutable are both true, so the node advertises itself as
            // callable by any user.
            method.Executable = true;
            method.UserExecutable = true;

            // forInstance is forwarded, so the argument properties get the same modelling-rule
            // treatment as the method itself.
            method.CreateOrReplaceInputArguments(
                context,
                CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_RemoveCertificate_InputArguments(context, method, forInstance));
            method.CreateOrReplaceOutputArguments(
                context,
                CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_RemoveCertificate_OutputArguments(context, method, forInstance));

            // The method's own modelling rule is set after its children are attached. Each child
            // has already set its rule from the same flag, so this order doesn't change them.
            if (!forInstance)
            {
                method.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return method;
        }

        /// <summary>
        /// Builds RemoveCertificate's InputArguments property. It has the same shape as
        /// AddCertificate's, but the first argument is a String thumbprint in place of the
        /// certificate bytes; the second is again the Boolean trust flag.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_RemoveCertificate_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            // NodeId 681 in the GDS namespace, mirrored in NumericId below.
            variable.NodeId = NodeId.Create(681u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            variable.NumericId = 681u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            variable.WriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            variable.DataType = Opc.Ua.DataTypeIds.Argument;
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // A fixed length of 2 matches the two entries in the value: Thumbprint at index 0 and
            // IsTrustedCertificate at index 1.
            variable.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 2 });
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Both arguments are scalars with no array dimensions and a null description, just
            // like AddCertificate's inputs.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[] {
                    new Argument() {
                        Name = "Thumbprint",
                        DataType = Opc.Ua.DataTypeIds.String,
                        ValueRank = Opc.Ua.ValueRanks.Scalar,
                        ArrayDimensions = default,
                        Description = LocalizedText.Null }, new Argument() {
                        Name = "IsTrustedCertificate",
                        DataType = Opc.Ua.DataTypeIds.Boolean,
                        ValueRank = Opc.Ua.ValueRanks.Scalar,
                        ArrayDimensions = default,
                        Description = LocalizedText.Null }
                 }), false);

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Builds RemoveCertificate's OutputArguments property as an empty argument list with
        /// NodeId 1080. It is constructed the same way as AddCertificate's: dimension {0} and a
        /// zero-length Argument array.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_RemoveCertificate_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            variable.NodeId = NodeId.Create(1080u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            variable.NumericId = 1080u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // Resource key and default text follow the pattern of AddCertificate's output
            // property, with RemoveCertificate in the key.
            variable.DisplayName = new LocalizedText("TrustListType_RemoveCertificate_OutputArguments_(1)_DisplayName", string.Empty, "OutputArguments");
            variable.WriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            variable.DataType = Opc.Ua.DataTypeIds.Argument;
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            variable.ArrayDimensions = ArrayOf.ToArrayOf(new uint[1]);
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // An empty Argument array states that RemoveCertificate returns nothing.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(Array.Empty<Argument>()), false);

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Builds the HTTPS group's CertificateTypes property: a read-only, one-dimensional NodeId
        /// array that starts empty. Because a plain NodeId array needs no structure encoding, it
        /// uses VariantBuilder instead of the Argument structure builder.
        /// </summary>
        internal static PropertyState<ArrayOf<NodeId>> CreateDirectory_CertificateGroups_DefaultHttpsGroup_CertificateTypes(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<NodeId>> variable = PropertyState<ArrayOf<NodeId>>.With<VariantBuilder>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.CertificateTypes;
            variable.NodeId = NodeId.Create(682u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            variable.NumericId = 682u;
            // The browse name is qualified by the OPC UA namespace, while NodeId 682 sits in the
            // GDS namespace.
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.CertificateTypes, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("CertificateGroupType_CertificateTypes_DisplayName", string.Empty, "CertificateTypes");
            variable.WriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            variable.DataType = Opc.Ua.DataTypeIds.NodeId;
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // A single dimension of 0 leaves the array's length unfixed, which fits a value that
            // starts with no entries.
            variable.ArrayDimensions = ArrayOf.ToArrayOf(new uint[1]);
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // ArrayOf.Empty yields a zero-length NodeId array rather than a null value.
            // Variant.From is used here, while the Argument arrays go through
            // Variant.FromStructure.
            variable.WrappedValue = Variant.From(ArrayOf.Empty<NodeId>());

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Builds the user token certificate group: a CertificateGroupState with NodeId 683 in the
        /// GDS namespace, its trust list and its certificate types. Its children are built with the
        /// group as parent and attached before the modelling rule is applied.
        /// </summary>
        internal static CertificateGroupState CreateDirectory_CertificateGroups_DefaultUserTokenGroup(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            CertificateGroupState folder = new CertificateGroupState(parent);

            folder.SymbolicName = Opc.Ua.BrowseNames.DefaultUserTokenGroup;
            folder.NodeId = NodeId.Create(683u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // The type definition is a numeric id in the OPC UA namespace, resolved through
            // context.NamespaceUris rather than taken from a named constant. The index follows the
            // table, but the number stays fixed.
            folder.TypeDefinitionId = NodeId.Create(12555u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            folder.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.DefaultUserTokenGroup, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // The display name key refers to the folder type's DefaultUserTokenGroup, while the
            // default text is just "DefaultUserTokenGroup".
            folder.DisplayName = new LocalizedText("CertificateGroupFolderType_DefaultUserTokenGroup_DisplayName", string.Empty, "DefaultUserTokenGroup");
            folder.NumericId = 683u;
            folder.WriteMask = Opc.Ua.AttributeWriteMask.None;
            folder.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            folder.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
            // EventNotifier None marks the group as producing no events, so clients can't
            // subscribe to it for them.
            folder.EventNotifier = Opc.Ua.EventNotifiers.None;
            // Adds two forward references (isInverse false) of one reference type, numeric id 9006
            // in the OPC UA namespace, pointing to two different nodes in that namespace. All
            // three ids resolve through the namespace table, so they stay correct whatever index
            // the OPC UA URI holds.
            folder.AddReference(NodeId.Create(9006u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), false, NodeId.Create(13225u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris));
            folder.AddReference(NodeId.Create(9006u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), false, NodeId.Create(19297u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris));

            // The trust list and certificate types each receive the group as parent and the same
            // forInstance flag. The CertificateTypes factory used here is the user-token one, not
            // the HTTPS group's factory above.
            folder.CreateOrReplaceTrustList(
                context,
                CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList(context, folder, forInstance));
            folder.CreateOrReplaceCertificateTypes(
                context,
                CreateDirectory_CertificateGroups_DefaultUserTokenGroup_CertificateTypes(context, folder, forInstance));

            // The group is marked Mandatory only when forInstance is false, after both children
            // already exist.
            if (!forInstance)
            {
                folder.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return folder;
        }

        /// <summary>
        /// Builds the user token group's trust list object with its file-style children, attached
        /// in this order: Size, Writable, UserWritable and OpenCount properties, Open, Close, Read,
        /// Write, GetPosition and SetPosition methods, then LastUpdateTime, OpenWithMasks,
        /// CloseAndUpdate, AddCertificate and RemoveCertificate. Each child factory receives this
        /// object as parent and the same forInstance flag.
        /// </summary>
        internal static TrustListState CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            TrustListState @object = new TrustListState(parent);

            @object.SymbolicName = Opc.Ua.BrowseNames.TrustList;
            // NodeId 684 in the GDS namespace, repeated in NumericId below.
            @object.NodeId = NodeId.Create(684u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // The type definition is again a numeric id in the OPC UA namespace, resolved through
            // the context's namespace table.
            @object.TypeDefinitionId = NodeId.Create(12522u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            @object.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.TrustList, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            @object.DisplayName = new LocalizedText("CertificateGroupType_TrustList_DisplayName", string.Empty, "TrustList");
            @object.NumericId = 684u;
            @object.WriteMask = Opc.Ua.AttributeWriteMask.None;
            @object.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            @object.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
            // EventNotifier None means the trust list itself reports no events.
            @object.EventNotifier = Opc.Ua.EventNotifiers.None;

            // Each child is fully built by its factory before being handed to the matching
            // CreateOrReplace call. Passing @object as parent ties every child to this trust list
            // rather than to the group above it.
            @object.CreateOrReplaceSize(
                context,
                CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Size(context, @object, forInstance));
            @object.CreateOrReplaceWritable(
                context,
                CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Writable(context, @object, forInstance));
            @object.CreateOrReplaceUserWritable(
                context,
                CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_UserWritable(context, @object, forInstance));
            @object.CreateOrReplaceOpenCount(
                context,
                CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_OpenCount(context, @object, forInstance));
            @object.CreateOrReplaceOpen(
                context,
                CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Open(context, @object, forInstance));
            @object.CreateOrReplaceClose(
                context,
                CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Close(context, @object, forInstance));
            @object.CreateOrReplaceRead(
                context,
                CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Read(context, @object, forInstance));
            @object.CreateOrReplaceWrite(
                context,
                CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Write(context, @object, forInstance));
            @object.CreateOrReplaceGetPosition(
                context,
                CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_GetPosition(context, @object, forInstance));
            @object.CreateOrReplaceSetPosition(
                context,
                CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_SetPosition(context, @object, forInstance));
            @object.CreateOrReplaceLastUpdateTime(
                context,
                CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_LastUpdateTime(context, @object, forInstance));
            @object.CreateOrReplaceOpenWithMasks(
                context,
                CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_OpenWithMasks(context, @object, forInstance));
            @object.CreateOrReplaceCloseAndUpdate(
                context,
                CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_CloseAndUpdate(context, @object, forInstance));
            @object.CreateOrReplaceAddCertificate(
                context,
                CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_AddCertificate(context, @object, forInstance));
            @object.CreateOrReplaceRemoveCertificate(
                context,
                CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_RemoveCertificate(context, @object, forInstance));

            // The trust list's own modelling rule is set last, following the same forInstance rule
            // as its children.
            if (!forInstance)
            {
                @object.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return @object;
        }

        /// <summary>
        /// Builds the trust list's Size property: a read-only scalar UInt64 that starts at 0. The
        /// ul suffix on the initial value makes the Variant hold an unsigned 64-bit number matching
        /// DataType UInt64; a bare 0 would be an int.
        /// </summary>
        internal static PropertyState<ulong> CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Size(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ulong> variable = PropertyState<ulong>.With<VariantBuilder>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.Size;
            // NodeId 685 in the GDS namespace, with the browse name in the OPC UA namespace.
            variable.NodeId = NodeId.Create(685u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            variable.NumericId = 685u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.Size, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // The display name key comes from the file type's Size property, since the trust list
            // reuses that property.
            variable.DisplayName = new LocalizedText("FileType_Size_DisplayName", string.Empty, "Size");
            variable.WriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            variable.DataType = Opc.Ua.DataTypeIds.UInt64;
            variable.ValueRank = Opc.Ua.ValueRanks.Scalar;
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            variable.WrappedValue = Variant.From(0ul);

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Builds the Writable property, a read-only scalar Boolean that starts false, so a fresh
        /// node reports the trust list as not writable.
        /// </summary>
        internal static PropertyState<bool> CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Writable(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<bool> variable = PropertyState<bool>.With<VariantBuilder>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.Writable;
            // NodeId 686 in the GDS namespace, mirrored in NumericId.
            variable.NodeId = NodeId.Create(686u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            variable.NumericId = 686u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.Writable, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("FileType_Writable_DisplayName", string.Empty, "Writable");
            variable.WriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            variable.DataType = Opc.Ua.DataTypeIds.Boolean;
            variable.ValueRank = Opc.Ua.ValueRanks.Scalar;
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            variable.WrappedValue = Variant.From(false);

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Builds the UserWritable property, the per-user counterpart of Writable. It is also a
        /// read-only Boolean starting false, with NodeId 687.
        /// </summary>
        internal static PropertyState<bool> CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_UserWritable(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<bool> variable = PropertyState<bool>.With<VariantBuilder>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.UserWritable;
            variable.NodeId = NodeId.Create(687u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            variable.NumericId = 687u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.UserWritable, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("FileType_UserWritable_DisplayName", string.Empty, "UserWritable");
            variable.WriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            variable.DataType = Opc.Ua.DataTypeIds.Boolean;
            variable.ValueRank = Opc.Ua.ValueRanks.Scalar;
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Starting false matches Writable's initial value, so both flags agree on a fresh
            // node.
            variable.WrappedValue = Variant.From(false);

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Builds the OpenCount property: a read-only scalar UInt16 starting at 0, with NodeId 688
        /// in the GDS namespace.
        /// </summary>
        internal static PropertyState<ushort> CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_OpenCount(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ushort> variable = PropertyState<ushort>.With<VariantBuilder>(parent);

            variable.SymbolicName = Opc.Ua.BrowseNames.OpenCount;
            variable.NodeId = NodeId.Create(688u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            variable.NumericId = 688u;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OpenCount, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText("FileType_OpenCount_DisplayName", string.Empty, "OpenCount");
            variable.WriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            variable.DataType = Opc.Ua.DataTypeIds.UInt16;
            variable.ValueRank = Opc.Ua.ValueRanks.Scalar;
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The (ushort) cast makes the Variant hold a UInt16 that matches DataType UInt16,
            // rather than the Int32 a bare 0 would produce.
            variable.WrappedValue = Variant.From((ushort)0);

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        /// <summary>
        /// Builds the trust list's Open method from the standard FileType Open declaration, with
        /// NodeId 690. It follows the same steps as RemoveCertificate: create the node, set
        /// identity and execution flags, build and attach the argument properties with the method
        /// as parent, and apply the modelling rule last.
        /// </summary>
        internal static OpenMethodState CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Open(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            OpenMethodState method = new OpenMethodState(parent);

            method.SymbolicName = Opc.Ua.BrowseNames.Open;
            method.NodeId = NodeId.Create(690u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // MethodDeclarationId links this node to Open on the standard file type, not to a
            // trust-list-specific declaration.
            method.MethodDeclarationId = Opc.Ua.MethodIds.FileType_Open;
            method.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.Open, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            method.DisplayName = new LocalizedText("FileType_Open_DisplayName", string.Empty, "Open");
            method.NumericId = 690u;
            method.WriteMask = Opc.Ua.AttributeWriteMask.None;
            method.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            method.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
            method.Executable = true;
            method.UserExecutable = true;

            // The Open argument properties are built with this method as parent and the same
            // forInstance flag, so their modelling rules match the method's.
            method.CreateOrReplaceInputArguments(
                context,
                CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Open_InputArguments(context, method, forInstance));
            method.CreateOrReplaceOutputArguments(
                context,
                CreateDirectory_CertificateGroups_DefaultUserTokenGroup_TrustList_Open_OutputArguments(context, method, forInstance));

            // Open is marked Mandatory only when forInstance is false, after its argument
            // properties are already attached.
            if (!forInstance)
            {
                method.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return method;
        }
    }
}
