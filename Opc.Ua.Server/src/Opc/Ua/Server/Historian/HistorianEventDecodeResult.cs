namespace Opc.Ua.Server.Historian;

/// <summary>
/// Describes the product of decoding an <see cref="Opc.Ua.Extensions.HistoryEvent"/>
/// into a <see cref="HistorianEventRecord"/>.
/// </summary>
/// <remarks>
/// When the decoder is able to extract a non-fatal subset of the event the
/// <see cref="StatusCode"/> carries the appropriate informational/bad-severity subset
/// code and <see cref="Record"/> contains the partial payload. Decode failures that
/// would invalidate the entire event return <c>default</c> with the supplied
/// <see cref="StatusCode"/> instead.
/// </remarks>
internal readonly record struct HistorianEventDecodeResult(
    StatusCode StatusCode,
    HistorianEventRecord? Record,
    ArrayOf<int> FieldIndexes = default,
    ArrayOf<string> FieldNames = default)
{
    /// <summary>
    /// A default instance leaves StatusCode at its type default and Record null, so callers should
    /// read the status before relying on a record being present.
    /// </summary>
    public StatusCode StatusCode { get; init; } = StatusCode;

    /// <summary>
    /// Null when the whole event failed to decode. When it is set alongside a non-good status, it
    /// holds only the partial payload that could be extracted.
    /// </summary>
    public HistorianEventRecord? Record { get; init; } = Record;

    /// <summary>
    /// Per-item field selector indexes from the read's <see cref="Opc.Ua.EventFilter"/>,
    /// retained so the emission layer can rebuild the <see cref="Opc.Ua.EventFieldList"/>
    /// in the proper order. Empty when the decode produced no record.
    /// </summary>
    public ArrayOf<int> FieldIndexes { get; init; } = FieldIndexes;

    /// <summary>
    /// Per-field browse names retained only for warning-path payload rebuilding.
    /// Empty when the decode produced no record.
    /// </summary>
    public ArrayOf<string> FieldNames { get; init; } = FieldNames;
}
