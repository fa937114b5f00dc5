using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Opc.Ua.Bindings;

namespace Opc.Ua
{
    /// <summary>
    /// A server as its host sees it: the context its messages are encoded in and the error that
    /// stopped it, if any.
    /// </summary>
    public partial interface IServerBase
    {
        /// <summary>
        /// The context the server encodes and decodes messages in.
        /// </summary>
        IServiceMessageContext MessageContext { get; }

        /// <summary>
        /// Set while the server is stopped or failed; requests are refused with it.
        /// </summary>
        ServiceResult? ServerError { get; }
    }

    /// <summary>
    /// The base of a server: it opens the transport listeners for its endpoints and has the
    /// endpoint from <see cref="GetEndpointInstance"/> dispatch the requests that arrive to the
    /// server's service methods.
    /// </summary>
    public partial class ServerBase : IServerBase, IDisposable
    {
        private readonly ILogger m_logger;
        private readonly List<TcpServiceHost> m_hosts = [];

        /// <summary>
        /// Creates a server that logs through the telemetry context.
        /// </summary>
        public ServerBase(ITelemetryContext telemetry)
        {
            Telemetry = telemetry ?? TelemetryContext.Null;
            m_logger = Telemetry.CreateLogger<ServerBase>();
            MessageContext = Telemetry.Create();
        }

        /// <summary>
        /// The telemetry context of the server.
        /// </summary>
        public ITelemetryContext Telemetry { get; }

        /// <summary>
        /// The context requests and responses are encoded with.
        /// </summary>
        public IServiceMessageContext MessageContext { get; protected set; }

        /// <summary>
        /// Set when the server cannot serve requests; every request then fails with it.
        /// </summary>
        public ServiceResult? ServerError { get; protected set; }

        /// <summary>
        /// The listeners the server accepts connections on.
        /// </summary>
        public IReadOnlyList<ITransportListener> TransportListeners
        {
            get
            {
                var listeners = new List<ITransportListener>();
                foreach (TcpServiceHost host in m_hosts)
                {
                    listeners.AddRange(host.Listeners);
                }
                return listeners;
            }
        }

        /// <summary>
        /// Opens listeners for the endpoints of the settings and returns the endpoints with the
        /// URLs the listeners got (a port 0 becomes the port that was bound).
        /// </summary>
        public virtual ArrayOf<EndpointDescription> StartListeners(TransportListenerSettings settings)
        {
            settings.MessageContext ??= MessageContext;
            var host = new TcpServiceHost(this, Telemetry);
            ArrayOf<EndpointDescription> endpoints = host.Open(settings, GetEndpointInstance(host));
            m_hosts.Add(host);
            ServerError = null;
            return endpoints;
        }

        /// <summary>
        /// Has the listeners present another application certificate: channels opened from now on
        /// use it and the endpoints carry it; open channels keep theirs. Returns the endpoints
        /// that are served.
        /// </summary>
        public ArrayOf<EndpointDescription> UpdateServerCertificate(X509Certificate2 certificate)
        {
            var endpoints = new List<EndpointDescription>();
            foreach (TcpServiceHost host in m_hosts)
            {
                endpoints.AddRange(host.UpdateServerCertificate(certificate));
            }
            return endpoints.ToArray();
        }

        /// <summary>
        /// Closes the listeners; requests then fail with BadServerHalted.
        /// </summary>
        public virtual void Stop()
        {
            ServerError = new ServiceResult(StatusCodes.BadServerHalted);
            foreach (TcpServiceHost host in m_hosts)
            {
                foreach (ITransportListener listener in host.Listeners)
                {
                    try
                    {
                        listener.Close();
                    }
                    catch (Exception e)
                    {
                        m_logger.ListenerCloseFailed(e, listener.EndpointUrl?.ToString() ?? listener.UriScheme);
                    }
                }
            }
            m_hosts.Clear();
        }

        /// <summary>
        /// The endpoint that dispatches the requests of a host to this server: the discovery
        /// services by default; a server with other services returns its own endpoint.
        /// </summary>
        protected virtual EndpointBase GetEndpointInstance(IServiceHostBase host)
        {
            return new DiscoveryEndpoint(host);
        }

