using System;
using System.Xml;

namespace Opc.Ua
{
    #region ReverseConnectEndpoint Activator

    /// <summary>
    /// Represents the activator for the ReverseConnectEndpoint, enabling polymorphic decoding and encoding.
    /// </summary>
    /// <remarks>This class is used to facilitate the decoding of ReverseConnectEndpoint instances from
    /// Xml. It allows for custom handling of namespaces and root names.</remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public sealed class ReverseConnectEndpointActivator : EncodeableType<ReverseConnectEndpoint>
    {
        /// <inheritdoc />
        public override IEncodeable CreateInstance()
        {
            // Each call creates a separate ReverseConnectEndpoint, so decoded endpoint settings
            // never leak between instances.
            return new ReverseConnectEndpoint();
        }

        /// <inheritdoc />
        public override DataTypeDefinition GetDataTypeDefinition(NamespaceTable namespaceUris)
        {
            // The namespace table is forwarded so the definition follows the caller's namespace
            // indexes.
            return OpcUaDataTypeDefinitions.CreateReverseConnectEndpoint(namespaceUris);
        }

        /// <inheritdoc />
        public override XmlQualifiedName XmlName { get; } = new XmlQualifiedName("ReverseConnectEndpoint", "http://opcfoundation.org/UA/SDK/Configuration.xsd");

        /// <summary>
        /// Singleton instance of the activator.
        /// </summary>
        public static readonly ReverseConnectEndpointActivator Instance = new();
    }

    #endregion
}
