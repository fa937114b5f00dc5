/*
 * Runs the server side of ActivateSession: it takes an admission lease, validates the request, and
 * has the session manager activate the session. It then runs best-effort post-commit steps,
 * attaches additional header parameters and any pending ECDH key, audits the outcome, and builds
 * the response. On failure it audits, updates rejection counters and rethrows. Per-server
 * dependencies arrive through Bind and leave through Unbind; while nothing is bound, any call that
 * reads Runtime fails with BadServerHalted. ReportCreateSessionRejected and CountRejectedSession
 * apply the same audit and counter rules to rejected CreateSession attempts.
 */
using System.Text;
using Microsoft.Extensions.Logging;
using Opc.Ua.Security.Certificates;
#pragma warning disable CA2000 // Dispose objects before losing scope

namespace Opc.Ua.Server;

/// <summary>
/// Handles the activation of sessions with the server.
/// </summary>
internal sealed class SessionEstablishment
{
    public SessionEstablishment(
        ISessionEstablishmentHost host,
        ISessionEstablishmentAdmission admission,
        ILogger logger)
    {
        m_host = host ?? throw new ArgumentNullException(nameof(host));
        m_admission = admission ?? throw new ArgumentNullException(nameof(admission));
        m_logger = logger ?? throw new ArgumentNullException(nameof(logger));
    }

    /// <summary>
    /// Volatile.Write publishes the runtime record to threads that later read it through Runtime or
    /// m_runtime; a null argument throws instead of silently unbinding.
    /// </summary>
    public void Bind(SessionEstablishmentRuntime runtime)
    {
        Volatile.Write(
            ref m_runtime,
            runtime ?? throw new ArgumentNullException(nameof(runtime)));
    }

    /// <summary>
    /// After this call, Runtime throws BadServerHalted and ReportCreateSessionRejected returns
    /// without reporting.
    /// </summary>
    public void Unbind()
    {
        Volatile.Write(ref m_runtime, null);
    }

    /// <summary>
    /// Every access re-reads the field, so successive uses within one request each see whatever
    /// runtime is bound at that moment.
    /// </summary>
    private SessionEstablishmentRuntime Runtime =>
        Volatile.Read(ref m_runtime)
        ?? throw new ServiceResultException(StatusCodes.BadServerHalted);

    private void ReportCreateSessionRejected(
        string auditEntryId,
        string? secureChannelId,
        ByteString clientCertificate,
        Exception exception)
    {
        // The field is read directly instead of through Runtime, so an unbound server skips
        // reporting rather than throwing a second exception.
        IServerInternal? server = Volatile.Read(ref m_runtime)?.Server;
        if (server is null)
        {
            return;
        }

        // Any exception from auditing or counting is logged and swallowed, so this method does not
        // throw once a server is bound.
        try
        {
            AuditEvents.ReportAuditCreateSessionEvent(
                server,
                auditEntryId,
                session: null,
                secureChannelId,
                clientCertificate,
                authenticationToken: null,
                requestedSessionTimeout: 0,
                m_logger,
                exception);

            // A non-service exception is counted as BadUnexpectedError, which is not a security
            // code, so only the two general counters rise.
            CountRejectedSession(
                server,
                exception is ServiceResultException sre
                    ? sre.StatusCode
                    : StatusCodes.BadUnexpectedError);
        }
        catch (Exception reportingException)
        {
            StandardServerLog.ReportingRejectedCreateSessionFailed(m_logger, reportingException);
        }
    }

    private void CountRejectedSession(IServerInternal server, StatusCode statusCode)
    {
        // Each rejection raises both the session and request counters; security codes also raise
        // the security pair. For example, BadCertificateUntrusted raises all four counters, while
        // BadTimeout raises only two.
        server.UpdateServerDiagnostics(
            diagnostics =>
            {
                diagnostics.RejectedSessionCount++;
                diagnostics.RejectedRequestsCount++;

                if (IsSecurityError(statusCode))
                {
                    diagnostics.SecurityRejectedSessionCount++;
                    diagnostics.SecurityRejectedRequestsCount++;
                }
            });
    }

