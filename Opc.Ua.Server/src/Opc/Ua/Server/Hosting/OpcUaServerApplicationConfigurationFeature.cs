/*
 * Turns `OpcUaServerOptions` into application configuration in two ways. `ApplyDefaults` fills
 * only the application options that are still null. `Configure` walks the fluent builder through
 * its stages in a fixed order: transport quotas, server endpoints and security policies, user
 * token policies, and then server-wide options. The instance overload passes the options read in
 * the constructor. The static overload accepts any options object.
 */
using Microsoft.Extensions.Options;
using Opc.Ua.Configuration;

namespace Opc.Ua.Server.Hosting
{
    /// <summary>
    /// Applies OPC UA server options to application configuration building.
    /// </summary>
    internal sealed class OpcUaServerApplicationConfigurationFeature :
        IOpcUaApplicationConfigurationFeature
    {
        private readonly OpcUaServerOptions m_options;

        /// <summary>
        /// Initializes the configuration feature.
        /// </summary>
        /// <param name="options">The OPC UA server options.</param>
        public OpcUaServerApplicationConfigurationFeature(
            IOptions<OpcUaServerOptions> options)
        {
            // `Value` is read once, so this instance keeps using the options it had at
            // construction.
            m_options = options.Value;
        }

        /// <summary>
        /// Applies OPC UA server defaults to the application options.
        /// </summary>
        public void ApplyDefaults(OpcUaApplicationOptions options)
        {
            // `??=` assigns only where the application option is still null, so explicit
            // application settings win. For example, if `ApplicationName` is already set, the
            // server's `ApplicationName` is ignored.
            options.ApplicationName ??= m_options.ApplicationName;
            options.ApplicationUri ??= m_options.ApplicationUri;
            options.ProductUri ??= m_options.ProductUri;
            options.SubjectName ??= m_options.SubjectName;
            options.PkiRoot ??= m_options.PkiRoot;
            options.AutoAcceptUntrustedCertificates ??=
                m_options.AutoAcceptUntrustedCertificates;
            options.RejectSHA1SignedCertificates ??=
                m_options.RejectSHA1Certificates;
            options.MinimumCertificateKeySize ??=
                m_options.MinCertificateKeySize;
        }

        /// <summary>
        /// Configures the service host builder with OPC UA server settings.
        /// </summary>
        public IApplicationConfigurationBuilderSecurity Configure(
            IApplicationConfigurationBuilderTypes builder)
        {
            return Configure(builder, m_options);
        }

        /// <summary>
        /// Configures the application builder with OPC UA server settings.
        /// </summary>
        internal static IApplicationConfigurationBuilderSecurity Configure(
            IApplicationConfigurationBuilderTypes builder,
            OpcUaServerOptions options)
        {
            // Each call returns the builder interface for the next stage, so the calls must follow
            // this sequence: types, then transport quotas, then server selection, then server
            // options.
            IApplicationConfigurationBuilderTransportQuotas transportQuotas =
                builder
                    .SetMaxByteStringLength((int)options.MaxByteStringLength)
                    .SetMaxStringLength((int)options.MaxStringLength)
                    .SetMaxArrayLength((int)options.MaxArrayLength);

            // Optional quotas are set only when configured; otherwise the builder's own value is
            // left in place.
            if (options.MaxMessageSize != null)
            {
                int maxMessageSize = options.MaxMessageSize.GetValueOrDefault();
                transportQuotas = transportQuotas.SetMaxMessageSize(maxMessageSize);
            }

            if (options.OperationTimeoutMs != null)
            {
                int operationTimeout =
                    options.OperationTimeoutMs.GetValueOrDefault();
                transportQuotas = transportQuotas
                    .SetOperationTimeout(operationTimeout);
            }

            // The endpoint URLs are copied into an array because `AsServer` takes one.
            var urls = new string[options.EndpointUrls.Count];
            options.EndpointUrls.CopyTo(urls, 0);

            IApplicationConfigurationBuilderServerSelected endpoints =
                transportQuotas.AsServer(urls, null);

            // Each policy group is added independently, so any combination, including none, is
            // possible.
            if (options.IncludeSignAndEncryptPolicies)
            {
                endpoints = endpoints.AddSignAndEncryptPolicies(true);
            }

            if (options.IncludeEccPolicies)
            {
                endpoints = endpoints.AddEccSignAndEncryptPolicies();
            }

            if (options.IncludeUnsecurePolicyNone)
            {
                endpoints = endpoints.AddUnsecurePolicyNone(true);
            }

            // With no configured policies, anonymous becomes the only user token policy. Otherwise
            // only each policy's `TokenType` is passed on.
            if (options.UserTokenPolicies.Count == 0)
            {
                endpoints = endpoints.AddUserTokenPolicy(UserTokenType.Anonymous);
            }
            else
            {
                foreach (OpcUaUserTokenPolicy policy in options.UserTokenPolicies)
                {
                    endpoints = endpoints.AddUserTokenPolicy(policy.TokenType);
                }
            }

            // Diagnostics are always set; this step moves the builder from the endpoint stage to
            // the server-options stage.
            IApplicationConfigurationBuilderServerOptions serverBuilder = endpoints
                .SetDiagnosticsEnabled(options.DiagnosticsEnabled);

            if (options.OperationLimits is { } operationLimits)
            {
                serverBuilder = serverBuilder.SetOperationLimits(
                    operationLimits.ToOperationLimits());
            }

            if (options.ReverseConnect is { } reverseConnect)
            {
                serverBuilder = serverBuilder.SetReverseConnect(
                    ToReverseConnectConfiguration(reverseConnect));
            }

            if (!string.IsNullOrEmpty(options.RegistrationEndpointUrl))
            {
                serverBuilder = serverBuilder.SetRegistrationEndpoint(
                    new EndpointDescription
                    {
                        EndpointUrl = options.RegistrationEndpointUrl
                    });
            }

            // The custom callback receives the endpoint-stage builder after all built-in settings
            // are applied. The builder returned below is still `serverBuilder`.
            options.ConfigureBuilder?.Invoke(endpoints);

            return serverBuilder;
        }

        /// <summary>
        /// Maps the hosting reverse-connect options onto the stack's configuration type, taking
        /// interval and timeouts from the millisecond option fields.
        /// </summary>
        private static ReverseConnectServerConfiguration
            ToReverseConnectConfiguration(
                ServerReverseConnectOptions options)
        {
            // Clients keep their list order. An empty `Clients` list gives an empty array.
            var clients = new ReverseConnectClient[options.Clients.Count];
            for (int i = 0; i < options.Clients.Count; i++)
            {
                ServerReverseConnectClientOptions client = options.Clients[i];
                clients[i] = new ReverseConnectClient
                {
                    EndpointUrl = client.EndpointUrl,
                    Timeout = client.Timeout,
                    MaxSessionCount = client.MaxSessionCount,
                    Enabled = client.Enabled
                };
            }

            return new ReverseConnectServerConfiguration
            {
                ConnectInterval = options.ConnectIntervalMs,
                ConnectTimeout = options.ConnectTimeoutMs,
                RejectTimeout = options.RejectTimeoutMs,
                Clients = new ArrayOf<ReverseConnectClient>(clients)
            };
        }
    }
}
