/*
 * Builds the standard reference-type and object-type nodes of namespace 0 from two static tables.
 * CreateTypeNodes makes an ObjectTypes and a ReferenceTypes folder below Types, walks the
 * reference table and then the object table, and hands each row to AddType. AddType names the node
 * and links it below its super type or, for a root row, below the folder. Both loops share one
 * dictionary keyed by id, so a row can only link to a super type from an earlier row. Each node is
 * also entered in Server.TypeTree as it is created.
 */
using System.Collections.Generic;

namespace Opc.Ua.Server
{
    public partial class CoreNodeManager
    {
        /// <summary>
        /// The standard reference types, with their super types and inverse names.
        /// </summary>
        private static readonly (uint Id, string Name, uint SuperTypeId, bool IsAbstract, string? InverseName)[] s_referenceTypes =
        [
            (ReferenceTypes.References, "References", 0, true, null),
            (ReferenceTypes.HierarchicalReferences, "HierarchicalReferences", ReferenceTypes.References, true, null),
            (ReferenceTypes.NonHierarchicalReferences, "NonHierarchicalReferences", ReferenceTypes.References, true, null),
            (ReferenceTypes.HasChild, "HasChild", ReferenceTypes.HierarchicalReferences, true, "ChildOf"),
            (ReferenceTypes.Organizes, "Organizes", ReferenceTypes.HierarchicalReferences, false, "OrganizedBy"),
            (ReferenceTypes.HasEventSource, "HasEventSource", ReferenceTypes.HierarchicalReferences, false, "EventSourceOf"),
            (ReferenceTypes.HasNotifier, "HasNotifier", ReferenceTypes.HasEventSource, false, "NotifierOf"),
            (ReferenceTypes.Aggregates, "Aggregates", ReferenceTypes.HasChild, true, "AggregatedBy"),
            (ReferenceTypes.HasSubtype, "HasSubtype", ReferenceTypes.HasChild, false, "SubtypeOf"),
            (ReferenceTypes.HasComponent, "HasComponent", ReferenceTypes.Aggregates, false, "ComponentOf"),
            (ReferenceTypes.HasProperty, "HasProperty", ReferenceTypes.Aggregates, false, "PropertyOf"),
            (ReferenceTypes.HasOrderedComponent, "HasOrderedComponent", ReferenceTypes.HasComponent, false, "OrderedComponentOf"),
            (56, "HasHistoricalConfiguration", ReferenceTypes.Aggregates, false, "HistoricalConfigurationOf"),
            (ReferenceTypes.HasLowerLayerInterface, "HasLowerLayerInterface", ReferenceTypes.HierarchicalReferences, false, "HasHigherLayerInterface"),
            (ReferenceTypes.HasTypeDefinition, "HasTypeDefinition", ReferenceTypes.NonHierarchicalReferences, false, "TypeDefinitionOf"),
            (ReferenceTypes.HasModellingRule, "HasModellingRule", ReferenceTypes.NonHierarchicalReferences, false, "ModellingRuleOf"),
            (ReferenceTypes.HasEncoding, "HasEncoding", ReferenceTypes.NonHierarchicalReferences, false, "EncodingOf"),
            (ReferenceTypes.HasDescription, "HasDescription", ReferenceTypes.NonHierarchicalReferences, false, "DescriptionOf"),
            (ReferenceTypes.GeneratesEvent, "GeneratesEvent", ReferenceTypes.NonHierarchicalReferences, false, "GeneratedBy"),
            (ReferenceTypes.HasCondition, "HasCondition", ReferenceTypes.NonHierarchicalReferences, false, "IsConditionOf"),
            (ReferenceTypes.HasInterface, "HasInterface", ReferenceTypes.NonHierarchicalReferences, false, "InterfaceOf"),
            (ReferenceTypes.UsesPriorityMappingTable, "UsesPriorityMappingTable", ReferenceTypes.NonHierarchicalReferences, false, "UsedByNetworkInterface")
        ];

        /// <summary>
        /// The standard object types: those of the programs' super types and the event types of
        /// the events the server and its parts report, with their super types.
        /// </summary>
        private static readonly (uint Id, string Name, uint SuperTypeId, bool IsAbstract)[] s_objectTypes =
        [
            (ObjectTypes.BaseObjectType, "BaseObjectType", 0, false),
            (2299, "StateMachineType", ObjectTypes.BaseObjectType, false),
            (2771, "FiniteStateMachineType", 2299, true),
            (ObjectTypes.ProgramStateMachineType, "ProgramStateMachineType", 2771, false),
            (ObjectTypes.BaseEventType, "BaseEventType", ObjectTypes.BaseObjectType, true),
            (ObjectTypes.AuditEventType, "AuditEventType", ObjectTypes.BaseEventType, true),
            (ObjectTypes.AuditSecurityEventType, "AuditSecurityEventType", ObjectTypes.AuditEventType, true),
            (ObjectTypes.AuditChannelEventType, "AuditChannelEventType", ObjectTypes.AuditSecurityEventType, true),
            (ObjectTypes.AuditOpenSecureChannelEventType, "AuditOpenSecureChannelEventType", ObjectTypes.AuditChannelEventType, false),
            (ObjectTypes.AuditSessionEventType, "AuditSessionEventType", ObjectTypes.AuditSecurityEventType, true),
            (ObjectTypes.AuditCreateSessionEventType, "AuditCreateSessionEventType", ObjectTypes.AuditSessionEventType, false),
            (ObjectTypes.AuditActivateSessionEventType, "AuditActivateSessionEventType", ObjectTypes.AuditSessionEventType, false),
            (ObjectTypes.AuditUpdateEventType, "AuditUpdateEventType", ObjectTypes.AuditEventType, true),
            (ObjectTypes.AuditHistoryUpdateEventType, "AuditHistoryUpdateEventType", ObjectTypes.AuditUpdateEventType, true),
            (ObjectTypes.AuditHistoryAnnotationUpdateEventType, "AuditHistoryAnnotationUpdateEventType", ObjectTypes.AuditHistoryUpdateEventType, false),
            (ObjectTypes.AuditUpdateMethodEventType, "AuditUpdateMethodEventType", ObjectTypes.AuditEventType, true),
            (ObjectTypes.AuditUpdateStateEventType, "AuditUpdateStateEventType", ObjectTypes.AuditUpdateMethodEventType, false),
            (ObjectTypes.AuditProgramTransitionEventType, "AuditProgramTransitionEventType", ObjectTypes.AuditUpdateStateEventType, false),
            (ObjectTypes.KeyCredentialAuditEventType, "KeyCredentialAuditEventType", ObjectTypes.AuditUpdateMethodEventType, false),
            (ObjectTypes.BaseModelChangeEventType, "BaseModelChangeEventType", ObjectTypes.BaseEventType, true),
            (ObjectTypes.GeneralModelChangeEventType, "GeneralModelChangeEventType", ObjectTypes.BaseModelChangeEventType, false),
            (ObjectTypes.TransitionEventType, "TransitionEventType", ObjectTypes.BaseEventType, false),
            (ObjectTypes.ProgramTransitionEventType, "ProgramTransitionEventType", ObjectTypes.TransitionEventType, false)
        ];

