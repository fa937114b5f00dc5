namespace Opc.Ua
{
    public partial class HistoryUpdateDetails
    {
        /// <summary>
        /// Set by the server once a node manager handled the item, so later node managers of
        /// the same request skip it. Not encoded.
        /// </summary>
        public bool Processed { get; set; }

        /// <summary>
        /// The node the update is for, read from the concrete details.
        /// </summary>
        public NodeId NodeId => this switch
        {
            UpdateDataDetails details => details.NodeId,
            UpdateStructureDataDetails details => details.NodeId,
            _ => default
        };
    }
}
