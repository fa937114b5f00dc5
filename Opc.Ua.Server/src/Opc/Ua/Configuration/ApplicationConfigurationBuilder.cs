/*
 * Builds a server application configuration in place through a chain of stage interfaces. Each
 * setter writes straight into the wrapped ApplicationConfiguration and returns the same instance,
 * typed as the next stage. The stage types fix the call order: the first byte-string quota, then
 * further quotas, AsServer, security and user token policies, SetDiagnosticsEnabled, and finally
 * the remaining server options. Policy methods append to arrays that AsServer resets, so only
 * entries added after the last AsServer call are kept.
 */
namespace Opc.Ua.Configuration
{
    /// <summary>
    /// Fills the transport quotas and the server section of an application configuration through
    /// the builder stages.
    /// </summary>
    public sealed class ApplicationConfigurationBuilder :
        IApplicationConfigurationBuilderTypes,
        IApplicationConfigurationBuilderTransportQuotas,
        IApplicationConfigurationBuilderServerSelected,
        IApplicationConfigurationBuilderServerOptions
    {
        /// <summary>
        /// Creates a builder that writes into a configuration.
        /// </summary>
        public ApplicationConfigurationBuilder(ApplicationConfiguration configuration)
        {
            // Missing sections are created here so the Quotas and Server shortcuts below never see
            // null; sections already present are kept and edited, not replaced.
            ApplicationConfiguration = configuration ?? throw new ArgumentNullException(nameof(configuration));
            ApplicationConfiguration.TransportQuotas ??= new TransportQuotas();
            ApplicationConfiguration.ServerConfiguration ??= new ServerConfiguration();
        }

        /// <summary>The configuration the stages write into.</summary>
        public ApplicationConfiguration ApplicationConfiguration { get; }

        private TransportQuotas Quotas => ApplicationConfiguration.TransportQuotas;

        /// <summary>
        /// The null-forgiving operator relies on the constructor having filled this section.
        /// </summary>
        private ServerConfiguration Server => ApplicationConfiguration.ServerConfiguration!;

        /// <inheritdoc/>
        public IApplicationConfigurationBuilderTransportQuotas SetMaxByteStringLength(int maxByteStringLength)
        {
            // No range check is applied, so zero or negative values are stored as given.
            Quotas.MaxByteStringLength = maxByteStringLength;
            return this;
        }

        /// <inheritdoc/>
        public IApplicationConfigurationBuilderTransportQuotas SetMaxStringLength(int maxStringLength)
        {
            Quotas.MaxStringLength = maxStringLength;
            return this;
        }

        /// <inheritdoc/>
        public IApplicationConfigurationBuilderTransportQuotas SetMaxArrayLength(int maxArrayLength)
        {
            Quotas.MaxArrayLength = maxArrayLength;
            return this;
        }

        /// <inheritdoc/>
        public IApplicationConfigurationBuilderTransportQuotas SetMaxMessageSize(int maxMessageSize)
        {
            Quotas.MaxMessageSize = maxMessageSize;
            return this;
        }

        /// <inheritdoc/>
        public IApplicationConfigurationBuilderTransportQuotas SetOperationTimeout(int operationTimeout)
        {
            Quotas.OperationTimeout = operationTimeout;
            return this;
        }

        /// <inheritdoc/>
        public IApplicationConfigurationBuilderServerSelected AsServer(
            string[] baseAddresses,
            string[]? alternateBaseAddresses = null)
        {
            // Resetting both policy lists makes AsServer the start of policy collection: a second
            // call drops every security policy and user token added before it. A null alternate
            // list becomes an empty array.
            Server.BaseAddresses = baseAddresses;
            Server.AlternateBaseAddresses = alternateBaseAddresses ?? [];
            Server.SecurityPolicies = [];
            Server.UserTokenPolicies = [];
            return this;
        }

        /// <inheritdoc/>
        public IApplicationConfigurationBuilderServerSelected AddSignAndEncryptPolicies(bool addPolicies = true)
        {
            if (addPolicies)
            {
                // Each of the three policies gets a Sign entry and then a SignAndEncrypt entry,
                // giving six entries. Calling again appends six duplicates because AddPolicy does
                // not check for existing entries. Passing false leaves the list unchanged.
                foreach (string policy in new[] { SecurityPolicies.Basic256Sha256, SecurityPolicies.Aes128_Sha256_RsaOaep, SecurityPolicies.Aes256_Sha256_RsaPss })
                {
                    AddPolicy(MessageSecurityMode.Sign, policy);
                    AddPolicy(MessageSecurityMode.SignAndEncrypt, policy);
                }
            }
            return this;
        }

        /// <inheritdoc/>
        public IApplicationConfigurationBuilderServerSelected AddEccSignAndEncryptPolicies()
        {
            // Adds two SignAndEncrypt-only entries whose URIs are formed by appending a suffix to
            // SecurityPolicies.BaseUri.
            AddPolicy(MessageSecurityMode.SignAndEncrypt, SecurityPolicies.BaseUri + "ECC_nistP256");
            AddPolicy(MessageSecurityMode.SignAndEncrypt, SecurityPolicies.BaseUri + "ECC_nistP384");
            return this;
        }

        /// <inheritdoc/>
        public IApplicationConfigurationBuilderServerSelected AddUnsecurePolicyNone(bool addPolicy = true)
        {
            if (addPolicy)
            {
                AddPolicy(MessageSecurityMode.None, SecurityPolicies.None);
            }
            return this;
        }

        /// <inheritdoc/>
        public IApplicationConfigurationBuilderServerSelected AddUserTokenPolicy(UserTokenType tokenType)
        {
            // PolicyId is the enum member's name, so UserTokenType.Anonymous yields "Anonymous".
            // Adding the same type twice yields two policies with the same id.
            Server.UserTokenPolicies = [.. Server.UserTokenPolicies, new UserTokenPolicy { TokenType = tokenType, PolicyId = tokenType.ToString() }];
            return this;
        }

        /// <inheritdoc/>
        public IApplicationConfigurationBuilderServerOptions SetDiagnosticsEnabled(bool diagnosticsEnabled)
        {
            // After this call only the server option setters are reachable, so every policy must
            // be added before it.
            Server.DiagnosticsEnabled = diagnosticsEnabled;
            return this;
        }

        /// <inheritdoc/>
        public IApplicationConfigurationBuilderServerOptions SetOperationLimits(OperationLimits operationLimits)
        {
            Server.OperationLimits = operationLimits;
            return this;
        }

        /// <inheritdoc/>
        public IApplicationConfigurationBuilderServerOptions SetReverseConnect(ReverseConnectServerConfiguration reverseConnect)
        {
            Server.ReverseConnect = reverseConnect;
            return this;
        }

        /// <inheritdoc/>
        public IApplicationConfigurationBuilderServerOptions SetRegistrationEndpoint(EndpointDescription registrationEndpoint)
        {
            Server.RegistrationEndpoint = registrationEndpoint;
            return this;
        }

        private void AddPolicy(MessageSecurityMode mode, string policyUri)
        {
            // Copies the array with the new entry at the end, keeping insertion order; each call
            // allocates a new array.
            Server.SecurityPolicies = [.. Server.SecurityPolicies, new ServerSecurityPolicy { SecurityMode = mode, SecurityPolicyUri = policyUri }];
        }
    }
}
