namespace Opc.Ua
{
    /// <summary>
    /// The node id forms the GDS and Onboarding model code builds its ids with.
    /// </summary>
    public readonly partial struct NodeId
    {
        /// <summary>
        /// Creates a copy of a node id.
        /// </summary>
        public NodeId(NodeId value)
        {
            this = value;
        }

        /// <summary>
        /// Creates a node id with the identifier of another one in the given namespace.
        /// </summary>
        public NodeId(NodeId identifier, ushort namespaceIndex)
        {
            this = identifier.WithNamespaceIndex(namespaceIndex);
        }
    }
}
