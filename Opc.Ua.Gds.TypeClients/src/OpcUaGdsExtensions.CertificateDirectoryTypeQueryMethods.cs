/*
 * Builds, as extension methods on ISystemContext, node states for parts of a certificate directory
 * in the GDS address space: the argument properties of GetApplication, the QueryApplications and
 * QueryServers methods with their argument lists, and the CertificateGroups folder. Each builder
 * creates a node under the given parent and gives it a type-level NodeId. When forInstance is true
 * and the parent's NodeId equals GDS numeric id 141, it swaps in an instance-specific id instead.
 * The method and folder builders set their own NodeId first, then call the child builders with
 * themselves as parent, so each child reads its parent's final id. Only nodes built with
 * forInstance false get the Mandatory modelling rule, and every namespace URI is resolved against
 * context.NamespaceUris.
 */
using System;
using System.Collections.Immutable;
using System.Xml.Serialization;
using Opc.Ua;

namespace Opc.Ua.Gds
{
    public static partial class OpcUaGdsExtensions
    {
        /// <summary>
        /// Builds the GetApplication InputArguments property, whose value is one scalar NodeId
        /// argument named ApplicationId. context.NamespaceUris is read on every path, so a null
        /// context throws; a null parent only skips the instance id override.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_GetApplication_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            property.SymbolicName = "InputArguments";
            // The type-level id is set first and replaced only in the instance case, so every
            // other path keeps 1000037, including forInstance true with a null parent.
            property.NodeId = NodeId.Create(1000037u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // The && short-circuits, so parent.NodeId is never read when parent is null.
            if (forInstance && parent != null) {
                // Both sides are resolved through the same namespace table, so the match depends
                // on the numeric value and on the GDS URI mapping to one index.
                if (parent.NodeId.Equals(NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris))) {
                    property.NodeId = NodeId.Create(217u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }
            property.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            // NumericId stays 1000037 even when NodeId was switched to 217 above, so on an
            // instance the two can differ.
            property.NumericId = 1000037u;
            // The BrowseName is qualified by the core UA namespace, not the GDS one used for
            // method BrowseNames; GetIndexOrAppend adds the URI when it is missing, so this call
            // can grow context.NamespaceUris.
            property.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // Only the text part is filled; the key and locale are passed as empty strings.
            property.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            // Together with the CurrentRead access levels below, these masks leave the property
            // readable but not writable through either the plain or the user view.
            property.WriteMask = AttributeWriteMask.None;
            property.UserWriteMask = AttributeWriteMask.None;
            property.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            property.DataType = Opc.Ua.DataTypeIds.Argument;
            property.ValueRank = ValueRanks.OneDimension;
            // The single dimension is kept equal to the number of Argument entries in the value:
            // here 1 for the one ApplicationId entry.
            property.ArrayDimensions = new uint[] {1};
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            // Argument entries are matched to call values by position, so the order of this array
            // is the order callers must pass values in.
            property.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[] {
                new Argument {
                    Name = "ApplicationId",
                    DataType = Opc.Ua.DataTypeIds.NodeId,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null,
                }
            }), false);
            // Only a type declaration carries the Mandatory rule; instance nodes leave
            // ModellingRuleId unset.
            if (!forInstance) {
                property.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return property;
        }

