namespace Opc.Ua.Gds.Server.Onboarding
{
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Provides onboarding ticket persistence.
    /// </summary>
    public interface ITicketStore
    {
        /// <summary>
        /// Persists an opaque onboarding ticket and its queryable metadata.
        /// </summary>
        /// <param name="ticketId">The stable ticket identifier.</param>
        /// <param name="encodedTicket">The encoded ticket body.</param>
        /// <param name="metadata">The ticket metadata.</param>
        /// <param name="cancellationToken">A token used to cancel the operation.</param>
        ValueTask AddAsync(
            string ticketId,
            byte[] encodedTicket,
            TicketMetadata metadata,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Removes an onboarding ticket.
        /// </summary>
        /// <param name="ticketId">The ticket identifier.</param>
        /// <param name="cancellationToken">A token used to cancel the operation.</param>
        ValueTask<bool> RemoveAsync(string ticketId, CancellationToken cancellationToken = default);

        /// <summary>
        /// Reads an onboarding ticket.
        /// </summary>
        /// <param name="ticketId">The ticket identifier.</param>
        /// <param name="cancellationToken">A token used to cancel the operation.</param>
        ValueTask<TicketRecord> GetAsync(
            string ticketId,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Enumerates all onboarding tickets.
        /// </summary>
        /// <param name="cancellationToken">A token used to cancel the operation.</param>
        IAsyncEnumerable<TicketRecord> ListAsync(
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Finds an onboarding ticket by its product instance URI.
        /// </summary>
        /// <param name="productInstanceUri">The product instance URI.</param>
        /// <param name="cancellationToken">A token used to cancel the operation.</param>
        ValueTask<TicketRecord> FindByProductInstanceUriAsync(
            string productInstanceUri,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Hands out an onboarding ticket recorded for the device and marks it as claimed.
        /// </summary>
        /// <param name="ticketId">The ticket identifier.</param>
        /// <param name="cancellationToken">A token used to cancel the operation.</param>
        ValueTask<TicketRecord> ClaimAsync(
            string ticketId,
            CancellationToken cancellationToken = default);
    }
}
