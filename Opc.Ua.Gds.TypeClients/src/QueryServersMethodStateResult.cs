namespace Opc.Ua.Gds
{
    /// <summary>
    /// Defines the results for the QueryServersMethodType Method.
    /// </summary>
    public class QueryServersMethodStateResult
    {
        /// <summary>
        /// Contains the service result for the method call.
        /// </summary>
        public ServiceResult ServiceResult
        {
            // Returned as the call's outcome. A null result object throws in CallAsync, since
            // outputs are read before this null check.
            get; set;
        }

        /// <summary>
        /// Gets or sets the value for the LastCounterResetTime output argument.
        /// </summary>
        public DateTimeUtc LastCounterResetTime
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the value for the Servers output argument.
        /// </summary>
        public ArrayOf<ServerOnNetwork> Servers
        {
            // Written to output argument 1 as a structure array.
            get; set;
        }
    }
}
