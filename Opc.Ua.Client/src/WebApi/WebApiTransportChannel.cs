using System;
using System.Net.Http;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Opc.Ua.Bindings;

namespace Opc.Ua.Client
{
    /// <summary>
    /// A channel over HTTPS that checks the TLS server certificate of every connection.
    /// </summary>
    public interface IHttpsServerCertificateValidation
    {
        /// <summary>
        /// Accepts only connections whose TLS server certificate is this one.
        /// </summary>
        void RequireServerCertificateValidation(ByteString serverCertificate);
    }
}

namespace Opc.Ua.Client.WebApi
{
    /// <summary>
    /// The options of Web API channels.
    /// </summary>
    public sealed class WebApiClientOptions
    {
        /// <summary>
        /// The media type requests and responses are posted with.
        /// </summary>
        public string MediaType { get; set; } = "application/json";

        /// <summary>
        /// The name of the HTTP client taken from the HTTP client factory.
        /// </summary>
        public string HttpClientName { get; set; } = "opc.https+webapi";
    }

    /// <summary>
    /// Supplies the HTTP clients of Web API channels.
    /// </summary>
    public interface IOpcUaHttpClientFactory
    {
        /// <summary>
        /// Creates or returns the named HTTP client.
        /// </summary>
        HttpClient CreateClient(string name);
    }

    /// <summary>
    /// A channel that posts each request, JSON encoded as an extension object (UaTypeId and
    /// UaBody), to the server's HTTPS endpoint and decodes the response from the reply in the
    /// same form; the binary HTTPS transport is another binding.
    /// </summary>
    public sealed class WebApiTransportChannel : ITransportChannel, IHttpsServerCertificateValidation
    {
        private const string kChannelType = nameof(WebApiTransportChannel);
        private readonly ITelemetryContext m_telemetry;
        private readonly WebApiClientOptions m_options;
        private readonly IOpcUaHttpClientFactory? m_httpClientFactory;
        private readonly TimeProvider m_timeProvider;
        private readonly ILogger m_logger;
        private TransportChannelSettings? m_settings;
        private Uri? m_url;
        private HttpClient? m_client;
        private bool m_ownsClient;
        private ByteString m_pinnedServerCertificate;
        private byte[] m_serverCertificate = [];

        /// <summary>
        /// Creates a channel; every argument is optional.
        /// </summary>
        public WebApiTransportChannel(
            ITelemetryContext telemetry,
            WebApiClientOptions? options,
            IOpcUaHttpClientFactory? httpClientFactory,
            TimeProvider? timeProvider)
        {
            m_telemetry = telemetry ?? TelemetryContext.Null;
            m_options = options ?? new WebApiClientOptions();
            m_httpClientFactory = httpClientFactory;
            m_timeProvider = timeProvider ?? TimeProvider.System;
            m_logger = m_telemetry.CreateLogger<WebApiTransportChannel>();
        }

        /// <inheritdoc/>
        public TransportChannelFeatures SupportedFeatures => TransportChannelFeatures.Reconnect;

        /// <inheritdoc/>
        public EndpointDescription EndpointDescription => RequireSettings().Description;

        /// <inheritdoc/>
        public IServiceMessageContext MessageContext => RequireSettings().MessageContext;

        /// <inheritdoc/>
        public int OperationTimeout { get; set; } = 120000;

        /// <inheritdoc/>
        public byte[] ChannelThumbprint => [];

        /// <inheritdoc/>
        public byte[] ClientChannelCertificate => m_settings?.ClientCertificate?.RawData ?? [];

        /// <inheritdoc/>
        public byte[] ServerChannelCertificate => m_serverCertificate;

        /// <inheritdoc/>
        public void RequireServerCertificateValidation(ByteString serverCertificate)
        {
            m_pinnedServerCertificate = serverCertificate;
        }

        /// <summary>
        /// Prepares the HTTP client for the endpoint. A client of the HTTP client factory is
        /// only used when no certificate check or client certificate is configured.
        /// </summary>
        public ValueTask OpenAsync(TransportChannelSettings settings, Uri url, CancellationToken ct = default)
        {
            ct.ThrowIfCancellationRequested();
            m_settings = settings ?? throw new ArgumentNullException(nameof(settings));
            m_url = new UriBuilder(url) { Scheme = Uri.UriSchemeHttps, Port = url.Port }.Uri;
            OperationTimeout = settings.Quotas.OperationTimeout > 0 ? settings.Quotas.OperationTimeout : OperationTimeout;
            bool secured = settings.CertificateValidator != null || settings.ClientCertificate != null || !m_pinnedServerCertificate.IsNull;
            if (m_httpClientFactory != null && !secured)
            {
                m_client = m_httpClientFactory.CreateClient(m_options.HttpClientName);
                m_ownsClient = false;
                return ValueTask.CompletedTask;
            }
            if (m_httpClientFactory != null)
            {
                m_logger.ChannelTypeBypassingIOpcUaHttpClientFactoryOPCUACertificateValidator(kChannelType);
            }
            var handler = new SocketsHttpHandler();
            handler.SslOptions.RemoteCertificateValidationCallback = ValidateServerCertificate;
            if (settings.ClientCertificate != null)
            {
                handler.SslOptions.ClientCertificates = [settings.ClientCertificate];
            }
            m_client = new HttpClient(handler) { Timeout = System.Threading.Timeout.InfiniteTimeSpan };
            m_ownsClient = true;
            return ValueTask.CompletedTask;
        }

