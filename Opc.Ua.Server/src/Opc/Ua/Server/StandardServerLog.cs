/*
 * Declares the standard server's structured log events as extension methods on ILogger. Each one
 * is a partial method whose body the Microsoft.Extensions.Logging source generator writes from its
 * LoggerMessage attribute. The generated code checks whether the level is enabled before it
 * formats anything. Event ids run from 450 to 489, except the ServerCall event, which keeps id 2.
 * Several parameters carry attributes from Opc.Ua.Redaction that label what kind of data they
 * hold. The methods share no state, and each one can be called on its own.
 */
using System;
using Microsoft.Extensions.Logging;
using Opc.Ua.Redaction;

namespace Opc.Ua.Server;

/// <summary>
/// Log messages of the standard server.
/// </summary>
internal static partial class StandardServerLog
{
    /// <summary>
    /// Template placeholders bind to parameters by name, ignoring case, so {EndpointUrl} takes
    /// endpointUrl. If you rename one without the other, the generator reports the mismatch at
    /// build time.
    /// </summary>
    [LoggerMessage(EventId = 450, Level = LogLevel.Warning,
    Message = "Server - Client connects with an endpointUrl [{EndpointUrl}] which does not match Server hostnames.")]
    public static partial void ServerClientConnectsWithAnEndpointUrlEndpointUrl(this ILogger logger, [NetworkAddress] string endpointUrl);

    [LoggerMessage(EventId = 451, Level = LogLevel.Information,
    Message = "Server - SESSION CREATED. SessionId={SessionId}")]
    public static partial void ServerSESSIONCREATEDSessionIdSessionId(this ILogger logger, NodeId sessionId);

    /// <summary>
    /// errorMessage is a plain string the caller builds, so it is computed even when Error is
    /// disabled; only the formatting is skipped.
    /// </summary>
    [LoggerMessage(EventId = 452, Level = LogLevel.Error,
    Message = "Server - SESSION CREATE failed. {ErrorMessage}")]
    public static partial void ServerSESSIONCREATEFailedErrorMessage(this ILogger logger, [SensitiveText] string errorMessage);

    [LoggerMessage(EventId = 453, Level = LogLevel.Information,
    Message = "Server - SESSION ACTIVATED. SessionId={SessionId}")]
    public static partial void ServerSESSIONACTIVATED(this ILogger logger, NodeId? sessionId);

    [LoggerMessage(EventId = 454, Level = LogLevel.Information,
    Message = "Server - SESSION ACTIVATE failed. SessionId={SessionId}, {ErrorMessage}")]
    public static partial void ServerSESSIONACTIVATEFailedErrorMessage(this ILogger logger, NodeId? sessionId, [SensitiveText]string errorMessage);

    /// <summary>
    /// The parameters are listed as sessionId, requestHandle, timestamp, while the template names
    /// them in another order. Binding is by name, so the rendered text follows the template order.
    /// Trace is the lowest level, so this event appears only when the sink is set that low.
    /// </summary>
    [LoggerMessage(EventId = 455, Level = LogLevel.Trace,
    Message = "PUBLISH #{RequestHandle} RECEIVED. TIME={Timestamp:hh:mm:ss.fff}, SessionId={SessionId}")]
    public static partial void PUBLISHRequestHandleRECEIVEDTIMETimestampHhMm(this ILogger logger, NodeId? sessionId, uint requestHandle, DateTimeUtc timestamp);

    /// <summary>
    /// api is inserted directly after the word RegisterServer with no separator, so an empty api
    /// leaves plain RegisterServer. endpointUrl may be null.
    /// </summary>
    [LoggerMessage(EventId = 456, Level = LogLevel.Warning,
    Message = "RegisterServer{Api} failed for {EndpointUrl}. Exception={ErrorMessage}")]
    public static partial void RegisterServerApiFailedForEndpointUrlException(
        this ILogger logger,
        string api,
        [NetworkAddress] Uri? endpointUrl,
        [SensitiveText] string errorMessage);

    [LoggerMessage(EventId = 457, Level = LogLevel.Warning,
    Message = "Could not cleanly close connection with LDS. Exception={ErrorMessage}")]
    public static partial void NotCleanlyCloseConnectionWithLDSException(this ILogger logger, [SensitiveText] string errorMessage);

