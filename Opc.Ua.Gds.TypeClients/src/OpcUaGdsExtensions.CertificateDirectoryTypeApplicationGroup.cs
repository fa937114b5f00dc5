/*
 * Builds, in memory, a default application certificate group node, its trust list and the trust
 * list's properties and methods, as typed node-state objects linked to a parent. The group factory
 * builds its trust list and certificate-type children through sibling factories, and the trust
 * list factory builds its children the same way. Each factory follows one pattern: pick a default
 * NodeId, swap it for another when building an instance directly under the GDS node 141, fill in
 * attributes, then recurse into children. The shared forInstance flag tells type-level
 * declarations from instances: only declarations get a modelling rule. When an instance's parent
 * is node 141, every child is delegated to the CreateDirectory_* factories instead of the
 * CreateCertificateDirectoryType_* ones.
 */
using System;
using System.Xml.Serialization;
using Opc.Ua;
using Opc.Ua.Gds;

namespace Opc.Ua.Gds
{
    #region Extension Methods
    /// <summary>
    /// Adds utility methods for working with the UA GDS model.
    /// </summary>
    public static partial class OpcUaGdsExtensions
    {
        /// <summary>
        /// Returns a new CertificateGroupState attached to parent. With forInstance false it
        /// describes the type-level declaration; with true it describes a concrete instance. The
        /// parent may be null, and every parent.NodeId access below is guarded by a null check on
        /// parent, so a null parent simply skips the NodeId swap. For example, a call with
        /// forInstance true and a parent whose NodeId is GDS 141 yields a node with NodeId 615
        /// whose children come from the CreateDirectory_* factories.
        /// </summary>
        internal static CertificateGroupState CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // The node is built first and its NodeId is set before any child factory runs, because
            // each child factory called with forInstance true reads parent.NodeId; a null NodeId
            // there would throw.
            CertificateGroupState child = new CertificateGroupState(parent);
            child.SymbolicName = "DefaultApplicationGroup";
            // NodeId.Create resolves the namespace URI through context.NamespaceUris, so the
            // numeric part stays fixed while the namespace index follows the server's namespace
            // table.
            child.NodeId = NodeId.Create(512, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // The short-circuit on forInstance and the null check on parent keep parent.NodeId
            // from being read for declarations or for parentless instances.
            if (forInstance && parent != null)
            {
                // Only an instance placed directly under GDS node 141 gets the alternative id.
                // Under any other parent the default 512 is kept, even when forInstance is true.
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    child.NodeId = NodeId.Create(615, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }
            // The type definition, the reference type and the two reference targets below live in
            // the core UA namespace, not in the GDS namespace used for the node's own ids.
            child.TypeDefinitionId = NodeId.Create(12555, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // GetIndexOrAppend adds the core URI to the namespace table if it is missing, so the
            // browse name always gets a valid namespace index.
            child.BrowseName = new QualifiedName("DefaultApplicationGroup", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The first argument is a translation key, the locale is empty, and the last argument
            // is the text used when no translation is found.
            child.DisplayName = new LocalizedText("CertificateGroupFolderType_DefaultApplicationGroup_DisplayName", string.Empty, "DefaultApplicationGroup");
            // NumericId is 512 in both cases, even when the NodeId was swapped to 615, so it does
            // not track an overridden NodeId.
            child.NumericId = 512;
            // Both write masks are None, so no attribute of this node is marked as writable
            // through either mask.
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            // This reference type id is the one the parent uses to hold the node. Methods and
            // object children in this file use 47, while the properties use 46.
            child.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.EventNotifier = (byte)0;
            // This call and the next add two forward references (isInverse false) of the same
            // reference type to two different core targets. Both are added unconditionally, for
            // declarations and instances alike.
            child.AddReference(NodeId.Create(9006, "http://opcfoundation.org/UA/", context.NamespaceUris), false, NodeId.Create(13225, "http://opcfoundation.org/UA/", context.NamespaceUris));
            child.AddReference(NodeId.Create(9006, "http://opcfoundation.org/UA/", context.NamespaceUris), false, NodeId.Create(19297, "http://opcfoundation.org/UA/", context.NamespaceUris));
            // The trust list follows the same three-way choice as the NodeId: instance under 141,
            // instance under another parent, or declaration or parentless instance.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    // The newly built group is passed as the parent, so the trust list is linked
                    // under the group rather than under the group's own parent.
                    child.CreateOrReplaceTrustList(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList(context, child, true), false);
                }
                else
                {
                    // Here the group's parent is not 141, but the group is still an instance, so
                    // true is passed explicitly.
                    child.CreateOrReplaceTrustList(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList(context, child, true), false);
                }
            }
            else
            {
                // This branch covers declarations and instances with a null parent. Passing
                // forInstance through keeps a parentless instance flagged as an instance (true)
                // even though no NodeId swap was possible.
                child.CreateOrReplaceTrustList(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList(context, child, forInstance), false);
            }
            // The certificate types property is chosen with the same branching as the trust list,
            // and it is also parented to the new group.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    child.CreateOrReplaceCertificateTypes(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_CertificateTypes(context, child, true), false);
                }
                else
                {
                    child.CreateOrReplaceCertificateTypes(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_CertificateTypes(context, child, true), false);
                }
            }
            else
            {
                child.CreateOrReplaceCertificateTypes(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_CertificateTypes(context, child, forInstance), false);
            }
            // Only type-level declarations get a modelling rule; instances leave ModellingRuleId
            // unset.
            if (!forInstance)
            {
                child.ModellingRuleId = new NodeId(78);
            }
            return child;
        }

