/*
 * Builds the in-memory node subtree for the CertificateGroups folder of the certificate directory
 * type: the folder, its DefaultApplicationGroup, that group's TrustList, and the trust list's
 * Size, Writable, UserWritable and OpenCount properties. Each factory takes a system context, a
 * parent and a forInstance flag. It creates its node, sets identity and attributes, then builds
 * each child by calling the next factory with itself as the parent and attaching the result
 * through a CreateOrReplace call. A Directory-specific NodeId is picked only when forInstance is
 * true and the direct parent is the Directory object. When forInstance is false the node is marked
 * Mandatory, and false is passed down so the whole subtree is built as type declarations.
 */
using System;
using System.Collections.Immutable;
using System.Security.Cryptography.X509Certificates;
using Opc.Ua;
using Opc.Ua.Security.Certificates;

#pragma warning disable CS0618 // Type or member is obsolete

namespace Opc.Ua.Gds
{
    /// <summary>
    /// Contains extension methods used with OpcUaGds nodes.
    /// </summary>
    public static partial class OpcUaGdsExtensions
    {
        #region CertificateDirectoryState Creation Functions
        /// <summary>
        /// Creates a new instance of a node.
        /// </summary>
        internal static CertificateGroupFolderState CreateCertificateDirectoryType_CertificateGroups(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Builds the CertificateGroups folder and hangs one DefaultApplicationGroup below it.
            // The parent is passed to the constructor, and the folder itself becomes the parent of
            // every child factory it calls. The result is fully populated before it is returned,
            // with the id, attributes, child group and, for declarations, the modelling rule
            // already set.
            CertificateGroupFolderState node = new CertificateGroupFolderState(parent);
            node.SymbolicName = "CertificateGroups";
            // Starts from the type-level id. NodeId.Create resolves the GDS namespace URI to its
            // index in context.NamespaceUris, so the same constant gives the right NodeId whatever
            // index the server assigned to that namespace.
            node.NodeId = NodeId.Create(Opc.Ua.Gds.Objects.CertificateDirectoryType_CertificateGroups, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // The parent null check guards the parent.NodeId access below; with forInstance true
            // and no parent, the type-level id from the previous line is kept.
            if (forInstance && parent != null)
            {
                // Only an exact match with the Directory object's NodeId switches ids. Any other
                // parent keeps the type-level id even when forInstance is true.
                if (parent.NodeId.Equals(NodeId.Create(Opc.Ua.Gds.Objects.Directory, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    // Example: forInstance true and the parent is the Directory object, so NodeId
                    // becomes Directory_CertificateGroups. NumericId, set further down, still
                    // holds the type-level CertificateDirectoryType_CertificateGroups constant.
                    node.NodeId = NodeId.Create(Opc.Ua.Gds.Objects.Directory_CertificateGroups, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                }
            }
            // The type definition lives in the core OPC UA namespace, while the folder's own
            // NodeId lives in the GDS namespace.
            node.TypeDefinitionId = NodeId.Create(Opc.Ua.ObjectTypes.CertificateGroupFolderType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // GetIndexOrAppend adds the GDS namespace URI to the context's table if it is missing,
            // so building this node can grow the shared namespace table. The folder's browse name
            // is qualified by the GDS namespace, unlike the children below, which use the core
            // namespace.
            node.BrowseName = new QualifiedName("CertificateGroups", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
            // The first argument is the resource key used to look up translations, the empty
            // second argument leaves the locale unset, and "CertificateGroups" is the text shown
            // when no translation is found.
            node.DisplayName = new LocalizedText("CertificateDirectoryType_CertificateGroups_DisplayName", String.Empty, "CertificateGroups");
            // NumericId always takes the type-level constant, whichever NodeId was chosen above.
            node.NumericId = Opc.Ua.Gds.Objects.CertificateDirectoryType_CertificateGroups;
            // Both write masks are None, so no attribute of the folder is marked writable for any
            // client.
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            // Organizes is the reference type the parent uses to point at this folder. The
            // DefaultApplicationGroup and TrustList below use HasComponent instead.
            node.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.Organizes, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The folder is marked as producing no events.
            node.EventNotifier = EventNotifiers.None;

            // The same Directory test runs again here, so the child group's factory is picked by
            // the same rule as the NodeId above.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(Opc.Ua.Gds.Objects.Directory, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    // The Directory variant of the group factory runs only under the Directory
                    // object. The `as` conversion yields null instead of throwing if that factory
                    // returns some other type. assignInstanceNodeIds is false because the child
                    // factory has already given the group its NodeId.
                    node.CreateOrReplaceDefaultApplicationGroup(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup(context, node, forInstance: true) as CertificateGroupState, assignInstanceNodeIds: false);
                }
                else
                {
                    // An instance under any parent other than Directory reuses the type-level
                    // group factory with forInstance true, so the group gets no modelling rule.
                    node.CreateOrReplaceDefaultApplicationGroup(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup(context, node, forInstance: true) as CertificateGroupState, assignInstanceNodeIds: false);
                }
            }
            else
            {
                // This branch covers forInstance false and also forInstance true with a null
                // parent, and it passes the flag through unchanged. With false, the whole subtree
                // below is built as declarations carrying the Mandatory rule.
                node.CreateOrReplaceDefaultApplicationGroup(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup(context, node, forInstance: forInstance) as CertificateGroupState, assignInstanceNodeIds: false);
            }

            // Only declarations, built for the type definition, carry a modelling rule; nodes
            // built for an instance are left without one.
            if (!forInstance)
            {
                // Mandatory means every instance of the owning type must have this folder.
                node.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            // The caller receives the folder with its DefaultApplicationGroup already attached.
            return node;
        }

        /// <summary>
        /// Creates a new instance of a node.
        /// </summary>
        internal static CertificateGroupState CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Builds the DefaultApplicationGroup certificate group together with its TrustList and
            // CertificateTypes children and two HasCondition references. The Directory test here
            // looks at its own direct parent, which is the CertificateGroups folder when the call
            // comes from the factory above.
            CertificateGroupState node = new CertificateGroupState(parent);
            node.SymbolicName = "DefaultApplicationGroup";
            // The type-level id is the default and is kept unless the Directory test below
            // matches.
            node.NodeId = NodeId.Create(Opc.Ua.Gds.Objects.CertificateDirectoryType_CertificateGroups_DefaultApplicationGroup, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // The parent null check keeps parent.NodeId from being read when no parent is given.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(Opc.Ua.Gds.Objects.Directory, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(Opc.Ua.Gds.Objects.Directory_CertificateGroups_DefaultApplicationGroup, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                }
            }
            // The type definition CertificateGroupType comes from the core OPC UA namespace.
            node.TypeDefinitionId = NodeId.Create(Opc.Ua.ObjectTypes.CertificateGroupType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The browse name is qualified by the core OPC UA namespace, not the GDS one, matching
            // the resource key on the next line, which names CertificateGroupFolderType.
            // GetIndexOrAppend may add that URI to the context's table.
            node.BrowseName = new QualifiedName("DefaultApplicationGroup", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // The resource key names CertificateGroupFolderType rather than
            // CertificateDirectoryType; "DefaultApplicationGroup" is the fallback text.
            node.DisplayName = new LocalizedText("CertificateGroupFolderType_DefaultApplicationGroup_DisplayName", String.Empty, "DefaultApplicationGroup");
            // NumericId stays the type-level constant even when NodeId was switched to the
            // Directory variant.
            node.NumericId = Opc.Ua.Gds.Objects.CertificateDirectoryType_CertificateGroups_DefaultApplicationGroup;
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            // The folder refers to this group through HasComponent.
            node.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.EventNotifier = EventNotifiers.None;

            // A forward reference, since the isInverse argument is false, of type HasCondition to
            // the CertificateExpirationAlarmType node. Only a reference to a type node is added;
            // no alarm instance is created here.
            node.AddReference(NodeId.Create(Opc.Ua.ReferenceTypes.HasCondition, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), false, new ExpandedNodeId(NodeId.Create(Opc.Ua.ObjectTypes.CertificateExpirationAlarmType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris)));
            // A second forward HasCondition reference, this one to the TrustListOutOfDateAlarmType
            // node. The two are added in this order and before any child is attached.
            node.AddReference(NodeId.Create(Opc.Ua.ReferenceTypes.HasCondition, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), false, new ExpandedNodeId(NodeId.Create(Opc.Ua.ObjectTypes.TrustListOutOfDateAlarmType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris)));
            // The TrustList factory is chosen by the same Directory rule used for this node's id.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(Opc.Ua.Gds.Objects.Directory, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))

                {
                    // Under the Directory object, the Directory-specific TrustList factory builds
                    // the child. The `as` conversion gives null rather than an exception if the
                    // result is not a TrustListState.
                    node.CreateOrReplaceTrustList(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList(context, node, forInstance: true) as TrustListState, assignInstanceNodeIds: false);
                }
                else
                {
                    // An instance under any other parent still uses the type-level TrustList
                    // factory, with forInstance forced to true.
                    node.CreateOrReplaceTrustList(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList(context, node, forInstance: true) as TrustListState, assignInstanceNodeIds: false);
                }
            }
            else
            {
                // Passing forInstance through unchanged means a declaration group gets a
                // declaration TrustList with the Mandatory rule, and an instance built without a
                // parent gets an instance TrustList.
                node.CreateOrReplaceTrustList(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList(context, node, forInstance: forInstance) as TrustListState, assignInstanceNodeIds: false);
            }
            // The CertificateTypes property is chosen the same way, after the TrustList has been
            // attached.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(Opc.Ua.Gds.Objects.Directory, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    // The property holds an array of NodeIds; the Directory-specific factory is
                    // used only when the direct parent is the Directory object.
                    node.CreateOrReplaceCertificateTypes(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_CertificateTypes(context, node, forInstance: true) as PropertyState<ArrayOf<NodeId>>, assignInstanceNodeIds: false);
                }
                else
                {
                    // An instance under any other parent uses the type-level CertificateTypes
                    // factory with forInstance set to true.
                    node.CreateOrReplaceCertificateTypes(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_CertificateTypes(context, node, forInstance: true) as PropertyState<ArrayOf<NodeId>>, assignInstanceNodeIds: false);
                }
            }
            else
            {
                // Declaration path, or an instance with no parent: the flag is passed through
                // unchanged.
                node.CreateOrReplaceCertificateTypes(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_CertificateTypes(context, node, forInstance: forInstance) as PropertyState<ArrayOf<NodeId>>, assignInstanceNodeIds: false);
            }

            // As with the folder, only declarations get a modelling rule.
            if (!forInstance)
            {
                // Every instance of the owning folder type must contain this group.
                node.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            // The group is returned with its TrustList, CertificateTypes and both HasCondition
            // references in place.
            return node;
        }

        /// <summary>
        /// Creates a new instance of a node.
        /// </summary>
        internal static TrustListState CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Builds the TrustList object and attaches all fifteen of its members in a fixed
            // order: four properties, then file and trust-list methods, with LastUpdateTime
            // between SetPosition and OpenWithMasks. Every member uses the same three-way choice
            // between the Directory factory, the type factory with true, and the type factory with
            // the incoming flag.
            TrustListState node = new TrustListState(parent);
            node.SymbolicName = "TrustList";
            // The type-level TrustList id is the default and is replaced only by the Directory
            // test below.
            node.NodeId = NodeId.Create(Opc.Ua.Gds.Objects.CertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // As in the other factories, the Directory id is used only when forInstance is set, a
            // parent exists, and that parent's NodeId equals the Directory object's.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(Opc.Ua.Gds.Objects.Directory, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(Opc.Ua.Gds.Objects.Directory_CertificateGroups_DefaultApplicationGroup_TrustList, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                }
            }
            // TrustListType, from the core namespace, is the type definition.
            node.TypeDefinitionId = NodeId.Create(Opc.Ua.ObjectTypes.TrustListType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The browse name is in the core OPC UA namespace; the call may add that URI to the
            // context's namespace table.
            node.BrowseName = new QualifiedName("TrustList", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // The resource key is CertificateGroupType_TrustList_DisplayName and the fallback text
            // is "TrustList".
            node.DisplayName = new LocalizedText("CertificateGroupType_TrustList_DisplayName", String.Empty, "TrustList");
            // NumericId keeps the type-level constant whatever NodeId was chosen.
            node.NumericId = Opc.Ua.Gds.Objects.CertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList;
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            // The group refers to its TrustList through HasComponent.
            node.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.EventNotifier = EventNotifiers.None;

            // Size is the first member attached; each following block repeats the same Directory
            // test on this method's parent.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(Opc.Ua.Gds.Objects.Directory, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    // The Directory variant of the Size factory is used only under the Directory
                    // object. Its result is converted to PropertyState<ulong> with `as`, which
                    // gives null instead of throwing on a type mismatch.
                    node.CreateOrReplaceSize(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Size(context, node, forInstance: true) as PropertyState<ulong>, assignInstanceNodeIds: false);
                }
                else
                {
                    // For an instance under any other parent, the type-level Size factory shown
                    // below runs with forInstance true, so the property gets no modelling rule.
                    node.CreateOrReplaceSize(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Size(context, node, forInstance: true) as PropertyState<ulong>, assignInstanceNodeIds: false);
                }
            }
            else
            {
                // The declaration path passes the flag through, so the Size property gets the
                // Mandatory rule when forInstance is false.
                node.CreateOrReplaceSize(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Size(context, node, forInstance: forInstance) as PropertyState<ulong>, assignInstanceNodeIds: false);
            }

            // Writable is attached second and chosen by the same rule.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(Opc.Ua.Gds.Objects.Directory, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    // The Directory-specific Writable factory is used under the Directory object.
                    node.CreateOrReplaceWritable(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Writable(context, node, forInstance: true) as PropertyState<Boolean>, assignInstanceNodeIds: false);
                }
                else
                {
                    // The type-level Writable factory, shown below, runs with forInstance true.
                    node.CreateOrReplaceWritable(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Writable(context, node, forInstance: true) as PropertyState<Boolean>, assignInstanceNodeIds: false);
                }
            }
            else
            {
                // The flag is passed through unchanged on the declaration path.
                node.CreateOrReplaceWritable(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Writable(context, node, forInstance: forInstance) as PropertyState<Boolean>, assignInstanceNodeIds: false);
            }

            // UserWritable follows, using the same three-way choice.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(Opc.Ua.Gds.Objects.Directory, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    node.CreateOrReplaceUserWritable(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_UserWritable(context, node, forInstance: true) as PropertyState<Boolean>, assignInstanceNodeIds: false);
                }
                else
                {
                    node.CreateOrReplaceUserWritable(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_UserWritable(context, node, forInstance: true) as PropertyState<Boolean>, assignInstanceNodeIds: false);
                }
            }
            else
            {
                node.CreateOrReplaceUserWritable(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_UserWritable(context, node, forInstance: forInstance) as PropertyState<Boolean>, assignInstanceNodeIds: false);
            }

