/*
 * Builds the address-space nodes for four certificate-list methods on one parent object, plus one
 * method type's input arguments, each as a PropertyState or MethodState with a fixed numeric
 * NodeId in the Onboarding namespace. Every builder first assigns a default id. On instance builds
 * it swaps in a per-instance id when the parent's NodeId is 1265 or 1350. Method builders then
 * call the argument builders, passing the new method node as parent, so a method's NodeId is
 * settled before its arguments are built. Type-level builds (forInstance false) mark each node
 * with the Mandatory modelling rule. Namespace indexes are looked up through context.NamespaceUris
 * on every call, and nothing is cached between calls.
 */
using System;
using Opc.Ua;
using Opc.Ua.Onboarding;

#pragma warning disable 1591

namespace Opc.Ua.Onboarding
{
    #region Helper Functions
    /// <summary>
    /// Helper functions for adding nodes to the address space.
    /// </summary>
    public static partial class OpcUaOnboardingExtensions
    {
        #region OpcUaOnboardingExtensions formDeviceRegistrarDeviceIdentityAuthoritiesOutputArguments
        /// <summary>
        /// Creates a new PropertyState.
        /// </summary>
        /// <param name="context">The context to create the new PropertyState in.</param>
        /// <param name="parent">The parent to create the new PropertyState in.</param>
        /// <param name="forInstance">Indicates whether the context is for the node instance and not its default type.</param>
        /// <returns>A new PropertyState.</returns>
        internal static global::Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>> CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_OpenWithMasks_OutputArguments(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
        {
            // Creates the property bound to parent, with its value typed as an array of Argument
            // structures; parent may be null, and the remap block below checks for that before
            // reading parent.NodeId.
            global::Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>> node = global::Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>>.With<global::Opc.Ua.StructureBuilder<global::Opc.Ua.Argument>>(parent);
            node.SymbolicName = "OutputArguments";
            // Default id 1246 is the declaration id. It is resolved against context.NamespaceUris,
            // so the namespace index in the resulting NodeId depends on that server's namespace
            // table rather than being fixed.
            node.NodeId = global::Opc.Ua.NodeId.Create(1246u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // Remapping happens only on instance builds with a non-null parent. Example:
            // forInstance true and parent id 1265 gives 1336; parent id 1350 gives 1421; any other
            // parent, a null parent or a type build keeps 1246.
            if (forInstance && parent != null)
            {
                // Equality compares the whole NodeId, namespace index included, so the parent must
                // carry the Onboarding namespace index resolved from the same table.
                if (parent.NodeId.Equals(global::Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = global::Opc.Ua.NodeId.Create(1336u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(global::Opc.Ua.NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = global::Opc.Ua.NodeId.Create(1421u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            // Declares the node as a standard Property variable, matching the HasProperty
            // reference set below.
            node.TypeDefinitionId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // NumericId stays 1246 even when NodeId was remapped above, so it always names the
            // declaration, not the particular instance.
            node.NumericId = 1246u;
            // The browse name sits in the core namespace; GetIndexOrAppend adds that URI to the
            // table if it is absent, so the index is always valid.
            node.BrowseName = new global::Opc.Ua.QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
            // No resource key and no locale, only the default text, so the display name is the
            // same in every locale.
            node.DisplayName = new global::Opc.Ua.LocalizedText(string.Empty, string.Empty, "OutputArguments");
            // Both write masks are None, so no attribute of this node is marked writable for any
            // client.
            node.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
            node.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
            // The parent links to this node with HasProperty, the reference used for a method's
            // argument lists.
            node.ReferenceTypeId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);

            node.DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.Argument, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // ValueRank 1 with ArrayDimensions {1} declares a one-dimensional array of length 1,
            // which matches the single Argument stored below. Keep the two in step if arguments
            // are added or removed.
            node.ValueRank = 1;
            node.ArrayDimensions = new uint[] { 1 };
            // The value can be read but not written, and the property is not historized; the
            // argument list is fixed when the node is built.
            node.AccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
            node.UserAccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;

            // The value is one scalar UInt32 argument named FileHandle, with no array dimensions
            // and a null description; it is the only value this output list describes.
            node.WrappedValue = global::Opc.Ua.Variant.FromStructure(new global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>(new global::Opc.Ua.Argument[] {
                    new global::Opc.Ua.Argument() { Name = "FileHandle", DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.UInt32, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = global::Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default(global::Opc.Ua.ArrayOf<uint>), Description = global::Opc.Ua.LocalizedText.Null }
            }));

            // Only type-level builds get the Mandatory modelling rule. Instance nodes leave
            // ModellingRuleId unset, because modelling rules apply to declarations and not to
            // instances.
            if (!forInstance)
            {
                node.ModellingRuleId = global::Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }
        #endregion

        #region OpcUaOnboardingExtensions formDeviceRegistrarDeviceIdentityAuthoritiesCloseAndUpdate
        /// <summary>
        /// Creates a new MethodState.
        /// </summary>
        /// <param name="context">The context to create the new MethodState in.</param>
        /// <param name="parent">The parent to create the new MethodState in.</param>
        /// <param name="forInstance">Indicates whether the context is for the node instance and not its default type.</param>
        /// <returns>A new MethodState.</returns>
        internal static global::Opc.Ua.CloseAndUpdateMethodState CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_CloseAndUpdate(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
        {
            // Creates the method node under parent. The argument builders below receive this node,
            // not parent, as their own parent.
            global::Opc.Ua.CloseAndUpdateMethodState node = new global::Opc.Ua.CloseAndUpdateMethodState(parent);
            node.SymbolicName = "CloseAndUpdate";
            // Default id 1247. On instance builds it becomes 1337 for parent 1265 or 1422 for
            // parent 1350. This must run before the argument builders, because they read the
            // parent's NodeId.
            node.NodeId = global::Opc.Ua.NodeId.Create(1247u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                // The same two parent ids are tested again below to choose the argument builders,
                // so a new instance parent has to be added to all three blocks together.
                if (parent.NodeId.Equals(global::Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = global::Opc.Ua.NodeId.Create(1337u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(global::Opc.Ua.NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = global::Opc.Ua.NodeId.Create(1422u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            // MethodDeclarationId points at the core CloseAndUpdate method of TrustListType, while
            // the node's own NodeId stays in the Onboarding namespace.
            node.MethodDeclarationId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.Methods.TrustListType_CloseAndUpdate, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.BrowseName = new global::Opc.Ua.QualifiedName("CloseAndUpdate", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
            // Unlike the argument properties, the display name carries a resource key as well as
            // the default text, so a localized table can replace the text.
            node.DisplayName = new global::Opc.Ua.LocalizedText("TrustListType_CloseAndUpdate_DisplayName", string.Empty, "CloseAndUpdate");
            // NumericId stays 1247 even when NodeId was remapped, so it identifies the
            // declaration.
            node.NumericId = 1247u;
            node.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
            node.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
            // HasComponent is the reference from an object to its methods, unlike the HasProperty
            // used for the arguments.
            node.ReferenceTypeId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.ReferenceTypes.HasComponent, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // Both flags are true, so the method is marked callable as built.
            node.Executable = true;
            node.UserExecutable = true;
            // Chooses the input-argument builder. Parent 1265 uses the
            // CreateDeviceRegistrarType_Administration builder, parent 1350 uses the
            // CreateDeviceRegistrar_Administration builder, and any other non-null parent uses
            // this file's builder with forInstance true. A null parent or a type build falls to
            // the branch below.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(global::Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_CloseAndUpdate_InputArguments(context, node, true));
                }
                else if (parent.NodeId.Equals(global::Opc.Ua.NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_CloseAndUpdate_InputArguments(context, node, true));
                }
                else
                {
                    node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_CloseAndUpdate_InputArguments(context, node, true));
                }
            }
            else
            {
                // forInstance is passed through unchanged. For a type build this gives an
                // InputArguments property with id 1248 and the Mandatory rule; for an instance
                // build with a null parent it is built as an instance, still with this method node
                // as its parent.
                node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_CloseAndUpdate_InputArguments(context, node, forInstance));
            }
            // The same three-way choice for output arguments. The fallback is the builder below
            // with default id 1249, so inputs and outputs always come from matching sources.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(global::Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_CloseAndUpdate_OutputArguments(context, node, true));
                }
                else if (parent.NodeId.Equals(global::Opc.Ua.NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_CloseAndUpdate_OutputArguments(context, node, true));
                }
                else
                {
                    node.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_CloseAndUpdate_OutputArguments(context, node, true));
                }
            }
            else
            {
                // For a type build the output arguments get id 1249 and the Mandatory rule, like
                // the input arguments above.
                node.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_CloseAndUpdate_OutputArguments(context, node, forInstance));
            }
            // The rule is set last, after the children are attached; only type builds get it, for
            // the same reason as on the argument properties.
            if (!forInstance)
            {
                node.ModellingRuleId = global::Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }
        #endregion

        #region OpcUaOnboardingExtensions formDeviceRegistrarDeviceIdentityAuthoritiesCloseAndUpdateInputArguments
        /// <summary>
        /// Creates a new PropertyState.
        /// </summary>
        /// <param name="context">The context to create the new PropertyState in.</param>
        /// <param name="parent">The parent to create the new PropertyState in.</param>
        /// <param name="forInstance">Indicates whether the context is for the node instance and not its default type.</param>
        /// <returns>A new PropertyState.</returns>
        internal static global::Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>> CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_CloseAndUpdate_InputArguments(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
        {
            // Builds the input-argument list for the close-and-update method, normally called with
            // that method node as parent.
            global::Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>> node = global::Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>>.With<global::Opc.Ua.StructureBuilder<global::Opc.Ua.Argument>>(parent);
            node.SymbolicName = "InputArguments";
            // Default id 1248. It becomes 1338 or 1423 only when the parent passed in has NodeId
            // 1265 or 1350.
            node.NodeId = global::Opc.Ua.NodeId.Create(1248u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // When called from CloseAndUpdate, the parent compared here is the method node itself,
            // so the result depends on the id that method received.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(global::Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = global::Opc.Ua.NodeId.Create(1338u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(global::Opc.Ua.NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = global::Opc.Ua.NodeId.Create(1423u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            node.TypeDefinitionId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // NumericId stays 1248 whatever NodeId became.
            node.NumericId = 1248u;
            node.BrowseName = new global::Opc.Ua.QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new global::Opc.Ua.LocalizedText(string.Empty, string.Empty, "InputArguments");
            node.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
            node.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
            node.ReferenceTypeId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);

            node.DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.Argument, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.ValueRank = 1;
            // Declared length 1 matches the single FileHandle argument below.
            node.ArrayDimensions = new uint[] { 1 };
            node.AccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
            node.UserAccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;

            // The one input is a scalar UInt32 FileHandle, the same shape as the OpenWithMasks
            // output above.
            node.WrappedValue = global::Opc.Ua.Variant.FromStructure(new global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>(new global::Opc.Ua.Argument[] {
                    new global::Opc.Ua.Argument() { Name = "FileHandle", DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.UInt32, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = global::Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default(global::Opc.Ua.ArrayOf<uint>), Description = global::Opc.Ua.LocalizedText.Null }
            }));

            // The Mandatory rule is set only for type-level builds; instance builds leave
            // ModellingRuleId unset.
            if (!forInstance)
            {
                node.ModellingRuleId = global::Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }
        #endregion

        #region OpcUaOnboardingExtensions formDeviceRegistrarDeviceIdentityAuthoritiesCloseAndUpdateOutputArguments
        /// <summary>
        /// Creates a new PropertyState.
        /// </summary>
        /// <param name="context">The context to create the new PropertyState in.</param>
        /// <param name="parent">The parent to create the new PropertyState in.</param>
        /// <param name="forInstance">Indicates whether the context is for the node instance and not its default type.</param>
        /// <returns>A new PropertyState.</returns>
        internal static global::Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>> CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_CloseAndUpdate_OutputArguments(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
        {
            // Builds the output-argument list for the close-and-update method.
            global::Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>> node = global::Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>>.With<global::Opc.Ua.StructureBuilder<global::Opc.Ua.Argument>>(parent);
            node.SymbolicName = "OutputArguments";
            // Default id 1249. It becomes 1339 for parent 1265 or 1424 for parent 1350, on
            // instance builds only.
            node.NodeId = global::Opc.Ua.NodeId.Create(1249u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(global::Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = global::Opc.Ua.NodeId.Create(1339u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(global::Opc.Ua.NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = global::Opc.Ua.NodeId.Create(1424u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            node.TypeDefinitionId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // NumericId stays 1249 even when the NodeId is per-instance.
            node.NumericId = 1249u;
            node.BrowseName = new global::Opc.Ua.QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new global::Opc.Ua.LocalizedText(string.Empty, string.Empty, "OutputArguments");
            node.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
            node.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
            node.ReferenceTypeId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);

            node.DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.Argument, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.ValueRank = 1;
            // Declared length 1 matches the single output argument.
            node.ArrayDimensions = new uint[] { 1 };
            node.AccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
            node.UserAccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;

            // The one output is a scalar Boolean named ApplyChangesRequired.
            node.WrappedValue = global::Opc.Ua.Variant.FromStructure(new global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>(new global::Opc.Ua.Argument[] {
                    new global::Opc.Ua.Argument() { Name = "ApplyChangesRequired", DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.Boolean, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = global::Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default(global::Opc.Ua.ArrayOf<uint>), Description = global::Opc.Ua.LocalizedText.Null }
            }));

            // Type builds get the Mandatory rule; instance builds leave it unset.
            if (!forInstance)
            {
                node.ModellingRuleId = global::Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }
        #endregion

        #region OpcUaOnboardingExtensions formDeviceRegistrarDeviceIdentityAuthoritiesAddCertificate
        /// <summary>
        /// Creates a new MethodState.
        /// </summary>
        /// <param name="context">The context to create the new MethodState in.</param>
        /// <param name="parent">The parent to create the new MethodState in.</param>
        /// <param name="forInstance">Indicates whether the context is for the node instance and not its default type.</param>
        /// <returns>A new MethodState.</returns>
        internal static global::Opc.Ua.AddCertificateMethodState CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_AddCertificate(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
        {
            // Creates the add-certificate method node. Its argument builder below receives this
            // node as parent.
            global::Opc.Ua.AddCertificateMethodState node = new global::Opc.Ua.AddCertificateMethodState(parent);
            node.SymbolicName = "AddCertificate";
            // Default id 1250. It becomes 1340 for parent 1265 or 1425 for parent 1350, and this
            // is settled before the argument builder reads it.
            node.NodeId = global::Opc.Ua.NodeId.Create(1250u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(global::Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = global::Opc.Ua.NodeId.Create(1340u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(global::Opc.Ua.NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = global::Opc.Ua.NodeId.Create(1425u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            // Declared as the core AddCertificate method of TrustListType.
            node.MethodDeclarationId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.Methods.TrustListType_AddCertificate, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.BrowseName = new global::Opc.Ua.QualifiedName("AddCertificate", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
            // The resource key and default text let the display name be localized.
            node.DisplayName = new global::Opc.Ua.LocalizedText("TrustListType_AddCertificate_DisplayName", string.Empty, "AddCertificate");
            // NumericId stays 1250 even after a remap.
            node.NumericId = 1250u;
            node.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
            node.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
            node.ReferenceTypeId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.ReferenceTypes.HasComponent, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.Executable = true;
            node.UserExecutable = true;
            // Only input arguments are attached. No output-argument property is built for this
            // method, unlike CloseAndUpdate.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(global::Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_AddCertificate_InputArguments(context, node, true));
                }
                else if (parent.NodeId.Equals(global::Opc.Ua.NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_AddCertificate_InputArguments(context, node, true));
                }
                else
                {
                    node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_AddCertificate_InputArguments(context, node, true));
                }
            }
            else
            {
                // A type build or a null parent passes forInstance through to this file's builder,
                // which produces id 1251.
                node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_AddCertificate_InputArguments(context, node, forInstance));
            }
            // Type builds get the Mandatory rule; instance builds leave it unset.
            if (!forInstance)
            {
                node.ModellingRuleId = global::Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }
        #endregion

        #region OpcUaOnboardingExtensions formDeviceRegistrarDeviceIdentityAuthoritiesAddCertificateInputArguments
        /// <summary>
        /// Creates a new PropertyState.
        /// </summary>
        /// <param name="context">The context to create the new PropertyState in.</param>
        /// <param name="parent">The parent to create the new PropertyState in.</param>
        /// <param name="forInstance">Indicates whether the context is for the node instance and not its default type.</param>
        /// <returns>A new PropertyState.</returns>
        internal static global::Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>> CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_AddCertificate_InputArguments(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
        {
            // Builds the two-entry input list for the add-certificate method.
            global::Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>> node = global::Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>>.With<global::Opc.Ua.StructureBuilder<global::Opc.Ua.Argument>>(parent);
            node.SymbolicName = "InputArguments";
            // Default id 1251. It becomes 1341 for parent 1265 or 1426 for parent 1350.
            node.NodeId = global::Opc.Ua.NodeId.Create(1251u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(global::Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = global::Opc.Ua.NodeId.Create(1341u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(global::Opc.Ua.NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = global::Opc.Ua.NodeId.Create(1426u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            node.TypeDefinitionId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // NumericId stays 1251 whatever NodeId became.
            node.NumericId = 1251u;
            node.BrowseName = new global::Opc.Ua.QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new global::Opc.Ua.LocalizedText(string.Empty, string.Empty, "InputArguments");
            node.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
            node.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
            node.ReferenceTypeId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);

            node.DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.Argument, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.ValueRank = 1;
            // Declared length 2 matches the two arguments below; update both together.
            node.ArrayDimensions = new uint[] { 2 };
            node.AccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
            node.UserAccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;

            // A ByteString Certificate followed by a Boolean IsTrustedCertificate, both scalar.
            // Call inputs are positional, so this order is what callers must follow.
            node.WrappedValue = global::Opc.Ua.Variant.FromStructure(new global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>(new global::Opc.Ua.Argument[] {
                    new global::Opc.Ua.Argument() { Name = "Certificate", DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.ByteString, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = global::Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default(global::Opc.Ua.ArrayOf<uint>), Description = global::Opc.Ua.LocalizedText.Null },
                    new global::Opc.Ua.Argument() { Name = "IsTrustedCertificate", DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.Boolean, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = global::Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default(global::Opc.Ua.ArrayOf<uint>), Description = global::Opc.Ua.LocalizedText.Null }
            }));

            // Type builds get the Mandatory rule; instance builds leave it unset.
            if (!forInstance)
            {
                node.ModellingRuleId = global::Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }
        #endregion

        #region OpcUaOnboardingExtensions formDeviceRegistrarDeviceIdentityAuthoritiesRemoveCertificate
        /// <summary>
        /// Creates a new MethodState.
        /// </summary>
        /// <param name="context">The context to create the new MethodState in.</param>
        /// <param name="parent">The parent to create the new MethodState in.</param>
        /// <param name="forInstance">Indicates whether the context is for the node instance and not its default type.</param>
        /// <returns>A new MethodState.</returns>
        internal static global::Opc.Ua.RemoveCertificateMethodState CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_RemoveCertificate(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
        {
            // Creates the remove-certificate method node in the same way as AddCertificate.
            global::Opc.Ua.RemoveCertificateMethodState node = new global::Opc.Ua.RemoveCertificateMethodState(parent);
            node.SymbolicName = "RemoveCertificate";
            // Default id 1252. It becomes 1342 for parent 1265 or 1427 for parent 1350.
            node.NodeId = global::Opc.Ua.NodeId.Create(1252u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(global::Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = global::Opc.Ua.NodeId.Create(1342u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(global::Opc.Ua.NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = global::Opc.Ua.NodeId.Create(1427u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            // Declared as the core RemoveCertificate method of TrustListType.
            node.MethodDeclarationId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.Methods.TrustListType_RemoveCertificate, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.BrowseName = new global::Opc.Ua.QualifiedName("RemoveCertificate", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new global::Opc.Ua.LocalizedText("TrustListType_RemoveCertificate_DisplayName", string.Empty, "RemoveCertificate");
            // NumericId stays 1252 even after a remap.
            node.NumericId = 1252u;
            node.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
            node.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
            node.ReferenceTypeId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.ReferenceTypes.HasComponent, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.Executable = true;
            node.UserExecutable = true;
            // Only input arguments are attached here, so no output-argument property is built.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(global::Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_RemoveCertificate_InputArguments(context, node, true));
                }
                else if (parent.NodeId.Equals(global::Opc.Ua.NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_RemoveCertificate_InputArguments(context, node, true));
                }
                else
                {
                    node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_RemoveCertificate_InputArguments(context, node, true));
                }
            }
            else
            {
                // The fallback builder produces id 1253, with the Mandatory rule on type builds.
                node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_RemoveCertificate_InputArguments(context, node, forInstance));
            }
            // Type builds get the Mandatory rule; instance builds leave it unset.
            if (!forInstance)
            {
                node.ModellingRuleId = global::Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }
        #endregion

        #region OpcUaOnboardingExtensions formDeviceRegistrarDeviceIdentityAuthoritiesRemoveCertificateInputArguments
        /// <summary>
        /// Creates a new PropertyState.
        /// </summary>
        /// <param name="context">The context to create the new PropertyState in.</param>
        /// <param name="parent">The parent to create the new PropertyState in.</param>
        /// <param name="forInstance">Indicates whether the context is for the node instance and not its default type.</param>
        /// <returns>A new PropertyState.</returns>
        internal static global::Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>> CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_RemoveCertificate_InputArguments(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
        {
            // Builds the two-entry input list for the remove-certificate method.
            global::Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>> node = global::Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>>.With<global::Opc.Ua.StructureBuilder<global::Opc.Ua.Argument>>(parent);
            node.SymbolicName = "InputArguments";
            // Default id 1253. It becomes 1343 for parent 1265 or 1428 for parent 1350.
            node.NodeId = global::Opc.Ua.NodeId.Create(1253u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(global::Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = global::Opc.Ua.NodeId.Create(1343u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(global::Opc.Ua.NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = global::Opc.Ua.NodeId.Create(1428u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            node.TypeDefinitionId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // NumericId stays 1253 whatever NodeId became.
            node.NumericId = 1253u;
            node.BrowseName = new global::Opc.Ua.QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new global::Opc.Ua.LocalizedText(string.Empty, string.Empty, "InputArguments");
            node.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
            node.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
            node.ReferenceTypeId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);

            node.DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.Argument, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.ValueRank = 1;
            // Declared length 2 matches the two arguments below.
            node.ArrayDimensions = new uint[] { 2 };
            node.AccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
            node.UserAccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;

            // A String Thumbprint and a Boolean IsTrustedCertificate. It mirrors AddCertificate,
            // but the certificate is named by a string instead of passed as bytes.
            node.WrappedValue = global::Opc.Ua.Variant.FromStructure(new global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>(new global::Opc.Ua.Argument[] {
                    new global::Opc.Ua.Argument() { Name = "Thumbprint", DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.String, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = global::Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default(global::Opc.Ua.ArrayOf<uint>), Description = global::Opc.Ua.LocalizedText.Null },
                    new global::Opc.Ua.Argument() { Name = "IsTrustedCertificate", DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.Boolean, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = global::Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default(global::Opc.Ua.ArrayOf<uint>), Description = global::Opc.Ua.LocalizedText.Null }
            }));

            // Type builds get the Mandatory rule; instance builds leave it unset.
            if (!forInstance)
            {
                node.ModellingRuleId = global::Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }
        #endregion

        #region OpcUaOnboardingExtensions formProvideIdentitiesMethodType
        /// <summary>
        /// Creates a new PropertyState instance.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="forInstance">if set to <c>true</c> [for instance].</param>
        /// <returns>A new PropertyState instance</returns>
        internal static global::Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>> CreateProvideIdentitiesMethodType_InputArguments(this global::Opc.Ua.ISystemContext context, global::Opc.Ua.NodeState parent, bool forInstance = false)
        {
            // Unlike the builders above, there is no instance remap here. The NodeId is 1255
            // whatever the parent, and forInstance only decides the modelling rule.
            global::Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>> node = global::Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>>.With<global::Opc.Ua.StructureBuilder<global::Opc.Ua.Argument>>(parent);
            node.SymbolicName = "InputArguments";
            node.NodeId = global::Opc.Ua.NodeId.Create(1255u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            node.TypeDefinitionId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.VariableTypes.PropertyType, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // NumericId and NodeId are both 1255, because nothing here changes the NodeId.
            node.NumericId = 1255u;
            node.BrowseName = new global::Opc.Ua.QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new global::Opc.Ua.LocalizedText(string.Empty, string.Empty, "InputArguments");
            node.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
            node.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
            node.ReferenceTypeId = global::Opc.Ua.NodeId.Create(global::Opc.Ua.ReferenceTypes.HasProperty, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);

            node.DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.Argument, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.ValueRank = 1;
            // Declared length 3 matches the three arguments below.
            node.ArrayDimensions = new uint[] { 3 };
            node.AccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
            node.UserAccessLevel = global::Opc.Ua.AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;

            // All three arguments are one-dimensional arrays with ArrayDimensions {0}, meaning the
            // length is not fixed. The first two hold ByteString items, and the third's data type
            // is given by the raw numeric id 25726 in the core namespace rather than by a named
            // constant.
            node.WrappedValue = global::Opc.Ua.Variant.FromStructure(new global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>(new global::Opc.Ua.Argument[] {
                new global::Opc.Ua.Argument() { Name = "Identities", DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.ByteString, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = global::Opc.Ua.ValueRanks.OneDimension, ArrayDimensions = new global::Opc.Ua.ArrayOf<uint>(new uint[] { 0 }), Description = global::Opc.Ua.LocalizedText.Null },
                new global::Opc.Ua.Argument() { Name = "Issuers", DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.ByteString, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = global::Opc.Ua.ValueRanks.OneDimension, ArrayDimensions = new global::Opc.Ua.ArrayOf<uint>(new uint[] { 0 }), Description = global::Opc.Ua.LocalizedText.Null },
                new global::Opc.Ua.Argument() { Name = "Tickets", DataType = global::Opc.Ua.NodeId.Create(25726u, global::Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = global::Opc.Ua.ValueRanks.OneDimension, ArrayDimensions = new global::Opc.Ua.ArrayOf<uint>(new uint[] { 0 }), Description = global::Opc.Ua.LocalizedText.Null }
            }));

            // Type builds get the Mandatory rule; instance builds leave ModellingRuleId unset.
            if (!forInstance)
            {
                node.ModellingRuleId = global::Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }
        #endregion
    }
    #endregion
}
#pragma warning restore 1591