    private ISession GetActivatedSessionOrThrowClosed(
        IServerInternal server,
        NodeId authenticationToken)
    {
        ISession session = server.SessionManager.GetSession(authenticationToken);
        // A missing session and one that is closing or already claimed by termination both map to
        // BadSessionClosed.
        if (session is null || SessionTermination.IsClosingOrClaimed(session))
        {
            throw new ServiceResultException(StatusCodes.BadSessionClosed);
        }

        return session;
    }

    /// <summary>
    /// Activates a session with the server.
    /// </summary>
    public async ValueTask<ActivateSessionResponse> ActivateSessionAsync(
        SecureChannelContext secureChannelContext,
        RequestHeader requestHeader,
        SignatureData clientSignature,
        ArrayOf<SignedSoftwareCertificate> clientSoftwareCertificates,
        ArrayOf<string> localeIds,
        ExtensionObject userIdentityToken,
        SignatureData userTokenSignature,
        RequestLifetime requestLifetime)
    {
        using IDisposable? rateLimitLease = await m_admission.BeginSessionEstablishmentOrThrowAsync(
            secureChannelContext,
            requestHeader?.AuthenticationToken ?? default,
            requestLifetime).ConfigureAwait(false);

        // This runs outside the try block, so a validation failure is neither audited nor counted
        // here and skips OnRequestComplete. The admission lease is still released when the method
        // exits.
        OperationContext context = await m_host.ValidateRequestAsync(
            secureChannelContext,
            requestHeader,
            RequestType.ActivateSession,
            requestLifetime).ConfigureAwait(false);

        try
        {
            (ByteString serverNonce, ServiceResult? error) = await ActivateRegisteredSessionAsync().ConfigureAwait(false);

            // The session is looked up again after activation. If it closed in between,
            // BadSessionClosed goes through the catch block and is audited as a failed activation.
            ISession session = GetActivatedSessionOrThrowClosed(Runtime.Server, requestHeader.AuthenticationToken);

            // process additional header.
            AdditionalParametersType? responseAdditionalParameters = null;

            // A failure while processing the additional header is logged only; the response is
            // then sent without those parameters.
            try
            {
                responseAdditionalParameters = m_host.ActivateSessionProcessAdditionalParameters(
                    session,
                    requestHeader.AdditionalHeader);
            }
            catch (Exception e)
            {
                StandardServerLog.ActivateSessionPostCommitStepFailed(m_logger, e, session.Id);
            }

            // append ECDHKey if exists
            AdditionalParametersType? definitiveResponseAdditionalParameters =
                AppendUnsentEphemeralKey(session, responseAdditionalParameters);

            // A second lookup must return the same object. If the session was closed or replaced
            // while parameters were built, the request fails with BadSessionClosed.
            if (!ReferenceEquals(
                GetActivatedSessionOrThrowClosed(Runtime.Server, requestHeader.AuthenticationToken),
                session))
            {
                throw new ServiceResultException(StatusCodes.BadSessionClosed);
            }

            // Log Session Information
            StandardServerLog.ServerSESSIONACTIVATED(m_logger, session.Id);

            // raise the session event.
            AuditEvents.ReportAuditActivateSessionEvent(
                Runtime.Server,
                m_logger,
                context.AuditEntryId,
                session);

            // return the response.
            StatusCode statusCode = error != null && ServiceResult.IsGood(error) ? error.StatusCode : StatusCodes.Good;

            // The status comes from the activation error only when that error is itself good; a
            // null or bad error yields Good here.
            ResponseHeader responseHeader = m_host.CreateResponse(requestHeader, statusCode);
            if (definitiveResponseAdditionalParameters != null)
            {
                responseHeader.AdditionalHeader = new ExtensionObject(definitiveResponseAdditionalParameters);
            }

            // Results and DiagnosticInfos are always empty in a successful response.
            return new ActivateSessionResponse
            {
                ResponseHeader = responseHeader,
                ServerNonce = serverNonce,
                Results = [],
                DiagnosticInfos = []
            };
        }
        catch (Exception e)
        {
            // Log Session Information
            ISession? session = Runtime.Server.SessionManager.GetSession(requestHeader.AuthenticationToken);
            // The session may be null here, for example for an unknown authentication token; the
            // log and the audit event then carry no session.
            StandardServerLog.ServerSESSIONACTIVATEFailedErrorMessage(m_logger, session?.Id, e.Message);

            AuditEvents.ReportAuditActivateSessionEvent(
                Runtime.Server,
                m_logger,
                context.AuditEntryId,
                session,
                ExtractAuditUserIdentityToken(userIdentityToken),
                e);

            // count the errors.
            ServiceResultException? sre = e as ServiceResultException;

            // The counting matches CountRejectedSession, except that a non-service exception never
            // counts as a security rejection.
            Runtime.Server.UpdateServerDiagnostics(diagnostics =>
            {
                diagnostics.RejectedSessionCount++;
                diagnostics.RejectedRequestsCount++;

                if (sre != null && IsSecurityError(sre.StatusCode))
                {
                    diagnostics.SecurityRejectedSessionCount++;
                    diagnostics.SecurityRejectedRequestsCount++;
                }
            });

            // check for specific exceptions.
            if (sre == null)
            {
                // A bare throw keeps the original exception and stack. Service exceptions are
                // instead translated using the client's ReturnDiagnostics mask and locale ids.
                throw;
            }

            throw m_host.TranslateException(
                (DiagnosticsMasks)requestHeader.ReturnDiagnostics,
                localeIds,
                sre);
        }
        finally
        {
            // This runs on success and failure alike, so request completion is always signalled
            // once validation has succeeded.
            m_host.OnRequestComplete(context);
            context?.Dispose();
        }

        // The local function captures the request arguments and the validated context. It returns
        // the nonce and error from the session manager whether or not activation succeeded.
        async ValueTask<(ByteString ServerNonce, ServiceResult? Error)> ActivateRegisteredSessionAsync()
        {
            (bool activationSucceeded, ByteString serverNonce, ServiceResult? error) =
                await Runtime.Server.SessionManager.ActivateSessionAsync(
                    context,
                    requestHeader.AuthenticationToken,
                    clientSignature,
                    userIdentityToken,
                    userTokenSignature,
                    localeIds,
                    requestLifetime.CancellationToken).ConfigureAwait(false);

            // Re-acquire the session BEFORE any post-commit side effects
            if (activationSucceeded)
            {
                // Post-Commit: subscription transfer, state transitions etc.
                // These are best-effort — the session is already committed.
                // We should get the session here before any post commit steps
                // to ensure we have a valid session reference for those steps,
                // as they may internally throw if certain pre-conditions are not met,
                // which would produce a BadSessionClosed back to the client
                // even though the session was successfully activated.
                ISession session = GetActivatedSessionOrThrowClosed(
                    Runtime.Server,
                    requestHeader.AuthenticationToken);
                // Post-commit failures are only logged, because the activation is already
                // committed and must not be reported to the client as failed.
                try
                {
                    // Post-activation subscription transfer.
                    if (Runtime.Server.NodeManager is MasterNodeManager masterNodeManager &&
                        masterNodeManager.GetType() == typeof(MasterNodeManager) &&
                        Runtime.Server.SessionManager.GetType() == typeof(SessionManager))
                    {
                        // The registered-session notification is used only when both the node
                        // manager and the session manager are exactly the base types, not
                        // subclasses. Any other combination gets the generic SessionActivatedAsync
                        // with just the session id. Both calls pass CancellationToken.None, so
                        // request cancellation cannot abort them.
                        await masterNodeManager.NotifyRegisteredSessionActivatedAsync(
                            context,
                            session,
                            CancellationToken.None).ConfigureAwait(false);
                    }
                    else
                    {
                        await Runtime.Server.NodeManager.SessionActivatedAsync(
                            context,
                            session.Id,
                            CancellationToken.None).ConfigureAwait(false);
                    }
                }
                catch (Exception transferEx)
                {
                    StandardServerLog.ActivateSessionPostCommitStepFailed(
                        m_logger,
                        transferEx,
                        session.Id);
                }
            }

            return (serverNonce, error);
        }
    }

