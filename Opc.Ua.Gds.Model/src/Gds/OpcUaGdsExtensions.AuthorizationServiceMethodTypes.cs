/*
 * Builds the InputArguments and OutputArguments property nodes that describe the call signatures
 * of the GDS authorization and token methods, with one static extension method on ISystemContext
 * per node. Every builder follows the same sequence. It creates a PropertyState holding an array
 * of Argument structures for the given parent and sets its identity: a NodeId in the GDS namespace
 * and a browse name in the standard namespace. It then declares a one-dimensional array whose
 * length equals the number of Argument entries, stores that ordered list as the value, and
 * attaches a modelling rule only when forInstance is false. All namespace indexes are resolved
 * through context.NamespaceUris, so the ids produced depend on that table when the call is made.
 */
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Security.Cryptography.X509Certificates;

namespace Opc.Ua.Gds
{
    /// <summary>
    /// Contains additional extensions the OPC UA framework.
    /// </summary>
    public static partial class OpcUaGdsExtensions
    {
        #region Partial Methods

        // for ns=1;i=65
        internal static PropertyState<ArrayOf<Argument>>
            CreateAuthorizationServiceType_RefreshToken_InputArguments(
                this ISystemContext context,
                NodeState parent,
                bool forInstance = false)
        {
            // Creates the property through the StructureBuilder<Argument> factory, handing it the
            // parent. The node and configured1 locals below are two typed views of this one
            // object, used only to reach NodeState members and BaseVariableState members without
            // casts.
            var stamp1 =
                PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(
                    parent);
            // Assignments through node and through configured1 land on the same instance, so the
            // order of the setters below does not depend on which view is used.
            NodeState node = stamp1;
            BaseVariableState configured1 = stamp1;
            node.SymbolicName = "InputArguments";
            // The namespace index for the GDS URI is looked up in context.NamespaceUris, so
            // numeric id 65 can end up under a different index on each server that loads the
            // model.
            node.NodeId = NodeId.Create(65u,
                "http://opcfoundation.org/UA/GDS/",
                context.NamespaceUris);
            configured1.TypeDefinitionId = NodeId.Create(68u,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            // NumericId repeats the numeric part of the NodeId set above; both have to change
            // together if the node is renumbered.
            configured1.NumericId = 65u;
            // The browse name is qualified with the standard namespace, not the GDS namespace used
            // for the NodeId. GetIndexOrAppend adds that URI to the context's table if it is
            // missing, so this call can modify the shared namespace table.
            node.BrowseName = new QualifiedName("InputArguments",
                context.NamespaceUris.GetIndexOrAppend(
                    "http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(string.Empty,
                string.Empty,"InputArguments");
            // With both write masks set to None, no attribute of this node is advertised as
            // writable through the masks.
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            // ReferenceTypeId, DataType and TypeDefinitionId are all resolved in the standard
            // namespace by numeric id, so they do not depend on where the GDS namespace sits in
            // the table.
            configured1.ReferenceTypeId = NodeId.Create(46u,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            configured1.DataType = NodeId.Create(296u,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            // ValueRank 1 declares a one-dimensional array. ArrayDimensions below gives its length
            // as 2, which matches the two Argument entries stored as the value. Adding or removing
            // an argument means updating both.
            configured1.ValueRank = 1;
            configured1.ArrayDimensions = (ArrayOf<uint>)new uint[] { 2u };
            configured1.AccessLevel = 1;
            configured1.UserAccessLevel = 1;
            configured1.MinimumSamplingInterval = 0.0;
            configured1.Historizing = false;
            // The value is the ordered argument list, and position matters: entry 0 describes the
            // first input of the call and entry 1 the second. Both entries are scalars (ValueRank
            // -1) with default dimensions and a null description.
            configured1.WrappedValue = Variant.FromStructure(new Argument[2]
            {
                new Argument
                {
                    Name = "ResourceId",
                    DataType = NodeId.Create(12u,
                        "http://opcfoundation.org/UA/",
                        context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument
                {
                    Name = "CurrentRefreshToken",
                    DataType = NodeId.Create(12u,
                        "http://opcfoundation.org/UA/",
                        context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }.ToArrayOf());
            // Marks the node as draft. Only some builders in this class do this; the 1007, 996 and
            // 997 builders leave ReleaseStatus unset.
            node.ReleaseStatus = Export.ReleaseStatus.Draft;
            // The modelling rule is attached only for the type declaration (forInstance false). A
            // node built with forInstance true keeps whatever ModellingRuleId the factory gave it.
            if (!forInstance)
            {
                // new NodeId(78u) is built without a namespace URI, unlike the other ids here, so
                // it is not resolved through context.NamespaceUris.
                configured1.ModellingRuleId = new NodeId(78u);
            }

            // Returns the concrete PropertyState<ArrayOf<Argument>>, so callers keep typed access
            // to the argument array value.
            return stamp1;
        }

        // for ns=1;i=66
        internal static PropertyState<ArrayOf<Argument>>
            CreateAuthorizationServiceType_RefreshToken_OutputArguments(
                this ISystemContext context,
                NodeState parent,
                bool forInstance = false)
        {
            // Same construction as the input builder for node 65, but for the output list of that
            // declaration under node 66.
            var stamp2 =
                PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(
                    parent);
            NodeState node = stamp2;
            BaseVariableState configured2 = stamp2;
            node.SymbolicName = "OutputArguments";
            // Only the numeric id (66) differs from the input node's identity; the SymbolicName
            // and browse name "OutputArguments" are what tell the two siblings apart under one
            // parent.
            node.NodeId = NodeId.Create(66u,
                "http://opcfoundation.org/UA/GDS/",
                context.NamespaceUris);
            configured2.TypeDefinitionId = NodeId.Create(68u,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            configured2.NumericId = 66u;
            // The browse name again uses the standard namespace, so both argument properties of a
            // method share browse-name namespace even though their NodeIds live in the GDS
            // namespace.
            node.BrowseName = new QualifiedName("OutputArguments",
                context.NamespaceUris.GetIndexOrAppend(
                    "http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(string.Empty,
                string.Empty,"OutputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            configured2.ReferenceTypeId = NodeId.Create(46u,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            configured2.DataType = NodeId.Create(296u,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            configured2.ValueRank = 1;
            // Four dimensions are declared and four Argument values follow. With ValueRank 1, a
            // mismatch would make the advertised array length disagree with the actual value.
            configured2.ArrayDimensions = (ArrayOf<uint>)new uint[] { 4u };
            configured2.AccessLevel = 1;
            configured2.UserAccessLevel = 1;
            configured2.MinimumSamplingInterval = 0.0;
            configured2.Historizing = false;
            // The entries pair each token with its expiry time: the access token at index 0 with
            // its expiry at 1, and the new refresh token at 2 with its expiry at 3. The tokens use
            // data type id 12 and the expiry entries id 13, and the index order fixes the order of
            // output values.
            configured2.WrappedValue = Variant.FromStructure(new Argument[4]
            {
                new Argument
                {
                    Name = "AccessToken",
                    DataType = NodeId.Create(12u,
                        "http://opcfoundation.org/UA/",
                        context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument
                {
                    Name = "AccessTokenExpiryTime",
                    DataType = NodeId.Create(13u,
                        "http://opcfoundation.org/UA/",
                        context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument
                {
                    Name = "NewRefreshToken",
                    DataType = NodeId.Create(12u,
                        "http://opcfoundation.org/UA/",
                        context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument
                {
                    Name = "NewRefreshTokenExpiryTime",
                    DataType = NodeId.Create(13u,
                        "http://opcfoundation.org/UA/",
                        context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }.ToArrayOf());
            // Draft status as in the other RefreshToken builders, set before the modelling-rule
            // branch.
            node.ReleaseStatus = Export.ReleaseStatus.Draft;
            if (!forInstance)
            {
                // Set only for the type declaration, as in every builder here.
                configured2.ModellingRuleId = new NodeId(78u);
            }

            return stamp2;
        }

        // for ns=1;i=1007
        internal static PropertyState<ArrayOf<Argument>>
            CreateGetServiceDescriptionMethodType_OutputArguments(
                this ISystemContext context,
                NodeState parent,
                bool forInstance = false)
        {
            // Builds the output list of the GetServiceDescription method type under node 1007,
            // following the same steps as the RefreshToken builders.
            var stamp3 =
                PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(
                    parent);
            NodeState node = stamp3;
            BaseVariableState configured3 = stamp3;
            node.SymbolicName = "OutputArguments";
            // The numeric id 1007 is far from the ids used by the other builders, but it is
            // resolved the same way through the GDS namespace URI.
            node.NodeId = NodeId.Create(1007u,
                "http://opcfoundation.org/UA/GDS/",
                context.NamespaceUris);
            configured3.TypeDefinitionId = NodeId.Create(68u,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            configured3.NumericId = 1007u;
            node.BrowseName = new QualifiedName("OutputArguments",
                context.NamespaceUris.GetIndexOrAppend(
                    "http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(string.Empty,
                string.Empty,"OutputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            configured3.ReferenceTypeId = NodeId.Create(46u,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            configured3.DataType = NodeId.Create(296u,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            configured3.ValueRank = 1;
            // Three dimensions match the three Argument entries below.
            configured3.ArrayDimensions = (ArrayOf<uint>)new uint[] { 3u };
            configured3.AccessLevel = 1;
            configured3.UserAccessLevel = 1;
            configured3.MinimumSamplingInterval = 0.0;
            configured3.Historizing = false;
            // ServiceUri and ServiceCertificate are scalars with default dimensions.
            // UserTokenPolicies at index 2 is the only array: ValueRank 1 with ArrayDimensions
            // holding a single 0, which is one dimension with no fixed length.
            configured3.WrappedValue = Variant.FromStructure(new Argument[3]
            {
                new Argument
                {
                    // ServiceCertificate uses data type id 15, while ServiceUri uses id 12; a
                    // client reads the outputs by this position order.
                    Name = "ServiceUri",
                    DataType = NodeId.Create(12u,
                        "http://opcfoundation.org/UA/",
                        context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument
                {
                    Name = "ServiceCertificate",
                    DataType = NodeId.Create(15u,
                        "http://opcfoundation.org/UA/",
                        context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument
                {
                    Name = "UserTokenPolicies",
                    DataType = NodeId.Create(304u,
                        "http://opcfoundation.org/UA/",
                        context.NamespaceUris),
                    ValueRank = 1,
                    ArrayDimensions = (ArrayOf<uint>)new uint[1],
                    Description = LocalizedText.Null
                }
            }.ToArrayOf());
            // No ReleaseStatus is assigned before this branch, so this node keeps the factory's
            // default release status, unlike the RefreshToken builders.
            if (!forInstance)
            {
                configured3.ModellingRuleId = new NodeId(78u);
            }

            // The caller receives the node with its value already filled, so nothing further is
            // needed to expose the argument list.
            return stamp3;
        }

        // for ns=1;i=996
        internal static PropertyState<ArrayOf<Argument>>
            CreateRequestAccessTokenMethodType_InputArguments(
                this ISystemContext context,
                NodeState parent,
                bool forInstance = false)
        {
            // Builds the input list of the RequestAccessToken method type under node 996, in the
            // same way as the other input builders.
            var stamp4 =
                PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(
                    parent);
            NodeState node = stamp4;
            BaseVariableState configured4 = stamp4;
            node.SymbolicName = "InputArguments";
            node.NodeId = NodeId.Create(996u,
                "http://opcfoundation.org/UA/GDS/",
                context.NamespaceUris);
            configured4.TypeDefinitionId = NodeId.Create(68u,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            configured4.NumericId = 996u;
            node.BrowseName = new QualifiedName("InputArguments",
                context.NamespaceUris.GetIndexOrAppend(
                    "http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(string.Empty,
                string.Empty,"InputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            configured4.ReferenceTypeId = NodeId.Create(46u,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            configured4.DataType = NodeId.Create(296u,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            configured4.ValueRank = 1;
            // Two dimensions for the two inputs below.
            configured4.ArrayDimensions = (ArrayOf<uint>)new uint[] { 2u };
            configured4.AccessLevel = 1;
            configured4.UserAccessLevel = 1;
            configured4.MinimumSamplingInterval = 0.0;
            configured4.Historizing = false;
            // IdentityToken comes first and ResourceId second, the reverse of the RefreshToken
            // inputs where ResourceId leads. Callers must pass inputs in this order.
            configured4.WrappedValue = Variant.FromStructure(new Argument[2]
            {
                new Argument
                {
                    // IdentityToken uses data type id 316, the same id the UserIdentityToken input
                    // of node 105 uses.
                    Name = "IdentityToken",
                    DataType = NodeId.Create(316u,
                        "http://opcfoundation.org/UA/",
                        context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument
                {
                    Name = "ResourceId",
                    DataType = NodeId.Create(12u,
                        "http://opcfoundation.org/UA/",
                        context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }.ToArrayOf());
            // As with node 1007, no ReleaseStatus is set here before the modelling rule is
            // applied.
            if (!forInstance)
            {
                configured4.ModellingRuleId = new NodeId(78u);
            }

            return stamp4;
        }

        // for ns=1;i=997
        internal static PropertyState<ArrayOf<Argument>>
            CreateRequestAccessTokenMethodType_OutputArguments(
                this ISystemContext context,
                NodeState parent,
                bool forInstance = false)
        {
            // Builds the output list of the RequestAccessToken method type under node 997.
            var stamp5 =
                PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(
                    parent);
            NodeState node = stamp5;
            BaseVariableState configured5 = stamp5;
            node.SymbolicName = "OutputArguments";
            node.NodeId = NodeId.Create(997u,
                "http://opcfoundation.org/UA/GDS/",
                context.NamespaceUris);
            configured5.TypeDefinitionId = NodeId.Create(68u,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            configured5.NumericId = 997u;
            node.BrowseName = new QualifiedName("OutputArguments",
                context.NamespaceUris.GetIndexOrAppend(
                    "http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(string.Empty,
                string.Empty,"OutputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            configured5.ReferenceTypeId = NodeId.Create(46u,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            configured5.DataType = NodeId.Create(296u,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            configured5.ValueRank = 1;
            // A single-entry list still uses ValueRank 1 with dimensions {1}, so the value is an
            // array holding one Argument rather than a scalar.
            configured5.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1u };
            configured5.AccessLevel = 1;
            configured5.UserAccessLevel = 1;
            configured5.MinimumSamplingInterval = 0.0;
            configured5.Historizing = false;
            // The only output is AccessToken, a scalar with data type id 12, the same shape as the
            // AccessToken entry in the RefreshToken outputs.
            configured5.WrappedValue = Variant.FromStructure(new Argument[1]
            {
                new Argument
                {
                    Name = "AccessToken",
                    DataType = NodeId.Create(12u,
                        "http://opcfoundation.org/UA/",
                        context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }.ToArrayOf());
            // The modelling rule is applied only for the type declaration; no ReleaseStatus is
            // assigned in this builder.
            if (!forInstance)
            {
                configured5.ModellingRuleId = new NodeId(78u);
            }

            return stamp5;
        }

        // for ns=1;i=102
        internal static PropertyState<ArrayOf<Argument>>
            CreateStartRequestTokenMethodType_InputArguments(
                this ISystemContext context,
                NodeState parent,
                bool forInstance = false)
        {
            // Builds the input list of the StartRequestToken method type under node 102.
            var stamp6 =
                PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(
                    parent);
            NodeState node = stamp6;
            BaseVariableState configured6 = stamp6;
            node.SymbolicName = "InputArguments";
            node.NodeId = NodeId.Create(102u,
                "http://opcfoundation.org/UA/GDS/",
                context.NamespaceUris);
            configured6.TypeDefinitionId = NodeId.Create(68u,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            configured6.NumericId = 102u;
            node.BrowseName = new QualifiedName("InputArguments",
                context.NamespaceUris.GetIndexOrAppend(
                    "http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(string.Empty,
                string.Empty,"InputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            configured6.ReferenceTypeId = NodeId.Create(46u,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            configured6.DataType = NodeId.Create(296u,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            configured6.ValueRank = 1;
            // Three dimensions match the three inputs ResourceId, PolicyId and RequestorData.
            configured6.ArrayDimensions = (ArrayOf<uint>)new uint[] { 3u };
            configured6.AccessLevel = 1;
            configured6.UserAccessLevel = 1;
            configured6.MinimumSamplingInterval = 0.0;
            configured6.Historizing = false;
            // ResourceId and PolicyId share data type id 12, while RequestorData uses id 15, the
            // same id as ServiceCertificate in the 1007 builder. All three are scalars.
            configured6.WrappedValue = Variant.FromStructure(new Argument[3]
            {
                new Argument
                {
                    Name = "ResourceId",
                    DataType = NodeId.Create(12u,
                        "http://opcfoundation.org/UA/",
                        context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument
                {
                    Name = "PolicyId",
                    DataType = NodeId.Create(12u,
                        "http://opcfoundation.org/UA/",
                        context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument
                {
                    Name = "RequestorData",
                    DataType = NodeId.Create(15u,
                        "http://opcfoundation.org/UA/",
                        context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }.ToArrayOf());
            // Draft status is set here as in the RefreshToken builders.
            node.ReleaseStatus = Export.ReleaseStatus.Draft;
            if (!forInstance)
            {
                configured6.ModellingRuleId = new NodeId(78u);
            }

            return stamp6;
        }

        // for ns=1;i=103
        internal static PropertyState<ArrayOf<Argument>>
            CreateStartRequestTokenMethodType_OutputArguments(
                this ISystemContext context,
                NodeState parent,
                bool forInstance = false)
        {
            // Builds the output list of the StartRequestToken method type under node 103.
            var stamp7 =
                PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(
                    parent);
            NodeState node = stamp7;
            BaseVariableState configured7 = stamp7;
            node.SymbolicName = "OutputArguments";
            node.NodeId = NodeId.Create(103u,
                "http://opcfoundation.org/UA/GDS/",
                context.NamespaceUris);
            configured7.TypeDefinitionId = NodeId.Create(68u,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            configured7.NumericId = 103u;
            node.BrowseName = new QualifiedName("OutputArguments",
                context.NamespaceUris.GetIndexOrAppend(
                    "http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(string.Empty,
                string.Empty,"OutputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            configured7.ReferenceTypeId = NodeId.Create(46u,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            configured7.DataType = NodeId.Create(296u,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            configured7.ValueRank = 1;
            // Two dimensions for ServiceData and RequestId.
            configured7.ArrayDimensions = (ArrayOf<uint>)new uint[] { 2u };
            configured7.AccessLevel = 1;
            configured7.UserAccessLevel = 1;
            configured7.MinimumSamplingInterval = 0.0;
            configured7.Historizing = false;
            // ServiceData uses data type id 15 and RequestId id 14. RequestId here and the first
            // input of the node 105 builder share both name and data type id, so a change to one
            // affects how the two signatures line up.
            configured7.WrappedValue = Variant.FromStructure(new Argument[2]
            {
                new Argument
                {
                    Name = "ServiceData",
                    DataType = NodeId.Create(15u,
                        "http://opcfoundation.org/UA/",
                        context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument
                {
                    Name = "RequestId",
                    DataType = NodeId.Create(14u,
                        "http://opcfoundation.org/UA/",
                        context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }.ToArrayOf());
            // Draft status, as for the other StartRequestToken and FinishRequestToken nodes.
            node.ReleaseStatus = Export.ReleaseStatus.Draft;
            if (!forInstance)
            {
                configured7.ModellingRuleId = new NodeId(78u);
            }

            return stamp7;
        }

        // for ns=1;i=105
        internal static PropertyState<ArrayOf<Argument>>
            CreateFinishRequestTokenMethodType_InputArguments(
                this ISystemContext context,
                NodeState parent,
                bool forInstance = false)
        {
            // Builds the input list of the FinishRequestToken method type under node 105.
            var stamp8 =
                PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(
                    parent);
            NodeState node = stamp8;
            BaseVariableState configured8 = stamp8;
            node.SymbolicName = "InputArguments";
            node.NodeId = NodeId.Create(105u,
                "http://opcfoundation.org/UA/GDS/",
                context.NamespaceUris);
            configured8.TypeDefinitionId = NodeId.Create(68u,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            configured8.NumericId = 105u;
            node.BrowseName = new QualifiedName("InputArguments",
                context.NamespaceUris.GetIndexOrAppend(
                    "http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(string.Empty,
                string.Empty,"InputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            configured8.ReferenceTypeId = NodeId.Create(46u,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            configured8.DataType = NodeId.Create(296u,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            configured8.ValueRank = 1;
            // Four dimensions for the four inputs below; this builder and the RefreshToken output
            // builders are the ones with the longest lists here.
            configured8.ArrayDimensions = (ArrayOf<uint>)new uint[] { 4u };
            configured8.AccessLevel = 1;
            configured8.UserAccessLevel = 1;
            configured8.MinimumSamplingInterval = 0.0;
            configured8.Historizing = false;
            // The inputs come in a fixed order: RequestId, RequestedRoles, UserIdentityToken,
            // UserTokenSignature. RequestedRoles is the only array, declared with ValueRank 1 and
            // a single open dimension. The others are scalars, and UserTokenSignature uses data
            // type id 456.
            configured8.WrappedValue = Variant.FromStructure(new Argument[4]
            {
                new Argument
                {
                    Name = "RequestId",
                    DataType = NodeId.Create(14u,
                        "http://opcfoundation.org/UA/",
                        context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument
                {
                    Name = "RequestedRoles",
                    DataType = NodeId.Create(12u,
                        "http://opcfoundation.org/UA/",
                        context.NamespaceUris),
                    ValueRank = 1,
                    ArrayDimensions = (ArrayOf<uint>)new uint[1],
                    Description = LocalizedText.Null
                },
                new Argument
                {
                    Name = "UserIdentityToken",
                    DataType = NodeId.Create(316u,
                        "http://opcfoundation.org/UA/",
                        context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument
                {
                    Name = "UserTokenSignature",
                    DataType = NodeId.Create(456u,
                        "http://opcfoundation.org/UA/",
                        context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }.ToArrayOf());
            // Draft status, as in the node 102 and 103 builders.
            node.ReleaseStatus = Export.ReleaseStatus.Draft;
            if (!forInstance)
            {
                configured8.ModellingRuleId = new NodeId(78u);
            }

            return stamp8;
        }

        // for ns=1;i=106
        internal static PropertyState<ArrayOf<Argument>>
            CreateFinishRequestTokenMethodType_OutputArguments(
                this ISystemContext context,
                NodeState parent,
                bool forInstance = false)
        {
            // Builds the output list of the FinishRequestToken method type under node 106.
            var stamp9 =
                PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(
                    parent);
            NodeState node = stamp9;
            BaseVariableState configured9 = stamp9;
            node.SymbolicName = "OutputArguments";
            node.NodeId = NodeId.Create(106u,
                "http://opcfoundation.org/UA/GDS/",
                context.NamespaceUris);
            configured9.TypeDefinitionId = NodeId.Create(68u,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            configured9.NumericId = 106u;
            node.BrowseName = new QualifiedName("OutputArguments",
                context.NamespaceUris.GetIndexOrAppend(
                    "http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(string.Empty,
                string.Empty,"OutputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            configured9.ReferenceTypeId = NodeId.Create(46u,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            configured9.DataType = NodeId.Create(296u,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            configured9.ValueRank = 1;
            // Four dimensions for the four outputs below.
            configured9.ArrayDimensions = (ArrayOf<uint>)new uint[] { 4u };
            configured9.AccessLevel = 1;
            configured9.UserAccessLevel = 1;
            configured9.MinimumSamplingInterval = 0.0;
            configured9.Historizing = false;
            // The layout has the same positions and data type ids as the RefreshToken outputs
            // (token 12, expiry 13, token 12, expiry 13), but the refresh entries are named
            // RefreshToken and RefreshTokenExpiryTime instead of NewRefreshToken and
            // NewRefreshTokenExpiryTime.
            configured9.WrappedValue = Variant.FromStructure(new Argument[4]
            {
                new Argument
                {
                    Name = "AccessToken",
                    DataType = NodeId.Create(12u,
                        "http://opcfoundation.org/UA/",
                        context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument
                {
                    Name = "AccessTokenExpiryTime",
                    DataType = NodeId.Create(13u,
                        "http://opcfoundation.org/UA/",
                        context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument
                {
                    Name = "RefreshToken",
                    DataType = NodeId.Create(12u,
                        "http://opcfoundation.org/UA/",
                        context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument
                {
                    Name = "RefreshTokenExpiryTime",
                    DataType = NodeId.Create(13u,
                        "http://opcfoundation.org/UA/",
                        context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }.ToArrayOf());
            // Draft status before the modelling-rule branch.
            node.ReleaseStatus = Export.ReleaseStatus.Draft;
            if (!forInstance)
            {
                configured9.ModellingRuleId = new NodeId(78u);
            }

            return stamp9;
        }

        // for ns=1;i=71
        internal static PropertyState<ArrayOf<Argument>>
            CreateRefreshTokenMethodType_InputArguments(
                this ISystemContext context,
                NodeState parent,
                bool forInstance = false)
        {
            // Builds the input list of the RefreshToken method type under node 71. Its content is
            // identical to the node 65 builder, but the two are independent, so a change to one
            // does not carry over to the other.
            var stamp10 =
                PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(
                    parent);
            NodeState node = stamp10;
            BaseVariableState configured10 = stamp10;
            node.SymbolicName = "InputArguments";
            node.NodeId = NodeId.Create(71u,
                "http://opcfoundation.org/UA/GDS/",
                context.NamespaceUris);
            configured10.TypeDefinitionId = NodeId.Create(68u,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            configured10.NumericId = 71u;
            node.BrowseName = new QualifiedName("InputArguments",
                context.NamespaceUris.GetIndexOrAppend(
                    "http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(string.Empty,
                string.Empty,"InputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            configured10.ReferenceTypeId = NodeId.Create(46u,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            configured10.DataType = NodeId.Create(296u,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            configured10.ValueRank = 1;
            // Two dimensions for ResourceId and CurrentRefreshToken, the same as in node 65.
            configured10.ArrayDimensions = (ArrayOf<uint>)new uint[] { 2u };
            configured10.AccessLevel = 1;
            configured10.UserAccessLevel = 1;
            configured10.MinimumSamplingInterval = 0.0;
            configured10.Historizing = false;
            // ResourceId first and CurrentRefreshToken second, both scalars with data type id 12,
            // in the same order as node 65.
            configured10.WrappedValue = Variant.FromStructure(new Argument[2]
            {
                new Argument
                {
                    Name = "ResourceId",
                    DataType = NodeId.Create(12u,
                        "http://opcfoundation.org/UA/",
                        context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument
                {
                    Name = "CurrentRefreshToken",
                    DataType = NodeId.Create(12u,
                        "http://opcfoundation.org/UA/",
                        context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }.ToArrayOf());
            // Draft status, as in node 65.
            node.ReleaseStatus = Export.ReleaseStatus.Draft;
            if (!forInstance)
            {
                configured10.ModellingRuleId = new NodeId(78u);
            }

            return stamp10;
        }

        // for ns=1;i=72
        internal static PropertyState<ArrayOf<Argument>>
            CreateRefreshTokenMethodType_OutputArguments(
                this ISystemContext context,
                NodeState parent,
                bool forInstance = false)
        {
            // Builds the output list of the RefreshToken method type under node 72. Its content
            // matches the node 66 builder entry for entry, and the two are maintained separately.
            var stamp11 =
                PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(
                    parent);
            NodeState node = stamp11;
            BaseVariableState configured11 = stamp11;
            node.SymbolicName = "OutputArguments";
            node.NodeId = NodeId.Create(72u,
                "http://opcfoundation.org/UA/GDS/",
                context.NamespaceUris);
            configured11.TypeDefinitionId = NodeId.Create(68u,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            configured11.NumericId = 72u;
            node.BrowseName = new QualifiedName("OutputArguments",
                context.NamespaceUris.GetIndexOrAppend(
                    "http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(string.Empty,
                string.Empty,"OutputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            configured11.ReferenceTypeId = NodeId.Create(46u,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            configured11.DataType = NodeId.Create(296u,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            configured11.ValueRank = 1;
            // Four dimensions matching the four outputs below.
            configured11.ArrayDimensions = (ArrayOf<uint>)new uint[] { 4u };
            configured11.AccessLevel = 1;
            configured11.UserAccessLevel = 1;
            configured11.MinimumSamplingInterval = 0.0;
            configured11.Historizing = false;
            // Same four outputs in the same order as node 66: AccessToken, AccessTokenExpiryTime,
            // NewRefreshToken, NewRefreshTokenExpiryTime, alternating data type ids 12 and 13.
            configured11.WrappedValue = Variant.FromStructure(new Argument[4]
            {
                new Argument
                {
                    Name = "AccessToken",
                    DataType = NodeId.Create(12u,
                        "http://opcfoundation.org/UA/",
                        context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument
                {
                    Name = "AccessTokenExpiryTime",
                    DataType = NodeId.Create(13u,
                        "http://opcfoundation.org/UA/",
                        context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument
                {
                    Name = "NewRefreshToken",
                    DataType = NodeId.Create(12u,
                        "http://opcfoundation.org/UA/",
                        context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                },
                new Argument
                {
                    Name = "NewRefreshTokenExpiryTime",
                    DataType = NodeId.Create(13u,
                        "http://opcfoundation.org/UA/",
                        context.NamespaceUris),
                    ValueRank = -1,
                    ArrayDimensions = default,
                    Description = LocalizedText.Null
                }
            }.ToArrayOf());
            // Draft status, as in node 66.
            node.ReleaseStatus = Export.ReleaseStatus.Draft;
            if (!forInstance)
            {
                // As elsewhere, only a type-declaration node gets the modelling rule.
                configured11.ModellingRuleId = new NodeId(78u);
            }

            // Returns the fully configured node for the caller to place in the address space.
            return stamp11;
        }

        #endregion
    }
}
