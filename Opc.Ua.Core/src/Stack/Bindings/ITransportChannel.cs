using System;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua
{
    /// <summary>
    /// A client's channel to a server: it sends requests and returns their responses.
    /// </summary>
    public interface ITransportChannel : IDisposable
    {
        /// <summary>
        /// What the channel supports beyond sending requests.
        /// </summary>
        TransportChannelFeatures SupportedFeatures { get; }

        /// <summary>
        /// The endpoint the channel is connected to.
        /// </summary>
        EndpointDescription EndpointDescription { get; }

        /// <summary>
        /// The context messages are encoded with.
        /// </summary>
        IServiceMessageContext MessageContext { get; }

        /// <summary>
        /// How long a request may take, in milliseconds.
        /// </summary>
        int OperationTimeout { get; set; }

        /// <summary>
        /// Identifies the secure channel: a hash over its OpenSecureChannel exchange.
        /// </summary>
        byte[] ChannelThumbprint { get; }

        /// <summary>
        /// The certificate (DER) the client secured the channel with; empty with no security.
        /// </summary>
        byte[] ClientChannelCertificate { get; }

        /// <summary>
        /// The certificate (DER, possibly a chain) the server secured the channel with; empty
        /// with no security.
        /// </summary>
        byte[] ServerChannelCertificate { get; }

        /// <summary>
        /// Sends a request and waits for its response; a ServiceFault is thrown as a
        /// ServiceResultException.
        /// </summary>
        ValueTask<IServiceResponse> SendRequestAsync(IServiceRequest request, CancellationToken ct = default);

        /// <summary>
        /// Opens the channel again over a new connection.
        /// </summary>
        ValueTask ReconnectAsync(ITransportWaitingConnection? connection = null, CancellationToken ct = default);

        /// <summary>
        /// Closes the secure channel and the connection.
        /// </summary>
        ValueTask CloseAsync(CancellationToken ct = default);
    }

    /// <summary>
    /// Features a transport channel may offer.
    /// </summary>
    [Flags]
    public enum TransportChannelFeatures
    {
        /// <summary>
        /// Only sending requests.
        /// </summary>
        None = 0,

        /// <summary>
        /// The channel can reconnect.
        /// </summary>
        Reconnect = 1
    }

    /// <summary>
    /// A connection a server opened to a waiting client (reverse connect).
    /// </summary>
    public interface ITransportWaitingConnection
    {
    }
}

namespace Opc.Ua.Bindings
{
    /// <summary>
    /// Names the URL scheme a transport binding serves.
    /// </summary>
    public interface ITransportBindingScheme
    {
        /// <summary>
        /// The URL scheme, e.g. opc.tcp.
        /// </summary>
        string UriScheme { get; }
    }

    /// <summary>
    /// Creates the objects of a transport binding.
    /// </summary>
    public interface ITransportBindingFactory<T>
    {
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        T Create(ITelemetryContext telemetry);
    }

    /// <summary>
    /// Creates client channels of one transport.
    /// </summary>
    public interface ITransportChannelFactory : ITransportBindingFactory<ITransportChannel>, ITransportBindingScheme
    {
    }

    /// <summary>
    /// Accepts connections on a URL and hands the requests that arrive to a callback.
    /// </summary>
    public interface ITransportListener : IDisposable
    {
        /// <summary>
        /// The URL scheme the listener serves.
        /// </summary>
        string UriScheme { get; }

        /// <summary>
        /// The URL the listener accepts on, with the port it got.
        /// </summary>
        Uri EndpointUrl { get; }

        /// <summary>
        /// Starts to accept connections.
        /// </summary>
        void Open(Uri baseAddress, TransportListenerSettings settings, ITransportListenerCallback callback);

        /// <summary>
        /// Stops accepting and closes the channels.
        /// </summary>
        void Close();
    }

    /// <summary>
    /// Receives the requests a listener's channels decode.
    /// </summary>
    public interface ITransportListenerCallback
    {
        /// <summary>
        /// Processes a request that arrived on a secure channel and returns its response.
        /// </summary>
        ValueTask<IServiceResponse> ProcessRequestAsync(SecureChannelContext secureChannelContext, IServiceRequest request, RequestLifetime requestLifetime);
    }

    /// <summary>
    /// Checks a peer's certificate; throws a ServiceResultException (e.g. BadCertificateUntrusted)
    /// when it may not be used.
    /// </summary>
    public delegate ValueTask CertificateValidationHandler(X509Certificate2 certificate, CancellationToken ct);

    /// <summary>
    /// What a listener needs: the endpoints it offers, limits, certificate and validator.
    /// </summary>
    public sealed class TransportListenerSettings
    {
        /// <summary>
        /// The endpoints (security policy and mode pairs) the listener offers.
        /// </summary>
        public ArrayOf<EndpointDescription> Descriptions { get; set; }

        /// <summary>
        /// Buffer, message and token limits.
        /// </summary>
        public TransportQuotas Quotas { get; set; } = new();

        /// <summary>
        /// The server's application instance certificate with its private key.
        /// </summary>
        public X509Certificate2? ServerCertificate { get; set; }

        /// <summary>
        /// Checks client certificates; without one, secured channels are refused.
        /// </summary>
        public CertificateValidationHandler? CertificateValidator { get; set; }

        /// <summary>
        /// The context requests are decoded with.
        /// </summary>
        public IServiceMessageContext MessageContext { get; set; }

        /// <summary>
        /// The most channels open at once (0: no limit).
        /// </summary>
        public int MaxChannelCount { get; set; }
    }

    /// <summary>
    /// What a client channel needs: the endpoint, limits, certificate and validator.
    /// </summary>
    public sealed class TransportChannelSettings
    {
        /// <summary>
        /// The endpoint to connect to, with the server certificate.
        /// </summary>
        public EndpointDescription Description { get; set; }

        /// <summary>
        /// Buffer, message, token and timeout limits.
        /// </summary>
        public TransportQuotas Quotas { get; set; } = new();

        /// <summary>
        /// The client's application instance certificate with its private key.
        /// </summary>
        public X509Certificate2? ClientCertificate { get; set; }

        /// <summary>
        /// Checks the server certificate; without one it must equal the endpoint's certificate.
        /// </summary>
        public CertificateValidationHandler? CertificateValidator { get; set; }

        /// <summary>
        /// The context messages are encoded with.
        /// </summary>
        public IServiceMessageContext MessageContext { get; set; }
    }
}
