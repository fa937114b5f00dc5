/*
 * These extension methods on ISystemContext build node states for part of an OPC UA onboarding
 * address space: the input and output argument properties of an unregister-tickets method, a
 * TicketAuthorities trust list object, and that trust list's Size and Writable properties. Each
 * method creates its node under the given parent and first assigns a type-level NodeId in the
 * onboarding namespace. When forInstance is true and the parent's NodeId equals one of two known
 * parent ids (1265 or 1350), it swaps in the instance NodeId for that parent. The trust list
 * builder then builds each of its components the same way, choosing a per-parent child builder by
 * the parent's NodeId, so the parent's NodeId must already be set before the call. Calls with
 * forInstance false also mark the node Mandatory through its modelling rule.
 */
namespace Opc.Ua.Onboarding
{
    public static partial class OpcUaOnboardingExtensions
    {
        /// <summary>
        /// Builds the InputArguments property describing a single input argument, Tickets. With
        /// forInstance false it produces the type-level node 1180. With forInstance true under
        /// parent 1265 or 1350 it produces 1270 or 1355; under any other parent it keeps 1180.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarAdminType_UnregisterTickets_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // The node is created already attached to parent, and the StructureBuilder type
            // argument matches the Argument structures stored in its value below.
            var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = BrowseNames.InputArguments;
            // Type-level id, assigned first so it stays in place whenever the instance checks
            // below do not match.
            node.NodeId = NodeId.Create(1180u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // Both conditions are needed because parent.NodeId is dereferenced inside; with a null
            // parent the type id is kept even when forInstance is true.
            if (forInstance && parent != null)
            {
                // NodeId.Create resolves the namespace URI through context.NamespaceUris, so the
                // comparison is made against an id built in the same context as the parent's id.
                if (parent.NodeId.Equals(NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1270u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1355u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }

            node.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            // NumericId stays 1180 even when NodeId was replaced; for example, under parent 1265
            // the node has NodeId 1270 and NumericId 1180.
            node.NumericId = 1180u;
            // The BrowseName is qualified by the base OPC UA namespace, not the onboarding one.
            // GetIndexOrAppend adds that URI to the context's table if it is absent, so this call
            // can grow the table.
            node.BrowseName = new QualifiedName(BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            // Empty locale and empty key, so only the plain text is set and no localization key is
            // attached.
            node.DisplayName = new LocalizedText("", "", BrowseNames.InputArguments);
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = DataTypeIds.Argument;
            // One dimension of length 1, matching the single Argument entry placed in the value
            // below.
            node.ValueRank = ValueRanks.OneDimension;
            node.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 1 });
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // The value is an array holding exactly one Argument, wrapped as a structure variant;
            // the second argument is passed as false.
            node.WrappedValue = Variant.FromStructure(
                ArrayOf.ToArrayOf(new Argument[] {new global::Opc.Ua.Argument(){
                            // The argument's DataType is numeric id 25726 in the base OPC UA
                            // namespace. Its ArrayDimensions of new uint[1] gives one dimension
                            // with length 0, which under OPC UA means the array length is not
                            // fixed.
                            Name = "Tickets",
                            DataType = NodeId.Create(25726u, Namespaces.OpcUa, context.NamespaceUris),
                            ValueRank = ValueRanks.OneDimension,
                            ArrayDimensions = ArrayOf.ToArrayOf(new uint[1]),
                            Description = LocalizedText.Null
                        }}), false);

            // Only type-level nodes carry the Mandatory rule; instance nodes leave ModellingRuleId
            // unset.
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;

        }

        /// <summary>
        /// Builds the OutputArguments property for the same method, describing one output argument,
        /// Results. The id handling mirrors the input builder: 1181 at type level, and for
        /// instances 1271 under parent 1265 or 1356 under parent 1350.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarAdminType_UnregisterTickets_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = BrowseNames.OutputArguments;
            // Default type-level id, kept when no instance parent matches.
            node.NodeId = NodeId.Create(1181u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // Same guard as the input builder, because parent.NodeId is read inside.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1271u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1356u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }

            node.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            // Stays 1181 even when the instance NodeId 1271 or 1356 is used.
            node.NumericId = 1181u;
            // Qualified by the base OPC UA namespace, like InputArguments.
            node.BrowseName = new QualifiedName(BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("", "", BrowseNames.OutputArguments);
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = DataTypeIds.Argument;
            node.ValueRank = ValueRanks.OneDimension;
            // One entry, matching the single Results argument.
            node.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 1 });
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // The value holds exactly one Argument entry, built the same way as the input
            // property's value.
            node.WrappedValue = Variant.FromStructure(
                ArrayOf.ToArrayOf(new Argument[] {new global::Opc.Ua.Argument(){
                            // Results is a one-dimensional array of StatusCode values, with the
                            // same unfixed length (dimension 0) as Tickets.
                            Name = "Results",
                            DataType = NodeId.Create(Opc.Ua.DataTypes.StatusCode, Namespaces.OpcUa, context.NamespaceUris),
                            ValueRank = ValueRanks.OneDimension,
                            ArrayDimensions = ArrayOf.ToArrayOf(new uint[1]),
                            Description = LocalizedText.Null
                        }}), false);

            // Type-level nodes get Mandatory; instances do not.
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;

        }

