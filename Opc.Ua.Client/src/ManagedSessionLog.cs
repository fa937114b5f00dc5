/*
 * Declares the structured log events that a managed client session writes around connecting,
 * reconnecting, failover, redundancy and ServiceLevel monitoring, certificate-change handling and
 * disposal. Each method is a static partial extension on ILogger, and the
 * Microsoft.Extensions.Logging LoggerMessage generator supplies its body, so callers write
 * logger.MethodName(args) and the generated code checks the level before formatting. Message
 * placeholders bind by name to the matching parameters. An Exception parameter is attached as the
 * entry's exception rather than rendered into the text. Event IDs 110 through 148 are each used
 * exactly once here, so a new event needs an ID outside that range.
 */
using System;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Opc.Ua;
using Opc.Ua.Redaction;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua.Client;

internal static partial class ManagedSessionLog
{
    /// <summary>
    /// {Kind} and {TrustList} are filled by name from kind and trustList, so renaming a parameter
    /// also means renaming its placeholder.
    /// </summary>
    [LoggerMessage(
        EventId = 110,
        Level = LogLevel.Information,
        Message =
            "ManagedSession: requested reconnect after {Kind} on {TrustList}.")]
    public static partial void ManagedSessionRequestedReconnectAfterKindTrustList(
        this ILogger logger,
        CertificateChangeKind kind,
        TrustListIdentifier trustList);

    /// <summary>
    /// Warning with the thrown exception attached, while only the change kind appears in the
    /// message text.
    /// </summary>
    [LoggerMessage(
        EventId = 111,
        Level = LogLevel.Warning,
        Message = "ManagedSession: failed to react to certificate change {Kind}.")]
    public static partial void ManagedSessionFailedReactCertificateChangeKind(
        this ILogger logger,
        Exception exception,
        CertificateChangeKind kind);

    /// <summary>
    /// Takes no placeholder values, because the message text itself states that revalidation is
    /// retried on the next change, so the exception is the only detail carried.
    /// </summary>
    [LoggerMessage(
        EventId = 112,
        Level = LogLevel.Warning,
        Message =
            "ManagedSession: server-certificate revalidation failed; will retry " +
            "on next change.")]
    public static partial void ManagedSessionServerCertificateRevalidationFailedWill(
        this ILogger logger,
        Exception exception);

    /// <summary>
    /// The thumbprint parameter carries the ApplicationIdentity attribute, as do the thumbprints at
    /// events 114 and 115. The message records that a validation which throws is treated as an
    /// invalid certificate.
    /// </summary>
    [LoggerMessage(
        EventId = 113,
        Level = LogLevel.Warning,
        Message =
            "ManagedSession: ValidateAsync threw on cached server certificate " +
            "{Thumbprint}; treating as invalid.")]
    public static partial void ManagedSessionValidateAsyncThrewCachedServerCertificate(
        this ILogger logger,
        Exception exception,
        [ApplicationIdentity] string thumbprint);

    /// <summary>
    /// Debug level, so the no-change outcome of a revalidation is recorded only when debug logging
    /// is enabled, unlike its Information-level counterpart at event 115.
    /// </summary>
    [LoggerMessage(
        EventId = 114,
        Level = LogLevel.Debug,
        Message =
            "ManagedSession: cached server certificate {Thumbprint} still " +
            "trusted after trust/CRL update — no reconnect needed.")]
    public static partial void ManagedSessionCachedServerCertificateThumbprintStill(
        this ILogger logger,
        [ApplicationIdentity] string thumbprint);

    /// <summary>
    /// Records the StatusCode that made the cached certificate untrusted alongside its thumbprint,
    /// and marks the point where a reconnect is triggered.
    /// </summary>
    [LoggerMessage(
        EventId = 115,
        Level = LogLevel.Information,
        Message =
            "ManagedSession: cached server certificate {Thumbprint} no longer " +
            "trusted after trust/CRL update ({Status}); triggering reconnect.")]
    public static partial void ManagedSessionCachedServerCertificateThumbprintNo(
        this ILogger logger,
        [ApplicationIdentity] string thumbprint,
        StatusCode status);

    /// <summary>
    /// Exception-only warning for a failure of the certificate change stream itself, as opposed to
    /// event 111, which concerns reacting to one change.
    /// </summary>
    [LoggerMessage(
        EventId = 116,
        Level = LogLevel.Warning,
        Message = "ManagedSession: certificate change stream errored.")]
    public static partial void ManagedSessionCertificateChangeStreamErrored(
        this ILogger logger,
        Exception exception);