    /// <summary>
    /// Registration success and failure are separate events, 458 and 459. Both report the delay
    /// before the next attempt in milliseconds, so the same interval value fits whichever applies.
    /// </summary>
    [LoggerMessage(EventId = 458, Level = LogLevel.Information,
    Message = "Register server succeeded. Registering again in {RegistrationInterval} ms")]
    public static partial void RegisterServerSucceededRegisteringAgainInRegistrationInterval(this ILogger logger, double registrationInterval);

    [LoggerMessage(EventId = 459, Level = LogLevel.Information,
    Message = "Register server failed. Trying again in {RegistrationInterval} ms")]
    public static partial void RegisterServerFailedTryingAgainInRegistrationInterval(this ILogger logger, double registrationInterval);

    /// <summary>
    /// An Exception parameter is not a placeholder. The generator attaches it to the log entry as
    /// its exception, so providers receive it alongside the message rather than inside the text.
    /// </summary>
    [LoggerMessage(EventId = 460, Level = LogLevel.Error,
    Message = "Unexpected exception handling registration timer.")]
    public static partial void UnexpectedExceptionHandlingRegistrationTimer(this ILogger logger, Exception ex);

    [LoggerMessage(EventId = 461, Level = LogLevel.Information,
    Message = "Server - Enter {State} state.")]
    public static partial void ServerEnterStateState(this ILogger logger, ServerState state);

    /// <summary>
    /// Uses id 2 and an explicit EventName instead of the 450–489 range, so filters keyed on id 2
    /// or on the name ServerCall select it. The other events take their method name as event name.
    /// </summary>
    [LoggerMessage(EventId = 2, EventName = "ServerCall", Level = LogLevel.Information,
    Message = "Server Call={RequestType}, Id={RequestId}, SessionId={SessionId}")]
    public static partial void CompatibilityServerCall(this ILogger logger, string requestType, uint requestId, NodeId? sessionId);

    /// <summary>
    /// ex comes before filePath but is not in the template; only filePath fills {FilePath}.
    /// </summary>
    [LoggerMessage(EventId = 463, Level = LogLevel.Error,
    Message = "Could not load updated configuration file from: {FilePath}")]
    public static partial void NotLoadUpdatedConfigurationFileFromFilePath(this ILogger logger, Exception ex, [FilePath] string filePath);

    [LoggerMessage(EventId = 464, Level = LogLevel.Error,
    Message = "Failed to update configuration.")]
    public static partial void FailedToUpdateConfiguration(this ILogger logger, Exception ex);

    [LoggerMessage(EventId = 465, Level = LogLevel.Information,
    Message = "Server - Start application {ApplicationName}.")]
    public static partial void ServerStartApplicationApplicationName(this ILogger logger, string applicationName);

    /// <summary>
    /// These nine parameterless events each mark one manager-creation step. They carry no data, so
    /// their order in a log is all they convey.
    /// </summary>
    [LoggerMessage(EventId = 466, Level = LogLevel.Information,
    Message = "Server - CreateResourceManager.")]
    public static partial void ServerCreateResourceManager(this ILogger logger);

    [LoggerMessage(EventId = 467, Level = LogLevel.Information,
    Message = "Server - CreateRequestManager.")]
    public static partial void ServerCreateRequestManager(this ILogger logger);

    [LoggerMessage(EventId = 468, Level = LogLevel.Information,
    Message = "Server - CreateMasterNodeManager.")]
    public static partial void ServerCreateMasterNodeManager(this ILogger logger);

    [LoggerMessage(EventId = 469, Level = LogLevel.Information,
    Message = "Server - CreateEventManager.")]
    public static partial void ServerCreateEventManager(this ILogger logger);

    [LoggerMessage(EventId = 470, Level = LogLevel.Information,
    Message = "Server - CreateAggregateManager.")]
    public static partial void ServerCreateAggregateManager(this ILogger logger);

    [LoggerMessage(EventId = 471, Level = LogLevel.Information,
    Message = "Server - CreateModellingRulesManager.")]
    public static partial void ServerCreateModellingRulesManager(this ILogger logger);

    [LoggerMessage(EventId = 472, Level = LogLevel.Information,
    Message = "Server - CreateConformanceUnitsManager.")]
    public static partial void ServerCreateConformanceUnitsManager(this ILogger logger);

