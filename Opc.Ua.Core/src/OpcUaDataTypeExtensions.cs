using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using Opc.Ua;

#region DataTypeIdentifiers Class
#if (!OPCUA_EXCLUDE_DataTypeIdentifiers)
namespace Opc.Ua
{
    /// <summary>
    /// Codec for Opc.Ua.Configuration
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    [ExcludeFromCodeCoverageAttribute]
    internal static class OpcUaDataTypeExtensions
    {
        internal static IEncodeableFactoryBuilder AddOpcUaDataTypes(
		    this IEncodeableFactoryBuilder builder)
        {
            builder = builder.AddEncodeableType(new ExpandedNodeId("ApplicationConfiguration","http://opcfoundation.org/UA/SDK/Configuration.xsd",0), Opc.Ua.ApplicationConfigurationActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.ApplicationConfigurationActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.ApplicationConfigurationActivator.Instance);

            builder = builder.AddEncodeableType(new ExpandedNodeId("TransportQuotas","http://opcfoundation.org/UA/SDK/Configuration.xsd",0), Opc.Ua.TransportQuotasActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.TransportQuotasActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.TransportQuotasActivator.Instance);

            builder = builder.AddEncodeableType(new ExpandedNodeId("TraceConfiguration","http://opcfoundation.org/UA/SDK/Configuration.xsd",0), Opc.Ua.TraceConfigurationActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.TraceConfigurationActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.TraceConfigurationActivator.Instance);

            builder = builder.AddEncodeableType(new ExpandedNodeId("TransportConfiguration","http://opcfoundation.org/UA/SDK/Configuration.xsd",0), Opc.Ua.TransportConfigurationActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.TransportConfigurationActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.TransportConfigurationActivator.Instance);

            builder = builder.AddEncodeableType(new ExpandedNodeId("ServerSecurityPolicy","http://opcfoundation.org/UA/SDK/Configuration.xsd",0), Opc.Ua.ServerSecurityPolicyActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.ServerSecurityPolicyActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.ServerSecurityPolicyActivator.Instance);

            builder = builder.AddEncodeableType(new ExpandedNodeId("SecurityConfiguration","http://opcfoundation.org/UA/SDK/Configuration.xsd",0), Opc.Ua.SecurityConfigurationActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.SecurityConfigurationActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.SecurityConfigurationActivator.Instance);

            builder = builder.AddEncodeableType(new ExpandedNodeId("SamplingRateGroup","http://opcfoundation.org/UA/SDK/Configuration.xsd",0), Opc.Ua.SamplingRateGroupActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.SamplingRateGroupActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.SamplingRateGroupActivator.Instance);

            builder = builder.AddEncodeableType(new ExpandedNodeId("ServerBaseConfiguration","http://opcfoundation.org/UA/SDK/Configuration.xsd",0), Opc.Ua.ServerBaseConfigurationActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.ServerBaseConfigurationActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.ServerBaseConfigurationActivator.Instance);

            builder = builder.AddEncodeableType(new ExpandedNodeId("ServerConfiguration","http://opcfoundation.org/UA/SDK/Configuration.xsd",0), Opc.Ua.ServerConfigurationActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.ServerConfigurationActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.ServerConfigurationActivator.Instance);

            builder = builder.AddEncodeableType(new ExpandedNodeId("ReverseConnectServerConfiguration","http://opcfoundation.org/UA/SDK/Configuration.xsd",0), Opc.Ua.ReverseConnectServerConfigurationActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.ReverseConnectServerConfigurationActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.ReverseConnectServerConfigurationActivator.Instance);

            builder = builder.AddEncodeableType(new ExpandedNodeId("OperationLimits","http://opcfoundation.org/UA/SDK/Configuration.xsd",0), Opc.Ua.OperationLimitsActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.OperationLimitsActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.OperationLimitsActivator.Instance);

            builder = builder.AddEncodeableType(new ExpandedNodeId("ReverseConnectClient","http://opcfoundation.org/UA/SDK/Configuration.xsd",0), Opc.Ua.ReverseConnectClientActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.ReverseConnectClientActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.ReverseConnectClientActivator.Instance);

            builder = builder.AddEncodeableType(new ExpandedNodeId("ClientConfiguration","http://opcfoundation.org/UA/SDK/Configuration.xsd",0), Opc.Ua.ClientConfigurationActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.ClientConfigurationActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.ClientConfigurationActivator.Instance);

            builder = builder.AddEncodeableType(new ExpandedNodeId("ReverseConnectClientConfiguration","http://opcfoundation.org/UA/SDK/Configuration.xsd",0), Opc.Ua.ReverseConnectClientConfigurationActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.ReverseConnectClientConfigurationActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.ReverseConnectClientConfigurationActivator.Instance);

            builder = builder.AddEncodeableType(new ExpandedNodeId("ReverseConnectClientEndpoint","http://opcfoundation.org/UA/SDK/Configuration.xsd",0), Opc.Ua.ReverseConnectClientEndpointActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.ReverseConnectClientEndpointActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.ReverseConnectClientEndpointActivator.Instance);

            builder = builder.AddEncodeableType(new ExpandedNodeId("DiscoveryServerConfiguration","http://opcfoundation.org/UA/SDK/Configuration.xsd",0), Opc.Ua.DiscoveryServerConfigurationActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.DiscoveryServerConfigurationActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.DiscoveryServerConfigurationActivator.Instance);

            builder = builder.AddEncodeableType(new ExpandedNodeId("ServerRegistration","http://opcfoundation.org/UA/SDK/Configuration.xsd",0), Opc.Ua.ServerRegistrationActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.ServerRegistrationActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.ServerRegistrationActivator.Instance);

            builder = builder.AddEncodeableType(new ExpandedNodeId("CertificateStoreIdentifier","http://opcfoundation.org/UA/SDK/Configuration.xsd",0), Opc.Ua.CertificateStoreIdentifierActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.CertificateStoreIdentifierActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.CertificateStoreIdentifierActivator.Instance);

            builder = builder.AddEncodeableType(new ExpandedNodeId("CertificateTrustList","http://opcfoundation.org/UA/SDK/Configuration.xsd",0), Opc.Ua.CertificateTrustListActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.CertificateTrustListActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.CertificateTrustListActivator.Instance);

            builder = builder.AddEncodeableType(new ExpandedNodeId("CertificateIdentifier","http://opcfoundation.org/UA/SDK/Configuration.xsd",0), Opc.Ua.CertificateIdentifierActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.CertificateIdentifierActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.CertificateIdentifierActivator.Instance);

            builder = builder.AddEncodeableType(new ExpandedNodeId("ConfiguredEndpointCollection","http://opcfoundation.org/UA/SDK/Configuration.xsd",0), Opc.Ua.ConfiguredEndpointCollectionActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.ConfiguredEndpointCollectionActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.ConfiguredEndpointCollectionActivator.Instance);

            builder = builder.AddEncodeableType(new ExpandedNodeId("ConfiguredEndpoint","http://opcfoundation.org/UA/SDK/Configuration.xsd",0), Opc.Ua.ConfiguredEndpointActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.ConfiguredEndpointActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.ConfiguredEndpointActivator.Instance);
            builder = builder.AddEnumeratedType(new ExpandedNodeId("BinaryEncodingSupport","http://opcfoundation.org/UA/SDK/Configuration.xsd",0), Opc.Ua.BinaryEncodingSupportActivator.Instance);

            builder = builder.AddEncodeableType(new ExpandedNodeId("ReverseConnectEndpoint","http://opcfoundation.org/UA/SDK/Configuration.xsd",0), Opc.Ua.ReverseConnectEndpointActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.ReverseConnectEndpointActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.ReverseConnectEndpointActivator.Instance);
            builder = builder.AddEncodeableType(new ExpandedNodeId("OAuth2ServerSettings", "http://opcfoundation.org/UA/SDK/Configuration.xsd", 0), Opc.Ua.OAuth2ServerSettingsActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.OAuth2ServerSettingsActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.OAuth2ServerSettingsActivator.Instance);

            builder = builder.AddEncodeableType(new ExpandedNodeId("OAuth2Credential", "http://opcfoundation.org/UA/SDK/Configuration.xsd", 0), Opc.Ua.OAuth2CredentialActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.OAuth2CredentialActivator.Instance);
            builder = builder.AddEncodeableType(ExpandedNodeId.Null, Opc.Ua.OAuth2CredentialActivator.Instance);

            return builder;
        }
    }
}
#endif
#endregion
