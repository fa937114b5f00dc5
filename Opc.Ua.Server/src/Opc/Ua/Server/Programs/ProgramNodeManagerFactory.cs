namespace Opc.Ua.Server.Programs;

/// <summary>
/// Creates the Program node manager for a fixed set of concrete Program definitions. The
/// definitions are validated when the factory is made, so a bad registration fails early.
/// </summary>
public sealed class ProgramNodeManagerFactory : IAsyncNodeManagerFactory
{
    private readonly ArrayOf<ProgramDefinition> m_definitions;
    private readonly string m_instanceNamespaceUri;
    private readonly ArrayOf<ExpandedNodeId> m_addNodesTypes;
    private readonly Func<ISystemContext, NodeStateCollection>? m_modelLoader;

    /// <summary>
    /// Creates the factory.
    /// </summary>
    public ProgramNodeManagerFactory(
        ArrayOf<ProgramDefinition> definitions,
        string instanceNamespaceUri,
        ArrayOf<ExpandedNodeId> addNodesTypes,
        Func<ISystemContext, NodeStateCollection>? modelLoader)
    {
        ProgramNodeManager.ValidateDefinitions(definitions, addNodesTypes);
        NamespacesUris = ProgramNodeManager.GetNamespaceUris(definitions, instanceNamespaceUri);
        m_definitions = definitions;
        m_instanceNamespaceUri = instanceNamespaceUri;
        m_addNodesTypes = addNodesTypes;
        m_modelLoader = modelLoader;
    }

    /// <inheritdoc/>
    public ArrayOf<string> NamespacesUris { get; }

    /// <inheritdoc/>
    public ValueTask<IAsyncNodeManager> CreateAsync(
        IServerInternal server,
        ApplicationConfiguration configuration,
        CancellationToken ct = default)
    {
        ct.ThrowIfCancellationRequested();
        return new ValueTask<IAsyncNodeManager>(new ProgramNodeManager(
            server,
            configuration,
            m_definitions,
            m_instanceNamespaceUri,
            m_addNodesTypes,
            m_modelLoader));
    }
}
