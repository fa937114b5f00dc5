/*
 * Serves the DeviceRegistrar onboarding calls by authorizing the caller before validating
 * arguments, then delegating to the storage, lifecycle, push scheduling, manager discovery and
 * audit collaborators. Identity provisioning and managed application registration both end in
 * RegisterSharedApplicationAsync. That method finds the application by URI, updates or registers
 * it, and runs a caller-supplied association callback with the resulting id. Invalid input is
 * reported as ServiceResultException with BadInvalidArgument, and missing host setup as
 * BadConfigurationError. Audit reports are sent with CancellationToken.None after the state change
 * has completed.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;
using Opc.Ua.Gds.Server.Database;
using Opc.Ua.Onboarding;

namespace Opc.Ua.Gds.Server.Onboarding;

/// <summary>
/// Implements the server-side onboarding operations exposed by the embedded
/// DeviceRegistrar.
/// </summary>
public sealed class DeviceRegistrarRuntime : IDeviceRegistrarRuntime
{
    private readonly IApplicationsDatabase m_applications;
    private readonly IDeviceRegistrarLifecycle m_lifecycle;
    private readonly IDeviceRegistrarAuthorization m_authorization;
    private readonly IDeviceRegistrarPushScheduler m_pushScheduler;
    private readonly IDeviceRegistrarManagerProvider m_managers;
    private readonly IDeviceRegistrarAuditReporter m_audit;
    /// <summary>
    /// Optional collaborators, set only by the second constructor; ProvideIdentitiesAsync fails
    /// with BadConfigurationError while any of the three is null.
    /// </summary>
    private readonly IOnboardingIdentitySelector? m_identitySelector;
    private readonly IDeviceRegistrarIdentityLifecycle? m_identityLifecycle;
    private readonly IDeviceRegistrarOnboardingPolicy? m_onboardingPolicy;

    /// <summary>
    /// Creates the runtime with concrete platform collaborators.
    /// </summary>
    /// <param name="applications">Application storage boundary.</param>
    /// <param name="lifecycle">Application and device lifecycle boundary.</param>
    /// <param name="authorization">Channel, role, and DCA authorization.</param>
    /// <param name="pushScheduler">Durable push-work scheduler boundary.</param>
    /// <param name="managers">Product-discovered manager source.</param>
    /// <param name="audit">Security-event recorder.</param>
    public DeviceRegistrarRuntime(
        IApplicationsDatabase applications,
        IDeviceRegistrarLifecycle lifecycle,
        IDeviceRegistrarAuthorization authorization,
        IDeviceRegistrarPushScheduler pushScheduler,
        IDeviceRegistrarManagerProvider managers,
        IDeviceRegistrarAuditReporter audit)
    {
        // Every required collaborator is null-checked here, so the rest of the class uses these
        // fields without further checks.
        m_applications = applications ??
            throw new ArgumentNullException(nameof(applications));
        m_lifecycle = lifecycle ??
            throw new ArgumentNullException(nameof(lifecycle));
        m_authorization = authorization ??
            throw new ArgumentNullException(nameof(authorization));
        m_pushScheduler = pushScheduler ??
            throw new ArgumentNullException(nameof(pushScheduler));
        m_managers = managers ?? throw new ArgumentNullException(nameof(managers));
        m_audit = audit ?? throw new ArgumentNullException(nameof(audit));
    }

    /// <summary>
    /// Creates a runtime including identity selection and onboarding policy.
    /// </summary>
    /// <param name="applications">Application storage boundary.</param>
    /// <param name="lifecycle">Application and device lifecycle boundary.</param>
    /// <param name="authorization">Channel, role, and DCA authorization.</param>
    /// <param name="pushScheduler">Push-work scheduler boundary.</param>
    /// <param name="managers">Manager source.</param>
    /// <param name="audit">Security-event recorder.</param>
    /// <param name="identitySelector">Strict identity selector.</param>
    /// <param name="identityLifecycle">Pending identity lifecycle.</param>
    /// <param name="onboardingPolicy">Application and manager policy.</param>
    public DeviceRegistrarRuntime(
        IApplicationsDatabase applications,
        IDeviceRegistrarLifecycle lifecycle,
        IDeviceRegistrarAuthorization authorization,
        IDeviceRegistrarPushScheduler pushScheduler,
        IDeviceRegistrarManagerProvider managers,
        IDeviceRegistrarAuditReporter audit,
        IOnboardingIdentitySelector identitySelector,
        IDeviceRegistrarIdentityLifecycle identityLifecycle,
        IDeviceRegistrarOnboardingPolicy onboardingPolicy)
        : this(
            applications,
            lifecycle,
            authorization,
            pushScheduler,
            managers,
            audit)
    {
        // The chained constructor runs first, so a null required collaborator is reported before a
        // null optional one.
        m_identitySelector = identitySelector ??
            throw new ArgumentNullException(nameof(identitySelector));
        m_identityLifecycle = identityLifecycle ??
            throw new ArgumentNullException(nameof(identityLifecycle));
        m_onboardingPolicy = onboardingPolicy ??
            throw new ArgumentNullException(nameof(onboardingPolicy));
    }

    /// <summary>
    /// The host-owned SoftwareUpdateAdmin role.
    /// </summary>
    public ExpandedNodeId SoftwareUpdateAdminRoleId { get; init; }

    /// <inheritdoc/>
    public async ValueTask<DeviceRegistrarIdentityResult>
        ProvideIdentitiesAsync(
        ISystemContext context,
        ArrayOf<ByteString> identities,
        ArrayOf<ByteString> issuers,
        ArrayOf<string> tickets,
        CancellationToken cancellationToken = default)
    {
        // Only an authenticated channel is required here, unlike the role or DCA checks in the
        // other operations.
        await m_authorization
            .RequireAuthenticatedChannelAsync(context, cancellationToken)
            .ConfigureAwait(false);
        // A runtime built with the first constructor gets this far and then fails with
        // BadConfigurationError.
        if (m_identitySelector == null ||
            m_identityLifecycle == null ||
            m_onboardingPolicy == null)
        {
            throw new ServiceResultException(
                StatusCodes.BadConfigurationError);
        }

        OnboardingIdentitySelection selection =
            await m_identitySelector
            .SelectAsync(
            identities,
            issuers,
            tickets,
            cancellationToken)
            .ConfigureAwait(false);
        ByteString selected = selection.SelectedIdentity;
        // The selector must return one of the identities the caller actually supplied, and a
        // selection marked as external authentication is also refused; both cases fail with
        // BadCertificateInvalid.
        if (!identities.Contains(selected) ||
            selection.IsExternalAuthentication)
        {
            throw new ServiceResultException(StatusCodes.BadCertificateInvalid);
        }

        DeviceRegistrarOnboardingDecision decision =
            await m_onboardingPolicy
            .EvaluateAsync(selection, cancellationToken)
            .ConfigureAwait(false);
        // The policy must supply an application, and RequiresSoftwareUpdate must agree with
        // whether a manager is present. True with a null manager, or false with a manager, is a
        // BadConfigurationError.
        if ((decision.Application == null) ||
            decision.RequiresSoftwareUpdate !=
                (decision.SoftwareUpdateManager != null))
        {
            throw new ServiceResultException(
                StatusCodes.BadConfigurationError);
        }

        // A manager returned to the device must have at least one endpoint URL and a non-blank
        // purpose URI.
        if (decision.SoftwareUpdateManager != null &&
            (decision.SoftwareUpdateManager.EndpointUrls.IsEmpty ||
             string.IsNullOrWhiteSpace(
                 decision.SoftwareUpdateManager.PurposeUri)))
        {
            throw new ServiceResultException(
                StatusCodes.BadConfigurationError);
        }

        // Copied into a local so the lambda captures a reference already checked non-null above,
        // not the nullable field.
        IDeviceRegistrarIdentityLifecycle identityLifecycle =
            m_identityLifecycle;
        // The candidate identity is recorded inside the association callback, so it is tied to the
        // application id that RegisterSharedApplicationAsync found or created.
        NodeId applicationId =
            await RegisterSharedApplicationAsync(
            m_applications,
            decision.Application,
            (id, ct) => identityLifecycle.RecordCandidateAsync(
                selection.ProductInstanceUri,
                id,
                selected,
                decision.RequiresSoftwareUpdate,
                ct),
            cancellationToken)
            .ConfigureAwait(false);
        // Reached only when registration and candidate recording succeeded, so a failure above
        // leaves no acceptance report.
        await m_audit.ReportIdentityAcceptedAsync(
            context,
            selection,
            CancellationToken.None).ConfigureAwait(false);
        return new DeviceRegistrarIdentityResult(
            selected,
            selection.MatchingTicket,
            applicationId,
            decision.SoftwareUpdateManager);
    }

    /// <inheritdoc/>
    public async ValueTask UpdateSoftwareStatusAsync(
        ISystemContext context,
        string productInstanceUri,
        bool status,
        string softwareRevision,
        CancellationToken cancellationToken = default)
    {
        cancellationToken.ThrowIfCancellationRequested();
        // The role id must be set, must be local (ServerIndex 0), and must carry a namespace URI
        // rather than only an index. For example, an id with server index 1 fails here before any
        // authorization attempt.
        if (SoftwareUpdateAdminRoleId.IsNull ||
            SoftwareUpdateAdminRoleId.ServerIndex != 0 ||
            string.IsNullOrEmpty(
                SoftwareUpdateAdminRoleId.NamespaceUri))
        {
            throw new ServiceResultException(
                StatusCodes.BadConfigurationError,
                "The host must configure its SoftwareUpdateAdmin role.");
        }
        await m_authorization.RequireRoleAsync(
            context,
            SoftwareUpdateAdminRoleId,
            cancellationToken)
            .ConfigureAwait(false);
        // The product instance URI must be absolute and the revision non-blank; both checks come
        // after the role check.
        RequireUri(productInstanceUri);
        if (string.IsNullOrWhiteSpace(softwareRevision))
        {
            throw new ServiceResultException(StatusCodes.BadInvalidArgument);
        }
        // Cancellation is rechecked just before the lifecycle update, so a call cancelled during
        // validation changes nothing.
        cancellationToken.ThrowIfCancellationRequested();
        bool updated = await m_lifecycle
            .UpdateSoftwareStatusAsync(
            productInstanceUri,
            status,
            softwareRevision,
            cancellationToken)
            .ConfigureAwait(false);
        // A false result from the lifecycle is reported as BadNotFound, and the status change is
        // not audited.
        if (!updated)
        {
            throw new ServiceResultException(StatusCodes.BadNotFound);
        }
        await m_audit.ReportSoftwareStatusAsync(
            context,
            productInstanceUri,
            status,
            softwareRevision,
            CancellationToken.None).ConfigureAwait(false);
    }

    /// <inheritdoc/>
    public async ValueTask RegisterDeviceEndpointAsync(
        ISystemContext context,
        ApplicationDescription application,
        CancellationToken cancellationToken = default)
    {
        // Endpoint registration is limited to the RegistrarAdmin well-known role.
        await m_authorization.RequireRoleAsync(
            context,
            Opc.Ua.Onboarding.ObjectIds.WellKnownRole_RegistrarAdmin,
            cancellationToken).ConfigureAwait(false);
        // These are the same conditions DeviceRegistrarPushApplicationSnapshot.Create applies,
        // checked here so an invalid description is rejected before it is queued.
        if (application == null ||
            (application.ApplicationType !=
                    ApplicationType.Server &&
                application.ApplicationType !=
                    ApplicationType.ClientAndServer) ||
            application.DiscoveryUrls.IsEmpty)
        {
            throw new ServiceResultException(
                StatusCodes.BadInvalidArgument);
        }
        RequireUri(application.ApplicationUri);
        foreach (string discovery in application.DiscoveryUrls)
        {
            RequireUri(discovery);
        }
        cancellationToken.ThrowIfCancellationRequested();
        // The description is handed to the push scheduler as received; no application record is
        // written in this call.
        await m_pushScheduler
            .EnqueueAsync(application, cancellationToken)
            .ConfigureAwait(false);
    }

    /// <inheritdoc/>
    public async ValueTask<ArrayOf<ManagerDescription>> GetManagersAsync(
        ISystemContext context,
        CancellationToken cancellationToken = default)
    {
        // The DCA identity comes from authorization rather than from the request, and it is what
        // selects the managers returned.
        string dca = await m_authorization.RequireDcaAsync(
            context,
            cancellationToken).ConfigureAwait(false);
        cancellationToken.ThrowIfCancellationRequested();
        return await m_managers
            .GetManagersAsync(dca, cancellationToken)
            .ConfigureAwait(false);
    }

    /// <inheritdoc/>
    public async ValueTask<NodeId> RegisterManagedApplicationAsync(
        ISystemContext context,
        ApplicationRecordDataType application,
        string protocolUri,
        CancellationToken cancellationToken = default)
    {
        // The caller's DCA identity becomes the device key for the scope, authorization and
        // association checks that follow.
        string dca = await m_authorization.RequireDcaAsync(
            context,
            cancellationToken).ConfigureAwait(false);
        return await RegisterDeviceApplicationAsync(
            m_applications,
            m_lifecycle,
            m_authorization,
            dca,
            application,
            protocolUri,
            cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Registers or updates a shared application record, then invokes the
    /// materially atomic device association callback.
    /// </summary>
    internal static async ValueTask<NodeId> RegisterDeviceApplicationAsync(
        IApplicationsDatabase applications,
        IDeviceRegistrarLifecycle lifecycle,
        IDeviceRegistrarAuthorization authorization,
        string device,
        ApplicationRecordDataType application,
        string protocolUri,
        CancellationToken cancellationToken,
        Func<CancellationToken, ValueTask> prepareAuthorizationRecord = null,
        Func<CancellationToken, ValueTask> beforeRegistration = null)
    {
        // A null application is rejected before any collaborator is called.
        if (application == null)
        {
            throw new ServiceResultException(StatusCodes.BadInvalidArgument);
        }
        // Only lifecycle implementations that also implement the scope interface support managed
        // applications; any other yields BadNotSupported.
        if (lifecycle is not IDeviceRegistrarApplicationScopeLifecycle
            scopeLifecycle)
        {
            throw new ServiceResultException(
                StatusCodes.BadNotSupported,
                "Managed applications require persisted device application " +
                "scope.");
        }
        // Scope is checked once before any validation or callback, and again after them below.
        await scopeLifecycle.RequireManagedApplicationAllowedAsync(
            device,
            cancellationToken).ConfigureAwait(false);
        // A null protocol URI is treated as empty, and an empty one skips the URI check; a
        // non-empty relative value fails with BadInvalidArgument.
        protocolUri ??= string.Empty;
        RequireUri(application.ApplicationUri);
        if (protocolUri.Length > 0)
        {
            RequireUri(protocolUri);
        }
        // The optional callbacks run in a fixed order: prepareAuthorizationRecord before
        // RequireApplicationAsync, and beforeRegistration after it but before the second scope
        // check.
        if (prepareAuthorizationRecord != null)
        {
            await prepareAuthorizationRecord(cancellationToken).ConfigureAwait(
                false);
        }
        await authorization.RequireApplicationAsync(
            device,
            application,
            protocolUri,
            cancellationToken).ConfigureAwait(false);
        if (beforeRegistration != null)
        {
            await beforeRegistration(cancellationToken).ConfigureAwait(false);
        }
        // Rechecked after the awaited authorization and callbacks, so a scope withdrawn while they
        // ran stops the registration.
        await scopeLifecycle.RequireManagedApplicationAllowedAsync(
            device,
            cancellationToken).ConfigureAwait(false);
        // The association callback links the device to the application id together with the
        // protocol URI, which may be empty.
        return await RegisterSharedApplicationAsync(
            applications,
            application,
            (id, ct) => lifecycle.AssociateApplicationAsync(
                device,
                id,
                protocolUri,
                ct),
            cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Registers or updates a shared application record, then invokes the
    /// supplied materially atomic device association callback.
    /// </summary>
    internal static async ValueTask<NodeId> RegisterSharedApplicationAsync(
        IApplicationsDatabase applications,
        ApplicationRecordDataType application,
        Func<NodeId, CancellationToken, ValueTask> associate,
        CancellationToken cancellationToken)
    {
        // The URI is checked first because it is the lookup key for FindApplications below.
        RequireUri(application.ApplicationUri);
        cancellationToken.ThrowIfCancellationRequested();
        try
        {
            // An ArgumentException from database validation is converted to BadInvalidArgument, so
            // callers see only service result errors.
            ApplicationsDatabaseBase.ValidateApplication(application);
        }
        catch (ArgumentException ex)
        {
            throw new ServiceResultException(
                StatusCodes.BadInvalidArgument,
                ex);
        }
        // A null or empty result means the URI is unknown, and a new record is registered in the
        // else branch.
        ApplicationRecordDataType[] existing = applications.FindApplications(
            application.ApplicationUri);
        NodeId applicationId;
        if (existing != null && existing.Length > 0)
        {
            // More than one record for one URI is reported as BadInvalidState rather than picking
            // one of them.
            if (existing.Length != 1)
            {
                throw new ServiceResultException(
                    StatusCodes.BadInvalidState);
            }
            applicationId = existing[0].ApplicationId;
            // A caller may omit the id, but any id it supplies must match the stored one; a stored
            // null id is also refused.
            if (applicationId.IsNull ||
                (!application.ApplicationId.IsNull &&
                 application.ApplicationId != applicationId))
            {
                throw new ServiceResultException(
                    StatusCodes.BadInvalidArgument);
            }
            // The update is built from the stored id and the caller's fields, so the record keeps
            // its existing identity.
            var update = new ApplicationRecordDataType
            {
                ApplicationId = applicationId,
                ApplicationUri = application.ApplicationUri,
                ApplicationType = application.ApplicationType,
                ApplicationNames = application.ApplicationNames,
                ProductUri = application.ProductUri,
                DiscoveryUrls = application.DiscoveryUrls,
                ServerCapabilities = application.ServerCapabilities,
            };
            // For an existing record the association runs before the update, so a failing
            // association leaves the stored record unchanged. For a new record it runs after
            // registration, once the id exists.
            await associate(
                applicationId,
                cancellationToken).ConfigureAwait(false);
            // A cancellation that arrives between association and update aborts before the record
            // is changed.
            cancellationToken.ThrowIfCancellationRequested();
            NodeId updated;
            try
            {
                updated = applications.UpdateApplication(update);
            }
            catch (ArgumentException ex)
            {
                throw new ServiceResultException(
                    StatusCodes.BadInvalidArgument,
                    ex);
            }
            // The database must confirm the same id; any other value is BadInvalidState.
            if (updated != applicationId)
            {
                throw new ServiceResultException(
                    StatusCodes.BadInvalidState);
            }
        }
        else
        {
            // A new registration must not carry an id, since the database assigns one.
            if (!application.ApplicationId.IsNull)
            {
                throw new ServiceResultException(
                    StatusCodes.BadInvalidArgument);
            }
            try
            {
                applicationId = applications.RegisterApplication(application);
            }
            catch (ArgumentException ex)
            {
                throw new ServiceResultException(
                    StatusCodes.BadInvalidArgument,
                    ex);
            }
            // A null id from registration would leave the association without a key, so it is
            // treated as BadInvalidState.
            if (applicationId.IsNull)
            {
                throw new ServiceResultException(
                    StatusCodes.BadInvalidState);
            }
            await associate(
                applicationId,
                cancellationToken).ConfigureAwait(false);
        }
        return applicationId;
    }

    /// <summary>
    /// [NotNull] tells callers the value is non-null after a normal return. A blank value, or a
    /// relative one such as "devices/1", throws BadInvalidArgument.
    /// </summary>
    private static void RequireUri(
        [NotNull] string? value)
    {
        if (string.IsNullOrWhiteSpace(value) ||
            !Uri.TryCreate(value, UriKind.Absolute, out _))
        {
            throw new ServiceResultException(
                StatusCodes.BadInvalidArgument);
        }
    }
}
