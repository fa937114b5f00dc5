namespace Opc.Ua
{
    public readonly partial struct NodeId
    {
        /// <summary>
        /// The node id with its namespace index replaced by the namespace URI from the table, so
        /// that it keeps its meaning under another namespace table; namespace 0 keeps its index.
        /// </summary>
        public static ExpandedNodeId ToExpandedNodeId(NodeId value, NamespaceTable namespaceTable)
        {
            if (value.IsNull || value.NamespaceIndex == 0 || namespaceTable == null)
            {
                return new ExpandedNodeId(value);
            }
            return new ExpandedNodeId(value, namespaceTable.GetString(value.NamespaceIndex));
        }
    }
}
