using System;
using System.Xml;

namespace Opc.Ua
{
    #region ServerConfiguration Activator

    /// <summary>
    /// Represents the activator for the ServerConfiguration, enabling polymorphic decoding and encoding.
    /// </summary>
    /// <remarks>This class is used to facilitate the decoding of ServerConfiguration instances from
    /// Xml. It allows for custom handling of namespaces and root names.</remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public sealed class ServerConfigurationActivator : EncodeableType<ServerConfiguration>
    {
        /// <inheritdoc />
        public override IEncodeable CreateInstance()
        {
            // Each call gives a separate ServerConfiguration, so one decode cannot change a
            // configuration already handed out.
            return new ServerConfiguration();
        }

        /// <inheritdoc />
        public override DataTypeDefinition GetDataTypeDefinition(NamespaceTable namespaceUris)
        {
            // The definition is built against the supplied namespace table, so namespace indexes
            // follow that table.
            return OpcUaDataTypeDefinitions.CreateServerConfiguration(namespaceUris);
        }

        /// <inheritdoc />
        public override XmlQualifiedName XmlName { get; } = new XmlQualifiedName("ServerConfiguration", "http://opcfoundation.org/UA/SDK/Configuration.xsd");

        /// <summary>
        /// Singleton instance of the activator.
        /// </summary>
        public static readonly ServerConfigurationActivator Instance = new();
    }

    #endregion
}
