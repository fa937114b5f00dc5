namespace Opc.Ua.Server
{
    /// <summary>
    /// Reads the diagnostics of a session.
    /// </summary>
    public static class SessionDiagnosticsExtensions
    {
        /// <summary>
        /// Reads a value of the session's diagnostics (id, name, client description, endpoint).
        /// </summary>
        public static T ReadDiagnostics<T>(this ISession session, Func<SessionDiagnosticsDataType, T> read)
        {
            ArgumentNullException.ThrowIfNull(session);
            ArgumentNullException.ThrowIfNull(read);
            var diagnostics = new SessionDiagnosticsDataType
            {
                SessionId = session.Id,
                SessionName = session.SessionName,
                ClientDescription = (session as Session)?.ClientDescription ?? new ApplicationDescription(),
                EndpointUrl = (session as Session)?.EndpointUrl ?? string.Empty
            };
            return read(diagnostics);
        }
    }

    /// <summary>
    /// Checks a decision against the authorization policy of the server a context belongs to.
    /// </summary>
    public static class RoleAuthorizationGate
    {
        /// <summary>
        /// Good when the policy of the context's server (the default one without a server)
        /// allows the decision for the caller.
        /// </summary>
        public static ServiceResult Check(ISystemContext context, ServerAuthorizationDecision decision)
        {
            return ServerAuthorizationPolicy.Resolve(context).Authorize(context, decision);
        }
    }
}
