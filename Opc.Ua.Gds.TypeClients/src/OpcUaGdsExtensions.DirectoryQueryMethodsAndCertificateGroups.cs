/*
 * Builds the address-space nodes for part of a directory: the GetApplication output arguments, the
 * QueryApplications and QueryServers methods with their argument properties, and the
 * CertificateGroups folder down to the Size property of its default application group's trust
 * list. Each factory is an extension on ISystemContext. It creates one NodeState under the given
 * parent, takes its identity from hard-coded numbers resolved against context.NamespaceUris, and
 * sets its attributes. A parent factory creates itself first and then calls its child factories
 * with itself as parent, attaching each result through a CreateOrReplace method, so one call on a
 * top node yields the whole subtree. The forInstance flag is passed down unchanged, and a node
 * gets the Mandatory modelling rule only when it is false.
 */
using Opc.Ua;

namespace Opc.Ua.Gds
{
    public static partial class OpcUaGdsExtensions
    {
        /// <summary>
        /// Creates the OutputArguments child
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_GetApplication_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The property is created against parent before any attribute is set, so every
            // assignment below lands on a node that already has its owner. The builder type
            // argument matches the structured Argument array stored in WrappedValue further down.
            PropertyState<ArrayOf<Argument>> child = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            child.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            // Identifier 218 lives in the GDS namespace. NodeId.Create resolves that namespace
            // against context.NamespaceUris, so the namespace index in the resulting id depends on
            // the server's namespace table, not on a fixed number.
            child.NodeId = NodeId.Create(218, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // The BrowseName uses the core OPC UA namespace rather than GDS, because it is the
            // standard OutputArguments name. A client resolving this property by qualified name
            // must use the core namespace index.
            child.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // Key and locale are both empty, so the display name is just the plain OutputArguments
            // text, with no localization key to look up.
            child.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.OutputArguments);
            // Both write masks are None, so no attribute of this property is marked writable, for
            // any user.
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;

            child.TypeDefinitionId = NodeId.Create(Opc.Ua.ObjectTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // NumericId repeats the 218 used in NodeId. The two are set separately, so renumbering
            // one without the other leaves the node inconsistent.
            child.NumericId = 218;
            child.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The property holds a one-dimensional array, so the value below must be an array even
            // though it has only one element.
            child.ValueRank = ValueRanks.OneDimension;
            // The declared length of 1 equals the single Argument in the value below. Adding an
            // output argument means raising this number as well.
            child.ArrayDimensions = new uint[] { 1 };
            // The value is readable but not writable, both for the node and for the user view.
            child.AccessLevel = AccessLevels.CurrentRead;
            child.UserAccessLevel = AccessLevels.CurrentRead;
            child.MinimumSamplingInterval = 0.0;
            child.Historizing = false;
            // The only output is Application, a scalar whose DataType is identifier 1 in the GDS
            // namespace. Its Description is left null.
            child.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[] { new Argument()
            {
                Name = "Application",
                DataType = NodeId.Create(1, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris),
                ValueRank = ValueRanks.Scalar,
                ArrayDimensions = default,
                Description = LocalizedText.Null
            } }), false);
            // When building the type declaration (forInstance false), the property is marked
            // Mandatory. When building an instance, the modelling rule stays unset.
            if (!forInstance)
            {
                child.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return child;
        }