    /// <summary>
    /// The endpoint URI here, and those in events 128, 141, 142, 143 and 146, carries the
    /// NetworkAddress attribute.
    /// </summary>
    [LoggerMessage(
        EventId = 119,
        Level = LogLevel.Information,
        Message = "ManagedSession: Connecting to {Endpoint}.")]
    public static partial void ManagedSessionConnectingEndpoint(
        this ILogger logger,
        [NetworkAddress] Uri endpoint);

    /// <summary>
    /// SessionId is a nullable NodeId, so the event can be written even when no session ID is
    /// available.
    /// </summary>
    [LoggerMessage(
        EventId = 120,
        Level = LogLevel.Information,
        Message = "ManagedSession: Connected, SessionId={SessionId}.")]
    public static partial void ManagedSessionConnectedSessionIdSessionId(
        this ILogger logger,
        NodeId? sessionId);

    /// <summary>
    /// Logged at Error, like the failover failure at event 130, whereas a single failed reconnect
    /// attempt (event 127) is only a Warning.
    /// </summary>
    [LoggerMessage(
        EventId = 121,
        Level = LogLevel.Error,
        Message = "ManagedSession: Connect failed.")]
    public static partial void ManagedSessionConnectFailed(
        this ILogger logger,
        Exception exception);

    /// <summary>
    /// Paired with event 126 for success and event 127 for a failed attempt; of the three, only 127
    /// takes an argument, the exception.
    /// </summary>
    [LoggerMessage(
        EventId = 122,
        Level = LogLevel.Information,
        Message = "ManagedSession: Reconnecting.")]
    public static partial void ManagedSessionReconnecting(
        this ILogger logger);

    /// <summary>
    /// Events 123 and 124 differ only in whether the session is recreated in place or on an
    /// alternate endpoint. Their method names differ only by the trailing 2, so the event ID is
    /// what tells them apart in logs.
    /// </summary>
    [LoggerMessage(
        EventId = 123,
        Level = LogLevel.Information,
        Message =
            "ManagedSession: managed channel is faulted; recreating session in " +
            "place.")]
    public static partial void ManagedSessionManagedChannelFaultedRecreatingSession(
        this ILogger logger,
        Exception exception);

    [LoggerMessage(
        EventId = 124,
        Level = LogLevel.Information,
        Message =
            "ManagedSession: managed channel is faulted; recreating session on " +
            "alternate endpoint.")]
    public static partial void ManagedSessionManagedChannelFaultedRecreatingSession2(
        this ILogger logger,
        Exception exception);

    /// <summary>
    /// Besides the exception, records the StatusCode with which the reconnect was rejected before
    /// the session is recreated in place.
    /// </summary>
    [LoggerMessage(
        EventId = 125,
        Level = LogLevel.Information,
        Message =
            "ManagedSession: reconnect rejected with {Status}; recreating " +
            "session in place.")]
    public static partial void ManagedSessionReconnectRejectedStatusRecreatingSession(
        this ILogger logger,
        Exception exception,
        StatusCode status);

    [LoggerMessage(
        EventId = 126,
        Level = LogLevel.Information,
        Message = "ManagedSession: Reconnected.")]
    public static partial void ManagedSessionReconnected(
        this ILogger logger);

    [LoggerMessage(
        EventId = 127,
        Level = LogLevel.Warning,
        Message = "ManagedSession: Reconnect attempt failed.")]
    public static partial void ManagedSessionReconnectAttemptFailed(
        this ILogger logger,
        Exception exception);

    /// <summary>
    /// Written before a failover to the given endpoint; events 129 and 130 record whether it
    /// completed or failed.
    /// </summary>
    [LoggerMessage(
        EventId = 128,
        Level = LogLevel.Information,
        Message = "ManagedSession: Failing over to {Endpoint}.")]
    public static partial void ManagedSessionFailingOverEndpoint(
        this ILogger logger,
        [NetworkAddress] Uri endpoint);

    [LoggerMessage(
        EventId = 129,
        Level = LogLevel.Information,
        Message = "ManagedSession: Failover complete.")]
    public static partial void ManagedSessionFailoverComplete(
        this ILogger logger);

    [LoggerMessage(
        EventId = 130,
        Level = LogLevel.Error,
        Message = "ManagedSession: Failover failed.")]
    public static partial void ManagedSessionFailoverFailed(
        this ILogger logger,
        Exception exception);