        /// <inheritdoc/>
        public async ValueTask<IServiceResponse> SendRequestAsync(IServiceRequest request, CancellationToken ct = default)
        {
            HttpClient client = m_client ?? throw new ServiceResultException(StatusCodes.BadNotConnected, "The channel is not open.");
            IServiceMessageContext context = MessageContext;
            using var timeout = new CancellationTokenSource(TimeSpan.FromMilliseconds(OperationTimeout), m_timeProvider);
            using var linked = CancellationTokenSource.CreateLinkedTokenSource(ct, timeout.Token);
            using var encoder = new JsonEncoder(context);
            encoder.WriteExpandedNodeId("UaTypeId", request.TypeId);
            encoder.WriteEncodeable("UaBody", request);
            using var content = new StringContent(encoder.CloseAndReturnText(), Encoding.UTF8, m_options.MediaType);
            try
            {
                using HttpResponseMessage reply = await client.PostAsync(m_url, content, linked.Token).ConfigureAwait(false);
                reply.EnsureSuccessStatusCode();
                string text = await reply.Content.ReadAsStringAsync(linked.Token).ConfigureAwait(false);
                using var decoder = new JsonDecoder(text, context);
                object? message = decoder.ReadExtensionObject(null).Body;
                if (message is ServiceFault fault)
                {
                    throw new ServiceResultException(fault.ResponseHeader.ServiceResult);
                }
                return message as IServiceResponse ??
                    throw new ServiceResultException(StatusCodes.BadUnknownResponse, "The reply is not a response.");
            }
            catch (OperationCanceledException e) when (timeout.IsCancellationRequested && !ct.IsCancellationRequested)
            {
                m_logger.WebApiRequestTimedOut(e, kChannelType, OperationTimeout);
                throw new ServiceResultException(StatusCodes.BadTimeout, e);
            }
            catch (HttpRequestException e)
            {
                m_logger.WebApiRequestFailed(e, kChannelType);
                throw new ServiceResultException(StatusCodes.BadCommunicationError, e);
            }
        }

        /// <inheritdoc/>
        public ValueTask ReconnectAsync(ITransportWaitingConnection? connection = null, CancellationToken ct = default)
        {
            // Each request opens or reuses its own HTTPS connection, so there is nothing to reopen.
            ct.ThrowIfCancellationRequested();
            RequireSettings();
            return ValueTask.CompletedTask;
        }

        /// <inheritdoc/>
        public ValueTask CloseAsync(CancellationToken ct = default)
        {
            Dispose();
            return ValueTask.CompletedTask;
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            if (m_ownsClient)
            {
                m_client?.Dispose();
            }
            m_client = null;
        }

        private TransportChannelSettings RequireSettings()
        {
            return m_settings ?? throw new ServiceResultException(StatusCodes.BadNotConnected, "The channel is not open.");
        }

        /// <summary>
        /// Accepts the TLS server certificate of a connection as the pin and the validator ask.
        /// </summary>
        private bool ValidateServerCertificate(object sender, X509Certificate? certificate, X509Chain? chain, SslPolicyErrors errors)
        {
            if (certificate == null)
            {
                return false;
            }
            using X509Certificate2 server = X509CertificateLoader.LoadCertificate(certificate.GetRawCertData());
            m_serverCertificate = server.RawData;
            if (!m_pinnedServerCertificate.IsNull)
            {
                return server.RawData.AsSpan().SequenceEqual(m_pinnedServerCertificate.Span);
            }
            CertificateValidationHandler? validator = m_settings?.CertificateValidator;
            if (validator == null)
            {
                return errors == SslPolicyErrors.None;
            }
            try
            {
                validator(server, CancellationToken.None).AsTask().GetAwaiter().GetResult();
                return true;
            }
            catch (ServiceResultException)
            {
                return false;
            }
        }
    }
}
