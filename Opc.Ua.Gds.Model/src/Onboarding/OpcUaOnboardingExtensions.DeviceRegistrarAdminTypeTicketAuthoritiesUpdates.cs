/*
 * Builds, as extension methods on ISystemContext, the OPC UA node states for the trust-list
 * methods of a ticket-authorities component: the CloseAndUpdate, AddCertificate and
 * RemoveCertificate method nodes, the InputArguments and OutputArguments properties that describe
 * their parameters, and the argument properties for OpenWithMasks. Each builder creates its node
 * under the given parent and gives it a NodeId in the Onboarding namespace. When forInstance is
 * true, it swaps in a different id if the parent is the node with id 1265 or 1350. Each method
 * builder calls the argument builders, passes the new method node as their parent, and attaches
 * the returned property to the method. Type-level builds (forInstance false) also mark every node
 * with the Mandatory modelling rule.
 */
namespace Opc.Ua.Onboarding
{
    public static partial class OpcUaOnboardingExtensions
    {
        /// <summary>
        /// Returns a read-only InputArguments property whose value lists one scalar argument,
        /// Masks. With forInstance false it is the type-level declaration with id 1209 and the
        /// Mandatory rule. With forInstance true its id depends on the parent, as traced below.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarAdminType_TicketAuthorities_OpenWithMasks_InputArguments(this ISystemContext context,NodeState parent,bool forInstance = false)
        {
            // The property is created attached to parent. The node and variable locals below are
            // two base-class views of this same object, so every assignment through either of them
            // lands on the returned copy.
            PropertyState<ArrayOf<Argument>> copy = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            NodeState node = copy;
            BaseVariableState variable = copy;

            node.SymbolicName = "InputArguments";
            // The type-level id is set first so it stays in place whenever the instance checks
            // below fail to match: forInstance false, a null parent, or a parent other than 1265
            // and 1350.
            node.NodeId = NodeId.Create(1209, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);

            // Example: with forInstance true, a parent whose NodeId is Onboarding id 1265 gives
            // 1299, a parent with 1350 gives 1384, and any other parent keeps 1209. In this file,
            // ids under 1265 are always the type id plus 90 and ids under 1350 are the type id
            // plus 175, for example 1217 becomes 1307 or 1392.
            if (forInstance && (parent != null))
            {
                // The comparison id is built from the namespace URI through the context's
                // namespace table, so the match does not depend on which index that URI holds on
                // this server.
                if (Opc.Ua.NodeId.Equals(parent.NodeId, NodeId.Create(1265, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1299, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (Opc.Ua.NodeId.Equals(parent.NodeId, NodeId.Create(1350, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1384, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }

            // TypeDefinitionId and ReferenceTypeId refer to the standard namespace, while the
            // node's own id lives in the Onboarding namespace. Every argument property in this
            // file uses the same pair, 68 and 46.
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // NumericId stays at the type value 1209 even when NodeId was changed above to 1299 or
            // 1384.
            variable.NumericId = 1209U;
            // GetIndexOrAppend adds the standard namespace URI to the context's table if it is not
            // there yet, so building a node can grow that table. The browse name is qualified by
            // the standard namespace, not by the Onboarding namespace that holds the NodeId.
            node.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The display name has no translation key and no locale, only the literal text, unlike
            // the method nodes below, which carry a key.
            node.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            // Both write masks are None, so no attribute of this node is writable, either in
            // general or for the current user.
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // ValueRank 1 together with ArrayDimensions {1} declares a one-dimensional array of
            // length one. This matches the single Argument placed in the value below; the
            // two-argument builders use {2} instead.
            variable.ValueRank = 1;
            variable.ArrayDimensions = new uint[]{1U};
            // The value can only be read: clients can read the argument list but not write it,
            // with the same level for the current user.
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            // A zero minimum sampling interval and no history apply to every property in this
            // file.
            variable.MinimumSamplingInterval = 0D;
            variable.Historizing = false;

            // The argument descriptor: ValueRank -1 makes Masks a scalar, ArrayDimensions is left
            // at its default, and Description is the null text. Its data type is the
            // standard-namespace id 7.
            var value = new Argument();
            value.Name = "Masks";
            value.DataType = NodeId.Create(7, "http://opcfoundation.org/UA/", context.NamespaceUris);
            value.ValueRank = -1;
            value.ArrayDimensions = default;
            value.Description = LocalizedText.Null;

            // The one-element Argument array is wrapped as a structure Variant, so the property's
            // value is the argument list itself.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new[] { value }));

            // Only type-level declarations get the Mandatory modelling rule; instance nodes are
            // returned without one.
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return copy;
        }

        /// <summary>
        /// Returns the OutputArguments property for OpenWithMasks, with one scalar result,
        /// FileHandle. Its type id is 1210; under parent 1265 it becomes 1300 and under 1350 it
        /// becomes 1385. It follows the same steps as the input property above.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarAdminType_TicketAuthorities_OpenWithMasks_OutputArguments(this ISystemContext context,NodeState parent,bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> copy = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            NodeState node = copy;
            BaseVariableState variable = copy;

            node.SymbolicName = "OutputArguments";
            // This property keeps the same rule as the input property: the type id holds unless
            // forInstance is true and the parent matches one of the two registrar ids.
            node.NodeId = NodeId.Create(1210, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);

            if (forInstance && (parent != null))
            {
                if (Opc.Ua.NodeId.Equals(parent.NodeId, NodeId.Create(1265, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1300, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (Opc.Ua.NodeId.Equals(parent.NodeId, NodeId.Create(1350, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1385, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }

            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // NumericId is again the type value, even when the NodeId was replaced above.
            variable.NumericId = 1210U;
            node.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = 1;
            // The length of one matches the single FileHandle entry placed in the value below.
            variable.ArrayDimensions = new uint[]{1U};
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0D;
            variable.Historizing = false;

            var value = new Argument();
            // FileHandle has the same standard data type id, 7, as the Masks input, and is also a
            // scalar.
            value.Name = "FileHandle";
            value.DataType = NodeId.Create(7, "http://opcfoundation.org/UA/", context.NamespaceUris);
            value.ValueRank = -1;
            value.ArrayDimensions = default;
            value.Description = LocalizedText.Null;

            // The value is the one-element list wrapped as a structure Variant, read-only like the
            // input property.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new[] { value }));

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return copy;
        }

        /// <summary>
        /// Returns the CloseAndUpdate method node and attaches its input and output argument
        /// properties. The node id is 1211 at type level; with forInstance true it becomes 1301
        /// under parent 1265 and 1386 under parent 1350.
        /// </summary>
        internal static CloseAndUpdateMethodState CreateDeviceRegistrarAdminType_TicketAuthorities_CloseAndUpdate(this ISystemContext context,NodeState parent,bool forInstance = false)
        {
            // Unlike the properties, the method state is constructed directly with its parent. The
            // node and variable locals are views of this same object.
            CloseAndUpdateMethodState copy = new CloseAndUpdateMethodState(parent);
            NodeState node = copy;
            MethodState variable = copy;

            node.SymbolicName = "CloseAndUpdate";
            // The type id is assigned before the parent checks, so any parent other than 1265 or
            // 1350 leaves 1211 in place.
            node.NodeId = NodeId.Create(1211, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);

            if (forInstance && (parent != null))
            {
                if (Opc.Ua.NodeId.Equals(parent.NodeId, NodeId.Create(1265, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1301, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (Opc.Ua.NodeId.Equals(parent.NodeId, NodeId.Create(1350, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1386, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }

            // MethodDeclarationId links this node to a declaration in the standard namespace. The
            // display name carries the translation key TrustListType_CloseAndUpdate_DisplayName
            // and has no locale.
            variable.MethodDeclarationId = NodeId.Create(12546, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("CloseAndUpdate", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("TrustListType_CloseAndUpdate_DisplayName", string.Empty, "CloseAndUpdate");
            variable.NumericId = 1211U;
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            // Method nodes use reference type 47 here, while the argument properties use 46.
            variable.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // The method is marked callable, both in general and for the current user.
            variable.Executable = true;
            variable.UserExecutable = true;

            // The argument builders in this file compare their own parent with 1265 and 1350, but
            // here their parent is this method node, whose id is 1301, 1386 or 1211 and so never
            // matches. For that reason the method chooses a registrar-specific builder from its
            // own parent id instead of leaving that choice to the argument builder.
            if (forInstance && (parent != null))
            {
                if (Opc.Ua.NodeId.Equals(parent.NodeId, NodeId.Create(1265, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    copy.CreateOrReplaceInputArguments(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_TicketAuthorities_CloseAndUpdate_InputArguments(context, copy, true));
                }
                else if (Opc.Ua.NodeId.Equals(parent.NodeId, NodeId.Create(1350, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    copy.CreateOrReplaceInputArguments(context, (BaseInstanceState)CreateDeviceRegistrar_Administration_TicketAuthorities_CloseAndUpdate_InputArguments(context, copy, true));
                }
                else
                {
                    // For any other parent, this file's builder runs with forInstance true: the
                    // argument node keeps type id 1212 and gets no modelling rule.
                    copy.CreateOrReplaceInputArguments(context, (BaseInstanceState)CreateDeviceRegistrarAdminType_TicketAuthorities_CloseAndUpdate_InputArguments(context, copy, true));
                }
            }
            else
            {
                // This path is reached when forInstance is false, or when forInstance is true and
                // the parent is null. Because forInstance is passed through, only the type-level
                // path puts the Mandatory rule on the argument node.
                copy.CreateOrReplaceInputArguments(context, (BaseInstanceState)CreateDeviceRegistrarAdminType_TicketAuthorities_CloseAndUpdate_InputArguments(context, copy, forInstance));
            }
 
            // The output-argument property is chosen by the same three-way test on the method's
            // parent.
            if (forInstance && (parent != null))
            {
                if (Opc.Ua.NodeId.Equals(parent.NodeId, NodeId.Create(1265, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    copy.CreateOrReplaceOutputArguments(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_TicketAuthorities_CloseAndUpdate_OutputArguments(context, copy, true));
                }
                else if (Opc.Ua.NodeId.Equals(parent.NodeId, NodeId.Create(1350, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    copy.CreateOrReplaceOutputArguments(context, (BaseInstanceState)CreateDeviceRegistrar_Administration_TicketAuthorities_CloseAndUpdate_OutputArguments(context, copy, true));
                }
                else
                {
                    // For an unrecognised parent, the output property keeps type id 1213 and gets
                    // no modelling rule.
                    copy.CreateOrReplaceOutputArguments(context, (BaseInstanceState)CreateDeviceRegistrarAdminType_TicketAuthorities_CloseAndUpdate_OutputArguments(context, copy, true));
                }
            }
            else
            {
                copy.CreateOrReplaceOutputArguments(context, (BaseInstanceState)CreateDeviceRegistrarAdminType_TicketAuthorities_CloseAndUpdate_OutputArguments(context, copy, forInstance));
            }
 
            // The rule is set on the method after both argument children are attached, and only
            // for type-level builds.
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return copy;
        }

        /// <summary>
        /// Returns the CloseAndUpdate InputArguments property, with one scalar FileHandle argument.
        /// The type id is 1212; under parent 1265 it becomes 1302 and under parent 1350 it becomes
        /// 1387.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarAdminType_TicketAuthorities_CloseAndUpdate_InputArguments(this ISystemContext context,NodeState parent,bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> copy = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            NodeState node = copy;
            BaseVariableState variable = copy;

            node.SymbolicName = "InputArguments";
            node.NodeId = NodeId.Create(1212, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);

            // These branches can only match when the caller passes a 1265 or 1350 node directly as
            // parent, not the CloseAndUpdate method node.
            if (forInstance && (parent != null))
            {
                if (Opc.Ua.NodeId.Equals(parent.NodeId, NodeId.Create(1265, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1302, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (Opc.Ua.NodeId.Equals(parent.NodeId, NodeId.Create(1350, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1387, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }

            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // NumericId 1212 does not change, whatever NodeId was picked above.
            variable.NumericId = 1212U;
            node.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = 1;
            // The length of one matches the single FileHandle entry below.
            variable.ArrayDimensions = new uint[]{1U};
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0D;
            variable.Historizing = false;

            var value = new Argument();
            // This FileHandle uses the same data type id, 7, as the handle that OpenWithMasks
            // returns.
            value.Name = "FileHandle";
            value.DataType = NodeId.Create(7, "http://opcfoundation.org/UA/", context.NamespaceUris);
            value.ValueRank = -1;
            value.ArrayDimensions = default;
            value.Description = LocalizedText.Null;

            // The list is wrapped as a structure Variant and can only be read, like the other
            // argument lists.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new[] { value }));

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return copy;
        }

        /// <summary>
        /// Returns the CloseAndUpdate OutputArguments property, with one scalar
        /// ApplyChangesRequired result. The type id is 1213; under parent 1265 it becomes 1303 and
        /// under parent 1350 it becomes 1388.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarAdminType_TicketAuthorities_CloseAndUpdate_OutputArguments(this ISystemContext context,NodeState parent,bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> copy = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            NodeState node = copy;
            BaseVariableState variable = copy;

            node.SymbolicName = "OutputArguments";
            node.NodeId = NodeId.Create(1213, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);

            // The instance id is chosen as in the other builders; any other parent keeps 1213.
            if (forInstance && (parent != null))
            {
                if (Opc.Ua.NodeId.Equals(parent.NodeId, NodeId.Create(1265, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1303, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (Opc.Ua.NodeId.Equals(parent.NodeId, NodeId.Create(1350, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1388, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }

            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1213U;
            node.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = 1;
            // The length of one matches the single ApplyChangesRequired entry.
            variable.ArrayDimensions = new uint[]{1U};
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0D;
            variable.Historizing = false;

            var value = new Argument();
            value.Name = "ApplyChangesRequired";
            // ApplyChangesRequired uses standard data type id 1, the same id that the certificate
            // builders below give IsTrustedCertificate.
            value.DataType = NodeId.Create(1, "http://opcfoundation.org/UA/", context.NamespaceUris);
            value.ValueRank = -1;
            value.ArrayDimensions = default;
            value.Description = LocalizedText.Null;

            // The one-element list becomes the read-only value of the output property.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new[] { value }));

            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return copy;
        }

        /// <summary>
        /// Returns the AddCertificate method node. The builder attaches only an InputArguments
        /// property; no output-argument property is created here. The type id is 1214; under parent
        /// 1265 it becomes 1304 and under parent 1350 it becomes 1389.
        /// </summary>
        internal static AddCertificateMethodState CreateDeviceRegistrarAdminType_TicketAuthorities_AddCertificate(this ISystemContext context,NodeState parent,bool forInstance = false)
        {
            AddCertificateMethodState copy = new AddCertificateMethodState(parent);
            NodeState node = copy;
            MethodState variable = copy;

            node.SymbolicName = "AddCertificate";
            // This id is kept unless forInstance is true and the parent is 1265 or 1350.
            node.NodeId = NodeId.Create(1214, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);

            if (forInstance && (parent != null))
            {
                if (Opc.Ua.NodeId.Equals(parent.NodeId, NodeId.Create(1265, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1304, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (Opc.Ua.NodeId.Equals(parent.NodeId, NodeId.Create(1350, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1389, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }

            // The method is linked to standard-namespace declaration 12548, and its display name
            // uses the key TrustListType_AddCertificate_DisplayName.
            variable.MethodDeclarationId = NodeId.Create(12548, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("AddCertificate", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("TrustListType_AddCertificate_DisplayName", string.Empty, "AddCertificate");
            variable.NumericId = 1214U;
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            // Like CloseAndUpdate, this method is attached with reference type 47 and marked
            // callable for all callers and for the current user.
            variable.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.Executable = true;
            variable.UserExecutable = true;

            // The argument builder is chosen from the method's own parent, for the same reason as
            // in CloseAndUpdate: under this method, the argument builder's own parent test cannot
            // match.
            if (forInstance && (parent != null))
            {
                if (Opc.Ua.NodeId.Equals(parent.NodeId, NodeId.Create(1265, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    copy.CreateOrReplaceInputArguments(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_TicketAuthorities_AddCertificate_InputArguments(context, copy, true));
                }
                else if (Opc.Ua.NodeId.Equals(parent.NodeId, NodeId.Create(1350, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    copy.CreateOrReplaceInputArguments(context, (BaseInstanceState)CreateDeviceRegistrar_Administration_TicketAuthorities_AddCertificate_InputArguments(context, copy, true));
                }
                else
                {
                    copy.CreateOrReplaceInputArguments(context, (BaseInstanceState)CreateDeviceRegistrarAdminType_TicketAuthorities_AddCertificate_InputArguments(context, copy, true));
                }
            }
            else
            {
                // When forInstance is false or the parent is null, this file's builder runs and
                // receives forInstance unchanged.
                copy.CreateOrReplaceInputArguments(context, (BaseInstanceState)CreateDeviceRegistrarAdminType_TicketAuthorities_AddCertificate_InputArguments(context, copy, forInstance));
            }
  
            // Only a type-level AddCertificate gets the Mandatory rule.
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return copy;
        }

        /// <summary>
        /// Returns the AddCertificate InputArguments property with two scalar arguments,
        /// Certificate and IsTrustedCertificate. The type id is 1215; under parent 1265 it becomes
        /// 1305 and under parent 1350 it becomes 1390.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarAdminType_TicketAuthorities_AddCertificate_InputArguments(this ISystemContext context,NodeState parent,bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> copy = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            NodeState node = copy;
            BaseVariableState variable = copy;

            node.SymbolicName = "InputArguments";
            // The default id holds for type-level builds and for any unrecognised or null parent.
            node.NodeId = NodeId.Create(1215, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);

            if (forInstance && (parent != null))
            {
                if (Opc.Ua.NodeId.Equals(parent.NodeId, NodeId.Create(1265, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1305, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (Opc.Ua.NodeId.Equals(parent.NodeId, NodeId.Create(1350, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1390, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }

            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1215U;
            node.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = 1;
            // Dimension {2} matches the two entries below. Their order in the array is the
            // positional order in which callers pass the parameters.
            variable.ArrayDimensions = new uint[]{2};
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0D;
            variable.Historizing = false;

            var value1 = new Argument();
            value1.Name = "Certificate";
            // Certificate uses standard data type id 15, and IsTrustedCertificate uses id 1. Both
            // are scalars with no description.
            value1.DataType = NodeId.Create(15, "http://opcfoundation.org/UA/", context.NamespaceUris);
            value1.ValueRank = -1;
            value1.ArrayDimensions = default;
            value1.Description = LocalizedText.Null;

            var value2 = new Argument();
            value2.Name = "IsTrustedCertificate";
            value2.DataType = NodeId.Create(1, "http://opcfoundation.org/UA/", context.NamespaceUris);
            value2.ValueRank = -1;
            value2.ArrayDimensions = default;
            value2.Description = LocalizedText.Null;

            // Both descriptors go into one array, first value1 and then value2, which is wrapped
            // as the property's read-only value.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new[] { value1, value2 }));

            if (!forInstance)
            {
                // The Mandatory rule is applied only when the property is built as a type-level
                // declaration.
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return copy;
        }

        /// <summary>
        /// Returns the RemoveCertificate method node. Like AddCertificate, it gets only an
        /// InputArguments property. The type id is 1216; under parent 1265 it becomes 1306 and
        /// under parent 1350 it becomes 1391.
        /// </summary>
        internal static RemoveCertificateMethodState CreateDeviceRegistrarAdminType_TicketAuthorities_RemoveCertificate(this ISystemContext context,NodeState parent,bool forInstance = false)
        {
            RemoveCertificateMethodState copy = new RemoveCertificateMethodState(parent);
            NodeState node = copy;
            MethodState variable = copy;

            node.SymbolicName = "RemoveCertificate";
            // The same instance-id rule applies; any other parent leaves 1216.
            node.NodeId = NodeId.Create(1216, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);

            if (forInstance && (parent != null))
            {
                if (Opc.Ua.NodeId.Equals(parent.NodeId, NodeId.Create(1265, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1306, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (Opc.Ua.NodeId.Equals(parent.NodeId, NodeId.Create(1350, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1391, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }

            // The method is linked to standard-namespace declaration 12550, and its display name
            // uses the key TrustListType_RemoveCertificate_DisplayName.
            variable.MethodDeclarationId = NodeId.Create(12550, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("RemoveCertificate", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("TrustListType_RemoveCertificate_DisplayName", string.Empty, "RemoveCertificate");
            variable.NumericId = 1216U;
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.Executable = true;
            variable.UserExecutable = true;

            // The same three-way choice of argument builder is made, based on this method's
            // parent.
            if (forInstance && (parent != null))
            {
                if (Opc.Ua.NodeId.Equals(parent.NodeId, NodeId.Create(1265, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    copy.CreateOrReplaceInputArguments(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_TicketAuthorities_RemoveCertificate_InputArguments(context, copy, true));
                }
                else if (Opc.Ua.NodeId.Equals(parent.NodeId, NodeId.Create(1350, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    copy.CreateOrReplaceInputArguments(context, (BaseInstanceState)CreateDeviceRegistrar_Administration_TicketAuthorities_RemoveCertificate_InputArguments(context, copy, true));
                }
                else
                {
                    copy.CreateOrReplaceInputArguments(context, (BaseInstanceState)CreateDeviceRegistrarAdminType_TicketAuthorities_RemoveCertificate_InputArguments(context, copy, true));
                }
            }
            else
            {
                // Type-level or parentless builds use this file's builder and pass forInstance
                // through.
                copy.CreateOrReplaceInputArguments(context, (BaseInstanceState)CreateDeviceRegistrarAdminType_TicketAuthorities_RemoveCertificate_InputArguments(context, copy, forInstance));
            }
 
            // Only a type-level RemoveCertificate gets the Mandatory rule.
            if (!forInstance)
            {
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return copy;
        }

        /// <summary>
        /// Returns the RemoveCertificate InputArguments property with two scalar arguments,
        /// Thumbprint and IsTrustedCertificate. The type id is 1217; under parent 1265 it becomes
        /// 1307 and under parent 1350 it becomes 1392.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarAdminType_TicketAuthorities_RemoveCertificate_InputArguments(this ISystemContext context,NodeState parent,bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> copy = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            NodeState node = copy;
            BaseVariableState variable = copy;

            node.SymbolicName = "InputArguments";
            // The type id stays unless forInstance is true and the parent is one of the two
            // registrar nodes.
            node.NodeId = NodeId.Create(1217, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);

            if (forInstance && (parent != null))
            {
                if (Opc.Ua.NodeId.Equals(parent.NodeId, NodeId.Create(1265, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1307, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (Opc.Ua.NodeId.Equals(parent.NodeId, NodeId.Create(1350, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1392, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }

            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NumericId = 1217U;
            node.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = 1;
            // Dimension {2} matches the two entries, and callers pass them in that order.
            variable.ArrayDimensions = new uint[]{2};
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0D;
            variable.Historizing = false;

            var value1 = new Argument();
            value1.Name = "Thumbprint";
            // Thumbprint uses standard data type id 12, unlike AddCertificate, whose first
            // argument uses id 15. IsTrustedCertificate keeps id 1.
            value1.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
            value1.ValueRank = -1;
            value1.ArrayDimensions = default;
            value1.Description = LocalizedText.Null;

            var value2 = new Argument();
            value2.Name = "IsTrustedCertificate";
            value2.DataType = NodeId.Create(1, "http://opcfoundation.org/UA/", context.NamespaceUris);
            value2.ValueRank = -1;
            value2.ArrayDimensions = default;
            value2.Description = LocalizedText.Null;

            // The two-entry list becomes the property's read-only value.
            variable.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new[] { value1, value2 }));

            if (!forInstance)
            {
                // Only a type-level declaration carries the Mandatory modelling rule.
                variable.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return copy;
        }

    }
}
