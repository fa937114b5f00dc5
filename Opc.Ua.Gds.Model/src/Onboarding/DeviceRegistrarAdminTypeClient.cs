/*
 * Client for a registrar admin object, exposing two ticket methods and two optional trust-list
 * children. Both method calls resolve their method id through the session's namespace table. Each
 * sends the ticket array as its one input and unpacks the first output as a status-code array. The
 * child accessors resolve the child's node id once, cache the resulting client in a field and
 * return the cached instance on later calls.
 */
#nullable enable

using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Onboarding
{
    public class DeviceRegistrarAdminTypeClient : BaseObjectTypeClient
    {
        public DeviceRegistrarAdminTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Throws BadUnexpectedError when no output comes back, or when the first output is a
        /// non-null value that is not a status-code array. A null first output yields the default
        /// ArrayOf instead. Any extra outputs are ignored.
        /// </summary>
        public async ValueTask<ArrayOf<StatusCode>> RegisterTicketsAsync(ArrayOf<string> tickets, CancellationToken ct = default)
        {
            var outputs = await CallMethodAsync(ExpandedNodeId.ToNodeId(Opc.Ua.Onboarding.MethodIds.DeviceRegistrarAdminType_RegisterTickets, Session.MessageContext.NamespaceUris, false), "http://opcfoundation.org/UA/Onboarding/", "RegisterTickets", ct, [Variant.From(tickets)]).ConfigureAwait(false);
            if (outputs.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'RegisterTickets' returned fewer output arguments than expected.");
            }
            ArrayOf<StatusCode> results = default;
            if (!outputs[0].IsNull && !outputs[0].TryGetValue(out results))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'RegisterTickets' returned an unexpected value for output 'Results'.");
            }
            return results;
        }

        /// <summary>
        /// Same contract as RegisterTicketsAsync, but for the unregister method: one input, the
        /// first output read as status codes, and a null output giving the default.
        /// </summary>
        public async ValueTask<ArrayOf<StatusCode>> UnregisterTicketsAsync(ArrayOf<string> tickets, CancellationToken ct = default)
        {
            var outputs = await CallMethodAsync(ExpandedNodeId.ToNodeId(Opc.Ua.Onboarding.MethodIds.DeviceRegistrarAdminType_UnregisterTickets, Session.MessageContext.NamespaceUris, false), "http://opcfoundation.org/UA/Onboarding/", "UnregisterTickets", ct, [Variant.From(tickets)]).ConfigureAwait(false);
            if (outputs.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'UnregisterTickets' returned fewer output arguments than expected.");
            }
            ArrayOf<StatusCode> results = default;
            if (!outputs[0].IsNull && !outputs[0].TryGetValue(out results))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'UnregisterTickets' returned an unexpected value for output 'Results'.");
            }
            return results;
        }

        /// <summary>
        /// Set lazily by the accessors below and never cleared; each stays null while its child has
        /// not been found.
        /// </summary>
        private TrustListTypeClient? m_deviceIdentityAuthorities;
        private TrustListTypeClient? m_ticketAuthorities;

        /// <summary>
        /// The telemetry argument is used only when a new client is created; a cached client keeps
        /// the telemetry it was built with. A missing child is not cached, so every later call
        /// resolves it again.
        /// </summary>
        public async ValueTask<TrustListTypeClient?> GetDeviceIdentityAuthoritiesAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_deviceIdentityAuthorities != null)
            {
                return m_deviceIdentityAuthorities;
            }

            var childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/Onboarding/", "DeviceIdentityAuthorities", ct).ConfigureAwait(false);

            // optional child: not present on this server
            if (childId.IsNull)
            {
                return null;
            }

            var client = new TrustListTypeClient(Session, childId, telemetry);

            // When two calls race, CompareExchange keeps the first stored client and returns it to
            // both callers; the new client made by the losing call is discarded.
            return Interlocked.CompareExchange(ref m_deviceIdentityAuthorities, client, null) ?? client;
        }

        /// <summary>
        /// Mirrors GetDeviceIdentityAuthoritiesAsync for the TicketAuthorities child, using its own
        /// cache field.
        /// </summary>
        public async ValueTask<TrustListTypeClient?> GetTicketAuthoritiesAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_ticketAuthorities != null)
            {
                return m_ticketAuthorities;
            }

            var childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/Onboarding/", "TicketAuthorities", ct).ConfigureAwait(false);

            // optional child: not present on this server
            if (childId.IsNull)
            {
                return null;
            }

            var client = new TrustListTypeClient(Session, childId, telemetry);

            return Interlocked.CompareExchange(ref m_ticketAuthorities, client, null) ?? client;
        }
    }
}
