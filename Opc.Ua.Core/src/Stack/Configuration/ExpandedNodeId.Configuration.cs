namespace Opc.Ua
{
    public readonly partial struct ExpandedNodeId
    {
        /// <summary>
        /// Resolves the namespace URI to an index in the table. With addNamespaceUri a URI the
        /// table lacks is appended to it; otherwise an unknown URI gives the node id in its own
        /// namespace index (useFallback) or the null node id.
        /// </summary>
        public static NodeId ToNodeId(ExpandedNodeId value, NamespaceTable? namespaceTable, bool addNamespaceUri, bool useFallback = true)
        {
            if (addNamespaceUri && namespaceTable != null && !value.IsAbsolute && value.NamespaceUri != null)
            {
                return value.InnerNodeId.WithNamespaceIndex(namespaceTable.GetIndexOrAppend(value.NamespaceUri));
            }
            return ToNodeId(value, namespaceTable, useFallback);
        }
    }
}