    /// <summary>
    /// Debug level, like the other close and dispose failures (135, 117, 118), so these exceptions
    /// appear only when debug logging is enabled.
    /// </summary>
    [LoggerMessage(
        EventId = 131,
        Level = LogLevel.Debug,
        Message = "ManagedSession: Session close failed.")]
    public static partial void ManagedSessionSessionCloseFailed(
        this ILogger logger,
        Exception exception);

    /// <summary>
    /// Elapsed is a TimeSpan rendered into the message, giving how long keep-alive failures have
    /// been held back while the channel manager reconnects.
    /// </summary>
    [LoggerMessage(
        EventId = 132,
        Level = LogLevel.Information,
        Message =
            "ManagedSession: keep-alive failure suppressed for {Elapsed} while " +
            "channel manager reconnect is in progress.")]
    public static partial void ManagedSessionKeepAliveFailureSuppressedWhile(
        this ILogger logger,
        TimeSpan elapsed);

    /// <summary>
    /// Error-level record of an exception thrown by a ChannelStateChanged handler; the message
    /// names only the event, so the exception carries the details.
    /// </summary>
    [LoggerMessage(
        EventId = 133,
        Level = LogLevel.Error,
        Message =
            "ManagedSession: ChannelStateChanged handler threw an exception.")]
    public static partial void ManagedSessionChannelStateChangedHandlerThrewException(
        this ILogger logger,
        Exception exception);

    /// <summary>
    /// The message states that the refresh is retried, but no attempt count or delay is logged.
    /// </summary>
    [LoggerMessage(
        EventId = 134,
        Level = LogLevel.Warning,
        Message =
            "ManagedSession: proactive identity refresh failed; retrying.")]
    public static partial void ManagedSessionProactiveIdentityRefreshFailedRetrying(
        this ILogger logger,
        Exception exception);

    [LoggerMessage(
        EventId = 135,
        Level = LogLevel.Debug,
        Message = "ManagedSession: Dispose close failed.")]
    public static partial void ManagedSessionDisposeCloseFailed(
        this ILogger logger,
        Exception exception);

    /// <summary>
    /// Events 136 and 139 are both Error-level disposal failures: 136 follows an initial connection
    /// failure, and 139 covers the asynchronous teardown that Dispose starts.
    /// </summary>
    [LoggerMessage(
        EventId = 136,
        Level = LogLevel.Error,
        Message =
            "ManagedSession: Disposal after initial connection failure failed.")]
    public static partial void ManagedSessionDisposalAfterConnectionFailureFailed(
        this ILogger logger,
        Exception exception);

    /// <summary>
    /// Records that the previous redundancy snapshot is kept after a failed refresh, with the
    /// exception attached.
    /// </summary>
    [LoggerMessage(
        EventId = 137,
        Level = LogLevel.Warning,
        Message =
            "ManagedSession: Redundancy refresh failed; retaining the previous " +
            "snapshot.")]
    public static partial void ManagedSessionRedundancyDiscoveryFailed(
        this ILogger logger,
        Exception exception);

    /// <summary>
    /// No arguments; records that a connect proceeds with the configured identity because the
    /// endpoint lists no user token policies yet.
    /// </summary>
    [LoggerMessage(
        EventId = 138,
        Level = LogLevel.Information,
        Message =
            "ManagedSession: The endpoint advertises no user token policies yet; " +
            "connecting with the configured identity until discovery succeeds.")]
    public static partial void ManagedSessionIdentityProviderDeferredUntilDiscovery(
        this ILogger logger);

    [LoggerMessage(
        EventId = 139,
        Level = LogLevel.Error,
        Message =
            "ManagedSession: Asynchronous teardown initiated by Dispose failed.")]
    public static partial void ManagedSessionDisposalFailed(
        this ILogger logger,
        Exception exception);

    [LoggerMessage(
        EventId = 140,
        Level = LogLevel.Information,
        Message =
            "ManagedSession: Reconnect skipped; the channel manager already " +
            "reactivated the session.")]
    public static partial void ManagedSessionReconnectSkippedChannelRecovered(
        this ILogger logger);

    /// <summary>
    /// The exception comes first and endpointUrl second. The message records that the changed
    /// endpoint was not accepted and that the one this session accepted is used instead.
    /// </summary>
    [LoggerMessage(
        EventId = 141,
        Level = LogLevel.Warning,
        Message = "ManagedSession: The endpoint {EndpointUrl} changed since " +
            "this session used it and the change was not accepted; using the " +
            "endpoint this session accepted.")]
    public static partial void ManagedSessionPublishedEndpointNotAccepted(
        this ILogger logger,
        Exception exception,
        [NetworkAddress] Uri endpointUrl);

