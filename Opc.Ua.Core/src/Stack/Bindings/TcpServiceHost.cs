using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Extensions.Logging;
using Opc.Ua.Redaction;

namespace Opc.Ua.Bindings
{
    /// <summary>
    /// Hosts a server's endpoint on one <see cref="TcpTransportListener"/> per opc.tcp URL.
    /// </summary>
    public sealed class TcpServiceHost : IServiceHostBase
    {
        private readonly ITelemetryContext m_telemetry;
        private readonly ILogger m_logger;
        private readonly List<ITransportListener> m_listeners = [];
        private readonly List<TransportListenerSettings> m_settings = [];

        /// <summary>
        /// Creates the host for a server.
        /// </summary>
        public TcpServiceHost(ServerBase server, ITelemetryContext telemetry)
        {
            Server = server ?? throw new ArgumentNullException(nameof(server));
            m_telemetry = telemetry ?? TelemetryContext.Null;
            m_logger = m_telemetry.CreateLogger<TcpServiceHost>();
        }

        /// <inheritdoc/>
        public ServerBase Server { get; }

        /// <summary>
        /// The listeners the host opened.
        /// </summary>
        public IReadOnlyList<ITransportListener> Listeners => m_listeners;

        /// <summary>
        /// Opens a listener for each opc.tcp URL of the endpoints, offering the endpoints of that
        /// URL; an endpoint of another transport is logged and left out. Returns the endpoints
        /// that are served, with the URLs their listener bound.
        /// </summary>
        public ArrayOf<EndpointDescription> Open(TransportListenerSettings settings, ITransportListenerCallback callback)
        {
            var served = new List<EndpointDescription>();
            var byUrl = new Dictionary<string, List<EndpointDescription>>(StringComparer.Ordinal);
            foreach (EndpointDescription endpoint in settings.Descriptions)
            {
                if (!Uri.TryCreate(endpoint.EndpointUrl, UriKind.Absolute, out Uri? url) ||
                    !string.Equals(url.Scheme, "opc.tcp", StringComparison.OrdinalIgnoreCase))
                {
                    m_logger.UnsupportedTransportProfile(new RedactionWrapper<UriBuilder>(new UriBuilder(endpoint.EndpointUrl ?? string.Empty)));
                    continue;
                }
                if (!byUrl.TryGetValue(endpoint.EndpointUrl!, out List<EndpointDescription>? endpoints))
                {
                    byUrl[endpoint.EndpointUrl!] = endpoints = [];
                }
                endpoints.Add(endpoint);
            }
            foreach (KeyValuePair<string, List<EndpointDescription>> entry in byUrl)
            {
                var listenerSettings = new TransportListenerSettings
                {
                    Descriptions = entry.Value.ToArray(),
                    Quotas = settings.Quotas,
                    ServerCertificate = settings.ServerCertificate,
                    CertificateValidator = settings.CertificateValidator,
                    MessageContext = settings.MessageContext,
                    MaxChannelCount = settings.MaxChannelCount
                };
                var listener = new TcpTransportListener(m_telemetry);
                listener.Open(new Uri(entry.Key), listenerSettings, callback);
                m_listeners.Add(listener);
                m_settings.Add(listenerSettings);
                foreach (EndpointDescription endpoint in entry.Value)
                {
                    endpoint.EndpointUrl = listener.EndpointUrl.ToString();
                    served.Add(endpoint);
                }
            }
            return served.ToArray();
        }

        /// <summary>
        /// Has the listeners present another certificate: channels accepted from now on take it,
        /// and the endpoints they offer are copies that carry it; open channels keep theirs.
        /// Returns the endpoints that are served.
        /// </summary>
        public ArrayOf<EndpointDescription> UpdateServerCertificate(X509Certificate2 certificate)
        {
            var served = new List<EndpointDescription>();
            foreach (TransportListenerSettings settings in m_settings)
            {
                var endpoints = new List<EndpointDescription>();
                foreach (EndpointDescription endpoint in settings.Descriptions)
                {
                    var copy = (EndpointDescription)endpoint.Clone();
                    copy.ServerCertificate = ByteString.From(certificate.RawData);
                    endpoints.Add(copy);
                }
                settings.ServerCertificate = certificate;
                settings.Descriptions = endpoints.ToArray();
                served.AddRange(endpoints);
            }
            return served.ToArray();
        }
    }
}
