/*
 * Builds, as extension methods on an ISystemContext, the OPC UA node-state objects for several GDS
 * certificate-directory methods and the InputArguments and OutputArguments properties that
 * describe their call signatures. Each method factory creates its MethodState subclass and fills
 * in its identity, access restriction and role-permission attributes. It then calls its argument
 * factories with itself as parent and the same forInstance flag, and attaches the results through
 * CreateOrReplaceInputArguments and CreateOrReplaceOutputArguments. Each argument factory returns
 * a read-only PropertyState that holds a fixed, ordered Argument array. Most identifiers are
 * resolved through context.NamespaceUris, so the context's namespace table decides the namespace
 * indexes. When forInstance is false, every created node is also marked with the Mandatory
 * modelling rule.
 */
using System;
using Opc.Ua;
using Opc.Ua.Gds;
namespace Opc.Ua.Gds
{
    public static partial class OpcUaGdsExtensions
    {
        #region CertificateDirectoryType Methods
        /// <summary>
        /// Creates a new InputArguments.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_StartNewKeyPairRequest_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The property is created under the given parent. Its element type, Argument, has to
            // agree with the Argument array assigned to WrappedValue further down.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = "InputArguments";
            // The fixed numeric identifier is paired with the GDS namespace URI and turned into an
            // index through context.NamespaceUris. The same code therefore yields consistent ids
            // in servers whose namespace tables order their URIs differently.
            variable.NodeId = NodeId.Create(155u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // NumericId repeats the identifier used in NodeId just above. Both have to change
            // together if this node is ever renumbered, or the two will disagree.
            variable.NumericId = 155u;
            // The browse name is qualified with the base OPC UA namespace rather than the GDS one,
            // because InputArguments is a standard property name. GetIndexOrAppend adds that URI
            // to the table when it is missing, so the call does not fail on a table without it.
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // Only the text part is filled; the empty first argument leaves no resource key,
            // unlike the display names of the method nodes.
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            // With both masks at None, clients cannot write any attribute of this property.
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            // HasProperty is the reference type by which the parent reaches this node.
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The value is a one-dimensional array, and ArrayDimensions fixes its length. Here it
            // is 7, one slot per Argument entry below, so adding or removing an entry means
            // updating this count as well.
            variable.ValueRank = ValueRanks.OneDimension;
            variable.ArrayDimensions = new uint[] { 7 };
            // Clients may read only the current value. The argument list is fixed metadata and is
            // never written at runtime.
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            // Continuous allows the value to be sampled at any rate, and with Historizing false no
            // history is kept for it.
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // The entries are listed in call order, and callers pass inputs by position.
            // Reordering them changes the signature that clients see.
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]
            {
                new()
                {
                    // Each entry gives a name, a data type resolved in the base namespace and a
                    // ValueRank. Scalar entries leave ArrayDimensions at default. Array entries
                    // such as DomainNames use OneDimension with a dimension of 0, which OPC UA
                    // reads as a length that is not fixed.
                    Name = "ApplicationId",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new()
                {
                    Name = "CertificateGroupId",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new()
                {
                    Name = "CertificateTypeId",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new()
                {
                    Name = "SubjectName",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new()
                {
                    Name = "DomainNames",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.OneDimension,
                    ArrayDimensions =new uint[]{0},
                    Description = LocalizedText.Null
                },
                new()
                {
                    Name = "PrivateKeyFormat",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new()
                {
                    Name = "PrivateKeyPassword",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);
            // A node built for a type declaration gets the Mandatory rule so that instances of the
            // type must carry it. When forInstance is true, the rule stays unset.
            if (!forInstance)
            {
                // This NodeId is built from the well-known identifier alone, without
                // context.NamespaceUris, so it lands in namespace 0.
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return variable;
        }
        /// <summary>
        /// Creates a new OutputArguments.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_StartNewKeyPairRequest_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // This follows the same construction as the input-argument property above. Only the
            // identifier, the count and the Argument entries differ.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = "OutputArguments";
            // Identifier 156 sits next to the 155 of the matching InputArguments. Each property in
            // this file carries its own fixed GDS identifier, and NodeIds have to be unique in the
            // address space.
            variable.NodeId = NodeId.Create(156u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 156u;
            variable.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.OneDimension;
            // There is a single output argument, so the fixed array length is 1.
            variable.ArrayDimensions = new uint[] { 1 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // The call returns one scalar NodeId named RequestId.
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]
            {
                new()
                {
                    Name = "RequestId",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);
            // The same modelling-rule rule applies as for the input property: Mandatory on the
            // declaration only.
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return variable;
        }
        /// <summary>
        /// Creates a new FinishRequest.
        /// </summary>
        internal static FinishRequestMethodState CreateDirectory_FinishRequest(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The method node is built first so that it can be handed as parent to its argument
            // factories further down.
            FinishRequestMethodState method = new FinishRequestMethodState(parent);
            method.SymbolicName = "FinishRequest";
            // NodeId and NumericId both use 163. MethodDeclarationId uses a different identifier,
            // 85, so the two cannot be swapped when renumbering.
            method.NodeId = NodeId.Create(163u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            method.MethodDeclarationId = NodeId.Create(85u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // Unlike the argument properties, the method's browse name is qualified with the GDS
            // namespace.
            method.BrowseName = new QualifiedName("FinishRequest", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
            // The first argument carries a resource key alongside the default text, and the locale
            // is left empty.
            method.DisplayName = new LocalizedText("CertificateDirectoryType_FinishRequest_DisplayName", string.Empty, "FinishRequest");
            method.NumericId = 163u;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // Both flags are true, so the method is callable in general and for the current user.
            // The role permissions below narrow which roles may call it.
            method.Executable = true;
            method.UserExecutable = true;
            // FinishRequest demands an encrypted channel, stricter than the SigningRequired of the
            // other methods here. Its outputs include the PrivateKey ByteString.
            method.AccessRestrictions = Opc.Ua.AccessRestrictionType.EncryptionRequired;
            // There are two role entries: the first role may only browse this node, while the
            // second may browse and call it. Permissions is stored as a uint, hence the casts of
            // the flag values.
            method.RolePermissions = new RolePermissionType[]
            {
                new()
                    {
                        // Each role id is resolved in its own namespace: the first in the base OPC
                        // UA namespace, the second in the GDS namespace, both through
                        // GetIndexOrAppend.
                        RoleId = new NodeId(15644u, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa)),
                        Permissions = (uint)PermissionType.Browse,
                    },
                    new()
                    {
                        RoleId = new NodeId(1680u, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds)),
                        Permissions = (uint) (
                            PermissionType.Browse |
                            PermissionType.Call
                        ),
                    }
            };
            // Both argument factories receive this method as parent and the same forInstance flag.
            // The properties and the method therefore agree on whether a modelling rule is set.
            method.CreateOrReplaceInputArguments(context, CreateDirectory_FinishRequest_InputArguments(context, method, forInstance), false);
            method.CreateOrReplaceOutputArguments(context, CreateDirectory_FinishRequest_OutputArguments(context, method, forInstance), false);
            if (!forInstance)
            {
                // The Mandatory rule is set only when building the type's declaration. Instances
                // leave ModellingRuleId unset.
                method.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return method;
        }
        /// <summary>
        /// Creates a new InputArguments.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_FinishRequest_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The input property for FinishRequest is built the same way as the other argument
            // properties in this file.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = "InputArguments";
            // The inputs use 164 and the outputs 165, right after the method's own 163. The
            // factory ignores the parent's id and always uses this fixed value.
            variable.NodeId = NodeId.Create(164u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 164u;
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.OneDimension;
            // There are two entries, ApplicationId and RequestId, hence a length of 2.
            variable.ArrayDimensions = new uint[] { 2 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // Both inputs are scalar NodeIds. RequestId has the same name and type as the single
            // output of StartNewKeyPairRequest above.
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]
            {
                new()
                {
                    Name = "ApplicationId",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new()
                {
                    Name = "RequestId",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);
            // The Mandatory rule is added only for the declaration, following the flag the method
            // passed in.
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return variable;
        }
        /// <summary>
        /// Creates a new OutputArguments.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_FinishRequest_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The output property lists what FinishRequest hands back to the caller.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = "OutputArguments";
            // Identifier 165 completes the 163–165 group for FinishRequest and its two argument
            // properties.
            variable.NodeId = NodeId.Create(165u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 165u;
            variable.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.OneDimension;
            // There are three outputs, Certificate, PrivateKey and IssuerCertificates, so the
            // length is 3.
            variable.ArrayDimensions = new uint[] { 3 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // Certificate and PrivateKey are scalar ByteStrings. IssuerCertificates is a
            // ByteString array of open length, marked by the dimension 0.
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]
            {
                new()
                {
                    Name = "Certificate",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.ByteString, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new()
                {
                    Name = "PrivateKey",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.ByteString, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new()
                {
                    Name = "IssuerCertificates",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.ByteString, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.OneDimension,
                    ArrayDimensions =new uint[]{0},
                    Description = LocalizedText.Null
                }
            }), false);
            // Only the declaration is marked Mandatory; when forInstance is true the rule is
            // skipped.
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return variable;
        }
        /// <summary>
        /// Creates a new RevokeCertificate.
        /// </summary>
        internal static RevokeCertificateMethodState CreateDirectory_RevokeCertificate(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // This method factory follows the FinishRequest pattern but builds only an input
            // property.
            RevokeCertificateMethodState method = new RevokeCertificateMethodState(parent);
            method.SymbolicName = "RevokeCertificate";
            // The ids for this method and its input property fall in a separate range, 15005 and
            // 15006. The declaration id, 15003, again differs from NodeId.
            method.NodeId = NodeId.Create(15005u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            method.MethodDeclarationId = NodeId.Create(15003u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            method.BrowseName = new QualifiedName("RevokeCertificate", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
            method.DisplayName = new LocalizedText("CertificateDirectoryType_RevokeCertificate_DisplayName", string.Empty, "RevokeCertificate");
            method.NumericId = 15005u;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            // Signing is enough for this method, unlike FinishRequest, which requires encryption.
            method.AccessRestrictions = Opc.Ua.AccessRestrictionType.SigningRequired;
            // These role entries match those of the other methods here: browse-only for the first
            // role, browse and call for the second.
            method.RolePermissions = new RolePermissionType[]
            {
                new()
                    {
                        RoleId = new NodeId(15644u, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa)),
                        Permissions = (uint)PermissionType.Browse,
                    },
                    new()
                    {
                        RoleId = new NodeId(1680u, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds)),
                        Permissions = (uint) (
                            PermissionType.Browse |
                            PermissionType.Call
                        ),
                    }
            };
            // Only an InputArguments property is attached. No output property is created for this
            // method.
            method.CreateOrReplaceInputArguments(context, CreateDirectory_RevokeCertificate_InputArguments(context, method, forInstance), false);
            if (!forInstance)
            {
                // The Mandatory rule applies to the declaration only, as with the other methods.
                method.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return method;
        }
        /// <summary>
        /// Creates a new InputArguments.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_RevokeCertificate_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The input property for RevokeCertificate uses the same fixed layout as the other
            // argument properties.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = "InputArguments";
            variable.NodeId = NodeId.Create(15006u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 15006u;
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.OneDimension;
            // There are two inputs, ApplicationId and Certificate, hence a length of 2.
            variable.ArrayDimensions = new uint[] { 2 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // ApplicationId comes first as a scalar NodeId, followed by Certificate as a scalar
            // ByteString. Callers have to pass them in that order.
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]
            {
                new()
                {
                    Name = "ApplicationId",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new()
                {
                    Name = "Certificate",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.ByteString, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);
            // Only the declaration is tagged Mandatory.
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return variable;
        }
        /// <summary>
        /// Creates a new GetCertificateGroups.
        /// </summary>
        internal static GetCertificateGroupsMethodState CreateDirectory_GetCertificateGroups(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // GetCertificateGroups is built with both an input and an output property.
            GetCertificateGroupsMethodState method = new GetCertificateGroupsMethodState(parent);
            method.SymbolicName = "GetCertificateGroups";
            // NodeId 508 pairs with declaration id 369, and the argument properties take 509 and
            // 510.
            method.NodeId = NodeId.Create(508u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            method.MethodDeclarationId = NodeId.Create(369u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            method.BrowseName = new QualifiedName("GetCertificateGroups", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
            method.DisplayName = new LocalizedText("CertificateDirectoryType_GetCertificateGroups_DisplayName", string.Empty, "GetCertificateGroups");
            method.NumericId = 508u;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            // As with most methods here, signing is required but encryption is not.
            method.AccessRestrictions = Opc.Ua.AccessRestrictionType.SigningRequired;
            // This uses the same two-role layout: browse-only for the first role, browse and call
            // for the second.
            method.RolePermissions = new RolePermissionType[]
            {
                new()
                    {
                        RoleId = new NodeId(15644u, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa)),
                        Permissions = (uint)PermissionType.Browse,
                    },
                    new()
                    {
                        RoleId = new NodeId(1680u, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds)),
                        Permissions = (uint) (
                            PermissionType.Browse |
                            PermissionType.Call
                        ),
                    }
            };
            // Inputs are attached first, then outputs. Each is built with this method as parent
            // and the same forInstance flag.
            method.CreateOrReplaceInputArguments(context, CreateDirectory_GetCertificateGroups_InputArguments(context, method, forInstance), false);
            method.CreateOrReplaceOutputArguments(context, CreateDirectory_GetCertificateGroups_OutputArguments(context, method, forInstance), false);
            if (!forInstance)
            {
                // The modelling rule is set on the declaration only.
                method.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return method;
        }
        /// <summary>
        /// Creates a new InputArguments.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_GetCertificateGroups_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The input property for GetCertificateGroups holds a single argument.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = "InputArguments";
            // Identifier 509 follows the method's 508.
            variable.NodeId = NodeId.Create(509u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 509u;
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.OneDimension;
            // There is one input, ApplicationId, so the length is 1.
            variable.ArrayDimensions = new uint[] { 1 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // The single input is a scalar NodeId.
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]
            {
                new()
                {
                    Name = "ApplicationId",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);
            // The Mandatory rule is set only when forInstance is false.
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return variable;
        }
        /// <summary>
        /// Creates a new OutputArguments.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_GetCertificateGroups_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The output property for GetCertificateGroups also holds a single entry.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = "OutputArguments";
            // Identifier 510 completes the 508–510 group.
            variable.NodeId = NodeId.Create(510u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 510u;
            variable.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.OneDimension;
            // The length is 1 because there is one output entry, even though that entry is itself
            // an array.
            variable.ArrayDimensions = new uint[] { 1 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // CertificateGroupIds is returned as a NodeId array of open length, marked by the
            // dimension 0 in its own ArrayDimensions.
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]
            {
                new()
                {
                    Name = "CertificateGroupIds",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.OneDimension,
                    ArrayDimensions =new uint[]{0},
                    Description = LocalizedText.Null
                }
            }), false);
            // The output property receives the modelling rule only for the declaration.
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return variable;
        }
        /// <summary>
        /// Creates a new GetCertificates.
        /// </summary>
        internal static GetCertificatesMethodState CreateDirectory_GetCertificates(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // GetCertificates is built with an input and an output property, as
            // GetCertificateGroups is.
            GetCertificatesMethodState method = new GetCertificatesMethodState(parent);
            method.SymbolicName = "GetCertificates";
            // NodeId 174 pairs with declaration id 89, and the input property takes 175.
            method.NodeId = NodeId.Create(174u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            method.MethodDeclarationId = NodeId.Create(89u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            method.BrowseName = new QualifiedName("GetCertificates", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
            method.DisplayName = new LocalizedText("CertificateDirectoryType_GetCertificates_DisplayName", string.Empty, "GetCertificates");
            method.NumericId = 174u;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            // Signing is required here, the same as for RevokeCertificate and
            // GetCertificateGroups.
            method.AccessRestrictions = Opc.Ua.AccessRestrictionType.SigningRequired;
            // Role permissions follow the same two-entry pattern as the other methods in this
            // file.
            method.RolePermissions = new RolePermissionType[]
            {
                new()
                    {
                        RoleId = new NodeId(15644u, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa)),
                        Permissions = (uint)PermissionType.Browse,
                    },
                    new()
                    {
                        RoleId = new NodeId(1680u, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds)),
                        Permissions = (uint) (
                            PermissionType.Browse |
                            PermissionType.Call
                        ),
                    }
            };
            // Inputs are attached before outputs. Each factory receives this method as parent and
            // the caller's forInstance value.
            method.CreateOrReplaceInputArguments(context, CreateDirectory_GetCertificates_InputArguments(context, method, forInstance), false);
            method.CreateOrReplaceOutputArguments(context, CreateDirectory_GetCertificates_OutputArguments(context, method, forInstance), false);
            if (!forInstance)
            {
                // The method is tagged Mandatory only on the declaration.
                method.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return method;
        }
        /// <summary>
        /// Creates a new InputArguments.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_GetCertificates_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The input property for GetCertificates is built the same way as the others.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = "InputArguments";
            // Identifier 175 follows the method's 174.
            variable.NodeId = NodeId.Create(175u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = 175u;
            variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.OneDimension;
            // There are two inputs, ApplicationId and CertificateGroupId, hence a length of 2.
            variable.ArrayDimensions = new uint[] { 2 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            // Both inputs are scalar NodeIds, passed in the listed order.
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(new Argument[]
            {
                new()
                {
                    Name = "ApplicationId",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new()
                {
                    Name = "CertificateGroupId",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }), false);
            // As elsewhere, the Mandatory rule is set only when building the declaration.
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return variable;
        }
        #endregion
    }
}
