using System;
using System.Xml;

namespace Opc.Ua
{
    #region OAuth2ServerSettings Activator

    /// <summary>
    /// Represents the activator for the OAuth2ServerSettings, enabling polymorphic decoding and encoding.
    /// </summary>
    /// <remarks>This class is used to facilitate the decoding of OAuth2ServerSettings instances from
    /// Xml. It allows for custom handling of namespaces and root names.</remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public sealed class OAuth2ServerSettingsActivator : EncodeableType<OAuth2ServerSettings>
    {
        /// <inheritdoc />
        public override IEncodeable CreateInstance()
        {
            // A fresh OAuth2ServerSettings per call. Settings decoded into one instance are not
            // visible through another.
            return new OAuth2ServerSettings();
        }

        /// <inheritdoc />
        public override DataTypeDefinition GetDataTypeDefinition(NamespaceTable namespaceUris)
        {
            // The definition is built against the supplied namespace table, so namespace indexes
            // match the caller's.
            return OpcUaDataTypeDefinitions.CreateOAuth2ServerSettings(namespaceUris);
        }

        /// <inheritdoc />
        public override XmlQualifiedName XmlName { get; } = new XmlQualifiedName("OAuth2ServerSettings", "http://opcfoundation.org/UA/SDK/Configuration.xsd");

        /// <summary>
        /// Singleton instance of the activator.
        /// </summary>
        public static readonly OAuth2ServerSettingsActivator Instance = new();
    }

    #endregion
}
