namespace Opc.Ua.Client.Historian
{
    /// <summary>
    /// Adds typed historical access to a client session.
    /// </summary>
    public static class SessionHistorianExtensions
    {
        /// <summary>
        /// Creates a typed historical client over the supplied session.
        /// </summary>
        /// <param name="session">The session to wrap.</param>
        /// <param name="options">Optional client options.</param>
        public static HistoryClient Historian(
            this ISession session,
            HistoryClientOptions? options = null)
        {
            // Each call builds a new client, and null options are passed through unchanged, so the
            // constructor decides any defaults.
            return new HistoryClient(session, options);
        }
    }
}
