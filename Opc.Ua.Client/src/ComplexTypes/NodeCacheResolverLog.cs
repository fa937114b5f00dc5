/*
 * Defines source-generated ILogger extension methods that report how loading data types from a
 * server's type system went. Each partial method's body is generated from its LoggerMessage
 * attribute.
 */
using Microsoft.Extensions.Logging;
using Opc.Ua.Redaction;

namespace Opc.Ua.Client.ComplexTypes;

internal static partial class NodeCacheResolverLog
{
    /// <summary>
    /// Takes no arguments besides the logger, so the warning carries only its fixed event id.
    /// </summary>
    [LoggerMessage(
        EventId = 230,
        Level = LogLevel.Warning,
        Message = "Type system on server does not contain any data types.")]
    public static partial void TypeSystemServerDoesNotContain(
        this ILogger logger);

    /// <summary>
    /// Writes both values into the message template, which names each placeholder after the
    /// matching parameter.
    /// </summary>
    [LoggerMessage(
        EventId = 231,
        Level = LogLevel.Warning,
        Message = "Failed to load namespace {NamespaceNodeId}: {StatusCode}")]
    public static partial void FailedLoadNamespaceNamespaceNodeIdStatusCode(
        this ILogger logger,
        ExpandedNodeId namespaceNodeId,
        StatusCode statusCode);

    /// <summary>
    /// The generator matches each placeholder to a parameter by name, so {DitionaryId} and
    /// ditionaryId must be renamed together.
    /// </summary>
    [LoggerMessage(
        EventId = 232,
        Level = LogLevel.Error,
        Message = "Dictionary load error for Dictionary {DitionaryId} : {ErrorMessage}")]
    public static partial void DictionaryLoadErrorDictionaryDitionaryIdErrorMessage(
        this ILogger logger,
        ExpandedNodeId ditionaryId,
        [SensitiveText] string errorMessage);

    /// <summary>
    /// Takes the duration as a long count of milliseconds, which the message reports.
    /// </summary>
    [LoggerMessage(
        EventId = 233,
        Level = LogLevel.Information,
        Message = "LoadDataTypes returns {Count} nodes in {Duration}ms")]
    public static partial void LoadDataTypesReturnsCountNodesDurationMs(
        this ILogger logger,
        int count,
        long duration);
}
