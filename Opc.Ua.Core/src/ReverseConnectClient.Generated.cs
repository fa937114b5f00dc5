using System;
using System.Xml;

namespace Opc.Ua
{
    #region ReverseConnectClient Activator

    /// <summary>
    /// Represents the activator for the ReverseConnectClient, enabling polymorphic decoding and encoding.
    /// </summary>
    /// <remarks>This class is used to facilitate the decoding of ReverseConnectClient instances from
    /// Xml. It allows for custom handling of namespaces and root names.</remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public sealed class ReverseConnectClientActivator : EncodeableType<ReverseConnectClient>
    {
        /// <inheritdoc />
        public override IEncodeable CreateInstance()
        {
            // Each call creates its own ReverseConnectClient, so the activator holds no state
            // between decodes.
            return new ReverseConnectClient();
        }

        /// <inheritdoc />
        public override DataTypeDefinition GetDataTypeDefinition(NamespaceTable namespaceUris)
        {
            // Forwarding the namespace table keeps the definition consistent with the caller's
            // namespace layout.
            return OpcUaDataTypeDefinitions.CreateReverseConnectClient(namespaceUris);
        }

        /// <inheritdoc />
        public override XmlQualifiedName XmlName { get; } = new XmlQualifiedName("ReverseConnectClient", "http://opcfoundation.org/UA/SDK/Configuration.xsd");

        /// <summary>
        /// Singleton instance of the activator.
        /// </summary>
        public static readonly ReverseConnectClientActivator Instance = new();
    }

    #endregion
}