        /// <summary>
        /// Builds the GetApplication OutputArguments property, a single scalar argument named
        /// Application whose data type is a node in the GDS namespace. Ids follow the same pattern:
        /// 1000038 by default, 218 on an instance under parent 141.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_GetApplication_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            property.SymbolicName = "OutputArguments";
            property.NodeId = NodeId.Create(1000038u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (forInstance && parent != null) {
                if (parent.NodeId.Equals(NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris))) {
                    property.NodeId = NodeId.Create(218u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }
            property.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            property.NumericId = 1000038u;
            property.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            property.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            property.WriteMask = AttributeWriteMask.None;
            property.UserWriteMask = AttributeWriteMask.None;
            property.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            property.DataType = Opc.Ua.DataTypeIds.Argument;
            property.ValueRank = ValueRanks.OneDimension;
            property.ArrayDimensions = new uint[] {1};
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            property.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[] {
                new Argument {
                    // This data type id is resolved at build time, so with the GDS URI at index 2,
                    // for example, it becomes ns=2;i=1.
                    Name = "Application",
                    DataType = NodeId.Create(1u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null,
                }
            }), false);
            if (!forInstance) {
                property.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return property;
        }

        /// <summary>
        /// Builds the QueryApplications method node and attaches its input and output argument
        /// properties. The parent's id chooses between the CreateDirectory_ argument builders and
        /// the CertificateDirectoryType_ ones defined here. The method's MethodDeclarationId is the
        /// same on every path.
        /// </summary>
        internal static QueryApplicationsMethodState CreateCertificateDirectoryType_QueryApplications(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var method = new QueryApplicationsMethodState(parent);
            method.SymbolicName = "QueryApplications";
            // The method id must be final before the argument builders run, because each receives
            // this method as its parent and compares that node's NodeId.
            method.NodeId = NodeId.Create(1000039u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (forInstance && parent != null) {
                if (parent.NodeId.Equals(NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris))) {
                    method.NodeId = NodeId.Create(992u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }
            // MethodDeclarationId is set without regard to forInstance or parent, so type and
            // instance nodes point to the same declaration.
            method.MethodDeclarationId = NodeId.Create(868u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // Unlike the argument properties, the method's BrowseName is qualified by the GDS
            // namespace.
            method.BrowseName = new QualifiedName("QueryApplications", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            // The first argument carries a key string, and the plain text QueryApplications is the
            // readable name.
            method.DisplayName = new LocalizedText("DirectoryType_QueryApplications_DisplayName", string.Empty, "QueryApplications");
            method.NumericId = 1000039u;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
            method.Executable = true;
            method.UserExecutable = true;
            // Trace: forInstance true under parent 141 uses
            // CreateDirectory_QueryApplications_InputArguments. Under any other parent it uses
            // this file's builder with true, which then compares the method id 1000039 against
            // 141, keeps 1000040 and sets no modelling rule. forInstance false, or true with a
            // null parent, takes the else branch and passes forInstance through unchanged.
            if (forInstance && parent != null) {
                if (parent.NodeId.Equals(NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris))) {
                    method.CreateOrReplaceInputArguments(context, CreateDirectory_QueryApplications_InputArguments(context, method, true), false);
                }
                else {
                    method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_QueryApplications_InputArguments(context, method, true), false);
                }
            }
            else {
                method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_QueryApplications_InputArguments(context, method, forInstance), false);
            }
            // The outputs repeat the same three-way split with the matching output builders, so
            // both argument lists always come from the same family of builders.
            if (forInstance && parent != null) {
                if (parent.NodeId.Equals(NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris))) {
                    method.CreateOrReplaceOutputArguments(context, CreateDirectory_QueryApplications_OutputArguments(context, method, true), false);
                }
                else {
                    method.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_QueryApplications_OutputArguments(context, method, true), false);
                }
            }
            else {
                method.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_QueryApplications_OutputArguments(context, method, forInstance), false);
            }
            // Set after the children exist, and only for the type declaration.
            if (!forInstance) {
                method.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return method;
        }

