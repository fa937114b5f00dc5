using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Server
{
    /// <summary>
    /// The node manager of namespace 0: the standard folders, the Server object with its
    /// status and namespace array, and the hierarchy of the standard reference types.
    /// </summary>
    public class CoreNodeManager : AsyncCustomNodeManager, ICoreNodeManager
    {
        private ServerObjectState? m_serverObject;
        private BaseDataVariableState? m_serverStatus;

        /// <summary>
        /// Creates the core node manager of a server.
        /// </summary>
        public CoreNodeManager(IServerInternal server, ApplicationConfiguration? configuration)
            : base(server, configuration, Namespaces.OpcUa)
        {
        }

        /// <summary>The Server object.</summary>
        public ServerObjectState? ServerObject => m_serverObject;

        /// <inheritdoc/>
        protected override NodeStateCollection LoadPredefinedNodes(ISystemContext context)
        {
            RegisterReferenceTypes(Server.TypeTree);

            FolderState root = CreateFolder(context, null, ObjectIds.RootFolder, BrowseNames.Root);
            FolderState objects = CreateFolder(context, root, ObjectIds.ObjectsFolder, BrowseNames.Objects);
            FolderState types = CreateFolder(context, root, ObjectIds.TypesFolder, BrowseNames.Types);
            FolderState views = CreateFolder(context, root, ObjectIds.ViewsFolder, BrowseNames.Views);

            var server = new ServerObjectState(objects);
            server.Create(context, ObjectIds.Server, new QualifiedName(BrowseNames.Server), new LocalizedText(BrowseNames.Server), false);
            server.ReferenceTypeId = ReferenceTypeIds.Organizes;
            server.TypeDefinitionId = ObjectTypeIds.ServerType;
            server.EventNotifier = EventNotifiers.SubscribeToEvents;
            objects.AddReference(ReferenceTypeIds.Organizes, false, server.NodeId);
            server.AddReference(ReferenceTypeIds.Organizes, true, objects.NodeId);
            m_serverObject = server;

            var namespaceArray = new PropertyState(server);
            namespaceArray.Create(context, VariableIds.Server_NamespaceArray, new QualifiedName(BrowseNames.NamespaceArray), new LocalizedText(BrowseNames.NamespaceArray), false);
            namespaceArray.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            namespaceArray.DataType = DataTypeIds.String;
            namespaceArray.ValueRank = ValueRanks.OneDimension;
            namespaceArray.OnSimpleReadValue = (ISystemContext _, NodeState _, ref Variant value) =>
            {
                value = Variant.From(ArrayOf.ToArrayOf(Server.NamespaceUris.ToArray()));
                return ServiceResult.Good;
            };
            AddComponent(server, namespaceArray, ReferenceTypeIds.HasProperty);

            var serverArray = new PropertyState(server);
            serverArray.Create(context, VariableIds.Server_ServerArray, new QualifiedName(BrowseNames.ServerArray), new LocalizedText(BrowseNames.ServerArray), false);
            serverArray.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            serverArray.DataType = DataTypeIds.String;
            serverArray.ValueRank = ValueRanks.OneDimension;
            serverArray.OnSimpleReadValue = (ISystemContext _, NodeState _, ref Variant value) =>
            {
                value = Variant.From(ArrayOf.ToArrayOf(Server.ServerUris.ToArray()));
                return ServiceResult.Good;
            };
            AddComponent(server, serverArray, ReferenceTypeIds.HasProperty);

            var serverStatus = new BaseDataVariableState(server);
            serverStatus.Create(context, VariableIds.Server_ServerStatus, new QualifiedName(BrowseNames.ServerStatus), new LocalizedText(BrowseNames.ServerStatus), false);
            serverStatus.ReferenceTypeId = ReferenceTypeIds.HasComponent;
            serverStatus.DataType = DataTypeIds.ServerStatusDataType;
            serverStatus.ValueRank = ValueRanks.Scalar;
            serverStatus.OnSimpleReadValue = ReadServerStatus;
            AddComponent(server, serverStatus, ReferenceTypeIds.HasComponent);
            m_serverStatus = serverStatus;

            var serverState = new BaseDataVariableState(serverStatus);
            serverState.Create(context, VariableIds.Server_ServerStatus_State, new QualifiedName(BrowseNames.State), new LocalizedText(BrowseNames.State), false);
            serverState.ReferenceTypeId = ReferenceTypeIds.HasComponent;
            serverState.DataType = DataTypeIds.ServerState;
            serverState.ValueRank = ValueRanks.Scalar;
            serverState.OnSimpleReadValue = (ISystemContext _, NodeState _, ref Variant value) =>
            {
                value = Variant.From((int)Server.CurrentState);
                return ServiceResult.Good;
            };
            AddComponent(serverStatus, serverState, ReferenceTypeIds.HasComponent);

            return [root, objects, types, views, server];
        }

        /// <summary>
        /// The value of the ServerStatus variable.
        /// </summary>
        private ServiceResult ReadServerStatus(ISystemContext context, NodeState node, ref Variant value)
        {
            ServerStatusValue status = (Server as ServerInternalData)?.Status
                ?? new ServerStatusValue(Server.CurrentState, DateTimeUtc.MinValue);
            value = Variant.FromStructure(new ServerStatusDataType
            {
                State = Server.CurrentState,
                StartTime = status.StartTime,
                CurrentTime = DateTimeUtc.Now,
                BuildInfo = new BuildInfo
                {
                    ProductUri = Configuration?.ProductUri,
                    ProductName = Configuration?.ApplicationName,
                    ManufacturerName = Configuration?.ApplicationName
                }
            });
            return ServiceResult.Good;
        }

        private FolderState CreateFolder(ISystemContext context, FolderState? parent, NodeId nodeId, string name)
        {
            var folder = new FolderState(parent);
            folder.Create(context, nodeId, new QualifiedName(name), new LocalizedText(name), false);
            folder.TypeDefinitionId = ObjectTypeIds.FolderType;
            if (parent != null)
            {
                folder.ReferenceTypeId = ReferenceTypeIds.Organizes;
                parent.AddReference(ReferenceTypeIds.Organizes, false, nodeId);
                folder.AddReference(ReferenceTypeIds.Organizes, true, parent.NodeId);
            }

            return folder;
        }

        private static void AddComponent(NodeState parent, BaseInstanceState child, NodeId referenceTypeId)
        {
            child.TypeDefinitionId = child is PropertyState ? VariableTypeIds.PropertyType : VariableTypeIds.BaseDataVariableType;
            parent.AddChild(child);
        }

        /// <summary>
        /// Registers the hierarchy of the standard reference types, and of the standard event
        /// types the server's events have, so event filters can name them.
        /// </summary>
        private static void RegisterReferenceTypes(TypeTable types)
        {
            (NodeId Sub, NodeId Super)[] hierarchy =
            [
                (ReferenceTypeIds.HierarchicalReferences, ReferenceTypeIds.References),
                (ReferenceTypeIds.NonHierarchicalReferences, ReferenceTypeIds.References),
                (ReferenceTypeIds.HasChild, ReferenceTypeIds.HierarchicalReferences),
                (ReferenceTypeIds.Organizes, ReferenceTypeIds.HierarchicalReferences),
                (ReferenceTypeIds.HasEventSource, ReferenceTypeIds.HierarchicalReferences),
                (ReferenceTypeIds.HasNotifier, ReferenceTypeIds.HasEventSource),
                (ReferenceTypeIds.Aggregates, ReferenceTypeIds.HasChild),
                (ReferenceTypeIds.HasSubtype, ReferenceTypeIds.HasChild),
                (ReferenceTypeIds.HasComponent, ReferenceTypeIds.Aggregates),
                (ReferenceTypeIds.HasProperty, ReferenceTypeIds.Aggregates),
                (ReferenceTypeIds.HasOrderedComponent, ReferenceTypeIds.HasComponent),
                (ReferenceTypeIds.HasTypeDefinition, ReferenceTypeIds.NonHierarchicalReferences),
                (ReferenceTypeIds.HasModellingRule, ReferenceTypeIds.NonHierarchicalReferences),
                (ReferenceTypeIds.HasEncoding, ReferenceTypeIds.NonHierarchicalReferences),
                (ReferenceTypeIds.GeneratesEvent, ReferenceTypeIds.NonHierarchicalReferences),
                (ObjectTypeIds.BaseEventType, ObjectTypeIds.BaseObjectType),
                (ObjectTypeIds.AuditEventType, ObjectTypeIds.BaseEventType),
                (ObjectTypeIds.AuditUpdateMethodEventType, ObjectTypeIds.AuditEventType),
                (ObjectTypeIds.AuditUpdateStateEventType, ObjectTypeIds.AuditUpdateMethodEventType),
                (ObjectTypeIds.AuditProgramTransitionEventType, ObjectTypeIds.AuditUpdateStateEventType),
                (ObjectTypeIds.TransitionEventType, ObjectTypeIds.BaseEventType),
                (ObjectTypeIds.ProgramTransitionEventType, ObjectTypeIds.TransitionEventType)
            ];

            if (!types.IsKnown(ReferenceTypeIds.References))
            {
                types.AddSubtype(ReferenceTypeIds.References, NodeId.Null);
            }

            foreach ((NodeId sub, NodeId super) in hierarchy)
            {
                if (!types.IsKnown(sub))
                {
                    types.AddSubtype(sub, super);
                }
            }
        }
    }
}