    [LoggerMessage(EventId = 473, Level = LogLevel.Information,
    Message = "Server - CreateSessionManager.")]
    public static partial void ServerCreateSessionManager(this ILogger logger);

    [LoggerMessage(EventId = 474, Level = LogLevel.Information,
    Message = "Server - CreateSubscriptionManager.")]
    public static partial void ServerCreateSubscriptionManager(this ILogger logger);

    [LoggerMessage(EventId = 475, Level = LogLevel.Information,
    Message = "Server - Registration Timer started.")]
    public static partial void ServerRegistrationTimerStarted(this ILogger logger);

    /// <summary>
    /// The caller supplies the whole message, which is logged at Critical with the exception.
    /// Because the template is just {Message}, any braces inside message are substituted as a value
    /// and not parsed as placeholders.
    /// </summary>
    [LoggerMessage(EventId = 476, Level = LogLevel.Critical,
    Message = "{Message}")]
    public static partial void Message(this ILogger logger, Exception ex, string message);

    [LoggerMessage(EventId = 477, Level = LogLevel.Information,
    Message = "Server - Started.")]
    public static partial void ServerStarted(this ILogger logger);

    [LoggerMessage(EventId = 478, Level = LogLevel.Information,
    Message = "Server - Configuration watcher started.")]
    public static partial void ServerConfigurationWatcherStarted(this ILogger logger);

    [LoggerMessage(EventId = 479, Level = LogLevel.Information,
    Message = "CertificateManager initialized with {Count} trust lists.")]
    public static partial void CertificateManagerInitializedWithCountTrustLists(this ILogger logger, int count);

    [LoggerMessage(EventId = 480, Level = LogLevel.Information,
    Message = "Server - Stopping.")]
    public static partial void ServerStopping(this ILogger logger);

    /// <summary>
    /// Both counts are ints, and the template already appends s, so pass whole seconds: 5 renders
    /// as "Seconds until shutdown: 5s".
    /// </summary>
    [LoggerMessage(EventId = 481, Level = LogLevel.Information,
    Message = "{SessionCount} active sessions. Seconds until shutdown: {TimeTillShutdown}s")]
    public static partial void SessionCountActiveSessionsSecondsUntilShutdown(this ILogger logger, int sessionCount, int timeTillShutdown);

    [LoggerMessage(EventId = 482, Level = LogLevel.Information,
    Message = "CertificateManager: Application certificate updated for type {CertType}.")]
    public static partial void CertificateManagerApplicationCertificateUpdated(this ILogger logger, NodeId? certType);

    [LoggerMessage(EventId = 483, Level = LogLevel.Error,
    Message = "CertificateManager change observer failed to fan-out cert update.")]
    public static partial void CertificateManagerChangeObserverFailedToFanOut(this ILogger logger, Exception ex);

    /// <summary>
    /// Carries both the exception and a separate errorMessage; only the string appears in the
    /// message text, while the exception travels as the entry's exception.
    /// </summary>
    [LoggerMessage(EventId = 485, Level = LogLevel.Error,
    Message = "Server shutdown resource disposal failed. {ErrorMessage}")]
    public static partial void ServerShutdownResourceDisposalFailed(
        this ILogger logger,
        Exception ex,
        [SensitiveText] string errorMessage);

    [LoggerMessage(EventId = 486, Level = LogLevel.Warning,
    Message = "Server - reporting a rejected CreateSession failed; the rejection stands.")]
    public static partial void ReportingRejectedCreateSessionFailed(
        this ILogger logger,
        Exception ex);

    /// <summary>
    /// sessionId is non-nullable here, unlike events 453 and 454, so a caller must hold a concrete
    /// id to log this step.
    /// </summary>
    [LoggerMessage(EventId = 488, Level = LogLevel.Warning,
    Message = "Server - ActivateSession post-commit step failed for session {SessionId}; the activation stands.")]
    public static partial void ActivateSessionPostCommitStepFailed(
        this ILogger logger,
        Exception ex,
        NodeId sessionId);

    /// <summary>
    /// Logged at Warning, not Error: per the template, the failure concerns releasing a manager
    /// from a startup that had already failed.
    /// </summary>
    [LoggerMessage(EventId = 489, Level = LogLevel.Warning,
    Message = "Server - releasing a manager created by the failed startup failed.")]
    public static partial void ReleasingManagerOfFailedStartupFailed(
        this ILogger logger,
        Exception ex);
}