        /// <summary>
        /// Refuses a request without a header or while the server has an error.
        /// </summary>
        protected virtual void ValidateRequest(RequestHeader requestHeader)
        {
            if (requestHeader == null)
            {
                throw new ServiceResultException(StatusCodes.BadRequestHeaderInvalid);
            }
            if (ServiceResult.IsBad(ServerError))
            {
                throw new ServiceResultException(ServerError);
            }
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Stops the server.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Stop();
            }
        }
    }

    /// <summary>
    /// Hosts a server's endpoint on transport listeners.
    /// </summary>
    public interface IServiceHostBase
    {
        /// <summary>
        /// The server whose services the host offers.
        /// </summary>
        ServerBase Server { get; }
    }

    /// <summary>
    /// Dispatches decoded requests to the service methods of a server by the request's type id
    /// and turns failures into ServiceFaults.
    /// </summary>
    public partial class EndpointBase : ITransportListenerCallback
    {
        private readonly ServerBase? m_server;

        /// <summary>
        /// Creates an endpoint without a server; every request fails with BadServerHalted.
        /// </summary>
        protected EndpointBase()
        {
        }

        /// <summary>
        /// Creates an endpoint for the server of a host.
        /// </summary>
        protected EndpointBase(IServiceHostBase host)
            : this(host.Server)
        {
        }

        /// <summary>
        /// Creates an endpoint for a server.
        /// </summary>
        protected EndpointBase(ServerBase server)
        {
            m_server = server ?? throw new ArgumentNullException(nameof(server));
        }

        /// <summary>
        /// Invokes one service for a request.
        /// </summary>
        public delegate ValueTask<IServiceResponse> InvokeServiceAsyncMethod(
            IServiceRequest request,
            SecureChannelContext secureChannelContext,
            RequestLifetime requestLifetime);

        /// <summary>
        /// The services by the type id of their request.
        /// </summary>
        protected Dictionary<ExpandedNodeId, ServiceDefinition> SupportedServices { get; } = [];

        /// <summary>
        /// The server's error; BadServerHalted when there is no server.
        /// </summary>
        protected ServiceResult ServerError => m_server == null ? new ServiceResult(StatusCodes.BadServerHalted) : m_server.ServerError ?? ServiceResult.Good;

        /// <summary>
        /// The server the requests go to.
        /// </summary>
        protected ServerBase? ServerForContext => m_server;

        /// <summary>
        /// Finds the service of the request and invokes it; an unknown request or a failure
        /// becomes a ServiceFault.
        /// </summary>
        public async ValueTask<IServiceResponse> ProcessRequestAsync(
            SecureChannelContext secureChannelContext,
            IServiceRequest request,
            RequestLifetime requestLifetime)
        {
            try
            {
                ExpandedNodeId typeId = request.TypeId;
                if (!SupportedServices.TryGetValue(typeId, out ServiceDefinition? service) &&
                    !SupportedServices.TryGetValue(ExpandedNodeId.ToNodeId(typeId, m_server?.MessageContext.NamespaceUris), out service))
                {
                    throw ServiceResultException.Create(StatusCodes.BadServiceUnsupported, "No service takes a {0}.", request.GetType().Name);
                }
                return await service.InvokeAsync(request, secureChannelContext, requestLifetime).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                return CreateFault(request, e);
            }
        }

        /// <summary>
        /// A ServiceFault for a request that failed with the exception.
        /// </summary>
        public static ServiceFault CreateFault(IServiceRequest? request, Exception exception)
        {
            ServiceResult result = exception is ServiceResultException sre
                ? sre.Result
                : new ServiceResult(exception, StatusCodes.BadUnexpectedError);
            return new ServiceFault
            {
                ResponseHeader = new ResponseHeader
                {
                    RequestHandle = request?.RequestHeader?.RequestHandle ?? 0,
                    Timestamp = DateTimeUtc.Now,
                    ServiceResult = result.StatusCode
                }
            };
        }

        /// <summary>
        /// Called when a request arrives at a service, before it is processed.
        /// </summary>
        protected virtual void OnRequestReceived(IServiceRequest request)
        {
        }

        /// <summary>
        /// Called when a service has finished; the response is null when it failed.
        /// </summary>
        protected virtual void OnResponseSent(IServiceResponse? response)
        {
        }

        /// <summary>
        /// A service: the type of its request and the method that invokes it.
        /// </summary>
        public class ServiceDefinition
        {
            private readonly InvokeServiceAsyncMethod m_invokeAsync;

            /// <summary>
            /// Creates the definition.
            /// </summary>
            public ServiceDefinition(Type requestType, InvokeServiceAsyncMethod asyncMethod)
            {
                RequestType = requestType;
                m_invokeAsync = asyncMethod;
            }

            /// <summary>
            /// The type of the request.
            /// </summary>
            public Type RequestType { get; }

            /// <summary>
            /// Invokes the service.
            /// </summary>
            public ValueTask<IServiceResponse> InvokeAsync(
                IServiceRequest request,
                SecureChannelContext secureChannelContext,
                RequestLifetime requestLifetime)
            {
                return m_invokeAsync(request, secureChannelContext, requestLifetime);
            }
        }
    }

    /// <summary>
    /// What a service learns of the secure channel a request came on.
    /// </summary>
    public sealed class SecureChannelContext
    {
        /// <summary>
        /// Creates the context of a channel.
        /// </summary>
        public SecureChannelContext(string secureChannelId, EndpointDescription endpointDescription, ByteString clientChannelCertificate)
        {
            SecureChannelId = secureChannelId;
            EndpointDescription = endpointDescription;
            ClientChannelCertificate = clientChannelCertificate;
        }

        /// <summary>
        /// The id of the secure channel.
        /// </summary>
        public string SecureChannelId { get; }

        /// <summary>
        /// The endpoint (security policy and mode) the client chose.
        /// </summary>
        public EndpointDescription EndpointDescription { get; }

        /// <summary>
        /// The certificate (DER, possibly a chain) the client secured the channel with; empty
        /// with no security.
        /// </summary>
        public ByteString ClientChannelCertificate { get; }
    }

    /// <summary>
    /// An active request: its unique id and the token that cancels it when its channel closes.
    /// </summary>
    public sealed class RequestLifetime
    {
        private static int s_lastRequestId;

        /// <summary>
        /// Starts the lifetime of a request.
        /// </summary>
        public RequestLifetime(CancellationToken cancellationToken)
        {
            RequestId = (uint)Interlocked.Increment(ref s_lastRequestId);
            CancellationToken = cancellationToken;
        }

        /// <summary>
        /// The id, unique among the requests of the process.
        /// </summary>
        public uint RequestId { get; }

        /// <summary>
        /// Cancelled when the request is abandoned.
        /// </summary>
        public CancellationToken CancellationToken { get; }
    }

    /// <summary>
    /// The services of a discovery server.
    /// </summary>
    public interface IDiscoveryServer
    {
        /// <summary>
        /// Returns the servers known to the server.
        /// </summary>
        ValueTask<FindServersResponse> FindServersAsync(
            SecureChannelContext secureChannelContext,
            RequestHeader requestHeader,
            string endpointUrl,
            ArrayOf<string> localeIds,
            ArrayOf<string> serverUris,
            RequestLifetime requestLifetime);

        /// <summary>
        /// Returns the servers known on the network.
        /// </summary>
        ValueTask<FindServersOnNetworkResponse> FindServersOnNetworkAsync(
            SecureChannelContext secureChannelContext,
            RequestHeader requestHeader,
            uint startingRecordId,
            uint maxRecordsToReturn,
            ArrayOf<string> serverCapabilityFilter,
            RequestLifetime requestLifetime);

        /// <summary>
        /// Returns the endpoints the server offers.
        /// </summary>
        ValueTask<GetEndpointsResponse> GetEndpointsAsync(
            SecureChannelContext secureChannelContext,
            RequestHeader requestHeader,
            string endpointUrl,
            ArrayOf<string> localeIds,
            ArrayOf<string> profileUris,
            RequestLifetime requestLifetime);

        /// <summary>
        /// Registers a server with the discovery server.
        /// </summary>
        ValueTask<RegisterServerResponse> RegisterServerAsync(
            SecureChannelContext secureChannelContext,
            RequestHeader requestHeader,
            RegisteredServer server,
            RequestLifetime requestLifetime);

        /// <summary>
        /// Registers a server with its discovery configuration.
        /// </summary>
        ValueTask<RegisterServer2Response> RegisterServer2Async(
            SecureChannelContext secureChannelContext,
            RequestHeader requestHeader,
            RegisteredServer server,
            ArrayOf<ExtensionObject> discoveryConfiguration,
            RequestLifetime requestLifetime);
    }
}
