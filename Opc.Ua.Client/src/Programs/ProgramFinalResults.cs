namespace Opc.Ua.Client.Programs;

/// <summary>
/// A single program result value with its browse path and metadata.
/// </summary>
/// <param name="NodeId">The node id of the result variable.</param>
/// <param name="BrowsePath">The browse path of the result variable.</param>
/// <param name="Value">The current value of the result variable.</param>
/// <param name="DataType">The data type of the result variable.</param>
/// <param name="ValueRank">The value rank of the result variable.</param>
public sealed record ProgramResultValue(
    NodeId NodeId,
    ArrayOf<QualifiedName> BrowsePath,
    DataValue Value,
    DataValue DataType,
    DataValue ValueRank);

/// <summary>
/// The final results of a program execution.
/// </summary>
/// <param name="NodeId">The node id of the program.</param>
/// <param name="Values">The result variable values.</param>
public sealed record ProgramFinalResults(
    NodeId NodeId,
    ArrayOf<ProgramResultValue> Values)
{
    /// <summary>
    /// Returns an value that indicates if the results are available.
    /// </summary>
    public bool IsAvailable => !NodeId.IsNull;
}