            // OpenCount is attached next; its factory returns PropertyState<UInt16>, which is the
            // same type as the PropertyState<ushort> used in the conversion.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(Opc.Ua.Gds.Objects.Directory, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    node.CreateOrReplaceOpenCount(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_OpenCount(context, node, forInstance: true) as PropertyState<ushort>, assignInstanceNodeIds: false);
                }
                else
                {
                    node.CreateOrReplaceOpenCount(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_OpenCount(context, node, forInstance: true) as PropertyState<ushort>, assignInstanceNodeIds: false);
                }
            }
            else
            {
                node.CreateOrReplaceOpenCount(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_OpenCount(context, node, forInstance: forInstance) as PropertyState<ushort>, assignInstanceNodeIds: false);
            }

            // From here the members are method nodes such as Open, Close, Read and Write, each
            // attached through its own CreateOrReplace call by the same rule.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(Opc.Ua.Gds.Objects.Directory, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    node.CreateOrReplaceOpen(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Open(context, node, forInstance: true) as OpenMethodState, assignInstanceNodeIds: false);
                }
                else
                {
                    node.CreateOrReplaceOpen(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Open(context, node, forInstance: true) as OpenMethodState, assignInstanceNodeIds: false);
                }
            }
            else
            {
                node.CreateOrReplaceOpen(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Open(context, node, forInstance: forInstance) as OpenMethodState, assignInstanceNodeIds: false);
            }

            // Close is chosen and attached exactly as Open was.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(Opc.Ua.Gds.Objects.Directory, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    node.CreateOrReplaceClose(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Close(context, node, forInstance: true) as CloseMethodState, assignInstanceNodeIds: false);
                }
                else
                {
                    node.CreateOrReplaceClose(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Close(context, node, forInstance: true) as CloseMethodState, assignInstanceNodeIds: false);
                }
            }
            else
            {
                node.CreateOrReplaceClose(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Close(context, node, forInstance: forInstance) as CloseMethodState, assignInstanceNodeIds: false);
            }

            // Read follows the same pattern.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(Opc.Ua.Gds.Objects.Directory, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    node.CreateOrReplaceRead(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Read(context, node, forInstance: true) as ReadMethodState, assignInstanceNodeIds: false);
                }
                else
                {
                    node.CreateOrReplaceRead(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Read(context, node, forInstance: true) as ReadMethodState, assignInstanceNodeIds: false);
                }
            }
            else
            {
                node.CreateOrReplaceRead(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Read(context, node, forInstance: forInstance) as ReadMethodState, assignInstanceNodeIds: false);
            }

            // Write follows the same pattern.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(Opc.Ua.Gds.Objects.Directory, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    node.CreateOrReplaceWrite(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Write(context, node, forInstance: true) as WriteMethodState, assignInstanceNodeIds: false);
                }
                else
                {
                    node.CreateOrReplaceWrite(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Write(context, node, forInstance: true) as WriteMethodState, assignInstanceNodeIds: false);
                }
            }
            else
            {
                node.CreateOrReplaceWrite(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Write(context, node, forInstance: forInstance) as WriteMethodState, assignInstanceNodeIds: false);
            }

            // GetPosition follows the same pattern.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(Opc.Ua.Gds.Objects.Directory, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    node.CreateOrReplaceGetPosition(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_GetPosition(context, node, forInstance: true) as GetPositionMethodState, assignInstanceNodeIds: false);
                }
                else
                {
                    node.CreateOrReplaceGetPosition(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_GetPosition(context, node, forInstance: true) as GetPositionMethodState, assignInstanceNodeIds: false);
                }
            }
            else
            {
                node.CreateOrReplaceGetPosition(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_GetPosition(context, node, forInstance: forInstance) as GetPositionMethodState, assignInstanceNodeIds: false);
            }

            // SetPosition follows the same pattern.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(Opc.Ua.Gds.Objects.Directory, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    node.CreateOrReplaceSetPosition(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_SetPosition(context, node, forInstance: true) as SetPositionMethodState, assignInstanceNodeIds: false);
                }
                else
                {
                    node.CreateOrReplaceSetPosition(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_SetPosition(context, node, forInstance: true) as SetPositionMethodState, assignInstanceNodeIds: false);
                }
            }
            else
            {
                node.CreateOrReplaceSetPosition(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_SetPosition(context, node, forInstance: forInstance) as SetPositionMethodState, assignInstanceNodeIds: false);
            }

            // LastUpdateTime is a property of type DateTimeUtc, attached after the position
            // methods.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(Opc.Ua.Gds.Objects.Directory, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    node.CreateOrReplaceLastUpdateTime(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_LastUpdateTime(context, node, forInstance: true) as PropertyState<DateTimeUtc>, assignInstanceNodeIds: false);
                }
                else
                {
                    node.CreateOrReplaceLastUpdateTime(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_LastUpdateTime(context, node, forInstance: true) as PropertyState<DateTimeUtc>, assignInstanceNodeIds: false);
                }
            }
            else
            {
                node.CreateOrReplaceLastUpdateTime(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_LastUpdateTime(context, node, forInstance: forInstance) as PropertyState<DateTimeUtc>, assignInstanceNodeIds: false);
            }

            // OpenWithMasks follows the same pattern.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(Opc.Ua.Gds.Objects.Directory, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    node.CreateOrReplaceOpenWithMasks(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks(context, node, forInstance: true) as OpenWithMasksMethodState, assignInstanceNodeIds: false);
                }
                else
                {
                    node.CreateOrReplaceOpenWithMasks(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks(context, node, forInstance: true) as OpenWithMasksMethodState, assignInstanceNodeIds: false);
                }
            }
            else
            {
                node.CreateOrReplaceOpenWithMasks(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks(context, node, forInstance: forInstance) as OpenWithMasksMethodState, assignInstanceNodeIds: false);
            }

            // CloseAndUpdate follows the same pattern.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(Opc.Ua.Gds.Objects.Directory, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    node.CreateOrReplaceCloseAndUpdate(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate(context, node, forInstance: true) as CloseAndUpdateMethodState, assignInstanceNodeIds: false);
                }
                else
                {
                    node.CreateOrReplaceCloseAndUpdate(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate(context, node, forInstance: true) as CloseAndUpdateMethodState, assignInstanceNodeIds: false);
                }
            }
            else
            {
                node.CreateOrReplaceCloseAndUpdate(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate(context, node, forInstance: forInstance) as CloseAndUpdateMethodState, assignInstanceNodeIds: false);
            }

            // AddCertificate follows the same pattern.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(Opc.Ua.Gds.Objects.Directory, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    node.CreateOrReplaceAddCertificate(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_AddCertificate(context, node, forInstance: true) as AddCertificateMethodState, assignInstanceNodeIds: false);
                }
                else
                {
                    node.CreateOrReplaceAddCertificate(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_AddCertificate(context, node, forInstance: true) as AddCertificateMethodState, assignInstanceNodeIds: false);
                }
            }
            else
            {
                node.CreateOrReplaceAddCertificate(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_AddCertificate(context, node, forInstance: forInstance) as AddCertificateMethodState, assignInstanceNodeIds: false);
            }

            // RemoveCertificate is the last member attached before the modelling rule is set.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(Opc.Ua.Gds.Objects.Directory, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    node.CreateOrReplaceRemoveCertificate(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_RemoveCertificate(context, node, forInstance: true) as RemoveCertificateMethodState, assignInstanceNodeIds: false);
                }
                else
                {
                    node.CreateOrReplaceRemoveCertificate(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_RemoveCertificate(context, node, forInstance: true) as RemoveCertificateMethodState, assignInstanceNodeIds: false);
                }
            }
            else
            {
                node.CreateOrReplaceRemoveCertificate(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_RemoveCertificate(context, node, forInstance: forInstance) as RemoveCertificateMethodState, assignInstanceNodeIds: false);
            }

            // The modelling rule is set only after all members have been attached, and only for
            // declarations.
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            // The trust list is returned holding every member attached above.
            return node;
        }

        /// <summary>
        /// Creates a new instance of a node.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="forInstance">if set to <c>true</c> create a node instance.</param>
        /// <returns>A new node instance.</returns>
        internal static PropertyState<ulong> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Size(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Builds the Size property under the given parent. Example: forInstance false gives
            // the type-level NodeId, a value of 0 and the Mandatory rule. forInstance true under
            // the Directory object gives the Directory NodeId and no rule.
            PropertyState<ulong> node = PropertyState<ulong>.With<VariantBuilder>(parent);
            node.SymbolicName = "Size";
            // Variable ids come from the GDS Variables constants, not the Objects constants used
            // for the folder, group and trust list.
            node.NodeId = NodeId.Create(Opc.Ua.Gds.Variables.CertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Size, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // The parent null check guards the NodeId read on the next line.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(Opc.Ua.Gds.Objects.Directory, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(Opc.Ua.Gds.Variables.Directory_CertificateGroups_DefaultApplicationGroup_TrustList_Size, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                }
            }
            // Every property in this file uses PropertyType as its type definition.
            node.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // NumericId stays the type-level Size constant, even if NodeId was switched to the
            // Directory one.
            node.NumericId = Opc.Ua.Gds.Variables.CertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Size;
            // The browse name is qualified by the core OPC UA namespace, and the resource key on
            // the next line names FileType.
            node.BrowseName = new QualifiedName("Size", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // "FileType_Size_DisplayName" is the resource key, the locale is empty, and "Size" is
            // the fallback text.
            node.DisplayName = new LocalizedText("FileType_Size_DisplayName", String.Empty, "Size");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            // The trust list refers to this property through HasProperty.
            node.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The declared data type UInt64 matches the ulong type argument of the property.
            node.DataType = NodeId.Create(Opc.Ua.DataTypes.UInt64, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // Scalar means one value, not an array.
            node.ValueRank = ValueRanks.Scalar;
            // Only the current value can be read; the access levels give no write or history
            // access to any user.
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            // A minimum sampling interval of 0 means the value may be sampled as fast as the
            // server allows.
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // The initial value is a ulong 0, wrapped as a Variant; the explicit cast makes the
            // Variant carry UInt64 and not Int32.
            node.WrappedValue = Variant.From((ulong)0);

            // Only declarations get the Mandatory rule.
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return node;
        }

        /// <summary>
        /// Creates a new instance of a node.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="forInstance">if set to <c>true</c> create a node instance.</param>
        /// <returns>A new node instance.</returns>
        internal static PropertyState<Boolean> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Writable(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Builds the Writable property. It repeats the Size layout with Boolean in place of
            // UInt64 and a starting value of false.
            PropertyState<Boolean> node = PropertyState<Boolean>.With<VariantBuilder>(parent);
            node.SymbolicName = "Writable";
            node.NodeId = NodeId.Create(Opc.Ua.Gds.Variables.CertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Writable, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(Opc.Ua.Gds.Objects.Directory, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(Opc.Ua.Gds.Variables.Directory_CertificateGroups_DefaultApplicationGroup_TrustList_Writable, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                }
            }
            // PropertyType is the type definition, as for every property here.
            node.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.NumericId = Opc.Ua.Gds.Variables.CertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Writable;
            node.BrowseName = new QualifiedName("Writable", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("FileType_Writable_DisplayName", String.Empty, "Writable");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The data type is Boolean, matching the Boolean type argument of PropertyState.
            node.DataType = NodeId.Create(Opc.Ua.DataTypes.Boolean, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // The property starts as false; its access level is read-only, so clients can read the
            // value but cannot write it through this node.
            node.WrappedValue = Variant.From(false);

            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return node;
        }

        /// <summary>
        /// Creates a new instance of a node.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="forInstance">if set to <c>true</c> create a node instance.</param>
        /// <returns>A new node instance.</returns>
        internal static PropertyState<Boolean> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_UserWritable(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Builds UserWritable with the same settings as Writable: Boolean, scalar, read-only
            // and starting at false.
            PropertyState<Boolean> node = PropertyState<Boolean>.With<VariantBuilder>(parent);
            node.SymbolicName = "UserWritable";
            node.NodeId = NodeId.Create(Opc.Ua.Gds.Variables.CertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_UserWritable, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(Opc.Ua.Gds.Objects.Directory, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    // This Directory-specific id is used only when the direct parent is the
                    // Directory object.
                    node.NodeId = NodeId.Create(Opc.Ua.Gds.Variables.Directory_CertificateGroups_DefaultApplicationGroup_TrustList_UserWritable, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                }
            }
            // PropertyType is the type definition.
            node.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.NumericId = Opc.Ua.Gds.Variables.CertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_UserWritable;
            node.BrowseName = new QualifiedName("UserWritable", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("FileType_UserWritable_DisplayName", String.Empty, "UserWritable");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.DataType = NodeId.Create(Opc.Ua.DataTypes.Boolean, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // The initial value is false.
            node.WrappedValue = Variant.From(false);

            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return node;
        }

        /// <summary>
        /// Creates a new instance of a node.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="forInstance">if set to <c>true</c> create a node instance.</param>
        /// <returns>A new node instance.</returns>
        internal static PropertyState<UInt16> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_OpenCount(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Builds OpenCount as a UInt16 scalar property. The caller converts the result with
            // `as PropertyState<ushort>`, which is the same type, so the conversion always
            // succeeds.
            PropertyState<UInt16> node = PropertyState<UInt16>.With<VariantBuilder>(parent);
            node.SymbolicName = "OpenCount";
            node.NodeId = NodeId.Create(Opc.Ua.Gds.Variables.CertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_OpenCount, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(Opc.Ua.Gds.Objects.Directory, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    node.NodeId = NodeId.Create(Opc.Ua.Gds.Variables.Directory_CertificateGroups_DefaultApplicationGroup_TrustList_OpenCount, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
                }
            }
            node.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.NumericId = Opc.Ua.Gds.Variables.CertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_OpenCount;
            node.BrowseName = new QualifiedName("OpenCount", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            node.DisplayName = new LocalizedText("FileType_OpenCount_DisplayName", String.Empty, "OpenCount");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // The declared UInt16 data type matches the type argument.
            node.DataType = NodeId.Create(Opc.Ua.DataTypes.UInt16, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = 0;
            node.Historizing = false;
            // The initial value is a ushort 0; the cast keeps the Variant typed as UInt16.
            node.WrappedValue = Variant.From((ushort)0);

            // As in every factory here, the Mandatory rule is applied only when forInstance is
            // false.
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            // The property is returned without any children.
            return node;
        }

        #endregion
    }
}
