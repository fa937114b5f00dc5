using System;
using System.Xml;

namespace Opc.Ua
{
    #region SecurityConfiguration Activator

    /// <summary>
    /// Represents the activator for the SecurityConfiguration, enabling polymorphic decoding and encoding.
    /// </summary>
    /// <remarks>This class is used to facilitate the decoding of SecurityConfiguration instances from
    /// Xml. It allows for custom handling of namespaces and root names.</remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public sealed class SecurityConfigurationActivator : EncodeableType<SecurityConfiguration>
    {
        /// <inheritdoc />
        public override IEncodeable CreateInstance()
        {
            // Each call returns its own SecurityConfiguration, so decoding one never changes an
            // instance already handed out.
            return new SecurityConfiguration();
        }

        /// <inheritdoc />
        public override DataTypeDefinition GetDataTypeDefinition(NamespaceTable namespaceUris)
        {
            // Forwarding the namespace table keeps the definition's namespace indexes consistent
            // with the caller's table.
            return OpcUaDataTypeDefinitions.CreateSecurityConfiguration(namespaceUris);
        }

        /// <inheritdoc />
        public override XmlQualifiedName XmlName { get; } = new XmlQualifiedName("SecurityConfiguration", "http://opcfoundation.org/UA/SDK/Configuration.xsd");

        /// <summary>
        /// Singleton instance of the activator.
        /// </summary>
        public static readonly SecurityConfigurationActivator Instance = new();
    }

    #endregion
}