        /// <summary>
        /// Builds the QueryApplications InputArguments property: seven arguments covering paging
        /// (StartingRecordId, MaxRecordsToReturn), filter values and a string array of
        /// capabilities. Called from the method builder, parent is the method node itself, so the
        /// override to 993 fires only when the node passed in has id 141.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_QueryApplications_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            property.SymbolicName = "InputArguments";
            property.NodeId = NodeId.Create(1000040u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (forInstance && parent != null) {
                var id = parent.NodeId;
                if (id.Equals(NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris))) {
                    property.NodeId = NodeId.Create(993u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }
            property.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            property.NumericId = 1000040u;
            property.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            property.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            property.WriteMask = AttributeWriteMask.None;
            property.UserWriteMask = AttributeWriteMask.None;
            property.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            property.DataType = Opc.Ua.DataTypeIds.Argument;
            property.ValueRank = ValueRanks.OneDimension;
            // Seven, matching the seven Argument entries in the value below.
            property.ArrayDimensions = new uint[] {7};
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            // The last entry, Capabilities, is a one-dimensional String array whose dimension 0
            // marks an unspecified length; every other entry is scalar.
            property.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[] {
                new Argument {
                    // Position matters: StartingRecordId is first and MaxRecordsToReturn second,
                    // so reordering entries changes the meaning of callers' positional values.
                    Name = "StartingRecordId",
                    DataType = Opc.Ua.DataTypeIds.UInt32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null,
                },
                new Argument {
                    Name = "MaxRecordsToReturn",
                    DataType = Opc.Ua.DataTypeIds.UInt32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null,
                },
                new Argument {
                    Name = "ApplicationName",
                    DataType = Opc.Ua.DataTypeIds.String,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null,
                },
                new Argument {
                    Name = "ApplicationUri",
                    DataType = Opc.Ua.DataTypeIds.String,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null,
                },
                new Argument {
                    Name = "ApplicationType",
                    DataType = Opc.Ua.DataTypeIds.UInt32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null,
                },
                new Argument {
                    Name = "ProductUri",
                    DataType = Opc.Ua.DataTypeIds.String,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null,
                },
                new Argument {
                    Name = "Capabilities",
                    DataType = Opc.Ua.DataTypeIds.String,
                    ValueRank = ValueRanks.OneDimension,
                    ArrayDimensions = new uint[] {0},
                    Description = LocalizedText.Null,
                }
            }), false);
            // Instances built by the method builder with forInstance true never reach this, so
            // they carry no modelling rule.
            if (!forInstance) {
                property.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return property;
        }

        /// <summary>
        /// Builds the QueryApplications OutputArguments property: three results, a UtcTime, a
        /// UInt32 record id and an array of ApplicationDescription. Ids are 1000041 by default and
        /// 994 when the node passed as parent has id 141.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_QueryApplications_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            property.SymbolicName = "OutputArguments";
            property.NodeId = NodeId.Create(1000041u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (forInstance && parent != null) {
                var id = parent.NodeId;
                if (id.Equals(NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris))) {
                    property.NodeId = NodeId.Create(994u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }
            property.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            property.NumericId = 1000041u;
            property.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            property.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            property.WriteMask = AttributeWriteMask.None;
            property.UserWriteMask = AttributeWriteMask.None;
            property.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            property.DataType = Opc.Ua.DataTypeIds.Argument;
            property.ValueRank = ValueRanks.OneDimension;
            // Three, for LastCounterResetTime, NextRecordId and Applications.
            property.ArrayDimensions = new uint[] {3};
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            property.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[] {
                new Argument {
                    // NextRecordId is returned second, as a UInt32 matching the UInt32
                    // StartingRecordId input, and Applications is an open-length array.
                    Name = "LastCounterResetTime",
                    DataType = Opc.Ua.DataTypeIds.UtcTime,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null,
                },
                new Argument {
                    Name = "NextRecordId",
                    DataType = Opc.Ua.DataTypeIds.UInt32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null,
                },
                new Argument {
                    Name = "Applications",
                    DataType = Opc.Ua.DataTypeIds.ApplicationDescription,
                    ValueRank = ValueRanks.OneDimension,
                    ArrayDimensions = new uint[] {0},
                    Description = LocalizedText.Null,
                }
            }), false);
            if (!forInstance) {
                property.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return property;
        }

