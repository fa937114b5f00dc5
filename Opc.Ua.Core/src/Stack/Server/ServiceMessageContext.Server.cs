namespace Opc.Ua
{
    public partial class ServiceMessageContext
    {
        /// <summary>
        /// Creates a context with the default limits and tables that encodes and decodes with
        /// the given factory (a server's staged candidates use their own forked factory).
        /// </summary>
        public ServiceMessageContext(ITelemetryContext telemetry, IEncodeableFactory factory)
            : this(telemetry)
        {
            Factory = factory ?? Factory;
        }
    }
}