    /// <summary>
    /// Returns an already decoded token if there is one, otherwise decodes a binary-encoded body.
    /// Any other encoding yields null, and the audit event then has no identity token.
    /// </summary>
    private static UserIdentityToken? ExtractAuditUserIdentityToken(ExtensionObject userIdentityToken)
    {
        if (userIdentityToken.TryGetValue(out UserIdentityToken? token))
        {
            return token;
        }

        if (userIdentityToken.Encoding != ExtensionObjectEncoding.Binary ||
            !userIdentityToken.TryGetAsBinary(out ByteString binaryBody))
        {
            return null;
        }

        return BaseVariableState.DecodeExtensionObject(
            systemContext: null,
            typeof(UserIdentityToken),
            userIdentityToken,
            isOptional: false) as UserIdentityToken;
    }

    /// <summary>
    /// Only a concrete Session can hold an unsent key; other ISession implementations get the
    /// parameters back unchanged.
    /// </summary>
    internal static AdditionalParametersType? AppendUnsentEphemeralKey(
        ISession session,
        AdditionalParametersType? parameters)
    {
        if (session is not Session concreteSession)
        {
            return parameters;
        }

        // If the header already carries an ECDHKey entry, nothing is taken from the session, and
        // the pending key stays there.
        if (parameters?.Parameters.Any(p => p.Key == "ECDHKey") == true)
        {
            return parameters;
        }

        // This is reached only after both early returns, so the key is taken only when it will
        // actually be added to the response.
        var updatedKey = concreteSession.TakeUnsentEphemeralKey();

        if (updatedKey == null)
        {
            return parameters;
        }

        var pair = new KeyValuePair
        {
            Key = QualifiedName.From("ECDHKey"),
            Value = new ExtensionObject(updatedKey)
        };
        // A new parameters object is returned and the input is left unmodified. For example, a
        // one-entry input yields a two-entry result ending with the ECDHKey pair, while a null
        // input yields a single-entry result.
        return new AdditionalParametersType
        {
            Parameters = parameters == null
                ? [pair]
                : [.. parameters.Parameters.Concat([pair])]
        };
    }

