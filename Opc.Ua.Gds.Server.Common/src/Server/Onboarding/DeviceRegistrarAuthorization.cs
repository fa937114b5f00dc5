/*
 * Authorizes registrar operations from a GDS session context. Every entry point first requires a
 * session with a user identity on a signed channel that carries a client certificate.
 * Device-facing checks go through RequireDeviceChannelAsync. It first confirms the channel
 * certificate with the lifecycle. When an external provider is configured and the certificate is
 * unknown, it may also register the application and record an identity candidate, so later lookups
 * by that certificate can find it. Optional capabilities come from casting the lifecycle to
 * narrower interfaces, and a missing one raises BadConfigurationError or BadNotSupported.
 * Application checks branch on whether the bound application is the device's DCA or a managed
 * application.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;
using Opc.Ua.Gds.Server.Database;
using Opc.Ua.Onboarding;
using Opc.Ua.Server;

namespace Opc.Ua.Gds.Server.Onboarding
{
    /// <summary>
    /// Adapts the application-host lifecycle to the GDS server's session system context.
    /// </summary>
    public sealed class DeviceRegistrarAuthorization
        : IDeviceRegistrarAuthorization,
          IDeviceRegistrarCertificateAuthorization
    {
        /// <summary>
        /// The identity lifecycle is taken from the lifecycle itself when it implements that
        /// interface, and is otherwise null. The database and external provider stay null, so the
        /// external registration path never runs with this constructor.
        /// </summary>
        public DeviceRegistrarAuthorization(
            IDeviceRegistrarLifecycle lifecycle,
            IDeviceRegistrarApplicationAuthorization applications)
        {
            m_lifecycle = lifecycle ?? throw new ArgumentNullException(nameof(lifecycle));
            m_applications = applications ?? throw new ArgumentNullException(nameof(applications));
            m_identities = lifecycle as IDeviceRegistrarIdentityLifecycle;
        }

        /// <summary>
        /// An explicit identities argument replaces whatever the cast found. Unlike the cast, it
        /// may not be null.
        /// </summary>
        public DeviceRegistrarAuthorization(
            IDeviceRegistrarLifecycle lifecycle,
            IDeviceRegistrarApplicationAuthorization applications,
            IDeviceRegistrarIdentityLifecycle identities)
            : this(lifecycle, applications)
        {
            m_identities = identities ?? throw new ArgumentNullException(nameof(identities));
        }

        /// <summary>
        /// The database is required here, but the external provider may be null, which disables
        /// external registration.
        /// </summary>
        public DeviceRegistrarAuthorization(
            IDeviceRegistrarLifecycle lifecycle,
            IDeviceRegistrarApplicationAuthorization applications,
            IDeviceRegistrarIdentityLifecycle identities,
            IApplicationsDatabase database,
            IDeviceRegistrarExternalAuthenticationProvider externalAuthentication)
            : this(lifecycle, applications, identities)
        {
            m_database = database ?? throw new ArgumentNullException(nameof(database));
            m_externalAuthentication = externalAuthentication;
        }

        public ValueTask RequireAuthenticatedChannelAsync(
            ISystemContext context,
            CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();
            RequireAuthenticatedChannel(context);
            return default;
        }

        /// <summary>
        /// The cast cannot fail, because RequireAuthenticatedChannel has already rejected
        /// non-session contexts and a null user identity. An unresolvable role URI yields a null id
        /// and is denied.
        /// </summary>
        public ValueTask RequireRoleAsync(
            ISystemContext context,
            ExpandedNodeId roleId,
            CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();
            RequireAuthenticatedChannel(context);
            var session = (ISessionSystemContext)context;
            var nodeId = ExpandedNodeId.ToNodeId(roleId, context.NamespaceUris);
            if (nodeId.IsNull || !session.UserIdentity.GrantedRoleIds.Contains(nodeId))
            {
                throw new ServiceResultException(StatusCodes.BadUserAccessDenied);
            }

            return default;
        }

        /// <summary>
        /// Resolves the product instance URI from the channel certificate. The lifecycle's device
        /// lookup is tried first; if it finds nothing, the identity candidate lookup is used. An
        /// unknown certificate is denied.
        /// </summary>
        public async ValueTask<string> RequireDcaAsync(
            ISystemContext context,
            CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();
            var channel = await RequireDeviceChannelAsync(context, cancellationToken)
                .ConfigureAwait(false);
            var productInstanceUri = await m_lifecycle.FindDeviceByCertificateAsync(
                channel.ClientChannelCertificate,
                cancellationToken).ConfigureAwait(false);
            if (string.IsNullOrEmpty(productInstanceUri))
            {
                if (m_identities == null)
                {
                    throw new ServiceResultException(StatusCodes.BadUserAccessDenied);
                }
                var candidate = await m_identities.FindCandidateByCertificateAsync(
                    channel.ClientChannelCertificate,
                    cancellationToken).ConfigureAwait(false);
                if (candidate == null)
                {
                    throw new ServiceResultException(StatusCodes.BadUserAccessDenied);
                }
                productInstanceUri = candidate.ProductInstanceUri;
            }
            return productInstanceUri;
        }

        public async ValueTask RequireDcaCertificateIssuanceAsync(
            ISystemContext context,
            NodeId applicationId,
            CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();
            var channel = await RequireDeviceChannelAsync(context, cancellationToken)
                .ConfigureAwait(false);
            if (m_identities == null)
            {
                throw new ServiceResultException(StatusCodes.BadConfigurationError);
            }
            var candidate = await m_identities.FindCandidateByCertificateAsync(
                channel.ClientChannelCertificate,
                cancellationToken).ConfigureAwait(false);
            // An unset applicationId is denied even when the candidate's id is also unset, which
            // would otherwise compare as equal.
            if (candidate== null ||
                candidate.ApplicationId != applicationId ||
                applicationId.IsNull)
            {
                throw new ServiceResultException(StatusCodes.BadUserAccessDenied);
            }
            // A known candidate whose issuance flag is off gets BadRequestNotAllowed. This keeps
            // it distinct from the access denial for a certificate or application that does not
            // belong to the caller.
            if (!candidate.CertificateIssuanceAllowed)
            {
                throw new ServiceResultException(StatusCodes.BadRequestNotAllowed);
            }
        }

        /// <summary>Authorizes an exact application tuple for the DCA or current device instance.</summary>
        public async ValueTask<bool> AuthorizeApplicationAsync(ISystemContext context,
            ApplicationRecordDataType application, CancellationToken cancellationToken = default)
        {
            if (context == null)
            {
                throw new ArgumentNullException(nameof(context));
            }

            if (application == null)
            {
                throw new ArgumentNullException(nameof(application));
            }

            cancellationToken.ThrowIfCancellationRequested();
            if (m_lifecycle is not IDeviceRegistrarCertificateLifecycle lifecycle)
            {
                throw new ServiceResultException(StatusCodes.BadConfigurationError);
            }
            var binding = await lifecycle.FindApplicationAsync(application.ApplicationId,
                cancellationToken).ConfigureAwait(false);
            // An application with no registrar binding returns false instead of throwing, leaving
            // the decision to the caller. True is returned only after the DCA or managed check has
            // completed without throwing.
            if (binding == null)
            {
                return false;
            }
            if (binding.IsDca)
            {
                await RequireDcaCertificateIssuanceAsync(context, application.ApplicationId,
                    cancellationToken).ConfigureAwait(false);
            }
            else
            {
                // The binding's own ProtocolUri is passed, so the protocol comparison in the
                // managed check matches by construction. The product instance and the policy
                // remain the deciding checks.
                await RequireManagedCertificateIssuanceAsync(context, application,
                    binding.ProtocolUri, cancellationToken).ConfigureAwait(false);
            }
            return true;
        }

        /// <summary>Returns every application identity bound to the channel certificate.</summary>
        public async ValueTask<ArrayOf<DeviceRegistrarApplicationBinding>> GetChannelApplicationsAsync(
            ISystemContext context, CancellationToken cancellationToken = default)
        {
            // Lists the DCA first, then each managed application of the device. For example, a
            // device with two managed applications that is not singleton-restricted yields three
            // bindings. An unknown certificate yields an empty array, not an error.
            var channel = await RequireDeviceChannelAsync(context, cancellationToken)
                .ConfigureAwait(false);
            if (m_identities == null ||
                m_lifecycle is not IDeviceRegistrarCertificateLifecycle certificates)
            {
                throw new ServiceResultException(StatusCodes.BadConfigurationError);
            }
            var candidate = await m_identities.FindCandidateByCertificateAsync(
                channel.ClientChannelCertificate,
                cancellationToken).ConfigureAwait(false);
            if (candidate == null)
            {
                return [];
            }
            if (!candidate.CertificateIssuanceAllowed)
            {
                throw new ServiceResultException(StatusCodes.BadRequestNotAllowed);
            }
            var device = await certificates.FindDeviceAsync(candidate.ProductInstanceUri,
                cancellationToken).ConfigureAwait(false);
            // The stored device must name the candidate's application as its DCA. Any other device
            // state is treated as inconsistent.
            if (device == null || device.DcaApplicationId != candidate.ApplicationId)
            {
                throw new ServiceResultException(StatusCodes.BadInvalidState);
            }
            // The DCA entry carries an empty protocol URI, because protocol URIs are only given
            // for managed applications.
            var bindings = new List<DeviceRegistrarApplicationBinding>
            {
                new(device.ProductInstanceUri, device.DcaApplicationId, true,
                    string.Empty)
            };
            if (device.IsSingletonRestricted)
            {
                return [.. bindings];
            }
            // Scope is checked again before each managed entry is added, so a revocation during
            // the loop ends it with an exception. With no managed applications, no scope check
            // runs and only the DCA is returned.
            for (var index = 0; index < device.Applications.Count; index++)
            {
                var application = device.Applications[index];
                await RequireManagedScopeAsync(device.ProductInstanceUri,
                    cancellationToken).ConfigureAwait(false);
                bindings.Add(new DeviceRegistrarApplicationBinding(device.ProductInstanceUri,
                    application.ApplicationId, false, application.ProtocolUri));
            }
            return [.. bindings];
        }

        /// <summary>Associates SPI/opId with a policy-issued DCA instance certificate.</summary>
        public async ValueTask RecordCertificateIssuedAsync(ISystemContext context,
            ApplicationRecordDataType application, ByteString certificate,
            CancellationToken cancellationToken = default)
        {
            // An empty certificate is rejected before any authorization work.
            if (certificate.IsEmpty)
            {
                throw new ServiceResultException(StatusCodes.BadCertificateInvalid);
            }
            // An application with no binding is skipped silently, and nothing is recorded.
            if (!await AuthorizeApplicationAsync(context, application, cancellationToken)
                .ConfigureAwait(false))
            {
                return;
            }
            if (m_lifecycle is not IDeviceRegistrarCertificateLifecycle lifecycle)
            {
                throw new ServiceResultException(StatusCodes.BadConfigurationError);
            }
            // The binding is looked up again after authorization. If it is gone by now, the call
            // fails with BadInvalidState.
            var binding = await lifecycle.FindApplicationAsync(application.ApplicationId,
                cancellationToken).ConfigureAwait(false);
            if (binding == null)
            {
                throw new ServiceResultException(StatusCodes.BadInvalidState);
            }
            // Only DCA certificates are recorded. A managed application passes authorization but
            // records nothing here.
            if (binding.IsDca)
            {
                await lifecycle.RecordIssuedDcaCertificateAsync(
                    binding.ProductInstanceUri,
                    application.ApplicationId,
                    certificate,
                    cancellationToken).ConfigureAwait(false);
            }
        }

        /// <summary>Authorizes a managed instance certificate for an explicitly opaque
        /// product-defined protocol binding.</summary>
        public async ValueTask RequireManagedCertificateIssuanceAsync(
            ISystemContext context,
            ApplicationRecordDataType application,
            string protocolUri,
            CancellationToken cancellationToken = default)
        {
            if (application == null)
            {
                throw new ArgumentNullException(nameof(application));
            }

            cancellationToken.ThrowIfCancellationRequested();
            var channel = await RequireDeviceChannelAsync(context,
                cancellationToken).ConfigureAwait(false);
            if (m_identities == null)
            {
                throw new ServiceResultException(StatusCodes.BadConfigurationError);
            }
            var candidate = await m_identities.FindCandidateByCertificateAsync(
                channel.ClientChannelCertificate,
                cancellationToken).ConfigureAwait(false);
            if (candidate == null || application.ApplicationId.IsNull)
            {
                throw new ServiceResultException(StatusCodes.BadUserAccessDenied);
            }
            if (!candidate.CertificateIssuanceAllowed)
            {
                throw new ServiceResultException(StatusCodes.BadRequestNotAllowed);
            }
            if (m_lifecycle is not IDeviceRegistrarCertificateLifecycle lifecycle)
            {
                throw new ServiceResultException(StatusCodes.BadConfigurationError);
            }
            var binding = await lifecycle.FindApplicationAsync(application.ApplicationId,
                cancellationToken).ConfigureAwait(false);
            // The binding must be a managed one, for the same product instance as the caller's
            // candidate, with the same protocol URI. Both comparisons are ordinal, so "urn:a" and
            // "urn:A" are denied.
            if (binding == null || binding.IsDca ||
                !string.Equals(binding.ProductInstanceUri,
                    candidate.ProductInstanceUri,
                    StringComparison.Ordinal) ||
                !string.Equals(binding.ProtocolUri,
                    protocolUri,
                    StringComparison.Ordinal))
            {
                throw new ServiceResultException(StatusCodes.BadUserAccessDenied);
            }
            // Policy is evaluated against the candidate's product instance, not the binding's,
            // although the check above has made the two equal.
            await RequireApplicationAsync(candidate.ProductInstanceUri, application,
                protocolUri, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Checks whether a device instance may operate an application in a management
        /// domain. Scope denial is explicit before optional policy evaluation, and again
        /// after policy evaluation to preserve a TOCTOU revocation boundary.
        /// </summary>
        public async ValueTask RequireApplicationAsync(
            string productInstanceUri,
            ApplicationRecordDataType application,
            string protocolUri,
            CancellationToken cancellationToken = default)
        {
            if (application == null)
            {
                throw new ArgumentNullException(nameof(application));
            }

            cancellationToken.ThrowIfCancellationRequested();
            await RequireManagedScopeAsync(productInstanceUri, cancellationToken)
                .ConfigureAwait(false);
            // A policy refusal gives BadRequestNotAllowed, while a scope failure surfaces as
            // whatever the scope call raises.
            if (!await m_applications.CanManageAsync(
                    productInstanceUri,
                    application,
                    protocolUri,
                    cancellationToken).ConfigureAwait(false))
            {
                throw new ServiceResultException(StatusCodes.BadRequestNotAllowed);
            }
            await RequireManagedScopeAsync(productInstanceUri, cancellationToken)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Lifecycles without persisted application scope cannot authorize managed applications at
        /// all. The scope's ValueTask is returned directly, not awaited.
        /// </summary>
        private ValueTask RequireManagedScopeAsync(
            string productInstanceUri,
            CancellationToken cancellationToken)
        {
            if (m_lifecycle is not IDeviceRegistrarApplicationScopeLifecycle scope)
            {
                throw new ServiceResultException(StatusCodes.BadNotSupported,
                    "Managed applications require persisted device application scope.");
            }
            return scope.RequireManagedApplicationAllowedAsync(
                productInstanceUri,
                cancellationToken);
        }

        private async ValueTask<SecureChannelContext> RequireDeviceChannelAsync(
            ISystemContext context,
            CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();
            var channel = RequireAuthenticatedChannel(context);
            // The DCA certificate is confirmed before any lookup or external registration, and
            // anything it throws stops the request.
            if (m_lifecycle is IDeviceRegistrarCertificateLifecycle certificateLifecycle)
            {
                await certificateLifecycle.ConfirmDcaCertificateAsync(
                    channel.ClientChannelCertificate,
                    cancellationToken).ConfigureAwait(false);
            }
            // External registration is attempted only when the provider and identities are both
            // present and the certificate is unknown to both the candidate lookup and the device
            // lookup. The short-circuit order skips the lookups when no provider is configured.
            if (m_externalAuthentication != null &&
                m_identities != null &&
                await m_identities.FindCandidateByCertificateAsync(
                    channel.ClientChannelCertificate,
                    cancellationToken).ConfigureAwait(false) == null &&
                string.IsNullOrEmpty(await m_lifecycle.FindDeviceByCertificateAsync(
                    channel.ClientChannelCertificate,
                    cancellationToken).ConfigureAwait(false)))
            {
                var external = await m_externalAuthentication
                    .EvaluateAsync(channel.ClientChannelCertificate, cancellationToken)
                    .ConfigureAwait(false);
                // A null external decision registers nothing. The channel is still returned, and
                // the caller's own lookup then denies it.
                if (external != null)
                {
                    if (m_database == null ||
                        m_lifecycle is not IDeviceRegistrarCertificateLifecycle lifecycle)
                    {
                        throw new ServiceResultException(
                            StatusCodes.BadConfigurationError);
                    }
                    var application = external.Decision.Application;
                    // Existing records for the URI must be unambiguous. Two or more give
                    // BadInvalidState, and exactly one must already be the DCA of the same product
                    // instance.
                    var existing = m_database.FindApplications(application.ApplicationUri);
                    if (existing != null && existing.Length > 0)
                    {
                        if (existing.Length != 1)
                        {
                            throw new ServiceResultException(StatusCodes.BadInvalidState);
                        }
                        var binding = await lifecycle.FindApplicationAsync(
                            existing[0].ApplicationId,
                            cancellationToken).ConfigureAwait(false);
                        if (binding == null || !binding.IsDca ||
                            binding.ProductInstanceUri != external.ProductInstanceUri)
                        {
                            throw new ServiceResultException(
                                StatusCodes.BadRequestNotAllowed);
                        }
                    }
                    // The callback receives the id used for registration and checks again. A
                    // missing binding is allowed, but an existing binding must be the DCA of the
                    // same product instance before the candidate is recorded with the decision's
                    // software-update flag. The null-forgiving operator relies on the check at the
                    // top of this branch.
                    await DeviceRegistrarRuntime.RegisterSharedApplicationAsync(
                        m_database,
                        application,
                        async (id, ct) =>
                        {
                            var binding = await lifecycle.FindApplicationAsync(id, ct)
                                .ConfigureAwait(false);
                            if (binding != null &&
                                (!binding.IsDca ||
                                 binding.ProductInstanceUri != external.ProductInstanceUri))
                            {
                                throw new ServiceResultException(
                                    StatusCodes.BadRequestNotAllowed);
                            }
                            await m_identities!.RecordCandidateAsync(
                                external.ProductInstanceUri,
                                id,
                                channel.ClientChannelCertificate,
                                external.Decision.RequiresSoftwareUpdate,
                                ct).ConfigureAwait(false);
                        },
                        cancellationToken).ConfigureAwait(false);
                }
            }
            return channel;
        }

        private static SecureChannelContext RequireAuthenticatedChannel(ISystemContext context)
        {
            if (context == null)
            {
                throw new ArgumentNullException(nameof(context));
            }
            if (context is not ISessionSystemContext session ||
                session.SessionId.GetValueOrDefault().IsNull ||
                session.UserIdentity == null)
            {
                throw new ServiceResultException(StatusCodes.BadUserAccessDenied);
            }
            // The channel comes from the operation context of a SessionSystemContext, or else of a
            // SystemContext. If neither has one, endpoint is null and the channel counts as
            // insufficient.
            var channel = context is SessionSystemContext { OperationContext: OperationContext operationContext }
                ? operationContext.ChannelContext
                : context is SystemContext { OperationContext: OperationContext systemOperationContext }
                    ? systemOperationContext.ChannelContext
                    : null;
            var endpoint = channel?.EndpointDescription;
            // The channel must be Sign or SignAndEncrypt, use a policy other than None, and carry
            // a client certificate, because every device lookup keys on that certificate. The
            // null-forgiving operator holds because endpoint is non-null only when channel is.
            if (endpoint == null ||
                (endpoint.SecurityMode is not MessageSecurityMode.Sign and
                 not MessageSecurityMode.SignAndEncrypt) ||
                string.IsNullOrEmpty(endpoint.SecurityPolicyUri) ||
                endpoint.SecurityPolicyUri == SecurityPolicies.None ||
                channel!.ClientChannelCertificate.IsEmpty)
            {
                throw new ServiceResultException(StatusCodes.BadSecurityModeInsufficient);
            }
            return channel;
        }

        private readonly IDeviceRegistrarLifecycle m_lifecycle;
        private readonly IDeviceRegistrarApplicationAuthorization m_applications;
        /// <summary>
        /// These three are null unless set by the matching constructor. Each method that needs one
        /// checks for it and reports a configuration error when it is missing.
        /// </summary>
        private readonly IDeviceRegistrarIdentityLifecycle? m_identities;
        private readonly IApplicationsDatabase? m_database;
        private readonly IDeviceRegistrarExternalAuthenticationProvider?
            m_externalAuthentication;
    }
}
