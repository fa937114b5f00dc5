namespace Opc.Ua.Server
{
    /// <summary>
    /// Shared server-instance bounds for admission of unique event identities.
    /// </summary>
    public sealed record EventIdentityAdmissionOptions
    {
        /// <summary>
        /// Gets or initializes the maximum number of event identities
        /// that may be admitted by a server instance.
        /// </summary>
        public int MaxEventIdentities { get; init; } = 65536;
    }
}
