using System.Threading.Channels;
using Opc.Ua.Programs;

namespace Opc.Ua.Server.Programs;

/// <summary>
/// The construction of the Program node manager and the folder its invocations live in.
/// </summary>
public sealed partial class ProgramNodeManager
{
    /// <summary>
    /// Creates the manager for the given concrete Program definitions. The first namespace is the
    /// instance namespace, followed by the programs namespace and each type namespace.
    /// </summary>
    public ProgramNodeManager(
        IServerInternal server,
        ApplicationConfiguration? configuration,
        ArrayOf<ProgramDefinition> definitions,
        string instanceNamespaceUri = DefaultInstanceNamespaceUri,
        ArrayOf<ExpandedNodeId> addNodesTypes = default,
        Func<ISystemContext, NodeStateCollection>? modelLoader = null)
        : base(server, configuration, GetNamespaceUris(definitions, instanceNamespaceUri))
    {
        ValidateDefinitions(definitions, addNodesTypes);
        m_definitions = definitions;
        m_addNodesTypes = addNodesTypes;
        m_timeProvider = (server as ITimeProviderProvider)?.TimeProvider ?? TimeProvider.System;
        m_programLogger = Logger;
        m_modelLoader = context =>
        {
            NodeStateCollection nodes = new NodeStateCollection().AddOpcUaPrograms(context);
            nodes.Add(CreateInstanceFolder());
            if (modelLoader != null)
            {
                nodes.AddRange(modelLoader(context));
            }
            return nodes;
        };
        m_terminated = Channel.CreateUnbounded<ProgramRuntime>(
            new UnboundedChannelOptions { SingleReader = true });
        m_autoDeletion = Task.Run(ProcessAutoDeletionAsync);
    }

    /// <summary>
    /// The folder under the Objects folder that holds the invocations, in the instance namespace.
    /// </summary>
    private NodeId ProgramInstanceFolderId => new("Programs", NamespaceIndex);

    private FolderState CreateInstanceFolder()
    {
        var folder = new FolderState(null)
        {
            NodeId = ProgramInstanceFolderId,
            BrowseName = new QualifiedName("Programs", NamespaceIndex),
            DisplayName = new LocalizedText("Programs"),
            TypeDefinitionId = Opc.Ua.ObjectTypeIds.FolderType,
            EventNotifier = EventNotifiers.SubscribeToEvents,
            // The invocations report their events through the folder, their notifier, to the
            // event monitored items of this node manager and of the Server object.
            OnReportEvent = (_, _, e) => ReportEvent(e)
        };
        folder.AddReference(Opc.Ua.ReferenceTypeIds.Organizes, true, Opc.Ua.ObjectIds.ObjectsFolder);
        return folder;
    }
}
