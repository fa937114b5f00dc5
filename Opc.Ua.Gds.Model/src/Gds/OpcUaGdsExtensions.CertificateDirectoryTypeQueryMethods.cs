/*
 * Builds the node states for three methods, GetApplication, QueryApplications and QueryServers,
 * and for the InputArguments and OutputArguments properties of each, as extension methods on
 * ISystemContext. Each method builder first creates its method node with default identifiers. When
 * it builds an instance whose parent has NodeId 141 in the GDS namespace, it swaps in fixed
 * identifiers and hands argument creation to the CreateDirectory_* builders; in every other case
 * it calls the matching argument builders in this file. All builders resolve namespace URIs
 * through context.NamespaceUris, and in type mode (forInstance false) each one marks its node
 * Mandatory. Each argument builder declares a fixed, read-only list of Argument entries whose
 * count matches its ArrayDimensions.
 */
#region Using Directives

using System;
using System.Xml.Serialization;
using Opc.Ua;
using Opc.Ua.Types;

#endregion

namespace Opc.Ua.Gds
{
    /// <summary>
    /// Class to construct UANodes for OPC UA GDS Server.
    /// </summary>
    public static partial class OpcUaGdsExtensions
    {
        /// <summary>
        /// Creates the GetApplication method state for the browse name.
        /// </summary>
        internal static GetApplicationMethodState
            CreateCertificateDirectoryType_GetApplication(
            this
                ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The method is first built with default NodeId 1000034 and MethodDeclarationId 210,
            // both in the GDS namespace. The NodeId may be replaced below, but NumericId keeps
            // 1000034U either way. Write masks of 0 leave no attribute writable, while Executable
            // and UserExecutable both true let the method be called. The BrowseName namespace
            // index comes from GetIndexOrAppend, which adds the GDS URI to the context table when
            // it is not yet there.
            var method = new GetApplicationMethodState(parent)
            {
                SymbolicName = "GetApplication",
                NodeId = NodeId.Create(
                    1000034,
                    "http://opcfoundation.org/UA/GDS/",
                    context.NamespaceUris),
                MethodDeclarationId = NodeId.Create(
                    210,
                    "http://opcfoundation.org/UA/GDS/",
                    context.NamespaceUris),
                BrowseName = new QualifiedName(
                    "GetApplication",
                    context.NamespaceUris.GetIndexOrAppend(
                        "http://opcfoundation.org/UA/GDS/")),
                DisplayName = new LocalizedText(
                    "DirectoryType_GetApplication_DisplayName",
                    string.Empty,
                    "GetApplication"),
                NumericId = 1000034U,
                WriteMask = 0,
                UserWriteMask = 0,
                ReferenceTypeId = NodeId.Create(
                    47,
                    "http://opcfoundation.org/UA/",
                    context.NamespaceUris),
                Executable = true,
                UserExecutable = true
            };

            // Only an instance whose parent has NodeId 141 in the GDS namespace gets the fixed
            // NodeId 216; type mode or a null parent keeps 1000034. This step must come before the
            // argument builders below, because they receive this method as their parent and see
            // whatever NodeId it holds at that moment.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(
                        141,
                        "http://opcfoundation.org/UA/GDS/",
                        context.NamespaceUris)))
                {
                    method.NodeId = NodeId.Create(
                        216,
                        "http://opcfoundation.org/UA/GDS/",
                        context.NamespaceUris);
                }
            }

            // Three cases choose the input builder. An instance under parent 141 uses
            // CreateDirectory_GetApplication_InputArguments. An instance under any other non-null
            // parent uses this file's builder with forInstance true. Type mode, or an instance
            // with a null parent, passes forInstance through unchanged. For example, forInstance
            // true with a null parent falls to the else branch and still passes true.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(
                        141,
                        "http://opcfoundation.org/UA/GDS/",
                        context.NamespaceUris)))
                {
                    // The property built here receives this method as parent, and by now the
                    // method carries NodeId 216.
                    method.CreateOrReplaceInputArguments(
                        context,
                        CreateDirectory_GetApplication_InputArguments(
                            context,
                            method,
                            true),
                        false);
                }
                else
                {
                    // Here the method's NodeId is still 1000034, so the property builder's own
                    // check for parent 141 fails and the property keeps its default identifier
                    // 1000035.
                    method.CreateOrReplaceInputArguments(
                        context,
                        CreateCertificateDirectoryType_GetApplication_InputArguments(
                            context,
                            method,
                            true),
                        false);
                }
            }
            else
            {
                // In type mode the property also receives forInstance false, so it gets the
                // Mandatory modelling rule just like the method.
                method.CreateOrReplaceInputArguments(
                    context,
                    CreateCertificateDirectoryType_GetApplication_InputArguments(
                        context,
                        method,
                        forInstance),
                    false);
            }

            // Output arguments follow the same three-way choice as the inputs. An instance under
            // parent 141 uses CreateDirectory_GetApplication_OutputArguments instead of this
            // file's builder.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(
                        141,
                        "http://opcfoundation.org/UA/GDS/",
                        context.NamespaceUris)))
                {
                    method.CreateOrReplaceOutputArguments(
                       context,
                       CreateDirectory_GetApplication_OutputArguments(
                           context,
                           method,
                           true),
                       false);
                }
                else
                {
                    // As with the inputs, the method's NodeId here is 1000034, so the output
                    // property keeps its default identifier 1000036.
                    method.CreateOrReplaceOutputArguments(
                        context,
                        CreateCertificateDirectoryType_GetApplication_OutputArguments(
                            context,
                            method,
                            true),
                        false);
                }
            }
            else
            {
                method.CreateOrReplaceOutputArguments(
                    context,
                    CreateCertificateDirectoryType_GetApplication_OutputArguments(
                        context,
                        method,
                        forInstance),
                    false);
            }

            // This runs in every branch, after the branch-specific output builder. It passes null
            // instead of a builder and then sets Value on the property it gets back.
            var outputArguments = method.CreateOrReplaceOutputArguments(context, null, false);

            // The single entry matches the one in
            // CreateCertificateDirectoryType_GetApplication_OutputArguments: named Application,
            // data type 1 in the GDS namespace, scalar, no array dimensions and a null
            // description.
            outputArguments.Value = ArrayOf.ToArrayOf<Argument>(new Argument[]
            {
                new Argument {
                    Name = "Application",
                    DataType = NodeId.Create(
                        1,
                        "http://opcfoundation.org/UA/GDS/",
                        context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            });

            // Only the type-level declaration carries the Mandatory modelling rule; instance nodes
            // are left without one.
            if (!forInstance)
            {
                method.ModellingRuleId =
                    new NodeId(Objects.ModellingRule_Mandatory);
            }

            return method;
        }

        /// <summary>
        /// Creates the InputArguments property state for the browse name.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>>
            CreateCertificateDirectoryType_GetApplication_InputArguments(
            this
                ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Creates a property whose value is an array of Argument structures, with the given
            // node as its parent.
            var property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            property.SymbolicName = "InputArguments";
            // The default identifier is 1000035 in the GDS namespace; it is replaced by 217 below
            // for a parent with NodeId 141. NumericId stays 1000035U in both cases.
            property.NodeId = NodeId.Create(
                1000035,
                "http://opcfoundation.org/UA/GDS/",
                context.NamespaceUris);
            // The type definition and the browse name use the base UA namespace, while the NodeId
            // uses the GDS namespace.
            property.TypeDefinitionId = NodeId.Create(
                68,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            property.NumericId = 1000035U;
            property.BrowseName = new QualifiedName(
                "InputArguments",
                context.NamespaceUris.GetIndexOrAppend(
                    "http://opcfoundation.org/UA/"));
            // Unlike the method display names, this one has an empty resource key and an empty
            // locale, so only the text InputArguments is set.
            property.DisplayName = new LocalizedText(
                string.Empty,
                string.Empty,
                "InputArguments");
            // Write masks of 0, together with CurrentRead access below, leave the argument list
            // readable but not writable through these attributes.
            property.WriteMask = 0;
            property.UserWriteMask = 0;
            property.ReferenceTypeId = NodeId.Create(
                46,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            // Data type 296 in the base namespace is the declared element type of the list
            // assigned to WrappedValue below.
            property.DataType = NodeId.Create(
                296,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            // A one-dimensional value with ArrayDimensions {1} declares exactly one element,
            // matching the single ApplicationId entry below. Adding or removing an entry requires
            // changing this dimension to match.
            property.ValueRank = ValueRanks.OneDimension;
            property.ArrayDimensions =
                (ArrayOf<uint>)new uint[] { 1 };
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            // In this code the value never changes after construction, and Historizing false means
            // no history is kept for it.
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            property.WrappedValue = Variant.FromStructure<Argument>(
                ArrayOf.ToArrayOf<Argument>(new Argument[]
                {
                    new Argument {
                        // ApplicationId is a scalar of data type 17 in the base namespace. Its
                        // description is null, so only the name describes it.
                        Name = "ApplicationId",
                        DataType = NodeId.Create(
                       17,
                       "http://opcfoundation.org/UA/",
                       context.NamespaceUris),
                        ValueRank = ValueRanks.Scalar,
                        ArrayDimensions = default,
                        Description = LocalizedText.Null
                    }
                }),
                false);

            // The check reads the parent's NodeId, so it fires only when a caller passes a parent
            // with NodeId 141 directly. When CreateCertificateDirectoryType_GetApplication calls
            // this builder, the parent is the method with NodeId 1000034, so the default 1000035
            // stays.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(
                        141,
                        "http://opcfoundation.org/UA/GDS/",
                        context.NamespaceUris)))
                {
                    property.NodeId = NodeId.Create(
                        217,
                        "http://opcfoundation.org/UA/GDS/",
                        context.NamespaceUris);
                }
            }

            // Type mode adds the Mandatory modelling rule; instance properties keep none.
            if (!forInstance)
            {
                property.ModellingRuleId =
                    new NodeId(Objects.ModellingRule_Mandatory);
            }

            return property;
        }

        /// <summary>
        /// Creates the OutputArguments property state for the browse name.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>>
            CreateCertificateDirectoryType_GetApplication_OutputArguments(
            this
                ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // This builder mirrors the input-argument builder but describes the method's results.
            // Its default identifier is 1000036, replaced by 218 for a parent with NodeId 141.
            var property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            property.SymbolicName = "OutputArguments";
            property.NodeId = NodeId.Create(
                1000036,
                "http://opcfoundation.org/UA/GDS/",
                context.NamespaceUris);
            property.TypeDefinitionId = NodeId.Create(
                68,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            property.NumericId = 1000036U;
            property.BrowseName = new QualifiedName(
                "OutputArguments",
                context.NamespaceUris.GetIndexOrAppend(
                    "http://opcfoundation.org/UA/"));
            property.DisplayName = new LocalizedText(
                string.Empty,
                string.Empty,
                "OutputArguments");
            property.WriteMask = 0;
            property.UserWriteMask = 0;
            property.ReferenceTypeId = NodeId.Create(
                46,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            property.DataType = NodeId.Create(
                296,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            property.ValueRank = ValueRanks.OneDimension;
            // ArrayDimensions {1} matches the single Application entry in the list below.
            property.ArrayDimensions =
                (ArrayOf<uint>)new uint[] { 1 };
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            // The Application result has data type 1 in the GDS namespace, not the base namespace,
            // and is a scalar.
            property.WrappedValue = Variant.FromStructure<Argument>(
                ArrayOf.ToArrayOf<Argument>(new Argument[]
                {
                    new Argument {
                        Name = "Application",
                        DataType = NodeId.Create(
                       1,
                       "http://opcfoundation.org/UA/GDS/",
                       context.NamespaceUris),
                        ValueRank = ValueRanks.Scalar,
                        ArrayDimensions = default,
                        Description = LocalizedText.Null
                    }
                }),
                false);

            // This check succeeds only for a direct parent with NodeId 141. When the
            // GetApplication method builder is the caller, the parent's NodeId is 1000034, so
            // 1000036 is kept.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(
                        141,
                        "http://opcfoundation.org/UA/GDS/",
                        context.NamespaceUris)))
                {
                    property.NodeId = NodeId.Create(
                        218,
                        "http://opcfoundation.org/UA/GDS/",
                        context.NamespaceUris);
                }
            }

            // Type mode adds the Mandatory modelling rule; instance properties keep none.
            if (!forInstance)
            {
                property.ModellingRuleId =
                    new NodeId(Objects.ModellingRule_Mandatory);
            }

            return property;
        }

        /// <summary>
        /// Creates the QueryApplications method state for the browse name.
        /// </summary>
        internal static QueryApplicationsMethodState
            CreateCertificateDirectoryType_QueryApplications(
            this
                ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Built the same way as GetApplication, with default NodeId 1000037 and
            // MethodDeclarationId 868 in the GDS namespace; NumericId stays 1000037U. Unlike
            // GetApplication, the output arguments are not overwritten after the branch, so their
            // value comes only from the chosen builder.
            var method = new QueryApplicationsMethodState(parent)
            {
                SymbolicName = "QueryApplications",
                NodeId = NodeId.Create(
                    1000037,
                    "http://opcfoundation.org/UA/GDS/",
                    context.NamespaceUris),
                MethodDeclarationId = NodeId.Create(
                    868,
                    "http://opcfoundation.org/UA/GDS/",
                    context.NamespaceUris),
                BrowseName = new QualifiedName(
                    "QueryApplications",
                    context.NamespaceUris.GetIndexOrAppend(
                        "http://opcfoundation.org/UA/GDS/")),
                DisplayName = new LocalizedText(
                    "DirectoryType_QueryApplications_DisplayName",
                    string.Empty,
                    "QueryApplications"),
                NumericId = 1000037U,
                WriteMask = 0,
                UserWriteMask = 0,
                ReferenceTypeId = NodeId.Create(
                    47,
                    "http://opcfoundation.org/UA/",
                    context.NamespaceUris),
                Executable = true,
                UserExecutable = true
            };

            // An instance under the parent with NodeId 141 takes the fixed NodeId 992. This
            // happens before the argument builders read the method's NodeId.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(
                        141,
                        "http://opcfoundation.org/UA/GDS/",
                        context.NamespaceUris)))
                {
                    method.NodeId = NodeId.Create(
                        992,
                        "http://opcfoundation.org/UA/GDS/",
                        context.NamespaceUris);
                }
            }

            // An instance under parent 141 delegates to
            // CreateDirectory_QueryApplications_InputArguments. Any other non-null parent uses
            // this file's builder with forInstance true. Type mode, or a null parent, passes
            // forInstance as given.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(
                        141,
                        "http://opcfoundation.org/UA/GDS/",
                        context.NamespaceUris)))
                {
                    method.CreateOrReplaceInputArguments(
                        context,
                        CreateDirectory_QueryApplications_InputArguments(
                            context,
                            method,
                            true),
                        false);
                }
                else
                {
                    // The method's NodeId is 1000037 here, so the property's check for parent 141
                    // fails and it keeps identifier 1000038.
                    method.CreateOrReplaceInputArguments(
                        context,
                        CreateCertificateDirectoryType_QueryApplications_InputArguments(
                            context,
                            method,
                            true),
                        false);
                }
            }
            else
            {
                method.CreateOrReplaceInputArguments(
                    context,
                    CreateCertificateDirectoryType_QueryApplications_InputArguments(
                        context,
                        method,
                        forInstance),
                    false);
            }

            // Output arguments use the same three-way choice, with
            // CreateDirectory_QueryApplications_OutputArguments for an instance under parent 141.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(
                        141,
                        "http://opcfoundation.org/UA/GDS/",
                        context.NamespaceUris)))
                {
                    method.CreateOrReplaceOutputArguments(
                       context,
                       CreateDirectory_QueryApplications_OutputArguments(
                           context,
                           method,
                           true),
                       false);
                }
                else
                {
                    // The method still has NodeId 1000037 here, so the output property keeps its
                    // default 1000039.
                    method.CreateOrReplaceOutputArguments(
                        context,
                        CreateCertificateDirectoryType_QueryApplications_OutputArguments(
                            context,
                            method,
                            true),
                        false);
                }
            }
            else
            {
                method.CreateOrReplaceOutputArguments(
                    context,
                    CreateCertificateDirectoryType_QueryApplications_OutputArguments(
                        context,
                        method,
                        forInstance),
                    false);
            }

            // Only the type-level declaration is marked Mandatory.
            if (!forInstance)
            {
                method.ModellingRuleId =
                    new NodeId(Objects.ModellingRule_Mandatory);
            }

            return method;
        }

        /// <summary>
        /// Creates the InputArguments property state for the browse name.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>>
            CreateCertificateDirectoryType_QueryApplications_InputArguments(
            this
                ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Builds the input list for QueryApplications. It has default identifier 1000038 and
            // is replaced by 993 for a parent with NodeId 141.
            var property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            property.SymbolicName = "InputArguments";
            property.NodeId = NodeId.Create(
                1000038,
                "http://opcfoundation.org/UA/GDS/",
                context.NamespaceUris);
            property.TypeDefinitionId = NodeId.Create(
                68,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            property.NumericId = 1000038U;
            property.BrowseName = new QualifiedName(
                "InputArguments",
                context.NamespaceUris.GetIndexOrAppend(
                    "http://opcfoundation.org/UA/"));
            property.DisplayName = new LocalizedText(
                string.Empty,
                string.Empty,
                "InputArguments");
            property.WriteMask = 0;
            property.UserWriteMask = 0;
            property.ReferenceTypeId = NodeId.Create(
                46,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            property.DataType = NodeId.Create(
                296,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            property.ValueRank = ValueRanks.OneDimension;
            // {7} matches the seven entries below: StartingRecordId, MaxRecordsToReturn,
            // ApplicationName, ApplicationUri, ApplicationType, ProductUri and Capabilities.
            // Changing the list requires changing this count to match.
            property.ArrayDimensions =
                (ArrayOf<uint>)new uint[] { 7 };
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            // The entries appear in the order the method's inputs are declared. StartingRecordId,
            // MaxRecordsToReturn and ApplicationType share data type 7, and the name and URI
            // fields share 12. Capabilities is the only array entry: it is one-dimensional with
            // ArrayDimensions {0}, which in OPC UA leaves its length open.
            property.WrappedValue = Variant.FromStructure<Argument>(
                ArrayOf.ToArrayOf<Argument>(new Argument[]
                {
                    new Argument {
                        // Every entry has a null description, so clients see only the name and
                        // type of each argument.
                        Name = "StartingRecordId",
                        DataType = NodeId.Create(
                       7,
                       "http://opcfoundation.org/UA/",
                       context.NamespaceUris),
                        ValueRank = ValueRanks.Scalar,
                        ArrayDimensions = default,
                        Description = LocalizedText.Null
                    },
                    new Argument {
                        Name = "MaxRecordsToReturn",
                        DataType = NodeId.Create(
                       7,
                       "http://opcfoundation.org/UA/",
                       context.NamespaceUris),
                        ValueRank = ValueRanks.Scalar,
                        ArrayDimensions = default,
                        Description = LocalizedText.Null
                    },
                    new Argument {
                        Name = "ApplicationName",
                        DataType = NodeId.Create(
                       12,
                       "http://opcfoundation.org/UA/",
                       context.NamespaceUris),
                        ValueRank = ValueRanks.Scalar,
                        ArrayDimensions = default,
                        Description = LocalizedText.Null
                    },
                    new Argument {
                        Name = "ApplicationUri",
                        DataType = NodeId.Create(
                       12,
                       "http://opcfoundation.org/UA/",
                       context.NamespaceUris),
                        ValueRank = ValueRanks.Scalar,
                        ArrayDimensions = default,
                        Description = LocalizedText.Null
                    },
                    new Argument {
                        Name = "ApplicationType",
                        DataType = NodeId.Create(
                       7,
                       "http://opcfoundation.org/UA/",
                       context.NamespaceUris),
                        ValueRank = ValueRanks.Scalar,
                        ArrayDimensions = default,
                        Description = LocalizedText.Null
                    },
                    new Argument {
                        Name = "ProductUri",
                        DataType = NodeId.Create(
                       12,
                       "http://opcfoundation.org/UA/",
                       context.NamespaceUris),
                        ValueRank = ValueRanks.Scalar,
                        ArrayDimensions = default,
                        Description = LocalizedText.Null
                    },
                    new Argument {
                        Name = "Capabilities",
                        DataType = NodeId.Create(
                       12,
                       "http://opcfoundation.org/UA/",
                       context.NamespaceUris),
                        ValueRank = ValueRanks.OneDimension,
                        ArrayDimensions =
                    (ArrayOf<uint>)new uint[] { 0 },
                        Description = LocalizedText.Null
                    }
                }),
                false);

            // The NodeId becomes 993 only when the given parent has NodeId 141. When the
            // QueryApplications method builder is the caller, the parent is the method with NodeId
            // 1000037, so 1000038 stays.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(
                        141,
                        "http://opcfoundation.org/UA/GDS/",
                        context.NamespaceUris)))
                {
                    property.NodeId = NodeId.Create(
                        993,
                        "http://opcfoundation.org/UA/GDS/",
                        context.NamespaceUris);
                }
            }

            // Type mode adds the Mandatory modelling rule.
            if (!forInstance)
            {
                property.ModellingRuleId =
                    new NodeId(Objects.ModellingRule_Mandatory);
            }

            return property;
        }

        /// <summary>
        /// Creates the OutputArguments property state for the browse name.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>>
            CreateCertificateDirectoryType_QueryApplications_OutputArguments(
            this
                ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Builds the output list for QueryApplications. It has default identifier 1000039 and
            // is replaced by 994 for a parent with NodeId 141.
            var property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            property.SymbolicName = "OutputArguments";
            property.NodeId = NodeId.Create(
                1000039,
                "http://opcfoundation.org/UA/GDS/",
                context.NamespaceUris);
            property.TypeDefinitionId = NodeId.Create(
                68,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            property.NumericId = 1000039U;
            property.BrowseName = new QualifiedName(
                "OutputArguments",
                context.NamespaceUris.GetIndexOrAppend(
                    "http://opcfoundation.org/UA/"));
            property.DisplayName = new LocalizedText(
                string.Empty,
                string.Empty,
                "OutputArguments");
            property.WriteMask = 0;
            property.UserWriteMask = 0;
            property.ReferenceTypeId = NodeId.Create(
                46,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            property.DataType = NodeId.Create(
                296,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            property.ValueRank = ValueRanks.OneDimension;
            // {3} matches the three results below: LastCounterResetTime, NextRecordId and
            // Applications.
            property.ArrayDimensions =
                (ArrayOf<uint>)new uint[] { 3 };
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            // LastCounterResetTime and NextRecordId are scalars of data types 294 and 7.
            // Applications is a one-dimensional array of data type 308 with open length {0}.
            property.WrappedValue = Variant.FromStructure<Argument>(
                ArrayOf.ToArrayOf<Argument>(new Argument[]
                {
                    new Argument {
                        Name = "LastCounterResetTime",
                        DataType = NodeId.Create(
                       294,
                       "http://opcfoundation.org/UA/",
                       context.NamespaceUris),
                        ValueRank = ValueRanks.Scalar,
                        ArrayDimensions = default,
                        Description = LocalizedText.Null
                    },
                    new Argument {
                        Name = "NextRecordId",
                        DataType = NodeId.Create(
                       7,
                       "http://opcfoundation.org/UA/",
                       context.NamespaceUris),
                        ValueRank = ValueRanks.Scalar,
                        ArrayDimensions = default,
                        Description = LocalizedText.Null
                    },
                    new Argument {
                        Name = "Applications",
                        DataType = NodeId.Create(
                       308,
                       "http://opcfoundation.org/UA/",
                       context.NamespaceUris),
                        ValueRank = ValueRanks.OneDimension,
                        ArrayDimensions =
                    (ArrayOf<uint>)new uint[] { 0 },
                        Description = LocalizedText.Null
                    }
                }),
                false);

            // This check succeeds only for a direct parent with NodeId 141; under the method built
            // in this file the default 1000039 is kept.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(
                        141,
                        "http://opcfoundation.org/UA/GDS/",
                        context.NamespaceUris)))
                {
                    property.NodeId = NodeId.Create(
                        994,
                        "http://opcfoundation.org/UA/GDS/",
                        context.NamespaceUris);
                }
            }

            // Type mode adds the Mandatory modelling rule.
            if (!forInstance)
            {
                property.ModellingRuleId =
                    new NodeId(Objects.ModellingRule_Mandatory);
            }

            return property;
        }

        /// <summary>
        /// Creates the QueryServers method state for the browse name.
        /// </summary>
        internal static QueryServersMethodState
            CreateCertificateDirectoryType_QueryServers(
            this
                ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Built the same way as the other methods, with default NodeId 1000040 and
            // MethodDeclarationId 23 in the GDS namespace; NumericId stays 1000040U. As with
            // QueryApplications, the output arguments come only from the builder chosen below.
            var method = new QueryServersMethodState(parent)
            {
                SymbolicName = "QueryServers",
                NodeId = NodeId.Create(
                    1000040,
                    "http://opcfoundation.org/UA/GDS/",
                    context.NamespaceUris),
                MethodDeclarationId = NodeId.Create(
                    23,
                    "http://opcfoundation.org/UA/GDS/",
                    context.NamespaceUris),
                BrowseName = new QualifiedName(
                    "QueryServers",
                    context.NamespaceUris.GetIndexOrAppend(
                        "http://opcfoundation.org/UA/GDS/")),
                DisplayName = new LocalizedText(
                    "DirectoryType_QueryServers_DisplayName",
                    string.Empty,
                    "QueryServers"),
                NumericId = 1000040U,
                WriteMask = 0,
                UserWriteMask = 0,
                ReferenceTypeId = NodeId.Create(
                    47,
                    "http://opcfoundation.org/UA/",
                    context.NamespaceUris),
                Executable = true,
                UserExecutable = true
            };

            // An instance under the parent with NodeId 141 takes the fixed NodeId 151 before any
            // argument builder runs.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(
                        141,
                        "http://opcfoundation.org/UA/GDS/",
                        context.NamespaceUris)))
                {
                    method.NodeId = NodeId.Create(
                        151,
                        "http://opcfoundation.org/UA/GDS/",
                        context.NamespaceUris);
                }
            }

            // An instance under parent 141 uses CreateDirectory_QueryServers_InputArguments. Any
            // other non-null parent uses this file's builder with forInstance true. Type mode, or
            // a null parent, passes forInstance unchanged.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(
                        141,
                        "http://opcfoundation.org/UA/GDS/",
                        context.NamespaceUris)))
                {
                    method.CreateOrReplaceInputArguments(
                        context,
                        CreateDirectory_QueryServers_InputArguments(
                            context,
                            method,
                            true),
                        false);
                }
                else
                {
                    // The method's NodeId is 1000040 here, so the input property keeps its default
                    // 1000041.
                    method.CreateOrReplaceInputArguments(
                        context,
                        CreateCertificateDirectoryType_QueryServers_InputArguments(
                            context,
                            method,
                            true),
                        false);
                }
            }
            else
            {
                method.CreateOrReplaceInputArguments(
                    context,
                    CreateCertificateDirectoryType_QueryServers_InputArguments(
                        context,
                        method,
                        forInstance),
                    false);
            }

            // Output arguments use the same three-way choice, with
            // CreateDirectory_QueryServers_OutputArguments for an instance under parent 141.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(
                        141,
                        "http://opcfoundation.org/UA/GDS/",
                        context.NamespaceUris)))
                {
                    method.CreateOrReplaceOutputArguments(
                       context,
                       CreateDirectory_QueryServers_OutputArguments(
                           context,
                           method,
                           true),
                       false);
                }
                else
                {
                    // The method's NodeId is 1000040 here, so the output property keeps its
                    // default 1000042.
                    method.CreateOrReplaceOutputArguments(
                        context,
                        CreateCertificateDirectoryType_QueryServers_OutputArguments(
                            context,
                            method,
                            true),
                        false);
                }
            }
            else
            {
                method.CreateOrReplaceOutputArguments(
                    context,
                    CreateCertificateDirectoryType_QueryServers_OutputArguments(
                        context,
                        method,
                        forInstance),
                    false);
            }

            // Only the type-level declaration is marked Mandatory.
            if (!forInstance)
            {
                method.ModellingRuleId =
                    new NodeId(Objects.ModellingRule_Mandatory);
            }

            return method;
        }

        /// <summary>
        /// Creates the InputArguments property state for the browse name.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>>
            CreateCertificateDirectoryType_QueryServers_InputArguments(
            this
                ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Builds the input list for QueryServers. It has default identifier 1000041 and is
            // replaced by 152 for a parent with NodeId 141.
            var property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            property.SymbolicName = "InputArguments";
            property.NodeId = NodeId.Create(
                1000041,
                "http://opcfoundation.org/UA/GDS/",
                context.NamespaceUris);
            property.TypeDefinitionId = NodeId.Create(
                68,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            property.NumericId = 1000041U;
            property.BrowseName = new QualifiedName(
                "InputArguments",
                context.NamespaceUris.GetIndexOrAppend(
                    "http://opcfoundation.org/UA/"));
            property.DisplayName = new LocalizedText(
                string.Empty,
                string.Empty,
                "InputArguments");
            property.WriteMask = 0;
            property.UserWriteMask = 0;
            property.ReferenceTypeId = NodeId.Create(
                46,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            property.DataType = NodeId.Create(
                296,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            property.ValueRank = ValueRanks.OneDimension;
            // {6} matches the six entries below. Compared with the QueryApplications inputs there
            // is no ApplicationType entry, which is why the count is 6 rather than 7.
            property.ArrayDimensions =
                (ArrayOf<uint>)new uint[] { 6 };
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            // StartingRecordId and MaxRecordsToReturn use data type 7, and the name and URI fields
            // use 12. ServerCapabilities is the only array entry, one-dimensional with open length
            // {0}.
            property.WrappedValue = Variant.FromStructure<Argument>(
                ArrayOf.ToArrayOf<Argument>(new Argument[]
                {
                    new Argument {
                        Name = "StartingRecordId",
                        DataType = NodeId.Create(
                       7,
                       "http://opcfoundation.org/UA/",
                       context.NamespaceUris),
                        ValueRank = ValueRanks.Scalar,
                        ArrayDimensions = default,
                        Description = LocalizedText.Null
                    },
                    new Argument {
                        Name = "MaxRecordsToReturn",
                        DataType = NodeId.Create(
                       7,
                       "http://opcfoundation.org/UA/",
                       context.NamespaceUris),
                        ValueRank = ValueRanks.Scalar,
                        ArrayDimensions = default,
                        Description = LocalizedText.Null
                    },
                    new Argument {
                        Name = "ApplicationName",
                        DataType = NodeId.Create(
                       12,
                       "http://opcfoundation.org/UA/",
                       context.NamespaceUris),
                        ValueRank = ValueRanks.Scalar,
                        ArrayDimensions = default,
                        Description = LocalizedText.Null
                    },
                    new Argument {
                        Name = "ApplicationUri",
                        DataType = NodeId.Create(
                       12,
                       "http://opcfoundation.org/UA/",
                       context.NamespaceUris),
                        ValueRank = ValueRanks.Scalar,
                        ArrayDimensions = default,
                        Description = LocalizedText.Null
                    },
                    new Argument {
                        Name = "ProductUri",
                        DataType = NodeId.Create(
                       12,
                       "http://opcfoundation.org/UA/",
                       context.NamespaceUris),
                        ValueRank = ValueRanks.Scalar,
                        ArrayDimensions = default,
                        Description = LocalizedText.Null
                    },
                    new Argument {
                        Name = "ServerCapabilities",
                        DataType = NodeId.Create(
                       12,
                       "http://opcfoundation.org/UA/",
                       context.NamespaceUris),
                        ValueRank = ValueRanks.OneDimension,
                        ArrayDimensions =
                    (ArrayOf<uint>)new uint[] { 0 },
                        Description = LocalizedText.Null
                    }
                }),
                false);

            // This check succeeds only for a direct parent with NodeId 141; under the QueryServers
            // method built above, the default 1000041 stays.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(
                        141,
                        "http://opcfoundation.org/UA/GDS/",
                        context.NamespaceUris)))
                {
                    property.NodeId = NodeId.Create(
                        152,
                        "http://opcfoundation.org/UA/GDS/",
                        context.NamespaceUris);
                }
            }

            // Type mode adds the Mandatory modelling rule.
            if (!forInstance)
            {
                property.ModellingRuleId =
                    new NodeId(Objects.ModellingRule_Mandatory);
            }

            return property;
        }

        /// <summary>
        /// Creates the OutputArguments property state for the browse name.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>>
            CreateCertificateDirectoryType_QueryServers_OutputArguments(
            this
                ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Builds the output list for QueryServers. It has default identifier 1000042 and is
            // replaced by 153 for a parent with NodeId 141.
            var property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            property.SymbolicName = "OutputArguments";
            property.NodeId = NodeId.Create(
                1000042,
                "http://opcfoundation.org/UA/GDS/",
                context.NamespaceUris);
            property.TypeDefinitionId = NodeId.Create(
                68,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            property.NumericId = 1000042U;
            property.BrowseName = new QualifiedName(
                "OutputArguments",
                context.NamespaceUris.GetIndexOrAppend(
                    "http://opcfoundation.org/UA/"));
            property.DisplayName = new LocalizedText(
                string.Empty,
                string.Empty,
                "OutputArguments");
            property.WriteMask = 0;
            property.UserWriteMask = 0;
            property.ReferenceTypeId = NodeId.Create(
                46,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            property.DataType = NodeId.Create(
                296,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            property.ValueRank = ValueRanks.OneDimension;
            // {2} matches the two results below, LastCounterResetTime and Servers. Unlike
            // QueryApplications, there is no NextRecordId entry.
            property.ArrayDimensions =
                (ArrayOf<uint>)new uint[] { 2 };
            property.AccessLevel = AccessLevels.CurrentRead;
            property.UserAccessLevel = AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            // LastCounterResetTime is a scalar of data type 294. Servers is a one-dimensional
            // array of data type 12189 in the base namespace with open length {0}.
            property.WrappedValue = Variant.FromStructure<Argument>(
                ArrayOf.ToArrayOf<Argument>(new Argument[]
                {
                    new Argument {
                        Name = "LastCounterResetTime",
                        DataType = NodeId.Create(
                       294,
                       "http://opcfoundation.org/UA/",
                       context.NamespaceUris),
                        ValueRank = ValueRanks.Scalar,
                        ArrayDimensions = default,
                        Description = LocalizedText.Null
                    },
                    new Argument {
                        Name = "Servers",
                        DataType = NodeId.Create(
                       12189,
                       "http://opcfoundation.org/UA/",
                       context.NamespaceUris),
                        ValueRank = ValueRanks.OneDimension,
                        ArrayDimensions =
                    (ArrayOf<uint>)new uint[] { 0 },
                        Description = LocalizedText.Null
                    }
                }),
                false);

            // This check succeeds only for a direct parent with NodeId 141; under the method built
            // in this file the default 1000042 is kept.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(
                        141,
                        "http://opcfoundation.org/UA/GDS/",
                        context.NamespaceUris)))
                {
                    property.NodeId = NodeId.Create(
                        153,
                        "http://opcfoundation.org/UA/GDS/",
                        context.NamespaceUris);
                }
            }

            // Type mode adds the Mandatory modelling rule; instance properties keep none.
            if (!forInstance)
            {
                property.ModellingRuleId =
                    new NodeId(Objects.ModellingRule_Mandatory);
            }

            return property;
        }
    }
}