        /// <summary>
        /// Builds the TicketAuthorities object of type TrustListType and then fills in each of its
        /// components in a fixed sequence, from Size through RemoveCertificate. For each component
        /// it runs the same three-way choice: a DeviceRegistrarType_Administration builder when the
        /// parent is 1265, a DeviceRegistrar_Administration builder when the parent is 1350, and
        /// otherwise the DeviceRegistrarAdminType builder. Each child builder receives this node,
        /// not the original parent, as its parent.
        /// </summary>
        internal static TrustListState CreateDeviceRegistrarAdminType_TicketAuthorities(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Constructed directly rather than through the With builder the property methods use,
            // because this is an object node with no typed value.
            var node = new TrustListState(parent);
            node.SymbolicName = "TicketAuthorities";
            // Type-level id 1182; instances use 1272 under parent 1265 or 1357 under parent 1350.
            node.NodeId = NodeId.Create(1182u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // This check must run before the children are built, because every child is passed
            // this node, and the child builders compare their parent's NodeId.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1272u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1357u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }

            node.TypeDefinitionId = ObjectTypeIds.TrustListType;
            // Unlike the properties above, the BrowseName is qualified by the onboarding
            // namespace, which is appended to the context table if absent.
            node.BrowseName = new QualifiedName("TicketAuthorities", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            // Here the display name carries a localization key, unlike the argument properties.
            node.DisplayName = new LocalizedText("DeviceRegistrarAdminType_TicketAuthorities_DisplayName", "", "TicketAuthorities");
            node.NumericId = 1182u;
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            // HasComponent rather than HasProperty, since this is an object component of its
            // parent and not a property.
            node.ReferenceTypeId = ReferenceTypeIds.HasComponent;
            node.EventNotifier = EventNotifiers.None;
            // Example: for an instance under parent 1265, this branch calls the
            // DeviceRegistrarType_Administration Size builder with this node as parent, whose
            // NodeId is now 1272. Under an unrecognized parent, the last branch calls the
            // AdminType Size builder with true; this node then still has NodeId 1182, so that
            // builder keeps Size at 1183.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    // The trailing false is passed the same way to every CreateOrReplace call in
                    // this method.
                    node.CreateOrReplaceSize(context, CreateDeviceRegistrarType_Administration_TicketAuthorities_Size(context, node, true), false);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceSize(context, CreateDeviceRegistrar_Administration_TicketAuthorities_Size(context, node, true), false);
                }
                else
                {
                    node.CreateOrReplaceSize(context, CreateDeviceRegistrarAdminType_TicketAuthorities_Size(context, node, true), false);
                }
            }
            else
            {
                // Reached when forInstance is false or parent is null; forInstance is passed
                // through unchanged, so a type-level call gives children the Mandatory rule, while
                // an instance call with a null parent does not.
                node.CreateOrReplaceSize(context, CreateDeviceRegistrarAdminType_TicketAuthorities_Size(context, node, forInstance), false);
            }

            // Writable uses the same three-way choice as Size; only the AdminType variant of this
            // builder is defined in this file.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceWritable(context, CreateDeviceRegistrarType_Administration_TicketAuthorities_Writable(context, node, true), false);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceWritable(context, CreateDeviceRegistrar_Administration_TicketAuthorities_Writable(context, node, true), false);
                }
                else
                {
                    node.CreateOrReplaceWritable(context, CreateDeviceRegistrarAdminType_TicketAuthorities_Writable(context, node, true), false);
                }
            }
            else
            {
                node.CreateOrReplaceWritable(context, CreateDeviceRegistrarAdminType_TicketAuthorities_Writable(context, node, forInstance), false);
            }

