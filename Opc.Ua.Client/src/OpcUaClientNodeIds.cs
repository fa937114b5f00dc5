namespace Opc.Ua.Client
{
    /// <summary>
    /// The ids of the standard nodes the client library reads, calls or follows itself.
    /// </summary>
    internal static class OpcUaClientNodeIds
    {
        /// <summary>The ServerArray variable of the Server object.</summary>
        public static readonly NodeId Server_ServerArray = new(2254u);

        /// <summary>The NamespaceArray variable of the Server object.</summary>
        public static readonly NodeId Server_NamespaceArray = new(2255u);

        /// <summary>The State variable of the ServerStatus of the Server object.</summary>
        public static readonly NodeId Server_ServerStatus_State = new(2259u);

        /// <summary>The ResendData method of the Server object.</summary>
        public static readonly NodeId Server_ResendData = new(12873u);

        /// <summary>The HasHistoricalConfiguration reference type.</summary>
        public static readonly NodeId HasHistoricalConfiguration = new(56u);
    }
}