        /// <summary>
        /// Builds the QueryServers method node on the same pattern as QueryApplications: type id
        /// 1000042, instance id 151 under parent 141, and declaration id 23 on every path. Its
        /// argument properties come from the CreateDirectory_ builders only for an instance under
        /// parent 141.
        /// </summary>
        internal static QueryServersMethodState CreateCertificateDirectoryType_QueryServers(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var method = new QueryServersMethodState(parent);
            method.SymbolicName = "QueryServers";
            // Assigned before the argument builders run, since they read this node's NodeId
            // through their parent argument.
            method.NodeId = NodeId.Create(1000042u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (forInstance && parent != null) {
                if (parent.NodeId.Equals(NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris))) {
                    method.NodeId = NodeId.Create(151u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }
            method.MethodDeclarationId = NodeId.Create(23u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            method.BrowseName = new QualifiedName("QueryServers", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            method.DisplayName = new LocalizedText("DirectoryType_QueryServers_DisplayName", string.Empty, "QueryServers");
            method.NumericId = 1000042u;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;
            method.Executable = true;
            method.UserExecutable = true;
            // Same split as for QueryApplications. forInstance true with a non-141 parent passes
            // true, so those argument properties get no Mandatory rule and keep their type-level
            // ids.
            if (forInstance && parent != null) {
                if (parent.NodeId.Equals(NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris))) {
                    method.CreateOrReplaceInputArguments(context, CreateDirectory_QueryServers_InputArguments(context, method, true), false);
                }
                else {
                    method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_QueryServers_InputArguments(context, method, true), false);
                }
            }
            else {
                method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_QueryServers_InputArguments(context, method, forInstance), false);
            }
            // The parent check is evaluated again here instead of sharing the result from the
            // input branch; both give the same answer because neither NodeId changes in between.
            if (forInstance && parent != null) {
                if (parent.NodeId.Equals(NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris))) {
                    method.CreateOrReplaceOutputArguments(context, CreateDirectory_QueryServers_OutputArguments(context, method, true), false);
                }
                else {
                    method.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_QueryServers_OutputArguments(context, method, true), false);
                }
            }
            else {
                method.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_QueryServers_OutputArguments(context, method, forInstance), false);
            }
            // The method node itself is Mandatory only when built as a type declaration.
            if (!forInstance) {
                method.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return method;
        }

        /// <summary>
        /// Builds the QueryServers InputArguments property: six arguments. It lacks the
        /// ApplicationType filter of the QueryApplications inputs and ends with a
        /// ServerCapabilities string array. Ids are 1000043 by default and 152 when the node passed
        /// as parent has id 141.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_QueryServers_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            property.SymbolicName = "InputArguments";
            property.NodeId = NodeId.Create(1000043u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (forInstance && parent != null) {
                var id = parent.NodeId;
                if (id.Equals(NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris))) {
                    property.NodeId = NodeId.Create(152u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }
            property.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            property.NumericId = 1000043u;
            property.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            property.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            property.WriteMask = AttributeWriteMask.None;
            property.UserWriteMask = AttributeWriteMask.None;
            property.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            property.DataType = Opc.Ua.DataTypeIds.Argument;
            property.ValueRank = ValueRanks.OneDimension;
            // Six, matching the six entries below; dropping ApplicationType is why this is one
            // fewer than the QueryApplications inputs.
            property.ArrayDimensions = new uint[] {6};
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            // ServerCapabilities, the last entry, is the only array argument, with an
            // unspecified-length dimension of 0.
            property.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[] {
                new Argument {
                    // The paging pair again leads the list, in the same order as for
                    // QueryApplications.
                    Name = "StartingRecordId",
                    DataType = Opc.Ua.DataTypeIds.UInt32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null,
                },
                new Argument {
                    Name = "MaxRecordsToReturn",
                    DataType = Opc.Ua.DataTypeIds.UInt32,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null,
                },
                new Argument {
                    Name = "ApplicationName",
                    DataType = Opc.Ua.DataTypeIds.String,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null,
                },
                new Argument {
                    Name = "ApplicationUri",
                    DataType = Opc.Ua.DataTypeIds.String,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null,
                },
                new Argument {
                    Name = "ProductUri",
                    DataType = Opc.Ua.DataTypeIds.String,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null,
                },
                new Argument {
                    Name = "ServerCapabilities",
                    DataType = Opc.Ua.DataTypeIds.String,
                    ValueRank = ValueRanks.OneDimension,
                    ArrayDimensions = new uint[] {0},
                    Description = LocalizedText.Null,
                }
            }), false);
            if (!forInstance) {
                property.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return property;
        }