    /// <summary>
    /// Classifies a status as a security rejection by comparing it with 25 listed certificate,
    /// identity, signature and secure-channel codes; any other code is not a security error.
    /// </summary>
    internal static bool IsSecurityError(StatusCode error)
    {
        return error == StatusCodes.BadUserSignatureInvalid ||
            error == StatusCodes.BadUserAccessDenied ||
            error == StatusCodes.BadSecurityPolicyRejected ||
            error == StatusCodes.BadSecurityModeRejected ||
            error == StatusCodes.BadSecurityChecksFailed ||
            error == StatusCodes.BadSecureChannelTokenUnknown ||
            error == StatusCodes.BadSecureChannelIdInvalid ||
            error == StatusCodes.BadNoValidCertificates ||
            error == StatusCodes.BadIdentityTokenInvalid ||
            error == StatusCodes.BadIdentityTokenRejected ||
            error == StatusCodes.BadIdentityChangeNotSupported ||
            error == StatusCodes.BadCertificateUseNotAllowed ||
            error == StatusCodes.BadCertificateUriInvalid ||
            error == StatusCodes.BadCertificateUntrusted ||
            error == StatusCodes.BadCertificateTimeInvalid ||
            error == StatusCodes.BadCertificateRevoked ||
            error == StatusCodes.BadCertificateRevocationUnknown ||
            error == StatusCodes.BadCertificateIssuerUseNotAllowed ||
            error == StatusCodes.BadCertificateIssuerTimeInvalid ||
            error == StatusCodes.BadCertificateIssuerRevoked ||
            error == StatusCodes.BadCertificateIssuerRevocationUnknown ||
            error == StatusCodes.BadCertificateInvalid ||
            error == StatusCodes.BadCertificateHostNameInvalid ||
            error == StatusCodes.BadCertificatePolicyCheckFailed ||
            error == StatusCodes.BadApplicationSignatureInvalid;
    }

    private readonly ISessionEstablishmentHost m_host;
    private readonly ISessionEstablishmentAdmission m_admission;
    private readonly ILogger m_logger;
    /// <summary>
    /// Written only through Volatile.Write and read only through Volatile.Read; null means no
    /// server is bound.
    /// </summary>
    private SessionEstablishmentRuntime? m_runtime;
}
