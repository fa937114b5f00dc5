/*
 * Opens an encrypted client session to the target returned by an injected selector, then checks
 * that the live channel matches what was selected before handing the session out. ConnectAsync
 * snapshots the application description and expected certificate, asks the selector for a target,
 * and rejects endpoints that lack SignAndEncrypt, use no security policy, or name a different
 * ApplicationUri. After the factory creates the session, it compares the transport channel's
 * endpoint and leaf certificate with those expectations, then resolves the target's node addresses
 * against the session's namespace table. Any failure after the session exists closes it through
 * CloseAsync, which the returned Connection also calls on its first dispose.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;
using Opc.Ua.Client;

namespace Opc.Ua.Gds.Server.Onboarding;

/// <summary>
/// Opens a new encrypted client session for one push-model operation.
/// </summary>
public sealed class SessionDeviceRegistrarPushConnectionProvider : IDeviceRegistrarPushConnectionProvider
{
    /// <summary>
    /// Separate configuration built in the constructor and passed to every session the factory
    /// creates.
    /// </summary>
    private readonly ApplicationConfiguration m_configuration;
    private readonly ISessionFactory m_factory;
    private readonly Func<
        ApplicationDescription,
        CancellationToken,
        ValueTask<DeviceRegistrarPushTarget>> m_selectTarget;

    /// <param name="configuration">Client identity and installed certificate configuration.</param>
    /// <param name="sessionFactory">OPC UA session implementation.</param>
    /// <param name="selectTarget">Trustworthy address selector, independent of Server register mutation.</param>
    public SessionDeviceRegistrarPushConnectionProvider(
        ApplicationConfiguration configuration,
        ISessionFactory sessionFactory,
        Func<ApplicationDescription, CancellationToken, ValueTask<DeviceRegistrarPushTarget>>
            selectTarget)
    {
        if (configuration == null)
        {
            throw new ArgumentNullException(nameof(configuration));
        }

        // A missing SecurityConfiguration or automatic acceptance of untrusted certificates
        // rejects construction, because the certificate checks in ConnectAsync assume the
        // channel's trust is decided explicitly.
        if (configuration.SecurityConfiguration == null ||
            configuration.SecurityConfiguration.AutoAcceptUntrustedCertificates)
        {
            throw new ServiceResultException(
                StatusCodes.BadConfigurationError,
                "Push connections require explicit certificate trust.");
        }

        // Builds a new ApplicationConfiguration from the given one, supplying an empty
        // ClientConfiguration when none is set and carrying over the CertificateManager.
        m_configuration = new ApplicationConfiguration(configuration)
        {
            ClientConfiguration = configuration.ClientConfiguration ?? new ClientConfiguration(),
            CertificateManager = configuration.CertificateManager
        };
        m_factory = sessionFactory ?? throw new ArgumentNullException(nameof(sessionFactory));
        m_selectTarget = selectTarget ?? throw new ArgumentNullException(nameof(selectTarget));
    }

    /// <inheritdoc/>
    public async ValueTask<IDeviceRegistrarPushConnection> ConnectAsync(
        ApplicationDescription application,
        ByteString expectedCertificate,
        CancellationToken cancellationToken = default)
    {
        if (application == null)
        {
            throw new ArgumentNullException(nameof(application));
        }

        cancellationToken.ThrowIfCancellationRequested();
        // The selector receives a clone, and the expected ApplicationUri is read from that clone
        // before the selector runs, so changes the selector makes to its argument cannot alter the
        // URI being checked.
        application = CoreUtils.Clone(application);
        string expectedApplicationUri = application.ApplicationUri;
        ReadOnlySpan<byte> certificateBytes = expectedCertificate.Span;
        // Copies the expected certificate bytes. An empty value means any non-empty server leaf
        // certificate is accepted, as checked further down.
        var expectedCertificateDigest = ByteString.From(ref certificateBytes);
        DeviceRegistrarPushTarget selected = await m_selectTarget(application, cancellationToken)
            .ConfigureAwait(false);
        if (selected == null)
        {
            throw new ServiceResultException(StatusCodes.BadConfigurationError);
        }

        // Repeats the auto-accept check against the configuration actually given to the factory,
        // not only the one the constructor saw.
        if (m_configuration.SecurityConfiguration.AutoAcceptUntrustedCertificates)
        {
            throw new ServiceResultException(
                StatusCodes.BadConfigurationError,
                "Push connections require explicit certificate trust.");
        }

        if (selected.Endpoint == null || selected.UserIdentity == null)
        {
            throw new ServiceResultException(StatusCodes.BadConfigurationError);
        }

        // The checks and the session both use cloned description and configuration, so the
        // selected target object is not shared with the session.
        var configuredEndpoint = new ConfiguredEndpoint(
            null,
            CoreUtils.Clone(selected.Endpoint.Description),
            CoreUtils.Clone(selected.Endpoint.Configuration));
        EndpointDescription offeredEndpoint = configuredEndpoint.Description;
        // For example, SignAndEncrypt with a non-None policy and Server.ApplicationUri "urn:a"
        // passes when the application's URI is "urn:a". Sign-only mode, an empty policy, an empty
        // expected URI, or an ordinal mismatch such as "URN:a" fails.
        if (offeredEndpoint.SecurityMode != MessageSecurityMode.SignAndEncrypt ||
            string.IsNullOrEmpty(offeredEndpoint.SecurityPolicyUri) ||
            offeredEndpoint.SecurityPolicyUri == SecurityPolicies.None ||
            string.IsNullOrEmpty(expectedApplicationUri) ||
            !string.Equals(
                offeredEndpoint.Server?.ApplicationUri,
                expectedApplicationUri,
                StringComparison.Ordinal))
        {
            throw new ServiceResultException(
                StatusCodes.BadSecurityChecksFailed,
                "The selected endpoint does not identify the encrypted target.");
        }

        // updateBeforeConnect is false so the vetted endpoint description is used as is; the
        // session name falls back to this class name when ApplicationName is null.
        ISession session = await m_factory.CreateAsync(
                m_configuration,
                configuredEndpoint,
                updateBeforeConnect: false,
                checkDomain: true,
                m_configuration.ApplicationName ?? nameof(SessionDeviceRegistrarPushConnectionProvider),
                60000,
                selected.UserIdentity,
                default,
                cancellationToken)
            .ConfigureAwait(false);
        if (session == null)
        {
            throw new ServiceResultException(StatusCodes.BadNotConnected);
        }

        // From here on the session exists, so every failure path below must close it.
        try
        {
            SessionRequestContext context = await SessionRequestContext
                .CaptureConfidentialAsync(session, cancellationToken)
                .ConfigureAwait(false);
            await using var contextScope = context.ConfigureAwait(false);
            EndpointDescription actualEndpoint = context.Session.TransportChannel.EndpointDescription;
            // Guards against the channel having negotiated a different mode, policy, URL or server
            // than the endpoint that was vetted above.
            if (actualEndpoint.SecurityMode != offeredEndpoint.SecurityMode ||
                actualEndpoint.SecurityPolicyUri != offeredEndpoint.SecurityPolicyUri ||
                actualEndpoint.EndpointUrl != offeredEndpoint.EndpointUrl ||
                actualEndpoint.Server?.ApplicationUri != expectedApplicationUri)
            {
                throw new ServiceResultException(StatusCodes.BadSecurityChecksFailed);
            }

            byte[] channelCertificate = context.Session.TransportChannel.ServerChannelCertificate;
            if (channelCertificate == null || channelCertificate.Length == 0)
            {
                throw new ServiceResultException(StatusCodes.BadCertificateInvalid);
            }

            using Security.Certificates.CertificateCollection chain =
                Security.Certificates.DefaultCertificateFactory.Instance.ParseChainBlob(
                    channelCertificate.AsMemory());
            // The first certificate of the parsed chain blob is treated as the server's own
            // certificate; an empty chain gives an empty value and fails the next check.
            ByteString actualCertificateDigest = chain.Count == 0
                ? ByteString.Empty
                : ByteString.From(chain[0].RawData.AsSpan());
            // With expected bytes present, the leaf certificate must be byte-for-byte equal to
            // them; with none, only its presence is required.
            if (actualCertificateDigest.IsEmpty ||
                (!expectedCertificateDigest.IsEmpty &&
                 actualCertificateDigest != expectedCertificateDigest))
            {
                throw new ServiceResultException(
                    StatusCodes.BadCertificateInvalid,
                    "The actual server certificate does not prove installation.");
            }

            // Resolution failures throw inside the try, so the session is still closed by the
            // handler below.
            return new Connection(
                session,
                offeredEndpoint,
                Resolve(selected.ProvisionableDeviceId, session.NamespaceUris),
                Resolve(selected.IsSingletonId, session.NamespaceUris),
                Resolve(selected.ServerConfigurationId, session.NamespaceUris),
                Resolve(selected.CertificateGroupId, session.NamespaceUris),
                Resolve(selected.CertificateTypeId, session.NamespaceUris),
                Resolve(selected.TrustListId, session.NamespaceUris));
        }
        catch (Exception first)
        {
            // If closing also fails, both exceptions are reported together; otherwise the original
            // exception is rethrown with its stack intact.
            try
            {
                await CloseAsync(session).ConfigureAwait(false);
            }
            catch (Exception second)
            {
                throw new AggregateException(first, second);
            }

            throw;
        }
    }

    /// <summary>
    /// Rejects null addresses, addresses on another server, and non-zero namespace indexes without
    /// a URI, since a bare index only has meaning against one server's namespace table; namespace 0
    /// needs no URI. An address that maps to no NodeId in this session's table is reported as
    /// BadNodeIdUnknown.
    /// </summary>
    private static NodeId Resolve(ExpandedNodeId address, NamespaceTable namespaces)
    {
        if (address.IsNull || address.ServerIndex != 0U ||
            (address.NamespaceIndex != 0 && string.IsNullOrEmpty(address.NamespaceUri)))
        {
            throw new ServiceResultException(
                StatusCodes.BadNodeIdInvalid,
                "Push model addresses require stable local namespace identifiers.");
        }

        NodeId nodeId = ExpandedNodeId.ToNodeId(address, namespaces, useFallback: false);
        if (nodeId.IsNull)
        {
            throw new ServiceResultException(StatusCodes.BadNodeIdUnknown);
        }

        return nodeId;
    }

    /// <summary>
    /// Always attempts both close and dispose: a bad close status becomes an exception, dispose
    /// still runs, and when both fail the errors are combined. The 5-second token source bounds the
    /// close call and is disposed on every path.
    /// </summary>
    internal static async ValueTask CloseAsync(
        ISession session)
    {
        Exception failure = null;
        var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(5));
        try
        {
            try
            {
                StatusCode status = await session
                    .CloseAsync(5000, closeChannel: true, timeout.Token)
                    .ConfigureAwait(false);
                if (StatusCode.IsBad(status))
                {
                    throw new ServiceResultException(status);
                }
            }
            catch (Exception error)
            {
                failure = error;
            }

            try
            {
                await session.DisposeAsync().ConfigureAwait(false);
            }
            catch (Exception error)
            {
                failure = failure == null
                    ? error
                    : new AggregateException(failure, error);
            }

            if (failure != null)
            {
                // Rethrows the stored exception with its original stack trace instead of wrapping
                // it.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure).Throw();
            }
        }
        finally
        {
            timeout?.Dispose();
        }
    }

    /// <summary>
    /// Holds the session and the node ids resolved against its namespace table, so the ids are only
    /// valid for this session.
    /// </summary>
    private sealed class Connection(
        ISession session,
        EndpointDescription offeredEndpoint,
        NodeId provisionableDeviceId,
        NodeId isSingletonId,
        NodeId serverConfigurationId,
        NodeId certificateGroupId,
        NodeId certificateTypeId,
        NodeId trustListId)
        : IDeviceRegistrarPushConnection
    {
        private int m_disposed;

        public ISession Session { get; } = session;

        public EndpointDescription OfferedEndpoint { get; } = offeredEndpoint;

        public NodeId ProvisionableDeviceId { get; } = provisionableDeviceId;

        public NodeId IsSingletonId { get; } = isSingletonId;

        public NodeId ServerConfigurationId { get; } = serverConfigurationId;

        public NodeId CertificateGroupId { get; } = certificateGroupId;

        public NodeId CertificateTypeId { get; } = certificateTypeId;

        public NodeId TrustListId { get; } = trustListId;

        public ValueTask DisposeAsync()
        {
            // Only the first DisposeAsync call closes the session, even when calls race; later
            // calls complete immediately without closing again.
            if (Interlocked.Exchange(ref m_disposed, 1) != 0)
            {
                return ValueTask.CompletedTask;
            }

            return CloseAsync(Session);
        }
    }
}