    /// <summary>
    /// serviceLevel and currentServiceLevel are bytes, so both render as numbers from 0 to 255. The
    /// first belongs to the redundant server being switched to, the second to the server in use.
    /// </summary>
    [LoggerMessage(
        EventId = 142,
        Level = LogLevel.Information,
        Message = "ManagedSession: Switching to redundant Server " +
            "{Endpoint} with ServiceLevel {ServiceLevel}; the Server in use " +
            "reports ServiceLevel {CurrentServiceLevel}.")]
    public static partial void ManagedSessionSelectingRedundantServer(
        this ILogger logger,
        [NetworkAddress] Uri endpoint,
        byte serviceLevel,
        byte currentServiceLevel);

    /// <summary>
    /// Carries the endpoint of the redundant server whose ServiceLevel read failed, together with
    /// the exception.
    /// </summary>
    [LoggerMessage(
        EventId = 143,
        Level = LogLevel.Warning,
        Message = "ManagedSession: Reading the ServiceLevel of redundant " +
            "Server {Endpoint} failed.")]
    public static partial void ManagedSessionMemberServiceLevelProbeFailed(
        this ILogger logger,
        Exception exception,
        [NetworkAddress] Uri endpoint);

    /// <summary>
    /// Reason is a plain string appended after the colon and, unlike the endpoint and thumbprint
    /// parameters, carries no attribute.
    /// </summary>
    [LoggerMessage(
        EventId = 144,
        Level = LogLevel.Information,
        Message = "ManagedSession: The Server in use reports ServiceLevel " +
            "{ServiceLevel}; failing over: {Reason}")]
    public static partial void ManagedSessionServiceLevelFailover(
        this ILogger logger,
        byte serviceLevel,
        string reason);

    /// <summary>
    /// Exception-only warning when ServiceLevel monitoring cannot complete a failover; compare
    /// event 144, which announces that failover.
    /// </summary>
    [LoggerMessage(
        EventId = 145,
        Level = LogLevel.Warning,
        Message = "ManagedSession: ServiceLevel monitoring could not complete " +
            "a failover.")]
    public static partial void ManagedSessionServiceLevelMonitoringFailed(
        this ILogger logger,
        Exception exception);

    /// <summary>
    /// Debug level, recording the endpoint URL of a reverse connection that is closed without being
    /// used.
    /// </summary>
    [LoggerMessage(
        EventId = 146,
        Level = LogLevel.Debug,
        Message = "ManagedSession: Closing an unused reverse connection " +
            "from {EndpointUrl}.")]
    public static partial void ManagedSessionUnusedReverseConnectionClosed(
        this ILogger logger,
        [NetworkAddress] Uri endpointUrl);

    /// <summary>
    /// Count is the number of subscriptions recreated, so for example 3 renders as "3
    /// subscription(s)". The exception explains why the server session could not be taken over.
    /// </summary>
    [LoggerMessage(
        EventId = 147,
        Level = LogLevel.Warning,
        Message = "ManagedSession: The server session could not be taken over; " +
            "a new server session is created and {Count} subscription(s) are " +
            "recreated. Session continuity was lost.")]
    public static partial void ManagedSessionTakeoverContinuityLost(
        this ILogger logger,
        Exception exception,
        int count);

    /// <summary>
    /// subscriptionId is the uint of the subscription whose ConditionRefresh failed after failover.
    /// </summary>
    [LoggerMessage(
        EventId = 148,
        Level = LogLevel.Warning,
        Message = "ManagedSession: ConditionRefresh failed after failover for " +
            "subscription {SubscriptionId}.")]
    public static partial void ManagedSessionConditionRefreshFailed(
        this ILogger logger,
        Exception exception,
        uint subscriptionId);

    /// <summary>
    /// IDs 117 and 118 sit after 148 in the file but fill the gap between 116 and 119; both are
    /// Debug-level dispose failures.
    /// </summary>
    [LoggerMessage(
        EventId = 117,
        Level = LogLevel.Debug,
        Message = "ManagedSession: ModelChangeTracker dispose failed.")]
    public static partial void ManagedSessionModelChangeTrackerDisposeFailed(
        this ILogger logger,
        Exception exception);

    /// <summary>
    /// Same shape as event 117: exception only, at Debug level.
    /// </summary>
    [LoggerMessage(
        EventId = 118,
        Level = LogLevel.Debug,
        Message = "ManagedSession: DefaultStreaming dispose failed.")]
    public static partial void ManagedSessionDefaultStreamingDisposeFailed(
        this ILogger logger,
        Exception exception);
}
