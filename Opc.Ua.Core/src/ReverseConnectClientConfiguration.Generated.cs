using System;
using System.Xml;

namespace Opc.Ua
{
    #region ReverseConnectClientConfiguration Activator

    /// <summary>
    /// Represents the activator for the ReverseConnectClientConfiguration, enabling polymorphic decoding and encoding.
    /// </summary>
    /// <remarks>This class is used to facilitate the decoding of ReverseConnectClientConfiguration instances from
    /// Xml. It allows for custom handling of namespaces and root names.</remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public sealed class ReverseConnectClientConfigurationActivator : EncodeableType<ReverseConnectClientConfiguration>
    {
        /// <inheritdoc />
        public override IEncodeable CreateInstance()
        {
            // Always a new ReverseConnectClientConfiguration. Decoded settings go into this
            // instance only and are not shared with earlier results.
            return new ReverseConnectClientConfiguration();
        }

        /// <inheritdoc />
        public override DataTypeDefinition GetDataTypeDefinition(NamespaceTable namespaceUris)
        {
            // The definition is built for the namespace table given, so callers with different
            // tables get definitions matching their own indexes.
            return OpcUaDataTypeDefinitions.CreateReverseConnectClientConfiguration(namespaceUris);
        }

        /// <inheritdoc />
        public override XmlQualifiedName XmlName { get; } = new XmlQualifiedName("ReverseConnectClientConfiguration", "http://opcfoundation.org/UA/SDK/Configuration.xsd");

        /// <summary>
        /// Singleton instance of the activator.
        /// </summary>
        public static readonly ReverseConnectClientConfigurationActivator Instance = new();
    }

    #endregion
}
