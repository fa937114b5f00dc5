using System;
using System.Collections.Generic;
using Opc.Ua.Configuration;

namespace Opc.Ua.Server.Hosting
{
    /// <summary>
    /// Settings of a server built with <see cref="IOpcUaServerBuilder"/>, bound from the
    /// host configuration.
    /// </summary>
    public class OpcUaServerOptions
    {
        /// <summary>The application name.</summary>
        public string? ApplicationName { get; set; }

        /// <summary>The application URI.</summary>
        public string? ApplicationUri { get; set; }

        /// <summary>The product URI.</summary>
        public string? ProductUri { get; set; }

        /// <summary>The subject name of the application certificate.</summary>
        public string? SubjectName { get; set; }

        /// <summary>The endpoint URLs the server listens on.</summary>
        public IList<string> EndpointUrls { get; set; } = new List<string>();

        /// <summary>The root folder of the certificate stores.</summary>
        public string? PkiRoot { get; set; }

        /// <summary>Whether untrusted client certificates are accepted.</summary>
        public bool AutoAcceptUntrustedCertificates { get; set; }

        /// <summary>Whether SHA1-signed certificates are rejected.</summary>
        public bool RejectSHA1Certificates { get; set; } = true;

        /// <summary>The minimum key size of accepted certificates.</summary>
        public ushort? MinCertificateKeySize { get; set; }

        /// <summary>Whether server diagnostics are enabled.</summary>
        public bool DiagnosticsEnabled { get; set; }

        /// <summary>Whether clients are served while startup tasks still run.</summary>
        public bool ServeClientsDuringStartupTasks { get; set; }

        /// <summary>The maximum byte string length of a message.</summary>
        public uint MaxByteStringLength { get; set; } = 4 * 1024 * 1024;

        /// <summary>The maximum string length of a message.</summary>
        public uint MaxStringLength { get; set; } = 1024 * 1024;

        /// <summary>The maximum array length of a message.</summary>
        public uint MaxArrayLength { get; set; } = 64 * 1024;

        /// <summary>The maximum message size, or null for the default.</summary>
        public int? MaxMessageSize { get; set; }

        /// <summary>The operation timeout in milliseconds, or null for the default.</summary>
        public int? OperationTimeoutMs { get; set; }

        /// <summary>Whether the Sign and SignAndEncrypt policies are offered.</summary>
        public bool IncludeSignAndEncryptPolicies { get; set; } = true;

        /// <summary>Whether the ECC policies are offered.</summary>
        public bool IncludeEccPolicies { get; set; }

        /// <summary>Whether the unsecured None policy is offered.</summary>
        public bool IncludeUnsecurePolicyNone { get; set; }

        /// <summary>The user token policies; anonymous when empty.</summary>
        public IList<OpcUaUserTokenPolicy> UserTokenPolicies { get; set; } =
            new List<OpcUaUserTokenPolicy>();

        /// <summary>The operation limits, or null for the defaults.</summary>
        public OpcUaOperationLimitsOptions? OperationLimits { get; set; }

        /// <summary>The reverse connect settings, or null when not used.</summary>
        public ServerReverseConnectOptions? ReverseConnect { get; set; }

        /// <summary>The discovery server the server registers with.</summary>
        public string? RegistrationEndpointUrl { get; set; }

        /// <summary>A callback that configures the endpoint stage of the builder last.</summary>
        public Action<IApplicationConfigurationBuilderServerSelected>? ConfigureBuilder { get; set; }
    }

    /// <summary>
    /// One user token policy offered by the server endpoints.
    /// </summary>
    public class OpcUaUserTokenPolicy
    {
        /// <summary>The token type.</summary>
        public UserTokenType TokenType { get; set; }
    }

    /// <summary>
    /// Reverse connect settings of the server.
    /// </summary>
    public class ServerReverseConnectOptions
    {
        /// <summary>The clients the server connects to.</summary>
        public IList<ServerReverseConnectClientOptions> Clients { get; set; } =
            new List<ServerReverseConnectClientOptions>();

