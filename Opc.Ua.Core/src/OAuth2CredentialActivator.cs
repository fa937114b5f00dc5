using System;

namespace Opc.Ua
{
    /// <summary>
    /// Encodeable Type Activator for OAuth2Credential
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public sealed class OAuth2CredentialActivator : EncodeableType<OAuth2Credential>
    {
        /// <summary>
        /// Singleton instance for the type activator.
        /// </summary>
        public static readonly OAuth2CredentialActivator Instance = new OAuth2CredentialActivator();

        /// <inheritdoc/>
        public override System.Xml.XmlQualifiedName XmlName { get; } = new System.Xml.XmlQualifiedName(
            "OAuth2Credential",
            "http://opcfoundation.org/UA/SDK/Configuration.xsd");

        /// <inheritdoc/>
        public override IEncodeable CreateInstance()
        {
            return new OAuth2Credential();
        }

        /// <inheritdoc/>
        public override DataTypeDefinition GetDataTypeDefinition(NamespaceTable namespaceUris)
        {
            return OpcUaDataTypeDefinitions.CreateOAuth2Credential(namespaceUris);
        }
    }
}
