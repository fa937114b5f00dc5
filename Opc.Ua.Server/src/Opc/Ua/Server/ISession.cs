using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Server
{
    /// <summary>
    /// A session of a client with the server.
    /// </summary>
    public interface ISession
    {
        /// <summary>The public id of the session.</summary>
        NodeId Id { get; }

        /// <summary>The secret token the client authenticates requests with.</summary>
        NodeId AuthenticationToken { get; }

        /// <summary>The name the client gave the session.</summary>
        string SessionName { get; }

        /// <summary>Whether the session has been activated.</summary>
        bool Activated { get; }

        /// <summary>Whether the session timed out.</summary>
        bool HasExpired { get; }

        /// <summary>The id of the secure channel the session is bound to.</summary>
        string? SecureChannelId { get; }

        /// <summary>The identity the session was activated with.</summary>
        IUserIdentity? Identity { get; }

        /// <summary>The identity the session's requests run with.</summary>
        IUserIdentity? EffectiveIdentity { get; }

        /// <summary>The locales the client prefers.</summary>
        ArrayOf<string> PreferredLocales { get; }

        /// <summary>The continuation points the session holds.</summary>
        ISessionContinuationPoints ContinuationPoints { get; }
    }

    /// <summary>
    /// The browse and history continuation points a session keeps.
    /// </summary>
    public interface ISessionContinuationPoints
    {
        /// <summary>Saves a browse continuation point under its id.</summary>
        void SaveBrowse(ContinuationPoint continuationPoint);

        /// <summary>Takes the browse continuation point with the given id, or null.</summary>
        ContinuationPoint? RestoreBrowse(ByteString continuationPoint);

        /// <summary>Releases the history continuation point with the given token.</summary>
        void ReleaseHistory(ByteString continuationPoint);
    }

    /// <summary>
    /// Why a session event was raised.
    /// </summary>
    public enum SessionEventReason
    {
        /// <summary>The session was created.</summary>
        Created,

        /// <summary>The session was activated.</summary>
        Activated,

        /// <summary>The session is closing.</summary>
        Closing,

        /// <summary>The session's channel keep-alive arrived.</summary>
        ChannelKeepAlive,

        /// <summary>The session's user identity changed.</summary>
        Impersonating
    }

    /// <summary>
    /// Handles a session event.
    /// </summary>
    public delegate void SessionEventHandler(ISession session, SessionEventReason reason);

    /// <summary>
    /// Creates, activates, finds and closes the sessions of the server.
    /// </summary>
    public interface ISessionManager
    {
        /// <summary>Raised when a session was created.</summary>
        event SessionEventHandler SessionCreated;

        /// <summary>Raised when a session was activated.</summary>
        event SessionEventHandler SessionActivated;

        /// <summary>Raised when a session is closing.</summary>
        event SessionEventHandler SessionClosing;

        /// <summary>Returns the open sessions.</summary>
        IList<ISession> GetSessions();

        /// <summary>Returns the session with the authentication token, or null.</summary>
        ISession? GetSession(NodeId authenticationToken);

        /// <summary>
        /// Activates the session; returns whether it succeeded, the new server nonce and an
        /// error that does not fail the request.
        /// </summary>
        ValueTask<(bool Succeeded, ByteString ServerNonce, ServiceResult? Error)> ActivateSessionAsync(
            OperationContext context,
            NodeId authenticationToken,
            SignatureData clientSignature,
            ExtensionObject userIdentityToken,
            SignatureData userTokenSignature,
            ArrayOf<string> localeIds,
            CancellationToken cancellationToken = default);

        /// <summary>Closes the session with the given id.</summary>
        ValueTask CloseSessionAsync(NodeId sessionId, CancellationToken cancellationToken = default);
    }
}