        /// <summary>
        /// Creates the type nodes below the ObjectTypes and ReferenceTypes folders of Types, each
        /// linked to its super type by HasSubtype, and enters them in the server's type tree.
        /// </summary>
        private List<NodeState> CreateTypeNodes(ISystemContext context, FolderState types)
        {
            // Both folders hang below Types through the Organizes pair that CreateFolder adds. The
            // root rows of the tables are organized by these folders instead of being linked to a
            // super type.
            FolderState objectTypes = CreateFolder(context, types, new NodeId(88u), "ObjectTypes");
            FolderState referenceTypes = CreateFolder(context, types, new NodeId(91u), "ReferenceTypes");
            // Keyed by numeric id and shared by both loops, so AddType can find the node of any
            // super type created before it. A row whose super type was not added yet would make
            // the indexer throw KeyNotFoundException.
            var nodes = new Dictionary<uint, BaseTypeState>();
            // The rows are ordered so each super type comes before its subtypes. For example,
            // HasOrderedComponent follows HasComponent, which follows Aggregates, HasChild,
            // HierarchicalReferences and References.
            foreach ((uint id, string name, uint superTypeId, bool isAbstract, string? inverseName) in s_referenceTypes)
            {
                // Only the row with super type 0, References, is marked Symmetric. A null inverse
                // name becomes LocalizedText.Null, and any other gets the table's text, e.g.
                // Organizes gets OrganizedBy.
                var type = new ReferenceTypeState { Symmetric = superTypeId == 0, InverseName = inverseName == null ? LocalizedText.Null : new LocalizedText(inverseName) };
                // Storing the returned node under its id makes it available as a super type for
                // every later row.
                nodes[id] = AddType(type, id, name, superTypeId, isAbstract, nodes, referenceTypes);
            }

            // Object types are added after all reference types, through the same dictionary, so
            // their super type ids are looked up among the nodes of both loops.
            foreach ((uint id, string name, uint superTypeId, bool isAbstract) in s_objectTypes)
            {
                nodes[id] = AddType(new BaseObjectTypeState(), id, name, superTypeId, isAbstract, nodes, objectTypes);
            }

            // The two folders come first, then the type nodes from the dictionary. The folders are
            // not in the dictionary themselves, so they are listed separately.
            return [objectTypes, referenceTypes, .. nodes.Values];
        }

        /// <summary>
        /// Names a type node and links it below its super type, which comes before it in the
        /// tables, or below the folder when it has none.
        /// </summary>
        private BaseTypeState AddType(
            BaseTypeState type,
            uint id,
            string name,
            uint superTypeId,
            bool isAbstract,
            Dictionary<uint, BaseTypeState> nodes,
            FolderState folder)
        {
            // The id is the table's number as a numeric NodeId, and the browse and display names
            // both use the table's name.
            type.NodeId = new NodeId(id);
            type.BrowseName = new QualifiedName(name);
            type.DisplayName = new LocalizedText(name);
            type.IsAbstract = isAbstract;
            // A super type id of 0 marks a root of a table: References among the reference types
            // and BaseObjectType among the object types.
            if (superTypeId == 0)
            {
                // The folder gets the forward Organizes reference and the type gets the inverse
                // one, so browsing finds the root from either side.
                folder.AddReference(ReferenceTypeIds.Organizes, false, type.NodeId);
                type.AddReference(ReferenceTypeIds.Organizes, true, folder.NodeId);
            }
            else
            {
                // Only the super type's node gets a forward HasSubtype reference, and the subtype
                // records the link through SuperTypeId instead. For example, HasProperty's super
                // type is Aggregates, so the Aggregates node gains a forward HasSubtype reference
                // to HasProperty.
                type.SuperTypeId = new NodeId(superTypeId);
                nodes[superTypeId].AddReference(ReferenceTypeIds.HasSubtype, false, type.NodeId);
            }

            // Every type, root or not, is entered in the type tree with the SuperTypeId it holds.
            // For a root row, this method does not set that property.
            Server.TypeTree.AddSubtype(type.NodeId, type.SuperTypeId);
            // The caller stores the returned node in the dictionary, where later rows find it as
            // their super type.
            return type;
        }
    }
}
