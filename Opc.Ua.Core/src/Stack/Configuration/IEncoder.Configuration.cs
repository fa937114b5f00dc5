namespace Opc.Ua
{
    public partial interface IEncoder
    {
        /// <summary>
        /// True when fields holding their default can be left out. Binary and XML encoders write
        /// every field.
        /// </summary>
        bool CanOmitFields => false;
    }
}
