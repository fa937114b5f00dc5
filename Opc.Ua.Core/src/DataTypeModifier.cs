namespace Opc.Ua
{
    /// <summary>
    /// Indicates modifications to the interface of the DataType.
    /// </summary>
    public enum DataTypeModifier
    {
        /// <summary>
        /// The datatype interface is a normal dotnet type.
        /// </summary>
        None = 0,

        /// <summary>
        /// The datatype is a union with a switch field.
        /// </summary>
        Union = 1,

        /// <summary>
        /// The datatype is a set of values that can be set or unset.
        /// </summary>
        OptionSet = 2
    }
}
