/*
 * Builds the OPC UA node-state objects for part of the device registrar's administration model. It
 * covers the TicketAuthorities CloseAndUpdate argument lists, the TicketAuthorities AddCertificate
 * and RemoveCertificate methods with their input arguments, and the DeviceIdentityAuthorities
 * trust list with all of its file and certificate children. Every builder takes the system
 * context, a parent node and a forInstance flag. With false it produces a type-level declaration
 * that carries a modelling rule. With true it produces an instance, and that instance's node id is
 * swapped for a second id when the parent's id is 1344 in the Onboarding namespace. Composite
 * builders create each child with the new node as its parent, attach it through a CreateOrReplace
 * call, and pick the DeviceRegistrar_ or DeviceRegistrarType_ child builder by that same parent
 * test.
 */
#pragma warning disable 1591

using Opc.Ua.Export;

namespace Opc.Ua.Onboarding
{
    using System;
    using System.Collections.Immutable;
    using System.Xml.Serialization;
    using Opc.Ua;
    using Opc.Ua.Export;
    using Opc.Ua.Security.Certificates;

    public static partial class OpcUaOnboardingExtensions
    {
        /// <summary>
        /// Builds the InputArguments property of the TicketAuthorities CloseAndUpdate method, a
        /// property whose value lists one argument, FileHandle. With forInstance false it returns a
        /// type-level node with id 1302 and a modelling rule. With true it returns an instance
        /// node, renumbered to 1387 only when the parent is the 1344 node.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarType_Administration_TicketAuthorities_CloseAndUpdate_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Creates the property typed over an array of Argument structures, with parent as its
            // parent node; the StructureBuilder type argument is the builder for those Argument
            // values.
            var state = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            // nodeState is a NodeState-typed alias of the same object. Casts such as
            // (NodeState)(BaseVariableState)state make each assignment go to the NodeState member
            // even where a derived type declares a member of the same name with new.
            NodeState nodeState = state;
            ((NodeState)(BaseVariableState)state).SymbolicName = "InputArguments";
            ((NodeState)nodeState).NodeId = NodeId.Create((uint)1302, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // The type-level id set just above stays unless this check replaces it. Example:
            // forInstance true with parent id 1344 in the Onboarding namespace gives 1387;
            // forInstance true under any other parent or a null parent keeps 1302, and so does
            // forInstance false.
            if (forInstance)
            {
                // The null check lets a parentless call skip the comparison. The 1344 id is
                // resolved against the same namespace table as the parent's id, so it matches only
                // when both resolve to the same namespace index.
                if (parent != null && parent.NodeId.Equals(NodeId.Create((uint)1344, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    state.NodeId = NodeId.Create((uint)1387, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            // The type definition, reference type and data type ids all point into the base OPC UA
            // namespace, while the node's own id lives in the Onboarding namespace.
            state.TypeDefinitionId = NodeId.Create((uint)68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // NumericId is set to the type-level number 1302 in both modes, including the case
            // where NodeId was renumbered to 1387 above.
            state.NumericId = (uint)1302;
            ((NodeState)nodeState).BrowseName = new QualifiedName("InputArguments", ((StringTable)context.NamespaceUris).GetIndexOrAppend("http://opcfoundation.org/UA/"));
            ((NodeState)nodeState).DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            ((NodeState)nodeState).WriteMask = AttributeWriteMask.None;
            ((NodeState)nodeState).UserWriteMask = AttributeWriteMask.None;
            // ReferenceTypeId names the reference from the parent to this property; the method
            // builders below use a different base-namespace id for their own reference type.
            state.ReferenceTypeId = NodeId.Create((uint)46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.DataType = NodeId.Create((uint)296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.ValueRank = (int)1;
            // ArrayDimensions has one entry, 1, matching the single Argument stored in
            // WrappedValue below; the two are kept equal in every builder here.
            state.ArrayDimensions = (ArrayOf<uint>)new uint[1] { (uint)1 };
            // AccessLevel and UserAccessLevel carry the same byte, and both write masks above are
            // None, so users get exactly the access the node itself declares.
            state.AccessLevel = (byte)1;
            state.UserAccessLevel = (byte)1;
            state.MinimumSamplingInterval = 0d;
            // No history is kept for this value, and a zero sampling interval places no lower
            // bound on how often it may be sampled.
            state.Historizing = false;
            // The value is written once at build time: Variant.FromStructure wraps an
            // ArrayOf<Argument> holding FileHandle. Its DataType id is resolved through
            // context.NamespaceUris like the node ids, and it has default ArrayDimensions and a
            // null Description.
            state.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf<Argument>(new Opc.Ua.Argument[1] {
        new Opc.Ua.Argument {
          Name = "FileHandle",
          DataType = NodeId.Create((uint) 7, "http://opcfoundation.org/UA/", context.NamespaceUris),
          ValueRank = -1,
          ArrayDimensions = default(ArrayOf<uint>),
          Description = LocalizedText.Null
        }
      }));
            // Only the type-level declaration gets a modelling rule; instances built with
            // forInstance true leave ModellingRuleId unset. The rule id is built with new NodeId
            // and no namespace URI, unlike every other id in these builders.
            if (!forInstance)
            {
                ((NodeState)(BaseInstanceState)state).ModellingRuleId = new NodeId((uint)78);
            }
            return state;
        }

        /// <summary>
        /// Builds the OutputArguments property of the same CloseAndUpdate method. It follows the
        /// input builder step for step, with id 1303 (1388 under the 1344 parent) and a single
        /// ApplyChangesRequired argument.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarType_Administration_TicketAuthorities_CloseAndUpdate_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var state = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            NodeState nodeState = state;
            ((NodeState)(BaseVariableState)state).SymbolicName = "OutputArguments";
            ((NodeState)nodeState).NodeId = NodeId.Create((uint)1303, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance)
            {
                if (parent != null && parent.NodeId.Equals(NodeId.Create((uint)1344, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    // Example: forInstance true under parent 1344 gives NodeId 1388, while the
                    // NumericId assignment below still records 1303.
                    state.NodeId = NodeId.Create((uint)1388, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            state.TypeDefinitionId = NodeId.Create((uint)68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.NumericId = (uint)1303;
            ((NodeState)nodeState).BrowseName = new QualifiedName("OutputArguments", ((StringTable)context.NamespaceUris).GetIndexOrAppend("http://opcfoundation.org/UA/"));
            ((NodeState)nodeState).DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
            ((NodeState)nodeState).WriteMask = AttributeWriteMask.None;
            ((NodeState)nodeState).UserWriteMask = AttributeWriteMask.None;
            state.ReferenceTypeId = NodeId.Create((uint)46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.DataType = NodeId.Create((uint)296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.ValueRank = (int)1;
            // One dimension of size 1 for the lone ApplyChangesRequired entry.
            state.ArrayDimensions = (ArrayOf<uint>)new uint[1] { (uint)1 };
            state.AccessLevel = (byte)1;
            state.UserAccessLevel = (byte)1;
            state.MinimumSamplingInterval = 0d;
            state.Historizing = false;
            // ApplyChangesRequired uses a different base-namespace DataType id from FileHandle in
            // the input list; its other fields match the input argument's.
            state.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf<Argument>(new Opc.Ua.Argument[1] {
        new Opc.Ua.Argument {
          Name = "ApplyChangesRequired",
          DataType = NodeId.Create((uint) 1, "http://opcfoundation.org/UA/", context.NamespaceUris),
          ValueRank = -1,
          ArrayDimensions = default(ArrayOf<uint>),
          Description = LocalizedText.Null
        }
      }));
            // As in the input builder, the modelling rule marks only the type-level declaration.
            if (!forInstance)
            {
                ((NodeState)(BaseInstanceState)state).ModellingRuleId = new NodeId((uint)78);
            }
            return state;
        }

        /// <summary>
        /// Builds the AddCertificate method under a TicketAuthorities trust list, then builds and
        /// attaches its InputArguments child. The method keeps id 1304 unless forInstance is true
        /// and the parent is 1344, in which case it becomes 1389.
        /// </summary>
        internal static AddCertificateMethodState CreateDeviceRegistrarType_Administration_TicketAuthorities_AddCertificate(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // The method state is constructed directly with its parent, unlike the properties,
            // which go through the With factory.
            var state = new AddCertificateMethodState(parent);
            NodeState nodeState = state;
            ((NodeState)(MethodState)state).SymbolicName = "AddCertificate";
            ((NodeState)nodeState).NodeId = NodeId.Create((uint)1304, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance)
            {
                if (parent != null && parent.NodeId.Equals(NodeId.Create((uint)1344, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    state.NodeId = NodeId.Create((uint)1389, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            // MethodDeclarationId links this method node to a declaration id in the base OPC UA
            // namespace, not the Onboarding one.
            state.MethodDeclarationId = NodeId.Create((uint)12548, "http://opcfoundation.org/UA/", context.NamespaceUris);
            ((NodeState)nodeState).BrowseName = new QualifiedName("AddCertificate", ((StringTable)context.NamespaceUris).GetIndexOrAppend("http://opcfoundation.org/UA/"));
            ((NodeState)nodeState).DisplayName = new LocalizedText("TrustListType_AddCertificate_DisplayName", string.Empty, "AddCertificate");
            ((BaseInstanceState)state).NumericId = (uint)1304;
            ((NodeState)nodeState).WriteMask = AttributeWriteMask.None;
            ((NodeState)nodeState).UserWriteMask = AttributeWriteMask.None;
            ((BaseInstanceState)state).ReferenceTypeId = NodeId.Create((uint)47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Both execute flags are set to true whatever the value of forInstance.
            state.Executable = true;
            state.UserExecutable = true;
            // The child builder is chosen here and not inside the child. The child compares its
            // own parent, which is this method node, against 1344, and this method's id is 1304 or
            // 1389. So only the DeviceRegistrar_ builder can give an instance child its
            // instance-specific id, and under any other parent the DeviceRegistrarType_ builder
            // runs with true and keeps the child at 1305.
            if (forInstance)
            {
                if (parent != null && parent.NodeId.Equals(NodeId.Create((uint)1344, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    ((MethodState)state).CreateOrReplaceInputArguments(context, (BaseInstanceState)CreateDeviceRegistrar_Administration_TicketAuthorities_AddCertificate_InputArguments(context, state, true));
                }
                else
                {
                    ((MethodState)state).CreateOrReplaceInputArguments(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_TicketAuthorities_AddCertificate_InputArguments(context, state, true));
                }
            }
            else
            {
                ((MethodState)state).CreateOrReplaceInputArguments(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_TicketAuthorities_AddCertificate_InputArguments(context, state, forInstance));
            }
            // The modelling rule is set after the child is attached and only for the type-level
            // declaration. In that case the child was built with forInstance false and already
            // received its own rule.
            if (!forInstance)
            {
                ((BaseInstanceState)state).ModellingRuleId = new NodeId((uint)78);
            }
            return state;
        }

        /// <summary>
        /// Builds the two-entry InputArguments property for the TicketAuthorities AddCertificate
        /// method, with Certificate and IsTrustedCertificate, type id 1305, and instance id 1390
        /// under the 1344 parent.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarType_Administration_TicketAuthorities_AddCertificate_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var state = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            NodeState nodeState = state;
            ((NodeState)(BaseVariableState)state).SymbolicName = "InputArguments";
            ((NodeState)nodeState).NodeId = NodeId.Create((uint)1305, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance)
            {
                // When called from the DeviceRegistrarType_ AddCertificate builder, parent is the
                // method node with id 1304 or 1389. This branch is therefore not taken there, and
                // the property keeps 1305.
                if (parent != null && parent.NodeId.Equals(NodeId.Create((uint)1344, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    state.NodeId = NodeId.Create((uint)1390, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            state.TypeDefinitionId = NodeId.Create((uint)68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.NumericId = (uint)1305;
            ((NodeState)nodeState).BrowseName = new QualifiedName("InputArguments", ((StringTable)context.NamespaceUris).GetIndexOrAppend("http://opcfoundation.org/UA/"));
            ((NodeState)nodeState).DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            ((NodeState)nodeState).WriteMask = AttributeWriteMask.None;
            ((NodeState)nodeState).UserWriteMask = AttributeWriteMask.None;
            state.ReferenceTypeId = NodeId.Create((uint)46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.DataType = NodeId.Create((uint)296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.ValueRank = (int)1;
            // ArrayDimensions is {2}, matching the two Argument entries below; a change to the
            // entry count needs the same change here.
            state.ArrayDimensions = (ArrayOf<uint>)new uint[1] { (uint)2 };
            state.AccessLevel = (byte)1;
            state.UserAccessLevel = (byte)1;
            state.MinimumSamplingInterval = 0d;
            state.Historizing = false;
            // Argument order is the call order, Certificate first and then IsTrustedCertificate;
            // the two entries use different base-namespace DataType ids.
            state.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf<Argument>(new Opc.Ua.Argument[2] {
        new Opc.Ua.Argument {
          Name = "Certificate",
          DataType = NodeId.Create((uint) 15, "http://opcfoundation.org/UA/", context.NamespaceUris),
          ValueRank = -1,
          ArrayDimensions = default(ArrayOf<uint>),
          Description = LocalizedText.Null
        },
        new Opc.Ua.Argument {
          Name = "IsTrustedCertificate",
          DataType = NodeId.Create((uint) 1, "http://opcfoundation.org/UA/", context.NamespaceUris),
          ValueRank = -1,
          ArrayDimensions = default(ArrayOf<uint>),
          Description = LocalizedText.Null
        }
      }));
            // Instances leave the rule unset; a type-level property gets the same rule id as its
            // method.
            if (!forInstance)
            {
                ((NodeState)(BaseInstanceState)state).ModellingRuleId = new NodeId((uint)78);
            }
            return state;
        }

        /// <summary>
        /// Builds the RemoveCertificate method on the same pattern as AddCertificate: id 1306 (1391
        /// under the 1344 parent), a base-namespace declaration id, both execute flags true, and an
        /// InputArguments child.
        /// </summary>
        internal static RemoveCertificateMethodState CreateDeviceRegistrarType_Administration_TicketAuthorities_RemoveCertificate(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var state = new RemoveCertificateMethodState(parent);
            NodeState nodeState = state;
            ((NodeState)(MethodState)state).SymbolicName = "RemoveCertificate";
            ((NodeState)nodeState).NodeId = NodeId.Create((uint)1306, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance)
            {
                if (parent != null && parent.NodeId.Equals(NodeId.Create((uint)1344, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    state.NodeId = NodeId.Create((uint)1391, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            // This declaration id differs from the one AddCertificate uses; the display name key
            // below also names its own entry.
            state.MethodDeclarationId = NodeId.Create((uint)12550, "http://opcfoundation.org/UA/", context.NamespaceUris);
            ((NodeState)nodeState).BrowseName = new QualifiedName("RemoveCertificate", ((StringTable)context.NamespaceUris).GetIndexOrAppend("http://opcfoundation.org/UA/"));
            ((NodeState)nodeState).DisplayName = new LocalizedText("TrustListType_RemoveCertificate_DisplayName", string.Empty, "RemoveCertificate");
            ((BaseInstanceState)state).NumericId = (uint)1306;
            ((NodeState)nodeState).WriteMask = AttributeWriteMask.None;
            ((NodeState)nodeState).UserWriteMask = AttributeWriteMask.None;
            ((BaseInstanceState)state).ReferenceTypeId = NodeId.Create((uint)47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.Executable = true;
            state.UserExecutable = true;
            // Same dispatch as AddCertificate. With forInstance true, the DeviceRegistrar_ input
            // builder is used only when this method's parent is 1344; otherwise the type builder
            // produces an InputArguments child under this method and it keeps id 1307.
            if (forInstance)
            {
                if (parent != null && parent.NodeId.Equals(NodeId.Create((uint)1344, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    ((MethodState)state).CreateOrReplaceInputArguments(context, (BaseInstanceState)CreateDeviceRegistrar_Administration_TicketAuthorities_RemoveCertificate_InputArguments(context, state, true));
                }
                else
                {
                    ((MethodState)state).CreateOrReplaceInputArguments(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_TicketAuthorities_RemoveCertificate_InputArguments(context, state, true));
                }
            }
            else
            {
                ((MethodState)state).CreateOrReplaceInputArguments(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_TicketAuthorities_RemoveCertificate_InputArguments(context, state, forInstance));
            }
            // The method gets the rule only when it is a type-level declaration, after its child
            // has been attached.
            if (!forInstance)
            {
                ((BaseInstanceState)state).ModellingRuleId = new NodeId((uint)78);
            }
            return state;
        }

        /// <summary>
        /// Builds the InputArguments property for RemoveCertificate, with Thumbprint and
        /// IsTrustedCertificate, id 1307, or 1392 under the 1344 parent.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarType_Administration_TicketAuthorities_RemoveCertificate_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var state = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            NodeState nodeState = state;
            ((NodeState)(BaseVariableState)state).SymbolicName = "InputArguments";
            ((NodeState)nodeState).NodeId = NodeId.Create((uint)1307, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance)
            {
                if (parent != null && parent.NodeId.Equals(NodeId.Create((uint)1344, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    state.NodeId = NodeId.Create((uint)1392, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            state.TypeDefinitionId = NodeId.Create((uint)68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.NumericId = (uint)1307;
            ((NodeState)nodeState).BrowseName = new QualifiedName("InputArguments", ((StringTable)context.NamespaceUris).GetIndexOrAppend("http://opcfoundation.org/UA/"));
            ((NodeState)nodeState).DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
            ((NodeState)nodeState).WriteMask = AttributeWriteMask.None;
            ((NodeState)nodeState).UserWriteMask = AttributeWriteMask.None;
            state.ReferenceTypeId = NodeId.Create((uint)46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.DataType = NodeId.Create((uint)296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            state.ValueRank = (int)1;
            // One dimension of size 2 for the two entries below.
            state.ArrayDimensions = (ArrayOf<uint>)new uint[1] { (uint)2 };
            state.AccessLevel = (byte)1;
            state.UserAccessLevel = (byte)1;
            state.MinimumSamplingInterval = 0d;
            state.Historizing = false;
            // RemoveCertificate takes a Thumbprint whose DataType id differs from AddCertificate's
            // Certificate argument, while IsTrustedCertificate uses the same DataType id in both
            // lists.
            state.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf<Argument>(new Opc.Ua.Argument[2] {
        new Opc.Ua.Argument {
          Name = "Thumbprint",
          DataType = NodeId.Create((uint) 12, "http://opcfoundation.org/UA/", context.NamespaceUris),
          ValueRank = -1,
          ArrayDimensions = default(ArrayOf<uint>),
          Description = LocalizedText.Null
        },
        new Opc.Ua.Argument {
          Name = "IsTrustedCertificate",
          DataType = NodeId.Create((uint) 1, "http://opcfoundation.org/UA/", context.NamespaceUris),
          ValueRank = -1,
          ArrayDimensions = default(ArrayOf<uint>),
          Description = LocalizedText.Null
        }
      }));
            if (!forInstance)
            {
                ((NodeState)(BaseInstanceState)state).ModellingRuleId = new NodeId((uint)78);
            }
            return state;
        }

        /// <summary>
        /// Builds the DeviceIdentityAuthorities trust-list object and every one of its file and
        /// trust-list children. The object id is 1308, or 1393 when forInstance is true and the
        /// parent is 1344. Each child is then built with this object as its parent and attached
        /// through a CreateOrReplace call.
        /// </summary>
        internal static TrustListState CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // TrustListState is used both through its FileState base, for the file members, and
            // through its own methods, for the trust-list members.
            var state = new TrustListState(parent);
            NodeState nodeState1 = state;
            ((NodeState)(BaseObjectState)state).SymbolicName = "DeviceIdentityAuthorities";
            ((NodeState)nodeState1).NodeId = NodeId.Create((uint)1308, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance)
            {
                if (parent != null && parent.NodeId.Equals(NodeId.Create((uint)1344, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    state.NodeId = NodeId.Create((uint)1393, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            // TypeDefinitionId points into the base namespace, but the BrowseName set next uses
            // the Onboarding namespace index. The property and method names built above use the
            // base namespace instead.
            state.TypeDefinitionId = NodeId.Create((uint)12522, "http://opcfoundation.org/UA/", context.NamespaceUris);
            ((NodeState)nodeState1).BrowseName = new QualifiedName("DeviceIdentityAuthorities", ((StringTable)context.NamespaceUris).GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            ((NodeState)nodeState1).DisplayName = new LocalizedText("DeviceRegistrarAdminType_DeviceIdentityAuthorities_DisplayName", string.Empty, "DeviceIdentityAuthorities");
            ((BaseInstanceState)state).NumericId = (uint)1308;
            ((NodeState)nodeState1).WriteMask = AttributeWriteMask.None;
            ((NodeState)nodeState1).UserWriteMask = AttributeWriteMask.None;
            ((BaseInstanceState)state).ReferenceTypeId = NodeId.Create((uint)47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // No EventNotifier bits are set on this object.
            state.EventNotifier = (byte)0;
            // Each child below follows one three-way rule. forInstance true with parent 1344 uses
            // the DeviceRegistrar_ builder, and forInstance true under any other parent uses the
            // DeviceRegistrarType_ builder with true. forInstance false uses the type builder with
            // false, so the child gets its modelling rule. The test reads this object's parent,
            // not the object, whose id may already be 1393.
            if (forInstance)
            {
                // Example: with parent 1344 and forInstance true, Size comes from
                // CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Size with this
                // object as parent.
                if (parent != null && parent.NodeId.Equals(NodeId.Create((uint)1344, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    ((FileState)state).CreateOrReplaceSize(context, (BaseInstanceState)CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Size(context, state, true));
                }
                else
                {
                    ((FileState)state).CreateOrReplaceSize(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Size(context, state, true));
                }
            }
            else
            {
                ((FileState)state).CreateOrReplaceSize(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Size(context, state, forInstance));
            }
            // Writable is attached as its own child through the same three-way choice.
            if (forInstance)
            {
                if (parent != null && parent.NodeId.Equals(NodeId.Create((uint)1344, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    ((FileState)state).CreateOrReplaceWritable(context, (BaseInstanceState)CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Writable(context, state, true));
                }
                else
                {
                    ((FileState)state).CreateOrReplaceWritable(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Writable(context, state, true));
                }
            }
            else
            {
                ((FileState)state).CreateOrReplaceWritable(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Writable(context, state, forInstance));
            }
            // UserWritable is chosen separately from Writable, so each child is picked by its own
            // test, but always with the same outcome for a given parent.
            if (forInstance)
            {
                if (parent != null && parent.NodeId.Equals(NodeId.Create((uint)1344, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    ((FileState)state).CreateOrReplaceUserWritable(context, (BaseInstanceState)CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_UserWritable(context, state, true));
                }
                else
                {
                    ((FileState)state).CreateOrReplaceUserWritable(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_UserWritable(context, state, true));
                }
            }
            else
            {
                ((FileState)state).CreateOrReplaceUserWritable(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_UserWritable(context, state, forInstance));
            }
            // OpenCount completes the file properties: Size, Writable, UserWritable, OpenCount.
            if (forInstance)
            {
                if (parent != null && parent.NodeId.Equals(NodeId.Create((uint)1344, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    ((FileState)state).CreateOrReplaceOpenCount(context, (BaseInstanceState)CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_OpenCount(context, state, true));
                }
                else
                {
                    ((FileState)state).CreateOrReplaceOpenCount(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_OpenCount(context, state, true));
                }
            }
            else
            {
                ((FileState)state).CreateOrReplaceOpenCount(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_OpenCount(context, state, forInstance));
            }
            // The file methods start here and are attached through FileState helpers in the order
            // Open, Close, Read, Write, GetPosition, SetPosition.
            if (forInstance)
            {
                if (parent != null && parent.NodeId.Equals(NodeId.Create((uint)1344, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    ((FileState)state).CreateOrReplaceOpen(context, (BaseInstanceState)CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Open(context, state, true));
                }
                else
                {
                    ((FileState)state).CreateOrReplaceOpen(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Open(context, state, true));
                }
            }
            else
            {
                ((FileState)state).CreateOrReplaceOpen(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Open(context, state, forInstance));
            }
            // Close is attached with the same parent test used for Open.
            if (forInstance)
            {
                if (parent != null && parent.NodeId.Equals(NodeId.Create((uint)1344, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    ((FileState)state).CreateOrReplaceClose(context, (BaseInstanceState)CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Close(context, state, true));
                }
                else
                {
                    ((FileState)state).CreateOrReplaceClose(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Close(context, state, true));
                }
            }
            else
            {
                ((FileState)state).CreateOrReplaceClose(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Close(context, state, forInstance));
            }
            // Read follows the same pattern; the builder's result is cast to BaseInstanceState
            // before it is handed to the helper.
            if (forInstance)
            {
                if (parent != null && parent.NodeId.Equals(NodeId.Create((uint)1344, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    ((FileState)state).CreateOrReplaceRead(context, (BaseInstanceState)CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Read(context, state, true));
                }
                else
                {
                    ((FileState)state).CreateOrReplaceRead(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Read(context, state, true));
                }
            }
            else
            {
                ((FileState)state).CreateOrReplaceRead(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Read(context, state, forInstance));
            }
            // Write is attached through FileState, like the other file methods.
            if (forInstance)
            {
                if (parent != null && parent.NodeId.Equals(NodeId.Create((uint)1344, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    ((FileState)state).CreateOrReplaceWrite(context, (BaseInstanceState)CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Write(context, state, true));
                }
                else
                {
                    ((FileState)state).CreateOrReplaceWrite(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Write(context, state, true));
                }
            }
            else
            {
                ((FileState)state).CreateOrReplaceWrite(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Write(context, state, forInstance));
            }
            // GetPosition, like every child, is built with this object, not the original parent,
            // as its parent.
            if (forInstance)
            {
                if (parent != null && parent.NodeId.Equals(NodeId.Create((uint)1344, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    ((FileState)state).CreateOrReplaceGetPosition(context, (BaseInstanceState)CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_GetPosition(context, state, true));
                }
                else
                {
                    ((FileState)state).CreateOrReplaceGetPosition(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_GetPosition(context, state, true));
                }
            }
            else
            {
                ((FileState)state).CreateOrReplaceGetPosition(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_GetPosition(context, state, forInstance));
            }
            // SetPosition is the last member attached through FileState.
            if (forInstance)
            {
                if (parent != null && parent.NodeId.Equals(NodeId.Create((uint)1344, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    ((FileState)state).CreateOrReplaceSetPosition(context, (BaseInstanceState)CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_SetPosition(context, state, true));
                }
                else
                {
                    ((FileState)state).CreateOrReplaceSetPosition(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_SetPosition(context, state, true));
                }
            }
            else
            {
                ((FileState)state).CreateOrReplaceSetPosition(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_SetPosition(context, state, forInstance));
            }
            // The trust-list members start here. LastUpdateTime, OpenWithMasks, CloseAndUpdate,
            // AddCertificate and RemoveCertificate go through TrustListState's own CreateOrReplace
            // methods rather than the FileState ones.
            if (forInstance)
            {
                if (parent != null && parent.NodeId.Equals(NodeId.Create((uint)1344, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    state.CreateOrReplaceLastUpdateTime(context, (BaseInstanceState)CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_LastUpdateTime(context, state, true));
                }
                else
                {
                    state.CreateOrReplaceLastUpdateTime(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_LastUpdateTime(context, state, true));
                }
            }
            else
            {
                state.CreateOrReplaceLastUpdateTime(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_LastUpdateTime(context, state, forInstance));
            }
            // OpenWithMasks is attached under the same three-way rule as the file members.
            if (forInstance)
            {
                if (parent != null && parent.NodeId.Equals(NodeId.Create((uint)1344, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    state.CreateOrReplaceOpenWithMasks(context, (BaseInstanceState)CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_OpenWithMasks(context, state, true));
                }
                else
                {
                    state.CreateOrReplaceOpenWithMasks(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_OpenWithMasks(context, state, true));
                }
            }
            else
            {
                state.CreateOrReplaceOpenWithMasks(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_OpenWithMasks(context, state, forInstance));
            }
            // CloseAndUpdate for DeviceIdentityAuthorities is built by its own
            // DeviceIdentityAuthorities builders, separate from the TicketAuthorities argument
            // builders near the top.
            if (forInstance)
            {
                if (parent != null && parent.NodeId.Equals(NodeId.Create((uint)1344, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    state.CreateOrReplaceCloseAndUpdate(context, (BaseInstanceState)CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_CloseAndUpdate(context, state, true));
                }
                else
                {
                    state.CreateOrReplaceCloseAndUpdate(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_CloseAndUpdate(context, state, true));
                }
            }
            else
            {
                state.CreateOrReplaceCloseAndUpdate(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_CloseAndUpdate(context, state, forInstance));
            }
            // AddCertificate here calls the DeviceIdentityAuthorities builders, not the
            // TicketAuthorities one defined above, though the structure is the same.
            if (forInstance)
            {
                if (parent != null && parent.NodeId.Equals(NodeId.Create((uint)1344, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    state.CreateOrReplaceAddCertificate(context, (BaseInstanceState)CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_AddCertificate(context, state, true));
                }
                else
                {
                    state.CreateOrReplaceAddCertificate(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_AddCertificate(context, state, true));
                }
            }
            else
            {
                state.CreateOrReplaceAddCertificate(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_AddCertificate(context, state, forInstance));
            }
            // RemoveCertificate is the last child attached.
            if (forInstance)
            {
                if (parent != null && parent.NodeId.Equals(NodeId.Create((uint)1344, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    state.CreateOrReplaceRemoveCertificate(context, (BaseInstanceState)CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_RemoveCertificate(context, state, true));
                }
                else
                {
                    state.CreateOrReplaceRemoveCertificate(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_RemoveCertificate(context, state, true));
                }
            }
            else
            {
                state.CreateOrReplaceRemoveCertificate(context, (BaseInstanceState)CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_RemoveCertificate(context, state, forInstance));
            }
            // The object's modelling rule is set last and only for the type-level declaration; its
            // children received their own rules from their builders when forInstance was false.
            if (!forInstance)
            {
                ((BaseInstanceState)state).ModellingRuleId = new NodeId((uint)78);
            }
            // Returns the object with fifteen children attached, ten through FileState and five
            // through TrustListState.
            return state;
        }
    }
}

#pragma warning restore 1591
