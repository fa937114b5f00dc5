namespace Opc.Ua
{
    /// <summary>
    /// A request message of a service.
    /// </summary>
    public interface IServiceRequest : IEncodeable
    {
        /// <summary>
        /// The header of the request.
        /// </summary>
        RequestHeader RequestHeader { get; set; }
    }

    /// <summary>
    /// A response message of a service.
    /// </summary>
    public interface IServiceResponse : IEncodeable
    {
        /// <summary>
        /// The header of the response.
        /// </summary>
        ResponseHeader ResponseHeader { get; set; }
    }
}
