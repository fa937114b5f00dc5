using System;
using System.Xml;

namespace Opc.Ua
{
    #region ClientConfiguration Activator

    /// <summary>
    /// Represents the activator for the ClientConfiguration, enabling polymorphic decoding and encoding.
    /// </summary>
    /// <remarks>This class is used to facilitate the decoding of ClientConfiguration instances from
    /// Xml. It allows for custom handling of namespaces and root names.</remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public sealed class ClientConfigurationActivator : EncodeableType<ClientConfiguration>
    {
        /// <inheritdoc />
        public override IEncodeable CreateInstance()
        {
            // Each call returns a new ClientConfiguration, so a decode never alters one already
            // returned.
            return new ClientConfiguration();
        }

        /// <inheritdoc />
        public override DataTypeDefinition GetDataTypeDefinition(NamespaceTable namespaceUris)
        {
            // The definition is resolved through the caller's namespace table, not one stored by
            // this activator.
            return OpcUaDataTypeDefinitions.CreateClientConfiguration(namespaceUris);
        }

        /// <inheritdoc />
        public override XmlQualifiedName XmlName { get; } = new XmlQualifiedName("ClientConfiguration", "http://opcfoundation.org/UA/SDK/Configuration.xsd");

        /// <summary>
        /// Singleton instance of the activator.
        /// </summary>
        public static readonly ClientConfigurationActivator Instance = new();
    }

    #endregion
}
