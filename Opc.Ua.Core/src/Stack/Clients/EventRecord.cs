namespace Opc.Ua
{
    /// <summary>
    /// The base of the typed event records: an immutable value decoded from the field list of an
    /// event notification. The fields themselves are declared by BaseEventTypeRecord and its
    /// subtypes; equality, copying and printing follow the record rules down the hierarchy.
    /// </summary>
    public abstract record EventRecord;
}
