/*
 * Builds Web API transport channels for the opc.https+webapi scheme, passing each new channel the
 * options, HTTP client factory and time provider given to the constructor.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Net.Security;
using System.Net.WebSockets;
using System.Runtime.ExceptionServices;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json;
using System.Threading.Channels;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Opc.Ua;
using Opc.Ua.Bindings;

namespace Opc.Ua.Client.WebApi
{
    /// <summary>
    /// Factory for creating Web API transport channels.
    /// </summary>
    public sealed class WebApiTransportChannelFactory : ITransportChannelFactory, ITransportBindingFactory<ITransportChannel>, ITransportBindingScheme
    {
        private readonly WebApiClientOptions? m_options;
        private readonly IOpcUaHttpClientFactory? m_httpClientFactory;
        private readonly TimeProvider? m_timeProvider;

        /// <summary>
        /// Every argument is optional and is only stored here, so a null value reaches each created
        /// channel unchanged.
        /// </summary>
        public WebApiTransportChannelFactory(
            WebApiClientOptions? options = null,
            IOpcUaHttpClientFactory? httpClientFactory = null,
            TimeProvider? timeProvider = null)
        {
            m_options = options;
            m_httpClientFactory = httpClientFactory;
            m_timeProvider = timeProvider;
        }

        /// <summary>
        /// Fixed scheme string reported through ITransportBindingScheme; it is the same for every
        /// instance.
        /// </summary>
        public string UriScheme => "opc.https+webapi";

        /// <inheritdoc/>
        public ITransportChannel Create(ITelemetryContext telemetry)
        {
            // Each call returns a new channel and nothing is cached, so every channel gets the
            // same stored settings along with the caller's telemetry context.
            return new WebApiTransportChannel(
                telemetry,
                m_options,
                m_httpClientFactory,
                m_timeProvider);
        }
    }
}