        /// <summary>
        /// Builds the QueryServers OutputArguments property: LastCounterResetTime plus a
        /// ServerOnNetwork array, with no NextRecordId entry. Ids are 1000044 by default and 153
        /// when the node passed as parent has id 141.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_QueryServers_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            property.SymbolicName = "OutputArguments";
            property.NodeId = NodeId.Create(1000044u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (forInstance && parent != null) {
                var id = parent.NodeId;
                if (id.Equals(NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris))) {
                    property.NodeId = NodeId.Create(153u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }
            property.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            property.NumericId = 1000044u;
            property.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            property.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            property.WriteMask = AttributeWriteMask.None;
            property.UserWriteMask = AttributeWriteMask.None;
            property.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            property.DataType = Opc.Ua.DataTypeIds.Argument;
            property.ValueRank = ValueRanks.OneDimension;
            // Two, for LastCounterResetTime and Servers.
            property.ArrayDimensions = new uint[] {2};
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            // Servers uses ValueRank OneDimension with dimension 0, so no fixed result count is
            // declared.
            property.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new Argument[] {
                new Argument {
                    // This first result has the same name and UtcTime type as the first
                    // QueryApplications output.
                    Name = "LastCounterResetTime",
                    DataType = Opc.Ua.DataTypeIds.UtcTime,
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null,
                },
                new Argument {
                    Name = "Servers",
                    DataType = Opc.Ua.DataTypeIds.ServerOnNetwork,
                    ValueRank = ValueRanks.OneDimension,
                    ArrayDimensions = new uint[] {0},
                    Description = LocalizedText.Null,
                }
            }), false);
            if (!forInstance) {
                property.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return property;
        }

        /// <summary>
        /// Builds the CertificateGroups folder and its default application group child. Unlike the
        /// argument builders, its type-level id and NumericId are both 511, and 614 replaces the
        /// NodeId under parent 141 while NumericId stays 511.
        /// </summary>
        internal static CertificateGroupFolderState CreateCertificateDirectoryType_CertificateGroups(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var component = new CertificateGroupFolderState(parent);
            component.SymbolicName = "CertificateGroups";
            // Set before the child builder runs, which receives this folder as its parent.
            component.NodeId = NodeId.Create(511u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (forInstance && parent != null) {
                if (parent.NodeId.Equals(NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris))) {
                    component.NodeId = NodeId.Create(614u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }
            // Typed as CertificateGroupFolderType, with its BrowseName below in the GDS namespace.
            component.TypeDefinitionId = Opc.Ua.ObjectTypeIds.CertificateGroupFolderType;
            component.BrowseName = new QualifiedName("CertificateGroups", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            component.DisplayName = new LocalizedText("CertificateDirectoryType_CertificateGroups_DisplayName", string.Empty, "CertificateGroups");
            component.NumericId = 511u;
            component.WriteMask = AttributeWriteMask.None;
            component.UserWriteMask = AttributeWriteMask.None;
            // The folder hangs off its parent by Organizes, not by the HasComponent used for the
            // methods.
            component.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.Organizes;
            // No event notification is exposed on this folder.
            component.EventNotifier = EventNotifiers.None;
            // Under parent 141 the child comes from
            // CreateDirectory_CertificateGroups_DefaultApplicationGroup. Otherwise this file's
            // type-level builder is used, with true for an instance and forInstance unchanged in
            // the else branch.
            if (forInstance && parent != null) {
                if (parent.NodeId.Equals(NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris))) {
                    component.CreateOrReplaceDefaultApplicationGroup(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup(context, component, true), false);
                }
                else {
                    component.CreateOrReplaceDefaultApplicationGroup(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup(context, component, true), false);
                }
            }
            else {
                component.CreateOrReplaceDefaultApplicationGroup(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup(context, component, forInstance), false);
            }
            // The Mandatory rule is added only for the type declaration, after the child group is
            // attached.
            if (!forInstance) {
                component.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            return component;
        }
    }
}