        /// <summary>
        /// Builds a TrustListState and attaches its fourteen children: four properties, nine
        /// methods and a last-update-time node. Each child is chosen with the same three-way
        /// branch. When called from the group factory under a non-141 parent, the parent here is
        /// the group (NodeId 512 or 615), not 141, so this node keeps NodeId 513.
        /// </summary>
        internal static TrustListState CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            TrustListState child = new TrustListState(parent);
            child.SymbolicName = "TrustList";
            // The default id 513 is kept unless this factory is called directly with a 141 parent
            // as an instance, in which case it becomes 616.
            child.NodeId = NodeId.Create(513, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    child.NodeId = NodeId.Create(616, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }
            // The trust list's type definition is a core UA node, so its BrowseName and
            // DisplayName keys use core naming while its NodeId stays in the GDS namespace.
            child.TypeDefinitionId = NodeId.Create(12522, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.BrowseName = new QualifiedName("TrustList", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            child.DisplayName = new LocalizedText("CertificateGroupType_TrustList_DisplayName", string.Empty, "TrustList");
            child.NumericId = 513;
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            child.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.EventNotifier = (byte)0;
            // Each block below repeats one rule: an instance under 141 uses a CreateDirectory_*
            // child factory, any other instance passes true, and everything else passes
            // forInstance unchanged.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    // The child factory gets this trust list as its parent. Its own 141 check
                    // therefore compares the trust list's NodeId (513 or 616), not the node passed
                    // in to this method.
                    child.CreateOrReplaceSize(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Size(context, child, true), false);
                }
                else
                {
                    child.CreateOrReplaceSize(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Size(context, child, true), false);
                }
            }
            else
            {
                child.CreateOrReplaceSize(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Size(context, child, forInstance), false);
            }
            // As with Size, the Writable, UserWritable and OpenCount properties below are attached
            // in the same order and by the same rule.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    child.CreateOrReplaceWritable(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Writable(context, child, true), false);
                }
                else
                {
                    child.CreateOrReplaceWritable(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Writable(context, child, true), false);
                }
            }
            else
            {
                child.CreateOrReplaceWritable(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Writable(context, child, forInstance), false);
            }
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    child.CreateOrReplaceUserWritable(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_UserWritable(context, child, true), false);
                }
                else
                {
                    child.CreateOrReplaceUserWritable(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_UserWritable(context, child, true), false);
                }
            }
            else
            {
                child.CreateOrReplaceUserWritable(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_UserWritable(context, child, forInstance), false);
            }
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    child.CreateOrReplaceOpenCount(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_OpenCount(context, child, true), false);
                }
                else
                {
                    child.CreateOrReplaceOpenCount(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_OpenCount(context, child, true), false);
                }
            }
            else
            {
                child.CreateOrReplaceOpenCount(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_OpenCount(context, child, forInstance), false);
            }
            // The file methods start here. Each method factory also builds its own argument
            // children through the same parent-passing chain.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    child.CreateOrReplaceOpen(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Open(context, child, true), false);
                }
                else
                {
                    child.CreateOrReplaceOpen(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Open(context, child, true), false);
                }
            }
            else
            {
                child.CreateOrReplaceOpen(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Open(context, child, forInstance), false);
            }
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    child.CreateOrReplaceClose(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Close(context, child, true), false);
                }
                else
                {
                    child.CreateOrReplaceClose(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Close(context, child, true), false);
                }
            }
            else
            {
                child.CreateOrReplaceClose(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Close(context, child, forInstance), false);
            }
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    child.CreateOrReplaceRead(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Read(context, child, true), false);
                }
                else
                {
                    child.CreateOrReplaceRead(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Read(context, child, true), false);
                }
            }
            else
            {
                child.CreateOrReplaceRead(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Read(context, child, forInstance), false);
            }
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    child.CreateOrReplaceWrite(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Write(context, child, true), false);
                }
                else
                {
                    child.CreateOrReplaceWrite(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Write(context, child, true), false);
                }
            }
            else
            {
                child.CreateOrReplaceWrite(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Write(context, child, forInstance), false);
            }
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    child.CreateOrReplaceGetPosition(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_GetPosition(context, child, true), false);
                }
                else
                {
                    child.CreateOrReplaceGetPosition(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_GetPosition(context, child, true), false);
                }
            }
            else
            {
                child.CreateOrReplaceGetPosition(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_GetPosition(context, child, forInstance), false);
            }
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    child.CreateOrReplaceSetPosition(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_SetPosition(context, child, true), false);
                }
                else
                {
                    child.CreateOrReplaceSetPosition(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_SetPosition(context, child, true), false);
                }
            }
            else
            {
                child.CreateOrReplaceSetPosition(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_SetPosition(context, child, forInstance), false);
            }
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    child.CreateOrReplaceLastUpdateTime(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_LastUpdateTime(context, child, true), false);
                }
                else
                {
                    child.CreateOrReplaceLastUpdateTime(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_LastUpdateTime(context, child, true), false);
                }
            }
            else
            {
                child.CreateOrReplaceLastUpdateTime(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_LastUpdateTime(context, child, forInstance), false);
            }
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    child.CreateOrReplaceOpenWithMasks(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks(context, child, true), false);
                }
                else
                {
                    child.CreateOrReplaceOpenWithMasks(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks(context, child, true), false);
                }
            }
            else
            {
                child.CreateOrReplaceOpenWithMasks(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks(context, child, forInstance), false);
            }
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    child.CreateOrReplaceCloseAndUpdate(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate(context, child, true), false);
                }
                else
                {
                    child.CreateOrReplaceCloseAndUpdate(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate(context, child, true), false);
                }
            }
            else
            {
                child.CreateOrReplaceCloseAndUpdate(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate(context, child, forInstance), false);
            }
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    child.CreateOrReplaceAddCertificate(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_AddCertificate(context, child, true), false);
                }
                else
                {
                    child.CreateOrReplaceAddCertificate(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_AddCertificate(context, child, true), false);
                }
            }
            else
            {
                child.CreateOrReplaceAddCertificate(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_AddCertificate(context, child, forInstance), false);
            }
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    child.CreateOrReplaceRemoveCertificate(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_RemoveCertificate(context, child, true), false);
                }
                else
                {
                    child.CreateOrReplaceRemoveCertificate(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_RemoveCertificate(context, child, true), false);
                }
            }
            else
            {
                child.CreateOrReplaceRemoveCertificate(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_RemoveCertificate(context, child, forInstance), false);
            }
            // As for the group, only the declaration form carries a modelling rule.
            if (!forInstance)
            {
                child.ModellingRuleId = new NodeId(78);
            }
            return child;
        }

        /// <summary>
        /// Creates the UInt64 Size property under the trust list. Its default NodeId is 514, and it
        /// becomes 617 only for an instance whose direct parent is 141. NumericId stays 514 in
        /// either case.
        /// </summary>
        internal static PropertyState<UInt64> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Size(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // The property is created typed as UInt64, so WrappedValue below must hold a UInt64 to
            // match the generic type.
            PropertyState<UInt64> child = PropertyState<UInt64>.With<VariantBuilder>(parent);
            child.SymbolicName = "Size";
            child.NodeId = NodeId.Create(514, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    child.NodeId = NodeId.Create(617, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }
            // Every property in this file uses the same core type definition id, and each sets
            // DataType separately.
            child.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.NumericId = 514;
            child.BrowseName = new QualifiedName("Size", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            child.DisplayName = new LocalizedText("FileType_Size_DisplayName", string.Empty, "Size");
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            // Properties use reference type 46 to hang off their parent, unlike the object and
            // method nodes, which use 47.
            child.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.DataType = NodeId.Create(9, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // ValueRank, AccessLevel and UserAccessLevel carry the same values in all four
            // property factories here.
            child.ValueRank = -1;
            child.AccessLevel = (byte)1;
            child.UserAccessLevel = (byte)1;
            // A zero sampling interval and Historizing false are set identically on every property
            // in this file.
            child.MinimumSamplingInterval = 0.0;
            child.Historizing = false;
            // The 0uL literal makes the Variant hold a UInt64. A plain 0 would produce an Int32
            // and would not match PropertyState<UInt64>.
            child.WrappedValue = Variant.From(0uL);
            // Only a declaration gets a modelling rule, so an instance of Size is returned without
            // one.
            if (!forInstance)
            {
                child.ModellingRuleId = new NodeId(78);
            }
            return child;
        }

        /// <summary>
        /// Creates the boolean Writable property, with default NodeId 515 or 618 for an instance
        /// directly under 141. It starts as false, and its attributes match the other properties
        /// apart from the ids and names.
        /// </summary>
        internal static PropertyState<bool> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Writable(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<bool> child = PropertyState<bool>.With<VariantBuilder>(parent);
            child.SymbolicName = "Writable";
            child.NodeId = NodeId.Create(515, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    child.NodeId = NodeId.Create(618, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }
            child.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.NumericId = 515;
            child.BrowseName = new QualifiedName("Writable", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            child.DisplayName = new LocalizedText("FileType_Writable_DisplayName", string.Empty, "Writable");
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            child.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Here the data type comes from the library's Boolean constant instead of a literal
            // number. It is resolved in the core namespace the same way.
            child.DataType = NodeId.Create((uint)Opc.Ua.DataTypes.Boolean, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.ValueRank = -1;
            child.AccessLevel = (byte)1;
            child.UserAccessLevel = (byte)1;
            child.MinimumSamplingInterval = 0.0;
            child.Historizing = false;
            // The initial value is false, so the node reports not writable until something else
            // assigns a value.
            child.WrappedValue = Variant.From(false);
            if (!forInstance)
            {
                child.ModellingRuleId = new NodeId(78);
            }
            return child;
        }

        /// <summary>
        /// Creates UserWritable, which is the same as Writable except for its ids (516, or 619 for
        /// an instance under 141), its names and its display key.
        /// </summary>
        internal static PropertyState<bool> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_UserWritable(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<bool> child = PropertyState<bool>.With<VariantBuilder>(parent);
            child.SymbolicName = "UserWritable";
            child.NodeId = NodeId.Create(516, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    child.NodeId = NodeId.Create(619, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }
            child.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.NumericId = 516;
            child.BrowseName = new QualifiedName("UserWritable", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            child.DisplayName = new LocalizedText("FileType_UserWritable_DisplayName", string.Empty, "UserWritable");
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            child.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.DataType = NodeId.Create((uint)Opc.Ua.DataTypes.Boolean, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.ValueRank = -1;
            child.AccessLevel = (byte)1;
            child.UserAccessLevel = (byte)1;
            child.MinimumSamplingInterval = 0.0;
            child.Historizing = false;
            child.WrappedValue = Variant.From(false);
            if (!forInstance)
            {
                child.ModellingRuleId = new NodeId(78);
            }
            return child;
        }

        /// <summary>
        /// Creates the OpenCount property as UInt16. Its default NodeId is 517, or 620 for an
        /// instance directly under 141.
        /// </summary>
        internal static PropertyState<ushort> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_OpenCount(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ushort> child = PropertyState<ushort>.With<VariantBuilder>(parent);
            child.SymbolicName = "OpenCount";
            child.NodeId = NodeId.Create(517, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    child.NodeId = NodeId.Create(620, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }
            child.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.NumericId = 517;
            child.BrowseName = new QualifiedName("OpenCount", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            child.DisplayName = new LocalizedText("FileType_OpenCount_DisplayName", string.Empty, "OpenCount");
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            child.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.DataType = NodeId.Create(5, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.ValueRank = -1;
            child.AccessLevel = (byte)1;
            child.UserAccessLevel = (byte)1;
            child.MinimumSamplingInterval = 0.0;
            child.Historizing = false;
            // The cast to ushort makes the Variant hold a UInt16 that matches
            // PropertyState<ushort>. Without it the literal would be an Int32.
            child.WrappedValue = Variant.From((ushort)0);
            if (!forInstance)
            {
                child.ModellingRuleId = new NodeId(78);
            }
            return child;
        }

        /// <summary>
        /// Builds the Open method node under the trust list. Its default NodeId is 519, or 622 for
        /// an instance under 141, and its input and output argument properties are built through
        /// the same branch as the other children.
        /// </summary>
        internal static OpenMethodState CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Open(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            OpenMethodState child = new OpenMethodState(parent);
            child.SymbolicName = "Open";
            child.NodeId = NodeId.Create(519, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    child.NodeId = NodeId.Create(622, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }
            // MethodDeclarationId points at a method in the core namespace, which ties this method
            // node to that declaration rather than to a GDS one.
            child.MethodDeclarationId = NodeId.Create(11580, "http://opcfoundation.org/UA/", context.NamespaceUris);
            child.BrowseName = new QualifiedName("Open", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            child.DisplayName = new LocalizedText("FileType_Open_DisplayName", string.Empty, "Open");
            child.NumericId = 519;
            child.WriteMask = AttributeWriteMask.None;
            child.UserWriteMask = AttributeWriteMask.None;
            child.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Both flags are true, so the method is reported as callable in general and for the
            // current user.
            child.Executable = true;
            child.UserExecutable = true;
            // The input arguments are built with this method node as their parent, so their own
            // 141 check sees 519 or 622 and keeps their defaults.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    child.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Open_InputArguments(context, child, true), false);
                }
                else
                {
                    child.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Open_InputArguments(context, child, true), false);
                }
            }
            else
            {
                child.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Open_InputArguments(context, child, forInstance), false);
            }
            // The output arguments use the same three-way branch and are attached after the input
            // arguments.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    child.CreateOrReplaceOutputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_Open_OutputArguments(context, child, true), false);
                }
                else
                {
                    child.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Open_OutputArguments(context, child, true), false);
                }
            }
            else
            {
                child.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_Open_OutputArguments(context, child, forInstance), false);
            }
            // Like every other factory here, the method gets a modelling rule only when it is
            // built as a declaration.
            if (!forInstance)
            {
                child.ModellingRuleId = new NodeId(78);
            }
            return child;
        }

    }
    #endregion
}
