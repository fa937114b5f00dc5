/*
 * Opens client channels over opc.tcp or the Web API transport and creates and activates sessions
 * over them. CreateAsync chains the steps: CreateChannelAsync opens the channel, Create builds the
 * session and OpenAsync activates it. When asked, the endpoint description is first refreshed from
 * the server's GetEndpoints answer over a temporary unsecured channel. Every channel, the
 * temporary one included, checks the server certificate through ValidateServerCertificateAsync.
 * That check uses the configured certificate manager when there is one, and otherwise a byte match
 * against the certificate the endpoint description carries.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Bindings;
using Opc.Ua.Client.WebApi;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua.Client
{
    /// <summary>
    /// Creates the channels and sessions of a client.
    /// </summary>
    public interface ISessionFactory
    {
        /// <summary>
        /// Opens a channel to an endpoint and creates and activates a session over it.
        /// </summary>
        ValueTask<ISession> CreateAsync(
            ApplicationConfiguration configuration,
            ConfiguredEndpoint endpoint,
            bool updateBeforeConnect,
            bool checkDomain,
            string sessionName,
            uint sessionTimeout,
            IUserIdentity? identity,
            ArrayOf<string> preferredLocales,
            CancellationToken ct = default);

        /// <summary>
        /// Opens a channel to an endpoint, over a connection the server opened when one is given.
        /// </summary>
        ValueTask<ITransportChannel> CreateChannelAsync(
            ApplicationConfiguration configuration,
            ITransportWaitingConnection? connection,
            ConfiguredEndpoint endpoint,
            bool updateBeforeConnect,
            bool checkDomain,
            CancellationToken ct = default);

        /// <summary>
        /// Creates a session over an open channel without opening it.
        /// </summary>
        ISession Create(
            ITransportChannel channel,
            ApplicationConfiguration configuration,
            ConfiguredEndpoint endpoint,
            X509Certificate2? clientCertificate,
            X509Certificate2Collection? clientCertificateChain,
            ArrayOf<EndpointDescription> availableEndpoints,
            ArrayOf<string> discoveryProfileUris);
    }

    /// <summary>
    /// A session factory whose channels accept only the server certificate the endpoint names.
    /// </summary>
    public interface IPinnedServerCertificateSessionFactory
    {
    }

    /// <summary>
    /// Creates opc.tcp and Web API channels with the client's application certificate and
    /// sessions of type <see cref="Session"/>.
    /// </summary>
    public class DefaultSessionFactory : ISessionFactory
    {
        /// <summary>
        /// Creates the factory.
        /// </summary>
        public DefaultSessionFactory(ITelemetryContext telemetry)
        {
            // A null telemetry context fails here rather than later inside a channel or logger.
            Telemetry = telemetry ?? throw new ArgumentNullException(nameof(telemetry));
        }

        /// <summary>
        /// The telemetry context of the channels and sessions.
        /// </summary>
        public ITelemetryContext Telemetry { get; }

        /// <inheritdoc/>
        public virtual async ValueTask<ISession> CreateAsync(
            ApplicationConfiguration configuration,
            ConfiguredEndpoint endpoint,
            bool updateBeforeConnect,
            bool checkDomain,
            string sessionName,
            uint sessionTimeout,
            IUserIdentity? identity,
            ArrayOf<string> preferredLocales,
            CancellationToken ct = default)
        {
            // No waiting connection is passed, so the channel is always one the transport opens
            // itself.
            ITransportChannel channel = await CreateChannelAsync(configuration, null, endpoint, updateBeforeConnect, checkDomain, ct)
                .ConfigureAwait(false);
            X509Certificate2? clientCertificate = await LoadClientCertificateAsync(configuration, ct).ConfigureAwait(false);
            // The certificate is loaded here for the session whatever the security mode, while the
            // channel loads its own only for secured modes.
            ISession session = Create(channel, configuration, endpoint, clientCertificate, null, default, default);
            // If activation fails, the session is disposed and the exception rethrown, so the
            // caller never receives a session that was created but not activated.
            try
            {
                await session.OpenAsync(sessionName, sessionTimeout, identity, preferredLocales, checkDomain, true, ct)
                    .ConfigureAwait(false);
            }
            catch
            {
                await session.DisposeAsync().ConfigureAwait(false);
                throw;
            }
            return session;
        }

        /// <inheritdoc/>
        public virtual async ValueTask<ITransportChannel> CreateChannelAsync(
            ApplicationConfiguration configuration,
            ITransportWaitingConnection? connection,
            ConfiguredEndpoint endpoint,
            bool updateBeforeConnect,
            bool checkDomain,
            CancellationToken ct = default)
        {
            ArgumentNullException.ThrowIfNull(configuration);
            ArgumentNullException.ThrowIfNull(endpoint);
            // Any server-opened connection is rejected with BadNotSupported, because both
            // transports dial out themselves.
            if (connection != null)
            {
                throw new ServiceResultException(StatusCodes.BadNotSupported, "The transports open their own connections.");
            }
            // A malformed EndpointUrl throws here, before any network traffic.
            var url = new Uri(endpoint.Description.EndpointUrl);
            // The update has to come first: it may replace endpoint.Description, and the security
            // mode and settings below are read from the replaced description.
            if (updateBeforeConnect)
            {
                await UpdateEndpointAsync(configuration, endpoint, url, checkDomain, ct).ConfigureAwait(false);
            }
            // With security mode None no client certificate is loaded; every other mode loads the
            // first application certificate found, which may be null.
            X509Certificate2? clientCertificate = endpoint.Description.SecurityMode == MessageSecurityMode.None
                ? null
                : await LoadClientCertificateAsync(configuration, ct).ConfigureAwait(false);
            ServiceMessageContext context = configuration.CreateMessageContext(Telemetry);
            // The validator lambda captures the configuration, endpoint, URL and checkDomain, so
            // each server certificate the transport presents goes through
            // ValidateServerCertificateAsync.
            var settings = new TransportChannelSettings
            {
                Description = endpoint.Description,
                Quotas = configuration.TransportQuotas ?? new TransportQuotas(),
                ClientCertificate = clientCertificate,
                CertificateValidator = (certificate, token) => ValidateServerCertificateAsync(configuration, endpoint, url, checkDomain, certificate, token),
                MessageContext = context
            };
            return await OpenChannelAsync(settings, url, ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Opens the channel that the scheme of the URL names.
        /// </summary>
        private async ValueTask<ITransportChannel> OpenChannelAsync(TransportChannelSettings settings, Uri url, CancellationToken ct)
        {
            // A new Web API factory is built only to read its scheme; a matching URL gets a Web
            // API channel and skips the opc.tcp path.
            if (url.Scheme == new WebApiTransportChannelFactory().UriScheme)
            {
                var webApi = new WebApiTransportChannel(Telemetry, null, null, null);
                await webApi.OpenAsync(settings, url, ct).ConfigureAwait(false);
                return webApi;
            }
            // Uri.Scheme is lowercase, so the comparison is case-insensitive in effect; any scheme
            // other than the two transports fails with BadProtocolVersionUnsupported.
            if (url.Scheme != "opc.tcp")
            {
                throw ServiceResultException.Create(StatusCodes.BadProtocolVersionUnsupported, "No transport for the URL scheme {0}.", url.Scheme);
            }
            var channel = new UaSCBinaryClientChannel(Telemetry, settings);
            // If the opc.tcp open fails, the channel is disposed before rethrowing, so no
            // half-opened channel outlives the call.
            try
            {
                await channel.OpenAsync(url, ct).ConfigureAwait(false);
            }
            catch
            {
                channel.Dispose();
                throw;
            }
            return channel;
        }

        /// <inheritdoc/>
        public virtual ISession Create(
            ITransportChannel channel,
            ApplicationConfiguration configuration,
            ConfiguredEndpoint endpoint,
            X509Certificate2? clientCertificate,
            X509Certificate2Collection? clientCertificateChain,
            ArrayOf<EndpointDescription> availableEndpoints,
            ArrayOf<string> discoveryProfileUris)
        {
            return ObjectFactory.NewSession4(channel, configuration, endpoint, clientCertificate!);
        }

        /// <summary>
        /// Loads the application certificate of the client with its private key.
        /// </summary>
        protected virtual async ValueTask<X509Certificate2?> LoadClientCertificateAsync(
            ApplicationConfiguration configuration,
            CancellationToken ct)
        {
            // The identifiers are tried in configured order, and the first lookup that yields a
            // certificate wins; if none does, the result is null.
            foreach (CertificateIdentifier identifier in configuration.SecurityConfiguration.ApplicationCertificates)
            {
                Certificate? certificate = await identifier.FindAsync(true, configuration.ApplicationUri, Telemetry, ct)
                    .ConfigureAwait(false);
                if (certificate != null)
                {
                    return certificate.AsX509Certificate2();
                }
            }
            return null;
        }

        /// <summary>
        /// Checks the certificate the server secured the channel with: it must be trusted, and
        /// with checkDomain it must name the host of the URL.
        /// </summary>
        protected virtual async ValueTask ValidateServerCertificateAsync(
            ApplicationConfiguration configuration,
            ConfiguredEndpoint endpoint,
            Uri url,
            bool checkDomain,
            X509Certificate2 certificate,
            CancellationToken ct)
        {
            if (checkDomain && !certificate.MatchesHostname(url.DnsSafeHost))
            {
                throw ServiceResultException.Create(
                    StatusCodes.BadCertificateHostNameInvalid,
                    "The server certificate does not name the host {0}.",
                    url.DnsSafeHost);
            }
            // With no certificate manager there is no trust list. The presented certificate must
            // then equal, byte for byte, the ServerCertificate in the endpoint description.
            ICertificateManager? manager = configuration.CertificateManager;
            if (manager == null)
            {
                // Without a trust list only the certificate the endpoint names is accepted.
                if (!certificate.RawData.AsSpan().SequenceEqual(endpoint.Description.ServerCertificate.Span))
                {
                    throw new ServiceResultException(StatusCodes.BadCertificateUntrusted, "The server certificate is not the one of the endpoint.");
                }
                return;
            }
            // The chain holds only the presented certificate and is checked against the Peers
            // trust list; using disposes the collection afterwards.
            using var chain = new CertificateCollection { Certificate.From(certificate) };
            CertificateValidationResult result = await manager.ValidateAsync(chain, TrustListIdentifier.Peers, null, ct)
                .ConfigureAwait(false);
            // Only the first validation error becomes the exception; any later errors are not
            // reported.
            if (result.Errors.Count > 0)
            {
                throw new ServiceResultException(result.Errors[0]);
            }
        }

        /// <summary>
        /// Asks the server for its endpoints over an unsecured channel and takes the description
        /// that matches the configured security.
        /// </summary>
        private async ValueTask UpdateEndpointAsync(
            ApplicationConfiguration configuration,
            ConfiguredEndpoint endpoint,
            Uri url,
            bool checkDomain,
            CancellationToken ct)
        {
            // The temporary channel always uses security mode None and policy None, whatever the
            // endpoint is configured for, so no client certificate is needed to ask for the
            // endpoints.
            var settings = new TransportChannelSettings
            {
                Description = new EndpointDescription
                {
                    EndpointUrl = url.ToString(),
                    SecurityMode = MessageSecurityMode.None,
                    SecurityPolicyUri = SecurityPolicies.None
                },
                Quotas = configuration.TransportQuotas ?? new TransportQuotas(),
                // A channel over TLS checks the server certificate as the connection does.
                CertificateValidator = (certificate, token) => ValidateServerCertificateAsync(configuration, endpoint, url, checkDomain, certificate, token),
                MessageContext = configuration.CreateMessageContext(Telemetry)
            };
            using ITransportChannel channel = await OpenChannelAsync(settings, url, ct).ConfigureAwait(false);
            // CloseAsync runs in finally with CancellationToken.None, so the temporary channel is
            // closed even when ct is cancelled or the request fails; the using then disposes it.
            try
            {
                // The response is cast directly, so a response of another type throws
                // InvalidCastException.
                var response = (GetEndpointsResponse)await channel.SendRequestAsync(
                    new GetEndpointsRequest { RequestHeader = new RequestHeader(), EndpointUrl = url.ToString() },
                    ct).ConfigureAwait(false);
                EndpointDescription current = endpoint.Description;
                // The first endpoint that matches the configured mode, the policy and the URL
                // scheme wins. For example, with SignAndEncrypt and Basic256Sha256 configured, a
                // list of [None/None, SignAndEncrypt/Basic256Sha256] takes the second entry.
                foreach (EndpointDescription candidate in response.Endpoints)
                {
                    if (candidate.SecurityMode == current.SecurityMode &&
                        candidate.SecurityPolicyUri == current.SecurityPolicyUri &&
                        new Uri(candidate.EndpointUrl).Scheme == url.Scheme)
                    {
                        // The server may publish another host name; the URL in use is kept.
                        candidate.EndpointUrl = current.EndpointUrl ?? url.ToString();
                        // This replaces the description on the caller's ConfiguredEndpoint object,
                        // so the change outlives this call.
                        endpoint.Description = candidate;
                        return;
                    }
                }
                // When nothing matches, the endpoint keeps its old description and the connection
                // fails with BadSecurityPolicyRejected.
                throw new ServiceResultException(
                    StatusCodes.BadSecurityPolicyRejected,
                    "The server offers no endpoint with the configured security.");
            }
            finally
            {
                await channel.CloseAsync(CancellationToken.None).ConfigureAwait(false);
            }
        }
    }
}
