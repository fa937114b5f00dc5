using System;
using System.Xml;

namespace Opc.Ua
{
    #region ReverseConnectServerConfiguration Activator

    /// <summary>
    /// Represents the activator for the ReverseConnectServerConfiguration, enabling polymorphic decoding and encoding.
    /// </summary>
    /// <remarks>This class is used to facilitate the decoding of ReverseConnectServerConfiguration instances from
    /// Xml. It allows for custom handling of namespaces and root names.</remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public sealed class ReverseConnectServerConfigurationActivator : EncodeableType<ReverseConnectServerConfiguration>
    {
        /// <inheritdoc />
        public override IEncodeable CreateInstance()
        {
            // Returns a new ReverseConnectServerConfiguration on every call. The decoder fills it
            // from the XML element named by XmlName.
            return new ReverseConnectServerConfiguration();
        }

        /// <inheritdoc />
        public override DataTypeDefinition GetDataTypeDefinition(NamespaceTable namespaceUris)
        {
            // The namespace table is passed through so the definition uses the caller's namespace
            // indexes, not a fixed set held by the activator.
            return OpcUaDataTypeDefinitions.CreateReverseConnectServerConfiguration(namespaceUris);
        }

        /// <inheritdoc />
        public override XmlQualifiedName XmlName { get; } = new XmlQualifiedName("ReverseConnectServerConfiguration", "http://opcfoundation.org/UA/SDK/Configuration.xsd");

        /// <summary>
        /// Singleton instance of the activator.
        /// </summary>
        public static readonly ReverseConnectServerConfigurationActivator Instance = new();
    }

    #endregion
}
