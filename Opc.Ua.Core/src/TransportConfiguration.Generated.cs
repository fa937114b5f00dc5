using System;
using System.Xml;

namespace Opc.Ua
{
    #region TransportConfiguration Activator

    /// <summary>
    /// Represents the activator for the TransportConfiguration, enabling polymorphic decoding and encoding.
    /// </summary>
    /// <remarks>This class is used to facilitate the decoding of TransportConfiguration instances from
    /// Xml. It allows for custom handling of namespaces and root names.</remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public sealed class TransportConfigurationActivator : EncodeableType<TransportConfiguration>
    {
        /// <inheritdoc />
        public override IEncodeable CreateInstance()
        {
            // Always a new TransportConfiguration. The activator keeps no instance of its own
            // between calls.
            return new TransportConfiguration();
        }

        /// <inheritdoc />
        public override DataTypeDefinition GetDataTypeDefinition(NamespaceTable namespaceUris)
        {
            // The namespace table is forwarded so the definition matches the caller's namespace
            // layout.
            return OpcUaDataTypeDefinitions.CreateTransportConfiguration(namespaceUris);
        }

        /// <inheritdoc />
        public override XmlQualifiedName XmlName { get; } = new XmlQualifiedName("TransportConfiguration", "http://opcfoundation.org/UA/SDK/Configuration.xsd");

        /// <summary>
        /// Singleton instance of the activator.
        /// </summary>
        public static readonly TransportConfigurationActivator Instance = new();
    }

    #endregion
}
