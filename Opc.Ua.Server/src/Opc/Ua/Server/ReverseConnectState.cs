namespace Opc.Ua.Server
{
    /// <summary>
    /// The state of a reverse connection from the server to a client.
    /// </summary>
    public enum ReverseConnectState
    {
        /// <summary>No connection is open or being opened.</summary>
        Closed = 0,

        /// <summary>The server is connecting to the client.</summary>
        Connecting = 1,

        /// <summary>The connection is open.</summary>
        Connected = 2,

        /// <summary>The client rejected the connection.</summary>
        Rejected = 3,

        /// <summary>The connection failed.</summary>
        Errored = 4
    }
}
