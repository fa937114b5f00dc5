using System;
using System.Xml;

namespace Opc.Ua
{
    #region ServerSecurityPolicy Activator

    /// <summary>
    /// Represents the activator for the ServerSecurityPolicy, enabling polymorphic decoding and encoding.
    /// </summary>
    /// <remarks>This class is used to facilitate the decoding of ServerSecurityPolicy instances from
    /// Xml. It allows for custom handling of namespaces and root names.</remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public sealed class ServerSecurityPolicyActivator : EncodeableType<ServerSecurityPolicy>
    {
        /// <inheritdoc />
        public override IEncodeable CreateInstance()
        {
            // Always a new ServerSecurityPolicy, so each decoded policy entry is a distinct
            // object.
            return new ServerSecurityPolicy();
        }

        /// <inheritdoc />
        public override DataTypeDefinition GetDataTypeDefinition(NamespaceTable namespaceUris)
        {
            // The definition is built for the supplied namespace table, so indexes follow that
            // table rather than a fixed one.
            return OpcUaDataTypeDefinitions.CreateServerSecurityPolicy(namespaceUris);
        }

        /// <inheritdoc />
        public override XmlQualifiedName XmlName { get; } = new XmlQualifiedName("ServerSecurityPolicy", "http://opcfoundation.org/UA/SDK/Configuration.xsd");

        /// <summary>
        /// Singleton instance of the activator.
        /// </summary>
        public static readonly ServerSecurityPolicyActivator Instance = new();
    }

    #endregion
}
