namespace Opc.Ua.Gds
{
    /// <summary>
    /// Defines the results for the QueryApplicationsMethodType Method.
    /// </summary>
    public class QueryApplicationsMethodStateResult
    {
        /// <summary>
        /// Contains the service result for the method call.
        /// </summary>
        public ServiceResult ServiceResult
        {
            // Returned as the call's outcome. The handler must return a result object even on
            // failure, because CallAsync reads every output property before null-checking it.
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
        /// Gets or sets the value for the NextRecordId output argument.
        /// </summary>
        public uint NextRecordId
        {
            // Written to output argument 1.
            get; set;
        }

        /// <summary>
        /// Gets or sets the value for the Applications output argument.
        /// </summary>
        public ArrayOf<ApplicationDescription> Applications
        {
            get; set;
        }
    }
}
