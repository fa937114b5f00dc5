using System;
using System.Xml;

namespace Opc.Ua
{
    #region ServerBaseConfiguration Activator

    /// <summary>
    /// Represents the activator for the ServerBaseConfiguration, enabling polymorphic decoding and encoding.
    /// </summary>
    /// <remarks>This class is used to facilitate the decoding of ServerBaseConfiguration instances from
    /// Xml. It allows for custom handling of namespaces and root names.</remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public sealed class ServerBaseConfigurationActivator : EncodeableType<ServerBaseConfiguration>
    {
        /// <inheritdoc />
        public override IEncodeable CreateInstance()
        {
            // A new, empty ServerBaseConfiguration per call. Decoding populates its members
            // afterwards.
            return new ServerBaseConfiguration();
        }

        /// <inheritdoc />
        public override DataTypeDefinition GetDataTypeDefinition(NamespaceTable namespaceUris)
        {
            // The definition is resolved through the namespace table the caller passes in, not a
            // table stored here.
            return OpcUaDataTypeDefinitions.CreateServerBaseConfiguration(namespaceUris);
        }

        /// <inheritdoc />
        public override XmlQualifiedName XmlName { get; } = new XmlQualifiedName("ServerBaseConfiguration", "http://opcfoundation.org/UA/SDK/Configuration.xsd");

        /// <summary>
        /// Singleton instance of the activator.
        /// </summary>
        public static readonly ServerBaseConfigurationActivator Instance = new();
    }

    #endregion
}
