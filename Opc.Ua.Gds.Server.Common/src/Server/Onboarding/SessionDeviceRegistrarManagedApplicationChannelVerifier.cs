/*
 * Checks that a managed application holds the certificate it claims by opening a real client
 * session to a detached copy of its endpoint, with that certificate set on the copy. The
 * constructor copies the application configuration and accepts only the default session factory,
 * or a factory type that declares the pinned-certificate interface itself. VerifyAsync validates
 * its inputs, snapshots the endpoint through SnapshotEndpoint and SnapshotDescription, and
 * restricts transport, policy, security mode and URL scheme. It then creates a channel and session
 * through the factory and re-checks the endpoint and certificate before and after opening. Finally
 * it closes or disposes what it created and rethrows any collected failure.
 */
using System;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using Opc.Ua.Client;

namespace Opc.Ua.Gds.Server.Onboarding;

/// <summary>
/// A direct client-session verifier for managed application proof of possession.
/// </summary>
public sealed class SessionDeviceRegistrarManagedApplicationChannelVerifier
    : IDeviceRegistrarManagedApplicationChannelVerifier
{
    /// <summary>
    /// Private copy of the caller's configuration, passed to every channel and session this
    /// verifier creates; its ClientConfiguration is never null.
    /// </summary>
    private readonly ApplicationConfiguration m_configuration;
    private readonly ISessionFactory m_sessionFactory;

    /// <summary>
    /// The configuration is guarded and copied before the session factory is checked, so a null
    /// factory still throws only after the copy has been built.
    /// </summary>
    public SessionDeviceRegistrarManagedApplicationChannelVerifier(
        ApplicationConfiguration configuration,
        ISessionFactory sessionFactory)
    {
        ValueGuards.ThrowIfNull(configuration, nameof(configuration));

        // Builds a new configuration from the caller's, supplying an empty ClientConfiguration
        // when the source has none and carrying the CertificateManager over explicitly.
        m_configuration = new ApplicationConfiguration(configuration)
        {
            ClientConfiguration = configuration.ClientConfiguration ?? new ClientConfiguration(),
            CertificateManager = configuration.CertificateManager
        };
        ValueGuards.ThrowIfNull(sessionFactory, nameof(sessionFactory));
        // A factory that fails the capability test is rejected here, so VerifyAsync never runs
        // with one.
        if (!HasExplicitPinnedCertificateCapability(sessionFactory))
        {
            throw new ServiceResultException(
                StatusCodes.BadConfigurationError,
                "Managed application proof requires the default session factory or an explicitly declared pinned-certificate capability.");
        }
        m_sessionFactory = sessionFactory;
    }

    /// <summary>
    /// Returns true for an instance whose type is exactly DefaultSessionFactory; a subclass does
    /// not match that test. Any other type must implement IPinnedServerCertificateSessionFactory,
    /// and no base type may implement it. For example, if class A implements the interface and
    /// class B derives from A without re-declaring it, B returns false.
    /// </summary>
    private static bool HasExplicitPinnedCertificateCapability(
        ISessionFactory sessionFactory)
    {
        var sessionFactoryType = sessionFactory.GetType();
        if (sessionFactoryType == typeof(DefaultSessionFactory))
        {
            return true;
        }

        if (!typeof(IPinnedServerCertificateSessionFactory).IsAssignableFrom(
            sessionFactoryType))
        {
            return false;
        }

        // Walks every base type up to object; finding the interface on any ancestor means the
        // capability was inherited rather than declared by the most-derived type.
        for (var type = sessionFactoryType.BaseType;
            type != null;
            type = type.BaseType)
        {
            if (typeof(IPinnedServerCertificateSessionFactory).IsAssignableFrom(type))
            {
                return false;
            }
        }

        return true;
    }

    /// <inheritdoc/>
    public async ValueTask VerifyAsync(
        ApplicationDescription application,
        DeviceRegistrarManagedApplicationTarget target,
        ByteString expectedCertificate,
        CancellationToken cancellationToken = default)
    {
        ValueGuards.ThrowIfNull(application, nameof(application));
        ValueGuards.ThrowIfNull(target, nameof(target));
        cancellationToken.ThrowIfCancellationRequested();

        var selectedUri = application.ApplicationUri;
        // Preconditions: the application URI must be absolute, the expected certificate non-empty,
        // and the target must supply an endpoint, a user identity and at least one discovery URL;
        // otherwise BadInvalidArgument.
        if (!Uri.TryCreate(selectedUri, UriKind.Absolute, out _)
            || expectedCertificate.IsEmpty
            || target.Endpoint is null
            || target.UserIdentity is null
            || target.DiscoveryUrls.IsEmpty)
        {
            throw new ServiceResultException(StatusCodes.BadInvalidArgument);
        }

        expectedCertificate = ByteString.From(expectedCertificate.Span);
        var verifiedHttpsCertificate = ByteString.From(
            target.HttpsServerCertificate.Span);
        // The snapshot is a new endpoint object, so setting ServerCertificate below leaves
        // target.Endpoint itself unchanged.
        var selectedConfiguration =
            SnapshotEndpoint(target.Endpoint);
        // Only forward connections are made, so an enabled reverse-connect target is refused
        // rather than dialled directly.
        if (selectedConfiguration.ReverseConnect?.Enabled == true)
        {
            throw new ServiceResultException(
                StatusCodes.BadNotSupported,
                "Managed application proof requires a reverse-connect session provider for an enabled reverse target; this verifier does not substitute a forward connection.");
        }
        // This runtime endpoint is connectable only for this verifier call. It
        // must never become the registration or authorization record.
        selectedConfiguration.Description.ServerCertificate = expectedCertificate;

        var selectedDescription = selectedConfiguration.Description;
        var policy = selectedDescription.SecurityPolicyUri;
        var endpointUrl = selectedDescription.EndpointUrl;
        // The URL must parse as absolute before it is used to derive the transport profile;
        // relative or null URLs fail with BadSecurityChecksFailed.
        if (!Uri.TryCreate(endpointUrl, UriKind.Absolute, out _))
        {
            throw new ServiceResultException(
                StatusCodes.BadSecurityChecksFailed,
                "The selected endpoint URL must be absolute.");
        }

        // The effective profile comes from the declared profile URI, the URL and the
        // binary-encoding flag, which defaults to true when the snapshot has no configuration.
        var effectiveTransportProfile = TransportProfileIdentity.GetEffective(
            selectedDescription.TransportProfileUri,
            endpointUrl ?? string.Empty,
            selectedConfiguration.Configuration?.UseBinaryEncoding ?? true);
        var selectedOpcTcp = effectiveTransportProfile ==
            "http://opcfoundation.org/UA-Profile/Transport/uatcp-uasc-uabinary";
        var selectedHttps = effectiveTransportProfile is
            "http://opcfoundation.org/UA-Profile/Transport/https-uabinary" or
            "http://opcfoundation.org/UA-Profile/Transport/https-uajson";
        // Any profile other than UA-TCP binary or HTTPS binary/JSON, such as WebSockets, is
        // rejected.
        if (!selectedOpcTcp && !selectedHttps)
        {
            throw new ServiceResultException(
                StatusCodes.BadNotSupported,
                "Managed application proof requires a UA-TCP or HTTPS channel with authenticated peer identity.");
        }

        // The policy must be one of the three accepted in IsSupportedSecurityPolicy, and the
        // endpoint's server ApplicationUri must equal the application's URI exactly, case
        // included. The second TryCreate exists to obtain endpointUri for the scheme check.
        if (string.IsNullOrEmpty(policy)
            || !IsSupportedSecurityPolicy(policy)
            || string.IsNullOrEmpty(endpointUrl)
            || !Uri.TryCreate(endpointUrl, UriKind.Absolute, out var endpointUri)
            || !string.Equals(
                selectedDescription.Server?.ApplicationUri,
                selectedUri,
                StringComparison.Ordinal))
        {
            throw new ServiceResultException(
                StatusCodes.BadSecurityChecksFailed,
                "The selected endpoint is not a valid encrypted endpoint for the managed application.");
        }

        // HTTPS endpoints must use exactly Sign, and UA-TCP endpoints exactly SignAndEncrypt; None
        // or the other mode fails.
        if (selectedHttps
            ? selectedDescription.SecurityMode != MessageSecurityMode.Sign
            : selectedDescription.SecurityMode != MessageSecurityMode.SignAndEncrypt)
        {
            throw new ServiceResultException(
                StatusCodes.BadSecurityChecksFailed,
                "The selected endpoint uses a security mode that is not supported for its transport.");
        }

        var expectedScheme = endpointUri.Scheme;
        if (selectedHttps
            ? expectedScheme is not ("https" or "opc.https")
            : !string.Equals(expectedScheme, "opc.tcp", StringComparison.OrdinalIgnoreCase))
        {
            throw new ServiceResultException(
                StatusCodes.BadNotSupported,
                "The endpoint URL does not match its certificate-binding transport profile.");
        }

        // The expected values that ValidateEndpoint compares against the channel and session
        // descriptions.
        var selected = new SelectedEndpoint(
            endpointUrl,
            policy,
            selectedDescription.SecurityMode,
            selectedUri,
            expectedCertificate);

        // Any relative or malformed discovery URL fails the whole call before a connection is
        // attempted.
        foreach (var url in target.DiscoveryUrls)
        {
            if (!Uri.TryCreate(url, UriKind.Absolute, out _))
            {
                throw new ServiceResultException(StatusCodes.BadInvalidArgument);
            }
        }

        // These locals drive the cleanup after the try block: which objects exist, whether the
        // session owns the channel, whether opening completed, and the failure to rethrow.
        ITransportChannel? channel = null;
        ISession? session = null;
        var ownsSecureChannel = false;
        var openSucceeded = false;
        var verificationFailed = false;
        Exception? failure = null;

        try
        {
            // The channel is created from the snapshot carrying the expected certificate, not from
            // the caller's endpoint.
            channel = await m_sessionFactory.CreateChannelAsync(
                m_configuration,
                null,
                selectedConfiguration,
                false,
                true,
                cancellationToken)
                .ConfigureAwait(false);
            if (channel == null)
            {
                throw new ServiceResultException(StatusCodes.BadNotConnected);
            }
            // The first comparison uses the description the channel reports, before any session
            // exists.
            ValidateEndpoint(channel.EndpointDescription, selected);
            // On HTTPS the channel must be able to require a specific TLS server certificate and
            // is given the target's HTTPS certificate; on UA-TCP the channel's leaf certificate
            // must equal the expected one.
            if (selectedHttps)
            {
                if (channel is not IHttpsServerCertificateValidation httpsChannel)
                {
                    throw new ServiceResultException(
                        StatusCodes.BadNotSupported,
                        "The HTTPS channel cannot enforce TLS authentication on every connection.");
                }
                httpsChannel.RequireServerCertificateValidation(
                    verifiedHttpsCertificate);
            }
            else
            {
                ValidateChannelCertificate(channel.ServerChannelCertificate, expectedCertificate);
            }

            // The session is built on the already-checked channel with the same snapshot.
            session = m_sessionFactory.Create(
                channel,
                m_configuration,
                selectedConfiguration,
                null,
                null,
                default,
                default);
            if (session == null)
            {
                throw new ServiceResultException(
                    StatusCodes.BadNotConnected);
            }
            // If the session uses some other transport channel, the call fails; cleanup then
            // disposes the unowned channel separately.
            ownsSecureChannel = ReferenceEquals(session.TransportChannel, channel);
            if (!ownsSecureChannel)
            {
                throw new ServiceResultException(
                    StatusCodes.BadSecurityChecksFailed,
                    "The session factory did not retain the verified secure channel.");
            }
            if (session is not IExpectedServerApplicationUriSession expectedApplication)
            {
                throw new ServiceResultException(
                    StatusCodes.BadNotSupported,
                    "Managed application proof requires a session that can validate the expected application URI before activating credentials.");
            }
            // The session is told which server application URI to require before OpenAsync sends
            // the user credentials.
            expectedApplication.RequireServerApplicationUri(selectedUri);
            // Both the session's configured endpoint and its transport channel's endpoint must
            // still match the selection before opening.
            ValidateEndpoint(session.ConfiguredEndpoint.Description, selected);
            ValidateEndpoint(session.TransportChannel.EndpointDescription, selected);
            if (selectedHttps is false)
            {
                ValidateChannelCertificate(
                    session.TransportChannel.ServerChannelCertificate,
                    expectedCertificate);
            }

            // Opening activates the target's user identity on the checked channel; the session
            // name falls back to the class name when the configuration has none.
            await session.OpenAsync(
                m_configuration.ApplicationName ??
                    nameof(SessionDeviceRegistrarManagedApplicationChannelVerifier),
                60000,
                target.UserIdentity,
                default,
                true,
                true,
                cancellationToken)
                .ConfigureAwait(false);
            // Set only after OpenAsync returns, so cleanup closes an opened session and merely
            // disposes one that never opened.
            openSucceeded = true;
            // The same checks repeat after activation, so the endpoint and certificate in place
            // once the session is open must also match the selection.
            ValidateEndpoint(session.ConfiguredEndpoint.Description, selected);
            ValidateEndpoint(session.TransportChannel.EndpointDescription, selected);
            if (selectedHttps is false)
            {
                ValidateChannelCertificate(
                    session.TransportChannel.ServerChannelCertificate,
                    expectedCertificate);
            }
        }
        catch (Exception exception)
        {
            // Every failure is held so that cleanup still runs; it is rethrown at the end.
            failure = exception;
        }

        if (session is not null)
        {
            try
            {
                // An opened session is closed through
                // SessionDeviceRegistrarPushConnectionProvider.CloseAsync; an unopened one is only
                // disposed.
                if (openSucceeded)
                {
                    await SessionDeviceRegistrarPushConnectionProvider
                        .CloseAsync(session)
                        .ConfigureAwait(false);
                }
                else
                {
                    await session.DisposeAsync().ConfigureAwait(false);
                }
            }
            catch (Exception exception)
            {
                // A cleanup failure marks the channel for explicit disposal below even when the
                // session owns it, and is combined with any earlier failure.
                verificationFailed = true;
                failure = failure is null
                    ? exception
                    : new AggregateException(failure, exception);
            }
        }

        // The channel is disposed here when no session took ownership, including when the session
        // was never created, or when session cleanup threw. Otherwise it is left to the session.
        if (channel is not null && (!ownsSecureChannel || verificationFailed))
        {
            try
            {
                channel.Dispose();
            }
            catch (Exception exception)
            {
                failure = failure is null
                    ? exception
                    : new AggregateException(failure, exception);
            }
        }

        if (failure is not null)
        {
            // Rethrows the held exception with its original stack trace; when two failures
            // occurred, the rethrown exception is an AggregateException.
            ExceptionDispatchInfo.Capture(failure).Throw();
        }
    }

    /// <summary>
    /// All five fields must match: security mode, policy URI and endpoint URL ordinally, server
    /// ApplicationUri ordinally, and the certificate by ByteString equality. Any difference throws
    /// BadSecurityChecksFailed.
    /// </summary>
    private static void ValidateEndpoint(
        EndpointDescription actual,
        SelectedEndpoint selected)
    {
        if (actual.SecurityMode != selected.SecurityMode ||
            !string.Equals(actual.SecurityPolicyUri, selected.SecurityPolicyUri, StringComparison.Ordinal) ||
            !string.Equals(actual.EndpointUrl, selected.EndpointUrl, StringComparison.Ordinal) ||
            (!string.Equals(actual.Server?.ApplicationUri, selected.ApplicationUri, StringComparison.Ordinal) ||
            actual.ServerCertificate != selected.ServerCertificate))
        {
            throw new ServiceResultException(
                StatusCodes.BadSecurityChecksFailed,
                "The channel endpoint differs from the selected managed application endpoint.");
        }
    }

    /// <summary>
    /// Parses the channel's certificate blob as a chain and requires its first certificate's raw
    /// bytes to equal the expected certificate; a null, empty or certificate-less blob throws
    /// BadCertificateInvalid. The parsed chain is disposed on exit.
    /// </summary>
    private static void ValidateChannelCertificate(
        byte[] certificateBytes,
        ByteString expectedCertificate)
    {
        if (certificateBytes == null || certificateBytes.Length == 0)
        {
            throw new ServiceResultException(
                StatusCodes.BadCertificateInvalid);
        }
        using var chain = Security.Certificates.DefaultCertificateFactory.Instance.ParseChainBlob(
            certificateBytes.AsMemory());
        if (chain.Count == 0 ||
            ByteString.From(chain[0].RawData) != expectedCertificate)
        {
            throw new ServiceResultException(
                StatusCodes.BadCertificateInvalid,
                "The actual UA-TCP channel certificate differs from the installed application certificate.");
        }
    }

    /// <summary>
    /// Builds a new ConfiguredEndpoint with no collection, copied descriptions, a copied
    /// configuration, copied extensions and reverse-connect settings, and UpdateBeforeConnect
    /// forced to false.
    /// </summary>
    internal static ConfiguredEndpoint SnapshotEndpoint(
        ConfiguredEndpoint endpoint)
    {
        ValueGuards.ThrowIfNull(endpoint, nameof(endpoint));
        // An endpoint that carries its own user identity is refused, because the identity used for
        // opening comes only from the target.
        if (endpoint.UserIdentity is not null)
        {
            throw new ServiceResultException(
                StatusCodes.BadNotSupported,
                "Managed endpoint snapshots require the target's explicit user identity.");
        }

        var description = SnapshotDescription(endpoint.Description);
        // Each discovery endpoint is snapshotted the same way; a null entry throws
        // BadConfigurationError from SnapshotDescription.
        var discoveryEndpoints = endpoint.DiscoveryEndpoints;
        var discoveryDescriptions =
            new EndpointDescription[discoveryEndpoints.Count];
        for (var i = 0; i < discoveryDescriptions.Length; i++)
        {
            discoveryDescriptions[i] = SnapshotDescription(discoveryEndpoints[i]);
        }
        var sourceConfiguration = endpoint.Configuration ??
            throw new ServiceResultException(
                StatusCodes.BadConfigurationError,
                "The selected endpoint configuration is missing.");
        // Only these limits and settings are carried over; any other EndpointConfiguration members
        // keep their defaults.
        var configuration = new EndpointConfiguration
        {
            OperationTimeout = sourceConfiguration.OperationTimeout,
            UseBinaryEncoding = sourceConfiguration.UseBinaryEncoding,
            MaxStringLength = sourceConfiguration.MaxStringLength,
            MaxByteStringLength = sourceConfiguration.MaxByteStringLength,
            MaxArrayLength = sourceConfiguration.MaxArrayLength,
            MaxMessageSize = sourceConfiguration.MaxMessageSize,
            MaxBufferSize = sourceConfiguration.MaxBufferSize,
            ChannelLifetime = sourceConfiguration.ChannelLifetime,
            SecurityTokenLifetime = sourceConfiguration.SecurityTokenLifetime,
            MaxEncodingNestingLevels =
                sourceConfiguration.MaxEncodingNestingLevels,
            MaxDecoderRecoveries = sourceConfiguration.MaxDecoderRecoveries
        };

        var extensions = endpoint.Extensions;
        // A null extensions array stays null; otherwise the array is copied, while the XmlElement
        // objects in it are the same references.
        var extensionCopy = extensions.IsNull
            ? default(ArrayOf<XmlElement>)
            : ArrayOf.ToArrayOf(extensions.Span.ToArray());
        var source = endpoint.ReverseConnect;
        var selected = new ConfiguredEndpoint(
            collection: null,
            description,
            configuration)
        {
            ReverseConnect = source is null
                ? null
                : new ReverseConnectEndpoint
                {
                    Enabled = source.Enabled,
                    ServerUri = source.ServerUri,
                    Thumbprint = source.Thumbprint
                },
            SelectedUserTokenPolicyIndex = endpoint.SelectedUserTokenPolicyIndex,
            BinaryEncodingSupport = endpoint.BinaryEncodingSupport,
            UpdateBeforeConnect = false,
            Extensions = extensionCopy,
            DiscoveryEndpoints = discoveryEndpoints.IsNull
                ? default(ArrayOf<EndpointDescription>)
                : ArrayOf.ToArrayOf(discoveryDescriptions)
        };
        (selected.Configuration ?? throw new ServiceResultException(
            StatusCodes.BadConfigurationError)).UseBinaryEncoding =
            configuration.UseBinaryEncoding;
        return selected;
    }

    /// <summary>
    /// Rebuilds a description field by field; a null description, a null server, a null token
    /// policy, or an application name with a translation key throws.
    /// </summary>
    private static EndpointDescription SnapshotDescription(
        EndpointDescription source)
    {
        if (source == null)
        {
            throw new ServiceResultException(
                StatusCodes.BadConfigurationError);
        }
        var sourceApplication = source.Server ?? throw new ServiceResultException(
            StatusCodes.BadConfigurationError);
        var sourceName = sourceApplication.ApplicationName;
        // Only Locale and Text are copied below, so names with a translation key are refused rather
        // than truncated.
        if (sourceName.Key is not null)
        {
            throw new ServiceResultException(
                StatusCodes.BadNotSupported,
                "Deferred endpoint names require the shared LocalizedText safe-copy contract.");
        }

        var sourceTokens = source.UserIdentityTokens;
        var sourceDiscoveryUrls = sourceApplication.DiscoveryUrls;
        var certificate = source.ServerCertificate;
        var proxyUrl = source.ProxyUrl;
        // Each token policy copy carries only its policy id, token type, issued token type, issuer
        // URL and security policy URI.
        var tokens = new UserTokenPolicy[sourceTokens.Count];
        for (var i = 0; i < tokens.Length; i++)
        {
            var token = sourceTokens[i] ?? throw new ServiceResultException(
                StatusCodes.BadConfigurationError);
            tokens[i] = new UserTokenPolicy
            {
                PolicyId = token.PolicyId,
                TokenType = token.TokenType,
                IssuedTokenType = token.IssuedTokenType,
                IssuerEndpointUrl = token.IssuerEndpointUrl,
                SecurityPolicyUri = token.SecurityPolicyUri
            };
        }

        // Null arrays and a null certificate stay null in the copy rather than becoming empty.
        return new EndpointDescription
        {
            EndpointUrl = source.EndpointUrl,
            Server = new ApplicationDescription
            {
                ApplicationUri = sourceApplication.ApplicationUri,
                ProductUri = sourceApplication.ProductUri,
                ApplicationName = new LocalizedText(
                    sourceName.Locale,
                    sourceName.Text),
                ApplicationType = sourceApplication.ApplicationType,
                GatewayServerUri = sourceApplication.GatewayServerUri,
                DiscoveryProfileUri = sourceApplication.DiscoveryProfileUri,
                DiscoveryUrls = sourceDiscoveryUrls.IsNull
                    ? default(ArrayOf<string>)
                    : ArrayOf.ToArrayOf(sourceDiscoveryUrls.Span.ToArray())
            },
            ServerCertificate = certificate.IsNull
                ? default(ByteString)
                : ByteString.From(certificate.Span),
            SecurityMode = source.SecurityMode,
            SecurityPolicyUri = source.SecurityPolicyUri,
            UserIdentityTokens = sourceTokens.IsNull
                ? default(ArrayOf<UserTokenPolicy>)
                : ArrayOf.ToArrayOf(tokens),
            TransportProfileUri = source.TransportProfileUri,
            SecurityLevel = source.SecurityLevel,
            ProxyUrl = proxyUrl
        };
    }

    /// <summary>
    /// Accepts only Basic256Sha256, Aes128_Sha256_RsaOaep and Aes256_Sha256_RsaPss; any other
    /// policy, such as None, makes VerifyAsync throw.
    /// </summary>
    private static bool IsSupportedSecurityPolicy(string securityPolicyUri)
        => securityPolicyUri is
            SecurityPolicies.Basic256Sha256 or
            SecurityPolicies.Aes128_Sha256_RsaOaep or
            SecurityPolicies.Aes256_Sha256_RsaPss;

    /// <summary>
    /// Holds the values each ValidateEndpoint call compares against.
    /// </summary>
    private readonly record struct SelectedEndpoint(
        string EndpointUrl,
        string SecurityPolicyUri,
        MessageSecurityMode SecurityMode,
        string ApplicationUri,
        ByteString ServerCertificate);
}
