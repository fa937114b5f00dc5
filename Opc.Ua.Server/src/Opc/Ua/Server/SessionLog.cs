using System;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Server;

/// <summary>
/// Compiled-source-generator <see cref="LoggerMessageAttribute"/> definitions for SDK messages
/// about sessions. The call sites use the typed extension methods on
/// <see cref="ILogger"/>.
/// </summary>
internal static partial class SessionLog
{
    /// <summary>
    /// A session changed state.
    /// </summary>
    [LoggerMessage(
        EventId = 3,
        EventName = "SessionState",
        Level = LogLevel.Information,
        Message = "Session {Context}, Id={SessionId}, Name={SessionName}, ChannelId={SecureChannelId}, User={Identity}")]
    public static partial void CompatibilitySessionState(
        this ILogger logger,
        string context,
        string? sessionId,
        string? sessionName,
        string? secureChannelId,
        string identity);

    /// <summary>
    /// The user identity token could not be decrypted.
    /// </summary>
    [LoggerMessage(
        EventId = 390,
        Level = LogLevel.Warning,
        Message = "Could not decrypt the user identity token of session {SessionId} (SecurityPolicyUri={SecurityPolicyUri}).")]
    public static partial void IdentityTokenDecryptionFailed(
        this ILogger logger,
        Exception exception,
        NodeId sessionId,
        string securityPolicyUri);
}
