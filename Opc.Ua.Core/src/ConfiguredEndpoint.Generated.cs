using System;
using System.Xml;

namespace Opc.Ua
{
    #region ConfiguredEndpoint Activator

    /// <summary>
    /// Represents the activator for the ConfiguredEndpoint, enabling polymorphic decoding and encoding.
    /// </summary>
    /// <remarks>This class is used to facilitate the decoding of ConfiguredEndpoint instances from
    /// Xml. It allows for custom handling of namespaces and root names.</remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public sealed class ConfiguredEndpointActivator : EncodeableType<ConfiguredEndpoint>
    {
        /// <inheritdoc />
        public override IEncodeable CreateInstance()
        {
            // A new ConfiguredEndpoint per call, so each decoded endpoint is independent of the
            // others.
            return new ConfiguredEndpoint();
        }

        /// <inheritdoc />
        public override DataTypeDefinition GetDataTypeDefinition(NamespaceTable namespaceUris)
        {
            // The definition is resolved through the caller's namespace table, not a stored one.
            return OpcUaDataTypeDefinitions.CreateConfiguredEndpoint(namespaceUris);
        }

        /// <inheritdoc />
        public override XmlQualifiedName XmlName { get; } = new XmlQualifiedName("ConfiguredEndpoint", "http://opcfoundation.org/UA/SDK/Configuration.xsd");

        /// <summary>
        /// Singleton instance of the activator.
        /// </summary>
        public static readonly ConfiguredEndpointActivator Instance = new();
    }

    #endregion
}
