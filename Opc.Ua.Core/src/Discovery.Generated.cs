using System;

namespace Opc.Ua
{
    /// <summary>
    /// An endpoint that hosts the Discovery service.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public class DiscoveryEndpoint : EndpointBase
    {
        #region Constructors
        /// <summary>
        /// Initializes the object.
        /// </summary>
        [Obsolete("WCF not supported")]
        public DiscoveryEndpoint()
        {
            // The obsolete parameterless constructor still registers all five services, so the
            // dispatch table is the same whichever constructor ran. CreateKnownTypes is virtual,
            // so an override runs here before the derived constructor body has run and must not
            // rely on fields that body sets.
            CreateKnownTypes();
        }

        /// <summary>
        /// Initializes the endpoint with a service host.
        /// </summary>
        /// <param name="host">The host.</param>
        public DiscoveryEndpoint(IServiceHostBase host)
        : base(host)
        {
            // The handlers are registered only after the base constructor has bound the host, so
            // every constructor leaves the same dispatch table.
            CreateKnownTypes();
        }

        /// <summary>
        /// Initializes  the endpoint with a server instance.
        /// </summary>
        public DiscoveryEndpoint(ServerBase server)
        : base(server)
        {
            // Same registration as the other constructors. Here the base is given the server
            // instance directly rather than a host.
            CreateKnownTypes();
        }

        #endregion

        #region Protected Members
        /// <summary>
        /// Gets the server instance.
        /// </summary>
        protected IDiscoveryServer ServerInstance
        {
            get
            {
                // A bad ServerError is raised before any server lookup. Each handler then fails
                // with that stored status and never reaches the server.
                if (ServiceResult.IsBad(ServerError))
                {
                    throw new ServiceResultException(ServerError);
                }

                // The as cast yields null, not an exception, when the server for this context does
                // not implement IDiscoveryServer.
                return ServerForContext as IDiscoveryServer;
            }
        }

        /// <summary>
        /// Invokes the FindServers service.
        /// </summary>
        /// <param name="incoming">The incoming message.</param>
        /// <param name="secureChannelContext">The secure channel context.</param>
        /// <param name="requestLifetime">The request lifetime instance that holds the unique identifier of an active request.</param>
        /// <returns>The response message.</returns>
        public async System.Threading.Tasks.ValueTask<IServiceResponse> FindServersAsync(
            IServiceRequest incoming,
            SecureChannelContext secureChannelContext,
            RequestLifetime requestLifetime)
        {
            // Starts as null so the finally block reports null when the cast or the server call
            // throws before a response exists.
            FindServersResponse response = null;

            try
            {
                // Reported before the cast, so a request of the wrong type still counts as
                // received. The finally block pairs it with OnResponseSent.
                OnRequestReceived(incoming);

                // A direct cast throws InvalidCastException for any other request type.
                // CreateKnownTypes binds this handler only to the FindServersRequest type id.
                var request = (FindServersRequest)incoming;

                // ConfigureAwait(false) lets the continuation run without the captured
                // synchronization context. The request lifetime is forwarded so the server can
                // track this active request.
                response = await ServerInstance.FindServersAsync(
                    secureChannelContext,
                    request.RequestHeader,
                    request.EndpointUrl,
                    request.LocaleIds,
                    request.ServerUris,
                    requestLifetime).ConfigureAwait(false);
            }
            finally
            {
                // Runs on success and on failure. On failure it receives null, and the exception
                // still propagates to the caller afterwards.
                OnResponseSent(response);
            }

            return response;
        }

        /// <summary>
        /// Invokes the FindServersOnNetwork service.
        /// </summary>
        /// <param name="incoming">The incoming message.</param>
        /// <param name="secureChannelContext">The secure channel context.</param>
        /// <param name="requestLifetime">The request lifetime instance that holds the unique identifier of an active request.</param>
        /// <returns>The response message.</returns>
        public async System.Threading.Tasks.ValueTask<IServiceResponse> FindServersOnNetworkAsync(
            IServiceRequest incoming,
            SecureChannelContext secureChannelContext,
            RequestLifetime requestLifetime)
        {
            // Null until the server returns, so a failed call reports a null response.
            FindServersOnNetworkResponse response = null;

            try
            {
                // Always paired with the OnResponseSent in finally, even when the cast below
                // fails.
                OnRequestReceived(incoming);

                // Throws InvalidCastException unless the dispatcher routed a
                // FindServersOnNetworkRequest here.
                var request = (FindServersOnNetworkRequest)incoming;

                // StartingRecordId, MaxRecordsToReturn and the capability filter pass through
                // unchanged. Any paging limits are applied by the server, not here.
                response = await ServerInstance.FindServersOnNetworkAsync(
                    secureChannelContext,
                    request.RequestHeader,
                    request.StartingRecordId,
                    request.MaxRecordsToReturn,
                    request.ServerCapabilityFilter,
                    requestLifetime).ConfigureAwait(false);
            }
            finally
            {
                OnResponseSent(response);
            }

            return response;
        }

        /// <summary>
        /// Invokes the GetEndpoints service.
        /// </summary>
        /// <param name="incoming">The incoming message.</param>
        /// <param name="secureChannelContext">The secure channel context.</param>
        /// <param name="requestLifetime">The request lifetime instance that holds the unique identifier of an active request.</param>
        /// <returns>The response message.</returns>
        public async System.Threading.Tasks.ValueTask<IServiceResponse> GetEndpointsAsync(
            IServiceRequest incoming,
            SecureChannelContext secureChannelContext,
            RequestLifetime requestLifetime)
        {
            // Null until the server call completes, so a failure reports a null response.
            GetEndpointsResponse response = null;

            try
            {
                OnRequestReceived(incoming);

                // A direct cast ties this handler to GetEndpointsRequest, matching its entry in
                // CreateKnownTypes.
                var request = (GetEndpointsRequest)incoming;

                // EndpointUrl, LocaleIds and ProfileUris reach the server as received. This
                // endpoint adds no filtering of its own.
                response = await ServerInstance.GetEndpointsAsync(
                    secureChannelContext,
                    request.RequestHeader,
                    request.EndpointUrl,
                    request.LocaleIds,
                    request.ProfileUris,
                    requestLifetime).ConfigureAwait(false);
            }
            finally
            {
                OnResponseSent(response);
            }

            return response;
        }

        /// <summary>
        /// Invokes the RegisterServer service.
        /// </summary>
        /// <param name="incoming">The incoming message.</param>
        /// <param name="secureChannelContext">The secure channel context.</param>
        /// <param name="requestLifetime">The request lifetime instance that holds the unique identifier of an active request.</param>
        /// <returns>The response message.</returns>
        public async System.Threading.Tasks.ValueTask<IServiceResponse> RegisterServerAsync(
            IServiceRequest incoming,
            SecureChannelContext secureChannelContext,
            RequestLifetime requestLifetime)
        {
            // Stays null when the registration throws, and the finally block reports that null.
            RegisterServerResponse response = null;

            try
            {
                OnRequestReceived(incoming);

                var request = (RegisterServerRequest)incoming;

                // Only the registered server record and the header are passed on. Unlike
                // RegisterServer2, there is no discovery configuration.
                response = await ServerInstance.RegisterServerAsync(
                    secureChannelContext,
                    request.RequestHeader,
                    request.Server,
                    requestLifetime).ConfigureAwait(false);
            }
            finally
            {
                OnResponseSent(response);
            }

            return response;
        }

        /// <summary>
        /// Invokes the RegisterServer2 service.
        /// </summary>
        /// <param name="incoming">The incoming message.</param>
        /// <param name="secureChannelContext">The secure channel context.</param>
        /// <param name="requestLifetime">The request lifetime instance that holds the unique identifier of an active request.</param>
        /// <returns>The response message.</returns>
        public async System.Threading.Tasks.ValueTask<IServiceResponse> RegisterServer2Async(
            IServiceRequest incoming,
            SecureChannelContext secureChannelContext,
            RequestLifetime requestLifetime)
        {
            // Null until the server call completes, so a failure reports a null response.
            RegisterServer2Response response = null;

            try
            {
                OnRequestReceived(incoming);

                var request = (RegisterServer2Request)incoming;

                // The extra DiscoveryConfiguration is the only difference from RegisterServer.
                // Both are forwarded as received.
                response = await ServerInstance.RegisterServer2Async(
                    secureChannelContext,
                    request.RequestHeader,
                    request.Server,
                    request.DiscoveryConfiguration,
                    requestLifetime).ConfigureAwait(false);
            }
            finally
            {
                OnResponseSent(response);
            }

            return response;
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Regenerated when the endpoint interface changes.
        /// </summary>
        protected virtual void CreateKnownTypes()
        {
            // Each request data type id maps to its request type and handler. An override that
            // does not call base replaces the whole set, and any service left out is not
            // dispatched by this endpoint.
            SupportedServices.Add(DataTypeIds.FindServersRequest, new ServiceDefinition(typeof(FindServersRequest), FindServersAsync));
            SupportedServices.Add(DataTypeIds.FindServersOnNetworkRequest, new ServiceDefinition(typeof(FindServersOnNetworkRequest), FindServersOnNetworkAsync));
            SupportedServices.Add(DataTypeIds.GetEndpointsRequest, new ServiceDefinition(typeof(GetEndpointsRequest), GetEndpointsAsync));
            SupportedServices.Add(DataTypeIds.RegisterServerRequest, new ServiceDefinition(typeof(RegisterServerRequest), RegisterServerAsync));
            // RegisterServer2 has its own type id and handler, separate from RegisterServer, so a
            // client may use either one.
            SupportedServices.Add(DataTypeIds.RegisterServer2Request, new ServiceDefinition(typeof(RegisterServer2Request), RegisterServer2Async));
        }
        #endregion
    }
}
