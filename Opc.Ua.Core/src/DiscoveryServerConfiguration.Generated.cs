using System;
using System.Xml;

namespace Opc.Ua
{
    #region DiscoveryServerConfiguration Activator

    /// <summary>
    /// Represents the activator for the DiscoveryServerConfiguration, enabling polymorphic decoding and encoding.
    /// </summary>
    /// <remarks>This class is used to facilitate the decoding of DiscoveryServerConfiguration instances from
    /// Xml. It allows for custom handling of namespaces and root names.</remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public sealed class DiscoveryServerConfigurationActivator : EncodeableType<DiscoveryServerConfiguration>
    {
        /// <inheritdoc />
        public override IEncodeable CreateInstance()
        {
            // A fresh DiscoveryServerConfiguration on every call. The decoder then fills it from
            // the element named by XmlName.
            return new DiscoveryServerConfiguration();
        }

        /// <inheritdoc />
        public override DataTypeDefinition GetDataTypeDefinition(NamespaceTable namespaceUris)
        {
            // The namespace table is forwarded so the resulting definition carries the caller's
            // namespace indexes rather than fixed ones.
            return OpcUaDataTypeDefinitions.CreateDiscoveryServerConfiguration(namespaceUris);
        }

        /// <inheritdoc />
        public override XmlQualifiedName XmlName { get; } = new XmlQualifiedName("DiscoveryServerConfiguration", "http://opcfoundation.org/UA/SDK/Configuration.xsd");

        /// <summary>
        /// Singleton instance of the activator.
        /// </summary>
        public static readonly DiscoveryServerConfigurationActivator Instance = new();
    }

    #endregion
}
