/*
 * Builds OPC UA node-state objects for the Global Discovery Services information model. It creates
 * the input and output argument property nodes for three certificate method types, and the
 * CertificateDirectoryType object type with its Applications folder and FindApplications method.
 * Every builder resolves namespace URIs to indices through context.NamespaceUris, and
 * GetIndexOrAppend adds the namespace to that table if it is missing, so the context must be the
 * one whose table the resulting nodes will live in. With forInstance false each builder makes
 * type-declaration nodes that carry the Mandatory modelling rule. With it true the nodes get no
 * modelling rule, and several children swap in different NodeIds when their parent is GDS node
 * 141. CreateCertificateDirectoryType is the top of the tree: it passes itself as parent to each
 * child builder, and FindApplications in turn passes itself to its argument builders.
 */
using System;

#pragma warning disable 1591

namespace Opc.Ua.Gds
{
    /// <summary>
    /// Contains extension methods for the OPC Global Discovery Services server.
    /// </summary>
    public static partial class OpcUaGdsExtensions
    {
        #region GDS initialization methods
        /// <summary>
        /// Builds the InputArguments property for the GetCertificateStatus method type, with three
        /// scalar NodeId arguments (ApplicationId, CertificateGroupId, CertificateTypeId) in that
        /// positional order.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateGetCertificateStatusMethodType_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false
            )
        {
            // The parent is given at construction so the property knows its owner. Attaching it to
            // the parent's children is left to the caller.
            PropertyState<ArrayOf<Argument>> InputArguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            InputArguments.SymbolicName = "InputArguments";
            // The NodeId lives in the GDS namespace. Its numeric part must stay equal to NumericId
            // two lines below, since both identify the same node.
            InputArguments.NodeId = NodeId.Create(220, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            InputArguments.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            InputArguments.NumericId = 220;
            // The BrowseName uses the core OPC UA namespace, not the GDS one, because
            // InputArguments is the standard property name defined there. Clients browse for it
            // under that namespace.
            InputArguments.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // An empty key and locale mean no localization lookup; the text is shown as is.
            InputArguments.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            // No attribute of this node may be written, for any user.
            InputArguments.WriteMask = AttributeWriteMask.None;
            InputArguments.UserWriteMask = AttributeWriteMask.None;
            // The property hangs off its method through HasProperty, the reference OPC UA uses for
            // argument lists.
            InputArguments.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            InputArguments.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // A one-dimensional array whose fixed length of 3 must match the number of Argument
            // entries set as the value below. If an argument is added or removed, change both, or
            // the declared shape and the value disagree.
            InputArguments.ValueRank = ValueRanks.OneDimension;
            InputArguments.ArrayDimensions = new uint[] { 3 };
            // Read-only for current value; the argument description is metadata and is not meant
            // to be changed at run time.
            InputArguments.AccessLevel = AccessLevels.CurrentRead;
            InputArguments.UserAccessLevel = AccessLevels.CurrentRead;
            InputArguments.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            InputArguments.Historizing = false;
            // The value is an array of Argument structures. Its order is the positional order
            // callers must use: element 0 is the first input of the method call.
            InputArguments.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                new Argument {
                    // Each argument is a scalar NodeId (ValueRank Scalar with default
                    // ArrayDimensions), so callers pass single ids, not lists.
                    Name = "ApplicationId",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument {
                    Name = "CertificateGroupId",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument {
                    Name = "CertificateTypeId",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);

            // The Mandatory modelling rule belongs only on the type declaration, where it tells
            // instance creation to copy this property. Instance nodes leave it unset.
            if (!forInstance)
                InputArguments.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);

            // The caller attaches the returned node, for example through
            // CreateOrReplaceInputArguments.
            return InputArguments;
        }

        /// <summary>
        /// Builds the OutputArguments property for GetCertificateStatus: a single Boolean named
        /// UpdateRequired, hence ArrayDimensions of { 1 }.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateGetCertificateStatusMethodType_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false
            )
        {
            PropertyState<ArrayOf<Argument>> OutputArguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            OutputArguments.SymbolicName = "OutputArguments";
            // Uses GDS id 221, the number right after the matching input property's 220. NumericId
            // below must stay equal to it.
            OutputArguments.NodeId = NodeId.Create(221, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            OutputArguments.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            OutputArguments.NumericId = 221;
            OutputArguments.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            OutputArguments.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            OutputArguments.WriteMask = AttributeWriteMask.None;
            OutputArguments.UserWriteMask = AttributeWriteMask.None;
            OutputArguments.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            OutputArguments.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            OutputArguments.ValueRank = ValueRanks.OneDimension;
            // One entry in the value array below, so the fixed length is 1.
            OutputArguments.ArrayDimensions = new uint[] { 1 };
            OutputArguments.AccessLevel = AccessLevels.CurrentRead;
            OutputArguments.UserAccessLevel = AccessLevels.CurrentRead;
            OutputArguments.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            OutputArguments.Historizing = false;
            OutputArguments.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                new Argument {
                    // The only output is a scalar Boolean.
                    Name = "UpdateRequired",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.Boolean, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);

            // As with the inputs, only the type-level node gets the Mandatory rule.
            if (!forInstance)
                OutputArguments.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);

            return OutputArguments;
        }

        /// <summary>
        /// Builds the InputArguments property for the GetCertificates method type. It takes the
        /// same first two NodeId arguments as GetCertificateStatus but has no CertificateTypeId, so
        /// the length is 2.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateGetCertificatesMethodType_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false
            )
        {
            PropertyState<ArrayOf<Argument>> InputArguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            InputArguments.SymbolicName = "InputArguments";
            // GDS id 44, kept in step with NumericId below.
            InputArguments.NodeId = NodeId.Create(44, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            InputArguments.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            InputArguments.NumericId = 44;
            InputArguments.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            InputArguments.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            InputArguments.WriteMask = AttributeWriteMask.None;
            InputArguments.UserWriteMask = AttributeWriteMask.None;
            InputArguments.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            InputArguments.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            InputArguments.ValueRank = ValueRanks.OneDimension;
            // Two Argument entries follow, ApplicationId then CertificateGroupId, so the declared
            // length is 2.
            InputArguments.ArrayDimensions = new uint[] { 2 };
            InputArguments.AccessLevel = AccessLevels.CurrentRead;
            InputArguments.UserAccessLevel = AccessLevels.CurrentRead;
            InputArguments.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            InputArguments.Historizing = false;
            InputArguments.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                new Argument {
                    // Scalar NodeId arguments, in the same order and with the same types as the
                    // first two GetCertificateStatus inputs.
                    Name = "ApplicationId",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument {
                    Name = "CertificateGroupId",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);

            // Mandatory only on the type declaration.
            if (!forInstance)
                InputArguments.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);

            return InputArguments;
        }

        /// <summary>
        /// Builds the OutputArguments property for GetCertificates: two array-valued outputs,
        /// CertificateTypeIds (NodeId[]) and Certificates (ByteString[]).
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateGetCertificatesMethodType_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false
            )
        {
            PropertyState<ArrayOf<Argument>> OutputArguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            OutputArguments.SymbolicName = "OutputArguments";
            // GDS id 45, one past the matching input property's 44.
            OutputArguments.NodeId = NodeId.Create(45, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            OutputArguments.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            OutputArguments.NumericId = 45;
            OutputArguments.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            OutputArguments.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            OutputArguments.WriteMask = AttributeWriteMask.None;
            OutputArguments.UserWriteMask = AttributeWriteMask.None;
            OutputArguments.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            OutputArguments.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            OutputArguments.ValueRank = ValueRanks.OneDimension;
            // The 2 here counts the Argument entries, not the length of the arrays those outputs
            // carry at call time.
            OutputArguments.ArrayDimensions = new uint[] { 2 };
            OutputArguments.AccessLevel = AccessLevels.CurrentRead;
            OutputArguments.UserAccessLevel = AccessLevels.CurrentRead;
            OutputArguments.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            OutputArguments.Historizing = false;
            OutputArguments.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                new Argument {
                    // Unlike the scalar arguments elsewhere, this output is declared
                    // one-dimensional. ArrayDimensions { 0 } means the array length is not fixed,
                    // so a call may return any number of ids.
                    Name = "CertificateTypeIds",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.OneDimension,
                    ArrayDimensions = new uint[] { 0 },
                    Description = LocalizedText.Null
                },
                new Argument {
                    Name = "Certificates",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.ByteString, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.OneDimension,
                    ArrayDimensions = new uint[] { 0 },
                    Description = LocalizedText.Null
                }
            }), false);

            // Mandatory only on the type declaration.
            if (!forInstance)
                OutputArguments.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);

            return OutputArguments;
        }

        /// <summary>
        /// Builds the InputArguments property for CheckRevocationStatus: a single scalar ByteString
        /// named Certificate.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCheckRevocationStatusMethodType_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false
            )
        {
            PropertyState<ArrayOf<Argument>> InputArguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            InputArguments.SymbolicName = "InputArguments";
            // GDS id 47. NumericId must carry the same number.
            InputArguments.NodeId = NodeId.Create(47, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            InputArguments.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            InputArguments.NumericId = 47;
            InputArguments.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            InputArguments.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            InputArguments.WriteMask = AttributeWriteMask.None;
            InputArguments.UserWriteMask = AttributeWriteMask.None;
            InputArguments.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            InputArguments.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            InputArguments.ValueRank = ValueRanks.OneDimension;
            // One argument entry, so the fixed length is 1.
            InputArguments.ArrayDimensions = new uint[] { 1 };
            InputArguments.AccessLevel = AccessLevels.CurrentRead;
            InputArguments.UserAccessLevel = AccessLevels.CurrentRead;
            InputArguments.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            InputArguments.Historizing = false;
            InputArguments.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                new Argument {
                    // The certificate is passed as a scalar ByteString, one certificate per call.
                    Name = "Certificate",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.ByteString, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);

            // Mandatory only on the type declaration.
            if (!forInstance)
                InputArguments.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);

            return InputArguments;
        }

        /// <summary>
        /// Builds the OutputArguments property for CheckRevocationStatus: a StatusCode and a
        /// UtcTime, both scalar.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCheckRevocationStatusMethodType_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false
            )
        {
            PropertyState<ArrayOf<Argument>> OutputArguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            OutputArguments.SymbolicName = "OutputArguments";
            // GDS id 54, paired with NumericId 54 below.
            OutputArguments.NodeId = NodeId.Create(54, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            OutputArguments.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            OutputArguments.NumericId = 54;
            OutputArguments.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            OutputArguments.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            OutputArguments.WriteMask = AttributeWriteMask.None;
            OutputArguments.UserWriteMask = AttributeWriteMask.None;
            OutputArguments.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            OutputArguments.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            OutputArguments.ValueRank = ValueRanks.OneDimension;
            // Two entries, CertificateStatus then ValidityTime, so the fixed length is 2. Callers
            // read the outputs in that positional order.
            OutputArguments.ArrayDimensions = new uint[] { 2 };
            OutputArguments.AccessLevel = AccessLevels.CurrentRead;
            OutputArguments.UserAccessLevel = AccessLevels.CurrentRead;
            OutputArguments.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            OutputArguments.Historizing = false;
            OutputArguments.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                new Argument {
                    // The status is returned as a StatusCode value, not as a Boolean.
                    Name = "CertificateStatus",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.StatusCode, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument {
                    Name = "ValidityTime",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.UtcTime, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);

            // Mandatory only on the type declaration.
            if (!forInstance)
                OutputArguments.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);

            return OutputArguments;
        }
        #endregion

        #region CertificateDirectoryType Constructor
        /// <summary>
        /// Builds the CertificateDirectoryType object-type node and all of its children in a fixed
        /// order. The forInstance flag is forwarded unchanged to every child builder.
        /// </summary>
        internal static BaseObjectTypeState CreateCertificateDirectoryType(
            this ISystemContext context,
            bool forInstance = false)
        {
            // Created without a parent because this is a top-level type node. The children receive
            // it as their parent below.
            BaseObjectTypeState CertificateDirectoryType = new BaseObjectTypeState();

            CertificateDirectoryType.SymbolicName = "CertificateDirectoryType";
            // GDS id 63. Because this NodeId is set before any child is built, the parent id that
            // children compare against 141 is 63 on this path. For example, Applications keeps
            // 1000023 rather than 142.
            CertificateDirectoryType.NodeId = NodeId.Create(63, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // Unlike the argument properties, the type and its children take their BrowseName in
            // the GDS namespace.
            CertificateDirectoryType.BrowseName = new QualifiedName("CertificateDirectoryType", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
            // The first field is a resource key that can be used to look up localized text. The
            // third field is the fallback text.
            CertificateDirectoryType.DisplayName = new LocalizedText("CertificateDirectoryType_DisplayName", string.Empty, "CertificateDirectoryType");
            CertificateDirectoryType.WriteMask = AttributeWriteMask.None;
            CertificateDirectoryType.UserWriteMask = AttributeWriteMask.None;
            // Declares GDS type 13 as the supertype. The children added below repeat that type's
            // members together with the certificate-specific ones.
            CertificateDirectoryType.SuperTypeId = NodeId.Create(13, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // Not abstract, so objects of this exact type may be created.
            CertificateDirectoryType.IsAbstract = false;

            // Eighteen children are added in this order. Each builder gets this node as parent and
            // the caller's forInstance flag, so every child's modelling rule follows the same
            // flag.
            CertificateDirectoryType.AddChild(CreateCertificateDirectoryType_Applications(context, CertificateDirectoryType, forInstance));
            CertificateDirectoryType.AddChild(CreateCertificateDirectoryType_FindApplications(context, CertificateDirectoryType, forInstance));
            CertificateDirectoryType.AddChild(CreateCertificateDirectoryType_RegisterApplication(context, CertificateDirectoryType, forInstance));
            CertificateDirectoryType.AddChild(CreateCertificateDirectoryType_UpdateApplication(context, CertificateDirectoryType, forInstance));
            CertificateDirectoryType.AddChild(CreateCertificateDirectoryType_UnregisterApplication(context, CertificateDirectoryType, forInstance));
            CertificateDirectoryType.AddChild(CreateCertificateDirectoryType_GetApplication(context, CertificateDirectoryType, forInstance));
            CertificateDirectoryType.AddChild(CreateCertificateDirectoryType_QueryApplications(context, CertificateDirectoryType, forInstance));
            CertificateDirectoryType.AddChild(CreateCertificateDirectoryType_QueryServers(context, CertificateDirectoryType, forInstance));
            CertificateDirectoryType.AddChild(CreateCertificateDirectoryType_CertificateGroups(context, CertificateDirectoryType, forInstance));
            CertificateDirectoryType.AddChild(CreateCertificateDirectoryType_StartSigningRequest(context, CertificateDirectoryType, forInstance));
            CertificateDirectoryType.AddChild(CreateCertificateDirectoryType_StartNewKeyPairRequest(context, CertificateDirectoryType, forInstance));
            CertificateDirectoryType.AddChild(CreateCertificateDirectoryType_FinishRequest(context, CertificateDirectoryType, forInstance));
            CertificateDirectoryType.AddChild(CreateCertificateDirectoryType_RevokeCertificate(context, CertificateDirectoryType, forInstance));
            CertificateDirectoryType.AddChild(CreateCertificateDirectoryType_GetCertificateGroups(context, CertificateDirectoryType, forInstance));
            CertificateDirectoryType.AddChild(CreateCertificateDirectoryType_GetCertificates(context, CertificateDirectoryType, forInstance));
            CertificateDirectoryType.AddChild(CreateCertificateDirectoryType_GetTrustList(context, CertificateDirectoryType, forInstance));
            CertificateDirectoryType.AddChild(CreateCertificateDirectoryType_GetCertificateStatus(context, CertificateDirectoryType, forInstance));
            CertificateDirectoryType.AddChild(CreateCertificateDirectoryType_CheckRevocationStatus(context, CertificateDirectoryType, forInstance));

            // Set only for the type-level build, marking the node as part of the type tree rather
            // than as an instance.
            if (!forInstance)
            {
                CertificateDirectoryType.IsPartOfTypeHierarchy = true;
            }

            return CertificateDirectoryType;
        }

        /// <summary>
        /// Builds the Applications folder under a directory type or instance, linked to its parent
        /// by HasComponent.
        /// </summary>
        internal static FolderState CreateCertificateDirectoryType_Applications(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false
            )
        {
            FolderState Applications = new FolderState(parent);

            Applications.SymbolicName = "Applications";
            // Default id 1000023. This is replaced below only for the instance whose parent is GDS
            // node 141.
            Applications.NodeId = NodeId.Create(1000023, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // Both conditions must hold: the build is for an instance, and a parent exists. The
            // parent check guards the NodeId access that follows.
            if (forInstance && parent != null)
            {
                // Example: forInstance true with a parent whose NodeId is GDS 141 gives the folder
                // GDS id 142. Any other parent keeps 1000023.
                if (parent.NodeId.Equals(NodeId.Create(141, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    Applications.NodeId = NodeId.Create(142, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                }
            }

            // Typed as the standard FolderType, whose type definition lives in the core namespace.
            Applications.TypeDefinitionId = NodeId.Create(Opc.Ua.ObjectTypes.FolderType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            Applications.BrowseName = new QualifiedName("Applications", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
            // The resource key reuses the DirectoryType_ prefix rather than
            // CertificateDirectoryType_.
            Applications.DisplayName = new LocalizedText("DirectoryType_Applications_DisplayName", string.Empty, "Applications");
            // NumericId stays 1000023 even when the NodeId has been switched to 142 above.
            Applications.NumericId = 1000023;
            Applications.WriteMask = AttributeWriteMask.None;
            Applications.UserWriteMask = AttributeWriteMask.None;
            Applications.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The folder produces no events.
            Applications.EventNotifier = EventNotifiers.None;

            // Mandatory only on the type declaration.
            if (!forInstance)
                Applications.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);

            return Applications;
        }

        /// <summary>
        /// Builds the FindApplications method node. Depending on parent and flag, it picks one of
        /// two sets of argument builders.
        /// </summary>
        internal static FindApplicationsMethodState CreateCertificateDirectoryType_FindApplications(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false
            )
        {
            FindApplicationsMethodState FindApplications = new FindApplicationsMethodState(parent);

            FindApplications.SymbolicName = "FindApplications";
            // Default id 1000024, switched to 143 just below under the same parent-141 instance
            // rule as the Applications folder.
            FindApplications.NodeId = NodeId.Create(1000024, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    FindApplications.NodeId = NodeId.Create(143, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                }
            }

            // Points at GDS method 15 as the declaration this method node is based on. This
            // reference is the same whichever NodeId was chosen.
            FindApplications.MethodDeclarationId = NodeId.Create(15, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            FindApplications.BrowseName = new QualifiedName("FindApplications", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
            FindApplications.DisplayName = new LocalizedText("DirectoryType_FindApplications_DisplayName", string.Empty, "FindApplications");
            FindApplications.NumericId = 1000024;
            FindApplications.WriteMask = AttributeWriteMask.None;
            FindApplications.UserWriteMask = AttributeWriteMask.None;
            FindApplications.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // Executable and UserExecutable are both set, so the node itself allows calls. Any
            // further access checks are not made here.
            FindApplications.Executable = true;
            FindApplications.UserExecutable = true;

            // For an instance under node 141, the arguments come from the CreateDirectory_
            // builders with forInstance forced to true. Every other case uses this file's builders
            // with the caller's flag, so the type-level build gets the Mandatory modelling rule on
            // its arguments.
            if (forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(141, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
            {
                // The method node is passed as parent, so by now its NodeId is 143 in this branch.
                FindApplications.CreateOrReplaceInputArguments(context, CreateDirectory_FindApplications_InputArguments(context, FindApplications, true), false);
            }
            else
            {
                FindApplications.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_FindApplications_InputArguments(context, FindApplications, forInstance), false);
            }

            // The same parent-141 test is repeated for the output side, so inputs and outputs
            // always come from the same builder family.
            if (forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(141, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
            {
                FindApplications.CreateOrReplaceOutputArguments(context, CreateDirectory_FindApplications_OutputArguments(context, FindApplications, true), false);
            }
            else
            {
                FindApplications.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_FindApplications_OutputArguments(context, FindApplications, forInstance), false);
            }

            // Called with null, then its Value is set directly. Whatever property this call
            // returns ends up with the single Applications argument defined below, whichever
            // branch built the outputs.
            PropertyState<ArrayOf<Argument>> outputArguments = FindApplications.CreateOrReplaceOutputArguments(context, null, false);
            outputArguments.Value = ArrayOf.ToArrayOf<Argument>(new Argument[] {
                new Argument {
                    // Matches the argument built in
                    // CreateCertificateDirectoryType_FindApplications_OutputArguments: a
                    // one-dimensional array of GDS DataType 1 with unfixed length ({ 0 }).
                    Name = "Applications",
                    DataType = NodeId.Create(1, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris),
                    ValueRank = ValueRanks.OneDimension,
                    ArrayDimensions = new uint[] { 0 },
                    Description = LocalizedText.Null
                }
            });

            // The method itself is Mandatory only on the type declaration.
            if (!forInstance)
                FindApplications.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);

            return FindApplications;
        }

        /// <summary>
        /// Builds the FindApplications input property: one scalar String named ApplicationUri.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_FindApplications_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false
            )
        {
            PropertyState<ArrayOf<Argument>> InputArguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            InputArguments.SymbolicName = "InputArguments";
            // Default id 1000025. It becomes 144 only when the node passed as parent has NodeId
            // 141 itself. From FindApplications the parent is the method node, whose id is 1000024
            // on the path that calls this builder.
            InputArguments.NodeId = NodeId.Create(1000025, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    InputArguments.NodeId = NodeId.Create(144, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                }
            }

            InputArguments.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // NumericId keeps 1000025 even if the NodeId was switched to 144.
            InputArguments.NumericId = 1000025;
            InputArguments.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            InputArguments.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            InputArguments.WriteMask = AttributeWriteMask.None;
            InputArguments.UserWriteMask = AttributeWriteMask.None;
            InputArguments.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            InputArguments.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            InputArguments.ValueRank = ValueRanks.OneDimension;
            // One argument entry, so the fixed length is 1.
            InputArguments.ArrayDimensions = new uint[] { 1 };
            InputArguments.AccessLevel = AccessLevels.CurrentRead;
            InputArguments.UserAccessLevel = AccessLevels.CurrentRead;
            InputArguments.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            InputArguments.Historizing = false;
            InputArguments.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                new Argument {
                    // The lookup key is a scalar String URI, not a NodeId like the certificate
                    // methods take.
                    Name = "ApplicationUri",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);

            // Mandatory only on the type declaration.
            if (!forInstance)
                InputArguments.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);

            return InputArguments;
        }

        /// <summary>
        /// Builds the FindApplications output property: one array of GDS DataType 1 named
        /// Applications.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_FindApplications_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false
            )
        {
            PropertyState<ArrayOf<Argument>> OutputArguments = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            OutputArguments.SymbolicName = "OutputArguments";
            // Default id 1000026, switched to 145 under the same rule as the input property:
            // instance build and a parent whose own NodeId is 141.
            OutputArguments.NodeId = NodeId.Create(1000026, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    OutputArguments.NodeId = NodeId.Create(145, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                }
            }

            OutputArguments.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            OutputArguments.NumericId = 1000026;
            OutputArguments.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            OutputArguments.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            OutputArguments.WriteMask = AttributeWriteMask.None;
            OutputArguments.UserWriteMask = AttributeWriteMask.None;
            OutputArguments.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            OutputArguments.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            OutputArguments.ValueRank = ValueRanks.OneDimension;
            // One Argument entry, so the fixed length is 1, even though that entry is itself an
            // array.
            OutputArguments.ArrayDimensions = new uint[] { 1 };
            OutputArguments.AccessLevel = AccessLevels.CurrentRead;
            OutputArguments.UserAccessLevel = AccessLevels.CurrentRead;
            OutputArguments.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            OutputArguments.Historizing = false;
            OutputArguments.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[] {
                new Argument {
                    // The DataType is GDS id 1, not a core type, so a client needs the GDS
                    // namespace in its table to decode it. ArrayDimensions { 0 } allows any number
                    // of results, including none.
                    Name = "Applications",
                    DataType = NodeId.Create(1, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris),
                    ValueRank = ValueRanks.OneDimension,
                    ArrayDimensions = new uint[] { 0 },
                    Description = LocalizedText.Null
                }
            }), false);

            // Mandatory only on the type declaration.
            if (!forInstance)
                OutputArguments.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);

            return OutputArguments;
        }
        #endregion
    }
}
#pragma warning restore 1591
