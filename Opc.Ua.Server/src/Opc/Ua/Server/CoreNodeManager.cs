/*
 * Builds the namespace 0 address space in memory. It creates the Root folder with Objects, Types
 * and Views, a Server object, and variables below it that compute their values on every read
 * rather than storing them. Serve attaches a read callback to a variable. AddStatusVariable adds a
 * ServerStatus field whose callback rebuilds the whole status through ReadServerStatus and then
 * picks out one field. The GetMonitoredItems method is wired to a handler that checks the caller's
 * session. The type nodes are added last from CreateTypeNodes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Server
{
    /// <summary>
    /// The node manager of namespace 0: the standard folders, the Server object with its
    /// children, and the standard types the server's code names or walks.
    /// </summary>
    public partial class CoreNodeManager : AsyncCustomNodeManager, ICoreNodeManager
    {
        /// <summary>
        /// Set during LoadPredefinedNodes and exposed through ServerObject; it stays null until
        /// that load runs.
        /// </summary>
        private ServerObjectState? m_serverObject;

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
            // The root is created with a null parent, so CreateFolder gives it no Organizes
            // reference. The other three folders are organized by it.
            FolderState root = CreateFolder(context, null, ObjectIds.RootFolder, BrowseNames.Root);
            FolderState objects = CreateFolder(context, root, ObjectIds.ObjectsFolder, BrowseNames.Objects);
            FolderState types = CreateFolder(context, root, ObjectIds.TypesFolder, BrowseNames.Types);
            FolderState views = CreateFolder(context, root, ObjectIds.ViewsFolder, BrowseNames.Views);

            // ServerObjectState declares ServerArray, NamespaceArray, ServerStatus, ServiceLevel and
            // Auditing; each gets its standard id and reads the server's value when it is read.
            var server = new ServerObjectState(objects);
            // Create assigns the Server object's id. The declared children are given their
            // standard ids afterwards by Serve, which overwrites their NodeIds.
            server.Create(context, ObjectIds.Server, new QualifiedName(BrowseNames.Server), new LocalizedText(BrowseNames.Server), false);
            server.ReferenceTypeId = ReferenceTypeIds.Organizes;
            server.TypeDefinitionId = ObjectTypeIds.ServerType;
            server.EventNotifier = EventNotifiers.SubscribeToEvents;
            // Organizes is added in both directions: forward from Objects and inverse on the
            // Server object.
            objects.AddReference(ReferenceTypeIds.Organizes, false, server.NodeId);
            server.AddReference(ReferenceTypeIds.Organizes, true, objects.NodeId);
            m_serverObject = server;

            // Each read copies the current URI tables into a new array, so later changes to
            // ServerUris or NamespaceUris show on the next read.
            Serve(server.ServerArray, VariableIds.Server_ServerArray, () => Variant.From(ArrayOf.ToArrayOf(Server.ServerUris.ToArray())));
            Serve(server.NamespaceArray, VariableIds.Server_NamespaceArray, () => Variant.From(ArrayOf.ToArrayOf(Server.NamespaceUris.ToArray())));
            Serve(server.ServerStatus, VariableIds.Server_ServerStatus, () => Variant.FromStructure(ReadServerStatus()));
            // When Server is not a ServerInternalData, ServiceLevel reads byte.MaxValue, which is
            // 255.
            Serve(server.ServiceLevel, 2267, () => Variant.From((Server as ServerInternalData)?.Status.ServiceLevel ?? byte.MaxValue));
            Serve(server.Auditing, 2994, () => Variant.From(Server.Auditing));

            BaseDataVariableState status = server.ServerStatus;
            status.TypeDefinitionId = new NodeId(2138u);
            // Each of these reads calls ReadServerStatus and takes one field. For example, reading
            // CurrentTime builds a fresh status stamped with DateTimeUtc.Now, then returns that
            // time.
            AddStatusVariable(context, status, 2257, "StartTime", DataTypeIds.UtcTime, value => Variant.From(value.StartTime));
            AddStatusVariable(context, status, 2258, "CurrentTime", DataTypeIds.UtcTime, value => Variant.From(value.CurrentTime));
            // The state enumeration is returned as its int value.
            AddStatusVariable(context, status, VariableIds.Server_ServerStatus_State, BrowseNames.State, DataTypeIds.ServerState, value => Variant.From((int)value.State));
            // BuildInfo is both a readable structure and the parent of the six field variables
            // added below it.
            BaseDataVariableState buildInfo = AddStatusVariable(context, status, 2260, "BuildInfo", DataTypeIds.BuildInfo, value => Variant.FromStructure(value.BuildInfo));
            buildInfo.TypeDefinitionId = new NodeId(3051u);
            AddStatusVariable(context, buildInfo, 2262, "ProductUri", DataTypeIds.String, value => Variant.From(value.BuildInfo.ProductUri));
            AddStatusVariable(context, buildInfo, 2263, "ManufacturerName", DataTypeIds.String, value => Variant.From(value.BuildInfo.ManufacturerName));
            AddStatusVariable(context, buildInfo, 2261, "ProductName", DataTypeIds.String, value => Variant.From(value.BuildInfo.ProductName));
            AddStatusVariable(context, buildInfo, 2264, "SoftwareVersion", DataTypeIds.String, value => Variant.From(value.BuildInfo.SoftwareVersion));
            AddStatusVariable(context, buildInfo, 2265, "BuildNumber", DataTypeIds.String, value => Variant.From(value.BuildInfo.BuildNumber));
            AddStatusVariable(context, buildInfo, 2266, "BuildDate", DataTypeIds.UtcTime, value => Variant.From(value.BuildInfo.BuildDate));
            AddStatusVariable(context, status, 2992, "SecondsTillShutdown", DataTypeIds.UInt32, value => Variant.From(value.SecondsTillShutdown));
            AddStatusVariable(context, status, 2993, "ShutdownReason", DataTypeIds.LocalizedText, value => Variant.From(value.ShutdownReason));

            // The method node comes from the Server object's declaration. Its id and its argument
            // ids are then replaced with fixed numbers, and calls are routed to GetMonitoredItems.
            MethodState getMonitoredItems = server.CreateOrReplaceGetMonitoredItems(context, null, false);
            getMonitoredItems.NodeId = new NodeId(11492u);
            getMonitoredItems.InputArguments.NodeId = new NodeId(11493u);
            getMonitoredItems.OutputArguments.NodeId = new NodeId(11494u);
            getMonitoredItems.OnCallMethod2 = GetMonitoredItems;

            // The folders and Server object come first, followed by the folders and type nodes
            // from CreateTypeNodes.
            return [root, objects, types, views, server, .. CreateTypeNodes(context, types)];
        }

        /// <summary>
        /// The value of the ServerStatus variable, with the current time.
        /// </summary>
        private ServerStatusDataType ReadServerStatus()
        {
            // Without a ServerInternalData, no stored status is available, so StartTime falls back
            // to DateTimeUtc.MinValue.
            ServerStatusValue status = (Server as ServerInternalData)?.Status
                ?? new ServerStatusValue(Server.CurrentState, DateTimeUtc.MinValue);
            // State comes from Server.CurrentState and CurrentTime is taken again on every call.
            // BuildInfo holds only the three fields filled from Configuration, which are null when
            // Configuration is null.
            return new ServerStatusDataType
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
            };
        }

        /// <summary>
        /// Answers GetMonitoredItems for a subscription of the caller's session.
        /// </summary>
        private ServiceResult GetMonitoredItems(
            ISystemContext context,
            MethodState method,
            NodeId objectId,
            ArrayOf<Variant> inputArguments,
            List<Variant> outputArguments)
        {
            inputArguments[0].TryGetValue(out uint subscriptionId);
            // An id that matches no subscription returns BadSubscriptionIdInvalid.
            ISubscription? subscription = Server.SubscriptionManager.FindSubscription(subscriptionId);
            if (subscription == null)
            {
                return StatusCodes.BadSubscriptionIdInvalid;
            }

            // A subscription with no session is refused, as is any caller whose session id differs
            // from the subscription's session id.
            if (subscription.Session == null || subscription.Session.Id != (context as ServerSystemContext)?.OperationContext?.Session?.Id)
            {
                return StatusCodes.BadUserAccessDenied;
            }

            // If the subscription is not a Subscription, the list is empty and both output arrays
            // come back empty.
            IList<IMonitoredItem> items = (subscription as Subscription)?.MonitoredItems ?? [];
            // Both arrays follow the same item order, so index i pairs a server-side item id with
            // its client handle. Items that are not MonitoredItem report client handle 0.
            outputArguments[0] = Variant.From((ArrayOf<uint>)items.Select(item => item.Id).ToArray());
            outputArguments[1] = Variant.From((ArrayOf<uint>)items.Select(item => (item as MonitoredItem)?.ClientHandle ?? 0).ToArray());
            return ServiceResult.Good;
        }

        /// <summary>
        /// Gives a variable its standard id and the value it reads.
        /// </summary>
        private static void Serve(BaseVariableState variable, NodeId id, Func<Variant> read)
        {
            // This replaces any NodeId set earlier by Create.
            variable.NodeId = id;
            // Every read returns the delegate's current value, not a stored one, with status Good.
            variable.OnSimpleReadValue = (ISystemContext _, NodeState _, ref Variant value) =>
            {
                value = read();
                return ServiceResult.Good;
            };
        }

        /// <summary>
        /// Adds a variable below ServerStatus that reads its field of the current status.
        /// </summary>
        private BaseDataVariableState AddStatusVariable(
            ISystemContext context,
            BaseVariableState parent,
            NodeId id,
            string name,
            NodeId dataType,
            Func<ServerStatusDataType, Variant> read)
        {
            var variable = new BaseDataVariableState(parent);
            // The node is created with NodeId.Null; Serve then gives it its real id.
            variable.Create(context, NodeId.Null, new QualifiedName(name), new LocalizedText(name), false);
            variable.ReferenceTypeId = ReferenceTypeIds.HasComponent;
            variable.TypeDefinitionId = VariableTypeIds.BaseDataVariableType;
            variable.DataType = dataType;
            variable.ValueRank = ValueRanks.Scalar;
            // Every read of this variable builds a complete status and keeps only the field that
            // read selects.
            Serve(variable, id, () => read(ReadServerStatus()));
            // AddChild makes the variable a child of the parent node; ReferenceTypeId above sets
            // that link to HasComponent.
            parent.AddChild(variable);
            return variable;
        }

        /// <summary>
        /// With a null parent, no references are added and ReferenceTypeId is left unset;
        /// LoadPredefinedNodes uses this only for Root. Otherwise the folder is organized by its
        /// parent in both directions.
        /// </summary>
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
    }
}