        /// <summary>
        /// Creates a new instance of a QueryApplicationsMethodState object.
        /// </summary>
        internal static QueryApplicationsMethodState CreateDirectory_QueryApplications(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The method node is created with parent first, because the argument factories below
            // need this node as their own parent.
            QueryApplicationsMethodState child = new QueryApplicationsMethodState(parent);
            child.SymbolicName = "QueryApplications";
            // Identifier 992 in the GDS namespace. Its argument properties take 993 and 994, so
            // the method and its two properties form a consecutive block.
            child.NodeId = NodeId.Create(992, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // Unlike the argument properties, the method's BrowseName is qualified with the GDS
            // namespace index.
            child.BrowseName = new QualifiedName("QueryApplications", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
            // The first argument is a localization key. "QueryApplications" is the text shown when
            // no translation is found.
            child.DisplayName = new LocalizedText("DirectoryType_QueryApplications_DisplayName", string.Empty, "QueryApplications");
            // Must stay equal to the 992 in NodeId above.
            child.NumericId = 992;
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            // HasComponent is the reference from the owning object to this method.
            child.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The declaration id 868 is independent of the node's own 992. Renumbering this node
            // does not change the declaration id.
            child.MethodDeclarationId = NodeId.Create(868, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // Both the node-level and the user-level executable flags are set to true.
            child.Executable = true;
            child.UserExecutable = true;

            // Input arguments are built before output arguments. Each factory receives this method
            // node as parent and the same forInstance, and the result is installed through
            // CreateOrReplaceInputArguments or CreateOrReplaceOutputArguments.
            child.CreateOrReplaceInputArguments(context, CreateDirectory_QueryApplications_InputArguments(context, child, forInstance), false);
            child.CreateOrReplaceOutputArguments(context, CreateDirectory_QueryApplications_OutputArguments(context, child, forInstance), false);

            // Only the declaration copy of the method is Mandatory; instances keep no modelling
            // rule.
            if (!forInstance)
            {
                child.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return child;
        }

        /// <summary>
        /// Creates the InputArguments child
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_QueryApplications_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> child = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            child.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            // Identifier 993, directly after the method's 992.
            child.NodeId = NodeId.Create(993, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // The BrowseName is the standard InputArguments name, so it is qualified with the core
            // namespace and not with GDS.
            child.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            child.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.InputArguments);
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;

            child.TypeDefinitionId = NodeId.Create(Opc.Ua.ObjectTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.NumericId = 993;
            child.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The argument list is a one-dimensional array whose length is fixed by
            // ArrayDimensions below.
            child.ValueRank = ValueRanks.OneDimension;
            // Length 7 matches the seven entries below: StartingRecordId, MaxRecordsToReturn,
            // ApplicationName, ApplicationUri, ApplicationType, ProductUri and Capabilities.
            // Adding or removing one requires changing this count.
            child.ArrayDimensions = new uint[] { 7 };
            child.AccessLevel = AccessLevels.CurrentRead;
            child.UserAccessLevel = AccessLevels.CurrentRead;
            child.MinimumSamplingInterval = 0.0;
            child.Historizing = false;
            // Entry order defines argument positions. A caller's input at index 0 is
            // StartingRecordId and the one at index 6 is Capabilities. The entries are three
            // UInt32 scalars (StartingRecordId, MaxRecordsToReturn, ApplicationType), three String
            // scalars, and one String array.
            child.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(
                new Argument[] { new Argument()
                {
                    // Every entry except the last is scalar, so each of those leaves
                    // ArrayDimensions at its default.
                    Name = "StartingRecordId",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.UInt32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },new Argument()
                {
                    Name = "MaxRecordsToReturn",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.UInt32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },new Argument()
                {
                    Name = "ApplicationName",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },new Argument()
                {
                    Name = "ApplicationUri",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },new Argument()
                {
                    Name = "ApplicationType",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.UInt32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },new Argument()
                {
                    Name = "ProductUri",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },new Argument()
                {
                    Name = "Capabilities",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.OneDimension,
                    ArrayDimensions = new uint[] { 0 },
                    Description = LocalizedText.Null
                } }), false);

            // The property is marked Mandatory only when building the declaration, mirroring its
            // parent method.
            if (!forInstance)
            {
                child.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return child;
        }

        /// <summary>
        /// Creates the OutputArguments child
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_QueryApplications_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> child = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            child.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            // Identifier 994 completes the 992–994 block for QueryApplications.
            child.NodeId = NodeId.Create(994, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            child.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            child.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.OutputArguments);
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;

            child.TypeDefinitionId = NodeId.Create(Opc.Ua.ObjectTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.NumericId = 994;
            child.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The argument list is one-dimensional, with its length declared on the next line.
            child.ValueRank = ValueRanks.OneDimension;
            // Length 3 matches the three output entries: LastCounterResetTime, NextRecordId and
            // Applications.
            child.ArrayDimensions = new uint[] { 3 };
            child.AccessLevel = AccessLevels.CurrentRead;
            child.UserAccessLevel = AccessLevels.CurrentRead;
            child.MinimumSamplingInterval = 0.0;
            child.Historizing = false;
            // Outputs come back in this order. LastCounterResetTime has DataType identifier 294 in
            // the core namespace and NextRecordId is a UInt32 scalar. Applications is a
            // one-dimensional array of core-namespace identifier 308, and its ArrayDimensions of
            // {0} leaves the array length open.
            child.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[] { new Argument()
            {
                Name = "LastCounterResetTime",
                DataType = NodeId.Create(294, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                ValueRank = ValueRanks.Scalar,
                ArrayDimensions = default,
                Description = LocalizedText.Null
            },new Argument()
            {
                Name = "NextRecordId",
                DataType = NodeId.Create(Opc.Ua.DataTypes.UInt32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                ValueRank = ValueRanks.Scalar,
                ArrayDimensions = default,
                Description = LocalizedText.Null
            },new Argument()
            {
                Name = "Applications",
                DataType = NodeId.Create(308, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                ValueRank = ValueRanks.OneDimension,
                ArrayDimensions = new uint[] { 0 },
                Description = LocalizedText.Null
            } }), false);
            // The property is marked Mandatory only for the declaration copy.
            if (!forInstance)
            {
                child.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return child;
        }

        /// <summary>
        /// Creates a new instance of a QueryServersMethodState object.
        /// </summary>
        internal static QueryServersMethodState CreateDirectory_QueryServers(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The method node is created with parent first, because the argument factories below
            // need it as their own parent.
            QueryServersMethodState child = new QueryServersMethodState(parent);
            child.SymbolicName = "QueryServers";
            // Identifier 151, followed by 152 for inputs and 153 for outputs.
            child.NodeId = NodeId.Create(151, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // The method's BrowseName is qualified with the GDS namespace, like QueryApplications.
            child.BrowseName = new QualifiedName("QueryServers", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
            child.DisplayName = new LocalizedText("DirectoryType_QueryServers_DisplayName", string.Empty, "QueryServers");
            child.NumericId = 151;
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            child.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The declaration id 23 is separate from the node id 151 and does not follow it when
            // the node is renumbered.
            child.MethodDeclarationId = NodeId.Create(23, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            child.Executable = true;
            child.UserExecutable = true;

            // The same order as QueryApplications: inputs, then outputs. Each is built with this
            // node as parent and the caller's forInstance.
            child.CreateOrReplaceInputArguments(context, CreateDirectory_QueryServers_InputArguments(context, child, forInstance), false);
            child.CreateOrReplaceOutputArguments(context, CreateDirectory_QueryServers_OutputArguments(context, child, forInstance), false);

            // The method is marked Mandatory only for the declaration copy.
            if (!forInstance)
            {
                child.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return child;
        }

        /// <summary>
        /// Creates the InputArguments child
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_QueryServers_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> child = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            child.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            // Identifier 152, one above the method's 151.
            child.NodeId = NodeId.Create(152, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // The standard InputArguments name, qualified with the core namespace.
            child.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            child.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.InputArguments);
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;

            child.TypeDefinitionId = NodeId.Create(Opc.Ua.ObjectTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.NumericId = 152;
            child.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.ValueRank = ValueRanks.OneDimension;
            // Length 6 matches the entries below. The list is the QueryApplications input list
            // without ApplicationType, with ServerCapabilities in place of Capabilities.
            child.ArrayDimensions = new uint[] { 6 };
            child.AccessLevel = AccessLevels.CurrentRead;
            child.UserAccessLevel = AccessLevels.CurrentRead;
            child.MinimumSamplingInterval = 0.0;
            child.Historizing = false;
            // Because ApplicationType is absent, positions shift relative to QueryApplications.
            // For example, ProductUri is index 4 here but index 5 there, and the string array is
            // the last entry at index 5.
            child.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(
                new Argument[] { new Argument()
                {
                    Name = "StartingRecordId",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.UInt32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },new Argument()
                {
                    Name = "MaxRecordsToReturn",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.UInt32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },new Argument()
                {
                    Name = "ApplicationName",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },new Argument()
                {
                    Name = "ApplicationUri",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },new Argument()
                {
                    Name = "ProductUri",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },new Argument()
                {
                    Name = "ServerCapabilities",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.OneDimension,
                    ArrayDimensions = new uint[] { 0 },
                    Description = LocalizedText.Null
                } }), false);

            // The property is marked Mandatory only for the declaration copy.
            if (!forInstance)
            {
                child.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return child;
        }

        /// <summary>
        /// Creates the OutputArguments child
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_QueryServers_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> child = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            child.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            // Identifier 153 closes the 151–153 block for QueryServers.
            child.NodeId = NodeId.Create(153, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            child.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            child.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.OutputArguments);
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;

            child.TypeDefinitionId = NodeId.Create(Opc.Ua.ObjectTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.NumericId = 153;
            child.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.ValueRank = ValueRanks.OneDimension;
            // Length 2 matches the two output entries: LastCounterResetTime and Servers.
            child.ArrayDimensions = new uint[] { 2 };
            child.AccessLevel = AccessLevels.CurrentRead;
            child.UserAccessLevel = AccessLevels.CurrentRead;
            child.MinimumSamplingInterval = 0.0;
            child.Historizing = false;
            // LastCounterResetTime uses the same core-namespace DataType 294 as in the
            // QueryApplications outputs. Servers is a one-dimensional array of core-namespace
            // identifier 12189, with its length left open by ArrayDimensions {0}.
            child.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(
                new Argument[] { new Argument()
                {
                    Name = "LastCounterResetTime",
                    DataType = NodeId.Create(294, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },new Argument()
                {
                    Name = "Servers",
                    DataType = NodeId.Create(12189, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.OneDimension,
                    ArrayDimensions = new uint[] { 0 },
                    Description = LocalizedText.Null
                } }), false);
            // The property is marked Mandatory only for the declaration copy.
            if (!forInstance)
            {
                child.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return child;
        }

        /// <summary>
        /// Creates a new instance of a CertificateGroupFolderState object.
        /// </summary>
        internal static CertificateGroupFolderState CreateDirectory_CertificateGroups(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The folder is created with parent first, so the three group factories below can take
            // it as their parent.
            CertificateGroupFolderState child = new CertificateGroupFolderState(parent);
            child.SymbolicName = "CertificateGroups";
            // Identifier 614 in the GDS namespace. The groups, trust list and Size property below
            // continue with 615, 616 and 617.
            child.NodeId = NodeId.Create(614, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // This BrowseName is qualified with the GDS namespace, while the child nodes created
            // below use the core namespace.
            child.BrowseName = new QualifiedName("CertificateGroups", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
            child.DisplayName = new LocalizedText("CertificateDirectoryType_CertificateGroups_DisplayName", string.Empty, "CertificateGroups");
            child.NumericId = 614;
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            // The folder hangs off its parent through Organizes, not HasComponent.
            child.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.Organizes, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The type definition comes from the core OPC UA namespace, even though the node's own
            // id is in the GDS namespace.
            child.TypeDefinitionId = NodeId.Create(Opc.Ua.ObjectTypes.CertificateGroupFolderType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // EventNotifier is None, so the folder does not advertise itself as an event source.
            child.EventNotifier = EventNotifiers.None;

            // Three groups are attached in a fixed order: application, HTTPS, then user token.
            // Each is built with the folder as parent and the caller's forInstance.
            child.CreateOrReplaceDefaultApplicationGroup(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup(context, child, forInstance), false);
            child.CreateOrReplaceDefaultHttpsGroup(context, CreateDirectory_CertificateGroups_DefaultHttpsGroup(context, child, forInstance), false);
            child.CreateOrReplaceDefaultUserTokenGroup(context, CreateDirectory_CertificateGroups_DefaultUserTokenGroup(context, child, forInstance), false);

            // The folder is marked Mandatory only for the declaration copy.
            if (!forInstance)
            {
                child.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return child;
        }

        /// <summary>
        /// Creates a new instance of a CertificateGroupState object.
        /// </summary>
        internal static CertificateGroupState CreateDirectory_CertificateGroups_DefaultApplicationGroup(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The group is created with parent so the trust list and certificate-type children can
            // be attached to it.
            CertificateGroupState child = new CertificateGroupState(parent);
            child.SymbolicName = "DefaultApplicationGroup";
            child.NodeId = NodeId.Create(615, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // The BrowseName uses the core namespace, unlike its GDS-qualified CertificateGroups
            // parent.
            child.BrowseName = new QualifiedName("DefaultApplicationGroup", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            child.DisplayName = new LocalizedText("CertificateGroupFolderType_DefaultApplicationGroup_DisplayName", string.Empty, "DefaultApplicationGroup");
            child.NumericId = 615;
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            // HasComponent links the group to the folder.
            child.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.TypeDefinitionId = NodeId.Create(Opc.Ua.ObjectTypes.CertificateGroupType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.EventNotifier = EventNotifiers.None;

            // AddReference adds a forward reference (isInverse false) of type HasCondition to
            // core-namespace node 13225, and the next line adds one to 19297. Only the references
            // are recorded; the target nodes are not created here.
            child.AddReference(NodeId.Create(Opc.Ua.ReferenceTypes.HasCondition, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), false, NodeId.Create(13225, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris));
            child.AddReference(NodeId.Create(Opc.Ua.ReferenceTypes.HasCondition, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), false, NodeId.Create(19297, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris));

            // The trust list is attached before the certificate types, both with this group as
            // parent.
            child.CreateOrReplaceTrustList(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList(context, child, forInstance), false);

            child.CreateOrReplaceCertificateTypes(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_CertificateTypes(context, child, forInstance), false);

            // The group is marked Mandatory only for the declaration copy.
            if (!forInstance)
            {
                child.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return child;
        }

        /// <summary>
        /// Creates a new instance of a TrustListState object.
        /// </summary>
        internal static TrustListState CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The TrustListState is created with parent so that the fifteen children attached
            // below can take it as theirs.
            TrustListState child = new TrustListState(parent);
            child.SymbolicName = "TrustList";
            child.NodeId = NodeId.Create(616, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // The BrowseName is qualified with the core namespace.
            child.BrowseName = new QualifiedName("TrustList", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            child.DisplayName = new LocalizedText("CertificateGroupType_TrustList_DisplayName", string.Empty, "TrustList");
            child.NumericId = 616;
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            child.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The type definition is TrustListType from the core namespace.
            child.TypeDefinitionId = NodeId.Create(Opc.Ua.ObjectTypes.TrustListType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.EventNotifier = EventNotifiers.None;

            // Fifteen children are attached in a fixed order: Size, Writable, UserWritable,
            // OpenCount, Open, Close, Read, Write, GetPosition, SetPosition, LastUpdateTime,
            // OpenWithMasks, CloseAndUpdate, AddCertificate and RemoveCertificate. Each factory
            // receives this trust list and the same forInstance.
            child.CreateOrReplaceSize(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Size(context, child, forInstance), false);
            child.CreateOrReplaceWritable(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Writable(context, child, forInstance), false);
            child.CreateOrReplaceUserWritable(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_UserWritable(context, child, forInstance), false);
            child.CreateOrReplaceOpenCount(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_OpenCount(context, child, forInstance), false);
            child.CreateOrReplaceOpen(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Open(context, child, forInstance), false);
            child.CreateOrReplaceClose(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Close(context, child, forInstance), false);
            child.CreateOrReplaceRead(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Read(context, child, forInstance), false);
            child.CreateOrReplaceWrite(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Write(context, child, forInstance), false);
            child.CreateOrReplaceGetPosition(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_GetPosition(context, child, forInstance), false);
            child.CreateOrReplaceSetPosition(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_SetPosition(context, child, forInstance), false);
            child.CreateOrReplaceLastUpdateTime(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_LastUpdateTime(context, child, forInstance), false);
            child.CreateOrReplaceOpenWithMasks(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks(context, child, forInstance), false);
            child.CreateOrReplaceCloseAndUpdate(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate(context, child, forInstance), false);
            child.CreateOrReplaceAddCertificate(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_AddCertificate(context, child, forInstance), false);
            child.CreateOrReplaceRemoveCertificate(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_RemoveCertificate(context, child, forInstance), false);

            // The trust list is marked Mandatory only for the declaration copy.
            if (!forInstance)
            {
                child.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return child;
        }

        /// <summary>
        /// Creates a new instance of a Size PropertyState object.
        /// </summary>
        internal static PropertyState<ulong> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Size(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // A scalar ulong property built with VariantBuilder, rather than the structure builder
            // the argument properties use.
            PropertyState<ulong> child = PropertyState<ulong>.With<VariantBuilder>(parent);
            child.SymbolicName = Opc.Ua.BrowseNames.Size;
            // Identifier 617 in the GDS namespace, continuing the 614–616 sequence of folder,
            // group and trust list.
            child.NodeId = NodeId.Create(617, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // The BrowseName is the standard Size name in the core namespace. The display name on
            // the next line also carries a localization key.
            child.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.Size, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            child.DisplayName = new LocalizedText("FileType_Size_DisplayName", string.Empty, Opc.Ua.BrowseNames.Size);
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;

            child.TypeDefinitionId = NodeId.Create(Opc.Ua.ObjectTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.NumericId = 617;
            child.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // DataType UInt64 agrees with the ulong type parameter and with the initial value
            // below.
            child.DataType = NodeId.Create(Opc.Ua.DataTypes.UInt64, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            child.ValueRank = ValueRanks.Scalar;
            // Size is read-only through the address space, for the node and for the user alike.
            child.AccessLevel = AccessLevels.CurrentRead;
            child.UserAccessLevel = AccessLevels.CurrentRead;
            child.MinimumSamplingInterval = 0.0;
            child.Historizing = false;
            // The initial value is zero. The 0ul literal makes the Variant hold a ulong rather
            // than an int, so it agrees with the UInt64 DataType.
            child.WrappedValue = Variant.From(0ul);

            // Size is marked Mandatory only for the declaration copy; an instance copy has no
            // modelling rule.
            if (!forInstance)
            {
                child.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            // The finished property is returned to the trust list factory, which installs it
            // through CreateOrReplaceSize.
            return child;
        }
    }
}
