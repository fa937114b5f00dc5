/*
 * Builds the OPC UA node states for part of a GDS address space. This covers the GetApplication
 * argument properties, the QueryApplications and QueryServers methods with their argument lists,
 * and the CertificateGroups folder down to the default application group's trust list and its Size
 * property. Each factory is an extension on ISystemContext that creates one node, resolves its
 * NodeId and BrowseName namespace indexes through context.NamespaceUris, fills in its attributes,
 * and then calls the child factories with the new node as parent, so the tree is built top-down.
 * The forInstance flag is passed unchanged to every child, so a whole subtree is built either as
 * type declarations or as instance nodes.
 */
using System;
using System.Buffers;
using System.Buffers.Binary;
using System.IO;
using Opc.Ua.Security.Certificates;
using System.Net.Sockets;

namespace Opc.Ua.Gds
{
    public static partial class OpcUaGdsExtensions
    {
        /// <summary>
        /// Creates the InputArguments property that describes GetApplication's signature as a
        /// one-element Argument array holding a single scalar ApplicationId. The parent is only
        /// handed to the property's builder; the caller is responsible for attaching the result to
        /// a method node.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_GetApplication_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // The StructureBuilder variant is used because the value is an array of Argument
            // structures; the scalar Size property further down uses VariantBuilder instead.
            var variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = "InputArguments";
            // NodeId.Create looks up the namespace index of the URI in context.NamespaceUris, so
            // the same numeric id can land in different namespace indexes depending on the
            // server's namespace table.
            variable.NodeId = NodeId.Create(217, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 217;
            // The BrowseName is qualified with the standard namespace, not the GDS one, because
            // InputArguments is a standard property name; GetIndexOrAppend adds the URI to the
            // table if it is missing instead of failing.
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The first LocalizedText argument is the lookup key, left empty here, so only the
            // plain text "InputArguments" is available for display.
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            // A write mask of zero means clients cannot change any attribute of this node, and the
            // user mask matches so no user gets more rights.
            variable.WriteMask = 0u;
            variable.UserWriteMask = 0u;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // A ValueRank of 1 with ArrayDimensions of [1] declares a one-dimensional array of
            // exactly one element, which matches the single Argument stored below. If arguments
            // are added, the dimension must be changed with them.
            variable.ValueRank = 1;
            variable.ArrayDimensions = ([ 1 ]);
            // Only the lowest access-level bit is set, which in OPC UA's AccessLevel mask is the
            // read bit, so the argument description is readable but not writable.
            variable.AccessLevel = (byte)1;
            variable.UserAccessLevel = (byte)1;
            variable.MinimumSamplingInterval = 0.0;
            variable.Historizing = false;
            // The value is wrapped as a structure array. ValueRank -1 on the Argument marks
            // ApplicationId as a scalar, and the default ArrayDimensions carries no size because
            // scalars have none.
            variable.WrappedValue = Variant.FromStructure([ new Argument
                {
                    Name = "ApplicationId",
                    DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                } ]);

            // Type declarations get the Mandatory modelling rule so that instances of the type
            // must contain this property. Nodes built for an instance (forInstance true) have no
            // modelling rule at all.
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Creates GetApplication's OutputArguments property, a one-element Argument array for the
        /// single returned Application value. The structure mirrors the input factory but uses the
        /// next numeric id.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_GetApplication_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = "OutputArguments";
            variable.NodeId = NodeId.Create(218, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 218;
            variable.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            variable.WriteMask = 0u;
            variable.UserWriteMask = 0u;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = 1;
            // A dimension of 1 again matches the one Argument in the value below.
            variable.ArrayDimensions = ([ 1 ]);
            variable.AccessLevel = (byte)1;
            variable.UserAccessLevel = (byte)1;
            variable.MinimumSamplingInterval = 0.0;
            variable.Historizing = false;
            // Unlike the input argument, the returned Application's DataType is resolved in the
            // GDS namespace rather than the standard one, so that URI must be resolvable in
            // context.NamespaceUris for the id to point at the intended type.
            variable.WrappedValue = Variant.FromStructure([ new Argument
                {
                    Name = "Application",
                    DataType = NodeId.Create(1, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                } ]);

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Builds the QueryApplications method node and then creates its input and output argument
        /// properties with the method itself as parent. A caller can therefore get a complete
        /// method declaration from one call.
        /// </summary>
        internal static QueryApplicationsMethodState CreateDirectory_QueryApplications(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var method = new QueryApplicationsMethodState( parent);
            method.SymbolicName = "QueryApplications";
            // NodeId and MethodDeclarationId carry different numbers. The NodeId identifies this
            // node, while MethodDeclarationId points at the method declaration this node is based
            // on, which callers can use to resolve the shared method definition.
            method.NodeId = NodeId.Create(992, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            method.MethodDeclarationId = NodeId.Create(868, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // The method's BrowseName is qualified with the GDS namespace because the method is
            // defined there, unlike its argument properties, which keep the standard namespace.
            method.BrowseName = new QualifiedName("QueryApplications", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            // This display name carries a non-empty lookup key, unlike the argument properties, so
            // a translated name can be looked up while "QueryApplications" is the fallback text.
            method.DisplayName = new LocalizedText("DirectoryType_QueryApplications_DisplayName", string.Empty, "QueryApplications");
            method.NumericId = 992;
            method.WriteMask = 0u;
            method.UserWriteMask = 0u;
            // The reference type differs from the one used for argument properties. It is the link
            // the parent uses to reach this method, and it is kept apart from how arguments hang
            // off the method.
            method.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Both flags must be true for clients to call the method. UserExecutable set to false
            // would block calls for the current user even with Executable set.
            method.Executable = true;
            method.UserExecutable = true;

            // The argument properties are created after the method's own attributes are set, and
            // they receive the method as their parent. CreateOrReplace means calling this again
            // swaps in fresh argument nodes instead of adding duplicates.
            method.CreateOrReplaceInputArguments(context, CreateDirectory_QueryApplications_InputArguments(context, method, forInstance));
            method.CreateOrReplaceOutputArguments(context, CreateDirectory_QueryApplications_OutputArguments(context, method, forInstance));

            // The modelling rule is applied only for type declarations; the argument properties
            // received the same forInstance value and make the same choice themselves.
            if (!forInstance)
            {
                method.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return method;
        }

        /// <summary>
        /// Describes QueryApplications' seven inputs: a paging pair (StartingRecordId,
        /// MaxRecordsToReturn) followed by filters on name, URI, application type, product URI and
        /// capabilities.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_QueryApplications_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = "InputArguments";
            variable.NodeId = NodeId.Create(993, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 993;
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            variable.WriteMask = 0u;
            variable.UserWriteMask = 0u;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = 1;
            // The dimension of 7 must equal the number of Argument entries in the value. For
            // example, adding an eighth filter means changing this to 8 as well.
            variable.ArrayDimensions = ([ 7 ]);
            variable.AccessLevel = (byte)1;
            variable.UserAccessLevel = (byte)1;
            variable.MinimumSamplingInterval = 0.0;
            variable.Historizing = false;
            // Argument order is the call's positional order, so clients must pass values in
            // exactly this sequence. StartingRecordId, MaxRecordsToReturn and ApplicationType
            // share one data type id, while ApplicationName, ApplicationUri, ProductUri and
            // Capabilities share another. Only Capabilities is an array: ValueRank 1 with
            // ArrayDimensions [0], where 0 means the length is not fixed.
            variable.WrappedValue = Variant.FromStructure([ new Argument
                {
                    Name = "StartingRecordId",
                    DataType = NodeId.Create(7, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },

                new Argument
                {
                    Name = "MaxRecordsToReturn",
                    DataType = NodeId.Create(7, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },

                new Argument
                {
                    Name = "ApplicationName",
                    DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },

                new Argument
                {
                    Name = "ApplicationUri",
                    DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },

                new Argument
                {
                    Name = "ApplicationType",
                    DataType = NodeId.Create(7, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },

                new Argument
                {
                    Name = "ProductUri",
                    DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },

                new Argument
                {
                    Name = "Capabilities",
                    DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = 1,
                    ArrayDimensions = [0],
                    Description = LocalizedText.Null
                } ]);

            // As with every factory here, leaving the modelling rule unset for instances keeps
            // instance nodes from carrying type-only metadata.
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Describes QueryApplications' three outputs: a reset timestamp, the record id to resume
        /// from, and the array of matching applications.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_QueryApplications_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = "OutputArguments";
            variable.NodeId = NodeId.Create(994, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 994;
            variable.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            variable.WriteMask = 0u;
            variable.UserWriteMask = 0u;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = 1;
            // Three outputs, so the dimension is 3; it has to track the Argument list below.
            variable.ArrayDimensions = ([ 3 ]);
            variable.AccessLevel = (byte)1;
            variable.UserAccessLevel = (byte)1;
            variable.MinimumSamplingInterval = 0.0;
            variable.Historizing = false;
            // NextRecordId reuses the data type of the StartingRecordId input, which lets a caller
            // feed it back as the next StartingRecordId when paging. Applications is the only
            // array output, again with an open length of 0.
            variable.WrappedValue = Variant.FromStructure([ new Argument
                {
                    Name = "LastCounterResetTime",
                    DataType = NodeId.Create(294, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },

                new Argument
                {
                    Name = "NextRecordId",
                    DataType = NodeId.Create(7, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },

                new Argument
                {
                    Name = "Applications",
                    DataType = NodeId.Create(308, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = 1,
                    ArrayDimensions = [0],
                    Description = LocalizedText.Null
                } ]);

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Builds the QueryServers method node the same way as QueryApplications, with its own node
        /// and declaration ids and its own argument properties.
        /// </summary>
        internal static QueryServersMethodState CreateDirectory_QueryServers(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var method = new QueryServersMethodState( parent);
            method.SymbolicName = "QueryServers";
            // As with QueryApplications, the node's own id and the MethodDeclarationId differ,
            // linking this node back to the method declaration it is based on.
            method.NodeId = NodeId.Create(151, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            method.MethodDeclarationId = NodeId.Create(23, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            method.BrowseName = new QualifiedName("QueryServers", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            method.DisplayName = new LocalizedText("DirectoryType_QueryServers_DisplayName", string.Empty, "QueryServers");
            method.NumericId = 151;
            method.WriteMask = 0u;
            method.UserWriteMask = 0u;
            method.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;

            // The input and output properties are built with this method as parent, and replaced
            // rather than duplicated if they already exist.
            method.CreateOrReplaceInputArguments(context, CreateDirectory_QueryServers_InputArguments(context, method, forInstance));
            method.CreateOrReplaceOutputArguments(context, CreateDirectory_QueryServers_OutputArguments(context, method, forInstance));

            if (!forInstance)
            {
                method.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return method;
        }

        /// <summary>
        /// Describes QueryServers' six inputs. They match QueryApplications' inputs except that
        /// there is no ApplicationType filter and the capability filter is named
        /// ServerCapabilities.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_QueryServers_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = "InputArguments";
            variable.NodeId = NodeId.Create(152, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 152;
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            variable.WriteMask = 0u;
            variable.UserWriteMask = 0u;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = 1;
            // Six Argument entries follow, so the array dimension is 6.
            variable.ArrayDimensions = ([ 6 ]);
            variable.AccessLevel = (byte)1;
            variable.UserAccessLevel = (byte)1;
            variable.MinimumSamplingInterval = 0.0;
            variable.Historizing = false;
            // The order again sets the positional call signature. The first two entries are the
            // paging pair, and ServerCapabilities is the only array input, with an open length of
            // 0.
            variable.WrappedValue = Variant.FromStructure([ new Argument
                {
                    Name = "StartingRecordId",
                    DataType = NodeId.Create(7, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },

                new Argument
                {
                    Name = "MaxRecordsToReturn",
                    DataType = NodeId.Create(7, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },

                new Argument
                {
                    Name = "ApplicationName",
                    DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },

                new Argument
                {
                    Name = "ApplicationUri",
                    DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },

                new Argument
                {
                    Name = "ProductUri",
                    DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },

                new Argument
                {
                    Name = "ServerCapabilities",
                    DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = 1,
                    ArrayDimensions = [0],
                    Description = LocalizedText.Null
                } ]);

            // Type-declaration builds mark this property Mandatory; instance builds leave it
            // without a modelling rule.
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Describes QueryServers' two outputs. Unlike QueryApplications, there is no NextRecordId
        /// output, so this signature returns only a reset timestamp and the server array.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_QueryServers_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = "OutputArguments";
            variable.NodeId = NodeId.Create(153, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 153;
            variable.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            variable.WriteMask = 0u;
            variable.UserWriteMask = 0u;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = 1;
            // Two entries follow, so the dimension is 2.
            variable.ArrayDimensions = ([ 2 ]);
            variable.AccessLevel = (byte)1;
            variable.UserAccessLevel = (byte)1;
            variable.MinimumSamplingInterval = 0.0;
            variable.Historizing = false;
            // LastCounterResetTime has the same data type as in the QueryApplications output.
            // Servers is an open-length array of a standard-namespace structure type.
            variable.WrappedValue = Variant.FromStructure([ new Argument
                {
                    Name = "LastCounterResetTime",
                    DataType = NodeId.Create(294, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },

                new Argument
                {
                    Name = "Servers",
                    DataType = NodeId.Create(12189, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = 1,
                    ArrayDimensions = [0],
                    Description = LocalizedText.Null
                } ]);

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }

        /// <summary>
        /// Builds the CertificateGroups folder and then its three default groups (application,
        /// HTTPS and user token), each created with the folder as parent.
        /// </summary>
        internal static CertificateGroupFolderState CreateDirectory_CertificateGroups(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var obj = new CertificateGroupFolderState( parent);
            obj.SymbolicName = "CertificateGroups";
            obj.NodeId = NodeId.Create(614, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // The type definition comes from the standard namespace, while the node id and
            // BrowseName below use the GDS namespace.
            obj.TypeDefinitionId = NodeId.Create(13813, "http://opcfoundation.org/UA/", context.NamespaceUris);
            obj.BrowseName = new QualifiedName("CertificateGroups", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            // The lookup key names the CertificateDirectoryType declaration, while the text falls
            // back to "CertificateGroups".
            obj.DisplayName = new LocalizedText("CertificateDirectoryType_CertificateGroups_DisplayName", string.Empty, "CertificateGroups");
            obj.NumericId = 614;
            obj.WriteMask = 0u;
            obj.UserWriteMask = 0u;
            // The folder is linked to its parent by a different reference type than methods or
            // properties. This matters to browsing clients that filter by reference type.
            obj.ReferenceTypeId = NodeId.Create(35, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // An EventNotifier of 0 means clients cannot subscribe to events through this folder.
            obj.EventNotifier = 0;

            // Each group factory receives the same forInstance value, so the whole subtree is
            // consistently either a type declaration or an instance.
            obj.CreateOrReplaceDefaultApplicationGroup(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup(context, obj, forInstance));
            obj.CreateOrReplaceDefaultHttpsGroup(context, CreateDirectory_CertificateGroups_DefaultHttpsGroup(context, obj, forInstance));
            obj.CreateOrReplaceDefaultUserTokenGroup(context, CreateDirectory_CertificateGroups_DefaultUserTokenGroup(context, obj, forInstance));

            if (!forInstance)
            {
                obj.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return obj;
        }

        /// <summary>
        /// Builds the default application certificate group with its trust list and
        /// certificate-types property, and adds two extra references to standard-namespace nodes.
        /// </summary>
        internal static CertificateGroupState CreateDirectory_CertificateGroups_DefaultApplicationGroup(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var obj = new CertificateGroupState( parent);
            obj.SymbolicName = "DefaultApplicationGroup";
            obj.NodeId = NodeId.Create(615, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            obj.TypeDefinitionId = NodeId.Create(12555, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Even though the node id is in the GDS namespace, the BrowseName uses the standard
            // namespace because DefaultApplicationGroup is a standard folder member name.
            obj.BrowseName = new QualifiedName("DefaultApplicationGroup", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            obj.DisplayName = new LocalizedText("CertificateGroupFolderType_DefaultApplicationGroup_DisplayName", string.Empty, "DefaultApplicationGroup");
            obj.NumericId = 615;
            obj.WriteMask = 0u;
            obj.UserWriteMask = 0u;
            obj.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            obj.EventNotifier = 0;

            // AddReference's false argument makes these forward references from this group to the
            // two targets. Both use the same reference type and differ only in their target node.
            obj.AddReference(NodeId.Create(9006, "http://opcfoundation.org/UA/", context.NamespaceUris), false, NodeId.Create(13225, "http://opcfoundation.org/UA/", context.NamespaceUris));
            obj.AddReference(NodeId.Create(9006, "http://opcfoundation.org/UA/", context.NamespaceUris), false, NodeId.Create(19297, "http://opcfoundation.org/UA/", context.NamespaceUris));

            // The trust list is created before the CertificateTypes property. Both are built with
            // this group as parent and replace any earlier children of the same name.
            obj.CreateOrReplaceTrustList(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList(context, obj, forInstance));
            obj.CreateOrReplaceCertificateTypes(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_CertificateTypes(context, obj, forInstance));

            if (!forInstance)
            {
                obj.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return obj;
        }

        /// <summary>
        /// Builds the trust list object and then its fifteen file-style children: state properties
        /// (Size, Writable, UserWritable, OpenCount, LastUpdateTime) and the methods for opening,
        /// reading, writing, positioning, closing and editing certificates.
        /// </summary>
        internal static TrustListState CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var obj = new TrustListState( parent);
            obj.SymbolicName = "TrustList";
            obj.NodeId = NodeId.Create(616, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // The type definition is a standard-namespace id, while the node id stays in the GDS
            // namespace like the rest of this subtree.
            obj.TypeDefinitionId = NodeId.Create(12522, "http://opcfoundation.org/UA/", context.NamespaceUris);
            obj.BrowseName = new QualifiedName("TrustList", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            obj.DisplayName = new LocalizedText("CertificateGroupType_TrustList_DisplayName", string.Empty, "TrustList");
            obj.NumericId = 616;
            obj.WriteMask = 0u;
            obj.UserWriteMask = 0u;
            obj.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // As with the folder, an EventNotifier of zero gives clients no event subscription
            // point here.
            obj.EventNotifier = 0;

            // Every child factory is called with the new trust list as parent and the caller's
            // forInstance value. Each CreateOrReplace call installs or swaps exactly one named
            // child, so the order of these calls decides only the order in which the children are
            // created.
            obj.CreateOrReplaceSize(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Size(context, obj, forInstance));
            obj.CreateOrReplaceWritable(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Writable(context, obj, forInstance));
            obj.CreateOrReplaceUserWritable(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_UserWritable(context, obj, forInstance));
            obj.CreateOrReplaceOpenCount(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_OpenCount(context, obj, forInstance));
            obj.CreateOrReplaceOpen(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Open(context, obj, forInstance));
            obj.CreateOrReplaceClose(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Close(context, obj, forInstance));
            obj.CreateOrReplaceRead(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Read(context, obj, forInstance));
            obj.CreateOrReplaceWrite(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Write(context, obj, forInstance));
            obj.CreateOrReplaceGetPosition(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_GetPosition(context, obj, forInstance));
            obj.CreateOrReplaceSetPosition(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_SetPosition(context, obj, forInstance));
            // LastUpdateTime and the later calls (OpenWithMasks, CloseAndUpdate, AddCertificate,
            // RemoveCertificate) go beyond the basic file operations above them and attach to the
            // trust list in the same way.
            obj.CreateOrReplaceLastUpdateTime(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_LastUpdateTime(context, obj, forInstance));
            obj.CreateOrReplaceOpenWithMasks(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks(context, obj, forInstance));
            obj.CreateOrReplaceCloseAndUpdate(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate(context, obj, forInstance));
            obj.CreateOrReplaceAddCertificate(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_AddCertificate(context, obj, forInstance));
            obj.CreateOrReplaceRemoveCertificate(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_RemoveCertificate(context, obj, forInstance));

            // Mandatory is applied only when building the type declaration, matching the rule used
            // by all the trust list's children.
            if (!forInstance)
            {
                obj.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return obj;
        }

        /// <summary>
        /// Creates the trust list's Size property as a scalar unsigned 64-bit value that starts at
        /// 0.
        /// </summary>
        internal static PropertyState<ulong> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Size(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // VariantBuilder is chosen here because the value is a plain scalar, not a structure
            // array like the argument properties.
            var variable = PropertyState<ulong>.With<VariantBuilder>(parent);
            variable.SymbolicName = "Size";
            variable.NodeId = NodeId.Create(617, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 617;
            variable.BrowseName = new QualifiedName("Size", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("FileType_Size_DisplayName", string.Empty, "Size");
            variable.WriteMask = 0u;
            variable.UserWriteMask = 0u;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // The DataType id and ValueRank -1 together declare a single value with no array
            // dimensions, so ArrayDimensions is left unset.
            variable.DataType = NodeId.Create(9, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = -1;
            // Read-only access: clients can read the size but cannot write it through this
            // property.
            variable.AccessLevel = (byte)1;
            variable.UserAccessLevel = (byte)1;
            variable.MinimumSamplingInterval = 0.0;
            variable.Historizing = false;
            // The initial value is 0ul, which keeps the variant's type matching the property's
            // ulong value type; server code that manages the trust list has to replace it with the
            // actual size.
            variable.WrappedValue = Variant.From(0ul);

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return variable;
        }
    }
}
