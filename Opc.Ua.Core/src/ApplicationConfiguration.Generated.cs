using System;
using System.Xml;

namespace Opc.Ua
{
    #region ApplicationConfiguration Activator

    /// <summary>
    /// Represents the activator for the ApplicationConfiguration, enabling polymorphic decoding and encoding.
    /// </summary>
    /// <remarks>This class is used to facilitate the decoding of ApplicationConfiguration instances from
    /// Xml. It allows for custom handling of namespaces and root names.</remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public sealed class ApplicationConfigurationActivator : EncodeableType<ApplicationConfiguration>
    {
        /// <inheritdoc />
        public override IEncodeable CreateInstance()
        {
            // Returns a fresh ApplicationConfiguration on every call. A decoder fills it, so no
            // two decodes share an instance.
            return new ApplicationConfiguration();
        }

        /// <inheritdoc />
        public override DataTypeDefinition GetDataTypeDefinition(NamespaceTable namespaceUris)
        {
            // The caller's namespace table is passed through, so the definition is resolved
            // against that table.
            return OpcUaDataTypeDefinitions.CreateApplicationConfiguration(namespaceUris);
        }

        /// <inheritdoc />
        public override XmlQualifiedName XmlName { get; } = new XmlQualifiedName("ApplicationConfiguration", "http://opcfoundation.org/UA/SDK/Configuration.xsd");

        /// <summary>
        /// Singleton instance of the activator.
        /// </summary>
        public static readonly ApplicationConfigurationActivator Instance = new();
    }

    #endregion
}
