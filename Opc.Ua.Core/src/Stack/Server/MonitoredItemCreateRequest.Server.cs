namespace Opc.Ua
{
    public partial class MonitoredItemCreateRequest
    {
        /// <summary>
        /// Set by the server once a node manager handled the item, so later node managers of
        /// the same request skip it. Not encoded.
        /// </summary>
        public bool Processed { get; set; }
    }
}
