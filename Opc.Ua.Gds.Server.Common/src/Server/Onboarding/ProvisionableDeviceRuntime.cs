/*
 * Hands out pre-generated onboarding tickets and replaces the device's registrar endpoints. The
 * constructor checks its collaborators, makes sure any registrar coordinator works with the same
 * security owner, and keeps the ticket ids only if they are nonempty and unique.
 * RequestTicketsAsync claims each configured id in order through the ticket store and returns the
 * bearer strings. SetRegistrarEndpointsAsync checks the caller's channel, session and role, then
 * takes a validated copy of the input. It sends that copy to the coordinator when there is one;
 * otherwise it runs the optional security check and then writes to the registrar store.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Server;

namespace Opc.Ua.Gds.Server.Onboarding;

/// <summary>
/// The process-local provisioning contract.
/// </summary>
/// <remarks>Production owners must use a durable atomic ticket store.</remarks>
public interface IProvisionableDeviceRuntime
{
    /// <summary>True for one AnonymousIdentity, false for one to four tickets.</summary>
    bool IsSingleton { get; }

    /// <summary>
    /// Claims the configured tickets and returns their values.
    /// </summary>
    ValueTask<ArrayOf<string>> RequestTicketsAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Replaces the registrar endpoints of the device.
    /// </summary>
    ValueTask SetRegistrarEndpointsAsync(
        ISystemContext context,
        ArrayOf<ApplicationDescription> registrars,
        CancellationToken cancellationToken = default);
}

/// <summary>
/// The process-local device implementation. It owns ticket lifecycle only;
/// durable trust lists and credential installation remain security/store
/// owner responsibilities.
/// </summary>
public sealed class ProvisionableDeviceRuntime : IProvisionableDeviceRuntime
{
    /// <summary>
    /// The ticket ids are kept in configuration order, and that order decides the order of the
    /// strings RequestTicketsAsync returns.
    /// </summary>
    private readonly ArrayOf<string> m_ticketIds;
    private readonly ITicketStore m_tickets;
    private readonly IOnboardingTicketValidator m_validator;
    private readonly IProvisionableDeviceRegistrarStore m_registrars;
    private readonly IProvisionableDeviceSecurity? m_security;
    /// <summary>
    /// When set, this coordinator handles the whole endpoint replacement, and neither m_security
    /// nor a direct store write is used.
    /// </summary>
    private readonly IProvisionableDeviceRegistrarConfiguration? m_registrarConfiguration;

    /// <summary>
    /// Passes a null coordinator, so a coordinator is used here only when the security object
    /// itself implements IProvisionableDeviceRegistrarConfiguration.
    /// </summary>
    public ProvisionableDeviceRuntime(
        bool isSingleton,
        ArrayOf<string> ticketIds,
        ITicketStore tickets,
        IOnboardingTicketValidator validator,
        IProvisionableDeviceRegistrarStore registrars,
        IProvisionableDeviceSecurity? security = null)
        : this(isSingleton, ticketIds, tickets, validator, registrars, security, null)
    {
    }

    public ProvisionableDeviceRuntime(
        bool isSingleton,
        ArrayOf<string> ticketIds,
        ITicketStore tickets,
        IOnboardingTicketValidator validator,
        IProvisionableDeviceRegistrarStore registrars,
        IProvisionableDeviceSecurity? security,
        IProvisionableDeviceRegistrarConfiguration? registrarConfiguration)
    {
        m_tickets = tickets ?? throw new ArgumentNullException(nameof(tickets));
        m_validator = validator ?? throw new ArgumentNullException(nameof(validator));
        m_registrars = registrars ?? throw new ArgumentNullException(nameof(registrars));
        m_security = security;
        // Falls back to the security object when it also acts as the coordinator, which meets the
        // identity check below.
        m_registrarConfiguration = registrarConfiguration ??
            security as IProvisionableDeviceRegistrarConfiguration;
        // A coordinator is accepted only if it is the security object itself or its Security
        // property points to that same instance. For example, passing a coordinator with a null
        // security object always throws.
        if (m_registrarConfiguration is not null &&
            !ReferenceEquals(m_registrarConfiguration, security) &&
            (security is null ||
             !ReferenceEquals(m_registrarConfiguration.Security, security)))
        {
            throw new ArgumentException(
                "The registrar coordinator must coordinate the selected device security owner.",
                nameof(registrarConfiguration));
        }
        // Comparison is ordinal, so "T1" and "t1" count as different ids. Null or whitespace ids
        // and repeats are rejected, while an empty list is allowed.
        var unique = new HashSet<string>(StringComparer.Ordinal);
        foreach (string ticketId in ticketIds)
        {
            if (string.IsNullOrWhiteSpace(ticketId) || !unique.Add(ticketId))
            {
                throw new ArgumentException(
                    "Ticket identifiers must be nonempty and unique.",
                    nameof(ticketIds));
            }
        }
        m_ticketIds = ArrayOf.ToArrayOf(ticketIds.ToArray());
        IsSingleton = isSingleton;
    }

    public bool IsSingleton { get; }

    /// <summary>
    /// Every configured ticket must already have been generated and recorded as
    /// Unused by the deployment close-off procedure. The device does not sample
    /// secure randomness at service time.
    /// </summary>
    public async ValueTask<ArrayOf<string>> RequestTicketsAsync(
        CancellationToken cancellationToken = default)
    {
        // The result has one slot per configured id, so an empty configuration returns an empty
        // array and never calls the store.
        var values = new string[m_ticketIds.Count];
        for (int i = 0; i < values.Length; i++)
        {
            // Claims run one after another. If a later claim throws, the earlier claims have
            // already happened and no values are returned.
            TicketRecord record = await m_tickets.ClaimAsync(m_ticketIds[i], cancellationToken)
                .ConfigureAwait(false);
            // An empty or whitespace ticket from a claim is reported as an integrity failure
            // instead of being handed to the caller.
            if (string.IsNullOrWhiteSpace(record.Ticket))
            {
                throw new TicketStoreException(
                    TicketStoreFailureKind.Integrity,
                    "Ticket claim returned no bearer material; it is not required to be stored redundantly for format purposes.");
            }
            values[i] = record.Ticket;
        }
        return ArrayOf.ToArrayOf(values);
    }

    /// <summary>
    /// A UTF-8 encoding that writes no byte-order mark and throws on invalid byte sequences.
    /// </summary>
    private static readonly System.Text.UTF8Encoding s_utf8 = new(false, true);

    /// <summary>
    /// Replaces the registrar endpoints of the device.
    /// </summary>
    /// <remarks>The caller must have an authenticated secure channel, an
    /// authenticated session and the SecurityAdmin role.</remarks>
    public async ValueTask SetRegistrarEndpointsAsync(
        ISystemContext context,
        ArrayOf<ApplicationDescription> registrars,
        CancellationToken cancellationToken = default)
    {
        if (context is null)
        {
            throw new ArgumentNullException(nameof(context));
        }
        cancellationToken.ThrowIfCancellationRequested();
        // Authorization runs before validation and storage, in this order: secure channel, client
        // certificate fingerprint, session, then the SecurityAdmin role.
        AuthorizationHelper.HasAuthenticatedSecureChannel(
            context,
            true);
        AuthorizationHelper.GetClientCertificateFingerprint(context);
        // Only a session context with a non-null session id and a user identity gets past this
        // check; anything else gets BadUserAccessDenied.
        if (context is not ISessionSystemContext sessionContext ||
            sessionContext.SessionId is not { IsNull: false } ||
            sessionContext.UserIdentity is null)
        {
            throw new ServiceResultException(StatusCodes.BadUserAccessDenied);
        }
        AuthorizationHelper.HasAuthorization(
            context,
            ServerAuthorizationDecision.UserWriteAndBrowseAllowed,
            new(Role.SecurityAdmin));
        // The snapshot comes before any store call, so a bad description fails with
        // BadInvalidArgument before anything is replaced.
        ArrayOf<ApplicationDescription> detached = SnapshotRegistrars(registrars);
        if (m_registrarConfiguration is not null)
        {
            // The coordinator gets the registrar store itself, and the return skips the security
            // check and the direct replace below.
            await m_registrarConfiguration
                .ReplaceRegistrarEndpointsAsync(
                    context,
                    m_registrars,
                    detached,
                    cancellationToken)
                .ConfigureAwait(false);
            return;
        }

        // With no coordinator, the security owner's registrar check must pass before the store is
        // changed.
        if (m_security is not null)
        {
            await m_security.RequireRegistrarAsync(context, cancellationToken)
                .ConfigureAwait(false);
        }
        await m_registrars.ReplaceAsync(detached, cancellationToken)
            .ConfigureAwait(false);
    }

    // Validates every registrar description and returns detached copies of
    // them, so later changes to the input do not reach the stored registrars.
    internal static ArrayOf<ApplicationDescription> SnapshotRegistrars(
        ArrayOf<ApplicationDescription> registrars)
    {
        // An empty input gives an empty array, which is then used as the new, empty registrar
        // list.
        var values = new ApplicationDescription[registrars.Count];
        for (int i = 0; i < registrars.Count; i++)
        {
            ApplicationDescription source = registrars[i];
            // Each entry needs an absolute ApplicationUri (a value such as urn:example:app
            // parses), must be a Server or ClientAndServer, and needs at least one discovery URL;
            // a Client entry is rejected.
            if (source is null ||
                !Uri.TryCreate(
                    source.ApplicationUri,
                    UriKind.Absolute,
                    out _) ||
                (source.ApplicationType != ApplicationType.Server &&
                 source.ApplicationType !=
                     ApplicationType.ClientAndServer) ||
                source.DiscoveryUrls.Count == 0)
            {
                throw new ServiceResultException(StatusCodes.BadInvalidArgument);
            }
            foreach (string discoveryUrl in source.DiscoveryUrls)
            {
                // Every discovery URL must also parse as an absolute URI, otherwise the whole call
                // fails.
                if (!Uri.TryCreate(discoveryUrl, UriKind.Absolute, out _))
                {
                    throw new ServiceResultException(
                        StatusCodes.BadInvalidArgument);
                }
            }
            // Only the fields listed here are copied into a new description, and it gets its own
            // DiscoveryUrls array.
            values[i] = new ApplicationDescription
            {
                ApplicationUri = source.ApplicationUri,
                ProductUri = source.ProductUri,
                ApplicationName = source.ApplicationName,
                ApplicationType = source.ApplicationType,
                GatewayServerUri = source.GatewayServerUri,
                DiscoveryProfileUri = source.DiscoveryProfileUri,
                DiscoveryUrls = ArrayOf.ToArrayOf(
                    source.DiscoveryUrls.ToArray())
            };
        }
        return ArrayOf.ToArrayOf(values);
    }
}
