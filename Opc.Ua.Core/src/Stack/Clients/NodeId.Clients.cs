namespace Opc.Ua
{
    /// <summary>
    /// The node id form the typed clients resolve method ids with.
    /// </summary>
    public readonly partial struct NodeId
    {
        /// <summary>
        /// The node id in the namespaces of a table: a node id already holds its namespace
        /// index, so it is the node id itself.
        /// </summary>
        public NodeId ToNodeId(NamespaceTable? namespaceTable) => this;
    }
}
