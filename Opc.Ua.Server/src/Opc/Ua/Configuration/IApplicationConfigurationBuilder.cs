namespace Opc.Ua.Configuration
{
    /// <summary>
    /// The first stage of an application configuration builder: the transport quotas.
    /// </summary>
    public interface IApplicationConfigurationBuilderTypes
    {
        /// <summary>Sets the maximum byte string length of a message.</summary>
        IApplicationConfigurationBuilderTransportQuotas SetMaxByteStringLength(int maxByteStringLength);
    }

    /// <summary>
    /// The transport quota stage of an application configuration builder.
    /// </summary>
    public interface IApplicationConfigurationBuilderTransportQuotas
    {
        /// <summary>Sets the maximum string length of a message.</summary>
        IApplicationConfigurationBuilderTransportQuotas SetMaxStringLength(int maxStringLength);

        /// <summary>Sets the maximum array length of a message.</summary>
        IApplicationConfigurationBuilderTransportQuotas SetMaxArrayLength(int maxArrayLength);

        /// <summary>Sets the maximum message size.</summary>
        IApplicationConfigurationBuilderTransportQuotas SetMaxMessageSize(int maxMessageSize);

        /// <summary>Sets the operation timeout in milliseconds.</summary>
        IApplicationConfigurationBuilderTransportQuotas SetOperationTimeout(int operationTimeout);

        /// <summary>Configures the application as a server on the given endpoint URLs.</summary>
        IApplicationConfigurationBuilderServerSelected AsServer(
            string[] baseAddresses,
            string[]? alternateBaseAddresses = null);
    }

    /// <summary>
    /// The endpoint stage of a server application configuration builder.
    /// </summary>
    public interface IApplicationConfigurationBuilderServerSelected
    {
        /// <summary>Adds the Sign and SignAndEncrypt policies.</summary>
        IApplicationConfigurationBuilderServerSelected AddSignAndEncryptPolicies(bool addPolicies = true);

        /// <summary>Adds the ECC SignAndEncrypt policies.</summary>
        IApplicationConfigurationBuilderServerSelected AddEccSignAndEncryptPolicies();

        /// <summary>Adds the unsecured None policy.</summary>
        IApplicationConfigurationBuilderServerSelected AddUnsecurePolicyNone(bool addPolicy = true);

        /// <summary>Adds a user token policy to every endpoint.</summary>
        IApplicationConfigurationBuilderServerSelected AddUserTokenPolicy(UserTokenType tokenType);

        /// <summary>Enables or disables the server diagnostics.</summary>
        IApplicationConfigurationBuilderServerOptions SetDiagnosticsEnabled(bool diagnosticsEnabled);
    }

    /// <summary>
    /// The server option stage of an application configuration builder.
    /// </summary>
    public interface IApplicationConfigurationBuilderServerOptions :
        IApplicationConfigurationBuilderSecurity
    {
        /// <summary>Sets the operation limits.</summary>
        IApplicationConfigurationBuilderServerOptions SetOperationLimits(OperationLimits operationLimits);

        /// <summary>Sets the reverse connect configuration.</summary>
        IApplicationConfigurationBuilderServerOptions SetReverseConnect(
            ReverseConnectServerConfiguration reverseConnect);

        /// <summary>Sets the discovery server the server registers with.</summary>
        IApplicationConfigurationBuilderServerOptions SetRegistrationEndpoint(
            EndpointDescription registrationEndpoint);
    }

    /// <summary>
    /// The security stage of an application configuration builder.
    /// </summary>
    public interface IApplicationConfigurationBuilderSecurity
    {
    }
}
