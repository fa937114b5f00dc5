namespace Opc.Ua.Client.Historian
{
    /// <summary>
    /// A historical value with its modification metadata.
    /// </summary>
    /// <param name="Value">A historical value with timestamps and data change status codes.</param>
    /// <param name="Info">Modification metadata when the value has been updated or deleted, or null if the value is current.</param>
    public readonly record struct ModifiedHistoryValue(DataValue Value, ModificationInfo? Info);
}
