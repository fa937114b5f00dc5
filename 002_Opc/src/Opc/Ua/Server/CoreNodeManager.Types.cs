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
            (31, "References", 0, true, null),
            (33, "HierarchicalReferences", 31, true, null),
            (32, "NonHierarchicalReferences", 31, true, null),
            (34, "HasChild", 33, true, "ChildOf"),
            (35, "Organizes", 33, false, "OrganizedBy"),
            (36, "HasEventSource", 33, false, "EventSourceOf"),
            (48, "HasNotifier", 36, false, "NotifierOf"),
            (44, "Aggregates", 34, true, "AggregatedBy"),
            (45, "HasSubtype", 34, false, "SubtypeOf"),
            (47, "HasComponent", 44, false, "ComponentOf"),
            (46, "HasProperty", 44, false, "PropertyOf"),
            (49, "HasOrderedComponent", 47, false, "OrderedComponentOf"),
            (56, "HasHistoricalConfiguration", 44, false, "HistoricalConfigurationOf"),
            (25238, "HasLowerLayerInterface", 33, false, "HasHigherLayerInterface"),
            (40, "HasTypeDefinition", 32, false, "TypeDefinitionOf"),
            (37, "HasModellingRule", 32, false, "ModellingRuleOf"),
            (38, "HasEncoding", 32, false, "EncodingOf"),
            (39, "HasDescription", 32, false, "DescriptionOf"),
            (41, "GeneratesEvent", 32, false, "GeneratedBy"),
            (9006, "HasCondition", 32, false, "IsConditionOf"),
            (17603, "HasInterface", 32, false, "InterfaceOf"),
            (25237, "UsesPriorityMappingTable", 32, false, "UsedByNetworkInterface")
        ];

        /// <summary>
        /// The standard object types: those of the programs' super types and the event types of
        /// the events the server and its parts report, with their super types.
        /// </summary>
        private static readonly (uint Id, string Name, uint SuperTypeId, bool IsAbstract)[] s_objectTypes =
        [
            (58, "BaseObjectType", 0, false),
            (2299, "StateMachineType", 58, false),
            (2771, "FiniteStateMachineType", 2299, true),
            (2391, "ProgramStateMachineType", 2771, false),
            (2041, "BaseEventType", 58, true),
            (2052, "AuditEventType", 2041, true),
            (2058, "AuditSecurityEventType", 2052, true),
            (2059, "AuditChannelEventType", 2058, true),
            (2060, "AuditOpenSecureChannelEventType", 2059, false),
            (2069, "AuditSessionEventType", 2058, true),
            (2071, "AuditCreateSessionEventType", 2069, false),
            (2075, "AuditActivateSessionEventType", 2069, false),
            (2099, "AuditUpdateEventType", 2052, true),
            (2104, "AuditHistoryUpdateEventType", 2099, true),
            (19095, "AuditHistoryAnnotationUpdateEventType", 2104, false),
            (2127, "AuditUpdateMethodEventType", 2052, true),
            (2315, "AuditUpdateStateEventType", 2127, false),
            (11856, "AuditProgramTransitionEventType", 2315, false),
            (18011, "KeyCredentialAuditEventType", 2127, false),
            (2132, "BaseModelChangeEventType", 2041, true),
            (2133, "GeneralModelChangeEventType", 2132, false),
            (2311, "TransitionEventType", 2041, false),
            (2378, "ProgramTransitionEventType", 2311, false)
        ];

        /// <summary>
        /// Creates the type nodes below the ObjectTypes and ReferenceTypes folders of Types, each
        /// linked to its super type by HasSubtype, and enters them in the server's type tree.
        /// </summary>
        private List<NodeState> CreateTypeNodes(ISystemContext context, FolderState types)
        {
            FolderState objectTypes = CreateFolder(context, types, new NodeId(88u), "ObjectTypes");
            FolderState referenceTypes = CreateFolder(context, types, new NodeId(91u), "ReferenceTypes");
            var nodes = new Dictionary<uint, BaseTypeState>();
            foreach ((uint id, string name, uint superTypeId, bool isAbstract, string? inverseName) in s_referenceTypes)
            {
                var type = new ReferenceTypeState { Symmetric = superTypeId == 0, InverseName = inverseName == null ? LocalizedText.Null : new LocalizedText(inverseName) };
                nodes[id] = AddType(type, id, name, superTypeId, isAbstract, nodes, referenceTypes);
            }

            foreach ((uint id, string name, uint superTypeId, bool isAbstract) in s_objectTypes)
            {
                nodes[id] = AddType(new BaseObjectTypeState(), id, name, superTypeId, isAbstract, nodes, objectTypes);
            }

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
            type.NodeId = new NodeId(id);
            type.BrowseName = new QualifiedName(name);
            type.DisplayName = new LocalizedText(name);
            type.IsAbstract = isAbstract;
            if (superTypeId == 0)
            {
                folder.AddReference(ReferenceTypeIds.Organizes, false, type.NodeId);
                type.AddReference(ReferenceTypeIds.Organizes, true, folder.NodeId);
            }
            else
            {
                type.SuperTypeId = new NodeId(superTypeId);
                nodes[superTypeId].AddReference(ReferenceTypeIds.HasSubtype, false, type.NodeId);
            }

            Server.TypeTree.AddSubtype(type.NodeId, type.SuperTypeId);
            return type;
        }
    }
}