        /// <summary>The interval between connection attempts.</summary>
        public int ConnectIntervalMs { get; set; } = 15000;

        /// <summary>The timeout of a connection attempt.</summary>
        public int ConnectTimeoutMs { get; set; } = 30000;

        /// <summary>The time a rejected client waits before it is tried again.</summary>
        public int RejectTimeoutMs { get; set; } = 60000;
    }

    /// <summary>
    /// One client of a reverse connecting server.
    /// </summary>
    public class ServerReverseConnectClientOptions
    {
        /// <summary>The client endpoint URL.</summary>
        public string? EndpointUrl { get; set; }

        /// <summary>The timeout in milliseconds.</summary>
        public int Timeout { get; set; }

        /// <summary>The maximum number of sessions over this client.</summary>
        public int MaxSessionCount { get; set; }

        /// <summary>Whether the client is used.</summary>
        public bool Enabled { get; set; } = true;
    }

    /// <summary>
    /// The operation limits of the server, bound from the host configuration.
    /// </summary>
    public class OpcUaOperationLimitsOptions
    {
        /// <summary>Maximum nodes per Read.</summary>
        public uint MaxNodesPerRead { get; set; }

        /// <summary>Maximum nodes per Write.</summary>
        public uint MaxNodesPerWrite { get; set; }

        /// <summary>Maximum nodes per method call.</summary>
        public uint MaxNodesPerMethodCall { get; set; }

        /// <summary>Maximum nodes per Browse.</summary>
        public uint MaxNodesPerBrowse { get; set; }

        /// <summary>Maximum nodes per TranslateBrowsePathsToNodeIds.</summary>
        public uint MaxNodesPerTranslateBrowsePathsToNodeIds { get; set; }

        /// <summary>Maximum monitored items per call.</summary>
        public uint MaxMonitoredItemsPerCall { get; set; }

        /// <summary>
        /// Converts the options into the configuration data type.
        /// </summary>
        public OperationLimits ToOperationLimits()
        {
            return new OperationLimits
            {
                MaxNodesPerRead = MaxNodesPerRead,
                MaxNodesPerWrite = MaxNodesPerWrite,
                MaxNodesPerMethodCall = MaxNodesPerMethodCall,
                MaxNodesPerBrowse = MaxNodesPerBrowse,
                MaxNodesPerTranslateBrowsePathsToNodeIds = MaxNodesPerTranslateBrowsePathsToNodeIds,
                MaxMonitoredItemsPerCall = MaxMonitoredItemsPerCall
            };
        }
    }

    /// <summary>
    /// Application settings that server features can fill in before the application
    /// configuration is built.
    /// </summary>
    public class OpcUaApplicationOptions
    {
        /// <summary>The application name.</summary>
        public string? ApplicationName { get; set; }

        /// <summary>The application URI.</summary>
        public string? ApplicationUri { get; set; }

        /// <summary>The product URI.</summary>
        public string? ProductUri { get; set; }

        /// <summary>The subject name of the application certificate.</summary>
        public string? SubjectName { get; set; }

        /// <summary>The root folder of the certificate stores.</summary>
        public string? PkiRoot { get; set; }

        /// <summary>Whether untrusted certificates are accepted.</summary>
        public bool? AutoAcceptUntrustedCertificates { get; set; }

        /// <summary>Whether SHA1-signed certificates are rejected.</summary>
        public bool? RejectSHA1SignedCertificates { get; set; }

        /// <summary>The minimum key size of accepted certificates.</summary>
        public ushort? MinimumCertificateKeySize { get; set; }
    }

    /// <summary>
    /// A feature that contributes to the application configuration of the host.
    /// </summary>
    public interface IOpcUaApplicationConfigurationFeature
    {
        /// <summary>Fills application settings the application left unset.</summary>
        void ApplyDefaults(OpcUaApplicationOptions options);

        /// <summary>Configures the application configuration builder.</summary>
        IApplicationConfigurationBuilderSecurity Configure(
            IApplicationConfigurationBuilderTypes builder);
    }
}
