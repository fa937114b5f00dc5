/*
 * Connects the method nodes of the onboarding model to code. BindToRuntime sets the call handler
 * of each registrar method node that exists. Each handler forwards its arguments to the
 * IDeviceRegistrarRuntime and wraps the outcome in a Good result, and exceptions from the runtime
 * pass out of the handler. BindToTicketStore sets the RegisterTickets and UnregisterTickets
 * handlers, which handle tickets one at a time and return one status per ticket. Registration
 * validates each ticket as out-of-band and stores its UTF-8 bytes under its normalized product
 * instance URI; unregistration finds a stored record by exact byte match and removes it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Onboarding;

namespace Opc.Ua.Gds.Server.Onboarding
{
    /// <summary>
    /// Binds the methods of the onboarding model's registrar objects to the registrar runtime and
    /// the ticket store.
    /// </summary>
    public static class DeviceRegistrarBindings
    {
        /// <summary>
        /// No byte order mark is written, and invalid input throws instead of being replaced, so a
        /// string with a lone surrogate makes GetBytes throw.
        /// </summary>
        private static readonly UTF8Encoding s_utf8 = new(false, true);

        /// <summary>
        /// Binds the registrar's methods to the runtime.
        /// </summary>
        public static void BindToRuntime(this DeviceRegistrarState registrar, IDeviceRegistrarRuntime runtime)
        {
            ArgumentNullException.ThrowIfNull(registrar);
            ArgumentNullException.ThrowIfNull(runtime);
            // A method node missing from the loaded model is left without a handler.
            if (registrar.ProvideIdentities != null)
            {
                registrar.ProvideIdentities.OnCallAsync = async (context, method, objectId, identities, issuers, tickets, ct) =>
                {
                    DeviceRegistrarIdentityResult result = await runtime
                        .ProvideIdentitiesAsync(context, identities, issuers, tickets, ct).ConfigureAwait(false);
                    // Good is returned only when the runtime returns normally; a rejection must be
                    // thrown by the runtime and leaves the handler as an exception.
                    return new ProvideIdentitiesMethodStateResult
                    {
                        ServiceResult = ServiceResult.Good,
                        SelectedIdentity = result.SelectedIdentity,
                        MatchingTicket = result.MatchingTicket,
                        ApplicationId = result.ApplicationId,
                        SoftwareUpdateManager = result.SoftwareUpdateManager
                    };
                };
            }
            if (registrar.UpdateSoftwareStatus != null)
            {
                registrar.UpdateSoftwareStatus.OnCallAsync = async (context, method, objectId, productInstanceUri, status, softwareRevision, ct) =>
                {
                    await runtime.UpdateSoftwareStatusAsync(context, productInstanceUri, status, softwareRevision, ct).ConfigureAwait(false);
                    return new UpdateSoftwareStatusMethodStateResult { ServiceResult = ServiceResult.Good };
                };
            }
            if (registrar.RegisterDeviceEndpoint != null)
            {
                registrar.RegisterDeviceEndpoint.OnCallAsync = async (context, method, objectId, endpoint, ct) =>
                {
                    await runtime.RegisterDeviceEndpointAsync(context, endpoint, ct).ConfigureAwait(false);
                    return new RegisterDeviceEndpointMethodStateResult { ServiceResult = ServiceResult.Good };
                };
            }
            if (registrar.GetManagers != null)
            {
                registrar.GetManagers.OnCallAsync = async (context, method, objectId, ct) => new GetManagersMethodStateResult
                {
                    ServiceResult = ServiceResult.Good,
                    Managers = await runtime.GetManagersAsync(context, ct).ConfigureAwait(false)
                };
            }
            if (registrar.RegisterManagedApplication != null)
            {
                registrar.RegisterManagedApplication.OnCallAsync = async (context, method, objectId, application, protocolUri, ct) => new RegisterManagedApplicationMethodStateResult
                {
                    ServiceResult = ServiceResult.Good,
                    ApplicationId = await runtime.RegisterManagedApplicationAsync(context, application, protocolUri, ct).ConfigureAwait(false)
                };
            }
        }

        /// <summary>
        /// Binds ticket registration to the store: a registered ticket is validated as an
        /// out-of-band ticket and kept under its product instance URI.
        /// </summary>
        public static void BindToTicketStore(
            this DeviceRegistrarAdminState administration,
            ITicketStore ticketStore,
            IOnboardingTicketValidator validator)
        {
            ArgumentNullException.ThrowIfNull(administration);
            ArgumentNullException.ThrowIfNull(ticketStore);
            ArgumentNullException.ThrowIfNull(validator);
            administration.RegisterTickets.OnCallAsync = async (context, method, objectId, tickets, ct) =>
            {
                var results = new List<StatusCode>(tickets.Count);
                // Tickets are handled in sequence, so the results keep the input order: tickets
                // {t1, t2} yield {status of t1, status of t2}. The call itself is Good even when
                // every ticket fails.
                foreach (string ticket in tickets)
                {
                    results.Add(await RegisterAsync(ticketStore, validator, ticket, ct).ConfigureAwait(false));
                }
                return new RegisterTicketsMethodStateResult { ServiceResult = ServiceResult.Good, ResultsOut = results };
            };
            administration.UnregisterTickets.OnCallAsync = async (context, method, objectId, tickets, ct) =>
            {
                var results = new List<StatusCode>(tickets.Count);
                foreach (string ticket in tickets)
                {
                    results.Add(await UnregisterAsync(ticketStore, ticket, ct).ConfigureAwait(false));
                }
                return new UnregisterTicketsMethodStateResult { ServiceResult = ServiceResult.Good, ResultsOut = results };
            };
        }

        private static async ValueTask<StatusCode> RegisterAsync(
            ITicketStore store, IOnboardingTicketValidator validator, string ticket, CancellationToken ct)
        {
            // A null or empty entry gets its own status without the validator being called.
            if (string.IsNullOrEmpty(ticket))
            {
                return StatusCodes.BadTicketInvalid;
            }
            ValidatedOnboardingTicket validated;
            try
            {
                validated = await validator.ValidateAsync(ticket, OnboardingTicketSource.OutOfBand, ct).ConfigureAwait(false);
            }
            catch (ServiceResultException ex)
            {
                // Only a ServiceResultException becomes a per-ticket status; any other exception
                // from the validator fails the whole call.
                return ex.StatusCode;
            }
            TicketMetadata metadata = validated.Metadata;
            // The URI is reparsed as absolute, and AbsoluteUri normalizes it, so a scheme and host
            // written in upper case come out in lower case and two spellings of one URI map to the
            // same key. A relative or malformed URI throws here and fails the whole call.
            string ticketId = new Uri(metadata.ProductInstanceUri, UriKind.Absolute).AbsoluteUri;
            try
            {
                // The stored metadata carries the normalized URI as well, so the key and the
                // record agree. A duplicate key, meaning a second ticket for the same product
                // instance, yields BadAlreadyExists, and other store failures propagate.
                await store.AddAsync(ticketId, s_utf8.GetBytes(ticket), metadata with { ProductInstanceUri = ticketId }, ct)
                    .ConfigureAwait(false);
            }
            catch (TicketStoreException ex) when (ex.Kind == TicketStoreFailureKind.Duplicate)
            {
                return StatusCodes.BadAlreadyExists;
            }
            return StatusCodes.Good;
        }

        private static async ValueTask<StatusCode> UnregisterAsync(ITicketStore store, string ticket, CancellationToken ct)
        {
            if (string.IsNullOrEmpty(ticket))
            {
                // Empty input yields BadNotFound here, whereas registration answers
                // BadTicketInvalid for the same input.
                return StatusCodes.BadNotFound;
            }
            byte[] encoded = s_utf8.GetBytes(ticket);
            string? ticketId = null;
            // Scans every stored record and compares the exact bytes; the first match wins, and a
            // ticket whose text differs in any character finds nothing.
            await foreach (TicketRecord record in store.ListAsync(ct).ConfigureAwait(false))
            {
                if (record.EncodedTicket.AsSpan().SequenceEqual(encoded))
                {
                    ticketId = record.TicketId;
                    break;
                }
            }
            // BadNotFound also covers a record that was found but that RemoveAsync then reports as
            // not removed.
            return ticketId != null && await store.RemoveAsync(ticketId, ct).ConfigureAwait(false)
                ? StatusCodes.Good
                : StatusCodes.BadNotFound;
        }
    }
}