            // UserWritable follows the identical pattern; each per-parent builder receives true,
            // and the fallback receives the caller's forInstance.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceUserWritable(context, CreateDeviceRegistrarType_Administration_TicketAuthorities_UserWritable(context, node, true), false);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceUserWritable(context, CreateDeviceRegistrar_Administration_TicketAuthorities_UserWritable(context, node, true), false);
                }
                else
                {
                    node.CreateOrReplaceUserWritable(context, CreateDeviceRegistrarAdminType_TicketAuthorities_UserWritable(context, node, true), false);
                }
            }
            else
            {
                node.CreateOrReplaceUserWritable(context, CreateDeviceRegistrarAdminType_TicketAuthorities_UserWritable(context, node, forInstance), false);
            }

            // OpenCount is built with the same parent-based choice of builder.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceOpenCount(context, CreateDeviceRegistrarType_Administration_TicketAuthorities_OpenCount(context, node, true), false);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceOpenCount(context, CreateDeviceRegistrar_Administration_TicketAuthorities_OpenCount(context, node, true), false);
                }
                else
                {
                    node.CreateOrReplaceOpenCount(context, CreateDeviceRegistrarAdminType_TicketAuthorities_OpenCount(context, node, true), false);
                }
            }
            else
            {
                node.CreateOrReplaceOpenCount(context, CreateDeviceRegistrarAdminType_TicketAuthorities_OpenCount(context, node, forInstance), false);
            }

            // The Open method follows; the selection logic is unchanged for every remaining
            // component.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceOpen(context, CreateDeviceRegistrarType_Administration_TicketAuthorities_Open(context, node, true), false);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceOpen(context, CreateDeviceRegistrar_Administration_TicketAuthorities_Open(context, node, true), false);
                }
                else
                {
                    node.CreateOrReplaceOpen(context, CreateDeviceRegistrarAdminType_TicketAuthorities_Open(context, node, true), false);
                }
            }
            else
            {
                node.CreateOrReplaceOpen(context, CreateDeviceRegistrarAdminType_TicketAuthorities_Open(context, node, forInstance), false);
            }

            // Close, chosen by the same NodeId comparison against 1265 and 1350.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceClose(context, CreateDeviceRegistrarType_Administration_TicketAuthorities_Close(context, node, true), false);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceClose(context, CreateDeviceRegistrar_Administration_TicketAuthorities_Close(context, node, true), false);
                }
                else
                {
                    node.CreateOrReplaceClose(context, CreateDeviceRegistrarAdminType_TicketAuthorities_Close(context, node, true), false);
                }
            }
            else
            {
                node.CreateOrReplaceClose(context, CreateDeviceRegistrarAdminType_TicketAuthorities_Close(context, node, forInstance), false);
            }

            // Read, with the same per-parent choice.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceRead(context, CreateDeviceRegistrarType_Administration_TicketAuthorities_Read(context, node, true), false);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceRead(context, CreateDeviceRegistrar_Administration_TicketAuthorities_Read(context, node, true), false);
                }
                else
                {
                    node.CreateOrReplaceRead(context, CreateDeviceRegistrarAdminType_TicketAuthorities_Read(context, node, true), false);
                }
            }
            else
            {
                node.CreateOrReplaceRead(context, CreateDeviceRegistrarAdminType_TicketAuthorities_Read(context, node, forInstance), false);
            }

            // Write, with the same per-parent choice.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceWrite(context, CreateDeviceRegistrarType_Administration_TicketAuthorities_Write(context, node, true), false);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceWrite(context, CreateDeviceRegistrar_Administration_TicketAuthorities_Write(context, node, true), false);
                }
                else
                {
                    node.CreateOrReplaceWrite(context, CreateDeviceRegistrarAdminType_TicketAuthorities_Write(context, node, true), false);
                }
            }
            else
            {
                node.CreateOrReplaceWrite(context, CreateDeviceRegistrarAdminType_TicketAuthorities_Write(context, node, forInstance), false);
            }

            // GetPosition and SetPosition below repeat the same choice.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceGetPosition(context, CreateDeviceRegistrarType_Administration_TicketAuthorities_GetPosition(context, node, true), false);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceGetPosition(context, CreateDeviceRegistrar_Administration_TicketAuthorities_GetPosition(context, node, true), false);
                }
                else
                {
                    node.CreateOrReplaceGetPosition(context, CreateDeviceRegistrarAdminType_TicketAuthorities_GetPosition(context, node, true), false);
                }
            }
            else
            {
                node.CreateOrReplaceGetPosition(context, CreateDeviceRegistrarAdminType_TicketAuthorities_GetPosition(context, node, forInstance), false);
            }

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceSetPosition(context, CreateDeviceRegistrarType_Administration_TicketAuthorities_SetPosition(context, node, true), false);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceSetPosition(context, CreateDeviceRegistrar_Administration_TicketAuthorities_SetPosition(context, node, true), false);
                }
                else
                {
                    node.CreateOrReplaceSetPosition(context, CreateDeviceRegistrarAdminType_TicketAuthorities_SetPosition(context, node, true), false);
                }
            }
            else
            {
                node.CreateOrReplaceSetPosition(context, CreateDeviceRegistrarAdminType_TicketAuthorities_SetPosition(context, node, forInstance), false);
            }

            // LastUpdateTime, with the same three-way choice.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceLastUpdateTime(context, CreateDeviceRegistrarType_Administration_TicketAuthorities_LastUpdateTime(context, node, true), false);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceLastUpdateTime(context, CreateDeviceRegistrar_Administration_TicketAuthorities_LastUpdateTime(context, node, true), false);
                }
                else
                {
                    node.CreateOrReplaceLastUpdateTime(context, CreateDeviceRegistrarAdminType_TicketAuthorities_LastUpdateTime(context, node, true), false);
                }
            }
            else
            {
                node.CreateOrReplaceLastUpdateTime(context, CreateDeviceRegistrarAdminType_TicketAuthorities_LastUpdateTime(context, node, forInstance), false);
            }

            // OpenWithMasks, CloseAndUpdate, AddCertificate and RemoveCertificate complete the
            // component sequence, each with the same three-way choice.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceOpenWithMasks(context, CreateDeviceRegistrarType_Administration_TicketAuthorities_OpenWithMasks(context, node, true), false);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceOpenWithMasks(context, CreateDeviceRegistrar_Administration_TicketAuthorities_OpenWithMasks(context, node, true), false);
                }
                else
                {
                    node.CreateOrReplaceOpenWithMasks(context, CreateDeviceRegistrarAdminType_TicketAuthorities_OpenWithMasks(context, node, true), false);
                }
            }
            else
            {
                node.CreateOrReplaceOpenWithMasks(context, CreateDeviceRegistrarAdminType_TicketAuthorities_OpenWithMasks(context, node, forInstance), false);
            }

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceCloseAndUpdate(context, CreateDeviceRegistrarType_Administration_TicketAuthorities_CloseAndUpdate(context, node, true), false);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceCloseAndUpdate(context, CreateDeviceRegistrar_Administration_TicketAuthorities_CloseAndUpdate(context, node, true), false);
                }
                else
                {
                    node.CreateOrReplaceCloseAndUpdate(context, CreateDeviceRegistrarAdminType_TicketAuthorities_CloseAndUpdate(context, node, true), false);
                }
            }
            else
            {
                node.CreateOrReplaceCloseAndUpdate(context, CreateDeviceRegistrarAdminType_TicketAuthorities_CloseAndUpdate(context, node, forInstance), false);
            }

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceAddCertificate(context, CreateDeviceRegistrarType_Administration_TicketAuthorities_AddCertificate(context, node, true), false);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceAddCertificate(context, CreateDeviceRegistrar_Administration_TicketAuthorities_AddCertificate(context, node, true), false);
                }
                else
                {
                    node.CreateOrReplaceAddCertificate(context, CreateDeviceRegistrarAdminType_TicketAuthorities_AddCertificate(context, node, true), false);
                }
            }
            else
            {
                node.CreateOrReplaceAddCertificate(context, CreateDeviceRegistrarAdminType_TicketAuthorities_AddCertificate(context, node, forInstance), false);
            }

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceRemoveCertificate(context, CreateDeviceRegistrarType_Administration_TicketAuthorities_RemoveCertificate(context, node, true), false);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceRemoveCertificate(context, CreateDeviceRegistrar_Administration_TicketAuthorities_RemoveCertificate(context, node, true), false);
                }
                else
                {
                    node.CreateOrReplaceRemoveCertificate(context, CreateDeviceRegistrarAdminType_TicketAuthorities_RemoveCertificate(context, node, true), false);
                }
            }
            else
            {
                node.CreateOrReplaceRemoveCertificate(context, CreateDeviceRegistrarAdminType_TicketAuthorities_RemoveCertificate(context, node, forInstance), false);
            }

            // Set last, after all components are built; type-level nodes are marked Mandatory,
            // instances are not.
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Builds the Size property of the TicketAuthorities trust list, a read-only UInt64 that
        /// starts at 0. The type-level id is 1183; for instances it is 1273 under parent 1265 or
        /// 1358 under parent 1350.
        /// </summary>
        internal static PropertyState<ulong> CreateDeviceRegistrarAdminType_TicketAuthorities_Size(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<ulong>.With<VariantBuilder>(parent);
            node.SymbolicName = BrowseNames.Size;
            node.NodeId = NodeId.Create(1183u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // When called from the trust list builder, parent is the trust list node with NodeId
            // 1182, which matches neither 1265 nor 1350, so 1183 is kept. The instance ids apply
            // only when the parent passed in has one of those two ids.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1273u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1358u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }

            node.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            // Stays 1183 regardless of which NodeId was chosen above.
            node.NumericId = 1183u;
            // Qualified by the base OPC UA namespace, like the argument properties.
            node.BrowseName = new QualifiedName(BrowseNames.Size, context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            // The display name uses the FileType_Size localization key instead of a key specific
            // to this node.
            node.DisplayName = new LocalizedText("FileType_Size_DisplayName", "", "Size");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = DataTypeIds.UInt64;
            node.ValueRank = ValueRanks.Scalar;
            // Both access levels allow reads only, and WriteMask None blocks attribute writes, so
            // Size cannot be written through these settings.
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // Initial value 0 as a UInt64, matching the DataType and the scalar ValueRank above.
            node.WrappedValue = Variant.From(0ul);
            // Only type-level nodes are marked Mandatory.
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }


        /// <summary>
        /// Builds the Writable property of the TicketAuthorities trust list, a read-only Boolean
        /// that starts at false. The id scheme follows Size: 1184 at type level, and for instances
        /// 1274 under parent 1265 or 1359 under parent 1350.
        /// </summary>
        internal static PropertyState<bool> CreateDeviceRegistrarAdminType_TicketAuthorities_Writable(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<bool>.With<VariantBuilder>(parent);
            node.SymbolicName = BrowseNames.Writable;
            node.NodeId = NodeId.Create(1184u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // As with Size, the trust list builder passes a parent with NodeId 1182, so neither
            // branch matches there and 1184 is kept.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1274u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(1359u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }

            node.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            // Stays 1184 even when an instance NodeId is assigned.
            node.NumericId = 1184u;
            node.BrowseName = new QualifiedName(BrowseNames.Writable, context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
            // Uses the FileType_Writable localization key.
            node.DisplayName = new LocalizedText("FileType_Writable_DisplayName", "", "Writable");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = DataTypeIds.Boolean;
            node.ValueRank = ValueRanks.Scalar;
            // Readable only; together with WriteMask None, the value cannot be changed through
            // these settings.
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // Initial value false, matching the Boolean DataType and the scalar ValueRank.
            node.WrappedValue = Variant.From(false);
            // Type-level nodes get Mandatory; instances leave the modelling rule unset.
            if (!forInstance)
            {
                node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return node;
        }
    }
}
